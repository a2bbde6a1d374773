// Stand-in for the Unity engine (see README): Animator.
namespace UnityEngine
{
	public class Animator : Behaviour
	{
	}
}
