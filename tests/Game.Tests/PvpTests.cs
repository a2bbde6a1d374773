using UnityEngine;
using Xunit;

// J8 PVP: the 15v15 battle window with the record and ranks that arrive, the apply request.
public class PvpTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public PvpTests(TownFixture town)
	{
		m_Town = town;
		town.NewTest();
	}

	[Fact]
	public void Battle15V15_RecordAndRanksArrive_ApplySends()
	{
		// The info's arrival opens the 15v15 window with the record and asks the server for the
		// ranks.
		CliProto.SC_15V15_INFO_ACK info = new CliProto.SC_15V15_INFO_ACK();
		info.m_RoleInfo.m_Rank = 7;
		info.m_RoleInfo.m_Point = 1250;
		info.m_RoleInfo.m_Win = 4;
		info.m_RoleInfo.m_Lose = 2;
		TownFixture.Receive(info);
		Assert.Equal("我當前排名：7", TownFixture.Label("sdPVP15V15Wnd(Clone)/mainPanel/leftFrame/myrank"));
		Assert.Equal("我當前積分：1250", TownFixture.Label("sdPVP15V15Wnd(Clone)/mainPanel/leftFrame/myscore"));
		Assert.True(m_Town.ServerGot("CS_ROLE_RANK_REQ"));

		CliProto.SC_ROLE_RANK_ACK ranks = new CliProto.SC_ROLE_RANK_ACK();
		// Rank type 10 is what sends this answer to the 15v15 window.
		ranks.m_Ack.m_Req.m_RankType = 10;
		string[] names = { "阿明", "小紅", "老王", "阿花" };
		ranks.m_Ack.m_Rank = new HeaderProto.SRankRole[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			HeaderProto.SRankRole role = new HeaderProto.SRankRole();
			role.m_RoleInfo.m_BaseInfo.m_Name = TownFixture.Name(names[i]);
			// Row i has 2000 - 100·i points, so item1 (the second row) shows 1900. Rows are
			// numbered from 0.
			role.m_RoleInfo.m_V15V15Info.m_Point = 2000 - i * 100;
			// Row 3 has 10 - 3 = 7 wins and no losses, and shows "7/7".
			role.m_RoleInfo.m_V15V15Info.m_Win = 10 - i;
			ranks.m_Ack.m_Rank[i] = role;
		}
		// The count is set to the number of roles filled in.
		ranks.m_Ack.m_RankCount = names.Length;
		TownFixture.Receive(ranks);
		Assert.Equal("1900", TownFixture.Label("sdPVP15V15Wnd(Clone)/mainPanel/rankPanel/panel/item1/pkvalue"));
		Assert.Equal("7/7", TownFixture.Label("sdPVP15V15Wnd(Clone)/mainPanel/rankPanel/panel/item3/pvLv"));

		TownFixture.Click("sdPVP15V15Wnd(Clone)/mainPanel/leftFrame/ButtonApply");
		Assert.True(m_Town.ServerGot("CS_15V15_APPLY_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void Battle15V15_BuffButtonAsksItsCost_BuyAnswerGreysIt()
	{
		TownFixture.Receive(new CliProto.SC_15V15_INFO_ACK());
		TownFixture.Click("sdPVP15V15Wnd(Clone)/mainPanel/leftFrame/buffBtn1");
		// Cancel closes the box without buying, so only the later answer greys the button.
		Assert.Equal("是否花費 20 鑽石購買？", TownFixture.MsgBoxText());
		Singleton<sdUICharacter>.Instance.GetMsgBox().ClickCancel();

		// The second buff of the table is bought: its button greys, the others stay.
		TownFixture.Receive(new CliProto.SC_15V15_BUY_BUFF_ACK { m_Result = 0, m_Tid = 200 });
		// A greyed button has a red channel of 0.5; the unbought buff keeps 1.
		Assert.Equal(0.5f, GameObject.Find("sdPVP15V15Wnd(Clone)/mainPanel/leftFrame/buffBtn1/Background").GetComponent<UISprite>().color.r);
		Assert.Equal(1f, GameObject.Find("sdPVP15V15Wnd(Clone)/mainPanel/leftFrame/buffBtn0/Background").GetComponent<UISprite>().color.r);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	static void ReceiveChaosInfo(int times, int buyTimes)
	{
		CliProto.SC_CHAOS_INFO_ACK info = new CliProto.SC_CHAOS_INFO_ACK();
		info.m_Info.m_Rank = 2;
		info.m_Info.m_TotalKill = 15;
		info.m_Info.m_MaxCombolKill = 4;
		info.m_Info.m_MaxPoint = 300;
		info.m_Info.m_AvaTimes = times;
		info.m_Info.m_AvaBuyTimes = buyTimes;
		TownFixture.Receive(info);
	}

	[Fact]
	public void Chaos_InfoArrives_NoTimesLeftRefusesApply_BuyWindowAndApply()
	{
		ChaosEnterPanel.Instance.OpenPanel();
		TownFixture.Frames();
		Assert.True(m_Town.ServerGot("CS_CHAOS_INFO_REQ"));
		// m_Rank 2 is shown as "3", which means the rank is counted from 0. Zero times left shows
		// as "0次".
		ReceiveChaosInfo(0, 2);
		Assert.Equal("3", TownFixture.Label("ChaosEnterPanel(Clone)/PanelFrame/frame1/Text1/Value"));
		Assert.Equal("15", TownFixture.Label("ChaosEnterPanel(Clone)/PanelFrame/frame1/Text2/Value"));
		Assert.Equal("0次", TownFixture.Label("ChaosEnterPanel(Clone)/PanelFrame/frame1/Challange/Times"));

		// No times left: the apply is refused on the client.
		TownFixture.Click("ChaosEnterPanel(Clone)/PanelFrame/frame1/ButtonApply");
		Assert.Equal("挑戰次數不足", TownFixture.LastMsgLine());

		// Buying times opens the buy window with the cost of the next purchase and of all that are left.
		TownFixture.Click("ChaosEnterPanel(Clone)/PanelFrame/frame1/Challange/btn_pluse");
		Assert.Equal("生死亂鬥挑戰次數", TownFixture.Label("pvpbuytime(Clone)/Sprite_pvpbuytimewnd_bg/Label_title"));
		Assert.Equal("本次購買花費[10ff10]20", TownFixture.Label("pvpbuytime(Clone)/Sprite_pvpbuytimewnd_bg/Label11"));
		Assert.Equal("購買全部次數花費[10ff10]60", TownFixture.Label("pvpbuytime(Clone)/Sprite_pvpbuytimewnd_bg/Label12"));

		// With 2 times left, the same button now sends the apply.
		ReceiveChaosInfo(2, 2);
		TownFixture.Click("ChaosEnterPanel(Clone)/PanelFrame/frame1/ButtonApply");
		Assert.True(m_Town.ServerGot("CS_CHAOS_APPLY_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void ChaosResult_RowsShowTheirRankRewards()
	{
		sdMainChar mainChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
		CliProto.SC_CHAOS_RESULT_NTF result = new CliProto.SC_CHAOS_RESULT_NTF();
		// m_Rank 0 takes row Item_0 and m_Rank 1 takes Item_1. The main character is placed by its
		// own DBID and name.
		result.m_Result[0] = new HeaderProto.SChaosResultData { m_RoleId = 301, m_Name = TownFixture.Name("阿明"), m_Rank = 0, m_Kill = 5 };
		result.m_Result[1] = new HeaderProto.SChaosResultData { m_RoleId = mainChar.DBID, m_Name = TownFixture.Name(mainChar.Name), m_Rank = 1, m_Kill = 3 };
		result.m_Count = 2;
		TownFixture.Receive(result);
		// Time scale is set back to 1 so the 70 frames move the panel's timed steps forward.
		sdTime.timeScale = 1f;
		TownFixture.Frames(70);
		Transform grid = ChaosResultPanel.Instance.m_goWndRoot.transform.FindChild("ScaleNode/FightInfoView/PanelGrid");
		Assert.Equal("[fff7ec]1", grid.FindChild("Item_0/frameRight/Award/Item1Num").GetComponent<UILabel>().text);
		// Row 0's first reward shows 1 of sprite "3701" and its second shows 10. Row 1's first
		// reward shows 5.
		Assert.Equal("3701", grid.FindChild("Item_0/frameRight/Award/Sprite1").GetComponent<UISprite>().spriteName);
		Assert.Equal("[fff7ec]10", grid.FindChild("Item_0/frameRight/Award/Item2Num").GetComponent<UILabel>().text);
		Assert.Equal("[fff7ec]5", grid.FindChild("Item_1/frameRight/Award/Item1Num").GetComponent<UILabel>().text);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void Centre_CardsOpenByLevel_ArenaAsksRivalsAndRecord()
	{
		Singleton<PvpCenterPanel>.Instance.OpenPanel();
		TownFixture.Frames();
		sdUIActCard arena = GameObject.Find("PvpCenterPanel(Clone)/Panel/PanelFrame/btn_Arena").GetComponent<sdUIActCard>();
		sdUIActCard battle = GameObject.Find("PvpCenterPanel(Clone)/Panel/PanelFrame/btn_PVP15V15").GetComponent<sdUIActCard>();
		Assert.Equal("競技場", arena.name.GetComponent<UILabel>().text);
		// The arena card is inactive but still sends requests when clicked. The 15v15 card is
		// active but still refused by level, so "active" does not mean enterable.
		Assert.False(arena.GetIsActive());
		Assert.True(battle.GetIsActive());

		// The 15v15 card asks for level 40: refused.
		battle.SendMessage("OnClick");
		Assert.Equal("您還未達到參加該活動的等級！", TownFixture.LastMsgLine());

		// The arena card asks for the rivals and the role's record; the answers reach the manager.
		arena.SendMessage("OnClick");
		Assert.True(m_Town.ServerGot("CS_GET_PVP_MATCH_REQ"));
		Assert.True(m_Town.ServerGot("CS_SELF_PVP_PRO_REQ"));
		CliProto.SC_GET_PVP_MATCH_ACK match = new CliProto.SC_GET_PVP_MATCH_ACK();
		string[] names = { "阿明", "小紅", "老王" };
		for (int i = 0; i < names.Length; i++)
		{
			match.m_PVPMatchList.m_PVPMatchList[i] = new HeaderProto.PVP_MATCH();
			// Rivals are roles 500–502 with 0, 100 and 200 points; they must reach the manager in
			// the order sent.
			match.m_PVPMatchList.m_PVPMatchList[i].m_Roleid = (ulong)(500 + i);
			match.m_PVPMatchList.m_PVPMatchList[i].m_RoleName = TownFixture.Name(names[i]);
			match.m_PVPMatchList.m_PVPMatchList[i].m_Points = 100 * i;
		}
		match.m_PVPMatchList.m_Count = 3;
		TownFixture.Receive(match);
		CliProto.SC_SELF_PVP_PRO_ACK pro = new CliProto.SC_SELF_PVP_PRO_ACK();
		pro.m_Wins = 7;
		pro.m_Loses = 3;
		pro.m_Ranks = 42;
		TownFixture.Receive(pro);
		sdPVPManager mgr = Singleton<sdPVPManager>.Instance;
		Assert.Equal(names, mgr.m_RivalList.ConvertAll(r => r.m_Name).ToArray());
		Assert.Equal(200, mgr.m_RivalList[2].m_Points);
		// Wins and ranks are stored unsigned.
		Assert.Equal(7u, mgr.m_Wins);
		Assert.Equal(42u, mgr.m_Ranks);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void Centre_HeroTeamAndDuelCards_ShowNamesAndOpenTimes()
	{
		Singleton<PvpCenterPanel>.Instance.OpenPanel();
		TownFixture.Frames();
		sdUIActCard hero = GameObject.Find("PvpCenterPanel(Clone)/Panel/PanelFrame/btn_HeroRank").GetComponent<sdUIActCard>();
		sdUIActCard team = GameObject.Find("PvpCenterPanel(Clone)/Panel/PanelFrame/btn_TeamPvP").GetComponent<sdUIActCard>();
		Assert.Equal("英雄挑戰", hero.name.GetComponent<UILabel>().text);
		// Hero challenge is inactive and team arena is active. Each card's description lists its
		// open time ranges, one per line.
		Assert.False(hero.GetIsActive());
		Assert.Equal("組隊競技", team.name.GetComponent<UILabel>().text);
		Assert.True(team.GetIsActive());
		Assert.Equal("開啟時間\n12:00-14:00\n20:00-22:00", TownFixture.Label("PvpCenterPanel(Clone)/Panel/PanelFrame/btn_TeamPvP/Desc"));
		Assert.Equal("開啟時間\n19:00-21:00\n21:30-23:00", TownFixture.Label("PvpCenterPanel(Clone)/Panel/PanelFrame/btn_OneOne/Desc"));
		Assert.Equal("開啟時間\n12:00-13:00\n18:00-19:00\n21:00-22:00", TownFixture.Label("PvpCenterPanel(Clone)/Panel/PanelFrame/btn_DeadOrAlive/Desc"));
	}

	[Fact]
	public void TeamPvp_WindowOpens_AsksRecord()
	{
		// The window is hidden first so the team's arrival has to open it.
		Singleton<sdUICharacter>.Instance.HideTeamPVPWnd();
		// A 3v3 team arrives: the team PVP window opens and asks for the role's 3v3 record.
		ulong me = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID;
		CliProto.SC_TEAM_BROADCAST_NTF team = new CliProto.SC_TEAM_BROADCAST_NTF();
		team.m_Type = (byte)HeaderProto.EDSTeamType.DSTEAM_TYPE_PVP3V3;
		team.m_TeamID = 4100;
		team.m_Teams[0] = new HeaderProto.SRoleRsServerInfo();
		// The main character is in the team; that is what makes this a team the window opens for.
		team.m_Teams[0].m_BaseInfo.m_DBID = me;
		team.m_Count = 1;
		TownFixture.Receive(team);
		Assert.True(m_Town.ServerGot("CS_3V3_INFO_REQ"));

		CliProto.SC_3V3_INFO_ACK info = new CliProto.SC_3V3_INFO_ACK();
		info.m_RoleInfo.m_Rank = 3;
		info.m_RoleInfo.m_Point = 90;
		info.m_RoleInfo.m_Win = 2;
		info.m_RoleInfo.m_Tie = 1;
		TownFixture.Receive(info);
		// 2 wins, 1 tie and no losses make 3 games, shown "2/3".
		Assert.Equal("排名：3  積分：90  勝場：2/3", Singleton<sdUICharacter>.Instance.GetTeamPVPWnd().tipLbl1.text);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void Result15V15_ShownOnReturnToTown_WithPointsAndItems()
	{
		CliProto.SC_CROSS_PVPRESULT_NTF result = new CliProto.SC_CROSS_PVPRESULT_NTF();
		result.m_Type = (byte)HeaderProto.EDSTeamType.DSTEAM_TYPE_PVP15V15;
		result.m_Result = 0;
		result.m_Point = 80;
		// Two items fill item0 and item1, so item2 never exists.
		result.m_Items.m_Items = new HeaderProto.SXITEM[2];
		for (int i = 0; i < 2; i++)
		{
			result.m_Items.m_Items[i] = new HeaderProto.SXITEM();
			result.m_Items.m_Items[i].m_TID = i == 0 ? 2001 : 3602;
			result.m_Items.m_Items[i].m_CT = 3;
		}
		result.m_Items.m_ItemCount = 2;
		TownFixture.Receive(result);

		// Back in the town the stored result is shown (sdTown.Start does this on the world map).
		sdTeamMsg.ShowTeamPVPWnd();
		// Forty frames let the result window load and fill.
		TownFixture.Frames(40);
		Assert.Equal("評級積分 +80", TownFixture.Label("sdPVP15V15ResultWnd(Clone)/score/Label_addscore"));
		Assert.True(GameObject.Find("sdPVP15V15ResultWnd(Clone)/main/player0/item1").activeSelf);
		Assert.Null(GameObject.Find("sdPVP15V15ResultWnd(Clone)/main/player0/item2"));
		// Once shown, the stored result is cleared, so it is shown only once.
		Assert.Null(Singleton<sdTeamMgr>.Instance.m_cross_pvpresult_ntf);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// A 15v15 match lost: the outcome is read against the 15v15 record (4 won, 2 lost), not the team arena's.
	[Fact]
	public void Result15V15_Lost_RecordedAsLoss()
	{
		CliProto.SC_15V15_INFO_ACK info = new CliProto.SC_15V15_INFO_ACK();
		info.m_RoleInfo.m_Win = 4;
		info.m_RoleInfo.m_Lose = 2;
		TownFixture.Receive(info);

		CliProto.SC_15V15_RESULT_NTF result = new CliProto.SC_15V15_RESULT_NTF();
		// The result's record has one more loss than the info's (2 → 3), so the newest entry is -1
		// (lost).
		result.m_Point = -20;
		result.m_RoleInfo.m_Win = 4;
		result.m_RoleInfo.m_Lose = 3;
		TownFixture.Receive(result);
		System.Collections.Generic.List<TeamPVPReult> record = Singleton<sdTeamMgr>.Instance.GetPvpResult();
		Assert.Equal(-1, record[record.Count - 1].result);
		Assert.Empty(PlayerLoop.Exceptions);
	}
}
