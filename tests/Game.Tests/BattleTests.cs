using UnityEngine;
using Xunit;

// J26: in the fight level (entered from the campaign window as the player does), the main character is built with its
// finger control and skill tree; its skills run as action states that raise StateEvent when they are left.
public class BattleTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public BattleTests(TownFixture town)
	{
		m_Town = town;
		if (Application.loadedLevelName != "$Level1011")
			EnterLevel(town, 0);
	}

	// Levels 1011 and 1021 opened by the server; the one on campaign button `button` chosen and started; the server's
	// answer loads it.
	public static void EnterLevel(TownFixture town, int button)
	{
		CliProto.SC_LEVEL_INFO info = new CliProto.SC_LEVEL_INFO();
		info.m_Count = 2;
		info.m_Info[0] = new HeaderProto.SLevelInfo { m_LevelID = 1011, m_Crystal = 3 };
		info.m_Info[1] = new HeaderProto.SLevelInfo { m_LevelID = 1021, m_Crystal = 1 };
		TownFixture.Receive(info);
		Singleton<sdUICharacter>.Instance.iCampaignDifficulty = 1;
		sdWorldMapPath.SetLevel(1, false);
		Singleton<sdUICharacter>.Instance.ShowTuitu(true);
		TownFixture.Frames();
		TownFixture.Click("$CampaignWnd(Clone)/m_LevelBtns" + button);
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

	static CliProto.SMonsterAppearInfo Monster(ulong objID, uint hp, int x)
	{
		CliProto.SMonsterAppearInfo info = new CliProto.SMonsterAppearInfo { m_ObjID = objID, m_HP = hp, m_IsBornLive = 1 };
		info.m_Pos.m_X = x;
		return info;
	}

	static void Damage(ulong cast, ulong receiver, uint damage)
	{
		TownFixture.Receive(new CliProto.CSSC_CHAOS_DAMAGE_NTF { m_CastID = cast, m_ReceiveID = receiver, m_DamageData = damage });
	}

	// The level's two monsters (its scene holds them) get their place and HP from the server; in auto mode the main
	// character targets the nearest one and attacks it; the server's damage shows as numbers and in its HP bar, and takes its HP down until
	// it dies, and the main character turns to the other one.
	[Fact]
	public void Monsters_Appear_AutoFightAttacks_DamageKillsOne()
	{
		PlayerLoop.Exceptions.Clear();
		sdMainChar mainChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
		CliProto.SC_MONSTER_APPEAR appear = new CliProto.SC_MONSTER_APPEAR();
		appear.m_Count = 2;
		appear.m_MonsterInfo[0] = Monster(1, 250, 1500);
		appear.m_MonsterInfo[1] = Monster(2, 700, 6000);
		TownFixture.Receive(appear);

		sdNetMonster near = sdGameLevel.instance.actorMgr.FindMonsterById(1);
		sdNetMonster far = sdGameLevel.instance.actorMgr.FindMonsterById(2);
		Assert.Equal(250, near.GetCurrentHP());
		Assert.Equal(300, near.GetMaxHP());
		Assert.Equal(6f, far.transform.position.x, 3);

		Singleton<sdUICharacter>.Instance.ShowFightUi();
		TownFixture.Frames();
		ClickMode("atmt_at");
		TownFixture.Frames(30);
		Assert.Same(near, mainChar.AutoFightSystem.GetAttackTarget());
		Assert.Equal("attack01", mainChar.logicTSM._currentState.info);

		Damage(mainChar.DBID, 1, 120);
		Assert.Equal(130, near.GetCurrentHP());
		Assert.Equal(130f / 300f, near.CommonHPBar.GetComponent<sdHPBar>().hpBar.transform.localScale.x, 3);
		Assert.Contains(Object.FindObjectsOfType(typeof(UILabel)), label => ((UILabel)label).text == "120");
		Damage(mainChar.DBID, 1, 200);
		Assert.Equal(0, near.GetCurrentHP());
		Assert.True(near.AnimController["death01"].enabled);

		// The other one, out of the attack distance (2), is chased to within it and attacked.
		TownFixture.Frames(30);
		Assert.Same(far, mainChar.AutoFightSystem.GetAttackTarget());
		Assert.Equal(700, far.GetCurrentHP());
		Assert.InRange(far.transform.position.x - mainChar.transform.position.x, 0f, 2f);
		Assert.Equal("attack01", mainChar.logicTSM._currentState.info);

		// Back to manual: the attack under way ends and no other starts.
		ClickMode("atmt_mt");
		TownFixture.Frames(40);
		Assert.Null(mainChar.logicTSM._currentSkill);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// A campaign level is fought alone: other players and pets the server reports there are not made.
	[Fact]
	public void CampaignLevel_OtherPlayersAndPets_AreNotMade()
	{
		CliProto.SC_OTHER_APPEAR appear = new CliProto.SC_OTHER_APPEAR();
		appear.m_RoleInfo[0] = new CliProto.SOtherInfoWithPos();
		appear.m_RoleInfo[0].m_RoleInfo.m_RoleInfo.m_RoleInfo.m_DBRoleId = 301;
		appear.m_RoleInfo[0].m_RoleInfo.m_RoleInfo.m_RoleInfo.m_Job = 1;
		appear.m_Count = 1;
		TownFixture.Receive(appear);
		CliProto.SC_PET_APPEAR pets = new CliProto.SC_PET_APPEAR();
		pets.m_PetInfo[0] = new CliProto.SPetAppearInfo { m_ObjID = 901, m_MasterID = 301 };
		pets.m_PetInfo[0].m_PetInfo.m_TID = 1001;
		pets.m_Count = 1;
		TownFixture.Receive(pets);
		Assert.Equal(sdGameLevel.LevelType.Fight, sdGameLevel.instance.levelType);
		Assert.Empty(sdGameLevel.instance.netCharList);
		Assert.Null(Object.FindObjectOfType(typeof(sdNetPet)));
	}

	// Pets 9901-9903 (pet table 1001, 1002, 1001; HP 500) arrive; the war team's four slots get `team` (0: empty) and
	// the level is entered again.
	static void EnterWithTeam(TownFixture town, params ulong[] team)
	{
		CliProto.SC_USER_PETS_NTF ntf = new CliProto.SC_USER_PETS_NTF { m_MaxPetCount = 60, m_PetCount = 3 };
		for (int i = 0; i < 3; i++)
			ntf.m_PetsInfo[i] = new CliProto.SPetInfo { m_DBID = (ulong)(9901 + i), m_TemplateID = (uint)(1001 + i % 2), m_Level = 1, m_MaxHP = 500, m_HP = 500 };
		TownFixture.Receive(ntf);
		for (int i = 0; i < 4; i++)
			Singleton<sdNewPetMgr>.Instance.SetBattlePet(i, team[i] == 0 ? ulong.MaxValue : team[i]);
		EnterLevel(town, 0);
	}

	static sdPetShortCutIcon Team(string name)
	{
		return Singleton<sdUICharacter>.Instance.GetFightUi().transform.Find(name).GetComponent<sdPetShortCutIcon>();
	}

	static ulong[] Pets()
	{
		return Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer.ConvertAll(pet => pet.DBID).ToArray();
	}

	// The war team's slots 0 and 1 come into the level with it: the first team icon is active and its pets stand by the
	// main character, each counted as loaded, and take on a monster; the second team (slots 2 and 3) waits.
	[Fact]
	public void WarTeam_FirstTeamComesInWithTheLevel()
	{
		EnterWithTeam(m_Town, 9901, 9902, 9903, 0);
		Assert.Equal(new ulong[] { 9901, 9902 }, Pets());
		Assert.True(Team("PetTeam01").IsTeamActive());
		Assert.False(Team("PetTeam02").IsTeamActive());
		Assert.Equal(9903ul, Team("PetTeam02").Pet_DBID1);
		Assert.Equal(2, sdLevelLoading.m_petCount);
		TownFixture.Frames(60);
		Assert.IsAssignableFrom<sdNetMonster>(Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer[0].AutoFightSystem.GetAttackTarget());
	}

	// A click on the waiting team takes the first team's pets out and brings its own in.
	[Fact]
	public void WarTeam_ClickOnTheOtherTeam_Switches()
	{
		EnterWithTeam(m_Town, 9901, 9902, 9903, 0);
		TownFixture.Click(Team("PetTeam02").gameObject);
		Assert.Equal(new ulong[] { 9903 }, Pets());
		Assert.True(Team("PetTeam02").IsTeamActive());
		Assert.False(Team("PetTeam01").IsTeamActive());
	}

	// Clicks refused: on the active team, on the team just taken out (its 30 s cooldown), on a team with no pets.
	[Fact]
	public void WarTeam_Click_RefusedWhenActive_InCooldown_Empty()
	{
		EnterWithTeam(m_Town, 9901, 9902, 9903, 0);
		TownFixture.Click(Team("PetTeam01").gameObject);
		Assert.Equal("該寵物隊伍已出戰", TownFixture.LastMsgLine());
		TownFixture.Click(Team("PetTeam02").gameObject);
		TownFixture.Click(Team("PetTeam01").gameObject);
		Assert.Equal("寵物隊伍冷卻中", TownFixture.LastMsgLine());
		Assert.Equal(new ulong[] { 9903 }, Pets());

		EnterWithTeam(m_Town, 9901, 0, 0, 0);
		TownFixture.Click(Team("PetTeam02").gameObject);
		Assert.Equal("該隊伍沒有寵物", TownFixture.LastMsgLine());
		Assert.Equal(new ulong[] { 9901 }, Pets());
	}

	// The main character's summon (SC_SUMMON_APPEAR of pet 1001) is its pet, with the pet AI, run each frame: of the
	// level's monsters (3 and 30 away) it takes the nearer, walks to within its attack distance (2) and attacks it.
	[Fact]
	public void SummonedPet_ItsAI_ChasesAndAttacksNearestMonster()
	{
		PlayerLoop.Exceptions.Clear();
		sdMainChar mainChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
		CliProto.SC_SUMMON_APPEAR summon = new CliProto.SC_SUMMON_APPEAR();
		summon.m_Count = 1;
		summon.m_Summons[0] = new CliProto.SSummonAppear { m_ObjID = 801, m_Tid = 1001, m_MasterID = mainChar.DBID };
		TownFixture.Receive(summon);
		TownFixture.Frames(1);
		sdGameMonster pet = (sdGameMonster)mainChar.Retainer.Find(a => a.DBID == 801);
		Assert.IsType<PetAutoFight>(pet.AutoFightSystem);

		Vector3 at = pet.transform.position;
		CliProto.SC_MONSTER_APPEAR appear = new CliProto.SC_MONSTER_APPEAR();
		appear.m_Count = 2;
		appear.m_MonsterInfo[0] = Monster(1, 250, (int)(at.x * 1000) + 30000);
		appear.m_MonsterInfo[1] = Monster(2, 700, (int)(at.x * 1000) + 3000);
		appear.m_MonsterInfo[1].m_Pos.m_Z = (int)(at.z * 1000);
		TownFixture.Receive(appear);
		sdNetMonster near = sdGameLevel.instance.actorMgr.FindMonsterById(2);
		TownFixture.Frames(60);
		Assert.Same(near, pet.AutoFightSystem.GetAttackTarget());
		Assert.InRange(near.transform.position.x - pet.transform.position.x, 0f, 2f);
		Assert.Equal("attack01", pet.logicTSM._currentState.info);
		Assert.Empty(PlayerLoop.Exceptions);
		sdGameLevel.instance.tuiTuLogic.DeactiveAllPet();
	}

	// The fight UI's auto/manual buttons (their click script, as the prefab holds it).
	static void ClickMode(string name)
	{
		GameObject button = Singleton<sdUICharacter>.Instance.GetFightUi().transform.Find(name).gameObject;
		button.GetComponent<sdATMTBtn>();
		button.SendMessage("OnClick");
	}
}
