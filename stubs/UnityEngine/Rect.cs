// Stand-in for the Unity engine (see README): Rect.
namespace UnityEngine
{
	public struct Rect
	{
	}
}
