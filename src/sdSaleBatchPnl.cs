/*
 * Drives a Unity panel for listing an inventory or pet item for sale in batches. SetInfo loads the
 * item and its trade config, then hands off to RefershSaleBatchChildPnl, which resets the count
 * and price inputs and derives the allowed price range and step sizes. Update polls both inputs
 * every frame. When either value changes, it redraws the total price, the host fee and the
 * reference-price hint, and clamps the inputs to their limits. SaleConfirm repeats the host-fee
 * calculation from the total-price label, runs a chain of checks that can each abort with a
 * message, and finally sends the sell request.
 */
using UnityEngine;
using System.Collections;

public class sdSaleBatchPnl : MonoBehaviour 
{
	public GameObject SaleBatchBigPnl;
	public Transform SaleBatchBigCountPnl;
	private Transform m_SaleBatchBigCountMinusTenBtn = null;
	private Transform m_SaleBatchBigCountMinusOneBtn = null;
	private Transform m_SaleBatchBigCountPlusOneBtn = null;
	private Transform m_SaleBatchBigCountPlusTenBtn = null;
	private Transform m_SaleBatchBigCountInput = null;
	private UIInput m_SaleBatchBigCountUIInput = null;
	public Transform SaleBatchBigPricePnl;
	private Transform m_SaleBatchBigPriceMinusOneBtn = null;
	private Transform m_SaleBatchBigPricePlusOneBtn = null;
	private Transform m_SaleBatchBigPriceInput = null;
	private UIInput m_SaleBatchBigPriceUIInput = null;
	public Transform SaleBatchBigTotalPricePnl;
	private UILabel m_SaleBatchBigTotalPriceLabel = null;
	private UISprite m_SaleBatchBigTotalPriceSp = null;
	private UILabel m_SaleBatchBigReferPriceWarningLabel=null;
	public Transform SaleBatchBigHostPricePnl;
	private UILabel m_SaleBatchBigHostPriceLabel = null;
	private UISprite m_SaleBatchBigHostPriceSp = null;
	public GameObject SaleBatchSmallPnl;
	
	/// <summary>
	/// Database id of the item on sale. It is looked up first among bag items and then among pet
	/// items, and it stays at ulong.MaxValue until SetInfo runs.
	/// </summary>
	public ulong m_uuDBID = ulong.MaxValue;
	public int m_TID;
	private HeaderProto.ECostType m_eCostType = HeaderProto.ECostType.ECostType_Money;
	
	/// <summary>
	/// Upper bound for the count input, set from the item's stack count in SetInfo. The plus
	/// buttons and drawSaleBatchBigCountAndPrice both clamp to it.
	/// </summary>
	private int m_iMaxCount = 0;
	private int m_iMaxSalePrice = 0;
	/// <summary>
	/// Reference price from the trade table. It is the baseline for the percentage hint and for the
	/// min and max price range.
	/// </summary>
	private int m_iSourceSalePrice = 0;
	private int m_iCurSalePrice = 0;
	private int m_iMinSalePrice =0;
	/// <summary>
	/// Price step for the plus and minus price buttons, as a fraction of the reference price in
	/// units of 1/10000. For example, price 1000 with iUpPer 500 gives 1000*500/10000 = 50.
	/// </summary>
	private int m_iPerAddSalePrice=0;
	private int m_iPerMinusSalePrice=0;

	private string saleBagItemName=string.Empty;

	// for goods cool down
	private bool bIsSaleItemCoolDown=false;
	
	/// <summary>
	/// Values seen on the previous frame. Update compares each input against these, so the redraw
	/// work only runs on a change.
	/// </summary>
	private int m_iSaleBatchBigCountLastFrame = 1;
	private int m_iSaleBatchBigPriceLastFrame = 1;

	void Awake()
	{
		// All child lookups happen once here, so the inspector-assigned panels must already be set
		// before Awake.
		InitSaleBatchBigPnlControl();
	}
	
	void Update()
	{
		// change Batch Count UI info
		if ( m_SaleBatchBigCountUIInput != null && SaleBatchBigPnl.activeSelf ) 
		{
			int iCount = 0;
			if ( m_SaleBatchBigCountUIInput.value != string.Empty )
			{
				iCount = int.Parse( m_SaleBatchBigCountUIInput.value );
			}
			
			if ( iCount != m_iSaleBatchBigCountLastFrame )
			{
				m_iSaleBatchBigCountLastFrame = iCount;
				// The total price must be drawn before the host price, because
				// drawSaleBatchBigHostPrice parses its amount back out of the total label's text.
				// drawSaleBatchBigCountAndPrice runs last and may rewrite the input. A rewrite
				// shows up as a new change on the next frame and triggers a second redraw.
				drawSaleBatchBigTotalPrice();
				drawSaleBatchBigHostPrice();
				drawSaleBatchBigCountAndPrice();
			}
		}
		
		if(m_SaleBatchBigPriceUIInput != null && SaleBatchBigPnl.activeSelf)
		{
			int iCount = 0;
			if ( m_SaleBatchBigPriceUIInput.value != string.Empty )
			{
				iCount = int.Parse( m_SaleBatchBigPriceUIInput.value );
			}
			
			if ( iCount != m_iSaleBatchBigPriceLastFrame )
			{
				m_iSaleBatchBigPriceLastFrame = iCount;
				drawSaleBatchBigTotalPrice();
				drawSaleBatchBigHostPrice();
				// The hint receives the typed price before drawSaleBatchBigCountAndPrice clamps
				// it. If the value was out of range, the hint is corrected on the next frame, once
				// the clamped text is seen as a change.
				drawSaleBatchBigPriceWarning(m_iSourceSalePrice,iCount);
				drawSaleBatchBigCountAndPrice();
			}
		}
		// While the cooldown is running, the product name is rebuilt every frame as the colored
		// item name followed by a red countdown. The countdown call can clear the flag, which
		// stops this refresh.
		if(bIsSaleItemCoolDown && SaleBatchBigPnl.activeSelf)
		{
			// refresh cool down time
			string str = CalCoolDownTimeOfSalingItem();
			UILabel product = SaleBatchBigPnl.transform.FindChild("ProductName").gameObject.GetComponent<UILabel>();
			if(bIsSaleItemCoolDown)
			{
				// Wraps the countdown in a color tag built from the configured red hex, so only
				// the suffix is tinted.
				string strCoolDownTime = string.Format("[{0}][{1}]",sdConfDataMgr.Instance().GetColorHex(Color.red),str);
				product.text = saleBagItemName + strCoolDownTime;	
			}
			else
			{
				product.text = saleBagItemName;
			}
		}
    }
	/// <summary>
	/// Returns a countdown string that shows only the largest nonzero unit: hours, then minutes,
	/// then seconds. It returns empty once the cooldown is over, and it also clears
	/// bIsSaleItemCoolDown in that case. If the item can't be found in either bag or pet items, it
	/// returns empty and leaves the flag untouched.
	/// </summary>
	string CalCoolDownTimeOfSalingItem()
	{
		string strCoolDownTime = string.Empty;
		sdGameItem item = Singleton<sdGameItemMgr>.Instance.getItem(m_uuDBID);
		if(item == null)
			item = Singleton<sdGameItemMgr>.Instance.GetPetItem(m_uuDBID);
		if(item != null)
		{
			// Current server time is the server's start time plus the elapsed time. tradeCD is
			// multiplied by 1000 so the two values share a unit.
			ulong uCurServerTime = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime +  Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;
			ulong uTradeCD = item.tradeCD * 1000;
			// This unsigned subtraction wraps when the cooldown is already past. The check that
			// follows resets the result to 0 in that case.
			ulong uDelta = uTradeCD - uCurServerTime;
			if(uTradeCD <= uCurServerTime)
			{
				uDelta =0;
			}
			
			
			// Example: a remaining 125000 gives 125 seconds, so hour is 0, minute is 2 and second
			// is 5, and only the minutes are shown. A remaining 3725000 gives 3725 seconds, hour
			// 1, and only the hours are shown.
			ulong uDetalTime = uDelta / 1000;
			ulong uHour =  uDetalTime  / 3600;
			ulong uMinite=0;
			ulong uSecond = uDetalTime % 3600;
			
			if(uSecond >0)
			{			
				uMinite = uSecond / 60;
				uSecond = uSecond % 60;
			}
			
			if(uHour > 0)
			{
				strCoolDownTime = string.Format("冷卻：{0}時",uHour);
				
			}
			else if(uMinite >0)
			{
				strCoolDownTime =  string.Format("冷卻：{0}分",uMinite);
			}
			else if(uSecond > 0)
			{
				strCoolDownTime =  string.Format("冷卻：{0}秒",uSecond);
			}
			else
			{
				strCoolDownTime = string.Empty;
				bIsSaleItemCoolDown = false;
				// close cool time
			}
			
			if(uCurServerTime >=  uTradeCD)
			{
				// can sale the item
				bIsSaleItemCoolDown = false;
			}
			
		}
		return strCoolDownTime;
	}
	/// <summary>
	/// Finds each child control by name under the inspector panels and wires its button click or
	/// input validator. Each lookup is guarded by a null check on its field, so a second call only
	/// retries the controls that were not found.
	/// </summary>
	void InitSaleBatchBigPnlControl()
	{
		if (m_SaleBatchBigCountMinusTenBtn == null)
		{
			m_SaleBatchBigCountMinusTenBtn = SaleBatchBigCountPnl.FindChild("MinusTen");
			if ( m_SaleBatchBigCountMinusTenBtn != null )
			{
				UIButton btn = m_SaleBatchBigCountMinusTenBtn.GetComponent<UIButton>();
				EventDelegate.Add(btn.onClick,delegate(){OnSaleBatchBigCountMinusTenBtnClicked();});
			}
		}
		
		if ( m_SaleBatchBigCountMinusOneBtn == null )
		{
			m_SaleBatchBigCountMinusOneBtn = SaleBatchBigCountPnl.FindChild("MinusOne");
			if ( m_SaleBatchBigCountMinusOneBtn != null )
			{
				UIButton btn = m_SaleBatchBigCountMinusOneBtn.GetComponent<UIButton>();
				EventDelegate.Add(btn.onClick,delegate(){OnSaleBatchBigCountMinusOneBtnClicked();});
			}
		}
		
		if ( m_SaleBatchBigCountPlusOneBtn == null )
		{
			m_SaleBatchBigCountPlusOneBtn = SaleBatchBigCountPnl.FindChild("PlusOne");
			if ( m_SaleBatchBigCountPlusOneBtn != null )
			{
				UIButton btn = m_SaleBatchBigCountPlusOneBtn.GetComponent<UIButton>();
				EventDelegate.Add(btn.onClick,delegate(){OnSaleBatchBigCountPlusOneBtnClicked();});
			}
		}
		
		if ( m_SaleBatchBigCountPlusTenBtn == null )
		{
			m_SaleBatchBigCountPlusTenBtn = SaleBatchBigCountPnl.FindChild("PlusTen");
			if ( m_SaleBatchBigCountPlusTenBtn != null )
			{
				UIButton btn = m_SaleBatchBigCountPlusTenBtn.GetComponent<UIButton>();
				EventDelegate.Add(btn.onClick,delegate(){OnSaleBatchBigCountPlusTenBtnClicked();});
			}
		}
		
		if ( m_SaleBatchBigCountInput == null )
		{
			m_SaleBatchBigCountInput = SaleBatchBigCountPnl.FindChild("CountInput");
			if ( m_SaleBatchBigCountInput != null )
			{
				m_SaleBatchBigCountUIInput = m_SaleBatchBigCountInput.GetComponent<UIInput>();
				// Typing in the count field goes through this validator. Button clicks set the
				// value directly.
				m_SaleBatchBigCountUIInput.onValidate = OnBatchBigCountInputValidate;
			}
		}
		if ( m_SaleBatchBigPriceMinusOneBtn == null )
		{
			m_SaleBatchBigPriceMinusOneBtn = SaleBatchBigPricePnl.FindChild("PriceMinusOne");
			if ( m_SaleBatchBigPriceMinusOneBtn != null )
			{
				UIButton btn = m_SaleBatchBigPriceMinusOneBtn.GetComponent<UIButton>();
				EventDelegate.Add(btn.onClick,delegate(){ OnSaleBatchBigPriceMinusOneBtnClicked(); });
			}
		}
		
		if ( m_SaleBatchBigPricePlusOneBtn == null )
		{
			m_SaleBatchBigPricePlusOneBtn = SaleBatchBigPricePnl.FindChild("PricePlusOne");
			if ( m_SaleBatchBigCountPlusOneBtn != null )
			{
				UIButton btn = m_SaleBatchBigPricePlusOneBtn.GetComponent<UIButton>();
				EventDelegate.Add(btn.onClick,delegate(){OnSaleBatchBigPricePlusOneBtnClicked();});
			}
		}
		
		if ( m_SaleBatchBigPriceInput == null )
		{
			// The price panel's input child is also named "CountInput". It is looked up under the
			// price panel, not the count panel.
			m_SaleBatchBigPriceInput = SaleBatchBigPricePnl.FindChild("CountInput");
			if ( m_SaleBatchBigPriceInput != null )
			{
				m_SaleBatchBigPriceUIInput = m_SaleBatchBigPriceInput.GetComponent<UIInput>();
				m_SaleBatchBigPriceUIInput.onValidate = OnSaleBatchBigPriceInputValidate;
			}
		}
		if ( m_SaleBatchBigReferPriceWarningLabel == null )
        {
			// This lookup and the label and sprite lookups after it call GetComponent on the
			// result without a null check. The named children must exist under their panels.
			m_SaleBatchBigReferPriceWarningLabel = SaleBatchBigPricePnl.FindChild("SiglePriceInfo").GetComponent<UILabel>();
		}
		if ( m_SaleBatchBigTotalPriceLabel == null )
		{
			m_SaleBatchBigTotalPriceLabel = SaleBatchBigTotalPricePnl.FindChild("TotalPrice").GetComponent<UILabel>();
		}
		if ( m_SaleBatchBigTotalPriceSp == null )
		{
			m_SaleBatchBigTotalPriceSp = SaleBatchBigTotalPricePnl.FindChild("Coin").GetComponent<UISprite>();
		}
		
		if ( m_SaleBatchBigHostPriceLabel == null )
		{
			m_SaleBatchBigHostPriceLabel = SaleBatchBigHostPricePnl.FindChild("HostPrice").GetComponent<UILabel>();
		}
		
		if ( m_SaleBatchBigHostPriceSp == null )
		{
			m_SaleBatchBigHostPriceSp = SaleBatchBigHostPricePnl.FindChild("Coin").GetComponent<UISprite>();
		}
	}
	
	/// <summary>
	/// The count buttons share one pattern: parse the field, treating empty as 0, step it, clamp
	/// it, and write it back. Update then sees the new value on the next frame and redraws. The
	/// minus buttons never go below 1. For example, 5 minus ten becomes Mathf.Max(1, -5) = 1.
	/// </summary>
	void OnSaleBatchBigCountMinusTenBtnClicked()
	{
		if ( m_SaleBatchBigCountUIInput != null )
		{
			string strCount = m_SaleBatchBigCountUIInput.value;
			int iCount = 0;
			if( strCount != string.Empty)
				iCount = int.Parse(strCount);
			
			iCount = Mathf.Max(1,iCount - 10);
			m_SaleBatchBigCountUIInput.value = iCount.ToString();
		}
	}
	
	void OnSaleBatchBigCountMinusOneBtnClicked()
	{
		if ( m_SaleBatchBigCountUIInput != null )
		{
			string strCount = m_SaleBatchBigCountUIInput.value;
			int iCount = 0;
			if( strCount != string.Empty)
				iCount = int.Parse(strCount);
			
			iCount = Mathf.Max(1,iCount - 1);
			m_SaleBatchBigCountUIInput.value = iCount.ToString();
		}
	}
	
	/// <summary>
	/// The plus buttons clamp at m_iMaxCount. An empty field becomes 1 after plus-one.
	/// </summary>
	void OnSaleBatchBigCountPlusOneBtnClicked()
	{
		if ( m_SaleBatchBigCountUIInput != null )
		{
			string strCount = m_SaleBatchBigCountUIInput.value;
			int iCount = 0;
			if( strCount != string.Empty)
				iCount = int.Parse(strCount);
			
			iCount = Mathf.Min(m_iMaxCount,iCount + 1);
			m_SaleBatchBigCountUIInput.value = iCount.ToString();
		}
	}
	void OnSaleBatchBigCountPlusTenBtnClicked()
	{
		if ( m_SaleBatchBigCountUIInput != null )
		{
			string strCount = m_SaleBatchBigCountUIInput.value;
			int iCount = 0;
			if( strCount != string.Empty)
				iCount = int.Parse(strCount);
			
			iCount = Mathf.Min(m_iMaxCount,iCount + 10);
			m_SaleBatchBigCountUIInput.value = iCount.ToString();
		}
	}
    /// <summary>
    /// Returning '\0' tells UIInput to reject the typed character, so only the digits 0 to 9 get
    /// through. The inserted result is parsed but not used for the decision.
    /// </summary>
    char OnBatchBigCountInputValidate(string text, int pos, char ch)
	{
		if ( ch < '0' || ch > '9' )
		{
			return '\0';
		}
		string strResult = text.Insert(pos,ch.ToString());
		int iResult = int.Parse(strResult);
		
		return ch;
	}
    
    /// <summary>
    /// Steps the price down by m_iPerMinusSalePrice without going below m_iMinSalePrice. The plus
    /// button steps by m_iPerAddSalePrice and stops at m_iMaxSalePrice.
    /// </summary>
    void OnSaleBatchBigPriceMinusOneBtnClicked()
	{
		if ( m_SaleBatchBigPriceUIInput != null )
		{
			string strCount = m_SaleBatchBigPriceUIInput.value;
			int iCount = 0;
			if( strCount != string.Empty)
				iCount = int.Parse(strCount);
			
			iCount = Mathf.Max(m_iMinSalePrice,iCount - m_iPerMinusSalePrice);
			m_SaleBatchBigPriceUIInput.value = iCount.ToString();
		}
	}
	
	void OnSaleBatchBigPricePlusOneBtnClicked()
	{
		if ( m_SaleBatchBigPriceUIInput != null )
		{
			string strCount = m_SaleBatchBigPriceUIInput.value;
			int iCount = 0;
			if( strCount != string.Empty)
				iCount = int.Parse(strCount);
			
			iCount = Mathf.Min(m_iMaxSalePrice,iCount + m_iPerAddSalePrice);
			m_SaleBatchBigPriceUIInput.value = iCount.ToString();
		}
	}
  
	char OnSaleBatchBigPriceInputValidate(string text, int pos, char ch)
	{
		if ( ch < '0' || ch > '9' )
		{
			return '\0';
		}
		return ch;
	}
    
	/// <summary>
	/// Pulls typed values back into range. A count above m_iMaxCount is reset to the max; counts
	/// below 1 are not touched here. A price below the min or above the max is reset to that bound.
	/// m_iCurSalePrice, the price later sent by SaleConfirm, is then read back from the possibly
	/// rewritten price text.
	/// </summary>
	void drawSaleBatchBigCountAndPrice()
	{
		if ( m_SaleBatchBigTotalPriceLabel != null && m_SaleBatchBigCountUIInput != null && m_SaleBatchBigPriceUIInput!= null )
		{
			int iCount = 0;
			int iPrice =0;
			if ( m_SaleBatchBigCountUIInput.value != string.Empty )
			{
				iCount = int.Parse(m_SaleBatchBigCountUIInput.value);
			}
			
			if(iCount > m_iMaxCount)
			{
				m_SaleBatchBigCountUIInput.value = m_iMaxCount.ToString();
			}
			
			if(m_SaleBatchBigPriceUIInput.value != string.Empty)
			{
				iPrice = int.Parse(m_SaleBatchBigPriceUIInput.value);
			}
			
			if(iPrice < m_iMinSalePrice)
			{
				m_SaleBatchBigPriceUIInput.value = m_iMinSalePrice.ToString();
			}
			
			if(iPrice > m_iMaxSalePrice)
			{
				m_SaleBatchBigPriceUIInput.value = m_iMaxSalePrice.ToString();
			}
			
			m_iCurSalePrice = int.Parse(m_SaleBatchBigPriceUIInput.value);
		}
	}
	
	/// <summary>
	/// Shows count times unit price. Only money prices that are an exact multiple of 10000 are
	/// shortened with the 萬 suffix. For example, 4 x 5000 = 20000 shows as "2萬", while 3 x 5000 =
	/// 15000 stays "15000" because 15000 % 10000 is nonzero. Other cost types always show the plain
	/// product.
	/// </summary>
	void drawSaleBatchBigTotalPrice()
	{
		if ( m_SaleBatchBigTotalPriceLabel != null && m_SaleBatchBigCountUIInput != null && m_SaleBatchBigPriceUIInput!= null )
		{
			int iCount = 0;
			int iPrice =0;
			if ( m_SaleBatchBigCountUIInput.value != string.Empty )
			{
				iCount = int.Parse(m_SaleBatchBigCountUIInput.value);
			}
			
			if(m_SaleBatchBigPriceUIInput.value != string.Empty)
			{
				iPrice = int.Parse(m_SaleBatchBigPriceUIInput.value);
			}
			
			
			if(m_eCostType == HeaderProto.ECostType.ECostType_Money)
			{
				int iTotalPrice = iCount * iPrice;
				
				if(iTotalPrice >= 10000)
				{
					// show 10000
					int iTenthousand = iTotalPrice % 10000;
					if(iTenthousand > 0)
					{
						m_SaleBatchBigTotalPriceLabel.text = iTotalPrice.ToString();
					}
					else
					{
						float fResultHundred = (float)iTotalPrice / 10000;
						m_SaleBatchBigTotalPriceLabel.text = fResultHundred.ToString()+"萬";
					}
				}
				else
				{
					m_SaleBatchBigTotalPriceLabel.text = iTotalPrice.ToString();
				}
			}
			else
			{
				m_SaleBatchBigTotalPriceLabel.text = (iCount * iPrice).ToString(); 
			}
		}
	}

	/// <summary>
	/// Shows how far the chosen price is from the reference price, as a percentage built from whole
	/// steps. The per-step percent is step*100/source, rounded, then multiplied by the number of
	/// steps. Example: source 1000 and step 50 give 5 percent per step, so a price of 1100 is 2
	/// steps and shows +10% in green. Prices below the source use the minus step and show in red.
	/// </summary>
	private void drawSaleBatchBigPriceWarning(int sourcePrice,int curPrice)
	{
		if(curPrice > sourcePrice)
		{
			// refer price +
			int iSourceDeltaPrice = curPrice - sourcePrice;
			float fSourceReferPerent = m_iPerAddSalePrice*10000f / ( sourcePrice*100f);
			float fResultRefer = ((float)iSourceDeltaPrice / m_iPerAddSalePrice ) * (float)(System.Math.Round(fSourceReferPerent));
			m_SaleBatchBigReferPriceWarningLabel.text = "推薦價格+" + System.Math.Round(fResultRefer).ToString() + "%";
			m_SaleBatchBigReferPriceWarningLabel.color = Color.green;
		}
		else if(curPrice < sourcePrice)
		{
			// refer price -
			int iSourceDeltaPrice = sourcePrice - curPrice;
			float fSourceReferPerent = m_iPerMinusSalePrice*10000f / ( sourcePrice*100f);
			float fResultRefer = ((float)iSourceDeltaPrice / m_iPerMinusSalePrice)* (float)(System.Math.Round(fSourceReferPerent));
			m_SaleBatchBigReferPriceWarningLabel.text = "推薦價格-" + System.Math.Round(fResultRefer).ToString() + "%";
    		m_SaleBatchBigReferPriceWarningLabel.color = Color.red;
		}
		else
		{
			m_SaleBatchBigReferPriceWarningLabel.text = "推薦價格";
    		m_SaleBatchBigReferPriceWarningLabel.color = Color.green;
		}
	}
	/// <summary>
	/// Reads the total back from its label, expanding a 萬 suffix by multiplying by 10000, so the
	/// total label must be current before this runs. Without the config table, the fee equals the
	/// total. Otherwise the fee is total * tradeHostCoinPercent * tradeHostCoinBase / 10000, capped
	/// at tradeHostMaxCoin. For example, a total of 20000 with percent 5 and base 100 gives a fee
	/// of 1000.
	/// </summary>
	void drawSaleBatchBigHostPrice()
	{
		if ( m_SaleBatchBigHostPriceLabel != null && m_SaleBatchBigTotalPriceLabel != null )
		{
			ulong iTotalPrice =0;
			if(m_SaleBatchBigTotalPriceLabel.text.Contains("萬"))
			{
				iTotalPrice = ulong.Parse(m_SaleBatchBigTotalPriceLabel.text.Replace("萬",string.Empty)) * 10000;
			}
			else
			{
				iTotalPrice = ulong.Parse(m_SaleBatchBigTotalPriceLabel.text);
			}
			
			ulong iResultHostPrice = iTotalPrice;
			
			ulong iMaxHostCost =0; 
			// get host cost in config
			sdHashtable tableConfig = sdConfDataMgr.Instance().GetTable("config");
			if(tableConfig != null)
			{
				sdHashtable iterHostMaxCoin = tableConfig["tradeHostMaxCoin"] as sdHashtable;
				string strValue = iterHostMaxCoin["value"].ToString();					
				iMaxHostCost = ulong.Parse(strValue);
				
				iterHostMaxCoin = tableConfig["tradeHostCoinPercent"] as sdHashtable;
				strValue = iterHostMaxCoin["value"].ToString();					
				ulong iHostCostPercent = ulong.Parse(strValue);
				
				iterHostMaxCoin = tableConfig["tradeHostCoinBase"] as sdHashtable;
				strValue = iterHostMaxCoin["value"].ToString();					
				ulong iHostCostBase = ulong.Parse(strValue);      
				
				
				iResultHostPrice = iTotalPrice * iHostCostPercent * iHostCostBase / 10000;
				
				if(iResultHostPrice > iMaxHostCost)
				{
					iResultHostPrice = iMaxHostCost;
				}
			}
			
			// The fee uses the same 萬 shortening rule as the total. The label turns green or red
			// depending on whether the player's money covers the fee.
			if(iResultHostPrice >=10000)
			{
				int iTenthousand = (int)iResultHostPrice % 10000;
				if(iTenthousand > 0)
				{
					m_SaleBatchBigHostPriceLabel.text = iResultHostPrice.ToString();
				}
				else
				{
					float fResultHundred = (float)iResultHostPrice / 10000;
					m_SaleBatchBigHostPriceLabel.text = fResultHundred.ToString()+"萬";
				}
			}
			else
			{
				m_SaleBatchBigHostPriceLabel.text = iResultHostPrice.ToString();
			}
			
			bool bCanPay = Singleton<sdUICharacter>.Instance.CheckMoney (HeaderProto.ECostType.ECostType_Money,(uint)iResultHostPrice);
			m_SaleBatchBigHostPriceLabel.color = bCanPay ? Color.green : Color.red;
        }
	}
	
	/// <summary>
	/// Entry point that loads an item into the panel. The id is tried as a bag item and then as a
	/// pet item, and iPnlType records which one matched so the tip window can be placed
	/// differently. Nothing happens if neither lookup finds it or the item template has no
	/// properties.
	/// </summary>
	public void SetInfo(ulong uuDBID)
	{
		
		m_uuDBID = uuDBID;
		int iPnlType = 5; // bag item
		sdGameItem vGameItem = Singleton<sdGameItemMgr>.Instance.getItem(m_uuDBID);
		if(vGameItem == null)
		{
			vGameItem = Singleton<sdGameItemMgr>.Instance.GetPetItem(m_uuDBID);
			iPnlType=6; // pet item
		}
		
		if (vGameItem != null)
		{
			m_iMaxCount = vGameItem.count;
			
			sdItemProperty vItemProperty = null;
			vItemProperty = sdConfDataMgr.Instance().GetItemById(vGameItem.templateID);
			if(vItemProperty != null)
			{
				string strColortxt = sdConfDataMgr.Instance().GetColorTxtByAbility(vItemProperty.Quility);
				sdItemIcon_1 vItemIcon = SaleBatchBigPnl.transform.FindChild("$item").gameObject.GetComponent<sdItemIcon_1 >();
				vItemIcon.SetInfo(vGameItem.instanceID, vGameItem.count );
				
				UILabel product = SaleBatchBigPnl.transform.FindChild("ProductName").gameObject.GetComponent<UILabel>();
				saleBagItemName = strColortxt + vItemProperty.ShowName;
				product.text = saleBagItemName;
				
				UILabel node = SaleBatchBigPnl.transform.FindChild("ProductInfo").gameObject.GetComponent<UILabel>();
				node.text = Singleton<sdTradeRingMgr>.Instance.GetTradeRingItemInfoByTID(vGameItem.templateID);
				
				// for item cool down
				ulong uCurServerTime = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime +  Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;
				ulong uTradeCD = vGameItem.tradeCD * 1000;
				bIsSaleItemCoolDown = false;
				if(uTradeCD > uCurServerTime)
				{
					// can not sale the item
					bIsSaleItemCoolDown = true;
					
				}
				
				PanelType ePanelType = Singleton<sdTradeRingMgr>.Instance.GetIconTypeByTID( vGameItem.templateID );	
				vItemIcon.panelType = ePanelType;
				// Clicking the icon with the manager-supplied panel type opens the item's tip
				// window. The window is then hidden-background and repositioned. After the
				// refresh, the icon's type is switched to Panel_NoTips, so later clicks on it open
				// no tips.
				vItemIcon.OnClick();
				
				Singleton<sdTradeRingMgr>.Instance.ShowTipWndBG(false);
				Vector3 localpos = new Vector3 ();
				if(iPnlType == 5)
				{
					localpos =new Vector3(280,10,-150);
					Singleton<sdTradeRingMgr>.Instance.UpdateTipWndPosition (localpos);
				}
				else
				{
					localpos =new Vector3(250,transform.parent.transform.localPosition.y,-150);
					Singleton<sdTradeRingMgr>.Instance.UpdateTipWndPosition (localpos);
				}
				
				localpos=new Vector3 (-50, 0, -150);
				// For Panel_NoTips items, the stack count is shown only when it is above 1.
				if(ePanelType == PanelType.Panel_NoTips)
				{
					Singleton<sdTradeRingMgr>.Instance.UpdateTradeBatchTipWndPosition (localpos);	
					if(vGameItem.count>1 )
					{
						vItemIcon.count.text=vGameItem.count.ToString();
					}
					else
					{
						vItemIcon.count.text = string.Empty;
					}
					
				}
				
				localpos=new Vector3 (-300, 0, -150);
				// For the zero value of PanelType, the icon's count text is replaced by the
				// required level when that level is above 1, and the upgrade level is shown as
				// "+N".
				if(ePanelType == 0)
				{
					Singleton<sdTradeRingMgr>.Instance.UpdateTradeBatchTipWndPosition (localpos);
					Singleton<sdTradeRingMgr>.Instance.RefreshTipWnd();
					vItemIcon.count.text = string.Empty;
					
					if (vItemProperty.NeedLevel > 1)
					{
						vItemIcon.count.text = "Lv."+vItemProperty.NeedLevel;
					}
					
					if (vGameItem.upLevel > 0)
					{
						vItemIcon.up.text = "+" + vGameItem.upLevel;
					}
					else
					{
						vItemIcon.up.text = string.Empty;
					}
				}			
				 
				RefershSaleBatchChildPnl(m_uuDBID);
				vItemIcon.panelType = PanelType.Panel_NoTips;
				// If a tip window instance exists, its sixth line is overwritten with the trade
				// table's reference price and price-type text.
				if(GameObject.Find("$TipWnd(Clone)"))
				{
					GameObject chapterTipPnlObj = GameObject.Find("$TipWnd(Clone)").gameObject;
					sdTipWnd_2 chapterTip = chapterTipPnlObj.GetComponent<sdTipWnd_2>();
					if (chapterTip)
					{
						TradeRingItem vTradeItem =  sdConfDataMgr.Instance().GetTradeRingItemByID(vGameItem.templateID);
						string strPriceInfo = string.Empty;
						string strPriceType = Singleton<sdTradeRingMgr>.Instance.GetPriceTypeStr(vTradeItem.iPriceType);
						strPriceInfo = string.Format("{0}:{1} {2}",sdConfDataMgr.Instance().GetShowStr(StringTable.Price.ToString()),vTradeItem.iPrice,strPriceType);
						UILabel iterlbLine6 = chapterTip.transform.FindChild("petEquipPanel/lbLine6").GetComponent<UILabel>();
						iterlbLine6.text = strPriceInfo;
						
					}
				}
				
				// Items whose MaxNum is 1 get the count row hidden and the price rows moved up.
				if(vItemProperty.MaxNum > 1)
				{
					UpdateUIItemPosition(true);
				}
				else
				{
					UpdateUIItemPosition(false);
				}		
			}
		}
	}
	
	/// <summary>
	/// Sets the currency sprite and m_eCostType from the trade item's price type. Only types 1, 2
	/// and 8 are handled; any other type keeps the previous sprite and cost type. m_eCostType is
	/// set before the total is drawn because it selects the money formatting.
	/// </summary>
	private void RefershSaleBatchChildPnl(ulong uuDBID)
	{		
		sdGameItem vGameItem = Singleton<sdGameItemMgr>.Instance.getItem(uuDBID);
		if(vGameItem == null)
			vGameItem = Singleton<sdGameItemMgr>.Instance.GetPetItem(uuDBID);
		
		if (vGameItem != null)
		{
			sdItemProperty vItemProperty = null;
			m_TID = vGameItem.templateID;
			vItemProperty = sdConfDataMgr.Instance().GetItemById(vGameItem.templateID);
			TradeRingItem vTradeItem =  sdConfDataMgr.Instance().GetTradeRingItemByID(vGameItem.templateID);
			
			if (vTradeItem != null)
			{
				int iPriceType = vTradeItem.iPriceType;
				if(iPriceType == 1) // xz
				{
					m_SaleBatchBigTotalPriceSp.atlas =  sdConfDataMgr.Instance().commonAtlas;
					m_SaleBatchBigTotalPriceSp.spriteName = "icon_xzb";
					m_eCostType = HeaderProto.ECostType.ECostType_Cash;
				}
				else if(iPriceType == 2)//money
				{
					m_SaleBatchBigTotalPriceSp.atlas =  sdConfDataMgr.Instance().commonAtlas;
					m_SaleBatchBigTotalPriceSp.spriteName = "icon_jinb";
					m_eCostType = HeaderProto.ECostType.ECostType_Money;
				}
				else if(iPriceType == 8)//xz only
				{
					m_SaleBatchBigTotalPriceSp.atlas =  sdConfDataMgr.Instance().commonAtlas;
					m_SaleBatchBigTotalPriceSp.spriteName = "icon_xz";
					m_eCostType = HeaderProto.ECostType.ECostType_Cash_Only;
				}
				
				// Resets the count to 1 and the price to the reference price. Update's last-frame
				// values are not reset here, so the next frame redraws if these differ from what
				// was seen before.
				if ( m_SaleBatchBigCountUIInput != null )
				{
					m_SaleBatchBigCountUIInput.value = "1".ToString();
				}
				
				if ( m_SaleBatchBigPriceUIInput != null )
				{
					m_SaleBatchBigPriceUIInput.value = vTradeItem.iPrice.ToString();
				}
				
				m_iCurSalePrice = vTradeItem.iPrice;
				m_iSourceSalePrice = vTradeItem.iPrice;
				drawSaleBatchBigTotalPrice();
				drawSaleBatchBigHostPrice();
				// Steps and bounds come from the trade item, with percents in units of 1/10000.
				// Example: reference price 1000, iDownPer 300 and iDownTimes 5 give a step of 30
				// and a minimum of 850. iUpPer 500 and iUpTimes 4 give a step of 50 and a maximum
				// of 1200. The minimum is floored at 0.
				m_iPerAddSalePrice = vTradeItem.iPrice * vTradeItem.iUpPer / 10000;
				m_iPerMinusSalePrice = vTradeItem.iPrice * vTradeItem.iDownPer / 10000;
				m_iMaxSalePrice = vTradeItem.iPrice + (m_iPerAddSalePrice*vTradeItem.iUpTimes);
				m_iMinSalePrice = vTradeItem.iPrice - (m_iPerMinusSalePrice*vTradeItem.iDownTimes);
				m_iMinSalePrice = m_iMinSalePrice < 0 ? 0 : m_iMinSalePrice;
				
				drawSaleBatchBigPriceWarning(m_iSourceSalePrice,m_iCurSalePrice);
				
				
			}
		}
	}
	
	/// <summary>
	/// Shows or hides the count controls and moves the price, total and host-fee rows to fixed
	/// local positions for each layout. Without the count row, the total row's caption switches
	/// from total price to unit price.
	/// </summary>
	private void UpdateUIItemPosition(bool bShow)
	{
		GameObject buyCount = SaleBatchBigPnl.transform.FindChild("Background/BuyCount").gameObject;
		GameObject countPnl = SaleBatchBigPnl.transform.FindChild("CountPnl").gameObject;
		GameObject singlePricePnl = SaleBatchBigPnl.transform.FindChild("SinglePricePnl").gameObject;
		GameObject totalPricePnl = SaleBatchBigPnl.transform.FindChild("TotalPrice").gameObject;
		GameObject hostPricePnl = SaleBatchBigPnl.transform.FindChild("HostCost").gameObject;
		GameObject buyPrice =  SaleBatchBigPnl.transform.FindChild("Background/BuyPrice").gameObject;
		
		buyCount.SetActive(bShow);
		countPnl.SetActive(bShow);
		
		if(bShow)
		{
			singlePricePnl.transform.localPosition = new Vector3(0.0f,-10.0f,0.0f);
			totalPricePnl.transform.localPosition = new Vector3(13.0f,-66.0f,0.0f);
			hostPricePnl.transform.localPosition = new Vector3(14.0f,-61.0f,0.0f);
			buyPrice.transform.localPosition = new Vector3(0f,25.5f,0f);
			totalPricePnl.transform.FindChild("PriceInfo").transform.GetComponent<UILabel>().text ="總價：";
		}
		else
		{
			singlePricePnl.transform.localPosition = new Vector3(0.0f,60.0f,0.0f);
			totalPricePnl.transform.localPosition = new Vector3(13.0f,-12.0f,0.0f);
			hostPricePnl.transform.localPosition = new Vector3(14.0f,-27.0f,0.0f);
			buyPrice.transform.localPosition = new Vector3(0f,125.0f,0f);
			totalPricePnl.transform.FindChild("PriceInfo").transform.GetComponent<UILabel>().text ="單價：";
		}
	}
    /// <summary>
    /// Runs a chain of checks, and each failure shows a message line and returns before the sell
    /// request is sent. A true result from bCanSaleCurItemByLock blocks the sale with the
    /// locked-item message.
    /// </summary>
    public void SaleConfirm()
    {
		// check can sale
		if(Singleton<sdTradeRingMgr>.Instance.bCanSaleCurItemByLock(m_uuDBID))
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("不可出售加鎖物品！", MSGCOLOR.Yellow);
			return;
		}
		
		// check count max > 0
		int iCount = 0;
		if ( m_SaleBatchBigCountUIInput.value != string.Empty )
		{
			iCount = int.Parse( m_SaleBatchBigCountUIInput.value );
		}
		if(iCount <= 0)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("請先選擇寄賣的數量！", MSGCOLOR.Yellow);
			return;
		}
		
		// check host money can afford
		ulong iTotalPrice =	m_SaleBatchBigTotalPriceLabel.text.Contains("萬") ? ulong.Parse(m_SaleBatchBigTotalPriceLabel.text.Replace("萬",string.Empty)) * 10000 : ulong.Parse(m_SaleBatchBigTotalPriceLabel.text);
		ulong iResultHostPrice = iTotalPrice;
		ulong iMaxHostCost =0; 
		// get host cost in config
		sdHashtable tableConfig = sdConfDataMgr.Instance().GetTable("config");
		if(tableConfig != null)
		{
			sdHashtable iterHostMaxCoin = tableConfig["tradeHostMaxCoin"] as sdHashtable;
			string strValue = iterHostMaxCoin["value"].ToString();
			iMaxHostCost = ulong.Parse(strValue);
			
			iterHostMaxCoin = tableConfig["tradeHostCoinPercent"] as sdHashtable;
			strValue = iterHostMaxCoin["value"].ToString();					
			ulong iHostCostPercent = ulong.Parse(strValue);
			
			iterHostMaxCoin = tableConfig["tradeHostCoinBase"] as sdHashtable;
			strValue = iterHostMaxCoin["value"].ToString();					
			ulong iHostCostBase = ulong.Parse(strValue);
			
			
			iResultHostPrice = iTotalPrice * iHostCostPercent * iHostCostBase / 10000;
			
			if(iResultHostPrice > iMaxHostCost)
			{
				iResultHostPrice = iMaxHostCost;
			}
		}
		bool bCanPay = Singleton<sdUICharacter>.Instance.CheckMoney (HeaderProto.ECostType.ECostType_Money,(uint)iResultHostPrice);
		
		
		if(!bCanPay)
		{
			// money can not afford,tip
			Singleton<sdUICharacter>.Instance.ShowMsgLine("金錢不足！", MSGCOLOR.Red);	
			return;
		}
		
		// check player's salebag item counter 
		int iItmCout = 0;
		
		if(tableConfig.ContainsKey("maxTradeSaledItemCount"))
		{
			sdHashtable tableMax = tableConfig["maxTradeSaledItemCount"] as sdHashtable;
			string strMax = tableMax["value"].ToString();
			iItmCout = int.Parse(strMax);
		}
		
		// Compares the manager's count of items already on sale against the config limit
		// maxTradeSaledItemCount. That limit is 0 when the key is absent.
		if((Singleton<sdTradeRingMgr>.Instance.m_SalingItemsInfo.m_Count) > iItmCout)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("超出最大可上架商品數量！", MSGCOLOR.Yellow);			
			return;
		}
		
        // check item cooldown
		if(bIsSaleItemCoolDown)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("該物品在交易冷卻中！", MSGCOLOR.Yellow);
			return;
		}
		
		//check is wared on player
		foreach(DictionaryEntry iter in Singleton<sdGlobalDatabase>.Instance.mainChar.fashionInfo)
		{
			sdGameItem item = (sdGameItem)iter.Value;
			if(item == null)
				continue;
			
			if(item.instanceID == m_uuDBID)
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine("穿在身上的物品不能販賣！", MSGCOLOR.Yellow);						
				return;
			}
		}
		// Sends the clamped m_iCurSalePrice, the cost type as an int, and the parsed count.
		sdTradeRingMsg.Send_CSID_CS_MARKET_ITEM_SELL_REQ(m_uuDBID,m_iCurSalePrice,(int)m_eCostType,iCount);
		
    }
}
