// Stand-in for the Unity engine (see README): RaycastHit, what a physics ray hit (never filled: there is no physics world).
namespace UnityEngine
{
	public struct RaycastHit
	{
		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public float distance { get; set; }
		public Collider collider { get; set; }
	}
}
