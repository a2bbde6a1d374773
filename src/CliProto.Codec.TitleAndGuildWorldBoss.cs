public partial class CliProto
{
    /// <summary>
    /// Writes the treasure result reply as three scalar fields and then the item block. The first
    /// Add that returns -1 makes the method return -1 right away, with no further writes. Otherwise
    /// it returns the length that poNetData reports once every write is done. msg must really be an
    /// SC_PT_TREASURE_RESULT_ACK, because the `as` cast gives null for any other message type.
    /// </summary>
    public static int EncodeSC_PT_TREASURE_RESULT_ACK(CMessage msg, ref CNetData poNetData)
    {
        CliProto.SC_PT_TREASURE_RESULT_ACK message = msg as CliProto.SC_PT_TREASURE_RESULT_ACK;
        if (poNetData.Add(message.m_Result) == -1) return -1;
        if (poNetData.Add(message.m_Super) == -1) return -1;
        if (poNetData.Add(message.m_MapId) == -1) return -1;
        // The item block goes last, after m_MapId. The decoder reads in this same order, so moving
        // any write here would shift every field that follows it on the receiving side.
        HeaderProto.EncodeSXITEMS(message.m_Items, ref poNetData);
        return poNetData.GetDataLen();
    }
    
    /// <summary>
    /// Undoes EncodeSC_PT_TREASURE_RESULT_ACK by taking fields out of poNetData in exactly the
    /// order they were written. If Del returns -1 for any scalar, the partly filled message is
    /// dropped and the method returns null.
    /// </summary>
    public static CMessage DecodeSC_PT_TREASURE_RESULT_ACK(ref CNetData poNetData)
    {
        CliProto.SC_PT_TREASURE_RESULT_ACK message = new CliProto.SC_PT_TREASURE_RESULT_ACK();
        if (poNetData.Del(ref message.m_Result) == -1) return null;
        if (poNetData.Del(ref message.m_Super) == -1) return null;
        if (poNetData.Del(ref message.m_MapId) == -1) return null;
        // HeaderProto decodes the item block, and the result is cast straight into m_Items. It is
        // the last read, matching the last write in the encoder.
        message.m_Items = (HeaderProto.SXITEMS) HeaderProto.DecodeSXITEMS(ref poNetData);
        return (CMessage) message;
    }
    /// <summary>
    /// A fortune request holds only the map ID. It takes one Add, and if that Add fails the method
    /// returns -1.
    /// </summary>
    public static int EncodeCS_PT_TREASURE_GET_FORTUNE_REQ(CMessage msg, ref CNetData poNetData)
    {
        CliProto.CS_PT_TREASURE_GET_FORTUNE_REQ message = msg as CliProto.CS_PT_TREASURE_GET_FORTUNE_REQ;
        if (poNetData.Add(message.m_MapId) == -1) return -1;
        return poNetData.GetDataLen();
    }
    
    /// <summary>
    /// Reads the single map ID back. A null result means Del could not supply it.
    /// </summary>
    public static CMessage DecodeCS_PT_TREASURE_GET_FORTUNE_REQ(ref CNetData poNetData)
    {
        CliProto.CS_PT_TREASURE_GET_FORTUNE_REQ message = new CliProto.CS_PT_TREASURE_GET_FORTUNE_REQ();
        if (poNetData.Del(ref message.m_MapId) == -1) return null;
        return (CMessage) message;
    }
    /// <summary>
    /// Same layout as the treasure result reply without m_Super and m_MapId: the result code first,
    /// then the item block written by HeaderProto.
    /// </summary>
    public static int EncodeSC_PT_TREASURE_GET_FORTUNE_ACK(CMessage msg, ref CNetData poNetData)
    {
        CliProto.SC_PT_TREASURE_GET_FORTUNE_ACK message = msg as CliProto.SC_PT_TREASURE_GET_FORTUNE_ACK;
        if (poNetData.Add(message.m_Result) == -1) return -1;
        HeaderProto.EncodeSXITEMS(message.m_Items, ref poNetData);
        return poNetData.GetDataLen();
    }
    
    /// <summary>
    /// Reads the result code and then the item block, mirroring the write order in
    /// EncodeSC_PT_TREASURE_GET_FORTUNE_ACK. Only a failed read of the result code gives null.
    /// </summary>
    public static CMessage DecodeSC_PT_TREASURE_GET_FORTUNE_ACK(ref CNetData poNetData)
    {
        CliProto.SC_PT_TREASURE_GET_FORTUNE_ACK message = new CliProto.SC_PT_TREASURE_GET_FORTUNE_ACK();
        if (poNetData.Del(ref message.m_Result) == -1) return null;
        message.m_Items = (HeaderProto.SXITEMS) HeaderProto.DecodeSXITEMS(ref poNetData);
        return (CMessage) message;
    }
    /*
	*称号系统
	*/
    public static int EncodeCS_TITLE_TITLE_LIST_REQ(CMessage msg, ref CNetData poNetData)
    {
        // This request has no fields. The cast value is never read and nothing is appended, so the
        // return value is just the length poNetData already holds.
        CliProto.CS_TITLE_TITLE_LIST_REQ message = msg as CliProto.CS_TITLE_TITLE_LIST_REQ;
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeCS_TITLE_TITLE_LIST_REQ(ref CNetData poNetData)
    {
        // Reads nothing from poNetData and always hands back a new empty message, so this decoder
        // cannot fail.
        CliProto.CS_TITLE_TITLE_LIST_REQ message = new CliProto.CS_TITLE_TITLE_LIST_REQ();
        return (CMessage) message;
    }
    public static int EncodeSC_TITLE_TITLE_LIST_NTF(CMessage msg, ref CNetData poNetData)
    {
        // The whole title collection is written by HeaderProto's STitleInfos codec. This method
        // adds no count or header of its own, so the wire layout depends entirely on that codec.
        CliProto.SC_TITLE_TITLE_LIST_NTF message = msg as CliProto.SC_TITLE_TITLE_LIST_NTF;
        HeaderProto.EncodeSTitleInfos(message.m_TitleList, ref poNetData);
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSC_TITLE_TITLE_LIST_NTF(ref CNetData poNetData)
    {
        CliProto.SC_TITLE_TITLE_LIST_NTF message = new CliProto.SC_TITLE_TITLE_LIST_NTF();
        // Reads the collection with the matching STitleInfos decoder. Both sides must use the same
        // HeaderProto pair for the bytes to line up.
        message.m_TitleList = (HeaderProto.STitleInfos) HeaderProto.DecodeSTitleInfos(ref poNetData);
        return (CMessage) message;
    }
    public static int EncodeSC_TITLE_UPDATE_NTF(CMessage msg, ref CNetData poNetData)
    {
        // Carries one title record through the STitleInfo codec, not the list codec used by the
        // list notice. The two notices are therefore not byte-compatible.
        CliProto.SC_TITLE_UPDATE_NTF message = msg as CliProto.SC_TITLE_UPDATE_NTF;
        HeaderProto.EncodeSTitleInfo(message.m_Title, ref poNetData);
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSC_TITLE_UPDATE_NTF(ref CNetData poNetData)
    {
        CliProto.SC_TITLE_UPDATE_NTF message = new CliProto.SC_TITLE_UPDATE_NTF();
        message.m_Title = (HeaderProto.STitleInfo) HeaderProto.DecodeSTitleInfo(ref poNetData);
        return (CMessage) message;
    }
    public static int EncodeCS_TITLE_INSTALL_REQ(CMessage msg, ref CNetData poNetData)
    {
        // The install request holds only m_TitleID.
        CliProto.CS_TITLE_INSTALL_REQ message = msg as CliProto.CS_TITLE_INSTALL_REQ;
        if (poNetData.Add(message.m_TitleID) == -1) return -1;
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeCS_TITLE_INSTALL_REQ(ref CNetData poNetData)
    {
        CliProto.CS_TITLE_INSTALL_REQ message = new CliProto.CS_TITLE_INSTALL_REQ();
        if (poNetData.Del(ref message.m_TitleID) == -1) return null;
        return (CMessage) message;
    }
    public static int EncodeSC_TITLE_INSTALL_ACK(CMessage msg, ref CNetData poNetData)
    {
        // The reply writes the result code first and then echoes the title ID. The decoder below
        // depends on that order.
        CliProto.SC_TITLE_INSTALL_ACK message = msg as CliProto.SC_TITLE_INSTALL_ACK;
        if (poNetData.Add(message.m_Result) == -1) return -1;
        if (poNetData.Add(message.m_TitleID) == -1) return -1;
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSC_TITLE_INSTALL_ACK(ref CNetData poNetData)
    {
        // A failed read of m_Result returns null before m_TitleID is even tried.
        CliProto.SC_TITLE_INSTALL_ACK message = new CliProto.SC_TITLE_INSTALL_ACK();
        if (poNetData.Del(ref message.m_Result) == -1) return null;
        if (poNetData.Del(ref message.m_TitleID) == -1) return null;
        return (CMessage) message;
    }
    public static int EncodeSC_TITLE_BROADCAST_NTF(CMessage msg, ref CNetData poNetData)
    {
        // The broadcast pairs m_DBID with m_InstallTitleID, in that order.
        CliProto.SC_TITLE_BROADCAST_NTF message = msg as CliProto.SC_TITLE_BROADCAST_NTF;
        if (poNetData.Add(message.m_DBID) == -1) return -1;
        if (poNetData.Add(message.m_InstallTitleID) == -1) return -1;
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSC_TITLE_BROADCAST_NTF(ref CNetData poNetData)
    {
        CliProto.SC_TITLE_BROADCAST_NTF message = new CliProto.SC_TITLE_BROADCAST_NTF();
        if (poNetData.Del(ref message.m_DBID) == -1) return null;
        if (poNetData.Del(ref message.m_InstallTitleID) == -1) return null;
        return (CMessage) message;
    }
    public static int EncodeCS_TITLE_REFRESH_REQ(CMessage msg, ref CNetData poNetData)
    {
        // The refresh request is six scalars in a fixed order: title ID, condition, then the four
        // parameters Para0 to Para3. The decoder reads them in the same sequence.
        CliProto.CS_TITLE_REFRESH_REQ message = msg as CliProto.CS_TITLE_REFRESH_REQ;
        if (poNetData.Add(message.m_TitleID) == -1) return -1;
        if (poNetData.Add(message.m_Condition) == -1) return -1;
        if (poNetData.Add(message.m_Para0) == -1) return -1;
        if (poNetData.Add(message.m_Para1) == -1) return -1;
        if (poNetData.Add(message.m_Para2) == -1) return -1;
        if (poNetData.Add(message.m_Para3) == -1) return -1;
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeCS_TITLE_REFRESH_REQ(ref CNetData poNetData)
    {
        // Each Del must succeed in turn. For example, a failure at m_Para2 returns null even
        // though m_TitleID, m_Condition, m_Para0 and m_Para1 were already filled. The caller
        // therefore never sees a half-decoded request.
        CliProto.CS_TITLE_REFRESH_REQ message = new CliProto.CS_TITLE_REFRESH_REQ();
        if (poNetData.Del(ref message.m_TitleID) == -1) return null;
        if (poNetData.Del(ref message.m_Condition) == -1) return null;
        if (poNetData.Del(ref message.m_Para0) == -1) return null;
        if (poNetData.Del(ref message.m_Para1) == -1) return null;
        if (poNetData.Del(ref message.m_Para2) == -1) return null;
        if (poNetData.Del(ref message.m_Para3) == -1) return null;
        return (CMessage) message;
    }

    public static int EncodeSC_SYNC_DATA_NTF(CMessage msg, ref CNetData poNetData)
    {
        // Five scalars in this order: area ID, group ID, then the three cross-enable fields. Any
        // -1 from Add ends the encode with -1.
        CliProto.SC_SYNC_DATA_NTF message = msg as CliProto.SC_SYNC_DATA_NTF;
        if (poNetData.Add(message.m_AreaID) == -1) return -1;
        if (poNetData.Add(message.m_GroupID) == -1) return -1;
        if (poNetData.Add(message.m_VS33CrossEnable) == -1) return -1;
        if (poNetData.Add(message.m_VS55CrossEnable) == -1) return -1;
        if (poNetData.Add(message.m_GuildPVPCrossEnable) == -1) return -1;
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSC_SYNC_DATA_NTF(ref CNetData poNetData)
    {
        // Mirrors the five writes above. A Del failure at any position returns null.
        CliProto.SC_SYNC_DATA_NTF message = new CliProto.SC_SYNC_DATA_NTF();
        if (poNetData.Del(ref message.m_AreaID) == -1) return null;
        if (poNetData.Del(ref message.m_GroupID) == -1) return null;
        if (poNetData.Del(ref message.m_VS33CrossEnable) == -1) return null;
        if (poNetData.Del(ref message.m_VS55CrossEnable) == -1) return null;
        if (poNetData.Del(ref message.m_GuildPVPCrossEnable) == -1) return null;
        return (CMessage) message;
    }
	/*
	*GM系统
	*/
    public static int EncodeSGMOperate(CMessage msg, ref CNetData poNetData)
    {
        // Codec for a single GM operation, written as m_OpID and then m_Percent. The list notice
        // uses it for each array element, and the update notice uses it for its single operation.
        CliProto.SGMOperate message = msg as CliProto.SGMOperate;
        if (poNetData.Add(message.m_OpID) == -1) return -1;
        if (poNetData.Add(message.m_Percent) == -1) return -1;
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSGMOperate(ref CNetData poNetData)
    {
        // Returns null if either field cannot be read. The list decoder and the update decoder
        // cast whatever comes back directly into their fields.
        CliProto.SGMOperate message = new CliProto.SGMOperate();
        if (poNetData.Del(ref message.m_OpID) == -1) return null;
        if (poNetData.Del(ref message.m_Percent) == -1) return null;
        return (CMessage) message;
    }
    
    public static int EncodeCS_GMOPERATE_LIST_REQ(CMessage msg, ref CNetData poNetData)
    {
        // Like the title list request, this carries no payload. Only the current buffer length is
        // returned.
        CliProto.CS_GMOPERATE_LIST_REQ message = msg as CliProto.CS_GMOPERATE_LIST_REQ;
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeCS_GMOPERATE_LIST_REQ(ref CNetData poNetData)
    {
        // Consumes no bytes and always succeeds.
        CliProto.CS_GMOPERATE_LIST_REQ message = new CliProto.CS_GMOPERATE_LIST_REQ();
        return (CMessage) message;
    }
    public static int EncodeSC_GMOPERATE_LIST_NTF(CMessage msg, ref CNetData poNetData)
    {
        CliProto.SC_GMOPERATE_LIST_NTF message = msg as CliProto.SC_GMOPERATE_LIST_NTF;
        // The count is written ahead of the elements so that the decoder knows how many SGMOperate
        // records follow.
        if (poNetData.Add(message.m_OpCount) == -1) return -1;
        // Accepted counts run from 0 to MAX_GM_OPERATE_COUNT inclusive. A count of -1, or one
        // above the maximum, makes the method return -1.
        if(message.m_OpCount > MAX_GM_OPERATE_COUNT || message.m_OpCount < 0)return -1;
        // The loop is capped by the constant as well as by the count. Any elements in m_OpDatas
        // beyond m_OpCount are never written. For example, with m_OpCount = 3 the loop writes
        // indexes 0, 1 and 2 and breaks at 3. With m_OpCount = 0 only the count itself reaches the
        // buffer.
        for (int iIndex = 0; iIndex < MAX_GM_OPERATE_COUNT; iIndex++)
        {
            if (iIndex >= message.m_OpCount)break;
            EncodeSGMOperate(message.m_OpDatas[iIndex], ref poNetData);
        }
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSC_GMOPERATE_LIST_NTF(ref CNetData poNetData)
    {
        CliProto.SC_GMOPERATE_LIST_NTF message = new CliProto.SC_GMOPERATE_LIST_NTF();
        // The count is read first and goes through the same range check as the encoder. An
        // out-of-range value returns null before any element is read, so the loop can never index
        // past MAX_GM_OPERATE_COUNT.
        if (poNetData.Del(ref message.m_OpCount) == -1) return null;
        if(message.m_OpCount > MAX_GM_OPERATE_COUNT || message.m_OpCount < 0)return null;
        for (int iIndex = 0; iIndex < MAX_GM_OPERATE_COUNT; iIndex++)
        {
            if (iIndex >= message.m_OpCount) break;
            // Stores by index into m_OpDatas without allocating it, so the message's constructor
            // must provide an array with at least m_OpCount slots. Slots past the count keep
            // whatever the constructor put there.
            message.m_OpDatas[iIndex] = (CliProto.SGMOperate) DecodeSGMOperate(ref poNetData);
        }
        return (CMessage) message;
    }
    public static int EncodeSC_GMOPERATE_UPDATE_NTF(CMessage msg, ref CNetData poNetData)
    {
        // Sends exactly one operation through EncodeSGMOperate, with no count prefix, unlike the
        // list notice.
        CliProto.SC_GMOPERATE_UPDATE_NTF message = msg as CliProto.SC_GMOPERATE_UPDATE_NTF;
        EncodeSGMOperate(message.m_OpData, ref poNetData);
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSC_GMOPERATE_UPDATE_NTF(ref CNetData poNetData)
    {
        CliProto.SC_GMOPERATE_UPDATE_NTF message = new CliProto.SC_GMOPERATE_UPDATE_NTF();
        // Reads the single operation with DecodeSGMOperate and casts the result into m_OpData.
        message.m_OpData = (CliProto.SGMOperate) DecodeSGMOperate(ref poNetData);
        return (CMessage) message;
    }
    
    /*
	*世界BOSS
	*/
    public static int EncodeCS_GUILD_WB_INFO_REFRESH_REQ(CMessage msg, ref CNetData poNetData)
    {
        // This request carries only the world boss ID, m_WBID. Several of the requests below use
        // the same one-field layout.
        CliProto.CS_GUILD_WB_INFO_REFRESH_REQ message = msg as CliProto.CS_GUILD_WB_INFO_REFRESH_REQ;
        if (poNetData.Add(message.m_WBID) == -1) return -1;
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeCS_GUILD_WB_INFO_REFRESH_REQ(ref CNetData poNetData)
    {
        CliProto.CS_GUILD_WB_INFO_REFRESH_REQ message = new CliProto.CS_GUILD_WB_INFO_REFRESH_REQ();
        if (poNetData.Del(ref message.m_WBID) == -1) return null;
        return (CMessage) message;
    }
    public static int EncodeSC_GUILD_WB_INFO_REFRESH_ACK(CMessage msg, ref CNetData poNetData)
    {
        CliProto.SC_GUILD_WB_INFO_REFRESH_ACK message = msg as CliProto.SC_GUILD_WB_INFO_REFRESH_ACK;
        // The refresh reply is entirely the SGuildWorldBossInfos block. There is no result code in
        // front of it, unlike the enter and result replies.
        HeaderProto.EncodeSGuildWorldBossInfos(message.m_Infos, ref poNetData);
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSC_GUILD_WB_INFO_REFRESH_ACK(ref CNetData poNetData)
    {
        CliProto.SC_GUILD_WB_INFO_REFRESH_ACK message = new CliProto.SC_GUILD_WB_INFO_REFRESH_ACK();
        // Decodes the whole block with the matching HeaderProto decoder and casts it into m_Infos.
        message.m_Infos = (HeaderProto.SGuildWorldBossInfos) HeaderProto.DecodeSGuildWorldBossInfos(ref poNetData);
        return (CMessage) message;
    }
    public static int EncodeCS_GUILD_WB_ADD_BUF_REQ(CMessage msg, ref CNetData poNetData)
    {
        CliProto.CS_GUILD_WB_ADD_BUF_REQ message = msg as CliProto.CS_GUILD_WB_ADD_BUF_REQ;
        // The buff request also holds just m_WBID.
        if (poNetData.Add(message.m_WBID) == -1) return -1;
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeCS_GUILD_WB_ADD_BUF_REQ(ref CNetData poNetData)
    {
        CliProto.CS_GUILD_WB_ADD_BUF_REQ message = new CliProto.CS_GUILD_WB_ADD_BUF_REQ();
        if (poNetData.Del(ref message.m_WBID) == -1) return null;
        return (CMessage) message;
    }
    public static int EncodeSC_GUILD_WB_ADD_BUF_ACK(CMessage msg, ref CNetData poNetData)
    {
        // The reply writes the result code and then m_BuffID.
        CliProto.SC_GUILD_WB_ADD_BUF_ACK message = msg as CliProto.SC_GUILD_WB_ADD_BUF_ACK;
        if (poNetData.Add(message.m_Result) == -1) return -1;
        if (poNetData.Add(message.m_BuffID) == -1) return -1;
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSC_GUILD_WB_ADD_BUF_ACK(ref CNetData poNetData)
    {
        CliProto.SC_GUILD_WB_ADD_BUF_ACK message = new CliProto.SC_GUILD_WB_ADD_BUF_ACK();
        // Reads the two fields in the order the encoder wrote them. A failure on the first returns
        // null before the second is read.
        if (poNetData.Del(ref message.m_Result) == -1) return null;
        if (poNetData.Del(ref message.m_BuffID) == -1) return null;
        return (CMessage) message;
    }
    public static int EncodeSC_GUILD_WB_KILLED_NTF(CMessage msg, ref CNetData poNetData)
    {
        // The killed notice and the run notice below have identical payloads, a single m_WBID. The
        // bytes alone cannot tell them apart, so which decoder runs has to be chosen from outside
        // the payload.
        CliProto.SC_GUILD_WB_KILLED_NTF message = msg as CliProto.SC_GUILD_WB_KILLED_NTF;
        if (poNetData.Add(message.m_WBID) == -1) return -1;
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSC_GUILD_WB_KILLED_NTF(ref CNetData poNetData)
    {
        CliProto.SC_GUILD_WB_KILLED_NTF message = new CliProto.SC_GUILD_WB_KILLED_NTF();
        if (poNetData.Del(ref message.m_WBID) == -1) return null;
        return (CMessage) message;
    }
    public static int EncodeSC_GUILD_WB_RUN_NTF(CMessage msg, ref CNetData poNetData)
    {
        // Same one-field layout as the killed notice.
        CliProto.SC_GUILD_WB_RUN_NTF message = msg as CliProto.SC_GUILD_WB_RUN_NTF;
        if (poNetData.Add(message.m_WBID) == -1) return -1;
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSC_GUILD_WB_RUN_NTF(ref CNetData poNetData)
    {
        CliProto.SC_GUILD_WB_RUN_NTF message = new CliProto.SC_GUILD_WB_RUN_NTF();
        if (poNetData.Del(ref message.m_WBID) == -1) return null;
        return (CMessage) message;
    }
    public static int EncodeCS_GUILD_WB_ENTER_REQ(CMessage msg, ref CNetData poNetData)
    {
        CliProto.CS_GUILD_WB_ENTER_REQ message = msg as CliProto.CS_GUILD_WB_ENTER_REQ;
        // The enter request carries only m_WBID.
        if (poNetData.Add(message.m_WBID) == -1) return -1;
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeCS_GUILD_WB_ENTER_REQ(ref CNetData poNetData)
    {
        CliProto.CS_GUILD_WB_ENTER_REQ message = new CliProto.CS_GUILD_WB_ENTER_REQ();
        if (poNetData.Del(ref message.m_WBID) == -1) return null;
        return (CMessage) message;
    }
    public static int EncodeSC_GUILD_WB_ENTER_ACK(CMessage msg, ref CNetData poNetData)
    {
        // Writes the result code and then one SGuildWorldBossInfo. This is the single-record
        // codec, not the collection codec used by the refresh reply.
        CliProto.SC_GUILD_WB_ENTER_ACK message = msg as CliProto.SC_GUILD_WB_ENTER_ACK;
        if (poNetData.Add(message.m_Result) == -1) return -1;
        HeaderProto.EncodeSGuildWorldBossInfo(message.m_Info, ref poNetData);
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSC_GUILD_WB_ENTER_ACK(ref CNetData poNetData)
    {
        CliProto.SC_GUILD_WB_ENTER_ACK message = new CliProto.SC_GUILD_WB_ENTER_ACK();
        // If the result code cannot be read, the method returns null and the info block is never
        // decoded.
        if (poNetData.Del(ref message.m_Result) == -1) return null;
        message.m_Info = (HeaderProto.SGuildWorldBossInfo) HeaderProto.DecodeSGuildWorldBossInfo(ref poNetData);
        return (CMessage) message;
    }
    public static int EncodeCS_GUILD_WB_RESULT_REQ(CMessage msg, ref CNetData poNetData)
    {
        CliProto.CS_GUILD_WB_RESULT_REQ message = msg as CliProto.CS_GUILD_WB_RESULT_REQ;
        // Writes three scalars, boss ID, result and damage, followed by the SUSEITEM block. The
        // block has to come last because the decoder reads it after m_Damage.
        if (poNetData.Add(message.m_WBID) == -1) return -1;
        if (poNetData.Add(message.m_Result) == -1) return -1;
        if (poNetData.Add(message.m_Damage) == -1) return -1;
        HeaderProto.EncodeSUSEITEM(message.m_UseItem, ref poNetData);
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeCS_GUILD_WB_RESULT_REQ(ref CNetData poNetData)
    {
        CliProto.CS_GUILD_WB_RESULT_REQ message = new CliProto.CS_GUILD_WB_RESULT_REQ();
        // Reads the three scalars in write order, then hands the rest of the buffer to
        // DecodeSUSEITEM.
        if (poNetData.Del(ref message.m_WBID) == -1) return null;
        if (poNetData.Del(ref message.m_Result) == -1) return null;
        if (poNetData.Del(ref message.m_Damage) == -1) return null;
        message.m_UseItem = (HeaderProto.SUSEITEM) HeaderProto.DecodeSUSEITEM(ref poNetData);
        return (CMessage) message;
    }
    public static int EncodeSC_GUILD_WB_RESULT_ACK(CMessage msg, ref CNetData poNetData)
    {
        // Same layout as the enter reply: the result code, then one SGuildWorldBossInfo.
        CliProto.SC_GUILD_WB_RESULT_ACK message = msg as CliProto.SC_GUILD_WB_RESULT_ACK;
        if (poNetData.Add(message.m_Result) == -1) return -1;
        HeaderProto.EncodeSGuildWorldBossInfo(message.m_Info, ref poNetData);
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSC_GUILD_WB_RESULT_ACK(ref CNetData poNetData)
    {
        CliProto.SC_GUILD_WB_RESULT_ACK message = new CliProto.SC_GUILD_WB_RESULT_ACK();
        // Decoding mirrors the enter reply exactly. Only the message class differs.
        if (poNetData.Del(ref message.m_Result) == -1) return null;
        message.m_Info = (HeaderProto.SGuildWorldBossInfo) HeaderProto.DecodeSGuildWorldBossInfo(ref poNetData);
        return (CMessage) message;
    }
    
    public static int EncodeCS_GUILD_WB_GUILD_ATKLIST_REQ(CMessage msg, ref CNetData poNetData)
    {
        // Asks for one guild's attack list on one boss, writing m_WBID and then m_GuildID.
        CliProto.CS_GUILD_WB_GUILD_ATKLIST_REQ message = msg as CliProto.CS_GUILD_WB_GUILD_ATKLIST_REQ;
        if (poNetData.Add(message.m_WBID) == -1) return -1;
        if (poNetData.Add(message.m_GuildID) == -1) return -1;
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeCS_GUILD_WB_GUILD_ATKLIST_REQ(ref CNetData poNetData)
    {
        CliProto.CS_GUILD_WB_GUILD_ATKLIST_REQ message = new CliProto.CS_GUILD_WB_GUILD_ATKLIST_REQ();
        if (poNetData.Del(ref message.m_WBID) == -1) return null;
        if (poNetData.Del(ref message.m_GuildID) == -1) return null;
        return (CMessage) message;
    }
    public static int EncodeSC_GUILD_WB_GUILD_ATKLIST_ACK(CMessage msg, ref CNetData poNetData)
    {
        CliProto.SC_GUILD_WB_GUILD_ATKLIST_ACK message = msg as CliProto.SC_GUILD_WB_GUILD_ATKLIST_ACK;
        // The reply repeats the boss ID and guild ID after the result code, so the receiver can
        // match it to a request. The SGuildWBAtkList block comes last.
        if (poNetData.Add(message.m_Result) == -1) return -1;
        if (poNetData.Add(message.m_WBID) == -1) return -1;
        if (poNetData.Add(message.m_GuildID) == -1) return -1;
        HeaderProto.EncodeSGuildWBAtkList(message.m_Info, ref poNetData);
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSC_GUILD_WB_GUILD_ATKLIST_ACK(ref CNetData poNetData)
    {
        CliProto.SC_GUILD_WB_GUILD_ATKLIST_ACK message = new CliProto.SC_GUILD_WB_GUILD_ATKLIST_ACK();
        // Three scalar reads in the order result, boss ID, guild ID. Any failure returns null
        // before the list block is touched.
        if (poNetData.Del(ref message.m_Result) == -1) return null;
        if (poNetData.Del(ref message.m_WBID) == -1) return null;
        if (poNetData.Del(ref message.m_GuildID) == -1) return null;
        message.m_Info = (HeaderProto.SGuildWBAtkList) HeaderProto.DecodeSGuildWBAtkList(ref poNetData);
        return (CMessage) message;
    }
    
    /*
	*幻化
	*/
    public static int EncodeCS_AVATAR_TRANSFER_REQ(CMessage msg, ref CNetData poNetData)
    {
        // The transfer request writes position, surface TID and property UID, in that order.
        CliProto.CS_AVATAR_TRANSFER_REQ message = msg as CliProto.CS_AVATAR_TRANSFER_REQ;
        if (poNetData.Add(message.m_Position) == -1) return -1;
        if (poNetData.Add(message.m_SurfaceTID) == -1) return -1;
        if (poNetData.Add(message.m_PropertyUID) == -1) return -1;
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeCS_AVATAR_TRANSFER_REQ(ref CNetData poNetData)
    {
        // Reads the same three fields in the same order. A Del failure on any of them gives null.
        CliProto.CS_AVATAR_TRANSFER_REQ message = new CliProto.CS_AVATAR_TRANSFER_REQ();
        if (poNetData.Del(ref message.m_Position) == -1) return null;
        if (poNetData.Del(ref message.m_SurfaceTID) == -1) return null;
        if (poNetData.Del(ref message.m_PropertyUID) == -1) return null;
        return (CMessage) message;
    }
    public static int EncodeSC_AVATAR_TRANSFER_ACK(CMessage msg, ref CNetData poNetData)
    {
        // The reply carries the result code and the position the request named.
        CliProto.SC_AVATAR_TRANSFER_ACK message = msg as CliProto.SC_AVATAR_TRANSFER_ACK;
        if (poNetData.Add(message.m_Result) == -1) return -1;
        if (poNetData.Add(message.m_Position) == -1) return -1;
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSC_AVATAR_TRANSFER_ACK(ref CNetData poNetData)
    {
        CliProto.SC_AVATAR_TRANSFER_ACK message = new CliProto.SC_AVATAR_TRANSFER_ACK();
        if (poNetData.Del(ref message.m_Result) == -1) return null;
        if (poNetData.Del(ref message.m_Position) == -1) return null;
        return (CMessage) message;
    }
    public static int EncodeCS_AVATAR_TRANSFER_CANCEL_REQ(CMessage msg, ref CNetData poNetData)
    {
        // The cancel request writes position and property UID. Unlike the transfer request it has
        // no surface TID, so the two requests are not interchangeable on the wire.
        CliProto.CS_AVATAR_TRANSFER_CANCEL_REQ message = msg as CliProto.CS_AVATAR_TRANSFER_CANCEL_REQ;
        if (poNetData.Add(message.m_Position) == -1) return -1;
        if (poNetData.Add(message.m_PropertyUID) == -1) return -1;
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeCS_AVATAR_TRANSFER_CANCEL_REQ(ref CNetData poNetData)
    {
        CliProto.CS_AVATAR_TRANSFER_CANCEL_REQ message = new CliProto.CS_AVATAR_TRANSFER_CANCEL_REQ();
        if (poNetData.Del(ref message.m_Position) == -1) return null;
        if (poNetData.Del(ref message.m_PropertyUID) == -1) return null;
        return (CMessage) message;
    }
    public static int EncodeSC_AVATAR_TRANSFER_CANCEL_ACK(CMessage msg, ref CNetData poNetData)
    {
        // Same two-field layout as the transfer reply: result, then position.
        CliProto.SC_AVATAR_TRANSFER_CANCEL_ACK message = msg as CliProto.SC_AVATAR_TRANSFER_CANCEL_ACK;
        if (poNetData.Add(message.m_Result) == -1) return -1;
        if (poNetData.Add(message.m_Position) == -1) return -1;
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSC_AVATAR_TRANSFER_CANCEL_ACK(ref CNetData poNetData)
    {
        CliProto.SC_AVATAR_TRANSFER_CANCEL_ACK message = new CliProto.SC_AVATAR_TRANSFER_CANCEL_ACK();
        // Reads the result code and then the position. A failure on either returns null.
        if (poNetData.Del(ref message.m_Result) == -1) return null;
        if (poNetData.Del(ref message.m_Position) == -1) return null;
        return (CMessage) message;
    }
    /*
	*公会源矿
	*/
    public static int EncodeCS_GUILD_MINE_LIST_REQ(CMessage msg, ref CNetData poNetData)
    {
        // Each guild mine message wraps exactly one HeaderProto struct, so its wire layout is
        // entirely that struct's codec and this method adds nothing around it.
        CliProto.CS_GUILD_MINE_LIST_REQ message = msg as CliProto.CS_GUILD_MINE_LIST_REQ;
        HeaderProto.EncodeSMineListReq(message.m_MineListReq, ref poNetData);
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeCS_GUILD_MINE_LIST_REQ(ref CNetData poNetData)
    {
        CliProto.CS_GUILD_MINE_LIST_REQ message = new CliProto.CS_GUILD_MINE_LIST_REQ();
        // Decodes the wrapped request struct and casts it into m_MineListReq.
        message.m_MineListReq = (HeaderProto.SMineListReq) HeaderProto.DecodeSMineListReq(ref poNetData);
        return (CMessage) message;
    }
    public static int EncodeSC_GUILD_MINE_LIST_NTF(CMessage msg, ref CNetData poNetData)
    {
        // Wraps the list notice struct, SMineListNtf, in the same way.
        CliProto.SC_GUILD_MINE_LIST_NTF message = msg as CliProto.SC_GUILD_MINE_LIST_NTF;
        HeaderProto.EncodeSMineListNtf(message.m_MineListNtf, ref poNetData);
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSC_GUILD_MINE_LIST_NTF(ref CNetData poNetData)
    {
        CliProto.SC_GUILD_MINE_LIST_NTF message = new CliProto.SC_GUILD_MINE_LIST_NTF();
        // Decodes it with the matching SMineListNtf decoder.
        message.m_MineListNtf = (HeaderProto.SMineListNtf) HeaderProto.DecodeSMineListNtf(ref poNetData);
        return (CMessage) message;
    }
    public static int EncodeCS_GUILD_PICK_MINE_REQ(CMessage msg, ref CNetData poNetData)
    {
        // The pick request wraps an SPickMineReq struct.
        CliProto.CS_GUILD_PICK_MINE_REQ message = msg as CliProto.CS_GUILD_PICK_MINE_REQ;
        HeaderProto.EncodeSPickMineReq(message.m_PickMineReq, ref poNetData);
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeCS_GUILD_PICK_MINE_REQ(ref CNetData poNetData)
    {
        CliProto.CS_GUILD_PICK_MINE_REQ message = new CliProto.CS_GUILD_PICK_MINE_REQ();
        // Decodes the SPickMineReq struct into m_PickMineReq.
        message.m_PickMineReq = (HeaderProto.SPickMineReq) HeaderProto.DecodeSPickMineReq(ref poNetData);
        return (CMessage) message;
    }
    public static int EncodeSC_GUILD_PICK_MINE_ACK(CMessage msg, ref CNetData poNetData)
    {
        // The pick reply wraps an SPickMineAck struct.
        CliProto.SC_GUILD_PICK_MINE_ACK message = msg as CliProto.SC_GUILD_PICK_MINE_ACK;
        HeaderProto.EncodeSPickMineAck(message.m_PickMineAck, ref poNetData);
        return poNetData.GetDataLen();
    }
    
    public static CMessage DecodeSC_GUILD_PICK_MINE_ACK(ref CNetData poNetData)
    {
        CliProto.SC_GUILD_PICK_MINE_ACK message = new CliProto.SC_GUILD_PICK_MINE_ACK();
        // The matching SPickMineAck decoder fills m_PickMineAck. This is the file's last decoder,
        // and like the other struct-only decoders it has no -1 check of its own.
        message.m_PickMineAck = (HeaderProto.SPickMineAck) HeaderProto.DecodeSPickMineAck(ref poNetData);
        return (CMessage) message;
    }
}
