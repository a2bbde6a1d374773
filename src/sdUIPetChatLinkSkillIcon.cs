using UnityEngine;

/// <summary>
/// 聊天链接宠物面板(sdUIPetChatLinkPnl_1)的技能格，技能来自链接里的宠物属性
/// </summary>
public class sdUIPetChatLinkSkillIcon : MonoBehaviour
{
	public int m_iSkillID;
	public int m_iSkillIndex = -1;
	public GameObject select;
	public GameObject icon;
	public GameObject bg;

	void OnClick()
	{
		if (m_iSkillIndex < 0 || sdUIPetControl.m_UIPetChatLinkPnl == null)
			return;
		sdUIPetChatLinkPnl_1 panel = sdUIPetControl.m_UIPetChatLinkPnl.GetComponent<sdUIPetChatLinkPnl_1>();
		if (panel)
		{
			panel.m_iCurSelectSkillIndex = m_iSkillIndex;
			panel.ReflashSkillUI();
		}
	}

	// iIndex：0-3普通技能，4大招
	public void ReflashPetSkillIconUI(sdPetProperty petInfo, int iIndex)
	{
		int iSkillID = (petInfo != null && iIndex >= 0 && iIndex <= 4) ? petInfo.Skill[iIndex] : 0;
		sdSkillProperty skillInfo = iSkillID > 0 ? sdConfDataMgr.Instance().m_MonsterSkillInfo[iSkillID] as sdSkillProperty : null;
		if (skillInfo == null)
		{
			m_iSkillID = 0;
			m_iSkillIndex = -1;
			if (icon)
				icon.SetActive(false);
			SetSkillSelect(false);
			return;
		}
		m_iSkillID = iSkillID;
		m_iSkillIndex = iIndex;
		if (icon)
		{
			icon.GetComponent<UISprite>().spriteName = skillInfo.icon;
			icon.SetActive(true);
		}
		if (bg)
			bg.SetActive(true);
		SetSkillSelect(false);
	}

	public void SetSkillSelect(bool bSlt)
	{
		if (select)
			select.SetActive(bSlt);
	}
}
