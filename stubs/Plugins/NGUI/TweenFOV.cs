// Stand-in for the NGUI plug-in (see README): TweenFOV, changes the field of view of the camera on the object.
using UnityEngine;

public class TweenFOV : UITweener
{
	public float from = 45f;
	public float to = 45f;

	public float value
	{
		get
		{
			Camera cam = NGUITools.Find<Camera>(gameObject);
			return cam != null ? cam.fieldOfView : 0f;
		}
		set
		{
			Camera cam = NGUITools.Find<Camera>(gameObject);
			if (cam != null)
				cam.fieldOfView = value;
		}
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = Mathf.Lerp(from, to, factor);
	}
}
