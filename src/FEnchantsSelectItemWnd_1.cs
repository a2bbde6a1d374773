/*
 * Builds and fills the enchantment item picker inside the fashion window. The picker is a grid of
 * fashion items to choose from, plus a row of up to four sub-type buttons grouped under four main
 * tabs. Awake finds the panel and the hidden slot template under the fashion window and wires the
 * main tab clicks. Choosing a main tab, or calling SetEnchantsSelectWnd or SetRadioBtnStatus from
 * outside, maps type ids 51 to 58 to 0-based sub-tab indices and sets up the FashionChooseButton
 * components. _RefreshItems gathers bag and worn items of one sub-type, sorts them with Compare
 * and lays them out in slots named item0, item1 and so on, which later refreshes reuse.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FEnchantsSelectItemWnd_1 : MonoBehaviour
{
	/// <summary>
	/// Minimum number of grid cells shown. Cells past the item list are filled as empty
	/// placeholders up to this count, which at five per row makes five rows.
	/// </summary>
	private static int MAX_COUNT = 25;
	
	Transform scrollViewPanel;
	GameObject template;
	/// <summary>
	/// Sub-type index last chosen through Tab_Click, or -1 when the clicked name matched no entry
	/// in tab_name.
	/// </summary>
	public int nBtnType;
    GameObject root;

    public List<ulong> lst = new List<ulong>();

    /// <summary>
    /// Sub-tab names in index order; index i corresponds to type id 51 + i through
    /// HeaderprotoPosInTransform.
    /// </summary>
    private string[] tab_name = new string[] { "tab_hat", "tab_clothes", "tab_pants", "tab_cloak", "tab_accessory", "tab_wing", "tab_weapon", "tab_effect" };
    
    /// <summary>
    /// Main tab names. Their positions 0 to 3 select listSuit, listDecoration, listBack and
    /// listSpecial in the click handlers.
    /// </summary>
    private string[] mainTab_name = new string[] {"tab_Suit","tab_Decoration","tab_Back","tab_Special"};
    /// <summary>
    /// Type ids per main tab. Each group holds at most four ids, one for each of the four
    /// chooseButton entries that show them.
    /// </summary>
    public List<int> listSuit = new List<int>(){51,52,53};
    public List<int> listBack = new List<int>(){56};
    public List<int> listDecoration = new List<int>(){54,55};
    public List<int> listSpecial = new List<int>(){57,58};

    /// <summary>
    /// Must hold at least four objects, since every tab handler indexes it up to
    /// chooseButtonName.Length.
    /// </summary>
    public List<GameObject> chooseButton = new List<GameObject>();
    private string[] chooseButtonName = new string[] { "firstbutton_M", "secondbuttton_M", "thirdbutton_M", "fourthbutton_M" };

    /// <summary>
    /// Sort order for the grid. An equipped item goes ahead of an unequipped one; otherwise the
    /// item with more used enchant slots goes first; only when neither item has an enchant count
    /// does ascending templateID decide. Example: A with two used slots against B with one gives
    /// -1, so A is listed first.
    /// </summary>
    int Compare(System.Object item1, System.Object item2)
    {
        sdGameItem gameItem1 = item1 as sdGameItem;
        sdGameItem gameItem2 = item2 as sdGameItem;

        if (gameItem1.isEquip || gameItem2.isEquip)
        {
            if (gameItem1.isEquip)
            {
                return -1;
            }
            else if (gameItem2.isEquip)
            {
                return 1;
            }
            return 0;
        }
        
        // When either item has slots, equal used counts return 0 here and templateID is never
        // compared.
        if (gameItem1.iEnchantsCount != 0 || gameItem2.iEnchantsCount != 0)
        {
            int i = 0, j = 0;
            for (int k = 0; k < gameItem1.iEnchantsCount; ++k)
            {
                // A slot counts as used unless it holds buff id 255 together with amount 0, so
                // both values must match to mark a slot empty.
                if (gameItem1.iEnchantsBuffId[k] != 255 || gameItem1.iEnchantsNum[k] != 0)
                {
                    ++i;
                }
            }
            
            for (int k = 0; k < gameItem2.iEnchantsCount; ++k)
            {
                if (gameItem2.iEnchantsBuffId[k] != 255 || gameItem2.iEnchantsNum[k] != 0)
                {
                    ++j;
                }
            }
            
            if (i > j)
            {
                return -1;
            }
            else if (j > i)
            {
                return 1;
            }

            return 0;
        }

        if (gameItem1.templateID < gameItem2.templateID)
        {
            return -1;
        }
        else if (gameItem1.templateID > gameItem2.templateID)
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Returns early when the fashion window does not exist yet, which leaves root, scrollViewPanel
    /// and template unassigned; _RefreshItems and GetItemFromUid depend on them.
    /// </summary>
    void Awake()
    {
        GameObject fashionWndClone = Singleton<sdUICharacter>.Instance.fashionWnd;

        if (fashionWndClone == null)
        {
            return;
        }

        root = fashionWndClone.transform.FindChild("FEnchantsSelectItemWnd").gameObject;

        scrollViewPanel = root.transform.FindChild("panel");

        // The template stays in the panel under the name item0, so _RefreshItems finds it first
        // and reuses it as slot 0 instead of cloning it.
        template = scrollViewPanel.transform.FindChild("item0").gameObject;
        template.SetActive(false);

        // TabKind
        Transform tra = gameObject.transform;
        // The tab buttons are looked up under this component's own object, unlike the panel, which
        // is found under the fashion window.
        for (int i = 0; i < mainTab_name.Length; i++)
        {            
            GameObject tab_mainTabKind_GameObject = tra.FindChild("sortbutton/maintab").gameObject.transform.FindChild(mainTab_name[i]).gameObject;
            if (tab_mainTabKind_GameObject != null)
            {
                UIEventListener.Get(tab_mainTabKind_GameObject).onClick = MainTab_Click;
            }  
        }


    }

    /// <summary>
    /// Rebuilds the sub-type buttons for the clicked main tab and puts the first one into its
    /// initial state. Example: clicking tab_Decoration picks listDecoration {54, 55}, so buttons 0
    /// and 1 show indices 3 and 4 and buttons 2 and 3 stay hidden.
    /// </summary>
    private void MainTab_Click(GameObject obj)
    {
        int mainTabIndex = -1;

        for (int i = 0; i < mainTab_name.Length; ++i)
        {
            if (obj.name == mainTab_name[i])
            {
                mainTabIndex = i;
            }
        }

        // An unmatched tab name keeps this empty list, which hides every button while
        // chooseButton[0] is still initialized below.
        List<int> templistSuit = new List<int>();
        if (mainTabIndex == 0)
        {
            templistSuit = listSuit;
        }
        else if (mainTabIndex == 1)
        {
            templistSuit = listDecoration;
        }
        else if (mainTabIndex == 2)
        {
            templistSuit = listBack;
        }
        else if (mainTabIndex == 3)
        {
            templistSuit = listSpecial;
        }


        // Hiding all four first keeps buttons left over from a larger group from staying visible.
        for (int i = 0; i < chooseButtonName.Length; i++)
        {
            chooseButton[i].SetActive(false);
        }

        // The list grows by one index per button, and the same list instance is passed to each
        // button after its own index is added.
        List<int> tempTypeIndex = new List<int>();
        for (int i = 0; i < templistSuit.Count; i++)
        {
            chooseButton[i].SetActive(true);
            int headerprotoPosBytansform = HeaderprotoPosInTransform(templistSuit[i]);
            tempTypeIndex.Add(headerprotoPosBytansform);
            chooseButton[i].GetComponent<FashionChooseButton>().GetTabKind(tempTypeIndex);
            chooseButton[i].GetComponent<FashionChooseButton>().SetName(chooseButton[i], headerprotoPosBytansform);
        }
        chooseButton[0].GetComponent<FashionChooseButton>().InitButtonStateInEnchants();

    }




     /// <summary>
     /// Does the same rebuild as MainTab_Click, but initializes the button at secondIndex instead
     /// of the first one.
     /// </summary>
     void MainTab_ClickFromLeftEquip(GameObject obj, int secondIndex)
    {
        int mainTabIndex = -1;

        for (int i = 0; i < mainTab_name.Length; ++i)
        {
            if (obj.name == mainTab_name[i])
            {
                mainTabIndex = i;
            }
        }

        List<int> templistSuit = new List<int>();
        if (mainTabIndex == 0)
        {
            templistSuit = listSuit;
        }
        else if (mainTabIndex == 1)
        {
            templistSuit = listDecoration;
        }
        else if (mainTabIndex == 2)
        {
            templistSuit = listBack;
        }
        else if (mainTabIndex == 3)
        {
            templistSuit = listSpecial;
        }


        for (int i = 0; i < chooseButtonName.Length; i++)
        {
            chooseButton[i].SetActive(false);
        }

        List<int> tempTypeIndex = new List<int>();
        for (int i = 0; i < templistSuit.Count; i++)
        {
            chooseButton[i].SetActive(true);
            int headerprotoPosBytansform = HeaderprotoPosInTransform(templistSuit[i]);
            tempTypeIndex.Add(headerprotoPosBytansform);
            chooseButton[i].GetComponent<FashionChooseButton>().GetTabKind(tempTypeIndex);
            chooseButton[i].GetComponent<FashionChooseButton>().SetName(chooseButton[i], headerprotoPosBytansform);
        }
        chooseButton[secondIndex].GetComponent<FashionChooseButton>().InitButtonStateInEnchants2();

    }


    //设置左侧列表主副类型
    public void SetEnchantsSelectWnd(int typeIndex)
    {
        // Finds the group that contains typeIndex and its position in that group; for example,
        // typeIndex 55 selects listDecoration with secondIndex 1. typeIndex must belong to one of
        // the four groups, because secondIndex is used below as a chooseButton index.
        int secondIndex = -1;
        List<int> templistSuit = new List<int>();
        if (listSuit.Contains(typeIndex) )
        {
            templistSuit = listSuit;
        }
        else if (listDecoration.Contains(typeIndex))
        {
            templistSuit = listDecoration;
        }
        else if (listBack.Contains(typeIndex))
        {
            templistSuit = listBack;
        }
        else if (listSpecial.Contains(typeIndex))
        {
            templistSuit = listSpecial;
        }

        for (int i = 0; i < templistSuit.Count; i++)
        {
            if (templistSuit[i] == typeIndex)
            {
                secondIndex = i;
            }
        }


        for (int i = 0; i < chooseButtonName.Length; i++)
        {
            chooseButton[i].SetActive(false);
        }

        List<int> tempTypeIndex = new List<int>();
        for (int i = 0; i < templistSuit.Count; i++)
        {
            chooseButton[i].SetActive(true);
            int headerprotoPosBytansform = HeaderprotoPosInTransform(templistSuit[i]);
            tempTypeIndex.Add(headerprotoPosBytansform);
            chooseButton[i].GetComponent<FashionChooseButton>().GetTabKind(tempTypeIndex);
            chooseButton[i].GetComponent<FashionChooseButton>().SetName(chooseButton[i], headerprotoPosBytansform);
        }
        chooseButton[secondIndex].GetComponent<FashionChooseButton>().InitButtonStateInEnchants2();
    }


    //从headerproto拿的HeadpPos，返回转换成位置坐标
    public int HeaderprotoPosInTransform(int headerprotoPos)
    {
        int index = -1;
        // Type ids start at 51, so 56 becomes 5, the position of tab_wing. Both branches below
        // return the same value, so ids outside 51 to 58 come back unchanged as negative or
        // too-large indices.
        index = headerprotoPos -  51;   
        if ( index < 0 ||  index >= tab_name.Length)
        {
            return index;
        } 
        return index;
    }


    /// <summary>
    /// Maps the clicked sub-tab name to its index, keeps it in nBtnType and refreshes the grid for
    /// that sub-type.
    /// </summary>
    void Tab_Click(GameObject obj)
    {
        int nIndex = -1;
        for (int i = 0; i < tab_name.Length; ++i)
        {
            if (obj.name == tab_name[i])
            {
                nIndex = i;
            }
        }
        
        nBtnType = nIndex;
        _RefreshItems(nIndex);
    }

    /// <summary>
    /// Acts only on indices 0 to 7. FashionWnd_2 turns the sub-type index into a main tab and a
    /// button position. The matching main radio button is highlighted and its sub-type buttons are
    /// rebuilt with that position selected, while the other three are turned off.
    /// </summary>
    public void SetRadioBtnStatus(int index)
    {
        if (index >= 0 && index < tab_name.Length)
        {
            Transform tab = gameObject.transform.FindChild("sortbutton/maintab");
            
            for (int j = 0; j < mainTab_name.Length; j++)
            {
                sdRadioButton radioBtn = tab.FindChild(mainTab_name[j]).gameObject.GetComponent<sdRadioButton>();
                
                if (radioBtn != null)
                {
                    FashionWnd_2 fashionWnd = Singleton<sdUICharacter>.Instance.fashionWnd.GetComponent<FashionWnd_2>();
                    int mainIndex = -1;
                    int secondIndex = fashionWnd.ConvertMainIndextoSecondButtonIndex(index, out mainIndex);
                    
                    if (j == mainIndex)
                    {
                        MainTab_ClickFromLeftEquip(radioBtn.gameObject, secondIndex);
                        radioBtn.SetTextureStatus(true);
                        radioBtn.isActive = true;
                    }
                    else
                    {
                        radioBtn.SetTextureStatus(false);
                        radioBtn.isActive = false;
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// nType is compared with each item template's SubClass, so it is a sub-type value, not a main
    /// tab index.
    /// </summary>
    public void _RefreshItems(int nType)
    {
        Hashtable bagFashions = Singleton<sdGameItemMgr>.Instance.GetAllFashionItem(7, -1);
        //我的东西
        int index = 0;
        float fColumSpace = 110.0f;
        float fRaceSpace = -110.0f;
        
        int size = bagFashions.Count;
        GameObject btnArrowBar = root.transform.FindChild("ArrowBar").gameObject;
        btnArrowBar.SetActive(true);
        
        UIScrollView scrollView = scrollViewPanel.GetComponent<UIScrollView>();
        scrollView.enabled = true;
        
        // Bag items are taken as they are. Only the worn items below get isEquip set, and at this
        // stage only worn items of the requested sub-type are added.
        List<sdGameItem> list = new List<sdGameItem>();
        foreach (DictionaryEntry de in bagFashions)
        {
            if (de.Value != null)
            {                
                list.Add(de.Value as sdGameItem);
            }
        }
        
        Hashtable wornFashions = Singleton<sdGlobalDatabase>.Instance.mainChar.fashionInfo;
        foreach (DictionaryEntry de in wornFashions)
        {
            sdGameItem gameItem = (sdGameItem)de.Value;
            
            if (gameItem == null)
            {
                continue;
            }
            
            //道具模板不存在则忽略
            sdItemProperty item_prop = null;
            item_prop = sdConfDataMgr.Instance().GetItemById(gameItem.templateID);
            if (item_prop == null)
            {
                continue;
            }
            
            if (item_prop.SubClass == nType)
            {
                gameItem.isEquip = true;
                list.Add(gameItem);
            }
        }
        
        // Sorting happens before the filters below, so the filters only drop items and never
        // change the relative order.
        list.Sort(Compare);
        
        foreach (sdGameItem gameItem in list)
        {
            if (gameItem == null)
            {
                continue;
            }

            //道具模板不存在则忽略
            sdItemProperty item_prop = sdConfDataMgr.Instance().GetItemById(gameItem.templateID);
            if (item_prop == null)
            {
                continue;
            }

            //类别不一致则忽略
            if (item_prop.SubClass != nType)
            {
                continue;
            }
            //品质低于紫的都不让合成
            if (item_prop.Quility < 4)
            {
                continue;
            }

            GameObject iconObj = null;
            
            // Slots are found by name, so a refresh reuses cells made by an earlier one and clones
            // the template only for positions not yet present.
            Transform tra = scrollViewPanel.FindChild("item" + index);
            if (tra != null)
            {
                iconObj = tra.gameObject;
            }
            else
            {
                iconObj = Instantiate(template) as GameObject;
                iconObj.transform.parent = scrollViewPanel;
                iconObj.transform.localRotation = Quaternion.identity;
                iconObj.transform.localScale = Vector3.one;
                // Cells sit on a five-column grid spaced 110 units from the template. Index 7
                // gives column 2 and row 1, so that cell lands 220 right of and 110 below the
                // template.
                iconObj.transform.localPosition = new Vector3(
                    template.transform.localPosition.x + (index % 5) * fColumSpace, template.transform.localPosition.y + (index / 5) * fRaceSpace, template.transform.localPosition.z);
            }
            iconObj.name = "item" + index;
            FashionWnd_2 fashionWnd = Singleton<sdUICharacter>.Instance.fashionWnd.GetComponent<FashionWnd_2>();
            
            if (fashionWnd != null)
            {
                fashionWnd.SetEnchantsStar(iconObj, gameItem);
            }

            GameObject goEquip = iconObj.transform.FindChild("equip").gameObject;
            goEquip.SetActive(gameItem.isEquip);

            iconObj.SetActive(true);
            iconObj.GetComponent<sdItemIcon_1>().SetInfo(gameItem.instanceID, gameItem.count);
            
            index++;
        }
        
        // Pads the grid with empty cells up to MAX_COUNT. With three items, cells item3 to item24
        // lose their stars, flag and equipped mark and get item id 0.
        for (; index < MAX_COUNT; index++)
        {
            GameObject iconObj = null;
            Transform tra = scrollViewPanel.FindChild("item" + index);
            if (tra != null)
            {
                iconObj = tra.gameObject;
            }
            else
            {
                iconObj = Instantiate(template) as GameObject;
                iconObj.transform.parent = scrollViewPanel;
                iconObj.transform.localRotation = Quaternion.identity;
                iconObj.transform.localScale = Vector3.one;

                iconObj.transform.localPosition = new Vector3
                   (template.transform.localPosition.x + (index % 5) * fColumSpace, template.transform.localPosition.y + (index / 5) * fRaceSpace, template.transform.localPosition.z);
            }

            iconObj.name = "item" + index;

            GameObject goEnthrast = iconObj.transform.FindChild("enchantsStar").gameObject;
            goEnthrast.SetActive(false);

            GameObject goFlagFashionWarehouse = iconObj.transform.FindChild("flag").gameObject;
            goFlagFashionWarehouse.SetActive(false);

            GameObject goEquip = iconObj.transform.FindChild("equip").gameObject;
            goEquip.SetActive(false);

            iconObj.SetActive(true);
            iconObj.GetComponent<sdItemIcon_1>().SetInfo(0);
        }

        // Hides named slots left from an earlier, longer list, checking each index by name up to
        // the panel's child count.
        for (; index < scrollViewPanel.childCount; index++)
        {
            Transform tra = scrollViewPanel.FindChild("item" + index);
            if (tra != null)
            {
                GameObject iconObj = tra.gameObject;
                iconObj.SetActive(false);
            }
        }
        
        // Returns the scroll view to its start after the grid contents change.
        scrollViewPanel.GetComponent<UIScrollView>().ResetPosition();
    }

    /// <summary>
    /// Scans the panel's children in order and returns the first item icon whose itemId equals uid,
    /// or null when none matches.
    /// </summary>
    public sdItemIcon_1 GetItemFromUid(ulong uid)
    {
        sdItemIcon_1 sdItemIcon_1 = new sdItemIcon_1();
        for (int i = 0; i < scrollViewPanel.childCount; i++)
        {
            sdItemIcon_1 = scrollViewPanel.GetChild(i).GetComponent<sdItemIcon_1>();
            if (sdItemIcon_1.itemId == uid)
            {
                return sdItemIcon_1;
            }
        }
        return null;
    }
}
