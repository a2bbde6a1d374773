/*
 * Drives the pet bag window. A grid of sdUIPetEquipIcon slots shows the items of the tab chosen by
 * m_iTabIndex, a side area shows the current item, and three quality buttons check or uncheck all
 * items of one quality. ActivePetBagWnd refreshes in order: radio button, grid, selection reset,
 * side panels. Slots are cloned from m_equipItem into petEquipList, keyed by creation order, and
 * reused. Sorted items fill the slots in key order, followed by blank slots. Checked item IDs
 * gather in m_SelectUUIDList, whose count is mirrored into sdPetMsg.iPetEquipSaleCount.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class sdUIPetBagWnd : MonoBehaviour 
{
    public GameObject bagPanel;
    /// <summary>
    /// Shown by ReflashPetBagRightUI when there is no usable current item; petBookPanel is used for
    /// pet cards and petEquipPanel for pet equipment.
    /// </summary>
    public GameObject petBlankPanel;
    public GameObject petBookPanel;
    public GameObject petEquipPanel;
    /// <summary>
    /// Label showing the bag count as current / maximum, set by ReflashPetBagNum.
    /// </summary>
    public GameObject m_lbBagNum;

    public GameObject m_equipItem;
    /// <summary>
    /// Optional sdArrowBar host; when set, it receives the shown slot objects after each grid
    /// rebuild.
    /// </summary>
    public GameObject m_ArrawBar;

    /// <summary>
    /// Tab selector: 0 lists all pet books, and 1 to 4 list equipment for ASSIST, ATTACK, DEF and
    /// BLOOD in that order.
    /// </summary>
    public int m_iTabIndex = 1;

    /// <summary>
    /// Slot icons keyed by int creation index 0, 1, 2 and so on. A Hashtable has no order, so
    /// GetSlotEnumerator copies it into a SortedList to walk the slots in key order.
    /// </summary>
    private Hashtable petEquipList = new Hashtable();
    /// <summary>
    /// Instance IDs of checked items, kept free of duplicates by AddOrDeleteSelectIcon.
    /// </summary>
    public List<ulong> m_SelectUUIDList = new List<ulong>();

    /// <summary>
    /// ulong.MaxValue means there is no current item; ReflashPetBagRightUI and SetIconCan test for
    /// it.
    /// </summary>
    public ulong m_uuCurSelectID = ulong.MaxValue;

    /// <summary>
    /// Toggle state of the white, green and blue quality buttons, matching qualities 1, 2 and 3.
    /// </summary>
    private bool isTouchWhiteButton = false;
    private bool isTouchGreenButton = false;
    private bool isTouchBlueButton = false;

    private GameObject WhiteButton = null;
    private GameObject GreenButton = null;
    private GameObject BlueButton = null;
	// Use this for initialization
	void Awake () 
    {
        // Expects a choosePanel child holding btnWhite, btnGreen and btnBlue, each with an
        // effected child whose UISprite marks the on state; a missing child throws a null
        // reference here.
        Transform chooseButtonPanel = transform.FindChild("choosePanel");
        WhiteButton = chooseButtonPanel.FindChild("btnWhite").gameObject;
        GreenButton = chooseButtonPanel.FindChild("btnGreen").gameObject;
        BlueButton = chooseButtonPanel.FindChild("btnBlue").gameObject;
	}

    void Start()
    {
	    
    }
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    void OnClick()
    {

    }

    /// <summary>
    /// True when the button for this quality is already on. Qualities other than 1 to 3 always give
    /// false.
    /// </summary>
    public bool IsShutDownChooseButton(int quality)
    {
        if (quality == 1 && isTouchWhiteButton == true)
            return true;

        if (quality == 2 && isTouchGreenButton == true)
            return true;

        if (quality == 3 && isTouchBlueButton == true)
            return true;

        return false;
    }
    /// <summary>
    /// Order matters here. SetTypeIconSelected runs first, while the button still holds its old
    /// state, so an on button unchecks its items and an off button checks them. Only then is the
    /// button toggled.
    /// </summary>
    public void OnClickChooseButton(int type, int quality)
    {
        SetTypeIconSelected(quality);
    
        if (quality == 1)
        {
            if (isTouchWhiteButton == true)
            {
                CancelChooseButton(quality);
            }
            else
            {
                SetChooseButton(quality);
            }
        }
        else if (quality == 2)
        {
            if (isTouchGreenButton == true)
            {
                CancelChooseButton(quality);
            }
            else
            {
                SetChooseButton(quality);
            }
        }
        else if (quality == 3)
        {
            if (isTouchBlueButton == true)
            {
                CancelChooseButton(quality);
            }
            else
            {
                SetChooseButton(quality);
            }
        }
    }

    /// <summary>
    /// Turns one quality button on and shows its effected sprite.
    /// </summary>
    public void SetChooseButton(int quality)
    {
        UISprite effect = new UISprite();
        if (quality == 1)
        {
            effect = WhiteButton.transform.FindChild("effected").gameObject.GetComponent<UISprite>();
            isTouchWhiteButton = true;
        }
        else if (quality == 2)
        {
            effect = GreenButton.transform.FindChild("effected").gameObject.GetComponent<UISprite>();
            isTouchGreenButton = true;
        }
        else if (quality == 3)
        {
            effect = BlueButton.transform.FindChild("effected").gameObject.GetComponent<UISprite>();
            isTouchBlueButton = true;
        }

        effect.enabled = true;
    }

    /// <summary>
    /// The default -1 turns all three buttons off together, 1 to 3 turn off one button, and other
    /// values do nothing.
    /// </summary>
    public void CancelChooseButton(int quality = -1)
    {
        if (quality == -1)
        {
            //set choose button not choose
            isTouchWhiteButton = false;
            isTouchGreenButton = false;
            isTouchBlueButton = false;

            WhiteButton.transform.FindChild("effected").gameObject.GetComponent<UISprite>().enabled = false;
            GreenButton.transform.FindChild("effected").gameObject.GetComponent<UISprite>().enabled = false;
            BlueButton.transform.FindChild("effected").gameObject.GetComponent<UISprite>().enabled = false;
        }
        else if (quality == 1)
        {
            isTouchWhiteButton = false;

            WhiteButton.transform.FindChild("effected").gameObject.GetComponent<UISprite>().enabled = false;
        }
        else if (quality == 2)
        {
            isTouchGreenButton = false;

            GreenButton.transform.FindChild("effected").gameObject.GetComponent<UISprite>().enabled = false;
        }
        else if (quality == 3)
        {
            isTouchBlueButton = false;

            BlueButton.transform.FindChild("effected").gameObject.GetComponent<UISprite>().enabled = false;
        }
    }
    /// <summary>
    /// Reloads the current tab's items, sorts them with petEquipBagSort, and walks them beside the
    /// slots in key order, so the nth sorted item pairs with the nth slot. Each item of the given
    /// quality is checked or unchecked according to the button's state before the toggle. Every
    /// match also becomes the current item, so the last match in sort order ends up current and is
    /// the only slot marked can.
    /// </summary>
    public void SetTypeIconSelected(int quality)
    {
        Hashtable petEquip = null;
        if (m_iTabIndex == 0)
        {
            petEquip = Singleton<sdNewPetMgr>.Instance.getAllPetBooks();
        }
        else if (m_iTabIndex == 1)
        {
            petEquip = Singleton<sdNewPetMgr>.Instance.getPetEquipByPos((int)EquipPetType.ASSIST, 0);
        }
        else if (m_iTabIndex == 2)
        {
            petEquip = Singleton<sdNewPetMgr>.Instance.getPetEquipByPos((int)EquipPetType.ATTACK, 0);
        }
        else if (m_iTabIndex == 3)
        {
            petEquip = Singleton<sdNewPetMgr>.Instance.getPetEquipByPos((int)EquipPetType.DEF, 0);
        }
        else if (m_iTabIndex == 4)
        {
            petEquip = Singleton<sdNewPetMgr>.Instance.getPetEquipByPos((int)EquipPetType.BLOOD, 0);
        }

        IDictionaryEnumerator petEquipEnumerator = GetSlotEnumerator();

        // The pairing depends on ReflashPetEquipList having filled the slots from the same sort of
        // the same table.
        ArrayList list = new ArrayList(petEquip.Values);

        if (list != null)
        {
            list.Sort(new petEquipBagSort());

            foreach (sdGamePetItem item in list)
            {
                // Advances for every item, whether it matches or not, so slots and items stay
                // aligned.
                petEquipEnumerator.MoveNext();
                if (petEquipEnumerator == null)
                {
                    break;
                }

                if (item.quility != quality)
                    continue;

                sdUIPetEquipIcon petEquipIcon = (sdUIPetEquipIcon)petEquipEnumerator.Value;
                if (petEquipIcon != null)
                {
                    if (IsShutDownChooseButton(quality))
                    {
                        petEquipIcon.SetSelect(false);
                        AddOrDeleteSelectIcon(false, item.instanceID);
                    }
                    else
                    {
                        //select the ui
                        petEquipIcon.SetSelect(true);
                        AddOrDeleteSelectIcon(true, item.instanceID);
                    }

                    // Clears can on every slot and resets the current ID before the new current
                    // item is set, so only one slot stays marked.
                    SetAllIconUnCan();
                    m_uuCurSelectID = item.instanceID;
                    ReflashPetBagRightUI();
                    petEquipIcon.SetCan(true);
                }
            }
        }
    }
    /// <summary>
    /// Returns a fresh enumerator in ascending key order, which is slot creation order; callers
    /// must call MoveNext before reading Value.
    /// </summary>
    private IDictionaryEnumerator GetSlotEnumerator()
    {
        SortedList sorted = new SortedList(petEquipList);
        return sorted.GetEnumerator();
    }

    /// <summary>
    /// SetAllIconUnSelected empties m_SelectUUIDList and SetAllIconUnCan clears the current item,
    /// so the side area ends on the blank panel.
    /// </summary>
    public void ActivePetBagWnd(GameObject PreWnd)
    {
        RefalshRadioButton();
        ReflashPetEquipList();

        SetAllIconUnSelected();
        SetAllIconUnCan();
        ReflashPetBagRightUI();
    }

    /// <summary>
    /// Activates the radio button whose object name matches m_iTabIndex (RbHy for 0, RbMz 1, RbWq
    /// 2, RbFj 3, RbSs 4) and reports it to sdUICharacter; other buttons are not deactivated here.
    /// </summary>
    public void RefalshRadioButton()
    {
        sdRadioButton[] rb = gameObject.GetComponentsInChildren<sdRadioButton>();
        foreach (sdRadioButton comp in rb)
        {
            if (comp.gameObject.name == "RbHy" && m_iTabIndex == 0)
            {
                comp.Active(true);
                Singleton<sdUICharacter>.Instance.ActiceRadioBtn(comp);
            }
            else if (comp.gameObject.name == "RbMz" && m_iTabIndex == 1)
            {
                comp.Active(true);
                Singleton<sdUICharacter>.Instance.ActiceRadioBtn(comp);
            }
            else if (comp.gameObject.name == "RbWq" && m_iTabIndex == 2)
            {
                comp.Active(true);
                Singleton<sdUICharacter>.Instance.ActiceRadioBtn(comp);
            }
            else if (comp.gameObject.name == "RbFj" && m_iTabIndex == 3)
            {
                comp.Active(true);
                Singleton<sdUICharacter>.Instance.ActiceRadioBtn(comp);
            }
            else if (comp.gameObject.name == "RbSs" && m_iTabIndex == 4)
            {
                comp.Active(true);
                Singleton<sdUICharacter>.Instance.ActiceRadioBtn(comp);
            }
        }
    }

    /// <summary>
    /// Rebuilds the grid for the current tab. It sizes the grid, clones any missing slots, fills
    /// slots with sorted items, blanks the padding slots, and passes false to the remaining slots.
    /// It then hands the shown slots to the arrow bar and refreshes the count label.
    /// </summary>
    public void ReflashPetEquipList()
    {
        if (m_equipItem == null)
        {
            return;
        }

        Hashtable petEquip = null;
        if (m_iTabIndex == 0)
        {
            petEquip = Singleton<sdNewPetMgr>.Instance.getAllPetBooks();
        }
        else if (m_iTabIndex == 1)
        {
            petEquip = Singleton<sdNewPetMgr>.Instance.getPetEquipByPos((int)EquipPetType.ASSIST, 0);
        }
        else if (m_iTabIndex == 2)
        {
            petEquip = Singleton<sdNewPetMgr>.Instance.getPetEquipByPos((int)EquipPetType.ATTACK, 0);
        }
        else if (m_iTabIndex == 3)
        {
            petEquip = Singleton<sdNewPetMgr>.Instance.getPetEquipByPos((int)EquipPetType.DEF, 0);
        }
        else if (m_iTabIndex == 4)
        {
            petEquip = Singleton<sdNewPetMgr>.Instance.getPetEquipByPos((int)EquipPetType.BLOOD, 0);
        }

        // The grid is at least 20 slots, otherwise rounded up to a full row of 5, and iPetCount
        // counts the blank padding slots. Examples: 7 items give 20 slots with 13 blanks, 23 give
        // 25 with 2 blanks, and 25 give 25 with none.
        int instCount = petEquip.Count;

        int iPetCount = 0;
        if (instCount < 20)
        {
            iPetCount = 20 - petEquip.Count;
            instCount = 20;
        }
        else
        {
            int iMod = instCount % 5;
            if (iMod > 0)
            {
                iPetCount = 5 - iMod;
            }
            instCount += iPetCount;
        }

        //list
        int listCount = petEquipList.Count;

        // Slots are only ever added, so a larger earlier grid leaves surplus slots, which the last
        // loop handles.
        if (instCount > listCount)
        {
            int iNewCount = instCount - listCount;
            for (int i = 0; i < iNewCount; i++)
            {
                GameObject ceil = (GameObject)Instantiate(m_equipItem);
                ceil.name = "PetEquipItem" + listCount.ToString();

                ceil.transform.parent = m_equipItem.transform.parent;
                ceil.transform.localPosition = m_equipItem.transform.localPosition;
                ceil.transform.localScale = m_equipItem.transform.localScale;

                // Places slot n in row n / 5 and column n % 5, offset from the template by 115
                // down per row and 120 across per column; for example, slot 7 sits 115 down and
                // 240 across.
                Vector3 v3 = ceil.transform.localPosition;
                v3.y = v3.y - 115 * (listCount / 5);
                int ix = (listCount % 5) * 120;
                v3.x += ix;
                ceil.transform.localPosition = v3;

                // The key equals listCount, which tracks the table's count, so keys run 0, 1, 2
                // without gaps and sort in creation order.
                petEquipList.Add(petEquipList.Count, ceil.GetComponent<sdUIPetEquipIcon>());

                listCount += 1;
            }
        }

        IDictionaryEnumerator petEquipEnumerator = GetSlotEnumerator();

        ArrayList list = new ArrayList(petEquip.Values);

        if (list != null)
        {
            list.Sort(new petEquipBagSort());

            foreach (sdGamePetItem item in list)
            {
                petEquipEnumerator.MoveNext();
                if (petEquipEnumerator == null)
                {
                    break;
                }

                sdUIPetEquipIcon petEquipIcon = (sdUIPetEquipIcon)petEquipEnumerator.Value;
                // Tab 0 uses the book variant of the icon refresh and type; the other tabs use the
                // bag variant.
                if (m_iTabIndex == 0)
                {
                    petEquipIcon.ReflashPetEquipIcon3(item);
                    petEquipIcon.m_type = EPetEquipIconType.EPEIT_BookBag;
                }
                else
                {
                    petEquipIcon.ReflashPetEquipIcon2(item);
                    petEquipIcon.m_type = EPetEquipIconType.EPEIT_BagWnd;
                }
            }
        }

        // Padding slots receive a null item with default arguments, filling the grid to a full row
        // or to the 20-slot minimum.
        for (int i = 0; i < iPetCount;i++)
        {
            petEquipEnumerator.MoveNext();
            if (petEquipEnumerator == null)
            {
                break;
            }
            sdUIPetEquipIcon petEquipIcon = (sdUIPetEquipIcon)petEquipEnumerator.Value;
            if (m_iTabIndex == 0)
            {
                petEquipIcon.ReflashPetEquipIcon3(null);
                petEquipIcon.m_type = EPetEquipIconType.EPEIT_BookBag;
            }
            else
            {
                petEquipIcon.ReflashPetEquipIcon2(null);
                petEquipIcon.m_type = EPetEquipIconType.EPEIT_BagWnd;
            }
        }

        // Slots beyond instCount, left from a larger earlier grid, receive a null item with false
        // as the second argument.
        while (petEquipEnumerator.MoveNext())
        {
            if (petEquipEnumerator != null)
            {
                sdUIPetEquipIcon petEquipIcon = petEquipEnumerator.Value as sdUIPetEquipIcon;
                if (m_iTabIndex == 0)
                {
                    petEquipIcon.ReflashPetEquipIcon3(null, false);
                    petEquipIcon.m_type = EPetEquipIconType.EPEIT_BookBag;
                }
                else
                {
                    petEquipIcon.ReflashPetEquipIcon2(null, false);
                    petEquipIcon.m_type = EPetEquipIconType.EPEIT_BagWnd;
                }
            }
        }



        // Requires the template's parent to hold a UIScrollView.
        m_equipItem.transform.parent.gameObject.GetComponent<UIScrollView>().ResetPosition();
        // Collects the first instCount slot objects in key order for the arrow bar; surplus slots
        // are left out.
        GameObject[] petItems = new GameObject[instCount];

        petEquipEnumerator = GetSlotEnumerator();
        for (int i = 0; i < instCount; i++)
        {
            petEquipEnumerator.MoveNext();
            petItems[i] = (petEquipEnumerator.Value as sdUIPetEquipIcon).gameObject;
        }

        if (m_ArrawBar)
        {
            m_ArrawBar.GetComponent<sdArrowBar>().SetItems(petItems);
        }

        ReflashPetBagNum();
    }

    /// <summary>
    /// Shows the pet manager's item count over its maximum bag count, for example "12 / 50";
    /// skipped when no label is set.
    /// </summary>
    public void ReflashPetBagNum()
    {
        if (m_lbBagNum != null)
        {
            m_lbBagNum.GetComponent<UILabel>().text = Singleton<sdNewPetMgr>.Instance.petItemDB.Count.ToString() + " / " + Singleton<sdNewPetMgr>.Instance.m_iMaxPetBagCount.ToString() ;
        }
    }

    /// <summary>
    /// Chooses the side panel from m_uuCurSelectID. No current item, an unknown ID, or an item that
    /// is neither pet equipment nor a pet card shows the blank panel. Pet equipment fills and shows
    /// petEquipPanel, and a pet card fills petBookPanel from its book and template IDs. Each panel
    /// is skipped when null.
    /// </summary>
    public void ReflashPetBagRightUI()
    { 
      if (m_uuCurSelectID == ulong.MaxValue )
      {
          if (petBlankPanel != null)
          {
              petBlankPanel.SetActive(true);
          }
          if (petBookPanel != null)
          {
              petBookPanel.SetActive(false);
          }
          if (petEquipPanel != null)
          {
              petEquipPanel.SetActive(false);
          }
      }
      else
      {
          sdGamePetItem item = Singleton<sdNewPetMgr>.Instance.getPetItem(m_uuCurSelectID);
          if (item != null)
          {
              if (item.itemClass == (int)EquipPetsType.EQUIP_PET)
              {
                  if (petBlankPanel != null)
                  {
                      petBlankPanel.SetActive(false);
                  }
                  if (petBookPanel != null)
                  {
                      petBookPanel.SetActive(false);
                  }
                  if (petEquipPanel != null)
                  {
                      sdUIPetEquipProp propPnl = petEquipPanel.GetComponent<sdUIPetEquipProp>();

                      if (propPnl != null)
                      {
                          propPnl.ReflashPetEquipProp2(item);
                      }
                      petEquipPanel.SetActive(true);
                  }
              }
              else if (item.itemClass == (int)EquipPetsType.PET && item.subClass == (int)EquipPetSubType.PET_CARD)
              {
                  if (petBlankPanel != null)
                  {
                      petBlankPanel.SetActive(false);
                  }
                  if (petBookPanel != null)
                  {
                      sdUIPetBookProp_1 propPnl = petBookPanel.GetComponent<sdUIPetBookProp_1>();
                      if (propPnl != null)
                      {
                          propPnl.ReflashPetBookProp(item.iBookID);
                          propPnl.ReflashPriceUI(item.templateID);
                      }

                      petBookPanel.SetActive(true);
                  }
                  if (petEquipPanel != null)
                  {
                      petEquipPanel.SetActive(false);
                  }
              }
              else
              {
                  if (petBlankPanel != null)
                  {
                      petBlankPanel.SetActive(true);
                  }
                  if (petBookPanel != null)
                  {
                      petBookPanel.SetActive(false);
                  }
                  if (petEquipPanel != null)
                  {
                      petEquipPanel.SetActive(false);
                  }
              }
          }
          else
          {
              if (petBlankPanel != null)
              {
                  petBlankPanel.SetActive(true);
              }
              if (petBookPanel != null)
              {
                  petBookPanel.SetActive(false);
              }
              if (petEquipPanel != null)
              {
                  petEquipPanel.SetActive(false);
              }
          }
      }
    }
    /// <summary>
    /// Clears only the checked marks and the ID list, leaving the current item and the quality
    /// buttons unchanged; the sale count drops to 0 to match.
    /// </summary>
    public void SetAllIconUnSelected()
    {
        IDictionaryEnumerator petEquipEnumerator = petEquipList.GetEnumerator();

        while (petEquipEnumerator.MoveNext())
        {
            if (petEquipEnumerator != null)
            {
                sdUIPetEquipIcon petEquipIcon = petEquipEnumerator.Value as sdUIPetEquipIcon;

                petEquipIcon.SetSelect(false);
            }
        }

        m_SelectUUIDList.Clear();

        sdPetMsg.iPetEquipSaleCount = m_SelectUUIDList.Count;
    }

    /// <summary>
    /// Also clears the current item, so callers that want a new current item must set it
    /// afterwards, as SetTypeIconSelected does.
    /// </summary>
    public void SetAllIconUnCan()
    {
        m_uuCurSelectID = ulong.MaxValue;

        IDictionaryEnumerator petEquipEnumerator = petEquipList.GetEnumerator();

        while (petEquipEnumerator.MoveNext())
        {
            if (petEquipEnumerator != null)
            {
                sdUIPetEquipIcon petEquipIcon = petEquipEnumerator.Value as sdUIPetEquipIcon;

                petEquipIcon.SetCan(false);
            }
        }
    }

    /// <summary>
    /// Marks can only on the slot whose item matches the current ID. Slots without an item are left
    /// unchanged, and nothing changes when there is no current item.
    /// </summary>
    public void SetIconCan()
    {
        if (m_uuCurSelectID != ulong.MaxValue)
        {
            IDictionaryEnumerator petEquipEnumerator = petEquipList.GetEnumerator();

            while (petEquipEnumerator.MoveNext())
            {
                if (petEquipEnumerator != null)
                {
                    sdUIPetEquipIcon petEquipIcon = petEquipEnumerator.Value as sdUIPetEquipIcon;
                    if (petEquipIcon != null && petEquipIcon.m_GamePetItem != null)
                    {
                        if (m_uuCurSelectID == petEquipIcon.m_GamePetItem.instanceID)
                        {
                            petEquipIcon.SetCan(true);
                        }
                        else
                        {
                            petEquipIcon.SetCan(false);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Adding an ID that is already present, or removing one that is absent, changes nothing; the
    /// sale count is updated in every case.
    /// </summary>
    public void AddOrDeleteSelectIcon(bool bAdd, ulong uuDBID)
    {
        if (bAdd == true)
        {
            if (!m_SelectUUIDList.Contains(uuDBID))
            {
                m_SelectUUIDList.Add(uuDBID);
            }
        }
        else
        {
            if (m_SelectUUIDList.Contains(uuDBID))
            {
                m_SelectUUIDList.Remove(uuDBID);
            }
        }

        sdPetMsg.iPetEquipSaleCount = m_SelectUUIDList.Count;
    }
}
