// Stand-in for the Unity engine (see README): AnimationCurve.
namespace UnityEngine
{
	public class AnimationCurve
	{
	}
}
