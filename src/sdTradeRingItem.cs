/*
 * Fills one entry of the trading UI lists and keeps its live displays current. ReflashItem takes a
 * list type and an index or id, stores the type, and hands off to a per-type refresh. That refresh
 * fills the name, price, icon, quality frame and state labels from sdTradeRingMgr data and
 * sdConfDataMgr tables, and leaves the entry's key in m_uuDBID. Each frame, Update runs two
 * displays: the expiry countdown of an item on sale, switched on by ReflashSaleLeftItem through
 * bIsExpireTime, and the cooldown overlay of a bag item, switched on by ReflashSaleBagItem through
 * bIsSaleItemCoolDown. sdTradeRingItemClick reads m_TradeMaterialType and m_uuDBID to react to
 * clicks, and SetSelect toggles the highlight.
 */
using System;
using UnityEngine;

public class sdTradeRingItem : MonoBehaviour
{
	/// <summary>
	/// SetSelect sets this for every type, but the highlight sprite only follows it for the
	/// big-class, small-class and trade-list types.
	/// </summary>
	public bool isSelect = false;

	public UISprite m_Selected;
	public UILabel m_ItemName;
	public UISprite m_Coin;
	public GameObject m_Icon;
	public GameObject m_Color;
	public GameObject m_Pet;
	public UILabel m_Price;

	//个人备售的道具区域
	public sdItemIcon_1 m_ItemIcon;
	public UILabel m_State;
	public GameObject m_Lock;
	public GameObject m_HuiShouBtn;

	//黑市
	public GameObject m_BiddingBtn;
	public UILabel m_BiddingInfo;

	//大中小类道具id及对应材料所属类型
	public TradeMaterialType m_TradeMaterialType = TradeMaterialType.bigTypeItem;
	/// <summary>
	/// Key of what this entry shows. Its meaning depends on m_TradeMaterialType: a config row
	/// index, a class key, a market id, an item UID or a bag item id. UInt64.MaxValue marks an
	/// empty entry, and the click handler ignores entries holding it.
	/// </summary>
	public UInt64 m_uuDBID = UInt64.MaxValue;

	//小类list中
	public UILabel m_TradeItemCounts;
	/// <summary>
	/// Starts true, so Update shows no countdown. ReflashSaleLeftItem clears it for status 0 or 1,
	/// and CalCountDownTimeOfSalingItem sets it again once the end time is reached.
	/// </summary>
	private bool bIsExpireTime = true;
	/// <summary>
	/// Holds the last row taken from the saling list, so Update can keep counting down from its
	/// m_Start.
	/// </summary>
	private HeaderProto.SMarketItem salingItem = new HeaderProto.SMarketItem();
	private HeaderProto.SMarketItem tradeItem = new HeaderProto.SMarketItem();
    private HeaderProto.SBlackMarketItem blackMarketItem = new HeaderProto.SBlackMarketItem();

	void Update()
	{
		//Update the item state
		if(bIsExpireTime == false && m_State!=null)
		{
			// This call may set bIsExpireTime, so the flag is tested again to pick between the
			// white countdown and the red expired text in the same frame.
			string strTime = CalCountDownTimeOfSalingItem(); 
			if(bIsExpireTime == false)
			{
				string strText = string.Format("[{0}]{1}",sdConfDataMgr.Instance().GetColorHex(Color.white),strTime);
				m_State.text = strText;
			}
			else
			{
				string strText = string.Format("[{0}]{1}",sdConfDataMgr.Instance().GetColorHex(Color.red),"已過期");
				m_State.text = strText;
			}
		}


		//Update item cool state
		if (bIsSaleItemCoolDown == true) 
		{
			// Bag items are looked up among normal items first, then among pets, the same order
			// ReflashSaleBagItem uses.
			sdGameItem item = sdGameItemMgr.Instance.getItem (m_uuDBID);

			if(item == null)
				item = sdGameItemMgr.Instance.GetPetItem (m_uuDBID);

			if(item != null)
			{
				UInt64 serverTime = sdGlobalDatabase.Instance.ServerBeginTime +  sdGlobalDatabase.Instance.TimeFromServerBeginTime; //get server time

				// tradeCD is multiplied by 1000 so it can be compared with the server time, which
				// is in milliseconds.
				UInt64 cdTime = item.tradeCD*1000;
				UInt64 lesstime =   cdTime- serverTime;

				// While the cooldown end is still ahead, the overlay is reapplied each frame. Once
				// it passes, or the item is gone, the flag is cleared and this block stops
				// running.
				if(cdTime > serverTime)
				{
					SetSaleBagItemCoolDown(true);
				}
				else
				{
					bIsSaleItemCoolDown = false;
					SetSaleBagItemCoolDown(false);
				}
			}
			else
			{
				bIsSaleItemCoolDown = false;
				SetSaleBagItemCoolDown(false);
			}
		}
	}

	string CalCountDownTimeOfSalingItem()
	{
		//Config info
		sdHashtable configTable = sdConfDataMgr.Instance().GetTable("config");
		// Stays 0 when the config has no tradeSaleExpireTime row, so the end time equals the start
		// time.
		UInt64 totalTime = 0;
		if( configTable.ContainsKey("tradeSaleExpireTime") ) 
		{
			sdHashtable expire = configTable["tradeSaleExpireTime"] as sdHashtable;
			string strTime = expire["value"].ToString();
			// The config value is in hours and is converted to milliseconds; for example, 48 gives
			// 48*60*60*1000 = 172,800,000.
			totalTime = UInt64.Parse(strTime)*60*60*1000;
		}

		string strResult = string.Empty;
		if(salingItem != null)
		{
			UInt64 serverTime = sdGlobalDatabase.Instance.ServerBeginTime +  sdGlobalDatabase.Instance.TimeFromServerBeginTime; //get server time

			UInt64 endTime = salingItem.m_Start + totalTime;
			UInt64 timeLess = endTime - serverTime;

			// The subtraction is unsigned, so once the end time has passed the result is replaced
			// by 0 instead of being used.
			if(endTime <= serverTime)
			{
				timeLess = 0;
			}

			// Only the largest nonzero unit is shown. With 150,000 ms left: ss = 150, hh = 0, min
			// = 2, shown as 2 minutes. With 5,400,000 ms left: hh = 1, shown as 1 hour.
			UInt64 ss = timeLess/1000; //转换成s
			UInt64 hh = ss/ 3600;

			UInt64 min = 0;
			// When ss is a whole number of hours, sec is 0 and min stays 0; hh is then positive
			// unless ss itself is 0.
			UInt64 sec = ss%3600;
			if(sec > 0)
			{
				min = (ss%3600)/60;
				sec = ss%60;
			}
			if(hh>0 )
			{
				strResult = string.Format("過期時間：{0}時",hh);
			}
			else if(min>0)
			{
				strResult = string.Format("過期時間：{0}分",min);
			}
			else if(sec>0)
			{
				strResult = string.Format("過期時間：{0}秒",sec);
			}
			else
			{
				// Reached only when no time is left, which also turns off the countdown in Update.
				strResult = "已過期";
				bIsExpireTime = true;
			}

			if(serverTime>=endTime)
			{
				bIsExpireTime = true;
			}
		}
		return strResult;
	}

	/// <summary>
	/// Always shows the background and hides the lock marker. The flag shows or hides the other
	/// child parts (icon, level, frame, star, up, cool, pet) together, and the entry is switched to
	/// the no-tips panel type. Children are found by name, so each named child must exist under
	/// this object.
	/// </summary>
	public void ReflashNullDBIDUI( bool flag)
	{
		GameObject bg = this.gameObject.transform.FindChild("bg").gameObject;
		GameObject icon = this.gameObject.transform.FindChild("icon").gameObject;
		GameObject lblLevel = this.gameObject.transform.FindChild("lbLevel").gameObject;
		GameObject color = this.gameObject.transform.FindChild("color").gameObject;
		GameObject star = this.gameObject.transform.FindChild("star").gameObject;
		GameObject up = this.gameObject.transform.FindChild("up").gameObject;
		GameObject cool = this.gameObject.transform.FindChild("cool").gameObject;
		GameObject pet = this.gameObject.transform.FindChild("pet").gameObject;
		bg.SetActive(true);
		if(m_Lock!=null)
			m_Lock.SetActive (false);
		if(flag)
		{
			icon.SetActive(true);
			lblLevel.SetActive(true);
			color.SetActive(true);
			star.SetActive(true);
			up.SetActive(true);
			cool.SetActive(true);
			pet.SetActive(true);
		}
		else
		{
			icon.SetActive(false);
			lblLevel.SetActive(false);
			color.SetActive(false);
			star.SetActive(false);
			up.SetActive(false);
			cool.SetActive(false);
			pet.SetActive(false);
		}
		this.gameObject.GetComponent<sdItemIcon_1>().panelType = PanelType.Panel_NoTips;
	}

	/// <summary>
	/// Type 0 or an index of UInt64.MaxValue marks an empty slot: m_uuDBID is reset and the entry
	/// is hidden, except for pet sale-bag slots, which stay visible as a blank frame. Otherwise the
	/// entry is shown and the type picks the refresh method; a type not listed here is shown with
	/// whatever content it had before.
	/// </summary>
	public void ReflashItem( TradeMaterialType type , UInt64 index)
	{
		m_TradeMaterialType = type;
		if( ((int)type==0) || (index == UInt64.MaxValue)) //index非法，隐藏父物体
		{
			m_uuDBID = ulong.MaxValue;
			if(type == TradeMaterialType.saleBagPetItem)
			{
				base.gameObject.SetActive(true);
				ReflashNullDBIDUI(false);
			}else{
				base.gameObject.SetActive(false);
			}
			return;
		}

		base.gameObject.SetActive(true);
		if(type == TradeMaterialType.bigTypeItem)
		{
			ReflashBigClassItem(index); 
		}
		else if(type == TradeMaterialType.smallTypeItem)
		{
			ReflashSmallClassItem(index); 
		}
		else if(type == TradeMaterialType.tradeRightItem)
		{
			ReflashTradeRightItem(index); 
		}
		else if(type == TradeMaterialType.saleLeftItem)
		{
			ReflashSaleLeftItem(index); 
		}
		else if(type == TradeMaterialType.saleBagPersonItem || type == TradeMaterialType.saleBagPetItem)
		{
			// The child parts are switched back on before filling, because an earlier empty-slot
			// refresh may have hidden them.
			ReflashNullDBIDUI(true);
			ReflashSaleBagItem(index); 
		}
        else if (type == TradeMaterialType.blackMTItem)
        {
            ReflashBlackMarketItem(index);
        }
	}

	//大类
	private void ReflashBigClassItem( UInt64 index)
	{
		int size = sdConfDataMgr.Instance().m_TradeRingBigClassDB.Count;

		// An index beyond the big-class table returns without changes, leaving m_uuDBID as it was.
		if ((int)index >= size) 
		{
			return;
		}

		TradeRingBigClassItem item = sdConfDataMgr.Instance().m_TradeRingBigClassDB[(int)index];
		if (item != null) 
		{
			// The row's iIndex becomes the key; clicking this entry stores it as the manager's big
			// class id.
			m_uuDBID = (UInt64)item.iIndex;
			if(m_ItemName)
				m_ItemName.text = item.iName;
		}
	}

	//小类
	private void ReflashSmallClassItem( UInt64 index)
	{
		int size = sdConfDataMgr.Instance().m_TradeRingSmallClassDB.Count;

		// The lookup is done within the big class currently stored on the manager, so m_bigClassId
		// must be set before small entries are refreshed.
		TradeRingSmallClassItem item = sdConfDataMgr.Instance().FindSmallClassItemById((int)index,Singleton<sdTradeRingMgr>.Instance.m_bigClassId);
		if (item != null) 
		{
			//小类选中时，记录所点击的小类Id
			Singleton<sdTradeRingMgr>.Instance.m_subClassId = (int)index;
			string strKey = sdTradeRingMgr.Instance.GetItemClassType(sdTradeRingMgr.Instance.m_bigClassId,sdTradeRingMgr.Instance.m_subClassId);
			// The key string from the manager is parsed as a number; the click handler sends it as
			// the current class id.
			m_uuDBID = UInt64.Parse(strKey);

			//颜色
			string quiliyColor = sdConfDataMgr.Instance ().GetColorTxtByAbility (item.iQuailty);
			if (m_ItemName)
				m_ItemName.text = quiliyColor + item.iName;

			//从表里获取对应item的icon
			int bigClassItemTID = sdConfDataMgr.Instance ().GetTradeRingItemTIDByBigClassID (sdTradeRingMgr.Instance.m_bigClassId);
			sdItemProperty itemInfo = sdConfDataMgr.Instance ().GetItemById (bigClassItemTID);
			if (itemInfo != null) 
			{
				int nIconClass = itemInfo.Class;
				int nIconSubClass = itemInfo.SubClass;
				// Template class 101 with subclass 6 uses the buff atlas. It is applied at once if
				// already loaded; otherwise OnSetBookAtlas applies it after loading.
				if (nIconClass == 101 && nIconSubClass == 6)
				{
					if (sdConfDataMgr.Instance().BuffAtlas != null)
					{
						m_Icon.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().BuffAtlas;
					}
					else
					{
						sdConfDataMgr.Instance().LoadBuffAtlas(new EventDelegate(OnSetBookAtlas));
					}
					
				}
				else
				{
					//icon
					sdConfDataMgr.Instance().LoadItemAtlas(item.iIconID, OnSetAtlas, null);
				}
			}
			// The sprite name is set right away even when the atlas is still loading
			// asynchronously; the callbacks only swap the atlas.
			m_Icon.GetComponent<UISprite>().spriteName = item.iIconPath;

			//品质
			SetIconColor(item.iQuailty);

			//大小类 在售情况
			if(m_TradeItemCounts)
			{
				// Count of items on sale for this class key: zero is shown in white, any positive
				// count in green.
				int count = sdTradeRingMgr.Instance.GetTradeItemCountByClass((int)m_uuDBID);
				m_TradeItemCounts.color = Color.white;
				m_TradeItemCounts.text = "在售數量：0";
				if(count>0)
				{
					m_TradeItemCounts.color = Color.green;
					m_TradeItemCounts.text = "在售數量："+count;
				}
			}

			//特殊 小类icon处理
			SpecialMakeForSmallClassIcon ();
		}
	}
	//特殊 小类icon处理
	private void SpecialMakeForSmallClassIcon ()
	{
		// By default the quality frame is shown and the pet marker hidden; for big class 6 the two
		// are swapped.
		if (m_Pet) 
		{
			m_Pet.SetActive (false);
		}
		if (m_Color) 
		{
			m_Color.SetActive (true);
		}

		if (Singleton<sdTradeRingMgr>.Instance.m_bigClassId == 6) 
		{
			if (m_Color) 
			{
				m_Color.SetActive (false);
			}
			if (m_Pet) 
			{
				m_Pet.SetActive (true);
			}
		}
	}
	//交易库区域
	private void ReflashTradeRightItem( UInt64 index)
	{
		tradeItem= sdTradeRingMgr.Instance.GetTradeMarketItemByDBID(index);
		if(tradeItem != null)
		{
			// The market id passed in becomes the key that a click stores as the window's
			// selection.
			m_uuDBID = index;

			sdItemProperty item = null;
			item= sdConfDataMgr.Instance().GetItemById((int)tradeItem.m_TID);

			if(item != null)
			{
				string quiliyColor = sdConfDataMgr.Instance().GetColorTxtByAbility(item.Quility);
				if(m_ItemName)
					m_ItemName.text = quiliyColor + item.ShowName;

				//不同的交易币种
				int tradeType = tradeItem.m_PType;
				if(tradeType == (int)sdTradeRingMgr.TradeType.coin)
				{
					m_Coin.atlas = sdConfDataMgr.Instance().commonAtlas;
					m_Coin.spriteName = "icon_xzb";
					if(m_Price)
						m_Price.text = tradeItem.m_Price.ToString();
				}
				else if(tradeType == (int)sdTradeRingMgr.TradeType.gold)
				{
					m_Coin.atlas = sdConfDataMgr.Instance().commonAtlas;
					m_Coin.spriteName = "icon_jinb";
					if(m_Price)
					{
						// Gold prices that are whole multiples of 10000 are shown in units of 萬:
						// 30000 gives "3萬", while 35000 and 9999 are shown as plain numbers.
						int nPrice = (int)tradeItem.m_Price;
						if (nPrice >= 10000)
						{
							int mod = nPrice % 10000;
							if (mod > 0)
							{
								m_Price.text = nPrice.ToString();
							}
							else
							{
								float fValue = (float)nPrice / 10000;
								m_Price.text = fValue.ToString() + "萬";
							}
						}
						else
						{
							m_Price.text = nPrice.ToString();
						}
					}
				}
				else if(tradeType == (int)sdTradeRingMgr.TradeType.vigor)
				{
					m_Coin.atlas = sdConfDataMgr.Instance().commonAtlas;
					m_Coin.spriteName = "icon_xz";
					if(m_Price)
					{
						m_Price.text = tradeItem.m_Price.ToString();
					}
				}
			}

			// The icon is filled from the template id and count on the child named Item.
			sdItemIcon_1 itemIcon = this.gameObject.transform.FindChild("Item").GetComponent<sdItemIcon_1>();
			itemIcon.panelType = PanelType.Panel_NoTips;
			itemIcon.SetInfo((UInt64)tradeItem.m_TID,(int)tradeItem.m_Count);

			//宠物的话，显示物品等级[设置]数量
			PanelType type = sdTradeRingMgr.Instance.GetIconTypeByTID(tradeItem.m_TID);
			// For the no-tips icon type, the stack count is shown only when above 1; for other
			// types the label shows the template level instead.
			if(type == PanelType.Panel_NoTips)
			{
				if(tradeItem.m_Count > 1)
				{
					itemIcon.count.text = tradeItem.m_Count.ToString();
				}
				else
				{
					itemIcon.count.text = string.Empty;
				}
			}
			else
			{
				itemIcon.count.text ="Lv." + item.Level;
			}

			//强化等级[设置]
			if(tradeItem.m_UP > 0)
			{
				itemIcon.up.text = "+"+tradeItem.m_UP.ToString();
			}
			else
			{
				itemIcon.up.text = string.Empty;
			}
		}
	}

	//备售区域
	private void ReflashSaleLeftItem(UInt64 index)
	{
		// Here index is a position in the manager's saling list, not an id; the row is kept in
		// salingItem for the countdown.
		salingItem = sdTradeRingMgr.Instance.m_SalingItemsInfo.m_Items[(int)index];
		if(salingItem != null)
		{
			m_uuDBID = salingItem.m_UID;

			sdItemProperty item = null;
			item= sdConfDataMgr.Instance().GetItemById((int)salingItem.m_TID);

			if(item != null)
			{
				string quiliyColor = sdConfDataMgr.Instance().GetColorTxtByAbility(item.Quility);
				if(m_ItemName)
					m_ItemName.text = quiliyColor + item.ShowName;

				//不同的交易币种
				int tradeType = salingItem.m_PType;
				if(tradeType == (int)sdTradeRingMgr.TradeType.coin)
				{
					m_Coin.atlas = sdConfDataMgr.Instance().commonAtlas;
					m_Coin.spriteName = "icon_xzb";
					if(m_Price)
						m_Price.text = salingItem.m_Price.ToString();
				}
				else if(tradeType == (int)sdTradeRingMgr.TradeType.gold)
				{
					m_Coin.atlas = sdConfDataMgr.Instance().commonAtlas;
					m_Coin.spriteName = "icon_jinb";
					if(m_Price)
					{
						int nPrice = (int)salingItem.m_Price;
						if (nPrice >= 10000)
						{
							int mod = nPrice % 10000;
							if (mod > 0)
							{
								m_Price.text = nPrice.ToString();
							}
							else
							{
								float fValue = (float)nPrice / 10000;
								m_Price.text = fValue.ToString() + "萬";
							}
						}
						else
						{
							m_Price.text = nPrice.ToString();
						}
					}
				}
				else if(tradeType == (int)sdTradeRingMgr.TradeType.vigor)
				{
					m_Coin.atlas = sdConfDataMgr.Instance().commonAtlas;
					m_Coin.spriteName = "icon_xz";
					if(m_Price)
					{
						m_Price.text = salingItem.m_Price.ToString();
					}
				}

				if(m_State)
				{
					// For status 0 and 1 the flag is cleared, so from the next frame Update
					// replaces the label with the countdown. Status 2 is shown as expired at once.
					if(salingItem.m_Status == 0)
					{
						bIsExpireTime = false;
						m_State.text = "已上架";
						m_State.color = Color.green;
					}
					else if(salingItem.m_Status == 1)
					{
						bIsExpireTime = false;
						m_State.color = Color.green;
					}
					else if(salingItem.m_Status ==2)
					{
						m_State.text = "已過期";
						m_State.color = Color.red;
					}
				}

				sdItemIcon_1 itemIcon = this.gameObject.transform.FindChild("Item").GetComponent<sdItemIcon_1>();
				itemIcon.SetInfo((UInt64)salingItem.m_TID,(int)salingItem.m_Count);
				itemIcon.panelType = PanelType.Panel_NoTips;
				
				//宠物的话，显示物品等级[设置]数量
				PanelType type = sdTradeRingMgr.Instance.GetIconTypeByTID(salingItem.m_TID);
				if(type == PanelType.Panel_NoTips)
				{
					itemIcon.count.text = string.Empty;
					itemIcon.up.text = string.Empty; 
					if(salingItem.m_Count > 1)
					{
						itemIcon.count.text = salingItem.m_Count.ToString();
					}
				}
				else
				{
					//设置装备或者宠物等级
					itemIcon.count.text = string.Empty;
					// For other icon types, the required level is shown only when above 1, and the
					// enhance level only when above 0.
					if(item.NeedLevel > 1)
					{
						itemIcon.count.text = "Lv."+item.NeedLevel.ToString();
					}

					//设置强化等级
					itemIcon.up.text = string.Empty;
					if(salingItem.m_UP > 0)
					{
						itemIcon.up.text = "+"+salingItem.m_UP.ToString();
					}
				}
			}
		}
	}

	bool bIsSaleItemCoolDown = false;//物品是否在冷却中
	//个人备售区域
	private void ReflashSaleBagItem(UInt64 index)
	{
		// The key is set first because RefreshSaleBagIconInfo and the lookups below read it.
		m_uuDBID = index;
		RefreshSaleBagIconInfo ();
		// The overlay is cleared before the check, so a reused entry does not keep an earlier
		// item's cooldown look.
		SetSaleBagItemCoolDown (false);

		sdGameItem item = sdGameItemMgr.Instance.getItem (m_uuDBID);
		if(item == null)
			item = sdGameItemMgr.Instance.GetPetItem (m_uuDBID);

		if (item != null) 
		{
			UInt64 serverTime = sdGlobalDatabase.Instance.ServerBeginTime +  sdGlobalDatabase.Instance.TimeFromServerBeginTime; //get server time

			sdItemProperty itemInfo = null;
			itemInfo = sdConfDataMgr.Instance().GetItemById(item.templateID);

			bool bIsOverlay = false;
			// Items that stack (MaxNum above 1) never get the cooldown state.
			if(itemInfo != null && itemInfo.MaxNum>1 )
			{
				bIsOverlay = true;
			}

			UInt64 cdTime = item.tradeCD*1000;
			bIsSaleItemCoolDown = false;
			// When this flag is set, Update keeps the overlay current until the cooldown ends.
			if (cdTime > serverTime && bIsOverlay == false)
			{
				bIsSaleItemCoolDown = true;
			}
		}
	}
	//黑市区域
	private void ReflashBlackMarketItem(UInt64 index)
	{
	    // index is a position in the manager's black-market list. m_uuDBID becomes the lot's UID,
	    // which a click sends to request details.
	    blackMarketItem = sdTradeRingMgr.Instance.m_BlackMarketItemsInfo.m_Items[(int)index];

		if(blackMarketItem != null) 
		{
			m_uuDBID = blackMarketItem.m_UID;
            TradeRingBlackMarketItem marketItemInfo = sdConfDataMgr.Instance().GetTradeRingBlackMarketItemByItemUID(blackMarketItem.m_ItemUID);
            // A lot whose item UID has no black-market config row is left unfilled.
            if (null == marketItemInfo)
            {
                return;
            }
            // Template id and count come from the config row, while price, status, bidder count
            // and enhance level come from the server lot.
            int nTID = marketItemInfo.iTID;
            int nCount = marketItemInfo.Count;
		    bool bIsBidding = blackMarketItem.m_IsBidding==1?true:false ;

			sdItemProperty item = null;
            item = sdConfDataMgr.Instance().GetItemById(nTID);
			if(item != null)
			{
				string quiliyColor = sdConfDataMgr.Instance().GetColorTxtByAbility(item.Quility);
				if(m_ItemName)
					m_ItemName.text = quiliyColor + item.ShowName;


				//不同的交易币种
				int tradeType = blackMarketItem.m_PType;
				if(tradeType == (int)sdTradeRingMgr.TradeType.coin)
				{
					m_Coin.atlas = sdConfDataMgr.Instance().commonAtlas;
					m_Coin.spriteName = "icon_xzb";
					if(m_Price)
						m_Price.text = blackMarketItem.m_Price.ToString();
				}
				else if(tradeType == (int)sdTradeRingMgr.TradeType.gold)
				{
					m_Coin.atlas = sdConfDataMgr.Instance().commonAtlas;
					m_Coin.spriteName = "icon_jinb";
					if(m_Price)
					{
                        int nPrice = (int)blackMarketItem.m_Price;
						if (nPrice >= 10000)
						{
							int mod = nPrice % 10000;
							if (mod > 0)
							{
								m_Price.text = nPrice.ToString();
							}
							else
							{
								float fValue = (float)nPrice / 10000;
								m_Price.text = fValue.ToString() + "萬";
							}
						}
						else
						{
							m_Price.text = nPrice.ToString();
						}
					}
				}
				else if(tradeType == (int)sdTradeRingMgr.TradeType.vigor)
				{
					m_Coin.atlas = sdConfDataMgr.Instance().commonAtlas;
					m_Coin.spriteName = "icon_xz";
					if(m_Price)
					{
                        m_Price.text = blackMarketItem.m_Price.ToString();
					}
				}
                // RoleInfo is hidden first; the layout below places the bidding label and the cost
                // row.
                GameObject RoleInfo = this.gameObject.transform.FindChild("RoleInfo").gameObject;
                RoleInfo.SetActive(false);
                GameObject Cost = this.gameObject.transform.FindChild("Cost").gameObject;
                //黑市相关信息处理
                if (m_BiddingInfo)
                {
                    if (blackMarketItem.m_Status == 0)
                    {
                        // The bidder count text is set only for status 0; for other statuses the
                        // label keeps its previous text.
                        m_BiddingInfo.text = "已有" + blackMarketItem.m_RoleCT.ToString() + "人競拍";
                    }
                    bool bIsGetPortrait = false;
                    if(bIsGetPortrait == true)
                    {
                        m_BiddingInfo.transform.localPosition = new Vector3(-119,103,0);
                        Cost.transform.localPosition = new Vector3(-60.5f, 37 , 0);
                        RoleInfo.SetActive(true);
                        RoleInfo.GetComponent<UILabel>().text = "最高出價人:倚天大魔王";
                    }
                    else
                    {
                        m_BiddingInfo.transform.localPosition = new Vector3(-119, 83, 0);
                        Cost.transform.localPosition = new Vector3(-60.5f, 30, 0);
                    }
                }
				sdItemIcon_1 itemIcon = this.gameObject.transform.FindChild("Item").GetComponent<sdItemIcon_1>();
                itemIcon.SetInfo((UInt64)nTID, (int)nCount);
				itemIcon.panelType = PanelType.Panel_NoTips;
				
				//宠物的话，显示物品等级[设置]数量
                PanelType type = sdTradeRingMgr.Instance.GetIconTypeByTID(nTID);
				if(type == PanelType.Panel_NoTips)
				{
					itemIcon.count.text = string.Empty;
					itemIcon.up.text = string.Empty; 
                    if (nCount > 1)
					{
                        itemIcon.count.text = nCount.ToString();
					}
				}
				else
				{
					//设置装备或者宠物等级
					itemIcon.count.text = string.Empty;
					if(item.NeedLevel > 1)
					{
						itemIcon.count.text = "Lv."+item.NeedLevel.ToString();
					}

					//设置强化等级
					itemIcon.up.text = string.Empty;
					if(blackMarketItem.m_UP > 0)
					{
                        itemIcon.up.text = "+" + blackMarketItem.m_UP.ToString();
					}
				}
			}
		}
	}

	//选中状态
	public void SetSelect(bool _isSelect )
	{
		isSelect = _isSelect;
		if(m_Selected)
		{
			// Only these three types show the highlight; for the other types only isSelect
			// changes.
			if(m_TradeMaterialType==TradeMaterialType.bigTypeItem)
			{
				m_Selected.gameObject.SetActive(_isSelect);
			}
			else if(m_TradeMaterialType == TradeMaterialType.smallTypeItem)
			{
				m_Selected.gameObject.SetActive(_isSelect);
			}
			else if(m_TradeMaterialType == TradeMaterialType.tradeRightItem)
			{
				m_Selected.gameObject.SetActive(_isSelect);
			}
		}
	}
	
	//品质框
	public void SetIconColor( int m_iQuility )
	{
		if (m_Color != null)
		{
			m_Color.SetActive(true);
			UISprite scriptColor = m_Color.GetComponent<UISprite>();
			// Quality 1 to 5 pick frames IconFrame1 to IconFrame5; any other value falls back to
			// IconFrame1.
			if (m_iQuility == 1)
			{
				scriptColor.spriteName = "IconFrame1";
			}
			else if (m_iQuility == 2)
			{
				scriptColor.spriteName = "IconFrame2";
			}
			else if (m_iQuility == 3)
			{
				scriptColor.spriteName = "IconFrame3";
			}
			else if (m_iQuility == 4)
			{
				scriptColor.spriteName = "IconFrame4";
			}
			else if (m_iQuility == 5)
			{
				scriptColor.spriteName = "IconFrame5";
			}
			else
			{
				scriptColor.spriteName = "IconFrame1";
			}
		}
	}

	//设置icon图片
	private	void OnSetAtlas(ResLoadParams param, UnityEngine.Object obj)
	{
		// MonoBehaviour 被Destroy之后，引用会变成null，但判断obj==null时，却无法识别出来，所以需要单独判断this==null
		// 但是MonoBehaviour并没有提供IsDestroy函数
		if (this == null) 
		{
			return;
		}
		
		// Only a loaded UIAtlas replaces the icon's atlas; any other object or a null result
		// leaves it unchanged.
		UIAtlas atlas = obj as UIAtlas;
		if (atlas != null && m_Icon != null)
		{
			m_Icon.GetComponent<UISprite>().atlas = atlas;
		}
	}

	//玩家书
	private void OnSetBookAtlas()
	{
		if(m_Icon != null)
			m_Icon.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().BuffAtlas;
	}
	#region "list area changes"
	//设置个人备售道具是否处于冷却中..
	void SetSaleBagItemCoolDown(bool bCoolDown)
	{
		sdItemIcon_1 itemIcon = base.gameObject.GetComponent<sdItemIcon_1>();
		
		// Each call first resets the label and the brightness, so passing false restores the
		// normal look.
		itemIcon.name.text = string.Empty;
		
		itemIcon.icon.color = new Color(1.0f,1.0f,1.0f);//Brightness
		
		//cool down
		if(bCoolDown == true)
		{
			itemIcon.name.text = "冷卻中";
			// Dims the icon to 30% of each color channel while it is cooling down.
			itemIcon.icon.color = new Color(0.3f,0.3f,0.3f);
		}
	}

	// 刷新物品栏信息
	void RefreshSaleBagIconInfo()
	{
		// Here pets are looked up first, then normal items.
		sdGameItem item = sdGameItemMgr.Instance.GetPetItem (m_uuDBID);
		if(item == null)
			item = sdGameItemMgr.Instance.getItem (m_uuDBID);

		if (item != null)
		{
			sdItemProperty itemInfo = null;
			//宠物的话，显示物品等级[设置]数量
			PanelType type = sdTradeRingMgr.Instance.GetIconTypeByTID(item.templateID);
			itemInfo = sdConfDataMgr.Instance().GetItemById(item.templateID);

			//锁住的物品放置图标
			if(m_Lock)
			{
				m_Lock.SetActive(false);
				if(item.isLock == true)
					m_Lock.SetActive(true);
			}

			if(itemInfo != null)
			{
				sdItemIcon_1 itemIcon = base.gameObject.GetComponent<sdItemIcon_1>();

				itemIcon.panelType = PanelType.Panel_NoTips;
				// The icon is filled from the item's instance id, unlike the other lists, which
				// pass a template id.
				itemIcon.SetInfo(item.instanceID, item.count);

				// For the no-tips type, the stack count is shown when above 1; for other types the
				// template level is shown.
				if(type == PanelType.Panel_NoTips)
				{
					if(item.count > 1)
					{
						itemIcon.count.text = item.count.ToString();
					}
					else
					{
						itemIcon.count.text = string.Empty;
					}
				}
				else
				{
					itemIcon.count.text ="Lv." + itemInfo.Level;
				}

				//设置强化等级
				if(item.upLevel > 0)
				{
					itemIcon.up.text = "+"+item.upLevel.ToString();
				}
				else
				{
					itemIcon.up.text = string.Empty;
				}
			}
		}
	}
	#endregion
}
