public partial class CliProto
{
    /// <summary>
    /// Rebuilds a match-result notice by reading fields in a fixed wire order: role id, result, the
    /// match info block, then our camp id, our count and our two arrays, then the enemy camp id,
    /// enemy count and enemy arrays. It returns null when a scalar read reports -1 or a count falls
    /// outside 0 to 15, and the caller then gets no partial message. The order here must match,
    /// field for field, whatever wrote the buffer.
    /// </summary>
    public static CMessage DecodeMS_CROSS_MATCHRESULT_NTF(ref CNetData poNetData)
    {
        // Fields not reached before an early null return never reach the caller, because the
        // half-filled object is dropped.
        MS_CROSS_MATCHRESULT_NTF result = new MS_CROSS_MATCHRESULT_NTF();
        if (poNetData.Del(ref result.m_RoleDBID) == -1)
        {
            return (null);
        }
        if (poNetData.Del(ref result.m_Result) == -1)
        {
            return (null);
        }
        // The match info block sits between m_Result and m_OurCampID on the wire, so it must be
        // decoded at exactly this point or every later field is read from the wrong offset.
        result.m_CrossMatchInfo = (CliProto.SCrossMatchInfo)CliProto.DecodeSCrossMatchInfo(ref poNetData);
        if (poNetData.Del(ref result.m_OurCampID) == -1)
        {
            return (null);
        }
        if (poNetData.Del(ref result.m_OurCount) == -1)
        {
            return (null);
        }
        // The count comes from the wire and is checked against 0 to 15 before use. Those are the
        // only slots the loops below visit, so a value such as 20 or -1 makes the whole message
        // null instead of being trusted.
        if (result.m_OurCount > 15 || result.m_OurCount < 0)
        {
            return (null);
        }
        // The loop runs to the fixed cap of 15 but stops at the count. For m_OurCount = 3 it
        // decodes slots 0, 1 and 2 and leaves slots 3 to 14 as the constructor left them.
        for (int i = 0; i < 15; ++i)
        {
            if (i >= result.m_OurCount)
            {
                break;
            }
            result.m_OurCamps[i] = (HeaderProto.SRoleRsServerInfo)HeaderProto.DecodeSRoleRsServerInfo(ref poNetData);
        }
        // No second count is read. m_OurCount also sizes m_OurServerInfo, so the wire holds all
        // the role entries first and then the same number of server entries. With a count of 2 the
        // order is role, role, server, server.
        if (result.m_OurCount > 15 || result.m_OurCount < 0)
        {
            return (null);
        }
        for (int i = 0; i < 15; ++i)
        {
            if (i >= result.m_OurCount)
            {
                break;
            }
            result.m_OurServerInfo[i] = (HeaderProto.SCrossServerInfo)HeaderProto.DecodeSCrossServerInfo(ref poNetData);
        }
        // The enemy side repeats the same layout: camp id, one count, that many role entries, then
        // that many server entries.
        if (poNetData.Del(ref result.m_EnemyCampID) == -1)
        {
            return (null);
        }
        if (poNetData.Del(ref result.m_EnemyCount) == -1)
        {
            return (null);
        }
        // The enemy count has the same 0 to 15 limit and gets the same null-on-violation rule as
        // our count.
        if (result.m_EnemyCount > 15 || result.m_EnemyCount < 0)
        {
            return (null);
        }
        for (int i = 0; i < 15; ++i)
        {
            if (i >= result.m_EnemyCount)
            {
                break;
            }
            result.m_EnemyCamps[i] = (HeaderProto.SRoleRsServerInfo)HeaderProto.DecodeSRoleRsServerInfo(ref poNetData);
        }
        // As on our side, the single enemy count governs both enemy arrays, so both reads below
        // are bound to it.
        if (result.m_EnemyCount > 15 || result.m_EnemyCount < 0)
        {
            return (null);
        }
        for (int i = 0; i < 15; ++i)
        {
            if (i >= result.m_EnemyCount)
            {
                break;
            }
            result.m_EnemyServerInfo[i] = (HeaderProto.SCrossServerInfo)HeaderProto.DecodeSCrossServerInfo(ref poNetData);
        }
        return (result);
    }
    /// <summary>
    /// Serialises a team sync notice into poNetData: match info, team status, member count, then
    /// that many role ids. It returns -1 on the first failed Add, otherwise the value of GetDataLen
    /// after the writes.
    /// </summary>
    public static int EncodeMS_CROSS_SYNCTEAM_NTF(CMessage msg, ref CNetData poNetData)
    {
        // The cast throws InvalidCastException if msg is a different CMessage subtype, so callers
        // must pair each message with its own encoder.
        MS_CROSS_SYNCTEAM_NTF data = ((MS_CROSS_SYNCTEAM_NTF)msg);
        CliProto.EncodeSCrossMatchInfo(data.m_CrossMatchInfo, ref poNetData);
        if (poNetData.Add(data.m_TeamStatus) == -1)
        {
            return (-(1));
        }
        if (poNetData.Add(data.m_TeamRoleCount) == -1)
        {
            return (-(1));
        }
        // The count is appended before this range check. A rejected count therefore returns -1
        // with the count already in the buffer, and the caller must not send that buffer.
        if (data.m_TeamRoleCount > 15 || data.m_TeamRoleCount < 0)
        {
            return (-(1));
        }
        // Only the first m_TeamRoleDBID entries up to the count are written. For a count of 4, ids
        // 0 to 3 go out and the rest of the array is ignored.
        for (int i = 0; i < 15; ++i)
        {
            if (i >= data.m_TeamRoleCount)
            {
                break;
            }
            if (poNetData.Add(data.m_TeamRoleDBID[i]) == -1)
            {
                return (-(1));
            }
        }
        return (poNetData.GetDataLen());
    }
    /// <summary>
    /// Reads the team sync notice back in the order the encoder writes it: match info, status,
    /// count, then that many ids. Any failed read or a count outside 0 to 15 yields null.
    /// </summary>
    public static CMessage DecodeMS_CROSS_SYNCTEAM_NTF(ref CNetData poNetData)
    {
        MS_CROSS_SYNCTEAM_NTF result = new MS_CROSS_SYNCTEAM_NTF();
        result.m_CrossMatchInfo = (CliProto.SCrossMatchInfo)CliProto.DecodeSCrossMatchInfo(ref poNetData);
        if (poNetData.Del(ref result.m_TeamStatus) == -1)
        {
            return (null);
        }
        if (poNetData.Del(ref result.m_TeamRoleCount) == -1)
        {
            return (null);
        }
        // The count comes from the wire and is checked before it is used as the loop bound,
        // keeping every index within the 15 slots the loop covers.
        if (result.m_TeamRoleCount > 15 || result.m_TeamRoleCount < 0)
        {
            return (null);
        }
        for (int i = 0; i < 15; ++i)
        {
            if (i >= result.m_TeamRoleCount)
            {
                break;
            }
            if (poNetData.Del(ref result.m_TeamRoleDBID[i]) == -1)
            {
                return (null);
            }
        }
        return (result);
    }
    /// <summary>
    /// The body is one rank request structure delegated to HeaderProto. The result is the buffer
    /// length after that structure is written.
    /// </summary>
    public static int EncodeMS_CROSS_ROLE_RANK_REQ(CMessage msg, ref CNetData poNetData)
    {
        MS_CROSS_ROLE_RANK_REQ data = ((MS_CROSS_ROLE_RANK_REQ)msg);
        HeaderProto.EncodeSRankRoleReq(data.m_Req, ref poNetData);
        return (poNetData.GetDataLen());
    }
    /// <summary>
    /// Decodes the single request structure; the whole message layout lives in
    /// HeaderProto.DecodeSRankRoleReq.
    /// </summary>
    public static CMessage DecodeMS_CROSS_ROLE_RANK_REQ(ref CNetData poNetData)
    {
        MS_CROSS_ROLE_RANK_REQ result = new MS_CROSS_ROLE_RANK_REQ();
        result.m_Req = (HeaderProto.SRankRoleReq)HeaderProto.DecodeSRankRoleReq(ref poNetData);
        return (result);
    }
    /// <summary>
    /// Same one-structure shape as the request, but carrying the role rank answer.
    /// </summary>
    public static int EncodeMS_CROSS_ROLE_RANK_ACK(CMessage msg, ref CNetData poNetData)
    {
        MS_CROSS_ROLE_RANK_ACK data = ((MS_CROSS_ROLE_RANK_ACK)msg);
        HeaderProto.EncodeSRankRoleAck(data.m_Ack, ref poNetData);
        return (poNetData.GetDataLen());
    }
    public static CMessage DecodeMS_CROSS_ROLE_RANK_ACK(ref CNetData poNetData)
    {
        MS_CROSS_ROLE_RANK_ACK result = new MS_CROSS_ROLE_RANK_ACK();
        result.m_Ack = (HeaderProto.SRankRoleAck)HeaderProto.DecodeSRankRoleAck(ref poNetData);
        return (result);
    }
    /// <summary>
    /// Guild rank answers use the same one-structure shape, with the guild-specific layout in
    /// HeaderProto.
    /// </summary>
    public static int EncodeMS_CROSS_GUILD_RANK_ACK(CMessage msg, ref CNetData poNetData)
    {
        MS_CROSS_GUILD_RANK_ACK data = ((MS_CROSS_GUILD_RANK_ACK)msg);
        HeaderProto.EncodeSRankGuildAck(data.m_Ack, ref poNetData);
        return (poNetData.GetDataLen());
    }
    public static CMessage DecodeMS_CROSS_GUILD_RANK_ACK(ref CNetData poNetData)
    {
        MS_CROSS_GUILD_RANK_ACK result = new MS_CROSS_GUILD_RANK_ACK();
        result.m_Ack = (HeaderProto.SRankGuildAck)HeaderProto.DecodeSRankGuildAck(ref poNetData);
        return (result);
    }
    /// <summary>
    /// Writes six scalar fields in a fixed order: role id, result, team id, scene id, scene
    /// template id, stop time. The decoder below reads them in that same order.
    /// </summary>
    public static int EncodeMS_CROSS_CHAOS_START_NTF(CMessage msg, ref CNetData poNetData)
    {
        MS_CROSS_CHAOS_START_NTF data = ((MS_CROSS_CHAOS_START_NTF)msg);
        if (poNetData.Add(data.m_RoleDBID) == -1)
        {
            return (-(1));
        }
        if (poNetData.Add(data.m_Result) == -1)
        {
            return (-(1));
        }
        if (poNetData.Add(data.m_TeamID) == -1)
        {
            return (-(1));
        }
        if (poNetData.Add(data.m_SceneID) == -1)
        {
            return (-(1));
        }
        if (poNetData.Add(data.m_SceneTemplateID) == -1)
        {
            return (-(1));
        }
        if (poNetData.Add(data.m_StopTime) == -1)
        {
            return (-(1));
        }
        return (poNetData.GetDataLen());
    }
    /// <summary>
    /// Reads the six chaos-start scalars in encoder order. The first read that returns -1 makes the
    /// whole message null.
    /// </summary>
    public static CMessage DecodeMS_CROSS_CHAOS_START_NTF(ref CNetData poNetData)
    {
        MS_CROSS_CHAOS_START_NTF result = new MS_CROSS_CHAOS_START_NTF();
        if (poNetData.Del(ref result.m_RoleDBID) == -1)
        {
            return (null);
        }
        if (poNetData.Del(ref result.m_Result) == -1)
        {
            return (null);
        }
        if (poNetData.Del(ref result.m_TeamID) == -1)
        {
            return (null);
        }
        if (poNetData.Del(ref result.m_SceneID) == -1)
        {
            return (null);
        }
        if (poNetData.Del(ref result.m_SceneTemplateID) == -1)
        {
            return (null);
        }
        if (poNetData.Del(ref result.m_StopTime) == -1)
        {
            return (null);
        }
        return (result);
    }
    /// <summary>
    /// Writes role id, type and a camp count, then one camp info entry for each counted slot. The
    /// count is limited to 0 to 50.
    /// </summary>
    public static int EncodeMS_CROSS_CHAOS_CAMP_NTF(CMessage msg, ref CNetData poNetData)
    {
        MS_CROSS_CHAOS_CAMP_NTF data = ((MS_CROSS_CHAOS_CAMP_NTF)msg);
        if (poNetData.Add(data.m_RoleDBID) == -1)
        {
            return (-(1));
        }
        if (poNetData.Add(data.m_Type) == -1)
        {
            return (-(1));
        }
        if (poNetData.Add(data.m_Count) == -1)
        {
            return (-(1));
        }
        // The check runs after m_Count is already in the buffer. A count of 51 returns -1 with
        // role id, type and count already appended.
        if (data.m_Count > 50 || data.m_Count < 0)
        {
            return (-(1));
        }
        // The loop covers at most 50 slots and stops at the count. For m_Count = 0 nothing follows
        // the count on the wire.
        for (int i = 0; i < 50; ++i)
        {
            if (i >= data.m_Count)
            {
                break;
            }
            CliProto.EncodeSCHAOS_CAMP_INFO(data.m_CampInfos[i], ref poNetData);
        }
        return (poNetData.GetDataLen());
    }
    /// <summary>
    /// Mirrors the camp encoder: role id, type, count, then that many camp info entries decoded
    /// through CliProto.
    /// </summary>
    public static CMessage DecodeMS_CROSS_CHAOS_CAMP_NTF(ref CNetData poNetData)
    {
        MS_CROSS_CHAOS_CAMP_NTF result = new MS_CROSS_CHAOS_CAMP_NTF();
        if (poNetData.Del(ref result.m_RoleDBID) == -1)
        {
            return (null);
        }
        if (poNetData.Del(ref result.m_Type) == -1)
        {
            return (null);
        }
        if (poNetData.Del(ref result.m_Count) == -1)
        {
            return (null);
        }
        // A wire count above 50 or below 0 rejects the message before any entry is decoded into
        // m_CampInfos.
        if (result.m_Count > 50 || result.m_Count < 0)
        {
            return (null);
        }
        for (int i = 0; i < 50; ++i)
        {
            if (i >= result.m_Count)
            {
                break;
            }
            result.m_CampInfos[i] = (CliProto.SCHAOS_CAMP_INFO)CliProto.DecodeSCHAOS_CAMP_INFO(ref poNetData);
        }
        return (result);
    }
    /// <summary>
    /// Mixes scalars and nested structures: role id, receiver id, the mail detail block, type, then
    /// the GM info block. The position of each nested block must stay where it is for the decoder
    /// to line up.
    /// </summary>
    public static int EncodeMS_CROSS_SEND_MAIL_REQ(CMessage msg, ref CNetData poNetData)
    {
        MS_CROSS_SEND_MAIL_REQ data = ((MS_CROSS_SEND_MAIL_REQ)msg);
        if (poNetData.Add(data.m_RoleDBID) == -1)
        {
            return (-(1));
        }
        if (poNetData.Add(data.m_ReceiverDBID) == -1)
        {
            return (-(1));
        }
        HeaderProto.EncodeSMailDetail(data.m_MailInfo, ref poNetData);
        if (poNetData.Add(data.m_Type) == -1)
        {
            return (-(1));
        }
        HeaderProto.EncodeSGMInfo(data.m_GMInfo, ref poNetData);
        return (poNetData.GetDataLen());
    }
    /// <summary>
    /// Reads the mail request in the encoder's order. The mail detail is decoded between the
    /// receiver id and the type, and the GM info comes last.
    /// </summary>
    public static CMessage DecodeMS_CROSS_SEND_MAIL_REQ(ref CNetData poNetData)
    {
        MS_CROSS_SEND_MAIL_REQ result = new MS_CROSS_SEND_MAIL_REQ();
        if (poNetData.Del(ref result.m_RoleDBID) == -1)
        {
            return (null);
        }
        if (poNetData.Del(ref result.m_ReceiverDBID) == -1)
        {
            return (null);
        }
        result.m_MailInfo = (HeaderProto.SMailDetail)HeaderProto.DecodeSMailDetail(ref poNetData);
        if (poNetData.Del(ref result.m_Type) == -1)
        {
            return (null);
        }
        result.m_GMInfo = (HeaderProto.SGMInfo)HeaderProto.DecodeSGMInfo(ref poNetData);
        return (result);
    }
    /// <summary>
    /// Carries only a role id and a type; the result is the buffer length after both Adds succeed.
    /// </summary>
    public static int EncodeMS_CROSS_PVPINFO_REQ(CMessage msg, ref CNetData poNetData)
    {
        MS_CROSS_PVPINFO_REQ data = ((MS_CROSS_PVPINFO_REQ)msg);
        if (poNetData.Add(data.m_RoleDBID) == -1)
        {
            return (-(1));
        }
        if (poNetData.Add(data.m_Type) == -1)
        {
            return (-(1));
        }
        return (poNetData.GetDataLen());
    }
    public static CMessage DecodeMS_CROSS_PVPINFO_REQ(ref CNetData poNetData)
    {
        MS_CROSS_PVPINFO_REQ result = new MS_CROSS_PVPINFO_REQ();
        if (poNetData.Del(ref result.m_RoleDBID) == -1)
        {
            return (null);
        }
        if (poNetData.Del(ref result.m_Type) == -1)
        {
            return (null);
        }
        return (result);
    }
    /// <summary>
    /// After role id and type, the 3v3, 1v1 and 15v15 role info blocks are all written every time,
    /// whatever m_Type holds. The message length therefore does not depend on the type.
    /// </summary>
    public static int EncodeMS_CROSS_PVPINFO_ACK(CMessage msg, ref CNetData poNetData)
    {
        MS_CROSS_PVPINFO_ACK data = ((MS_CROSS_PVPINFO_ACK)msg);
        if (poNetData.Add(data.m_RoleDBID) == -1)
        {
            return (-(1));
        }
        if (poNetData.Add(data.m_Type) == -1)
        {
            return (-(1));
        }
        HeaderProto.EncodeS3V3RoleInfo(data.m_VS33Info, ref poNetData);
        HeaderProto.EncodeS1V1RoleInfo(data.m_VS11Info, ref poNetData);
        HeaderProto.EncodeS15V15RoleInfo(data.m_VS1515Info, ref poNetData);
        return (poNetData.GetDataLen());
    }
    /// <summary>
    /// All three role info blocks are decoded every time, in the 3v3, 1v1, 15v15 order the encoder
    /// uses.
    /// </summary>
    public static CMessage DecodeMS_CROSS_PVPINFO_ACK(ref CNetData poNetData)
    {
        MS_CROSS_PVPINFO_ACK result = new MS_CROSS_PVPINFO_ACK();
        if (poNetData.Del(ref result.m_RoleDBID) == -1)
        {
            return (null);
        }
        if (poNetData.Del(ref result.m_Type) == -1)
        {
            return (null);
        }
        result.m_VS33Info = (HeaderProto.S3V3RoleInfo)HeaderProto.DecodeS3V3RoleInfo(ref poNetData);
        result.m_VS11Info = (HeaderProto.S1V1RoleInfo)HeaderProto.DecodeS1V1RoleInfo(ref poNetData);
        result.m_VS1515Info = (HeaderProto.S15V15RoleInfo)HeaderProto.DecodeS15V15RoleInfo(ref poNetData);
        return (result);
    }
    /// <summary>
    /// Starts with the match info block, unlike the scalar-first messages, then writes role id,
    /// guild id, rank type, index and rank.
    /// </summary>
    public static int EncodeMS_CROSS_PVP_REWARDS_NTF(CMessage msg, ref CNetData poNetData)
    {
        MS_CROSS_PVP_REWARDS_NTF data = ((MS_CROSS_PVP_REWARDS_NTF)msg);
        CliProto.EncodeSCrossMatchInfo(data.m_CrossMatchInfo, ref poNetData);
        if (poNetData.Add(data.m_RoleDBID) == -1)
        {
            return (-(1));
        }
        if (poNetData.Add(data.m_GuildDBID) == -1)
        {
            return (-(1));
        }
        if (poNetData.Add(data.m_RankType) == -1)
        {
            return (-(1));
        }
        if (poNetData.Add(data.m_Index) == -1)
        {
            return (-(1));
        }
        if (poNetData.Add(data.m_Rank) == -1)
        {
            return (-(1));
        }
        return (poNetData.GetDataLen());
    }
    /// <summary>
    /// The decoder reads the match info block first to stay aligned with the rewards encoder before
    /// reading the five scalars.
    /// </summary>
    public static CMessage DecodeMS_CROSS_PVP_REWARDS_NTF(ref CNetData poNetData)
    {
        MS_CROSS_PVP_REWARDS_NTF result = new MS_CROSS_PVP_REWARDS_NTF();
        result.m_CrossMatchInfo = (CliProto.SCrossMatchInfo)CliProto.DecodeSCrossMatchInfo(ref poNetData);
        if (poNetData.Del(ref result.m_RoleDBID) == -1)
        {
            return (null);
        }
        if (poNetData.Del(ref result.m_GuildDBID) == -1)
        {
            return (null);
        }
        if (poNetData.Del(ref result.m_RankType) == -1)
        {
            return (null);
        }
        if (poNetData.Del(ref result.m_Index) == -1)
        {
            return (null);
        }
        if (poNetData.Del(ref result.m_Rank) == -1)
        {
            return (null);
        }
        return (result);
    }
    /// <summary>
    /// Four scalars (type, result, point, rank) come before the item block. The item layout is
    /// handled entirely by HeaderProto.EncodeSXITEMS.
    /// </summary>
    public static int EncodeSC_CROSS_PVPRESULT_NTF(CMessage msg, ref CNetData poNetData)
    {
        SC_CROSS_PVPRESULT_NTF data = ((SC_CROSS_PVPRESULT_NTF)msg);
        if (poNetData.Add(data.m_Type) == -1)
        {
            return (-(1));
        }
        if (poNetData.Add(data.m_Result) == -1)
        {
            return (-(1));
        }
        if (poNetData.Add(data.m_Point) == -1)
        {
            return (-(1));
        }
        if (poNetData.Add(data.m_Rank) == -1)
        {
            return (-(1));
        }
        HeaderProto.EncodeSXITEMS(data.m_Items, ref poNetData);
        return (poNetData.GetDataLen());
    }
    /// <summary>
    /// Reads the four scalars and then the item block, returning null only when one of the scalar
    /// reads reports -1.
    /// </summary>
    public static CMessage DecodeSC_CROSS_PVPRESULT_NTF(ref CNetData poNetData)
    {
        SC_CROSS_PVPRESULT_NTF result = new SC_CROSS_PVPRESULT_NTF();
        if (poNetData.Del(ref result.m_Type) == -1)
        {
            return (null);
        }
        if (poNetData.Del(ref result.m_Result) == -1)
        {
            return (null);
        }
        if (poNetData.Del(ref result.m_Point) == -1)
        {
            return (null);
        }
        if (poNetData.Del(ref result.m_Rank) == -1)
        {
            return (null);
        }
        result.m_Items = (HeaderProto.SXITEMS)HeaderProto.DecodeSXITEMS(ref poNetData);
        return (result);
    }
    /// <summary>
    /// Has no scalar fields: the match info block followed by one role-and-server structure.
    /// </summary>
    public static int EncodeMS_CROSS_15V15_STARTMATCH_REQ(CMessage msg, ref CNetData poNetData)
    {
        MS_CROSS_15V15_STARTMATCH_REQ data = ((MS_CROSS_15V15_STARTMATCH_REQ)msg);
        CliProto.EncodeSCrossMatchInfo(data.m_CrossMatchInfo, ref poNetData);
        HeaderProto.EncodeSRoleRsServerInfo(data.m_RoleInfo, ref poNetData);
        return (poNetData.GetDataLen());
    }
    public static CMessage DecodeMS_CROSS_15V15_STARTMATCH_REQ(ref CNetData poNetData)
    {
        MS_CROSS_15V15_STARTMATCH_REQ result = new MS_CROSS_15V15_STARTMATCH_REQ();
        result.m_CrossMatchInfo = (CliProto.SCrossMatchInfo)CliProto.DecodeSCrossMatchInfo(ref poNetData);
        result.m_RoleInfo = (HeaderProto.SRoleRsServerInfo)HeaderProto.DecodeSRoleRsServerInfo(ref poNetData);
        return (result);
    }
    /// <summary>
    /// Writes role id, a role count limited to 0 to 30, and then that many role-and-server entries
    /// from m_AllRoleInfo.
    /// </summary>
    public static int EncodeMS_CROSS_15V15_STARTMATCH_NTF(CMessage msg, ref CNetData poNetData)
    {
        MS_CROSS_15V15_STARTMATCH_NTF data = ((MS_CROSS_15V15_STARTMATCH_NTF)msg);
        if (poNetData.Add(data.m_RoleDBID) == -1)
        {
            return (-(1));
        }
        if (poNetData.Add(data.m_RoleCount) == -1)
        {
            return (-(1));
        }
        // The count is already appended when this check fails, so a rejected count of 31 leaves
        // role id and count in the buffer.
        if (data.m_RoleCount > 30 || data.m_RoleCount < 0)
        {
            return (-(1));
        }
        for (int i = 0; i < 30; ++i)
        {
            if (i >= data.m_RoleCount)
            {
                break;
            }
            HeaderProto.EncodeSRoleRsServerInfo(data.m_AllRoleInfo[i], ref poNetData);
        }
        return (poNetData.GetDataLen());
    }
    /// <summary>
    /// Mirrors the start-match notice. After role id and count, exactly m_RoleCount entries are
    /// decoded and the remaining slots up to 30 stay untouched.
    /// </summary>
    public static CMessage DecodeMS_CROSS_15V15_STARTMATCH_NTF(ref CNetData poNetData)
    {
        MS_CROSS_15V15_STARTMATCH_NTF result = new MS_CROSS_15V15_STARTMATCH_NTF();
        if (poNetData.Del(ref result.m_RoleDBID) == -1)
        {
            return (null);
        }
        if (poNetData.Del(ref result.m_RoleCount) == -1)
        {
            return (null);
        }
        // Checking the wire count before the loop keeps indexes within the 30 slots the loop
        // covers.
        if (result.m_RoleCount > 30 || result.m_RoleCount < 0)
        {
            return (null);
        }
        for (int i = 0; i < 30; ++i)
        {
            if (i >= result.m_RoleCount)
            {
                break;
            }
            result.m_AllRoleInfo[i] = (HeaderProto.SRoleRsServerInfo)HeaderProto.DecodeSRoleRsServerInfo(ref poNetData);
        }
        return (result);
    }
    /// <summary>
    /// A single role id identifies who cancels; the encoder returns -1 only if that one Add fails.
    /// </summary>
    public static int EncodeMS_CROSS_15V15_CANCELMATCH_REQ(CMessage msg, ref CNetData poNetData)
    {
        MS_CROSS_15V15_CANCELMATCH_REQ data = ((MS_CROSS_15V15_CANCELMATCH_REQ)msg);
        if (poNetData.Add(data.m_CancelRoleDBID) == -1)
        {
            return (-(1));
        }
        return (poNetData.GetDataLen());
    }
    public static CMessage DecodeMS_CROSS_15V15_CANCELMATCH_REQ(ref CNetData poNetData)
    {
        MS_CROSS_15V15_CANCELMATCH_REQ result = new MS_CROSS_15V15_CANCELMATCH_REQ();
        if (poNetData.Del(ref result.m_CancelRoleDBID) == -1)
        {
            return (null);
        }
        return (result);
    }
    /// <summary>
    /// Here the match info block comes last, after result and cancelling role id. This differs from
    /// the notices that lead with match info, so the decoder order below must not be copied from
    /// those.
    /// </summary>
    public static int EncodeMS_CROSS_15V15_CANCELMATCH_ACK(CMessage msg, ref CNetData poNetData)
    {
        MS_CROSS_15V15_CANCELMATCH_ACK data = ((MS_CROSS_15V15_CANCELMATCH_ACK)msg);
        if (poNetData.Add(data.m_Result) == -1)
        {
            return (-(1));
        }
        if (poNetData.Add(data.m_CancelRoleDBID) == -1)
        {
            return (-(1));
        }
        CliProto.EncodeSCrossMatchInfo(data.m_CrossMatchInfo, ref poNetData);
        return (poNetData.GetDataLen());
    }
    /// <summary>
    /// Reads result and cancelling role id first, then the trailing match info block, matching the
    /// encoder's order.
    /// </summary>
    public static CMessage DecodeMS_CROSS_15V15_CANCELMATCH_ACK(ref CNetData poNetData)
    {
        MS_CROSS_15V15_CANCELMATCH_ACK result = new MS_CROSS_15V15_CANCELMATCH_ACK();
        if (poNetData.Del(ref result.m_Result) == -1)
        {
            return (null);
        }
        if (poNetData.Del(ref result.m_CancelRoleDBID) == -1)
        {
            return (null);
        }
        result.m_CrossMatchInfo = (CliProto.SCrossMatchInfo)CliProto.DecodeSCrossMatchInfo(ref poNetData);
        return (result);
    }
    /// <summary>
    /// Writes a result and a role count limited to 0 to 30, then that many raw ids from
    /// m_AllRoleID.
    /// </summary>
    public static int EncodeMS_CROSS_15V15_ALL_CANCELMATCH_NTF(CMessage msg, ref CNetData poNetData)
    {
        MS_CROSS_15V15_ALL_CANCELMATCH_NTF data = ((MS_CROSS_15V15_ALL_CANCELMATCH_NTF)msg);
        if (poNetData.Add(data.m_Result) == -1)
        {
            return (-(1));
        }
        if (poNetData.Add(data.m_RoleCount) == -1)
        {
            return (-(1));
        }
        // This check runs after the count is written, so a count out of range returns -1 with
        // result and count already in the buffer.
        if (data.m_RoleCount > 30 || data.m_RoleCount < 0)
        {
            return (-(1));
        }
        // A failed Add partway through returns -1 with the earlier ids already appended. For
        // example, with 5 ids and a failure on the third, two ids remain in the buffer.
        for (int i = 0; i < 30; ++i)
        {
            if (i >= data.m_RoleCount)
            {
                break;
            }
            if (poNetData.Add(data.m_AllRoleID[i]) == -1)
            {
                return (-(1));
            }
        }
        return (poNetData.GetDataLen());
    }
    /// <summary>
    /// Mirrors the cancel-all encoder: result, count, then one id read for each counted slot. A
    /// failed id read nulls the whole message.
    /// </summary>
    public static CMessage DecodeMS_CROSS_15V15_ALL_CANCELMATCH_NTF(ref CNetData poNetData)
    {
        MS_CROSS_15V15_ALL_CANCELMATCH_NTF result = new MS_CROSS_15V15_ALL_CANCELMATCH_NTF();
        if (poNetData.Del(ref result.m_Result) == -1)
        {
            return (null);
        }
        if (poNetData.Del(ref result.m_RoleCount) == -1)
        {
            return (null);
        }
        if (result.m_RoleCount > 30 || result.m_RoleCount < 0)
        {
            return (null);
        }
        for (int i = 0; i < 30; ++i)
        {
            if (i >= result.m_RoleCount)
            {
                break;
            }
            if (poNetData.Del(ref result.m_AllRoleID[i]) == -1)
            {
                return (null);
            }
        }
        return (result);
    }
    /// <summary>
    /// Has the same count-then-ids layout as the cancel-all notice, but leads with a team id
    /// instead of a result.
    /// </summary>
    public static int EncodeMS_CROSS_15V15_SYNC_STARTMATCH_NTF(CMessage msg, ref CNetData poNetData)
    {
        MS_CROSS_15V15_SYNC_STARTMATCH_NTF data = ((MS_CROSS_15V15_SYNC_STARTMATCH_NTF)msg);
        if (poNetData.Add(data.m_TeamID) == -1)
        {
            return (-(1));
        }
        if (poNetData.Add(data.m_RoleCount) == -1)
        {
            return (-(1));
        }
        if (data.m_RoleCount > 30 || data.m_RoleCount < 0)
        {
            return (-(1));
        }
        for (int i = 0; i < 30; ++i)
        {
            if (i >= data.m_RoleCount)
            {
                break;
            }
            if (poNetData.Add(data.m_AllRoleID[i]) == -1)
            {
                return (-(1));
            }
        }
        return (poNetData.GetDataLen());
    }
    /// <summary>
    /// Reads team id and count, rejects counts outside 0 to 30, then reads that many ids.
    /// </summary>
    public static CMessage DecodeMS_CROSS_15V15_SYNC_STARTMATCH_NTF(ref CNetData poNetData)
    {
        MS_CROSS_15V15_SYNC_STARTMATCH_NTF result = new MS_CROSS_15V15_SYNC_STARTMATCH_NTF();
        if (poNetData.Del(ref result.m_TeamID) == -1)
        {
            return (null);
        }
        if (poNetData.Del(ref result.m_RoleCount) == -1)
        {
            return (null);
        }
        if (result.m_RoleCount > 30 || result.m_RoleCount < 0)
        {
            return (null);
        }
        for (int i = 0; i < 30; ++i)
        {
            if (i >= result.m_RoleCount)
            {
                break;
            }
            if (poNetData.Del(ref result.m_AllRoleID[i]) == -1)
            {
                return (null);
            }
        }
        return (result);
    }
    /// <summary>
    /// Carries only the quitting role's id.
    /// </summary>
    public static int EncodeMS_CROSS_15V15_SYNC_QUITGAME_NTF(CMessage msg, ref CNetData poNetData)
    {
        MS_CROSS_15V15_SYNC_QUITGAME_NTF data = ((MS_CROSS_15V15_SYNC_QUITGAME_NTF)msg);
        if (poNetData.Add(data.m_RoleDBID) == -1)
        {
            return (-(1));
        }
        return (poNetData.GetDataLen());
    }
    public static CMessage DecodeMS_CROSS_15V15_SYNC_QUITGAME_NTF(ref CNetData poNetData)
    {
        MS_CROSS_15V15_SYNC_QUITGAME_NTF result = new MS_CROSS_15V15_SYNC_QUITGAME_NTF();
        if (poNetData.Del(ref result.m_RoleDBID) == -1)
        {
            return (null);
        }
        return (result);
    }
    /// <summary>
    /// The two team ids are written as TeamID1 then TeamID2; swapping either side would swap the
    /// teams on decode.
    /// </summary>
    public static int EncodeMS_CROSS_15V15_SYNC_ENDGAME_NTF(CMessage msg, ref CNetData poNetData)
    {
        MS_CROSS_15V15_SYNC_ENDGAME_NTF data = ((MS_CROSS_15V15_SYNC_ENDGAME_NTF)msg);
        if (poNetData.Add(data.m_TeamID1) == -1)
        {
            return (-(1));
        }
        if (poNetData.Add(data.m_TeamID2) == -1)
        {
            return (-(1));
        }
        return (poNetData.GetDataLen());
    }
    /// <summary>
    /// Reads the two team ids back in the same first-then-second order.
    /// </summary>
    public static CMessage DecodeMS_CROSS_15V15_SYNC_ENDGAME_NTF(ref CNetData poNetData)
    {
        MS_CROSS_15V15_SYNC_ENDGAME_NTF result = new MS_CROSS_15V15_SYNC_ENDGAME_NTF();
        if (poNetData.Del(ref result.m_TeamID1) == -1)
        {
            return (null);
        }
        if (poNetData.Del(ref result.m_TeamID2) == -1)
        {
            return (null);
        }
        return (result);
    }
    /// <summary>
    /// The whole error payload is one structure whose layout lives in HeaderProto.EncodeSError.
    /// </summary>
    public static int EncodeSC_ERROR_NTF(CMessage msg, ref CNetData poNetData)
    {
        SC_ERROR_NTF data = ((SC_ERROR_NTF)msg);
        HeaderProto.EncodeSError(data.m_Data, ref poNetData);
        return (poNetData.GetDataLen());
    }
    public static CMessage DecodeSC_ERROR_NTF(ref CNetData poNetData)
    {
        SC_ERROR_NTF result = new SC_ERROR_NTF();
        result.m_Data = (HeaderProto.SError)HeaderProto.DecodeSError(ref poNetData);
        return (result);
    }
    /// <summary>
    /// The version is written with AddString rather than Add, so the string's wire format comes
    /// from CNetData. DelString must read it back on the decoding side.
    /// </summary>
    public static int EncodeSC_RESOURCE_VERSION_NTF(CMessage msg, ref CNetData poNetData)
    {
        SC_RESOURCE_VERSION_NTF data = ((SC_RESOURCE_VERSION_NTF)msg);
        if (poNetData.AddString(data.m_Version) == -1)
        {
            return (-(1));
        }
        return (poNetData.GetDataLen());
    }
    /// <summary>
    /// Reads the version with DelString and returns null only if that read reports -1.
    /// </summary>
    public static CMessage DecodeSC_RESOURCE_VERSION_NTF(ref CNetData poNetData)
    {
        SC_RESOURCE_VERSION_NTF result = new SC_RESOURCE_VERSION_NTF();
        if (poNetData.DelString(ref result.m_Version) == -1)
        {
            return (null);
        }
        return (result);
    }
    /// <summary>
    /// Writes three counted sections back to back, each count immediately before its entries: level
    /// infos up to 512, battle infos up to 128, then box ids up to 256. With counts of 2, 1 and 0
    /// the wire holds count, two levels, count, one battle, count.
    /// </summary>
    public static int EncodeSC_LEVEL_INFO(CMessage msg, ref CNetData poNetData)
    {
        SC_LEVEL_INFO data = ((SC_LEVEL_INFO)msg);
        if (poNetData.Add(data.m_Count) == -1)
        {
            return (-(1));
        }
        // Each section's range check runs after its count is appended, so an out-of-range later
        // count returns -1 with the earlier sections already in the buffer.
        if (data.m_Count > 512 || data.m_Count < 0)
        {
            return (-(1));
        }
        for (int i = 0; i < 512; ++i)
        {
            if (i >= data.m_Count)
            {
                break;
            }
            HeaderProto.EncodeSLevelInfo(data.m_Info[i], ref poNetData);
        }
        // The battle count is written only after all level entries, since the decoder finds it at
        // exactly that offset.
        if (poNetData.Add(data.m_BattleCount) == -1)
        {
            return (-(1));
        }
        if (data.m_BattleCount > 128 || data.m_BattleCount < 0)
        {
            return (-(1));
        }
        for (int i = 0; i < 128; ++i)
        {
            if (i >= data.m_BattleCount)
            {
                break;
            }
            HeaderProto.EncodeSBattleInfo(data.m_BtInfo[i], ref poNetData);
        }
        // Box ids are plain scalars, so each Add is checked and a failure stops encoding at that
        // id.
        if (poNetData.Add(data.m_BoxCount) == -1)
        {
            return (-(1));
        }
        if (data.m_BoxCount > 256 || data.m_BoxCount < 0)
        {
            return (-(1));
        }
        for (int i = 0; i < 256; ++i)
        {
            if (i >= data.m_BoxCount)
            {
                break;
            }
            if (poNetData.Add(data.m_GotBattleBox[i]) == -1)
            {
                return (-(1));
            }
        }
        return (poNetData.GetDataLen());
    }
    /// <summary>
    /// Reads the three sections in encoder order. Any bad count or failed scalar read returns null,
    /// even if earlier sections decoded fully.
    /// </summary>
    public static CMessage DecodeSC_LEVEL_INFO(ref CNetData poNetData)
    {
        SC_LEVEL_INFO result = new SC_LEVEL_INFO();
        if (poNetData.Del(ref result.m_Count) == -1)
        {
            return (null);
        }
        if (result.m_Count > 512 || result.m_Count < 0)
        {
            return (null);
        }
        for (int i = 0; i < 512; ++i)
        {
            if (i >= result.m_Count)
            {
                break;
            }
            result.m_Info[i] = (HeaderProto.SLevelInfo)HeaderProto.DecodeSLevelInfo(ref poNetData);
        }
        // The battle count is read only after all level entries have been consumed; an earlier
        // read would misalign every later field.
        if (poNetData.Del(ref result.m_BattleCount) == -1)
        {
            return (null);
        }
        if (result.m_BattleCount > 128 || result.m_BattleCount < 0)
        {
            return (null);
        }
        for (int i = 0; i < 128; ++i)
        {
            if (i >= result.m_BattleCount)
            {
                break;
            }
            result.m_BtInfo[i] = (HeaderProto.SBattleInfo)HeaderProto.DecodeSBattleInfo(ref poNetData);
        }
        // The box count has its own 0 to 256 limit, separate from the two earlier sections.
        if (poNetData.Del(ref result.m_BoxCount) == -1)
        {
            return (null);
        }
        if (result.m_BoxCount > 256 || result.m_BoxCount < 0)
        {
            return (null);
        }
        for (int i = 0; i < 256; ++i)
        {
            if (i >= result.m_BoxCount)
            {
                break;
            }
            if (poNetData.Del(ref result.m_GotBattleBox[i]) == -1)
            {
                return (null);
            }
        }
        return (result);
    }
    /// <summary>
    /// Writes six scalars in this fixed order: battle type, level id, buff id, the abyss id, friend
    /// pet id, quick-end flag. Any reader of this request must take them in the same sequence.
    /// </summary>
    public static int EncodeCS_LEVEL_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_LEVEL_REQ data = ((CS_LEVEL_REQ)msg);
        if (poNetData.Add(data.m_LevelBattleType) == -1)
        {
            return (-(1));
        }
        if (poNetData.Add(data.m_LevelID) == -1)
        {
            return (-(1));
        }
        if (poNetData.Add(data.m_BuffID) == -1)
        {
            return (-(1));
        }
        if (poNetData.Add(data.m_AbyssDBID) == -1)
        {
            return (-(1));
        }
        if (poNetData.Add(data.m_FriendPetID) == -1)
        {
            return (-(1));
        }
        if (poNetData.Add(data.m_QuickEnd) == -1)
        {
            return (-(1));
        }
        return (poNetData.GetDataLen());
    }
}
