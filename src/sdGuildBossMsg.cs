/*
 * Handles the client side of guild boss networking. It registers handlers for five server
 * messages, sends the open, enter and result requests, and applies each reply to the shared
 * sdGuildBossMgr state and to whichever guild boss windows are open. The open and enter requests
 * show a small loading indicator that the matching ack hides. The enter ack records the current
 * boss UID and TID and clears m_bBattleEnd, and the single-boss notification reads these to end a
 * running fight. The result request stores the win flag and stops PK before its ack opens the
 * settlement window.
 */
using System;
using UnityEngine;
using static CliProto;
using static HeaderProto;

public class sdGuildBossMsg : UnityEngine.Object
{
	public sdGuildBossMsg()
	{
	}

	/// <summary>
	/// Must run before any of these messages arrive, or they have no handler; it always returns
	/// true.
	/// </summary>
	public static bool init()
	{
		SDGlobal.Log("sdGuildBossMsg.init");

		//4-2-92
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_BOSSES_NTF, msg_SC_GUILD_BOSSES_NTF);
		//4-2-93
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_BOSS_NTF, msg_SC_GUILD_BOSS_NTF);
		//4-2-95
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_BOSS_OPEN_ACK, msg_SC_GUILD_BOSS_OPEN_ACK);
		//4-2-97
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_BOSS_ENTER_ACK, msg_SC_GUILD_BOSS_ENTER_ACK);
		//4-2-99
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_BOSS_RESULT_ACK, msg_SC_GUILD_BOSS_RESULT_ACK);


		return true;
	}

	static void msg_SC_GUILD_BOSSES_NTF(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_BOSSES_NTF kRecvMsg = (SC_GUILD_BOSSES_NTF)msg;

		// The whole list is replaced, not merged, so bosses missing from this notification
		// disappear.
		sdGuildBossMgr.Instance.m_GuildBossList.Clear();
		// The count is narrowed to a byte, so only its low 8 bits are used; for example, a count
		// of 300 copies just 44 entries.
		for (byte i = (byte)kRecvMsg.m_Ntf.m_Count, j = 0; j < i; j++)
		{
			sdGuildBossMgr.Instance.m_GuildBossList.Add(kRecvMsg.m_Ntf.m_GuildBoss[j]);
		}
		
		// The list window is refreshed only when it exists and is active. Hidden windows are left
		// as they are.
		if (sdGuildBossControl.m_GuildBossListWnd != null && sdGuildBossControl.m_GuildBossListWnd.activeSelf)
		{
			sdGuildBossListWnd comp = sdGuildBossControl.m_GuildBossListWnd.GetComponent<sdGuildBossListWnd>();
			if (comp != null)
			{
				comp.RefreshBossCardList();
			}
		}

		sdGuildBossMgr.Instance.RefreshRedPoint();
	}

	static void msg_SC_GUILD_BOSS_NTF(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_BOSS_NTF kRecvMsg = (SC_GUILD_BOSS_NTF)msg;
		int uid = kRecvMsg.m_Ntf.m_UID;
		int tid = kRecvMsg.m_Ntf.m_TID;
		// The boss is looked up by instance UID. A match is updated field by field in place;
		// otherwise the notification object itself is appended to the list.
		SGuildBoss kGuildBoss = sdGuildBossMgr.Instance.GetGuildBossByUID(uid);
		if (kGuildBoss != null)
		{
			kGuildBoss.m_UID = kRecvMsg.m_Ntf.m_UID;
			kGuildBoss.m_TID = kRecvMsg.m_Ntf.m_TID;
			kGuildBoss.m_Sponsor = kRecvMsg.m_Ntf.m_Sponsor;
			kGuildBoss.m_Damage = kRecvMsg.m_Ntf.m_Damage;
			kGuildBoss.m_Count = kRecvMsg.m_Ntf.m_Count;
			kGuildBoss.m_Participants = kRecvMsg.m_Ntf.m_Participants;
			kGuildBoss.m_StartTime = kRecvMsg.m_Ntf.m_StartTime;
			kGuildBoss.m_State = kRecvMsg.m_Ntf.m_State;
			kGuildBoss.m_CanEnter = kRecvMsg.m_Ntf.m_CanEnter;
			kGuildBoss.m_SummonCount = kRecvMsg.m_Ntf.m_SummonCount;
		}
		else
		{
			// kGuildBoss stays null on this path, so the in-battle check below is skipped for a
			// newly added boss.
			sdGuildBossMgr.Instance.m_GuildBossList.Add(kRecvMsg.m_Ntf);
		}

		if (sdGuildBossControl.m_GuildBossListWnd != null && sdGuildBossControl.m_GuildBossListWnd.activeSelf)
		{
			sdGuildBossListWnd comp = sdGuildBossControl.m_GuildBossListWnd.GetComponent<sdGuildBossListWnd>();
			if (comp != null)
			{
				comp.RefreshBossCardList();
			}
		}

		if (sdGuildBossControl.m_GuildBossWnd != null && sdGuildBossControl.m_GuildBossWnd.activeSelf)
		{
			sdGuildBossWnd comp = sdGuildBossControl.m_GuildBossWnd.GetComponent<sdGuildBossWnd>();
			// The boss window matches on template TID, not UID, so any instance of the shown boss
			// template refreshes it.
			if (comp != null && comp.m_iBossTID == tid)
			{
				comp.ShowGuildBossUI();
				comp.RefreshBossAwardList();
				comp.RefreshBossRankList();
				comp.ShowRightUIPanel();
			}
		}

		// Acts only inside a guild boss level, on the boss instance being fought, and only while
		// the battle is not yet marked ended. State 4 (killed by another player) and state 2
		// (fled) stop PK and show the 3-second notice.
		if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildBoss && kGuildBoss != null && kGuildBoss.m_UID == sdGuildBossMgr.Instance.m_iCurBossUID && !sdGuildBossMgr.Instance.m_bBattleEnd)
		{
			if (kGuildBoss.m_State == 4)
			{
				sdGuildBossMgr.Instance.StopPK();
				sdUICharacter.Instance.ShowGuildBossAwardMsgDlg(true, "[00FF00]公會BOSS被其他玩家殺死,3秒後戰鬥將結束");
			}
			else if (kGuildBoss.m_State == 2)
			{
				sdGuildBossMgr.Instance.StopPK();
				sdUICharacter.Instance.ShowGuildBossAwardMsgDlg(true, "[00FF00]公會BOSS轉身逃跑了,3秒後戰鬥將結束");
			}
		}

		sdGuildBossMgr.Instance.RefreshRedPoint();
	}

	/// <summary>
	/// 打开公会BOSS
	/// </summary>
	/// <param name="iTID">公会BOSS TID</param>
	/// <param name="iMonsterTID">怪物模板 TID</param>
	public static bool Send_CS_GUILD_BOSS_OPEN_REQ(int iTID, int iMonsterTID)
	{
		CS_GUILD_BOSS_OPEN_REQ kSendMsg = new CS_GUILD_BOSS_OPEN_REQ();
		kSendMsg.m_Req.m_TID = iTID;
		kSendMsg.m_Req.m_MonsterTemplateID = iMonsterTID;
		SDNetGlobal.SendMessage(kSendMsg);

		// The 60-second loading indicator stays up until the open ack hides it.
		sdUILoading.ActiveSmallLoadingUI(true, 60f);
		return true;
	}

	static void msg_SC_GUILD_BOSS_OPEN_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_BOSS_OPEN_ACK kRecvMsg = (SC_GUILD_BOSS_OPEN_ACK)msg;
		// Guild activity is updated from the ack whatever the result is.
		sdGuildManager.Instance.m_activity = (uint)kRecvMsg.m_Ack.m_GuildActivity;
		sdGuildManager.Instance.Refresh_BaseInfo();

		int iTID = kRecvMsg.m_Ack.m_TID;
		GuildBossLevelItem kLevelItem = sdConfDataMgr.Instance().GetGuildBossLevelItem(iTID);
		// Result 0 means success and 4 means not enough summons; any other value is a generic
		// failure. With no level item, the message has no boss name prefix.
		if (kRecvMsg.m_Ack.m_Result == 0)
		{
			//召唤公会BOSS成功
			string strMsg = " 召喚成功";
			if (kLevelItem != null)
			{
				strMsg = kLevelItem.strName + strMsg;
			}
			sdUICharacter.Instance.ShowMsgLine(strMsg, MSGCOLOR.Yellow);
		}
		else if (kRecvMsg.m_Ack.m_Result == 4)
		{
			sdUICharacter.Instance.ShowMsgLine("召喚次數不足！", MSGCOLOR.Red);
		}
		else
		{
			//召唤公会BOSS失败
			string strMsg = " 召喚失敗";
			if (kLevelItem != null)
			{
				strMsg = kLevelItem.strName + strMsg;
			}
			sdUICharacter.Instance.ShowMsgLine(strMsg, MSGCOLOR.Red);
		}

		sdUILoading.ActiveSmallLoadingUI(false, 60f);
	}

	/// <summary>
	/// 进入公会BOSS战斗
	/// </summary>
	public static bool Send_CS_GUILD_BOSS_ENTER_REQ(int iUID)
	{
		CS_GUILD_BOSS_ENTER_REQ kSendMsg = new CS_GUILD_BOSS_ENTER_REQ();
		kSendMsg.m_Req.m_UID = iUID;
		SDNetGlobal.SendMessage(kSendMsg);

		sdUILoading.ActiveSmallLoadingUI(true, 60f);

		return true;
	}

	static void msg_SC_GUILD_BOSS_ENTER_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_BOSS_ENTER_ACK kRecvMsg = (SC_GUILD_BOSS_ENTER_ACK)msg;
		if (kRecvMsg.m_Ack.m_Result == 0)
		{
			int uid = kRecvMsg.m_Ack.m_UID;
			// If the UID is not in the list, iTID stays 0 and the level lookup uses 0.
			SGuildBoss kGuildBoss = sdGuildBossMgr.Instance.GetGuildBossByUID(uid);
			int iTID = 0;
			if (kGuildBoss != null)
			{
				iTID = kGuildBoss.m_TID;
			}
			GuildBossLevelItem kLevelItem = sdConfDataMgr.Instance().GetGuildBossLevelItem(iTID);
			if (kLevelItem != null)
			{
				int iWantLevelID = kLevelItem.iLevelID;
				// With no level item, or a level id of 0 or less, nothing is entered and no
				// message is shown, though the indicator is still hidden.
				if (iWantLevelID > 0)
				{
					// Difficulty comes from the last digit. For example, level 30012 gives 2,
					// stored as LevelDifficulty 1; a level ending in 0 gives -1.
					int iLevelOfDifficult = iWantLevelID % 10;
					sdLevelInfo.SetCurLevelId(iWantLevelID);

					sdNewPetMgr.Instance.OnEnterLevel();
					sdUICharacter.Instance.iCurrentLevelID = iWantLevelID;
					sdUICharacter.Instance.bCampaignLastLevel = false;
					sdUICharacter.Instance.SetBattleType((int)sdGameLevel.LevelType.GuildBoss);
					sdGlobalDatabase.Instance.LevelDifficulty = iLevelOfDifficult - 1;

					//加绑定关系
					BundleGlobal.SetBundleDontUnload("UI/$FightUI.unity3d");
					sdResourceMgr.Instance.LoadResource("UI/UIPrefab/$Fight.prefab", new ResLoadDelegate(sdUIWorldBossWndBtn.OnLoadFightUI));

					sdLevelLoading.ActiveLoadingUI(sdGameLevel.LevelType.GuildBoss, "公會BOSS");

					//隐藏公会boss窗口
					if (sdGuildBossControl.m_GuildBossWnd != null && sdGuildBossControl.m_GuildBossWnd.activeSelf)
					{
						sdGuildBossWnd comp = sdGuildBossControl.m_GuildBossWnd.GetComponent<sdGuildBossWnd>();
						if (comp != null)
						{
							comp.setbossmodelVisible(false);
							comp.m_bGuildBossAck = true;
						}
					}

					//记录当前公会BOSS
					sdGuildBossMgr.Instance.m_iCurBossTID = iTID;
					sdGuildBossMgr.Instance.m_iCurBossUID = uid;
					sdGuildBossMgr.Instance.m_bBattleEnd = false;
				}
			}
		}
		else
		{
			sdUICharacter.Instance.ShowMsgLine("服務器異常,挑戰失敗！", MSGCOLOR.Red);
		}

		// Runs on every path, so the indicator shown by the enter request is always cleared.
		sdUILoading.ActiveSmallLoadingUI(false, 60f);
	}

	public static bool Send_CS_GUILD_BOSS_RESULT_REQ(int iUID, bool bWin)
	{
		// The win flag is stored before sending so that later settlement code can read it.
		sdGuildBossMgr.Instance.m_bWin = bWin;
		CS_GUILD_BOSS_RESULT_REQ kSendMsg = new CS_GUILD_BOSS_RESULT_REQ();
		kSendMsg.m_Req.m_UID = iUID;
		// Reported damage is the main character's damage plus the total of all pets.
		int iDamage = sdActGameMgr.Instance.GetMainCharDmg() + sdActGameMgr.Instance.GetAllPetDmg();
		kSendMsg.m_Req.m_Damage = iDamage;
		sdActGameMsg.SetPetDrugUseTimes(ref kSendMsg.m_Req.m_UseItem);
		SDNetGlobal.SendMessageWaitRecv(kSendMsg, (int)CliProto.EN_CliProto_MessageID.SCID_GUILD_BOSS_RESULT_ACK);

		// PK stops right after sending, without waiting for the ack.
		sdGuildBossMgr.Instance.StopPK();
		return true;
	}

	static void msg_SC_GUILD_BOSS_RESULT_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_BOSS_RESULT_ACK kRecvMsg = (SC_GUILD_BOSS_RESULT_ACK)msg;
		// Both branches do the same work, so the settlement window opens even when the server
		// reports a failure.
		if (kRecvMsg.m_Ack.m_Result == 0)
		{
			sdGuildBossMgr.Instance.SetGuildBossCardInfo();

			Debug.Log("SetGuildBossJiesuanInfo!");
			sdUICharacter.Instance.SetGuildBossJiesuanInfo();
			Debug.Log("ShowJiesuanWnd!");
			sdUICharacter.Instance.ShowJiesuanWnd(0);
		}
		else
		{
			sdGuildBossMgr.Instance.SetGuildBossCardInfo();

			Debug.Log("SetGuildBossJiesuanInfo!");
			sdUICharacter.Instance.SetGuildBossJiesuanInfo();
			Debug.Log("ShowJiesuanWnd!");
			sdUICharacter.Instance.ShowJiesuanWnd(0);
		}
	}
}
