// Stand-in for the Unity engine (see README): BoxCollider.
namespace UnityEngine
{
	public class BoxCollider : Collider
	{
	}
}
