// Stand-in for the NGUI plug-in (see README): UIPanel, a group of widgets with a shared alpha, depth and clip region.
using UnityEngine;

public class UIPanel : UIRect
{
	public float mAlpha = 1f;
	public int mDepth = 0;
	/// <summary>Clip region relative to the panel: centre x, y and size z (width), w (height).</summary>
	public Vector4 mClipRange = Vector4.zero;
	public Vector2 mClipOffset = Vector2.zero;

	public override float alpha
	{
		get { return mAlpha; }
		set { mAlpha = Mathf.Clamp01(value); }
	}

	public int depth
	{
		get { return mDepth; }
		set { mDepth = value; }
	}

	public Vector4 baseClipRegion
	{
		get { return mClipRange; }
		set { mClipRange = value; }
	}

	/// <summary>How far the clip region has been moved (scrolling moves it against the panel).</summary>
	public Vector2 clipOffset
	{
		get { return mClipOffset; }
		set { mClipOffset = value; }
	}

	/// <summary>The clip region with its offset applied (the older name).</summary>
	public Vector4 clipRange
	{
		get { return new Vector4(mClipRange.x + mClipOffset.x, mClipRange.y + mClipOffset.y, mClipRange.z, mClipRange.w); }
		set { mClipRange = new Vector4(value.x - mClipOffset.x, value.y - mClipOffset.y, value.z, value.w); }
	}

	/// <summary>Size of the visible area: the clip region, or the screen when the panel does not clip.</summary>
	public Vector2 GetViewSize()
	{
		if (mClipRange.z > 0f && mClipRange.w > 0f)
			return new Vector2(mClipRange.z, mClipRange.w);
		return NGUITools.screenSize;
	}
}
