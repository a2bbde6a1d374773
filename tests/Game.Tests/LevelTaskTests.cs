using System.Linq;
using UnityEngine;
using Xunit;

// J20 level tasks: level 1021 entered from the campaign window; its fight UI holds the task panel, which shows the
// level's three objectives (levelscore table); the level's kill objective counts its two wolves as the server's damage
// kills them, and when both are dead the objective shows done and counts in the task score; the server's loot at the
// level's end (SC_TREASURE_CHEST_NTF) goes to the result window, which shows it.
public class LevelTaskTests : IClassFixture<TownFixture>
{
	public LevelTaskTests(TownFixture town)
	{
		if (Application.loadedLevelName != "$Level1021")
			EnterLevel(town);
	}

	static void EnterLevel(TownFixture town)
	{
		BattleTests.EnterLevel(town, 1);
		// the level's opening ends by showing the fight UI (sdMovieScene)
		Singleton<sdUICharacter>.Instance.ShowFightUi();
		TownFixture.Frames();
	}

	static CliProto.SMonsterAppearInfo Monster(ulong objID, uint hp, int x)
	{
		CliProto.SMonsterAppearInfo info = new CliProto.SMonsterAppearInfo { m_ObjID = objID, m_HP = hp, m_IsBornLive = 1 };
		info.m_Pos.m_X = x;
		return info;
	}

	static void Damage(ulong receiver, uint damage)
	{
		ulong cast = Singleton<sdGlobalDatabase>.Instance.mainChar.DBID;
		TownFixture.Receive(new CliProto.CSSC_CHAOS_DAMAGE_NTF { m_CastID = cast, m_ReceiveID = receiver, m_DamageData = damage });
	}

	// One wolf dead leaves the objective open with its count (1/2) and no score; the second one completes it.
	[Fact]
	public void KillObjective_CountsTheLevelsMonsters_DoneWhenBothDie_LootToResult()
	{
		PlayerLoop.Exceptions.Clear();
		Assert.Equal("$Level1021", Application.loadedLevelName);
		sdLevelTaskPanel panel = Singleton<sdUICharacter>.Instance.GetFightUi().GetComponentsInChildren<sdLevelTaskPanel>().Single();
		Assert.Equal(new[] { "擊敗林間的兩隻野狼", "5分鐘內通關", "不死亡通關" }, panel.taskLbl.Select(l => l.text));
		Assert.Equal("tg5", panel.taskLbl[0].transform.GetChild(0).GetComponent<UISprite>().spriteName);

		CliProto.SC_MONSTER_APPEAR appear = new CliProto.SC_MONSTER_APPEAR();
		appear.m_Count = 2;
		appear.m_MonsterInfo[0] = Monster(1, 100, 1500);
		appear.m_MonsterInfo[1] = Monster(2, 100, 3000);
		TownFixture.Receive(appear);

		Damage(1, 150);
		Assert.Equal(0, sdGameLevel.instance.actorMgr.FindMonsterById(1).GetCurrentHP());
		Assert.Equal("擊敗林間的兩隻野狼(1/2)", panel.taskLbl[0].text);
		Assert.Equal(0, Singleton<sdLevelTaskMgr>.Instance.TaskScore);

		Damage(2, 150);
		string green = sdConfDataMgr.Instance().GetColorHex(Color.green);
		Assert.Equal("[" + green + "]擊敗林間的兩隻野狼", panel.taskLbl[0].text);
		Assert.Equal("tg6", panel.taskLbl[0].transform.GetChild(0).GetComponent<UISprite>().spriteName);
		Assert.Equal(1, Singleton<sdLevelTaskMgr>.Instance.TaskScore);

		// the level's end: the server's loot (stars, money, experience, two items) goes to the result window
		CliProto.SC_TREASURE_CHEST_NTF loot = new CliProto.SC_TREASURE_CHEST_NTF { m_LevelID = 1021, m_CurGetStar = 3, m_Money = 300, m_Experience = 150 };
		loot.m_Items.m_ItemCount = 2;
		loot.m_Items.m_Items[0] = new HeaderProto.SXITEM { m_UID = 9201, m_TID = 2001, m_CT = 2 };
		loot.m_Items.m_Items[1] = new HeaderProto.SXITEM { m_UID = 9202, m_TID = 1002, m_CT = 1 };
		TownFixture.Receive(loot);
		sdUICharacter ui = Singleton<sdUICharacter>.Instance;
		Assert.True(ui.GetJiesuanWnd().activeSelf);
		Assert.Equal((int)sdResultUpdateType.RESULT_UPDATE_NET, ui.m_iJiesuanUpdateType);
		Assert.Equal(new uint[] { 1021, 3, 300, 150 }, new uint[] { ui.m_JiesuanMsg.m_LevelID, ui.m_JiesuanMsg.m_CurGetStar, ui.m_JiesuanMsg.m_Money, ui.m_JiesuanMsg.m_Experience });
		Assert.Equal(new[] { 2001, 1002 }, ui.m_JiesuanMsg.m_Items.m_Items.Take(ui.m_JiesuanMsg.m_Items.m_ItemCount).Select(i => i.m_TID));
		// the window shows them: the role's experience on its portrait, the money (counting up) and the items
		TownFixture.Frames(30);
		Assert.Equal("EXP+150", ui.GetJiesuanWnd().GetComponentInChildren<sdjiesuanIcon>().transform.FindChild("value").GetComponent<UILabel>().text);
		sdLootPanel lootPanel = ui.GetJiesuanWnd().GetComponentInChildren<sdLootPanel>();
		Assert.Equal(new[] { "x 300", "x 2" }, new[] { lootPanel.moneyLbl.text, lootPanel.itemLbl.text });
		Assert.Empty(PlayerLoop.Exceptions);
	}
}
