/*
 * Builds the pet equipment picker. It pulls the bag items that match one pet, slot and level from
 * the pet manager, sorts them with petEquipBagSort, and shows them in a grid of reused icon
 * clones. The first sorted item becomes m_GamePetItemSelect, which the single property card, the
 * comparison panel and the slide-in tween then read. That is why ActivePetEquipWnd runs these
 * steps in that order. Icon slots are only ever added, keyed by creation index, and surplus ones
 * are blanked rather than destroyed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

//裝備列表
/// <summary>
/// 寵物裝備排序用比較器
/// </summary>
public class petEquipBagSort : IComparer
{
    /// <summary>
    /// Orders by iCharacter ascending, then GetAtkDmg descending, quility descending and templateID
    /// ascending; a positive result places item1 after item2. For example, two items with equal
    /// iCharacter and attack 30 versus 50 sort with the 50 one first.
    /// </summary>
    public int Compare(object item1, object item2)
    {
        sdGamePetItem c1 = item1 as sdGamePetItem;
        sdGamePetItem c2 = item2 as sdGamePetItem;

        if (c2.iCharacter < c1.iCharacter)
        {
            return 1;
        }
        if (c2.iCharacter > c1.iCharacter)
        {
            return -1;
        }
        if (c2.GetAtkDmg() > c1.GetAtkDmg())
        {
            return 1;
        }
        if (c2.GetAtkDmg() < c1.GetAtkDmg())
        {
            return -1;
        }

        if (c2.quility > c1.quility)
        {
            return 1;
        }
        if (c2.quility < c1.quility)
        {
            return -1;
        }

        if (c2.templateID < c1.templateID)
        {
            return 1;
        }
        if (c2.templateID > c1.templateID)
        {
            return -1;
        }

        return 0;
    }

}

/// <summary>
/// 寵物裝備選擇界面
/// </summary>
public class sdUIPetEquipWnd : MonoBehaviour
{
    public int m_iPetID;
    public int m_iEquipPos;
    /// <summary>
    /// Kept only to pass to getPetEquipByPos when listing.
    /// </summary>
    private int m_iPetLevel;

    public sdGamePetItem m_GamePetItemSelect;   //選中的裝備

    public GameObject m_equipItem;
    /// <summary>
    /// Maps a slot index (0, 1, 2, ...) to its sdUIPetEquipIcon. It grows when a larger list needs
    /// more slots and is never shrunk.
    /// </summary>
    private Hashtable petEquipList = new Hashtable();

    public GameObject m_ArrawBar;

    public GameObject m_PropSinglePnl;
    public GameObject m_PropComparePnl;

    void Awake()
    {
        
    }

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// 按鈕點擊
    /// </summary>
    void OnClick()
    {
        
    }

    /// <summary>
    /// 窗口激活
    /// </summary>
    /// <param name="PreWnd"></param>
    public void ActivePetEquipWnd(GameObject PreWnd, int iPetID, int iEquipPos, int iPetLevel)
    {
        m_iPetID = iPetID;
        m_iEquipPos = iEquipPos;
        m_iPetLevel = iPetLevel;

        // This sdPetMsg flag is cleared on every activation, before the list is rebuilt.
        sdPetMsg.bPetEquiped = false;
        
        //刷新裝備列表
        ReflashPetEquipList();

        //刷新選中的裝備屬性
        ReflashSelectEquipProp();

        //刷新對照的屬性面板
        ReflashPropComparePnl();

        //開始滑動裝備屬性對比面板
        OnPlayPropComparePnlMoveAnm();
    }

    /// <summary>
    /// 刷新背包裝備列表
    /// </summary>
    public void ReflashPetEquipList()
    {
        if (m_equipItem == null)
        {
            return;
        }
        //列出背包中所有可用裝備
        Hashtable ht = Singleton<sdNewPetMgr>.Instance.getPetEquipByPos(m_iEquipPos, m_iPetID,m_iPetLevel);
        // The slot count is at least 16 and is otherwise rounded up to a full row of 4; shang is
        // the number of blank slots after the items. For example, 5 items give 11 blanks and 16
        // slots, 18 items give 2 blanks and 20 slots, and 20 items give 0 blanks.
        int total = ht.Count;
        int shang = 0;
        if (total < 16)
        {
            shang = 16 - ht.Count;
            total = 16;
        }
        else
        {
            int yu = total % 4;
            if (yu > 0)
            {
                shang = 4 - yu;
            }
            total += shang;
        }

        int countNow = petEquipList.Count;

        // Only the missing slots are cloned; clones left from a larger earlier list stay.
        if (total > countNow)
        {
            int addCount = total - countNow;

            for (int i = 0; i < addCount; i++)
            {
                GameObject cloneparent = UnityEngine.Object.Instantiate(m_equipItem) as GameObject;
                cloneparent.name = "PetEquipItem" + countNow.ToString();
                cloneparent.transform.parent = m_equipItem.transform.parent;
                cloneparent.transform.localPosition = m_equipItem.transform.localPosition;
                cloneparent.transform.localScale = m_equipItem.transform.localScale;

                // Grid placement is measured from the template's position: column = index % 4,
                // stepping 110 right, and row = index / 4, stepping 115 down. For example, index 5
                // sits at +110, -115.
                Vector3 pos = cloneparent.transform.localPosition;
                pos.y -= 115 * (countNow / 4);
                int xc = (countNow % 4)*110;
                pos.x += xc;
                cloneparent.transform.localPosition = pos;

                petEquipList.Add(
                    petEquipList.Count,
                    cloneparent.GetComponent<sdUIPetEquipIcon>()
                    );

                countNow++;
            }
        }

        int i_selected = 0;
        m_GamePetItemSelect = null;

        //重新列出物品項
        IDictionaryEnumerator ie = new SortedList(petEquipList).GetEnumerator();
        ArrayList sortList = new ArrayList(ht.Values);

        if (sortList != null)
        {
            sortList.Sort(new petEquipBagSort());

            foreach (sdGamePetItem v3 in sortList)
            {
                if (ie.MoveNext() == false)
                {
                    break;
                }

                sdUIPetEquipIcon iconCtrl = (sdUIPetEquipIcon)ie.Value;
                iconCtrl.ReflashPetEquipIcon2(v3, true);

                // Only the first sorted item is selected; with no items, m_GamePetItemSelect stays
                // null.
                if (i_selected == 0)
                {
                    iconCtrl.SetSelect(true);
                    m_GamePetItemSelect = v3;
                }
                else
                {
                    iconCtrl.SetSelect(false);
                }

                i_selected++;
            }
        }

        // Padding slots get a null item with true. Slots beyond total, left from an earlier larger
        // list, get null with false in the loop after this one.
        for (int i = 0; i < shang; i++)
        {
            if (ie.MoveNext() == false)
            {
                break;
            }

            sdUIPetEquipIcon iconCtrl = (sdUIPetEquipIcon)ie.Value;
            iconCtrl.ReflashPetEquipIcon2(null, true);
            iconCtrl.SetSelect(false);
        }

        while (ie.MoveNext())
        {
            if (ie != null)
            {
                sdUIPetEquipIcon iconCtrl = ie.Value as sdUIPetEquipIcon;
                iconCtrl.ReflashPetEquipIcon2(null, false);
                iconCtrl.SetSelect(false);
            }
        }

        m_equipItem.transform.parent.gameObject.GetComponent<UIScrollView>().ResetPosition();

        // The arrow bar receives exactly the first total slots in grid order, and it is hidden
        // when everything fits in 16 slots.
        GameObject[] gameObjs = new GameObject[total];
        ie = new SortedList(petEquipList).GetEnumerator();
        for (int i = 0; i < total; i++)
        {
            if (ie.MoveNext() == false)
            {
                break;
            }
            gameObjs[i] = (ie.Value as sdUIPetEquipIcon).gameObject;
        }
        if (m_ArrawBar)
        {
            m_ArrawBar.GetComponent<sdArrowBar>().SetItems(gameObjs);
        }

        if (m_ArrawBar && total <= 16)
        {
            m_ArrawBar.SetActive(false);
        }
        else if (m_ArrawBar)
        {
            m_ArrawBar.SetActive(true);
        }
    }

    /// <summary>
    /// 所有物品欄未選中
    /// </summary>
    public void SetAllIconUnSelected()
    {
        // Plain Hashtable order is enough here, since every slot gets the same value.
        IDictionaryEnumerator ie = petEquipList.GetEnumerator();

        while (ie.MoveNext())
        {
            if (ie != null)
            {
                sdUIPetEquipIcon iconCtrl = ie.Value as sdUIPetEquipIcon;
                iconCtrl.SetSelect(false);
            }
        }

    }

    /// <summary>
    /// 刷新選中的裝備屬性
    /// </summary>
    public void ReflashSelectEquipProp()
    {
        if (m_PropSinglePnl != null)
        {
            sdUIPetEquipProp tmpCtrl = m_PropSinglePnl.GetComponent<sdUIPetEquipProp>();
            if (tmpCtrl != null)
            {
                // Passes the current selection, so a null selection clears the card.
                tmpCtrl.ReflashPetEquipProp2(m_GamePetItemSelect);
            }
        }
    }

    /// <summary>
    /// 刷新對照的屬性面板
    /// </summary>
    public void ReflashPropComparePnl()
    {
        if (m_PropComparePnl != null)
        {
            sdUIPetEquipCmpPropPnl tmpCtrl = m_PropComparePnl.GetComponent<sdUIPetEquipCmpPropPnl>();
            if (tmpCtrl != null)
            {
                // The equip slot and the selection go to the comparison panel; a null selection is
                // passed through as is.
                tmpCtrl.CreatePropUI(m_iEquipPos, m_GamePetItemSelect);   
            }
        }
    }

    /// <summary>
    /// 開始滑動裝備屬性對比面板
    /// </summary>
    public void OnPlayPropComparePnlMoveAnm()
    {
        if (m_PropComparePnl != null)
        {
            // The panel is snapped to x 800, then tweened to 490 only when something is selected.
            // Duration scales with distance: 310 * 0.0014 is about 0.43 s. With no selection the
            // distance and duration are 0, so the panel stays at 800.
            Vector3 startPos = new Vector3(800, 16, 0);
            m_PropComparePnl.transform.localPosition = startPos;

            Vector3 fromPos = new Vector3(800, 16, 0);
            Vector3 toPos = new Vector3(800, 16, 0);
            if (m_GamePetItemSelect != null)
            {
                toPos = new Vector3(490, 16, 0);
            }

            TweenPosition tmpComp = m_PropComparePnl.GetComponent<TweenPosition>();
            if (tmpComp != null)
            {
                tmpComp.from = fromPos;
                tmpComp.to = toPos;
                tmpComp.delay = 0.0f;
                tmpComp.duration = Mathf.Abs(toPos.x - fromPos.x) * 0.0014f;
                tmpComp.tweenFactor = 0.0f;//reset animation to begin
                tmpComp.enabled = true;
                tmpComp.PlayForward();              
            }
        }
    }

}
