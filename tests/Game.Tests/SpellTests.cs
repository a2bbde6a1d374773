using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static CliProto;

// J12: spells (runes). The runes arrive in the role bag (SC_ROLE_BAG_NTF); the spell window opens as its control does,
// its bag shows them and sends the equip request, the select window sells the chosen ones; the smelt window lists them
// and sends the smelt request.
public class SpellTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public SpellTests(TownFixture town)
	{
		m_Town = town;
		town.NewTest();
	}

	static HeaderProto.SXITEM Item(ulong uid, int tid, int up)
	{
		HeaderProto.SXITEM item = new HeaderProto.SXITEM();
		item.m_UID = uid;
		item.m_TID = tid;
		item.m_UP = up;
		item.m_CT = 1;
		return item;
	}

	static void ReceiveRunes()
	{
		TownFixture.ReceiveBag(Item(8001, 6001, 1), Item(8002, 6002, 0), Item(8003, 1001, 0));
	}

	// Presses a button of a window as the player does: the prefab holds the button and its click script.
	static void Click<T>(GameObject wnd, string button) where T : Component
	{
		GameObject go = wnd.transform.FindChild(button).gameObject;
		go.GetComponent<T>();
		go.SendMessage("OnClick");
		TownFixture.Frames();
	}

	static int Count(string text, string word)
	{
		return text.Split(word).Length - 1;
	}

	static string MsgLine()
	{
		sdMsgLine[] lines = Object.FindObjectsOfType<sdMsgLine>();
		return lines.Length == 0 ? null : lines[lines.Length - 1].txt.text;
	}

	// The spell window, then its bag; the bag's cells by the rune they show.
	static Dictionary<ulong, GameObject> OpenBag()
	{
		ReceiveRunes();
		Singleton<sdUISpellControl>.Instance.ActiveSpellWnd(null);
		TownFixture.Frames();
		Click<sdUISpellBtnClick>(sdUISpellControl.m_UISpellWnd, "btnShowAll");
		sdUISpellBagWnd bag = sdUISpellControl.m_UISpellBagWnd.GetComponent<sdUISpellBagWnd>();
		Dictionary<ulong, GameObject> cells = new Dictionary<ulong, GameObject>();
		foreach (Transform cell in bag.m_SpellBagItem.transform.parent)
		{
			sdUISpellIcon icon = cell.GetComponent<sdUISpellIcon>();
			if (cell.name.StartsWith("spellBagItem") && icon.m_uuDBID != ulong.MaxValue)
				cells[icon.m_uuDBID] = cell.gameObject;
		}
		return cells;
	}

	[Fact]
	public void Bag_ShowsArrivedRunes_EquipSendsRequest()
	{
		PlayerLoop.Exceptions.Clear();
		Dictionary<ulong, GameObject> cells = OpenBag();
		List<ulong> shown = new List<ulong>(cells.Keys);
		shown.Sort();
		Assert.Equal(new List<ulong> { 8001, 8002 }, shown);

		cells[8002].SendMessage("OnClick");
		TownFixture.Frames();
		Assert.Equal(8002UL, sdUISpellControl.m_UISpellBagWnd.GetComponent<sdUISpellBagWnd>().m_uuSelectDBID);
		Click<sdUISpellBtnClick>(sdUISpellControl.m_UISpellBagWnd, "btnEquip");
		Assert.True(m_Town.ServerGot("CS_ROLE_EQUIP_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// A third rune that arrives later lands in a cell drawn empty before; the cell shows its grow value.
	[Fact]
	public void Bag_RuneInACellEmptyBefore_ShowsItsGrow()
	{
		OpenBag();
		TownFixture.ReceiveBag(Item(8001, 6001, 1), Item(8002, 6002, 0), Item(8004, 6001, 0), Item(8003, 1001, 0));
		Click<sdUISpellBtnClick>(sdUISpellControl.m_UISpellWnd, "btnShowAll");
		sdUISpellBagWnd bag = sdUISpellControl.m_UISpellBagWnd.GetComponent<sdUISpellBagWnd>();
		int shown = 0;
		foreach (Transform cell in bag.m_SpellBagItem.transform.parent)
		{
			sdUISpellIcon icon = cell.GetComponent<sdUISpellIcon>();
			if (cell.name.StartsWith("spellBagItem") && icon.m_uuDBID != ulong.MaxValue)
			{
				shown++;
				Assert.True(icon.lbGrow.activeSelf, icon.m_uuDBID + " hides its grow");
			}
		}
		Assert.Equal(3, shown);
	}

	// A rune's trait button in the bag's property panel: the traits its two saps (sapdrop, job 1, position 21) may give.
	[Fact]
	public void Bag_TraitButton_ListsTheRuneSapTraits()
	{
		PlayerLoop.Exceptions.Clear();
		Dictionary<ulong, GameObject> cells = OpenBag();
		cells[8001].SendMessage("OnClick");
		TownFixture.Frames();
		GameObject props = sdUISpellControl.m_UISpellBagWnd.GetComponent<sdUISpellBagWnd>().itempanelBag;
		props.GetComponent<sdUISpellPropPnl>().txBtn.SendMessage("OnClick");
		TownFixture.Frames();
		Transform rows = sdUISpellControl.m_UISpellSapDropWnd.GetComponent<sdUISpellSapDropWnd>().m_CopyItem.transform.parent;
		List<string> traits = new List<string>();
		foreach (Transform row in rows)
			if (row.name.StartsWith("spellSapDropItem") && row.gameObject.activeSelf)
				traits.Add(row.Find("Label_name").GetComponent<UILabel>().text);
		Assert.Equal(new List<string> { "攻擊提升", "戰魂攻擊提升10%", "戰魂攻擊提升20%" }, traits);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// The select window (the spell window's eat button): the green toggle picks the green rune, its sale sends it.
	[Fact]
	public void Select_GreenRunesChosen_SaleSendsThem()
	{
		PlayerLoop.Exceptions.Clear();
		OpenBag();
		Click<sdUISpellBtnClick>(sdUISpellControl.m_UISpellWnd, "btnEat");
		GameObject wnd = sdUISpellControl.m_UISpellSelectWnd;
		Click<sdUISpellBtnClick>(wnd, "btnGreen");
		Assert.Equal(new List<ulong> { 8001 }, wnd.GetComponent<sdUISpellSelectWnd>().m_ListSelectDBID);
		Click<sdUISpellBtnClick>(wnd, "btnSale");
		Assert.True(m_Town.ServerGot("CS_ROLE_EVENT_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// A second press of sale before the grid is rebuilt sends nothing again: the chosen runes were sold already.
	[Fact]
	public void Select_SalePressedTwice_SendsTheRunesOnce()
	{
		OpenBag();
		Click<sdUISpellBtnClick>(sdUISpellControl.m_UISpellWnd, "btnEat");
		GameObject wnd = sdUISpellControl.m_UISpellSelectWnd;
		Click<sdUISpellBtnClick>(wnd, "btnGreen");
		Click<sdUISpellBtnClick>(wnd, "btnSale");
		Assert.True(m_Town.ServerGot("CS_ROLE_EVENT_REQ"));
		Click<sdUISpellBtnClick>(wnd, "btnSale");
		Assert.Equal("請選擇要熔煉的符文！", MsgLine());
		System.Threading.Thread.Sleep(100);
		Assert.Equal(1, m_Town.ServerCount("CS_ROLE_EVENT_REQ"));
	}

	// The smelt window on its stone tab, as the tab's button opens it; its cells by the item they show.
	static Dictionary<ulong, GameObject> OpenSmelt()
	{
		ReceiveRunes();
		Singleton<sdUICharacter>.Instance.ShowSmeltWnd(true);
		TownFixture.Frames();
		GameObject wnd = Singleton<sdUICharacter>.Instance.smeltWnd;
		GameObject tab = wnd.transform.FindChild("tab_stone").gameObject;
		tab.GetComponent<sdRadioButton>();
		tab.GetComponent<sdSmeltButtons>();
		TownFixture.Frames();
		tab.SendMessage("OnClick");
		TownFixture.Frames();
		Dictionary<ulong, GameObject> cells = new Dictionary<ulong, GameObject>();
		foreach (Transform cell in wnd.GetComponent<sdSmeltWnd>().itemPanel)
			if (cell.gameObject.activeSelf && cell.GetComponent<sdItemIcon_1>().itemId != ulong.MaxValue)
				cells[cell.GetComponent<sdItemIcon_1>().itemId] = cell.gameObject;
		return cells;
	}

	[Fact]
	public void Smelt_ListsRunes_SmeltSendsChosenOnes()
	{
		PlayerLoop.Exceptions.Clear();
		Dictionary<ulong, GameObject> cells = OpenSmelt();
		// The stone tab lists the runes the smelt table holds, not the sword.
		List<ulong> shown = new List<ulong>(cells.Keys);
		shown.Sort();
		Assert.Equal(new List<ulong> { 8001, 8002 }, shown);

		GameObject wnd = Singleton<sdUICharacter>.Instance.smeltWnd;
		sdSmeltWnd smelt = wnd.GetComponent<sdSmeltWnd>();
		cells[8002].SendMessage("OnClick");
		Assert.Equal(1, smelt.m_SelectUUIDListInSoul.m_Count);
		Assert.Equal(8002UL, smelt.m_SelectUUIDListInSoul.m_Smelt[0].m_UID);
		Assert.Equal("+20", smelt.rightSmeltBarNextNum.text);
		Click<sdSmeltButtons>(wnd, "btnSmelt");
		Assert.True(m_Town.ServerGot("CS_SMELT_ROLE_RPT2"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void Smelt_ShowsTheOpenKindTabs_InOrder()
	{
		// The smelt table opens the soul, stone and material kinds (smeltmask): their tabs stand in a row from the
		// first place; the pet equipment tab stays hidden.
		Singleton<sdUICharacter>.Instance.ShowSmeltWnd(true);
		TownFixture.Frames();
		GameObject wnd = Singleton<sdUICharacter>.Instance.smeltWnd;
		sdSmeltWnd smelt = wnd.GetComponent<sdSmeltWnd>();
		Assert.Equal(smelt.firstBtnPosX, wnd.transform.FindChild("tab_soul").localPosition.x);
		Assert.Equal(smelt.firstBtnPosX + 2 * smelt.btnBetweenDistance, wnd.transform.FindChild("tab_materal").localPosition.x);
		Assert.True(wnd.transform.FindChild("tab_stone").gameObject.activeSelf);
		Assert.False(wnd.transform.FindChild("tab_soulequip").gameObject.activeSelf);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void Refusals_SmeltWithNothingChosen()
	{
		OpenSmelt();
		int sent = Count(m_Town.Server.Output, "CS_SMELT_ROLE_RPT2");
		Click<sdSmeltButtons>(Singleton<sdUICharacter>.Instance.smeltWnd, "btnSmelt");
		Assert.Equal("没有选择需要熔炼的物品！", MsgLine());
		System.Threading.Thread.Sleep(100);
		Assert.Equal(sent, Count(m_Town.Server.Output, "CS_SMELT_ROLE_RPT2"));
	}

	// The upgrade window (the bag's strong button): at role level 1 no rune may be upgraded (cap level/2); the role
	// data the server sends raises the role to level 10 with essence and gold, then the upgrade sends its request
	// and the answer shows the rune at +1.
	[Fact]
	public void Upgrade_RefusedAtLevel1_AfterServerRaisesLevel_SentAndShown()
	{
		PlayerLoop.Exceptions.Clear();
		Dictionary<ulong, GameObject> cells = OpenBag();
		cells[8002].SendMessage("OnClick");
		Click<sdUISpellBtnClick>(sdUISpellControl.m_UISpellBagWnd, "btnStrong");
		sdUISpellUpWnd up = sdUISpellControl.m_UISpellUpWnd.GetComponent<sdUISpellUpWnd>();
		Assert.Equal(8002UL, up.m_uuDBID);
		Click<sdUISpellBtnClick>(sdUISpellControl.m_UISpellUpWnd, "btnUp");
		Assert.Equal("符文強化等級不可超過主角等級的1/2！", MsgLine());
		System.Threading.Thread.Sleep(100);
		Assert.Equal(0, m_Town.ServerCount("CS_ROLE_ITEMUP_RPT"));

		sdPlayerProperty old = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp;
		SC_SELF_BASE_PRO pro = new SC_SELF_BASE_PRO();
		pro.m_DBID = old.DBID;
		pro.m_Name = TownFixture.Name(old.Name);
		pro.m_Level = 10;
		pro.m_BaseJob = (byte)old.BaseJob;
		pro.m_Job = old.Job;
		pro.m_MaxHP = old.MaxHP;
		pro.m_NewCoin2 = 30;
		pro.m_NonMoney = 500;
		TownFixture.Receive(pro);
		Assert.Equal(10, Singleton<sdGlobalDatabase>.Instance.mainChar.Level);

		Click<sdUISpellBtnClick>(sdUISpellControl.m_UISpellUpWnd, "btnUp");
		Assert.True(m_Town.ServerGot("CS_ROLE_ITEMUP_RPT"));
		TownFixture.Receive(new SC_ROLE_ITEMUP_NTF { m_ItemUUID = 8002, m_Up = 1, m_CurUp = 1, m_OK = 1 });
		Assert.Equal(1, Singleton<sdGameItemMgr>.Instance.getItem(8002).upLevel);
		Assert.False(sdUISpellUpWnd.bIsSpellUp);
		Assert.EndsWith("守護符文 +1", up.txtName.GetComponent<UILabel>().text);
		Assert.Empty(PlayerLoop.Exceptions);
	}
}
