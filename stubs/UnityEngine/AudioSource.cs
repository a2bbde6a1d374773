// Stand-in for the Unity engine (see README): AudioSource.
namespace UnityEngine
{
	public class AudioSource : AudioBehaviour
	{
	}
}
