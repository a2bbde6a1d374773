/*
 * Skill slot for the chat-link pet panel. A click stores the slot index on that panel and
 * refreshes its skills, and the refresh overload takes the skill ID from the pet's Skill array.
 */
using UnityEngine;

/// <summary>
/// 聊天链接宠物面板(sdUIPetChatLinkPnl_1)的技能格，技能来自链接里的宠物属性
/// </summary>
public class sdUIPetChatLinkSkillIcon : sdUIPetSkillIcon
{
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
		// A null pet or an index outside 0 to 4 gives ID 0, which the base method shows as an
		// empty slot.
		int iSkillID = (petInfo != null && iIndex >= 0 && iIndex <= 4) ? petInfo.Skill[iIndex] : 0;
		ReflashPetSkillIconUI(iSkillID, iIndex, m_uuDBID);
	}
}
