// Stand-in for the NGUI plug-in (see README): UIProgressBar, a bar showing a value from 0 to 1.
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : UIWidgetContainer
{
	public List<EventDelegate> onChange = new List<EventDelegate>();
	public float mValue = 1f;

	public float value
	{
		get { return mValue; }
		set
		{
			float v = Mathf.Clamp01(value);
			if (mValue == v)
				return;
			mValue = v;
			EventDelegate.Execute(onChange);
		}
	}
}
