// Stand-in for the Unity engine (see README): AudioClip, a sound known by its length (no samples are kept).
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length { get; internal set; }
		public int frequency { get; internal set; } = 44100;
		public int channels { get; internal set; } = 2;
		public int samples => (int)(length * frequency);
	}
}
