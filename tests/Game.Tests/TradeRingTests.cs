using System.Collections.Generic;
using UnityEngine;
using Xunit;

// J9 trade ring (market): the market opens, a class's items arrive and show, the level filter narrows them, buying
// and selling send their requests.
public class TradeRingTests : IClassFixture<TownFixture>
{
	/// <summary>
	/// The class fixture is shared by every test here, so the town, its windows and the log all
	/// carry over from one test to the next.
	/// </summary>
	readonly TownFixture m_Town;

	public TradeRingTests(TownFixture town)
	{
		m_Town = town;
		// xUnit builds a new instance of this class for each test, so the log offset is marked
		// here and ServerCount and ServerGot see only this test's requests.
		town.NewTest();
	}

	static void Open()
	{
		// No request goes out first: this answer alone, with the trade-section type and control 1,
		// is what opens the market window.
		CliProto.SC_GET_ACTIVITY_STATUS_ACK ack = new CliProto.SC_GET_ACTIVITY_STATUS_ACK();
		ack.m_Type = (int)SceneEntryType.TradeSection;
		ack.m_Control = 1;
		TownFixture.Receive(ack);
	}

	static HeaderProto.SMarketItem Item(ulong uid, int tid, int price)
	{
		// A one-piece listing priced in money; m_UID identifies the listing and m_TID decides
		// which item name the entry shows.
		HeaderProto.SMarketItem item = new HeaderProto.SMarketItem();
		item.m_UID = uid;
		item.m_TID = tid;
		item.m_Count = 1;
		item.m_Price = price;
		item.m_PType = (int)HeaderProto.ECostType.ECostType_Money;
		return item;
	}

	// The shown entries made from a template, renamed as the prefab names them (the click script routes by name).
	static sdTradeRingItem[] Shown(GameObject template, string prefabName)
	{
		// Only active objects are taken, and both fresh clones and entries renamed by an earlier
		// call match, so calling this twice on one list still finds them; three listings become
		// TradeItem0, TradeItem1 and TradeItem2 in hierarchy order.
		List<sdTradeRingItem> shown = new List<sdTradeRingItem>();
		foreach (sdTradeRingItem item in template.transform.parent.GetComponentsInChildren<sdTradeRingItem>())
			if (item.gameObject.activeInHierarchy && (item.name == template.name + "(Clone)" || item.name.StartsWith(prefabName)))
			{
				item.name = prefabName + shown.Count;
				shown.Add(item);
			}
		return shown.ToArray();
	}

	// Presses a confirm button of the batch panel: the request reaches the server stand-in once.
	void ConfirmSends(GameObject batch, string button, string request)
	{
		// The count is taken before the click, so exactly one new request must appear, whatever
		// this test sent earlier.
		int sent = m_Town.ServerCount(request);
		GameObject confirm = batch.transform.Find(button).gameObject;
		confirm.GetComponent<sdTradeRingBtnClick>();
		confirm.SendMessage("OnClick");
		TownFixture.Frames();
		System.Threading.Thread.Sleep(200);
		Assert.Equal(sent + 1, m_Town.ServerCount(request));
	}

	// The role's bag arrives: room for 30, a sword and five training stones.
	static void ReceiveBag()
	{
		// Unlike TownFixture.ReceiveBag, this replaces the items array with exactly two entries:
		// UIDs 8000 (tid 1001, count 1) and 8001 (tid 3602, count 5); the sale test picks the
		// second by UID 8001.
		CliProto.SC_ROLE_BAG_NTF bag = new CliProto.SC_ROLE_BAG_NTF();
		bag.m_MaxRoleBagCount = 30;
		int[] tids = { 1001, 3602 };
		bag.m_Items.m_Items = new HeaderProto.SXITEM[tids.Length];
		for (int i = 0; i < tids.Length; i++)
		{
			bag.m_Items.m_Items[i] = new HeaderProto.SXITEM();
			bag.m_Items.m_Items[i].m_UID = (ulong)(8000 + i);
			bag.m_Items.m_Items[i].m_TID = tids[i];
			bag.m_Items.m_Items[i].m_CT = i == 0 ? 1 : 5;
		}
		bag.m_Items.m_ItemCount = (ushort)tids.Length;
		TownFixture.Receive(bag);
	}

	static void ClickButton(string name)
	{
		// The name is a child path under the market window root, not a scene-wide path as in
		// TownFixture.Click.
		GameObject button = Singleton<sdTradeRingMgr>.Instance.m_goWndRoot.transform.Find(name).gameObject;
		button.GetComponent<sdTradeRingBtnClick>();
		button.SendMessage("OnClick");
		TownFixture.Frames();
	}

	static string[] Names(sdTradeRingItem[] items)
	{
		// Each entry becomes its label text, colour tag included, then a space and the price, as
		// in "[ffffff]… 120"; the tests compare these strings.
		return System.Array.ConvertAll(items, i => i.m_ItemName.text + " " + i.m_Price.text);
	}

	// Opens the market, picks the equipment class and its first small class, and hands over that class's items.
	sdTradeRingWnd OpenEquipmentItems()
	{
		Open();
		sdTradeRingWnd wnd = Singleton<sdTradeRingMgr>.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
		// The big class is chosen by its DB id of 1 rather than by position, since the renaming in
		// Shown follows hierarchy order.
		sdTradeRingItem equip = System.Array.Find(Shown(wnd.m_BigItemSelectItem, "bigSelectitem"), b => b.m_uuDBID == 1);
		equip.GetComponent<sdTradeRingItemClick>();
		TownFixture.Click(equip.gameObject);
		// ServerGot polls for up to 5 s because the request lands in a separate process.
		Assert.True(m_Town.ServerGot("CS_MARKET_ITEM_COUNT_REQ"));
		sdTradeRingItem[] small = Shown(wnd.m_SmallItemSelectItem, "TradeSmallItem");
		small[0].GetComponent<sdTradeRingItemClick>();
		TownFixture.Click(small[0].gameObject);
		Assert.True(m_Town.ServerGot("CS_MARKET_ITEM_INFO_REQ"));
		// The ack built below names no class, so the client must already hold this class id when
		// it arrives.
		Assert.Equal(1001000, Singleton<sdTradeRingMgr>.Instance.m_CurClassId);

		CliProto.SC_MARKET_ITEM_INFO_ACK ack = new CliProto.SC_MARKET_ITEM_INFO_ACK();
		ack.m_Info.m_Items[0] = Item(501, 1001, 120);
		ack.m_Info.m_Items[1] = Item(502, 1002, 80);
		ack.m_Info.m_Items[2] = Item(503, 1003, 300);
		// Only the first m_Count slots count: listings 501, 502 and 503 with tids 1001 to 1003 at
		// 120, 80 and 300.
		ack.m_Info.m_Count = 3;
		TownFixture.Receive(ack);
		return wnd;
	}

	[Fact]
	public void Market_ItemsArrive_Show_FilterAndBuy()
	{
		sdTradeRingWnd wnd = OpenEquipmentItems();
		string[] shown = Names(Shown(wnd.m_ItemTradeListItem, "TradeItem"));
		// Shown gives hierarchy order, which this test leaves unchecked, so both sides are
		// compared sorted.
		System.Array.Sort(shown);
		Assert.Equal(new[] { "[00ff00]試煉戰斧 300", "[ffffff]新手布衣 80", "[ffffff]新手長劍 120" }, shown);

		// The level filter of the equipment class narrows the list to the items of that level.
		sdTradeRingLevelFilterPnl filter = wnd.m_LevelFilterPnl.GetComponent<sdTradeRingLevelFilterPnl>();
		Assert.True(wnd.m_LevelFilterPnl.activeSelf);
		sdTradeRingLevelFilterItem level30 = null;
		// The level entries are clones beside m_DivineEquipLevelFilterItem; the template itself is
		// skipped, and if several clones carry level 30 the last one found is kept.
		foreach (sdTradeRingLevelFilterItem item in filter.m_DivineEquipLevelFilterItem.transform.parent.GetComponentsInChildren<sdTradeRingLevelFilterItem>())
			if (item.m_Level == 30 && item.gameObject != filter.m_DivineEquipLevelFilterItem)
				level30 = item;
		// Renamed as the first level entry, because the click script routes by name.
		level30.name = "DivineEquipLevelItem0";
		level30.GetComponent<sdTradeRingLevelFilterItemClick>();
		TownFixture.Click(level30.gameObject);
		sdTradeRingItem[] filtered = Shown(wnd.m_ItemTradeListItem, "TradeItem");
		// Of the three listings, only the one priced 300 is left under the level-30 filter.
		Assert.Equal(new[] { "[00ff00]試煉戰斧 300" }, Names(filtered));

		// An item with a batch tip goes through the batch panel, whose confirm sends the purchase.
		ReceiveBag();
		// Money is set to 1000 before buying, which covers the 300 price.
		Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NonMoney = 1000;
		filtered[0].GetComponent<sdTradeRingItemClick>();
		TownFixture.Click(filtered[0].gameObject);
		// Clicking an entry selects its listing, here UID 503.
		Assert.Equal(503UL, wnd.m_uuSelectDBID);
		ClickButton("BuyTradeItemBtn");
		GameObject batch = Singleton<sdTradeRingMgr>.Instance.m_TradeRingBatchTipRoot;
		// For this item the buy button opens the batch panel instead of sending; the request goes
		// out only on its confirm.
		Assert.True(batch.GetComponent<sdTradeRingBatchTipPanel>().TradeBatchPnl.activeSelf);
		ConfirmSends(batch, "TradeConfirmBtn", "CS_MARKET_ITEM_BUY_REQ");
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// The equipment level filter's grid runs 30, 38, 46 ... left to right, top to bottom.
	[Fact]
	public void Market_LevelFilterGrid_InLevelOrder()
	{
		sdTradeRingWnd wnd = OpenEquipmentItems();
		sdTradeRingLevelFilterPnl filter = wnd.m_LevelFilterPnl.GetComponent<sdTradeRingLevelFilterPnl>();
		List<sdTradeRingLevelFilterItem> grid = new List<sdTradeRingLevelFilterItem>();
		foreach (sdTradeRingLevelFilterItem item in filter.m_DivineEquipLevelFilterItem.transform.parent.GetComponentsInChildren<sdTradeRingLevelFilterItem>())
			if (item.gameObject != filter.m_DivineEquipLevelFilterItem)
				grid.Add(item);
		// Higher y comes first and, within a row, smaller x, which gives reading order: top row
		// left to right, then the next row.
		grid.Sort((a, b) => a.transform.localPosition.y != b.transform.localPosition.y ? b.transform.localPosition.y.CompareTo(a.transform.localPosition.y) : a.transform.localPosition.x.CompareTo(b.transform.localPosition.x));
		Assert.Equal(new[] { 30, 38, 46, 54 }, grid.GetRange(0, 4).ConvertAll(i => i.m_Level).ToArray());
		// The levels step by 8, so the twelfth entry (index 11) is 30 + 11 × 8 = 118.
		Assert.Equal(118, grid[11].m_Level);
	}

	// A class's listings fill the grid left to right, top to bottom, in the server's order.
	[Fact]
	public void Market_Listings_InServerOrder()
	{
		sdTradeRingWnd wnd = OpenEquipmentItems();
		List<sdTradeRingItem> grid = new List<sdTradeRingItem>(Shown(wnd.m_ItemTradeListItem, "TradeItem"));
		grid.Sort((a, b) => a.transform.localPosition.y != b.transform.localPosition.y ? b.transform.localPosition.y.CompareTo(a.transform.localPosition.y) : a.transform.localPosition.x.CompareTo(b.transform.localPosition.x));
		// In reading order the UIDs must match the ack's slot order, 501 to 503.
		Assert.Equal(new ulong[] { 501, 502, 503 }, grid.ConvertAll(i => i.m_uuDBID).ToArray());
	}

	// On the last of three pages, a level filter that leaves 10 listings (two pages) moves to its last page.
	[Fact]
	public void Market_FilterOnLatePage_ShowsLastPageLeft()
	{
		sdTradeRingWnd wnd = OpenEquipmentItems();
		CliProto.SC_MARKET_ITEM_INFO_ACK ack = new CliProto.SC_MARKET_ITEM_INFO_ACK();
		// UIDs 900 to 919 at prices 100 to 119; even i gets tid 1003 and odd i gets tid 1001, so
		// ten listings carry the tid that the level-30 filter kept in the first test.
		for (int i = 0; i < 20; i++)
			ack.m_Info.m_Items[i] = Item((ulong)(900 + i), i % 2 == 0 ? 1003 : 1001, 100 + i);
		ack.m_Info.m_Count = 20;
		TownFixture.Receive(ack);
		GameObject next = wnd.m_ChoosePagePnl.transform.FindChild("btn_Next").gameObject;
		next.GetComponent<sdTradeRingBtnClick>();
		// Two clicks on Next move from page 1 to page 3.
		TownFixture.Click(next);
		TownFixture.Click(next);
		Assert.Equal("3/3", wnd.m_ChoosePagePnl.transform.FindChild("CountInput/Label").GetComponent<UILabel>().text);

		sdTradeRingLevelFilterPnl filter = wnd.m_LevelFilterPnl.GetComponent<sdTradeRingLevelFilterPnl>();
		sdTradeRingLevelFilterItem level30 = null;
		foreach (sdTradeRingLevelFilterItem item in filter.m_DivineEquipLevelFilterItem.transform.parent.GetComponentsInChildren<sdTradeRingLevelFilterItem>())
			if (item.m_Level == 30 && item.gameObject != filter.m_DivineEquipLevelFilterItem)
				level30 = item;
		level30.name = "DivineEquipLevelItem0";
		level30.GetComponent<sdTradeRingLevelFilterItemClick>();
		TownFixture.Click(level30.gameObject);
		// The asserts fix eight listings per page: 20 listings give pages of 8, 8 and 4, while the
		// filtered 10 give 8 and 2. Page 3 no longer exists, so the view lands on 2/2 and shows 2
		// entries.
		Assert.Equal("2/2", wnd.m_ChoosePagePnl.transform.FindChild("CountInput/Label").GetComponent<UILabel>().text);
		Assert.Equal(2, Shown(wnd.m_ItemTradeListItem, "TradeItem").Length);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void Sale_BagItemGoesThroughSaleBatch_FeeCheckedFirst()
	{
		Open();
		ReceiveBag();
		sdTradeRingWnd wnd = Singleton<sdTradeRingMgr>.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
		ClickButton("TabSale");
		// The sale tab asks the server for the role's current listings.
		Assert.True(m_Town.ServerGot("CS_MARKET_ITEM_SELL_INFO_REQ"));

		CliProto.SC_MARKET_ITEM_SELL_INFO_ACK selling = new CliProto.SC_MARKET_ITEM_SELL_INFO_ACK();
		selling.m_Info.m_Items[0] = Item(601, 1002, 70);
		selling.m_Info.m_Items[1] = Item(602, 3602, 25);
		selling.m_Info.m_Count = 2;
		// Two listings of the role's own, priced 70 and 25.
		TownFixture.Receive(selling);
		string[] listed = Names(Shown(wnd.m_SalingItem, "SalingItem"));
		System.Array.Sort(listed);
		Assert.Equal(new[] { "[00ff00]訓練石 25", "[ffffff]新手布衣 70" }, listed);

		sdTradeRingItem[] bag = Shown(wnd.m_SaleBagItem, "SaledItem");
		// Both items from ReceiveBag show as bag entries of the saleBagPersonItem type.
		Assert.Equal(2, System.Array.FindAll(bag, b => b.m_TradeMaterialType == TradeMaterialType.saleBagPersonItem).Length);
		// The five training stones, picked by their UID 8001.
		sdTradeRingItem stones = System.Array.Find(bag, b => b.m_uuDBID == 8001);
		stones.GetComponent<sdTradeRingItemClick>();
		TownFixture.Click(stones.gameObject);
		GameObject batch = Singleton<sdTradeRingMgr>.Instance.m_TradeRingBatchTipRoot;
		Assert.True(batch.GetComponent<sdTradeRingBatchTipPanel>().SaleBatchPnl.activeSelf);

		// With no gold for the listing fee the sale is refused; with gold it is sent.
		Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NonMoney = 0;
		GameObject confirm = batch.transform.Find("SaleConfirmBtn").gameObject;
		confirm.GetComponent<sdTradeRingBtnClick>();
		confirm.SendMessage("OnClick");
		TownFixture.Frames();
		// The refusal is read from the newest floating line; the same confirm is then pressed
		// again with money, without reopening the panel.
		Assert.Equal("金錢不足！", TownFixture.LastMsgLine());
		Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NonMoney = 1000;
		confirm.SendMessage("OnClick");
		TownFixture.Frames();
		Assert.True(m_Town.ServerGot("CS_MARKET_ITEM_SELL_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// A gold listing whose total is whole ten thousands shows it as "1萬" (50 potions at 200); its confirm still sends.
	[Fact]
	public void Sale_TotalInTenThousands_Sent()
	{
		Open();
		// The fixture helper replaces the bag with one stack: 50 of tid 2001 under UID 8100, with
		// room for 100.
		TownFixture.ReceiveBag(new HeaderProto.SXITEM { m_UID = 8100, m_TID = 2001, m_CT = 50 });
		sdTradeRingWnd wnd = Singleton<sdTradeRingMgr>.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
		ClickButton("TabSale");
		sdTradeRingItem potions = System.Array.Find(Shown(wnd.m_SaleBagItem, "SaledItem"), b => b.m_uuDBID == 8100);
		potions.GetComponent<sdTradeRingItemClick>();
		TownFixture.Click(potions.gameObject);
		GameObject batch = Singleton<sdTradeRingMgr>.Instance.m_TradeRingBatchTipRoot;
		sdSaleBatchPnl sale = batch.GetComponent<sdTradeRingBatchTipPanel>().SaleBatchPnl.GetComponent<sdSaleBatchPnl>();
		// The count is written straight into the input, and the frames that follow let the panel
		// recompute the total: 50 × 200 = 10000, a whole ten thousand.
		sale.SaleBatchBigCountPnl.FindChild("CountInput").GetComponent<UIInput>().value = "50";
		TownFixture.Frames();
		Assert.Equal("1萬", sale.SaleBatchBigTotalPricePnl.FindChild("TotalPrice").GetComponent<UILabel>().text);

		Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NonMoney = 1000;
		ConfirmSends(batch, "SaleConfirmBtn", "CS_MARKET_ITEM_SELL_REQ");
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// A pet equipment's detail (type 1) shows its tip, whose pet equipment panel gets the price.
	[Fact]
	public void Detail_PetEquipment_ShowsTipWithPrice()
	{
		// The fixture clears exceptions only once per class, so clearing here keeps earlier tests'
		// exceptions out of the final check.
		PlayerLoop.Exceptions.Clear();
		Open();
		CliProto.SC_MARKET_ITEM_DETAIL_ACK ack = new CliProto.SC_MARKET_ITEM_DETAIL_ACK();
		ack.m_Info.m_Type = 1;
		ack.m_Info.m_UID = 701;
		ack.m_Info.m_TID = 3901;
		ack.m_Info.m_Price = 500;
		ack.m_Info.m_PType = (int)HeaderProto.ECostType.ECostType_Cash;
		// Type 1 with tid 3901 at 500 in cash; receiving this ack alone brings up the tip window.
		TownFixture.Receive(ack);

		GameObject tip = Singleton<sdUICharacter>.Instance.GetTipWnd();
		Assert.True(tip.activeSelf);
		// The price line of the tip's pet equipment panel must show the price together with the
		// cash currency label.
		Assert.Equal("售價:500 鑽石", tip.transform.FindChild("petEquipPanel/lbLine6").GetComponent<UILabel>().text);
		Assert.Empty(PlayerLoop.Exceptions);
	}
}
