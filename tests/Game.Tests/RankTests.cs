using System.Linq;
using System.Text;
using UnityEngine;
using Xunit;
using static HeaderProto;

// J27 rank list: the 1v1 battle window asks for its rank list, the answer's rows go to sdRankListMgr (stRankItem) and
// the window; a row asks for the role's details, whose answer opens the role tip; the tip's divineInfo button
// (sdRankButton) closes the divine equipment details. The town's exp-bonus marker rests on the level rank list.
public class RankTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public RankTests(TownFixture town)
	{
		m_Town = town;
	}

	static SRankRole Row(ulong dbid, string name, int level, int point)
	{
		SRankRole row = new SRankRole();
		row.m_RoleInfo.m_BaseInfo.m_DBID = dbid;
		row.m_RoleInfo.m_BaseInfo.m_Name = Encoding.UTF8.GetBytes(name);
		row.m_RoleInfo.m_BaseInfo.m_Level = level;
		row.m_RoleInfo.m_V1V1Info.m_Point = point;
		return row;
	}

	static CliProto.SC_ROLE_RANK_ACK RankAck(int type, params SRankRole[] rows)
	{
		CliProto.SC_ROLE_RANK_ACK ack = new CliProto.SC_ROLE_RANK_ACK();
		ack.m_Ack.m_Req.m_RankType = type;
		ack.m_Ack.m_RankCount = rows.Length;
		rows.CopyTo(ack.m_Ack.m_Rank, 0);
		ack.m_Ack.m_SelfRank = 17;
		return ack;
	}

	static SXITEM Equip(ulong uid, int tid)
	{
		SXITEM item = new SXITEM();
		item.m_UID = uid;
		item.m_TID = tid;
		item.m_CT = 1;
		return item;
	}

	[Fact]
	public void BattleRankList_ShowsRows_AndARowOpensTheRoleTip()
	{
		Singleton<sdUICharacter>.Instance.ShowBattleWnd();
		TownFixture.Frames();
		Assert.True(m_Town.ServerGot("CS_ROLE_RANK_REQ"));

		TownFixture.Receive(RankAck(8, Row(9001, "Alpha", 30, 1500), Row(9002, "Beta", 28, 1400), Row(9003, "Gamma", 25, 1300)));

		stRankItem rank = (stRankItem)Singleton<sdRankListMgr>.Instance.m_Avatar[8];
		Assert.Equal(new[] { "Alpha", "Beta", "Gamma" }, rank.lst.Select(f => f.name));
		Assert.Equal("28", rank.lst[1].level);
		Assert.Equal(17, Singleton<sdRankListMgr>.Instance.m_selfRank[8]);
		Transform list = Singleton<sdUICharacter>.Instance.GetBattleWnd().transform.FindChild("FullscreenFrame/readypanel/panel");
		Transform row = list.FindChild("item1");
		Assert.Equal("2", row.FindChild("ranking").GetComponent<UILabel>().text);
		Assert.Equal("1400", row.FindChild("pkvalue").GetComponent<UILabel>().text);
		Assert.Equal(9002ul, row.GetComponent<sdDualRankItem>().m_uuDBID);

		row.gameObject.SendMessage("OnClick");
		Assert.True(m_Town.ServerGot("CS_ROLE_INF_REQ"));
		CliProto.SC_ROLE_INF_ACK info = new CliProto.SC_ROLE_INF_ACK();
		info.m_Ack.m_ReqType = 101;
		info.m_Ack.m_Info.m_BaseInfo.m_DBID = 9002;
		info.m_Ack.m_Info.m_BaseInfo.m_Name = Encoding.UTF8.GetBytes("Beta");
		info.m_Ack.m_Info.m_Equip.m_Count = 2;
		info.m_Ack.m_Info.m_Equip.m_EquipInfo[0] = Equip(7001, 1001);
		info.m_Ack.m_Info.m_Equip.m_EquipInfo[1] = Equip(7002, 1002);
		TownFixture.Receive(info);

		GameObject tip = Singleton<sdUICharacter>.Instance.roleTipWnd;
		Assert.True(tip != null && tip.activeInHierarchy);
		Assert.Equal(new ulong[] { 7001, 7002 }, Singleton<sdGameItemMgr>.Instance.RoleTipItemDB.Keys.Cast<ulong>().OrderBy(id => id));

		sdRoleTipWnd roleTip = tip.GetComponent<sdRoleTipWnd>();
		// a divine equipment icon's click (no such item on the role: the details panel opens empty)
		roleTip.ShowDivineInfo(true, 7999);
		Assert.True(roleTip.m_DivineInfoPnl.activeSelf);
		GameObject close = tip.transform.FindChild("divineInfo").gameObject;
		close.GetComponent<sdRankButton>();
		close.SendMessage("OnClick");
		Assert.False(roleTip.m_DivineInfoPnl.activeSelf);
		Assert.Equal(ulong.MaxValue, roleTip.m_uuDivineDBID);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// The town's exp-bonus marker: shown when the own level is under the top ten's average level (the sum over ten),
	// hidden when the top level is under the table's Maxlevel (50).
	[Fact]
	public void LevelRank_ShowsTownBonusMarker_OnlyWhenTopLevelReachesMax()
	{
		UISprite marker = Singleton<sdUICharacter>.Instance.GetTownUI().transform.FindChild("Both/titlebg/Player/exp_extra").GetComponent<UISprite>();

		TownFixture.Receive(RankAck(0, Row(9101, "Top", 60, 0), Row(9102, "Second", 60, 0), Row(9103, "Third", 60, 0)));
		Assert.True(marker.gameObject.activeSelf);

		TownFixture.Receive(RankAck(0, Row(9101, "Top", 49, 0), Row(9102, "Second", 48, 0)));
		Assert.False(marker.gameObject.activeSelf);
	}
}
