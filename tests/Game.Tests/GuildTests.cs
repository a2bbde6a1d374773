using System.Text;
using static CliProto;
using UnityEngine;
using Xunit;

// J4 guild, from the town: the guild list and search answers shown in the view window, creating a guild with the typed
// name (an empty name refused), the main window showing the guild's base info.
public class GuildTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public GuildTests(TownFixture town)
	{
		m_Town = town;
	}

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
		info.m_MemberMax = 30;
		return info;
	}

	static string Label(string path)
	{
		return GameObject.Find(path).GetComponent<UILabel>().text;
	}

	[Fact]
	public void GuildList_ShowsRows_AndEnterAckMarksApplied()
	{
		SC_GUILD_LIST_ACK list = new SC_GUILD_LIST_ACK();
		list.m_Ack.m_OpType = 1;
		list.m_Ack.m_Count = 2;
		list.m_Ack.m_Info[0] = Guild(501, 11, "龍門", 3, 12);
		list.m_Ack.m_Info[1] = Guild(502, 12, "鳳巢", 5, 20);
		TownFixture.Receive(list);

		string rows = "GuildViewWnd(Clone)/Panel_view/Panel_guildlist/";
		Assert.Equal("龍門", Label(rows + "item0/Label_name"));
		Assert.Equal("鳳巢", Label(rows + "item1/Label_name"));
		Assert.Equal("20/30", Label(rows + "item1/Label_members"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	static string MsgBoxText()
	{
		return Singleton<sdUICharacter>.Instance.GetMsgBox().txt.GetComponent<UILabel>().text;
	}

	[Fact]
	public void CreateGuild_SendsTypedName_AndRefusesEmptyName()
	{
		Singleton<sdUICharacter>.Instance.ShowGuildCreateWnd(true);
		string panel = "GuildCreate(Clone)/Panel_Create/";
		UIInput name = GameObject.Find(panel + "Label_name/Input").GetComponent<UIInput>();
		GameObject.Find(panel + "Label_declaration/Input").GetComponent<UIInput>().value = "一起打怪";

		TownFixture.Click(panel + "btn_guild_create");
		Assert.Equal("公會名字不能為空！", MsgBoxText());

		name.value = "夜貓";
		TownFixture.Click(panel + "btn_guild_create");
		Assert.Equal("夜貓", Label(panel + "Label_name/Input/Label"));
		Assert.True(m_Town.ServerGot("CS_GUILD_CREATE_REQ"));
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(m_Town.Server.Output, " CS_GUILD_CREATE_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void BaseInfo_OpensMainWindow_ShowingGuild()
	{
		SC_GUILD_BASEINFO_ACK info = new SC_GUILD_BASEINFO_ACK();
		info.m_Ack.m_OpType = 1;
		info.m_Ack.m_GuildDBId = 777;
		info.m_Ack.m_GuildId = 7;
		Encoding.UTF8.GetBytes("星火").CopyTo(info.m_Ack.m_GuildName, 0);
		Encoding.UTF8.GetBytes("今晚八點集合").CopyTo(info.m_Ack.m_GuildNotice, 0);
		info.m_Ack.m_MemberCount = 9;
		info.m_Ack.m_MemberMax = 40;
		TownFixture.Receive(info);

		string root = "GuildMainWnd(Clone)/4:3/";
		Assert.Equal("星火", Label(root + "Sprite_name/Label_name"));
		Assert.Equal("人數：9/40", Label(root + "Sprite_bottom/Sprite_top/Label_count"));
		Assert.Equal("今晚八點集合", Label(root + "Sprite_bottom/Input/Label"));
		Assert.Equal(777UL, Singleton<sdGuildManager>.Instance.m_DBID);
		Assert.True(m_Town.ServerGot("CS_GUILD_DAY_ACTIVITY_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}
}
