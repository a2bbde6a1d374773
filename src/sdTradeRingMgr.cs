/*
 * Holds the client's trade market state in one shared singleton: market listings, the player's
 * items on sale, one item's detail, black market entries and per-class counts. It answers lookups
 * and rules over that state, such as level unlock, bag capacity, whether an item may be sold and
 * class-id encoding. Its panels load lazily: the first Open call starts a resource load, and the
 * load callback instantiates the prefab under the UI camera, stores its root and calls the Open
 * method again, which then takes the reuse branch. Lookups scan only the first m_Count entries and
 * treat UInt64.MaxValue as "no id". ClearData resets the data but keeps the window roots and tip
 * flags.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Text;
using static HeaderProto;

/// <summary>
/// Singleton gives one shared instance, reached as sdTradeRingMgr.Instance (IsItemInSellingList
/// calls itself that way).
/// </summary>
public class sdTradeRingMgr : Singleton<sdTradeRingMgr>
{
    /// <summary>
    /// Price currency of a market item (m_PType), as HeaderProto.ECostType: 1 diamonds (icon_xzb),
    /// 2 gold (icon_jinb), 8 circulating diamonds only (icon_xz).
    /// </summary>
    public enum TradeType
    {
        coin = (int)ECostType.ECostType_Cash,
        gold = (int)ECostType.ECostType_Money,
        vigor = (int)ECostType.ECostType_Cash_Only,
    }

    /// <summary>
    /// Market listing searched by m_UID in GetTradeMarketItemByDBID, IsCanBuyProductsToBags,
    /// IsItemInSellingList and bCanDirectTradeItem.
    /// </summary>
    public SMarketItems m_TradeItemsInfo = new SMarketItems();
    /// <summary>
    /// List searched by m_UID in GetSaleMarketItemByDBID and by template id in bCanSaleCurItem.
    /// </summary>
    public SMarketItems m_SalingItemsInfo = new SMarketItems();
    /// <summary>
    /// Detail of one item, read by ShowTradeRingItemTips and createPetItem and copied into a black
    /// market entry by RefreshBlackMarketItemByDBIDFromDetailInfo.
    /// </summary>
    public SMarketItemDetail m_TradeRingItemDetailInfo = new SMarketItemDetail();
    public SBlackMarketItems m_BlackMarketItemsInfo = new SBlackMarketItems();
    /// <summary>
    /// Per-class counts; GetTradeItemCountByClass returns the first entry whose m_Class matches.
    /// </summary>
    public SMarketItemCountInfos m_TradeItemCountInfo = new SMarketItemCountInfos();
    public ulong BlackMarketFinishTime = 0;
    /// <summary>
    /// The three class ids are only reset here; ClearData sets them back to 0.
    /// </summary>
    public int m_bigClassId = 0;
    public int m_subClassId = 0;
    public int m_CurClassId = 0;

    /// <summary>
    /// Main window root, set once by OnPanelLoaded; while it is non-null, OpenPanel reuses it
    /// instead of loading the prefab again.
    /// </summary>
    public GameObject m_goWndRoot;
    public bool bBlackMarketValid = false;
    public bool bNeedCloseTradeRingTipWnd = true;
    /// <summary>
    /// Null until the first load of the batch tip panel; after that it is reused and only shown or
    /// closed.
    /// </summary>
    public GameObject m_TradeRingBatchTipRoot = null;
    /// <summary>
    /// Null until the first load of the description panel; CloseTradeRingBatchDescPnl only hides
    /// it, so it stays for reuse.
    /// </summary>
    public GameObject m_TradeRingBatchDescRoot = null;
    /// <summary>
    /// Set by UpdateTipWndPosition; while true, ReSetTipWndPosition leaves the tip window where it
    /// is. No code here sets it back to false.
    /// </summary>
    public bool bOpenTipWnd = false;
    public Vector3 m_preTipWndPosition = Vector3.zero;

    /// <summary>
    /// Replaces each data container with a fresh empty instance rather than clearing it in place,
    /// so any reference to an old container taken earlier keeps the old contents.
    /// </summary>
    public void ClearData()
    {
        m_TradeItemsInfo = new SMarketItems();
        m_SalingItemsInfo = new SMarketItems();
        m_TradeRingItemDetailInfo = new SMarketItemDetail();
        m_BlackMarketItemsInfo = new SBlackMarketItems();
        m_TradeItemCountInfo = new SMarketItemCountInfos();
        m_bigClassId = 0;
        m_subClassId = 0;
        m_CurClassId = 0;
        BlackMarketFinishTime = 0;
        bBlackMarketValid = false;
    }

    /// <summary>
    /// Compares the main character's level with a threshold: 40 by default, replaced by the "value"
    /// of the "tradeRingOpenLevel" config row when that row exists. For example, with a config
    /// value of 30, a level 30 character gets true. It returns false when there is no main
    /// character.
    /// </summary>
    public bool UnLockTradeRingIcon()
    {
        bool ret = false;
        int openLevel = 40;
        sdHashtable tab = sdConfDataMgr.Instance().GetTable("config");
        if (tab.ContainsKey("tradeRingOpenLevel"))
        {
            sdHashtable data = tab["tradeRingOpenLevel"] as sdHashtable;
            openLevel = int.Parse(data["value"].ToString());
        }
        if (Singleton<sdGlobalDatabase>.Instance.mainChar != null)
        {
            if (Singleton<sdGlobalDatabase>.Instance.mainChar.Level >= openLevel)
            {
                ret = true;
            }
        }
        return ret;
    }

    public void OnPanelLoaded(ResLoadParams param, UnityEngine.Object obj)
    {
        // The loading indicator is hidden before the checks, so it goes away even when the load
        // failed or the tag does not match.
        sdUILoading.ActiveSmallLoadingUI(false);
        if (obj == null)
            return;

        // Only the load started by OpenPanel carries this tag; other results are ignored.
        if (param.info != "TradeRingWnd")
            return;

        m_goWndRoot = UnityEngine.Object.Instantiate(obj) as GameObject;
        m_goWndRoot.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_goWndRoot.transform.localScale = new Vector3(1, 1, 1);
        m_goWndRoot.transform.localPosition = new Vector3(0, 0, 0);
        // m_goWndRoot is now set, so this call takes the branch that animates and opens the
        // existing window.
        OpenPanel();
    }

    /// <summary>
    /// Two paths: with a root already loaded, it plays the show animation and opens the
    /// sdTradeRingWnd component; otherwise it starts a load whose callback, OnPanelLoaded, builds
    /// the root and calls back here.
    /// </summary>
    public void OpenPanel()
    {
        if (m_goWndRoot != null)
        {
            WndAni.ShowWndAni3(m_goWndRoot);
            sdTradeRingWnd wnd = m_goWndRoot.GetComponent<sdTradeRingWnd>();
            if (wnd != null)
            {
                wnd.OpenPanel(m_goWndRoot);
            }
        }
        else
        {
            // The indicator is shown only while a load is pending; OnPanelLoaded hides it.
            sdUILoading.ActiveSmallLoadingUI(true);

            ResLoadParams param = new ResLoadParams();
            param.info = "TradeRingWnd";
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$TradeRing/TradeRingWnd.prefab", new ResLoadDelegate(OnPanelLoaded), param, typeof(GameObject));
        }
    }

    /// <summary>
    /// Same lazy pattern as OpenPanel. The arguments are packed into userdata0 to userdata2 so that
    /// LoadTradeRingBatchTipPnl can replay this call once the prefab exists. Passing
    /// UInt64.MaxValue as uuDBID closes the panel instead of opening it.
    /// </summary>
    public void OpenTradeRingBatchTipPnl(GameObject PreWnd ,int index , ulong uuDBID)
    {
        if (m_TradeRingBatchTipRoot == null)
        {
            sdUILoading.ActiveSmallLoadingUI(true);

            ResLoadParams param = new ResLoadParams();
            param.userdata0 = PreWnd;
            param.userdata1 = index;
            param.userdata2 = uuDBID;
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$TradeRing/TradeRingBatchTipPanel.prefab", new ResLoadDelegate(LoadTradeRingBatchTipPnl), param);
        }
        else
        {
            // The previous window is hidden only on the reuse path, which also runs on the
            // replayed call after loading.
            if(PreWnd)
                PreWnd.SetActive(false);
            sdTradeRingBatchTipPanel wnd = m_TradeRingBatchTipRoot.GetComponent<sdTradeRingBatchTipPanel>();
            if (wnd != null)
            {
                // UInt64.MaxValue is the close request, matching the "no id" value the lookups
                // use.
                if (uuDBID != ulong.MaxValue)
                {
                    wnd.OpenPanel(m_TradeRingBatchTipRoot, index, uuDBID);
                }
                else
                {
                    wnd.ClosePanel();
                }
            }
        }
    }

    /// <summary>
    /// Load callback for the batch tip panel. If a root already exists (for example when two loads
    /// were started before either finished), the new result is dropped. Otherwise the prefab is
    /// instantiated, parented to the UI camera with unit scale at the origin, and the stored
    /// arguments are replayed into OpenTradeRingBatchTipPnl.
    /// </summary>
    public void LoadTradeRingBatchTipPnl(ResLoadParams param, UnityEngine.Object obj)
    {
        sdUILoading.ActiveSmallLoadingUI(false);

        if (m_TradeRingBatchTipRoot != null)
            return;

        m_TradeRingBatchTipRoot = UnityEngine.Object.Instantiate(obj) as GameObject;
        m_TradeRingBatchTipRoot.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_TradeRingBatchTipRoot.transform.localScale = new Vector3(1, 1, 1);
        m_TradeRingBatchTipRoot.transform.localPosition = new Vector3(0, 0, 0);

        if (m_TradeRingBatchTipRoot)
        {
            // userdata1 was boxed from an int, so it is unboxed directly; userdata2 was boxed from
            // a ulong and is parsed back through its string form.
            OpenTradeRingBatchTipPnl(param.userdata0 as GameObject, (int)param.userdata1, UInt64.Parse(param.userdata2.ToString()));
        }
    }

    /// <summary>
    /// Only deactivates the panel; the root is kept so the next open skips loading.
    /// </summary>
    public void CloseTradeRingBatchDescPnl()
    {
        if (m_TradeRingBatchDescRoot != null)
        {
            m_TradeRingBatchDescRoot.SetActive(false);
        }
    }

    /// <summary>
    /// Same lazy load and replay pattern as the batch tip panel, carrying only the previous window
    /// in userdata0.
    /// </summary>
    public void OpenTradeRingBatchDescPnl(GameObject PreWnd)
    {
        if (m_TradeRingBatchDescRoot == null)
        {
            sdUILoading.ActiveSmallLoadingUI(true);

            ResLoadParams param = new ResLoadParams();
            param.userdata0 = PreWnd;
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$TradeRing/TradeRingDescWnd.prefab", new ResLoadDelegate(LoadTradeRingBatchDescPnl), param);
        }
        else
        {
            if(PreWnd)
                PreWnd.SetActive(false);
            WndAni.ShowWndAni3(m_TradeRingBatchDescRoot);
        }
    }

    /// <summary>
    /// Mirror of LoadTradeRingBatchTipPnl for the description panel: it keeps the first loaded root
    /// and replays OpenTradeRingBatchDescPnl.
    /// </summary>
    public void LoadTradeRingBatchDescPnl(ResLoadParams param, UnityEngine.Object obj)
    {
        sdUILoading.ActiveSmallLoadingUI(false);

        if (m_TradeRingBatchDescRoot != null)
            return;

        m_TradeRingBatchDescRoot = UnityEngine.Object.Instantiate(obj) as GameObject;
        m_TradeRingBatchDescRoot.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_TradeRingBatchDescRoot.transform.localScale = new Vector3(1, 1, 1);
        m_TradeRingBatchDescRoot.transform.localPosition = new Vector3(0, 0, 0);

        if (m_TradeRingBatchDescRoot)
        {
            OpenTradeRingBatchDescPnl(param.userdata0 as GameObject);
        }
    }

    /// <summary>
    /// Chooses the panel type from the item's class: Panel_None for divine equipment with sub class
    /// 0, for spells whose IntExtra2 is 1 and for pet equipment. Every other case, including an
    /// unknown template id, gives Panel_NoTips.
    /// </summary>
    public PanelType GetIconTypeByTID(int iTID)
    {
        sdItemProperty itemProperty = sdConfDataMgr.Instance().GetItemById(iTID);
        if (itemProperty != null)
        {
            if (itemProperty.Class == (int)ItemClass.ItemClass_DivineEquip)
            {
                if (itemProperty.SubClass == 0)
                {
                    return PanelType.Panel_None;
                }
                else
                {
                    return PanelType.Panel_NoTips;
                }
            }
            else if (itemProperty.Class == (int)ItemClass.ItemClass_Spell)
            {
                if (itemProperty.IntExtra2 == 1)
                {
                    return PanelType.Panel_None;
                }
                else
                {
                    return PanelType.Panel_NoTips;
                }
            }
            else if (itemProperty.Class == (int)ItemClass.ItemClass_Sign)
            {
                return PanelType.Panel_NoTips;
            }
            else if (itemProperty.Class == (int)ItemClass.ItemClass_Petequipment)
            {
                return PanelType.Panel_None;
            }
        }
        return PanelType.Panel_NoTips;
    }

    /// <summary>
    /// Shows or hides the "bg_grey" child of the shared tip window; it does nothing when there is
    /// no tip window.
    /// </summary>
    public void ShowTipWndBG(bool bShow)
    {
        GameObject tipWnd = Singleton<sdUICharacter>.Instance.GetTipWnd();
        if (tipWnd != null)
        {
            GameObject tipWndBG = tipWnd.transform.FindChild("bg_grey").gameObject;
            if (tipWndBG)
            {
                tipWndBG.SetActive(bShow);
            }
        }
    }

    /// <summary>
    /// Moves the shared tip window and hides its "sweepNbtn" child. It also sets bOpenTipWnd, which
    /// makes ReSetTipWndPosition skip restoring the default position afterwards.
    /// </summary>
    public void UpdateTipWndPosition(Vector3 position)
    {
        bOpenTipWnd = true;
        GameObject tipWnd = Singleton<sdUICharacter>.Instance.GetTipWnd();
        if (tipWnd != null)
        {
            tipWnd.transform.localPosition = position;
            GameObject sweepNbtn = tipWnd.transform.FindChild("sweepNbtn").gameObject;
            sweepNbtn.SetActive(false);
        }
    }

    public void UpdateTradeBatchTipWndPosition(Vector3 position)
    {
        if (m_TradeRingBatchTipRoot != null)
        {
            m_TradeRingBatchTipRoot.transform.localPosition = position;
        }
    }

    /// <summary>
    /// Deactivating and then reactivating the tip window runs its components' OnDisable and
    /// OnEnable, which makes it refresh with the current data.
    /// </summary>
    public void RefreshTipWnd()
    {
        GameObject tipWnd = Singleton<sdUICharacter>.Instance.GetTipWnd();
        if (tipWnd != null)
        {
            tipWnd.SetActive(false);
            tipWnd.SetActive(true);
        }
    }

    /// <summary>
    /// Puts the tip window back at (0, 0, -150) and shows "sweepNbtn" again, but only when
    /// UpdateTipWndPosition has not set bOpenTipWnd.
    /// </summary>
    public void ReSetTipWndPosition()
    {
        if (!bOpenTipWnd)
        {
            GameObject tipWnd = Singleton<sdUICharacter>.Instance.GetTipWnd();
            if (tipWnd != null)
            {
                tipWnd.transform.localPosition = new Vector3(0, 0, -150);
                GameObject sweepNbtn = tipWnd.transform.FindChild("sweepNbtn").gameObject;
                sweepNbtn.SetActive(true);
            }
        }
    }

    #region 交易环相关数据

    /// <summary>
    /// Linear scan over the first m_Count listings; the first entry with a matching m_UID wins. It
    /// returns null for UInt64.MaxValue or when nothing matches.
    /// </summary>
    public SMarketItem GetTradeMarketItemByDBID(UInt64 uuDBID)
    {
        SMarketItem sMarketItem = null;
        if (uuDBID != UInt64.MaxValue)
        {
            for (int i = 0; i < m_TradeItemsInfo.m_Count; i++)
            {
                if (m_TradeItemsInfo.m_Items[i].m_UID == uuDBID)
                {
                    sMarketItem = m_TradeItemsInfo.m_Items[i];
                    break;
                }
            }
        }
        return sMarketItem;
    }

    /// <summary>
    /// Same scan as GetTradeMarketItemByDBID, over m_SalingItemsInfo.
    /// </summary>
    public SMarketItem GetSaleMarketItemByDBID(UInt64 uuDBID)
    {
        SMarketItem sMarketItem = null;
        if (uuDBID != UInt64.MaxValue)
        {
            for (int i = 0; i < m_SalingItemsInfo.m_Count; i++)
            {
                if (m_SalingItemsInfo.m_Items[i].m_UID == uuDBID)
                {
                    sMarketItem = m_SalingItemsInfo.m_Items[i];
                    break;
                }
            }
        }
        return sMarketItem;
    }

    /// <summary>
    /// Same scan again, over the black market entries.
    /// </summary>
    public SBlackMarketItem GetBlackMarketItemByDBID(UInt64 uuDBID)
    {
        SBlackMarketItem sMarketItem = null;
        if (uuDBID != UInt64.MaxValue)
        {
            for (int i = 0; i < m_BlackMarketItemsInfo.m_Count; i++)
            {
                if (m_BlackMarketItemsInfo.m_Items[i].m_UID == uuDBID)
                {
                    sMarketItem = m_BlackMarketItemsInfo.m_Items[i];
                    break;
                }
            }
        }
        return sMarketItem;
    }

    /// <summary>
    /// Copies the item uid, price and current bid from m_TradeRingItemDetailInfo into the first
    /// black market entry whose m_UID matches. It does nothing for UInt64.MaxValue or an unknown
    /// id. The detail must already hold data for that same entry, since it is copied without any
    /// check.
    /// </summary>
    public void RefreshBlackMarketItemByDBIDFromDetailInfo(UInt64 uuDBID)
    {
        if (uuDBID != UInt64.MaxValue)
        {
            for (int i = 0; i < m_BlackMarketItemsInfo.m_Count; i++)
            {
                if (m_BlackMarketItemsInfo.m_Items[i].m_UID == uuDBID)
                {
                    m_BlackMarketItemsInfo.m_Items[i].m_ItemUID = m_TradeRingItemDetailInfo.m_ItemUID;
                    m_BlackMarketItemsInfo.m_Items[i].m_Price = m_TradeRingItemDetailInfo.m_Price;
                    m_BlackMarketItemsInfo.m_Items[i].m_CurBidding = m_TradeRingItemDetailInfo.m_CurBidding;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Builds a class key of three digits for the big class, three for the sub class, then "000".
    /// For example, (5, 12) gives "005" + "012" + "000" = "005012000". An id with three or more
    /// digits is only logged and then used unpadded, so the key grows longer.
    /// </summary>
    public string GetItemClassType(int bigClassId, int subClassId)
    {
        string typeId = string.Empty;
        string fBigType = bigClassId.ToString();
        string fSmallType = subClassId.ToString();
        string fItemType = "000";
        if (fBigType.Length < 3)
        {
            fBigType = SetTypeToFixLength(fBigType);
        }
        else
        {
            Debug.Log("TradeClassType has error!!!");
        }
        if (fSmallType.Length < 3)
        {
            fSmallType = SetTypeToFixLength(fSmallType);
        }
        else
        {
            Debug.Log("TradeClassType has error!!!");
        }
        typeId = fBigType + fSmallType + fItemType;
        return typeId;
    }

    /// <summary>
    /// Right-aligns a string of up to two digits into "000", writing its characters from the last
    /// one leftward. For "12": with i=0, position 2 becomes '2', giving "002"; with i=1, position 1
    /// becomes '1', giving "012". Each Replace call is limited to one position, which already holds
    /// the old character, so exactly that character changes.
    /// </summary>
    private string SetTypeToFixLength(string text)
    {
        string str = "000";
        StringBuilder sb = new StringBuilder(str);
        for (int i = 0; i < text.Length; i++)
        {
            char c = str[str.Length - i - 1];
            sb.Replace(str[str.Length - i - 1], text[text.Length - i - 1], str.Length - i - 1, 1);
            str = sb.ToString();
        }
        return str;
    }

    /// <summary>
    /// Checks that the bag for this kind of item has room before buying. Pet cards compare the pet
    /// count with the pet maximum, spells are capped at 200, divine equipment at 100, and anything
    /// else compares with maxBagNum. A full bag shows a message and returns false, and so does an
    /// unknown template. The uid must be in m_TradeItemsInfo, because the lookup result is used
    /// directly.
    /// </summary>
    public bool IsCanBuyProductsToBags(UInt64 iUID)
    {
        int iTID = GetTradeMarketItemByDBID((UInt64)iUID).m_TID;
        sdItemProperty item = sdConfDataMgr.Instance().GetItemById(iTID);
        if (item != null)
        {
            int itemClass = item.Class;			// 物品类
            switch (itemClass)
            {
                case (int)ItemClass.ItemClass_Petinfo:
                    if (Singleton<sdNewPetMgr>.Instance.GetMyPetCount() >= Singleton<sdNewPetMgr>.Instance.GetMyPetMaxCount())			//战魂背包是否满了
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("戰魂背包已滿，無法購買！", MSGCOLOR.Red);
                        return false;
                    }
                    break;
                case (int)ItemClass.ItemClass_Spell:
                    if (Singleton<sdGameItemMgr>.Instance.GetBagSpellItemCount() >= 200)			//符文背包是否满了
                    {
                        Singleton<sdUICharacter>.Instance.ShowOkMsg("符文背包已滿，無法購買！");
                        return false;
                    }
                    break;
                case (int)ItemClass.ItemClass_DivineEquip:
                    if (Singleton<sdGameItemMgr>.Instance.GetBagDivineEquipItemCount() >= 100)			//神器背包是否满了
                    {
                        Singleton<sdUICharacter>.Instance.ShowOkMsg("神器背包已滿，無法購買！");
                        return false;
                    }
                    break;
                default:
                    if (Singleton<sdGameItemMgr>.Instance.GetBagItemCount() >= Singleton<sdGameItemMgr>.Instance.maxBagNum) 			//背包是否满了
                    {
                        Singleton<sdUICharacter>.Instance.ShowOkMsg("背包已滿，無法購買！");
                        return false;
                    }
                    break;
            }
            return true;
        }
        Singleton<sdUICharacter>.Instance.ShowOkMsg("內部錯誤，無法購買！");
        return false;
    }

    /// <summary>
    /// True only when the listing exists in the market list and its seller is the main character.
    /// </summary>
    public bool IsItemInSellingList(UInt64 uuDBID)
    {
        bool ret = false;
        SMarketItem sellItem = sdTradeRingMgr.Instance.GetTradeMarketItemByDBID(uuDBID);
        if (sellItem != null && sellItem.m_Seller == Singleton<sdGlobalDatabase>.Instance.mainChar.DBID)
        {
            ret = true;
        }
        return ret;
    }

    /// <summary>
    /// Picks the description text by item class. Pet books give their linked buff's description in
    /// green, or an empty string if no buff is found. Spells give text only when IntExtra2 is 0,
    /// and divine equipment only when IntExtra2 is 1. Gems list their properties, and everything
    /// else uses Description. An unknown template id gives an empty string.
    /// </summary>
    public string GetTradeRingItemInfoByTID(int iTID)
    {
        string strInfo = string.Empty;
        sdItemProperty itemProperty = sdConfDataMgr.Instance().GetItemById(iTID);
        if (itemProperty != null)
        {
            int iType = itemProperty.Class;
            int iType2 = itemProperty.SubClass;
            switch (iType)
            {
                case (int)ItemClass.ItemClass_Petinfo:	// 战魂卡
                    if (iType2 == (int)ItemSubClass_Petinfo.ItemSubClass_Petinfo_BOOK)		// 天书类
                    {
                        int Param_N3 = itemProperty.BookID;							// 天书id(对应buff表缘分ID)
                        SBuffProperty buffProperty = sdConfDataMgr.Instance().m_Buff[Param_N3] as SBuffProperty;
                        if (buffProperty == null)
                        {
                            return (string.Empty);
                        }
                        string info = string.Empty;
                        info += string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(Color.green), buffProperty.szDescription_DESCRIPTION_LEN_);

                        strInfo = info;
                    }
                    else
                    {
                        strInfo = itemProperty.Description;
                    }
                    break;
                case (int)ItemClass.ItemClass_Spell:
                    if (itemProperty.IntExtra2 == 0)
                    {
                        strInfo = itemProperty.Description;
                    }
                    break;
                case (int)ItemClass.ItemClass_DivineEquip:
                    if (itemProperty.IntExtra2 == 1)
                    {
                        strInfo = itemProperty.Description;
                    }
                    break;
                case (int)ItemClass.ItemClass_Gem:		// 宝石
                    if (itemProperty.Class == (int)ItemClass.ItemClass_Gem &&
                        itemProperty.SubClass == (int)ItemSubClass_Gem.ItemSubClass_Gem_Gem)
                    {
                        string levstr = string.Format("{0} {1}", sdConfDataMgr.Instance().GetShowStr("GemLevel"), itemProperty.Level);
                        Hashtable table = sdConfDataMgr.Instance().GetGemProperty(itemProperty.ID);
                        string gemInfo = string.Empty;
                        gemInfo += string.Format("[{0}]", sdConfDataMgr.Instance().GetColorHex(Color.green));
                        // Each property is appended as a display name, "+" and a value, with no
                        // separator between entries, in the Hashtable's enumeration order, which
                        // is not defined.
                        foreach (DictionaryEntry info in table)
                        {
                            string attr = info.Value.ToString();
                            gemInfo += sdConfDataMgr.Instance().GetShowStr(info.Key.ToString());
                            gemInfo += "+";
                            gemInfo += attr;
                        }
                        strInfo = gemInfo;
                    }
                    else
                    {
                        strInfo = itemProperty.Description;
                    }
                    break;
                default:
                    strInfo = itemProperty.Description;
                    break;
            }
        }
        return strInfo;
    }

    /// <summary>
    /// Maps the currency codes of TradeType to display labels; 1 and 8 share the diamond label, and
    /// any other code gives an empty string.
    /// </summary>
    public string GetPriceTypeStr(int type)
    {
        string typeStr = string.Empty;
        switch (type)
        {
            case 1:			// DIAMOND	//钻石
                typeStr = "鑽石";
                break;
            case 2:			// GOLD		//金币
                typeStr = "金幣";
                break;
            case 8:			// DIAMOND        //钻石
                typeStr = "鑽石";
                break;
        }
        return typeStr;
    }

    /// <summary>
    /// Builds a "Price:amount currency" line from the detail info, then opens the tip that fits the
    /// item class. Plain item tips get the price through the "Tip_Item_Price" property, while pet
    /// equipment tips get it written into their lbLine6 label. Pet book, Fuwen and DivineEquipItem
    /// tips show no price, and an unknown template shows nothing.
    /// </summary>
    public void ShowTradeRingItemTips()
    {
        string strInfo = string.Empty;
        int iTID = m_TradeRingItemDetailInfo.m_TID;
        sdItemProperty item = sdConfDataMgr.Instance().GetItemById(iTID);
        string PText = string.Empty;
        string PriceTyte = GetPriceTypeStr(m_TradeRingItemDetailInfo.m_PType);
        PText = string.Format("{0}:{1} {2}", sdConfDataMgr.Instance().GetShowStr(StringTable.Price.ToString()), m_TradeRingItemDetailInfo.m_Price, PriceTyte);
        if (item != null)
        {
            int iType = item.Class;
            int iType2 = item.SubClass;
            switch (iType)
            {
                case (int)ItemClass.ItemClass_Petinfo:	// 精灵
                    if (iType2 == (int)ItemSubClass_Petinfo.ItemSubClass_Petinfo_BOOK)
                    {
                        int iBookID = item.BookID;
                        Singleton<sdUICharacter>.Instance.ShowTip(TipType.PetBook, (ulong)iBookID, false, false, true);
                    }
                    else
                    {
                        Singleton<sdUICharacter>.Instance.ShowTip(TipType.Item, (ulong)iTID, false, false, true);
                        Hashtable table = new Hashtable();
                        table["value"] = PText;
                        Singleton<sdUICharacter>.Instance.SetProperty("Tip_Item_Price", table);
                    }
                    break;
                case (int)ItemClass.ItemClass_Petequipment:	// 法宝
                    Singleton<sdUICharacter>.Instance.ShowTip(TipType.PetEquip, (ulong)iTID);
                    // The tip window is found by its instantiated clone name, so this depends on
                    // ShowTip having created "$TipWnd(Clone)".
                    sdTipWnd_2 tipwnd = GameObject.Find("$TipWnd(Clone)").GetComponent<sdTipWnd_2>();
                    if (tipwnd)
                    {
                        UILabel lbLine6 = tipwnd.transform.FindChild("petEquipPanel/lbLine6").GetComponent<UILabel>();
                        lbLine6.text = PText;
                    }
                    break;
                case (int)ItemClass.ItemClass_Spell:
                    if (item.IntExtra2 == 0)
                    {
                        Singleton<sdUICharacter>.Instance.ShowTip(TipType.Item, (ulong)iTID, false, false, true);
                        Hashtable table2 = new Hashtable();
                        table2["value"] = PText;
                        Singleton<sdUICharacter>.Instance.SetProperty("Tip_Item_Price", table2);
                    }
                    else
                    {
                        Singleton<sdUICharacter>.Instance.ShowTip(TipType.Fuwen, (ulong)iTID);
                    }
                    break;
                case (int)ItemClass.ItemClass_DivineEquip:
                    if (item.IntExtra2 == 1)
                    {
                        Singleton<sdUICharacter>.Instance.ShowTip(TipType.Item, (ulong)iTID, false, false, true);
                        Hashtable table2 = new Hashtable();
                        table2["value"] = PText;
                        Singleton<sdUICharacter>.Instance.SetProperty("Tip_Item_Price", table2);
                    }
                    else
                    {
                        Singleton<sdUICharacter>.Instance.ShowTip(TipType.DivineEquipItem, (ulong)iTID);
                    }
                    break;
                case (int)ItemClass.ItemClass_Gem:	// 宝石
                    if (item.Class == (int)ItemClass.ItemClass_Gem &&
                        item.SubClass == (int)ItemSubClass_Gem.ItemSubClass_Gem_Gem)
                    {
                        Singleton<sdUICharacter>.Instance.ShowTip(TipType.Item, (ulong)iTID, false, false, true);
                        Hashtable table2 = new Hashtable();
                        table2["value"] = PText;
                        Singleton<sdUICharacter>.Instance.SetProperty("Tip_Item_Price", table2);
                    }
                    else
                    {
                        Singleton<sdUICharacter>.Instance.ShowTip(TipType.Item, (ulong)iTID, false, false, true);
                        Hashtable table2 = new Hashtable();
                        table2["value"] = PText;
                        Singleton<sdUICharacter>.Instance.SetProperty("Tip_Item_Price", table2);
                    }
                    break;
                default:
                    Singleton<sdUICharacter>.Instance.ShowTip(TipType.Item, (ulong)iTID, false, false, true);
                    Hashtable table22 = new Hashtable();
                    table22["value"] = PText;
                    Singleton<sdUICharacter>.Instance.SetProperty("Tip_Item_Price", table22);
                    break;
            }
        }
    }

    /// <summary>
    /// Builds a client pet item from the detail's m_Info. Only the first random property entry is
    /// used, and both iCharacter and equipPos come from the template's Character. Fields from the
    /// template stay at their defaults when the template id is unknown.
    /// </summary>
    public sdGamePetItem createPetItem()
    {
        SXITEM itemInfo = m_TradeRingItemDetailInfo.m_Info;
        sdGamePetItem itemClient = new sdGamePetItem();
        itemClient.templateID = itemInfo.m_TID;
        itemClient.instanceID = itemInfo.m_UID;
        itemClient.count = itemInfo.m_CT;
        itemClient.iRandomPropID = itemInfo.m_RD[0].m_SID;
        itemClient.tradeCD = itemInfo.m_CD;
        sdItemProperty item = sdConfDataMgr.Instance().GetItemById(itemClient.templateID);
        if (item != null)
        {
            itemClient.strName = item.ShowName;
            itemClient.mdlPath = item.Filename;
            itemClient.mdlPartName = item.FilePart;
            itemClient.anchorNodeName = sdGameActor.WeaponDummy(item.Character);
            itemClient.itemClass = item.Class;
            itemClient.subClass = item.SubClass;
            itemClient.iCharacter = item.Character;
            itemClient.equipPos = item.Character;
            itemClient.level = item.Level;
            itemClient.needLevel = item.NeedLevel;
            itemClient.quility = item.Quility;
            itemClient.iBookID = item.BookID;
            itemClient.iExcPetID = item.ExcPetID;
        }
        return itemClient;
    }

    /// <summary>
    /// Converts a server item into a client item. The gem, random property and second random
    /// property arrays are sized from their count fields and filled from the matching source
    /// arrays, so each count must not exceed its source array. Template fields are filled only when
    /// the template is known; count, lock and score come from the instance either way.
    /// </summary>
    public sdGameItem createItem(SXITEM itemInfo)
    {
        sdGameItem itemClient = new sdGameItem();
        itemClient.templateID = itemInfo.m_TID;
        itemClient.instanceID = itemInfo.m_UID;
        itemClient.upExp = itemInfo.m_EXP;
        itemClient.tradeCD = itemInfo.m_CD;
        itemClient.upLevel = itemInfo.m_UP;
        int num = itemInfo.m_GEMCount;
        itemClient.gemNum = num;
        itemClient.gemList = new int[num];
        for (int i = 0; i < num; ++i)
        {
            itemClient.gemList[i] = itemInfo.m_GEM[i].m_TID;
        }
        num = itemInfo.m_RDCount;
        itemClient.iRDNum = num;
        itemClient.iRDList = new int[num];
        for (int i = 0; i < num; ++i)
        {
            itemClient.iRDList[i] = itemInfo.m_RD[i].m_SID;
        }
        num = itemInfo.m_RDCount2;
        itemClient.iRDNum2 = num;
        itemClient.iRDList2 = new int[num];
        for (int i = 0; i < num; ++i)
        {
            itemClient.iRDList2[i] = itemInfo.m_RD2[i].m_SID;
        }
        sdItemProperty item = sdConfDataMgr.Instance().GetItemById(itemInfo.m_TID);
        if (item != null)
        {
            itemClient.mdlPath = item.Filename;
            itemClient.femalemdlPath = item.FilenameW;
            itemClient.mdlPartName = item.FilePart;
            itemClient.anchorNodeName = sdGameActor.WeaponDummy(item.Character);
            itemClient.itemClass = item.Class;
            // Exactly these three classes count as equipment.
            if (itemClient.itemClass == (int)ItemClass.ItemClass_Equip || itemClient.itemClass == (int)ItemClass.ItemClass_SuitEquip || itemClient.itemClass == (int)ItemClass.ItemClass_EnchaseEquip)
            {
                itemClient.isEquip = true;
            }
            else
            {
                itemClient.isEquip = false;
            }
            itemClient.subClass = item.SubClass;
            itemClient.level = item.Level;
            itemClient.quility = item.Quility;
            itemClient.equipPos = item.Character;
            itemClient.suitId = item.SuitID;
            if (item.Class == (int)ItemClass.ItemClass_Gem &&
                item.SubClass == (int)ItemSubClass_Gem.ItemSubClass_Gem_Gem)
            {//宝石
                itemClient.isGem = true;
            }
            else
            {
                itemClient.isGem = false;
            }
            itemClient.canUse = item.CanUse == 1 ? true : false;
            // An item counts as sellable only when its template Value is positive.
            itemClient.canSell = item.Value > 0 ? true : false;
            itemClient.maxUpLevel = item.MaxUp;
            itemClient.UseCostItemId = item.UseCostItemID;
        }
        itemClient.count = itemInfo.m_CT;
        itemClient.isLock = itemInfo.m_LK == 1 ? true : false;
        // 可升级物品列表
        itemClient.isFormulaItem = sdConfDataMgr.Instance().CanItemLevelUp(itemClient.templateID);
        itemClient.score = sdConfDataMgr.Instance().GetItemScore(itemInfo.m_UID);
        return itemClient;
    }

    /// <summary>
    /// Defaults to true, including when the uid is in neither the bag nor the pet items. It returns
    /// false when an item with the same template is already on sale and that template's MaxNum is
    /// above 1.
    /// </summary>
    public bool bCanSaleCurItem(UInt64 uuDBID)
    {
        bool bCanSale = true;
        int itemTId = -1;
        sdGameItem gameItem = Singleton<sdGameItemMgr>.Instance.getItem(uuDBID);
        if (gameItem != null)
        {
            itemTId = gameItem.templateID;
        }
        else
        {
            gameItem = Singleton<sdGameItemMgr>.Instance.GetPetItem(uuDBID);
        }
        if (gameItem == null)
        {
            return bCanSale;
        }
        for (int i = 0; i < m_SalingItemsInfo.m_Count; i++)
        {
            int iTID = m_SalingItemsInfo.m_Items[i].m_TID;
            if (iTID == itemTId)
            {
                sdItemProperty item = sdConfDataMgr.Instance().GetItemById(iTID);
                if (item != null)
                {
                    if (item.MaxNum > 1)
                    {
                        bCanSale = false;
                        break;
                    }
                }
            }
        }
        return bCanSale;
    }
    /// <summary>
    /// True only when the item is found (bag first, then pet items) and is locked; an unknown uid
    /// gives false.
    /// </summary>
    public bool bCanSaleCurItemByLock(UInt64 uuDBID)
    {
        bool bCanSale = false;
        int itemTId = -1;
        sdGameItem gameItem = Singleton<sdGameItemMgr>.Instance.getItem(uuDBID);
        if (gameItem != null)
        {
            itemTId = gameItem.templateID;
        }
        else
        {
            gameItem = Singleton<sdGameItemMgr>.Instance.GetPetItem(uuDBID);
        }
        if (gameItem == null)
        {
            return bCanSale;
        }
        if (gameItem.isLock)
        {
            bCanSale = true;
        }
        else
        {
            bCanSale = false;
        }
        return bCanSale;
    }
    #endregion

    #region 购买交易环的物品
    /// <summary>
    /// True when the listing exists, its trade ring config row has iTipsLevel 0 and the listing
    /// holds at most one unit; any other case gives false.
    /// </summary>
    public bool bCanDirectTradeItem(ulong uuDBID)
    {
        bool bOK = false;

        SMarketItem TradeItem = GetTradeMarketItemByDBID(uuDBID);
        if (TradeItem != null)
        {
            TradeRingItem Item = sdConfDataMgr.Instance().GetTradeRingItemByID(TradeItem.m_TID);

            bOK = Item.iTipsLevel == 0 && TradeItem.m_Count <= 1 ? true : false;
        }

        return bOK;
    }
    #endregion

    #region 与显示列表相关

    /// <summary>
    /// The class code's digits minus the last six form the big class id. For example, 5012000
    /// becomes "5012000", which has 7 digits, so Substring(0, 1) gives 5. The code needs more than
    /// six digits, because an empty string cannot be parsed. An unknown TID gives 0.
    /// </summary>
    public int GetItemBigClassIDByItemTID(int TID)
    {
        int id = 0;
        TradeRingItem Item = sdConfDataMgr.Instance().GetTradeRingItemByID(TID);
        if (Item != null)
        {
            string sClass = Item.iClass.ToString();
            int ntmp = sClass.Length - 6;
            string sFinal = sClass.Substring(0, ntmp);
            id = int.Parse(sFinal);
        }

        return id;
    }

    /// <summary>
    /// Returns the big class row's iOrder, or 0 when no row exists for that id.
    /// </summary>
    public int GetItemBigClassSortIDByItemTID(int TID)
    {
        int OrderID = 0;
        int id = GetItemBigClassIDByItemTID(TID);
        TradeRingBigClassItem BigClassItem = sdConfDataMgr.Instance().GetTradeRingBigClassItemByID(id);
        if (BigClassItem != null)
        {
            OrderID = BigClassItem.iOrder;
        }

        return OrderID;
    }

    /// <summary>
    /// Takes the three digits that follow the big class digits; for 5012000 that is Substring(1, 3)
    /// = "012", giving 12.
    /// </summary>
    public int GetItemSmallClassIDByItemTID(int TID)
    {
        int id = 0;
        TradeRingItem Item = sdConfDataMgr.Instance().GetTradeRingItemByID(TID);
        if (Item != null)
        {
            string sClass = Item.iClass.ToString();
            int ntmp = sClass.Length - 6;
            string sFinal = sClass.Substring(ntmp, 3);
            id = int.Parse(sFinal);
        }

        return id;
    }

    /// <summary>
    /// Same split as GetItemBigClassIDByItemTID, applied to a class code string; "005012000" gives
    /// "005", which parses to 5.
    /// </summary>
    public int GetItemBigClassIDByClass(string itemClass)
    {
        int id = 0;

        int ntmp = itemClass.Length - 6;
        string sFinal = itemClass.Substring(0, ntmp);
        id = int.Parse(sFinal);

        return id;
    }

    /// <summary>
    /// Same split as GetItemSmallClassIDByItemTID; "005012000" gives "012", which parses to 12.
    /// </summary>
    public int GetItemSmallClassIDByClass(string itemClass)
    {
        int id = 0;

        int ntmp = itemClass.Length - 6;
        string sFinal = itemClass.Substring(ntmp, 3);
        id = int.Parse(sFinal);

        return id;
    }

    /// <summary>
    /// Returns the count of the first entry with this class, or 0 when none matches.
    /// </summary>
    public int GetTradeItemCountByClass(int ItemClass)
    {
        int count = 0;

        for (int i = 0; i < m_TradeItemCountInfo.m_Count; ++i)
        {
            if (ItemClass == m_TradeItemCountInfo.m_Info[i].m_Class)
            {
                count = m_TradeItemCountInfo.m_Info[i].m_Count;

                break;
            }
        }

        return count;
    }

    /// <summary>
    /// True when the server time lies strictly between FreshTime and ResultTime of any configured
    /// window; a time exactly at either edge does not count.
    /// </summary>
    public bool IsBlackMarketInOpenTime()
    {
        bool bIsValid = false;
        DateTime ServerTime = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;

        for (int i = 0; i < sdConfDataMgr.Instance().m_BlackMarketOpenTimeDB.Count; ++i)
        {
            BlackMarketOpenTimeItem Item = sdConfDataMgr.Instance().m_BlackMarketOpenTimeDB[i];
            if (ServerTime > StringToDateTime(Item.FreshTime)
                && ServerTime < StringToDateTime(Item.ResultTime))
            {
                bIsValid = true;
                break;
            }
        }

        return bIsValid;
    }

    /// <summary>
    /// Expects six hyphen-separated integers in the order year, month, day, hour, minute, second.
    /// Fewer parts, or values that are not numbers, make the parse throw.
    /// </summary>
    public DateTime StringToDateTime(string time)
    {
        DateTime dt = new DateTime();
        var split = time.Split(new[] { '-' });
        dt = new DateTime(Int32.Parse(split[0]), Int32.Parse(split[1]),
            Int32.Parse(split[2]), Int32.Parse(split[3]),
            Int32.Parse(split[4]), Int32.Parse(split[5]));

        return dt;
    }
    #endregion
}
