/*
 * Client-side message glue for the guild world boss. init registers a handler for each server
 * reply or notice. The Send_ methods build a request, send it and usually raise the small loading
 * UI. The matching handlers store the returned boss data on the sdGuildWorldBossMgr singleton,
 * refresh whichever boss windows are open and lower the loading UI. The info, enter and result
 * replies each replace the stored boss info and rebuild its red point, while a killed or run
 * notice ends the fight by sending the result request and setting sdTime.timeScale to 0.
 */
using UnityEngine;
using System;
using static CliProto;
using System.Text;
using static HeaderProto;


public class sdGuildWorldBossMsg : UnityEngine.Object
{
	/// <summary>
	/// Set to true only when a result reply succeeds; nothing here clears it, so other code must
	/// read and reset it.
	/// </summary>
	public static bool bNeedResetGuildWorldBossHP = false;
	/// <summary>
	/// Holds the damage sent in the most recent result request, after negative totals have been
	/// raised to zero.
	/// </summary>
	public static int m_iGWbAttackValue = 0;
	public  sdGuildWorldBossMsg() {}
	/// <summary>
	/// Recomputed by each info refresh request: true when the request passes an ID of 0, false for
	/// any other ID.
	/// </summary>
	public static bool bNeedLoadBossModel = true;

	/// <summary>
	/// Must run before any of these replies arrives, since each reply ID is bound here to the
	/// handler of the same name. Always returns true.
	/// </summary>
	public static bool init()
	{	
		SDGlobal.Log("sdGuildWorldBossMsg.init");
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_WB_INFO_REFRESH_ACK,	 msg_SC_GUILD_WB_INFO_REFRESH_ACK);	
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_WB_ADD_BUF_ACK,		 msg_SC_GUILD_WB_ADD_BUF_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_WB_KILLED_NTF,		 msg_SC_GUILD_WB_KILLED_NTF);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_WB_RUN_NTF,			 msg_SC_GUILD_WB_RUN_NTF);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_WB_ENTER_ACK,		 msg_SC_GUILD_WB_ENTER_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_WB_RESULT_ACK,		 msg_SC_GUILD_WB_RESULT_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_WB_GUILD_ATKLIST_ACK, msg_SC_GUILD_WB_GUILD_ATKLIST_ACK);
		
		return true;
	}
	
	/// <summary>
	/// Asks the server for boss info and shows the small loading UI, which
	/// msg_SC_GUILD_WB_INFO_REFRESH_ACK hides again. Passing 0 sets bNeedLoadBossModel to true; any
	/// nonzero ID, e.g. 5, sets it to false.
	/// </summary>
	public static bool Send_CS_GUILD_WB_INFO_REFRESH_REQ(ulong uuWBID)
	{
		CliProto.CS_GUILD_WB_INFO_REFRESH_REQ kMsg = new CliProto.CS_GUILD_WB_INFO_REFRESH_REQ();
		kMsg.m_WBID = uuWBID;
        if( uuWBID == 0 ) 
            bNeedLoadBossModel = true;
        else
            bNeedLoadBossModel = false;
			
		SDNetGlobal.SendMessage(kMsg);
		sdUILoading.ActiveSmallLoadingUI(true);	
		return true;

	}

    /// <summary>
    /// Same request and flag update as Send_CS_GUILD_WB_INFO_REFRESH_REQ, but it does not show the
    /// loading UI; the reply handler still calls ActiveSmallLoadingUI(false).
    /// </summary>
    public static bool Send_CS_GUILD_WB_INFO_REFRESH_REQ_NO_SMALLLoading(ulong uuWBID)
	{
		CliProto.CS_GUILD_WB_INFO_REFRESH_REQ kMsg = new CliProto.CS_GUILD_WB_INFO_REFRESH_REQ();
		kMsg.m_WBID = uuWBID;
        if( uuWBID == 0 ) 
            bNeedLoadBossModel = true;
        else
            bNeedLoadBossModel = false;
			
		SDNetGlobal.SendMessage(kMsg);
	
		return true;

	}
	
	/// <summary>
	/// Only the first entry of the returned info list is kept. With a count of 0 the stored info
	/// and red point stay as they were, but the window is still told to refresh and the loading UI
	/// is still hidden.
	/// </summary>
	private static void msg_SC_GUILD_WB_INFO_REFRESH_ACK(int iMsgID, ref CMessage msg)
	{		
		CliProto.SC_GUILD_WB_INFO_REFRESH_ACK kMsg = (CliProto.SC_GUILD_WB_INFO_REFRESH_ACK)msg;
        if(kMsg.m_Infos.m_Count > 0)
        {
            Singleton<sdGuildWorldBossMgr>.Instance.m_GuildWorldBossInfo = kMsg.m_Infos.m_Infos[0];
            Singleton<sdGuildWorldBossMgr>.Instance.CreateGuildWorldBossRedPoint(); 
        }

        if (sdGuildWorldBossControl.m_GuildWorldBossWnd != null)
        {
            sdGuildWorldBossWnd subwnd = sdGuildWorldBossControl.m_GuildWorldBossWnd.GetComponent<sdGuildWorldBossWnd>();
            if (subwnd)
            {
                subwnd.OnRecvBossInfoMsg();
            }
        }

        sdUILoading.ActiveSmallLoadingUI(false);		
	}

	/// <summary>
	/// Requests the buff for the given boss; the loading UI stays up until
	/// msg_SC_GUILD_WB_ADD_BUF_ACK runs.
	/// </summary>
	public static bool Send_CS_GUILD_WB_ADD_BUF_REQ(ulong uuWBID)
	{
		CliProto.CS_GUILD_WB_ADD_BUF_REQ kMsg = new CliProto.CS_GUILD_WB_ADD_BUF_REQ();
		kMsg.m_WBID = uuWBID;

		SDNetGlobal.SendMessage(kMsg);
		sdUILoading.ActiveSmallLoadingUI(true);	
		return true;		
	}
	
	/// <summary>
	/// On result 0 it marks the stored attack entry as buffed with the returned buff ID, refreshes
	/// the window's buff and button display and shows a success line. On any other result it only
	/// hides the loading UI.
	/// </summary>
	private static void msg_SC_GUILD_WB_ADD_BUF_ACK(int iMsgID, ref CMessage msg)
	{	
		CliProto.SC_GUILD_WB_ADD_BUF_ACK kMsg = (CliProto.SC_GUILD_WB_ADD_BUF_ACK)msg;
		if (kMsg.m_Result == 0)
		{
            if (Singleton<sdGuildWorldBossMgr>.Instance.m_GuildWorldBossInfo != null)
            {
                Singleton<sdGuildWorldBossMgr>.Instance.m_GuildWorldBossInfo.m_Atk.m_Buf = 1;
                Singleton<sdGuildWorldBossMgr>.Instance.m_GuildWorldBossInfo.m_Atk.m_BufId = kMsg.m_BuffID;

            }
            if (sdGuildWorldBossControl.m_GuildWorldBossWnd != null)
            {
                sdGuildWorldBossWnd subwnd = sdGuildWorldBossControl.m_GuildWorldBossWnd.GetComponent<sdGuildWorldBossWnd>();
                if (subwnd)
                {
                    subwnd.ReflashGuildBossPlayerBuff();
                    subwnd.ReflashBtnRmbUI();
                }
            }

			Singleton<sdUICharacter>.Instance.ShowMsgLine("鼓舞成功，祝您好運");

		}
        
		sdUILoading.ActiveSmallLoadingUI(false);
	}

	/// <summary>
	/// The boss was killed: this records the settlement type, sends the result request with 0,
	/// which also stops the main character and nearby enemies from acting, and then freezes game
	/// time.
	/// </summary>
	private static void msg_SC_GUILD_WB_KILLED_NTF(int iMsgID, ref CMessage msg)
	{	
		CliProto.SC_GUILD_WB_KILLED_NTF kMsg = (CliProto.SC_GUILD_WB_KILLED_NTF)msg;
        Singleton<sdGuildWorldBossMgr>.Instance.m_bIsKilledBoss = false;
        Singleton<sdGuildWorldBossMgr>.Instance.m_EBossJiesuanType = EBossJiesuanType.EBJ_WB_BOSS_BEKILLED;
        Send_CS_GUILD_WB_RESULT_REQ(0);
		sdTime.timeScale = 0;
	}
	
	/// <summary>
	/// Same flow as the killed notice, differing only in the settlement type EBJ_WB_BOSS_RUN.
	/// </summary>
	private static void msg_SC_GUILD_WB_RUN_NTF(int iMsgID, ref CMessage msg)
	{	
		CliProto.SC_GUILD_WB_RUN_NTF kMsg = (CliProto.SC_GUILD_WB_RUN_NTF)msg;
        Singleton<sdGuildWorldBossMgr>.Instance.m_bIsKilledBoss = false;
        Singleton<sdGuildWorldBossMgr>.Instance.m_EBossJiesuanType = EBossJiesuanType.EBJ_WB_BOSS_RUN;
        Send_CS_GUILD_WB_RESULT_REQ(0);
		sdTime.timeScale = 0;
	}

	/// <summary>
	/// Asks to enter the boss fight; msg_SC_GUILD_WB_ENTER_ACK hides the loading UI again whatever
	/// the result.
	/// </summary>
	public static bool Send_CS_GUILD_WB_ENTER_REQ(ulong uuWBID)
	{
		CliProto.CS_GUILD_WB_ENTER_REQ kMsg = new CliProto.CS_GUILD_WB_ENTER_REQ();
		kMsg.m_WBID = uuWBID;

		SDNetGlobal.SendMessage(kMsg);
		sdUILoading.ActiveSmallLoadingUI(true);	
		return true;		
	}

	/// <summary>
	/// The level is entered only when the result is 0, the boss window is open, a level item exists
	/// and the level ID is positive. If any of these fails after a result of 0, the info is still
	/// stored but no level is loaded.
	/// </summary>
	private static void msg_SC_GUILD_WB_ENTER_ACK(int iMsgID, ref CMessage msg)
	{	
		CliProto.SC_GUILD_WB_ENTER_ACK kMsg = (CliProto.SC_GUILD_WB_ENTER_ACK)msg;
        if (kMsg.m_Result == 0)
        {
            Singleton<sdGuildWorldBossMgr>.Instance.m_GuildWorldBossInfo = kMsg.m_Info;
            Singleton<sdGuildWorldBossMgr>.Instance.CreateGuildWorldBossRedPoint(); 
            if (sdGuildWorldBossControl.m_GuildWorldBossWnd != null)
            {
                sdGuildWorldBossWnd subwnd = sdGuildWorldBossControl.m_GuildWorldBossWnd.GetComponent<sdGuildWorldBossWnd>();
                if (subwnd)
                {
                    subwnd.OnRecvBossInfoMsg();
                    GuildWorldBossLevelItem bossitem = Singleton<sdGuildWorldBossMgr>.Instance.GetGuildWorldBossLevelItem();
                    if (bossitem != null)
                    {
                        int iDBossLevelId = Singleton<sdGuildWorldBossMgr>.Instance.GetLevelIDByBossTmpID();
                        if (iDBossLevelId > 0)
                        {
                            // The last decimal digit of the level ID gives the difficulty. For
                            // example, ID 10023 gives iLevelId 3, so LevelDifficulty below becomes
                            // 2.
                            int iLevelId = iDBossLevelId % 10;

                            // These steps set the current level, notify pets and tag the battle as
                            // WorldBossLevel before the fight UI and loading screen are started.
                            sdLevelInfo.SetCurLevelId(iDBossLevelId);
                            
                            Singleton<sdNewPetMgr>.Instance.OnEnterLevel();
                            Singleton<sdUICharacter>.Instance.iCurrentLevelID = iDBossLevelId;
                            Singleton<sdUICharacter>.Instance.bCampaignLastLevel = false;

                            Singleton<sdUICharacter>.Instance.SetBattleType((int)sdGameLevel.LevelType.WorldBossLevel);

                            Singleton<sdGlobalDatabase>.Instance.LevelDifficulty = iLevelId - 1;

                            // Keeps the fight UI bundle from being unloaded, then loads the fight
                            // prefab with sdGuildWorldBossWndBtn.OnLoadFightUI as its callback.
                            BundleGlobal.SetBundleDontUnload("UI/$FightUI.unity3d");
                            Singleton<sdResourceMgr>.Instance.LoadResource("UI/UIPrefab/$Fight.prefab", new ResLoadDelegate(sdGuildWorldBossWndBtn.OnLoadFightUI));

                            sdLevelLoading.ActiveLoadingUI(sdGameLevel.LevelType.GuildWorldBoss, bossitem.strDesc, null);
                            subwnd.setbossmodelVisible(false);

                            subwnd.m_bGuildWorldBossAck = true;//进入公会BOSS有响应，不使用loading进进入场景
                        }
                    }



                }
            }
        }
        else if (kMsg.m_Result == (int)(CliProto.GuildWBErr.GUILD_WB_UN_CHALLENGE))
        {
            // Reached when the server answers GUILD_WB_UN_CHALLENGE; any other failure code shows
            // no message.
            Singleton<sdUICharacter>.Instance.ShowMsgLine("你已參與過本次活動！", MSGCOLOR.Yellow);
        }
		sdUILoading.ActiveSmallLoadingUI(false);
	}

	/// <summary>
	/// When no boss info is stored, it sends nothing and just returns true. Otherwise it reports
	/// the combined damage of the main character and pets: for example, 800 plus 150 gives 950, and
	/// a negative sum becomes 0. It sends through SendMessageWaitRecv rather than raising the
	/// loading UI, then stops the player and nearby enemies.
	/// </summary>
	public static bool Send_CS_GUILD_WB_RESULT_REQ(int bResult)
	{
        if (Singleton<sdGuildWorldBossMgr>.Instance.m_GuildWorldBossInfo != null)
        {
            CliProto.CS_GUILD_WB_RESULT_REQ kMsg = new CliProto.CS_GUILD_WB_RESULT_REQ();
            kMsg.m_WBID = Singleton<sdGuildWorldBossMgr>.Instance.m_GuildWorldBossInfo.m_WBDBID;
            kMsg.m_Result = bResult;
            kMsg.m_Damage = Singleton<sdGuildWorldBossMgr>.Instance.GetMainCharDmg() + Singleton<sdGuildWorldBossMgr>.Instance.GetAllPetDmg();
            if (kMsg.m_Damage < 0) kMsg.m_Damage = 0;
            m_iGWbAttackValue = kMsg.m_Damage;

			// Fills the request's item-use record from the pet drug use counts.
			sdActGameMsg.SetPetDrugUseTimes (ref kMsg.m_UseItem);			
			SDNetGlobal.SendMessageWaitRecv (kMsg, (int)CliProto.EN_CliProto_MessageID.SCID_GUILD_WB_RESULT_ACK);

            MonsterStopAttack();
        }
		return true;
		
	}

	/// <summary>
	/// On result 0 it stores the new info, flags the HP reset, fills the card and settlement data
	/// and opens the award dialog. Any other result leaves all state unchanged. No loading UI is
	/// hidden here.
	/// </summary>
	private static void msg_SC_GUILD_WB_RESULT_ACK(int iMsgID, ref CMessage msg)
	{	
		CliProto.SC_GUILD_WB_RESULT_ACK kMsg = (CliProto.SC_GUILD_WB_RESULT_ACK)msg;
		if (kMsg.m_Result == 0)
		{
			Singleton<sdGuildWorldBossMgr>.Instance.m_GuildWorldBossInfo = kMsg.m_Info;
            Singleton<sdGuildWorldBossMgr>.Instance.CreateGuildWorldBossRedPoint(); 
		    bNeedResetGuildWorldBossHP = true;
            Singleton<sdGuildWorldBossMgr>.Instance.SetGuildWorldBossCardInfo();
            Singleton<sdUICharacter>.Instance.SetGuildWorldBossJiesuanInfo();
            Singleton<sdUICharacter>.Instance.ShowGuildWorldBossAwardMsgDlg(true);
            if (sdGuildWorldBossControl.m_GuildWorldBossWnd != null)
            {
                sdGuildWorldBossWnd subwnd = sdGuildWorldBossControl.m_GuildWorldBossWnd.GetComponent<sdGuildWorldBossWnd>();
                if (subwnd)
                {
                    subwnd.OnRecvBossInfoMsg();
                }
            }
					
		}
	}

	/// <summary>
	/// The loading UI is shown before sending here, the reverse of the order in the other requests;
	/// the ATKLIST reply hides it.
	/// </summary>
	public static bool Send_CS_GUILD_WB_GUILD_ATKLIST_REQ(ulong uuWBID, ulong uuGuildID)
	{
        CliProto.CS_GUILD_WB_GUILD_ATKLIST_REQ kMsg = new CliProto.CS_GUILD_WB_GUILD_ATKLIST_REQ();
		kMsg.m_WBID = uuWBID;
		kMsg.m_GuildID = uuGuildID;

		sdUILoading.ActiveSmallLoadingUI(true);	
		SDNetGlobal.SendMessage(kMsg);
		return true;
	}

	/// <summary>
	/// On success the rank list is rebuilt from scratch: it is cleared, m_AtkNum entries are copied
	/// in, and the list is sorted with worldBossAtkInfoSort before the detail window redraws.
	/// </summary>
	private static void msg_SC_GUILD_WB_GUILD_ATKLIST_ACK(int iMsgID, ref CMessage msg)
	{	
	    CliProto.SC_GUILD_WB_GUILD_ATKLIST_ACK kMsg = (CliProto.SC_GUILD_WB_GUILD_ATKLIST_ACK)msg;
		if (kMsg.m_Result == 0)
		{
            Singleton<sdGuildWorldBossMgr>.Instance.m_AtkInfoList.Clear();

            for (int i = 0; i < kMsg.m_Info.m_AtkNum; i++)
			{
                WorldBossAtkInfo AtkInfo = new WorldBossAtkInfo();
                AtkInfo.m_Id = kMsg.m_Info.m_Atklist[i].m_Id;
                // Names arrive as byte arrays decoded as UTF-8; trailing NUL padding is trimmed
                // off.
                AtkInfo.m_strNm = System.Text.Encoding.UTF8.GetString(kMsg.m_Info.m_Atklist[i].m_Nm).Trim('\0');
                AtkInfo.m_Job = kMsg.m_Info.m_Atklist[i].m_Job;
                AtkInfo.m_Mlv = kMsg.m_Info.m_Atklist[i].m_Mlv;
                AtkInfo.m_Dmg = kMsg.m_Info.m_Atklist[i].m_Dmg;
                AtkInfo.m_Buf = kMsg.m_Info.m_Atklist[i].m_Buf;
                AtkInfo.m_BufId = kMsg.m_Info.m_Atklist[i].m_BufId;
                AtkInfo.m_Rank = kMsg.m_Info.m_Atklist[i].m_Rank;
                Singleton<sdGuildWorldBossMgr>.Instance.m_AtkInfoList.Add(AtkInfo);
			}
            Singleton<sdGuildWorldBossMgr>.Instance.m_AtkInfoList.Sort(WorldBossAtkInfo.worldBossAtkInfoSort);
            if (sdGuildWorldBossControl.m_GuildWorldBossDetailWnd != null)
            {
                sdGuildWorldBossDetailWnd subwnd = sdGuildWorldBossControl.m_GuildWorldBossDetailWnd.GetComponent<sdGuildWorldBossDetailWnd>();
                if (subwnd)
                {
                    subwnd.ReflashRankListUI();
                }
            }
		}
		
		sdUILoading.ActiveSmallLoadingUI(false);
	}

    /// <summary>
    /// Applies the stay and skill-limit debuffs to the main character and to each enemy returned by
    /// FindActor, called from the main character's position with 10000f among its arguments.
    /// </summary>
    public static void MonsterStopAttack()
    {
        sdMainChar mainactor = Singleton<sdGlobalDatabase>.Instance.mainChar;

        mainactor.AddDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_STAY, false);
        mainactor.AddDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_LIMIT_SKILL, false);

        ActorList actorList = sdGameLevel.instance.actorMgr.FindActor(mainactor, ESkillObjType.SKILL_OBJ_ENEMY, mainactor.transform.position, Vector3.zero,
                                                                         1, 0, 10000f, true);
        if (actorList != null)
        {
            for (int i = 0; i < actorList.Count; ++i)
            {
                sdActorInterface actor = actorList[i];

                actor.AddDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_STAY, false);
                actor.AddDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_LIMIT_SKILL, false);
            }
        }
    }
}
