// Stand-in for the Unity engine (see README): SystemInfo.
namespace UnityEngine
{
	public static class SystemInfo
	{
	}
}
