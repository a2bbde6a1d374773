// Stand-in for the Unity engine (see README): Bounds.
namespace UnityEngine
{
	public struct Bounds
	{
	}
}
