// Stand-in for the Unity engine (see README): Random, the engine's random number source.
namespace UnityEngine
{
	public static class Random
	{
		static System.Random s_Random = new System.Random();

		/// <summary>A float in [0, 1], both ends included.</summary>
		public static float value => (float)(s_Random.Next(0, 16777217) / 16777216.0);

		/// <summary>A float in [min, max], both ends included.</summary>
		public static float Range(float min, float max) => min + (max - min) * value;

		/// <summary>An int in [min, max), max excluded; min when max is not above min.</summary>
		public static int Range(int min, int max) => max > min ? s_Random.Next(min, max) : min;

		public static float RandomRange(float min, float max) => Range(min, max);
		public static int RandomRange(int min, int max) => Range(min, max);

		/// <summary>A point inside (or on) the circle of radius 1.</summary>
		public static Vector2 insideUnitCircle
		{
			get
			{
				float angle = Range(0f, 2f * Mathf.PI), r = Mathf.Sqrt(value);
				return new Vector2(Mathf.Cos(angle) * r, Mathf.Sin(angle) * r);
			}
		}
	}
}
