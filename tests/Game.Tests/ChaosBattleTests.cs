using UnityEngine;
using Xunit;

// J8 chaos battle / J26 other players and pets: applying from the chaos panel, the server's start notice switches to the
// free-for-all scene ($Scene10, a DeadOrAlive level); the players and pets that arrive are made, the fight panel shows the
// battle data, a kill of the main character shows the revive message, and the result panel lists the ranks.
public class ChaosBattleTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public ChaosBattleTests(TownFixture town)
	{
		m_Town = town;
		town.NewTest();
	}

	static CliProto.SOtherInfoWithPos Player(ulong dbid, string name, int x)
	{
		CliProto.SOtherInfoWithPos info = new CliProto.SOtherInfoWithPos();
		info.m_RoleInfo.m_ObjID = dbid + 100;
		info.m_RoleInfo.m_RoleInfo.m_RoleInfo.m_DBRoleId = dbid;
		info.m_RoleInfo.m_RoleInfo.m_RoleInfo.m_RoleName = TownFixture.Name(name);
		info.m_RoleInfo.m_RoleInfo.m_RoleInfo.m_Job = 1;
		info.m_RoleInfo.m_RoleInfo.m_RoleInfo.m_Level = 12;
		info.m_Pos.m_X = x;
		return info;
	}

	[Fact]
	public void Chaos_StartLoadsFreeForAll_PlayersAndPetsArrive_KillAndResultShown()
	{
		PlayerLoop.Exceptions.Clear();
		ChaosEnterPanel.Instance.OpenPanel();
		TownFixture.Frames();
		CliProto.SC_CHAOS_INFO_ACK info = new CliProto.SC_CHAOS_INFO_ACK();
		info.m_Info.m_AvaTimes = 2;
		TownFixture.Receive(info);
		TownFixture.Click("ChaosEnterPanel(Clone)/PanelFrame/frame1/ButtonApply");
		Assert.True(m_Town.ServerGot("CS_CHAOS_APPLY_REQ"));
		TownFixture.Receive(new CliProto.SC_CHAOS_APPLY_ACK());
		TownFixture.Receive(new CliProto.SC_CHAOS_START_NTF { m_SceneTemplateID = 10, m_SceneID = 7 });
		TownFixture.Frames(10);
		Assert.Equal("$Scene10", Application.loadedLevelName);
		Assert.Equal(sdGameLevel.LevelType.DeadOrAlive, sdGameLevel.instance.levelType);
		sdMainChar mainChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
		Assert.NotNull(mainChar);

		// Two players arrive: both are made as enemies with red head bars that show their names.
		CliProto.SC_OTHER_APPEAR appear = new CliProto.SC_OTHER_APPEAR();
		appear.m_RoleInfo[0] = Player(301, "阿明", 2000);
		appear.m_RoleInfo[1] = Player(302, "小紅", 15000);
		appear.m_Count = 2;
		TownFixture.Receive(appear);
		Assert.Equal(2, sdGameLevel.instance.netCharList.Count);
		sdGameActor ming = sdActorMsg.GetActorByDBID(301);
		Assert.Equal("阿明", ming.Name);
		Assert.Equal(GroupIDType.GIT_MonsterB, ming.GetGroupID());
		Assert.Equal("阿明", ming.CommonHPBar.GetComponent<sdHPBar>().text.text);

		// A pet of the first player arrives and takes its master's side.
		CliProto.SC_PET_APPEAR pets = new CliProto.SC_PET_APPEAR();
		pets.m_PetInfo[0] = new CliProto.SPetAppearInfo { m_ObjID = 901, m_MasterID = 301 };
		pets.m_PetInfo[0].m_PetInfo.m_UID = 901;
		pets.m_PetInfo[0].m_PetInfo.m_TID = 1001;
		pets.m_PetInfo[0].m_PetInfo.m_HP = 400;
		pets.m_Count = 1;
		TownFixture.Receive(pets);
		sdNetPet pet = Object.FindObjectOfType(typeof(sdNetPet)) as sdNetPet;
		Assert.NotNull(pet);
		Assert.Equal(GroupIDType.GIT_MonsterB, pet.GetGroupID());

		// The fight panel the level opened shows the battle data (the rank counts from 0).
		CliProto.SC_CHAOS_BATTLE_DATA_NTF data = new CliProto.SC_CHAOS_BATTLE_DATA_NTF();
		data.m_Info.m_Rank = 1;
		data.m_Info.m_Point = 90;
		data.m_Info.m_Kill = 3;
		TownFixture.Receive(data);
		Assert.Equal("2", Label(ChaosFightPanel.Instance.m_goWndRoot, "AnchorLeftTop/RankTweenNode/Rank/Value"));
		Assert.Equal("90", Label(ChaosFightPanel.Instance.m_goWndRoot, "AnchorLeftTop/PointTweenNode/Point/Value"));
		Assert.Equal("3", Label(ChaosFightPanel.Instance.m_goWndRoot, "AnchorLeftTop/KillTweenNode/Kill/Value"));

		// The first player kills the main character in a double kill: it falls, the revive message counts down.
		TownFixture.Receive(new CliProto.SC_CHAOS_KILL_NTF { m_RoleID1 = 301, m_RoleID2 = mainChar.DBID, m_Combol = 2 });
		Assert.Equal(0, mainChar.GetCurrentHP());
		Assert.Equal("[ffffff]阿明[ff3333] 擊殺了 [ffffff]" + mainChar.Name, Label(ChaosFightPanel.Instance.m_goWndRoot, "AnchorTop/PopMsg/Text"));
		Assert.StartsWith("您重傷中，請耐心等待 [00ff00]4", Label(ChaosFightPanel.Instance.m_goWndRoot, "AnchorTop/ReviveMsg/Text"));

		// The result lists both roles by rank, the main character's own line first.
		CliProto.SC_CHAOS_RESULT_NTF result = new CliProto.SC_CHAOS_RESULT_NTF();
		result.m_Result[0] = new HeaderProto.SChaosResultData { m_RoleId = 301, m_Name = TownFixture.Name("阿明"), m_Rank = 0, m_Kill = 5, m_Point = 150 };
		result.m_Result[1] = new HeaderProto.SChaosResultData { m_RoleId = mainChar.DBID, m_Name = TownFixture.Name(mainChar.Name), m_Rank = 1, m_Kill = 3, m_Killed = 1, m_Point = 90 };
		result.m_Count = 2;
		TownFixture.Receive(result);
		sdTime.timeScale = 1f;
		TownFixture.Frames(70);
		Assert.Equal("2", Label(ChaosResultPanel.Instance.m_goWndRoot, "ScaleNode/PlayerFightInfo/Rank"));
		Assert.Equal("被殺：[ffffff]1", Label(ChaosResultPanel.Instance.m_goWndRoot, "ScaleNode/PlayerFightInfo/Killed"));
		Assert.Equal("擊殺：[ffffff]5", Label(ChaosResultPanel.Instance.m_goWndRoot, "ScaleNode/FightInfoView/PanelGrid/Item_0/frameRight/Kill"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	static string Label(GameObject wnd, string path)
	{
		Assert.True(wnd != null && wnd.activeInHierarchy, "panel not shown for " + path);
		return wnd.transform.Find(path).GetComponent<UILabel>().text;
	}
}
