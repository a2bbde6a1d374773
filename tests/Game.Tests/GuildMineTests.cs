/*
 * Tests of the guild mine windows that work without a live server: helpers build the server's
 * messages (mine lists, the guild, pets, mine details, enemy searches, rankings) and feed them
 * through TownFixture.Receive. The tests then click window buttons with SendMessage("OnClick") and
 * advance frames with TownFixture.Frames so the UI can react. Assertions read labels and icons,
 * the window references held statically by sdGuildMineControl and the pet lists of sdGuildMineMgr.
 * They also search the fixture's Server.Output for the names of the requests the client sent.
 */
using System.Text;
using UnityEngine;
using Xunit;
using static CliProto;

// J5 guild mine, from the town: the three mine lists and the player's own cave shown in the mine windows, a free mine
// asked for and defended (its requests reaching the server), a mine refused below the cave's level.
public class GuildMineTests : IClassFixture<TownFixture>
{
	/// <summary>
	/// The one fixture shared by every test of the class; its Server.Output is where sent requests
	/// are looked for.
	/// </summary>
	readonly TownFixture m_Town;

	public GuildMineTests(TownFixture town)
	{
		m_Town = town;
		// xUnit builds a new instance of the class for each test, so NewTest runs before every
		// test.
		town.NewTest();
	}

	// A mine list of one type (ids type*1000+1...); an owner of 0 leaves the mine free.
	static SC_GUILD_MINE_LIST_NTF Mines(int type, params (ulong owner, string name)[] mines)
	{
		SC_GUILD_MINE_LIST_NTF ntf = new SC_GUILD_MINE_LIST_NTF();
		ntf.m_MineListNtf.m_MineCount = (uint)mines.Length;
		// Every slot of the fixed-size array gets an object, not only the first mines.Length, so
		// any slot the client reads holds one.
		for (int i = 0; i < ntf.m_MineListNtf.m_MineList.Length; i++)
			ntf.m_MineListNtf.m_MineList[i] = new HeaderProto.SGuildPirateMineBase();
		for (int i = 0; i < mines.Length; i++)
		{
			// Worked example: type 2, second entry (i = 1) gives 2*1000 + 1 + 1 = 2002, the free
			// coin mine whose detail a later test sends.
			ntf.m_MineListNtf.m_MineList[i].m_MineID = (uint)(type * 1000 + i + 1);
			ntf.m_MineListNtf.m_MineList[i].m_OwnerRoleDBID = mines[i].owner;
			// The UTF-8 bytes go in from index 0 of the owner-name buffer; an empty name copies
			// nothing, and a name longer than the buffer makes CopyTo throw.
			Encoding.UTF8.GetBytes(mines[i].name).CopyTo(ntf.m_MineListNtf.m_MineList[i].m_OwnerRoleName, 0);
		}
		return ntf;
	}

	// The mine, as the guild's activity window opens it: the card named after it (guildact).
	static void OpenMineFromGuildActivities()
	{
		Singleton<sdUICharacter>.Instance.ShowGuildActWnd(true);
		TownFixture.Frames();
		// Only a card whose name label matches exactly is clicked; if none matches, nothing opens
		// and the next window lookups fail.
		foreach (sdGuildActCard card in GameObject.Find("GuildAct(Clone)").GetComponentsInChildren<sdGuildActCard>())
			if (card.transform.Find("name").GetComponent<UILabel>().text == "公會礦山")
				card.SendMessage("OnClick");
		TownFixture.Frames();
	}

	// A button of a mine window, with its click script as the prefab holds it.
	static void ClickButton(GameObject wnd, string path)
	{
		// GetComponent also checks that the object carries the mine button script; without it the
		// call fails before any click is sent.
		wnd.transform.Find(path).GetComponent<sdGuildMineBtn>().SendMessage("OnClick");
		TownFixture.Frames();
	}

	// The player's guild (its member limit caps the list) and the three mine lists, as the server sends them.
	void ReceiveGuildAndMines()
	{
		SC_GUILD_BASEINFO_ACK guild = new SC_GUILD_BASEINFO_ACK();
		guild.m_Ack.m_GuildDBId = 808;
		guild.m_Ack.m_MemberCount = 5;
		guild.m_Ack.m_MemberMax = 30;
		TownFixture.Receive(guild);
		ulong self = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID;
		// The player owns crystal mine 1001, which is why the first bottom row of the list reads
		// "完 成" in the first test.
		TownFixture.Receive(Mines(1, (self, "我自己"), (91, "阿明")));
		// The second coin mine, 2002, has owner 0 and so stays free.
		TownFixture.Receive(Mines(2, (92, "小華"), (0, "")));
		TownFixture.Receive(Mines(3, (0, ""), (93, "老王")));
	}

	[Fact]
	public void MineLists_ShowCaves_AndFreeMineAskedOnlyAtCaveLevel()
	{
		ReceiveGuildAndMines();
		OpenMineFromGuildActivities();
		// mapmine1 opens the coin list (type 2): mine0 is owned by 小華 and mine1 is the free one.
		ClickButton(sdGuildMineControl.m_GuildMineWnd, "mines/mapmine1");

		string list = "GuildMineListWnd(Clone)/";
		Assert.Equal("金幣礦山", TownFixture.Label(list + "mines/mineName/lbMineName"));
		Assert.EndsWith("小華", TownFixture.Label(list + "mines/mine0/lbName"));
		Assert.Equal("[ffffff]點擊開採", TownFixture.Label(list + "mines/mine1/lbName"));
		Assert.Equal("[ff9200]完 成", TownFixture.Label(list + "bottom/mylistmine0/lbWord"));
		// Each bottom row stands for one mine type; the player has no coin mine here, so row 1
		// offers mining.
		Assert.Equal("[54de18]點擊開採", TownFixture.Label(list + "bottom/mylistmine1/lbWord"));

		// The coin cave asks for role level 30 (guildminecave): below it the free mine is refused and nothing is asked.
		Singleton<sdGlobalDatabase>.Instance.mainChar.Level = 1;
		TownFixture.Click(list + "mines/mine1");
		Assert.True(TownFixture.MsgLineShown("玩家達到30級才能開採該種資源"));
		Assert.DoesNotContain("CS_GUILD_MINE_DETAIL_REQ", m_Town.Server.Output);

		// Level 30 exactly is accepted, so the check admits a role level equal to the cave's
		// level.
		Singleton<sdGlobalDatabase>.Instance.mainChar.Level = 30;
		TownFixture.Click(list + "mines/mine1");
		Assert.True(m_Town.ServerGot("CS_GUILD_MINE_DETAIL_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void MineList_AgainAfterAShorterList_KeepsAllRows()
	{
		// The equipment list holds one mine; the crystal list, shown and then sent again with three, keeps all three rows.
		ReceiveGuildAndMines();
		TownFixture.Receive(Mines(3, (93, "老王")));
		OpenMineFromGuildActivities();
		ClickButton(sdGuildMineControl.m_GuildMineWnd, "mines/mapmine0");
		// This three-row list arrives while the crystal list window is already open, so the open
		// window is redrawn in place.
		TownFixture.Receive(Mines(1, (91, "阿明"), (92, "小華"), (0, "")));
		Transform mines = sdGuildMineControl.m_GuildMineListWnd.transform.Find("mines");
		Assert.True(mines.Find("mine1").gameObject.activeSelf);
		Assert.EndsWith("小華", TownFixture.Label("GuildMineListWnd(Clone)/mines/mine1/lbName"));
		// Row mine2 is the third entry, the one with owner 0, so it shows the free-mine text.
		Assert.Equal("[ffffff]點擊開採", TownFixture.Label("GuildMineListWnd(Clone)/mines/mine2/lbName"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	static void ReceivePets()
	{
		SC_USER_PETS_NTF pets = new SC_USER_PETS_NTF();
		// Every pet slot gets an object; only two are counted: 7001 at level 35 and 7002 at level
		// 5.
		pets.m_MaxPetCount = 20;
		pets.m_PetCount = 2;
		for (int i = 0; i < pets.m_PetsInfo.Length; i++)
			pets.m_PetsInfo[i] = new SPetInfo();
		pets.m_PetsInfo[0].m_DBID = 7001;
		pets.m_PetsInfo[0].m_TemplateID = 1001;
		pets.m_PetsInfo[0].m_Level = 35;
		pets.m_PetsInfo[1].m_DBID = 7002;
		pets.m_PetsInfo[1].m_TemplateID = 1002;
		pets.m_PetsInfo[1].m_Level = 5;
		TownFixture.Receive(pets);
	}

	[Fact]
	public void Rob_SearchShowsEnemies_AndAttackSendsChosenPet()
	{
		ReceiveGuildAndMines();
		ReceivePets();
		Singleton<sdGlobalDatabase>.Instance.mainChar.Level = 30;
		OpenMineFromGuildActivities();
		ClickButton(sdGuildMineControl.m_GuildMineWnd, "mines/mapmine1");
		// Rob is pressed in the coin list window and sends the enemy search.
		ClickButton(sdGuildMineControl.m_GuildMineListWnd, "bottom/btnRob");
		Assert.True(m_Town.ServerGot("CS_GUILD_SEARCH_ENEMY_REQ"));

		SC_GUILD_SEARCH_ENEMY_ACK found = new SC_GUILD_SEARCH_ENEMY_ACK();
		// m_Count says two, yet all three entries are built; the third has an empty name.
		found.m_SearchEnemyAck.m_Count = 2;
		string[] names = { "敵人甲", "敵人乙", "" };
		for (int i = 0; i < 3; i++)
		{
			HeaderProto.SSearchEnemy enemy = found.m_SearchEnemyAck.m_EnemyList[i] = new HeaderProto.SSearchEnemy();
			for (int j = 0; j < enemy.m_PiratePets.Length; j++)
				enemy.m_PiratePets[j] = new HeaderProto.SDBPET();
			// Enemies get ids 501, 502, 503 and mine ids 2001, 2002, 2003.
			enemy.m_EnemyDBID = (ulong)(501 + i);
			enemy.m_EnemyMineID = (uint)(2001 + i);
			Encoding.UTF8.GetBytes(names[i]).CopyTo(enemy.m_EnemyName, 0);
		}
		TownFixture.Receive(found);
		GameObject wnd = sdGuildMineControl.m_GuildMineAtkListWnd;
		Assert.True(TownFixture.MsgLineShown("成功搜索到掠奪對像"));
		// Row resource1 holds the second enemy, whose name carries the white colour prefix.
		Assert.Equal("[ffffff]敵人乙", System.Array.Find(wnd.transform.Find("resource1").GetComponentsInChildren<UILabel>(), l => l.name == "lbname").text);

		// With no pet sent out the attack is refused; a pet chosen from the panel and placed in a slot goes with it.
		ClickButton(wnd, "btnRob0");
		Assert.True(TownFixture.MsgLineShown("請至少選擇一個戰魂出戰!"));
		ClickButton(wnd, "btnPetConf");
		// First the pet 7001 is picked on the choose panel, then slot myPet0 is clicked to place
		// it; the manager then holds it at index 0.
		System.Array.Find(wnd.GetComponentsInChildren<sdGuildMinePetChooseIcon>(), c => c.m_uuDBID == 7001).SendMessage("OnClick");
		wnd.transform.Find("myPetPnl/myPet0").GetComponent<sdGuildMineAtkSltPet>().SendMessage("OnClick");
		Assert.Equal(7001UL, Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[0]);
		ClickButton(wnd, "btnRob0");
		Assert.True(m_Town.ServerGot("CS_GUILD_PIRATE_MINE_REQ"));
		SC_GUILD_PIRATE_MINE_ACK refused = new SC_GUILD_PIRATE_MINE_ACK();
		// Result 1 is answered with the message about too few raids.
		refused.m_PirateMineAck.m_Result = 1;
		TownFixture.Receive(refused);
		Assert.True(TownFixture.MsgLineShown("您沒有足夠的掠奪次數"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void FreeMineDetail_OpensDefence_AndChosenPetIsSent()
	{
		ReceiveGuildAndMines();
		Singleton<sdGlobalDatabase>.Instance.mainChar.Level = 30;
		ReceivePets();

		SC_GUILD_MINE_DETAIL_ACK detail = new SC_GUILD_MINE_DETAIL_ACK();
		// The answer alone, with no click before it, opens the defence window for mine 2002; its
		// owner is left unset, unlike the own-mine detail below, which opens the info window.
		detail.m_Ack.m_Info.m_MineID = 2002;
		TownFixture.Receive(detail);
		GameObject wnd = sdGuildMineControl.m_GuildMineDefWnd;
		Assert.True(wnd != null && wnd.activeInHierarchy);

		// Only the pet at the cave's pet level (20) is offered; with none placed, defending is refused.
		sdGuildMineDefPet[] cards = System.Array.FindAll(wnd.GetComponentsInChildren<sdGuildMineDefPet>(), c => c.m_uuDBID == 7001 || c.m_uuDBID == 7002);
		// The level limit of 20 keeps 7001 (level 35) and drops 7002 (level 5), so only one card
		// is shown.
		Assert.Single(cards);
		ClickButton(wnd, "btnMineDef0");
		Assert.True(TownFixture.MsgLineShown("請至少選擇一個防守的戰魂"));

		cards[0].SendMessage("OnClick");
		// As with raiding, the card click picks the pet and the slot click places it, here in the
		// first defence slot.
		wnd.transform.Find("panRight/rightCenter/starPet0").GetComponent<sdGuildMineDefSltPet>().SendMessage("OnClick");
		Assert.Equal(7001UL, Singleton<sdGuildMineMgr>.Instance.mLstMyDefPetDBID[0]);
		ClickButton(wnd, "btnMineDef0");
		Assert.True(m_Town.ServerGot("CS_GUILD_PICK_MINE_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void RankLists_ShowGuildAndPersonalRobbers()
	{
		ReceiveGuildAndMines();
		OpenMineFromGuildActivities();
		// mapmine3 opens the rank list, which asks for a ranking at once.
		ClickButton(sdGuildMineControl.m_GuildMineWnd, "mines/mapmine3");
		GameObject wnd = sdGuildMineControl.m_GuildMineRankListWnd;
		Assert.True(wnd != null && wnd.activeInHierarchy);
		Assert.True(m_Town.ServerGot("CS_ROLE_RANK_REQ"));

		// The guild ranking (list 108): the top guilds with their points and the production bonus of their place.
		SC_GUILD_RANK_ACK guilds = new SC_GUILD_RANK_ACK();
		guilds.m_Ack.m_Req.m_RankType = 108;
		guilds.m_Ack.m_Count = 2;
		// Every info slot is filled; only the first two hold guilds.
		for (int i = 0; i < guilds.m_Ack.m_Info.Length; i++)
			guilds.m_Ack.m_Info[i] = new HeaderProto.SGuildListInfoPkg();
		Encoding.UTF8.GetBytes("掠奪者").CopyTo(guilds.m_Ack.m_Info[0].m_Info.m_GuildName, 0);
		guilds.m_Ack.m_Info[0].m_PirateInfo.m_Point = 880;
		Encoding.UTF8.GetBytes("礦工會").CopyTo(guilds.m_Ack.m_Info[1].m_Info.m_GuildName, 0);
		guilds.m_Ack.m_Info[1].m_PirateInfo.m_Point = 420;
		TownFixture.Receive(guilds);
		Transform rows = wnd.transform.Find("m_GuildRobItemPnl");
		Assert.Equal("掠奪者", rows.Find("item0/ranking/guildName").GetComponent<UILabel>().text);
		Assert.Equal("掠奪值:880", rows.Find("item0/ranking/goal").GetComponent<UILabel>().text);
		Assert.Equal("產量增加:30%", rows.Find("item0/ranking/gain").GetComponent<UILabel>().text);
		// The bonus goes by place: 30% for first and 20% for second.
		Assert.Equal("產量增加:20%", rows.Find("item1/ranking/gain").GetComponent<UILabel>().text);
		// With a count of two, the third row shows the empty-row text.
		Assert.Equal("暫無", rows.Find("item2/ranking/guildName").GetComponent<UILabel>().text);

		// The personal ranking (list 9) drawn when its answer arrives.
		ClickButton(wnd, "bt_PersonalRob");
		SC_ROLE_RANK_ACK players = new SC_ROLE_RANK_ACK();
		players.m_Ack.m_Req.m_RankType = 9;
		players.m_Ack.m_RankCount = 2;
		// m_SelfRank is counted from zero: 1 is shown as "2".
		players.m_Ack.m_SelfRank = 1;
		for (int i = 0; i < players.m_Ack.m_Rank.Length; i++)
			players.m_Ack.m_Rank[i] = new HeaderProto.SRankRole();
		Encoding.UTF8.GetBytes("大盜").CopyTo(players.m_Ack.m_Rank[0].m_RoleInfo.m_BaseInfo.m_Name, 0);
		players.m_Ack.m_Rank[0].m_RoleInfo.m_PirateInfo.m_Point = 75;
		Encoding.UTF8.GetBytes("小偷").CopyTo(players.m_Ack.m_Rank[1].m_RoleInfo.m_BaseInfo.m_Name, 0);
		players.m_Ack.m_Rank[1].m_RoleInfo.m_PirateInfo.m_Point = 40;
		TownFixture.Receive(players);
		Transform people = wnd.transform.Find("m_PersonalRobGuildItemPnl");
		// StartsWith because the name only begins the label.
		Assert.StartsWith("小偷", people.Find("item1/name").GetComponent<UILabel>().text);
		Assert.Equal("40", people.Find("item1/wins").GetComponent<UILabel>().text);
		Assert.Equal("2", wnd.transform.Find("m_PersonalRobPnl/panel_botton/Label_selfRank").GetComponent<UILabel>().text);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void RankRewards_ListGuildAndPersonalRewardRows()
	{
		// The rank list's reward buttons: a row per rank of the guild (then personal) reward table, with its two items.
		ReceiveGuildAndMines();
		OpenMineFromGuildActivities();
		ClickButton(sdGuildMineControl.m_GuildMineWnd, "mines/mapmine3");
		// The guild reward button fills the reward window from the guild reward table.
		ClickButton(sdGuildMineControl.m_GuildMineRankListWnd, "GuildMineGuildRewardBtn");
		Transform rows = sdGuildMineControl.m_GuildMinePVPRewards.transform.Find("Sprite/panel_pvpreward");
		Assert.True(rows.Find("pvprewarditem01").gameObject.activeSelf);
		Assert.Equal(3701ul, rows.Find("pvprewarditem00/Sprite_rewardicon1_1").GetComponent<sdItemIcon_1>().itemId);
		Assert.Equal(2001ul, rows.Find("pvprewarditem01/Sprite_rewardicon1_2").GetComponent<sdItemIcon_1>().itemId);

		// The reward window is closed first, and the rows are looked up again after the personal
		// button, since the window shows the personal table now.
		Singleton<sdGuildMineControl>.Instance.ShowGuildMinePVPRewards(false, 0);
		ClickButton(sdGuildMineControl.m_GuildMineRankListWnd, "GuildMinePersonalRewardBtn");
		rows = sdGuildMineControl.m_GuildMinePVPRewards.transform.Find("Sprite/panel_pvpreward");
		Assert.Equal(3602ul, rows.Find("pvprewarditem00/Sprite_rewardicon1_1").GetComponent<sdItemIcon_1>().itemId);
		// The personal second row has no second reward item, so that icon is hidden.
		Assert.False(rows.Find("pvprewarditem01/Sprite_rewardicon1_2").gameObject.activeSelf);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// The detail of the player's own crystal mine (1001), with its raid records.
	static SC_GUILD_MINE_DETAIL_ACK OwnMineDetail(uint pickStart, uint period)
	{
		SC_GUILD_MINE_DETAIL_ACK detail = new SC_GUILD_MINE_DETAIL_ACK();
		HeaderProto.SGuildPirateMine mine = detail.m_Ack.m_Info;
		mine.m_MineID = 1001;
		// The owner is the player, so this detail opens the info window, not the defence window.
		mine.m_OwnerRoleDBID = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID;
		mine.m_PickStartTime = pickStart;
		mine.m_PickLastPeriod = period;
		// As with the list messages, every pet and log slot gets an object.
		for (int i = 0; i < mine.m_PickPets.Length; i++)
			mine.m_PickPets[i] = new HeaderProto.SDBPET();
		for (int i = 0; i < mine.m_MineLogList.Length; i++)
			mine.m_MineLogList[i] = new HeaderProto.SGuildMineLog();
		mine.m_LogCount = 2;
		Encoding.UTF8.GetBytes("黑風寨").CopyTo(mine.m_MineLogList[0].m_EnemyGuildName, 0);
		Encoding.UTF8.GetBytes("山賊").CopyTo(mine.m_MineLogList[0].m_EnemyRoleName, 0);
		mine.m_MineLogList[0].m_ItemID = 2001;
		mine.m_MineLogList[0].m_ItemCount = 3;
		Encoding.UTF8.GetBytes("白雲觀").CopyTo(mine.m_MineLogList[1].m_EnemyGuildName, 0);
		Encoding.UTF8.GetBytes("道士").CopyTo(mine.m_MineLogList[1].m_EnemyRoleName, 0);
		// m_Result 1 marks a raid the mining team held off; the first record, left at 0, lost
		// three of item 2001.
		mine.m_MineLogList[1].m_Result = 1;
		return detail;
	}

	[Fact]
	public void OwnMine_ShowsRaidRecords_AndHarvestsOnlyWhenDone()
	{
		ReceiveGuildAndMines();
		// Server time in milliseconds divided by 1000 gives seconds, the unit of the mine's start
		// time.
		ulong now = (Singleton<sdGlobalDatabase>.Instance.ServerBeginTime + Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime) / 1000;
		// Started now with a period of 3600 seconds, the mining ends an hour from now, so
		// harvesting is refused.
		TownFixture.Receive(OwnMineDetail((uint)now, 3600));
		GameObject wnd = sdGuildMineControl.m_GuildMineInfoWnd;
		Assert.True(wnd != null && wnd.activeInHierarchy);

		// One text per record object; two are expected, matching m_LogCount.
		string[] records = System.Array.ConvertAll(wnd.GetComponentsInChildren<sdGuildMineInfoRecord>(), r => r.transform.Find("txtDesc").GetComponent<UILabel>().text);
		Assert.Equal(2, records.Length);
		Assert.Contains(records, r => r.StartsWith("[ffffff]遭到了[ffff00]黑風寨") && r.Contains("山賊") && r.EndsWith("被掠奪礦洞資源[00ff00]生命藥水x3"));
		Assert.Contains(records, r => r.Contains("道士") && r.EndsWith("開採小隊守護成功，未損失任何資源"));

		// Harvesting before the mining period ends is refused; once it has ended the gain is asked for.
		ClickButton(wnd, "panRight/rightDown/btnGetAward");
		Assert.True(TownFixture.MsgLineShown("還未到收穫資源的時間，請稍後再試"));
		Assert.DoesNotContain("CS_GUILD_GAIN_MINE_REQ", m_Town.Server.Output);
		// Sent again while the window is open: a start 7200 seconds ago plus 3600 means the mining
		// ended an hour ago, so the harvest request is sent.
		TownFixture.Receive(OwnMineDetail((uint)now - 7200, 3600));
		ClickButton(wnd, "panRight/rightDown/btnGetAward");
		Assert.True(m_Town.ServerGot("CS_GUILD_GAIN_MINE_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void OwnCoinAndEquipMinesDone_NoCrystalMines_RowsOpenTheirInfo()
	{
		// No crystal mines; the player's coin mine (the second, 2002) and equipment mine (the second, 3002) have
		// finished: each row opens its own mine's info.
		ReceiveGuildAndMines();
		ulong self = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID;
		// With no mines the crystal list is sent with a count of zero.
		TownFixture.Receive(Mines(1));
		TownFixture.Receive(Mines(2, (92, "小華"), (self, "礦主")));
		TownFixture.Receive(Mines(3, (93, "老王"), (self, "裝備礦主")));
		OpenMineFromGuildActivities();
		ClickButton(sdGuildMineControl.m_GuildMineWnd, "mines/mapmine1");
		// Bottom row 1 stands for the coin type; the player owns coin mine 2002, so it reads as
		// done.
		Assert.Equal("[ff9200]完 成", TownFixture.Label("GuildMineListWnd(Clone)/bottom/mylistmine1/lbWord"));

		ClickButton(sdGuildMineControl.m_GuildMineListWnd, "bottom/mylistmine1");
		GameObject wnd = sdGuildMineControl.m_GuildMineInfoWnd;
		Assert.True(wnd != null && wnd.activeInHierarchy);
		// Ending in "]礦主", right after a colour code, tells this owner from "裝備礦主", which also
		// ends in 礦主.
		Assert.EndsWith("]礦主", wnd.transform.Find("panRight/rightTop/lbOwnerV").GetComponent<UILabel>().text);

		// The info window is closed before the next row is clicked; the same window object is then
		// shown again with mine 3002.
		Singleton<sdGuildMineControl>.Instance.CloseGuildMineInfoWnd();
		ClickButton(sdGuildMineControl.m_GuildMineListWnd, "bottom/mylistmine2");
		Assert.True(wnd.activeInHierarchy);
		Assert.EndsWith("裝備礦主", wnd.transform.Find("panRight/rightTop/lbOwnerV").GetComponent<UILabel>().text);
		Assert.Empty(PlayerLoop.Exceptions);
	}
}
