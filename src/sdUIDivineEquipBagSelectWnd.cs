/*
 * A Unity window shows the divine equipment for one slot as a grid of icon cells, lets one item be
 * selected and shows that item's details in a right-hand panel. ActiveDivineEquipBagSelectWnd is
 * the entry point: it picks the slot and upgrade level, clears the selection, then refreshes the
 * tab buttons, the grid and the detail panel in that order. The grid asks sdGameItemMgr for two
 * item sets, with the query chosen by sdUIDivineEquipInheritWnd.m_iClickOfIcon. It fills cells
 * with the second set first, marked equipped, then the first set, then blank padding. Cells are
 * created on demand and kept in m_DivineEquipList for reuse across refreshes, and ulong.MaxValue
 * stands for "nothing selected" throughout.
 */
using UnityEngine;
using System.Collections;

public class sdUIDivineEquipBagSelectWnd : MonoBehaviour
{
    public GameObject		m_PropSinglePnl;
    public GameObject		m_DivineEquipBagItem = null;
    public GameObject		m_BagArrawBar = null;
    /// <summary>
    /// Instance id of the selected item. ulong.MaxValue means no selection, and SelectDivineEquip
    /// also treats 0 as no selection.
    /// </summary>
    public ulong			m_uuSelectDBID = ulong.MaxValue;

    public GameObject		m_BtnSelectConfirm;
    public GameObject		Women;
    public GameObject		m_DivineEquipNum;
    public GameObject		m_PreWnd = null;
    /// <summary>
    /// Slot value from headerprotoFields. RefalshRadioButton derives m_iTabIndex (0 to 5) from it,
    /// and m_upLevel is the level passed to the item manager queries.
    /// </summary>
    public int				m_iEquipPos;
    public int				m_iTabIndex = 0;
    public int				m_upLevel = 0;
    public GameObject		sqzl;
    public GameObject		proppanel;
    public GameObject		txtName;
    public GameObject		txtCz;
    public GameObject		txtDesc;
    private bool            isChooseNew = false;
    /// <summary>
    /// Grid cells keyed by creation index 0..n-1, with sdUIDivineEquipIcon values. Cells are only
    /// ever added, so the count never shrinks between refreshes.
    /// </summary>
    private Hashtable	m_DivineEquipList = new Hashtable();

    public void ActiveDivineEquipBagSelectWnd(GameObject PreWnd, ulong uuDBID)
    {
        m_PreWnd = PreWnd;
		
		isChooseNew = false;
		
        // With no item given, the weapon slot and level 0 are used. Otherwise slot and level are
        // copied only when both the item and its config entry are found, and the previous values
        // stay in place if either is missing.
        if(uuDBID == ulong.MaxValue)
        {
            m_iTabIndex = 0;
            m_upLevel = 0;
            m_iEquipPos = (int)headerprotoFields.HEADERPROTO_DIVINE_EQUIP_WEAPON;
        }
        else
        {
            sdGameItem item = Singleton<sdGameItemMgr>.Instance.getItem(uuDBID);
            if(item != null)
            {
                sdItemProperty itemPro = null; 
                itemPro = sdConfDataMgr.Instance().GetItemById(item.templateID);

                if (itemPro != null)
                {
                    m_iEquipPos = item.equipPos;
                    m_upLevel = item.upLevel;
                }
            }
        }

        // Clearing the selection before the refreshes means no cell is highlighted and the right
        // side shows the Women object instead of the property panel.
        m_uuSelectDBID = ulong.MaxValue;
        // The order matters: this call sets m_iTabIndex, which ReflashDivineEquipList turns back
        // into a slot for its queries.
        RefalshRadioButton();
        ReflashDivineEquipList();
        ReflashRightPropUI();
     }

    public void RefalshRadioButton()
    {
        sdRadioButton[] radioBtns = base.gameObject.GetComponentsInChildren<sdRadioButton>();
		
	    // A slot not covered by the mapping gives -1, and then no button is activated. The button
	    // names below follow the same 0 to 5 order as TransformPosInHeaderproto.
	    m_iTabIndex = TransformHeaderprotoToIndex(m_iEquipPos);
	
        foreach (sdRadioButton radioBtn in radioBtns)
		{
			if (radioBtn.gameObject.name == "RbSWq" && m_iTabIndex == 0)
            {
                radioBtn.Active(true);
                Singleton<sdUICharacter>.Instance.ActiceRadioBtn(radioBtn);
            }
            else if (radioBtn.gameObject.name == "RbSSq" && m_iTabIndex == 1)
            {
                radioBtn.Active(true);
                Singleton<sdUICharacter>.Instance.ActiceRadioBtn(radioBtn);
            }
            else if (radioBtn.gameObject.name == "RbSDz" && m_iTabIndex == 2)
            {
                radioBtn.Active(true);
                Singleton<sdUICharacter>.Instance.ActiceRadioBtn(radioBtn);
            }
            else if (radioBtn.gameObject.name == "RbSZh" && m_iTabIndex == 3)
            {
                radioBtn.Active(true);
                Singleton<sdUICharacter>.Instance.ActiceRadioBtn(radioBtn);
            }
            else if (radioBtn.gameObject.name == "RbSHs" && m_iTabIndex == 4)
            {
                radioBtn.Active(true);
                Singleton<sdUICharacter>.Instance.ActiceRadioBtn(radioBtn);
            }
            else if (radioBtn.gameObject.name == "RbSKy" && m_iTabIndex == 5)
            {
                radioBtn.Active(true);
                Singleton<sdUICharacter>.Instance.ActiceRadioBtn(radioBtn);
            }
		}
		
    }

    public void ReflashDivineEquipList()
    {
        if(m_DivineEquipBagItem == null)
        {
            return;
        }

        // 分开
        Hashtable divineEquips = null;
        Hashtable inheritdivineEquips = null;
        // Mode 1 queries by upgrade level and mode 2 queries the lower-level variant. In both
        // modes the first argument 1 fills divineEquips and 2 fills inheritdivineEquips, using the
        // slot of the current tab.
        if(sdUIDivineEquipInheritWnd.m_iClickOfIcon == 1)
        {
	        int pos = TransformPosInHeaderproto(m_iTabIndex);
	        divineEquips = Singleton<sdGameItemMgr>.Instance.GetDivineEquipItemsByUpLevel(1, pos, m_upLevel);
	        inheritdivineEquips = Singleton<sdGameItemMgr>.Instance.GetDivineEquipItemsByUpLevel(2, pos, m_upLevel);
        }
        else if(sdUIDivineEquipInheritWnd.m_iClickOfIcon == 2)
        {
	        int pos = TransformPosInHeaderproto(m_iTabIndex);
	        divineEquips = Singleton<sdGameItemMgr>.Instance.GetDivineEquipItemsLowUpLevel(1, pos, m_upLevel);
	        inheritdivineEquips = Singleton<sdGameItemMgr>.Instance.GetDivineEquipItemsLowUpLevel(2, pos, m_upLevel);
        }

        // The grid shows at least 20 cells, and above that it rounds up to a full row of 4. For
        // example, 7 items give 13 padding cells and 20 in all; 23 items give n = 3, one padding
        // cell and 24 in all; 24 items need no padding.
        int showcount = inheritdivineEquips.Count + divineEquips.Count;
        int addcount = 0;

        if(showcount < 20)
        {
            addcount = 20 - showcount;
            showcount = 20;
        }
        else
        {
            int n = showcount % 4;
            if (n > 0)
            {
                addcount = 4 - n;
            }

            showcount += addcount;
        }

        int AllDivineEquipcount = m_DivineEquipList.Count;
        // Only the missing cells are created. Cells left over from an earlier, larger list are
        // kept and blanked further down.
        if (showcount > AllDivineEquipcount)
        {
            int createcount = showcount - AllDivineEquipcount; 
            for (int i = 0; i < createcount; i++)
            {
                GameObject divineEquipItem = Instantiate(m_DivineEquipBagItem) as GameObject;
                divineEquipItem.name = "EquipBagSelectItem" + AllDivineEquipcount.ToString();
                divineEquipItem.GetComponent<sdUIDivineEquipIcon>().m_iIndex = AllDivineEquipcount;
                divineEquipItem.transform.parent = m_DivineEquipBagItem.transform.parent;
                divineEquipItem.transform.localPosition = m_DivineEquipBagItem.transform.localPosition;
                divineEquipItem.transform.localScale = m_DivineEquipBagItem.transform.localScale;

                Vector3 localPos = divineEquipItem.transform.localPosition;
                // Cells are laid out in 4 columns, 131 units apart on x and 115 units per row
                // downward from the template's position. For example, index 6 sits in row 1,
                // column 2, at x + 262 and y - 115.
                localPos.y = localPos.y - 115 * (AllDivineEquipcount / 4);
                int z = (AllDivineEquipcount % 4) * 131;
                localPos.x = localPos.x + z;
                divineEquipItem.transform.localPosition = localPos;
                // The key is the count before adding, which equals AllDivineEquipcount, so keys
                // stay contiguous from 0.
                m_DivineEquipList.Add(m_DivineEquipList.Count, divineEquipItem.GetComponent<sdUIDivineEquipIcon>());
                AllDivineEquipcount++;
            }
        }

        // The SortedList copy walks the cells in key order, which is grid order. One enumerator is
        // shared by the loops below, so each loop continues from the cell where the previous one
        // stopped.
        System.Collections.IDictionaryEnumerator dicEnu = new SortedList(m_DivineEquipList).GetEnumerator();

        System.Collections.ArrayList al = new System.Collections.ArrayList(inheritdivineEquips.Values);
        if(al != null)
        {
            al.Sort(new DivineEquipBagSort());


            foreach (sdGameItem divineEquip in al)
            {
                dicEnu.MoveNext();
                if (dicEnu == null)
                {
                    break;
                }

                sdUIDivineEquipIcon divineEquipIcon = (sdUIDivineEquipIcon)dicEnu.Value;
                divineEquipIcon.SetInfo(divineEquip.instanceID, (int)emUIDivineEquipIconState.SELECT);
                // A cell is highlighted only if it holds the currently selected id. Directly after
                // activation the selection is MaxValue, so no cell is highlighted.
                if(divineEquip.instanceID == m_uuSelectDBID && m_uuSelectDBID != ulong.MaxValue && m_uuSelectDBID != 0)
                {                    
                    divineEquipIcon.SetSelected(true);
                }
                else
                {
                    divineEquipIcon.SetSelected(false);
                }
                // Items from the second query are flagged as equipped both in the field and in the
                // icon's display.
                divineEquipIcon.m_bEquipped = true;

                divineEquipIcon.SetEquipped(true);
            }
        }
		
		ArrayList inheral = new ArrayList(divineEquips.Values);
        if(inheral != null)
        {
            inheral.Sort(new DivineEquipBagSort());


            foreach (sdGameItem Inheritdivineequip in inheral)
            {
                dicEnu.MoveNext();
                if (dicEnu == null)
                {
                    break;
                }

                sdUIDivineEquipIcon divineEquipIcon = (sdUIDivineEquipIcon)dicEnu.Value;
                divineEquipIcon.SetInfo(Inheritdivineequip.instanceID, (int)emUIDivineEquipIconState.SELECT);
                if(Inheritdivineequip.instanceID == m_uuSelectDBID && m_uuSelectDBID != ulong.MaxValue && m_uuSelectDBID != 0)
                {                    
                    divineEquipIcon.SetSelected(true);
                }
                else
                {
                    divineEquipIcon.SetSelected(false);
                }
                // Items from the first query are shown as not equipped; these fill the cells right
                // after the equipped ones.
                divineEquipIcon.m_bEquipped = false;

                divineEquipIcon.SetEquipped(false);
            }
        }

        // 补空
        for (int i = 0; i < addcount; i++)
        {
            dicEnu.MoveNext();
            if (dicEnu == null)
            {
                break;
            }

            // Padding cells up to showcount get no item but keep the SELECT state, unlike surplus
            // cells, which get NONE.
            sdUIDivineEquipIcon divineEquipIcon = (sdUIDivineEquipIcon)dicEnu.Value;
            divineEquipIcon.SetInfo(ulong.MaxValue, (int)emUIDivineEquipIconState.SELECT);
            divineEquipIcon.SetSelected(false);
        }

        //没有到的位置的过滤掉
        while (dicEnu.MoveNext())
        {
            if (dicEnu != null)
            {
                // Cells beyond showcount, left from a longer earlier list, are set to NONE with no
                // item.
                sdUIDivineEquipIcon divineEquipIcon = dicEnu.Value as sdUIDivineEquipIcon;
                divineEquipIcon.SetInfo(ulong.MaxValue, (int)emUIDivineEquipIconState.NONE);
                divineEquipIcon.SetSelected(false);
            }
        }

        // The scroll view that holds the cells is reset once their contents have changed.
        m_DivineEquipBagItem.transform.parent.gameObject.GetComponent<UIScrollView>().ResetPosition();

        // 刷新箭头框
        GameObject[] objs = new GameObject[showcount];
        // A fresh enumerator collects the first showcount cells in grid order for the arrow bar.
        // The creation step above guarantees that at least that many cells exist.
        dicEnu = new SortedList(m_DivineEquipList).GetEnumerator();
        for(int i = 0; i < showcount; i++)
        {
            dicEnu.MoveNext();
            objs[i] = (dicEnu.Value as sdUIDivineEquipIcon).gameObject;
        }


        if (m_BagArrawBar)
        {
            m_BagArrawBar.GetComponent<sdArrowBar>().SetItems(objs);
        }
    }

    /// <summary>
    /// Only the highlights are cleared; m_uuSelectDBID keeps its value.
    /// </summary>
    public void SetAllBagIconUnSelected()
    {
        System.Collections.IDictionaryEnumerator dicEnu = m_DivineEquipList.GetEnumerator();

        while (dicEnu.MoveNext())
        {
            if (dicEnu != null)
            {
                sdUIDivineEquipIcon icon = dicEnu.Value as sdUIDivineEquipIcon;
                icon.SetSelected(false);
            }
        }
    }

    //有选择 刷新右边的信息
    public void ReflashRightPropUI()
    {
        // With no selection the property panel is hidden and Women is shown instead. With a
        // selection, Women is hidden and the name, the sqzl score and the property list are filled
        // before the panel is shown.
        if(m_uuSelectDBID == ulong.MaxValue)
        {
            if(m_PropSinglePnl)
            {
                m_PropSinglePnl.SetActive(false);
            }

            if(Women)
            {
                Women.SetActive(true);
            }

            return;
        }


        if (m_uuSelectDBID != ulong.MaxValue)
        {
            if (Women)
            {
                Women.SetActive(false);
            }

            if (m_PropSinglePnl)
            {

                sdGameItem divineEquip = Singleton<sdGameItemMgr>.Instance.getItem(m_uuSelectDBID);
                if (divineEquip != null)
                {
                    sdItemProperty itemPro = null;
                    itemPro = sdConfDataMgr.Instance().GetItemById(divineEquip.templateID);
                    if (itemPro != null)
                    {
                        // false leaves the equipped marker off the name line.
                        SetDivineEquipName(divineEquip, false);
                    }
                }

                if (sqzl)
                {
                    // The score shown in sqzl comes from the item manager's battle value for the
                    // selected item.
                    int score = Singleton<sdGameItemMgr>.Instance.GetDivineEquipBattleValue(divineEquip);
                    sqzl.GetComponent<sdUIDivineEquipZlPnl>().SetNumber(score);
                }
                
                // 属性信息
                if (proppanel)
                {
                    proppanel.GetComponent<sdUIDivineEquipPropPnl>().CreatePropUI(m_uuSelectDBID, true);
                    proppanel.GetComponent<UIScrollView>().ResetPosition();
                }

                m_PropSinglePnl.SetActive(true);
            }
        }
    }

    #region 选中设置
    //选中装备
    public void SelectDivineEquip(ulong uuDBID)
    {
        // Both 0 and MaxValue clear every highlight and store MaxValue. Any other id highlights
        // the cells whose m_uuDBID matches it. The right panel is not refreshed here, so a caller
        // must call ReflashRightPropUI afterwards to update it.
        if (uuDBID == ulong.MaxValue || uuDBID == 0)
        {
            System.Collections.IDictionaryEnumerator dicEnu = m_DivineEquipList.GetEnumerator();
            while (dicEnu.MoveNext())
            {
                if (dicEnu != null)
                {
                    sdUIDivineEquipIcon icon = dicEnu.Value as sdUIDivineEquipIcon;
                    icon.SetSelected(false);
                }
            }
            m_uuSelectDBID = ulong.MaxValue;
        }
        else
        {
            System.Collections.IDictionaryEnumerator dicEnu = m_DivineEquipList.GetEnumerator();
            while (dicEnu.MoveNext())
            {
                if (dicEnu != null)
                {
                    sdUIDivineEquipIcon icon = dicEnu.Value as sdUIDivineEquipIcon;
                    if (icon.m_uuDBID != ulong.MaxValue && icon.m_uuDBID == uuDBID)
                    {
                        icon.SetSelected(true);
                    }
                    else
                    {
                        icon.SetSelected(false);
                    }
                }

            }
            m_uuSelectDBID = uuDBID;
        }
    }

    #endregion 

    #region 装备名颜色设置
    /// <summary>
    /// txtName is hidden first, so it stays hidden when the item or its config entry is missing.
    /// </summary>
    public void SetDivineEquipName(sdGameItem equipitem,bool bEquip)
	{
		if (txtName)
		{
			txtName.SetActive(false);
		}
		
        if(equipitem == null)
        {
            return;
        }

        sdItemProperty itemPro = null;
        itemPro = sdConfDataMgr.Instance().GetItemById(equipitem.templateID);

        if (itemPro != null)
        {
			string color;
            // The colour prefix depends on the config quality and is placed before the name text
            // of the label.
            color = sdConfDataMgr.Instance().GetColorTxtByAbility(itemPro.Quility);

            string itemname = string.Empty;
            if (txtName != null)
            {
                // The upgrade level is appended only when it is positive. For example, upLevel 3
                // gives the coloured name followed by "  +3", while level 0 shows the name alone.
                // bEquip adds a white-tagged suffix in either case.
                if (equipitem.upLevel > 0)
                {
                    itemname = color + itemPro.ShowName + "  +" + equipitem.upLevel.ToString();
                    if (bEquip == true)
                    {
                        itemname = itemname + " [ffffff][已裝備]";
                    }
                    txtName.GetComponent<UILabel>().text = itemname;
                }
                else
                {
                    itemname = color + itemPro.ShowName;
                    if (bEquip == true)
                    {
                        itemname = itemname + " [ffffff][已裝備]";
                    }
                    txtName.GetComponent<UILabel>().text = itemname;
                }

                txtName.SetActive(true);
            }
           
            if (txtCz)
            {
                // txtCz shows the config's NeedLevel after a fixed prefix.
                txtCz.GetComponent<UILabel>().text = "等級:" + itemPro.NeedLevel.ToString();
            }

		    if(txtDesc) 
		    {
		        txtDesc.GetComponent<UILabel>().text = itemPro.Description;		    
		    } 
        }
    }



    #endregion

    #region 辅助扩展接口
    //自动扩展转换
    public int TransformPosInHeaderproto(int index)
    {
        // Maps tab index 0 to 5 to a slot value and returns -1 for any other index. It must stay
        // the exact inverse of TransformHeaderprotoToIndex and match the radio button order in
        // RefalshRadioButton.
        int pos = -1;
        if (index == 0)
        {
            pos = (int)headerprotoFields.HEADERPROTO_DIVINE_EQUIP_WEAPON;
        }
        else if (index == 1)
        {
            pos = (int)headerprotoFields.HEADERPROTO_DIVINE_EQUIP_ARMOR;
        }
        else if (index == 2)
        {
            pos = (int)headerprotoFields.HEADERPROTO_DIVINE_EQUIP_HELMET;
        }
        else if (index == 3)
        {
            pos = (int)headerprotoFields.HEADERPROTO_DIVINE_EQUIP_SWITFNESS;
        }
        else if (index == 4)
        {
            pos = (int)headerprotoFields.HEADERPROTO_DIVINE_EQUIP_SHOES;
        }
        else if (index == 5)
        {
            pos = (int)headerprotoFields.HEADERPROTO_DIVINE_EQUIP_KYUME;
        }
        return pos;
    }

    /// <summary>
    /// The inverse of TransformPosInHeaderproto; any slot value outside the six gives -1.
    /// </summary>
    public int TransformHeaderprotoToIndex(int pos)
    {
        int index = -1;
        if (pos == (int)headerprotoFields.HEADERPROTO_DIVINE_EQUIP_WEAPON)
        {
            index = 0;
        }
        else if (pos == (int)headerprotoFields.HEADERPROTO_DIVINE_EQUIP_ARMOR)
        {
            index = 1;
        }
        else if (pos == (int)headerprotoFields.HEADERPROTO_DIVINE_EQUIP_HELMET)
        {
            index = 2;
        }
        else if (pos == (int)headerprotoFields.HEADERPROTO_DIVINE_EQUIP_SWITFNESS)
        {
            index = 3;
        }
        else if (pos == (int)headerprotoFields.HEADERPROTO_DIVINE_EQUIP_SHOES)
        {
            index = 4;
        }
        else if (pos == (int)headerprotoFields.HEADERPROTO_DIVINE_EQUIP_KYUME)
        {
            index = 5;
        }
        return index;
    }

    #endregion

    /// <summary>
    /// Returns true only when tab 0 is active and the manager finds at least one type-1 item in the
    /// same slot at the next upgrade level. For example, an item at upLevel 2 queries level 3.
    /// MaxValue, a missing item, a missing config entry or any other tab gives false.
    /// </summary>
    public bool CheckEquipForInherit(ulong uuDBID)    //检查当前选择的装备是否可吸纳（是否可强化强化）
    {
        if (uuDBID == ulong.MaxValue)
        {
            return false;
        }
        
        sdGameItem divineEquip = Singleton<sdGameItemMgr>.Instance.getItem(uuDBID);  //找到item

        if (divineEquip != null)
        {
            sdItemProperty itemPro = null;
            itemPro = sdConfDataMgr.Instance().GetItemById(divineEquip.templateID);  //通过id找到装备

            if (itemPro != null)
            {
                int Pos = divineEquip.equipPos;								//部位
                int level = divineEquip.upLevel + 1;   //强化等级
                
                Hashtable	divineEquips = null;
                if (m_iTabIndex == 0)
                {
                    divineEquips = Singleton<sdGameItemMgr>.Instance.GetDivineEquipItemsByUpLevel(1, Pos, level);

                    if (divineEquips != null)
                    {
                        if (divineEquips.Count > 0)
                        {
                            return true;
                        }
                    }
                }
            }
        }

        return false;
    }
}
/// <summary>
/// Orders items by quality high to low, then slot value low to high, then upgrade level high to
/// low, then score high to low. It returns 0 only when all four are equal, so quality 5 comes
/// before 4, and at equal quality slot 1 comes before slot 3.
/// </summary>
public class DivineEquipBagSort : IComparer  
{  
    public int Compare(object item1, object item2)  
    {  
        sdGameItem divineEquip1 = item1 as sdGameItem;
        sdGameItem divineEquip2 = item2 as sdGameItem;
        
        // 品阶
        if (divineEquip2.quility > divineEquip1.quility)
        {
           return 1;
        }
        else if (divineEquip2.quility < divineEquip1.quility)
        {
           return -1;
        }
        
        // 部位
        if (divineEquip2.equipPos < divineEquip1.equipPos)
        {
           return 1;
        }
        else if (divineEquip2.equipPos > divineEquip1.equipPos)
        {
           return -1;
        }
        
        // 强化
        if (divineEquip2.upLevel > divineEquip1.upLevel)
        {
           return 1;
        }
        else if (divineEquip2.upLevel < divineEquip1.upLevel)
        {
           return -1;
        }
        
        // 评分
        if (divineEquip2.score > divineEquip1.score)
        {
           return 1;
        }
        else if (divineEquip2.score < divineEquip1.score)
        {
           return -1;
        }
        
        return 0;
    }  
} 
