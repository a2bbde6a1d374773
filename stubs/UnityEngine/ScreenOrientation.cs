// Stand-in for the Unity engine (see README): ScreenOrientation.
namespace UnityEngine
{
	public enum ScreenOrientation
	{
	}
}
