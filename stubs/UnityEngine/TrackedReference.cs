// Stand-in for the Unity engine (see README): TrackedReference.
namespace UnityEngine
{
	public class TrackedReference
	{
	}
}
