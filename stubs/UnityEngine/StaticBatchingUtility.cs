// Stand-in for the Unity engine (see README): StaticBatchingUtility. Batching only speeds up drawing, so combining changes nothing.
namespace UnityEngine
{
	public static class StaticBatchingUtility
	{
		public static void Combine(GameObject staticBatchRoot) { }
		public static void Combine(GameObject[] gos, GameObject staticBatchRoot) { }
	}
}
