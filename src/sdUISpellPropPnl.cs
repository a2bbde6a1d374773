/*
 * Builds a scrolling property panel for one item by cloning hidden template rows and stacking them
 * downward from the y position of the first title. CreatePropUI first sets up the two sap buttons
 * with IDs from the static helpers and destroys the clones from the previous build. It then fills
 * up to four sections in order: the base property, rune effect descriptions, suit bonuses coloured
 * by how many pieces are equipped, and merged random properties laid out two per row. Every clone
 * is kept in m_ObjList and finally handed to the sdArrowBar.
 */
using UnityEngine;
using System.Collections.Generic; 
using System;

public class sdUISpellPropPnl : MonoBehaviour
{
    public ulong m_uuDBID = ulong.MaxValue;
    public GameObject titleItem0;
    public GameObject titleItem1;
    public GameObject titleItem2;
    public GameObject titleItem3;

    public GameObject txBtn;    //天性按钮
    public GameObject sjsxBtn;  //随机属性按钮

    public GameObject txtItem0;
    public GameObject txtItem1;
    public GameObject txtItem2;
    public GameObject txtItem3;

    public GameObject arrawBar;

    /// <summary>
    /// Holds every row cloned by CreatePropUI; the list is destroyed and cleared at the start of
    /// the next build and passed to the arrow bar at the end.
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
    /// Stores the ID and ignores the empty-slot marker and unknown IDs. It builds with buttons
    /// shown and isRoletips set, so the suit count comes from the role tip window rather than from
    /// sdGameItemMgr.
    /// </summary>
    public void CreatePropUIByRoleTip(ulong uuDBID, bool bNeedShowBaseProp)
    {
        m_uuDBID = uuDBID; 
        if (m_uuDBID == ulong.MaxValue)
        {
            return;
        }
        sdGameItem gameItem = Singleton<sdGameItemMgr>.Instance.GetRoleTipItem(uuDBID);
        if (gameItem==null)
        {
            return;
        }
        CreatePropUI(gameItem, bNeedShowBaseProp, true, true);
    }

    /// <summary>
    /// bShowBtn chooses whether the sap buttons are set up and shown or hidden; isRoletips chooses
    /// where the equipped suit count comes from. A missing item or template returns before anything
    /// on the panel changes.
    /// </summary>
    public void CreatePropUI(sdGameItem gameItem, bool bNeedShowBaseProp, bool bShowBtn = true ,bool isRoletips = false)
    {
        sdGameItem item = gameItem;
        if (item == null)
        { return; }

        sdItemProperty itemPro = null;
        itemPro = sdConfDataMgr.Instance().GetItemById(item.templateID);

        if (itemPro == null)
        {
            return;
        }

        if (bShowBtn)
        {
            //符文按钮
            if (txBtn != null)
            {
                List<int> sapIDList = GetRuneSapIDByGameItem(itemPro);
                // The button's list is cleared before refilling so IDs from the previously shown
                // item do not build up. Type 0 is what the button passes on when clicked.
                txBtn.GetComponent<sdUISpellSapDropBtn>().ResetSapID();
                txBtn.GetComponent<sdUISpellSapDropBtn>().SetSapDropType(0); 

                if (sapIDList != null)
                {
                    for(int i = 0 ;i<sapIDList.Count;i++)
                    {
                        txBtn.GetComponent<sdUISpellSapDropBtn>().SetSapID(sapIDList[i]);
                    }
                }
                txBtn.SetActive(true);
            }

            if (sjsxBtn != null)
            {
                // The random-property button gets at most one ID, and only when the template's
                // value is positive; type 1 tells it apart from the other button.
                int iSapID = GetRuneSapID2ByGameItem(itemPro);
                sjsxBtn.GetComponent<sdUISpellSapDropBtn>().ResetSapID();
                sjsxBtn.GetComponent<sdUISpellSapDropBtn>().SetSapDropType(1);
                if (iSapID > 0)
                {
                    sjsxBtn.GetComponent<sdUISpellSapDropBtn>().SetSapID(iSapID);
                }
                sjsxBtn.SetActive(true);
            }
        }
        else
        {
            if (txBtn != null)
            {
                txBtn.SetActive(false);
            }

            if (sjsxBtn != null)
            {
                sjsxBtn.SetActive(false);
            }
        }

        // Old clones are destroyed before new ones are laid out, so repeated builds do not stack
        // rows. The list is cleared as well because Destroy leaves the references in it.
        foreach (GameObject obj in m_ObjList)
        {
            Destroy(obj);
        }
        m_ObjList.Clear();
        CommonMemmory.ClearResource();

        // Layout runs in local y, starting at titleItem0's position and decreasing: a title takes
        // 35, a property row 30, and each section adds a gap of 10. For example, with titleItem0
        // at y 200 and a base property shown, the row sits at 165 and the next section starts at
        // 125. titleItem0 is read here without a null check, so it must be assigned.
        int totalHeight = (int)titleItem0.transform.localPosition.y;
        const int Title_High = 35; 
        const int Prop_High = 30;

        GameObject tempObj = null;

        //基础属性
        if (bNeedShowBaseProp)
        {
            int iMainType = itemPro.MainType;
            // A main type of -1 means the template has no base property, and the base title is
            // hidden.
            if (iMainType != -1)
            {
                if (titleItem0 != null)
                {
                    titleItem0.SetActive(true);
                    totalHeight -= Title_High;                
                }

                // The shown value adds upgrade growth to the template value: a stored 50 with
                // MainBase 10 at upLevel 3 shows as "+80". iMainType also indexes BasePropertyName
                // for the label.
                int iValue = itemPro.Get(iMainType) + item.upLevel * itemPro.MainBase;
                string strPropName = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[iMainType]);

                tempObj = UnityEngine.Object.Instantiate(txtItem0) as GameObject;
                tempObj.transform.parent = txtItem0.transform.parent;
                tempObj.transform.localPosition = txtItem0.transform.localPosition;
                tempObj.transform.localScale = txtItem0.transform.localScale;

                Vector3 newPos = tempObj.transform.localPosition;
                newPos.y = totalHeight;
                tempObj.transform.localPosition = newPos;

                (tempObj.transform.FindChild(("txtTitle"))).gameObject.GetComponent<UILabel>().text = strPropName + ":";
                (tempObj.transform.FindChild(("txtNum"))).gameObject.GetComponent<UILabel>().text = "+" + iValue;
                // The number label is moved to start where the title label ends, using the title's
                // width after its text is set, so the pair reads as one line.
                tempObj.transform.FindChild(("txtNum")).localPosition = new Vector3(tempObj.transform.FindChild(("txtTitle")).localPosition.x
                     + (tempObj.transform.FindChild(("txtTitle"))).gameObject.GetComponent<UILabel>().width, 
                     tempObj.transform.FindChild(("txtTitle")).localPosition.y,
                     0);
                tempObj.SetActive(true);
                m_ObjList.Add(tempObj);

                totalHeight -= Prop_High;
                totalHeight -= 10;
            }
            else
            {
                if (titleItem0 != null)
                {   titleItem0.SetActive(false);    }
            }
        }

        //符文特效盒子描述
        if (item.iRDNum > 0)
        {
            // The section title is moved to the current height before that height is lowered past
            // it.
            if (titleItem1 != null)
            {
                titleItem1.transform.localPosition = new Vector3(titleItem1.transform.localPosition.x, totalHeight, 0);
                titleItem1.SetActive(true);
                totalHeight -= Title_High;
            }

            //可以共用txtDesc和frame
            sdHashtable BuffTable = sdConfDataMgr.Instance().m_Buff;
            // A missing buff table returns from the whole method, skipping the later sections and
            // the arrow bar update.
            if (BuffTable == null)
            {   return;    }

            // Only the first iRDNum entries of iRDList are read; IDs of zero or less, and IDs
            // missing from the buff table, are skipped. Each description row moves the layout down
            // by its label's rendered height plus 10, so multi-line descriptions get more room.
            for (int i = 0; i < item.iRDNum; i++)
            {
                int iBuffID = item.iRDList[i];
                if (iBuffID > 0)
                {
                    SBuffProperty buffObj = BuffTable[iBuffID] as SBuffProperty;
                    if (buffObj == null)
                    { continue; }

                    tempObj = UnityEngine.Object.Instantiate(txtItem2) as GameObject;
                    tempObj.transform.parent = txtItem2.transform.parent;
                    tempObj.transform.localPosition = txtItem2.transform.localPosition;
                    tempObj.transform.localScale = txtItem2.transform.localScale;

                    Vector3 newPos2 = tempObj.transform.localPosition;
                    newPos2.y = totalHeight;
                    tempObj.transform.localPosition = newPos2;

                    (tempObj.transform.FindChild(("txtDesc"))).gameObject.GetComponent<UILabel>().text = buffObj.szDescription_DESCRIPTION_LEN_;
                    tempObj.SetActive(true);
                    m_ObjList.Add(tempObj);

                    totalHeight = totalHeight - (tempObj.transform.FindChild(("txtDesc"))).gameObject.GetComponent<UILabel>().height - 10;
                }
            }
            totalHeight -= 10;
        }
        else
        {
            if (titleItem1 != null)
            {
                titleItem1.SetActive(false);
            }
        }
        //套装特殊物品描述
        int iSuitID = itemPro.SuitID;
        if (iSuitID > 0)
        {
            if (titleItem2 != null)
            {
                titleItem2.transform.localPosition = new Vector3(titleItem2.transform.localPosition.x, totalHeight, 0);
                titleItem2.SetActive(true);
                totalHeight -= Title_High;
            }

            // The count of equipped suit pieces normally comes from sdGameItemMgr; role tip builds
            // replace it with the count held by the role tip window.
            int iEquipSuitNum = Singleton<sdGameItemMgr>.Instance.GetEquipSuitNumByID(iSuitID);
            if (isRoletips)
            {
                iEquipSuitNum = Singleton<sdUICharacter>.Instance.roleTipWnd.GetComponent<sdRoleTipWnd>().GetRoleTipEquipSuitNumByID(iSuitID);
            }

            sdHashtable suitConfigTable = sdConfDataMgr.Instance().GetTable("dmdssuitconfig.suits");
            if (suitConfigTable == null)
            {   return;    }
            sdHashtable suitTable = (sdHashtable)suitConfigTable[iSuitID];
            if (suitTable == null)
            {
                return;
            }
            // The suit row must hold numeric values for SuitSap1 to SuitSap9 SapID, because
            // int.Parse throws on anything else. A value of 0 or less marks an unused slot.
            int[] iSapIDArray = new int[9];
            iSapIDArray[0] = int.Parse(suitTable["SuitSap1.SapID"].ToString());
            iSapIDArray[1] = int.Parse(suitTable["SuitSap2.SapID"].ToString());
            iSapIDArray[2] = int.Parse(suitTable["SuitSap3.SapID"].ToString());
            iSapIDArray[3] = int.Parse(suitTable["SuitSap4.SapID"].ToString());
            iSapIDArray[4] = int.Parse(suitTable["SuitSap5.SapID"].ToString());
            iSapIDArray[5] = int.Parse(suitTable["SuitSap6.SapID"].ToString());
            iSapIDArray[6] = int.Parse(suitTable["SuitSap7.SapID"].ToString());
            iSapIDArray[7] = int.Parse(suitTable["SuitSap8.SapID"].ToString());
            iSapIDArray[8] = int.Parse(suitTable["SuitSap9.SapID"].ToString());

            for(int i  = 0;  i<9 ; i++)
            {
                // Slot i is the bonus for i+1 pieces. It is drawn in the valid colour when i is
                // below the equipped count and in grey otherwise. Empty slots still take an index,
                // so with slots 2 and 4 filled and 3 pieces equipped, slot 2 is highlighted and
                // slot 4 is grey.
                if (iSapIDArray[i] > 0)
                {
                    tempObj = UnityEngine.Object.Instantiate(txtItem3) as GameObject;
                    tempObj.transform.parent = txtItem3.transform.parent;
                    tempObj.transform.localPosition = txtItem3.transform.localPosition;
                    tempObj.transform.localScale = txtItem3.transform.localScale;

                    Vector3 newPos2 = tempObj.transform.localPosition;
                    newPos2.y = totalHeight;
                    tempObj.transform.localPosition = newPos2;

                    string strValue = suitTable["Name"].ToString();
                    // The label starts with the suit name followed by the piece count, so index 1
                    // gives the name plus 【2件】, and the buff description is appended after it.
                    strValue = strValue + "【" + (i+1) + "件】";

                    sdHashtable BuffTable = sdConfDataMgr.Instance().m_Buff;
                    if (BuffTable == null)
                    {   return;    }

                    SBuffProperty buffObj = BuffTable[iSapIDArray[i]] as SBuffProperty;
                    if (buffObj == null)
                    { continue; }


                    strValue = strValue + buffObj.szDescription_DESCRIPTION_LEN_; 
                    (tempObj.transform.FindChild(("txtDesc"))).gameObject.GetComponent<UILabel>().text = strValue;
                    tempObj.SetActive(true);

                    if ( i < iEquipSuitNum)
                    {
                        //有效
                        (tempObj.transform.FindChild(("txtDesc"))).gameObject.GetComponent<UILabel>().color =
                            new Color(0x54 / 255.0f, 0xde / 255.0f, 0x18 / 255.0f);
                    }
                    else
                    {
                        //无效
                        (tempObj.transform.FindChild(("txtDesc"))).gameObject.GetComponent<UILabel>().color =
                            new Color(0x94 / 255.0f, 0x94 / 255.0f, 0x94 / 255.0f);                   
                    }

                    m_ObjList.Add(tempObj);

                    totalHeight = totalHeight - (tempObj.transform.FindChild(("txtDesc"))).gameObject.GetComponent<UILabel>().height - 10;

                }
            }

            totalHeight -= 10;
        }
        else
        {
            if (titleItem2 != null)
            {
                titleItem2.SetActive(false);
            }
        }
        //符文随机属性描述
        if (item.iRDNum2 > 0)
        {
            if (titleItem3 != null)
            {
                titleItem3.transform.localPosition = new Vector3(titleItem3.transform.localPosition.x, totalHeight, 0);
                titleItem3.SetActive(true);
                totalHeight -= Title_High;   
            }

            sdHashtable BuffTable = sdConfDataMgr.Instance().m_Buff;
            if (BuffTable == null)
            { return; }

            List<PropertyItem> propList = new List<PropertyItem>();

            // Properties from every random buff are merged by propIndex, so two buffs that add to
            // the same property show as one row with the summed value. The order in which a
            // property first appears decides the row order.
            for (int i = 0; i < item.iRDNum2; i++)
            {
                int iBuffID = item.iRDList2[i];
                if (iBuffID > 0)
                {
                    List<PropertyItem> buffPropList = sdConfDataMgr.Instance().GetBuffProperty(iBuffID);

                    for (int j = 0; j < buffPropList.Count; j++)
                    {
                        bool bFind2 = false;
                        for (int k = 0; k < propList.Count; k++)
                        {
                            if (propList[k].propIndex == buffPropList[j].propIndex)
                            {
                                propList[k].iValue += buffPropList[j].iValue;
                                bFind2 = true;
                                break;
                            }
                        }
                        if (bFind2 == false)
                        {
                            // The PropertyItem object returned by GetBuffProperty is added as it
                            // is, and later matches add to its iValue in place.
                            propList.Add(buffPropList[j]);
                        }
                    }
                }
            }

            //创建
            int propIndex = 0;

            // curHeight is local to this section, so the totalHeight checked for the arrow bar
            // does not include these rows.
            int curHeight = totalHeight;

            foreach (PropertyItem propItem in propList)
            {
                // Even positions start a new row from the txtItem0 template, and odd positions
                // fill the second column from txtItem1 at the same height. The height drops by 30
                // before every new row except the first, so three properties give two rows, at
                // totalHeight and at totalHeight minus 30.
                int iObj = propIndex % 2;

                if (iObj == 0)
                {
                    if (propIndex > 0)
                    {
                        curHeight -= Prop_High;
                    }

                    tempObj = UnityEngine.Object.Instantiate(txtItem0) as GameObject;
                    tempObj.transform.parent = txtItem0.transform.parent;
                    tempObj.transform.localPosition = txtItem0.transform.localPosition;
                    tempObj.transform.localScale = txtItem0.transform.localScale;

                    Vector3 newPos2 = tempObj.transform.localPosition;
                    newPos2.y = curHeight;
                    tempObj.transform.localPosition = newPos2;

                    string strTitleName = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[propItem.propIndex]) + ":";
                    string strNumber = string.Empty;
                    // When iIntOrPercent is 1 the value is divided by 100 with integer truncation
                    // and shown with a percent sign, so 1550 becomes "+15%"; otherwise it is shown
                    // as stored.
                    if (propItem.iIntOrPercent == 1)
                    {
                        int iValue = propItem.iValue / 100;
                        strNumber = "+" + iValue + "%"; 
                    }
                    else
                    {
                        strNumber = "+" + propItem.iValue; 
                    }

                    (tempObj.transform.FindChild(("txtTitle"))).gameObject.GetComponent<UILabel>().text = strTitleName;
                    (tempObj.transform.FindChild(("txtNum"))).gameObject.GetComponent<UILabel>().text = strNumber;
                    (tempObj.transform.FindChild(("txtTitle"))).gameObject.GetComponent<UILabel>().color = new Color(0x79 / 255f, 0x9c / 255f, 0xff / 255f, 255 / 255f); 
                
                    tempObj.transform.FindChild(("txtNum")).localPosition = new Vector3(tempObj.transform.FindChild(("txtTitle")).localPosition.x
                         + (tempObj.transform.FindChild(("txtTitle"))).gameObject.GetComponent<UILabel>().width,
                         tempObj.transform.FindChild(("txtTitle")).localPosition.y,
                         0);
                    tempObj.SetActive(true);
                    m_ObjList.Add(tempObj);
                }
                else
                {
                    tempObj = UnityEngine.Object.Instantiate(txtItem1) as GameObject;
                    tempObj.transform.parent = txtItem1.transform.parent;
                    tempObj.transform.localPosition = txtItem1.transform.localPosition;
                    tempObj.transform.localScale = txtItem1.transform.localScale;

                    Vector3 newPos2 = tempObj.transform.localPosition;
                    newPos2.y = curHeight;
                    tempObj.transform.localPosition = newPos2;

                    // Uses the same text and placement as the first column, applied to the
                    // second-column template.
                    string strTitleName = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[propItem.propIndex]) + ":";
                    string strNumber = string.Empty;
                    if (propItem.iIntOrPercent == 1)
                    {
                        int iValue = propItem.iValue / 100;
                        strNumber = "+" + iValue + "%"; 
                    }
                    else
                    {
                        strNumber = "+" + propItem.iValue; 
                    }

                    (tempObj.transform.FindChild(("txtTitle"))).gameObject.GetComponent<UILabel>().text = strTitleName;
                    (tempObj.transform.FindChild(("txtNum"))).gameObject.GetComponent<UILabel>().text = strNumber;
                    (tempObj.transform.FindChild(("txtTitle"))).gameObject.GetComponent<UILabel>().color = new Color(0x79 / 255f, 0x9c / 255f, 0xff / 255f, 255 / 255f); 
                
                    tempObj.transform.FindChild(("txtNum")).localPosition = new Vector3(tempObj.transform.FindChild(("txtTitle")).localPosition.x
                         + (tempObj.transform.FindChild(("txtTitle"))).gameObject.GetComponent<UILabel>().width,
                         tempObj.transform.FindChild(("txtTitle")).localPosition.y,
                         0);
                    tempObj.SetActive(true);
                    m_ObjList.Add(tempObj);
                }
                propIndex++;
            }

        }
        else
        {
            if (titleItem3 != null)
            {
                titleItem3.SetActive(false);
            }
        }

        // The clones are copied into an array for sdArrowBar.SetItems.
        GameObject[] arrayObj = new GameObject[m_ObjList.Count];
        for (int i = 0; i < m_ObjList.Count; i++)
        {
            arrayObj[i] = m_ObjList[i];
        }

        if (arrawBar)
        {
            arrawBar.GetComponent<sdArrowBar>().SetItems(arrayObj);
            // The arrow bar is shown only when the laid-out content has reached or passed local y
            // 0.
            if (totalHeight <= 0)
            { arrawBar.SetActive(true); }
            else
            { arrawBar.SetActive(false); }
        }
    }

    /// <summary>
    /// 获取符文特性ID，装备分类ID保存天性部位，没有分类不需要特性ID
    /// </summary>
    public static List<int> GetRuneSapIDByGameItem(sdItemProperty item)
    {
        // Returns null only for a missing template; otherwise it returns a list with zero, one or
        // two IDs.
        if (item == null)
            return null;

        int job = Singleton<sdGlobalDatabase>.Instance.mainChar.Job;
        int iRuneType = item.IntExtra1;
        int iPosType = item.Character;
        int iSuitType = 0;

        // Character values 25 to 32 yield one ID, 21 to 24 yield two, and any other value yields
        // an empty list.
        if (iPosType >= 25 && iPosType <= 32)
        {
            iSuitType = 1;
        }                                   
        else if (iPosType >= 21 && iPosType <= 24)
        {
            iSuitType = 2;
        }                                
        
        // Positions 25 to 32 collapse to 25. For them, rune types up to 2 become 1, 4 to 5 become
        // 4 and 6 to 8 become 6, while 3 and values above 8 stay as they are. The range checks
        // below still match because 25 lies inside the range.
        if (iPosType >= 25 && iPosType <= 32)
        {
            iPosType = 25;
        }
        
        if (iPosType >= 25 && iPosType <= 32 
            && iRuneType <= 2)
        {
            iRuneType = 1;
        }
        else if (iPosType >= 25 && iPosType <= 32 
            && iRuneType >= 4 && iRuneType <= 5)
        {
            iRuneType = 4;
        }
        else if (iPosType >= 25 && iPosType <= 32 
            && iRuneType >= 6 && iRuneType <= 8)
        {
            iRuneType = 6;
        }
        List<int> retList = new List<int>();   
    
        for (int i = 0; i < iSuitType; i++)
        {
            // Each ID packs job, rune type, a running index from 1 and position into decimal
            // fields. Job 2, rune type 5 and position 27 give 2*100000 + 4*1000 + 1*100 + 25 =
            // 204125; job 3, rune type 2 and position 22 give 302122 and 302222.
            int iRuneSession = job * 100000 + iRuneType * 1000 + (i + 1) * 100 + iPosType;
            retList.Add(iRuneSession);
        }
     
        return retList; 
    }

    public static int GetRuneSapID2ByGameItem(sdItemProperty item)
    {
        // Returns 0 for a missing template, which CreatePropUI treats as no ID because it only
        // passes positive values on.
        if (item == null)
            return 0;

        int iSapFrontRDDrop2 = item.SapFront_RDDrop2;
 
        return iSapFrontRDDrop2;
    }
};
