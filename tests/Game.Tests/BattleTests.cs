using UnityEngine;
using Xunit;

// J26: in the fight level (entered from the campaign window as the player does), the main character is built with its
// finger control and skill tree; its skills run as action states that raise StateEvent when they are left.
public class BattleTests : IClassFixture<TownFixture>
{
	public BattleTests(TownFixture town)
	{
		if (Application.loadedLevelName != "$Level1011")
			EnterLevel(town);
	}

	// Level 1011 opened by the server, chosen in the campaign window and started; the server's answer loads it.
	static void EnterLevel(TownFixture town)
	{
		CliProto.SC_LEVEL_INFO info = new CliProto.SC_LEVEL_INFO();
		info.m_Count = 2;
		info.m_Info[0] = new HeaderProto.SLevelInfo { m_LevelID = 1011, m_Crystal = 1 };
		info.m_Info[1] = new HeaderProto.SLevelInfo { m_LevelID = 1021 };
		TownFixture.Receive(info);
		Singleton<sdUICharacter>.Instance.iCampaignDifficulty = 1;
		sdWorldMapPath.SetLevel(1, false);
		Singleton<sdUICharacter>.Instance.ShowTuitu(true);
		TownFixture.Frames();
		TownFixture.Click("CampaignWnd(Clone)/m_LevelBtns/0");
		GameObject start = Singleton<sdUICharacter>.Instance.GetCampaignWnd().transform.Find("m_LevelPrepare/btn_start").gameObject;
		start.GetComponent<LevelClicks_1>();
		while (Time.realtimeSinceStartup < 2.05f)
			System.Threading.Thread.Sleep(20);
		start.SendMessage("OnClick");
		Assert.True(town.ServerGot("CS_LEVEL_REQ"));
		TownFixture.Receive(new CliProto.SC_LEVEL_ACK());
		TownFixture.Frames(10);
	}

	// The roll casts the general roll skill (1002) toward its direction; the skill's action plays its animation, and
	// when it has played the state machine leaves it: the leave event ends the roll. A roll meanwhile is refused.
	[Fact]
	public void Roll_CastsRollSkill_EndsWhenItsActionIsLeft()
	{
		PlayerLoop.Exceptions.Clear();
		sdMainChar mainChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
		Assert.Equal("$Level1011", Application.loadedLevelName);
		Assert.IsType<FingerControl>(mainChar.AutoFightSystem);

		RollState roll = new RollState();
		roll.vDir = Vector3.right;
		Assert.True(roll.CanRoll());
		roll.Active(true, mainChar.AutoFightSystem);

		Assert.True(roll.Active());
		Assert.Equal(1002, mainChar.logicTSM._currentSkill.property.dwTemplateID);
		Assert.Equal("roll01", roll.animState.name);
		Assert.Equal(Vector3.right, mainChar._moveVector);

		// A second roll while the first one's action plays is refused.
		TownFixture.Frames(10);
		RollState again = new RollState();
		again.Active(true, mainChar.AutoFightSystem);
		Assert.False(again.Active());
		Assert.True(roll.Active());

		TownFixture.Frames(30);
		Assert.False(roll.Active());
		Assert.Null(mainChar.logicTSM._currentSkill);
		Assert.Equal(Vector3.zero, mainChar._moveVector);
		Assert.Empty(PlayerLoop.Exceptions);
	}
}
