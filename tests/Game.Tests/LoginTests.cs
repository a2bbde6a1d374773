using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

// J1: the start (start/Program.cs) against the server stand-in: sign in, choose the server, gate login, create a role
// with a random name, select it and enter the town. Each test signs in with its own account, so it starts with no roles.
public class LoginTests : IClassFixture<GameServerProcess>, IDisposable
{
	public LoginTests(GameServerProcess server)
	{
		TownFixture.UseData(server.Port);
	}

	public void Dispose()
	{
		SDNetGlobal.disConnect();
		PlayerLoop.Clear();
		PlayerLoop.DataPath = Path.Combine(AppContext.BaseDirectory, "data");
	}

	[Fact]
	public void Start_ReachesTown_ShowingCreatedRole()
	{
		SDNetGlobal.AccountID = "j1_town";

		Assert.True(Program.Run(600), "stopped at " + LoginUI.m_Step);

		sdPlayerInfo role = SDNetGlobal.GetLastSelectRole();
		Assert.False(string.IsNullOrEmpty(role.mRoleName));
		Assert.Equal(role.mRoleName, Program.TownLabel("Name"));
		Assert.Equal("Lv.1", Program.TownLabel("Level"));
	}

	[Fact]
	public void CreateRole_WithEmptyName_IsRefused()
	{
		SDNetGlobal.AccountID = "j1_refuse";
		PlayerLoop.LevelLoaded = Program.BuildLevel;
		Program.BuildLoginScene();
		for (int frame = 0; frame < 300 && LoginUI.m_Step != LoginUI.LoginStep.CreateRole; frame++)
		{
			Program.ClickShowingButton();
			Thread.Sleep(10);
			SDNetGlobal.Update();
			PlayerLoop.RunFrame();
		}
		Assert.Equal(LoginUI.LoginStep.CreateRole, LoginUI.m_Step);

		GameObject.Find("@GameLevel/m_CreatePanel/input_Name").GetComponent<UIInput>().value = "";
		GameObject.Find("@GameLevel/m_CreatePanel/btn_Create").SendMessage("OnClick");
		for (int frame = 0; frame < 30; frame++)
		{
			Thread.Sleep(10);
			SDNetGlobal.Update();
			PlayerLoop.RunFrame();
		}

		Assert.Equal(LoginUI.LoginStep.CreateRole, LoginUI.m_Step);
		Assert.NotNull(GameObject.Find("@GameLevel/m_CreatePanel/btn_Create"));
		Assert.Equal("角色名字不能為空！", TownFixture.MsgBoxText());
		Assert.Empty(SDNetGlobal.playerList);
	}
}
