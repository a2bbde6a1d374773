/*
 * Registers handlers for the role-rank and guild-rank replies and sends page requests. A role-rank
 * reply is first stored in sdRankListMgr and then handed to the window that matches its rank type.
 * Guild-rank replies are only stored. A window whose reference is null is skipped, so a reply that
 * arrives after that window has closed only updates the cached data.
 */
using System.Collections.Generic;
using UnityEngine;
using static CliProto;

/// <summary>
/// 排行榜消息: 请求某类排行的一页, 角色排行和公会排行的回复存入 sdRankListMgr,
/// 再交给正在显示这类排行的窗口.
/// 排行类型: 0 等级, 6 3v3, 8 1v1, 9/108 军团, 10 15v15, 1000-1002 世界英雄.
/// </summary>
public class sdRankLisrMsg
{
	/// <summary>
	/// Binds the two reply message IDs to the handlers below. It returns true unconditionally.
	/// </summary>
	public static bool init()
	{
		SDGlobal.Log("sdRankLisrMsg.init");
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_ROLE_RANK_ACK, msg_SC_ROLE_RANK_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_RANK_ACK, msg_SC_GUILD_RANK_ACK);
		return true;
	}

	public static bool Send_CS_ROLE_RANK_REQ(ulong roleDBID, int iRankType, int iPage)
	{
		CS_ROLE_RANK_REQ kSendMsg = new CS_ROLE_RANK_REQ();
		kSendMsg.m_Req.m_RoleDBID = roleDBID;
		kSendMsg.m_Req.m_RankType = iRankType;
		kSendMsg.m_Req.m_Page = iPage;
		SDNetGlobal.SendMessage(kSendMsg);
		return true;
	}

	static void msg_SC_ROLE_RANK_ACK(int iMsgID, ref CMessage msg)
	{
		SC_ROLE_RANK_ACK kRecvMsg = (SC_ROLE_RANK_ACK)msg;
		// SetRoleRank raises sdRankListMgr.RefreshEvent, so its listeners already see the new page
		// before any window-specific call below runs.
		Singleton<sdRankListMgr>.Instance.SetRoleRank(kRecvMsg.m_Ack);

		int type = kRecvMsg.m_Ack.m_Req.m_RankType;
		sdUICharacter ui = Singleton<sdUICharacter>.Instance;
		if (type == 0)
		{
			GameObject town = ui.GetTownUI();
			if (town != null && town.GetComponent<sdTown>() != null)
				town.GetComponent<sdTown>().RefreshExpExtra();
		}
		else if (type == 6)
		{
			if (ui.GetTeamPVPWnd() != null)
				ui.GetTeamPVPWnd().OnRoleRankAck(kRecvMsg);
		}
		else if (type == 8)
		{
			if (ui.GetBattleWnd() != null)
				ui.GetBattleWnd().OnRoleRankAck(kRecvMsg);
		}
		else if (type == 9)
		{
			if (sdGuildMineControl.m_GuildMineRankListWnd != null)
				sdGuildMineControl.m_GuildMineRankListWnd.GetComponent<sdGuildMineRankListWnd>().ReflashPersonalRobRankList(kRecvMsg);
		}
		else if (type == 10)
		{
			if (ui.GetPVP15V15Wnd() != null)
				ui.GetPVP15V15Wnd().OnRoleRankAck(kRecvMsg);
		}
		else if (type == (int)RANK_TYPE.ROLE_RANK_COMBAT)
		{
			if (ChaosEnterPanel.Instance.m_goWndRoot != null)
				ChaosEnterPanel.Instance.OnRoleRankAck(kRecvMsg);
		}
		else if (type >= 1000 && type <= 1002)
		{
			//世界英雄: 1000 对手, 1001 膜拜, 1002 排行
			sdWorldHeroesMgr mgr = Singleton<sdWorldHeroesMgr>.Instance;
			// Picks which world-hero list to overwrite: 1000 the rival list, 1001 the worship
			// list, and anything else in range (1002) the rank list. The list is cleared and only
			// the first m_RankCount entries of m_Rank are copied in.
			List<HeaderProto.SRoleRsServerInfo> list = type == 1000 ? mgr.m_listRival : (type == 1001 ? mgr.m_listWorship : mgr.m_listRank);
			list.Clear();
			for (int i = 0; i < kRecvMsg.m_Ack.m_RankCount; i++)
				list.Add(kRecvMsg.m_Ack.m_Rank[i].m_RoleInfo);
			// Once the list is replaced, the rank-change notification fires first, then exactly
			// one refresh that matches the type.
			mgr.m_Rank = (uint)kRecvMsg.m_Ack.m_SelfRank;
			mgr.NotifyRankChange();
			if (type == 1000)
				mgr.NotifyRefreshRival();
			else if (type == 1001)
				mgr.NotifyRefreshWorship();
			else
				mgr.NotifyRefreshRank();
		}
	}

	static void msg_SC_GUILD_RANK_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_RANK_ACK kRecvMsg = (SC_GUILD_RANK_ACK)msg;
		Singleton<sdRankListMgr>.Instance.SetGuildRank(kRecvMsg.m_Ack);
	}
}
