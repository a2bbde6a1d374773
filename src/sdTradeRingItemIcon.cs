/*
 * Handles clicks on a trade ring item icon in one of two ways, chosen by the names of its parent
 * objects. Under a trade, on-sale or black market entry, it requests the item's details by
 * database ID; for right-hand trade items it also makes that entry the window's only selection.
 * Under the batch tip panel, it requests details only for items whose icon type is PanelItem.
 */
using UnityEngine;

public class sdTradeRingItemIcon : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	
	}

    void OnClick()
    {
        if (gameObject.activeSelf == true && (transform.parent.name.Contains("TradeItem") == true || transform.parent.name.Contains("SalingItem") == true || transform.parent.name.Contains("BlackMarketItem") == true))
        {
            ulong id = transform.parent.GetComponent<sdTradeRingItem>().m_uuDBID;
            sdTradeRingMsg.Send_CS_MARKET_ITEM_DETAIL_REQ(id);

            sdTradeRingItem itemTmp = transform.parent.GetComponent<sdTradeRingItem>();
            // An m_uuDBID of ulong.MaxValue is never selected, although the detail request above
            // has already been sent for it.
            if (itemTmp != null && itemTmp.m_TradeMaterialType == TradeMaterialType.tradeRightItem && itemTmp.m_uuDBID != ulong.MaxValue)
            {
                if (Singleton<sdTradeRingMgr>.Instance.m_goWndRoot != null)
                {
                    sdTradeRingWnd tgWnd = Singleton<sdTradeRingMgr>.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
                    if (tgWnd != null)
                    {
                        // Clearing every right-hand entry first leaves this entry as the single
                        // highlighted one, and m_uuSelectDBID then records which one it is.
                        tgWnd.UnSelectAllRightTradeItemList();
                        tgWnd.m_uuSelectDBID = itemTmp.m_uuDBID;
                        itemTmp.SetSelect(true);
                    }
                }
            }
        }
        else
        {
            if (this.gameObject.name == "$item" && this.gameObject.transform.parent.name == "TradeBatchSmallTipPnl")
            {
                // The ID comes from the grandparent's sdTradeBatchPnl, because the icon's parent
                // here is the tip panel itself.
                ulong id = transform.parent.parent.GetComponent<sdTradeBatchPnl>().m_uuDBID;
                //need show item detail
                HeaderProto.SMarketItem smarketItemTmp = Singleton<sdTradeRingMgr>.Instance.GetTradeMarketItemByDBID(id);
                if (smarketItemTmp != null)
                {
                    PanelType iconType = Singleton<sdTradeRingMgr>.Instance.GetIconTypeByTID(smarketItemTmp.m_TID);
                    if (iconType == PanelType.PanelItem)
                    {
                        // The flag is lowered just before the request, and only for PanelItem
                        // icons; other icon types send nothing.
                        Singleton<sdTradeRingMgr>.Instance.bNeedCloseTradeRingTipWnd = false;
                        sdTradeRingMsg.Send_CS_MARKET_ITEM_DETAIL_REQ(id);
                    }
                }
            }
        }
	}


}
