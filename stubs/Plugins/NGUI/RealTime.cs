// Stand-in for the NGUI plug-in (see README): RealTime, a clock that ignores the time scale.
using UnityEngine;

public class RealTime : MonoBehaviour
{
	/// <summary>Seconds the player loop has run, unaffected by Time.timeScale.</summary>
	public static float time
	{
		get { return Time.unscaledTime; }
	}
}
