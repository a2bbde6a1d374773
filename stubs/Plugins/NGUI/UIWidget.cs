// Stand-in for the NGUI plug-in (see README): UIWidget, a sized, coloured rectangle of the UI.
using UnityEngine;

public class UIWidget : UIRect
{
	public enum Pivot
	{
		TopLeft,
		Top,
		TopRight,
		Left,
		Center,
		Right,
		BottomLeft,
		Bottom,
		BottomRight,
	}

	public Color mColor = Color.white;
	public Pivot mPivot = Pivot.Center;
	public int mWidth = 100;
	public int mHeight = 100;
	public int mDepth = 0;

	public Color color
	{
		get { return mColor; }
		set { mColor = value; }
	}

	public override float alpha
	{
		get { return mColor.a; }
		set { mColor.a = value; }
	}

	public int width
	{
		get { return mWidth; }
		set { mWidth = value; }
	}

	public int height
	{
		get { return mHeight; }
		set { mHeight = value; }
	}

	public int depth
	{
		get { return mDepth; }
		set { mDepth = value; }
	}

	public Vector2 localSize
	{
		get { return new Vector2(mWidth, mHeight); }
	}

	/// <summary>Offset of the pivot within the rectangle: (0,0) bottom-left to (1,1) top-right.</summary>
	internal Vector2 pivotOffset
	{
		get
		{
			int p = (int)mPivot;
			float x = (p % 3) * 0.5f;
			float y = 1f - (p / 3) * 0.5f;
			return new Vector2(x, y);
		}
	}

	/// <summary>The four corners (bottom-left, top-left, top-right, bottom-right) in world space.</summary>
	public Vector3[] worldCorners
	{
		get
		{
			Vector2 po = pivotOffset;
			float x0 = -po.x * mWidth;
			float y0 = -po.y * mHeight;
			float x1 = x0 + mWidth;
			float y1 = y0 + mHeight;
			Transform t = transform;
			return new Vector3[]
			{
				t.TransformPoint(new Vector3(x0, y0, 0f)),
				t.TransformPoint(new Vector3(x0, y1, 0f)),
				t.TransformPoint(new Vector3(x1, y1, 0f)),
				t.TransformPoint(new Vector3(x1, y0, 0f)),
			};
		}
	}

	public virtual Texture mainTexture
	{
		get { return null; }
		set { }
	}

	public virtual Material material
	{
		get { return null; }
		set { }
	}

	public void SetDimensions(int w, int h)
	{
		width = w;
		height = h;
	}

	/// <summary>Rounds the position to whole pixels; widgets with a natural size take it.</summary>
	public virtual void MakePixelPerfect()
	{
		Vector3 pos = transform.localPosition;
		pos.x = Mathf.Round(pos.x);
		pos.y = Mathf.Round(pos.y);
		transform.localPosition = pos;
	}
}
