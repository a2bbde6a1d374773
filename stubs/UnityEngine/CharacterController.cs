// Stand-in for the Unity engine (see README): CharacterController, a capsule that walks (kept settings; nothing collides).
namespace UnityEngine
{
	public class CharacterController : Collider
	{
		public Vector3 center { get; set; } = Vector3.zero;
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;
		public bool isGrounded => true;

		/// <summary>Moves the object by motion (a disabled controller does not move); nothing collides.</summary>
		public CollisionFlags Move(Vector3 motion)
		{
			if (enabled)
				transform.position = transform.position + motion;
			return CollisionFlags.None;
		}
	}

	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }
}
