// Stand-in for the Unity engine (see README): Color.
namespace UnityEngine
{
	public struct Color
	{
	}
}
