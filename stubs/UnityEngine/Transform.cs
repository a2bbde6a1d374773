// Stand-in for the Unity engine (see README): Transform.
namespace UnityEngine
{
	public class Transform : Component
	{
	}
}
