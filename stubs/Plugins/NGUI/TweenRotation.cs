// Stand-in for the NGUI plug-in (see README): TweenRotation, turns the object between two sets of angles.
using UnityEngine;

public class TweenRotation : UITweener
{
	/// <summary>Euler angles in degrees.</summary>
	public Vector3 from;
	public Vector3 to;

	public Quaternion value
	{
		get { return transform.localRotation; }
		set { transform.localRotation = value; }
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = Quaternion.Euler(from * (1f - factor) + to * factor);
	}
}
