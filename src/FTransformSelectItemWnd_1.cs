/*
 * Drives the fashion transform item picker. Four main tabs each map to a list of slot codes from
 * 51 to 58. Those codes become tab indexes by subtracting 51 and set up the sub-choice buttons
 * through FashionChooseButton. SetRadioBtnStatus has FashionWnd_2 convert a slot index into a main
 * tab and sub button, then selects them. The two refresh methods fill a five-column icon grid with
 * fashion items of one SubClass, pad it to 25 cells, and hide extra cells. They also record the
 * type in FashionWnd_2.m_lastTransformType. The transform variant additionally leaves out items
 * matching the one FashionWnd_2 has saved for that type.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//换装模块--道具列表界面逻辑
public class FTransformSelectItemWnd_1 : MonoBehaviour
{
    //物品列表
    public Transform scrollViewPanel;
    //物品列表的模板
    private GameObject template;
    //列表类型
    public int nBtnType; 
    //物品列表的物品个数,currentnumber
    public int itemCount;
    /// <summary>
    /// The FTransformSelectItemWnd child of the fashion window, which holds the grid panel and the
    /// ArrowBar.
    /// </summary>
    private GameObject root;
    //已记录的物品instanceID，去除重复加入
    List<ulong> lst = new List<ulong>();
    /// <summary>
    /// The grid always shows at least this many cells, five rows of five, with empty icons filling
    /// the gap.
    /// </summary>
    private static int MAX_COUNT = 25;

    //物品容器类型名称，要跟效果一一对应
    private string[] tab_name = new string[]{"tab_hat", "tab_clothes", "tab_pants", "tab_cloak", 
                                            "tab_accessory", "tab_wing", "tab_weapon","tab_effect"};
    /// <summary>
    /// Tab order fixes the meaning of type in the click handlers: 0 is suit, 1 decoration, 2 back
    /// and 3 special. This differs from the declaration order of the lists below.
    /// </summary>
    private string[] mainTab_name = new string[]{"tab_Suit", "tab_Decoration","tab_Back","tab_Special"};
    /// <summary>
    /// Slot codes that HeaderprotoPosInTransform turns into tab_name indexes by subtracting 51, so
    /// 51 to 58 map onto its eight entries.
    /// </summary>
    public List<int> listSuit = new List<int> () { 51, 52, 53 };
    public List<int> listBack = new List<int>() { 56 };
    public List<int> listDecoration = new List<int> () { 54, 55 };
    public List<int> listSpecial = new List<int> () { 57, 58 };

    /// <summary>
    /// Four names, and the click handlers touch chooseButton[0..3]. chooseButton must therefore be
    /// filled with at least four objects before any tab is clicked.
    /// </summary>
    private string[] chooseButtonName = new string[]{"firstbutton_T", "secondbuttton_T", "thirdbutton_T","fourthbutton_T"};
    public List<GameObject> chooseButton = new List<GameObject>();

    void Awake()
    {
        GameObject fashionWnd = Singleton<sdUICharacter>.Instance.fashionWnd;
        // Without the fashion window, nothing is cached and no tab is wired, and the refresh
        // methods depend on root, scrollViewPanel and template.
        if(fashionWnd == null)
        {
            return;
        }
        root = fashionWnd.transform.FindChild("FTransformSelectItemWnd").gameObject;
        scrollViewPanel = root.transform.FindChild("panel");
        template = scrollViewPanel.transform.FindChild("item0").gameObject;
        // The template is item0 itself. It starts hidden and only shows once a refresh reuses it
        // as the first cell.
        template.SetActive(false);

        Transform t = this.gameObject.transform;
        for (int i = 0; i < mainTab_name.Length; i++)
        {
            GameObject tab = t.FindChild("sortbutton/maintab").gameObject.transform.FindChild(mainTab_name[i]).gameObject;
            if (tab != null)
            {
                // Each main tab reports to MainTab_Click, which works out which tab it was from
                // the object's name.
                UIEventListener.Get(tab).onClick = MainTab_Click;
            }
        }

    }
    public void Clear()
    {
        lst.Clear();
    }
    
    /// <summary>
    /// index is a slot-level index bounded by tab_name's length. Out-of-range values change
    /// nothing.
    /// </summary>
    public void SetRadioBtnStatus(int index)
    {
        if (index < 0 || index >= tab_name.Length)
            return;

        Transform t = this.gameObject.transform.FindChild("sortbutton/maintab");
        
        for (int i = 0; i < mainTab_name.Length; i++)
        {
            sdRadioButton rb = t.FindChild(mainTab_name[i]).GetComponent<sdRadioButton>() as sdRadioButton;
            if (rb != null)
            {
                FashionWnd_2 _fashion2 = Singleton<sdUICharacter>.Instance.fashionWnd.GetComponent<FashionWnd_2>();
                int _secondIndex = -1;
                // The out value picks which main tab to activate, and the return value picks which
                // sub button that tab opens with. The result is the same on every pass of the
                // loop.
                int _thirdIndex =  _fashion2.ConvertMainIndextoSecondButtonIndex(index, out _secondIndex);
                if(i == _secondIndex)
                {
                    // The matching tab rebuilds its sub buttons and opens the chosen one before
                    // its radio visuals are switched on. Every other tab is switched off.
                    MainTab_ClickFromLeftEquip(rb.gameObject, _thirdIndex);
                    rb.SetTextureStatus(true);
                    rb.isActive = true;
                }
                else
                {
                    rb.SetTextureStatus(false);
                    rb.isActive = false;
                }
            }
        }
    }
    
    
    /// <summary>
    /// Shows one sub button per slot code of the clicked tab and opens the first. A name matching
    /// no tab leaves pos empty, so all sub buttons stay hidden.
    /// </summary>
    private void MainTab_Click(GameObject obj)
    {
        int type = -1;
        for (int i = 0; i < mainTab_name.Length; i++)
        {
            if (obj.name == mainTab_name[i])
            {
                type = i;
            }
        }

        List<int> pos = new List<int>();
        if (type == 0)
        {
            pos = listSuit;
        }
        else if (type == 1)
        {
            pos = listDecoration;
        }
        else if (type == 2)
        {
            pos = listBack;
        }
        else if (type == 3)
        {
            pos = listSpecial;
        }

        for (int i = 0; i < chooseButtonName.Length; i++)
        {
            chooseButton[i].SetActive(false);
        }

        List<int> TabKind = new List<int>();
        for (int i = 0; i < pos.Count; i++)
        {
            chooseButton[i].SetActive(true);
            int index = HeaderprotoPosInTransform(pos[i]);

            // The same list instance is passed on every pass and grows by one entry each time.
            // Button i receives it holding i+1 entries at the moment of the call.
            TabKind.Add(index);
            chooseButton[i].GetComponent<FashionChooseButton>().GetTabKind(TabKind);

            //根据Transform的类型刷新物品列表
            chooseButton[i].GetComponent<FashionChooseButton>().SetName(chooseButton[i], index);

        }

        chooseButton[0].GetComponent<FashionChooseButton>().InitButtonStateInTransform();
    }
    /// <summary>
    /// Same build as MainTab_Click, but the caller chooses which sub button opens, and it uses
    /// InitButtonStateInTransform2.
    /// </summary>
    private void MainTab_ClickFromLeftEquip(GameObject obj, int secondIndex)
    {
        int type = -1;
        for (int i = 0; i < mainTab_name.Length; i++)
        {
            if (obj.name == mainTab_name[i])
            {
                type = i;
            }
        }
        
        List<int> pos = new List<int>();
        if (type == 0)
        {
            pos = listSuit;
        }
        else if (type == 1)
        {
            pos = listDecoration;
        }
        else if (type == 2)
        {
            pos = listBack;
        }
        else if (type == 3)
        {
            pos = listSpecial;
        }
        
        for (int i = 0; i < chooseButtonName.Length; i++)
        {
            chooseButton[i].SetActive(false);
        }
        
        List<int> TabKind = new List<int>();
        for (int i = 0; i < pos.Count; i++)
        {
            chooseButton[i].SetActive(true);
            int index = HeaderprotoPosInTransform(pos[i]);
            
            TabKind.Add(index);
            chooseButton[i].GetComponent<FashionChooseButton>().GetTabKind(TabKind);
            
            //根据Transform的类型刷新物品列表
            chooseButton[i].GetComponent<FashionChooseButton>().SetName(chooseButton[i], index);
            
        }
        
        chooseButton[secondIndex].GetComponent<FashionChooseButton>().InitButtonStateInTransform2();
    }
    
    /// <summary>
    /// Converts a slot code to a tab index by subtracting 51. For example, 56 gives 5, the
    /// "tab_wing" entry. Out-of-range results are returned unchanged by both branches.
    /// </summary>
    public int HeaderprotoPosInTransform(int headerprotoPos)
    {
        int index = -1;
        
        //第一版排序
        index = headerprotoPos - 51;
        if (index < 0 || index >= tab_name.Length)
        {
            return index;
        }

        return index; 
    }
    //物品列表项选中
    public void SetInstanceID(int index)
    {
        // Clears the selection flag on every filled cell, then flags the chosen one only if its
        // icon holds a non-zero itemId. Indexes at or past itemCount are ignored.
        if (index < itemCount)
        {
            for (int i = 0; i < itemCount; i++)
            {
                Transform item = scrollViewPanel.FindChild("item" + i);
                GameObject flag = item.FindChild("flag").gameObject;
                flag.SetActive(false);
            }

            Transform selectedItem = scrollViewPanel.FindChild("item" + index);
            if (selectedItem == null)
                return;
            ulong itemId = selectedItem.GetComponent<sdItemIcon_1>().itemId;
            if (itemId == 0)
                return;

            GameObject selectedFlag = selectedItem.FindChild("flag").gameObject;
            selectedFlag.SetActive(true);
        }
    }
    //刷新上半部分道具列表
    public void _RefreshItems(int nType)
    {
        // Records the shown type on FashionWnd_2 so the fashion window knows the last list opened.
        FashionWnd_2 _fashion2 = Singleton<sdUICharacter>.Instance.fashionWnd.GetComponent<FashionWnd_2>();
        _fashion2.m_lastTransformType = nType;

        nBtnType = nType;
        // The values of this table are sdGameItem objects, and only those whose template SubClass
        // equals nType are listed.
        Hashtable items = Singleton<sdGameItemMgr>.Instance.GetAllFashionItem(7, -1);

        int template_index = 0;
        //间隔
        float space_x = 110.0f, space_y = -110.0f;
        int itemNum = items.Count;
        root.transform.FindChild("ArrowBar").gameObject.SetActive(true);
        scrollViewPanel.GetComponent<UIScrollView>().enabled = true;

        ArrayList tempItems = new ArrayList(items.Values);
        // ArrayList.Sort uses the default comparer, so the grid order comes from sdGameItem's own
        // comparison.
        tempItems.Sort();

        foreach (sdGameItem item in tempItems)
        {
            if (item == null)
                continue;

            //判断是否是符合转职条件的时装
            sdItemProperty itemProp = sdConfDataMgr.Instance().GetItemById(item.templateID);
            if (itemProp == null)
                continue;

            if (itemProp.SubClass != nType)
                continue;
            
            GameObject temp_scrollObj = null;
            Transform template_trans;
            // Cells are reused by name first, so each refresh overwrites item0, item1 and so on in
            // place.
            template_trans = scrollViewPanel.FindChild("item" + template_index.ToString());
            if (template_trans != null)
            {
                temp_scrollObj = template_trans.gameObject;
            }
            else
            {
                temp_scrollObj = Instantiate(template) as GameObject;
                temp_scrollObj.transform.parent = scrollViewPanel;
                temp_scrollObj.transform.localRotation = Quaternion.identity;
                temp_scrollObj.transform.localScale = Vector3.one;
                // Position is set only when a cell is created, at column index%5 and row index/5.
                // Index 7, for example, lands 220 right and 110 down from the template.
                temp_scrollObj.transform.localPosition = new Vector3(template.transform.localPosition.x + (template_index % 5) * space_x,
                                                                     template.transform.localPosition.y + (template_index / 5) * space_y, 
                                                                     template.transform.localPosition.z);
            }

            
            temp_scrollObj.gameObject.name = "item" + template_index.ToString();
            GameObject flag = temp_scrollObj.transform.FindChild("flag").gameObject;
            flag.SetActive(false);
            temp_scrollObj.SetActive(true);
            temp_scrollObj.GetComponent<sdItemIcon_1>().SetInfo(item.instanceID, item.count);

            template_index++;
            // itemCount ends as the number of real items and bounds the flag clearing in
            // SetInstanceID.
            itemCount = template_index;
        }

        //显示不足25个的空图标格式
        for (; template_index < MAX_COUNT; template_index ++)
        {
            // Pads with empty icons up to 25 cells. With 25 or more matches this loop does not
            // run.
            GameObject temp_scrollObj = null;
            Transform template_trans;
            template_trans = scrollViewPanel.FindChild("item" + template_index.ToString());
            if (template_trans != null)
            {
                temp_scrollObj = template_trans.gameObject;
            }
            else
            {
                temp_scrollObj = Instantiate(template) as GameObject;
                temp_scrollObj.transform.parent = scrollViewPanel;
                temp_scrollObj.transform.localRotation = Quaternion.identity;
                temp_scrollObj.transform.localScale = Vector3.one;
                temp_scrollObj.transform.localPosition = new Vector3(template.transform.localPosition.x + (template_index % 5) * space_x,
                                                                     template.transform.localPosition.y + (template_index / 5) * space_y, 
                                                                     template.transform.localPosition.z);
            }

            
            temp_scrollObj.gameObject.name = "item" + template_index.ToString();
            GameObject flag = temp_scrollObj.transform.FindChild("flag").gameObject;
            flag.SetActive(false);
            temp_scrollObj.SetActive(true);
            temp_scrollObj.GetComponent<sdItemIcon_1>().SetInfo(0);
        }

        //删除不需要的物品条目
        scrollViewPanel.GetComponent<UIScrollView>().ResetPosition();
        for (; template_index < scrollViewPanel.childCount; template_index ++)
        {
            // Cells are named contiguously from item0, so everything from the first unused index
            // up to the child count is hidden.
            Transform obj = scrollViewPanel.FindChild("item" + template_index.ToString());
            if (obj != null)
            {
                obj.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Syncs the tab and sub-button state for the slot type first, then fills the grid.
    /// </summary>
    public void RefreshItems(int type = 0)
    {
        nBtnType = type;
        SetRadioBtnStatus(nBtnType);
        _RefreshItems(nBtnType);
    }

    /// <summary>
    /// Same fill as _RefreshItems, except it skips items matching the fashion that FashionWnd_2 has
    /// saved for this type.
    /// </summary>
    public void _RefreshItemsforTransform(int nType)
    {
        FashionWnd_2 _fashion2 = Singleton<sdUICharacter>.Instance.fashionWnd.GetComponent<FashionWnd_2>();
        _fashion2.m_lastTransformType = nType;

        nBtnType = nType;
        Hashtable items = Singleton<sdGameItemMgr>.Instance.GetAllFashionItem(7, -1);
        
        int template_index = 0;
        //间隔
        float space_x = 110.0f, space_y = -110.0f;
        int itemNum = items.Count;
        root.transform.FindChild("ArrowBar").gameObject.SetActive(true);
        scrollViewPanel.GetComponent<UIScrollView>().enabled = true;
        
        ArrayList tempItems = new ArrayList(items.Values);
        tempItems.Sort();
        
        foreach (sdGameItem item in tempItems)
        {
            if (item == null)
                continue;
            
            //判断是否是符合转职条件的时装
            sdItemProperty itemProp = sdConfDataMgr.Instance().GetItemById(item.templateID);
            if (itemProp == null)
                continue;
            
            if (itemProp.SubClass != nType)
                continue;
            
            // m_saveFashionforTransform is indexed by type. Matching is by templateID, so every
            // copy of the saved template is left out, not only the saved instance.
            if(_fashion2.m_saveFashionforTransform[nType] != null)
            {
                sdGameItem _saveitem = (sdGameItem)_fashion2.m_saveFashionforTransform[nType];
                if(item.templateID == _saveitem.templateID)
                {
                    continue;
                }
            }
            
            GameObject temp_scrollObj = null;
            Transform template_trans;
            template_trans = scrollViewPanel.FindChild("item" + template_index.ToString());
            if (template_trans != null)
            {
                temp_scrollObj = template_trans.gameObject;
            }
            else
            {
                temp_scrollObj = Instantiate(template) as GameObject;
                temp_scrollObj.transform.parent = scrollViewPanel;
                temp_scrollObj.transform.localRotation = Quaternion.identity;
                temp_scrollObj.transform.localScale = Vector3.one;
                temp_scrollObj.transform.localPosition = new Vector3(template.transform.localPosition.x + (template_index % 5) * space_x,
                                                                     template.transform.localPosition.y + (template_index / 5) * space_y, 
                                                                     template.transform.localPosition.z);
            }
            
            
            temp_scrollObj.gameObject.name = "item" + template_index.ToString();
            GameObject flag = temp_scrollObj.transform.FindChild("flag").gameObject;
            flag.SetActive(false);
            temp_scrollObj.SetActive(true);
            temp_scrollObj.GetComponent<sdItemIcon_1>().SetInfo(item.instanceID, item.count);
            
            
            template_index++;
            itemCount = template_index;
        }
        
        //显示不足25个的空图标格式
        for (; template_index < MAX_COUNT; template_index ++)
        {
            GameObject temp_scrollObj = null;
            Transform template_trans;
            template_trans = scrollViewPanel.FindChild("item" + template_index.ToString());
            if (template_trans != null)
            {
                temp_scrollObj = template_trans.gameObject;
            }
            else
            {
                temp_scrollObj = Instantiate(template) as GameObject;
                temp_scrollObj.transform.parent = scrollViewPanel;
                temp_scrollObj.transform.localRotation = Quaternion.identity;
                temp_scrollObj.transform.localScale = Vector3.one;
                temp_scrollObj.transform.localPosition = new Vector3(template.transform.localPosition.x + (template_index % 5) * space_x,
                                                                     template.transform.localPosition.y + (template_index / 5) * space_y, 
                                                                     template.transform.localPosition.z);
            }
            
            
            temp_scrollObj.gameObject.name = "item" + template_index.ToString();
            GameObject flag = temp_scrollObj.transform.FindChild("flag").gameObject;
            flag.SetActive(false);
            temp_scrollObj.SetActive(true);
            temp_scrollObj.GetComponent<sdItemIcon_1>().SetInfo(0);
        }
        
        //删除不需要的物品条目
        for (; template_index < scrollViewPanel.childCount; template_index ++)
        {
            Transform obj = scrollViewPanel.FindChild("item" + template_index.ToString());
            if (obj != null)
            {
                obj.gameObject.SetActive(false);
            }
        }
        
        // Here the scroll position is reset only after extra cells are hidden.
        scrollViewPanel.GetComponent<UIScrollView>().ResetPosition();
    }
    
    public void RefreshItemsforTransform(int type = 0)
    {
        // Mirrors RefreshItems but fills the grid through the transform variant, which excludes
        // the saved fashion.
        nBtnType = type;
        SetRadioBtnStatus(nBtnType);
        _RefreshItemsforTransform(nBtnType);
    }


};
