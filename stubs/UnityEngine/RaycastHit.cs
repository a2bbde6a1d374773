// Stand-in for the Unity engine (see README): RaycastHit.
namespace UnityEngine
{
	public struct RaycastHit
	{
	}
}
