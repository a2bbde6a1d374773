/*
 * Drives the friend and referee features through the shared town fixture. Each test fills server
 * messages with plain field values and hands them to TownFixture.Receive. It then checks the
 * singleton managers, the labels of the windows it opened, and which requests reached the
 * fixture's server, found by counting message names in its output. Counts are often taken as a
 * baseline first, because the fixture and its output are shared by every test in the class.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;
using static HeaderProto;

// J25 friends and referee: the friend list arriving fills sdFriendMgr and the team window's friend rows (sdFriendIcon);
// the town's player menu adds a friend; search results page on dragging to the end (sdFriDragPanel); the referee window
// searches and binds a recommender and shows the awards the server's referral info holds (sdRefereeAwardItem).
public class FriendTests : IClassFixture<TownFixture>
{
	/// <summary>
	/// The class fixture shared by all tests here; kept so tests can read the server output the
	/// fixture records.
	/// </summary>
	readonly TownFixture m_Town;

	public FriendTests(TownFixture town)
	{
		m_Town = town;
		// xUnit builds a new instance of this class for each test but keeps one fixture, so
		// NewTest runs once before every test.
		town.NewTest();
	}

	/// <summary>
	/// Builds a friend-list entry whose attack is 1000 times its level. For level 35 that gives
	/// 35000, the figure the team row is expected to show.
	/// </summary>
	static SSimpleFriendInfo Friend(ulong id, string name, ushort level, bool online)
	{
		SSimpleFriendInfo f = new SSimpleFriendInfo();
		f.m_RoleDBID = id;
		f.m_Name = Encoding.UTF8.GetBytes(name);
		f.m_Level = level;
		f.m_Attack = 1000u * level;
		// The online flag is a byte, 1 for online and 0 for offline.
		f.m_IsOnline = (byte)(online ? 1 : 0);
		return f;
	}

	/// <summary>
	/// Builds a search or add-friend result. Only id and name vary; the level is always 12.
	/// </summary>
	static SFriendInfo Found(ulong id, string name)
	{
		SFriendInfo f = new SFriendInfo();
		f.m_RoleDBID = id;
		f.m_Name = Encoding.UTF8.GetBytes(name);
		f.m_Level = 12;
		return f;
	}

	// How many requests of that message the server stand-in has read, after waiting up to 2 s for at least `least`.
	int Requests(string name, int least = 0)
	{
		Stopwatch watch = Stopwatch.StartNew();
		int count;
		// Split on " name\n" yields one more piece than there are matches, so two matching lines
		// give three pieces and a count of 2. The leading space keeps CS_QUERY_ROLE_REQ from
		// matching inside CS_RECOMMEND_QUERY_ROLE_REQ, where an underscore precedes it. With least
		// left at 0 the loop ends at once.
		while ((count = m_Town.Server.Output.Split(" " + name + "\n").Length - 1) < least && watch.Elapsed.TotalSeconds < 2)
			Thread.Sleep(20);
		// On timeout the current count is still returned, so the caller's assertion reports the
		// number actually seen.
		return count;
	}

	[Fact]
	public void FriendList_ShowsInTeamInviteRows_AndTownMenuAddsAFriend()
	{
		CliProto.SC_FRIENDS_LIST_NTF list = new CliProto.SC_FRIENDS_LIST_NTF();
		list.m_Info.m_Count = 3;
		list.m_Info.m_List[0] = Friend(8001, "Dora", 20, true);
		list.m_Info.m_List[1] = Friend(8002, "Eve", 35, true);
		// Finn is the one offline friend.
		list.m_Info.m_List[2] = Friend(8003, "Finn", 30, false);
		TownFixture.Receive(list);
		// All three entries are stored in the manager, the offline one included.
		Assert.Equal(3, Singleton<sdFriendMgr>.Instance.GetFriendNum());

		Singleton<sdUICharacter>.Instance.ShowTeamCopyWnd(0);
		TownFixture.Frames();
		sdTeamCopyWnd_1 wnd = Singleton<sdUICharacter>.Instance.GetTeamCopyWnd();
		wnd.OnShowFriInvite();
		sdFriendIcon[] rows = wnd.GetComponentsInChildren<sdFriendIcon>();
		// The expected rows leave out offline Finn and put the higher level first: Eve at 35, then
		// Dora at 20.
		Assert.Equal(new[] { "Lv.35", "Lv.20" }, rows.Select(row => row.lv.text));
		Assert.EndsWith("Eve", rows[0].name.text);
		Assert.Equal("戰鬥力 35000", rows[0].score.text);
		rows[0].OnSendInvite();
		// Right after the invite, the row's button label is expected to read 30.
		Assert.Equal("30", rows[0].btnLbl.text);
		// Waits for the first invite request and expects exactly one.
		Assert.Equal(1, Requests("CS_TEAM_INVITE_REQ", 1));

		List<charInfo> nearby = new List<charInfo> { new charInfo { DBID = 8010, name = "Gus", level = 12 } };
		// The nearby character Gus (DBID 8010) is the player the town menu acts on.
		Singleton<sdUICharacter>.Instance.ShowTownInteraction(true, nearby, 0);
		TownFixture.Frames();
		TownFixture.Click("TownInteraction(Clone)/btn_addfriend");
		Assert.Equal(1, Requests("CS_ADD_FRIEND_REQ", 1));
		CliProto.SC_ADD_FRIEND_ACK added = new CliProto.SC_ADD_FRIEND_ACK();
		added.m_Info.m_Count = 1;
		added.m_Info.m_Friends[0] = Found(8010, "Gus");
		// The ack's m_Result is left at its default of 0, which the client takes as success.
		TownFixture.Receive(added);
		// Three friends from the list plus Gus make 4.
		Assert.Equal(4, Singleton<sdFriendMgr>.Instance.GetFriendNum());
		Assert.True(Singleton<sdFriendMgr>.Instance.IsFriend("Gus"));
		Assert.Equal("添加好友成功！", TownFixture.LastMsgLine());
		// Holds only if nothing threw inside the player loop during the test.
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void RefusedAdd_LeavesTheListAndSaysSo()
	{
		// The count is read first because the shared fixture may already hold friends added by
		// other tests.
		int friends = Singleton<sdFriendMgr>.Instance.GetFriendNum();
		CliProto.SC_ADD_FRIEND_ACK refused = new CliProto.SC_ADD_FRIEND_ACK();
		// A nonzero result of 1 makes the client refuse the add.
		refused.m_Info.m_Result = 1;
		refused.m_Info.m_Count = 1;
		refused.m_Info.m_Friends[0] = Found(8020, "Hal");
		TownFixture.Receive(refused);

		Assert.Equal("添加好友失敗！", TownFixture.LastMsgLine());
		Assert.Equal(friends, Singleton<sdFriendMgr>.Instance.GetFriendNum());
		Assert.False(Singleton<sdFriendMgr>.Instance.IsFriend("Hal"));
	}

	// The friend window's search (its script is not in the project: the test asks for page 0 as its button would) and its
	// result list, dragged to its end; the list's rows are not made, so the scroll bar is put at the end by hand.
	static void DragToEnd(GameObject row)
	{
		// Press, drag, bar at 1 (the end of its range), then release: the release comes last, with
		// the panel already at its end.
		row.SendMessage("OnPress", true);
		row.SendMessage("OnDrag", new Vector2(0f, 500f));
		row.GetComponentInParent<UIDraggablePanel>().verticalScrollBar.value = 1f;
		row.SendMessage("OnPress", false);
	}

	[Fact]
	public void SearchResults_NextPageOnDragToEnd_UntilTheLastPage()
	{
		Singleton<sdUICharacter>.Instance.ShowFriendWnd();
		GameObject panel = GameObject.Find("FriendWnd(Clone)").transform.FindChild("searchPanel/dragpanel").gameObject;
		panel.GetComponent<sdFriDragPanel>();
		GameObject row = panel.transform.FindChild("item0").gameObject;
		row.GetComponent<UIDragScrollView>();
		TownFixture.Frames();
		// The search name is set on the UI singleton before page 0 is requested, as the window's
		// own search button would.
		Singleton<sdUICharacter>.Instance.m_strSearchFriName = "Li";
		sdFriendMsg.notifyQueryRole("Li", 0);
		// The baseline includes searches from earlier tests, so the later checks count only the
		// requests made here.
		int asked = Requests("CS_QUERY_ROLE_REQ", 1);

		CliProto.SC_QUERY_ROLE_ACK page = new CliProto.SC_QUERY_ROLE_ACK();
		// Two pages in total. m_Page keeps its default of 0, so this is the first page.
		page.m_Info.m_TotalPage = 2;
		page.m_Info.m_Count = 2;
		page.m_Info.m_Lists[0] = Found(8101, "Lia");
		page.m_Info.m_Lists[1] = Found(8102, "Lin");
		TownFixture.Receive(page);
		DragToEnd(row);
		// Dragging to the end of page 0 of 2 asks for exactly one more page.
		Assert.Equal(asked + 1, Requests("CS_QUERY_ROLE_REQ", asked + 1));
		// The same message object is reused; now it is page 1, the last of two.
		page.m_Info.m_Page = 1;
		page.m_Info.m_Lists[0] = Found(8103, "Lio");
		page.m_Info.m_Lists[1] = Found(8104, "Liu");
		TownFixture.Receive(page);
		DragToEnd(row);
		// Gives a wrongly sent request time to arrive before the count below, which passes least 0
		// and so does not wait.
		Thread.Sleep(200);

		// Still asked + 1: dragging past the last page sends nothing.
		Assert.Equal(asked + 1, Requests("CS_QUERY_ROLE_REQ"));
		Assert.Equal(1, Singleton<sdFriendMgr>.Instance.curPage);
		// Both pages' names are kept in arrival order, not replaced page by page.
		Assert.Equal(new[] { "Lia", "Lin", "Lio", "Liu" }, Singleton<sdFriendMgr>.Instance.m_SearchList.Select(f => f.name));
		Assert.False(Singleton<sdFriendMgr>.Instance.isReceive);
	}

	[Fact]
	public void RefereeWindow_RefusesEmptyName_SearchesBinds_AndShowsTheBoundAwards()
	{
		// The referral info request must already have been sent before the window is opened.
		Assert.Contains(" CS_RECOMMEND_INFO_REQ\n", m_Town.Server.Output);
		Singleton<sdRefereeMgr>.Instance.OpenPanel();
		TownFixture.Frames();
		CliProto.SC_RECOMMEND_INFO_ACK info = new CliProto.SC_RECOMMEND_INFO_ACK();
		// An empty info ack (no recommender, no tasks) is enough to bring up the window root.
		TownFixture.Receive(info);
		GameObject wnd = Singleton<sdRefereeMgr>.Instance.m_goWndRoot;
		Assert.True(wnd.activeInHierarchy);

		UILabel input = wnd.transform.FindChild("addReferpanel/searchItem/Input/Label").GetComponent<UILabel>();
		// A single space counts as an empty name.
		input.text = " ";
		TownFixture.Click("RefereeSysWnd(Clone)/addReferpanel/searchItem/btn_searchfri");
		Assert.Equal("請輸入要搜索的玩家名字！", TownFixture.MsgBoxText());
		// Least 0 reads the count at once; the refusal sends nothing.
		Assert.Equal(0, Requests("CS_RECOMMEND_QUERY_ROLE_REQ"));

		input.text = "Kim";
		TownFixture.Click("RefereeSysWnd(Clone)/addReferpanel/searchItem/btn_searchfri");
		Assert.Equal(1, Requests("CS_RECOMMEND_QUERY_ROLE_REQ", 1));
		CliProto.SC_RECOMMEND_QUERY_ROLE_ACK found = new CliProto.SC_RECOMMEND_QUERY_ROLE_ACK();
		// DBIdx 55 is the id the bind later records.
		found.m_Info.m_BaseInfo.m_DBIdx = 55;
		found.m_Info.m_BaseInfo.m_Name = Encoding.UTF8.GetBytes("Kim");
		found.m_Info.m_BaseInfo.m_Level = 40;
		found.m_Info.m_BaseInfo.m_Attack = 40000;
		TownFixture.Receive(found);
		Transform card = wnd.transform.FindChild("addReferpanel/friendobj");
		Assert.Equal("Lv.40", card.FindChild("info/lv").GetComponent<UILabel>().text);
		Assert.EndsWith("Kim", card.FindChild("info/name").GetComponent<UILabel>().text);
		TownFixture.Click("RefereeSysWnd(Clone)/addReferpanel/friendobj/btn_cfAddFri");
		Assert.Equal(1, Requests("CS_RECOMMEND_BIND_REQ", 1));
		// Binding stores the found role's DBIdx (55) as the recommended ID.
		Assert.Equal(55, Singleton<sdRefereeMgr>.Instance.m_RoleReCommendedID);

		// The first info object is reused, now naming Kim as the bound recommender with one
		// recommended task and two recommender tasks.
		info.m_Info.m_RecommenderCount = 1;
		info.m_Info.m_RecommenderIds[0] = new SRecommendRole { m_DBIdx = 55, m_Name = Encoding.UTF8.GetBytes("Kim") };
		info.m_Info.m_RecommendedTaskCount = 1;
		info.m_Info.m_RecommendedTasks[0] = new SRecommendTask { m_ID = 3, m_Count = 5 };
		info.m_Info.m_RecommenderTaskCount = 2;
		info.m_Info.m_RecommenderTasks[0] = new SRecommendTask { m_ID = 1, m_Count = 2 };
		info.m_Info.m_RecommenderTasks[1] = new SRecommendTask { m_ID = 2, m_Count = 2 };
		TownFixture.Receive(info);

		sdRefereeMgr mgr = Singleton<sdRefereeMgr>.Instance;
		// The list holds the recommender tasks in the order sent: IDs 1 then 2.
		Assert.Equal(new[] { 1, 2 }, mgr.ReferTaskList.Select(task => task.m_ID));
		Assert.False(mgr.m_bShowRoleReferTab);
		Assert.True(mgr.m_bShowRoleReCommendedTab);
		// Once a recommender is bound, the search row is hidden.
		Assert.False(wnd.transform.FindChild("rbLine/SearchReferee").gameObject.activeSelf);
		Assert.Contains("您當前綁定的推薦人為： Kim", wnd.transform.FindChild("Desc").GetComponent<UILabel>().text);
		// Exactly one award row, matching the single recommended task.
		sdRefereeAwardItem award = Assert.Single(wnd.GetComponentsInChildren<sdRefereeAwardItem>());
		Assert.Equal("綁定推薦人後達到20級", award.transform.FindChild("Label_goal").GetComponent<UILabel>().text);
		// Count 5 against a goal of 20 is shown in red markup, with the rest in white.
		Assert.Equal("進度: [ff0000]5[ffffff]/20", award.transform.FindChild("Label_process").GetComponent<UILabel>().text);
		Assert.Empty(PlayerLoop.Exceptions);
	}
}
