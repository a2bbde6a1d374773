/*
 * Runs the month-card window: it tracks the player's month-card state from server notifications,
 * decides whether today's reward can be claimed, and keeps the window's buttons in sync.
 * RefreshMonthCard stores the card info, and Update re-evaluates about once a second. Update sets
 * m_dirt for callers and, while the window is open, the remaining-days text and the buy and claim
 * button states. The window prefab is loaded lazily. OpenPanel loads it on first use,
 * OnPanelLoaded caches the widgets and calls OpenPanel again, and ClosePanel hides it and restores
 * the award center window. Claim days roll over at 04:00 rather than midnight.
 */
using System;
using System.Collections.Generic;
using static HeaderProto;
using static CliProto;
using UnityEngine;

public class MonthCardPanel : Singleton<MonthCardPanel>
{
    /// <summary>
    /// True when a card is held and its reward has not yet been claimed since the last 04:00
    /// rollover; recomputed by CheckMonthCardInfo.
    /// </summary>
    public bool m_dirt;
    public int m_monthCardId = 1;

    /// <summary>
    /// Amount shown on the first reward icon when the window opens.
    /// </summary>
    public int m_cashNum;
    public GameObject m_goWndRoot;

    /// <summary>
    /// Set as soon as opening is requested, even before the prefab has loaded; Update touches the
    /// widgets only while this is true.
    /// </summary>
    private bool _bWndOpen;

    private UIButton _closeBtn;
    private UIButton _buyBtn;
    private UIButton _getGoodsBtn;
    private GameObject _taked;
    private GameObject _buyed;

    private UILabel _remainTime;

    private float m_lastTime;

    // product code for pay
    public string m_productCode = string.Empty;
    /// <summary>
    /// Maps reward icon buttons to item ids for OnGoodsBtn; a click on a button not in the map
    /// throws KeyNotFoundException.
    /// </summary>
    private Dictionary<GameObject, int> _monthCardGoods = new Dictionary<GameObject, int>();

    /// <summary>
    /// Holds at most one entry, keyed 1, since RefreshMonthCard keeps only that card id.
    /// </summary>
    private Dictionary<int, MonthCardInfo> _monthCardInfos = new Dictionary<int, MonthCardInfo>();


    /// <summary>
    /// Shows a tip for the clicked reward. Items of class 101 open the pet tip panel with the
    /// item's Expend value; all others use the generic item tip.
    /// </summary>
    private void OnGoodsBtn(GameObject go)
    {
        int itemId = _monthCardGoods[go];

        sdItemProperty item = sdConfDataMgr.Instance().GetItemById(itemId);
        if (item != null)
        {
            int iClass = item.Class;

            if (iClass == 101)
            {
                Singleton<sdUIPetControl>.Instance.ActivePetBigTipPnl(null, (uint)item.Expend, 0, 1, 0);
            }
            else
            {
                Singleton<sdUICharacter>.Instance.ShowTip(TipType.TempItem, (ulong)itemId);
            }
        }
    }

    /// <summary>
    /// Fills one reward slot: idx 0 is the single icon in frame1, and any other idx is
    /// icon&lt;idx&gt; in frame2. It wires the slot's click button to OnGoodsBtn, colours its
    /// quality frame and name by item quality, and returns that button.
    /// </summary>
    private GameObject RefreshMonthCardGoods(int itemId, int itemNum, int idx, GameObject root)
    {
        if (idx == 0)
        {
            Singleton<AwardCenterWnd>.Instance.RefreshItemIcon(itemId, itemNum,
                root.transform.FindChild("frame1/frameInner/icon").gameObject,
                root.transform.FindChild("frame1/frameInner/icon/Num").gameObject,
                root.transform.FindChild("frame1/frameInner/icon/GiftName").gameObject);
        }
        else
        {
            Singleton<AwardCenterWnd>.Instance.RefreshItemIcon(itemId, itemNum,
                root.transform.FindChild("frame2/frameInnerLeft/icon" + idx.ToString()).gameObject,
                root.transform.FindChild("frame2/frameInnerLeft/icon" + idx.ToString()
                + "/Num").gameObject,
                root.transform.FindChild("frame2/frameInnerLeft/icon" + idx.ToString() + "/GiftName")
                .gameObject);
        }

        GameObject goBtn = null;
        if (idx == 0)
        {
            goBtn = root.transform.FindChild("frame1/frameInner/icon/iconBtn").gameObject;
            UIEventListener.Get(goBtn).onClick = OnGoodsBtn;
        }
        else
        {
            goBtn = root.transform.FindChild("frame2/frameInnerLeft/icon" + idx.ToString() + "/iconBtn").gameObject;
            UIEventListener.Get(goBtn).onClick = OnGoodsBtn;
        }

        sdItemProperty item = sdConfDataMgr.Instance().GetItemById(itemId);
        if (item != null)
        {
            if (idx == 0)
            {
                root.transform.FindChild("frame1/frameInner/icon/Quality")
                    .GetComponent<UISprite>().color = sdConfDataMgr.Instance()
                    .GetItemQuilityColor(item.Quility);
                root.transform.FindChild("frame1/frameInner/icon/GiftName").GetComponent<UILabel>()
                    .color = sdConfDataMgr.Instance().GetItemQuilityColor(item.Quility);
            }
            else
            {
                root.transform.FindChild("frame2/frameInnerLeft/icon" + idx.ToString() + "/Quality")
                    .GetComponent<UISprite>().color =
                    sdConfDataMgr.Instance().GetItemQuilityColor(item.Quility);
                root.transform.FindChild("frame2/frameInnerLeft/icon" + idx.ToString() + "/GiftName")
                    .GetComponent<UILabel>().color = sdConfDataMgr.Instance()
                    .GetItemQuilityColor(item.Quility);
            }
        }

        return goBtn;
    }

    void Start()
    {
        // Runs the store availability check once when the component starts.
        Singleton<sdAndroidStoreManager>.Instance.checker.run();
    }

    public void RefreshMonthCard(SC_VIP_MONTHCARD_NTF netMsg)
    {
        // Each notification replaces the stored state entirely, so a message without card id 1
        // leaves the player shown as having no card.
        Singleton<MonthCardPanel>.Instance._monthCardInfos.Clear();
        for (int i = 0; i < netMsg.m_MonthCardCount; ++i)
        {
            if (netMsg.m_MonthCardInfos[i].m_UId == 1)
            {
                Singleton<MonthCardPanel>.Instance._monthCardInfos.Add(netMsg.m_MonthCardInfos[i].m_UId, netMsg.m_MonthCardInfos[i]);
            }
        }
    }

    public bool IsBuyMonsterCard()
    {

        // Having any stored card info counts as owning the card.
        if (_monthCardInfos.Count <= 0)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Recomputes m_dirt. With no card it is false. With a card that has never been claimed (m_UTm
    /// 0) it is true. Otherwise it is true only if a 04:00 rollover has passed since the last
    /// claim.
    /// </summary>
    void CheckMonthCardInfo()
    {
        if (_monthCardInfos.Count <= 0)
        {
            m_dirt = false;
            return;
        }

        // Indexing key 1 is safe here because RefreshMonthCard stores no other key, so a non-empty
        // map always contains it.
        MonthCardInfo info = _monthCardInfos[1];

        if (info != null)
        {
            DateTime curDt = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;
            if (info.m_UTm == 0)
            {
                m_dirt = true;
            }
            else
            {
                DateTime takeDt = sdGlobalDatabase.ConvertServerTimeToClientTime(info.m_UTm);

                m_dirt = false;
                // Same day: a claim at 03:00 followed by a check at 05:00 crosses the rollover and
                // sets m_dirt; a claim at 05:00 checked at 23:00 does not.
                if (curDt.DayOfYear == takeDt.DayOfYear)
                {
                    if (curDt.Hour >= 4 && takeDt.Hour < 4)
                    {
                        m_dirt = true;
                    }
                }
                else
                {
                    // A different day of year counts as a new claim day once a 04:00 boundary has
                    // passed since the claim.
                    // The year is ignored, so a claim from the same day of another year behaves as
                    // the same day.
                    if (curDt.AddHours(-4).Date > takeDt.AddHours(-4).Date)
                    {
                        m_dirt = true;
                    }
                }
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Work is throttled to about once per second of game time; the first call runs immediately
        // because m_lastTime starts at 0.
        if (Time.time <= m_lastTime + 1.0f)
        {
            return;
        }
        m_lastTime = Time.time;

        // m_dirt is kept current even while the window is closed or not loaded.
        CheckMonthCardInfo();

        if ((_getGoodsBtn == null) || (_remainTime == null) || (!_bWndOpen))
            return;

        // Without a card, the claim button shows but is disabled with no effect, and the buy
        // button is enabled. Remaining days read 0.
        if (_monthCardInfos.Count == 0)
        {
            _getGoodsBtn.enabled = false;
            _getGoodsBtn.gameObject.transform.FindChild("Text").GetComponent<UISprite>().color = Color.white;
            _getGoodsBtn.gameObject.SetActive(true);
            _getGoodsBtn.transform.FindChild("Fx_Tishi06").gameObject.SetActive(false);

            _buyBtn.enabled = true;
            _buyBtn.defaultColor = Color.white;
            _buyBtn.gameObject.transform.FindChild("Text").GetComponent<UISprite>().color = Color.white;
            _buyBtn.gameObject.SetActive(true);

            _taked.SetActive(false);

            _remainTime.text = "剩餘可領取天數：0";

            return;
        }

        MonthCardInfo info = _monthCardInfos[m_monthCardId];

        if (info != null)
        {
            DateTime curDt = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;

            // Remaining days are m_Days minus the 04:00-based days elapsed since purchase. For 30
            // days bought on day 100, at day 103 10:00 the text reads 27; at day 103 02:00 it
            // reads 28, because today's rollover has not happened yet.
            if (info.m_BTm != 0)
            {
                DateTime buyDt = sdGlobalDatabase.ConvertServerTimeToClientTime(info.m_BTm);
                int days = 0;

                if (curDt.DayOfYear == buyDt.DayOfYear)
                {
                    if (curDt.Hour >= 4 && buyDt.Hour < 4)
                    {
                        days = info.m_Days - 1;
                    }
                    else
                    {
                        days = info.m_Days;
                    }
                }
                else
                {
                    int baseDays = 0;
                    // A purchase in an earlier year adds 365 days to the day-of-year difference,
                    // so a purchase on day 360 seen on day 3 counts 8 days.
                    if (curDt.Year > buyDt.Year)
                    {
                        baseDays = 365;
                    }
                    if (curDt.Hour < 4)
                    {
                        days = info.m_Days - (baseDays + curDt.DayOfYear - buyDt.DayOfYear - 1);
                    }
                    else
                    {
                        days = info.m_Days - (baseDays + curDt.DayOfYear - buyDt.DayOfYear);
                    }
                }

                if (days < 0)
                {
                    days = 0;
                }

                _remainTime.text = "剩餘可領取天數：" + days.ToString();

                // With fewer than 5 days left, the buy button is offered for renewal; otherwise it
                // is hidden and the bought marker is shown.
                if (days < 5)
                {
                    _buyBtn.enabled = true;
                    _buyBtn.defaultColor = Color.white;
                    _buyBtn.gameObject.transform.FindChild("Text").GetComponent<UISprite>().color = Color.white;
                    _buyBtn.gameObject.SetActive(true);

                    _buyed.gameObject.SetActive(false);
                }
                else
                {
                    _buyBtn.enabled = false;
                    _buyBtn.defaultColor = Color.gray;
                    _buyBtn.gameObject.transform.FindChild("Text").GetComponent<UISprite>().color = Color.gray;
                    _buyBtn.gameObject.SetActive(false);

                    _buyed.gameObject.SetActive(true);
                }
            }

            // A never-claimed card (m_UTm 0) shows an enabled claim button with its highlight
            // effect.
            if (info.m_UTm == 0)
            {
                _getGoodsBtn.enabled = true;
                _getGoodsBtn.gameObject.transform.FindChild("Text").GetComponent<UISprite>().color = Color.white;
                _getGoodsBtn.gameObject.SetActive(true);
                _getGoodsBtn.transform.FindChild("Fx_Tishi06").gameObject.SetActive(true);
            }
            else
            {
                DateTime takeDt = sdGlobalDatabase.ConvertServerTimeToClientTime(info.m_UTm);

                if (curDt.DayOfYear > takeDt.DayOfYear)
                {
                    // A claim made yesterday after 04:00 still counts as today's claim until 04:00.
                    if (curDt.DayOfYear - takeDt.DayOfYear == 1 && curDt.Hour < 4 && takeDt.Hour >= 4)
                    {
                        SetTaked(true);
                    }
                    else
                    {
                        SetTaked(false);
                    }
                }
                else if (curDt.DayOfYear == takeDt.DayOfYear)
                {
                    // Same day: a claim before 04:00 counts as taken only until 04:00; a claim
                    // after 04:00 counts as taken for the rest of the day.
                    if (takeDt.Hour < 4)
                    {
                        if (curDt.Hour < 4)
                        {
                            SetTaked(true);
                        }
                        else
                        {
                            SetTaked(false);
                        }
                    }
                    else
                    {
                        SetTaked(true);
                    }
                }
                else
                {
                    // A claim day-of-year later than today's is handled here. After a year change
                    // it is taken only for a claim late on the previous day, before today's 04:00;
                    // within the same year it is treated as taken.
                    int baseDays = 365;
                    if (curDt.Year > takeDt.Year)
                    {
                        if (baseDays + curDt.DayOfYear - takeDt.DayOfYear == 1 && curDt.Hour < 4 && takeDt.Hour >= 4)
                        {
                            SetTaked(true);
                        }
                        else
                        {
                            SetTaked(false);
                        }
                    }
                    else
                    {
                        SetTaked(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// True marks today's reward as claimed: the claim button and its effect are hidden and the
    /// taken marker is shown. False reverses all three.
    /// </summary>
    void SetTaked(bool bFlag)
    {
        _getGoodsBtn.enabled = !bFlag;
        _getGoodsBtn.gameObject.transform.FindChild("Text").GetComponent<UISprite>().color = bFlag ? Color.gray : Color.white;
        _getGoodsBtn.gameObject.SetActive(!bFlag);
        _getGoodsBtn.transform.FindChild("Fx_Tishi06").gameObject.SetActive(!bFlag);


        _taked.SetActive(bFlag);
    }

    void OnDestory()
    {
    }

    public void Init()
    {
    }

    void OnCloseBtn(GameObject go)
    {
        ClosePanel();
    }

    /// <summary>
    /// When the window already exists, the award center is hidden and this one is shown with its
    /// animation. Buttons and markers start hidden and disabled until the next Update pass sets
    /// their real state. The reward icons are filled from the card config. Otherwise the prefab is
    /// loaded, and OnPanelLoaded calls back here.
    /// </summary>
    public void OpenPanel()
    {
        _bWndOpen = true;
        if (m_goWndRoot != null)
        {
            if (Singleton<AwardCenterWnd>.Instance.m_goWndRoot != null)
            {
                Singleton<AwardCenterWnd>.Instance.m_goWndRoot.SetActive(false);
            }

            m_goWndRoot.SetActive(true);
            WndAni.ShowWndAni(m_goWndRoot, true, "bg_grey");

            _getGoodsBtn.enabled = false;
            _getGoodsBtn.gameObject.transform.FindChild("Text").GetComponent<UISprite>().color = Color.white;
            _getGoodsBtn.gameObject.SetActive(false);

            _buyBtn.enabled = false;
            _buyBtn.defaultColor = Color.gray;
            _buyBtn.gameObject.transform.FindChild("Text").GetComponent<UISprite>().color = Color.gray;
            _buyBtn.gameObject.SetActive(false);

            _taked.SetActive(false);
            _buyed.SetActive(false);

            if (m_monthCardId != 0)
            {
                sdHashtable cardInfo = sdConfDataMgr.Instance().GetMonthCardInfoById(m_monthCardId);
                if (cardInfo != null)
                {
                    int itemId1 = (int)cardInfo["ItemId1"];
                    int itemNum1 = (int)cardInfo["ItemNum1"];
                    int itemId2 = (int)cardInfo["ItemId2"];
                    int itemNum2 = (int)cardInfo["ItemNum2"];
                    int itemId3 = (int)cardInfo["ItemId3"];
                    int itemNum3 = (int)cardInfo["ItemNum3"];

                    // The first frame shows item 99 with m_cashNum as its count. The second frame
                    // shows the card config's three item/count pairs, each with its name.
                    m_goWndRoot.transform.FindChild("MonthCard/frame1/frameInner/Award/$item1").GetComponent<sdItemIcon_1>().SetInfo(99ul, m_cashNum);
                    sdItemProperty item = sdConfDataMgr.Instance().GetItemById(99);
                    m_goWndRoot.transform.FindChild("MonthCard/frame1/frameInner/Award/Item1Name").GetComponent<UILabel>().text = item.ShowName;

                    m_goWndRoot.transform.FindChild("MonthCard/frame2/frameInnerLeft/Award/$item1").GetComponent<sdItemIcon_1>().SetInfo((ulong)itemId1, itemNum1);
                    m_goWndRoot.transform.FindChild("MonthCard/frame2/frameInnerLeft/Award/$item2").GetComponent<sdItemIcon_1>().SetInfo((ulong)itemId2, itemNum2);
                    m_goWndRoot.transform.FindChild("MonthCard/frame2/frameInnerLeft/Award/$item3").GetComponent<sdItemIcon_1>().SetInfo((ulong)itemId3, itemNum3);

                    item = sdConfDataMgr.Instance().GetItemById(itemId1);
                    m_goWndRoot.transform.FindChild("MonthCard/frame2/frameInnerLeft/Award/Item1Name").GetComponent<UILabel>().text = item.ShowName;
                    item = sdConfDataMgr.Instance().GetItemById(itemId2);
                    m_goWndRoot.transform.FindChild("MonthCard/frame2/frameInnerLeft/Award/Item2Name").GetComponent<UILabel>().text = item.ShowName;
                    item = sdConfDataMgr.Instance().GetItemById(itemId3);
                    m_goWndRoot.transform.FindChild("MonthCard/frame2/frameInnerLeft/Award/Item3Name").GetComponent<UILabel>().text = item.ShowName;
                }
            }

        }
        else
        {
            sdUILoading.ActiveSmallLoadingUI(true);
            ResLoadParams _params = new ResLoadParams();
            _params.info = "MonthCardPanel";
            // _bWndOpen is already true here, but Update waits on the cached widgets, which stay
            // null until the load callback runs.
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/Shop/$ShopPrefab/MonthCardPanel.prefab", OnPanelLoaded, _params, typeof(GameObject));
        }
    }

    void OnBuyBtn(GameObject go)
    {
        // Purchase is refused with a busy message when the store check fails, and with a notice
        // when the button is disabled.
        if (!Singleton<sdAndroidStoreManager>.Instance.checker.run())
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("儲值服務忙碌中，請稍後重試！", MSGCOLOR.Yellow);
            return;
        }

        Debug.Log("buy month" + m_cashNum + "    " + m_productCode);
        if (!go.GetComponent<UIButton>().enabled)
        {
            Singleton<sdUICharacter>.Instance.ShowOkMsg("現在無法購買！");
            return;
        }
    }

    /// <summary>
    /// Shows a success popup listing the card config's three reward items; nothing happens for card
    /// id 0 or a missing config row.
    /// </summary>
    public void OnMonthCardGetItemSuccess()
    {
        if (m_monthCardId == 0)
        {
            return;
        }

        sdHashtable cardInfo = sdConfDataMgr.Instance().GetMonthCardInfoById(m_monthCardId);
        if (cardInfo != null)
        {
            int itemId1 = (int)cardInfo["ItemId1"];
            int itemNum1 = (int)cardInfo["ItemNum1"];
            int itemId2 = (int)cardInfo["ItemId2"];
            int itemNum2 = (int)cardInfo["ItemNum2"];
            int itemId3 = (int)cardInfo["ItemId3"];
            int itemNum3 = (int)cardInfo["ItemNum3"];

            Singleton<GetItemTips>.Instance.Init("領取成功：", new GetItemTips.ItemInfo[3] { new GetItemTips.ItemInfo(itemId1, itemNum1), new GetItemTips.ItemInfo(itemId2, itemNum2), new GetItemTips.ItemInfo(itemId3, itemNum3) }, 3);
            Singleton<GetItemTips>.Instance.OpenPanel(false);
        }
    }

    void OnGetGoodsBtn(GameObject go)
    {
        // A disabled claim button shows a hint instead of sending. Otherwise a claim request for
        // the current card id goes to the server.
        if (!go.GetComponent<UIButton>().enabled)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("充值月卡後每日即可領取超值福利！", MSGCOLOR.Yellow);
            return;
        }

        CS_VIP_MONTHCARD_GETITEM_REQ req = new CS_VIP_MONTHCARD_GETITEM_REQ
        {
            m_UId = m_monthCardId,
        };

        SDNetGlobal.SendMessage(req);
    }

    /// <summary>
    /// Loads that fail or carry another request tag are ignored, though the loading indicator is
    /// always hidden first.
    /// </summary>
    public void OnPanelLoaded(ResLoadParams param, UnityEngine.Object obj)
    {
        sdUILoading.ActiveSmallLoadingUI(false);
        if (obj == null)
        {
            return;
        }
        if (param.info != "MonthCardPanel")
        {
            return;
        }
        m_goWndRoot = UnityEngine.Object.Instantiate(obj) as GameObject;
        // The window is parented under the UI camera and reset to unit scale at the origin so it
        // renders in UI space.
        m_goWndRoot.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_goWndRoot.transform.localScale = new Vector3(1, 1, 1);
        m_goWndRoot.transform.localPosition = new Vector3(0, 0, 0);
        m_goWndRoot.SetActive(true);

        _closeBtn = m_goWndRoot.transform.FindChild("WndFrame/topbar/btn_close").GetComponent<UIButton>();
        UIEventListener.Get(_closeBtn.gameObject).onClick = OnCloseBtn;

        _buyBtn = m_goWndRoot.transform.FindChild("MonthCard/BuyBtn").GetComponent<UIButton>();
        UIEventListener.Get(_buyBtn.gameObject).onClick = OnBuyBtn;

        _getGoodsBtn = m_goWndRoot.transform.FindChild("MonthCard/frame2/frameInnerRight/GetBtn").GetComponent<UIButton>();
        UIEventListener.Get(_getGoodsBtn.gameObject).onClick = OnGetGoodsBtn;

        _remainTime = m_goWndRoot.transform.FindChild("MonthCard/sp_npctalk/lb_npctalk1").GetComponent<UILabel>();

        _taked = m_goWndRoot.transform.FindChild("MonthCard/frame2/frameInnerRight/Taked").gameObject;
        _buyed = m_goWndRoot.transform.FindChild("MonthCard/Buyed").gameObject;

        // All widgets are cached before this call because OpenPanel and Update dereference them.
        OpenPanel();
    }

    public bool IsOpen()
    {
        return _bWndOpen;
    }

    public void ClosePanel()
    {
        // Closing before the window has ever loaded does nothing, and _bWndOpen stays as it was.
        if (m_goWndRoot == null)
            return;
        _bWndOpen = false;

        WndAni.HideWndAni(m_goWndRoot, true, "bg_grey", 0.2f);

        // The award center window hidden by OpenPanel is shown again.
        if (Singleton<AwardCenterWnd>.Instance.m_goWndRoot != null)
        {
            Singleton<AwardCenterWnd>.Instance.m_goWndRoot.SetActive(true);
        }
    }
}
