/*
 * A two-slot equipment inheritance window: the player puts a source divine equipment item in the
 * left slot and a destination item in the right slot, and a label compares their cash with the
 * cost. The chosen item IDs and the clicked slot are kept in static fields so other code can read
 * them, with ulong.MaxValue meaning an empty slot. ActiveDivineEquipInheritWnd resets this state
 * and redraws. UpdateDBID and CloseUpdateDBID change only the stored IDs, so
 * ReflashDivineEquipInheritUI must be called afterwards to show the result. On success a merge
 * effect is played by swapping a prepared clone in for the effect object, and the played object is
 * destroyed when it finishes.
 */
using UnityEngine;

class sdUIDivineEquipInheritWnd : MonoBehaviour
{
    public GameObject m_leftItem;
    public GameObject m_rightItem;
    public GameObject m_diamond;
    public GameObject m_preWnd;
    
    /// <summary>
    /// Slot the player last clicked: 1 for the left (source), 2 for the right (destination), 0 for
    /// none; UpdateDBID and CloseUpdateDBID use it to choose which ID to write.
    /// </summary>
    public static int m_iClickOfIcon = 0;
    /// <summary>
    /// Set to the slot number when an item is chosen for that slot and reset to 0 when that slot is
    /// emptied.
    /// </summary>
    public static int m_iConfirmOfIcon = 0;
    /// <summary>
    /// ulong.MaxValue marks an empty slot; the refresh methods pass the value to the icons
    /// unchanged.
    /// </summary>
    public static ulong m_uuSrcDBID = ulong.MaxValue;
    public static ulong m_uuDstDBID = ulong.MaxValue;

    /// <summary>
    /// Filled by ReflashTwoDivineEquipInfo from the item's template (NeedLevel) and instance
    /// (upLevel, equipPos).
    /// </summary>
    public static int iLevelOfLeftIcon = 0;
    public static int iLevelOfRightIcon = 0;
    public static int iUpLevelOfLeftIcon = 0;
    public static int iUpLevelOfRightIcon = 0;
    public static int iPosOfLeftIcon = 0;
    public static int iPosOfRightIcon = 0;
    public static bool bIsEquipInherit = false;

    public GameObject equipInheritMergeEffect;
    public GameObject oldEffect;
    /// <summary>
    /// False while a merge effect plays; OnEquipMergeEffectFinish sets it back to true.
    /// </summary>
    public bool m_bEffectFinish = true;    

	void Awake () 
    {		
	}	
	
	void Start () 
    {			
	}

    void Update()
    {        

    }
    void OnClick()
    {
    }

    /// <summary>
    /// obj is kept in m_preWnd. Both slots are emptied before the refresh, so the window opens with
    /// blank icons and a "/ 0" cost.
    /// </summary>
    public void ActiveDivineEquipInheritWnd(GameObject obj)
    {
        m_iClickOfIcon = 0;
        iLevelOfLeftIcon = 0;
        iLevelOfRightIcon = 0;
        iPosOfLeftIcon = 0;
        iPosOfRightIcon = 0;
        m_preWnd = obj;
        m_uuSrcDBID = ulong.MaxValue;
        m_uuDstDBID = ulong.MaxValue;
        UnShowAllDivineEquip();
        ReflashDivineEquipInheritUI();
    }
    
    /// <summary>
    /// Reads the static IDs, so it shows whatever UpdateDBID or CloseUpdateDBID last stored.
    /// </summary>
    public void ReflashDivineEquipInheritUI()
    {
        ReflashSrcDivineEquipInheritUI(m_uuSrcDBID);
        ReflashDstDivineEquipInheritUI(m_uuDstDBID);
        UpdateDiamondTxt();
    }

    public void UnShowAllDivineEquip()
    {       
        if (m_leftItem)
        {
            sdUIDivineEquipIcon _uiItem = m_leftItem.GetComponent<sdUIDivineEquipIcon>();
            _uiItem.ReflashNullDBIDUI();
        }
        if (m_rightItem)
        {
            sdUIDivineEquipIcon _uiItem = m_rightItem.GetComponent<sdUIDivineEquipIcon>();
            _uiItem.ReflashNullDBIDUI();
        }
    }
    
    public void ReflashSrcDivineEquipInheritUI(ulong uuDBID)
    {
        if (m_leftItem)
        {
            sdUIDivineEquipIcon _uiItem = m_leftItem.GetComponent<sdUIDivineEquipIcon>();
            _uiItem.SetInfo(uuDBID, ICON_ITEM_ID.DIVINE_EQUIP_INHERIT);
        }
    }

    public void ReflashDstDivineEquipInheritUI(ulong uuDBID)
    {
        if (m_rightItem)
        {
            sdUIDivineEquipIcon _uiItem = m_rightItem.GetComponent<sdUIDivineEquipIcon>();
            _uiItem.SetInfo(uuDBID, ICON_ITEM_ID.DIVINE_EQUIP_INHERIT);
        }
    }

    /// <summary>
    /// The two icons get opposite flags: true marks the left one equipped and the right one not,
    /// and false does the reverse.
    /// </summary>
    public void SetTwoIconEquiped(bool bEquiped)
    {
        if (m_leftItem)
        {
            sdUIDivineEquipIcon _uiItem = m_leftItem.GetComponent<sdUIDivineEquipIcon>();
            _uiItem.SetEquipped(bEquiped);
        }

        if (m_rightItem)
        {
            sdUIDivineEquipIcon _uiItem = m_rightItem.GetComponent<sdUIDivineEquipIcon>();
            _uiItem.SetEquipped(!bEquiped);
        }
    }
    
    /// <summary>
    /// Writes "cash / cost" into the diamond label, where cash is Cash + NonCash summed as ulong.
    /// For example, 300 + 50 against a cost of 120 shows "350 / 120" in green, and against a cost
    /// of 400 it shows red. The cost comes from the source item's template and upLevel. The label
    /// shows a white "/ 0" when either slot has no item, and a red "/ 0" when no inherit entry
    /// matches.
    /// </summary>
    public void UpdateDiamondTxt()   
    {        
        ulong _iCash = 0;
        if (Singleton<sdGlobalDatabase>.Instance.mainChar != null)
        {
            sdPlayerProperty _playerProp = (sdPlayerProperty)Singleton<sdGlobalDatabase>.Instance.mainChar.Property;
            _iCash = (ulong)_playerProp.Cash + (ulong)_playerProp.NonCash;
        }        
            
        sdGameItem _item = Singleton<sdGameItemMgr>.Instance.getItem(m_uuSrcDBID);
        if (null == _item && m_diamond)
        {
            m_diamond.GetComponentInChildren<UILabel>().text = "[ffffff]" + _iCash.ToString() + " / 0";
            return;
        }

        sdGameItem _item2 = Singleton<sdGameItemMgr>.Instance.getItem(m_uuDstDBID);
        if (null == _item2 && m_diamond)
        {
            m_diamond.GetComponentInChildren<UILabel>().text = "[ffffff]" + _iCash.ToString() + " / 0";
            return;
        }
        
        sdItemProperty _itemProperty = null;
        _itemProperty = sdConfDataMgr.Instance().GetItemById(_item.templateID);

        DivineEquipInheritItem _DivineEquipInheritItem = null;
        if (_itemProperty != null)
        {
            _DivineEquipInheritItem = sdConfDataMgr.Instance().GetDivineEquipInheritItem(_itemProperty, _item.upLevel);
        }

        if (_DivineEquipInheritItem != null)
        {
            if (m_diamond)
            {
                // The cost is converted to ulong through its string form, so the comparison with
                // cash is done in ulong.
                ulong ulConstCash = ulong.Parse(_DivineEquipInheritItem.iCostCash.ToString());
                if (_iCash < ulConstCash)
                {
                    m_diamond.GetComponentInChildren<UILabel>().text = "[ff0000]" + _iCash.ToString() + " / " + ulConstCash.ToString();
                }
                else
                {
                    m_diamond.GetComponentInChildren<UILabel>().text = "[00ff00]" + _iCash.ToString() + " / " + ulConstCash.ToString();
                }                
            }           
        }
        else if (m_diamond)
        {
            m_diamond.GetComponentInChildren<UILabel>().text = "[ff0000]" + _iCash.ToString() + " / 0";
        }      
    }

    /// <summary>
    /// A real ID is stored in the clicked slot, and m_iConfirmOfIcon is set to that slot number.
    /// ulong.MaxValue empties the clicked slot and resets m_iConfirmOfIcon to 0. When no slot was
    /// clicked, nothing changes, and the UI is not redrawn here.
    /// </summary>
    public void UpdateDBID(ulong uuDBID)
    {
        if (uuDBID == ulong.MaxValue)
        {
            if (0 != m_iClickOfIcon)
            {
                if (1 == m_iClickOfIcon)
                {
                    m_iConfirmOfIcon = 0;
                    m_uuSrcDBID = ulong.MaxValue;
                }
                if (2 == m_iClickOfIcon)
                {
                    m_iConfirmOfIcon = 0;
                    m_uuDstDBID = ulong.MaxValue;
                }
            }
        }
        else
        {
            if (0 != m_iClickOfIcon)
            {
                if (1 == m_iClickOfIcon)
                {
                    m_iConfirmOfIcon = 1;
                    m_uuSrcDBID = uuDBID;
                }
                if (2 == m_iClickOfIcon)
                {
                    m_iConfirmOfIcon = 2;
                    m_uuDstDBID = uuDBID;
                }
            }
        }
    }

    /// <summary>
    /// Empties the clicked slot and resets m_iConfirmOfIcon, whatever ID is passed; this has the
    /// same effect as UpdateDBID given ulong.MaxValue.
    /// </summary>
    public void CloseUpdateDBID(ulong uuDBID)
    {
        if (0 != m_iClickOfIcon)
        {
            if (1 == m_iClickOfIcon)
            {
                m_iConfirmOfIcon = 0;
                m_uuSrcDBID = ulong.MaxValue;
            }
            if (2 == m_iClickOfIcon)
            {
                m_iConfirmOfIcon = 0;
                m_uuDstDBID = ulong.MaxValue;
            }
        }
    }

    /// <summary>
    /// Levels and positions are set to 0 first, so an empty slot or an unknown item reads as 0. The
    /// upgrade levels are only overwritten when an item is found; otherwise they keep their
    /// previous values.
    /// </summary>
    public void ReflashTwoDivineEquipInfo()
    {
        iLevelOfLeftIcon = 0;
        iLevelOfRightIcon = 0;
        iPosOfLeftIcon = 0;
        iPosOfRightIcon = 0;

        if (m_uuSrcDBID != ulong.MaxValue)
        {
            sdGameItem _item = Singleton<sdGameItemMgr>.Instance.getItem(m_uuSrcDBID);

            if (_item != null)
            {
                sdItemProperty _itemProperty = sdConfDataMgr.Instance().GetItemById(_item.templateID);
                iLevelOfLeftIcon = _itemProperty.NeedLevel;
                iUpLevelOfLeftIcon = _item.upLevel;
                iPosOfLeftIcon = _item.equipPos;
            }
        }

        if (m_uuDstDBID != ulong.MaxValue)
        {
            sdGameItem _item = Singleton<sdGameItemMgr>.Instance.getItem(m_uuDstDBID);

            if (_item != null)
            {
                sdItemProperty _itemProperty = sdConfDataMgr.Instance().GetItemById(_item.templateID);
                iLevelOfRightIcon = _itemProperty.NeedLevel;
                iUpLevelOfRightIcon = _item.upLevel;
                iPosOfRightIcon = _item.equipPos;
            }
        }

    }   
    
    public void OnEquipInheritSuccess()
    {
        // When the effect object already has children, its sdEffectLoad component is switched off
        // before the object is cloned.
        if (equipInheritMergeEffect.transform.childCount != 0)
        {
            equipInheritMergeEffect.GetComponent<sdEffectLoad>().enabled = false;
        }

        GameObject _objEffect;

        // The clone is made before the original is activated, so it starts inactive with the same
        // parent, position, scale and name, ready to be the next effect played.
        _objEffect = Instantiate(equipInheritMergeEffect) as GameObject;

        _objEffect.transform.parent = equipInheritMergeEffect.transform.parent;
        _objEffect.transform.localPosition = equipInheritMergeEffect.transform.localPosition;
        _objEffect.transform.localScale = equipInheritMergeEffect.transform.localScale;
        _objEffect.name = equipInheritMergeEffect.name;

        m_bEffectFinish = false;
        // The finish callback goes on the object about to play, so OnEquipMergeEffectFinish runs
        // when that effect ends.
        equipInheritMergeEffect.AddComponent<sdEffectFinish>();
        equipInheritMergeEffect.GetComponent<sdEffectFinish>().onFinish.Add(new EventDelegate(OnEquipMergeEffectFinish));

        Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_1/gem_synthetic.wav", 1.0f, 0);

        equipInheritMergeEffect.SetActive(true);

        ResLoadParams Param = new ResLoadParams();

        // The played object becomes oldEffect for later destruction, and the untouched clone takes
        // over as equipInheritMergeEffect.
        oldEffect = equipInheritMergeEffect;       
        equipInheritMergeEffect = _objEffect;        
    }

    /// <summary>
    /// Only destroys oldEffect and calls CommonMemmory.ClearResource when a played effect is
    /// pending; m_bEffectFinish becomes true in either case.
    /// </summary>
    public void OnEquipMergeEffectFinish()
    {        
        if (oldEffect != null)
        {            
            Destroy(oldEffect);
            oldEffect = null;
            CommonMemmory.ClearResource();
        }        

        m_bEffectFinish = true;
    }
}
