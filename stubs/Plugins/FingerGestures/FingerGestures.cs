// Stand-in for the FingerGestures plug-in (see README): FingerGestures, the input source that tracks each finger's phase and position.
using UnityEngine;

public abstract class FingerGestures : MonoBehaviour
{
	Finger[] mFingers = new Finger[0];

	/// <summary>How many fingers the source tracks.</summary>
	public abstract int MaxFingers { get; }

	protected virtual void Start()
	{
		mFingers = new Finger[MaxFingers];
		for (int i = 0; i < mFingers.Length; ++i)
			mFingers[i] = new Finger(i);
	}

	/// <summary>Each frame every finger takes its new phase (read while it still holds last frame's
	/// position), then its new position.</summary>
	protected virtual void Update()
	{
		for (int i = 0; i < mFingers.Length; ++i)
		{
			Finger finger = mFingers[i];
			FingerPhase phase = GetPhase(finger);
			finger.Phase = phase;
			finger.Position = GetPosition(finger);
		}
	}

	protected abstract FingerPhase GetPhase(Finger finger);

	protected abstract Vector2 GetPosition(Finger finger);
}
