/*
 * Handles the client side of the trade market and black market network messages. init registers
 * one handler per server acknowledgement with SDNetGlobal. Each Send_ method fills a CliProto
 * request and sends it, and the msg_ handlers cast the reply, write its payload into fields of the
 * sdTradeRingMgr singleton and, when the window root carries an sdTradeRingWnd, refresh the
 * matching panel. Several handlers send follow-up requests, such as item info for the current
 * class and counts for the current big class, so the shown lists catch up with the server after a
 * sale, purchase, retrieval or bid. The static m_TID carries a template ID from the retrieval
 * request to its acknowledgement, and three IComparer classes at the end sort bag items and market
 * items.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 交易系统消息处理类
/// </summary>
public class sdTradeRingMsg : UnityEngine.Object
{
    //====================== function begin ======================
    //-------------------------------------------
    // 注册消息
    //-------------------------------------------
    static int m_TID = 0;
    /// <summary>
    /// Maps eleven acknowledgement message IDs to the private handlers below and returns true
    /// without any failure path; it has to run before the matching requests are sent so their
    /// replies reach these handlers.
    /// </summary>
    public static bool init()
    {
        SDGlobal.Log("sdTradeRingMsg.init");

        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GET_ACTIVITY_STATUS_ACK, msg_SC_GET_ACTIVITY_STATUS_ACK);

        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_MARKET_ITEM_INFO_ACK, msg_SC_MARKET_ITEM_INFO_ACK);
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_MARKET_ITEM_SELL_ACK, msg_SC_MARKET_ITEM_SELL_ACK);
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_MARKET_GET_OUTDATE_ITEM_ACK, msg_SC_MARKET_GET_OUTDATE_ITEM_ACK);

        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_MARKET_ITEM_BUY_ACK, msg_SC_MARKET_ITEM_BUY_ACK);
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_MARKET_ITEM_SELL_INFO_ACK, msg_SC_MARKET_ITEM_SELL_INFO_ACK);
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_MARKET_ITEM_DETAIL_ACK, msg_SC_MARKET_ITEM_DETAIL_ACK);

        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_BLACK_MARKET_ITEM_INFO_ACK, msg_SC_BLACK_MARKET_ITEM_INFO_ACK);
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_BLACK_MARKET_BIDDING_ACK, msg_SC_BLACK_MARKET_BIDDING_ACK);

        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_MARKET_ITEM_COUNT_ACK, msg_SC_MARKET_ITEM_COUNT_ACK);
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_MARKET_TIME_ACK, msg_SC_MARKET_TIME_ACK);

        return true;
    }
    //---------------------------
    // 开关状态
    //---------------------------
    public static void Send_CS_GET_ACTIVITY_STATUS_REQ(int type)
    {
        // The type sent here is echoed back in the acknowledgement, where only TradeSection and
        // BlackMarket are acted on.
        CliProto.CS_GET_ACTIVITY_STATUS_REQ req = new CliProto.CS_GET_ACTIVITY_STATUS_REQ();

        req.m_Type = type;
        SDNetGlobal.SendMessage(req);
    }
    static private void msg_SC_GET_ACTIVITY_STATUS_ACK(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_GET_ACTIVITY_STATUS_ACK ackMsg = msg as CliProto.SC_GET_ACTIVITY_STATUS_ACK;
        // Any m_Type other than the two scene entry types is ignored, and any m_Control other than
        // 1 is treated as closed.
        if (ackMsg.m_Type == (int)SceneEntryType.TradeSection)
        {
            if (ackMsg.m_Control == 1)
            {
                Singleton<sdTradeRingMgr>.Instance.OpenPanel();
            }
            else
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("交易行暫未開啟！", MSGCOLOR.Yellow);
            }
        }
        else if (ackMsg.m_Type == (int)SceneEntryType.BlackMarket)
        {
            if (ackMsg.m_Control == 1)
            {
				// Marks the black market open before requesting both its end time and its item
				// list; the replies to those requests refresh the window.
				Singleton<sdTradeRingMgr>.Instance.bBlackMarketValid = true;
				Send_CS_MARKET_TIME_REQ();
				Send_CS_BLACK_MARKET_ITEM_INFO_REQ();
            }
            else
            {
                // The item list is still requested while closed, so the black market panel is
                // rebuilt from whatever the server returns rather than left showing old entries.
                Singleton<sdTradeRingMgr>.Instance.bBlackMarketValid = false;
				Send_CS_BLACK_MARKET_ITEM_INFO_REQ();

                sdTradeRingWnd wnd = Singleton<sdTradeRingMgr>.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
                if (wnd != null)
                {
                    wnd.RefreshBlackMarketFinishTime();
                }
            }

        }
    }
    //---------------------------
    // 商品信息
    //---------------------------
    public static void Send_CS_MARKET_ITEM_INFO_REQ(int typeClass)
    {
        CliProto.CS_MARKET_ITEM_INFO_REQ req = new CliProto.CS_MARKET_ITEM_INFO_REQ();

        // typeClass is the class whose listings are wanted; the reply replaces the whole
        // m_TradeItemsInfo rather than merging into it.
        req.m_Req.m_Class = typeClass;
        SDNetGlobal.SendMessage(req);
    }
    static private void msg_SC_MARKET_ITEM_INFO_ACK(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_MARKET_ITEM_INFO_ACK ackMsg = msg as CliProto.SC_MARKET_ITEM_INFO_ACK;
        // The data is stored before the window check, so it is kept even while no window exists
        // and can be shown on a later refresh.
        Singleton<sdTradeRingMgr>.Instance.m_TradeItemsInfo = ackMsg.m_Info;

        if (Singleton<sdTradeRingMgr>.Instance.m_goWndRoot != null)
        {
            sdTradeRingWnd wnd = Singleton<sdTradeRingMgr>.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
            if (wnd != null)
            {
                // Rebuilds the right-hand list from the new data and then clears any selection in
                // it.
                wnd.RefreshRightItemListBySelect();
				wnd.UnSelectAllRightTradeItemList();
            }
        }
    }
    //---------------------------
    // 上架商品
    //---------------------------
    public static void Send_CSID_CS_MARKET_ITEM_SELL_REQ(ulong uuDBID, int price, int type, int count)
    {
        // uuDBID identifies the bag item to list, with price, price type and count passed through
        // unchanged.
        CliProto.CS_MARKET_ITEM_SELL_REQ req = new CliProto.CS_MARKET_ITEM_SELL_REQ();
        req.m_UID = uuDBID;
        req.m_Price = price;
        req.m_PType = type;
        req.m_Count = count;
        SDNetGlobal.SendMessage(req);
    }
    static private void msg_SC_MARKET_ITEM_SELL_ACK(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_MARKET_ITEM_SELL_ACK ackMsg = msg as CliProto.SC_MARKET_ITEM_SELL_ACK;
        // A result of 0 is success; any other value only shows the failure line and changes no
        // stored data.
        if (ackMsg.m_Result == 0)
        {
            if (Singleton<sdTradeRingMgr>.Instance.m_goWndRoot != null)
            {
                sdTradeRingWnd wnd = Singleton<sdTradeRingMgr>.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
                if (wnd != null )
                {
                    // The new sale list is stored only when the window component is found, so
                    // without a window m_SalingItemsInfo keeps its old contents.
                    Singleton<sdTradeRingMgr>.Instance.m_SalingItemsInfo = ackMsg.m_Info;
                    wnd.RefreshSaleUIPanel();
                }

                #region
                // The batch tip panel is closed, the success line shown and the follow-up requests
                // sent only while that panel is active; a sale confirmed without it refreshes the
                // sale panel alone.
                if (Singleton<sdTradeRingMgr>.Instance.m_TradeRingBatchTipRoot != null && Singleton<sdTradeRingMgr>.Instance.m_TradeRingBatchTipRoot.activeSelf)
                {
                    sdTradeRingBatchTipPanel tradeRingBatchTipPnl = Singleton<sdTradeRingMgr>.Instance.m_TradeRingBatchTipRoot.GetComponent<sdTradeRingBatchTipPanel>();
                    if (tradeRingBatchTipPnl)
                    {    
                        tradeRingBatchTipPnl.ClosePanel();
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("寄賣商品成功！", MSGCOLOR.Yellow);

                        #region
                        if (tradeRingBatchTipPnl.SaleBatchPnl)
                        {
                            // Reads the sold item's template ID from the sale batch panel and
                            // looks up its trade-ring config entry to find the class it is listed
                            // under.
                            int itemTID = tradeRingBatchTipPnl.SaleBatchPnl.GetComponent<sdSaleBatchPnl>().m_TID;
                            TradeRingItem tradeItem = sdConfDataMgr.Instance().GetTradeRingItemByID(itemTID);
                            // The listing request is sent only when the sold item's class is the
                            // one being viewed, so the visible list is not swapped for a different
                            // class.
                            if (Singleton<sdTradeRingMgr>.Instance.m_CurClassId == tradeItem.iClass)
                            {
                                Send_CS_MARKET_ITEM_INFO_REQ(tradeItem.iClass);
                            }
                        }
                        #endregion

                        // Counts are refreshed for the current big class whatever class the sold
                        // item belongs to.
                        Send_CS_MARKET_ITEM_COUNT_REQ(Singleton<sdTradeRingMgr>.Instance.m_bigClassId);
                    }
                }
                #endregion
            }
        }
        else
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("寄賣商品失敗！", MSGCOLOR.Yellow);
        }
    }
    //---------------------------
    // 购买商品
    //---------------------------
    public static void Send_CS_MARKET_ITEM_BUY_REQ(ulong uuDBID, int price, int type, int count, int TID)
    {
        CliProto.CS_MARKET_ITEM_BUY_REQ req = new CliProto.CS_MARKET_ITEM_BUY_REQ();
        req.m_UID = uuDBID;
        req.m_Price = price;
        req.m_PType = type;
        req.m_Count = count;
        req.m_TID = TID;
        SDNetGlobal.SendMessage(req);
    }
    static private void msg_SC_MARKET_ITEM_BUY_ACK(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_MARKET_ITEM_BUY_ACK ackMsg = msg as CliProto.SC_MARKET_ITEM_BUY_ACK;

        #region
        // The batch tip panel is closed before the result is checked, so it closes on failure as
        // well as success.
        if (Singleton<sdTradeRingMgr>.Instance.m_TradeRingBatchTipRoot != null && Singleton<sdTradeRingMgr>.Instance.m_TradeRingBatchTipRoot.activeSelf)
        {
            sdTradeRingBatchTipPanel tradeRingBatchTipPnl = Singleton<sdTradeRingMgr>.Instance.m_TradeRingBatchTipRoot.GetComponent<sdTradeRingBatchTipPanel>();
            if (tradeRingBatchTipPnl != null)
            {
                tradeRingBatchTipPnl.ClosePanel();
            }
        }
        #endregion

        if (ackMsg.m_Result == 0)
        {
            #region
            #region //拍卖行购买成功后，弹出一条购买成功提示
            GetItemTips.ItemInfo[] NewItemAry = new GetItemTips.ItemInfo[1];
            // Builds a one-entry tip from the bought item's template ID and count.
            NewItemAry[0] = new GetItemTips.ItemInfo(ackMsg.m_Info.m_TID, ackMsg.m_Info.m_Info.m_CT , ulong.MaxValue);
            Singleton<GetItemTips>.Instance.Init("購買成功：", NewItemAry, 1, 0.3f, null, 0, 0, 0);
            Singleton<GetItemTips>.Instance.OpenPanel(false);
            #endregion
            #endregion
        }
        else
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("購買該商品失敗！", MSGCOLOR.Yellow);
        }
        // On both success and failure the current class list and big class counts are requested
        // again, so the shown prices and stock match the server.
        Send_CS_MARKET_ITEM_INFO_REQ(Singleton<sdTradeRingMgr>.Instance.m_CurClassId);
        Send_CS_MARKET_ITEM_COUNT_REQ(Singleton<sdTradeRingMgr>.Instance.m_bigClassId);
    }
    //---------------------------
    // 取回物品
    //---------------------------
    public static void Send_CS_MARKET_GET_OUTDATE_ITEM_REQ(ulong uuDBID)
    {
        CliProto.CS_MARKET_GET_OUTDATE_ITEM_REQ req = new CliProto.CS_MARKET_GET_OUTDATE_ITEM_REQ();
        req.m_UID = uuDBID;
        SDNetGlobal.SendMessage(req);
		// The template ID is looked up in the local sale list by DB ID so the acknowledgement can
		// tell which class list may need reloading.
		m_TID = Singleton<sdTradeRingMgr>.Instance.GetSaleMarketItemByDBID(uuDBID).m_TID;
    }

    //增加物品到背包
    static private void msg_SC_MARKET_GET_OUTDATE_ITEM_ACK(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_MARKET_GET_OUTDATE_ITEM_ACK ackMsg = msg as CliProto.SC_MARKET_GET_OUTDATE_ITEM_ACK;
        // On success the sale panel and the bag panel of the current tab are rebuilt; the message
        // line is shown only when the window component exists.
        if (ackMsg.m_Result == 0)
        {
            if (Singleton<sdTradeRingMgr>.Instance.m_goWndRoot != null)
            {
                sdTradeRingWnd wnd = Singleton<sdTradeRingMgr>.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
                if (wnd != null)
                {
                    wnd.RefreshSaleUIPanel();
                    wnd.RefreshRightBagPanel((int)wnd.m_TabChildIndex);
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("回收物品成功！", MSGCOLOR.Yellow);
                }

				// m_TID is whatever the last retrieval request stored; tradeItem is null-checked
				// because that ID may have no trade-ring config entry.
				TradeRingItem tradeItem = sdConfDataMgr.Instance().GetTradeRingItemByID(m_TID);
                if (tradeItem != null && Singleton<sdTradeRingMgr>.Instance.m_CurClassId == tradeItem.iClass)
                {
                    Send_CS_MARKET_ITEM_INFO_REQ(tradeItem.iClass);
                }
                // Counts are reloaded for the current big class on every successful retrieval
                // while the window root exists.
                Send_CS_MARKET_ITEM_COUNT_REQ(Singleton<sdTradeRingMgr>.Instance.m_bigClassId);
            }
        }
        else
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("回收物品失敗！", MSGCOLOR.Yellow);
            //請求上架信息，解決服務器已經回收，客戶端還保留的現象
            Send_CS_MARKET_ITEM_SELL_INFO_REQ();
        }
    }
    //---------------------------
    // 上架商品信息
    //---------------------------
    public static void Send_CS_MARKET_ITEM_SELL_INFO_REQ()
    {
        CliProto.CS_MARKET_ITEM_SELL_INFO_REQ req = new CliProto.CS_MARKET_ITEM_SELL_INFO_REQ();
        SDNetGlobal.SendMessage(req);
    }
    static private void msg_SC_MARKET_ITEM_SELL_INFO_ACK(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_MARKET_ITEM_SELL_INFO_ACK ackMsg = msg as CliProto.SC_MARKET_ITEM_SELL_INFO_ACK;
        // Unlike the sale acknowledgement, the sale list is replaced here even when no window is
        // open.
        Singleton<sdTradeRingMgr>.Instance.m_SalingItemsInfo = ackMsg.m_Info;
        if (Singleton<sdTradeRingMgr>.Instance.m_goWndRoot != null)
        {
            sdTradeRingWnd wnd = Singleton<sdTradeRingMgr>.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
            if (wnd != null)
            {
                wnd.RefreshSaleUIPanel();
            }
        }
    }

    //---------------------------
    // 商品详细
    //---------------------------
    public static void Send_CS_MARKET_ITEM_DETAIL_REQ(ulong UID)
    {
        // UID is a market item's DB ID; the reply's m_Type decides whether a plain tip or the
        // black market batch panel is shown.
        CliProto.CS_MARKET_ITEM_DETAIL_REQ req = new CliProto.CS_MARKET_ITEM_DETAIL_REQ();
        req.m_UID = UID;
        SDNetGlobal.SendMessage(req);
    }
    static private void msg_SC_MARKET_ITEM_DETAIL_ACK(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_MARKET_ITEM_DETAIL_ACK ackMsg = msg as CliProto.SC_MARKET_ITEM_DETAIL_ACK;
        // The detail is stored before branching, and an m_Type other than 0 or 1 only stores it.
        Singleton<sdTradeRingMgr>.Instance.m_TradeRingItemDetailInfo = ackMsg.m_Info;

        if (ackMsg.m_Info.m_Type == 1)
        {
            Singleton<sdTradeRingMgr>.Instance.ShowTradeRingItemTips();
            Singleton<sdTradeRingMgr>.Instance.RefreshTipWnd();
        }
        else if (ackMsg.m_Info.m_Type == 0)
        {
            #region
            if (Singleton<sdTradeRingMgr>.Instance.m_TradeRingBatchTipRoot != null)
            {
                sdTradeRingBatchTipPanel tradeRingBatchTipPnl = Singleton<sdTradeRingMgr>.Instance.m_TradeRingBatchTipRoot.GetComponent<sdTradeRingBatchTipPanel>();
                // When the black market batch panel is visible, the detail updates that black
                // market item and the batch panel is reopened for the same UID; otherwise the
                // usual item tip is shown.
                if (tradeRingBatchTipPnl.BlackMarketBatchPnl.activeInHierarchy == true)
                {
                    Singleton<sdTradeRingMgr>.Instance.RefreshBlackMarketItemByDBIDFromDetailInfo(Singleton<sdTradeRingMgr>.Instance.m_TradeRingItemDetailInfo.m_UID);
                    Singleton<sdTradeRingMgr>.Instance.OpenTradeRingBatchTipPnl(null, 7, Singleton<sdTradeRingMgr>.Instance.m_TradeRingItemDetailInfo.m_UID);
                }
                else
                {
                    Singleton<sdTradeRingMgr>.Instance.ShowTradeRingItemTips();
                    Singleton<sdTradeRingMgr>.Instance.RefreshTipWnd();
                }
            }
            else
            {
                Singleton<sdTradeRingMgr>.Instance.ShowTradeRingItemTips();
                Singleton<sdTradeRingMgr>.Instance.RefreshTipWnd();
            }
            #endregion
        }
    }
    //---------------------------
    //显示截至日期
    //---------------------------
    public static void Send_CS_MARKET_TIME_REQ()
    {
        CliProto.CS_MARKET_TIME_REQ req = new CliProto.CS_MARKET_TIME_REQ();
        SDNetGlobal.SendMessage(req);
    }
    static private void msg_SC_MARKET_TIME_ACK(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_MARKET_TIME_ACK ackMsg = msg as CliProto.SC_MARKET_TIME_ACK;
        // The end time is always stored, but the window display is refreshed only for m_Type 0.
        Singleton<sdTradeRingMgr>.Instance.BlackMarketFinishTime = ackMsg.m_TM;
        if (Singleton<sdTradeRingMgr>.Instance.m_goWndRoot != null)
        {
            sdTradeRingWnd wnd = Singleton<sdTradeRingMgr>.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
            if (wnd != null && ackMsg.m_Type == 0)
            {
                wnd.RefreshBlackMarketFinishTime();
            }
        }
    }
    //---------------------------
    // 黑市商品信息
    //---------------------------
    public static void Send_CS_BLACK_MARKET_ITEM_INFO_REQ()
    {
        CliProto.CS_BLACK_MARKET_ITEM_INFO_REQ req = new CliProto.CS_BLACK_MARKET_ITEM_INFO_REQ();
        SDNetGlobal.SendMessage(req);
    }
    static private void msg_SC_BLACK_MARKET_ITEM_INFO_ACK(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_BLACK_MARKET_ITEM_INFO_ACK ackMsg = msg as CliProto.SC_BLACK_MARKET_ITEM_INFO_ACK;
        // The black market list is replaced wholesale before any window refresh.
        Singleton<sdTradeRingMgr>.Instance.m_BlackMarketItemsInfo = ackMsg.m_Info;
        if (Singleton<sdTradeRingMgr>.Instance.m_goWndRoot != null)
        {
            sdTradeRingWnd wnd = Singleton<sdTradeRingMgr>.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
            if (wnd != null)
            {
                wnd.RefreshBlackMarketUIPanel();
            }
            // With an empty list the end time display is refreshed as well, so an emptied market
            // still shows its end time.
            if (wnd != null && ackMsg.m_Info.m_Count == 0)
            {
                wnd.RefreshBlackMarketFinishTime();
            }
        }
    }
    //---------------------------
    // 拍卖商品
    //---------------------------
    public static void Send_CS_BLACK_MARKET_BIDDING_REQ(ulong m_UID, int m_Price, int m_PType, int m_Count)
    {
        CliProto.CS_BLACK_MARKET_BIDDING_REQ req = new CliProto.CS_BLACK_MARKET_BIDDING_REQ();
        req.m_UID = m_UID;
        req.m_Price = m_Price;
        req.m_PType = m_PType;
        req.m_Count = m_Count;
        SDNetGlobal.SendMessage(req);
    }
    static private void msg_SC_BLACK_MARKET_BIDDING_ACK(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_BLACK_MARKET_BIDDING_ACK ackMsg = msg as CliProto.SC_BLACK_MARKET_BIDDING_ACK;

        // A result of 0 shows success and closes the batch tip panel; any other value keeps it
        // open and reloads details.
        if (ackMsg.m_Result == 0)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("競拍物品成功！", MSGCOLOR.Yellow);
			if (Singleton<sdTradeRingMgr>.Instance.m_TradeRingBatchTipRoot != null)
            {
                sdTradeRingBatchTipPanel tradeRingBatchTipPnl = Singleton<sdTradeRingMgr>.Instance.m_TradeRingBatchTipRoot.GetComponent<sdTradeRingBatchTipPanel>();
                if (tradeRingBatchTipPnl )
                {
                    tradeRingBatchTipPnl.ClosePanel();
                }
            }
        }
        else
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("競拍失敗,請重新競拍！", MSGCOLOR.Yellow);

			if (Singleton<sdTradeRingMgr>.Instance.m_TradeRingBatchTipRoot != null)
			{
				sdTradeRingBatchTipPanel tradeRingBatchTipPnl = Singleton<sdTradeRingMgr>.Instance.m_TradeRingBatchTipRoot.GetComponent<sdTradeRingBatchTipPanel>();
				// On failure the detail for the item held by the black market batch panel is
				// requested; its reply, through the m_Type 0 path of the detail handler, refreshes
				// that item and reopens the panel if it is still visible.
				if (tradeRingBatchTipPnl && tradeRingBatchTipPnl.BlackMarketBatchPnl )
				{
					sdBlackMarketBatchPnl blackMarketBatchPnl = tradeRingBatchTipPnl.BlackMarketBatchPnl.GetComponent<sdBlackMarketBatchPnl>();
					Send_CS_MARKET_ITEM_DETAIL_REQ(blackMarketBatchPnl.m_uuDBID);
				}
			}
        }
        // The black market list is reloaded after every bid reply, whatever the result.
        Send_CS_BLACK_MARKET_ITEM_INFO_REQ();
    }

    //---------------------------
    // 商品数量显示
    //---------------------------
    public static void Send_CS_MARKET_ITEM_COUNT_REQ(int bigClassID)
    {
        CliProto.CS_MARKET_ITEM_COUNT_REQ req = new CliProto.CS_MARKET_ITEM_COUNT_REQ();
        // One class ID is sent per small class configured under the big class; for a big class
        // with three small classes m_Classes has length 3, and an empty list sends a zero-length
        // array.
        List<int> smallClassIDList = sdConfDataMgr.Instance().FindSmallClassIDListByBigId(bigClassID);
        HeaderProto.SMarketItemCountReq reqCount = new HeaderProto.SMarketItemCountReq();
        reqCount.m_Count = smallClassIDList.Count;
        reqCount.m_Classes = new int[reqCount.m_Count];
        for (int i = 0; i < reqCount.m_Count; i++)
        {
            string TypeId = Singleton<sdTradeRingMgr>.Instance.GetItemClassType(bigClassID, smallClassIDList[i]);
            // Int32.Parse throws FormatException if the class type string is not a plain integer,
            // which aborts the request before it is sent.
            int _typeId = System.Int32.Parse(TypeId); //string转int
            reqCount.m_Classes[i] = _typeId;
        }
        req.m_Req = reqCount;
        SDNetGlobal.SendMessage(req);

    }
    static private void msg_SC_MARKET_ITEM_COUNT_ACK(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_MARKET_ITEM_COUNT_ACK ackMsg = msg as CliProto.SC_MARKET_ITEM_COUNT_ACK;
        // Stores the counts, then rebuilds the small class panel for the big class currently held
        // in m_bigClassId.
        Singleton<sdTradeRingMgr>.Instance.m_TradeItemCountInfo = ackMsg.m_Infos;
        if (Singleton<sdTradeRingMgr>.Instance.m_goWndRoot != null)
        {
            sdTradeRingWnd wnd = Singleton<sdTradeRingMgr>.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
            if (wnd != null)
            {
                wnd.RefreshTradeRightSmallTypePnl(Singleton<sdTradeRingMgr>.Instance.m_bigClassId);
            }
        }
    }


}


/// <summary>
/// Orders sdGameItem bag entries by big class sort ID ascending, then small class ID ascending,
/// quality descending, equip position ascending, and upgrade level, level and score all descending;
/// two items of the same classes with qualities 3 and 5 put the quality 5 item first.
/// </summary>
public class TradeSaledBagSort : System.Collections.IComparer
{
    /// <summary>
    /// Both arguments must be sdGameItem, since the as-casts give null otherwise and templateID is
    /// read without a check; if either template has no item config the pair compares as equal.
    /// </summary>
    public int Compare(System.Object item1, System.Object item2)
    {
        sdGameItem newEquip = item1 as sdGameItem;
        sdGameItem oldEquip = item2 as sdGameItem;
        sdItemProperty itemProperty1 = null;
        itemProperty1 = sdConfDataMgr.Instance().GetItemById(newEquip.templateID);
        sdItemProperty itemProperty2 = null;
        itemProperty2 = sdConfDataMgr.Instance().GetItemById(oldEquip.templateID);

        if (itemProperty1 != null && itemProperty2 != null)
        {
            //物品大分类
            int toType = Singleton<sdTradeRingMgr>.Instance.GetItemBigClassSortIDByItemTID(newEquip.templateID);
            int toTypeOld = Singleton<sdTradeRingMgr>.Instance.GetItemBigClassSortIDByItemTID(oldEquip.templateID);
            //物品小分类
            int toSmallType = Singleton<sdTradeRingMgr>.Instance.GetItemSmallClassIDByItemTID(newEquip.templateID);
            int toSmallTypeOld = Singleton<sdTradeRingMgr>.Instance.GetItemSmallClassIDByItemTID(oldEquip.templateID);

            if (toTypeOld < toType)
                return 1;

            if (toTypeOld > toType)
                return -1;


            if (toSmallTypeOld < toSmallType)
                return 1;

            if (toSmallTypeOld > toSmallType)
                return -1;


            if (itemProperty2.Quility > itemProperty1.Quility)
                return 1;

            if (itemProperty2.Quility < itemProperty1.Quility)
                return -1;

            if ((int)oldEquip.equipPos < (int)newEquip.equipPos)
                return 1;
            if ((int)oldEquip.equipPos > (int)newEquip.equipPos)
                return -1;

            if (oldEquip.upLevel > newEquip.upLevel)
                return 1;

            if (oldEquip.upLevel < newEquip.upLevel)
                return -1;

            if (oldEquip.level > newEquip.level)
                return 1;

            if (oldEquip.level < newEquip.level)
                return -1;

            if (oldEquip.score > newEquip.score)
                return 1;

            if (oldEquip.score < newEquip.score)
                return -1;


            return 0;
        }
        else
            return 0;
        
    }
}
      

//=================================
public class TradeRingItemPriceSortUp : System.Collections.IComparer
{
    /// <summary>
    /// Sorts market items by m_Price ascending, so prices 100 and 50 come out as 50 then 100; equal
    /// prices return 0 and keep no defined order. Both arguments must be SMarketItem, or the null
    /// from the as-cast throws on m_Price.
    /// </summary>
    public int Compare(System.Object item1, System.Object item2)
    {
        HeaderProto.SMarketItem newEquip = item1 as HeaderProto.SMarketItem;
        HeaderProto.SMarketItem oldEquip = item2 as HeaderProto.SMarketItem;

        if (newEquip.m_Price > oldEquip.m_Price)
            return 1;
        if (newEquip.m_Price < oldEquip.m_Price)
            return -1;

        return 0;
    }
}


public class TradeRingItemPriceSortDown : System.Collections.IComparer
{
    /// <summary>
    /// The mirror of the ascending comparer: old and new are swapped in each test, so prices 50 and
    /// 100 come out as 100 then 50, and both arguments must likewise be SMarketItem.
    /// </summary>
    public int Compare(System.Object item1, System.Object item2)
    {
        HeaderProto.SMarketItem newEquip = item1 as HeaderProto.SMarketItem;
        HeaderProto.SMarketItem oldEquip = item2 as HeaderProto.SMarketItem;

        if (oldEquip.m_Price > newEquip.m_Price)
            return 1;
        if (oldEquip.m_Price < newEquip.m_Price)
            return -1;

        return 0;
    }
}
