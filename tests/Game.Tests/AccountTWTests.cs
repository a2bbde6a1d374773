using System.Diagnostics;
using System.Threading;
using UnityEngine;
using Xunit;

// J1, account inherit (AccountTW): a code asked for in the town from the account service (the server stand-in's HTTP
// answers), then handed to it on the login panel after logging out.
public class AccountTWTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public AccountTWTests(TownFixture town)
	{
		m_Town = town;
		town.NewTest();
	}

	// Runs frames until the message box shows something other than the waiting text (the HTTP answer came), 5 s at most.
	static string AwaitAnswer()
	{
		Stopwatch watch = Stopwatch.StartNew();
		while (watch.Elapsed.TotalSeconds < 5 && TownFixture.MsgBoxText() == "連接伺服器處理中! 請稍候...")
		{
			Thread.Sleep(10);
			TownFixture.Frames(1);
		}
		return TownFixture.MsgBoxText();
	}

	// Logs out to the login panel (the settings window's log-out) and opens its inherit panel; returns its OK button.
	static GameObject OpenLoginInheritPanel()
	{
		if (Program.TownShown())
		{
			ConfigWndBtn.OnLoginOutAccount(false);
			TownFixture.Frames(5);
		}
		TownFixture.Click("@GameLevel/m_LoginPanel/btn_AccountTW");
		Assert.True(LoginUI.m_AccountTW.activeInHierarchy);
		return LoginUI.m_AccountTW.transform.FindChild("bt_OK").gameObject;
	}

	// Back in the town after a log-out, as the start gets there (it clicks the login button showing).
	static void ReachTown()
	{
		for (int frame = 0; frame < 600 && !Program.TownShown(); frame++)
		{
			Thread.Sleep(10);
			TownFixture.Frames(1);
			Program.ShowTownUI();
			Program.ClickShowingButton();
		}
		Assert.True(Program.TownShown());
	}

	[Fact]
	public void CodeFromTown_IsAcceptedOnceAtLogin()
	{
		ReachTown();
		GameObject town = Singleton<sdUICharacter>.Instance.GetTownUI();
		GameObject getCode = town.transform.FindChild("MainCity/btn_changeaccount").gameObject;
		getCode.GetComponent<AccountTW>();
		getCode.SendMessage("OnClick");
		string shown = AwaitAnswer();
		Assert.Contains("每一組代碼只能使用一次", shown);
		string code = shown.Substring(shown.IndexOf("[b]") + 3, 12);

		GameObject ok = OpenLoginInheritPanel();
		ok.GetComponent<AccountTW>().text_InheritedCode.text = code;
		ok.SendMessage("OnClick");
		Assert.Equal("引繼完成!", AwaitAnswer());
		Assert.False(LoginUI.m_AccountTW.activeSelf);

		TownFixture.Click("@GameLevel/m_LoginPanel/btn_AccountTW");
		ok.SendMessage("OnClick");
		Assert.Equal("引繼失敗,請檢查是否有輸入錯誤!", AwaitAnswer());
		Assert.Contains("inherit town_", m_Town.Server.Output);
	}

	[Fact]
	public void ShortCode_IsRefusedWithoutAsking()
	{
		GameObject ok = OpenLoginInheritPanel();
		ok.GetComponent<AccountTW>().text_InheritedCode.text = "ABC";
		if (Singleton<sdUICharacter>.Instance.GetMsgBox() != null)
			Singleton<sdUICharacter>.Instance.GetMsgBox().gameObject.SetActive(false);
		int asked = m_Town.Server.Output.Split("/accountInherit/inherit").Length;
		ok.SendMessage("OnClick");

		Assert.True(Singleton<sdUICharacter>.Instance.GetMsgBox().gameObject.activeSelf);
		Assert.Equal("引繼失敗,請檢查是否有輸入錯誤!", TownFixture.MsgBoxText());
		Thread.Sleep(200);
		Assert.Equal(asked, m_Town.Server.Output.Split("/accountInherit/inherit").Length);
	}
}
