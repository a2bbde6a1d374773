/*
 * Drives the role window, its item pages, the expert skill window and the title window through one
 * TownFixture shared by the class. Each test feeds server messages with TownFixture.Receive, runs
 * frames, clicks or sends UI messages, then checks labels, manager state and the requests the
 * fixture saw sent. Singletons and windows outlive a single test, so some tests destroy a window
 * first to make the next open rebuild it. OpenItemUpFromEquip and OpenTitles build the starting
 * state that several tests share.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static CliProto;
using static HeaderProto;

// J24: the role window (its worn items, score, gem merge, upgrade, forge and gem set) and the titles: the list from the
// server is sorted into the manager, the title window shows it and its use button sends the request.
public class RoleTests : IClassFixture<TownFixture>
{
	/// <summary>
	/// The class fixture, kept so tests can ask through ServerGot which requests the client sent.
	/// </summary>
	readonly TownFixture m_Town;

	/// <summary>
	/// xUnit creates a new RoleTests for each test but passes the same fixture, so NewTest runs
	/// before every test on shared state.
	/// </summary>
	public RoleTests(TownFixture town)
	{
		m_Town = town;
		town.NewTest();
	}

	/// <summary>
	/// A stack of one: uid is the instance id that icons report as itemId, and tid is the template,
	/// which picks things like the icon (1001 shows item_sword in the first test).
	/// </summary>
	static SXITEM Item(ulong uid, int tid)
	{
		SXITEM item = new SXITEM();
		item.m_UID = uid;
		item.m_TID = tid;
		item.m_CT = 1;
		return item;
	}

	// 角色界面打开时穿着的装备显示在各自的格子里(武器0, 衣服2), 经验条显示升级所需经验(levelexp)
	[Fact]
	public void RoleWnd_Opens_ShowsWornItemsInTheirSlots()
	{
		// Worn items go in the first two entries, and m_ItemCount is set to match them.
		SC_ROLE_EQUIP_NTF equip = new SC_ROLE_EQUIP_NTF();
		equip.m_Items.m_ItemCount = 2;
		equip.m_Items.m_Items[0] = Item(11, 1001);
		equip.m_Items.m_Items[1] = Item(12, 1002);
		TownFixture.Receive(equip);

		// Hiding, then showing, makes the open path run in this test even if an earlier test left
		// the window open.
		Singleton<sdUICharacter>.Instance.HideRoleWnd();
		Singleton<sdUICharacter>.Instance.ShowRoleWnd();
		TownFixture.Frames();

		Assert.Empty(PlayerLoop.Exceptions);
		GameObject wnd = Singleton<sdUICharacter>.Instance.GetRoleWnd();
		// Bag cells share the icon type, so only equipment slots are kept, ordered by index so
		// that slots[i] is slot i; the window has 10 of them.
		sdItemIcon_1[] slots = wnd.GetComponentsInChildren<sdItemIcon_1>(true).Where(i => i.panelType == PanelType.Panel_Equip).OrderBy(i => i.index).ToArray();
		Assert.Equal(10, slots.Length);
		Assert.Equal(new ulong[] { 11, 12 }, new[] { slots[0].itemId, slots[2].itemId });
		Assert.Equal("item_sword", slots[0].icon.spriteName);
		Assert.Equal("item_cloth", slots[2].icon.spriteName);
		// The expected text is "/ " plus level times 100; for example, level 5 gives "/ 500".
		Assert.Equal("/ " + Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level * 100, wnd.transform.FindChild("maxExp").GetComponent<UILabel>().text);
	}

	// 服务器发来的角色数据(不在此的属性照旧)
	static SC_SELF_BASE_PRO RoleData()
	{
		// Copies the main character's identity (id, name, level, jobs) so the message keeps the
		// same role; callers set only the fields under test, and the rest stay at their defaults.
		sdPlayerProperty old = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp;
		return new SC_SELF_BASE_PRO { m_DBID = old.DBID, m_Name = TownFixture.Name(old.Name), m_Level = old.Level, m_BaseJob = (byte)old.BaseJob, m_Job = old.Job };
	}

	// 角色界面的战斗力是服务器发来的角色总攻击力(TotalAttack)
	[Fact]
	public void RoleWnd_Score_IsTheRolesTotalAttack()
	{
		SC_SELF_BASE_PRO pro = RoleData();
		// Attack, defense and HP are set beside the total so the check shows the score is the 4321
		// total and not a figure built from these.
		pro.m_AtkDmgMin = 100;
		pro.m_AtkDmgMax = 140;
		pro.m_Def = 60;
		pro.m_MaxHP = 900;
		pro.m_TotalAttack = 4321;
		TownFixture.Receive(pro);
		// 界面初次打开时算战斗力
		UnityEngine.Object.Destroy(Singleton<sdUICharacter>.Instance.GetRoleWnd());
		// Object.Destroy takes effect at the end of the frame, so a frame must pass before
		// ShowRoleWnd builds a fresh window that computes its score on first open.
		TownFixture.Frames();

		Singleton<sdUICharacter>.Instance.ShowRoleWnd();
		TownFixture.Frames();
		// The expected text is the configured "Score" display string, a space, then 4321.
		Assert.Equal(sdConfDataMgr.Instance().GetShowStr("Score") + " 4321", Singleton<sdUICharacter>.Instance.GetProperty("Score")["value"]);
	}

	// 宝石合成: 5颗1级宝石, 花费取自 gemlevel(没钱时标红); 有钱后合成, 结果显示合成出的2级宝石
	[Fact]
	public void GemMerge_CostFromTable_SentWithMoney_ShowsGemMade()
	{
		// Uid 21 is a stack of five of template 6101, the gems to merge; uid 22 holds three of
		// template 2001.
		TownFixture.ReceiveBag(new SXITEM { m_UID = 21, m_TID = 6101, m_CT = 5 }, new SXITEM { m_UID = 22, m_TID = 2001, m_CT = 3 });
		TownFixture.Receive(RoleData());
		Singleton<sdUICharacter>.Instance.ShowRoleWnd(true);
		TownFixture.Frames();
		// 道具提示的合成按钮
		Singleton<sdUICharacter>.Instance.GetRoleWnd().SendMessage("ShowGemMergeFromTip", 21UL);
		TownFixture.Frames();
		Transform panel = GameObject.Find("gemSynPanelWnd(Clone)/RightUI").transform;
		Assert.Equal(21UL, panel.FindChild("item0").GetComponent<sdItemIcon_1>().itemId);
		string red = sdConfDataMgr.Instance().GetColorHex(Color.red);
		// The cost of 100 carries the red color tag because RoleData leaves m_NonMoney at 0.
		Assert.Equal("[" + red + "]100", panel.FindChild("money1/label_money").GetComponent<UILabel>().text);

		SC_SELF_BASE_PRO pro = RoleData();
		// 1000 covers the cost of 100, so the merge button now sends the request.
		pro.m_NonMoney = 1000;
		TownFixture.Receive(pro);
		TownFixture.Click(panel.FindChild("btn_merge").gameObject);
		Assert.True(m_Town.ServerGot("CS_ROLE_HOLE_MERGE2_REQ"));
		SC_ROLE_HOLE_MERGE2_ACK ack = new SC_ROLE_HOLE_MERGE2_ACK();
		// Two drops come back, and the result slot is expected to show the 6102 gem, not the 2001
		// item.
		ack.m_Drops.m_Count = 2;
		ack.m_Drops.m_List[0] = new SDropInfo { m_TemplateID = 6102, m_Count = 1 };
		ack.m_Drops.m_List[1] = new SDropInfo { m_TemplateID = 2001, m_Count = 1 };
		TownFixture.Receive(ack);
		Assert.Equal(6102UL, panel.FindChild("item1").GetComponent<sdItemIcon_1>().itemId);
		Assert.Equal("item_gem_str2", panel.FindChild("item1/icon").GetComponent<UISprite>().spriteName);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// 穿着新手長劍(7701, +0), 背包里 20 颗强化石, 1 级, 1000 金; 点装备格打开强化页
	static Transform OpenItemUpFromEquip()
	{
		SC_ROLE_EQUIP_NTF equip = new SC_ROLE_EQUIP_NTF();
		equip.m_Items.m_ItemCount = 1;
		equip.m_Items.m_Items[0] = Item(7701, 1001);
		TownFixture.Receive(equip);
		TownFixture.ReceiveBag(new SXITEM { m_UID = 7702, m_TID = 500, m_CT = 20 });
		SC_SELF_BASE_PRO pro = RoleData();
		pro.m_Level = 1;
		pro.m_NonMoney = 1000;
		TownFixture.Receive(pro);
		Singleton<sdUICharacter>.Instance.ShowRoleWnd();
		TownFixture.Frames();
		Transform wnd = Singleton<sdUICharacter>.Instance.GetRoleWnd().transform;
		// Clicking weapon slot 0 selects 7701 for the upgrade page that the callers then read
		// through wnd.
		TownFixture.Click(wnd.FindChild("background/bg2/avatarbg/equipPanel/equip0").gameObject);
		return wnd;
	}

	// 强化页显示 itemup 的花费(1级: 100 金, 10 颗石头); 强化到最大发出请求, 强化到角色等级(+1)的回应显示成功飘字, 停止连续强化, 再按一次又能发出
	[Fact]
	public void ItemUp_FromEquipIcon_ShowsCost_AnswerShowsSuccess_NextPressSends()
	{
		Transform wnd = OpenItemUpFromEquip();
		Assert.Equal("100", TownFixture.Label("RoleWnd(Clone)/background/upPanel/itemUpPanel/money"));
		// The stone label shows the 20 held in green, then the 10 required.
		Assert.Equal("[00ff00]20 [ffffff]/ 10", TownFixture.Label("RoleWnd(Clone)/background/upPanel/itemUpPanel/stone"));
		// With 1000 money and 20 stones, the press sends the request with no confirmation.
		wnd.SendMessage("OnItemUpMax");
		Assert.True(m_Town.ServerGot("CS_ROLE_ITEMUP_RPT"));

		// The item is now at +1, which equals the role's level 1, so the next single upgrade asks
		// first.
		TownFixture.Receive(new SC_ROLE_ITEMUP_NTF { m_ItemUUID = 7701, m_CurUp = 1, m_OK = 1 });
		// Forty frames give the floating text time to spawn; the money label then shows the next
		// level's cost of 200.
		TownFixture.Frames(40);
		Assert.Equal("[00ff00]最小攻擊+2", wnd.FindChild("pop1(Clone)").GetComponent<UILabel>().text);
		Assert.Equal("200", TownFixture.Label("RoleWnd(Clone)/background/upPanel/itemUpPanel/money"));
		// 已到角色等级: 确认后发出
		wnd.SendMessage("OnItemUpOnce");
		// The request goes out only after the box is confirmed, and it is the second upgrade
		// request of the test.
		MsgBox().ClickOk();
		Assert.True(m_Town.ServerGot("CS_ROLE_ITEMUP_RPT", 2));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// 镶嵌宝石任务(条件6)的"前往"打开角色界面的镶嵌页
	[Fact]
	public void MissionGo_GemTask_OpensGemPage()
	{
		SC_MAIN_TASK_LIST_NTF list = new SC_MAIN_TASK_LIST_NTF();
		list.m_TaskCount = 1;
		// Task 202 gives its goto button the name ButtonGoto202, which the click path below relies
		// on.
		list.m_MainTasksInfos[0] = new SMainTaskInfo { m_MainTaskID = 202 };
		TownFixture.Receive(list);
		Singleton<MissionPanel2>.Instance.OpenPanel();
		TownFixture.Frames();
		TownFixture.Click(Singleton<MissionPanel2>.Instance.m_goWndRoot.transform.FindChild("NormalMission/MissionView/PanelGrid/Item_0/ButtonGoto202").gameObject);
		Transform wnd = Singleton<sdUICharacter>.Instance.GetRoleWnd().transform;
		// The gem set page is shown, the upgrade page is hidden, and the gem radio button is
		// active.
		Assert.True(wnd.FindChild("background/upPanel/gemSetPanel").gameObject.activeSelf);
		Assert.False(wnd.FindChild("background/upPanel/itemUpPanel").gameObject.activeSelf);
		Assert.True(wnd.FindChild("gemRadioBtn").GetComponent<sdRadioButton>().isActive);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// 打造: 新手長劍按配方(formula)打造成精鋼長劍, 回应后打造成功面板显示战斗力的变化
	[Fact]
	public void Forge_Answer_ShowsSuccessPanel()
	{
		Transform wnd = OpenItemUpFromEquip();
		// Forging works on the item selected by OpenItemUpFromEquip: the first message opens the
		// forge page and the second sends the request.
		wnd.SendMessage("ShowItemMake");
		wnd.SendMessage("OnItemMake");
		Assert.True(m_Town.ServerGot("CS_ROLE_PROD_REQ"));
		// The forged item keeps uid 7701 with template 1004 and arrives before the ack, so the
		// success panel compares the scores 12 and 25.
		TownFixture.Receive(new SC_ROLE_EQUIP_SINGLE_ENTER_NTF { m_Item = Item(7701, 1004) });
		SC_ROLE_PROD_ACK ack = new SC_ROLE_PROD_ACK();
		ack.m_Items.m_ItemCount = 1;
		ack.m_Items.m_Items[0] = Item(7701, 1004);
		TownFixture.Receive(ack);
		TownFixture.Frames(40);
		Assert.Equal("戰鬥力: 12 → [00ff00]25", TownFixture.Label("RoleWnd(Clone)/background/upPanel/makeSuccessPanel/score"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// 镶嵌宝石的回应: 播放那个孔的特效, 结束时提示镶嵌成功
	[Fact]
	public void GemOn_Answer_ShowsSuccess()
	{
		OpenItemUpFromEquip();
		SC_ROLE_HOLE_ON_ACK ack = new SC_ROLE_HOLE_ON_ACK();
		// Only the item and gem uids are set; the forty frames let the hole effect finish before
		// the message is checked.
		ack.m_Hole.m_ItemUUID = 7701;
		ack.m_Hole.m_OtherUUID = 21;
		TownFixture.Receive(ack);
		TownFixture.Frames(40);
		Assert.Contains("寶石鑲嵌成功", TownFixture.MsgLines());
		Assert.Empty(PlayerLoop.Exceptions);
	}

	/// <summary>
	/// Status values as the asserts use them: 2 is earned and in use, 1 is earned, 0 is not earned.
	/// </summary>
	static STitleInfo Title(int id, byte status)
	{
		STitleInfo info = new STitleInfo();
		info.m_TitleID = id;
		info.m_Status = status;
		return info;
	}

	[Fact]
	public void Titles_FromServer_ShowInWindow_UseSendsRequest()
	{
		ReceiveTitles();
		sdRoleTitleMgr mgr = Singleton<sdRoleTitleMgr>.Instance;
		// Title 1 has status 2, so it becomes the manager's current title and the one the main
		// character wears.
		Assert.Equal(1, mgr.curUsedId);
		Assert.Equal(1, Singleton<sdGlobalDatabase>.Instance.mainChar.TitleID);
		Assert.Equal(new[] { 1, 2 }, mgr.obTitleIconList.Select(t => t.iTitleId).OrderBy(i => i));
		Assert.Equal(new[] { 3 }, mgr.unObTitleIconList.Select(t => t.iTitleId));

		Singleton<sdUICharacter>.Instance.ShowRoleTitleWnd(true);
		TownFixture.Frames();
		Assert.Empty(PlayerLoop.Exceptions);
		sdRoleTitleWnd wnd = Singleton<sdUICharacter>.Instance.roleTitleWnd.GetComponent<sdRoleTitleWnd>();
		Assert.Equal("一代宗師", wnd.m_UnObtTitleList.Values.Cast<sdUIRoleTitleIcon>().Single().TitleName);
		Assert.Equal(2, wnd.m_ObtTitleList.Count);
		// The window opens with title 2 selected among the earned titles, since it sorts to the
		// top row.
		Assert.Equal(2, mgr.curObtSelectId);

		// 点一行选中它(详情显示它), 再点回称号2
		sdUIRoleTitleIcon[] rows = wnd.m_ObtTitleList.Values.Cast<sdUIRoleTitleIcon>().OrderBy(t => t.TitleId).ToArray();
		TownFixture.Click(rows[0].gameObject);
		Assert.Equal(1, mgr.curObtSelectId);
		Assert.Equal("初出茅廬", wnd.m_RoleTitleInfo.transform.FindChild("lbLine1").GetComponent<UILabel>().text);
		TownFixture.Click(rows[1].gameObject);
		Assert.Equal(2, mgr.curObtSelectId);
		// 称号2的加成 (buff 200: 属性2 Dex +30) 以属性的显示名列出
		Assert.Equal("[00ff00]敏捷+30", wnd.m_RoleTitleFtr.transform.FindChild("lbLine1").GetComponent<UILabel>().text);

		// 换成选中的称号: 先确认取消旧称号, 再发请求
		GameObject use = wnd.m_RoleTitleInfo.transform.parent.FindChild("btnTitle").gameObject;
		use.GetComponent<sdRoleTitleUseButton>();
		use.SendMessage("OnClick");
		TownFixture.Frames();
		// The box shown before the request is the shared message box.
		sdMsgBox box = Singleton<sdUICharacter>.Instance.GetMsgBox();
		Assert.Equal("使用新的稱號將取消舊稱號，是否使用？", box.txt.GetComponent<UILabel>().text);
		box.ClickOk();
		TownFixture.Frames();
		Assert.True(m_Town.ServerGot("CS_TITLE_INSTALL_REQ"));
	}

	// 称号 1(1级), 2(2级) 已获得, 3 未获得
	static void ReceiveTitles()
	{
		SC_TITLE_TITLE_LIST_NTF list = new SC_TITLE_TITLE_LIST_NTF();
		// The count of 3 matches the three entries filled below it.
		list.m_TitleList.m_Count = 3;
		list.m_TitleList.m_TitleInfo[0] = Title(1, 2);
		list.m_TitleList.m_TitleInfo[1] = Title(2, 1);
		list.m_TitleList.m_TitleInfo[2] = Title(3, 0);
		TownFixture.Receive(list);
	}

	// 称号界面没打开过(此类别的用例打开过就先卸掉): 服务器收回正在用的称号1, 角色不再戴它
	[Fact]
	public void Titles_InUseTakenBack_WithTheWindowNeverOpened_TheRoleWearsNone()
	{
		// The window is destroyed before the list arrives, so the title update is handled with no
		// window at all.
		UnityEngine.Object.Destroy(Singleton<sdUICharacter>.Instance.roleTitleWnd);
		ReceiveTitles();
		Assert.Equal(1, Singleton<sdGlobalDatabase>.Instance.mainChar.TitleID);
		// Status 1 means earned but no longer in use, so the role's TitleID drops to -1.
		TownFixture.Receive(new SC_TITLE_UPDATE_NTF { m_Title = Title(1, 1) });
		Assert.Equal(-1, Singleton<sdGlobalDatabase>.Instance.mainChar.TitleID);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// 收到称号 1, 2, 3 后打开称号界面
	static sdRoleTitleWnd OpenTitles()
	{
		ReceiveTitles();
		Singleton<sdUICharacter>.Instance.ShowRoleTitleWnd(true);
		TownFixture.Frames();
		return Singleton<sdUICharacter>.Instance.roleTitleWnd.GetComponent<sdRoleTitleWnd>();
	}

	// 已获得的称号从上到下按等级排: 称号2在上
	[Fact]
	public void Titles_RowsTopDownByRank()
	{
		sdRoleTitleWnd wnd = OpenTitles();
		// Sorting by descending y gives the rows top-down; rows with TitleId 0 are unused rows in
		// the window.
		int[] shown = wnd.m_ObtTitleList.Values.Cast<sdUIRoleTitleIcon>().Where(t => t.TitleId != 0).OrderByDescending(t => t.transform.localPosition.y).Select(t => t.TitleId).ToArray();
		Assert.Equal(new[] { 2, 1 }, shown);
	}

	// 三个称号都未获得: 未获得的称号从上到下按列表排, 选中最上面一个
	[Fact]
	public void Titles_UnearnedRowsTopDown_FirstSelected()
	{
		SC_TITLE_TITLE_LIST_NTF list = new SC_TITLE_TITLE_LIST_NTF();
		list.m_TitleList.m_Count = 3;
		for (int i = 0; i < 3; i++)
			list.m_TitleList.m_TitleInfo[i] = Title(i + 1, 0);
		TownFixture.Receive(list);
		Singleton<sdUICharacter>.Instance.ShowRoleTitleWnd(true);
		TownFixture.Frames();
		sdRoleTitleWnd wnd = Singleton<sdUICharacter>.Instance.roleTitleWnd.GetComponent<sdRoleTitleWnd>();
		// The manager's own order of unearned titles is the order the rows must show.
		int[] order = Singleton<sdRoleTitleMgr>.Instance.unObTitleIconList.Select(t => t.iTitleId).ToArray();
		int[] shown = wnd.m_UnObtTitleList.Values.Cast<sdUIRoleTitleIcon>().Where(t => t.TitleId != 0).OrderByDescending(t => t.transform.localPosition.y).Select(t => t.TitleId).ToArray();
		// 窗口多出的行会留给后面的用例: 销毁窗口, 下次打开重新加载
		UnityEngine.Object.Destroy(wnd.gameObject);
		TownFixture.Frames();
		Assert.Equal(3, order.Length);
		Assert.Equal(order, shown);
		Assert.Equal(order[0], Singleton<sdRoleTitleMgr>.Instance.curUnObtSelectId);
	}

	// 选了有加成的称号2, 再选没有加成的称号3: 称号2的加成不再显示
	[Fact]
	public void Titles_TitleWithoutBonus_HidesPreviousBonus()
	{
		sdRoleTitleWnd wnd = OpenTitles();
		// Title 2 has a bonus, so its first bonus line is shown; selecting unearned title 3 must
		// hide that same line.
		TownFixture.Click(wnd.m_ObtTitleList.Values.Cast<sdUIRoleTitleIcon>().Single(t => t.TitleId == 2).gameObject);
		Transform line1 = wnd.m_RoleTitleFtr.transform.FindChild("lbLine1");
		Assert.True(line1.gameObject.activeSelf);
		TownFixture.Click(wnd.m_UnObtTitleList.Values.Cast<sdUIRoleTitleIcon>().Single(t => t.TitleId == 3).gameObject);
		Assert.Equal(3, Singleton<sdRoleTitleMgr>.Instance.curUnObtSelectId);
		Assert.False(line1.gameObject.activeSelf);
	}

	// 没选装备时按"强化到最大": 提示先选装备
	[Fact]
	public void ItemUpMax_NothingSelected_AsksForAnItem()
	{
		Singleton<sdUICharacter>.Instance.ShowRoleWnd();
		TownFixture.Frames();
		// Clears any item a previous test selected (OpenItemUpFromEquip selects 7701), so nothing
		// is selected.
		Singleton<sdGameItemMgr>.Instance.upItem = null;
		Singleton<sdUICharacter>.Instance.GetRoleWnd().SendMessage("OnItemUpMax");
		Assert.Contains("請選擇要強化的裝備", TownFixture.MsgLines());
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void TitleUse_Refused_ShowsReason()
	{
		SC_TITLE_INSTALL_ACK ack = new SC_TITLE_INSTALL_ACK();
		// A non-zero result for title 3 is the refusal whose reason is shown.
		ack.m_Result = 1;
		ack.m_TitleID = 3;
		TownFixture.Receive(ack);
		Assert.Contains("您還未達成使用條件！", TownFixture.MsgLines());
	}

	static sdMsgBox MsgBox()
	{
		// The role window, the title window and the expert window all confirm through this one
		// box.
		return Singleton<sdUICharacter>.Instance.GetMsgBox();
	}

	// 专精: 已学的专精(101, 被动怒气1级, 显示下一级的价格)可以遗忘(重置), 钱不够时提示充值; 水晶不够学不了新专精(102)
	[Fact]
	public void Expert_LearnedOneIsReset_ThenTooLittleCashOrCrystal_Refused()
	{
		SC_USER_SKILLS_NTF skills = new SC_USER_SKILLS_NTF();
		skills.m_ArcaneCrystalCount = 5;
		// Expert 11001 is current, and the check expects it as ActiveIndex 101; 5 crystals are
		// held.
		skills.m_CurExpertSkillID = 11001;
		skills.m_Count = 3;
		skills.m_SkillsInfo[0] = new SSkillInfo { m_SkillID = 10101 };
		skills.m_SkillsInfo[1] = new SSkillInfo { m_SkillID = 11001 };
		skills.m_SkillsInfo[2] = new SSkillInfo { m_SkillID = 11101 };
		TownFixture.Receive(skills);
		Assert.Equal(101, Singleton<sdGameSkillMgr>.Instance.ActiveIndex);

		Singleton<sdUICharacter>.Instance.OnForgetExpertSkill();
		TownFixture.Frames();
		GameObject wnd = GameObject.Find("sdExpertWnd(Clone)");
		wnd.SendMessage("OnTab1");
		Assert.Equal("狂怒專精", wnd.transform.FindChild("skillName").GetComponent<UILabel>().text);
		Assert.Equal("1 / 5", wnd.transform.FindChild("passive1Level").GetComponent<UILabel>().text);
		Assert.Equal("4", wnd.transform.FindChild("passive1Price").GetComponent<UILabel>().text);

		wnd.SendMessage("OnForget");
		// The first forget is shown as costing 0; confirming sends the reset.
		Assert.StartsWith("遺忘需要花費[FFEE00]0[-]", MsgBox().txt.GetComponent<UILabel>().text);
		MsgBox().ClickOk();
		TownFixture.Frames();
		Assert.True(m_Town.ServerGot("CS_RESET_ARCAN_SKILL_REQ"));
		SC_RESET_ARCAN_SKILL_ACK reset = new SC_RESET_ARCAN_SKILL_ACK();
		reset.m_ExpertSkillID = 11001;
		// The ack raises the crystals to 8 and sets m_ResetCT to 1, which makes the next forget
		// cost diamonds.
		reset.m_ArcaneCrystalCount = 8;
		reset.m_ResetCT = 1;
		TownFixture.Receive(reset);
		Assert.Equal(8, Singleton<sdGameSkillMgr>.Instance.ACCount);

		// 第二次遗忘要 50 钻石, 角色没有
		wnd.SendMessage("OnForget");
		MsgBox().ClickOk();
		Assert.Equal("您的鑽石不足，是否前往充值？", MsgBox().txt.GetComponent<UILabel>().text);

		// 守护专精要 10 个水晶, 只有 8 个
		wnd.SendMessage("OnTab2");
		// With 8 crystals against the 10 needed, choosing this expert is refused with a message.
		wnd.SendMessage("SetExpertID");
		Assert.Contains("靈魂水晶不足", TownFixture.MsgLines());
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// 服务器发来新的角色数据(1级升到10级, 属性提高): 主角取新属性, 领奖提示关闭时弹出升级面板, 显示主属性/攻击/防御/生命的增加
	[Fact]
	public void LevelUp_FromServerRoleData_PanelShowsGains()
	{
		// Clears exceptions left by earlier tests, so the final check covers only this test.
		PlayerLoop.Exceptions.Clear();
		sdPlayerProperty old = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp;
		SC_SELF_BASE_PRO pro = new SC_SELF_BASE_PRO();
		pro.m_DBID = old.DBID;
		pro.m_Name = TownFixture.Name(old.Name);
		pro.m_Level = old.Level + 9;
		pro.m_BaseJob = (byte)old.BaseJob;
		pro.m_Job = old.Job;
		// All four main stats rise by 12, so the panel shows +12 whatever the job's main stat is.
		pro.m_Str = old.Str + 12;
		pro.m_Int = old.Int + 12;
		pro.m_Dex = old.Dex + 12;
		pro.m_Fai = old.Fai + 12;
		// The attack gain shown is the mean of the two raises: (30 + 50) / 2 = 40.
		pro.m_AtkDmgMin = old.AtkDmgMin + 30;
		pro.m_AtkDmgMax = old.AtkDmgMax + 50;
		pro.m_Def = old.Def + 7;
		pro.m_MaxHP = old.MaxHP + 200;
		TownFixture.Receive(pro);
		Assert.Equal(old.Level + 9, Singleton<sdGlobalDatabase>.Instance.mainChar.Level);
		// The level-up panel waits while hasLvUp is set; closing the reward tip clears it and
		// shows the panel.
		Assert.True(Singleton<sdUICharacter>.Instance.hasLvUp);

		// 领奖提示 (两件物品) 关闭时
		GetItemTips tips = Singleton<GetItemTips>.Instance;
		tips.Init("領取成功：", new[] { new GetItemTips.ItemInfo(1001, 1, ulong.MaxValue), new GetItemTips.ItemInfo(1002, 2, ulong.MaxValue) }, 2);
		tips.OpenPanel(false);
		TownFixture.Frames();
		TownFixture.Click(GameObject.Find("GetItemTips(Clone)/ButtonConfirm"));
		Assert.False(Singleton<sdUICharacter>.Instance.hasLvUp);
		// Single also checks that exactly one level-up panel exists.
		sdLevelUpPanel panel = UnityEngine.Object.FindObjectsOfType<sdLevelUpPanel>().Single();
		Assert.True(panel.gameObject.activeSelf);
		Assert.Equal("+12", panel.mainPro.text);
		Assert.Equal("+40", panel.attPro.text);
		Assert.Equal("+7", panel.defPro.text);
		string y = sdConfDataMgr.Instance().GetColorHex(Color.yellow), w = sdConfDataMgr.Instance().GetColorHex(Color.white);
		// Old and new levels, each as a yellow "Lv." followed by the white number.
		Assert.Equal(string.Format("[{0}]Lv.[{1}]{2}  >>  [{0}]Lv.[{1}]{3}", y, w, old.Level, old.Level + 9), panel.lvChange.text);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// 打开背包页, 点这件物品的格子(如玩家), 取提示里的按钮
	static GameObject BagItemTipButton(ulong uid, string button)
	{
		Singleton<sdUICharacter>.Instance.ShowRoleWnd(true);
		TownFixture.Frames();
		// The click goes to the bag cell holding this uid, as a player's would, so the tip opens
		// for that item.
		sdItemIcon_1 cell = Singleton<sdUICharacter>.Instance.GetRoleWnd().GetComponentsInChildren<sdItemIcon_1>(true).First(i => i.panelType == PanelType.Panel_Bag && i.itemId == uid);
		TownFixture.Click(cell.gameObject);
		// The button is looked up by name under the tip window; the caller checks the other button
		// through the parent.
		return Singleton<sdUICharacter>.Instance.GetTipWnd().transform.FindChild(button).gameObject;
	}

	// 背包里的試煉戰斧: 提示显示它的名字, 只有装备按钮, 按下发出装备请求
	[Fact]
	public void BagEquipment_TipEquipButton_SendsEquip()
	{
		// Both tests receive the same bag: 7721 is equipment (template 1003) and 7722 a potion
		// (template 2002).
		TownFixture.ReceiveBag(Item(7721, 1003), Item(7722, 2002));
		GameObject equip = BagItemTipButton(7721, "btnEquip");
		Assert.Equal("試煉戰斧", Singleton<sdUICharacter>.Instance.GetTipWnd().GetComponent<sdTipWnd_2>().txtName.GetComponent<UILabel>().text);
		// The equipment's tip hides the use button.
		Assert.False(equip.transform.parent.FindChild("btnUse").gameObject.activeSelf);
		TownFixture.Click(equip);
		Assert.True(m_Town.ServerGot("CS_ROLE_EQUIP_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// 背包里的回復藥水(能用): 提示的使用按钮发出使用请求; 它不是装备, 没有装备按钮
	[Fact]
	public void BagPotion_TipUseButton_SendsUse()
	{
		TownFixture.ReceiveBag(Item(7721, 1003), Item(7722, 2002));
		GameObject use = BagItemTipButton(7722, "btnUse");
		// The potion's tip hides the equip button.
		Assert.False(use.transform.parent.FindChild("btnEquip").gameObject.activeSelf);
		TownFixture.Click(use);
		Assert.True(m_Town.ServerGot("CS_ROLE_USEITEM_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}
}
