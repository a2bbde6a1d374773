// Stand-in for the NGUI plug-in (see README): UIButtonColor, tints the widget on its object by the button's state.
using UnityEngine;

public class UIButtonColor : UIWidgetContainer
{
	public enum State
	{
		Normal,
		Hover,
		Pressed,
		Disabled,
	}

	public Color hover = Color.white;
	public Color pressed = new Color(0.75f, 0.75f, 0.75f, 1f);
	public Color disabledColor = Color.grey;
	public Color mDefaultColor = Color.white;
	public State mState = State.Normal;

	/// <summary>Colour of the target in the normal state.</summary>
	public Color defaultColor
	{
		get { return mDefaultColor; }
		set
		{
			mDefaultColor = value;
			if (mState == State.Normal)
				ApplyColor(value);
		}
	}

	protected virtual void SetState(State s)
	{
		mState = s;
		switch (s)
		{
			case State.Hover: ApplyColor(hover); break;
			case State.Pressed: ApplyColor(pressed); break;
			case State.Disabled: ApplyColor(disabledColor); break;
			default: ApplyColor(mDefaultColor); break;
		}
	}

	protected UIWidget GetTargetWidget()
	{
		return NGUITools.Find<UIWidget>(gameObject);
	}

	/// <summary>
	/// Sets the colour at once on this object's widget, unlike NGUI, which fades it in with a
	/// TweenColor on the tween target.
	/// </summary>
	protected void ApplyColor(Color c)
	{
		UIWidget w = GetTargetWidget();
		if (w != null)
			w.color = c;
	}

	protected virtual void OnPress(bool isPressed)
	{
		if (mState != State.Disabled)
			SetState(isPressed ? State.Pressed : State.Normal);
	}

	protected virtual void OnHover(bool isOver)
	{
		if (mState != State.Disabled)
			SetState(isOver ? State.Hover : State.Normal);
	}
}
