/*
 * Builds the role-title panel. sdRoleTitleWnd keeps two pools of sdUIRoleTitleIcon rows, one for
 * earned titles and one for unearned ones, each keyed 0, 1, 2… and cloned from a template item.
 * Refresh fills the earned rows first: it takes each rank from the config table and calls
 * SortObTitleList on the manager. It then fills the unearned rows and selects the first row to
 * fill the detail panel. Each row loads its own fields from the role-title config in
 * GetTitleIconById and lays out its label and side sprites in SetIdAndReflashUI. Update rewrites
 * the countdown each frame, and MarkObtRoleTitle moves the worn-title mark.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Display component for one title row. TitleState is 0 for not earned, 1 for earned and 2 for the
/// title currently worn. TitleType 0, 1 and 2 pick the time rule used by GetTimeTypeInfo and by the
/// countdown in sdRoleTitleWnd.
/// </summary>
public class sdUIRoleTitleIcon : MonoBehaviour
{
    /// <summary>
    /// Stays -1 until a refresh assigns a title. The value 0 is reserved by SetIdAndReflashUI to
    /// hide the row.
    /// </summary>
    private int mTitleId = -1;
    private string mTitlePic;
    private string mTitleCondition = string.Empty;
    private int mBuffID;
    private int mTitleState = -1;
    /// <summary>
    /// Target count for the progress line, read from c0.Para3, the same column as mC0Para3.
    /// </summary>
    private int mTotalTitleState = -1;
    /// <summary>
    /// Current progress, copied from the manager's list entry on each refresh.
    /// </summary>
    private int mCurFinishState = -1;
    private int mTitleType = -1;
    /// <summary>
    /// Weekday index used by GetTimeTypeInfo for type-1 titles, where 0 selects 日 and 1–6 select 一
    /// to 六.
    /// </summary>
    private int mRefreshDay = -1;
    private int mLastDays = -1;
    private bool mIsValid = false;
    private string mTitleName;
    private string mTitleColor;
    /// <summary>
    /// Compared with server time in CalCountDownTimeOfTitle, which divides the difference by 1000
    /// to get seconds.
    /// </summary>
    private ulong mExpireTime = 0;
    /// <summary>
    /// Set true by CalCountDownTimeOfTitle once server time reaches ExpireTime, and reset to false
    /// by RefreshObtTitle. While it is true, Update no longer writes the countdown for this row.
    /// </summary>
    public bool mIsExpireTime = false;

    /// <summary>
    /// The c0 fields and mBIsValid are copied straight from the config row by GetTitleIconById.
    /// </summary>
    public int mC0Condition;
    public int mC0Para0;
    public int mC0Para1;
    public int mC0Para2;
    public int mC0Para3;
    public bool mBIsValid;

    public int TitleId
    {
        get { return mTitleId; }
        set { mTitleId = value; }
    }
    public string TitlePic
    {
        get { return mTitlePic; }
        set { mTitlePic = value; }
    }
    public int BuffID
    {
        get { return mBuffID; }
        set { mBuffID = value; }
    }
    public string TitleCondition
    {
        get { return mTitleCondition; }
        set { mTitleCondition = value; }
    }
    public string TitleName
    {
        get { return mTitleName; }
        set { mTitleName = value; }
    }
    public string TitleColor
    {
        get { return mTitleColor; }
        set { mTitleColor = value; }
    }
    public int TitleState
    {
        get { return mTitleState; }
        set { mTitleState = value; }
    }
    public int TotalTitleState
    {
        get { return mTotalTitleState; }
        set { mTotalTitleState = value; }
    }
    public int CurFinishState
    {
        get { return mCurFinishState; }
        set { mCurFinishState = value; }
    }
    public int TitleType
    {
        get { return mTitleType; }
        set { mTitleType = value; }
    }
    public int RefreshDay
    {
        get { return mRefreshDay; }
        set { mRefreshDay = value; }
    }
    public int LastDays
    {
        get { return mLastDays; }
        set { mLastDays = value; }
    }
    public ulong ExpireTime
    {
        get { return mExpireTime; }
        set { mExpireTime = value; }
    }
    void Update()
    {

    }

    void OnClick()
    {

    }

    /// <summary>
    /// Returns null and leaves every field untouched when the config has no row for iIndex.
    /// Otherwise it overwrites the fields and returns this same component. Each listed key must
    /// exist, and each numeric column must parse as an int, or the call throws partway through.
    /// </summary>
    public sdUIRoleTitleIcon GetTitleIconById(int iIndex)
    {
        sdHashtable  table = sdConfDataMgr.Instance().GetRoleTitleTableItem(iIndex);
        if(table == null)
        {
            return null;
        }

        TitleId = iIndex;
        mTitleName = table["titleName"].ToString() as string;
        mBuffID = int.Parse(table["buffID"].ToString());
        mTitleCondition = table["Description"].ToString() as string;
        mTotalTitleState = int.Parse(table["c0.Para3"].ToString());
        mTitlePic = table["titlePic"].ToString() as string;
        mTitleType = int.Parse(table["Type"].ToString());
        mRefreshDay = int.Parse(table["RefreshDay"].ToString());
        mLastDays = int.Parse(table["LastDays"].ToString());
        mTitleColor = table["color"].ToString() as string;
        // Drops the first character, so a value such as #ffcc00 becomes ffcc00 before
        // NGUIText.ParseColor reads it.
        mTitleColor = mTitleColor.Substring(1);
        // Only the value 1 counts as valid; any other number gives false.
        mBIsValid = (int.Parse(table["IsValid"].ToString()) == 1) ? true : false;
        mC0Condition = int.Parse(table["c0.Condtion"].ToString());
        mC0Para0 = int.Parse(table["c0.Para0"].ToString());
        mC0Para1 = int.Parse(table["c0.Para1"].ToString());
        mC0Para2 = int.Parse(table["c0.Para2"].ToString());
        mC0Para3 = int.Parse(table["c0.Para3"].ToString());

        return this;
    }

    /// <summary>
    /// An id of 0 hides the whole row. Any other id reloads the row's data from config and rebuilds
    /// its label, side sprites, selection and mark.
    /// </summary>
    public void SetIdAndReflashUI(int iIndex)
    {
        if(0 == iIndex)
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);

            GetTitleIconById(iIndex);

            UILabel label = gameObject.transform.FindChild("lbTitle").GetComponent<UILabel>();
            label.text = mTitleName;
            label.color = NGUIText.ParseColor(mTitleColor, 0);

            // Estimates the label width at 23 units per character. For a 4-character name, pace is
            // 92, so each sprite's centre sits 46 from the label centre plus half its own width.
            // Each is then pulled 4 units inward and raised 2.
            float pace = mTitleName.Length * 23;
            Vector3 vPos = label.transform.localPosition;
            
            GameObject left = gameObject.transform.FindChild("left").gameObject;
            GameObject right = gameObject.transform.FindChild("right").gameObject;
            left.GetComponent<UISprite>().spriteName = mTitlePic;
            right.GetComponent<UISprite>().spriteName = mTitlePic;
            left.GetComponent<UISprite>().MakePixelPerfect();
            right.GetComponent<UISprite>().MakePixelPerfect();
            left.transform.localPosition = new Vector3(vPos.x - pace * 0.5f - left.GetComponent<UISprite>().localSize.x / 2.0f + 4, vPos.y + 2, vPos.z);
            right.transform.localPosition = new Vector3(vPos.x + pace * 0.5f + right.GetComponent<UISprite>().localSize.x / 2.0f - 4, vPos.y + 2, vPos.z);

            left.SetActive(true);
            right.SetActive(true);

            // Every refresh clears the selection highlight. State 2 shows the worn mark and state
            // 1 hides it, while state 0 leaves the mark as it was.
            SetSelectItem(false);
            if(2 == TitleState)
            {
                SetMarkItem(true);
            }
            
            if(1 == TitleState)
            {
                SetMarkItem(false);
            }
        }

        return;
    }

    public void SetSelectItem(bool flag)
    {
        GameObject go = gameObject.transform.FindChild("select").gameObject;
        go.SetActive(flag);
    }

    public void SetMarkItem(bool flag)
    {
        GameObject go = gameObject.transform.FindChild("mark").gameObject;
        go.SetActive(flag);
    }

    /// <summary>
    /// Type 0 gives the permanent text. Type 1 gives 下周, then the weekday, then 失效. Any other type,
    /// including 2, returns an empty string; the detail panel shows a countdown for those instead.
    /// </summary>
    public string GetTimeTypeInfo()
    {
        string luaInfo = string.Empty;
        if (0 == mTitleType)
        {
            luaInfo = "永久";
        }
        else if (1 == mTitleType)
        {
            string luaWeek = string.Empty;
            // A RefreshDay outside 0–6 matches no case and leaves the weekday blank in the result.
            switch (mRefreshDay)
            {
                case 1:
                    luaWeek = "一";
                    break;
                case 2:
                    luaWeek = "二";
                    break;
                case 3:
                    luaWeek = "三";
                    break;
                case 4:
                    luaWeek = "四";
                    break;
                case 5:
                    luaWeek = "五";
                    break;
                case 6:
                    luaWeek = "六";
                    break;
                case 0:
                    luaWeek = "日";
                    break;
            }
            luaInfo = "下周" + luaWeek + "失效";
        }
        else
        {

        }

        return luaInfo;
    }
}

public class sdRoleTitleWnd : MonoBehaviour
{
    /// <summary>
    /// Detail block whose lbLine1 shows the title name and lbLine2 the time rule or countdown. Its
    /// parent also holds btnTitle.
    /// </summary>
    public GameObject m_RoleTitleInfo;
    public GameObject m_RoleTitleFtr;
    public GameObject m_RoleTitleCond;
    public Transform m_ObtTitlePnl;
    public Transform m_UnObtTitlePnl;
    public GameObject m_ObtTitleItem;
    public GameObject m_unObtTitleItem;
    public GameObject m_LeftArrowBar;
    public GameObject m_RightArrowBar;
    /// <summary>
    /// The two used pools map an int row index, counted from 0 in creation order, to a row
    /// component. Rows are only ever added and hidden, never removed, so the pool size is the
    /// largest count seen.
    /// </summary>
    public Hashtable m_AllTitleList = new Hashtable();
    public Hashtable m_ObtTitleList = new Hashtable();
    public Hashtable m_UnObtTitleList = new Hashtable();

    void Awake()
    { 

    }

    public void RefreshAllTitle()
    {
    }

    /// <summary>
    /// Each frame, pairs the i-th earned title in the manager with pooled row i and updates
    /// the countdown text for type-2 titles.
    /// </summary>
    void Update()
    {
        if (gameObject.activeSelf)
        {
            for (int i = 0; i < Singleton<sdRoleTitleMgr>.Instance.obTitleIconList.Count; ++i)
            {
                if (m_ObtTitleList.ContainsKey(i))
                {
                    sdUIRoleTitleIcon titleIcon = m_ObtTitleList[i] as sdUIRoleTitleIcon;
                    if (2 == titleIcon.TitleType)
                    {
                        string strExpireTime = CalCountDownTimeOfTitle(titleIcon);
                        // Only the currently selected earned title writes its countdown into
                        // lbLine2. Once CalCountDownTimeOfTitle marks the title expired, this line
                        // stops updating it.
                        if (!titleIcon.mIsExpireTime && titleIcon.TitleId == Singleton<sdRoleTitleMgr>.Instance.curObtSelectId)
                        {
                            UILabel lbLine2 = m_RoleTitleInfo.transform.FindChild("lbLine2").GetComponent<UILabel>();
                            string str = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(Color.white), "時效: ");
                            lbLine2.text = str + string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(Color.green), strExpireTime);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Current time is ServerBeginTime plus TimeFromServerBeginTime. If m_RoleTitleInfo is null,
    /// the method returns an empty string and never sets the expired flag.
    /// </summary>
    private string CalCountDownTimeOfTitle(sdUIRoleTitleIcon icon)
    {
        ulong currentTime = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime + Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;
        ulong titleExpireTime = icon.ExpireTime;
        string strExpireTime = string.Empty;
        if (null != m_RoleTitleInfo)
        {
            // The subtraction is unsigned, so an expiry already in the past would wrap to a huge
            // value. The check below replaces that with 0.
            ulong diffTime = titleExpireTime - currentTime;
            if (titleExpireTime <= currentTime)
            {
                diffTime = 0;
            }

            // Only the largest non-zero unit is shown. For example, a difference of 5,430,000
            // gives 5430 seconds, which is 1 hour, 33 minutes and 50 seconds, and the text shows
            // just 1時. A difference under one second reaches the 已到期 branch.
            ulong diffS = diffTime / 1000;
            ulong hour = diffS / 3600;
            ulong minute = 0;
            ulong second = (diffS % 3600);
            if (second > 0)
            {
                minute = second / 60;
                second = second % 60;
            }

            if (hour > 0)
            {
                strExpireTime = string.Format("剩餘時間：{0}時", hour);
            }
            else if(minute > 0)
            {
                strExpireTime = string.Format("剩餘時間：{0}分", minute);
            }
            else if (second > 0)
            {
                strExpireTime = string.Format("剩餘時間：{0}秒", second);
            }
            else
            {
                strExpireTime = "已到期";
            }

            // The flag is set in the same call that first sees expiry, so Update stops rewriting
            // the label from then on.
            if (currentTime >= titleExpireTime)
            {
                icon.mIsExpireTime = true;
            }
        }

        return strExpireTime;
    }

    /// <summary>
    /// Grows the earned pool if needed, then takes ranks and sorts the manager's list. It fills one
    /// row per earned title and hides the surplus rows. The left arrow is shown when there are more
    /// than 6 earned titles.
    /// </summary>
    private void RefreshObtTitle()
    {
        int icount = Singleton<sdRoleTitleMgr>.Instance.obTitleIconList.Count;
        int imycount = m_ObtTitleList.Count;
        if (icount > imycount)
        {
            // Each new clone shares the template's parent and sits 65 units lower per row already
            // in the pool. With 2 rows already present, the next clone goes 130 below the
            // template, and the first clone lands exactly on it.
            icount = icount - imycount;
            for (int i = 0; i < icount; ++i)
            {
                GameObject titleitem = (GameObject)Instantiate(m_ObtTitleItem);
                titleitem.transform.parent = m_ObtTitleItem.transform.parent;
                titleitem.transform.localPosition = m_ObtTitleItem.transform.localPosition;
                titleitem.transform.localScale = m_ObtTitleItem.transform.localScale;
                Vector3 pos = titleitem.transform.localPosition;
                pos.y = pos.y - 65 * imycount;
                titleitem.transform.localPosition = pos;

                m_ObtTitleList.Add(m_ObtTitleList.Count, titleitem.GetComponent<sdUIRoleTitleIcon>());
                imycount++;
            }
        }

        // Ranks must be filled before SortObTitleList is called. If any title has no config row,
        // the method returns here, skipping the sort and every row update below.
        for (int i = 0; i < Singleton<sdRoleTitleMgr>.Instance.obTitleIconList.Count; ++i)
        {
            sdTitleIcon titleinfo = Singleton<sdRoleTitleMgr>.Instance.obTitleIconList[i];
            sdHashtable table = sdConfDataMgr.Instance().GetRoleTitleTableItem(titleinfo.iTitleId);
            if (null == table)
            {
                return;
            }
            int irank = int.Parse(table["rank"].ToString());
            Singleton<sdRoleTitleMgr>.Instance.obTitleIconList[i].irank = irank;
        }
        Singleton<sdRoleTitleMgr>.Instance.SortObTitleList();

        // Row i shows the i-th title in sorted order. State becomes 2 for the title matching
        // curUsedId and 1 otherwise. Clearing mIsExpireTime lets Update resume the countdown for
        // the new expiry time.
        for (int i = 0; i < Singleton<sdRoleTitleMgr>.Instance.obTitleIconList.Count; ++i)
        {
            if (m_ObtTitleList.ContainsKey(i))
            {
                sdUIRoleTitleIcon titleIcon = m_ObtTitleList[i] as sdUIRoleTitleIcon;
                titleIcon.TitleId = Singleton<sdRoleTitleMgr>.Instance.obTitleIconList[i].iTitleId;
                titleIcon.TitleState = 1;
                if (titleIcon.TitleId == Singleton<sdRoleTitleMgr>.Instance.curUsedId)
                {
                    titleIcon.TitleState = 2;
                }
                titleIcon.CurFinishState = Singleton<sdRoleTitleMgr>.Instance.obTitleIconList[i].iCurFinishState;

                titleIcon.ExpireTime = Singleton<sdRoleTitleMgr>.Instance.obTitleIconList[i].iExpireTime;
                titleIcon.mIsExpireTime = false;

                titleIcon.SetIdAndReflashUI(titleIcon.TitleId);
            }
        }
        // Pool rows beyond the current title count are hidden by passing 0.
        for (int i = Singleton<sdRoleTitleMgr>.Instance.obTitleIconList.Count; i < m_ObtTitleList.Count; ++i)
        {
            sdUIRoleTitleIcon titleIcon = m_ObtTitleList[i] as sdUIRoleTitleIcon;
            titleIcon.SetIdAndReflashUI(0);
        }

        if (Singleton<sdRoleTitleMgr>.Instance.obTitleIconList.Count > 6)
        {
            if (null != m_LeftArrowBar)
            {
                m_LeftArrowBar.SetActive(true);
            }
        }
        else
        {
            if (null != m_LeftArrowBar)
            {
                m_LeftArrowBar.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Same steps as RefreshObtTitle for unearned titles, except there is no ranking or sort. Every
    /// row gets state 0, and the right arrow depends on having more than 6 entries.
    /// </summary>
    private void RefreshUnObtTitle()
    {
        int icount = Singleton<sdRoleTitleMgr>.Instance.unObTitleIconList.Count;
        int imycount = m_UnObtTitleList.Count;
        if (icount > imycount)
        {
            icount = icount - imycount;
            for (int i = 0; i < icount; ++i)
            {
                GameObject titleitem = (GameObject)Instantiate(m_unObtTitleItem);
                titleitem.transform.parent = m_unObtTitleItem.transform.parent;
                titleitem.transform.localPosition = m_unObtTitleItem.transform.localPosition;
                titleitem.transform.localScale = m_unObtTitleItem.transform.localScale;
                Vector3 pos = titleitem.transform.localPosition;
                pos.y = pos.y - 65 * imycount;
                titleitem.transform.localPosition = pos;

                m_UnObtTitleList.Add(m_UnObtTitleList.Count, titleitem.GetComponent<sdUIRoleTitleIcon>());
                imycount++;
            }
        }

        for (int i = 0; i < Singleton<sdRoleTitleMgr>.Instance.unObTitleIconList.Count; ++i)
        {
            if (m_UnObtTitleList.ContainsKey(i))
            {
                sdUIRoleTitleIcon titleIcon = m_UnObtTitleList[i] as sdUIRoleTitleIcon;
                titleIcon.TitleId = Singleton<sdRoleTitleMgr>.Instance.unObTitleIconList[i].iTitleId;
                titleIcon.TitleState = 0;
                titleIcon.CurFinishState = Singleton<sdRoleTitleMgr>.Instance.unObTitleIconList[i].iCurFinishState;
                titleIcon.SetIdAndReflashUI(titleIcon.TitleId);
            }
        }
        for (int i = Singleton<sdRoleTitleMgr>.Instance.unObTitleIconList.Count; i < m_UnObtTitleList.Count; ++i)
        {
            sdUIRoleTitleIcon titleIcon = m_UnObtTitleList[i] as sdUIRoleTitleIcon;
            titleIcon.SetIdAndReflashUI(0);
        }

        if (Singleton<sdRoleTitleMgr>.Instance.unObTitleIconList.Count > 6)
        {
            if (null != m_RightArrowBar)
            {
                m_RightArrowBar.SetActive(true);
            }
        }
        else
        {
            if (null != m_RightArrowBar)
            {
                m_RightArrowBar.SetActive(false);
            }
        }
    }

    /// <summary>
    /// The earned pool must be refreshed before the selection below reads row 0. If any earned
    /// titles exist, the first earned row is selected; otherwise the first unearned row is. Exactly
    /// one of curObtSelectId and curUnObtSelectId is then set, and the other becomes -1.
    /// </summary>
    public void Refresh()
    {
        RefreshObtTitle();
        RefreshUnObtTitle();

        if (Singleton<sdRoleTitleMgr>.Instance.obTitleIconList.Count > 0)
        {
            int iindex = 0;
            if (m_ObtTitleList.ContainsKey(iindex))
            {
                sdUIRoleTitleIcon titleIcon = m_ObtTitleList[iindex] as sdUIRoleTitleIcon;
                titleIcon.SetSelectItem(true);
                titleIcon.TitleState = 1;
                RefreshTitleDetailInfo(titleIcon);
                Singleton<sdRoleTitleMgr>.Instance.curUnObtSelectId = -1;
                Singleton<sdRoleTitleMgr>.Instance.curObtSelectId = titleIcon.TitleId;
                // The use button shows its cancel child when the first earned title is already the
                // one in use, and its word child otherwise.
                if (Singleton<sdRoleTitleMgr>.Instance.curUsedId == Singleton<sdRoleTitleMgr>.Instance.obTitleIconList[iindex].iTitleId)
                {
                    RefreshUseButton(false);
                }
                else
                {
                    RefreshUseButton(true);
                }
                iindex++;
            }
        }
        else if (Singleton<sdRoleTitleMgr>.Instance.unObTitleIconList.Count > 0)
        {
            if (m_UnObtTitleList.ContainsKey(0))
            {
                sdUIRoleTitleIcon titleIcon = m_UnObtTitleList[0] as sdUIRoleTitleIcon;
                titleIcon.SetSelectItem(true);
                RefreshUseButton(true);
                titleIcon.TitleState = 0;
                RefreshTitleDetailInfo(titleIcon);
                Singleton<sdRoleTitleMgr>.Instance.curUnObtSelectId = titleIcon.TitleId;
                Singleton<sdRoleTitleMgr>.Instance.curObtSelectId = -1;
            }
        }
    }

    /// <summary>
    /// Fills three blocks: the name and time line, up to three buff property lines, and the
    /// condition with its progress. The time line is written only for unearned titles and for types
    /// other than 2. For a type-2 title it keeps its old text until Update writes the countdown.
    /// </summary>
    public void RefreshTitleDetailInfo(sdUIRoleTitleIcon icon)
    {
        //label
        m_RoleTitleInfo.transform.FindChild("lbLine1").gameObject.SetActive(true);
        UILabel label1 = m_RoleTitleInfo.transform.FindChild("lbLine1").GetComponent<UILabel>();
        label1.text = icon.TitleName as string;
        m_RoleTitleInfo.transform.FindChild("lbLine2").gameObject.SetActive(true);
        UILabel label2 = m_RoleTitleInfo.transform.FindChild("lbLine2").GetComponent<UILabel>();
        string str = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(Color.white), "時效: ");
        if (0 == icon.TitleState)
        {
            label2.text = str + string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(Color.red), "未獲得");
        }
        else
        {
            if (2 != icon.TitleType)
            {
                label2.text = str + string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(Color.green), icon.GetTimeTypeInfo());
            }
        }

        int ibuff = icon.BuffID;
        List<PropertyItem> refObj = sdConfDataMgr.Instance().GetBuffProperty(ibuff);
        // All three property lines are hidden first, so a buff with fewer properties leaves no
        // stale lines behind.
        string[] ftrLines = { "lbLine1", "lbLine2", "lbLine3" };
        foreach (string ftrLine in ftrLines)
        {
            Transform ftr = m_RoleTitleFtr.transform.FindChild(ftrLine);
            if (null != ftr)
            {
                ftr.gameObject.SetActive(false);
            }
        }
        for (int i = 0; i < refObj.Count; ++i)
        {
            PropertyItem item = refObj[i];
            int index = item.propIndex;
            string strDesc2 = string.Format("[{0}]", sdConfDataMgr.Instance().GetColorHex(Color.green));
            strDesc2 += sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[index]);
            strDesc2 = strDesc2 + "+" + item.iValue.ToString();

            // Properties past the second all write to lbLine3, so with 4 properties lbLine3 ends
            // up showing the fourth.
            string lineName;
            if (0 == i)
            {
                lineName = "lbLine1";
            }
            else if (1 == i)
            {
                lineName = "lbLine2";
            }
            else
            {
                lineName = "lbLine3";
            }
            m_RoleTitleFtr.transform.FindChild(lineName).gameObject.SetActive(true);
            UILabel label = m_RoleTitleFtr.transform.FindChild(lineName).GetComponent<UILabel>();
            label.text = strDesc2;
        }

        m_RoleTitleCond.transform.FindChild("lbLine1").gameObject.SetActive(true);
        m_RoleTitleCond.transform.FindChild("lbLine2").gameObject.SetActive(true);
        UILabel roleCond1 = m_RoleTitleCond.transform.FindChild("lbLine1").GetComponent<UILabel>();
        roleCond1.text = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(Color.white), icon.TitleCondition);
        UILabel roleCond2 = m_RoleTitleCond.transform.FindChild("lbLine2").GetComponent<UILabel>();
        string strFinish = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(Color.white), "進度: ");
        // Progress is capped at the total and turns green once reached, so current 12 with total
        // 10 shows 10/10. Below the total it shows in red as current/total, for example 3/10.
        if (icon.CurFinishState >= icon.TotalTitleState)
        {
            strFinish += string.Format("[{0}]{1}{2}{3}", sdConfDataMgr.Instance().GetColorHex(Color.green), icon.TotalTitleState.ToString() as string, "/", icon.TotalTitleState.ToString() as string);
            roleCond2.text = strFinish;
        }
        else
        {
            strFinish += string.Format("[{0}]{1}{2}{3}", sdConfDataMgr.Instance().GetColorHex(Color.red), icon.CurFinishState.ToString() as string, "/", icon.TotalTitleState.ToString() as string);
            roleCond2.text = strFinish;
        }

    }

    /// <summary>
    /// True shows the button's word child and hides cancel; false does the reverse. btnTitle is
    /// looked up under the parent of m_RoleTitleInfo.
    /// </summary>
    public void RefreshUseButton(bool flag)
    {
        Transform roleTitleWnd = m_RoleTitleInfo.transform.parent;
        GameObject button = roleTitleWnd.FindChild("btnTitle").gameObject;
        GameObject word = button.transform.FindChild("word").gameObject;
        button.transform.FindChild("word").gameObject.SetActive(flag);

        GameObject cancel = button.transform.FindChild("cancel").gameObject;
        button.transform.FindChild("cancel").gameObject.SetActive(!flag);
    }
    /// <summary>
    /// Clears the mark on every earned row, then acts only on the row whose TitleId equals
    /// curUsedId. With flag true, that row gets state 2 and its mark, and the button shows cancel.
    /// With flag false, curUsedId becomes -1, the row drops to state 1, and the button shows word.
    /// Either way, sdUICharacter.RefreshRoleTitle is called for the matching row.
    /// </summary>
    public void MarkObtRoleTitle(bool flag = true)
    {
        IDictionaryEnumerator Enumerator = m_ObtTitleList.GetEnumerator();
        while (Enumerator.MoveNext())
        {
            sdUIRoleTitleIcon titleIcon = Enumerator.Value as sdUIRoleTitleIcon;
            titleIcon.SetMarkItem(false);
            if (Singleton<sdRoleTitleMgr>.Instance.curUsedId == titleIcon.TitleId)
            {
                if(!flag)
                {
                    Singleton<sdRoleTitleMgr>.Instance.curUsedId = -1;
                    titleIcon.TitleState = 1;
                }
                else
                {
                    titleIcon.TitleState = 2;
                }
                
                RefreshUseButton(!flag);               
                titleIcon.SetMarkItem(flag);
                Singleton<sdUICharacter>.Instance.RefreshRoleTitle();
            }
        }
    }
}
