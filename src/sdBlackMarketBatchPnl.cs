/*
 * Drives a black-market bidding panel for one listing. SetInfo stores the listing DBID, looks up
 * the listing in sdTradeRingMgr and its config row, and fills the icon and labels. It then calls
 * RefershBlackMarketBatchChildPnl, which picks the currency, fills the price fields and computes
 * the bid step and floor. Update polls the bid field every frame and calls
 * drawBlackMarketBiddingPrice whenever the text changes, which lifts the bid to the floor.
 * BlackMarketBiddingConfirm may ask for confirmation first, then BuyBlackMarketItem_Confirm checks
 * funds for m_eCostType and sends the bid for m_uuDBID.
 */
using static HeaderProto;
using UnityEngine;

public class sdBlackMarketBatchPnl : MonoBehaviour
{
    /// <summary>
    /// The three panel transforms must be assigned before Awake, because InitBlackMarketPnlControl
    /// calls FindChild on them without a null check to find "CountInput", "Coin", "MinusOne" and
    /// "PlusOne".
    /// </summary>
    public Transform        BlackMarketCurPricePnl;
    private Transform       m_BlackMarketCurPriceInput;
    private UIInput         m_BlackMarketCurPriceUIInput;
    private UISprite        m_BlackMarketCurPriceSp;

    public Transform        BlackMarketFirstPricePnl;
    private Transform       m_BlackMarketFirstPriceInput;
    private UIInput         m_BlackMarketFirstPriceUIInput;
    private UISprite        m_BlackMarketFirstPriceSp;

    public Transform        BlackMarketAddPricePnl;
    private Transform       m_BlackMarketAddPriceInput;
    private UIInput         m_BlackMarketAddPriceUIInput;
    private Transform       m_BlackMarketAddPriceMinusOneBtn;
    private Transform       m_BlackMarketAddPricePlusOneBtn;


    /// <summary>
    /// The step added by the plus button. It stays 0 until a listing is loaded, so before that the
    /// buttons leave the price unchanged.
    /// </summary>
    private int             m_iPerAddSalePrice      = 0;
    private int             m_iPerMinusSalePrice    = 0;
    /// <summary>
    /// The bid floor: the listing's current price plus one step. drawBlackMarketBiddingPrice raises
    /// any lower or equal entry to this value.
    /// </summary>
    private int             m_iMinSalePrice         = 0;
    private int             m_iSourceSalePrice      = 0;
    private int             m_iCurSalePrice         = 0;
    /// <summary>
    /// Stays ulong.MaxValue until SetInfo runs. BlackMarketBiddingConfirm looks the listing up by
    /// this id and does nothing if it is not found.
    /// </summary>
    public ulong            m_uuDBID                = ulong.MaxValue;

    /// <summary>
    /// Set from the config price type in RefershBlackMarketBatchChildPnl. It is used both for the
    /// funds check and, cast to int, in the bid request.
    /// </summary>
    private ECostType       m_eCostType             = ECostType.ECostType_Money;

    /// <summary>
    /// The last bid value Update saw. It starts at 1, so an empty field, which parses as 0, differs
    /// on the first active frame and triggers a redraw.
    /// </summary>
    private int             m_iBiddingPriceLastFrame = 1;

    private void Awake()
    {
        // Controls are found only while their fields are null, so calling the initializer again
        // would not add a second button handler or validator.
        InitBlackMarketPnlControl();
    }

    void Update()
    {
        // Polling catches every change to the bid field, whether it comes from typing, the
        // plus/minus buttons or code, but only while the panel is active.
        if (null != m_BlackMarketAddPriceUIInput && this.gameObject.activeSelf)
        {
            int iCurPriceCurFrame = 0;
            // An empty field counts as 0. If the user clears it, 0 differs from the last value,
            // and the redraw writes the floor back in.
            if (m_BlackMarketAddPriceUIInput.value != string.Empty)
            {
                iCurPriceCurFrame = int.Parse(m_BlackMarketAddPriceUIInput.value);
            }

            if (iCurPriceCurFrame != m_iBiddingPriceLastFrame)
            {
                m_iBiddingPriceLastFrame = iCurPriceCurFrame;
                // The redraw may rewrite the field. For example, with a floor of 100, typing 30
                // turns the field into "100". The next frame sees 100, which differs from 30, and
                // redraws once more without changing anything, after which it stays stable.
                drawBlackMarketBiddingPrice();
            }
        }
    }

    private void InitBlackMarketPnlControl()
    {
        if (null == m_BlackMarketCurPriceInput)
        {
            m_BlackMarketCurPriceInput = BlackMarketCurPricePnl.FindChild("CountInput");
            if (null != m_BlackMarketCurPriceInput)
            {
                m_BlackMarketCurPriceUIInput    = m_BlackMarketCurPriceInput.GetComponent<UIInput>();
                // All three inputs share this validator, so only digits can be typed and int.Parse
                // never sees a sign or a separator.
                m_BlackMarketCurPriceUIInput.onValidate = OnSalePriceInputValidate;
            }
        }

        if (null == m_BlackMarketCurPriceSp)
        {
            m_BlackMarketCurPriceSp         = BlackMarketCurPricePnl.FindChild("Coin").GetComponent<UISprite>();
        }

        if (null == m_BlackMarketFirstPriceInput)
        {
            m_BlackMarketFirstPriceInput = BlackMarketFirstPricePnl.FindChild("CountInput");
            if (null != m_BlackMarketFirstPriceInput)
            {
                m_BlackMarketFirstPriceUIInput = m_BlackMarketFirstPriceInput.GetComponent<UIInput>();
                m_BlackMarketFirstPriceUIInput.onValidate = OnSalePriceInputValidate;
            }
        }

        if (null == m_BlackMarketFirstPriceSp)
        {
            m_BlackMarketFirstPriceSp       = BlackMarketFirstPricePnl.FindChild("Coin").GetComponent<UISprite>();
        }

        if (null == m_BlackMarketAddPriceMinusOneBtn)
        {
            m_BlackMarketAddPriceMinusOneBtn = BlackMarketAddPricePnl.FindChild("MinusOne");
            if (null != m_BlackMarketAddPriceMinusOneBtn)
            {
                UIButton button = m_BlackMarketAddPriceMinusOneBtn.GetComponent<UIButton>();

                // The anonymous delegate is appended to the button's onClick list. It is added
                // only when the child is first found.
                EventDelegate.Add(button.onClick, delegate()
                {
                    OnBlackMarketAddPriceMinusOneBtnClicked();

                });
            }
        }

        if (null == m_BlackMarketAddPricePlusOneBtn)
        {
            m_BlackMarketAddPricePlusOneBtn = BlackMarketAddPricePnl.FindChild("PlusOne");
            if (null != m_BlackMarketAddPricePlusOneBtn)
            {
                UIButton button = m_BlackMarketAddPricePlusOneBtn.GetComponent<UIButton>();

                EventDelegate.Add(button.onClick, delegate()
                {
                    OnBlackMarketAddPricePlusOneBtnClicked();

                });
            }
        }

        if (null == m_BlackMarketAddPriceInput)
        {
            m_BlackMarketAddPriceInput = BlackMarketAddPricePnl.FindChild("CountInput");
            if (null != m_BlackMarketAddPriceInput)
            {
                m_BlackMarketAddPriceUIInput = m_BlackMarketAddPriceInput.GetComponent<UIInput>();
                m_BlackMarketAddPriceUIInput.onValidate = OnSalePriceInputValidate;
            }
        }
    }

    /// <summary>
    /// An NGUI onValidate callback that returns '\0' rejects the typed character; any character
    /// outside '0' to '9' is dropped.
    /// </summary>
    private char OnSalePriceInputValidate(string text, int pos, char ch)
    {
        if (ch < '0' || ch > '9') return '\0';

        return ch;
    }

    private void OnBlackMarketAddPriceMinusOneBtnClicked()
    {
        if (null != m_BlackMarketAddPriceUIInput)
        {
            string szCountText = m_BlackMarketAddPriceUIInput.value;
            int iPrice = 0;
            if (szCountText != string.Empty)
            {
                iPrice = int.Parse(szCountText);
            }

            // The price never drops below the floor. Example: floor 550, step 50, field 580 gives
            // Max(550, 530) = 550.
            iPrice = Mathf.Max(m_iMinSalePrice, iPrice - m_iPerMinusSalePrice);

            m_BlackMarketAddPriceUIInput.value = iPrice.ToString();
        }
    }

    void OnBlackMarketAddPricePlusOneBtnClicked()
    {
        if (null != m_BlackMarketAddPriceUIInput)
        {
            string szCountText = m_BlackMarketAddPriceUIInput.value;
            int iPrice = 0;
            if (szCountText != string.Empty)
            {
                iPrice = int.Parse(szCountText);
            }

            // There is no upper bound here. Update picks up the new text on the next frame.
            iPrice += m_iPerAddSalePrice;

            m_BlackMarketAddPriceUIInput.value = iPrice.ToString();
        }

    }

    /// <summary>
    /// Nothing changes unless both the listing and its config row exist. A price type other than 1,
    /// 2 or 8 keeps the previous sprites and m_eCostType, and bCouldBuy stays true.
    /// </summary>
    void RefershBlackMarketBatchChildPnl(SBlackMarketItem ins)
    {
        if (null != ins)
        {
            //use the itemuid to get the itemvalue
            TradeRingBlackMarketItem blackMarketItem = sdConfDataMgr.Instance().GetTradeRingBlackMarketItemByItemUID(ins.m_ItemUID);

            sdItemProperty itemProp = null;

            itemProp = null != blackMarketItem ? sdConfDataMgr.Instance().GetItemById(blackMarketItem.iTID) : null;

            if (null != blackMarketItem)
            {
                int iPriceType = blackMarketItem.iPriceType;

                bool bCouldBuy = true;

                //1-- ECostType_Cash   2-- ECostType_Money    8-- ECostType_Cash_Only
                if (iPriceType == 1)
                {
                    m_BlackMarketCurPriceSp.atlas           = sdConfDataMgr.Instance().commonAtlas;
                    m_BlackMarketCurPriceSp.spriteName      = "icon_xzb";

                    m_BlackMarketFirstPriceSp.atlas         = sdConfDataMgr.Instance().commonAtlas;
                    m_BlackMarketFirstPriceSp.spriteName    = "icon_xzb";

                    m_eCostType = ECostType.ECostType_Cash;

                    // The affordability check compares the listing's current price, not the floor,
                    // with the player's balance in the chosen currency.
                    if (ins.m_Price > (long)Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Cash)
                    {
                        bCouldBuy = false;
                    }
                }
                else if (iPriceType == 2)
                {
                    m_BlackMarketCurPriceSp.atlas           = sdConfDataMgr.Instance().commonAtlas;
                    m_BlackMarketCurPriceSp.spriteName      = "icon_jinb";

                    m_BlackMarketFirstPriceSp.atlas         = sdConfDataMgr.Instance().commonAtlas;
                    m_BlackMarketFirstPriceSp.spriteName    = "icon_jinb";

                    m_eCostType = ECostType.ECostType_Money;

                    if (ins.m_Price > (long)Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NonMoney)
                    {
                        bCouldBuy = false;
                    }
                }
                else if (8 == iPriceType)
                {
                    m_BlackMarketCurPriceSp.atlas           = sdConfDataMgr.Instance().commonAtlas;
                    m_BlackMarketCurPriceSp.spriteName      = "icon_xz";

                    m_BlackMarketFirstPriceSp.atlas         = sdConfDataMgr.Instance().commonAtlas;
                    m_BlackMarketFirstPriceSp.spriteName    = "icon_xz";

                    m_eCostType = ECostType.ECostType_Cash_Only;

                    if (ins.m_Price > (long)Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NonCash)
                    {
                        bCouldBuy = false;
                    }
                }


                if (null != m_BlackMarketCurPriceUIInput)
                {
                    m_BlackMarketCurPriceUIInput.value      = ins.m_Price.ToString();
                }

                if (null != m_BlackMarketFirstPriceUIInput)
                {
                    m_BlackMarketFirstPriceUIInput.value    = blackMarketItem.StartBiddingPrice.ToString();
                }

                m_iCurSalePrice         = ins.m_Price;
                m_iSourceSalePrice      = ins.m_Price;

                // Example: start price 500 and UpPerPrice 1000 give 500 * 1000 / 10000 = 50 per
                // click. Integer division truncates, so 5 * 1000 / 10000 gives a step of 0.
                m_iPerAddSalePrice      = (blackMarketItem.StartBiddingPrice * blackMarketItem.UpPerPrice) / 10000;
                m_iPerMinusSalePrice    = (blackMarketItem.StartBiddingPrice * blackMarketItem.UpPerPrice) / 10000;

                // Example: current price 800 plus a step of 50 gives a floor of 850, which is also
                // written into the bid field below.
                m_iMinSalePrice = m_iPerAddSalePrice + ins.m_Price;

                string szMinSalePriceText = string.Empty;

                // The floor text is built in white or red depending on the bCouldBuy result from
                // the price-type branch above; the bid field itself receives the plain number.
                if (bCouldBuy)
                {
                    szMinSalePriceText = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(Color.white), m_iMinSalePrice.ToString());
                }
                else
                {
                    szMinSalePriceText = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(Color.red), m_iMinSalePrice.ToString());
                }

                if (null != m_BlackMarketAddPriceUIInput)
                {
                    m_BlackMarketAddPriceUIInput.value = m_iMinSalePrice.ToString();
                }

                // Calling the redraw directly updates m_iCurSalePrice now rather than on the next
                // Update.
                drawBlackMarketBiddingPrice();
            }
        }
    }

    /// <summary>
    /// Parses the bid field, with empty meaning 0, and writes the floor back into the field if the
    /// bid is at or below it. It then re-reads the field into m_iCurSalePrice, so that value always
    /// matches the displayed text.
    /// </summary>
    private void drawBlackMarketBiddingPrice()
    {
        if (null != m_BlackMarketAddPriceUIInput)
        {
            int iCurPrice = 0;
            if (m_BlackMarketAddPriceUIInput.value != string.Empty)
            {
                iCurPrice = int.Parse(m_BlackMarketAddPriceUIInput.value);
            }

            if (iCurPrice <= m_iMinSalePrice)
            {
                m_BlackMarketAddPriceUIInput.value = m_iMinSalePrice.ToString();
            }
            m_iCurSalePrice = int.Parse(m_BlackMarketAddPriceUIInput.value);
        }

    }

    /// <summary>
    /// If the player's DBID equals the current top bidder's, the OK/Cancel box's confirm callback
    /// places the bid and cancel does nothing. Otherwise the bid is placed directly.
    /// </summary>
    public void BlackMarketBiddingConfirm()
    {
        SBlackMarketItem tempblackMarketitem = Singleton<sdTradeRingMgr>.Instance.GetBlackMarketItemByDBID(m_uuDBID);
        if (null == tempblackMarketitem)
        {
            return;
        }

        if (tempblackMarketitem.m_CurBidding.m_DBID == Singleton<sdGlobalDatabase>.Instance.mainChar.DBID)
        {
            Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("您為當前最高競拍者，是否再次加價？", new sdMsgBox.OnConfirm(BuyBlackMarketItem_Confirm), (sdMsgBox.OnCancel)null, 0, -710f);
        }
        else
        {
            BuyBlackMarketItem_Confirm();
        }

    }

    private void BuyBlackMarketItem_Confirm()
    {
        int iCurPrice = 0;

        // If the text contains this literal character, it is removed and the number is multiplied
        // by 10000, so "12" followed by it becomes 120000. The digit-only validator keeps typed
        // input from containing it.
        if (m_BlackMarketAddPriceUIInput.value.Contains("萬"))
        {
            iCurPrice = int.Parse(m_BlackMarketAddPriceUIInput.value.Replace("萬", string.Empty)) * 10000;
        }
        else
        {
            iCurPrice = int.Parse(m_BlackMarketAddPriceUIInput.value);
        }

        // The bid is cast to uint for the funds check. If funds are short, a red message for the
        // cost type is shown and no request is sent.
        bool bHaveEnough = Singleton<sdUICharacter>.Instance.CheckMoney(m_eCostType, (uint)iCurPrice);
        if (false == bHaveEnough)
        {
            if (m_eCostType == ECostType.ECostType_Cash)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("鑽石不足！", MSGCOLOR.Red);
            }
            else if (m_eCostType == ECostType.ECostType_Cash_Only)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("流通鑽石不足！", MSGCOLOR.Red);
            }
            else if (m_eCostType == ECostType.ECostType_Money)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("金幣不足！", MSGCOLOR.Red);
            }

            return;
        }

        SMarketItemDetail ins = Singleton<sdTradeRingMgr>.Instance.m_TradeRingItemDetailInfo;
        // Sends the listing DBID, the bid, the cost type as an int, and the constant 1.
        sdTradeRingMsg.Send_CS_BLACK_MARKET_BIDDING_REQ(m_uuDBID, (int)iCurPrice, (int)m_eCostType, 1);

    }

    /// <summary>
    /// Stores the DBID before anything else, so a later confirm targets this listing even if the
    /// lookups below fail. The "$item" child is dereferenced before the null checks, so it must
    /// exist.
    /// </summary>
    public void SetInfo(ulong uuDBID)
    {
        m_uuDBID = uuDBID;

        SBlackMarketItem ins = Singleton<sdTradeRingMgr>.Instance.GetBlackMarketItemByDBID(m_uuDBID);

        //use the itemuid to get the itemvalue
        TradeRingBlackMarketItem blackMarketItem = null != ins ? sdConfDataMgr.Instance().GetTradeRingBlackMarketItemByItemUID(ins.m_ItemUID) : null;

        sdItemIcon_1 setIconTable = gameObject.transform.FindChild("$item").gameObject.GetComponent<sdItemIcon_1>();

        if (null != ins && null != blackMarketItem)
        {
            setIconTable.SetInfo((ulong)blackMarketItem.iTID, 1);

            sdItemProperty itemProp = null;

            itemProp = sdConfDataMgr.Instance().GetItemById(blackMarketItem.iTID);

            if (null != itemProp)
            {
                string szQuality = sdConfDataMgr.Instance().GetColorTxtByAbility(itemProp.Quility);
                UILabel productLabel = gameObject.transform.FindChild("ProductName").gameObject.GetComponent<UILabel>();
                productLabel.text                               = szQuality + itemProp.ShowName;


                UILabel infoLabel = gameObject.transform.FindChild("ProductInfo").gameObject.GetComponent<UILabel>();
                infoLabel.text = Singleton<sdTradeRingMgr>.Instance.GetTradeRingItemInfoByTID((int)blackMarketItem.iTID);


                // The marker is hidden first and shown, in red, only when the player holds the
                // current top bid, so a reused panel does not keep a stale marker.
                gameObject.transform.FindChild("ProductPerson").gameObject.SetActive(false);

                if (ins.m_CurBidding.m_DBID == Singleton<sdGlobalDatabase>.Instance.mainChar.DBID)
                {
                    gameObject.transform.FindChild("ProductPerson").gameObject.SetActive(true);

                    UILabel productPerson = gameObject.transform.FindChild("ProductPerson").gameObject.GetComponent<UILabel>();
                    productPerson.text = "您為當前最高競拍者";
                    productPerson.color = Color.red;
                }
            }





            // The icon type decides the overlay text. Panel_NoTips shows the count only when it is
            // above 1. Panel_SuccSStone shows "Lv." when NeedLevel is above 1 and "+" with the
            // upgrade level when m_UP is above 0.
            PanelType iconType = Singleton<sdTradeRingMgr>.Instance.GetIconTypeByTID(blackMarketItem.iTID);
            setIconTable.panelType = iconType;

            if (iconType == PanelType.Panel_NoTips)
            {
                //require the count and up of item
                if (blackMarketItem.Count > 1)
                {
                    setIconTable.count.text = blackMarketItem.Count.ToString();
                }
                else
                {
                    setIconTable.count.text = string.Empty;
                }

                setIconTable.up.text = string.Empty;
            }


            //modify the position

            Vector3 myposition = new Vector3();

            myposition = new Vector3(-50, 0, -150);

            // Passes the same fixed position to the trade manager on every call.
            Singleton<sdTradeRingMgr>.Instance.UpdateTradeBatchTipWndPosition(myposition);


            if (iconType == PanelType.Panel_SuccSStone)
            {
                setIconTable.count.text = string.Empty;

                if (null != itemProp && itemProp.NeedLevel > 1)
                {
                    setIconTable.count.text = "Lv." + itemProp.NeedLevel;
                }


                setIconTable.up.text = string.Empty;
                if (ins.m_UP > 0)
                {
                    setIconTable.up.text = "+" + ins.m_UP;
                }
            }

            // Prices are refreshed after the icon setup. Setting panelType to Panel_NoTips
            // afterwards replaces the icon type assigned earlier.
            RefershBlackMarketBatchChildPnl(ins);

            setIconTable.panelType = PanelType.Panel_NoTips;
        }
    }

}
