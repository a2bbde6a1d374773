/*
 * Runs the online activity window. InitTaskData reads the "activityonline" config table into
 * m_activitylst and groups mission progress by activity in Maintask; both stay empty until it
 * runs. The first Open loads the prefab, and LoadWnd then wires the controls and fills the
 * big-class column and the activity column. ChooseActivity draws the selected activity as a reward
 * description, a shop exchange list or a task list. The server notify handlers update the
 * MissionInfo entries in Maintask, recompute red points through CheckRewards and
 * CheckBigClassPanelRedpoint, and redraw. Update ticks once per second to open or close activities
 * by server time and to count down the fund timers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using static CliProto;
using UnityEngine;
/// <summary>
/// Singleton holding both the data model (activities, mission progress, funds) and the live window
/// controls; every public method works on this one shared instance.
/// </summary>
public class ActivityOnline : Singleton<ActivityOnline>
{
    /// <summary>
    /// Activity ID that IsShowOnlineWnd hides from this window. Its tasks are still tracked in
    /// Maintask, and RemoveTaskInfoNotity refreshes NewServerAwardWnd when one of them is claimed.
    /// </summary>
    public static int ms_newSrvAwardTaskID = 100;
    /// <summary>
    /// Mission condition value that marks fund missions. ConstructTaskData files those missions
    /// under this value as their Maintask key, since their ActivityID is 0.
    /// </summary>
    public static int ms_fundTaskType = 41;
    public static int ms_newSrvFundID = 1000;

    public GameObject activityOnlineWnd;
    GameObject root;
    GameObject panel_desc;
    UILabel lb_date;
    UILabel lb_desc;
    /// <summary>
    /// Four reward icon slots of the description panel; the type 4 layout in ChooseActivity centres
    /// up to this many rewards across them.
    /// </summary>
    sdItemIcon_1[] desc_rewards = new sdItemIcon_1[4];
    GameObject panel_task;
    GameObject panel_exchange;
    Transform activityScrollView;
    GameObject activityScrollViewArrowBar;
    UILabel lb_title;
    GameObject obj_btn;
    UISprite sp_bg;

    Transform activityBigItemScrollView;
    GameObject activityBigItemScrollViewArrowBar;
    /// <summary>
    /// Selected row in the activity column, or -1 when nothing is selected. ChooseActivity and
    /// ChooseActivityBigItem both write it, and exchange_Click, TaskGetReward_Click and Go_Click
    /// read it through m_activitIndex.
    /// </summary>
    public int m_nChooseIndex = -1;
    /// <summary>
    /// bigClass value of the selected left-hand category. RefreshActivity,
    /// UpdateFoundRightActivityPosition and CheckRewards only consider activities whose bigClass
    /// equals it.
    /// </summary>
    private int activityBigItemClass;

    /// <summary>
    /// Base scroll position and clip offset of the activity column, captured once in InitControls;
    /// SetPosition shifts both by whole rows from these values.
    /// </summary>
    static int m_panelStartY;
    static int m_ClipOffsetY;
    static int m_BigItemScrollViewPanelStartY;
    static int m_BigItemScrollViewClipOffsetY;
    /// <summary>
    /// Seconds of unscaled time gathered since the last one-second tick in Update.
    /// </summary>
    float m_time;

    /// <summary>
    /// One item and amount pair, parsed from an "id-count" config token.
    /// </summary>
    public class stReward
    {
        public uint ID;
        public uint count;
    }
    /// <summary>
    /// One row of the activityonline config table. nType picks the right-hand panel in
    /// ChooseActivity, and bOpen is rewritten from begin and end by CheckAcitityStatus.
    /// </summary>
    public class activityItem
    {
        public int ID;
        public string name = string.Empty;
        public string icon = string.Empty;
        public int bigClass;
        public int nType;
        public string date = string.Empty;
        public string desc = string.Empty;
        public string desc2 = string.Empty;
        /// <summary>
        /// Rewards shown by the type 4 description panel, in config order.
        /// </summary>
        public List<stReward> rewardslst = new List<stReward>(4);
        /// <summary>
        /// One label per exchange row, taken from the '|'-separated "script" column and indexed by
        /// row number in ChooseActivity.
        /// </summary>
        public List<string> exchange_script;
        /// <summary>
        /// exchange_cost and exchange_award hold one list per '|'-separated slot and are indexed by
        /// the shop slot m_Pos - 1, so the config must list slots in shop position order.
        /// </summary>
        public List<List<stReward>> exchange_cost = new List<List<stReward>>();
        public List<List<stReward>> exchange_award = new List<List<stReward>>();
        public int nBtnType;
        public int param;
        /// <summary>
        /// Starts true; CheckAcitityStatus sets it from the begin and end window on its first tick.
        /// </summary>
        public bool bOpen = true;
        public bool bTask;
        /// <summary>
        /// begin and end keep DateTime's default minimum when the config string does not split into
        /// six parts, so the window test in CheckAcitityStatus is never true for that activity.
        /// </summary>
        public DateTime begin;
        public DateTime end;
        public string bg_name;
    }
    /// <summary>
    /// Maps each visible row of the activity column to its index in m_activitylst; RefreshActivity
    /// rebuilds it on every call.
    /// </summary>
    List<int> m_activitIndex = new List<int>();
    /// <summary>
    /// Maps an ActivityID (or ms_fundTaskType for fund missions) to a List of
    /// MissionPanel2.MissionInfo sorted by missionId. ChooseActivity reorders a task list by state
    /// so that row numbers match what is shown.
    /// </summary>
    public Hashtable Maintask = new Hashtable();
    List<activityItem> m_activitylst = new List<activityItem>();
    /// <summary>
    /// Fund state from the server; Update lowers m_DiffBegin and m_DiffEnd by one each second, and
    /// ShowFund and ShowFundRedPoint compare them with zero.
    /// </summary>
    public List<SFundInfo> m_fundlst = new List<SFundInfo>();

    /// <summary>
    /// Width of one reward icon in UI units, used by InitControls and the type 4 layout to work out
    /// the gap between icons.
    /// </summary>
    float m_itemsize = 104;
    /// <summary>
    /// Position of the first description reward icon, and m_gapx is the free space between two
    /// icons: for example icons at x 0 and x 124 give 124 - 0 - 104 = 20.
    /// </summary>
    Vector3 m_startPos;
    float m_gapx;

    /// <summary>
    /// True after a status check found no visible activity inside its time window;
    /// CheckAcitityStatus then closes the window if it is showing.
    /// </summary>
    public bool m_bActivityClose = false;

    /// <summary>
    /// Redraws the fund window only when it exists and is active in the hierarchy, so calls made
    /// while it is hidden do nothing.
    /// </summary>
    public void RefreshFundWnd()
    {
        GameObject fundWnd = Singleton<sdUICharacter>.Instance.fundWnd;
        if (fundWnd != null && fundWnd.activeInHierarchy)
        {
            fundWnd.GetComponent<sdFundWnd>().Refresh();
        }
    }

    /// <summary>
    /// After a fund purchase, marks each fund task whose cd01 (the fund number stored by
    /// ConstructTaskData) equals nFundID as unfinished and claimable.
    /// </summary>
    public void BuyFundSuccess(int nFundID)
    {
        if (Maintask.ContainsKey(ms_fundTaskType))
        {
            List<MissionPanel2.MissionInfo> tasklst = Maintask[ms_fundTaskType] as List<MissionPanel2.MissionInfo>;
            for (int i = 0; i < tasklst.Count; i++)
            {
                if (tasklst[i].cd01 == nFundID)
                {
                    tasklst[i].bFinished = false;
                    tasklst[i].isActive = true;
                }
            }
        }
    }

    /// <summary>
    /// Drops all activity, task and fund data and resets the fund window flag; InitTaskData has to
    /// run again before the window has anything to show.
    /// </summary>
    public void Clear()
    {
        Maintask.Clear();
        m_activitylst.Clear();
        m_activitIndex.Clear();
        m_fundlst.Clear();
        m_bHasOpenFundWnd = false;
    }

    /// <summary>
    /// Returns true when fund nFundID should be listed: either it is not bought and its countdowns
    /// place it inside the sale window (m_DiffBegin at or below 0, m_DiffEnd at or above 0), or it
    /// is bought and one of its fund tasks is still unfinished.
    /// </summary>
    public bool ShowFund(int nFundID)
    {
        bool bShow = false;

        for (int i = 0; i < m_fundlst.Count; i++)
        {
            SFundInfo fundInfo = m_fundlst[i];
            if (fundInfo.m_FundID == nFundID)
            {
                if (fundInfo.m_HasBuy == (byte)0 && fundInfo.m_DiffBegin <= 0 && fundInfo.m_DiffEnd >= 0)
                {
                    bShow = true;
                    break;
                }
                else if (fundInfo.m_HasBuy == (byte)1)
                {
                    // A bought fund stays visible only while ms_fundTaskType has a task list
                    // holding an unfinished task for this fund number.
                    bShow = false;
                    if (Maintask.ContainsKey(ms_fundTaskType))
                    {
                        List<MissionPanel2.MissionInfo> tasklst = Maintask[ms_fundTaskType] as List<MissionPanel2.MissionInfo>;
                        for (int j = 0; j < tasklst.Count; j++)
                        {
                            if (tasklst[j].cd01 == nFundID && !tasklst[j].bFinished)
                            {
                                bShow = true;
                                break;
                            }
                        }
                    }
                }
            }
        }

        return bShow;
    }

    /// <summary>
    /// Handles a server progress update for one mission: copies the eight condition counters into
    /// the matching MissionInfo and recomputes isActive according to the mission's ActType, then
    /// refreshes red points and redraws the current selection.
    /// </summary>
    public void MainTaskInfoNotity(SC_MAIN_TASK_INFO_NTF msg)
    {
        SC_MAIN_TASK_INFO_NTF Msg = msg;
        // Indexes m_missionDB directly, so the mission ID in the message is expected to exist in
        // the config.
        Mission mission = sdConfDataMgr.Instance().m_missionDB[Msg.m_MainTasksInfo.m_MainTaskID] as Mission;
        if (mission != null)
        {
            // 不显示四大基金
            if (mission.c0_Condtion == ms_fundTaskType)
            {
                return;
            }

            // Only missions whose ActivityID already has a list from ConstructTaskData are
            // updated; the rest are ignored apart from the redraw at the end.
            if (Maintask.ContainsKey(mission.ActivityID))
            {
                List<MissionPanel2.MissionInfo> tasklst = Maintask[mission.ActivityID] as List<MissionPanel2.MissionInfo>;
                for (int i = 0; i < tasklst.Count; i++)
                {
                    if (tasklst[i].missionId == Msg.m_MainTasksInfo.m_MainTaskID)
                    {
                        tasklst[i].bFinished = false;    // 任务下发就认为任务还没有完成
                        tasklst[i].cd00 = Msg.m_MainTasksInfo.m_CD00;
                        tasklst[i].cd01 = Msg.m_MainTasksInfo.m_CD01;
                        tasklst[i].cd02 = Msg.m_MainTasksInfo.m_CD02;
                        tasklst[i].cd10 = Msg.m_MainTasksInfo.m_CD10;
                        tasklst[i].cd11 = Msg.m_MainTasksInfo.m_CD11;
                        tasklst[i].cd20 = Msg.m_MainTasksInfo.m_CD20;
                        tasklst[i].cd21 = Msg.m_MainTasksInfo.m_CD21;
                        tasklst[i].cd22 = Msg.m_MainTasksInfo.m_CD22;
                        // ActType 1 and 2 are threshold tasks: claimable once the CD00 progress
                        // reaches c0_Para0; condition 51 also needs CD01 to reach c0_Para1, for
                        // example CD00 600 and CD01 2 against para 500 and 3 stays inactive.
                        if (mission.ActType == 1 || mission.ActType == 2)
                        {
                            if (mission.c0_Condtion == 51)   // 累计充值
                            {
                                tasklst[i].isActive = (Msg.m_MainTasksInfo.m_CD00 >= mission.c0_Para0 && Msg.m_MainTasksInfo.m_CD01 >= mission.c0_Para1);
                            }
                            else
                            {
                                tasklst[i].isActive = (Msg.m_MainTasksInfo.m_CD00 >= mission.c0_Para0);
                            }
                        }
                        else if (mission.ActType == 3)
                        {
                            // ActType 3 treats CD00 as a flag, so only the value 1 makes the task
                            // claimable.
                            tasklst[i].isActive = (Msg.m_MainTasksInfo.m_CD00 == 1);
                        }
                        else
                        {
                            // Every other ActType goes through MissionPanel2.CheckCondition with
                            // the stored counters; false for the last argument means the task is
                            // not already known to be met.
                            MissionPanel2.ConditionCheckInfo info = new MissionPanel2.ConditionCheckInfo();
                            Singleton<MissionPanel2>.Instance.CheckCondition(mission.c0_Condtion, mission.c0_Para0, mission.c0_Para1, mission.c0_Para2, mission.c0_Para3, mission.TaskDecription0,
                                tasklst[i].cd00, tasklst[i].cd01, tasklst[i].cd02, false, ref info);
                            tasklst[i].isActive = info.pass;

                            // 已经完成的任务是不能再次活跃领取的
                            if (tasklst[i].bFinished)
                            {
                                tasklst[i].isActive = false;
                            }
                        }

                        // ActType 1 and 2 keep looping after the match so that the shared progress
                        // copy below reaches every task of the activity; other types stop at the
                        // matched task.
                        if (mission.ActType != 1 && mission.ActType != 2)
                        {
                            break;
                        }
                    }

                    // For ActType 1 and 2 every task in the activity receives the same CD00,
                    // because they share one progress counter and differ only in their thresholds.
                    if (mission.ActType == 1 || mission.ActType == 2)
                    {
                       tasklst[i].cd00 = Msg.m_MainTasksInfo.m_CD00;
                    }

                    // Recomputes the per-activity red point and then the big-class red points from
                    // the states just written.
                    CheckRewards(mission.ActivityID);
                    CheckBigClassPanelRedpoint();
                }
            }
        }

        // Redraws whatever row is selected so the open panel reflects the new progress;
        // ChooseActivity returns early when the window is not built or nothing is selected.
        ChooseActivity(m_nChooseIndex);
    }

    /// <summary>
    /// The server removes a mission once its reward is claimed: the matching task is marked
    /// finished and inactive, a GetItemTips popup lists the mission's three reward slots, and the
    /// fund window or activity panels are refreshed.
    /// </summary>
    public void RemoveTaskInfoNotity(SC_REMOVE_MAIN_TASK_NTF msg)
    {
        SC_REMOVE_MAIN_TASK_NTF Msg = msg;
        Mission mission = sdConfDataMgr.Instance().m_missionDB[Msg.m_MainTaskID] as Mission;
        if (mission != null)
        {
            // Fund missions are looked up under ms_fundTaskType rather than ActivityID, and only
            // the fund window is refreshed because fund tasks are not shown in this window.
            if (mission.c0_Condtion == ms_fundTaskType)     //四大基金
            {
                List<MissionPanel2.MissionInfo> tasklst = Maintask[mission.c0_Condtion] as List<MissionPanel2.MissionInfo>;
                for (int i = 0; i < tasklst.Count; i++)
                {
                    if (tasklst[i].missionId == Msg.m_MainTaskID)
                    {
                        tasklst[i].bFinished = true;
                        tasklst[i].isActive = false;

                        // GetItemTips receives all three reward slots (r0, r1, r2) of the mission
                        // as they are set in the config.
                        Singleton<GetItemTips>.Instance.Init("領取成功：", new GetItemTips.ItemInfo[] {   new GetItemTips.ItemInfo(mission.r0_ItemID, mission.r0_Count, ulong.MaxValue),
                                                                                                                                                                               new GetItemTips.ItemInfo(mission.r1_ItemID, mission.r1_Count, ulong.MaxValue),
                                                                                                                                                                               new GetItemTips.ItemInfo(mission.r2_ItemID, mission.r2_Count, ulong.MaxValue)}, 3, 0.3f, null, 0, 0, 0);
                        Singleton<GetItemTips>.Instance.OpenPanel(false);

                        RefreshFundWnd();
                        break;
                    }
                }
            }
            else if (Maintask.ContainsKey(mission.ActivityID))          // 领取奖励
            {
                // Non-fund claim: after marking the task, red points for the activity, the big
                // classes and the overall Type_Online flag are recomputed before the panel is
                // redrawn.
                List<MissionPanel2.MissionInfo> tasklst = Maintask[mission.ActivityID] as List<MissionPanel2.MissionInfo>;
                for (int i = 0; i < tasklst.Count; i++)
                {
                    if (tasklst[i].missionId == Msg.m_MainTaskID)
                    {
                        {
                            tasklst[i].bFinished = true;
                            tasklst[i].isActive = false;

                            Singleton<GetItemTips>.Instance.Init("領取成功：", new GetItemTips.ItemInfo[] {   new GetItemTips.ItemInfo(mission.r0_ItemID, mission.r0_Count, ulong.MaxValue),
                                                                                                                                                                               new GetItemTips.ItemInfo(mission.r1_ItemID, mission.r1_Count, ulong.MaxValue),
                                                                                                                                                                               new GetItemTips.ItemInfo(mission.r2_ItemID, mission.r2_Count, ulong.MaxValue)}, 3, 0.3f, null, 0, 0, 0);
                            Singleton<GetItemTips>.Instance.OpenPanel(false);
                        }
                        break;
                    }
                }

                CheckRewards(mission.ActivityID);
                CheckRedPoint();
                CheckBigClassPanelRedpoint();
                ChooseActivity(m_nChooseIndex);

                // The ms_newSrvAwardTaskID activity is hidden here, so its claims are reflected by
                // refreshing NewServerAwardWnd when that window and its component exist.
                if (mission.ActivityID == ms_newSrvAwardTaskID)
                {
                    GameObject newSrvAwardWnd = Singleton<sdUICharacter>.Instance.newSrvAwardWnd;
                    if (newSrvAwardWnd != null)
                    {
                        NewServerAwardWnd wnd = newSrvAwardWnd.GetComponent<NewServerAwardWnd>();
                        if (wnd != null)
                        {
                            wnd.Refresh(false);
                        }
                    }
                }
            }
        }
    }

    public void GetMainTaskNotify(SC_GET_MAIN_TASK_NTF Msg)
    {
    }

    /// <summary>
    /// Applies one mission's progress from the server. Fund missions only reset their fund tasks to
    /// claimable; other missions copy all counters and recompute isActive, with ActType 3 also
    /// clearing later tasks in the same list. The panel and red points are redrawn afterwards.
    /// </summary>
    public void ActivityOnlineNotify(SMainTaskInfo taskinfo)
    {
        if (sdConfDataMgr.Instance().m_missionDB.ContainsKey(taskinfo.m_MainTaskID))
        {
            Mission mission = sdConfDataMgr.Instance().m_missionDB[taskinfo.m_MainTaskID] as Mission;
            // For fund missions every task with this mission ID is made unfinished and claimable,
            // and the method returns before any redraw.
            if (mission.c0_Condtion == ms_fundTaskType)
            {
                if (Maintask.ContainsKey(ms_fundTaskType))
                {
                    List<MissionPanel2.MissionInfo> tasklst = Maintask[ms_fundTaskType] as List<MissionPanel2.MissionInfo>;
                    for (int i = 0; i < tasklst.Count; i++)
                    {
                        if (tasklst[i].missionId == taskinfo.m_MainTaskID)
                        {
                            tasklst[i].bFinished = false;
                            tasklst[i].isActive = true;
                        }
                    }
                }

                return;
            }

            // Missions whose ActivityID has no list in Maintask are ignored without a redraw.
            if (Maintask.ContainsKey(mission.ActivityID))
            {
                List<MissionPanel2.MissionInfo> tasklst = Maintask[mission.ActivityID] as List<MissionPanel2.MissionInfo>;
                for (int i = 0; i < tasklst.Count; i++)
                {
                    // For ActType 3 every task with a higher mission ID than the matched one is
                    // cleared, so only the task the server points at holds progress; mission ID
                    // order gives this "next in line" meaning.
                    if (mission.ActType == 3 && tasklst[i].missionId > taskinfo.m_MainTaskID)
                    {
                        tasklst[i].bFinished = false;
                        tasklst[i].isActive = false;
                        tasklst[i].cd00 = 0;
                    }

                    if (tasklst[i].missionId == taskinfo.m_MainTaskID)
                    {
                        tasklst[i].cd00 = taskinfo.m_CD00;
                        tasklst[i].cd01 = taskinfo.m_CD01;
                        tasklst[i].cd02 = taskinfo.m_CD02;
                        tasklst[i].cd10 = taskinfo.m_CD10;
                        tasklst[i].cd11 = taskinfo.m_CD11;
                        tasklst[i].cd20 = taskinfo.m_CD20;
                        tasklst[i].cd21 = taskinfo.m_CD21;
                        tasklst[i].cd22 = taskinfo.m_CD22;
                        tasklst[i].bFinished = false;
                        // Condition 51 needs CD01 at or above c0_Para1 and CD00 at or above
                        // c0_Para0 to turn the task on; when CD01 is below c0_Para1 the task is
                        // turned off.
                        if (mission.ActType == 1 || mission.ActType == 2)
                        {
                            if (mission.c0_Condtion == 51)  // 累计充值Vip
                            {
                                // 铂金vip特购
                                if (taskinfo.m_CD01 >= mission.c0_Para1)
                                {
                                    // With CD01 high enough but CD00 still short, isActive keeps
                                    // whatever value it already had.
                                    if (taskinfo.m_CD00 >= mission.c0_Para0)
                                    {
                                        tasklst[i].isActive = true;
                                    }
                                }
                                else
                                {
                                    tasklst[i].isActive = false;
                                }
                            }
                            else
                            {
                                if (taskinfo.m_CD00 >= mission.c0_Para0)
                                {
                                    tasklst[i].isActive = true;
                                }
                                else
                                {
                                    tasklst[i].isActive = false;
                                }
                            }
                        }
                        else if (mission.ActType == 3)
                        {
                            // ActType 3 with condition 50 uses a CD00 threshold against c0_Para0;
                            // any other ActType 3 condition needs CD00 to equal exactly 1.
                            if (mission.c0_Condtion == 50)
                            {
                                if (taskinfo.m_CD00 >= mission.c0_Para0)
                                {
                                    tasklst[i].isActive = true;
                                }
                                else
                                {
                                    tasklst[i].isActive = false;
                                }
                            }
                            else
                            {
                                if (taskinfo.m_CD00 == 1)
                                {
                                    tasklst[i].isActive = true;
                                }
                                else
                                {
                                    tasklst[i].isActive = false;
                                }
                            }
                        }
                        else
                        {
                            MissionPanel2.ConditionCheckInfo info = new MissionPanel2.ConditionCheckInfo();
                            Singleton<MissionPanel2>.Instance.CheckCondition(mission.c0_Condtion, mission.c0_Para0, mission.c0_Para1, mission.c0_Para2, mission.c0_Para3, mission.TaskDecription0,
                                tasklst[i].cd00, tasklst[i].cd01, tasklst[i].cd02, false, ref info);
                            tasklst[i].isActive = info.pass;

                            // 已经完成的任务是不能再次活跃领取的
                            if (tasklst[i].bFinished)
                            {
                                tasklst[i].isActive = false;
                            }
                        }

                        // ActType 3 keeps looping so every task with a higher mission ID is
                        // reset at the top of the loop; other types stop here.
                        if (mission.ActType == 3)
                        {
                            //下一个任务要显示出来
                        }
                        else
                        {
                            break;
                        }
                    }
                }

                // Here the redraw runs before CheckRewards, so isActive for ActType 7 tasks comes
                // from this update and from ChooseActivity's own condition check.
                ChooseActivity(m_nChooseIndex);
                CheckRewards(mission.ActivityID);
                CheckBigClassPanelRedpoint();
            }
        }
        else
        {
            Debug.Log("misson is null");
        }
    }

    /// <summary>
    /// Hides the window at once without animation (when it exists) and tells HomeUI a window
    /// closed; obj is unused, so callers pass null.
    /// </summary>
    public void Close(GameObject obj)
    {
        if (activityOnlineWnd != null)
        {
            WndAni.HideWndAniImm(activityOnlineWnd);
        }
        HomeUI.CloseWindow();
    }

    /// <summary>
    /// Looks up every child control by its fixed path under root, so the prefab hierarchy must keep
    /// these names. It also subscribes RefreshGood to the mystery shop goods event, so the exchange
    /// lists redraw whenever shop data changes.
    /// </summary>
    private void InitControls()
    {
        // 添加兑换物品消息处理函数
        Singleton<sdMysteryShopMgr>.Instance.RefreshGoodlist += RefreshGood;

        // The close button and the grey fullscreen backdrop both close the window.
        GameObject go = root.transform.FindChild("Sprite_middle_bg").FindChild("btn_close").gameObject;
        UIEventListener.Get(go).onClick = Close;

        GameObject bgGo = root.transform.FindChild("FullscreenFrame/bg_grey/Sprite").gameObject;
        UIEventListener.Get(bgGo).onClick = Close;

        // 获取子控件
        panel_desc = root.transform.FindChild("Sprite_middle_bg").FindChild("Sprite_right_description").gameObject;
        panel_task = root.transform.FindChild("Sprite_right_task").gameObject;
        panel_exchange = root.transform.FindChild("Sprite_right_exchange").gameObject;
        activityScrollView = root.transform.FindChild("Sprite_left_bg").FindChild("Scroll View");
        activityScrollViewArrowBar = root.transform.FindChild("Sprite_left_bg").FindChild("ArrowBar").gameObject;
        
        // Records the activity column's starting Y and clip offset, which SetPosition later shifts
        // by multiples of ms_posY.
        m_panelStartY = (int)activityScrollView.localPosition.y;
        m_ClipOffsetY = (int)activityScrollView.gameObject.GetComponent<UIPanel>().clipOffset.y;

        activityBigItemScrollView = root.transform.FindChild("Sprite_left_Big_bg").FindChild("Scroll View");
        activityBigItemScrollViewArrowBar = root.transform.FindChild("Sprite_left_Big_bg").FindChild("ArrowBar").gameObject;

        // Both of these big-class values are read from activityBigItemScrollView, so the
        // big-class list scrolls from its own base.
        m_BigItemScrollViewPanelStartY = (int)activityBigItemScrollView.localPosition.y;
        m_BigItemScrollViewClipOffsetY = (int)activityBigItemScrollView.gameObject.GetComponent<UIPanel>().clipOffset.y;

        // Labels, background sprite and go-to button reused by every activity that ChooseActivity
        // shows.
        lb_date = root.transform.FindChild("Sprite_middle_bg").FindChild("Sprite").FindChild("lb_date").GetComponent<UILabel>();
        lb_desc = root.transform.FindChild("Sprite_middle_bg").FindChild("Sprite").FindChild("lb_description").GetComponent<UILabel>();
        lb_title = root.transform.FindChild("Sprite_middle_bg").FindChild("title_bg").FindChild("Label_title").GetComponent<UILabel>();
        sp_bg = root.transform.FindChild("Sprite_middle_bg/Sprite_bg").GetComponent<UISprite>();
        obj_btn = root.transform.FindChild("Sprite_middle_bg").FindChild("btn_go").gameObject;
        UIEventListener.Get(obj_btn).onClick = Go_Click;

        // Expects children named reward0 to reward3 under the description panel, one for each of
        // the four slots.
        for (int i = 0; i < desc_rewards.Length; i++)
        {
            desc_rewards[i] = panel_desc.transform.FindChild("reward" + i).GetComponent<sdItemIcon_1>();
        }
        m_startPos = desc_rewards[0].gameObject.transform.localPosition;
        // The gap is derived from the prefab layout, so moving reward1 in the prefab changes the
        // spacing of the type 4 rewards.
        m_gapx = desc_rewards[1].gameObject.transform.localPosition.x - desc_rewards[0].gameObject.transform.localPosition.x - m_itemsize;
    }

    /// <summary>
    /// Redraws the current activity after a shop goods refresh; passing false keeps ChooseActivity
    /// from sending a further goods request from inside this event.
    /// </summary>
    void RefreshGood(HeaderProto.ENotifyState state)
    {
        //刷新购买界面
        ChooseActivity(m_nChooseIndex, false);
    }

    /// <summary>
    /// Every activity appears in this window except ms_newSrvAwardTaskID.
    /// </summary>
    private bool IsShowOnlineWnd(int ID)
    {
        if (ID == ms_newSrvAwardTaskID)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Vertical step in UI units used to scroll both columns; it equals the 140 unit spacing of
    /// activity rows in RefreshActivity.
    /// </summary>
    static int ms_posY = 140;
    /// <summary>
    /// Selects, in the current big class, the first open activity that has a claimable reward (or
    /// row 0 when none has) and scrolls the column to it. The count mirrors RefreshActivity's
    /// filters, so tempindex equals the row number: with rows A (no reward), B (no reward), C
    /// (reward), tempindex ends at 2.
    /// </summary>
    public void UpdateFoundRightActivityPosition()
    {
        int tempindex = 0;
        bool bfindFirstIndex = false;
        int totalnums = 0;
        // Reset to -1 so that ChooseActivity treats the pick as a new selection and resets the
        // right-hand scroll view.
        m_nChooseIndex = -1;
        tempindex = 0;
        bfindFirstIndex = false;
        for (int i = 0; i < m_activitylst.Count; i++)
        {
            activityItem item = m_activitylst[i];

            if (!IsShowOnlineWnd(item.ID))
            {
                continue;
            }

            if (activityBigItemClass != m_activitylst[i].bigClass)
            {
                continue;
            }

            // Closed activities are not counted, matching RefreshActivity, which creates no row
            // for them.
            if (item.bOpen)
            {
                // CheckRewards also updates each row's red point as a side effect of this scan.
                bool bhasredpoint = CheckRewards(item.ID);
                if (bhasredpoint)
                {
                    if (!bfindFirstIndex)
                    {
                        bfindFirstIndex = true;

                    }
                }
                else
                {
                    if (!bfindFirstIndex)
                    {
                        tempindex++;
                    }
                }

                totalnums++;
            }
        }
        // When no activity has a reward, tempindex has counted every open row, so the code falls
        // back to 0 instead.
        ChooseActivity(bfindFirstIndex ? tempindex : 0);
        SetPosition(bfindFirstIndex ? tempindex : 0, totalnums);
        CheckBigClassPanelRedpoint();
    }


    /// <summary>
    /// Set by the fund window when it opens; while true, ShowFundRedPoint does not flag funds that
    /// are merely on sale.
    /// </summary>
    public bool m_bHasOpenFundWnd = false;
    /// <summary>
    /// Shows the window when its prefab already exists; otherwise loads the prefab synchronously
    /// and LoadWnd builds it and calls Open a second time to show it.
    /// </summary>
    public void Open()
    {
        if (activityOnlineWnd != null)
        {
            WndAni.ShowWndAniImm(activityOnlineWnd, "FullscreenFrame/bg_grey");

            UpdateFoundRightActivityPosition();
        }
        else
        {
            ResLoadParams param = new ResLoadParams();
            param.info = "activityonline";
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$Home2/ActivityOnline.prefab", LoadWnd, param);
        }
    }

    /// <summary>
    /// Scrolls the big-class column so row index is visible. Indices 0 to 4 snap to 0 and indices
    /// in the last five snap to nTotal - 5; for example nTotal 12 and index 9 give 7, moving the
    /// panel up 7 × 140 = 980 and the clip offset down by the same amount.
    /// </summary>
    private void SetBigClassPanelPosition(int index, int nTotal)
    {
        if (activityBigItemScrollView == null)
        {
            return;
        }
        // ResetPosition runs first, then the panel position and clip offset are set from the
        // values stored in InitControls; shifting both by the same amount scrolls the content
        // without moving the visible area.
        activityBigItemScrollView.transform.GetComponent<UIScrollView>().ResetPosition();

        if (index >= 0 && index < 5)
        {
            index = 0;
        }
        else if (index >= nTotal - 5 && index < nTotal)
        {
            index = nTotal - 5;
        }

        activityBigItemScrollView.localPosition = new Vector3(activityBigItemScrollView.localPosition.x, m_BigItemScrollViewPanelStartY + index * ms_posY, activityBigItemScrollView.localPosition.z);
        Vector2 offset = activityBigItemScrollView.gameObject.GetComponent<UIPanel>().clipOffset;
        activityBigItemScrollView.gameObject.GetComponent<UIPanel>().clipOffset = new Vector2(offset.x, m_BigItemScrollViewClipOffsetY - index * ms_posY);
    }
    /// <summary>
    /// Scrolls the activity column to row index. Indices 0 to 2 snap to 0 and the last four snap to
    /// nTotal - 4; for example nTotal 10 and index 7 give 6, so the panel moves up 6 × 140 = 840
    /// while the clip offset moves down 840.
    /// </summary>
    private void SetPosition(int index, int nTotal)
    {
        if (activityScrollView == null)
        {
            return;
        }
        activityScrollView.transform.GetComponent<UIScrollView>().ResetPosition();
        if (index >= 0 && index < 3)
        {
            index = 0;
        }
        else if (index >= nTotal - 4 && index < nTotal)
        {
            index = nTotal - 4;
        }

        activityScrollView.localPosition = new Vector3(activityScrollView.localPosition.x, m_panelStartY + index * ms_posY, activityScrollView.localPosition.z);
        Vector2 offset = activityScrollView.gameObject.GetComponent<UIPanel>().clipOffset;
        activityScrollView.gameObject.GetComponent<UIPanel>().clipOffset = new Vector2(offset.x, m_ClipOffsetY - index*ms_posY);
    }

    /// <summary>
    /// Builds a MissionInfo for every config mission, grouped by ActivityID, with fund missions
    /// (ActivityID 0 and condition ms_fundTaskType) grouped under ms_fundTaskType. Every entry
    /// starts finished and inactive until the server reports progress.
    /// </summary>
    private void ConstructTaskData()
    {
        Maintask.Clear();
        foreach (DictionaryEntry kv in sdConfDataMgr.Instance().m_missionDB)
        {
            Mission mission = (Mission)kv.Value;
            int mkey = 0;

            // Missions with ActivityID 0 that are not fund missions are left out of Maintask.
            if (mission.ActivityID == 0)    // 四大基金
            {
                if (mission.c0_Condtion == ms_fundTaskType)
                {
                    mkey = mission.c0_Condtion;
                }
                else
                {
                    continue;
                }
            }
            else
            {
                mkey = mission.ActivityID;
            }

            List<MissionPanel2.MissionInfo> tasklst = null;
            // Reuses the list already filed under this key; a new list is stored at the end of the
            // loop, so the Hashtable holds exactly one list per key.
            if (Maintask.ContainsKey(mkey))
            {
                tasklst = (List<MissionPanel2.MissionInfo>)Maintask[mkey];
            }
            else
            {
                tasklst = new List<MissionPanel2.MissionInfo>();
            }

            MissionPanel2.MissionInfo mission_info = new MissionPanel2.MissionInfo();
            mission_info.missionId = mission.MainTaskID;
            mission_info.isActive = false;
            // Starting as finished means a task shows as claimed until a notify handler sets
            // bFinished to false.
            mission_info.bFinished = true;
            mission_info.condition0 = mission.c0_Condtion;
            if (mission.c0_Condtion == ms_fundTaskType)     // 特殊处理四大基金
            {
                mission_info.cd00 = mission.c0_Para0;     // 四大基金 最低等级
                mission_info.cd01 = mission.c0_Para1;    // 四大基金 编号
            }
            // Insertion keeps each list sorted by ascending missionId whatever order m_missionDB
            // yields. ActivityOnlineNotify's ActType 3 handling depends on that order.
            bool bInsert = false;
            for (int j = 0; j < tasklst.Count; j++)
            {
                if (tasklst[j].missionId > mission.MainTaskID)
                {
                    bInsert = true;
                    tasklst.Insert(j, mission_info);
                    break;
                }
            }

            if (!bInsert)
            {
                tasklst.Add(mission_info);
            }

            Maintask[mkey] = tasklst;
        }
    }

    /// <summary>
    /// Marks row index of the big-class column as selected by toggling each row's "Active" child.
    /// The index must be below both the visible class count and the column's child count.
    /// </summary>
    public void ChooseActivityBigItem(int index)
    {
        if (activityBigItemScrollView == null)
        {
            return;
        }
        if (index < 0 || index >= GetNumsFromActivityBigItems())
        {
            return;
        }

        if (index >= 0 && index < activityBigItemScrollView.childCount)
        {
            bool bRequest = true;
            if (m_nChooseIndex == index)
            {
                bRequest = false;
            }
            // Stores into the same m_nChooseIndex that ChooseActivity uses for the activity
            // column.
            m_nChooseIndex = index;

            for (int i = 0; i < activityBigItemScrollView.childCount; i++)
            {
                GameObject obj_active = activityBigItemScrollView.FindChild("item" + i).FindChild("Active").gameObject;
                obj_active.SetActive(index == i);
            }
        }
    }
    /// <summary>
    /// Shows activity row index on the right. It highlights the row, fills title, date, description
    /// and background, asks the shop for goods when the activity has a shop, then draws one of four
    /// panels: nType 4 a reward list, 5 a shop exchange, 6 a weekend exchange, anything else a task
    /// list. bRequestShop false skips the goods request.
    /// </summary>
    public void ChooseActivity(int index, bool bRequestShop = true)
    {
        if (activityScrollView == null)
        {
            return;
        }
        // Rejects indices outside m_activitIndex and stale mappings into m_activitylst, so it can
        // be called with -1 or after the lists shrink.
        if (index < 0 || index >= m_activitIndex.Count)
        {
            return;
        }

        if (m_activitIndex[index] >= m_activitylst.Count || m_activitIndex[index] < 0)
        {
            return;
        }
        if (index >= 0 && index < activityScrollView.childCount)
        {
            // bRequest is false when the same row is chosen again, so a refresh of the current
            // activity keeps the panel's scroll position.
            bool bRequest = true;
            if (m_nChooseIndex == index)
            {
                bRequest = false;
            }
            m_nChooseIndex = index;

            for (int i = 0; i < activityScrollView.childCount; i++)
            {
                GameObject obj_active = activityScrollView.FindChild("item" + i).FindChild("Sprite_active").gameObject;
                obj_active.SetActive(index == i);
            }

            
            activityItem item = m_activitylst[m_activitIndex[index]];
            sp_bg.spriteName = item.bg_name;
            lb_title.text = item.name;
            lb_date.text = item.date;
            lb_desc.text = item.desc;

            // 显示-隐藏 前往按钮
            obj_btn.SetActive(!(item.nBtnType == 0));

            // 取得活动的商品编号
            int shopID = GetShopType(item.ID);

            // 查看是否需要请求商品信息	
            if (bRequestShop && shopID != -1)
            {
                // The goods request is answered through the shop manager, whose RefreshGoodlist
                // event calls RefreshGood and redraws this panel with the shop data.
                sdMysteryShopMsg.Send_COMMON_SHOP_GOODS_REQ(shopID);
            }

            // The rewards are centred within the four-slot strip: with num 2, gap 20 and icon size
            // 104 the offset is (416 + 60 - 208 - 20) / 2 = 124, so icons land at +124 and +248
            // from the first slot.
            if (item.nType == 4)      // 活动类型4	登录领取钻石
            {
                panel_desc.SetActive(true);
                panel_task.SetActive(false);
                panel_exchange.SetActive(false);

                int i = 0;
                int num = item.rewardslst.Count;
                float startX = m_startPos.x + (m_itemsize * 4 + m_gapx * 3 - num * m_itemsize - m_gapx * (num > 1 ? (num - 1) : 0)) / 2;
                for (; i < num; i++)
                {
                    desc_rewards[i].gameObject.SetActive(true);
                    desc_rewards[i].SetInfo(item.rewardslst[i].ID, (int)item.rewardslst[i].count);
                    desc_rewards[i].gameObject.transform.localPosition = new Vector3(startX + i * (m_itemsize + m_gapx), m_startPos.y, m_startPos.z);
                }
                // Slots past the reward count are hidden, so an activity with fewer rewards shows
                // no leftovers from the previous one.
                for (; i < desc_rewards.Length; i++)
                {
                    desc_rewards[i].gameObject.SetActive(false);
                }
            }
            else if (item.nType == 5)  // 活动类型5	充值优惠
            {
                // Exchange rows are copies of the template item0, which is itself hidden; rows are
                // created on demand and reused by name "itemN".
                panel_desc.SetActive(false);
                panel_task.SetActive(false);
                panel_exchange.SetActive(true);

                Transform tranScroll = panel_exchange.transform.FindChild("Scroll View");
                GameObject goItemSrc = tranScroll.FindChild("item0").gameObject;
                // oldNum counts the template and every row made before, so the loop at the end
                // hides leftover rows from a longer earlier list.
                goItemSrc.SetActive(false);
                int oldNum = tranScroll.childCount;
                int i = 0;

                // Draws nothing until the shop manager holds goods for this shop; the goods
                // request sent above fills them later.
                if (shopID != -1 && Singleton<sdMysteryShopMgr>.Instance.ShopItem[shopID] != null)
                {
                    sdHashtable goodspool = sdConfDataMgr.Instance().GetTable("dmdsshopconfig.commonshops_goodspool");
                    List<CliProto.SCommonItemInfo> lstItem = Singleton<sdMysteryShopMgr>.Instance.ShopItem[shopID];
                    activityItem myitem = null;
                    for (int j = 0; j < m_activitylst.Count; j++)
                    {
                        if (m_activitylst[j].ID == item.ID)
                        {
                            myitem = m_activitylst[j];
                            break;
                        }
                    }
                    // Row count is the smaller of the shop's goods list and the configured script
                    // labels.
                    for (; i < lstItem.Count && i < myitem.exchange_script.Count; i++)
                    {
                        Transform subTran = tranScroll.FindChild("item" + i);
                        if (subTran == null)
                        {
                            GameObject go = GameObject.Instantiate(goItemSrc) as GameObject;

                            subTran = go.transform;

                            subTran.parent = tranScroll;
                            subTran.localRotation = Quaternion.identity;
                            subTran.localScale = Vector2.one;
                        }

                        subTran.gameObject.SetActive(true);
                        subTran.gameObject.name = "item" + i;

                        // Rows are stacked 175 units apart below the template position.
                        subTran.localPosition = new Vector3(goItemSrc.transform.localPosition.x, goItemSrc.transform.localPosition.y - 175 * i, goItemSrc.transform.localPosition.z);

                        // A good missing from the goods pool stops the redraw at this row, leaving
                        // later rows as they were.
                        if( !goodspool.ContainsKey(lstItem[i].m_UID) )
                        {
                            return;
                        }

                        sdHashtable good = goodspool[lstItem[i].m_UID]  as sdHashtable;
                        // Remaining purchases are shown coloured after the label: with a limit of
                        // 5 and 2 bought, the suffix is green "(3/5)"; at or above the limit it is
                        // red "(0/5)".
                        int buylimit = (int)good["RefreshBuyLimit"];
                        string limitstr = string.Empty;
                        if (lstItem[i].m_Bought >= buylimit)
                        {
                            limitstr = " [ff0000](0/" + buylimit + ")";
                        }
                        else
                        {
                            limitstr = " [00ff00](" + (buylimit - lstItem[i].m_Bought) + "/" + buylimit + ")";
                        }

                        UILabel lb_name = subTran.FindChild("lb_name").GetComponent<UILabel>();
                        lb_name.text = "[ffffff]" + myitem.exchange_script[i] + limitstr;

                        // Icon slots 0 and 1 show the cost and slots 2 and 3 the reward; only slot
                        // 0 gets the activity panel type.
                        sdItemIcon_1[] icons_total = new sdItemIcon_1[4];
                        icons_total[0] = subTran.FindChild("reward0").GetComponent<sdItemIcon_1>();
						icons_total[0].panelType = PanelType.Panel_Activity;
                        icons_total[1] = subTran.FindChild("reward1").GetComponent<sdItemIcon_1>();
                        icons_total[2] = subTran.FindChild("reward2").GetComponent<sdItemIcon_1>();
                        icons_total[3] = subTran.FindChild("reward3").GetComponent<sdItemIcon_1>();

                        // m_Pos from the shop is 1-based, so position 3 reads exchange_cost[2].
                        List<stReward> reward_cost = myitem.exchange_cost[lstItem[i].m_Pos - 1];
                        int j = 0;
                        bool bEnough = true;
                        for (; j < reward_cost.Count; j++)
                        {
                            icons_total[j].gameObject.SetActive(true);
                            icons_total[j].SetInfo(reward_cost[j].ID, (int)reward_cost[j].count);
                            // Cost ID 100 is checked against MONEYTYPE_MONEY, 99 and 101 against
                            // MONEYTYPE_CASH, and any other ID against the bag count; one
                            // shortfall greys the button.
                            if (reward_cost[j].ID == 100)   // 绑钻
                            {
                                if (!Singleton<sdUICharacter>.Instance.CheckMoney(HeaderProto.EMoneyType.MONEYTYPE_MONEY, reward_cost[j].count))
                                {
                                    bEnough = false;
                                }
                            }
                            else if (reward_cost[j].ID == 99 || reward_cost[j].ID == 101)
                            {
                                if (!Singleton<sdUICharacter>.Instance.CheckMoney(HeaderProto.EMoneyType.MONEYTYPE_CASH, reward_cost[j].count))
                                {
                                    bEnough = false;
                                }
                            }
                            else if (Singleton<sdGameItemMgr>.Instance.GetItemCount((int)reward_cost[j].ID) < reward_cost[j].count)
                            {
                                bEnough = false;
                            }
                        }
                        // The arrow between cost and reward sits at x -66 for a single cost and at
                        // x -23 otherwise.
                        GameObject goAr = subTran.FindChild("arrow").gameObject;
                        if (reward_cost.Count == 1)
                        {
                            goAr.transform.localPosition = new Vector3(-66, goAr.transform.localPosition.y, goAr.transform.localPosition.z);
                        }
                        else
                        {
                            goAr.transform.localPosition = new Vector3(-23, goAr.transform.localPosition.y, goAr.transform.localPosition.z);
                        }

                        // After the cost loop j equals the cost count, so this hides the unused
                        // cost slots among the first two.
                        for (; j < 2; j++)
                        {
                            icons_total[j].gameObject.SetActive(false);
                        }

                        // Reward lists use the same m_Pos - 1 index as costs and fill slots 2 and
                        // 3.
                        List<stReward> reward_award = myitem.exchange_award[lstItem[i].m_Pos - 1];

                        j = 0;
                        for (; j < reward_award.Count; j++)
                        {
                            icons_total[2 + j].gameObject.SetActive(true);
                            icons_total[2 + j].SetInfo(reward_award[j].ID, (int)reward_award[j].count);
                        }
                        for (; j < 2; j++)
                        {
                            icons_total[2 + j].gameObject.SetActive(false);
                        }

                        GameObject goBought = subTran.FindChild("bought").gameObject;
                        GameObject goExchange = subTran.FindChild("btn_exchange").gameObject;
                        UISprite spExchange = goExchange.transform.FindChild("Background").GetComponent<UISprite>();
                        // The button shows as active only when every cost is affordable and the
                        // buy limit is not reached; clicks are handled by exchange_Click in either
                        // state.
                        spExchange.spriteName = bEnough && lstItem[i].m_Bought < buylimit ? "btn" : "btn_2d";
                        goExchange.SetActive(true);
                        goBought.SetActive(false);
                        UIEventListener.Get(goExchange).onClick = exchange_Click;
                    }
                }

                // Continues from the last filled row and hides every remaining "itemN" row up to
                // the previous child count.
                for (; i < oldNum; i++)
                {
                    Transform subTran = tranScroll.FindChild("item" + i);
                    if (subTran != null)
                    {
                        subTran.gameObject.SetActive(false);
                    }
                }

                // The list jumps back to the top only when a different activity was chosen.
                if (bRequest)
                {
                    tranScroll.GetComponent<UIScrollView>().ResetPosition();
                }
            }
            else if (item.nType == 6)  // 活动类型6 周末兑换
            {
                // Type 6 draws from shop 6 and uses the first activity in m_activitylst with nType
                // 6 for labels, costs and rewards, regardless of which row was picked.
                panel_desc.SetActive(false);
                panel_task.SetActive(false);
                panel_exchange.SetActive(true);

                Transform tranScroll = panel_exchange.transform.FindChild("Scroll View");
                GameObject goItemSrc = tranScroll.FindChild("item0").gameObject;
            
                // The whole type 6 list, leftover hiding and scroll reset included, runs only when
                // shop 6 has goods loaded.
                if (Singleton<sdMysteryShopMgr>.Instance.ShopItem[6] != null)
                {
                    List<CliProto.SCommonItemInfo> lstItem = Singleton<sdMysteryShopMgr>.Instance.ShopItem[6];

                    sdHashtable goodspool = sdConfDataMgr.Instance().GetTable("dmdsshopconfig.commonshops_goodspool");
                
                    activityItem myitem = null;
                    for (int j = 0; j < m_activitylst.Count; j++)
                    {
                        if (m_activitylst[j].nType == 6)
                        {
                            myitem = m_activitylst[j];
                            break;
                        }
                    }
                    int oldNum = tranScroll.childCount;
                    int i = 0;
                    for (; i < lstItem.Count && i < myitem.exchange_script.Count; i++)
                    {
                        if( !goodspool.ContainsKey(lstItem[i].m_UID) )
                        {
                            return;
                        }

                        sdHashtable good = goodspool[lstItem[i].m_UID]  as sdHashtable;
                        int buylimit = (int)good["RefreshBuyLimit"];
                        string limitstr = string.Empty;
                        if (lstItem[i].m_Bought >= buylimit)
                        {
                            limitstr = " [ff0000](0/" + buylimit + ")";
                        }
                        else
                        {
                            limitstr = " [00ff00](" + (buylimit - lstItem[i].m_Bought) + "/" + buylimit +")";
                        }

                        Transform subTran = tranScroll.FindChild("item" + i);
                        if (subTran == null)
                        {
                            GameObject go = GameObject.Instantiate(goItemSrc) as GameObject;

                            subTran = go.transform;

                            subTran.parent = tranScroll;
                            subTran.localRotation = Quaternion.identity;
                            subTran.localScale = Vector2.one;
                        }

                        subTran.gameObject.SetActive(true);
                        subTran.gameObject.name = "item" + i;

                        subTran.localPosition = new Vector3(goItemSrc.transform.localPosition.x, goItemSrc.transform.localPosition.y - 175 * i, goItemSrc.transform.localPosition.z);

                        UILabel lb_name = subTran.FindChild("lb_name").GetComponent<UILabel>();
                        lb_name.text = "[ffffff]" + myitem.exchange_script[i] + limitstr;

                        sdItemIcon_1[] icons_total = new sdItemIcon_1[4];
                        icons_total[0] = subTran.FindChild("reward0").GetComponent<sdItemIcon_1>();
						icons_total[0].panelType = PanelType.Panel_Activity;
                        icons_total[1] = subTran.FindChild("reward1").GetComponent<sdItemIcon_1>();
                        icons_total[2] = subTran.FindChild("reward2").GetComponent<sdItemIcon_1>();
                        icons_total[3] = subTran.FindChild("reward3").GetComponent<sdItemIcon_1>();

                        List<stReward> reward_cost = myitem.exchange_cost[lstItem[i].m_Pos - 1];
                        int j = 0;
                        bool bEnough = true;
                        for (; j < reward_cost.Count; j++)
                        {
                            icons_total[j].gameObject.SetActive(true);
                            icons_total[j].SetInfo(reward_cost[j].ID, (int)reward_cost[j].count);
                            if (reward_cost[j].ID == 100)   // 绑钻
                            {
                                if (!Singleton<sdUICharacter>.Instance.CheckMoney(HeaderProto.EMoneyType.MONEYTYPE_MONEY, reward_cost[j].count))
                                {
                                    bEnough = false;
                                }
                            }
                            else if (reward_cost[j].ID == 99 || reward_cost[j].ID == 101)
                            {
                                if (!Singleton<sdUICharacter>.Instance.CheckMoney(HeaderProto.EMoneyType.MONEYTYPE_CASH, reward_cost[j].count))
                                {
                                    bEnough = false;
                                }
                            }
                            else if (Singleton<sdGameItemMgr>.Instance.GetItemCount((int)reward_cost[j].ID) < reward_cost[j].count)
                            {
                                bEnough = false;
                            }
                        }
                        // Unlike type 5, the buy limit is folded into bEnough before the button
                        // sprite is chosen.
                        if (lstItem[i].m_Bought >= buylimit)
                        {
                            bEnough = false;
                        }

						GameObject goAr = subTran.FindChild("arrow").gameObject;
						if (reward_cost.Count == 1)
						{
							goAr.transform.localPosition = new Vector3(-66, goAr.transform.localPosition.y, goAr.transform.localPosition.z);
						}
						else
						{
							goAr.transform.localPosition = new Vector3(-23, goAr.transform.localPosition.y, goAr.transform.localPosition.z);
						}

                        for (; j < 2; j++)
                        {
                            icons_total[j].gameObject.SetActive(false);
                        }

                        List<stReward> reward_award = myitem.exchange_award[lstItem[i].m_Pos - 1];

                        j = 0;
                        for (; j < reward_award.Count; j++)
                        {
                            icons_total[2 + j].gameObject.SetActive(true);
                            icons_total[2 + j].SetInfo(reward_award[j].ID, (int)reward_award[j].count);
                        }
                        for (; j < 2; j++)
                        {
                            icons_total[2 + j].gameObject.SetActive(false);
                        }

                        GameObject goBought = subTran.FindChild("bought").gameObject;
                        GameObject goExchange = subTran.FindChild("btn_exchange").gameObject;
                        UISprite spExchange = goExchange.transform.FindChild("Background").GetComponent<UISprite>();
                        spExchange.spriteName = bEnough ? "btn" : "btn_2d";
                        goExchange.SetActive(true);
                        goBought.SetActive(false);
                        UIEventListener.Get(goExchange).onClick = exchange_Click;
                    }

                    for (; i < oldNum; i++)
                    {
                        Transform subTran = tranScroll.FindChild("item" + i);
                        if (subTran != null)
                        {
                            subTran.gameObject.SetActive(false);
                        }
                    }

                    if (bRequest)
                    {
                        tranScroll.GetComponent<UIScrollView>().ResetPosition();
                    }
                }
            }
            else
            {
                // Task panel: tasks come from Maintask under the activity ID, and an activity
                // without a task list leaves the panel as it was.
                panel_desc.SetActive(false);
                panel_task.SetActive(true);
                panel_exchange.SetActive(false);

                Transform trans = panel_task.transform.FindChild("Scroll View");
                GameObject item0 = trans.FindChild("item0").gameObject;
                int old_num = trans.childCount;


                if (!Maintask.ContainsKey(item.ID))
                {
                    return;
                }
                List<MissionPanel2.MissionInfo> tasklst = Maintask[item.ID] as List<MissionPanel2.MissionInfo>;

                // 检测按钮状态
                for (int i = 0; i < tasklst.Count; i++)
                {
                    // Tasks with ActType above 3 have their isActive recomputed here from the
                    // stored counters, since no server event drives them; finished tasks are never
                    // claimable.
                    Mission mission = sdConfDataMgr.Instance().m_missionDB[tasklst[i].missionId] as Mission;
                    if (mission.ActType > 3)  //其他类型
                    {
                        MissionPanel2.ConditionCheckInfo info = new MissionPanel2.ConditionCheckInfo();
                        Singleton<MissionPanel2>.Instance.CheckCondition(mission.c0_Condtion, mission.c0_Para0, mission.c0_Para1, mission.c0_Para2, mission.c0_Para3, mission.TaskDecription0,
                            tasklst[i].cd00, tasklst[i].cd01, tasklst[i].cd02, false, ref info);
                        tasklst[i].isActive = info.pass;

                        // 已经完成的任务是不能再次活跃领取的
                        if (tasklst[i].bFinished)
                        {
                            tasklst[i].isActive = false;
                        }
                    }
                }

                // 按状态进行排序
                List<MissionPanel2.MissionInfo> tasklst_new = new List<MissionPanel2.MissionInfo>();
                // Stable split with claimable tasks first: each active task goes just after the
                // last active one already placed. For [A off, B on, C off, D on] the result is [B,
                // D, A, C].
                for (int i = 0; i < tasklst.Count; i++)
                {
                    if (tasklst[i].isActive == true)
                    {
                        bool bInsert = false;
                        for (int j = tasklst_new.Count - 1; j >= 0; j--)
                        {
                            if (tasklst_new[j].isActive == true)
                            {
                                bInsert = true;
                                tasklst_new.Insert(j + 1, tasklst[i]);
                                break;
                            }
                        }
                        if (!bInsert)
                        {
                            tasklst_new.Insert(0, tasklst[i]);
                        }
                    }
                    else
                    {
                        tasklst_new.Add(tasklst[i]);
                    }
                }
                // The reordered list replaces the stored one, so row "itemN" and index N in
                // TaskGetReward_Click name the same task.
                Maintask[item.ID] = tasklst_new;

                // 重排成新数据
                for (int i = 0; i < tasklst_new.Count; i++)
                {
                    // Task rows are reused by name or cloned from item0 and stacked 157 units
                    // apart.
                    Transform subtrans = trans.FindChild("item" + i);
                    if (subtrans == null)
                    {
                        GameObject newitem = GameObject.Instantiate(item0) as GameObject;
                        
                        subtrans = newitem.transform;
                        
                        subtrans.parent = trans;
                        subtrans.localRotation = Quaternion.identity;
                        subtrans.localScale = Vector3.one;
                        subtrans.gameObject.name = "item" + i;
                    }

                    subtrans.localPosition = new Vector3(item0.transform.localPosition.x, item0.transform.localPosition.y - 157 * i, item0.transform.localPosition.z);
                    subtrans.gameObject.SetActive(true);

                    Mission mission = sdConfDataMgr.Instance().m_missionDB[tasklst_new[i].missionId] as Mission;

                    // Claimed tasks show the bought mark instead of the button.
                    GameObject goGet = subtrans.FindChild("btn_get").gameObject;
                    UIEventListener.Get(goGet).onClick = TaskGetReward_Click;
                    GameObject goBought = subtrans.FindChild("Sprite_bought").gameObject;
                    goGet.SetActive(!tasklst_new[i].bFinished);
                    goBought.SetActive(tasklst_new[i].bFinished);
                    UISprite spBg = goGet.transform.FindChild("Background").GetComponent<UISprite>();
                    UISprite spWordRes = goGet.transform.FindChild("word").GetComponent<UISprite>();
                    GameObject goFx = goGet.transform.FindChild("Fx_Tishi06").gameObject;
                    bool bShort = false;
                    // Types 1 to 3 always show the claim word, greyed when not claimable; other
                    // types switch to the go-to word and the btn_3 background when not claimable,
                    // and TaskGetReward_Click then routes the click to Task_go for ActType 7
                    // tasks.
                    if (item.nType == 1 ||
                        item.nType == 2 ||
                        item.nType == 3)  // 活动类型1、2、3
                    {
                        spBg.spriteName = tasklst_new[i].isActive ? "btn_2" : "btn_2d";
                        spWordRes.spriteName = "lj";
                        bShort = true;
                    }
                    else
                    {
                        spBg.spriteName = tasklst_new[i].isActive ? "btn_2" : "btn_3";
                        spWordRes.spriteName = tasklst_new[i].isActive ? "lj" : "Tdjqw";
                        if (tasklst_new[i].isActive)
                        {
                            bShort = true;
                        }
                    }
                    goFx.SetActive(tasklst_new[i].isActive);

                    // The claim word is drawn at 72 by 33 and the go-to word at 94 by 29, and the
                    // go-to state never shows the effect.
                    if (bShort)
                    {
                        spWordRes.width = 72;
                        spWordRes.height = 33;
                        
                    }
                    else
                    {
                        spWordRes.width = 94;
                        spWordRes.height = 29;
                        goFx.SetActive(false);
                    }

                    UILabel lb_name = subtrans.FindChild("Label_name").GetComponent<UILabel>();

                    MissionPanel2.ConditionCheckInfo info = new MissionPanel2.ConditionCheckInfo();
                    // Passing bFinished or isActive tells CheckCondition the condition is met,
                    // which it uses to build the description text.
                    Singleton<MissionPanel2>.Instance.CheckCondition(mission.c0_Condtion, mission.c0_Para0, mission.c0_Para1, mission.c0_Para2, mission.c0_Para3, mission.TaskDecription0,
                        tasklst_new[i].cd00, tasklst_new[i].cd01, tasklst_new[i].cd02, tasklst_new[i].bFinished || tasklst_new[i].isActive, ref info);

                    lb_name.text = info.descText;
                    
                    sdItemIcon_1[] icons_total = new sdItemIcon_1[4];
                    for (int j = 0; j < icons_total.Length; j++)
                    {
                        icons_total[j] = subtrans.FindChild("reward" + j).GetComponent<sdItemIcon_1>();
                    }

                    // A reward slot with item ID 0 is hidden, so missions may use fewer than three
                    // rewards.
                    if (mission.r0_ItemID != 0)
                    {
                        icons_total[0].gameObject.SetActive(true);
                        icons_total[0].SetInfo((ulong)mission.r0_ItemID, mission.r0_Count);
                    }
                    else
                    {
                        icons_total[0].gameObject.SetActive(false);
                    }
                    if (mission.r1_ItemID != 0)
                    {
                        icons_total[1].gameObject.SetActive(true);
                        icons_total[1].SetInfo((ulong)mission.r1_ItemID, mission.r1_Count);
                    }
                    else
                    {
                        icons_total[1].gameObject.SetActive(false);
                    }
                    if (mission.r2_ItemID != 0)
                    {
                        icons_total[2].gameObject.SetActive(true);
                        icons_total[2].SetInfo((ulong)mission.r2_ItemID, mission.r2_Count);
                    }
                    else
                    {
                        icons_total[2].gameObject.SetActive(false);
                    }
                }

                // Rows past the new task count are hidden; each must exist, since old_num only
                // counts children that are there.
                for (int i = tasklst_new.Count; i < old_num; i++)
                {
                    Transform subtrans = trans.FindChild("item" + i);
                    subtrans.gameObject.SetActive(false);
                }

                if (bRequest)
                {
                    panel_task.transform.FindChild("Scroll View").GetComponent<UIScrollView>().ResetPosition();
                }
            }
        }
    }

    /// <summary>
    /// Counts config big classes that have at least one open, visible activity;
    /// ChooseActivityBigItem and the big-class scroll use it as the row count.
    /// </summary>
    public int GetNumsFromActivityBigItems()
    {
        int num = 0;
        for (int i = 0; i < sdConfDataMgr.Instance().m_ActivityonlineItemClassDB.Count; i++)
        {
            ActivityonlineItemClass itemclass = sdConfDataMgr.Instance().m_ActivityonlineItemClassDB[i];

            if (!IsActivityBigClassItems(itemclass.iIndex))
            {
                continue;
            }

            num++;
        }

        return num;
    }

    /// <summary>
    /// Rebuilds the big-class column from m_ActivityonlineItemClassDB, skipping classes with no
    /// open activity. Rows sit 80 units apart, the first visible class becomes activityBigItemClass
    /// and is drawn at scale 1.2 as selected, and each row's red point is re-registered under
    /// Type_ActivityBigItem plus the class iIndex.
    /// </summary>
    public void RefreshActivityBigItem()
    {
        if (activityBigItemScrollView == null)
        {
            return;
        }
        int old_num = root.transform.FindChild("Sprite_left_Big_bg").FindChild("Scroll View").childCount;
        GameObject item0 = activityBigItemScrollView.FindChild("item0").gameObject;
        int tempindex = 0;

        for (int i = 0; i < sdConfDataMgr.Instance().m_ActivityonlineItemClassDB.Count; i++)
        {
            ActivityonlineItemClass itemclass = sdConfDataMgr.Instance().m_ActivityonlineItemClassDB[i];
            if (!IsActivityBigClassItems(itemclass.iIndex))
            {
                continue;
            }
            
            Transform subtrans = activityBigItemScrollView.FindChild("item" + tempindex);
            if (subtrans == null)
            {
                GameObject newitem = GameObject.Instantiate(item0) as GameObject;

                subtrans = newitem.transform;

                subtrans.parent = activityBigItemScrollView;
                subtrans.localRotation = Quaternion.identity;
                subtrans.localScale = Vector3.one;
                subtrans.gameObject.name = "item" + tempindex;
            }

            UISprite spItem = subtrans.FindChild("select").GetComponent<UISprite>();
            subtrans.gameObject.SetActive(true);
            spItem.spriteName = itemclass.strIconPath;
            spItem.MakePixelPerfect();
            GameObject goRedPoint = subtrans.FindChild("Sprite").gameObject;
            goRedPoint.SetActive(false);
            sdNewInfo goRedPointInfo = goRedPoint.GetComponent<sdNewInfo>();
            // The red point is removed from the manager before its type changes, so a reused row
            // does not stay registered under an earlier class.
            Singleton<sdNewInfoMgr>.Instance.RemoveItem(goRedPointInfo);
            goRedPointInfo.type = NewInfoType.Type_ActivityBigItem + itemclass.iIndex;
            Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(goRedPointInfo.type);
            Singleton<sdNewInfoMgr>.Instance.Register(goRedPointInfo);

            UIEventListener.Get(subtrans.gameObject).onClick = ActivityItemClassClick;


            subtrans.localPosition = new Vector3(item0.transform.localPosition.x, item0.transform.localPosition.y - 80 * tempindex, item0.transform.localPosition.z);
            // Resets the current class to the first visible one on every rebuild, so
            // RefreshActivity must run after this to match it.
            if (tempindex == 0)
            {
                activityBigItemClass = itemclass.iIndex;
            }
            tempindex++;
        }



        // The arrow bar appears only when more than four classes are listed.
        if (tempindex > 4)
        {
            activityBigItemScrollViewArrowBar.SetActive(true);
        }
        else
        {
            activityBigItemScrollViewArrowBar.SetActive(false);
        }

        // Leftover rows are hidden and their red points unregistered so they stop reacting to red
        // point updates.
        for (; tempindex < old_num; tempindex++)
        {
            Transform subtrans = activityBigItemScrollView.FindChild("item" + tempindex);
            if (subtrans != null)
            {
                GameObject goRedpoint = subtrans.FindChild("Sprite").gameObject;
                sdNewInfo redpoint = goRedpoint.GetComponent<sdNewInfo>();
                Singleton<sdNewInfoMgr>.Instance.RemoveItem(redpoint);
                subtrans.gameObject.SetActive(false);
            }
        }

        UnChooseAllActivityItemClass();

        // Needs at least one row named item0, which the prefab template provides even when no
        // class is visible.
        activityBigItemScrollView.FindChild("item" + 0).transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
    }

    /// <summary>
    /// True when at least one open activity other than ms_newSrvAwardTaskID belongs to bigClass;
    /// the loop stops at the first hit.
    /// </summary>
    public bool IsActivityBigClassItems(int bigClass)
    {
        bool bShow = false;
        int nums = 0;
        for (int i = 0; i < m_activitylst.Count; i++)
        {
            if (!m_activitylst[i].bOpen)
            {
                continue;
            }

            if (!IsShowOnlineWnd(m_activitylst[i].ID))
            {
                continue;
            }

            if (bigClass == m_activitylst[i].bigClass)
            {
                nums++;
                break;
            }
        }

        if (nums > 0)
        {
            bShow = true;
        }
        else
        {
            bShow = false;
        }
        return bShow;
    }

    /// <summary>
    /// Rebuilds the activity column for the current big class and rebuilds m_activitIndex alongside
    /// it, one row per open, visible activity in m_activitylst order. Each row's red point is typed
    /// by nType plus its ordinal among rows of that nType, the same numbering CheckRewards uses.
    /// </summary>
    public void RefreshActivity()
    {
        if (activityScrollView == null)
        {
            return;
        }
        int old_num = root.transform.FindChild("Sprite_left_bg").FindChild("Scroll View").childCount;
        GameObject item0 = activityScrollView.FindChild("item0").gameObject;
        int tempindex = 0;
        m_activitIndex.Clear();
        // Per-type counters: the first nType 1 row gets Type_chongzhi + 0, the next Type_chongzhi
        // + 1, and so on; nType 2, 3 and 7 use Type_cost, Type_denglu and Type_task.
        int onlineredpoind_7 = 0, onlineredpoind_2 = 0, onlineredpoind_3 = 0, onlineredpoind_1 = 0;
        for (int i = 0; i < m_activitylst.Count; i++)
        {
            if (!m_activitylst[i].bOpen)
            {
                continue;
            }

            if (!IsShowOnlineWnd(m_activitylst[i].ID))
            {
                continue;
            }

            if (activityBigItemClass != m_activitylst[i].bigClass)
            {
                continue;
            }

            // Records the m_activitylst index for row tempindex, keeping the two in step.
            m_activitIndex.Add(i);
            Transform subtrans = activityScrollView.FindChild("item" + tempindex);
            if (subtrans == null)
            {
                GameObject newitem = GameObject.Instantiate(item0) as GameObject;

                subtrans = newitem.transform;

                subtrans.parent = activityScrollView;
                subtrans.localRotation = Quaternion.identity;
                subtrans.localScale = Vector3.one;
                subtrans.gameObject.name = "item" + tempindex;
            }

            UISprite spItem = subtrans.FindChild("Sprite_item").GetComponent<UISprite>();
            subtrans.gameObject.SetActive(true);
            GameObject goRedPoint = subtrans.FindChild("redpoint").gameObject;
            goRedPoint.SetActive(false);
            sdNewInfo goRedPointInfo = goRedPoint.GetComponent<sdNewInfo>();
            Singleton<sdNewInfoMgr>.Instance.RemoveItem(goRedPointInfo);

            // Types other than 1, 2, 3 and 7 get Type_Invalid, so those rows never show a red
            // point.
            if (m_activitylst[i].nType == 1)
            {
                goRedPointInfo.type = NewInfoType.Type_chongzhi + onlineredpoind_2;
                onlineredpoind_2++;
            }
            else if (m_activitylst[i].nType == 2)
            {
                goRedPointInfo.type = NewInfoType.Type_cost + onlineredpoind_3;
                onlineredpoind_3++;
            }
            else if (m_activitylst[i].nType == 3)
            {
                goRedPointInfo.type = NewInfoType.Type_denglu + onlineredpoind_1;
                onlineredpoind_1++;
            }
            else if (m_activitylst[i].nType == 7)  // 活动类型7	任务
            {
                goRedPointInfo.type = NewInfoType.Type_task + onlineredpoind_7;
                onlineredpoind_7++;
            }
            else
            {
                goRedPointInfo.type = NewInfoType.Type_Invalid;
            }
            // Clears any old flag of this type before registering, so the red point reappears only
            // once CheckRewards creates it again.
            Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(goRedPointInfo.type);
            Singleton<sdNewInfoMgr>.Instance.Register(goRedPointInfo);

            UIEventListener.Get(subtrans.gameObject).onClick = ActivityClick;
            spItem.spriteName = m_activitylst[i].icon;
            subtrans.localPosition = new Vector3(item0.transform.localPosition.x, item0.transform.localPosition.y - 140 * tempindex, item0.transform.localPosition.z);


            tempindex++;
        }




        // The arrow bar appears only when more than three activities are listed.
        if (tempindex > 3)
        {
            activityScrollViewArrowBar.SetActive(true);
        }
        else
        {
            activityScrollViewArrowBar.SetActive(false);
        }

        for (; tempindex < old_num; tempindex++)
        {
            Transform subtrans = activityScrollView.FindChild("item" + tempindex);
            if (subtrans != null)
            {
                GameObject goRedpoint = subtrans.FindChild("redpoint").gameObject;
                sdNewInfo redpoint = goRedpoint.GetComponent<sdNewInfo>();
                Singleton<sdNewInfoMgr>.Instance.RemoveItem(redpoint);
                subtrans.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Resets every visible big-class row to normal scale, walking rows in the same order
    /// RefreshActivityBigItem created them.
    /// </summary>
    void UnChooseAllActivityItemClass()
    {
        int  tempindex = 0;

        for (int i = 0; i < sdConfDataMgr.Instance().m_ActivityonlineItemClassDB.Count; i++)
        {
            ActivityonlineItemClass itemclass = sdConfDataMgr.Instance().m_ActivityonlineItemClassDB[i];
            
            if (!IsActivityBigClassItems(itemclass.iIndex))
            {
                continue;
            }
                
            Transform subtrans = activityBigItemScrollView.FindChild("item" + tempindex);
            subtrans.localScale = new Vector3(1,1,1);   
            tempindex++;
        }
    }

    /// <summary>
    /// Turns the clicked row name "itemN" into a config class by counting visible classes: with
    /// classes A visible, B hidden, C visible, "item1" skips B and lands on C. It then redraws the
    /// column and selects its first rewarded activity.
    /// </summary>
    void ActivityItemClassClick(GameObject obj)
    {
        string s = obj.name;
        // Substring(4) drops the four-letter "item" prefix, so "item12" yields 12.
        s = s.Substring(4);

        int iClickIndex = 0;
        int tempindex = 0;

        for (; tempindex < sdConfDataMgr.Instance().m_ActivityonlineItemClassDB.Count; tempindex++)
        {
            ActivityonlineItemClass itemclass = sdConfDataMgr.Instance().m_ActivityonlineItemClassDB[tempindex];
            
            if (!IsActivityBigClassItems(itemclass.iIndex))
            {
                continue;
            }

            if (iClickIndex == int.Parse(s))
            {
                break;
            }
            iClickIndex++;
        }
        // tempindex is the config index found by the loop; the clicked name always matches a
        // visible row, so the loop stops before the end.
        activityBigItemClass = sdConfDataMgr.Instance().m_ActivityonlineItemClassDB[tempindex].iIndex;
        UnChooseAllActivityItemClass();
        obj.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);   
        RefreshActivity();

        // RefreshActivity has to run first so that m_activitIndex describes the new class before a
        // row is chosen.
        UpdateFoundRightActivityPosition();
    }

    /// <summary>
    /// Selects the activity row whose name "itemN" gives its index.
    /// </summary>
    void ActivityClick(GameObject obj)
    {
        string s = obj.name;
        s = s.Substring(4);

        ChooseActivity(int.Parse(s));
    }

    /// <summary>
    /// Resource callback for Open: instantiates the prefab under the UI camera, then runs the setup
    /// steps in order, because RefreshActivity filters by the class that RefreshActivityBigItem
    /// picks, and Open now finds the window and shows it.
    /// </summary>
    private void LoadWnd(ResLoadParams param, UnityEngine.Object obj)
    {
        if (obj == null)
        {
            Debug.Log("activityonline loadwnd null");
            return;
        }

        if (param.info == "activityonline")
        {
            // A second load finishing after the window exists is ignored, so only one instance is
            // built.
            if(activityOnlineWnd != null)
            {
                return;
            }

            activityOnlineWnd = GameObject.Instantiate(obj) as GameObject;

            activityOnlineWnd.SetActive(true);
            activityOnlineWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
            activityOnlineWnd.transform.localScale = Vector3.one;
            activityOnlineWnd.transform.localPosition = Vector3.zero;

            // Finds the instance by the "(Clone)" name Unity gives to copies made by Instantiate.
            root = GameObject.Find("ActivityOnline(Clone)");
            InitControls();
            RefreshActivityBigItem();
            RefreshActivity();
            Open();
        }
    }

    /// <summary>
    /// Looks up the shop type whose "ActivityID" column equals activityID in the commonshops table,
    /// or returns -1 (and logs) when no shop belongs to the activity.
    /// </summary>
    private int GetShopType(int activityID)
    {
        sdHashtable shopTable = sdConfDataMgr.Instance().GetTable("dmdsshopconfig.commonshops");

        int shopType = -1;
        for (int i = 0; i < shopTable.Count; i++)
        {
            sdHashtable shopItem = shopTable.ValueByIndex(i) as sdHashtable;

            if (shopItem == null)
            {
                continue ;
            }

            if ((int)shopItem["ActivityID"] == activityID)
            {
                shopType = (int)shopItem["ShopType"];

                break;
            }
        }

        if (shopType == -1)
        {
            Debug.Log("GetShopType error");
        }

        return shopType;
    }

    /// <summary>
    /// Buys one unit of the good shown in the clicked row: the button's parent is named "itemN",
    /// and N indexes the shop's goods list in the same order ChooseActivity filled the rows.
    /// </summary>
    void exchange_Click(GameObject obj)
    {
        string s = obj.transform.parent.gameObject.name;
        s = s.Substring(4);

        int index = int.Parse(s);

        if (m_nChooseIndex >= 0 && m_nChooseIndex < m_activitIndex.Count)
        {
            activityItem item = m_activitylst[m_activitIndex[m_nChooseIndex]];

            int shopID = GetShopType(item.ID);
            if (shopID == -1)
            {
                Debug.Log("exchange_Click no shoptype");
                return;
            }

            // 查看当前商品列表
            if (Singleton<sdMysteryShopMgr>.Instance.ShopItem[shopID] != null)
            {
                List<CliProto.SCommonItemInfo> lstItem = Singleton<sdMysteryShopMgr>.Instance.ShopItem[shopID];
    
                if (index >= 0 && index < lstItem.Count)
                {
                    // Sends the good's UID and 1-based slot m_Pos with a count of 1; the reply
                    // refreshes goods through RefreshGood.
                    sdMysteryShopMsg.Send_COMMON_SHOP_BUY_REQ(shopID, lstItem[index].m_UID, lstItem[index].m_Pos, 1, 0);
                }
            }
        }
    }

    /// <summary>
    /// Handles a task row's button: a claimable task sends a reward request, an unclaimable ActType
    /// 7 task jumps to where it can be done, and any other task shows the "cantget" message.
    /// </summary>
    void TaskGetReward_Click(GameObject obj)
    {
        string s = obj.transform.parent.gameObject.name;
        s = s.Substring(4);
        int index = int.Parse(s);
        // Relies on m_nChooseIndex pointing at the activity whose task panel is on screen, and on
        // the row order saved by ChooseActivity's reordering.
        activityItem item = m_activitylst[m_activitIndex[m_nChooseIndex]];
        if (Maintask.ContainsKey(item.ID))
        {
            List<MissionPanel2.MissionInfo> tasklst = Maintask[item.ID] as List<MissionPanel2.MissionInfo>;

            if (index >= 0 && index < tasklst.Count)
            {
                Mission mission = sdConfDataMgr.Instance().m_missionDB[tasklst[index].missionId] as Mission;
                if (tasklst[index].isActive)
                {
                    sdMissionMsg.Send_CS_GET_MAIN_TASK_REWARD_REQ(tasklst[index].missionId);
                }
                else if(mission.ActType == 7)           // 前往不一样的 路径
                {
                    Task_go(mission);
                }
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("cantget"), MSGCOLOR.Yellow);
                }
            }
        }
    }

    /// <summary>
    /// Opens the game screen where the mission's condition can be met. Condition 0 does nothing and
    /// players below TaskGoLevel only get a message. Most cases close this window first, while
    /// cases with extra checks (level validity, arena level, full energy) check before closing so
    /// the window stays open when they refuse.
    /// </summary>
    private void Task_go(Mission misson)
    {
        int conditionType = misson.c0_Condtion;
        if (conditionType == 0)
        {
            return;
        }

        if (Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level < misson.TaskGoLevel)
        {
           Singleton<sdUICharacter>.Instance.ShowMsgLine("您未達到系統開放等級！", MSGCOLOR.Yellow);
           return;
        }

        // Conditions with no case fall through the switch and do nothing.
        switch (conditionType)
        {
            case (int)MissionCondition.MISSION_LEARN_SKILL:  // 提升战斗技能				
                {
                    Close(null);
                    sdWorldMapPath.UpdateLevelProgress();

                    int nLevelProgress = 0;
                    nLevelProgress = sdWorldMapPath.GetLevelProgress(0);
                    Singleton<sdUICharacter>.Instance.ShowLevelPrepare(nLevelProgress);
                }
                break;
            case (int)MissionCondition.MISSION_JOB_CHANGE:   //转职
                {
                    Close(null);
                    Singleton<sdUICharacter>.Instance.ShowSkillWnd();
                }
                break;
            case (int)MissionCondition.MISSION_RE_WAR:  // 挑战之前的战役
                { 	
                    sdWorldMapPath.UpdateLevelProgress();

                    // For MISSION_RE_WAR, c0_Para0 is used directly as the level ID passed to
                    // IsLevelValid and ShowLevelPrepare.
                    int index = misson.c0_Para0;
                    if (!sdWorldMapPath.IsLevelValid(index))
                    {
                        Singleton<sdUICharacter>.Instance.ShowOkMsg("此戰役未開放！", null, false);
                        return;
                    }

                    Close(null);

                    Singleton<sdUICharacter>.Instance.ShowLevelPrepare(index);
                }
                break;
            case (int)MissionCondition.MISSION_LEVEL_COMPLETE:  // 完成指定副本
                {
                    int index = misson.c0_Para0;
                    int part = misson.c0_Para1;

                    // An index of 0 opens the player's current progress level for the part given
                    // in Para1, through GetLevelProgress(part - 1).
                    if (index == 0)
                    {
                        Close(null);
                        // 任意副本
                        sdWorldMapPath.UpdateLevelProgress();

                        int num = sdWorldMapPath.GetLevelProgress(part - 1);
                        Singleton<sdUICharacter>.Instance.ShowLevelPrepare(num);
                    }
                    else
                    {
                        // 小战役转换
                        int chapterID = (((index - 1) / 4 + 1) * 10 + (index - 1) % 4 + 1) * 1000 + 10 + part;

                        // The chapter ID is built from Para0 and Para1: index 5 and part 2 give
                        // ((4 / 4 + 1) × 10 + 4 % 4 + 1) × 1000 + 10 + 2 = 21012.
                        if (!sdWorldMapPath.IsLevelValid(chapterID))
                        {
                            Singleton<sdUICharacter>.Instance.ShowOkMsg("此戰役未開放！", null, false);
                            return;
                        }

                        Close(null);
                        Singleton<sdUICharacter>.Instance.ShowLevelPrepare(chapterID);
                    }
                }
                break;

            #region 进阶
            case (int)MissionCondition.MISSION_PLAYER_LEVEL_INCREAMENT:
            case (int)MissionCondition.MISSION_PLAYER_FIGHTINGFORCE_INC: 
                {
                    Close(null);
                    Singleton<sdUICharacter>.Instance.ShowRoleWnd(false, false);
                }
                break;
            case (int)MissionCondition.MISSION_EQUIP_STONE_SPECIFIC:                         // 宝石镶嵌
                {
                    Close(null);
                    Singleton<sdUICharacter>.Instance.ShowItemUpWnd(true, ItemUpPanel.GemSet);                  
                }
                break;
            case (int)MissionCondition.MISSION_PLAYER_LEARN_GENERAL_SPECIFIC:                // 学习队友
                {
                    Close(null);

                    // Para0 equal to 3 opens the pet list; any other value opens the magic tower
                    // panel.
                    if (misson.c0_Para0 == 3)
                    {
                        Singleton<sdUIPetControl>.Instance.ActivePetListPnl(null, true);
                    }
                    else
                    {
                        Singleton<sdMallManager>.Instance.ActiveMagicTowerPanel(null);
                    }
                }
                break;
            case (int)MissionCondition.MISSION_PT_SPECIFIC:                // 时空封印
                {
                    Close(null);
                    Singleton<sdUICharacter>.Instance.ShowPTWnd(true, eActivityType.eAT_MD, Vector3.zero);
                }
                break;
            case (int)MissionCondition.MISSION_PT_SPECIFIC_1:                // 远古时空
                {
                    Close(null);
                    Singleton<sdUICharacter>.Instance.ShowPTWnd(true, eActivityType.eAT_PT, Vector3.zero);
                }
                break;
            case (int)MissionCondition.MISSION_PT_SPECIFIC_2:                // 封魔战场
                {
                    Close(null);
                    Singleton<sdUICharacter>.Instance.ShowPTWnd(true, eActivityType.eAT_FD, Vector3.zero);
                }
                break;
            case (int)MissionCondition.MISSION_PLAYER_EVOLVE_GENERAL_SPECIFIC:                    // 神兽进阶
                {
                    Close(null);
                    Singleton<sdUIPetControl>.Instance.ActivePetListPnl(null, true);
                }
                break;
            case (int)MissionCondition.MISSION_FRIEND_10: // 添加好友		
            case (int)MissionCondition.MISSION_FRIEND_50:
                {
                    Close(null);
                    Singleton<sdUICharacter>.Instance.ShowFriendWnd();
                }
                break;
            #endregion
            #region 竞技场
            case (int)MissionCondition.Muster_51LevelGreenvs_53LevelBlue:       // 竞技场挑战
            case (int)MissionCondition.Muster_52LevelGreenvsHim_53LevelBlue:
                {
                    // The arena is offered only from character level 12; below that a message is
                    // shown and the window stays open.
                    if( Singleton<sdGlobalDatabase>.Instance.mainChar.Property.Level < 12)
                    {
                        Singleton<sdUICharacter>.Instance.ShowOkMsg("人物等級達到12級後開啟競技場系統！", null, false);
                        return;
                    }

                    Close(null);
                    Singleton<sdUICharacter>.Instance.ShowPVPMain(true);

                    // A pending match request flag is sent once and then cleared; the self-data
                    // request is sent every time.
                    if (Singleton<sdPVPManager>.Instance.m_bRequestMatch)
                    {
                        sdPVPMsg.Send_CSID_GET_PVP_MATCH_REQ();
                        Singleton<sdPVPManager>.Instance.m_bRequestMatch = false;
                    }
						sdPVPMsg.Send_CSID_SELF_PVP_PRO_REQ();
                }
                break;
            #endregion
            case (int)MissionCondition.MISSION_CHARGE:                  // 充值
                {
                    Close(null);
                    Singleton<sdMallManager>.Instance.ActiveMainPanel(null, MallPanel.TabName.TAB_NAME_CHARGE);
                }
                break;
            case (int)MissionCondition.MISSION_SKILL_UP:                 //技能升级                                            
                {
                    Close(null);
                    Singleton<sdUICharacter>.Instance.ShowSkillWnd();
                }
                break;
            case (int)MissionCondition.MISSION_HERO_QUICK_PASS:
                {
                    Close(null);
                    Singleton<sdUICharacter>.Instance.ShowWorldHero(true);
                }
                break;
            case (int)MissionCondition.MISSION_CHAOS_GLOBAL_QUICK_PASS:
                {
                    Close(null);
                    Singleton<ChaosEnterPanel>.Instance.OpenPanel();
                }
                break;
            case (int)MissionCondition.MISSION_WORLD_BOSS_QUICK_PASS:
                {
                    Close(null);
                    Singleton<sdActGameControl>.Instance.ActiveWorldBossWnd(null);
                }
                break;
            case (int)MissionCondition.MISSION_SHOP_BUY_ACTION:          // 购买体力                                                         
				{
					// Buying energy is refused with a message when EP is already at MaxEP; when
					// mainChar is null the panel opens without that check.
					if (misson.c0_Para0 == (int)VipFuncType.Buy_spirit_num)		// 购买体力
					{
						// 取得体力值
						sdMainChar mainChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
						if (mainChar != null)
						{
							sdPlayerProperty prop = (sdPlayerProperty)Singleton<sdGlobalDatabase>.Instance.mainChar.Property;
							int ep = prop.EP;
							int maxep = prop.MaxEP;

							// 如体力值满了 提示不用购买
							if (ep >= maxep)
							{
								Singleton<sdUICharacter>.Instance.ShowOkMsg("您的體力已滿,無需購買！", null, false);
								return;
							}
						}

						Close(null);
						Singleton<BuyActionPanel>.Instance.OpenPanel();
					}
					else
					{
						Close(null);
						Singleton<GoldFingerPanel>.Instance.OpenPanel();
					}       
				}
                break;
            // Opens treasure boxes without closing this window; Para0 selects the box kind used by
            // Goto_OpenTreasure.
            case (int)MissionCondition.MISSION_BOX_DROP:                   // 勇者面板的三种宝箱
                 {                                                     
                     Goto_OpenTreasure(misson.c0_Para0);
                 }
                 break;
            case (int)MissionCondition.MISSION_V_FIGHT:                       // 试炼之地
              	 {
                     Close(null);
                     Singleton<sdUIFmTowerControl>.Instance.ActiveFmTowerWnd(null);
                 }
                 break;
            case (int)MissionCondition.MISSION_EQUIP_STREN_200LEVEL:                 // 装备强化
                 {
                     Close(null);
                     Singleton<sdUICharacter>.Instance.ShowRoleWnd(false, false);
                 }
                 break;
            #region 公会
            case (int)MissionCondition.Open_Guild_Prayer:
                 {
                     Close(null);
                     
                     // Guild screens open only when the guild manager holds a non-zero m_DBID;
                     // this window is closed either way.
                     if (Singleton<sdGuildManager>.Instance.m_DBID != 0)
                     {
                         Singleton<sdUICharacter>.Instance.ShowGuildMainWnd(true, false);
                         Singleton<sdUICharacter>.Instance.ShowGuildPrayWnd(true);
                     }
                     else
                     {
                         Singleton<sdUICharacter>.Instance.ShowMsgLine("您還沒有加入公會。", MSGCOLOR.Yellow);  
                     }
                 }
                 break;
            case (int)MissionCondition.Open_Guild_Party:
                 {
                     Close(null);

                     if (Singleton<sdGuildManager>.Instance.m_DBID != 0)
                     {
                         Singleton<sdUICharacter>.Instance.ShowGuildMainWnd(true, false);
                         Singleton<sdUICharacter>.Instance.ShowGuildParty(true);
                     }
                     else
                     {
                         Singleton<sdUICharacter>.Instance.ShowMsgLine("您還沒有加入公會。", MSGCOLOR.Yellow);    
                     }
                 }
                 break;
            case (int)MissionCondition.MISSION_GUILD_BOSS:                                  // 公会BOSS
                 {
                     Close(null);

                     if (Singleton<sdGuildManager>.Instance.m_DBID != 0)
                     {
                         Singleton<sdUICharacter>.Instance.ShowGuildMainWnd(true, false);
                         Singleton<sdGuildBossControl>.Instance.ActiveGuildBossListWnd(null);
                     }
                     else
                     {
                         Singleton<sdUICharacter>.Instance.ShowMsgLine("您還沒有加入公會。", MSGCOLOR.Yellow);    
                     }
                 }
                break;
            #endregion
            case (int)MissionCondition.MISSION_SPELL_COUNT_8:                     // 法术个数
                {
                    Close(null);

                    Singleton<sdUISpellControl>.Instance.ActiveSpellWnd(null);
                }
                break; 
            case (int)MissionCondition.MISSION_TEAM_GENERAL_LVUP_1:               // 组队副本
                {
                    Close(null);

                    Singleton<sdUICharacter>.Instance.ShowTeamCopyWnd(1);
                }
                break;
            case (int)MissionCondition.MISSION_BATTLE:
                {
                    Close(null);
                    // Para1 picks arena (1), world hero (2) or chaos (3); this window is already
                    // closed, so other values just leave it shut.
                    switch (misson.c0_Para1)
                    {
                        case 1:              //竞技场
                            {
							     if( Singleton<sdGlobalDatabase>.Instance.mainChar.Property.Level < 12)
							         {
						            Singleton<sdUICharacter>.Instance.ShowOkMsg("人物等級達到12級後開啟競技場系統！", null, false);
						            return;
						        }
						        Singleton<sdUICharacter>.Instance.ShowPVPMain(true);

						        if (Singleton<sdPVPManager>.Instance.m_bRequestMatch)
						        {
						            sdPVPMsg.Send_CSID_GET_PVP_MATCH_REQ();
						            Singleton<sdPVPManager>.Instance.m_bRequestMatch = false;
						        }
							        sdPVPMsg.Send_CSID_SELF_PVP_PRO_REQ();

                            }
                            break;
                        case 2:				// 万仙阵
                            {
                                Singleton<sdUICharacter>.Instance.ShowWorldHero(true);	
                            }
                            break;
                        case 3: // 混沌战场
                            {
                                Singleton<ChaosEnterPanel>.Instance.OpenPanel();
                            }
                            break;
                    }
                }
                break;
            case (int)MissionCondition.Add_Friend_Or_Battle:
                 {
                     Close(null);

					  Singleton<sdUICharacter>.Instance.ShowMsgLine("可與好友，排行榜，聊天欄和主城內玩家進行切磋。", MSGCOLOR.Yellow);
                 }
                 break;
            case (int)MissionCondition.MISSION_LEVEL_1:                // 关卡一
                 {
                     Close(null);

                     sdWorldMapPath.UpdateLevelProgress();
                     int nLevelProgress = 0;
                     nLevelProgress = sdWorldMapPath.GetLevelProgress(0);
                     Singleton<sdUICharacter>.Instance.ShowLevelPrepare(nLevelProgress);
                 }
                 break;
            case (int)MissionCondition.MISSION_GUILD_MINE_1:            // 公会矿场
                {	

                    // The guild mine opens only for a character with a GuildID, and here this
                    // window closes only after the guild screens open.
                    sdMainChar mainChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
                    if (mainChar != null)
                    {
                        if (mainChar.GuildID != 0)
                        {
                            Singleton<sdUICharacter>.Instance.ShowGuildMainWnd(true, false);
                            Singleton<sdGuildMineControl>.Instance.ActiveGuildMineWnd(null);
                            Close(null);
                        }
                        else
                        {
                            Singleton<sdUICharacter>.Instance.ShowMsgLine("您還沒有加入公會。", MSGCOLOR.Yellow);
                        }
                    }
                }
                 break;
            case (int)MissionCondition.MISSION_GUILD_MINE_5:            // 公会矿场
                {
                    sdMainChar mainChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
                    if (mainChar != null)
                    {
                        if (mainChar.GuildID != 0)
                        {
                            Singleton<sdUICharacter>.Instance.ShowGuildMainWnd(true, false);
                            Singleton<sdGuildMineControl>.Instance.ActiveGuildMineWnd(null);
                            Close(null);
                        }
                        else
                        {
                            Singleton<sdUICharacter>.Instance.ShowMsgLine("您還沒有加入公會。", MSGCOLOR.Yellow);
                        }
                    }
                }
                break;
         }
    }

    /// <summary>
    /// Handles the go-to button: closes the window, then opens the screen chosen by the activity's
    /// nBtnType; values without a case only close it.
    /// </summary>
    void Go_Click(GameObject obj)
    {
        if (m_nChooseIndex >= 0 && m_nChooseIndex < m_activitIndex.Count)
        {
            Close(null);

            activityItem item = m_activitylst[m_activitIndex[m_nChooseIndex]];
            switch (item.nBtnType)
            {
                case 1:
                    {
                        Singleton<sdUICharacter>.Instance.ReCharge();
                    }
                    break;
                case 2:
                    {
                        Singleton<sdUIPetControl>.Instance.ActivePetListPnl(null, true);
                    }
                    break;
                case 3:
                    {
                        Singleton<MissionPanel2>.Instance.OpenPanel();
                    }
                    break;
                case 4:
                    Singleton<sdUICharacter>.Instance.ShowFriendWnd();
                    break;
                case 5:
                    sdGuildMsg.Send_CSID_GUILD_INFO_REQ();
                    break;
                case 6:
                    Singleton<sdUISpellControl>.Instance.ActiveSpellWnd(null);
                    break;
                case 7:
                    Singleton<sdNewPetMgr>.Instance.ClearPetRedPoint(NewInfoType.Type_NewPet);
                    Singleton<sdUIPetControl>.Instance.ActivePetListPnl(null, true);
                    break;
                case 8:
                    Singleton<sdUICharacter>.Instance.ShowRoleWnd(false, false);
                    break;
                case 9:
                    Singleton<sdActGameControl>.Instance.ActiveActBaseWnd(null);                  
                    break;
                case 10:
                    Singleton<PvpCenterPanel>.Instance.OpenPanel();                  
                    break;
				case 11:
					{
						// nBtnType 11 uses the activity's param as a level ID and shows a message
						// when that level is not open.
						if (!sdWorldMapPath.IsLevelValid(item.param))
						{
							Singleton<sdUICharacter>.Instance.ShowOkMsg("此戰役未開放！", null, false);
							return;
						}

						Singleton<sdUICharacter>.Instance.ShowLevelPrepare(item.param);
					}
					break;
            }
        }
    }

    /// <summary>
    /// Loads all activity and task data. ConstructTaskData rebuilds Maintask, then each config row
    /// with open equal to 1 is parsed into an activityItem. Rewards use "id-count" tokens joined by
    /// ';', exchange slots are joined by '|', and times are six '-'-separated numbers.
    /// </summary>
    public void InitTaskData()
    {
        ConstructTaskData();
        m_activitylst.Clear();
        sdHashtable table = sdConfDataMgr.Instance().GetTable("activityonline");
        for (int i = 0; i < table.Count; i++)
        {
            sdHashtable detail = table.ValueByIndex(i) as sdHashtable;
            if ((int)detail["open"] == 1)
            {
                ActivityOnline.activityItem item = new activityItem();
                item.ID = (int)detail["ID"];
                item.name = (string)detail["Name"];
                item.icon = (string)detail["icon"];
                item.bigClass = (int)detail["bigClass"];
                // The byte cast keeps only the low eight bits of the config Type.
                item.nType = (byte)(int)detail["Type"];
                item.date = (string)detail["date"];
                item.desc = (string)detail["description"];
                item.desc2 = (string)detail["description2"];
                string rewards = (string)detail["reward"];
                // Tokens that do not split into exactly two parts, such as an empty string, are
                // skipped; a two-part token that is not numeric makes uint.Parse throw.
                string[] rewardsArr = rewards.Split(';');
                for (int j = 0; j < rewardsArr.Length; j++)
                {
                    string[] rewardArr = rewardsArr[j].Split('-');
                    if (rewardArr.Length == 2)
                    {
                        ActivityOnline.stReward r = new ActivityOnline.stReward();
                        r.ID = uint.Parse(rewardArr[0]);
                        r.count = uint.Parse(rewardArr[1]);
                        item.rewardslst.Add(r);
                    }
                }

                // Script labels are split on '|' only, so a label cannot contain that character.
                string script = (string)detail["script"];
                rewardsArr = script.Split('|');
                item.exchange_script = new List<string>(rewardsArr);


                // Each '|' slot becomes one list, even an empty one, so slot positions stay
                // aligned with the shop's m_Pos numbering.
                string costitems = (string)detail["costitem"];
                rewardsArr = costitems.Split('|');
                foreach (string rewardnums in rewardsArr)
                {
                    string[] nums = rewardnums.Split(';');
                    List<ActivityOnline.stReward> rewardlst = new List<ActivityOnline.stReward>(2);
                    for (int j = 0; j < nums.Length; j++)
                    {
                        string[] rewardArr = nums[j].Split('-');
                        if (rewardArr.Length == 2)
                        {
                            ActivityOnline.stReward r = new ActivityOnline.stReward();
                            r.ID = uint.Parse(rewardArr[0]);
                            r.count = uint.Parse(rewardArr[1]);
                            rewardlst.Add(r);
                        }
                    }
                    item.exchange_cost.Add(rewardlst);
                }

                costitems = (string)detail["awarditem"];
                rewardsArr = costitems.Split('|');
                foreach (string rewardnums in rewardsArr)
                {
                    string[] nums = rewardnums.Split(';');
                    List<ActivityOnline.stReward> rewardlst = new List<ActivityOnline.stReward>(2);
                    for (int j = 0; j < nums.Length; j++)
                    {
                        string[] rewardArr = nums[j].Split('-');
                        if (rewardArr.Length == 2)
                        {
                            ActivityOnline.stReward r = new ActivityOnline.stReward();
                            r.ID = uint.Parse(rewardArr[0]);
                            r.count = uint.Parse(rewardArr[1]);
                            rewardlst.Add(r);
                        }
                    }
                    item.exchange_award.Add(rewardlst);
                }

                item.nBtnType = (int)detail["btnType"];
                item.param = (int)detail["param"];
                item.bTask = false;
                // The time format is year-month-day-hour-minute-second; any other part count
                // leaves begin or end at DateTime's default.
                string time = (string)detail["begintime"];
                rewardsArr = time.Split('-');
                if (rewardsArr.Length == 6)
                {
                    item.begin = new DateTime(int.Parse(rewardsArr[0]), int.Parse(rewardsArr[1]), int.Parse(rewardsArr[2]), int.Parse(rewardsArr[3]), int.Parse(rewardsArr[4]), int.Parse(rewardsArr[5]));
                }
                time = (string)detail["endtime"];
                rewardsArr = time.Split('-');
                if (rewardsArr.Length == 6)
                {
                    item.end = new DateTime(int.Parse(rewardsArr[0]), int.Parse(rewardsArr[1]), int.Parse(rewardsArr[2]), int.Parse(rewardsArr[3]), int.Parse(rewardsArr[4]), int.Parse(rewardsArr[5]));
                }
                item.bg_name = (string)detail["bg"];
                m_activitylst.Add(item);
            }
        }
    }

    /// <summary>
    /// Meant to be called every frame by an owner. Unscaled time keeps the one-second tick running
    /// when Time.timeScale changes, and subtracting 1 keeps the remainder, so 1.3 seconds leaves
    /// 0.3 for the next tick.
    /// </summary>
    public void Update()
    {
        m_time += Time.unscaledDeltaTime;
        if (m_time > 1)
        {
            CheckAcitityStatus();

            // Fund countdowns fall by one per tick, so m_DiffBegin and m_DiffEnd are counted in
            // seconds.
            for (int i = 0; i < m_fundlst.Count; i++)
            {
                SFundInfo fundInfo = m_fundlst[i];
                fundInfo.m_DiffBegin--;
                fundInfo.m_DiffEnd--;
            }

            m_time -= 1;
        }
    }

    /// <summary>
    /// Opens or closes each visible activity by server time within [begin, end). Closes the window
    /// when none is open. When any state flipped it rebuilds both columns, red points and scroll
    /// positions.
    /// </summary>
    public void CheckAcitityStatus()
    {
        bool bchange = false;
        DateTime now = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;
        // Assumed closed until some visible activity is found inside its window.
        m_bActivityClose = true;

        int nTotalNums = 0;
        for (int i = 0; i < m_activitylst.Count; i++)
        {
            activityItem item = m_activitylst[i];

            if (!IsShowOnlineWnd(item.ID))
            {
                continue;
            }

            // begin is inclusive and end exclusive, so an activity closes at exactly its end time.
            if (now >= item.begin && now < item.end)      // 当前时间在活动时间内
            {
                if (!item.bOpen)
                {
                    bchange = true;     //那么证明活动状态改变开启活动
                }
                item.bOpen = true;      // 置开

                nTotalNums++;
                m_bActivityClose = false;
            }
            else if (item.bOpen)       //如果活动是开的
            {
                bchange = true;
                item.bOpen = false;
            }
        }

        // Returning here skips the rebuild; activities that flipped are rebuilt on the next tick
        // that finds one open, or on the next Open.
        if (m_bActivityClose && activityOnlineWnd != null &&  activityOnlineWnd.activeSelf)    // 超时，活动已结束，则关闭界面
        {
            Singleton<ActivityOnline>.Instance.Close(null);
            return;
        }

        if (bchange)
        {
            RefreshActivityBigItem();
            RefreshActivity();
            CheckRedPoint();

            // Both columns are scrolled back to the top after a rebuild.
            SetPosition(0,nTotalNums);
            //初始化界面 更新状态
            SetBigClassPanelPosition(0, GetNumsFromActivityBigItems());
        }
    }

    /// <summary>
    /// Returns whether activityID has an unfinished claimable task, and sets or clears that
    /// activity's row red point. ActType 7 tasks are re-evaluated here since no server event drives
    /// them. The red point type is the row-type base plus the activity's ordinal among open
    /// activities of the same nType in the current big class.
    /// </summary>
    bool CheckRewards(int activityID)
    {
        bool bHasRewards = false;

        int acttype = 0;
        if (Maintask.ContainsKey(activityID))
        {
            List<MissionPanel2.MissionInfo> tasklst = Maintask[activityID] as List<MissionPanel2.MissionInfo>;

            for (int i = 0; i < tasklst.Count; i++)
            {
                Mission mission = sdConfDataMgr.Instance().m_missionDB[tasklst[i].missionId] as Mission;

                // acttype ends as the ActType of the last task examined, or of the claimable task
                // found first, and picks the red point family below.
                acttype = mission.ActType;

                if (!IsShowOnlineWnd(mission.ActivityID))
                {
                    continue;
                }

                if (acttype == 7)   //    活动系统是任务系统，无事件驱动，需要额外检测
                {
                    // Finished tasks are never claimable, whatever CheckCondition returns.
                    MissionPanel2.ConditionCheckInfo info = new MissionPanel2.ConditionCheckInfo();
                    Singleton<MissionPanel2>.Instance.CheckCondition(mission.c0_Condtion, mission.c0_Para0, mission.c0_Para1, mission.c0_Para2, mission.c0_Para3, mission.TaskDecription0,
                        tasklst[i].cd00, tasklst[i].cd01, tasklst[i].cd02, false, ref info);
                    tasklst[i].isActive = info.pass;
                    // 已经完成的任务是不能再次活跃领取的
                    if (tasklst[i].bFinished)
                    {
                        tasklst[i].isActive = false;
                    }
                }

                if (!tasklst[i].bFinished && tasklst[i].isActive)
                {
                    bHasRewards = true;
                    break;
                }
            }
        }

        // With no task list, or an ActType outside 1, 2, 3 and 7, the type stays Type_Invalid and
        // only that flag is created or cleared.
        NewInfoType type = NewInfoType.Type_Invalid;

        // The ordinal counts earlier open nType 1 activities of the current class: with IDs 10, 12
        // and 15 in that order, activity 15 maps to Type_chongzhi + 2.
        if (acttype == 1)               // 充值type
        {
            int tempindex = 0;
            for (int i = 0; i < m_activitylst.Count; i++)
            {
                activityItem item = m_activitylst[i];

                if (activityBigItemClass != m_activitylst[i].bigClass)
                {
                    continue;
                }

                if (item.bOpen && item.nType == 1)
                {
                    if (item.ID == activityID)
                    {
                        break;
                    }

                    tempindex++;
                }
            }

            type = NewInfoType.Type_chongzhi + tempindex;
        }
        else if (acttype == 2)                   // boss type
        {
            int tempindex = 0;
            for (int i = 0; i < m_activitylst.Count; i++)
            {
                activityItem item = m_activitylst[i];

                if (activityBigItemClass != m_activitylst[i].bigClass)
                {
                    continue;
                }

                if (item.bOpen && item.nType == 2)
                {
                    if (item.ID == activityID)
                    {
                        break;
                    }

                    tempindex++;
                }
            }

            type = NewInfoType.Type_cost + tempindex;
        }
        else if (acttype == 3)              // 强化宝珠type
        {
            int tempindex = 0;
            for (int i = 0; i < m_activitylst.Count; i++)
            {
                activityItem item = m_activitylst[i];

                if (activityBigItemClass != m_activitylst[i].bigClass)
                {
                    continue;
                }

                if (item.bOpen && item.nType == 3)
                {
                    if (item.ID == activityID)
                    {
                        break;
                    }

                    tempindex++;
                }
            }

            type = NewInfoType.Type_denglu + tempindex;
        }
        else if (acttype == 7)   // 新手任务类型
        {
            int tempindex = 0;
            for (int i = 0; i < m_activitylst.Count; i++)
            {
                activityItem item = m_activitylst[i];

                if (activityBigItemClass != m_activitylst[i].bigClass)
                {
                    continue;
                }

                if (item.bOpen && item.nType == 7)
                {
                    if (item.ID == activityID)
                    {
                        break;
                    }

                    tempindex++;
                }
            }

            type = NewInfoType.Type_task + tempindex;
        }

        // Creates or clears the flag that RefreshActivity registered on the matching row.
        if (bHasRewards)
        {
            Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(type);
        }
        else
        {
            Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(type);
        }

        return bHasRewards;
    }

    /// <summary>
    /// For each visible big class, scans its open activities in order: the first one with a reward
    /// creates the class red point and ends that class's scan, while ones before it clear the flag.
    /// Returns true when any class has a reward.
    /// </summary>
    bool CheckBigClassPanelRedpoint()
    {
        bool bHasRewards = false;

        for (int i = 0; i < sdConfDataMgr.Instance().m_ActivityonlineItemClassDB.Count; i++)
        {
            ActivityonlineItemClass itemclass = sdConfDataMgr.Instance().m_ActivityonlineItemClassDB[i];

            if (!IsActivityBigClassItems(itemclass.iIndex))
            {
                continue;
            }

            for (int j = 0; j < m_activitylst.Count;j++ )
            {
                activityItem item = m_activitylst[j];
                if (!IsShowOnlineWnd(item.ID))
                {
                    continue;
                }

                if (itemclass.iIndex != m_activitylst[j].bigClass)
                {
                    continue;
                }

                if (item.bOpen)
                {
                    bool bHasRewards2 = CheckRewards(item.ID);


                    // Class red points use Type_ActivityBigItem plus the class iIndex, the same
                    // type RefreshActivityBigItem registers on the class row.
                    NewInfoType bigclassType = NewInfoType.Type_ActivityBigItem + itemclass.iIndex;
                    if (bHasRewards2)
                    {
                        bHasRewards = true;
                        Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(bigclassType);
                        break;
                    }
                    else
                    {
                        Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(bigclassType);
                    }
                }
            }
        }

        return bHasRewards;
    }

    /// <summary>
    /// Sets the overall Type_Online red point from the big-class scan, so it shows whenever any
    /// visible class has a claimable reward.
    /// </summary>
    public void CheckRedPoint()
    {
        bool bHasRewards = false;

        bHasRewards = CheckBigClassPanelRedpoint();
        if (!bHasRewards)
        {
            Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_Online);
        }
        else
        {
            Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Type_Online);
        }
    }

    /// <summary>
    /// Red point rule for fund nFundID, using only the first matching fund entry. A bought fund
    /// shows it when a fund task has its level requirement cd00 at or below the player level and is
    /// unfinished and claimable. An unbought fund shows it while on sale, with m_DiffEnd strictly
    /// above 0, until the fund window has been opened.
    /// </summary>
    public bool ShowFundRedPoint(int nFundID)
    {
        bool bShow = false;

        for (int i = 0; i < m_fundlst.Count; i++)
        {
            SFundInfo fundInfo = m_fundlst[i];
            if (fundInfo.m_FundID == nFundID)
            {
                if (fundInfo.m_HasBuy == 1)
                {
                    if (Maintask.ContainsKey(ms_fundTaskType))
                    {
                        List<MissionPanel2.MissionInfo> tasklst = Maintask[ms_fundTaskType] as List<MissionPanel2.MissionInfo>;
                        for (int j = 0; j < tasklst.Count; j++)
                        {
                            // The fund task scan checks condition0 but not cd01, so any qualifying
                            // fund task counts, not only tasks of nFundID.
                            if (tasklst[j].condition0 == ms_fundTaskType && tasklst[j].cd00 <= Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level && !tasklst[j].bFinished && tasklst[j].isActive)
                            {
                                bShow = true;
                                break;
                            }
                        }
                    }
                }
                else if (fundInfo.m_HasBuy == 0 && fundInfo.m_DiffBegin <= 0 && fundInfo.m_DiffEnd > 0 && !m_bHasOpenFundWnd)
                {
                    bShow = true;
                }

                // Stops at the first entry with this fund ID even when it did not set bShow.
                break;
            }
        }

        return bShow;
    }

    /// <summary>
    /// Opens the treasure window for a box in the bag. ntype 0 tries templates 201, 202 and 203 in
    /// that order, and 2, 3 and 4 ask for one of them each. Any other ntype, or a missing box,
    /// leaves the key at 0 and only shows a message.
    /// </summary>
    public static void Goto_OpenTreasure(int ntype)
    {
        UInt64 iKey = 0;
        switch (ntype)
        {
		    // 全部宝箱类型
            case 0:
                {
                    sdGameItem gameItem = Singleton<sdGameItemMgr>.Instance.GetItemByTid(201);
                    if (gameItem == null)
                    {
                        gameItem = Singleton<sdGameItemMgr>.Instance.GetItemByTid(202);
                        if (gameItem == null)
                        {
                            gameItem = Singleton<sdGameItemMgr>.Instance.GetItemByTid(203);
                            if (gameItem != null)
                            {
                                iKey = gameItem.instanceID;
                            }
                        }
                        else
                        {
                            iKey = gameItem.instanceID;
                        }
                    }
                    else
                    {
                        iKey = gameItem.instanceID;
                    }

                    break;
                }
            case 2:
                {
                    sdGameItem gameItem = Singleton<sdGameItemMgr>.Instance.GetItemByTid(201);
                    if (gameItem != null)
                    {
                        iKey = gameItem.instanceID;
                    }

                    break;
                }
            case 3:
                {
                    sdGameItem gameItem = Singleton<sdGameItemMgr>.Instance.GetItemByTid(202);
                    if (gameItem != null)
                    {
                        iKey = gameItem.instanceID;
                    }

                    break;
                }
            case 4:
                {
                    sdGameItem gameItem = Singleton<sdGameItemMgr>.Instance.GetItemByTid(203);
                    if (gameItem != null)
                    {
                        iKey = gameItem.instanceID;
                    }

                    break;
                }
        }


        // Key 0 is the "nothing found" value, since every branch writes a non-zero key only from
        // an item actually found.
        if (iKey == 0)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("沒有寶箱可開啟！", MSGCOLOR.Yellow );
        }
        else
        {
            Singleton<sdUICharacter>.Instance.ShowOpenTreasureWnd(true, iKey);
        }
    }
}
