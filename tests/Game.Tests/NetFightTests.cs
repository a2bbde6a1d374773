using UnityEngine;
using Xunit;

// J8 PVP / J26 battle in the levels the server switches to: the PVP levels of its start notice (SC_CHAOS_START_NTF: the
// chaos battle $Scene10, the camp war $Scene40, the 15v15 battle $Scene50) and a team copy's PVE scene
// (SC_TEAM_STARTGAME_NTF). The players, pets and monsters that arrive are made on their sides with their head bars; the
// fight panels, camp info, small map and relive countdown show the fight.
public class NetFightTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public NetFightTests(TownFixture town)
	{
		m_Town = town;
		town.NewTest();
	}

	// The switch request reached the server stand-in; its answer is handled.
	void SwitchAnswered()
	{
		Assert.True(m_Town.ServerGot("GSPKG_SWITCHSCENE_REQ"));
		System.Threading.Thread.Sleep(100);
		TownFixture.Frames(10);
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
		sdMainChar mainChar = Start(10, sdGameLevel.LevelType.DeadOrAlive);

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

	// The server places the main character (SC_CHAOS_POS_NTF), then asks for its position (X int.MinValue): the client
	// answers with its move (CS_MOVE_SYNC_NTF).
	[Fact]
	public void Chaos_ServerAsksPosition_MainCharSendsMoveSync()
	{
		sdMainChar mainChar = Start(10, sdGameLevel.LevelType.DeadOrAlive);
		CliProto.SC_CHAOS_POS_NTF pos = new CliProto.SC_CHAOS_POS_NTF { m_ObjID = mainChar.DBID, m_SceneID = 7 };
		pos.m_Position.m_X = 3000;
		pos.m_Position.m_Z = 2000;
		TownFixture.Receive(pos);
		Assert.Equal(3f, mainChar.transform.position.x, 3);
		pos.m_Position.m_X = int.MinValue;
		TownFixture.Receive(pos);
		Assert.True(m_Town.ServerGot("CS_MOVE_SYNC_NTF"));
	}

	// The server's start notice for that scene template: the client asks to switch, and on the answer the level it loads
	// has the type its scene sets.
	sdMainChar Start(uint template, sdGameLevel.LevelType type)
	{
		sdTime.timeScale = 1f;
		TownFixture.Receive(new CliProto.SC_CHAOS_START_NTF { m_SceneTemplateID = template, m_SceneID = 7 });
		SwitchAnswered();
		Assert.Equal("$Scene" + template, Application.loadedLevelName);
		Assert.Equal(type, sdGameLevel.instance.levelType);
		Assert.NotNull(Singleton<sdGlobalDatabase>.Instance.mainChar);
		return Singleton<sdGlobalDatabase>.Instance.mainChar;
	}

	static HeaderProto.SRoleRsServerInfo Camper(string name, int level)
	{
		HeaderProto.SRoleRsServerInfo role = new HeaderProto.SRoleRsServerInfo();
		role.m_BaseInfo.m_Name = TownFixture.Name(name);
		role.m_BaseInfo.m_Level = level;
		role.m_BaseInfo.m_Job = 1;
		return role;
	}

	// The 15v15 battle: the match lists both camps in the camp info window; the camp notice puts the main character and the
	// first player in camp 1 (the small map shows the camps), so that player arrives as an ally with a green bar and the
	// other as an enemy.
	[Fact]
	public void Battle15V15_CampsArrive_CampInfoAndSmallMap_AlliesAndEnemies()
	{
		PlayerLoop.Exceptions.Clear();
		sdMainChar mainChar = Start(50, sdGameLevel.LevelType.PVP_15V15);
		Singleton<sdUICharacter>.Instance.ShowFightUi();
		TownFixture.Frames();

		CliProto.SC_CAMP_MATCH_NTF match = new CliProto.SC_CAMP_MATCH_NTF();
		match.m_OurCamps[0] = Camper(mainChar.Name, 1);
		match.m_OurCamps[1] = Camper("阿明", 12);
		match.m_OurCount = 2;
		match.m_EnemyCamps[0] = Camper("小紅", 15);
		match.m_EnemyCamps[1] = Camper("老王", 9);
		match.m_EnemyCount = 2;
		for (int i = 0; i < 2; i++)
		{
			match.m_OurServerInfo[i] = new HeaderProto.SCrossServerInfo();
			match.m_EnemyServerInfo[i] = new HeaderProto.SCrossServerInfo();
		}
		TownFixture.Receive(match);
		GameObject info = GameObject.Find("sdPVP15V5CampInfoWnd(Clone)");
		Assert.True(info != null && info.activeInHierarchy);
		sdPVP15V5CampInfoWnd wnd = info.GetComponent<sdPVP15V5CampInfoWnd>();
		Assert.Equal("阿明 Lv.12", wnd.ourCampPanel.transform.Find("ourCamp1/label").GetComponent<UILabel>().text);
		Assert.Equal("老王 Lv.9", wnd.enemyCampPanel.transform.Find("enemyCamp1/label").GetComponent<UILabel>().text);

		CliProto.SC_CHAOS_CAMP_NTF camps = new CliProto.SC_CHAOS_CAMP_NTF();
		camps.m_Type = 2;
		camps.m_CampInfos[0] = new CliProto.SCHAOS_CAMP_INFO { m_RoleDBID = mainChar.DBID, m_CampID = 1 };
		camps.m_CampInfos[1] = new CliProto.SCHAOS_CAMP_INFO { m_RoleDBID = 301, m_CampID = 1 };
		camps.m_CampInfos[2] = new CliProto.SCHAOS_CAMP_INFO { m_RoleDBID = 302, m_CampID = 2 };
		camps.m_Count = 3;
		TownFixture.Receive(camps);
		Assert.Equal(1, Singleton<sdTeamMgr>.Instance.selfCamp);
		GameObject map = Singleton<sdUICharacter>.Instance.smallMap;
		Assert.True(map.activeInHierarchy);
		Assert.Equal("map_15v15", map.transform.Find("Sprite_bg").GetComponent<UISprite>().spriteName);

		CliProto.SC_OTHER_APPEAR appear = new CliProto.SC_OTHER_APPEAR();
		appear.m_RoleInfo[0] = Player(301, "阿明", 2000);
		appear.m_RoleInfo[1] = Player(302, "小紅", 4000);
		appear.m_Count = 2;
		TownFixture.Receive(appear);
		Assert.Equal(GroupIDType.GIT_PlayerA, sdActorMsg.GetActorByDBID(301).GetGroupID());
		Assert.Equal(GroupIDType.GIT_MonsterB, sdActorMsg.GetActorByDBID(302).GetGroupID());
		Assert.Equal(Color.green, BarColor(301));
		Assert.Equal(Color.red, BarColor(302));
		Assert.Equal("小紅", Singleton<sdTeamMgr>.Instance.enemyName);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// The camp war: a kill of the main character moves it to its camp's relive point and shows the relive countdown; the
	// server's relive answer closes it. A kill of another player shows none.
	[Fact]
	public void CampWar_MainCharKilled_ReliveCountdown_ReliveAnswerEndsIt()
	{
		PlayerLoop.Exceptions.Clear();
		sdMainChar mainChar = Start(40, sdGameLevel.LevelType.GuildWar);
		CliProto.SC_OTHER_APPEAR appear = new CliProto.SC_OTHER_APPEAR();
		appear.m_RoleInfo[0] = Player(301, "阿明", 2000);
		appear.m_RoleInfo[1] = Player(302, "小紅", 4000);
		appear.m_Count = 2;
		TownFixture.Receive(appear);

		int shown = Singleton<sdUICharacter>.Instance.ReliveNum();
		TownFixture.Receive(new CliProto.SC_CHAOS_KILL_NTF { m_RoleID1 = mainChar.DBID, m_RoleID2 = 302 });
		Assert.Equal(shown, Singleton<sdUICharacter>.Instance.ReliveNum());

		TownFixture.Receive(new CliProto.SC_CHAOS_KILL_NTF { m_RoleID1 = 301, m_RoleID2 = mainChar.DBID });
		Assert.Equal(0, mainChar.GetCurrentHP());
		Assert.Equal(shown + 1, Singleton<sdUICharacter>.Instance.ReliveNum());
		GameObject relive = GameObject.Find("sdReliveTimetickWnd(Clone)");
		Assert.True(relive != null && relive.activeInHierarchy);
		Assert.Equal("您重傷中，請耐心等待 [00ff00]4 [-]秒", relive.transform.Find("ReviveMsg/Text").GetComponent<UILabel>().text);

		TownFixture.Receive(new CliProto.SC_CHAOS_RELIVE_ACK { m_RoleID = mainChar.DBID });
		Assert.False(relive.activeInHierarchy);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	static Color BarColor(ulong dbid)
	{
		return sdActorMsg.GetActorByDBID(dbid).CommonHPBar.GetComponent<sdHPBar>().hpBar.material.color;
	}

	// The team copy 2001 starts: its scene (the copy's SceneResourceID) is a PVE level whose two monsters get their place
	// and HP from the server, with the drops the start notice listed; a teammate and its pet arrive as allies (green
	// bars); the team's kill notice kills a monster.
	[Fact]
	public void TeamCopy_PveScene_MonstersTeammateAndPetArrive_KillNotice()
	{
		PlayerLoop.Exceptions.Clear();
		sdTime.timeScale = 1f;
		CliProto.SC_TEAM_STARTGAME_NTF start = new CliProto.SC_TEAM_STARTGAME_NTF { m_SceneID = 2001, m_InstanceID = 55 };
		CliProto.TEAM_ROLE_MONSTER mine = new CliProto.TEAM_ROLE_MONSTER { m_RoleName = TownFixture.Name(Singleton<sdGlobalDatabase>.Instance.mainChar.Name) };
		for (int i = 0; i < 2; i++)
		{
			mine.m_Monsters.m_List[i] = new CliProto.SMonsterInfo { m_Index = (uint)(i + 1) };
			mine.m_Monsters.m_List[i].m_Drop.m_Money = (uint)(50 * (i + 1));
		}
		mine.m_Monsters.m_Count = 2;
		start.m_Monsters.m_Monsters[0] = mine;
		start.m_Monsters.m_Count = 1;
		TownFixture.Receive(start);
		SwitchAnswered();
		Assert.Equal("$Scene2001", Application.loadedLevelName);
		Assert.Equal(sdGameLevel.LevelType.PVE, sdGameLevel.instance.levelType);
		Assert.Equal(100, ((SDMonsterDrop)SDGlobal.msMonsterDropTable[2u]).money);

		CliProto.SC_MONSTER_APPEAR monsters = new CliProto.SC_MONSTER_APPEAR();
		for (int i = 0; i < 2; i++)
		{
			monsters.m_MonsterInfo[i] = new CliProto.SMonsterAppearInfo { m_ObjID = (ulong)(i + 1), m_HP = (uint)(200 + i * 500), m_IsBornLive = 1 };
			monsters.m_MonsterInfo[i].m_Pos.m_X = 3000 * (i + 1);
		}
		monsters.m_Count = 2;
		TownFixture.Receive(monsters);
		sdNetMonster first = sdGameLevel.instance.actorMgr.FindMonsterById(1);
		Assert.Equal(200, first.GetCurrentHP());
		Assert.Equal(700, sdGameLevel.instance.actorMgr.FindMonsterById(2).GetCurrentHP());
		Assert.Equal(3f, first.transform.position.x, 3);

		CliProto.SC_OTHER_APPEAR appear = new CliProto.SC_OTHER_APPEAR();
		appear.m_RoleInfo[0] = Player(301, "阿明", 2000);
		appear.m_Count = 1;
		TownFixture.Receive(appear);
		CliProto.SC_PET_APPEAR pets = new CliProto.SC_PET_APPEAR();
		pets.m_PetInfo[0] = new CliProto.SPetAppearInfo { m_ObjID = 902, m_MasterID = 301 };
		pets.m_PetInfo[0].m_PetInfo.m_UID = 902;
		pets.m_PetInfo[0].m_PetInfo.m_TID = 1002;
		pets.m_Count = 1;
		TownFixture.Receive(pets);
		Assert.Equal(Color.green, BarColor(301));
		sdNetPet pet = Object.FindObjectOfType(typeof(sdNetPet)) as sdNetPet;
		Assert.Equal(sdActorMsg.GetActorByDBID(301).GetGroupID(), pet.GetGroupID());
		Assert.Equal(Color.green, pet.CommonHPBar.GetComponent<sdHPBar>().hpBar.material.color);

		TownFixture.Receive(new CliProto.SC_TEAM_KILL_NTF { m_KillerUID = 301, m_KilledUID = 1 });
		Assert.Equal(0, first.GetCurrentHP());
		Assert.Empty(PlayerLoop.Exceptions);
	}

	static string Label(GameObject wnd, string path)
	{
		Assert.True(wnd != null && wnd.activeInHierarchy, "panel not shown for " + path);
		return wnd.transform.Find(path).GetComponent<UILabel>().text;
	}

	// Free-for-all: a robot the server adds (SC_CHAOS_ROBOT_NTF) is placed around one of the level's birth points.
	[Fact]
	public void Chaos_RobotArrives_PlacedAtBirthPoint()
	{
		PlayerLoop.Exceptions.Clear();
		Start(10, sdGameLevel.LevelType.DeadOrAlive);
		CliProto.SC_CHAOS_ROBOT_NTF robots = new CliProto.SC_CHAOS_ROBOT_NTF { m_RobotCount = 1 };
		robots.m_RobotInfo[0] = new CliProto.SChaosRobotData();
		robots.m_RobotInfo[0].m_BasePro = new CliProto.SC_SELF_BASE_PRO { m_DBID = 401, m_ObjID = 501, m_Name = TownFixture.Name("機器人"), m_Job = 1, m_Level = 10, m_MaxHP = 900, m_HP = 900 };
		TownFixture.Receive(robots);
		Assert.Empty(PlayerLoop.Exceptions);
		Vector3 robot = sdActorMsg.GetActorByDBID(401).transform.position;
		Assert.Contains(Singleton<sdGlobalDatabase>.Instance.BirthPos, p => new Vector2(robot.x - p.x, robot.z - p.z).magnitude <= 4f);
	}

	// The camp war's small map: another player's icon follows that player's moves (SC_MOVE_SYNC_NTF).
	[Fact]
	public void CampWar_OtherPlayerMoves_SmallMapIconFollows()
	{
		PlayerLoop.Exceptions.Clear();
		sdMainChar mainChar = Start(40, sdGameLevel.LevelType.GuildWar);
		CliProto.SC_OTHER_APPEAR appear = new CliProto.SC_OTHER_APPEAR();
		appear.m_RoleInfo[0] = Player(301, "阿明", 2000);
		appear.m_Count = 1;
		TownFixture.Receive(appear);
		CliProto.SC_CHAOS_CAMP_NTF camps = new CliProto.SC_CHAOS_CAMP_NTF { m_Type = 2, m_Count = 2 };
		camps.m_CampInfos[0] = new CliProto.SCHAOS_CAMP_INFO { m_RoleDBID = mainChar.DBID, m_CampID = 1 };
		camps.m_CampInfos[1] = new CliProto.SCHAOS_CAMP_INFO { m_RoleDBID = 301, m_CampID = 2 };
		TownFixture.Receive(camps);
		Transform icon = Singleton<sdUICharacter>.Instance.smallMap.transform.Find("root/301");
		Vector3 before = icon.localPosition;
		CliProto.SC_MOVE_SYNC_NTF move = new CliProto.SC_MOVE_SYNC_NTF { m_ObjID = 301, m_Type = (byte)HeaderProto.EMoveActionType.MOVE_ACTION_TYPE_INSTANT };
		move.m_Position.m_X = 30000;
		TownFixture.Receive(move);
		TownFixture.Frames(30);
		move.m_Type = (byte)HeaderProto.EMoveActionType.MOVE_ACTION_TYPE_END;
		TownFixture.Receive(move);
		Assert.NotEqual(before, icon.localPosition);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// Free-for-all: the server's eat-buff answer for a role this client has not loaded (out of its view) is passed over.
	[Fact]
	public void Chaos_EatBuffAckForUnloadedRole_PassedOver()
	{
		PlayerLoop.Exceptions.Clear();
		Start(10, sdGameLevel.LevelType.DeadOrAlive);
		TownFixture.Receive(new CliProto.SC_EAT_BUFF_ACK { m_RoleDBID = 399, m_BuffID = 1 });
		Assert.Empty(PlayerLoop.Exceptions);
	}
}
