/*
 * Builds and manages one shop tab that lays out a horizontal row of product cards from the mall
 * manager's second product list. When the tab activates, RefreshUserInterface walks that list and
 * looks up each product's config row. For every product whose listing flag is set, it calls
 * RefreshItemView, which gets a card from CreateNewItem and fills in the name, badges, prices,
 * currency icon, purchase limits, buy state and item icon. Cards are cached under the grid as
 * "Item<n>" and reused on later refreshes. Deactivation destroys them all, so the next activation
 * clones them again from the template.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MallTab2 : TabBase
{
    public MallTab2(GameObject goTabRoot)
        : base(goTabRoot)
    {
        Transform panel = m_goTabRoot.transform.FindChild("Panel");
        // The panel's starting x is captured once at construction from the scene object and kept
        // as an integer.
        m_panelStartX = (int)panel.localPosition.x;
    }

    private int m_panelStartX;
    /// <summary>
    /// Horizontal spacing between cards; a card in slot n sits at local x = n * 305, so slot 2
    /// lands at 610.
    /// </summary>
    private static int ms_posX = 305;

    void Start()
    {
    }

    void Update()
    {
    }

    void OnDestory()
    {
    }

    public override void Init()
    {
    }

    /// <summary>
    /// Returns the card for a slot, reusing the existing "Item&lt;index&gt;" child of the grid if
    /// there is one; otherwise it clones the template and attaches it to the grid.
    /// </summary>
    GameObject CreateNewItem(int index)
    {
        GameObject go_original = m_goTabRoot.transform.FindChild("Panel/ItemTemplate").gameObject;
        if (go_original == null)
        {
            return null;
        }

        string name = "Item" + index.ToString();
        // Cards are looked up by name, so a refresh after an earlier one reuses the same objects
        // and overwrites their contents instead of duplicating them.
        Transform TrGo = m_goTabRoot.transform.FindChild("Panel/MallPanelGrid/" + name);
        if (TrGo != null)
        {
            GameObject go_slot = TrGo.gameObject;

            return go_slot;
        }
        GameObject go_new = UnityEngine.Object.Instantiate(go_original) as GameObject;
        if (go_new)
        {
            go_new.transform.name = name;
            // Reparenting keeps the world transform, so scale and local position are reset right
            // after so the card renders at grid scale.
            go_new.transform.parent = (m_goTabRoot.transform.FindChild("Panel/MallPanelGrid"));
            go_new.transform.localScale = new Vector3(1, 1, 1);
            // This position is only provisional; RefreshItemView moves the card to its slot
            // position straight after creating it.
            go_new.transform.localPosition = new Vector3(1, 1, 1);
            go_new.SetActive(true);
        }
        return go_new;
    }

    /// <summary>
    /// Fills one card from the shop config row for productID; a missing row leaves the slot
    /// untouched. Config values are parsed with int.Parse on their string form, so a non-numeric
    /// entry throws.
    /// </summary>
    void RefreshItemView(int slot, int productID)
    {
        sdHashtable shopProduct = sdConfDataMgr.Instance().GetShopProduct(productID);
        if (shopProduct == null)
        {
            return;
        }
        GameObject go = CreateNewItem(slot);
        // Slot index, not product index, sets the position, so cards stay contiguous even when
        // unlisted products are skipped.
        go.transform.localPosition = new Vector3(slot * ms_posX, 0, 0);
        // fill info
        // product name
        UILabel lab_name = go.transform.FindChild("LabelName").GetComponent<UILabel>();
        lab_name.text = shopProduct["GoodsName"].ToString();
        int nameColor = int.Parse(shopProduct["NameColour"].ToString());
        lab_name.color = sdConfDataMgr.Instance().GetItemQuilityColor(nameColor);
        // product description
        UILabel lab_des = go.transform.FindChild("LabelDescription").GetComponent<UILabel>();
        lab_des.text = shopProduct["ItemDisplay"].ToString();
        // product sign
        GameObject go_bestSell = go.transform.FindChild("BestSell").gameObject;
        GameObject go_buymost = go.transform.FindChild("BuyLimited").gameObject;
        int goodsState = int.Parse(shopProduct["GoodsState"].ToString());
        // GoodsState 1 shows only the best-seller badge, 2 shows only the limited badge, and 0
        // hides both. Any other value leaves whatever a reused card last showed.
        if (goodsState == 1)
        {
            go_bestSell.SetActive(true);
            go_buymost.SetActive(false);
        }
        else if (goodsState == 2)
        {
            go_bestSell.SetActive(false);
            go_buymost.SetActive(true);
        }
        else if (goodsState == 0)
        {
            go_bestSell.SetActive(false);
            go_buymost.SetActive(false);
        }
        // price
        GameObject go_specialPrice = go.transform.FindChild("SpecialPrice").gameObject;
        UILabel lab_priceNormal = go.transform.FindChild("PriceNormal").GetComponent<UILabel>();
        UILabel lab_priceSpecial = go.transform.FindChild("PriceSpecial").GetComponent<UILabel>();
        UISprite sp_line = lab_priceNormal.transform.FindChild("Line").GetComponent<UISprite>();
        int ifSell = int.Parse(shopProduct["IfSale"].ToString());
        // IfSale 0 shows the normal price alone, in the highlight colour. IfSale 1 dims the normal
        // price, draws the strike line across it at the label's width, and shows the sale price in
        // the highlight colour.
        if (ifSell == 0)
        {
            go_specialPrice.SetActive(false);
            lab_priceSpecial.gameObject.SetActive(false);
            lab_priceNormal.gameObject.SetActive(true);
            sp_line.gameObject.SetActive(false);
            lab_priceNormal.text = shopProduct["Price"].ToString();
            lab_priceNormal.color = new Color(234f / 255, 204f / 255, 161f / 255);
        }
        else if (ifSell == 1)
        {
            go_specialPrice.SetActive(true);
            lab_priceSpecial.gameObject.SetActive(true);
            lab_priceNormal.gameObject.SetActive(true);
            lab_priceNormal.text = shopProduct["Price"].ToString();
            lab_priceNormal.color = new Color(135f / 255, 116f / 255, 90f / 255);
            lab_priceSpecial.text = shopProduct["SalePrice"].ToString();
            lab_priceSpecial.color = new Color(234f / 255, 204f / 255, 161f / 255);
            sp_line.gameObject.SetActive(true);
            sp_line.width = lab_priceNormal.width;
        }
        // coin type
        UISprite sp_coin = go.transform.FindChild("Coin").GetComponent<UISprite>();
        int cost_type = int.Parse(shopProduct["CostType"].ToString());
        // CostType 0 selects one currency sprite; every other value selects the other.
        if (cost_type == 0)
        {
            sp_coin.spriteName = "icon_xz";
        }
        else
        {
            sp_coin.spriteName = "icon_jinb";
        }
        // limit
        // have limit when type is 1 or 2
        UILabel lab_limitTotal = go.transform.Find("LimitInfo").GetComponent<UILabel>();
        UILabel lab_limitToday = go.transform.Find("LimitToday").GetComponent<UILabel>();
        int limitType = int.Parse(shopProduct["LimitationType"].ToString());
        int limitNum = int.Parse(shopProduct["LimitationNum"].ToString());
        // LimitationType 0 hides both limit labels. Type 1 shows a total limit and type 2 a daily
        // limit, both as remaining / limit. Bought counts come from the mall manager and default
        // to 0 for products with no entry.
        if (limitType == 0)
        {
            lab_limitTotal.gameObject.SetActive(false);
            lab_limitToday.gameObject.SetActive(false);
        }
        else
        {
            int boughtNum = 0;
            if (Singleton<sdMallManager>.Instance.m_ProductBoughtCount.ContainsKey((uint)productID))
            {
                boughtNum = (int)(Singleton<sdMallManager>.Instance.m_ProductBoughtCount[(uint)productID]);
            }
            if (limitType == 1)
            {
                lab_limitToday.gameObject.SetActive(false);
                lab_limitTotal.gameObject.SetActive(true);
                // Remaining is clamped at zero: a limit of 5 with 7 bought shows "0 / 5" rather
                // than a negative number.
                int remain = limitNum - boughtNum;
                if (remain <= 0)
                    remain = 0;
                lab_limitTotal.text = "僅限購買： " + remain.ToString() + " / " + limitNum.ToString();
            }
            else if (limitType == 2)
            {
                lab_limitToday.gameObject.SetActive(true);
                lab_limitTotal.gameObject.SetActive(false);
                // The daily branch casts the config value directly rather than parsing its string
                // form as the total branch does.
                int remainToday = (int)shopProduct["LimitationNum"] - boughtNum;
                if (remainToday <= 0)
                    remainToday = 0;
                lab_limitToday.text = "今日限購： " + remainToday.ToString() + " / " + shopProduct["LimitationNum"].ToString();
            }
        }
        // buy Button
        UIButton go_buy = go.transform.FindChild("ButtonBuy").GetComponent<UIButton>();
        UILabel lab_buy = go.transform.FindChild("LabelBuy").GetComponent<UILabel>();
        UILabel lab_bought = go.transform.FindChild("LabelBought").GetComponent<UILabel>();
        int lvlLimit = int.Parse(shopProduct["LevelLimit"].ToString());
        int vipLimit = int.Parse(shopProduct["VipLimit"].ToString());
        int ifBatch = int.Parse(shopProduct["IfBatch"].ToString());
        bool setVib = true;
        // Buy-state checks run in a fixed priority order. The level requirement is checked first.
        // If the product has a purchase limit, reaching it shows the bought label. The VIP
        // requirement is checked only for products with no purchase limit. A level or VIP limit of
        // 0 means no requirement.
        if (lvlLimit != 0 && lvlLimit > Singleton<sdGlobalDatabase>.Instance.mainChar.Property.Level)
        {
            go_buy.gameObject.SetActive(false);
            lab_bought.gameObject.SetActive(false);
            lab_buy.gameObject.SetActive(true);
            lab_buy.text = shopProduct["LevelLimit"].ToString() + "級才能購買";
            setVib = false;
        }
        else if (limitType != 0)
        {
            int boughtNum = 0;
            if (Singleton<sdMallManager>.Instance.m_ProductBoughtCount.ContainsKey((uint)productID))
            {
                boughtNum = (int)(Singleton<sdMallManager>.Instance.m_ProductBoughtCount[(uint)productID]);
            }
            // With a limit of 3, a bought count of 3 or more hides the buy button and shows the
            // bought label; below that, setVib stays true.
            if (boughtNum >= limitNum)
            {
                go_buy.gameObject.SetActive(false);
                lab_buy.gameObject.SetActive(false);
                lab_bought.gameObject.SetActive(true);
                setVib = false;
            }
        }
        else if (vipLimit != 0 && vipLimit > Singleton<sdMallManager>.Instance.m_iCurrentVIPLevel)
        {
            go_buy.gameObject.SetActive(false);
            lab_bought.gameObject.SetActive(false);
            lab_buy.gameObject.SetActive(true);
            lab_buy.text = "VIP" + shopProduct["VipLimit"].ToString() + "級才能購買";
            setVib = false;
        }
        // Only when no check blocked the purchase does the buy button appear, with the product's
        // id and config row handed to its sdMallButton.
        if (setVib)
        {
            go_buy.gameObject.SetActive(true);
            go_buy.gameObject.GetComponent<sdMallButton>().SetInfo(productID, shopProduct);
            lab_buy.gameObject.SetActive(false);
            lab_bought.gameObject.SetActive(false);
        }
        // 背景框
        UISprite bg = go.transform.FindChild("Product").GetComponent<UISprite>();
        // product icon
        int itemID = int.Parse(shopProduct["ItemId"].ToString());
        // The icon always shows a count of 1 for the product's item.
        go.transform.FindChild("$item").GetComponent<sdItemIcon_1>().SetInfo((ulong)itemID, 1);
    }

    /// <summary>
    /// Rebuilds every listed card while the tab is active; resetPos also snaps the scroll view back
    /// to its start.
    /// </summary>
    public override void RefreshUserInterface(bool resetPos)
    {
        int scrollIndex = 0;
        int searchItemID = 0;
        if (m_userdata != null)
        {
            // m_userdata, when set, is read as an item id to search for among the products.
            searchItemID = (int)m_userdata;
        }
        if (_isActive)
        {
            int count = 0;
            List<string> showGirds = new List<string>();
            for (int i = 0; i < Singleton<sdMallManager>.Instance.m_aMall2Products.Count; ++i)
            {
                int productID = (int)Singleton<sdMallManager>.Instance.m_aMall2Products[i];
                sdHashtable shopProduct = sdConfDataMgr.Instance().GetShopProduct(productID);
                // A product with no config row ends the whole refresh at this point. Later
                // products are then not drawn, and the scroll position is not reset.
                if (shopProduct == null)
                {
                    return;
                }
                if (searchItemID != 0 && searchItemID == (int)shopProduct["ItemId"])
                {
                    scrollIndex = count;
                }
                int state = int.Parse(shopProduct["IfGrounding"].ToString());
                // Only products with a non-zero IfGrounding get a card. For example, products
                // listed, unlisted, listed become Item0 at x 0 and Item1 at x 305.
                if (state != 0)
                {
                    // display
                    RefreshItemView(count, productID);
                    showGirds.Add("MallPanelGrid/Item" + count.ToString());
                    ++count;
                }
            }

            string[] girds = new string[showGirds.Count];
            count = 0;
            foreach (var item in showGirds)
            {
                girds[count] = item;
                ++count;
            }
            if (resetPos)
            {
                m_goTabRoot.transform.FindChild("Panel").gameObject.GetComponent<UIScrollView>().ResetPosition();
            }
        }
    }

    /// <summary>
    /// Activation always rebuilds the cards and resets the scroll position, since deactivation
    /// destroyed them.
    /// </summary>
    public override void OnActive()
    {
        base.OnActive();
        RefreshUserInterface(true);
    }

    public override void OnDeactive()
    {
        // Every card under the grid is destroyed, and the shared resource cache is cleared only
        // when there was at least one card. Unity destroys the objects at the end of the frame, so
        // the children are still present while the loop iterates.
        if (m_goTabRoot.transform.FindChild("Panel/MallPanelGrid").childCount > 0)
        {
            Transform trGrid = m_goTabRoot.transform.FindChild("Panel/MallPanelGrid");
            foreach (Transform tr in trGrid)
            {
                UnityEngine.Object.Destroy(tr.gameObject);
            }

            CommonMemmory.ClearResource();
        }

        base.OnDeactive();
    }
}
