// Stand-in for the NGUI plug-in (see README): UIButtonColor, tints a target widget by the button's state.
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

	/// <summary>The object whose widget is tinted; this object when not set.</summary>
	public GameObject tweenTarget;
	public Color hover = new Color(225f / 255f, 200f / 255f, 150f / 255f, 1f);
	public Color pressed = new Color(183f / 255f, 163f / 255f, 123f / 255f, 1f);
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

	public State state
	{
		get { return mState; }
		set { SetState(value); }
	}

	public virtual void SetState(State s)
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
		GameObject go = tweenTarget != null ? tweenTarget : gameObject;
		return go.GetComponent<UIWidget>();
	}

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
