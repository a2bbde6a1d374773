/*
 * Keeps the client's copy of the player's guild and of the public guild lists, and turns server
 * results into list changes, sorts, popup messages and red-dot notices. Incoming data is written
 * directly into the public fields and lists. A Refresh_ method or a sort method then raises the
 * matching event delegate so that subscribed windows redraw. The sort methods pick a static
 * comparer from the current sort-type field and always sort in the comparer's order. The ascend
 * flags are applied later, when a displayed row index is mapped back to a list index. War
 * schedules are loaded once from config and compared with server time on a fixed day in 1980, so
 * only the time of day counts.
 */
using System;
using System.Text;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using static HeaderProto;

/// <summary>
/// 公会管理器
/// </summary>
public class sdGuildManager :  Singleton<sdGuildManager>
{
    public string m_name = string.Empty;
    
    public string m_declaration = string.Empty;

    public string m_notice = string.Empty;

    /// <summary>
    /// Update treats the player as being in a guild only when both this and m_ID are nonzero; Clear
    /// sets both back to 0.
    /// </summary>
    public ulong m_DBID = 0;
	public uint  m_ID = 0;

    public ushort m_level = 0;

    public ushort m_members = 0;
    
    public ushort m_membersMax = 0;

    public bool m_bGuildWarCrossServer;
    
    public uint m_attackMax = 0;

    public uint m_activity = 0;

    public uint m_reputation = 0;

    public uint m_contribution = 0;

    public uint m_contributionMax = 0;

    public int m_dayActivity = 0;

    public int m_MineBuff = 0;
    
    /// <summary>
    /// SendApplyMessage checks this rank before it sends anything. AdjustPos and Impeach rewrite it
    /// when the local player's rank changes.
    /// </summary>
    public EGuildPosition m_position = EGuildPosition.EGuildPosition_Common;

    public ushort m_nApply = 0;

    public uint m_MineSelfGuildRank = 0;

    public int m_HoldPartyTimes = 0;

    public int m_JoinPartyTimes = 0;

    /// <summary>
    /// One sort type drives both the full guild list and the search-result list, in SortGuildList
    /// and SortGuildFindList.
    /// </summary>
    public ESortType m_Guildlist_sortType = ESortType.EST_ID;

    /// <summary>
    /// The lists are never reversed. When this is false, SelectGuild reads row i from index
    /// count-1-i. With 5 entries, row 0 maps to index 4.
    /// </summary>
    public bool m_Guildlist_sortAscend = true;

    public bool m_Member_sortAscend = true;

    /// <summary>
    /// SendApplyMessage uses the same reversed mapping as SelectGuild when this is false, so the
    /// request goes to the applicant the user actually sees in that row.
    /// </summary>
    public bool m_Apply_sortAscend = true;

    public EMemberSort m_Member_sortType = EMemberSort.EMS_POSITION;

    public EApplySort m_Apply_sortType = EApplySort.EAS_LEVEL;

    /// <summary>
    /// m_guildlist holds the full listing and m_guildFoundlist holds search results. JoinGuild and
    /// SelectGuild choose between them by the state of the view window.
    /// </summary>
    public List<SGuildListInfo> m_guildlist = new List<SGuildListInfo>();

    public List<SGuildListInfo> m_guildFoundlist = new List<SGuildListInfo>();

    public List<stGuildMember> m_memberList = new List<stGuildMember>();

    /// <summary>
    /// Pending applicants. JoinGuildAck removes one by role ID on an OK result, and
    /// JoinGuildClearAck empties the list.
    /// </summary>
    public List<stGuildMember> m_memberApplyList = new List<stGuildMember>();

    public EGuildListResult m_eGuildListResult = EGuildListResult.EGuildListResult_OK;

    public List<stGuildLog> m_guildLogs = new List<stGuildLog>();

    public List<stParty> m_lstParty = new List<stParty>();

    /// <summary>
    /// Clear reads this list to find each tech buff to remove, so the list must still be filled
    /// when Clear starts.
    /// </summary>
    public List<SGuildTech> m_lstTech = new List<SGuildTech>();

    public List<SGuildDayActivityGift> m_lstDayActivityGift = new List<SGuildDayActivityGift>();

    public List<SGuildShopGood> m_lstGood = new List<SGuildShopGood>();

    public Hashtable m_redPoint = new Hashtable();

    /// <summary>
    /// Each Refresh_ method invokes its delegate only when a handler is attached.
    /// </summary>
    public RefreshListEvent RefreshList;

    public RefreshMemberEvent RefreshMember;

    public RefreshMemberApplyEvent RefreshMemberApply;

    public RefreshGuildBaseInfoEvent RefreshBaseInfo;

    public RefreshGuildLogEvent RefreshGuildLog;

    public GuildListSortEvent GuildListSort;

    public RefreshPartyEvent RefreshParty;

    public RefreshTechEvent RefreshTech;

    public RefreshSkillEvent RefreshSkill;

    public RefreshDayActivityGiftEvent RefreshDayActivityGift;

    public TechUpEvent TechUp;

    public uint m_nPrayTime = 0;
    
    public uint m_nPrayMaxTime = 0;

    public ushort m_nGuildlistPage = 0;

    public long m_ShopRefreshTime = 0;

    /// <summary>
    /// Weekly war windows in config order. GetWarTimeStr expects them sorted by weekday and then by
    /// start time.
    /// </summary>
    public List<stGuildWarTime> m_lstGuildWarTime = new List<stGuildWarTime>();

    /// <summary>
    /// Season ranges stored as month/day pairs on the year 1980. That year is a leap year, so 29
    /// February builds without error.
    /// </summary>
    public List<stGuildWarTime> m_lstSeasonWarTime = new List<stGuildWarTime>();

    public bool m_bReceiveResult = false;

    public bool m_bKickout = false;
    
    public bool m_bWarOpen = false;
    
    /// <summary>
    /// Two integers filled by InitGuildFlag. A slot stays 0 when its config key is absent.
    /// </summary>
    public int[] m_guildFlag = new int[2];

    public bool bIsShowGuildName = true;
    public int m_WarSceneID = 2001;
    /// <summary>
    /// Zeroes both slots first, so a second call starts clean. Each slot is then overwritten from
    /// the "value" attribute of its config entry. A value that is not an integer makes Int32.Parse
    /// throw.
    /// </summary>
    public void InitGuildFlag()
    {
        m_guildFlag[0] = 0;
        m_guildFlag[1] = 0;
        sdHashtable config = sdConfDataMgr.Instance().GetTable("config");
        if (config.ContainsKey("guildwarflag0"))
        {
            sdHashtable attribute = config["guildwarflag0"] as sdHashtable;
            string value = attribute["value"].ToString();
            m_guildFlag[0] = Int32.Parse(value);
        }
        if (config.ContainsKey("guildwarflag1"))
        {
            sdHashtable attribute = config["guildwarflag1"] as sdHashtable;
            string value = attribute["value"].ToString();
            m_guildFlag[1] = Int32.Parse(value);
        }
    }

    /// <summary>
    /// Zeroes the team manager's current team ID, its member count and every slot of its teamer ID
    /// array.
    /// </summary>
    public void ClearTeam()
    {
        Singleton<sdTeamMgr>.Instance.CurTeamId = 0;
        Singleton<sdTeamMgr>.Instance.CurTeamNum = 0;
        for (int i = 0; i < Singleton<sdTeamMgr>.Instance.teamerID.Length; i ++)
        {
            Singleton<sdTeamMgr>.Instance.teamerID[i] = 0;
        }
    }

    /// <summary>
    /// Reads the weekly windows and then the season ranges from config. Neither list is cleared
    /// first, so each call appends another copy of every entry.
    /// </summary>
    public void InitGuildWarTime()
    {
        sdHashtable weekTable = sdConfDataMgr.Instance().GetTable("dmdsguildpvpconfig.guildpvpopens");
        if (weekTable != null)
        {
            for (int i = 0; i < weekTable.Count; i++)
            {
                sdHashtable timeTable = weekTable.ValueByIndex(i) as sdHashtable;
                stGuildWarTime guildWarTime = new stGuildWarTime();
                // The config integer is cast straight to DayOfWeek, where 0 is Sunday and 6 is
                // Saturday.
                guildWarTime.dayofWeek = (DayOfWeek)int.Parse(timeTable["Week"].ToString());
                string sTime = timeTable["StartTime"].ToString();
                // The time string must split into exactly three parts. For example, "20:30:00"
                // becomes 20:30:00 on the fixed day. Any other shape leaves beginTime as it was.
                string[] sParams = sTime.Split(':');
                if (sParams.Length == 3)
                {
                    guildWarTime.beginTime = new DateTime(1980, 1, 1, int.Parse(sParams[0]), int.Parse(sParams[1]), int.Parse(sParams[2]));
                }
                sTime = timeTable["EndTime"].ToString();
                sParams = sTime.Split(':');
                if (sParams.Length == 3)
                {
                    guildWarTime.endTime = new DateTime(1980, 1, 1, int.Parse(sParams[0]), int.Parse(sParams[1]), int.Parse(sParams[2]));
                }
                m_lstGuildWarTime.Add(guildWarTime);
            }
        }
        sdHashtable seasonTable = sdConfDataMgr.Instance().GetTable("dmdsguildpvpconfig.guildpvpmonths");
        if (seasonTable != null)
        {
            for (int i = 0; i < seasonTable.Count; i++)
            {
                sdHashtable timeTable = seasonTable.ValueByIndex(i) as sdHashtable;
                stGuildWarTime guildWarTime = new stGuildWarTime();
                // Only month and day come from config. The year is fixed so that the range can be
                // compared with today's month and day in GetSeasonWarTimeStr.
                guildWarTime.beginTime = new DateTime(1980, int.Parse(timeTable["StartMonth"].ToString()), int.Parse(timeTable["StartDay"].ToString()), 0, 0, 0);
                guildWarTime.endTime = new DateTime(1980, int.Parse(timeTable["EndMonth"].ToString()), int.Parse(timeTable["EndDay"].ToString()), 0, 0, 0);
                guildWarTime.strName = timeTable["Name"].ToString();
                m_lstSeasonWarTime.Add(guildWarTime);
            }
        }
    }

    /// <summary>
    /// Drops all guild data held by this manager. Note that m_position, m_level and the schedules
    /// are not reset here.
    /// </summary>
    public void Clear()
    {
        // The buffs are removed only while a main character exists. The lists below are cleared
        // either way.
        if (Singleton<sdGlobalDatabase>.Instance.mainChar != null)
        {
            sdHashtable techBuffTable = sdConfDataMgr.Instance().GetTable("dmdsroleconfig.guildtechbuff");
            for (int j = 0; j < m_lstTech.Count; j++)
            {
                // The buff table key joins tech ID and level. For example, tech 3 at level 5 gives
                // 3*10000+5 = 30005.
                if (techBuffTable.ContainsKey(m_lstTech[j].m_TechID * 10000 + m_lstTech[j].m_Level))
                {
                    sdHashtable attribute = techBuffTable[m_lstTech[j].m_TechID * 10000 + m_lstTech[j].m_Level] as sdHashtable;
                    Singleton<sdGlobalDatabase>.Instance.mainChar.RemoveBuff((int)attribute[ "BuffId" ]);
                }
            }
        }

        m_guildlist.Clear();

        m_guildFoundlist.Clear();

        m_memberList.Clear();

        m_memberApplyList.Clear();

        m_lstGood.Clear();

        m_lstParty.Clear();

        m_lstTech.Clear();

        m_lstDayActivityGift.Clear();

        m_guildLogs.Clear();

        // With m_DBID and m_ID at 0, the next Update check reports the war as closed.
        m_DBID = 0;
        
        m_name = string.Empty;

        m_ID = 0;

        m_redPoint.Clear();
    }

    /// <summary>
    /// Passes the tech ID and level to the TechUp handler, if any.
    /// </summary>
    public void Tech_up(int id, int level)
    {
        if (TechUp != null)
        {
            TechUp(id, level);
        }
    }

    /// <summary>
    /// Sets or clears the guild-party notice. Only parties whose type is in the party config and
    /// whose count differs from MaxParticipants are examined. Full parties are skipped even when
    /// the player is in them.
    /// </summary>
    void CheckPartyRedPoint()
    {
        sdPlayerInfo playerInfo = SDNetGlobal.GetLastSelectRole();
        if (playerInfo == null)
        {
            return;
        }

        // The party config table, keyed by the integer party type.
        sdHashtable techBuffTable = sdConfDataMgr.Instance().GetTable("dmdsroleconfig.guildparty");

        bool bRedPoint = false;

        for (int j = 0; j < m_lstParty.Count; j++)
        {
            stParty party = m_lstParty[j];
            if (techBuffTable.ContainsKey((int)party.party.m_PartyType))
            {
                sdHashtable attribute = techBuffTable[(int)party.party.m_PartyType] as sdHashtable;
                int Max = (int)attribute["MaxParticipants"];
                if (Max != party.party.m_Count)
                {
                    // Finding the player in the first open party examined clears the notice and
                    // returns at once, so later parties are not looked at.
                    for (int i = 0; i < party.party.m_Count; i++)
                    {
                        if (party.party.m_Participants[i].m_RoleDBID == playerInfo.mDBID)
                        {
                            Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_GuildParty);
                            return;
                        }
                    }
                    bRedPoint = true;
                }
            }
        }
        if (bRedPoint)
        {
            // An open party the player has not joined raises the notice only while joins remain.
            // For example, with m_JoinPartyTimes 1 and a 3-of-5 party the notice is created; with
            // 0 it is cleared.
            if (Singleton<sdGuildManager>.Instance.m_JoinPartyTimes > 0)
            {
                Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Type_GuildParty);
            }
            else
            {
                Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_GuildParty);
            }
        }
        else
        {
            Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_GuildParty);
        }
    }

    /// <summary>
    /// Raises the party event and then recomputes the party notice, so a removal through
    /// RemoveParty updates both.
    /// </summary>
    public void Refresh_Party()
    {
        if (RefreshParty != null)
        {
            RefreshParty();
        }
        CheckPartyRedPoint();
    }

    public void Refresh_List(bool bRestPos)
    {
        if (RefreshList != null)
        {
            RefreshList(bRestPos);
        }
    }

    public void Refresh_Member()
    {
        if (RefreshMember != null)
        {
            RefreshMember();
        }
    }
    
    public void Refresh_MemberApply()
    {
        if (RefreshMemberApply != null)
        {
            RefreshMemberApply();
        }
    }

    public void Refresh_BaseInfo()
    {
        if (RefreshBaseInfo != null)
        {
            RefreshBaseInfo();
        }        
    }

    public void Refresh_GuildLog()
    {
        if (RefreshGuildLog != null)
        {
            RefreshGuildLog();
        }
    }

    /// <summary>
    /// After the event, the notice is created when any gift is unreceived and its required activity
    /// is at most m_dayActivity. With activity 50 and gifts needing 30 (received) and 60, neither
    /// qualifies, so the notice is cleared.
    /// </summary>
    public void Refresh_DayActivityGift()
    {
        if (RefreshDayActivityGift != null)
        {
            RefreshDayActivityGift();
        }
        for (int i = 0; i < Singleton<sdGuildManager>.Instance.m_lstDayActivityGift.Count; i++)
        {
            SGuildDayActivityGift info = Singleton<sdGuildManager>.Instance.m_lstDayActivityGift[i];
            if (info.m_GiftReceived == 0 && info.m_NeedActivity <= Singleton<sdGuildManager>.Instance.m_dayActivity)
            {
                Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Type_GuildDayActivityGift);
                return;
            }
        }
        Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_GuildDayActivityGift);
    }

    public void Refresh_Tech()
    {
        if (RefreshTech != null)
        {
            RefreshTech();
        }
    }

    public void Refresh_Skill()
    {
        if (RefreshSkill != null)
        {
            RefreshSkill();
        }
    }

    public void SortLog()
    {
        m_guildLogs.Sort(SortLogByTime);
    }

    /// <summary>
    /// Orders logs by ascending times. List.Sort is not stable, so the order of logs with equal
    /// times may change.
    /// </summary>
    static int SortLogByTime(stGuildLog first, stGuildLog second)
    {
        if (first.times > second.times)
        {
            return 1;
        }
        else if (first.times == second.times)
        {
            return 0;
        }

        return -1;
    }

    /// <summary>
    /// Ascending by m_GuildId.
    /// </summary>
    static int SortByID(SGuildListInfo first, SGuildListInfo second)
    {
        if (first.m_GuildId < second.m_GuildId)
        {
            return -1;
        }
        else if (first.m_GuildId == second.m_GuildId)
        {
            return 0;
        }

        return 1;
    }

    /// <summary>
    /// Guild names arrive as UTF-8 byte arrays padded with NUL bytes. They are decoded, NULs are
    /// trimmed from both ends, and the names are compared without regard to case.
    /// </summary>
    static int SortByName(SGuildListInfo first, SGuildListInfo second)
    {
        string firstName = Encoding.UTF8.GetString(first.m_GuildName).Trim('\0');
        string secondName = Encoding.UTF8.GetString(second.m_GuildName).Trim('\0');
        return string.Compare(firstName, secondName, true);
    }

    static int SortByChairman(SGuildListInfo first, SGuildListInfo second)
    {
        string firstName = Encoding.UTF8.GetString(first.m_PresidentName).Trim('\0');
        string secondName = Encoding.UTF8.GetString(second.m_PresidentName).Trim('\0');

        return string.Compare(firstName, secondName, true);
    }

    static int SortByMembers(SGuildListInfo first, SGuildListInfo second)
    {
        if (first.m_MemberCount > second.m_MemberCount)
        {
            return 1;
        }
        else if (first.m_MemberCount == second.m_MemberCount)
        {
            return 0;
        }

        return -1;
    }

    /// <summary>
    /// The resulting order puts any status other than 0 or 1 first, then status 1, then status 0.
    /// For example, first=1 and second=0 returns -1, so the entry with status 1 comes earlier.
    /// </summary>
    static int SortByOperation(SGuildListInfo first, SGuildListInfo second)
    {
        if (first.m_Status == 0)
        {
            if (second.m_Status == 0)
            {
                return 0;
            }
            else if (second.m_Status == 1)
            {
                return 1;
            }
            else
            {
                return 1;
            }
        }
        else if (first.m_Status == 1)
        {
            if (second.m_Status == 0)
            {
                return -1;
            }
            else if (second.m_Status == 1)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }
        else
        {
            if (second.m_Status == 0)
            {
                return -1;
            }
            else if (second.m_Status == 1)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }
    }

    /// <summary>
    /// Ascending by m_GuildLv.
    /// </summary>
    static int SortByLevel(SGuildListInfo first, SGuildListInfo second)
    {
        if (first.m_GuildLv > second.m_GuildLv)
        {
            return 1;
        }
        else if (first.m_GuildLv == second.m_GuildLv)
        {
            return 0;
        }

        return -1;
    }

    /// <summary>
    /// A sort type with no case leaves the list as it is, but the list event is still raised with
    /// true.
    /// </summary>
    public void SortGuildList()
    {
        switch (m_Guildlist_sortType)
        {
            case ESortType.EST_ID:
                m_guildlist.Sort(SortByID);
                break;

            case ESortType.EST_NAME:
                m_guildlist.Sort(SortByName);
                break;

            case ESortType.EST_LEVEL:
                m_guildlist.Sort(SortByLevel);
                break;

            case ESortType.EST_CHAIRMAN:
                m_guildlist.Sort(SortByChairman);
                break;

            case ESortType.EST_MEMBERS:
                m_guildlist.Sort(SortByMembers);
                break;

            case ESortType.EST_OPERATION:
                m_guildlist.Sort(SortByOperation);
                break;
        }

        Refresh_List(true);
    }

    /// <summary>
    /// Uses the same comparer choice as SortGuildList. Instead of raising an event, it redraws the
    /// view window's find list directly when that window and its component exist.
    /// </summary>
    public void SortGuildFindList()
    {
        switch (m_Guildlist_sortType)
        {
            case ESortType.EST_ID:
                m_guildFoundlist.Sort(SortByID);
                break;

            case ESortType.EST_NAME:
                m_guildFoundlist.Sort(SortByName);
                break;

            case ESortType.EST_LEVEL:
                m_guildFoundlist.Sort(SortByLevel);
                break;

            case ESortType.EST_CHAIRMAN:
                m_guildFoundlist.Sort(SortByChairman);
                break;

            case ESortType.EST_MEMBERS:
                m_guildFoundlist.Sort(SortByMembers);
                break;

            case ESortType.EST_OPERATION:
                m_guildFoundlist.Sort(SortByOperation);
                break;
        }

        if (Singleton<sdUICharacter>.Instance.guildViewWnd != null)
        {
            sdGuildViewWnd viewWnd = Singleton<sdUICharacter>.Instance.guildViewWnd.GetComponent<sdGuildViewWnd>();
            if (viewWnd != null)
            {
                viewWnd.RefreshFindList(true);
            }
        }
    }

    /// <summary>
    /// The applicant list is re-sorted by m_Apply_sortType, and the applicant event is raised in
    /// every case.
    /// </summary>
    public void SortGuildApplyList()
    {
        switch (m_Apply_sortType)
        {
            case EApplySort.EAS_NAME:
                m_memberApplyList.Sort(SortApplyByName);
                break;

            case EApplySort.EAS_LEVEL:
                m_memberApplyList.Sort(SortApplyByLevel);
                break;
            
            case EApplySort.EAS_JOB:
                m_memberApplyList.Sort(SortApplyByJob);
                break;

            case EApplySort.EAS_ATTACK:
                m_memberApplyList.Sort(SortApplyByAttack);
                break;
        }

        Refresh_MemberApply();
    }

    /// <summary>
    /// Members and applicants share the stGuildMember type, so the applicant comparers are reused
    /// here, plus SortbyPos.
    /// </summary>
    public void SortMembers()
    {
        switch (m_Member_sortType)
        {
            case EMemberSort.EMS_NAME:
                m_memberList.Sort(SortApplyByName);
                break;

            case EMemberSort.EMS_LEVEL:
                m_memberList.Sort(SortApplyByLevel);
                break;

            case EMemberSort.EMS_ATTACK:
                m_memberList.Sort( SortApplyByAttack);
                break;
            
            case EMemberSort.EMS_POSITION:
               m_memberList.Sort(SortbyPos);
                break;

            case EMemberSort.EMS_DAYACTIVITY:
                m_memberList.Sort(SortApplyByDayActivity);
                break;

            case EMemberSort.EMS_OFFTIME:
                m_memberList.Sort(SortApplyByTime);
                break;
        }

        Refresh_Member();
    }

    /// <summary>
    /// An empty search box means the full list is shown, so the full list is updated. Otherwise the
    /// search results are updated. In both cases m_Status is set to 1 on the first entry with a
    /// matching m_GuildDBId, and redrawing is passed false, where the sort path passes true.
    /// </summary>
    public void JoinGuild(ulong id)
    {
        if (Singleton<sdUICharacter>.Instance.guildViewWnd != null)
        {
            sdGuildViewWnd viewWnd = Singleton<sdUICharacter>.Instance.guildViewWnd.GetComponent<sdGuildViewWnd>();
            if (viewWnd != null)
            {
                if (viewWnd.GetSearchWords().Length == 0)
                {
                    for (int i = 0; i < m_guildlist.Count; i++)
                    {
                        SGuildListInfo info = m_guildlist[i];
                        if (info.m_GuildDBId == id)
                        {
                            info.m_Status = 1;
                            break;
                        }
                    }
                    Refresh_List(false);
                }
                else
                {
                    for (int i = 0; i < m_guildFoundlist.Count; i++)
                    {
                        SGuildListInfo info = m_guildFoundlist[i];
                        if (info.m_GuildDBId == id)
                        {
                            info.m_Status = 1;
                            break;
                        }
                    }
                    viewWnd.RefreshFindList(false);
                }
            }
        }
    }

    /// <summary>
    /// On OK, the guild windows close and the guild view window opens, Clear runs, and the main
    /// character's guild ID and name are reset.
    /// </summary>
    public void LeaveGuild(EGuildLeaveResult result)
    {
        switch (result)
        {
            case EGuildLeaveResult.EGuildLeaveResult_OK:
                sdVoiceBtnControl.SetGuildActive(false);
                Singleton<sdUICharacter>.Instance.ShowRoleTipWnd(null, false, ERankType.RANKTYPE_LEVEL);
                Singleton<sdUICharacter>.Instance.ShowGuildRoomWnd(false);
                Singleton<sdUICharacter>.Instance.ShowGuildMainWnd(false, false);
                Singleton<sdUICharacter>.Instance.ShowFullScreenUI(false);
                Singleton<sdUICharacter>.Instance.ShowGuildViewWnd(true);
                Clear();
                sdMainChar mainChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
                sdHPBar component = mainChar.CommonHPBar.GetComponent<sdHPBar>();
                mainChar.GuildID = 0;
                mainChar.GuildName = string.Empty;
                bool bPVP = (sdGameLevel.LevelType.PVP_TeamSync == sdGameLevel.instance.levelType);
                // Clear has already emptied m_name, so the HP bar is rebuilt with an empty guild
                // name. The server name is shown only in a PVP_TeamSync level.
                component.Init(mainChar.Name, Color.black, mainChar.VipLevel, mainChar.TitleID,
                                    Singleton<sdGuildManager>.Instance.m_name, FrameType.First, 0xfff883ff,
                                    bPVP ? mainChar.ServerName : string.Empty);
                break;

            case EGuildLeaveResult.EGuildLeaveResult_President:
                // The popup text is looked up from config by key.
                Singleton<sdUICharacter>.Instance.ShowOkMsg(sdConfDataMgr.Instance().GetShowStr("chairmanleave"), null);
                break;

            case EGuildLeaveResult.EGuildLeaveResult_SysError:
                Singleton<sdUICharacter>.Instance.ShowOkMsg(sdConfDataMgr.Instance().GetShowStr("leaveerror"), null);
                break;
        }
    }

    /// <summary>
    /// Type 1 and type 2 each map to a fixed label. Any other value returns an empty string.
    /// </summary>
    public string GetTechName(byte type)
    {
        switch (type)
        {
            case (byte)1:
                return "經驗提升";
            case (byte)2:
                return "商品開發";
        }       
        return string.Empty;
    }

    /// <summary>
    /// The six membership events share a single label. Log types not listed here return an empty
    /// string.
    /// </summary>
    public string GetLogTypeName(EGuildLogType type)
    {
        switch (type)
        {
            case EGuildLogType.EGuildLogType_MemberEnter:
            case EGuildLogType.EGuildLogType_MemberKick:
            case EGuildLogType.EGuildLogType_PotitionChange:
            case EGuildLogType.EGuildLogType_PresidentChange:
            case EGuildLogType.EGuildLogType_PresidentImpeach:
            case EGuildLogType.EGuildLogType_Leave:
                return "成員變動";

            case EGuildLogType.EGuildLogType_AimChange:
                return "宗旨修改";

            case EGuildLogType.EGuildLogType_NoticeChange:
                return "公告修改";

            case EGuildLogType.EGuildLogType_LevelUp:
                return "公會升級";

            case EGuildLogType.EGuildLogType_Pray:
                return "公會祈福";

            case EGuildLogType.EGuildLogType_TechnologyUp:
                return "科技升級";

            case EGuildLogType.EGuildLogType_Pirate:
                return "資源掠奪";

            case EGuildLogType.EGuildLogType_GuildWar:
                return "公會戰";
                            
			case EGuildLogType.EGuildLogType_GuildWorldBossDmg:
			    return "公會魔王";
				
            default:
                break;
        }
        return string.Empty;
    }

    /// <summary>
    /// Values 1 to 3 map to labels. Anything else returns an empty string.
    /// </summary>
    public string GetPrayName(byte type)
    {
        switch (type)
        {
            case (byte)1:
                return "草根";
            case (byte)2:
                return "帝王";
            case (byte)3:
                return "天使";
        }

        return string.Empty;
    }

    /// <summary>
    /// Returns the sprite name for each of the three ranks, or an empty string for any other value.
    /// </summary>
    public string GetPosSpriteName(EGuildPosition pos)
    {
        switch (pos)
        {
            case EGuildPosition.EGuildPosition_President:
                return "Ghz";

            case EGuildPosition.EGuildPosition_VicePresident:
                return "Gfhz";

            case EGuildPosition.EGuildPosition_Common:
                return "Ghy";
        }

        return string.Empty;
    }

    /// <summary>
    /// Error results show a yellow message line. On OK, the first applicant with roleID is removed
    /// and the list is redrawn. If no applicant matches, nothing is redrawn.
    /// </summary>
    public void JoinGuildAck(ulong roleID, EGuildEnterAcceptResult result, byte accept)
    {
        switch (result)
        {
            case EGuildEnterAcceptResult.EGuildEnterAcceptResult_NotInList:
                Singleton<sdUICharacter>.Instance.ShowMsgLine("不在申請列表中！", Color.yellow);
                break;

            case EGuildEnterAcceptResult.EGuildEnterAcceptResult_Canceled:
                Singleton<sdUICharacter>.Instance.ShowMsgLine("已取消！", Color.yellow);
                break;

            case EGuildEnterAcceptResult.EGuildEnterAcceptResult_SysError:
                Singleton<sdUICharacter>.Instance.ShowMsgLine("系統錯誤！", Color.yellow);
                break;

            case EGuildEnterAcceptResult.EGuildEnterAcceptResult_InGuild:
                Singleton<sdUICharacter>.Instance.ShowMsgLine("已在公會中！", Color.yellow);
                break;

            case EGuildEnterAcceptResult.EGuildEnterAcceptResult_MemberFull:
                Singleton<sdUICharacter>.Instance.ShowMsgLine("公會成員人數達到上限！", Color.yellow);
                break;

            case EGuildEnterAcceptResult.EGuildEnterAcceptResult_OK:
                for (int i=0; i < m_memberApplyList.Count; i++)
                {
                    stGuildMember member = m_memberApplyList[i];
                    if (member.RoleID == roleID)
                    {
                        m_memberApplyList.RemoveAt(i);
                        Singleton<sdGuildManager>.Instance.Refresh_MemberApply();
                        break;
                    }
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// On OK, the entire applicant list is emptied and redrawn. Two different results show the same
    /// member-cap message.
    /// </summary>
    public void JoinGuildClearAck(EGuildEnterResult result)
    {
        switch (result)
        {
            case EGuildEnterResult.EGuildEnterResult_ApplyMax:
                Singleton<sdUICharacter>.Instance.ShowMsgLine("已達到最大申請人數！", Color.yellow);
                break;

            case EGuildEnterResult.EGuildEnterResult_EnterMax:
                Singleton<sdUICharacter>.Instance.ShowMsgLine("公會成員人數達到上限！", Color.yellow);
                break;

            case EGuildEnterResult.EGuildEnterResult_InGuild:
                Singleton<sdUICharacter>.Instance.ShowMsgLine("已在公會中！", Color.yellow);
                break;

            case EGuildEnterResult.EGuildEnterResult_MemberMax:
                Singleton<sdUICharacter>.Instance.ShowMsgLine("公會成員人數達到上限！", Color.yellow);
                break;

            case EGuildEnterResult.EGuildEnterResult_OK:
                m_memberApplyList.Clear();
                Singleton<sdGuildManager>.Instance.Refresh_MemberApply();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Only a president or vice-president may act. Index -1 asks the server to clear all
    /// applications. Any other out-of-range index is ignored without a message.
    /// </summary>
    public void SendApplyMessage(int index, bool bAgree)
    {
        if (Singleton<sdGuildManager>.Instance.m_position != EGuildPosition.EGuildPosition_President && Singleton<sdGuildManager>.Instance.m_position != EGuildPosition.EGuildPosition_VicePresident)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("只有會長和副會長才可以操作！", Color.yellow);
            return;
        }
        
        if (index == -1)
        {
            sdGuildMsg.Send_CSID_GUILD_ENTER_CLEAR_REQ();
        }
        else if (index >= 0 && index < m_memberApplyList.Count)
        {
            // For example, with 5 applicants and descending display, row 0 maps to index 4.
            int actualIndex = Singleton<sdGuildManager>.Instance.m_Apply_sortAscend ? index : (m_memberApplyList.Count - 1 - index);
            stGuildMember member = m_memberApplyList[actualIndex];

            // Agreement is sent as 1 and refusal as 2.
            sdGuildMsg.Send_CSID_GUILD_ENTER_ACCEPT_REQ(member.RoleID, member.name, bAgree ? (byte)1 : (byte)2);
        }
    }

    public void RefreshGuildViewList()
    {
        GameObject ui = Singleton<sdUICharacter>.Instance.guildViewWnd;
        if (ui != null)
        {
            sdGuildViewWnd viewWnd = ui.GetComponent<sdGuildViewWnd>();
            if (viewWnd != null)
            {
                viewWnd.RefreshFindList(true);
            }
        }
    }

    /// <summary>
    /// An empty search box shows a popup and sends nothing. Otherwise the raw text is always sent,
    /// and text that parses as a uint also supplies the guild ID. "123" sends ID 123; "abc" or "-5"
    /// sends 0.
    /// </summary>
    public void SendGuildSearchMsg()
    {
        GameObject ui = Singleton<sdUICharacter>.Instance.guildViewWnd;
        if (ui != null)
        {
            sdGuildViewWnd viewWnd = ui.GetComponent<sdGuildViewWnd>();
            if (viewWnd != null)
            {
                string words = viewWnd.GetSearchWords();
                if (words.Length == 0)
                {
                    Singleton<sdUICharacter>.Instance.ShowOkMsg(sdConfDataMgr.Instance().GetShowStr("searchwordsnull"), null);
                    return;
                }

                uint guildID = 0;
                if (!uint.TryParse(words, out guildID))
                {
                    guildID = 0;
                }

                sdGuildMsg.Send_CS_GUILD_SEARCH_REQ(guildID, words);
            }
        }
    }

    /// <summary>
    /// m_bSearch chooses the list, and the ascend flag maps the row to a list index. The guild aim
    /// bytes are decoded and NUL-trimmed for display. SelectItem receives the displayed row, not
    /// the mapped index.
    /// </summary>
    public void SelectGuild(int index)
    {
        GameObject ui = Singleton<sdUICharacter>.Instance.guildViewWnd;
        if (ui != null)
        {
            sdGuildViewWnd viewWnd = ui.GetComponent<sdGuildViewWnd>();
            int count = viewWnd.m_bSearch ? m_guildFoundlist.Count : m_guildlist.Count;
            if (index >= 0 && index < count)
            {
                int realIndex = Singleton<sdGuildManager>.Instance.m_Guildlist_sortAscend ? index : (count - 1 - index);
                SGuildListInfo info = viewWnd.m_bSearch ? m_guildFoundlist[realIndex] : m_guildlist[realIndex];
                viewWnd.RefreshDeclaration(Encoding.UTF8.GetString(info.m_GuildAim).Trim('\0'));
                viewWnd.SelectItem(index);
            }
        }
    }

    /// <summary>
    /// A culture-sensitive, case-sensitive comparison, unlike the case-insensitive guild name
    /// comparers.
    /// </summary>
    static int SortApplyByName(stGuildMember first, stGuildMember second)
    {
        return string.Compare(first.name, second.name);
    }

    static int SortApplyByLevel(stGuildMember first, stGuildMember second)
    {
        if (first.level > second.level)
        {
            return 1;
        }
        else if (first.level == second.level)
        {
            return 0;
        }

        return -1;
    }
    /// <summary>
    /// Orders members by the numeric value of their EGuildPosition.
    /// </summary>
    static int SortbyPos(stGuildMember first, stGuildMember second)
    {
        if (first.position > second.position)
        {
            return 1;
        }
        else if (first.position == second.position)
        {
            return 0;
        }

        return -1;
    }

    static int SortApplyByJob(stGuildMember first, stGuildMember second)
    {
        return 1;
    }

    static int SortApplyByAttack(stGuildMember first, stGuildMember second)
    {
        if (first.attack > second.attack)
        {
            return 1;
        }
        else if (first.attack == second.attack)
        {
            return 0;
        }

        return -1;
    }

    static int SortApplyByDayActivity(stGuildMember first, stGuildMember second)
    {
        if (first.dayActivity > second.dayActivity)
        {
            return 1;
        }
        else if (first.dayActivity == second.dayActivity)
        {
            return 0;
        }

        return -1;
    }
    /// <summary>
    /// Ascending by offlineTime.
    /// </summary>
    static int SortApplyByTime(stGuildMember first, stGuildMember second)
    {
        if (first.offlineTime > second.offlineTime)
        {
            return 1;
        }
        else if (first.offlineTime == second.offlineTime)
        {
            return 0;
        }

        return -1;
    }

    /// <summary>
    /// Removes members whose RoleID equals DBID. If any were removed, m_members is set to the new
    /// list count and the base-info and member events are raised. Returns whether anything matched.
    /// </summary>
    public bool Kickout(ulong DBID)
    {
        bool bFind = false;
        for (int i=0; i < m_memberList.Count; i++)
        {
            stGuildMember member = m_memberList[i];
            if (member.RoleID == DBID)
            {
                bFind = true;
                m_memberList.RemoveAt(i);
            }
        }
        
        if (bFind)
        {
            Singleton<sdGuildManager>.Instance.m_members = (ushort)m_memberList.Count;
            RefreshBaseInfo();
            RefreshMember();
        }

        return bFind;
    }

    /// <summary>
    /// The target member gets the cast rank. When pos equals 1, the local player, if listed and not
    /// the target, drops to Common in both the list and m_position, and an active room window is
    /// refreshed. Finding either member causes the member event to be raised.
    /// </summary>
    public void AdjustPos(ulong DBID, int pos)
    {
        bool bFind = false;
        ulong dbid = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID;
        for (int i = 0; i < m_memberList.Count; i++)
        {
            stGuildMember member = m_memberList[i];
            if (member.RoleID == DBID)
            {
                bFind = true;
                member.position = (EGuildPosition)pos;
            }
            else if (member.RoleID == dbid)
            {
                bFind = true;
                if (pos == 1)
                {
                    member.position = EGuildPosition.EGuildPosition_Common;
                    Singleton<sdGuildManager>.Instance.m_position = EGuildPosition.EGuildPosition_Common;

                    GameObject room = Singleton<sdUICharacter>.Instance.guildRoomWnd;
                    if (room != null && room.activeInHierarchy)
                    {
                        sdGuildRoomWnd roomWnd = room.GetComponent<sdGuildRoomWnd>();
                        if (roomWnd != null)
                        {
                            roomWnd.Refresh();
                        }
                    }
                }
            }
        }

        if (bFind)
        {
            RefreshMember();
        }
    }

    /// <summary>
    /// The target is set to Common and the local player, if listed, becomes President in both the
    /// list and m_position. Only finding the target raises the member event.
    /// </summary>
    public void Impeach(ulong DBID)
    {
        bool bFind = false;
        ulong dbid = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID;
        for (int i = 0; i < m_memberList.Count; i++)
        {
            stGuildMember member = m_memberList[i];
            if (member.RoleID == DBID)
            {
                bFind = true;
                member.position = EGuildPosition.EGuildPosition_Common;
            }
            else if (member.RoleID == dbid)
            {
                member.position = EGuildPosition.EGuildPosition_President;
                Singleton<sdGuildManager>.Instance.m_position = EGuildPosition.EGuildPosition_President;
            }
        }

        if (bFind)
        {
            RefreshMember();
        }
    }

    /// <summary>
    /// Linear search by RoleID. Returns null when there is no match.
    /// </summary>
    public stGuildMember GetMember(ulong DBID)
    {
        for (int i = 0; i < m_memberList.Count; i++)
        {
            stGuildMember member = m_memberList[i];
            if (member.RoleID == DBID)
            {
                return member;
            }
        }

        return null;
    }

    /// <summary>
    /// Returns the display label for each of the three ranks, or an empty string for any other
    /// value.
    /// </summary>
    public string GetPosName(EGuildPosition pos)
    {
        switch (pos)
        {
            case EGuildPosition.EGuildPosition_President:
                return "會長";

            case EGuildPosition.EGuildPosition_VicePresident:
                return "副會長";

            case EGuildPosition.EGuildPosition_Common:
                return "會員";
        }

        return string.Empty;
    }

    /// <summary>
    /// Removes the first party with a matching UID and then calls Refresh_Party, which also
    /// recomputes the party notice. Nothing happens when the UID is absent.
    /// </summary>
    public void RemoveParty(int uid)
    {
        for (int i = 0; i < m_lstParty.Count; i++)
        {
            stParty party = m_lstParty[i];
            if (party.party.m_UID == uid)
            {
                m_lstParty.RemoveAt(i);
                Refresh_Party();
                break;
            }
        }
    }

    /// <summary>
    /// Fills str with the weekday label and the "HH:MM--HH:MM" range of the current or next war
    /// window. Returns true when that window has not begun yet and false while it is running.
    /// Returns false with str unchanged when no windows exist.
    /// </summary>
    public bool GetWarTimeStr(ref string str)
    {
        int warTimeCount = Singleton<sdGuildManager>.Instance.m_lstGuildWarTime.Count;
        if (warTimeCount == 0)
        {
            return false;
        }

        bool beforeBegin = true;
        string[] strDayofWeek = {"週日 ","週一 ","週二 ","週三 ","週四 ","週五 ","週六 "};
        DateTime now = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;
        // Moves the current time of day onto the fixed day in 1980 so it can be compared with the
        // loaded windows.
        DateTime nowTime = new DateTime(1980, 1, 1, now.Hour, now.Minute, now.Second);
        // If no window falls today or later in the week, i keeps this start value and the last
        // window is reported.
        int i = warTimeCount - 1;
        for (int j = 0; j < warTimeCount; j++)
        {
            stGuildWarTime info = Singleton<sdGuildManager>.Instance.m_lstGuildWarTime[j];            
            // Only the first window on today's weekday is examined. Once it has ended, i moves to
            // the next entry. For example, on Wednesday at 23:00 with Wednesday windows
            // 20:00-22:00 and 22:30-23:30, the second window is reported with true.
            if (info.dayofWeek == now.DayOfWeek)
            {
                if (nowTime < info.beginTime)
                {
                    i = j;
                    beforeBegin = true;
                }
                else if (nowTime <= info.endTime)
                {
                    i = j;
                    beforeBegin = false;
                }
                else
                {
                    i = j + 1;
                    beforeBegin = true;
                }                
                break;                
            }
            else if (info.dayofWeek > now.DayOfWeek)
            {
                i = j;
                beforeBegin = true;
                break;
            }
        }
        
        // The modulo wraps i back to 0 when it passed the last entry, so a finished final window
        // reports the first window of the week.
        stGuildWarTime wasInfo = Singleton<sdGuildManager>.Instance.m_lstGuildWarTime[i % warTimeCount];
        str = strDayofWeek[(int)wasInfo.dayofWeek];
        // Hours and minutes are zero-padded by hand. A 9:05-21:00 window becomes "09:05--21:00".
        if (wasInfo.beginTime.Hour < 10)
        {
            str +="0";
        }
        str += wasInfo.beginTime.Hour.ToString() + ":";
        if (wasInfo.beginTime.Minute < 10)
        {
            str += "0";
        }
        str += wasInfo.beginTime.Minute.ToString() + "--";
        if (wasInfo.endTime.Hour < 10)
        {
            str += "0";
        }
        str += wasInfo.endTime.Hour.ToString() + ":";
        if (wasInfo.endTime.Minute < 10)
        {
            str += "0";
        }
        str += wasInfo.endTime.Minute.ToString();

        return beforeBegin;
    }

    /// <summary>
    /// Returns "M月D日--M月D日" for the first season range that contains today's month and day, both
    /// ends included, or an empty string otherwise. A range whose end falls earlier in the year
    /// than its start can never match.
    /// </summary>
    public string GetSeasonWarTimeStr()
    {
        string str = string.Empty;

        DateTime now = new DateTime(1980, Singleton<sdGlobalDatabase>.Instance.ServerDateTime.Month, Singleton<sdGlobalDatabase>.Instance.ServerDateTime.Day, 0, 0, 0);
        for (int i = 0; i < Singleton<sdGuildManager>.Instance.m_lstSeasonWarTime.Count; i++)
        {
            stGuildWarTime info = Singleton<sdGuildManager>.Instance.m_lstSeasonWarTime[i];
            if (info.beginTime <= now && info.endTime >= now)
            {
                str = info.beginTime.Month.ToString() + "月" + info.beginTime.Day.ToString() + "日--" + info.endTime.Month.ToString() + "月" + info.endTime.Day.ToString() + "日";
                break;
            }
        }

        return str;
    }
    
    /// <summary>
    /// Seconds of unscaled time gathered since the last war check.
    /// </summary>
    float m_fTime = 0;
    /// <summary>
    /// Runs only on the world map, and re-checks at most every 2 seconds. The guild-war notice is
    /// shown when the player is in a guild, a window is open, item 860 is held and the level passes
    /// CheckGuildWarlevel. Otherwise it is cleared.
    /// </summary>
    void Update()
    {
        if (sdGameLevel.instance == null)
        {
            return;
        }

        if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldMap)
        {
            m_fTime += Time.unscaledDeltaTime;
            if (m_fTime >= 2.0f)
            {
                m_fTime = 0.0f;

                m_bWarOpen = Singleton<sdGuildManager>.Instance.m_DBID != 0 && Singleton<sdGuildManager>.Instance.m_ID != 0 && IsGuildWarOpen();
                int nQty = Singleton<sdGameItemMgr>.Instance.GetItemCount(860);
                if (m_bWarOpen && nQty > 0 && CheckGuildWarlevel(Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level))
                {                
                    Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Type_GuildWar);
                }
                else
                {
                    Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_GuildWar);
                }
            }
        }
    }
        
    public bool IsGuildWarOpen()
    {
        // Server time in milliseconds since the Unix epoch is moved forward eight hours and
        // reduced to the time of day on the fixed day in 1980. The weekday test below still uses
        // ServerDateTime.
        ulong nowMillseconds = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime + Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;
        DateTime d = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        DateTime now = d.AddMilliseconds(nowMillseconds).AddHours(8);
        now = new DateTime(1980, 1, 1, now.Hour, now.Minute, now.Second);

        bool bOpen = false;
        for (int i = 0; i < Singleton<sdGuildManager>.Instance.m_lstGuildWarTime.Count; i++)
        {
            stGuildWarTime info = Singleton<sdGuildManager>.Instance.m_lstGuildWarTime[i];            
            // Both ends of the window are inclusive, so exactly 22:00:00 still counts as open for
            // a window ending at 22:00:00.
            if ((info.beginTime <= now) && (info.endTime >= now) && (Singleton<sdGlobalDatabase>.Instance.ServerDateTime.DayOfWeek == info.dayofWeek))
            {
                bOpen = true;
                break;
            }            
        }

        return bOpen;
    }


    /// <summary>
    /// 公会战等级判断
    /// </summary>
    public bool CheckGuildWarlevel(int level)
    {
        // Inclusive: level 40 passes and level 39 fails.
        return level >= 40;
    }
    
    public static int ms_JoinLevel = 15;
}
