/*
 * Tests of the FM tower UI driven through the shared town fixture. Most tests open the tower with
 * `Open`, feed hand-built server acknowledgements, and then check three things: which requests the
 * fixture counted, the state of the `sdFmTowerManager` singleton, and label text. The static
 * helpers build the messages: `Floor` makes a floor record, `Info` wraps it in the info answer,
 * `Rival` makes a role-info answer, and `Result` makes a fight result from flat item pairs. Each
 * acknowledgement is delivered only after the request it answers has been asserted as sent. Every
 * test clears `PlayerLoop.Exceptions` first and expects it to be empty at the end.
 */
using System.Text;
using UnityEngine;
using Xunit;

// J15: the FM tower, opened as the activity card 1007 does: the floor and progress arrive and show; fighting a floor,
// opening a box, choosing a buff, the tower shop and the sweep send their requests and show the answers.
public class FmTowerTests : IClassFixture<TownFixture>
{
	/// <summary>
	/// One fixture instance is shared by every test of the class, because xUnit creates an
	/// `IClassFixture` once per class. State left behind by one test can therefore reach the next.
	/// </summary>
	readonly TownFixture m_Town;

	public FmTowerTests(TownFixture town)
	{
		m_Town = town;
		// Runs before every test, since xUnit constructs a new instance of the test class for each
		// test.
		town.NewTest();
	}

	static HeaderProto.SFMTowerBattleInfo Floor(int towerID, int kills = 0, params string[] rivals)
	{
		// The role count is `rivals.Length`. `Floor(3, 0, "Rival", "Other")` gives tower 3, kill
		// count 0 and two named roles.
		HeaderProto.SFMTowerBattleInfo cur = new HeaderProto.SFMTowerBattleInfo { m_TowerID = towerID, m_Count = kills, m_BattleRoleCount = rivals.Length };
		// Fills every slot of the fixed array, not only the counted ones, with DBIDs 900, 901 and
		// so on. The `Rival` answers are keyed by these same DBIDs, so both helpers must keep the
		// 900 base.
		for (int i = 0; i < cur.m_BattleRoles.Length; i++)
			cur.m_BattleRoles[i] = new HeaderProto.SFMTowerRole { m_RoleDBID = (ulong)(900 + i) };
		for (int i = 0; i < rivals.Length; i++)
			Encoding.UTF8.GetBytes(rivals[i]).CopyTo(cur.m_BattleRoles[i].m_RoleName, 0);
		return cur;
	}

	// The server's answer to the role-info request the tower makes for each opponent.
	static CliProto.SC_ROLE_INF_ACK Rival(ulong dbid, string name, int level, uint attack)
	{
		CliProto.SC_ROLE_INF_ACK ack = new CliProto.SC_ROLE_INF_ACK();
		// Types the answer with the FM tower rank type, which is the request type of the tower's
		// role-info requests.
		ack.m_Ack.m_ReqType = (int)HeaderProto.ERankType.RANKTYPE_FMTOWER;
		HeaderProto.SRoleBaseInfo role = ack.m_Ack.m_Info.m_BaseInfo;
		role.m_DBID = dbid;
		role.m_Name = TownFixture.Name(name);
		role.m_Level = level;
		role.m_Attack = attack;
		return ack;
	}

	static CliProto.SC_FMTOWER_INFO_ACK Info(HeaderProto.SFMTowerBattleInfo cur, int stars, int sdMax)
	{
		// The buff IDs 100 and 200 are the values the buff test later expects in `m_BuffList`. A
		// current count of 1 is the same for every test.
		CliProto.SC_FMTOWER_INFO_ACK info = new CliProto.SC_FMTOWER_INFO_ACK { m_CurCount = 1, m_Stars = stars, m_SDMax = sdMax, m_BuffCount = 2, m_Cur = cur };
		info.m_Buff[0] = 100;
		info.m_Buff[1] = 200;
		// Fills every pass and reset slot with an empty floor-0 record, so that no entry is null
		// when the window reads them.
		for (int i = 0; i < info.m_Pass.Length; i++)
		{
			info.m_Pass[i] = Floor(0);
			info.m_Reset[i] = Floor(0);
		}
		return info;
	}

	static sdUIFmTowerWnd Open(HeaderProto.SFMTowerBattleInfo cur, int stars, int sdMax)
	{
		// The order matters. The card click sends the info request, one frame lets it go out, and
		// the info answer arrives. Then 200 frames let the window build before its component is
		// read from the control's static field.
		sdUIActCard.OnClickActCard(1007);
		TownFixture.Frames();
		TownFixture.Receive(Info(cur, stars, sdMax));
		TownFixture.Frames(200);
		return sdUIFmTowerControl.m_UIFmTowerWnd.GetComponent<sdUIFmTowerWnd>();
	}

	static void Click(GameObject button)
	{
		button.GetComponent<sdUIFmTowerBtnClick>();
		// Unity's `SendMessage` calls `OnClick` on every component of the button. The frame that
		// follows lets the handler's effects show before the test asserts.
		button.SendMessage("OnClick");
		TownFixture.Frames();
	}

	// A button of the tower window found by its name, as the prefab holds it.
	static GameObject WndButton(string name)
	{
		// Accepts a child name or a slash path under the window. A missing child returns null, and
		// `.gameObject` then throws.
		return sdUIFmTowerControl.m_UIFmTowerWnd.transform.FindChild(name).gameObject;
	}

	static CliProto.SC_FMTOWER_RESULT_ACK Result(HeaderProto.SFMTowerBattleInfo cur, int sweep, int stars, params int[] items)
	{
		CliProto.SC_FMTOWER_RESULT_ACK ack = new CliProto.SC_FMTOWER_RESULT_ACK { m_Result = 0, m_Cur = cur, m_IsSaoDang = sweep, m_CurGetStar = stars };
		// Items come as flat pairs of template ID and count, and an odd trailing value is dropped.
		// For example, `3602, 2, 2001, 4` gives two items, 3602 x2 and 2001 x4, with UIDs 7000 and
		// 7001.
		ack.m_Items.m_ItemCount = (ushort)(items.Length / 2);
		for (int i = 0; i < items.Length / 2; i++)
			ack.m_Items.m_Items[i] = new HeaderProto.SXITEM { m_TID = items[2 * i], m_CT = items[2 * i + 1], m_UID = (ulong)(7000 + i) };
		return ack;
	}

	static string Text(GameObject label)
	{
		return label.GetComponent<UILabel>().text;
	}

	[Fact]
	public void Tower_ShowsFloor_FightSendsOpenAndEnter()
	{
		PlayerLoop.Exceptions.Clear();
		// The count is taken before opening so the test can require exactly one new info request,
		// whatever earlier tests sent through the shared fixture.
		int asked = m_Town.ServerCount("CS_FMTOWER_INFO_REQ");
		sdUIFmTowerWnd wnd = Open(Floor(3, 0, "Rival", "Other"), 12, 0);
		Assert.True(m_Town.ServerGot("CS_FMTOWER_INFO_REQ", asked + 1));
		Assert.Equal(3, Singleton<sdFmTowerManager>.Instance.m_CurTowerID);
		// The floor label comes from `m_TowerID` 3, and the star label comes from the 12 stars
		// passed to `Open`.
		Assert.Equal("第3層", Text(wnd.lbNowLevel));
		Assert.Equal("12", Text(wnd.label_star));

		Click(wnd.btnEnterKill);
		Assert.True(m_Town.ServerGot("CS_FMTOWER_OPENLEVEL_REQ"));
		// The open-level answer carries three rivals, one more than the info answer. The role-info
		// requests asserted next are sent after this answer.
		TownFixture.Receive(new CliProto.SC_FMTOWER_OPENLEVEL_ACK { m_Result = 0, m_Cur = Floor(3, 0, "Rival", "Other", "Third") });
		Assert.True(m_Town.ServerGot("CS_ROLE_INF_REQ"));
		// Answers for DBIDs 900 to 902, named Rival0 to Rival2, at levels 10 to 12 with attack
		// 1000 to 3000. `m_selectKill1` is the second card, so it shows Rival1 at Lv.11.
		for (int i = 0; i < 3; i++)
			TownFixture.Receive(Rival((ulong)(900 + i), "Rival" + i, 10 + i, (uint)(1000 * (i + 1))));
		sdUIFmTowerKillWnd kill = sdUIFmTowerControl.m_UIFmTowerKillWnd.GetComponent<sdUIFmTowerKillWnd>();
		Assert.True(kill.m_selectKill1.activeSelf);
		Assert.EndsWith("Rival1 Lv.11", Text(kill.m_selectKill1.transform.FindChild("label_name").gameObject));
		Assert.Equal("x10", Text(kill.m_selectKill1.transform.FindChild("label_Hint/label_point").gameObject));

		Click(kill.m_selectKill1.transform.FindChild("btnKill").gameObject);
		Assert.True(m_Town.ServerGot("CS_FMTOWER_ENTERLEVEL_REQ"));
		// Fighting the second rival stores the values its card showed: the "x10" points become
		// money 10, alongside 2 stars.
		Assert.Equal(10, Singleton<sdFmTowerManager>.Instance.m_iGetFMMoney);
		Assert.Equal(2, Singleton<sdFmTowerManager>.Instance.m_iGetFMStar);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void Box_OpensFirstForFree_ShowsAward_SecondWantsDiamonds()
	{
		PlayerLoop.Exceptions.Clear();
		sdUIFmTowerWnd wnd = Open(Floor(5), 12, 0);
		// The box floor has no rival choice. The click goes straight through open-level,
		// enter-level and the result request.
		Click(WndButton("btnEnterBox"));
		Assert.True(m_Town.ServerGot("CS_FMTOWER_OPENLEVEL_REQ"));
		TownFixture.Receive(new CliProto.SC_FMTOWER_OPENLEVEL_ACK { m_Result = 0, m_Cur = Floor(5) });
		Assert.True(m_Town.ServerGot("CS_FMTOWER_ENTERLEVEL_REQ"));
		TownFixture.Receive(new CliProto.SC_FMTOWER_ENTERLEVEL_ACK { m_Result = 0 });
		Assert.True(m_Town.ServerGot("CS_FMTOWER_RESULT_REQ"));
		// The result sets the kill count to 1 and carries two items. The award list keeps their
		// order, so entry 1 is 2001 x4.
		TownFixture.Receive(Result(Floor(5, 1), 0, 0, 3602, 2, 2001, 4));

		Assert.Equal(1, Singleton<sdFmTowerManager>.Instance.m_CurKillCount);
		Assert.Equal(2, wnd.m_AwardList.Count);
		Assert.Equal(4, wnd.m_AwardList[1].m_itemNum);
		sdUIFmTowerBoxWnd box = sdUIFmTowerControl.m_UIFmTowerBoxWnd.GetComponent<sdUIFmTowerBoxWnd>();
		Assert.Equal("x20", Text(box.lbNowMoney));

		// The first box opened for free. The role cannot pay for this second open, so it ends in
		// the shortage message, and no request is asserted.
		Click(box.btnOpen);
		Assert.Equal("鑽石不足,寶箱開啟失敗", TownFixture.LastMsgLine());
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// The server refuses the entry to a box floor: the loading indicator goes away, and no result is awaited.
	[Fact]
	public void Box_EntryRefused_HidesLoading()
	{
		PlayerLoop.Exceptions.Clear();
		Open(Floor(5), 12, 0);
		Click(WndButton("btnEnterBox"));
		TownFixture.Receive(new CliProto.SC_FMTOWER_OPENLEVEL_ACK { m_Result = 0, m_Cur = Floor(5) });
		Assert.True(m_Town.ServerGot("CS_FMTOWER_ENTERLEVEL_REQ"));
		// A nonzero `m_Result` is a refusal. The test requires that the loading indicator is
		// hidden and that the box-opening flag is reset.
		TownFixture.Receive(new CliProto.SC_FMTOWER_ENTERLEVEL_ACK { m_Result = 1 });

		Assert.False(sdUILoading.IsSmallLoadingUIActive());
		Assert.False(sdFmTowerMsg.bOpenBoxing);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void Buff_ChosenForStars_EntersAndKeepsBuff_TooDearIsRefused()
	{
		PlayerLoop.Exceptions.Clear();
		sdUIFmTowerWnd wnd = Open(Floor(6), 12, 0);
		Assert.True(wnd.buff1.activeSelf);
		// The buff price label shows the role's current 12 stars.
		Assert.Equal("12", Text(wnd.lbbuffmoney));

		Click(wnd.buff2);
		Click(WndButton("btnEnterBuff"));
		// The second buff costs more than the 12 stars held, so the exchange is refused locally
		// with a message.
		Assert.Equal("封魔星數量不足,兌換失敗！", TownFixture.LastMsgLine());

		Click(wnd.buff1);
		Click(WndButton("btnEnterBuff"));
		Assert.True(m_Town.ServerGot("CS_FMTOWER_OPENLEVEL_REQ"));
		TownFixture.Receive(new CliProto.SC_FMTOWER_OPENLEVEL_ACK { m_Result = 0, m_Cur = Floor(6) });
		Assert.True(m_Town.ServerGot("CS_FMTOWER_ENTERLEVEL_REQ"));
		TownFixture.Receive(new CliProto.SC_FMTOWER_ENTERLEVEL_ACK { m_Result = 0 });
		// The result grants 0 stars.
		TownFixture.Receive(Result(Floor(6), 0, 0));

		// Stars drop from 12 to 2 while the result added none, so choosing buff1 cost 10 stars.
		// Buff ID 100 is the first entry from `Info`.
		Assert.Equal(2, Singleton<sdFmTowerManager>.Instance.m_Stars);
		Assert.Equal(new[] { 100 }, Singleton<sdFmTowerManager>.Instance.m_BuffList.ToArray());
		// After a result, the client asks to step to the next floor.
		Assert.True(m_Town.ServerGot("CS_FMTOWER_STEP_NEXT_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void Sweep_ClearedFloor_ShowsItsItems_AndAddsStars()
	{
		PlayerLoop.Exceptions.Clear();
		// A sweep limit of 5 reaches floor 3, so the fast kill is allowed.
		sdUIFmTowerWnd wnd = Open(Floor(3), 12, 5);
		Click(wnd.btnFastKill);
		Assert.True(m_Town.ServerGot("CS_FMTOWER_ENTERLEVEL_REQ"));
		TownFixture.Receive(new CliProto.SC_FMTOWER_ENTERLEVEL_ACK { m_Result = 0, m_IsSaoDang = 2 });
		Assert.True(m_Town.ServerGot("CS_FMTOWER_RESULT_REQ"));
		// The sweep result adds 3 stars to the 12 from `Info`, giving 15. The item arrays have
		// four slots, and unused slots stay 0.
		TownFixture.Receive(Result(Floor(3, 1), 2, 3, 2001, 2, 3602, 1));

		Assert.Equal(15, Singleton<sdFmTowerManager>.Instance.m_Stars);
		Assert.Equal(new[] { 2001, 3602, 0, 0 }, sdFmTowerMsg.iFmGetItem);
		Assert.Equal(new[] { 2, 1, 0, 0 }, sdFmTowerMsg.iFmGetItemCount);
		Assert.True(m_Town.ServerGot("CS_FMTOWER_STEP_NEXT_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void QuickSweep_ToBoxFloor_StepsFloorByFloor_ShowsAllItems()
	{
		PlayerLoop.Exceptions.Clear();
		// With a sweep limit of 1, floor 3 is not covered by the free sweep, so the sweep window
		// prices the floors.
		Open(Floor(3), 12, 1);
		Click(WndButton("btnFastSweep"));
		sdFMTowerSweep sweep = Singleton<sdFmTowerManager>.Instance.m_FMTowerSweepWnd.GetComponent<sdFMTowerSweep>();
		Assert.Equal("掃蕩本層: [FFEE00]20", Text(sweep.LabelCurLayer.transform.FindChild("Label").gameObject));
		Assert.Equal("掃蕩至寶箱層: [FFEE00]50", Text(sweep.LabelAllLayer.transform.FindChild("Label").gameObject));

		// floors 3 and 4 lie above the free sweep limit: 20 + 30 diamonds, which the role lacks
		Click(sweep.transform.FindChild("sweepAllLayerBtn").gameObject);
		sdMsgBox box = sdUICharacter.Instance.GetMsgBox();
		// The confirmation repeats the 50-diamond total shown on the label.
		Assert.Equal("是否花費[FFEE00]50[-]      掃蕩到寶箱層？", box.txt.GetComponent<UILabel>().text);
		box.ClickOk();
		Assert.Equal("鑽石不足,掃蕩失敗", TownFixture.LastMsgLine());

		// Reopening sends a fresh info answer, which resets the stars to 12 and raises the sweep
		// limit to 5 for the quick sweep that follows.
		Open(Floor(3), 12, 5);
		Click(WndButton("btnTotalFastKill"));
		Assert.True(m_Town.ServerGot("CS_FMTOWER_ENTERLEVEL_REQ"));
		TownFixture.Receive(new CliProto.SC_FMTOWER_ENTERLEVEL_ACK { m_Result = 0, m_IsSaoDang = 2 });
		TownFixture.Receive(Result(Floor(3, 1), 2, 1, 2001, 2));
		// The step-next answer moves the tower to floor 4. The quick-sweep flag is still set, so
		// the client enters that floor in turn.
		TownFixture.Receive(new CliProto.SC_FMTOWER_STEP_NEXT_ACK { m_Result = 0, m_Cur = Floor(4) });
		Assert.True(Singleton<sdFmTowerManager>.Instance.m_bQuickSaodang);
		TownFixture.Receive(new CliProto.SC_FMTOWER_ENTERLEVEL_ACK { m_Result = 0, m_IsSaoDang = 2 });
		TownFixture.Receive(Result(Floor(4, 1), 2, 2, 3602, 1));

		// The floor-4 result ends the quick sweep and clears the flag. Stars are 12 + 1 + 2 = 15.
		Assert.False(Singleton<sdFmTowerManager>.Instance.m_bQuickSaodang);
		Assert.Equal(15, Singleton<sdFmTowerManager>.Instance.m_Stars);
		// The treasure list gathers the items of both floors in arrival order, and the treasure
		// result window opens.
		Assert.Equal(new[] { 2001, 3602 }, sdUICharacter.Instance.m_lstopenTreasure.ConvertAll(t => (int)t.tid).ToArray());
		Assert.NotNull(GameObject.Find("TreasureResultWnd(Clone)"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void ResetAll_AtVip2_AsksThePrice_OkSendsBuy()
	{
		PlayerLoop.Exceptions.Clear();
		// The info answer is built by hand rather than through `Open`, so that two purchases left
		// can be set before it arrives.
		CliProto.SC_FMTOWER_INFO_ACK info = Info(Floor(3), 12, 0);
		info.m_BuyCountLeft = 2;
		// VIP 2 and gold for the price.
		TownFixture.Receive(new CliProto.SC_VIP_INFO_NTF { m_VIPLevel = 2 });
		Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NonMoney = 5000;
		sdUIActCard.OnClickActCard(1007);
		TownFixture.Frames();
		TownFixture.Receive(info);
		TownFixture.Frames(200);
		Click(WndButton("btnResetAll"));
		// The prompt names the 1000-gold price and 2 of 2 resets left. Confirming it sends the buy
		// request.
		Assert.Equal("是否花費1000金幣重置所有塔層？\n剩餘重置次數：2/2", TownFixture.MsgBoxText());
		sdUICharacter.Instance.GetMsgBox().ClickOk();
		Assert.True(m_Town.ServerGot("CS_FMTOWER_BUY_TIME_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void Shop_ShowsTowerGoods_BuySendsRequest()
	{
		PlayerLoop.Exceptions.Clear();
		sdUIFmTowerWnd wnd = Open(Floor(3), 12, 0);
		// The bag limit arrives before the shop opens.
		TownFixture.Receive(new CliProto.SC_ROLE_LIMIT_NTF { m_MaxRoleBagCount = 50 });
		Click(WndButton("btnShop"));
		Assert.True(m_Town.ServerGot("CS_COMMON_SHOP_GOODS_REQ"));
		// Shop type 7 with two items and a refresh in 3600000 ms, which is one hour.
		CliProto.SC_COMMON_SHOP_GOODS_ACK goods = new CliProto.SC_COMMON_SHOP_GOODS_ACK { m_ShopType = 7, m_ItemCount = 2, m_RefreshRemainTimeMS = 3600000 };
		// Every slot gets an empty entry so that none is null. Only the first two carry UIDs 3 and
		// 4, and the second is placed at position 1.
		for (int i = 0; i < goods.m_SecretItems.Length; i++)
			goods.m_SecretItems[i] = new CliProto.SCommonItemInfo();
		goods.m_SecretItems[0].m_UID = 3;
		goods.m_SecretItems[1].m_UID = 4;
		goods.m_SecretItems[1].m_Pos = 1;
		TownFixture.Receive(goods);

		Transform panel = GameObject.Find("FmTowerShopWnd(Clone)").transform.FindChild("panel_items");
		Assert.Equal("轉職書", panel.FindChild("item0/Label_name").GetComponent<UILabel>().text);
		Assert.Equal("500", panel.FindChild("item0/Label_money").GetComponent<UILabel>().text);
		Assert.Equal("訓練石", panel.FindChild("item1/Label_name").GetComponent<UILabel>().text);

		// Buying the second item sends the common-shop buy request.
		Click(panel.FindChild("item1/Button_buy").gameObject);
		Assert.True(m_Town.ServerGot("CS_COMMON_SHOP_BUY_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// A ten-card pet draw whose answer lists empty results after the two real ones: the two are dealt.
	[Fact]
	public void PetDraw_EmptyResultsSkipped_TheRestAreDealt()
	{
		PlayerLoop.Exceptions.Clear();
		Singleton<sdMallManager>.Instance.ActiveMagicTowerPanel();
		TownFixture.Frames();
		MagicTowerPanel panel = Singleton<sdMallManager>.Instance.m_MagicTowerPanel.GetComponent<MagicTowerPanel>();
		panel.OnOnceagain(HeaderProto.EBuyPetType.EBuyPetType_Cheap10);
		Assert.True(m_Town.ServerGot("CS_SHOP_BUY_PET_REQ"));

		// The answer declares 100 entries. Only the first two carry results, two pets each; the
		// other 98 have `m_Count` 0.
		CliProto.SC_SHOP_BUY_PET_ACK ack = new CliProto.SC_SHOP_BUY_PET_ACK { m_Type = 2, m_Count = 100 };
		for (int i = 0; i < 100; i++)
			ack.m_BuyPetInfos[i] = new CliProto.SShopBuyPetInfos { m_Count = (byte)(i < 2 ? 2 : 0) };
		for (int i = 0; i < 2; i++)
		{
			ack.m_BuyPetInfos[i].m_BuyPetInfo[0] = new CliProto.SShopBuyPetInfo { m_ItemTemplateID = 510, m_Num = 1 };
			// Each real entry holds template 510 and one distinct item, 2001 or 3602. The test
			// checks only those item names.
			ack.m_BuyPetInfos[i].m_BuyPetInfo[1] = new CliProto.SShopBuyPetInfo { m_ItemTemplateID = (uint)(i == 0 ? 2001 : 3602), m_Num = 1 };
		}
		TownFixture.Receive(ack);

		Transform cards = GameObject.Find("MagicTowerPanel2(Clone)").transform.FindChild("drawresult/Sprite_ten");
		// `Contains` is used on both names, so the order in which the two cards are dealt is not
		// fixed.
		string[] names = { Text(cards.FindChild("item0/item_Y/item/Label_name").gameObject), Text(cards.FindChild("item1/item_Y/item/Label_name").gameObject) };
		Assert.Contains("訓練石", names);
		Assert.Contains("生命藥水", names);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// A rival floor's fight: the rival chosen, the server lets the role in and the tower's scene loads; the scene makes
	// the rival from what the tower keeps of it, at full HP, and starts the duel (InitPVPRival, StartPK: the scene file's
	// part). The fight UI, found by its name, shows the rival's name and HP bar. Then back to the town.
	[Fact]
	public void RivalFight_FightUiShowsRivalNameAndHpBar()
	{
		PlayerLoop.Exceptions.Clear();
		sdUIFmTowerWnd wnd = Open(Floor(3, 0, "Rival", "Other"), 12, 0);
		Click(wnd.btnEnterKill);
		TownFixture.Receive(new CliProto.SC_FMTOWER_OPENLEVEL_ACK { m_Result = 0, m_Cur = Floor(3, 0, "Rival", "Other", "Third") });
		for (int i = 0; i < 3; i++)
		{
			CliProto.SC_ROLE_INF_ACK rival = Rival((ulong)(900 + i), "Rival" + i, 10 + i, (uint)(1000 * (i + 1)));
			// 5000 max HP is the figure the rival's property is built from when it is restored to
			// full HP below.
			rival.m_Ack.m_Info.m_BaseInfo.m_MaxHP = 5000;
			TownFixture.Receive(rival);
		}
		Click(sdUIFmTowerControl.m_UIFmTowerKillWnd.GetComponent<sdUIFmTowerKillWnd>().m_selectKill1.transform.FindChild("btnKill").gameObject);
		TownFixture.Receive(new CliProto.SC_FMTOWER_ENTERLEVEL_ACK { m_Result = 0 });
		// Ten frames after entry is allowed, the tower's first-floor scene has loaded.
		TownFixture.Frames(10);
		Assert.Equal("$SealTower_1F", Application.loadedLevelName);

		sdFmTowerManager tower = Singleton<sdFmTowerManager>.Instance;
		Singleton<sdUICharacter>.Instance.ShowFightUi();
		sdOtherPVPChar pvpChar = sdGameLevel.instance.createOtherPVPChar(new sdGameActorCreateInfo(), Vector3.zero, Quaternion.identity);
		// A clone, so that raising HP to max changes the fighter and not the tower's stored
		// property.
		pvpChar.Property = tower.PVPBaseProperty.Clone();
		pvpChar.Property.HP = pvpChar.Property.MaxHP;
		tower.InitPVPRival(pvpChar);
		tower.StartPK();
		TownFixture.Frames();
		sdFightUi_1 ui = Singleton<sdUICharacter>.Instance.GetFightUi().GetComponent<sdFightUi_1>();
		// The boss name is that of the second rival chosen on the kill card.
		Assert.Equal("Rival1", ui.bossName.text);
		Assert.True(ui.monsterHp.activeSelf);
		Assert.Empty(PlayerLoop.Exceptions);

		sdUICharacter.JumpToMainCity();
		// The frames let the town load before the next test reuses the shared fixture.
		TownFixture.Frames(10);
	}
}
