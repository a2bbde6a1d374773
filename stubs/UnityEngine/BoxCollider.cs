// Stand-in for the Unity engine (see README): BoxCollider, a box shape given by center and size in local space.
namespace UnityEngine
{
	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; } = Vector3.zero;
		public Vector3 size { get; set; } = Vector3.one;

		/// <summary>World box; rotation is ignored, the object's position offsets it.</summary>
		public override Bounds bounds => new Bounds((transform != null ? transform.position : Vector3.zero) + center, size);
	}
}
