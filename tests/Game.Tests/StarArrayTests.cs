using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using Xunit;

// J14: the star array. The stars arrive (SC_STAR_LIST_NTF), the main window opens as the role window's star array
// button opens it, a star is chosen and lit (its hole unlocked), the request reaches the server and the answer
// updates the window.
public class StarArrayTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public StarArrayTests(TownFixture town)
	{
		m_Town = town;
		town.NewTest();
	}

	// Two star arrays (table StarIDs 1 and 2): 1 unlocked and active with hole 0 open at level 0, 2 unlocked; the
	// other holes locked. openHole1 opens hole 1 of array 1.
	static CliProto.SC_STAR_LIST_NTF StarList(bool openHole1, int rolledBuff = 0)
	{
		CliProto.SC_STAR_LIST_NTF ntf = new CliProto.SC_STAR_LIST_NTF();
		ntf.m_StarInfo.m_Base.m_StarID = 1;
		ntf.m_StarInfo.m_Base.m_BuyCount = 1;
		ntf.m_StarInfo.m_StarGroupCount = 2;
		for (int g = 0; g < 2; g++)
		{
			HeaderProto.HDSSTARGROUP group = new HeaderProto.HDSSTARGROUP();
			group.m_StarID = g + 1;
			group.m_HoleCount = 3;
			for (int h = 0; h < 3; h++)
			{
				group.m_Hole[h] = new HeaderProto.HDSSTARHOLE();
				group.m_Hole[h].m_Open = (byte)((g == 0 && (h == 0 || (h == 1 && openHole1))) ? 1 : 0);
			}
			group.m_TmpSap.m_SAPID = rolledBuff;
			ntf.m_StarInfo.m_StarGroup[g] = group;
		}
		return ntf;
	}

	// The bag: star pieces (5101, which also unlock holes) and hole stones (5102).
	static CliProto.SC_ROLE_BAG_NTF Bag(int pieces)
	{
		CliProto.SC_ROLE_BAG_NTF ntf = new CliProto.SC_ROLE_BAG_NTF();
		ntf.m_MaxRoleBagCount = 100;
		int[] tids = { 5101, 5102 };
		int[] counts = { pieces, 3 };
		ntf.m_Items.m_ItemCount = 2;
		for (int i = 0; i < 2; i++)
		{
			ntf.m_Items.m_Items[i] = new HeaderProto.SXITEM();
			ntf.m_Items.m_Items[i].m_UID = (ulong)(900 + i);
			ntf.m_Items.m_Items[i].m_TID = tids[i];
			ntf.m_Items.m_Items[i].m_CT = counts[i];
		}
		return ntf;
	}

	static sdStarArrayMainWnd OpenMainWnd()
	{
		Singleton<sdStarArrayWndControl>.Instance.ActiveStarArrayMainWnd(null, -500);
		TownFixture.Frames();
		return sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();
	}

	// Clicks a window button through the star array's click script, which the prefab puts on its buttons.
	static void Click(GameObject wnd, string path)
	{
		GameObject button = wnd.transform.FindChild(path).gameObject;
		button.GetComponent<sdStarArrayButtons>();
		button.SendMessage("OnClick");
		TownFixture.Frames();
	}

	[Fact]
	public void StarsArrive_ShowInWindow_LightingAStarSendsRequest_AndAnswerUpdates()
	{
		TownFixture.Receive(Bag(5));
		TownFixture.Receive(StarList(false));

		List<sdStarArrayMgr.StarArrayBgProperty> stars = Singleton<sdStarArrayMgr>.Instance.StarArray;
		Assert.Equal(2, stars.Count);
		Assert.Equal(1, Singleton<sdStarArrayMgr>.Instance.GetActiveStarArray().starTableNum);
		Assert.False(stars[0].allStar[0].isLock);
		Assert.True(stars[0].allStar[1].isLock);

		sdStarArrayMainWnd wnd = OpenMainWnd();
		Assert.Equal(0, wnd.ShowChooseBtnIndex());
		sdStarArrayStarEnterIcon entry = wnd.starIconEnterBtn[0].GetComponent<sdStarArrayStarEnterIcon>();
		Assert.Equal("天蠍星陣", entry.name.text);
		Assert.Equal("碎片  5", entry.pieceTxt.text);
		Assert.True(entry.active.gameObject.activeSelf);

		Click(wnd.gameObject, "middlePanel/dragpanel/bg0/allstars/starInBg1");
		Assert.Equal(1, wnd.GetSelectStarIndex());
		Assert.Equal("[FFE2B9]星位二:[2DFF12]未解鎖", wnd.rightFrameStarPosName.text);
		Click(wnd.gameObject, "infotip");
		sdStarArrayHoleInfoShowWnd info = sdStarArrayWndControl.m_UIStarHoleInfoWnd.GetComponent<sdStarArrayHoleInfoShowWnd>();
		Assert.Equal("星位二", info.name.text);
		Assert.Equal(3, info.info.Length);
		Assert.StartsWith("[2DFF12]3[FFE2B9]階：轉化[2DFF12]7.50%", info.info[2].text);
		Click(wnd.gameObject, "rightFrameStarPosUpdatePanel/unlock/btn_UpdateConfirm");
		Assert.True(m_Town.ServerGot("CS_OPEN_STAR_HOLE_REQ"));

		TownFixture.Receive(StarList(true));
		CliProto.SC_OPEN_STAR_HOLE_ACK ack = new CliProto.SC_OPEN_STAR_HOLE_ACK();
		ack.m_StarID = 1;
		ack.m_HoleID = 1;
		TownFixture.Receive(ack);
		Assert.Equal("星位已解鎖！", TownFixture.LastMsgLine());
		Assert.False(stars[0].allStar[1].isLock);
		Assert.Equal("[FFE2B9]星位二:[2DFF12]1[FFE2B9]階", wnd.rightFrameStarPosName.text);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// The light button's checks: too few pieces to unlock a hole, a hole whose previous one is locked, and an
	// upgrade whose materials (table starbufs: a potion the bag lacks) are missing; each shows its message and sends nothing.
	[Fact]
	public void LightingAStar_RefusedWithoutPiecesOrPreviousStarOrMaterials()
	{
		TownFixture.Receive(Bag(0));
		TownFixture.Receive(StarList(false));
		sdStarArrayMainWnd wnd = OpenMainWnd();
		int sent = m_Town.ServerCount("CS_OPEN_STAR_HOLE_REQ") + m_Town.ServerCount("CS_LEARN_STAR_HOLE_REQ");

		Click(wnd.gameObject, "middlePanel/dragpanel/bg0/allstars/starInBg1");
		Click(wnd.gameObject, "rightFrameStarPosUpdatePanel/unlock/btn_UpdateConfirm");
		Assert.Equal("碎片不足，不能解鎖。", TownFixture.LastMsgLine());

		Click(wnd.gameObject, "middlePanel/dragpanel/bg0/allstars/starInBg2");
		Click(wnd.gameObject, "rightFrameStarPosUpdatePanel/unlock/btn_UpdateConfirm");
		Assert.Equal("請先解鎖前置星位。", TownFixture.LastMsgLine());

		Click(wnd.gameObject, "middlePanel/dragpanel/bg0/allstars/starInBg0");
		Click(wnd.gameObject, "rightFrameStarPosUpdatePanel/unlock/btn_UpdateConfirm");
		Assert.Equal("材料還未齊備。", TownFixture.LastMsgLine());

		Thread.Sleep(200);
		Assert.Equal(sent, m_Town.ServerCount("CS_OPEN_STAR_HOLE_REQ") + m_Town.ServerCount("CS_LEARN_STAR_HOLE_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// The astrology window (the main window's astrology button) shows the chosen array's name and today's cost
	// (table starcost, by the buy count); astrology sends its request and the answer shows the rolled trait. In the
	// lay-out mode the button is refused.
	[Fact]
	public void AstrologyWindow_ShowsCost_AstrologySendsRequest_AnswerShowsRolledTrait()
	{
		TownFixture.Receive(Bag(5));
		TownFixture.Receive(StarList(false));
		sdStarArrayMainWnd wnd = OpenMainWnd();
		Click(wnd.gameObject, "bg/btn_Embattle");
		Assert.True(wnd.m_isEmbattle);
		Click(wnd.gameObject, "btn_Astrology");
		Assert.Equal("不能在佈陣狀態下占星。", TownFixture.LastMsgLine());
		Click(wnd.gameObject, "bg/btn_Embattle");

		Click(wnd.gameObject, "btn_Astrology");
		sdStarArrayAstrologyWnd astrology = sdStarArrayWndControl.m_UIStarArrayAstrologyWnd.GetComponent<sdStarArrayAstrologyWnd>();
		Assert.Equal("天蠍星陣", astrology.iconName.text);
		Assert.Equal("今日第 [2DFF12]2 [ffffff]次占星，消耗 20", astrology.astrologyCost.text);
		Click(astrology.gameObject, "btn_starArrayAstrology");
		Assert.True(m_Town.ServerGot("CS_REFRESH_STAR_SAP_REQ"));

		TownFixture.Receive(StarList(false, 301));
		TownFixture.Receive(new CliProto.SC_REFRESH_STAR_SAP_ACK());
		Assert.Equal("刷新占星屬性成功！", TownFixture.LastMsgLine());
		Assert.EndsWith("戰魂攻擊提升10%", astrology.astrologyNew.text);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// A hole whose upgrade needs only gold (table starbufs: array 1, hole 0, level 3, no items): choosing it shows the gold.
	[Fact]
	public void HoleUpgrade_NoItemsNeeded_ShowsGoldCost()
	{
		TownFixture.Receive(Bag(5));
		CliProto.SC_STAR_LIST_NTF ntf = StarList(false);
		ntf.m_StarInfo.m_StarGroup[0].m_Hole[0].m_Level = 3;
		TownFixture.Receive(ntf);
		sdStarArrayMainWnd wnd = OpenMainWnd();

		Click(wnd.gameObject, "middlePanel/dragpanel/bg0/allstars/starInBg0");
		Assert.EndsWith("4000", wnd.rightFrameStarPosUpdateGoldInfo.transform.FindChild("num").GetComponent<UILabel>().text);
		Assert.Empty(PlayerLoop.Exceptions);
	}
}
