// Stand-in for the Unity engine (see README): Collider.
namespace UnityEngine
{
	public class Collider : Component
	{
	}
}
