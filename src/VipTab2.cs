/*
 * Drives a mall tab that shows the player's VIP progress and VIP gift packs, with three pack types
 * shown together for one VIP level at a time. RefreshUserInterface reads the VIP level and
 * spending from sdMallManager, fills the header and progress bar, and picks the level to show. For
 * each type it then calls RefreshItemView, which sets the paging arrows and hands one of two
 * alternating item objects to RefreshVipBuy to fill that type's frame. RefreshVIP pages one level
 * back or forward and slides the two items past each other with position tweens. _vipBuysType,
 * refilled on each refresh, maps a frame to its shown level so OnVipBuyBtn can turn a click into a
 * goods id and send the buy request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class VipTab2 : TabBase
{
    /// <summary>
    /// UI nodes found once in the constructor under the tab root; they stay null when the root is
    /// null.
    /// </summary>
    private GameObject _nextVipLevel;

    private GameObject _progressBar;

    private GameObject _vipLevel;

    private GameObject _chargeBtn;

    private GameObject _MedalNum;

    /// <summary>
    /// Maps a frame number (pack type + 1) to the VIP level shown in that frame. Hashtable.Add
    /// throws on a duplicate key, so both refresh paths clear this table before RefreshVipBuy
    /// refills it.
    /// </summary>
    private Hashtable _vipBuysType = new Hashtable();

    /// <summary>
    /// Item id for each goods button GameObject, read by OnGoodsBtn and cleared on every full
    /// refresh.
    /// </summary>
    private Dictionary<GameObject, int> _vipGoods = new Dictionary<GameObject, int>();

    /// <summary>
    /// Horizontal tween endpoints for RefreshVIP. Paging back brings the new item in from
    /// _itemposx1 and sends the old one to _itemposx2. Paging forward does the reverse.
    /// </summary>
    private float _itemposx1 = -1210f;

    private float _itemposx2 = 1210f;

    /// <summary>
    /// Y and z of Item0 as laid out in the scene, captured in the constructor and reused as the
    /// resting height and tween endpoints for both items.
    /// </summary>
    private float _itemposy;

    private float _itemposz;

    /// <summary>
    /// Index into _item of the item currently being filled and shown. It flips 0 to 1 to 0 once per
    /// refresh pass, when pack type 0 is drawn.
    /// </summary>
    private int _showID;

    /// <summary>
    /// VIP level on display, shared by all three pack types. The value 0 means none has been chosen
    /// yet, and RefreshUserInterface then seeds it from the player's level.
    /// </summary>
    private int _VipIndex;

    private GameObject[] _item = new GameObject[2];

    private GameObject[] _arrow = new GameObject[2];

    /// <summary>
    /// Slide duration given to every TweenPosition that RefreshVIP starts.
    /// </summary>
    private static float mMoveDur = 0.5f;

    public VipTab2(GameObject goTabRoot)
        : base(goTabRoot)
    {
        // A null root leaves every cached node null. The base constructor has already run by this
        // point.
        if (!(goTabRoot == null))
        {
            _nextVipLevel = goTabRoot.transform.FindChild("Bottom/Label/NextLevel").gameObject;
            _progressBar = goTabRoot.transform.FindChild("Progress Bar").gameObject;
            _vipLevel = goTabRoot.transform.FindChild("Bottom/VIP").gameObject;
            _chargeBtn = goTabRoot.transform.FindChild("Bottom/ChargeVIP").gameObject;
            _MedalNum = goTabRoot.transform.FindChild("Bottom/MedalNum").gameObject;
            // Clicking the charge button makes OnChargeBtn switch the mall panel to its charge
            // tab.
            UIEventListener.Get(_chargeBtn).onClick = OnChargeBtn;
            _item[0] = goTabRoot.transform.FindChild("Panel/Item0").gameObject;
            _item[1] = goTabRoot.transform.FindChild("Panel/Item1").gameObject;
            _itemposy = _item[0].transform.localPosition.y;
            _itemposz = _item[0].transform.localPosition.z;
            _arrow[0] = goTabRoot.transform.FindChild("ArrowBar/sp_arrow1").gameObject;
            _arrow[1] = goTabRoot.transform.FindChild("ArrowBar/sp_arrow2").gameObject;
        }
    }

    private void OnChargeBtn(GameObject go)
    {
        Singleton<sdMallManager>.Instance.m_MainPanel.GetComponent<MallPanel>().ActiveTab(MallPanel.TabName.TAB_NAME_CHARGE, null);
    }

    private void Start()
    {
    }

    private void Update()
    {
    }

    private void OnDestory()
    {
    }

    public override void Init()
    {
    }

    /// <summary>
    /// Sets the paging arrows for level slot of pack type type, then positions and fills the
    /// current item. Slot 1 or lower shows only _arrow[1]. A slot at or past the last index of that
    /// type's table shows only _arrow[0]. Anything in between shows both, so with a table of Count
    /// 10, slot 5 shows both and slot 9 shows only _arrow[0].
    /// </summary>
    private void RefreshItemView(int slot, int type)
    {
        if (slot <= 1)
        {
            _arrow[0].SetActive(false);
            _arrow[1].SetActive(true);
        }
        else if (slot >= sdConfDataMgr.Instance().ConvertToVipTabToNew(type).Count - 1)
        {
            _arrow[0].SetActive(true);
            _arrow[1].SetActive(false);
        }
        else
        {
            _arrow[0].SetActive(true);
            _arrow[1].SetActive(true);
        }
        // Only type 0 flips _showID, so the three calls of one pass (types 0, 1, 2) all fill
        // frames inside the same newly chosen item. The other item is left as it was.
        if (type == 0)
        {
            _showID = (_showID + 1) % 2;
        }
        GameObject item = _item[_showID];
        // The item is parked at x 0 at its scene height; RefreshVIP then overrides this position
        // with its tweens.
        item.transform.localPosition = new Vector3(0f, _itemposy, 0f);
        item.gameObject.SetActive(true);
        RefreshVipBuy(item, slot, type);
    }

    /// <summary>
    /// Shows a tip for the item registered under the clicked button; the dictionary indexer throws
    /// if the button was never added to _vipGoods. Items of class 101 open the pet tip with the
    /// item's Expend value. All others open the temporary item tip with the item id.
    /// </summary>
    private void OnGoodsBtn(GameObject go)
    {
        int itemId = _vipGoods[go];
        sdItemProperty item = sdConfDataMgr.Instance().GetItemById(itemId);
        if (item != null)
        {
            int itemClass = item.Class;
            if (itemClass == 101)
            {
                Singleton<sdUIPetControl>.Instance.ActivePetBigTipPnl(null, (uint)item.Expend, 0, 1, 0);
            }
            else
            {
                Singleton<sdUICharacter>.Instance.ShowTip(TipType.TempItem, (ulong)itemId);
            }
        }
    }

    /// <summary>
    /// Fills one pack frame inside item slot for the given VIP level and pack type: title, lock
    /// overlay, up to four award icons, buy button state and prices. Frames are found by name
    /// (frame1 to frame3), so type is raised by one right after the config lookup, which still uses
    /// the 0-based type.
    /// </summary>
    private void RefreshVipBuy(GameObject slot, int vipLevel, int type)
    {
        Hashtable vipTable = sdConfDataMgr.Instance().ConvertToVipTabToNew(type);
        VipUpgrade vipUpgrade = vipTable[vipLevel] as VipUpgrade;
        type++;
        string titleSuffix = string.Empty;
        // Only pack type 2 shows the time-left node and starts its countdown from the shop's begin
        // and end times; types 0 and 1 hide that node. Any other type gets no suffix and leaves
        // the node untouched.
        if (type - 1 == 0)
        {
            titleSuffix = "  周禮包";
            slot.transform.FindChild("frame" + type + "/timeleft").gameObject.SetActive(false);
        }
        else if (type - 1 == 1)
        {
            titleSuffix = "  專屬禮包";
            slot.transform.FindChild("frame" + type + "/timeleft").gameObject.SetActive(false);
        }
        else if (type - 1 == 2)
        {
            titleSuffix = "  限時禮包";
            slot.transform.FindChild("frame" + type + "/timeleft").gameObject.SetActive(true);
            GetVipShopTimeDate(slot.transform.FindChild("frame" + type + "/timeleft").gameObject, (uint)vipUpgrade.GoodsId);
        }
        slot.transform.FindChild("frame" + type + "/Title").GetComponent<UILabel>().text = "VIP" + vipLevel + titleSuffix;
        sdItemProperty itemProperty = null;
        // The lock panel covers the frame whenever the shop entry's time window does not contain
        // the server time.
        bool isOpen = IsVipShopOpen((uint)vipUpgrade.GoodsId);
        if (!isOpen)
        {
            slot.transform.FindChild("frame" + type + "/lockPanel").gameObject.SetActive(true);
        }
        else
        {
            slot.transform.FindChild("frame" + type + "/lockPanel").gameObject.SetActive(false);
        }
        // shownItems records which award positions (1 to 4) hold a real item. An item id of 0
        // marks an empty position, which shows its lock and hides its name.
        List<int> shownItems = new List<int>();
        Transform award1 = slot.transform.FindChild("frame" + type + "/Award/item1");
        Transform award2 = slot.transform.FindChild("frame" + type + "/Award/item2");
        Transform award3 = slot.transform.FindChild("frame" + type + "/Award/item3");
        Transform award4 = slot.transform.FindChild("frame" + type + "/Award/item4");
        if (vipUpgrade.VIPItem1 != 0)
        {
            award1.FindChild("lock").gameObject.SetActive(false);
            award1.FindChild("ItemName").gameObject.SetActive(true);
            award1.FindChild("$item").GetComponent<sdItemIcon_1>().SetInfo((ulong)vipUpgrade.VIPItem1, vipUpgrade.VipItemNumber1);
            itemProperty = sdConfDataMgr.Instance().GetItemById(vipUpgrade.VIPItem1);
            award1.FindChild("ItemName").GetComponent<UILabel>().text = itemProperty.ShowName;
            shownItems.Add(1);
        }
        else
        {
            award1.FindChild("lock").gameObject.SetActive(true);
            award1.FindChild("ItemName").gameObject.SetActive(false);
        }
        if (vipUpgrade.VIPItem2 != 0)
        {
            award2.FindChild("lock").gameObject.SetActive(false);
            award2.FindChild("ItemName").gameObject.SetActive(true);
            award2.FindChild("$item").GetComponent<sdItemIcon_1>().SetInfo((ulong)vipUpgrade.VIPItem2, vipUpgrade.VipItemNumber2);
            itemProperty = sdConfDataMgr.Instance().GetItemById(vipUpgrade.VIPItem2);
            award2.FindChild("ItemName").GetComponent<UILabel>().text = itemProperty.ShowName;
            shownItems.Add(2);
        }
        else
        {
            award2.FindChild("lock").gameObject.SetActive(true);
            award2.FindChild("ItemName").gameObject.SetActive(false);
        }
        if (vipUpgrade.VIPItem3 != 0)
        {
            award3.FindChild("lock").gameObject.SetActive(false);
            award3.FindChild("ItemName").gameObject.SetActive(true);
            award3.FindChild("$item").GetComponent<sdItemIcon_1>().SetInfo((ulong)vipUpgrade.VIPItem3, vipUpgrade.VipItemNumber3);
            itemProperty = sdConfDataMgr.Instance().GetItemById(vipUpgrade.VIPItem3);
            award3.FindChild("ItemName").GetComponent<UILabel>().text = itemProperty.ShowName;
            shownItems.Add(3);
        }
        else
        {
            award3.FindChild("lock").gameObject.SetActive(true);
            award3.FindChild("ItemName").gameObject.SetActive(false);
        }
        if (vipUpgrade.VIPItem4 != 0)
        {
            award4.FindChild("lock").gameObject.SetActive(false);
            award4.FindChild("ItemName").gameObject.SetActive(true);
            award4.FindChild("$item").GetComponent<sdItemIcon_1>().SetInfo((ulong)vipUpgrade.VIPItem4, vipUpgrade.VipItemNumber4);
            itemProperty = sdConfDataMgr.Instance().GetItemById(vipUpgrade.VIPItem4);
            award4.FindChild("ItemName").GetComponent<UILabel>().text = itemProperty.ShowName;
            shownItems.Add(4);
        }
        else
        {
            award4.FindChild("lock").gameObject.SetActive(true);
            award4.FindChild("ItemName").gameObject.SetActive(false);
        }
        // With exactly one award, only that position stays visible and moves to a central spot at
        // (160, -50). With 0, 2, 3 or 4 awards, all four positions show in a 2x2 grid, and the
        // empty ones show their lock. For example, VIPItem3 alone gives shownItems = [3], so only
        // item3 is shown.
        if (shownItems.Count == 1)
        {
            award1.gameObject.SetActive(false);
            award2.gameObject.SetActive(false);
            award3.gameObject.SetActive(false);
            award4.gameObject.SetActive(false);
            slot.transform.FindChild("frame" + type + "/Award/item" + shownItems[0]).gameObject.SetActive(true);
            slot.transform.FindChild("frame" + type + "/Award/item" + shownItems[0]).localPosition = new Vector3(160f, -50f, 0f);
        }
        else
        {
            award1.gameObject.SetActive(true);
            award2.gameObject.SetActive(true);
            award3.gameObject.SetActive(true);
            award4.gameObject.SetActive(true);
            award1.localPosition = new Vector3(95f, 15f, 0f);
            award2.localPosition = new Vector3(225f, 15f, 0f);
            award3.localPosition = new Vector3(95f, -110f, 0f);
            award4.localPosition = new Vector3(225f, -110f, 0f);
        }
        // Records which level this frame shows, so OnVipBuyBtn can map the frame back to its
        // goods.
        _vipBuysType.Add(type, vipLevel);
        UIEventListener.Get(slot.transform.FindChild("frame" + type + "/Button").gameObject).onClick = OnVipBuyBtn;
        // Purchase limits come from the shops config row keyed by the pack's goods id. A character
        // level below LevelLimit, or a VIP level below VipLimit, hides the button and shows a red
        // requirement text. The level check wins when both fail.
        sdHashtable shopsTable = sdConfDataMgr.Instance().GetShopsTable();
        if (shopsTable != null)
        {
            sdHashtable shopRow = shopsTable[vipUpgrade.GoodsId] as sdHashtable;
            int levelLimit = int.Parse(shopRow["LevelLimit"].ToString());
            int vipLimit = int.Parse(shopRow["VipLimit"].ToString());
            if (Singleton<sdGlobalDatabase>.Instance.mainChar.Level < levelLimit)
            {
                slot.transform.FindChild("frame" + type + "/Button").gameObject.SetActive(false);
                slot.transform.FindChild("frame" + type + "/Text").gameObject.SetActive(true);
                slot.transform.FindChild("frame" + type + "/Text").GetComponent<UILabel>().color = Color.red;
                slot.transform.FindChild("frame" + type + "/Text").GetComponent<UILabel>().text = "角色等級" + levelLimit + "才能購買";
            }
            else if ((int)Singleton<sdMallManager>.Instance.m_iCurrentVIPLevel < vipLimit)
            {
                slot.transform.FindChild("frame" + type + "/Button").gameObject.SetActive(false);
                slot.transform.FindChild("frame" + type + "/Text").gameObject.SetActive(true);
                slot.transform.FindChild("frame" + type + "/Text").GetComponent<UILabel>().color = Color.red;
                slot.transform.FindChild("frame" + type + "/Text").GetComponent<UILabel>().text = "VIP" + vipLimit + "級才能購買";
            }
            else
            {
                slot.transform.FindChild("frame" + type + "/Button").gameObject.SetActive(true);
                slot.transform.FindChild("frame" + type + "/Text").gameObject.SetActive(false);
            }
            // The sold-out check runs after the limits and overrides them. A LimitationNum of 0
            // means no cap. Otherwise, once the bought count reaches the cap, the button is hidden
            // and a white bought text is shown. For example, LimitationNum 1 with one recorded
            // purchase gives 1 >= 1, so the frame reads as bought. Goods never bought count as 0.
            int boughtCount = 0;
            if (Singleton<sdMallManager>.Instance.m_ProductBoughtCount.ContainsKey((uint)vipUpgrade.GoodsId))
            {
                boughtCount = (int)Singleton<sdMallManager>.Instance.m_ProductBoughtCount[(uint)vipUpgrade.GoodsId];
            }
            int limitationNum = int.Parse(shopRow["LimitationNum"].ToString());
            if (limitationNum != 0 && boughtCount >= limitationNum)
            {
                slot.transform.FindChild("frame" + type + "/Button").gameObject.SetActive(false);
                slot.transform.FindChild("frame" + type + "/Text").gameObject.SetActive(true);
                slot.transform.FindChild("frame" + type + "/Text").GetComponent<UILabel>().color = Color.white;
                slot.transform.FindChild("frame" + type + "/Text").GetComponent<UILabel>().text = "已購買";
            }
            else
            {
                // Under the cap the UIButton component is re-enabled, but whether the button
                // object is visible still depends on the limit checks above.
                slot.transform.FindChild("frame" + type + "/Button").GetComponent<UIButton>().enabled = true;
                slot.transform.FindChild("frame" + type + "/Button").GetComponent<UIButton>().defaultColor = Color.white;
            }
        }
        // OnVipBuyBtn parses the SaleCash label text back as the price, so this text must parse as
        // a uint.
        slot.transform.FindChild("frame" + type + "/CoinNum/SaleCash").GetComponent<UILabel>().text = vipUpgrade.SaleCash.ToString();
        slot.transform.FindChild("frame" + type + "/CoinNum/CastCash").GetComponent<UILabel>().text = vipUpgrade.CastCash.ToString();
    }

    /// <summary>
    /// Buy flow for a pack button. A disabled UIButton only shows an already-bought message. Next,
    /// the SaleCash price in the same frame is checked against cash, offering recharge when cash is
    /// short, and then bag space is checked. Only after that is the goods id resolved and a buy
    /// request for quantity 1 sent.
    /// </summary>
    private void OnVipBuyBtn(GameObject go)
    {
        if (!go.GetComponent<UIButton>().isEnabled)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("您已經購買！", Color.white, 0, false);
            return;
        }
        Transform parent = go.transform.parent;
        if (parent != null)
        {
            uint price = uint.Parse(parent.FindChild("CoinNum").FindChild("SaleCash").GetComponent<UILabel>().text);
            if (!Singleton<sdUICharacter>.Instance.CheckMoney(HeaderProto.EMoneyType.MONEYTYPE_CASH, price))
            {
                Singleton<sdUICharacter>.Instance.ShowReChargeOkCanel();
                return;
            }
        }
        if (Singleton<sdUICharacter>.Instance.CheckBagFull(4))
        {
            return;
        }
        int vipLevel = -1;
        // The parent node is named frame plus the frame number, so skipping the five letters of
        // frame turns frame2 into 2. That number is the key into _vipBuysType, and minus one it is
        // the pack type for the config table.
        int frameType = int.Parse(go.transform.parent.name.Substring(5));
        foreach (DictionaryEntry vipBuysType in _vipBuysType)
        {
            if ((int)vipBuysType.Key == frameType)
            {
                vipLevel = (int)vipBuysType.Value;
                break;
            }
        }
        Hashtable vipTable = sdConfDataMgr.Instance().ConvertToVipTabToNew(frameType - 1);
        VipUpgrade vipUpgrade = vipTable[vipLevel] as VipUpgrade;
        sdMallMsg.Send_CS_SHOP_BUY_GOODS_REQ((uint)vipUpgrade.GoodsId, 1u);
    }

    /// <summary>
    /// Public entry for a full rebuild. Like RefreshUserInterface, it does nothing while the tab is
    /// inactive.
    /// </summary>
    public void RefreshShop()
    {
        RefreshUserInterface(true);
    }

    /// <summary>
    /// Rebuilds the header, progress bar and all three pack frames, but only while _isActive is
    /// set. Both lookup tables are cleared first, so RefreshVipBuy can add frame entries again
    /// without duplicate keys.
    /// </summary>
    public override void RefreshUserInterface(bool resetPos)
    {
        if (_isActive)
        {
            _vipGoods.Clear();
            _vipBuysType.Clear();
            // One pass per pack type, 0 to 2. The header and bar are rewritten on each pass, so
            // the values from the last type's table are what stay on screen.
            for (int i = 0; i < 3; i++)
            {
                Hashtable vipTable = sdConfDataMgr.Instance().ConvertToVipTabToNew(i);
                int target = 0;
                int current = 0;
                // Below the table's last level there is a next level to reach. The label shows the
                // spend still needed times 10, and the bar runs from current to target spend, both
                // times 10. For example, a next-level RMB of 100 with m_RMBSum 30 gives remaining
                // 700, MedalNum 300/1000 and a bar value of 0.3.
                if ((long)Singleton<sdMallManager>.Instance.m_iCurrentVIPLevel < vipTable.Count - 1)
                {
                    m_goTabRoot.transform.FindChild("Bottom/Label/Sprite (icon_xz)").gameObject.SetActive(true);
                    VipUpgrade vipUpgrade = vipTable[(int)Singleton<sdMallManager>.Instance.m_iCurrentVIPLevel + 1] as VipUpgrade;
                    int remaining = (vipUpgrade.RMB - Singleton<sdMallManager>.Instance.m_RMBSum) * 10;
                    int nextLevel = (int)Singleton<sdMallManager>.Instance.m_iCurrentVIPLevel + 1;
                    _nextVipLevel.GetComponent<UILabel>().text = "x" + remaining + " ，即可升至VIP" + nextLevel + "。";
                    target = vipUpgrade.RMB * 10;
                    current = Singleton<sdMallManager>.Instance.m_RMBSum * 10;
                    _MedalNum.GetComponent<UILabel>().text = current + "/" + target;
                }
                else
                {
                    // At the top level the next-level text is cleared and the parent label shows a
                    // congratulation text. Current is set equal to target so the bar fills, and
                    // MedalNum reads MAX.
                    _nextVipLevel.GetComponent<UILabel>().text = string.Empty;
                    m_goTabRoot.transform.FindChild("Bottom/Label/Sprite (icon_xz)").gameObject.SetActive(false);
                    m_goTabRoot.transform.FindChild("Bottom/Label").GetComponent<UILabel>().text = "恭喜您，已到最高級！";
                    target = Singleton<sdMallManager>.Instance.m_RMBSum * 10;
                    current = Singleton<sdMallManager>.Instance.m_RMBSum * 10;
                    _MedalNum.GetComponent<UILabel>().text = "MAX";
                }
                _vipLevel.GetComponent<UISprite>().spriteName = "v" + Singleton<sdMallManager>.Instance.m_iCurrentVIPLevel;
                _progressBar.GetComponent<UISlider>().value = (float)current / (float)target;
                // Both items are hidden on every pass, and RefreshItemView shows only the item it
                // fills, so after the loop just the current item is visible.
                _item[0].SetActive(false);
                _item[1].SetActive(false);
                // When unset, _VipIndex takes the player's VIP level, capped at the table's last
                // index and raised to at least 1. For example, VIP 0 shows level 1, and VIP 12
                // with a Count of 10 shows level 9. An index that is already set is only capped.
                if (_VipIndex == 0)
                {
                    _VipIndex = (int)Singleton<sdMallManager>.Instance.m_iCurrentVIPLevel;
                    if (_VipIndex >= vipTable.Count - 1)
                    {
                        _VipIndex = vipTable.Count - 1;
                    }
                    if (_VipIndex == 0)
                    {
                        _VipIndex = 1;
                    }
                }
                else if (_VipIndex >= vipTable.Count - 1)
                {
                    _VipIndex = vipTable.Count - 1;
                }
                RefreshItemView(_VipIndex, i);
            }
        }
    }

    /// <summary>
    /// Scans every row of the shops config for the goods id. It returns true as soon as one
    /// matching row's window contains the server time, with both ends inclusive. Times are six
    /// dash-separated numbers in year, month, day, hour, minute, second order; any other shape
    /// falls back to the Unix epoch.
    /// </summary>
    public bool IsVipShopOpen(uint GoodsId)
    {
        bool result = false;
        sdHashtable table = sdConfDataMgr.Instance().GetTable("dmdsshopconfig.shops");
        if (table != null)
        {
            for (int i = 0; i < table.Count; i++)
            {
                sdHashtable row = table.ValueByIndex(i) as sdHashtable;
                if (int.Parse(row["GoodsID"].ToString()) == (int)GoodsId)
                {
                    string text = row["BeginTime"].ToString();
                    string[] parts = text.Split('-');
                    DateTime beginTime;
                    // A string that splits into six parts but holds non-numbers or out-of-range
                    // values throws from int.Parse or the DateTime constructor.
                    if (parts.Length == 6)
                    {
                        beginTime = new DateTime(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]), int.Parse(parts[3]), int.Parse(parts[4]), int.Parse(parts[5]));
                    }
                    else
                    {
                        // With both ends at the epoch fallback, the window lies entirely before
                        // any later server time, so that row never counts as open.
                        beginTime = new DateTime(1970, 1, 1, 0, 0, 0);
                    }
                    text = row["EndTime"].ToString();
                    parts = text.Split('-');
                    DateTime endTime;
                    if (parts.Length == 6)
                    {
                        endTime = new DateTime(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]), int.Parse(parts[3]), int.Parse(parts[4]), int.Parse(parts[5]));
                    }
                    else
                    {
                        endTime = new DateTime(1970, 1, 1, 0, 0, 0);
                    }
                    DateTime serverDateTime = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;
                    if (beginTime <= serverDateTime && endTime >= serverDateTime)
                    {
                        result = true;
                        break;
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Parses a shop's window the same way as IsVipShopOpen and passes it, with the current server
    /// time, to the vipShopTimeCountDown on the given node. The loop does not stop at a match, so
    /// every matching row calls GetDateTimeInit in table order. A node without the component is
    /// skipped.
    /// </summary>
    public void GetVipShopTimeDate(GameObject slot, uint GoodsId)
    {
        sdHashtable table = sdConfDataMgr.Instance().GetTable("dmdsshopconfig.shops");
        if (table != null)
        {
            for (int i = 0; i < table.Count; i++)
            {
                sdHashtable row = table.ValueByIndex(i) as sdHashtable;
                if (int.Parse(row["GoodsID"].ToString()) == (int)GoodsId)
                {
                    string text = row["BeginTime"].ToString();
                    string[] parts = text.Split('-');
                    DateTime beginTime;
                    if (parts.Length == 6)
                    {
                        beginTime = new DateTime(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]), int.Parse(parts[3]), int.Parse(parts[4]), int.Parse(parts[5]));
                    }
                    else
                    {
                        beginTime = new DateTime(1970, 1, 1, 0, 0, 0);
                    }
                    text = row["EndTime"].ToString();
                    parts = text.Split('-');
                    DateTime endTime;
                    if (parts.Length == 6)
                    {
                        endTime = new DateTime(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]), int.Parse(parts[3]), int.Parse(parts[4]), int.Parse(parts[5]));
                    }
                    else
                    {
                        endTime = new DateTime(1970, 1, 1, 0, 0, 0);
                    }
                    DateTime serverDateTime = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;
                    vipShopTimeCountDown countDown = slot.GetComponent<vipShopTimeCountDown>();
                    if (countDown != null)
                    {
                        countDown.GetDateTimeInit(beginTime, endTime, serverDateTime);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Pages the packs one VIP level back (bPrev) or forward and animates the change. The index
    /// moves only once, on the first type whose bound allows it. Types before that are skipped, and
    /// every later type is refreshed at the new level. When no type can move, nothing is redrawn.
    /// </summary>
    public void RefreshVIP(bool bPrev)
    {
        bool moved = false;
        // Cleared here because each RefreshVipBuy call adds its frame key again.
        _vipBuysType.Clear();
        for (int i = 0; i < 3; i++)
        {
            if (bPrev)
            {
                if (_VipIndex <= 1 && !moved)
                {
                    continue;
                }
                if (!moved)
                {
                    _VipIndex--;
                    moved = true;
                }
                RefreshItemView(_VipIndex, i);
                // Paging back, the newly filled item slides in from _itemposx1 to the centre while
                // the other item slides out from the centre to _itemposx2. Setting tweenFactor to
                // 0 and sampling at 0 snaps each item to its start point before PlayForward, so an
                // unfinished earlier slide does not carry over.
                TweenPosition component = _item[_showID].GetComponent<TweenPosition>();
                component.from = new Vector3(_itemposx1, _itemposy, _itemposz);
                component.to = new Vector3(0f, _itemposy, 0f);
                component.delay = 1E-05f;
                component.duration = mMoveDur;
                component.tweenFactor = 0f;
                component.Sample(0f, false);
                component.PlayForward();
                TweenPosition component2 = _item[(_showID + 1) % 2].GetComponent<TweenPosition>();
                component2.from = new Vector3(0f, _itemposy, 0f);
                component2.to = new Vector3(_itemposx2, _itemposy, _itemposz);
                component2.delay = 1E-05f;
                component2.duration = mMoveDur;
                component2.tweenFactor = 0f;
                component2.Sample(0f, false);
                component2.PlayForward();
                continue;
            }
            // Paging forward uses each type's own table length as the upper bound, so this check
            // can give different results for different types.
            if (_VipIndex >= sdConfDataMgr.Instance().ConvertToVipTabToNew(i).Count - 1 && !moved)
            {
                continue;
            }
            if (!moved)
            {
                _VipIndex++;
                moved = true;
            }
            RefreshItemView(_VipIndex, i);
            // Mirrors the back slide: the new item enters from _itemposx2 and the old one leaves
            // toward _itemposx1.
            TweenPosition component3 = _item[_showID].GetComponent<TweenPosition>();
            component3.from = new Vector3(_itemposx2, _itemposy, _itemposz);
            component3.to = new Vector3(0f, _itemposy, 0f);
            component3.delay = 1E-05f;
            component3.duration = mMoveDur;
            component3.tweenFactor = 0f;
            component3.Sample(0f, false);
            component3.PlayForward();
            TweenPosition component4 = _item[(_showID + 1) % 2].GetComponent<TweenPosition>();
            component4.from = new Vector3(0f, _itemposy, 0f);
            component4.to = new Vector3(_itemposx1, _itemposy, _itemposz);
            component4.delay = 1E-05f;
            component4.duration = mMoveDur;
            component4.tweenFactor = 0f;
            component4.Sample(0f, false);
            component4.PlayForward();
        }
    }

    /// <summary>
    /// Every activation triggers a full rebuild, so the tab shows current VIP and purchase data
    /// each time it opens.
    /// </summary>
    public override void OnActive()
    {
        base.OnActive();
        RefreshUserInterface(true);
    }

    public override void OnDeactive()
    {
        base.OnDeactive();
    }
}
