/*
 * Hosts the batch confirmation tip, which shows one of three child panels (trade, sale or
 * black-market bidding) for a single item database ID. Confirm clicks are forwarded to that child.
 * OpenPanel stores the root and the ID before choosing a child, so the child's SetInfo receives
 * the new ID. ClosePanel acts only after OpenPanel has received a non-null root.
 */
using UnityEngine;

public class sdTradeRingBatchTipPanel : MonoBehaviour
{
	/// <summary>
	/// Set by OpenPanel. ClosePanel does nothing while this is null; otherwise it hides the
	/// manager's batch tip root rather than this object.
	/// </summary>
	private GameObject m_root = null;
	public GameObject TradeBatchPnl;
	public GameObject SaleBatchPnl;
	public GameObject BlackMarketBatchPnl;

	/// <summary>
	/// Stays ulong.MaxValue until OpenPanel supplies an ID, and is passed unchanged to whichever
	/// child's SetInfo runs.
	/// </summary>
	public ulong m_uuDBID = ulong.MaxValue;

	/*
	  0    : 購買
	  1    : 出售
	  2    : 出微生意
	  3    : 批量購買
	  4    : 黑市購買
	  5    : 批量上架出售
	  6    : 批量上架出售價格
	  7    : 批量黑市競拍
	*/
	
	public sdTradeRingBatchTipPanel()
		: base()
	{
	}

	public void ClosePanel()
	{
		if (null != this.m_root)
		{
			sdTradeRingMgr.Instance.m_TradeRingBatchTipRoot.SetActive(false);
			sdTradeRingMgr.Instance.ReSetTipWndPosition();
			sdUICharacter.Instance.HideTip(true);

			sdTradeRingMgr.Instance.ShowTipWndBG(true);
		}
	}

	public void OpenPanel(GameObject obj, int index, ulong uuDBID)
	{
		this.m_root = obj;
		this.m_uuDBID = uuDBID;

		if (null != this.m_root)
		{
			this.m_root.SetActive(true);
			// A child is chosen only when all three child panels are assigned; otherwise the root
			// is shown with its children left as they were.
			if ((null != this.TradeBatchPnl) &&
				(null != this.SaleBatchPnl) &&
				(null != this.BlackMarketBatchPnl))
			{
				this.RefreshBatchTipPnl(index);
			}
		}
	}

	public void RefreshBatchTipPnl(int index)
	{
		// Index 3 shows the trade batch child, 5 and 6 the sale child, and 7 the black-market
		// child; any other index leaves the children as they were.
		if (3 == index)
		{
			this.TradeBatchPnl.SetActive(true);
			this.SaleBatchPnl.SetActive(false);
			this.BlackMarketBatchPnl.SetActive(false);

			this.ShowTradeBatchPnl();
		}
		else if (5 == index || 6 == index)
		{
			this.TradeBatchPnl.SetActive(false);
			this.SaleBatchPnl.SetActive(true);
			this.BlackMarketBatchPnl.SetActive(false);

			this.ShowSaleBatchPnl();
		}
		else if(7 == index)
		{
			this.TradeBatchPnl.SetActive(false);
			this.SaleBatchPnl.SetActive(false);
			this.BlackMarketBatchPnl.SetActive(true);

			this.ShowBlackMarketBatchPnl();
		}
	}

	public void ShowTradeBatchPnl()
	{
		if (null != TradeBatchPnl)
		{
			TradeBatchPnl.GetComponent<sdTradeBatchPnl>().SetInfo(this.m_uuDBID);
		}
	}

	public void ShowSaleBatchPnl()
	{
		if (null != SaleBatchPnl)
		{
			SaleBatchPnl.GetComponent<sdSaleBatchPnl>().SetInfo(this.m_uuDBID);
		}
	}

	public void ShowBlackMarketBatchPnl()
	{
		if (null != BlackMarketBatchPnl)
		{
			BlackMarketBatchPnl.GetComponent<sdBlackMarketBatchPnl>().SetInfo(this.m_uuDBID);
		}
	}

	/// <summary>
	/// Each confirm method forwards to its own child's component whether or not that child is the
	/// one currently shown.
	/// </summary>
	public void TradeConfirm()
	{
		if (null != TradeBatchPnl)
		{
			TradeBatchPnl.GetComponent<sdTradeBatchPnl>().TradeConfirm();
		}
	}

	public void SaleConfirm()
	{
		if (null != SaleBatchPnl)
		{
			SaleBatchPnl.GetComponent<sdSaleBatchPnl>().SaleConfirm();
		}
	}

	public void BlackMarketBiddingConfirm()
	{
		if (null != BlackMarketBatchPnl)
		{
			BlackMarketBatchPnl.GetComponent<sdBlackMarketBatchPnl>().BlackMarketBiddingConfirm();
		}
	}
}
