/*
 * Exercises the team copy, team challenge, team invite and 3v3 team windows through the shared
 * TownFixture. Tests build server packets (friends, team broadcasts, invites, ranks, match
 * results, bag changes) and feed them with TownFixture.Receive. They open windows through
 * sdUICharacter, press buttons by path or by calling the window's handler, and read labels and the
 * request names the fake server has got. Member, ReceiveFriends and ReceivePvpTeam build packets
 * that several tests share. Refusal tests count a request before the action, sleep so that
 * anything sent could arrive, and then check the count is unchanged.
 */
using UnityEngine;
using Xunit;

// J7 team: the team copy window, the team challenge window, the team that arrives, friends invited, an invite that
// arrives and is accepted.
public class TeamTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public TeamTests(TownFixture town)
	{
		m_Town = town;
		// xUnit makes a new instance per test, so NewTest runs before every test on the shared
		// fixture.
		town.NewTest();
	}

	/// <summary>
	/// Only DBID, name (through TownFixture.Name) and level are set; the team windows show them as
	/// "name Lv.level".
	/// </summary>
	static HeaderProto.SRoleRsServerInfo Member(ulong dbid, string name, int level)
	{
		HeaderProto.SRoleRsServerInfo info = new HeaderProto.SRoleRsServerInfo();
		info.m_BaseInfo.m_DBID = dbid;
		info.m_BaseInfo.m_Name = TownFixture.Name(name);
		info.m_BaseInfo.m_Level = level;
		return info;
	}

	/// <summary>
	/// Each name becomes an online friend whose DBID, level and attack grow with its position; the
	/// second name, for example, gets DBID 901 and level 21.
	/// </summary>
	static void ReceiveFriends(params string[] names)
	{
		CliProto.SC_FRIENDS_LIST_NTF friends = new CliProto.SC_FRIENDS_LIST_NTF();
		for (int i = 0; i < names.Length; i++)
		{
			HeaderProto.SSimpleFriendInfo f = new HeaderProto.SSimpleFriendInfo();
			f.m_RoleDBID = (ulong)(900 + i);
			f.m_Name = TownFixture.Name(names[i]);
			f.m_Level = (ushort)(20 + i);
			f.m_Attack = (uint)(1000 + i);
			f.m_IsOnline = 1;
			friends.m_Info.m_List[i] = f;
		}
		friends.m_Info.m_Count = (uint)names.Length;
		TownFixture.Receive(friends);
	}

	[Fact]
	public void TeamChallenge_CreatesTeam_ShowsMembers_InvitesFriend()
	{
		ReceiveFriends("阿明", "小紅");
		Singleton<sdUICharacter>.Instance.ShowTeamCopyWnd(1);
		TownFixture.Frames();
		Singleton<sdUICharacter>.Instance.GetTeamCopyWnd().OpenTeamChallengeWnd();
		TownFixture.Frames();
		// Opening the challenge window is what asks the server for the rank.
		Assert.True(m_Town.ServerGot("CS_TEAM_CH_RANK_REQ"));

		// The reward window lists the rank bands of the current pool, with the settlement time.
		TownFixture.Click("sdTeamChallengeWnd(Clone)/mRightInfoPnl/reward/btnViewReward");
		Assert.EndsWith("22:00:00 結算, 按排名發放獎勵", GameObject.Find("sdTeamChallengeRewardWnd(Clone)/Sprite/Label").GetComponent<UILabel>().text);
		// The first band's row shows sprite if-n2, and no pvprewarditem03 row is built for this
		// pool.
		Assert.Equal("if-n2", GameObject.Find("sdTeamChallengeRewardWnd(Clone)/Sprite/panel_pvpreward/pvprewarditem01/Sprite_rank").GetComponent<UISprite>().spriteName);
		Assert.Null(GameObject.Find("sdTeamChallengeRewardWnd(Clone)/Sprite/panel_pvpreward/pvprewarditem03"));
		// The reward window is closed so the next click by path reaches the challenge window.
		Singleton<sdUICharacter>.Instance.ShowTeamChallengeRewardWnd(false);

		TownFixture.Click("sdTeamChallengeWnd(Clone)/mLeftBossPnl/lbtitleBtn/btnCreateTeam");
		Assert.True(m_Town.ServerGot("CS_TEAM_CREATE_REQ"));

		ulong me = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID;
		CliProto.SC_TEAM_BROADCAST_NTF team = new CliProto.SC_TEAM_BROADCAST_NTF();
		team.m_Type = (byte)HeaderProto.EDSTeamType.DSTEAM_TYPE_PVE;
		team.m_SceneID = 2001;
		// The team ID is the role's own DBID, with the role first and 小紅 (the second friend, DBID
		// 901) as the other member.
		team.m_TeamID = me;
		team.m_Teams[0] = Member(me, SDNetGlobal.GetLastSelectRole().mRoleName, 1);
		team.m_Teams[1] = Member(901, "小紅", 21);
		team.m_Count = 2;
		TownFixture.Receive(team);

		sdTeamCopyWnd_1 wnd = Singleton<sdUICharacter>.Instance.GetTeamCopyWnd();
		Assert.Equal(2, Singleton<sdTeamMgr>.Instance.CurTeamNum);
		Assert.Equal(SDNetGlobal.GetLastSelectRole().mRoleName + " Lv.1", wnd.teamerList[0].roleInfo.text);
		Assert.Equal("小紅 Lv.21", wnd.teamerList[1].roleInfo.text);
		// With a count of 2, the third slot stays empty.
		Assert.Equal(string.Empty, wnd.teamerList[2].roleInfo.text);
		Assert.True(wnd.startBtn.activeSelf);

		// The friends not yet in the team are offered an invite; inviting one sends the request.
		wnd.OnShowFriInvite();
		// Rows are gathered under the invite template's parent; 小紅 is already in the team, so only
		// 阿明 is offered.
		sdFriendIcon[] rows = wnd.friItem.transform.parent.GetComponentsInChildren<sdFriendIcon>();
		Assert.Contains(rows, r => r.name.text.EndsWith("阿明"));
		Assert.DoesNotContain(rows, r => r.name.text.EndsWith("小紅"));
		System.Array.Find(rows, r => r.name.text.EndsWith("阿明")).OnSendInvite();
		Assert.True(m_Town.ServerGot("CS_TEAM_INVITE_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void TeamChallenge_SingleKillRankArrives_FillsRankWindow()
	{
		Singleton<sdUICharacter>.Instance.showTeamChallengeWnd(true);
		TownFixture.Frames();
		// The single-kill rank of the second boss arrives (its row's button asks for it): the fastest kill, by a team of two.
		CliProto.SC_TEAM_CH_RANK_ACK rank = new CliProto.SC_TEAM_CH_RANK_ACK();
		rank.m_Ack.m_SceneID = Singleton<sdTeamMgr>.Instance.CurSenceId;
		rank.m_Ack.m_LV = 2;
		HeaderProto.STeamChSceneTime kill = new HeaderProto.STeamChSceneTime();
		// 3723000 ms is 3723 s, that is 1 h 2 min 3 s, which the rank row shows as 01:02:03.
		kill.m_TM = 3723000;
		string[] names = { "阿明", "小紅" };
		for (int i = 0; i < names.Length; i++)
		{
			kill.m_Roles[i] = new HeaderProto.STeamChSceneRole();
			kill.m_Roles[i].m_RoleName = TownFixture.Name(names[i]);
		}
		kill.m_Count = names.Length;
		rank.m_Ack.m_LevelTM.m_LVTM[0] = kill;
		rank.m_Ack.m_LevelTM.m_Count = 1;
		TownFixture.Receive(rank);
		Assert.Equal("小紅", TownFixture.Label("sdTeamChallengeSingleKillRankWnd(Clone)/Scroll View/item1/name"));
		Assert.Equal("01:02:03", TownFixture.Label("sdTeamChallengeSingleKillRankWnd(Clone)/Scroll View/item1/time"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void TeamChallenge_BossRowsShow_SingleKillAsksThatBossRank()
	{
		Singleton<sdUICharacter>.Instance.showTeamChallengeWnd(true);
		TownFixture.Frames();
		// One row per boss of the table; the second row's single-kill button asks for that boss's kill rank.
		Transform rows = GameObject.Find("sdTeamChallengeWnd(Clone)").GetComponent<sdTeamChallengeWnd>().mLeftBossScrollPnl.transform;
		Assert.Equal("山賊頭目", rows.FindChild("BossItem1/boss_name").GetComponent<UILabel>().text);
		Assert.Equal("推薦等級: 20", rows.FindChild("BossItem1/refer_lv").GetComponent<UILabel>().text);
		int asked = m_Town.ServerCount("CS_TEAM_CH_RANK_REQ");
		TownFixture.Click(rows.FindChild("BossItem1/btnSingleKill").gameObject);
		// Passing asked + 1 requires a request beyond those already counted, since opening the
		// window may have sent one.
		Assert.True(m_Town.ServerGot("CS_TEAM_CH_RANK_REQ", asked + 1));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void InvitesArrive_ShowInInviteWindow_AcceptSendsEnter()
	{
		Singleton<sdUICharacter>.Instance.HideTeamCopyWnd(true);
		string[] from = { "阿明", "小紅" };
		for (int i = 0; i < from.Length; i++)
		{
			CliProto.SC_TEAM_INVITE_NTF invite = new CliProto.SC_TEAM_INVITE_NTF();
			invite.m_Type = (byte)HeaderProto.EDSTeamType.DSTEAM_TYPE_PVP3V3;
			// The two invites carry team IDs 700 and 701; the message line shows the later sender.
			invite.m_TeamID = (ulong)(700 + i);
			invite.m_RoleName = TownFixture.Name(from[i]);
			invite.m_RoleLevel = 20;
			TownFixture.Receive(invite);
		}
		Assert.Equal("小紅邀請你組隊", TownFixture.LastMsgLine());

		Singleton<sdUICharacter>.Instance.ShowTeamInviteWnd();
		TownFixture.Frames();
		sdInviteIcon[] icons = GameObject.Find("sdTeamInviteWnd(Clone)").GetComponentsInChildren<sdInviteIcon>();
		Assert.Equal(new[] { "阿明邀請你一起進入組隊競技", "小紅邀請你一起進入組隊競技" }, System.Array.ConvertAll(icons, i => i.info.text));

		// Accepting the second invite (team 701) sends the enter request and removes it, leaving
		// team 700 in the manager and a single icon in the window.
		icons[1].AddTeam();
		TownFixture.Frames();
		Assert.True(m_Town.ServerGot("CS_TEAM_ENTER_REQ"));
		Assert.Single(Singleton<sdTeamMgr>.Instance.GetAllInvite());
		Assert.Equal(700UL, Singleton<sdTeamMgr>.Instance.GetAllInvite()[0].teamId);
		Assert.Single(GameObject.Find("sdTeamInviteWnd(Clone)").GetComponentsInChildren<sdInviteIcon>());
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void ChallengeRewards_HideTheSlotOfAnItemNotInTheTable()
	{
		Singleton<sdUICharacter>.Instance.ShowTeamCopyWnd(1);
		TownFixture.Frames();
		Singleton<sdUICharacter>.Instance.GetTeamCopyWnd().OpenTeamChallengeWnd();
		TownFixture.Frames();
		TownFixture.Click("sdTeamChallengeWnd(Clone)/mRightInfoPnl/reward/btnViewReward");
		// The second band's third reward (i3.TID 0) is no item: its slot is hidden, the two before it shown.
		Transform row = GameObject.Find("sdTeamChallengeRewardWnd(Clone)/Sprite/panel_pvpreward/pvprewarditem01").transform;
		Assert.True(row.Find("Sprite_rewardicon1_2").gameObject.activeSelf);
		Assert.False(row.Find("Sprite_rewardicon1_3").gameObject.activeSelf);
		Singleton<sdUICharacter>.Instance.ShowTeamChallengeRewardWnd(false);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void CopyWindow_CreateWithoutCopy_IsRefused()
	{
		Singleton<sdUICharacter>.Instance.ShowTeamCopyWnd(1);
		TownFixture.Frames();
		// The count taken first, plus the sleep before comparing, shows that the refused create
		// sent nothing.
		int sent = m_Town.ServerCount("CS_TEAM_CREATE_REQ");
		Singleton<sdUICharacter>.Instance.GetTeamCopyWnd().CreateTeam();
		TownFixture.Frames();
		Assert.Equal("請先選擇副本", TownFixture.LastMsgLine());
		System.Threading.Thread.Sleep(200);
		Assert.Equal(sent, m_Town.ServerCount("CS_TEAM_CREATE_REQ"));
	}

	[Fact]
	public void CopyWindow_OpenedWhileHidden_SwitchesChatToTeam()
	{
		// first loaded, then shown again after being hidden
		Singleton<sdUICharacter>.Instance.HideTeamCopyWnd(true);
		for (int i = 0; i < 2; i++)
		{
			Singleton<sdUICharacter>.Instance.HideTeamCopyWnd(false);
			// Chat is returned to the town type before each show, so the switch to group chat must
			// come from showing the window.
			Singleton<sdChatMgr>.Instance.OnReturnTownChat();
			Singleton<sdUICharacter>.Instance.ShowTeamCopyWnd(1);
			TownFixture.Frames();
			Assert.Equal(HeaderProto.EChatType.CHAT_TYPE_GROUP, Singleton<sdChatMgr>.Instance.curChatType);
			Assert.True(sdChatControl.m_ChatMiddlePanel.activeInHierarchy);
		}
	}

	[Fact]
	public void CopyInvites_ShowTheCopyNames()
	{
		string[] from = { "阿明", "小紅" };
		int[] scenes = { 1, 2001 };
		for (int i = 0; i < from.Length; i++)
		{
			CliProto.SC_TEAM_INVITE_NTF invite = new CliProto.SC_TEAM_INVITE_NTF();
			invite.m_Type = (byte)HeaderProto.EDSTeamType.DSTEAM_TYPE_PVE;
			invite.m_SceneID = scenes[i];
			invite.m_TeamID = (ulong)(800 + i);
			invite.m_RoleName = TownFixture.Name(from[i]);
			TownFixture.Receive(invite);
		}
		Singleton<sdUICharacter>.Instance.ShowTeamInviteWnd();
		TownFixture.Frames();
		sdInviteIcon[] icons = GameObject.Find("sdTeamInviteWnd(Clone)").GetComponentsInChildren<sdInviteIcon>();
		// Invites ending in 組隊競技 are 3v3 ones that other tests on the shared fixture may have
		// left, so they are filtered out.
		sdInviteIcon[] copies = System.Array.FindAll(icons, i => !i.info.text.EndsWith("組隊競技"));
		Assert.Equal(new[] { "阿明邀請你一起進入山賊營地", "小紅邀請你一起進入組隊挑戰" }, System.Array.ConvertAll(copies, i => i.info.text));
		foreach (sdInviteIcon icon in copies)
			icon.RemoveInvite();
	}

	// A 3v3 team led by the role arrives, with two team mates.
	static void ReceivePvpTeam()
	{
		ulong me = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID;
		CliProto.SC_TEAM_BROADCAST_NTF team = new CliProto.SC_TEAM_BROADCAST_NTF();
		team.m_Type = (byte)HeaderProto.EDSTeamType.DSTEAM_TYPE_PVP3V3;
		// A 3v3 team with ID 4000: the role first at level 1, then two mates at levels 22 and 25.
		team.m_TeamID = 4000;
		team.m_Teams[0] = Member(me, SDNetGlobal.GetLastSelectRole().mRoleName, 1);
		team.m_Teams[1] = Member(911, "阿明", 22);
		team.m_Teams[2] = Member(912, "老王", 25);
		team.m_Count = 3;
		TownFixture.Receive(team);
	}

	[Fact]
	public void TeamPvp_MembersAndRecordArrive_RewardClaimedOrRefused()
	{
		ReceivePvpTeam();
		sdTeamPVPWnd_1 wnd = Singleton<sdUICharacter>.Instance.GetTeamPVPWnd();
		Assert.Equal("阿明 Lv.22", wnd.teamerList[1].roleInfo.text);
		Assert.Equal("老王 Lv.25", wnd.teamerList[2].roleInfo.text);
		Assert.True(wnd.startBtn.activeSelf);

		// The 3v3 record arrives: the window shows the rewards with the rank and points, and the record with the wins.
		CliProto.SC_3V3_INFO_ACK info = new CliProto.SC_3V3_INFO_ACK();
		info.m_RoleInfo.m_Rank = 12;
		info.m_RoleInfo.m_Point = 340;
		info.m_RoleInfo.m_Win = 6;
		info.m_RoleInfo.m_Lose = 2;
		TownFixture.Receive(info);
		Assert.True(wnd.rewardPanel.activeSelf);
		Assert.Equal("排名：12  積分：340", wnd.tipLbl.text);
		// The wins label counts wins over all matches: 6 wins and 2 losses give 6/8.
		Assert.Equal("排名：12  積分：340  勝場：6/8", wnd.tipLbl1.text);

		// Ten matches are needed for the third reward (eight played); five wins give the second.
		wnd.SendMessage("OnReward3");
		// The third reward fails with a message line because 8 matches fall short of 10; the
		// second needs five wins, and six were won, so its request is sent.
		Assert.Equal("領取獎勵失敗", TownFixture.LastMsgLine());
		wnd.SendMessage("OnReward2");
		TownFixture.Frames();
		Assert.True(m_Town.ServerGot("CS_3V3_REWARD_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void TeamPvp_MatchingShowsTeam_CancelSends_MatchShowsEnemies()
	{
		ReceivePvpTeam();
		// Starting the match shows the matching panel with its cancel button; leaving the wait
		// sends the cancel request and hides the panel.
		TownFixture.Receive(new CliProto.SC_TEAM_STARTMATCH_NTF());
		GameObject panel = GameObject.Find("sdMatchingPanel_1(Clone)");
		sdMatchingPanel_1 matching = panel.GetComponent<sdMatchingPanel_1>();
		Assert.True(matching.cancelBtn.activeSelf);
		matching.OnLeaveWait();
		Assert.True(m_Town.ServerGot("CS_TEAM_CANCELGAME_REQ"));
		Assert.False(panel.activeSelf);

		TownFixture.Receive(new CliProto.SC_TEAM_STARTMATCH_NTF());
		CliProto.SC_CAMP_MATCH_NTF match = new CliProto.SC_CAMP_MATCH_NTF();
		// Three members per side, with three server-info entries each to match the counts; the
		// enemies fill enemyList by index, so index 1 is 丑.
		match.m_OurCamps = new HeaderProto.SRoleRsServerInfo[] { Member(1, "甲", 30), Member(2, "乙", 31), Member(3, "丙", 32) };
		match.m_OurCount = 3;
		match.m_EnemyCamps = new HeaderProto.SRoleRsServerInfo[] { Member(7, "子", 33), Member(8, "丑", 34), Member(9, "寅", 35) };
		match.m_EnemyCount = 3;
		match.m_OurServerInfo = new HeaderProto.SCrossServerInfo[] { new HeaderProto.SCrossServerInfo(), new HeaderProto.SCrossServerInfo(), new HeaderProto.SCrossServerInfo() };
		match.m_EnemyServerInfo = new HeaderProto.SCrossServerInfo[] { new HeaderProto.SCrossServerInfo(), new HeaderProto.SCrossServerInfo(), new HeaderProto.SCrossServerInfo() };
		TownFixture.Receive(match);
		Assert.Equal("丑", matching.enemyList[1].strName.text);
		Assert.Equal("準備戰鬥", matching.readyText.text);
		// Once a match is found, the panel shows the ready text and hides the cancel button.
		Assert.False(matching.cancelBtn.activeSelf);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// The challenge ticket (copy 2001's cost item, 3602) arrives in two stacks: the challenge window's ticket label shows
	// three; one stack leaves the bag, and the reopened window shows two.
	[Fact]
	public void ChallengeTicketLabel_FollowsTheBag()
	{
		// Two stacks of ticket 3602, counts 2 and 1, so the label sums them to 3.
		TownFixture.ReceiveBag(new HeaderProto.SXITEM { m_UID = 9201, m_TID = 3602, m_CT = 2 }, new HeaderProto.SXITEM { m_UID = 9202, m_TID = 3602, m_CT = 1 });
		Singleton<sdUICharacter>.Instance.showTeamChallengeWnd(true);
		TownFixture.Frames();
		UILabel label = GameObject.Find("sdTeamChallengeWnd(Clone)").GetComponent<sdTeamChallengeWnd>().mCoinPnl.transform.FindChild("bg_ticket/label_money").GetComponent<UILabel>();
		Assert.Equal("3", label.text);

		// Removing UID 9202 (the stack of 1) leaves 2; the window is shown again, and the label
		// fetched earlier is reread.
		TownFixture.Receive(new CliProto.SC_ROLE_BAG_SINGLE_LEAVE_NTF { m_ItemUUID = 9202 });
		Singleton<sdUICharacter>.Instance.showTeamChallengeWnd(true);
		TownFixture.Frames();
		Assert.Equal("2", label.text);
	}
}
