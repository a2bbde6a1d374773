/*
 * Handles NGUI clicks for the trade window's buttons through one OnClick that dispatches on the
 * clicked GameObject's name, so one component can serve many buttons. Most branches look up the
 * sdTradeRingWnd on the manager's window root, or the sdTradeRingBatchTipPanel on the batch tip
 * root, and do nothing when either is missing. Tab buttons are debounced per tab. Buy and bidding
 * buttons run checks before opening the batch tip with index 3 or 7, and that tip's child panels
 * then run the final confirm.
 */
using System;
using UnityEngine;

public class sdTradeRingBtnClick : MonoBehaviour
{
	/// <summary>
	/// Last accepted click time for each tab, in unscaled seconds. Each tab is throttled
	/// separately, so clicking a different tab is never delayed.
	/// </summary>
	private float m_fLastTabTradeTimeClick = 0f;
	private float m_fLastTabSaleTimeClick = 0f;
	private float m_fLastTabBlackMarketTimeClick = 0f;
	private float m_fLastTabSalePersonTimeClick = 0f;
	private float m_fLastTabSalePetTimeClick = 0f;

	public sdTradeRingBtnClick()
		: base()
	{
	}

	/// <summary>
	/// Button names are matched exactly; btn_huishou and biddingBtn additionally require their
	/// parent's name to contain a given text.
	/// </summary>
	private void OnClick()
	{
		if (gameObject.name == "btnTradeRingWndClose")
		{
			if (sdTradeRingMgr.Instance.m_goWndRoot != null)
			{
				sdTradeRingWnd tradeRingWnd = sdTradeRingMgr.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
				if (tradeRingWnd != null)
				{
					tradeRingWnd.ClosePanel();
				}
			}
		}	
		else if (gameObject.name == "TabTrade")
		{
			// A click counts only if more than 0.5 s of unscaled time has passed since this tab's
			// last accepted click, and unscaled time keeps the throttle working while
			// Time.timeScale is 0. Example: clicks at 10.0 s and 10.3 s run once; a third click at
			// 10.6 s is 0.6 s after the accepted one and runs again.
			if (Time.unscaledTime - m_fLastTabTradeTimeClick > 0.5f)
			{
				m_fLastTabTradeTimeClick = Time.unscaledTime;

				if (sdTradeRingMgr.Instance.m_goWndRoot != null)
				{
					sdTradeRingWnd tradeRingWnd = sdTradeRingMgr.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
					if (tradeRingWnd != null)
					{
						// The tab UI is reset before RefreshUIPanel loads the tab: 1 for trade, 2
						// for sale and 3 for black market.
						tradeRingWnd.ResetTradeTabUIPanel();

						tradeRingWnd.RefreshUIPanel(1);
					}
				}
			}
		}
		else if (gameObject.name == "TabSale")	
		{
			if (Time.unscaledTime - m_fLastTabSaleTimeClick > 0.5f)
			{
				m_fLastTabSaleTimeClick = Time.unscaledTime;

				if (sdTradeRingMgr.Instance.m_goWndRoot != null)
				{
					sdTradeRingWnd tradeRingWnd = sdTradeRingMgr.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
					if (tradeRingWnd != null)
					{
						tradeRingWnd.ResetTradeTabUIPanel();

						tradeRingWnd.RefreshUIPanel(2);
					}
				}
			}
		}
		else if (gameObject.name == "TabBlackMarket")	
		{
			if (Time.unscaledTime - m_fLastTabBlackMarketTimeClick > 0.5f)
			{
				m_fLastTabBlackMarketTimeClick = Time.unscaledTime;

				if (sdTradeRingMgr.Instance.m_goWndRoot != null)
				{
					sdTradeRingWnd tradeRingWnd = sdTradeRingMgr.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
					if (tradeRingWnd != null)
					{
						tradeRingWnd.ResetTradeTabUIPanel();

						tradeRingWnd.RefreshUIPanel(3);
					}
				}
			}
		}
		else if (gameObject.name == "TabPerson")
		{
			if (Time.unscaledTime - m_fLastTabSalePersonTimeClick > 0.5f)
			{
				m_fLastTabSalePersonTimeClick = Time.unscaledTime;

				if (sdTradeRingMgr.Instance.m_goWndRoot != null)
				{
					sdTradeRingWnd tradeRingWnd = sdTradeRingMgr.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
					if (tradeRingWnd != null)
					{
						// The person and pet tabs only refresh the right bag panel (1 and 2
						// respectively) without resetting the tab UI.
						tradeRingWnd.RefreshRightBagPanel(1);
					}
				}
			}
		}
		else if (gameObject.name == "TabPet")
		{
			if (Time.unscaledTime - m_fLastTabSalePetTimeClick > 0.5f)
			{
				m_fLastTabSalePetTimeClick = Time.unscaledTime;

				if (sdTradeRingMgr.Instance.m_goWndRoot != null)
				{
					sdTradeRingWnd tradeRingWnd = sdTradeRingMgr.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
					if (tradeRingWnd != null)
					{
						tradeRingWnd.RefreshRightBagPanel(2);
					}
				}
			}
		}
		else if (gameObject.name == "btn_search")
		{
			if (sdTradeRingMgr.Instance.m_goWndRoot != null)
			{
				sdTradeRingWnd tradeRingWnd = sdTradeRingMgr.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
				if (tradeRingWnd != null)
				{
					tradeRingWnd.SearchLeftItemByContent();
				}
			}
		}
		else if (gameObject.name == "btn_sort")
		{
			if (sdTradeRingMgr.Instance.m_goWndRoot != null)
			{
				sdTradeRingWnd tradeRingWnd = sdTradeRingMgr.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
				if (tradeRingWnd != null)
				{
					// The sort direction flips first and the sprite follows it: down shows jiage,
					// up shows jiage2. The selection is cleared before the list is re-sorted.
					tradeRingWnd.m_BSortDown = !(tradeRingWnd.m_BSortDown);

					tradeRingWnd.UnSelectAllRightTradeItemList();

					if (tradeRingWnd.m_BSortDown == true)
					{
						gameObject.transform.FindChild("name").GetComponent<UISprite>().spriteName = "jiage";
					}
					else
					{
						gameObject.transform.FindChild("name").GetComponent<UISprite>().spriteName = "jiage2";
					}
					tradeRingWnd.SortRightItemListByPrice();
				}
			}
		}
		else if (gameObject.name == "BuyTradeItemBtn")
		{
			if (sdTradeRingMgr.Instance.m_goWndRoot != null)
			{
				sdTradeRingWnd tradeRingWnd = sdTradeRingMgr.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
				if (tradeRingWnd != null)
				{
					// ulong.MaxValue means nothing is selected. An item that allows direct trade
					// goes straight to TradeConfirm. Otherwise, an item found in the selling list
					// is refused with a message, and anything else opens the batch tip with index
					// 3, the trade batch child.
					if (tradeRingWnd.m_uuSelectDBID != ulong.MaxValue)
					{
						if (sdTradeRingMgr.Instance.bCanDirectTradeItem(tradeRingWnd.m_uuSelectDBID) == true)
						{
							tradeRingWnd.TradeConfirm();
						}
						else
						{
							if (sdTradeRingMgr.Instance.IsItemInSellingList(tradeRingWnd.m_uuSelectDBID) == true)
							{
								sdUICharacter.Instance.ShowMsgLine("不能購買自己售賣的商品！", MSGCOLOR.Yellow);
								return;
							}

							sdTradeRingMgr.Instance.OpenTradeRingBatchTipPnl(null, 3, tradeRingWnd.m_uuSelectDBID);
						}
					}
					else
					{
						sdUICharacter.Instance.ShowMsgLine("請選擇要購買的商品！", MSGCOLOR.Yellow);
					}
				}
			}
		}
		else if (gameObject.name == "btn_Next")
		{
			if (sdTradeRingMgr.Instance.m_goWndRoot != null)
			{
				sdTradeRingWnd tradeRingWnd = sdTradeRingMgr.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
				if (tradeRingWnd != null)
				{
					// The page changes first, then every right-hand row is deselected so no
					// selection carries over to the new page.
					tradeRingWnd.NextPageRightItemList();
					tradeRingWnd.UnSelectAllRightTradeItemList();
				}
			}
		}
		else if (gameObject.name == "btn_Pre")
		{
			if (sdTradeRingMgr.Instance.m_goWndRoot != null)
			{
				sdTradeRingWnd tradeRingWnd = sdTradeRingMgr.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
				if (tradeRingWnd != null)
				{
					tradeRingWnd.PrePageRightItemList();
					tradeRingWnd.UnSelectAllRightTradeItemList();
				}
			}
		}
		else if (gameObject.name == "TradeBatchPnlClose" || gameObject.name == "SaleBatchPnlClose" || gameObject.name == "BlackMarketBatchPnlClose")
		{
			if (sdTradeRingMgr.Instance.m_TradeRingBatchTipRoot != null)
			{
				sdTradeRingBatchTipPanel tradeRingBatchTipPnl = sdTradeRingMgr.Instance.m_TradeRingBatchTipRoot.GetComponent<sdTradeRingBatchTipPanel>();
				if (tradeRingBatchTipPnl != null)
				{
					tradeRingBatchTipPnl.ClosePanel();
				}
			}
		}
		else if (gameObject.name == "TradeRingBatchPanel_bg_grey")
		{
			if (sdTradeRingMgr.Instance.m_TradeRingBatchTipRoot != null)
			{
				sdTradeRingBatchTipPanel tradeRingBatchTipPnl =
					sdTradeRingMgr.Instance.m_TradeRingBatchTipRoot.GetComponent<sdTradeRingBatchTipPanel>();
				if (null != tradeRingBatchTipPnl)
				{
					tradeRingBatchTipPnl.ClosePanel();
				}
			}
		}
		else if (gameObject.name == "TradeConfirmBtn")
		{
			if (sdTradeRingMgr.Instance.m_TradeRingBatchTipRoot != null)
			{
				sdTradeRingBatchTipPanel tradeRingBatchTipPnl = sdTradeRingMgr.Instance.m_TradeRingBatchTipRoot.GetComponent<sdTradeRingBatchTipPanel>();
				if (null != tradeRingBatchTipPnl)
				{
					tradeRingBatchTipPnl.TradeConfirm();
				}
			}
		}
		else if (gameObject.name == "SaleConfirmBtn")
		{
			if (sdTradeRingMgr.Instance.m_TradeRingBatchTipRoot != null)
			{
				sdTradeRingBatchTipPanel tradeRingBatchTipPnl = sdTradeRingMgr.Instance.m_TradeRingBatchTipRoot.GetComponent<sdTradeRingBatchTipPanel>();
				if (null != tradeRingBatchTipPnl)
				{
					tradeRingBatchTipPnl.SaleConfirm();
				}
			}
		}
		else if (gameObject.name == "btn_huishou")
		{
			// Only rows whose parent name contains SalingItem0 react, and the request carries just
			// that row's database ID.
			if (gameObject.transform.parent.name.Contains("SalingItem0") == true)
			{
				sdTradeRingItem tradeRingItem = gameObject.transform.parent.GetComponent<sdTradeRingItem>();
				if (null != tradeRingItem)
				{
					sdTradeRingMsg.Send_CS_MARKET_GET_OUTDATE_ITEM_REQ(tradeRingItem.m_uuDBID);
				}
			}
		}
		else if (gameObject.name == "biddingBtn")
		{
			if (gameObject.transform.parent.name.Contains("BlackMarketItem0") == true)
			{
				sdTradeRingItem tradeRingItem = gameObject.transform.parent.GetComponent<sdTradeRingItem>();
				if (null != tradeRingItem)
				{
					// Bidding opens the batch tip with index 7 only for black-market items and
					// only while IsBlackMarketInOpenTime is true; otherwise a message is shown and
					// nothing opens.
					if (tradeRingItem.m_TradeMaterialType == TradeMaterialType.blackMTItem)
					{
						bool bOpen = sdTradeRingMgr.Instance.IsBlackMarketInOpenTime();
						if (true == bOpen)
						{
							sdTradeRingMgr.Instance.OpenTradeRingBatchTipPnl(null, 7, tradeRingItem.m_uuDBID);
						}
						else
						{
							sdUICharacter.Instance.ShowMsgLine("本輪黑市已結束！", MSGCOLOR.Yellow);
							return;
						}
					}
				}
			}
		}
		else if (gameObject.name == "BlackMarketBiddingBtn")
		{
			if (sdTradeRingMgr.Instance.m_TradeRingBatchTipRoot != null)
			{
				sdTradeRingBatchTipPanel tradeRingBatchTipPnl = sdTradeRingMgr.Instance.m_TradeRingBatchTipRoot.GetComponent<sdTradeRingBatchTipPanel>();
				if (null != tradeRingBatchTipPnl)
				{
					// Open time is checked again at confirm, so no bid is forwarded once the round
					// has ended after the tip was opened.
					bool bOpen = sdTradeRingMgr.Instance.IsBlackMarketInOpenTime();
					if (true == bOpen)
					{
						tradeRingBatchTipPnl.BlackMarketBiddingConfirm();
					}
					else
					{
						sdUICharacter.Instance.ShowMsgLine("本輪黑市已結束！", MSGCOLOR.Yellow);
						return;
					}
				}
			}
		}
		else if (gameObject.name == "btn_LevelFilter" || gameObject.name == "LevelInfoPop_bg_grey")
		{
			if (sdTradeRingMgr.Instance.m_goWndRoot != null)
			{
				sdTradeRingWnd tradeRingWnd = sdTradeRingMgr.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
				if (tradeRingWnd != null)
				{
					// The level filter button and its backdrop toggle the same flag, so tapping
					// the backdrop while the popup is open closes it.
					tradeRingWnd.m_BNeedLevelFilter = !(tradeRingWnd.m_BNeedLevelFilter);

					tradeRingWnd.ShowLevelFilterInfoPopPnl(tradeRingWnd.m_BNeedLevelFilter);
				}
			}
		}
		else if (gameObject.name == "BagClassInfoPop_bg_grey")
		{
			if (sdTradeRingMgr.Instance.m_goWndRoot != null)
			{
				sdTradeRingWnd tradeRingWnd = sdTradeRingMgr.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
				if (tradeRingWnd != null)
				{
					// Tapping the class backdrop closes both class popups.
					tradeRingWnd.m_BNeedBigClassFilter = false;
					tradeRingWnd.m_BNeedSmallClassFilter = false;

					tradeRingWnd.ShowBagBigClassFilterInfoPopPnl(tradeRingWnd.m_BNeedBigClassFilter);
					tradeRingWnd.ShowBagSmallClassFilterInfoPopPnl(tradeRingWnd.m_BNeedSmallClassFilter);
				}
			}
		}
		else if (gameObject.name == "btn_BigClassFilter")
		{
			if (sdTradeRingMgr.Instance.m_goWndRoot != null)
			{
				sdTradeRingWnd tradeRingWnd = sdTradeRingMgr.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
				if (tradeRingWnd != null)
				{
					// The big-class and small-class popups are exclusive: opening either one
					// forces the other's flag to false.
					tradeRingWnd.m_BNeedBigClassFilter = !(tradeRingWnd.m_BNeedBigClassFilter);
					tradeRingWnd.m_BNeedSmallClassFilter = false;

					tradeRingWnd.ShowBagBigClassFilterInfoPopPnl(tradeRingWnd.m_BNeedBigClassFilter);
					tradeRingWnd.ShowBagSmallClassFilterInfoPopPnl(tradeRingWnd.m_BNeedSmallClassFilter);
				}
			}
		}
		else if (gameObject.name == "btn_SmallClassFilter")
		{
			if (sdTradeRingMgr.Instance.m_goWndRoot != null)
			{
				sdTradeRingWnd tradeRingWnd = sdTradeRingMgr.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
				if (tradeRingWnd != null)
				{
					tradeRingWnd.m_BNeedBigClassFilter = false;
					tradeRingWnd.m_BNeedSmallClassFilter = !(tradeRingWnd.m_BNeedSmallClassFilter);
					
					tradeRingWnd.ShowBagSmallClassFilterInfoPopPnl(tradeRingWnd.m_BNeedSmallClassFilter);
					tradeRingWnd.ShowBagBigClassFilterInfoPopPnl(tradeRingWnd.m_BNeedBigClassFilter);

					sdTradeRingBagClassFilterPnl bagClassFilterPnl = tradeRingWnd.m_BagClassFilterPnl.GetComponent<sdTradeRingBagClassFilterPnl>();
					if (null != bagClassFilterPnl)
					{
						// The small-class list's scroll view returns to its start position on
						// every click of this button.
						bagClassFilterPnl.m_SmallClassItemPopPnl.GetComponent<UIScrollView>().ResetPosition();
					}
					
				}
			}
		}
		else if (gameObject.name == "btnTradeRingDesc")
		{
			if (sdTradeRingMgr.Instance.m_goWndRoot != null)
			{
				// The help panel opens only while the trade window root exists; closing it
				// requires the help root to exist.
				sdTradeRingMgr.Instance.OpenTradeRingBatchDescPnl(null);	
			}
		}
		else if (gameObject.name == "btnTradeRingDescClose")
		{
			if (sdTradeRingMgr.Instance.m_TradeRingBatchDescRoot != null)
			{
				sdTradeRingMgr.Instance.CloseTradeRingBatchDescPnl();
			}
		}
	}
}
