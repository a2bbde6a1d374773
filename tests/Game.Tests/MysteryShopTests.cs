/*
 * Tests the mystery shop through the shared TownFixture. Messages built by Goods and hand-made
 * notices go in through Receive; the town's shop button, the manager's ShopItem list and the
 * server's received requests are then checked. Buying goes through sdMysteryShopMgr.Buy with a
 * position, and the buy answer names the goods by uid and position.
 */
using UnityEngine;
using Xunit;

// J17: the mystery shop (shop type 0): the server's open notice unlocks the town's shop button and counts its open
// time down, the goods list arrives in the shop manager, buying sends its request and the answer marks the goods bought.
public class MysteryShopTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public MysteryShopTests(TownFixture town)
	{
		m_Town = town;
		town.NewTest();
	}

	/// <summary>
	/// Every slot of m_SecretItems gets a new entry, not only the first uids.Length, and entry i
	/// gets uid uids[i] at position i; m_ItemCount says how many are used. 3600000 ms is one hour.
	/// </summary>
	static CliProto.SC_COMMON_SHOP_GOODS_ACK Goods(params int[] uids)
	{
		CliProto.SC_COMMON_SHOP_GOODS_ACK msg = new CliProto.SC_COMMON_SHOP_GOODS_ACK();
		msg.m_ShopType = 0;
		msg.m_RefreshRemainTimeMS = 3600000;
		msg.m_ItemCount = uids.Length;
		for (int i = 0; i < msg.m_SecretItems.Length; i++)
			msg.m_SecretItems[i] = new CliProto.SCommonItemInfo();
		for (int i = 0; i < uids.Length; i++)
		{
			msg.m_SecretItems[i].m_UID = uids[i];
			msg.m_SecretItems[i].m_Pos = (byte)i;
		}
		return msg;
	}

	static GameObject TownChild(string path)
	{
		return Singleton<sdUICharacter>.Instance.GetTownUI().transform.FindChild(path).gameObject;
	}

	[Fact]
	public void Shop_OpensWithCountdown_GoodsArrive_BuySendsAndMarksBought()
	{
		PlayerLoop.Exceptions.Clear();
		// The shop is open for 2 hours and 5 seconds; the countdown label shows whole hours only.
		TownFixture.Receive(new CliProto.SC_COMMON_SHOP_NTF { m_ShopType = 0, m_RemainTimeMS = 2 * 3600 * 1000 + 5000 });
		// Uid 4 is repeated at positions 0 and 2, and all three entries are kept in ShopItem[0].
		TownFixture.Receive(Goods(4, 3, 4));

		Assert.False(TownChild("MainCity/topbtns/sercetshop/sp_lock").activeSelf);
		UILabel left = Singleton<sdUICharacter>.Instance.GetTownUI().GetComponent<sdTown>().m_lbMysteryShopLeftTime;
		Assert.True(left.gameObject.activeSelf);
		Assert.Equal("剩餘時間:2小時", left.text);
		Assert.Equal(3, Singleton<sdMysteryShopMgr>.Instance.ShopItem[0].Count);

		TownChild("MainCity/topbtns/sercetshop").GetComponent<sdRoleWndButton>();
		TownFixture.Click("$TownUi/MainCity/topbtns/sercetshop");
		Assert.NotNull(GameObject.Find("sdMysteryShopWnd(Clone)"));

		// Buys position 2; the answer names uid 4 at position 2, so only that entry is marked
		// bought while the same uid at position 0 stays unbought.
		Singleton<sdMysteryShopMgr>.Instance.Buy(2, 0);
		Assert.True(m_Town.ServerGot("CS_COMMON_SHOP_BUY_REQ"));
		CliProto.SC_COMMON_SHOP_BUY_ACK ack = new CliProto.SC_COMMON_SHOP_BUY_ACK { m_ShopType = 0, m_Result = 0, m_UID = 4, m_Pos = 2, m_Count = 1 };
		ack.m_Items.m_ItemCount = 1;
		ack.m_Items.m_Items[0] = new HeaderProto.SXITEM { m_TID = 3602, m_CT = 1 };
		TownFixture.Receive(ack);

		Assert.Equal(0, Singleton<sdMysteryShopMgr>.Instance.ShopItem[0][0].m_Bought);
		Assert.Equal(1, Singleton<sdMysteryShopMgr>.Instance.ShopItem[0][2].m_Bought);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void Buy_PastLimitOrWithoutDiamonds_IsRefused()
	{
		// Split yields one piece more than the number of request lines in the server output; only
		// differences are compared, so the extra piece cancels out.
		int Buys() => m_Town.Server.Output.Split(" CS_COMMON_SHOP_BUY_REQ").Length;
		CliProto.SC_COMMON_SHOP_GOODS_ACK goods = Goods(3, 2);
		// Position 0 arrives already bought, so buying it again is refused with a message.
		goods.m_SecretItems[0].m_Bought = 1;
		TownFixture.Receive(goods);
		int buys = Buys();

		Singleton<sdMysteryShopMgr>.Instance.Buy(0, 0);
		Assert.Equal("不能重複購買！", TownFixture.LastMsgLine());
		Singleton<sdMysteryShopMgr>.Instance.Buy(1, 0);
		Assert.Equal("您的鑽石不足，是否前往充值？", TownFixture.MsgBoxText());

		// After ten frames the request count must still equal the one taken before both attempts.
		TownFixture.Frames(10);
		Assert.Equal(buys, Buys());
	}
}
