/*
 * Runs the shop window for two shop types, guild and guild war, which share one grid of goods
 * cards and a currency header. OnOpen, also reached from the tabs, selects the type, hides all
 * cards and requests that shop's goods. The shop manager's RefreshGoodlist event and the guild
 * manager's RefreshBaseInfo event both lead to _Refresh, which rebuilds the cards from the
 * manager's item list and the goods pool config. The first refresh after each open resets the
 * scroll and plays the entrance animation; later ones only update. Update polls server time to
 * show the next automatic refresh hour and re-requests goods once that hour passes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using static CliProto;
using static HeaderProto;

public class sdGuildShopWnd : MonoBehaviour 
{
	UILabel lb_contribution;
	UISprite sp_moneyType;
	UILabel lb_refreshtime;
	Transform trans_Panel;
	GameObject child_template;

	/// <summary>
	/// Index into lstrefreshtime of the hour currently displayed; it stays -1 until the first
	/// display, so the first pass in Update only sets the label without requesting goods.
	/// </summary>
	int refreshTimeIndex = -1;
	/// <summary>
	/// Refresh hours of the day parsed from the shop's RefreshTime config, kept in config order.
	/// </summary>
	List<int> lstrefreshtime = new List<int>();

	Vector3 panelpos;
	Vector2 paneloffset;
	
	/// <summary>
	/// False while an open's first, animated refresh is shown, and true after any later refresh.
	/// </summary>
	public bool m_bCloseEnable = false;

	eShopType m_eShopType = eShopType.eST_Guild;

	GameObject[] m_radioBtn = new GameObject[2];

	/// <summary>
	/// Set by OnOpen so the next refresh plays the entrance animation, then cleared by that
	/// refresh.
	/// </summary>
	bool bFirst = true;

	GameObject root;

	public eShopType GetShopType()
	{
		return m_eShopType;
	}

	void Awake()
	{
		root = GameObject.Find("GuildShopWnd(Clone)");
		lb_contribution = root.transform.FindChild("Coin2").FindChild("bg_money").FindChild("label_money").GetComponent<UILabel>();
		sp_moneyType = root.transform.FindChild("Coin2").FindChild("bg_money").FindChild("icon_money").GetComponent<UISprite>();
		lb_refreshtime = root.transform.FindChild("Label_refreshtime").GetComponent<UILabel>();
		
		
		trans_Panel = root.transform.FindChild("Panel_goods");
		
		child_template = trans_Panel.FindChild("item0").gameObject;
		child_template.SetActive(false);
		
		Singleton<sdMysteryShopMgr>.Instance.RefreshGoodlist += Refresh;
		Singleton<sdGuildManager>.Instance.RefreshBaseInfo += RefreshBaseInfo;
		Singleton<sdMysteryShopMgr>.Instance.BuyItemOK += BuyItemAck;

		// Only the guild shop's refresh hours are read, since m_eShopType still holds its initial
		// value here.
		sdHashtable table = sdConfDataMgr.Instance().GetTable("dmdsshopconfig.commonshops");
		
		if(table.ContainsKey((int)m_eShopType))
		{
			sdHashtable item = table[(int)m_eShopType] as sdHashtable;
			
			// Example: a value of 8:00|12:00|20:00 yields hours 8, 12 and 20; only the part before
			// each colon is kept.
			string strRefreshtime = item["RefreshTime"].ToString();
			string[] andStrs = strRefreshtime.Split('|');
			for(int i = 0; i < andStrs.Length; i++)
			{
				string[] colonStrs = andStrs[i].Split(':');
				if(colonStrs.Length >= 1)
				{
					lstrefreshtime.Add(int.Parse(colonStrs[0]));
				}
			}
		}
		GameObject btn_refresh = root.transform.FindChild("btn_fresh").gameObject;
		UIEventListener.Get(btn_refresh).onClick = Refresh_click;
		UIPanel pan = trans_Panel.GetComponent<UIPanel>();
		
		panelpos = new Vector3(pan.transform.localPosition.x,pan.transform.localPosition.y,pan.transform.localPosition.z);
		paneloffset = new Vector2(pan.clipOffset.x,pan.clipOffset.y);

		m_radioBtn[0] = base.gameObject.transform.FindChild("tab_shop").gameObject;
		UIEventListener.Get(m_radioBtn[0]).onClick = Radio_Click;
		
		m_radioBtn[1] = base.gameObject.transform.FindChild("tab_guildwarshop").gameObject;
		UIEventListener.Get(m_radioBtn[1]).onClick = Radio_Click;
	}

	void Radio_Click(GameObject obj)
	{
		// Any tab other than tab_shop opens the guild war shop.
		if(obj.name == "tab_shop")
		{
			OnOpen(eShopType.eST_Guild);
		}
		else
		{
			OnOpen(eShopType.eST_GuildWar);
		}
	}
	
	void Refresh_click(GameObject obj)
	{
		sdHashtable table = sdConfDataMgr.Instance().GetTable("dmdsshopconfig.commonshops");

		// The confirmation is offered only once the shop info for the current type has arrived.
		if(table.ContainsKey((int)m_eShopType) && Singleton<sdMysteryShopMgr>.Instance.ShopInfo[(int)m_eShopType] != null)
		{
			sdHashtable item = table[(int)m_eShopType] as sdHashtable;
			
			int moneyType = (int)item["RefreshCostType"];
			
			stShopInfo info = Singleton<sdMysteryShopMgr>.Instance.ShopInfo[(int)m_eShopType];
			
			// The price shown is for the next refresh, refreshed count + 1; confirming calls
			// Send_RefreshMsg.
			Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(Singleton<sdMysteryShopMgr>.Instance.GetRefreshCost((int)m_eShopType, info.m_RefreshedCount + 1, moneyType), Send_RefreshMsg, null, 0, -710f);
		}
	}
	
	void Send_RefreshMsg()
	{
		sdMysteryShopMsg.Send_COMMON_SHOP_REFRESH_REQ((int)m_eShopType);
	}
	
	void RefreshBaseInfo()
	{
		Refresh(ENotifyState.ENotifyState_ServerNotify);
	}
	
	/// <summary>
	/// Both the goods list event and base info changes come here; only the first call after OnOpen
	/// animates.
	/// </summary>
	void Refresh(ENotifyState state)
	{
		if (this == null)
		{
			return;
		}			
		
		if(bFirst)
		{
			bFirst = false;
			_Refresh(true, state);
		}
		else
		{
			_Refresh(false, state);
		}
	}

	#region for callle by outside
	public void OnOpen(eShopType shopType)
	{
		m_eShopType = shopType;

		if(m_eShopType == eShopType.eST_Guild)
		{
			sdRadioButton radioButton = m_radioBtn[0].GetComponent<sdRadioButton>();
			// Invokes the radio button's own click so the tab visuals match the chosen type when
			// the window is opened from outside.
			radioButton.OnClick();
		}
		else
		{
			sdRadioButton radioButton = m_radioBtn[1].GetComponent<sdRadioButton>();
			radioButton.OnClick();
		}



		
		// Hides every child, the template included, until the goods reply arrives.
		for(int i = 0; i < trans_Panel.childCount; ++i)
		{
			Transform tr = trans_Panel.GetChild(i);
			
			if(tr != null)
			{
				tr.gameObject.SetActive(false);
			}
		}

		root.transform.FindChild("ArrowBar/sp_arrow1").gameObject.SetActive(false);

		bFirst = true;
		
		sdMysteryShopMsg.Send_COMMON_SHOP_GOODS_REQ((int)m_eShopType);
	}
	#endregion //for callle by outside

	void _Refresh(bool bAni, ENotifyState state)
	{
		if (this == null)
		{
			return;
		}
		
		m_bCloseEnable = (!bAni);

		// Guild shop prices are paid in guild contribution and guild war shop prices in NewCoin5;
		// the header and each card use the matching amount and icon.
		lb_contribution.text = m_eShopType == eShopType.eST_Guild?Singleton<sdGuildManager>.Instance.m_contribution.ToString():Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NewCoin5.ToString();
		sp_moneyType.spriteName = m_eShopType == eShopType.eST_Guild?"gx":"ghzb";
		sp_moneyType.width = m_eShopType == eShopType.eST_Guild?48:40;
		sp_moneyType.height = m_eShopType == eShopType.eST_Guild?38:46;

		sdHashtable table = sdConfDataMgr.Instance().GetTable("dmdsshopconfig.commonshops_goodspool");

		// With no item list yet for this type, only the header is updated.
		if(Singleton<sdMysteryShopMgr>.Instance.ShopItem[(int)m_eShopType] == null)
		{
			return;
		}

		List<SCommonItemInfo> lstItemInfo = Singleton<sdMysteryShopMgr>.Instance.ShopItem[(int)m_eShopType];
		
		for(int i=0; i<lstItemInfo.Count; ++i)
		{
			GameObject go = null;
			// Cards are reused by name; new clones are placed at template x + 304 * i, e.g. the
			// third card at +608, while reused cards keep their position.
			Transform tr = trans_Panel.FindChild("item" + i.ToString());
			if(tr != null)
			{
				go = tr.gameObject;
			}
			else
			{
				go = Instantiate(child_template) as GameObject;
				go.transform.parent = trans_Panel;
				go.transform.localPosition = new Vector3(child_template.transform.localPosition.x + i * 304, child_template.transform.localPosition.y, child_template.transform.localPosition.z);
				go.transform.localRotation = Quaternion.identity;
				go.transform.localScale = Vector3.one;
			}

			GameObject sprite_effect = go.transform.FindChild("Sprite_effect").gameObject;
			sprite_effect.SetActive(false);
			go.SetActive(true);
			go.name = "item" + i;

			
			SCommonItemInfo info = lstItemInfo[i];

			// Rows are looked up by the item's m_UID in the goods pool; a missing row or item
			// definition skips filling that card.
			sdHashtable item = table[info.m_UID] as sdHashtable;
			
			if(item == null)
			{
				continue;
			}
			
			sdItemIcon_1 icon = go.transform.FindChild("Sprite_top").FindChild("item").GetComponent<sdItemIcon_1>();
			icon.panelType = PanelType.Panel_PVPRankReward;
			
			int m_uid = (int)item["ItemId"];
			
			sdItemProperty itemProperty = sdConfDataMgr.Instance().GetItemById(m_uid);
			
			if(itemProperty == null)
			{
				continue;
			}

			icon.SetInfo((ulong)m_uid, (int)item["ItemNum"]);
			
			UILabel lb_name = go.transform.FindChild("Label_name").GetComponent<UILabel>();
			lb_name.text = itemProperty.ShowName;
			
			UILabel lb_contribution = go.transform.FindChild("Sprite").FindChild("Label_contribution").GetComponent<UILabel>();
			lb_contribution.text = item["CostNum"].ToString();
			
			bool cancheck = true;
			if(m_eShopType == eShopType.eST_Guild)
			{
				// Affordability compares CostNum with the current currency balance, and
				// unaffordable prices are shown in red.
				cancheck = (int)item["CostNum"] <= Singleton<sdGuildManager>.Instance.m_contribution;				
			}
			else
			{
				cancheck = (int)item["CostNum"] <= Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NewCoin5;
			}
			
			lb_contribution.color = cancheck == true ? Color.white : Color.red;
			
			UISprite sp_moneyType = go.transform.FindChild("Sprite/Sprite_bg/Sprite_costtype").GetComponent<UISprite>();

			sp_moneyType.spriteName = m_eShopType == eShopType.eST_Guild?"gx":"ghzb";
			sp_moneyType.width = m_eShopType == eShopType.eST_Guild?48:40;
			sp_moneyType.height = m_eShopType == eShopType.eST_Guild?38:46;
			
			UILabel lb_description = go.transform.FindChild("Label_description").GetComponent<UILabel>();
			lb_description.text = itemProperty.Description;
			
			UILabel lb_buytimes = go.transform.FindChild("Label_buytimes").GetComponent<UILabel>();
			int buyLimit = int.Parse(item["RefreshBuyLimit"].ToString());
			// A RefreshBuyLimit of 0 means no limit. Otherwise remaining = limit - bought, floored
			// at 0: limit 3 with 1 bought shows 2/3, and with 5 bought it shows 0/3.
			if(buyLimit == 0)
			{
				lb_buytimes.text = "購買無限制";
			}
			else
			{
				int remanent = buyLimit - info.m_Bought;
				if(remanent <= 0)
				{
					remanent = 0;
				}
				lb_buytimes.text = "僅限購買：" + remanent + "/" + item["RefreshBuyLimit"].ToString();
			}
			
			UISprite btn_buy = go.transform.FindChild("btn_guildbuy").FindChild("Background").GetComponent<UISprite>();

			if(buyLimit == 0)
			{
				btn_buy.spriteName = "btn";
			}
			else
			{
				// With a limit, the button uses the normal sprite only when purchases remain and
				// the price is affordable; an unlimited item always uses it.
				btn_buy.spriteName = buyLimit - info.m_Bought > 0 && cancheck ? "btn" : "btn_2d";
			}
		}
		
		// Hides cards beyond the current list length that are left from a longer earlier list.
		for(int i = lstItemInfo.Count; i < trans_Panel.childCount; ++i)
		{
			Transform tr = trans_Panel.FindChild("item" + i);

			if(tr != null)
			{
				tr.gameObject.SetActive(false);
			}
		}
		
		if(bAni)
		{
			trans_Panel.GetComponent<UIScrollView>().ResetPosition();
			UIPanel bankpan = trans_Panel.GetComponent<UIPanel>();
			bankpan.transform.localPosition = panelpos;
			bankpan.clipOffset = paneloffset;
			// The entrance animation covers the first four cards only.
			string[] strs = new string[]{"Panel_goods/item0", "Panel_goods/item1", "Panel_goods/item2", "Panel_goods/item3"};
			
			WndAni.ShowWndAni2b(this.gameObject, strs, 0.00001f);
		}
	}
	
	public void OnTweenPositionFinished()
	{		
		// Snaps the first four cards to their tweens' end positions; the loop stops at index 4.
		for(int i = 0; i < trans_Panel.childCount; ++i)
		{
			if(i > 3)
			{
				break;
			}
			
			Transform tr = trans_Panel.FindChild("item" + i.ToString());
			if(tr != null && tr.gameObject.activeInHierarchy == true)
			{
				TweenPosition tp = tr.gameObject.GetComponent<TweenPosition>();
				
				if(tp != null)
				{
					tr.localPosition = tp.to;
				}
			}
		}
	}
	
	void BuyItemAck(int shoptype, int uid, int pos, int extraData)
	{
		// Acks for the other shop type are ignored.
		if(shoptype != (int)m_eShopType)
		{
			return;
		}

		if (this == null)
		{
			return;
		}
		
		List<SCommonItemInfo> lstItemInfo = Singleton<sdMysteryShopMgr>.Instance.ShopItem[(int)m_eShopType];
		
		for(int i = 0; i < lstItemInfo.Count; ++i)
		{
			// The card index is the item's position in the manager's list, which matches how
			// _Refresh names cards.
			if(lstItemInfo[i].m_UID == uid)
			{
				Transform tr = trans_Panel.FindChild("item" + i.ToString());
				
				if(tr != null)
				{
					GameObject sprite_effect = tr.FindChild("Sprite_effect").gameObject;
					sprite_effect.SetActive(true);
					Singleton<sdUICharacter>.Instance.OnPlayTweenAnimation(sprite_effect);
				}
				
				break;
			}
		}
	}

	void Update()
	{
		// Polls every two seconds; lastTime starts at 0.
		if(Time.time - lastTime > 2)
		{
			lastTime = Time.time;
			
			DateTime serverTime = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;

			bool bfound = false;

			// Picks the first hour later than the server's current hour; e.g. hours 8, 12 and 20
			// at 13:xx pick 20. When that choice changes after the first display, a refresh hour
			// has passed, so goods are requested again.
			for(int i = 0; i < lstrefreshtime.Count; ++i)
			{
				if(serverTime.Hour < lstrefreshtime[i])
				{
					if(refreshTimeIndex != i)
					{
						lb_refreshtime.text = "下次自動刷新時間： " + lstrefreshtime[i] + ":00";
						
						if(refreshTimeIndex != -1)
						{
							sdMysteryShopMsg.Send_COMMON_SHOP_GOODS_REQ((int)m_eShopType);
						}

						refreshTimeIndex = i;
					}

					bfound = true;

					break;
				}
			}

			// After the last hour of the day, the next refresh is the first configured hour, e.g.
			// 8 once 20:00 is reached.
			if(!bfound)
			{
				if(refreshTimeIndex != 0)
				{
					lb_refreshtime.text = "下次自動刷新時間： " + lstrefreshtime[0] + ":00";
					
					if(refreshTimeIndex != -1)
					{
						sdMysteryShopMsg.Send_COMMON_SHOP_GOODS_REQ((int)m_eShopType);
					}

					refreshTimeIndex = 0;
				}
			}
		}
	}

	
	float lastTime;
}
