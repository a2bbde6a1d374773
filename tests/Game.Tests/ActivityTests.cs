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

	static void Click(Transform button)
	{
		button.gameObject.SendMessage("OnClick");
		TownFixture.Frames();
	}

	// A second in the town (the activities open by server time), the town's activity button opens the activity centre; the login award's tasks arrive; its row lists them.
	static Transform OpenLoginAward()
	{
		PlayerLoop.RunSeconds(1.1f);
		Singleton<sdUICharacter>.Instance.GetTownUI().transform.FindChild("MainCity/Btn_Act").GetComponent<sdRoleWndButton>().OnClick();
		TownFixture.Frames();
		TownFixture.Receive(Task(5001, 1));
		TownFixture.Receive(Task(5002, 1));
		Click(Window("Sprite_left_bg/Scroll View/item0"));
		return Window("Sprite_right_task/Scroll View");
	}

	[Fact]
	public void ActivityCentre_ShowsTheTasksThatArrive_AndClaimsAFinishedOne()
	{
		Transform tasks = OpenLoginAward();
		Assert.Equal("登入有禮", Window("Sprite_middle_bg/title_bg/Label_title").GetComponent<UILabel>().text);
		Assert.Equal("角色達到1級[00FF00]  (1/1)", tasks.FindChild("item0/Label_name").GetComponent<UILabel>().text);
		Assert.StartsWith("角色達到10級", tasks.FindChild("item1/Label_name").GetComponent<UILabel>().text);

		Click(tasks.FindChild("item0/btn_get"));
		Assert.True(m_Town.ServerGot("CS_GET_MAIN_TASK_REWARD_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void UnfinishedTask_IsNotClaimed()
	{
		Transform tasks = OpenLoginAward();
		int requests = m_Town.Server.Output.Split("CS_GET_MAIN_TASK_REWARD_REQ").Length;

		Click(tasks.FindChild("item1/btn_get"));

		Assert.Contains("還未達成領取條件", Singleton<sdUICharacter>.Instance.UIRoot.GetComponentsInChildren<sdMsgLine>().Select(l => l.txt.text));
		Assert.Equal(requests, m_Town.Server.Output.Split("CS_GET_MAIN_TASK_REWARD_REQ").Length);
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
		Assert.Equal(new[] { 1028, 1015 }, icons.Select(i => i.m_iActID));

		icons[1].SendMessage("OnClick");
		TownFixture.Frames();
		GameObject wnd = GameObject.Find("sdFirstChargeWnd(Clone)");
		Assert.NotNull(wnd);
		Assert.Equal(3701ul, wnd.transform.FindChild("first/$item0").GetComponent<sdItemIcon_1>().itemId);

		TownFixture.Receive(new SC_VIP_FIRST_PAY_GIFT_NTF { m_CanGetGift = 2 });
		Assert.Equal(new[] { 1028 }, ShownIcons().Select(i => i.m_iActID));
	}
}
