/*
 * Serializes and deserializes the rank and guild messages of the game protocol to and from a
 * CNetData buffer, with one Encode/Decode pair per message type. Each encoder casts the incoming
 * CMessage to its concrete type and appends fields with Add or AddString in a fixed order. The
 * matching decoder builds a new instance and reads the same fields back with Del or DelString in
 * that same order, so the two field lists must stay in step. Composite messages are written and
 * read by calling the encoders and decoders of their parts in sequence, and variable arrays are
 * preceded by a count checked against a fixed upper bound. Encoders report a failed write with -1
 * and decoders report a failed read with null.
 */
using System;
public partial class HeaderProto
{
    
    /// <summary>
    /// Reads a world boss record in wire order: three scalar fields, the boss buff, the guild
    /// count, a fixed block of guild entries, the attack info, then the status and the three time
    /// fields. Any scalar read that returns -1 ends decoding with null, while the nested decoders'
    /// results are stored as they are returned.
    /// </summary>
    public static CMessage DecodeSGuildWorldBossInfo(ref CNetData poNetData)
    {
        SGuildWorldBossInfo pstRet = new SGuildWorldBossInfo();
        // Del fills the field through the ref argument and signals a failed read with -1; every
        // scalar read in this file uses the same check-and-return-null pattern.
        if (poNetData.Del(ref pstRet.m_WBDBID) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_WBTmpId) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_Blood) == (Int32)(-1))
        {
            return null;
        }
        // The boss buff sits between m_Blood and m_GuildNum on the wire, so whatever writes this
        // record must place the buff at the same position.
        pstRet.m_BossBuff = (WBBossBuff)DecodeWBBossBuff(ref poNetData);
        if (poNetData.Del(ref pstRet.m_GuildNum) == (Int32)(-1))
        {
            return null;
        }
        // Exactly 1000 guild entries are read whatever m_GuildNum holds, so the sender must always
        // supply the full block and m_Guildlist must accept index 999.
        for (int iLoop = 0; iLoop < (Int32)(1000); iLoop++)
        {
            pstRet.m_Guildlist[iLoop] = (SGuildWBInfo)DecodeSGuildWBInfo(ref poNetData);
        }
        // The attack info begins only after all 1000 guild entries have been consumed, so its
        // position depends on each SGuildWBInfo reading exactly its own bytes.
        pstRet.m_Atk = (WBAtkInfo)DecodeWBAtkInfo(ref poNetData);
        if (poNetData.Del(ref pstRet.m_Status) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_Start) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_Stop) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_Next) == (Int32)(-1))
        {
            return null;
        }
        return pstRet;
    }
    /// <summary>
    /// Writes the count and then world boss records. The loop bound is 1, so only m_Infos[0] is
    /// encoded whatever m_Count says; with m_Count of 0, one record is still written. On success
    /// the value returned is whatever GetDataLen reports after the writes.
    /// </summary>
    public static Int32 EncodeSGuildWorldBossInfos(CMessage msg, ref CNetData poNetData)
    {
        SGuildWorldBossInfos pstVal = (SGuildWorldBossInfos)msg;
        if (poNetData.Add(pstVal.m_Count) == (Int32)(-1))
        {
            return -1;
        }
        for (int iLoop = 0; iLoop < (Int32)(1); iLoop++)
        {
            EncodeSGuildWorldBossInfo(pstVal.m_Infos[iLoop], ref poNetData);
        }
        return poNetData.GetDataLen();
    }
    
    /// <summary>
    /// Mirrors the encoder: reads the count, then exactly one SGuildWorldBossInfo into m_Infos[0],
    /// and leaves any later slots as they were after construction.
    /// </summary>
    public static CMessage DecodeSGuildWorldBossInfos(ref CNetData poNetData)
    {
        SGuildWorldBossInfos pstRet = new SGuildWorldBossInfos();
        if (poNetData.Del(ref pstRet.m_Count) == (Int32)(-1))
        {
            return null;
        }
        for (int iLoop = 0; iLoop < (Int32)(1); iLoop++)
        {
            pstRet.m_Infos[iLoop] = (SGuildWorldBossInfo)DecodeSGuildWorldBossInfo(ref poNetData);
        }
        return pstRet;
    }
    /// <summary>
    /// Writes the role id, then the server name as a string. SRankRole and SGuildListInfoPkg embed
    /// this pair.
    /// </summary>
    public static Int32 EncodeSCrossServerInfo(CMessage msg, ref CNetData poNetData)
    {
        SCrossServerInfo pstVal = (SCrossServerInfo)msg;
        if (poNetData.Add(pstVal.m_RoleDBID) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.AddString(pstVal.m_ServerName) == (Int32)(-1))
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    
    /// <summary>
    /// Either failed read returns null, so a caller that embeds this type, such as DecodeSRankRole,
    /// stores null in its m_CrossServerInfo field.
    /// </summary>
    public static CMessage DecodeSCrossServerInfo(ref CNetData poNetData)
    {
        SCrossServerInfo pstRet = new SCrossServerInfo();
        if (poNetData.Del(ref pstRet.m_RoleDBID) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.DelString(ref pstRet.m_ServerName) == (Int32)(-1))
        {
            return null;
        }
        return pstRet;
    }
    /// <summary>
    /// The rank request carries the role id, rank type and page. It is also written at the head of
    /// SRankRoleAck and SRankGuildAck, which echo the request before their results.
    /// </summary>
    public static Int32 EncodeSRankRoleReq(CMessage msg, ref CNetData poNetData)
    {
        SRankRoleReq pstVal = (SRankRoleReq)msg;
        if (poNetData.Add(pstVal.m_RoleDBID) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_RankType) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_Page) == (Int32)(-1))
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSRankRoleReq(ref CNetData poNetData)
    {
        SRankRoleReq pstRet = new SRankRoleReq();
        if (poNetData.Del(ref pstRet.m_RoleDBID) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_RankType) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_Page) == (Int32)(-1))
        {
            return null;
        }
        return pstRet;
    }
    /// <summary>
    /// A ranked role is the role's server info followed directly by its cross-server info, with no
    /// length prefix. The decoder therefore relies on each part consuming exactly the bytes its
    /// encoder wrote.
    /// </summary>
    public static Int32 EncodeSRankRole(CMessage msg, ref CNetData poNetData)
    {
        SRankRole pstVal = (SRankRole)msg;
        int ret = 0;
        ret = EncodeSRoleRsServerInfo(pstVal.m_RoleInfo, ref poNetData);
        ret = EncodeSCrossServerInfo(pstVal.m_CrossServerInfo, ref poNetData);
        return poNetData.GetDataLen();
    }
    
    /// <summary>
    /// Decodes the two parts in the order the encoder wrote them.
    /// </summary>
    public static CMessage DecodeSRankRole(ref CNetData poNetData)
    {
        SRankRole pstRet = new SRankRole();
        pstRet.m_RoleInfo = (SRoleRsServerInfo)DecodeSRoleRsServerInfo(ref poNetData);
        pstRet.m_CrossServerInfo = (SCrossServerInfo)DecodeSCrossServerInfo(ref poNetData);
        return pstRet;
    }
    /// <summary>
    /// Writes the echoed request, the total count and the player's own rank values, then the list
    /// count and up to 20 SRankRole entries.
    /// </summary>
    public static Int32 EncodeSRankRoleAck(CMessage msg, ref CNetData poNetData)
    {
        SRankRoleAck pstVal = (SRankRoleAck)msg;
        int ret = 0;
        ret = EncodeSRankRoleReq(pstVal.m_Req, ref poNetData);
        if (poNetData.Add(pstVal.m_TotalCount) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_SelfRank) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_SelfWsMoney) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_SelfWsTime) == (Int32)(-1))
        {
            return -1;
        }
        // The count goes out before the entries so the decoder knows how many to read.
        if (poNetData.Add(pstVal.m_RankCount) == (Int32)(-1))
        {
            return -1;
        }
        // Only counts from 0 to 20 are accepted, matching the loop bound below. A count of 21 or
        // -1 makes the method return -1.
        if (pstVal.m_RankCount > (Int32)(20) || pstVal.m_RankCount < 0)
        {
            return -1;
        }
        // The loop runs up to the fixed bound but breaks at m_RankCount. With m_RankCount of 3,
        // entries 0, 1 and 2 are written and the loop stops at index 3; with 0, no entries are
        // written.
        for (int iLoop = 0; iLoop < (Int32)(20); iLoop++)
        {
            if (iLoop >= pstVal.m_RankCount)
            {
                break;
            }
            ret = EncodeSRankRole(pstVal.m_Rank[iLoop], ref poNetData);
        }
        return poNetData.GetDataLen();
    }
    
    /// <summary>
    /// Reads in the encoder's order: the echoed request, the totals, the player's own rank values,
    /// the count, then the entries.
    /// </summary>
    public static CMessage DecodeSRankRoleAck(ref CNetData poNetData)
    {
        SRankRoleAck pstRet = new SRankRoleAck();
        // The leading part of the reply is decoded with the request decoder, because the encoder
        // wrote m_Req with EncodeSRankRoleReq.
        pstRet.m_Req = (SRankRoleReq)DecodeSRankRoleReq(ref poNetData);
        if (poNetData.Del(ref pstRet.m_TotalCount) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_SelfRank) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_SelfWsMoney) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_SelfWsTime) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_RankCount) == (Int32)(-1))
        {
            return null;
        }
        // A received count outside 0..20 yields null before any entry is read, which keeps the
        // loop index within the fixed bound.
        if (pstRet.m_RankCount > (Int32)(20) || pstRet.m_RankCount < 0)
        {
            return null;
        }
        // Only the first m_RankCount slots of m_Rank are filled; the remaining slots keep the
        // values they had after construction.
        for (int iLoop = 0; iLoop < (Int32)(20); iLoop++)
        {
            if (iLoop >= pstRet.m_RankCount)
            {
                break;
            }
            pstRet.m_Rank[iLoop] = (SRankRole)DecodeSRankRole(ref poNetData);
        }
        return pstRet;
    }
    /// <summary>
    /// A guild list request holds only the page number.
    /// </summary>
    public static Int32 EncodeSGuildListReq(CMessage msg, ref CNetData poNetData)
    {
        SGuildListReq pstVal = (SGuildListReq)msg;
        if (poNetData.Add(pstVal.m_Page) == (Int32)(-1))
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSGuildListReq(ref CNetData poNetData)
    {
        SGuildListReq pstRet = new SGuildListReq();
        if (poNetData.Del(ref pstRet.m_Page) == (Int32)(-1))
        {
            return null;
        }
        return pstRet;
    }
    /// <summary>
    /// Writes one guild's summary: two ids, the name and aim strings, the level, the president's
    /// name and two president values, the member count and cap, and the status. Strings and
    /// integers are interleaved, so this order must match DecodeSGuildListInfo exactly.
    /// </summary>
    public static Int32 EncodeSGuildListInfo(CMessage msg, ref CNetData poNetData)
    {
        SGuildListInfo pstVal = (SGuildListInfo)msg;
        if (poNetData.Add(pstVal.m_GuildDBId) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_GuildId) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.AddString(pstVal.m_GuildName) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.AddString(pstVal.m_GuildAim) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_GuildLv) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.AddString(pstVal.m_PresidentName) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_PresidentVIP) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_PresidentMilitery) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_MemberCount) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_MemberMax) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_Status) == (Int32)(-1))
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    
    /// <summary>
    /// Reads the eleven fields in the encoder's order. The first failed read returns null and
    /// discards the partly filled object.
    /// </summary>
    public static CMessage DecodeSGuildListInfo(ref CNetData poNetData)
    {
        SGuildListInfo pstRet = new SGuildListInfo();
        if (poNetData.Del(ref pstRet.m_GuildDBId) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_GuildId) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.DelString(ref pstRet.m_GuildName) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.DelString(ref pstRet.m_GuildAim) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_GuildLv) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.DelString(ref pstRet.m_PresidentName) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_PresidentVIP) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_PresidentMilitery) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_MemberCount) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_MemberMax) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_Status) == (Int32)(-1))
        {
            return null;
        }
        return pstRet;
    }
    /// <summary>
    /// A guild PvP record holds six integers, in order: index, level, point, win, deuce and lose.
    /// SGuildPVP writes two of these records back to back.
    /// </summary>
    public static Int32 EncodeSGuildPVPINFO(CMessage msg, ref CNetData poNetData)
    {
        SGuildPVPINFO pstVal = (SGuildPVPINFO)msg;
        if (poNetData.Add(pstVal.m_Index) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_Level) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_Point) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_Win) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_Deuce) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_Lose) == (Int32)(-1))
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSGuildPVPINFO(ref CNetData poNetData)
    {
        SGuildPVPINFO pstRet = new SGuildPVPINFO();
        if (poNetData.Del(ref pstRet.m_Index) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_Level) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_Point) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_Win) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_Deuce) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_Lose) == (Int32)(-1))
        {
            return null;
        }
        return pstRet;
    }
    /// <summary>
    /// Writes the week record before the month record. The decoder fills m_Week and m_Month in the
    /// same order, so swapping them here would swap the values on the receiving side.
    /// </summary>
    public static Int32 EncodeSGuildPVP(CMessage msg, ref CNetData poNetData)
    {
        SGuildPVP pstVal = (SGuildPVP)msg;
        int ret = 0;
        ret = EncodeSGuildPVPINFO(pstVal.m_Week, ref poNetData);
        ret = EncodeSGuildPVPINFO(pstVal.m_Month, ref poNetData);
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSGuildPVP(ref CNetData poNetData)
    {
        SGuildPVP pstRet = new SGuildPVP();
        pstRet.m_Week = (SGuildPVPINFO)DecodeSGuildPVPINFO(ref poNetData);
        pstRet.m_Month = (SGuildPVPINFO)DecodeSGuildPVPINFO(ref poNetData);
        return pstRet;
    }
    /// <summary>
    /// The pirate info holds a single point value and is the last part of SGuildListInfoPkg.
    /// </summary>
    public static Int32 EncodeSGuildPirateInfo(CMessage msg, ref CNetData poNetData)
    {
        SGuildPirateInfo pstVal = (SGuildPirateInfo)msg;
        if (poNetData.Add(pstVal.m_Point) == (Int32)(-1))
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSGuildPirateInfo(ref CNetData poNetData)
    {
        SGuildPirateInfo pstRet = new SGuildPirateInfo();
        if (poNetData.Del(ref pstRet.m_Point) == (Int32)(-1))
        {
            return null;
        }
        return pstRet;
    }
    /// <summary>
    /// A guild ranking entry is m_Attack, then PvP (week and month), the guild summary, the
    /// cross-server info and the pirate info. SRankGuildAck writes one of these per entry, and the
    /// layout must match DecodeSGuildListInfoPkg.
    /// </summary>
    public static Int32 EncodeSGuildListInfoPkg(CMessage msg, ref CNetData poNetData)
    {
        SGuildListInfoPkg pstVal = (SGuildListInfoPkg)msg;
        int ret = 0;
        if (poNetData.Add(pstVal.m_Attack) == (Int32)(-1))
        {
            return -1;
        }
        ret = EncodeSGuildPVP(pstVal.m_PVP, ref poNetData);
        ret = EncodeSGuildListInfo(pstVal.m_Info, ref poNetData);
        ret = EncodeSCrossServerInfo(pstVal.m_CrossServerInfo, ref poNetData);
        ret = EncodeSGuildPirateInfo(pstVal.m_PirateInfo, ref poNetData);
        return poNetData.GetDataLen();
    }
    
    /// <summary>
    /// Reads m_Attack and then the four parts in the encoder's order. Only a failed m_Attack read
    /// makes this method itself return null; the nested results are assigned as returned.
    /// </summary>
    public static CMessage DecodeSGuildListInfoPkg(ref CNetData poNetData)
    {
        SGuildListInfoPkg pstRet = new SGuildListInfoPkg();
        if (poNetData.Del(ref pstRet.m_Attack) == (Int32)(-1))
        {
            return null;
        }
        pstRet.m_PVP = (SGuildPVP)DecodeSGuildPVP(ref poNetData);
        pstRet.m_Info = (SGuildListInfo)DecodeSGuildListInfo(ref poNetData);
        pstRet.m_CrossServerInfo = (SCrossServerInfo)DecodeSCrossServerInfo(ref poNetData);
        pstRet.m_PirateInfo = (SGuildPirateInfo)DecodeSGuildPirateInfo(ref poNetData);
        return pstRet;
    }
    /// <summary>
    /// Uses the same header as SRankRoleAck: the echoed SRankRoleReq, the total count and the
    /// player's own rank. Then come a count and up to 50 guild entries.
    /// </summary>
    public static Int32 EncodeSRankGuildAck(CMessage msg, ref CNetData poNetData)
    {
        SRankGuildAck pstVal = (SRankGuildAck)msg;
        int ret = 0;
        ret = EncodeSRankRoleReq(pstVal.m_Req, ref poNetData);
        if (poNetData.Add(pstVal.m_TotalCount) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_SelfRank) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_Count) == (Int32)(-1))
        {
            return -1;
        }
        // Counts outside 0..50 are rejected with -1; 50 is also the bound of the loop below.
        if (pstVal.m_Count > (Int32)(50) || pstVal.m_Count < 0)
        {
            return -1;
        }
        // Writes m_Info[0] through m_Info[m_Count - 1]. For example, m_Count of 2 writes two
        // SGuildListInfoPkg entries and breaks at index 2.
        for (int iLoop = 0; iLoop < (Int32)(50); iLoop++)
        {
            if (iLoop >= pstVal.m_Count)
            {
                break;
            }
            ret = EncodeSGuildListInfoPkg(pstVal.m_Info[iLoop], ref poNetData);
        }
        return poNetData.GetDataLen();
    }
    
    /// <summary>
    /// Decodes the header fields in order, checks the count against 0..50 and returns null if it is
    /// out of range, then reads that many SGuildListInfoPkg entries.
    /// </summary>
    public static CMessage DecodeSRankGuildAck(ref CNetData poNetData)
    {
        SRankGuildAck pstRet = new SRankGuildAck();
        pstRet.m_Req = (SRankRoleReq)DecodeSRankRoleReq(ref poNetData);
        if (poNetData.Del(ref pstRet.m_TotalCount) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_SelfRank) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_Count) == (Int32)(-1))
        {
            return null;
        }
        if (pstRet.m_Count > (Int32)(50) || pstRet.m_Count < 0)
        {
            return null;
        }
        for (int iLoop = 0; iLoop < (Int32)(50); iLoop++)
        {
            if (iLoop >= pstRet.m_Count)
            {
                break;
            }
            pstRet.m_Info[iLoop] = (SGuildListInfoPkg)DecodeSGuildListInfoPkg(ref poNetData);
        }
        return pstRet;
    }
    /// <summary>
    /// The guild list reply is the operation type, the result and the enter request count, followed
    /// by a count and up to 100 SGuildListInfo summaries.
    /// </summary>
    public static Int32 EncodeSGuildListAck(CMessage msg, ref CNetData poNetData)
    {
        SGuildListAck pstVal = (SGuildListAck)msg;
        int ret = 0;
        if (poNetData.Add(pstVal.m_OpType) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_Result) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_EnterRequestCount) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_Count) == (Int32)(-1))
        {
            return -1;
        }
        // The limit here is 100, double the 50 of the guild rank reply; an out-of-range count
        // returns -1.
        if (pstVal.m_Count > (Int32)(100) || pstVal.m_Count < 0)
        {
            return -1;
        }
        for (int iLoop = 0; iLoop < (Int32)(100); iLoop++)
        {
            if (iLoop >= pstVal.m_Count)
            {
                break;
            }
            ret = EncodeSGuildListInfo(pstVal.m_Info[iLoop], ref poNetData);
        }
        return poNetData.GetDataLen();
    }
    
    /// <summary>
    /// Reads the op type, result, enter request count and count. A count above 100 or below 0 gives
    /// null; otherwise m_Info is filled from index 0 up to the count.
    /// </summary>
    public static CMessage DecodeSGuildListAck(ref CNetData poNetData)
    {
        SGuildListAck pstRet = new SGuildListAck();
        if (poNetData.Del(ref pstRet.m_OpType) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_Result) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_EnterRequestCount) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_Count) == (Int32)(-1))
        {
            return null;
        }
        if (pstRet.m_Count > (Int32)(100) || pstRet.m_Count < 0)
        {
            return null;
        }
        for (int iLoop = 0; iLoop < (Int32)(100); iLoop++)
        {
            if (iLoop >= pstRet.m_Count)
            {
                break;
            }
            pstRet.m_Info[iLoop] = (SGuildListInfo)DecodeSGuildListInfo(ref poNetData);
        }
        return pstRet;
    }
    /// <summary>
    /// The enter request names the guild by m_GuildDBId alone. The reply that follows carries a
    /// result and then the same id field.
    /// </summary>
    public static Int32 EncodeSGuildEnterReq(CMessage msg, ref CNetData poNetData)
    {
        SGuildEnterReq pstVal = (SGuildEnterReq)msg;
        if (poNetData.Add(pstVal.m_GuildDBId) == (Int32)(-1))
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSGuildEnterReq(ref CNetData poNetData)
    {
        SGuildEnterReq pstRet = new SGuildEnterReq();
        if (poNetData.Del(ref pstRet.m_GuildDBId) == (Int32)(-1))
        {
            return null;
        }
        return pstRet;
    }
    public static Int32 EncodeSGuildEnterAck(CMessage msg, ref CNetData poNetData)
    {
        SGuildEnterAck pstVal = (SGuildEnterAck)msg;
        if (poNetData.Add(pstVal.m_Result) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_GuildDBId) == (Int32)(-1))
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSGuildEnterAck(ref CNetData poNetData)
    {
        SGuildEnterAck pstRet = new SGuildEnterAck();
        if (poNetData.Del(ref pstRet.m_Result) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_GuildDBId) == (Int32)(-1))
        {
            return null;
        }
        return pstRet;
    }
    /// <summary>
    /// The leave reply is a single result value.
    /// </summary>
    public static Int32 EncodeSGuildLeaveAck(CMessage msg, ref CNetData poNetData)
    {
        SGuildLeaveAck pstVal = (SGuildLeaveAck)msg;
        if (poNetData.Add(pstVal.m_Result) == (Int32)(-1))
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSGuildLeaveAck(ref CNetData poNetData)
    {
        SGuildLeaveAck pstRet = new SGuildLeaveAck();
        if (poNetData.Del(ref pstRet.m_Result) == (Int32)(-1))
        {
            return null;
        }
        return pstRet;
    }
    /// <summary>
    /// The creation request is two strings, name then aim, followed by m_CostType.
    /// </summary>
    public static Int32 EncodeSGuildCreateReq(CMessage msg, ref CNetData poNetData)
    {
        SGuildCreateReq pstVal = (SGuildCreateReq)msg;
        if (poNetData.AddString(pstVal.m_GuildName) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.AddString(pstVal.m_GuildAim) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_CostType) == (Int32)(-1))
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSGuildCreateReq(ref CNetData poNetData)
    {
        SGuildCreateReq pstRet = new SGuildCreateReq();
        if (poNetData.DelString(ref pstRet.m_GuildName) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.DelString(ref pstRet.m_GuildAim) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_CostType) == (Int32)(-1))
        {
            return null;
        }
        return pstRet;
    }
    /// <summary>
    /// The creation reply carries only the result.
    /// </summary>
    public static Int32 EncodeSGuildCreateAck(CMessage msg, ref CNetData poNetData)
    {
        SGuildCreateAck pstVal = (SGuildCreateAck)msg;
        if (poNetData.Add(pstVal.m_Result) == (Int32)(-1))
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSGuildCreateAck(ref CNetData poNetData)
    {
        SGuildCreateAck pstRet = new SGuildCreateAck();
        if (poNetData.Del(ref pstRet.m_Result) == (Int32)(-1))
        {
            return null;
        }
        return pstRet;
    }
    /// <summary>
    /// Writes fifteen fields of the player's guild view in a fixed order: the op type, the two ids,
    /// three strings (name, notice, aim), the member numbers, contribution, activity, the two pray
    /// counters, the position and the two mine values.
    /// </summary>
    public static Int32 EncodeSGuildBaseInfo(CMessage msg, ref CNetData poNetData)
    {
        SGuildBaseInfo pstVal = (SGuildBaseInfo)msg;
        if (poNetData.Add(pstVal.m_OpType) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_GuildDBId) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_GuildId) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.AddString(pstVal.m_GuildName) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.AddString(pstVal.m_GuildNotice) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.AddString(pstVal.m_GuildAim) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_MemberCount) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_MemberMax) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_MyContribution) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_DayActivity) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_AvaPrayTimes) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_MaxPrayTimes) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_Position) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_MineBuff) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_MineRank) == (Int32)(-1))
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    
    /// <summary>
    /// Reads the same fifteen fields in the same order and returns null on the first failed read.
    /// </summary>
    public static CMessage DecodeSGuildBaseInfo(ref CNetData poNetData)
    {
        SGuildBaseInfo pstRet = new SGuildBaseInfo();
        if (poNetData.Del(ref pstRet.m_OpType) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_GuildDBId) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_GuildId) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.DelString(ref pstRet.m_GuildName) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.DelString(ref pstRet.m_GuildNotice) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.DelString(ref pstRet.m_GuildAim) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_MemberCount) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_MemberMax) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_MyContribution) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_DayActivity) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_AvaPrayTimes) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_MaxPrayTimes) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_Position) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_MineBuff) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_MineRank) == (Int32)(-1))
        {
            return null;
        }
        return pstRet;
    }
    /// <summary>
    /// A guild log entry is the type, two name and military-level pairs, three integer data fields,
    /// a string data field and the time. m_Data4 is written with AddString while m_Data1 to m_Data3
    /// use Add, so the decoder must use DelString for that one slot.
    /// </summary>
    public static Int32 EncodeSGuildLog(CMessage msg, ref CNetData poNetData)
    {
        SGuildLog pstVal = (SGuildLog)msg;
        if (poNetData.Add(pstVal.m_Type) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.AddString(pstVal.m_Name1) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_MilitaryLevel1) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.AddString(pstVal.m_Name2) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_MilitaryLevel2) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_Data1) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_Data2) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_Data3) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.AddString(pstVal.m_Data4) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_Time) == (Int32)(-1))
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    
    /// <summary>
    /// Mirrors EncodeSGuildLog field by field, returning null at the first failed read.
    /// </summary>
    public static CMessage DecodeSGuildLog(ref CNetData poNetData)
    {
        SGuildLog pstRet = new SGuildLog();
        if (poNetData.Del(ref pstRet.m_Type) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.DelString(ref pstRet.m_Name1) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_MilitaryLevel1) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.DelString(ref pstRet.m_Name2) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_MilitaryLevel2) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_Data1) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_Data2) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_Data3) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.DelString(ref pstRet.m_Data4) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_Time) == (Int32)(-1))
        {
            return null;
        }
        return pstRet;
    }
    /// <summary>
    /// The log reply is the result and a count, followed by up to 100 SGuildLog entries. Counts
    /// outside 0..100 give -1; a count of 0 writes only the result and the count.
    /// </summary>
    public static Int32 EncodeSGuildLogAck(CMessage msg, ref CNetData poNetData)
    {
        SGuildLogAck pstVal = (SGuildLogAck)msg;
        int ret = 0;
        if (poNetData.Add(pstVal.m_Result) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.Add(pstVal.m_Count) == (Int32)(-1))
        {
            return -1;
        }
        if (pstVal.m_Count > (Int32)(100) || pstVal.m_Count < 0)
        {
            return -1;
        }
        for (int iLoop = 0; iLoop < (Int32)(100); iLoop++)
        {
            if (iLoop >= pstVal.m_Count)
            {
                break;
            }
            ret = EncodeSGuildLog(pstVal.m_LogInfo[iLoop], ref poNetData);
        }
        return poNetData.GetDataLen();
    }
    
    /// <summary>
    /// A count outside 0..100 gives null; otherwise m_LogInfo is filled from index 0 up to count -
    /// 1.
    /// </summary>
    public static CMessage DecodeSGuildLogAck(ref CNetData poNetData)
    {
        SGuildLogAck pstRet = new SGuildLogAck();
        if (poNetData.Del(ref pstRet.m_Result) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.Del(ref pstRet.m_Count) == (Int32)(-1))
        {
            return null;
        }
        if (pstRet.m_Count > (Int32)(100) || pstRet.m_Count < 0)
        {
            return null;
        }
        for (int iLoop = 0; iLoop < (Int32)(100); iLoop++)
        {
            if (iLoop >= pstRet.m_Count)
            {
                break;
            }
            pstRet.m_LogInfo[iLoop] = (SGuildLog)DecodeSGuildLog(ref poNetData);
        }
        return pstRet;
    }
    /// <summary>
    /// Notice and aim changes share one pattern: the request carries the new string alone, and the
    /// reply carries the result followed by that string.
    /// </summary>
    public static Int32 EncodeSGuildChangeNoticeReq(CMessage msg, ref CNetData poNetData)
    {
        SGuildChangeNoticeReq pstVal = (SGuildChangeNoticeReq)msg;
        if (poNetData.AddString(pstVal.m_NewNotice) == (Int32)(-1))
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSGuildChangeNoticeReq(ref CNetData poNetData)
    {
        SGuildChangeNoticeReq pstRet = new SGuildChangeNoticeReq();
        if (poNetData.DelString(ref pstRet.m_NewNotice) == (Int32)(-1))
        {
            return null;
        }
        return pstRet;
    }
    /// <summary>
    /// The result comes before the new notice, and DecodeSGuildChangeNoticeAck reads them in that
    /// order.
    /// </summary>
    public static Int32 EncodeSGuildChangeNoticeAck(CMessage msg, ref CNetData poNetData)
    {
        SGuildChangeNoticeAck pstVal = (SGuildChangeNoticeAck)msg;
        if (poNetData.Add(pstVal.m_Result) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.AddString(pstVal.m_NewNotice) == (Int32)(-1))
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSGuildChangeNoticeAck(ref CNetData poNetData)
    {
        SGuildChangeNoticeAck pstRet = new SGuildChangeNoticeAck();
        if (poNetData.Del(ref pstRet.m_Result) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.DelString(ref pstRet.m_NewNotice) == (Int32)(-1))
        {
            return null;
        }
        return pstRet;
    }
    /// <summary>
    /// The request carries only the new aim text.
    /// </summary>
    public static Int32 EncodeSGuildChangeAimReq(CMessage msg, ref CNetData poNetData)
    {
        SGuildChangeAimReq pstVal = (SGuildChangeAimReq)msg;
        if (poNetData.AddString(pstVal.m_NewAim) == (Int32)(-1))
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSGuildChangeAimReq(ref CNetData poNetData)
    {
        SGuildChangeAimReq pstRet = new SGuildChangeAimReq();
        if (poNetData.DelString(ref pstRet.m_NewAim) == (Int32)(-1))
        {
            return null;
        }
        return pstRet;
    }
    /// <summary>
    /// The result is written first and then the aim text, matching the read order of
    /// DecodeSGuildChangeAimAck.
    /// </summary>
    public static Int32 EncodeSGuildChangeAimAck(CMessage msg, ref CNetData poNetData)
    {
        SGuildChangeAimAck pstVal = (SGuildChangeAimAck)msg;
        if (poNetData.Add(pstVal.m_Result) == (Int32)(-1))
        {
            return -1;
        }
        if (poNetData.AddString(pstVal.m_NewAim) == (Int32)(-1))
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSGuildChangeAimAck(ref CNetData poNetData)
    {
        SGuildChangeAimAck pstRet = new SGuildChangeAimAck();
        if (poNetData.Del(ref pstRet.m_Result) == (Int32)(-1))
        {
            return null;
        }
        if (poNetData.DelString(ref pstRet.m_NewAim) == (Int32)(-1))
        {
            return null;
        }
        return pstRet;
    }
}
