/*
 * Shows how the main character's attributes and buffs would change if one equipped item were
 * replaced by another. CreatePropUI first resolves both items and their templates and destroys the
 * rows from its previous call. It then nets per-attribute deltas into one list keyed by property
 * index, drawn from the main attribute, the suit tier lost or gained, and each item's iRDList2
 * buffs. Two clones of the base property serve as before and partly updated after values for
 * percentage buffs. Gain, loss and buff description rows are cloned from templates down a shared y
 * cursor, kept in m_ObjList, and handed to an arrow bar.
 */
using UnityEngine;
using System.Collections.Generic;
//===================================
// sdUISpellCmpPropPnl.cs
// 装备属性比较Panel
//===================================

public class sdUISpellCmpPropPnl : MonoBehaviour
{
    /// <summary>
    /// Header above the attribute delta rows; its local y at call time is the top of the whole
    /// layout, and it is placed back at that y when shown.
    /// </summary>
    public GameObject titleItem0;
    /// <summary>
    /// Header above the buff description rows, moved to wherever the attribute rows end.
    /// </summary>
    public GameObject titleItem1;
    public GameObject titleItem2;
    public GameObject titleItem3;

    /// <summary>
    /// Template for gain rows; clones need children named txtTitle (with UILabel), txtNum (with
    /// UILabel) and add. The template itself is never destroyed, only its clones.
    /// </summary>
    public GameObject txtItem0;
    /// <summary>
    /// Template for loss rows, with the same txtTitle, txtNum and add children as the gain
    /// template.
    /// </summary>
    public GameObject txtItem1;
    /// <summary>
    /// Template for buff description rows; clones need a child txtDesc carrying a UILabel.
    /// </summary>
    public GameObject txtItem2;
    public GameObject txtItem3;

    /// <summary>
    /// Optional object carrying an sdArrowBar component that receives the created rows.
    /// </summary>
    public GameObject arrawBar; //滚动条

    //旧装备的DBID
    public ulong m_uuOldDBID = ulong.MaxValue;
    //新装备的DBID
    public ulong m_uuNewDBID = ulong.MaxValue;

    //清理遗留物列表
    public List<GameObject> m_ObjList = new List<GameObject>();

    // Use this for initialization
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
    /// Rebuilds the panel for replacing item uuOldDBID with uuNewDBID. The IDs are stored first,
    /// then either ID equal to ulong.MaxValue, or any item, template or the buff table failing to
    /// resolve, returns before anything is cleared, so the previous rows stay on screen.
    /// </summary>
    public void CreatePropUI(ulong uuOldDBID, ulong uuNewDBID)
    {
        m_uuOldDBID = uuOldDBID;
        m_uuNewDBID = uuNewDBID;

        if (m_uuOldDBID == ulong.MaxValue || m_uuNewDBID == ulong.MaxValue)
        {
            return;
        }

        sdGameItem oldEquip = null;
        sdGameItem newEquip = null;
        sdItemProperty oldEquipTemp = null;
        sdItemProperty newEquipTemp = null;
        //比较当前玩家的属性变化
        sdActorProperty actorProp = null;
        sdActorProperty actorTempProp = null;

        // Items are resolved by database ID through the item manager; their templates are then
        // looked up by templateID in the config data.
        oldEquip = Singleton<sdGameItemMgr>.Instance.getItem(m_uuOldDBID);
        if (oldEquip == null)
        {
            return;
        }

        newEquip = Singleton<sdGameItemMgr>.Instance.getItem(m_uuNewDBID);
        if (newEquip == null)
        {
            return;
        }

        oldEquipTemp = sdConfDataMgr.Instance().GetItemById(oldEquip.templateID);
        if (oldEquipTemp == null)
        {
            return;
        }

        newEquipTemp = sdConfDataMgr.Instance().GetItemById(newEquip.templateID);
        if (newEquipTemp == null)
        {
            return;
        }

        // Buff table keyed by buff ID; suit tier buffs and description buffs are checked against
        // it before their rows or deltas are built.
        sdHashtable htTable = sdConfDataMgr.Instance().m_Buff;
        if (htTable == null)
        {
            return;
        }


        //删除所有的属性提示
        foreach (GameObject obj in m_ObjList)
        {
            // Only clones created by earlier calls are in this list; the templates and headers are
            // left in place.
            Object.Destroy(obj);
        }
        m_ObjList.Clear();
        CommonMemmory.ClearResource();

        //-------计算出相对于现在装备的属性差异
        int iCreatePosY = (int)titleItem0.transform.localPosition.y;
        int iPropTitleGap = 35;  //每个属性提示的间距
        int iPropGap = 30;  //每个属性提示的间距

        GameObject newObj = null;
        // actorProp keeps the current base values and is the basis for percentage buffs being
        // lost; actorTempProp receives the main attribute swap and is the basis for percentage
        // buffs being gained.
        actorProp = Singleton<sdGlobalDatabase>.Instance.mainChar.GetBaseProperty().Clone();
        actorTempProp = Singleton<sdGlobalDatabase>.Instance.mainChar.GetBaseProperty().Clone();

        // One entry per property index; each later source adds to a matching entry or appends a
        // new one, so a stat touched by both items nets out, e.g. old attack main 100 and new
        // attack main 150 give one entry of +50.
        List<PropertyItem> lstPropertyItem = new List<PropertyItem>();  //保存属性的变化值

        if (actorProp == null)
        {
            return;
        }

        //处理旧装备的属性
        int mainPropType = oldEquipTemp.MainType;
        PropertyItem oldMainItem = null;
        PropertyItem newMainItem = null;

        if (mainPropType >= 0)
        {
            // Main value is the template's value for that stat plus upgrade level times MainBase,
            // e.g. value 80, upLevel 4, MainBase 5 gives 100.
            int value = oldEquipTemp.Get(mainPropType) + oldEquip.upLevel * oldEquipTemp.MainBase;
            int iPropIndex = mainPropType;
            int propOldValue = actorTempProp.Get(iPropIndex);
            // When the character's current value for the stat is 0 or less, the old main attribute
            // is not counted as lost at all and actorTempProp is left unchanged.
            if (propOldValue > 0) //被变化的属性值必须大于0 才可以
            {
                int temp = propOldValue;
                temp -= value;
                actorTempProp.Set(iPropIndex, temp);

                oldMainItem = new PropertyItem();
                oldMainItem.iIntOrPercent = 0;
                oldMainItem.iValue = value * -1;  //销毁装备因此数值变换要反过来
                oldMainItem.propIndex = mainPropType;

                // The list is still empty here, so this search never matches and the entry is
                // always appended.
                bool bFind = false;
                for (int i = 0; i < lstPropertyItem.Count; i++)
                {
                    if (lstPropertyItem[i].propIndex == oldMainItem.propIndex)
                    {
                        bFind = true;
                        lstPropertyItem[i].iValue += oldMainItem.iValue;
                         
                        break;
                    }
                }
                if (!bFind)
                {
                    lstPropertyItem.Add(oldMainItem);
                }
            }

        }

        //处理新装备的属性
        mainPropType = newEquipTemp.MainType;
        if (mainPropType >= 0)
        {
            int value = newEquipTemp.Get(mainPropType) + newEquip.upLevel * newEquipTemp.MainBase;
            int iPropIndex = mainPropType;
            int propOldValue = actorTempProp.Get(iPropIndex);
            // Unlike the old item, the new main attribute is counted whenever it is non-zero,
            // regardless of the character's current value.
            if (value != 0)
            {
                int temp = propOldValue;
                // actorTempProp now holds the stat with the old main removed (when it was counted)
                // and the new main added, which is the basis for percentage gains below.
                temp += value;
                actorTempProp.Set(iPropIndex, temp);

                newMainItem = new PropertyItem();
                newMainItem.iIntOrPercent = 0;
                newMainItem.iValue = value;  //穿上装备 数值为正
                newMainItem.propIndex = mainPropType;

                bool bFind = false;
                for (int i = 0; i < lstPropertyItem.Count; i++)
                {
                    if (lstPropertyItem[i].propIndex == newMainItem.propIndex)
                    {
                        bFind = true;
                        lstPropertyItem[i].iValue += newMainItem.iValue;

                        break;
                    }
                }
                if (!bFind)
                {
                    lstPropertyItem.Add(newMainItem);
                }
            }
            
        }

        int iSuitOldID = oldEquipTemp.SuitID;
        int iSuitNewID = newEquipTemp.SuitID;

        // Suit bonuses are compared only when the two items have different suit IDs; a same-suit
        // swap contributes no suit delta.
        if (iSuitOldID != iSuitNewID)
        {
            //如果旧装备不为0
            if (iSuitOldID > 0)
            {
                // num is the piece count the manager reports for the old suit; it selects which of
                // the nine tier buffs is removed.
                int num = Singleton<sdGameItemMgr>.Instance.GetEquipSuitNumByID(iSuitOldID);  //旧的套装拥有的件数
                sdHashtable htSuitTable = sdConfDataMgr.Instance().GetTable("dmdssuitconfig.suits");
                if (htSuitTable == null)
                {
                    return;
                }

                sdHashtable htSuitDetail = (sdHashtable)htSuitTable[iSuitOldID];
                if (htSuitDetail == null)
                {
                    return;
                }

                //ht得到套装对应的buff
                int[] iSuitBuffs = new int[9];
                iSuitBuffs[0] = int.Parse(htSuitDetail["SuitSap1.SapID"].ToString());
                iSuitBuffs[1] = int.Parse(htSuitDetail["SuitSap2.SapID"].ToString());
                iSuitBuffs[2] = int.Parse(htSuitDetail["SuitSap3.SapID"].ToString());
                iSuitBuffs[3] = int.Parse(htSuitDetail["SuitSap4.SapID"].ToString());
                iSuitBuffs[4] = int.Parse(htSuitDetail["SuitSap5.SapID"].ToString());
                iSuitBuffs[5] = int.Parse(htSuitDetail["SuitSap6.SapID"].ToString());
                iSuitBuffs[6] = int.Parse(htSuitDetail["SuitSap7.SapID"].ToString());
                iSuitBuffs[7] = int.Parse(htSuitDetail["SuitSap8.SapID"].ToString());
                iSuitBuffs[8] = int.Parse(htSuitDetail["SuitSap9.SapID"].ToString());

                for (int i = 0; i < 9; i++)
                {
                    if (iSuitBuffs[i] > 0)
                    {
                        SBuffProperty sBufftemp = htTable[iSuitBuffs[i]] as SBuffProperty;

                        if (sBufftemp == null)
                        {
                            continue;
                        }
                        // The two bounds reduce to i == num - 1, so only the tier at the current
                        // piece count is taken away, e.g. num 3 removes the SuitSap3 buff; num 0
                        // or above 9 removes nothing.
                        if (i < num && i >= num - 1)  //满足套装需求了，此BUFF需要取消
                        {
                            List<PropertyItem> item = sdConfDataMgr.Instance().GetBuffProperty(iSuitBuffs[i]);
                            for (int j = 0; j < item.Count; j++)
                            {
                                bool bFind = false;
                                for (int n = 0; n < lstPropertyItem.Count; n++)
                                {
                                    if (lstPropertyItem[n].propIndex == item[j].propIndex)
                                    {
                                        // Flat values (0) subtract directly; percentage values (1)
                                        // are ten-thousandths of the pre-swap stat, e.g. stat 2000
                                        // and 500 gives 2000*500/10000 = 100 removed, truncated
                                        // toward zero by the int cast.
                                        if (item[j].iIntOrPercent == 0)
                                        {
                                            lstPropertyItem[n].iValue -= item[j].iValue;
                                        }
                                        else if (item[j].iIntOrPercent == 1)
                                        {
                                            int iPropIndex = item[j].propIndex;
                                            int orginalValue = actorProp.Get(iPropIndex);
                                            float fTempValue = (float)orginalValue * (float)item[j].iValue / 10000;

                                            lstPropertyItem[n].iValue -= (int)fTempValue;
                                        }

                                        bFind = true;
                                        break;
                                    }
                                }

                                // With no matching entry, the PropertyItem returned by
                                // GetBuffProperty is rewritten in place to its negated flat or
                                // computed value and added to the list itself; an item with any
                                // other iIntOrPercent is added unchanged.
                                if (!bFind)
                                {
                                    if (item[j].iIntOrPercent == 0)
                                    {
                                        item[j].iValue = item[j].iValue * -1;  //脱装备因此数值要反过来
                                    }
                                    else if (item[j].iIntOrPercent == 1)
                                    {
                                        int iPropIndex = item[j].propIndex;
                                        int orginalValue = actorProp.Get(iPropIndex);
                                        float fTempValue = (float)orginalValue * (float)item[j].iValue / 10000;
                                        item[j].iValue = ((int)fTempValue) * (-1); //脱装备因此数值要反过来                                        
                                    }
                                    lstPropertyItem.Add(item[j]);
                                }
                            }
                        }
                    }
                }
            }

            //如果新装备不为0
            iSuitOldID = iSuitNewID;
            if (iSuitOldID > 0)
            {
                // num here is the piece count the manager reports for the new suit.
                int num = Singleton<sdGameItemMgr>.Instance.GetEquipSuitNumByID(iSuitOldID);  //新的套装拥有的件数
                sdHashtable htSuitTable = sdConfDataMgr.Instance().GetTable("dmdssuitconfig.suits");
                if (htSuitTable == null)
                {
                    return;
                }

                sdHashtable htSuitDetail = (sdHashtable)htSuitTable[iSuitOldID];
                if (htSuitDetail == null)
                {
                    return;
                }

                //ht得到套装对应的buff
                int[] iSuitBuffs = new int[9];
                iSuitBuffs[0] = int.Parse(htSuitDetail["SuitSap1.SapID"].ToString());
                iSuitBuffs[1] = int.Parse(htSuitDetail["SuitSap2.SapID"].ToString());
                iSuitBuffs[2] = int.Parse(htSuitDetail["SuitSap3.SapID"].ToString());
                iSuitBuffs[3] = int.Parse(htSuitDetail["SuitSap4.SapID"].ToString());
                iSuitBuffs[4] = int.Parse(htSuitDetail["SuitSap5.SapID"].ToString());
                iSuitBuffs[5] = int.Parse(htSuitDetail["SuitSap6.SapID"].ToString());
                iSuitBuffs[6] = int.Parse(htSuitDetail["SuitSap7.SapID"].ToString());
                iSuitBuffs[7] = int.Parse(htSuitDetail["SuitSap8.SapID"].ToString());
                iSuitBuffs[8] = int.Parse(htSuitDetail["SuitSap9.SapID"].ToString());

                for (int i = 0; i < 9; i++)
                {
                    if (iSuitBuffs[i] > 0)
                    {
                        SBuffProperty sBufftemp = htTable[iSuitBuffs[i]] as SBuffProperty;
                        if (sBufftemp == null)
                        {
                            continue;
                        }
                        // The bounds reduce to i == num, the tier one step above the reported
                        // count, e.g. num 2 adds the SuitSap3 buff; num 9 or more adds nothing
                        // since i stops at 8.
                        if (i >= num && i < num + 1)  //满足套装需求了，此BUFF被激活
                        {
                            List<PropertyItem> item = sdConfDataMgr.Instance().GetBuffProperty(iSuitBuffs[i]);
                            for (int j = 0; j < item.Count; j++)
                            {
                                bool bFind = false;
                                for (int n = 0; n < lstPropertyItem.Count; n++)
                                {
                                    if (lstPropertyItem[n].propIndex == item[j].propIndex)
                                    {
                                        if (item[j].iIntOrPercent == 0)
                                        {
                                            lstPropertyItem[n].iValue += item[j].iValue;
                                        }
                                        else if (item[j].iIntOrPercent == 1)
                                        {
                                            int iPropIndex = item[j].propIndex;
                                            // Percentage gains scale from actorTempProp, i.e. the
                                            // stat after the main attribute swap; suit and bonus
                                            // deltas are never written back into it.
                                            int orginalValue = actorTempProp.Get(iPropIndex);
                                            float fTempValue = (float)orginalValue * (float)item[j].iValue / 10000;

                                            lstPropertyItem[n].iValue += (int)fTempValue;
                                        }

                                        bFind = true;
                                        break;
                                    }
                                }

                                if (!bFind)
                                {
                                    if (item[j].iIntOrPercent == 0)
                                    {
                                        // Flat gains keep their sign; this assignment leaves the
                                        // value as returned.
                                        item[j].iValue = item[j].iValue;
                                    }
                                    else if (item[j].iIntOrPercent == 1)
                                    {
                                        int iPropIndex = item[j].propIndex;
                                        int orginalValue = actorTempProp.Get(iPropIndex);
                                        float fTempValue = (float)orginalValue * (float)item[j].iValue / 10000;
                                        item[j].iValue = (int)fTempValue;
                                    }
                                    lstPropertyItem.Add(item[j]);
                                }
                            }
                        }
                    }
                }

            }
        }

        //被激活的布阵技能

        int oldBonusCount = oldEquip.iRDNum2;
        // The first iRDNum2 entries of the old item's iRDList2 are treated as lost: flat values
        // subtracted, percentages scaled from actorProp, as for the old suit tier. Unlike suit
        // buffs, these IDs are not checked against the buff table.
        for (int i = 0; i < oldBonusCount; i++)
        {
            int iRDID = oldEquip.iRDList2[i];
            if (iRDID > 0)
            {
                List<PropertyItem> lst = sdConfDataMgr.Instance().GetBuffProperty(iRDID);
                for (int j = 0; j < lst.Count; j++)
                {
                    bool bFind = false;
                    for (int m = 0; m < lstPropertyItem.Count; m++)
                    {
                        if (lstPropertyItem[m].propIndex == lst[j].propIndex)
                        {
                            if (lst[j].iIntOrPercent == 0)
                            {
                                lstPropertyItem[m].iValue -= lst[j].iValue;
                            }
                            else if (lst[j].iIntOrPercent == 1)
                            {
                                int iPropIndex = lst[j].propIndex;
                                int orginalValue = actorProp.Get(iPropIndex);
                                float fTempValue = (float)orginalValue * (float)lst[j].iValue / 10000;

                                lstPropertyItem[m].iValue -= (int)fTempValue;
                            }

                            bFind = true;
                            break;
                        }
                    }

                    if (!bFind)
                    {
                        if (lst[j].iIntOrPercent == 0)
                        {
                            lst[j].iValue = lst[j].iValue * -1;  //脱装备因此数值要反过来
                        }
                        else if (lst[j].iIntOrPercent == 1)
                        {
                            int iPropIndex = lst[j].propIndex;
                            int orginalValue = actorProp.Get(iPropIndex);
                            float fTempValue = (float)orginalValue * (float)lst[j].iValue / 10000;
                            lst[j].iValue = ((int)fTempValue) * (-1); //脱装备因此数值要反过来                                        
                        }
                        lstPropertyItem.Add(lst[j]);
                    }
                }
            }
        }

        int newBonusCount = newEquip.iRDNum2;
        // The new item's iRDList2 buffs are gained, with percentages scaled from actorTempProp,
        // mirroring the new suit tier.
        for (int i = 0; i < newBonusCount; i++)
        {
            int iRDID = newEquip.iRDList2[i];
            if (iRDID > 0)
            {
                List<PropertyItem> lst = sdConfDataMgr.Instance().GetBuffProperty(iRDID);
                for (int j = 0; j < lst.Count; j++)
                {
                    bool bFind = false;
                    for (int m = 0; m < lstPropertyItem.Count; m++)
                    {
                        if (lstPropertyItem[m].propIndex == lst[j].propIndex)
                        {
                            if (lst[j].iIntOrPercent == 0)
                            {
                                lstPropertyItem[m].iValue += lst[j].iValue;
                            }
                            else if (lst[j].iIntOrPercent == 1)
                            {
                                int iPropIndex = lst[j].propIndex;
                                int orginalValue = actorTempProp.Get(iPropIndex);
                                float fTempValue = (float)orginalValue * (float)lst[j].iValue / 10000;

                                lstPropertyItem[m].iValue += (int)fTempValue;
                            }

                            bFind = true;
                            break;
                        }
                    }

                    if (!bFind)
                    {
                        if (lst[j].iIntOrPercent == 0)
                        {
                            lst[j].iValue = lst[j].iValue;
                        }
                        else if (lst[j].iIntOrPercent == 1)
                        {
                            int iPropIndex = lst[j].propIndex;
                            int orginalValue = actorTempProp.Get(iPropIndex);
                            float fTempValue = (float)orginalValue * (float)lst[j].iValue / 10000;
                            lst[j].iValue = (int)fTempValue;
                        }
                        lstPropertyItem.Add(lst[j]);
                    }
                }
            }
        }


        //增加新装备的属性提示 
        if (lstPropertyItem.Count > 0)
        {
            //激活属性标题
            if (titleItem0 != null)
            {
                // The header sits at the layout start and the cursor drops 35 below it. It is
                // shown whenever the list has entries, even if all of them net to zero and no rows
                // follow.
                titleItem0.transform.localPosition = new Vector3(titleItem0.transform.localPosition.x, iCreatePosY, 0);
                titleItem0.SetActive(true);

                iCreatePosY -= iPropTitleGap;
            }

            int iCount = 0;
            // Gain rows are placed first and loss rows continue from the same cursor, each row 30
            // below the previous one.
            int iPosY = iCreatePosY;
            foreach (PropertyItem item in lstPropertyItem)
            {
                // Negative entries are left for the loss pass; entries that net to zero appear in
                // neither pass.
                if (item.iValue <= 0)
                {
                    continue;
                }
                // Each clone shares the template's parent, local position and scale; only its y is
                // replaced by the cursor.
                newObj = Object.Instantiate(txtItem0) as GameObject;
                newObj.transform.parent = txtItem0.transform.parent;
                newObj.transform.localPosition = txtItem0.transform.localPosition;
                newObj.transform.localScale = txtItem0.transform.localScale;
                Vector3 loc = newObj.transform.localPosition;
                loc.y = iPosY;
                newObj.transform.localPosition = loc;

                // propIndex indexes BasePropertyName directly, so it must be a valid index there;
                // the name goes through GetShowStr before display.
                newObj.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().text = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[item.propIndex]) + ":";

                newObj.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = item.iValue.ToString();

                // The add marker sits 2 units right of the title label's width and the number 25
                // units right of the marker, so the row follows the length of the attribute name.
                newObj.transform.FindChild("add").localPosition = new Vector3(newObj.transform.FindChild("txtTitle").localPosition.x +
                    newObj.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().width + 2, 4, 0);
                newObj.transform.FindChild("txtNum").localPosition = new Vector3(newObj.transform.FindChild("add").localPosition.x +
                    25, 0, 0);
                newObj.SetActive(true);

                m_ObjList.Add(newObj);

                iPosY -= iPropGap;
                iCount++;
            }


            //减少的属性提示
            foreach (PropertyItem item in lstPropertyItem)
            {
                if (item.iValue >= 0)
                {
                    continue;
                }
                // Loss rows are cloned from txtItem1 and show only the magnitude, so the sign is
                // conveyed by which template is used; the marker sits at y 1 instead of 4.
                newObj = Object.Instantiate(txtItem1) as GameObject;
                newObj.transform.parent = txtItem1.transform.parent;
                newObj.transform.localPosition = txtItem1.transform.localPosition;
                newObj.transform.localScale = txtItem1.transform.localScale;
                Vector3 loc = newObj.transform.localPosition;
                loc.y = iPosY;
                newObj.transform.localPosition = loc;

                newObj.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().text = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[item.propIndex]) + ":";

                newObj.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = Mathf.Abs(item.iValue).ToString();

                newObj.transform.FindChild("add").localPosition = new Vector3(newObj.transform.FindChild("txtTitle").localPosition.x +
                    newObj.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().width + 2, 1, 0);
                newObj.transform.FindChild("txtNum").localPosition = new Vector3(newObj.transform.FindChild("add").localPosition.x +
                    25, 0, 0);
                newObj.SetActive(true);

                m_ObjList.Add(newObj);

                iPosY -= iPropGap;
                iCount++;
            }

            // Leaves a 10-unit gap before the buff section.
            iCreatePosY = iPosY - 10;
        }
        else
        {
            // With no deltas the header is hidden and the cursor stays at the start, so the buff
            // section begins at the top.
            if (titleItem0 != null)
            {
                titleItem0.SetActive(false);
            }
        }

        //增加新旧装备的被激活或者被取消的布阵技能的提示
        if (newEquip.iRDNum + oldEquip.iRDNum > 0)
        {
            //离开被激活的布阵技能标题
            if (titleItem1 != null)
            {
                // The buff section appears when either item has iRDList entries; its header goes
                // at the cursor and the cursor drops 35.
                titleItem1.transform.localPosition = new Vector3(titleItem1.transform.localPosition.x, iCreatePosY, 0);
                titleItem1.SetActive(true);

                iCreatePosY -= iPropTitleGap;
            }

            // New item buffs are listed first with the activation prefix and their own color;
            // entries with non-positive IDs or absent from the buff table produce no row.
            for (int i = 0; i < newEquip.iRDNum; i++)
            {
                int iRDID = newEquip.iRDList[i];
                if (iRDID > 0)
                {

                    SBuffProperty sBufftemp = htTable[iRDID] as SBuffProperty;
                    if (sBufftemp == null)
                    {
                        continue;
                    }

                    newObj = Object.Instantiate(txtItem2) as GameObject;
                    newObj.transform.parent = txtItem2.transform.parent;
                    newObj.transform.localPosition = txtItem2.transform.localPosition;
                    newObj.transform.localScale = txtItem2.transform.localScale;
                    Vector3 loc = newObj.transform.localPosition;
                    loc.y = iCreatePosY;
                    newObj.transform.localPosition = loc;

                    newObj.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().text = "激活: " + sBufftemp.szDescription_DESCRIPTION_LEN_;

                    newObj.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().color = new Color(0xff / 255f, 0xef / 255f, 0x39 / 255f);
                    newObj.SetActive(true);

                    m_ObjList.Add(newObj);

                    // Each description row advances by its label's rendered height plus 10, so
                    // longer descriptions push later rows further down.
                    iCreatePosY = iCreatePosY - (newObj.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().height + 10);
                }
            }

            //减少被取消的布阵技能
            for (int i = 0; i < oldEquip.iRDNum; i++)
            {
                // Old item buffs follow with the expiry prefix in a grey tone (equal RGB
                // components), using the same txtItem2 template.
                int iRDID = oldEquip.iRDList[i];
                if (iRDID > 0)
                {

                    SBuffProperty sBufftemp = htTable[iRDID] as SBuffProperty;
                    if (sBufftemp == null)
                    {
                        continue;
                    }

                    newObj = Object.Instantiate(txtItem2) as GameObject;
                    newObj.transform.parent = txtItem2.transform.parent;
                    newObj.transform.localPosition = txtItem2.transform.localPosition;
                    newObj.transform.localScale = txtItem2.transform.localScale;
                    Vector3 loc = newObj.transform.localPosition;
                    loc.y = iCreatePosY;
                    newObj.transform.localPosition = loc;

                    newObj.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().text = "失效: " + sBufftemp.szDescription_DESCRIPTION_LEN_;
                    newObj.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().color = new Color(0xb4 / 255f, 0xb4 / 255f, 0xb4 / 255f);
                    newObj.SetActive(true);

                    m_ObjList.Add(newObj);


                    iCreatePosY = iCreatePosY - (newObj.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().height + 10);
                }
            }
        }
        else
        {
            //离开被激活的布阵技能标题
            if (titleItem1 != null)
            {
                // When neither item has such buffs the header is hidden and no rows are added.
                titleItem1.SetActive(false);
            }
        }

        //加入滚动条

        GameObject[] objs = new GameObject[m_ObjList.Count];
        // Only cloned rows go to the arrow bar; the header objects are not in m_ObjList and are
        // not passed.
        for (int i = 0; i < m_ObjList.Count; i++)
        {
            objs[i] = m_ObjList[i];
        }
        if (arrawBar)
        {
            arrawBar.GetComponent<sdArrowBar>().SetItems(objs);
            // The bar is shown only when the cursor ended at or below -50, e.g. starting at 0, the
            // attribute header plus one row ends at -75 and shows it, while no content leaves 0
            // and hides it.
            if (iCreatePosY <= -50)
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
