/*
 * Tab button that swaps its background and text sprites between active and normal names. On click
 * it activates itself, tells sdUICharacter which button in the group was clicked, and then runs
 * the onClick listeners. Turning a button off runs onUnActive only when the button really goes
 * from active to inactive.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 单选标签按钮：同一组里只有一个处于激活状态（由sdUICharacter.ActiceRadioBtn管理）
/// </summary>
public class sdRadioButton : MonoBehaviour
{
	public GameObject bg;					//背景
	public GameObject word;					//文字图片
	public GameObject redTip;				//红点提示
	public string activeBg = string.Empty;
	public string normalBg = string.Empty;
	public string activeWordBg = string.Empty;
	public string normalWordBg = string.Empty;
	public bool isActive = false;

	public List<EventDelegate> onClick = new List<EventDelegate>();
	public List<EventDelegate> onUnActive = new List<EventDelegate>();

	public void OnClick()
	{
		Active(true);
		Singleton<sdUICharacter>.Instance.ActiceRadioBtn(this);
		EventDelegate.Execute(onClick);
	}

	public void Active(bool bActive = true)
	{
		// The old state is kept so that onUnActive fires only on an active-to-inactive change.
		// Calling Active(false) on a button that is already inactive runs no listeners.
		bool bWasActive = isActive;
		isActive = bActive;
		SetTextureStatus(bActive);
		if (bWasActive && !bActive)
		{
			EventDelegate.Execute(onUnActive);
		}
	}

	// 只切换图片，不改变激活状态
	public void SetTextureStatus(bool state)
	{
		if (bg != null)
		{
			UISprite sp = bg.GetComponent<UISprite>();
			if (sp != null)
				sp.spriteName = state ? activeBg : normalBg;
		}
		if (word != null)
		{
			UISprite sp = word.GetComponent<UISprite>();
			if (sp != null)
				sp.spriteName = state ? activeWordBg : normalWordBg;
		}
	}

	public void HideRedTip()
	{
		if (redTip != null)
			redTip.SetActive(false);
	}
}
