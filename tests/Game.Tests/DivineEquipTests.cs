using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static CliProto;

// J11: divine equipment. The items arrive in the role bag (SC_ROLE_BAG_NTF), the divine equipment window opens as its
// own control does, the bag shows them; advance, refine and decompose send their requests, and the advance answer shows.
public class DivineEquipTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public DivineEquipTests(TownFixture town)
	{
		m_Town = town;
		town.NewTest();
	}

	static HeaderProto.SXITEM Item(ulong uid, int tid, int up, int count)
	{
		HeaderProto.SXITEM item = new HeaderProto.SXITEM();
		item.m_UID = uid;
		item.m_TID = tid;
		item.m_UP = up;
		item.m_CT = count;
		return item;
	}

	// Presses a button of a window as the player does: the prefab holds the button and its click script.
	static void Click(GameObject wnd, string button)
	{
		GameObject go = wnd.transform.FindChild(button).gameObject;
		go.GetComponent<sdUIDivineEquipBtnClick>();
		go.SendMessage("OnClick");
		TownFixture.Frames();
	}

	// The newest line of the message lines the game shows (sdUICharacter.ShowMsgLine).
	static string MsgLine()
	{
		sdMsgLine[] lines = Object.FindObjectsOfType<sdMsgLine>();
		return lines.Length == 0 ? null : lines[lines.Length - 1].txt.text;
	}

	// The role's money (and diamonds), as the server sends them with the role's properties.
	static void ReceiveMoney(uint money, uint cash = 0)
	{
		SC_SELF_BASE_PRO pro = new SC_SELF_BASE_PRO();
		byte[] name = System.Text.Encoding.UTF8.GetBytes(Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Name);
		System.Array.Copy(name, pro.m_Name, name.Length);
		pro.m_Level = 1;
		pro.m_NonMoney = money;
		pro.m_Cash = cash;
		TownFixture.Receive(pro);
	}

	static int Count(string text, string word)
	{
		return text.Split(word).Length - 1;
	}

	// Opens the advance window on an item from the bag, as the bag's advance button does; its title label.
	static UILabel OpenAdvanced(GameObject cell)
	{
		cell.SendMessage("OnClick");
		Click(sdUIDivineEquipControl.m_UIDivineEquipBagWnd, "btnBagAdvanced");
		return sdUIDivineEquipControl.m_UIDivineEquipAdvancedWnd.transform.FindChild("m_TitleName").GetComponent<UILabel>();
	}

	// The divine equipment window, then its bag on the weapon tab; the bag's cells by the item they show.
	static Dictionary<ulong, GameObject> OpenBag()
	{
		HeaderProto.SXITEM locked = Item(7005, 5001, 0, 1);
		locked.m_LK = 1;
		TownFixture.ReceiveBag(Item(7001, 5001, 2, 1), Item(7002, 5002, 0, 1), Item(7003, 900001, 0, 50), Item(7006, 900002, 0, 20), Item(7004, 5001, 0, 1), locked);
		Singleton<sdUIDivineEquipControl>.Instance.ActiveDivineEquipWnd(null);
		TownFixture.Frames();
		Click(sdUIDivineEquipControl.m_UIDivineEquipWnd, "btnShowAll");
		sdUIDivineEquipBagWnd bag = sdUIDivineEquipControl.m_UIDivineEquipBagWnd.GetComponent<sdUIDivineEquipBagWnd>();
		Dictionary<ulong, GameObject> cells = new Dictionary<ulong, GameObject>();
		foreach (Transform cell in bag.m_DivineEquipBagItem.transform.parent)
		{
			sdUIDivineEquipIcon icon = cell.GetComponent<sdUIDivineEquipIcon>();
			if (cell.name.StartsWith("EquipBagItem") && icon.m_uuDBID != ulong.MaxValue)
				cells[icon.m_uuDBID] = cell.gameObject;
		}
		return cells;
	}

	[Fact]
	public void Bag_ShowsArrivedItems_AdvanceSendsRequestAndShowsAnswer()
	{
		PlayerLoop.Exceptions.Clear();
		// A worn cup (slot 72) shows on the main window's second icon.
		SC_ROLE_EQUIP_NTF worn = new SC_ROLE_EQUIP_NTF();
		worn.m_Items.m_ItemCount = 1;
		worn.m_Items.m_Items[0] = Item(7007, 5002, 1, 1);
		TownFixture.Receive(worn);
		Dictionary<ulong, GameObject> cells = OpenBag();
		sdUIDivineEquipWnd main = sdUIDivineEquipControl.m_UIDivineEquipWnd.GetComponent<sdUIDivineEquipWnd>();
		Assert.Equal(7007UL, main.m_SQEquipIcon.GetComponent<sdUIDivineEquipIcon>().m_uuDBID);
		Assert.Equal(ulong.MaxValue, main.m_WQEquipIcon.GetComponent<sdUIDivineEquipIcon>().m_uuDBID);
		// The weapon tab (slot 71) shows the swords, not the cup (72) or the stones.
		List<ulong> shown = new List<ulong>(cells.Keys);
		shown.Sort();
		Assert.Equal(new List<ulong> { 7001, 7004, 7005 }, shown);

		ReceiveMoney(5000);
		UILabel title = OpenAdvanced(cells[7001]);
		// The bag's detail panel shows the chosen sword.
		sdUIDivineEquipBagWnd bag = sdUIDivineEquipControl.m_UIDivineEquipBagWnd.GetComponent<sdUIDivineEquipBagWnd>();
		Assert.EndsWith("神兵·天劍  +2", bag.txtName.GetComponent<UILabel>().text);
		Assert.Equal("神兵天劍", bag.txtDesc.GetComponent<UILabel>().text);
		Assert.EndsWith("神兵·天劍 +2", title.text);
		Click(sdUIDivineEquipControl.m_UIDivineEquipAdvancedWnd, "btnDoAdvanced");
		Assert.True(m_Town.ServerGot("CS_ROLE_ITEMUP_RPT"));

		SC_ROLE_ITEMUP_NTF ntf = new SC_ROLE_ITEMUP_NTF();
		ntf.m_ItemUUID = 7001;
		ntf.m_Up = 1;
		ntf.m_CurUp = 3;
		ntf.m_OK = 1;
		TownFixture.Receive(ntf);
		Assert.Equal(3, Singleton<sdGameItemMgr>.Instance.getItem(7001).upLevel);
		Assert.EndsWith("神兵·天劍 +3", title.text);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void Advance_WithTooLittleMoney_IsRefused()
	{
		Dictionary<ulong, GameObject> cells = OpenBag();
		ReceiveMoney(10);
		OpenAdvanced(cells[7004]);
		int sent = Count(m_Town.Server.Output, "CS_ROLE_ITEMUP_RPT");
		Click(sdUIDivineEquipControl.m_UIDivineEquipAdvancedWnd, "btnDoAdvanced");

		Assert.Equal("金錢不足！", MsgLine());
		System.Threading.Thread.Sleep(100);
		Assert.Equal(sent, Count(m_Town.Server.Output, "CS_ROLE_ITEMUP_RPT"));
	}

	[Fact]
	public void Decompose_SendsRequestOnConfirm_LockedIsRefused()
	{
		Dictionary<ulong, GameObject> cells = OpenBag();
		GameObject bag = sdUIDivineEquipControl.m_UIDivineEquipBagWnd;
		int sent = Count(m_Town.Server.Output, "CS_ROLE_EVENT_REQ");
		cells[7005].SendMessage("OnClick");
		Click(bag, "btnSingleDecomposition");
		sdMsgBox box = Singleton<sdUICharacter>.Instance.GetMsgBox();
		Assert.Equal("不能分解已經鎖定的神器！", box.txt.GetComponent<UILabel>().text);
		box.okBtn.SendMessage("OnClick");

		// A sword above blue quality asks first; its OK sends the decomposition.
		cells[7004].SendMessage("OnClick");
		Click(bag, "btnSingleDecomposition");
		Assert.Equal("是否要分解該神器？", box.txt.GetComponent<UILabel>().text);
		box.okBtn.SendMessage("OnClick");
		System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
		while (Count(m_Town.Server.Output, "CS_ROLE_EVENT_REQ") == sent && watch.ElapsedMilliseconds < 5000)
			System.Threading.Thread.Sleep(20);
		System.Threading.Thread.Sleep(100);
		Assert.Equal(sent + 1, Count(m_Town.Server.Output, "CS_ROLE_EVENT_REQ"));
	}

	// The decompose window lists the weapon tab's swords sorted (lower advance first) from its first cell on.
	[Fact]
	public void Decompose_Window_ListsSortedSwordsFromTheFirstCell()
	{
		OpenBag();
		Click(sdUIDivineEquipControl.m_UIDivineEquipWnd, "btnDecomposition");
		sdUIDivineEquipIcon[] icons = sdUIDivineEquipControl.m_UIDivineEquipDcpWnd.GetComponentsInChildren<sdUIDivineEquipIcon>(true);
		List<ulong> shown = new List<ulong>();
		for (int i = 0; i < 3; i++)
			shown.Add(System.Array.Find(icons, c => c.name == "EquipBagDcpItem" + i).m_uuDBID);
		Assert.Equal(7001UL, shown[2]);
		shown.Sort();
		Assert.Equal(new List<ulong> { 7001, 7004, 7005 }, shown);
	}

	// Refining the chosen sword: 5 star dust and 100 money a time (divineequipconcise), both held; once the answer
	// came, the next refine is sent too.
	[Fact]
	public void Concise_SendsRequest_AfterTheAnswerRefinesAgain()
	{
		PlayerLoop.Exceptions.Clear();
		Dictionary<ulong, GameObject> cells = OpenBag();
		ReceiveMoney(5000);
		cells[7001].SendMessage("OnClick");
		Click(sdUIDivineEquipControl.m_UIDivineEquipBagWnd, "btnBagConcise");
		Click(sdUIDivineEquipControl.m_UIDivineEquipConciseWnd, "btnDoConcise");
		Assert.True(m_Town.ServerGot("CS_ROLE_ITEM_ARTIFACT_REFRESH_REQ"));

		TownFixture.Receive(new SC_ROLE_ITEM_ARTIFACT_REFRESH_ACK { m_ItemDBID = 7001, m_UseProtect = 0 });
		Click(sdUIDivineEquipControl.m_UIDivineEquipConciseWnd, "btnDoConcise");
		Assert.NotEqual("您正在洗練神器！", MsgLine());
		Assert.True(m_Town.ServerGot("CS_ROLE_ITEM_ARTIFACT_REFRESH_REQ", 2));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// The sword with one refined trait (buffproperty: buff 100 gives +50, 200 gives +30), as the server sends it.
	static SC_ROLE_BAG_SINGLE_ENTER_NTF Traits(int buff)
	{
		SC_ROLE_BAG_SINGLE_ENTER_NTF ntf = new SC_ROLE_BAG_SINGLE_ENTER_NTF { m_Item = Item(7001, 5001, 2, 1) };
		ntf.m_Item.m_RDCount2 = 1;
		ntf.m_Item.m_RD2[0] = new HeaderProto.SXSAP { m_SID = buff };
		return ntf;
	}

	// After the refine's answer the window's trait rows show the sword's new traits, not those before it.
	[Fact]
	public void Concise_AnswerShowsTheNewTraits()
	{
		Dictionary<ulong, GameObject> cells = OpenBag();
		TownFixture.Receive(Traits(100));
		cells[7001].SendMessage("OnClick");
		Click(sdUIDivineEquipControl.m_UIDivineEquipBagWnd, "btnBagConcise");
		UILabel num = System.Array.Find(sdUIDivineEquipControl.m_UIDivineEquipConciseWnd.GetComponentsInChildren<UILabel>(true), l => l.name == "m_num");
		Assert.EndsWith("+50", num.text);

		TownFixture.Receive(Traits(200));
		TownFixture.Receive(new SC_ROLE_ITEM_ARTIFACT_REFRESH_ACK { m_ItemDBID = 7001 });
		Assert.EndsWith("+30", num.text);
	}

	// Picks an item for one side of the inherit window: its icon opens the bag's select window, a cell there and confirm.
	static void PickForInherit(string icon, ulong uid)
	{
		GameObject side = sdUIDivineEquipControl.m_UIDivineEquipInheritWnd.transform.FindChild(icon).gameObject;
		side.GetComponent<sdUIDivineEquipIcon>();
		side.SendMessage("OnClick");
		TownFixture.Frames();
		GameObject select = sdUIDivineEquipControl.m_UIDivineEquipBagSelectWnd;
		foreach (Transform cell in select.GetComponent<sdUIDivineEquipBagSelectWnd>().m_DivineEquipBagItem.transform.parent)
			if (cell.name.StartsWith("EquipBagSelectItem") && cell.GetComponent<sdUIDivineEquipIcon>().m_uuDBID == uid)
				cell.gameObject.SendMessage("OnClick");
		Click(select, "btnSelectConfirm");
	}

	// Inheriting the +2 sword's advance into the +0 one: 50 diamonds (divineequipinherit); refused without them.
	[Fact]
	public void Inherit_TwoSwordsPicked_SendsRequest_TooFewDiamondsRefused_AnswerShowsSuccess()
	{
		PlayerLoop.Exceptions.Clear();
		OpenBag();
		Click(sdUIDivineEquipControl.m_UIDivineEquipWnd, "btnInherit");
		PickForInherit("DequipItem1", 7001);
		PickForInherit("DequipItem2", 7004);
		ReceiveMoney(0, 10);
		Click(sdUIDivineEquipControl.m_UIDivineEquipInheritWnd, "btnDoInherit");
		Assert.Equal("鑽石不足！", MsgLine());

		ReceiveMoney(0, 100);
		Click(sdUIDivineEquipControl.m_UIDivineEquipInheritWnd, "btnDoInherit");
		Assert.True(m_Town.ServerGot("CS_ROLE_ITEM_ARTIFACT_MERGE_REQ"));

		// The answer plays the success effect, and the window may inherit again.
		TownFixture.Receive(new SC_ROLE_ITEM_ARTIFACT_MERGE_ACK { m_Error = 0, m_FromItemDBID = 7001, m_ToItemDBID = 7004 });
		Assert.NotNull(sdUIDivineEquipControl.m_UIDivineEquipInheritWnd.GetComponentInChildren<sdEffectFinish>());
		Click(sdUIDivineEquipControl.m_UIDivineEquipInheritWnd, "btnDoInherit");
		Assert.True(m_Town.ServerGot("CS_ROLE_ITEM_ARTIFACT_MERGE_REQ", 2));
		Assert.Empty(PlayerLoop.Exceptions);
	}
}
