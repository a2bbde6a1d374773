// Stand-in for the Unity engine (see README): Vector2.
namespace UnityEngine
{
	public struct Vector2
	{
	}
}
