// Stand-in for the Unity engine (see README): Vector4.
namespace UnityEngine
{
	public struct Vector4
	{
	}
}
