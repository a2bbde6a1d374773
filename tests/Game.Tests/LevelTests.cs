using UnityEngine;
using Xunit;

// J20: the campaign window shows the levels of the level table with the progress the server sends (SC_LEVEL_INFO);
// a level button opens its preparation, the start button sends CS_LEVEL_REQ, and the answer loads the fight level.
public class LevelTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public LevelTests(TownFixture town)
	{
		m_Town = town;
		town.NewTest();
	}

	// Level 1011: 3 stars, 1 of 5 tries used; 1021: 1 star, all 5 tries used; 1031 not listed (locked).
	static void ReceiveLevelInfo()
	{
		CliProto.SC_LEVEL_INFO info = new CliProto.SC_LEVEL_INFO();
		info.m_Count = 2;
		info.m_Info[0] = new HeaderProto.SLevelInfo { m_LevelID = 1011, m_Crystal = 3, m_UsedTimes = 1 };
		info.m_Info[1] = new HeaderProto.SLevelInfo { m_LevelID = 1021, m_Crystal = 1, m_UsedTimes = 5 };
		info.m_BattleCount = 1;
		info.m_BtInfo[0] = new HeaderProto.SBattleInfo { m_BattleID = 1, m_GetStars = 4 };
		TownFixture.Receive(info);
	}

	static LevelWnd_1 OpenCampaign()
	{
		ReceiveLevelInfo();
		Singleton<sdUICharacter>.Instance.iCampaignDifficulty = 1;
		sdWorldMapPath.SetLevel(1, false);
		Singleton<sdUICharacter>.Instance.ShowTuitu(true);
		TownFixture.Frames();
		Assert.Empty(PlayerLoop.Exceptions);
		return Singleton<sdUICharacter>.Instance.GetCampaignWnd().GetComponent<LevelWnd_1>();
	}

	static void ClickLevelButton(int index)
	{
		TownFixture.Click("$CampaignWnd(Clone)/m_LevelBtns" + index);
	}

	// The start button of the preparation panel, with its click script (as the prefab holds it). The button ignores
	// clicks within 2 s (real time) of the last one, and of the program's start.
	static float s_LastStart = 0f;
	static void ClickStart(LevelWnd_1 wnd)
	{
		while (Time.realtimeSinceStartup < s_LastStart + 2.05f)
			System.Threading.Thread.Sleep(20);
		s_LastStart = Time.realtimeSinceStartup;
		GameObject button = wnd.transform.Find("m_LevelPrepare/btn_start").gameObject;
		button.GetComponent<LevelClicks_1>();
		button.SendMessage("OnClick");
		TownFixture.Frames();
	}

	[Fact]
	public void Campaign_ShowsLevels_PrepareAndStart_LoadsFightLevel()
	{
		PlayerLoop.Exceptions.Clear();
		LevelWnd_1 wnd = OpenCampaign();

		Assert.Equal("[ff4000]4[-]/9", wnd.m_CrystalShow1.text);
		Assert.Equal("0.新手村", wnd.m_Title.text);
		LevelBtns_1 first = wnd.m_LevelBtns[0];
		Assert.Equal("村口", first.m_lbLevelName.text);
		Assert.Equal("次數:4/5", first.m_lbTimes.text);
		Assert.Equal("經驗:120", first.m_lbExp.text);
		Assert.Equal("x1", first.m_objStar3.spriteName);
		Assert.Equal("次數:0", wnd.m_LevelBtns[1].m_lbTimes.text);
		Assert.True(wnd.m_LevelBtns[1].m_objReset.activeSelf);

		ClickLevelButton(0);
		Assert.Equal("村口", wnd.m_LevelPrepare.m_Title.text);
		Assert.Equal("100", wnd.m_LevelPrepare.m_PowerNeed.text);
		Assert.True(wnd.m_LevelPrepare.m_DroupoutBtn[1].gameObject.activeSelf);
		Assert.False(wnd.m_LevelPrepare.m_DroupoutBtn[2].gameObject.activeSelf);

		ClickStart(wnd);
		Assert.True(m_Town.ServerGot("CS_LEVEL_REQ"));
		Assert.Equal(1011, sdLevelInfo.GetCurLevelId());

		CliProto.SC_LEVEL_ACK ack = new CliProto.SC_LEVEL_ACK();
		TownFixture.Receive(ack);
		TownFixture.Frames(10);
		Assert.Equal("$Level1011", Application.loadedLevelName);
		Assert.Equal(sdGameLevel.LevelType.Fight, sdGameLevel.instance.levelType);
		Assert.NotNull(Singleton<sdGlobalDatabase>.Instance.mainChar);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// After a level, the way back to the town (sdUICharacter.JumpToMainCity) loads the main city again, and its town UI
	// shows once the main character is made there.
	[Fact]
	public void BackToTown_AfterLevel_ShowsTownUI()
	{
		LevelWnd_1 wnd = OpenCampaign();
		ClickLevelButton(0);
		ClickStart(wnd);
		TownFixture.Receive(new CliProto.SC_LEVEL_ACK());
		TownFixture.Frames(10);
		Assert.Equal("$Level1011", Application.loadedLevelName);

		sdUICharacter.JumpToMainCity();
		TownFixture.Frames(10);
		Assert.Equal("$MainCity", Application.loadedLevelName);
		Assert.True(Program.TownShown());
	}

	// Mistakes the code checks: a locked level (1031, not listed) keeps the preparation closed with a message; a level
	// with no tries left (1021) refuses the start with a message, and no request is sent; sweeping needs three stars
	// (1021 has one) and then role level 10 (1011 has three, the role is level 1).
	[Fact]
	public void LockedLevel_AndLevelWithoutTries_AreRefused()
	{
		LevelWnd_1 wnd = OpenCampaign();

		ClickLevelButton(2);
		Assert.Equal(-1, wnd.m_ActiveBtn);
		Assert.Contains("此關卡還未解鎖。", TownFixture.MsgLines());

		ClickLevelButton(1);
		Assert.Equal("林間小路", wnd.m_LevelPrepare.m_Title.text);
		int sent = m_Town.Server.Output.Split("CS_LEVEL_REQ").Length;
		ClickStart(wnd);
		Assert.Equal("今日挑戰次數已用完。", TownFixture.MsgBoxText());
		Assert.Equal(sent, m_Town.Server.Output.Split("CS_LEVEL_REQ").Length);

		ClickSweep(wnd);
		Assert.Contains("三星通關後才能掃蕩。", TownFixture.MsgLines());
		ClickLevelButton(0);
		ClickSweep(wnd);
		Assert.Contains("角色10級後開放掃蕩。", TownFixture.MsgLines());
	}

	// Level 1021 has no tries left: its reset button, confirmed with diamonds, sends CS_RESET_LEVEL_REQ; the answer gives
	// the level its tries back on its button.
	[Fact]
	public void ResetLevel_AnswerGivesTheTriesBack()
	{
		PlayerLoop.Exceptions.Clear();
		LevelWnd_1 wnd = OpenCampaign();
		sdPlayerProperty role = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp;
		TownFixture.Receive(new CliProto.SC_SELF_BASE_PRO { m_DBID = role.DBID, m_Name = TownFixture.Name(role.Name), m_Level = role.Level, m_Cash = 100 });
		GameObject reset = wnd.transform.Find("m_LevelBtns1/reset2").gameObject;
		reset.GetComponent<LevelClicks_1>();
		TownFixture.Click(reset);
		TownFixture.Click(Singleton<sdUICharacter>.Instance.GetMsgBox().okBtn);
		Assert.True(m_Town.ServerGot("CS_RESET_LEVEL_REQ"));

		TownFixture.Receive(new CliProto.SC_RESET_LEVEL_ACK { m_LevelID = 1021, m_Result = 0 });
		Assert.Contains("重置關卡次數成功。", TownFixture.MsgLines());
		Assert.Equal("次數:5/5", wnd.m_LevelBtns[1].m_lbTimes.text);
		Assert.False(wnd.m_LevelBtns[1].m_objReset.activeSelf);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	static void ClickSweep(LevelWnd_1 wnd)
	{
		GameObject button = wnd.transform.Find("m_LevelPrepare/btn_sweep").gameObject;
		button.GetComponent<LevelClicks_1>();
		button.SendMessage("OnClick");
		TownFixture.Frames();
	}

	// Campaign 2 with 9 stars: its 9-star chest can be taken (the 18-star one not yet); the chest window shows its
	// rewards from the battlebox table, its take button sends CS_GET_BATTLE_BOX_REQ, and the answer shows it taken.
	[Fact]
	public void StarChest_WithEnoughStars_IsTaken()
	{
		CliProto.SC_LEVEL_INFO info = new CliProto.SC_LEVEL_INFO();
		info.m_Count = 3;
		for (int i = 0; i < 3; i++)
			info.m_Info[i] = new HeaderProto.SLevelInfo { m_LevelID = (uint)(2011 + i * 10), m_Crystal = 3 };
		TownFixture.Receive(info);
		sdWorldMapPath.SetLevel(2, false);
		Singleton<sdUICharacter>.Instance.ShowTuitu(true);
		TownFixture.Frames();
		LevelWnd_1 wnd = Singleton<sdUICharacter>.Instance.GetCampaignWnd().GetComponent<LevelWnd_1>();
		Assert.Equal("[00ff00]9[-]/9", wnd.m_CrystalShow1.text);
		Assert.Equal("xz2-2", wnd.m_RewardBtn1.GetComponent<UISprite>().spriteName);
		Assert.Equal("xz3", wnd.m_RewardBtn2.GetComponent<UISprite>().spriteName);

		GameObject box = wnd.transform.Find("box1").gameObject;
		box.GetComponent<LevelClicks_1>();
		box.SendMessage("OnClick");
		TownFixture.Frames();
		LevelReward_1 reward = GameObject.Find("LevelRewardWnd(Clone)").GetComponent<LevelReward_1>();
		Assert.Equal("1500", reward.m_MoneyLabel.text);
		Assert.Equal("9/9", reward.m_StarLabel.text);
		reward.m_TakeBtn.SendMessage("OnClick");
		Assert.True(m_Town.ServerGot("CS_GET_BATTLE_BOX_REQ"));

		TownFixture.Receive(new CliProto.SC_GET_BATTLE_BOX_ACK { m_BattleboxID = 2101 });
		Assert.Equal("xz2-3", wnd.m_RewardBtn1.GetComponent<UISprite>().spriteName);
	}

	// The treasure window, as a chest's bag icon opens it: three bronze chests and five keys arrive; it shows the chest,
	// its keys and its text, and opening one sends the use request. A chest no longer in the bag closes it.
	[Fact]
	public void OpenTreasure_ShowsChestAndKeys_OpenSendsUse_GoneChestCloses()
	{
		PlayerLoop.Exceptions.Clear();
		CliProto.SC_ROLE_BAG_NTF bag = new CliProto.SC_ROLE_BAG_NTF();
		bag.m_MaxRoleBagCount = 100;
		bag.m_Items.m_ItemCount = 2;
		bag.m_Items.m_Items[0] = new HeaderProto.SXITEM { m_UID = 9101, m_TID = 7001, m_CT = 3 };
		bag.m_Items.m_Items[1] = new HeaderProto.SXITEM { m_UID = 9102, m_TID = 7002, m_CT = 5 };
		TownFixture.Receive(bag);

		Singleton<sdUICharacter>.Instance.ShowOpenTreasureWnd(true, 9101);
		TownFixture.Frames();
		Transform top = GameObject.Find("OpenTreasureWnd(Clone)").transform.FindChild("Sprite_top");
		Assert.Equal("青銅寶箱", top.FindChild("Label_name").GetComponent<UILabel>().text);
		Assert.Equal("青銅鑰匙x5", top.FindChild("Label_num").GetComponent<UILabel>().text);
		Assert.Equal("用兩把青銅鑰匙開啟，可得隨機獎勵", top.FindChild("Label_desc").GetComponent<UILabel>().text);

		TownFixture.Click("OpenTreasureWnd(Clone)/open_one");
		Assert.True(m_Town.ServerGot("CS_ROLE_USEITEM_REQ"));

		Singleton<sdUICharacter>.Instance.ShowOpenTreasureWnd(true, 9999);
		TownFixture.Frames();
		Assert.Null(GameObject.Find("OpenTreasureWnd(Clone)"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// A chest whose key item has no row in the item table (7003, key 7004): the window still shows the chest and its text.
	[Fact]
	public void OpenTreasure_KeyWithoutItemRow_ShowsChest()
	{
		PlayerLoop.Exceptions.Clear();
		TownFixture.ReceiveBag(new HeaderProto.SXITEM { m_UID = 9103, m_TID = 7003, m_CT = 1 });

		Singleton<sdUICharacter>.Instance.ShowOpenTreasureWnd(true, 9103);
		TownFixture.Frames();
		Transform top = GameObject.Find("OpenTreasureWnd(Clone)").transform.FindChild("Sprite_top");
		Assert.Equal("鐵寶箱", top.FindChild("Label_name").GetComponent<UILabel>().text);
		Assert.Equal("用鐵鑰匙開啟，可得隨機獎勵", top.FindChild("Label_desc").GetComponent<UILabel>().text);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// The reward preview with an item the item table lacks (9999) between two known ones: the known ones are revealed.
	[Fact]
	public void RewardPreview_UnknownItem_OthersRevealed()
	{
		PlayerLoop.Exceptions.Clear();
		sdRewardPreview.ItemInfo[] items = { new sdRewardPreview.ItemInfo(2001, 2), new sdRewardPreview.ItemInfo(9999, 1), new sdRewardPreview.ItemInfo(3602, 1) };
		Singleton<sdRewardPreview>.Instance.Init("獎勵預覽", items, 3);
		Singleton<sdRewardPreview>.Instance.OpenPanel();
		TownFixture.Frames(10);

		Assert.Empty(Singleton<sdRewardPreview>.Instance._itemInfos);
		Assert.True(items[2].m_item.activeSelf);
		Assert.Equal("訓練石", items[2].m_item.transform.FindChild("ItemName").GetComponent<UILabel>().text);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// The answer to the town's exp-rate request (CS_GMOPERATE_LIST_REQ): normal copies at 1.5 times, team copies at 2
	// times; the town shows both icons. It arrives in the town (other tests here leave it for a level).
	[Fact]
	public void ExpRateAnswer_SetsTownIcons()
	{
		sdUICharacter.JumpToMainCity();
		TownFixture.Frames(10);
		CliProto.SC_GMOPERATE_LIST_NTF ntf = new CliProto.SC_GMOPERATE_LIST_NTF();
		ntf.m_OpCount = 2;
		ntf.m_OpDatas[0] = new CliProto.SGMOperate { m_OpID = 1, m_Percent = 5000 };
		ntf.m_OpDatas[1] = new CliProto.SGMOperate { m_OpID = 4, m_Percent = 10000 };
		TownFixture.Receive(ntf);
		sdTown town = Singleton<sdUICharacter>.Instance.GetTownUI().GetComponent<sdTown>();
		Assert.Equal("exp15", town.normalExpRate.spriteName);
		Assert.Equal("exp20", town.teamExpRate.spriteName);
	}
}
