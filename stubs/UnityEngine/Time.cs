// Stand-in for the Unity engine (see README): Time, the game clock; the player loop advances it by a fixed step each frame.
using System.Diagnostics;

namespace UnityEngine
{
	public class Time
	{
		static readonly Stopwatch s_Clock = Stopwatch.StartNew();

		public static float deltaTime { get; private set; } = 1f / 30f;
		public static float unscaledDeltaTime { get; private set; } = 1f / 30f;
		public static float time { get; private set; }
		public static float unscaledTime { get; private set; }
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get; private set; }
		// Wall-clock seconds since the program started.
		public static float realtimeSinceStartup => (float)s_Clock.Elapsed.TotalSeconds;

		internal static void Advance(float step)
		{
			frameCount++;
			unscaledDeltaTime = step;
			unscaledTime += step;
			deltaTime = step * timeScale;
			time += deltaTime;
		}
	}
}
