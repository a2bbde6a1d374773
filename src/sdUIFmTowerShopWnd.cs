/*
 * Fills a shop window for the shop type in m_ShopType from sdMysteryShopMgr data and the
 * dmdsshopconfig tables. Awake finds the window object by its clone name, caches its labels, item
 * panel and the item0 row template, hooks the refresh button and subscribes Refresh to the
 * manager's RefreshGoodlist event. ActiveFmTowerShopWnd draws whatever the manager already holds
 * and then requests goods from the server, and each RefreshGoodlist event redraws the rows. The
 * refresh button asks the player to confirm the next refresh's cost before a refresh request is
 * sent.
 */
using UnityEngine;
using static HeaderProto;

public class sdUIFmTowerShopWnd : MonoBehaviour {
	
	/// <summary>
	/// Static, so every instance and every lookup in this class uses the same shop type; changing
	/// it redirects config keys and manager slots at once.
	/// </summary>
	public static int m_ShopType = (int)eShopType.eST_FMTower;

	public GameObject m_preWnd;
	
	public	GameObject		label_fmmoney; ///无界
	public	GameObject		label_money;  ///无界
	public	GameObject		label_cash1; ///无界
	public	GameObject		label_cash2; ///无界
	
	public GameObject btn_reflash;
	
	UILabel label_timetick;
	UILabel label_crystal;
	Transform panel;
	GameObject template_item;
    // Use this for initialization
    void Awake()
    {
        
	
		// GameObject.Find returns only an active object with this exact name, so the window must
		// already be instantiated and active, or the lookups below throw.
		GameObject wnd = GameObject.Find("FmTowerShopWnd(Clone)");
       
		label_timetick = wnd.transform.FindChild("Sprite_text_bg").FindChild("Label_refreshinfo").GetComponent<UILabel>();
		label_crystal = wnd.transform.FindChild("Label_crystal").GetComponent<UILabel>();
		panel = wnd.transform.FindChild("panel_items");
		template_item = wnd.transform.FindChild("panel_items").FindChild("item0").gameObject;
		
		if(btn_reflash)
		{
			UIEventListener.Get(btn_reflash).onClick = Refresh_click;
		}

		// From here Refresh can run on any RefreshGoodlist event, which is why Refresh checks
		// whether this component still exists.
		Singleton<sdMysteryShopMgr>.Instance.RefreshGoodlist += Refresh;
	}
	
	void Refresh_click(GameObject obj)
	{
		// The prompt appears only when the config has this shop and the manager holds its info;
		// the cost is asked for the next refresh, so after 2 refreshes it is the price of the 3rd.
		sdHashtable shopcfg = sdConfDataMgr.Instance().GetTable("dmdsshopconfig.commonshops");
		if(shopcfg.ContainsKey(m_ShopType) && Singleton<sdMysteryShopMgr>.Instance.ShopInfo[m_ShopType] != null)
		{
			sdHashtable itemcfg = shopcfg[m_ShopType] as sdHashtable;
			int CashType = (int)itemcfg["RefreshCostType"];
			stShopInfo shopinfo = Singleton<sdMysteryShopMgr>.Instance.ShopInfo[m_ShopType];
			// Only confirming sends the refresh request; cancelling has no handler.
			sdMsgBox.OnConfirm ok = new sdMsgBox.OnConfirm(Send_RefreshMsg);
			sdMsgBox.OnCancel cancel = null;
			Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(Singleton<sdMysteryShopMgr>.Instance.GetRefreshCost(m_ShopType, shopinfo.m_RefreshedCount + 1, CashType), ok, cancel, 0, -710f);	//刷新花费
		}
	}
	
	void Send_RefreshMsg()
	{
		sdMysteryShopMsg.Send_COMMON_SHOP_REFRESH_REQ(m_ShopType);
	}

    // Use this for initialization
    void Start()
    {
        sdHashtable shopcfg = sdConfDataMgr.Instance().GetTable("dmdsshopconfig.commonshops");
		if(shopcfg.ContainsKey(m_ShopType))
		{
			sdHashtable itemcfg = shopcfg[m_ShopType] as sdHashtable;
			label_timetick.text = "下次自動刷新時間： " +itemcfg["RefreshTime"].ToString();
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
	// 激活商店
	public void ActiveFmTowerShopWnd(GameObject wnd)
	{
	    m_preWnd = wnd;

		// Drawing before the goods request shows already held data right away; if the manager
		// holds nothing yet, Refresh stops after the currency labels.
		Singleton<sdUICharacter>.Instance.PlayAudio("$voice_1/shenmishangdian.mp3",1.0f, 0);
		Refresh(HeaderProto.ENotifyState.ENotifyState_ServerNotify);
		sdMysteryShopMsg.Send_COMMON_SHOP_GOODS_REQ(m_ShopType);
	}

	public void ReflashMoneyUI()
	{
		// NewCoin3 is cast to ulong; the other three balances are assigned to the same variable
		// directly.
		ulong money = (ulong)Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NewCoin3;
		if(label_fmmoney)
		{
			label_fmmoney.GetComponent<UILabel>().text = money.ToString();
		}

		money = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NonMoney;
		if(label_money)
		{
			label_money.GetComponent<UILabel>().text = money.ToString();
		}
		
		money = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Cash;
		if(label_cash1)
		{
			label_cash1.GetComponent<UILabel>().text = money.ToString();
		}
				
		money = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NonCash;
		if(label_cash2)
		{
			label_cash2.GetComponent<UILabel>().text = money.ToString();
		}
	}


	public void Refresh(ENotifyState state)
	{
		// Unity's overloaded == reports a destroyed component as null, so an event arriving after
		// the window is destroyed returns here.
		if(this==null)
		{
			return;
		}
		ReflashMoneyUI ();
		
		// The currency labels are already updated even when the goods list or shop info is
		// missing.
		if(Singleton<sdMysteryShopMgr>.Instance.ShopItem[m_ShopType] == null)
		{
			return;
		}
		if(Singleton<sdMysteryShopMgr>.Instance.ShopInfo[m_ShopType] == null) 
		{
			return;
		}
		
		stShopInfo shopinfo = Singleton<sdMysteryShopMgr>.Instance.ShopInfo[m_ShopType];
		
		//刷新钻石 (目前是道具形式)
		label_crystal.text = Singleton<sdGameItemMgr>.Instance.GetItemCount(102).ToString();
		
		System.Collections.Generic.List<CliProto.SCommonItemInfo> lstGoods = Singleton<sdMysteryShopMgr>.Instance.ShopItem[m_ShopType];
		sdHashtable item = sdConfDataMgr.Instance().GetTable("dmdsshopconfig.commonshops_goodspool");
		for(int i = 0; i < lstGoods.Count; i++)
		{
			CliProto.SCommonItemInfo _data = lstGoods[i];
			GameObject goods = null;
			// Rows are reused by the name "item"+i, and new ones are cloned from item0. Rows
			// beyond a shorter list are hidden after this loop.
			Transform find_goods = panel.FindChild("item"+i.ToString());
			if (find_goods == null)
				goods = GameObject.Instantiate(template_item)as GameObject;
			else
				goods = find_goods.gameObject;
			goods.SetActive(true);
			goods.name = "item"+i.ToString();
			goods.transform.parent = panel;
			// Each row sits 130 units below the previous one, starting at the template position:
			// row 0 at the template's y, row 2 at 260 below it.
			goods.transform.localPosition = new UnityEngine.Vector3(template_item.transform.localPosition.x, template_item.transform.localPosition.y - 130*i, 0);
			goods.transform.localScale = UnityEngine.Vector3.one;
			goods.transform.localRotation = UnityEngine.Quaternion.identity;
			
			bool enough = false;
			// A goods UID missing from commonshops_goodspool leaves the row shown and placed but
			// with its previous contents.
			if(item.ContainsKey(_data.m_UID))
			{
				sdHashtable itemcfg = item[_data.m_UID] as sdHashtable;
				sdItemIcon_1 icon = goods.transform.FindChild("Sprite_item").GetComponent<sdItemIcon_1>();
				int num = (int)itemcfg["ItemNum"];
				icon.SetInfo((ulong)((int)itemcfg["ItemId"]), num);
				
				UILabel label_money = goods.transform.FindChild("Label_money").GetComponent<UILabel>();
				int costnum = (int)itemcfg["CostNum"];
				label_money.text = costnum.ToString();
				
				UISprite sprite = goods.transform.FindChild("Sprite_monetytype").GetComponent<UISprite>();
				int CashType = (int)itemcfg["CostType"];
                // Each of the three known cost types sets the currency icon and checks the
                // matching balance; any other type keeps enough false, so the price turns red.
                if (CashType == (int)ENCommonItemCostType.ENCOMMONSHOPCOSTTYPE_NEWCOIN3)
				{
					sprite.width = 42;
					sprite.height = 42;
					Singleton<sdUICharacter>.Instance.LoadAtlas("UI/ActGame/$ActGame2/ActGame2Atlas.prefab", sprite, "61");
					enough = Singleton<sdUICharacter>.Instance.CheckMoney(EMoneyType.MONEYTYPE_NEWCOIN3, (uint)costnum);
				}
                else if (CashType == (int)ENCommonItemCostType.ENCOMMONSHOPCOSTTYPE_XIANZUAN)
				{
					sprite.width = 60;
					sprite.height = 60;
					sprite.atlas = sdConfDataMgr.Instance().commonAtlas;
					sprite.spriteName = "icon_xz";
					enough = Singleton<sdUICharacter>.Instance.CheckMoney(EMoneyType.MONEYTYPE_CASH, (uint)costnum);
				}
                else if (CashType == (int)ENCommonItemCostType.ENCOMMONSHOPCOSTTYPE_JINBI)
				{
					sprite.width = 60;
					sprite.height = 60;
					sprite.atlas = sdConfDataMgr.Instance().commonAtlas;
					sprite.spriteName = "icon_jinb";
					enough = Singleton<sdUICharacter>.Instance.CheckMoney(EMoneyType.MONEYTYPE_MONEY, (uint)costnum);
				}

				UIPlaySound itemsound = icon.gameObject.GetComponent<UIPlaySound>();
				if(itemsound)
				{
					// The click sound is disabled for item ids 100, 101 and 200 and enabled for
					// any other item.
					itemsound.enabled = ((int)itemcfg["ItemId"] != 100 && (int)itemcfg["ItemId"] != 101 && (int)itemcfg["ItemId"] != 200);
				}
				
				label_money.color =(enough == true)? Color.white : Color.red;
				
				UILabel label_name = goods.transform.FindChild("Label_name").GetComponent<UILabel>();
				sdItemProperty Ipro = sdConfDataMgr.Instance().GetItemById((int)itemcfg["ItemId"]);
				label_name.text = Ipro.ShowName;
				
				sdItemProperty temIPro = sdConfDataMgr.Instance().GetItemById((int)itemcfg["ItemId"]);
				label_name.color = sdConfDataMgr.Instance().GetItemQuilityColor(temIPro.Quility);
				int refreshLimit =  (int)itemcfg["RefreshBuyLimit"];
				// A limit of 0 means no limit; otherwise the buy button shows while m_Bought is
				// below the limit, so limit 2 with 2 bought shows Sprite_ydh instead.
				if(refreshLimit == 0 || refreshLimit > _data.m_Bought)
				{
					goods.transform.FindChild("Button_buy").gameObject.SetActive(true);
					goods.transform.FindChild("Sprite_ydh").gameObject.SetActive(false);
				}
				else
				{
					goods.transform.FindChild("Button_buy").gameObject.SetActive(false);
					goods.transform.FindChild("Sprite_ydh").gameObject.SetActive(true);
				}
			}
		}
		// item0 is a panel child too, so an empty list hides the template row; with 3 goods and 5
		// children, item3 and item4 are hidden.
		for(int i = lstGoods.Count; i < panel.childCount; i++)
		{
			Transform old_goods = panel.FindChild("item"+i.ToString());
			if (old_goods != null)
				old_goods.gameObject.SetActive(false);
		}
	}
}
