/*
 * Holds the client-side shop state, most of it written by the sdMallMsg handlers. Panels are
 * loaded once from prefabs under UI/UIPrefab and kept in fields for reuse. Batch buying works in
 * two steps: ActiveBatchPanel picks the product and stores a success callback, then
 * OnBuyGoodsSuccess updates the bought counts and fires that callback once.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

// 商城管理: 商品列表与已购次数, VIP 与充值信息, 抽战魂的费用与免费次数, 商城/批量购买/抽卡面板
public class sdMallManager : Singleton<sdMallManager>
{
	// 渠道(GHome)的充值商品
	public class GHomeProduct
	{
		public string ProductCode = string.Empty;
		public int price;			// 人民币
		public int cash;			// 钻石
	}

	// 批量购买成功的回调
	public delegate void OnBuyProductSuccess();

	const string PANEL_PATH = "UI/UIPrefab/";

	// 抽战魂的费用(CS_SHOP_BUY_PET_PAY_INFO_ACK)
	public static uint coincost = 0;
	public static uint coin10cost = 0;
	public static uint diamondcost = 0;
	public static uint diamond10cost = 0;
	public static uint holycost = 0;

	public Dictionary<string, GHomeProduct> m_gHomeProducts = new Dictionary<string, GHomeProduct>();
	public List<uint> m_aNormalProducts = new List<uint>();			// 商城页的商品
	public List<uint> m_aMall2Products = new List<uint>();			// 商城第二页的商品
	public Dictionary<uint, uint> m_ProductBoughtCount = new Dictionary<uint, uint>();	// 商品Id -> 已购数量

	public uint m_iCurrentVIPLevel = 0;
	public int m_RMBSum = 0;								// 累计充值
	public int m_canGetGift = 0;							// 首充礼包: 0 未充值, 1 可领, 2 已领
	public bool m_bOpenFirstCharge = false;
	public string m_digitId = string.Empty;					// 渠道账号数字Id

	// 抽战魂的免费次数与冷却(毫秒)
	public int PetRemainCount = 0;
	public long PetRemainTimeCheap = 0;
	public long PetRemainTimeExpensive = 0;
	public bool m_bCoinFree = false;
	public bool m_bDiamondFree = false;

	public GameObject m_MainPanel = null;
	public GameObject m_BatchPanel = null;
	public GameObject m_MagicTowerPanel = null;
	/// <summary>
	/// Stays 0 when ActiveBatchPanel finds no matching product that can still be bought.
	/// sdMallBatchPanel.OnBuy sends this id as it stands.
	/// </summary>
	public int m_iCurrentBatchBoughtProductId = 0;
	/// <summary>
	/// Cleared when the batch panel is closed and just before the callback is fired.
	/// </summary>
	OnBuyProductSuccess m_OnBuySuccess = null;

	// 商品列表在管理器建立时就读好, 各处的购买(训练石, 强化石等)不必先打开商城
	void Awake()
	{
		LoadProducts();
	}

	// 商品表(dmdsshopconfig.commonshops_goodspool)中 Tab 列为 1/2 的商品
	public void LoadProducts()
	{
		m_aNormalProducts.Clear();
		m_aMall2Products.Clear();
		sdHashtable table = sdConfDataMgr.Instance().GetTable("dmdsshopconfig.commonshops_goodspool");
		if (table == null)
			return;
		for (int i = 0; i < table.Count; i++)
		{
			sdHashtable row = table.ValueByIndex(i) as sdHashtable;
			// Rows without a Tab column, and Tab values other than 1 or 2, are skipped. The row's
			// id is used as the product id.
			if (row == null || !row.ContainsKey("Tab"))
				continue;
			string tab = row["Tab"].ToString();
			if (tab == "1")
				m_aNormalProducts.Add((uint)row.id);
			else if (tab == "2")
				m_aMall2Products.Add((uint)row.id);
		}
	}

	// 还能买几个: 不限购为 99
	public int EnableBuyCount(int productID)
	{
		sdHashtable product = sdConfDataMgr.Instance().GetShopProduct(productID);
		if (product == null)
			return 0;
		int limitType = int.Parse(product["LimitationType"].ToString());
		// A LimitationType of 0 means the product has no purchase limit. A product with no shop
		// row returns 0.
		if (limitType == 0)
			return 99;
		int limitNum = int.Parse(product["LimitationNum"].ToString());
		uint bought = 0;
		m_ProductBoughtCount.TryGetValue((uint)productID, out bought);
		// Example: a limit of 5 with 3 bought returns 2; with 7 bought, Math.Max returns 0 instead
		// of a negative number.
		return Math.Max(0, limitNum - (int)bought);
	}

	public void SetBoughtCount(uint productID, uint count)
	{
		// Overwrites the stored count. OnBuyGoodsSuccess adds to it instead.
		m_ProductBoughtCount[productID] = count;
	}

	// 批量购买成功
	public void OnBuyGoodsSuccess(uint productID, uint count)
	{
		uint bought = 0;
		m_ProductBoughtCount.TryGetValue(productID, out bought);
		// A product with no recorded count starts from 0, so buying 2 of it stores 2.
		m_ProductBoughtCount[productID] = bought + count;
		if (m_OnBuySuccess != null)
		{
			OnBuyProductSuccess cb = m_OnBuySuccess;
			// The callback is cleared before it runs, so it fires only once. A callback that opens
			// the batch panel again with a new callback keeps that new one.
			m_OnBuySuccess = null;
			cb();
		}
	}

	GameObject LoadPanel(string name)
	{
		GameObject panel = null;
		// panel is assigned inside the load callback. The method returns what panel holds once
		// LoadResourceImmediately returns, which is null if the load produced no object.
		Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(PANEL_PATH + name + ".prefab", delegate(ResLoadParams param, UnityEngine.Object obj)
		{
			if (obj == null)
				return;
			panel = GameObject.Instantiate(obj) as GameObject;
			panel.name = name;
			panel.transform.parent = Singleton<sdUICharacter>.Instance.UIRoot.transform;
			panel.transform.localPosition = Vector3.zero;
			panel.transform.localScale = Vector3.one;
		}, new ResLoadParams());
		return panel;
	}

	// 商城主面板, 打开 tab 页; preWnd 为打开商城的窗口, 商城盖在它上面
	public void ActiveMainPanel(GameObject preWnd, MallPanel.TabName tab, object userdata = null)
	{
		if (m_MainPanel == null)
			m_MainPanel = LoadPanel("MallPanel");
		if (m_MainPanel == null)
			return;
		m_MainPanel.SetActive(true);
		m_MainPanel.GetComponent<MallPanel>().ActiveTab(tab, userdata);
	}

	// 抽战魂面板, 盖在 preWnd 上面; 面板按 Unity 的实例名 "MagicTowerPanel2(Clone)" 找自己
	public void ActiveMagicTowerPanel(GameObject preWnd = null)
	{
		if (m_MagicTowerPanel == null)
			m_MagicTowerPanel = LoadPanel("MagicTowerPanel2");
		if (m_MagicTowerPanel == null)
			return;
		m_MagicTowerPanel.name = "MagicTowerPanel2(Clone)";
		m_MagicTowerPanel.SetActive(true);
		m_MagicTowerPanel.GetComponent<MagicTowerPanel>().Init();
		// The pet-draw costs are asked for on every open; the ack refreshes the static cost
		// fields.
		sdMallMsg.Send_CS_SHOP_BUY_PET_PAY_INFO_REQ();
	}

	// 批量购买面板: 打开时记住卖该物品且还能买的第一个商品和成功回调, 关闭时清掉
	public void ActiveBatchPanel(bool bActive, int itemID, int count, eShopType shopType, OnBuyProductSuccess onSuccess = null, object userdata = null)
	{
		if (!bActive)
		{
			m_OnBuySuccess = null;
			if (m_BatchPanel != null)
				m_BatchPanel.SetActive(false);
			return;
		}
		if (m_BatchPanel == null)
			m_BatchPanel = LoadPanel("sdMallBatchPanel");
		if (m_BatchPanel == null)
			return;
		// Search order: first the tab 1 products, then the tab 2 products. The first product that
		// sells itemID and still has buys left wins.
		m_iCurrentBatchBoughtProductId = 0;
		List<uint> products = new List<uint>(m_aNormalProducts);
		products.AddRange(m_aMall2Products);
		foreach (uint productID in products)
		{
			sdHashtable product = sdConfDataMgr.Instance().GetShopProduct(productID);
			if (product != null && (int)product["ItemId"] == itemID && EnableBuyCount((int)productID) > 0)
			{
				m_iCurrentBatchBoughtProductId = (int)productID;
				break;
			}
		}
		m_OnBuySuccess = onSuccess;
		m_BatchPanel.SetActive(true);
		sdMallBatchPanel panel = m_BatchPanel.GetComponent<sdMallBatchPanel>();
		panel.m_iNum = count;
		// Math.Max keeps the plus button usable even when no product was found or the limit is
		// used up. Example: a limit of 5 with 5 bought still gives a maximum of 1.
		panel.m_iMaxNum = Math.Max(1, EnableBuyCount(m_iCurrentBatchBoughtProductId));
	}
}
