// Stand-in for the Unity engine (see README): Quaternion.
namespace UnityEngine
{
	public struct Quaternion
	{
	}
}
