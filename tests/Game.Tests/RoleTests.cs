using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static CliProto;
using static HeaderProto;

// J24: the role window (its property score and the items from sdGameItemMgr) and the titles: the list from the
// server is sorted into the manager, the title window shows it and its use button sends the request.
public class RoleTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public RoleTests(TownFixture town)
	{
		m_Town = town;
		town.NewTest();
	}

	static SXITEM Item(ulong uid, int tid)
	{
		SXITEM item = new SXITEM();
		item.m_UID = uid;
		item.m_TID = tid;
		item.m_CT = 1;
		return item;
	}

	[Fact]
	public void RoleWnd_Opens_WithScoreAndServerItems()
	{
		SC_ROLE_EQUIP_NTF equip = new SC_ROLE_EQUIP_NTF();
		equip.m_Items.m_ItemCount = 2;
		equip.m_Items.m_Items[0] = Item(11, 1001);
		equip.m_Items.m_Items[1] = Item(12, 1002);
		TownFixture.Receive(equip);

		Singleton<sdUICharacter>.Instance.ShowRoleWnd();
		TownFixture.Frames();

		Assert.Empty(PlayerLoop.Exceptions);
		Assert.True(Singleton<sdUICharacter>.Instance.GetRoleWnd().activeSelf);
		sdPlayerProperty prop = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp;
		int score = (prop.AtkDmgMin + prop.AtkDmgMax) / 2 + prop.Def + prop.MaxHP / 10;
		Assert.True(score > 0);
		Assert.Equal(sdConfDataMgr.Instance().GetShowStr("Score") + " " + score, Singleton<sdUICharacter>.Instance.GetProperty("Score")["value"]);
		Assert.Equal(new ulong[] { 11, 12 }, Singleton<sdGameItemMgr>.Instance.GetAllEquipItems().Select(i => i.instanceID).OrderBy(i => i));
	}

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
		SC_TITLE_TITLE_LIST_NTF list = new SC_TITLE_TITLE_LIST_NTF();
		list.m_TitleList.m_Count = 3;
		list.m_TitleList.m_TitleInfo[0] = Title(1, 2);
		list.m_TitleList.m_TitleInfo[1] = Title(2, 1);
		list.m_TitleList.m_TitleInfo[2] = Title(3, 0);
		TownFixture.Receive(list);
		sdRoleTitleMgr mgr = Singleton<sdRoleTitleMgr>.Instance;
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
		Assert.Equal(2, mgr.curObtSelectId);

		// 换成选中的称号: 先确认取消旧称号, 再发请求
		GameObject use = wnd.m_RoleTitleInfo.transform.parent.FindChild("btnTitle").gameObject;
		use.GetComponent<sdRoleTitleUseButton>();
		use.SendMessage("OnClick");
		TownFixture.Frames();
		sdMsgBox box = Singleton<sdUICharacter>.Instance.GetMsgBox();
		Assert.Equal("使用新的稱號將取消舊稱號，是否使用？", box.txt.GetComponent<UILabel>().text);
		box.ClickOk();
		TownFixture.Frames();
		Assert.True(m_Town.ServerGot("CS_TITLE_INSTALL_REQ"));
	}

	[Fact]
	public void TitleUse_Refused_ShowsReason()
	{
		SC_TITLE_INSTALL_ACK ack = new SC_TITLE_INSTALL_ACK();
		ack.m_Result = 1;
		ack.m_TitleID = 3;
		TownFixture.Receive(ack);
		Assert.Contains("您還未達成使用條件！", TownFixture.MsgLines());
	}

	static sdMsgBox MsgBox()
	{
		return Singleton<sdUICharacter>.Instance.GetMsgBox();
	}

	// 专精: 已学的专精(101)可以遗忘(重置), 钱不够时提示充值; 水晶不够学不了新专精(102)
	[Fact]
	public void Expert_LearnedOneIsReset_ThenTooLittleCashOrCrystal_Refused()
	{
		SC_USER_SKILLS_NTF skills = new SC_USER_SKILLS_NTF();
		skills.m_ArcaneCrystalCount = 5;
		skills.m_CurExpertSkillID = 11001;
		skills.m_Count = 2;
		skills.m_SkillsInfo[0] = new SSkillInfo { m_SkillID = 10101 };
		skills.m_SkillsInfo[1] = new SSkillInfo { m_SkillID = 11001 };
		TownFixture.Receive(skills);
		Assert.Equal(101, Singleton<sdGameSkillMgr>.Instance.ActiveIndex);

		Singleton<sdUICharacter>.Instance.OnForgetExpertSkill();
		TownFixture.Frames();
		GameObject wnd = GameObject.Find("sdExpertWnd(Clone)");
		wnd.SendMessage("OnTab1");
		Assert.Equal("狂怒專精", wnd.transform.FindChild("skillName").GetComponent<UILabel>().text);
		Assert.Equal("0 / 5", wnd.transform.FindChild("passive1Level").GetComponent<UILabel>().text);

		wnd.SendMessage("OnForget");
		Assert.StartsWith("遺忘需要花費[FFEE00]0[-]", MsgBox().txt.GetComponent<UILabel>().text);
		MsgBox().ClickOk();
		TownFixture.Frames();
		Assert.True(m_Town.ServerGot("CS_RESET_ARCAN_SKILL_REQ"));
		SC_RESET_ARCAN_SKILL_ACK reset = new SC_RESET_ARCAN_SKILL_ACK();
		reset.m_ExpertSkillID = 11001;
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
		wnd.SendMessage("SetExpertID");
		Assert.Contains("靈魂水晶不足", TownFixture.MsgLines());
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// 服务器发来新的角色数据(1级升到10级, 属性提高): 主角取新属性, 领奖提示关闭时弹出升级面板, 显示主属性/攻击/防御/生命的增加
	[Fact]
	public void LevelUp_FromServerRoleData_PanelShowsGains()
	{
		PlayerLoop.Exceptions.Clear();
		sdPlayerProperty old = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp;
		SC_SELF_BASE_PRO pro = new SC_SELF_BASE_PRO();
		pro.m_DBID = old.DBID;
		pro.m_Name = TownFixture.Name(old.Name);
		pro.m_Level = old.Level + 9;
		pro.m_BaseJob = (byte)old.BaseJob;
		pro.m_Job = old.Job;
		pro.m_Str = old.Str + 12;
		pro.m_Int = old.Int + 12;
		pro.m_Dex = old.Dex + 12;
		pro.m_Fai = old.Fai + 12;
		pro.m_AtkDmgMin = old.AtkDmgMin + 30;
		pro.m_AtkDmgMax = old.AtkDmgMax + 50;
		pro.m_Def = old.Def + 7;
		pro.m_MaxHP = old.MaxHP + 200;
		TownFixture.Receive(pro);
		Assert.Equal(old.Level + 9, Singleton<sdGlobalDatabase>.Instance.mainChar.Level);
		Assert.True(Singleton<sdUICharacter>.Instance.hasLvUp);

		// 领奖提示 (两件物品) 关闭时
		GetItemTips tips = Singleton<GetItemTips>.Instance;
		tips.Init("領取成功：", new[] { new GetItemTips.ItemInfo(1001, 1, ulong.MaxValue), new GetItemTips.ItemInfo(1002, 2, ulong.MaxValue) }, 2);
		tips.OpenPanel(false);
		TownFixture.Frames();
		TownFixture.Click(GameObject.Find("GetItemTips(Clone)/ButtonConfirm"));
		Assert.False(Singleton<sdUICharacter>.Instance.hasLvUp);
		sdLevelUpPanel panel = UnityEngine.Object.FindObjectsOfType<sdLevelUpPanel>().Single();
		Assert.True(panel.gameObject.activeSelf);
		Assert.Equal("+12", panel.mainPro.text);
		Assert.Equal("+40", panel.attPro.text);
		Assert.Equal("+7", panel.defPro.text);
		string y = sdConfDataMgr.Instance().GetColorHex(Color.yellow), w = sdConfDataMgr.Instance().GetColorHex(Color.white);
		Assert.Equal(string.Format("[{0}]Lv.[{1}]{2}  >>  [{0}]Lv.[{1}]{3}", y, w, old.Level, old.Level + 9), panel.lvChange.text);
		Assert.Empty(PlayerLoop.Exceptions);
	}
}
