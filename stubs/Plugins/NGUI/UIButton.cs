// Stand-in for the NGUI plug-in (see README): UIButton, a clickable control that runs its onClick list.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : UIButtonColor
{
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

	/// <summary>Sprite name of the sprite on the button's object in the normal state.</summary>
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
		return NGUITools.Find<UISprite>(gameObject);
	}

	/// <summary>Runs the onClick list (the engine's SendMessage("OnClick") reaches it).</summary>
	protected virtual void OnClick()
	{
		if (!isEnabled)
			return;
		EventDelegate.Execute(onClick);
	}
}
