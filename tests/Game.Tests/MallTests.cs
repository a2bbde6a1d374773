using System.Linq;
using UnityEngine;
using Xunit;
using static CliProto;

// J22: the mall, VIP, the cards, first charge and payment, from the town.
public class MallTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public MallTests(TownFixture town)
	{
		m_Town = town;
	}

	static GameObject OpenMall()
	{
		Singleton<sdMallManager>.Instance.ActiveMainPanel(null, MallPanel.TabName.TAB_NAME_MALL);
		TownFixture.Frames();
		return GameObject.Find("MallPanel/m_goMallTab/Panel/MallPanelGrid");
	}

	static string Label(GameObject root, string path)
	{
		return root.transform.FindChild(path).GetComponent<UILabel>().text;
	}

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

		TownFixture.Click("MallPanel/m_goMallTab/Panel/MallPanelGrid/Item0/ButtonBuy");
		Assert.True(m_Town.ServerGot("CS_SHOP_BUY_GOODS_REQ"));

		TownFixture.Receive(Bought(6, 7));
		Assert.Equal(0, Singleton<sdMallManager>.Instance.EnableBuyCount(6));
		Assert.Equal(99, Singleton<sdMallManager>.Instance.EnableBuyCount(7));
		grid = OpenMall();
		Assert.True(grid.transform.FindChild("Item0/LabelBought").gameObject.activeSelf);
		Assert.False(grid.transform.FindChild("Item0/ButtonBuy").gameObject.activeSelf);
	}

	[Fact]
	public void VipGoods_OpenOnlyAtTheirVipLevel()
	{
		GameObject grid = OpenMall();
		Assert.Equal("VIP3級才能購買", Label(grid, "Item2/LabelBuy"));
		Assert.False(grid.transform.FindChild("Item2/ButtonBuy").gameObject.activeSelf);

		TownFixture.Receive(new SC_VIP_INFO_NTF { m_VIPLevel = 3 });
		grid = OpenMall();
		Assert.True(grid.transform.FindChild("Item2/ButtonBuy").gameObject.activeSelf);
	}

	[Fact]
	public void MonthCard_ArrivesAndIsClaimed()
	{
		SC_VIP_MONTHCARD_NTF cards = new SC_VIP_MONTHCARD_NTF();
		cards.m_MonthCardCount = 2;
		cards.m_MonthCardInfos[0] = new HeaderProto.MonthCardInfo { m_UId = 1, m_Days = 30, m_BTm = 1, m_UTm = 0 };
		cards.m_MonthCardInfos[1] = new HeaderProto.MonthCardInfo { m_UId = 4, m_Days = 7, m_BTm = 1, m_UTm = 0 };
		TownFixture.Receive(cards);
		Assert.True(Singleton<MonthCardPanel>.Instance.IsBuyMonsterCard());

		Singleton<MonthCardPanel>.Instance.OpenPanel();
		PlayerLoop.RunSeconds(1.5f);
		Assert.True(Singleton<MonthCardPanel>.Instance.m_dirt);
		TownFixture.Click("MonthCardPanel(Clone)/MonthCard/frame2/frameInnerRight/GetBtn");
		Assert.True(m_Town.ServerGot("CS_VIP_MONTHCARD_GETITEM_REQ"));

		TownFixture.Receive(new SC_VIP_MONTHCARD_GETITEM_ACK { m_Result = 0, m_UId = 1 });
		Assert.Equal(new[] { 2001, 3602, 3701 }, Singleton<GetItemTips>.Instance._itemInfos.Select(i => i.m_itemId));
	}

	[Fact]
	public void RealMoneyPurchase_EndsAtTheStore_Unpaid()
	{
		TownFixture.Receive(new SC_VIP_MONTHCARD_NTF());
		Singleton<MonthCardPanel>.Instance.OpenPanel();
		PlayerLoop.RunSeconds(1.5f);
		TownFixture.Click("MonthCardPanel(Clone)/MonthCard/BuyBtn");
		TownFixture.Click("MonthCardPanel(Clone)/MonthCard/BuyBtn");

		Assert.Contains("儲值服務忙碌中，請稍後重試！", Singleton<sdUICharacter>.Instance.UIRoot.GetComponentsInChildren<sdMsgLine>().Select(l => l.txt.text));
		Assert.False(m_Town.ServerGot("CS_VIP_PAYINFO_REQ"));
	}
}
