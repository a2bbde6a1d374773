// Stand-in for the Unity engine (see README): AudioBehaviour.
namespace UnityEngine
{
	public class AudioBehaviour : Behaviour
	{
	}
}
