/*
 * Window for advancing one divine equipment item. ActiveDivineEquipAdvancedWnd stores the calling
 * window and item id, clears both flags, caches the item's second random-property count, then
 * refreshes. The refresh fills the title, icon, battle value, twelve star slots for the upgrade
 * level, the protect marker, the cost labels for the next level, and the property panel. Costs
 * compare owned stones, protect spells and money with config values scaled by template factors,
 * shown red when short and green otherwise. OnAdvancedSuccess and OnAdvancedFail spawn a copy of
 * the success or failure effect and replace any earlier copy.
 */
using UnityEngine;

class sdUIDivineEquipAdvancedWnd : MonoBehaviour  
{
    public GameObject m_EquipInfoPnl;
    public GameObject m_EquipStars;
    public GameObject m_EquipIcon;
    public GameObject m_TitleName;
    public GameObject m_EquipZL;
    public GameObject m_BtnProtect;
    public GameObject m_CostStone;
    public GameObject m_CostGlod;
    public GameObject m_CostProtectSpell;

    //reflesh all star pic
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

    //equip propty
    public GameObject m_EquipPropPnl;
    public GameObject m_itempanel1;

    /// <summary>
    /// ulong.MaxValue means no item is shown; refresh and cost methods return early for it.
    /// </summary>
    public ulong m_uuDBID = ulong.MaxValue;

    public GameObject m_preWnd = null;

    /// <summary>
    /// Copy of the item's iRDNum2 taken on activation; it keeps its last value if the item cannot
    /// be found.
    /// </summary>
    public int m_iRdNum = 0;

    /// <summary>
    /// Static, so it is shared by every instance; activation resets it to false.
    /// </summary>
    public static bool bIsDivineEquipAdv = false;

    /// <summary>
    /// Flipped by SetProtected and shown by UpdateProtected; reset to false on each activation.
    /// </summary>
    public bool bIsEquipProtected = false;

    /// <summary>
    /// Effect templates; each play makes a copy under the same parent rather than showing the
    /// template itself.
    /// </summary>
    public GameObject divineEquipUpAnm;
    public GameObject divineEquipUpFailAnm;

    /// <summary>
    /// The single live effect copy; it is destroyed before a new one is made, so at most one
    /// exists.
    /// </summary>
    GameObject divineEquipUpAnmCopy = null;

    void Awake()
    {
  
    }

    void Start()
    {

    }

    void Update()
    {

    }


    void OnClick()
    {
    }

    /// <summary>
    /// Order matters: the id must be stored before GetRDNum and the refresh, because both read
    /// m_uuDBID.
    /// </summary>
    public void ActiveDivineEquipAdvancedWnd(GameObject obj, ulong uuDBID)
    {
        m_preWnd = obj;
        m_uuDBID = uuDBID;
        bIsDivineEquipAdv = false;

        bIsEquipProtected = false;
        GetRDNum();
        ReflashDivineEquipAdvancedUI();
    }

    #region reflash

    //整体刷新符灵进阶的界面
    public void ReflashDivineEquipAdvancedUI()
    {
        if (m_uuDBID == ulong.MaxValue)
        {
            return;
        }
        // Each panel is refreshed only if it is assigned.
        if (m_EquipInfoPnl)
        {
            ReflashDivineEquipAdvancedEquipInfoPnl();
        }
        if (m_EquipPropPnl)
        {
            ReflashDivineEquipAdvancedEquipPropPnl();
        }
    }

    //刷新左边装备info面板。
    public void ReflashDivineEquipAdvancedEquipInfoPnl()
    {
        // The item is looked up on every refresh so the window shows the current upLevel after an
        // advance.
        sdGameItem pickitem = Singleton<sdGameItemMgr>.Instance.getItem(m_uuDBID);
        if (pickitem == null)
        {
            return;
        }

        int iUpLevel = 0;
        int iQuility = 0;
        if (pickitem != null)
        {
            iUpLevel = pickitem.upLevel;
            iQuility = pickitem.quility;

            sdItemProperty itemProperty = null;
            itemProperty = sdConfDataMgr.Instance().GetItemById(pickitem.templateID);
            if (itemProperty != null)
            {
                // The title colour follows the template quality, not the item's own quility.
                string colorstr = sdConfDataMgr.Instance().GetColorTxtByAbility(itemProperty.Quility);
                if (m_TitleName)
                {
                    UILabel label = m_TitleName.GetComponent<UILabel>();
                    if (label)
                    {
                        // E.g. upLevel 0 shows only the name; upLevel 3 appends +3.
                        if (iUpLevel == 0)
                        {
                            label.text = colorstr + itemProperty.ShowName;
                        }
                        else
                        {
                            label.text = colorstr + itemProperty.ShowName + " +" + iUpLevel;
                        }
                    }
                }
                if (m_EquipIcon)
                {
                    //消耗和替换装备UI中需要使用，都是同样的流程 询问mgr当前的状态并传入到UI
                    sdUIDivineEquipIcon script = m_EquipIcon.GetComponent<sdUIDivineEquipIcon>();
                    script.SetInfo(m_uuDBID, 0);
                }
                if (m_EquipZL)
                {
                    int zlFromEquip = Singleton<sdGameItemMgr>.Instance.GetDivineEquipBattleValue(pickitem);
                    sdUIDivineEquipZlPnl script = m_EquipZL.GetComponent<sdUIDivineEquipZlPnl>();
                    script.SetNumber(zlFromEquip);
                }

                // Stars, the protect marker and costs are refreshed only when the template is
                // found.
                ReflashDivineEquipStarPic(iUpLevel);
                UpdateProtected();
                UpdateCostTxt();
            }
        }
    }

    public void ReflashDivineEquipAdvancedEquipPropPnl()
    {
        if (m_uuDBID == ulong.MaxValue)
        {
            // With no item the property panel is hidden.
            if (m_EquipPropPnl)
            {
                m_EquipPropPnl.SetActive(false);
            }
            return;
        }
        if (m_itempanel1)
        {
            sdUIDivineEquipPropPnl scripts = m_itempanel1.GetComponent<sdUIDivineEquipPropPnl>();
            scripts.CreatePropUI(m_uuDBID, true);

            // The list is rebuilt, so the scroll view is reset to its start.
            m_itempanel1.GetComponent<UIScrollView>().ResetPosition();
        }
    }

    public void GetRDNum()
    {
        if (m_uuDBID == ulong.MaxValue)
        {
            return;
        }
        sdGameItem pickitem = Singleton<sdGameItemMgr>.Instance.getItem(m_uuDBID);
        if (pickitem == null)
        {
            return;
        }
        m_iRdNum = pickitem.iRDNum2;
    }

    /// <summary>
    /// Marker visibility is set from the old flag before the flip, so afterwards it matches the new
    /// flag: false becomes true with the marker shown.
    /// </summary>
    public void SetProtected()
    {
        if (m_BtnProtect)
        {
            GameObject Icons = m_BtnProtect.transform.FindChild("DoProtect").gameObject;
            Icons.SetActive(!bIsEquipProtected);
            bIsEquipProtected = !bIsEquipProtected;
        }
    }

    /// <summary>
    /// Darkens all twelve stars, then lights the first iUpLevel; e.g. upLevel 5 lights star0 to
    /// star4. Levels above 12 light at most twelve, because GetStarById returns null past 11.
    /// </summary>
    public void ReflashDivineEquipStarPic(int iUpLevel)
    {
        SetAllStarPictureUnShow();
        for (int i = 0; i < iUpLevel; i++)
        {
            GameObject star = GetStarById(i);
            if (star != null)
            {
                star.transform.FindChild("lightstar").gameObject.SetActive(true);
            }
        }

    }

    public void SetAllStarPictureUnShow()
    {
        for (int i = 0; i < 12; i++)
        {
            GameObject star = GetStarById(i);
            if (star != null)
            {
                // The dark star stays active; lighting a star only turns its lightstar child on
                // alongside it.
                star.transform.FindChild("darkstar").gameObject.SetActive(true);
                star.transform.FindChild("lightstar").gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Shows the protect marker from the flag without changing it.
    /// </summary>
    public void UpdateProtected()
    {
        if (m_BtnProtect)
        {
            GameObject proStar = m_BtnProtect.transform.FindChild("DoProtect").gameObject;
            proStar.SetActive(bIsEquipProtected);
        }
    }

    //更新消耗和金钱
    public void UpdateCostTxt()
    {
        if (m_uuDBID == ulong.MaxValue)
        {
            return;
        }
        sdGameItem pickitem = Singleton<sdGameItemMgr>.Instance.getItem(m_uuDBID);
        if (pickitem == null)
        {
            return;
        }

        //玩家拥有的
        sdGameLevel mGameLevel = sdGameLevel.instance;
        ulong haveStone = 0;
        ulong haveProSpell = 0;
        ulong haveGlod = 0;
        // Money stays 0 when no main character exists, so the money label then shows red whenever
        // any money is needed.
        if (Singleton<sdGlobalDatabase>.Instance.mainChar != null)
        { 
            sdPlayerProperty pProp = (sdPlayerProperty)Singleton<sdGlobalDatabase>.Instance.mainChar.Property;
            haveGlod = pProp.NonMoney;
        }
        //玩家需要消耗的
        sdItemProperty itemProperty = null;
        itemProperty = sdConfDataMgr.Instance().GetItemById(pickitem.templateID);
        DivineEquipUpItem upInfo = null;
        if (itemProperty != null)
        {
            // Costs are read for the next level, upLevel + 1. A null row, e.g. when that level has
            // no config, sends every label to the red / 0 branch.
            upInfo = sdConfDataMgr.Instance().GetDivineEquipUpItem(itemProperty, pickitem.upLevel + 1);
        }

        // Counts are read only when hasItem finds the id, passed as a string; otherwise they stay
        // 0.
        if (Singleton<sdGameItemMgr>.Instance.hasItem(Singleton<sdDivineEquipMgr>.Instance.stoneId.ToString()))
        {
            haveStone = (ulong)Singleton<sdGameItemMgr>.Instance.GetItemCount((int)Singleton<sdDivineEquipMgr>.Instance.stoneId);
        }
        if (Singleton<sdGameItemMgr>.Instance.hasItem(Singleton<sdDivineEquipMgr>.Instance.advProtectSpellId.ToString()))
        {
            haveProSpell = (ulong)Singleton<sdGameItemMgr>.Instance.GetItemCount((int)Singleton<sdDivineEquipMgr>.Instance.advProtectSpellId);
        }

        if (upInfo != null)
        {
            if (m_CostProtectSpell)
            {
                // Need = config amount × template factor / 10000, multiplied in long and divided
                // as an integer; e.g. 3 × 5000 / 10000 = 1, with the 1.5 truncated.
                ulong needProSpell = (ulong)((long)upInfo.iUpUseProtects * itemProperty.IntExtra2) / 10000;
                // Red tag when the player holds less than needed, green otherwise; equal counts
                // show green.
                if (haveProSpell < needProSpell)
                {
                    m_CostProtectSpell.GetComponentInChildren<UILabel>().text = "[ff0000]" + haveProSpell.ToString() + " / " + needProSpell.ToString();
                }
                else
                {
                    m_CostProtectSpell.GetComponentInChildren<UILabel>().text = "[00ff00]" + haveProSpell.ToString() + " / " + needProSpell.ToString();
                }
            }

            if (m_CostStone)
            {
                // Same scaling with UpBaseExp; e.g. 20 × 15000 / 10000 = 30 stones.
                ulong needStone = (ulong)((long)upInfo.iUpUseStones * itemProperty.UpBaseExp) / 10000;
                if (haveStone < needStone)
                {
                    m_CostStone.GetComponentInChildren<UILabel>().text = "[ff0000]" + haveStone.ToString() + " / " + needStone.ToString();
                }
                else
                {
                    m_CostStone.GetComponentInChildren<UILabel>().text = "[00ff00]" + haveStone.ToString() + " / " + needStone.ToString();
                }
            }

            if (m_CostGlod)
            {
                // Same scaling with UpBaseMoney for the money cost.
                ulong needGlod = (ulong)((long)upInfo.iUpMoney * itemProperty.UpBaseMoney) / 10000;
                if (haveGlod < needGlod)
                {
                    m_CostGlod.GetComponentInChildren<UILabel>().text = "[ff0000]" + haveGlod.ToString() + " / " + needGlod.ToString();
                }
                else
                {
                    m_CostGlod.GetComponentInChildren<UILabel>().text = "[00ff00]" + haveGlod.ToString() + " / " + needGlod.ToString();
                }
            }

        }
        else
        {
            // Without a config row every label is red with a need of 0.
            if (m_CostProtectSpell)
            {                
                m_CostProtectSpell.GetComponentInChildren<UILabel>().text = "[ff0000]" + haveProSpell.ToString() + " / 0";
            }

            if (m_CostStone)
            {               
                m_CostStone.GetComponentInChildren<UILabel>().text = "[ff0000]" + haveStone.ToString() + " / 0";
            }

            if (m_CostGlod)
            {              
                m_CostGlod.GetComponentInChildren<UILabel>().text = "[ff0000]" + haveGlod.ToString() + " / 0";
            }
        }
    }

    /// <summary>
    /// Picks one of three prefixes by level: 3 or below, 4 to 7, or 8 and up. E.g. level 5 gives
    /// the second prefix followed by +5. Zero and negative levels fall in the first tier.
    /// </summary>
    public string GetUpNameByUpLevel(int iUpLevel)
    {
        string szResult = string.Empty ;
        if (iUpLevel <= 3)
        {
            szResult = "星辰" + " +" + iUpLevel.ToString(); 
        }
        else if (iUpLevel <= 7)
        {
            szResult = "皓月" + " +" + iUpLevel.ToString();
        }
        else
        {
            szResult = "赤陽" + " +" + iUpLevel.ToString();
        }
        return szResult;
    }
    #endregion

    /// <summary>
    /// Maps 0 to 11 onto star0 to star11; any other index gives null, which callers skip.
    /// </summary>
    public GameObject GetStarById(int index)
    {
        GameObject gameobj = null;
        switch (index)
        {
            case 0:
                gameobj = star0;
                break;

            case 1:
                gameobj = star1;
                break;

            case 2:
                gameobj = star2;
                break;

            case 3:
                gameobj = star3;
                break;

            case 4:
                gameobj = star4;
                break;

            case 5:
                gameobj = star5;
                break;

            case 6:
                gameobj = star6;
                break;

            case 7:
                gameobj = star7;
                break;

            case 8:
                gameobj = star8;
                break;
            case 9:
                gameobj = star9;
                break;
            case 10:
                gameobj = star10;
                break;
            case 11:
                gameobj = star11;
                break;
            default:
                gameobj = null;
                break;
        }
        return gameobj;
    }

    public void OnAdvancedSuccess()
    {
        OnPlayUpAnm();
    }

    public void OnAdvancedFail()
    {
        OnPlayFailAnm();
    }

    public void ClearAnm()
    {
        // CommonMemmory.ClearResource is called only when a copy was actually destroyed.
        if (divineEquipUpAnmCopy)
        {
            Destroy(divineEquipUpAnmCopy);
            CommonMemmory.ClearResource();
        }
        divineEquipUpAnmCopy = null;
    }

    public void OnPlayUpAnm()
    {
        // Clearing first keeps a single copy alive; the new copy goes under the template's parent
        // at a fixed local position and unit scale.
        ClearAnm();
        if (divineEquipUpAnm)
        {
            divineEquipUpAnmCopy = Instantiate(divineEquipUpAnm) as GameObject;
            divineEquipUpAnmCopy.transform.parent = divineEquipUpAnm.transform.parent.transform;
            divineEquipUpAnmCopy.transform.localPosition = new Vector3(-188.6f, 33.6f, 0.0f);
            divineEquipUpAnmCopy.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            divineEquipUpAnmCopy.SetActive(true);
        }
    }

    public void OnPlayFailAnm()
    {
        // Same teardown as ClearAnm, then the failure template is copied at its own offset and 0.9
        // scale.
        if (divineEquipUpAnmCopy)
        {
            Destroy(divineEquipUpAnmCopy);
            CommonMemmory.ClearResource();
        }
        divineEquipUpAnmCopy = null;

        if (divineEquipUpFailAnm)
        {
            divineEquipUpAnmCopy = Instantiate(divineEquipUpFailAnm) as GameObject;
            divineEquipUpAnmCopy.transform.parent = divineEquipUpFailAnm.transform.parent.transform;
            divineEquipUpAnmCopy.transform.localPosition = new Vector3(-189.8f, 81.5f, 0.0f);
            divineEquipUpAnmCopy.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            divineEquipUpAnmCopy.SetActive(true);
        }
    }

}
