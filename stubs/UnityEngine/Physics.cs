// Stand-in for the Unity engine (see README): Physics.
namespace UnityEngine
{
	public static class Physics
	{
	}
}
