/*
 * Drives one item-slot icon keyed by a database id. SetInfo fills the icon from the item manager
 * and config data, or shows an empty slot when the id is ulong.MaxValue. OnClick routes clicks by
 * the GameObject's name to the window that owns the slot, using the static window references on
 * sdUIDivineEquipControl. OnPress and Update together show a tip after a press held for 1.5
 * unscaled seconds. ReflashDivineEquipStarPic lights one star and its effect for each upgrade
 * level, using GetStarById to map an index to a star field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class sdUIDivineEquipIcon : MonoBehaviour {
  /// <summary>
  /// Copied from the item's quility in SetInfo and reset to 0 first. It picks the frame sprite and
  /// sets how many quality-star sprites are enabled.
  /// </summary>
  public int m_iQuility;

  /// <summary>
  /// Copied from the item's upLevel in SetInfo. ReflashDivineEquipStarPic lights this many stars.
  /// </summary>
  public int m_iUpLevel;

  public int m_Level;

  public int m_iIndex;

  public int m_EquipPos;

  /// <summary>
  /// For "EquipBagDcpItem" icons it flips on each click and matches whether the id is in the
  /// decompose window's selection list.
  /// </summary>
  public bool m_bSelected;

  public bool m_bEquipped;

  public GameObject bg;

  public GameObject icon;

  public GameObject select;

  public GameObject color;

  public GameObject equip;

  public GameObject lbUp;

  public GameObject lbGrow;

  public GameObject can;

  public GameObject newPic;

  public UISprite update;

  public GameObject starPic;

  public GameObject starPicbg;

  public GameObject star0;

  public GameObject star1;

  public GameObject star2;

  public GameObject star3;

  public GameObject star4;

  public GameObject star5;

  public GameObject star6;

  public GameObject star7;

  public GameObject star8;

  public GameObject star9;

  public GameObject star10;

  public GameObject star11;

  /// <summary>
  /// ulong.MaxValue marks an empty slot throughout. OnPress also treats 0 as having no item.
  /// </summary>
  public ulong m_uuDBID = ulong.MaxValue;

  /// <summary>
  /// The first m_iQuility non-null entries get their sprites enabled. The parent of entry 0 is
  /// shifted sideways so the visible stars sit centred.
  /// </summary>
  public GameObject[] m_QuiliryStarList = new GameObject[5];

  /// <summary>
  /// Indexed in parallel with star0 to star11: entry i is the effect for the star GetStarById(i)
  /// returns.
  /// </summary>
  public GameObject[] starFXList = new GameObject[12];

  /// <summary>
  /// Found lazily by SetLock from a child named "locked".
  /// </summary>
  private GameObject locked;

  private bool isPressDown;

  private bool bShowTip;

  /// <summary>
  /// Unscaled seconds added up in Update while the press is held. It is reset on press, on release
  /// and after the tip is shown.
  /// </summary>
  private float m_fPressTime;
  /// <summary>
  /// Only the value 4 enables the long-press tip in OnPress.
  /// </summary>
  public int m_iIconType = 1;

  private void Awake() {
    // Hides the lock marker at startup, which also caches the child if it exists.
    this.SetLock(false);
  }

  public void SetLock(bool bLock) {
    // If no child is named "locked", the call does nothing and the lookup is tried again on the
    // next call.
    if(this.locked == null) {
      if(this.transform.FindChild("locked")) {
        this.locked = this.transform.FindChild("locked").gameObject;
      }else {
        return;
      }
    }
    this.locked.SetActive(bLock);
  }

  /// <summary>
  /// Starts or ends long-press timing. Empty slots, id 0 and icon types other than 4 are ignored.
  /// The isPressDown checks keep a repeated down event from restarting the timer.
  /// </summary>
  private void OnPress(bool isDown) {
    if(this.m_uuDBID == ulong.MaxValue) {
      return;
    }
    if(this.m_uuDBID == 0) {
      return;
    }
    if(4 != this.m_iIconType) {
      return;
    }
    if(isDown) {
      if(!this.isPressDown) {
        this.m_fPressTime = 0f;
        this.isPressDown = true;
        this.bShowTip = false;
      }
    }else {
      if(this.isPressDown) {
        this.m_fPressTime = 0f;
        this.isPressDown = false;
        this.bShowTip = false;
      }
    }
  }

  private void Update() {
    // The time check runs before the increment, so the tip appears on the first frame whose total
    // has already reached 1.5. At 60 fps that is about 90 frames. bShowTip then limits it to one
    // tip per press.
    if(this.isPressDown && !this.bShowTip) {
      if(this.m_fPressTime >= 1.5f) {
        Singleton<sdUICharacter>.Instance.ShowTip(TipType.DivineEquipItem, this.m_uuDBID);
        this.bShowTip = true;
        this.m_fPressTime = 0f;
      }
      this.m_fPressTime += Time.unscaledDeltaTime;
    }
  }

  /// <summary>
  /// Resets quality, upgrade level, selection and lock before anything else, so an empty slot never
  /// keeps the previous item's values. If the id is set but the manager returns no item, the
  /// sprites and labels keep whatever they showed before.
  /// </summary>
  public void SetInfo(ulong uuDBID, int iIconType) {
    this.m_uuDBID = uuDBID;
    this.m_iIconType = iIconType;
    this.m_iQuility = 0;
    this.m_iUpLevel = 0;
    this.m_bSelected = false;
    this.SetLock(false);

    if(this.select) {
      this.select.SetActive(m_bSelected);
    }

    if(this.m_uuDBID == ulong.MaxValue) {
      this.ReflashNullDBIDUI();
      return;
    }

    // 刷新是否装备的标识显示
    this.ReflashIconEquiped();

    this.gameObject.SetActive(true);
    sdGameItem equip = Singleton<sdGameItemMgr>.Instance.getItem(uuDBID);
    if(equip != null) {

      this.m_iUpLevel = equip.upLevel;
      this.m_iQuility = equip.quility;
      // Equipping in ReflashIconEquiped clears the lock marker. This later call resets the marker
      // from the item's own flag, so the item's flag is what shows.
      this.SetLock(equip.isLock);

      sdItemProperty itemInfo = null;
      itemInfo = sdConfDataMgr.Instance().GetItemById(equip.templateID);
      if(itemInfo != null) {
        if(this.icon != null) {
          // The atlas is requested with OnSetAtlas as the callback. The sprite name is set right
          // after, so the name is already in place whenever the atlas gets assigned.
          sdConfDataMgr.Instance().LoadItemAtlas(
              itemInfo.IconID,
              new ResLoadDelegate(this.OnSetAtlas));
          this.icon.GetComponent<UISprite>().spriteName = itemInfo.IconPath;
          this.icon.SetActive(true);
          // Reads m_iQuility, so it has to run after the quility assignment above.
          this.SetIconColor();
        }

        if(this.lbUp) {
          // Level 0 shows an empty label; for example, upLevel 3 shows "+3".
          if(equip.upLevel == 0) {
            this.lbUp.GetComponent<UILabel>().text = string.Empty;
          }else {
            this.lbUp.GetComponent<UILabel>().text = "+" + equip.upLevel.ToString();
          }
          this.lbUp.SetActive(true);
        }

        if(this.lbGrow) {
          // Shows the config's required level, for example NeedLevel 20 gives "Lv.20".
          this.lbGrow.GetComponent<UILabel>().text = "Lv." + itemInfo.NeedLevel.ToString();
          this.lbGrow.SetActive(true);
        }

        // index counts only non-null entries, so gaps use up no quality. For example, quality 3
        // with entries [a, null, b, c, d] enables a, b and c and disables d.
        int index = 0;
        for(int i = 0; i < this.m_QuiliryStarList.Length; ++i) {
          if(this.m_QuiliryStarList[i] == null) {
            continue;
          }
          UISprite quilityPic =
              this.m_QuiliryStarList[i].GetComponent<UISprite>();
          if(index++ < this.m_iQuility) {
            if(!quilityPic.enabled) {
              quilityPic.enabled = true;
            }
          }else {
            if(quilityPic.enabled) {
              quilityPic.enabled = false;
            }
          }
        }

        // The row's x is (quality - 1) * -10. Quality 1 gives 0, quality 3 gives -20, and quality
        // 0 gives +10.
        if(this.m_QuiliryStarList.Length != 0 &&
            this.m_QuiliryStarList[0] != null) {
          Vector3 pos = this.m_QuiliryStarList[0].transform.parent.transform.localPosition;
          pos.x = (this.m_iQuility - 1) * -10;
          this.m_QuiliryStarList[0].transform.parent.transform.localPosition = pos;
        }
      }
    }
  }

  // 设置atlas
  private void OnSetAtlas(ResLoadParams param, UnityEngine.Object obj) {
    // A destroyed Unity object compares equal to null, so this returns when the icon was destroyed
    // before the atlas load came back.
    if(this == null) {
      return;
    }

    UIAtlas atlas = obj as UIAtlas;
    // If the loaded object is not a UIAtlas, it is ignored and the sprite keeps its current atlas.
    if(atlas != null
        && this.icon != null) {
      this.icon.GetComponent<UISprite>().atlas = atlas;
    }
  }

  /// <summary>
  /// Shows only the background and hides the other parts and quality stars. The GameObject stays
  /// active so the empty slot can still be clicked. The upgrade stars and the lock are left as they
  /// are.
  /// </summary>
  public void ReflashNullDBIDUI() {
    if(this.bg) {
      this.bg.SetActive(true);
    }

    if(this.icon) {
      this.icon.SetActive(false);
    }

    if(this.lbUp) {
      this.lbUp.SetActive(false);
    }

    if(this.lbGrow) {
      this.lbGrow.SetActive(false);
    }

    if(this.select) {
      this.select.SetActive(false);
    }

    if(this.can) {
      this.can.SetActive(false);
    }

    if(this.color) {
      this.color.SetActive(false);
    }

    if(this.newPic) {
      this.newPic.SetActive(false);
    }

    if(this.equip) {
      this.equip.SetActive(false);
    }

    for(int i = 0; i < this.m_QuiliryStarList.Length; ++i) {
      if(this.m_QuiliryStarList[i] == null) {
        continue;
      }
      UISprite quilityPic =
          this.m_QuiliryStarList[i].GetComponent<UISprite>();
      if(quilityPic.enabled) {
        quilityPic.enabled = false;
      }
    }

    this.gameObject.SetActive(true);
  }

  public void SetIconColor() {
    if(this.color != null) {
      this.color.SetActive(true);
      UISprite colorSprite = this.color.GetComponent<UISprite>();
      // Qualities 1 to 5 map to their own frame. Any other value, including the 0 set for a
      // missing item, falls back to IconFrame1.
      if(m_iQuility == 1) {
        colorSprite.spriteName = "IconFrame1";
      }else if(m_iQuility == 2) {
        colorSprite.spriteName = "IconFrame2";
      }else if(m_iQuility == 3) {
        colorSprite.spriteName = "IconFrame3";
      }else if(m_iQuility == 4) {
        colorSprite.spriteName = "IconFrame4";
      }else if(m_iQuility == 5) {
        colorSprite.spriteName = "IconFrame5";
      }else {
        colorSprite.spriteName = "IconFrame1";
      }
    }
  }

  public void SetSelected(bool bSelect) {
    // Keeps the flag and the highlight object in step. Other icons are deselected by the window's
    // SetAllEquipUnSelected, not here.
    this.m_bSelected = bSelect;
    if(this.select) {
      this.select.SetActive(bSelect);
    }
  }

  public void SetCan(bool bCan) {
    if(this.can != null) {
      this.can.SetActive(bCan);
    }
  }

  public void SetEquipped(bool bEquip) {
    if(this.equip != null) {
      this.equip.SetActive(bEquip);
    }
    if(bEquip) {
      // Equipping hides the lock marker. Unequipping leaves the lock as it was.
      SetLock(false);
    }

  }

  /// <summary>
  /// Equipped means this id appears among the items returned by GetAllDivineEquipItem(2). The mark
  /// is cleared for any other id.
  /// </summary>
  public void ReflashIconEquiped() {
    // An empty slot is never marked as equipped.
    if(this.m_uuDBID == ulong.MaxValue) {
      SetEquipped(false);
    } else {
      Hashtable areEquipList = Singleton<sdGameItemMgr>.Instance.GetAllDivineEquipItem(2);
      ArrayList pAreEquipList = new ArrayList(areEquipList.Values);
      // The mark is cleared before the scan, so it ends true only if some value's instanceID
      // matches. A repeated match just sets true again.
      SetEquipped(false);
      if(pAreEquipList != null && pAreEquipList.Count > 0) {
        //遍历神格装备背包
        foreach(sdGameItem pVal in pAreEquipList) {
          if(pVal.instanceID == this.m_uuDBID) {
            SetEquipped(true);
          }
        }
      }
    }
  }

  /// <summary>
  /// Picks the action from the GameObject's name. The six "equipIcon" slots select themselves in
  /// the main window. "DequipItem1" and "DequipItem2" open the bag-select window for the inherit
  /// window. The "EquipBag…" prefixes act on the bag, decompose and bag-select windows.
  /// </summary>
  private void OnClick() {
    if(this.gameObject.name == "equipIcon1") {
      if(sdUIDivineEquipControl.m_UIDivineEquipWnd != null) {
        sdUIDivineEquipWnd divineEquip =
          sdUIDivineEquipControl.m_UIDivineEquipWnd.GetComponent<sdUIDivineEquipWnd>();
        if(divineEquip != null) {
          // Tab positions 71 to 76 mark which of the six equip slots was clicked. The window's
          // selection is cleared before this icon marks itself, so only one slot stays
          // highlighted.
          sdUIDivineEquipWnd.m_iTabPos = 71;
          divineEquip.SetAllEquipUnSelected();
          divineEquip.m_uuSelectDBID = this.m_uuDBID;
          this.SetSelected(true);
          if(this.m_uuDBID != ulong.MaxValue) {
            this.ReflashDivineEquipStarPic();
            divineEquip.ReflashRightPropUI();
          } else {
            // Only this slot refreshes the right panel for an empty selection before opening the
            // bag window. Slots 2 to 6 just open the bag.
            divineEquip.ReflashRightPropUI();
            // 激活相应的spriteicon面板
            if(sdUIDivineEquipControl.m_UIDivineEquipWnd != null) {
              Singleton<sdUIDivineEquipControl>.Instance.ActiveDivineEquipBagWnd(null);
            }
          }
        }
      }
    }else if(this.gameObject.name == "equipIcon2") {
      // Same flow as slot 1 with tab position 72. An empty slot opens the bag window without
      // refreshing the right panel.
      if(sdUIDivineEquipControl.m_UIDivineEquipWnd != null) {
        sdUIDivineEquipWnd divineEquip =
          sdUIDivineEquipControl.m_UIDivineEquipWnd.GetComponent<sdUIDivineEquipWnd>();
        if(divineEquip != null) {
          sdUIDivineEquipWnd.m_iTabPos = 72;
          divineEquip.SetAllEquipUnSelected();
          divineEquip.m_uuSelectDBID = this.m_uuDBID;
          this.SetSelected(true);
          if(this.m_uuDBID != ulong.MaxValue) {
            this.ReflashDivineEquipStarPic();
            divineEquip.ReflashRightPropUI();
          } else {
            if(sdUIDivineEquipControl.m_UIDivineEquipWnd != null) {
              Singleton<sdUIDivineEquipControl>.Instance.ActiveDivineEquipBagWnd(null);
            }
          }
        }
      }
    }else if(this.gameObject.name == "equipIcon3") {
      // Slot 3: tab position 73, otherwise the same as slot 2.
      if(sdUIDivineEquipControl.m_UIDivineEquipWnd != null) {
        sdUIDivineEquipWnd divineEquip =
          sdUIDivineEquipControl.m_UIDivineEquipWnd.GetComponent<sdUIDivineEquipWnd>();
        if(divineEquip != null) {
          sdUIDivineEquipWnd.m_iTabPos = 73;
          divineEquip.SetAllEquipUnSelected();
          divineEquip.m_uuSelectDBID = this.m_uuDBID;
          this.SetSelected(true);
          if(this.m_uuDBID != ulong.MaxValue) {
            this.ReflashDivineEquipStarPic();
            divineEquip.ReflashRightPropUI();
          } else {
            if(sdUIDivineEquipControl.m_UIDivineEquipWnd != null) {
              Singleton<sdUIDivineEquipControl>.Instance.ActiveDivineEquipBagWnd(null);
            }
          }
        }
      }
    }else if(this.gameObject.name == "equipIcon4") {
      // Slot 4: tab position 74, otherwise the same as slot 2.
      if(sdUIDivineEquipControl.m_UIDivineEquipWnd != null) {
        sdUIDivineEquipWnd divineEquip =
          sdUIDivineEquipControl.m_UIDivineEquipWnd.GetComponent<sdUIDivineEquipWnd>();
        if(divineEquip != null) {
          sdUIDivineEquipWnd.m_iTabPos = 74;
          divineEquip.SetAllEquipUnSelected();
          divineEquip.m_uuSelectDBID = this.m_uuDBID;
          this.SetSelected(true);
          if(this.m_uuDBID != ulong.MaxValue) {
            this.ReflashDivineEquipStarPic();
            divineEquip.ReflashRightPropUI();
          } else {
            if(sdUIDivineEquipControl.m_UIDivineEquipWnd != null) {
              Singleton<sdUIDivineEquipControl>.Instance.ActiveDivineEquipBagWnd(null);
            }
          }
        }
      }
    }else if(this.gameObject.name == "equipIcon5") {
      // Slot 5: tab position 75, otherwise the same as slot 2.
      if(sdUIDivineEquipControl.m_UIDivineEquipWnd != null) {
        sdUIDivineEquipWnd divineEquip =
          sdUIDivineEquipControl.m_UIDivineEquipWnd.GetComponent<sdUIDivineEquipWnd>();
        if(divineEquip != null) {
          sdUIDivineEquipWnd.m_iTabPos = 75;
          divineEquip.SetAllEquipUnSelected();
          divineEquip.m_uuSelectDBID = this.m_uuDBID;
          this.SetSelected(true);
          if(this.m_uuDBID != ulong.MaxValue) {
            this.ReflashDivineEquipStarPic();
            divineEquip.ReflashRightPropUI();
          }
          else
          {
            if(sdUIDivineEquipControl.m_UIDivineEquipWnd != null) {
              Singleton<sdUIDivineEquipControl>.Instance.ActiveDivineEquipBagWnd(null);
            }
          }
        }
      }
    }else if(this.gameObject.name == "equipIcon6") {
      // Slot 6: tab position 76, otherwise the same as slot 2.
      if(sdUIDivineEquipControl.m_UIDivineEquipWnd != null) {
        sdUIDivineEquipWnd divineEquip =
          sdUIDivineEquipControl.m_UIDivineEquipWnd.GetComponent<sdUIDivineEquipWnd>();
        if(divineEquip != null) {
          sdUIDivineEquipWnd.m_iTabPos = 76;
          divineEquip.SetAllEquipUnSelected();
          divineEquip.m_uuSelectDBID = this.m_uuDBID;
          this.SetSelected(true);
          if(this.m_uuDBID != ulong.MaxValue) {
            this.ReflashDivineEquipStarPic();
            divineEquip.ReflashRightPropUI();
          }
          else
          {
            if(sdUIDivineEquipControl.m_UIDivineEquipWnd != null) {
              Singleton<sdUIDivineEquipControl>.Instance.ActiveDivineEquipBagWnd(null);
            }
          }
        }
      }
    }else if("DequipItem1" == this.gameObject.name) {
      if(sdUIDivineEquipControl.m_UIDivineEquipInheritWnd != null) {
        sdUIDivineEquipInheritWnd divineEquipWndInherit =
          sdUIDivineEquipControl.m_UIDivineEquipInheritWnd.GetComponent<sdUIDivineEquipInheritWnd>();
        if(divineEquipWndInherit) {
          // Records which inherit slot was clicked (1 here, 2 for "DequipItem2"), then opens the
          // bag-select window with the destination id. If that window exists but lacks its
          // component, nothing opens.
          sdUIDivineEquipInheritWnd.m_iClickOfIcon = 1;
          if(sdUIDivineEquipControl.m_UIDivineEquipBagSelectWnd != null) {
            sdUIDivineEquipBagSelectWnd divineEquipBagSelectWnd =
              sdUIDivineEquipControl.m_UIDivineEquipBagSelectWnd.GetComponent<sdUIDivineEquipBagSelectWnd>();
            if(divineEquipBagSelectWnd) {
              Singleton<sdUIDivineEquipControl>.Instance.ActiveDivineEquipBagSelectWnd(null,
                sdUIDivineEquipInheritWnd.m_uuDstDBID);
            }
          }else {
            Singleton<sdUIDivineEquipControl>.Instance.ActiveDivineEquipBagSelectWnd(null,
                sdUIDivineEquipInheritWnd.m_uuDstDBID);
          }
        }
      }
    }else if("DequipItem2" == this.gameObject.name) {
      if(sdUIDivineEquipControl.m_UIDivineEquipInheritWnd != null) {
        sdUIDivineEquipInheritWnd divineEquipWndInherit =
          sdUIDivineEquipControl.m_UIDivineEquipInheritWnd.GetComponent<sdUIDivineEquipInheritWnd>();
        if(divineEquipWndInherit) {
          // The second inherit slot passes the source id instead of the destination id.
          sdUIDivineEquipInheritWnd.m_iClickOfIcon = 2;
          if(sdUIDivineEquipControl.m_UIDivineEquipBagSelectWnd != null) {
            sdUIDivineEquipBagSelectWnd divineEquipBagSelectWnd =
              sdUIDivineEquipControl.m_UIDivineEquipBagSelectWnd.GetComponent<sdUIDivineEquipBagSelectWnd>();
            if(divineEquipBagSelectWnd) {
              Singleton<sdUIDivineEquipControl>.Instance.ActiveDivineEquipBagSelectWnd(null,
                  sdUIDivineEquipInheritWnd.m_uuSrcDBID);
            }
          }else {
            Singleton<sdUIDivineEquipControl>.Instance.ActiveDivineEquipBagSelectWnd(null,
                sdUIDivineEquipInheritWnd.m_uuSrcDBID);
          }
        }
      }
    }else if(gameObject.name.Substring(0, 12) == "EquipBagItem") {
      // Matched on the 12-character prefix, so a name like "EquipBagItem3" comes here. Clicking an
      // empty slot or the item already selected does nothing.
      if(this.m_uuDBID == ulong.MaxValue) {
        return;
      }
      // 神格背包若已打开
      if(sdUIDivineEquipControl.m_UIDivineEquipBagWnd != null) {
        sdUIDivineEquipBagWnd divineEquipBagWnd =
          sdUIDivineEquipControl.m_UIDivineEquipBagWnd.GetComponent<sdUIDivineEquipBagWnd>();
        if(divineEquipBagWnd != null) {
          if(m_uuDBID == divineEquipBagWnd.m_uuSelectDBID) {
            return;
          }
          // Only an item the manager knows gets selected. Selecting it clears its new flag and
          // hides the new marker, so it no longer shows as new.
          sdGameItem equipItem = Singleton<sdGameItemMgr>.Instance.getItem(this.m_uuDBID);
          if(equipItem != null) {
            divineEquipBagWnd.SelectDivineEquip(this.m_uuDBID);
            divineEquipBagWnd.ReflashRightPropUI();
            equipItem.isNew = false;
            if(this.newPic != null) {
              this.newPic.SetActive(false);
            }
          }
        }
      }
    }else if(gameObject.name.Substring(0, 15) == "EquipBagDcpItem") {
      //神格背包DCP选择
      if(sdUIDivineEquipControl.m_UIDivineEquipDcpWnd != null) {
        // Each click toggles this icon's selection. The "can" marker shows the state, and the
        // Contains checks keep the id in the selection list at most once. The material text is
        // then updated from the changed list.
        sdUIDivineEquipDcpWnd divineEquipDcpWnd =
          sdUIDivineEquipControl.m_UIDivineEquipDcpWnd.GetComponent<sdUIDivineEquipDcpWnd>();
        if(divineEquipDcpWnd != null) {
          sdGameItem equipItem = Singleton<sdGameItemMgr>.Instance.getItem(this.m_uuDBID);
          if(equipItem != null) {
            m_bSelected = !m_bSelected;
            this.SetCan(m_bSelected);
            if(m_bSelected) {
              if (!divineEquipDcpWnd.m_ListSelectDBID.Contains(this.m_uuDBID)) {
                divineEquipDcpWnd.m_ListSelectDBID.Add(this.m_uuDBID);
              }
            }else {
              if (divineEquipDcpWnd.m_ListSelectDBID.Contains(this.m_uuDBID)) {
                divineEquipDcpWnd.m_ListSelectDBID.Remove(this.m_uuDBID);
              }
            }
            divineEquipDcpWnd.UpdateGetMetarialTxt();
          }
        }
      }
    }else if(gameObject.name.Substring(0, 18) == "EquipBagSelectItem") {
      // Mirrors the bag branch above, but drives the bag-select window.
      if(this.m_uuDBID == ulong.MaxValue) {
        return;
      }
      if(sdUIDivineEquipControl.m_UIDivineEquipBagSelectWnd != null) {
        sdUIDivineEquipBagSelectWnd divineEquipBagSelectWnd =
          sdUIDivineEquipControl.m_UIDivineEquipBagSelectWnd.GetComponent<sdUIDivineEquipBagSelectWnd>();
        if(divineEquipBagSelectWnd != null) {
          if(m_uuDBID == divineEquipBagSelectWnd.m_uuSelectDBID) {
            return;
          }
          sdGameItem equipItem = Singleton<sdGameItemMgr>.Instance.getItem(this.m_uuDBID);
          if(equipItem != null) {
            divineEquipBagSelectWnd.SelectDivineEquip(this.m_uuDBID);
            divineEquipBagSelectWnd.ReflashRightPropUI();
            equipItem.isNew = false;
            if(this.newPic != null) {
              this.newPic.SetActive(false);
            }
          }
        }
      }
    }
  }

  /// <summary>
  /// The star background is toggled only when starPic exists.
  /// </summary>
  public void SetStarPicture(bool flag) {
    if(starPic != null) {
      starPic.SetActive(flag);
      if (starPicbg != null) {
        starPicbg.SetActive(flag);
      }
    }
  }

  /*index为12时，表示所有的星星隐藏
   * 否则index表示星星的id，0-11，总共用到12个星星
   * */
  public void SetStarsActive(int index, bool flag = false) {
    // 12 hides all twelve stars and ignores flag. Any other index sets only the star from
    // GetStarById to flag.
    if(index == 12) {
      if(star0 != null) {
        star0.SetActive(false);
      }

      if(star1 != null) {
        star1.SetActive(false);
      }

      if(star2 != null) {
        star2.SetActive(false);
      }

      if(star3 != null) {
        star3.SetActive(false);
      }

      if(star4 != null) {
        star4.SetActive(false);
      }

      if(star5 != null) {
        star5.SetActive(false);
      }

      if(star6 != null) {
        star6.SetActive(false);
      }

      if(star7 != null) {
        star7.SetActive(false);
      }

      if(star8 != null) {
        star8.SetActive(false);
      }

      if(star9 != null) {
        star9.SetActive(false);
      }

      if(star10 != null) {
        star10.SetActive(false);
      }
      if (star11 != null) {
        star11.SetActive(false);
      }
    }else {
      GameObject star = GetStarById(index);
      star.SetActive(flag);
    }
  }


  /// <summary>
  /// Shows the star panel, hides every star, then lights stars 0 to m_iUpLevel - 1 with their
  /// effects. For example, upLevel 3 lights star0 to star2. Effects at higher indices keep their
  /// previous state, because hiding the stars does not touch starFXList. Indices above 11 get null
  /// from GetStarById and are skipped.
  /// </summary>
  public void ReflashDivineEquipStarPic() {
    SetStarPicture(true);
    SetStarsActive(12, false);
    for(int i = 0; i < this.m_iUpLevel; ++i) {
      GameObject star = GetStarById(i);
      if (star != null) {
        star.SetActive(true);
        if(!starFXList[i].activeSelf) {
          starFXList[i].SetActive(true);
        }
      }
    }
  }

  /// <summary>
  /// Sets every effect object to bOpen, calling SetActive only when its current state differs.
  /// </summary>
  public void ReflashDivineEquipStarFxList(bool bOpen) {
    for(int i = 0; i < starFXList.Length; ++i) {
      if(starFXList[i].activeSelf) {
        if(!bOpen) {
          starFXList[i].SetActive(bOpen);
        }
      }else {
        if(bOpen) {
          starFXList[i].SetActive(bOpen);
        }
      }
    }



  }

  /// <summary>
  /// Maps 0 to 11 onto the star fields. Any other index returns null.
  /// </summary>
  public GameObject GetStarById(int index) {
    GameObject star = null;
    switch(index) {
      case 0:
        star = this.star0;
        break;
      case 1:
        star = this.star1;
        break;
      case 2:
        star = this.star2;
        break;
      case 3:
        star = this.star3;
        break;
      case 4:
        star = this.star4;
        break;
      case 5:
        star = this.star5;
        break;
      case 6:
        star = this.star6;
        break;
      case 7:
        star = this.star7;
        break;
      case 8:
        star = this.star8;
        break;
      case 9:
        star = this.star9;
        break;
      case 10:
        star = this.star10;
        break;
      case 11:
        star = this.star11;
        break;
      default:
        star = null;
        break;
    }
    return star;
  }
}
