// Stand-in for the Unity engine (see README): AnimationCullingType.
namespace UnityEngine
{
	public enum AnimationCullingType
	{
	}
}
