// Stand-in for the NGUI plug-in (see README): UIBasicSprite, the base of sprite and texture widgets.
using UnityEngine;

public abstract class UIBasicSprite : UIWidget
{
	public enum Type
	{
		Simple,
		Sliced,
		Tiled,
		Filled,
		Advanced,
	}

	public Type mType = Type.Simple;
	public float mFillAmount = 1f;

	/// <summary>Visible part of a filled sprite, 0 to 1.</summary>
	public float fillAmount
	{
		get { return mFillAmount; }
		set { mFillAmount = Mathf.Clamp01(value); }
	}
}
