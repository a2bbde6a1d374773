// Stand-in for the Unity engine (see README): Vector3.
namespace UnityEngine
{
	public struct Vector3
	{
	}
}
