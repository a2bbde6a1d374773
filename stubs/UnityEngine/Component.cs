// Stand-in for the Unity engine (see README): Component.
namespace UnityEngine
{
	public class Component : Object
	{
	}
}
