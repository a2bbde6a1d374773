
public partial class CliProto
{
    /// <summary>
    /// Each encoder here works the same way. It casts msg to the concrete message type, so a
    /// CMessage of another type makes the cast throw. It then appends the fields with poNetData.Add
    /// in a fixed order and returns -1 at the first Add that reports -1. On success it returns
    /// poNetData.GetDataLen(), the buffer length after the append. Fields appended before a failure
    /// are not removed here.
    /// </summary>
    public static int EncodeSC_PET_SINGLE_LEAVE_NTF(CMessage msg, ref CNetData poNetData)
    {
        SC_PET_SINGLE_LEAVE_NTF lpMsg = (SC_PET_SINGLE_LEAVE_NTF)msg;
        if (poNetData.Add(lpMsg.m_DBID) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Each decoder mirrors its encoder. It builds a fresh message, reads the fields with Del(ref
    /// ...) in exactly the order the encoder wrote them, and returns null at the first failed read,
    /// so a caller never gets a half-filled message. Changing the field order on only one side
    /// would shift every later value.
    /// </summary>
    public static CMessage DecodeSC_PET_SINGLE_LEAVE_NTF(ref CNetData poNetData)
    {
        SC_PET_SINGLE_LEAVE_NTF lpMsg = new SC_PET_SINGLE_LEAVE_NTF();
        if (poNetData.Del(ref lpMsg.m_DBID) == -1)
        {
            return null;
        }
        return lpMsg;
    }
    /// <summary>
    /// SC_GATHER_ITEM is sent on its own and is also the element type of SC_GATHER_INFO_NTF, so its
    /// layout (m_ID, then m_CT) also fixes the layout of every list entry.
    /// </summary>
    public static int EncodeSC_GATHER_ITEM(CMessage msg, ref CNetData poNetData)
    {
        SC_GATHER_ITEM lpMsg = (SC_GATHER_ITEM)msg;
        if (poNetData.Add(lpMsg.m_ID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(lpMsg.m_CT) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    /// <summary>
    /// The gather-list decoder reuses this routine for each element, so a change in field order
    /// here changes the list format too.
    /// </summary>
    public static CMessage DecodeSC_GATHER_ITEM(ref CNetData poNetData)
    {
        SC_GATHER_ITEM lpMsg = new SC_GATHER_ITEM();
        if (poNetData.Del(ref lpMsg.m_ID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref lpMsg.m_CT) == -1)
        {
            return null;
        }
        return lpMsg;
    }
    /// <summary>
    /// The wire layout is m_Count, then that many SC_GATHER_ITEM records, each m_ID then m_CT.
    /// There is no per-item length or terminator, so the decoder relies on the count alone to find
    /// where the list ends.
    /// </summary>
    public static int EncodeSC_GATHER_INFO_NTF(CMessage msg, ref CNetData poNetData)
    {
        SC_GATHER_INFO_NTF lpMsg = (SC_GATHER_INFO_NTF)msg;
        if (poNetData.Add(lpMsg.m_Count) == -1)
        {
            return -1;
        }
        // The count is appended before this range check. When m_Count is negative or above
        // MAX_GATHER_ITEM_COUNT, the method returns -1 with the count already in the buffer.
        if (lpMsg.m_Count > MAX_GATHER_ITEM_COUNT || lpMsg.m_Count < 0)
        {
            return -1;
        }
        
        // The loop is capped by the constant and broken at m_Count. With m_Count 3 it encodes
        // m_Gathers[0], [1] and [2]. With m_Count 0 only the count is written. Slots from m_Count
        // upward are never read.
        for (int i = 0; i < MAX_GATHER_ITEM_COUNT; i++)
        {
            if (i >= lpMsg.m_Count)
            {
                break;
            }
            // The nested encoder returns the whole buffer length, not the size of one item, so
            // only -1 is meaningful here.
            if (EncodeSC_GATHER_ITEM(lpMsg.m_Gathers[i], ref poNetData) == -1)
            {
                return -1;
            }
        }
        
        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads the count first, then decodes exactly that many items with the same per-item routine
    /// used for standalone SC_GATHER_ITEM messages.
    /// </summary>
    public static CMessage DecodeSC_GATHER_INFO_NTF(ref CNetData poNetData)
    {
        SC_GATHER_INFO_NTF lpMsg = new SC_GATHER_INFO_NTF();
        if (poNetData.Del(ref lpMsg.m_Count) == -1)
        {
            return null;
        }
        // Rejecting an out-of-range count before the loop keeps the loop and the indexing of
        // m_Gathers within the MAX_GATHER_ITEM_COUNT slots, whatever count value was read.
        if (lpMsg.m_Count > MAX_GATHER_ITEM_COUNT || lpMsg.m_Count < 0)
        {
            return null;
        }
        
        for (int i = 0; i < MAX_GATHER_ITEM_COUNT; i++)
        {
            if (i >= lpMsg.m_Count)
            {
                break;
            }
            // A null from the item decoder discards the whole notification, even if earlier items
            // decoded successfully.
            SC_GATHER_ITEM tmpGathers = (SC_GATHER_ITEM)DecodeSC_GATHER_ITEM(ref poNetData);
            if (tmpGathers == null)
            {
                return null;
            }
            // Only slots below m_Count are assigned. Later slots keep whatever the newly
            // constructed message holds.
            lpMsg.m_Gathers[i] = tmpGathers;
        }
        
        return lpMsg;
    }
    /// <summary>
    /// Same field order as SC_GATHER_ITEM, m_ID then m_CT, so both messages produce the same bytes
    /// for the same values.
    /// </summary>
    public static int EncodeSC_GATHER_SINGLE_ENTER_NTF(CMessage msg, ref CNetData poNetData)
    {
        SC_GATHER_SINGLE_ENTER_NTF lpMsg = (SC_GATHER_SINGLE_ENTER_NTF)msg;
        if (poNetData.Add(lpMsg.m_ID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(lpMsg.m_CT) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_GATHER_SINGLE_ENTER_NTF(ref CNetData poNetData)
    {
        SC_GATHER_SINGLE_ENTER_NTF lpMsg = new SC_GATHER_SINGLE_ENTER_NTF();
        if (poNetData.Del(ref lpMsg.m_ID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref lpMsg.m_CT) == -1)
        {
            return null;
        }
        return lpMsg;
    }
    /// <summary>
    /// Carries only m_ID, with no m_CT, so its decoder reads a single field.
    /// </summary>
    public static int EncodeSC_GATHER_SINGLE_LEAVE_NTF(CMessage msg, ref CNetData poNetData)
    {
        SC_GATHER_SINGLE_LEAVE_NTF lpMsg = (SC_GATHER_SINGLE_LEAVE_NTF)msg;
        if (poNetData.Add(lpMsg.m_ID) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_GATHER_SINGLE_LEAVE_NTF(ref CNetData poNetData)
    {
        SC_GATHER_SINGLE_LEAVE_NTF lpMsg = new SC_GATHER_SINGLE_LEAVE_NTF();
        if (poNetData.Del(ref lpMsg.m_ID) == -1)
        {
            return null;
        }
        return lpMsg;
    }
    /// <summary>
    /// The merge request and its acknowledgement both carry a single m_TID, encoded the same way.
    /// </summary>
    public static int EncodeCS_GATHER_ITEM_MERGE_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_GATHER_ITEM_MERGE_REQ lpMsg = (CS_GATHER_ITEM_MERGE_REQ)msg;
        if (poNetData.Add(lpMsg.m_TID) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_GATHER_ITEM_MERGE_REQ(ref CNetData poNetData)
    {
        CS_GATHER_ITEM_MERGE_REQ lpMsg = new CS_GATHER_ITEM_MERGE_REQ();
        if (poNetData.Del(ref lpMsg.m_TID) == -1)
        {
            return null;
        }
        return lpMsg;
    }
    public static int EncodeSC_GATHER_ITEM_MERGE_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_GATHER_ITEM_MERGE_ACK lpMsg = (SC_GATHER_ITEM_MERGE_ACK)msg;
        if (poNetData.Add(lpMsg.m_TID) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_GATHER_ITEM_MERGE_ACK(ref CNetData poNetData)
    {
        SC_GATHER_ITEM_MERGE_ACK lpMsg = new SC_GATHER_ITEM_MERGE_ACK();
        if (poNetData.Del(ref lpMsg.m_TID) == -1)
        {
            return null;
        }
        return lpMsg;
    }
    /// <summary>
    /// Layout: m_DBID, m_Count, then m_Count entries of m_OtherDBID. At most 5 entries are allowed.
    /// </summary>
    public static int EncodeCS_ROLE_PROD_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_ROLE_PROD_REQ lpMsg = (CS_ROLE_PROD_REQ)msg;
        if (poNetData.Add(lpMsg.m_DBID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(lpMsg.m_Count) == -1)
        {
            return -1;
        }
        // The limit 5 is a literal that must match the decoder's limit. Example: m_Count 2 writes
        // m_DBID, 2, m_OtherDBID[0] and m_OtherDBID[1]. m_Count 6 returns -1 after m_DBID and the
        // count have already been appended.
        if (lpMsg.m_Count > 5 || lpMsg.m_Count < 0)
        {
            return -1;
        }
        
        for (int i = 0; i < 5; i++)
        {
            if (i >= lpMsg.m_Count)
            {
                break;
            }
            if (poNetData.Add(lpMsg.m_OtherDBID[i]) == -1)
            {
                return -1;
            }
        }
        
        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads m_DBID and the count, then fills only the first m_Count entries of m_OtherDBID.
    /// </summary>
    public static CMessage DecodeCS_ROLE_PROD_REQ(ref CNetData poNetData)
    {
        CS_ROLE_PROD_REQ lpMsg = new CS_ROLE_PROD_REQ();
        if (poNetData.Del(ref lpMsg.m_DBID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref lpMsg.m_Count) == -1)
        {
            return null;
        }
        // An out-of-range count read from the buffer ends decoding with null before any list entry
        // is read.
        if (lpMsg.m_Count > 5 || lpMsg.m_Count < 0)
        {
            return null;
        }
        
        for (int i = 0; i < 5; i++)
        {
            if (i >= lpMsg.m_Count)
            {
                break;
            }
            // Each entry is read in place through ref into the message's array, so the array must
            // already exist once the message is constructed.
            if (poNetData.Del(ref lpMsg.m_OtherDBID[i]) == -1)
            {
                return null;
            }
        }
        
        return lpMsg;
    }
    /// <summary>
    /// The whole payload is one SXITEMS block whose layout is defined by HeaderProto.EncodeSXITEMS.
    /// Only its -1 result is treated as failure.
    /// </summary>
    public static int EncodeSC_ROLE_PROD_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_ROLE_PROD_ACK lpMsg = (SC_ROLE_PROD_ACK)msg;
        if (HeaderProto.EncodeSXITEMS(lpMsg.m_Items, ref poNetData) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Delegates to HeaderProto.DecodeSXITEMS and stores the result only when it is non-null. A
    /// failed item block yields null for the whole acknowledgement.
    /// </summary>
    public static CMessage DecodeSC_ROLE_PROD_ACK(ref CNetData poNetData)
    {
        SC_ROLE_PROD_ACK lpMsg = new SC_ROLE_PROD_ACK();
        HeaderProto.SXITEMS tmpItems = (HeaderProto.SXITEMS)HeaderProto.DecodeSXITEMS(ref poNetData);
        if (tmpItems == null)
        {
            return null;
        }
        lpMsg.m_Items = tmpItems;
        return lpMsg;
    }
    /// <summary>
    /// Three fields in order: m_DBID1, m_DBID2, m_BoxID.
    /// </summary>
    public static int EncodeCS_ROLE_AVATAR_MERGE_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_ROLE_AVATAR_MERGE_REQ lpMsg = (CS_ROLE_AVATAR_MERGE_REQ)msg;
        if (poNetData.Add(lpMsg.m_DBID1) == -1)
        {
            return -1;
        }
        if (poNetData.Add(lpMsg.m_DBID2) == -1)
        {
            return -1;
        }
        if (poNetData.Add(lpMsg.m_BoxID) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_ROLE_AVATAR_MERGE_REQ(ref CNetData poNetData)
    {
        CS_ROLE_AVATAR_MERGE_REQ lpMsg = new CS_ROLE_AVATAR_MERGE_REQ();
        if (poNetData.Del(ref lpMsg.m_DBID1) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref lpMsg.m_DBID2) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref lpMsg.m_BoxID) == -1)
        {
            return null;
        }
        return lpMsg;
    }
    /// <summary>
    /// Same SXITEMS-only layout as SC_ROLE_PROD_ACK. The two acknowledgements differ only in their
    /// message type.
    /// </summary>
    public static int EncodeSC_ROLE_AVATAR_MERGE_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_ROLE_AVATAR_MERGE_ACK lpMsg = (SC_ROLE_AVATAR_MERGE_ACK)msg;
        if (HeaderProto.EncodeSXITEMS(lpMsg.m_Items, ref poNetData) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_ROLE_AVATAR_MERGE_ACK(ref CNetData poNetData)
    {
        SC_ROLE_AVATAR_MERGE_ACK lpMsg = new SC_ROLE_AVATAR_MERGE_ACK();
        HeaderProto.SXITEMS tmpItems = (HeaderProto.SXITEMS)HeaderProto.DecodeSXITEMS(ref poNetData);
        if (tmpItems == null)
        {
            return null;
        }
        lpMsg.m_Items = tmpItems;
        return lpMsg;
    }
    /// <summary>
    /// Layout: m_OwnerDBID, m_OtherCount, then up to 60 m_OtherDBID values. Example: m_OtherCount 0
    /// writes just the owner and the count. m_OtherCount 61 returns -1 after those two fields were
    /// appended.
    /// </summary>
    public static int EncodeCS_PET_GET_EXP_RPT(CMessage msg, ref CNetData poNetData)
    {
        CS_PET_GET_EXP_RPT lpMsg = (CS_PET_GET_EXP_RPT)msg;
        if (poNetData.Add(lpMsg.m_OwnerDBID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(lpMsg.m_OtherCount) == -1)
        {
            return -1;
        }
        // The 60 here must equal the decoder's limit, or a message this side accepts would be
        // rejected on the other.
        if (lpMsg.m_OtherCount > 60 || lpMsg.m_OtherCount < 0)
        {
            return -1;
        }
        
        for (int i = 0; i < 60; i++)
        {
            if (i >= lpMsg.m_OtherCount)
            {
                break;
            }
            if (poNetData.Add(lpMsg.m_OtherDBID[i]) == -1)
            {
                return -1;
            }
        }
        
        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Mirrors the encoder. Entries past m_OtherCount are left untouched.
    /// </summary>
    public static CMessage DecodeCS_PET_GET_EXP_RPT(ref CNetData poNetData)
    {
        CS_PET_GET_EXP_RPT lpMsg = new CS_PET_GET_EXP_RPT();
        if (poNetData.Del(ref lpMsg.m_OwnerDBID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref lpMsg.m_OtherCount) == -1)
        {
            return null;
        }
        // The count is checked right after it is read, so no list entry is consumed when the count
        // is out of range.
        if (lpMsg.m_OtherCount > 60 || lpMsg.m_OtherCount < 0)
        {
            return null;
        }
        
        for (int i = 0; i < 60; i++)
        {
            if (i >= lpMsg.m_OtherCount)
            {
                break;
            }
            if (poNetData.Del(ref lpMsg.m_OtherDBID[i]) == -1)
            {
                return null;
            }
        }
        
        return lpMsg;
    }
    /// <summary>
    /// The acknowledgement echoes only m_OwnerDBID, without the list sent in the report.
    /// </summary>
    public static int EncodeSC_PET_GET_EXP_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_PET_GET_EXP_ACK lpMsg = (SC_PET_GET_EXP_ACK)msg;
        if (poNetData.Add(lpMsg.m_OwnerDBID) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_PET_GET_EXP_ACK(ref CNetData poNetData)
    {
        SC_PET_GET_EXP_ACK lpMsg = new SC_PET_GET_EXP_ACK();
        if (poNetData.Del(ref lpMsg.m_OwnerDBID) == -1)
        {
            return null;
        }
        return lpMsg;
    }
    /// <summary>
    /// Two fields: m_DBID, then m_Level.
    /// </summary>
    public static int EncodeSC_PET_LEVEL_NTF(CMessage msg, ref CNetData poNetData)
    {
        SC_PET_LEVEL_NTF lpMsg = (SC_PET_LEVEL_NTF)msg;
        if (poNetData.Add(lpMsg.m_DBID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(lpMsg.m_Level) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_PET_LEVEL_NTF(ref CNetData poNetData)
    {
        SC_PET_LEVEL_NTF lpMsg = new SC_PET_LEVEL_NTF();
        if (poNetData.Del(ref lpMsg.m_DBID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref lpMsg.m_Level) == -1)
        {
            return null;
        }
        return lpMsg;
    }
    /// <summary>
    /// Two identifiers in order: m_OwnerDBID, then m_OtherDBID. CS_PET_MERGE_REQ uses the same
    /// layout.
    /// </summary>
    public static int EncodeCS_PET_UP_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_PET_UP_REQ lpMsg = (CS_PET_UP_REQ)msg;
        if (poNetData.Add(lpMsg.m_OwnerDBID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(lpMsg.m_OtherDBID) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_PET_UP_REQ(ref CNetData poNetData)
    {
        CS_PET_UP_REQ lpMsg = new CS_PET_UP_REQ();
        if (poNetData.Del(ref lpMsg.m_OwnerDBID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref lpMsg.m_OtherDBID) == -1)
        {
            return null;
        }
        return lpMsg;
    }
    /// <summary>
    /// Three fields in order: m_DBID, m_Up, m_Ok.
    /// </summary>
    public static int EncodeSC_PET_UP_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_PET_UP_ACK lpMsg = (SC_PET_UP_ACK)msg;
        if (poNetData.Add(lpMsg.m_DBID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(lpMsg.m_Up) == -1)
        {
            return -1;
        }
        if (poNetData.Add(lpMsg.m_Ok) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_PET_UP_ACK(ref CNetData poNetData)
    {
        SC_PET_UP_ACK lpMsg = new SC_PET_UP_ACK();
        if (poNetData.Del(ref lpMsg.m_DBID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref lpMsg.m_Up) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref lpMsg.m_Ok) == -1)
        {
            return null;
        }
        return lpMsg;
    }
    /// <summary>
    /// m_BattlePos comes first, then m_DBID and m_Ok. The matching notification keeps the same
    /// first two fields but drops m_Ok.
    /// </summary>
    public static int EncodeCS_SET_BATTLE_PET_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_SET_BATTLE_PET_REQ lpMsg = (CS_SET_BATTLE_PET_REQ)msg;
        if (poNetData.Add(lpMsg.m_BattlePos) == -1)
        {
            return -1;
        }
        if (poNetData.Add(lpMsg.m_DBID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(lpMsg.m_Ok) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_SET_BATTLE_PET_REQ(ref CNetData poNetData)
    {
        CS_SET_BATTLE_PET_REQ lpMsg = new CS_SET_BATTLE_PET_REQ();
        if (poNetData.Del(ref lpMsg.m_BattlePos) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref lpMsg.m_DBID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref lpMsg.m_Ok) == -1)
        {
            return null;
        }
        return lpMsg;
    }
    /// <summary>
    /// Same first two fields as CS_SET_BATTLE_PET_REQ, in the same order, without m_Ok.
    /// </summary>
    public static int EncodeSC_SET_BATTLE_PET_NTF(CMessage msg, ref CNetData poNetData)
    {
        SC_SET_BATTLE_PET_NTF lpMsg = (SC_SET_BATTLE_PET_NTF)msg;
        if (poNetData.Add(lpMsg.m_BattlePos) == -1)
        {
            return -1;
        }
        if (poNetData.Add(lpMsg.m_DBID) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_SET_BATTLE_PET_NTF(ref CNetData poNetData)
    {
        SC_SET_BATTLE_PET_NTF lpMsg = new SC_SET_BATTLE_PET_NTF();
        if (poNetData.Del(ref lpMsg.m_BattlePos) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref lpMsg.m_DBID) == -1)
        {
            return null;
        }
        return lpMsg;
    }
    /// <summary>
    /// Same two-field layout as CS_PET_UP_REQ, m_OwnerDBID then m_OtherDBID.
    /// </summary>
    public static int EncodeCS_PET_MERGE_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_PET_MERGE_REQ lpMsg = (CS_PET_MERGE_REQ)msg;
        if (poNetData.Add(lpMsg.m_OwnerDBID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(lpMsg.m_OtherDBID) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_PET_MERGE_REQ(ref CNetData poNetData)
    {
        CS_PET_MERGE_REQ lpMsg = new CS_PET_MERGE_REQ();
        if (poNetData.Del(ref lpMsg.m_OwnerDBID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref lpMsg.m_OtherDBID) == -1)
        {
            return null;
        }
        return lpMsg;
    }
    /// <summary>
    /// Carries only m_TemplateID.
    /// </summary>
    public static int EncodeSC_PET_ADD_NTF(CMessage msg, ref CNetData poNetData)
    {
        SC_PET_ADD_NTF lpMsg = (SC_PET_ADD_NTF)msg;
        if (poNetData.Add(lpMsg.m_TemplateID) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_PET_ADD_NTF(ref CNetData poNetData)
    {
        SC_PET_ADD_NTF lpMsg = new SC_PET_ADD_NTF();
        if (poNetData.Del(ref lpMsg.m_TemplateID) == -1)
        {
            return null;
        }
        return lpMsg;
    }
    /// <summary>
    /// Three fields: m_OwnerDBID, m_TID, m_Count. Here m_Count is a plain value, not a list length,
    /// so no range check or loop follows it.
    /// </summary>
    public static int EncodeCS_PET_USE_EXP_RPT(CMessage msg, ref CNetData poNetData)
    {
        CS_PET_USE_EXP_RPT lpMsg = (CS_PET_USE_EXP_RPT)msg;
        if (poNetData.Add(lpMsg.m_OwnerDBID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(lpMsg.m_TID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(lpMsg.m_Count) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_PET_USE_EXP_RPT(ref CNetData poNetData)
    {
        CS_PET_USE_EXP_RPT lpMsg = new CS_PET_USE_EXP_RPT();
        if (poNetData.Del(ref lpMsg.m_OwnerDBID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref lpMsg.m_TID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref lpMsg.m_Count) == -1)
        {
            return null;
        }
        return lpMsg;
    }
    /// <summary>
    /// Single field, m_DBID.
    /// </summary>
    public static int EncodeCS_PET_BR_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_PET_BR_REQ lpMsg = (CS_PET_BR_REQ)msg;
        if (poNetData.Add(lpMsg.m_DBID) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_PET_BR_REQ(ref CNetData poNetData)
    {
        CS_PET_BR_REQ lpMsg = new CS_PET_BR_REQ();
        if (poNetData.Del(ref lpMsg.m_DBID) == -1)
        {
            return null;
        }
        return lpMsg;
    }
    /// <summary>
    /// m_Error precedes m_DBID in this acknowledgement and in SC_PET_UP2_ACK. The training
    /// acknowledgements put the pet identifier first instead.
    /// </summary>
    public static int EncodeSC_PET_BR_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_PET_BR_ACK lpMsg = (SC_PET_BR_ACK)msg;
        if (poNetData.Add(lpMsg.m_Error) == -1)
        {
            return -1;
        }
        if (poNetData.Add(lpMsg.m_DBID) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_PET_BR_ACK(ref CNetData poNetData)
    {
        SC_PET_BR_ACK lpMsg = new SC_PET_BR_ACK();
        if (poNetData.Del(ref lpMsg.m_Error) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref lpMsg.m_DBID) == -1)
        {
            return null;
        }
        return lpMsg;
    }
    /// <summary>
    /// Single field, m_DBID, as in CS_PET_BR_REQ.
    /// </summary>
    public static int EncodeCS_PET_UP2_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_PET_UP2_REQ lpMsg = (CS_PET_UP2_REQ)msg;
        if (poNetData.Add(lpMsg.m_DBID) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_PET_UP2_REQ(ref CNetData poNetData)
    {
        CS_PET_UP2_REQ lpMsg = new CS_PET_UP2_REQ();
        if (poNetData.Del(ref lpMsg.m_DBID) == -1)
        {
            return null;
        }
        return lpMsg;
    }
    /// <summary>
    /// Same order as SC_PET_BR_ACK: m_Error, then m_DBID.
    /// </summary>
    public static int EncodeSC_PET_UP2_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_PET_UP2_ACK lpMsg = (SC_PET_UP2_ACK)msg;
        if (poNetData.Add(lpMsg.m_Error) == -1)
        {
            return -1;
        }
        if (poNetData.Add(lpMsg.m_DBID) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_PET_UP2_ACK(ref CNetData poNetData)
    {
        SC_PET_UP2_ACK lpMsg = new SC_PET_UP2_ACK();
        if (poNetData.Del(ref lpMsg.m_Error) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref lpMsg.m_DBID) == -1)
        {
            return null;
        }
        return lpMsg;
    }
    /// <summary>
    /// Two fields: m_PetDBID, then m_SkillID.
    /// </summary>
    public static int EncodeCS_PET_LEARN_SKILL_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_PET_LEARN_SKILL_REQ lpMsg = (CS_PET_LEARN_SKILL_REQ)msg;
        if (poNetData.Add(lpMsg.m_PetDBID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(lpMsg.m_SkillID) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_PET_LEARN_SKILL_REQ(ref CNetData poNetData)
    {
        CS_PET_LEARN_SKILL_REQ lpMsg = new CS_PET_LEARN_SKILL_REQ();
        if (poNetData.Del(ref lpMsg.m_PetDBID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref lpMsg.m_SkillID) == -1)
        {
            return null;
        }
        return lpMsg;
    }
    /// <summary>
    /// Four fields in order: m_PetDBID, m_Result, m_NewSkillID, m_RemoveSkillID. The decoder must
    /// read them in this sequence.
    /// </summary>
    public static int EncodeSC_PET_LEARN_SKILL_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_PET_LEARN_SKILL_ACK lpMsg = (SC_PET_LEARN_SKILL_ACK)msg;
        if (poNetData.Add(lpMsg.m_PetDBID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(lpMsg.m_Result) == -1)
        {
            return -1;
        }
        if (poNetData.Add(lpMsg.m_NewSkillID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(lpMsg.m_RemoveSkillID) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_PET_LEARN_SKILL_ACK(ref CNetData poNetData)
    {
        SC_PET_LEARN_SKILL_ACK lpMsg = new SC_PET_LEARN_SKILL_ACK();
        if (poNetData.Del(ref lpMsg.m_PetDBID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref lpMsg.m_Result) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref lpMsg.m_NewSkillID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref lpMsg.m_RemoveSkillID) == -1)
        {
            return null;
        }
        return lpMsg;
    }
    /// <summary>
    /// The message has no fields. Nothing is appended, and the returned value is the buffer length
    /// as it was before the call.
    /// </summary>
    public static int EncodeSC_GET_SERVER_TIME_REQ(CMessage msg, ref CNetData poNetData)
    {
        SC_GET_SERVER_TIME_REQ lpMsg = (SC_GET_SERVER_TIME_REQ)msg;
        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Consumes nothing from the buffer and cannot fail, so it never returns null.
    /// </summary>
    public static CMessage DecodeSC_GET_SERVER_TIME_REQ(ref CNetData poNetData)
    {
        SC_GET_SERVER_TIME_REQ lpMsg = new SC_GET_SERVER_TIME_REQ();
        return lpMsg;
    }
    /// <summary>
    /// Two fields: m_ServerTime, then m_ServermTimeZone.
    /// </summary>
    public static int EncodeSC_GET_SERVER_TIME_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_GET_SERVER_TIME_ACK lpMsg = (SC_GET_SERVER_TIME_ACK)msg;
        if (poNetData.Add(lpMsg.m_ServerTime) == -1)
        {
            return -1;
        }
        if (poNetData.Add(lpMsg.m_ServermTimeZone) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_GET_SERVER_TIME_ACK(ref CNetData poNetData)
    {
        SC_GET_SERVER_TIME_ACK lpMsg = new SC_GET_SERVER_TIME_ACK();
        if (poNetData.Del(ref lpMsg.m_ServerTime) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref lpMsg.m_ServermTimeZone) == -1)
        {
            return null;
        }
        return lpMsg;
    }
    /// <summary>
    /// Layout: m_PetDBID, m_LockCount, then m_LockCount entries of m_LockProps. At most 4 entries
    /// are allowed.
    /// </summary>
    public static int EncodeCS_PET_TRAIN_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_PET_TRAIN_REQ lpMsg = (CS_PET_TRAIN_REQ)msg;
        if (poNetData.Add(lpMsg.m_PetDBID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(lpMsg.m_LockCount) == -1)
        {
            return -1;
        }
        // The count is already appended when this check fails. Example: m_LockCount 4 writes all
        // four m_LockProps entries. m_LockCount 5 returns -1.
        if (lpMsg.m_LockCount > 4 || lpMsg.m_LockCount < 0)
        {
            return -1;
        }
        
        for (int i = 0; i < 4; i++)
        {
            if (i >= lpMsg.m_LockCount)
            {
                break;
            }
            if (poNetData.Add(lpMsg.m_LockProps[i]) == -1)
            {
                return -1;
            }
        }
        
        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads the pet identifier and lock count, then only the first m_LockCount entries of
    /// m_LockProps.
    /// </summary>
    public static CMessage DecodeCS_PET_TRAIN_REQ(ref CNetData poNetData)
    {
        CS_PET_TRAIN_REQ lpMsg = new CS_PET_TRAIN_REQ();
        if (poNetData.Del(ref lpMsg.m_PetDBID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref lpMsg.m_LockCount) == -1)
        {
            return null;
        }
        // Rejects a count outside 0 to 4 before any m_LockProps entry is read, keeping the loop
        // within the 4-entry bound.
        if (lpMsg.m_LockCount > 4 || lpMsg.m_LockCount < 0)
        {
            return null;
        }
        
        for (int i = 0; i < 4; i++)
        {
            if (i >= lpMsg.m_LockCount)
            {
                break;
            }
            if (poNetData.Del(ref lpMsg.m_LockProps[i]) == -1)
            {
                return null;
            }
        }
        
        return lpMsg;
    }
    /// <summary>
    /// Two fields: m_PetDBID, then m_Error.
    /// </summary>
    public static int EncodeSC_PET_TRAIN_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_PET_TRAIN_ACK lpMsg = (SC_PET_TRAIN_ACK)msg;
        if (poNetData.Add(lpMsg.m_PetDBID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(lpMsg.m_Error) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_PET_TRAIN_ACK(ref CNetData poNetData)
    {
        SC_PET_TRAIN_ACK lpMsg = new SC_PET_TRAIN_ACK();
        if (poNetData.Del(ref lpMsg.m_PetDBID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref lpMsg.m_Error) == -1)
        {
            return null;
        }
        return lpMsg;
    }
    /// <summary>
    /// Single field, m_PetDBID.
    /// </summary>
    public static int EncodeCS_PET_ACCEPT_TRAIN_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_PET_ACCEPT_TRAIN_REQ lpMsg = (CS_PET_ACCEPT_TRAIN_REQ)msg;
        if (poNetData.Add(lpMsg.m_PetDBID) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_PET_ACCEPT_TRAIN_REQ(ref CNetData poNetData)
    {
        CS_PET_ACCEPT_TRAIN_REQ lpMsg = new CS_PET_ACCEPT_TRAIN_REQ();
        if (poNetData.Del(ref lpMsg.m_PetDBID) == -1)
        {
            return null;
        }
        return lpMsg;
    }
    /// <summary>
    /// Three fields: m_PetDBID, m_ReturnPotential, m_Error.
    /// </summary>
    public static int EncodeSC_PET_ACCEPT_TRAIN_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_PET_ACCEPT_TRAIN_ACK lpMsg = (SC_PET_ACCEPT_TRAIN_ACK)msg;
        if (poNetData.Add(lpMsg.m_PetDBID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(lpMsg.m_ReturnPotential) == -1)
        {
            return -1;
        }
        if (poNetData.Add(lpMsg.m_Error) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_PET_ACCEPT_TRAIN_ACK(ref CNetData poNetData)
    {
        SC_PET_ACCEPT_TRAIN_ACK lpMsg = new SC_PET_ACCEPT_TRAIN_ACK();
        if (poNetData.Del(ref lpMsg.m_PetDBID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref lpMsg.m_ReturnPotential) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref lpMsg.m_Error) == -1)
        {
            return null;
        }
        return lpMsg;
    }
    /// <summary>
    /// Single field, m_PetDBID, the same as the accept request.
    /// </summary>
    public static int EncodeCS_PET_ABANDON_TRAIN_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_PET_ABANDON_TRAIN_REQ lpMsg = (CS_PET_ABANDON_TRAIN_REQ)msg;
        if (poNetData.Add(lpMsg.m_PetDBID) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_PET_ABANDON_TRAIN_REQ(ref CNetData poNetData)
    {
        CS_PET_ABANDON_TRAIN_REQ lpMsg = new CS_PET_ABANDON_TRAIN_REQ();
        if (poNetData.Del(ref lpMsg.m_PetDBID) == -1)
        {
            return null;
        }
        return lpMsg;
    }
    /// <summary>
    /// Same layout as SC_PET_TRAIN_ACK: m_PetDBID, then m_Error.
    /// </summary>
    public static int EncodeSC_PET_ABANDON_TRAIN_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_PET_ABANDON_TRAIN_ACK lpMsg = (SC_PET_ABANDON_TRAIN_ACK)msg;
        if (poNetData.Add(lpMsg.m_PetDBID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(lpMsg.m_Error) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_PET_ABANDON_TRAIN_ACK(ref CNetData poNetData)
    {
        SC_PET_ABANDON_TRAIN_ACK lpMsg = new SC_PET_ABANDON_TRAIN_ACK();
        if (poNetData.Del(ref lpMsg.m_PetDBID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref lpMsg.m_Error) == -1)
        {
            return null;
        }
        return lpMsg;
    }
};
