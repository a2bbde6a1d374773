/*
 * Builds a scrolling summary panel from the items returned by GetAllSpellItem(2, -1).
 * CreateAllPropUI first walks those items and gathers four result sets: main property totals,
 * random base buff IDs, suit tier descriptions and suit bonus property totals. It then destroys
 * the rows from the previous build and clones the txtItem templates into new rows, one section per
 * non-empty set. A single y cursor moves downward through the titles and rows of each section. All
 * new rows go into m_ObjList, which is handed to the sdArrowBar so it can decide whether scrolling
 * is shown.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The txtItem templates stay in the scene and are only cloned, so the panel can be rebuilt any
/// number of times.
/// </summary>
public class sdUISpellAllPropPnl : MonoBehaviour
{
    //四个标题
	public GameObject titleItem0;
	public GameObject titleItem1;
	public GameObject titleItem2;
	public GameObject titleItem3;
	//四个内容模板
	public GameObject txtItem0;
	public GameObject txtItem1;
	public GameObject txtItem2;
	public GameObject txtItem3;
	//scrollbar
	public GameObject arrawBar;

	/// <summary>
	/// Holds every row cloned by the last CreateAllPropUI call. The next call destroys and clears
	/// them before laying out new ones.
	/// </summary>
	public List<GameObject> m_ObjList = new List<GameObject>();

    // Use this for initialization
    void Awake() {
    }
    // Use this for initialization
    void Start() {
    }

    // Update is called once per frame
    void Update() {

    }

    void OnClick() {
    }


    /// <summary>
    /// Can be called repeatedly. Each call replaces all rows made by the previous call and shows or
    /// hides each title according to whether its section has content.
    /// </summary>
    public void CreateAllPropUI()
    {
        // Main property totals. It holds at most one entry per propIndex, summed across all items.
        List<PropertyItem> m_ListItemProp = new List<PropertyItem>();
        // Random base buff IDs, kept with duplicates. The same ID on two items gives two rows.
        List<int> m_ListItemBarse = new List<int>();
        // Suit tier description strings, deduplicated by exact text.
        List<string> m_ListItemBarse2 = new List<string>();
        // Suit bonus properties, summed by propIndex like the main totals.
        List<PropertyItem> m_ListItemProp2 = new List<PropertyItem>();

        // Returning here happens before the old rows are destroyed, so a missing table leaves the
        // previous panel as it was.
        sdHashtable buffProperty = sdConfDataMgr.Instance().m_Buff;
        if (null == buffProperty)
        {
            return;
        }

        sdHashtable suitconfig = sdConfDataMgr.Instance().GetTable("dmdssuitconfig.suits");
        if (null == suitconfig)
        {
            return;
        }

        //法术栏所有的法术
        Hashtable spellList = sdGameItemMgr.Instance.GetAllSpellItem(2, -1);
        foreach (DictionaryEntry de in spellList)
        {
            sdGameItem item = de.Value as sdGameItem;
            if (null == item) continue;
            sdItemProperty itemP = null;
            itemP = sdConfDataMgr.Instance().GetItemById(item.templateID);
            if (null == itemP)
            {
                continue;
            }

            //主属性
            int mian = itemP.MainType;
            if (mian != -1)
            {
                // The main value grows linearly with upgrade level. For example, Get(mian)=100,
                // upLevel=3 and MainBase=20 give 100+3*20=160.
                int ivalue = itemP.Get(mian) + item.upLevel * itemP.MainBase;

                bool Is_Has = false;
                // A linear search merges items sharing a main property. Two items of index 5 worth
                // 160 and 40 end up as one entry of 200.
                for (int b = 0; b < m_ListItemProp.Count; b++)
                {
                    if (mian == m_ListItemProp[b].propIndex)
                    {
                        m_ListItemProp[b].iValue += ivalue;
                        Is_Has = true;
                        break;
                    }
                }
                if (!Is_Has)
                {
                    PropertyItem pp = new PropertyItem();
                    pp.propIndex = mian;
                    pp.iValue = ivalue;
                    m_ListItemProp.Add(pp);
                }
            }

            //随机基础属性
            for (int i = 0; i < item.iRDNum; i++)
            {
                int tempID = item.iRDList[i];
                if (tempID > 0)
                {
                    m_ListItemBarse.Add(tempID);
                }
            }
            //套装属性
            int suitID = itemP.SuitID;
            if (suitID > 0)
            {
                //表中用户拥有的同套装ID的数量
                int ownCount = sdGameItemMgr.Instance.GetEquipSuitNumByID(suitID);
                sdHashtable suitConfItem = (sdHashtable)suitconfig[suitID];
                if (null == suitConfItem)
                {
                    // This continue also skips the suit bonus loop below for this item, not just
                    // the suit tier strings.
                    continue;
                }
                //从suit表中获得这个套装的所有属性
                int[] array = new int[9];
                // Each of the nine SapID fields must be present and parse as an integer, or
                // int.Parse throws and the build stops partway.
                array[0] = int.Parse(suitConfItem["SuitSap1.SapID"].ToString());
                array[1] = int.Parse(suitConfItem["SuitSap2.SapID"].ToString());
                array[2] = int.Parse(suitConfItem["SuitSap3.SapID"].ToString());
                array[3] = int.Parse(suitConfItem["SuitSap4.SapID"].ToString());
                array[4] = int.Parse(suitConfItem["SuitSap5.SapID"].ToString());
                array[5] = int.Parse(suitConfItem["SuitSap6.SapID"].ToString());
                array[6] = int.Parse(suitConfItem["SuitSap7.SapID"].ToString());
                array[7] = int.Parse(suitConfItem["SuitSap8.SapID"].ToString());
                array[8] = int.Parse(suitConfItem["SuitSap9.SapID"].ToString());
                for (int j = 0; j < 9; j++)
                {
                    // Tier j+1 is listed only while the owned count exceeds j. For example,
                    // ownCount=3 lists tiers 1 to 3, skipping any whose SapID is 0.
                    if (array[j] > 0 && j < ownCount)
                    {
                        // The text is the suit name, the tier number in brackets, then the buff
                        // description if the buff table has the ID.
                        string str = suitConfItem["Name"].ToString() + "【" + (j + 1) + "件】";
                        SBuffProperty buff = buffProperty[array[j]] as SBuffProperty;
                        if (null != buff)
                        {
                            str += buff.szDescription_DESCRIPTION_LEN_;
                        }

                        // Several items of the same suit produce identical strings, so Contains
                        // keeps one row per suit tier.
                        if (!m_ListItemBarse2.Contains(str))
                        {
                        	m_ListItemBarse2.Add(str);
                        }
                    }
                }
            }
            //套装属性加成
            for (int i = 0; i < item.iRDNum2; i++)
            {
                int tempID = item.iRDList2[i];
                if (tempID > 0)
                {
                    List<PropertyItem> tempBuffProp = sdConfDataMgr.Instance().GetBuffProperty(tempID);
                    // Each property of the buff is merged into m_ListItemProp2 by propIndex. The
                    // first occurrence is added as the list element itself and later ones are
                    // added onto its iValue.
                    for (int j = 0; j < tempBuffProp.Count; j++)
                    {
                        bool Is_Has = false;
                        for (int k = 0; k < m_ListItemProp2.Count; k++)
                        {
                            if (m_ListItemProp2[k].propIndex == tempBuffProp[j].propIndex)
                            {
                                m_ListItemProp2[k].iValue += tempBuffProp[j].iValue;
                                Is_Has = true;
                                break;
                            }

                        }
                        if (!Is_Has)
                        {
                            m_ListItemProp2.Add(tempBuffProp[j]);
                        }
                            
                    }
                }
            }
        }

        //删除现在已创建的资源
        foreach (GameObject item in m_ObjList)
        {
            // Unity's Destroy takes effect at the end of the frame, so the old rows still exist
            // while the new ones are built.
            Destroy(item);
        }

        m_ObjList.Clear();
        CommonMemmory.ClearResource();

        // tempY is the layout cursor, starting at the first title's height and only moving down.
        // Each shown title costs 35, and each section ends with a 10 gap.
        int tempY = (int)titleItem0.transform.localPosition.y;
        int dis = 45;//每行间隔
        int disY = 30;//列表间隔

        GameObject tempItem = null;
        if (m_ListItemProp.Count > 0)
        {
            //第一个标题
            if (null != titleItem0)
            {
                titleItem0.SetActive(true);
                tempY -= 35;
            }
            // The main totals form a two-column grid. Even positions clone txtItem0 as the left
            // column and odd positions clone txtItem1 on the same row. tempYStart drops 30 before
            // each new row after the first.
            int disCount = 0;
            int tempYStart = tempY;
            string propName = string.Empty;
            foreach (var item in m_ListItemProp)
            {
                // propIndex is used directly as an index into BasePropertyName, so it must be
                // within that array's range.
                propName = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[item.propIndex]);

                int mod = disCount % 2;
                if (mod == 0)//如果是第一个，这一行的另一列就无需增加
                {
                    if (disCount > 0)//一行两个
                    {
                        tempYStart -= disY;
                    }
 
                    tempItem = (GameObject)Instantiate(txtItem0);
                    tempItem.transform.parent = txtItem0.transform.parent;
                    tempItem.transform.localPosition = txtItem0.transform.localPosition;
                    tempItem.transform.localScale = txtItem0.transform.localScale;
                    Vector3 pos = tempItem.transform.localPosition;
                    pos.y = tempYStart;
                    tempItem.transform.localPosition = pos;
                    tempItem.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().text = propName + ":";
                    tempItem.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = "+" + item.iValue;
                    // The number label is moved to the title label's x plus its width, so "+value"
                    // follows the text whatever its length.
                    tempItem.transform.FindChild("txtNum").localPosition = new Vector3(tempItem.transform.FindChild("txtTitle").localPosition.x + tempItem.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().width, tempItem.transform.FindChild("txtTitle").localPosition.y, 0);
                    tempItem.SetActive(true);
                    m_ObjList.Add(tempItem);
                }
                else
                {
                    tempItem = (GameObject)Instantiate(txtItem1);
                    tempItem.transform.parent = txtItem1.transform.parent;
                    tempItem.transform.localPosition = txtItem1.transform.localPosition;
                    tempItem.transform.localScale = txtItem1.transform.localScale;
                    Vector3 pos = tempItem.transform.localPosition;
                    pos.y = tempYStart;
                    tempItem.transform.localPosition = pos;
                    tempItem.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().text = propName + ":";
                    tempItem.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = "+" + item.iValue;
                    tempItem.transform.FindChild("txtNum").localPosition = new Vector3(tempItem.transform.FindChild("txtTitle").localPosition.x + tempItem.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().width, tempItem.transform.FindChild("txtTitle").localPosition.y, 0);
                    tempItem.SetActive(true);
                    m_ObjList.Add(tempItem);
                }
                disCount++;
            }
            if (m_ListItemProp.Count > 0)
            {
                // Rows used are the count divided by two, rounded up. For example, 5 properties
                // give 2+1=3 rows, so tempY drops by 90.
                int mod = m_ListItemProp.Count / 2;
                int rem = m_ListItemProp.Count % 2;
                if (rem > 0) mod++;
                tempY -= mod * disY;
            }
            tempY -= 10;
        }
        else//如果元素不存在就隐藏
        {
            if (null != titleItem0)
            {
                titleItem0.SetActive(false);
            }
        }

        

        if (m_ListItemBarse.Count > 0)
        {
            if (null != titleItem1)
            {
                // Later titles are moved to the cursor rather than kept at their scene position,
                // so they follow however much space the sections above took.
                titleItem1.transform.localPosition = new Vector3(titleItem1.transform.localPosition.x, tempY, 0);
                titleItem1.SetActive(true);
                tempY -= 35;
            }
            foreach (int temp in m_ListItemBarse)
            {
                if (temp > 0)
                {
                    SBuffProperty barse = buffProperty[temp] as SBuffProperty;
                    // IDs with no buff entry are skipped and take up no vertical space.
                    if (null == barse) continue;
                    tempItem = (GameObject)Instantiate(txtItem2);
                    tempItem.transform.parent = txtItem2.transform.parent;
                    tempItem.transform.localPosition = txtItem2.transform.localPosition;
                    tempItem.transform.localScale = txtItem2.transform.localScale;
                    Vector3 pos = tempItem.transform.localPosition;
                    pos.y = tempY;
                    tempItem.transform.localPosition = pos;
                    tempItem.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().text = barse.szDescription_DESCRIPTION_LEN_;
                    tempItem.SetActive(true);
                    m_ObjList.Add(tempItem);
                    // These rows have variable height. The cursor drops by the label's rendered
                    // height plus 10, so a wrapped description pushes the following rows down.
                    tempY = tempY - tempItem.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().height - 10;
                }
            }
            tempY -= 10;
        }
        else
        {
            if (null != titleItem1)
            {
                titleItem1.SetActive(false);
            }
        }

        //套装列表
        
        if (m_ListItemBarse2.Count > 0)
        {
            if (null != titleItem2)
            {
                titleItem2.transform.localPosition = new Vector3(titleItem2.transform.localPosition.x, tempY, 0);
                titleItem2.SetActive(true);
                tempY -= 35;
            }
            foreach (string temp in m_ListItemBarse2)
            {
                tempItem = (GameObject)Instantiate(txtItem3);
                tempItem.transform.parent = txtItem3.transform.parent;
                tempItem.transform.localPosition = txtItem3.transform.localPosition;
                tempItem.transform.localScale = txtItem3.transform.localScale;
                Vector3 pos = tempItem.transform.localPosition;
                pos.y = tempY;
                tempItem.transform.localPosition = pos;
                tempItem.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().text = temp;
                // Suit tier rows use a fixed RGB color of (84, 222, 24)/255, unlike the template's
                // default.
                tempItem.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().color = new Color(84.0f / 255.0f, 222.0f / 255.0f, 24.0f / 255.0f);
                tempItem.SetActive(true);
                m_ObjList.Add(tempItem);
                tempY = tempY - tempItem.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().height - 10;
            }
            tempY -= 10;
        }
        else
        {
            if (null != titleItem2)
            {
                titleItem2.SetActive(false);
            }
        }


        //套装属性加成
        if (m_ListItemProp2.Count > 0)
        {
            if (null != titleItem3)
            {
                // The x is taken from titleItem0, so this title lines up with the first section's
                // title rather than its own scene position.
                titleItem3.transform.localPosition = new Vector3(titleItem0.transform.localPosition.x, tempY, 0);
                titleItem3.SetActive(true);
                tempY -= 35;
            }
            // The same two-column grid as the main totals, starting below this title. Unlike that
            // grid, the rows here do not lower tempY afterwards.
            int disCount = 0;
            int tempYStart = tempY;
            string propName = string.Empty;
            foreach (var item in m_ListItemProp2)
            {
                propName = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[item.propIndex]);

                int mod = disCount % 2;
                
                if (mod == 0)//如果是第一个，这一行的另一列就无需增加
                {
                    if (disCount > 0)//一行两个
                    {
                        tempYStart -= disY;
                    }

                    tempItem = (GameObject)Instantiate(txtItem0);
                    tempItem.transform.parent = txtItem0.transform.parent;
                    tempItem.transform.localPosition = txtItem0.transform.localPosition;
                    tempItem.transform.localScale = txtItem0.transform.localScale;
                    Vector3 pos = tempItem.transform.localPosition;
                    pos.y = tempYStart;
                    tempItem.transform.localPosition = pos;
                    tempItem.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().text = propName + ":";
                    tempItem.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().color = new Color(121.0f / 255.0f, 156.0f / 255.0f, 255.0f / 255.0f, 255.0f / 255.0f);
                    // When iIntOrPercent is 1, the value is divided by 100 with integer truncation
                    // and shown with a percent sign. For example, 1550 shows "+15%" and 99 shows
                    // "+0%".
                    if (item.iIntOrPercent == 1)
                    {
                        int temp = item.iValue / 100;
                        tempItem.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = "+" + temp + "%";
                    }
                    else
                    {
                        tempItem.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = "+" + item.iValue;
                    }
                    tempItem.transform.FindChild("txtNum").localPosition = new Vector3(tempItem.transform.FindChild("txtTitle").localPosition.x + tempItem.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().width, tempItem.transform.FindChild("txtTitle").localPosition.y, 0);
                    tempItem.SetActive(true);
                    m_ObjList.Add(tempItem);
                }
                else
                {
                    tempItem = (GameObject)Instantiate(txtItem1);
                    tempItem.transform.parent = txtItem1.transform.parent;
                    tempItem.transform.localPosition = txtItem1.transform.localPosition;
                    tempItem.transform.localScale = txtItem1.transform.localScale;
                    Vector3 pos = tempItem.transform.localPosition;
                    pos.y = tempYStart;
                    tempItem.transform.localPosition = pos;
                    tempItem.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().text = propName + ":";
                    tempItem.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().color = new Color(121.0f / 255.0f, 156.0f / 255.0f, 255.0f / 255.0f, 255.0f / 255.0f);
                    if (item.iIntOrPercent == 1)
                    {
                        int temp = item.iValue / 100;
                        tempItem.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = "+" + temp + "%";
                    }
                    else
                    {
                        tempItem.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = "+" + item.iValue;
                    }
                    tempItem.transform.FindChild("txtNum").localPosition = new Vector3(tempItem.transform.FindChild("txtTitle").localPosition.x + tempItem.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().width, tempItem.transform.FindChild("txtTitle").localPosition.y, 0);
                    tempItem.SetActive(true);
                    m_ObjList.Add(tempItem);
                }
                disCount++;
            }
        }
        else
        {
            if (null != titleItem3)
            {
                titleItem3.SetActive(false);
            }
        }

        // SetItems takes an array, so the row list is copied into one in the same order.
        GameObject[] objs = new GameObject[m_ObjList.Count];
        for (int i = 0; i < m_ObjList.Count; i++)
        {
            objs[i] = m_ObjList[i];
        }

        if (arrawBar)
        {
            arrawBar.GetComponent<sdArrowBar>().SetItems(objs);
            // The arrow bar shows only once the cursor reaches -125 or lower. Starting at 0 with
            // one main property gives 0-35-30-10=-75, which keeps it hidden.
            if (tempY <= -125)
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
