public partial class CliProto
{
    /// <summary>
    /// Reads the error code first and returns null at once if that read fails, so no further bytes
    /// are taken. Otherwise the rest of the buffer is handed to DecodeSROLE_HOLE_OFF for the hole
    /// struct.
    /// </summary>
    public static CMessage DecodeSC_ROLE_HOLE_OFF_ACK(ref CNetData poNetData)
    {
        SC_ROLE_HOLE_OFF_ACK lvMsg = new SC_ROLE_HOLE_OFF_ACK();
        if (poNetData.Del(ref lvMsg.m_Error) == -1)
        {
            return null;
        }

        // The cast of a null result gives null. If the nested decoder fails, m_Hole is left null
        // and lvMsg is still returned.
        lvMsg.m_Hole = (SROLE_HOLE_OFF)DecodeSROLE_HOLE_OFF(ref poNetData);
        return lvMsg;
    }

    /// <summary>
    /// Writes the two item UUIDs in a fixed order. It stops with -1 at the first failed Add, and
    /// otherwise returns the length the buffer reports after both writes. The request and
    /// acknowledgement encoders for this operation both reuse it.
    /// </summary>
    public static int EncodeSROLE_HOLE_REFRESH(CMessage msg, ref CNetData poNetData)
    {
        SROLE_HOLE_REFRESH lvMsg = (SROLE_HOLE_REFRESH)msg;
        // The order must match DecodeSROLE_HOLE_REFRESH, which reads m_ItemUUID and then
        // m_Item2UUID. If only one side were swapped, each UUID would land in the other field.
        if (poNetData.Add(lvMsg.m_ItemUUID) == -1)
        {
            return -1;
        }

        if (poNetData.Add(lvMsg.m_Item2UUID) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Mirror of EncodeSROLE_HOLE_REFRESH. A failed read of either UUID discards the partly filled
    /// object and yields null.
    /// </summary>
    public static CMessage DecodeSROLE_HOLE_REFRESH(ref CNetData poNetData)
    {
        SROLE_HOLE_REFRESH lvMsg = new SROLE_HOLE_REFRESH();
        if (poNetData.Del(ref lvMsg.m_ItemUUID) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref lvMsg.m_Item2UUID) == -1)
        {
            return null;
        }

        return lvMsg;
    }

    /// <summary>
    /// The request body is only the embedded SROLE_HOLE_REFRESH, so its bytes are the same as those
    /// of the bare struct.
    /// </summary>
    public static int EncodeCS_ROLE_HOLE_REFRESH_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_ROLE_HOLE_REFRESH_REQ lvMsg = (CS_ROLE_HOLE_REFRESH_REQ)msg;
        // The nested encoder's result is not used. This method returns whatever length the buffer
        // reports after the call.
        EncodeSROLE_HOLE_REFRESH(lvMsg.m_Hole, ref poNetData);
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_ROLE_HOLE_REFRESH_REQ(ref CNetData poNetData)
    {
        CS_ROLE_HOLE_REFRESH_REQ lvMsg = new CS_ROLE_HOLE_REFRESH_REQ();
        // The cast passes a null through, so a failed nested decode gives a request whose m_Hole
        // is null rather than a null message.
        lvMsg.m_Hole = (SROLE_HOLE_REFRESH)DecodeSROLE_HOLE_REFRESH(ref poNetData);
        return lvMsg;
    }

    /// <summary>
    /// The layout is the error code, then the drop list, then the hole struct. Only the error write
    /// is checked here; the two nested encoders' results are not looked at.
    /// </summary>
    public static int EncodeSC_ROLE_HOLE_REFRESH_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_ROLE_HOLE_REFRESH_ACK lvMsg = (SC_ROLE_HOLE_REFRESH_ACK)msg;
        if (poNetData.Add(lvMsg.m_Error) == -1)
        {
            return -1;
        }

        // The drop list must come before the hole struct. The decoder below reads them in this
        // order and depends on it to find where the two UUIDs start.
        EncodeSDropInfoList(lvMsg.m_Drops, ref poNetData);
        EncodeSROLE_HOLE_REFRESH(lvMsg.m_Hole, ref poNetData);
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Returns null only when the error code cannot be read. The drop list and hole struct are then
    /// decoded in the encoder's order, and any failure there shows up as a null field.
    /// </summary>
    public static CMessage DecodeSC_ROLE_HOLE_REFRESH_ACK(ref CNetData poNetData)
    {
        SC_ROLE_HOLE_REFRESH_ACK lvMsg = new SC_ROLE_HOLE_REFRESH_ACK();
        if (poNetData.Del(ref lvMsg.m_Error) == -1)
        {
            return null;
        }

        lvMsg.m_Drops = (SDropInfoList)DecodeSDropInfoList(ref poNetData);
        lvMsg.m_Hole = (SROLE_HOLE_REFRESH)DecodeSROLE_HOLE_REFRESH(ref poNetData);
        return lvMsg;
    }

    /// <summary>
    /// Same pattern as the refresh struct, but with three item UUIDs. They are written in field
    /// order and -1 is returned on the first failed Add.
    /// </summary>
    public static int EncodeSROLE_HOLE_MERGE(CMessage msg, ref CNetData poNetData)
    {
        SROLE_HOLE_MERGE lvMsg = (SROLE_HOLE_MERGE)msg;
        if (poNetData.Add(lvMsg.m_ItemUUID) == -1)
        {
            return -1;
        }

        if (poNetData.Add(lvMsg.m_Item2UUID) == -1)
        {
            return -1;
        }

        // The third UUID is written last, and DecodeSROLE_HOLE_MERGE reads it last as well, so the
        // three fields line up one to one.
        if (poNetData.Add(lvMsg.m_Item3UUID) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads the three UUIDs in the order the encoder wrote them. Any failed read drops the object
    /// and returns null.
    /// </summary>
    public static CMessage DecodeSROLE_HOLE_MERGE(ref CNetData poNetData)
    {
        SROLE_HOLE_MERGE lvMsg = new SROLE_HOLE_MERGE();
        if (poNetData.Del(ref lvMsg.m_ItemUUID) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref lvMsg.m_Item2UUID) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref lvMsg.m_Item3UUID) == -1)
        {
            return null;
        }

        return lvMsg;
    }

    /// <summary>
    /// Wraps SROLE_HOLE_MERGE with nothing added, so the request body is the three UUIDs alone.
    /// </summary>
    public static int EncodeCS_ROLE_HOLE_MERGE_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_ROLE_HOLE_MERGE_REQ lvMsg = (CS_ROLE_HOLE_MERGE_REQ)msg;
        EncodeSROLE_HOLE_MERGE(lvMsg.m_Hole, ref poNetData);
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// A null from DecodeSROLE_HOLE_MERGE becomes a null m_Hole on a non-null request.
    /// </summary>
    public static CMessage DecodeCS_ROLE_HOLE_MERGE_REQ(ref CNetData poNetData)
    {
        CS_ROLE_HOLE_MERGE_REQ lvMsg = new CS_ROLE_HOLE_MERGE_REQ();
        lvMsg.m_Hole = (SROLE_HOLE_MERGE)DecodeSROLE_HOLE_MERGE(ref poNetData);
        return lvMsg;
    }

    /// <summary>
    /// The layout is the error code, the drop list, then the three-UUID merge struct. It has the
    /// same order as the refresh acknowledgement, so both decoders share one reading pattern.
    /// </summary>
    public static int EncodeSC_ROLE_HOLE_MERGE_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_ROLE_HOLE_MERGE_ACK lvMsg = (SC_ROLE_HOLE_MERGE_ACK)msg;
        if (poNetData.Add(lvMsg.m_Error) == -1)
        {
            return -1;
        }

        EncodeSDropInfoList(lvMsg.m_Drops, ref poNetData);
        EncodeSROLE_HOLE_MERGE(lvMsg.m_Hole, ref poNetData);
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Error first with an early null on failure, then drops, then the merge struct. A nested
    /// failure leaves the matching field null.
    /// </summary>
    public static CMessage DecodeSC_ROLE_HOLE_MERGE_ACK(ref CNetData poNetData)
    {
        SC_ROLE_HOLE_MERGE_ACK lvMsg = new SC_ROLE_HOLE_MERGE_ACK();
        if (poNetData.Del(ref lvMsg.m_Error) == -1)
        {
            return null;
        }

        lvMsg.m_Drops = (SDropInfoList)DecodeSDropInfoList(ref poNetData);
        lvMsg.m_Hole = (SROLE_HOLE_MERGE)DecodeSROLE_HOLE_MERGE(ref poNetData);
        return lvMsg;
    }

    /// <summary>
    /// Unlike SROLE_HOLE_MERGE, this carries one item UUID followed by m_Count. The Add overload,
    /// and so the bytes written for m_Count, is picked by that field's declared type.
    /// </summary>
    public static int EncodeSROLE_HOLE_MERGE2(CMessage msg, ref CNetData poNetData)
    {
        SROLE_HOLE_MERGE2 lvMsg = (SROLE_HOLE_MERGE2)msg;
        if (poNetData.Add(lvMsg.m_ItemUUID) == -1)
        {
            return -1;
        }

        if (poNetData.Add(lvMsg.m_Count) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads the UUID and then the count. Changing the type of either field changes the Del
    /// overload too, so both sides of the wire must change together.
    /// </summary>
    public static CMessage DecodeSROLE_HOLE_MERGE2(ref CNetData poNetData)
    {
        SROLE_HOLE_MERGE2 lvMsg = new SROLE_HOLE_MERGE2();
        if (poNetData.Del(ref lvMsg.m_ItemUUID) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref lvMsg.m_Count) == -1)
        {
            return null;
        }

        return lvMsg;
    }

    /// <summary>
    /// The request body is just the SROLE_HOLE_MERGE2 struct: one UUID and a count.
    /// </summary>
    public static int EncodeCS_ROLE_HOLE_MERGE2_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_ROLE_HOLE_MERGE2_REQ lvMsg = (CS_ROLE_HOLE_MERGE2_REQ)msg;
        EncodeSROLE_HOLE_MERGE2(lvMsg.m_Hole, ref poNetData);
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// The nested result is cast to SROLE_HOLE_MERGE2; a null stays null in m_Hole.
    /// </summary>
    public static CMessage DecodeCS_ROLE_HOLE_MERGE2_REQ(ref CNetData poNetData)
    {
        CS_ROLE_HOLE_MERGE2_REQ lvMsg = new CS_ROLE_HOLE_MERGE2_REQ();
        lvMsg.m_Hole = (SROLE_HOLE_MERGE2)DecodeSROLE_HOLE_MERGE2(ref poNetData);
        return lvMsg;
    }

    /// <summary>
    /// Error, drop list, then the UUID-and-count struct, in the same order as the other hole
    /// acknowledgements.
    /// </summary>
    public static int EncodeSC_ROLE_HOLE_MERGE2_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_ROLE_HOLE_MERGE2_ACK lvMsg = (SC_ROLE_HOLE_MERGE2_ACK)msg;
        if (poNetData.Add(lvMsg.m_Error) == -1)
        {
            return -1;
        }

        EncodeSDropInfoList(lvMsg.m_Drops, ref poNetData);
        EncodeSROLE_HOLE_MERGE2(lvMsg.m_Hole, ref poNetData);
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Only a failed read of the error code returns null. Failures inside the drop list or the
    /// struct leave those fields null.
    /// </summary>
    public static CMessage DecodeSC_ROLE_HOLE_MERGE2_ACK(ref CNetData poNetData)
    {
        SC_ROLE_HOLE_MERGE2_ACK lvMsg = new SC_ROLE_HOLE_MERGE2_ACK();
        if (poNetData.Del(ref lvMsg.m_Error) == -1)
        {
            return null;
        }

        lvMsg.m_Drops = (SDropInfoList)DecodeSDropInfoList(ref poNetData);
        lvMsg.m_Hole = (SROLE_HOLE_MERGE2)DecodeSROLE_HOLE_MERGE2(ref poNetData);
        return lvMsg;
    }

    /// <summary>
    /// Writes three values in order: m_LockType, m_Lock, m_UUID. Each Add overload is picked by the
    /// field's type, so the decoder below must read the same types in the same order.
    /// </summary>
    public static int EncodeCS_LOCK_RPT(CMessage msg, ref CNetData poNetData)
    {
        CS_LOCK_RPT lvMsg = (CS_LOCK_RPT)msg;
        if (poNetData.Add(lvMsg.m_LockType) == -1)
        {
            return -1;
        }

        if (poNetData.Add(lvMsg.m_Lock) == -1)
        {
            return -1;
        }

        if (poNetData.Add(lvMsg.m_UUID) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Mirror of EncodeCS_LOCK_RPT. If, for example, the m_UUID read fails after the first two
    /// succeed, the whole message is dropped and null is returned.
    /// </summary>
    public static CMessage DecodeCS_LOCK_RPT(ref CNetData poNetData)
    {
        CS_LOCK_RPT lvMsg = new CS_LOCK_RPT();
        if (poNetData.Del(ref lvMsg.m_LockType) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref lvMsg.m_Lock) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref lvMsg.m_UUID) == -1)
        {
            return null;
        }

        return lvMsg;
    }

    /// <summary>
    /// Sends the item UUID, the count and the use type, in that order. Nothing is checked here
    /// beyond the result of each Add.
    /// </summary>
    public static int EncodeCS_ROLE_USEITEM_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_ROLE_USEITEM_REQ lvMsg = (CS_ROLE_USEITEM_REQ)msg;
        if (poNetData.Add(lvMsg.m_UUID) == -1)
        {
            return -1;
        }

        if (poNetData.Add(lvMsg.m_Count) == -1)
        {
            return -1;
        }

        if (poNetData.Add(lvMsg.m_UseType) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads UUID, count and use type in the encoder's order. The first failed read ends decoding
    /// with null.
    /// </summary>
    public static CMessage DecodeCS_ROLE_USEITEM_REQ(ref CNetData poNetData)
    {
        CS_ROLE_USEITEM_REQ lvMsg = new CS_ROLE_USEITEM_REQ();
        if (poNetData.Del(ref lvMsg.m_UUID) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref lvMsg.m_Count) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref lvMsg.m_UseType) == -1)
        {
            return null;
        }

        return lvMsg;
    }

    /// <summary>
    /// The start and end acknowledgements below have the same two-field layout, error then
    /// m_UseType. Only the message type tells them apart, not the bytes.
    /// </summary>
    public static int EncodeSC_ROLE_USEITEM_START_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_ROLE_USEITEM_START_ACK lvMsg = (SC_ROLE_USEITEM_START_ACK)msg;
        if (poNetData.Add(lvMsg.m_Error) == -1)
        {
            return -1;
        }

        if (poNetData.Add(lvMsg.m_UseType) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Error first, then use type. A failure on either read returns null.
    /// </summary>
    public static CMessage DecodeSC_ROLE_USEITEM_START_ACK(ref CNetData poNetData)
    {
        SC_ROLE_USEITEM_START_ACK lvMsg = new SC_ROLE_USEITEM_START_ACK();
        if (poNetData.Del(ref lvMsg.m_Error) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref lvMsg.m_UseType) == -1)
        {
            return null;
        }

        return lvMsg;
    }

    /// <summary>
    /// Same bytes as the start acknowledgement; only the message type separates them.
    /// </summary>
    public static int EncodeSC_ROLE_USEITEM_END_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_ROLE_USEITEM_END_ACK lvMsg = (SC_ROLE_USEITEM_END_ACK)msg;
        if (poNetData.Add(lvMsg.m_Error) == -1)
        {
            return -1;
        }

        if (poNetData.Add(lvMsg.m_UseType) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Decodes the same two fields in the same order as the start acknowledgement.
    /// </summary>
    public static CMessage DecodeSC_ROLE_USEITEM_END_ACK(ref CNetData poNetData)
    {
        SC_ROLE_USEITEM_END_ACK lvMsg = new SC_ROLE_USEITEM_END_ACK();
        if (poNetData.Del(ref lvMsg.m_Error) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref lvMsg.m_UseType) == -1)
        {
            return null;
        }

        return lvMsg;
    }

    /// <summary>
    /// This sell acknowledgement also carries a field named m_UseType after the error, with the
    /// same layout as the use-item acknowledgements.
    /// </summary>
    public static int EncodeSC_ROLE_SELLITEM_START_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_ROLE_SELLITEM_START_ACK lvMsg = (SC_ROLE_SELLITEM_START_ACK)msg;
        if (poNetData.Add(lvMsg.m_Error) == -1)
        {
            return -1;
        }

        if (poNetData.Add(lvMsg.m_UseType) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads the error, then m_UseType, and returns null if either read fails.
    /// </summary>
    public static CMessage DecodeSC_ROLE_SELLITEM_START_ACK(ref CNetData poNetData)
    {
        SC_ROLE_SELLITEM_START_ACK lvMsg = new SC_ROLE_SELLITEM_START_ACK();
        if (poNetData.Del(ref lvMsg.m_Error) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref lvMsg.m_UseType) == -1)
        {
            return null;
        }

        return lvMsg;
    }

    /// <summary>
    /// Same two-field layout as the sell start acknowledgement.
    /// </summary>
    public static int EncodeSC_ROLE_SELLITEM_END_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_ROLE_SELLITEM_END_ACK lvMsg = (SC_ROLE_SELLITEM_END_ACK)msg;
        if (poNetData.Add(lvMsg.m_Error) == -1)
        {
            return -1;
        }

        if (poNetData.Add(lvMsg.m_UseType) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Mirror of EncodeSC_ROLE_SELLITEM_END_ACK, with a null return on a failed read.
    /// </summary>
    public static CMessage DecodeSC_ROLE_SELLITEM_END_ACK(ref CNetData poNetData)
    {
        SC_ROLE_SELLITEM_END_ACK lvMsg = new SC_ROLE_SELLITEM_END_ACK();
        if (poNetData.Del(ref lvMsg.m_Error) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref lvMsg.m_UseType) == -1)
        {
            return null;
        }

        return lvMsg;
    }

    /// <summary>
    /// The whole request body is one UUID.
    /// </summary>
    public static int EncodeCS_PET_USEITEM_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_PET_USEITEM_REQ lvMsg = (CS_PET_USEITEM_REQ)msg;
        if (poNetData.Add(lvMsg.m_UUID) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_PET_USEITEM_REQ(ref CNetData poNetData)
    {
        CS_PET_USEITEM_REQ lvMsg = new CS_PET_USEITEM_REQ();
        if (poNetData.Del(ref lvMsg.m_UUID) == -1)
        {
            return null;
        }

        return lvMsg;
    }

    /// <summary>
    /// The body is empty and nothing is written. The cast still runs, so passing another message
    /// type throws InvalidCastException. The result is the buffer length, which this method does
    /// not change.
    /// </summary>
    public static int EncodeSC_PET_USEITEM_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_PET_USEITEM_ACK lvMsg = (SC_PET_USEITEM_ACK)msg;
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Consumes no bytes and so cannot fail. It always returns a fresh, empty acknowledgement.
    /// </summary>
    public static CMessage DecodeSC_PET_USEITEM_ACK(ref CNetData poNetData)
    {
        SC_PET_USEITEM_ACK lvMsg = new SC_PET_USEITEM_ACK();
        return lvMsg;
    }

    /// <summary>
    /// Writes the bag capacity first, then hands the item collection to HeaderProto.EncodeSXITEMS.
    /// The decoder depends on the capacity coming first.
    /// </summary>
    public static int EncodeSC_PET_BAG_NTF(CMessage msg, ref CNetData poNetData)
    {
        SC_PET_BAG_NTF lvMsg = (SC_PET_BAG_NTF)msg;
        if (poNetData.Add(lvMsg.m_MaxPetBagCount) == -1)
        {
            return -1;
        }

        // The nested encoder's result is not used; the returned length comes from the buffer.
        HeaderProto.EncodeSXITEMS(lvMsg.m_Items, ref poNetData);
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// A failed read of the capacity returns null. The item list is then decoded by HeaderProto,
    /// and a null from it leaves m_Items null.
    /// </summary>
    public static CMessage DecodeSC_PET_BAG_NTF(ref CNetData poNetData)
    {
        SC_PET_BAG_NTF lvMsg = new SC_PET_BAG_NTF();
        if (poNetData.Del(ref lvMsg.m_MaxPetBagCount) == -1)
        {
            return null;
        }

        lvMsg.m_Items = (HeaderProto.SXITEMS)HeaderProto.DecodeSXITEMS(ref poNetData);
        return lvMsg;
    }

    /// <summary>
    /// Only the UUID of the departing item is sent.
    /// </summary>
    public static int EncodeSC_PET_BAG_SINGLE_LEAVE_NTF(CMessage msg, ref CNetData poNetData)
    {
        SC_PET_BAG_SINGLE_LEAVE_NTF lvMsg = (SC_PET_BAG_SINGLE_LEAVE_NTF)msg;
        if (poNetData.Add(lvMsg.m_ItemUUID) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_PET_BAG_SINGLE_LEAVE_NTF(ref CNetData poNetData)
    {
        SC_PET_BAG_SINGLE_LEAVE_NTF lvMsg = new SC_PET_BAG_SINGLE_LEAVE_NTF();
        if (poNetData.Del(ref lvMsg.m_ItemUUID) == -1)
        {
            return null;
        }

        return lvMsg;
    }

    /// <summary>
    /// This layout is reversed from most messages here: the nested SXITEM struct goes first and the
    /// scalar m_EnterType follows. The decoder relies on that order.
    /// </summary>
    public static int EncodeSC_PET_BAG_SINGLE_ENTER_NTF(CMessage msg, ref CNetData poNetData)
    {
        SC_PET_BAG_SINGLE_ENTER_NTF lvMsg = (SC_PET_BAG_SINGLE_ENTER_NTF)msg;
        HeaderProto.EncodeSXITEM(lvMsg.m_Item, ref poNetData);
        if (poNetData.Add(lvMsg.m_EnterType) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }

    /// <summary>
    /// The item is decoded before m_EnterType. Only a failed read of the enter type returns null; a
    /// failed item decode just leaves m_Item null.
    /// </summary>
    public static CMessage DecodeSC_PET_BAG_SINGLE_ENTER_NTF(ref CNetData poNetData)
    {
        SC_PET_BAG_SINGLE_ENTER_NTF lvMsg = new SC_PET_BAG_SINGLE_ENTER_NTF();
        lvMsg.m_Item = (HeaderProto.SXITEM)HeaderProto.DecodeSXITEM(ref poNetData);
        if (poNetData.Del(ref lvMsg.m_EnterType) == -1)
        {
            return null;
        }

        return lvMsg;
    }

    /// <summary>
    /// Writes the item UUID, the pet UUID and then the m_IsEquip flag. The flag's declared type
    /// picks the Add overload and so its width on the wire.
    /// </summary>
    public static int EncodeCS_PET_EQUIP_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_PET_EQUIP_REQ lvMsg = (CS_PET_EQUIP_REQ)msg;
        if (poNetData.Add(lvMsg.m_ItemUUID) == -1)
        {
            return -1;
        }

        if (poNetData.Add(lvMsg.m_PetUUID) == -1)
        {
            return -1;
        }

        if (poNetData.Add(lvMsg.m_IsEquip) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads the three fields in the encoder's order and returns null on the first failure.
    /// </summary>
    public static CMessage DecodeCS_PET_EQUIP_REQ(ref CNetData poNetData)
    {
        CS_PET_EQUIP_REQ lvMsg = new CS_PET_EQUIP_REQ();
        if (poNetData.Del(ref lvMsg.m_ItemUUID) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref lvMsg.m_PetUUID) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref lvMsg.m_IsEquip) == -1)
        {
            return null;
        }

        return lvMsg;
    }

    /// <summary>
    /// Event type goes before the UUID. The decoder reads them in the same order.
    /// </summary>
    public static int EncodeCS_PET_EVENT_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_PET_EVENT_REQ lvMsg = (CS_PET_EVENT_REQ)msg;
        if (poNetData.Add(lvMsg.m_EventType) == -1)
        {
            return -1;
        }

        if (poNetData.Add(lvMsg.m_UUID) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads m_EventType and then m_UUID, dropping the message if either read fails.
    /// </summary>
    public static CMessage DecodeCS_PET_EVENT_REQ(ref CNetData poNetData)
    {
        CS_PET_EVENT_REQ lvMsg = new CS_PET_EVENT_REQ();
        if (poNetData.Del(ref lvMsg.m_EventType) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref lvMsg.m_UUID) == -1)
        {
            return null;
        }

        return lvMsg;
    }

    /// <summary>
    /// The acknowledgement carries only the event type, not the UUID from the request.
    /// </summary>
    public static int EncodeSC_PET_EVENT_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_PET_EVENT_ACK lvMsg = (SC_PET_EVENT_ACK)msg;
        if (poNetData.Add(lvMsg.m_EventType) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_PET_EVENT_ACK(ref CNetData poNetData)
    {
        SC_PET_EVENT_ACK lvMsg = new SC_PET_EVENT_ACK();
        if (poNetData.Del(ref lvMsg.m_EventType) == -1)
        {
            return null;
        }

        return lvMsg;
    }

    /// <summary>
    /// The whole report body is the single m_Team value.
    /// </summary>
    public static int EncodeCS_PET_TEAM_RPT(CMessage msg, ref CNetData poNetData)
    {
        CS_PET_TEAM_RPT lvMsg = (CS_PET_TEAM_RPT)msg;
        if (poNetData.Add(lvMsg.m_Team) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_PET_TEAM_RPT(ref CNetData poNetData)
    {
        CS_PET_TEAM_RPT lvMsg = new CS_PET_TEAM_RPT();
        if (poNetData.Del(ref lvMsg.m_Team) == -1)
        {
            return null;
        }

        return lvMsg;
    }

    /// <summary>
    /// Writes m_Team and then exactly four pet UUIDs. The count is not put on the wire; both sides
    /// fix it at four. For example, with a six-element m_PetUUID only indexes 0 to 3 are sent. With
    /// a three-element array, IndexOutOfRangeException is thrown at i = 3 after three UUIDs are
    /// already in the buffer.
    /// </summary>
    public static int EncodeSC_PET_TEAM_NTF(CMessage msg, ref CNetData poNetData)
    {
        SC_PET_TEAM_NTF lvMsg = (SC_PET_TEAM_NTF)msg;
        if (poNetData.Add(lvMsg.m_Team) == -1)
        {
            return -1;
        }

        // This bound must equal the one in DecodeSC_PET_TEAM_NTF. Otherwise the reader takes the
        // wrong number of UUIDs and misreads anything after them.
        for (int i = 0; i < 4; ++i)
        {
            if (poNetData.Add(lvMsg.m_PetUUID[i]) == -1)
            {
                return -1;
            }
        }

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_PET_TEAM_NTF(ref CNetData poNetData)
    {
        // Reads the team value, then four UUIDs straight into lvMsg.m_PetUUID.
        SC_PET_TEAM_NTF lvMsg = new SC_PET_TEAM_NTF();
        if (poNetData.Del(ref lvMsg.m_Team) == -1)
        {
            return null;
        }

        // The Del calls write into the existing array, so m_PetUUID must already refer to an array
        // of at least four elements after construction, or indexing throws. If the read at i = 2
        // fails, the two UUIDs already read are discarded with the null return.
        for (int i = 0; i < 4; ++i)
        {
            if (poNetData.Del(ref lvMsg.m_PetUUID[i]) == -1)
            {
                return null;
            }
        }

        return lvMsg;
    }

    /// <summary>
    /// Client and server chat messages both hold one HeaderProto SCHAT with the same layout; only
    /// the message type shows the direction.
    /// </summary>
    public static int EncodeCS_CHAT(CMessage msg, ref CNetData poNetData)
    {
        CS_CHAT lvMsg = (CS_CHAT)msg;
        HeaderProto.EncodeSCHAT(lvMsg.m_Chat, ref poNetData);
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// The SCHAT decode is handed to HeaderProto, and a null result becomes a null m_Chat.
    /// </summary>
    public static CMessage DecodeCS_CHAT(ref CNetData poNetData)
    {
        CS_CHAT lvMsg = new CS_CHAT();
        lvMsg.m_Chat = (HeaderProto.SCHAT)HeaderProto.DecodeSCHAT(ref poNetData);
        return lvMsg;
    }

    /// <summary>
    /// Same bytes as CS_CHAT, produced by the same HeaderProto encoder.
    /// </summary>
    public static int EncodeSC_CHAT(CMessage msg, ref CNetData poNetData)
    {
        SC_CHAT lvMsg = (SC_CHAT)msg;
        HeaderProto.EncodeSCHAT(lvMsg.m_Chat, ref poNetData);
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_CHAT(ref CNetData poNetData)
    {
        SC_CHAT lvMsg = new SC_CHAT();
        lvMsg.m_Chat = (HeaderProto.SCHAT)HeaderProto.DecodeSCHAT(ref poNetData);
        return lvMsg;
    }

    /// <summary>
    /// Writes the error code, then m_CooldownTime. Each is checked, and the first failure returns
    /// -1.
    /// </summary>
    public static int EncodeSC_CHAT_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_CHAT_ACK lvMsg = (SC_CHAT_ACK)msg;
        if (poNetData.Add(lvMsg.m_Error) == -1)
        {
            return -1;
        }

        if (poNetData.Add(lvMsg.m_CooldownTime) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads the error and the cooldown in the encoder's order, with null on either failure.
    /// </summary>
    public static CMessage DecodeSC_CHAT_ACK(ref CNetData poNetData)
    {
        SC_CHAT_ACK lvMsg = new SC_CHAT_ACK();
        if (poNetData.Del(ref lvMsg.m_Error) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref lvMsg.m_CooldownTime) == -1)
        {
            return null;
        }

        return lvMsg;
    }

    /// <summary>
    /// The request has no body. The cast only checks the message type, and the buffer is left as it
    /// is.
    /// </summary>
    public static int EncodeCS_FRIENDS_LIST_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_FRIENDS_LIST_REQ lvMsg = (CS_FRIENDS_LIST_REQ)msg;
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads nothing and always returns a new request.
    /// </summary>
    public static CMessage DecodeCS_FRIENDS_LIST_REQ(ref CNetData poNetData)
    {
        CS_FRIENDS_LIST_REQ lvMsg = new CS_FRIENDS_LIST_REQ();
        return lvMsg;
    }

    /// <summary>
    /// The whole body is encoded by HeaderProto.EncodeFRIENDS_LIST_NTF; this wrapper adds no bytes
    /// of its own.
    /// </summary>
    public static int EncodeSC_FRIENDS_LIST_NTF(CMessage msg, ref CNetData poNetData)
    {
        SC_FRIENDS_LIST_NTF lvMsg = (SC_FRIENDS_LIST_NTF)msg;
        HeaderProto.EncodeFRIENDS_LIST_NTF(lvMsg.m_Info, ref poNetData);
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_FRIENDS_LIST_NTF(ref CNetData poNetData)
    {
        SC_FRIENDS_LIST_NTF lvMsg = new SC_FRIENDS_LIST_NTF();
        lvMsg.m_Info = (HeaderProto.FRIENDS_LIST_NTF)HeaderProto.DecodeFRIENDS_LIST_NTF(ref poNetData);
        return lvMsg;
    }

    /// <summary>
    /// Four values in fixed order: amount sent, send limit, amount received, receive limit. The
    /// decoder takes them back in the same sequence.
    /// </summary>
    public static int EncodeSC_FRIEND_EPINFO_NTF(CMessage msg, ref CNetData poNetData)
    {
        SC_FRIEND_EPINFO_NTF lvMsg = (SC_FRIEND_EPINFO_NTF)msg;
        if (poNetData.Add(lvMsg.m_EPSent) == -1)
        {
            return -1;
        }

        if (poNetData.Add(lvMsg.m_EPSendMax) == -1)
        {
            return -1;
        }

        if (poNetData.Add(lvMsg.m_EPRecv) == -1)
        {
            return -1;
        }

        if (poNetData.Add(lvMsg.m_EPRecvMax) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads the four values in the encoder's order. A failure at any step drops the whole message
    /// with null.
    /// </summary>
    public static CMessage DecodeSC_FRIEND_EPINFO_NTF(ref CNetData poNetData)
    {
        SC_FRIEND_EPINFO_NTF lvMsg = new SC_FRIEND_EPINFO_NTF();
        if (poNetData.Del(ref lvMsg.m_EPSent) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref lvMsg.m_EPSendMax) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref lvMsg.m_EPRecv) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref lvMsg.m_EPRecvMax) == -1)
        {
            return null;
        }

        return lvMsg;
    }

    /// <summary>
    /// The query body is written entirely by HeaderProto; the wrapper only supplies the buffer.
    /// </summary>
    public static int EncodeCS_QUERY_ROLE_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_QUERY_ROLE_REQ lvMsg = (CS_QUERY_ROLE_REQ)msg;
        HeaderProto.EncodeQUERY_ROLE_REQ(lvMsg.m_Info, ref poNetData);
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_QUERY_ROLE_REQ(ref CNetData poNetData)
    {
        CS_QUERY_ROLE_REQ lvMsg = new CS_QUERY_ROLE_REQ();
        lvMsg.m_Info = (HeaderProto.QUERY_ROLE_REQ)HeaderProto.DecodeQUERY_ROLE_REQ(ref poNetData);
        return lvMsg;
    }

    /// <summary>
    /// As with the query request, the layout belongs to HeaderProto.QUERY_ROLE_ACK.
    /// </summary>
    public static int EncodeSC_QUERY_ROLE_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_QUERY_ROLE_ACK lvMsg = (SC_QUERY_ROLE_ACK)msg;
        HeaderProto.EncodeQUERY_ROLE_ACK(lvMsg.m_Info, ref poNetData);
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_QUERY_ROLE_ACK(ref CNetData poNetData)
    {
        SC_QUERY_ROLE_ACK lvMsg = new SC_QUERY_ROLE_ACK();
        lvMsg.m_Info = (HeaderProto.QUERY_ROLE_ACK)HeaderProto.DecodeQUERY_ROLE_ACK(ref poNetData);
        return lvMsg;
    }

    /// <summary>
    /// The friend request wrappers from here to the end of the class add no fields. Each passes
    /// m_Info to the matching HeaderProto encoder and returns the buffer length.
    /// </summary>
    public static int EncodeCS_ADD_FRIEND_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_ADD_FRIEND_REQ lvMsg = (CS_ADD_FRIEND_REQ)msg;
        HeaderProto.EncodeADD_FRIEND_REQ(lvMsg.m_Info, ref poNetData);
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_ADD_FRIEND_REQ(ref CNetData poNetData)
    {
        CS_ADD_FRIEND_REQ lvMsg = new CS_ADD_FRIEND_REQ();
        lvMsg.m_Info = (HeaderProto.ADD_FRIEND_REQ)HeaderProto.DecodeADD_FRIEND_REQ(ref poNetData);
        return lvMsg;
    }

    /// <summary>
    /// The acknowledgement layout comes from HeaderProto.EncodeADD_FRIEND_ACK.
    /// </summary>
    public static int EncodeSC_ADD_FRIEND_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_ADD_FRIEND_ACK lvMsg = (SC_ADD_FRIEND_ACK)msg;
        HeaderProto.EncodeADD_FRIEND_ACK(lvMsg.m_Info, ref poNetData);
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_ADD_FRIEND_ACK(ref CNetData poNetData)
    {
        SC_ADD_FRIEND_ACK lvMsg = new SC_ADD_FRIEND_ACK();
        lvMsg.m_Info = (HeaderProto.ADD_FRIEND_ACK)HeaderProto.DecodeADD_FRIEND_ACK(ref poNetData);
        return lvMsg;
    }

    /// <summary>
    /// The remove-friend request body is written by HeaderProto.EncodeREMOVE_FRIEND_REQ.
    /// </summary>
    public static int EncodeCS_REMOVE_FRIEND_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_REMOVE_FRIEND_REQ lvMsg = (CS_REMOVE_FRIEND_REQ)msg;
        HeaderProto.EncodeREMOVE_FRIEND_REQ(lvMsg.m_Info, ref poNetData);
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_REMOVE_FRIEND_REQ(ref CNetData poNetData)
    {
        CS_REMOVE_FRIEND_REQ lvMsg = new CS_REMOVE_FRIEND_REQ();
        lvMsg.m_Info = (HeaderProto.REMOVE_FRIEND_REQ)HeaderProto.DecodeREMOVE_FRIEND_REQ(ref poNetData);
        return lvMsg;
    }

    /// <summary>
    /// The remove-friend acknowledgement layout comes from HeaderProto.REMOVE_FRIEND_ACK.
    /// </summary>
    public static int EncodeSC_REMOVE_FRIEND_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_REMOVE_FRIEND_ACK lvMsg = (SC_REMOVE_FRIEND_ACK)msg;
        HeaderProto.EncodeREMOVE_FRIEND_ACK(lvMsg.m_Info, ref poNetData);
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_REMOVE_FRIEND_ACK(ref CNetData poNetData)
    {
        SC_REMOVE_FRIEND_ACK lvMsg = new SC_REMOVE_FRIEND_ACK();
        lvMsg.m_Info = (HeaderProto.REMOVE_FRIEND_ACK)HeaderProto.DecodeREMOVE_FRIEND_ACK(ref poNetData);
        return lvMsg;
    }

    /// <summary>
    /// The donation request body is written by HeaderProto.EncodeDONATE_ACTION_POINT_REQ.
    /// </summary>
    public static int EncodeCS_DONATE_ACTION_POINT_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_DONATE_ACTION_POINT_REQ lvMsg = (CS_DONATE_ACTION_POINT_REQ)msg;
        HeaderProto.EncodeDONATE_ACTION_POINT_REQ(lvMsg.m_Info, ref poNetData);
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// A null from the HeaderProto decoder leaves m_Info null, and the request object is still
    /// returned.
    /// </summary>
    public static CMessage DecodeCS_DONATE_ACTION_POINT_REQ(ref CNetData poNetData)
    {
        CS_DONATE_ACTION_POINT_REQ lvMsg = new CS_DONATE_ACTION_POINT_REQ();
        lvMsg.m_Info = (HeaderProto.DONATE_ACTION_POINT_REQ)HeaderProto.DecodeDONATE_ACTION_POINT_REQ(ref poNetData);
        return lvMsg;
    }
}
