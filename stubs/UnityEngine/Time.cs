// Stand-in for the Unity engine (see README): Time, the game clock; the player loop advances it by a fixed step each frame.
using System.Diagnostics;

namespace UnityEngine
{
	public class Time
	{
		static readonly System.DateTime s_Started = Process.GetCurrentProcess().StartTime;

		public static float deltaTime { get; private set; } = 1f / 30f;
		public static float unscaledDeltaTime { get; private set; } = 1f / 30f;
		public static float time { get; private set; }
		public static float unscaledTime { get; private set; }
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get; private set; }
		// Wall-clock seconds since the program started.
		public static float realtimeSinceStartup => (float)(System.DateTime.Now - s_Started).TotalSeconds;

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
