using UnityEngine;
using Xunit;

// J19 world heroes: the heroes window with the rivals and rank list that arrive, the rewards window, a challenge and
// challenge times bought, worship, the exchange shop's buy.
public class WorldHeroTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public WorldHeroTests(TownFixture town)
	{
		m_Town = town;
		town.NewTest();
	}

	// A rank page of the world heroes (1000 rivals, 1001 worship, 1002 rank list) as the server answers it.
	static void ReceiveRanks(int type, int selfRank, params string[] names)
	{
		CliProto.SC_ROLE_RANK_ACK ack = new CliProto.SC_ROLE_RANK_ACK();
		ack.m_Ack.m_Req.m_RankType = type;
		ack.m_Ack.m_SelfRank = selfRank;
		ack.m_Ack.m_Rank = new HeaderProto.SRankRole[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			HeaderProto.SRankRole role = new HeaderProto.SRankRole();
			// Role i gets DBID 300+i, level 30+i and sky rank 10+i, so role2 shows rank 12.
			role.m_RoleInfo.m_BaseInfo.m_DBID = (ulong)(300 + i);
			role.m_RoleInfo.m_BaseInfo.m_Name = TownFixture.Name(names[i]);
			role.m_RoleInfo.m_BaseInfo.m_Level = 30 + i;
			role.m_RoleInfo.m_SkyRank.m_Rank = 10 + i;
			ack.m_Ack.m_Rank[i] = role;
		}
		// The count must match the array length, or the extra ranks are not read.
		ack.m_Ack.m_RankCount = names.Length;
		TownFixture.Receive(ack);
	}

	// The heroes window as the town opens it (it keeps the tab last shown); the test then picks its tab.
	static sdWorldHeroWnd Open()
	{
		Singleton<sdUICharacter>.Instance.ShowWorldHero();
		TownFixture.Frames();
		return GameObject.Find("WorldHeroesWnd(Clone)").GetComponent<sdWorldHeroWnd>();
	}

	[Fact]
	public void Heroes_RivalsArrive_Show()
	{
		Open().pk_click();
		ReceiveRanks(1000, 25, "阿明", "小紅", "老王");
		Assert.Equal("您的排名：25", TownFixture.Label("WorldHeroesWnd(Clone)/Sprite_pk/Sprite_top/line2/Label_rank"));
		Assert.Equal("小紅", TownFixture.Label("WorldHeroesWnd(Clone)/Sprite_pk/Sprite_rivals/role1/Label_name"));
		Assert.Equal("排名：12", TownFixture.Label("WorldHeroesWnd(Clone)/Sprite_pk/Sprite_rivals/role2/Label_rank"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// A rank list page brings a new rank of the player's own: the rival tab's "my rank" follows it.
	[Fact]
	public void Heroes_RankListPage_RefreshesMyRank()
	{
		Open().pk_click();
		ReceiveRanks(1000, 25, "阿明", "小紅", "老王");
		// The rank list's self rank (7) replaces the rivals page's 25.
		ReceiveRanks(1002, 7, "阿明");
		Assert.Equal("您的排名：7", TownFixture.Label("WorldHeroesWnd(Clone)/Sprite_pk/Sprite_top/line2/Label_rank"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void RankTab_RankListArrives_RewardsWindowShowsBands()
	{
		Open().rank_click();
		Assert.True(m_Town.ServerGot("CS_ROLE_RANK_REQ"));
		// A self rank of 0 shows as beyond 10000.
		ReceiveRanks(1002, 0, "阿明", "小紅", "老王", "阿花");
		Assert.Equal("我的排名：10000名之後", TownFixture.Label("WorldHeroesWnd(Clone)/Sprite_rank/Sprite/Sprite_bg/Label_rank"));
		UILabel[] labels = GameObject.Find("WorldHeroesWnd(Clone)/Sprite_rank/panel_ranklist").GetComponentsInChildren<UILabel>();
		Assert.Equal(new[] { "阿明", "小紅", "老王", "阿花" }, System.Array.ConvertAll(System.Array.FindAll(labels, l => l.name == "Label_ranklistname"), l => l.text));
		// The fourth name is shown as rank 4.
		Assert.Contains(labels, l => l.name == "Label_rankindex" && l.text == "第4名");

		TownFixture.Click("WorldHeroesWnd(Clone)/Sprite_rank/Sprite/Sprite_bg/btn_rewards");
		// The third reward row is the 51-100 band.
		Assert.Equal("第51-100名", TownFixture.Label("WorldHeroRewards(Clone)/Sprite/panel_pvpreward/pvprewarditem03/Label_reward1"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	static void ReceiveSelf(int used, int max)
	{
		CliProto.CS_SKY_RANK_SELF_NTF self = new CliProto.CS_SKY_RANK_SELF_NTF();
		// Times left are max minus used, so 5 of 5 leaves 0, shown in red.
		self.m_War.m_Count = used;
		self.m_War.m_MaxCount = max;
		self.m_War.m_BuyCount = 3;
		TownFixture.Receive(self);
	}

	// A button of the heroes window, with its click script as the prefab holds it.
	static void Press(string path)
	{
		GameObject button = GameObject.Find(path);
		button.GetComponent<sdWorldHeroRivalBtn>();
		TownFixture.Click(button);
	}

	[Fact]
	public void Challenge_SentToClickedRival_RefusedWithNoTimesLeft_TimesBought()
	{
		Open().pk_click();
		ReceiveRanks(1000, 25, "阿明", "小紅", "老王");
		GameObject rival = GameObject.Find("WorldHeroesWnd(Clone)/Sprite_pk/Sprite_rivals/role1");
		rival.GetComponent<sdWorldHeroRivalBtn>();

		ReceiveSelf(5, 5);
		Assert.Equal("[d6d6d6]今日還可以挑戰：[ff0000]0[d6d6d6]次", TownFixture.Label("WorldHeroesWnd(Clone)/Sprite_pk/Sprite_bottom/Label_times"));
		int sent = m_Town.ServerCount("CS_SKY_RANK_WAR_REQ");
		rival.SendMessage("OnClick");
		TownFixture.Frames();
		System.Threading.Thread.Sleep(200);
		// With no times left, no challenge is sent.
		Assert.Equal(sent, m_Town.ServerCount("CS_SKY_RANK_WAR_REQ"));

		// Times are bought in the time-buy window, priced by skywars (10 now, 10+20+40 for the three left).
		Press("WorldHeroesWnd(Clone)/Sprite_pk/Sprite_bottom/btn_hero_addtimes");
		Assert.Equal("英雄榜挑戰次數", TownFixture.Label("pvpbuytime(Clone)/Sprite_pvpbuytimewnd_bg/Label_title"));
		Assert.Equal("購買全部次數花費[10ff10]70", TownFixture.Label("pvpbuytime(Clone)/Sprite_pvpbuytimewnd_bg/Label12"));
		TownFixture.Click("pvpbuytime(Clone)/Sprite_pvpbuytimewnd_bg/Button_onetime");
		Assert.True(m_Town.ServerGot("CS_SKY_WAR_BUY_REQ"));

		// 2 of 5 used leaves 3.
		ReceiveSelf(2, 5);
		Assert.Equal("[d6d6d6]今日還可以挑戰：3次", TownFixture.Label("WorldHeroesWnd(Clone)/Sprite_pk/Sprite_bottom/Label_times"));
		rival.SendMessage("OnClick");
		TownFixture.Frames();
		Assert.True(m_Town.ServerGot("CS_SKY_RANK_WAR_REQ"));
		// The clicked rival was role1.
		Assert.Equal(1, Singleton<sdWorldHeroesMgr>.Instance.m_RivalIndex);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void Worship_SentOnlyFromASlotThatMay_RewardShownOnAnswer()
	{
		Open().worship_click();
		ReceiveRanks(1001, 25, "阿明", "小紅", "老王");
		// Slot 0 may worship (free in skyworships), slot 1 may not.
		CliProto.CS_SKY_RANK_SELF_NTF self = new CliProto.CS_SKY_RANK_SELF_NTF();
		self.m_Worship.m_Count = 3;
		for (int i = 0; i < 3; i++)
			self.m_Worship.m_Worships[i] = new HeaderProto.SKYWORSHIP { m_Rank = i + 1, m_CanWorship = i == 0 ? 1 : 0 };
		TownFixture.Receive(self);
		// avatar0 shows the first name and level 30.
		Assert.Equal("阿明  Lv.30", TownFixture.Label("WorldHeroesWnd(Clone)/Sprite_worship/avatar0/Sprite_bg/Label_name"));

		Press("WorldHeroesWnd(Clone)/Sprite_worship/avatar1/btn_worship");
		Assert.Equal(0, m_Town.ServerCount("CS_SKY_RANK_WORSHIP_RPT"));
		Press("WorldHeroesWnd(Clone)/Sprite_worship/avatar0/btn_worship");
		Assert.True(m_Town.ServerGot("CS_SKY_RANK_WORSHIP_RPT"));
		// The same self notice, arriving again, is taken as the answer that shows the reward.
		TownFixture.Receive(self);
		Assert.EndsWith("獲得10點榮譽。", TownFixture.LastMsgLine());
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void ExchangeBuy_SentForTheRowsGood()
	{
		Open().exchange_click();
		CliProto.SC_COMMON_SHOP_GOODS_ACK goods = new CliProto.SC_COMMON_SHOP_GOODS_ACK();
		goods.m_ShopType = 2;
		goods.m_ItemCount = 2;
		// Every entry is created so the window never reads a null good.
		for (int i = 0; i < goods.m_SecretItems.Length; i++)
			goods.m_SecretItems[i] = new CliProto.SCommonItemInfo();
		goods.m_SecretItems[0].m_UID = 3;
		goods.m_SecretItems[1].m_UID = 6;
		// Position 1 puts the good with UID 6 into item1.
		goods.m_SecretItems[1].m_Pos = 1;
		TownFixture.Receive(goods);
		Assert.Equal("20", TownFixture.Label("WorldHeroesWnd(Clone)/Sprite_exchange/panel_items/item1/Label_money"));

		Press("WorldHeroesWnd(Clone)/Sprite_exchange/panel_items/item1/btn_wh_buy");
		Assert.True(m_Town.ServerGot("CS_SKY_RANK_BUY_RPT"));
		Assert.Empty(PlayerLoop.Exceptions);
	}
}
