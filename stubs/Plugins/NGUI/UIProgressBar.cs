// Stand-in for the NGUI plug-in (see README): UIProgressBar, a bar showing a value from 0 to 1.
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : UIWidgetContainer
{
	public static UIProgressBar current;

	/// <summary>Widget that shows the filled part; a filled sprite gets the value as its fill amount.</summary>
	public UIWidget foregroundWidget;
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
			UIBasicSprite sp = foregroundWidget as UIBasicSprite;
			if (sp != null)
				sp.fillAmount = v;
			UIProgressBar prev = current;
			current = this;
			EventDelegate.Execute(onChange);
			current = prev;
		}
	}
}
