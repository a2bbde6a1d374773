// Stand-in for the MobileMovieTexture plug-in (see README): OBDAVIA.MobileMovieTexture, plays a movie file.
// There is no decoder: playing only runs the clock until Duration has passed, then reports finished.
using UnityEngine;

namespace OBDAVIA
{
	public class MobileMovieTexture : MonoBehaviour
	{
		public delegate void OnFinished(MobileMovieTexture sender);

		public event OnFinished onFinished;

		/// <summary>Movie file path.</summary>
		public string Path { get; set; }

		/// <summary>Length of the movie in seconds.</summary>
		public float Duration { get; set; }

		public bool IsPlaying { get; private set; }

		float mPlayed;

		public void Play()
		{
			mPlayed = 0f;
			IsPlaying = true;
		}

		public void Stop()
		{
			IsPlaying = false;
		}

		void Update()
		{
			if (!IsPlaying)
				return;
			mPlayed += Time.deltaTime;
			if (mPlayed >= Duration)
			{
				IsPlaying = false;
				if (onFinished != null)
					onFinished(this);
			}
		}
	}
}
