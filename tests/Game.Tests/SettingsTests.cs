/*
 * Drives the town's settings windows, the rename box, the message tip, the web view, the opening
 * movie, the system buttons and the timed notice through the shared TownFixture. Tests open
 * windows through sdUICharacter and press buttons with SendMessage("OnClick") or
 * TownFixture.Click. They feed server packets with TownFixture.Receive and then check labels,
 * PlayerPrefs, the request names the fake server got and PlayerLoop.Exceptions. Timed behaviour is
 * driven by running a frame count, computed as seconds divided by PlayerLoop.FrameTime.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static CliProto;
using static HeaderProto;

// J28: the settings window (lines from the server, the camera setting kept), the input box (rename), the message
// tip's countdown and the web view opened on the address the code builds.
public class SettingsTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public SettingsTests(TownFixture town)
	{
		m_Town = town;
		// xUnit builds a new SettingsTests for every test, so NewTest runs before each test while
		// the fixture itself stays shared.
		town.NewTest();
	}

	[Fact]
	public void ConfigWnd_ShowsServerLines_ChoosesOne_AndKeepsCameraSetting()
	{
		// Hiding before showing makes the open step run even if an earlier test left the window
		// shown; that opening is what must send the line request checked below.
		Singleton<sdUICharacter>.Instance.ShowConfigWnd(false);
		Singleton<sdUICharacter>.Instance.ShowConfigWnd(true);
		TownFixture.Frames();
		Assert.True(m_Town.ServerGot("CG_GET_LINE_INFO_REQ"));

		GC_GET_LINE_INFO_ACK ack = new GC_GET_LINE_INFO_ACK();
		ack.m_SceneLineInfos.m_Count = 3;
		for (uint i = 0; i < 3; i++)
		{
			SInstanceLineInfo line = new SInstanceLineInfo();
			line.m_LineID = i;
			line.m_InstanceID = i == 1 ? Singleton<sdGlobalDatabase>.Instance.SceneId : 900 + i;
			ack.m_SceneLineInfos.m_LineInfo[i] = line;
		}
		TownFixture.Receive(ack);
		sdLineBtn[] lines = GameObject.Find("ConfigWnd(Clone)").GetComponentsInChildren<sdLineBtn>();
		// Buttons are labelled ID+1, so ID 1 shows as 2線; the labels are sorted so the children's
		// order does not matter.
		Assert.Equal(new[] { "1線", "2線", "3線" }, lines.Select(l => l.text.text).OrderBy(t => t));
		// m_iCurLine is 2 because the current instance sits on line ID 1, shown as 2線.
		Assert.Equal(2, Singleton<sdUICharacter>.Instance.m_iCurLine);
		// 3線 is not the current line, so pressing it asks for confirmation instead of switching at
		// once.
		lines.First(l => l.text.text == "3線").SendMessage("OnClick");
		Assert.Equal("確定要切換線路嗎？", TownFixture.MsgBoxText());

		GameObject angle = GameObject.Find("ConfigWnd(Clone)").transform.FindChild("btn_anglemode").gameObject;
		angle.GetComponent<ConfigWndBtn>();
		// Each click flips the stored camera setting: the first stores "1" and shows sprite sj2,
		// the second returns it to "0".
		angle.SendMessage("OnClick");
		Assert.Equal("1", PlayerPrefs.GetString("setting_CFG_Camera"));
		Assert.Equal("sj2", angle.GetComponentInChildren<UISprite>().spriteName);
		angle.SendMessage("OnClick");
		Assert.Equal("0", PlayerPrefs.GetString("setting_CFG_Camera"));
		// Any exception the player loop recorded during the clicks fails the test here.
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void ConfigWnd_ChoosingCurrentLine_OnlySaysSo()
	{
		Singleton<sdUICharacter>.Instance.ShowConfigWnd(true);
		GC_GET_LINE_INFO_ACK ack = new GC_GET_LINE_INFO_ACK();
		ack.m_SceneLineInfos.m_Count = 2;
		for (uint i = 0; i < 2; i++)
		{
			SInstanceLineInfo line = new SInstanceLineInfo();
			line.m_LineID = i;
			// Here the current instance is on line ID 0, so the current button is 1線.
			line.m_InstanceID = i == 0 ? Singleton<sdGlobalDatabase>.Instance.SceneId : 900 + i;
			ack.m_SceneLineInfos.m_LineInfo[i] = line;
		}
		TownFixture.Receive(ack);
		sdLineBtn current = GameObject.Find("ConfigWnd(Clone)").GetComponentsInChildren<sdLineBtn>().First(l => l.text.text == "1線");
		current.SendMessage("OnClick");
		// Contains is used because other message lines may be on screen.
		Assert.Contains("您已在此線路", TownFixture.MsgLines());
	}

	// 换线: 所在的线是进场景时服务器给的场景实例(1); 选 3 线确认后请求服务器换线, 回复后重进主城, 3 线成为所在的线
	[Fact]
	public void ConfigWnd_OtherLine_SwitchedByTheServer_BecomesCurrent()
	{
		Func<string, sdLineBtn> lineOf = delegate(string name)
		{
			Singleton<sdUICharacter>.Instance.ShowConfigWnd(true);
			GC_GET_LINE_INFO_ACK ack = new GC_GET_LINE_INFO_ACK();
			ack.m_SceneLineInfos.m_Count = 3;
			for (uint i = 0; i < 3; i++)
				ack.m_SceneLineInfos.m_LineInfo[i] = new SInstanceLineInfo { m_LineID = i, m_InstanceID = i + 1 };
			TownFixture.Receive(ack);
			return GameObject.Find("ConfigWnd(Clone)").GetComponentsInChildren<sdLineBtn>().First(l => l.text.text == name);
		};
		// btn_3 marks the current line; before the switch it sits on 1線, which holds instance 1.
		Assert.Equal("btn_3", lineOf("1線").back.spriteName);
		TownFixture.Click(lineOf("3線").gameObject);
		Singleton<sdUICharacter>.Instance.GetMsgBox().ClickOk();
		Assert.True(m_Town.ServerGot("GSPKG_SWITCHSCENE_REQ"));
		// The sleep lets the fake server's reply to the switch request arrive before Frames
		// processes it and the town reloads.
		System.Threading.Thread.Sleep(200);
		TownFixture.Frames();
		Program.ShowTownUI();
		Assert.Equal("$MainCity", Application.loadedLevelName);
		Assert.True(Singleton<sdUICharacter>.Instance.GetTownUI().activeSelf);
		// After the reload the current-line sprite has moved to 3線.
		Assert.Equal("btn_3", lineOf("3線").back.spriteName);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void InputBox_Rename_SendsTypedName_EmptyRefused()
	{
		SC_ROLE_BAG_NTF bag = new SC_ROLE_BAG_NTF();
		bag.m_Items.m_ItemCount = 2;
		// One rename card (count 1) plus an unrelated item, so the rename box counts 1/1.
		bag.m_Items.m_Items[0] = new SXITEM { m_UID = 21, m_TID = InputBoxWnd.ms_renameItemID, m_CT = 1 };
		bag.m_Items.m_Items[1] = new SXITEM { m_UID = 22, m_TID = 2001, m_CT = 5 };
		TownFixture.Receive(bag);
		Singleton<sdUICharacter>.Instance.ShowRoleWnd();
		TownFixture.Frames();
		TownFixture.Click("RoleWnd(Clone)/background/bg2/proppanel/dragpanel/toppanel/lb_namedes/Sprite_rename");
		Assert.Equal("[ffffff]需要改名卡：[00ff00]1/1 ", TownFixture.Label("InputBox_prefab(Clone)/Panel_Create/Label_count"));

		UIInput input = GameObject.Find("InputBox_prefab(Clone)/Panel_Create/Input").GetComponent<UIInput>();
		// Confirming with the input still empty is refused with a message box and sends nothing.
		TownFixture.Click("InputBox_prefab(Clone)/Panel_Create/btn_confirm");
		Assert.Equal("新名字不能為空！", TownFixture.MsgBoxText());

		input.value = "新名字";
		TownFixture.Click("InputBox_prefab(Clone)/Panel_Create/btn_confirm");
		// A typed name only brings a confirmation box quoting it; the rename request goes out
		// after OK.
		Assert.Equal("勇士！您確認要改名為[00ff00]【新名字】[ffffff]嗎？", TownFixture.MsgBoxText());
		Singleton<sdUICharacter>.Instance.GetMsgBox().ClickOk();
		Assert.True(m_Town.ServerGot("GSPKG_CHANGEROLENAME_REQ"));
	}

	[Fact]
	public void MsgTip_CountsDown_AndClosesAtZero()
	{
		// A 2 second countdown from the current time; one frame lets the tip appear.
		Singleton<sdUICharacter>.Instance.ShowMsgTipWnd(true, 2, Time.time);
		TownFixture.Frames(1);
		GameObject tip = GameObject.Find("sdMsgTipWnd(Clone)");
		Assert.StartsWith("正在復活中，還剩", tip.transform.FindChild("Sprite/Label").GetComponent<UILabel>().text);
		// The cast truncates, so the frames cover at most 2.5 s; the half second past the
		// countdown is margin for the tip to close itself.
		TownFixture.Frames((int)(2.5f / PlayerLoop.FrameTime));
		Assert.False(tip.activeSelf);
	}

	[Fact]
	public void WebView_OpensTheAddressBuiltForTheRole()
	{
		Singleton<sdUICharacter>.Instance.ShowConfigWnd(true);
		TownFixture.Frames();
		GameObject service = GameObject.Find("ConfigWnd(Clone)").transform.FindChild("btn_dorsatix").gameObject;
		service.GetComponent<AccountTW>();
		TownFixture.Click("ConfigWnd(Clone)/btn_dorsatix");
		WebViewObject web = GameObject.Find("WebViewWnd(Clone)").GetComponent<WebViewObject>();
		sdMainChar role = Singleton<sdGlobalDatabase>.Instance.mainChar;
		Assert.True(web.visible);
		// The address tail joins the server id, the role name escaped by Uri.EscapeDataString and
		// the level, so a non-ASCII name must appear percent-encoded.
		Assert.EndsWith("&server=" + SDNetGlobal.serverId + "&name=" + Uri.EscapeDataString(role.Name) + "&lv=" + role.Level, web.url);
	}

	[Fact]
	public void Movie_PlaysItsCaptions_ToTheEnd()
	{
		// 开场动画的场景物体: EyeMovie 和它的 MobileMovieTexture(5 秒的片子), 字幕是 data/caption.txt
		GameObject scene = PlayerLoop.CreateSceneObject("EyeMovie");
		EyeMovie movie = scene.AddComponent<EyeMovie>();
		scene.GetComponent<OBDAVIA.MobileMovieTexture>().Duration = 5f;
		// After 0.3 s the view is shown with the first caption.
		TownFixture.Frames((int)(0.3f / PlayerLoop.FrameTime));
		Assert.True(movie.ViewObject.activeSelf);
		Assert.Equal("很久很久以前", movie.m_captionLabel.text);
		// About 2.3 s in, the caption has moved on while the 5 s movie still runs.
		TownFixture.Frames((int)(2f / PlayerLoop.FrameTime));
		Assert.Equal("英雄踏上旅途", movie.m_captionLabel.text);
		Assert.False(movie.IsFinished);
		// About 8.8 s in total, well past the 5 s duration, so the movie has ended and hidden its
		// view.
		TownFixture.Frames((int)(6.5f / PlayerLoop.FrameTime));
		Assert.True(movie.IsFinished);
		Assert.False(movie.ViewObject.activeSelf);
		// The created scene object is destroyed so it stops running in later tests on the same
		// fixture.
		UnityEngine.Object.Destroy(scene);
	}

	[Fact]
	public void SystemButtons_UnlockedAtTheirLevel_LockedOneShowsItsCondition()
	{
		Transform bar = Singleton<sdUICharacter>.Instance.GetTownUI().transform.FindChild("MainCity/rightbottom/bg1");
		sdRoleWndButton act = bar.FindChild("Btn_Act").GetComponent<sdRoleWndButton>();
		sdRoleWndButton guild = bar.FindChild("Btn_Guild").GetComponent<sdRoleWndButton>();
		Assert.False(act.mSystemLock);
		Assert.False(bar.FindChild("Btn_Act/sp_lock").gameObject.activeSelf);
		// The role setting for an unlocked button reads "1".
		Assert.Equal("1", sdConfDataMgr.Instance().GetRoleSetting("Btn_Act"));
		Assert.True(guild.mSystemLock);
		Assert.True(bar.FindChild("Btn_Guild/sp_lock").gameObject.activeSelf);

		TownFixture.Click("$TownUi/MainCity/rightbottom/bg1/Btn_Guild");
		Assert.Contains("15級開放公會", TownFixture.MsgLines());
		GameObject unlock = Singleton<sdUICharacter>.Instance.GetTownUI().GetComponent<sdTown>().SystemUnlockWnd;
		unlock.SetActive(false);	// 进主城时 1 级开放的活动按钮已显示过开启效果

		// 升到 15 级, 回到主城(主城界面重新显示)时公会按钮解锁, 并显示开启效果
		sdPlayerProperty role = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp;
		SC_SELF_BASE_PRO pro = new SC_SELF_BASE_PRO();
		pro.m_DBID = role.DBID;
		// The name is copied as UTF-8 bytes into the packet's name buffer, keeping DBID and name
		// the same so only the level changes.
		System.Text.Encoding.UTF8.GetBytes(role.Name).CopyTo(pro.m_Name, 0);
		pro.m_Level = 15;
		TownFixture.Receive(pro);
		GameObject town = Singleton<sdUICharacter>.Instance.GetTownUI();
		// Toggling the town UI runs its show path again, where the locks are rechecked against the
		// new level.
		town.SetActive(false);
		town.SetActive(true);
		TownFixture.Frames();
		Assert.False(guild.mSystemLock);
		Assert.False(bar.FindChild("Btn_Guild/sp_lock").gameObject.activeSelf);
		Assert.Equal("1", sdConfDataMgr.Instance().GetRoleSetting("Btn_Guild"));
		// The unlock window was hidden above, so its being active now comes from the guild unlock
		// alone.
		Assert.True(unlock.activeSelf);
		Assert.NotNull(unlock.GetComponent<SystemUnlockEffect>());
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void Notice_WithCountdown_KnownToggle_TimesOutToCancel()
	{
		bool cancelled = false;
		// The {0} in the text is filled with the remaining seconds; the third argument is the
		// callback that sets cancelled.
		Singleton<sdUICharacter>.Instance.ShowIsKnownMsg("{0}秒後關閉", null, delegate { cancelled = true; }, "qd", "qx", 2, -710f);
		TownFixture.Frames(1);
		sdMsgBoxForIsKnown box = Singleton<sdUICharacter>.Instance.GetMsgBoxForIsKnownWnd().GetComponent<sdMsgBoxForIsKnown>();
		Assert.Equal("2秒後關閉", box.txt.GetComponent<UILabel>().text);
		// Pressing the know button switches on isKnownMode and shows its select mark.
		box.isKnownBtn.SendMessage("OnClick");
		Assert.True(box.isKnownMode);
		Assert.True(box.isKnownBtn.transform.FindChild("select").gameObject.activeSelf);
		// After about 1.2 s the label counts 1 and the callback has not run.
		TownFixture.Frames((int)(1.2f / PlayerLoop.FrameTime));
		Assert.Equal("1秒後關閉", box.txt.GetComponent<UILabel>().text);
		Assert.False(cancelled);
		// Another second passes the 2 s countdown, and timing out runs the cancel callback.
		TownFixture.Frames((int)(1f / PlayerLoop.FrameTime));
		Assert.True(cancelled);
	}
}
