// Stand-in for the Unity engine (see README): Resolution, a screen mode (Screen.currentResolution).
namespace UnityEngine
{
	public struct Resolution
	{
		public int width { get; set; }
		public int height { get; set; }
		public int refreshRate { get; set; }
		public override string ToString() => $"{width} x {height} @ {refreshRate}Hz";
	}
}
