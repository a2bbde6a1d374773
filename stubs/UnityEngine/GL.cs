// Stand-in for the Unity engine (see README): GL, low-level graphics calls: there is no renderer, so they do nothing.
namespace UnityEngine
{
	public static class GL
	{
		public static void IssuePluginEvent(int eventID) { }
	}
}
