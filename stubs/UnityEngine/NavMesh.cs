// Stand-in for the Unity engine (see README): NavMesh.
namespace UnityEngine
{
	public static class NavMesh
	{
	}
}
