/*
 * Holds the player's battle standing (win, loss and tie counts, rank, score, reward state) and
 * decides whether the battle activity is open right now. IsOpen combines three checks against
 * config data. It checks a weekday flag on the activity entry with ID 1024. It checks a daily
 * window from GetDualTime(1), turned into seconds by StringToLong and compared against server time
 * by CheckInTime. It checks a minimum level on the entry with ID 1012. RefreshSelfInfo writes the
 * stored counters to the character UI as colored text, so it should run after those fields change.
 */
using System;
using System.Collections;
using UnityEngine;

public class sdBattleMgr : Singleton<sdBattleMgr> 
{
    int reward = 0;//0：不显示1：显示可领取 2：显示 已领取
    public int rewardFlag
    { 
        get { return reward; }
        // Every assignment refreshes the reward display, even when the value is unchanged.
        set { reward = value; Singleton<sdUICharacter>.Instance.RefreshBattleReward(); }
    }
    public int numWin = 0;
    public int numLose = 0; 
    public int numTie = 0;
    public int rank = 0;
    public int score = 0;
    public int jiesuanScore = 0;
    public CliProto.SC_ROLE_RANK_ACK rankList;
    bool m_bInitMaxHP = false;//是否已经加载最大血量
    int  lastHp       = 0;//上次的血量
    public ulong pvpId = 0;
    long StringToLong(string t)
    {
        // Turns an "H:M" string into seconds since midnight; for example, "20:30" gives 20*3600 +
        // 30*60 = 73800. Any parts after the second are ignored. With fewer than two parts, an
        // index exception is thrown, and with non-numeric parts, long.Parse throws.
        string[] splits = t.Split(':');
        long lHour = long.Parse(splits[0]) * 3600;
        long lMinit = long.Parse(splits[1]) * 60;
        return lHour + lMinit;
    }

    bool CheckInTime(long startTime,long stopTime)
    {
        DateTime now = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;
        // The current server time in seconds since midnight, including seconds; for example,
        // 20:30:15 gives 73815.
        UInt64 nTime = (UInt64)now.Hour * 3600 + (UInt64)now.Minute * 60 + (UInt64)now.Second;
        // Both bounds are inclusive. A window whose stop is earlier than its start, such as one
        // crossing midnight, never matches.
        if (nTime > (UInt64)stopTime)
            return false;
        if (nTime < (UInt64)startTime)
            return false;
        return true;
    }

    public bool IsOpen()
    {
        for (int i = 0; i < sdConfDataMgr.Instance().m_actCenterDB.Count; i++)
        {
            ActCenterItem item = sdConfDataMgr.Instance().m_actCenterDB[i];
            // Only the entry with ID 1024 applies a weekday restriction. With no such entry, every
            // day passes this check.
            if (item.iActID == 1024)//是否开启功能开关
            {
                DateTime serverTime = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;
                DayOfWeek Week = serverTime.DayOfWeek;
                int iWeek = 0;
                int iLevel = Singleton<sdGlobalDatabase>.Instance.mainChar != null ? Singleton<sdGlobalDatabase>.Instance.mainChar.Property.Level : 0;
                // DayOfWeek starts at Sunday, but the config fields number Monday as 1, so Sunday
                // reads iOpenTime7.
                if (Week == DayOfWeek.Sunday)
                {
                    iWeek = item.iOpenTime7;
                }
                else if (Week == DayOfWeek.Monday)
                {
                    iWeek = item.iOpenTime1;
                }
                else if (Week == DayOfWeek.Tuesday)
                {
                    iWeek = item.iOpenTime2;
                }
                else if (Week == DayOfWeek.Wednesday)
                {
                    iWeek = item.iOpenTime3;
                }
                else if (Week == DayOfWeek.Thursday)
                {
                    iWeek = item.iOpenTime4;
                }
                else if (Week == DayOfWeek.Friday)
                {
                    iWeek = item.iOpenTime5;
                }
                else if (Week == DayOfWeek.Saturday)
                {
                    iWeek = item.iOpenTime6;
                }
                // Only a flag of exactly 1 marks the day as open; any other value closes the
                // activity at once.
                if (iWeek != 1)
                    return false;
            }
        }
        sdHashtable pvpTime = sdConfDataMgr.Instance().GetDualTime(1);
        // Without a window config for key 1, the activity is reported closed.
        if (pvpTime != null)
        {
            long startTime = StringToLong(pvpTime["Start"].ToString());
            long stopTime = StringToLong(pvpTime["Stop"].ToString());
            if (CheckInTime(startTime, stopTime))
            {
                for (int i = 0; i < sdConfDataMgr.Instance().m_actCenterDB.Count; i++)
                {
                    ActCenterItem item = sdConfDataMgr.Instance().m_actCenterDB[i];
                    // Inside the window, the activity is open only if a 1012 entry exists and a
                    // main character is loaded at or above that entry's opening level.
                    if (item.iActID == 1012 && Singleton<sdGlobalDatabase>.Instance.mainChar != null &&
                        Singleton<sdGlobalDatabase>.Instance.mainChar.Level >= item.iOpenLevel)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    public void RefreshSelfInfo()
    {
        // One table is reused, with "value" overwritten before each SetProperty call. Each line
        // puts a yellow label, then "[-]", then the value.
        Hashtable table = new Hashtable();
        table["value"] = string.Format("[{0}]{1}:[-]{2}", sdConfDataMgr.Instance().GetColorHex(Color.yellow),
            sdConfDataMgr.Instance().GetShowStr("BattleSelfRank"), rank == 0 ? "榜外" : rank.ToString());
        Singleton<sdUICharacter>.Instance.SetProperty("batRank", table);

        table["value"] = string.Format("[{0}]{1}:[-]{2}", sdConfDataMgr.Instance().GetColorHex(Color.yellow),
            sdConfDataMgr.Instance().GetShowStr("BattleSelfScore"), score.ToString());
        Singleton<sdUICharacter>.Instance.SetProperty("batScore", table);

        for (int i = 0; i < sdConfDataMgr.Instance().m_actCenterDB.Count; i++)
        {
            ActCenterItem item = sdConfDataMgr.Instance().m_actCenterDB[i];
            // Usage appears as current over maximum times. If several 1024 entries exist, the last
            // one's numbers remain.
            if (item.iActID == 1024)//上限
            {
                table["value"] = string.Format("[{0}]{1}:[-]{2}/{3}", sdConfDataMgr.Instance().GetColorHex(Color.yellow),
                    sdConfDataMgr.Instance().GetShowStr("BattleLastTime"), item.iCurTimes, item.iMaxTimes);
                Singleton<sdUICharacter>.Instance.SetProperty("batUseNum", table);
            }
        }

        // Shown as wins over all games played; for example, 3 wins, 1 tie and 2 losses show "3/6".
        table["value"] = string.Format("[{0}]{1}:[-]{2}/{3}", sdConfDataMgr.Instance().GetColorHex(Color.yellow),
                    sdConfDataMgr.Instance().GetShowStr("BattleSelfWin"), numWin.ToString(), (numWin + numTie + numLose).ToString());
        Singleton<sdUICharacter>.Instance.SetProperty("batVicPer", table);
    }
	void Update () 
    {
	}
}
