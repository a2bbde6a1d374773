// Stand-in for the Unity engine (see README): AudioListener.
namespace UnityEngine
{
	public class AudioListener : AudioBehaviour
	{
	}
}
