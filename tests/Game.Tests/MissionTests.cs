/*
 * Feeds the mission window a hand-built task list and day-point info through the shared
 * TownFixture. It then reads the window's rows by tab and index and checks the requests its
 * buttons and boxes send. OpenWithTasks is the common setup: the task list is received before the
 * panel opens, and the day-point answer after it. Later messages in a test (progress, claim
 * answers, task removal) go to the open window, which is read again without reopening.
 */
using System;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;
using static CliProto;

// J21: the task list and progress from the server fill the mission window (normal and daily tasks, day points);
// claiming a task and a day-point box send their requests.
public class MissionTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public MissionTests(TownFixture town)
	{
		m_Town = town;
		// Runs before each test on the town shared by the class.
		town.NewTest();
	}

	/// <summary>
	/// Builds one task entry; m_CD00 is the progress count its row shows, so task 201 with 1 reads
	/// (1/3).
	/// </summary>
	static SMainTaskInfo Task(int id, int cd00)
	{
		SMainTaskInfo info = new SMainTaskInfo();
		info.m_MainTaskID = id;
		info.m_CD00 = cd00;
		return info;
	}

	/// <summary>
	/// Returns row index of a tab's grid, in the order the window drew them.
	/// </summary>
	static GameObject Row(string tab, int index)
	{
		return Singleton<MissionPanel2>.Instance.m_goWndRoot.transform.FindChild(tab + "/MissionView/PanelGrid/Item_" + index).gameObject;
	}

	/// <summary>
	/// Tasks 201 (progress 1), 301 (progress 0) and 302 (progress 1); curDP sets the day points,
	/// and gift 2 is marked as already claimed.
	/// </summary>
	static void OpenWithTasks(int curDP)
	{
		SC_MAIN_TASK_LIST_NTF list = new SC_MAIN_TASK_LIST_NTF();
		list.m_TaskCount = 3;
		list.m_MainTasksInfos[0] = Task(201, 1);
		list.m_MainTasksInfos[1] = Task(301, 0);
		list.m_MainTasksInfos[2] = Task(302, 1);
		TownFixture.Receive(list);
		Singleton<MissionPanel2>.Instance.OpenPanel();
		TownFixture.Frames();
		SC_DP_ALL_INFO_ACK points = new SC_DP_ALL_INFO_ACK();
		points.m_CurDP = curDP;
		points.m_GotGiftNum = 1;
		points.m_GotGifts[0] = 2;
		TownFixture.Receive(points);
	}

	[Fact]
	public void TaskList_ShowsTasksAndPoints_ClaimsSendRequests()
	{
		OpenWithTasks(60);
		Assert.Equal("討伐野狼", Row("NormalMission", 0).transform.FindChild("Title").GetComponent<UILabel>().text);
		Assert.Equal("完成3次副本[FFFFFF]  (1/3)", Row("NormalMission", 0).transform.FindChild("Desc2").GetComponent<UILabel>().text);
		// 日常: 可领的(301)排在进行中的(302)前面, 显示活跃度
		Assert.Equal("每日簽到", Row("EverydayMission", 0).transform.FindChild("Title").GetComponent<UILabel>().text);
		Assert.Equal("活躍度: 10", Row("EverydayMission", 0).transform.FindChild("Activeness").GetComponent<UILabel>().text);
		Assert.Equal("完成2次副本[FFFFFF]  (1/2)", Row("EverydayMission", 1).transform.FindChild("Desc2").GetComponent<UILabel>().text);
		Assert.Equal("60", Singleton<MissionPanel2>.Instance.m_goWndRoot.transform.FindChild("BottomFrame/pointInfo/points").GetComponent<UILabel>().text);

		SC_MAIN_TASK_INFO_NTF progress = new SC_MAIN_TASK_INFO_NTF();
		// Progress 3 brings task 201 to 3 of 3 and shows its claim button ButtonGet201.
		progress.m_MainTasksInfo = Task(201, 3);
		TownFixture.Receive(progress);
		GameObject get = Row("NormalMission", 0).transform.FindChild("ButtonGet201").gameObject;
		Assert.True(get.activeSelf);
		get.SendMessage("OnClick");
		TownFixture.Frames();
		Assert.True(m_Town.ServerGot("CS_GET_MAIN_TASK_REWARD_REQ"));

		Singleton<MissionPanel2>.Instance.m_goWndRoot.transform.FindChild("BottomFrame/boxes/box1").gameObject.SendMessage("OnClick");
		TownFixture.Frames();
		Assert.True(m_Town.ServerGot("CS_GIFT_RECEIVE_DP_REQ"));
		SC_GIFT_RECEIVE_DP_ACK ack = new SC_GIFT_RECEIVE_DP_ACK();
		ack.m_Result = 1;
		ack.m_GiftID = 1;
		// A successful answer for gift 1 appends it after the already claimed gift 2.
		TownFixture.Receive(ack);
		Assert.Equal(new[] { 2, 1 }, Singleton<MissionPanel2>.Instance.mGotDayPointRewardIDs);

		SC_REMOVE_MAIN_TASK_NTF removed = new SC_REMOVE_MAIN_TASK_NTF();
		removed.m_MainTaskID = 201;
		// Removing task 201 opens the item tips with its reward 3604 first.
		TownFixture.Receive(removed);
		Assert.True(Singleton<GetItemTips>.Instance.IsOpen());
		Assert.Equal(3604, Singleton<GetItemTips>.Instance._itemInfos[0].m_itemId);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void DayPointBox_WithTooFewPointsOrClaimed_OnlyPreviews_AndFailedAckSaysSo()
	{
		OpenWithTasks(30);
		int sent = m_Town.ServerCount("CS_GIFT_RECEIVE_DP_REQ");
		Transform boxes = Singleton<MissionPanel2>.Instance.m_goWndRoot.transform.FindChild("BottomFrame/boxes");
		// With 30 points box3 is out of reach and box2 was already claimed, so both clicks only
		// preview and box2 reports it is claimed.
		boxes.FindChild("box3").gameObject.SendMessage("OnClick");
		boxes.FindChild("box2").gameObject.SendMessage("OnClick");
		TownFixture.Frames();
		Assert.Equal(3602, sdMissionMsg.iDayPointGetItemTID[1]);
		Assert.Contains("已領取", TownFixture.MsgLines());

		SC_GIFT_RECEIVE_DP_ACK ack = new SC_GIFT_RECEIVE_DP_ACK();
		ack.m_Result = 0;
		ack.m_GiftID = 3;
		// A failed answer (m_Result 0) for gift 3 shows the not-enough-points message and leaves 3
		// out of the claimed list.
		TownFixture.Receive(ack);
		Assert.Contains("活躍度不足", TownFixture.MsgLines());
		Assert.DoesNotContain(3, Singleton<MissionPanel2>.Instance.mGotDayPointRewardIDs);
		// The wait gives any late request time to reach the server before the count is compared
		// with the one taken at the start.
		Thread.Sleep(200);
		Assert.Equal(sent, m_Town.ServerCount("CS_GIFT_RECEIVE_DP_REQ"));
	}

	// J28 剧情对话: 前往任务先放开场对话(5001 的两句), 点对话窗显示下一句, 最后一句之后才去任务目标
	[Fact]
	public void GotoTask_PlaysItsDialogueLines_TheLastTapGoesOn()
	{
		OpenWithTasks(0);
		// Reset so the last check sees the target set by this dialogue, not a value left by an
		// earlier test.
		sdRoleWndButton.ms_iTargetNpc = 0;
		GameObject go = Row("NormalMission", 0).transform.FindChild("ButtonGoto201").gameObject;
		go.SendMessage("OnClick");
		TownFixture.Frames();
		GameObject dialogue = GameObject.Find("MovieDialogueWnd(Clone)");
		Assert.Equal("野狼又來騷擾村子了", TownFixture.Label("MovieDialogueWnd(Clone)/content"));

		TownFixture.Click(dialogue);
		Assert.Equal("請你去副本裡消滅牠們", TownFixture.Label("MovieDialogueWnd(Clone)/content"));
		Assert.Equal(0, sdRoleWndButton.ms_iTargetNpc);
		// The tap past the last line closes the window and only then sets the target.
		TownFixture.Click(dialogue);
		Assert.True(GameObject.Find("MovieDialogueWnd(Clone)") == null);
		Assert.Equal(MissionPanel2.ms_base + 201, sdRoleWndButton.ms_iTargetNpc);
		Assert.Empty(PlayerLoop.Exceptions);
	}
}
