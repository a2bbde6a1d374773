// Stand-in for the NGUI plug-in (see README): TweenColor, changes the colour of the widget on the object.
using UnityEngine;

public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;

	public Color value
	{
		get
		{
			UIWidget w = NGUITools.Find<UIWidget>(gameObject);
			return w != null ? w.color : Color.white;
		}
		set
		{
			UIWidget w = NGUITools.Find<UIWidget>(gameObject);
			if (w != null)
				w.color = value;
		}
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = Color.Lerp(from, to, factor);
	}
}
