// Stand-in for the Unity engine (see README): MonoBehaviour.
namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
	}
}
