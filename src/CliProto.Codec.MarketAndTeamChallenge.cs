/*
 * Turns market, black-market, activity-status, market-time, team-challenge and lucky-wheel
 * messages into a CNetData buffer and rebuilds them from one. Each Encode method casts the generic
 * CMessage to its concrete type and appends its fields with Add or AddString in a fixed order. On
 * the first call that reports -1 it returns -1; otherwise it returns poNetData.GetDataLen(). Each
 * Decode method builds a fresh message and reads the same fields back with Del or DelString, in
 * the same order, and returns null on the first -1. Nested structures go through HeaderProto
 * helpers or through the element codecs defined here. Counted lists are capped at 50 entries on
 * both sides.
 */
using System;

public partial class CliProto
{
    /// <summary>
    /// Writes the buy request as five fields in the order UID, Price, PType, Count, TID.
    /// DecodeCS_MARKET_ITEM_BUY_REQ reads them back in that exact order, so adding, removing or
    /// reordering a field here must be mirrored there, or every later field is read from the wrong
    /// position.
    /// </summary>
    public static Int32 EncodeCS_MARKET_ITEM_BUY_REQ(CMessage msg, ref CNetData poNetData)
    {
        // The explicit cast throws InvalidCastException if the dispatcher passes a message of any
        // other type; no type check is made first.
        CS_MARKET_ITEM_BUY_REQ loMsg = (CS_MARKET_ITEM_BUY_REQ)msg;
        // On failure the method returns at once, so fields already appended stay in poNetData and
        // the remaining fields are never written.
        if (poNetData.Add(loMsg.m_UID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(loMsg.m_Price) == -1)
        {
            return -1;
        }
        if (poNetData.Add(loMsg.m_PType) == -1)
        {
            return -1;
        }
        if (poNetData.Add(loMsg.m_Count) == -1)
        {
            return -1;
        }
        if (poNetData.Add(loMsg.m_TID) == -1)
        {
            return -1;
        }
        // Reports the buffer length as GetDataLen gives it after all five writes succeed, not the
        // number of bytes this call added.
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Builds a new request and fills it field by field through ref parameters. A failure at any
    /// step drops the partly filled object and returns null, so callers see either a complete
    /// message or nothing.
    /// </summary>
    public static CMessage DecodeCS_MARKET_ITEM_BUY_REQ(ref CNetData poNetData)
    {
        CS_MARKET_ITEM_BUY_REQ loMsg = new CS_MARKET_ITEM_BUY_REQ();
        if (poNetData.Del(ref loMsg.m_UID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref loMsg.m_Price) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref loMsg.m_PType) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref loMsg.m_Count) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref loMsg.m_TID) == -1)
        {
            return null;
        }
        return loMsg;
    }

    /// <summary>
    /// The buy acknowledgement is a result code followed by one SMarketItemDetail block written by
    /// HeaderProto.
    /// </summary>
    public static Int32 EncodeSC_MARKET_ITEM_BUY_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_MARKET_ITEM_BUY_ACK loMsg = (SC_MARKET_ITEM_BUY_ACK)msg;
        if (poNetData.Add(loMsg.m_Result) == -1)
        {
            return -1;
        }
        // The detail block always comes after the result code, and the decoder reads it in the
        // same position.
        HeaderProto.EncodeSMarketItemDetail(loMsg.m_Info, ref poNetData);
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads the result code first. Only if that succeeds does it hand the rest of the buffer to
    /// HeaderProto.DecodeSMarketItemDetail for the item detail.
    /// </summary>
    public static CMessage DecodeSC_MARKET_ITEM_BUY_ACK(ref CNetData poNetData)
    {
        SC_MARKET_ITEM_BUY_ACK loMsg = new SC_MARKET_ITEM_BUY_ACK();
        if (poNetData.Del(ref loMsg.m_Result) == -1)
        {
            return null;
        }
        // The HeaderProto decoder returns a CMessage, so its result is cast back to the concrete
        // detail type before it is stored.
        loMsg.m_Info = (HeaderProto.SMarketItemDetail)HeaderProto.DecodeSMarketItemDetail(ref poNetData);
        return loMsg;
    }

    /// <summary>
    /// The sell-info request carries no fields. Encoding adds nothing and returns GetDataLen for
    /// the buffer unchanged. If the buffer already held data, that length is not zero.
    /// </summary>
    public static Int32 EncodeCS_MARKET_ITEM_SELL_INFO_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_MARKET_ITEM_SELL_INFO_REQ loMsg = (CS_MARKET_ITEM_SELL_INFO_REQ)msg;
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads nothing from the buffer, so any bytes present are left for whatever reads next.
    /// </summary>
    public static CMessage DecodeCS_MARKET_ITEM_SELL_INFO_REQ(ref CNetData poNetData)
    {
        CS_MARKET_ITEM_SELL_INFO_REQ loMsg = new CS_MARKET_ITEM_SELL_INFO_REQ();
        return loMsg;
    }

    /// <summary>
    /// The whole reply body is a single SMarketItems structure, and its layout is defined in
    /// HeaderProto rather than here.
    /// </summary>
    public static Int32 EncodeSC_MARKET_ITEM_SELL_INFO_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_MARKET_ITEM_SELL_INFO_ACK loMsg = (SC_MARKET_ITEM_SELL_INFO_ACK)msg;
        HeaderProto.EncodeSMarketItems(loMsg.m_Info, ref poNetData);
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Delegates the entire body to HeaderProto.DecodeSMarketItems and casts the result to
    /// SMarketItems.
    /// </summary>
    public static CMessage DecodeSC_MARKET_ITEM_SELL_INFO_ACK(ref CNetData poNetData)
    {
        SC_MARKET_ITEM_SELL_INFO_ACK loMsg = new SC_MARKET_ITEM_SELL_INFO_ACK();
        loMsg.m_Info = (HeaderProto.SMarketItems)HeaderProto.DecodeSMarketItems(ref poNetData);
        return loMsg;
    }

    /// <summary>
    /// The detail request carries only the item's m_UID.
    /// </summary>
    public static Int32 EncodeCS_MARKET_ITEM_DETAIL_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_MARKET_ITEM_DETAIL_REQ loMsg = (CS_MARKET_ITEM_DETAIL_REQ)msg;
        if (poNetData.Add(loMsg.m_UID) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_MARKET_ITEM_DETAIL_REQ(ref CNetData poNetData)
    {
        CS_MARKET_ITEM_DETAIL_REQ loMsg = new CS_MARKET_ITEM_DETAIL_REQ();
        if (poNetData.Del(ref loMsg.m_UID) == -1)
        {
            return null;
        }
        return loMsg;
    }

    /// <summary>
    /// Unlike the buy acknowledgement, the detail reply has no result code; the SMarketItemDetail
    /// block starts at the first byte of the body.
    /// </summary>
    public static Int32 EncodeSC_MARKET_ITEM_DETAIL_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_MARKET_ITEM_DETAIL_ACK loMsg = (SC_MARKET_ITEM_DETAIL_ACK)msg;
        HeaderProto.EncodeSMarketItemDetail(loMsg.m_Info, ref poNetData);
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads the detail block straight away, with no leading field, which mirrors
    /// EncodeSC_MARKET_ITEM_DETAIL_ACK.
    /// </summary>
    public static CMessage DecodeSC_MARKET_ITEM_DETAIL_ACK(ref CNetData poNetData)
    {
        SC_MARKET_ITEM_DETAIL_ACK loMsg = new SC_MARKET_ITEM_DETAIL_ACK();
        loMsg.m_Info = (HeaderProto.SMarketItemDetail)HeaderProto.DecodeSMarketItemDetail(ref poNetData);
        return loMsg;
    }

    /// <summary>
    /// Same one-field layout as the detail request: just m_UID.
    /// </summary>
    public static Int32 EncodeCS_MARKET_GET_OUTDATE_ITEM_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_MARKET_GET_OUTDATE_ITEM_REQ loMsg = (CS_MARKET_GET_OUTDATE_ITEM_REQ)msg;
        if (poNetData.Add(loMsg.m_UID) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_MARKET_GET_OUTDATE_ITEM_REQ(ref CNetData poNetData)
    {
        CS_MARKET_GET_OUTDATE_ITEM_REQ loMsg = new CS_MARKET_GET_OUTDATE_ITEM_REQ();
        if (poNetData.Del(ref loMsg.m_UID) == -1)
        {
            return null;
        }
        return loMsg;
    }

    /// <summary>
    /// The acknowledgement carries only a result code and no item data.
    /// </summary>
    public static Int32 EncodeSC_MARKET_GET_OUTDATE_ITEM_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_MARKET_GET_OUTDATE_ITEM_ACK loMsg = (SC_MARKET_GET_OUTDATE_ITEM_ACK)msg;
        if (poNetData.Add(loMsg.m_Result) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_MARKET_GET_OUTDATE_ITEM_ACK(ref CNetData poNetData)
    {
        SC_MARKET_GET_OUTDATE_ITEM_ACK loMsg = new SC_MARKET_GET_OUTDATE_ITEM_ACK();
        if (poNetData.Del(ref loMsg.m_Result) == -1)
        {
            return null;
        }
        return loMsg;
    }

    /// <summary>
    /// The black-market list request is empty, like the sell-info request. Encode and decode
    /// neither write nor read anything.
    /// </summary>
    public static Int32 EncodeCS_BLACK_MARKET_ITEM_INFO_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_BLACK_MARKET_ITEM_INFO_REQ loMsg = (CS_BLACK_MARKET_ITEM_INFO_REQ)msg;
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_BLACK_MARKET_ITEM_INFO_REQ(ref CNetData poNetData)
    {
        CS_BLACK_MARKET_ITEM_INFO_REQ loMsg = new CS_BLACK_MARKET_ITEM_INFO_REQ();
        return loMsg;
    }

    /// <summary>
    /// The reply body is one SBlackMarketItems structure, encoded by HeaderProto.
    /// </summary>
    public static Int32 EncodeSC_BLACK_MARKET_ITEM_INFO_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_BLACK_MARKET_ITEM_INFO_ACK loMsg = (SC_BLACK_MARKET_ITEM_INFO_ACK)msg;
        HeaderProto.EncodeSBlackMarketItems(loMsg.m_Info, ref poNetData);
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_BLACK_MARKET_ITEM_INFO_ACK(ref CNetData poNetData)
    {
        SC_BLACK_MARKET_ITEM_INFO_ACK loMsg = new SC_BLACK_MARKET_ITEM_INFO_ACK();
        loMsg.m_Info = (HeaderProto.SBlackMarketItems)HeaderProto.DecodeSBlackMarketItems(ref poNetData);
        return loMsg;
    }

    /// <summary>
    /// Carries the same first four fields as the market buy request (UID, Price, PType, Count), in
    /// the same order, but has no trailing TID.
    /// </summary>
    public static Int32 EncodeCS_BLACK_MARKET_BIDDING_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_BLACK_MARKET_BIDDING_REQ loMsg = (CS_BLACK_MARKET_BIDDING_REQ)msg;
        if (poNetData.Add(loMsg.m_UID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(loMsg.m_Price) == -1)
        {
            return -1;
        }
        if (poNetData.Add(loMsg.m_PType) == -1)
        {
            return -1;
        }
        if (poNetData.Add(loMsg.m_Count) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads exactly four fields. A buffer produced by the buy-request encoder would leave its TID
    /// unread.
    /// </summary>
    public static CMessage DecodeCS_BLACK_MARKET_BIDDING_REQ(ref CNetData poNetData)
    {
        CS_BLACK_MARKET_BIDDING_REQ loMsg = new CS_BLACK_MARKET_BIDDING_REQ();
        if (poNetData.Del(ref loMsg.m_UID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref loMsg.m_Price) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref loMsg.m_PType) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref loMsg.m_Count) == -1)
        {
            return null;
        }
        return loMsg;
    }

    /// <summary>
    /// Shares its layout with the market buy acknowledgement: a result code followed by an
    /// SMarketItemDetail block.
    /// </summary>
    public static Int32 EncodeSC_BLACK_MARKET_BIDDING_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_BLACK_MARKET_BIDDING_ACK loMsg = (SC_BLACK_MARKET_BIDDING_ACK)msg;
        if (poNetData.Add(loMsg.m_Result) == -1)
        {
            return -1;
        }
        HeaderProto.EncodeSMarketItemDetail(loMsg.m_Info, ref poNetData);
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Any change to the shared detail block in HeaderProto changes this message and both market
    /// acknowledgements together.
    /// </summary>
    public static CMessage DecodeSC_BLACK_MARKET_BIDDING_ACK(ref CNetData poNetData)
    {
        SC_BLACK_MARKET_BIDDING_ACK loMsg = new SC_BLACK_MARKET_BIDDING_ACK();
        if (poNetData.Del(ref loMsg.m_Result) == -1)
        {
            return null;
        }
        loMsg.m_Info = (HeaderProto.SMarketItemDetail)HeaderProto.DecodeSMarketItemDetail(ref poNetData);
        return loMsg;
    }

    /// <summary>
    /// The request holds only m_Type, which the acknowledgement sends back alongside its control
    /// value.
    /// </summary>
    public static Int32 EncodeCS_GET_ACTIVITY_STATUS_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_GET_ACTIVITY_STATUS_REQ loMsg = (CS_GET_ACTIVITY_STATUS_REQ)msg;
        if (poNetData.Add(loMsg.m_Type) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_GET_ACTIVITY_STATUS_REQ(ref CNetData poNetData)
    {
        CS_GET_ACTIVITY_STATUS_REQ loMsg = new CS_GET_ACTIVITY_STATUS_REQ();
        if (poNetData.Del(ref loMsg.m_Type) == -1)
        {
            return null;
        }
        return loMsg;
    }

    /// <summary>
    /// Writes m_Type first and m_Control second, and the decoder keeps that order.
    /// </summary>
    public static Int32 EncodeSC_GET_ACTIVITY_STATUS_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_GET_ACTIVITY_STATUS_ACK loMsg = (SC_GET_ACTIVITY_STATUS_ACK)msg;
        if (poNetData.Add(loMsg.m_Type) == -1)
        {
            return -1;
        }
        if (poNetData.Add(loMsg.m_Control) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// If m_Type is read but m_Control is not, the method still returns null, not a message with
    /// only the type filled in.
    /// </summary>
    public static CMessage DecodeSC_GET_ACTIVITY_STATUS_ACK(ref CNetData poNetData)
    {
        SC_GET_ACTIVITY_STATUS_ACK loMsg = new SC_GET_ACTIVITY_STATUS_ACK();
        if (poNetData.Del(ref loMsg.m_Type) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref loMsg.m_Control) == -1)
        {
            return null;
        }
        return loMsg;
    }

    /// <summary>
    /// Has no top-level fields of its own; the whole body is one SMarketItemCountReq structure from
    /// HeaderProto.
    /// </summary>
    public static Int32 EncodeCS_MARKET_ITEM_COUNT_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_MARKET_ITEM_COUNT_REQ loMsg = (CS_MARKET_ITEM_COUNT_REQ)msg;
        HeaderProto.EncodeSMarketItemCountReq(loMsg.m_Req, ref poNetData);
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_MARKET_ITEM_COUNT_REQ(ref CNetData poNetData)
    {
        CS_MARKET_ITEM_COUNT_REQ loMsg = new CS_MARKET_ITEM_COUNT_REQ();
        loMsg.m_Req = (HeaderProto.SMarketItemCountReq)HeaderProto.DecodeSMarketItemCountReq(ref poNetData);
        return loMsg;
    }

    /// <summary>
    /// The reply body is a single SMarketItemCountInfos structure. Any list length and bounds
    /// inside it are handled by HeaderProto.
    /// </summary>
    public static Int32 EncodeSC_MARKET_ITEM_COUNT_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_MARKET_ITEM_COUNT_ACK loMsg = (SC_MARKET_ITEM_COUNT_ACK)msg;
        HeaderProto.EncodeSMarketItemCountInfos(loMsg.m_Infos, ref poNetData);
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_MARKET_ITEM_COUNT_ACK(ref CNetData poNetData)
    {
        SC_MARKET_ITEM_COUNT_ACK loMsg = new SC_MARKET_ITEM_COUNT_ACK();
        loMsg.m_Infos = (HeaderProto.SMarketItemCountInfos)HeaderProto.DecodeSMarketItemCountInfos(ref poNetData);
        return loMsg;
    }

    /// <summary>
    /// The market-time request holds only m_Type.
    /// </summary>
    public static Int32 EncodeCS_MARKET_TIME_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_MARKET_TIME_REQ loMsg = (CS_MARKET_TIME_REQ)msg;
        if (poNetData.Add(loMsg.m_Type) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_MARKET_TIME_REQ(ref CNetData poNetData)
    {
        CS_MARKET_TIME_REQ loMsg = new CS_MARKET_TIME_REQ();
        if (poNetData.Del(ref loMsg.m_Type) == -1)
        {
            return null;
        }
        return loMsg;
    }

    /// <summary>
    /// Returns m_Type and then m_TM; the decoder reads the two in that order.
    /// </summary>
    public static Int32 EncodeSC_MARKET_TIME_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_MARKET_TIME_ACK loMsg = (SC_MARKET_TIME_ACK)msg;
        if (poNetData.Add(loMsg.m_Type) == -1)
        {
            return -1;
        }

        if (poNetData.Add(loMsg.m_TM) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads the type and then the time, and returns null if either read reports -1.
    /// </summary>
    public static CMessage DecodeSC_MARKET_TIME_ACK(ref CNetData poNetData)
    {
        SC_MARKET_TIME_ACK loMsg = new SC_MARKET_TIME_ACK();
        if (poNetData.Del(ref loMsg.m_Type) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref loMsg.m_TM) == -1)
        {
            return null;
        }
        return loMsg;
    }

    /// <summary>
    /// The rank request and its reply each wrap one HeaderProto structure and write nothing else at
    /// this level.
    /// </summary>
    public static Int32 EncodeCS_TEAM_CH_RANK_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_TEAM_CH_RANK_REQ loMsg = (CS_TEAM_CH_RANK_REQ)msg;
        HeaderProto.EncodeSTeamChRankReq(loMsg.m_Req, ref poNetData);
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_TEAM_CH_RANK_REQ(ref CNetData poNetData)
    {
        CS_TEAM_CH_RANK_REQ loMsg = new CS_TEAM_CH_RANK_REQ();
        loMsg.m_Req = (HeaderProto.STeamChRankReq)HeaderProto.DecodeSTeamChRankReq(ref poNetData);
        return loMsg;
    }

    public static Int32 EncodeSC_TEAM_CH_RANK_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_TEAM_CH_RANK_ACK loMsg = (SC_TEAM_CH_RANK_ACK)msg;
        HeaderProto.EncodeSTeamChRankAck(loMsg.m_Ack, ref poNetData);
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_TEAM_CH_RANK_ACK(ref CNetData poNetData)
    {
        SC_TEAM_CH_RANK_ACK loMsg = new SC_TEAM_CH_RANK_ACK();
        loMsg.m_Ack = (HeaderProto.STeamChRankAck)HeaderProto.DecodeSTeamChRankAck(ref poNetData);
        return loMsg;
    }

    /// <summary>
    /// The info request carries only m_SID; its reply is an STeamChInfoAck structure encoded by
    /// HeaderProto.
    /// </summary>
    public static Int32 EncodeCS_TEAM_CH_INFO_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_TEAM_CH_INFO_REQ loMsg = (CS_TEAM_CH_INFO_REQ)msg;
        if (poNetData.Add(loMsg.m_SID) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_TEAM_CH_INFO_REQ(ref CNetData poNetData)
    {
        CS_TEAM_CH_INFO_REQ loMsg = new CS_TEAM_CH_INFO_REQ();
        if (poNetData.Del(ref loMsg.m_SID) == -1)
        {
            return null;
        }
        return loMsg;
    }

    public static Int32 EncodeSC_TEAM_CH_INFO_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_TEAM_CH_INFO_ACK loMsg = (SC_TEAM_CH_INFO_ACK)msg;
        HeaderProto.EncodeSTeamChInfoAck(loMsg.m_Ack, ref poNetData);
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_TEAM_CH_INFO_ACK(ref CNetData poNetData)
    {
        SC_TEAM_CH_INFO_ACK loMsg = new SC_TEAM_CH_INFO_ACK();
        loMsg.m_Ack = (HeaderProto.STeamChInfoAck)HeaderProto.DecodeSTeamChInfoAck(ref poNetData);
        return loMsg;
    }

    /// <summary>
    /// Buying time sends no parameters, so the request body is empty.
    /// </summary>
    public static Int32 EncodeCS_TEAM_CH_BUY_TIME_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_TEAM_CH_BUY_TIME_REQ loMsg = (CS_TEAM_CH_BUY_TIME_REQ)msg;
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_TEAM_CH_BUY_TIME_REQ(ref CNetData poNetData)
    {
        CS_TEAM_CH_BUY_TIME_REQ loMsg = new CS_TEAM_CH_BUY_TIME_REQ();
        return loMsg;
    }

    /// <summary>
    /// The acknowledgement writes three fields in the order RoleDBID, Result, Count.
    /// </summary>
    public static Int32 EncodeSC_TEAM_CH_BUY_TIME_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_TEAM_CH_BUY_TIME_ACK loMsg = (SC_TEAM_CH_BUY_TIME_ACK)msg;
        if (poNetData.Add(loMsg.m_RoleDBID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(loMsg.m_Result) == -1)
        {
            return -1;
        }
        if (poNetData.Add(loMsg.m_Count) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads RoleDBID, Result and Count in the encoder's order and stops with null at the first
    /// failed read.
    /// </summary>
    public static CMessage DecodeSC_TEAM_CH_BUY_TIME_ACK(ref CNetData poNetData)
    {
        SC_TEAM_CH_BUY_TIME_ACK loMsg = new SC_TEAM_CH_BUY_TIME_ACK();
        if (poNetData.Del(ref loMsg.m_RoleDBID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref loMsg.m_Result) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref loMsg.m_Count) == -1)
        {
            return null;
        }
        return loMsg;
    }

    /// <summary>
    /// The buff purchase request names only the m_BuffID to buy.
    /// </summary>
    public static Int32 EncodeCS_TEAM_CH_BUY_BUFF_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_TEAM_CH_BUY_BUFF_REQ loMsg = (CS_TEAM_CH_BUY_BUFF_REQ)msg;
        if (poNetData.Add(loMsg.m_BuffID) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_TEAM_CH_BUY_BUFF_REQ(ref CNetData poNetData)
    {
        CS_TEAM_CH_BUY_BUFF_REQ loMsg = new CS_TEAM_CH_BUY_BUFF_REQ();
        if (poNetData.Del(ref loMsg.m_BuffID) == -1)
        {
            return null;
        }
        return loMsg;
    }

    /// <summary>
    /// The acknowledgement sends back m_RoleDBID, m_Result and the m_BuffID that was requested, in
    /// that order.
    /// </summary>
    public static Int32 EncodeSC_TEAM_CH_BUY_BUFF_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_TEAM_CH_BUY_BUFF_ACK loMsg = (SC_TEAM_CH_BUY_BUFF_ACK)msg;
        if (poNetData.Add(loMsg.m_RoleDBID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(loMsg.m_Result) == -1)
        {
            return -1;
        }
        if (poNetData.Add(loMsg.m_BuffID) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_TEAM_CH_BUY_BUFF_ACK(ref CNetData poNetData)
    {
        SC_TEAM_CH_BUY_BUFF_ACK loMsg = new SC_TEAM_CH_BUY_BUFF_ACK();
        if (poNetData.Del(ref loMsg.m_RoleDBID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref loMsg.m_Result) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref loMsg.m_BuffID) == -1)
        {
            return null;
        }
        return loMsg;
    }

    /// <summary>
    /// Element codec for one STeamChBuyTimeInfo entry: RoleDBID followed by Count.
    /// SC_TEAM_CH_BUY_TIME_NTF calls it once per list entry. Unlike the other list elements, it is
    /// defined in this class rather than in HeaderProto.
    /// </summary>
    public static Int32 EncodeSTeamChBuyTimeInfo(CMessage msg, ref CNetData poNetData)
    {
        STeamChBuyTimeInfo loMsg = (STeamChBuyTimeInfo)msg;
        if (poNetData.Add(loMsg.m_RoleDBID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(loMsg.m_Count) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Returns null if either field fails. The list decoder stores that null into its array slot
    /// and carries on to the next entry.
    /// </summary>
    public static CMessage DecodeSTeamChBuyTimeInfo(ref CNetData poNetData)
    {
        STeamChBuyTimeInfo loMsg = new STeamChBuyTimeInfo();
        if (poNetData.Del(ref loMsg.m_RoleDBID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref loMsg.m_Count) == -1)
        {
            return null;
        }
        return loMsg;
    }

    /// <summary>
    /// The notification is a count followed by that many STeamChBuyTimeInfo entries, at most 50.
    /// </summary>
    public static Int32 EncodeSC_TEAM_CH_BUY_TIME_NTF(CMessage msg, ref CNetData poNetData)
    {
        SC_TEAM_CH_BUY_TIME_NTF loMsg = (SC_TEAM_CH_BUY_TIME_NTF)msg;
        // The count is written before it is checked. If the check below fails, the count already
        // sits in the buffer even though the method returns -1.
        if (poNetData.Add(loMsg.m_Count) == -1)
        {
            return -1;
        }
        // Accepts counts from 0 through 50. For example, 51 or -1 returns -1 with no entries
        // written, and 0 writes only the count.
        if (loMsg.m_Count > 50 || loMsg.m_Count < 0)
        {
            return -1;
        }
        // The loop bound is the fixed cap of 50, and the break ends it at m_Count. For m_Count =
        // 3, entries 0, 1 and 2 are written, and the loop stops when i reaches 3.
        for (Int32 i = 0; i < 50; ++i)
        {
            if (i >= loMsg.m_Count)
            {
                break;
            }
            // Each entry is appended right after the previous one, so the decoder must read
            // exactly m_Count entries to stay aligned.
            EncodeSTeamChBuyTimeInfo(loMsg.m_Info[i], ref poNetData);
        }
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads the count first, then that many entries into m_Info. The fresh message must already
    /// hold an m_Info array with room for the count, or the indexing throws.
    /// </summary>
    public static CMessage DecodeSC_TEAM_CH_BUY_TIME_NTF(ref CNetData poNetData)
    {
        SC_TEAM_CH_BUY_TIME_NTF loMsg = new SC_TEAM_CH_BUY_TIME_NTF();
        if (poNetData.Del(ref loMsg.m_Count) == -1)
        {
            return null;
        }
        // A count outside 0 to 50 read from the wire is rejected before any entry is read, so a
        // bad count can never drive the loop past the cap.
        if (loMsg.m_Count > 50 || loMsg.m_Count < 0)
        {
            return null;
        }
        for (Int32 i = 0; i < 50; ++i)
        {
            if (i >= loMsg.m_Count)
            {
                break;
            }
            // Entries land in m_Info[0] up to m_Info[m_Count - 1]. Slots beyond the count keep
            // whatever the new message started with.
            loMsg.m_Info[i] = (STeamChBuyTimeInfo)DecodeSTeamChBuyTimeInfo(ref poNetData);
        }
        return loMsg;
    }

    /// <summary>
    /// Same count-then-entries layout and 0 to 50 cap as the buy-time notification. Here each entry
    /// is an STeamChBuyBuffInfo written by HeaderProto.
    /// </summary>
    public static Int32 EncodeSC_TEAM_CH_BUY_BUFF_NTF(CMessage msg, ref CNetData poNetData)
    {
        SC_TEAM_CH_BUY_BUFF_NTF loMsg = (SC_TEAM_CH_BUY_BUFF_NTF)msg;
        if (poNetData.Add(loMsg.m_Count) == -1)
        {
            return -1;
        }
        if (loMsg.m_Count > 50 || loMsg.m_Count < 0)
        {
            return -1;
        }
        for (Int32 i = 0; i < 50; ++i)
        {
            if (i >= loMsg.m_Count)
            {
                break;
            }
            HeaderProto.EncodeSTeamChBuyBuffInfo(loMsg.m_Info[i], ref poNetData);
        }
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Mirrors the encoder. It reads the count, rejects values outside 0 to 50 with null, then
    /// decodes m_Count HeaderProto buff entries.
    /// </summary>
    public static CMessage DecodeSC_TEAM_CH_BUY_BUFF_NTF(ref CNetData poNetData)
    {
        SC_TEAM_CH_BUY_BUFF_NTF loMsg = new SC_TEAM_CH_BUY_BUFF_NTF();
        if (poNetData.Del(ref loMsg.m_Count) == -1)
        {
            return null;
        }
        if (loMsg.m_Count > 50 || loMsg.m_Count < 0)
        {
            return null;
        }
        for (Int32 i = 0; i < 50; ++i)
        {
            if (i >= loMsg.m_Count)
            {
                break;
            }
            loMsg.m_Info[i] = (HeaderProto.STeamChBuyBuffInfo)HeaderProto.DecodeSTeamChBuyBuffInfo(ref poNetData);
        }
        return loMsg;
    }

    /// <summary>
    /// Same layout again, with HeaderProto.STeamChBossKillInfo as the element type.
    /// </summary>
    public static Int32 EncodeSC_TEAM_CH_BOSS_KILL_NTF(CMessage msg, ref CNetData poNetData)
    {
        SC_TEAM_CH_BOSS_KILL_NTF loMsg = (SC_TEAM_CH_BOSS_KILL_NTF)msg;
        if (poNetData.Add(loMsg.m_Count) == -1)
        {
            return -1;
        }
        if (loMsg.m_Count > 50 || loMsg.m_Count < 0)
        {
            return -1;
        }
        for (Int32 i = 0; i < 50; ++i)
        {
            if (i >= loMsg.m_Count)
            {
                break;
            }
            HeaderProto.EncodeSTeamChBossKillInfo(loMsg.m_Info[i], ref poNetData);
        }
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Returns null for a count outside 0 to 50. Otherwise it fills m_Info[0] through
    /// m_Info[m_Count - 1] in wire order.
    /// </summary>
    public static CMessage DecodeSC_TEAM_CH_BOSS_KILL_NTF(ref CNetData poNetData)
    {
        SC_TEAM_CH_BOSS_KILL_NTF loMsg = new SC_TEAM_CH_BOSS_KILL_NTF();
        if (poNetData.Del(ref loMsg.m_Count) == -1)
        {
            return null;
        }
        if (loMsg.m_Count > 50 || loMsg.m_Count < 0)
        {
            return null;
        }
        for (Int32 i = 0; i < 50; ++i)
        {
            if (i >= loMsg.m_Count)
            {
                break;
            }
            loMsg.m_Info[i] = (HeaderProto.STeamChBossKillInfo)HeaderProto.DecodeSTeamChBossKillInfo(ref poNetData);
        }
        return loMsg;
    }

    /// <summary>
    /// Encodes one lucky-wheel entry as m_ItemID then m_ItemNum; the decoder below reads the same
    /// pair back.
    /// </summary>
    public static Int32 EncodeSLuckyWheelInfo(CMessage msg, ref CNetData poNetData)
    {
        SLuckyWheelInfo loMsg = (SLuckyWheelInfo)msg;
        if (poNetData.Add(loMsg.m_ItemID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(loMsg.m_ItemNum) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSLuckyWheelInfo(ref CNetData poNetData)
    {
        SLuckyWheelInfo loMsg = new SLuckyWheelInfo();
        if (poNetData.Del(ref loMsg.m_ItemID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref loMsg.m_ItemNum) == -1)
        {
            return null;
        }
        return loMsg;
    }

    /// <summary>
    /// The role name is written first with AddString, then the item ID with Add.
    /// DecodeSLuckyWheelRollInfo must use DelString for the first field to match.
    /// </summary>
    public static Int32 EncodeSLuckyWheelRollInfo(CMessage msg, ref CNetData poNetData)
    {
        SLuckyWheelRollInfo loMsg = (SLuckyWheelRollInfo)msg;
        if (poNetData.AddString(loMsg.m_RoleName) == -1)
        {
            return -1;
        }
        if (poNetData.Add(loMsg.m_ItemID) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// A failed string read returns null before the item ID is read.
    /// </summary>
    public static CMessage DecodeSLuckyWheelRollInfo(ref CNetData poNetData)
    {
        SLuckyWheelRollInfo loMsg = new SLuckyWheelRollInfo();
        if (poNetData.DelString(ref loMsg.m_RoleName) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref loMsg.m_ItemID) == -1)
        {
            return null;
        }
        return loMsg;
    }

    /// <summary>
    /// The lucky-wheel request, its acknowledgement and the refresh request all carry no fields.
    /// Each encoder returns GetDataLen for the buffer unchanged, and each decoder consumes nothing.
    /// </summary>
    public static Int32 EncodeCS_LUCKY_WHEEL_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_LUCKY_WHEEL_REQ loMsg = (CS_LUCKY_WHEEL_REQ)msg;
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_LUCKY_WHEEL_REQ(ref CNetData poNetData)
    {
        CS_LUCKY_WHEEL_REQ loMsg = new CS_LUCKY_WHEEL_REQ();
        return loMsg;
    }

    public static Int32 EncodeSC_LUCKY_WHEEL_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_LUCKY_WHEEL_ACK loMsg = (SC_LUCKY_WHEEL_ACK)msg;
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_LUCKY_WHEEL_ACK(ref CNetData poNetData)
    {
        SC_LUCKY_WHEEL_ACK loMsg = new SC_LUCKY_WHEEL_ACK();
        return loMsg;
    }

    public static Int32 EncodeCS_LUCKY_WHEEL_REFRESH_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_LUCKY_WHEEL_REFRESH_REQ loMsg = (CS_LUCKY_WHEEL_REFRESH_REQ)msg;
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_LUCKY_WHEEL_REFRESH_REQ(ref CNetData poNetData)
    {
        CS_LUCKY_WHEEL_REFRESH_REQ loMsg = new CS_LUCKY_WHEEL_REFRESH_REQ();
        return loMsg;
    }

    /// <summary>
    /// The refresh acknowledgement carries only a result code.
    /// </summary>
    public static Int32 EncodeSC_LUCKY_WHEEL_REFRESH_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_LUCKY_WHEEL_REFRESH_ACK loMsg = (SC_LUCKY_WHEEL_REFRESH_ACK)msg;
        if (poNetData.Add(loMsg.m_Result) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads the single result code and returns null if the read reports -1.
    /// </summary>
    public static CMessage DecodeSC_LUCKY_WHEEL_REFRESH_ACK(ref CNetData poNetData)
    {
        SC_LUCKY_WHEEL_REFRESH_ACK loMsg = new SC_LUCKY_WHEEL_REFRESH_ACK();
        if (poNetData.Del(ref loMsg.m_Result) == -1)
        {
            return null;
        }
        return loMsg;
    }
}
