/*
 * Client-side message layer for the 15v15 mode: init pairs numbers with the private handlers, the
 * public Send_ and notify methods build and send requests, and the handlers copy reply data into
 * the sdPVP15V15Mgr singleton and refresh the matching UI. Info, apply and cancel requests turn
 * the small loading indicator on, and their replies turn it off. The reward reply and the result
 * notice both check whether any reward condition is open and set the PVP15V15 new-info marker from
 * that. Bought buffs are kept in the manager's buyBuffs list, which the buff notice rebuilds from
 * scratch.
 */
using UnityEngine;
using System;
using static CliProto;
using static HeaderProto;

public class sdPVP15V15Msg : Singleton<sdPVP15V15Msg>
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	/// <summary>
	/// Hands each number and its handler to SDNetGlobal.setCallBackFunc, so the handlers below get
	/// nothing until this has run; returns true unconditionally.
	/// </summary>
	public static bool init()
	{
		SDGlobal.Log("sdPVP15V15Msg.init");
		SDNetGlobal.setCallBackFunc(6955, msg_SC_15V15_INFO_ACK);
		SDNetGlobal.setCallBackFunc(6951, msg_SC_15V15_APPLY_ACK);
		SDNetGlobal.setCallBackFunc(6953, msg_SC_15V15_CANCEL_ACK);

		SDNetGlobal.setCallBackFunc(6956, msg_SC_15V15_MATCH_NTF);

		SDNetGlobal.setCallBackFunc(6958, msg_SCID_15V15_REWARD_ACK);
		SDNetGlobal.setCallBackFunc(6970, msg_SCID_15V15_RESOURCE_INFO_NTF);
		SDNetGlobal.setCallBackFunc(6971, msg_SCID_15V15_KILL_RESOURCE_NTF);

		SDNetGlobal.setCallBackFunc(6973, msg_SCID_15V15_RELIVE_ACK);
		SDNetGlobal.setCallBackFunc(6974, msg_SCID_15V15_RESULT_NTF);

		SDNetGlobal.setCallBackFunc(6976, msg_SCID_15V15_BUY_BUFF_ACK);
		SDNetGlobal.setCallBackFunc(6977, msg_SCID_15V15_BUY_BUFF_NTF);
		return true;
	}

	public static void Send_CS_15V15_INFO_REQ()
	{
		CliProto.CS_15V15_INFO_REQ smg = new CliProto.CS_15V15_INFO_REQ ();
		// The loading indicator is switched off again in msg_SC_15V15_INFO_ACK.
		sdUILoading.ActiveSmallLoadingUI (true);
		SDNetGlobal.SendMessage(smg);
	}

	private static void msg_SC_15V15_INFO_ACK(int iMsgID, ref CMessage msg)
	{
		CliProto.SC_15V15_INFO_ACK info = (CliProto.SC_15V15_INFO_ACK)msg;
		sdUILoading.ActiveSmallLoadingUI(false);
		// The manager is filled with rank, points, win/tie/lose counts, reward bits and kills
		// before the 15v15 window is opened.
		Singleton<sdPVP15V15Mgr>.Instance.rank = info.m_RoleInfo.m_Rank;
		Singleton<sdPVP15V15Mgr>.Instance.score = info.m_RoleInfo.m_Point;
		Singleton<sdPVP15V15Mgr>.Instance.numWin = info.m_RoleInfo.m_Win;
		Singleton<sdPVP15V15Mgr>.Instance.numTie = info.m_RoleInfo.m_Tie;
		Singleton<sdPVP15V15Mgr>.Instance.numLose = info.m_RoleInfo.m_Lose;
		Singleton<sdPVP15V15Mgr>.Instance.rewardFlag = info.m_RoleInfo.m_RewardFlag;
		Singleton<sdPVP15V15Mgr>.Instance.numKill = info.m_RoleInfo.m_Kill;
		
		Singleton<sdUICharacter>.Instance.ShowPVP15V15Wnd();
	}

	public static void Send_CS_15V15_APPLY_REQ()
	{
		CliProto.CS_15V15_APPLY_REQ smg = new CliProto.CS_15V15_APPLY_REQ ();
		sdUILoading.ActiveSmallLoadingUI(true);
		SDNetGlobal.SendMessage(smg);
	}

	private static void msg_SC_15V15_APPLY_ACK(int iMsgID, ref CMessage msg)
	{
		CliProto.SC_15V15_APPLY_ACK info = (CliProto.SC_15V15_APPLY_ACK)msg;
		sdUILoading.ActiveSmallLoadingUI(false);
		// A non-zero result only hides the loading indicator. On zero, matching begins only if the
		// 15v15 window exists, using the team manager's current scene and team ids.
		if(info.m_Result == 0)
		{
			if(Singleton<sdUICharacter>.Instance.GetPVP15V15Wnd() != null)
			{
				Singleton<sdUICharacter>.Instance.GetPVP15V15Wnd().OpenMatchPanel();
				// 开始匹配.
				Singleton<sdTeamMgr>.Instance.BeginGame(Singleton<sdTeamMgr>.Instance.CurSenceId, Singleton<sdTeamMgr>.Instance.CurTeamId, EDSTeamType.DSTEAM_TYPE_PVP15V15);
			}
		}
	}

    public static void Send_CS_15V15_CANCEL_REQ()
    {
        CliProto.CS_15V15_CANCEL_REQ smg = new CliProto.CS_15V15_CANCEL_REQ();
		sdUILoading.ActiveSmallLoadingUI(true);
        SDNetGlobal.SendMessage(smg);
    }

    private static void msg_SC_15V15_CANCEL_ACK(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_15V15_CANCEL_ACK info = (CliProto.SC_15V15_CANCEL_ACK)msg;
		sdUILoading.ActiveSmallLoadingUI(false);
        // On zero the match panel is closed when the window exists, and the message line is shown
        // either way.
        if (info.m_Result == 0)
        {
            if (Singleton<sdUICharacter>.Instance.GetPVP15V15Wnd() != null)
            {
                Singleton<sdUICharacter>.Instance.GetPVP15V15Wnd().CloseMatchPanel();
            }
            Singleton<sdUICharacter>.Instance.ShowMsgLine("匹配取消", Color.yellow);
        }
    }

	private static void msg_SC_15V15_MATCH_NTF(int iMsgID, ref CMessage msg)
	{
		CliProto.SC_15V15_MATCH_NTF info = (CliProto.SC_15V15_MATCH_NTF)msg;

		// The notice's payload is not read.
		if(sdGameLevel.instance != null)
		{
			sdGameLevel.instance.Set1V1BirthPos();
		}

		Singleton<sdUICharacter>.Instance.HidePVP15V15Wnd();
    }

	public static bool notifyBattleReward(uint id)
    {
		// No loading indicator here; the reply goes to msg_SCID_15V15_REWARD_ACK. Always returns
		// true.
		CliProto.CS_15V15_REWARD_REQ smg = new CliProto.CS_15V15_REWARD_REQ();
		smg.m_RewardId = id;
		SDNetGlobal.SendMessage(smg);
        return true;
    }

	private static void msg_SCID_15V15_REWARD_ACK(int iMsgID, ref CMessage msg)
	{
		CliProto.SC_15V15_REWARD_ACK info = (CliProto.SC_15V15_REWARD_ACK)msg;

		// One tip entry per returned item. An entry keeps its UID only when that UID resolves to a
		// local item of itemClass 5; an unknown UID or an item of class 3 both get ulong.MaxValue.
		GetItemTips.ItemInfo[] smg = new GetItemTips.ItemInfo[info.m_Items.m_ItemCount];
		for (int i = 0; i < info.m_Items.m_ItemCount; ++i)
		{
			sdGameItem item = Singleton<sdGameItemMgr>.Instance.getItem(info.m_Items.m_Items[i].m_UID);
			if(item != null && item.itemClass == 5)
			{
				smg[i] = new GetItemTips.ItemInfo(info.m_Items.m_Items[i].m_TID, info.m_Items.m_Items[i].m_CT, info.m_Items.m_Items[i].m_UID);
			}
			else
			{
				smg[i] = new GetItemTips.ItemInfo(info.m_Items.m_Items[i].m_TID, info.m_Items.m_Items[i].m_CT, ulong.MaxValue);
			}
		}
		
		Singleton<GetItemTips>.Instance.Init ("領取成功：", smg, info.m_Items.m_ItemCount, 0.3f, null);
		Singleton<GetItemTips>.Instance.OpenPanel (false);

		// Only the reward bits come from this reply; the other counts are refreshed by the info
		// request sent next, whose reply arrives later, so the checks below use the counts already
		// held.
		Singleton<sdPVP15V15Mgr>.Instance.rewardFlag = (int)info.m_RewardFlag;

		Send_CS_15V15_INFO_REQ();

		// A clear bit with its condition met makes this true: 0x01 needs numWin >= 1, 0x02 numWin
		// >= 5, 0x04 ten win+tie+lose, 0x08 numKill >= 100. Example: flag 0x01, numWin 3, tie 0,
		// lose 0, 40 kills leaves every clear bit unmet, so the marker is cleared.
		bool bsucced = false;
		if ((Singleton<sdPVP15V15Mgr>.Instance.rewardFlag & 0x01) == 0)
		{
			if (Singleton<sdPVP15V15Mgr>.Instance.numWin >= 1)
			{
				bsucced = true;
			}
			
		}
		
		if ((Singleton<sdPVP15V15Mgr>.Instance.rewardFlag & 0x02) == 0)
		{
			if (Singleton<sdPVP15V15Mgr>.Instance.numWin >= 5)
			{
				bsucced = true;
			}
			
		}
		
		if ((Singleton<sdPVP15V15Mgr>.Instance.rewardFlag & 0x04) == 0)
		{
			if (Singleton<sdPVP15V15Mgr>.Instance.numWin + Singleton<sdPVP15V15Mgr>.Instance.numTie + Singleton<sdPVP15V15Mgr>.Instance.numLose >= 10)
			{
				bsucced = true;
			}
			
		}
		
		if ((Singleton<sdPVP15V15Mgr>.Instance.rewardFlag & 0x08) == 0)
		{
			if (Singleton<sdPVP15V15Mgr>.Instance.numKill >= 100)
			{
				bsucced = true;
			}		
		}
		
		if (bsucced == true)
		{
			Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Tpye_PVP15V15);
		}
		else
		{
			Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Tpye_PVP15V15);
		}
		
	}

	private static void msg_SCID_15V15_RESOURCE_INFO_NTF(int iMsgID, ref CMessage msg)
	{
		CliProto.SC_15V15_RESOURCE_INFO_NTF info = (CliProto.SC_15V15_RESOURCE_INFO_NTF)msg;
		// The whole notice becomes the manager's fightInfo snapshot.
		Singleton<sdPVP15V15Mgr>.Instance.fightInfo = info;

		GameObject fightUi = Singleton<sdUICharacter>.Instance.GetFightUi ();
		if(fightUi != null)
		{
			sdFightUi_1 fight = fightUi.GetComponent<sdFightUi_1>();
			if(fight != null)
			{
				fight.SetPVP15V15Score();
			}
		}
	}
	
	private static void msg_SCID_15V15_KILL_RESOURCE_NTF(int iMsgID, ref CMessage msg)
	{
		CliProto.SC_15V15_KILL_RESOURCE_NTF info = (CliProto.SC_15V15_KILL_RESOURCE_NTF)msg;
		// Only the two resource and two kill values are patched; the snapshot's other fields stay
		// as the last resource-info notice left them.
		Singleton<sdPVP15V15Mgr>.Instance.fightInfo.m_Res1 = info.m_Res1;
		Singleton<sdPVP15V15Mgr>.Instance.fightInfo.m_Res2 = info.m_Res2;
		Singleton<sdPVP15V15Mgr>.Instance.fightInfo.m_Kill1 = info.m_Kill1;
		Singleton<sdPVP15V15Mgr>.Instance.fightInfo.m_Kill2 = info.m_Kill2;

		GameObject fightUi = Singleton<sdUICharacter>.Instance.GetFightUi ();
		if(fightUi != null)
		{
			sdFightUi_1 fight = fightUi.GetComponent<sdFightUi_1>();
			if(fight != null)
			{
				fight.SetPVP15V15Score();
			}
		}
	}

	public static bool notifyRELIVE(int type)
	{
		CliProto.CS_15V15_RELIVE_REQ smg = new CliProto.CS_15V15_RELIVE_REQ();
		// Sends the main character's DBID with the caller's type; the reply hides the relive
		// window only on result zero. Always returns true.
		smg.m_ObjID = Singleton<sdGlobalDatabase>.Instance.mainChar.DBID;
		smg.m_Type = type;
		SDNetGlobal.SendMessage(smg);
		return true;
	}

	private static void msg_SCID_15V15_RELIVE_ACK(int iMsgID, ref CMessage msg)
	{
		CliProto.SC_15V15_RELIVE_ACK info = (CliProto.SC_15V15_RELIVE_ACK)msg;
		if(info.m_Result == 0) //復活成功
		{
			Singleton<sdUICharacter>.Instance.HidePVP15V15Relive();
		}
	}

	private static void msg_SCID_15V15_RESULT_NTF(int iMsgID, ref CMessage msg)
	{
		CliProto.SC_15V15_RESULT_NTF info = (CliProto.SC_15V15_RESULT_NTF)msg;

		sdActGameMsg.Send_CS_ACTIVITY_TIMES_INFO_REQ ();


		Singleton<sdTeamPvPMgr>.Instance.GetAllDmg ();
		// For a cross-server match the manager's counts and the team result list stay untouched;
		// only a message is shown, with Quit as its callback.
		if (info.m_IsCross == 1) 
		{
			Singleton<sdUICharacter>.Instance.ShowOkMsg("本次戰鬥結束，{0}秒後自動返回。",Quit, false, 3);
			return;
		}

		// 增加获得积分
		Singleton<sdTeamMgr>.Instance.getPoint = info.m_Point;
		
		// 添加排行榜数据
		TeamPVPReult result;
		result = new TeamPVPReult ();		
		result.point = info.m_Point;
		
		// The outcome is inferred by comparing the new totals with the 15v15 manager's old counts;
		// if none grew, result.result keeps its default and no result window is shown.
		if(info.m_RoleInfo.m_Win > Singleton<sdPVP15V15Mgr>.Instance.numWin)
		{
			// Example: stored numWin 3 and notice m_Win 4 gives Win and result 1; the win test
			// runs first, so it is chosen even if lose or tie also grew.
			Singleton<sdUICharacter>.Instance.ShowTeamResult(TeamResultType.Win);
			result.result = 1;
		}
		else if( info.m_RoleInfo.m_Lose > Singleton<sdPVP15V15Mgr>.Instance.numLose)
		{
			Singleton<sdUICharacter>.Instance.ShowTeamResult(TeamResultType.TeamDead);
			result.result = -1;
		}
		else if(info.m_RoleInfo.m_Tie > Singleton<sdPVP15V15Mgr>.Instance.numTie)
		{
			Singleton<sdUICharacter>.Instance.ShowTeamResult(TeamResultType.Tie);
			result.result = 0;
		}
		
		// result.name keeps its default unless sdTeamMgr holds a non-empty enemy name.
		if (Singleton<sdTeamMgr>.Instance.enemyName != string.Empty) 
		{
			result.name = Singleton<sdTeamMgr>.Instance.enemyName;
		}
		result.rank = info.m_RoleInfo.m_Rank;
		
		Singleton<sdTeamMgr>.Instance.AddTeamPvpResult (result);

		// Must follow the comparison above, which reads these counts before they are
		// overwritten.
		Singleton<sdPVP15V15Mgr>.Instance.rank = info.m_RoleInfo.m_Rank;
		Singleton<sdPVP15V15Mgr>.Instance.score = info.m_RoleInfo.m_Point;
		Singleton<sdPVP15V15Mgr>.Instance.numWin = info.m_RoleInfo.m_Win;
		Singleton<sdPVP15V15Mgr>.Instance.numTie = info.m_RoleInfo.m_Tie;
		Singleton<sdPVP15V15Mgr>.Instance.numLose = info.m_RoleInfo.m_Lose;
		Singleton<sdPVP15V15Mgr>.Instance.rewardFlag = info.m_RoleInfo.m_RewardFlag;
		Singleton<sdPVP15V15Mgr>.Instance.numKill = info.m_RoleInfo.m_Kill;
		
		// Same open-reward test as in the reward reply, on the fresh counts; here the marker is
		// only raised, never cleared.
		bool succed = false;
		if ((Singleton<sdPVP15V15Mgr>.Instance.rewardFlag & 0x01) == 0)
		{
			if (Singleton<sdPVP15V15Mgr>.Instance.numWin >= 1)
			{
				succed = true;
			}
			
		}
		
		if ((Singleton<sdPVP15V15Mgr>.Instance.rewardFlag & 0x02) == 0)
		{
			if (Singleton<sdPVP15V15Mgr>.Instance.numWin >= 5)
			{
				succed = true;
			}
			
		}
		
		if ((Singleton<sdPVP15V15Mgr>.Instance.rewardFlag & 0x04) == 0)
		{
			if (Singleton<sdPVP15V15Mgr>.Instance.numWin + Singleton<sdPVP15V15Mgr>.Instance.numTie + Singleton<sdPVP15V15Mgr>.Instance.numLose >= 10)
			{
				succed = true;
			}
			
		}
		
		if ((Singleton<sdPVP15V15Mgr>.Instance.rewardFlag & 0x08) == 0)
		{
			if (Singleton<sdPVP15V15Mgr>.Instance.numKill >= 100)
			{
				succed = true;
			}		
		}
		
		if (succed == true)
		{
			Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Tpye_PVP15V15);
		}
		
	}

	private static void Quit()
	{
		sdUICharacter.JumpToMainCity ();
	}

	public static bool notifyBuyBuff(int tid)
	{
		CliProto.CS_15V15_BUY_BUFF_REQ smg = new CliProto.CS_15V15_BUY_BUFF_REQ();
		smg.m_Tid = tid;
		SDNetGlobal.SendMessage(smg);
		return true;
	}

	private static void msg_SCID_15V15_BUY_BUFF_ACK(int iMsgID, ref CMessage msg)
	{
		CliProto.SC_15V15_BUY_BUFF_ACK info = (CliProto.SC_15V15_BUY_BUFF_ACK)msg;
		if(info.m_Result == 0)
		{
			// The Contains check keeps buyBuffs free of duplicates; the success line shows even
			// when the tid was already listed.
			if(!Singleton<sdPVP15V15Mgr>.Instance.buyBuffs.Contains(info.m_Tid))
			{
				Singleton<sdPVP15V15Mgr>.Instance.buyBuffs.Add(info.m_Tid);

				if(Singleton<sdUICharacter>.Instance.GetPVP15V15Wnd() != null)
				{
					Singleton<sdUICharacter>.Instance.GetPVP15V15Wnd().CheckBuffIcon();
				}
			}
			Singleton<sdUICharacter>.Instance.ShowMsgLine("購買成功", MSGCOLOR.Yellow);
		}
	}

	private static void msg_SCID_15V15_BUY_BUFF_NTF(int iMsgID, ref CMessage msg)
	{
		CliProto.SC_15V15_BUY_BUFF_NTF info = (CliProto.SC_15V15_BUY_BUFF_NTF)msg;
		// Without a main character the list is left empty. Buffs are applied to the main character
		// only inside a PVP_15V15 level, but are listed in either case.
		Singleton<sdPVP15V15Mgr>.Instance.buyBuffs.Clear();
		if(Singleton<sdGlobalDatabase>.Instance.mainChar != null)
		{
			for(int i = 0; i < info.m_Count; ++i)
			{
				if(sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_15V15)
				{
					Singleton<sdGlobalDatabase>.Instance.mainChar.AddBuff(info.m_Buffs[i], 0, Singleton<sdGlobalDatabase>.Instance.mainChar);
				}
				if(!Singleton<sdPVP15V15Mgr>.Instance.buyBuffs.Contains(info.m_Buffs[i]))
				{
					Singleton<sdPVP15V15Mgr>.Instance.buyBuffs.Add(info.m_Buffs[i]);
				}
			}

			if(Singleton<sdUICharacter>.Instance.GetPVP15V15Wnd() != null)
			{
				Singleton<sdUICharacter>.Instance.GetPVP15V15Wnd().CheckBuffIcon();
			}
		}
	}

	public static void Send_IsInRound(bool InRound,int index=-1)
	{
		// Only writes a debug log line, with index when InRound is true.
		if(InRound==true)
		{
			Debug.Log("發送消息aaa  in Round   index ==="+index);
		}
		else
		{
			Debug.Log("發送消息aaa  not in Round");
		}
	}
	
}
