// Stand-in for the Unity engine (see README): ParticleSystem, an emitter with its settings and play state (no particles exist).
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		/// <summary>One particle's state.</summary>
		public struct Particle
		{
			public Vector3 position { get; set; }
			public Vector3 velocity { get; set; }
			public float lifetime { get; set; }
			public float startLifetime { get; set; }
			public float size { get; set; }
			public float rotation { get; set; }
			public Color color { get; set; }
		}

		bool m_Playing;
		bool m_Paused;
		float m_StartTime;

		public float duration { get; set; } = 5f;
		public bool loop { get; set; } = true;
		public bool playOnAwake { get; set; } = true;
		public float emissionRate { get; set; } = 10f;
		public bool enableEmission { get; set; } = true;
		public float startDelay { get; set; }
		public float startLifetime { get; set; } = 5f;
		public float startSpeed { get; set; } = 5f;
		public float startSize { get; set; } = 1f;
		public float startRotation { get; set; }
		public Color startColor { get; set; } = Color.white;
		public float playbackSpeed { get; set; } = 1f;
		public int maxParticles { get; set; } = 1000;
		public int particleCount => 0;

		/// <summary>Playing from Play until Stop; a non-looping system ends after its duration plus its particles' lifetime.</summary>
		public bool isPlaying => m_Playing && !m_Paused && (loop || Time.time - m_StartTime < startDelay + duration + startLifetime);
		public bool isPaused => m_Paused;
		public bool isStopped => !isPlaying && !m_Paused;
		public float time => m_Playing ? (Time.time - m_StartTime) % duration : 0f;

		public void Play() => Play(true);
		public void Play(bool withChildren) => ForEach(withChildren, ps => { if (!ps.m_Paused) ps.m_StartTime = Time.time; ps.m_Playing = true; ps.m_Paused = false; });
		public void Stop() => Stop(true);
		public void Stop(bool withChildren) => ForEach(withChildren, ps => { ps.m_Playing = false; ps.m_Paused = false; });
		public void Pause() => Pause(true);
		public void Pause(bool withChildren) => ForEach(withChildren, ps => { if (ps.m_Playing) ps.m_Paused = true; });
		public void Clear() => Clear(true);
		public void Clear(bool withChildren) { }
		public bool IsAlive() => isPlaying;
		public bool IsAlive(bool withChildren) => isPlaying;
		/// <summary>
		/// Simulate and Emit do nothing here, unlike Unity, where Simulate fast-forwards the system
		/// and Emit spawns that many particles; so particleCount stays 0.
		/// </summary>
		public void Simulate(float t) { }
		public void Emit(int count) { }

		/// <summary>
		/// Always 0 and leaves the array untouched, since no particles ever exist here; Unity
		/// copies the live particles into it and returns their count.
		/// </summary>
		public int GetParticles(Particle[] particles) => 0;
		public void SetParticles(Particle[] particles, int size) { }

		void ForEach(bool withChildren, System.Action<ParticleSystem> action)
		{
			if (withChildren && gameObject != null)
				foreach (ParticleSystem ps in GetComponentsInChildren<ParticleSystem>(true))
					action(ps);
			else
				action(this);
		}
	}
}
