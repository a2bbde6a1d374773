/*
 * Serializes a set of protocol messages into a CNetData buffer and reads them back. Each Encode
 * method casts the incoming CMessage to its concrete type, appends the fields in a fixed order
 * with CNetData.Add or a nested encoder, and returns -1 when an Add reports -1; otherwise it
 * returns poNetData.GetDataLen(). Each matching Decode method creates a fresh instance and reads
 * the same fields in the same order with CNetData.Del, returning null when a Del reports -1.
 * Decode reads fields back in exactly the order Encode wrote them, so the two methods of a pair
 * must list fields identically. Variable-length parts go out as a count followed by that many
 * elements, and the count is bounded by a fixed capacity.
 */
using UnityEngine;

public partial class CliProto
{
    /// <summary>
    /// Writes two bounded lists of SLevelSelectCardInfo, each preceded by its count. For example,
    /// m_GetCount = 2 and m_TempCount = 0 produce: count 2, card 0, card 1, count 0. This layout is
    /// also used nested inside SC_WB_RESULT_ACK.
    /// </summary>
    public static int EncodeSCardInfoACK(CMessage msg, ref CNetData poNetData)
    {
        CliProto.SCardInfoACK v = (CliProto.SCardInfoACK)msg;
        // The count goes first so that the decoder knows how many card entries to read before it
        // reaches m_TempCount.
        if (poNetData.Add(v.m_GetCount) == -1)
            return -1;
        // Accepts only counts from 0 to 5, which is the capacity the loop below iterates to. A
        // count of 6 or -1 makes the whole encode return -1.
        if (v.m_GetCount > 5 || v.m_GetCount < 0)
            return -1;
        int i5;
        for (i5 = 0; i5 < 5; ++i5)
        {
            // The loop is capped at 5 but stops as soon as the index reaches the count. With
            // m_GetCount = 3, entries 0, 1 and 2 are written and the loop breaks at index 3, so
            // entries past the count are never touched.
            if (i5 >= v.m_GetCount)
                break;
            CliProto.EncodeSLevelSelectCardInfo(v.m_CardInfos[i5], ref poNetData);
        }
        // The second list starts immediately after the last card of the first list. There is no
        // separator, so the decoder relies on m_GetCount to find where m_TempCount begins.
        if (poNetData.Add(v.m_TempCount) == -1)
            return -1;
        if (v.m_TempCount > 5 || v.m_TempCount < 0)
            return -1;
        int i29;
        for (i29 = 0; i29 < 5; ++i29)
        {
            if (i29 >= v.m_TempCount)
                break;
            CliProto.EncodeSLevelSelectCardInfo(v.m_TempCardInfos[i29], ref poNetData);
        }
        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Mirrors EncodeSCardInfoACK: it reads count, cards, count, cards. It returns null if either
    /// count cannot be read or falls outside 0 to 5.
    /// </summary>
    public static CMessage DecodeSCardInfoACK(ref CNetData poNetData)
    {
        CliProto.SCardInfoACK v = new CliProto.SCardInfoACK();
        if (poNetData.Del(ref v.m_GetCount) == -1)
            return ((CMessage)null);
        // Rejects a count from the buffer that is out of range before any element is read. This
        // keeps the index within the 5 slots that the arrays are filled up to.
        if (v.m_GetCount > 5 || v.m_GetCount < 0)
            return ((CMessage)null);
        int i6;
        for (i6 = 0; i6 < 5; ++i6)
        {
            if (i6 >= v.m_GetCount)
                break;
            // Stores into the m_CardInfos array of the new instance, so that array must already
            // have at least m_GetCount slots. Slots past the count keep whatever the instance was
            // constructed with.
            v.m_CardInfos[i6] = ((CliProto.SLevelSelectCardInfo)CliProto.DecodeSLevelSelectCardInfo(ref poNetData));
        }
        // m_TempCount is read only after all m_GetCount cards have been consumed, matching the
        // write order in EncodeSCardInfoACK.
        if (poNetData.Del(ref v.m_TempCount) == -1)
            return ((CMessage)null);
        if (v.m_TempCount > 5 || v.m_TempCount < 0)
            return ((CMessage)null);
        int i35;
        for (i35 = 0; i35 < 5; ++i35)
        {
            if (i35 >= v.m_TempCount)
                break;
            v.m_TempCardInfos[i35] = ((CliProto.SLevelSelectCardInfo)CliProto.DecodeSLevelSelectCardInfo(ref poNetData));
        }
        return ((CMessage)v);
    }
    /// <summary>
    /// Writes m_Result, then a full SCardInfoACK block, then an SWorldBossInfo block from
    /// HeaderProto. DecodeSC_WB_RESULT_ACK reads them back in that order.
    /// </summary>
    public static int EncodeSC_WB_RESULT_ACK(CMessage msg, ref CNetData poNetData)
    {
        CliProto.SC_WB_RESULT_ACK v = (CliProto.SC_WB_RESULT_ACK)msg;
        if (poNetData.Add(v.m_Result) == -1)
            return -1;
        // The nested card block brings its own two counts and their cards. Its length therefore
        // varies, and the SWorldBossInfo that follows starts wherever that block ends.
        CliProto.EncodeSCardInfoACK(v.m_CardInfo, ref poNetData);
        HeaderProto.EncodeSWorldBossInfo(v.m_Info, ref poNetData);
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_WB_RESULT_ACK(ref CNetData poNetData)
    {
        CliProto.SC_WB_RESULT_ACK v = new CliProto.SC_WB_RESULT_ACK();
        if (poNetData.Del(ref v.m_Result) == -1)
            return ((CMessage)null);
        // The nested decoder's CMessage result is cast back to SCardInfoACK. A null from it is a
        // reference, so the cast passes it through and m_CardInfo ends up null.
        v.m_CardInfo = ((CliProto.SCardInfoACK)CliProto.DecodeSCardInfoACK(ref poNetData));
        v.m_Info = ((HeaderProto.SWorldBossInfo)HeaderProto.DecodeSWorldBossInfo(ref poNetData));
        return ((CMessage)v);
    }
    /// <summary>
    /// This request carries no fields: nothing is appended, and the method returns the buffer's
    /// current data length.
    /// </summary>
    public static int EncodeCS_WB_BULLET_SCREEN_REQ(CMessage msg, ref CNetData poNetData)
    {
        CliProto.CS_WB_BULLET_SCREEN_REQ v = (CliProto.CS_WB_BULLET_SCREEN_REQ)msg;
        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Consumes nothing from the buffer and returns an empty instance, matching the empty encoder
    /// above.
    /// </summary>
    public static CMessage DecodeCS_WB_BULLET_SCREEN_REQ(ref CNetData poNetData)
    {
        CliProto.CS_WB_BULLET_SCREEN_REQ v = new CliProto.CS_WB_BULLET_SCREEN_REQ();
        return ((CMessage)v);
    }
    /// <summary>
    /// The whole payload is one SWBBulletScreens structure, whose layout is handled entirely by
    /// HeaderProto.
    /// </summary>
    public static int EncodeSC_WB_BULLET_SCREEN_ACK(CMessage msg, ref CNetData poNetData)
    {
        CliProto.SC_WB_BULLET_SCREEN_ACK v = (CliProto.SC_WB_BULLET_SCREEN_ACK)msg;
        HeaderProto.EncodeSWBBulletScreens(v.m_Info, ref poNetData);
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_WB_BULLET_SCREEN_ACK(ref CNetData poNetData)
    {
        CliProto.SC_WB_BULLET_SCREEN_ACK v = new CliProto.SC_WB_BULLET_SCREEN_ACK();
        v.m_Info = ((HeaderProto.SWBBulletScreens)HeaderProto.DecodeSWBBulletScreens(ref poNetData));
        return ((CMessage)v);
    }
    /// <summary>
    /// The payload is one SRankRoleReq structure, delegated to HeaderProto.
    /// </summary>
    public static int EncodeCS_ROLE_RANK_REQ(CMessage msg, ref CNetData poNetData)
    {
        CliProto.CS_ROLE_RANK_REQ v = (CliProto.CS_ROLE_RANK_REQ)msg;
        HeaderProto.EncodeSRankRoleReq(v.m_Req, ref poNetData);
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_ROLE_RANK_REQ(ref CNetData poNetData)
    {
        CliProto.CS_ROLE_RANK_REQ v = new CliProto.CS_ROLE_RANK_REQ();
        v.m_Req = ((HeaderProto.SRankRoleReq)HeaderProto.DecodeSRankRoleReq(ref poNetData));
        return ((CMessage)v);
    }
    /// <summary>
    /// The payload is one SRankRoleAck structure, delegated to HeaderProto.
    /// </summary>
    public static int EncodeSC_ROLE_RANK_ACK(CMessage msg, ref CNetData poNetData)
    {
        CliProto.SC_ROLE_RANK_ACK v = (CliProto.SC_ROLE_RANK_ACK)msg;
        HeaderProto.EncodeSRankRoleAck(v.m_Ack, ref poNetData);
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_ROLE_RANK_ACK(ref CNetData poNetData)
    {
        CliProto.SC_ROLE_RANK_ACK v = new CliProto.SC_ROLE_RANK_ACK();
        v.m_Ack = ((HeaderProto.SRankRoleAck)HeaderProto.DecodeSRankRoleAck(ref poNetData));
        return ((CMessage)v);
    }
    /// <summary>
    /// The payload is one SRankGuildAck structure, delegated to HeaderProto.
    /// </summary>
    public static int EncodeSC_GUILD_RANK_ACK(CMessage msg, ref CNetData poNetData)
    {
        CliProto.SC_GUILD_RANK_ACK v = (CliProto.SC_GUILD_RANK_ACK)msg;
        HeaderProto.EncodeSRankGuildAck(v.m_Ack, ref poNetData);
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_GUILD_RANK_ACK(ref CNetData poNetData)
    {
        CliProto.SC_GUILD_RANK_ACK v = new CliProto.SC_GUILD_RANK_ACK();
        v.m_Ack = ((HeaderProto.SRankGuildAck)HeaderProto.DecodeSRankGuildAck(ref poNetData));
        return ((CMessage)v);
    }
    /// <summary>
    /// Fieldless request: nothing is written, and its decoder reads nothing.
    /// </summary>
    public static int EncodeCS_SKY_RANK_RECORD_REQ(CMessage msg, ref CNetData poNetData)
    {
        CliProto.CS_SKY_RANK_RECORD_REQ v = (CliProto.CS_SKY_RANK_RECORD_REQ)msg;
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_SKY_RANK_RECORD_REQ(ref CNetData poNetData)
    {
        CliProto.CS_SKY_RANK_RECORD_REQ v = new CliProto.CS_SKY_RANK_RECORD_REQ();
        return ((CMessage)v);
    }
    /// <summary>
    /// The payload is one SKYRANKS structure, delegated to HeaderProto.
    /// </summary>
    public static int EncodeSC_SKY_RANK_RECORD_NTF(CMessage msg, ref CNetData poNetData)
    {
        CliProto.SC_SKY_RANK_RECORD_NTF v = (CliProto.SC_SKY_RANK_RECORD_NTF)msg;
        HeaderProto.EncodeSKYRANKS(v.m_Sky, ref poNetData);
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_SKY_RANK_RECORD_NTF(ref CNetData poNetData)
    {
        CliProto.SC_SKY_RANK_RECORD_NTF v = new CliProto.SC_SKY_RANK_RECORD_NTF();
        v.m_Sky = ((HeaderProto.SKYRANKS)HeaderProto.DecodeSKYRANKS(ref poNetData));
        return ((CMessage)v);
    }
    /// <summary>
    /// Writes three HeaderProto structures back to back in the order SKYWAR, SKYWORSHIPS, SKYSHOPS.
    /// The decoder below reads them in that same order.
    /// </summary>
    public static int EncodeCS_SKY_RANK_SELF_NTF(CMessage msg, ref CNetData poNetData)
    {
        CliProto.CS_SKY_RANK_SELF_NTF v = (CliProto.CS_SKY_RANK_SELF_NTF)msg;
        HeaderProto.EncodeSKYWAR(v.m_War, ref poNetData);
        HeaderProto.EncodeSKYWORSHIPS(v.m_Worship, ref poNetData);
        HeaderProto.EncodeSKYSHOPS(v.m_Shops, ref poNetData);
        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Each nested decoder continues reading where the previous one stopped. Reordering these three
    /// calls would shift every later structure onto the wrong bytes.
    /// </summary>
    public static CMessage DecodeCS_SKY_RANK_SELF_NTF(ref CNetData poNetData)
    {
        CliProto.CS_SKY_RANK_SELF_NTF v = new CliProto.CS_SKY_RANK_SELF_NTF();
        v.m_War = ((HeaderProto.SKYWAR)HeaderProto.DecodeSKYWAR(ref poNetData));
        v.m_Worship = ((HeaderProto.SKYWORSHIPS)HeaderProto.DecodeSKYWORSHIPS(ref poNetData));
        v.m_Shops = ((HeaderProto.SKYSHOPS)HeaderProto.DecodeSKYSHOPS(ref poNetData));
        return ((CMessage)v);
    }
    /// <summary>
    /// Three scalar fields are written in the order m_Enemy, m_Rank, m_SelfRank. The first Add to
    /// report -1 aborts the encode, and the later fields are not written.
    /// </summary>
    public static int EncodeCS_SKY_RANK_WAR_REQ(CMessage msg, ref CNetData poNetData)
    {
        CliProto.CS_SKY_RANK_WAR_REQ v = (CliProto.CS_SKY_RANK_WAR_REQ)msg;
        if (poNetData.Add(v.m_Enemy) == -1)
            return -1;
        if (poNetData.Add(v.m_Rank) == -1)
            return -1;
        if (poNetData.Add(v.m_SelfRank) == -1)
            return -1;
        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads m_Enemy, m_Rank and m_SelfRank in the order they were written. A failed read returns
    /// null, and the partly filled instance is discarded.
    /// </summary>
    public static CMessage DecodeCS_SKY_RANK_WAR_REQ(ref CNetData poNetData)
    {
        CliProto.CS_SKY_RANK_WAR_REQ v = new CliProto.CS_SKY_RANK_WAR_REQ();
        if (poNetData.Del(ref v.m_Enemy) == -1)
            return ((CMessage)null);
        if (poNetData.Del(ref v.m_Rank) == -1)
            return ((CMessage)null);
        if (poNetData.Del(ref v.m_SelfRank) == -1)
            return ((CMessage)null);
        return ((CMessage)v);
    }
    /// <summary>
    /// Writes the m_Error scalar first, then an SKYWAR structure and an SRoleRsServerInfo
    /// structure. Only the scalar Add is checked for -1.
    /// </summary>
    public static int EncodeSC_SKY_RANK_WAR_ACK(CMessage msg, ref CNetData poNetData)
    {
        CliProto.SC_SKY_RANK_WAR_ACK v = (CliProto.SC_SKY_RANK_WAR_ACK)msg;
        if (poNetData.Add(v.m_Error) == -1)
            return -1;
        HeaderProto.EncodeSKYWAR(v.m_War, ref poNetData);
        HeaderProto.EncodeSRoleRsServerInfo(v.m_Enemy, ref poNetData);
        return poNetData.GetDataLen();
    }
    /// <summary>
    /// If m_Error cannot be read, the method returns null before attempting either nested
    /// structure.
    /// </summary>
    public static CMessage DecodeSC_SKY_RANK_WAR_ACK(ref CNetData poNetData)
    {
        CliProto.SC_SKY_RANK_WAR_ACK v = new CliProto.SC_SKY_RANK_WAR_ACK();
        if (poNetData.Del(ref v.m_Error) == -1)
            return ((CMessage)null);
        v.m_War = ((HeaderProto.SKYWAR)HeaderProto.DecodeSKYWAR(ref poNetData));
        v.m_Enemy = ((HeaderProto.SRoleRsServerInfo)HeaderProto.DecodeSRoleRsServerInfo(ref poNetData));
        return ((CMessage)v);
    }
    /// <summary>
    /// Writes the m_Enemy scalar followed by an SKYWAR_RESULT structure.
    /// EncodeCS_SKY_RANK_REVENGE_RESULT_RPT uses the same layout.
    /// </summary>
    public static int EncodeCS_SKY_RANK_WAR_RESULT_RPT(CMessage msg, ref CNetData poNetData)
    {
        CliProto.CS_SKY_RANK_WAR_RESULT_RPT v = (CliProto.CS_SKY_RANK_WAR_RESULT_RPT)msg;
        if (poNetData.Add(v.m_Enemy) == -1)
            return -1;
        HeaderProto.EncodeSKYWAR_RESULT(v.m_Result, ref poNetData);
        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads m_Enemy, then the SKYWAR_RESULT structure, returning null only when the scalar read
    /// fails.
    /// </summary>
    public static CMessage DecodeCS_SKY_RANK_WAR_RESULT_RPT(ref CNetData poNetData)
    {
        CliProto.CS_SKY_RANK_WAR_RESULT_RPT v = new CliProto.CS_SKY_RANK_WAR_RESULT_RPT();
        if (poNetData.Del(ref v.m_Enemy) == -1)
            return ((CMessage)null);
        v.m_Result = ((HeaderProto.SKYWAR_RESULT)HeaderProto.DecodeSKYWAR_RESULT(ref poNetData));
        return ((CMessage)v);
    }
    /// <summary>
    /// The payload is the single scalar m_Enemy.
    /// </summary>
    public static int EncodeCS_SKY_RANK_REVENGE_REQ(CMessage msg, ref CNetData poNetData)
    {
        CliProto.CS_SKY_RANK_REVENGE_REQ v = (CliProto.CS_SKY_RANK_REVENGE_REQ)msg;
        if (poNetData.Add(v.m_Enemy) == -1)
            return -1;
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_SKY_RANK_REVENGE_REQ(ref CNetData poNetData)
    {
        CliProto.CS_SKY_RANK_REVENGE_REQ v = new CliProto.CS_SKY_RANK_REVENGE_REQ();
        if (poNetData.Del(ref v.m_Enemy) == -1)
            return ((CMessage)null);
        return ((CMessage)v);
    }
    /// <summary>
    /// Writes the m_Error scalar followed by an SRoleRsServerInfo structure, the same prefix as
    /// SC_SKY_RANK_WAR_ACK but without the SKYWAR block.
    /// </summary>
    public static int EncodeSC_SKY_RANK_REVENGE_ACK(CMessage msg, ref CNetData poNetData)
    {
        CliProto.SC_SKY_RANK_REVENGE_ACK v = (CliProto.SC_SKY_RANK_REVENGE_ACK)msg;
        if (poNetData.Add(v.m_Error) == -1)
            return -1;
        HeaderProto.EncodeSRoleRsServerInfo(v.m_Enemy, ref poNetData);
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_SKY_RANK_REVENGE_ACK(ref CNetData poNetData)
    {
        CliProto.SC_SKY_RANK_REVENGE_ACK v = new CliProto.SC_SKY_RANK_REVENGE_ACK();
        if (poNetData.Del(ref v.m_Error) == -1)
            return ((CMessage)null);
        v.m_Enemy = ((HeaderProto.SRoleRsServerInfo)HeaderProto.DecodeSRoleRsServerInfo(ref poNetData));
        return ((CMessage)v);
    }
    /// <summary>
    /// Same wire layout as CS_SKY_RANK_WAR_RESULT_RPT: an m_Enemy scalar followed by an
    /// SKYWAR_RESULT structure.
    /// </summary>
    public static int EncodeCS_SKY_RANK_REVENGE_RESULT_RPT(CMessage msg, ref CNetData poNetData)
    {
        CliProto.CS_SKY_RANK_REVENGE_RESULT_RPT v = (CliProto.CS_SKY_RANK_REVENGE_RESULT_RPT)msg;
        if (poNetData.Add(v.m_Enemy) == -1)
            return -1;
        HeaderProto.EncodeSKYWAR_RESULT(v.m_Result, ref poNetData);
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_SKY_RANK_REVENGE_RESULT_RPT(ref CNetData poNetData)
    {
        CliProto.CS_SKY_RANK_REVENGE_RESULT_RPT v = new CliProto.CS_SKY_RANK_REVENGE_RESULT_RPT();
        if (poNetData.Del(ref v.m_Enemy) == -1)
            return ((CMessage)null);
        v.m_Result = ((HeaderProto.SKYWAR_RESULT)HeaderProto.DecodeSKYWAR_RESULT(ref poNetData));
        return ((CMessage)v);
    }
    /// <summary>
    /// The payload is the single scalar m_Rank.
    /// </summary>
    public static int EncodeCS_SKY_RANK_WORSHIP_RPT(CMessage msg, ref CNetData poNetData)
    {
        CliProto.CS_SKY_RANK_WORSHIP_RPT v = (CliProto.CS_SKY_RANK_WORSHIP_RPT)msg;
        if (poNetData.Add(v.m_Rank) == -1)
            return -1;
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_SKY_RANK_WORSHIP_RPT(ref CNetData poNetData)
    {
        CliProto.CS_SKY_RANK_WORSHIP_RPT v = new CliProto.CS_SKY_RANK_WORSHIP_RPT();
        if (poNetData.Del(ref v.m_Rank) == -1)
            return ((CMessage)null);
        return ((CMessage)v);
    }
    /// <summary>
    /// The payload is the single scalar m_ShopID.
    /// </summary>
    public static int EncodeCS_SKY_RANK_BUY_RPT(CMessage msg, ref CNetData poNetData)
    {
        CliProto.CS_SKY_RANK_BUY_RPT v = (CliProto.CS_SKY_RANK_BUY_RPT)msg;
        if (poNetData.Add(v.m_ShopID) == -1)
            return -1;
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_SKY_RANK_BUY_RPT(ref CNetData poNetData)
    {
        CliProto.CS_SKY_RANK_BUY_RPT v = new CliProto.CS_SKY_RANK_BUY_RPT();
        if (poNetData.Del(ref v.m_ShopID) == -1)
            return ((CMessage)null);
        return ((CMessage)v);
    }
    /// <summary>
    /// Same single-field layout as CS_SKY_RANK_BUY_RPT: only m_ShopID is written.
    /// </summary>
    public static int EncodeCS_SKY_RANK_BUY_ACK(CMessage msg, ref CNetData poNetData)
    {
        CliProto.CS_SKY_RANK_BUY_ACK v = (CliProto.CS_SKY_RANK_BUY_ACK)msg;
        if (poNetData.Add(v.m_ShopID) == -1)
            return -1;
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_SKY_RANK_BUY_ACK(ref CNetData poNetData)
    {
        CliProto.CS_SKY_RANK_BUY_ACK v = new CliProto.CS_SKY_RANK_BUY_ACK();
        if (poNetData.Del(ref v.m_ShopID) == -1)
            return ((CMessage)null);
        return ((CMessage)v);
    }
    /// <summary>
    /// Uses the same layout as EncodeSCardInfoACK: a count from 0 to 5 followed by that many cards,
    /// then a second count from 0 to 5 followed by its cards. A count outside that range makes the
    /// method return -1.
    /// </summary>
    public static int EncodeSC_SKY_CARD_NTF(CMessage msg, ref CNetData poNetData)
    {
        CliProto.SC_SKY_CARD_NTF v = (CliProto.SC_SKY_CARD_NTF)msg;
        if (poNetData.Add(v.m_GetCount) == -1)
            return -1;
        if (v.m_GetCount > 5 || v.m_GetCount < 0)
            return -1;
        int i5;
        for (i5 = 0; i5 < 5; ++i5)
        {
            if (i5 >= v.m_GetCount)
                break;
            CliProto.EncodeSLevelSelectCardInfo(v.m_CardInfos[i5], ref poNetData);
        }
        if (poNetData.Add(v.m_TempCount) == -1)
            return -1;
        if (v.m_TempCount > 5 || v.m_TempCount < 0)
            return -1;
        int i29;
        for (i29 = 0; i29 < 5; ++i29)
        {
            if (i29 >= v.m_TempCount)
                break;
            CliProto.EncodeSLevelSelectCardInfo(v.m_TempCardInfos[i29], ref poNetData);
        }
        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads the two bounded card lists back in write order. It returns null on a failed read or on
    /// a count outside 0 to 5, and fills m_CardInfos and m_TempCardInfos only up to their counts.
    /// </summary>
    public static CMessage DecodeSC_SKY_CARD_NTF(ref CNetData poNetData)
    {
        CliProto.SC_SKY_CARD_NTF v = new CliProto.SC_SKY_CARD_NTF();
        if (poNetData.Del(ref v.m_GetCount) == -1)
            return ((CMessage)null);
        if (v.m_GetCount > 5 || v.m_GetCount < 0)
            return ((CMessage)null);
        int i6;
        for (i6 = 0; i6 < 5; ++i6)
        {
            if (i6 >= v.m_GetCount)
                break;
            v.m_CardInfos[i6] = ((CliProto.SLevelSelectCardInfo)CliProto.DecodeSLevelSelectCardInfo(ref poNetData));
        }
        if (poNetData.Del(ref v.m_TempCount) == -1)
            return ((CMessage)null);
        if (v.m_TempCount > 5 || v.m_TempCount < 0)
            return ((CMessage)null);
        int i35;
        for (i35 = 0; i35 < 5; ++i35)
        {
            if (i35 >= v.m_TempCount)
                break;
            v.m_TempCardInfos[i35] = ((CliProto.SLevelSelectCardInfo)CliProto.DecodeSLevelSelectCardInfo(ref poNetData));
        }
        return ((CMessage)v);
    }
    /// <summary>
    /// The payload is the single scalar m_ItemIndex. The matching ACK below has the same layout.
    /// </summary>
    public static int EncodeCS_SKY_OPEN_CARD_REQ(CMessage msg, ref CNetData poNetData)
    {
        CliProto.CS_SKY_OPEN_CARD_REQ v = (CliProto.CS_SKY_OPEN_CARD_REQ)msg;
        if (poNetData.Add(v.m_ItemIndex) == -1)
            return -1;
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_SKY_OPEN_CARD_REQ(ref CNetData poNetData)
    {
        CliProto.CS_SKY_OPEN_CARD_REQ v = new CliProto.CS_SKY_OPEN_CARD_REQ();
        if (poNetData.Del(ref v.m_ItemIndex) == -1)
            return ((CMessage)null);
        return ((CMessage)v);
    }
    /// <summary>
    /// Writes only m_ItemIndex, so this ACK is byte-for-byte the same shape as its request.
    /// </summary>
    public static int EncodeSC_SKY_OPEN_CARD_ACK(CMessage msg, ref CNetData poNetData)
    {
        CliProto.SC_SKY_OPEN_CARD_ACK v = (CliProto.SC_SKY_OPEN_CARD_ACK)msg;
        if (poNetData.Add(v.m_ItemIndex) == -1)
            return -1;
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_SKY_OPEN_CARD_ACK(ref CNetData poNetData)
    {
        CliProto.SC_SKY_OPEN_CARD_ACK v = new CliProto.SC_SKY_OPEN_CARD_ACK();
        if (poNetData.Del(ref v.m_ItemIndex) == -1)
            return ((CMessage)null);
        return ((CMessage)v);
    }
    /// <summary>
    /// The payload is the single scalar m_BuyCount.
    /// </summary>
    public static int EncodeCS_SKY_WAR_BUY_REQ(CMessage msg, ref CNetData poNetData)
    {
        CliProto.CS_SKY_WAR_BUY_REQ v = (CliProto.CS_SKY_WAR_BUY_REQ)msg;
        if (poNetData.Add(v.m_BuyCount) == -1)
            return -1;
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_SKY_WAR_BUY_REQ(ref CNetData poNetData)
    {
        CliProto.CS_SKY_WAR_BUY_REQ v = new CliProto.CS_SKY_WAR_BUY_REQ();
        if (poNetData.Del(ref v.m_BuyCount) == -1)
            return ((CMessage)null);
        return ((CMessage)v);
    }
    /// <summary>
    /// Fieldless acknowledgement: nothing is written, and its decoder returns an empty instance.
    /// </summary>
    public static int EncodeSC_SKY_WAR_BUY_ACK(CMessage msg, ref CNetData poNetData)
    {
        CliProto.SC_SKY_WAR_BUY_ACK v = (CliProto.SC_SKY_WAR_BUY_ACK)msg;
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_SKY_WAR_BUY_ACK(ref CNetData poNetData)
    {
        CliProto.SC_SKY_WAR_BUY_ACK v = new CliProto.SC_SKY_WAR_BUY_ACK();
        return ((CMessage)v);
    }
    /// <summary>
    /// Writes one level entry as m_LevelID followed by m_PassTimes. The PT and FD base-info ACKs
    /// call it once per entry in their level lists.
    /// </summary>
    public static int EncodeSPassLevel(CMessage msg, ref CNetData poNetData)
    {
        CliProto.SPassLevel v = (CliProto.SPassLevel)msg;
        if (poNetData.Add(v.m_LevelID) == -1)
            return -1;
        if (poNetData.Add(v.m_PassTimes) == -1)
            return -1;
        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads m_LevelID, then m_PassTimes, returning null if either read fails.
    /// </summary>
    public static CMessage DecodeSPassLevel(ref CNetData poNetData)
    {
        CliProto.SPassLevel v = new CliProto.SPassLevel();
        if (poNetData.Del(ref v.m_LevelID) == -1)
            return ((CMessage)null);
        if (poNetData.Del(ref v.m_PassTimes) == -1)
            return ((CMessage)null);
        return ((CMessage)v);
    }
    /// <summary>
    /// Fieldless request: nothing is written.
    /// </summary>
    public static int EncodeCS_GET_PT_BASEINFO_REQ(CMessage msg, ref CNetData poNetData)
    {
        CliProto.CS_GET_PT_BASEINFO_REQ v = (CliProto.CS_GET_PT_BASEINFO_REQ)msg;
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_GET_PT_BASEINFO_REQ(ref CNetData poNetData)
    {
        CliProto.CS_GET_PT_BASEINFO_REQ v = new CliProto.CS_GET_PT_BASEINFO_REQ();
        return ((CMessage)v);
    }
    /// <summary>
    /// Writes three scalars, m_Times, m_Buys and m_Pass, then a level list as m_LevelCount followed
    /// by that many SPassLevel entries. With m_LevelCount = 2, the output is the three scalars, the
    /// count 2, and two entries, each holding an m_LevelID and an m_PassTimes.
    /// </summary>
    public static int EncodeSC_GET_PT_BASEINFO_ACK(CMessage msg, ref CNetData poNetData)
    {
        CliProto.SC_GET_PT_BASEINFO_ACK v = (CliProto.SC_GET_PT_BASEINFO_ACK)msg;
        if (poNetData.Add(v.m_Times) == -1)
            return -1;
        if (poNetData.Add(v.m_Buys) == -1)
            return -1;
        if (poNetData.Add(v.m_Pass) == -1)
            return -1;
        if (poNetData.Add(v.m_LevelCount) == -1)
            return -1;
        // The list capacity here is 512 rather than 5. Any count above 512 or below 0 returns -1
        // after the count has been appended.
        if (v.m_LevelCount > 512 || v.m_LevelCount < 0)
            return -1;
        int i6;
        // Stops at whichever comes first, m_LevelCount or 512. With a count of 0, the loop breaks
        // immediately and nothing follows the count.
        for (i6 = 0; i6 < 512; ++i6)
        {
            if (i6 >= v.m_LevelCount)
                break;
            CliProto.EncodeSPassLevel(v.m_PassLevels[i6], ref poNetData);
        }
        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads the three scalars and the bounded level list in write order, filling m_PassLevels only
    /// for indices below m_LevelCount.
    /// </summary>
    public static CMessage DecodeSC_GET_PT_BASEINFO_ACK(ref CNetData poNetData)
    {
        CliProto.SC_GET_PT_BASEINFO_ACK v = new CliProto.SC_GET_PT_BASEINFO_ACK();
        if (poNetData.Del(ref v.m_Times) == -1)
            return ((CMessage)null);
        if (poNetData.Del(ref v.m_Buys) == -1)
            return ((CMessage)null);
        if (poNetData.Del(ref v.m_Pass) == -1)
            return ((CMessage)null);
        if (poNetData.Del(ref v.m_LevelCount) == -1)
            return ((CMessage)null);
        // Refuses a decoded count above 512 or below 0 before any entry is read, so the loop index
        // stays within the 512 positions it is capped at.
        if (v.m_LevelCount > 512 || v.m_LevelCount < 0)
            return ((CMessage)null);
        int i6;
        for (i6 = 0; i6 < 512; ++i6)
        {
            if (i6 >= v.m_LevelCount)
                break;
            v.m_PassLevels[i6] = ((CliProto.SPassLevel)CliProto.DecodeSPassLevel(ref poNetData));
        }
        return ((CMessage)v);
    }
    /// <summary>
    /// The payload is the single scalar m_BuyTimes.
    /// </summary>
    public static int EncodeCS_BUY_PT_TIMES_REQ(CMessage msg, ref CNetData poNetData)
    {
        CliProto.CS_BUY_PT_TIMES_REQ v = (CliProto.CS_BUY_PT_TIMES_REQ)msg;
        if (poNetData.Add(v.m_BuyTimes) == -1)
            return -1;
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_BUY_PT_TIMES_REQ(ref CNetData poNetData)
    {
        CliProto.CS_BUY_PT_TIMES_REQ v = new CliProto.CS_BUY_PT_TIMES_REQ();
        if (poNetData.Del(ref v.m_BuyTimes) == -1)
            return ((CMessage)null);
        return ((CMessage)v);
    }
    /// <summary>
    /// Writes m_Result, then m_BuyTimesLeft. The decoder reads them back in the same order.
    /// </summary>
    public static int EncodeSC_BUY_PT_TIMES_ACK(CMessage msg, ref CNetData poNetData)
    {
        CliProto.SC_BUY_PT_TIMES_ACK v = (CliProto.SC_BUY_PT_TIMES_ACK)msg;
        if (poNetData.Add(v.m_Result) == -1)
            return -1;
        if (poNetData.Add(v.m_BuyTimesLeft) == -1)
            return -1;
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_BUY_PT_TIMES_ACK(ref CNetData poNetData)
    {
        CliProto.SC_BUY_PT_TIMES_ACK v = new CliProto.SC_BUY_PT_TIMES_ACK();
        if (poNetData.Del(ref v.m_Result) == -1)
            return ((CMessage)null);
        if (poNetData.Del(ref v.m_BuyTimesLeft) == -1)
            return ((CMessage)null);
        return ((CMessage)v);
    }
    /// <summary>
    /// Fieldless request: nothing is written.
    /// </summary>
    public static int EncodeCS_GET_MD_BASEINFO_REQ(CMessage msg, ref CNetData poNetData)
    {
        CliProto.CS_GET_MD_BASEINFO_REQ v = (CliProto.CS_GET_MD_BASEINFO_REQ)msg;
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_GET_MD_BASEINFO_REQ(ref CNetData poNetData)
    {
        CliProto.CS_GET_MD_BASEINFO_REQ v = new CliProto.CS_GET_MD_BASEINFO_REQ();
        return ((CMessage)v);
    }
    /// <summary>
    /// Writes only the three scalars m_Times, m_Buys and m_Pass. Unlike the PT and FD base-info
    /// ACKs, it has no level list.
    /// </summary>
    public static int EncodeSC_GET_MD_BASEINFO_ACK(CMessage msg, ref CNetData poNetData)
    {
        CliProto.SC_GET_MD_BASEINFO_ACK v = (CliProto.SC_GET_MD_BASEINFO_ACK)msg;
        if (poNetData.Add(v.m_Times) == -1)
            return -1;
        if (poNetData.Add(v.m_Buys) == -1)
            return -1;
        if (poNetData.Add(v.m_Pass) == -1)
            return -1;
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_GET_MD_BASEINFO_ACK(ref CNetData poNetData)
    {
        CliProto.SC_GET_MD_BASEINFO_ACK v = new CliProto.SC_GET_MD_BASEINFO_ACK();
        if (poNetData.Del(ref v.m_Times) == -1)
            return ((CMessage)null);
        if (poNetData.Del(ref v.m_Buys) == -1)
            return ((CMessage)null);
        if (poNetData.Del(ref v.m_Pass) == -1)
            return ((CMessage)null);
        return ((CMessage)v);
    }
    /// <summary>
    /// The payload is the single scalar m_BuyTimes, the same layout as CS_BUY_PT_TIMES_REQ.
    /// </summary>
    public static int EncodeCS_BUY_MD_TIMES_REQ(CMessage msg, ref CNetData poNetData)
    {
        CliProto.CS_BUY_MD_TIMES_REQ v = (CliProto.CS_BUY_MD_TIMES_REQ)msg;
        if (poNetData.Add(v.m_BuyTimes) == -1)
            return -1;
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_BUY_MD_TIMES_REQ(ref CNetData poNetData)
    {
        CliProto.CS_BUY_MD_TIMES_REQ v = new CliProto.CS_BUY_MD_TIMES_REQ();
        if (poNetData.Del(ref v.m_BuyTimes) == -1)
            return ((CMessage)null);
        return ((CMessage)v);
    }
    /// <summary>
    /// Writes m_Result, then m_BuyTimesLeft, the same layout as SC_BUY_PT_TIMES_ACK.
    /// </summary>
    public static int EncodeSC_BUY_MD_TIMES_ACK(CMessage msg, ref CNetData poNetData)
    {
        CliProto.SC_BUY_MD_TIMES_ACK v = (CliProto.SC_BUY_MD_TIMES_ACK)msg;
        if (poNetData.Add(v.m_Result) == -1)
            return -1;
        if (poNetData.Add(v.m_BuyTimesLeft) == -1)
            return -1;
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_BUY_MD_TIMES_ACK(ref CNetData poNetData)
    {
        CliProto.SC_BUY_MD_TIMES_ACK v = new CliProto.SC_BUY_MD_TIMES_ACK();
        if (poNetData.Del(ref v.m_Result) == -1)
            return ((CMessage)null);
        if (poNetData.Del(ref v.m_BuyTimesLeft) == -1)
            return ((CMessage)null);
        return ((CMessage)v);
    }
    /// <summary>
    /// Fieldless request: nothing is written, and its decoder reads nothing.
    /// </summary>
    public static int EncodeCS_GET_FD_BASEINFO_REQ(CMessage msg, ref CNetData poNetData)
    {
        CliProto.CS_GET_FD_BASEINFO_REQ v = (CliProto.CS_GET_FD_BASEINFO_REQ)msg;
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_GET_FD_BASEINFO_REQ(ref CNetData poNetData)
    {
        CliProto.CS_GET_FD_BASEINFO_REQ v = new CliProto.CS_GET_FD_BASEINFO_REQ();
        return ((CMessage)v);
    }
    /// <summary>
    /// Same layout as SC_GET_PT_BASEINFO_ACK: three scalars, a level count, then up to 512
    /// SPassLevel entries, each written by EncodeSPassLevel.
    /// </summary>
    public static int EncodeSC_GET_FD_BASEINFO_ACK(CMessage msg, ref CNetData poNetData)
    {
        CliProto.SC_GET_FD_BASEINFO_ACK v = (CliProto.SC_GET_FD_BASEINFO_ACK)msg;
        if (poNetData.Add(v.m_Times) == -1)
            return -1;
        if (poNetData.Add(v.m_Buys) == -1)
            return -1;
        if (poNetData.Add(v.m_Pass) == -1)
            return -1;
        if (poNetData.Add(v.m_LevelCount) == -1)
            return -1;
        // Counts outside 0 to 512 return -1. The count has already been appended by then, and no
        // level entries follow it.
        if (v.m_LevelCount > 512 || v.m_LevelCount < 0)
            return -1;
        int i6;
        for (i6 = 0; i6 < 512; ++i6)
        {
            if (i6 >= v.m_LevelCount)
                break;
            CliProto.EncodeSPassLevel(v.m_PassLevels[i6], ref poNetData);
        }
        return poNetData.GetDataLen();
    }
}
