// Stand-in for the Unity engine (see README): NavMeshAgent, a path-following mover. There is no navigation mesh: it keeps its
// destination and settings, and does not move.
namespace UnityEngine
{
	public class NavMeshAgent : Behaviour
	{
		public Vector3 destination { get; set; }
		public float speed { get; set; } = 3.5f;
		public float angularSpeed { get; set; } = 120f;
		public float acceleration { get; set; } = 8f;
		public float stoppingDistance { get; set; }
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;
		public bool updateRotation { get; set; } = true;
		public bool isStopped { get; set; }
		public bool hasPath => false;
		public Vector3 velocity => Vector3.zero;
		public float remainingDistance => transform != null ? Vector3.Distance(transform.position, destination) : 0f;

		public bool SetDestination(Vector3 target) { destination = target; return true; }
		public void Stop() => isStopped = true;
		public void Resume() => isStopped = false;
		public void ResetPath() => destination = transform != null ? transform.position : Vector3.zero;
		public bool Warp(Vector3 newPosition)
		{
			if (transform != null) transform.position = newPosition;
			return true;
		}
	}
}
