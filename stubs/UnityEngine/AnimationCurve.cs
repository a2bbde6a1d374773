// Stand-in for the Unity engine (see README): AnimationCurve, a curve through keyframes, evaluated as cubic Hermite segments.
using System;

namespace UnityEngine
{
	public class AnimationCurve
	{
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys ?? new Keyframe[0]; }

		public Keyframe[] keys { get; set; }
		public int length => keys.Length;
		public Keyframe this[int index] => keys[index];

		/// <summary>A curve from (timeStart, valueStart) to (timeEnd, valueEnd), flat at both ends.</summary>
		public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd) =>
			new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, 0f), new Keyframe(timeEnd, valueEnd, 0f, 0f));
		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			float tangent = timeEnd != timeStart ? (valueEnd - valueStart) / (timeEnd - timeStart) : 0f;
			return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, tangent), new Keyframe(timeEnd, valueEnd, tangent, 0f));
		}

		/// <summary>The value at the time; before the first key and after the last, that key's value.</summary>
		public float Evaluate(float time)
		{
			if (keys.Length == 0) return 0f;
			if (time <= keys[0].time) return keys[0].value;
			Keyframe last = keys[keys.Length - 1];
			if (time >= last.time) return last.value;
			int i = 1;
			while (keys[i].time < time) i++;
			Keyframe a = keys[i - 1], b = keys[i];
			float dt = b.time - a.time;
			if (dt <= 0f) return b.value;
			float t = (time - a.time) / dt, t2 = t * t, t3 = t2 * t;
			if (float.IsInfinity(a.outTangent) || float.IsInfinity(b.inTangent)) return a.value;
			return (2f * t3 - 3f * t2 + 1f) * a.value + (t3 - 2f * t2 + t) * dt * a.outTangent
				+ (-2f * t3 + 3f * t2) * b.value + (t3 - t2) * dt * b.inTangent;
		}

		public int AddKey(float time, float value) => AddKey(new Keyframe(time, value));
		public int AddKey(Keyframe key)
		{
			Keyframe[] k = new Keyframe[keys.Length + 1];
			int i = 0;
			while (i < keys.Length && keys[i].time < key.time) { k[i] = keys[i]; i++; }
			k[i] = key;
			Array.Copy(keys, i, k, i + 1, keys.Length - i);
			keys = k;
			return i;
		}
	}
}
