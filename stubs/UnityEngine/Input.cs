// Stand-in for the Unity engine (see README): Input.
namespace UnityEngine
{
	public static class Input
	{
	}
}
