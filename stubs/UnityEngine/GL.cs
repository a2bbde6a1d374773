// Stand-in for the Unity engine (see README): GL.
namespace UnityEngine
{
	public static class GL
	{
	}
}
