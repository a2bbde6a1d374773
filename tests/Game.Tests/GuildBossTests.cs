/*
 * Exercises the guild boss and guild world boss windows from the town through the shared fixture.
 * Tests fill server messages with every fixed-size slot given an empty element, pass them to
 * TownFixture.Receive, and press buttons by sending OnClick to the scripts the prefabs carry. Each
 * check then reads window labels and sprites, manager fields, or whether a named request reached
 * the fixture's server. Where a request may already have been sent, the count is taken as a
 * baseline before the action. Several tests depend on the guild detail received first, since it
 * sets the activity and the player's position.
 */
using System.Text;
using UnityEngine;
using Xunit;
using static CliProto;

// J6 guild boss and guild world boss, from the town: the boss list and the boss window show the bosses that arrive,
// a boss is summoned and fought (requests reaching the server) once the code's own checks pass; the world boss window
// shows its info, inspires and lists a guild's attackers.
public class GuildBossTests : IClassFixture<TownFixture>
{
	/// <summary>
	/// The class fixture shared by all tests here; used to ask whether the server got a request.
	/// </summary>
	readonly TownFixture m_Town;

	public GuildBossTests(TownFixture town)
	{
		m_Town = town;
		// Runs before every test, since xUnit makes a new instance of this class per test.
		town.NewTest();
	}

	// A guild activity, as the guild's activity window opens it: the card named after it (guildact).
	static void OpenFromGuildActivities(string name)
	{
		Singleton<sdUICharacter>.Instance.ShowGuildActWnd(true);
		TownFixture.Frames();
		// Sends OnClick to each card whose name label matches exactly; if none matches, nothing
		// opens.
		foreach (sdGuildActCard card in GameObject.Find("GuildAct(Clone)").GetComponentsInChildren<sdGuildActCard>())
			if (card.transform.Find("name").GetComponent<UILabel>().text == name)
				card.SendMessage("OnClick");
		TownFixture.Frames();
	}

	// Presses a button of a window, with its click script T as the prefab holds it.
	static void Press<T>(GameObject wnd, string path) where T : Component
	{
		// Finds the button by path and sends OnClick to the component T found on it, then runs
		// frames so the click's effects show.
		wnd.transform.Find(path).GetComponent<T>().SendMessage("OnClick");
		TownFixture.Frames();
	}

	// The guild's detail as the server sends it: its level and activity, the player's position.
	static void ReceiveGuildDetail(int activity)
	{
		// Always the same guild (DBId 909, level 3, 30 members at most) with the player as
		// president; only the activity changes.
		SC_GUILD_DETAIL_ACK detail = new SC_GUILD_DETAIL_ACK();
		detail.m_Ack.m_GuildDBId = 909;
		detail.m_Ack.m_GuildLevel = 3;
		detail.m_Ack.m_GuildActivity = activity;
		detail.m_Ack.m_MemberMax = 30;
		detail.m_Ack.m_Position = (byte)HeaderProto.EGuildPosition.EGuildPosition_President;
		// Every member slot gets an empty entry, so the array holds no nulls when it is read.
		for (int i = 0; i < detail.m_Ack.m_MemberList.Length; i++)
			detail.m_Ack.m_MemberList[i] = new HeaderProto.SGuildMemberListInfo();
		TownFixture.Receive(detail);
	}

	static HeaderProto.SGuildBoss Boss(int uid, int tid, byte state, params string[] fighters)
	{
		HeaderProto.SGuildBoss boss = new HeaderProto.SGuildBoss();
		boss.m_UID = uid;
		boss.m_TID = tid;
		boss.m_State = state;
		// The count is a byte, so at most 255 fighters would fit in it.
		boss.m_Count = (byte)fighters.Length;
		// Fills every participant slot first; then the first fighters.Length slots get ids 300,
		// 301, … and one attack each.
		for (int i = 0; i < boss.m_Participants.Length; i++)
			boss.m_Participants[i] = new HeaderProto.SBossParticipant();
		for (int i = 0; i < fighters.Length; i++)
		{
			boss.m_Participants[i].m_RoleDBID = (ulong)(300 + i);
			boss.m_Participants[i].m_AttackCount = 1;
			// Name bytes are copied into the fixed buffer from index 0; the rest of the buffer is
			// left as it was.
			Encoding.UTF8.GetBytes(fighters[i]).CopyTo(boss.m_Participants[i].m_Name, 0);
		}
		return boss;
	}

	[Fact]
	public void BossList_ShowsBosses_SummonsAndFights()
	{
		// Activity 50 is below the summon cost that the comment further down tests.
		ReceiveGuildDetail(50);
		OpenFromGuildActivities("公會首領");
		SC_GUILD_BOSSES_NTF bosses = new SC_GUILD_BOSSES_NTF();
		bosses.m_Ntf.m_Count = 2;
		for (int i = 0; i < bosses.m_Ntf.m_GuildBoss.Length; i++)
			bosses.m_Ntf.m_GuildBoss[i] = Boss(0, 0, 0);
		bosses.m_Ntf.m_GuildBoss[0] = Boss(11, 1, 6);
		// The second boss (TID 2, state 1) has two fighters.
		bosses.m_Ntf.m_GuildBoss[1] = Boss(12, 2, 1, "甲", "乙");
		TownFixture.Receive(bosses);

		GameObject list = sdGuildBossControl.m_GuildBossListWnd;
		Transform card1 = list.transform.Find("GuildBossCard1");
		Transform card2 = list.transform.Find("GuildBossCard2");
		Assert.Equal("山賊頭目", card1.Find("name").GetComponent<UILabel>().text);
		Assert.Equal("1/1", card1.Find("lbzhcs").GetComponent<UILabel>().text);
		Assert.Equal("海盜船長", card2.Find("name").GetComponent<UILabel>().text);
		Assert.Equal("3/3", card2.Find("lbzhcs").GetComponent<UILabel>().text);

		// Summoning the unsummoned boss costs 100 activity: refused with 50, asked with 500.
		Press<sdGuildBossBtn>(card1.gameObject, "btnEnter");
		// Confirms the summon dialog the press opened; the activity check comes after the
		// confirmation.
		Singleton<sdUICharacter>.Instance.GetMsgBox().okBtn.SendMessage("OnClick");
		Assert.True(TownFixture.MsgLineShown("公會活躍度不足,無法召喚！"));
		// Raising the guild's activity to 500 lets the same press and confirm go through.
		ReceiveGuildDetail(500);
		Press<sdGuildBossBtn>(card1.gameObject, "btnEnter");
		Singleton<sdUICharacter>.Instance.GetMsgBox().okBtn.SendMessage("OnClick");
		Assert.True(m_Town.ServerGot("CS_GUILD_BOSS_OPEN_REQ"));
		SC_GUILD_BOSS_OPEN_ACK opened = new SC_GUILD_BOSS_OPEN_ACK();
		opened.m_Ack.m_TID = 1;
		opened.m_Ack.m_GuildActivity = 400;
		TownFixture.Receive(opened);
		Assert.True(TownFixture.MsgLineShown("山賊頭目 召喚成功"));
		// The manager takes its activity from the open ack, 400, not from a local subtraction.
		Assert.Equal(400u, Singleton<sdGuildManager>.Instance.m_activity);

		// The summoned boss opens its window; the fight is asked for at the boss's player level (25) only.
		Press<sdGuildBossBtn>(card2.gameObject, "btnEnter");
		sdGuildBossWnd wnd = sdGuildBossControl.m_GuildBossWnd.GetComponent<sdGuildBossWnd>();
		Assert.Equal("海盜船長", wnd.m_lbBossName.text);
		Assert.Equal("3/3", wnd.m_lbAttackCount.text);
		// The level is changed on the main character directly. Level 1 is refused and level 30 is
		// allowed.
		Singleton<sdGlobalDatabase>.Instance.mainChar.Level = 1;
		Press<sdGuildBossBtn>(wnd.gameObject, "btnBegin");
		Assert.True(TownFixture.MsgLineShown("您的等級不足，無法挑戰！"));
		Singleton<sdGlobalDatabase>.Instance.mainChar.Level = 30;
		Press<sdGuildBossBtn>(wnd.gameObject, "btnBegin");
		Assert.True(m_Town.ServerGot("CS_GUILD_BOSS_ENTER_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void BossList_CardsFollowTheTableLeftToRight()
	{
		ReceiveGuildDetail(50);
		OpenFromGuildActivities("公會首領");
		GameObject list = sdGuildBossControl.m_GuildBossListWnd;
		// The first card must sit to the left of the second.
		Assert.True(list.transform.Find("GuildBossCard1").localPosition.x < list.transform.Find("GuildBossCard2").localPosition.x);
		// The first button path points at card 1 in myBossList.
		Assert.Equal("myBossList/GuildBossCard1", sdGuildBossControl.btns[0]);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// The guild world boss info the server sends: one boss, its guild list slots blank; the test sets the values.
	static HeaderProto.SGuildWorldBossInfo WorldBoss(out SC_GUILD_WB_INFO_REFRESH_ACK info)
	{
		// The message holds one boss. Its guild list slots are filled with empty entries so none
		// is null.
		info = new SC_GUILD_WB_INFO_REFRESH_ACK();
		info.m_Infos.m_Count = 1;
		HeaderProto.SGuildWorldBossInfo boss = info.m_Infos.m_Infos[0] = new HeaderProto.SGuildWorldBossInfo();
		for (int i = 0; i < boss.m_Guildlist.Length; i++)
			boss.m_Guildlist[i] = new HeaderProto.SGuildWBInfo();
		// The caller sets the boss's values through the returned reference before passing the
		// message to Receive.
		return boss;
	}

	[Fact]
	public void WorldBoss_ShowsInfo_Inspires_AndListsAttackers()
	{
		HeaderProto.SGuildWorldBossInfo boss = WorldBoss(out SC_GUILD_WB_INFO_REFRESH_ACK info);
		boss.m_WBDBID = 4242;
		boss.m_WBTmpId = 1;
		boss.m_Blood = 654321;
		boss.m_Atk.m_Dmg = 1200;
		// Status 1 is the value both world boss tests use for a running boss.
		boss.m_Status = 1;
		TownFixture.Receive(info);

		// Baseline of refresh requests; opening the window must add at least one more.
		int asked = m_Town.ServerCount("CS_GUILD_WB_INFO_REFRESH_REQ");
		OpenFromGuildActivities("公會世界首領");
		Assert.True(m_Town.ServerGot("CS_GUILD_WB_INFO_REFRESH_REQ", asked + 1));
		sdGuildWorldBossWnd wnd = sdGuildWorldBossControl.m_GuildWorldBossWnd.GetComponent<sdGuildWorldBossWnd>();
		// Blood and the player's own damage are shown as plain numbers.
		Assert.Equal("654321", wnd.m_lbBossBlood.text);
		Assert.Equal("1200", wnd.m_lbMyDmg.text);

		// Inspiring costs 100 diamonds: refused without them, asked for once the role's data brings them.
		Press<sdGuildWorldBossWndBtn>(wnd.gameObject, "btnRmb");
		Assert.True(TownFixture.MsgLineShown("您的鑽石不足！"));
		// No buff request may be sent while the diamonds are short.
		Assert.DoesNotContain("CS_GUILD_WB_ADD_BUF_REQ", m_Town.Server.Output);
		sdPlayerProperty role = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp;
		SC_SELF_BASE_PRO pro = new SC_SELF_BASE_PRO();
		// Resends the role's own DBID, name and level so only the cash changes, to 150, which
		// covers the 100 cost.
		pro.m_DBID = role.DBID;
		Encoding.UTF8.GetBytes(role.Name).CopyTo(pro.m_Name, 0);
		pro.m_Level = role.Level;
		pro.m_Cash = 150;
		TownFixture.Receive(pro);
		Press<sdGuildWorldBossWndBtn>(wnd.gameObject, "btnRmb");
		Assert.True(m_Town.ServerGot("CS_GUILD_WB_ADD_BUF_REQ"));
		SC_GUILD_WB_ADD_BUF_ACK buff = new SC_GUILD_WB_ADD_BUF_ACK();
		buff.m_BuffID = 77;
		// Buff ID 77 is enough to show the buff mark; the success message follows the ack.
		TownFixture.Receive(buff);
		Assert.True(TownFixture.MsgLineShown("鼓舞成功，祝您好運"));
		Assert.True(wnd.m_PlayerBuff.activeSelf);

		// Opens the attacker list of guild 909 directly, with no parent window.
		Singleton<sdGuildWorldBossControl>.Instance.ActiveGuildWorldBossDetailWnd(null, 909);
		TownFixture.Frames();
		Assert.True(m_Town.ServerGot("CS_GUILD_WB_GUILD_ATKLIST_REQ"));
		SC_GUILD_WB_GUILD_ATKLIST_ACK attackers = new SC_GUILD_WB_GUILD_ATKLIST_ACK();
		// Two attackers, sent with the lower rank first.
		attackers.m_Info.m_AtkNum = 2;
		// Every attacker slot gets an empty entry before the two real ones are filled.
		for (int i = 0; i < attackers.m_Info.m_Atklist.Length; i++)
			attackers.m_Info.m_Atklist[i] = new HeaderProto.WBAtkInfo();
		Encoding.UTF8.GetBytes("小兵").CopyTo(attackers.m_Info.m_Atklist[0].m_Nm, 0);
		attackers.m_Info.m_Atklist[0].m_Dmg = 300;
		attackers.m_Info.m_Atklist[0].m_Rank = 2;
		Encoding.UTF8.GetBytes("大將").CopyTo(attackers.m_Info.m_Atklist[1].m_Nm, 0);
		attackers.m_Info.m_Atklist[1].m_Dmg = 900;
		attackers.m_Info.m_Atklist[1].m_Rank = 1;
		TownFixture.Receive(attackers);
		sdGuildWorldBossDetailRankItem[] rows = sdGuildWorldBossControl.m_GuildWorldBossDetailWnd.GetComponentsInChildren<sdGuildWorldBossDetailRankItem>();
		string[] shown = System.Array.ConvertAll(rows, r => r.transform.Find("lbRank").GetComponent<UILabel>().text + " " + r.transform.Find("lbName").GetComponent<UILabel>().text + " " + r.transform.Find("lbDamage").GetComponent<UILabel>().text);
		// The rows' order is not checked here, so the texts are sorted before comparing; names
		// carry white colour markup.
		System.Array.Sort(shown);
		Assert.Equal(new[] { "1 [ffffff]大將 900", "2 [ffffff]小兵 300" }, shown);
		Assert.Empty(PlayerLoop.Exceptions);
	}
	[Fact]
	public void BossWindow_ShowsAwardRowsReached_AndFightersByDamage()
	{
		ReceiveGuildDetail(50);
		OpenFromGuildActivities("公會首領");
		SC_GUILD_BOSSES_NTF bosses = new SC_GUILD_BOSSES_NTF();
		bosses.m_Ntf.m_Count = 1;
		for (int i = 0; i < bosses.m_Ntf.m_GuildBoss.Length; i++)
			bosses.m_Ntf.m_GuildBoss[i] = Boss(0, 0, 0);
		// One summoned boss (TID 2, state 1) with two fighters and a total damage of 50.
		HeaderProto.SGuildBoss boss = bosses.m_Ntf.m_GuildBoss[0] = Boss(21, 2, 1, "甲", "乙");
		boss.m_Damage = 50;
		// The expected damages, 10 for the first fighter and 40 for the second, equal 200000 less
		// each fighter's m_Blood. Their sum is the boss's m_Damage of 50.
		boss.m_Participants[0].m_Blood = 199990;
		boss.m_Participants[1].m_Blood = 199960;
		TownFixture.Receive(bosses);

		Singleton<sdGuildBossControl>.Instance.ActiveGuildBossWnd(null, 2);	// 卡片的进入按钮
		TownFixture.Frames();
		sdGuildBossWnd wnd = sdGuildBossControl.m_GuildBossWnd.GetComponent<sdGuildBossWnd>();
		// 奖励 1 (10 点伤害) 已达到, 本角色没打: FB2; 奖励 2 (100 点) 未达到: FB3
		Assert.Equal("10", wnd.m_AwardItems[0].lbDamage.GetComponent<UILabel>().text);
		Assert.Equal("FB2", wnd.m_AwardItems[0].ok.GetComponent<UISprite>().spriteName);
		Assert.Equal("100", wnd.m_AwardItems[1].lbDamage.GetComponent<UILabel>().text);
		Assert.Equal("FB3", wnd.m_AwardItems[1].ok.GetComponent<UISprite>().spriteName);
		// The fighters are listed by damage, highest first: the second fighter (40) comes before
		// the first (10).
		Assert.Equal(new[] { "乙", "甲" }, System.Array.ConvertAll(wnd.m_RankNames, l => l.text));
		Assert.Equal(new[] { "40", "10" }, System.Array.ConvertAll(wnd.m_RankDamages, l => l.text));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void WorldBossKilledByOthers_ReportsTheFight_AndTheResultShowsTheAward()
	{
		HeaderProto.SGuildWorldBossInfo boss = WorldBoss(out SC_GUILD_WB_INFO_REFRESH_ACK info);
		// A different boss id from the other world boss test, with 500 blood left.
		boss.m_WBDBID = 4243;
		boss.m_Blood = 500;
		boss.m_Status = 1;
		TownFixture.Receive(info);

		TownFixture.Receive(new SC_GUILD_WB_KILLED_NTF());
		// A kill notice alone makes the client ask for the result.
		Assert.True(m_Town.ServerGot("CS_GUILD_WB_RESULT_REQ"));
		// Time is stopped at 0 until the award dialog is confirmed.
		Assert.Equal(0f, sdTime.timeScale);
		SC_GUILD_WB_RESULT_ACK result = new SC_GUILD_WB_RESULT_ACK();
		// The result carries the same boss object, so the changes made just after this line are
		// what Receive delivers.
		result.m_Info = boss;
		boss.m_Blood = 0;
		boss.m_Atk.m_Dmg = 480;
		TownFixture.Receive(result);
		// The manager keeps the damage from the result, 480.
		Assert.Equal(480, Singleton<sdGuildWorldBossMgr>.Instance.m_GuildWorldBossInfo.m_Atk.m_Dmg);
		sdAwardMsgDlg dlg = Singleton<sdUICharacter>.Instance.awardMsgDlg.GetComponent<sdAwardMsgDlg>();
		// The dialog opens with a green line reporting the boss killed.
		Assert.StartsWith("[00FF00]前方傳來戰報，魔王已經被殺！", dlg.m_text.GetComponent<UILabel>().text);

		// 确定: 关掉提示, 时间恢复, 进结算
		GameObject ok = dlg.transform.Find("btnAmsgOk").gameObject;
		ok.GetComponent<sdAwardMsgDlg>();
		TownFixture.Click(ok);
		Assert.False(dlg.gameObject.activeSelf);
		// Closing the dialog restores the time scale to 1.
		Assert.Equal(1f, sdTime.timeScale);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void WorldBoss_RanksGuildsByTheirRank_AndListsAwards()
	{
		// The window is opened before the info arrives, so the info must refresh a window already
		// shown.
		OpenFromGuildActivities("公會世界首領");
		HeaderProto.SGuildWorldBossInfo boss = WorldBoss(out SC_GUILD_WB_INFO_REFRESH_ACK info);
		boss.m_WBDBID = 4242;
		boss.m_WBTmpId = 1;
		boss.m_Status = 1;
		boss.m_GuildNum = 2;
		boss.m_Guildlist[0].m_Id = 71;
		boss.m_Guildlist[0].m_Name = TownFixture.Name("鐵衛");
		boss.m_Guildlist[0].m_Dmg = 800;
		// The guilds are sent in rank order 2 then 1. The rows must follow m_Rank, not the order
		// sent.
		boss.m_Guildlist[0].m_Rank = 2;
		boss.m_Guildlist[1].m_Id = 72;
		boss.m_Guildlist[1].m_Name = TownFixture.Name("龍騎");
		boss.m_Guildlist[1].m_Dmg = 5000;
		boss.m_Guildlist[1].m_Rank = 1;
		TownFixture.Receive(info);

		sdGuildWorldBossWnd wnd = sdGuildWorldBossControl.m_GuildWorldBossWnd.GetComponent<sdGuildWorldBossWnd>();
		string[] rows = System.Array.ConvertAll(wnd.m_RankItems, r => r.transform.Find("lbRank").GetComponent<UILabel>().text + " " + r.transform.Find("lbName").GetComponent<UILabel>().text + " " + r.transform.Find("lbDamage").GetComponent<UILabel>().text);
		Assert.Equal(new[] { "1 龍騎 5000", "2 鐵衛 800" }, rows);
		// The first-place row's rank sprite is boss-h.
		Assert.Equal("boss-h", wnd.m_RankItems[0].transform.Find("rank").GetComponent<UISprite>().spriteName);
		Assert.Equal("300", wnd.m_AwardItems[0].transform.Find("lbPoint").GetComponent<UILabel>().text);
		Assert.Equal("第2-10名", wnd.m_AwardItems[1].transform.Find("lbRank").GetComponent<UILabel>().text);

		// 第二名公会的详情按钮打开它的伤害排行
		TownFixture.Click(wnd.m_RankItems[1].transform.Find("btnDetail").gameObject);
		Assert.True(m_Town.ServerGot("CS_GUILD_WB_GUILD_ATKLIST_REQ"));
		// The second row's detail button asks for guild 71's attacker list and records 71 as the
		// window's guild.
		Assert.Equal(71ul, sdGuildWorldBossControl.m_GuildWorldBossDetailWnd.GetComponent<sdGuildWorldBossDetailWnd>().m_uuGuildID);
		Assert.Empty(PlayerLoop.Exceptions);
	}
	[Fact]
	public void WorldBossDetail_RanksRowsFromTheTop()
	{
		Singleton<sdGuildWorldBossControl>.Instance.ActiveGuildWorldBossDetailWnd(null, 909);
		TownFixture.Frames();
		SC_GUILD_WB_GUILD_ATKLIST_ACK attackers = new SC_GUILD_WB_GUILD_ATKLIST_ACK();
		string[] names = { "大將", "校尉", "小兵" };
		attackers.m_Info.m_AtkNum = names.Length;
		for (int i = 0; i < attackers.m_Info.m_Atklist.Length; i++)
			attackers.m_Info.m_Atklist[i] = new HeaderProto.WBAtkInfo();
		for (int i = 0; i < names.Length; i++)
		{
			Encoding.UTF8.GetBytes(names[i]).CopyTo(attackers.m_Info.m_Atklist[i].m_Nm, 0);
			// Damages 900, 600 and 300, ranked 1, 2 and 3.
			attackers.m_Info.m_Atklist[i].m_Dmg = 900 - 300 * i;
			attackers.m_Info.m_Atklist[i].m_Rank = i + 1;
		}
		TownFixture.Receive(attackers);
		sdGuildWorldBossDetailRankItem[] rows = sdGuildWorldBossControl.m_GuildWorldBossDetailWnd.GetComponentsInChildren<sdGuildWorldBossDetailRankItem>();
		// Rows are sorted by height, top first, because child order need not match screen order.
		System.Array.Sort(rows, (a, b) => b.transform.localPosition.y.CompareTo(a.transform.localPosition.y));
		string[] shown = System.Array.ConvertAll(rows, r => r.transform.Find("lbRank").GetComponent<UILabel>().text + " " + r.transform.Find("lbName").GetComponent<UILabel>().text);
		Assert.Equal(new[] { "1 [ffffff]大將", "2 [ffffff]校尉", "3 [ffffff]小兵" }, shown);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	/// <summary>
	/// World boss info with a fixed boss id, every attacker slot filled, and only the status
	/// varying.
	/// </summary>
	static SC_WB_INFO_REFRESH_ACK WorldBossInfo(int status)
	{
		SC_WB_INFO_REFRESH_ACK info = new SC_WB_INFO_REFRESH_ACK();
		for (int i = 0; i < info.m_Info.m_Atklist.Length; i++)
			info.m_Info.m_Atklist[i] = new HeaderProto.WBAtkInfo();
		info.m_Info.m_WBDBID = 5151;
		info.m_Info.m_Status = status;
		return info;
	}

	[Fact]
	public void WorldBossBarrage_AsksForDamages_AndFliesThemWhileTheBossFights()
	{
		// Status 2 is the state in which the barrage panel shows.
		TownFixture.Receive(WorldBossInfo(2));
		sdUIActCard.OnClickActCard(1002);	// 勇者之战的活动卡片
		TownFixture.Frames();
		// Opening the world boss card asks the server for the barrage.
		Assert.True(m_Town.ServerGot("CS_WB_BULLET_SCREEN_REQ"));
		sdUIWorldBossBullet bullet = sdActGameControl.m_UIWorldBossWnd.GetComponent<sdUIWorldBossWnd>().m_Bullet;
		Assert.True(bullet.BulletPnl.activeSelf);

		SC_WB_BULLET_SCREEN_ACK ack = new SC_WB_BULLET_SCREEN_ACK();
		for (int i = 0; i < ack.m_Info.m_BulletScreens.Length; i++)
			ack.m_Info.m_BulletScreens[i] = new HeaderProto.SWBBulletScreen();
		// Two entries: 900 damage first, then 120.
		ack.m_Info.m_Count = 2;
		ack.m_Info.m_BulletScreens[0].m_Name = TownFixture.Name("甲");
		ack.m_Info.m_BulletScreens[0].m_Damage = 900;
		ack.m_Info.m_BulletScreens[1].m_Name = TownFixture.Name("乙");
		ack.m_Info.m_BulletScreens[1].m_Damage = 120;
		TownFixture.Receive(ack);

		// 低伤害的从队头飞过(1001 行: 白色), 高伤害的从队尾弹出
		string[] shown = System.Array.ConvertAll(bullet.GetComponentsInChildren<UILabel>(), l => l.text);
		Assert.Contains(shown, t => t.StartsWith("[ffffff]【乙】輸出了120點傷害，"));
		Assert.Contains(shown, t => t.Contains("【甲】輸出了900點傷害，"));
		// Both entries have been taken off the manager's barrage queue once they are shown.
		Assert.Empty(Singleton<sdActGameMgr>.Instance.m_listWBBullet);

		TownFixture.Receive(WorldBossInfo(1));
		// Info with status 1 hides the barrage panel.
		Assert.False(bullet.BulletPnl.activeSelf);
		Assert.Empty(PlayerLoop.Exceptions);
	}
}
