// Stand-in for the Unity engine (see README): AnimationState, one clip's playback inside an Animation; its time runs with Time.time.
namespace UnityEngine
{
	public class AnimationState : TrackedReference
	{
		internal bool m_Enabled;
		float m_StartTime;   // Time.time at which time was 0 (while enabled)
		float m_Time;        // time while not enabled

		internal AnimationState(string name, float length) { this.name = name; this.length = length; }

		internal AnimationState Copy() => (AnimationState)MemberwiseClone();

		public string name { get; set; }
		/// <summary>The clip's length in seconds.</summary>
		public float length { get; internal set; }
		public float speed { get; set; } = 1f;
		public int layer { get; set; }
		public float weight { get; set; }
		public WrapMode wrapMode { get; set; }

		/// <summary>Playing. A Once/Default clip stops (and rewinds) once its length has passed.</summary>
		public bool enabled
		{
			get
			{
				if (m_Enabled && (wrapMode == WrapMode.Once || wrapMode == WrapMode.Default) && speed >= 0f && RawTime >= length)
				{
					m_Enabled = false;
					m_Time = 0f;
				}
				return m_Enabled;
			}
			set
			{
				if (value == m_Enabled) return;
				float t = time;
				m_Enabled = value;
				time = t;
			}
		}

		float RawTime => m_Enabled ? (Time.time - m_StartTime) * speed : m_Time;

		/// <summary>Seconds into the clip; keeps growing past the length for Loop and ClampForever.</summary>
		public float time
		{
			get => enabled ? RawTime : m_Time;
			set
			{
				m_Time = value;
				m_StartTime = speed != 0f ? Time.time - value / speed : Time.time;
			}
		}

		public float normalizedTime
		{
			get => length > 0f ? time / length : 0f;
			set => time = value * length;
		}
	}
}
