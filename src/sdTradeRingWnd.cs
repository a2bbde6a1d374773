/*
 * Drives a three-tab trading window: browsing market listings by class, managing the player's own
 * sale listings and bag, and showing a timed black market. Each tab's refresh method reads data
 * held by the sdTradeRingMgr singleton and config from sdConfDataMgr, then fills pools of cloned
 * row objects that are created on demand, never destroyed, and reset to an empty state when
 * unused. On the browse tab, the selected list in m_TradeRightShowItemInfo passes through level
 * filtering and price sorting, then into an eight-per-page slice before it reaches the rows.
 * Update polls server time against configured black market windows, keeps the countdown label
 * current and sends bursts of refresh requests when a window opens or closes. Purchases go through
 * TradeConfirm, which checks funds, ownership and bag space before BuyTradeItem_Confirm sends the
 * buy request for m_uuSelectDBID.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class sdTradeRingWnd : MonoBehaviour
{
    private GameObject m_root;
    /// <summary>
    /// Active tab as RefreshUIPanel reads it: 1 browse, 2 sale, 3 black market; any other value is
    /// stored but changes no panel.
    /// </summary>
    public int m_TabIndex = 1;

    public GameObject m_TradePnl;
    public GameObject m_SalePnl;
    public GameObject m_BlackMarketPnl;
    public GameObject m_TabTrade;
    public GameObject m_TabSale;
    public GameObject m_TabBlackMarket;
    public GameObject m_TabChildPerson;
    public GameObject m_TabChildPet;
    /// <summary>
    /// Which bag the sale tab lists, person or pet; RefreshRightBagPanel sets it and
    /// GetFinalSaleBagTable reads it through RefreshRightBagPanelByClass.
    /// </summary>
    public TradeBagType m_TabChildIndex;

    public UILabel m_SearchContent;

    //Type_Trade
    public GameObject m_BigItemSelectPnl;
    public GameObject m_BigItemSelectItem;
    /// <summary>
    /// Pool of big-class rows keyed 0..n-1 in creation order; rows are reused across refreshes, and
    /// surplus rows are blanked rather than removed.
    /// </summary>
    private Hashtable m_TradeLeftBigItemList = new Hashtable();
    public GameObject m_SmallItemSelectPnl;
    public GameObject m_SmallItemSelectItem;
    public GameObject m_SmallItemSelectArrowPnl;
    /// <summary>
    /// Pool of small-class rows, keyed and reused like the big-class pool but laid out in two
    /// columns.
    /// </summary>
    private Hashtable m_TradeRightSmallItemList = new Hashtable();

    public GameObject m_ItemTradeListPnl;
    public GameObject m_Women;
    public GameObject m_EmptyItemList;
    public GameObject m_ItemTradeListItem;
    /// <summary>
    /// Pool of listing rows for the current page; it grows to the largest page shown so far, which
    /// is at most eight rows.
    /// </summary>
    private Hashtable m_TradeRightItemList = new Hashtable();
    public GameObject m_ChoosePagePnl;

    public GameObject m_PriceSortBtn;

    public GameObject m_LevelFilterPnl;

    public bool m_BSortDown = false;
    public bool m_BNeedLevelFilter = false;
    /// <summary>
    /// Full listing set the browse tab works from before paging, either the manager's own object or
    /// a level-filtered copy; sorting writes into its array.
    /// </summary>
    HeaderProto.SMarketItems m_TradeRightShowItemInfo = new HeaderProto.SMarketItems();
    /// <summary>
    /// One-based page index into m_TradeRightShowItemInfo; CalSuitableTradeRightItemList clamps it
    /// and the page buttons move it within 1..m_TotalPage.
    /// </summary>
    private int m_CurPage = 1;
    private int m_TotalPage = 1;

    //Type_Sale
    public GameObject m_SalingLeftEmptyInfo;
    public GameObject m_SalingPnl;
    public GameObject m_SalingItem;
    public GameObject m_SalingItemArrowBar;
    private Hashtable m_SaleLeftSalingItemList = new Hashtable();
    public GameObject m_SaleBagPnl;
    public GameObject m_SaleItemlstPnl;
    public GameObject m_SaleBagItem;
    public GameObject m_SaleItemArrowBar;
    private Hashtable m_SaleRightBagItemList = new Hashtable();
    public GameObject m_BagClassFilterPnl;
    public bool m_BNeedBigClassFilter = false;
    public bool m_BNeedSmallClassFilter = false;

    //Type_BlackMarket
    public GameObject m_BlackMarketEmptyPnl;
    public GameObject m_BlackMarketHotSalePnl;
    public GameObject m_BlackMarketItem;
    public GameObject m_BlackMarketItemArrowBar;
    public GameObject m_BlackMarketFinishTime;
    DateTime FreshTime = new DateTime();
    DateTime ResultTime = new DateTime();
    /// <summary>
    /// Remaining requests in the burst sent when a black market window closes;
    /// IsBlackMarketStartTime refills it to 3 while a window is open.
    /// </summary>
    int blackMarketFinishMsgReqTimes = 3;
    /// <summary>
    /// Remaining requests in the burst sent when a window opens; IsBlackMarketFinishTime refills it
    /// to 3 while no window is open, so the two bursts alternate.
    /// </summary>
    int blackMarketStartMsgReqTimes = 3;
    /// <summary>
    /// Countdown flags: Update shows the timer only while started and not finished;
    /// CalBlackMarketFinishTime and the request bursts flip them.
    /// </summary>
    bool bIsBlackTimeFinished = false;
    bool bIsBlackTimeStarted = false;
    /// <summary>
    /// Seconds until the next request of a burst; starting at 0 makes the first request go out on
    /// the first qualifying frame, then 1.0 spaces the rest.
    /// </summary>
    float blackMarketFinishMsgReqTimeGap = 0;
    float blackMarketStartMsgReqTimeGap = 0;
    private Hashtable m_BlackMarketItemList = new Hashtable();

    /// <summary>
    /// Database ID of the listing picked for purchase; ulong.MaxValue means nothing is selected.
    /// </summary>
    public ulong m_uuSelectDBID = ulong.MaxValue;

    void Awake()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // All black market work, label and request bursts alike, happens only while the manager
        // reports the market valid and the black market panel is visible.
        if (Singleton<sdTradeRingMgr>.Instance.bBlackMarketValid)
        {
            if (m_BlackMarketPnl.activeInHierarchy)
            {
                if (m_BlackMarketFinishTime != null)
                {
                    // The live countdown shows only while a round is running; otherwise the label
                    // explains that the round has ended or is not yet open.
                    if (bIsBlackTimeFinished == false && bIsBlackTimeStarted)
                    {
                        // CalBlackMarketFinishTime can set bIsBlackTimeFinished when the time has
                        // run out or the market has left its open time, so the flag is tested
                        // again before the countdown is written.
                        string strFinishTime = CalBlackMarketFinishTime();
                        if (bIsBlackTimeFinished == false)
                        {
                            UILabel uiLb_Time = m_BlackMarketFinishTime.transform.FindChild("Label").GetComponent<UILabel>();
                            uiLb_Time.text = "本輪黑市結束剩餘時間：" + strFinishTime;
                            uiLb_Time.color = Color.green;
                        }
                        else
                        {
                            BlackMarketFinishTimeLabel();
                        }
                    }
                    else
                    {
                        BlackMarketFinishTimeLabel();
                    }

                    // The finish check runs before the start check, and each one refills the
                    // other's counter, so a window change triggers at most three requests about
                    // one second apart. Example: a window closes, so finish requests go out at 0
                    // s, about 1 s and about 2 s, and the counter then stays at 0 until the next
                    // window opens and refills it.
                    bool bCheckTime = IsBlackMarketFinishTime();
                    if (bCheckTime && blackMarketFinishMsgReqTimes > 0)
                    {
                        blackMarketFinishMsgReqTimeGap -= Time.deltaTime;
                        if (blackMarketFinishMsgReqTimeGap < 0)
                        {
                            blackMarketFinishMsgReqTimes--;
                            blackMarketFinishMsgReqTimeGap = 1.0f;
                            sdTradeRingMsg.Send_CS_BLACK_MARKET_ITEM_INFO_REQ();
                            bIsBlackTimeFinished = true;
                            bIsBlackTimeStarted = false;
                            Debug.Log("BlackMarketFinishTime" + blackMarketFinishMsgReqTimes);
                        }
                    }

                    // Opening a window also requests the market time, presumably to get a fresh
                    // finish time for the countdown, along with the item list.
                    bCheckTime = IsBlackMarketStartTime();
                    if (bCheckTime && blackMarketStartMsgReqTimes > 0)
                    {
                        blackMarketStartMsgReqTimeGap -= Time.deltaTime;
                        if (blackMarketStartMsgReqTimeGap < 0)
                        {
                            sdTradeRingMsg.Send_CS_MARKET_TIME_REQ();
                            sdTradeRingMsg.Send_CS_BLACK_MARKET_ITEM_INFO_REQ();
                            blackMarketStartMsgReqTimes--;
                            blackMarketStartMsgReqTimeGap = 1.0f;
                            bIsBlackTimeFinished = false;
                            bIsBlackTimeStarted = true;
                            Debug.Log("BlackMarketStartTime" + blackMarketStartMsgReqTimes);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Writes the between-rounds message in red: the next configured opening date and time of day,
    /// or a not-yet-open message when GetBlackMarketOpenTime returns DateTime.MaxValue.
    /// </summary>
    void BlackMarketFinishTimeLabel()
    {
        DateTime OpenTime = sdConfDataMgr.Instance().GetBlackMarketOpenTime();
        if (OpenTime != DateTime.MaxValue)
        {
            UILabel uiLb_Time = m_BlackMarketFinishTime.transform.FindChild("Label").GetComponent<UILabel>();
            uiLb_Time.text = "本輪黑市已結束,將於" + OpenTime.ToString("yyyy/MM/dd") + " " + OpenTime.TimeOfDay.ToString() + "開啟";
            uiLb_Time.color = Color.red;
        }
        else
        {
            UILabel uiLb_Time = m_BlackMarketFinishTime.transform.FindChild("Label").GetComponent<UILabel>();
            uiLb_Time.text = "黑市暫未開啟！";
            uiLb_Time.color = Color.red;
        }
    }

    /// <summary>
    /// True when the server time lies strictly inside the FreshTime..ResultTime span of any
    /// configured open-time entry, so an exact boundary counts as outside. A match also rearms the
    /// finish burst, three requests with no initial delay.
    /// </summary>
    private bool IsBlackMarketStartTime()
    {
        bool bResult = false;
        DateTime nowServerDateTime = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;
        for (int i = 0; i < sdConfDataMgr.Instance().m_BlackMarketOpenTimeDB.Count; i++)
        {
            BlackMarketOpenTimeItem Item = sdConfDataMgr.Instance().m_BlackMarketOpenTimeDB[i];
            if (nowServerDateTime > Singleton<sdTradeRingMgr>.Instance.StringToDateTime(Item.FreshTime) && nowServerDateTime < Singleton<sdTradeRingMgr>.Instance.StringToDateTime(Item.ResultTime))
            {
                blackMarketFinishMsgReqTimes = 3;
                blackMarketFinishMsgReqTimeGap = 0.0f;
                bResult = true;
                break;
            }
        }
        return bResult;
    }

    /// <summary>
    /// The inverse test: true unless the server time lies strictly inside some configured span.
    /// With an empty table it still returns true, but the start burst is rearmed only when entries
    /// exist.
    /// </summary>
    private bool IsBlackMarketFinishTime()
    {
        bool bResult = true;
        DateTime nowServerDateTime = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;
        ulong finishTime = Singleton<sdTradeRingMgr>.Instance.BlackMarketFinishTime;
        DateTime FinishDateTime = new DateTime((long)finishTime);
        DateTime OpenTime = sdConfDataMgr.Instance().GetBlackMarketOpenTime();
        for (int i = 0; i < sdConfDataMgr.Instance().m_BlackMarketOpenTimeDB.Count; i++)
        {
            BlackMarketOpenTimeItem Item = sdConfDataMgr.Instance().m_BlackMarketOpenTimeDB[i];
            if (nowServerDateTime > Singleton<sdTradeRingMgr>.Instance.StringToDateTime(Item.FreshTime) && nowServerDateTime < Singleton<sdTradeRingMgr>.Instance.StringToDateTime(Item.ResultTime))
            {
                bResult = false;
                break;
            }
        }
        if (sdConfDataMgr.Instance().m_BlackMarketOpenTimeDB.Count != 0 && bResult == true)
        {
            blackMarketStartMsgReqTimes = 3;
            blackMarketStartMsgReqTimeGap = 0.0f;
        }
        return bResult;
    }

    /// <summary>
    /// Formats the time left in the round as zero-padded HH:MM:SS and updates the countdown flags.
    /// Both timestamps are treated as milliseconds: a difference of 3,725,000 gives 3725 s, so 1
    /// hour, then 125 s gives 2 minutes and 5 s, producing "01:02:05". Hours are not capped at 24.
    /// </summary>
    string CalBlackMarketFinishTime()
    {
        string strResult = string.Empty;

        // Current server time in the same units as the manager's finish time, built from the
        // server start time plus the time elapsed since then.
        ulong manualSyncTime = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime + Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;
        ulong FinishTime = Singleton<sdTradeRingMgr>.Instance.BlackMarketFinishTime;
        ulong sec = FinishTime - manualSyncTime;
        // The subtraction is unsigned, so a finish time already passed would wrap to a huge value;
        // clamping to 0 shows 00:00:00 instead.
        if (FinishTime <= manualSyncTime)
        {
            sec = 0;
        }

        ulong totalSec = sec / 1000;
        ulong hour = totalSec / 3600;//小時剩餘
        ulong minute = 0;
        totalSec %= 3600;
        if (totalSec > 0)
        {
            minute = totalSec / 60;
            totalSec %= 60;
        }
        if (hour >= 0)
        {
            if (hour < 10)
            {
                strResult += string.Format("0{0}", hour);
            }
            else
            {
                strResult += string.Format("{0}", hour);
            }
        }
        if (minute >= 0)
        {
            if (minute < 10)
            {
                strResult += string.Format(":0{0}", minute);
            }
            else
            {
                strResult += string.Format(":{0}", minute);
            }
        }
        if (totalSec >= 0)
        {
            if (totalSec < 10)
            {
                strResult += string.Format(":0{0}", totalSec);
            }
            else
            {
                strResult += string.Format(":{0}", totalSec);
            }
        }

        // A zero remainder ends the countdown. Otherwise the manager's open-time test decides, so
        // time can remain on the clock while the round is still treated as finished.
        if (hour == 0 && minute == 0 && totalSec == 0)
        {
            bIsBlackTimeFinished = true;
            bIsBlackTimeStarted = false;
        }
        else
        {
            if (Singleton<sdTradeRingMgr>.Instance.IsBlackMarketInOpenTime())
            {
                bIsBlackTimeFinished = false;
                bIsBlackTimeStarted = true;
            }
            else
            {
                bIsBlackTimeFinished = true;
                bIsBlackTimeStarted = false;
            }
        }
        return strResult;
    }

    /// <summary>
    /// Shows the given root and always starts on the browse tab. ResetTradeUIPanel runs after the
    /// tab refresh, so any class or listing view that the refresh restored is hidden again, and the
    /// window opens on the unselected big-class list.
    /// </summary>
    public void OpenPanel(GameObject obj)
    {
        m_root = obj;
        if (m_root != null)
        {
            m_root.SetActive(true);

            m_TabIndex = (int)1;
            RefreshUIPanel(m_TabIndex);

            ResetTradeUIPanel();
        }
    }

    /// <summary>
    /// Hides the manager's window root, not m_root, with the immediate hide animation; it does
    /// nothing until OpenPanel has stored a non-null root.
    /// </summary>
    public void ClosePanel()
    {
        if (m_root != null)
        {
            WndAni.HideWndAniImm(Singleton<sdTradeRingMgr>.Instance.m_goWndRoot, false);
        }
    }

    /// <summary>
    /// Returns the browse tab to its starting state: no big class selected, big-class scroll at the
    /// top, and the small-class, listing, paging, sort, level-filter and empty-list views hidden.
    /// Each object is checked first, so unassigned references are skipped.
    /// </summary>
    private void ResetTradeUIPanel()
    {
        UnSelectAllLeftBigItemList();

        if (m_Women)
        {
            m_Women.SetActive(true);
        }

        if (m_BigItemSelectPnl)
        {
            UIScrollView uiScrollView = m_BigItemSelectPnl.GetComponent<UIScrollView>();
            uiScrollView.ResetPosition();
        }
        if (m_SmallItemSelectPnl)
        {
            m_SmallItemSelectPnl.SetActive(false);
        }
        if (m_SmallItemSelectArrowPnl)
        {
            m_SmallItemSelectArrowPnl.SetActive(false);
        }

        if (m_ItemTradeListPnl)
        {
            m_ItemTradeListPnl.SetActive(false);
        }

        if (m_ChoosePagePnl)
        {
            m_ChoosePagePnl.SetActive(false);
        }

        if (m_PriceSortBtn)
        {
            m_PriceSortBtn.SetActive(false);
        }
        if (m_LevelFilterPnl)
        {
            m_LevelFilterPnl.SetActive(false);
        }

        if (m_EmptyItemList)
        {
            m_EmptyItemList.SetActive(false);
        }
    }

    //reset tab status
    public void ResetTradeTabUIPanel()
    {
        m_TabTrade.GetComponent<sdRadioButton>().SetTextureStatus(false);
        m_TabSale.GetComponent<sdRadioButton>().SetTextureStatus(false);
        m_TabBlackMarket.GetComponent<sdRadioButton>().SetTextureStatus(false);
    }

    /// <summary>
    /// Switches tabs by showing one panel group and lighting one tab button. The sale tab requests
    /// the player's sell info from the server and always resets to the person bag. The black market
    /// tab refreshes with the data it already has, then asks for activity status.
    /// </summary>
    public void RefreshUIPanel(int tabIndex)
    {
        m_TabIndex = tabIndex;
        if (m_TabIndex == (int)1)
        {
            m_Women.SetActive(true);
            RefreshTradeUIPanel();

            m_TabTrade.GetComponent<sdRadioButton>().SetTextureStatus(true);
            m_TabSale.GetComponent<sdRadioButton>().SetTextureStatus(false);
            m_TabBlackMarket.GetComponent<sdRadioButton>().SetTextureStatus(false);
        }
        else if (m_TabIndex == (int)2)
        {
            sdTradeRingMsg.Send_CS_MARKET_ITEM_SELL_INFO_REQ();

            m_Women.SetActive(false);
            m_TabChildIndex = TradeBagType.Type_Person;
            RefreshSaleUIPanel();

            m_TabTrade.GetComponent<sdRadioButton>().SetTextureStatus(false);
            m_TabSale.GetComponent<sdRadioButton>().SetTextureStatus(true);
            m_TabBlackMarket.GetComponent<sdRadioButton>().SetTextureStatus(false);
        }
        else if (m_TabIndex == (int)3)
        {
            m_Women.SetActive(false);
            RefreshBlackMarketUIPanel();
            sdTradeRingMsg.Send_CS_GET_ACTIVITY_STATUS_REQ(13);

            m_TabTrade.GetComponent<sdRadioButton>().SetTextureStatus(false);
            m_TabSale.GetComponent<sdRadioButton>().SetTextureStatus(false);
            m_TabBlackMarket.GetComponent<sdRadioButton>().SetTextureStatus(true);
        }
    }

    /// <summary>
    /// Rebuilds the big-class list and then restores whichever right-hand view was already active.
    /// A visible listing view is rebuilt from the manager's current data, which discards any level
    /// filter or sort applied before.
    /// </summary>
    public void RefreshTradeUIPanel()
    {
        m_TradePnl.SetActive(true);
        m_SalePnl.SetActive(false);
        m_BlackMarketPnl.SetActive(false);
        m_PriceSortBtn.SetActive(false);

        m_LevelFilterPnl.SetActive(false);

        RefreshTradeLeftItemList();

        if (m_SmallItemSelectPnl.activeSelf)
        {
            m_Women.SetActive(false);
        }
        if (m_ItemTradeListPnl.activeSelf)
        {
            RefreshRightItemListBySelect();
            m_Women.SetActive(false);
        }
    }

    /// <summary>
    /// The sale tab shows the player's listings on the left and the bag selected by m_TabChildIndex
    /// on the right, with the class filter panel always visible.
    /// </summary>
    public void RefreshSaleUIPanel()
    {
        m_TradePnl.SetActive(false);
        m_SalePnl.SetActive(true);
        m_BlackMarketPnl.SetActive(false);

        m_BagClassFilterPnl.SetActive(true);
        RefreshLeftSalingPanel();
        RefreshRightBagPanel((int)m_TabChildIndex);
    }

    public void RefreshBlackMarketUIPanel()
    {
        m_TradePnl.SetActive(false);
        m_SalePnl.SetActive(false);
        m_BlackMarketPnl.SetActive(true);
        m_BlackMarketFinishTime.SetActive(true);
        RefreshBlackMarketUIItemsPanel();
    }

    /// <summary>
    /// Clears the timer label and, while the market is invalid, replaces it with the not-open
    /// message. Otherwise it only makes the timer visible, and Update fills in the text on later
    /// frames.
    /// </summary>
    public void RefreshBlackMarketFinishTime()
    {
        if (!m_BlackMarketPnl.activeInHierarchy)
        {
            return;
        }

        UILabel uiLb_Time = m_BlackMarketFinishTime.transform.FindChild("Label").GetComponent<UILabel>();
        uiLb_Time.text = string.Empty;
        if (!Singleton<sdTradeRingMgr>.Instance.bBlackMarketValid)
        {
            uiLb_Time.text = "黑市暫未開啟！";
            uiLb_Time.color = Color.red;
            return;
        }
        m_BlackMarketFinishTime.SetActive(true);
    }

    /// <summary>
    /// Spaces anywhere in the search text are removed, not just at the ends, so input made only of
    /// spaces counts as empty and gets the prompt instead of a search.
    /// </summary>
    public void SearchLeftItemByContent()
    {
        string strContent = m_SearchContent.text;
        strContent = strContent.Replace(" ", string.Empty);
        if (strContent == string.Empty)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("請輸入要查找的內容！", MSGCOLOR.Yellow);
            return;
        }

        bool bSucceed = FindLeftItemListByContent(strContent);
        if (!bSucceed)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("暫無該物品！", MSGCOLOR.Yellow);
            return;
        }
    }

    public bool FindLeftItemListByContent(string content)
    {
        bool bSucceed = false;

        return bSucceed;
    }

    /// <summary>
    /// Makes sure there is one left row per configured big class, then binds row i to big class
    /// index i and blanks any rows beyond the config count.
    /// </summary>
    public void RefreshTradeLeftItemList()
    {
        int bigclassCount = sdConfDataMgr.Instance().m_TradeRingBigClassDB.Count;
        int count = m_TradeLeftBigItemList.Count;
        if (bigclassCount > count)
        {
            bigclassCount -= count;
            for (int i = 0; i < bigclassCount; ++i)
            {
                GameObject obj = Instantiate(m_BigItemSelectItem) as GameObject;
                obj.transform.parent = m_BigItemSelectItem.transform.parent;
                obj.transform.localPosition = m_BigItemSelectItem.transform.localPosition;
                obj.transform.localScale = m_BigItemSelectItem.transform.localScale;
                Vector3 temp = obj.transform.localPosition;
                // Single column, 75 units per row: the new row's index is count, so row 3 sits 225
                // units below the template.
                temp.y = temp.y - 75 * (count);
                obj.transform.localPosition = temp;
                // Keys are sequential ints 0..n-1. The loops below enumerate them through a
                // SortedList, so entries match indices.
                m_TradeLeftBigItemList.Add(m_TradeLeftBigItemList.Count, obj.GetComponent<sdTradeRingItem>());
                count++;
            }
        }

        {
            // Rows bind in key order through the SortedList; for the later item lists this same
            // scheme of sequential keys and a sorted copy keeps the rows in their on-screen order.
            IDictionaryEnumerator enumerator = new SortedList(m_TradeLeftBigItemList).GetEnumerator();
            bigclassCount = sdConfDataMgr.Instance().m_TradeRingBigClassDB.Count;
            for (int i = 0; i < bigclassCount; ++i)
            {
                if (enumerator.MoveNext())
                {
                    sdTradeRingItem item = enumerator.Value as sdTradeRingItem;
                    item.ReflashItem(TradeMaterialType.bigTypeItem, (ulong)i);
                }
            }

            // Rows past the configured count get the empty type and the MaxValue sentinel, which
            // presumably leaves them blank or hidden; they stay in the pool for reuse.
            while (enumerator.MoveNext())
            {
                sdTradeRingItem item = enumerator.Value as sdTradeRingItem;
                item.ReflashItem(TradeMaterialType.Type_None, ulong.MaxValue);
            }
        }

        GameObject smallItemArrowBar = m_TradePnl.transform.FindChild("itemSelectWnd/ArrowBar").gameObject;
        // The scroll arrow appears only with more than six big classes.
        if (bigclassCount > 6)
        {
            smallItemArrowBar.SetActive(true);
        }
        else
        {
            smallItemArrowBar.SetActive(false);
        }
    }

    /// <summary>
    /// Enumerates the unsorted table directly, which is enough because every visited row just gets
    /// deselected; at most one row per configured big class is visited.
    /// </summary>
    public void UnSelectAllLeftBigItemList()
    {
        IDictionaryEnumerator enumerator = m_TradeLeftBigItemList.GetEnumerator();

        int index = sdConfDataMgr.Instance().m_TradeRingBigClassDB.Count;
        for (int i = 0; i < index; i++)
        {
            if (enumerator.MoveNext())
            {
                sdTradeRingItem item = enumerator.Value as sdTradeRingItem;
                item.SetSelect(false);
            }
        }
    }

    /// <summary>
    /// Clears the purchase selection as well as the row highlights. The loop runs to the full
    /// listing count, which can exceed the page-sized pool, and the extra iterations simply find no
    /// next row.
    /// </summary>
    public void UnSelectAllRightTradeItemList()
    {
        m_uuSelectDBID = ulong.MaxValue;

        IDictionaryEnumerator enumerator = m_TradeRightItemList.GetEnumerator();

        int index = m_TradeRightShowItemInfo.m_Count;
        for (int i = 0; i < index; i++)
        {
            if (enumerator.MoveNext())
            {
                sdTradeRingItem item = enumerator.Value as sdTradeRingItem;
                item.SetSelect(false);
            }
        }
    }

    /// <summary>
    /// Replaces the listing view with the small classes of the given big class. The ids come from
    /// config; row i is bound to small-class id newlist[i], and leftover rows are blanked.
    /// </summary>
    public void RefreshTradeRightSmallTypePnl(int bigClassId)
    {
        m_SmallItemSelectPnl.SetActive(true);
        m_SmallItemSelectArrowPnl.SetActive(true);
        m_ItemTradeListPnl.SetActive(false);
        m_ChoosePagePnl.SetActive(false);
        m_PriceSortBtn.SetActive(false);

        m_Women.SetActive(false);
        m_EmptyItemList.SetActive(false);
        m_LevelFilterPnl.SetActive(false);

        m_SmallItemSelectPnl.GetComponent<UIScrollView>().ResetPosition();

        List<int> newlist = sdConfDataMgr.Instance().FindSmallClassIDListByBigId(bigClassId);

        int smallclassCount = newlist.Count;
        // With no small classes for this big class, the panel is shown but its rows and arrow are
        // left as they were.
        if (smallclassCount > 0)
        {
            int count = m_TradeRightSmallItemList.Count;
            if (smallclassCount > count)
            {
                smallclassCount -= count;
                for (int i = 0; i < smallclassCount; ++i)
                {
                    GameObject obj = Instantiate(m_SmallItemSelectItem) as GameObject;
                    obj.transform.parent = m_SmallItemSelectItem.transform.parent;
                    obj.transform.localPosition = m_SmallItemSelectItem.transform.localPosition;
                    obj.transform.localScale = m_SmallItemSelectItem.transform.localScale;
                    Vector3 temp = obj.transform.localPosition;
                    // Two columns per row: a new row index of 5 gives row 2 (250 units down) and
                    // column 1 (424 units right).
                    temp.y = temp.y - 125 * (count / 2);
                    int x = count % 2 * 424;
                    temp.x += x;
                    obj.transform.localPosition = temp;
                    m_TradeRightSmallItemList.Add(m_TradeRightSmallItemList.Count, obj.GetComponent<sdTradeRingItem>());
                    count++;
                }
            }

            IDictionaryEnumerator enumerator = new SortedList(m_TradeRightSmallItemList).GetEnumerator();
            smallclassCount = newlist.Count;
            for (int i = 0; i < smallclassCount; ++i)
            {
                if (enumerator.MoveNext())
                {
                    sdTradeRingItem item = enumerator.Value as sdTradeRingItem;
                    item.ReflashItem(TradeMaterialType.smallTypeItem, (ulong)newlist[i]);
                }
            }
            while (enumerator.MoveNext())
            {
                sdTradeRingItem item = enumerator.Value as sdTradeRingItem;
                item.ReflashItem(TradeMaterialType.Type_None, ulong.MaxValue);
            }
            // The arrow is shown only when there are more than eight small classes.
            if (smallclassCount > 8)
            {
                m_SmallItemSelectArrowPnl.SetActive(true);
            }
            else
            {
                m_SmallItemSelectArrowPnl.SetActive(false);
            }
        }
    }

    public void ShowLevelFilterInfoPopPnl(bool bShow)
    {
        m_LevelFilterPnl.GetComponent<sdTradeRingLevelFilterPnl>().ShowLevelInfoPopPnl(bShow);
    }

    /// <summary>
    /// Shows the listing view for the manager's current big class. The level filter panel appears
    /// and resets only when config gives a nonzero filter type for that class. The displayed set
    /// becomes the manager's full, unfiltered list and is then paged.
    /// </summary>
    public void RefreshRightItemListBySelect()
    {
        m_SmallItemSelectPnl.SetActive(false);
        m_SmallItemSelectArrowPnl.SetActive(false);
        m_ItemTradeListPnl.SetActive(true);
        m_ChoosePagePnl.SetActive(true);
        m_PriceSortBtn.SetActive(true);

		int levelFilterType = sdConfDataMgr.Instance().FindLevelFilterTypeByBigId(Singleton<sdTradeRingMgr>.Instance.m_bigClassId);
		m_LevelFilterPnl.SetActive(false);
		if (levelFilterType != 0)
		{
            m_LevelFilterPnl.SetActive(true);
			m_LevelFilterPnl.GetComponent<sdTradeRingLevelFilterPnl> ().OpenPnl (levelFilterType);
            m_LevelFilterPnl.GetComponent<sdTradeRingLevelFilterPnl>().ResetLevelFilterPnl();
		}
        
        // This is an assignment of the manager's object, not a copy, so a later price sort
        // reorders the manager's items too.
        m_TradeRightShowItemInfo = Singleton<sdTradeRingMgr>.Instance.m_TradeItemsInfo;

        HeaderProto.SMarketItems buildingInfo = CalSuitableTradeRightItemList();
        RefreshTradeRightItemList(buildingInfo);
    }

    /// <summary>
    /// Keeps only the listings whose item template needs exactly the given level, always starting
    /// from the manager's full list, so one level filter replaces another instead of narrowing it.
    /// The first pass counts matches so the second can fill an exactly sized array. When nothing
    /// matches, the fresh SMarketItems is used as constructed, and paging then shows it as empty.
    /// </summary>
    public void FilterRightItemListByLevel(int level)
    {
        HeaderProto.SMarketItems newInfo = new HeaderProto.SMarketItems();
        if (Singleton<sdTradeRingMgr>.Instance.m_TradeItemsInfo.m_Count > 0)
        {
            int levelCount = 0;
            for (int index = 0; index < Singleton<sdTradeRingMgr>.Instance.m_TradeItemsInfo.m_Count; ++index)
            {
                HeaderProto.SMarketItem marketItem = Singleton<sdTradeRingMgr>.Instance.m_TradeItemsInfo.m_Items[index];
                if (marketItem != null)
                {
                    sdItemProperty ItemProperty = null;
                    ItemProperty = sdConfDataMgr.Instance().GetItemById(marketItem.m_TID);
                    if (ItemProperty != null)
                    {
                        if (ItemProperty.NeedLevel == level)
                        {
                            ++levelCount;
                        }
                    }
                }
            }
            if (levelCount > 0)
            {
                newInfo.m_Count = levelCount;
                newInfo.m_Items = new HeaderProto.SMarketItem[newInfo.m_Count];
                for (int index = 0, count = 0; index < Singleton<sdTradeRingMgr>.Instance.m_TradeItemsInfo.m_Count && count < levelCount; ++index)
                {
                    HeaderProto.SMarketItem marketItem = Singleton<sdTradeRingMgr>.Instance.m_TradeItemsInfo.m_Items[index];
                    if (marketItem != null)
                    {
                        sdItemProperty ItemProperty = null;
                        ItemProperty = sdConfDataMgr.Instance().GetItemById(marketItem.m_TID);
                        if (ItemProperty != null)
                        {
                            if (ItemProperty.NeedLevel == level)
                            {
                                newInfo.m_Items[count] = marketItem;
                                ++count;
                            }
                        }
                    }
                }
            }
        }

        m_TradeRightShowItemInfo = newInfo;

        HeaderProto.SMarketItems buildingInfo = CalSuitableTradeRightItemList();
        RefreshTradeRightItemList(buildingInfo);
    }

    /// <summary>
    /// Wraps the displayed listings in a table keyed 0..m_Count-1 so their values can be copied
    /// into an ArrayList for sorting.
    /// </summary>
    public Hashtable GetTradeTotalItemList()
    {
        Hashtable ItemsTable = new Hashtable();
        for (int i = 0; i < m_TradeRightShowItemInfo.m_Count; ++i)
        {
            ItemsTable[i] = m_TradeRightShowItemInfo.m_Items[i];
        }
        return ItemsTable;
    }

    /// <summary>
    /// Sorts the displayed listings by price using the comparer chosen by m_BSortDown, writes them
    /// back into the same array and redraws the current page. Order in the intermediate table does
    /// not matter, because the sort sets the final order.
    /// </summary>
    public void SortRightItemListByPrice()
    {
        Hashtable ItemsTable = null;
        ItemsTable = GetTradeTotalItemList();

        ArrayList akeys = new ArrayList(ItemsTable.Values);
        if (akeys != null)
        {
            if (m_BSortDown)
            {
                akeys.Sort(new TradeRingItemPriceSortDown());
            }
            else
            {
                akeys.Sort(new TradeRingItemPriceSortUp());
            }
        }

        for (int index = 0; index < m_TradeRightShowItemInfo.m_Count; ++index)
        {
            m_TradeRightShowItemInfo.m_Items[index] = akeys[index] as HeaderProto.SMarketItem;
        }

        HeaderProto.SMarketItems buildingInfo = CalSuitableTradeRightItemList();
        RefreshTradeRightItemList(buildingInfo);
    }

    /// <summary>
    /// Moves forward one page and redraws. On the last page the increment is undone and nothing is
    /// redrawn; PrePageRightItemList does the same at page 1.
    /// </summary>
    public void NextPageRightItemList()
    {
        ++m_CurPage;
        if (m_CurPage > m_TotalPage)
        {
            --m_CurPage;
            return;
        }
        HeaderProto.SMarketItems buildingInfo = CalSuitableTradeRightItemList();
        RefreshTradeRightItemList(buildingInfo);
    }

    public void PrePageRightItemList()
    {
        --m_CurPage;
        if (m_CurPage < 1)
        {
            ++m_CurPage;
            return;
        }
        HeaderProto.SMarketItems buildingInfo = CalSuitableTradeRightItemList();
        RefreshTradeRightItemList(buildingInfo);
    }

    public void RefreshRightPagePnl()
    {
        UILabel temp = m_ChoosePagePnl.transform.FindChild("CountInput/Label").GetComponent<UILabel>();
        temp.text = m_CurPage.ToString() + "/" + m_TotalPage.ToString();
    }

    /// <summary>
    /// Cuts the displayed listings into pages of eight, shows or hides the empty-list marker,
    /// updates the page label and returns the current page's listings. Example: 19 listings give
    /// (19 + 7) / 8 = 3 pages, and page 3 starts at index 16 and holds 3 items.
    /// </summary>
    private HeaderProto.SMarketItems CalSuitableTradeRightItemList()
    {
        int rightItemCount = 8;

        HeaderProto.SMarketItems newTradeRightItemInfo = new HeaderProto.SMarketItems();
        if (m_TradeRightShowItemInfo.m_Count <= 0)
        {
            m_EmptyItemList.SetActive(true);
        }
        else
        {
            m_EmptyItemList.SetActive(false);
        }

        // Eight or fewer listings always show as a single page and reset the current page to 1.
        // Larger lists keep m_CurPage as it is, pulled back to the last page when the list has
        // shrunk below it.
        if (m_TradeRightShowItemInfo.m_Count <= rightItemCount)
        {
            // The short list is returned as the same object, not a copied slice.
            newTradeRightItemInfo = m_TradeRightShowItemInfo;
            m_CurPage = 1;
            m_TotalPage = 1;
        }
        else
        {
            m_TotalPage = (m_TradeRightShowItemInfo.m_Count + rightItemCount - 1) / rightItemCount;
            // A shorter list after filtering can leave the current page past the end, so it is
            // clamped to the last page.
            if (m_CurPage > m_TotalPage)
            {
                m_CurPage = m_TotalPage;
            }
            int beginCount = (m_CurPage - 1) * rightItemCount;
            int endCount = beginCount + rightItemCount;

            newTradeRightItemInfo.m_Count = m_TradeRightShowItemInfo.m_Count - beginCount;
            if (newTradeRightItemInfo.m_Count > rightItemCount)
            {
                newTradeRightItemInfo.m_Count = rightItemCount;
            }

            newTradeRightItemInfo.m_Items = new HeaderProto.SMarketItem[newTradeRightItemInfo.m_Count];

            int recordCount = 0;
            // Both bounds are needed: endCount limits the copy to one page, and the listing count
            // stops it early on the final, partial page.
            while (beginCount < m_TradeRightShowItemInfo.m_Count && beginCount < endCount)
            {
                newTradeRightItemInfo.m_Items[recordCount] = m_TradeRightShowItemInfo.m_Items[beginCount];
                ++beginCount;
                ++recordCount;
            }
        }
        RefreshRightPagePnl();

        return newTradeRightItemInfo;
    }

    /// <summary>
    /// Binds page rows to the given listings by their m_UID and blanks the rest. A null argument
    /// leaves every row untouched.
    /// </summary>
    public void RefreshTradeRightItemList(HeaderProto.SMarketItems m_Info = null)
    {
        int count = 0;
        if (m_Info == null)
        {
            count = 0;
        }
        else
        {
            count = m_Info.m_Count;
            int oldcount = m_TradeRightItemList.Count;
            if (count > oldcount)
            {
                count -= oldcount;
                for (int i = 0; i < count; ++i)
                {
                    GameObject obj = Instantiate(m_ItemTradeListItem) as GameObject;
                    obj.transform.parent = m_ItemTradeListItem.transform.parent;
                    obj.transform.localPosition = m_ItemTradeListItem.transform.localPosition;
                    obj.transform.localScale = m_ItemTradeListItem.transform.localScale;
                    Vector3 temp = obj.transform.localPosition;
                    // Two columns 426 units apart, rows 125 units apart, placed from the pool
                    // index the same way as the small-class grid.
                    temp.y = temp.y - 125 * (oldcount / 2);
                    int x = oldcount % 2 * 426;
                    temp.x += x;
                    obj.transform.localPosition = temp;
                    m_TradeRightItemList.Add(m_TradeRightItemList.Count, obj.GetComponent<sdTradeRingItem>());
                    oldcount++;
                }
            }

            IDictionaryEnumerator enumerator = new SortedList(m_TradeRightItemList).GetEnumerator();
            count = m_Info.m_Count;
            for (int i = 0; i < count; ++i)
            {
                if (enumerator.MoveNext())
                {
                    sdTradeRingItem item = enumerator.Value as sdTradeRingItem;
                    HeaderProto.SMarketItem marketItem = m_Info.m_Items[i];
                    item.ReflashItem(TradeMaterialType.tradeRightItem, marketItem.m_UID);
                }
            }

            while (enumerator.MoveNext())
            {
                sdTradeRingItem item = enumerator.Value as sdTradeRingItem;
                item.ReflashItem(TradeMaterialType.Type_None, ulong.MaxValue);
            }
        }
    }

    /// <summary>
    /// Draws the player's active listings and a "[current/max]" counter. The counter turns red once
    /// the count reaches the maxTradeSaledItemCount config value and is left unchanged when that
    /// key is absent. Row i is bound by its index into the manager's selling list, not by an item
    /// id.
    /// </summary>
    public void RefreshLeftSalingPanel()
    {
        HeaderProto.SMarketItems m_Info = Singleton<sdTradeRingMgr>.Instance.m_SalingItemsInfo;
        int count = m_Info.m_Count;

        GameObject salingCountObj = m_SalePnl.transform.FindChild("SalingCount").gameObject;

        int maxCount = 0;
        sdHashtable configTable = sdConfDataMgr.Instance().GetTable("config");
        if (configTable.ContainsKey("maxTradeSaledItemCount"))
        {
            sdHashtable temp = configTable["maxTradeSaledItemCount"] as sdHashtable;
            string strValue = temp["value"].ToString();
            // int.Parse throws on a config value that is not an integer.
            maxCount = int.Parse(strValue);
            salingCountObj.GetComponent<UILabel>().text = "[" + count.ToString() + "/" + maxCount.ToString() + "]";
            salingCountObj.GetComponent<UILabel>().color = Color.green;
            if (count >= maxCount)
            {
                salingCountObj.GetComponent<UILabel>().color = Color.red;
            }
        }

        if (m_Info == null || count == 0)
        {
            count = 0;
            m_SalingLeftEmptyInfo.SetActive(true);
            m_SalingPnl.SetActive(false);
        }
        else
        {
            count = m_Info.m_Count;
            m_SalingLeftEmptyInfo.SetActive(false);
            m_SalingPnl.SetActive(true);

            int oldcount = m_SaleLeftSalingItemList.Count;
            if (count > oldcount)
            {
                count -= oldcount;
                for (int i = 0; i < count; ++i)
                {
                    GameObject obj = Instantiate(m_SalingItem) as GameObject;
                    obj.transform.parent = m_SalingItem.transform.parent;
                    obj.transform.localPosition = m_SalingItem.transform.localPosition;
                    obj.transform.localScale = m_SalingItem.transform.localScale;
                    Vector3 temp = obj.transform.localPosition;
                    // Single column, 145 units per listing row.
                    temp.y = temp.y - 145 * oldcount;
                    obj.transform.localPosition = temp;
                    m_SaleLeftSalingItemList.Add(m_SaleLeftSalingItemList.Count, obj.GetComponent<sdTradeRingItem>());
                    oldcount++;
                }
            }

            IDictionaryEnumerator enumerator = new SortedList(m_SaleLeftSalingItemList).GetEnumerator();
            count = m_Info.m_Count;
            for (int i = 0; i < count; ++i)
            {
                if (enumerator.MoveNext())
                {
                    sdTradeRingItem item = enumerator.Value as sdTradeRingItem;
                    item.ReflashItem(TradeMaterialType.saleLeftItem, (ulong)i);
                }
            }

            while (enumerator.MoveNext())
            {
                sdTradeRingItem item = enumerator.Value as sdTradeRingItem;
                item.ReflashItem(TradeMaterialType.Type_None, ulong.MaxValue);
            }

            // The arrow shows when there are more than three listings, and the scroll view goes
            // back to the top on each refresh.
            if (count > 3)
            {
                m_SalingItemArrowBar.SetActive(true);
            }
            else
            {
                m_SalingItemArrowBar.SetActive(false);
            }

            if (m_SalingPnl)
            {
                UIScrollView uiScrollView = m_SalingPnl.transform.FindChild("itemlstpanel").GetComponent<UIScrollView>();
                uiScrollView.ResetPosition();
            }
        }
    }

    public void ShowBagBigClassFilterInfoPopPnl(bool bShow)
    {
        m_BagClassFilterPnl.GetComponent<sdTradeRingBagClassFilterPnl>().ShowBigClassInfoPopPnl(bShow);
    }

    public void ShowBagSmallClassFilterInfoPopPnl(bool bShow)
    {
        m_BagClassFilterPnl.GetComponent<sdTradeRingBagClassFilterPnl>().ShowSmallClassInfoPopPnl(bShow);
    }

    /// <summary>
    /// Selects the person or pet bag, reopens the class filter for that bag type and rebuilds the
    /// grid. It then lights the sale tab unless the black market or browse tab button reports
    /// itself active.
    /// </summary>
    public void RefreshRightBagPanel(int tabIndex)
    {
        m_TabChildIndex = (TradeBagType)tabIndex;
        m_BagClassFilterPnl.GetComponent<sdTradeRingBagClassFilterPnl>().OpenPnl(tabIndex);
        if (m_TabChildIndex == TradeBagType.Type_Person)
        {
            m_TabChildPerson.GetComponent<sdRadioButton>().SetTextureStatus(true);
            m_TabChildPet.GetComponent<sdRadioButton>().SetTextureStatus(false);
        }
        else if (m_TabChildIndex == TradeBagType.Type_Pet)
        {
            m_TabChildPerson.GetComponent<sdRadioButton>().SetTextureStatus(false);
            m_TabChildPet.GetComponent<sdRadioButton>().SetTextureStatus(true);
        }

        RefreshRightBagPanelByClass();

        if (!m_TabBlackMarket.GetComponent<sdRadioButton>().isActive && !m_TabTrade.GetComponent<sdRadioButton>().isActive)
        {
            m_TabTrade.GetComponent<sdRadioButton>().SetTextureStatus(false);
            m_TabSale.GetComponent<sdRadioButton>().SetTextureStatus(true);
            m_TabBlackMarket.GetComponent<sdRadioButton>().SetTextureStatus(false);
        }
    }

    /// <summary>
    /// Fills a seven-column bag grid with the sellable items that pass the current class filters,
    /// sorted by TradeSaledBagSort, and pads it with blank cells.
    /// </summary>
    public void RefreshRightBagPanelByClass()
    {
        m_SaleItemlstPnl.GetComponent<UIScrollView>().ResetPosition();

        Hashtable temp = GetFinalSaleBagTable((int)m_TabChildIndex, m_BagClassFilterPnl.GetComponent<sdTradeRingBagClassFilterPnl>().m_SelectBigClassID, m_BagClassFilterPnl.GetComponent<sdTradeRingBagClassFilterPnl>().m_SelectSmallClassID);
        int count = temp.Count;
        int blacknum = 0;

        // Pads to at least two full rows, otherwise to a whole number of rows. For example, 5
        // items give 14 cells with 9 blank, and 17 items give 17 % 7 = 3, so 4 blanks make 21
        // cells.
        if (count < 14)
        {
            blacknum = 14 - count;
            count = 14;
        }
        else
        {
            int wordcount = count % 7;
            if (wordcount > 0)
            {
                blacknum = 7 - wordcount;
            }
            count += blacknum;
        }

        int oldcount = m_SaleRightBagItemList.Count;
        if (count > oldcount)
        {
            count -= oldcount;
            for (int i = 0; i < count; ++i)
            {
                GameObject obj = Instantiate(m_SaleBagItem) as GameObject;
                obj.transform.parent = m_SaleBagItem.transform.parent;
                obj.transform.localPosition = m_SaleBagItem.transform.localPosition;
                obj.transform.localScale = m_SaleBagItem.transform.localScale;
                Vector3 tempObj = obj.transform.localPosition;
                // Seven cells per row, 122 units apart horizontally and 110 units between rows.
                tempObj.y = tempObj.y - 110 * (oldcount / 7);
                int x = oldcount % 7 * 122;
                tempObj.x += x;
                obj.transform.localPosition = tempObj;
                m_SaleRightBagItemList.Add(m_SaleRightBagItemList.Count, obj.GetComponent<sdTradeRingItem>());
                oldcount++;
            }
        }

        IDictionaryEnumerator enumerator = new SortedList(m_SaleRightBagItemList).GetEnumerator();

        ArrayList akeys = new ArrayList(temp.Values);
        if (akeys != null)
        {
            akeys.Sort(new TradeSaledBagSort());
            // The pool now holds at least the padded count, which is never below the item count,
            // so each sorted item finds a row. Rows are bound by the item's instanceID.
            foreach (sdGameItem item in akeys)
            {
                enumerator.MoveNext();
                if (enumerator == null)
                {
                    break;
                }
                sdTradeRingItem tradeItem = enumerator.Value as sdTradeRingItem;

                if (m_TabChildIndex == TradeBagType.Type_Person)
                {
                    tradeItem.ReflashItem(TradeMaterialType.saleBagPersonItem, item.instanceID);
                }
                else if (m_TabChildIndex == TradeBagType.Type_Pet)
                {
                    tradeItem.ReflashItem(TradeMaterialType.saleBagPetItem, item.instanceID);
                }
            }
        }

        // Leftover cells get the MaxValue sentinel so that they show as empty bag slots.
        while (enumerator.MoveNext())
        {
            sdTradeRingItem item = enumerator.Value as sdTradeRingItem;
            item.ReflashItem(TradeMaterialType.saleBagPetItem, ulong.MaxValue);
        }

        if (count > 28)
        {
            m_SaleItemArrowBar.SetActive(true);
        }
        else
        {
            m_SaleItemArrowBar.SetActive(false);
        }
    }

    /// <summary>
    /// Builds the sellable set for one bag type, keyed by the source database's own keys, and
    /// returns null for an unknown type. An item qualifies when it is not in the equipped bag
    /// index, has a positive count, has a template in the trade-ring item list and its trade-ring
    /// entry is marked valid.
    /// </summary>
    public Hashtable GetFinalSaleBagTable(int type, int bigClass, int smallClass)
    {
        PanelType bagIndex = PanelType.Panel_Equip;
        Hashtable newSaledBagItemsTable = new Hashtable();

        List<int> ringItemIDList = sdConfDataMgr.Instance().GetTradeRingItemIDList();

        if (type == (int)TradeBagType.Type_Person)
        {
            foreach (DictionaryEntry de in Singleton<sdGameItemMgr>.Instance.itemDB)
            {
                sdGameItem item = (sdGameItem)de.Value;
                if (item.bagIndex != (int)bagIndex && item.count > 0)
                {
                    int itemtemplateID = item.templateID;

                    if (ringItemIDList.Contains(itemtemplateID))
                    {
                        TradeRingItem RingItem = sdConfDataMgr.Instance().GetTradeRingItemByID(itemtemplateID);
                        int itemBigClassID = Singleton<sdTradeRingMgr>.Instance.GetItemBigClassIDByClass(RingItem.iClass.ToString());
                        int itemSmallClassID = Singleton<sdTradeRingMgr>.Instance.GetItemSmallClassIDByClass(RingItem.iClass.ToString());
                        if (RingItem != null && RingItem.iIsValid)
                        {
                            // Class filtering works on ids, with 0 meaning "any": 0/0 keeps
                            // everything, big only matches the big class, and big plus small must
                            // match both. A small class set without a big class is logged as an
                            // error and keeps nothing.
                            if (bigClass == 0 && smallClass == 0)
                            {
                                newSaledBagItemsTable[de.Key] = item;
                            }
                            else if (bigClass != 0 && smallClass == 0)
                            {
                                if (itemBigClassID == bigClass)
                                {
                                    newSaledBagItemsTable[de.Key] = item;
                                }
                            }
                            else if (bigClass != 0 && smallClass != 0)
                            {
                                if (itemBigClassID == bigClass && itemSmallClassID == smallClass)
                                {
                                    newSaledBagItemsTable[de.Key] = item;
                                }
                            }
                            else if (bigClass == 0 && smallClass != 0)
                            {
                                Debug.LogError("交易篩選物品失敗！！！");
                            }
                        }
                    }
                }
            }
        }
        else if (type == (int)TradeBagType.Type_Pet)
        {
            // Same selection and filtering as the person branch, but drawn from the pet database.
            foreach (DictionaryEntry de in Singleton<sdNewPetMgr>.Instance.petItemDB)
            {
                sdGamePetItem item = (sdGamePetItem)de.Value;
                if (item.bagIndex != (int)bagIndex && item.count > 0)
                {
                    int itemtemplateID = item.templateID;
                    if (ringItemIDList.Contains(itemtemplateID))
                    {
                        TradeRingItem RingItem = sdConfDataMgr.Instance().GetTradeRingItemByID(itemtemplateID);
                        int itemBigClassID = Singleton<sdTradeRingMgr>.Instance.GetItemBigClassIDByClass(RingItem.iClass.ToString());
                        int itemSmallClassID = Singleton<sdTradeRingMgr>.Instance.GetItemSmallClassIDByClass(RingItem.iClass.ToString());

                        if (RingItem != null && RingItem.iIsValid)
                        {
                            if (bigClass == 0 && smallClass == 0)
                            {
                                newSaledBagItemsTable[de.Key] = item;
                            }
                            else if (bigClass != 0 && smallClass == 0)
                            {
                                if (itemBigClassID == bigClass)
                                {
                                    newSaledBagItemsTable[de.Key] = item;
                                }
                            }
                            else if (bigClass != 0 && smallClass != 0)
                            {
                                if (itemBigClassID == bigClass && itemSmallClassID == smallClass)
                                {
                                    newSaledBagItemsTable[de.Key] = item;
                                }
                            }
                            else if (bigClass == 0 && smallClass != 0)
                            {
                                Debug.LogError("交易篩選物品失敗！！！");
                            }
                        }
                    }
                }
            }
        }
        else
        {
            return null;
        }

        return newSaledBagItemsTable;
    }

    /// <summary>
    /// Shows the empty view when the market is invalid or has no items; otherwise it fills a grid
    /// of black market items, each bound by its index in the manager's list.
    /// </summary>
    public void RefreshBlackMarketUIItemsPanel()
    {
        HeaderProto.SBlackMarketItems m_Info = Singleton<sdTradeRingMgr>.Instance.m_BlackMarketItemsInfo;
        int count = m_Info.m_Count;
        if (m_Info == null || count == 0 || !Singleton<sdTradeRingMgr>.Instance.bBlackMarketValid)
        {
            count = 0;
            m_BlackMarketEmptyPnl.SetActive(true);
            m_BlackMarketHotSalePnl.SetActive(false);
        }
        else
        {
            count = m_Info.m_Count;
            m_BlackMarketEmptyPnl.SetActive(false);
            m_BlackMarketHotSalePnl.SetActive(true);

            int oldcount = m_BlackMarketItemList.Count;
            if (count > oldcount)
            {
                count -= oldcount;
                for (int i = 0; i < count; ++i)
                {
                    GameObject obj = Instantiate(m_BlackMarketItem) as GameObject;
                    obj.transform.parent = m_BlackMarketItem.transform.parent;
                    obj.transform.localPosition = m_BlackMarketItem.transform.localPosition;
                    obj.transform.localScale = m_BlackMarketItem.transform.localScale;
                    Vector3 temp = obj.transform.localPosition;
                    // Three columns 415 units apart, with 280 units between rows; the arrow
                    // appears past six items.
                    temp.y = temp.y - 280 * (oldcount / 3);
                    int x = oldcount % 3 * 415;
                    temp.x += x;
                    obj.transform.localPosition = temp;
                    m_BlackMarketItemList.Add(m_BlackMarketItemList.Count, obj.GetComponent<sdTradeRingItem>());
                    oldcount++;
                }
            }

            IDictionaryEnumerator enumerator = new SortedList(m_BlackMarketItemList).GetEnumerator();
            count = m_Info.m_Count;
            for (int i = 0; i < count; ++i)
            {
                if (enumerator.MoveNext())
                {
                    sdTradeRingItem item = enumerator.Value as sdTradeRingItem;
                    item.ReflashItem(TradeMaterialType.blackMTItem, (ulong)i);
                }
            }

            while (enumerator.MoveNext())
            {
                sdTradeRingItem item = enumerator.Value as sdTradeRingItem;
                item.ReflashItem(TradeMaterialType.Type_None, ulong.MaxValue);
            }

            if (count > 6)
            {
                m_BlackMarketItemArrowBar.SetActive(true);
            }
            else
            {
                m_BlackMarketItemArrowBar.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Runs the purchase checks in order: the listing still exists, the player can afford it, it is
    /// not one of the player's own listings, and the purchase fits the bags. Any failure stops the
    /// purchase, and all but the bag-space check show a message here. Gold purchases buy
    /// immediately; both diamond types first ask for confirmation with BuyTradeItem_Confirm as the
    /// OK callback. A cost type outside these three passes the checks but does nothing.
    /// </summary>
    public void TradeConfirm()
    {
        HeaderProto.SMarketItem m_temp = Singleton<sdTradeRingMgr>.Instance.GetTradeMarketItemByDBID(m_uuSelectDBID);
        if (m_temp != null)
        {
            HeaderProto.ECostType costType = (HeaderProto.ECostType)m_temp.m_PType;
            // The price is cast to uint for the money check.
            bool bSucceed = Singleton<sdUICharacter>.Instance.CheckMoney(costType, (uint)m_temp.m_Price);
            string strMessage = string.Empty;
            if (!bSucceed)
            {
                if (costType == HeaderProto.ECostType.ECostType_Cash)
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("鑽石不足！", MSGCOLOR.Red);
                }
                else if (costType == HeaderProto.ECostType.ECostType_Cash_Only)
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("流通鑽石不足！", MSGCOLOR.Red);
                }
                else if (costType == HeaderProto.ECostType.ECostType_Money)
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("金幣不足！", MSGCOLOR.Red);
                }
                return;
            }

            if (Singleton<sdTradeRingMgr>.Instance.IsItemInSellingList(m_uuSelectDBID))
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("不能購買自己售賣的商品！", MSGCOLOR.Yellow);
                return;
            }

            if (!Singleton<sdTradeRingMgr>.Instance.IsCanBuyProductsToBags(m_uuSelectDBID))
            {
                return;
            }

            if (costType == HeaderProto.ECostType.ECostType_Cash)
            {
                strMessage = "鑽石";
                Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("確認花費[FFEE00]" + m_temp.m_Price + strMessage + "[FFFFFF]購買該物品嗎？", BuyTradeItem_Confirm, null, 0, -710);
            }
            else if (costType == HeaderProto.ECostType.ECostType_Cash_Only)
            {
                strMessage = "流通鑽石";
                Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("確認花費[FFEE00]" + m_temp.m_Price + strMessage + "[FFFFFF]購買該物品嗎？", BuyTradeItem_Confirm, null, 0, -710);
            }
            else if (costType == HeaderProto.ECostType.ECostType_Money)
            {
                BuyTradeItem_Confirm();
            }
        }
    }

    /// <summary>
    /// Looks the listing up again when the confirmation is accepted, so it acts on whatever
    /// m_uuSelectDBID holds at that moment, and it sends nothing if that listing has gone. The
    /// request carries the listing's price, price type, count and template id as the client last
    /// saw them.
    /// </summary>
    void BuyTradeItem_Confirm()
    {
        HeaderProto.SMarketItem m_temp = Singleton<sdTradeRingMgr>.Instance.GetTradeMarketItemByDBID(m_uuSelectDBID);
        if (m_temp != null)
        {
            sdTradeRingMsg.Send_CS_MARKET_ITEM_BUY_REQ(m_uuSelectDBID, m_temp.m_Price, m_temp.m_PType, m_temp.m_Count, m_temp.m_TID);
        }
    }
}
