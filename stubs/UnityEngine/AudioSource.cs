// Stand-in for the Unity engine (see README): AudioSource, plays a clip: keeps the play state and settings (no sound is made).
namespace UnityEngine
{
	public class AudioSource : AudioBehaviour
	{
		bool m_Playing;
		float m_StartTime;

		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public bool mute { get; set; }
		public bool playOnAwake { get; set; } = true;
		public int priority { get; set; } = 128;
		public AudioRolloffMode rolloffMode { get; set; } = AudioRolloffMode.Logarithmic;
		public float minDistance { get; set; } = 1f;
		public float maxDistance { get; set; } = 500f;

		/// <summary>Playing from Play until Stop, or until a non-looping clip's length has passed.</summary>
		public bool isPlaying => m_Playing && clip != null && (loop || time < clip.length);

		/// <summary>Seconds into the clip.</summary>
		public float time
		{
			get => m_Playing ? (Time.time - m_StartTime) * pitch : 0f;
			set => m_StartTime = Time.time - (pitch != 0f ? value / pitch : 0f);
		}

		public void Play() { m_Playing = true; m_StartTime = Time.time; }
		public void Play(ulong delay) => Play();
		public void Stop() => m_Playing = false;
		public void Pause() => m_Playing = false;
		public void PlayOneShot(AudioClip clip) { }
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
	}
}
