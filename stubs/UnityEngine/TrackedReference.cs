// Stand-in for the Unity engine (see README): TrackedReference, the base of engine-owned references such as AnimationState.
namespace UnityEngine
{
	public class TrackedReference
	{
		public static implicit operator bool(TrackedReference exists) => !ReferenceEquals(exists, null);
	}
}
