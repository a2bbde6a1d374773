using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static CliProto;

// J11: divine equipment. The items arrive in the role bag (SC_ROLE_BAG_NTF), the divine equipment window opens as its
// own control does, the bag shows them, and the advance window sends the item-up request.
public class DivineEquipTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public DivineEquipTests(TownFixture town)
	{
		m_Town = town;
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

	static void ReceiveBag(params HeaderProto.SXITEM[] items)
	{
		SC_ROLE_BAG_NTF ntf = new SC_ROLE_BAG_NTF();
		ntf.m_MaxRoleBagCount = 100;
		ntf.m_Items.m_ItemCount = (ushort)items.Length;
		items.CopyTo(ntf.m_Items.m_Items, 0);
		TownFixture.Receive(ntf);
	}

	// Presses a button of a window as the player does: the prefab holds the button and its click script.
	static void Click(GameObject wnd, string button)
	{
		GameObject go = wnd.transform.FindChild(button).gameObject;
		go.GetComponent<sdUIDivineEquipBtnClick>();
		go.SendMessage("OnClick");
		TownFixture.Frames();
	}

	[Fact]
	public void Bag_ShowsArrivedItems_AdvanceSendsRequest()
	{
		PlayerLoop.Exceptions.Clear();
		ReceiveBag(Item(7001, 5001, 2, 1), Item(7002, 5002, 0, 1), Item(7003, 900001, 0, 50), Item(7004, 5001, 0, 1));
		Singleton<sdUIDivineEquipControl>.Instance.ActiveDivineEquipWnd(null);
		TownFixture.Frames();
		Click(sdUIDivineEquipControl.m_UIDivineEquipWnd, "btnShowAll");

		// The bag opens on the weapon tab (71): both swords show, not the cup or the stones.
		sdUIDivineEquipBagWnd bag = sdUIDivineEquipControl.m_UIDivineEquipBagWnd.GetComponent<sdUIDivineEquipBagWnd>();
		List<ulong> shown = new List<ulong>();
		GameObject sword = null;
		foreach (Transform cell in bag.m_DivineEquipBagItem.transform.parent)
		{
			sdUIDivineEquipIcon icon = cell.GetComponent<sdUIDivineEquipIcon>();
			if (cell.name.StartsWith("EquipBagItem") && icon.m_uuDBID != ulong.MaxValue)
				shown.Add(icon.m_uuDBID);
			if (icon.m_uuDBID == 7001)
				sword = cell.gameObject;
		}
		shown.Sort();
		Assert.Equal(new List<ulong> { 7001, 7004 }, shown);

		sword.SendMessage("OnClick");
		Assert.Equal(7001UL, bag.m_uuSelectDBID);
		foreach (var e in PlayerLoop.Exceptions) System.Console.WriteLine("EXC " + e);
		Assert.Empty(PlayerLoop.Exceptions);

		Click(sdUIDivineEquipControl.m_UIDivineEquipBagWnd, "btnBagAdvanced");
		Click(sdUIDivineEquipControl.m_UIDivineEquipAdvancedWnd, "btnDoAdvanced");
		Assert.True(m_Town.ServerGot("CS_ROLE_ITEMUP_RPT"));
		Assert.Empty(PlayerLoop.Exceptions);
	}
}
