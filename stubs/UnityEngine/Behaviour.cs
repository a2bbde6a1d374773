// Stand-in for the Unity engine (see README): Behaviour.
namespace UnityEngine
{
	public class Behaviour : Component
	{
	}
}
