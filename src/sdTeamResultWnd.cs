/*
 * Drives the end-of-match popup for team dungeons and team PvP: a death panel, win/fail/tie
 * panels, participant portraits with reward icons, and a countdown that closes the window. ShowWnd
 * works in two phases. The first call stores the result and starts a 2-second unscaled delay, and
 * Update calls ShowWnd again with the stored type to actually choose panels. While winPanel is
 * visible, Update sets sdTime.timeScale to zero, counts down from m_Ticktime and calls Close_Click
 * when it runs out. Close_Click then hands control to the 3v3 window, a 15v15 info request or the
 * team copy window, depending on team type. Init fills portraits and rewards from sdTeamMgr's drop
 * notification and then clears it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class sdTeamResultWnd : MonoBehaviour {

    public GameObject deadPanel;
    public GameObject winPanel;
    public GameObject fail;
    public GameObject win;
    public GameObject tie;
    public UILabel lastTime;
    /// <summary>
    /// True between the first ShowWnd call, which only arms the delay, and the second, which shows
    /// the panels.
    /// </summary>
    private bool needShow = false;
    /// <summary>
    /// Result waiting to be shown after the delay; None means nothing is waiting.
    /// </summary>
    private TeamResultType showType = TeamResultType.None;
    GameObject bg;
    /// <summary>
    /// Countdown length in seconds, set to 10 each time a result is actually shown.
    /// </summary>
    int m_Ticktime;
    public UIGrid self;
    public UIGrid player1;
    public UIGrid player2;
    public UILabel pvpResult;
    public GameObject dmCount;
    /// <summary>
    /// Unscaled seconds counted while winPanel is visible; reset to zero by Close_Click.
    /// </summary>
    float time = 0;
    /// <summary>
    /// -1 means no delay is running; otherwise it holds the unscaled seconds accumulated toward the
    /// 2-second delay.
    /// </summary>
    float delttime = -1;

    /// <summary>
    /// The black background child is wired to close the window on click, although Init later
    /// disables its collider.
    /// </summary>
    void Awake()
    {
        bg = transform.FindChild("w_black").gameObject;
        UIEventListener.Get(bg).onClick = Close_Click;
    }

    /// <summary>
    /// Hides the tip and this window, marks the team as out of game, then routes by team type.
    /// Types other than 3v3 and 15v15 reopen the team copy window and call AddDebuffState with
    /// false for the skill-limit, stay and stun states on the main character. Update calls this
    /// with a null object when the countdown expires.
    /// </summary>
    void Close_Click(GameObject obj)
    {
        Singleton<sdUICharacter>.Instance.HideTip();
        gameObject.SetActive(false);
        Singleton<sdTeamMgr>.Instance.bInGame = false;
        if (Singleton<sdTeamMgr>.Instance.m_eTeamType == HeaderProto.EDSTeamType.DSTEAM_TYPE_PVP3V3)
        {
            // The 3v3 window is reopened only if it is not already visible and the player still
            // belongs to a team (CurTeamId nonzero).
            if (Singleton<sdUICharacter>.Instance.teamPvpWnd == null || !Singleton<sdUICharacter>.Instance.teamPvpWnd.gameObject.activeInHierarchy)
            {
                if (Singleton<sdTeamMgr>.Instance.CurTeamId != 0)
                    Singleton<sdUICharacter>.Instance.ShowTeamPVPWnd();
            }
        }
        else if (Singleton<sdTeamMgr>.Instance.m_eTeamType == HeaderProto.EDSTeamType.DSTEAM_TYPE_PVP15V15)
        {
            sdPVP15V15Msg.Send_CS_15V15_INFO_REQ();
        }
        else
        {
            Singleton<sdUICharacter>.Instance.ShowTeamCopyWnd(2);
            Singleton<sdGlobalDatabase>.Instance.mainChar.AddDebuffState(HeaderProto.ECreatureActionState.CREATURE_ACTION_STATE_LIMIT_SKILL, false);
            Singleton<sdGlobalDatabase>.Instance.mainChar.AddDebuffState(HeaderProto.ECreatureActionState.CREATURE_ACTION_STATE_STAY, false);
            Singleton<sdGlobalDatabase>.Instance.mainChar.AddDebuffState(HeaderProto.ECreatureActionState.CREATURE_ACTION_STATE_STUN, false);
        }
        time = 0;
    }

    /// <summary>
    /// Trace: the first call finds needShow false, hides winPanel, sets delttime to 0, stores the
    /// type and returns. Update adds unscaled time, and once delttime reaches 2 it calls
    /// ShowWnd(showType). That second call passes the delay check, resets the state and shows the
    /// panels. Calls arriving during the delay only replace the stored type and return.
    /// </summary>
    public void ShowWnd(TeamResultType type)
    {
        // Once a result is waiting, a later SelfDead notice is ignored, while Win, TeamDead or Tie
        // can still replace a waiting SelfDead.
        if (showType != TeamResultType.None && type == TeamResultType.SelfDead)
            return;
        if (!needShow)
        {
            winPanel.SetActive(false);
            delttime = 0;
            needShow = true;
            showType = type;
            return;
        }
        showType = type;
        m_Ticktime = 10;
        // Still inside the 2-second delay, so only the stored type changes.
        if (delttime >= 0 && delttime < 2)
            return;
        // Clearing the state here lets the next ShowWnd call start a fresh delay instead of
        // displaying at once.
        delttime = -1;
        needShow = false;
        showType = TeamResultType.None;
        switch (type)
        {
            // Self death shows only the death panel, leaving winPanel hidden.
            case TeamResultType.SelfDead:
                winPanel.SetActive(false);
                deadPanel.SetActive(true);
                break;
            // A win ends the fight UI and zeroes every teammate and enemy ID slot before showing
            // the win panel.
            case TeamResultType.Win:
                Singleton<sdUICharacter>.Instance.HideFightUi();
                for (int i = 0; i < Singleton<sdTeamMgr>.Instance.teamerID.Length; i++)
                    Singleton<sdTeamMgr>.Instance.teamerID[i] = 0;
                for (int i = 0; i < Singleton<sdTeamMgr>.Instance.enemyTeamerID.Length; i++)
                    Singleton<sdTeamMgr>.Instance.enemyTeamerID[i] = 0;
                deadPanel.SetActive(false);
                winPanel.SetActive(true);
                win.SetActive(true);
                // For PVE it looks for any copy whose level exists in levelInfos, whose RoleLevel
                // is at most the main character's level, and whose count in sceneList is below
                // DayCount. It sets show and stops at the first copy that matches.
                if (Singleton<sdTeamMgr>.Instance.m_eTeamType == HeaderProto.EDSTeamType.DSTEAM_TYPE_PVE)
                {
                    System.Collections.Hashtable copyList = sdConfDataMgr.Instance().GetCopyList();
                    if (copyList != null)
                    {
                        System.Collections.IDictionaryEnumerator enumerator = copyList.GetEnumerator();
                        bool show = false;
                        while (enumerator.MoveNext())
                        {
                            int Key = (int)enumerator.Key;
                            sdHashtable info = sdConfDataMgr.Instance().GetCopyInfo(Key);
                            // The config values are unboxed straight to int, so each entry must
                            // hold LevelID, RoleLevel and DayCount as ints.
                            int levelId = (int)info["LevelID"];
                            int level = (int)info["RoleLevel"];
                            for (int i = 0; i < sdLevelInfo.levelInfos.Length; i++)
                            {
                                if (sdLevelInfo.levelInfos[i].ID == levelId && level <= sdGlobalDatabase.Instance.mainChar.Level)
                                {
                                    int num = Singleton<sdTeamMgr>.Instance.sceneList[(int)enumerator.Key];
                                    if (num < (int)info["DayCount"])
                                    {
                                        show = true;
                                        break;
                                    }
                                }
                            }
                            if (show)
                                break;
                        }
                    }
                }
                else
                {
                    // For PvP wins the result label moves to y = -230 and shows the earned points
                    // in place of the self portrait grid.
                    pvpResult.transform.localPosition = new Vector3(pvpResult.transform.localPosition.x, -230, 0);
                    pvpResult.text = string.Format(sdConfDataMgr.Instance().GetShowStr("TeamPvpResultWin1"), Singleton<sdTeamMgr>.Instance.getPoint);
                    self.gameObject.SetActive(false);
                }
                break;
            // A team loss shows the fail marker and hides all three portrait grids; only 3v3
            // replaces the result text with the points line.
            case TeamResultType.TeamDead:
                Singleton<sdUICharacter>.Instance.HideFightUi();
                for (int i = 0; i < Singleton<sdTeamMgr>.Instance.teamerID.Length; i++)
                    Singleton<sdTeamMgr>.Instance.teamerID[i] = 0;
                for (int i = 0; i < Singleton<sdTeamMgr>.Instance.enemyTeamerID.Length; i++)
                    Singleton<sdTeamMgr>.Instance.enemyTeamerID[i] = 0;
                deadPanel.SetActive(false);
                winPanel.SetActive(true);
                fail.SetActive(true);
                self.gameObject.SetActive(false);
                player1.gameObject.SetActive(false);
                player2.gameObject.SetActive(false);
                if (Singleton<sdTeamMgr>.Instance.m_eTeamType == HeaderProto.EDSTeamType.DSTEAM_TYPE_PVP3V3)
                    pvpResult.text = string.Format(sdConfDataMgr.Instance().GetShowStr("TeamPvpResultLose1"), Singleton<sdTeamMgr>.Instance.getPoint);
                break;
            case TeamResultType.Tie:
                // A challenge-scene tie shows only the tie marker and leaves the grids as they
                // were. Other ties show the self grid and hide both teammate grids, and 3v3 then
                // swaps the self grid for the moved points label.
                if (Singleton<sdTeamMgr>.Instance.CreateTeamType == HeaderProto.EDSTeamSceneType.EDSTeamSceneType_Challenge)
                {
                    Singleton<sdUICharacter>.Instance.HideFightUi();
                    for (int i = 0; i < Singleton<sdTeamMgr>.Instance.teamerID.Length; i++)
                        Singleton<sdTeamMgr>.Instance.teamerID[i] = 0;
                    for (int i = 0; i < Singleton<sdTeamMgr>.Instance.enemyTeamerID.Length; i++)
                        Singleton<sdTeamMgr>.Instance.enemyTeamerID[i] = 0;
                    deadPanel.SetActive(false);
                    winPanel.SetActive(true);
                    tie.SetActive(true);
                }
                else
                {
                    Singleton<sdUICharacter>.Instance.HideFightUi();
                    for (int i = 0; i < Singleton<sdTeamMgr>.Instance.teamerID.Length; i++)
                        Singleton<sdTeamMgr>.Instance.teamerID[i] = 0;
                    for (int i = 0; i < Singleton<sdTeamMgr>.Instance.enemyTeamerID.Length; i++)
                        Singleton<sdTeamMgr>.Instance.enemyTeamerID[i] = 0;
                    deadPanel.SetActive(false);
                    winPanel.SetActive(true);
                    tie.SetActive(true);
                    self.gameObject.SetActive(true);
                    player1.gameObject.SetActive(false);
                    player2.gameObject.SetActive(false);
                    if (Singleton<sdTeamMgr>.Instance.m_eTeamType == HeaderProto.EDSTeamType.DSTEAM_TYPE_PVP3V3)
                    {
                        pvpResult.transform.localPosition = new Vector3(pvpResult.transform.localPosition.x, -230, 0);
                        pvpResult.text = string.Format(sdConfDataMgr.Instance().GetShowStr("TeamPvpResultTie1"), Singleton<sdTeamMgr>.Instance.getPoint);
                        self.gameObject.SetActive(false);
                    }                    
                }
                break;
        }
    }

    public void ShowDmCount()
    {
        if (dmCount != null)
            dmCount.SetActive(true);
    }

    /// <summary>
    /// Fills the portrait grids. Both branches disable the background collider, so the window then
    /// closes only through the countdown or other callers. 3v3 shows just the main character. Other
    /// types show the main character alone when there is no drop notification, and otherwise fill
    /// teammates and their rewards.
    /// </summary>
    public void Init()
    {
        if (Singleton<sdTeamMgr>.Instance.m_eTeamType == HeaderProto.EDSTeamType.DSTEAM_TYPE_PVP3V3)
        {
            bg.GetComponent<BoxCollider>().enabled = false;
            self.transform.GetChild(0).GetComponent<sdRoleIcon>().SetInfo(
                sdGlobalDatabase.Instance.mainChar.Gender, sdGlobalDatabase.Instance.mainChar.HairStyle,
                sdGlobalDatabase.Instance.mainChar.SkinColor, sdGlobalDatabase.Instance.mainChar.MilitaryLevel, int.MaxValue, sdGlobalDatabase.Instance.mainChar.Name);
        }
        else
        {
            bg.GetComponent<BoxCollider>().enabled = false;
            CliProto.SC_TEAM_ENGGAME_DROP_NTF show = Singleton<sdTeamMgr>.Instance.itemInfo;
            if (show == null)
            {
                self.transform.GetChild(0).GetComponent<sdRoleIcon>().SetInfo(
                    sdGlobalDatabase.Instance.mainChar.Gender, sdGlobalDatabase.Instance.mainChar.HairStyle,
                    sdGlobalDatabase.Instance.mainChar.SkinColor, sdGlobalDatabase.Instance.mainChar.MilitaryLevel, int.MaxValue, sdGlobalDatabase.Instance.mainChar.Name);
                return;
            }
            Dictionary<ulong, int> dropItemList = new Dictionary<ulong, int>();
            int convertedMoney = 0;
            int convertedExp = 0;
            UIGrid photo = null;
            self.transform.GetChild(0).GetComponent<sdRoleIcon>().SetInfo(
                    sdGlobalDatabase.Instance.mainChar.Gender, sdGlobalDatabase.Instance.mainChar.HairStyle,
                    sdGlobalDatabase.Instance.mainChar.SkinColor, sdGlobalDatabase.Instance.mainChar.MilitaryLevel, int.MaxValue, sdGlobalDatabase.Instance.mainChar.Name);
            string name = string.Empty;
            bool player1Free = true;
            // Each teammate other than the main character, matched by name, goes into player1
            // first and then player2; any further teammate overwrites player2. name keeps
            // player1's owner so that drop entries can be routed to the same grid.
            for (int i = 0; i < Singleton<sdTeamMgr>.Instance.CurTeamNum; i++)
            {
                string str = System.Text.Encoding.UTF8.GetString(Singleton<sdTeamMgr>.Instance.teamerInfo[i].m_BaseInfo.m_Name).Trim('\0');
                if (str == sdGlobalDatabase.Instance.mainChar.Name)
                    continue;
                if (player1Free)
                {
                    name = str;
                    player1.gameObject.SetActive(true);
                    player1.transform.GetChild(0).GetComponent<sdRoleIcon>().SetInfo(
                        Singleton<sdTeamMgr>.Instance.teamerInfo[i].m_BaseInfo.m_Sex, Singleton<sdTeamMgr>.Instance.teamerInfo[i].m_BaseInfo.m_HairStyle,
                    Singleton<sdTeamMgr>.Instance.teamerInfo[i].m_BaseInfo.m_SkinColor, Singleton<sdTeamMgr>.Instance.teamerInfo[i].m_BaseInfo.m_MilitaryLevel, int.MaxValue, System.Text.Encoding.UTF8.GetString(Singleton<sdTeamMgr>.Instance.teamerInfo[i].m_BaseInfo.m_Name).Trim('\0'));
                    player1Free = false;
                }
                else
                {
                    player2.gameObject.SetActive(true);
                    player2.transform.GetChild(0).GetComponent<sdRoleIcon>().SetInfo(
                        Singleton<sdTeamMgr>.Instance.teamerInfo[i].m_BaseInfo.m_Sex, Singleton<sdTeamMgr>.Instance.teamerInfo[i].m_BaseInfo.m_HairStyle,
                    Singleton<sdTeamMgr>.Instance.teamerInfo[i].m_BaseInfo.m_SkinColor, Singleton<sdTeamMgr>.Instance.teamerInfo[i].m_BaseInfo.m_MilitaryLevel, int.MaxValue, System.Text.Encoding.UTF8.GetString(Singleton<sdTeamMgr>.Instance.teamerInfo[i].m_BaseInfo.m_Name).Trim('\0'));
                }
            }
            // Each drop entry is routed by role name: the main character's goes to self, player1's
            // owner goes to player1, and any other name goes to player2.
            for (int i = 0; i < show.m_Monsters.m_Count; i++)
            {
                bool isSelf = true;
                CliProto.TEAM_ROLE_MONSTER info = show.m_Monsters.m_Monsters[i];
                string stre = System.Text.Encoding.UTF8.GetString(info.m_RoleName).Trim('\0');
                if (stre == sdGlobalDatabase.Instance.mainChar.Name)
                {
                    photo = this.self;
                    isSelf = false;
                }
                else if (stre == name)
                    photo = this.player1;
                else
                    photo = this.player2;
                // Entries that chose drops rebuild dropItemList through GetDrop; other entries
                // clear it so no items carry over from the previous entry.
                if (info.m_DropItem == 1)
                    GetDrop(info, ref dropItemList);
                else
                {//选择了不掉落，任何物品均不显示
                    dropItemList.Clear();
                }
                convertedMoney = info.m_Money;
                convertedExp = info.m_Exp;
                Dictionary<ulong, int>.Enumerator enumerator = dropItemList.GetEnumerator();
                // Fills the grid's item icons in child order: the first gets the exp, the next the
                // money, and the rest get one drop item each until the items run out. For example,
                // exp 50, money 0, two items and four icons give exp, item A, item B, and leave
                // the fourth icon untouched. Children without sdItemIcon_1 are skipped.
                for (int j = 0, m = photo.transform.childCount; j < m; j++)
                {
                    sdItemIcon_1 ic = photo.transform.GetChild(j).GetComponent<sdItemIcon_1>();
                    if (ic != null)
                    {
                        if (convertedExp > 0)
                        {
                            ic.SetInfo(300, convertedExp);
                            convertedExp = 0;
                            ic.gameObject.SetActive(true);
                        }
                        else if (convertedMoney > 0)
                        {
                            ic.SetInfo(100, convertedMoney);
                            convertedMoney = 0;
                            ic.gameObject.SetActive(true);
                        }
                        else if (enumerator.MoveNext())
                        {
                            ic.SetInfo(enumerator.Current.Key, enumerator.Current.Value);
                            ic.gameObject.SetActive(true);
                        }
                    }
                }
            }
        }
        // Clearing the notification keeps a later Init from showing the same rewards again.
        Singleton<sdTeamMgr>.Instance.itemInfo = null;
    }


    // 物品掉落
    void GetDrop(CliProto.TEAM_ROLE_MONSTER info, ref Dictionary<ulong, int> itemList)
    {
        itemList.Clear();
        HeaderProto.SXITEMS items = info.m_Monsters.m_Items;
        for (int i = 0, m = items.m_ItemCount; i < m; i++)
        {
            HeaderProto.SXITEM item = items.m_Items[i];
            if (Singleton<sdGameItemMgr>.Instance.getItem(item.m_UID) == null)
            {//临时道具对象，但是没保存在sxmanager中
                Singleton<sdGameItemMgr>.Instance.createTempItem(item);
                if (itemList.ContainsKey((ulong)item.m_TID))
                    itemList[(ulong)item.m_TID] += item.m_CT;
                else
                    itemList[(ulong)item.m_TID] = item.m_CT;
            }
            else
            {
                if (itemList.ContainsKey(item.m_UID))
                    itemList[item.m_UID] += item.m_CT;
                else
                    itemList[item.m_UID] = item.m_CT;
            }
        }
    }

    /// <summary>
    /// Leaves the team and hides the fight UI.
    /// </summary>
    public void OnLevel()
    {
        Singleton<sdTeamMgr>.Instance.LeaveTeam();
        Singleton<sdUICharacter>.Instance.HideFightUi();
    }

    /// <summary>
    /// Resets Unity's global timeScale to 1 if it was left at zero when the window closes.
    /// </summary>
    void OnDisable()
    {
        if (Time.timeScale == 0)
            Time.timeScale = 1;
    }

    void Update()
    {
        // The delay uses unscaled time so it keeps advancing while game time is stopped.
        if (delttime != -1)
        {
            delttime += Time.unscaledDeltaTime;
            if (delttime >= 2)
                ShowWnd(showType);
        }

        if (!winPanel.activeInHierarchy)
            return;
        if (sdTime.timeScale != 0)
        {
            sdTime.timeScale = 0;
        }

        // Shows m_Ticktime minus whole elapsed seconds, for example 10 - 3 = 7 after 3.4 s, and
        // closes once time exceeds m_Ticktime, just after 10 s.
        time += Time.unscaledDeltaTime;
        if (Singleton<sdTeamMgr>.Instance.m_eTeamType == HeaderProto.EDSTeamType.DSTEAM_TYPE_PVP3V3)
            lastTime.text = string.Format(sdConfDataMgr.Instance().GetShowStr("LeaveTeamWindow"), m_Ticktime - (int)time);
        else
            lastTime.text = string.Format(sdConfDataMgr.Instance().GetShowStr("LeaveTeamResult1"), m_Ticktime - (int)time);

        if (time > m_Ticktime)
        {
            Close_Click(null);
        }
        // In this branch the death panel is hidden as soon as the main character exists with
        // positive HP.
        if (deadPanel.activeInHierarchy && sdGlobalDatabase.Instance.mainChar != null && sdGlobalDatabase.Instance.mainChar.Property != null && sdGlobalDatabase.Instance.mainChar.Property.HP > 0)
            deadPanel.SetActive(false);
    }

    public void SetResult()
    {
    }
}
