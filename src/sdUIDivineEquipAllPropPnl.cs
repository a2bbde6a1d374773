/*
 * Builds totals across every divine equipment item the manager returns for type 2 with position
 * -1. For each item that has a template, CreateAllPropUI adds the main property value into one
 * entry per property index; that value is the base plus upLevel × MainBase. It also collects the
 * positive ids from the item's first random-property list. It returns without work when the buff
 * table is missing.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class sdUIDivineEquipAllPropPnl : MonoBehaviour
{
    public GameObject baseTitleItem;
    public GameObject spcTitleItem;
    public GameObject AdvtitleItem;
    public GameObject rdmTitleItem;

    public GameObject txtItem0;
    public GameObject txtItem1;
    public GameObject txtItem2;
    public GameObject txtItem3;

    public GameObject arrawBar;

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


    //构建所有属性
    public void CreateAllPropUI()
    {
        List<PropertyItem> allPropModle = new List<PropertyItem>();
        List<int> allBuffId = new List<int>();
        List<PropertyItem> rdmProp = new List<PropertyItem>();
        List<PropertyItem> advProp = new List<PropertyItem>();

        sdHashtable buffList = sdConfDataMgr.Instance().m_Buff;
        if (buffList == null)
        {
            return;
        }

        Hashtable list = Singleton<sdGameItemMgr>.Instance.GetAllDivineEquipItem(2, -1);
        foreach (DictionaryEntry each in list)
        {
            sdGameItem pickitem = each.Value as sdGameItem;
            // Entries that are not sdGameItem, or whose template is missing, are skipped.
            if (pickitem == null)
            {
                continue;
            }
            sdItemProperty itemProperty = null;
            itemProperty = sdConfDataMgr.Instance().GetItemById(pickitem.templateID);
            if (itemProperty == null)
            {
                continue;
            }
            //主属性
            int mainType = itemProperty.MainType;
            // MainType -1 means the template has no main property.
            if (mainType != -1)
            {
                // E.g. base 100, upLevel 3 and MainBase 20 give 160.
                int value = itemProperty.Get(mainType) + pickitem.upLevel * itemProperty.MainBase;

                bool find = false;
                // A linear search merges equal property indexes, so two items with the same main
                // type add into one entry.
                for (int i = 0; i < allPropModle.Count; i++)
                {
                    if (mainType == allPropModle[i].propIndex)
                    {
                        allPropModle[i].iValue += value;
                        find = true;
                        break;
                    }

                }
                if (!find)
                {
                    PropertyItem itemresult = new PropertyItem();
                    itemresult.propIndex = mainType;
                    itemresult.iValue = value;
                    allPropModle.Add(itemresult);
                }
            }

            //附魔属性
            for (int k = 0; k < pickitem.iRDNum; k++)
            {
                int temp = pickitem.iRDList[k];
                // Zero and negative ids are skipped; duplicate ids are kept.
                if (temp > 0)
                {
                    allBuffId.Add(temp);
                }
            }
        }
    }

}
