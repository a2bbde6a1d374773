/*
 * Drives the team-challenge window: boss list on the left, ticket and schedule info, overall
 * ranking on the right, and a random-match waiting panel with a countdown. ActiveTeamChallengeWnd
 * is the entry point. It records the root used for closing, sets sdTeamMgr.CurSenceId to the
 * team-challenge scene, requests ranking data with index 0 and redraws every panel from data
 * already held by sdTeamMgr and sdConfDataMgr. CurSenceId is shared state: closing sets it to 0,
 * and RandomTeam refuses to match while it is 0 or -1. Each list refresh reuses children found by
 * name, clones a template for missing ones and hides extras left from earlier calls.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class sdTeamChallengeWnd : MonoBehaviour
{
    /// <summary>
    /// Window root passed to ActiveTeamChallengeWnd; ClosePnl hides it and does nothing while it is
    /// null.
    /// </summary>
    private GameObject mRoot;
    /// <summary>
    /// These scene references must be assigned before Awake, which reads mLeftBossPnl,
    /// mRightInfoPnl and mRandomMatchPnl without null checks.
    /// </summary>
    public GameObject mCoinPnl;
    public GameObject mLeftBossPnl;
    public GameObject mLeftBossScrollPnl;
    public GameObject mLeftBossItem;
    public GameObject mLeftBossScrollArrow;
    public GameObject mRightRankPnl;
    public GameObject mRightRankEmptyPnl;
    public GameObject mRightInfoPnl;
    public GameObject mRightRankScrollPnl;
    public GameObject mRightRankItem;
    public GameObject mRightMyRankItem;
    public GameObject mRightRankScrollArrow;
    public GameObject mRandomMatchPnl;
    public UILabel timeLbl;

    /// <summary>
    /// Seconds left on the random-match countdown; RandomTeam resets it to 60 and Update counts it
    /// down.
    /// </summary>
    private float lifeTime = 60.0f;
    // Use this for initialization
    void Awake()
    {
        // Each button is found by a fixed child path and bound through UIEventListener. If a child
        // is renamed, FindChild returns null and Awake throws on .gameObject.
        GameObject btnClose = gameObject.transform.FindChild("btnTeamChallengeClose").gameObject;
        UIEventListener.Get(btnClose).onClick = TeamChallengeCloseBtnClick;

        GameObject btnCreateTeam = mLeftBossPnl.transform.FindChild("lbtitleBtn/btnCreateTeam").gameObject;
        UIEventListener.Get(btnCreateTeam).onClick = CreateTeamBtnOnClick;

        GameObject btnRandomMatch = mLeftBossPnl.transform.FindChild("lbtitleBtn/btnRandomMatch").gameObject;
        UIEventListener.Get(btnRandomMatch).onClick = RandomMatchBtnOnClick;

        GameObject btnViewReward = mRightInfoPnl.transform.FindChild("reward/btnViewReward").gameObject;
        UIEventListener.Get(btnViewReward).onClick = ViewRewardBtnOnClick;

        GameObject btnCloseWait = mRandomMatchPnl.transform.FindChild("Sprite (bgt2)/close_wait").gameObject;
        UIEventListener.Get(btnCloseWait).onClick = CloseWaitOnClick;
    }

    void Update()
    {
        // Counts only while the waiting panel is visible, so hiding the panel pauses the countdown
        // until RandomTeam resets it.
        if (mRandomMatchPnl && mRandomMatchPnl.activeInHierarchy)
        {
            // Unscaled time keeps the countdown at real speed when Time.timeScale is changed.
            lifeTime -= Time.unscaledDeltaTime;
            // Clamped so the label stops at 0 instead of going negative.
            if (lifeTime < 0)
            {
                lifeTime = 0;
            }

            if (timeLbl)
            {
                // The cast truncates, e.g. 12.7 seconds left shows "12".
                timeLbl.text = ((int)lifeTime).ToString();
            }
        }
    }

    public void ActiveTeamChallengeWnd(GameObject root)
    {
        mRoot = root;
        // Without a root, ClosePnl could not hide the window later, so the window disables itself
        // instead.
        if (mRoot == null)
        {
            gameObject.SetActive(false);
            return;
        }

        Singleton<sdTeamMgr>.Instance.CurSenceId = Singleton<sdTeamMgr>.Instance.TeamChallangeSceneId;
        // Index 0 requests the overall ranking, while boss buttons send 1-based boss numbers
        // through the same call. The rank panel below is drawn from m_TeamChallengeAllRankInfo as
        // it stands at this moment.
        sdTeamMsg.notifyTeamChallengeRankInfo(Singleton<sdTeamMgr>.Instance.CurSenceId, 0);
        RefreshCoinInfoPnl();
        RefreshLeftBossPnl();
        RefreshRightInfoPnl();
        RefreshRightRankPnl();
        Singleton<sdUICharacter>.Instance.HideTeamCopyWnd(false);
    }

    void TeamChallengeCloseBtnClick(GameObject obj)
    {
        // Clears the selected scene, so RandomTeam reports "NoTeamSelect" until the window is
        // activated again.
        Singleton<sdTeamMgr>.Instance.CurSenceId = 0;
        ClosePnl();
        Singleton<sdUICharacter>.Instance.ShowTeamCopyWnd(1);
    }

    void ClosePnl()
    {
        if (mRoot)
        {
            WndAni.HideWndAniImm(mRoot);
        }
    }

    // 组队挑战
    void CreateTeamBtnOnClick(GameObject obj)
    {
        // When IsLevelLimit is false, the message shows the required RoleLevel of the
        // team-challenge scene. It falls back to 0 when the scene has no copy info.
        if (!Singleton<sdTeamMgr>.Instance.IsLevelLimit())
        {
            sdHashtable scenarioSubItem = sdConfDataMgr.Instance().GetCopyInfo(Singleton<sdTeamMgr>.Instance.TeamChallangeSceneId);
            int LevelLimit = 0;
            if (scenarioSubItem != null)
            {
                LevelLimit = int.Parse(scenarioSubItem["RoleLevel"].ToString());
            }
            string str = string.Format(sdConfDataMgr.Instance().GetShowStr("teamChLevelLimitMsg"), LevelLimit.ToString());
            Singleton<sdUICharacter>.Instance.ShowMsgLine(str, Color.yellow, 0);
            return;
        }
        // Second gate: no team is created unless the ticket check passes.
        if (!Singleton<sdTeamMgr>.Instance.IsTicketsNeedToFight())
        {
            string str = sdConfDataMgr.Instance().GetShowStr("NoTicket2");
            Singleton<sdUICharacter>.Instance.ShowMsgLine(str, Color.yellow, 0);
            return;
        }
        // The window is hidden before a PVE team is created for the current scene.
        ClosePnl();
        Singleton<sdTeamMgr>.Instance.CreateTeam(Singleton<sdTeamMgr>.Instance.CurSenceId, HeaderProto.EDSTeamType.DSTEAM_TYPE_PVE);
    }

    void CloseWaitOnClick(GameObject obj)
    {
        OnLeaveWait();
    }

    // 随机挑战
    void RandomMatchBtnOnClick(GameObject obj)
    {
        // Applies the same level and ticket gates as CreateTeamBtnOnClick, then starts matching
        // without closing the window.
        if (!Singleton<sdTeamMgr>.Instance.IsLevelLimit())
        {
            sdHashtable scenarioSubItem = sdConfDataMgr.Instance().GetCopyInfo(Singleton<sdTeamMgr>.Instance.TeamChallangeSceneId);
            int LevelLimit = 0;
            if (scenarioSubItem != null)
            {
                LevelLimit = int.Parse(scenarioSubItem["RoleLevel"].ToString());
            }
            string str = string.Format(sdConfDataMgr.Instance().GetShowStr("teamChLevelLimitMsg"), LevelLimit.ToString());
            Singleton<sdUICharacter>.Instance.ShowMsgLine(str, Color.yellow, 0);
            return;
        }
        if (!Singleton<sdTeamMgr>.Instance.IsTicketsNeedToFight())
        {
            string str = sdConfDataMgr.Instance().GetShowStr("NoTicket2");
            Singleton<sdUICharacter>.Instance.ShowMsgLine(str, Color.yellow, 0);
            return;
        }
        RandomTeam();
    }

    public void RandomTeam()
    {
        // 0 means no scene is selected, as set when the window closes; -1 is reported as the
        // level-limit case.
        if (Singleton<sdTeamMgr>.Instance.CurSenceId == 0)
        {
            string str = sdConfDataMgr.Instance().GetShowStr("NoTeamSelect");
            Singleton<sdUICharacter>.Instance.ShowMsgLine(str, Color.yellow, 0);
            return;
        }
        if (Singleton<sdTeamMgr>.Instance.CurSenceId == -1)
        {
            string str = sdConfDataMgr.Instance().GetShowStr("LevelLimit");
            Singleton<sdUICharacter>.Instance.ShowMsgLine(str, Color.yellow, 0);
            return;
        }
        // Starts matching, then restarts the 60-second countdown and shows the waiting panel that
        // Update ticks.
        Singleton<sdTeamMgr>.Instance.RandomTeam();
        lifeTime = 60.0f;
        mRandomMatchPnl.SetActive(true);
    }
    public void OnLeaveWait()
    {
        // Leaves the match queue and hides the waiting panel, which also freezes the countdown in
        // Update.
        Singleton<sdTeamMgr>.Instance.LeaveWait();
        mRandomMatchPnl.SetActive(false);
    }

    // 查看奖励
    void ViewRewardBtnOnClick(GameObject obj)
    {
        Singleton<sdUICharacter>.Instance.ShowTeamChallengeRewardWnd(true);
    }

    
    public void ShowDesc()
    {
        Singleton<sdTeamFightDescWnd>.Instance.OpenPanel();
    }

    // 显示组队挑战说明
    public void ShowTeamChallengeDescDesc()
    {
        Singleton<sdTeamFightDescWnd>.Instance.OpenTeamChallengeDescPanel();
    }
    // 右上角物品显示
    public void RefreshCoinInfoPnl()
    {
        if (mCoinPnl)
        {
            // Shows the ticket count held by sdTeamMgr in the coin panel.
            UILabel tid_Count = mCoinPnl.transform.FindChild("bg_ticket/label_money").GetComponent<UILabel>();
            tid_Count.text = Singleton<sdTeamMgr>.Instance.m_TeamChallengeTicket.ToString();
        }
    }
    // 排名空pnl
    void ShowRankEmptyPnl(bool bShow)
    {
        // Toggles the empty-ranking placeholder. The scroll arrow is hidden in both cases, and
        // RefreshRightRankPnl sets it again when ranking data exists.
        if (mRightRankEmptyPnl)
        {
            mRightRankEmptyPnl.SetActive(bShow);
        }
        if (mRightRankScrollArrow)
        {
            mRightRankScrollArrow.SetActive(false);
        }
    }

    public void RefreshLeftBossPnl()
    {
        // Without a boss table nothing is drawn, and existing rows keep their previous state.
        if (sdConfDataMgr.Instance().m_TeamChallengeBossInfoDB == null)
        {
            return;
        }
        int i = 0;
        // Vertical spacing between cloned boss rows: row i sits i*137 units below the template.
        float offsetY = 137.0f;
        int BossNum = sdConfDataMgr.Instance().m_TeamChallengeBossInfoDB.Count;
        for (i = 0; i < BossNum; i++)
        {
            TeamChallengeBossInfo tcbi = sdConfDataMgr.Instance().m_TeamChallengeBossInfoDB[i];
            GameObject obj = null;
            // Existing rows are found as BossItem0, BossItem1 and so on. A missing row is cloned
            // from mLeftBossItem at the template's position shifted down, e.g. i=2 is 274 units
            // lower.
            Transform trans = mLeftBossScrollPnl.transform.FindChild("BossItem" + i.ToString());
            if (trans != null)
            {
                obj = trans.gameObject;
            }
            else
            {
                obj = Object.Instantiate(mLeftBossItem) as GameObject;
                obj.name = "BossItem" + i.ToString();
                obj.transform.parent = mLeftBossScrollPnl.transform;
                obj.transform.localScale = Vector3.one;
                obj.transform.localPosition = new Vector3(mLeftBossItem.transform.localPosition.x,
                    mLeftBossItem.transform.localPosition.y - i * offsetY,
                    mLeftBossItem.transform.localPosition.z);
                obj.transform.localRotation = Quaternion.identity;
            }
            if (obj)
            {
                obj.SetActive(true);
                GameObject layerObj = obj.transform.FindChild("layer").gameObject;
                // The layer sprite follows the 1-based boss number: n1, n2, and so on.
                layerObj.GetComponent<UISprite>().spriteName = "n" + (i + 1).ToString();
                layerObj.GetComponent<UISprite>().MakePixelPerfect();
                UILabel bossNameLabel = obj.transform.FindChild("boss_name").GetComponent<UILabel>();
                string bossName = tcbi.BossName;
                bossNameLabel.text = bossName;
                UILabel referLevelLabel = obj.transform.FindChild("refer_lv").GetComponent<UILabel>();
                string referLevel = "推薦等級: " + tcbi.Referlevel;
                referLevelLabel.text = referLevel;
                sdItemIcon_1 iconRew01 = obj.transform.FindChild("reward1").GetComponent<sdItemIcon_1>();
                // Each of the three reward icons shows its item TID with a count of 1.
                iconRew01.SetInfo((ulong)tcbi.RewardTID1, 1);
                sdItemIcon_1 iconRew02 = obj.transform.FindChild("reward2").GetComponent<sdItemIcon_1>();
                iconRew02.SetInfo((ulong)tcbi.RewardTID2, 1);
                sdItemIcon_1 iconRew03 = obj.transform.FindChild("reward3").GetComponent<sdItemIcon_1>();
                iconRew03.SetInfo((ulong)tcbi.RewardTID3, 1);

                GameObject btnSingleKill = obj.transform.FindChild("btnSingleKill").gameObject;
                // Every row's button shares one handler, which recovers the boss index from the
                // row name.
                UIEventListener.Get(btnSingleKill).onClick = SingleKillRankBtnOnClick;
            }
        }
        // The scroll position is reset after all rows exist, so the view starts at the first boss.
        mLeftBossScrollPnl.GetComponent<UIScrollView>().ResetPosition();
        // Hides rows beyond the current boss count. The bound is childCount - 1, so one child of
        // the scroll panel is not counted as a row.
        for (; i < mLeftBossScrollPnl.transform.childCount - 1; i++)
        {
            mLeftBossScrollPnl.transform.FindChild("BossItem" + i.ToString()).gameObject.SetActive(false);
        }

        if (mLeftBossScrollArrow)
        {
            // The arrow appears only when there are more than 4 bosses.
            if (BossNum > 4)
            {
                mLeftBossScrollArrow.SetActive(true);
            }
            else
            {
                mLeftBossScrollArrow.SetActive(false);
            }
        }


    }
    void SingleKillRankBtnOnClick(GameObject obj)
    {
        // The button's parent is a row named BossItemN. Cutting off the 8 characters of "BossItem"
        // leaves the number, e.g. "BossItem2" gives "2" and request index 3, since index 0 is the
        // overall ranking.
        if (obj.transform.parent.name.Contains("BossItem"))
        {
            string itemName = obj.transform.parent.name;
            itemName = itemName.Substring(8, itemName.Length - 8);
            int index = int.Parse(itemName) + 1;
            sdTeamMsg.notifyTeamChallengeRankInfo(Singleton<sdTeamMgr>.Instance.CurSenceId, index);
        }
    }
    // 关闭单杀排名
    public void CloseTeamChallengeSingleKillRankWnd()
    {
        Singleton<sdUICharacter>.Instance.ShowTeamChallengeSingleKillRankWnd(false);
    }
    // 刷新单杀排名
    public void RefreshTeamChallengeSingleKillRankWnd(GameObject obj)
    {
        // Builds the single-kill ranking inside obj, which must contain "Scroll View" with an
        // "item0" row that is both row 0 and the clone template.
        if (obj)
        {
            GameObject root = obj;
            GameObject scrollView = root.transform.FindChild("Scroll View").gameObject;
            GameObject itemTemplate = scrollView.transform.FindChild("item0").gameObject;
            int i = 0;
            HeaderProto.STeamChRankAck rankInfo = Singleton<sdTeamMgr>.Instance.m_TeamChallengeSigleRankInfo;
            // With no data, or no first level entry, all item rows are hidden and the method ends.
            if (rankInfo == null || rankInfo.m_LevelTM.m_Count <= 0 || rankInfo.m_LevelTM.m_LVTM[0] == null)
            {
                for (i = 0; i < scrollView.transform.childCount; i++)
                {
                    scrollView.transform.FindChild("item" + i.ToString()).gameObject.SetActive(false);
                }
                return;
            }

            // Only the first level entry m_LVTM[0] is shown, and its m_Count gives the number of
            // role rows.
            int num = rankInfo.m_LevelTM.m_LVTM[0].m_Count;
            float offsetY = 60.0f;
            HeaderProto.STeamChSceneTime temp = rankInfo.m_LevelTM.m_LVTM[0];
            HeaderProto.STeamChSceneRole item = null;

            for (i = 0; i < num; i++)
            {
                // A null role ends the method at once, before the scroll reset and before leftover
                // rows are hidden.
                item = temp.m_Roles[i];
                if (item == null)
                {
                    return;
                }
                GameObject itemGo = null;
                Transform trans = scrollView.transform.FindChild("item" + i.ToString());
                if (trans != null)
                {
                    itemGo = trans.gameObject;
                }
                else
                {
                    itemGo = Object.Instantiate(itemTemplate) as GameObject;
                    itemGo.name = "item" + i.ToString();
                    itemGo.transform.parent = scrollView.transform;
                    itemGo.transform.localScale = Vector3.one;
                    // New rows are placed 60 units apart below item0.
                    itemGo.transform.localPosition = new Vector3(itemTemplate.transform.localPosition.x,
                        itemTemplate.transform.localPosition.y - i * offsetY,
                        itemTemplate.transform.localPosition.z);
                    itemGo.transform.localRotation = Quaternion.identity;
                }
                if (itemGo)
                {
                    itemGo.SetActive(true);
                    GameObject rankingS = itemGo.transform.FindChild("ranking").gameObject;
                    rankingS.SetActive(true);
                    UILabel rankingL = rankingS.GetComponent<UILabel>();
                    rankingL.text = (i + 1).ToString();

                    UILabel nameL = itemGo.transform.FindChild("name").GetComponent<UILabel>();
                    // Role names arrive as UTF-8 byte arrays; trailing NUL padding is trimmed so
                    // the label shows only the name.
                    string name = System.Text.Encoding.UTF8.GetString(item.m_RoleName).Trim('\0');
                    nameL.text = name;

                    UILabel timeL = itemGo.transform.FindChild("time").GetComponent<UILabel>();
                    // Every row shows the same time, taken from the level entry rather than from
                    // the role.
                    string time = GetTeamChallengeTime((ulong)temp.m_TM).ToString();
                    timeL.text = time;
                }
            }
            scrollView.GetComponent<UIScrollView>().ResetPosition();
            // Hides rows left over from a longer earlier list.
            for (; i < scrollView.transform.childCount; i++)
            {
                scrollView.transform.FindChild("item" + i.ToString()).gameObject.SetActive(false);
            }
        }
    }
    // 右边信息框
    public void RefreshRightInfoPnl()
    {
        // Duration and ticket cost go to labels under mLeftBossPnl, while the refresh time goes to
        // mRightInfoPnl.
        UILabel duringTimeLabel = mLeftBossPnl.transform.FindChild("lbtitleInfo/lbmin").GetComponent<UILabel>();
        string duringTime = sdConfDataMgr.Instance().GetShowStr("teamChallengeDuringTime");
        duringTimeLabel.text = duringTime;
        UILabel ticketLabel = mLeftBossPnl.transform.FindChild("lbtitleInfo/lbticket").GetComponent<UILabel>();
        string ticket = "0";
        // The ticket cost is the scene's CostItemCount; "0" is shown when the scene has no copy
        // info.
        sdHashtable copyInfo = sdConfDataMgr.Instance().GetCopyInfo(Singleton<sdTeamMgr>.Instance.TeamChallangeSceneId);
        if (copyInfo != null)
        {
            int count = int.Parse(copyInfo["CostItemCount"].ToString());
            ticket = count.ToString();
        }
        ticketLabel.text = ticket;

        DateTime curDateTime = sdConfDataMgr.Instance().GetResultTimeByCurSeverTime();
        UILabel rewardInfoLabel = mRightInfoPnl.transform.FindChild("reward/info").GetComponent<UILabel>();
        string rewardInfo = "刷新時間: " + curDateTime.ToString("yyyy/MM/dd") + " " + curDateTime.TimeOfDay.ToString();
        rewardInfoLabel.text = rewardInfo;
    }

    // 右边排名啊
    public void RefreshRightRankPnl()
    {
        // Drawn from the overall ranking held by sdTeamMgr. When it is null, only the empty
        // placeholder is shown and every other part of the panel stays unchanged.
        HeaderProto.STeamChRankAck rankInfo = Singleton<sdTeamMgr>.Instance.m_TeamChallengeAllRankInfo;
        if (rankInfo == null)
        {
            ShowRankEmptyPnl(true);
        }
        else
        {
            int i = 0;
            // Number of ranked entries; each m_LVTM entry becomes one row.
            int num = rankInfo.m_LevelTM.m_Count;
            // New rows are spaced 68 units apart below mRightRankItem.
            float offsetY = 68.0f;
            if (num <= 0)
            {
                ShowRankEmptyPnl(true);
            }
            // （5行数据）
            else
            {
                ShowRankEmptyPnl(false);
                for (i = 0; i < num; i++)
                {
                    HeaderProto.STeamChSceneTime item = rankInfo.m_LevelTM.m_LVTM[i];
                    if (item == null)
                    {
                        // A null entry ends the method immediately, which skips the scroll reset,
                        // the hiding of extra rows, the own-rank row and the arrow.
                        return;
                    }
                    GameObject itemGo = null;
                    Transform trans = mRightRankScrollPnl.transform.FindChild("item" + i.ToString());
                    if (trans != null)
                    {
                        itemGo = trans.gameObject;
                    }
                    else
                    {
                        itemGo = Object.Instantiate(mRightRankItem) as GameObject;
                        itemGo.name = "item" + i.ToString();
                        itemGo.transform.parent = mRightRankScrollPnl.transform;
                        itemGo.transform.localScale = Vector3.one;
                        itemGo.transform.localPosition = new Vector3(mRightRankItem.transform.localPosition.x,
                            mRightRankItem.transform.localPosition.y - i * offsetY,
                            mRightRankItem.transform.localPosition.z);
                        itemGo.transform.localRotation = Quaternion.identity;
                    }
                    if (itemGo)
                    {
                        itemGo.SetActive(true);
                        GameObject rankingS = itemGo.transform.FindChild("Sprite_rank").gameObject;
                        GameObject rankingL = itemGo.transform.FindChild("ranking").gameObject;
                        rankingS.SetActive(true);
                        UISprite rankingSprite = rankingS.GetComponent<UISprite>();
                        // Only the top three rows get a medal sprite (h, hu, l); lower rows hide
                        // it and show just the number.
                        if (i == 0)
                        {
                            rankingSprite.spriteName = "h";
                        }
                        else if (i == 1)
                        {
                            rankingSprite.spriteName = "hu";
                        }
                        else if (i == 2)
                        {
                            rankingSprite.spriteName = "l";
                        }
                        else
                        {
                            rankingS.SetActive(false);
                        }
                        
                        rankingL.SetActive(true);
                        UILabel rankingLabel = rankingL.GetComponent<UILabel>();
                        rankingLabel.text = (i + 1).ToString();

                        UILabel nameLabel = itemGo.transform.FindChild("name").GetComponent<UILabel>();
                        // The row name is that of the entry's first role, decoded from UTF-8 with
                        // NUL padding trimmed.
                        string name = System.Text.Encoding.UTF8.GetString(item.m_Roles[0].m_RoleName).Trim('\0');
                        nameLabel.text = name;
                        UILabel timeLabel = itemGo.transform.FindChild("time").GetComponent<UILabel>();
                        string time = GetTeamChallengeTime((ulong)item.m_TM).ToString();
                        timeLabel.text = time;
                        UILabel numsLabel = itemGo.transform.FindChild("nums").GetComponent<UILabel>();
                        // Progress is the entry's level against the total boss count, e.g. level 3
                        // with 5 bosses shows "3/5".
                        string nums = item.m_LV.ToString() + "/" + sdConfDataMgr.Instance().m_TeamChallengeBossInfoDB.Count;
                        numsLabel.text = nums;
                    }

                }
                mRightRankScrollPnl.GetComponent<UIScrollView>().ResetPosition();
            }
            // Runs for both empty and non-empty data: when num <= 0, i is still 0, so every item
            // row is hidden.
            for (; i < mRightRankScrollPnl.transform.childCount; i++)
            {
                mRightRankScrollPnl.transform.FindChild("item" + i.ToString()).gameObject.SetActive(false);
            }
            if (mRightMyRankItem)
            {
                // The own-rank row is hidden when nobody is ranked, but its labels are still
                // filled.
                if (num <= 0)
                {
                    mRightMyRankItem.SetActive(false);
                }
                else
                {
                    mRightMyRankItem.SetActive(true);
                }
                
                GameObject rankingL = mRightMyRankItem.transform.FindChild("ranking").gameObject;
                UILabel rankingLabel = rankingL.GetComponent<UILabel>();
                // m_SelfRank is zero-based and -1 means unranked, which displays as 1000; rank 0
                // shows "1".
                if (rankInfo.m_SelfRank == -1)
                {
                    rankingLabel.text = 1000.ToString();
                }
                else
                {
                    rankingLabel.text = (rankInfo.m_SelfRank + 1).ToString();
                }

                UILabel nameLabel = mRightMyRankItem.transform.FindChild("name").GetComponent<UILabel>();
                string name = Singleton<sdGlobalDatabase>.Instance.mainChar.Name;
                nameLabel.text = name;
                UILabel timeLabel = mRightMyRankItem.transform.FindChild("time").GetComponent<UILabel>();
                string time = GetTeamChallengeTime((ulong)rankInfo.m_SelfTM).ToString();
                timeLabel.text = time;
                UILabel numsLabel = mRightMyRankItem.transform.FindChild("nums").GetComponent<UILabel>();
                // Uses the same level/boss-count format as the rows, with the player's own level.
                string nums = rankInfo.m_SelfLv + "/" + sdConfDataMgr.Instance().m_TeamChallengeBossInfoDB.Count;
                numsLabel.text = nums;
            }
            // Five rows fit the view, so the arrow appears once there are six or more.
            if (num > 5)
            {
                mRightRankScrollArrow.SetActive(true);
            }
            else
            {
                mRightRankScrollArrow.SetActive(false);
            }

        }

    }

    /// <summary>
    /// Formats a millisecond duration as [hh:]mm:ss, omitting hours when zero and dropping
    /// sub-second remainders. For example, 3,725,000 ms is 3725 s, which is 1 hour plus 125 s, or 2
    /// min 5 s, giving "01:02:05"; 65,000 ms gives "01:05".
    /// </summary>
    public string GetTeamChallengeTime(ulong time)
    {
        string desc = string.Empty;
        //eg. 2小时3分钟4秒，就是，2*3600*1000 + 3*60*1000 + 4*1000，单位为毫秒
        ulong msTime = time;
        ulong seconds = msTime / 1000;//秒
        // Hours are not capped, so 100 hours or more prints three or more digits.
        ulong hours = seconds / (60 * 60);//小时

        ulong mins = 0;
        // Seconds within the current hour. At an exact hour this is 0 and mins stays 0, e.g.
        // 3,600,000 ms gives "01:00:00".
        ulong rest = seconds % (60 * 60);//取余，分钟以下，秒，毫秒
        //当剩余量大于0
        if (rest > 0)
        {
            mins = rest / 60;
            rest = rest % 60;
        }
        if (hours > 0)
        {
            if (hours < 10)
            {
                desc += string.Format("0{0}:", hours);
            }
            else
            {
                desc += string.Format("{0}:", hours);
            }

        }
        // mins and rest are unsigned, so these branches always run, and 0 ms yields "00:00".
        if (mins >= 0)
        {
            if (mins < 10)
            {
                desc += string.Format("0{0}", mins);
            }
            else
            {
                desc += string.Format("{0}", mins);
            }

        }
        if (rest >= 0)
        {
            if (rest < 10)
            {
                desc += string.Format(":0{0}", rest);
            }
            else
            {
                desc += string.Format(":{0}", rest);
            }
        }

        if (desc == string.Empty)
        {
            desc = "00:00";
        }

        return desc;
    }
}
