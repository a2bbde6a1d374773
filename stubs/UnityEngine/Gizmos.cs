// Stand-in for the Unity engine (see README): Gizmos.
namespace UnityEngine
{
	public static class Gizmos
	{
	}
}
