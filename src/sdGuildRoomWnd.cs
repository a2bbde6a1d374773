/*
 * Drives a three-tab guild window: the room tab shows the guild's details and member list, the
 * apply tab shows join applications, and the log tab shows guild events. Awake resolves every
 * widget by its path under the window root, wires the buttons and tab radio buttons, and
 * subscribes the four redraw methods to sdGuildManager events. All displayed data is read from the
 * manager singleton. Selecting the room tab redraws at once from that data, while the apply and
 * log tabs send a request and are drawn by their handlers when the manager raises the matching
 * event. Each list reuses rows named by index and clones a template when a row is missing. Rows
 * whose job atlas is not loaded yet are queued for FixedUpdate to finish.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class sdGuildRoomWnd : MonoBehaviour
{
	UILabel lb_ID;
    UILabel lb_name;
    UILabel lb_level;
    UILabel lb_members;
    UILabel lb_attack;
    UILabel lb_activity;
    UILabel lb_reputation;
    UILabel lb_activityProgress;
    UISprite sprite_activityProgress;

    GameObject upgradeBtn;

    /// <summary>
    /// Profession sprites from the apply list whose job atlas was not loaded when the row was
    /// drawn. RefreshApplyList adds to this list and FixedUpdate assigns the atlas and removes each
    /// entry once the atlas can be found.
    /// </summary>
    List<JobAtlasInfo> lstjobAtlas = new List<JobAtlasInfo>();
    /// <summary>
    /// Sort-indicator sprites for the member column headers. The index is compared with the int
    /// value of m_Member_sortType, so the order name, level, attack, job, day activity, offline
    /// time must match that enum.
    /// </summary>
    GameObject[] m_btnSortbg = new GameObject[6];
    /// <summary>
    /// Sort-indicator sprites for the apply list headers, in the order name, level, job, attack,
    /// matched against the int value of m_Apply_sortType.
    /// </summary>
    GameObject[] m_btnApplySortbg = new GameObject[4];

    GameObject panel_Room;
    GameObject panel_Apply;
    GameObject panel_Log;
    Transform panel_memberlist;
    Transform panel_applylist;
    Transform panel_loglist;

    GameObject child_template;
    GameObject applylist_template;
    GameObject loglist_template;

    GameObject root;

    /// <summary>
    /// Vertical spacing of member and application rows; it also sets the total height used to
    /// decide whether those lists scroll.
    /// </summary>
    float m_fChildHeight = 80;
    /// <summary>
    /// Row spacing for the log list, used the same way as m_fChildHeight.
    /// </summary>
    float m_fLogChild = 50;

    GameObject btn_Edit;
    UILabel lb_Edit;
    void Awake()
    {
        // The root is found by global object name rather than from this component's transform, and
        // every lookup below depends on it, so renaming the prefab instance breaks Awake.
        root = GameObject.Find("GuildRoomWnd(Clone)");


        panel_Room = root.transform.FindChild("Sprite_room").gameObject;
        panel_Apply = root.transform.FindChild("Sprite_applylist").gameObject;
        panel_Log = root.transform.FindChild("Sprite_log").gameObject;

        Transform tmpTran = panel_Room.transform.FindChild("Sprite_introduce");
        lb_ID = tmpTran.FindChild("Label_ID").GetComponent<UILabel>();
        lb_name = tmpTran.FindChild("Label_name").GetComponent<UILabel>();
        lb_level = tmpTran.FindChild("Label_level").GetComponent<UILabel>();
        lb_members = tmpTran.FindChild("Label_memeber").GetComponent<UILabel>();
        lb_attack = tmpTran.FindChild("Label_attack").GetComponent<UILabel>();
        lb_reputation = tmpTran.FindChild("Label_reputation").GetComponent<UILabel>();
        lb_activity = tmpTran.FindChild("Label_activity").GetComponent<UILabel>();
        upgradeBtn = tmpTran.FindChild("upgrade").gameObject;
        UIEventListener.Get(upgradeBtn).onClick = Upgrade_Click;

        panel_memberlist = root.transform.FindChild("Sprite_room").FindChild("Panel_member");
        // The template is the first row itself, so RefreshMember finds it as guild_member0 and
        // reuses it as row 0. Its local y is the anchor that every row is placed from.
        child_template = panel_memberlist.FindChild("guild_member0").gameObject;

        m_btnSortbg[0] = panel_Room.transform.FindChild("Panel_head").FindChild("lbmember_name").FindChild("Sprite").gameObject;
        m_btnSortbg[1] = panel_Room.transform.FindChild("Panel_head").FindChild("lbmember_level").FindChild("Sprite").gameObject;
        m_btnSortbg[2] = panel_Room.transform.FindChild("Panel_head").FindChild("lbmember_attack").FindChild("Sprite").gameObject;
        m_btnSortbg[3] = panel_Room.transform.FindChild("Panel_head").FindChild("lbmember_job").FindChild("Sprite").gameObject;
        m_btnSortbg[4] = panel_Room.transform.FindChild("Panel_head").FindChild("lbmember_dayactivity").FindChild("Sprite").gameObject;
        m_btnSortbg[5] = panel_Room.transform.FindChild("Panel_head").FindChild("lbmember_offlinetime").FindChild("Sprite").gameObject;

        panel_applylist = panel_Apply.transform.FindChild("Panel_apply");
        applylist_template = panel_applylist.FindChild("item0").gameObject;
        // The apply template is also row item0. It is hidden here and only made visible again when
        // RefreshApplyList reuses it for the first application.
        applylist_template.SetActive(false);

        m_btnApplySortbg[0] = panel_Apply.transform.FindChild("Sprite_head").FindChild("lbapply_name").FindChild("Sprite").gameObject;
        m_btnApplySortbg[1] = panel_Apply.transform.FindChild("Sprite_head").FindChild("lbapply_level").FindChild("Sprite").gameObject;
        m_btnApplySortbg[2] = panel_Apply.transform.FindChild("Sprite_head").FindChild("lbapply_job").FindChild("Sprite").gameObject;
        m_btnApplySortbg[3] = panel_Apply.transform.FindChild("Sprite_head").FindChild("lbapply_attack").FindChild("Sprite").gameObject;


        panel_loglist = panel_Log.transform.FindChild("Panel_log");
        // The log template is left active here; RefreshLog hides every child before it draws, so
        // it does not show while empty.
        loglist_template = panel_loglist.FindChild("item0").gameObject;

        btn_Edit = panel_Room.transform.FindChild("Sprite_declaration").FindChild("btn_guildedit").gameObject;
        lb_Edit = panel_Room.transform.FindChild("Sprite_declaration/Input/Label").GetComponent<UILabel>();

        // Handlers stay registered on the singleton after the window is destroyed, which is why
        // each handler starts with a this == null check.
        Singleton<sdGuildManager>.Instance.RefreshBaseInfo += new RefreshGuildBaseInfoEvent(Refresh);
        Singleton<sdGuildManager>.Instance.RefreshMember += new RefreshMemberEvent(RefreshMember);
        Singleton<sdGuildManager>.Instance.RefreshMemberApply += new RefreshMemberApplyEvent(RefreshApplyList);
        Singleton<sdGuildManager>.Instance.RefreshGuildLog += new RefreshGuildLogEvent(RefreshLog);

        // sdRadioButton.onClick holds NGUI EventDelegate objects, so each parameterless tab
        // handler is wrapped first.
        EventDelegate.Callback tmpCallback = Room_Click;
        EventDelegate roomCallBack = new EventDelegate(tmpCallback);
        tmpCallback = Applylist_Click;
        EventDelegate applyCallBack = new EventDelegate(tmpCallback);
        tmpCallback = Log_Click;
        EventDelegate logCallBack = new EventDelegate(tmpCallback);

        sdRadioButton roomRadio = root.transform.FindChild("btn_guildroom").GetComponent<sdRadioButton>();
        roomRadio.onClick.Add(roomCallBack);
        sdRadioButton applyRadio = root.transform.FindChild("btn_guildapplylist").GetComponent<sdRadioButton>();
        applyRadio.onClick.Add(applyCallBack);
        sdRadioButton logRadio = root.transform.FindChild("btn_guildlog").GetComponent<sdRadioButton>();
        logRadio.onClick.Add(logCallBack);

        Transform leftBottomTran = panel_Room.transform.FindChild("Sprite_leftbottom");
        GameObject OpenTreasureBtn = leftBottomTran.FindChild("btn_opentreasure").gameObject;
        UIEventListener.Get(OpenTreasureBtn).onClick = OpenTreasureBtn_Click;
        sprite_activityProgress = leftBottomTran.FindChild("Sprite_activity_bg").FindChild("Sprite_activity_fg").GetComponent<UISprite>();
        lb_activityProgress = leftBottomTran.FindChild("Sprite_activity_bg").FindChild("Label_activevalue").GetComponent<UILabel>();

        GameObject activityBtn = panel_Room.transform.FindChild("Sprite_question").gameObject;
        UIEventListener.Get(activityBtn).onClick = ActivityBtn_Click;
    }

    void Start()
    {
        // Opens on the room tab, so the info panel and member list are drawn as soon as the window
        // starts.
        Room_Click();
    }

    void Applylist_Click()
    {
        // Only the indicator whose index equals the current apply sort type stays visible.
        for (int i = 0; i < m_btnApplySortbg.Length; ++i)
        {
            m_btnApplySortbg[i].SetActive(i == (int)Singleton<sdGuildManager>.Instance.m_Apply_sortType);
        }
        panel_Log.SetActive(false);
        panel_Room.SetActive(false);
        panel_Apply.SetActive(true);
        // The apply panel is not drawn here; RefreshApplyList fills it when the manager raises
        // RefreshMemberApply.
        sdGuildMsg.Send_CSID_GUILD_ENTERLIST_REQ();
		sdGuildMsg.Send_CS_REDPOINT_OPEN(2);
    }

    /// <summary>
    /// Called from outside when the window is shown again. It resends the red-point message only if
    /// the apply tab is the selected radio button, matching what Applylist_Click sends.
    /// </summary>
    public void OnOpen()
    {
        if (root.transform.FindChild("btn_guildapplylist").GetComponent<sdRadioButton>().isActive)
        {
            sdGuildMsg.Send_CS_REDPOINT_OPEN(2);
        }
    }

    void Room_Click()
    {
        panel_Log.SetActive(false);
        panel_Apply.SetActive(false);
        panel_Room.SetActive(true);
        // The room tab redraws from data already cached in the manager without sending a request,
        // so it shows whatever the last update left there.
        Refresh();
        RefreshMember();
    }

    void Log_Click()
    {
        panel_Apply.SetActive(false);
        panel_Room.SetActive(false);
        panel_Log.SetActive(true);
        // The log panel is filled later by RefreshLog when the manager raises RefreshGuildLog.
        sdGuildMsg.Send_CSID_GUILD_LOG_REQ();
    }

    public void Refresh()
    {    
        // Unity's overloaded == reports a destroyed component as null, so an event raised after
        // the window is gone returns here instead of touching destroyed labels.
        if (this == null)
            return;
        lb_ID.text = Singleton<sdGuildManager>.Instance.m_ID.ToString();
        lb_name.text = Singleton<sdGuildManager>.Instance.m_name;
        lb_level.text = Singleton<sdGuildManager>.Instance.m_level.ToString();
        lb_members.text = Singleton<sdGuildManager>.Instance.m_members.ToString() + "/" +
                          Singleton<sdGuildManager>.Instance.m_membersMax.ToString();
        lb_attack.text = Singleton<sdGuildManager>.Instance.m_attackMax.ToString();
        lb_activity.text = Singleton<sdGuildManager>.Instance.m_activity.ToString();
        // The last gift in m_lstDayActivityGift sets the full-bar target. With an empty list, the
        // progress label and bar keep their previous values.
        if (Singleton<sdGuildManager>.Instance.m_lstDayActivityGift.Count > 0)
        {
            HeaderProto.SGuildDayActivityGift tmpGift = Singleton<sdGuildManager>.Instance.m_lstDayActivityGift[Singleton<sdGuildManager>.Instance.m_lstDayActivityGift.Count - 1];
            lb_activityProgress.text = Singleton<sdGuildManager>.Instance.m_dayActivity.ToString() + "/" + tmpGift.m_NeedActivity.ToString();
            if (Singleton<sdGuildManager>.Instance.m_dayActivity >= tmpGift.m_NeedActivity)
            {
                // The bar is capped at its full width of 250 once the day's activity reaches the
                // target.
                sprite_activityProgress.width = 250;
            }
            else
            {
                // Multiplying by 250f first keeps the division in floating point. For example,
                // activity 30 against a need of 120 gives 250 * 30 / 120 = 62.5, truncated to
                // width 62, where integer division would give 0.
                sprite_activityProgress.width = (int)(250f * Singleton<sdGuildManager>.Instance.m_dayActivity / tmpGift.m_NeedActivity);
            }
        }
        lb_reputation.text = Singleton<sdGuildManager>.Instance.m_reputation.ToString();
        lb_Edit.text = Singleton<sdGuildManager>.Instance.m_declaration.ToString();
        // Only the president and vice president see the declaration edit button and the upgrade
        // button.
        bool isVip = (Singleton<sdGuildManager>.Instance.m_position == HeaderProto.EGuildPosition.EGuildPosition_President || Singleton<sdGuildManager>.Instance.m_position == HeaderProto.EGuildPosition.EGuildPosition_VicePresident);
        btn_Edit.SetActive(isVip);

        upgradeBtn.SetActive(isVip);
    }

    void RefreshMember()
    {
        if (this == null)
            return;
        int nCount = Singleton<sdGuildManager>.Instance.m_memberList.Count;
        for (int i = 0; i < m_btnSortbg.Length; ++i)
        {
            m_btnSortbg[i].SetActive(i == (int)Singleton<sdGuildManager>.Instance.m_Member_sortType);
        }

        // Every row is hidden first, and the loop below reactivates only the first nCount rows, so
        // rows left from a longer earlier list stay hidden.
        for (int i = 0; i < panel_memberlist.childCount; ++i)
        {
            Transform tmp = panel_memberlist.GetChild(i);
            if (tmp != null)
            {
                tmp.gameObject.SetActive(false);
            }
        }
        // Writes the list length back into the manager's member count. The ushort cast wraps if
        // the count exceeds 65535. Refresh shows this value the next time it runs.
        Singleton<sdGuildManager>.Instance.m_members = (ushort)nCount;

        // Scrolling turns on when the rows fill the clip height or more. baseClipRegion.w is the
        // clip region's height, so 5 rows of 80 against a 400 clip gives 400 >= 400, and the
        // scrollbar is shown.
        float fChildTotalHeight = nCount * m_fChildHeight;
        float fPanelClipHeiht = panel_memberlist.gameObject.GetComponent<UIPanel>().baseClipRegion.w;
        bool bVertDrag = fChildTotalHeight >= fPanelClipHeiht;
        panel_memberlist.GetComponent<UIScrollView>().verticalScrollBar.gameObject.SetActive(bVertDrag);
        for (int i = 0; i < nCount; ++i)
        {
            // In descending order the list is read backwards. With 5 members, row 0 shows index 4
            // and row 4 shows index 0.
            int memIndex = Singleton<sdGuildManager>.Instance.m_Member_sortAscend ? i : nCount - 1 - i;
            stGuildMember tmpMember = Singleton<sdGuildManager>.Instance.m_memberList[memIndex];

            GameObject child = null;
            Transform tmpchild = null;
            // Rows are matched by name, so the renaming below keeps a clone findable at the same
            // index on later redraws.
            tmpchild = panel_memberlist.FindChild("guild_member" + i.ToString());
            if (tmpchild != null)
            {
                child = tmpchild.gameObject;
            }
            else
            {
                // Reparenting a clone keeps its world transform, so its local rotation and scale
                // are reset here and its position is set after the name.
                child = Instantiate(child_template) as GameObject;
                child.transform.parent = panel_memberlist;
                child.transform.localRotation = Quaternion.identity;
                child.transform.localScale = Vector3.one;
            }
            child.name = "guild_member" + i.ToString();
            child.SetActive(true);
            // Rows forward drags to the scroll view only when the list is long enough to scroll.
            child.GetComponent<UIDragScrollView>().enabled = bVertDrag;
            // Rows stack downward from the template at 80 units apart; row 3 sits 240 below the
            // template's y.
            child.transform.localPosition = new Vector3(0, child_template.transform.localPosition.y - i * m_fChildHeight, 0);
            Transform bgTran = child.transform.FindChild("Sprite_bg");
            UILabel lbname = bgTran.FindChild("Label_name").GetComponent<UILabel>();
            lbname.text = tmpMember.name;
            lbname.color = sdConfDataMgr.Instance().GetMilitaryColor(tmpMember.militaryLevel);
            UILabel lblevel = bgTran.FindChild("Label_level").GetComponent<UILabel>();
            lblevel.text = tmpMember.level.ToString();
            UILabel lbattack = bgTran.FindChild("Label_attack").GetComponent<UILabel>();
            lbattack.text = tmpMember.attack.ToString();
            UISprite spOccupation = bgTran.FindChild("Sprite_position").GetComponent<UISprite>();
            spOccupation.spriteName = Singleton<sdGuildManager>.Instance.GetPosSpriteName(tmpMember.position);
            UILabel lbdayActivity = bgTran.FindChild("Label_dayActivity").GetComponent<UILabel>();
            lbdayActivity.text = tmpMember.dayActivity.ToString();
            UILabel lboffTime = bgTran.FindChild("Label_offtime").GetComponent<UILabel>();
            lboffTime.text = sdConfDataMgr.Instance().ConvertServerTimeToStrClientDate(tmpMember.offlineTime * 1.0f);
            // A Vip value of 0 hides the badge. Any other value selects the sprite named "vs"
            // followed by the number, such as "vs3".
            if (tmpMember.Vip == 0)
            {
                bgTran.FindChild("Sprite_vip").gameObject.SetActive(false);
            }
            else
            {
                bgTran.FindChild("Sprite_vip").GetComponent<UISprite>().spriteName = "vs" + tmpMember.Vip;
                bgTran.FindChild("Sprite_vip").gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Mirrors RefreshMember for m_memberApplyList, with the item template and a per-row profession
    /// icon. It does not change the manager's counts.
    /// </summary>
    void RefreshApplyList()
    {
        if (this == null)
            return;
        for (int i = 0; i < m_btnApplySortbg.Length; ++i)
        {
            m_btnApplySortbg[i].SetActive(i == (int)Singleton<sdGuildManager>.Instance.m_Apply_sortType);
        }
        for (int i = 0; i < panel_applylist.childCount; ++i)
        {
            Transform tmp = panel_applylist.GetChild(i);
            if (tmp != null)
            {
                tmp.gameObject.SetActive(false);
            }
        }
        int nCount = Singleton<sdGuildManager>.Instance.m_memberApplyList.Count;

        float fChildTotalHeight = nCount * m_fChildHeight;
        float fPanelClipHeiht = panel_applylist.gameObject.GetComponent<UIPanel>().baseClipRegion.w;
        bool bVertDrag = fChildTotalHeight >= fPanelClipHeiht;
        panel_applylist.gameObject.GetComponent<UIScrollView>().verticalScrollBar.gameObject.SetActive(bVertDrag);

        for (int i = 0; i < nCount; ++i)
        {
            // Same reversal as the member list, driven by m_Apply_sortAscend.
            int memIndex = Singleton<sdGuildManager>.Instance.m_Apply_sortAscend ? i : nCount - 1 - i;
            stGuildMember tmpMember = Singleton<sdGuildManager>.Instance.m_memberApplyList[memIndex];
            GameObject child = null;
            Transform tmpchild = null;
            tmpchild = panel_applylist.FindChild("item" + i.ToString());
            if (tmpchild != null)
            {
                child = tmpchild.gameObject;
            }
            else
            {
                child = Instantiate(applylist_template) as GameObject;
                child.transform.parent = panel_applylist;
                child.transform.localRotation = Quaternion.identity;
                child.transform.localScale = Vector3.one;
            }
            child.GetComponent<UIDragScrollView>().enabled = bVertDrag;
            child.name = "item" + i.ToString();
            child.transform.localPosition = new Vector3(0, applylist_template.transform.localPosition.y - i * m_fChildHeight, 0);
            child.SetActive(true);
            UILabel lbname = child.transform.FindChild("Sprite_left").FindChild("Label_name").GetComponent<UILabel>();
            UILabel lblevel = child.transform.FindChild("Sprite_left").FindChild("Label_level").GetComponent<UILabel>();
            UILabel lbattack = child.transform.FindChild("Sprite_left").FindChild("Label_attack").GetComponent<UILabel>();
            UISprite spProfession = child.transform.FindChild("Sprite_left").FindChild("Sprite_profession").GetComponent<UISprite>();
            // The atlas is looked up by the job's string form. When it is missing, loading is
            // started with no callback and the sprite is queued so FixedUpdate can attach the
            // atlas later. The sprite name is set either way, so the icon appears once the atlas
            // arrives.
            UIAtlas tmpAtlas = sdConfDataMgr.Instance().GetAtlas(tmpMember.job.ToString());
            if (tmpAtlas != null)
            {
                spProfession.atlas = tmpAtlas;
            }
            else
            {
                sdConfDataMgr.Instance().LoadJobAtlas(tmpMember.job, null);
                JobAtlasInfo tmpInfo = new JobAtlasInfo();
                tmpInfo.jobname = tmpMember.job.ToString();
                tmpInfo.sprite = spProfession;
                lstjobAtlas.Add(tmpInfo);
            }

            spProfession.spriteName = sdConfDataMgr.Instance().GetJobIcon(tmpMember.job, false);
            lbname.text = tmpMember.name;
            lbname.color = sdConfDataMgr.Instance().GetMilitaryColor(tmpMember.militaryLevel);
            lblevel.text = tmpMember.level.ToString();
            lbattack.text = tmpMember.attack.ToString();
            if (tmpMember.Vip == 0)
            {
                child.transform.FindChild("Sprite_vip").gameObject.SetActive(false);
            }
            else
            {
                child.transform.FindChild("Sprite_vip").GetComponent<UISprite>().spriteName = "vs" + tmpMember.Vip;
                child.transform.FindChild("Sprite_vip").gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Fills the log list with the last entry of m_guildLogs at the top, reading the list
    /// backwards.
    /// </summary>
    void RefreshLog()
    {
        if (this == null)
            return;
        for (int n = 0; n < panel_loglist.childCount; ++n)
        {
            Transform tmp = panel_loglist.GetChild(n);
            if (tmp != null)
            {
                tmp.gameObject.SetActive(false);
            }
        }
        int nCount = Singleton<sdGuildManager>.Instance.m_guildLogs.Count;

        float fChildTotalHeight = nCount * m_fLogChild;
        float fPanelClipHeiht = panel_loglist.gameObject.GetComponent<UIPanel>().baseClipRegion.w;
        bool bVertDrag = fChildTotalHeight >= fPanelClipHeiht;
        panel_loglist.gameObject.GetComponent<UIScrollView>().verticalScrollBar.gameObject.SetActive(bVertDrag);
        // Unlike the other lists, the whole scroll view is disabled while the logs fit, so a short
        // log cannot be dragged at all.
        panel_loglist.gameObject.GetComponent<UIScrollView>().enabled = bVertDrag;
        int i = 0;
        for (; i < nCount; ++i)
        {
            stGuildLog tmpLog = Singleton<sdGuildManager>.Instance.m_guildLogs[nCount - 1 - i];
            GameObject child = null;
            Transform tmpchild = null;
            tmpchild = panel_loglist.FindChild("item" + i.ToString());
            if (tmpchild != null)
            {
                child = tmpchild.gameObject;
            }
            else
            {
                child = Instantiate(loglist_template) as GameObject;
                child.transform.parent = panel_loglist;
                child.transform.localRotation = Quaternion.identity;
                child.transform.localScale = Vector3.one;
            }
            child.name = "item" + i.ToString();
            child.SetActive(true);
            // Keeps the template's x and z so log rows line up with it horizontally and in depth.
            child.transform.localPosition = new Vector3(loglist_template.transform.localPosition.x,
                loglist_template.transform.localPosition.y - i * m_fLogChild,
                loglist_template.transform.localPosition.z);
            UILabel lbtype = child.transform.FindChild("Label_type").GetComponent<UILabel>();
            lbtype.text = Singleton<sdGuildManager>.Instance.GetLogTypeName(tmpLog.eLogType);
            UILabel lbtime = child.transform.FindChild("Label_time").GetComponent<UILabel>();
            lbtime.text = sdConfDataMgr.Instance().ConvertServerTimeToStrClientTime(tmpLog.times);
            UILabel lblog = child.transform.FindChild("Label_log").GetComponent<UILabel>();
            lblog.text = tmpLog.logs;
        }
        // Carries on from nCount through childCount and hides any row named item plus that index.
        for (; i < panel_loglist.childCount; ++i)
        {
            Transform tmpchild = panel_loglist.FindChild("item" + i.ToString());
            if (tmpchild != null)
            {
                tmpchild.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Polls the queued sprites each physics step. The index only advances when an entry stays,
    /// because RemoveAt shifts the next entry into slot i. When nothing is queued the loop does no
    /// work.
    /// </summary>
    void FixedUpdate()
    {
        int i = 0;
        while (i < lstjobAtlas.Count)
        {
            UIAtlas tmpAtlas = sdConfDataMgr.Instance().GetAtlas(lstjobAtlas[i].jobname);
            if (tmpAtlas != null)
            {
                lstjobAtlas[i].sprite.atlas = tmpAtlas;
                lstjobAtlas.RemoveAt(i);
            }
            else
            {
                i++;
            }
        }
    }

    void Upgrade_Click(GameObject obj)
    {
        // The upgrade button, shown only to the president or vice president, opens the guild
        // science window.
        Singleton<sdUICharacter>.Instance.ShowGuildScienceTechWnd(true);
    }

    void OpenTreasureBtn_Click(GameObject obj)
    {
        // Opens the guild activity window from the room tab's bottom-left area.
        Singleton<sdUICharacter>.Instance.ShowGuildActivity(true);
    }

    void ActivityBtn_Click(GameObject obj)
    {
        // The question-mark sprite opens the activity introduction with the arguments 1 and 0,
        // which are passed as given.
        Singleton<sdUICharacter>.Instance.ShowGuildActivityIntroduce(true, 1, 0);
    }
}
