// Stand-in for the Unity engine (see README): Random.
namespace UnityEngine
{
	public static class Random
	{
	}
}
