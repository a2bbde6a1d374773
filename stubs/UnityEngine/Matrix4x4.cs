// Stand-in for the Unity engine (see README): Matrix4x4.
namespace UnityEngine
{
	public struct Matrix4x4
	{
	}
}
