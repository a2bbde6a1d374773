// Stand-in for the Unity engine (see README): AnimationCullingType, when an off-screen Animation still animates.
namespace UnityEngine
{
	public enum AnimationCullingType
	{
		AlwaysAnimate = 0,
		BasedOnRenderers = 1,
	}
}
