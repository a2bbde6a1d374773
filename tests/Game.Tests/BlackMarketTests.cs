using UnityEngine;
using Xunit;

// J17: the black market's bidding panel, opened as the black market item's bidding button does: the auction list
// arrives, the panel shows the item and its prices, the bid is raised by steps and sent; too little gold is refused.
public class BlackMarketTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public BlackMarketTests(TownFixture town)
	{
		m_Town = town;
		town.NewTest();
	}

	static void Click(GameObject button)
	{
		button.GetComponent<sdTradeRingBtnClick>();
		button.SendMessage("OnClick");
		TownFixture.Frames();
	}

	// The role's own data again from the server, now with that much gold.
	static void Gold(uint money)
	{
		sdPlayerProperty role = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp;
		CliProto.SC_SELF_BASE_PRO pro = new CliProto.SC_SELF_BASE_PRO { m_DBID = role.DBID, m_Level = role.Level, m_NonMoney = money };
		System.Text.Encoding.UTF8.GetBytes(role.Name).CopyTo(pro.m_Name, 0);
		TownFixture.Receive(pro);
	}

	int Bids() => m_Town.Server.Output.Split(" CS_BLACK_MARKET_BIDDING_REQ").Length;

	// The black market's list from the server: lot 801 (item 1) at 3000 and lot 802 (item 2) at 150.
	static CliProto.SC_BLACK_MARKET_ITEM_INFO_ACK ReceiveLots()
	{
		CliProto.SC_BLACK_MARKET_ITEM_INFO_ACK list = new CliProto.SC_BLACK_MARKET_ITEM_INFO_ACK();
		list.m_Info.m_Count = 2;
		for (int i = 0; i < list.m_Info.m_Items.Length; i++)
			list.m_Info.m_Items[i] = new HeaderProto.SBlackMarketItem();
		list.m_Info.m_Items[0].m_UID = 801;
		list.m_Info.m_Items[0].m_ItemUID = 1;
		list.m_Info.m_Items[0].m_Price = 3000;
		list.m_Info.m_Items[1].m_UID = 802;
		list.m_Info.m_Items[1].m_ItemUID = 2;
		list.m_Info.m_Items[1].m_Price = 150;
		TownFixture.Receive(list);
		return list;
	}

	[Fact]
	public void Bidding_ShowsPrices_RaisesBid_SendsIt_OrRefusesWithoutGold()
	{
		PlayerLoop.Exceptions.Clear();
		CliProto.SC_BLACK_MARKET_ITEM_INFO_ACK list = ReceiveLots();

		Singleton<sdTradeRingMgr>.Instance.OpenTradeRingBatchTipPnl(null, 7, 801);
		TownFixture.Frames();
		sdBlackMarketBatchPnl pnl = Singleton<sdTradeRingMgr>.Instance.m_TradeRingBatchTipRoot.GetComponent<sdTradeRingBatchTipPanel>().BlackMarketBatchPnl.GetComponent<sdBlackMarketBatchPnl>();
		Assert.EndsWith("訓練石", pnl.transform.FindChild("ProductName").GetComponent<UILabel>().text);
		Assert.Equal("3000", pnl.BlackMarketCurPricePnl.FindChild("CountInput").GetComponent<UIInput>().value);
		Assert.Equal("2000", pnl.BlackMarketFirstPricePnl.FindChild("CountInput").GetComponent<UIInput>().value);
		UIInput bid = pnl.BlackMarketAddPricePnl.FindChild("CountInput").GetComponent<UIInput>();
		Assert.Equal("3100", bid.value);

		EventDelegate.Execute(pnl.BlackMarketAddPricePnl.FindChild("PlusOne").GetComponent<UIButton>().onClick);
		EventDelegate.Execute(pnl.BlackMarketAddPricePnl.FindChild("PlusOne").GetComponent<UIButton>().onClick);
		TownFixture.Frames();
		Assert.Equal("3300", bid.value);

		GameObject confirm = Singleton<sdTradeRingMgr>.Instance.m_TradeRingBatchTipRoot.transform.FindChild("BlackMarketBiddingBtn").gameObject;
		int bids = Bids();
		Click(confirm);
		Assert.Equal("金幣不足！", TownFixture.LastMsgLine());
		Assert.Equal(bids, Bids());

		Gold(5000);
		Click(confirm);
		Assert.True(m_Town.ServerGot("CS_BLACK_MARKET_BIDDING_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// The lot ends while its bidding panel is open (the next list no longer holds it): the confirm sends nothing.
	[Fact]
	public void Bidding_LotGoneFromList_ConfirmSendsNothing()
	{
		PlayerLoop.Exceptions.Clear();
		CliProto.SC_BLACK_MARKET_ITEM_INFO_ACK list = ReceiveLots();
		Singleton<sdTradeRingMgr>.Instance.OpenTradeRingBatchTipPnl(null, 7, 801);
		TownFixture.Frames();

		list.m_Info.m_Items[0] = list.m_Info.m_Items[1];
		list.m_Info.m_Count = 1;
		TownFixture.Receive(list);
		int bids = Bids();
		Click(Singleton<sdTradeRingMgr>.Instance.m_TradeRingBatchTipRoot.transform.FindChild("BlackMarketBiddingBtn").gameObject);
		Assert.Equal(bids, Bids());
		Assert.Empty(PlayerLoop.Exceptions);
	}
}
