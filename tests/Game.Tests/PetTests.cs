using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

// J10: pets. The pets arrive (SC_USER_PETS_NTF) in sdNewPetMgr, show in the pet list as the town opens it, and the war
// team panel takes a chosen pet into a slot and sends the change.
public class PetTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public PetTests(TownFixture town)
	{
		m_Town = town;
		town.NewTest();
	}

	// Two pets of the pet table (1001 火焰獸, 1002 冰霜狼), DBIDs 501 and 502.
	static CliProto.SC_USER_PETS_NTF Pets()
	{
		CliProto.SC_USER_PETS_NTF ntf = new CliProto.SC_USER_PETS_NTF();
		ntf.m_MaxPetCount = 60;
		ntf.m_PetCount = 2;
		for (int i = 0; i < 2; i++)
		{
			ntf.m_PetsInfo[i] = new CliProto.SPetInfo();
			ntf.m_PetsInfo[i].m_DBID = (ulong)(501 + i);
			ntf.m_PetsInfo[i].m_TemplateID = (uint)(1001 + i);
			ntf.m_PetsInfo[i].m_Level = 1 + i;
			ntf.m_PetsInfo[i].m_TrainRet.m_Potential = 10;
		}
		return ntf;
	}

	// The bag: drugs potions (table petdrug: 3604 for pet 1001, 3603 for pet 1002) of which the role holds `owned`.
	static CliProto.SC_ROLE_BAG_NTF DrugBag(int owned)
	{
		CliProto.SC_ROLE_BAG_NTF ntf = new CliProto.SC_ROLE_BAG_NTF();
		ntf.m_MaxRoleBagCount = 100;
		ntf.m_Items.m_ItemCount = (ushort)(owned > 0 ? 1 : 0);
		ntf.m_Items.m_Items[0] = new HeaderProto.SXITEM();
		ntf.m_Items.m_Items[0].m_UID = 801;
		ntf.m_Items.m_Items[0].m_TID = 3604;
		ntf.m_Items.m_Items[0].m_CT = owned;
		return ntf;
	}

	// The pet shard counts (SC_GATHER_INFO_NTF): training stones (3600) and lock stones (3601).
	static CliProto.SC_GATHER_INFO_NTF Gathers(int stones)
	{
		CliProto.SC_GATHER_INFO_NTF ntf = new CliProto.SC_GATHER_INFO_NTF();
		ntf.m_Count = 2;
		int[] ids = { 3600, 3601 };
		for (int i = 0; i < 2; i++)
		{
			ntf.m_Gathers[i] = new CliProto.SC_GATHER_ITEM();
			ntf.m_Gathers[i].m_ID = ids[i];
			ntf.m_Gathers[i].m_CT = i == 0 ? stones : 4;
		}
		return ntf;
	}

	// The pet bag (SC_PET_BAG_NTF): two soul-seal books, 3801 狂暴魂印 and 3802 守護魂印 (UIDs 701, 702), and two
	// white assist treasures, 3901 and 3902 (UIDs 703, 704).
	static CliProto.SC_PET_BAG_NTF PetBag()
	{
		CliProto.SC_PET_BAG_NTF ntf = new CliProto.SC_PET_BAG_NTF();
		ntf.m_MaxPetBagCount = 50;
		ntf.m_Items.m_ItemCount = 4;
		int[] tids = { 3801, 3802, 3901, 3902 };
		for (int i = 0; i < 4; i++)
		{
			ntf.m_Items.m_Items[i] = new HeaderProto.SXITEM();
			ntf.m_Items.m_Items[i].m_UID = (ulong)(701 + i);
			ntf.m_Items.m_Items[i].m_TID = tids[i];
			ntf.m_Items.m_Items[i].m_CT = 1;
		}
		return ntf;
	}

	// Pet 501 (火焰獸) after the server's change (SC_PET_INFO_NTF): evolved to `up`, broken through to `br`.
	static CliProto.SC_PET_INFO_NTF Pet501(int up, int br)
	{
		CliProto.SC_PET_INFO_NTF ntf = new CliProto.SC_PET_INFO_NTF();
		ntf.m_PetInfo = Pets().m_PetsInfo[0];
		ntf.m_PetInfo.m_Up = up;
		ntf.m_PetInfo.m_Br = br;
		return ntf;
	}

	// The pet shards with `count` of `id` beside the training stones.
	static CliProto.SC_GATHER_INFO_NTF Gathers(int id, int count)
	{
		CliProto.SC_GATHER_INFO_NTF ntf = Gathers(5);
		ntf.m_Gathers[1].m_ID = id;
		ntf.m_Gathers[1].m_CT = count;
		return ntf;
	}

	static sdUIPetGrowPnl OpenGrowPanel()
	{
		Singleton<sdUIPetControl>.Instance.ActivePetGrowPnl(null, 501);
		TownFixture.Frames();
		return sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
	}

	// A window button with the pet windows' click script on it, as the prefab holds it.
	static void ClickPetButton(GameObject wnd, string name)
	{
		GameObject button = wnd.transform.FindChild(name).gameObject;
		button.GetComponent<sdUIPetBtnClick>();
		TownFixture.Click(button);
	}

	[Fact]
	public void PetsArrive_ShowInPetList_WarTeamTakesPetAndSendsChange()
	{
		TownFixture.Receive(Pets());
		Assert.Equal(2, Singleton<sdNewPetMgr>.Instance.GetMyPetCount());
		Assert.Equal("冰霜狼", Singleton<sdNewPetMgr>.Instance.GetPetInfo(502).Name);

		Singleton<sdUIPetControl>.Instance.ActivePetListPnl(null, true, false);
		TownFixture.Frames();
		sdUIPetListPnl list = sdUIPetControl.m_UIPetListPnl.GetComponent<sdUIPetListPnl>();
		Assert.Equal("2", list.m_txtnum0.GetComponent<UILabel>().text);
		Assert.Contains(list.GetComponentsInChildren<sdUIPetCard>(), c => c.txtName.GetComponent<UILabel>().text == "冰霜狼");

		Singleton<sdUIPetControl>.Instance.ActivePetWarPnl(null, -1);
		TownFixture.Frames();
		sdUIPetWarPnl war = sdUIPetControl.m_UIPetWarPnl.GetComponent<sdUIPetWarPnl>();
		sdUIPetWarCard card = null;
		foreach (sdUIPetWarCard c in war.GetComponentsInChildren<sdUIPetWarCard>())
			if (c.m_uuDBID == 502)
				card = c;
		Assert.Equal("冰霜狼", card.txtName.GetComponent<UILabel>().text);
		TownFixture.Click(card.gameObject);
		Assert.Equal(502ul, sdUIPetWarPnl.m_uuSelectID);
		TownFixture.Click(war.m_warCard1);
		Assert.True(m_Town.ServerGot("CS_SET_BATTLE_PET_REQ"));

		CliProto.SC_SET_BATTLE_PET_NTF ntf = new CliProto.SC_SET_BATTLE_PET_NTF();
		ntf.m_BattlePos = 1;
		ntf.m_DBID = 502;
		TownFixture.Receive(ntf);
		Assert.Equal(1, Singleton<sdNewPetMgr>.Instance.GetPetTeamPosByDBID(502));
		Assert.Equal(502ul, war.m_warCard1.GetComponent<sdUIPetWarSelectCard>().m_uuDBID);
		Assert.Equal("冰霜狼", war.m_warCard1.GetComponent<sdUIPetWarSelectCard>().txtName.GetComponent<UILabel>().text);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// The drug window lists the potions (owned first, then the table's others greyed), shows the chosen one (its
	// effect window the buff of each breakthrough) and equips it; the answer marks it equipped.
	[Fact]
	public void DrugWindow_ShowsPotions_EquipSendsRequest_AnswerMarksEquipped()
	{
		TownFixture.Receive(Pets());
		TownFixture.Receive(DrugBag(2));
		Singleton<sdUICharacter>.Instance.ShowPetDrugWnd(true);
		TownFixture.Frames();
		Transform wnd = Singleton<sdUICharacter>.Instance.petDrugWnd.transform;
		Assert.Equal("戰魂藥劑", wnd.FindChild("Sprite_rightbg/Sprite_top/Label_skillname").GetComponent<UILabel>().text);
		Assert.Equal("　　[ffbb6a]效果：[ffffff]戰魂攻擊提升", wnd.FindChild("Sprite_rightbg/Sprite_bottombg/Label_3").GetComponent<UILabel>().text);
		Assert.Equal(Color.grey, wnd.FindChild("drugBagPanel/item1/icon").GetComponent<UISprite>().color);
		TownFixture.Click(wnd.FindChild("Sprite_rightbg/Sprite_bottombg/question").gameObject);
		Transform effect = GameObject.Find("sdPetDrugEffectWnd(Clone)").transform;
		Assert.Equal("突破1：戰魂攻擊提升20%", effect.FindChild("Frame/Label_break1").GetComponent<UILabel>().text);

		TownFixture.Click(wnd.FindChild("Sprite_rightbg/Sprite_bottom/Sprite_equip").gameObject);
		Assert.True(m_Town.ServerGot("CS_SET_PETDRUG_REQ"));
		CliProto.SC_SET_PETDRUG_ACK ack = new CliProto.SC_SET_PETDRUG_ACK();
		ack.m_ItemID = 3604;
		TownFixture.Receive(ack);
		Assert.Equal("xxz", wnd.FindChild("Sprite_rightbg/Sprite_bottom/Sprite_equip/Sprite_word").GetComponent<UISprite>().spriteName);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// A potion the role does not hold is refused with its message, and nothing is sent.
	[Fact]
	public void DrugWindow_EquipUnownedPotion_IsRefused()
	{
		TownFixture.Receive(Pets());
		TownFixture.Receive(DrugBag(0));
		Singleton<sdUICharacter>.Instance.ShowPetDrugWnd(true);
		TownFixture.Frames();
		int sent = m_Town.ServerCount("CS_SET_PETDRUG_REQ");

		TownFixture.Click(Singleton<sdUICharacter>.Instance.petDrugWnd.transform.FindChild("Sprite_rightbg/Sprite_bottom/Sprite_equip").gameObject);

		Assert.Equal("未獲得該戰魂藥劑！", TownFixture.LastMsgLine());
		Thread.Sleep(200);
		Assert.Equal(sent, m_Town.ServerCount("CS_SET_PETDRUG_REQ"));
	}

	// The bag help (its help button's call) lists where pets and materials come from (table petbaghelp, open levels in
	// systemopen); an entry above the role's level is refused with its message.
	[Fact]
	public void BagHelpWindow_ShowsSources_EntryAboveRoleLevelIsRefused()
	{
		Singleton<sdUIPetControl>.Instance.ActivePetBagHelpWnd(null);
		TownFixture.Frames();
		sdUIPetBagHelpWnd help = sdUIPetControl.m_UIPetBagHelpWnd.GetComponent<sdUIPetBagHelpWnd>();
		Assert.Equal("戰魂獲得", help.m_titleItemList[0].transform.FindChild("strName").GetComponent<UILabel>().text);
		Assert.Equal("升級材料", help.m_titleItemList[1].transform.FindChild("strName").GetComponent<UILabel>().text);
		Assert.Equal(5, help.m_fromItemList.FindAll(o => o.activeSelf).Count);
		sdUIPetBagHelpItem entry = help.m_fromItemList[2].GetComponent<sdUIPetBagHelpItem>();
		Assert.Equal("[u]封魔塔[/u]", entry.name.GetComponent<UILabel>().text);

		TownFixture.Click(entry.gameObject);
		Assert.Equal("角色需要達到20級才能進入該系統", TownFixture.LastMsgLine());
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// Training (from the grow panel): the window shows the stones the level needs (table petlevels, row 10000 +
	// level) against those held; the train button sends the request, and is refused with too few stones.
	[Fact]
	public void TrainingWindow_ShowsCosts_TrainSendsRequest_RefusedWithoutStones()
	{
		TownFixture.Receive(Pets());
		TownFixture.Receive(Gathers(5));
		Singleton<sdUIPetControl>.Instance.ActivePetTrainingWnd(null, true, 501);
		TownFixture.Frames();
		sdUIPetTrainingWnd wnd = sdUIPetControl.m_UIPetTrainingWnd.GetComponent<sdUIPetTrainingWnd>();
		Assert.Equal("[00ff00]5 / 2", wnd.m_CostTrainingStone.GetComponentInChildren<UILabel>().text);
		ClickPetButton(wnd.gameObject, "TrainingBtn");
		Assert.True(m_Town.ServerGot("CS_PET_TRAIN_REQ"));
		int sent = m_Town.ServerCount("CS_PET_TRAIN_REQ");

		TownFixture.Receive(Gathers(1));
		Singleton<sdUIPetControl>.Instance.ActivePetTrainingWnd(null, true, 501);
		TownFixture.Frames();
		Assert.Equal("[ff0000]1 / 2", wnd.m_CostTrainingStone.GetComponentInChildren<UILabel>().text);
		ClickPetButton(wnd.gameObject, "TrainingBtn");
		Assert.Equal("訓練石不足！", TownFixture.LastMsgLine());
		Thread.Sleep(200);
		Assert.Equal(sent, m_Town.ServerCount("CS_PET_TRAIN_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// Buying training stones (3600) from the training window: the batch panel keeps the mall product that sells them
	// (goods pool row 10, up to 5), not the item, and buys it; the mall need not have been opened.
	[Fact]
	public void TrainingWindow_BuyStones_BatchPanelKeepsTheirProduct_AndBuysIt()
	{
		TownFixture.Receive(Pets());
		Singleton<sdUIPetControl>.Instance.ActivePetTrainingWnd(null, true, 501);
		TownFixture.Frames();
		ClickPetButton(sdUIPetControl.m_UIPetTrainingWnd, "btn_buyTrainingStone");
		TownFixture.Click(Singleton<sdUICharacter>.Instance.GetMsgBox().okBtn);

		Assert.Equal(10, Singleton<sdMallManager>.Instance.m_iCurrentBatchBoughtProductId);
		Assert.Equal(5, Singleton<sdMallManager>.Instance.m_BatchPanel.GetComponent<sdMallBatchPanel>().m_iMaxNum);
		GameObject buy = Singleton<sdMallManager>.Instance.m_BatchPanel.transform.FindChild("ButtonBuy").gameObject;
		buy.GetComponent<sdMallBatchBtnEvent>();
		TownFixture.Click(buy);
		Assert.True(m_Town.ServerGot("CS_SHOP_BUY_GOODS_REQ"));
	}

	// The training window's cost icons show the tip of the items the training counts: the stone (3600) and the protect
	// spell (3601).
	[Fact]
	public void TrainingWindow_CostIcons_TipNamesStoneAndProtectSpell()
	{
		TownFixture.Receive(Pets());
		Singleton<sdUIPetControl>.Instance.ActivePetTrainingWnd(null, true, 501);
		TownFixture.Frames();
		ClickPetButton(sdUIPetControl.m_UIPetTrainingWnd, "costTrainingStoneIcon");
		sdTipWnd_2 tip = Singleton<sdUICharacter>.Instance.GetTipWnd().GetComponent<sdTipWnd_2>();
		Assert.Equal("戰魂訓練石", tip.txtName.GetComponent<UILabel>().text);

		Singleton<sdUICharacter>.Instance.HideTip();
		ClickPetButton(sdUIPetControl.m_UIPetTrainingWnd, "costTrainingProtectIcon");
		Assert.Equal("訓練保護符", tip.txtName.GetComponent<UILabel>().text);
		Singleton<sdUICharacter>.Instance.HideTip();
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// The grow panel shows the three waters beside 510 (511-513) by their names.
	[Fact]
	public void GrowPanel_ShowsTheWatersBeside510()
	{
		TownFixture.Receive(Pets());
		Singleton<sdUIPetControl>.Instance.ActivePetGrowPnl(null, 501);
		TownFixture.Frames();
		sdUIPetGrowPnl grow = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
		Assert.Equal("中級經驗藥水", grow.m_lbWaterName1.GetComponent<UILabel>().text);
		Assert.Equal("高級經驗藥水", grow.m_lbWaterName2.GetComponent<UILabel>().text);
		Assert.Equal("特級經驗藥水", grow.transform.FindChild("panLevelup/line/lbWaterName3").GetComponent<UILabel>().text);
	}

	// The grow panel's breakthrough stone button (stone 7000 + the pet's template, 8001 for 火焰獸) opens the source
	// panel with the stone's sources (item GetID 1|4, table itemsource): a level and the hero challenge; clicking the
	// hero challenge row takes the player to its window.
	[Fact]
	public void GrowPanel_BreakthroughStoneSource_ListsSources_RowTakesPlayerThere()
	{
		TownFixture.Receive(Pets());
		Singleton<sdUIPetControl>.Instance.ActivePetGrowPnl(null, 501);
		TownFixture.Frames();
		TownFixture.Click(sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>().m_btnTpStoneAdd);
		TownFixture.Frames();
		sdSourcePanel panel = (sdSourcePanel)Object.FindObjectOfType(typeof(sdSourcePanel));
		Assert.EndsWith("火焰獸突破石 [ffffff]來源:", panel.copyTitle.transform.parent.GetComponentsInChildren<UILabel>().Select(l => l.text).First(t => t.Contains("來源")));
		sditemsourceicon[] rows = panel.copyItem.transform.parent.GetComponentsInChildren<sditemsourceicon>();
		Assert.Equal(2, rows.Length);
		Assert.Contains(rows, r => r.transform.FindChild("txtName").GetComponent<UILabel>().text.Contains("林間小路"));
		sditemsourceicon hero = rows.First(r => r.transform.FindChild("txtName").GetComponent<UILabel>().text == "英雄挑戰");

		TownFixture.Click(hero.gameObject);
		TownFixture.Frames();
		Assert.True(((sdWorldHeroWnd)Object.FindObjectOfType(typeof(sdWorldHeroWnd))).gameObject.activeInHierarchy);
		Assert.False(panel.gameObject.activeSelf);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// The book window (from the grow panel) lists the books of the pet bag, the chosen one goes to the grow panel and
	// its equip button sends the push; with none chosen it is refused.
	[Fact]
	public void BookWindow_ListsBooks_ChosenBookIsPushed_NoneChosenIsRefused()
	{
		TownFixture.Receive(Pets());
		TownFixture.Receive(PetBag());
		Singleton<sdUIPetControl>.Instance.ActivePetGrowPnl(null, 501);
		TownFixture.Frames();
		GameObject grow = sdUIPetControl.m_UIPetGrowPnl;
		ClickPetButton(grow, "btnEquipBook");
		Assert.Equal("請先選擇魂印！", TownFixture.LastMsgLine());

		Singleton<sdUIPetControl>.Instance.ActivePetBookWnd(null, ulong.MaxValue, 501);
		TownFixture.Frames();
		sdUIPetBookWnd book = sdUIPetControl.m_UIPetBookWnd.GetComponent<sdUIPetBookWnd>();
		Assert.Equal("狂暴魂印", book.m_GamePetItemSelect.strName);
		Assert.False(book.m_HintPnl.activeSelf);
		ClickPetButton(book.gameObject, "btnBookSelect");
		Assert.Equal(701ul, grow.GetComponent<sdUIPetGrowPnl>().m_BookSelectedItem.instanceID);
		ClickPetButton(grow, "btnEquipBook");
		Assert.True(m_Town.ServerGot("CS_PET_PUSH_BOOK_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// The grow panel shows the pet; feeding it experience past the role's level (both at level 1) is refused and
	// nothing is sent. With the role at level 4 the pet may take the experience of levels 1-3 (table petlevels, rows
	// 10000 + level): a water (510, held 3 in the pet shards, 100 experience) is fed and reported.
	[Fact]
	public void GrowPanel_ShowsPet_ExperiencePastRoleLevelIsRefused_BelowItWaterIsFed()
	{
		TownFixture.Receive(Pets());
		Singleton<sdUIPetControl>.Instance.ActivePetGrowPnl(null, 501);
		TownFixture.Frames();
		sdUIPetGrowPnl grow = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
		Assert.Equal("火焰獸", grow.m_PetInfo.Name);
		int sent = m_Town.ServerCount("CS_PET_USE_EXP_RPT");

		grow.OnDoEatPetLevelWater(510);

		Assert.Equal("戰魂等級不可高於主角等級！", TownFixture.LastMsgLine());
		Thread.Sleep(200);
		Assert.Equal(sent, m_Town.ServerCount("CS_PET_USE_EXP_RPT"));

		sdPlayerProperty role = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp;
		CliProto.SC_SELF_BASE_PRO pro = new CliProto.SC_SELF_BASE_PRO { m_DBID = role.DBID, m_Level = 4 };
		System.Text.Encoding.UTF8.GetBytes(role.Name).CopyTo(pro.m_Name, 0);
		TownFixture.Receive(pro);
		CliProto.SC_GATHER_INFO_NTF water = Gathers(5);
		water.m_Gathers[1].m_ID = 510;
		water.m_Gathers[1].m_CT = 3;
		TownFixture.Receive(water);
		Singleton<sdUIPetControl>.Instance.ActivePetGrowPnl(null, 501);
		TownFixture.Frames();
		Assert.Equal("600", grow.m_lbNeedExp2.GetComponent<UILabel>().text);
		Assert.Equal("初級經驗藥水", grow.m_lbWaterName0.GetComponent<UILabel>().text);
		grow.OnDoEatPetLevelWater(510);
		Assert.True(m_Town.ServerGot("CS_PET_USE_EXP_RPT"));
		Assert.Equal("x2", grow.m_lbWaterName0.transform.FindChild("lbNum").GetComponent<UILabel>().text);
		PlayerLoop.RunSeconds(1f);
		Assert.Equal("500", grow.m_lbNeedExp2.GetComponent<UILabel>().text);
	}

	// The pet bag window (its bag button's call) shows the treasures of the bag; selling with none chosen is refused,
	// the white-quality button chooses both white treasures and the confirmed sale sends a request for each.
	[Fact]
	public void PetBagWindow_SellsChosenTreasures_NoneChosenIsRefused()
	{
		TownFixture.Receive(PetBag());
		Singleton<sdUIPetControl>.Instance.ActivePetBagWnd(null);
		TownFixture.Frames();
		sdUIPetBagWnd bag = sdUIPetControl.m_UIPetBagWnd.GetComponent<sdUIPetBagWnd>();
		int sent = m_Town.ServerCount("CS_PET_EVENT_REQ");

		ClickPetButton(bag.gameObject, "btnSale");
		TownFixture.Click(Singleton<sdUICharacter>.Instance.GetMsgBox().okBtn);
		Assert.Equal("沒有選擇需要出售的裝備！", TownFixture.LastMsgLine());

		ClickPetButton(bag.gameObject, "choosePanel/btnWhite");
		Assert.Equal(new ulong[] { 703, 704 }, bag.m_SelectUUIDList.ToArray());
		ClickPetButton(bag.gameObject, "btnSale");
		TownFixture.Click(Singleton<sdUICharacter>.Instance.GetMsgBox().okBtn);
		Assert.Equal(200, sdPetMsg.iPetSaleMoney);
		Assert.True(m_Town.ServerGot("CS_PET_EVENT_REQ"));
		Thread.Sleep(200);
		Assert.Equal(sent + 2, m_Town.ServerCount("CS_PET_EVENT_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// The pet bag fills its grid from the first slot in the sorted order: 3901 (UID 703) before 3902 (UID 704).
	[Fact]
	public void PetBagWindow_SortedTreasuresTakeTheFirstSlots()
	{
		TownFixture.Receive(PetBag());
		Singleton<sdUIPetControl>.Instance.ActivePetBagWnd(null);
		TownFixture.Frames();
		sdUIPetEquipIcon[] slots = sdUIPetControl.m_UIPetBagWnd.GetComponent<sdUIPetBagWnd>().m_equipItem.transform.parent.GetComponentsInChildren<sdUIPetEquipIcon>();
		Assert.Equal<ulong?>(703ul, slots.First(s => s.name == "PetEquipItem0").m_GamePetItem?.instanceID);
		Assert.Equal<ulong?>(704ul, slots.First(s => s.name == "PetEquipItem1").m_GamePetItem?.instanceID);
	}

	// An empty war slot clicked with no pet chosen asks for one first and sends nothing.
	[Fact]
	public void WarSlot_WithNoPetChosen_IsRefused()
	{
		TownFixture.Receive(Pets());
		Singleton<sdUIPetControl>.Instance.ActivePetWarPnl(null, -1);
		TownFixture.Frames();
		int sent = m_Town.ServerCount("CS_SET_BATTLE_PET_REQ");

		TownFixture.Click(sdUIPetControl.m_UIPetWarPnl.GetComponent<sdUIPetWarPnl>().m_warCard3);

		Assert.Equal("請先在左側選擇將要出戰的戰魂！", TownFixture.LastMsgLine());
		Thread.Sleep(200);
		Assert.Equal(sent, m_Town.ServerCount("CS_SET_BATTLE_PET_REQ"));
	}

	// Evolving (table petup, rows template*100 + stage): the grow panel shows the evolve stones (3605) held against the
	// next stage's 5; the button sends the request, and the answer, after the evolved pet, shows the success panel
	// with the new stage's growth (UpCoe 2000, shown /1000) and the panel the next stage's need.
	[Fact]
	public void GrowPanel_Evolve_ShowsStones_ButtonSends_AnswerShowsSuccessPanel()
	{
		TownFixture.Receive(Pets());
		TownFixture.Receive(Gathers(3605, 6));
		sdUIPetGrowPnl grow = OpenGrowPanel();
		Assert.Equal("6/5", grow.m_lbJhStoneNum.GetComponent<UILabel>().text);
		TownFixture.Click(grow.m_btnPetJh);
		TownFixture.Click(Singleton<sdUICharacter>.Instance.GetMsgBox().okBtn);
		Assert.True(m_Town.ServerGot("CS_PET_UP2_REQ"));

		TownFixture.Receive(Pet501(1, 0));
		TownFixture.Receive(new CliProto.SC_PET_UP2_ACK { m_DBID = 501 });
		Assert.True(grow.m_PetUpSuccessPnl.activeSelf);
		Assert.Equal("2", grow.m_PetUpSuccessPnl.GetComponent<sdUIPetUpSuccessPnl>().m_txtsm_new.GetComponent<UILabel>().text);
		Assert.Equal("6/10", grow.m_lbJhStoneNum.GetComponent<UILabel>().text);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// Breaking through (table petbr): the panel shows the breakthrough stones (8001) held against the 2 needed; the
	// button sends the request, and the answer, after the pet broken through, shows the success panel at stage 1 with
	// its description.
	[Fact]
	public void GrowPanel_Breakthrough_ShowsStones_ButtonSends_AnswerShowsSuccessPanel()
	{
		TownFixture.Receive(Pets());
		TownFixture.Receive(Gathers(8001, 3));
		sdUIPetGrowPnl grow = OpenGrowPanel();
		Assert.Equal("3/2", grow.m_lbTpStoneNum.GetComponent<UILabel>().text);
		TownFixture.Click(grow.m_btnPetTp);
		Assert.True(m_Town.ServerGot("CS_PET_BR_REQ"));

		TownFixture.Receive(Pet501(0, 1));
		TownFixture.Receive(new CliProto.SC_PET_BR_ACK { m_DBID = 501 });
		Assert.True(grow.m_PetBrSuccessPnl.activeSelf);
		Assert.Equal(1, sdUIPetBrSuccessPnl.m_iBr_New);
		Assert.Equal("3/4", grow.m_lbTpStoneNum.GetComponent<UILabel>().text);
		PlayerLoop.RunSeconds(6f);
		Assert.Equal("攻擊+50 防禦+30 生命+300", grow.m_PetBrSuccessPnl.transform.FindChild("txtDesc").GetComponent<UILabel>().text);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// The grow panel's breakthrough lines follow the pet shown: 冰霜狼 has no fourth breakthrough (table petbr), 火焰獸
	// has one, so its line shows again after 冰霜狼's.
	[Fact]
	public void GrowPanel_BreakthroughLines_ShowAgainForAPetThatHasThem()
	{
		TownFixture.Receive(Pets());
		Singleton<sdUIPetControl>.Instance.ActivePetGrowPnl(null, 502);
		TownFixture.Frames();
		sdUIPetGrowPnl grow = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
		Assert.False(grow.GetTupoDescItem(4).activeSelf);

		grow = OpenGrowPanel();
		Assert.True(grow.GetTupoDescItem(4).activeSelf);
		Assert.Equal("攻擊+400 防禦+240 生命+2400", grow.GetTupoDescItem(4).transform.FindChild("txtDesc").GetComponent<UILabel>().text);
	}

	// The pet list's red dot agrees with the grow panel: 火焰獸 with its 2 breakthrough stones (8001) can break through,
	// 冰霜狼 without its own cannot.
	[Fact]
	public void PetList_RedDot_WhereGrowPanelCanBreakThrough()
	{
		TownFixture.Receive(Pets());
		TownFixture.Receive(Gathers(8001, 2));
		Singleton<sdUIPetControl>.Instance.ActivePetListPnl(null, true, false);
		TownFixture.Frames();
		sdUIPetCard[] cards = sdUIPetControl.m_UIPetListPnl.GetComponentsInChildren<sdUIPetCard>();
		Assert.True(cards.First(c => c.m_uuDBID == 501).redPoint.activeSelf);
		Assert.False(cards.First(c => c.m_uuDBID == 502).redPoint.activeSelf);
	}

	// The skill slots (0-4) show the pet's skills of the same slots: 火焰獸 has 31001 in slot 0 and 31101 in slot 1
	// (pet table SkillInfo0/1_SkillID), none in slot 2; slot 0 is chosen first.
	[Fact]
	public void GrowPanel_SkillSlots_ShowTheSkillsOfTheirSlots()
	{
		TownFixture.Receive(Pets());
		sdUIPetGrowPnl grow = OpenGrowPanel();
		Assert.Equal(31001, grow.m_skill0.GetComponent<sdUIPetSkillIcon>().m_iSkillID);
		Assert.Equal(31101, grow.m_skill1.GetComponent<sdUIPetSkillIcon>().m_iSkillID);
		Assert.Equal(0, grow.m_skill2.GetComponent<sdUIPetSkillIcon>().m_iSkillID);
		Assert.Equal("烈焰衝擊", grow.m_lbCurName.GetComponent<UILabel>().text);
	}

	// Slot 1's skill (31101) has a level-2 line (31102), slot 0's (31001) none: going back to slot 0 hides that line.
	[Fact]
	public void GrowPanel_SkillWithShorterChain_HidesTheLevelLinesOfTheLongerOne()
	{
		TownFixture.Receive(Pets());
		sdUIPetGrowPnl grow = OpenGrowPanel();
		TownFixture.Click(grow.m_skill1);
		Assert.True(grow.m_skillItem1.activeSelf);
		TownFixture.Click(grow.m_skill0);
		Assert.False(grow.m_skillItem1.activeSelf);
	}

	// Levelling slot 1's skill with a skill book (3606) held sends the request; the answer, after the pet with the
	// learned level (31102), lights the slot's level-2 line.
	[Fact]
	public void GrowPanel_SkillLevelUp_AnswerShowsTheSlotsNewLevel()
	{
		TownFixture.Receive(Pets());
		TownFixture.Receive(Gathers(3606, 1));
		sdUIPetGrowPnl grow = OpenGrowPanel();
		TownFixture.Click(grow.m_skill1);
		TownFixture.Click(grow.m_btnPetSkillLv);
		TownFixture.Click(Singleton<sdUICharacter>.Instance.GetMsgBox().okBtn);
		Assert.True(m_Town.ServerGot("CS_PET_LEARN_SKILL_REQ"));
		UILabel level2 = grow.m_skillItem1.transform.FindChild("txtLevel").GetComponent<UILabel>();
		Assert.NotEqual(new Color(0x54 / 255f, 0xde / 255f, 0x18 / 255f, 1f), level2.color);

		CliProto.SC_PET_INFO_NTF pet = Pet501(0, 0);
		pet.m_PetInfo.m_Skill.m_Count = 1;
		pet.m_PetInfo.m_Skill.m_Skills[0] = new HeaderProto.SXPSKILL { m_ID = 31102 };
		TownFixture.Receive(pet);
		TownFixture.Receive(new CliProto.SC_PET_LEARN_SKILL_ACK { m_PetDBID = 501, m_NewSkillID = 31102, m_RemoveSkillID = 31101 });
		Assert.Equal(new Color(0x54 / 255f, 0xde / 255f, 0x18 / 255f, 1f), level2.color);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// Waters gained while the grow panel is open (SC_GATHER_SINGLE_ENTER_NTF) show on it.
	[Fact]
	public void GrowPanel_WaterGainedWhileOpen_ShowsItsCount()
	{
		TownFixture.Receive(Pets());
		sdUIPetGrowPnl grow = OpenGrowPanel();
		TownFixture.Receive(new CliProto.SC_GATHER_SINGLE_ENTER_NTF { m_ID = 512, m_CT = 7 });
		Assert.Equal("x7", grow.m_lbWaterName2.transform.FindChild("lbNum").GetComponent<UILabel>().text);
	}

	// The drug window's help button shows the drug help rows (table petdrugintroduce).
	[Fact]
	public void DrugWindow_Help_ShowsHelpRows()
	{
		TownFixture.Receive(Pets());
		Singleton<sdUICharacter>.Instance.ShowPetDrugWnd(true);
		TownFixture.Frames();
		TownFixture.Click(Singleton<sdUICharacter>.Instance.petDrugWnd.transform.FindChild("PopwndFrame/ButtonDesc").gameObject);
		Assert.Equal("戰魂突破後藥劑效果更強", TownFixture.Label("ActivityIntroduce(Clone)/Scroll View/item1/Label_name"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// The training window's fruit button, with 6 fruit (3602) held, asks how many to use (the pet's allowance, table
	// petlevels UsePtFoodMax, and the per-use cap, petsubproptrain FoodUseMax); using one sends the request.
	[Fact]
	public void TrainingWindow_PotentialFruit_UseOneSendsRequest()
	{
		TownFixture.Receive(Pets());
		TownFixture.Receive(Gathers(3602, 6));
		Singleton<sdUIPetControl>.Instance.ActivePetTrainingWnd(null, true, 501);
		TownFixture.Frames();
		ClickPetButton(sdUIPetControl.m_UIPetTrainingWnd, "addPotentailBtn");
		sdMsgBoxForUse box = (sdMsgBoxForUse)Object.FindObjectOfType(typeof(sdMsgBoxForUse));
		box.ClickOneUse();
		Assert.True(m_Town.ServerGot("CS_PET_USE_POTENTIAL_FOOD_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// A used book (buff 301 of 狂暴魂印) clicked on the grow panel, its unequip button asks to spend the protect charm
	// (3601, table petbookattacks); OK sends the unequip.
	[Fact]
	public void GrowPanel_BookUnequip_AsksThenSendsRequest()
	{
		CliProto.SC_USER_PETS_NTF pets = Pets();
		pets.m_PetsInfo[0].m_Book.m_Count = 1;
		pets.m_PetsInfo[0].m_Book.m_Skills[0] = new HeaderProto.SXPSKILL { m_ID = 301 };
		TownFixture.Receive(pets);
		TownFixture.ReceiveBag(new HeaderProto.SXITEM { m_UID = 802, m_TID = 3601, m_CT = 2 });
		sdUIPetGrowPnl grow = OpenGrowPanel();
		TownFixture.Click(grow.m_BookObjList[0]);
		ClickPetButton(Singleton<sdUICharacter>.Instance.GetTipWnd(), "tipSlot/btnBookUnEquip");
		Assert.StartsWith("是否消耗[FFEE00]1訓練保護符", TownFixture.MsgBoxText());
		TownFixture.Click(Singleton<sdUICharacter>.Instance.GetMsgBox().okBtn);
		Assert.True(m_Town.ServerGot("CS_PET_POP_BOOK_REQ"));
		Singleton<sdUICharacter>.Instance.HideTip();
		Assert.Empty(PlayerLoop.Exceptions);
	}
}
