/*
 * Client-side singleton that keeps the local player's team state: the current team, level and
 * scene, received invites, 3v3/4v4 PVP statistics and results, team-challenge ranking, buff and
 * ticket data, and guild-war camp flag information. Outgoing team actions are forwarded to
 * sdTeamMsg, and scene rules are read from sdConfDataMgr copy entries, whose SceneType field
 * splits scenes into challenge and ordinary ones. RefreshTicket must resolve the ticket item IDs
 * from config before counting them in the bag. GameStart hooks the main character's death event,
 * and ClearData resets the per-match network state.
 */
using System;
using System.Collections.Generic;
using System.Text;
using static CliProto;
using System.Collections;
using static HeaderProto;
/// <summary>
/// 客户端队伍管理
/// </summary>
public class sdTeamMgr : Singleton<sdTeamMgr>
{
	/// <summary>
	/// Sent with the team ID when LeaveTeam asks the server to leave.
	/// </summary>
	public EDSTeamType m_eTeamType = EDSTeamType.DSTEAM_TYPE_PVP3V3;    //要创建的队伍类型
	public Dictionary<int, int> sceneList = new Dictionary<int, int>();
	public bool m_bCrossServer = false;

    public SC_TEAM_ENGGAME_DROP_NTF itemInfo = null;
    public SC_CHAOS_CAMP_NTF campInfo = null;

    public bool bInGame = false;

	/// <summary>
	/// Backing value for Ticket; writing through the property also updates the PVE new-info marker.
	/// </summary>
	int ticket;
	public int Ticket
	{
		get { return ticket; }
		set
		{
			ticket = value;
			// Ten or more tickets raises the PVE new-info marker, so a count of 9 clears it and 10
			// creates it.
			if (ticket >= 10)
			{
				Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Type_PVE);
			}
			else
			{
				Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_PVE);
			}
		}
	}

    /// <summary>
    /// PVP result rows collected through AddTeamPvpResult and emptied only by ClearPvpResult.
    /// </summary>
    List<TeamPVPReult> resultList = new List<TeamPVPReult>();

    public sdTeamInvitePanel invitePanel;
    /// <summary>
    /// Filled by AddInvite and pruned by RemoveInvite; GetAllInvite hands out this same list
    /// instance, not a copy.
    /// </summary>
    public List<TeamInvite> inviteList = new List<TeamInvite>();
    //邀请列表

    ulong teamId;
    int levelId;
    int senceId;
    int teamCount;
    int limitLv;
    
    /// <summary>
    /// 当前正在其中的房间ID
    /// </summary>
    public ulong CurTeamId
    {
        get { return teamId; }
        set { teamId = value; }
    }
    /// <summary>
    /// 当前正在进入的关卡ID
    /// </summary>
    public int CurLevelId
    {
        get { return levelId; }
        set { levelId = value; }
    }
    /// <summary>
    /// 当前正在进入的场景ID
    /// </summary>
    public int CurSenceId
    {
        get { return senceId; }
        set { senceId = value; }
    }
    /// <summary>
    /// 当前队伍人数 
    /// </summary>
    public int CurTeamNum
    {
        get { return teamCount; }
        set { teamCount = value; }
    }
    /// <summary>
    /// 当前进入的场景进入等级限制
    /// </summary>
    public int CurLimitLv
    {
        get { return limitLv; }
        set { limitLv = value; }
    }




    /// <summary>
    /// 队友信息
    /// </summary>
    public SRoleRsServerInfo[] teamerInfo;

	 /// <summary>
    /// 4V4匹配成功信息
    /// </summary>
    public CliProto.SC_CAMP_MATCH_NTF pvpInfo;


	/// <summary>
	/// Fixed-size ID buffers for allies and enemies; nothing in this class resizes or fills them.
	/// </summary>
	public ulong[] teamerID = new ulong[4];
	/// <summary>
	/// 敌人队伍信息
	/// </summary>
	public ulong[] enemyTeamerID = new ulong[5];


    //////////////////////////////////////////////////////////////////////////
    // 来自网络
    public bool bRandom = false;

    /// <summary>
    /// 婚礼的请帖ID
    /// </summary>
    public int ticketId = 0;

    /// <summary>
    /// 队伍列表请求得到的数量
    /// </summary>
    public int m_teamlstCount = 0;

    /// <summary>
    /// 队伍列表请求得到的数据
    /// </summary>
    public SC_TEAM_BROADCAST_NTF_PKG[] m_teamList = null;
    //////////////////////////////////////////////////////////////////////////

    public List<SMonsterAppearInfo> m_lstnetMonster = new List<SMonsterAppearInfo>();

	/// <summary>
	/// 只有队伍变化才会有通知
	/// </summary>
	public TeamInfoEvent m_teamInfoEvent = null;

	/// <summary>
	/// 积分赛广播
	/// </summary>
	public SC_CROSS_PVPRESULT_NTF	m_cross_pvpresult_ntf = null;

    /// <summary>
    /// Cleared back to false by ClearData at the end of a match.
    /// </summary>
    public bool m_bLevelLoaded = false;

    /// <summary>
    /// Chosen by SetCreateTeamSceneType from the scene's SceneType and put back to PVE by
    /// ResetCreateTeamSceneType, which LeaveTeam calls.
    /// </summary>
    public EDSTeamSceneType CreateTeamType = EDSTeamSceneType.EDSTeamSceneType_PVE;

    public STeamChRankAck m_TeamChallengeAllRankInfo = null;
    public STeamChRankAck m_TeamChallengeSigleRankInfo = null;
    public STeamChBuyBuffInfo m_TeamChallengeSelfBuffList = null;
    public STeamChBuyTimeInfo m_TeamChallengeSelfTime = null;
    public int m_TeamChallengeHasKillBossNums = 0;
    public int m_TeamChallengeHasBuyTimeCount = 0;
    public int m_TeamChallengeTicket = 0;
    public int m_TeamChallengeTicketID = 0;

    /// <summary>
    /// 4V4PVP奖项
    /// </summary>
    public int m_Rank = 0;
    public int m_PreRank = 0;
    public int m_pkTimes = 0;
    public int numWin = 0;
    public int numLose = 0;
    public int numTie = 0;
    public int m_PvPPoint = 0;
    public int selfCamp = 0;
    public int getPoint = 0;

    public int rewardFlag = 0;
    public string enemyName = "";

    public bool m_bSendMoveSync = true;

    // 挑战赛副本ID
    public int TeamChallangeSceneId = 2001;

    // 分数
    public int[] m_teamScore = new int[2];

    /// <summary>
    /// Drops the cached team-challenge buff and time purchase data so it can be fetched again.
    /// </summary>
    public void ResetBuyBuffState()
    {
        m_TeamChallengeSelfBuffList = null;
        m_TeamChallengeSelfTime = null;
    }

    /// <summary>
    /// Zeroes the challenge boss-kill and bought-time counters.
    /// </summary>
    public void ResetTeamChallengeKillBossAndBuyTimeCountInfo()
    {
        m_TeamChallengeHasKillBossNums = 0;
        m_TeamChallengeHasBuyTimeCount = 0;
    }



	/// <summary>
	/// Invokes the team-change callback only when one is subscribed, so an empty event is a no-op.
	/// </summary>
	public void NotifyTeamInfoEvent()
	{
		if (m_teamInfoEvent != null) {
			m_teamInfoEvent();
		}
	}

    // 获取到挑战赛的门票ID
    public void GetTeamChallengeTicketId()
    {
        // Once an ID is cached, the method skips the config scan and sets the challenge ticket
        // count to 0; RefreshTicket then overwrites that count from the bag.
        if (m_TeamChallengeTicketID != 0)
        {
            m_TeamChallengeTicket = 0;
            return;
        }
        Hashtable copyList = sdConfDataMgr.Instance().GetCopyList();
        if (copyList.Count > 0)
        {
            IDictionaryEnumerator it = copyList.GetEnumerator();

            while (it.MoveNext())
            {
                int key = int.Parse(it.Key.ToString());
                sdHashtable data = sdConfDataMgr.Instance().GetCopyInfo(key);
                // A nonzero SceneType marks a challenge scene; its CostItemID is taken from
                // whichever such entry the Hashtable enumeration yields first.
                bool bShowLevel = (int)data["SceneType"] == 0 ? false : true;
                if (!bShowLevel)
                {
                    continue;
                }

                m_TeamChallengeTicketID = int.Parse(data["CostItemID"].ToString());
                break;
            } 
        }
    }

    // 门票数: 背包中两种门票物品的个数, 背包变化时刷新
    public void RefreshTicket()
    {
        // Both ID lookups have to run before the item counts, because GetItemCount is queried with
        // ticketId and m_TeamChallengeTicketID.
        GetTicketId();
        GetTeamChallengeTicketId();
        // Assigning through the property rather than the field keeps the PVE new-info marker in
        // step with the bag count.
        Ticket = Singleton<sdGameItemMgr>.Instance.GetItemCount(ticketId);
        m_TeamChallengeTicket = Singleton<sdGameItemMgr>.Instance.GetItemCount(m_TeamChallengeTicketID);
    }

    // 获取到婚礼的门票ID
    public void GetTicketId()
    {
        // Same caching rule as GetTeamChallengeTicketId, but for the other ticket kind.
        if (ticketId != 0)
        {
            Ticket = 0;
            return;
        }
        Hashtable copyList = sdConfDataMgr.Instance().GetCopyList();
        if (copyList.Count > 0)
        {
            IDictionaryEnumerator it = copyList.GetEnumerator();

            while (it.MoveNext())
            {
                int key = int.Parse(it.Key.ToString());
                sdHashtable data = sdConfDataMgr.Instance().GetCopyInfo(key);
                // Mirror of the challenge lookup: scenes with nonzero SceneType are skipped, so
                // the first zero-SceneType entry supplies ticketId.
                bool bShowLevel = (int)data["SceneType"] == 0 ? false : true;
                if (bShowLevel)
                {
                    continue;
                }

                ticketId = int.Parse(data["CostItemID"].ToString());
                break;
            }
        }
    }

    public void AddInvite(SC_TEAM_INVITE_NTF msg)
    {
        TeamInvite info = new TeamInvite();
        // The role name arrives as a fixed-size UTF-8 byte buffer, so padding NUL characters are
        // trimmed off after decoding.
        info.name = Encoding.UTF8.GetString(msg.m_RoleName).Trim('\0');
        info.senceId = msg.m_SceneID;
        info.teamId = msg.m_TeamID;
        info.type = msg.m_Type;
        info.lv = msg.m_RoleLevel;

		// Shows a yellow chat line built from the TeamInvite1 format string and the inviter's name
		// before the invite is stored.
		Singleton<sdUICharacter>.Instance.ShowMsgLine(string.Format(sdConfDataMgr.Instance().GetShowStr(@"TeamInvite1"), info.name),UnityEngine.Color.yellow);
		inviteList.Add(info);
	}

	public void RemoveInvite(ulong teamId,bool bSend)
	{
		// Only the first invite with a matching team ID is removed; breaking right after RemoveAt
		// keeps the cached count from indexing past the shrunken list.
		for (int i = inviteList.Count, j = 0; j < i; j++)
		{
			if (inviteList[j].teamId == teamId)
			{
				// With bSend true, the server is told about the removal, using the stored scene,
				// team, name and type of that invite.
				if(bSend)
					sdTeamMsg.notifyRemoveInvite(inviteList[j].senceId,inviteList[j].teamId,inviteList[j].name,(EDSTeamType)inviteList[j].type);

				inviteList.RemoveAt(j);
				break;
            }
		}

		// The invite window is redrawn even when no invite matched.
		if (invitePanel != null)
			invitePanel.ShowWnd();
	}

    public List<TeamInvite> GetAllInvite()
    {
        return inviteList;
    }

    /// <summary>
    /// Invites store their type as an int, so the enum is cast before comparing.
    /// </summary>
    public bool HasInvite(EDSTeamType type)
    {
        for (int i = 0; i < inviteList.Count; i++)
        {
            if (inviteList[i].type == (int)type)
            {
                return true;
            }
        }
        return false;
    }

	// 设置要创建房间的副本类型 走2类流程的就是婚宴和至尊神坛
	public void SetCreateTeamSceneType(int sceneID, bool bNeedLevelType = false)
	{
		// When bNeedLevelType is true, the call does nothing unless the current level is PVE, and
		// CreateTeamType keeps its old value.
		if (bNeedLevelType && sdGameLevel.instance.levelType != sdGameLevel.LevelType.PVE)
		{
			return;
		}

		sdHashtable data = sdConfDataMgr.Instance().GetCopyInfo(sceneID);
		if (data == null)
		{
			return;
		}
		// Example: a scene whose SceneType is 2 sets Challenge, and SceneType 0 sets PVE. A scene
		// with no config entry returns early and leaves the previous type unchanged.
		bool bNeedTicket = (int)data["SceneType"] == 0 ? false : true;
		// 只有这2类副本不同当成一般副本走 走挑战模式
		if (bNeedTicket)
		{
			// 挑战
			CreateTeamType = EDSTeamSceneType.EDSTeamSceneType_Challenge;
		}
		else
		{
			// 一般
			CreateTeamType = EDSTeamSceneType.EDSTeamSceneType_PVE;
		}
	}

	// 重设要创建队伍的副本类型
	public void ResetCreateTeamSceneType()
	{
		CreateTeamType = EDSTeamSceneType.EDSTeamSceneType_PVE;
	}

    public void CreateTeam(int sceneID, EDSTeamType type)
    {
		// The scene type is recorded before the create request is sent.
		SetCreateTeamSceneType(sceneID);
		sdTeamMsg.notifyCreateTeam(sceneID, type);
    }

    public void RandomTeam()
    {
		// Random matching uses the stored current scene ID, not a parameter.
		SetCreateTeamSceneType(senceId);
		sdTeamMsg.notifyRandomTeam(senceId);
    }

    public void RandomInTeam()
    {
        sdTeamMsg.notifyRandomInTeam(senceId);
    }

    public void BeginGame(int sceneID, ulong teamID,EDSTeamType type)
    {
		sdTeamMsg.notifyBeginGame(sceneID, teamID,type);
    }

    public void LeaveTeam()
    {
        // The creation scene type goes back to PVE before the leave request is sent.
        ResetCreateTeamSceneType();
        sdTeamMsg.notifyLeaveTeam(teamId,m_eTeamType);
    }

	public void LeaveWait()
	{
		sdTeamMsg.notifyLeaveWait(senceId);
	}

	public void GameStart()
	{
		// The death callback KillMe fires from the main character's NotifyKilled event once the
		// game is marked as started.
		Singleton<sdGlobalDatabase>.Instance.mainChar.NotifyKilled += KillMe;
		bInGame = true;
	}

    void OnLoadGuildWarFlag(ResLoadParams param, UnityEngine.Object obj)
    {
        // Spawns the loaded effect at the position carried in param, and sdAutoDestory removes it
        // after 4 seconds.
        var objEffect = UnityEngine.Object.Instantiate(obj, param.pos, UnityEngine.Quaternion.identity) as UnityEngine.GameObject;

        var bulletLife = objEffect.AddComponent<sdAutoDestory>();
        bulletLife.Life = 4.0f;
    }

    public void KillChar(sdActorInterface actor)
    {
        // Looks up the killed actor's DBID among the camp flag holders. When the holder's flag
        // buff equals either guild flag entry, an effect is loaded at the actor's position, and
        // the scan stops at the first DBID match.
        for (int i = 0; i < Singleton<sdTeamMgr>.Instance.campFlagInfo.m_Count; ++i)
        {
            sdActorInterface killer = actor;
            sdGameActor charactor = (sdGameActor)killer;

            if (charactor.DBID == Singleton<sdTeamMgr>.Instance.campFlagInfo.m_CampFlags[i].m_RoleDBID)
            {
                if (Singleton<sdTeamMgr>.Instance.campFlagInfo.m_CampFlags[i].m_FlagBuffId == Singleton<sdGuildManager>.Instance.m_guildFlag[0])
                {
                    ResLoadParams param = new ResLoadParams();
                    param.pos = charactor.transform.position;
                    Singleton<sdResourceMgr>.Instance.LoadResource("Effect/MainChar/$Buff/Fx_Zhanchangqizhi_red_xiaoshi.prefab", OnLoadGuildWarFlag, param);
                }
                else if (Singleton<sdTeamMgr>.Instance.campFlagInfo.m_CampFlags[i].m_FlagBuffId == Singleton<sdGuildManager>.Instance.m_guildFlag[1])
                {
                    ResLoadParams param = new ResLoadParams();
                    param.pos = charactor.transform.position;
                    Singleton<sdResourceMgr>.Instance.LoadResource("Effect/MainChar/$Buff/Fx_Zhanchangqizhi_red_xiaoshi.prefab", OnLoadGuildWarFlag, param);
                }
                break;
            }
        }
    }

	void KillMe(sdActorInterface actor)
	{
		// 死亡消息
		sdGameLevel.LevelType eLevelType = sdGameLevel.instance.levelType;
		// Whatever the level type, the main character's death shows the SelfDead team result.
		Singleton<sdUICharacter>.Instance.ShowTeamResult(TeamResultType.SelfDead);
	}

	/// <summary>
	/// 字符串10:00转换成long
	/// </summary>
	long StringToLong(string t)
	{
		// Expects an "H:M" string; "10:30" gives 10*3600 + 30*60 = 37800 seconds since midnight,
		// and seconds are not read.
		string[] s= t.Split(':');
		long hourSeconds = long.Parse(s[0]) * 3600;// H
		long minuteSeconds = long.Parse(s[1])*60;// M
		return hourSeconds + minuteSeconds;
	}

	/// <summary>
	/// 检察时间段
	/// </summary>
	/// <returns>1在时间段内,其他不再时间段内</returns>
	bool CheckInTime(long startTime, long stopTime)
	{
		System.DateTime date = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;
		// Server time converted to seconds since midnight; both bounds are inclusive, so with
		// 36000 to 37800 the times 10:00:00 and 10:30:00 both count as inside.
		ulong timeTotal = ((ulong)date.Hour * 3600) + ((ulong)date.Minute * 60) + (ulong)date.Second;
		if (timeTotal > (ulong)stopTime)
			return false;
		if (timeTotal < (ulong)startTime)
			return false;
		return true;
	}

	/// <summary>
	/// 检察PVP是否开启
	/// </summary>
	/// <returns> True 已开启 </returns>
	public bool IsPvpOpen()
	{
		// 如果在活动中心包中时间不匹配返回false
		for (int i = 0; i < sdConfDataMgr.Instance().m_actCenterDB.Count; i++)
		{
			ActCenterItem tempActCenter = sdConfDataMgr.Instance().m_actCenterDB[i];
			// For activity-center entry 1012, today's per-weekday open setting must equal 1, or
			// PVP is closed regardless of the time window.
			if (tempActCenter.iActID == 1012)
			{
				System.DateTime date = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;
				System.DayOfWeek datel = date.DayOfWeek;
				int m_iOpenTimeId = 0;
				int playerLevel = Singleton<sdGlobalDatabase>.Instance.mainChar.Property.Level;
				if (datel == System.DayOfWeek.Sunday)
				{
					m_iOpenTimeId = tempActCenter.iOpenTime7;
				}
				else if (datel == System.DayOfWeek.Monday)
				{
					m_iOpenTimeId = tempActCenter.iOpenTime1;
				}
				else if (datel == System.DayOfWeek.Tuesday)
				{
					m_iOpenTimeId = tempActCenter.iOpenTime2;
				}
				else if (datel == System.DayOfWeek.Wednesday)
				{
					m_iOpenTimeId = tempActCenter.iOpenTime3;
				}
				else if (datel == System.DayOfWeek.Thursday)
				{
					m_iOpenTimeId = tempActCenter.iOpenTime4;
				}
				else if (datel == System.DayOfWeek.Friday)
				{
					m_iOpenTimeId = tempActCenter.iOpenTime5;
				}
				else if (datel == System.DayOfWeek.Saturday)
				{
					m_iOpenTimeId = tempActCenter.iOpenTime6;
				}

				if (m_iOpenTimeId != 1)
				{
					// 如果不在活动时间内
					return false;
				}
			}
		}
		// Row 1 of the team PVP time table supplies the daily Start and Stop strings; without that
		// row the method returns false.
		sdHashtable data = sdConfDataMgr.Instance().GetTeamPvpTime(1);
		if (data != null)
		{
			// 获取当前服务器时间
			// 判断时间
			long startTime = StringToLong(data["Start"].ToString());
			long stopTime = StringToLong(data["Stop"].ToString());
			if (CheckInTime(startTime, stopTime))
			{
				// 检查相关开放条件
				for (int i = 0; i < sdConfDataMgr.Instance().m_actCenterDB.Count; i++)
				{
					ActCenterItem tempActCenter = sdConfDataMgr.Instance().m_actCenterDB[i];
					// Inside the window, the first 1012 entry whose open level the main character
					// has reached makes PVP open.
					if (tempActCenter.iActID == 1012 && Singleton<sdGlobalDatabase>.Instance.mainChar != null && Singleton<sdGlobalDatabase>.Instance.mainChar.Level >= tempActCenter.iOpenLevel)
					{
						return true;
					}
				}
			}
		}
		// 默认返回
		return false;
	}

	public void RefreshTeamPVPInfo(S3V3RoleInfo info)
	{
		numWin = info.m_Win;
		numLose = info.m_Lose;
		// The old rank is kept in m_PreRank before the server's new rank overwrites m_Rank, so the
		// two can be compared afterwards.
		m_PreRank = m_Rank;
		m_Rank = info.m_Rank;
		m_pkTimes = info.m_AvaTimes;
		m_PvPPoint = info.m_Point;
		numTie = info.m_Tie;
		rewardFlag = info.m_RewardFlag;
	}

	public void ClearPvpResult()
	{
		resultList.Clear();
	}

	public void AddTeamPvpResult(TeamPVPReult result)
	{
		resultList.Add(result);
	}

	public List<TeamPVPReult> GetPvpResult()
	{
		return resultList;
	}

	public void ClearData()
	{
		// Resets per-match network data. Team-challenge data, PVP statistics and invites are left
		// untouched.
		selfCamp = 0;
		ticketId = 0;
		m_teamlstCount = 0;
		m_teamList = null;
		pvpInfo = null;
		teamerInfo = null;
		campInfo = null;
        campFlagInfo = null;
		m_lstnetMonster.Clear();
		m_bLevelLoaded = false;
		m_bSendMoveSync = true;
	}

	public void Init()
	{
		// Both camps' scores start from zero.
		Singleton<sdTeamMgr>.Instance.m_teamScore[0] = 0;
		Singleton<sdTeamMgr>.Instance.m_teamScore[1] = 0;
	}

    /// <summary>
    /// Filled from the server's camp flag notification; GetRivalFlag treats null as having no
    /// flags.
    /// </summary>
    public SC_5V5_CAMP_FLAG_NTF campFlagInfo = null;		// 阵营互杀旗帜信息

	public void SetRollMsgTip(int error, ulong DBID, ref string msg)
	{
		// Only error code 5 during a guild war can change the message. If the rolled-for DBID
		// holds any nonzero flag buff, msg becomes the guildnotroll key; otherwise the caller's
		// msg is kept.
		if (error == 5 && sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar)
		{
		bool bRival = false;
		for (int i = 0; i < Singleton<sdTeamMgr>.Instance.campFlagInfo.m_Count; ++i)
		{
			if (Singleton<sdTeamMgr>.Instance.campFlagInfo.m_CampFlags[i].m_RoleDBID == DBID && Singleton<sdTeamMgr>.Instance.campFlagInfo.m_CampFlags[i].m_FlagBuffId != 0)
			{
				bRival = true;
				break;
			}
		}

		if (bRival)
		{
			msg = "guildnotroll";
		}
		}
	}

	public bool GetRivalFlag(ulong dbid)
	{
		// Outside a guild war, or before flag data arrives, nobody is a rival.
		if (campFlagInfo == null || sdGameLevel.instance.levelType != sdGameLevel.LevelType.GuildWar)
			return false;

		for (int i = 0; i < campFlagInfo.m_Count; ++i)
		{
			if (dbid == campFlagInfo.m_CampFlags[i].m_RoleDBID)
			{
                // Picks the flag entry opposite the own camp: selfCamp 0 reads m_guildFlag[1] and
                // selfCamp 1 reads m_guildFlag[0]. The first DBID match decides the result.
                int nFlag = Singleton<sdGuildManager>.Instance.m_guildFlag[(Singleton<sdTeamMgr>.Instance.selfCamp + 1) % 2];
                if (nFlag == campFlagInfo.m_CampFlags[i].m_FlagBuffId)
                    return true;
                else
                    return false;
			}
		}
		return false;
	}

    /// <summary>
    /// 是否可以进入战场
    /// </summary>
    /// <returns></returns>
    public bool IsLevelLimit()
    {
        bool bCanFight = false;
        // If the challenge scene has no config entry, the required level stays 0, so any character
        // passes.
        sdHashtable data = sdConfDataMgr.Instance().GetCopyInfo(Singleton<sdTeamMgr>.Instance.TeamChallangeSceneId);
        int roleLevel = 0;
        if (data != null)
        {
            roleLevel = int.Parse(data["RoleLevel"].ToString());
        }
        int mainCharLevel = Singleton<sdGlobalDatabase>.Instance.mainChar.Level;
        if (mainCharLevel >= roleLevel)
        {
            bCanFight = true;
        }
        return bCanFight;
    }

    /// <summary>
    /// 门票是否足够
    /// </summary>
    /// <returns></returns>
    public bool IsTicketsNeedToFight()
    {
        bool bCanFight = false;
        // Likewise, a missing config entry means a cost of 0, so any ticket count, even 0, is
        // enough.
        sdHashtable data = sdConfDataMgr.Instance().GetCopyInfo(Singleton<sdTeamMgr>.Instance.TeamChallangeSceneId);
        int costItemCount = 0;
        if (data != null)
        {
            costItemCount = int.Parse(data["CostItemCount"].ToString());
        }
        int ticketCount = Singleton<sdTeamMgr>.Instance.m_TeamChallengeTicket;
        if (ticketCount >= costItemCount)
        {
            bCanFight = true;
        }
        return bCanFight;
    }

}
