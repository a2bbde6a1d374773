// Stand-in for the NGUI plug-in (see README): UIToggle, an on/off control; toggles of one group are exclusive.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : UIWidgetContainer
{
	static List<UIToggle> list = new List<UIToggle>();

	/// <summary>Toggles with the same non-zero group switch each other off.</summary>
	public int group = 0;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	public bool mIsActive = false;

	public bool value
	{
		get { return mIsActive; }
		set { Set(value); }
	}

	void OnEnable()
	{
		if (!list.Contains(this))
			list.Add(this);
	}

	void OnDisable()
	{
		list.Remove(this);
	}

	void OnClick()
	{
		if (enabled)
			value = group != 0 ? true : !value;
	}

	void Set(bool state)
	{
		if (mIsActive == state)
			return;
		if (state && group != 0)
		{
			for (int i = 0; i < list.Count; ++i)
			{
				UIToggle other = list[i];
				if (other != this && other != null && other.group == group)
					other.Set(false);
			}
		}
		mIsActive = state;
		EventDelegate.Execute(onChange);
	}
}
