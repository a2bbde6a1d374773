// Stand-in for the Unity engine (see README): Camera.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
	}
}
