// Stand-in for the FingerGestures plug-in (see README): Finger, one tracked finger, and FingerPhase.
using UnityEngine;

public enum FingerPhase
{
	None,
	Began,
	Moved,
	Stationary,
	Ended,
}

public class Finger
{
	public Finger(int index)
	{
		Index = index;
	}

	public int Index { get; private set; }

	/// <summary>Position as of the last update.</summary>
	public Vector2 Position { get; set; }

	public FingerPhase Phase { get; set; }
}
