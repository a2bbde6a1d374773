/*
 * Decides which game systems are unlocked for the main character from the rows of the "systemlock"
 * config table, and restyles the buttons that registered themselves. Register and Romve maintain
 * the button list, which CheckSystemLock matches by GameObject name against each row's key.
 * CheckSystemLock tests each row by its type (character level, stage cleared, mission reached or
 * VIP level). It saves newly met rows as a role setting, greys out or restores the matching
 * button, and finally passes MissionPanel the lowest mission ID still pending.
 * CheckSystemLockByLevel is a separate level-only test that warns the player when a named system
 * is still locked.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class sdSystemMgr : Singleton<sdSystemMgr>
{
    /// <summary>
    /// Buttons restyled on each CheckSystemLock pass; Register keeps entries unique, and they stay
    /// until Romve removes them.
    /// </summary>
    List<SystemUnlockBtn> sysList = new List<SystemUnlockBtn>();
    public sdSystemMgr() {
    }

    public void Register(SystemUnlockBtn btn) {
        if (!sysList.Contains(btn)) {
            sysList.Add(btn);
        }
    }

    public void Romve(SystemUnlockBtn btn) {
        sysList.Remove(btn);
    }

    /// <summary>
    /// Returns true and shows that row's lockinfo in yellow at the first row whose system column
    /// equals btnName, whose type is 0, and whose level condition the main character has not
    /// reached; for example, condition 20 at level 15 locks. Rows of other types are ignored, and a
    /// missing table or no such row gives false.
    /// </summary>
    public bool CheckSystemLockByLevel(string btnName) {
        bool isLock = false;
        sdHashtable table = sdConfDataMgr.Instance().GetTable("systemlock");
        if (table != null) {
            for (int i = 0; i < table.Count; i++) {
                sdHashtable hashtable = (sdHashtable)table.ValueByIndex(i);
                if (hashtable["system"].ToString() == btnName && (int)hashtable["type"] == 0)
                {
                    if (Singleton<sdGlobalDatabase>.Instance.mainChar.Level < int.Parse(hashtable["condition"].ToString()))
                    {
                        isLock = true;
                        Singleton<sdUICharacter>.Instance.ShowMsgLine(hashtable["lockinfo"].ToString(), MSGCOLOR.Yellow);
                        return isLock;
                    }
                }
            }
        }
        return isLock;
    }

    public void CheckSystemLock()
    {
        sdCSVFile systemLockCSV = (sdCSVFile)sdConfDataMgr.Instance().GetTable("systemlock");
        if( systemLockCSV == null )
            return;

        // Smallest mission ID still needed by a locked mission-type row; 0 means none has been
        // seen yet, so the first candidate always replaces it.
        int nextUnlockLevel = 0;
        for( int i = 0; i<systemLockCSV.Count; i++ )
        {
            //获取
            sdHashtable systemLockInfo = systemLockCSV.ValueByIndex(i) as sdHashtable;
            // The row key serves as both the role-setting name and the GameObject name of the
            // matching button.
            string sys = systemLockInfo.key;


            bool isLock = true;           
            // A non-empty role setting means an earlier pass already unlocked this system, so its
            // condition is not tested again and the unlock window does not reappear.
            if (sdConfDataMgr.Instance().GetRoleSetting(sys) != string.Empty)
            {
                isLock = false;
            }
            else
            {
                int type = (int)systemLockInfo["type"];
                // Types other than 0 to 3 leave the system locked.
                switch (type)
                {
                    case 0: //人物等级
                        {
                            int cond = (int)systemLockInfo["condition"];
                            sdPlayerProperty baseprop = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp;
                            if (baseprop.Level >= cond)
                            {
                                isLock = false;
                            }
                        }
                        break;
                    case 1: //副本通过
                        {
                            int cond = (int)systemLockInfo["condition"];
                            // Only the first level info with the matching ID is checked; if its
                            // valid flag is false, or no ID matches, the system stays locked.
                            for (int j = 0; j < sdLevelInfo.levelInfos.Length; j++)
                            {
                                if (sdLevelInfo.levelInfos[j].ID == cond)
                                {
                                    if (sdLevelInfo.levelInfos[j].valid)
                                    {
                                        isLock = false;                                        
                                    }
                                    break;
                                }
                            }                            
                        }
                        break;
                    case 2:	//任务完成
                        {
                            string cond = systemLockInfo["condition"].ToString();
                            string[] controg = cond.Split('|');
                            int misID = 0;
                            if (controg.Length == 0)
                            {
                                misID = int.Parse(cond);
                            }
                            else if(controg.Length == 4)
                            {
                                if (Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp != null)
                                {
                                    int job = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Job;
                                    switch (job)
                                    {
                                        case 1:
                                            misID = int.Parse(controg[0]);
                                            break;
                                        case 4:
                                            misID = int.Parse(controg[1]);
                                            break;
                                        case 7:
                                            misID = int.Parse(controg[2]);
                                            break;
                                        case 10:
                                            misID = int.Parse(controg[3]);
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                // The panel is refreshed first so that the first key enumerated
                                // from _missionGotos, used as the current mission ID, reflects
                                // current mission state.
                                Singleton<MissionPanel>.Instance.Refresh();
                                var it = Singleton<MissionPanel>.Instance._missionGotos.GetEnumerator();
                                it.MoveNext();
                                int mainMisID = it.Current.Key;
                                if (mainMisID >= misID)
                                {
                                    isLock = false;
                                }
                                else
                                {
                                    // Keeps the minimum: pending IDs 3005 and then 3002 leave
                                    // 3002.
                                    if (nextUnlockLevel > misID || nextUnlockLevel == 0)
                                        nextUnlockLevel = misID;
                                }
                            }
                        }
                        break;
                    case 3:  //VIP等级
                        {
                            int cond = (int)systemLockInfo["condition"];
                            if (cond <= Singleton<sdMallManager>.Instance.m_iCurrentVIPLevel)
                            {
                                isLock = false;
                            }
                        }
                        break;
                }
                if (!isLock)
                {
                    // Saving "1" lets later passes skip the test at the top of the loop, so the
                    // town unlock window appears only once, when the condition is first met.
                    sdConfDataMgr.Instance().SetRoleSetting(sys, "1");
                    //新开启的系统: 主城显示开启效果
                    if (Singleton<sdUICharacter>.Instance.GetTownUI() != null)
                        Singleton<sdUICharacter>.Instance.GetTownUI().GetComponent<sdTown>().ShowSystemUnlockWnd(sys);
                }
            }   
            
             
            // Rows with no registered button of that name only update the role setting and
            // nextUnlockLevel.
            SystemUnlockBtn btn = sysList.Find(p => p.gameObject.name == sys);
            if (btn != null)
            {
                Transform lockSpr = btn.transform.FindChild("sp_lock");
                // Unlocked look: lock icon hidden, button lock flag cleared, background full white
                // and every child named Sprite fully opaque.
                if (!isLock) {                    
                    if (lockSpr != null)
                        lockSpr.gameObject.SetActive(false);
                    btn.GetComponent<sdRoleWndButton>().mSystemLock = false;
                    UISprite backSpr =  btn.transform.FindChild("Background").GetComponent<UISprite>();
                    backSpr.color = new Color(1.0f, 1.0f, 1.0f);
                    for (int k = btn.transform.childCount, j = 0; j < k; j++)
                    {
                        Transform child = btn.transform.GetChild(j);
                        if (child.name == "Sprite")
                        {
                            if (child.GetComponent<UISprite>() != null)
                            {
                                child.GetComponent<UISprite>().alpha = 1.0f;
                            }
                            else if (child.GetComponent<UITexture>() != null)
                            {
                                child.GetComponent<UITexture>().alpha = 1.0f;
                            }
                        }
                    }
                }
                else
                {
                    // Locked look: Sprite children hidden by zero alpha, lock icon shown, lockinfo
                    // stored on the button, and background dimmed to 70% grey.
                    for (int k = btn.transform.childCount, j = 0; j < k; j++)
                    {
                        Transform child = btn.transform.GetChild(j);
                        if (child.name == "Sprite")
                        {
                            if (child.GetComponent<UISprite>() != null)
                            {
                                child.GetComponent<UISprite>().alpha = 0f;
                            }
                            else if (child.GetComponent<UITexture>() != null)
                            {
                                child.GetComponent<UITexture>().alpha = 0f;
                            }
                        }
                    }
                    if (lockSpr != null)
                        lockSpr.gameObject.SetActive(true);
                    btn.GetComponent<sdRoleWndButton>().mSystemLock = true;
                    btn.GetComponent<sdRoleWndButton>().mSystemLockInfo = systemLockInfo["lockinfo"].ToString();
                    UISprite backSpr = btn.transform.FindChild("Background").GetComponent<UISprite>();
                    backSpr.color = new Color(0.7f, 0.7f, 0.7f);
                }
            }
        }

        // Set only after every row has been checked, so it holds the minimum over the whole table,
        // or 0 when no mission-type row is pending.
        Singleton<MissionPanel>.Instance.unLockId = nextUnlockLevel;

    }

}
