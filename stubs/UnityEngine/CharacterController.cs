// Stand-in for the Unity engine (see README): CharacterController.
namespace UnityEngine
{
	public class CharacterController : Collider
	{
	}
}
