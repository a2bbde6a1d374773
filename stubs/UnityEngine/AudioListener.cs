// Stand-in for the Unity engine (see README): AudioListener, the ears of the scene, with the global volume and pause.
namespace UnityEngine
{
	public class AudioListener : AudioBehaviour
	{
		public static float volume { get; set; } = 1f;
		public static bool pause { get; set; }
	}
}
