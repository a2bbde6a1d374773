/*
 * Shows one pet skill slot and reports clicks to the pet grow panel. ReflashPetSkillIconUI looks
 * up the skill and either fills the icon or clears the slot. A cleared slot has index -1, so
 * OnClick ignores it.
 */
using UnityEngine;

/// <summary>
/// 宠物培养面板(sdUIPetGrowPnl)的技能格；m_iSkillIndex为-1表示空格
/// </summary>
public class sdUIPetSkillIcon : MonoBehaviour
{
	public int m_iSkillID;
	public int m_iSkillIndex = -1;
	public ulong m_uuDBID = ulong.MaxValue;	//宠物
	public GameObject select;
	public GameObject icon;
	public GameObject bg;

	// 点击记下选中的技能格并刷新培养面板
	void OnClick()
	{
		if (m_iSkillIndex < 0 || sdUIPetControl.m_UIPetGrowPnl == null)
			return;
		sdUIPetGrowPnl panel = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
		if (panel)
		{
			panel.m_iCurSelectSkillIndex = m_iSkillIndex;
			panel.ReflashSkillUI();
		}
	}

	public void ReflashPetSkillIconUI(int iSkillID, int iIndex, ulong uuDBID)
	{
		m_uuDBID = uuDBID;
		// IDs of 0 or less and negative indexes skip the lookup and take the empty branch.
		sdSkillProperty skillInfo = (iSkillID > 0 && iIndex >= 0) ? sdConfDataMgr.Instance().m_MonsterSkillInfo[iSkillID] as sdSkillProperty : null;
		if (skillInfo == null)
		{
			m_iSkillID = 0;
			m_iSkillIndex = -1;
			// Only the icon is hidden in the empty case, and bg keeps its current state.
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
		// Each refresh clears the selection highlight, so selection has to be set again after it.
		SetSkillSelect(false);
	}

	public void SetSkillSelect(bool bSlt)
	{
		if (select)
			select.SetActive(bSlt);
	}
}
