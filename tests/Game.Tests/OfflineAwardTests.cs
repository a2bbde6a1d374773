using System.Linq;
using UnityEngine;
using Xunit;

// J16: the offline award (pet treasure hunt), opened as the activity card 1017 does: the caves' state arrives and
// shows, pets chosen in the selection window go with the start request, and a finished hunt is claimed.
public class OfflineAwardTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public OfflineAwardTests(TownFixture town)
	{
		m_Town = town;
		// Called once per test instance, so before every test.
		town.NewTest();
	}

	static CliProto.SPTHoleInfo Hole(int caveID, ulong end, params ulong[] pets)
	{
		// m_PtCount follows the number of pets given, which are copied into m_PtList from index 0.
		CliProto.SPTHoleInfo hole = new CliProto.SPTHoleInfo { m_TreasureId = caveID, m_End = end, m_PtCount = pets.Length };
		pets.CopyTo(hole.m_PtList, 0);
		// Every treasure entry and every item slot gets a fresh object, so no slot is left null.
		for (int i = 0; i < hole.m_TreasureList.Length; i++)
		{
			hole.m_TreasureList[i] = new CliProto.SPTTreasureInfo();
			for (int j = 0; j < hole.m_TreasureList[i].m_Items.m_Items.Length; j++)
				hole.m_TreasureList[i].m_Items.m_Items[j] = new HeaderProto.SXITEM();
		}
		return hole;
	}

	static void Pet(ulong dbid, uint template, int level)
	{
		CliProto.SC_PET_SINGLE_ENTER_NTF ntf = new CliProto.SC_PET_SINGLE_ENTER_NTF();
		ntf.m_PetInfo.m_DBID = dbid;
		ntf.m_PetInfo.m_TemplateID = template;
		ntf.m_PetInfo.m_Level = level;
		TownFixture.Receive(ntf);
	}

	static sdOfflineAwardWnd OpenWnd()
	{
		sdUIActCard.OnClickActCard(1017);
		// Frames lets the window build before its component is read.
		TownFixture.Frames();
		return sdOfflineAwardControl.m_UIOfflineAwardWnd.GetComponent<sdOfflineAwardWnd>();
	}

	static void Click(GameObject parent, string button)
	{
		GameObject obj = parent.transform.FindChild(button).gameObject;
		obj.GetComponent<sdOfflineAwardBtnClick>();
		// SendMessage calls OnClick on every component of the object that has one.
		obj.SendMessage("OnClick");
		TownFixture.Frames();
	}

	// Opens the selection window from the first team card, picks the pet in the bag, puts it in the first slot, confirms.
	static void ChoosePet(sdOfflineAwardWnd wnd, ulong dbid)
	{
		wnd.m_startPet0.SendMessage("OnClick");
		TownFixture.Frames();
		sdOfflineAwardSltWnd slt = sdOfflineAwardControl.m_UIOfflineAwardSltWnd.GetComponent<sdOfflineAwardSltWnd>();
		// Only the card whose DBID matches is clicked; with no match, no pet is picked.
		foreach (sdOfflineAwardPetSltCard card in slt.GetComponentsInChildren<sdOfflineAwardPetSltCard>())
			if (card.m_uuDBID == dbid)
				card.SendMessage("OnClick");
		slt.m_starPet0.SendMessage("OnClick");
		Click(sdOfflineAwardControl.m_UIOfflineAwardSltWnd, "btnSelectPet");
	}

	static string Text(GameObject label)
	{
		return label.GetComponent<UILabel>().text;
	}

	[Fact]
	public void Award_ShowsCave_ChosenPetsStart_FinishedHuntIsClaimed()
	{
		// Exceptions from earlier tests are dropped, so the final Assert.Empty covers this test
		// only.
		PlayerLoop.Exceptions.Clear();
		Pet(501, 1001, 5);
		Pet(502, 1002, 8);
		// All entries are filled with empty holes (cave 0, end 0) so none is null; entry 0 is cave
		// 3001 with pet 502, ending at ulong.MaxValue.
		CliProto.SC_PT_TREASURE_INFO_ACK info = new CliProto.SC_PT_TREASURE_INFO_ACK { m_Count = 1 };
		for (int i = 0; i < info.m_HoleInfo.Length; i++)
			info.m_HoleInfo[i] = Hole(0, 0);
		info.m_HoleInfo[0] = Hole(3001, ulong.MaxValue, 502);
		TownFixture.Receive(info);

		sdOfflineAwardWnd wnd = OpenWnd();
		// The window settles on cave 2001, not on 3001, which is the cave reported busy.
		Assert.Equal(2001, wnd.m_iCurHoleIndex);
		Assert.Equal("林間古洞", Text(wnd.m_lbAwardName));
		Assert.Equal("探索時間：6小時", Text(wnd.m_lbTime));
		Assert.Equal("20", Text(wnd.m_lbMoney));

		// Pet 501 is chosen, since 502 is already placed in cave 3001.
		ChoosePet(wnd, 501);
		Assert.Equal(501UL, Singleton<sdOfflineAwardMgr>.Instance.m_uuSelectPetID[0]);
		Assert.Equal("[ffb30f]可額外獲得[2dd212]0%[ffb30f]探寶基礎獎勵產出量", Text(wnd.m_lbAward0));

		Click(sdOfflineAwardControl.m_UIOfflineAwardWnd, "btnStart");
		Assert.True(m_Town.ServerGot("CS_PT_TREASURE_START_REQ"));
		// Started hole for 2001: two treasures, type 1 found by pet 501 (item 2001 x3) and type 4
		// (item 3602 x1).
		CliProto.SPTHoleInfo started = Hole(2001, 0, 501);
		started.m_TreasureCount = 2;
		started.m_TreasureList[0].m_Type = 1;
		started.m_TreasureList[0].m_PetUID = 501;
		started.m_TreasureList[0].m_DesId = 1;
		started.m_TreasureList[0].m_Items.m_Count = 1;
		started.m_TreasureList[0].m_Items.m_Items[0] = new HeaderProto.SXITEM { m_TID = 2001, m_CT = 3 };
		started.m_TreasureList[1].m_Type = 4;
		started.m_TreasureList[1].m_DesId = 2;
		started.m_TreasureList[1].m_Items.m_Count = 1;
		started.m_TreasureList[1].m_Items.m_Items[0] = new HeaderProto.SXITEM { m_TID = 3602, m_CT = 1 };
		TownFixture.Receive(new CliProto.SC_PT_TREASURE_START_ACK { m_Result = 0, m_HoleInfo = started });
		Assert.Equal(2, wnd.m_iCurMapState);
		// Two treasures give four list rows; rows 1 and 2 carry their titles.
		Assert.Equal(4, wnd.findAwardItemList.Count);
		Assert.Equal("[ffffff]火焰獸[e6d2bd]在古洞深處挖到了[2dd212]生命藥水x3", Text(wnd.findAwardItemList[1].transform.FindChild("lbTitle").gameObject));
		Assert.Equal("[e6d2bd]一無所獲，只撿到[2dd212]訓練石x1", Text(wnd.findAwardItemList[2].transform.FindChild("lbTitle").gameObject));
		Assert.Equal(501UL, wnd.m_startedPet0.GetComponent<sdOfflineAwardPetCard>().m_uuDBID);
		Assert.True(wnd.m_btnGetAward.activeSelf);

		Click(sdOfflineAwardControl.m_UIOfflineAwardWnd, "btnGetAward");
		Assert.True(m_Town.ServerGot("CS_PT_TREASURE_RESULT_REQ"));
		// Three result rows, 2001 x2, 3602 x1 and 2001 x3, become two tips, and the first shows 5
		// = 2 + 3.
		CliProto.SC_PT_TREASURE_RESULT_ACK result = new CliProto.SC_PT_TREASURE_RESULT_ACK { m_Result = 0, m_MapId = 2001 };
		result.m_Items.m_ItemCount = 3;
		result.m_Items.m_Items[0] = new HeaderProto.SXITEM { m_TID = 2001, m_CT = 2 };
		result.m_Items.m_Items[1] = new HeaderProto.SXITEM { m_TID = 3602, m_CT = 1 };
		result.m_Items.m_Items[2] = new HeaderProto.SXITEM { m_TID = 2001, m_CT = 3 };
		TownFixture.Receive(result);

		// Only the claimed cave 2001 is dropped; 3001 keeps its running hunt.
		Assert.Null(Singleton<sdOfflineAwardMgr>.Instance.GetStartHoleInfo(2001));
		Assert.NotNull(Singleton<sdOfflineAwardMgr>.Instance.GetStartHoleInfo(3001));
		Assert.Equal(0, wnd.m_iCurMapState);
		Assert.Equal(2, Singleton<GetItemTips>.Instance._itemInfos.Count);
		Assert.Equal(5, Singleton<GetItemTips>.Instance._itemInfos[0].m_itemNum);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void Start_WithoutPetsOrBelowCaveLevel_AndUnfinishedClaim_AreRefused()
	{
		// Split yields one more part than there are matches, so only differences between two calls
		// are meaningful.
		int Starts() => m_Town.Server.Output.Split(" CS_PT_TREASURE_START_REQ").Length;
		Pet(503, 1001, 5);
		TownFixture.Receive(new CliProto.SC_PT_TREASURE_INFO_ACK { m_Count = 0 });
		sdOfflineAwardWnd wnd = OpenWnd();
		int starts = Starts();

		Click(sdOfflineAwardControl.m_UIOfflineAwardWnd, "btnStart");
		Assert.Equal("請選擇需要探寶的戰魂！", TownFixture.LastMsgLine());

		GameObject cave = sdOfflineAwardControl.m_UIOfflineAwardWnd.transform.FindChild("cave3").gameObject;
		// The cave button's id is set to 3001 before it is clicked.
		cave.GetComponent<sdOfflineAwardCaveBtn>().m_iCaveID = 3001;
		cave.SendMessage("OnClick");
		Assert.Equal("熔岩洞窟", Text(wnd.m_lbAwardName));
		ChoosePet(wnd, 503);
		Click(sdOfflineAwardControl.m_UIOfflineAwardWnd, "btnStart");
		Assert.Equal("等級不足,開啟探寶失敗！", TownFixture.LastMsgLine());
		// An unchanged count shows that neither refusal sent a start request.
		Assert.Equal(starts, Starts());

		// A result with m_Result 1 is answered with the unfinished-hunt message.
		TownFixture.Receive(new CliProto.SC_PT_TREASURE_RESULT_ACK { m_Result = 1, m_MapId = 3001 });
		Assert.Equal("領取失敗,探寶還未結束", TownFixture.LastMsgLine());
	}

	// The selection window's bag fills its cards from the first in the sorted order: the highest-level pet (590, level
	// 60) takes the first card, ahead of 591 (level 1).
	[Fact]
	public void SelectionWindow_HighestLevelPetTakesTheFirstCard()
	{
		// Level 60 is received before level 1.
		Pet(590, 1002, 60);
		Pet(591, 1001, 1);
		OpenWnd().m_startPet0.SendMessage("OnClick");
		TownFixture.Frames();
		sdOfflineAwardSltWnd slt = sdOfflineAwardControl.m_UIOfflineAwardSltWnd.GetComponent<sdOfflineAwardSltWnd>();
		Assert.Equal(590UL, slt.GetComponentsInChildren<sdOfflineAwardPetSltCard>().First(c => c.name == "ptTreasureCard0").m_uuDBID);
	}

	// The caves' state arrives with a hunt in cave 2001 already ended: the town shows the treasure hunt's icon (1017)
	// at its next check of the activity icons, every two seconds of real time.
	[Fact]
	public void EndedHunt_ShowsTownTreasureIcon()
	{
		CliProto.SC_PT_TREASURE_INFO_ACK info = new CliProto.SC_PT_TREASURE_INFO_ACK { m_Count = 1 };
		for (int i = 0; i < info.m_HoleInfo.Length; i++)
			info.m_HoleInfo[i] = Hole(0, 0);
		info.m_HoleInfo[0] = Hole(2001, 1, 501);
		TownFixture.Receive(info);
		// 2.1 s of real sleep puts the next two-second icon check due, and one frame then runs it.
		System.Threading.Thread.Sleep(2100);
		TownFixture.Frames(1);
		Assert.Contains(Singleton<sdUICharacter>.Instance.GetTownUI().GetComponent<sdTown>().Btn_ActIcon, i => i.activeSelf && i.GetComponent<sdUIActHintIcon>().m_iActID == 1017);
	}
}
