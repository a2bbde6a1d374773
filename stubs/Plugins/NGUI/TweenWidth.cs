// Stand-in for the NGUI plug-in (see README): TweenWidth, changes the width of the widget on the object.
using UnityEngine;

public class TweenWidth : UITweener
{
	public int from = 100;
	public int to = 100;

	public int value
	{
		get
		{
			UIWidget w = NGUITools.Find<UIWidget>(gameObject);
			return w != null ? w.width : 0;
		}
		set
		{
			UIWidget w = NGUITools.Find<UIWidget>(gameObject);
			if (w != null)
				w.width = value;
		}
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = Mathf.RoundToInt(from * (1f - factor) + to * factor);
	}
}
