/*
 * Drives the trade-market purchase popup for one listed item, with a count selector for stackable
 * items and a fixed single-unit view for the rest. SetInfo takes a listing's database ID, looks up
 * the market entry and item config, shows exactly one of the two panels and fills in name,
 * description, icon, price currency and total price. For the stackable panel, the step buttons and
 * the typed text all write to one UIInput, and Update polls that text each frame to redraw the
 * total and clamp it to the stock. TradeConfirm reads the total back from the displayed label and
 * checks funds, own listings and bag space. Diamond prices then ask for an OK/Cancel confirmation,
 * while gold buys at once, and BuyTradeItem_Confirm sends the buy request.
 */
using UnityEngine;

public class sdTradeBatchPnl : MonoBehaviour 
{
    [SerializeField]
    public GameObject TradeBatchBigPnl;

    [SerializeField]
    public Transform TradeBatchBigCountPnl;

    Transform	m_TradeBatchBigCountMinusTenBtn       = null;	
    Transform	m_TradeBatchBigCountMinusOneBtn       = null;	
    Transform	m_TradeBatchBigCountPlusOneBtn        = null;	
    Transform	m_TradeBatchBigCountPlusTenBtn       = null;	
    Transform	m_TradeBatchBigCountInput       = null;
	/// <summary>
	/// Holds the chosen quantity as text; every reader treats empty text as 0 and otherwise
	/// int.Parses it.
	/// </summary>
	UIInput     m_TradeBatchBigCountUIInput = null;

    [SerializeField]
    public Transform TradeBatchBigTotalPricePnl;

    UILabel     m_TradeBatchBigTotalPriceLabel      = null;	
    UISprite    m_TradeBatchBigTotalPriceSp         = null;		

    [SerializeField]
    public GameObject TradeBatchSmallPnl;

    [SerializeField]
    public Transform TradeBatchSmallTotalPricePnl;

    UILabel     m_TradeBatchSmallTotalPriceLabel    = null;	
    UISprite    m_TradeBatchSmallTotalPriceSp       = null;

    /// <summary>
    /// Stock of the listing (market item m_Count); the plus buttons and drawTradeBatchBigCount
    /// never let the count exceed it.
    /// </summary>
    int         m_iMaxCount                         = 0;
    /// <summary>
    /// Unit price from the market item; every total is count times this value, and the same value
    /// goes into the buy request.
    /// </summary>
    int 		m_iTradePrice					    = 0;
    /// <summary>
    /// Stays ulong.MaxValue until SetInfo stores the listing ID, which every later lookup uses.
    /// </summary>
    public      ulong                               m_uuDBID                            = ulong.MaxValue;
	/// <summary>
	/// Chosen by the child-panel refresh from the config price type. It decides the currency check,
	/// the 萬 formatting, the messages and whether a confirmation dialog appears.
	/// </summary>
	HeaderProto.ECostType m_eCostType 			    = HeaderProto.ECostType.ECostType_Money;
	/// <summary>
	/// Count seen on the previous poll in Update; it starts at 1 to match the value the big child
	/// panel writes into the input.
	/// </summary>
	int 		m_iTradeBatchBigCountLastFrame		= 1;
	int 		m_iTradeBatchSmallCountLastFrame	= 1;

    void Awake()
    {
        // Caches the child controls once so the draw methods and SetInfo can use them without
        // searching again.
        InitTradeBatchBigControl();
        InitTradeBatchSmallControl();
    }

    void Update()
    {
        // Polls only while the stackable view is shown, because UIInput text changes from typing
        // and from the buttons all arrive here.
        if (m_TradeBatchBigCountUIInput != null && TradeBatchBigPnl.activeSelf == true)
        {
            int iTradeBatchCountCurrentFrame = 0;
            if (m_TradeBatchBigCountUIInput.value != string.Empty)
            {
                iTradeBatchCountCurrentFrame = int.Parse(m_TradeBatchBigCountUIInput.value);
            }

            // Redraws only on a change. For example, with a stock of 5, typing 9 first draws the
            // price for 9, and drawTradeBatchBigCount then rewrites the input to 5. On the next
            // frame, 5 differs from the stored 9, so the price is redrawn for 5.
            if (iTradeBatchCountCurrentFrame != m_iTradeBatchBigCountLastFrame)
            {
                m_iTradeBatchBigCountLastFrame      = iTradeBatchCountCurrentFrame;

                drawTradeBatchBigTotalPrice();
                drawTradeBatchBigCount();
            }
        }
    }

    #region 购买批量物品相关
    // buy batch item control
    void InitTradeBatchBigControl()
    {
        // Each lookup runs only while its field is still null, so calling this again does not add
        // a second click handler to the same button.
        if (m_TradeBatchBigCountMinusTenBtn == null)
        {
            m_TradeBatchBigCountMinusTenBtn	= TradeBatchBigCountPnl.FindChild("MinusTen");
            if (m_TradeBatchBigCountMinusTenBtn != null)
            {
                UIButton btn		= m_TradeBatchBigCountMinusTenBtn.GetComponent<UIButton>();
                EventDelegate.Add(btn.onClick, () => OnTradeBatchBigCountMinusTenBtnClicked());
            }
        }

        if (m_TradeBatchBigCountMinusOneBtn == null)
        {
            m_TradeBatchBigCountMinusOneBtn	= TradeBatchBigCountPnl.FindChild("MinusOne");
            if (m_TradeBatchBigCountMinusOneBtn != null)
            {
                UIButton btn		= m_TradeBatchBigCountMinusOneBtn.GetComponent<UIButton>();
                EventDelegate.Add(btn.onClick, () => OnTradeBatchBigCountMinusOneBtnClicked());
            }
        }

        if (m_TradeBatchBigCountPlusOneBtn == null)
        {
            m_TradeBatchBigCountPlusOneBtn		= TradeBatchBigCountPnl.FindChild("PlusOne");
            if (m_TradeBatchBigCountPlusOneBtn != null)
            {
                UIButton btn		= m_TradeBatchBigCountPlusOneBtn.GetComponent<UIButton>();
                EventDelegate.Add(btn.onClick, () => OnTradeBatchBigCountPlusOneBtnClicked());
            }
        }

        if (m_TradeBatchBigCountPlusTenBtn == null)
        {
            m_TradeBatchBigCountPlusTenBtn	= TradeBatchBigCountPnl.FindChild("PlusTen");
            if (m_TradeBatchBigCountPlusTenBtn != null)
            {
                UIButton btn		= m_TradeBatchBigCountPlusTenBtn.GetComponent<UIButton>();
                EventDelegate.Add(btn.onClick, () => OnTradeBatchBigCountPlusTenBtnClicked());
            }
        }

        if (m_TradeBatchBigCountInput == null)
        {
            m_TradeBatchBigCountInput       = TradeBatchBigCountPnl.FindChild("CountInput");
            if (m_TradeBatchBigCountInput != null)
            {
				m_TradeBatchBigCountUIInput = m_TradeBatchBigCountInput.GetComponent<UIInput>();
				// Filters each typed character before UIInput accepts it; see
				// OnCountInputValidate.
				m_TradeBatchBigCountUIInput.onValidate = OnCountInputValidate;
            }
        }

        if (m_TradeBatchBigTotalPriceLabel == null)
        {
            // The total label and currency sprite are cached here; RefershTradeBatchBigChildPnl
            // later swaps the sprite for the price type.
            m_TradeBatchBigTotalPriceLabel = TradeBatchBigTotalPricePnl.FindChild("TotalPrice").GetComponent<UILabel>();
        }

        if (m_TradeBatchBigTotalPriceSp == null)
        {
            m_TradeBatchBigTotalPriceSp = TradeBatchBigTotalPricePnl.FindChild("Coin").GetComponent<UISprite>();
        }
    }

    void OnTradeBatchBigCountMinusTenBtnClicked()
    {
        if (m_TradeBatchBigCountUIInput != null)
        {
            string strCountValue    = m_TradeBatchBigCountUIInput.value;
            int iCount              = 0;
            if (strCountValue != string.Empty)
            {
                iCount = int.Parse(strCountValue);
            }

            // Never goes below 1. An empty input counts as 0, so Max(1, 0 - 10) gives 1, and 7
            // gives Max(1, -3) = 1.
            iCount = Mathf.Max(1, iCount - 10);
            m_TradeBatchBigCountUIInput.value = iCount.ToString();
        }
    }

    void OnTradeBatchBigCountMinusOneBtnClicked()
    {
        if (m_TradeBatchBigCountUIInput != null)
        {
            string strCountValue = m_TradeBatchBigCountUIInput.value;
            int iCount = 0;
            if (strCountValue != string.Empty)
            {
                iCount = int.Parse(strCountValue);
            }

            iCount = Mathf.Max(1, iCount - 1);
            m_TradeBatchBigCountUIInput.value = iCount.ToString();
        }
    }

    void OnTradeBatchBigCountPlusOneBtnClicked()
    {
        if (m_TradeBatchBigCountUIInput != null)
        {
            string strCountValue    = m_TradeBatchBigCountUIInput.value;
            int iCount              = 0;
            if (strCountValue != string.Empty)
            {
                iCount = int.Parse(strCountValue);
            }

            // Capped at the stock. With m_iMaxCount 5 and input 5, Min(5, 6) leaves 5; an empty
            // input becomes Min(5, 1) = 1.
            iCount = Mathf.Min(m_iMaxCount, iCount + 1);
            m_TradeBatchBigCountUIInput.value = iCount.ToString();
        }
    }

    void OnTradeBatchBigCountPlusTenBtnClicked()
    {
        if (m_TradeBatchBigCountUIInput != null)
        {
            string strCountValue    = m_TradeBatchBigCountUIInput.value;
            int iCount              = 0;
            if (strCountValue != string.Empty)
            {
                iCount = int.Parse(strCountValue);
            }

            iCount = Mathf.Min(m_iMaxCount, iCount + 10);
            m_TradeBatchBigCountUIInput.value = iCount.ToString();
        }
    }

    void drawTradeBatchBigCount()
    {
        if (m_TradeBatchBigCountUIInput != null)
        {
            int iCount = 0;
            if (m_TradeBatchBigCountUIInput.value != string.Empty)
            {
                iCount = int.Parse(m_TradeBatchBigCountUIInput.value);
            }

            // Only the upper bound is enforced here. A typed 0 or an empty value is left as it is
            // and is turned away later in BuyTradeItem_Confirm.
            if (iCount > m_iMaxCount)
            {
                m_TradeBatchBigCountUIInput.value = m_iMaxCount.ToString();
            }
        }
    }

    void drawTradeBatchBigTotalPrice()
    {
        if (m_TradeBatchBigTotalPriceLabel != null && m_TradeBatchBigCountUIInput != null)
        {
            int iCount                              = 0;

            if (m_TradeBatchBigCountUIInput.value != string.Empty)
            {
                iCount = int.Parse(m_TradeBatchBigCountUIInput.value);
            }

            // Only gold prices get the 萬 (ten-thousand) short form, and only for exact multiples
            // of 10000. For example, 3 × 10000 = 30000 shows "3萬", while 25000 stays "25000".
            // Because of this, TradeConfirm can turn the label back into the exact amount.
            if (m_eCostType == HeaderProto.ECostType.ECostType_Money)
            {
                int iPrice = iCount * m_iTradePrice;
                if (iPrice >= 10000)
                {
                    int iRestPrice = iPrice % 10000;
                    if(iRestPrice > 0)
                    {
                        m_TradeBatchBigTotalPriceLabel.text  = iPrice.ToString();
                    }
                    else
                    {
                        float fShowPrice = iPrice / 10000f;
                        m_TradeBatchBigTotalPriceLabel.text  = fShowPrice.ToString() + "萬";
                    }
                    
                }
                else
                {
                    m_TradeBatchBigTotalPriceLabel.text  = iPrice.ToString();
                }
            }
            else
            {
                m_TradeBatchBigTotalPriceLabel.text  = (iCount * m_iTradePrice).ToString();
            }


            // Green means the character can pay the displayed total in the selected currency; red
            // means they cannot.
            bool bEnouth = Singleton<sdUICharacter>.Instance.CheckMoney(m_eCostType, (uint)(iCount * m_iTradePrice));
            m_TradeBatchBigTotalPriceLabel.color = (bEnouth == true) ? Color.green : Color.red;
        }
    }

	private char OnCountInputValidate(string text, int pos, char ch)
	{
		// Any non-digit is rejected by returning '\0', which tells UIInput to drop the character.
		// Digits are returned unchanged.
		if (ch < '0' || ch > '9')
		{
			return '\0';
		}

		string strTemp = text.Insert(pos, ch.ToString());
		int iTemp = int.Parse(strTemp);
		
		return ch;
	}
    #endregion

    #region 购买非批量物品相关
    /// <summary>
    /// The small view has no count controls, so only its total label and currency sprite are
    /// cached.
    /// </summary>
    void InitTradeBatchSmallControl()
    {
        if (m_TradeBatchSmallTotalPriceLabel == null)
        {
            m_TradeBatchSmallTotalPriceLabel = TradeBatchSmallTotalPricePnl.FindChild("TotalPrice").GetComponent<UILabel>();
        }

        if (m_TradeBatchSmallTotalPriceSp == null)
        {
            m_TradeBatchSmallTotalPriceSp = TradeBatchSmallTotalPricePnl.FindChild("Coin").GetComponent<UISprite>();
        }
    }

    void drawTradeBatchSmallTotalPrice()
    {
        if (m_TradeBatchSmallTotalPriceLabel != null)
        {
            // Non-stackable items are always bought one at a time, so the total equals the unit
            // price, with the same 萬 rule as the big view.
            int iCount      = 1;

            if (m_eCostType == HeaderProto.ECostType.ECostType_Money)
            {
                int iPrice = iCount * m_iTradePrice;
                if (iPrice >= 10000)
                {
                    int iRestPrice = iPrice % 10000;
                    if (iRestPrice > 0)
                    {
                        m_TradeBatchSmallTotalPriceLabel.text = iPrice.ToString();
                    }
                    else
                    {
                        float fShowPrice = iPrice / 10000f;
                        m_TradeBatchSmallTotalPriceLabel.text = fShowPrice.ToString() + "萬";
                    }

                }
                else
                {
                    m_TradeBatchSmallTotalPriceLabel.text = iPrice.ToString();
                }
            }
            else
            {
                m_TradeBatchSmallTotalPriceLabel.text = (iCount * m_iTradePrice).ToString();
            }

            bool bEnouth                            = Singleton<sdUICharacter>.Instance.CheckMoney(m_eCostType, (uint)(iCount * m_iTradePrice));
            m_TradeBatchSmallTotalPriceLabel.color  = (bEnouth == true) ? Color.green : Color.red;
        }
    }
    #endregion

    public void SetInfo(ulong uuDBID)
    {
        // Stored first, because the icon and child-panel refreshes look the listing up again by
        // this ID.
        m_uuDBID = uuDBID;

        HeaderProto.SMarketItem TradeMarketItem = Singleton<sdTradeRingMgr>.Instance.GetTradeMarketItemByDBID(m_uuDBID);
        if (TradeMarketItem != null)
        {
            m_iMaxCount                         = TradeMarketItem.m_Count;
            m_iTradePrice                       = TradeMarketItem.m_Price;

            sdItemProperty ItemProperty         = null;
            ItemProperty                        = sdConfDataMgr.Instance().GetItemById(TradeMarketItem.m_TID);

            if (ItemProperty != null)
            {
                string strColor                 = sdConfDataMgr.Instance().GetColorTxtByAbility(ItemProperty.Quility);

                // Stackable items (MaxNum above 1) get the count selector; everything else gets
                // the single-unit view. Only one of the two panels is active at a time.
                if (ItemProperty.MaxNum > 1)
                {
                    TradeBatchBigPnl.SetActive(true);
                    TradeBatchSmallPnl.SetActive(false);

                    UILabel uLTradeBatchBigProductName                                                              = TradeBatchBigPnl.transform.FindChild("ProductName").gameObject.GetComponent<UILabel>();
                    uLTradeBatchBigProductName.text                                                                 = strColor + ItemProperty.ShowName;

                    UILabel uLTradeBatchBigProductInfo                                                              = TradeBatchBigPnl.transform.FindChild("ProductInfo").gameObject.GetComponent<UILabel>();
                    uLTradeBatchBigProductInfo.text                                                                 = Singleton<sdTradeRingMgr>.Instance.GetTradeRingItemInfoByTID(TradeMarketItem.m_TID);

                    sdItemIcon_1 TradeBatchBigIcon                                                                  = TradeBatchBigPnl.transform.FindChild("$item").gameObject.GetComponent<sdItemIcon_1>();
                    RefershTradeBatchIcon(TradeBatchBigIcon);

                    // Runs last, so the currency type and the count reset to 1 are set after the
                    // panel is active and filled.
                    RefershTradeBatchBigChildPnl();
                }
                else
                {
                    TradeBatchBigPnl.SetActive(false);
                    TradeBatchSmallPnl.SetActive(true);

                    UILabel uLTradeBatchSmallProductName                                                            = TradeBatchSmallPnl.transform.FindChild("ProductName").gameObject.GetComponent<UILabel>();
                    uLTradeBatchSmallProductName.text                                                               = strColor + ItemProperty.ShowName;

                    UILabel uLTradeBatchSmallProductInfo                                                            = TradeBatchSmallPnl.transform.FindChild("ProductInfo").gameObject.GetComponent<UILabel>();
                    uLTradeBatchSmallProductInfo.text                                                               = Singleton<sdTradeRingMgr>.Instance.GetTradeRingItemInfoByTID(TradeMarketItem.m_TID);

                    sdItemIcon_1 TradeBatchSmallIcon                                                                = TradeBatchSmallPnl.transform.FindChild("$item").gameObject.GetComponent<sdItemIcon_1>();
                    RefershTradeBatchIcon(TradeBatchSmallIcon);

                    RefershTradeBatchSmallChildPnl();
                }
            }

            // adjust pnl position
            Vector3 vecCentralPos                                                                                   = new Vector3(-50, 0, -150);
            // Recentres the popup through the manager whenever the listing exists, even if its
            // item config was not found.
            Singleton<sdTradeRingMgr>.Instance.UpdateTradeBatchTipWndPosition(vecCentralPos);
        }
    }

    void RefershTradeBatchIcon(sdItemIcon_1 icon)
    {
        // Refills the given icon from the same listing. The count and up labels are then
        // overwritten depending on the icon type the manager reports.
        HeaderProto.SMarketItem TradeMarketItem = Singleton<sdTradeRingMgr>.Instance.GetTradeMarketItemByDBID(m_uuDBID);
        if (TradeMarketItem != null)
        {
            sdItemProperty ItemProperty         = null;
            ItemProperty                        = sdConfDataMgr.Instance().GetItemById(TradeMarketItem.m_TID);

            if (ItemProperty != null)
            {
                icon.SetInfo((ulong)TradeMarketItem.m_TID, TradeMarketItem.m_Count);
            }


            PanelType eType                     = Singleton<sdTradeRingMgr>.Instance.GetIconTypeByTID(TradeMarketItem.m_TID);
			// Panel_NoTips icons show the stack size, but only when it is above 1. Other icons
			// show the required level and, if m_UP is positive, a "+N" upgrade tag.
			if (eType == PanelType.Panel_NoTips)
            {
                if (TradeMarketItem.m_Count > 1)
                {
                    icon.count.text                 = TradeMarketItem.m_Count.ToString();
                }
                else
                {
                    icon.count.text                 = string.Empty;
                }
            }
            else
            {
                icon.count.text                     = "Lv." + ItemProperty.NeedLevel;

                icon.up.text                        = string.Empty;
                if (TradeMarketItem.m_UP > 0)
                {
                    icon.up.text                    = "+" + TradeMarketItem.m_UP.ToString();
                }
            }
        }
    }

    void RefershTradeBatchBigChildPnl()
    {
        HeaderProto.SMarketItem TradeMarketItem     = Singleton<sdTradeRingMgr>.Instance.GetTradeMarketItemByDBID(m_uuDBID);
        if (TradeMarketItem != null)
        {
            sdItemProperty ItemProperty             = null;
            ItemProperty                            = sdConfDataMgr.Instance().GetItemById(TradeMarketItem.m_TID);

            TradeRingItem tRItem                    = sdConfDataMgr.Instance().GetTradeRingItemByID(TradeMarketItem.m_TID);
            if (tRItem != null)
            {
                // Price type 1 maps to diamonds (Cash), 2 to gold (Money) and 8 to circulating
                // diamonds (Cash_Only). Any other value leaves the sprite and m_eCostType as they
                // were.
                int iGetPriceType                   = tRItem.iPriceType;
                if (iGetPriceType == 1)
                {
                    m_TradeBatchBigTotalPriceSp.atlas                                   = sdConfDataMgr.Instance().commonAtlas;
                    m_TradeBatchBigTotalPriceSp.spriteName                              = "icon_xzb";
                    m_eCostType                                                         = HeaderProto.ECostType.ECostType_Cash;
                }
                else if (iGetPriceType == 2)
                {
                    m_TradeBatchBigTotalPriceSp.atlas                                   = sdConfDataMgr.Instance().commonAtlas;
                    m_TradeBatchBigTotalPriceSp.spriteName                              = "icon_jinb";
                    m_eCostType                                                         = HeaderProto.ECostType.ECostType_Money;
                }
                else if (iGetPriceType == 8) // circulate diamond
                {
                    m_TradeBatchBigTotalPriceSp.atlas                                   = sdConfDataMgr.Instance().commonAtlas;
                    m_TradeBatchBigTotalPriceSp.spriteName                              = "icon_xz";
                    m_eCostType                                                         = HeaderProto.ECostType.ECostType_Cash_Only;
                }

                if (m_TradeBatchBigCountUIInput != null)
                {
                    // Each newly shown listing starts at a count of 1, and the total is then drawn
                    // at once instead of waiting for Update to notice the change.
                    m_TradeBatchBigCountUIInput.value = 1.ToString();
                }
                drawTradeBatchBigTotalPrice();
            }
        }
    }

    void RefershTradeBatchSmallChildPnl()
    {
        HeaderProto.SMarketItem TradeMarketItem     = Singleton<sdTradeRingMgr>.Instance.GetTradeMarketItemByDBID(m_uuDBID);
        if (TradeMarketItem != null)
        {
            sdItemProperty ItemProperty             = null;
            ItemProperty                            = sdConfDataMgr.Instance().GetItemById(TradeMarketItem.m_TID);

            TradeRingItem tRItem                    = sdConfDataMgr.Instance().GetTradeRingItemByID(TradeMarketItem.m_TID);
            if (tRItem != null)
            {
                int iGetPriceType                   = tRItem.iPriceType;
                if (iGetPriceType == 1)
                {
                    m_TradeBatchSmallTotalPriceSp.atlas                                 = sdConfDataMgr.Instance().commonAtlas;
                    m_TradeBatchSmallTotalPriceSp.spriteName                            = "icon_xzb";
                    m_eCostType                                                         = HeaderProto.ECostType.ECostType_Cash;
                }
                else if (iGetPriceType == 2)
                {
                    m_TradeBatchSmallTotalPriceSp.atlas                                 = sdConfDataMgr.Instance().commonAtlas;
                    m_TradeBatchSmallTotalPriceSp.spriteName                            = "icon_jinb";
                    m_eCostType                                                         = HeaderProto.ECostType.ECostType_Money;
                }
                else if (iGetPriceType == 8) // circulate diamond
                {
                    m_TradeBatchSmallTotalPriceSp.atlas                                 = sdConfDataMgr.Instance().commonAtlas;
                    m_TradeBatchSmallTotalPriceSp.spriteName                            = "icon_xz";
                    m_eCostType                                                         = HeaderProto.ECostType.ECostType_Cash_Only;
                }

                // Same price-type mapping as the big view, applied to the small view's sprite,
                // followed by a single-unit total.
                drawTradeBatchSmallTotalPrice();
            }
        }
    }

	public void TradeConfirm()
	{
        // Stays 0 if the listing or its config is missing; a zero total then goes through the fund
        // check below.
        int iTotalPrice = 0;
        HeaderProto.SMarketItem TradeMarketItem = Singleton<sdTradeRingMgr>.Instance.GetTradeMarketItemByDBID(m_uuDBID);
        if (TradeMarketItem != null)
        {
            sdItemProperty ItemProperty = null;
            ItemProperty = sdConfDataMgr.Instance().GetItemById(TradeMarketItem.m_TID);
            if (ItemProperty != null)
            {
                if (ItemProperty.MaxNum > 1)
                {
                    // Parses the displayed label back into a number. A "萬" suffix is removed and
                    // multiplied by 10000, which is exact because the suffix only appears on
                    // multiples of 10000.
                    if (m_TradeBatchBigTotalPriceLabel.text.Contains("萬"))
                    {
                        iTotalPrice = int.Parse(m_TradeBatchBigTotalPriceLabel.text.Replace("萬", string.Empty)) * 10000;
                    }
                    else
                    {
                        iTotalPrice = int.Parse(m_TradeBatchBigTotalPriceLabel.text);
                    }
                }
                else
                {
                    if (m_TradeBatchSmallTotalPriceLabel.text.Contains("萬"))
                    {
                        iTotalPrice = int.Parse(m_TradeBatchSmallTotalPriceLabel.text.Replace("萬", string.Empty)) * 10000;
                    }
                    else
                    {
                        iTotalPrice = int.Parse(m_TradeBatchSmallTotalPriceLabel.text);
                    }
                }
            }
        }

        // Checks are done in order: funds first, then whether the listing is the buyer's own, then
        // bag space. The first failure returns without buying.
        bool bEnouth                    = Singleton<sdUICharacter>.Instance.CheckMoney(m_eCostType, (uint)iTotalPrice);

        string strMsg                   = string.Empty;
        if (bEnouth == false)
        {
            if (m_eCostType == HeaderProto.ECostType.ECostType_Cash)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("鑽石不足！", MSGCOLOR.Red);
            }
            else if (m_eCostType == HeaderProto.ECostType.ECostType_Cash_Only)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("流通鑽石不足！", MSGCOLOR.Red);
            }
            else if (m_eCostType == HeaderProto.ECostType.ECostType_Money)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("金幣不足！", MSGCOLOR.Red);
            }

            return;
        }

        if (Singleton<sdTradeRingMgr>.Instance.IsItemInSellingList(m_uuDBID) == true)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("不能購買自己售賣的商品！", MSGCOLOR.Yellow);
            return;
        }

        // Returns quietly; any message to the player is left to the manager call.
        if (Singleton<sdTradeRingMgr>.Instance.IsCanBuyProductsToBags(m_uuDBID) == false)
        {
	        return;
        }

        // Both diamond currencies ask for an OK/Cancel confirmation before BuyTradeItem_Confirm
        // runs. Gold skips the dialog and buys immediately. Any other cost type does nothing.
        if (m_eCostType == HeaderProto.ECostType.ECostType_Cash)
        {
            strMsg = "鑽石";
            Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("確認花費[FFEE00]" + iTotalPrice + strMsg + "[FFFFFF]購買該物品嗎？", BuyTradeItem_Confirm, null, 0, -710);
        }
        else if (m_eCostType == HeaderProto.ECostType.ECostType_Cash_Only)
        {
            strMsg                      = "流通鑽石";
            Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("確認花費[FFEE00]" + iTotalPrice + strMsg + "[FFFFFF]購買該物品嗎？", BuyTradeItem_Confirm, null, 0, -710);
        }
        else if (m_eCostType == HeaderProto.ECostType.ECostType_Money)
        {
            strMsg                      = "金幣";
            BuyTradeItem_Confirm();
        }

	}

    void BuyTradeItem_Confirm()
    {
        // Reads the quantity again at send time instead of reusing the total from TradeConfirm, so
        // the request carries the count currently in the input.
        int iTradeCount                 = 0;

        HeaderProto.SMarketItem TradeMarketItem = Singleton<sdTradeRingMgr>.Instance.GetTradeMarketItemByDBID(m_uuDBID);
        if (TradeMarketItem != null)
        {
            sdItemProperty ItemProperty = null;
            ItemProperty = sdConfDataMgr.Instance().GetItemById(TradeMarketItem.m_TID);
            if (ItemProperty != null)
            {
                if (ItemProperty.MaxNum > 1)
                {
                    if (m_TradeBatchBigCountUIInput.value != string.Empty)
                    {
                        iTradeCount = int.Parse(m_TradeBatchBigCountUIInput.value);
                    }

                    // Catches an empty or zero count, which the minus buttons never produce but
                    // typing can.
                    if (iTradeCount <= 0)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("請先選擇購買的數量！", MSGCOLOR.Yellow);
                        return;
                    }
                }
                else
                {
                    iTradeCount             = 1;
                }
            }

            // Sends the unit price, not the total, along with the cost type as its integer value,
            // the count and the item TID.
            sdTradeRingMsg.Send_CS_MARKET_ITEM_BUY_REQ(m_uuDBID, m_iTradePrice, (int)m_eCostType, iTradeCount, TradeMarketItem.m_TID);
        }
    }
}
