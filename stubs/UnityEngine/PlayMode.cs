// Stand-in for the Unity engine (see README): PlayMode.
namespace UnityEngine
{
	public enum PlayMode
	{
	}
}
