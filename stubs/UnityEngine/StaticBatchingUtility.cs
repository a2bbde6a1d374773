// Stand-in for the Unity engine (see README): StaticBatchingUtility.
namespace UnityEngine
{
	public static class StaticBatchingUtility
	{
	}
}
