// Stand-in for the NGUI plug-in (see README): UIButton, a clickable control that runs its onClick list.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : UIButtonColor
{
	/// <summary>The button being clicked while its onClick list runs.</summary>
	public static UIButton current;

	public List<EventDelegate> onClick = new List<EventDelegate>();
	public bool mIsEnabled = true;

	/// <summary>A disabled button ignores clicks and shows the disabled colour.</summary>
	public bool isEnabled
	{
		get { return mIsEnabled && enabled; }
		set
		{
			mIsEnabled = value;
			SetState(value ? State.Normal : State.Disabled);
		}
	}

	/// <summary>Sprite name of the target sprite in the normal state.</summary>
	public string normalSprite
	{
		get
		{
			UISprite sp = GetTargetSprite();
			return sp != null ? sp.spriteName : null;
		}
		set
		{
			UISprite sp = GetTargetSprite();
			if (sp != null)
				sp.spriteName = value;
		}
	}

	UISprite GetTargetSprite()
	{
		GameObject go = tweenTarget != null ? tweenTarget : gameObject;
		return go.GetComponent<UISprite>();
	}

	/// <summary>Runs the onClick list (the engine's SendMessage("OnClick") reaches it).</summary>
	protected virtual void OnClick()
	{
		if (current != null || !isEnabled)
			return;
		current = this;
		try
		{
			EventDelegate.Execute(onClick);
		}
		finally
		{
			current = null;
		}
	}
}
