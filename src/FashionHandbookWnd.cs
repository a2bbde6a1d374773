/*
 * Runs the fashion handbook popup, which lists every fashion item from the item config in green,
 * blue and purple tabs and lets the player preview items on the main character. Start builds the
 * three quality lists once and fills the scrolling grid. Init snapshots the character's fashion
 * into two tables: m_curFashionEquip for what is worn now and m_saveFashionEquip for what to
 * restore. TryTakeOn and TryTakeOff change the character and m_curFashionEquip, and
 * RefreshFashionEquip redraws the eight equipment slots from it. CloseWnd calls RestoreFashion to
 * put the saved outfit back.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FashionHandbookWnd  : MonoBehaviour
{
    /// <summary>
    /// Orders item properties by ascending IntExtra4; Start uses it to order each quality list.
    /// </summary>
    public class SortItemProperty : IComparer
    {
        public int Compare(object a, object b)
        {
            sdItemProperty fashionA = a as sdItemProperty;
            sdItemProperty fashionB = b as sdItemProperty;

            return fashionA.IntExtra4.CompareTo(fashionB.IntExtra4);
        }
    }

    void Awake()
    {
        GameObject fashionhandbookwnd = GameObject.Find("FashionHandbookWnd_prefab(Clone)");
        // Without the prefab instance the method returns before wiring anything, leaving
        // m_fashionEquips and m_avatar null.
        if(null == fashionhandbookwnd)
        {
            return;
        }

        GameObject go_close = fashionhandbookwnd.transform.FindChild("PopwndFrame/frame1/btn_close").gameObject;
        UIEventListener.Get(go_close).onClick = CloseWnd;

        GameObject go_bg = fashionhandbookwnd.transform.FindChild("bg_grey").gameObject;
        UIEventListener.Get(go_bg).onClick = CloseWnd;

        Transform trans_equip = fashionhandbookwnd.transform.FindChild("equips");

        // Slots are stored at their GoodsEquipType index, while RefreshFashionEquip addresses the
        // same array by item SubClass.
        m_fashionEquips[(int)GoodsEquipType.EQUIP_FASHION_HAT] = trans_equip.FindChild("hat").GetComponent<sdItemIcon_1>();
        m_fashionEquips[(int)GoodsEquipType.EQUIP_FASHION_CLOTHES] = trans_equip.FindChild("clothes").GetComponent<sdItemIcon_1>();
        m_fashionEquips[(int)GoodsEquipType.EQUIP_FASHION_PANTS] = trans_equip.FindChild("pants").GetComponent<sdItemIcon_1>();
        m_fashionEquips[(int)GoodsEquipType.EQUIP_FASHION_CLOAK] = trans_equip.FindChild("cloak").GetComponent<sdItemIcon_1>();
        m_fashionEquips[(int)GoodsEquipType.EQUIP_FASHION_ACCESSORY] = trans_equip.FindChild("accessory").GetComponent<sdItemIcon_1>();
        m_fashionEquips[(int)GoodsEquipType.EQUIP_FASHION_WING] = trans_equip.FindChild("wing").GetComponent<sdItemIcon_1>();
        m_fashionEquips[(int)GoodsEquipType.EQUIP_FASHION_WEAPON] = trans_equip.FindChild("weapon").GetComponent<sdItemIcon_1>();
        m_fashionEquips[(int)GoodsEquipType.EQUIP_FASHION_EFFECT] = trans_equip.FindChild("effect").GetComponent<sdItemIcon_1>();

        m_avatar = fashionhandbookwnd.transform.FindChild("Panel/Panel/HandbookAvatar").gameObject;

        Transform trans = fashionhandbookwnd.transform.FindChild("Panel").gameObject.transform;
        for (int i = 0; i < tab_name.Length; i++)
        {
            GameObject tab = trans.FindChild(tab_name[i]).gameObject;
            if (tab != null)
            {
                UIEventListener.Get(tab).onClick = TabClick;
            }
        }
    }

    void Start()
    {
        GameObject fashionhandbookwnd = GameObject.Find("FashionHandbookWnd_prefab(Clone)");
        if (null == fashionhandbookwnd)
        {
            return;
        }

        for (int i = 0; i < QualityTypes; i++)
        {
            m_fashionItems[i] = new ArrayList();
        }

        sdHashtable itemTable =  sdConfDataMgr.Instance().GetItemTable();

        for (int i = 0; i < itemTable.Count; i++)
        {
            sdItemProperty item = itemTable.ValueByIndex(i) as sdItemProperty;
            // Only fashion-class items are kept, and only green, blue and purple ones; other
            // qualities appear in no tab.
            if(item.Class == (int)GoodsType.GOODS_TYPE_EQUIP_FASHION)
            {
                if (item.Quility == (int)GoodsQuality.COLOR_GREEN)
                {
                    m_fashionItems[0].Add(item);
                }
                else if (item.Quility == (int)GoodsQuality.COLOR_BLUE)
                {
                    m_fashionItems[1].Add(item);
                }
                else if (item.Quility == (int)GoodsQuality.COLOR_PURPLE)
                {
                    m_fashionItems[2].Add(item);
                }
            }
        }

        for (int i = 0; i < QualityTypes; i++)
        {
            // Sorting once here means every later RefreshHandbookBag shows items in IntExtra4
            // order.
            m_fashionItems[i].Sort(new SortItemProperty());
        }

        SetAvatar(sdGameLevel.instance.avatarTexture);

        // m_selectIndex is still 0 here, so the green list is shown first.
        RefreshHandbookBag();
    }

    public void Init()
    {
        // Order matters: both snapshots must exist before the slots are drawn, and RestoreFashion
        // later relies on the m_saveFashionEquip taken here.
        InitCurFashionEquip();
        SaveFashionEquip();
        RefreshFashionEquip();
    }

    //初始化记录当前试穿的时装
    public void InitCurFashionEquip()
    {
        m_curFashionEquip.Clear();
        foreach (DictionaryEntry entry in Singleton<sdGlobalDatabase>.Instance.mainChar.fashionInfo)
        {
            sdGameItem Item = (sdGameItem)entry.Value;
            if (Item != null)
            {
                // Keyed by equip position, so there is one entry per slot; null entries are
                // skipped.
                m_curFashionEquip[Item.equipPos] = Item;
            }
        }
    }

    //保存玩家当前的时装装备
    public void SaveFashionEquip()
    {
        m_saveFashionEquip.Clear();
        
        Hashtable itemTable = Singleton<sdGameItemMgr>.Instance.GetAllFashionItem(9, -1);
        foreach (DictionaryEntry item in itemTable)
        {
            sdGameItem gameItem = item.Value as sdGameItem;

            sdItemProperty itemProp = sdConfDataMgr.Instance().GetItemById(gameItem.templateID);
            if (itemProp != null)
            {
                // Keyed by the template's Character field. A later item with the same value
                // replaces an earlier one, and items with no template entry are left out.
                m_saveFashionEquip[itemProp.Character] = gameItem;
            }
        }
    }

    // 试穿
    public void TryTakeOn(ulong itemID)
    {
        // Builds a temporary item for preview only. itemID must be a template ID, since it is used
        // as both the instance and the template ID.
        sdGameItem gItem = new sdGameItem();
        gItem.instanceID = itemID;
        gItem.templateID = (int)itemID;
        gItem.upLevel = 1;
        gItem.count = 1;
        gItem.upExp = 0;
        gItem.isLock = false;
        gItem.gemNum = 0;
        gItem.iRDNum = 0;
        gItem.iRDNum2 = 0;

        sdItemProperty item_db = sdConfDataMgr.Instance().GetItemById(gItem.templateID);
        if (item_db != null)
        {
            gItem.mdlPath = item_db.Filename;
            gItem.femalemdlPath = item_db.FilenameW;
            gItem.mdlPartName = item_db.FilePart;
            // The attachment node comes from the template's Character value, which also becomes
            // equipPos below.
            gItem.anchorNodeName = sdGameActor.WeaponDummy(item_db.Character);
            gItem.itemClass = item_db.Class;
            gItem.subClass = item_db.SubClass;
            gItem.level = item_db.Level;
            gItem.quility = item_db.Quility;

            gItem.equipPos = item_db.Character;
            gItem.suitId = item_db.SuitID;
            gItem.isGem = false;
            gItem.canUse = (item_db.CanUse == 1) ? true : false;
            // canUse is true only when CanUse equals 1, and canSell only when the template Value
            // is above zero.
            gItem.canSell = (item_db.Value > 0) ? true : false;

            gItem.maxUpLevel = item_db.MaxUp;
        }
        else
        {
            Debug.Log("FashionHandbookWnd TryTakeOn info == null");
            // With no template, the character and the slots stay unchanged.
            return;
        }

        gItem.TryTakeOn(Singleton<sdGlobalDatabase>.Instance.mainChar);
        
        // Replaces any earlier preview stored for the same position in the table.
        m_curFashionEquip[gItem.equipPos] = gItem;

        RefreshFashionEquip();
    }

    //卸下
    public void TryTakeOff(ulong itemID)
    {
        sdItemProperty item_db = sdConfDataMgr.Instance().GetItemById((int)itemID);
        int equipPos = item_db.Character;

        // Removes whatever is stored for the item's position, which may be a different item than
        // itemID in the same slot. Nothing happens if that position is empty.
        if (m_curFashionEquip.ContainsKey(equipPos))
        {
            sdGameItem gameItem = (sdGameItem)m_curFashionEquip[equipPos];
            gameItem.TryTakeOff(Singleton<sdGlobalDatabase>.Instance.mainChar, true);
            m_curFashionEquip.Remove(equipPos);

            RefreshFashionEquip();
        }
    }

    void TabClick(GameObject obj)
    {
        // The clicked tab's position in tab_name becomes the quality list index: 0 green, 1 blue,
        // 2 purple.
        int selected = -1;
        for (int i = 0; i < tab_name.Length; i ++ )
        {
            if(obj.name == tab_name[i])
            {
                selected = i;
            }
        }
        m_selectIndex = selected;
        RefreshHandbookBag();
    }

    public void SetAvatar(RenderTexture material)
    {
        // Does nothing when Awake found no prefab and m_avatar stayed null.
        if (m_avatar != null)
        {
            m_avatar.GetComponent<UITexture>().mainTexture = material;
        }
    }

    public void RefreshHandbookBag()
    {
        float newColumnDis = 120;
        float newRowDis = -120;

        Transform grid = base.gameObject.transform.FindChild("clothespanel");

        // item0 is the clone template. It is hidden here, then reused as slot 0 by one of the
        // loops below.
        GameObject obj = grid.FindChild("item0").gameObject;
        obj.SetActive(false);

        int index = 0;
        for (; index < m_fashionItems[m_selectIndex].Count; index++)
        {
            GameObject itemObj = null;

            Transform item = grid.FindChild("item" + index.ToString());
            if (item != null)
            {
                itemObj = item.gameObject;
            }
            else
            {
                itemObj = GameObject.Instantiate(obj) as GameObject;
                itemObj.transform.parent = grid;
                itemObj.transform.localRotation = Quaternion.identity;
                itemObj.transform.localScale = Vector3.one;
                // Lays clones out three per row, 120 apart. Index 4 is column 4 % 3 = 1 and row 4
                // / 3 = 1, so it sits at (x0 + 120, y0 - 120) relative to item0.
                itemObj.transform.localPosition = new Vector3(obj.transform.localPosition.x + (index % 3) * newColumnDis, obj.transform.localPosition.y + (index / 3) * newRowDis, obj.transform.localPosition.z);
            }

            itemObj.name = "item" + index.ToString();
            itemObj.GetComponent<sdItemIcon_1>().index = index;
            itemObj.SetActive(true);

            sdItemProperty itemProp = (sdItemProperty)m_fashionItems[m_selectIndex][index];
            itemObj.GetComponent<sdItemIcon_1>().SetInfo((ulong)itemProp.ID, 1);
        }

        // Pads the grid with empty icons up to 12 slots, four rows of three, so a short list still
        // shows at least 12 slots.
        for(; index < 4 * 3; index ++)
        {
            GameObject itemObj = null;
            Transform item = grid.FindChild("item" + index.ToString());
            if (item != null)
            {
                itemObj = item.gameObject;
            }
            else
            {
                itemObj = GameObject.Instantiate(obj) as GameObject;
                itemObj.transform.parent = grid;
                itemObj.transform.localRotation = Quaternion.identity;
                itemObj.transform.localScale = Vector3.one;
                itemObj.transform.localPosition = new Vector3(obj.transform.localPosition.x + (index % 3) * newColumnDis, obj.transform.localPosition.y + (index / 3) * newRowDis, obj.transform.localPosition.z);
            }

            itemObj.name = "item" + index.ToString();
            itemObj.GetComponent<sdItemIcon_1>().index = index;
            itemObj.SetActive(true);

            itemObj.GetComponent<sdItemIcon_1>().SetInfo(0);
        }

        // Scrolls the panel back to its start after the contents change.
        grid.GetComponent<UIScrollView>().ResetPosition();

        // Hides slots left from a longer list; slot names are contiguous. After a 20-item purple
        // list, a 5-item green list fills slots 0 to 4, pads 5 to 11 and hides 12 to 19.
        for(; index < grid.childCount; index++)
        {
            Transform item = grid.FindChild("item" + index.ToString());
            if (item != null)
            {
                item.gameObject.SetActive(false);
            }
        }
    }

    //还原
    public void RestoreFashion()
    {
        // 脱下试穿的时装
        foreach (DictionaryEntry item in m_curFashionEquip)
        {
            sdGameItem gItem = item.Value as sdGameItem;
            gItem.TryTakeOff(Singleton<sdGlobalDatabase>.Instance.mainChar, false);
        }
        // Cleared after the take-offs, so the character's fashion table holds nothing from the
        // preview when the saved outfit goes back on.
        Singleton<sdGlobalDatabase>.Instance.mainChar.fashionInfo.Clear();

        // 初始化曾试穿的时装
        m_curFashionEquip.Clear();

        // 穿回之前的时装
        foreach (DictionaryEntry item in m_saveFashionEquip)
        {
            sdGameItem gItem = item.Value as sdGameItem;
            gItem.takeOn(Singleton<sdGlobalDatabase>.Instance.mainChar);
            // m_curFashionEquip is rebuilt from the saved outfit, keyed by each item's equipPos,
            // so a later RestoreFashion takes these items off again.
            m_curFashionEquip[gItem.equipPos] = gItem;
        }

        RefreshFashionEquip();
    }

    public void RefreshFashionEquip()
    {
        // Every slot is blanked and its shoppingcart marker hidden first, so positions with no
        // current item end up empty.
        for (int i = 0; i < m_fashionEquips.Length; i++)
        {
            m_fashionEquips[i].gameObject.transform.FindChild("shoppingcart").gameObject.SetActive(false);
            m_fashionEquips[i].SetInfo(0);
        }

        foreach (DictionaryEntry entry in m_curFashionEquip)
        {
            sdGameItem gItem = (sdGameItem)entry.Value;
            if (null == gItem)
            {
                continue;
            }

            sdItemProperty item_db = null;
            item_db = sdConfDataMgr.Instance().GetItemById(gItem.templateID);
            if (null == item_db)
            {
                continue;
            }

            // Slots are chosen by template SubClass; values outside 0 to 7 are not drawn.
            if (item_db.SubClass >= 0 && item_db.SubClass < m_fashionEquips.Length)
            {
                m_fashionEquips[item_db.SubClass].SetInfo((ulong)gItem.templateID);
            }
        }
    }

    public void CloseWnd(GameObject obj)
    {
        // Restores before hiding, so closing through this handler undoes any previews.
        RestoreFashion();
        Singleton<sdUICharacter>.Instance.ShowFashionHandbookWnd(false);
    }

    /// <summary>
    /// Number of quality tabs; matches the lengths of tab_name and m_fashionItems.
    /// </summary>
    private const int QualityTypes = 3;
    private string[] tab_name = { "tab_green", "tab_blue", "tab_purple" };
    private GameObject m_avatar;

    /// <summary>
    /// Eight equipment slot icons, filled in Awake.
    /// </summary>
    private sdItemIcon_1[] m_fashionEquips = new sdItemIcon_1[8];

    private Hashtable m_saveFashionEquip = new Hashtable(); // 保存穿过的时装装备
    private Hashtable m_curFashionEquip = new Hashtable();  // 保存是在预览界面，刚刚试穿过的时装装备

    /// <summary>
    /// One list per quality tab, filled and sorted in Start.
    /// </summary>
    private ArrayList[] m_fashionItems = new ArrayList[3];

    /// <summary>
    /// Index of the shown quality list; it stays 0 until a tab is clicked.
    /// </summary>
    private int m_selectIndex;
}
