/*
 * Manages the PvP hub window as a singleton: it loads the window prefab on first open, then lays
 * out six activity cards with cards open today ahead of closed ones. OnPanelLoaded instantiates
 * the prefab, finds the cards, records their original slot positions and calls OpenPanel again. On
 * that second call OpenPanel sorts the cards, moves them into those slots, fills the time labels
 * and plays the show animation in sorted order. Whether a card is open comes from the activity
 * table's per-weekday flags and level requirement, checked against the server clock. Init
 * separately caches three chaos time windows as packed hour and minute values.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class PvpCenterPanel : Singleton<PvpCenterPanel>
{
    /// <summary>
    /// Null until the prefab has loaded; OpenPanel and ClosePanel branch on it.
    /// </summary>
    public GameObject m_goWndRoot;

    private UIButton _closeBtn;
    private sdUIActCard _ArenaBtn;
    private sdUIActCard _heroRankBtn;
    private sdUIActCard _deadOrAliveBtn;
    private sdUIActCard _teamPvpBtn;
    private sdUIActCard _oneOneBtn;
    private sdUIActCard _15V15Btn;

    private bool _bWndOpen;

    /// <summary>
    /// Packed hour/minute values from StringToLong, filled by Init from chaos time entries 1 to 3.
    /// They stay zero when an entry is missing.
    /// </summary>
    private long startTime1;
    private long stopTime1;
    private long startTime2;
    private long stopTime2;
    private long startTime3;
    private long stopTime3;

    private float m_lastTime;

    /// <summary>
    /// Card slot positions captured in FindCard order. ReflashPvpCard reuses them to lay out the
    /// cards after sorting.
    /// </summary>
    private List<Vector3> posList = new List<Vector3>();
    /// <summary>
    /// Rebuilt by each ReflashPvpCard call. Open cards followed by closed cards give both the
    /// layout order and the animation order.
    /// </summary>
    private List<sdUIActCard> openList = new List<sdUIActCard>();
    private List<sdUIActCard> closeList = new List<sdUIActCard>();

    void Start()
    {
    }

    long StringToLong(string t)
    {
        // Packs "HH:MM" or "HH:MM:SS" into one long with the hour in the high 32 bits and the
        // minute in the low bits; seconds are ignored. For example, "20:30:00" gives (20 << 32) |
        // 30.
        string[] parts = t.Split(new char[] { ':' });
        long hour = long.Parse(parts[0]);
        long minute = long.Parse(parts[1]);
        return hour << 32 | minute;
    }

    bool CheckInTime(long startTime, long stopTime)
    {
        DateTime now = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;
        long startHour = startTime >> 32;
        long startMinute = startTime & 4294967295L;
        long stopHour = stopTime >> 32;
        long stopMinute = stopTime & 4294967295L;

        // Compares minutes since midnight with both ends inclusive, so a window whose stop comes
        // before its start never matches. For example, start 20:00 and stop 21:30 give 1200 and
        // 1290, and a server time of 21:30 (1290) is still inside.
        long nowMinutes = now.Hour * 60L + now.Minute;
        long startMinutes = startHour * 60L + startMinute;
        long stopMinutes = stopHour * 60L + stopMinute;

        return nowMinutes >= startMinutes && nowMinutes <= stopMinutes;
    }

    void Update()
    {
        if (Time.time <= m_lastTime + 1f)
        {
            return;
        }
        m_lastTime = Time.time;
    }

    void OnDestory()
    {
    }

    public void Init()
    {
        // Each of the three entries is optional; a missing one leaves its start and stop at their
        // previous values.
        sdHashtable openTime = sdConfDataMgr.Instance().GetChaosOpenTime(1);
        if (openTime != null)
        {
            startTime1 = StringToLong(openTime["Start"].ToString());
            stopTime1 = StringToLong(openTime["Stop"].ToString());
        }

        openTime = sdConfDataMgr.Instance().GetChaosOpenTime(2);
        if (openTime != null)
        {
            startTime2 = StringToLong(openTime["Start"].ToString());
            stopTime2 = StringToLong(openTime["Stop"].ToString());
        }

        openTime = sdConfDataMgr.Instance().GetChaosOpenTime(3);
        if (openTime != null)
        {
            startTime3 = StringToLong(openTime["Start"].ToString());
            stopTime3 = StringToLong(openTime["Stop"].ToString());
        }
    }

    /// <summary>
    /// The close button and grey background both use the animated hide, then clear the open flag
    /// and notify HomeUI.
    /// </summary>
    void OnCloseBtn(GameObject go)
    {
        ClosePanel(false);
        _bWndOpen = false;
        HomeUI.CloseWindow();
    }

    /// <summary>
    /// Maps a card back to its prefab path for the show animation, and returns null for any other
    /// object.
    /// </summary>
    string GetCardPath(sdUIActCard card)
    {
        if (card == _ArenaBtn)
        {
            return "Panel/PanelFrame/btn_Arena";
        }
        if (card == _heroRankBtn)
        {
            return "Panel/PanelFrame/btn_HeroRank";
        }
        if (card == _deadOrAliveBtn)
        {
            return "Panel/PanelFrame/btn_DeadOrAlive";
        }
        if (card == _teamPvpBtn)
        {
            return "Panel/PanelFrame/btn_TeamPvP";
        }
        if (card == _oneOneBtn)
        {
            return "Panel/PanelFrame/btn_OneOne";
        }
        if (card == _15V15Btn)
        {
            return "Panel/PanelFrame/btn_PVP15V15";
        }
        return null;
    }

    public void OpenPanel()
    {
        _bWndOpen = true;

        if (m_goWndRoot != null)
        {
            // Sorting must run first, because it fills openList and closeList, which fix the path
            // order passed to the animation.
            ReflashPvpCard();
            InitOpenTime();

            string[] cardPaths = new string[openList.Count + closeList.Count];
            int index = 0;
            for (int i = 0; i < openList.Count; i++)
            {
                cardPaths[index] = GetCardPath(openList[i]);
                index++;
            }
            for (int i = 0; i < closeList.Count; i++)
            {
                cardPaths[index] = GetCardPath(closeList[i]);
                index++;
            }

            WndAni.ShowWndAni2(m_goWndRoot, cardPaths, null);
        }
        else
        {
            // First open: shows the small loading indicator (with 60 as its time value) and loads
            // the prefab. OnPanelLoaded re-enters OpenPanel once the root exists.
            sdUILoading.ActiveSmallLoadingUI(true, 60f);

            ResLoadParams param = new ResLoadParams();
            param.info = "PvpCenterPanel";
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/AwardCenter/$AwardPrefab/PvpCenterPanel.prefab", new ResLoadDelegate(OnPanelLoaded), param, typeof(GameObject));
        }
    }

    string TrimSeconds(string time)
    {
        // Drops the seconds field by cutting at the last colon, so "20:00:00" becomes "20:00". The
        // input needs at least one colon.
        int pos = time.LastIndexOf(':');
        return time.Substring(0, pos);
    }

    /// <summary>
    /// Builds a fixed heading followed by one "start-stop" line per configured time entry, using
    /// 1-based entry numbers and skipping missing ones. For example, one entry from 20:00:00 to
    /// 21:30:00 adds "\n20:00-21:30". Null cards are left untouched.
    /// </summary>
    void SetOpenTimeDesc(sdUIActCard card, int count, Func<int, sdHashtable> getTime)
    {
        if (card == null)
        {
            return;
        }

        string desc = "開啟時間";
        for (int i = 0; i < count; i++)
        {
            sdHashtable time = getTime(i + 1);
            if (time != null)
            {
                desc = desc + "\n" + TrimSeconds((string)time["Start"]);
                desc = desc + "-" + TrimSeconds((string)time["Stop"]);
            }
        }

        card.gameObject.transform.FindChild("Desc").GetComponent<UILabel>().text = desc;
    }

    void InitOpenTime()
    {
        SetOpenTimeDesc(_teamPvpBtn, sdConfDataMgr.Instance().GetTeamPvpCount(), i => sdConfDataMgr.Instance().GetTeamPvpTime(i));
        SetOpenTimeDesc(_oneOneBtn, sdConfDataMgr.Instance().GetDualPvpCount(), i => sdConfDataMgr.Instance().GetDualTime(i));
        SetOpenTimeDesc(_15V15Btn, sdConfDataMgr.Instance().GetPVP15V15Count(), i => sdConfDataMgr.Instance().GetPVP15V15Time(i));
        SetOpenTimeDesc(_deadOrAliveBtn, sdConfDataMgr.Instance().GetChaosOpenCount(), i => sdConfDataMgr.Instance().GetChaosOpenTime(i));
    }

    sdUIActCard FindCard(string path)
    {
        sdUIActCard card = m_goWndRoot.transform.FindChild(path).GetComponent<sdUIActCard>();
        // Each lookup also records the card's current position as a layout slot, so the order of
        // FindCard calls defines the slot order.
        posList.Add(card.transform.localPosition);
        return card;
    }

    public void OnPanelLoaded(ResLoadParams param, UnityEngine.Object obj)
    {
        // The loading indicator is hidden before the checks, so it clears even when loading failed
        // or the callback belongs to another request.
        sdUILoading.ActiveSmallLoadingUI(false, 60f);

        if (obj == null)
        {
            return;
        }
        if (param.info != "PvpCenterPanel")
        {
            return;
        }

        m_goWndRoot = Instantiate(obj) as GameObject;
        // Parents the window under the UI camera and resets scale and position so it appears at
        // its authored layout.
        m_goWndRoot.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_goWndRoot.transform.localScale = new Vector3(1f, 1f, 1f);
        m_goWndRoot.transform.localPosition = new Vector3(0f, 0f, 0f);

        _closeBtn = m_goWndRoot.transform.FindChild("Panel/btn_Close").GetComponent<UIButton>();
        UIEventListener.Get(_closeBtn.gameObject).onClick = OnCloseBtn;

        GameObject greyBg = m_goWndRoot.transform.FindChild("bg_grey").gameObject;
        UIEventListener.Get(greyBg).onClick = OnCloseBtn;

        _ArenaBtn = FindCard("Panel/PanelFrame/btn_Arena");
        _heroRankBtn = FindCard("Panel/PanelFrame/btn_HeroRank");
        _deadOrAliveBtn = FindCard("Panel/PanelFrame/btn_DeadOrAlive");
        _teamPvpBtn = FindCard("Panel/PanelFrame/btn_TeamPvP");
        _oneOneBtn = FindCard("Panel/PanelFrame/btn_OneOne");
        _15V15Btn = FindCard("Panel/PanelFrame/btn_PVP15V15");

        OpenPanel();
    }

    /// <summary>
    /// Returns true when some row with this id has a zero flag for at least one weekday. SortCard
    /// uses this to move such cards to the front of the open list.
    /// </summary>
    public bool IsEveryDay(int iActID)
    {
        for (int i = 0; i < sdConfDataMgr.Instance().m_actCenterDB.Count; i++)
        {
            ActCenterItem act = sdConfDataMgr.Instance().m_actCenterDB[i];
            if (act.iActID == iActID)
            {
                if (act.iOpenTime1 == 0 || act.iOpenTime2 == 0 || act.iOpenTime3 == 0 || act.iOpenTime4 == 0
                    || act.iOpenTime5 == 0 || act.iOpenTime6 == 0 || act.iOpenTime7 == 0)
                {
                    return true;
                }
            }
        }
        return false;
    }

    public bool SetCardInfo(sdUIActCard card, int iActID)
    {
        // Null cards and non-positive ids count as closed.
        if (card == null)
        {
            return false;
        }
        if (iActID <= 0)
        {
            return false;
        }

        for (int i = 0; i < sdConfDataMgr.Instance().m_actCenterDB.Count; i++)
        {
            ActCenterItem act = sdConfDataMgr.Instance().m_actCenterDB[i];
            if (act.iActID == iActID)
            {
                DateTime now = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;
                int openToday = 0;
                int level = Singleton<sdGlobalDatabase>.Instance.mainChar.Property.Level;

                // Weekday flags run from Monday (iOpenTime1) to Sunday (iOpenTime7). A flag of
                // exactly 1, together with meeting the row's level requirement, makes the card
                // open.
                switch (now.DayOfWeek)
                {
                    case DayOfWeek.Sunday:
                        openToday = act.iOpenTime7;
                        break;
                    case DayOfWeek.Monday:
                        openToday = act.iOpenTime1;
                        break;
                    case DayOfWeek.Tuesday:
                        openToday = act.iOpenTime2;
                        break;
                    case DayOfWeek.Wednesday:
                        openToday = act.iOpenTime3;
                        break;
                    case DayOfWeek.Thursday:
                        openToday = act.iOpenTime4;
                        break;
                    case DayOfWeek.Friday:
                        openToday = act.iOpenTime5;
                        break;
                    case DayOfWeek.Saturday:
                        openToday = act.iOpenTime6;
                        break;
                }

                // The first matching row that is open wins and returns true. A closed match marks
                // the card closed and the scan continues, so a later row with the same id can
                // still reopen it.
                if (openToday == 1 && level >= act.iOpenLevel)
                {
                    card.ReflashCardUI(act.iUID, false);
                    return true;
                }

                card.ReflashCardUI(act.iUID, true);
            }
        }
        return false;
    }

    void SortCard(sdUIActCard card, int iActID)
    {
        if (card == null)
        {
            return;
        }

        // Open cards for which IsEveryDay is true are inserted at the front, so among several of
        // them the last one sorted comes first. If Arena and hero rank both qualify, the order
        // becomes hero rank, Arena, and other open cards follow in call order.
        if (SetCardInfo(card, iActID))
        {
            if (IsEveryDay(iActID))
            {
                openList.Insert(0, card);
            }
            else
            {
                openList.Add(card);
            }
        }
        else
        {
            closeList.Add(card);
        }
    }

    public void ReflashPvpCard()
    {
        openList.Clear();
        closeList.Clear();

        // Fixed activity-table ids for the six cards. This call order is the tie-break order
        // within each group.
        SortCard(_ArenaBtn, 1010);
        SortCard(_heroRankBtn, 1009);
        SortCard(_deadOrAliveBtn, 1006);
        SortCard(_teamPvpBtn, 1012);
        SortCard(_oneOneBtn, 1024);
        SortCard(_15V15Btn, 1029);

        // Open cards take the first slots and closed cards the rest; with two open cards, the
        // first closed card lands in the third slot. posList holds one slot per FindCard call,
        // which matches the six cards.
        int posIndex = 0;
        for (int i = 0; i < openList.Count; i++)
        {
            openList[i].transform.localPosition = posList[posIndex];
            posIndex++;
        }
        for (int i = 0; i < closeList.Count; i++)
        {
            closeList[i].transform.localPosition = posList[posIndex];
            posIndex++;
        }
    }

    /// <summary>
    /// The parameterless overload closes immediately.
    /// </summary>
    public void ClosePanel()
    {
        ClosePanel(true);
    }

    /// <summary>
    /// bImm hides the root at once; otherwise the hide animation runs. Before the prefab has loaded
    /// there is nothing to close.
    /// </summary>
    public void ClosePanel(bool bImm)
    {
        if (m_goWndRoot == null)
        {
            return;
        }

        if (bImm)
        {
            m_goWndRoot.SetActive(false);
        }
        else
        {
            WndAni.HideWndAni2(m_goWndRoot, null);
        }
    }
}
