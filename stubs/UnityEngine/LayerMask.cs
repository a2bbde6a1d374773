// Stand-in for the Unity engine (see README): LayerMask.
namespace UnityEngine
{
	public struct LayerMask
	{
	}
}
