// Stand-in for the NGUI plug-in (see README): UIDragScrollView, passes presses and drags on an item to its scroll view.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
	// The scroll view to drag: the nearest one above this object.
	UIScrollView scrollView;

	UIScrollView FindScrollView()
	{
		if (scrollView == null)
			scrollView = GetComponentInParent<UIScrollView>();
		return scrollView;
	}

	void OnPress(bool pressed)
	{
		if (enabled && FindScrollView() != null)
			scrollView.Press(pressed);
	}

	void OnDrag(Vector2 delta)
	{
		if (enabled && FindScrollView() != null)
			scrollView.Drag(delta);
	}
}
