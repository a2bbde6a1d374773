// Stand-in for the NGUI plug-in (see README): TweenAlpha, fades the widget or panel on the object.
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	UIRect mRect;

	UIRect rect
	{
		get
		{
			if (mRect == null)
			{
				mRect = NGUITools.Find<UIRect>(gameObject);
				if (mRect == null)
				{
					UIRect[] below = GetComponentsInChildren<UIRect>();
					if (below != null && below.Length > 0)
						mRect = below[0];
				}
			}
			return mRect;
		}
	}

	public float value
	{
		get { return rect != null ? rect.alpha : 1f; }
		set
		{
			if (rect != null)
				rect.alpha = value;
		}
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = Mathf.Lerp(from, to, factor);
	}
}
