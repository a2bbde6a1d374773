/*
 * Drives the mall, VIP, month-card, fund and gold-finger windows of the town held by the shared
 * TownFixture. Each test opens a window through its singleton, reads labels by transform path and
 * clicks buttons. It then checks by message name which requests reached the server, feeds
 * hand-built server messages through TownFixture.Receive and reads the window again. The static
 * helpers either build those messages (bought goods, fund lists, a cash update) or open a window
 * and return its root, so each test only states its inputs and expected text. Several tests clear
 * PlayerLoop.Exceptions first and assert it empty last, so errors raised inside the game's
 * handlers fail the test.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static CliProto;

// J22: the mall, VIP, the cards, first charge and payment, from the town.
public class MallTests : IClassFixture<TownFixture>
{
	/// <summary>
	/// The fixture shared by the whole class; tests ask it what the server side received through
	/// ServerGot and ServerCount.
	/// </summary>
	readonly TownFixture m_Town;

	/// <summary>
	/// xUnit creates a new instance of this class for every test but passes the same TownFixture to
	/// all of them, so NewTest runs before each test on the one shared town.
	/// </summary>
	public MallTests(TownFixture town)
	{
		m_Town = town;
		town.NewTest();
	}

	/// <summary>
	/// Opens the mall on its goods tab and runs TownFixture.Frames before looking up the grid,
	/// whose children Item0, Item1 and so on are the goods rows; tests call it again after an
	/// answer to read the rows anew.
	/// </summary>
	static GameObject OpenMall()
	{
		Singleton<sdMallManager>.Instance.ActiveMainPanel(null, MallPanel.TabName.TAB_NAME_MALL);
		TownFixture.Frames();
		return GameObject.Find("MallPanel/m_goMallTab/Panel/MallPanelGrid");
	}

	/// <summary>
	/// Returns the text of the UILabel at a path under root; a wrong path makes FindChild return
	/// null and the call throw, which fails the test at that line.
	/// </summary>
	static string Label(GameObject root, string path)
	{
		return root.transform.FindChild(path).GetComponent<UILabel>().text;
	}

	/// <summary>
	/// Builds a purchase answer that lists each given goods id once with count 1 and sets
	/// m_ItemCount to the number of ids; more ids than m_TemplateID holds would throw
	/// IndexOutOfRangeException.
	/// </summary>
	static SC_SHOP_BUY_GOODS_ACK Bought(params uint[] goods)
	{
		SC_SHOP_BUY_GOODS_ACK ack = new SC_SHOP_BUY_GOODS_ACK();
		ack.m_ItemCount = goods.Length;
		for (int i = 0; i < goods.Length; i++)
			ack.m_TemplateID[i] = new SGoodsInfo { m_GoodsId = goods[i], m_Num = 1 };
		return ack;
	}

	[Fact]
	public void Mall_ShowsItsGoods_BuyingSendsTheRequest_AndTheAnswerCountsThem()
	{
		GameObject grid = OpenMall();
		Assert.Equal("生命藥水禮包", Label(grid, "Item0/LabelName"));
		Assert.Equal("僅限購買： 1 / 1", Label(grid, "Item0/LimitInfo"));
		Assert.Equal("訓練石", Label(grid, "Item1/LabelName"));
		Assert.Equal("80", Label(grid, "Item1/PriceSpecial"));

		// Item0 is the goods with a limit of one purchase; its buy button sends the request
		// directly, unlike the batch goods in Item1.
		TownFixture.Click("MallPanel/m_goMallTab/Panel/MallPanelGrid/Item0/ButtonBuy");
		Assert.True(m_Town.ServerGot("CS_SHOP_BUY_GOODS_REQ"));

		// Answering with goods 6 and 7 updates the manager's remaining buy counts; the grid is
		// then opened again so its rows are read after that answer.
		TownFixture.Receive(Bought(6, 7));
		Assert.Equal(0, Singleton<sdMallManager>.Instance.EnableBuyCount(6));
		Assert.Equal(99, Singleton<sdMallManager>.Instance.EnableBuyCount(7));
		grid = OpenMall();
		Assert.True(grid.transform.FindChild("Item0/LabelBought").gameObject.activeSelf);
		Assert.False(grid.transform.FindChild("Item0/ButtonBuy").gameObject.activeSelf);
	}

	// The batch goods (訓練石, IfBatch 1) open the batch panel; its buy button (the panel's buttons carry sdMallBatchBtnEvent) buys them.
	[Fact]
	public void BatchGoods_OpenTheBatchPanel_ItsBuyButtonBuysThem()
	{
		OpenMall();
		TownFixture.Click("MallPanel/m_goMallTab/Panel/MallPanelGrid/Item1/ButtonBuy");
		GameObject panel = Singleton<sdMallManager>.Instance.m_BatchPanel;
		Assert.True(panel.activeSelf);
		// The click on the batch goods opened the panel but sent nothing, so the only request
		// checked below comes from the panel's own button.
		Assert.Equal(0, m_Town.ServerCount("CS_SHOP_BUY_GOODS_REQ"));

		GameObject buy = panel.transform.FindChild("ButtonBuy").gameObject;
		buy.GetComponent<sdMallBatchBtnEvent>();
		TownFixture.Click(buy);
		Assert.True(m_Town.ServerGot("CS_SHOP_BUY_GOODS_REQ"));
	}

	// The pet draw (as the mission panel opens it): ten draws for gold are sent; the answer's two results are dealt.
	[Fact]
	public void PetDraw_TenDrawsAreSent_TheAnswerDealsTheResults()
	{
		// Cleared here so the empty check at the end only covers errors raised by this draw and
		// its answer.
		PlayerLoop.Exceptions.Clear();
		Singleton<sdMallManager>.Instance.ActiveMagicTowerPanel();
		TownFixture.Frames();
		MagicTowerPanel panel = Singleton<sdMallManager>.Instance.m_MagicTowerPanel.GetComponent<MagicTowerPanel>();
		panel.OnOnceagain(HeaderProto.EBuyPetType.EBuyPetType_Cheap10);
		Assert.True(m_Town.ServerGot("CS_SHOP_BUY_PET_REQ"));

		// Two results, each holding two entries: item 510 first, then one of the template ids 2001
		// and 3602.
		SC_SHOP_BUY_PET_ACK ack = new SC_SHOP_BUY_PET_ACK { m_Type = 2, m_Count = 2 };
		uint[] tids = { 2001, 3602 };
		for (int i = 0; i < 2; i++)
		{
			ack.m_BuyPetInfos[i] = new SShopBuyPetInfos { m_Count = 2 };
			ack.m_BuyPetInfos[i].m_BuyPetInfo[0] = new SShopBuyPetInfo { m_ItemTemplateID = 510, m_Num = 1 };
			ack.m_BuyPetInfos[i].m_BuyPetInfo[1] = new SShopBuyPetInfo { m_ItemTemplateID = tids[i], m_Num = 1 };
		}
		TownFixture.Receive(ack);
		Assert.Equal(HeaderProto.EBuyPetType.EBuyPetType_Cheap10, panel.m_buyType);
		Transform cards = GameObject.Find("MagicTowerPanel2(Clone)").transform.FindChild("drawresult/Sprite_ten");
		string[] names = { Label(cards.gameObject, "item0/item_Y/item/Label_name"), Label(cards.gameObject, "item1/item_Y/item/Label_name") };
		// The names are sorted by length (three characters before four), so the check holds
		// whichever card each result was dealt to.
		Assert.Equal(new[] { "訓練石", "生命藥水" }, names.OrderBy(n => n.Length));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void VipGoods_OpenOnlyAtTheirVipLevel()
	{
		GameObject grid = OpenMall();
		// Below VIP level 3 the row shows the required-level text, and its buy button is hidden.
		Assert.Equal("VIP3級才能購買", Label(grid, "Item2/LabelBuy"));
		Assert.False(grid.transform.FindChild("Item2/ButtonBuy").gameObject.activeSelf);

		// A VIP notice raising the level to 3; the grid is opened again so Item2 is read after the
		// notice.
		TownFixture.Receive(new SC_VIP_INFO_NTF { m_VIPLevel = 3 });
		grid = OpenMall();
		Assert.True(grid.transform.FindChild("Item2/ButtonBuy").gameObject.activeSelf);
	}

	[Fact]
	public void MonthCard_ArrivesAndIsClaimed()
	{
		// Two month cards with ids 1 and 4 (30 and 7 days), enough for IsBuyMonsterCard to report
		// a bought card.
		SC_VIP_MONTHCARD_NTF cards = new SC_VIP_MONTHCARD_NTF();
		cards.m_MonthCardCount = 2;
		cards.m_MonthCardInfos[0] = new HeaderProto.MonthCardInfo { m_UId = 1, m_Days = 30, m_BTm = 1, m_UTm = 0 };
		cards.m_MonthCardInfos[1] = new HeaderProto.MonthCardInfo { m_UId = 4, m_Days = 7, m_BTm = 1, m_UTm = 0 };
		TownFixture.Receive(cards);
		Assert.True(Singleton<MonthCardPanel>.Instance.IsBuyMonsterCard());

		Singleton<MonthCardPanel>.Instance.OpenPanel();
		// One and a half seconds of game time pass before the claim button is clicked; m_dirt is
		// expected to be set by then.
		PlayerLoop.RunSeconds(1.5f);
		Assert.True(Singleton<MonthCardPanel>.Instance.m_dirt);
		TownFixture.Click("MonthCardPanel(Clone)/MonthCard/frame2/frameInnerRight/GetBtn");
		Assert.True(m_Town.ServerGot("CS_VIP_MONTHCARD_GETITEM_REQ"));

		// A successful claim answer for card 1; the item tips must then list the ids 2001, 3602
		// and 3701 in that order.
		TownFixture.Receive(new SC_VIP_MONTHCARD_GETITEM_ACK { m_Result = 0, m_UId = 1 });
		Assert.Equal(new[] { 2001, 3602, 3701 }, Singleton<GetItemTips>.Instance._itemInfos.Select(i => i.m_itemId));
	}

	[Fact]
	public void RealMoneyPurchase_EndsAtTheStore_Unpaid()
	{
		// An empty month-card notice leaves the role with no card before the panel opens.
		TownFixture.Receive(new SC_VIP_MONTHCARD_NTF());
		Singleton<MonthCardPanel>.Instance.OpenPanel();
		PlayerLoop.RunSeconds(1.5f);
		TownFixture.Click("MonthCardPanel(Clone)/MonthCard/BuyBtn");
		TownFixture.Click("MonthCardPanel(Clone)/MonthCard/BuyBtn");

		Assert.Contains("儲值服務忙碌中，請稍後重試！", TownFixture.MsgLines());
		Assert.False(m_Town.ServerGot("CS_VIP_PAYINFO_REQ"));
		// Closing the panel and running frames leaves no month-card window open for the next test
		// on the shared town.
		Singleton<MonthCardPanel>.Instance.ClosePanel();
		TownFixture.Frames();
	}

	// The funds the server lists: another one, and the new-server fund (1000), bought or on sale for a day, an hour and a minute more.
	static SC_FUND_FUND_LIST_NTF Funds(byte bought)
	{
		// Fund 1 has 100 left. Fund 1000's m_DiffEnd of 90061 is 86400 + 3600 + 60 + 1, which the
		// window shows as one day, one hour and one minute, with the last second dropped.
		SC_FUND_FUND_LIST_NTF ntf = new SC_FUND_FUND_LIST_NTF();
		ntf.m_Count = 2;
		ntf.m_FundList[0] = new SFundInfo { m_FundID = 1, m_DiffEnd = 100 };
		ntf.m_FundList[1] = new SFundInfo { m_FundID = 1000, m_HasBuy = bought, m_DiffEnd = 90061 };
		return ntf;
	}

	// The town checks its activity icons every two seconds; the fund's icon (1014) opens the fund window.
	static Transform OpenFund()
	{
		// 2100 ms is just past the two-second interval, so the frame that follows comes after the
		// town's next icon check.
		System.Threading.Thread.Sleep(2100);
		TownFixture.Frames(1);
		// First throws InvalidOperationException when no active icon has m_iActID 1014, so a
		// missing fund icon fails the test here.
		GameObject icon = Singleton<sdUICharacter>.Instance.GetTownUI().GetComponent<sdTown>().Btn_ActIcon.First(i => i.activeSelf && i.GetComponent<sdUIActHintIcon>().m_iActID == 1014);
		icon.SendMessage("OnClick");
		TownFixture.Frames();
		return GameObject.Find("FundWnd(Clone)").transform;
	}

	[Fact]
	public void Fund_OpensFromItsTownIcon_IsBought_AndItsLevelAwardClaimed()
	{
		PlayerLoop.Exceptions.Clear();
		TownFixture.Receive(Funds(0));
		Transform wnd = OpenFund();
		Assert.Equal("VIP2及以上可花費1000", Label(wnd.gameObject, "topitem/Sprite_bg/Sprite/Label_cost1"));
		Assert.Equal("剩餘1天1時1分可購買，購買後永久有效！", Label(wnd.gameObject, "topitem/Label_tick"));

		// The buy button first raises a confirmation box; the request is only checked after that
		// box's OK click.
		TownFixture.Click("FundWnd(Clone)/topitem/Sprite_bg/btn_get");
		GameObject.Find("sdMsgBox(Clone)").GetComponent<sdMsgBox>().okBtn.SendMessage("OnClick");
		Assert.True(m_Town.ServerGot("CS_FUND_BUY_FUND_REQ"));

		// The success answer is followed by the fund list sent again with m_HasBuy 1, and the
		// window is then checked in its bought state.
		TownFixture.Receive(new SC_FUND_BUY_FUND_ACK { m_Result = 0, m_FundID = 1000 });
		TownFixture.Receive(Funds(1));
		Assert.Equal("基金購買後永久有效，努力升級領取超值獎勵吧！", Label(wnd.gameObject, "topitem/Label_tick"));
		Assert.Equal("角色達到1級可領取", Label(wnd.gameObject, "Scroll View/item0/Label_level"));
		// Sprite btn_2 marks the level-1 reward as claimable, and btn_2d marks the second reward
		// as out of reach.
		Assert.Equal("btn_2", wnd.FindChild("Scroll View/item0/btn_get/Background").GetComponent<UISprite>().spriteName);
		Assert.Equal("btn_2d", wnd.FindChild("Scroll View/item1/btn_get/Background").GetComponent<UISprite>().spriteName);

		TownFixture.Click("FundWnd(Clone)/Scroll View/item0/btn_get");
		Assert.True(m_Town.ServerGot("CS_GET_MAIN_TASK_REWARD_REQ"));
		// The second reward is refused with a level message instead of a request.
		TownFixture.Click("FundWnd(Clone)/Scroll View/item1/btn_get");
		Assert.Equal("角色等級不夠，無法領取！", TownFixture.LastMsgLine());
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// The role's own data sent again by the server, now with diamonds.
	static void Diamonds(uint cash)
	{
		// Copies id, level, jobs and name from the current base properties, so the resent message
		// changes only m_Cash. The UTF-8 name bytes go into m_Name from index 0, and a name longer
		// than that array makes CopyTo throw.
		sdPlayerProperty prop = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp;
		SC_SELF_BASE_PRO pro = new SC_SELF_BASE_PRO { m_DBID = prop.DBID, m_Level = prop.Level, m_BaseJob = (byte)prop.BaseJob, m_Job = (byte)prop.Job, m_Cash = cash };
		System.Text.Encoding.UTF8.GetBytes(prop.Name).CopyTo(pro.m_Name, 0);
		TownFixture.Receive(pro);
	}

	// The text of the message box showing, which the player then cancels.
	static string MsgBoxTextCancelled()
	{
		// The text is read before the cancel click, so the caller gets it even though the box is
		// dismissed afterwards.
		sdMsgBox box = GameObject.Find("sdMsgBox(Clone)").GetComponent<sdMsgBox>();
		string text = box.txt.GetComponent<UILabel>().text;
		box.cancelBtn.SendMessage("OnClick");
		TownFixture.Frames();
		return text;
	}

	[Fact]
	public void VipTab_ShowsTheVipLevelAndItsPacks_BuyingOneNeedsDiamonds()
	{
		// VIP level 1 with an RMB sum of 20; the tab then shows 200 of 300 toward VIP2, and the
		// 100 still needed is the gap between them.
		TownFixture.Receive(new SC_VIP_INFO_NTF { m_VIPLevel = 1 });
		TownFixture.Receive(new SC_VIP_RMBINFO_NTF { m_RMBSum = 20 });
		Singleton<sdMallManager>.Instance.ActiveMainPanel(null, MallPanel.TabName.TAB_NAME_VIP);
		TownFixture.Frames();
		GameObject tab = GameObject.Find("MallPanel/m_goVipTab");
		Assert.Equal("x100 ，即可升至VIP2。", Label(tab, "Bottom/Label/NextLevel"));
		Assert.Equal("200/300", Label(tab, "Bottom/MedalNum"));
		Assert.Equal("VIP1  周禮包", Label(tab, "Panel/Item1/frame1/Title"));
		Assert.Equal("轉職書", Label(tab, "Panel/Item1/frame1/Award/item3/ItemName"));
		Assert.Equal("60", Label(tab, "Panel/Item1/frame1/CoinNum/SaleCash"));

		TownFixture.Click("MallPanel/m_goVipTab/Panel/Item1/frame1/Button");
		Assert.Equal("您的鑽石不足，是否前往充值？", MsgBoxTextCancelled());

		// 100 diamonds cover the pack's price of 60 shown above.
		Diamonds(100);
		TownFixture.Receive(new SC_ROLE_LIMIT_NTF { m_MaxRoleBagCount = 50 });
		// The count is taken just before the click and passed to ServerGot as before + 1, tying
		// the check to this click rather than to requests sent earlier on the same server.
		int before = m_Town.ServerCount("CS_SHOP_BUY_GOODS_REQ");
		TownFixture.Click("MallPanel/m_goVipTab/Panel/Item1/frame1/Button");
		Assert.True(m_Town.ServerGot("CS_SHOP_BUY_GOODS_REQ", before + 1));
		// The answer marks goods 101 as bought; the VIP tab is then opened again and read.
		TownFixture.Receive(Bought(101));
		Singleton<sdMallManager>.Instance.ActiveMainPanel(null, MallPanel.TabName.TAB_NAME_VIP);
		TownFixture.Frames();
		// Each refresh draws the page into the other of the two items (they slide in turn).
		Assert.Equal("已購買", Label(tab, "Panel/Item0/frame1/Text"));
		Assert.False(tab.transform.FindChild("Panel/Item0/frame1/Button").gameObject.activeSelf);
	}

	[Fact]
	public void GoldFinger_ShowsTodaysTrades_AndAnsweredTradeWithItsCrit()
	{
		// Starts from zero diamonds, so the first use click is refused.
		Diamonds(0);
		Singleton<GoldFingerPanel>.Instance.OpenPanel();
		TownFixture.Frames();
		Assert.True(m_Town.ServerGot("CS_DIANJIN_INFO_REQ"));
		// The usage text is used out of used plus available: 1 of 1 + 2 gives "1/3".
		TownFixture.Receive(new SC_DIANJIN_INFO_ACK { m_AvailableTimes = 2, m_UsedTimes = 1 });
		GameObject page = Singleton<GoldFingerPanel>.Instance.m_goWndRoot.transform.FindChild("Frame/Page").gameObject;
		Assert.Equal("（今日已使用：1/3）", Label(page, "UseCounter"));
		Assert.Equal("10", Label(page, "ExchangeInfo/GemNum"));
		Assert.Equal("1920", Label(page, "ExchangeInfo/CoinNum"));

		GameObject use = Singleton<GoldFingerPanel>.Instance.m_goWndRoot.transform.FindChild("Frame/ButtonUse").gameObject;
		use.SendMessage("OnClick");
		TownFixture.Frames();
		Assert.Equal("您的鑽石不足，是否前往充值？", MsgBoxTextCancelled());

		Diamonds(100);
		use.SendMessage("OnClick");
		Assert.True(m_Town.ServerGot("CS_DIANJIN_REQ"));
		// The trade answer: 10 diamonds spent, 1920 coins gained and m_Crit 20000, shown as a
		// times-2 crit; used becomes 2 of 3.
		TownFixture.Receive(new SC_DIANJIN_ACK { m_AvailableTimes = 1, m_UsedTimes = 2, m_Cost = 10, m_Add = 1920, m_Crit = 20000 });
		// 0.6 s of game time passes before the first result row in MsgList is read.
		PlayerLoop.RunSeconds(0.6f);
		GameObject row = Singleton<GoldFingerPanel>.Instance.m_goWndRoot.transform.FindChild("Frame/MsgList/ItemRoot/Item_0").gameObject;
		Assert.Equal("1920", Label(row, "CoinNum"));
		Assert.Equal("暴擊 x 2", Label(row, "Combo"));
		Assert.Equal("（今日已使用：2/3）", Label(page, "UseCounter"));
	}

	// Trades 3 to 5 cost 20 diamonds each: 50 diamonds cover two, so continue mode offers two and shows what they cost.
	[Fact]
	public void GoldFinger_ContinueMode_OffersTheTradesTheDiamondsCover()
	{
		// 50 diamonds, with 2 trades used and 3 left.
		Diamonds(50);
		Singleton<GoldFingerPanel>.Instance.OpenPanel();
		TownFixture.Frames();
		TownFixture.Receive(new SC_DIANJIN_INFO_ACK { m_AvailableTimes = 3, m_UsedTimes = 2 });
		TownFixture.Click(Singleton<GoldFingerPanel>.Instance.m_goWndRoot.transform.FindChild("Frame/ButtonUseContinue").gameObject);
		GameObject page = Singleton<GoldFingerPanel>.Instance.m_goWndRoot.transform.FindChild("Frame/Page").gameObject;
		// 50 / 20 rounds down to 2 trades, which cost 2 × 20 = 40.
		Assert.Equal("2", page.transform.FindChild("Continue/CountInput").GetComponent<UIInput>().value);
		Assert.Equal("40", Label(page, "ExchangeInfo/GemNum"));
		// Sets cash back to zero so later tests on the shared role start without diamonds.
		Diamonds(0);
	}

	// The trade table ends at trade 5; with trades 4 to 6 left today, continue mode still shows the batch.
	[Fact]
	public void GoldFinger_ContinueMode_PastTheTradeTableEnd_ShowsTheBatch()
	{
		PlayerLoop.Exceptions.Clear();
		Diamonds(100);
		Singleton<GoldFingerPanel>.Instance.OpenPanel();
		TownFixture.Frames();
		// Used 3 and available 3 puts the offered trades at 4 to 6.
		TownFixture.Receive(new SC_DIANJIN_INFO_ACK { m_AvailableTimes = 3, m_UsedTimes = 3 });
		TownFixture.Click(Singleton<GoldFingerPanel>.Instance.m_goWndRoot.transform.FindChild("Frame/ButtonUseContinue").gameObject);
		GameObject page = Singleton<GoldFingerPanel>.Instance.m_goWndRoot.transform.FindChild("Frame/Page").gameObject;
		// Exceptions are checked right after the click, before any label is read.
		Assert.Empty(PlayerLoop.Exceptions);
		Assert.Equal("20", Label(page, "ExchangeInfo/GemNum"));
		Diamonds(0);
	}
}
