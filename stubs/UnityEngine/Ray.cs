// Stand-in for the Unity engine (see README): Ray.
namespace UnityEngine
{
	public struct Ray
	{
	}
}
