// Stand-in for the Unity engine (see README): AnimationState.
namespace UnityEngine
{
	public class AnimationState : TrackedReference
	{
	}
}
