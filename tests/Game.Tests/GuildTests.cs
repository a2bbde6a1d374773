/*
 * Each test drives the town's guild windows through the shared TownFixture. Server answers are
 * built as message structs and passed to TownFixture.Receive, and the result is read back from
 * labels and sprites found by their scene paths. Requests the client sends are checked by name
 * with ServerGot or by searching Server.Output. Every test ends by asserting that
 * PlayerLoop.Exceptions is empty.
 */
using System.Collections.Generic;
using System.Text;
using static CliProto;
using UnityEngine;
using Xunit;

// J4 guild, from the town, for a player in no guild: the guild list sorted by its heads, searched and applied to, the
// answers shown in the view window, an application marked there and sent from the town's player window (refused below
// the join level), creating a guild with the typed name (an empty name refused). GuildMemberTests covers a player in a
// guild.
public class GuildTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public GuildTests(TownFixture town)
	{
		m_Town = town;
		// xUnit builds a new instance of this class for each test but shares one fixture, so
		// NewTest runs once before every test.
		town.NewTest();
	}

	/// <summary>
	/// Builds one guild row. The name, the aim ("aim " plus the name) and the president ("boss"
	/// plus the id) are copied as UTF-8 bytes into the row's arrays from index 0.
	/// </summary>
	static HeaderProto.SGuildListInfo Guild(ulong dbid, int id, string name, int level, int members)
	{
		HeaderProto.SGuildListInfo info = new HeaderProto.SGuildListInfo();
		info.m_GuildDBId = dbid;
		info.m_GuildId = id;
		Encoding.UTF8.GetBytes(name).CopyTo(info.m_GuildName, 0);
		Encoding.UTF8.GetBytes("aim " + name).CopyTo(info.m_GuildAim, 0);
		Encoding.UTF8.GetBytes("boss" + id).CopyTo(info.m_PresidentName, 0);
		info.m_GuildLv = level;
		info.m_MemberCount = members;
		// Every row has room for 30 members, so a guild with 20 members shows "20/30".
		info.m_MemberMax = 30;
		return info;
	}

	// A button of a guild window, with its click script as the prefab holds it.
	static void Press(string wnd, string path)
	{
		Transform button = GameObject.Find(wnd).transform.Find(path);
		button.GetComponent<sdGuildBtn>();
		TownFixture.Click(button.gameObject);
	}

	[Fact]
	public void GuildList_ShowsRows_AndEnterAckMarksApplied()
	{
		SC_GUILD_LIST_ACK list = new SC_GUILD_LIST_ACK();
		list.m_Ack.m_OpType = 1;
		// Count tells the receiver how many entries of m_Info to read, here the two rows set
		// below.
		list.m_Ack.m_Count = 2;
		list.m_Ack.m_Info[0] = Guild(501, 11, "龍門", 3, 12);
		list.m_Ack.m_Info[1] = Guild(502, 12, "鳳巢", 5, 20);
		TownFixture.Receive(list);

		string rows = "GuildViewWnd(Clone)/Panel_view/Panel_guildlist/";
		Assert.Equal("龍門", TownFixture.Label(rows + "item0/Label_name"));
		Assert.Equal("鳳巢", TownFixture.Label(rows + "item1/Label_name"));
		Assert.Equal("20/30", TownFixture.Label(rows + "item1/Label_members"));
		// The declaration label at the bottom shows the aim of the first row.
		Assert.Equal("[ffb30f]公會宗旨：[d6d6d6]aim 龍門", TownFixture.Label("GuildViewWnd(Clone)/Panel_view/Sprite_bottom2/Label_declaration"));

		SC_GUILD_ENTER_ACK applied = new SC_GUILD_ENTER_ACK();
		applied.m_Ack.m_Result = (byte)HeaderProto.EGuildEnterResult.EGuildEnterResult_OK;
		// 502 is the id of the second row, 鳳巢, so only item1's join button changes its sprite and
		// the applied count becomes 1.
		applied.m_Ack.m_GuildDBId = 502;
		TownFixture.Receive(applied);
		Assert.Equal("Tddsh", GameObject.Find(rows + "item1/btn_enterguild/word").GetComponent<UISprite>().spriteName);
		Assert.Equal("Tsqrh", GameObject.Find(rows + "item0/btn_enterguild/word").GetComponent<UISprite>().spriteName);
		Assert.Equal("已發起入會申請：1", TownFixture.Label("GuildViewWnd(Clone)/Label_applycount"));

		// The level head sorts by level, pressed again from the highest; a row's join button applies to its guild.
		Press("GuildViewWnd(Clone)", "Panel_view/Sprite_head/lbguild_level");
		Press("GuildViewWnd(Clone)", "Panel_view/Sprite_head/lbguild_level");
		Assert.Equal("鳳巢", TownFixture.Label(rows + "item0/Label_name"));
		// After the sort, item1 holds 龍門 (level 3), so this request applies to the lower-level
		// guild.
		Press("GuildViewWnd(Clone)", "Panel_view/Panel_guildlist/item1/btn_enterguild");
		Assert.True(m_Town.ServerGot("CS_GUILD_ENTER_REQ"));
		// The search text has to be typed into the input before the search button is pressed.
		GameObject.Find("GuildViewWnd(Clone)").transform.Find("Panel_view/Sprite_bottom2/Sprite/Input").GetComponent<UIInput>().value = "夜貓";
		Press("GuildViewWnd(Clone)", "Panel_view/Sprite_bottom2/btn_search");
		Assert.True(m_Town.ServerGot("CS_GUILD_SEARCH_REQ"));

		SC_GUILD_SEARCH_ACK found = new SC_GUILD_SEARCH_ACK();
		found.m_Ack.m_GuildInfo = Guild(503, 13, "夜貓", 2, 4);
		TownFixture.Receive(found);
		// A search answer with a guild puts the window into search mode, and its list shows only
		// the guild that was found, at item0.
		Assert.True(GameObject.Find("GuildViewWnd(Clone)").GetComponent<sdGuildViewWnd>().m_bSearch);
		Assert.Equal("夜貓", TownFixture.Label(rows + "item0/Label_name"));
		SC_GUILD_SEARCH_ACK missing = new SC_GUILD_SEARCH_ACK();
		// A result other than 0 counts as not found and opens the message box instead of changing
		// the list.
		missing.m_Ack.m_Result = 1;
		TownFixture.Receive(missing);
		Assert.Equal("沒有找到該公會！", TownFixture.MsgBoxText());
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void ApplyFromTownPlayer_RefusedBelowJoinLevel_ThenSent()
	{
		List<charInfo> players = new List<charInfo>();
		foreach (string name in new[] { "路人", "會長大人" })
		{
			charInfo player = new charInfo();
			player.name = name;
			// Ids come from the list's size, so the players are 600 and 601, with guilds 504 and
			// 505.
			player.DBID = (ulong)(600 + players.Count);
			player.guildID = (ulong)(504 + players.Count);
			player.level = 40;
			players.Add(player);
		}
		Singleton<sdUICharacter>.Instance.ShowTownInteraction(true, players, 0);
		TownFixture.Click("TownInteraction(Clone)/character1");
		Assert.Equal("會長大人", TownFixture.Label("TownInteraction(Clone)/character0/lb_name"));

		// Level 1 is below the join level of 15, so the click shows the message line and sends no
		// request.
		Singleton<sdGlobalDatabase>.Instance.mainChar.Level = 1;
		TownFixture.Click("TownInteraction(Clone)/btn_applyguild");
		Assert.True(TownFixture.MsgLineShown("您的等級低於15級，無法申請入會！"));
		Assert.DoesNotContain("CS_GUILD_ENTER_REQ", m_Town.Server.Output);

		// Level 20 meets the join level, so the same button now sends the request.
		Singleton<sdGlobalDatabase>.Instance.mainChar.Level = 20;
		TownFixture.Click("TownInteraction(Clone)/btn_applyguild");
		Assert.True(m_Town.ServerGot("CS_GUILD_ENTER_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void CreateGuild_SendsTypedName_AndRefusesEmptyFields()
	{
		Singleton<sdUICharacter>.Instance.ShowGuildCreateWnd(true);
		string panel = "GuildCreate(Clone)/Panel_Create/";
		UIInput name = GameObject.Find(panel + "Label_name/Input").GetComponent<UIInput>();
		UIInput declaration = GameObject.Find(panel + "Label_declaration/Input").GetComponent<UIInput>();

		// The name is checked before the declaration, so an empty form reports only the name.
		TownFixture.Click(panel + "btn_guild_create");
		Assert.Equal("公會名字不能為空！", TownFixture.MsgBoxText());
		name.value = "夜貓";
		TownFixture.Click(panel + "btn_guild_create");
		Assert.Equal("公會宗旨不能為空！", TownFixture.MsgBoxText());
		declaration.value = "一起打怪";

		TownFixture.Click(panel + "btn_guild_create");
		Assert.Equal("夜貓", TownFixture.Label(panel + "Label_name/Input/Label"));
		Assert.Equal("一起打怪", TownFixture.Label(panel + "Label_declaration/Input/Label"));
		Assert.True(m_Town.ServerGot("CS_GUILD_CREATE_REQ"));
		// Three clicks were made, but only the last one got past the checks, so exactly one create
		// request appears in the output.
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(m_Town.Server.Output, " CS_GUILD_CREATE_REQ"));

		SC_GUILD_CREATE_ACK created = new SC_GUILD_CREATE_ACK();
		created.m_Ack.m_Result = (byte)HeaderProto.EGuildCreateResult.EGuildCreateResult_OK;
		TownFixture.Receive(created);
		// The main guild window is checked only after 30 frames have run.
		TownFixture.Frames(30);
		Assert.True(Singleton<sdUICharacter>.Instance.guildMainWnd.activeInHierarchy);
		Assert.Empty(PlayerLoop.Exceptions);
	}
}
