using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static CliProto;

// J13: fashion. The outfits arrive in the role bag (SC_ROLE_BAG_NTF); the wardrobe opens from the role window as the
// town does and shows them by part; its merge and enchant panels take outfits and send their requests, the mall lists
// the server's goods and buys the cart; the transform and handbook windows list the outfits.
public class FashionTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public FashionTests(TownFixture town)
	{
		m_Town = town;
		town.NewTest();
	}

	static HeaderProto.SXITEM Item(ulong uid, int tid, int count)
	{
		HeaderProto.SXITEM item = new HeaderProto.SXITEM();
		item.m_UID = uid;
		item.m_TID = tid;
		item.m_CT = count;
		return item;
	}

	static string MsgLine()
	{
		sdMsgLine[] lines = Object.FindObjectsOfType<sdMsgLine>();
		return lines.Length == 0 ? null : lines[lines.Length - 1].txt.text;
	}

	// The role window, then its wardrobe; the outfits its bag shows, by slot.
	static GameObject OpenWardrobe()
	{
		TownFixture.ReceiveBag(Item(9001, 4001, 1), Item(9002, 4002, 1), Item(9003, 4003, 1), Item(9004, 4101, 3));
		Singleton<sdUICharacter>.Instance.ShowRoleWnd();
		TownFixture.Frames();
		Singleton<sdUICharacter>.Instance.ShowFashionWnd(true, false);
		TownFixture.Frames();
		return Singleton<sdUICharacter>.Instance.fashionWnd;
	}

	// Presses a button the window listens to (UIEventListener), as the player does.
	static void Press(GameObject wnd, string path)
	{
		wnd.transform.FindChild(path).gameObject.SendMessage("OnClick");
		TownFixture.Frames();
	}

	static List<ulong> Shown(GameObject wnd)
	{
		List<ulong> shown = new List<ulong>();
		for (int i = 0; i < 20; i++)
		{
			ulong id = wnd.transform.FindChild("clothespanel/panel/item" + i).GetComponent<sdItemIcon_1>().itemId;
			if (id != 0)
				shown.Add(id);
		}
		shown.Sort();
		return shown;
	}

	[Fact]
	public void Wardrobe_ShowsArrivedOutfits_MergeSendsRequest_AnswerShowsMergedOutfit()
	{
		PlayerLoop.Exceptions.Clear();
		GameObject wnd = OpenWardrobe();
		// The hat tab shows both hats, not the clothes or the merger.
		Assert.Equal(new List<ulong> { 9001, 9002 }, Shown(wnd));

		// The merge panel: its selection window lists the hats; picking both puts them and the owned merger in the slots.
		Press(wnd, "clothespanel/Sprite_bottom/Btn_merge");
		FMergeSelectItemWnd_2 select = Singleton<sdUICharacter>.Instance.FMergeSelectItemWnd_2.GetComponent<FMergeSelectItemWnd_2>();
		Transform cells = Singleton<sdUICharacter>.Instance.FMergeSelectItemWnd_2.transform.FindChild("panel");
		Assert.Equal(9001UL, cells.FindChild("item0").GetComponent<sdItemIcon_1>().itemId);
		Assert.Equal(9002UL, cells.FindChild("item1").GetComponent<sdItemIcon_1>().itemId);
		Assert.Equal(0UL, cells.FindChild("item2").GetComponent<sdItemIcon_1>().itemId);
		cells.FindChild("item0").gameObject.SendMessage("OnClick");
		cells.FindChild("item1").gameObject.SendMessage("OnClick");
		Assert.Equal(new List<ulong> { 9001, 9002 }, select.lst);
		Transform merge = wnd.transform.FindChild("mergepanel");
		Assert.Equal(9001UL, merge.FindChild("item1").GetComponent<sdItemIcon_1>().itemId);
		Assert.Equal(9002UL, merge.FindChild("item2").GetComponent<sdItemIcon_1>().itemId);
		Assert.Equal(9004UL, merge.FindChild("merger").GetComponent<sdItemIcon_1>().itemId);

		Press(wnd, "mergepanel/Sprite_bottom/Btn_merge");
		Assert.True(m_Town.ServerGot("CS_ROLE_AVATAR_MERGE_REQ"));

		// The answer: the merged hat (9007) came into the bag; the panel covers itself, plays the merge and names it.
		TownFixture.Receive(new SC_ROLE_BAG_SINGLE_ENTER_NTF { m_Item = Item(9007, 4004, 1) });
		SC_ROLE_AVATAR_MERGE_ACK ack = new SC_ROLE_AVATAR_MERGE_ACK();
		ack.m_Items.m_ItemCount = 1;
		ack.m_Items.m_Items[0] = Item(9007, 4004, 1);
		TownFixture.Receive(ack);
		Assert.True(merge.FindChild("Sprite_safecover").gameObject.activeSelf);
		PlayerLoop.RunSeconds(3.2f);
		Assert.Equal("紫晶禮帽", TownFixture.Label("FashionMergeOKWnd(Clone)/item/name"));
		Assert.False(merge.FindChild("Sprite_safecover").gameObject.activeSelf);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// With four hats the merge selection lists them all; the third and fourth cells are picked as the first two are.
	[Fact]
	public void MergeSelection_FourHats_ThirdAndFourthArePicked()
	{
		GameObject wnd = OpenWardrobe();
		TownFixture.ReceiveBag(Item(9001, 4001, 1), Item(9002, 4002, 1), Item(9005, 4004, 1), Item(9006, 4005, 1), Item(9004, 4101, 3));
		Press(wnd, "clothespanel/Sprite_bottom/Btn_merge");
		FMergeSelectItemWnd_2 select = Singleton<sdUICharacter>.Instance.FMergeSelectItemWnd_2.GetComponent<FMergeSelectItemWnd_2>();
		Transform cells = select.transform.FindChild("panel");
		ulong[] listed = new ulong[4];
		for (int i = 0; i < 4; i++)
			listed[i] = cells.FindChild("item" + i).GetComponent<sdItemIcon_1>().itemId;
		Assert.Equal(new SortedSet<ulong> { 9001, 9002, 9005, 9006 }, new SortedSet<ulong>(listed));

		cells.FindChild("item2").gameObject.SendMessage("OnClick");
		cells.FindChild("item3").gameObject.SendMessage("OnClick");
		Assert.Equal(new List<ulong> { listed[2], listed[3] }, select.lst);
		Assert.Equal(listed[2], wnd.transform.FindChild("mergepanel/item1").GetComponent<sdItemIcon_1>().itemId);
	}

	// Two weapon outfits (item table: subclass 6) and no other pair: the merge selection opens on the weapon tab and lists both.
	[Fact]
	public void MergeSelection_TwoWeaponOutfits_Listed()
	{
		PlayerLoop.Exceptions.Clear();
		GameObject wnd = OpenWardrobe();
		TownFixture.ReceiveBag(Item(9001, 4001, 1), Item(9011, 4007, 1), Item(9012, 4008, 1), Item(9004, 4101, 3));
		Press(wnd, "clothespanel/Sprite_bottom/Btn_merge");
		Transform cells = Singleton<sdUICharacter>.Instance.FMergeSelectItemWnd_2.transform.FindChild("panel");
		Assert.Equal(new SortedSet<ulong> { 9011, 9012 }, new SortedSet<ulong> { cells.FindChild("item0").GetComponent<sdItemIcon_1>().itemId, cells.FindChild("item1").GetComponent<sdItemIcon_1>().itemId });
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void TransformAndHandbook_ListOutfits_MergeWithNothingPickedIsRefused()
	{
		PlayerLoop.Exceptions.Clear();
		GameObject wnd = OpenWardrobe();

		// Merging with no outfit picked: refused, nothing sent.
		Press(wnd, "clothespanel/Sprite_bottom/Btn_merge");
		int sent = m_Town.Server.Output.Split("CS_ROLE_AVATAR_MERGE_REQ").Length;
		Press(wnd, "mergepanel/Sprite_bottom/Btn_merge");
		Assert.Equal("請選擇兩個相同部件合成！", MsgLine());

		// The transform panel's selection window lists the hats on its first tab.
		Press(wnd, "mergepanel/Sprite_bottom/Btn_backfbag");
		Press(wnd, "clothespanel/Sprite_bottom/Btn_transform");
		Transform cells = Singleton<sdUICharacter>.Instance.FTransformSelectItemWnd_1.transform.FindChild("panel");
		Assert.Equal(9001UL, cells.FindChild("item0").GetComponent<sdItemIcon_1>().itemId);
		Assert.Equal(9002UL, cells.FindChild("item1").GetComponent<sdItemIcon_1>().itemId);
		// No hat is worn: picking one to transform into is refused.
		cells.FindChild("item0").gameObject.SendMessage("OnClick");
		Assert.Equal("此部位沒有時裝，不能幻化！", MsgLine());

		// The handbook lists every outfit template of the item table (green tab), not the merger.
		Press(wnd, "Sprite_bg/Sprite_bottom/Sprite_handbook");
		Transform book = Singleton<sdUICharacter>.Instance.fashionHandbook.transform.FindChild("clothespanel");
		Assert.Equal(4001UL, book.FindChild("item0").GetComponent<sdItemIcon_1>().itemId);
		Assert.Equal(4002UL, book.FindChild("item1").GetComponent<sdItemIcon_1>().itemId);
		Assert.Equal(4003UL, book.FindChild("item2").GetComponent<sdItemIcon_1>().itemId);
		Assert.Empty(PlayerLoop.Exceptions);

		System.Threading.Thread.Sleep(100);
		Assert.Equal(sent, m_Town.Server.Output.Split("CS_ROLE_AVATAR_MERGE_REQ").Length);
	}

	// Enchanting a purple hat with the other one: the selection window lists the purple hats only; a hat picked there
	// goes to the slot clicked next, the target first, then the material.
	[Fact]
	public void Enchant_PurpleTargetAndMaterial_SendsRequest_AnswerPlaysInscription()
	{
		PlayerLoop.Exceptions.Clear();
		GameObject wnd = OpenWardrobe();
		TownFixture.ReceiveBag(Item(9001, 4001, 1), Item(9005, 4004, 1), Item(9006, 4005, 1));
		Press(wnd, "clothespanel/Sprite_bottom/Btn_enchants");
		Transform cells = Singleton<sdUICharacter>.Instance.FEnchantsSelectItemWnd_1.transform.FindChild("panel");
		Dictionary<ulong, GameObject> listed = new Dictionary<ulong, GameObject>();
		for (int i = 0; i < 2; i++)
			listed[cells.FindChild("item" + i).GetComponent<sdItemIcon_1>().itemId] = cells.FindChild("item" + i).gameObject;
		Assert.Equal(new List<ulong> { 9005, 9006 }, new SortedSet<ulong>(listed.Keys));

		listed[9005].SendMessage("OnClick");
		Press(wnd, "enchantspanel/itemnew");
		listed[9006].SendMessage("OnClick");
		Press(wnd, "enchantspanel/item1");
		Assert.Equal(9005UL, wnd.transform.FindChild("enchantspanel/itemnew").GetComponent<sdItemIcon_1>().itemId);
		Assert.Equal(9006UL, wnd.transform.FindChild("enchantspanel/item1").GetComponent<sdItemIcon_1>().itemId);
		Press(wnd, "enchantspanel/Sprite_bottom/Btn_enchants");
		Assert.True(m_Town.ServerGot("CS_ROLE_AVATAR_SEAL_REQ"));

		// The answer plays the inscription and then lifts the cover the request raised.
		Assert.True(wnd.transform.FindChild("enchantspanel/Sprite_safecover").gameObject.activeSelf);
		TownFixture.Receive(new SC_ROLE_AVATAR_SEAL_ACK { m_SealIndex = 0, m_OwnUUID = 9005, m_ItemUUID1 = 9006 });
		PlayerLoop.RunSeconds(1.2f);
		Assert.Contains("銘刻成功！", TownFixture.MsgLines());
		Assert.False(wnd.transform.FindChild("enchantspanel/Sprite_safecover").gameObject.activeSelf);
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// The fashion mall's goods (shop 8) as the server answers them: its first `count` goods, from uid 801.
	static void ReceiveMallGoods(int count)
	{
		SC_COMMON_SHOP_GOODS_ACK goods = new SC_COMMON_SHOP_GOODS_ACK();
		goods.m_ShopType = 8;
		goods.m_ItemCount = count;
		for (int i = 0; i < count; i++)
			goods.m_SecretItems[i] = new SCommonItemInfo { m_UID = 801 + i, m_Pos = (byte)i };
		TownFixture.Receive(goods);
	}

	// The role's diamonds, as the server sends them with the role's properties.
	static void ReceiveCash(uint cash)
	{
		SC_SELF_BASE_PRO pro = new SC_SELF_BASE_PRO();
		byte[] name = System.Text.Encoding.UTF8.GetBytes(Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Name);
		System.Array.Copy(name, pro.m_Name, name.Length);
		pro.m_Level = 1;
		pro.m_Cash = cash;
		TownFixture.Receive(pro);
	}

	// The fashion mall lists the goods the server answers; a try-on (what the fashion tip's button does for the mall item
	// clicked) fills the cart, and the buy window's confirm sends it, or refuses with too few diamonds.
	[Fact]
	public void Mall_ShowsGoods_BuySendsCart()
	{
		PlayerLoop.Exceptions.Clear();
		GameObject wnd = OpenWardrobe();
		Press(wnd, "Sprite_bg/Sprite_bottom/Sprite_mall");
		Assert.True(m_Town.ServerGot("CS_COMMON_SHOP_GOODS_REQ"));
		ReceiveMallGoods(3);
		// The hat tab lists the two hats on sale with their prices, not the clothes.
		Transform mall = wnd.transform.FindChild("mallpanel/panel");
		Assert.Equal("紫晶禮帽", mall.FindChild("item0/Sprite_name/Label_name").GetComponent<UILabel>().text);
		Assert.Equal("100", mall.FindChild("item0/Sprite_bg/Button_buy/Label").GetComponent<UILabel>().text);
		Assert.Equal("紫霞禮帽", mall.FindChild("item1/Sprite_name/Label_name").GetComponent<UILabel>().text);

		Singleton<sdUICharacter>.Instance.lastTipId = 4004;
		Singleton<sdUICharacter>.Instance.lastFashionUid = 801;
		wnd.GetComponent<FashionWnd_2>().FMallTryOn();
		ReceiveCash(50);
		Press(wnd, "btn_buyall");
		GameObject buy = GameObject.Find("FashionBuyWnd_prefab(Clone)");
		Assert.Equal("100", buy.transform.FindChild("Label_cash").GetComponent<UILabel>().text);
		int sent = m_Town.Server.Output.Split("CS_COMMON_SHOP_BUY_REQ").Length;
		Press(buy, "btn_confirm");
		Assert.Equal("鑽石不足，無法購買！", Singleton<sdUICharacter>.Instance.GetMsgBox().txt.GetComponent<UILabel>().text);

		ReceiveCash(500);
		Press(wnd, "btn_buyall");
		Press(buy, "btn_confirm");
		Assert.True(m_Town.ServerGot("CS_COMMON_SHOP_BUY_REQ"));
		Assert.Equal(sent + 1, m_Town.Server.Output.Split("CS_COMMON_SHOP_BUY_REQ").Length);
		Press(wnd, "Sprite_bg/Sprite_bottom/Sprite_mall");
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// The merge page's help button shows the merge help rows (table fashionintroduce).
	[Fact]
	public void MergePage_Question_ShowsHelpRows()
	{
		PlayerLoop.Exceptions.Clear();
		GameObject wnd = OpenWardrobe();
		Press(wnd, "clothespanel/Sprite_bottom/Btn_merge");
		Press(wnd, "mergepanel/question");
		Assert.Equal("合成需要消耗一個時裝合成器", TownFixture.Label("ActivityIntroduce(Clone)/Scroll View/item1/Label_name"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// Hat 4001 (uid 4950) is worn through the equip notice: in the transform page, hat 4002 chosen for the hat slot shows
	// its price, and OK, then the dialog's OK, sends the transform of slot 0 (position 51) into 4002 for the worn hat.
	[Fact]
	public void Transform_WornHat_ChosenLookShowsCost_OkSendsTransfer()
	{
		PlayerLoop.Exceptions.Clear();
		GameObject wnd = OpenWardrobe();
		TownFixture.Receive(new SC_ROLE_EQUIP_SINGLE_ENTER_NTF { m_Item = Item(4950, 4001, 1) });
		SC_SELF_BASE_PRO pro = new SC_SELF_BASE_PRO();
		byte[] name = System.Text.Encoding.UTF8.GetBytes(Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Name);
		System.Array.Copy(name, pro.m_Name, name.Length);
		pro.m_Level = 1;
		pro.m_NonMoney = 5000;
		TownFixture.Receive(pro);
		// The request as the client encodes it.
		List<CS_AVATAR_TRANSFER_REQ> sent = new List<CS_AVATAR_TRANSFER_REQ>();
		SGDP.GetInstance().AddEncode_Decode(5900, delegate(CMessage m, ref CNetData d) { sent.Add((CS_AVATAR_TRANSFER_REQ)m); return EncodeCS_AVATAR_TRANSFER_REQ(m, ref d); }, DecodeCS_AVATAR_TRANSFER_REQ);

		Press(wnd, "clothespanel/Sprite_bottom/Btn_transform");
		Transform cells = Singleton<sdUICharacter>.Instance.FTransformSelectItemWnd_1.transform.FindChild("panel");
		Assert.Equal(9002UL, cells.FindChild("item1").GetComponent<sdItemIcon_1>().itemId);
		cells.FindChild("item1").gameObject.SendMessage("OnClick");
		Assert.Equal("幻化消耗：1000", wnd.GetComponent<FashionWnd_2>().transformCostMoney.GetComponent<UILabel>().text);
		Press(wnd, "transformpanel/Sprite_bottom/Btn_transform");
		Singleton<sdUICharacter>.Instance.GetMsgBox().okBtn.SendMessage("OnClick");
		Assert.True(m_Town.ServerGot("CS_AVATAR_TRANSFER_REQ"));
		Assert.Single(sent);
		Assert.Equal(51, sent[0].m_Position);
		Assert.Equal(4002, sent[0].m_SurfaceTID);
		Assert.Equal(4950UL, sent[0].m_PropertyUID);

		Press(wnd, "transformpanel/Sprite_bottom/Btn_backfbag");
		TownFixture.Receive(new SC_ROLE_EQUIP_SINGLE_LEAVE_NTF { m_ItemUUID = 4950 });
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// The worn outfits come with the whole equipment (hat 4001 and cloak 4006, defence 30, life 200): the property
	// window, opened from the wardrobe, shows their sum.
	[Fact]
	public void PropertyWnd_SumsWornOutfits()
	{
		GameObject wnd = OpenWardrobe();
		SC_ROLE_EQUIP_NTF equip = new SC_ROLE_EQUIP_NTF();
		equip.m_Items.m_ItemCount = 2;
		equip.m_Items.m_Items[0] = Item(4950, 4001, 1);
		equip.m_Items.m_Items[1] = Item(4951, 4006, 1);
		TownFixture.Receive(equip);
		wnd.GetComponent<FashionWnd_2>().btn_viewProperty.SendMessage("OnClick");
		TownFixture.Frames();
		Transform labels = GameObject.Find("FashionProWnd(Clone)").transform.FindChild("panel/item0/label_root");
		SortedSet<string> shown = new SortedSet<string>();
		for (int i = 0; i < 2; i++)
			shown.Add(labels.FindChild("Label" + i).GetComponent<UILabel>().text);
		Assert.Equal(new SortedSet<string> { "[ffffff]防禦：[00ff00]+30", "[ffffff]生命上限：[00ff00]+200" }, shown);

		Singleton<sdUICharacter>.Instance.ShowFPropertyWnd(false);
		TownFixture.Receive(new SC_ROLE_EQUIP_NTF());
	}

	// The tip's button (its name in the tip's layout) after a click on that icon, as the player clicks.
	static GameObject TipButton(Transform icon, string button)
	{
		icon.gameObject.SendMessage("OnClick");
		TownFixture.Frames();
		return Singleton<sdUICharacter>.Instance.GetTipWnd().transform.FindChild(button).gameObject;
	}

	// An owned hat in the wardrobe: its tip names it and offers to wear it (no try-on); wearing sends the equip request.
	[Fact]
	public void OwnedOutfit_TipWearButton_SendsEquip()
	{
		GameObject wnd = OpenWardrobe();
		GameObject wear = TipButton(wnd.transform.FindChild("clothespanel/panel/item0"), "btnEquip");
		Assert.Equal("星辰禮帽", Singleton<sdUICharacter>.Instance.GetTipWnd().GetComponent<sdTipWnd_2>().txtName.GetComponent<UILabel>().text);
		Assert.False(wear.transform.parent.FindChild("btnTryOn").gameObject.activeSelf);
		TownFixture.Click(wear);
		Assert.True(m_Town.ServerGot("CS_ROLE_EQUIP_REQ"));
	}

	// A hat from the mall: its tip's try-on puts it in the cart, so "buy all" opens the buy window with it.
	[Fact]
	public void MallOutfit_TipTryOn_FillsCart_BuyAllShowsIt()
	{
		PlayerLoop.Exceptions.Clear();
		GameObject wnd = OpenWardrobe();
		Press(wnd, "Sprite_bg/Sprite_bottom/Sprite_mall");
		ReceiveMallGoods(2);
		GameObject tryOn = TipButton(wnd.transform.FindChild("mallpanel/panel/item0/Sprite_bg/item"), "btnTryOn");
		Assert.False(tryOn.transform.parent.FindChild("btnEquip").gameObject.activeSelf);
		TownFixture.Click(tryOn);
		Press(wnd, "btn_buyall");
		GameObject buyWnd = GameObject.Find("FashionBuyWnd_prefab(Clone)");
		Assert.True(buyWnd != null, "\"buy all\" opened no buy window");
		Transform buy = buyWnd.transform;
		Assert.Equal(4004UL, buy.FindChild("item0").GetComponent<sdItemIcon_1>().itemId);
		Assert.Equal("100", buy.FindChild("Label_cash").GetComponent<UILabel>().text);
		Press(wnd, "Sprite_bg/Sprite_bottom/Sprite_mall");
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// A worn hat, a mall try-on, then the mall button back to the wardrobe: the saved outfit is put back on, so the hat
	// slot still shows the worn hat.
	[Fact]
	public void MallTryOn_BackToWardrobe_KeepsWornHat()
	{
		PlayerLoop.Exceptions.Clear();
		TownFixture.Receive(new SC_ROLE_EQUIP_SINGLE_ENTER_NTF { m_Item = Item(8910, 4001, 1) });
		GameObject wnd = OpenWardrobe();
		Assert.Equal(8910UL, wnd.transform.FindChild("equips/hat").GetComponent<sdItemIcon_1>().itemId);
		Press(wnd, "Sprite_bg/Sprite_bottom/Sprite_mall");
		ReceiveMallGoods(1);
		TownFixture.Click(TipButton(wnd.transform.FindChild("mallpanel/panel/item0/Sprite_bg/item"), "btnTryOn"));
		Press(wnd, "Sprite_bg/Sprite_bottom/Sprite_mall");
		Assert.Equal(8910UL, wnd.transform.FindChild("equips/hat").GetComponent<sdItemIcon_1>().itemId);
		TownFixture.Receive(new SC_ROLE_EQUIP_SINGLE_LEAVE_NTF { m_ItemUUID = 8910 });
		Assert.Empty(PlayerLoop.Exceptions);
	}
}
