// Stand-in for the Unity engine (see README): GameObject.
namespace UnityEngine
{
	public class GameObject : Object
	{
	}
}
