// Stand-in for the Unity engine (see README): NavMeshAgent.
namespace UnityEngine
{
	public class NavMeshAgent : Behaviour
	{
	}
}
