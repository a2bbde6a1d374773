using System.Linq;
using UnityEngine;
using Xunit;
using static CliProto;

// J23: the activity centre, the awards, resource retrieve and the town's activity icons.
public class ActivityTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public ActivityTests(TownFixture town)
	{
		m_Town = town;
		town.NewTest();
	}

	static SC_MAIN_TASK_INFO_NTF Task(int id, int cd00)
	{
		SC_MAIN_TASK_INFO_NTF ntf = new SC_MAIN_TASK_INFO_NTF();
		ntf.m_MainTasksInfo.m_MainTaskID = id;
		ntf.m_MainTasksInfo.m_CD00 = cd00;
		return ntf;
	}

	static Transform Window(string path)
	{
		return Singleton<ActivityOnline>.Instance.activityOnlineWnd.transform.FindChild(path);
	}

	// A second in the town (the activities open by server time), the town's activity button opens the activity centre; the login award's tasks arrive; its row lists them.
	static Transform OpenLoginAward()
	{
		PlayerLoop.RunSeconds(1.1f);
		Singleton<sdUICharacter>.Instance.GetTownUI().transform.FindChild("MainCity/Btn_Act").GetComponent<sdRoleWndButton>().OnClick();
		TownFixture.Frames();
		TownFixture.Receive(Task(5001, 1));
		TownFixture.Receive(Task(5002, 1));
		TownFixture.Click(Window("Sprite_left_bg/Scroll View/item0").gameObject);
		return Window("Sprite_right_task/Scroll View");
	}

	[Fact]
	public void ActivityCentre_ShowsTheTasksThatArrive_AndClaimsAFinishedOne()
	{
		Transform tasks = OpenLoginAward();
		Assert.Equal("登入有禮", Window("Sprite_middle_bg/title_bg/Label_title").GetComponent<UILabel>().text);
		Assert.Equal("角色達到1級[00FF00]  (1/1)", tasks.FindChild("item0/Label_name").GetComponent<UILabel>().text);
		Assert.StartsWith("角色達到10級", tasks.FindChild("item1/Label_name").GetComponent<UILabel>().text);

		TownFixture.Click(tasks.FindChild("item0/btn_get").gameObject);
		Assert.True(m_Town.ServerGot("CS_GET_MAIN_TASK_REWARD_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void UnfinishedTask_IsNotClaimed()
	{
		Transform tasks = OpenLoginAward();
		int requests = m_Town.Server.Output.Split("CS_GET_MAIN_TASK_REWARD_REQ").Length;

		TownFixture.Click(tasks.FindChild("item1/btn_get").gameObject);

		Assert.Contains("還未達成領取條件", TownFixture.MsgLines());
		Assert.Equal(requests, m_Town.Server.Output.Split("CS_GET_MAIN_TASK_REWARD_REQ").Length);
	}

	// The task list at login holds the main quest and a fund's task: the fund task goes to the activity centre, which makes it claimable.
	[Fact]
	public void TaskListAtLogin_MakesTheFundTaskClaimable()
	{
		SC_MAIN_TASK_LIST_NTF list = new SC_MAIN_TASK_LIST_NTF();
		list.m_TaskCount = 2;
		list.m_MainTasksInfos[0] = new SMainTaskInfo { m_MainTaskID = 1 };
		list.m_MainTasksInfos[1] = new SMainTaskInfo { m_MainTaskID = 4101 };
		TownFixture.Receive(list);
		MissionPanel2.MissionInfo fund = ((System.Collections.Generic.List<MissionPanel2.MissionInfo>)Singleton<ActivityOnline>.Instance.Maintask[ActivityOnline.ms_fundTaskType]).Single(t => t.missionId == 4101);
		Assert.True(fund.isActive);
		Assert.False(fund.bFinished);
	}

	// The town checks its activity icons every two seconds of real time.
	static sdUIActHintIcon[] ShownIcons()
	{
		System.Threading.Thread.Sleep(2100);
		TownFixture.Frames(1);
		return Singleton<sdUICharacter>.Instance.GetTownUI().GetComponent<sdTown>().Btn_ActIcon.Where(i => i.activeSelf).Select(i => i.GetComponent<sdUIActHintIcon>()).ToArray();
	}

	[Fact]
	public void TownIcons_ShowTheFirstChargeGiftUntilItIsTaken_AndOpenItsWindow()
	{
		TownFixture.Receive(new SC_VIP_FIRST_PAY_GIFT_NTF { m_CanGetGift = 1 });
		sdUIActHintIcon[] icons = ShownIcons();
		Assert.Equal(1028, icons[0].m_iActID);
		Assert.Equal(1015, icons.Last().m_iActID);

		icons.Last().SendMessage("OnClick");
		TownFixture.Frames();
		GameObject wnd = GameObject.Find("sdFirstChargeWnd(Clone)");
		Assert.NotNull(wnd);
		Assert.Equal(3701ul, wnd.transform.FindChild("first/$item0").GetComponent<sdItemIcon_1>().itemId);

		TownFixture.Receive(new SC_VIP_FIRST_PAY_GIFT_NTF { m_CanGetGift = 2 });
		Assert.DoesNotContain(1015, ShownIcons().Select(i => i.m_iActID));
	}

	// The new-server award's days (activity 100): the first can be taken, the other two not yet.
	[Fact]
	public void NewServerAward_OpensFromItsTownIcon_ShowsItsDays_AndClaimsTheOneReached()
	{
		TownFixture.Receive(Task(10001, 1));
		TownFixture.Receive(Task(10002, 0));
		TownFixture.Receive(Task(10003, 0));
		ShownIcons().First(i => i.m_iActID == 1013).SendMessage("OnClick");
		TownFixture.Frames();
		Transform days = GameObject.Find("NewServerAwardWnd(Clone)").transform.FindChild("Scroll View");
		Assert.Equal(3602ul, days.FindChild("item1/reward0").GetComponent<sdItemIcon_1>().itemId);
		Assert.Equal(new[] { "xf4", "xf5", "xf7" }, Enumerable.Range(0, 3).Select(i => days.FindChild("item" + i + "/btn_get/word").GetComponent<UISprite>().spriteName));

		TownFixture.Click(days.FindChild("item1/btn_get").gameObject);
		Assert.Equal("還未達成領取條件", TownFixture.LastMsgLine());
		TownFixture.Click(days.FindChild("item0/btn_get").gameObject);
		Assert.True(m_Town.ServerGot("CS_GET_MAIN_TASK_REWARD_REQ"));

		TownFixture.Receive(new SC_REMOVE_MAIN_TASK_NTF { m_MainTaskID = 10001 });
		Assert.True(days.FindChild("item0/Sprite_bought").gameObject.activeSelf);
		Assert.False(days.FindChild("item0/btn_get").gameObject.activeSelf);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// The panel's row showing that kind of reward (the rows' order is the Hashtable's).
	static Transform Row(System.Collections.Hashtable rows, ResourceRetrieveItemType type)
	{
		return rows.Values.Cast<ResourceRetrieveItem>().Single(r => r.gameObject.activeSelf && r.m_ItemType == type).transform;
	}

	// The town opened the resource retrieve panel on arriving; the missed rewards arrive: experience, and reputation free and for diamonds.
	[Fact]
	public void ResourceRetrieve_ShowsTheMissedRewards_AndClaimsTheFreeOnes_TheAwardWindowShowsThem()
	{
		TownFixture.Receive(new SC_OL_REWARDS_INFO_ACK { m_Exp = 5000, m_FreeRepute = 100, m_BuyRepute = 200, m_PVPBuyRewardCost = 50 });
		Transform panel = Singleton<ResourceRetrieveMsg>.Instance.m_goWndRoot.transform;
		Assert.True(panel.gameObject.activeSelf);
		System.Collections.Hashtable rows = panel.GetComponent<ResourceRetrievePanel>().m_ItemList;
		Assert.Equal("[FFFFFF]獲取未完成日常任務[2DFF12]50%[FFFFFF]的經驗補償", Row(rows, ResourceRetrieveItemType.Item_Exp).FindChild("Title").GetComponent<UILabel>().text);
		Assert.Equal("[FFFFFF]獲取未完成競技場[2DFF12]50%[FFFFFF]的聲望補償", Row(rows, ResourceRetrieveItemType.Item_reputation).FindChild("Title").GetComponent<UILabel>().text);

		TownFixture.Click(Row(rows, ResourceRetrieveItemType.Item_reputation).FindChild("btn_diamondget").gameObject);
		Assert.Equal("鑽石不足！", TownFixture.LastMsgLine());

		TownFixture.Click(Row(rows, ResourceRetrieveItemType.Item_Exp).FindChild("btn_baseget").gameObject);
		Assert.True(m_Town.ServerGot("CS_OL_GET_REWARDS_REQ"));
		TownFixture.Receive(new SC_OL_GET_REWARDS_ACK { m_Type = (int)HeaderProto.EGetOLRewardType.EGetOLRewardType_FreeExp });
		Assert.Equal(5000, Singleton<GetItemTips>.Instance._itemInfos[0].m_itemNum);
		Assert.True(Row(rows, ResourceRetrieveItemType.Item_Exp).FindChild("Sprite_basebought").gameObject.activeSelf);
		// The award window shows what was claimed (items 300 and 114 of the item table) one by one.
		PlayerLoop.RunSeconds(0.5f);
		Assert.Equal("經驗", Singleton<GetItemTips>.Instance.m_goWndRoot.transform.FindChild("items/Item_0/ItemName").GetComponent<UILabel>().text);
		TownFixture.Click(Row(rows, ResourceRetrieveItemType.Item_reputation).FindChild("btn_baseget").gameObject);
		Assert.True(m_Town.ServerGot("CS_OL_GET_REWARDS_REQ", 2));
		TownFixture.Receive(new SC_OL_GET_REWARDS_ACK { m_Type = (int)HeaderProto.EGetOLRewardType.EGetOLRewardType_FreePVP });
		PlayerLoop.RunSeconds(0.5f);
		Assert.Equal("聲望", Singleton<GetItemTips>.Instance.m_goWndRoot.transform.FindChild("items/Item_0/ItemName").GetComponent<UILabel>().text);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// Asked as the town asks on arriving, the panel lists the missed rewards from the top in the server's order.
	[Fact]
	public void ResourceRetrieve_ListsTheMissedRewardsFromTheTop_InTheirOrder()
	{
		sdActorMsg.Send_CSID_OL_EXPREWARD_INFO_REQ();
		TownFixture.Receive(new SC_OL_REWARDS_INFO_ACK { m_Exp = 5000, m_FreeRepute = 100 });
		System.Collections.Hashtable rows = Singleton<ResourceRetrieveMsg>.Instance.m_goWndRoot.GetComponent<ResourceRetrievePanel>().m_ItemList;
		ResourceRetrieveItemType[] shown = rows.Values.Cast<ResourceRetrieveItem>().OrderByDescending(r => r.transform.localPosition.y).Select(r => r.m_ItemType).ToArray();
		Assert.Equal(new[] { ResourceRetrieveItemType.Item_Exp, ResourceRetrieveItemType.Item_reputation }, shown.Take(2));
	}

	// Buying all back shows each soul stone bought: only the second (3605) or only the first (3600).
	[Theory]
	[InlineData(0, 4, 3605)]
	[InlineData(4, 0, 3600)]
	public void ResourceRetrieve_BuyAll_ShowsTheSoulStoneBought(int buy1, int buy2, int shown)
	{
		TownFixture.Receive(new SC_OL_REWARDS_INFO_ACK { m_PTReward1ID = 3600, m_PTReward2ID = 3605, m_PTBuyReward1 = buy1, m_PTBuyReward2 = buy2 });
		TownFixture.Receive(new SC_OL_GET_REWARDS_ACK { m_Type = (int)HeaderProto.EGetOLRewardType.EGetOLRewardType_BuyAll });
		Assert.Equal(new[] { shown }, Singleton<GetItemTips>.Instance._itemInfos.Select(i => i.m_itemId));
		Assert.Equal(4, Singleton<GetItemTips>.Instance._itemInfos[0].m_itemNum);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// The guild world boss fled: the server's result comes back; the award message box tells how the fight ended and its OK opens the results.
	[Fact]
	public void AwardMsgDlg_TellsHowTheBossFightEnded_AndItsOkOpensTheResults()
	{
		TownFixture.Receive(new SC_GUILD_WB_RUN_NTF());
		SC_GUILD_WB_RESULT_ACK result = new SC_GUILD_WB_RESULT_ACK();
		for (int i = 0; i < result.m_Info.m_Guildlist.Length; i++)
			result.m_Info.m_Guildlist[i] = new HeaderProto.SGuildWBInfo { m_Id = (ulong)i + 1, m_Dmg = 1000 - i };
		TownFixture.Receive(result);
		GameObject dlg = Singleton<sdUICharacter>.Instance.awardMsgDlg;
		Assert.StartsWith("[00FF00]時間到了，魔王已經逃跑！[FFFF00]", dlg.GetComponent<sdAwardMsgDlg>().m_text.GetComponent<UILabel>().text);

		// The prefab's OK button carries the same script, which forwards its click to the box (on the placeholder it is there on demand).
		Transform ok = dlg.transform.FindChild("btnAmsgOk");
		ok.GetComponent<sdAwardMsgDlg>();
		TownFixture.Click(ok.gameObject);
		Assert.False(dlg.activeSelf);
		Assert.True(Singleton<sdUICharacter>.Instance.GetJiesuanWnd().activeSelf);
		Assert.Equal(1f, sdTime.timeScale);
	}

	// The world boss was killed by others: the fight's damage is reported, and the server's result ends the fight with the award message box.
	[Fact]
	public void WorldBossKilledByOthers_TheResultShowsTheEndOfTheFight()
	{
		TownFixture.Receive(new SC_WB_KILLED_NTF());
		Assert.True(m_Town.ServerGot("CS_WB_RESULT_REQ"));
		SC_WB_RESULT_ACK result = new SC_WB_RESULT_ACK();
		for (int i = 0; i < result.m_Info.m_Atklist.Length; i++)
			result.m_Info.m_Atklist[i] = new HeaderProto.WBAtkInfo { m_Id = (ulong)i + 1, m_Dmg = 1000 - i };
		TownFixture.Receive(result);
		GameObject dlg = Singleton<sdUICharacter>.Instance.awardMsgDlg;
		Assert.True(dlg.activeSelf);
		Assert.StartsWith("[00FF00]前方傳來戰報，魔王已經被殺！[FFFF00]", dlg.GetComponent<sdAwardMsgDlg>().m_text.GetComponent<UILabel>().text);
	}

	// The PVP centre's activity cards, as the activity centre's button opens it: the arena is open every day with its attempts left, the chaos battle waits for level 35.
	[Fact]
	public void ActCards_ShowTheirActivities_AndALockedOneRefusesTheClick()
	{
		Singleton<PvpCenterPanel>.Instance.OpenPanel();
		TownFixture.Frames();
		Transform cards = Singleton<PvpCenterPanel>.Instance.m_goWndRoot.transform.FindChild("Panel/PanelFrame");
		sdUIActCard arena = cards.FindChild("btn_Arena").GetComponent<sdUIActCard>();
		Assert.Equal("競技場", arena.name.GetComponent<UILabel>().text);
		Assert.Equal("每天開放", arena.time.GetComponent<UILabel>().text);
		Assert.Equal("3/6", arena.canplay2.GetComponent<UILabel>().text);
		sdUIActCard chaos = cards.FindChild("btn_DeadOrAlive").GetComponent<sdUIActCard>();
		Assert.Equal("35級開放", chaos.time.GetComponent<UILabel>().text);

		TownFixture.Click(chaos.gameObject);
		Assert.Equal("您還未達到參加該活動的等級！", TownFixture.LastMsgLine());
		TownFixture.Click(arena.gameObject);
		Assert.True(m_Town.ServerGot("CS_SELF_PVP_PRO_REQ"));
	}
}
