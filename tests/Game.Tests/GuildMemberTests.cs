/*
 * Covers the guild windows a member opens from the town, all through the shared fixture. The
 * constructor first sends the guild's base info: guild 777, the player as president, day activity
 * 60 and contribution 80. Later tests rely on those figures, for instance in the day-activity
 * rewards and the shop. Tests then send further server messages, open windows through the UI
 * singleton, click buttons by path, and check labels, sprite names and which requests reached the
 * fixture's server. Checks on diamond costs resend the role's base data with a set cash amount, so
 * each case starts from a known balance.
 */
using System.Text;
using UnityEngine;
using Xunit;
using static CliProto;

// J4 guild, from the town, for a player in a guild: the main window showing the guild's base info, the notice edited
// from its button (a masked word refused), prayers, techs, an applicant accepted, the shop's buy, the guild's parties
// joined, the guild-war team window in a team and its round times.
public class GuildMemberTests : IClassFixture<TownFixture>
{
	/// <summary>
	/// The class fixture shared by all tests here; read for server output and received requests.
	/// </summary>
	readonly TownFixture m_Town;

	public GuildMemberTests(TownFixture town)
	{
		m_Town = town;
		// Runs before the base info below, so that info reaches every test after the fixture has
		// been readied.
		town.NewTest();
		// The base info every test here starts from.
		SC_GUILD_BASEINFO_ACK info = new SC_GUILD_BASEINFO_ACK();
		info.m_Ack.m_GuildDBId = 777;
		info.m_Ack.m_GuildId = 7;
		Encoding.UTF8.GetBytes("星火").CopyTo(info.m_Ack.m_GuildName, 0);
		Encoding.UTF8.GetBytes("今晚八點集合").CopyTo(info.m_Ack.m_GuildNotice, 0);
		info.m_Ack.m_MemberCount = 9;
		info.m_Ack.m_MemberMax = 40;
		info.m_Ack.m_Position = (byte)HeaderProto.EGuildPosition.EGuildPosition_President;
		// Day activity 60 and contribution 80 are the figures the reward and shop tests expect to
		// see.
		info.m_Ack.m_DayActivity = 60;
		info.m_Ack.m_MyContribution = 80;
		TownFixture.Receive(info);
	}

	// A button of a guild window, with its click script as the prefab holds it.
	static void Press(string wnd, string path)
	{
		// The window is found by name, then the button by path under it, and the click goes
		// through the fixture.
		Transform button = GameObject.Find(wnd).transform.Find(path);
		button.GetComponent<sdGuildBtn>();
		TownFixture.Click(button.gameObject);
	}

	// The role's own data again (as on entering the game), now holding that many diamonds.
	static void ReceiveRoleWithDiamonds(uint cash)
	{
		// Copies DBID, name and level from the current role so that only the cash changes when
		// this is received again.
		sdPlayerProperty role = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp;
		SC_SELF_BASE_PRO pro = new SC_SELF_BASE_PRO();
		pro.m_DBID = role.DBID;
		Encoding.UTF8.GetBytes(role.Name).CopyTo(pro.m_Name, 0);
		pro.m_Level = role.Level;
		pro.m_Cash = cash;
		TownFixture.Receive(pro);
	}

	[Fact]
	public void MainWindow_ShowsGuild_AndEditedNoticeIsSent()
	{
		Singleton<sdUICharacter>.Instance.ShowGuildMainWnd(true);
		TownFixture.Frames();
		string root = "GuildMainWnd(Clone)/4:3/";
		// Name, member count and notice all come from the constructor's base info.
		Assert.Equal("星火", TownFixture.Label(root + "Sprite_name/Label_name"));
		Assert.Equal("人數：9/40", TownFixture.Label(root + "Sprite_bottom/Sprite_top/Label_count"));
		Assert.Equal("今晚八點集合", TownFixture.Label(root + "Sprite_bottom/Input/Label"));
		// Opening the main window asks for the day activity.
		Assert.True(m_Town.ServerGot("CS_GUILD_DAY_ACTIVITY_REQ"));

		// The edit button opens the notice editor: a notice holding a masked word (maskword) is refused; a clean one is
		// sent and, once accepted, shown.
		Press("GuildMainWnd(Clone)", "4:3/Sprite_bottom/btn_editnotice");
		Assert.Equal("請輸入您的公會公告：", TownFixture.Label("GuildNoticeEdit(Clone)/Panel_Create/Label_declaration"));
		UIInput input = GameObject.Find("GuildNoticeEdit(Clone)/Panel_Create/Input").GetComponent<UIInput>();
		input.value = "買外掛找我";
		// The masked word makes the client refuse the notice; the box explains the refusal and no
		// change request is sent.
		TownFixture.Click("GuildNoticeEdit(Clone)/Panel_Create/btn_guild_create");
		Assert.Equal("有非法字符，無法修改！", TownFixture.MsgBoxText());
		// No notice change request may have been sent before the clean notice.
		Assert.DoesNotContain("CS_GUILD_CHANGE_NOTICE_REQ", m_Town.Server.Output);
		input.value = "明早九點打首領";
		TownFixture.Click("GuildNoticeEdit(Clone)/Panel_Create/btn_guild_create");
		Assert.True(m_Town.ServerGot("CS_GUILD_CHANGE_NOTICE_REQ"));

		SC_GUILD_CHANGE_NOTICE_ACK changed = new SC_GUILD_CHANGE_NOTICE_ACK();
		// The label changes only once an OK result arrives with the new notice.
		changed.m_Ack.m_Result = (byte)HeaderProto.EGuildChangeNoticeResult.EGuildChangeNoticeResult_OK;
		Encoding.UTF8.GetBytes("明早九點打首領").CopyTo(changed.m_Ack.m_NewNotice, 0);
		TownFixture.Receive(changed);
		Assert.Equal("明早九點打首領", TownFixture.Label(root + "Sprite_bottom/Input/Label"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void PrayWindow_ShowsCostsAndCounts_AndPrayAnswers()
	{
		SC_GUILD_PRAY_INFO_ACK info = new SC_GUILD_PRAY_INFO_ACK();
		info.m_Ack.m_MyContri = 120;
		info.m_Ack.m_GuildActivity = 3400;
		info.m_Ack.m_AvaPrayTimes = 2;
		info.m_Ack.m_MaxPrayTimes = 3;
		// The info is received before the window opens, so the window shows it at once.
		TownFixture.Receive(info);
		Singleton<sdUICharacter>.Instance.ShowGuildPrayWnd(true);
		TownFixture.Frames();

		string wnd = "GuildPrayWnd(Clone)/";
		Assert.Equal("120", TownFixture.Label(wnd + "Sprite_bottom/Label_contribution"));
		Assert.Equal("3400", TownFixture.Label(wnd + "Sprite_bottom/Label_money"));
		// The pray count shown is the remaining count, 2, not the maximum of 3.
		Assert.Equal("2", TownFixture.Label(wnd + "Sprite_bottom/Label_praytimes"));
		Assert.Equal("10000", TownFixture.Label(wnd + "Sprite_lowpray/bg_money/label_money"));
		Assert.Equal("20", TownFixture.Label(wnd + "Sprite_middlepray/bg_money/label_money"));
		Assert.True(m_Town.ServerGot("CS_GUILD_PRAY_INFO_REQ"));
		Press("GuildPrayWnd(Clone)", "Sprite_middlepray");
		Assert.True(m_Town.ServerGot("CS_GUILD_PRAY_REQ"));

		SC_GUILD_PRAY_ACK prayed = new SC_GUILD_PRAY_ACK();
		// Type 2 is the middle prayer, matching the button pressed above. Its bubble lists the
		// contribution and activity gained.
		prayed.m_Ack.m_Type = 2;
		TownFixture.Receive(prayed);
		Assert.Equal("個人貢獻值+30\n公會活躍度+300", TownFixture.Label(wnd + "Sprite_middlepray/bubble"));

		// The same ack is reused with result 3, which shows the no-prayers-left message.
		prayed.m_Ack.m_Result = 3;
		TownFixture.Receive(prayed);
		Assert.True(TownFixture.MsgLineShown("祈福次數已用完！"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	/// <summary>
	/// Builds a party from (dbid, name) pairs. All participant slots are filled, then the first
	/// guests.Length get the ids and names given.
	/// </summary>
	static HeaderProto.SGuildParty Party(int uid, byte type, params (ulong dbid, string name)[] guests)
	{
		HeaderProto.SGuildParty party = new HeaderProto.SGuildParty();
		party.m_UID = uid;
		party.m_PartyType = type;
		party.m_Count = (byte)guests.Length;
		for (int i = 0; i < party.m_Participants.Length; i++)
			party.m_Participants[i] = new HeaderProto.SPartyParticipant();
		for (int i = 0; i < guests.Length; i++)
		{
			party.m_Participants[i].m_RoleDBID = guests[i].dbid;
			Encoding.UTF8.GetBytes(guests[i].name).CopyTo(party.m_Participants[i].m_Name, 0);
		}
		return party;
	}

	[Fact]
	public void Parties_ShowHosts_AndJoiningSendsRequest()
	{
		SC_GUILD_PARTIES_NTF parties = new SC_GUILD_PARTIES_NTF();
		parties.m_Ntf.m_DayPartyEnterRemain = 2;
		parties.m_Ntf.m_Count = 2;
		for (int i = 0; i < parties.m_Ntf.m_GuildParty.Length; i++)
			parties.m_Ntf.m_GuildParty[i] = Party(0, 0);
		parties.m_Ntf.m_GuildParty[0] = Party(31, 1, (801, "阿福"), (802, "阿貴"));
		parties.m_Ntf.m_GuildParty[1] = Party(32, 2, (803, "小美"));
		TownFixture.Receive(parties);
		Singleton<sdUICharacter>.Instance.ShowGuildParty(true);
		TownFixture.Frames();

		string items = "GuildParty(Clone)/panel/scrollview/";
		// The remaining count 2 is shown over a total of 3.
		Assert.Equal("可參加的會餐次數：2/3", TownFixture.Label("GuildParty(Clone)/FullscreenFrame/lb_count"));
		// The first guest is shown as the host; the party shows 2 of 20 places taken.
		Assert.Equal("[dad0c8]由[00ff00]阿福[dad0c8]舉辦", TownFixture.Label(items + "item0/Sprite_party/hold_name"));
		Assert.Equal("2/20", TownFixture.Label(items + "item0/Sprite_party/Sprite_progress/Label"));
		Assert.Equal("[dad0c8]由[00ff00]小美[dad0c8]舉辦", TownFixture.Label(items + "item1/Sprite_party/hold_name"));
		// The second party, of type 2, shows 1 of 30 places.
		Assert.Equal("1/30", TownFixture.Label(items + "item1/Sprite_party/Sprite_progress/Label"));

		// Clicking the party's type sprite is what sends the enter request.
		TownFixture.Click(items + "item1/Sprite_party/Sprite_type");
		Assert.True(m_Town.ServerGot("CS_GUILD_PARTY_ENTER_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void ActivityWindow_OpenActivitiesFillTheCardsFromTheLeft()
	{
		Singleton<sdUICharacter>.Instance.ShowGuildActWnd(true);
		TownFixture.Frames();
		sdGuildActCard[] cards = GameObject.Find("GuildAct(Clone)").GetComponentsInChildren<sdGuildActCard>();
		// Cards are sorted by x, left to right, because child order need not match screen order.
		System.Array.Sort(cards, (a, b) => a.transform.localPosition.x.CompareTo(b.transform.localPosition.x));
		// guildact: all four open every day, shown in the table's order.
		Assert.Equal(new[] { "公會祈福", "公會首領", "公會世界首領", "公會礦山" }, System.Array.ConvertAll(cards, c => c.transform.Find("name").GetComponent<UILabel>().text));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void GuildWarTeam_OpensInTeam_ShowingTeammates()
	{
		SC_TEAM_BROADCAST_NTF team = new SC_TEAM_BROADCAST_NTF();
		// A guild-war team type is what opens the teammate window.
		team.m_Type = (byte)HeaderProto.EDSTeamType.DSTEAM_TYPE_GUILDPVP;
		team.m_TeamID = 4401;
		team.m_Count = 2;
		string[] names = { Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Name, "隊友乙" };
		for (int i = 0; i < team.m_Teams.Length; i++)
			team.m_Teams[i] = new HeaderProto.SRoleRsServerInfo();
		for (int i = 0; i < names.Length; i++)
		{
			// The first member is the player, with their own DBID; the second uses DBID 990.
			team.m_Teams[i].m_BaseInfo.m_DBID = i == 0 ? Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID : 990;
			Encoding.UTF8.GetBytes(names[i]).CopyTo(team.m_Teams[i].m_BaseInfo.m_Name, 0);
			// Levels 20 and 21 give the "Lv.20" and "Lv.21" suffixes checked below.
			team.m_Teams[i].m_BaseInfo.m_Level = 20 + i;
			team.m_Teams[i].m_BaseInfo.m_Attack = (uint)(3052 + i);
		}
		TownFixture.Receive(team);

		GameObject wnd = Singleton<sdUICharacter>.Instance.guildWarTeammateWnd;
		Assert.True(wnd != null && wnd.activeInHierarchy);
		Assert.Equal(names[0] + " Lv.20", wnd.transform.Find("character0/Sprite_bg/Label_name").GetComponent<UILabel>().text);
		Assert.Equal("隊友乙 Lv.21", wnd.transform.Find("character1/Sprite_bg/Label_name").GetComponent<UILabel>().text);
		// With two members, the third slot's background is hidden.
		Assert.False(wnd.transform.Find("character2/Sprite_bg").gameObject.activeSelf);
		// The teammate's slot shows the worship button.
		Assert.True(wnd.transform.Find("character1/btn_worship").gameObject.activeSelf);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void GuildWarTeamList_ShowsRoundTimes_LoadedAtLogin()
	{
		// The weekly rounds (guildpvpopens: Saturday and Sunday, 20:00 to 21:00) and the camp flags (config) read at login.
		Singleton<sdUICharacter>.Instance.ShowGuildWarTeamlistWnd(true, Singleton<sdGuildManager>.Instance.m_WarSceneID);
		Assert.Contains("20:00--21:00", TownFixture.Label("sdGuildWarTeamListWnd(Clone)/Sprite_leftbg/Label_des"));
		// The camp flags were loaded with the rest of the login data.
		Assert.Equal(new[] { 1, 2 }, Singleton<sdGuildManager>.Instance.m_guildFlag);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void TechWindow_ShowsLevels_AndLearnsOnlyBelowFullLevel()
	{
		SC_GUILD_TECH_ACK techs = new SC_GUILD_TECH_ACK();
		techs.m_Ack.m_GuildActivity = 2600;
		// Three techs, IDs 1 to 3, all at level 1.
		techs.m_Ack.m_Count = 3;
		for (int i = 0; i < techs.m_Ack.m_GuildTech.Length; i++)
			techs.m_Ack.m_GuildTech[i] = new HeaderProto.SGuildTech();
		for (int i = 0; i < 3; i++)
		{
			techs.m_Ack.m_GuildTech[i].m_TechID = i + 1;
			techs.m_Ack.m_GuildTech[i].m_Level = 1;
		}
		TownFixture.Receive(techs);
		Singleton<sdUICharacter>.Instance.ShowGuildScienceTechWnd(true);
		// Opening the tech window asks the server for the techs.
		Assert.True(m_Town.ServerGot("CS_GUILD_TECH_REQ"));
		// This button switches to the ability tab.
		TownFixture.Click("GuildScienceTechWnd(Clone)/btn_guildsciencetech_func");

		// The ability tab holds techs 1 and 3 (Type 1 in guildtechconfig); tech 3 has no next level.
		string items = "GuildScienceTechWnd(Clone)/Panel/";
		Assert.Equal("2600", TownFixture.Label("GuildScienceTechWnd(Clone)/FullscreenFrame/Sprite_activity/Sprite/Label_activity"));
		Assert.Equal("攻擊研究", TownFixture.Label(items + "item0/Label_name"));
		Assert.Equal("等級：1", TownFixture.Label(items + "item0/Label_level"));
		// The next level's effect is shown below the current level, with a learn cost of 500.
		Assert.Equal("下一級：\n攻擊+20", TownFixture.Label(items + "item0/Label_nexteffect"));
		Assert.Equal("500", TownFixture.Label(items + "item0/Sprite_cost/Sprite_bg/Label_cost"));
		Assert.Equal("生命研究", TownFixture.Label(items + "item1/Label_name"));
		// A tech with no next level shows full level in place of a cost.
		Assert.Equal("滿級", TownFixture.Label(items + "item1/Sprite_cost/Sprite_bg/Label_cost"));

		TownFixture.Click(items + "item1/btn_learn");
		Assert.True(TownFixture.MsgLineShown("該科技已滿級！"));
		// Learning the full-level tech sends no upgrade request.
		Assert.DoesNotContain("CS_GUILD_TECH_UP_REQ", m_Town.Server.Output);
		TownFixture.Click(items + "item0/btn_learn");
		Assert.True(m_Town.ServerGot("CS_GUILD_TECH_UP_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	/// <summary>
	/// Builds a day-activity gift with one item (template 2001, 5 of them); received is 1 when the
	/// gift is already taken.
	/// </summary>
	static HeaderProto.SGuildDayActivityGift Gift(int uid, int need, byte received)
	{
		HeaderProto.SGuildDayActivityGift gift = new HeaderProto.SGuildDayActivityGift();
		gift.m_UID = uid;
		gift.m_NeedActivity = need;
		gift.m_GiftReceived = received;
		for (int i = 0; i < gift.m_GiftItems.Length; i++)
			gift.m_GiftItems[i] = new HeaderProto.SBaseItemInfo();
		gift.m_Count = 1;
		gift.m_GiftItems[0].m_TemplateId = 2001;
		gift.m_GiftItems[0].m_Num = 5;
		return gift;
	}

	[Fact]
	public void DayActivityRewards_ShowReachedGifts_AndTakingSendsRequest()
	{
		SC_GUILD_DAY_ACTIVITY_ACK gifts = new SC_GUILD_DAY_ACTIVITY_ACK();
		gifts.m_Ack.m_Count = 3;
		for (int i = 0; i < gifts.m_Ack.m_GiftList.Length; i++)
			gifts.m_Ack.m_GiftList[i] = Gift(0, 0, 0);
		gifts.m_Ack.m_GiftList[0] = Gift(51, 30, 1);
		gifts.m_Ack.m_GiftList[1] = Gift(52, 50, 0);
		gifts.m_Ack.m_GiftList[2] = Gift(53, 100, 0);
		TownFixture.Receive(gifts);
		Singleton<sdUICharacter>.Instance.ShowGuildActivity(true);
		TownFixture.Frames();

		// Day activity 60 (base info): the 30 gift is taken, the 50 one is reachable, the 100 one is not yet.
		string items = "GuildActivity(Clone)/Scroll View/";
		Assert.Equal("今日累計活躍度：60", TownFixture.Label("GuildActivity(Clone)/FullscreenFrame/Sprite_bg/Label_activity"));
		Assert.True(GameObject.Find(items + "item0/Sprite_bought").activeSelf);
		Assert.Equal("活躍度 50", TownFixture.Label(items + "item1/Label_name"));
		// The reachable gift's button uses btn_2; the unreachable one, at 100, uses btn_2d.
		Assert.Equal("btn_2", GameObject.Find(items + "item1/btn_get/Background").GetComponent<UISprite>().spriteName);
		Assert.Equal("btn_2d", GameObject.Find(items + "item2/btn_get/Background").GetComponent<UISprite>().spriteName);

		TownFixture.Click(items + "item1/btn_get");
		Assert.True(m_Town.ServerGot("CS_GUILD_DAY_ACTIVITY_GIFT_REQ"));
		SC_GUILD_DAY_ACTIVITY_GIFT_ACK taken = new SC_GUILD_DAY_ACTIVITY_GIFT_ACK();
		taken.m_Ack.m_Result = (byte)HeaderProto.EGuildOpResult.EGuildOpResult_OK;
		// The OK ack carries the updated gift (received 1), which marks item1 as taken.
		taken.m_Ack.m_NewGiftInfo = Gift(52, 50, 1);
		TownFixture.Receive(taken);
		Assert.True(GameObject.Find(items + "item1/Sprite_bought").activeSelf);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void RoomWindow_ShowsMembers_ApplicantsAskedAndAccepted()
	{
		// The window opens before the detail arrives, so the detail must fill a window already
		// shown.
		Singleton<sdUICharacter>.Instance.ShowGuildRoomWnd(true);
		SC_GUILD_DETAIL_ACK detail = new SC_GUILD_DETAIL_ACK();
		detail.m_Ack.m_GuildDBId = 777;
		detail.m_Ack.m_GuildId = 7;
		Encoding.UTF8.GetBytes("星火").CopyTo(detail.m_Ack.m_GuildName, 0);
		detail.m_Ack.m_GuildLevel = 4;
		detail.m_Ack.m_MemberCount = 2;
		detail.m_Ack.m_MemberMax = 40;
		detail.m_Ack.m_Position = (byte)HeaderProto.EGuildPosition.EGuildPosition_President;
		detail.m_Ack.m_Count = 2;
		for (int i = 0; i < detail.m_Ack.m_MemberList.Length; i++)
			detail.m_Ack.m_MemberList[i] = new HeaderProto.SGuildMemberListInfo();
		Encoding.UTF8.GetBytes("副會長").CopyTo(detail.m_Ack.m_MemberList[0].m_Name, 0);
		// The vice president is sent first; the list must still put the president on top.
		detail.m_Ack.m_MemberList[0].m_Position = (byte)HeaderProto.EGuildPosition.EGuildPosition_VicePresident;
		detail.m_Ack.m_MemberList[0].m_Level = 28;
		Encoding.UTF8.GetBytes("會長").CopyTo(detail.m_Ack.m_MemberList[1].m_Name, 0);
		detail.m_Ack.m_MemberList[1].m_Position = (byte)HeaderProto.EGuildPosition.EGuildPosition_President;
		detail.m_Ack.m_MemberList[1].m_Level = 35;
		TownFixture.Receive(detail);

		// Members sorted by position: the president first.
		string room = "GuildRoomWnd(Clone)/Sprite_room/";
		Assert.Equal("4", TownFixture.Label(room + "Sprite_introduce/Label_level"));
		// The member count is shown over the maximum.
		Assert.Equal("2/40", TownFixture.Label(room + "Sprite_introduce/Label_memeber"));
		Assert.Equal("會長", TownFixture.Label(room + "Panel_member/guild_member0/Sprite_bg/Label_name"));
		Assert.Equal("35", TownFixture.Label(room + "Panel_member/guild_member0/Sprite_bg/Label_level"));
		Assert.Equal("副會長", TownFixture.Label(room + "Panel_member/guild_member1/Sprite_bg/Label_name"));

		TownFixture.Click("GuildRoomWnd(Clone)/btn_guildapplylist");
		// The apply-list button asks the server for the applicants.
		Assert.True(m_Town.ServerGot("CS_GUILD_ENTERLIST_REQ"));
		SC_GUILD_ENTERLIST_ACK applicants = new SC_GUILD_ENTERLIST_ACK();
		applicants.m_Ack.m_Count = 2;
		for (int i = 0; i < applicants.m_Ack.m_EnterList.Length; i++)
			applicants.m_Ack.m_EnterList[i] = new HeaderProto.SGuildEnterInfo();
		Encoding.UTF8.GetBytes("新人甲").CopyTo(applicants.m_Ack.m_EnterList[0].m_Name, 0);
		applicants.m_Ack.m_EnterList[0].m_Level = 22;
		Encoding.UTF8.GetBytes("新人乙").CopyTo(applicants.m_Ack.m_EnterList[1].m_Name, 0);
		applicants.m_Ack.m_EnterList[1].m_Level = 16;
		TownFixture.Receive(applicants);
		string apply = "GuildRoomWnd(Clone)/Sprite_applylist/Panel_apply/";
		// The applicants are shown in the opposite order to how they arrived.
		Assert.Equal("新人乙", TownFixture.Label(apply + "item0/Sprite_left/Label_name"));
		Assert.Equal("新人甲", TownFixture.Label(apply + "item1/Sprite_left/Label_name"));
		// item1 is the first applicant received; agreeing sends the accept request.
		Press("GuildRoomWnd(Clone)", "Sprite_applylist/Panel_apply/item1/btn_agree");
		Assert.True(m_Town.ServerGot("CS_GUILD_ENTER_ACCEPT_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void GuildShop_ShowsGoodsByContribution_RefreshAndBuyAsked()
	{
		Singleton<sdUICharacter>.Instance.ShowGuildShopWnd(true, eShopType.eST_Guild);
		TownFixture.Frames();
		// Opening the shop asks for its goods.
		Assert.True(m_Town.ServerGot("CS_COMMON_SHOP_GOODS_REQ"));
		SC_COMMON_SHOP_GOODS_ACK goods = new SC_COMMON_SHOP_GOODS_ACK();
		goods.m_ShopType = (int)eShopType.eST_Guild;
		goods.m_ItemCount = 2;
		for (int i = 0; i < goods.m_SecretItems.Length; i++)
			goods.m_SecretItems[i] = new SCommonItemInfo();
		goods.m_SecretItems[0].m_UID = 1;
		goods.m_SecretItems[1].m_UID = 2;
		// The second good sits at position 1; the first keeps position 0.
		goods.m_SecretItems[1].m_Pos = 1;
		TownFixture.Receive(goods);

		// Contribution 80 (base info) buys the 50 good, not the 100 one (commonshops_goodspool).
		string items = "GuildShopWnd(Clone)/Panel_goods/";
		Assert.Equal("80", TownFixture.Label("GuildShopWnd(Clone)/Coin2/bg_money/label_money"));
		Assert.Equal("生命藥水", TownFixture.Label(items + "item0/Label_name"));
		Assert.Equal("僅限購買：3/3", TownFixture.Label(items + "item0/Label_buytimes"));
		// The affordable good's buy button uses the btn sprite; the one costing 100 uses btn_2d.
		Assert.Equal("btn", GameObject.Find(items + "item0/btn_guildbuy/Background").GetComponent<UISprite>().spriteName);
		Assert.Equal("100", TownFixture.Label(items + "item1/Sprite/Label_contribution"));
		Assert.Equal("btn_2d", GameObject.Find(items + "item1/btn_guildbuy/Background").GetComponent<UISprite>().spriteName);

		// A refresh costs 10 diamonds (commonshops): refused without them, asked for once the role's data brings them.
		ReceiveRoleWithDiamonds(0);
		TownFixture.Click("GuildShopWnd(Clone)/btn_fresh");
		// The refresh first asks for confirmation; the diamond check comes after it.
		Singleton<sdUICharacter>.Instance.GetMsgBox().okBtn.SendMessage("OnClick");
		Assert.Equal("您的鑽石不足，是否前往充值？", TownFixture.MsgBoxText());
		// No refresh request may be sent with 0 diamonds.
		Assert.DoesNotContain("CS_COMMON_SHOP_REFRESH_REQ", m_Town.Server.Output);
		ReceiveRoleWithDiamonds(50);
		TownFixture.Click("GuildShopWnd(Clone)/btn_fresh");
		Singleton<sdUICharacter>.Instance.GetMsgBox().okBtn.SendMessage("OnClick");
		Assert.True(m_Town.ServerGot("CS_COMMON_SHOP_REFRESH_REQ"));
		// Buys the good the contribution covers.
		Press("GuildShopWnd(Clone)", "Panel_goods/item0/btn_guildbuy");
		Assert.True(m_Town.ServerGot("CS_COMMON_SHOP_BUY_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	/// <summary>
	/// A ranked guild carrying only its name and its week and month points, plus its week wins.
	/// </summary>
	static HeaderProto.SGuildListInfoPkg WarGuild(string name, int weekPoint, int weekWin, int monthPoint)
	{
		HeaderProto.SGuildListInfoPkg guild = new HeaderProto.SGuildListInfoPkg();
		Encoding.UTF8.GetBytes(name).CopyTo(guild.m_Info.m_GuildName, 0);
		guild.m_PVP.m_Week.m_Point = weekPoint;
		guild.m_PVP.m_Week.m_Win = weekWin;
		guild.m_PVP.m_Month.m_Point = monthPoint;
		return guild;
	}

	static SC_GUILD_RANK_ACK WarRanks(int type, params HeaderProto.SGuildListInfoPkg[] guilds)
	{
		SC_GUILD_RANK_ACK ranks = new SC_GUILD_RANK_ACK();
		ranks.m_Ack.m_Req.m_RankType = type;
		// The count is a byte. Slots past the guilds given get empty packages, so no slot is null.
		ranks.m_Ack.m_Count = (byte)guilds.Length;
		for (int i = 0; i < ranks.m_Ack.m_Info.Length; i++)
			ranks.m_Ack.m_Info[i] = i < guilds.Length ? guilds[i] : new HeaderProto.SGuildListInfoPkg();
		return ranks;
	}

	[Fact]
	public void GuildWarRanks_ShowWeekThenSeasonStandings()
	{
		Singleton<sdUICharacter>.Instance.ShowGuildWarRanklistWnd(true);
		TownFixture.Frames();
		// Opening the rank window asks for rankings.
		Assert.True(m_Town.ServerGot("CS_ROLE_RANK_REQ"));
		TownFixture.Receive(WarRanks(RankType.RT_GUILD_WEEK, WarGuild("星火", 120, 4, 900), WarGuild("燎原", 80, 2, 1500)));
		string rows = "sdGuildWarRanklistWnd(Clone)/Scroll View/";
		Assert.Equal("星火", TownFixture.Label(rows + "item0/name"));
		Assert.Equal("120", TownFixture.Label(rows + "item0/score"));
		// Four wins are shown with zero draws and zero losses.
		Assert.Equal("4勝0平0負", TownFixture.Label(rows + "item0/wins"));
		Assert.Equal("2", TownFixture.Label(rows + "item1/ranking"));

		TownFixture.Click("sdGuildWarRanklistWnd(Clone)/bt_season");
		// The season tab shows the month list in the order received, with month points as the
		// score.
		TownFixture.Receive(WarRanks(RankType.RT_GUILD_MONTH, WarGuild("燎原", 80, 2, 1500), WarGuild("星火", 120, 4, 900)));
		Assert.Equal("燎原", TownFixture.Label(rows + "item0/name"));
		Assert.Equal("1500", TownFixture.Label(rows + "item0/score"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void PartyDetail_OtherPartyRefused_SauceAskedOnlyWithDiamonds()
	{
		ulong self = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID;
		SC_GUILD_PARTIES_NTF parties = new SC_GUILD_PARTIES_NTF();
		parties.m_Ntf.m_Count = 2;
		for (int i = 0; i < parties.m_Ntf.m_GuildParty.Length; i++)
			parties.m_Ntf.m_GuildParty[i] = Party(0, 0);
		// The player is a guest at the first party.
		parties.m_Ntf.m_GuildParty[0] = Party(41, 1, (811, "阿福"), (self, "我"));
		parties.m_Ntf.m_GuildParty[1] = Party(42, 2, (813, "小美"));
		TownFixture.Receive(parties);
		Singleton<sdUICharacter>.Instance.ShowGuildParty(true);
		TownFixture.Frames();

		// Already at the first party: the second is refused, the first opens its detail.
		string items = "GuildParty(Clone)/panel/scrollview/";
		TownFixture.Click(items + "item1/Sprite_party/Sprite_type");
		// Entering a second party while at another is refused.
		Assert.True(TownFixture.MsgLineShown("您已經參加其他宴會！"));
		TownFixture.Click(items + "item0/Sprite_party/Sprite_type");
		// Clicking the player's own party opens its detail window.
		Assert.True(Singleton<sdUICharacter>.Instance.guildPartyDetail.activeInHierarchy);

		// Sauce for the plain party costs 100 diamonds (guildparty): refused without them, asked once the role has them.
		string sauce = "GuildPartyDetail(Clone)/addSaucePanel/right/addsauce";
		ReceiveRoleWithDiamonds(0);
		TownFixture.Click(sauce);
		// With 0 diamonds the box offers to top up, and no request goes out.
		Assert.Equal("您的鑽石不足，是否前往充值？", TownFixture.MsgBoxText());
		ReceiveRoleWithDiamonds(500);
		TownFixture.Click(sauce);
		// With 500 diamonds the add asks for confirmation; OK sends the request.
		Singleton<sdUICharacter>.Instance.GetMsgBox().okBtn.SendMessage("OnClick");
		Assert.True(m_Town.ServerGot("CS_GUILD_PARTY_ADDSAUCE_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void HoldParty_ShowsPartyKinds_AndOpensOnlyWithDiamonds()
	{
		Singleton<sdUICharacter>.Instance.ShowGuildPartyHoldWnd(true);
		TownFixture.Frames();
		string items = "GuildPartyHold(Clone)/scroll view/";
		// The first kind shows 50 and a hold cost of 1000; the second kind shows 40 under join.
		Assert.Equal("50", TownFixture.Label(items + "item0/Sprite_bottom/Label_hold/Sprite/Label"));
		Assert.Equal("1000", TownFixture.Label(items + "item0/Sprite_bottom/Label_holdcost/Label_cost"));
		Assert.Equal("40", TownFixture.Label(items + "item1/Sprite_bottom/Label_join/Sprite/Label"));

		// The plain party costs 1000 diamonds (guildparty): refused without them, asked once the role has them.
		ReceiveRoleWithDiamonds(0);
		TownFixture.Click(items + "item0/Sprite_bottom/btn_hold");
		Assert.Equal("您的鑽石不足，是否前往充值？", TownFixture.MsgBoxText());
		// No open request may be sent with 0 diamonds.
		Assert.DoesNotContain("CS_GUILD_PARTY_OPEN_REQ", m_Town.Server.Output);
		// 1500 diamonds cover the 1000 cost, so the same click asks for the party.
		ReceiveRoleWithDiamonds(1500);
		TownFixture.Click(items + "item0/Sprite_bottom/btn_hold");
		Assert.True(m_Town.ServerGot("CS_GUILD_PARTY_OPEN_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}
}
