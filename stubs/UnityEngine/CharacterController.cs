// Stand-in for the Unity engine (see README): CharacterController, a capsule that walks (kept settings; nothing collides).
namespace UnityEngine
{
	public class CharacterController : Collider
	{
		public Vector3 center { get; set; } = Vector3.zero;
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;
		public bool isGrounded => true;
	}
}
