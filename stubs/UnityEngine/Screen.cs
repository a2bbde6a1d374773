// Stand-in for the Unity engine (see README): Screen.
namespace UnityEngine
{
	public static class Screen
	{
	}
}
