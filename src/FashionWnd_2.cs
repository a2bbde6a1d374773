/*
 * Runs a fashion window with five mutually exclusive panels: owned clothes, a mall, merging,
 * transforming (changing a worn fashion's look) and enchanting (seals). The sprite name on the
 * mall button doubles as the mode flag: "fs1" means bag mode and "fs2" means mall mode, and many
 * methods read it before deciding what to draw. Mall previews live in m_shoppingcart and are
 * undone from the m_saveFashionEquip snapshot. Transform previews live in TransformTryOn and are
 * undone from m_saveFashionforTransform. Enchant materials are tracked in enchantsChooseLst, and
 * merging and enchant results are revealed through Update's timer and resource-load callbacks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FashionWnd_2 : MonoBehaviour
{
	public GameObject btn_viewProperty;

	public GameObject btn_buyall;

	public GameObject btn_restore;

	public GameObject mallPanel;

	public GameObject clothesPanel;

	public GameObject mergePanel;

	public GameObject transformPanel;

	private GameObject enchantsPanel;

	private GameObject m_avatar;

	public GameObject transformCostMoney;

	public UISprite MoneyIcon;

	/// <summary>
	/// Eight equipped-slot icons, filled in Awake in hat, clothes, pants, cloak, accessory, wing,
	/// weapon, effect order; RefreshFEquip indexes them by item SubClass, so this order must match
	/// the subclass numbering.
	/// </summary>
	private sdItemIcon_1[] FEquips = new sdItemIcon_1[8];

	/// <summary>
	/// Merge slots: 0 and 1 hold the two materials, 2 holds the merger, and 3 holds the result,
	/// which Update fills only after the merge animation.
	/// </summary>
	private sdItemIcon_1[] FMergeItem = new sdItemIcon_1[4];

	/// <summary>
	/// Transform panel icons, indexed by fashion subClass in the same eight-slot order as FEquips.
	/// </summary>
	public sdItemIcon_1[] FTransform = new sdItemIcon_1[8];

	/// <summary>
	/// Transform previews keyed by subclass (the m_lastTransformType at preview time); its entries
	/// drive the cost sum and the requests sent by TransformItem.
	/// </summary>
	public Hashtable TransformTryOn = new Hashtable();

	/// <summary>
	/// Snapshot of owned fashions keyed by their configured Character position, taken on entering
	/// the mall; Restore_Fashion and FMallTakeOff put these back on after previews.
	/// </summary>
	private Hashtable m_saveFashionEquip = new Hashtable();

	/// <summary>
	/// Subclass filter for the mall list; RefreshFMall skips goods whose SubClass differs.
	/// </summary>
	public int m_nFMallType;

	/// <summary>
	/// Mall previews keyed by the shop goods uid (int); FMallTryOn keeps at most one entry per
	/// equipPos by replacing any entry with the same position.
	/// </summary>
	public Hashtable m_shoppingcart = new Hashtable();

	/// <summary>
	/// Subclass filter for the clothes list in RefreshFBag.
	/// </summary>
	public int m_nFBagType;

	/// <summary>
	/// Merger template id picked by BestMergerInSale; BuyFitMerger buys it and SetFitLowerMerger
	/// uses it as the minimum when refilling the merger slot.
	/// </summary>
	private int mergerCanUseTid;

	/// <summary>
	/// Set by SetMergeItem(3, id) and cleared by Update once the result is shown; while true,
	/// Update advances m_fFMergeTime.
	/// </summary>
	public bool m_bFMergeStart;

	private float m_fFMergeTime;

	private GameObject m_FMergeEffect;

	/// <summary>
	/// Instance id of the merge result, held until Update reveals it after three seconds.
	/// </summary>
	private ulong newMergeID;

	/// <summary>
	/// Order matters: index 0 to 3 maps to listSuit, listDecoration, listBack and listSpecial in
	/// MainTab_Click and to buttonType in ConvertMainIndextoSecondButtonIndex.
	/// </summary>
	private string[] mainTab_name = new string[4] { "tab_Suit", "tab_Decoration", "tab_Back", "tab_Special" };

	/// <summary>
	/// Order equals subclass numbering 0 to 7; its length of 8 bounds SetRadioBtnStatus and the
	/// 51-based conversions.
	/// </summary>
	private string[] tab_name = new string[8] { "tab_hat", "tab_clothes", "tab_pants", "tab_cloak", "tab_accessory", "tab_wing", "tab_weapon", "tab_effect" };

	/// <summary>
	/// Worn fashions keyed by subClass, captured by SaveTransformInfo when the transform panel
	/// opens; it is what ResetFashion and ClearTransformInfo put back.
	/// </summary>
	public Hashtable m_saveFashionforTransform = new Hashtable();

	/// <summary>
	/// Values are 51-based positions; HeaderprotoPosInTransform subtracts 51, so 51, 52, 53 become
	/// subclasses 0, 1, 2.
	/// </summary>
	public List<int> listSuit = new List<int> { 51, 52, 53 };

	public List<int> listBack = new List<int> { 56 };

	public List<int> listDecoration = new List<int> { 54, 55 };

	public List<int> listSpecial = new List<int> { 57, 58 };

	/// <summary>
	/// Only the length (4) is used, to hide that many chooseButton entries, so chooseButton must
	/// hold at least four objects.
	/// </summary>
	private string[] chooseButtonName = new string[4] { "firstbutton", "secondbuttton", "thirdbutton", "fourthbutton" };

	public List<GameObject> chooseButton = new List<GameObject>();

	public int m_lastMergerType = -1;

	/// <summary>
	/// Key under which TryTakeOn stores a transform preview; ShowFTransform and ShowFEnchants reset
	/// it to -1.
	/// </summary>
	public int m_lastTransformType = -1;

	private GameObject m_SafeCover;

	private UISprite m_hideFashion;

	private GameObject fashionRedPoint;

	/// <summary>
	/// Enchant slots: 0 to 2 hold materials and 3 ("itemnew") holds the target item.
	/// </summary>
	private sdItemIcon_1[] FEnchantsItem = new sdItemIcon_1[4];

	private GameObject[] FEnchantsInfo = new GameObject[3];

	/// <summary>
	/// -1 when no target is set; otherwise 0 to 2, the seal slot being engraved, which also means
	/// lastEnchantPos + 1 material slots are required.
	/// </summary>
	private int lastEnchantPos = -1;

	private GameObject enchantsChooseFrame0;

	private GameObject enchantsChooseFrame1;

	private GameObject enchantsChooseFrame2;

	private GameObject enchantsItemLock0;

	private GameObject enchantsItemLock1;

	private GameObject enchantsItemLock2;

	private GameObject enchantsChooselabel0;

	private GameObject enchantsChooselabel1;

	private GameObject enchantsChooselabel2;

	private GameObject[] enchantsChooselabel = new GameObject[3];

	private GameObject enchantsItemAdd0;

	private GameObject enchantsItemAdd1;

	private GameObject enchantsItemAdd2;

	private GameObject enchantsItemEffect0;

	private GameObject enchantsItemEffect1;

	private GameObject enchantsItemEffect2;

	private GameObject enchantsItemEffect3;

	/// <summary>
	/// Uids currently chosen for enchanting; RefreshEnchantsItem blanks any enchant slot whose id
	/// is not in this list.
	/// </summary>
	private List<ulong> enchantsChooseLst = new List<ulong>();

	private UILabel enchantsDetailShow;

	private bool m_isEnchantsActive;

	/// <summary>
	/// Item looked up by ShowEnchantsActiveEffect to decide whether only the target effect is
	/// shown.
	/// </summary>
	private ulong m_enchantsItemUid;

	private GameObject m_equipEffect;

	/// <summary>
	/// Sized to SealIndex + 1 in OnEffectLoad, one entry per flying effect.
	/// </summary>
	private GameObject[] m_flyEffect;

	private GameObject m_lineEffect;

	private GameObject enchants_SafeCover;

	/// <summary>
	/// Sort comparison for the clothes list. If either item has enchant slots, only the count of
	/// filled slots matters (a slot is filled unless its buff id is 255 and its value is 0), with
	/// more filled slots first and ties returning 0. Otherwise higher quality comes first, then
	/// lower templateID. Example: first has three slots with two filled, second has none, so 2 &gt;
	/// 0 returns -1 and first sorts earlier.
	/// </summary>
	private int Compare2(object item1, object item2)
	{
		sdGameItem first = item1 as sdGameItem;
		sdGameItem second = item2 as sdGameItem;
		if (first.iEnchantsCount != 0 || second.iEnchantsCount != 0)
		{
			int firstCount = 0;
			int secondCount = 0;
			for (int i = 0; i < first.iEnchantsCount; i++)
			{
				if (first.iEnchantsBuffId[i] != byte.MaxValue || first.iEnchantsNum[i] != 0)
				{
					firstCount++;
				}
			}
			for (int j = 0; j < second.iEnchantsCount; j++)
			{
				if (second.iEnchantsBuffId[j] != byte.MaxValue || second.iEnchantsNum[j] != 0)
				{
					secondCount++;
				}
			}
			if (firstCount > secondCount)
			{
				return -1;
			}
			if (secondCount > firstCount)
			{
				return 1;
			}
			return 0;
		}
		if (first.quility > second.quility)
		{
			return -1;
		}
		if (first.quility < second.quility)
		{
			return 1;
		}
		if (first.templateID < second.templateID)
		{
			return -1;
		}
		if (first.templateID > second.templateID)
		{
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Setting the flag immediately redraws the slot highlight effects to match.
	/// </summary>
	public void SetEnchantsActive(bool active)
	{
		m_isEnchantsActive = active;
		ShowEnchantsActiveEffect();
	}

	public bool GetEnchantsActive()
	{
		return m_isEnchantsActive;
	}

	public void SetEnchantsItemUid(ulong uid)
	{
		m_enchantsItemUid = uid;
	}

	public ulong GetEnchantsItemUid()
	{
		return m_enchantsItemUid;
	}

	/// <summary>
	/// Zero and duplicate uids are ignored. The refresh runs regardless: marks are cleared before
	/// being reapplied so that removed uids lose their flag, slot icons are rebuilt from the list,
	/// and the active highlight and scale effects are switched off.
	/// </summary>
	public void AddEnchantsChooseLst(ulong uid)
	{
		if (!enchantsChooseLst.Contains(uid) && uid != 0L)
		{
			enchantsChooseLst.Add(uid);
		}
		CancelSignChooseItem();
		SignChooseItem();
		RefreshEnchantsItem();
		SetEnchantsActive(false);
		CancelEnchantsScaleEffect();
	}

	/// <summary>
	/// Mirrors AddEnchantsChooseLst: removing an unknown uid is harmless, and the same refresh
	/// sequence follows.
	/// </summary>
	public void RemoveEnchantsChooseLst(ulong uid)
	{
		if (enchantsChooseLst.Contains(uid))
		{
			enchantsChooseLst.Remove(uid);
		}
		CancelSignChooseItem();
		SignChooseItem();
		RefreshEnchantsItem();
		SetEnchantsActive(false);
		CancelEnchantsScaleEffect();
	}

	/// <summary>
	/// SignChooseItem is not needed here because the list is empty, so every select-window flag
	/// stays cleared.
	/// </summary>
	public void ClearEnchantsChooseLst()
	{
		enchantsChooseLst.Clear();
		CancelSignChooseItem();
		RefreshEnchantsItem();
		SetEnchantsActive(false);
		CancelEnchantsScaleEffect();
	}

	/// <summary>
	/// Returns the live list, not a copy; changing it directly skips the icon and flag refresh that
	/// Add and Remove perform.
	/// </summary>
	public List<ulong> GetEnchantsChooseLst()
	{
		return enchantsChooseLst;
	}

	/// <summary>
	/// Caches icons and wires every button by fixed hierarchy paths, so renaming a child in the
	/// prefab breaks the lookup here. It subscribes to the mystery shop refresh and purchase
	/// events. It also hands the three select windows to sdUICharacter and hides them. The fashion
	/// red point is taken from a "RoleWnd(Clone)" object found by name in the scene.
	/// </summary>
	private void Awake()
	{
		Transform equipsRoot = base.gameObject.transform.FindChild("equips");
		FEquips[0] = equipsRoot.FindChild("hat").GetComponent<sdItemIcon_1>();
		FEquips[1] = equipsRoot.FindChild("clothes").GetComponent<sdItemIcon_1>();
		FEquips[2] = equipsRoot.FindChild("pants").GetComponent<sdItemIcon_1>();
		FEquips[3] = equipsRoot.FindChild("cloak").GetComponent<sdItemIcon_1>();
		FEquips[4] = equipsRoot.FindChild("accessory").GetComponent<sdItemIcon_1>();
		FEquips[5] = equipsRoot.FindChild("wing").GetComponent<sdItemIcon_1>();
		FEquips[6] = equipsRoot.FindChild("weapon").GetComponent<sdItemIcon_1>();
		FEquips[7] = equipsRoot.FindChild("effect").GetComponent<sdItemIcon_1>();
		Transform mergeRoot = base.gameObject.transform.FindChild("mergepanel");
		FMergeItem[0] = mergeRoot.FindChild("item1").GetComponent<sdItemIcon_1>();
		FMergeItem[1] = mergeRoot.FindChild("item2").GetComponent<sdItemIcon_1>();
		FMergeItem[2] = mergeRoot.FindChild("merger").GetComponent<sdItemIcon_1>();
		FMergeItem[3] = mergeRoot.FindChild("itemnew").GetComponent<sdItemIcon_1>();
		GameObject mallButton = base.gameObject.transform.FindChild("Sprite_bg/Sprite_bottom/Sprite_mall").gameObject;
		UIEventListener.Get(mallButton).onClick = mall_Click;
		GameObject mergeConfirmButton = base.gameObject.transform.FindChild("mergepanel/Sprite_bottom/Btn_merge").gameObject;
		UIEventListener.Get(mergeConfirmButton).onClick = mergeConfirm_Click;
		GameObject mergeButton = base.gameObject.transform.FindChild("clothespanel/Sprite_bottom/Btn_merge").gameObject;
		UIEventListener.Get(mergeButton).onClick = merge_Click;
		Transform transformEquipsRoot = base.gameObject.transform.FindChild("transformpanel/equips");
		GameObject transformButton = base.gameObject.transform.FindChild("clothespanel/Sprite_bottom/Btn_transform").gameObject;
		UIEventListener.Get(transformButton).onClick = transform_Click;
		GameObject transformBackButton = base.transform.FindChild("transformpanel/Sprite_bottom/Btn_backfbag").gameObject;
		UIEventListener.Get(transformBackButton).onClick = Back_Click2;
		GameObject transformConfirmButton = base.transform.FindChild("transformpanel/Sprite_bottom/Btn_transform").gameObject;
		UIEventListener.Get(transformConfirmButton).onClick = ConfirmTransform;
		FTransform[0] = transformEquipsRoot.FindChild("hat").GetComponent<sdItemIcon_1>();
		FTransform[1] = transformEquipsRoot.FindChild("clothes").GetComponent<sdItemIcon_1>();
		FTransform[2] = transformEquipsRoot.FindChild("pants").GetComponent<sdItemIcon_1>();
		FTransform[3] = transformEquipsRoot.FindChild("cloak").GetComponent<sdItemIcon_1>();
		FTransform[4] = transformEquipsRoot.FindChild("accessory").GetComponent<sdItemIcon_1>();
		FTransform[5] = transformEquipsRoot.FindChild("wing").GetComponent<sdItemIcon_1>();
		FTransform[6] = transformEquipsRoot.FindChild("weapon").GetComponent<sdItemIcon_1>();
		FTransform[7] = transformEquipsRoot.FindChild("effect").GetComponent<sdItemIcon_1>();
		m_avatar = base.gameObject.transform.FindChild("transformpanel/avatarbg/AvatarPanel/Panel/Avatar").gameObject;
		// transformCostMoney is an inspector reference and must be assigned before Awake runs.
		MoneyIcon = transformCostMoney.transform.FindChild("SpriteGold").GetComponent<UISprite>();
		GameObject enchantsButton = base.gameObject.transform.FindChild("clothespanel/Sprite_bottom/Btn_enchants").gameObject;
		UIEventListener.Get(enchantsButton).onClick = enchants_Click;
		GameObject enchantsBackButton = base.transform.FindChild("enchantspanel/Sprite_bottom/Btn_backfbag").gameObject;
		UIEventListener.Get(enchantsBackButton).onClick = Back_Click3;
		GameObject enchantsConfirmButton = base.transform.FindChild("enchantspanel/Sprite_bottom/Btn_enchants").gameObject;
		UIEventListener.Get(enchantsConfirmButton).onClick = ConfirmEnchants;
		GameObject enchantsHelpButton = base.gameObject.transform.FindChild("enchantspanel/question").gameObject;
		UIEventListener.Get(enchantsHelpButton).onClick = Enchants_Help;
		GameObject enchantsChooseButton0 = base.transform.FindChild("enchantspanel/choosepanel/panel0/changeinfobtn0").gameObject;
		UIEventListener.Get(enchantsChooseButton0).onClick = EnchantsChoose;
		GameObject enchantsChooseButton1 = base.transform.FindChild("enchantspanel/choosepanel/panel1/changeinfobtn1").gameObject;
		UIEventListener.Get(enchantsChooseButton1).onClick = EnchantsChoose;
		GameObject enchantsChooseButton2 = base.transform.FindChild("enchantspanel/choosepanel/panel2/changeinfobtn2").gameObject;
		UIEventListener.Get(enchantsChooseButton2).onClick = EnchantsChoose;
		enchantsChooseFrame0 = base.transform.FindChild("enchantspanel/choosepanel/panel0/frame").gameObject;
		enchantsChooseFrame1 = base.transform.FindChild("enchantspanel/choosepanel/panel1/frame").gameObject;
		enchantsChooseFrame2 = base.transform.FindChild("enchantspanel/choosepanel/panel2/frame").gameObject;
		enchantsChooselabel[0] = base.transform.FindChild("enchantspanel/choosepanel/panel0/label").gameObject;
		enchantsChooselabel[1] = base.transform.FindChild("enchantspanel/choosepanel/panel1/label").gameObject;
		enchantsChooselabel[2] = base.transform.FindChild("enchantspanel/choosepanel/panel2/label").gameObject;
		enchantsItemLock0 = base.transform.FindChild("enchantspanel/item1/lock").gameObject;
		enchantsItemLock1 = base.transform.FindChild("enchantspanel/item2/lock").gameObject;
		enchantsItemLock2 = base.transform.FindChild("enchantspanel/item3/lock").gameObject;
		enchantsItemAdd0 = base.transform.FindChild("enchantspanel/item1/Sprite").gameObject;
		enchantsItemAdd1 = base.transform.FindChild("enchantspanel/item2/Sprite").gameObject;
		enchantsItemAdd2 = base.transform.FindChild("enchantspanel/item3/Sprite").gameObject;
		enchantsItemEffect0 = base.transform.FindChild("enchantspanel/item1/effect").gameObject;
		enchantsItemEffect1 = base.transform.FindChild("enchantspanel/item2/effect").gameObject;
		enchantsItemEffect2 = base.transform.FindChild("enchantspanel/item3/effect").gameObject;
		enchantsItemEffect3 = base.transform.FindChild("enchantspanel/itemnew/effect").gameObject;
		enchantsPanel = base.gameObject.transform.FindChild("enchantspanel").gameObject;
		Transform enchantsRoot = base.gameObject.transform.FindChild("enchantspanel");
		FEnchantsItem[0] = enchantsRoot.FindChild("item1").GetComponent<sdItemIcon_1>();
		FEnchantsItem[1] = enchantsRoot.FindChild("item2").GetComponent<sdItemIcon_1>();
		FEnchantsItem[2] = enchantsRoot.FindChild("item3").GetComponent<sdItemIcon_1>();
		FEnchantsItem[3] = enchantsRoot.FindChild("itemnew").GetComponent<sdItemIcon_1>();
		enchantsDetailShow = base.transform.FindChild("enchantspanel/Sprite_bg/enchantsDetailShow").GetComponent<UILabel>();
		GameObject handbookButton = base.gameObject.transform.FindChild("Sprite_bg/Sprite_bottom/Sprite_handbook").gameObject;
		UIEventListener.Get(handbookButton).onClick = handbook_Click;
		Transform root = base.gameObject.transform;
		for (int i = 0; i < mainTab_name.Length; i++)
		{
			GameObject mainTab = root.FindChild("sortbutton/maintab").gameObject.transform.FindChild(mainTab_name[i]).gameObject;
			if (mainTab != null)
			{
				UIEventListener.Get(mainTab).onClick = MainTab_Click;
			}
		}
		GameObject questionButton = base.gameObject.transform.FindChild("mergepanel/question").gameObject;
		UIEventListener.Get(questionButton).onClick = Question_Click;
		GameObject mergeBackButton = root.FindChild("mergepanel/Sprite_bottom/Btn_backfbag").gameObject;
		UIEventListener.Get(mergeBackButton).onClick = Back_Click;
		m_FMergeEffect = base.gameObject.transform.FindChild("Effect").gameObject;
		m_SafeCover = root.FindChild("mergepanel/Sprite_safecover").gameObject;
		m_SafeCover.SetActive(false);
		GameObject hideFashionButton = base.gameObject.transform.FindChild("clothespanel/btn_hidefashion").gameObject;
		UIEventListener.Get(hideFashionButton).onClick = HideFashion_Click;
		m_hideFashion = hideFashionButton.transform.FindChild("gou").GetComponent<UISprite>();
		// Shop list updates redraw the mall without resetting its scroll position; successful
		// purchases are matched against the cart in BuyItemOKAck.
		Singleton<sdMysteryShopMgr>.Instance.RefreshGoodlist += RefreshFMallEvent;
		Singleton<sdMysteryShopMgr>.Instance.BuyItemOK += BuyItemOKAck;
		fashionRedPoint = GameObject.Find("RoleWnd(Clone)").transform.FindChild("background/bg2/avatarbg/Panel/tab_fashion/redpoint").gameObject;
		Singleton<sdUICharacter>.Instance.FMergeSelectItemWnd_2 = base.gameObject.transform.FindChild("FMergeSelectItemWnd").gameObject;
		Singleton<sdUICharacter>.Instance.ShowFMergeSelectItemWnd(false, 0uL, 0uL);
		Singleton<sdUICharacter>.Instance.FTransformSelectItemWnd_1 = base.gameObject.transform.FindChild("FTransformSelectItemWnd").gameObject;
		Singleton<sdUICharacter>.Instance.ShowFTransformSelectItemWnd(false, 0uL, 0uL);
		Singleton<sdUICharacter>.Instance.FEnchantsSelectItemWnd_1 = base.gameObject.transform.FindChild("FEnchantsSelectItemWnd").gameObject;
		Singleton<sdUICharacter>.Instance.ShowFEnchantsSelectItemWnd(false, 0uL);
	}

	/// <summary>
	/// The three buttons are inspector references, wired here rather than in Awake. The avatar
	/// render texture is taken from the current game level.
	/// </summary>
	private void Start()
	{
		UIEventListener.Get(btn_viewProperty).onClick = viewProperty_Click;
		UIEventListener.Get(btn_buyall).onClick = buyAll_Click;
		UIEventListener.Get(btn_restore).onClick = Restore_Click;
		SetAvatar(sdGameLevel.instance.avatarTexture);
	}

	/// <summary>
	/// The notify state is ignored; any goods update redraws the mall and keeps the scroll
	/// position.
	/// </summary>
	private void RefreshFMallEvent(HeaderProto.ENotifyState state)
	{
		RefreshFMall(false);
	}

	private void Back_Click(GameObject obj)
	{
		Singleton<sdUICharacter>.Instance.ShowFMergeSelectItemWnd(false, 0uL, 0uL);
		ShowFBag();
	}

	/// <summary>
	/// Clearing transform info restores the worn fashions on the character before the bag is shown
	/// again.
	/// </summary>
	private void Back_Click2(GameObject obj)
	{
		Singleton<sdUICharacter>.Instance.ShowFTransformSelectItemWnd(false, 0uL, 0uL);
		ClearTransformInfo();
		ShowFBag();
	}

	private void Back_Click3(GameObject obj)
	{
		Singleton<sdUICharacter>.Instance.ShowFEnchantsSelectItemWnd(false, 0uL);
		ShowFBag();
	}

	/// <summary>
	/// The target item of the enchant panel; zero when no target is set.
	/// </summary>
	public ulong GetEnchantsItemNewUid()
	{
		return FEnchantsItem[3].itemId;
	}

	/// <summary>
	/// Fills the three seal labels for an item. A missing item shows a placeholder text in grey. An
	/// item with no enchant slots shows each configured property and its min-max range in grey.
	/// Otherwise each empty slot shows its range in grey, and each filled slot shows the buff name,
	/// its value tinted with an NGUI [RRGGBB] tag, and the range in white. Labels beyond
	/// iEnchantsCount are left as they were.
	/// </summary>
	public void ShowEnchantsFontsStatus(ulong enchantsUid)
	{
		sdGameItem item = Singleton<sdGameItemMgr>.Instance.getItem(enchantsUid);
		sdItemProperty itemById = new sdItemProperty();
		if (item == null)
		{
			// Only labels 0 to 2 exist, so the loop is fixed at three.
			for (int i = 0; i < 3; i++)
			{
				enchantsChooselabel[i].GetComponent<UILabel>().text = "無屬性";
				enchantsChooselabel[i].GetComponent<UILabel>().color = Color.grey;
			}
			return;
		}
		itemById = sdConfDataMgr.Instance().GetItemById(item.templateID);
		if (item.iEnchantsCount == 0)
		{
			for (int j = 0; j < 3; j++)
			{
				if (j == 0)
				{
					enchantsChooselabel[j].GetComponent<UILabel>().text = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[itemById.Avatar_Type]) + "(" + itemById.Avatar_PropertyMin + "-" + itemById.Avatar_PropertyMax + ")";
				}
				else if (j == 1)
				{
					enchantsChooselabel[j].GetComponent<UILabel>().text = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[itemById.Avatar2_Type]) + "(" + itemById.Avatar2_PropertyMin + "-" + itemById.Avatar2_PropertyMax + ")";
				}
				else if (j == 2)
				{
					enchantsChooselabel[j].GetComponent<UILabel>().text = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[itemById.Avatar3_Type]) + "(" + itemById.Avatar3_PropertyMin + "-" + itemById.Avatar3_PropertyMax + ")";
				}
				enchantsChooselabel[j].GetComponent<UILabel>().color = Color.grey;
			}
			return;
		}
		// Slot k uses Avatar_*, Avatar2_* or Avatar3_* ranges for k = 0, 1, 2; an index of 3 or
		// more sets only the colour.
		for (int k = 0; k < item.iEnchantsCount; k++)
		{
			if (item.iEnchantsBuffId[k] == byte.MaxValue && item.iEnchantsNum[k] == 0)
			{
				if (k == 0)
				{
					enchantsChooselabel[k].GetComponent<UILabel>().text = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[itemById.Avatar_Type]) + "(" + itemById.Avatar_PropertyMin + "-" + itemById.Avatar_PropertyMax + ")";
				}
				else if (k == 1)
				{
					enchantsChooselabel[k].GetComponent<UILabel>().text = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[itemById.Avatar2_Type]) + "(" + itemById.Avatar2_PropertyMin + "-" + itemById.Avatar2_PropertyMax + ")";
				}
				else if (k == 2)
				{
					enchantsChooselabel[k].GetComponent<UILabel>().text = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[itemById.Avatar3_Type]) + "(" + itemById.Avatar3_PropertyMin + "-" + itemById.Avatar3_PropertyMax + ")";
				}
				enchantsChooselabel[k].GetComponent<UILabel>().color = Color.grey;
				continue;
			}
			if (k == 0)
			{
				// Example: buff id 3 with value 40 in slot 0 reads as the shown name of
				// BasePropertyName[3], then ":[2DFF12]40(min-max)".
				enchantsChooselabel[k].GetComponent<UILabel>().text = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[item.iEnchantsBuffId[k]]) + ":[2DFF12]" + item.iEnchantsNum[k] + "(" + itemById.Avatar_PropertyMin + "-" + itemById.Avatar_PropertyMax + ")";
			}
			else if (k == 1)
			{
				enchantsChooselabel[k].GetComponent<UILabel>().text = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[item.iEnchantsBuffId[k]]) + ":[2DFF12]" + item.iEnchantsNum[k] + "(" + itemById.Avatar2_PropertyMin + "-" + itemById.Avatar2_PropertyMax + ")";
			}
			else if (k == 2)
			{
				enchantsChooselabel[k].GetComponent<UILabel>().text = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[item.iEnchantsBuffId[k]]) + ":[2DFF12]" + item.iEnchantsNum[k] + "(" + itemById.Avatar3_PropertyMin + "-" + itemById.Avatar3_PropertyMax + ")";
			}
			enchantsChooselabel[k].GetComponent<UILabel>().color = Color.white;
		}
	}

	/// <summary>
	/// Chooses which seal slot the panel targets: with no or unknown item it locks all slots; with
	/// no enchant slots it uses slot 0; otherwise it uses the first empty slot, falling back to
	/// slot 0 when all are filled. Trace with three slots [filled, empty, empty]: i = 0 is not
	/// empty and not last, and i = 1 is empty, so EnchantsChoose1 runs. With all three filled, i =
	/// 2 is the last index, so EnchantsChoose0 runs. Materials are cleared afterwards in every
	/// case.
	/// </summary>
	public void GetEnchantsFrameShow(ulong Uid)
	{
		if (Uid == 0L)
		{
			EnchantsNoChoose();
		}
		else
		{
			sdGameItem item = Singleton<sdGameItemMgr>.Instance.getItem(Uid);
			if (item == null)
			{
				EnchantsNoChoose();
			}
			else if (item.iEnchantsCount == 0)
			{
				EnchantsChoose0();
			}
			else
			{
				for (int i = 0; i < item.iEnchantsCount; i++)
				{
					if (item.iEnchantsBuffId[i] == byte.MaxValue && item.iEnchantsNum[i] == 0)
					{
						if (i == 0)
						{
							EnchantsChoose0();
							break;
						}
						if (i == 1)
						{
							EnchantsChoose1();
							break;
						}
						if (i == 2)
						{
							EnchantsChoose2();
							break;
						}
					}
					// Checked after the empty test, so an empty last slot is still chosen before
					// this fallback applies.
					if (i == item.iEnchantsCount - 1)
					{
						EnchantsChoose0();
						break;
					}
				}
			}
		}
		CleanEnchantsMateral();
	}

	/// <summary>
	/// The three change buttons are named changeinfobtn0 to changeinfobtn2, so the last character
	/// picks the slot; other names change no selection but still clear materials.
	/// </summary>
	private void EnchantsChoose(GameObject obj)
	{
		string name = obj.name;
		int length = name.Length;
		if (obj.name.Substring(length - 1) == "0")
		{
			EnchantsChoose0();
		}
		else if (obj.name.Substring(length - 1) == "1")
		{
			EnchantsChoose1();
		}
		else if (obj.name.Substring(length - 1) == "2")
		{
			EnchantsChoose2();
		}
		CleanEnchantsMateral();
	}

	/// <summary>
	/// Only material slots 0 to 2 are dropped from the chosen list, so the target in slot 3
	/// survives. RefreshEnchantsItem then blanks the material icons because their ids are no longer
	/// listed.
	/// </summary>
	public void CleanEnchantsMateral()
	{
		for (int i = 0; i < 3; i++)
		{
			if (enchantsChooseLst.Contains(FEnchantsItem[i].itemId))
			{
				enchantsChooseLst.Remove(FEnchantsItem[i].itemId);
			}
		}
		CancelSignChooseItem();
		SignChooseItem();
		RefreshEnchantsItem();
		SetEnchantsActive(false);
		CancelEnchantsScaleEffect();
	}

	/// <summary>
	/// Locks all three material slots and clears lastEnchantPos to -1, which makes ConfirmEnchants
	/// return early.
	/// </summary>
	public void EnchantsNoChoose()
	{
		lastEnchantPos = -1;
		enchantsChooseFrame0.SetActive(false);
		enchantsChooseFrame1.SetActive(false);
		enchantsChooseFrame2.SetActive(false);
		enchantsItemLock0.SetActive(true);
		enchantsItemLock1.SetActive(true);
		enchantsItemLock2.SetActive(true);
		enchantsItemAdd0.SetActive(false);
		enchantsItemAdd1.SetActive(false);
		enchantsItemAdd2.SetActive(false);
		enchantsDetailShow.text = "請選取左側需要銘刻的時裝";
	}

	/// <summary>
	/// Slot 0 needs one material, so only the first slot is unlocked; EnchantsChoose1 and
	/// EnchantsChoose2 unlock two and three. ShowEnchantsActiveEffect reads these lock states.
	/// </summary>
	public void EnchantsChoose0()
	{
		lastEnchantPos = 0;
		enchantsChooseFrame0.SetActive(true);
		enchantsChooseFrame1.SetActive(false);
		enchantsChooseFrame2.SetActive(false);
		enchantsItemLock0.SetActive(false);
		enchantsItemLock1.SetActive(true);
		enchantsItemLock2.SetActive(true);
		enchantsItemAdd0.SetActive(true);
		enchantsItemAdd1.SetActive(false);
		enchantsItemAdd2.SetActive(false);
		enchantsDetailShow.text = "選擇1件同部位的時裝銘刻";
	}

	public void EnchantsChoose1()
	{
		lastEnchantPos = 1;
		enchantsChooseFrame0.SetActive(false);
		enchantsChooseFrame1.SetActive(true);
		enchantsChooseFrame2.SetActive(false);
		enchantsItemLock0.SetActive(false);
		enchantsItemLock1.SetActive(false);
		enchantsItemLock2.SetActive(true);
		enchantsItemAdd0.SetActive(true);
		enchantsItemAdd1.SetActive(true);
		enchantsItemAdd2.SetActive(false);
		enchantsDetailShow.text = "選擇2件同部位的時裝銘刻";
	}

	public void EnchantsChoose2()
	{
		lastEnchantPos = 2;
		enchantsChooseFrame0.SetActive(false);
		enchantsChooseFrame1.SetActive(false);
		enchantsChooseFrame2.SetActive(true);
		enchantsItemLock0.SetActive(false);
		enchantsItemLock1.SetActive(false);
		enchantsItemLock2.SetActive(false);
		enchantsItemAdd0.SetActive(true);
		enchantsItemAdd1.SetActive(true);
		enchantsItemAdd2.SetActive(true);
		enchantsDetailShow.text = "選擇3件同部位的時裝銘刻";
	}

	/// <summary>
	/// With the flag on, an equipped target shows only the target effect. Otherwise every unlocked
	/// material slot shows its effect alongside the target. m_enchantsItemUid must name an existing
	/// item here, since the result is used without a null check. Lock states must already be set by
	/// an EnchantsChoose method for the material effects to match.
	/// </summary>
	public void ShowEnchantsActiveEffect()
	{
		if (m_isEnchantsActive)
		{
			sdGameItem item = Singleton<sdGameItemMgr>.Instance.getItem(m_enchantsItemUid);
			if (item.isEquip)
			{
				enchantsItemEffect0.SetActive(false);
				enchantsItemEffect1.SetActive(false);
				enchantsItemEffect2.SetActive(false);
				enchantsItemEffect3.SetActive(true);
				return;
			}
			if (!enchantsItemLock0.activeSelf)
			{
				enchantsItemEffect0.SetActive(true);
			}
			else
			{
				enchantsItemEffect0.SetActive(false);
			}
			if (!enchantsItemLock1.activeSelf)
			{
				enchantsItemEffect1.SetActive(true);
			}
			else
			{
				enchantsItemEffect1.SetActive(false);
			}
			if (!enchantsItemLock2.activeSelf)
			{
				enchantsItemEffect2.SetActive(true);
			}
			else
			{
				enchantsItemEffect2.SetActive(false);
			}
			enchantsItemEffect3.SetActive(true);
		}
		else
		{
			enchantsItemEffect0.SetActive(false);
			enchantsItemEffect1.SetActive(false);
			enchantsItemEffect2.SetActive(false);
			enchantsItemEffect3.SetActive(false);
		}
	}

	/// <summary>
	/// Destroys every child of the enchantsEffect container. Unity defers Destroy to the end of the
	/// frame, so GetChild(i) stays valid across the loop. Hiding the safe cover lets the panel take
	/// input again.
	/// </summary>
	public void ClearEnchantsEffect()
	{
		int childCount = enchantsPanel.transform.FindChild("enchantsEffect").childCount;
		for (int i = 0; i < childCount; i++)
		{
			GameObject effectObject = enchantsPanel.transform.FindChild("enchantsEffect").GetChild(i).gameObject;
			UnityEngine.Object.Destroy(effectObject);
		}
		enchants_SafeCover = enchantsPanel.transform.FindChild("Sprite_safecover").gameObject;
		enchants_SafeCover.SetActive(false);
	}

	/// <summary>
	/// Entry point after a seal acknowledgement: loads the hit effect under the "equipEffect" tag,
	/// and OnLoadEffect then drives the rest of the sequence.
	/// </summary>
	public void EnchantsUIEffect(CliProto.SC_ROLE_AVATAR_SEAL_ACK refmsg)
	{
		LoadEffect(m_equipEffect, "Effect/MainChar/FX_UI/$Fx_shizhuangmingke/Fx_mingke_hit.prefab", "equipEffect", refmsg);
	}

	/// <summary>
	/// Destroys the passed instance and clears cached resources. Since effect is a by-value
	/// parameter, setting it to null does not clear the caller's field. The request passes null as
	/// userdata0, so OnLoadEffect's early-return checks do not fire for loads started here; the tag
	/// in info tells the callback which effect it is.
	/// </summary>
	private void LoadEffect(GameObject effect, string strName, string strType, CliProto.SC_ROLE_AVATAR_SEAL_ACK refmsg)
	{
		if ((bool)effect)
		{
			UnityEngine.Object.Destroy(effect);
			CommonMemmory.ClearResource();
		}
		effect = null;
		ResLoadParams resLoadParams = new ResLoadParams();
		resLoadParams.info = strType;
		resLoadParams.userdata0 = effect;
		resLoadParams.userdata1 = refmsg;
		Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(strName, OnLoadEffect, resLoadParams);
	}

	/// <summary>
	/// One flying effect per seal slot up to the engraved one. Example: SealIndex 1 loads
	/// Fx_mingke01 and Fx_mingke02 under tags flyEffect0 and flyEffect1. OnLoadEffect places only
	/// tags flyEffect0 to flyEffect2.
	/// </summary>
	private void OnEffectLoad(CliProto.SC_ROLE_AVATAR_SEAL_ACK refmsg)
	{
		if (refmsg == null)
		{
			return;
		}
		m_flyEffect = new GameObject[refmsg.m_SealIndex + 1];
		for (int i = 0; i < refmsg.m_SealIndex + 1; i++)
		{
			int effectNumber = i + 1;
			LoadEffect(m_flyEffect[i], "Effect/MainChar/FX_UI/$Fx_shizhuangmingke/Fx_mingke0" + effectNumber + ".prefab", "flyEffect" + i, null);
		}
	}

	/// <summary>
	/// Coroutine run after the hit effect loads. It waits half a second, places the hit effect and
	/// starts the line effect, and announces success. It then puts the result into the target slot
	/// and redraws its labels and frame; GetEnchantsFrameShow also clears the materials. After
	/// another half second it removes all effects and drops the safe cover. WaitForSeconds uses
	/// scaled time.
	/// </summary>
	public IEnumerator LastEnchantsEffect(UnityEngine.Object obj, CliProto.SC_ROLE_AVATAR_SEAL_ACK refmsg)
	{
		yield return new WaitForSeconds(0.5f);
		m_equipEffect = UnityEngine.Object.Instantiate(obj) as GameObject;
		m_equipEffect.transform.parent = enchantsPanel.transform.FindChild("enchantsEffect");
		m_equipEffect.transform.localPosition = new Vector3(400f, 318f, 0f);
		m_equipEffect.transform.localScale = new Vector3(225f, 225f, 225f);
		m_equipEffect.SetActive(true);
		LoadEffect(m_lineEffect, "Effect/MainChar/FX_UI/$Fx_shizhuangmingke/Fx_mingke_line.prefab", "lineEffect", refmsg);
		Singleton<sdUICharacter>.Instance.ShowMsgLine("銘刻成功！", MSGCOLOR.Yellow);
		SetEnchantsItem(3, refmsg.m_OwnUUID);
		ShowEnchantsFontsStatus(refmsg.m_OwnUUID);
		GetEnchantsFrameShow(refmsg.m_OwnUUID);
		yield return new WaitForSeconds(0.5f);
		ClearEnchantsEffect();
	}

	/// <summary>
	/// Resource-load callback that dispatches on the tag set in LoadEffect. The hit effect first
	/// loads the flying effects and then starts LastEnchantsEffect, so the flying effects are
	/// requested before the hit effect appears. The flying effects sit at x 435, 624 and 817, one
	/// per material slot.
	/// </summary>
	private void OnLoadEffect(ResLoadParams param, UnityEngine.Object obj)
	{
		if (obj == null)
		{
			return;
		}
		if (param.info == "equipEffect")
		{
			m_equipEffect = param.userdata0 as GameObject;
			if (m_equipEffect != null)
			{
				return;
			}
			OnEffectLoad(param.userdata1 as CliProto.SC_ROLE_AVATAR_SEAL_ACK);
			StartCoroutine(LastEnchantsEffect(obj, param.userdata1 as CliProto.SC_ROLE_AVATAR_SEAL_ACK));
		}
		else if (param.info == "flyEffect0")
		{
			m_flyEffect[0] = param.userdata0 as GameObject;
			if (m_flyEffect[0] != null)
			{
				return;
			}
			m_flyEffect[0] = UnityEngine.Object.Instantiate(obj) as GameObject;
			m_flyEffect[0].transform.parent = enchantsPanel.transform.FindChild("enchantsEffect");
			m_flyEffect[0].transform.localPosition = new Vector3(435f, 47f, 0f);
			m_flyEffect[0].transform.localScale = new Vector3(225f, 225f, 225f);
			m_flyEffect[0].SetActive(true);
		}
		else if (param.info == "flyEffect1")
		{
			m_flyEffect[1] = param.userdata0 as GameObject;
			if (m_flyEffect[1] != null)
			{
				return;
			}
			m_flyEffect[1] = UnityEngine.Object.Instantiate(obj) as GameObject;
			m_flyEffect[1].transform.parent = enchantsPanel.transform.FindChild("enchantsEffect");
			m_flyEffect[1].transform.localPosition = new Vector3(624f, 47f, 0f);
			m_flyEffect[1].transform.localScale = new Vector3(225f, 225f, 225f);
			m_flyEffect[1].SetActive(true);
		}
		else if (param.info == "flyEffect2")
		{
			m_flyEffect[2] = param.userdata0 as GameObject;
			if (m_flyEffect[2] != null)
			{
				return;
			}
			m_flyEffect[2] = UnityEngine.Object.Instantiate(obj) as GameObject;
			m_flyEffect[2].transform.parent = enchantsPanel.transform.FindChild("enchantsEffect");
			m_flyEffect[2].transform.localPosition = new Vector3(817f, 47f, 0f);
			m_flyEffect[2].transform.localScale = new Vector3(225f, 225f, 225f);
			m_flyEffect[2].SetActive(true);
		}
		else if (param.info == "lineEffect")
		{
			m_lineEffect = param.userdata0 as GameObject;
			if (m_lineEffect != null)
			{
				return;
			}
			m_lineEffect = UnityEngine.Object.Instantiate(obj) as GameObject;
			m_lineEffect.transform.parent = enchantsPanel.transform.FindChild("enchantsEffect");
			CliProto.SC_ROLE_AVATAR_SEAL_ACK sealAck = param.userdata1 as CliProto.SC_ROLE_AVATAR_SEAL_ACK;
			// The line moves up 75 units per seal slot: SealIndex 0 gives y 404, 1 gives 329 and 2
			// gives 254.
			float y = 404 - sealAck.m_SealIndex * 75;
			m_lineEffect.transform.localPosition = new Vector3(724f, y, 0f);
			m_lineEffect.transform.localScale = new Vector3(225f, 225f, 225f);
			m_lineEffect.SetActive(true);
		}
	}

	/// <summary>
	/// Slots 0 to 2 take the id directly with count 1. A non-zero id for slot 3 does not fill the
	/// icon; it raises the safe cover, restarts the merge effect and starts Update's timer, which
	/// reveals newMergeID after three seconds. A zero id clears the result slot. Material slots 0
	/// and 1 also refresh their enchant stars, which are hidden when the id has no item.
	/// </summary>
	public void SetMergeItem(int index, ulong instanceID)
	{
		if (index >= 0 && index <= 2)
		{
			FMergeItem[index].SetInfo(instanceID, 1);
		}
		else if (index == 3)
		{
			if (instanceID != 0)
			{
				m_SafeCover.SetActive(true);
				newMergeID = instanceID;
				RemoveMergeEffect();
				CreateMergeEffect();
				m_fFMergeTime = 0f;
				m_bFMergeStart = true;
				Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_3/fashionmerge.wav");
			}
			else
			{
				FMergeItem[3].SetInfo(0uL);
				FMergeItem[index].transform.FindChild("enchantsStar").gameObject.SetActive(false);
			}
		}
		if (index == 0 || index == 1)
		{
			sdGameItem item = Singleton<sdGameItemMgr>.Instance.getItem(instanceID);
			if (item != null)
			{
				SetEnchantsStar(FMergeItem[index].gameObject, item);
			}
			else
			{
				FMergeItem[index].transform.FindChild("enchantsStar").gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Instantiate appends "(Clone)" to the name, so this finds the copy made by CreateMergeEffect;
	/// only the first match is destroyed.
	/// </summary>
	private void RemoveMergeEffect()
	{
		Transform effectTransform = base.gameObject.transform.FindChild("Effect(Clone)");
		if (effectTransform != null)
		{
			UnityEngine.Object.Destroy(effectTransform.gameObject);
		}
	}

	/// <summary>
	/// Copies the hidden template found in Awake and parents it to this window at the identity
	/// local transform.
	/// </summary>
	private void CreateMergeEffect()
	{
		GameObject effect = UnityEngine.Object.Instantiate(m_FMergeEffect) as GameObject;
		effect.transform.parent = base.gameObject.transform;
		effect.transform.localPosition = Vector3.zero;
		effect.transform.localRotation = Quaternion.identity;
		effect.transform.localScale = Vector3.one;
		effect.SetActive(true);
	}

	/// <summary>
	/// Turns every main tab off, marks the suit tab on, and opens its choose buttons. Every child
	/// of maintab needs an sdRadioButton component.
	/// </summary>
	private void InitChooseButtonState()
	{
		GameObject mainTab = base.gameObject.transform.FindChild("sortbutton/maintab").gameObject;
		GameObject suitTab = base.gameObject.transform.FindChild("sortbutton/maintab/tab_Suit").gameObject;
		for (int i = 0; i < mainTab.transform.childCount; i++)
		{
			mainTab.transform.GetChild(i).GetComponent<sdRadioButton>().SetTextureStatus(false);
		}
		suitTab.gameObject.transform.GetComponent<sdRadioButton>().SetTextureStatus(true);
		MainTab_Click(suitTab);
	}

	/// <summary>
	/// Resolves the clicked main tab by name and shows one choose button per kind in its list,
	/// converting 51-based kinds to subclasses. Example: the decoration tab lists 54 and 55, giving
	/// buttons for subclasses 3 and 4. The same tabKinds list is handed to each button while it
	/// grows. An unknown name leaves the list empty, so all buttons stay hidden and button 0 is
	/// still initialised.
	/// </summary>
	private void MainTab_Click(GameObject obj)
	{
		int tabIndex = -1;
		for (int i = 0; i < mainTab_name.Length; i++)
		{
			if (obj.name == mainTab_name[i])
			{
				tabIndex = i;
			}
		}
		List<int> kinds = new List<int>();
		if (tabIndex == 0)
		{
			kinds = listSuit;
		}
		else if (tabIndex == 1)
		{
			kinds = listDecoration;
		}
		else if (tabIndex == 2)
		{
			kinds = listBack;
		}
		else if (tabIndex == 3)
		{
			kinds = listSpecial;
		}
		for (int j = 0; j < chooseButtonName.Length; j++)
		{
			chooseButton[j].SetActive(false);
		}
		List<int> tabKinds = new List<int>();
		for (int k = 0; k < kinds.Count; k++)
		{
			chooseButton[k].SetActive(true);
			int kind = HeaderprotoPosInTransform(kinds[k]);
			tabKinds.Add(kind);
			chooseButton[k].GetComponent<FashionChooseButton>().GetTabKind(tabKinds);
			chooseButton[k].GetComponent<FashionChooseButton>().SetName(chooseButton[k], kind);
		}
		chooseButton[0].GetComponent<FashionChooseButton>().InitButtonState();
	}

	/// <summary>
	/// Same as MainTab_Click, but it initialises the button at secondIndex with
	/// InitButtonState(false) instead of button 0, so an equipped-slot choice can open directly at
	/// its own subclass.
	/// </summary>
	private void MainTab_ClickFromLeftEquip(GameObject obj, int secondIndex)
	{
		int tabIndex = -1;
		for (int i = 0; i < mainTab_name.Length; i++)
		{
			if (obj.name == mainTab_name[i])
			{
				tabIndex = i;
			}
		}
		List<int> kinds = new List<int>();
		if (tabIndex == 0)
		{
			kinds = listSuit;
		}
		else if (tabIndex == 1)
		{
			kinds = listDecoration;
		}
		else if (tabIndex == 2)
		{
			kinds = listBack;
		}
		else if (tabIndex == 3)
		{
			kinds = listSpecial;
		}
		for (int j = 0; j < chooseButtonName.Length; j++)
		{
			chooseButton[j].SetActive(false);
		}
		List<int> tabKinds = new List<int>();
		for (int k = 0; k < kinds.Count; k++)
		{
			chooseButton[k].SetActive(true);
			int kind = HeaderprotoPosInTransform(kinds[k]);
			tabKinds.Add(kind);
			chooseButton[k].GetComponent<FashionChooseButton>().GetTabKind(tabKinds);
			chooseButton[k].GetComponent<FashionChooseButton>().SetName(chooseButton[k], kind);
		}
		chooseButton[secondIndex].GetComponent<FashionChooseButton>().InitButtonState(false);
	}

	/// <summary>
	/// Maps a subclass to its main tab and to its position in that tab's list: 0 to 2 go to suit, 3
	/// and 4 to decoration, 5 to back, and 6 and 7 to special. Example: 4 gives buttonType 1 and
	/// result 1; 6 gives buttonType 3 and result 0. Values outside 0 to 7 return -1 with buttonType
	/// -1.
	/// </summary>
	public int ConvertMainIndextoSecondButtonIndex(int index, out int buttonType)
	{
		int result = -1;
		buttonType = -1;
		if (index == 0 || index == 1 || index == 2)
		{
			buttonType = 0;
			result = index;
		}
		else if (index == 3 || index == 4)
		{
			buttonType = 1;
			result = index - 3;
		}
		else if (index == 5)
		{
			buttonType = 2;
			result = index - 5;
		}
		else if (index == 6 || index == 7)
		{
			buttonType = 3;
			result = index - 6;
		}
		return result;
	}

	/// <summary>
	/// Unknown names leave tabIndex at -1. The mall button sprite decides whether the index filters
	/// the mall ("fs2") or the bag.
	/// </summary>
	private void Tab_Click(GameObject obj)
	{
		int tabIndex = -1;
		for (int i = 0; i < tab_name.Length; i++)
		{
			if (obj.name == tab_name[i])
			{
				tabIndex = i;
			}
		}
		UISprite mallSprite = base.gameObject.transform.FindChild("Sprite_bg/Sprite_bottom/Sprite_mall").GetComponent<UISprite>();
		if (mallSprite.spriteName == "fs2")
		{
			m_nFMallType = tabIndex;
			RefreshFMall(true);
		}
		else
		{
			m_nFBagType = tabIndex;
			RefreshFBag();
		}
	}

	/// <summary>
	/// On entering the mall from elsewhere, it snapshots the worn fashions and empties the cart
	/// before flipping the mode sprite, so later restores have a baseline. If the mall is already
	/// open, it only switches the list type.
	/// </summary>
	public void ChangeToMall(int nMallType)
	{
		if (!IsMallOpen())
		{
			SaveFashionEquip();
			m_shoppingcart.Clear();
			UISprite mallSprite = base.gameObject.transform.FindChild("Sprite_bg/Sprite_bottom/Sprite_mall").GetComponent<UISprite>();
			mallSprite.spriteName = "fs2";
		}
		ShowFMall(nMallType);
		GameObject.Find("RoleWnd(Clone)").transform.FindChild("Coin2/bg_fragment").gameObject.SetActive(true);
	}

	/// <summary>
	/// Toggles between bag ("fs1") and mall ("fs2"). Entering the mall takes the snapshot and
	/// empties the cart first, so the trailing Restore_Click does nothing on that path. Leaving the
	/// mall shows the bag first, and Restore_Click then undoes any cart previews from the snapshot.
	/// </summary>
	private void mall_Click(GameObject obj)
	{
		UISprite sprite = obj.GetComponent<UISprite>();
		if (sprite.spriteName == "fs2")
		{
			sprite.spriteName = "fs1";
			ShowFBag(false);
		}
		else if (sprite.spriteName == "fs1")
		{
			sprite.spriteName = "fs2";
			SaveFashionEquip();
			m_shoppingcart.Clear();
			ShowFMall();
			Singleton<sdUICharacter>.Instance.ShowFMergeSelectItemWnd(false, 0uL, 0uL);
			Singleton<sdUICharacter>.Instance.ShowFTransformSelectItemWnd(false, 0uL, 0uL);
			Singleton<sdUICharacter>.Instance.ShowFEnchantsSelectItemWnd(false, 0uL);
		}
		Restore_Click(null);
	}

	/// <summary>
	/// Cart previews are undone before the handbook opens, so it shows the real outfit.
	/// </summary>
	private void handbook_Click(GameObject obj)
	{
		if (m_shoppingcart.Count > 0)
		{
			Restore_Fashion();
		}
		Singleton<sdUICharacter>.Instance.ShowFashionHandbookWnd(true);
	}

	private void merge_Click(GameObject obj)
	{
		ShowFMerge();
	}

	/// <summary>
	/// Slot 1 is checked first so that a missing second material gets its own message; mergerItem
	/// is then reused for the merger in slot 2. Allowed merger ids come from the config using both
	/// qualities and the first item's subclass. With no merger in place, the first matching merger
	/// on sale is offered for purchase. Otherwise the merger's template must be at least
	/// mergerIds[0]. In this branch the list keeps the config's order, since the sort only runs in
	/// the other branch.
	/// </summary>
	private void mergeConfirm_Click(GameObject obj)
	{
		sdGameItem mergerItem = Singleton<sdGameItemMgr>.Instance.getItem(FMergeItem[1].itemId);
		if (mergerItem == null)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("請選擇兩個相同部件合成！", MSGCOLOR.Yellow);
			return;
		}
		mergerItem = Singleton<sdGameItemMgr>.Instance.getItem(FMergeItem[2].itemId);
		sdGameItem firstItem = Singleton<sdGameItemMgr>.Instance.getItem(FMergeItem[0].itemId);
		sdGameItem secondItem = Singleton<sdGameItemMgr>.Instance.getItem(FMergeItem[1].itemId);
		List<int> mergerIds = sdConfDataMgr.Instance().GetMerger(firstItem.quility, secondItem.quility, firstItem.subClass);
		if (mergerIds.Count == 0)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("該時裝組合不能合成！", MSGCOLOR.Yellow);
			return;
		}
		ulong fitLowerMerger = GetFitLowerMerger(mergerIds);
		sdGameItem fitMergerItem = Singleton<sdGameItemMgr>.Instance.getItem(fitLowerMerger);
		if (mergerItem == null)
		{
			mergerIds.Sort();
			int bestMerger = BestMergerInSale(mergerIds);
			FMergeItem[2].SetInfo(0uL);
			ShowBuyMergerTips2(bestMerger);
		}
		else
		{
			if (mergerItem.templateID < mergerIds[0])
			{
				sdItemProperty itemById = sdConfDataMgr.Instance().GetItemById(mergerIds[0]);
				string showName = itemById.ShowName;
				Singleton<sdUICharacter>.Instance.ShowMsgLine("須使用" + showName + "或更高品質的合成器！", MSGCOLOR.Yellow);
				return;
			}
			sdItemMsg.Send_CS_ROLE_AVATAR_MERGE_REQ(FMergeItem[0].itemId, FMergeItem[1].itemId, FMergeItem[2].itemId);
		}
	}

	/// <summary>
	/// Walks the mall's normal products in their own order and returns the item id of the first
	/// product that matches any id in the list and can still be bought. The order of the list
	/// passed in does not change which product wins. Returns 0 when none match.
	/// </summary>
	public int BestMergerInSale(List<int> mergerId)
	{
		int result = 0;
		for (int i = 0; i < Singleton<sdMallManager>.Instance.m_aNormalProducts.Count; i++)
		{
			int productId = (int)Singleton<sdMallManager>.Instance.m_aNormalProducts[i];
			sdHashtable shopProduct = sdConfDataMgr.Instance().GetShopProduct(productId);
			if (shopProduct == null)
			{
				continue;
			}
			for (int j = 0; j < mergerId.Count; j++)
			{
				if (mergerId[j] == (int)shopProduct["ItemId"] && Singleton<sdMallManager>.Instance.EnableBuyCount(productId) > 0)
				{
					result = (int)shopProduct["ItemId"];
					return result;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Keeps the chosen id for BuyFitMerger, which runs only if the player confirms.
	/// </summary>
	public void ShowBuyMergerTips2(int t)
	{
		mergerCanUseTid = t;
		Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("是否購買時裝合成器？", BuyFitMerger, null, 0, -710f);
	}

	/// <summary>
	/// Re-checks stock when the player confirms, because the dialog may stay open while stock
	/// changes. After a purchase, SetFitLowerMerger refills the merger slot with an owned merger
	/// whose template is at least the bought id.
	/// </summary>
	private void BuyFitMerger()
	{
		int itemId = 0;
		for (int i = 0; i < Singleton<sdMallManager>.Instance.m_aNormalProducts.Count; i++)
		{
			int productId = (int)Singleton<sdMallManager>.Instance.m_aNormalProducts[i];
			sdHashtable shopProduct = sdConfDataMgr.Instance().GetShopProduct(productId);
			if (shopProduct != null && mergerCanUseTid == (int)shopProduct["ItemId"] && Singleton<sdMallManager>.Instance.EnableBuyCount(productId) > 0)
			{
				itemId = (int)shopProduct["ItemId"];
				break;
			}
		}
		if (itemId == 0)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("沒有可供購買的合成器！", MSGCOLOR.Yellow);
		}
		else
		{
			Singleton<sdMallManager>.Instance.ActiveBatchPanel(true, itemId, 1, eShopType.eST_Mall, SetFitLowerMerger);
		}
	}

	private void transform_Click(GameObject obj)
	{
		ShowFTransform();
	}

	public void RestoreTransform()
	{
		Singleton<sdUICharacter>.Instance.ShowFTransformSelectItemWnd(false, 0uL, 0uL);
	}

	public void RestoreEnchants()
	{
		Singleton<sdUICharacter>.Instance.ShowFEnchantsSelectItemWnd(false, 0uL);
	}

	/// <summary>
	/// Sums CostCoin over every transfer config row whose TransferID equals the template of a
	/// previewed item. Example: two previews matching rows costing 100 and 250 show 350. A missing
	/// table leaves the label as it was; with no previews the label prompts for a selection and the
	/// coin icon is hidden.
	/// </summary>
	public void GetTransformCostMoney()
	{
		if (TransformTryOn.Count != 0)
		{
			int cost = 0;
			sdHashtable table = sdConfDataMgr.Instance().GetTable("dmdslevelcardconfig.transfers");
			if (table != null)
			{
				for (int i = 0; i < table.Count; i++)
				{
					sdHashtable row = (sdHashtable)table.ValueByIndex(i);
					foreach (DictionaryEntry entry in TransformTryOn)
					{
						sdGameItem tryOnItem = (sdGameItem)entry.Value;
						if (tryOnItem.templateID == int.Parse(row["TransferID"].ToString()))
						{
							cost += int.Parse(row["CostCoin"].ToString());
						}
					}
				}
				transformCostMoney.GetComponent<UILabel>().text = "幻化消耗：" + cost;
				MoneyIcon.enabled = true;
			}
		}
		else
		{
			transformCostMoney.GetComponent<UILabel>().text = "點擊左側時裝";
			MoneyIcon.enabled = false;
		}
	}

	/// <summary>
	/// Recomputes the cost the same way, also skipping null rows, and compares it with the player's
	/// NonMoney. The request is sent from TransformItem only after the player confirms the dialog.
	/// </summary>
	private void ConfirmTransform(GameObject obj)
	{
		if (TransformTryOn.Count == 0)
		{
			return;
		}
		int cost = 0;
		sdHashtable table = sdConfDataMgr.Instance().GetTable("dmdslevelcardconfig.transfers");
		if (table == null)
		{
			return;
		}
		for (int i = 0; i < table.Count; i++)
		{
			sdHashtable row = (sdHashtable)table.ValueByIndex(i);
			if (row == null)
			{
				continue;
			}
			foreach (DictionaryEntry entry in TransformTryOn)
			{
				sdGameItem tryOnItem = (sdGameItem)entry.Value;
				if (tryOnItem.templateID == int.Parse(row["TransferID"].ToString()))
				{
					cost += int.Parse(row["CostCoin"].ToString());
				}
			}
		}
		ulong nonMoney = ((sdPlayerProperty)Singleton<sdGlobalDatabase>.Instance.mainChar.Property).NonMoney;
		if (nonMoney < (ulong)cost)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("金幣不足！", MSGCOLOR.Yellow);
		}
		else
		{
			Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("幻化共計需要消耗：" + cost + "金幣。", TransformItem, null, 0, -710f);
		}
	}

	/// <summary>
	/// Opens the enchant panel only when CheckSystemLockByLevel, keyed by the button name, returns
	/// false.
	/// </summary>
	private void enchants_Click(GameObject obj)
	{
		if (!Singleton<sdSystemMgr>.Instance.CheckSystemLockByLevel(obj.name))
		{
			ShowFEnchants(0uL);
		}
	}

	/// <summary>
	/// Needs a target in slot 3 and a chosen seal slot. Material slots 0 to lastEnchantPos must all
	/// be filled and match the target's quality. Example: lastEnchantPos 1 checks slots 0 and 1,
	/// while slot 2's id is still sent as is. A material that already has enchant slots triggers a
	/// confirm dialog. The direct path raises the safe cover before sending; the request from
	/// ComfirmEnchants is sent without it.
	/// </summary>
	private void ConfirmEnchants(GameObject obj)
	{
		UnityEngine.Debug.Log("click ConfirmEnchants()!!!!!!!!!!");
		if (lastEnchantPos == -1)
		{
			UnityEngine.Debug.Log("lastEnchantPos == -1!!!!!!!!!!");
			return;
		}
		if (lastEnchantPos < 0 || lastEnchantPos > 2)
		{
			return;
		}
		if (FEnchantsItem[3].itemId == 0L)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("沒有可以銘刻的物品", MSGCOLOR.Yellow);
			return;
		}
		bool materialsReady = true;
		bool hasEnchantedMaterial = false;
		bool sameQuality = true;
		sdGameItem targetItem = Singleton<sdGameItemMgr>.Instance.getItem(FEnchantsItem[3].itemId);
		for (int i = 0; i < lastEnchantPos + 1; i++)
		{
			if (FEnchantsItem[i].itemId == 0L)
			{
				materialsReady = false;
				break;
			}
			sdGameItem materialItem = Singleton<sdGameItemMgr>.Instance.getItem(FEnchantsItem[i].itemId);
			if (materialItem != null && materialItem.iEnchantsCount != 0)
			{
				hasEnchantedMaterial = true;
			}
			if (targetItem.quility != materialItem.quility && sameQuality)
			{
				sameQuality = false;
			}
		}
		if (materialsReady)
		{
			if (!sameQuality)
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine("銘刻材料只能選同品質的裝備", MSGCOLOR.Yellow);
			}
			else if (hasEnchantedMaterial)
			{
				Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("銘刻材料中有已解鎖銘刻屬性的物品，銘刻將會消耗此物品，是否繼續銘刻？", ComfirmEnchants, null, 0, -710f);
			}
			else
			{
				enchants_SafeCover = enchantsPanel.transform.FindChild("Sprite_safecover").gameObject;
				enchants_SafeCover.SetActive(true);
				sdActGameMsg.OnMessage_CSID_ROLE_AVATAR_SEAL_REQ(lastEnchantPos, FEnchantsItem[3].itemId, FEnchantsItem[0].itemId, FEnchantsItem[1].itemId, FEnchantsItem[2].itemId);
			}
		}
		else
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("材料還未齊備", MSGCOLOR.Yellow);
		}
	}

	private void ComfirmEnchants()
	{
		sdActGameMsg.OnMessage_CSID_ROLE_AVATAR_SEAL_REQ(lastEnchantPos, FEnchantsItem[3].itemId, FEnchantsItem[0].itemId, FEnchantsItem[1].itemId, FEnchantsItem[2].itemId);
	}

	/// <summary>
	/// For each previewed subclass, it finds the worn fashion of that subclass and sends a transfer
	/// request with the 51-based position, the preview's template id and the worn item's instance
	/// id. Subclasses with no worn fashion send nothing.
	/// </summary>
	private void TransformItem()
	{
		foreach (DictionaryEntry entry in TransformTryOn)
		{
			int subType = (int)entry.Key;
			sdGameItem tryOnItem = (sdGameItem)TransformTryOn[entry.Key];
			foreach (DictionaryEntry savedEntry in m_saveFashionforTransform)
			{
				sdGameItem savedItem = savedEntry.Value as sdGameItem;
				if (savedItem.subClass == subType)
				{
					ulong instanceID = savedItem.instanceID;
					sdActGameMsg.OnMessage_CSID_AVATAR_TRANSFER_REQ(TransformPosInHeaderproto(subType), tryOnItem.templateID, instanceID);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Adds 51 to a subclass, e.g. 3 becomes 54; both branches return the same value, so values out
	/// of range are returned unchanged too.
	/// </summary>
	public int TransformPosInHeaderproto(int pos)
	{
		int result = -1;
		result = pos + 51;
		if (result < 51 || result >= 51 + tab_name.Length)
		{
			return result;
		}
		return result;
	}

	/// <summary>
	/// Subtracts 51, e.g. 56 becomes 5 and 50 becomes -1; out-of-range results are returned as
	/// well.
	/// </summary>
	public int HeaderprotoPosInTransform(int headerprotoPos)
	{
		int result = -1;
		result = headerprotoPos - 51;
		if (result < 0 || result >= tab_name.Length)
		{
			return result;
		}
		return result;
	}

	/// <summary>
	/// Shows the applied look of worn fashions in the transform icons, or a blank icon when
	/// templateIDTransform is not positive. With pos set, only the first worn fashion of that
	/// subclass is updated. Every subClass must be 0 to 7 to index FTransform.
	/// </summary>
	public void ShowHadTransformInfo(int pos = -1)
	{
		if (pos != -1)
		{
			foreach (DictionaryEntry entry in Singleton<sdGlobalDatabase>.Instance.mainChar.fashionInfo)
			{
				sdGameItem fashion = (sdGameItem)entry.Value;
				if (fashion.subClass == pos)
				{
					if (fashion.templateIDTransform > 0)
					{
						FTransform[fashion.subClass].SetInfo((ulong)fashion.templateIDTransform);
					}
					else
					{
						FTransform[fashion.subClass].SetInfo(0uL);
					}
					break;
				}
			}
			return;
		}
		foreach (DictionaryEntry entry in Singleton<sdGlobalDatabase>.Instance.mainChar.fashionInfo)
		{
			sdGameItem fashion = (sdGameItem)entry.Value;
			if (fashion.templateIDTransform > 0)
			{
				FTransform[fashion.subClass].SetInfo((ulong)fashion.templateIDTransform);
			}
			else
			{
				FTransform[fashion.subClass].SetInfo(0uL);
			}
		}
	}

	/// <summary>
	/// Overwrites entries by subclass without clearing first; stale entries go only through
	/// ClearTransformInfo.
	/// </summary>
	public void SaveTransformInfo()
	{
		foreach (DictionaryEntry entry in Singleton<sdGlobalDatabase>.Instance.mainChar.fashionInfo)
		{
			sdGameItem fashion = (sdGameItem)entry.Value;
			m_saveFashionforTransform[fashion.subClass] = fashion;
		}
	}

	/// <summary>
	/// Drops all previews, re-previews each saved worn fashion on the character, then empties the
	/// snapshot for the next visit.
	/// </summary>
	public void ClearTransformInfo()
	{
		TransformTryOn.Clear();
		foreach (DictionaryEntry entry in m_saveFashionforTransform)
		{
			sdGameItem fashion = entry.Value as sdGameItem;
			fashion.TryTakeOn(Singleton<sdGlobalDatabase>.Instance.mainChar);
		}
		m_saveFashionforTransform.Clear();
	}

	public void SetAvatar(RenderTexture material)
	{
		// m_avatar is found in Awake, so this check covers calls made before Awake.
		if (m_avatar != null)
		{
			m_avatar.GetComponent<UITexture>().mainTexture = material;
		}
	}

	/// <summary>
	/// itemID here is a template id: it fills both instanceID and templateID of a throwaway item.
	/// Model paths come from the item's FashionID entry and class data from the template entry.
	/// When the template has no config the method logs and returns without storing a preview.
	/// Otherwise the preview is stored under m_lastTransformType, which the select window must set
	/// first (a key of -1 otherwise), and is shown on the character.
	/// </summary>
	public void TryTakeOn(ulong itemID)
	{
		sdGameItem tryOnItem = new sdGameItem();
		tryOnItem.instanceID = itemID;
		tryOnItem.templateID = (int)itemID;
		tryOnItem.templateIDTransform = 0;
		tryOnItem.upLevel = 1;
		tryOnItem.count = 1;
		tryOnItem.upExp = 0;
		tryOnItem.isLock = false;
		tryOnItem.gemNum = 0;
		tryOnItem.iRDNum = 0;
		tryOnItem.iRDNum2 = 0;
		sdItemProperty modelInfo = sdConfDataMgr.Instance().GetItemById(tryOnItem.FashionID);
		if (modelInfo != null)
		{
			tryOnItem.mdlPath = modelInfo.Filename;
			tryOnItem.femalemdlPath = modelInfo.FilenameW;
			tryOnItem.mdlPartName = modelInfo.FilePart;
			tryOnItem.anchorNodeName = sdGameActor.WeaponDummy(modelInfo.Character);
		}
		sdItemProperty itemInfo = sdConfDataMgr.Instance().GetItemById(tryOnItem.templateID);
		if (itemInfo != null)
		{
			tryOnItem.itemClass = itemInfo.Class;
			tryOnItem.subClass = itemInfo.SubClass;
			tryOnItem.level = itemInfo.Level;
			tryOnItem.quility = itemInfo.Quility;
			tryOnItem.equipPos = itemInfo.Character;
			tryOnItem.suitId = itemInfo.SuitID;
			tryOnItem.isGem = false;
			tryOnItem.canUse = itemInfo.CanUse == 1;
			tryOnItem.canSell = itemInfo.Value > 0;
			tryOnItem.maxUpLevel = itemInfo.MaxUp;
		}
		else
		{
			UnityEngine.Debug.Log("FashionTransform TryTakeOn info == null");
			return;
		}
		TransformTryOn[m_lastTransformType] = tryOnItem;
		tryOnItem.TryTakeOn(Singleton<sdGlobalDatabase>.Instance.mainChar);
	}

	/// <summary>
	/// This changes the real inventory item's templateID in place: the applied look moves into
	/// templateID and templateIDTransform becomes -1. The item is then re-previewed by its new
	/// template id through TryTakeOn.
	/// </summary>
	public void TryTakeOff(ulong itemID)
	{
		UnityEngine.Debug.Log("TryTakeOff itemid ===" + itemID);
		sdGameItem gameItem = new sdGameItem();
		gameItem = Singleton<sdGameItemMgr>.Instance.getItem(itemID);
		// -1 marks an item with no applied look, so there is nothing to undo.
		if (gameItem.templateIDTransform == -1)
		{
			UnityEngine.Debug.Log("該物品沒有已經成功幻化的信息！");
			return;
		}
		// The subclass is read from the current template before the swap below changes it.
		int subClass = sdConfDataMgr.Instance().GetItemById(gameItem.templateID).SubClass;
		if (TransformTryOn.ContainsKey(subClass))
		{
			gameItem.templateID = gameItem.templateIDTransform;
			gameItem.templateIDTransform = -1;
			// ResetFashion puts the saved worn fashion back first; TryTakeOn then stores a new
			// preview under m_lastTransformType.
			ResetFashion(subClass);
			TransformTryOn.Remove(subClass);
			TryTakeOn((ulong)gameItem.templateID);
		}
	}

	/// <summary>
	/// Every transform icon is tinted first, then the slots of worn fashions are reset, so only
	/// empty positions keep the first tint.
	/// </summary>
	public void CheckFashionIsDressed()
	{
		for (int i = 0; i < FTransform.Length; i++)
		{
			FTransform[i].transform.FindChild("bg").GetComponent<UISprite>().color = new Color(255f, 0f, 0f, 255f);
		}
		foreach (DictionaryEntry entry in Singleton<sdGlobalDatabase>.Instance.mainChar.fashionInfo)
		{
			sdGameItem fashion = (sdGameItem)entry.Value;
			FTransform[fashion.subClass].transform.FindChild("bg").GetComponent<UISprite>().color = new Color(255f, 255f, 255f, 255f);
		}
	}

	/// <summary>
	/// -1 re-previews every saved worn fashion; any other value restores only the first saved
	/// fashion of that subclass.
	/// </summary>
	public void ResetFashion(int Pos = -1)
	{
		if (Pos == -1)
		{
			foreach (DictionaryEntry entry in m_saveFashionforTransform)
			{
				sdGameItem savedItem = (sdGameItem)entry.Value;
				if (savedItem != null)
				{
					savedItem.TryTakeOn(Singleton<sdGlobalDatabase>.Instance.mainChar);
				}
			}
			return;
		}
		foreach (DictionaryEntry entry in m_saveFashionforTransform)
		{
			sdGameItem gameItem = (sdGameItem)entry.Value;
			if (gameItem != null && gameItem.subClass == Pos)
			{
				UnityEngine.Debug.Log("gameItem.templateID == " + gameItem.templateID);
				UnityEngine.Debug.Log("gameItem.templateIDTransform == " + gameItem.templateIDTransform);
				gameItem.TryTakeOn(Singleton<sdGlobalDatabase>.Instance.mainChar);
				break;
			}
		}
	}

	/// <summary>
	/// Same selection rules as ResetFashion, applied to the icons: the applied look or a blank
	/// icon, with the hint effect hidden either way.
	/// </summary>
	public void ResetTransformPosIcon(int pos = -1)
	{
		if (pos == -1)
		{
			foreach (DictionaryEntry entry in m_saveFashionforTransform)
			{
				sdGameItem fashion = (sdGameItem)entry.Value;
				if (fashion != null)
				{
					if (fashion.templateIDTransform > 0)
					{
						FTransform[fashion.subClass].SetInfo((ulong)fashion.templateIDTransform);
						FTransform[fashion.subClass].gameObject.transform.FindChild("Fx_Tishi1Prefab").gameObject.SetActive(false);
					}
					else
					{
						FTransform[fashion.subClass].SetInfo(0uL);
						FTransform[fashion.subClass].gameObject.transform.FindChild("Fx_Tishi1Prefab").gameObject.SetActive(false);
					}
				}
			}
			return;
		}
		foreach (DictionaryEntry entry in m_saveFashionforTransform)
		{
			sdGameItem fashion = (sdGameItem)entry.Value;
			if (fashion != null && fashion.subClass == pos)
			{
				if (fashion.templateIDTransform > 0)
				{
					FTransform[fashion.subClass].SetInfo((ulong)fashion.templateIDTransform);
					FTransform[fashion.subClass].gameObject.transform.FindChild("Fx_Tishi1Prefab").gameObject.SetActive(false);
				}
				else
				{
					FTransform[fashion.subClass].SetInfo(0uL);
					FTransform[fashion.subClass].gameObject.transform.FindChild("Fx_Tishi1Prefab").gameObject.SetActive(false);
				}
			}
		}
	}

	/// <summary>
	/// Blanks all eight transform icons and hides their cart badges before the panel is filled.
	/// </summary>
	private void GetTransformInfo()
	{
		for (int i = 0; i < FTransform.Length; i++)
		{
			FTransform[i].SetInfo(0uL);
			FTransform[i].gameObject.transform.FindChild("shoppingcart").gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Re-enabling the window while the merge panel is open refreshes the merger slot, since owned
	/// mergers may have changed while it was hidden.
	/// </summary>
	private void OnEnable()
	{
		if (mergePanel.activeInHierarchy)
		{
			SetLowerMerger();
		}
	}

	/// <summary>
	/// Both branches amount to SetMergeItem(2, lowestMerger); a result of 0 clears the slot.
	/// </summary>
	public void SetLowerMerger()
	{
		ulong lowestMerger = GetLowestMerger();
		if (lowestMerger != 0L)
		{
			SetMergeItem(2, lowestMerger);
		}
		else
		{
			SetMergeItem(2, 0uL);
		}
	}

	public void ShowBuyMergerTips()
	{
		Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("是否購買時裝合成器？", BuyMerger, null, 0, -710f);
	}

	/// <summary>
	/// Takes the first normal product, in mall order, whose item id is one of the three listed ids
	/// and still has stock. After a purchase SetLowerMerger refreshes the merger slot.
	/// </summary>
	private void BuyMerger()
	{
		int itemId = 0;
		for (int i = 0; i < Singleton<sdMallManager>.Instance.m_aNormalProducts.Count; i++)
		{
			int productId = (int)Singleton<sdMallManager>.Instance.m_aNormalProducts[i];
			sdHashtable shopProduct = sdConfDataMgr.Instance().GetShopProduct(productId);
			if (shopProduct != null)
			{
				if ((int)shopProduct["ItemId"] == 710001 && Singleton<sdMallManager>.Instance.EnableBuyCount(productId) > 0)
				{
					itemId = (int)shopProduct["ItemId"];
					break;
				}
				if ((int)shopProduct["ItemId"] == 710002 && Singleton<sdMallManager>.Instance.EnableBuyCount(productId) > 0)
				{
					itemId = (int)shopProduct["ItemId"];
					break;
				}
				if ((int)shopProduct["ItemId"] == 710003 && Singleton<sdMallManager>.Instance.EnableBuyCount(productId) > 0)
				{
					itemId = (int)shopProduct["ItemId"];
					break;
				}
			}
		}
		if (itemId == 0)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("合成器已賣完！", MSGCOLOR.Yellow);
		}
		else
		{
			Singleton<sdMallManager>.Instance.ActiveBatchPanel(true, itemId, 1, eShopType.eST_Mall, SetLowerMerger);
		}
	}

	private void Question_Click(GameObject obj)
	{
		Singleton<sdUICharacter>.Instance.ShowGuildActivityIntroduce(true, 2);
	}

	/// <summary>
	/// The cart table itself is handed to the buy window.
	/// </summary>
	private void buyAll_Click(GameObject obj)
	{
		if (m_shoppingcart.Count > 0)
		{
			Singleton<sdUICharacter>.Instance.ShowFashionBuyWnd(true, m_shoppingcart);
		}
		else
		{
			Singleton<sdUICharacter>.Instance.ShowOkMsg("沒有選擇要購買的商品！");
		}
	}

	/// <summary>
	/// Sends one buy request (count 1) for each cart entry found in shop list 8, using that entry's
	/// shop position; entries not listed are skipped. The cart is then emptied and the snapshot
	/// outfit restored without waiting for purchase replies.
	/// </summary>
	public void PayShoppingCart()
	{
		foreach (DictionaryEntry entry in m_shoppingcart)
		{
			if (Singleton<sdMysteryShopMgr>.Instance.ShopItem[8] != null)
			{
				List<CliProto.SCommonItemInfo> shopItems = Singleton<sdMysteryShopMgr>.Instance.ShopItem[8];
				for (int i = 0; i < shopItems.Count; i++)
				{
					if (shopItems[i].m_UID == (int)entry.Key)
					{
						sdMysteryShopMsg.Send_COMMON_SHOP_BUY_REQ(8, (int)entry.Key, shopItems[i].m_Pos, 1);
						break;
					}
				}
			}
		}
		m_shoppingcart.Clear();
		RefreshFEquip();
		Restore_Fashion();
	}

	/// <summary>
	/// "this == null" is Unity's check for a destroyed component, which can still receive the
	/// event. Only shop 8 replies with extraData 2 are handled, and a matching uid is removed from
	/// the cart. The loop breaks right after FMallTakeOff because removing from a Hashtable during
	/// enumeration makes the next MoveNext throw.
	/// </summary>
	private void BuyItemOKAck(int shoptype, int uid, int pos, int extraData)
	{
		if (this == null || shoptype != 8 || extraData != 2)
		{
			return;
		}
		foreach (DictionaryEntry entry in m_shoppingcart)
		{
			sdGameItem cartItem = (sdGameItem)entry.Value;
			if (uid == (int)entry.Key)
			{
				FMallTakeOff(uid);
				break;
			}
		}
	}

	/// <summary>
	/// Takes off every worn fashion, empties fashionInfo, then equips the snapshot from
	/// m_saveFashionEquip with takeOn. The cart is emptied so the equipped slots show the restored
	/// outfit.
	/// </summary>
	public void Restore_Fashion()
	{
		foreach (DictionaryEntry entry in Singleton<sdGlobalDatabase>.Instance.mainChar.fashionInfo)
		{
			sdGameItem fashion = entry.Value as sdGameItem;
			fashion.TryTakeOff(Singleton<sdGlobalDatabase>.Instance.mainChar, false);
		}
		Singleton<sdGlobalDatabase>.Instance.mainChar.fashionInfo.Clear();
		foreach (DictionaryEntry savedEntry in m_saveFashionEquip)
		{
			sdGameItem savedFashion = savedEntry.Value as sdGameItem;
			savedFashion.takeOn(Singleton<sdGlobalDatabase>.Instance.mainChar);
		}
		m_shoppingcart.Clear();
		RefreshFEquip();
	}

	/// <summary>
	/// The argument is unused, so mall_Click passes null; it does nothing while the cart is empty.
	/// </summary>
	public void Restore_Click(GameObject obj)
	{
		if (m_shoppingcart.Count > 0)
		{
			Restore_Fashion();
		}
	}

	/// <summary>
	/// Merge reveal timeline on unscaled time, so it also runs while timeScale is 0. After 1 s the
	/// two materials clear and after 2 s the merger clears. After 3 s, with the result slot still
	/// empty, the effect and cover go, the result and its stars appear, the success window opens
	/// and the timer stops.
	/// </summary>
	private void Update()
	{
		if (!m_bFMergeStart)
		{
			return;
		}
		m_fFMergeTime += Time.unscaledDeltaTime;
		if (m_fFMergeTime > 1f)
		{
			if (FMergeItem[0].itemId != 0L)
			{
				FMergeItem[0].SetInfo(0uL);
			}
			if (FMergeItem[1].itemId != 0L)
			{
				FMergeItem[1].SetInfo(0uL);
			}
		}
		if (m_fFMergeTime > 2f && FMergeItem[2].itemId != 0L)
		{
			FMergeItem[2].SetInfo(0uL);
		}
		if (m_fFMergeTime > 3f && FMergeItem[3].itemId == 0L)
		{
			RemoveMergeEffect();
			m_SafeCover.SetActive(false);
			FMergeItem[3].SetInfo(newMergeID);
			sdGameItem item = Singleton<sdGameItemMgr>.Instance.getItem(newMergeID);
			SetEnchantsStar(FMergeItem[3].gameObject, item);
			Singleton<sdUICharacter>.Instance.ShowFMergeOkWnd(true, newMergeID);
			m_bFMergeStart = false;
			m_fFMergeTime = 0f;
			Singleton<sdUICharacter>.Instance.RefreshMergeSelectItemWnd();
		}
	}

	/// <summary>
	/// Enters bag mode: sets "fs1", tells the role window to show fashion, shows the bag at
	/// subclass 0 and redraws the equipped slots. The main character then wears its fashions.
	/// </summary>
	public void ShowFashion()
	{
		UISprite mallSprite = base.gameObject.transform.FindChild("Sprite_bg/Sprite_bottom/Sprite_mall").GetComponent<UISprite>();
		mallSprite.spriteName = "fs1";
		GameObject roleWnd = Singleton<sdUICharacter>.Instance.GetRoleWnd();
		if (roleWnd != null)
		{
			sdRoleWnd_1 roleWndComponent = roleWnd.GetComponent<sdRoleWnd_1>();
			if (roleWndComponent != null)
			{
				roleWndComponent.ShowFashion();
			}
		}
		GameObject.Find("RoleWnd(Clone)").transform.FindChild("Coin2/bg_fragment").gameObject.SetActive(true);
		ShowFBag(false);
		RefreshFEquip();
		if (Singleton<sdGlobalDatabase>.Instance.mainChar != null)
		{
			Singleton<sdGlobalDatabase>.Instance.mainChar.TakeFashionOn(true);
		}
	}

	/// <summary>
	/// Returns true for "fs1", the sprite set when the bag is shown.
	/// </summary>
	public bool IsMallVisible()
	{
		UISprite mallSprite = base.gameObject.transform.FindChild("Sprite_bg/Sprite_bottom/Sprite_mall").GetComponent<UISprite>();
		return mallSprite.spriteName == "fs1";
	}

	/// <summary>
	/// Red points appear only in bag mode ("fs1"). Main tabs are reached by child position 0 to 3
	/// under maintab.
	/// </summary>
	public void SetRedPointVisible()
	{
		UISprite mallSprite = base.gameObject.transform.FindChild("Sprite_bg/Sprite_bottom/Sprite_mall").GetComponent<UISprite>();
		bool showRedPoint = mallSprite.spriteName == "fs1";
		for (int i = 0; i < FEquips.Length; i++)
		{
			FEquips[i].gameObject.transform.FindChild("redpoint").gameObject.SetActive(showRedPoint);
		}
		for (int j = 0; j < mainTab_name.Length; j++)
		{
			base.gameObject.transform.FindChild("sortbutton/maintab").GetChild(j).FindChild("redpoint").gameObject.SetActive(showRedPoint);
		}
		fashionRedPoint.SetActive(showRedPoint);
	}

	/// <summary>
	/// Clears all eight slots and their badges and stars first. In bag mode each worn fashion goes
	/// to the slot of its configured SubClass, with stars. In mall mode each cart item goes to its
	/// slot with a cart badge, its goods uid and its shop position, and stars hidden. Without shop
	/// list 8, the slots stay blank in mall mode. SubClass values outside 0 to 7 are skipped.
	/// </summary>
	public void RefreshFEquip()
	{
		if (this == null)
		{
			return;
		}
		UISprite mallSprite = base.gameObject.transform.FindChild("Sprite_bg/Sprite_bottom/Sprite_mall").GetComponent<UISprite>();
		bool isBagMode = mallSprite.spriteName == "fs1";
		for (int i = 0; i < FEquips.Length; i++)
		{
			FEquips[i].gameObject.transform.FindChild("shoppingcart").gameObject.SetActive(false);
			FEquips[i].SetInfo(0uL);
			GameObject starObject = FEquips[i].transform.FindChild("enchantsStar").gameObject;
			starObject.SetActive(false);
		}
		SetRedPointVisible();
		if (isBagMode)
		{
			foreach (DictionaryEntry entry in Singleton<sdGlobalDatabase>.Instance.mainChar.fashionInfo)
			{
				sdGameItem fashion = (sdGameItem)entry.Value;
				if (fashion == null)
				{
					continue;
				}
				sdItemProperty itemById = sdConfDataMgr.Instance().GetItemById(fashion.templateID);
				if (itemById != null && itemById.SubClass >= 0 && itemById.SubClass < FEquips.Length)
				{
					FEquips[itemById.SubClass].SetInfo(fashion.instanceID);
					SetEnchantsStar(FEquips[itemById.SubClass].gameObject, fashion);
				}
			}
			return;
		}
		List<CliProto.SCommonItemInfo>[] shopItem = Singleton<sdMysteryShopMgr>.Instance.ShopItem;
		if (shopItem[8] == null)
		{
			return;
		}
		foreach (DictionaryEntry cartEntry in m_shoppingcart)
		{
			sdGameItem cartItem = (sdGameItem)cartEntry.Value;
			if (cartItem == null)
			{
				continue;
			}
			sdItemProperty itemById = sdConfDataMgr.Instance().GetItemById(cartItem.templateID);
			if (itemById != null && itemById.SubClass >= 0 && itemById.SubClass < FEquips.Length)
			{
				FEquips[itemById.SubClass].gameObject.transform.FindChild("shoppingcart").gameObject.SetActive(true);
				FEquips[itemById.SubClass].SetInfo(cartItem.instanceID);
				FEquips[itemById.SubClass].fashionUid = (int)cartEntry.Key;
				List<CliProto.SCommonItemInfo> shopItems = shopItem[8];
				for (int j = 0; j < shopItems.Count; j++)
				{
					CliProto.SCommonItemInfo shopItemInfo = shopItems[j];
					if (shopItemInfo.m_UID == (int)cartEntry.Key)
					{
						FEquips[itemById.SubClass].fashionPos = shopItemInfo.m_Pos;
						break;
					}
				}
				GameObject cartStar = FEquips[itemById.SubClass].transform.FindChild("enchantsStar").gameObject;
				cartStar.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Requests fresh goods, which later refresh the list again through RefreshFMallEvent, and
	/// draws the current data at once with the scroll reset. -1 selects subclass 0. The tab
	/// highlight then follows the chosen subclass.
	/// </summary>
	public void ShowFMall(int mallType = -1)
	{
		sdMysteryShopMsg.Send_COMMON_SHOP_GOODS_REQ(8);
		if (mallType == -1)
		{
			m_nFMallType = 0;
		}
		else
		{
			m_nFMallType = mallType;
		}
		RefreshFMall(true);
		if (clothesPanel != null)
		{
			clothesPanel.SetActive(false);
		}
		if (mallPanel != null)
		{
			mallPanel.SetActive(true);
		}
		if (mergePanel != null)
		{
			mergePanel.SetActive(false);
		}
		if (transformPanel != null)
		{
			transformPanel.SetActive(false);
		}
		if (enchantsPanel != null)
		{
			enchantsPanel.SetActive(false);
		}
		btn_buyall.SetActive(true);
		btn_restore.SetActive(true);
		btn_viewProperty.SetActive(false);
		RefreshFEquip();
		SetTabVisible(true);
		SetRadioBtnStatus(m_nFMallType);
	}

	/// <summary>
	/// Later items with the same Character position overwrite earlier ones, so one item per
	/// position is kept.
	/// </summary>
	public void SaveFashionEquip()
	{
		m_saveFashionEquip.Clear();
		Hashtable allFashionItem = Singleton<sdGameItemMgr>.Instance.GetAllFashionItem(9);
		foreach (DictionaryEntry entry in allFashionItem)
		{
			sdGameItem fashion = entry.Value as sdGameItem;
			sdItemProperty itemById = sdConfDataMgr.Instance().GetItemById(fashion.templateID);
			if (itemById != null)
			{
				m_saveFashionEquip[itemById.Character] = fashion;
			}
		}
	}

	/// <summary>
	/// Re-previews every cart item on the main character.
	/// </summary>
	public void TakeOnShoppingCart()
	{
		foreach (DictionaryEntry entry in m_shoppingcart)
		{
			sdGameItem cartItem = entry.Value as sdGameItem;
			cartItem.TryTakeOn(Singleton<sdGlobalDatabase>.Instance.mainChar);
		}
	}

	/// <summary>
	/// index is a subclass from 0 to 7. The main tab that owns it is highlighted and opened at the
	/// sub-button for that subclass, while the others are turned off. Example: 5 maps to buttonType
	/// 2 (back) and sub-index 0.
	/// </summary>
	public void SetRadioBtnStatus(int index)
	{
		if (index >= 0 && index < tab_name.Length)
		{
			Transform mainTab = base.gameObject.transform.FindChild("sortbutton/maintab");
			for (int i = 0; i < mainTab_name.Length; i++)
			{
				sdRadioButton radioButton = mainTab.FindChild(mainTab_name[i]).GetComponent<sdRadioButton>();
				if (radioButton == null)
				{
					continue;
				}
				int buttonType = -1;
				int secondIndex = ConvertMainIndextoSecondButtonIndex(index, out buttonType);
				if (i == buttonType)
				{
					MainTab_ClickFromLeftEquip(radioButton.gameObject, secondIndex);
					radioButton.SetTextureStatus(true);
					radioButton.isActive = true;
				}
				else
				{
					radioButton.SetTextureStatus(false);
					radioButton.isActive = false;
				}
			}
		}
	}

	/// <summary>
	/// Acts only when the clothes panel is hidden or the subclass changes, so repeated clicks on
	/// the same slot do not rebuild the list.
	/// </summary>
	public void ShowFBag(int nFBagType)
	{
		if (!clothesPanel.activeInHierarchy || (clothesPanel.activeInHierarchy && m_nFBagType != nFBagType))
		{
			m_nFBagType = nFBagType;
			ShowFBag(true);
			SetRadioBtnStatus(m_nFBagType);
		}
	}

	/// <summary>
	/// false resets the filter to subclass 0 and syncs the tabs here; true keeps the current filter
	/// and leaves the tab sync to the caller. The hide check mark is shown when HideAvatar is
	/// non-zero.
	/// </summary>
	private void ShowFBag(bool bKeepType = false)
	{
		if (!bKeepType)
		{
			m_nFBagType = 0;
		}
		RefreshFEquip();
		RefreshFBag();
		if (clothesPanel != null)
		{
			clothesPanel.SetActive(true);
		}
		if (mallPanel != null)
		{
			mallPanel.SetActive(false);
		}
		if (mergePanel != null)
		{
			mergePanel.SetActive(false);
		}
		if (transformPanel != null)
		{
			transformPanel.SetActive(false);
		}
		if (enchantsPanel != null)
		{
			enchantsPanel.SetActive(false);
		}
		btn_buyall.SetActive(false);
		btn_restore.SetActive(false);
		btn_viewProperty.SetActive(true);
		SetTabVisible(true);
		SetHideFashion(Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.HideAvatar == 0);
		if (!bKeepType)
		{
			SetRadioBtnStatus(m_nFBagType);
		}
	}

	/// <summary>
	/// The request carries the check mark's new state: shown sends true, hidden sends false.
	/// </summary>
	private void HideFashion_Click(GameObject obj)
	{
		bool activeSelf = m_hideFashion.gameObject.activeSelf;
		m_hideFashion.gameObject.SetActive(!activeSelf);
		sdActorMsg.Send_CS_SET_AVATAR_REQ(!activeSelf);
	}

	public void SetHideFashion(bool bShow)
	{
		m_hideFashion.gameObject.SetActive(!bShow);
	}

	/// <summary>
	/// Order matters. Icons are blanked, the worn fashions are snapshotted, existing looks are
	/// shown, and undressed slots are tinted before the panel appears. The select window opens last
	/// with no transform type chosen.
	/// </summary>
	private void ShowFTransform()
	{
		GetTransformInfo();
		SaveTransformInfo();
		ShowHadTransformInfo();
		CheckFashionIsDressed();
		if (clothesPanel != null)
		{
			clothesPanel.SetActive(false);
		}
		if (mallPanel != null)
		{
			mallPanel.SetActive(false);
		}
		if (mergePanel != null)
		{
			mergePanel.SetActive(false);
		}
		if (transformPanel != null)
		{
			transformPanel.SetActive(true);
		}
		if (enchantsPanel != null)
		{
			enchantsPanel.SetActive(false);
		}
		btn_buyall.SetActive(false);
		btn_restore.SetActive(false);
		btn_viewProperty.SetActive(false);
		SetTabVisible(false);
		m_lastTransformType = -1;
		Singleton<sdUICharacter>.Instance.ShowFTransformSelectItemWnd(true, 0uL, 0uL);
	}

	/// <summary>
	/// enchantsUid is passed to the select window; 0 opens it with nothing preselected.
	/// </summary>
	public void ShowFEnchants(ulong enchantsUid)
	{
		if (clothesPanel != null)
		{
			clothesPanel.SetActive(false);
		}
		if (mallPanel != null)
		{
			mallPanel.SetActive(false);
		}
		if (mergePanel != null)
		{
			mergePanel.SetActive(false);
		}
		if (transformPanel != null)
		{
			transformPanel.SetActive(false);
		}
		if (enchantsPanel != null)
		{
			enchantsPanel.SetActive(true);
		}
		btn_buyall.SetActive(false);
		btn_restore.SetActive(false);
		btn_viewProperty.SetActive(false);
		SetTabVisible(false);
		m_lastTransformType = -1;
		Singleton<sdUICharacter>.Instance.ShowFEnchantsSelectItemWnd(true, enchantsUid);
	}

	/// <summary>
	/// All four merge slots are blanked before a merger is preselected; m_lastMergerType is reset
	/// so no material type is chosen.
	/// </summary>
	private void ShowFMerge()
	{
		for (int i = 0; i < FMergeItem.Length; i++)
		{
			FMergeItem[i].SetInfo(0uL);
		}
		SetLowerMerger();
		if (clothesPanel != null)
		{
			clothesPanel.SetActive(false);
		}
		if (mallPanel != null)
		{
			mallPanel.SetActive(false);
		}
		if (transformPanel != null)
		{
			transformPanel.SetActive(false);
		}
		if (mergePanel != null)
		{
			mergePanel.SetActive(true);
		}
		if (enchantsPanel != null)
		{
			enchantsPanel.SetActive(false);
		}
		btn_buyall.SetActive(false);
		btn_restore.SetActive(false);
		btn_viewProperty.SetActive(false);
		SetTabVisible(false);
		m_lastMergerType = -1;
		Singleton<sdUICharacter>.Instance.ShowFMergeSelectItemWnd(true, 0uL, 0uL);
	}

	/// <summary>
	/// Takes the last element after ArrayList.Sort, which orders by sdGameItem's own comparison; 0
	/// when no merger is owned.
	/// </summary>
	private ulong GetLowestMerger()
	{
		Hashtable allFashionMerger = Singleton<sdGameItemMgr>.Instance.GetAllFashionMerger(1);
		ArrayList arrayList = new ArrayList(allFashionMerger.Values);
		arrayList.Sort();
		if (arrayList.Count > 0)
		{
			return ((sdGameItem)arrayList[arrayList.Count - 1]).instanceID;
		}
		return 0uL;
	}

	/// <summary>
	/// Only mergerTid[0] is used as the minimum. The owned mergers are ordered by MergerSort, and
	/// the first whose templateID is at least that value is returned. An empty list or no match
	/// returns 0.
	/// </summary>
	public ulong GetFitLowerMerger(List<int> mergerTid)
	{
		if (mergerTid.Count == 0)
		{
			return 0uL;
		}
		Hashtable allFashionMerger = Singleton<sdGameItemMgr>.Instance.GetAllFashionMerger(1);
		ArrayList list = new ArrayList(allFashionMerger.Values);
		list.Sort(new MergerSort());
		for (int i = 0; i < list.Count; i++)
		{
			if (((sdGameItem)list[i]).templateID >= mergerTid[0])
			{
				return ((sdGameItem)list[i]).instanceID;
			}
		}
		return 0uL;
	}

	/// <summary>
	/// Purchase callback: puts the first owned merger at or above the bought template into slot 2,
	/// or clears the slot when none matches.
	/// </summary>
	public void SetFitLowerMerger()
	{
		List<int> list = new List<int>();
		list.Add(mergerCanUseTid);
		ulong fitLowerMerger = GetFitLowerMerger(list);
		SetMergeItem(2, fitLowerMerger);
	}

	/// <summary>
	/// Skips the redraw when this component is destroyed or the role window is hidden. item0 serves
	/// as the template and is itself reused as slot 0. Goods must exist in the goods pool config
	/// and match m_nFMallType. New slots follow a three-column grid: slot 4 sits at column 1, row
	/// 1, so x + 210 and y - 250. Unused trailing slots are hidden.
	/// </summary>
	public void RefreshFMall(bool bResetPos)
	{
		if (this == null || !Singleton<sdUICharacter>.Instance.GetRoleWnd() || !Singleton<sdUICharacter>.Instance.GetRoleWnd().activeSelf)
		{
			return;
		}
		float columnSpacing = 210f;
		float rowSpacing = -250f;
		List<CliProto.SCommonItemInfo>[] shopItem = Singleton<sdMysteryShopMgr>.Instance.ShopItem;
		Transform panel = base.gameObject.transform.FindChild("mallpanel/panel");
		GameObject template = panel.FindChild("item0").gameObject;
		template.SetActive(false);
		int slot = 0;
		if (shopItem[8] != null)
		{
			sdHashtable table = sdConfDataMgr.Instance().GetTable("dmdsshopconfig.commonshops_goodspool");
			List<CliProto.SCommonItemInfo> shopItems = shopItem[8];
			for (int i = 0; i < shopItems.Count; i++)
			{
				CliProto.SCommonItemInfo sCommonItemInfo = shopItems[i];
				if (!table.ContainsKey(sCommonItemInfo.m_UID))
				{
					continue;
				}
				sdHashtable goods = table[sCommonItemInfo.m_UID] as sdHashtable;
				int itemNum = (int)goods["ItemNum"];
				int itemId = (int)goods["ItemId"];
				sdItemProperty itemById = sdConfDataMgr.Instance().GetItemById(itemId);
				if (itemById == null)
				{
					UnityEngine.Debug.Log("refreshfmall item = null");
					continue;
				}
				if (itemById.SubClass != m_nFMallType || itemById == null)
				{
					continue;
				}
				GameObject slotObject = null;
				Transform slotTransform = panel.FindChild("item" + slot);
				slotObject = ((!(slotTransform != null)) ? (UnityEngine.Object.Instantiate(template) as GameObject) : slotTransform.gameObject);
				if (slotTransform == null)
				{
					slotObject.transform.parent = panel;
					slotObject.transform.localRotation = Quaternion.identity;
					slotObject.transform.localScale = Vector3.one;
					slotObject.transform.localPosition = new Vector3(template.transform.localPosition.x + (float)(slot % 3) * columnSpacing, template.transform.localPosition.y + (float)(slot / 3) * rowSpacing, template.transform.localPosition.z);
				}
				slotObject.name = "item" + slot;
				slotObject.SetActive(true);
				slotObject.transform.FindChild("Sprite_bg/item").GetComponent<sdItemIcon_1>().SetInfo((ulong)itemId, itemNum);
				slotObject.transform.FindChild("Sprite_bg/item").GetComponent<sdItemIcon_1>().fashionUid = sCommonItemInfo.m_UID;
				slotObject.transform.FindChild("Sprite_bg/item").GetComponent<sdItemIcon_1>().fashionPos = sCommonItemInfo.m_Pos;
				UISprite costSprite = slotObject.transform.FindChild("Sprite_bg/Button_buy/costtype").GetComponent<UISprite>();
				HeaderProto.ECostType costType = (HeaderProto.ECostType)(int)goods["CostType"];
				int costNum = (int)goods["CostNum"];
				slotObject.transform.FindChild("Sprite_bg/Button_buy/Label").GetComponent<UILabel>().text = costNum.ToString();
				bool canBuy = false;
				// A limit of 0 means unlimited; otherwise some purchases must remain, e.g. limit 2
				// with 2 bought cannot buy.
				int buyLimit = int.Parse(goods["RefreshBuyLimit"].ToString());
				// Cost types other than these two leave canBuy false, so their button is greyed
				// and unclickable.
				switch (costType)
				{
				case HeaderProto.ECostType.ECostType_Cash:
					costSprite.atlas = sdConfDataMgr.Instance().commonAtlas;
					costSprite.spriteName = "icon_xz";
					canBuy = Singleton<sdUICharacter>.Instance.CheckMoney(HeaderProto.EMoneyType.MONEYTYPE_CASH, (uint)costNum);
					break;
				case HeaderProto.ECostType.ECostType_AvatarCoin:
					Singleton<sdUICharacter>.Instance.LoadAtlas("UI/$role/roleimg.prefab", costSprite, "icon_szsp");
					canBuy = Singleton<sdUICharacter>.Instance.CheckMoney(HeaderProto.EMoneyType.MONEYTYPE_NEWCOIN4, (uint)costNum);
					break;
				}
				if (canBuy)
				{
					canBuy = buyLimit == 0 || buyLimit - sCommonItemInfo.m_Bought > 0;
				}
				slotObject.transform.FindChild("Sprite_bg/Button_buy/Background").GetComponent<UISprite>().spriteName = ((!canBuy) ? "btn_2d" : "btn");
				slotObject.transform.FindChild("Sprite_bg/Button_buy").GetComponent<Collider>().enabled = canBuy;
				slotObject.transform.FindChild("Sprite_name/Label_name").GetComponent<UILabel>().text = itemById.ShowName;
				slotObject.transform.FindChild("Sprite_name/Label_name").GetComponent<UILabel>().color = sdConfDataMgr.Instance().GetItemQuilityColor(itemById.Quility);
				slotObject.transform.FindChild("Sprite_bg/Button_buy/Label").GetComponent<UILabel>().color = ((!canBuy) ? Color.red : Color.white);
				UIEventListener.Get(slotObject.transform.FindChild("Sprite_bg/Button_buy").gameObject).onClick = Buy_Click;
				slot++;
			}
		}
		if (bResetPos)
		{
			panel.GetComponent<UIScrollView>().ResetPosition();
		}
		while (slot < panel.childCount)
		{
			Transform unusedSlot = panel.FindChild("item" + slot);
			if (unusedSlot != null)
			{
				unusedSlot.gameObject.SetActive(false);
			}
			slot++;
		}
	}

	/// <summary>
	/// The buy button shares a parent with the "item" icon, and the click is forwarded to that
	/// icon's own handler.
	/// </summary>
	private void Buy_Click(GameObject obj)
	{
		if (obj == null)
		{
			UnityEngine.Debug.LogError("Buy_Click obj is null!");
		}
		else
		{
			obj.transform.parent.FindChild("item").GetComponent<sdItemIcon_1>().OnClick();
		}
	}

	/// <summary>
	/// Hides or shows the four main tabs and every child of the choose panel.
	/// </summary>
	private void SetTabVisible(bool bVisible)
	{
		Transform mainTab = base.gameObject.transform.FindChild("sortbutton/maintab");
		for (int i = 0; i < mainTab_name.Length; i++)
		{
			GameObject tab = mainTab.FindChild(mainTab_name[i]).gameObject;
			if (tab != null)
			{
				tab.SetActive(bVisible);
			}
		}
		Transform choosePanel = base.gameObject.transform.FindChild("sortbutton/choosePanel");
		for (int j = 0; j < choosePanel.childCount; j++)
		{
			choosePanel.GetChild(j).gameObject.SetActive(bVisible);
		}
	}

	/// <summary>
	/// Lists owned fashions of the current subclass sorted by Compare2 in a five-column grid: slot
	/// 12 sits at column 2, row 2, so x + 240 and y - 240. Empty icons pad the grid to at least 20
	/// slots, and slots beyond that are hidden. Like RefreshFMall, it reuses item0 as slot 0 and
	/// does nothing while the role window is hidden.
	/// </summary>
	public void RefreshFBag()
	{
		if (this == null || !Singleton<sdUICharacter>.Instance.GetRoleWnd() || !Singleton<sdUICharacter>.Instance.GetRoleWnd().activeSelf)
		{
			return;
		}
		float columnSpacing = 120f;
		float rowSpacing = -120f;
		Transform panel = base.gameObject.transform.FindChild("clothespanel/panel");
		GameObject template = panel.FindChild("item0").gameObject;
		template.SetActive(false);
		Hashtable allFashionItem = Singleton<sdGameItemMgr>.Instance.GetAllFashionItem(7);
		List<sdGameItem> list = new List<sdGameItem>();
		foreach (DictionaryEntry entry in allFashionItem)
		{
			if (entry.Value != null)
			{
				list.Add(entry.Value as sdGameItem);
			}
		}
		list.Sort(Compare2);
		int slot = 0;
		foreach (sdGameItem fashion in list)
		{
			if (fashion == null)
			{
				continue;
			}
			sdItemProperty itemById = sdConfDataMgr.Instance().GetItemById(fashion.templateID);
			if (itemById.SubClass != m_nFBagType)
			{
				continue;
			}
			GameObject slotObject = null;
			Transform slotTransform = panel.FindChild("item" + slot);
			slotObject = ((!(slotTransform != null)) ? (UnityEngine.Object.Instantiate(template) as GameObject) : slotTransform.gameObject);
			if (slotTransform == null)
			{
				slotObject.transform.parent = panel;
				slotObject.transform.localRotation = Quaternion.identity;
				slotObject.transform.localScale = Vector3.one;
				slotObject.transform.localPosition = new Vector3(template.transform.localPosition.x + (float)(slot % 5) * columnSpacing, template.transform.localPosition.y + (float)(slot / 5) * rowSpacing, template.transform.localPosition.z);
			}
			slotObject.name = "item" + slot;
			SetEnchantsStar(slotObject, fashion);
			slotObject.GetComponent<sdItemIcon_1>().index = slot;
			slotObject.SetActive(true);
			slotObject.GetComponent<sdItemIcon_1>().SetInfo(fashion.instanceID, fashion.count);
			slot++;
		}
		while (slot < 20)
		{
			GameObject emptySlot = null;
			Transform emptyTransform = panel.FindChild("item" + slot);
			emptySlot = ((!(emptyTransform != null)) ? (UnityEngine.Object.Instantiate(template) as GameObject) : emptyTransform.gameObject);
			if (emptyTransform == null)
			{
				emptySlot.transform.parent = panel;
				emptySlot.transform.localRotation = Quaternion.identity;
				emptySlot.transform.localScale = Vector3.one;
				emptySlot.transform.localPosition = new Vector3(template.transform.localPosition.x + (float)(slot % 5) * columnSpacing, template.transform.localPosition.y + (float)(slot / 5) * rowSpacing, template.transform.localPosition.z);
			}
			emptySlot.name = "item" + slot;
			GameObject starObject = emptySlot.transform.FindChild("enchantsStar").gameObject;
			starObject.SetActive(false);
			emptySlot.GetComponent<sdItemIcon_1>().index = slot;
			emptySlot.SetActive(true);
			emptySlot.GetComponent<sdItemIcon_1>().SetInfo(0uL);
			slot++;
		}
		panel.GetComponent<UIScrollView>().ResetPosition();
		while (slot < panel.childCount)
		{
			Transform unusedSlot = panel.FindChild("item" + slot);
			if (unusedSlot != null)
			{
				unusedSlot.gameObject.SetActive(false);
			}
			slot++;
		}
	}

	/// <summary>
	/// Previews the last tipped mall item: lastTipId is used as both instance and template id. An
	/// item missing from the config logs and returns. Any cart entry with the same equipPos is
	/// replaced, so one preview per position is kept. The loop breaks right after Remove because
	/// continuing to enumerate a modified Hashtable would throw.
	/// </summary>
	public void FMallTryOn()
	{
		sdGameItem tryOnItem = new sdGameItem();
		tryOnItem.instanceID = Singleton<sdUICharacter>.Instance.lastTipId;
		tryOnItem.templateID = (int)Singleton<sdUICharacter>.Instance.lastTipId;
		tryOnItem.upLevel = 1;
		tryOnItem.count = 1;
		tryOnItem.isLock = false;
		tryOnItem.gemNum = 0;
		tryOnItem.iRDNum = 0;
		tryOnItem.iRDNum2 = 0;
		sdItemProperty itemById = sdConfDataMgr.Instance().GetItemById(tryOnItem.templateID);
		if (itemById != null)
		{
			tryOnItem.mdlPath = itemById.Filename;
			tryOnItem.femalemdlPath = itemById.FilenameW;
			tryOnItem.mdlPartName = itemById.FilePart;
			tryOnItem.anchorNodeName = sdGameActor.WeaponDummy(itemById.Character);
			tryOnItem.itemClass = itemById.Class;
			tryOnItem.subClass = itemById.SubClass;
			tryOnItem.level = itemById.Level;
			tryOnItem.quility = itemById.Quility;
			tryOnItem.equipPos = itemById.Character;
			tryOnItem.suitId = itemById.SuitID;
			tryOnItem.isGem = false;
			tryOnItem.canUse = itemById.CanUse == 1;
			tryOnItem.canSell = itemById.Value > 0;
			tryOnItem.maxUpLevel = itemById.MaxUp;
		}
		else
		{
			UnityEngine.Debug.Log("FMallTryOn info == null");
			return;
		}
		foreach (DictionaryEntry entry in m_shoppingcart)
		{
			sdGameItem cartItem = (sdGameItem)entry.Value;
			if (cartItem.equipPos == tryOnItem.equipPos)
			{
				m_shoppingcart.Remove(entry.Key);
				break;
			}
		}
		m_shoppingcart[Singleton<sdUICharacter>.Instance.lastFashionUid] = tryOnItem;
		tryOnItem.TryTakeOn(Singleton<sdGlobalDatabase>.Instance.mainChar);
		RefreshFEquip();
	}

	/// <summary>
	/// Takes off the cart preview, re-previews the snapshot item at the same equipPos, removes the
	/// entry and redraws; returns false when the uid is not in the cart.
	/// </summary>
	public bool FMallTakeOff(int fashionUid)
	{
		if (m_shoppingcart.ContainsKey(fashionUid))
		{
			sdGameItem cartItem = (sdGameItem)m_shoppingcart[fashionUid];
			cartItem.TryTakeOff(Singleton<sdGlobalDatabase>.Instance.mainChar, true);
			foreach (DictionaryEntry entry in m_saveFashionEquip)
			{
				sdGameItem savedFashion = (sdGameItem)entry.Value;
				if (savedFashion.equipPos == cartItem.equipPos)
				{
					savedFashion.TryTakeOn(Singleton<sdGlobalDatabase>.Instance.mainChar);
					break;
				}
			}
			m_shoppingcart.Remove(fashionUid);
			RefreshFEquip();
			return true;
		}
		return false;
	}

	/// <summary>
	/// Same order as FEquips, so the result can index it; unknown names return -1.
	/// </summary>
	public int GetEquipPosByname(string name)
	{
		string[] equipNames = new string[8] { "hat", "clothes", "pants", "cloak", "accessory", "wing", "weapon", "effect" };
		for (int i = 0; i < equipNames.Length; i++)
		{
			if (equipNames[i] == name)
			{
				return i;
			}
		}
		return -1;
	}

	/// <summary>
	/// True only when the role window is active and its fashion tab word shows sprite "sz".
	/// </summary>
	public bool IsFPanelOpen()
	{
		GameObject roleWnd = Singleton<sdUICharacter>.Instance.GetRoleWnd();
		if (roleWnd == null || !roleWnd.activeInHierarchy)
		{
			return false;
		}
		UISprite tabWord = roleWnd.transform.FindChild("background/bg2/avatarbg/Panel/tab_fashion/word").GetComponent<UISprite>();
		if (tabWord.spriteName == "sz")
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Needs the fashion tab ("sz") and mall mode ("fs2") together.
	/// </summary>
	public bool IsMallOpen()
	{
		GameObject roleWnd = Singleton<sdUICharacter>.Instance.GetRoleWnd();
		if (roleWnd == null || !roleWnd.activeInHierarchy)
		{
			return false;
		}
		UISprite tabWord = roleWnd.transform.FindChild("background/bg2/avatarbg/Panel/tab_fashion/word").GetComponent<UISprite>();
		UISprite mallSprite = base.gameObject.transform.FindChild("Sprite_bg/Sprite_bottom/Sprite_mall").GetComponent<UISprite>();
		if (tabWord.spriteName == "sz" && mallSprite.spriteName == "fs2")
		{
			return true;
		}
		return false;
	}

	private void viewProperty_Click(GameObject obj)
	{
		Singleton<sdUICharacter>.Instance.ShowFPropertyWnd(true);
	}

	/// <summary>
	/// Every child of the select window's panel must carry an sdItemIcon_1.
	/// </summary>
	public void CancelEnchantsScaleEffect()
	{
		int childCount = base.transform.FindChild("FEnchantsSelectItemWnd/panel").childCount;
		for (int i = 0; i < childCount; i++)
		{
			sdItemIcon_1 icon = base.transform.FindChild("FEnchantsSelectItemWnd/panel").GetChild(i).GetComponent<sdItemIcon_1>();
			icon.SetIsNeedScaleEffect(false);
		}
	}

	/// <summary>
	/// Only sets flags; CancelSignChooseItem must run first for unchosen icons to lose theirs.
	/// </summary>
	public void SignChooseItem()
	{
		int childCount = base.transform.FindChild("FEnchantsSelectItemWnd/panel").childCount;
		for (int i = 0; i < childCount; i++)
		{
			sdItemIcon_1 icon = base.transform.FindChild("FEnchantsSelectItemWnd/panel").GetChild(i).GetComponent<sdItemIcon_1>();
			if (enchantsChooseLst.Contains(icon.itemId))
			{
				GameObject flagObject = icon.transform.FindChild("flag").gameObject;
				if (flagObject != null)
				{
					flagObject.SetActive(true);
				}
			}
		}
	}

	public void CancelSignChooseItem()
	{
		int childCount = base.transform.FindChild("FEnchantsSelectItemWnd/panel").childCount;
		for (int i = 0; i < childCount; i++)
		{
			sdItemIcon_1 icon = base.transform.FindChild("FEnchantsSelectItemWnd/panel").GetChild(i).GetComponent<sdItemIcon_1>();
			GameObject flagObject = icon.transform.FindChild("flag").gameObject;
			if (flagObject != null)
			{
				flagObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Slots whose id is not in the chosen list are blanked, with their stars and, on the target,
	/// the equipped marker hidden. Chosen slots show stars, and the target shows the equipped
	/// marker when its item is equipped.
	/// </summary>
	public void RefreshEnchantsItem()
	{
		for (int i = 0; i < FEnchantsItem.Length; i++)
		{
			sdItemIcon_1 icon = FEnchantsItem[i].GetComponent<sdItemIcon_1>();
			if (!enchantsChooseLst.Contains(icon.itemId))
			{
				icon.SetInfo(0uL);
				if (icon.transform.gameObject.name == "itemnew")
				{
					GameObject equipMark = icon.transform.FindChild("equip").gameObject;
					equipMark.SetActive(false);
				}
				GameObject starObject = icon.transform.FindChild("enchantsStar").gameObject;
				starObject.SetActive(false);
				continue;
			}
			if (icon.transform.gameObject.name == "itemnew")
			{
				sdGameItem newItem = Singleton<sdGameItemMgr>.Instance.getItem(icon.itemId);
				GameObject equipFlag = icon.transform.FindChild("equip").gameObject;
				equipFlag.SetActive(newItem.isEquip);
			}
			sdGameItem chosenItem = Singleton<sdGameItemMgr>.Instance.getItem(icon.itemId);
			if (chosenItem != null)
			{
				SetEnchantsStar(icon.gameObject, chosenItem);
			}
		}
	}

	/// <summary>
	/// Switches the select window to the tab for the item's position, or to tab 0 when the uid has
	/// no item. The uid is added to the chosen list before the icon is set, so the final refresh
	/// keeps it. The uid previously in that slot is not removed from the list here.
	/// </summary>
	public void SetEnchantsItem(int index, ulong uid)
	{
		FEnchantsSelectItemWnd_1 selectWnd = Singleton<sdUICharacter>.Instance.FEnchantsSelectItemWnd_1.GetComponent<FEnchantsSelectItemWnd_1>();
		if (selectWnd != null)
		{
			sdGameItem item = Singleton<sdGameItemMgr>.Instance.getItem(uid);
			if (item != null)
			{
				int tabIndex = HeaderprotoPosInTransform(item.equipPos);
				selectWnd.SetRadioBtnStatus(tabIndex);
				selectWnd.SetEnchantsSelectWnd(item.equipPos);
				selectWnd._RefreshItems(tabIndex);
			}
			else
			{
				selectWnd.SetRadioBtnStatus(0);
				selectWnd._RefreshItems(0);
			}
		}
		sdItemIcon_1 icon = FEnchantsItem[index].GetComponent<sdItemIcon_1>();
		AddEnchantsChooseLst(uid);
		icon.SetInfo(uid);
		RefreshEnchantsItem();
	}

	private void Enchants_Help(GameObject obj)
	{
		Singleton<sdUICharacter>.Instance.ShowGuildActivityIntroduce(true, 5);
	}

	/// <summary>
	/// Star root shown only for quality 4 or higher. The first three stars are hidden, then one
	/// star is shown per filled enchant slot. Example: with two slots, slot 0 filled and slot 1
	/// empty, only star 0 is lit.
	/// </summary>
	public void SetEnchantsStar(GameObject go, sdGameItem gameitem)
	{
		GameObject starRoot = go.transform.FindChild("enchantsStar").gameObject;
		if (gameitem.quility < 4)
		{
			starRoot.SetActive(false);
		}
		else
		{
			starRoot.SetActive(true);
		}
		for (int i = 0; i < 3; i++)
		{
			starRoot.transform.GetChild(i).gameObject.SetActive(false);
		}
		starRoot.transform.localPosition = new Vector3(-20f, -40f, 0f);
		for (int j = 0; j < gameitem.iEnchantsCount; j++)
		{
			if (gameitem.iEnchantsBuffId[j] == byte.MaxValue && gameitem.iEnchantsNum[j] == 0)
			{
				starRoot.transform.GetChild(j).gameObject.SetActive(false);
			}
			else
			{
				starRoot.transform.GetChild(j).gameObject.SetActive(true);
			}
		}
	}
}
