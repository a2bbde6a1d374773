// Stand-in for the NGUI plug-in (see README): UIScrollView, a clipped panel whose contents are dragged.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	public delegate void OnDragNotification();

	public enum Movement
	{
		Horizontal,
		Vertical,
		Unrestricted,
	}

	public Movement movement = Movement.Unrestricted;
	public UIProgressBar horizontalScrollBar;
	public UIProgressBar verticalScrollBar;
	public OnDragNotification onDragStarted;
	public OnDragNotification onDragFinished;

	UIPanel mPanel;
	bool mStartSaved;
	Vector3 mStartPos;
	Vector2 mStartOffset;
	bool mPressed;
	bool mDragStarted;

	public UIPanel panel
	{
		get
		{
			if (mPanel == null)
				mPanel = GetComponent<UIPanel>();
			return mPanel;
		}
	}

	public bool isDragging
	{
		get { return mPressed && mDragStarted; }
	}

	void Awake()
	{
		SaveStart();
	}

	void SaveStart()
	{
		if (mStartSaved)
			return;
		mStartSaved = true;
		mStartPos = transform.localPosition;
		mStartOffset = panel != null ? panel.clipOffset : Vector2.zero;
	}

	/// <summary>Moves the contents back to where they started.</summary>
	public void ResetPosition()
	{
		SaveStart();
		transform.localPosition = mStartPos;
		if (panel != null)
			panel.clipOffset = mStartOffset;
		UpdateScrollbars(true);
	}

	/// <summary>Moves the contents by the given amount; the clip region moves the other way so it stays put.</summary>
	public void MoveRelative(Vector3 relative)
	{
		SaveStart();
		transform.localPosition = transform.localPosition + relative;
		if (panel != null)
		{
			Vector2 co = panel.clipOffset;
			panel.clipOffset = new Vector2(co.x - relative.x, co.y - relative.y);
		}
		UpdateScrollbars(false);
	}

	/// <summary>Sets the scroll bars to how far the contents have moved from the start, against how far
	/// they can move (the size of the child widgets beyond the view).</summary>
	public void UpdateScrollbars(bool recalculateBounds)
	{
		if (horizontalScrollBar == null && verticalScrollBar == null)
			return;
		SaveStart();
		Vector2 view = panel != null ? panel.GetViewSize() : NGUITools.screenSize;
		Vector2 content = ContentSize();
		Vector3 moved = transform.localPosition - mStartPos;
		if (horizontalScrollBar != null)
		{
			float range = content.x - view.x;
			horizontalScrollBar.value = range > 0f ? Mathf.Clamp01(-moved.x / range) : 0f;
		}
		if (verticalScrollBar != null)
		{
			float range = content.y - view.y;
			verticalScrollBar.value = range > 0f ? Mathf.Clamp01(moved.y / range) : 0f;
		}
	}

	Vector2 ContentSize()
	{
		UIWidget[] widgets = GetComponentsInChildren<UIWidget>();
		if (widgets == null || widgets.Length == 0)
			return Vector2.zero;
		float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
		for (int i = 0; i < widgets.Length; ++i)
		{
			UIWidget w = widgets[i];
			Vector3 p = Vector3.zero;
			for (Transform t = w.transform; t != null && t != transform; t = t.parent)
				p += t.localPosition;
			Vector2 po = w.pivotOffset;
			minX = Mathf.Min(minX, p.x - po.x * w.width);
			maxX = Mathf.Max(maxX, p.x + (1f - po.x) * w.width);
			minY = Mathf.Min(minY, p.y - po.y * w.height);
			maxY = Mathf.Max(maxY, p.y + (1f - po.y) * w.height);
		}
		return new Vector2(maxX - minX, maxY - minY);
	}

	/// <summary>A press on the contents starts a drag; its release ends it (see UIDragScrollView).</summary>
	internal void Press(bool pressed)
	{
		if (pressed)
		{
			mPressed = true;
			mDragStarted = false;
			return;
		}
		bool wasDragging = mDragStarted;
		mPressed = false;
		mDragStarted = false;
		if (wasDragging && onDragFinished != null)
			onDragFinished();
	}

	/// <summary>Moves the contents with the pointer while pressed, along the allowed direction.</summary>
	internal void Drag(Vector2 delta)
	{
		if (!mPressed || !enabled)
			return;
		if (!mDragStarted)
		{
			mDragStarted = true;
			if (onDragStarted != null)
				onDragStarted();
		}
		if (movement == Movement.Horizontal)
			delta.y = 0f;
		else if (movement == Movement.Vertical)
			delta.x = 0f;
		MoveRelative(new Vector3(delta.x, delta.y, 0f));
	}
}
