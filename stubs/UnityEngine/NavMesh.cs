// Stand-in for the Unity engine (see README): NavMesh. No navigation mesh is baked (there are no scenes), so it is empty.
namespace UnityEngine
{
	public static class NavMesh
	{
		public static void Triangulate(out Vector3[] vertices, out int[] indices)
		{
			vertices = new Vector3[0];
			indices = new int[0];
		}
	}
}
