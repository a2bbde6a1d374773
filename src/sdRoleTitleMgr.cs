/*
 * Keeps the player's titles in three lists: a master list of valid titles built from the config
 * table, the obtained titles and the unobtained ones. It also tracks which title is selected in
 * each list and which title is in use. Every two seconds Update checks obtained titles that have
 * an expire time against the server time and moves each expired id back to the unobtained list. If
 * the expired title was in use, Update clears it from the main character, removes its buff and
 * refreshes the title window and HP bar. Newly obtained ids queued in lObtTitleIds are shown one
 * at a time in a popup panel that is loaded from a prefab on first use and reused afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Entry shared by all three lists; an iExpireTime of 0 means no countdown, because Update only
/// checks entries whose value is above 0.
/// </summary>
public class sdTitleIcon
{
    public int iTitleId;
    public int iCurFinishState;
    public UInt64 iExpireTime;
    public int irank;
}

public class sdRoleTitleMgr : Singleton<sdRoleTitleMgr>
{

    /// <summary>
    /// RefreshAllTitles only appends to this list, so calling it twice without Clear adds every
    /// valid id a second time.
    /// </summary>
    public List<sdTitleIcon> allTitleIconList = new List<sdTitleIcon>();
    public List<sdTitleIcon> obTitleIconList = new List<sdTitleIcon>();
    public List<sdTitleIcon> unObTitleIconList = new List<sdTitleIcon>();
    /// <summary>
    /// Queue of newly obtained title ids; ShowObtRoleTitlePanel() always takes the entry at index
    /// 0.
    /// </summary>
    public List<int> lObtTitleIds = new List<int>();
    /// <summary>
    /// Rebuilt on each two-second tick of Update, holding only the ids found expired on that tick.
    /// </summary>
    public List<int> lExpireTitleIds = new List<int>();

    /// <summary>
    /// -1 means nothing is selected; the select handlers set one of curObtSelectId or
    /// curUnObtSelectId and reset the other to -1.
    /// </summary>
    public int curObtSelectId = -1;
    public int curUnObtSelectId = -1;
    public int curUsedId = -1;
    /// <summary>
    /// Set when ids are still queued after one popup is shown; only Clear resets it here.
    /// </summary>
    public bool isHaveNewTitleId = false;
    public bool bIsFirstShow = false;


    /// <summary>
    /// 更新
    /// </summary>
    private float fLaterTime = 2f;
    /// <summary>
    /// Cached popup; it stays null until LoadWnd instantiates the prefab, and later calls reuse it
    /// through Init.
    /// </summary>
    public sdObtRoleTitlePanel obtRoleTitle = null;

    void Start()
    {
        // Only the exact string "0" hides guild names; any other value shows them.
        string isShowGuildName = sdConfDataMgr.Instance().GetSetting("CFG_Guild");
        if (isShowGuildName == "0")
        {
            Singleton<sdGuildManager>.Instance.bIsShowGuildName = false;
        }
        else
        {
            Singleton<sdGuildManager>.Instance.bIsShowGuildName = true;
        }
    }

    public void Clear()
    {
        // lObtTitleIds is left untouched, so queued popups survive a Clear.
        lExpireTitleIds.Clear();
        allTitleIconList.Clear();
        obTitleIconList.Clear();
        unObTitleIconList.Clear();
        curUsedId = -1;
        curObtSelectId = -1;
        curUnObtSelectId = -1;
        isHaveNewTitleId = false;
        bIsFirstShow = false;
    }

    //刷新所有有效的称号
    public void RefreshAllTitles()
    {

        sdHashtable roleTitleTable = sdConfDataMgr.Instance().GetRoleTitleTable();
        if (roleTitleTable != null)
        {
            for (int i = 0; i < roleTitleTable.Count; i++)
            {
                // Each row with IsValid equal to 1 adds an icon carrying only its id, with rank
                // and expire time left at 0; the (int) cast requires TitleID to be stored as a
                // boxed int.
                sdHashtable titleItem = roleTitleTable.ValueByIndex(i) as sdHashtable;

                int titleId = (int)titleItem["TitleID"];
                bool bIsValid = int.Parse(titleItem["IsValid"].ToString()) == 1 ? true : false;

                if (!bIsValid)
                {
                    continue;
                }
                sdTitleIcon titleIcon = new sdTitleIcon();
                titleIcon.iTitleId = titleId;
                allTitleIconList.Add(titleIcon);
            }
        }
    }

    //从所有称号列表中移除标记过期的称号
    public void RemoveTitleByIdFromAllTitle(int id)
    {
        for (int i = 0; i < allTitleIconList.Count; i++)
        {
            sdTitleIcon icon = allTitleIconList[i];
            if (icon.iTitleId == id)
            {
                allTitleIconList.Remove(icon);
            }
        }
    }

    //从未获得列表中移除标记过期的称号
    public void RemoveTitleByIdFromUnObTitle(int id)
    {
        for (int i = 0; i < unObTitleIconList.Count; i++)
        {
            sdTitleIcon icon = unObTitleIconList[i];
            if (icon.iTitleId == id)
            {
                unObTitleIconList.Remove(icon);
            }
        }
    }

    //从已获得列表中移除标记过期的称号
    public void RemoveTitleByIdFromObTitle(int id)
    {
        for (int i = 0; i < obTitleIconList.Count; i++)
        {
            sdTitleIcon icon = obTitleIconList[i];
            if (icon.iTitleId == id)
            {
                obTitleIconList.Remove(icon);
            }
        }
    }

    //刷新未获得称号
    public void RefreshUnObTitles()
    {
        if (allTitleIconList.Count > 0)
        {
            for (int i = 0; i < allTitleIconList.Count; i++)
            {
                // The same instances from allTitleIconList are added, not copies, so resetting
                // iCurFinishState here also changes the master entries.
                sdTitleIcon icon = allTitleIconList[i];
                icon.iCurFinishState = 0;
                unObTitleIconList.Add(icon);
            }
        }
    }

    //当前传入的值是否在已获得列表中
    public bool IsCurIdInObTitleList(int id)
    {
        // Reads the list through the singleton rather than this; both refer to the same list when
        // this object is the singleton.
        for (int i = 0; i < Singleton<sdRoleTitleMgr>.Instance.obTitleIconList.Count; i++)
        {
            sdTitleIcon icon = Singleton<sdRoleTitleMgr>.Instance.obTitleIconList[i];
            if (icon.iTitleId == id)
            {
                return true;
            }
        }
        return false;
    }

    //显示获得称号面板
    public void ShowObtRoleTitlePanel()
    {
        if (lObtTitleIds.Count > 0)
        {
            // Shows the oldest id and then drops it; for example, a queue of [5, 8] shows 5,
            // leaves [8] and sets the flag.
            ShowObtRoleTitlePanel(lObtTitleIds[0]);
            lObtTitleIds.Remove(lObtTitleIds[0]);
            if (lObtTitleIds.Count > 0)
            {
                isHaveNewTitleId = true;
            }
        }
    }

    //显示获得称号面板
    public void ShowObtRoleTitlePanel(int id)
    {
        if (obtRoleTitle == null)
        {
            // On the first call the prefab loads synchronously, and the id travels in userdata0 so
            // LoadWnd can pass it back into this method once obtRoleTitle is set.
            ResLoadParams param = new ResLoadParams();
            param.info = "titlePanel";
            param.userdata0 = id;
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/$tip/ObtRoleTitlePnl.prefab",
                LoadWnd, param);
        }
        else
        {
            obtRoleTitle.Init(id);
        }
    }


    public void LoadWnd(ResLoadParams param, UnityEngine.Object obj)
    {
        // The info tag limits this callback to loads started by ShowObtRoleTitlePanel.
        if (param.info == "titlePanel")
        {
            if (obtRoleTitle == null)
            {
                var wind = GameObject.Instantiate(obj) as GameObject;
                // Parented under the UI camera, with scale reset to 1 after reparenting.
                wind.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
                wind.transform.localScale = new Vector3(1, 1, 1);
                obtRoleTitle = wind.GetComponent<sdObtRoleTitlePanel>();
            }
            ShowObtRoleTitlePanel((int)param.userdata0);
        }
    }

    void Update()
    {
        // fLaterTime counts down by frame time and resets to 2 seconds, so an expiry is noticed up
        // to about two seconds late.
        fLaterTime -= Time.deltaTime;
        if (fLaterTime <= 0.0f)
        {
            fLaterTime = 2f;
            lExpireTitleIds.Clear();
            // Expired ids are collected first and removed afterwards, so obTitleIconList is not
            // changed while this loop indexes it.
            for (int i = 0; i < obTitleIconList.Count; i++)
            {
                sdTitleIcon icon = obTitleIconList[i];
                if (icon.iExpireTime > 0)
                {
                    bool bExpire = CalCountDownTimeOfTitle(icon);
                    if (bExpire)
                    {
                        lExpireTitleIds.Add(icon.iTitleId);
                    }
                }
            }

            for (int j = 0; j < lExpireTitleIds.Count; j++)
            {
                int id = lExpireTitleIds[j];
                RemoveTitleByIdFromObTitle(id);
                // A new icon with no rank and no expire time is added rather than the removed one.
                sdTitleIcon icon = new sdTitleIcon();
                icon.iTitleId = id;
                icon.iCurFinishState = 0;
                icon.iExpireTime = 0;
                unObTitleIconList.Add(icon);
                // The character cleanup runs only when the expired title is the one in use and its
                // id is positive.
                if (id == curUsedId && curUsedId > 0)
                {
                    sdMainChar mainChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
                    mainChar.TitleID = -1;
                    curUsedId = -1;
                    sdHashtable titleItem = sdConfDataMgr.Instance().GetRoleTitleTableItem(id);
                    if (titleItem != null)
                    {
                        // The buff to remove comes from the title's config row under "buffID".
                        mainChar.RemoveBuff((int)titleItem["buffID"]);
                    }

                    Singleton<sdUICharacter>.Instance.RefreshRoleTitle();
                    if (Singleton<sdUICharacter>.Instance.roleTitleWnd != null)
                    {
                        sdRoleTitleWnd roleTitleWnd = Singleton<sdUICharacter>.Instance.roleTitleWnd.GetComponent<sdRoleTitleWnd>();
                        if (roleTitleWnd != null)
                        {
                            roleTitleWnd.MarkObtRoleTitle(false);
                            roleTitleWnd.Refresh();
                        }
                    }

                    // The HP bar is rebuilt only in the main city or world map, now with TitleID
                    // set to -1.
                    if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.MainCity || sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldMap){
                        sdHPBar hpBar = mainChar.CommonHPBar.GetComponent<sdHPBar>();
                        hpBar.Init(mainChar.Name, Color.black, mainChar.VipLevel, mainChar.TitleID, mainChar.GuildName, FrameType.First, 0xfff883ff, mainChar.ServerName);
                    }
                }
            }
        }
    }

    //倒计时已获得的称号是否过期
    bool CalCountDownTimeOfTitle(sdTitleIcon icon)
    {
        // Server start time plus elapsed time gives the current server time; for example, 1000 +
        // 500 = 1500 counts as expired for an iExpireTime of 1500 but not for 1501.
        UInt64 nOver = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime + Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;
        UInt64 nCur = icon.iExpireTime;
        if (nOver >= nCur)
        {
            return true;
        }
        return false;
    }

    // 刷新称号是否显示
    public void RefreshActorsTitleInfo()
    {
        bool bIsShowGuildName = Singleton<sdGuildManager>.Instance.bIsShowGuildName;
        sdMainChar mainChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
        // The eighth argument is true only in team-sync PVP, guild war and 15v15 levels.
        mainChar.ActiveCommonHPBar(true, Color.black, true, false, true, true, true,
            sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_TeamSync || sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar || sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_15V15, FrameType.First);

        foreach (sdNetChar netActor in sdGameLevel.instance.netCharList)
        {
            if (netActor != null)
            {
                // For other players the sixth flag is false and the seventh true only in guild
                // war.
                netActor.ActiveCommonHPBar(true, Color.black, true, false, true, sdGameLevel.instance.levelType != sdGameLevel.LevelType.GuildWar, sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar, sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_TeamSync || sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar || sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_15V15, FrameType.First);
            }
        }
    }

    //已获稱号列表里排序
    public void SortObTitleList()
    {
        // Rank sort first, then each run of equal rank is re-sorted by id; for example, (rank 2,
        // id 4), (1, 9), (2, 7) becomes (2, 7), (2, 4), (1, 9).
        obTitleIconList.Sort(new TitleRankPriorityCompare());
        List<sdTitleIcon> toSortInfo = new List<sdTitleIcon>();
        if (obTitleIconList.Count > 0)
        {
            int ranki = obTitleIconList[0].irank;
            List<sdTitleIcon> toSortTitleId = new List<sdTitleIcon>();
            // i advances only in the else branch, so when the rank changes the current group is
            // flushed and the same item is read again as the first member of the next group.
            for (int i = 0; i < obTitleIconList.Count;)
            {
                if (obTitleIconList[i].irank != ranki)
                {
                    ranki = obTitleIconList[i].irank;
                    toSortTitleId.Sort(new TitleIDPriorityCompare());
                    toSortInfo.AddRange(toSortTitleId);
                    toSortTitleId.Clear();
                }
                else
                {
                    sdTitleIcon newitem = new sdTitleIcon();
                    // The new object is discarded; the entry added is the list element itself.
                    newitem = obTitleIconList[i];
                    toSortTitleId.Add(newitem);
                    i++;
                }
                // After the last item no rank change follows, so the final group is flushed here.
                if (i == obTitleIconList.Count)
                {
                    //在此处排序
                    toSortTitleId.Sort(new TitleIDPriorityCompare());
                    toSortInfo.AddRange(toSortTitleId);
                    toSortTitleId.Clear();
                }
            }
            // The field now points to a new list, so any reference held to the old list keeps the
            // old order.
            obTitleIconList = toSortInfo;
        }
    }

    protected class TitleRankPriorityCompare : IComparer<sdTitleIcon>
    {
        /// <summary>
        /// Returns 1 when the second rank is larger, so higher ranks come first.
        /// </summary>
        public int Compare(sdTitleIcon first, sdTitleIcon second)
        {
            int leftPriority = first.irank;
            int rightPriority = second.irank;
            if (rightPriority > leftPriority)
                return 1;
            if (leftPriority == rightPriority)
                return 0;
            return -1;
        }
    }

    protected class TitleIDPriorityCompare : IComparer<sdTitleIcon>
    {
        /// <summary>
        /// Same rule on ids, so within a rank higher ids come first.
        /// </summary>
        public int Compare(sdTitleIcon first, sdTitleIcon second)
        {
            int leftPriority = first.iTitleId;
            int rightPriority = second.iTitleId;
            if (rightPriority > leftPriority)
                return 1;
            if (leftPriority == rightPriority)
                return 0;
            return -1;
        }
    }
}
