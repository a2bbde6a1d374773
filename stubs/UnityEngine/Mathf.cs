// Stand-in for the Unity engine (see README): Mathf.
namespace UnityEngine
{
	public static class Mathf
	{
	}
}
