/*
 * Keeps the client's treasure-hunt state: the list of started holes as SPTHoleInfo records and the
 * up to three pets chosen for the next start. Queries combine that list with hole configuration
 * from sdConfDataMgr, the main character's level and the server clock in sdGlobalDatabase to
 * decide whether a hole is running, finished or startable. CreateOrClearPtTreasureRedPoint turns
 * these answers into red-point markers and the reward flag, and CreateOrClearSystemNotice replaces
 * the treasure messages in the local push list. Hole IDs are formed as 1000 * i + 1, giving 1001
 * to 4001.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using static CliProto;
using UnityEngine;

public class sdOfflineAwardMgr : Singleton<sdOfflineAwardMgr>
{
    /// <summary>
    /// One entry per started hole, matched by m_TreasureId; a hole absent from this list counts as
    /// not started.
    /// </summary>
    public List<CliProto.SPTHoleInfo> m_HoleInfoList = new List<SPTHoleInfo>();
    public List<sdSystemNoticeClass> m_SystemNoticeClass = new List<sdSystemNoticeClass>();
    /// <summary>
    /// ulong.MaxValue marks an empty slot; ClearSelectPetID sets all three slots back to it.
    /// </summary>
    public ulong[] m_uuSelectPetID = new ulong[3] { ulong.MaxValue, ulong.MaxValue, ulong.MaxValue };//探寶的戰魂ID

    
    public void ClearData()
    {      
        m_HoleInfoList.Clear();
        ClearSelectPetID();
    }

    public void ClearSelectPetID()
    {
        for (int i = 0; i < m_uuSelectPetID.Length; i++)
        {
            m_uuSelectPetID[i] = ulong.MaxValue;
        }
    }

    /// <summary>
    /// True only when all three slots are empty; a chosen pet in any slot makes it false.
    /// </summary>
    public bool IsSelectPetIDNull()
    {
        for (int i = 0; i < m_uuSelectPetID.Length; i++)
        {
            if (m_uuSelectPetID[i] != ulong.MaxValue)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Scans the first m_PtCount entries of each hole's m_PtList, so a pet counts as busy if it is
    /// in any started hole.
    /// </summary>
    public bool IsPetStartedTreasure(ulong uuDBID)
    {
        foreach (SPTHoleInfo tSPTHoleInfo in m_HoleInfoList)
        {
            for (int i = 0; i < tSPTHoleInfo.m_PtCount; i++)
            {
                if (tSPTHoleInfo.m_PtList[i] == uuDBID)
                {
                    return true;
                }
            }
        }
        return false;      
    }

    public void DeleteHoleInfo(int iHoleID)
    {
        foreach (SPTHoleInfo tSPTHoleInfo in m_HoleInfoList)
        {
            if (tSPTHoleInfo.m_TreasureId == iHoleID)
            {
                // The break right after Remove is required, since continuing a foreach over a List
                // after removing from it throws; only the first matching entry is removed.
                m_HoleInfoList.Remove(tSPTHoleInfo);
                break;
            }
        }
    }    

    public SPTHoleInfo GetStartHoleInfo(int iHoleID)
    {
        foreach (SPTHoleInfo tSPTHoleInfo in m_HoleInfoList)
        {
            if (tSPTHoleInfo.m_TreasureId == iHoleID)
            {
                return tSPTHoleInfo;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns 0 when the hole has no configuration row.
    /// </summary>
    public int GetMapNeedLevel(int iHoleID)
    {
        PtTreasureHoleItem ptTreasureHoleItem = sdConfDataMgr.Instance().GetPtTreasureHoleItem(iHoleID);
        if (ptTreasureHoleItem != null)
        {
            return ptTreasureHoleItem.iMinRoleLvl;
        }
        return 0;
    }

    /// <summary>
    /// Maps ability 1 to 5 to a bracketed hex colour tag placed before text; any other value, e.g.
    /// 0 or 6, falls back to the same white as 1.
    /// </summary>
    public string GetColorHexByAbility(int iAbility)
    {
        string tempHex = string.Empty;
        if (iAbility == 1)
        {
            tempHex = "[ffffff]";
        }
        else if (iAbility == 2)
        {
            tempHex = "[2dd212]";

        }
        else if (iAbility == 3)
        {
            tempHex = "[0090ff]";

        }
        else if (iAbility == 4)
        {
            tempHex = "[a454fe]";

        }
        else if (iAbility == 5)
        {
            tempHex = "[ffb30f]";
        }
        else
        {
            tempHex = "[ffffff]";
        }
        return tempHex;
    }

    /// <summary>
    /// Counts holes 2001, 3001 and 4001 (i from 2 to 4) that are not started, have a config row and
    /// whose iMinRoleLvl the character has reached; e.g. level 40 with none started and minimums
    /// 20, 35 and 50 gives 2. Hole 1001 is not counted. The count is passed to SetActCenterCurTimes
    /// under ID 1017.
    /// </summary>
    public void ResetPtTreasureCurTimes()
    {
        int iCurTime = 0;
        int iLevel = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level;
        int iCurHoleID = 0;
        for (int i = 2; i < 5; i++)
        {
            iCurHoleID = 1000 * i + 1;
            SPTHoleInfo tSPTHoleInfo = Singleton<sdOfflineAwardMgr>.Instance.GetStartHoleInfo(iCurHoleID);
            if (tSPTHoleInfo == null)
            {
                PtTreasureHoleItem tPtTreasureHoleItem = sdConfDataMgr.Instance().GetPtTreasureHoleItem(iCurHoleID);
                if (tPtTreasureHoleItem != null)
                {
                    if (iLevel >= tPtTreasureHoleItem.iMinRoleLvl)
                    {
                        iCurTime++;
                    }
                }
            }
        }

        sdConfDataMgr.Instance().SetActCenterCurTimes(1017, iCurTime, 0);
    }

    /// <summary>
    /// Covers all four holes, 1001 to 4001, and returns true as soon as any started one has
    /// finished.
    /// </summary>
    public bool IsPtTreasureEnd()
    {
        int iHoleID = 0;
        
        for (int i = 1; i < 5; i++) 
        {
            iHoleID = 1000 * i + 1;
            SPTHoleInfo tSPTHoleInfo = Singleton<sdOfflineAwardMgr>.Instance.GetStartHoleInfo(iHoleID);
            if (tSPTHoleInfo != null)
            {
                // Current server time is ServerBeginTime plus TimeFromServerBeginTime; a hole is
                // finished once this reaches m_End, e.g. 1000 + 500 = 1500 against an m_End of
                // 1500 counts as finished.
                UInt64 uuCurTime = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime + Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;
                UInt64 uuSPTEndTime = tSPTHoleInfo.m_End;
                if (uuCurTime >= uuSPTEndTime)
                {
                    return true;
                }
            }
        }
        return false;
    }

    public bool IsFingerPtTreasureEnd(int iHoleID)
    {
        SPTHoleInfo tSPTHoleInfo = Singleton<sdOfflineAwardMgr>.Instance.GetStartHoleInfo(iHoleID);
        if (tSPTHoleInfo != null)
        {
            UInt64 uuCurTime = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime + Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;
            UInt64 uuSPTEndTime = tSPTHoleInfo.m_End;
            if (uuCurTime >= uuSPTEndTime)
            {
                return true;
            }
        }
                
        return false;
    }
    
    public bool IsPtTreasureCanPlay()
    {
        int iHoleID = 0;
       
        // Unlike IsPtTreasureEnd this loop starts at 2001, so an idle hole 1001 never makes this
        // true.
        for (int i = 2; i < 5; i++)
        {
            iHoleID = 1000 * i + 1;
            SPTHoleInfo tSPTHoleInfo = Singleton<sdOfflineAwardMgr>.Instance.GetStartHoleInfo(iHoleID);
            if (tSPTHoleInfo == null)
            {
                PtTreasureHoleItem tPtTreasureHoleItem = sdConfDataMgr.Instance().GetPtTreasureHoleItem(iHoleID);
                if (tPtTreasureHoleItem != null)
                {
                    int iLevel = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level;
                    if (iLevel >= tPtTreasureHoleItem.iMinRoleLvl)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Single-hole form of IsPtTreasureCanPlay; it accepts any ID, so
    /// CreateOrClearPtTreasureRedPoint also tests 1001 with it.
    /// </summary>
    public bool IsFingerPtTreasureCanPlay(int iHoleID)
    {
        SPTHoleInfo tSPTHoleInfo = Singleton<sdOfflineAwardMgr>.Instance.GetStartHoleInfo(iHoleID);
        if (tSPTHoleInfo == null)
        {
            PtTreasureHoleItem tPtTreasureHoleItem = sdConfDataMgr.Instance().GetPtTreasureHoleItem(iHoleID);
            if (tPtTreasureHoleItem != null)
            {
                int iLevel = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level;
                if (iLevel >= tPtTreasureHoleItem.iMinRoleLvl)
                {
                    return true;
                }
            }
        }

        return false;
    }

    public void CreateOrClearPtTreasureRedPoint()
    {
        // 有探宝已结束时主城显示领奖图标
        Singleton<sdActGameMgr>.Instance.m_bCanGetOfflineAward = IsPtTreasureEnd();
        // The general marker is set when any hole has finished or one of holes 2001 to 4001 can be
        // started; each of the four per-map markers below is then set or cleared on its own from
        // the single-hole checks.
        if (IsPtTreasureEnd() || IsPtTreasureCanPlay())
        {
            Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Type_PtTreasure);
        }
        else
        {
            Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_PtTreasure);
        }

        if (IsFingerPtTreasureEnd(1001) || IsFingerPtTreasureCanPlay(1001))
        {
            Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Type_PtTreasureMap1);
        }
        else
        {
            Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_PtTreasureMap1);
        }

        if (IsFingerPtTreasureEnd(2001) || IsFingerPtTreasureCanPlay(2001))
        {
            Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Type_PtTreasureMap2);
        }
        else
        {
            Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_PtTreasureMap2);
        }

        if (IsFingerPtTreasureEnd(3001) || IsFingerPtTreasureCanPlay(3001))
        {
            Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Type_PtTreasureMap3);
        }
        else
        {
            Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_PtTreasureMap3);
        }

        if (IsFingerPtTreasureEnd(4001) || IsFingerPtTreasureCanPlay(4001))
        {
            Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Type_PtTreasureMap4);
        }
        else
        {
            Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_PtTreasureMap4);
        }
    }

    /// <summary>
    /// strMsg1 and strMsg3 share one text and strMsg2 and strMsg4 another; each pair differs only
    /// in the seventh comma-separated field.
    /// </summary>
    string strMsg1 = "100,0,1,0,0,0,10,0,0,戰魂探寶有驚喜,勇士！戰魂小隊在探寶過程中觸發奇遇，獲得奇珍異寶，快來看看!";
    string strMsg2 = "100,0,1,0,0,0,10,0,0,戰魂探寶完成,勇士！戰魂小隊探寶任務已順利完成，滿載而歸，快來看看戰魂小隊都探到了什麼寶物啦!";
    string strMsg3 = "100,0,1,0,0,0,21,0,0,戰魂探寶有驚喜,勇士！戰魂小隊在探寶過程中觸發奇遇，獲得奇珍異寶，快來看看!";
    string strMsg4 = "100,0,1,0,0,0,21,0,0,戰魂探寶完成,勇士！戰魂小隊探寶任務已順利完成，滿載而歸，快來看看戰魂小隊都探到了什麼寶物啦!";

    /// <summary>
    /// Removes all four treasure strings from LocalPushString, then adds the pair strMsg1 and
    /// strMsg3 when some started hole holds a best award, or the pair strMsg2 and strMsg4
    /// otherwise; nothing is added when no hole is started. If LocalPushString is null, nothing is
    /// changed and no refresh happens.
    /// </summary>
    public void CreateOrClearSystemNotice()
    {
        m_SystemNoticeClass.Clear();
        bool bBest = false;
        // Stops at the first hole whose award is best; until then bBest is false, so the !bBest
        // test passes on every iteration that runs.
        foreach (SPTHoleInfo tSPTHoleInfo in m_HoleInfoList)
        {
            if (!bBest)
            {
                bBest = IsHoleAwardBest(tSPTHoleInfo);
                if (bBest)
                {
                    break;
                }
            }
        }

        if (Singleton<sdGlobalDatabase>.Instance.LocalPushString != null)
        {
            // Each string is removed before the new pair is added, so repeated calls replace the
            // earlier entries instead of adding second copies.
            if (Singleton<sdGlobalDatabase>.Instance.LocalPushString.Contains(strMsg1) == true)
            {
                Singleton<sdGlobalDatabase>.Instance.LocalPushString.Remove(strMsg1);
            }
            if (Singleton<sdGlobalDatabase>.Instance.LocalPushString.Contains(strMsg2) == true)
            {
                Singleton<sdGlobalDatabase>.Instance.LocalPushString.Remove(strMsg2);
            }
            if (Singleton<sdGlobalDatabase>.Instance.LocalPushString.Contains(strMsg3) == true)
            {
                Singleton<sdGlobalDatabase>.Instance.LocalPushString.Remove(strMsg3);
            }
            if (Singleton<sdGlobalDatabase>.Instance.LocalPushString.Contains(strMsg4) == true)
            {
                Singleton<sdGlobalDatabase>.Instance.LocalPushString.Remove(strMsg4);
            }

            if (m_HoleInfoList.Count > 0)
            {
                if (bBest)
                {
                    Singleton<sdGlobalDatabase>.Instance.LocalPushString.Add(strMsg1);
                    Singleton<sdGlobalDatabase>.Instance.LocalPushString.Add(strMsg3);

                }
                else
                {
                    Singleton<sdGlobalDatabase>.Instance.LocalPushString.Add(strMsg2);
                    Singleton<sdGlobalDatabase>.Instance.LocalPushString.Add(strMsg4);
                }
            }


            LoginUI.RefreshNotification(Singleton<sdGlobalDatabase>.Instance.LocalPushString);
        }
    }

    /// <summary>
    /// An award is best when any item in any of the first m_TreasureCount treasures has Quility 4
    /// or higher in the item table; items with no table entry are skipped, and a null hole gives
    /// false.
    /// </summary>
    public bool IsHoleAwardBest(SPTHoleInfo holeInfo)
    {
        if (holeInfo != null)
        {
            for (int j = 0; j < holeInfo.m_TreasureCount; j++)
            {
                for (int k = 0; k < holeInfo.m_TreasureList[j].m_Items.m_Count; k++)
                {
                    int itemID = holeInfo.m_TreasureList[j].m_Items.m_Items[k].m_TID;
                    sdItemProperty item = sdConfDataMgr.Instance().GetItemById(itemID);
                    if (item != null && item.Quility >= 4)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

}//class
