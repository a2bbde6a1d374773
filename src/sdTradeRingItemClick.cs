/*
 * Handles clicks on trading list entries by matching the clicked object's name against fixed
 * substrings and taking the first match. It acts only when the sdTradeRingItem on the object has
 * the expected m_TradeMaterialType and, in most branches, a key other than UInt64.MaxValue.
 * Big-class and small-class clicks update class ids on sdTradeRingMgr, clear selections in
 * sdTradeRingWnd and send market requests. The other branches record a selection, open a tip
 * panel, or request lot details.
 */
using System;
using UnityEngine;

public class sdTradeRingItemClick : MonoBehaviour
{
	void OnClick()
	{
		if(gameObject.name.Contains("bigSelectitem"))
		{
			sdTradeRingItem ringItem = gameObject.GetComponent<sdTradeRingItem>();
			if (ringItem != null && ringItem.m_TradeMaterialType == TradeMaterialType.bigTypeItem) 
			{
				if(sdTradeRingMgr.Instance.m_goWndRoot != null)
				{
					sdTradeRingWnd tradeRingWnd = sdTradeRingMgr.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
					if(tradeRingWnd!= null)
					{
						// Both lists are cleared before this entry is selected, so afterwards only
						// this big class is highlighted and no trade item is.
						tradeRingWnd.UnSelectAllLeftBigItemList();//所有大类Item置为未选中状态
						tradeRingWnd.UnSelectAllRightTradeItemList();//所有可交易Item置为未选中状态
						ringItem.SetSelect(true);
						// Must be set before the small-type panel is refreshed, since small
						// entries are looked up within this big class.
						sdTradeRingMgr.Instance.m_bigClassId = (int)ringItem.m_uuDBID;

						tradeRingWnd.RefreshTradeRightSmallTypePnl((int)(ringItem.m_uuDBID));

						//请求大类下的在售道具数
						sdTradeRingMsg.Send_CS_MARKET_ITEM_COUNT_REQ((int)ringItem.m_uuDBID);
					}
				}
			}
		}
		else if(gameObject.name.Contains("TradeSmallItem"))
		{
			sdTradeRingItem ringItem = gameObject.GetComponent<sdTradeRingItem>();
			if (ringItem != null && ringItem.m_TradeMaterialType == TradeMaterialType.smallTypeItem) 
			{
				// The small entry's key, parsed from the class key string, becomes the current
				// class for the item info request.
				sdTradeRingMgr.Instance.m_CurClassId = (int)ringItem.m_uuDBID;
				sdTradeRingMsg.Send_CS_MARKET_ITEM_INFO_REQ((int)ringItem.m_uuDBID);

				//取消选中在售的选择状态 ble 如果有
				if(sdTradeRingMgr.Instance.m_goWndRoot != null)
				{
					sdTradeRingWnd tradeRingWnd = sdTradeRingMgr.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
					if(tradeRingWnd!= null)
					{
						tradeRingWnd.UnSelectAllRightTradeItemList();//所有可交易Item置为未选中状态
					}
				}
			}
		}
		else if(gameObject.name.Contains("TradeItem")) //交易库区域的item
		{
			sdTradeRingItem ringItem = gameObject.GetComponent<sdTradeRingItem>();
			if (ringItem != null && ringItem.m_TradeMaterialType ==TradeMaterialType.tradeRightItem && ringItem.m_uuDBID != UInt64.MaxValue) 
			{
				if(sdTradeRingMgr.Instance.m_goWndRoot != null)
				{
					sdTradeRingWnd tradeRingWnd = sdTradeRingMgr.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
					if(tradeRingWnd!= null)
					{
						tradeRingWnd.UnSelectAllRightTradeItemList();
						tradeRingWnd.m_uuSelectDBID = ringItem.m_uuDBID;
						ringItem.SetSelect(true);
					}
				}
			}
		}
		else if(gameObject.name.Contains("SalingItem"))
		{
			sdTradeRingItem ringItem = gameObject.GetComponent<sdTradeRingItem>();
			if (ringItem != null && ringItem.m_TradeMaterialType ==TradeMaterialType.saleLeftItem && ringItem.m_uuDBID != UInt64.MaxValue) 
			{
				// The tip panel is opened with a fixed mode 4 and the saling row's UID.
				sdTradeRingMgr.Instance.OpenTradeRingBatchTipPnl(null,4,ringItem.m_uuDBID);
			}
		}
		else if(gameObject.name.Contains("SaledItem"))
		{
			sdTradeRingItem ringItem = gameObject.GetComponent<sdTradeRingItem>();
			if (ringItem != null && ringItem.m_uuDBID != UInt64.MaxValue ) 
			{
				// Here the entry's list type is passed as the panel mode.
				sdTradeRingMgr.Instance.OpenTradeRingBatchTipPnl(null,(int)ringItem.m_TradeMaterialType,ringItem.m_uuDBID);
			}
		}
		else if(gameObject.name.Contains("BlackMarketItem"))
		{
			sdTradeRingItem ringItem = gameObject.GetComponent<sdTradeRingItem>();
			if (ringItem != null && ringItem.m_TradeMaterialType == TradeMaterialType.blackMTItem && ringItem.m_uuDBID != UInt64.MaxValue) 
			{
                sdTradeRingMsg.Send_CS_MARKET_ITEM_DETAIL_REQ(ringItem.m_uuDBID);
			}
		}
	}
}
