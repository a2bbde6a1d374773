/*
 * Connects the team, match and arena network messages to game state and the UI. init registers a
 * static handler with SDNetGlobal for each server message id, and the public notify and Send
 * methods build request messages and send them. Each handler casts the incoming CMessage to its
 * concrete type, copies fields into singleton managers such as sdTeamMgr, sdBattleMgr and
 * sdGuildManager, and then refreshes windows through sdUICharacter. Some state carries over
 * between calls: the camp-match message saved in pvpInfo drives the 5v5 event texts, a stored
 * cross-server result waits until Show_CrossTeamResult shows it, and notifyAddTeam stores a team
 * id and type for JoinOtherTeam. Result handlers compare the new win, tie and loss counters with
 * the stored ones before overwriting them.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using static CliProto;
using static HeaderProto;

/// <summary>
/// Holds no instance state; every member is static, so the class only groups handlers and request
/// builders and is used without creating an object.
/// </summary>
public class sdTeamMsg : UnityEngine.Object
{
	/// <summary>
	/// Team type saved by notifyAddTeam so that JoinOtherTeam, which runs later as a
	/// confirmation-dialog callback with no arguments, knows what kind of team to enter.
	/// </summary>
	static HeaderProto.EDSTeamType joinTeamtype;
	/// <summary>
	/// Team id saved together with joinTeamtype; notifyAddTeam overwrites it on every call that
	/// gets past the type checks, including calls that then return false.
	/// </summary>
	static ulong joinTeamid = 0;

	// Hook the message
	public static bool init()
	{
		// Maps each server-to-client message id to its handler so SDNetGlobal can dispatch by id.
		// It must run before any of these messages arrive, or they have no handler here. It always
		// returns true.
		SDGlobal.Log("sdTeamMsg.init");

		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_TEAM_ENTER_NTF, msg_SCID_TEAM_ENTER_NTF );
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_TEAM_BROADCAST_NTF, msg_SCID_TEAM_BROADCAST_NTF );
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_TEAM_LEAVE_NTF, msg_SCID_TEAM_LEAVE_NTF );
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_TEAM_STARTGAME_NTF, msg_SCID_TEAM_STARTGAME_NTF );
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_TEAM_INVITE_NTF, msg_SCID_TEAM_INVITE_NTF );
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_TEAM_KILL_NTF, msg_SCID_TEAM_KILL_NTF );
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_TEAM_ENGGAME_NTF, msg_SCID_TEAM_ENGGAME_NTF );
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_TEAM_ENGGAME_DROP_NTF, msg_SCID_TEAM_ENGGAME_DROP_NTF );
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_TEAM_SELF_NTF, msg_SCID_TEAM_SELF_NTF );
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_TEAM_INVITE_ACK, msg_SCID_TEAM_INVITE_ACK );

		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_3V3_RESULT_NTF, msg_SCID_3V3_RESULT_NTF );
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_3V3_INFO_ACK, msg_SCID_3V3_INFO_ACK );
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_3V3_REWARD_ACK, msg_SCID_3V3_REWARD_ACK );

		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_CAMP_MATCH_NTF, msg_SCID_CAMP_MATCH_NTF );
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_TEAM_STARTMATCH_NTF, msg_SCID_TEAM_STARTMATCH_NTF );
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_LEAVE_CHAOS_SCENE_NTF, msg_SCID_LEAVE_CHAOS_SCENE_NTF);

		//1.5需求新增
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_TEAM_CREATE_ACK, msg_SCID_TEAM_CREATE_ACK );

		// 1v1相关
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_1V1_APPLY_ACK, msg_SCID_1V1_APPLY_ACK );
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_1V1_CANCEL_ACK, msg_SCID_1V1_CANCEL_ACK );
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_1V1_RESULT_NTF, msg_SCID_1V1_RESULT_NTF );
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_1V1_INFO_ACK, msg_SCID_1V1_INFO_ACK );
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_1V1_REWARD_ACK, msg_SCID_1V1_REWARD_ACK );
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_1V1_LEAVE_GAME_ACK, msg_SCID_1V1_LEAVE_GAME_ACK );
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_1V1_MATCH_NTF, msg_SCID_1V1_MATCH_NTF );
		// 5V5相关
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_5V5_RESULT_NTF, msg_SCID_5V5_RESULT_NTF );
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_5V5_DATA_NTF, msg_SCID_5V5_DATA_NTF );
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_5V5_EVENT_NTF, msg_SCID_5V5_EVENT_NTF );
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_TEAM_MATCH_NTF, msg_SCID_TEAM_MATCH_NTF );
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_5V5_CAMP_FLAG_NTF, msg_SCID_5V5_CAMP_FLAG_NTF );

		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_CROSS_PVPRESULT_NTF, msg_SCID_CROSS_PVPRESULT_NTF);

		// 组队竞技场排行榜
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_TEAM_CH_RANK_ACK, msg_SCID_TEAM_CH_RANK_ACK );

		// 组队竞技场买鼓舞(时间)
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_TEAM_CH_BUY_TIME_ACK, msg_SCID_TEAM_CH_BUY_TIME_ACK );
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_TEAM_CH_BUY_TIME_NTF, msg_SCID_TEAM_CH_BUY_TIME_NTF );

		// 组队竞技场买鼓舞(buff)
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_TEAM_CH_BUY_BUFF_ACK, msg_SCID_TEAM_CH_BUY_BUFF_ACK );
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_TEAM_CH_BUY_BUFF_NTF, msg_SCID_TEAM_CH_BUY_BUFF_NTF );
		// 组队竞技场击杀首领广播
		SDNetGlobal.setCallBackFunc( (int)CliProto.EN_CliProto_MessageID.SCID_TEAM_CH_BOSS_KILL_NTF, msg_SCID_TEAM_CH_BOSS_KILL_NTF );


		return true;
	}	

	/// <summary>
	/// Sets the flag buff on the local player. An id of 0 removes any flag buff from
	/// sdGuildManager.m_guildFlag that CheckBuff reports. A nonzero id first removes that buff if
	/// present and then adds it again with the player as source, so it is re-applied rather than
	/// stacked. The minimap icon is refreshed afterwards in both cases. The caller must ensure
	/// mainChar is not null.
	/// </summary>
	public static void SetSelfFlag(int selfFlagid)
	{
		if(selfFlagid == 0)
		{
			for(int r = 0; r < Singleton<sdGuildManager>.Instance.m_guildFlag.Length; r++)
			{
				if( (Singleton<sdGlobalDatabase>.Instance.mainChar as sdMainChar).CheckBuff(4,Singleton<sdGuildManager>.Instance.m_guildFlag[r]))
					(Singleton<sdGlobalDatabase>.Instance.mainChar as sdMainChar).RemoveBuff(Singleton<sdGuildManager>.Instance.m_guildFlag[r]);
			}
		}
		else
		{
			if( (Singleton<sdGlobalDatabase>.Instance.mainChar as sdMainChar).CheckBuff(4,selfFlagid) )
				(Singleton<sdGlobalDatabase>.Instance.mainChar as sdMainChar).RemoveBuff(selfFlagid);

			(Singleton<sdGlobalDatabase>.Instance.mainChar as sdMainChar).AddBuff(selfFlagid, 0, Singleton<sdGlobalDatabase>.Instance.mainChar);
		}
		Singleton<sdUICharacter>.Instance.SetSmallMapChar(Singleton<sdGlobalDatabase>.Instance.mainChar);
	}

	/// <summary>
	/// Applies one camp-flag snapshot. Each entry with a nonzero role DBID updates the holder's
	/// buff or minimap icon. It also picks the DBID to mark on the fight UI.
	/// </summary>
	public static void Set_5V5_CAMP_FLAG_NTF(CliProto.SC_5V5_CAMP_FLAG_NTF refmsg)
	{
		if(refmsg == null)
			return;

        // Stays 0 when no entry matches, so the fight UI is told that nobody holds the flag.
        ulong curFlagDBID = 0;
        for (int i = 0; i < refmsg.m_Count; i++)
        {
            // Entries with role DBID 0 are skipped entirely, so they neither refresh an icon nor
            // set curFlagDBID.
            if (refmsg.m_CampFlags[i].m_RoleDBID != 0)
            {
                // The local player is changed through SetSelfFlag. Other players only get their
                // minimap icon refreshed, because their buffs are not set here.
                if (Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID == refmsg.m_CampFlags[i].m_RoleDBID)
                {
                    if (Singleton<sdGlobalDatabase>.Instance.mainChar != null)
                        SetSelfFlag(refmsg.m_CampFlags[i].m_FlagBuffId);
                }
                else
                {
                    sdGameActor findRole = sdGameLevel.instance.FindNetCharByDBID(refmsg.m_CampFlags[i].m_RoleDBID);
                    if (findRole != null)
                        Singleton<sdUICharacter>.Instance.SetSmallMapChar(findRole);
                }

                // Pairs a flag buff with the local camp. An entry holding m_guildFlag[0] counts
                // when selfCamp is 1, and one holding m_guildFlag[1] counts when selfCamp is 0. If
                // several entries qualify, the last one in message order wins.
                if (refmsg.m_CampFlags[i].m_FlagBuffId != 0)
                {
                    if(refmsg.m_CampFlags[i].m_FlagBuffId == Singleton<sdGuildManager>.Instance.m_guildFlag[0])
                    {
                        if(Singleton<sdTeamMgr>.Instance.selfCamp == 1)
                            curFlagDBID = refmsg.m_CampFlags[i].m_RoleDBID;
                    }
                    else if (refmsg.m_CampFlags[i].m_FlagBuffId == Singleton<sdGuildManager>.Instance.m_guildFlag[1])
                    {
                        if (Singleton<sdTeamMgr>.Instance.selfCamp == 0)
                            curFlagDBID = refmsg.m_CampFlags[i].m_RoleDBID;
                    }
                }
            }
        }

        // The fight UI is optional here; the flag state was already applied to the actors above,
        // so only the marker is skipped when the UI is missing.
        GameObject uiFight = Singleton<sdUICharacter>.Instance.GetFightUi();
        if (uiFight != null)
        {
            sdFightUi_1 fightUi = uiFight.GetComponent<sdFightUi_1>();
            if (fightUi != null)
            {
                fightUi.SetGuildWarFlag(curFlagDBID);
            }
        }
	}

	/// <summary>
	/// Saves the message on sdTeamMgr.campFlagInfo before applying it, so other code can read the
	/// latest flag snapshot. Set_5V5_CAMP_FLAG_NTF is public and tolerates null, so a saved
	/// snapshot can be replayed.
	/// </summary>
	public static void msg_SCID_5V5_CAMP_FLAG_NTF(int iMsgID, ref CMessage msg)
	{
		CliProto.SC_5V5_CAMP_FLAG_NTF refmsg = (CliProto.SC_5V5_CAMP_FLAG_NTF)msg;

		// save
		Singleton<sdTeamMgr>.Instance.campFlagInfo = refmsg;

		// 根据camp falg设置相对应的旗子
		Set_5V5_CAMP_FLAG_NTF(refmsg);
	}

	/// <summary>
	/// Only guild-PvP match states are handled. State 0 opens the matching panel with the current
	/// team list and OnLeaveMatching as the cancel action, state 1 hides it, and every other type
	/// or state is ignored.
	/// </summary>
	public static void msg_SCID_TEAM_MATCH_NTF(int iMsgID, ref CMessage msg)
	{
		CliProto.SC_TEAM_MATCH_NTF refmsg = (CliProto.SC_TEAM_MATCH_NTF)msg;
		if(refmsg.m_Type == (byte)HeaderProto.EDSTeamType.DSTEAM_TYPE_GUILDPVP)
		{
			if(refmsg.m_MatchState == 0)
				Singleton<sdUICharacter>.Instance.ShowMatchingPanel(5, Singleton<sdTeamMgr>.Instance.CurTeamNum, Singleton<sdTeamMgr>.Instance.teamerInfo, OnLeaveMatching);
			else if(refmsg.m_MatchState == 1)
			{
				Singleton<sdUICharacter>.Instance.HideMathcing();
			}
		}
	}

	/// <summary>
	/// Cancel callback for the guild-PvP matching panel. It sends a cancel request typed as guild
	/// PvP for the current team id. notifyLeaveMatching does the same for 3v3.
	/// </summary>
	public static void OnLeaveMatching()
	{
		CS_TEAM_CANCELGAME_REQ netmsg = new CS_TEAM_CANCELGAME_REQ();
		netmsg.m_Type = (byte)EDSTeamType.DSTEAM_TYPE_GUILDPVP;
		netmsg.m_TeamID = Singleton<sdTeamMgr>.Instance.CurTeamId;
		SDNetGlobal.SendMessage(netmsg);
	}

	/// <summary>
	/// Stores both camps' flag scores even when no fight UI is showing, so SetTeamScore can read
	/// them once the UI becomes active.
	/// </summary>
	public static void msg_SCID_5V5_DATA_NTF(int iMsgID, ref CMessage msg)
	{
		// [Notify]
		// 更新5V5 双方据点分数
		CliProto.SC_5V5_FLAG_DATA_NTF netMsg = (CliProto.SC_5V5_FLAG_DATA_NTF)msg;

		// Index 0 holds camp 0 and index 1 holds camp 1; the values are cast from the message's
		// flag counts to int.
		Singleton<sdTeamMgr>.Instance.m_teamScore[0] =(int)netMsg.m_Camp0.m_Flags;
		Singleton<sdTeamMgr>.Instance.m_teamScore[1] =(int)netMsg.m_Camp1.m_Flags;
		GameObject SDFightUi = Singleton<sdUICharacter>.Instance.GetFightUi();
		// Checks activeInHierarchy so that a hidden fight UI is not redrawn.
		if(SDFightUi != null && SDFightUi.activeInHierarchy)
		{
			sdFightUi_1 fightUi = SDFightUi.GetComponent<sdFightUi_1>();
			if(fightUi != null)
			{
				fightUi.SetTeamScore();
			}
		}


	}

	/// <summary>
	/// Refreshes the minimap icon of the actor with the given DBID. The local player is matched by
	/// base-prop DBID, and other players are looked up among the level's net characters. An unknown
	/// DBID does nothing.
	/// </summary>
	static void RefreshSmallMapChar(ulong DBID)
	{
		//刷新旗子
		if( Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID == DBID)
		{
			Singleton<sdUICharacter>.Instance.SetSmallMapChar(Singleton<sdGlobalDatabase>.Instance.mainChar);
		}
		else
		{
			sdGameActor findRole = sdGameLevel.instance.FindNetCharByDBID(DBID);
			if(findRole != null)
				Singleton<sdUICharacter>.Instance.SetSmallMapChar(findRole);
		}
	}

	/// <summary>
	/// Turns a 5v5 flag or kill event into a colored message line and a sound. Names are resolved
	/// against the camp lists saved by msg_SCID_CAMP_MATCH_NTF.
	/// </summary>
	public static void msg_SCID_5V5_EVENT_NTF(int iMsgID, ref CMessage msg)
	{
		CliProto.SC_5V5_EVENT_NTF refmsg = (CliProto.SC_5V5_EVENT_NTF)msg;

		// Without a saved guild-PvP match there are no camp lists to resolve names from, so the
		// event is dropped.
		CliProto.SC_CAMP_MATCH_NTF info = Singleton<sdTeamMgr>.Instance.pvpInfo;
		if(info == null ||  info.m_Type != (byte)EDSTeamType.DSTEAM_TYPE_GUILDPVP)
			return;
		
		// Each flag case searches the own camp first and then the enemy camp. The line and the
		// sound are played only when find ends true, and unknown event types fall through without
		// effect.
		switch(refmsg.m_Type)
		{
		case (byte)EDSTeamEventType.DSTEAM_EVENT_TYPE_FLAG_OCCUPY:
		{
			// On occupy, m_RoleDBID is the new holder, so that player's minimap icon is refreshed
			// to show the flag.
			RefreshSmallMapChar(refmsg.m_RoleDBID);

			string str = string.Empty;
			bool find = false;
			// The name comes from a fixed-size UTF-8 byte buffer; Trim('\0') strips its NUL
			// padding. The color tag before the name marks the side, and [ffffff] switches back to
			// white for the fixed text.
			for(int i = 0; i < info.m_OurCount; i++)
			{
				if(refmsg.m_RoleDBID == (info.m_OurCamps[i] as HeaderProto.SRoleRsServerInfo).m_BaseInfo.m_DBID)
				{
					str += ("[0096ff]");
					str += System.Text.Encoding.UTF8.GetString((info.m_OurCamps[i] as HeaderProto.SRoleRsServerInfo).m_BaseInfo.m_Name).Trim('\0');
					str += "[ffffff]";
					str += "拿到對方權杖！";
					find = true;
					break;
				}
			}
			if(!find)
			{
				for(int i = 0; i < info.m_EnemyCount; i++)
				{
					if(refmsg.m_RoleDBID == (info.m_EnemyCamps[i] as HeaderProto.SRoleRsServerInfo).m_BaseInfo.m_DBID)
					{
						str += ("[ff0000]");
						str += System.Text.Encoding.UTF8.GetString((info.m_EnemyCamps[i] as HeaderProto.SRoleRsServerInfo).m_BaseInfo.m_Name).Trim('\0');
						str += "[ffffff]";
						str += "拿到己方權杖！";
						find = true;
						break;
					}
				}
			}

			if(find)
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine(str, MSGCOLOR.White);
				Singleton<sdUICharacter>.Instance.PlayAudio("$DeadOrAlive/seizeflag.wav",1, 0);
			}

		}
			break;
		// On a flag kill, m_RoleDBID is the killer and m_RoleDBID2 the victim. The victim's icon
		// is refreshed because the victim loses the flag.
		case (byte)EDSTeamEventType.DSTEAM_EVENT_TYPE_FLAG_KILLED:
		{
			RefreshSmallMapChar(refmsg.m_RoleDBID2);

			string str = string.Empty;
			bool find = false;
			// find is set only when the killer is on one side and the victim on the other. If the
			// killer is found but the victim is not, the inner loop ends without setting it, and
			// the partial text is never shown.
			for(int i = 0; i < info.m_OurCount; i++)
			{
				if(refmsg.m_RoleDBID == (info.m_OurCamps[i] as HeaderProto.SRoleRsServerInfo).m_BaseInfo.m_DBID)
				{
					str += "[ffffff]";
					str += "己方隊員[0096ff]";
					str += System.Text.Encoding.UTF8.GetString((info.m_OurCamps[i] as HeaderProto.SRoleRsServerInfo).m_BaseInfo.m_Name).Trim('\0');
					str += "[ffffff]";
					str += "殺死";
					for(int j = 0; j < info.m_EnemyCount; j++)
					{
						if(refmsg.m_RoleDBID2 == (info.m_EnemyCamps[j] as HeaderProto.SRoleRsServerInfo).m_BaseInfo.m_DBID)
						{
							str += "對方隊員[ff0000]";
							str += System.Text.Encoding.UTF8.GetString((info.m_EnemyCamps[j] as HeaderProto.SRoleRsServerInfo).m_BaseInfo.m_Name).Trim('\0');
							str += "[ffffff]";
							str += "，己方權杖回營地！";
							find = true;
							break;
						}
					}
					break;
				}
			}

			// Reached when the killer is not in the own camp, or when the own-camp pair was
			// incomplete. This loop retries with the killer in the enemy camp and the victim in
			// the own camp.
			if(!find)
			{
				for(int i = 0; i < info.m_EnemyCount; i++)
				{
					if(refmsg.m_RoleDBID == (info.m_EnemyCamps[i] as HeaderProto.SRoleRsServerInfo).m_BaseInfo.m_DBID)
					{
						str += "[ffffff]";
						str += "對方隊員[ff0000]";
						str += System.Text.Encoding.UTF8.GetString((info.m_EnemyCamps[i] as HeaderProto.SRoleRsServerInfo).m_BaseInfo.m_Name).Trim('\0');
						str += "[ffffff]";
						str += "殺死";
						for(int j = 0; j < info.m_OurCount; j++)
						{
							if(refmsg.m_RoleDBID2 == (info.m_OurCamps[j] as HeaderProto.SRoleRsServerInfo).m_BaseInfo.m_DBID)
							{
								str += "己方隊員[0096ff]";
								str += System.Text.Encoding.UTF8.GetString((info.m_OurCamps[j] as HeaderProto.SRoleRsServerInfo).m_BaseInfo.m_Name).Trim('\0');
								str += "[ffffff]";
								str += "，對方權杖回營地！";
								find = true;
								break;
							}
						}
						break;
					}
				}
			}


			if(find)
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine(str, MSGCOLOR.White);
				Singleton<sdUICharacter>.Instance.PlayAudio("$DeadOrAlive/returnflag.wav",1, 0);
			}
		}
			break;
		// Same lookup as occupy, but the text and the sound announce that the carrier brought the
		// flag back; the carrier's icon is refreshed.
		case (byte)EDSTeamEventType.DSTEAM_EVENT_TYPE_FLAG_MOVE:
		{

			RefreshSmallMapChar(refmsg.m_RoleDBID);

			string str = string.Empty;
			bool find = false;
			for(int i = 0; i < info.m_OurCount; i++)
			{
				if(refmsg.m_RoleDBID == (info.m_OurCamps[i] as HeaderProto.SRoleRsServerInfo).m_BaseInfo.m_DBID)
				{
					str += ("[0096ff]");
					str += System.Text.Encoding.UTF8.GetString((info.m_OurCamps[i] as HeaderProto.SRoleRsServerInfo).m_BaseInfo.m_Name).Trim('\0');
					str += "[ffffff]";
					str += "扛回對方權杖！";
					find = true;
					break;
				}
			}
			if(!find)
			{
				for(int i = 0; i < info.m_EnemyCount; i++)
				{
					if(refmsg.m_RoleDBID == (info.m_EnemyCamps[i] as HeaderProto.SRoleRsServerInfo).m_BaseInfo.m_DBID)
					{
						str += ("[ff0000]");
						str += System.Text.Encoding.UTF8.GetString((info.m_EnemyCamps[i] as HeaderProto.SRoleRsServerInfo).m_BaseInfo.m_Name).Trim('\0');
						str += "[ffffff]";
						str += "扛回己方權杖！";
						find = true;
						break;
					}
				}
			}

			if(find)
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine(str, MSGCOLOR.White);
				Singleton<sdUICharacter>.Instance.PlayAudio("$DeadOrAlive/winflag.wav",1, 0);
			}
		}
			break;
		// A flag respawn has no actor, so only the sound is played.
		case (byte)EDSTeamEventType.DSTEAM_EVENT_TYPE_FLAG_REFRESH:
			{
			Singleton<sdUICharacter>.Instance.PlayAudio("$DeadOrAlive/refreshflag.wav",1, 0);
			}
			break;
		// Same killer and victim pairing as the flag-kill case, with a shorter line. No minimap
		// icon is refreshed because no flag changes hands.
		case (byte)EDSTeamEventType.DSTEAM_EVENT_TYPE_FIGHTER_KILLED:
		{
			string str = string.Empty;
			bool find = false;
			for(int i = 0; i < info.m_OurCount; i++)
			{
				if(refmsg.m_RoleDBID == (info.m_OurCamps[i] as HeaderProto.SRoleRsServerInfo).m_BaseInfo.m_DBID)
				{
					str += "[ffffff]";
					str += "己方隊員[0096ff]";
					str += System.Text.Encoding.UTF8.GetString((info.m_OurCamps[i] as HeaderProto.SRoleRsServerInfo).m_BaseInfo.m_Name).Trim('\0');
					str += "[ffffff]";
					str += "殺死";
					for(int j = 0; j < info.m_EnemyCount; j++)
					{
						if(refmsg.m_RoleDBID2 == (info.m_EnemyCamps[j] as HeaderProto.SRoleRsServerInfo).m_BaseInfo.m_DBID)
						{
							str += "對方隊員[ff0000]";
							str += System.Text.Encoding.UTF8.GetString((info.m_EnemyCamps[j] as HeaderProto.SRoleRsServerInfo).m_BaseInfo.m_Name).Trim('\0');
							find = true;
							break;
						}
					}
					break;
				}
			}

			if(!find)
			{
				for(int i = 0; i < info.m_EnemyCount; i++)
				{
					if(refmsg.m_RoleDBID == (info.m_EnemyCamps[i] as HeaderProto.SRoleRsServerInfo).m_BaseInfo.m_DBID)
					{
						str += "[ffffff]";
						str += "對方隊員[ff0000]";
						str += System.Text.Encoding.UTF8.GetString((info.m_EnemyCamps[i] as HeaderProto.SRoleRsServerInfo).m_BaseInfo.m_Name).Trim('\0');
						str += "[ffffff]";
						str += "殺死";
						for(int j = 0; j < info.m_OurCount; j++)
						{
							if(refmsg.m_RoleDBID2 == (info.m_OurCamps[j] as HeaderProto.SRoleRsServerInfo).m_BaseInfo.m_DBID)
							{
								str += "己方隊員[0096ff]";
								str += System.Text.Encoding.UTF8.GetString((info.m_OurCamps[j] as HeaderProto.SRoleRsServerInfo).m_BaseInfo.m_Name).Trim('\0');
								find = true;
								break;
							}
						}
						break;
					}
				}
			}


			if(find)
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine(str, MSGCOLOR.White);
				Singleton<sdUICharacter>.Instance.PlayAudio("$DeadOrAlive/kill.wav",1, 0);
			}
		}
			break;
		}
	}

	/// <summary>
	/// Ends a guild-war round, but only while the level type is GuildWar; in any other level the
	/// message is ignored.
	/// </summary>
	public static void msg_SCID_5V5_RESULT_NTF(int iMsgID, ref CMessage msg)
	{
		sdGameLevel level = sdGameLevel.instance;
		if( level.levelType == sdGameLevel.LevelType.GuildWar )
					{
						sdGlobalDatabase db = Singleton<sdGlobalDatabase>.Instance;
						// Adds the stay and skill-limit debuff states so the player cannot move or
						// cast once the result arrives.
						db.mainChar.AddDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_STAY, false);
						db.mainChar.AddDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_LIMIT_SKILL, false);

			//组队竞技场 获得伤害
			Singleton<sdTeamPvPMgr>.Instance.GetAllDmg();

						CliProto.SC_5V5_RESULT_NTF netMsg = (CliProto.SC_5V5_RESULT_NTF)msg;
						// m_IsCross equal to 1 shows a countdown dialog of 3 that calls Quit. Any
						// other value opens the result window and sets m_bReceiveResult, which
						// msg_SCID_TEAM_LEAVE_NTF later reads to tell a kick after the result from
						// a normal leave.
						if(1 == netMsg.m_IsCross)
						{
							 Singleton<sdUICharacter>.Instance.ShowOkMsg("本次戰鬥結束，{0}秒後自動返回。", Quit, false, 3);
						}
						else
						{
							Singleton<sdUICharacter>.Instance.ShowGuildWarJiesuanWnd(true, netMsg);
							Singleton<sdGuildManager>.Instance.m_bReceiveResult = true;
						}
	
		}
	}

	/// <summary>
	/// Sends a request asking the server to apply the given buff id to the role with the given
	/// DBID. It always returns true and does not wait for a reply.
	/// </summary>
	public static bool Send_CS_EAT_BUFF_REQ(ulong DBID, int buffID)
    {
        CS_EAT_BUFF_REQ req = new CS_EAT_BUFF_REQ();

        req.m_RoleDBID = DBID;
        req.m_ID = buffID;

        SDNetGlobal.SendMessage(req);

        return true;
    }

	/// <summary>
	/// Asks the server to create a team for a scene. The local player first leaves any current
	/// team, because CurTeamId is nonzero while in one.
	/// </summary>
	public static bool notifyCreateTeam(int id, HeaderProto.EDSTeamType type)
	{
		if(Singleton<sdTeamMgr>.Instance.CurTeamId != 0)
		{
			Singleton<sdTeamMgr>.Instance.LeaveTeam();
		}
		
		// 组队竞技场创建界面显示Loading
		if(type == EDSTeamType.DSTEAM_TYPE_PVP3V3)
		{
			// Opens the small loading UI with a 60 second value for 3v3 only;
			// msg_SCID_TEAM_CREATE_ACK closes it.
			sdUILoading.ActiveSmallLoadingUI(true, 60f);
		}
		CliProto.CS_TEAM_CREATE_REQ req = new CS_TEAM_CREATE_REQ();
		req.m_SceneID = id;
		req.m_Type = (byte)type;
		SDNetGlobal.SendMessage(req);
		return true;
	}

	/// <summary>
	/// Unlike the other senders, this one uses SendMessageWaitRecv and passes SCID_TEAM_LEAVE_NTF
	/// as the id of the expected reply.
	/// </summary>
	public static bool notifyLeaveTeam(ulong TeamId, HeaderProto.EDSTeamType type)
	{
		CliProto.CS_TEAM_LEAVE_REQ req = new CS_TEAM_LEAVE_REQ();
		req.m_Type = (byte)type;
		req.m_TeamID = TeamId;
		SDNetGlobal.SendMessageWaitRecv(req, (int)CliProto.EN_CliProto_MessageID.SCID_TEAM_LEAVE_NTF);
		return true;
	}

	/// <summary>
	/// Sends a pull request for the scene; only the scene id is filled.
	/// </summary>
	public static bool notifyRandomInTeam(int id)
	{
		CliProto.CS_TEAM_PULL_REQ req = new CS_TEAM_PULL_REQ();
		req.m_SceneID = id;
		SDNetGlobal.SendMessage(req);
		return true;
	}

	/// <summary>
	/// Sends a quick-enter request for the scene; only the scene id is filled.
	/// </summary>
	public static bool notifyRandomTeam(int id)
	{
		CliProto.CS_TEAM_QUICK_ENTER_REQ req = new CS_TEAM_QUICK_ENTER_REQ();
		req.m_SceneID = id;
		SDNetGlobal.SendMessage(req);
		return true;
	}

	/// <summary>
	/// Sends a start request for the team. The server name is sent as UTF-8 bytes taken from
	/// SDNetGlobal.serverName.
	/// </summary>
	public static bool notifyBeginGame(int sceneID,ulong teamId, EDSTeamType type)
	{
		CliProto.CS_TEAM_STARTGAME_REQ req = new CS_TEAM_STARTGAME_REQ();
		req.m_Type = (byte)type;
		req.m_SceneID = sceneID;
		req.m_TeamID = teamId;
		req.m_ServerName = System.Text.Encoding.UTF8.GetBytes(SDNetGlobal.serverName);
		SDNetGlobal.SendMessage(req);
		return true;
	}

	/// <summary>
	/// Invites a named player to the team. The role level sent is sdTeamMgr.CurLimitLv, which the
	/// enter and broadcast handlers set from the copy or activity config.
	/// </summary>
	public static bool notifySendInvite(int sceneID, ulong teamId, string name, EDSTeamType type)
	{
		CliProto.CS_TEAM_INVITE_REQ req = new CS_TEAM_INVITE_REQ();
		req.m_SceneID = sceneID;
		req.m_TeamID = teamId;
		req.m_RoleName = System.Text.Encoding.UTF8.GetBytes(name);
		req.m_Type = (byte)type;
		req.m_RoleLevel = Singleton<sdTeamMgr>.Instance.CurLimitLv;
		SDNetGlobal.SendMessage(req);
		return true;
	}

	/// <summary>
	/// Sends the invite-withdraw report for the named player; it carries the same fields as an
	/// invite except the level.
	/// </summary>
	public static bool notifyRemoveInvite(int sceneID, ulong teamId, string name, EDSTeamType type)
	{
		CliProto.CS_TEAM_INVITE_RPT req = new CS_TEAM_INVITE_RPT();
		req.m_SceneID = sceneID;
		req.m_TeamID = teamId;
		req.m_RoleName = System.Text.Encoding.UTF8.GetBytes(name);
		req.m_Type = (byte)type;
		
		SDNetGlobal.SendMessage(req);
		return true;
	}

	/// <summary>
	/// Sends a quick-leave request for the scene.
	/// </summary>
	public static bool notifyLeaveWait(int sceneID)
	{
		CliProto.CS_TEAM_QUICK_LEAVE_REQ req = new CS_TEAM_QUICK_LEAVE_REQ();
		req.m_SceneID = sceneID;
		SDNetGlobal.SendMessage(req);
		return true;
	}

	/// <summary>
	/// Cancel callback for the 3v3 matching panel opened by msg_SCID_TEAM_STARTMATCH_NTF. It always
	/// sends the 3v3 type.
	/// </summary>
	public static void notifyLeaveMatching()
	{
		CliProto.CS_TEAM_CANCELGAME_REQ req = new CS_TEAM_CANCELGAME_REQ();
		req.m_Type = (byte)EDSTeamType.DSTEAM_TYPE_PVP3V3;
		req.m_TeamID = Singleton<sdTeamMgr>.Instance.CurTeamId;
		SDNetGlobal.SendMessage(req);
	}

	/// <summary>
	/// Runs when the player confirms the AlreadyHasTeam dialog. It closes the team windows and
	/// leaves the current team before entering the team stored in joinTeamid and joinTeamtype.
	/// </summary>
	static void JoinOtherTeam()
	{
		Singleton<sdUICharacter>.Instance.HideTeamCopyWnd(true);
		Singleton<sdUICharacter>.Instance.HideTeamPVPWnd();
		Singleton<sdTeamMgr>.Instance.LeaveTeam();
		CliProto.CS_TEAM_ENTER_REQ req = new CS_TEAM_ENTER_REQ();
		req.m_TeamID = joinTeamid;
		req.m_Type = (byte)joinTeamtype;
		SDNetGlobal.SendMessage(req);
	}

	/// <summary>
	/// Tries to join a team. It returns false when a check blocks the join or when it defers the
	/// join to a confirmation dialog, and true only when the enter request was sent.
	/// </summary>
	public static bool notifyAddTeam(ulong teamId, HeaderProto.EDSTeamType type)
	{
		switch(type)
		{
		case HeaderProto.EDSTeamType.DSTEAM_TYPE_GUILDPVP:
		{
			// Guild PvP requires the guild-war level check to pass and at least one of item 860.
			// The 15v15 type has no extra check, and other types skip the switch.
			if(!Singleton<sdGuildManager>.Instance.CheckGuildWarlevel(Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level))
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("guildlevellimit"), MSGCOLOR.Yellow);
				return false;
			}
			
			if(Singleton<sdGameItemMgr>.Instance.GetItemCount(860) <= 0)
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("guildtimeover"), MSGCOLOR.Yellow);
				return false;
			}
		}
			break;
        case HeaderProto.EDSTeamType.DSTEAM_TYPE_PVP15V15:
           
            break;
		}
		
		
		
		// Stored before the level and window checks, so that JoinOtherTeam can use them if a
		// dialog is shown below.
		joinTeamid = teamId;
		joinTeamtype = type;


		
		//限制在主城且不能匹配的时候加入另一个队伍
		if(sdGameLevel.instance.levelType != sdGameLevel.LevelType.WorldMap)
		{
			if(sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar)
			{
				if(Singleton<sdUICharacter>.Instance.guildWarTeammateWnd == null || !Singleton<sdUICharacter>.Instance.guildWarTeammateWnd.activeInHierarchy)
				{
					Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("TeamOnlyCity"), Color.yellow);
					return false;
				}
			}
			else
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("TeamOnlyCity"), Color.yellow);
				return false;
			}
		}
		
		//已经在当前队伍中
		if(teamId == Singleton<sdTeamMgr>.Instance.CurTeamId )
		{
			if((Singleton<sdUICharacter>.Instance.GetTeamPVPWnd() != null && Singleton<sdUICharacter>.Instance.GetTeamPVPWnd().active)
			   || (Singleton<sdUICharacter>.Instance.GetTeamCopyWnd() != null && Singleton<sdUICharacter>.Instance.GetTeamCopyWnd().active))
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("SameTeam"), Color.yellow);
				return false;
			}
		}
		
		//已经有队伍窗口
		if(Singleton<sdUICharacter>.Instance.GetTeamPVPWnd() != null && Singleton<sdUICharacter>.Instance.GetTeamPVPWnd().active)
		{
			Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(sdConfDataMgr.Instance().GetShowStr("AlreadyHasTeam"), JoinOtherTeam, null);
			return false;
		}
		
		if(Singleton<sdUICharacter>.Instance.GetTeamCopyWnd() != null && Singleton<sdUICharacter>.Instance.GetTeamCopyWnd().active)
		{
			Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(sdConfDataMgr.Instance().GetShowStr("AlreadyHasTeam"), JoinOtherTeam, null);
			return false;
		}
		
		if(Singleton<sdUICharacter>.Instance.guildWarTeammateWnd != null && Singleton<sdUICharacter>.Instance.guildWarTeammateWnd.activeInHierarchy)
		{
			Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(sdConfDataMgr.Instance().GetShowStr("AlreadyHasTeam"), JoinOtherTeam, null);
			return false;
		}

		// No blocking window is open, so the enter request is sent directly.
		CliProto.CS_TEAM_ENTER_REQ req = new CS_TEAM_ENTER_REQ();
		req.m_TeamID = teamId;
		req.m_Type = (byte)type;
		SDNetGlobal.SendMessage(req);
		return true;
	}

	/// <summary>
	/// Asks the server for the player's 3v3 data; the reply goes to msg_SCID_3V3_INFO_ACK.
	/// </summary>
	public static bool notifyTeamPVPInfo()
	{
		CliProto.CS_3V3_INFO_REQ req = new CS_3V3_INFO_REQ();
		SDNetGlobal.SendMessage(req);

		return true;
	}

	/// <summary>
	/// Claims the 3v3 reward with the given id, cast to uint; the reply goes to
	/// msg_SCID_3V3_REWARD_ACK.
	/// </summary>
	public static bool notifyGetReward(int id)
	{
		CliProto.CS_3V3_REWARD_REQ refres = new CS_3V3_REWARD_REQ();
		refres.m_RewardId = (uint)id;
        SDNetGlobal.SendMessage(refres);
        return true;
    }
	/// <summary>
	/// Shows the items received, stores the new reward bit flags and recomputes the 3v3 new-info
	/// marker.
	/// </summary>
	static void msg_SCID_3V3_REWARD_ACK(int iMsgID, ref CMessage msg)
	{
		CliProto.SC_3V3_REWARD_ACK netMsg = (CliProto.SC_3V3_REWARD_ACK)msg;
		GetItemTips.ItemInfo[] itemLists = new GetItemTips.ItemInfo[netMsg.m_Items.m_ItemCount];
		for(int i = 0; i < netMsg.m_Items.m_ItemCount; i++)
		{
			// Local items of class 5 keep their UID in the tip, and every other item is passed
			// with UInt64.MaxValue as its UID.
			sdGameItem gi = Singleton<sdGameItemMgr>.Instance.getItem(netMsg.m_Items.m_Items[i].m_UID);
			if(gi != null && gi.itemClass == 5)
			{
				itemLists[i] = new GetItemTips.ItemInfo(netMsg.m_Items.m_Items[i].m_TID, netMsg.m_Items.m_Items[i].m_CT, netMsg.m_Items.m_Items[i].m_UID);
			}
			else
			{
				itemLists[i] = new GetItemTips.ItemInfo(netMsg.m_Items.m_Items[i].m_TID, netMsg.m_Items.m_Items[i].m_CT, System.UInt64.MaxValue);
			}
		}
		Singleton<GetItemTips>.Instance.Init("領取成功：", itemLists, netMsg.m_Items.m_ItemCount, 0.3f);
		Singleton<GetItemTips>.Instance.OpenPanel(false);
		
		Singleton<sdTeamMgr>.Instance.rewardFlag = (int)netMsg.m_RewardFlag;
		Singleton<sdUICharacter>.Instance.RefreshTeamPVPWnd();
		
		bool newInfo = false;
		// Reward bit 1 counts as open once at least 1 match is played, bit 2 once 5 wins are
		// reached, and bit 4 once 10 matches are played. Example: rewardFlag 1 with 6 wins leaves
		// bit 2 clear while wins are at least 5, so the marker is set. With all three bits set,
		// the marker is cleared.
		if( (Singleton<sdTeamMgr>.Instance.rewardFlag & 1) == 0)
		{
			if( (Singleton<sdTeamMgr>.Instance.numWin + Singleton<sdTeamMgr>.Instance.numTie + Singleton<sdTeamMgr>.Instance.numLose) >= 1)
			{
				newInfo = true;
			}
		}
		
		if( (Singleton<sdTeamMgr>.Instance.rewardFlag & 2) == 0)
		{
			if(Singleton<sdTeamMgr>.Instance.numWin >= 5)
			{
				newInfo = true;
			}
		}
		
		if( (Singleton<sdTeamMgr>.Instance.rewardFlag & 4) == 0)
		{
			if( (Singleton<sdTeamMgr>.Instance.numWin + Singleton<sdTeamMgr>.Instance.numTie + Singleton<sdTeamMgr>.Instance.numLose) >= 10)
			{
				newInfo = true;
			}
		}
		
		if(newInfo)
		{
			Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Type_TeamPvP);
		}
		else
		{
			Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_TeamPvP);
		}
	}

	/// <summary>
	/// Stores the match line-up in pvpInfo, which msg_SCID_5V5_EVENT_NTF uses to resolve names. It
	/// then fills the matching panel and, inside a battle level, the camp UI and HP bars.
	/// </summary>
	static void msg_SCID_CAMP_MATCH_NTF(int iMsgID, ref CMessage msg)
	{

		CliProto.SC_CAMP_MATCH_NTF refmsg = (CliProto.SC_CAMP_MATCH_NTF)msg;
		Singleton<sdTeamMgr>.Instance.pvpInfo = refmsg;
        UnityEngine.Debug.Log("msg_SCID_CAMP_MATCH_NTF");
		// Result 0 closes the 3v3 team window before the matching info is shown.
		if( refmsg.m_Result == 0 )
		{
			Singleton<sdUICharacter>.Instance.HideTeamPVPWnd();
		}

		Singleton<sdUICharacter>.Instance.SetMatchingInfo(refmsg.m_Result, refmsg.m_OurCount, refmsg.m_OurCamps, refmsg.m_EnemyCount, refmsg.m_EnemyCamps);

		GameObject uiFight = Singleton<sdUICharacter>.Instance.GetFightUi();

		// Camp UI is updated only outside the world map. 15v15 levels show their camp info window,
		// and other battle levels fill names, teammates and enemies on the fight UI.
		if(uiFight != null && sdGameLevel.instance.levelType != sdGameLevel.LevelType.WorldMap)
		{		
			if(sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_15V15)
			{
				Singleton<sdUICharacter>.Instance.ShowPVP15V15CampInfoWnd(true);
			}
			else
			{
				sdFightUi_1 fightUi = uiFight.GetComponent<sdFightUi_1>();
				if(fightUi != null)
				{
					fightUi.SetGuildWarName();
				    fightUi.SetTeamer();
				    fightUi.SetEnemyCamps();
				}
			}
		}

		// 设置血条
		if(sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar ||
           sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_TeamSync ||
           sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_15V15)
		{
			for(int i = 0; i < refmsg.m_OurCount; i++)
			{
				sdGameActor findRole = sdGameLevel.instance.FindNetCharByDBID(refmsg.m_OurCamps[i].m_BaseInfo.m_DBID);
				if(findRole != null)
					findRole.ActiveCommonHPBar(true, Color.green, true, true, true, !(sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar), (sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar), (sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_TeamSync || sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar || sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_15V15), FrameType.First);
			}
			for(int i = 0; i < refmsg.m_EnemyCount; i++)
			{
				sdGameActor findRole = sdGameLevel.instance.FindNetCharByDBID(refmsg.m_EnemyCamps[i].m_BaseInfo.m_DBID);
				if(findRole != null)
					findRole.ActiveCommonHPBar(true, Color.red, true, true, true, !(sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar), (sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar), (sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_TeamSync || sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar || sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_15V15), FrameType.First);
			}
		}
    }

	/// <summary>
	/// Closes the small loading UI that notifyCreateTeam opened for 3v3. It runs for every create
	/// reply, whatever the team type.
	/// </summary>
	static void msg_SCID_TEAM_CREATE_ACK(int iMsgID, ref CMessage msg)
	{
		// 关闭等待界面
		sdUILoading.ActiveSmallLoadingUI(false, 60f);
	}

    /// <summary>
    /// The server ended the player's stay in the scene, so the client jumps back to the main city.
    /// </summary>
    static void msg_SCID_LEAVE_CHAOS_SCENE_NTF( int iMsgID, ref CMessage msg )
    {
        sdUICharacter.JumpToMainCity();
    }

	/// <summary>
	/// Opens the 3v3 matching panel with the current team, using notifyLeaveMatching as the cancel
	/// action.
	/// </summary>
	static void msg_SCID_TEAM_STARTMATCH_NTF(int iMsgID, ref CMessage msg)
	{
		Singleton<sdUICharacter>.Instance.ShowMatchingPanel(3, Singleton<sdTeamMgr>.Instance.CurTeamNum, Singleton<sdTeamMgr>.Instance.teamerInfo, notifyLeaveMatching);
	}

	/// <summary>
	/// Refreshes the 3v3 data and recomputes the new-info marker with the same three reward-bit
	/// rules as msg_SCID_3V3_REWARD_ACK.
	/// </summary>
	static void msg_SCID_3V3_INFO_ACK(int iMsgID, ref CMessage msg)
	{
		CliProto.SC_3V3_INFO_ACK netMsg = (CliProto.SC_3V3_INFO_ACK)msg;
		// RefreshTeamPVPInfo must run before the checks below, because they read the counters it
		// writes.
		Singleton<sdTeamMgr>.Instance.RefreshTeamPVPInfo(netMsg.m_RoleInfo);

		Singleton<sdUICharacter>.Instance.RefreshTeamPVPInfo();
		
		bool newInfo = false;
		if( (Singleton<sdTeamMgr>.Instance.rewardFlag & 1) == 0)
		{
			if( (Singleton<sdTeamMgr>.Instance.numWin + Singleton<sdTeamMgr>.Instance.numTie + Singleton<sdTeamMgr>.Instance.numLose) >= 1)
			{
				newInfo = true;
			}
		}
		
		if( (Singleton<sdTeamMgr>.Instance.rewardFlag & 2) == 0)
		{
			if(Singleton<sdTeamMgr>.Instance.numWin >= 5)
			{
				newInfo = true;
			}
		}
		
		if( (Singleton<sdTeamMgr>.Instance.rewardFlag & 4) == 0)
		{
			if( (Singleton<sdTeamMgr>.Instance.numWin + Singleton<sdTeamMgr>.Instance.numTie + Singleton<sdTeamMgr>.Instance.numLose) >= 10)
			{
				newInfo = true;
			}
		}
		
		if(newInfo)
		{
			Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Type_TeamPvP);
		}
		else
		{
			Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_TeamPvP);
		}
	}

	/// <summary>
	/// Dialog callback that returns the player to the main city after a cross-server result.
	/// </summary>
	static void Quit()
	{
		sdUICharacter.JumpToMainCity();
	}

	/// <summary>
	/// Handles a 3v3 result. A local result works out win, loss or tie by comparing the new
	/// counters with the stored ones, records it, and then stores the new counters.
	/// </summary>
	static void msg_SCID_3V3_RESULT_NTF(int iMsgID, ref CMessage msg)
	{
		//刷新活动领奖状态
		sdActGameMsg.Send_CS_ACTIVITY_TIMES_INFO_REQ();		
		
		CliProto.SC_3V3_RESULT_NTF netMsg = (CliProto.SC_3V3_RESULT_NTF)msg;
		
		//组队竞技场 获得伤害
		Singleton<sdTeamPvPMgr>.Instance.GetAllDmg();

		// A cross-server result only shows the countdown dialog; points, history and counters are
		// left unchanged here.
		if(1 == netMsg.m_IsCross)
		{
			 Singleton<sdUICharacter>.Instance.ShowOkMsg("本次戰鬥結束，{0}秒後自動返回。", Quit, false, 3);
		}
		else
		{
			Singleton<sdTeamMgr>.Instance.getPoint = netMsg.m_Point;
			
			TeamPVPReult res = new TeamPVPReult();
			res.point = netMsg.m_Point;
			// Each counter is compared before RefreshTeamPVPInfo overwrites it. Example: stored
			// numWin 3 and message m_Win 4 gives a win and result 1. Wins are checked first, then
			// losses, then ties. If none increased, no result screen is shown and res.result keeps
			// its default.
			if( netMsg.m_RoleInfo.m_Win > Singleton<sdTeamMgr>.Instance.numWin)
			{
				Singleton<sdUICharacter>.Instance.ShowTeamResult(TeamResultType.Win, false);
				res.result = 1;
			}
			else if( netMsg.m_RoleInfo.m_Lose > Singleton<sdTeamMgr>.Instance.numLose)
			{
				Singleton<sdUICharacter>.Instance.ShowTeamResult(TeamResultType.TeamDead, false);
				res.result = -1;
			}
			else if( netMsg.m_RoleInfo.m_Tie > Singleton<sdTeamMgr>.Instance.numTie)
			{
				Singleton<sdUICharacter>.Instance.ShowTeamResult(TeamResultType.Tie, false);
				res.result = 0;
			}


			// The enemy name is copied only when one is set; otherwise res.name keeps its default.
			if(Singleton<sdTeamMgr>.Instance.enemyName != string.Empty)
			{
				res.name = Singleton<sdTeamMgr>.Instance.enemyName;
			}
			res.rank = netMsg.m_RoleInfo.m_Rank;
			Singleton<sdTeamMgr>.Instance.AddTeamPvpResult(res);
			Singleton<sdTeamMgr>.Instance.RefreshTeamPVPInfo(netMsg.m_RoleInfo);
			
			bool newInfo = false;
			if( (Singleton<sdTeamMgr>.Instance.rewardFlag & 1) == 0)
			{
				if( (Singleton<sdTeamMgr>.Instance.numWin + Singleton<sdTeamMgr>.Instance.numTie + Singleton<sdTeamMgr>.Instance.numLose) >= 1)
				{
					newInfo = true;
				}
			}
			
			if( (Singleton<sdTeamMgr>.Instance.rewardFlag & 2) == 0)
			{
				if(Singleton<sdTeamMgr>.Instance.numWin >= 5)
				{
					newInfo = true;
				}
			}
			
			if( (Singleton<sdTeamMgr>.Instance.rewardFlag & 4) == 0)
			{
				if( (Singleton<sdTeamMgr>.Instance.numWin + Singleton<sdTeamMgr>.Instance.numTie + Singleton<sdTeamMgr>.Instance.numLose) >= 10)
				{
					newInfo = true;
				}
			}
			
			// After a match the marker is only created, never cleared; clearing happens in the
			// info and reward handlers.
			if(newInfo)
			{
				Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Type_TeamPvP);
			}
		}
	}


	/// <summary>
	/// Records the team just entered, sets team-specific data for each known type and closes the
	/// invite window; other types only turn on team voice.
	/// </summary>
	static void msg_SCID_TEAM_ENTER_NTF(int iMsgID, ref CMessage msg)
	{
		sdVoiceBtnControl.SetTeamActive(true);

		CliProto.SC_TEAM_ENTER_NTF netMsg = (CliProto.SC_TEAM_ENTER_NTF)msg;
		if(netMsg.m_Type == (byte)HeaderProto.EDSTeamType.DSTEAM_TYPE_PVE)
		{
			Singleton<sdTeamMgr>.Instance.CurSenceId = netMsg.m_SceneID;
			Singleton<sdTeamMgr>.Instance.CurTeamId = netMsg.m_TeamID;
			
			// Reads the PVE copy config by scene id and takes its LevelID and RoleLevel as the
			// current level and join level limit. The casts assume both keys exist.
			sdHashtable copyinfo = sdConfDataMgr.Instance().GetCopyInfo(Singleton<sdTeamMgr>.Instance.CurSenceId);
			Singleton<sdTeamMgr>.Instance.CurLevelId = (int)copyinfo["LevelID"];
			Singleton<sdTeamMgr>.Instance.CurLimitLv = (int)copyinfo["RoleLevel"];
			
			Singleton<sdUICharacter>.Instance.HideTeamInviteWnd();
			Singleton<sdTeamMgr>.Instance.m_eTeamType = HeaderProto.EDSTeamType.DSTEAM_TYPE_PVE;
		}
		else if(netMsg.m_Type == (byte)HeaderProto.EDSTeamType.DSTEAM_TYPE_PVP3V3)
		{
			// The 3v3 level limit comes from the activity entry with iActID 1012. The loop does
			// not break, so the last matching entry wins.
			for(int i = 0; i < sdConfDataMgr.Instance().m_actCenterDB.Count; i++)
			{
				ActCenterItem item = sdConfDataMgr.Instance().m_actCenterDB[i];
				
				if(item.iActID == 1012)
				{
					Singleton<sdTeamMgr>.Instance.CurLimitLv = item.iOpenLevel;
				}
			}
			
			Singleton<sdTeamMgr>.Instance.CurSenceId = netMsg.m_SceneID;
			Singleton<sdTeamMgr>.Instance.CurTeamId = netMsg.m_TeamID;
			Singleton<sdUICharacter>.Instance.HideTeamInviteWnd();
			Singleton<sdTeamMgr>.Instance.m_eTeamType = HeaderProto.EDSTeamType.DSTEAM_TYPE_PVP3V3;
		}
		else if(netMsg.m_Type == (byte)HeaderProto.EDSTeamType.DSTEAM_TYPE_GUILDPVP)
		{
			Singleton<sdTeamMgr>.Instance.CurSenceId = netMsg.m_SceneID;
			Singleton<sdTeamMgr>.Instance.CurTeamId = netMsg.m_TeamID;
			Singleton<sdUICharacter>.Instance.HideTeamInviteWnd();
			Singleton<sdTeamMgr>.Instance.m_eTeamType = HeaderProto.EDSTeamType.DSTEAM_TYPE_GUILDPVP;
		}
		else if(netMsg.m_Type == (byte)HeaderProto.EDSTeamType.DSTEAM_TYPE_PVP15V15)
		{
			Singleton<sdTeamMgr>.Instance.CurSenceId = netMsg.m_SceneID;
			Singleton<sdTeamMgr>.Instance.CurTeamId = netMsg.m_TeamID;
			Singleton<sdUICharacter>.Instance.HideTeamInviteWnd();
			Singleton<sdTeamMgr>.Instance.m_eTeamType = HeaderProto.EDSTeamType.DSTEAM_TYPE_PVP15V15;
		}

	}

	/// <summary>
	/// Applies the full team roster the server broadcasts: ids, member list and type, and then
	/// opens or refreshes the window for that type.
	/// </summary>
	static void msg_SCID_TEAM_BROADCAST_NTF(int iMsgID, ref CMessage msg)
	{

		Debug.Log(Time.time.ToString() + " msg_SCID_TEAM_BROADCAST_NTF");


		CliProto.SC_TEAM_BROADCAST_NTF netMsg = (CliProto.SC_TEAM_BROADCAST_NTF)msg;

		Singleton<sdTeamMgr>.Instance.CurSenceId = netMsg.m_SceneID;
		
		// Marks the scene type for the team; this uses CurSenceId, which was just set from the
		// same message.
		Singleton<sdTeamMgr>.Instance.SetCreateTeamSceneType(netMsg.m_SceneID, false);
		
		// 判断之前队伍信息
		
		// 队长更换
		if( Singleton<sdTeamMgr>.Instance.CurTeamNum > netMsg.m_Count
			&& netMsg.m_Count > 0
			&& Singleton<sdTeamMgr>.Instance.teamerInfo != null
			&& Singleton<sdTeamMgr>.Instance.teamerInfo[0].m_BaseInfo.m_DBID != netMsg.m_Teams[0].m_BaseInfo.m_DBID)
		{
			string oldLeaderName = System.Text.Encoding.UTF8.GetString(Singleton<sdTeamMgr>.Instance.teamerInfo[0].m_BaseInfo.m_Name).Trim('\0');
			string newLeaderName = System.Text.Encoding.UTF8.GetString(netMsg.m_Teams[0].m_BaseInfo.m_Name).Trim('\0');
			Singleton<sdUICharacter>.Instance.ShowMsgLine(string.Format(sdConfDataMgr.Instance().GetShowStr("TeamLeaderChange"), oldLeaderName, newLeaderName), Color.yellow);
		}
		
		// Count, roster, id and type are all stored before NotifyTeamInfoEvent, so listeners see a
		// consistent roster.
		Singleton<sdTeamMgr>.Instance.CurTeamNum = netMsg.m_Count;
		Singleton<sdTeamMgr>.Instance.teamerInfo = netMsg.m_Teams;
		Singleton<sdTeamMgr>.Instance.CurTeamId = netMsg.m_TeamID;
		Singleton<sdTeamMgr>.Instance.m_eTeamType = (HeaderProto.EDSTeamType)netMsg.m_Type;
		Singleton<sdTeamMgr>.Instance.NotifyTeamInfoEvent();
		
		if(netMsg.m_Type == (byte)HeaderProto.EDSTeamType.DSTEAM_TYPE_PVE)
		{
			// 是否是活动，并设置其等级限制
			sdHashtable copyinfo = sdConfDataMgr.Instance().GetCopyInfo(Singleton<sdTeamMgr>.Instance.CurSenceId);
			Singleton<sdTeamMgr>.Instance.CurLevelId = (int)copyinfo["LevelID"];
			Singleton<sdTeamMgr>.Instance.CurLimitLv = (int)copyinfo["RoleLevel"];
			
			Singleton<sdUICharacter>.Instance.ShowTeamCopyWnd(2);
		}
		else if(netMsg.m_Type == (byte)HeaderProto.EDSTeamType.DSTEAM_TYPE_PVP3V3)
		{
			// 是否是活动，并设置其等级限制
			for(int i = 0; i < sdConfDataMgr.Instance().m_actCenterDB.Count; i++)
			{
				ActCenterItem item = sdConfDataMgr.Instance().m_actCenterDB[i];
				
				if(item.iActID == 1012)
				{
					Singleton<sdTeamMgr>.Instance.CurLimitLv = item.iOpenLevel;
				}
			}
			Singleton<sdUICharacter>.Instance.ShowTeamPVPWnd();
		}
		else if(netMsg.m_Type == (byte)HeaderProto.EDSTeamType.DSTEAM_TYPE_GUILDPVP)
		{
			// For guild PvP the teammate window is opened only outside the guild-war level. If it
			// is already showing, its list is refreshed instead.
			if(Singleton<sdUICharacter>.Instance.guildWarTeammateWnd == null || !Singleton<sdUICharacter>.Instance.guildWarTeammateWnd.activeInHierarchy)
			{
				//判断队伍是否已经进入出击场景，显示场景时刷新队伍信息
				if( sdGameLevel.instance.levelType != sdGameLevel.LevelType.GuildWar)
					Singleton<sdUICharacter>.Instance.ShowGuildWarTeammateWnd(true);
			}
			else
			{
				sdGuildTeammateWnd  tw = Singleton<sdUICharacter>.Instance.guildWarTeammateWnd.GetComponent<sdGuildTeammateWnd>();
				if(tw != null)
				{
					tw.Refresh();
				}
			}
		}
	}

	/// <summary>
	/// Handles leaving a team. It snapshots the player's and the team pets' levels and experience,
	/// clears the team unless it is a guild-war kick after the result, and then chooses which
	/// window or scene comes next.
	/// </summary>
	static void msg_SCID_TEAM_LEAVE_NTF(int iMsgID, ref CMessage msg)
	{
		//保存加入战斗前的等级和经验 改为针对离开队伍错漏的 加入队伍的时候恢复 保证id不会错
		Singleton<sdUICharacter>.Instance.lastLevelList.Clear();
		LastLevelInfo last;
		last = new LastLevelInfo();
		last.isRole = true;
		sdPlayerProperty pp = Singleton<sdGlobalDatabase>.Instance.mainChar.Property as sdPlayerProperty;
		last.exp = pp.Experience;
		last.level = pp.Level;
		Singleton<sdUICharacter>.Instance.lastLevelList.Add(last);
		//宠物先存好 还原不能调用加经验
		for(int rr = 0; rr < Singleton<sdNewPetMgr>.Instance.PetTeamSize; rr ++)
		{
			// Empty team slots or unknown pets give a null property and are skipped, so the list
			// may hold fewer pets than PetTeamSize.
			ulong findpetid = Singleton<sdNewPetMgr>.Instance.GetPetFromTeamByIndex(rr);
			sdPetProperty pei = Singleton<sdNewPetMgr>.Instance.GetPetInfo(findpetid);
			if(pei == null)
				continue;
			last = new LastLevelInfo();
			last.level = pei.Level;
			last.exp = pei.Experience;
			last.isRole = false;
			last.id = findpetid;
			Singleton<sdUICharacter>.Instance.lastLevelList.Add(last);
		}

        sdVoiceBtnControl.SetTeamActive(false);

		
		// Reset on every leave. It becomes true only in a guild war after the result has arrived,
		// and in that case the guild team is kept.
		Singleton<sdGuildManager>.Instance.m_bKickout = false;
		
		// 帮战被踢出队伍
		// 要先检查战斗是否结束
		// 如果战斗未结束离开队伍
		if(sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar
			&& Singleton<sdGuildManager>.Instance.m_bReceiveResult)
		{
			Singleton<sdGuildManager>.Instance.m_bKickout = true;
		}
		
		CliProto.SC_TEAM_LEAVE_NTF netMsg = (CliProto.SC_TEAM_LEAVE_NTF)msg;
		
		if(!Singleton<sdGuildManager>.Instance.m_bKickout)
		{
			// 判断是不是离开队伍
			Singleton<sdGuildManager>.Instance.ClearTeam();
		}
		
		// In a guild war this continues only when the teammate window is open, which sends the
		// player to the world map. Otherwise the handler returns, so none of the window handling
		// below runs.
		if(sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar)
		{
			if(Singleton<sdUICharacter>.Instance.guildWarTeammateWnd != null && Singleton<sdUICharacter>.Instance.guildWarTeammateWnd.activeInHierarchy)
			{
				sdUICharacter.JumpToWorldMap();
			}
			else
				return;
		}

		// Leaving during a PVE level sends the player to the world map. Outside one, an open PVE
		// copy window returns to the challenge window or the copy window, depending on the scene
		// type the team was created for.
		if(sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVE)
		{
			sdUICharacter.JumpToWorldMap();
		}
		else if(Singleton<sdTeamMgr>.Instance.m_eTeamType == HeaderProto.EDSTeamType.DSTEAM_TYPE_PVE
		        && Singleton<sdUICharacter>.Instance.GetTeamCopyWnd() != null && Singleton<sdUICharacter>.Instance.GetTeamCopyWnd().active)
		{
			if( Singleton<sdTeamMgr>.Instance.CreateTeamType == EDSTeamSceneType.EDSTeamSceneType_Challenge)
			{
				Singleton<sdUICharacter>.Instance.HideTeamCopyWnd(true);
				Singleton<sdUICharacter>.Instance.showTeamChallengeWnd(true);
			}
			else
			{
				Singleton<sdUICharacter>.Instance.ShowTeamCopyWnd(1);
			}
		}
		else if(Singleton<sdTeamMgr>.Instance.m_eTeamType == HeaderProto.EDSTeamType.DSTEAM_TYPE_GUILDPVP)
		{
			// For guild PvP the teammate window is swapped for the team list of the current war
			// scene. The kick-out line is shown only if the teammate window was open.
			if(Singleton<sdUICharacter>.Instance.guildWarTeammateWnd != null && Singleton<sdUICharacter>.Instance.guildWarTeammateWnd.activeInHierarchy)
				Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("teamkickout"), MSGCOLOR.Yellow);
			Singleton<sdUICharacter>.Instance.ShowGuildWarTeammateWnd(false);
			Singleton<sdUICharacter>.Instance.ShowGuildWarTeamlistWnd(true, Singleton<sdGuildManager>.Instance.m_WarSceneID);
		}
	}
	
	/// <summary>
	/// Starts a team instance. It rebuilds the monster drop table from the player's own entry,
	/// switches to the scene's resource and shows the loading screen.
	/// </summary>
	static void msg_SCID_TEAM_STARTGAME_NTF(int iMsgID, ref CMessage msg)
	{
		
		
		//准备进入场景，所以重置购买鼓舞状态

		Singleton<sdTeamMgr>.Instance.ResetBuyBuffState();
		Singleton<sdTeamMgr>.Instance.ResetTeamChallengeKillBossAndBuyTimeCountInfo();
		
		CliProto.SC_TEAM_STARTGAME_NTF netMsg = (CliProto.SC_TEAM_STARTGAME_NTF)msg;
		
		// A nonzero result closes the loading UI and stops; the scene is not switched.
		if(netMsg.m_Result != 0)
		{
			//释放加载界面
			sdLevelLoading.UnactiveLoadingUI();
			// 失败
			return;
		}
		{
			CliProto.TEAM_ROLE_MONSTERS monsters =  netMsg.m_Monsters;
			
			// A fresh table replaces any earlier drop data, so only this instance's drops are
			// held.
			SDGlobal.msMonsterDropTable = new System.Collections.Hashtable();

			CliProto.TEAM_ROLE_MONSTER tm = null;
			// The player's entry is found by name. If no name matches, tm is left at the last
			// entry the loop visited.
			for(int i = 0; i < monsters.m_Count; i ++)
			{
				tm = monsters.m_Monsters[i];
				string roleName = System.Text.Encoding.UTF8.GetString(tm.m_RoleName ).Trim('\0');
				if(roleName == Singleton<sdGlobalDatabase>.Instance.mainChar.Name)
				{
					break;
				}
			}
			
			{
				for (int j = 0; j < tm.m_Monsters.m_Count; j ++ )
				{
					CliProto.SMonsterInfo monster = tm.m_Monsters.m_List[j];
					CliProto.SDropInfos drops = monster.m_Drop;
					
					// Item template ids and counts go into two parallel arrays of length m_Count,
					// and the whole record is stored under the monster's index.
					SDMonsterDrop md = new SDMonsterDrop();
					md.money = (int)drops.m_Money;
					md.items = new int[drops.m_Count];
					md.itemCount = new int[drops.m_Count];
					
					HeaderProto.SDropInfo[] d = drops.m_List;
					for (int k = 0; k < drops.m_Count; k++)
					{
						md.items[k] = (int)d[k].m_TemplateID;
						md.itemCount[k] = d[k].m_Count;
					}
					
					SDGlobal.msMonsterDropTable[monster.m_Index] = md;
				}			
			}
		}
		
		// The level name stays empty when CurLevelId matches no level info entry.
		string levelName = string.Empty;
		for(int i = 0; i < sdLevelInfo.levelInfos.Length; i++)
		{
			if( sdLevelInfo.levelInfos[i].ID == Singleton<sdTeamMgr>.Instance.CurLevelId)
			{
				levelName = sdLevelInfo.levelInfos[i].ShowName;
				break;
			}
		}
		
		sdHashtable copyinfo = sdConfDataMgr.Instance().GetCopyInfo(netMsg.m_SceneID);
		// The scene resource id comes from the copy config for the scene in the message, and the
		// instance id from the message itself.
		sdUICharacter.SwitchScene((int)copyinfo["SceneResourceID"], (int)netMsg.m_InstanceID);
		
		//开始加载
		sdLevelLoading.ActiveLoadingUI(sdGameLevel.LevelType.PVE, levelName, null, string.Empty, string.Empty);
		
		Singleton<sdUICharacter>.Instance.HideTeamCopyWnd(true);
		
		Singleton<sdTeamMgr>.Instance.GameStart();
	}

	/// <summary>
	/// Passes the invite to sdTeamMgr, which keeps it.
	/// </summary>
	static void msg_SCID_TEAM_INVITE_NTF(int iMsgID, ref CMessage msg)
	{
		CliProto.SC_TEAM_INVITE_NTF netMsg = (CliProto.SC_TEAM_INVITE_NTF)msg;
		Singleton<sdTeamMgr>.Instance.AddInvite(netMsg);
	}

	/// <summary>
	/// Sets the killed actor's HP to 0. The local player is matched first, then any actor found by
	/// DBID; a missing actor is only logged.
	/// </summary>
	static void msg_SCID_TEAM_KILL_NTF(int iMsgID, ref CMessage msg)
	{
		CliProto.SC_TEAM_KILL_NTF netMsg = (CliProto.SC_TEAM_KILL_NTF)msg;
		
		if( Singleton<sdGlobalDatabase>.Instance.mainChar.DBID == netMsg.m_KilledUID)
		{
			Singleton<sdGlobalDatabase>.Instance.mainChar.SetCurrentHP(0);
		}
		else
		{
			sdGameActor actor = sdActorMsg.GetActorByDBID(netMsg.m_KilledUID);
			if( actor != null)
			{
				actor.SetCurrentHP(0);
			}
			else
			{
				Debug.LogError("SCID_TEAM_KILL_NTF Cant Find Actor=" + netMsg.m_KilledUID);
			}
		}
	}

	/// <summary>
	/// Error 0 shows a win for PVE-type teams and a tie for every other scene type; any nonzero
	/// error shows the team-dead result.
	/// </summary>
	static void msg_SCID_TEAM_ENGGAME_NTF(int iMsgID, ref CMessage msg)
	{
		CliProto.SC_TEAM_ENGGAME_NTF netMsg = (CliProto.SC_TEAM_ENGGAME_NTF)msg;
		
		if( netMsg.m_Error == 0)
		{
			// 胜利/平局
			if(Singleton<sdTeamMgr>.Instance.CreateTeamType == EDSTeamSceneType.EDSTeamSceneType_PVE)
			{
				Singleton<sdUICharacter>.Instance.ShowTeamResult(TeamResultType.Win, false);
			}
			else
			{
				Singleton<sdUICharacter>.Instance.ShowTeamResult(TeamResultType.Tie, false);
			}
		}
		else
		{
			//错误
			Singleton<sdUICharacter>.Instance.ShowTeamResult(TeamResultType.TeamDead, false);
		}
	}
	
	/// <summary>
	/// Stores the drop message first, because LoadTeamResult reads itemInfo.
	/// </summary>
	static void msg_SCID_TEAM_ENGGAME_DROP_NTF(int iMsgID, ref CMessage msg)
	{
		CliProto.SC_TEAM_ENGGAME_DROP_NTF netMsg = (CliProto.SC_TEAM_ENGGAME_DROP_NTF)msg;
		Singleton<sdTeamMgr>.Instance.itemInfo = netMsg;
		
		Singleton<sdUICharacter>.Instance.LoadTeamResult();
	}
	
	/// <summary>
	/// Records the day count per scene id. An existing scene key is overwritten.
	/// </summary>
	static void msg_SCID_TEAM_SELF_NTF(int iMsgID, ref CMessage msg)
	{
		CliProto.SC_TEAM_SELF_NTF netMsg = (CliProto.SC_TEAM_SELF_NTF)msg;
		
		for(int i = 0; i < netMsg.m_Count; i++)
		{
			Singleton<sdTeamMgr>.Instance.sceneList[netMsg.m_Monsters[i].m_SceneID] = netMsg.m_Monsters[i].m_DayCount;
		}
	}
	
	/// <summary>
	/// Shows the TeamInviteRemove1 line with the role name from the reply, with NUL padding
	/// removed.
	/// </summary>
	static void msg_SCID_TEAM_INVITE_ACK(int iMsgID, ref CMessage msg)
	{
		//移除邀请
		CliProto.SC_TEAM_INVITE_ACK netMsg = (CliProto.SC_TEAM_INVITE_ACK)msg;
		
		Singleton<sdUICharacter>.Instance.ShowMsgLine(string.Format(sdConfDataMgr.Instance().GetShowStr("TeamInviteRemove1"), System.Text.Encoding.UTF8.GetString(netMsg.m_RoleName).Trim('\0')), Color.yellow);
	}

#region 1V1相关

	/// <summary>
	/// 发送1V1战斗请求
	/// </summary>
	public static bool notifyBattleApply()
	{	
		// Asks to join 1v1 matching; the reply goes to msg_SCID_1V1_APPLY_ACK. It always returns
		// true.
		CliProto.CS_1V1_APPLY_REQ req = new CS_1V1_APPLY_REQ();
		SDNetGlobal.SendMessage(req);
		return true;
		
	}

	/// <summary>
	/// 取消1V1战斗
	/// </summary>
	public static void notifyBattleCancel()
	{
		// Cancel callback of the 1v1 matching panel. A successful reply hides the panel in
		// msg_SCID_1V1_CANCEL_ACK.
		CliProto.CS_1V1_CANCEL_REQ req = new CS_1V1_CANCEL_REQ();
		SDNetGlobal.SendMessage(req);
	}

	/// <summary>
	/// 发送1V1战斗数据请求
	/// </summary>
	public static bool notifyBattleInfo()
	{	
		// Asks for the player's 1v1 data; msg_SCID_1V1_INFO_ACK stores it in sdBattleMgr.
		CliProto.CS_1V1_INFO_REQ req = new CS_1V1_INFO_REQ();
		SDNetGlobal.SendMessage(req);
		return true;
		
	}

	/// <summary>
	/// 发送1V1战斗奖励请求
	/// </summary>
	/// <returns></returns>
	public static bool notifyBattleReward(uint id)
	{
		// Claims the 1v1 reward with the given id; msg_SCID_1V1_REWARD_ACK handles the reply.
		CliProto.CS_1V1_REWARD_REQ req = new CS_1V1_REWARD_REQ();
		req.m_RewardId = id;
		SDNetGlobal.SendMessage(req);
		return true;
	}

	/// <summary>
	/// 发送离开1V1战斗请求
	/// </summary>
	/// <returns></returns>
	public static bool notifyBattleLevel()
	{
		// Asks to leave the 1v1 battle; the reply sends the player to the main city.
		CliProto.CS_1V1_LEAVE_GAME_REQ req = new CS_1V1_LEAVE_GAME_REQ();
		SDNetGlobal.SendMessage(req);
		return true;
	}

    /// <summary>
    /// Sends a kick report for the given role. The type is cast to byte, and the scene and team id
    /// identify the team.
    /// </summary>
    public static bool Send_CS_TEAM_KICK_RPT(HeaderProto.EDSTeamType type, int sceneID, ulong teamID, ulong roleDBID)
    {
        CliProto.CS_TEAM_KICK_RPT req = new CliProto.CS_TEAM_KICK_RPT();

        req.m_Type = (byte)type;
        req.m_SceneID = sceneID;
        req.m_TeamID = teamID;
        req.m_RoleDBID = roleDBID;

        SDNetGlobal.SendMessage(req);

        return true;
    }

	/// <summary>
	/// 1V1战斗申请回包
	/// </summary>
	/// <param name="iMsgID"></param>
	/// <param name="msg"></param>
	static void msg_SCID_1V1_APPLY_ACK(int iMsgID, ref CMessage msg)
	{	
		// On success, opens a one-entry matching panel showing the player, with notifyBattleCancel
		// as the cancel action. A nonzero result does nothing.
		CliProto.SC_1V1_APPLY_ACK netMsg = (CliProto.SC_1V1_APPLY_ACK)msg;
		if( netMsg.m_Result == 0)
		{
			//打开匹配界面
			HeaderProto.SRoleRsServerInfo[] myInfo = new HeaderProto.SRoleRsServerInfo[1];
			// The entry is built from the player's own base properties, since the apply reply
			// carries no roster.
			HeaderProto.SRoleRsServerInfo info = new HeaderProto.SRoleRsServerInfo();
			info.m_BaseInfo.m_Sex = (byte)Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Sex;
			info.m_BaseInfo.m_HairStyle = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.HairStyle;
			info.m_BaseInfo.m_SkinColor = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.SkinColor;
			info.m_BaseInfo.m_MilitaryLevel = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.MilitaryLevel;
			info.m_BaseInfo.m_Name = System.Text.Encoding.UTF8.GetBytes(Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Name);
			info.m_BaseInfo.m_DBID = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID;
			info.m_BaseInfo.m_Job = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Job;
			
			myInfo[0] = info;
			Singleton<sdUICharacter>.Instance.ShowMatchingPanel(1, 1, myInfo, notifyBattleCancel);
		}
	}
	
	/// <summary>
	/// 1V1战斗取消回包
	/// </summary>
	/// <param name="iMsgID"></param>
	/// <param name="msg"></param>
	static void msg_SCID_1V1_CANCEL_ACK(int iMsgID, ref CMessage msg)
	{
		// Only a successful cancel hides the panel and shows the cancel text.
		CliProto.SC_1V1_CANCEL_ACK netMsg = (CliProto.SC_1V1_CANCEL_ACK)msg;
		if( netMsg.m_Result == 0)
		{
			Singleton<sdUICharacter>.Instance.HideMathcing();
			
			Singleton<sdUICharacter>.Instance.ShowMsgLine("匹配取消", Color.yellow);
		}
	}

	/// <summary>
	/// Button callback on the 1v1 result window: it hides the result window if it exists and opens
	/// the battle window.
	/// </summary>
	static void JumpMainCity()
	{
		if( Singleton<sdUICharacter>.Instance.GetJiesuanWnd() != null)
		{
			Singleton<sdUICharacter>.Instance.GetJiesuanWnd().SetActive(false);
		}
		Singleton<sdUICharacter>.Instance.ShowBattleWnd();
	}
	
	/// <summary>
	/// Button callback on the 1v1 result window that opens the damage panel.
	/// </summary>
	static void WorldShareMsg()
	{
		Singleton<sdUICharacter>.Instance.ShowDmgPanel();
	}

	/// <summary>
	/// 1V1战斗战斗结果
	/// </summary>
	/// <param name="iMsgID"></param>
	/// <param name="msg"></param>
	static void msg_SCID_1V1_RESULT_NTF(int iMsgID, ref CMessage msg)
	{
		//刷新活动领奖状态
		sdActGameMsg.Send_CS_ACTIVITY_TIMES_INFO_REQ();		
		
		// Shows the 1v1 result. It stores the score, snapshots levels, freezes both fighters,
		// picks tie, win or fail from the counters and only then stores the new counters.
		CliProto.SC_1V1_RESULT_NTF netMsg = (CliProto.SC_1V1_RESULT_NTF)msg;

		Singleton<sdBattleMgr>.Instance.jiesuanScore = netMsg.m_Point;
		//判断成功了没

		EventDelegate shareEvent = new EventDelegate(WorldShareMsg);

		EventDelegate cityEvent =new EventDelegate(JumpMainCity);
		//显示胜利宝箱
		CliProto.SC_TREASURE_CHEST_NTF chestMsg = new CliProto.SC_TREASURE_CHEST_NTF();
		chestMsg.m_LevelID = 0;
		chestMsg.m_CurGetStar = 0;
		chestMsg.m_QuickEnd = 0;
		chestMsg.m_Money = 0;
		chestMsg.m_Experience = 0;
		chestMsg.m_PetAboutCount = 0;
		chestMsg.m_GetCount = 0;
		chestMsg.m_TempCount = 0;
		// Same level and experience snapshot as in msg_SCID_TEAM_LEAVE_NTF: the player first, then
		// the pets that exist.
		Singleton<sdUICharacter>.Instance.lastLevelList.Clear();
		LastLevelInfo last;
		last = new LastLevelInfo();
		last.isRole = true;
		sdPlayerProperty pp = Singleton<sdGlobalDatabase>.Instance.mainChar.Property as sdPlayerProperty;
		last.exp = pp.Experience;
		last.level = pp.Level;
		Singleton<sdUICharacter>.Instance.lastLevelList.Add(last);
		//宠物先存好 还原不能调用加经验
		for(int rr = 0; rr < Singleton<sdNewPetMgr>.Instance.PetTeamSize; rr ++)
		{
			ulong findpetid = Singleton<sdNewPetMgr>.Instance.GetPetFromTeamByIndex(rr);
			sdPetProperty pei = Singleton<sdNewPetMgr>.Instance.GetPetInfo(findpetid);
			if(pei == null)
				continue;
			last = new LastLevelInfo();
			last.level = pei.Level;
			last.exp = pei.Experience;
			last.isRole = false;
			last.id = findpetid;
			Singleton<sdUICharacter>.Instance.lastLevelList.Add(last);
		}

		sdMainChar role = Singleton<sdGlobalDatabase>.Instance.mainChar as sdMainChar;
		// In a DualBattle level the player is frozen only while alive, and each retainer is frozen
		// whatever its HP.
		if(sdGameLevel.instance.levelType == sdGameLevel.LevelType.DualBattle)
		{
			if(role.GetCurrentHP() > 0)
			{
				role.AddDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_STAY, false);
				role.AddDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_LIMIT_SKILL, false);
			}
			for(int ct = 0; ct < role.Retainer.Count; ct ++)
			{
				role.Retainer[ct].AddDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_STAY, false);
				role.Retainer[ct].AddDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_LIMIT_SKILL, false);
				Debug.Log("dualBattle pet debuff");
			}
		}
		// The opponent is found by sdBattleMgr.pvpId and frozen if alive. Its retainers are frozen
		// only when non-null and alive; a missing opponent is skipped.
		sdGameActor other = sdGameLevel.instance.FindNetCharByDBID(Singleton<sdBattleMgr>.Instance.pvpId);
		if(other  != null)
		{
			if(other .GetCurrentHP() > 0)
			{
				other.AddDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_STAY, false);
				other.AddDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_LIMIT_SKILL, false);
			}
			for(int ct = 0; ct < other.Retainer.Count; ct ++)
			{
				sdGameActor pet = other.Retainer[ct];
				if(pet != null && pet.GetCurrentHP() > 0)
				{
					pet.AddDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_STAY, false);
					pet.AddDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_LIMIT_SKILL, false);
					Debug.Log("dualBattle pet debuff enemy");
				}
			}
		}
		
		// Ties are checked before wins, and anything else counts as a fail. Example: stored numTie
		// 2 and message m_Tie 3 shows End, even if m_Win also grew. The counters are overwritten
		// after this comparison.
		if( netMsg.m_RoleInfo.m_Tie > Singleton<sdBattleMgr>.Instance.numTie)
		{
			Singleton<sdUICharacter>.Instance.SetJiesuanInfo(ResultType.End, "jx", cityEvent, "zdtj", shareEvent, false, string.Empty, null, string.Empty, null);
		}
		else if( netMsg.m_RoleInfo.m_Win > Singleton<sdBattleMgr>.Instance.numWin)
		{
			Singleton<sdUICharacter>.Instance.SetJiesuanInfo(ResultType.Victory, "jx", cityEvent, "zdtj", shareEvent, false, string.Empty, null, string.Empty, null);
		}
		else
		{
			Singleton<sdUICharacter>.Instance.SetJiesuanInfo(ResultType.Fail, "jx", cityEvent, "zdtj", shareEvent, false, string.Empty, null, string.Empty, null);
		}
		//把宝箱替换了
		Singleton<sdUICharacter>.Instance.SetJiesuanMsg(chestMsg);
		Singleton<sdUICharacter>.Instance.ShowJiesuanWnd(1);
		Singleton<sdBattleMgr>.Instance.rank = netMsg.m_RoleInfo.m_Rank;
		Singleton<sdBattleMgr>.Instance.score = netMsg.m_RoleInfo.m_Point;
		Singleton<sdBattleMgr>.Instance.numWin = netMsg.m_RoleInfo.m_Win;
		Singleton<sdBattleMgr>.Instance.numTie = netMsg.m_RoleInfo.m_Tie;
		Singleton<sdBattleMgr>.Instance.numLose = netMsg.m_RoleInfo.m_Lose;
		Singleton<sdBattleMgr>.Instance.rewardFlag = netMsg.m_RoleInfo.m_RewardFlag;
	}
	
	/// <summary>
	/// 1V1战斗数据回包
	/// </summary>
	/// <param name="iMsgID"></param>
	/// <param name="msg"></param>
	static void msg_SCID_1V1_INFO_ACK(int iMsgID, ref CMessage msg)
	{
		// Copies rank, points, win, tie and loss counts and the reward flags into sdBattleMgr,
		// then has it redraw its own info.
		CliProto.SC_1V1_INFO_ACK netMsg = (CliProto.SC_1V1_INFO_ACK)msg;
		Singleton<sdBattleMgr>.Instance.rank = netMsg.m_RoleInfo.m_Rank;
		Singleton<sdBattleMgr>.Instance.score = netMsg.m_RoleInfo.m_Point;
		Singleton<sdBattleMgr>.Instance.numWin = netMsg.m_RoleInfo.m_Win;
		Singleton<sdBattleMgr>.Instance.numTie = netMsg.m_RoleInfo.m_Tie;
		Singleton<sdBattleMgr>.Instance.numLose = netMsg.m_RoleInfo.m_Lose;
		Singleton<sdBattleMgr>.Instance.rewardFlag = netMsg.m_RoleInfo.m_RewardFlag;
		//刷新
		Singleton<sdBattleMgr>.Instance.RefreshSelfInfo();
	}
	
	/// <summary>
	/// 1V1战斗离开战斗位置
	/// </summary>
	/// <param name="iMsgID"></param>
	/// <param name="msg"></param>
	static void msg_SCID_1V1_LEAVE_GAME_ACK(int iMsgID, ref CMessage msg)
	{
		//离开地图
		sdUICharacter.JumpToMainCity();
	}
	
	/// <summary>
	/// 1V1战斗匹配回包，应答匹配信息，再进行载入场景，载入场景由服务器通知
	/// </summary>
	/// <param name="iMsgID"></param>
	/// <param name="msg"></param>
	static void msg_SCID_1V1_MATCH_NTF(int iMsgID, ref CMessage msg)
	{
		// Saves the match result as SOLO_TEAM and, when a level exists, places the spawn point for
		// 1v1. It then fills the matching panel with the player and the opponent.
		CliProto.SC_1V1_MATCH_NTF netMsg = (CliProto.SC_1V1_MATCH_NTF)msg;
		Singleton<sdGlobalDatabase>.Instance.SOLO_TEAM = netMsg.m_Result;
		if(sdGameLevel.instance != null)
			sdGameLevel.instance.Set1V1BirthPos();
		
		//显示对方人物信息
		HeaderProto.SRoleRsServerInfo[] myTeam = new HeaderProto.SRoleRsServerInfo[1];
		// The player's entry is built from base properties and has no DBID set; the opponent entry
		// is taken from the message as is.
		HeaderProto.SRoleRsServerInfo myInfo = new HeaderProto.SRoleRsServerInfo();
		myInfo.m_BaseInfo.m_Sex = (byte)Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Sex;
		myInfo.m_BaseInfo.m_HairStyle = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.HairStyle;
		myInfo.m_BaseInfo.m_SkinColor = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.SkinColor;
		myInfo.m_BaseInfo.m_MilitaryLevel = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.MilitaryLevel;
		myInfo.m_BaseInfo.m_Name = System.Text.Encoding.UTF8.GetBytes(Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Name);
		myInfo.m_BaseInfo.m_Job = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Job;
		
		myTeam[0] = myInfo;
		
		//对方信息
		HeaderProto.SRoleRsServerInfo[] otherTean = new HeaderProto.SRoleRsServerInfo[1];
		otherTean[0] = netMsg.m_Enemy;
		
		Singleton<sdUICharacter>.Instance.HideTeamPVPWnd();
		Singleton<sdUICharacter>.Instance.SetMatchingInfo(0, 1, myTeam, 1, otherTean);
	}
	
	/// <summary>
	/// 1V1战斗领取奖励回包
	/// </summary>
	/// <param name="iMsgID"></param>
	/// <param name="msg"></param>
	static void msg_SCID_1V1_REWARD_ACK(int iMsgID, ref CMessage msg)
	{
		// Same item-tip and new-info flow as the 3v3 reward reply, but it reads and writes
		// sdBattleMgr and uses the battle marker type.
		CliProto.SC_1V1_REWARD_ACK netMsg = (CliProto.SC_1V1_REWARD_ACK)msg;
		GetItemTips.ItemInfo[] itemLists = new GetItemTips.ItemInfo[netMsg.m_Items.m_ItemCount];
		for(int i = 0; i < netMsg.m_Items.m_ItemCount; i++)
		{
			sdGameItem gi = Singleton<sdGameItemMgr>.Instance.getItem(netMsg.m_Items.m_Items[i].m_UID);
			if(gi != null && gi.itemClass == 5)
			{
				itemLists[i] = new GetItemTips.ItemInfo(netMsg.m_Items.m_Items[i].m_TID, netMsg.m_Items.m_Items[i].m_CT, netMsg.m_Items.m_Items[i].m_UID);
			}
			else
			{
				itemLists[i] = new GetItemTips.ItemInfo(netMsg.m_Items.m_Items[i].m_TID, netMsg.m_Items.m_Items[i].m_CT, System.UInt64.MaxValue);
			}
		}
		Singleton<GetItemTips>.Instance.Init("領取成功：", itemLists, netMsg.m_Items.m_ItemCount, 0.3f);
		Singleton<GetItemTips>.Instance.OpenPanel(false);
		
		Singleton<sdBattleMgr>.Instance.rewardFlag = (int)netMsg.m_RewardFlag;

		//刷新UI
		Singleton<sdUICharacter>.Instance.ShowBattleWnd();
		
		bool newInfo = false;
		// Same three reward-bit rules as for 3v3: bit 1 at 1 match played, bit 2 at 5 wins, bit 4
		// at 10 matches played.
		if( (Singleton<sdBattleMgr>.Instance.rewardFlag & 1) == 0)
		{
			if( (Singleton<sdBattleMgr>.Instance.numWin + Singleton<sdBattleMgr>.Instance.numTie + Singleton<sdBattleMgr>.Instance.numLose) >= 1)
			{
				newInfo = true;
			}
		}
		
		if( (Singleton<sdBattleMgr>.Instance.rewardFlag & 2) == 0)
		{
			if(Singleton<sdBattleMgr>.Instance.numWin >= 5)
			{
				newInfo = true;
			}
		}
		
		if( (Singleton<sdBattleMgr>.Instance.rewardFlag & 4) == 0)
		{
			if( (Singleton<sdBattleMgr>.Instance.numWin + Singleton<sdBattleMgr>.Instance.numTie + Singleton<sdBattleMgr>.Instance.numLose) >= 10)
			{
				newInfo = true;
			}
		}
		
		if(newInfo)
		{
			Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Tpye_Battle);
		}
		else
		{
			Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Tpye_Battle);
		}
	}
#endregion

	/// <summary>
	/// Shows the cross-server result saved by msg_SCID_CROSS_PVPRESULT_NTF and clears it, so each
	/// result is shown once. It does nothing when none is pending.
	/// </summary>
	public static void Show_CrossTeamResult()
	{
		if( null == Singleton<sdTeamMgr>.Instance.m_cross_pvpresult_ntf )
		{
			return;
		}
		
		CliProto.SC_CROSS_PVPRESULT_NTF netMsg = Singleton<sdTeamMgr>.Instance.m_cross_pvpresult_ntf;
		// Guild PvP and 15v15 freeze the player only while in their own level type, but open the
		// result window and set the received flag in any level.
		if(netMsg.m_Type == (byte)EDSTeamType.DSTEAM_TYPE_GUILDPVP)
		{
			sdGameLevel level = sdGameLevel.instance;
			if( level.levelType == sdGameLevel.LevelType.GuildWar )
			{
				sdGlobalDatabase db = Singleton<sdGlobalDatabase>.Instance;
				db.mainChar.AddDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_STAY, false);
				db.mainChar.AddDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_LIMIT_SKILL, false);
			}
			Singleton<sdUICharacter>.Instance.ShowGuildWarJiesuanWnd(true, netMsg);
			Singleton<sdGuildManager>.Instance.m_bReceiveResult = true;
		}
		else if(netMsg.m_Type == (byte)EDSTeamType.DSTEAM_TYPE_PVP15V15)
		{
			if( sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_15V15 )
			{
				sdGlobalDatabase db = Singleton<sdGlobalDatabase>.Instance;
				db.mainChar.AddDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_STAY, false);
				db.mainChar.AddDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_LIMIT_SKILL, false);
			}
			Singleton<sdUICharacter>.Instance.ShowPVP15V15ResultWnd(true, netMsg);
			Singleton<sdPVP15V15Mgr>.Instance.m_bReceiveResult = true;
		}
		else
		{
			Singleton<sdTeamMgr>.Instance.getPoint = netMsg.m_Point;
			
			TeamPVPReult res = new TeamPVPReult();
			res.point = netMsg.m_Point;
			// Other types map m_Result 0 to win, 1 to team dead and 2 to tie; any other value
			// shows nothing and leaves res.result at its default.
			if( netMsg.m_Result == 0)
			{
				Singleton<sdUICharacter>.Instance.ShowTeamResult(TeamResultType.Win, true);
				res.result = 1;
			}
			else if( netMsg.m_Result == 1)
			{
				Singleton<sdUICharacter>.Instance.ShowTeamResult(TeamResultType.TeamDead, true);
				res.result = -1;
			}
			else if( netMsg.m_Result == 2)
			{
				Singleton<sdUICharacter>.Instance.ShowTeamResult(TeamResultType.Tie, true);
				res.result = 0;
			}


			if(Singleton<sdTeamMgr>.Instance.enemyName != string.Empty)
			{
				res.name = Singleton<sdTeamMgr>.Instance.enemyName;
			}
			res.rank = (int)netMsg.m_Rank;
			Singleton<sdTeamMgr>.Instance.AddTeamPvpResult(res);
		}
		
		// Cleared after every branch. Show_CrossTeamResult is the only method shown that clears
		// the stored result.
		Singleton<sdTeamMgr>.Instance.m_cross_pvpresult_ntf = null;//根据最上面if() 重置 null;
	}
	
	/// <summary>
	/// Decides how a pending cross result is shown. With no team it is shown directly. In a team,
	/// guild PvP first reopens the teammate window, 15v15 shows the result, and 3v3 only opens the
	/// team window and leaves the result stored.
	/// </summary>
	public static void ShowTeamPVPWnd()
	{
		//踢人后等待超时弹出结算窗口 与队伍相关,
		if( null == Singleton<sdTeamMgr>.Instance.m_cross_pvpresult_ntf )
		{
			return;
		}
		
		if( 0 != Singleton<sdTeamMgr>.Instance.CurTeamId )
		{
			if(Singleton<sdTeamMgr>.Instance.m_cross_pvpresult_ntf.m_Type == (byte)EDSTeamType.DSTEAM_TYPE_GUILDPVP)
			{
				Singleton<sdUICharacter>.Instance.ShowGuildWarTeammateWnd(true);
				Show_CrossTeamResult();
			}
			else if(Singleton<sdTeamMgr>.Instance.m_cross_pvpresult_ntf.m_Type == (byte)EDSTeamType.DSTEAM_TYPE_PVP3V3)
			{
				Singleton<sdUICharacter>.Instance.ShowTeamPVPWnd();
			}
			else if(Singleton<sdTeamMgr>.Instance.m_cross_pvpresult_ntf.m_Type == (byte)EDSTeamType.DSTEAM_TYPE_PVP15V15)
			{
				Show_CrossTeamResult();
			}
		}
		else
		{
			Show_CrossTeamResult();
		}
	}
	
	/// <summary>
	/// Only stores the message; ShowTeamPVPWnd or Show_CrossTeamResult displays it later.
	/// </summary>
	static void msg_SCID_CROSS_PVPRESULT_NTF(int iMsgID, ref CMessage msg)
	{
		Singleton<sdTeamMgr>.Instance.m_cross_pvpresult_ntf = (CliProto.SC_CROSS_PVPRESULT_NTF)msg;
	}




	/// <summary>
	/// Asks for team-challenge rankings for a scene; the reply handler treats level 0 as the full
	/// ranking and any other level as the single-kill ranking.
	/// </summary>
	public static bool notifyTeamChallengeRankInfo(int sceneId, int level)
	{
		CliProto.CS_TEAM_CH_RANK_REQ req = new CS_TEAM_CH_RANK_REQ();
		req.m_Req.m_SceneID = sceneId;
		req.m_Req.m_Level = level;

		SDNetGlobal.SendMessage(req);

		return true;
	}

	// 组队竞技场排行榜(个人)
	static void msg_SCID_TEAM_CH_RANK_ACK(int iMsgID, ref CMessage msg)
	{
		// Replies that fail, or that are for a scene other than the current one, are ignored.
		CliProto.SC_TEAM_CH_RANK_ACK netMsg = (CliProto.SC_TEAM_CH_RANK_ACK)msg;
		if( netMsg.m_Ack.m_Result == 0 && 
			netMsg.m_Ack.m_SceneID == Singleton<sdTeamMgr>.Instance.CurSenceId )
		{
			// The full ranking is stored and shown only when the challenge window exists and has
			// its component; otherwise the reply is dropped unstored.
			if( netMsg.m_Ack.m_LV == 0 )
			{
				GameObject wnd = Singleton<sdUICharacter>.Instance.mTeamChallengeWnd;
				if( wnd )
				{
					sdTeamChallengeWnd challengeWnd = wnd.GetComponent<sdTeamChallengeWnd>();
					if( challengeWnd != null )
					{
						Singleton<sdTeamMgr>.Instance.m_TeamChallengeAllRankInfo = netMsg.m_Ack;
						challengeWnd.RefreshRightRankPnl();
					}
				}
			}
			else
			{
				Singleton<sdTeamMgr>.Instance.m_TeamChallengeSigleRankInfo = netMsg.m_Ack;
				Singleton<sdUICharacter>.Instance.ShowTeamChallengeSingleKillRankWnd( true );
			}
		}
	}

	/// <summary>
	/// Asks to buy the challenge buff with the given id; the reply and the broadcast apply it.
	/// </summary>
	public static bool notifyTeamChallengeBuyBuff(int iBuffID)
	{
		CliProto.CS_TEAM_CH_BUY_BUFF_REQ req = new CliProto.CS_TEAM_CH_BUY_BUFF_REQ();
		req.m_BuffID = iBuffID;
		
		SDNetGlobal.SendMessage(req);
		
		return true;
	}

	// 组队竞技场买鼓舞(buff)
	static void msg_SCID_TEAM_CH_BUY_BUFF_ACK(int iMsgID, ref CMessage msg)
	{
		// Announces a successful buff purchase. When the buyer is the local player it also applies
		// the buff and refreshes the buff panel; for other buyers it only shows the line.
		CliProto.SC_TEAM_CH_BUY_BUFF_ACK netMsg = (CliProto.SC_TEAM_CH_BUY_BUFF_ACK)msg;
		
		sdHashtable hashBuff = sdConfDataMgr.Instance().m_Buff;
		// A buff id missing from the buff config ends the handler before anything is shown.
		SBuffProperty bf = hashBuff[netMsg.m_BuffID] as SBuffProperty;
		if( bf == null )
			return;
		
		string name = bf.szName_ROLE_NAME_LEN_;
		if( netMsg.m_Result == 0 )
		{
			TeamChallengeBuyBuff info = sdConfDataMgr.Instance().GetItemFromTeamChallengeBuyBuffDBByBuffID( netMsg.m_BuffID );
			if( info == null )
				return;
			
			if( netMsg.m_RoleDBID == Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID )
			{
				string militaryColor = sdConfDataMgr.Instance().GetMilitartyColorStr(Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.MilitaryLevel);
				// The format arguments are the military color, the buyer's name, a fixed color tag
				// and the buff name from config.
				string buyTip = string.Format( sdConfDataMgr.Instance().GetShowStr("successBuyBuffTip"), militaryColor, Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Name, "[ff6b00]" /*通过土豪购买*/,  name);
				Singleton<sdUICharacter>.Instance.ShowMsgLine(buyTip, Color.white);
				SetActorBuffInfo(Singleton<sdGlobalDatabase>.Instance.mainChar as sdMainChar, netMsg.m_BuffID, info.TargetType);
				if(Singleton<sdUICharacter>.Instance.GetFightUi())
				{
					sdFightUi_1 fightUi = Singleton<sdUICharacter>.Instance.GetFightUi().GetComponent<sdFightUi_1>();
					if( fightUi )
					{
						fightUi.RefreshTeamChallengeBuffInfoPnl(false, netMsg.m_BuffID);
					}
				}
			}
			else
			{
				// Another buyer gets only the message line here, and only if that buyer is among
				// the level's net characters.
				for(int i = 0; i < sdGameLevel.instance.netCharList.Count; i++)
				{
					sdNetChar chr = sdGameLevel.instance.netCharList[i];
					if( chr == null )
						continue;
					if( chr.DBID == netMsg.m_RoleDBID )
					{
						string militaryColor = sdConfDataMgr.Instance().GetMilitartyColorStr(chr.MilitaryLevel);
						string buyTip = string.Format( sdConfDataMgr.Instance().GetShowStr("successBuyBuffTip"), militaryColor, chr.Name, "[ff6b00]" /*通过土豪购买*/, name);
						Singleton<sdUICharacter>.Instance.ShowMsgLine(buyTip, Color.white);	
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Checks a bought buff against its config duration. Both times are read in milliseconds, and
	/// the elapsed time is reduced first modulo 3600 seconds and then modulo 60 seconds before it
	/// is compared.
	/// </summary>
	static bool IsBuffTimeValid(int buffid, ulong lastTime)
	{
		bool ret = false;
		
		ulong curServerTime = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime + Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;
		// A purchase time that is not earlier than the server time counts as not valid.
		if( curServerTime <= lastTime ) 
		{
			ret = false;
		}
		else
		{
			sdHashtable hashBuff = sdConfDataMgr.Instance().m_Buff;
			SBuffProperty d = hashBuff[buffid] as SBuffProperty;
			if(d == null)
			{	
				return false;
			}
			// nTotalTime times 0.001 gives whole seconds. Example: 30000 gives buffTime 30. An
			// elapsed 125000 gives curSecond 125, mod 125, then 5, and 5 is below 30, so the
			// result is true. An elapsed 45000 gives 45, which is false. An elapsed 3600000 gives
			// mod 0, which is false.
			ulong buffTime = (ulong)(d.nTotalTime * 0.001f);
			ulong curTime = curServerTime - lastTime;
			
			ulong curSecond = curTime / 1000;
			ulong mod = curSecond % 3600;
			if( mod > 0 )
			{
				mod = mod % 60;
				if( mod >= buffTime  )
				{
					ret = false;
				}
				else
				{
					ret = true;
				}
			}
			else
			{
				ret = false;
			}
		}
		
		return ret;
	}
	
	/// <summary>
	/// Applies a buff according to its target type. Self-targeted buffs go on the actor only. Any
	/// other type goes on every actor FindActor returns around the actor's position within 10000
	/// units, with the actor recorded as source.
	/// </summary>
	static void SetActorBuffInfo(sdActorInterface actor, int buffID, int targetType)
	{
		if((HeaderProto.ESkillObjType)targetType == ESkillObjType.SKILL_OBJ_SELF)
		{
			actor.AddBuff(buffID, 0, actor);
		}
		else
		{
			ActorList actors = sdGameLevel.instance.actorMgr.FindActor(actor, (HeaderProto.ESkillObjType)targetType, actor.transform.position, Vector3.zero, 1, 0, 10000f, true);
			if( actors != null )
			{
				for(int i = 0; i < actors.Count; i++)
				{
					sdActorInterface finder = actors[i];
					finder.AddBuff(buffID, 0, actor);
				}
			}
		}
	}
	
	// 组队竞技场买鼓舞(buff)广播
	static void msg_SCID_TEAM_CH_BUY_BUFF_NTF(int iMsgID, ref CMessage msg)
	{
		// Restores the local player's bought challenge buffs from the broadcast; entries for other
		// players are skipped.
		CliProto.SC_TEAM_CH_BUY_BUFF_NTF netMsg = (CliProto.SC_TEAM_CH_BUY_BUFF_NTF)msg;
		
		for(int i = 0; i < netMsg.m_Count; i++)
		{
			HeaderProto.STeamChBuyBuffInfo info = netMsg.m_Info[i];
			if( info.m_RoleDBID == Singleton<sdGlobalDatabase>.Instance.mainChar.DBID )
			{
				Singleton<sdTeamMgr>.Instance.m_TeamChallengeSelfBuffList = info;
				
				for(int j = 0; j < info.m_Count; j++)
				{
					TeamChallengeBuyBuff buff = sdConfDataMgr.Instance().GetItemFromTeamChallengeBuyBuffDBByBuffID(info.m_Buffs[j].m_BuffID);
					// Only config BuffType 1 entries whose purchase time passes IsBuffTimeValid
					// are applied, and only when no buff with the same template is already on the
					// player, so a repeated broadcast does not stack them.
					if( buff != null && buff.BuffType == 1 )
					{
						if(IsBuffTimeValid(info.m_Buffs[j].m_BuffID, info.m_Buffs[j].m_TM) == true)
						{
							bool IsInBuff = false;	// 判断是否已经在身上
							List<sdBuff> currBuff = (Singleton<sdGlobalDatabase>.Instance.mainChar as sdMainChar).GetBuffs();
							for(int n = 0; n < currBuff.Count; n++)
							{
								if( currBuff[n] != null && currBuff[n].GetTemplateID() == info.m_Buffs[j].m_BuffID )
								{
									IsInBuff = true;
									break;
								}
							}
							
							if(IsInBuff == false)
								SetActorBuffInfo(Singleton<sdGlobalDatabase>.Instance.mainChar as sdMainChar, info.m_Buffs[j].m_BuffID, buff.TargetType);
						}
					}
									
					// The buff panel is refreshed for every listed buff, including ones not
					// applied above.
					if(Singleton<sdUICharacter>.Instance.GetFightUi())
					{
						sdFightUi_1 fightUi = Singleton<sdUICharacter>.Instance.GetFightUi().GetComponent<sdFightUi_1>();
						if( fightUi )
						{
							fightUi.RefreshTeamChallengeBuffInfoPnl(false, info.m_Buffs[j].m_BuffID);
						}
					}
				}
				
			}
		}
	}

	// 组队竞技场击杀首领广播
	static void msg_SCID_TEAM_CH_BOSS_KILL_NTF(int iMsgID, ref CMessage msg)
	{
		// Stores the boss kill count and, when the fight UI exists, shows it.
		CliProto.SC_TEAM_CH_BOSS_KILL_NTF netMsg = (CliProto.SC_TEAM_CH_BOSS_KILL_NTF)msg;
		
		Singleton<sdTeamMgr>.Instance.m_TeamChallengeHasKillBossNums = netMsg.m_Count;
		if(Singleton<sdUICharacter>.Instance.GetFightUi())
		{
			sdFightUi_1 fightUi = Singleton<sdUICharacter>.Instance.GetFightUi().GetComponent<sdFightUi_1>();
			if( fightUi )
			{
				fightUi.setHasKillBossNum ( netMsg.m_Count );
			}
		}
	}

	/// <summary>
	/// Asks to buy extra challenge time; msg_SCID_TEAM_CH_BUY_TIME_ACK announces it.
	/// </summary>
	public static bool notifyTeamChallengeBuyTime()
	{
		CliProto.CS_TEAM_CH_BUY_TIME_REQ req = new CS_TEAM_CH_BUY_TIME_REQ();

		SDNetGlobal.SendMessage(req);

		return true;
	}

	/// <summary>
	/// Announces a successful time purchase. For the local player it also stores the new purchase
	/// count and refreshes the panel in time mode; other buyers only get the line.
	/// </summary>
	static void msg_SCID_TEAM_CH_BUY_TIME_ACK(int iMsgID, ref CMessage msg)
	{
		CliProto.SC_TEAM_CH_BUY_TIME_ACK netMsg = (CliProto.SC_TEAM_CH_BUY_TIME_ACK)msg;
		if( netMsg.m_Result == 0 )
		{
			if( netMsg.m_RoleDBID == Singleton<sdGlobalDatabase>.Instance.mainChar.DBID )
			{
				string militaryColor = sdConfDataMgr.Instance().GetMilitartyColorStr(Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.MilitaryLevel);
				// The purchase name is made by joining two config strings, the buy-time name and
				// the added-time text.
				string buyTip = string.Format( sdConfDataMgr.Instance().GetShowStr("successBuyBuffTip"), militaryColor, Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Name, "[ff6b00]" /*通过土豪购买*/, sdConfDataMgr.Instance().GetShowStr("teamChallengeBuyTimeName") + sdConfDataMgr.Instance().GetShowStr("teamChallengeBuyAddTime") );
				Singleton<sdUICharacter>.Instance.ShowMsgLine(buyTip, Color.white);
				Singleton<sdTeamMgr>.Instance.m_TeamChallengeHasBuyTimeCount = netMsg.m_Count;
				if(Singleton<sdUICharacter>.Instance.GetFightUi())
				{
					sdFightUi_1 fightUi = Singleton<sdUICharacter>.Instance.GetFightUi().GetComponent<sdFightUi_1>();
					if( fightUi )
					{
						fightUi.RefreshTeamChallengeBuffInfoPnl(true, 0);
					}
				}
			}
			else
			{
				for(int i = 0; i < sdGameLevel.instance.netCharList.Count; i++)
				{
					sdNetChar chr = sdGameLevel.instance.netCharList[i];
					if( chr == null )
						continue;
					if( chr.DBID == netMsg.m_RoleDBID)
					{
						string militaryColor = sdConfDataMgr.Instance().GetMilitartyColorStr(chr.MilitaryLevel);
						string buyTip = string.Format( sdConfDataMgr.Instance().GetShowStr("successBuyBuffTip"), militaryColor, chr.Name, "[ff6b00]" /*通过土豪购买*/, sdConfDataMgr.Instance().GetShowStr("teamChallengeBuyTimeName") + sdConfDataMgr.Instance().GetShowStr("teamChallengeBuyAddTime") );
						Singleton<sdUICharacter>.Instance.ShowMsgLine(buyTip, Color.white);	
					}
				}
			}
		}
	}

	/// <summary>
	/// Stores the local player's buy-time entry and count from the broadcast and refreshes the
	/// panel; entries for other roles are skipped.
	/// </summary>
	static void msg_SCID_TEAM_CH_BUY_TIME_NTF(int iMsgID, ref CMessage msg)
	{
		CliProto.SC_TEAM_CH_BUY_TIME_NTF netMsg = (CliProto.SC_TEAM_CH_BUY_TIME_NTF)msg;
		
		for(int i = 0; i < netMsg.m_Count; i++)
		{
			CliProto.STeamChBuyTimeInfo info = netMsg.m_Info[i];
			if( info.m_RoleDBID == Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID )
			{
				Singleton<sdTeamMgr>.Instance.m_TeamChallengeSelfTime = info;
				Singleton<sdTeamMgr>.Instance.m_TeamChallengeHasBuyTimeCount = (int)info.m_Count;
				if(Singleton<sdUICharacter>.Instance.GetFightUi())
				{
					sdFightUi_1 fightUi = Singleton<sdUICharacter>.Instance.GetFightUi().GetComponent<sdFightUi_1>();
					if( fightUi )
					{
						fightUi.RefreshTeamChallengeBuffInfoPnl(true, 0);					
					}
				}
			}
		}		
	}
}
