/*
 * Fills the guild boss detail window for one boss template. ActiveGuildBossWnd stores the caller
 * and template and shows the model. It then refreshes the name and attack count, the award rows,
 * the ranking and the selected right-hand tab. ShowGuildBossUI must run before
 * RefreshBossRankList, because it loads the server record and configuration that the ranking
 * reads.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 公会BOSS详情窗口：右边奖励(1)/排行(2)/说明(3)三个页签
/// </summary>
public class sdGuildBossWnd : MonoBehaviour
{
	public GameObject m_preWnd;				//上一个界面
	public GameObject m_BossModel;
	public GameObject m_AwardPanel;
	public GameObject m_RankPanel;
	public GameObject m_DescPanel;
	public UILabel m_lbBossName;
	public UILabel m_lbAttackCount;			//剩余挑战次数
	public sdGuildBossAwardItem[] m_AwardItems;	//奖励行，奖励id依次为1,2,3...
	public UILabel[] m_RankNames;
	public UILabel[] m_RankDamages;

	public int m_iBossTID = 0;
	/// <summary>
	/// Not reset on activation, so the last chosen tab stays selected.
	/// </summary>
	public int m_iPanShow = 1;				//1 奖励 2 排行 3 说明
	public bool m_bGuildBossAck = false;	//进入公会BOSS有响应
	public HeaderProto.SGuildBoss bossServerItem = null;	//服务器上的BOSS数据
	public GuildBossLevelItem bossLevelItem = null;			//BOSS配置

	public void ActiveGuildBossWnd(GameObject PreWnd, int iTID)
	{
		m_preWnd = PreWnd;
		m_iBossTID = iTID;
		m_bGuildBossAck = false;
		setbossmodelVisible(true);
		ShowGuildBossUI();
		RefreshBossAwardList();
		RefreshBossRankList();
		ShowRightUIPanel();
	}

	public void ShowRightUIPanel()
	{
		if (m_AwardPanel != null)
			m_AwardPanel.SetActive(m_iPanShow == 1);
		if (m_RankPanel != null)
			m_RankPanel.SetActive(m_iPanShow == 2);
		if (m_DescPanel != null)
			m_DescPanel.SetActive(m_iPanShow == 3);
	}

	public void ShowGuildBossUI()
	{
		bossServerItem = Singleton<sdGuildBossMgr>.Instance.GetGuildBossByTID(m_iBossTID);
		bossLevelItem = sdConfDataMgr.Instance().GetGuildBossLevelItem(m_iBossTID);
		if (bossLevelItem != null && m_lbBossName != null)
			m_lbBossName.text = bossLevelItem.strName;
		if (m_lbAttackCount != null && bossLevelItem != null)
		{
			int iUsed = 0;
			ulong dbid = Singleton<sdGlobalDatabase>.Instance.mainChar.DBID;
			if (bossServerItem != null)
			{
				// Remaining attempts are the configured count minus the main character's
				// AttackCount in the participant list. With 3 allowed and 1 used it shows 2/3; a
				// player not listed sees 3/3.
				for (int i = 0; i < bossServerItem.m_Count; i++)
				{
					if (bossServerItem.m_Participants[i].m_RoleDBID == dbid)
					{
						iUsed = bossServerItem.m_Participants[i].m_AttackCount;
						break;
					}
				}
			}
			m_lbAttackCount.text = (bossLevelItem.iAttackCount - iUsed) + "/" + bossLevelItem.iAttackCount;
		}
	}

	public void RefreshBossAwardList()
	{
		for (int i = 0; i < m_AwardItems.Length; i++)
		{
			if (m_AwardItems[i] != null)
			{
				m_AwardItems[i].index = i;
				// Row i shows award ID i+1.
				m_AwardItems[i].ReflashItemUI(m_iBossTID, i + 1);
			}
		}
	}

	// 按伤害从高到低排列参与者，伤害 = BOSS血量 - m_Blood
	public void RefreshBossRankList()
	{
		List<HeaderProto.SBossParticipant> list = new List<HeaderProto.SBossParticipant>();
		if (bossServerItem != null)
		{
			for (int i = 0; i < bossServerItem.m_Count; i++)
				list.Add(bossServerItem.m_Participants[i]);
		}
		// Sorting ascending by remaining blood puts the largest damage first.
		list.Sort((a, b) => a.m_Blood.CompareTo(b.m_Blood));
		ulong maxHP = bossLevelItem != null ? (ulong)bossLevelItem.iMaxHP : 0;
		for (int i = 0; i < m_RankNames.Length; i++)
		{
			bool bHas = i < list.Count;
			if (m_RankNames[i] != null)
				m_RankNames[i].text = bHas ? System.Text.Encoding.UTF8.GetString(list[i].m_Name).TrimEnd('\0') : string.Empty;
			if (i < m_RankDamages.Length && m_RankDamages[i] != null)
				m_RankDamages[i].text = bHas ? (maxHP > list[i].m_Blood ? maxHP - list[i].m_Blood : 0).ToString() : string.Empty;
		}
	}

	public void setbossmodelVisible(bool bVisible)
	{
		if (m_BossModel != null)
			m_BossModel.SetActive(bVisible);
	}
}
