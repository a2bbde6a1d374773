/*
 * Drives the week-card window: it keeps the server's week-card record, decides whether today's
 * reward can be claimed, and shows the remaining claimable days along with the buy, claim and
 * claimed states. RefreshWeekCard fills _monthCardInfos from a server notice. Update reads that
 * map at most once a second, sets m_dirt through CheckMonthCardInfo and, while the window is open,
 * rebuilds the button states. OpenPanel requests the prefab on first use, and OnPanelLoaded caches
 * the widgets and calls OpenPanel again to fill the award icons from config. Daily limits roll
 * over at hour 4 rather than at midnight.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Collections.Specialized;


/************************************************
 * 周卡窗口
 ************************************************/

public class WeekCardPanel : Singleton<WeekCardPanel>
{
    /// <summary>
    /// Set by CheckMonthCardInfo on each throttled Update pass: true when the stored card has never
    /// been claimed or an hour-4 boundary has passed since the last claim; false otherwise,
    /// including when no card is held.
    /// </summary>
    public bool m_dirt = false;

    /// <summary>
    /// Maps an icon button to the item id that OnGoodsBtn shows a tip for; OnGoodsBtn indexes it
    /// directly, so a button missing from the map throws KeyNotFoundException.
    /// </summary>
    Dictionary<GameObject, int> _monthCardGoods = new Dictionary<GameObject, int>();

    /// <summary>
    /// Used as the config key for the award items, as the lookup key in Update and as the uid in
    /// the claim request; RefreshWeekCard stores entries under the literal 4, so Update's lookup
    /// only finds the entry while this stays 4.
    /// </summary>
    public int m_weekCardId = 4;
    /// <summary>
    /// Shown as the count of item 99 in the first award slot and passed to the Tencent pay call.
    /// </summary>
    public int m_cashNum = 0;
    public string m_productCode = string.Empty;


    /// <summary>
    /// Null until OnPanelLoaded instantiates the prefab; OpenPanel and ClosePanel both branch on
    /// it.
    /// </summary>
    public GameObject m_goWndRoot = null;
    /// <summary>
    /// Set at the start of OpenPanel, even before the prefab has loaded, and cleared by ClosePanel;
    /// Update touches widgets only while it is true.
    /// </summary>
    bool _bWndOpen = false;	//窗口是否已打开

    /// <summary>
    /// Widget references cached by OnPanelLoaded; they stay null until then, which is why Update
    /// checks _getGoodsBtn and _remainTime before using any of them.
    /// </summary>
    UIButton _closeBtn = null;
    UIButton _buyBtn = null;
    UIButton _getGoodsBtn = null;
    GameObject _taked = null;
    GameObject _buyed = null;
    UILabel _remainTime = null;

    /// <summary>
    /// Holds at most one entry, keyed 4, because RefreshWeekCard adds nothing else; an empty map
    /// means no week card is held.
    /// </summary>
    Dictionary<int, HeaderProto.MonthCardInfo> _monthCardInfos = new Dictionary<int, HeaderProto.MonthCardInfo>();
    
    /// <summary>
    /// Items of class 101 open the pet tip with the item's Expend value, and any other item opens a
    /// temporary item tip by id; an id with no config does nothing.
    /// </summary>
    void OnGoodsBtn (GameObject go)
    {
        int eItemID = _monthCardGoods[go];
        sdItemProperty itemProperty = sdConfDataMgr.Instance().GetItemById(eItemID);
        if (itemProperty != null)
        {
            int itemType = itemProperty.Class;
            if(itemType == 101)
            {
                Singleton<sdUIPetControl>.Instance.ActivePetBigTipPnl(null, (uint)itemProperty.Expend, 0, 1, 0);
            }
            else
            {
                Singleton<sdUICharacter>.Instance.ShowTip(TipType.TempItem, (ulong)eItemID);
            }
        }
    }

    /// <summary>
    /// Fills one award icon under root and returns its button. idx 0 uses the
    /// frame1/frameInner/icon nodes, and any other idx builds a numbered path, so idx 2 resolves
    /// frame2/frameInnerLeft/icon2 and its Num, GiftName, iconBtn and Quality children. The
    /// button's click goes to OnGoodsBtn, and the item quality tints the frame sprite and the name
    /// label when the item config exists.
    /// </summary>
    GameObject RefreshMonthCardGoods(int itemId, int itemNum, int idx, GameObject root)
    {
        if(idx == 0)
        {
            Singleton<AwardCenterWnd>.Instance.RefreshItemIcon(itemId, itemNum, root.transform.FindChild("frame1/frameInner/icon").gameObject, root.transform.FindChild("frame1/frameInner/icon/Num").gameObject, root.transform.FindChild("frame1/frameInner/icon/GiftName").gameObject);                   
        }
        else
        {
            Singleton<AwardCenterWnd>.Instance.RefreshItemIcon(itemId, itemNum, root.transform.FindChild("frame2/frameInnerLeft/icon" + idx.ToString()).gameObject, root.transform.FindChild("frame2/frameInnerLeft/icon" + idx.ToString() + "/Num").gameObject, root.transform.FindChild("frame2/frameInnerLeft/icon" + idx.ToString() + "/GiftName").gameObject);                   
        }
        

        GameObject objBtn = null;
        if(idx == 0)
        {
            objBtn = root.transform.FindChild("frame1/frameInner/icon/iconBtn").gameObject;
            UIEventListener.Get(objBtn).onClick = OnGoodsBtn;
        }
        else
        {
            objBtn = root.transform.FindChild("frame2/frameInnerLeft/icon" + idx.ToString() + "/iconBtn").gameObject;
            UIEventListener.Get(objBtn).onClick = OnGoodsBtn;
        }


        sdItemProperty itemProperty = sdConfDataMgr.Instance().GetItemById(itemId);
        if (itemProperty != null)
        {
            if(idx == 0)
            {
                root.transform.FindChild("frame1/frameInner/icon/Quality").GetComponent<UISprite>().color = sdConfDataMgr.Instance().GetItemQuilityColor(itemProperty.Quility);
                root.transform.FindChild("frame1/frameInner/icon/GiftName").GetComponent<UILabel>().color = sdConfDataMgr.Instance().GetItemQuilityColor(itemProperty.Quility);
            }
            else
            {
                root.transform.FindChild("frame2/frameInnerLeft/icon" + idx.ToString() + "/Quality").GetComponent<UISprite>().color = sdConfDataMgr.Instance().GetItemQuilityColor(itemProperty.Quility);
                root.transform.FindChild("frame2/frameInnerLeft/icon" + idx.ToString() + "/GiftName").GetComponent<UILabel>().color = sdConfDataMgr.Instance().GetItemQuilityColor(itemProperty.Quility);        
            }           
        }
        
        
        
        return objBtn;
    }

    // Use this for initialization
    void Start ()
    {
    }

    /// <summary>
    /// Rebuilds the card map from a server notice, reading the first m_MonthCardCount records and
    /// keeping only those whose uid is 4; Dictionary.Add throws if the notice holds two such
    /// records.
    /// </summary>
    public void RefreshWeekCard(CliProto.SC_VIP_MONTHCARD_NTF netMsg)
    {
        Singleton<WeekCardPanel>.Instance._monthCardInfos.Clear();
        for (int i = 0; i < netMsg.m_MonthCardCount; ++i)
        {
            if (netMsg.m_MonthCardInfos[i].m_UId == 4)
            {
                Singleton<WeekCardPanel>.Instance._monthCardInfos.Add(netMsg.m_MonthCardInfos[i].m_UId, netMsg.m_MonthCardInfos[i]);
            }
        }
    }

	/// <summary>
	/// True once RefreshWeekCard has kept a record, without checking the remaining days.
	/// </summary>
	public bool IsBuyWeekCard()
	{
		if(_monthCardInfos.Count <= 0)
		{
			return false;
		}

		return true;
	}

    /// <summary>
    /// Decides m_dirt by comparing the last claim time against the hour-4 boundary, and treats a
    /// zero claim time as never claimed. On the same day of year, only a claim before 4:00 checked
    /// at or after 4:00 counts as a new day: a 02:00 claim checked at 05:00 gives true, and a 05:00
    /// claim checked at 23:00 stays false. Key 4 is read directly, which matches what
    /// RefreshWeekCard stores.
    /// </summary>
    void CheckMonthCardInfo()
    {
        if (_monthCardInfos.Count <= 0)
        {
            m_dirt = false;
        }
        else
        {
            HeaderProto.MonthCardInfo info = _monthCardInfos[4];
            if (info != null)
            {
                DateTime now = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;
                if(info.m_UTm == 0)
                {
                    m_dirt = true;
                }
                else
                {
                    DateTime lastGetRewardTime = sdGlobalDatabase.ConvertServerTimeToClientTime(info.m_UTm);
                    m_dirt = false;

                    if (now.DayOfYear == lastGetRewardTime.DayOfYear)
                    {
                        if(now.Hour >= 4 && lastGetRewardTime.Hour < 4)
                        {
                            m_dirt = true;
                        }
                    }
                    else
                    {
                        // When the days of the year differ, a 4:00 rollover must lie between the
                        // claim and now. A claim on day 100 at 05:00 checked on day 101 at 03:00
                        // stays false until 04:00.
                        if(now.AddHours(-4).Date > lastGetRewardTime.AddHours(-4).Date)
                        {
                            m_dirt = true;
                        }
                    }
                }
                
            }
        }
    }
    
    /// <summary>
    /// Time.time of the last full Update pass; it starts at 0, so the first pass waits until
    /// Time.time exceeds 1.
    /// </summary>
    float m_lastTime = 0;
	// Update is called once per frame
	void Update ()
    {
        // Throttles the work to about once per second; m_dirt is refreshed even while the window
        // is closed, but widgets are touched only when the window is open and loaded.
        if (Time.time <= (m_lastTime + 1))
        {
            return;
        }

        m_lastTime = Time.time;

        CheckMonthCardInfo();

        if (_getGoodsBtn == null || _remainTime == null || _bWndOpen == false)
        {
            return;
        }

        // With no card, the claim button stays visible but disabled, so a click reaches the hint
        // in OnGetGoodsBtn, while the buy button is enabled.
        if(_monthCardInfos.Count == 0)
        {
            // 周卡未购买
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
        }
        else
        {
            // The entry is found only while m_weekCardId equals the key that RefreshWeekCard
            // stored.
            HeaderProto.MonthCardInfo info = _monthCardInfos[m_weekCardId];
            if (info != null)
            {
                DateTime now = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;

                // 购买时间不为零
                if (info.m_BTm != 0)
                {
                    DateTime buyTime = sdGlobalDatabase.ConvertServerTimeToClientTime(info.m_BTm);

                    // 计算剩余可领取天数
                    int newDays = 0;
                    
                    // 同一天
                    if(now.DayOfYear == buyTime.DayOfYear)
                    {                     
                        // A purchase before 4:00 checked at or after 4:00 on the same day already
                        // uses up one day, so m_Days 7 shows 6.
                        if (now.Hour >= 4 && buyTime.Hour < 4)
                        {
                            newDays = info.m_Days - 1;
                        }
                        else
                        {
                            newDays = info.m_Days;
                        }
                    }
                    else
                    {
                        // Days count from the purchase day, and a later year adds a flat 365;
                        // before 4:00 the current day counts as the previous one. With m_Days 7
                        // and a purchase on day 100 at 10:00, day 102 at 03:00 gives 7 - (102 -
                        // 100 - 1) = 6, and day 102 at 05:00 gives 7 - 2 = 5.
                        int newYearDay = 0;
                        if(now.Year > buyTime.Year)
                        {
                            newYearDay = 365;
                        }

                        if (now.Hour < 4)
                        {
                            newDays = info.m_Days - (newYearDay + now.DayOfYear - buyTime.DayOfYear - 1);
                        }
                        else
                        {
                            newDays = info.m_Days - (newYearDay + now.DayOfYear - buyTime.DayOfYear);
                        }
                     }

                    // Clamps the count so that an expired card shows 0 instead of a negative
                    // number.
                    if(newDays < 0)
                    {
                        newDays = 0;
                    }

                    _remainTime.text = "剩餘可領取天數：" + newDays.ToString();

                    // Buying again is offered only when fewer than 5 days remain: 4 shows the buy
                    // button, while 5 hides it and shows the Buyed marker instead.
                    if ((newDays) < 5)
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

                // 未领取过
                if (info.m_UTm == 0)
                {
                    _getGoodsBtn.enabled = true;
                    _getGoodsBtn.gameObject.transform.FindChild("Text").GetComponent<UISprite>().color = Color.white;
                    _getGoodsBtn.gameObject.SetActive(true);
                    _getGoodsBtn.transform.FindChild("Fx_Tishi06").gameObject.SetActive(true);
                }
                else
                {
                    DateTime lastGetRewardTime = sdGlobalDatabase.ConvertServerTimeToClientTime(info.m_UTm);

                    // Decides whether the last claim falls in the current hour-4 day. A claim one
                    // day earlier counts as taken only when it was at or after 4:00 and now is
                    // before 4:00, as with a claim on day 50 at 22:00 checked on day 51 at 03:00;
                    // a claim two or more days earlier is never taken.
                    if (now.DayOfYear > lastGetRewardTime.DayOfYear)
                    {
                        if(now.DayOfYear - lastGetRewardTime.DayOfYear == 1)
                        {
                            if (now.Hour < 4 && lastGetRewardTime.Hour >= 4)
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
                            SetTaked(false);
                        }
                        
                    }
                    else if (now.DayOfYear == lastGetRewardTime.DayOfYear)
                    {
                        // On the same day, a claim before 4:00 belongs to the previous period, so
                        // it counts only while now is also before 4:00; a claim at or after 4:00
                        // counts for the rest of the day.
                        if (lastGetRewardTime.Hour < 4)
                        {
                            if (now.Hour < 4)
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
                        // A smaller day of year in a later year is the year rollover: 365 + (1 -
                        // 365) == 1 selects a claim on day 365 checked on day 1, which then
                        // follows the one-day rule above. A smaller day of year in the same year
                        // marks the reward as taken.
                        int newYearDay = 365;
                        if(now.Year > lastGetRewardTime.Year)
                        {
                            //新年过了第一天
                            if(newYearDay + (now.DayOfYear - lastGetRewardTime.DayOfYear) == 1)
                            {
                                if (now.Hour < 4 && lastGetRewardTime.Hour >= 4)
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
	}

    /// <summary>
    /// Switches between the claimable and claimed looks: true disables and hides the claim button
    /// and its effect and shows the Taked marker, and false does the opposite.
    /// </summary>
    void SetTaked(bool bFlag)
    {
        _getGoodsBtn.enabled = !bFlag;
        _getGoodsBtn.gameObject.transform.FindChild("Text").GetComponent<UISprite>().color = bFlag ? Color.gray : Color.white;
        _getGoodsBtn.gameObject.SetActive(!bFlag);
        _getGoodsBtn.transform.FindChild("Fx_Tishi06").gameObject.SetActive(!bFlag);
        _taked.SetActive(bFlag);
    }

    #region 通用逻辑
    void OnDestory()
   {
       
   }
    #endregion

    #region 窗口数据及操作
    public void Init()
   {
        
   }

	// 关闭按钮
	void OnCloseBtn(GameObject go)
	{
		ClosePanel();
	}

    /*************************************
	 * 打开窗口接口
	 ************************************/
    public void OpenPanel()
    {
        // On the loaded path it hides the award center window, shows this one, and resets both
        // buttons and both markers to hidden, so the next Update pass picks their state.
        _bWndOpen = true;
        if (m_goWndRoot != null)
        {
			if(Singleton<AwardCenterWnd>.Instance.m_goWndRoot != null)
			{
				Singleton<AwardCenterWnd>.Instance.m_goWndRoot.SetActive(false);
			}

            m_goWndRoot.SetActive(true);

            WndAni.ShowWndAni(m_goWndRoot, true, "bg_grey", 0.1f);

            _getGoodsBtn.enabled = false;
            _getGoodsBtn.gameObject.transform.FindChild("Text").GetComponent<UISprite>().color = Color.white;
            _getGoodsBtn.gameObject.SetActive(false);

            _buyBtn.enabled = false;
            _buyBtn.defaultColor = Color.gray;
            _buyBtn.gameObject.transform.FindChild("Text").GetComponent<UISprite>().color = Color.gray;
            _buyBtn.gameObject.SetActive(false);

            _taked.SetActive(false);
            _buyed.SetActive(false);

            // Award slots come from the month-card config for m_weekCardId: the first frame shows
            // item 99 with m_cashNum, and the second frame shows ItemId1 to ItemId3 with their
            // counts and names; an id of 0 skips the fill.
            if (m_weekCardId != 0)
            {
                sdHashtable info = sdConfDataMgr.Instance().GetMonthCardInfoById(m_weekCardId);
                if (info != null)
                {
                    int nItemId1 = (int)info["ItemId1"];
                    int nItemNum1 = (int)info["ItemNum1"];

                    int nItemId2 = (int)info["ItemId2"];
                    int nItemNum2 = (int)info["ItemNum2"];

                    int nItemId3 = (int)info["ItemId3"];
                    int nItemNum3 = (int)info["ItemNum3"];

                    m_goWndRoot.transform.FindChild("MonthCard/frame1/frameInner/Award/$item1").GetComponent<sdItemIcon_1>().SetInfo((ulong)99, m_cashNum);
                    sdItemProperty itemProperty = sdConfDataMgr.Instance().GetItemById(99);
                    m_goWndRoot.transform.FindChild("MonthCard/frame1/frameInner/Award/Item1Name").GetComponent<UILabel>().text = itemProperty.ShowName;

                    m_goWndRoot.transform.FindChild("MonthCard/frame2/frameInnerLeft/Award/$item1").GetComponent<sdItemIcon_1>().SetInfo((ulong)nItemId1, nItemNum1);
					m_goWndRoot.transform.FindChild("MonthCard/frame2/frameInnerLeft/Award/$item2").GetComponent<sdItemIcon_1>().SetInfo((ulong)nItemId2, nItemNum2);
					m_goWndRoot.transform.FindChild("MonthCard/frame2/frameInnerLeft/Award/$item3").GetComponent<sdItemIcon_1>().SetInfo((ulong)nItemId3, nItemNum3);

					itemProperty = sdConfDataMgr.Instance().GetItemById(nItemId1);
                    m_goWndRoot.transform.FindChild("MonthCard/frame2/frameInnerLeft/Award/Item1Name").GetComponent<UILabel>().text = itemProperty.ShowName;

					itemProperty = sdConfDataMgr.Instance().GetItemById(nItemId2);
					m_goWndRoot.transform.FindChild("MonthCard/frame2/frameInnerLeft/Award/Item2Name").GetComponent<UILabel>().text = itemProperty.ShowName;

					itemProperty = sdConfDataMgr.Instance().GetItemById(nItemId3);
					m_goWndRoot.transform.FindChild("MonthCard/frame2/frameInnerLeft/Award/Item3Name").GetComponent<UILabel>().text = itemProperty.ShowName;
                }
            }
        }
        else
        {
            // Without a root, the prefab is requested with OnPanelLoaded as the callback, and the
            // info tag lets that callback ignore other loads; the loading indicator shown here is
            // cleared there.
            sdUILoading.ActiveSmallLoadingUI(true, 60);
            ResLoadParams param = new ResLoadParams();
            param.info = "WeekCardPanel";
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/Shop/$ShopPrefab/WeekCardPanel.prefab", OnPanelLoaded, param, typeof (GameObject));
        }
    }

    void OnBuyBtn(GameObject go)
    {
        Debug.Log("buy month" + m_cashNum + "    " + m_productCode);

        if (go.GetComponent<UIButton>().enabled == false)
        {
            Singleton<sdUICharacter>.Instance.ShowOkMsg("現在無法購買！", null);
            return;
        }



        string extendString = Singleton<sdGlobalDatabase>.Instance.Pay_AreaID + ";" + Singleton<sdGlobalDatabase>.Instance.Pay_GroupID + ";"
            + Singleton<sdMallManager>.Instance.m_digitId + ";" + Singleton<sdGlobalDatabase>.Instance.mainChar.DBID + ";";

        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {

			// Shows a wait notice on iPhone when BreakJail is false and IsReview returns 0; the
			// notice does not change the pay flow.
			if( Application.platform == RuntimePlatform.IPhonePlayer && !BundleGlobal.BreakJail && GPUSH_API.IsReview() == 0 )
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine("蘋果服務器忙碌，支付響應較慢，請耐心等待...", MSGCOLOR.Yellow);
			}

            if (TencentCenter.platformtype == TencentCenter.ClientType.PlatformTencent)
            {
                TencentCenter.tencentPay(m_cashNum, m_productCode);
            }
            else
            {
				GHome.GetInstance().Pay(GHomeKey.AppID,
					Singleton<sdGlobalDatabase>.Instance.Pay_AreaID.ToString(),
					m_productCode,
					extendString,
					(int code, string msg, NameValueCollection data ) =>
					{	
						if( code == 0 )
						{
							Debug.Log("GHome.GetInstance().Pay OK! " + m_productCode + " " + extendString );
						}
						else
						{
							Debug.Log("GHome.GetInstance().Pay Failed! " + m_productCode + " " + extendString );
						}
					}
				 );                
            }            
        }
        else
        {
            sdChatInfo chat = new sdChatInfo();
            chat.channelType = 0;
            chat.txt = "@scmd pay " + m_productCode;
            chat.to = string.Empty;
            sdChatMsg.SendChat(chat);
        }
    }
    
    /// <summary>
    /// Shows the three configured award items in GetItemTips; does nothing when m_weekCardId is 0
    /// or the config has no entry for it.
    /// </summary>
    public void OnWeekCardGetItemSuccess()
    {
        if(m_weekCardId == 0)
        {
            return;
        }

        sdHashtable info = sdConfDataMgr.Instance().GetMonthCardInfoById(m_weekCardId);
        if (info != null)
        {
            int nItemId1 = (int)info["ItemId1"];
            int nItemNum1 = (int)info["ItemNum1"];

            int nItemId2 = (int)info["ItemId2"];
            int nItemNum2 = (int)info["ItemNum2"];

            int nItemId3 = (int)info["ItemId3"];
            int nItemNum3 = (int)info["ItemNum3"];

            Singleton<GetItemTips>.Instance.Init("領取成功：",new GetItemTips.ItemInfo[3] { new GetItemTips.ItemInfo(nItemId1, nItemNum1, ulong.MaxValue), new GetItemTips.ItemInfo(nItemId2, nItemNum2, ulong.MaxValue) ,new GetItemTips.ItemInfo(nItemId3, nItemNum3, ulong.MaxValue)}, 3);
            Singleton<GetItemTips>.Instance.OpenPanel();
        }
    }

    //领取周卡奖励
    void OnGetGoodsBtn(GameObject go)
    {
        // A disabled claim button only shows the hint; otherwise a claim request is sent with
        // m_weekCardId as its uid.
        if (go.GetComponent<UIButton>().enabled == false)
        {                     
            Singleton<sdUICharacter>.Instance.ShowMsgLine("充值周卡後每日即可領取超值福利！", MSGCOLOR.Yellow);
            return;
        }

        CliProto.CS_VIP_MONTHCARD_GETITEM_REQ req = new CliProto.CS_VIP_MONTHCARD_GETITEM_REQ();
        req.m_UId = m_weekCardId;
        SDNetGlobal.SendMessage(req);
    }

    /// <summary>
    /// The indicator is turned off before the result is checked, so a null or foreign load still
    /// clears it. The root goes under the UI camera with unit scale and zero position, then the
    /// widgets are cached and the click handlers wired; this must happen before OpenPanel, which
    /// uses those widgets on its loaded path.
    /// </summary>
    public void OnPanelLoaded(ResLoadParams param, UnityEngine.Object obj)
    {
        sdUILoading.ActiveSmallLoadingUI(false, 60);
        if (obj == null)
        {
            return;
        }

        if (param.info != "WeekCardPanel")
        {
            return;
        }


        m_goWndRoot = GameObject.Instantiate(obj) as GameObject;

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

        OpenPanel();
    }

    /*************************************
	 * 判断窗口是否已打开
	 ************************************/
    public bool IsOpen()
    {
        return _bWndOpen;
    }

    /*************************************
	 * 关闭窗口接口
	 ************************************/
    public void ClosePanel()
    {
        // Does nothing before the prefab has loaded. Otherwise it clears the open flag, so Update
        // stops touching widgets, hides the window with its animation and shows the award center
        // window again, mirroring OpenPanel.
        if (m_goWndRoot == null)
        {
            return;
        }

        _bWndOpen = false;

        WndAni.HideWndAni(m_goWndRoot, true, "bg_grey", 0.2f);

		if(Singleton<AwardCenterWnd>.Instance.m_goWndRoot != null)
		{
			Singleton<AwardCenterWnd>.Instance.m_goWndRoot.SetActive(true);
		}
    }
    #endregion
    
}
