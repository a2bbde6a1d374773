// Stand-in for the Unity engine (see README): Screen, a fixed 1280x720 landscape screen.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width => 1280;
		public static int height => 720;
		public static float dpi => 96f;
		public static Resolution currentResolution => new Resolution { width = width, height = height, refreshRate = 60 };
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
		public static int sleepTimeout { get; set; }
	}
}
