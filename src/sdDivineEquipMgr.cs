/*
 * Singleton state for the divine-equipment concise screens: the old and new lists of
 * random-property rows, the selected row index, and the template ids of upgrade consumables.
 * RefleshConciseOldInfoList rebuilds the old list in place from an item's second random-property
 * buff ids and carries each row's lock flag across, so the list must already hold at least as many
 * rows as properties produced. Clear resets the selection and empties both lists. Two helpers find
 * the equipped item for a slot and give the display name for slots 71 to 76.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// One displayed random-property row. iId is the row's index in oldConciseIInfoList, which the row
/// icon uses to read the lock flag.
/// </summary>
public class sdConciseIInfo
{
    public string strName = string.Empty;
    public int iId = 0;
    public int iLevel = 0;
    public int iNum = 0;
    public int iExtNum = 0;
    public bool bLock = false;
    public bool bCmp = false;
    public bool bNew = false;
}
public class sdDivineEquipMgr : Singleton<sdDivineEquipMgr>
{

    public List<sdConciseIInfo> oldConciseIInfoList = new List<sdConciseIInfo>();
    public List<sdConciseIInfo> newConciseIInfoList = new List<sdConciseIInfo>();

    public ulong stoneId = 900001;               //强化石
    public ulong starDustId = 900002;            //星辰粉末
    public ulong advProtectSpellId = 900003;     //进阶保护符
    public ulong ccProtectSpellId = 900004;      //宝石镶嵌保护符

    /// <summary>
    /// -1 means no row is selected; a row click stores that row's iId here.
    /// </summary>
    public int curId = -1;

    public void Clear()
    {
        curId = -1;
        oldConciseIInfoList.Clear();
        newConciseIInfoList.Clear();
    }
    void Start()
    {

    }

    void Update()
    {

    }

    void OnDestory()
    {
        Debug.Log("sdDivineEquipMgr::OnDestory..");
    }

    public void Init()
    {
    }

    public void RefleshConciseOldInfoList(ulong m_uuDBID)
    {
        // ulong.MaxValue is the no-item id the windows use by default.
        if (m_uuDBID == ulong.MaxValue)
        {
            return;
        }
        sdGameItem pickitem = Singleton<sdGameItemMgr>.Instance.getItem(m_uuDBID);
        if (pickitem == null)
        {
            return;
        }
        sdItemProperty itemProperty = null;
        itemProperty = sdConfDataMgr.Instance().GetItemById(pickitem.templateID);
        if (itemProperty == null)
        {
            return;
        }

        if (pickitem.iRDNum2 > 0)
        {
            sdHashtable buffList = sdConfDataMgr.Instance().m_Buff;
            if (buffList == null)
            {
                return;
            }

            List<PropertyItem> buffPropList = new List<PropertyItem>();
            // Each positive buff id can expand to several properties, so the row count can exceed
            // iRDNum2.
            for (int i = 0; i < pickitem.iRDNum2; i++)
            {
                int buffId = pickitem.iRDList2[i];
                if (buffId > 0)
                {
                    List<PropertyItem> prop = sdConfDataMgr.Instance().GetBuffProperty(buffId);
                    for (int j = 0; j < prop.Count; j++)
                    {
                        buffPropList.Add(prop[j]);
                    }
                }
            }

            int iCount = 0;
            List<sdConciseIInfo> newInfoList = new List<sdConciseIInfo>();
            foreach (PropertyItem prop in buffPropList)
            {
                sdConciseIInfo info = new sdConciseIInfo();
                info.iId = iCount;
                info.strName = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[prop.propIndex]);
                info.iNum = prop.iValue;
                info.iLevel = prop.iLevel;
                // The lock flag is copied from the row already at this index, so locks survive a
                // refresh; that index must already exist in the old list.
                info.bLock = Singleton<sdDivineEquipMgr>.Instance.oldConciseIInfoList[iCount].bLock;

                newInfoList.Add(info);
                Singleton<sdDivineEquipMgr>.Instance.oldConciseIInfoList[iCount] = info;
                iCount++;
            }

        }
    }

    /// <summary>
    /// Returns the first item the manager reports for type 2 at the selected item's slot, or null
    /// if there is none. Hashtable enumeration order is unspecified, so with several matches any
    /// one may come back.
    /// </summary>
    public sdGameItem GetCurEquipedItemBySelectItem(sdGameItem selectItem)
    {
        int position = selectItem.equipPos;
        sdGameItem seleItem = null;
        Hashtable table = Singleton<sdGameItemMgr>.Instance.GetAllDivineEquipItem(2, position);
        foreach (DictionaryEntry each in table)
        {
            seleItem = each.Value as sdGameItem;
            break;
        }
        return seleItem;
    }

    public string GetDivineEquipIconPositionName(int position)
    {
        string result = string.Empty;
        switch (position)
        {
            case 71:
                result = "武器";
                break;
            case 72:
                result = "聖器";
                break;
            case 73:
                result = "墜飾";
                break;
            case 74:
                result = "指環";
                break;
            case 75:
                result = "魂守";
                break;
            case 76:
                result = "刻印";
                break;
            default:
                result = string.Empty;
                break;
        }
        return result;
    }
}
