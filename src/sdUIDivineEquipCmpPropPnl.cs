/*
 * Builds a panel that compares an old equipped item with a new one, showing how the swap changes
 * the main character's stats. CreatePropUI looks up both items and their configs. It folds the
 * stat changes from the two main stat slots and from each item's iRDList2 buffs into one list
 * keyed by property index. It then clones template rows: gains first, losses second, then the
 * iRDList buffs the new item brings and the old one drops. Rows stack downward from titleItem0's
 * y. Each row created goes into m_ObjList, so the next call can destroy it and the arrow bar
 * receives the full set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class sdUIDivineEquipCmpPropPnl : MonoBehaviour
{
    /// <summary>
    /// Header of the stat-difference section; its local y at call time is where the whole layout
    /// starts.
    /// </summary>
    public GameObject titleItem0;
    /// <summary>
    /// Header of the buff section, placed just below the last stat row.
    /// </summary>
    public GameObject titleItem1;
    public GameObject titleItem2;
    public GameObject titleItem3;

    /// <summary>
    /// Template for gain rows; it needs children named txtTitle, txtNum and add, found by name on
    /// each clone.
    /// </summary>
    public GameObject txtItem0;
    /// <summary>
    /// Template for loss rows, with the same child names as txtItem0.
    /// </summary>
    public GameObject txtItem1;
    /// <summary>
    /// Template for buff description rows; it needs a txtDesc child holding a UILabel.
    /// </summary>
    public GameObject txtItem2;
    public GameObject txtItem3;

    /// <summary>
    /// If set, this object must carry an sdArrowBar, which receives every created row.
    /// </summary>
    public GameObject arrawBar;

    /// <summary>
    /// ulong.MaxValue marks an unset item, and CreatePropUI draws nothing while either ID holds it.
    /// </summary>
    public ulong m_uuOldDBID = ulong.MaxValue;
    public ulong m_uuNewDBID = ulong.MaxValue;

    /// <summary>
    /// Owns the rows made by the last CreatePropUI call; they are destroyed at the start of the
    /// next full call.
    /// </summary>
    public List<GameObject> m_ObjList = new List<GameObject>();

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
    /// Rebuilds the panel for one old/new pair. Any early return below comes before the cleanup
    /// step, so rows from the previous call stay on screen.
    /// </summary>
    public void CreatePropUI(ulong uuOldDBID, ulong uuNewDBID)
    {
        m_uuOldDBID = uuOldDBID;
        m_uuNewDBID = uuNewDBID;

        if (m_uuOldDBID == ulong.MaxValue || m_uuNewDBID == ulong.MaxValue)
            return;

        sdGameItem item = Singleton<sdGameItemMgr>.Instance.getItem(m_uuOldDBID);
        if (item == null)
            return;

        sdGameItem itemNEw = Singleton<sdGameItemMgr>.Instance.getItem(m_uuNewDBID);
        if (itemNEw == null)
            return;

        sdItemProperty itemConfig = null;
        itemConfig = sdConfDataMgr.Instance().GetItemById(item.templateID);
        if (itemConfig == null)
            return;

        sdItemProperty itemConfigNew = null;
        itemConfigNew = sdConfDataMgr.Instance().GetItemById(itemNEw.templateID);
        if (itemConfigNew == null)
            return;

        sdHashtable buffTable = sdConfDataMgr.Instance().m_Buff;
        if (buffTable == null)
            return;

        // Old rows are removed only once every lookup has succeeded.
        foreach (GameObject obj in m_ObjList)
        {
            UnityEngine.Object.Destroy(obj);
        }
        m_ObjList.Clear();

        CommonMemmory.ClearResource();

        // Vertical cursor: each title and row moves it down, and its final value decides whether
        // the arrow bar shows.
        int iPosH = (int)titleItem0.transform.localPosition.y;
        int iItemH = 35;
        int iTxtItemH = 30;
        GameObject Item = null;

        // Two separate copies of the base stats: propCurr stays unchanged and sizes the old item's
        // percentage buffs, while prop has the old item's main values taken off and the new item's
        // added, and sizes the new item's percentage buffs.
        sdActorProperty propCurr = Singleton<sdGlobalDatabase>.Instance.mainChar.GetBaseProperty().Clone();
        sdActorProperty prop = Singleton<sdGlobalDatabase>.Instance.mainChar.GetBaseProperty().Clone();
        List<PropertyItem> PropList = new List<PropertyItem>();

        if (propCurr == null)
            return;

        // Pass 0 compares the MainType slot of both items, pass 1 the MainType2 slot; each pass
        // handles the old item first, then the new one.
        for (int i = 0; i < 2; i++)
        {
            int MainType = itemConfig.MainType;
            if (i == 0)
            {
                MainType = itemConfig.MainType;
            }
            else
            {
                MainType = itemConfig.MainType2;
            }

            PropertyItem propNew = null;

            // A negative type means the item has no stat in this slot.
            if (MainType >= 0)
            {
                DivineEquipUpItem upitem = null;
                int iBase = itemConfig.Get(MainType);
                // This flat bonus is used only at upgrade level 0, where it is zero; at any other
                // level it is replaced by a ratio in hundredths of a percent from the upgrade
                // table, e.g. base 200 with coefficient 1500 gives 200 * 0.15 = 30, total 230.
                int iUp = item.upLevel * itemConfig.MainBase;
                if (itemConfig != null && item.upLevel != 0)
                {
                    upitem = sdConfDataMgr.Instance().GetDivineEquipUpItem(itemConfig, item.upLevel);
                    int iTotlePer = upitem.iUpMainTypeCoe;
                    iUp = (int)(iBase * ((float)iTotlePer / 10000.0f));
                }

                int iTotleValue = iBase + iUp;
                int iMainType = MainType;
                int iValue = prop.Get(iMainType);
                // The old item's value is taken off, and listed as a loss, only when the character
                // currently has a positive value in that property.
                if (iValue > 0)
                {
                    int iCurrValue = iValue;
                    iCurrValue -= iTotleValue;
                    prop.Set(iMainType, iCurrValue);

                    propNew = new PropertyItem();
                    propNew.iIntOrPercent = 0;
                    propNew.iValue = iTotleValue * -1;
                    propNew.propIndex = MainType;

                    // Entries are merged by property index, so the same stat in both slots, or in
                    // both items, ends up as one net value.
                    bool bFind = false;
                    for (int j = 0; j < PropList.Count; j++)
                    {
                        if (PropList[j].propIndex == propNew.propIndex)
                        {
                            bFind = true;
                            PropList[j].iValue += propNew.iValue;
                            break;
                        }
                    }
                    if (!bFind)
                        PropList.Add(propNew);
                }
            }

            // New item for the same slot. Unlike the old item, its value is added whenever it is
            // non-zero.
            if (i == 0)
            {
                MainType = itemConfigNew.MainType;
            }
            else
            {
                MainType = itemConfigNew.MainType2;
            }

            if (MainType >= 0)
            {
                int iBase = itemConfigNew.Get(MainType);
                int iUp = itemNEw.upLevel * itemConfigNew.MainBase;

                if (itemConfigNew != null && itemNEw.upLevel != 0)
                {
                    DivineEquipUpItem upitem = null;
                    upitem = sdConfDataMgr.Instance().GetDivineEquipUpItem(itemConfigNew, itemNEw.upLevel);
                    int iTotlePer = upitem.iUpMainTypeCoe;
                    iUp = (int)(iBase * ((float)iTotlePer / 10000.0f));
                }

                int iTotleValue = iBase + iUp;
                int iMainType = MainType;
                // prop has already had the old item's value taken off here. The gain is counted
                // whatever that reduced value is.
                int iValue = prop.Get(iMainType);
                if (iTotleValue != 0)
                {
                    int iCurrValue = iValue;
                    iCurrValue += iTotleValue;
                    prop.Set(iMainType, iCurrValue);

                    propNew = new PropertyItem();
                    propNew.iIntOrPercent = 0;
                    propNew.iValue = iTotleValue;
                    propNew.propIndex = MainType;

                    bool bFind = false;
                    for (int j = 0; j < PropList.Count; j++)
                    {
                        if (PropList[j].propIndex == propNew.propIndex)
                        {
                            bFind = true;
                            PropList[j].iValue += propNew.iValue;
                            break;
                        }
                    }
                    if (!bFind)
                        PropList.Add(propNew);
                }
            }
        }

        // The old item's iRDList2 buffs count as losses; each buff ID is turned into a list of
        // property changes.
        if (item.iRDNum2 > 0)
        {
            for (int j = 0; j < item.iRDNum2; j++)
            {
                int buffID = item.iRDList2[j];

                if (buffID > 0)
                {
                    List<PropertyItem> propList = sdConfDataMgr.Instance().GetBuffProperty(buffID);
                    for (int i = 0; i < propList.Count; i++)
                    {
                        bool bFind = false;
                        for (int n = 0; n < PropList.Count; n++)
                        {
                            if (PropList[n].propIndex == propList[i].propIndex)
                            {
                                // Type 0 is a flat amount and is subtracted as it stands.
                                if (propList[i].iIntOrPercent == 0)
                                {
                                    PropList[n].iValue -= propList[i].iValue;
                                }
                                else if (propList[i].iIntOrPercent == 1)
                                {
                                    // Type 1 is in hundredths of a percent of the unchanged stat,
                                    // e.g. stat 1000 with 500 gives 1000 * 500 / 10000 = 50 taken
                                    // off.
                                    int iMainType = propList[i].propIndex;
                                    int iValue = propCurr.Get(iMainType);
                                    float value = (float)iValue * (float)propList[i].iValue / 10000.0f;

                                    PropList[n].iValue -= (int)value;
                                }

                                bFind = true;
                                break;
                            }
                        }

                        // When no entry exists yet, the PropertyItem returned for the buff has its
                        // value rewritten to the signed amount and is added to the list itself.
                        if (!bFind)
                        {
                            if (propList[i].iIntOrPercent == 0)
                            {
                                propList[i].iValue = propList[i].iValue * -1;
                            }
                            else if (propList[i].iIntOrPercent == 1)
                            {
                                int iMainType = propList[i].propIndex;
                                int iValue = propCurr.Get(iMainType);
                                float value = (float)iValue * (float)propList[i].iValue / 10000.0f;

                                propList[i].iValue = ((int)value) * -1;
                            }

                            PropList.Add(propList[i]);
                        }
                    }
                }
            }
        }

        // The new item's iRDList2 buffs count as gains, with the same merge rules as for the old
        // item.
        if (itemNEw.iRDNum2 > 0)
        {
            for (int j = 0; j < itemNEw.iRDNum2; j++)
            {
                int buffID = itemNEw.iRDList2[j];
                if (buffID > 0)
                {
                    List<PropertyItem> propList = sdConfDataMgr.Instance().GetBuffProperty(buffID);
                    for (int i = 0; i < propList.Count; i++)
                    {
                        bool bFind = false;
                        for (int n = 0; n < PropList.Count; n++)
                        {
                            if (PropList[n].propIndex == propList[i].propIndex)
                            {
                                if (propList[i].iIntOrPercent == 0)
                                {
                                    PropList[n].iValue += propList[i].iValue;
                                }
                                else if (propList[i].iIntOrPercent == 1)
                                {
                                    int iMainType = propList[i].propIndex;
                                    // Percentages here are taken from prop, the stats already
                                    // adjusted for the main-slot swap, not from propCurr.
                                    int iValue = prop.Get(iMainType);
                                    float value = (float)iValue * (float)propList[i].iValue / 10000.0f;

                                    PropList[n].iValue += (int)value;
                                }

                                bFind = true;
                                break;
                            }
                        }

                        if (!bFind)
                        {
                            if (propList[i].iIntOrPercent == 0)
                            {
                                propList[i].iValue = propList[i].iValue;
                            }
                            else if (propList[i].iIntOrPercent == 1)
                            {
                                int iMainType = propList[i].propIndex;
                                int iValue = prop.Get(iMainType);
                                float value = (float)iValue * (float)propList[i].iValue / 10000.0f;

                                propList[i].iValue = (int)value;
                            }

                            PropList.Add(propList[i]);
                        }
                    }
                }
            }
        }

        // Entries whose net value is exactly zero count toward this test but produce no row in
        // either pass below.
        if (PropList.Count > 0)
        {
            if (titleItem0 != null)
            {
                titleItem0.transform.localPosition = new Vector3(titleItem0.transform.localPosition.x, iPosH, 0);
                titleItem0.SetActive(true);
                iPosH = iPosH - iItemH;
            }

            int iPosY = iPosH;
            foreach (PropertyItem it in PropList)
            {
                // First pass lists gains only, so every gain appears above every loss.
                if (it.iValue <= 0)
                {
                    continue;
                }

                Item = GameObject.Instantiate(txtItem0) as GameObject;
                Item.transform.parent = txtItem0.transform.parent;
                Item.transform.localPosition = txtItem0.transform.localPosition;
                Item.transform.localScale = txtItem0.transform.localScale;

                Vector3 vPos = Item.transform.localPosition;
                vPos.y = iPosY;
                Item.transform.localPosition = vPos;

                Item.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().text = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[it.propIndex]) + ":";
                Item.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = (it.iValue).ToString();

                // The add marker sits 2 units right of the title text's width, and the number 25
                // units further; gain rows place it at y 4, loss rows at y 1.
                Item.transform.FindChild("add").localPosition = new Vector3(Item.transform.FindChild("txtTitle").localPosition.x + Item.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().width + 2.0f, 4, 0);
                Item.transform.FindChild("txtNum").localPosition = new Vector3(Item.transform.FindChild("add").localPosition.x + 25, 0, 0);

                Item.SetActive(true);
                m_ObjList.Add(Item);

                iPosY -= iTxtItemH;
            }

            foreach (PropertyItem it in PropList)
            {
                if (it.iValue >= 0)
                {
                    continue;
                }

                // Second pass lists losses on the loss template, showing the absolute value.
                Item = GameObject.Instantiate(txtItem1) as GameObject;
                Item.transform.parent = txtItem1.transform.parent;
                Item.transform.localPosition = txtItem1.transform.localPosition;
                Item.transform.localScale = txtItem1.transform.localScale;

                Vector3 vPos = Item.transform.localPosition;
                vPos.y = iPosY;
                Item.transform.localPosition = vPos;

                Item.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().text = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[it.propIndex]) + ":";
                Item.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = (Mathf.Abs(it.iValue)).ToString();

                Item.transform.FindChild("add").localPosition = new Vector3(Item.transform.FindChild("txtTitle").localPosition.x + Item.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().width + 2.0f, 1, 0);
                Item.transform.FindChild("txtNum").localPosition = new Vector3(Item.transform.FindChild("add").localPosition.x + 25, 0, 0);

                Item.SetActive(true);
                m_ObjList.Add(Item);

                iPosY -= iTxtItemH;
            }

            // Leaves a 10-unit gap between the stat rows and the buff section.
            iPosH = (iPosY - 10);
        }
        else
        {
            if (titleItem0 != null)
            {
                titleItem0.SetActive(false);
            }
        }

        // This section uses iRDList, not iRDList2, and appears when either item has such entries.
        if (itemNEw.iRDNum + item.iRDNum > 0)
        {
            if (titleItem1 != null)
            {
                titleItem1.transform.localPosition = new Vector3(titleItem1.transform.localPosition.x, iPosH, 0);
                titleItem1.SetActive(true);
                iPosH = iPosH - iItemH;
            }

            for (int j = 0; j < itemNEw.iRDNum; j++)
            {
                int buffID = itemNEw.iRDList[j];
                if (buffID > 0)
                {
                    // Buff IDs that are missing from the buff table are skipped and take up no
                    // space.
                    SBuffProperty property = buffTable[buffID] as SBuffProperty;
                    if (property == null)
                        continue;

                    Item = GameObject.Instantiate(txtItem2) as GameObject;
                    Item.transform.parent = txtItem2.transform.parent;
                    Item.transform.localPosition = txtItem2.transform.localPosition;
                    Item.transform.localScale = txtItem2.transform.localScale;

                    Vector3 vPos = Item.transform.localPosition;
                    vPos.y = iPosH;
                    Item.transform.localPosition = vPos;

                    // New item's buffs are labelled as activated and drawn in yellow.
                    Item.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().text = "激活: " + property.szDescription_DESCRIPTION_LEN_;
                    Item.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().color = new Color(255.0f / 255.0f, 239.0f / 255.0f, 57.0f / 255.0f, 255.0f / 255.0f);

                    Item.SetActive(true);
                    m_ObjList.Add(Item);

                    // Buff rows advance by the label's own height plus 10, so multi-line
                    // descriptions push later rows further down.
                    iPosH = iPosH - Item.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().height - 10;
                }
            }

            for (int j = 0; j < item.iRDNum; j++)
            {
                int buffID = item.iRDList[j];
                if (buffID > 0)
                {
                    SBuffProperty property = buffTable[buffID] as SBuffProperty;
                    if (property == null)
                        continue;

                    Item = GameObject.Instantiate(txtItem2) as GameObject;
                    Item.transform.parent = txtItem2.transform.parent;
                    Item.transform.localPosition = txtItem2.transform.localPosition;
                    Item.transform.localScale = txtItem2.transform.localScale;

                    Vector3 vPos = Item.transform.localPosition;
                    vPos.y = iPosH;
                    Item.transform.localPosition = vPos;

                    // Old item's buffs are labelled as lost and drawn in grey.
                    Item.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().text = "失效: " + property.szDescription_DESCRIPTION_LEN_;
                    Item.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().color = new Color(180.0f / 255.0f, 180.0f / 255.0f, 180.0f / 255.0f, 255.0f / 255.0f);

                    Item.SetActive(true);
                    m_ObjList.Add(Item);

                    iPosH = iPosH - Item.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().height - 10;
                }
            }
        }
        else
        {
            if (titleItem1 != null)
            {
                titleItem1.SetActive(false);
            }
        }

        //箭头
        {
            // Copies the rows into an array in creation order: gains, losses, new buffs, old
            // buffs.
            GameObject[] bars = new GameObject[m_ObjList.Count];
            for (int j = 0; j < m_ObjList.Count; ++j)
            {
                bars[j] = (GameObject)m_ObjList[j];
            }

            if (arrawBar)
            {
                arrawBar.GetComponent<sdArrowBar>().SetItems(bars);
                // The arrow is shown only when the layout cursor has reached -50 or lower, i.e.
                // the rows extend at least that far down.
                if (iPosH <= -50)
                {
                    arrawBar.SetActive(true);
                }
                else
                {
                    arrawBar.SetActive(false);
                }
            }
        }
    }
}
