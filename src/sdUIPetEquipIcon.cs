/*
 * Drives one pet item slot icon that is reused by several pet windows, and m_type decides what a
 * click does there. One of the four ReflashPetEquipIcon methods fills the slot from a server item,
 * a pet item, a pet item's book, or a bare buff id. Each stores the source in m_equipData,
 * m_GamePetItem and m_iBookID, then sets the icon sprite, quality frame and level label, or shows
 * only the background when the slot is empty. On bag-type icons, OnPress and Update form a long
 * press that opens a tip once per hold. OnClick reaches the open panels through sdUIPetControl's
 * static references, writes the selection into them and asks them to refresh.
 */
using UnityEngine;

public class sdUIPetEquipIcon : MonoBehaviour
{
	/// <summary>
	/// Chooses which OnClick branch runs and whether long press is active.
	/// </summary>
	public EPetEquipIconType m_type;
	/// <summary>
	/// Slot index 0–3 on the grow window, turned into an equipment position when an empty slot is
	/// clicked.
	/// </summary>
	public int m_iEquipIndex;

	public int m_iPetID;
	/// <summary>
	/// Passed on to the equipment window opened from an empty grow-window slot.
	/// </summary>
	int m_iPetLevel = 0;

	public HeaderProto.SXITEM m_equipData;
	public sdGamePetItem m_GamePetItem;
	public int m_iBookID;

	public GameObject bg;
	public GameObject icon;
	public GameObject color;
	public GameObject select;
	//可替换
	public GameObject can;
	public GameObject lbLevel;

	/// <summary>
	/// Kept across refreshes: ReflashEquipUI and ReflashBookUI reapply it to the select highlight.
	/// </summary>
	public bool bSelect;
	/// <summary>
	/// Long-press state: isPressDown while held, bShowTip once the tip has fired, m_fPressTime the
	/// unscaled seconds held so far.
	/// </summary>
	bool isPressDown;
	bool bShowTip;
	float m_fPressTime;

	void Awake()
	{
	}

	// Use this for initialization
	void Start()
	{

	}

	public void SetPetLevel(int Lv)
	{
		m_iPetLevel = Lv;
	}

	/// <summary>
	/// Only bag and book-bag icons that hold a pet item or book id react. Pressing resets the timer
	/// once per hold, and releasing clears all three fields so the next hold starts fresh.
	/// </summary>
	void OnPress(bool isDown)
	{
		if (m_type == EPetEquipIconType.EPEIT_BagWnd || m_type == EPetEquipIconType.EPEIT_BookBag)
		{
			if (m_GamePetItem == null && m_iBookID <= 0)
				return;
			if (isDown)
			{
				if (!isPressDown)
				{
					m_fPressTime = 0;
					isPressDown = true;
					bShowTip = false;
				}
			}
			else
			{
				if (isPressDown)
				{
					m_fPressTime = 0;
					isPressDown = false;
					bShowTip = false;
				}
			}
		}
	}

	// Update is called once per frame
	void Update()
	{
		if (isPressDown && !bShowTip)
		{
			// The threshold is checked before this frame's time is added, so the tip opens on the
			// first frame after 1.5 s has built up. Unscaled time keeps the hold length the same
			// when the time scale changes.
			if (m_fPressTime >= 1.5f)
			{
				if (m_type == EPetEquipIconType.EPEIT_BagWnd)
				{
					if (m_GamePetItem != null)
					{
						Singleton<sdUICharacter>.Instance.ShowTip(TipType.PetEquip, m_GamePetItem.instanceID, false, false, true, PanelType.Panel_None, false, true);
					}
				}
				else if (m_type == EPetEquipIconType.EPEIT_BookBag)
				{
					if (m_GamePetItem != null)
					{
						// The book tip uses the item's iBookID cast to ulong.
						Singleton<sdUICharacter>.Instance.ShowTip(TipType.PetBook, (ulong)m_GamePetItem.iBookID, false, false, true, PanelType.Panel_None, false, true);
					}
				}
				// Set even when no pet item exists (an icon filled only with a book id), which
				// stops the check from repeating for the rest of the hold.
				bShowTip = true;
				m_fPressTime = 0;
			}
			m_fPressTime += UnityEngine.Time.unscaledDeltaTime;
		}
	}

	void OnClick()
	{
		if (!gameObject.activeSelf)
			return;
		//已装备icon
		if (m_type == EPetEquipIconType.EPEIT_GrowWnd)
		{
			if (sdUIPetControl.m_UIPetGrowPnl != null && sdUIPetControl.m_UIPetGrowPnl.activeSelf)
			{
				sdUIPetGrowPnl petGrowPnl = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
				if (petGrowPnl != null)
				{
					petGrowPnl.m_iEquipSelectedIndex = m_iEquipIndex;
					petGrowPnl.ReflashPetEquipUI();
				}

				// An empty grow-window slot opens the equipment picker for that slot and hides the
				// pet model. Index 0 maps to position 3, 1 to 1, 2 to 0 and 3 to 2, matching the
				// worn-data choice in sdUIPetEquipCmpPropPnl.CreatePropUI.
				if (m_equipData == null && m_GamePetItem == null)
				{
					int iEquipPos = 0;
					if (m_iEquipIndex == 0)
					{
						//头
						iEquipPos = 3;
					}
					else if (m_iEquipIndex == 1)
					{
						//护甲
						iEquipPos = 1;
					}
					else if (m_iEquipIndex == 2)
					{
						//武器
						iEquipPos = 0;
					}
					else if (m_iEquipIndex == 3)
					{
						//项链
						iEquipPos = 2;
					}

					Singleton<sdUIPetControl>.Instance.ActivePetEquipWnd(null, m_iPetID, iEquipPos, m_iPetLevel);
					if (petGrowPnl != null)
					{
						petGrowPnl.SetPetModelVisible(false);
					}
				}
			}
			else if (sdUIPetControl.m_UIPetChatLinkPnl != null && sdUIPetControl.m_UIPetChatLinkPnl.activeInHierarchy)
			{
				sdUIPetChatLinkPnl_1 chatLinkpetPnl = sdUIPetControl.m_UIPetChatLinkPnl.GetComponent<sdUIPetChatLinkPnl_1>();
				if (chatLinkpetPnl != null)
				{
					chatLinkpetPnl.m_iEquipSelectedIndex = m_iEquipIndex;
					chatLinkpetPnl.ReflashPetEquipUI();
				}
			}
		}
		//宠物装备弹出框
		else if (m_type == EPetEquipIconType.EPEIT_EquipWnd)
		{
			if (sdUIPetControl.m_UIPetEquipWnd != null && sdUIPetControl.m_UIPetEquipWnd.activeSelf)
			{
				sdUIPetEquipWnd equipWnd = sdUIPetControl.m_UIPetEquipWnd.GetComponent<sdUIPetEquipWnd>();
				if (equipWnd != null)
				{
					//选中
					if (m_GamePetItem != null)
					{
						// Single select: every icon is cleared before this one is marked, then the
						// window's property and comparison panels are rebuilt for the new item.
						equipWnd.SetAllIconUnSelected();
						SetSelect(true);
						equipWnd.m_GamePetItemSelect = m_GamePetItem;
						equipWnd.ReflashSelectEquipProp();
						equipWnd.ReflashPropComparePnl();
					}
				}
			}
		}
		//宠物选择界面
		else if (m_type == EPetEquipIconType.EPEIT_BagWnd || m_type == EPetEquipIconType.EPEIT_BookBag)
		{
			if (sdUIPetControl.m_UIPetBagWnd != null && sdUIPetControl.m_UIPetBagWnd.activeSelf)
			{
				sdUIPetBagWnd bagWnd = sdUIPetControl.m_UIPetBagWnd.GetComponent<sdUIPetBagWnd>();
				if (bagWnd != null)
				{
					if (m_GamePetItem != null)
					{
						// The bag allows multiple selection: each click toggles this item in or
						// out by instanceID. Separately, this icon becomes the only one showing
						// the "can" marker and the right-hand panel shows its item.
						if (bSelect)
						{
							SetSelect(false);
							bagWnd.AddOrDeleteSelectIcon(false, m_GamePetItem.instanceID);
						}
						else
						{
							SetSelect(true);
							bagWnd.AddOrDeleteSelectIcon(true, m_GamePetItem.instanceID);
						}

						//设置选中icon
						bagWnd.SetAllIconUnCan();
						bagWnd.m_uuCurSelectID = m_GamePetItem.instanceID;
						bagWnd.ReflashPetBagRightUI();
						SetCan(true);
					}
				}
			}
		}
		//宠物成长 宠物选择界面
		else if (m_type == EPetEquipIconType.EPEIT_BookSelect)
		{
			if (sdUIPetControl.m_UIPetGrowPnl != null)
			{
				sdUIPetGrowPnl petGrowPnl = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
				if (petGrowPnl)
				{
					petGrowPnl.SetPetModelVisible(false);
					//需要重新得到当前玩家类型的图鉴数据
					if (m_GamePetItem != null)
					{
						Singleton<sdUIPetControl>.Instance.ActivePetBookWnd(null, m_GamePetItem.instanceID, petGrowPnl.m_uuDBID);
					}
					else
					{
						// An empty book slot opens the book window with ulong.MaxValue in place of
						// an item instance id.
						Singleton<sdUIPetControl>.Instance.ActivePetBookWnd(null, ulong.MaxValue, petGrowPnl.m_uuDBID);
					}
				}
			}
		}
		//宠物备选
		else if (m_type == EPetEquipIconType.EPEIT_BookUnUsed)
		{
			if (sdUIPetControl.m_UIPetGrowPnl != null && sdUIPetControl.m_UIPetGrowPnl.activeSelf)
			{
				sdUIPetGrowPnl petGrowPnl = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
				if (petGrowPnl != null)
				{
					// A nonzero m_iPlayBookEffectType blocks reselection and shows a wait message
					// instead.
					if (petGrowPnl.m_iPlayBookEffectType != 0)
					{
						Singleton<sdUICharacter>.Instance.ShowMsgLine("正在刻印中,請稍等", MSGCOLOR.Yellow);
						return;
					}

					if (m_GamePetItem != null)
					{
						petGrowPnl.SetAllBookIconUnSelected();
						SetSelect(true);
						petGrowPnl.m_BookSelectedItem = m_GamePetItem;
						petGrowPnl.ReflashPetBookSelectUI();
					}
				}
			}
		}
		//宠物使用
		else if (m_type == EPetEquipIconType.EPEIT_BookUsed)
		{
			if (m_iBookID > 0)
			{
				Singleton<sdUICharacter>.Instance.ShowTip(TipType.PetBook, (ulong)m_iBookID, false, true, true, PanelType.Panel_None, false, true); 
				// Remembers which book's tip was opened so sdUIPetControl can act on it later.
				Singleton<sdUIPetControl>.Instance.m_PetUsedBookId = m_iBookID;
			}
		}
	}

	/// <summary>
	/// Callback from the atlas load started in ReflashEquipUI. The Unity null check catches an icon
	/// destroyed before the load finished.
	/// </summary>
	void OnSetAtlas(ResLoadParams param, UnityEngine.Object obj)
	{
		if (this == null)
			return;

		UIAtlas atlas = obj as UIAtlas;
		if (atlas != null && icon != null)
		{
			icon.GetComponent<UISprite>().atlas = atlas;
		}
	}

	/// <summary>
	/// Callback used when BuffAtlas had to be loaded first; it applies the atlas once it exists.
	/// </summary>
	void OnSetBookAtlas()
	{
		if (icon != null)
		{
			icon.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().BuffAtlas;
		}
	}

	public void ReflashPetEquipIcon1(HeaderProto.SXITEM equipData)
	{
		// A null item clears all three source fields, so OnClick treats the slot as empty and
		// shows only the background.
		if (equipData == null)
		{
			m_equipData = null;
			m_GamePetItem = null;
			m_iBookID = 0;

			if (bg != null)
			{
				bg.SetActive(true);
			}
			if (icon != null)
			{
				icon.SetActive(false);
			}
			if (color != null)
			{
				color.SetActive(false);
			}
			if (select != null)
			{
				select.SetActive(false);
			}
			//可替换
			if (can != null)
			{
				can.SetActive(false);
			}
			if (lbLevel != null)
			{
				lbLevel.SetActive(false);
			}

			gameObject.SetActive(true);
		}
		else
		{
			m_equipData = equipData;
			m_GamePetItem = null;
			m_iBookID = 0;

			gameObject.SetActive(true);
			ReflashEquipUI(m_equipData.m_TID);
		}
	}

	public void ReflashPetEquipIcon2(sdGamePetItem gamePetItem, bool bShow = true)
	{
		// bShow false hides the whole icon instead of drawing an empty slot.
		if (!bShow)
		{
			m_equipData = null;
			m_GamePetItem = null;
			m_iBookID = 0;
			gameObject.SetActive(false);
		}
		else
		{
			if (gamePetItem == null)
			{
				m_equipData = null;
				m_GamePetItem = null;
				m_iBookID = 0;

				if (bg != null)
				{
					bg.SetActive(true);
				}
				if (icon != null)
				{
					icon.SetActive(false);
				}
				if (color != null)
				{
					color.SetActive(false);
				}
				if (select != null)
				{
					select.SetActive(false);
				}
				//可替换
				if (can != null)
				{
					can.SetActive(false);
				}
				if (lbLevel != null)
				{
					lbLevel.SetActive(false);
				}

				gameObject.SetActive(true);
			}
			else
			{
				m_equipData = null;
				m_GamePetItem = gamePetItem;

				gameObject.SetActive(true);
				ReflashEquipUI(m_GamePetItem.templateID);
			}
		}
	}

	public void ReflashPetEquipIcon3(sdGamePetItem gamePetItem, bool bShow = true)
	{
		if (!bShow)
		{
			m_equipData = null;
			m_GamePetItem = null;
			m_iBookID = 0;
			gameObject.SetActive(false);
		}
		else
		{
			if (gamePetItem == null)
			{
				m_equipData = null;
				m_GamePetItem = null;
				m_iBookID = 0;

				if (bg != null)
				{
					bg.SetActive(true);
				}
				if (icon != null)
				{
					icon.SetActive(false);
				}
				if (color != null)
				{
					color.SetActive(false);
				}
				if (select != null)
				{
					select.SetActive(false);
				}
				//可替换
				if (can != null)
				{
					can.SetActive(false);
				}
				if (lbLevel != null)
				{
					lbLevel.SetActive(false);
				}

				gameObject.SetActive(true);
			}
			else
			{
				m_equipData = null;
				m_GamePetItem = gamePetItem;
				// Shows the item's book rather than the item itself, so the book id is copied from
				// the item.
				m_iBookID = gamePetItem.iBookID;

				gameObject.SetActive(true);
				ReflashBookUI(m_iBookID);
			}
		}
	}

	/// <summary>
	/// Fills the icon from a buff id alone with no pet item. A long press on a book-bag icon set
	/// this way opens no tip.
	/// </summary>
	public void ReflashPetEquipIcon4(int iBuffID, bool bShow)
	{
		if (!bShow)
		{
			m_equipData = null;
			m_GamePetItem = null;
			m_iBookID = 0;
			gameObject.SetActive(false);
		}
		else
		{
			if (iBuffID <= 0)
			{
				m_equipData = null;
				m_GamePetItem = null;
				m_iBookID = 0;

				if (bg != null)
				{
					bg.SetActive(true);
				}
				if (icon != null)
				{
					icon.SetActive(false);
				}
				if (color != null)
				{
					color.SetActive(false);
				}
				if (select != null)
				{
					select.SetActive(false);
				}
				//可替换
				if (can != null)
				{
					can.SetActive(false);
				}
				if (lbLevel != null)
				{
					lbLevel.SetActive(false);
				}

				gameObject.SetActive(true);
			}
			else
			{
				m_equipData = null;
				m_GamePetItem = null;
				m_iBookID = iBuffID;

				gameObject.SetActive(true);
				ReflashBookUI(m_iBookID);
			}
		}
	}

	void ReflashEquipUI(int iTempID)
	{
		// An unknown template returns without changing any children, so the previous look stays.
		// The sprite name is set at once while the atlas arrives later through OnSetAtlas.
		sdItemProperty itemProperty = sdConfDataMgr.Instance().GetItemById(iTempID);
		if (itemProperty == null)
			return;

		if (bg != null)
		{
			bg.SetActive(true);
		}
		if (icon != null)
		{
			sdConfDataMgr.Instance().LoadItemAtlas(itemProperty.IconID, new ResLoadDelegate(OnSetAtlas), null);
			icon.GetComponent<UISprite>().spriteName = itemProperty.IconPath;
			icon.SetActive(true);
		}
		if (color != null)
		{
			color.SetActive(true);
			UISprite sprite = color.GetComponent<UISprite>();
			// Quality 1–5 selects IconFrame1–5, and any other value falls back to IconFrame1.
			if (itemProperty.Quility == 1)
			{
				sprite.spriteName = "IconFrame1";
			}
			else if (itemProperty.Quility == 2)
			{
				sprite.spriteName = "IconFrame2";
			}
			else if (itemProperty.Quility == 3)
			{
				sprite.spriteName = "IconFrame3";
			}
			else if (itemProperty.Quility == 4)
			{
				sprite.spriteName = "IconFrame4";
			}
			else if (itemProperty.Quility == 5)
			{
				sprite.spriteName = "IconFrame5";
			}
			else
			{
				sprite.spriteName = "IconFrame1";
			}
		}
		if (select != null)
		{
			select.SetActive(bSelect);
		}
		//可替换
		if (can != null)
		{
			can.SetActive(false);
		}
		if (lbLevel != null)
		{
			// Shows the required level, for example "Lv.30" for NeedLevel 30.
			lbLevel.GetComponent<UILabel>().text = "Lv." + itemProperty.NeedLevel.ToString();
			lbLevel.SetActive(true);
		}
	}

	void ReflashBookUI(int iBookID)
	{
		if (iBookID <= 0)
			return;

		// Looks the id up in the buff table; a missing or non-SBuffProperty entry leaves the icon
		// unchanged.
		SBuffProperty buffProperty = sdConfDataMgr.Instance().m_Buff[iBookID] as SBuffProperty;
		if (buffProperty == null)
			return;

		if (bg != null)
		{
			bg.SetActive(true);
		}
		if (icon != null)
		{
			// Uses the cached buff atlas when it is present, otherwise loads it and applies it in
			// OnSetBookAtlas.
			if (sdConfDataMgr.Instance().BuffAtlas != null)
			{
				icon.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().BuffAtlas ;
			}
			else
			{
				sdConfDataMgr.Instance().LoadBuffAtlas(new EventDelegate(OnSetBookAtlas));
			}
			icon.GetComponent<UISprite>().spriteName = buffProperty.icon;
			icon.SetActive(true);
		}
		if (color != null)
		{
			color.SetActive(true);
			UISprite sprite = color.GetComponent<UISprite>();
			// byLevel 1 uses IconFrame3, 2 uses IconFrame4 and 3 or more uses IconFrame5. A
			// byLevel below 1 leaves the frame sprite as it was.
			if (buffProperty.byLevel == 1)
			{
				sprite.spriteName = "IconFrame3";
			}
			else if (buffProperty.byLevel == 2)
			{
				sprite.spriteName = "IconFrame4";
			}
			else if (buffProperty.byLevel >= 3)
			{
				sprite.spriteName = "IconFrame5";
			}
		}
		if (select != null)
		{
			select.SetActive(bSelect);
		}
		//可替换
		if (can != null)
		{
			can.SetActive(false);
		}
		if (lbLevel != null)
		{
			lbLevel.SetActive(false);
		}
	}

	/// <summary>
	/// Stores the flag so later refreshes keep the highlight, then updates it right away.
	/// </summary>
	public void SetSelect(bool bslt)
	{
		bSelect = bslt;

		if (select != null)
		{
			select.SetActive(bSelect);
		}
	}

	/// <summary>
	/// Only toggles the marker; nothing is stored, and both refresh methods turn it off again.
	/// </summary>
	public void SetCan(bool bCan)
	{
		if (can != null)
		{
			can.SetActive(bCan);
		}
	}
}
