// Stand-in for the Unity engine (see README): KeyCode.
namespace UnityEngine
{
	public enum KeyCode
	{
	}
}
