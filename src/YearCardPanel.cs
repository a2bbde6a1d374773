/*
 * Drives the card shop window. It loads the window's prefab on first open, shows the card's
 * configured rewards, and lets the player buy the card or claim its daily goods. RefreshYearCard
 * fills _yearCardInfos from server data. IsBuyYearCard and a throttled Update read that
 * dictionary: Update recomputes m_dirt and, while the window is open, refreshes the remaining-days
 * label, the buy button and the claim button. Every day boundary in this class falls at 04:00 of
 * the converted server time rather than at midnight. OpenPanel needs the control references that
 * OnPanelLoaded caches, so the load callback calls OpenPanel again once they are set.
 */
using UnityEngine;

public class YearCardPanel : Singleton<YearCardPanel>
{
	/// <summary>
	/// True while today's claim is still open; CheckYearCardInfo recomputes it on each Update tick
	/// and clears it whenever no card entry is held.
	/// </summary>
	public bool m_dirt;

	/// <summary>
	/// Card id used for Update's dictionary lookup, the reward config lookups and the claim
	/// request; RefreshYearCard and CheckYearCardInfo key on the literal 3, so the two must stay
	/// equal for Update to find the stored entry.
	/// </summary>
	public int m_yearCardId = 3;

	/// <summary>
	/// Amount shown beside item 99 in the window and passed to one of the mobile pay calls.
	/// </summary>
	public int m_cashNum;

	/// <summary>
	/// Product code sent by both mobile pay paths and by the chat pay command used on other
	/// platforms.
	/// </summary>
	public string m_productCode = string.Empty;

	/// <summary>
	/// Instantiated window root; it stays null until OnPanelLoaded runs, and OpenPanel uses that
	/// null to decide whether to load the prefab first.
	/// </summary>
	public GameObject m_goWndRoot;

	/// <summary>
	/// Gates Update's UI refresh; set by OpenPanel and cleared by ClosePanel.
	/// </summary>
	private bool _bWndOpen;

	private UIButton _closeBtn;

	private UIButton _buyBtn;

	private UIButton _getGoodsBtn;

	private GameObject _taked;

	private GameObject _buyed;

	private UILabel _remainTime;

	/// <summary>
	/// Maps a reward button to its item id for OnGoodsBtn, whose indexer throws
	/// KeyNotFoundException for a button that is not a key.
	/// </summary>
	private System.Collections.Generic.Dictionary<GameObject, int> _yearCardGoods = new System.Collections.Generic.Dictionary<GameObject, int>();

	/// <summary>
	/// Server card state keyed by card id; after RefreshYearCard it holds at most the id-3 entry,
	/// and an empty dictionary means the card is not owned.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, HeaderProto.MonthCardInfo> _yearCardInfos = new System.Collections.Generic.Dictionary<int, HeaderProto.MonthCardInfo>();

	/// <summary>
	/// Game time of the last Update pass, limiting the checks to about one per second.
	/// </summary>
	private float m_lastTime;

	/// <summary>
	/// Items of class 101 open the pet tip panel with the item's Expend value; all other items open
	/// the generic item tip, and unknown ids show nothing.
	/// </summary>
	private void OnGoodsBtn(GameObject go)
	{
		int iId = _yearCardGoods[go];
		sdItemProperty itemById = sdConfDataMgr.Instance().GetItemById(iId);
		if (itemById != null)
		{
			int itemClass = itemById.Class;
			if (101 == itemClass)
			{
				Singleton<sdUIPetControl>.Instance.ActivePetBigTipPnl(null, (uint)itemById.Expend, 0, 1, 0);
			}
			else
			{
				Singleton<sdUICharacter>.Instance.ShowTip(TipType.TempItem, (ulong)iId);
			}
		}
	}

	/// <summary>
	/// Fills one reward slot under root: idx 0 is the single slot in frame1, and any other idx
	/// selects iconN under frame2/frameInnerLeft (idx 2 gives icon2). Returns the slot's click
	/// button with OnGoodsBtn attached.
	/// </summary>
	private GameObject RefreshYearCardGoods(int itemId, int itemNum, int idx, GameObject root)
	{
		if (0 == idx)
		{
			Singleton<AwardCenterWnd>.Instance.RefreshItemIcon(itemId, itemNum, root.transform.FindChild("frame1/frameInner/icon").gameObject, root.transform.FindChild("frame1/frameInner/icon/Num").gameObject, root.transform.FindChild("frame1/frameInner/icon/GiftName").gameObject);
		}
		else
		{
			Singleton<AwardCenterWnd>.Instance.RefreshItemIcon(itemId, itemNum, root.transform.FindChild("frame2/frameInnerLeft/icon" + idx).gameObject, root.transform.FindChild("frame2/frameInnerLeft/icon" + idx + "/Num").gameObject, root.transform.FindChild("frame2/frameInnerLeft/icon" + idx + "/GiftName").gameObject);
		}
		GameObject result = null;
		if (0 == idx)
		{
			result = root.transform.FindChild("frame1/frameInner/icon/iconBtn").gameObject;
			UIEventListener.Get(result).onClick = OnGoodsBtn;
		}
		else
		{
			result = root.transform.FindChild("frame2/frameInnerLeft/icon" + idx + "/iconBtn").gameObject;
			UIEventListener.Get(result).onClick = OnGoodsBtn;
		}
		// Quality tinting is skipped for unknown ids, but the icon set above still applies.
		sdItemProperty itemById = sdConfDataMgr.Instance().GetItemById(itemId);
		if (itemById != null)
		{
			if (0 == idx)
			{
				root.transform.FindChild("frame1/frameInner/icon/Quality").GetComponent<UISprite>().color = sdConfDataMgr.Instance().GetItemQuilityColor(itemById.Quility);
				root.transform.FindChild("frame1/frameInner/icon/GiftName").GetComponent<UILabel>().color = sdConfDataMgr.Instance().GetItemQuilityColor(itemById.Quility);
			}
			else
			{
				root.transform.FindChild("frame2/frameInnerLeft/icon" + idx + "/Quality").GetComponent<UISprite>().color = sdConfDataMgr.Instance().GetItemQuilityColor(itemById.Quility);
				root.transform.FindChild("frame2/frameInnerLeft/icon" + idx + "/GiftName").GetComponent<UILabel>().color = sdConfDataMgr.Instance().GetItemQuilityColor(itemById.Quility);
			}
		}
		return result;
	}

	private void Start()
	{
	}

	/// <summary>
	/// Clears first so a card missing from the notice reads as not owned, then keeps only entries
	/// with id 3; a notice listing id 3 twice makes Add throw.
	/// </summary>
	public void RefreshYearCard(CliProto.SC_VIP_MONTHCARD_NTF netMsg)
	{
		Singleton<YearCardPanel>.Instance._yearCardInfos.Clear();
		for (int i = 0; i < netMsg.m_MonthCardCount; i++)
		{
			if (3 == netMsg.m_MonthCardInfos[i].m_UId)
			{
				Singleton<YearCardPanel>.Instance._yearCardInfos.Add(netMsg.m_MonthCardInfos[i].m_UId, netMsg.m_MonthCardInfos[i]);
			}
		}
	}

	/// <summary>
	/// Owned means any entry is stored, whatever its fields hold.
	/// </summary>
	public bool IsBuyYearCard()
	{
		if (0 >= _yearCardInfos.Count)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// A zero last-claim time (m_UTm) means never claimed, so the claim is open. On the same
	/// day-of-year, the claim is open only if it was made before 04:00 and it is now 04:00 or
	/// later: claimed 03:30, now 09:00 gives true. On different days both times are shifted back 4
	/// hours and compared by date: claimed 23:00 on day 10, now 02:00 on day 11, both shift to day
	/// 10, so false.
	/// </summary>
	private void CheckYearCardInfo()
	{
		if (0 >= _yearCardInfos.Count)
		{
			m_dirt = false;
			return;
		}
		// Any stored entry is the id-3 one, because RefreshYearCard stores nothing else.
		HeaderProto.MonthCardInfo monthCardInfo = _yearCardInfos[3];
		if (monthCardInfo != null)
		{
			System.DateTime serverDateTime = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;
			if (0 == monthCardInfo.m_UTm)
			{
				m_dirt = true;
				return;
			}
			System.DateTime dateTime = sdGlobalDatabase.ConvertServerTimeToClientTime(monthCardInfo.m_UTm);
			m_dirt = false;
			if (serverDateTime.DayOfYear == dateTime.DayOfYear)
			{
				if (4 <= serverDateTime.Hour && 4 > dateTime.Hour)
				{
					m_dirt = true;
				}
			}
			else if (serverDateTime.AddHours(-4.0).Date > dateTime.AddHours(-4.0).Date)
			{
				m_dirt = true;
			}
		}
	}

	private void Update()
	{
		if (!(Time.time > m_lastTime + 1f))
		{
			return;
		}
		m_lastTime = Time.time;
		CheckYearCardInfo();
		// The UI refresh needs the controls cached by OnPanelLoaded and an open window.
		if (!(_getGoodsBtn == null) && !(_remainTime == null) && _bWndOpen)
		{
			// Not owned: the claim button is shown but disabled, buying is offered, and zero days
			// remain.
			if (0 == _yearCardInfos.Count)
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
			HeaderProto.MonthCardInfo monthCardInfo = _yearCardInfos[m_yearCardId];
			if (monthCardInfo == null)
			{
				return;
			}
			System.DateTime serverDateTime = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;
			// Remaining days are m_Days minus the days elapsed since m_BTm; a zero m_BTm skips the
			// label and buy-button update.
			if (0 != monthCardInfo.m_BTm)
			{
				System.DateTime dateTime = sdGlobalDatabase.ConvertServerTimeToClientTime(monthCardInfo.m_BTm);
				int remainDays = 0;
				if (serverDateTime.DayOfYear == dateTime.DayOfYear)
				{
					// On the same day, one day counts as used once it is 04:00 or later and m_BTm
					// was before 04:00. Example: m_Days 365, m_BTm at 02:00, now 10:00 gives 364.
					remainDays = ((4 > serverDateTime.Hour || 4 <= dateTime.Hour) ? monthCardInfo.m_Days : (monthCardInfo.m_Days - 1));
				}
				else
				{
					// Elapsed days are the day-of-year difference, plus the length of m_BTm's year
					// if the year has changed, minus one before 04:00. Example: m_BTm on day 360
					// of a 365-day year, now day 3 at 10:00: 365+3−360 = 8 elapsed; at 03:00 it is
					// 7.
					int yearDays = 0;
					if (serverDateTime.Year > dateTime.Year)
					{
						yearDays = System.DateTime.IsLeapYear(dateTime.Year) ? 366 : 365;
					}
					remainDays = ((4 > serverDateTime.Hour) ? (monthCardInfo.m_Days - (yearDays + serverDateTime.DayOfYear - dateTime.DayOfYear - 1)) : (monthCardInfo.m_Days - (yearDays + serverDateTime.DayOfYear - dateTime.DayOfYear)));
				}
				if (0 > remainDays)
				{
					remainDays = 0;
				}
				_remainTime.text = "剩餘可領取天數：" + remainDays;
				// Buying is offered only when fewer than 5 days remain; otherwise the buy button
				// hides and the bought marker shows.
				if (5 > remainDays)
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
			// Never claimed: the claim button is enabled and its highlight effect is shown.
			if (0 == monthCardInfo.m_UTm)
			{
				_getGoodsBtn.enabled = true;
				_getGoodsBtn.gameObject.transform.FindChild("Text").GetComponent<UISprite>().color = Color.white;
				_getGoodsBtn.gameObject.SetActive(true);
				_getGoodsBtn.transform.FindChild("Fx_Tishi06").gameObject.SetActive(true);
				return;
			}
			System.DateTime dateTime2 = sdGlobalDatabase.ConvertServerTimeToClientTime(monthCardInfo.m_UTm);
			// Taken-state check with the 04:00 rollover: a later day-of-year counts as taken only
			// if the claim was exactly one day earlier at 04:00 or later and it is still before
			// 04:00 now.
			if (serverDateTime.DayOfYear > dateTime2.DayOfYear)
			{
				if (1 == serverDateTime.DayOfYear - dateTime2.DayOfYear && 4 > serverDateTime.Hour && 4 <= dateTime2.Hour)
				{
					SetTaked(true);
				}
				else
				{
					SetTaked(false);
				}
			}
			else if (serverDateTime.DayOfYear == dateTime2.DayOfYear)
			{
				// On the same day, a claim before 04:00 still counts for today only while it is
				// also before 04:00 now; a claim at 04:00 or later is always taken.
				if (4 > dateTime2.Hour)
				{
					if (4 > serverDateTime.Hour)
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
				// Now has a smaller day-of-year than the claim; daysInYear is the length of the
				// claim's year.
				int daysInYear = System.DateTime.IsLeapYear(dateTime2.Year) ? 366 : 365;
				if (serverDateTime.Year > dateTime2.Year)
				{
					// Claim made late in the previous year: still taken only if it was exactly one
					// calendar day ago at or after 4:00 and it is now before 4:00.
					if (daysInYear + serverDateTime.DayOfYear - dateTime2.DayOfYear == 1 && 4 > serverDateTime.Hour && 4 <= dateTime2.Hour)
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
					// With no year rollover this case is treated as taken.
					SetTaked(true);
				}
			}
		}
	}

	/// <summary>
	/// true disables and hides the claim button and its effect and shows the taken marker; false
	/// reverses each of these.
	/// </summary>
	private void SetTaked(bool bFlag)
	{
		_getGoodsBtn.enabled = !bFlag;
		_getGoodsBtn.gameObject.transform.FindChild("Text").GetComponent<UISprite>().color = (bFlag ? Color.gray : Color.white);
		_getGoodsBtn.gameObject.SetActive(!bFlag);
		_getGoodsBtn.transform.FindChild("Fx_Tishi06").gameObject.SetActive(!bFlag);
		_taked.SetActive(bFlag);
	}

	private void OnDestory()
	{
	}

	public void Init()
	{
	}

	private void OnCloseBtn(GameObject go)
	{
		ClosePanel();
	}

	/// <summary>
	/// With no window yet, it shows the small loading indicator (60f) and loads the prefab, and
	/// OnPanelLoaded calls back in. With a window, it hides the award center window, plays the show
	/// animation, and hides both buttons and both markers until the next Update tick sets their
	/// real state.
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
			// Id 0 leaves the reward slots untouched; rewards come from config keys ItemId1..3 and
			// ItemNum1..3.
			if (0 != m_yearCardId)
			{
				sdHashtable monthCardInfoById = sdConfDataMgr.Instance().GetMonthCardInfoById(m_yearCardId);
				if (monthCardInfoById == null)
				{
					// A missing config row returns after the reset above, leaving the reward slots
					// as they were.
					return;
				}
				int iId = (int)monthCardInfoById["ItemId1"];
				int cnt = (int)monthCardInfoById["ItemNum1"];
				int iId2 = (int)monthCardInfoById["ItemId2"];
				int cnt2 = (int)monthCardInfoById["ItemNum2"];
				int iId3 = (int)monthCardInfoById["ItemId3"];
				int cnt3 = (int)monthCardInfoById["ItemNum3"];
				m_goWndRoot.transform.FindChild("YearCard/frame1/frameInner/Award/$item1").GetComponent<sdItemIcon_1>().SetInfo(99uL, m_cashNum);
				sdItemProperty itemById = sdConfDataMgr.Instance().GetItemById(99);
				m_goWndRoot.transform.FindChild("YearCard/frame1/frameInner/Award/Item1Name").GetComponent<UILabel>().text = itemById.ShowName;
				m_goWndRoot.transform.FindChild("YearCard/frame2/frameInnerLeft/Award/$item1").GetComponent<sdItemIcon_1>().SetInfo((ulong)iId, cnt);
				m_goWndRoot.transform.FindChild("YearCard/frame2/frameInnerLeft/Award/$item2").GetComponent<sdItemIcon_1>().SetInfo((ulong)iId2, cnt2);
				m_goWndRoot.transform.FindChild("YearCard/frame2/frameInnerLeft/Award/$item3").GetComponent<sdItemIcon_1>().SetInfo((ulong)iId3, cnt3);
				itemById = sdConfDataMgr.Instance().GetItemById(iId);
				m_goWndRoot.transform.FindChild("YearCard/frame2/frameInnerLeft/Award/Item1Name").GetComponent<UILabel>().text = itemById.ShowName;
				itemById = sdConfDataMgr.Instance().GetItemById(iId2);
				m_goWndRoot.transform.FindChild("YearCard/frame2/frameInnerLeft/Award/Item2Name").GetComponent<UILabel>().text = itemById.ShowName;
				itemById = sdConfDataMgr.Instance().GetItemById(iId3);
				m_goWndRoot.transform.FindChild("YearCard/frame2/frameInnerLeft/Award/Item3Name").GetComponent<UILabel>().text = itemById.ShowName;
			}
		}
		else
		{
			sdUILoading.ActiveSmallLoadingUI(true, 60f);
			ResLoadParams resLoadParams = new ResLoadParams();
			resLoadParams.info = "YearCardPanel";
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/Shop/$ShopPrefab/YearCardPanel.prefab", OnPanelLoaded, resLoadParams, typeof(GameObject));
		}
	}

	/// <summary>
	/// A disabled buy button only shows a message. extendString joins the area id, group id, the
	/// mall's m_digitId and the character DBID, each followed by ';'.
	/// </summary>
	private void OnBuyBtn(GameObject go)
	{
		Debug.Log("buy year" + m_cashNum + "    " + m_productCode);
		if (!go.GetComponent<UIButton>().enabled)
		{
			Singleton<sdUICharacter>.Instance.ShowOkMsg("現在無法購買！");
			return;
		}
		string extendString = Singleton<sdGlobalDatabase>.Instance.Pay_AreaID + ";" + Singleton<sdGlobalDatabase>.Instance.Pay_GroupID + ";" + Singleton<sdMallManager>.Instance.m_digitId + ";" + Singleton<sdGlobalDatabase>.Instance.mainChar.DBID + ";";
		// On Android and iOS a pay SDK call runs. On iOS a busy-server notice is shown first when
		// BreakJail is false and GPUSH_API.IsReview() returns 0.
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			if (RuntimePlatform.IPhonePlayer == Application.platform && !BundleGlobal.BreakJail && 0 == GPUSH_API.IsReview())
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine("蘋果服務器忙碌，支付響應較慢，請耐心等待...", MSGCOLOR.Yellow);
			}
			if (TencentCenter.platformtype == TencentCenter.ClientType.PlatformTencent)
			{
				TencentCenter.tencentPay(m_cashNum, m_productCode);
				return;
			}
			// The callback only logs the outcome, with code 0 logged as success; it changes no
			// card state.
			GHome.GetInstance().Pay(GHomeKey.AppID, Singleton<sdGlobalDatabase>.Instance.Pay_AreaID.ToString(), m_productCode, extendString, delegate(int code, string msg, System.Collections.Specialized.NameValueCollection data)
			{
				if (0 == code)
				{
					Debug.Log("GHome.GetInstance().Pay OK! " + m_productCode + " " + extendString);
				}
				else
				{
					Debug.Log("GHome.GetInstance().Pay Failed! " + m_productCode + " " + extendString);
				}
			});
		}
		else
		{
			// Other platforms send a chat command carrying the product code instead of calling a
			// pay SDK.
			sdChatInfo chatInfo = new sdChatInfo();
			chatInfo.channelType = 0;
			chatInfo.txt = "@scmd pay " + m_productCode;
			chatInfo.to = string.Empty;
			sdChatMsg.SendChat(chatInfo);
		}
	}

	/// <summary>
	/// Shows a success popup listing the three configured reward items; it does not touch
	/// _yearCardInfos or the buttons.
	/// </summary>
	public void OnYearCardGetItemSuccess()
	{
		if (0 != m_yearCardId)
		{
			sdHashtable monthCardInfoById = sdConfDataMgr.Instance().GetMonthCardInfoById(m_yearCardId);
			if (monthCardInfoById == null)
			{
				return;
			}
			int iId = (int)monthCardInfoById["ItemId1"];
			int cnt = (int)monthCardInfoById["ItemNum1"];
			int iId2 = (int)monthCardInfoById["ItemId2"];
			int cnt2 = (int)monthCardInfoById["ItemNum2"];
			int iId3 = (int)monthCardInfoById["ItemId3"];
			int cnt3 = (int)monthCardInfoById["ItemNum3"];
			Singleton<GetItemTips>.Instance.Init("領取成功：", new GetItemTips.ItemInfo[3]
			{
				new GetItemTips.ItemInfo(iId, cnt),
				new GetItemTips.ItemInfo(iId2, cnt2),
				new GetItemTips.ItemInfo(iId3, cnt3)
			}, 3);
			Singleton<GetItemTips>.Instance.OpenPanel(false);
		}
	}

	/// <summary>
	/// A disabled button shows a hint instead of sending anything; otherwise a claim request is
	/// sent for m_yearCardId.
	/// </summary>
	private void OnGetGoodsBtn(GameObject go)
	{
		if (!go.GetComponent<UIButton>().enabled)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("充值終身卡後每日即可領取超值福利！", MSGCOLOR.Yellow);
			return;
		}
		CliProto.CS_VIP_MONTHCARD_GETITEM_REQ req = new CliProto.CS_VIP_MONTHCARD_GETITEM_REQ();
		req.m_UId = m_yearCardId;
		SDNetGlobal.SendMessage(req);
	}

	/// <summary>
	/// The loading indicator is turned off even when obj is null. Other loads are ignored by
	/// checking param.info. The window is parented to the UI camera with unit scale at the origin,
	/// its controls are cached and wired, and then OpenPanel runs again and takes the window
	/// branch.
	/// </summary>
	public void OnPanelLoaded(ResLoadParams param, Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false, 60f);
		if (!(null == obj) && param.info == "YearCardPanel")
		{
			m_goWndRoot = Object.Instantiate(obj) as GameObject;
			m_goWndRoot.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
			m_goWndRoot.transform.localScale = new Vector3(1f, 1f, 1f);
			m_goWndRoot.transform.localPosition = new Vector3(0f, 0f, 0f);
			m_goWndRoot.SetActive(true);
			_closeBtn = m_goWndRoot.transform.FindChild("WndFrame/topbar/btn_close").GetComponent<UIButton>();
			UIEventListener.Get(_closeBtn.gameObject).onClick = OnCloseBtn;
			_buyBtn = m_goWndRoot.transform.FindChild("YearCard/BuyBtn").GetComponent<UIButton>();
			UIEventListener.Get(_buyBtn.gameObject).onClick = OnBuyBtn;
			_getGoodsBtn = m_goWndRoot.transform.FindChild("YearCard/frame2/frameInnerRight/GetBtn").GetComponent<UIButton>();
			UIEventListener.Get(_getGoodsBtn.gameObject).onClick = OnGetGoodsBtn;
			_remainTime = m_goWndRoot.transform.FindChild("YearCard/sp_npctalk/lb_npctalk1").GetComponent<UILabel>();
			_taked = m_goWndRoot.transform.FindChild("YearCard/frame2/frameInnerRight/Taked").gameObject;
			_buyed = m_goWndRoot.transform.FindChild("YearCard/Buyed").gameObject;
			OpenPanel();
		}
	}

	public bool IsOpen()
	{
		return _bWndOpen;
	}

	/// <summary>
	/// Does nothing before the window exists; otherwise it clears _bWndOpen so Update stops
	/// touching the UI, hides the window with an animation and restores the award center window.
	/// </summary>
	public void ClosePanel()
	{
		if (!(m_goWndRoot == null))
		{
			_bWndOpen = false;
			WndAni.HideWndAni(m_goWndRoot, true, "bg_grey", 0.2f);
			if (Singleton<AwardCenterWnd>.Instance.m_goWndRoot != null)
			{
				Singleton<AwardCenterWnd>.Instance.m_goWndRoot.SetActive(true);
			}
		}
	}
}
