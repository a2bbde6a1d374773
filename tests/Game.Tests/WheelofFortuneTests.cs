/*
 * Opens the wheel from the town's activity icon, then hands the client the wheel notify built by
 * Wheel and an empty wheel ack. A spin is made by clicking the wheel's click object, and the roll
 * ack that follows decides where it stops. A win is followed by a bag-enter notify and many
 * frames, so the spin can finish and the result window can appear. Refusals are checked by reading
 * the newest floating line.
 */
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

// J18: the wheel of fortune, opened from the town's activity icon (1028): the server's wheel arrives and shows, a spin
// sends its request and the wheel stops on the slot the answer names.
public class WheelofFortuneTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public WheelofFortuneTests(TownFixture town)
	{
		m_Town = town;
		town.NewTest();
	}

	static CliProto.SC_LUCKY_WHEEL_NTF Wheel(ushort rollCost)
	{
		CliProto.SC_LUCKY_WHEEL_NTF msg = new CliProto.SC_LUCKY_WHEEL_NTF();
		msg.m_GridInfoCount = 12;
		for (int i = 0; i < 12; i++)
			msg.m_ItemInfo[i] = new CliProto.SLuckyWheelInfo { m_ItemID = i % 2 == 0 ? 2001u : 3602u, m_ItemNum = (uint)(i + 1) };
		msg.m_RollInfoCount = 2;
		// All five history entries are created, though only the first two are counted and filled.
		for (int i = 0; i < 5; i++)
			msg.m_rollInfo[i] = new CliProto.SLuckyWheelRollInfo();
		Encoding.UTF8.GetBytes("Alice").CopyTo(msg.m_rollInfo[0].m_RoleName, 0);
		msg.m_rollInfo[0].m_ItemID = 2001;
		Encoding.UTF8.GetBytes("Bob").CopyTo(msg.m_rollInfo[1].m_RoleName, 0);
		msg.m_rollInfo[1].m_ItemID = 3602;
		msg.m_RefreshCost = 7;
		msg.m_RollCost = rollCost;
		return msg;
	}

	// The town's activity icon for an activity; the town checks its icons every two seconds of real time.
	static GameObject ActIcon(int actID)
	{
		// This waits up to 300 frames with 10 ms sleeps each, about 3 s or more, so the two-second
		// icon check runs at least once; it gives null if the icon never shows, and OpenWheel then
		// throws.
		for (int frame = 0; frame < 300; frame++)
		{
			foreach (GameObject icon in Singleton<sdUICharacter>.Instance.GetTownUI().GetComponent<sdTown>().Btn_ActIcon)
				if (icon.activeSelf && icon.GetComponent<sdUIActHintIcon>().m_iActID == actID)
					return icon;
			Thread.Sleep(10);
			TownFixture.Frames(1);
		}
		return null;
	}

	static sdWheelofFortuneWnd OpenWheel(ushort rollCost)
	{
		ActIcon(1028).SendMessage("OnClick");
		TownFixture.Receive(Wheel(rollCost));
		TownFixture.Receive(new CliProto.SC_LUCKY_WHEEL_ACK());
		return Singleton<sdWheelofFortuneMgr>.Instance.wheelofFortuneWnd;
	}

	static bool Highlighted(int slot)
	{
		return GameObject.Find("WheelofFortune(Clone)").transform.FindChild("MainPanel/Wheel/item" + slot + "/Fx_Tishi1Prefab").gameObject.activeSelf;
	}

	[Fact]
	public void Wheel_ShowsPrizes_SpinStopsOnAnsweredSlot()
	{
		PlayerLoop.Exceptions.Clear();
		sdWheelofFortuneWnd wnd = OpenWheel(0);

		Assert.True(m_Town.ServerGot("CS_LUCKY_WHEEL_REQ"));
		Assert.Equal("7", wnd.refreshCost.text);
		Assert.Equal("0", wnd.runCost.text);
		// The history line wraps the role name in colour tags and colours the item name with the
		// manager's colour for that template.
		Assert.Equal("恭喜玩家[2DFF12]Alice[ffffff]獲得[" + Singleton<sdWheelofFortuneMgr>.Instance.GetItemColor(2001) + "]生命藥水", wnd.noticeNote[0].text);
		Assert.Contains("Bob[ffffff]獲得", wnd.noticeNote[1].text);
		Assert.Contains("訓練石", wnd.noticeNote[1].text);

		TownFixture.Click("WheelofFortune(Clone)/MainPanel/Wheel/clickGO");
		Assert.True(m_Town.ServerGot("CS_LUCKY_WHEEL_ROLL_REQ"));
		TownFixture.Receive(new CliProto.SC_LUCKY_WHEEL_ROLL_ACK { m_Result = 1, m_Index = 9 });
		CliProto.SC_ROLE_BAG_SINGLE_ENTER_NTF prize = new CliProto.SC_ROLE_BAG_SINGLE_ENTER_NTF();
		prize.m_Item.m_UID = 7001;
		prize.m_Item.m_TID = 3602;
		prize.m_Item.m_CT = 10;
		TownFixture.Receive(prize);
		// Right after the prize arrives the result window is still absent; it appears only once
		// the spin has run.
		Assert.Null(GameObject.Find("TreasureResultWnd(Clone)"));
		TownFixture.Frames(600);

		Assert.True(Highlighted(9));
		Assert.False(Highlighted(0));
		Transform result = GameObject.Find("TreasureResultWnd(Clone)").transform;
		Assert.Equal("訓練石", result.GetComponentsInChildren<UILabel>(true).First(l => l.name == "Label_name").text);
		Assert.False(Singleton<sdUICharacter>.Instance.m_bOpenTreaSure);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// The six featured prizes beside the wheel come from its table (dmdsluckywheelconfig.shows) as the window opens.
	[Fact]
	public void Wheel_ShowsFeaturedPrizes()
	{
		sdWheelofFortuneWnd wnd = OpenWheel(0);
		sdWheelofFortuneMgr mgr = Singleton<sdWheelofFortuneMgr>.Instance;
		Assert.Equal("[" + mgr.GetItemColor(5001) + "]神兵·天劍 * 1", wnd.treasureShow[0].text);
		Assert.Equal("[" + mgr.GetItemColor(2001) + "]生命藥水 * 20", wnd.treasureShow[5].text);
	}

	[Fact]
	public void Spin_RefusedWithoutDiamonds_OrByServer()
	{
		// Split yields one piece more than there are occurrences, and it reads the whole log, so
		// only differences between calls are meaningful.
		int Rolls() => m_Town.Server.Output.Split(" CS_LUCKY_WHEEL_ROLL_REQ").Length;
		sdPlayerProperty player = (sdPlayerProperty)Singleton<sdGlobalDatabase>.Instance.mainChar.Property;
		// A roll cost one above the player's cash makes the client refuse the spin itself.
		OpenWheel((ushort)(player.Cash + 1));
		int rolls = Rolls();

		TownFixture.Click("WheelofFortune(Clone)/MainPanel/Wheel/clickGO");
		Assert.Equal("鑽石不足", TownFixture.LastMsgLine());

		TownFixture.Receive(Wheel(0));
		TownFixture.Click("WheelofFortune(Clone)/MainPanel/Wheel/clickGO");
		// The roll request is polled for, up to 500 × 10 ms.
		for (int wait = 0; wait < 500 && Rolls() == rolls; wait++)
			Thread.Sleep(10);
		Assert.Equal(rolls + 1, Rolls());
		// Result 0 is the server's refusal: a message shows and the wheel must not stop on slot 4.
		TownFixture.Receive(new CliProto.SC_LUCKY_WHEEL_ROLL_ACK { m_Result = 0, m_Index = 4 });
		Assert.Equal("轉動次數不足", TownFixture.LastMsgLine());
		TownFixture.Frames(600);
		Assert.False(Highlighted(4));
	}
}
