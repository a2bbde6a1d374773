/*
 * Converts guild messages, plus a few purchase and pass-level messages, to and from a CNetData
 * buffer as static members of the partial CliProto class. Each Encode method casts the incoming
 * CMessage to its concrete type, appends that type's fields to poNetData and returns GetDataLen,
 * or -1 when a direct Add reports -1. Each Decode method builds a fresh message and reads the same
 * fields back in the same order, returning null when a direct Del reports -1. Most messages hold
 * one nested struct whose byte layout is written and read by a HeaderProto encoder and decoder
 * pair, so the field order there decides the wire format. Messages with no fields write and read
 * nothing.
 */
using System.Security.Cryptography;
using UnityEngine;

public partial class CliProto
{
    /// <summary>
    /// Reads the three scalar fields, then m_LevelCount, then that many SPassLevel entries, in the
    /// order the sender wrote them. If any scalar Del returns -1 the method returns null, so a
    /// caller must treat null as a failed packet rather than an empty one.
    /// </summary>
    public static CMessage DecodeSC_GET_FD_BASEINFO_ACK(ref CNetData poNetData)
    {
        SC_GET_FD_BASEINFO_ACK oAck = new SC_GET_FD_BASEINFO_ACK();

        // Del fills the field through ref and moves the read position forward. The count must be
        // read after these three fields because it follows them in the buffer.
        int ret = poNetData.Del(ref oAck.m_Times);
        if (ret == -1)
        {
            return null;
        }

        ret = poNetData.Del(ref oAck.m_Buys);
        if (ret == -1)
        {
            return null;
        }

        ret = poNetData.Del(ref oAck.m_Pass);
        if (ret == -1)
        {
            return null;
        }

        ret = poNetData.Del(ref oAck.m_LevelCount);
        if (ret == -1)
        {
            return null;
        }

        // Counts outside 0..512 are rejected before any entry is read, so a corrupt count cannot
        // drive the loop. For example, 600 or -1 returns null, while 0 passes and decodes no
        // entries.
        if (oAck.m_LevelCount > 512 || oAck.m_LevelCount < 0)
        {
            return null;
        }

        // The loop bound is fixed at 512 and the break stops it at m_LevelCount. With m_LevelCount
        // = 3, entries 0, 1 and 2 are decoded and later slots of m_PassLevels are not touched.
        for (int i = 0; i < 512; i++)
        {
            if (i >= oAck.m_LevelCount)
            {
                break;
            }

            // Each entry is read from the current position, so the next iteration starts right
            // after the bytes this entry used.
            oAck.m_PassLevels[i] = (SPassLevel)DecodeSPassLevel(ref poNetData);
        }

        return oAck;
    }

    /// <summary>
    /// Writes only m_BuyTimes. On success the result is whatever GetDataLen reports after the
    /// write.
    /// </summary>
    public static int EncodeCS_BUY_FD_TIMES_REQ(CMessage msg, ref CNetData poNetData)
    {
        // Explicit cast: if msg is a different non-null CMessage type, InvalidCastException is
        // thrown before anything is written.
        CS_BUY_FD_TIMES_REQ oReq = (CS_BUY_FD_TIMES_REQ)msg;

        // When Add reports -1 the encoder returns -1 instead of a length, so callers can tell a
        // failed write from a valid length.
        int ret = poNetData.Add(oReq.m_BuyTimes);
        if (ret == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Mirror of EncodeCS_BUY_FD_TIMES_REQ. It reads back the single m_BuyTimes field and yields
    /// null if Del reports -1.
    /// </summary>
    public static CMessage DecodeCS_BUY_FD_TIMES_REQ(ref CNetData poNetData)
    {
        CS_BUY_FD_TIMES_REQ oReq = new CS_BUY_FD_TIMES_REQ();
        
        int ret = poNetData.Del(ref oReq.m_BuyTimes);
        if (ret == -1)
        {
            return null;
        }

        return oReq;
    }

    /// <summary>
    /// Writes m_Result first and m_BuyTimesLeft second. DecodeSC_BUY_FD_TIMES_ACK reads them in the
    /// same order, so swapping the order on one side only would mix up both values.
    /// </summary>
    public static int EncodeSC_BUY_FD_TIMES_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_BUY_FD_TIMES_ACK oAck = (SC_BUY_FD_TIMES_ACK)msg;

        int ret = poNetData.Add(oAck.m_Result);
        if (ret == -1)
        {
            return -1;
        }

        // Reached only after m_Result was added successfully, so if this Add fails the buffer may
        // already hold m_Result without m_BuyTimesLeft.
        ret = poNetData.Add(oAck.m_BuyTimesLeft);
        if (ret == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads the two fields in encode order. A failure on either returns null, and the partly
    /// filled oAck is dropped.
    /// </summary>
    public static CMessage DecodeSC_BUY_FD_TIMES_ACK(ref CNetData poNetData)
    {
        SC_BUY_FD_TIMES_ACK oAck = new SC_BUY_FD_TIMES_ACK();

        int ret = poNetData.Del(ref oAck.m_Result);
        if (ret == -1)
        {
            return null;
        }

        ret = poNetData.Del(ref oAck.m_BuyTimesLeft);
        if (ret == -1)
        {
            return null;
        }

        return oAck;
    }

    /// <summary>
    /// The request has no fields, so nothing is appended and the result is simply GetDataLen of the
    /// buffer as passed in. The cast still checks that msg has the right type.
    /// </summary>
    public static int EncodeCS_GUILD_INFO_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_GUILD_INFO_REQ oReq = (CS_GUILD_INFO_REQ)msg;

        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads no bytes and always returns a new empty request, never null.
    /// </summary>
    public static CMessage DecodeCS_GUILD_INFO_REQ(ref CNetData poNetData)
    {
        CS_GUILD_INFO_REQ oReq = new CS_GUILD_INFO_REQ();

        return oReq;
    }

    /// <summary>
    /// The whole body comes from HeaderProto.EncodeSGuildListReq, and this method adds no framing
    /// of its own. The length returned is read from poNetData after the nested write; that
    /// encoder's own return value is not used.
    /// </summary>
    public static int EncodeCS_GUILD_LIST_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_GUILD_LIST_REQ oReq = (CS_GUILD_LIST_REQ)msg;

        HeaderProto.EncodeSGuildListReq(oReq.m_Req, ref poNetData);

        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads one SGuildListReq through HeaderProto. Unlike the scalar decoders above, this path has
    /// no -1 check, so a request object is always returned.
    /// </summary>
    public static CMessage DecodeCS_GUILD_LIST_REQ(ref CNetData poNetData)
    {
        CS_GUILD_LIST_REQ oReq = new CS_GUILD_LIST_REQ();

        oReq.m_Req = (HeaderProto.SGuildListReq)HeaderProto.DecodeSGuildListReq(ref poNetData);

        return oReq;
    }

    /// <summary>
    /// Same pattern for the reply: the nested encoder writes every field, and this method only
    /// reports the buffer length.
    /// </summary>
    public static int EncodeSC_GUILD_LIST_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_GUILD_LIST_ACK oAck = (SC_GUILD_LIST_ACK)msg;

        HeaderProto.EncodeSGuildListAck(oAck.m_Ack, ref poNetData);

        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Must call the decoder that matches EncodeSGuildListAck, or the read position falls out of
    /// step with the bytes that were written.
    /// </summary>
    public static CMessage DecodeSC_GUILD_LIST_ACK(ref CNetData poNetData)
    {
        SC_GUILD_LIST_ACK oAck = new SC_GUILD_LIST_ACK();

        oAck.m_Ack = (HeaderProto.SGuildListAck)HeaderProto.DecodeSGuildListAck(ref poNetData);

        return oAck;
    }

    /// <summary>
    /// The join request's payload layout is handled entirely by HeaderProto.EncodeSGuildEnterReq,
    /// and DecodeCS_GUILD_ENTER_REQ reads it back with the matching decoder.
    /// </summary>
    public static int EncodeCS_GUILD_ENTER_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_GUILD_ENTER_REQ oReq = (CS_GUILD_ENTER_REQ)msg;

        HeaderProto.EncodeSGuildEnterReq(oReq.m_Req, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_GUILD_ENTER_REQ(ref CNetData poNetData)
    {
        CS_GUILD_ENTER_REQ oReq = new CS_GUILD_ENTER_REQ();

        oReq.m_Req = (HeaderProto.SGuildEnterReq)HeaderProto.DecodeSGuildEnterReq(ref poNetData);

        return oReq;
    }

    /// <summary>
    /// The join reply wraps SGuildEnterAck. Any change to that struct's field order in HeaderProto
    /// changes this message's bytes as well.
    /// </summary>
    public static int EncodeSC_GUILD_ENTER_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_GUILD_ENTER_ACK oAck = (SC_GUILD_ENTER_ACK)msg;

        HeaderProto.EncodeSGuildEnterAck(oAck.m_Ack, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_GUILD_ENTER_ACK(ref CNetData poNetData)
    {
        SC_GUILD_ENTER_ACK oAck = new SC_GUILD_ENTER_ACK();

        oAck.m_Ack = (HeaderProto.SGuildEnterAck)HeaderProto.DecodeSGuildEnterAck(ref poNetData);

        return oAck;
    }

    /// <summary>
    /// The create request carries one SGuildCreateReq. Its validity and size are left to the nested
    /// encoder, and no check is made here.
    /// </summary>
    public static int EncodeCS_GUILD_CREATE_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_GUILD_CREATE_REQ oReq = (CS_GUILD_CREATE_REQ)msg;

        HeaderProto.EncodeSGuildCreateReq(oReq.m_Req, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_GUILD_CREATE_REQ(ref CNetData poNetData)
    {
        CS_GUILD_CREATE_REQ oReq = new CS_GUILD_CREATE_REQ();

        oReq.m_Req = (HeaderProto.SGuildCreateReq)HeaderProto.DecodeSGuildCreateReq(ref poNetData);

        return oReq;
    }

    /// <summary>
    /// The create reply writes an SGuildCreateAck and returns the buffer length, with no status of
    /// its own.
    /// </summary>
    public static int EncodeSC_GUILD_CREATE_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_GUILD_CREATE_ACK oAck = (SC_GUILD_CREATE_ACK)msg;

        HeaderProto.EncodeSGuildCreateAck(oAck.m_Ack, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_GUILD_CREATE_ACK(ref CNetData poNetData)
    {
        SC_GUILD_CREATE_ACK oAck = new SC_GUILD_CREATE_ACK();

        oAck.m_Ack = (HeaderProto.SGuildCreateAck)HeaderProto.DecodeSGuildCreateAck(ref poNetData);

        return oAck;
    }

    /// <summary>
    /// The leave request is empty on the wire, while its reply below carries an SGuildLeaveAck, so
    /// only the reply has a body.
    /// </summary>
    public static int EncodeCS_GUILD_LEAVE_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_GUILD_LEAVE_REQ oReq = (CS_GUILD_LEAVE_REQ)msg;

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_GUILD_LEAVE_REQ(ref CNetData poNetData)
    {
        CS_GUILD_LEAVE_REQ oReq = new CS_GUILD_LEAVE_REQ();

        return oReq;
    }

    public static int EncodeSC_GUILD_LEAVE_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_GUILD_LEAVE_ACK oAck = (SC_GUILD_LEAVE_ACK)msg;

        HeaderProto.EncodeSGuildLeaveAck(oAck.m_Ack, ref poNetData);

        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads the SGuildLeaveAck body. The decoded message is returned even if the nested decoder
    /// hit bad data.
    /// </summary>
    public static CMessage DecodeSC_GUILD_LEAVE_ACK(ref CNetData poNetData)
    {
        SC_GUILD_LEAVE_ACK oAck = new SC_GUILD_LEAVE_ACK();

        oAck.m_Ack = (HeaderProto.SGuildLeaveAck)HeaderProto.DecodeSGuildLeaveAck(ref poNetData);

        return oAck;
    }

    /// <summary>
    /// This reply stores an SGuildBaseInfo rather than an Ack-named struct, so the pair used is
    /// EncodeSGuildBaseInfo and DecodeSGuildBaseInfo.
    /// </summary>
    public static int EncodeSC_GUILD_BASEINFO_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_GUILD_BASEINFO_ACK oAck = (SC_GUILD_BASEINFO_ACK)msg;

        HeaderProto.EncodeSGuildBaseInfo(oAck.m_Ack, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_GUILD_BASEINFO_ACK(ref CNetData poNetData)
    {
        SC_GUILD_BASEINFO_ACK oAck = new SC_GUILD_BASEINFO_ACK();

        oAck.m_Ack = (HeaderProto.SGuildBaseInfo)HeaderProto.DecodeSGuildBaseInfo(ref poNetData);

        return oAck;
    }

    /// <summary>
    /// The log request has no fields. The reply that follows carries the SGuildLogAck body.
    /// </summary>
    public static int EncodeCS_GUILD_LOG_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_GUILD_LOG_REQ oReq = (CS_GUILD_LOG_REQ)msg;

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_GUILD_LOG_REQ(ref CNetData poNetData)
    {
        CS_GUILD_LOG_REQ oReq = new CS_GUILD_LOG_REQ();

        return oReq;
    }

    /// <summary>
    /// All log content is written by EncodeSGuildLogAck. This method only casts the message and
    /// reports the length.
    /// </summary>
    public static int EncodeSC_GUILD_LOG_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_GUILD_LOG_ACK oAck = (SC_GUILD_LOG_ACK)msg;

        HeaderProto.EncodeSGuildLogAck(oAck.m_Ack, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_GUILD_LOG_ACK(ref CNetData poNetData)
    {
        SC_GUILD_LOG_ACK oAck = new SC_GUILD_LOG_ACK();

        oAck.m_Ack = (HeaderProto.SGuildLogAck)HeaderProto.DecodeSGuildLogAck(ref poNetData);

        return oAck;
    }

    /// <summary>
    /// Writes the single SGuildChangeNoticeReq; its decoder below reads the same struct back.
    /// </summary>
    public static int EncodeCS_GUILD_CHANGE_NOTICE_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_GUILD_CHANGE_NOTICE_REQ oReq = (CS_GUILD_CHANGE_NOTICE_REQ)msg;

        HeaderProto.EncodeSGuildChangeNoticeReq(oReq.m_Req, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_GUILD_CHANGE_NOTICE_REQ(ref CNetData poNetData)
    {
        CS_GUILD_CHANGE_NOTICE_REQ oReq = new CS_GUILD_CHANGE_NOTICE_REQ();

        oReq.m_Req = (HeaderProto.SGuildChangeNoticeReq)HeaderProto.DecodeSGuildChangeNoticeReq(ref poNetData);

        return oReq;
    }

    /// <summary>
    /// The notice-change reply wraps SGuildChangeNoticeAck in the same one-struct pattern.
    /// </summary>
    public static int EncodeSC_GUILD_CHANGE_NOTICE_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_GUILD_CHANGE_NOTICE_ACK oAck = (SC_GUILD_CHANGE_NOTICE_ACK)msg;

        HeaderProto.EncodeSGuildChangeNoticeAck(oAck.m_Ack, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_GUILD_CHANGE_NOTICE_ACK(ref CNetData poNetData)
    {
        SC_GUILD_CHANGE_NOTICE_ACK oAck = new SC_GUILD_CHANGE_NOTICE_ACK();

        oAck.m_Ack = (HeaderProto.SGuildChangeNoticeAck)HeaderProto.DecodeSGuildChangeNoticeAck(ref poNetData);

        return oAck;
    }

    /// <summary>
    /// The aim-change request and reply mirror the notice-change pair, each delegating to its own
    /// HeaderProto struct.
    /// </summary>
    public static int EncodeCS_GUILD_CHANGE_AIM_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_GUILD_CHANGE_AIM_REQ oReq = (CS_GUILD_CHANGE_AIM_REQ)msg;

        HeaderProto.EncodeSGuildChangeAimReq(oReq.m_Req, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_GUILD_CHANGE_AIM_REQ(ref CNetData poNetData)
    {
        CS_GUILD_CHANGE_AIM_REQ oReq = new CS_GUILD_CHANGE_AIM_REQ();

        oReq.m_Req = (HeaderProto.SGuildChangeAimReq)HeaderProto.DecodeSGuildChangeAimReq(ref poNetData);

        return oReq;
    }

    public static int EncodeSC_GUILD_CHANGE_AIM_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_GUILD_CHANGE_AIM_ACK oAck = (SC_GUILD_CHANGE_AIM_ACK)msg;

        HeaderProto.EncodeSGuildChangeAimAck(oAck.m_Ack, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_GUILD_CHANGE_AIM_ACK(ref CNetData poNetData)
    {
        SC_GUILD_CHANGE_AIM_ACK oAck = new SC_GUILD_CHANGE_AIM_ACK();

        oAck.m_Ack = (HeaderProto.SGuildChangeAimAck)HeaderProto.DecodeSGuildChangeAimAck(ref poNetData);

        return oAck;
    }

    /// <summary>
    /// The detail request is empty. The guild details travel only in SGuildDetailAck.
    /// </summary>
    public static int EncodeCS_GUILD_DETAIL_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_GUILD_DETAIL_REQ oReq = (CS_GUILD_DETAIL_REQ)msg;

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_GUILD_DETAIL_REQ(ref CNetData poNetData)
    {
        CS_GUILD_DETAIL_REQ oReq = new CS_GUILD_DETAIL_REQ();

        return oReq;
    }

    public static int EncodeSC_GUILD_DETAIL_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_GUILD_DETAIL_ACK oAck = (SC_GUILD_DETAIL_ACK)msg;

        HeaderProto.EncodeSGuildDetailAck(oAck.m_Ack, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_GUILD_DETAIL_ACK(ref CNetData poNetData)
    {
        SC_GUILD_DETAIL_ACK oAck = new SC_GUILD_DETAIL_ACK();

        oAck.m_Ack = (HeaderProto.SGuildDetailAck)HeaderProto.DecodeSGuildDetailAck(ref poNetData);

        return oAck;
    }

    /// <summary>
    /// The request for the join list has no fields. The list itself is carried by
    /// SGuildEnterListAck in the reply.
    /// </summary>
    public static int EncodeCS_GUILD_ENTERLIST_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_GUILD_ENTERLIST_REQ oReq = (CS_GUILD_ENTERLIST_REQ)msg;

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_GUILD_ENTERLIST_REQ(ref CNetData poNetData)
    {
        CS_GUILD_ENTERLIST_REQ oReq = new CS_GUILD_ENTERLIST_REQ();

        return oReq;
    }

    public static int EncodeSC_GUILD_ENTERLIST_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_GUILD_ENTERLIST_ACK oAck = (SC_GUILD_ENTERLIST_ACK)msg;

        HeaderProto.EncodeSGuildEnterListAck(oAck.m_Ack, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_GUILD_ENTERLIST_ACK(ref CNetData poNetData)
    {
        SC_GUILD_ENTERLIST_ACK oAck = new SC_GUILD_ENTERLIST_ACK();

        oAck.m_Ack = (HeaderProto.SGuildEnterListAck)HeaderProto.DecodeSGuildEnterListAck(ref poNetData);

        return oAck;
    }

    /// <summary>
    /// Accepting a join writes one SGuildEnterAcceptReq, with any list or flags inside that struct
    /// handled by HeaderProto.
    /// </summary>
    public static int EncodeCS_GUILD_ENTER_ACCEPT_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_GUILD_ENTER_ACCEPT_REQ oReq = (CS_GUILD_ENTER_ACCEPT_REQ)msg;

        HeaderProto.EncodeSGuildEnterAcceptReq(oReq.m_Req, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_GUILD_ENTER_ACCEPT_REQ(ref CNetData poNetData)
    {
        CS_GUILD_ENTER_ACCEPT_REQ oReq = new CS_GUILD_ENTER_ACCEPT_REQ();

        oReq.m_Req = (HeaderProto.SGuildEnterAcceptReq)HeaderProto.DecodeSGuildEnterAcceptReq(ref poNetData);

        return oReq;
    }

    /// <summary>
    /// The accept reply wraps SGuildEnterAcceptAck; its decoder reads the same struct in the same
    /// order.
    /// </summary>
    public static int EncodeSC_GUILD_ENTER_ACCEPT_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_GUILD_ENTER_ACCEPT_ACK oAck = (SC_GUILD_ENTER_ACCEPT_ACK)msg;

        HeaderProto.EncodeSGuildEnterAcceptAck(oAck.m_Ack, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_GUILD_ENTER_ACCEPT_ACK(ref CNetData poNetData)
    {
        SC_GUILD_ENTER_ACCEPT_ACK oAck = new SC_GUILD_ENTER_ACCEPT_ACK();

        oAck.m_Ack = (HeaderProto.SGuildEnterAcceptAck)HeaderProto.DecodeSGuildEnterAcceptAck(ref poNetData);

        return oAck;
    }

    /// <summary>
    /// The clear request is empty. Its reply carries SGuildEnterClearAck.
    /// </summary>
    public static int EncodeCS_GUILD_ENTER_CLEAR_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_GUILD_ENTER_CLEAR_REQ oReq = (CS_GUILD_ENTER_CLEAR_REQ)msg;

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_GUILD_ENTER_CLEAR_REQ(ref CNetData poNetData)
    {
        CS_GUILD_ENTER_CLEAR_REQ oReq = new CS_GUILD_ENTER_CLEAR_REQ();

        return oReq;
    }

    public static int EncodeSC_GUILD_ENTER_CLEAR_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_GUILD_ENTER_CLEAR_ACK oAck = (SC_GUILD_ENTER_CLEAR_ACK)msg;

        HeaderProto.EncodeSGuildEnterClearAck(oAck.m_Ack, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_GUILD_ENTER_CLEAR_ACK(ref CNetData poNetData)
    {
        SC_GUILD_ENTER_CLEAR_ACK oAck = new SC_GUILD_ENTER_CLEAR_ACK();

        oAck.m_Ack = (HeaderProto.SGuildEnterClearAck)HeaderProto.DecodeSGuildEnterClearAck(ref poNetData);

        return oAck;
    }

    /// <summary>
    /// The search criteria are wholly inside SGuildSearchReq, and the results are in
    /// SGuildSearchAck below.
    /// </summary>
    public static int EncodeCS_GUILD_SEARCH_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_GUILD_SEARCH_REQ oReq = (CS_GUILD_SEARCH_REQ)msg;

        HeaderProto.EncodeSGuildSearchReq(oReq.m_Req, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_GUILD_SEARCH_REQ(ref CNetData poNetData)
    {
        CS_GUILD_SEARCH_REQ oReq = new CS_GUILD_SEARCH_REQ();

        oReq.m_Req = (HeaderProto.SGuildSearchReq)HeaderProto.DecodeSGuildSearchReq(ref poNetData);

        return oReq;
    }

    public static int EncodeSC_GUILD_SEARCH_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_GUILD_SEARCH_ACK oAck = (SC_GUILD_SEARCH_ACK)msg;

        HeaderProto.EncodeSGuildSearchAck(oAck.m_Ack, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_GUILD_SEARCH_ACK(ref CNetData poNetData)
    {
        SC_GUILD_SEARCH_ACK oAck = new SC_GUILD_SEARCH_ACK();

        oAck.m_Ack = (HeaderProto.SGuildSearchAck)HeaderProto.DecodeSGuildSearchAck(ref poNetData);

        return oAck;
    }

    /// <summary>
    /// Writes an SGuildSetPositionReq. Its reply uses SGuildSetPositionAck with the same
    /// delegation.
    /// </summary>
    public static int EncodeCS_GUILD_SET_POSITION_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_GUILD_SET_POSITION_REQ oReq = (CS_GUILD_SET_POSITION_REQ)msg;

        HeaderProto.EncodeSGuildSetPositionReq(oReq.m_Req, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_GUILD_SET_POSITION_REQ(ref CNetData poNetData)
    {
        CS_GUILD_SET_POSITION_REQ oReq = new CS_GUILD_SET_POSITION_REQ();

        oReq.m_Req = (HeaderProto.SGuildSetPositionReq)HeaderProto.DecodeSGuildSetPositionReq(ref poNetData);

        return oReq;
    }

    public static int EncodeSC_GUILD_SET_POSITION_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_GUILD_SET_POSITION_ACK oAck = (SC_GUILD_SET_POSITION_ACK)msg;

        HeaderProto.EncodeSGuildSetPositionAck(oAck.m_Ack, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_GUILD_SET_POSITION_ACK(ref CNetData poNetData)
    {
        SC_GUILD_SET_POSITION_ACK oAck = new SC_GUILD_SET_POSITION_ACK();

        oAck.m_Ack = (HeaderProto.SGuildSetPositionAck)HeaderProto.DecodeSGuildSetPositionAck(ref poNetData);

        return oAck;
    }

    /// <summary>
    /// The kickout request and reply each carry a single HeaderProto struct and add nothing else to
    /// the buffer.
    /// </summary>
    public static int EncodeCS_GUILD_KICKOUT_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_GUILD_KICKOUT_REQ oReq = (CS_GUILD_KICKOUT_REQ)msg;

        HeaderProto.EncodeSGuildKickoutReq(oReq.m_Req, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_GUILD_KICKOUT_REQ(ref CNetData poNetData)
    {
        CS_GUILD_KICKOUT_REQ oReq = new CS_GUILD_KICKOUT_REQ();

        oReq.m_Req = (HeaderProto.SGuildKickoutReq)HeaderProto.DecodeSGuildKickoutReq(ref poNetData);

        return oReq;
    }

    public static int EncodeSC_GUILD_KICKOUT_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_GUILD_KICKOUT_ACK oAck = (SC_GUILD_KICKOUT_ACK)msg;

        HeaderProto.EncodeSGuildKickoutAck(oAck.m_Ack, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_GUILD_KICKOUT_ACK(ref CNetData poNetData)
    {
        SC_GUILD_KICKOUT_ACK oAck = new SC_GUILD_KICKOUT_ACK();

        oAck.m_Ack = (HeaderProto.SGuildKickoutAck)HeaderProto.DecodeSGuildKickoutAck(ref poNetData);

        return oAck;
    }

    /// <summary>
    /// The impeach request and its reply follow the one-struct pattern with
    /// SGuildPresidentImpeachReq and SGuildPresidentImpeachAck.
    /// </summary>
    public static int EncodeCS_GUILD_PRESIDENT_IMPEACH_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_GUILD_PRESIDENT_IMPEACH_REQ oReq = (CS_GUILD_PRESIDENT_IMPEACH_REQ)msg;

        HeaderProto.EncodeSGuildPresidentImpeachReq(oReq.m_Req, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_GUILD_PRESIDENT_IMPEACH_REQ(ref CNetData poNetData)
    {
        CS_GUILD_PRESIDENT_IMPEACH_REQ oReq = new CS_GUILD_PRESIDENT_IMPEACH_REQ();

        oReq.m_Req = (HeaderProto.SGuildPresidentImpeachReq)HeaderProto.DecodeSGuildPresidentImpeachReq(ref poNetData);

        return oReq;
    }

    public static int EncodeSC_GUILD_PRESIDENT_IMPEACH_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_GUILD_PRESIDENT_IMPEACH_ACK oAck = (SC_GUILD_PRESIDENT_IMPEACH_ACK)msg;

        HeaderProto.EncodeSGuildPresidentImpeachAck(oAck.m_Ack, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_GUILD_PRESIDENT_IMPEACH_ACK(ref CNetData poNetData)
    {
        SC_GUILD_PRESIDENT_IMPEACH_ACK oAck = new SC_GUILD_PRESIDENT_IMPEACH_ACK();

        oAck.m_Ack = (HeaderProto.SGuildPresidentImpeachAck)HeaderProto.DecodeSGuildPresidentImpeachAck(ref poNetData);

        return oAck;
    }

    /// <summary>
    /// Writes an SGuildQuickAddReq. The same struct also forms the body of SC_GUILD_QUICKADD_REQ
    /// further down.
    /// </summary>
    public static int EncodeCS_GUILD_QUICKADD_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_GUILD_QUICKADD_REQ oReq = (CS_GUILD_QUICKADD_REQ)msg;

        HeaderProto.EncodeSGuildQuickAddReq(oReq.m_Req, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_GUILD_QUICKADD_REQ(ref CNetData poNetData)
    {
        CS_GUILD_QUICKADD_REQ oReq = new CS_GUILD_QUICKADD_REQ();

        oReq.m_Req = (HeaderProto.SGuildQuickAddReq)HeaderProto.DecodeSGuildQuickAddReq(ref poNetData);

        return oReq;
    }

    public static int EncodeSC_GUILD_QUICKADD_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_GUILD_QUICKADD_ACK oAck = (SC_GUILD_QUICKADD_ACK)msg;

        HeaderProto.EncodeSGuildQuickAddAck(oAck.m_Ack, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_GUILD_QUICKADD_ACK(ref CNetData poNetData)
    {
        SC_GUILD_QUICKADD_ACK oAck = new SC_GUILD_QUICKADD_ACK();

        oAck.m_Ack = (HeaderProto.SGuildQuickAddAck)HeaderProto.DecodeSGuildQuickAddAck(ref poNetData);

        return oAck;
    }

    /// <summary>
    /// Carries the same SGuildQuickAddReq struct as the client request, so both directions share
    /// one byte layout, and changing that struct changes both messages.
    /// </summary>
    public static int EncodeSC_GUILD_QUICKADD_REQ(CMessage msg, ref CNetData poNetData)
    {
        SC_GUILD_QUICKADD_REQ oReq = (SC_GUILD_QUICKADD_REQ)msg;

        HeaderProto.EncodeSGuildQuickAddReq(oReq.m_Req, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_GUILD_QUICKADD_REQ(ref CNetData poNetData)
    {
        SC_GUILD_QUICKADD_REQ oReq = new SC_GUILD_QUICKADD_REQ();

        oReq.m_Req = (HeaderProto.SGuildQuickAddReq)HeaderProto.DecodeSGuildQuickAddReq(ref poNetData);

        return oReq;
    }

    /// <summary>
    /// Uses the same SGuildQuickAddAck layout as SC_GUILD_QUICKADD_ACK, so the two messages differ
    /// only in their CMessage type.
    /// </summary>
    public static int EncodeCS_GUILD_QUICKADD_ACK(CMessage msg, ref CNetData poNetData)
    {
        CS_GUILD_QUICKADD_ACK oAck = (CS_GUILD_QUICKADD_ACK)msg;

        HeaderProto.EncodeSGuildQuickAddAck(oAck.m_Ack, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_GUILD_QUICKADD_ACK(ref CNetData poNetData)
    {
        CS_GUILD_QUICKADD_ACK oAck = new CS_GUILD_QUICKADD_ACK();

        oAck.m_Ack = (HeaderProto.SGuildQuickAddAck)HeaderProto.DecodeSGuildQuickAddAck(ref poNetData);

        return oAck;
    }

    /// <summary>
    /// The request for pray info has no fields. The state comes back as SGuildPrayInfo.
    /// </summary>
    public static int EncodeCS_GUILD_PRAY_INFO_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_GUILD_PRAY_INFO_REQ oReq = (CS_GUILD_PRAY_INFO_REQ)msg;

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_GUILD_PRAY_INFO_REQ(ref CNetData poNetData)
    {
        CS_GUILD_PRAY_INFO_REQ oReq = new CS_GUILD_PRAY_INFO_REQ();

        return oReq;
    }

    /// <summary>
    /// The reply body is an SGuildPrayInfo rather than an Ack-named struct; the decoder must use
    /// DecodeSGuildPrayInfo to match.
    /// </summary>
    public static int EncodeSC_GUILD_PRAY_INFO_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_GUILD_PRAY_INFO_ACK oAck = (SC_GUILD_PRAY_INFO_ACK)msg;

        HeaderProto.EncodeSGuildPrayInfo(oAck.m_Ack, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_GUILD_PRAY_INFO_ACK(ref CNetData poNetData)
    {
        SC_GUILD_PRAY_INFO_ACK oAck = new SC_GUILD_PRAY_INFO_ACK();

        oAck.m_Ack = (HeaderProto.SGuildPrayInfo)HeaderProto.DecodeSGuildPrayInfo(ref poNetData);

        return oAck;
    }

    /// <summary>
    /// The pray request writes one SGuildPrayReq. The result returns in SGuildPrayAck.
    /// </summary>
    public static int EncodeCS_GUILD_PRAY_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_GUILD_PRAY_REQ oReq = (CS_GUILD_PRAY_REQ)msg;

        HeaderProto.EncodeSGuildPrayReq(oReq.m_Req, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_GUILD_PRAY_REQ(ref CNetData poNetData)
    {
        CS_GUILD_PRAY_REQ oReq = new CS_GUILD_PRAY_REQ();

        oReq.m_Req = (HeaderProto.SGuildPrayReq)HeaderProto.DecodeSGuildPrayReq(ref poNetData);

        return oReq;
    }

    public static int EncodeSC_GUILD_PRAY_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_GUILD_PRAY_ACK oAck = (SC_GUILD_PRAY_ACK)msg;

        HeaderProto.EncodeSGuildPrayAck(oAck.m_Ack, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_GUILD_PRAY_ACK(ref CNetData poNetData)
    {
        SC_GUILD_PRAY_ACK oAck = new SC_GUILD_PRAY_ACK();

        oAck.m_Ack = (HeaderProto.SGuildPrayAck)HeaderProto.DecodeSGuildPrayAck(ref poNetData);

        return oAck;
    }

    /// <summary>
    /// The field is named m_Ack like the replies, and a single SGuildSelfInfo is written through
    /// HeaderProto.
    /// </summary>
    public static int EncodeSC_GUILD_SELF_INFO(CMessage msg, ref CNetData poNetData)
    {
        SC_GUILD_SELF_INFO oAck = (SC_GUILD_SELF_INFO)msg;

        HeaderProto.EncodeSGuildSelfInfo(oAck.m_Ack, ref poNetData);

        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Builds the message from one SGuildSelfInfo read at the current position and always returns
    /// it.
    /// </summary>
    public static CMessage DecodeSC_GUILD_SELF_INFO(ref CNetData poNetData)
    {
        SC_GUILD_SELF_INFO oAck = new SC_GUILD_SELF_INFO();

        oAck.m_Ack = (HeaderProto.SGuildSelfInfo)HeaderProto.DecodeSGuildSelfInfo(ref poNetData);

        return oAck;
    }

    /// <summary>
    /// The daily-activity request carries one SGuildDayActivityReq, read back by the matching
    /// HeaderProto decoder.
    /// </summary>
    public static int EncodeCS_GUILD_DAY_ACTIVITY_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_GUILD_DAY_ACTIVITY_REQ oReq = (CS_GUILD_DAY_ACTIVITY_REQ)msg;

        HeaderProto.EncodeSGuildDayActivityReq(oReq.m_Req, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_GUILD_DAY_ACTIVITY_REQ(ref CNetData poNetData)
    {
        CS_GUILD_DAY_ACTIVITY_REQ oReq = new CS_GUILD_DAY_ACTIVITY_REQ();

        oReq.m_Req = (HeaderProto.SGuildDayActivityReq)HeaderProto.DecodeSGuildDayActivityReq(ref poNetData);

        return oReq;
    }

    /// <summary>
    /// Writes the SGuildDayActivityAck body and reports the buffer length. A reader must call
    /// HeaderProto.DecodeSGuildDayActivityAck to read the same bytes.
    /// </summary>
    public static int EncodeSC_GUILD_DAY_ACTIVITY_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_GUILD_DAY_ACTIVITY_ACK oAck = (SC_GUILD_DAY_ACTIVITY_ACK)msg;

        HeaderProto.EncodeSGuildDayActivityAck(oAck.m_Ack, ref poNetData);

        return poNetData.GetDataLen();
    }
}
