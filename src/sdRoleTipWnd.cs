/*
 * Side window for another player's details. It remembers the last divine item and spell IDs it was
 * asked about, even when the panel object is not assigned, and shows or hides the matching
 * property panel. It also counts the viewed role's equipped pieces of a suit from
 * sdGameItemMgr.RoleTipItemDB.
 */
using UnityEngine;

/// <summary>
/// 查看其他玩家信息的窗口；右侧可显示神器/符文的详细属性。被查看角色的物品在sdGameItemMgr.RoleTipItemDB中
/// </summary>
public class sdRoleTipWnd : MonoBehaviour
{
	public GameObject m_DivineInfoPnl;		//神器属性面板(sdUIDivineEquipPropPnl)
	public GameObject m_SpellInfoPnl;		//符文属性面板(sdUISpellPropPnl)

	public ulong m_uuDivineDBID = ulong.MaxValue;
	public int m_iDivineIndex = 0;
	public ulong m_uuSpellDBID = ulong.MaxValue;

	public void ShowDivineInfo(bool bShow, ulong uuDBID, int iIndex = 0)
	{
		m_uuDivineDBID = uuDBID;
		m_iDivineIndex = iIndex;
		if (m_DivineInfoPnl == null)
			return;
		m_DivineInfoPnl.SetActive(bShow);
		if (bShow)
			m_DivineInfoPnl.GetComponent<sdUIDivineEquipPropPnl>().CreatePropUIByRankInfo(uuDBID);
	}

	public void ShowSpellInfo(bool bShow, ulong uuDBID)
	{
		m_uuSpellDBID = uuDBID;
		if (m_SpellInfoPnl == null)
			return;
		m_SpellInfoPnl.SetActive(bShow);
		if (bShow)
			m_SpellInfoPnl.GetComponent<sdUISpellPropPnl>().CreatePropUIByRoleTip(uuDBID, true);
	}

	// 被查看角色身上属于该套装的装备件数
	public int GetRoleTipEquipSuitNumByID(int iSuitID)
	{
		int iNum = 0;
		// Null entries and items that are not equipment are skipped. An empty database gives 0.
		foreach (sdGameItem item in Singleton<sdGameItemMgr>.Instance.RoleTipItemDB.Values)
		{
			if (item != null && item.isEquip && item.suitId == iSuitID)
				iNum++;
		}
		return iNum;
	}
}
