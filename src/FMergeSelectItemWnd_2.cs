/*
 * Drives the item picker used for fashion merging. Main tabs fill up to four sub-tab buttons. A
 * sub-tab fills a grid with owned fashion items of one SubClass, and clicking cells picks at most
 * two instance IDs into lst. lst is the shared state: RefreshMerger copies its first two entries
 * into merge slots 0 and 1 of the FashionWnd_2 on sdUICharacter's fashionWnd. RefreshItems seeds
 * lst, chooses a SubClass, then calls SetRadioBtnStatus, _RefreshItems and RefreshMerger in that
 * order, and every grid method relies on the panel and template that Awake looked up.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FMergeSelectItemWnd_2 : MonoBehaviour {

    /// <summary>
    /// Parent of the grid cells, found under the fashion window's FMergeSelectItemWnd child; cells
    /// are looked up by the names item0, item1, and so on.
    /// </summary>
    private Transform scrollViewPanel;

    /// <summary>
    /// Hidden item0 cell that missing cells are cloned from; its local position is the grid origin
    /// for the layout in _RefreshItems.
    /// </summary>
    private GameObject template;

    /// <summary>
    /// SubClass shown in the grid, set by Tab_Click and RefreshItems; Tab_Click sets it to -1 when
    /// the button name matches no sub-tab.
    /// </summary>
    public int nBtnType;

    private GameObject root;

    /// <summary>
    /// Minimum number of cells _RefreshItems shows; slots past the real items are padded with empty
    /// cells up to this count, which is five rows of five.
    /// </summary>
    private static int MAX_COUNT = 25;

    /// <summary>
    /// Picked instance IDs in click order, at most two; entries 0 and 1 feed merge slots 0 and 1.
    /// </summary>
    public List<ulong> lst = new List<ulong>();

    /// <summary>
    /// An index into this array is used as an item SubClass, so its length sizes itemCount in
    /// RefreshItems and bounds the check in SetRadioBtnStatus.
    /// </summary>
    readonly string[] tab_name ={
        "tab_hat","tab_clothes","tab_pants","tab_cloak",
        "tab_accessory","tab_wing","tab_weapon","tab_effect",
    };

    /// <summary>
    /// Child names of the main tab buttons under sortbutton/maintab; a button's position here picks
    /// one of the header lists below.
    /// </summary>
    readonly string[] mainTab_name ={
                        "tab_Suit","tab_Decoration",
                        "tab_Back","tab_Special",
     };

    /// <summary>
    /// Header numbers for each main tab; HeaderprotoPosInTransform subtracts 51, so listSuit yields
    /// sub-tab indexes 0, 1 and 2 and listBack yields 5.
    /// </summary>
    public List<int> listSuit = new List<int>() { 51, 52, 53 };
    public List<int> listBack = new List<int>() { 56 };
    public List<int> listDecoration = new List<int>() { 54, 55 };
    public List<int> listSpecial = new List<int>() { 57, 58 };

    /// <summary>
    /// Only its length is used: it sets how many chooseButton entries are hidden on each main tab
    /// refresh, so chooseButton must hold at least four objects.
    /// </summary>
    readonly string[] chooseButtonName ={
        "firstbutton_M","secondbuttton_M",
        "thirdbutton_M","fourthbutton_M"
    };

    /// <summary>
    /// Sub-tab buttons with a FashionChooseButton component; nothing in this class adds to the
    /// list, so it must be filled before any main tab is handled.
    /// </summary>
    public List<GameObject> chooseButton = new List<GameObject>();

    /// <summary>
    /// Looks up the grid under the fashion window and hides the template. It then hooks the main
    /// tab buttons, which sit under this component's own object. If fashionWnd is null it returns
    /// at once, leaving every grid field null.
    /// </summary>
    void Awake()
    {
        GameObject mergeWnd = Singleton<sdUICharacter>.Instance.fashionWnd;
        if (mergeWnd == null)
            return;
        Transform Group = mergeWnd.transform.FindChild("FMergeSelectItemWnd");

        root = Group.gameObject;

        scrollViewPanel = root.transform.FindChild("panel");

        template = scrollViewPanel.transform.FindChild("item0").gameObject;
        template.SetActive(false);

        Transform trans = gameObject.transform;

        for (int i = 0; i < mainTab_name.Length; i++)
        {
            GameObject btn = trans.FindChild("sortbutton/maintab").gameObject.transform.FindChild(mainTab_name[i]).gameObject;
            if (btn != null)
            {
                UIEventListener.Get(btn).onClick = MainTab_Click;
            }
        }
    }

    /// <summary>
    /// Maps the clicked main tab to its header list, hides all four sub-tab buttons, shows one per
    /// header, then resets the first. An unknown name leaves listIndex empty, so no button is shown
    /// but chooseButton[0] is still reset.
    /// </summary>
    void MainTab_Click(GameObject obj)
    {
        int index = -1;
        for (int i = 0; i < mainTab_name.Length; i++)
        {
            if (obj.name == mainTab_name[i])
                index = i;
        }

        List<int> listIndex = new List<int>();
        if (index == 0)
            listIndex = listSuit;
        else if (index == 1)
            listIndex = listDecoration;
        else if (index == 2)
            listIndex = listBack;
        else if (index == 3)
            listIndex = listSpecial;

        for (int i = 0; i < chooseButtonName.Length; i++)
        {
            chooseButton[i].SetActive(false);
        }
        List<int> listHeader = new List<int>();

        for (int i = 0; i < listIndex.Count; i++)
        {
            chooseButton[i].SetActive(true);
            // The same growing list object goes to each button: for Decoration (54, 55) the first
            // call sees [3] and the second sees [3, 4].
            int headerPos = HeaderprotoPosInTransform(listIndex[i]);
            listHeader.Add(headerPos);
            chooseButton[i].GetComponent<FashionChooseButton>().GetTabKind(listHeader);
            chooseButton[i].GetComponent<FashionChooseButton>().SetName(chooseButton[i], headerPos);
        }

        //刷新第一个二级子菜单
        chooseButton[0].GetComponent<FashionChooseButton>().InitButtonStateInMerge();
    }


    /// <summary>
    /// 对应子菜单的tablename.transform中的下标,保持和tab_name的顺序一致
    /// </summary>
    /// <param name="headerprotoPos"></param>
    /// <returns></returns>
    public int HeaderprotoPosInTransform(int headerprotoPos)
    {
        int itemPos = -1;

        // The result is headerprotoPos minus 51 whichever branch returns it, e.g. 55 gives 4; an
        // input such as 60 gives 9, past tab_name's last index.
        itemPos = headerprotoPos - 51;

        if (itemPos < 0 || itemPos >= tab_name.Length)
            return itemPos;
        return itemPos;

    }

    /// <summary>
    /// 清除选择
    /// </summary>
    public void Clear()
    {
        // Emptying the picks also clears merge slots 0 and 1 through RefreshMerger.
        lst.Clear();
        RefreshMerger();
    }

    void Tab_Click(GameObject obj)
    {
        int nIndex = -1;
        for (int i = 0; i < tab_name.Length; i++)
        {
            if (obj.name == tab_name[i])
                nIndex = i;
        }
        // Picks are cleared before the redraw, so no cell in the new grid is flagged and the merge
        // slots are emptied to match.
        lst.Clear();
        nBtnType = nIndex;
        _RefreshItems(nIndex);
        RefreshMerger();
    }

    /// <summary>
    /// 刷新界面中主菜单的显示
    /// </summary>
    /// <param name="index">index为sdItemProperty.SubClass的值，表示物品的类型</param>
    public void SetRadioBtnStatus(int index)
    {
        // Only a valid SubClass, 0 to tab_name.Length - 1, changes the tabs; anything else leaves
        // them as they are.
        if (index < 0 || index >= tab_name.Length)
            return;
        Transform tabPanel = gameObject.transform.FindChild("sortbutton/maintab");
        for (int i = 0; i < mainTab_name.Length; i++)
        {
            sdRadioButton curBtn = tabPanel.FindChild(mainTab_name[i]).GetComponent<sdRadioButton>();
            if (curBtn != null)
            {
                FashionWnd_2 fashionWnd = Singleton<sdUICharacter>.Instance.fashionWnd.GetComponent<FashionWnd_2>();
                int maxIndex = -1;
                // FashionWnd_2 turns the SubClass into a main tab index (maxIndex) and a sub-tab
                // position inside it (secondIndex). Only the matching main tab is refilled and set
                // active; every other found tab is set inactive.
                int secondIndex = fashionWnd.ConvertMainIndextoSecondButtonIndex(index, out maxIndex);
                if (i == maxIndex)
                {
                    MainTab_ClickFromLeftEquip(curBtn.gameObject, secondIndex);
                    curBtn.SetTextureStatus(true);
                    curBtn.isActive = true;
                }
                else
                {
                    curBtn.SetTextureStatus(false);
                    curBtn.isActive = false;
                }
            }
        }
    }

    /// <summary>
    /// Same fill as MainTab_Click, but it ends by resetting the sub-tab at secondIndex with
    /// InitButtonStateInMerge2 instead of the first one. secondIndex must be a valid chooseButton
    /// index.
    /// </summary>
    void MainTab_ClickFromLeftEquip(GameObject obj,int secondIndex)
    {
        int index = -1;
        for (int i = 0; i < mainTab_name.Length; i++)
        {
            if (obj.name == mainTab_name[i])
                index = i;
        }

        List<int> listIndex = new List<int>();
        if (index == 0)
            listIndex = listSuit;
        else if (index == 1)
            listIndex = listDecoration;
        else if (index == 2)
            listIndex = listBack;
        else if (index == 3)
            listIndex = listSpecial;

        for (int i = 0; i < chooseButtonName.Length; i++)
        {
            chooseButton[i].SetActive(false);
        }
        List<int> listHeader = new List<int>();

        for (int i = 0; i < listIndex.Count; i++)
        {
            chooseButton[i].SetActive(true);
            int headerPos = HeaderprotoPosInTransform(listIndex[i]);
            listHeader.Add(headerPos);
            chooseButton[i].GetComponent<FashionChooseButton>().GetTabKind(listHeader);           
            chooseButton[i].GetComponent<FashionChooseButton>().SetName(chooseButton[i], headerPos);
        }

        //刷新指定的二级子菜单
        chooseButton[secondIndex].GetComponent<FashionChooseButton>().InitButtonStateInMerge2();
        
    }

    /// <summary>
    ///刷新合成框
    /// </summary>
    public void RefreshMerger()
    {
        //更新合成界面的信息
        GameObject goFashionWnd = Singleton<sdUICharacter>.Instance.fashionWnd;
        if (goFashionWnd != null)
        {
            FashionWnd_2 fashionWnd2 = goFashionWnd.GetComponent<FashionWnd_2>();
            if (fashionWnd2 != null)
            {
                // Slots 0 and 1 take lst[0] and lst[1], with 0 for an empty slot; one pick gives
                // slot 0 that ID and slot 1 zero. Slot 3 is cleared only when there is at least
                // one pick, and slot 2 is not touched here.
                if (lst.Count == 0)
                {
                    fashionWnd2.SetMergeItem(0, 0); fashionWnd2.SetMergeItem(1, 0);
                }
                else
                {
                    int iCount = 0;
                    for (iCount = 0; iCount < lst.Count; ++iCount)
                    {
                        // Stops after two entries, so only slots 0 and 1 are filled from lst.
                        if (iCount > 1)
                            break;
                        fashionWnd2.SetMergeItem(iCount, lst[iCount]);
                    }
                    // iCount now equals the smaller of lst.Count and 2, and the remaining of the
                    // two slots are set to 0.
                    for (; iCount < 2; ++iCount)
                    {
                        fashionWnd2.SetMergeItem(iCount, 0);
                    }
                    fashionWnd2.SetMergeItem(3, 0);
                    
                }
            }
        }
    }

    /// <summary>
    /// Toggles the pick on cell item{index}. Clicking a picked item removes it; otherwise the item
    /// is added unless two are already picked. Completing a pair looks up merge recipes and either
    /// places a fitting merger in slot 2 or offers one from BestMergerInSale.
    /// </summary>
    public void SetInstanceID(int index)
    {
        Transform tnsf = scrollViewPanel.FindChild("item" + index);
        if (tnsf == null)
            return;
        //当点击了空的物品（id为0）则不显示“被选中”
        ulong instanceID = tnsf.GetComponent<sdItemIcon_1>().itemId;
        if (instanceID == 0)
            return;
        GameObject flag = tnsf.FindChild("flag").gameObject;
        //点击已经选中的物品则取消选中
        for (int i = 0; i < lst.Count; ++i)
        {
            if (lst[i] == instanceID)
            {
                flag.SetActive(false);
                lst.RemoveAt(i);
                //刷新合成界面的信息
                RefreshMerger();
                return;
            }
        }

        // The cap of two matches the two slots RefreshMerger fills from lst.
        if (lst.Count == 2)
            Singleton<sdUICharacter>.Instance.ShowMsgLine("最多選擇兩件部件，點擊已選部件取消選擇！", MSGCOLOR.Yellow);
        else
        {
            flag.SetActive(true);
            lst.Add(instanceID);
            RefreshMerger();
            // Only the click that completes a pair runs the recipe lookup; removing a pick never
            // does.
            if (lst.Count == 2)
            {
                sdGameItem temp1 = Singleton<sdGameItemMgr>.Instance.getItem(lst[0]);
                sdGameItem temp2 = Singleton<sdGameItemMgr>.Instance.getItem(lst[1]);
                // The recipe ids depend on both qualities but only on the first item's subClass.
                List<int> ids = sdConfDataMgr.Instance().GetMerger(temp1.quility, temp2.quility, temp1.subClass);
                if (ids.Count == 0)
                {
                   Singleton<sdUICharacter>.Instance.ShowMsgLine("該時裝組合不能合成！", MSGCOLOR.Yellow);
                    return;
                }

                FashionWnd_2 fashionWnd2 = Singleton<sdUICharacter>.Instance.fashionWnd.GetComponent<FashionWnd_2>();

                // A nonzero id goes straight into slot 2 and ends the search; 0 falls through to
                // BestMergerInSale.
                ulong bestid = fashionWnd2.GetFitLowerMerger(ids);
                
                if (bestid != 0)
                {
                    fashionWnd2.SetMergeItem(2, bestid);
                    return;
                }
                
                
                // ids is sorted ascending before BestMergerInSale; a result of 0 only shows a
                // message and leaves slot 2 unset.
                ids.Sort();
                int bestID = fashionWnd2.BestMergerInSale(ids);
                if (bestID == 0)
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("沒有可供購買的合成器！", MSGCOLOR.Yellow);
                    return;
                }
                fashionWnd2.ShowBuyMergerTips2(bestID);
            }
        }
    }

    /// <summary>
    ///　nType为二级菜单的nIndex值
    /// </summary>
    /// <param name="nType"></param>
    public void _RefreshItems(int nType)
    {
        // Rebuilds the grid for one SubClass. Matching items fill item0, item1, and so on in
        // sorted order, empty cells pad it up to MAX_COUNT, and leftover cells are hidden. Cells
        // are reused by name and cloned only when missing, five per row and 110 units apart:
        // iCount 7 goes to column 2, row 1, which is the template position plus (220, -110).
        Hashtable Items = Singleton<sdGameItemMgr>.Instance.GetAllFashionItem(7, -1);
        int iCount = 0;
        float fXPos = 110;//x方向偏移110
        float fYPos =-110;//y方向偏移-110
        int hashCount = Items.Count;
        // The arrow bar and scrolling are always on here, while FMergeSelectWnd turns them on only
        // past 20 entries.
        root.transform.FindChild("ArrowBar").gameObject.SetActive(true);
        scrollViewPanel.GetComponent<UIScrollView>().enabled = true;

        ArrayList AL = new ArrayList(Items.Values);
        // ArrayList.Sort uses the default comparer, so sdGameItem must implement IComparable, or
        // Sort throws.
        AL.Sort();
        foreach (sdGameItem item in AL)
        {
            if (item == null)//无效物品
                continue;
            sdItemProperty itemProperty = sdConfDataMgr.Instance().GetItemById(item.templateID);
            if (itemProperty == null)
                continue;
            //不显示不属于该类型的物品
            if(itemProperty.SubClass != nType)
                continue;
            //不显示合成器
            if (itemProperty.Quility == 5)
                continue;
            
            GameObject cell = null;
            // Cell names follow the count of shown items, not positions in AL, so the next free
            // name is always item{iCount}.
            Transform tnsf = scrollViewPanel.FindChild("item" + iCount.ToString());
            if (tnsf != null)
                cell = tnsf.gameObject;
            else
            {
                cell = Instantiate(template) as GameObject;
                cell.transform.parent = scrollViewPanel;
                cell.transform.localRotation = Quaternion.identity;
                cell.transform.localScale = Vector3.one;
                cell.transform.localPosition = new Vector3(template.transform.localPosition.x + iCount % 5 * fXPos, template.transform.localPosition.y + iCount / 5 * fYPos, template.transform.localPosition.z);//每行5个
            }
            cell.name = "item" + iCount.ToString();

            //设置物品强化星星
            FashionWnd_2 fwnd2 = Singleton<sdUICharacter>.Instance.fashionWnd.GetComponent<FashionWnd_2>();
            if (fwnd2 != null)
            {
                fwnd2.SetEnchantsStar(cell, item);
            }
            
            //设置是否选中
            GameObject flag = cell.transform.FindChild("flag").gameObject;
            // A cell is flagged only if its instance is in lst, so picks stay visible when the
            // same SubClass is redrawn.
            bool flagSet = false;
            for (int i = 0; i < lst.Count; ++i)
            {
                if (lst[i] == item.instanceID)
                {
                    flagSet = true;
                    break;
                }
            }
            flag.SetActive(flagSet);
            cell.SetActive(true);
            cell.GetComponent<sdItemIcon_1>().SetInfo(item.instanceID, item.count);
            iCount++;
        }
        // If more than MAX_COUNT items matched, iCount is already past it and no padding is added.
        for (; iCount < MAX_COUNT; ++iCount)
        {
            GameObject cell = null;
            Transform tnsf = scrollViewPanel.FindChild("item" + iCount.ToString());
            if (tnsf != null)
                cell = tnsf.gameObject;
            else
            {
                cell = Instantiate(template) as GameObject;
                cell.transform.parent = scrollViewPanel;
                cell.transform.localRotation = Quaternion.identity;
                cell.transform.localScale = Vector3.one;
                cell.transform.localPosition = new Vector3(template.transform.localPosition.x + iCount % 5 * fXPos, template.transform.localPosition.y + iCount / 5 * fYPos, template.transform.localPosition.z);//每行5个
            }
            cell.name = "item" + iCount.ToString();

            //设置物品强化星星
            GameObject enchantStar = cell.transform.FindChild("enchantsStar").gameObject;
            enchantStar.SetActive(false);

            //设置是否选中
            GameObject flag = cell.transform.FindChild("flag").gameObject;
            flag.SetActive(false);
            cell.SetActive(true);
            // SetInstanceID ignores clicks on any cell whose itemId is 0.
            cell.GetComponent<sdItemIcon_1>().SetInfo(0);
        }
        //之后的所有子item全部隐藏
        for (; iCount < scrollViewPanel.childCount; ++iCount)
        {
            // Cells left from a larger earlier fill are hidden rather than destroyed, so later
            // fills can reuse them.
            Transform tnsf = scrollViewPanel.FindChild("item" + iCount.ToString());
            if (tnsf != null)
                tnsf.gameObject.SetActive(false);
        }

        scrollViewPanel.GetComponent<UIScrollView>().ResetPosition();

    }


    //更新自身界面
    public void RefreshItems(ulong instanceID1,ulong instanceID2)
    {
        // Seeds lst with the nonzero IDs, then picks the SubClass to open. With picks, it uses the
        // SubClass of lst[0]. With none, it uses FashionWnd_2.m_lastMergerType unless that is -1.
        // Otherwise it takes the first SubClass with at least two counted items, and falls back to
        // 0.
        lst.Clear();
        if (instanceID1 != 0)
            lst.Add(instanceID1);
        if (instanceID2 != 0)
            lst.Add(instanceID2);

        // itemCount is indexed by SubClass, with one entry for each sub-tab in tab_name.
        int[] itemCount = new int[tab_name.Length];

        nBtnType = 0;
        if (lst.Count == 0)
        {
            bool isCount = false;
            if (Singleton<sdUICharacter>.Instance.fashionWnd != null)
            {
                FashionWnd_2 fashionWnd2 = Singleton<sdUICharacter>.Instance.fashionWnd.GetComponent<FashionWnd_2>();
                if (fashionWnd2 != null)
                {
                    if (fashionWnd2.m_lastMergerType != -1)
                    {
                        nBtnType = fashionWnd2.m_lastMergerType;
                        isCount = true;
                    }
                }
            }
            if (!isCount)
            {
                Hashtable items = Singleton<sdGameItemMgr>.Instance.GetAllFashionItem(7, -1);
                foreach (System.Collections.DictionaryEntry item in items)
                {
                    sdGameItem GameItem = (sdGameItem)item.Value;
                    if (GameItem == null)//无效物品
                        continue;
                    sdItemProperty ItemProperty = sdConfDataMgr.Instance().GetItemById(GameItem.templateID);
                    if (ItemProperty == null)
                        continue;
                    if (ItemProperty.Quility == 4)
                        continue;
                    // Requires SubClass to be below tab_name.Length, since it indexes itemCount
                    // directly; items with Quility 4 are not counted.
                    itemCount[ItemProperty.SubClass]++;
                }
                for (int i = 0; i < itemCount.Length; i++)
                {
                    // Counts such as [1, 0, 3, 2, …] select SubClass 2, the lowest index with two
                    // or more items.
                    if (itemCount[i] >= 2)
                    {
                        nBtnType = i;
                        break;
                    }
                }
            }
        }
        else
        {
            Hashtable AllItems = Singleton<sdGameItemMgr>.Instance.GetAllFashionItem(7, -1);
            // If lst[0] is not in the table, nBtnType stays 0.
            if (AllItems.ContainsKey(lst[0]))
            {
                sdGameItem GameItem = (sdGameItem)AllItems[lst[0]];
                sdItemProperty ItemProperty = sdConfDataMgr.Instance().GetItemById(GameItem.templateID);
                nBtnType = ItemProperty.SubClass;
            }
        }

        // Tabs are set before the grid is redrawn, and RefreshMerger runs last so the slots match
        // the seeded lst.
        SetRadioBtnStatus(nBtnType);
        _RefreshItems(nBtnType);
        RefreshMerger();
    }
}
