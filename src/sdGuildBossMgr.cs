/*
 * Holds the guild boss list filled by server messages and the state of the current challenge.
 * Lookups by UID or template ID return the first match or null.
 */
using System.Collections.Generic;
using static HeaderProto;

/// <summary>
/// 公会BOSS管理: 服务器通知的BOSS列表(sdGuildBossMsg 填写), 当前挑战的BOSS和战斗结果.
/// BOSS状态: 1/3 已召唤, 2 逃跑, 4 被杀死, 6 未召唤.
/// </summary>
public class sdGuildBossMgr : Singleton<sdGuildBossMgr>
{
	public List<SGuildBoss> m_GuildBossList = new List<SGuildBoss>();

	//当前挑战的BOSS
	public int m_iCurBossTID = 0;
	public int m_iCurBossUID = 0;
	public bool m_bBattleEnd = true;
	public bool m_bWin = false;

	public SGuildBoss GetGuildBossByUID(int uid)
	{
		foreach (SGuildBoss boss in m_GuildBossList)
		{
			if (boss.m_UID == uid)
				return boss;
		}
		return null;
	}

	public SGuildBoss GetGuildBossByTID(int tid)
	{
		foreach (SGuildBoss boss in m_GuildBossList)
		{
			if (boss.m_TID == tid)
				return boss;
		}
		return null;
	}

	//有已召唤且可以进入的BOSS时显示红点
	public void RefreshRedPoint()
	{
		foreach (SGuildBoss boss in m_GuildBossList)
		{
			// The dot is set at the first boss in state 1 or 3 that can be entered; otherwise it
			// is cleared.
			if ((boss.m_State == 1 || boss.m_State == 3) && boss.m_CanEnter == 1)
			{
				Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Type_GuildActivity_Boss);
				return;
			}
		}
		Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_GuildActivity_Boss);
	}

	//结束这场战斗
	public void StopPK()
	{
		m_bBattleEnd = true;
		// Ending the fight also hides the countdown.
		Singleton<sdUICharacter>.Instance.ShowCountDownTime(false, 0f);
	}

	//结算后刷新BOSS卡片
	public void SetGuildBossCardInfo()
	{
		// Refreshes only while the boss list window exists.
		if (sdGuildBossControl.m_GuildBossListWnd != null)
		{
			sdGuildBossListWnd comp = sdGuildBossControl.m_GuildBossListWnd.GetComponent<sdGuildBossListWnd>();
			if (comp != null)
				comp.RefreshBossCardList();
		}
	}
}
