// Stand-in for the Unity engine (see README): AudioBehaviour, the base of audio components.
namespace UnityEngine
{
	public class AudioBehaviour : Behaviour
	{
	}
}
