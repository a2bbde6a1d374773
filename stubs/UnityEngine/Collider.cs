// Stand-in for the Unity engine (see README): Collider, a shape for physics and clicks (there is no physics world).
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		/// <summary>A point at the object's position; the shapes below give their own.</summary>
		public virtual Bounds bounds => new Bounds(transform != null ? transform.position : Vector3.zero, Vector3.zero);
	}
}
