/*
 * Drives the guild world boss window, which draws its boss values from the info held by
 * sdGuildWorldBossMgr. Activating it records the previous window and shows the boss model and the
 * selected right-hand tab. It asks the server for a refresh only when info already exists, then
 * draws straight away from whatever info is present. OnRecvBossInfoMsg is the single redraw path.
 * It fills blood, own damage, the buff icon, the inspire button, rank rows and award rows, then
 * reapplies the tab. The buff icon and the inspire button read the same m_Atk.m_Buf value in
 * opposite ways.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// 公会世界BOSS窗口：左边BOSS模型和血量，右边排行(1)/奖励(2)/说明(3)三个页签
/// </summary>
public class sdGuildWorldBossWnd : MonoBehaviour
{
	public GameObject m_preWnd;				//上一个界面
	public GameObject m_BossModel;			//BOSS模型
	public GameObject m_RankPanel;
	public GameObject m_AwardPanel;
	public GameObject m_DescPanel;
	public UILabel m_lbBossBlood;
	public UILabel m_lbMyDmg;
	public GameObject m_BtnRmb;				//鼓舞按钮
	public GameObject m_PlayerBuff;			//已鼓舞的buff图标
	public sdGuildWorldBossRankItem[] m_RankItems;		//公会伤害排行行
	public sdGuildWorldBossAwardItem[] m_AwardItems;	//奖励行，奖励id依次为1,2,3...

	/// <summary>
	/// Any value outside 1..3 leaves all three right-hand panels hidden after ShowRightUIPanel.
	/// </summary>
	public int m_iPanShow = 1;				//右边显示的页签 1 排行 2 奖励 3 说明
	public bool m_bGuildWorldBossAck = false;	//进入公会BOSS有响应

	public void ActiveGuildWorldBossWnd(GameObject PreWnd)
	{
		m_preWnd = PreWnd;
		// Reset on every activation; nothing in this class sets it back to true.
		m_bGuildWorldBossAck = false;
		setbossmodelVisible(true);
		ShowRightUIPanel();
		HeaderProto.SGuildWorldBossInfo info = Singleton<sdGuildWorldBossMgr>.Instance.m_GuildWorldBossInfo;
		if (info != null)
		{
			// The request needs the boss database id, so it is only sent when info exists. The
			// refreshed data is drawn when OnRecvBossInfoMsg is called again.
			sdGuildWorldBossMsg.Send_CS_GUILD_WB_INFO_REFRESH_REQ(info.m_WBDBID);
		}
		// Draws immediately from the current info, which may predate the refresh request; with no
		// info it returns without touching the labels.
		OnRecvBossInfoMsg();
	}

	public void ShowRightUIPanel()
	{
		if (m_RankPanel != null)
			m_RankPanel.SetActive(m_iPanShow == 1);
		if (m_AwardPanel != null)
			m_AwardPanel.SetActive(m_iPanShow == 2);
		if (m_DescPanel != null)
			m_DescPanel.SetActive(m_iPanShow == 3);
	}

	// 收到BOSS信息后刷新界面
	public void OnRecvBossInfoMsg()
	{
		HeaderProto.SGuildWorldBossInfo info = Singleton<sdGuildWorldBossMgr>.Instance.m_GuildWorldBossInfo;
		if (info == null)
			return;
		if (m_lbBossBlood != null)
			m_lbBossBlood.text = info.m_Blood.ToString();
		if (m_lbMyDmg != null)
			m_lbMyDmg.text = info.m_Atk.m_Dmg.ToString();
		ReflashGuildBossPlayerBuff();
		ReflashBtnRmbUI();
		ReflashRankListUI(info);
		ReflashAwardListUI();
		ShowRightUIPanel();
	}

	// 公会按名次排列, 多余的行隐藏(名次0)
	public void ReflashRankListUI(HeaderProto.SGuildWorldBossInfo info)
	{
		List<HeaderProto.SGuildWBInfo> list = new List<HeaderProto.SGuildWBInfo>();
		// Bounded by both the reported guild count and the array length, so a count larger than
		// the array cannot index past it.
		for (int i = 0; i < info.m_GuildNum && i < info.m_Guildlist.Length; i++)
			list.Add(info.m_Guildlist[i]);
		// Ascending rank order, e.g. ranks 3,1,2 fill rows as 1,2,3. List.Sort is not stable, so
		// entries with equal ranks may come out in either order.
		list.Sort((a, b) => a.m_Rank.CompareTo(b.m_Rank));
		for (int i = 0; i < m_RankItems.Length; i++)
		{
			// Names arrive as byte arrays, are decoded as UTF-8 and have trailing NUL padding
			// trimmed. Rows beyond the guild count get rank 0, an empty name and id
			// ulong.MaxValue.
			if (i < list.Count)
				m_RankItems[i].SetIdAndReflashUI(list[i].m_Rank, Encoding.UTF8.GetString(list[i].m_Name).TrimEnd('\0'), list[i].m_Dmg, list[i].m_Id, list[i].m_Lvl);
			else
				m_RankItems[i].SetIdAndReflashUI(0, string.Empty, 0, ulong.MaxValue, 0);
		}
	}

	public void ReflashAwardListUI()
	{
		// Row i shows award id i+1 when the config has that id, otherwise 0; e.g. three rows with
		// config ids 1 and 2 give 1, 2, 0.
		for (int i = 0; i < m_AwardItems.Length; i++)
			m_AwardItems[i].SetIdAndReflashUI(sdConfDataMgr.Instance().GetGuildWorldBossAwardItem(i + 1) != null ? i + 1 : 0);
	}

	public void ReflashGuildBossPlayerBuff()
	{
		HeaderProto.SGuildWorldBossInfo info = Singleton<sdGuildWorldBossMgr>.Instance.m_GuildWorldBossInfo;
		// Shown only when info exists and a buff is recorded; null info hides it.
		if (m_PlayerBuff != null)
			m_PlayerBuff.SetActive(info != null && info.m_Atk.m_Buf != 0);
	}

	// 每次活动只能鼓舞一次
	public void ReflashBtnRmbUI()
	{
		HeaderProto.SGuildWorldBossInfo info = Singleton<sdGuildWorldBossMgr>.Instance.m_GuildWorldBossInfo;
		if (m_BtnRmb == null)
			return;
		// Null info also disables the button, so the inspire button is usable only while info
		// exists and no buff is recorded.
		bool bCanBuy = info != null && info.m_Atk.m_Buf == 0;
		UIButton btn = m_BtnRmb.GetComponent<UIButton>();
		if (btn != null)
			btn.isEnabled = bCanBuy;
	}

	public void setbossmodelVisible(bool bVisible)
	{
		if (m_BossModel != null)
			m_BossModel.SetActive(bVisible);
	}
}
