public partial class CliProto
{
    // 使用潜力丹请求
    public static int EncodeCS_PET_USE_POTENTIAL_FOOD_REQ(CMessage msg, ref CNetData poNetData)
    {
        // The cast throws if msg is not this message type. Fields go out in the order PetDBID,
        // ItemId, ItemNum, and DecodeCS_PET_USE_POTENTIAL_FOOD_REQ reads them back in that same
        // order. Changing or reordering one side alone would shift every later field on the other.
        CS_PET_USE_POTENTIAL_FOOD_REQ pROTOCOL = (CS_PET_USE_POTENTIAL_FOOD_REQ)msg;

        if (poNetData.Add(pROTOCOL.m_PetDBID) == -1)
        {
            // The first Add that reports -1 ends encoding at once, and -1 goes back to the caller.
            // Later fields are not attempted.
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_ItemId) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_ItemNum) == -1)
        {
            return -1;
        }

        // What comes back is whatever GetDataLen reports for the buffer after these writes, not a
        // fixed size for this message.
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_PET_USE_POTENTIAL_FOOD_REQ(ref CNetData poNetData)
    {
        // A new message object is filled field by field from the buffer. Any Del that reports -1
        // makes the whole decode return null instead of a half-filled object.
        CS_PET_USE_POTENTIAL_FOOD_REQ pROTOCOL = new CS_PET_USE_POTENTIAL_FOOD_REQ();


        if (poNetData.Del(ref pROTOCOL.m_PetDBID) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pROTOCOL.m_ItemId) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pROTOCOL.m_ItemNum) == -1)
        {
            return null;
        }

        return pROTOCOL;
    }// 使用潜力丹回应
    public static int EncodeSC_PET_USE_POTENTIAL_FOOD_ACK(CMessage msg, ref CNetData poNetData)
    {
        // The reply carries the pet's DBID and an error value, in that order, matching
        // DecodeSC_PET_USE_POTENTIAL_FOOD_ACK.
        SC_PET_USE_POTENTIAL_FOOD_ACK pROTOCOL = (SC_PET_USE_POTENTIAL_FOOD_ACK)msg;

        if (poNetData.Add(pROTOCOL.m_PetDBID) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_Error) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_PET_USE_POTENTIAL_FOOD_ACK(ref CNetData poNetData)
    {
        // The fields are read in the same order they were written: PetDBID, then Error. A failed
        // read returns null.
        SC_PET_USE_POTENTIAL_FOOD_ACK pROTOCOL = new SC_PET_USE_POTENTIAL_FOOD_ACK();


        if (poNetData.Del(ref pROTOCOL.m_PetDBID) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pROTOCOL.m_Error) == -1)
        {
            return null;
        }

        return pROTOCOL;
    }

    ////////////////////////////////////////////////////////////队伍BUFF信息///////////////////////////////////////////////////////////
    // BUFF信息
    public static int EncodeSClientBuffInfo(CMessage msg, ref CNetData poNetData)
    {
        // Each buff is written as TemplateID followed by Layer, with no length or count of its
        // own. The enclosing message's buff count is what tells the reader how many of these pairs
        // follow.
        SClientBuffInfo pROTOCOL = (SClientBuffInfo)msg;

        if (poNetData.Add(pROTOCOL.m_TemplateID) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_Layer) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSClientBuffInfo(ref CNetData poNetData)
    {
        // This is called once per buff by DecodeCS_SELF_CUR_PRO_NTF. The reader must be positioned
        // exactly at a TemplateID, which holds only if every earlier field was read in wire order.
        SClientBuffInfo pROTOCOL = new SClientBuffInfo();


        if (poNetData.Del(ref pROTOCOL.m_TemplateID) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pROTOCOL.m_Layer) == -1)
        {
            return null;
        }

        return pROTOCOL;
    }
    ////////////////////////////////////////////////////////////队伍BUFF信息///////////////////////////////////////////////////////////

    // 通知协议，角色通知scene自己的新属性值
    public static int EncodeCS_SELF_CUR_PRO_NTF(CMessage msg, ref CNetData poNetData)
    {
        // The wire layout is ProType, TypeData, BuffCount, BuffCount buff entries, ProCount, the
        // property enum array, then ProCount property data values. The buff section and the
        // property section are two separately counted runs, so each count must match the entries
        // actually written after it.
        CS_SELF_CUR_PRO_NTF pROTOCOL = (CS_SELF_CUR_PRO_NTF)msg;

        if (poNetData.Add(pROTOCOL.m_ProType) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_TypeData) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_BuffCount) == -1)
        {
            return -1;
        }

        // Buff counts outside 0 to 256 make the encode return -1. For example, 300 is rejected,
        // while 256 is accepted and writes 256 entries.
        if (pROTOCOL.m_BuffCount > 256 || pROTOCOL.m_BuffCount < 0)
        {
            return -1;
        }
        // The loop is capped at 256 and stops as soon as i reaches m_BuffCount. With m_BuffCount
        // 3, entries 0, 1 and 2 are written and the loop breaks at i = 3. With 0, no buff entries
        // follow the count.
        for (int i = 0; i < 256; i++)
        {
            if (i >= pROTOCOL.m_BuffCount)
            {
                break;
            }

            // Each buff is appended inline through EncodeSClientBuffInfo, so its two fields sit
            // directly after the previous buff's fields.
            EncodeSClientBuffInfo(pROTOCOL.m_Buffs[i], ref poNetData);
        }

        if (poNetData.Add(pROTOCOL.m_ProCount) == -1)
        {
            return -1;
        }

        // A property count above 81 is refused before the enum array is written.
        if (pROTOCOL.m_ProCount > 81)
        {
            return -1;
        }

        // The two-argument Add is given the enum array together with m_ProCount. The per-index
        // data values are written separately in the loop below, so enums and data form two runs
        // that are both driven by m_ProCount.
        if (poNetData.Add(pROTOCOL.m_PropertyEnum, pROTOCOL.m_ProCount) == -1)
        {
            return -1;
        }
        if (pROTOCOL.m_ProCount > 81 || pROTOCOL.m_ProCount < 0)
        {
            return -1;
        }
        // With m_ProCount 2, m_PropertyData[0] and m_PropertyData[1] are written and the loop
        // stops at i = 2. A failed Add for any value returns -1.
        for (int i = 0; i < 81; i++)
        {
            if (i >= pROTOCOL.m_ProCount)
            {
                break;
            }

            if (poNetData.Add(pROTOCOL.m_PropertyData[i]) == -1)
            {
                return -1;
            }
        }

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_SELF_CUR_PRO_NTF(ref CNetData poNetData)
    {
        CS_SELF_CUR_PRO_NTF pROTOCOL = new CS_SELF_CUR_PRO_NTF();


        // Decoding mirrors EncodeCS_SELF_CUR_PRO_NTF field for field. The fresh object's m_Buffs,
        // m_PropertyEnum and m_PropertyData must already exist after construction, because they
        // are indexed or filled in place rather than allocated here.
        if (poNetData.Del(ref pROTOCOL.m_ProType) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pROTOCOL.m_TypeData) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pROTOCOL.m_BuffCount) == -1)
        {
            return null;
        }

        // A decoded buff count outside 0 to 256 returns null before any buff is read. This keeps
        // the loop index within 0 to 255.
        if (pROTOCOL.m_BuffCount > 256 || pROTOCOL.m_BuffCount < 0)
        {
            return null;
        }
        for (int i = 0; i < 256; i++)
        {
            if (i >= pROTOCOL.m_BuffCount)
            {
                break;
            }

            // Each decoded buff is cast from the CMessage that DecodeSClientBuffInfo returns and
            // is stored at its position in m_Buffs.
            pROTOCOL.m_Buffs[i] = (SClientBuffInfo)DecodeSClientBuffInfo(ref poNetData);
        }
        if (poNetData.Del(ref pROTOCOL.m_ProCount) == -1)
        {
            return null;
        }

        // A decoded property count above 81 makes the decode return null before the enum array is
        // read.
        if (pROTOCOL.m_ProCount > 81)
        {
            return null;
        }

        // The enum array is read with m_ProCount as its length, matching the two-argument Add on
        // the encode side.
        if (poNetData.Del(ref pROTOCOL.m_PropertyEnum, pROTOCOL.m_ProCount) == -1)
        {
            return null;
        }
        if (pROTOCOL.m_ProCount > 81 || pROTOCOL.m_ProCount < 0)
        {
            return null;
        }
        for (int i = 0; i < 81; i++)
        {
            if (i >= pROTOCOL.m_ProCount)
            {
                break;
            }

            // The data values are read one per index, up to m_ProCount. A failed read returns
            // null.
            if (poNetData.Del(ref pROTOCOL.m_PropertyData[i]) == -1)
            {
                return null;
            }
        }

        return pROTOCOL;
    }

    // 返回协议，告知角色属性计算结果
    public static int EncodeSC_SELF_CUR_PRO_CAL_RESULT_ACK(CMessage msg, ref CNetData poNetData)
    {
        // The message has a single field, m_Result.
        SC_SELF_CUR_PRO_CAL_RESULT_ACK pROTOCOL = (SC_SELF_CUR_PRO_CAL_RESULT_ACK)msg;

        if (poNetData.Add(pROTOCOL.m_Result) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_SELF_CUR_PRO_CAL_RESULT_ACK(ref CNetData poNetData)
    {
        // This reads the single m_Result field. A failed read gives null.
        SC_SELF_CUR_PRO_CAL_RESULT_ACK pROTOCOL = new SC_SELF_CUR_PRO_CAL_RESULT_ACK();


        if (poNetData.Del(ref pROTOCOL.m_Result) == -1)
        {
            return null;
        }

        return pROTOCOL;
    }

    // 附近其他人信息
    public static int EncodeSOtherInfo(CMessage msg, ref CNetData poNetData)
    {
        // The layout is ObjID followed by the full SRoleInfoWithEquip block, which HeaderProto
        // encodes.
        SOtherInfo pROTOCOL = (SOtherInfo)msg;

        if (poNetData.Add(pROTOCOL.m_ObjID) == -1)
        {
            return -1;
        }

        // The role block's layout belongs to HeaderProto.EncodeSRoleInfoWithEquip.
        // DecodeSOtherInfo must call the matching HeaderProto decoder at the same point.
        HeaderProto.EncodeSRoleInfoWithEquip(pROTOCOL.m_RoleInfo, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSOtherInfo(ref CNetData poNetData)
    {
        SOtherInfo pROTOCOL = new SOtherInfo();


        if (poNetData.Del(ref pROTOCOL.m_ObjID) == -1)
        {
            return null;
        }

        // HeaderProto's decoder returns a CMessage, which is cast back to
        // HeaderProto.SRoleInfoWithEquip before being stored.
        pROTOCOL.m_RoleInfo = (HeaderProto.SRoleInfoWithEquip)HeaderProto.DecodeSRoleInfoWithEquip(ref poNetData);

        return pROTOCOL;
    }

    // 附近其他人信息
    public static int EncodeSOtherInfoWithPos(CMessage msg, ref CNetData poNetData)
    {
        // The layout is a nested SOtherInfo (ObjID plus role block), then an SPosInfo, then
        // Disappear, VipLevel, MilitaryLevel, WithHat, WithAvatar, GuildDBID, GuildName and
        // InstallTitleID. The object is therefore written by three encoders in sequence.
        SOtherInfoWithPos pROTOCOL = (SOtherInfoWithPos)msg;

        // The role part is encoded first by EncodeSOtherInfo. This is why DecodeSOtherInfoWithPos
        // starts by calling DecodeSOtherInfo.
        EncodeSOtherInfo(pROTOCOL.m_RoleInfo, ref poNetData);

        HeaderProto.EncodeSPosInfo(pROTOCOL.m_Pos, ref poNetData);

        if (poNetData.Add(pROTOCOL.m_Disappear) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_VipLevel) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_MilitaryLevel) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_WithHat) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_WithAvatar) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_GuildDBID) == -1)
        {
            return -1;
        }

        // GuildName is the only string in this message. It goes through AddString, and the reader
        // must use DelString at the same position.
        if (poNetData.AddString(pROTOCOL.m_GuildName) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_InstallTitleID) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSOtherInfoWithPos(ref CNetData poNetData)
    {
        SOtherInfoWithPos pROTOCOL = new SOtherInfoWithPos();


        // The nested blocks must be decoded in the same order they were encoded: role info, then
        // position, then the scalar fields.
        pROTOCOL.m_RoleInfo = (SOtherInfo)DecodeSOtherInfo(ref poNetData);

        pROTOCOL.m_Pos = (HeaderProto.SPosInfo)HeaderProto.DecodeSPosInfo(ref poNetData);

        if (poNetData.Del(ref pROTOCOL.m_Disappear) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pROTOCOL.m_VipLevel) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pROTOCOL.m_MilitaryLevel) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pROTOCOL.m_WithHat) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pROTOCOL.m_WithAvatar) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pROTOCOL.m_GuildDBID) == -1)
        {
            return null;
        }

        // The guild name is read with DelString to match AddString on the encode side. A failure
        // returns null.
        if (poNetData.DelString(ref pROTOCOL.m_GuildName) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pROTOCOL.m_InstallTitleID) == -1)
        {
            return null;
        }

        return pROTOCOL;
    }

    // 附近的所有其他人
    public static int EncodeSC_OTHER_APPEAR(CMessage msg, ref CNetData poNetData)
    {
        // The message is a count followed by that many SOtherInfoWithPos records, written back to
        // back.
        SC_OTHER_APPEAR pROTOCOL = (SC_OTHER_APPEAR)msg;

        if (poNetData.Add(pROTOCOL.m_Count) == -1)
        {
            return -1;
        }

        // Counts from 0 to 50 are accepted. A count of 51 or a negative one returns -1. A count of
        // 0 sends just the count field.
        if (pROTOCOL.m_Count > 50 || pROTOCOL.m_Count < 0)
        {
            return -1;
        }
        for (int i = 0; i < 50; i++)
        {
            if (i >= pROTOCOL.m_Count)
            {
                break;
            }

            // Each record is written in full by EncodeSOtherInfoWithPos, including its guild name
            // string, so record sizes on the wire can differ from one another.
            EncodeSOtherInfoWithPos(pROTOCOL.m_RoleInfo[i], ref poNetData);
        }

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_OTHER_APPEAR(ref CNetData poNetData)
    {
        SC_OTHER_APPEAR pROTOCOL = new SC_OTHER_APPEAR();


        if (poNetData.Del(ref pROTOCOL.m_Count) == -1)
        {
            return null;
        }

        // Decoded counts outside 0 to 50 give null before any record is read.
        if (pROTOCOL.m_Count > 50 || pROTOCOL.m_Count < 0)
        {
            return null;
        }
        for (int i = 0; i < 50; i++)
        {
            if (i >= pROTOCOL.m_Count)
            {
                break;
            }

            // Records are read back in sequence. Record i can only be found after records 0 to i-1
            // have been fully read, because the records carry no offsets.
            pROTOCOL.m_RoleInfo[i] = (SOtherInfoWithPos)DecodeSOtherInfoWithPos(ref poNetData);
        }

        return pROTOCOL;
    }

    // 附近队员后入队的一些队员的信息
    public static int EncodeSC_OTHER_UPDATE(CMessage msg, ref CNetData poNetData)
    {
        // The shape matches SC_OTHER_APPEAR, but each element is a plain SOtherInfo without
        // position or the extra fields. The two messages' elements therefore must not be decoded
        // with each other's element decoder.
        SC_OTHER_UPDATE pROTOCOL = (SC_OTHER_UPDATE)msg;

        if (poNetData.Add(pROTOCOL.m_Count) == -1)
        {
            return -1;
        }

        // The same 0 to 50 range rule as SC_OTHER_APPEAR applies.
        if (pROTOCOL.m_Count > 50 || pROTOCOL.m_Count < 0)
        {
            return -1;
        }
        for (int i = 0; i < 50; i++)
        {
            if (i >= pROTOCOL.m_Count)
            {
                break;
            }

            EncodeSOtherInfo(pROTOCOL.m_RoleInfo[i], ref poNetData);
        }

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_OTHER_UPDATE(ref CNetData poNetData)
    {
        SC_OTHER_UPDATE pROTOCOL = new SC_OTHER_UPDATE();


        if (poNetData.Del(ref pROTOCOL.m_Count) == -1)
        {
            return null;
        }

        if (pROTOCOL.m_Count > 50 || pROTOCOL.m_Count < 0)
        {
            return null;
        }
        for (int i = 0; i < 50; i++)
        {
            if (i >= pROTOCOL.m_Count)
            {
                break;
            }

            // Each element is decoded with DecodeSOtherInfo, mirroring EncodeSOtherInfo on the
            // encode side.
            pROTOCOL.m_RoleInfo[i] = (SOtherInfo)DecodeSOtherInfo(ref poNetData);
        }

        return pROTOCOL;
    }

    // 附近的队友消失的通知
    public static int EncodeSC_OTHER_DISAPPEAR(CMessage msg, ref CNetData poNetData)
    {
        // The message is a count followed by that many object IDs. Only IDs are sent, not role
        // data.
        SC_OTHER_DISAPPEAR pROTOCOL = (SC_OTHER_DISAPPEAR)msg;

        if (poNetData.Add(pROTOCOL.m_Count) == -1)
        {
            return -1;
        }

        // For example, a count of 3 writes m_ObjID[0] to m_ObjID[2]. Anything above 50 or below 0
        // returns -1.
        if (pROTOCOL.m_Count > 50 || pROTOCOL.m_Count < 0)
        {
            return -1;
        }
        for (int i = 0; i < 50; i++)
        {
            if (i >= pROTOCOL.m_Count)
            {
                break;
            }

            if (poNetData.Add(pROTOCOL.m_ObjID[i]) == -1)
            {
                return -1;
            }
        }

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_OTHER_DISAPPEAR(ref CNetData poNetData)
    {
        SC_OTHER_DISAPPEAR pROTOCOL = new SC_OTHER_DISAPPEAR();


        if (poNetData.Del(ref pROTOCOL.m_Count) == -1)
        {
            return null;
        }

        if (pROTOCOL.m_Count > 50 || pROTOCOL.m_Count < 0)
        {
            return null;
        }
        for (int i = 0; i < 50; i++)
        {
            if (i >= pROTOCOL.m_Count)
            {
                break;
            }

            // Each ID is read into m_ObjID at its index. A failed read drops the whole message and
            // returns null.
            if (poNetData.Del(ref pROTOCOL.m_ObjID[i]) == -1)
            {
                return null;
            }
        }

        return pROTOCOL;
    }

    // 附近的所有怪物
    public static int EncodeSMonsterAppearInfo(CMessage msg, ref CNetData poNetData)
    {
        // The layout is ObjID, TemplateID, an SPosInfo block, HP and IsBornLive, in that order.
        SMonsterAppearInfo pROTOCOL = (SMonsterAppearInfo)msg;

        if (poNetData.Add(pROTOCOL.m_ObjID) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_TemplateID) == -1)
        {
            return -1;
        }

        // The position block is written by HeaderProto between TemplateID and HP.
        // DecodeSMonsterAppearInfo reads it at the same point.
        HeaderProto.EncodeSPosInfo(pROTOCOL.m_Pos, ref poNetData);

        if (poNetData.Add(pROTOCOL.m_HP) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_IsBornLive) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSMonsterAppearInfo(ref CNetData poNetData)
    {
        SMonsterAppearInfo pROTOCOL = new SMonsterAppearInfo();


        if (poNetData.Del(ref pROTOCOL.m_ObjID) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pROTOCOL.m_TemplateID) == -1)
        {
            return null;
        }

        pROTOCOL.m_Pos = (HeaderProto.SPosInfo)HeaderProto.DecodeSPosInfo(ref poNetData);

        if (poNetData.Del(ref pROTOCOL.m_HP) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pROTOCOL.m_IsBornLive) == -1)
        {
            return null;
        }

        return pROTOCOL;
    }

    // 附近的所有怪物
    public static int EncodeSC_MONSTER_APPEAR(CMessage msg, ref CNetData poNetData)
    {
        SC_MONSTER_APPEAR pROTOCOL = (SC_MONSTER_APPEAR)msg;

        if (poNetData.Add(pROTOCOL.m_Count) == -1)
        {
            return -1;
        }

        // The upper bound here is MAX_MONSTER_IN_LEVEL rather than a literal, so the encoder and
        // decoder stay in step only while both use that constant.
        if (pROTOCOL.m_Count > MAX_MONSTER_IN_LEVEL || pROTOCOL.m_Count < 0)
        {
            return -1;
        }
        for (int i = 0; i < MAX_MONSTER_IN_LEVEL; i++)
        {
            if (i >= pROTOCOL.m_Count)
            {
                break;
            }

            // Each monster is appended through EncodeSMonsterAppearInfo.
            EncodeSMonsterAppearInfo(pROTOCOL.m_MonsterInfo[i], ref poNetData);
        }

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_MONSTER_APPEAR(ref CNetData poNetData)
    {
        SC_MONSTER_APPEAR pROTOCOL = new SC_MONSTER_APPEAR();


        if (poNetData.Del(ref pROTOCOL.m_Count) == -1)
        {
            return null;
        }

        // Counts above MAX_MONSTER_IN_LEVEL, or below 0, make the decode return null.
        if (pROTOCOL.m_Count > MAX_MONSTER_IN_LEVEL || pROTOCOL.m_Count < 0)
        {
            return null;
        }
        for (int i = 0; i < MAX_MONSTER_IN_LEVEL; i++)
        {
            if (i >= pROTOCOL.m_Count)
            {
                break;
            }

            pROTOCOL.m_MonsterInfo[i] = (SMonsterAppearInfo)DecodeSMonsterAppearInfo(ref poNetData);
        }

        return pROTOCOL;
    }

    // 场景侍从出现
    public static int EncodeSPetAppear(CMessage msg, ref CNetData poNetData)
    {
        // The layout is ObjID, MasterID, then an SPosInfo block. This is the short pet form used
        // by CS_PET_APPEAR.
        SPetAppear pROTOCOL = (SPetAppear)msg;

        if (poNetData.Add(pROTOCOL.m_ObjID) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_MasterID) == -1)
        {
            return -1;
        }

        HeaderProto.EncodeSPosInfo(pROTOCOL.m_Pos, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSPetAppear(ref CNetData poNetData)
    {
        SPetAppear pROTOCOL = new SPetAppear();


        if (poNetData.Del(ref pROTOCOL.m_ObjID) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pROTOCOL.m_MasterID) == -1)
        {
            return null;
        }

        pROTOCOL.m_Pos = (HeaderProto.SPosInfo)HeaderProto.DecodeSPosInfo(ref poNetData);

        return pROTOCOL;
    }

    // 场景侍从出现
    public static int EncodeCS_PET_APPEAR(CMessage msg, ref CNetData poNetData)
    {
        // The message is a count bounded by GS_MAX_SYNC_PET_COUNT, followed by that many short
        // SPetAppear entries.
        CS_PET_APPEAR pROTOCOL = (CS_PET_APPEAR)msg;

        if (poNetData.Add(pROTOCOL.m_Count) == -1)
        {
            return -1;
        }

        // Counts from 0 to GS_MAX_SYNC_PET_COUNT are accepted. Anything else returns -1.
        if (pROTOCOL.m_Count > GS_MAX_SYNC_PET_COUNT || pROTOCOL.m_Count < 0)
        {
            return -1;
        }
        for (int i = 0; i < GS_MAX_SYNC_PET_COUNT; i++)
        {
            if (i >= pROTOCOL.m_Count)
            {
                break;
            }

            EncodeSPetAppear(pROTOCOL.m_Pets[i], ref poNetData);
        }

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_PET_APPEAR(ref CNetData poNetData)
    {
        CS_PET_APPEAR pROTOCOL = new CS_PET_APPEAR();


        if (poNetData.Del(ref pROTOCOL.m_Count) == -1)
        {
            return null;
        }

        if (pROTOCOL.m_Count > GS_MAX_SYNC_PET_COUNT || pROTOCOL.m_Count < 0)
        {
            return null;
        }
        for (int i = 0; i < GS_MAX_SYNC_PET_COUNT; i++)
        {
            if (i >= pROTOCOL.m_Count)
            {
                break;
            }

            // Each entry is decoded with the short SPetAppear decoder, matching EncodeSPetAppear
            // on the encode side.
            pROTOCOL.m_Pets[i] = (SPetAppear)DecodeSPetAppear(ref poNetData);
        }

        return pROTOCOL;
    }

    // 附近侍从信息
    public static int EncodeSPetAppearInfo(CMessage msg, ref CNetData poNetData)
    {
        // This extends SPetAppear's layout (ObjID, MasterID, position) with a full SDBPET block
        // written by HeaderProto.
        SPetAppearInfo pROTOCOL = (SPetAppearInfo)msg;

        if (poNetData.Add(pROTOCOL.m_ObjID) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_MasterID) == -1)
        {
            return -1;
        }

        HeaderProto.EncodeSPosInfo(pROTOCOL.m_Pos, ref poNetData);

        // The SDBPET block comes last, so its encoded length determines where the next pet entry
        // begins.
        HeaderProto.EncodeSDBPET(pROTOCOL.m_PetInfo, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSPetAppearInfo(ref CNetData poNetData)
    {
        SPetAppearInfo pROTOCOL = new SPetAppearInfo();


        if (poNetData.Del(ref pROTOCOL.m_ObjID) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pROTOCOL.m_MasterID) == -1)
        {
            return null;
        }

        pROTOCOL.m_Pos = (HeaderProto.SPosInfo)HeaderProto.DecodeSPosInfo(ref poNetData);

        pROTOCOL.m_PetInfo = (HeaderProto.SDBPET)HeaderProto.DecodeSDBPET(ref poNetData);

        return pROTOCOL;
    }

    // 场景侍从出现
    public static int EncodeSC_PET_APPEAR(CMessage msg, ref CNetData poNetData)
    {
        // The shape matches CS_PET_APPEAR, but each element is the longer SPetAppearInfo. The two
        // pet lists therefore need their own element decoders.
        SC_PET_APPEAR pROTOCOL = (SC_PET_APPEAR)msg;

        if (poNetData.Add(pROTOCOL.m_Count) == -1)
        {
            return -1;
        }

        if (pROTOCOL.m_Count > GS_MAX_SYNC_PET_COUNT || pROTOCOL.m_Count < 0)
        {
            return -1;
        }
        for (int i = 0; i < GS_MAX_SYNC_PET_COUNT; i++)
        {
            if (i >= pROTOCOL.m_Count)
            {
                break;
            }

            EncodeSPetAppearInfo(pROTOCOL.m_PetInfo[i], ref poNetData);
        }

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_PET_APPEAR(ref CNetData poNetData)
    {
        SC_PET_APPEAR pROTOCOL = new SC_PET_APPEAR();


        if (poNetData.Del(ref pROTOCOL.m_Count) == -1)
        {
            return null;
        }

        if (pROTOCOL.m_Count > GS_MAX_SYNC_PET_COUNT || pROTOCOL.m_Count < 0)
        {
            return null;
        }
        for (int i = 0; i < GS_MAX_SYNC_PET_COUNT; i++)
        {
            if (i >= pROTOCOL.m_Count)
            {
                break;
            }

            // Each element is decoded with DecodeSPetAppearInfo, whose trailing SDBPET block is
            // read through HeaderProto.
            pROTOCOL.m_PetInfo[i] = (SPetAppearInfo)DecodeSPetAppearInfo(ref poNetData);
        }

        return pROTOCOL;
    }

    // 消失标志通知
    public static int EncodeSC_OBJ_DISAPPEAR_FLAG_NTF(CMessage msg, ref CNetData poNetData)
    {
        // The message pairs one ObjID with its Disappear value.
        SC_OBJ_DISAPPEAR_FLAG_NTF pROTOCOL = (SC_OBJ_DISAPPEAR_FLAG_NTF)msg;

        if (poNetData.Add(pROTOCOL.m_ObjID) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_Disappear) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_OBJ_DISAPPEAR_FLAG_NTF(ref CNetData poNetData)
    {
        SC_OBJ_DISAPPEAR_FLAG_NTF pROTOCOL = new SC_OBJ_DISAPPEAR_FLAG_NTF();


        if (poNetData.Del(ref pROTOCOL.m_ObjID) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pROTOCOL.m_Disappear) == -1)
        {
            return null;
        }

        return pROTOCOL;
    }

    // 消失标志
    public static int EncodeCS_DISAPPEAR_FLAG_NTF(CMessage msg, ref CNetData poNetData)
    {
        // Only the Disappear value is sent, with no object ID.
        CS_DISAPPEAR_FLAG_NTF pROTOCOL = (CS_DISAPPEAR_FLAG_NTF)msg;

        if (poNetData.Add(pROTOCOL.m_Disappear) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_DISAPPEAR_FLAG_NTF(ref CNetData poNetData)
    {
        CS_DISAPPEAR_FLAG_NTF pROTOCOL = new CS_DISAPPEAR_FLAG_NTF();


        if (poNetData.Del(ref pROTOCOL.m_Disappear) == -1)
        {
            return null;
        }

        return pROTOCOL;
    }

    // 乱天下复活召唤通知
    public static int EncodeCSSC_CHAOS_REBIRTH_SUMMON_NTF(CMessage msg, ref CNetData poNetData)
    {
        // The fields are OldOwnerObjID, NewOwnerObjID, Angle and SummonID, in that order. The
        // decoder reads them back in the same sequence.
        CSSC_CHAOS_REBIRTH_SUMMON_NTF pROTOCOL = (CSSC_CHAOS_REBIRTH_SUMMON_NTF)msg;

        if (poNetData.Add(pROTOCOL.m_OldOwnerObjID) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_NewOwnerObjID) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_Angle) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_SummonID) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCSSC_CHAOS_REBIRTH_SUMMON_NTF(ref CNetData poNetData)
    {
        CSSC_CHAOS_REBIRTH_SUMMON_NTF pROTOCOL = new CSSC_CHAOS_REBIRTH_SUMMON_NTF();


        if (poNetData.Del(ref pROTOCOL.m_OldOwnerObjID) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pROTOCOL.m_NewOwnerObjID) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pROTOCOL.m_Angle) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pROTOCOL.m_SummonID) == -1)
        {
            return null;
        }

        return pROTOCOL;
    }

    // 乱天下位置附近通知
    public static int EncodeSC_CHAOS_POS_NTF(CMessage msg, ref CNetData poNetData)
    {
        // The layout is ObjID, SceneID, SceneTemplateID, then an SPosInfo block for the position.
        SC_CHAOS_POS_NTF pROTOCOL = (SC_CHAOS_POS_NTF)msg;

        if (poNetData.Add(pROTOCOL.m_ObjID) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_SceneID) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_SceneTemplateID) == -1)
        {
            return -1;
        }

        HeaderProto.EncodeSPosInfo(pROTOCOL.m_Position, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_CHAOS_POS_NTF(ref CNetData poNetData)
    {
        SC_CHAOS_POS_NTF pROTOCOL = new SC_CHAOS_POS_NTF();


        if (poNetData.Del(ref pROTOCOL.m_ObjID) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pROTOCOL.m_SceneID) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pROTOCOL.m_SceneTemplateID) == -1)
        {
            return null;
        }

        // The position is decoded last, matching its place at the end of the encoded layout.
        pROTOCOL.m_Position = (HeaderProto.SPosInfo)HeaderProto.DecodeSPosInfo(ref poNetData);

        return pROTOCOL;
    }

    // 乱天下重连通知
    public static int EncodeSC_CHAOS_RECONNECT_NTF(CMessage msg, ref CNetData poNetData)
    {
        // The message has no fields. The cast still runs, so passing another message type throws.
        // The result is simply the current GetDataLen value.
        SC_CHAOS_RECONNECT_NTF pROTOCOL = (SC_CHAOS_RECONNECT_NTF)msg;

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_CHAOS_RECONNECT_NTF(ref CNetData poNetData)
    {
        // Nothing is read from the buffer. An empty message object is returned.
        SC_CHAOS_RECONNECT_NTF pROTOCOL = new SC_CHAOS_RECONNECT_NTF();


        return pROTOCOL;
    }

    // 对象移动位置同步协议
    public static int EncodeCS_MOVE_SYNC_NTF(CMessage msg, ref CNetData poNetData)
    {
        // The layout is ObjID, TimeStamp, Type, then an SPosInfo block. EncodeSC_MOVE_SYNC_NTF
        // writes the identical layout for its own message type.
        CS_MOVE_SYNC_NTF pROTOCOL = (CS_MOVE_SYNC_NTF)msg;

        if (poNetData.Add(pROTOCOL.m_ObjID) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_TimeStamp) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_Type) == -1)
        {
            return -1;
        }

        // The position block follows Type, so DecodeCS_MOVE_SYNC_NTF must read the three scalars
        // before calling HeaderProto.DecodeSPosInfo.
        HeaderProto.EncodeSPosInfo(pROTOCOL.m_Position, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_MOVE_SYNC_NTF(ref CNetData poNetData)
    {
        CS_MOVE_SYNC_NTF pROTOCOL = new CS_MOVE_SYNC_NTF();


        if (poNetData.Del(ref pROTOCOL.m_ObjID) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pROTOCOL.m_TimeStamp) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pROTOCOL.m_Type) == -1)
        {
            return null;
        }

        pROTOCOL.m_Position = (HeaderProto.SPosInfo)HeaderProto.DecodeSPosInfo(ref poNetData);

        return pROTOCOL;
    }

    // 对象移动位置同步协议
    public static int EncodeSC_MOVE_SYNC_NTF(CMessage msg, ref CNetData poNetData)
    {
        // The layout is identical to CS_MOVE_SYNC_NTF, but it is tied to the SC_MOVE_SYNC_NTF type
        // through the cast.
        SC_MOVE_SYNC_NTF pROTOCOL = (SC_MOVE_SYNC_NTF)msg;

        if (poNetData.Add(pROTOCOL.m_ObjID) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_TimeStamp) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_Type) == -1)
        {
            return -1;
        }

        HeaderProto.EncodeSPosInfo(pROTOCOL.m_Position, ref poNetData);

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_MOVE_SYNC_NTF(ref CNetData poNetData)
    {
        SC_MOVE_SYNC_NTF pROTOCOL = new SC_MOVE_SYNC_NTF();


        if (poNetData.Del(ref pROTOCOL.m_ObjID) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pROTOCOL.m_TimeStamp) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pROTOCOL.m_Type) == -1)
        {
            return null;
        }

        pROTOCOL.m_Position = (HeaderProto.SPosInfo)HeaderProto.DecodeSPosInfo(ref poNetData);

        return pROTOCOL;
    }

    // 乱天下对象属性变化通知
    public static int EncodeCSSC_CHAOS_OBJ_PRO_CHANGE_NTF(CMessage msg, ref CNetData poNetData)
    {
        // The layout is ObjID, Count, the property enum array, then Count data values. This is the
        // same shape as the property section of CS_SELF_CUR_PRO_NTF, with Count playing the role
        // of ProCount.
        CSSC_CHAOS_OBJ_PRO_CHANGE_NTF pROTOCOL = (CSSC_CHAOS_OBJ_PRO_CHANGE_NTF)msg;

        if (poNetData.Add(pROTOCOL.m_ObjID) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_Count) == -1)
        {
            return -1;
        }

        // A count above 81 is refused before the enum array is written.
        if (pROTOCOL.m_Count > 81)
        {
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_PropertyEnum, pROTOCOL.m_Count) == -1)
        {
            return -1;
        }
        if (pROTOCOL.m_Count > 81 || pROTOCOL.m_Count < 0)
        {
            return -1;
        }
        // With a Count of 4, for example, data values 0 to 3 are written and the loop breaks at i
        // = 4.
        for (int i = 0; i < 81; i++)
        {
            if (i >= pROTOCOL.m_Count)
            {
                break;
            }

            if (poNetData.Add(pROTOCOL.m_PropertyData[i]) == -1)
            {
                return -1;
            }
        }

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCSSC_CHAOS_OBJ_PRO_CHANGE_NTF(ref CNetData poNetData)
    {
        CSSC_CHAOS_OBJ_PRO_CHANGE_NTF pROTOCOL = new CSSC_CHAOS_OBJ_PRO_CHANGE_NTF();


        if (poNetData.Del(ref pROTOCOL.m_ObjID) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pROTOCOL.m_Count) == -1)
        {
            return null;
        }

        // A decoded count above 81 gives null before the enum array is read.
        if (pROTOCOL.m_Count > 81)
        {
            return null;
        }

        // The enum array is read with m_Count entries, matching the two-argument Add in the
        // encoder.
        if (poNetData.Del(ref pROTOCOL.m_PropertyEnum, pROTOCOL.m_Count) == -1)
        {
            return null;
        }
        if (pROTOCOL.m_Count > 81 || pROTOCOL.m_Count < 0)
        {
            return null;
        }
        for (int i = 0; i < 81; i++)
        {
            if (i >= pROTOCOL.m_Count)
            {
                break;
            }

            // The data values are read one per index up to m_Count. A failed read returns null.
            if (poNetData.Del(ref pROTOCOL.m_PropertyData[i]) == -1)
            {
                return null;
            }
        }

        return pROTOCOL;
    }

    // 乱天下对象播放动作通知
    public static int EncodeCSSC_CHAOS_PLAY_ANIMATION_NTF(CMessage msg, ref CNetData poNetData)
    {
        // The message carries an ObjID followed by m_ID, in that order.
        CSSC_CHAOS_PLAY_ANIMATION_NTF pROTOCOL = (CSSC_CHAOS_PLAY_ANIMATION_NTF)msg;

        if (poNetData.Add(pROTOCOL.m_ObjID) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_ID) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCSSC_CHAOS_PLAY_ANIMATION_NTF(ref CNetData poNetData)
    {
        // The fields are read back in encode order, ObjID then ID. A failed read gives null.
        CSSC_CHAOS_PLAY_ANIMATION_NTF pROTOCOL = new CSSC_CHAOS_PLAY_ANIMATION_NTF();


        if (poNetData.Del(ref pROTOCOL.m_ObjID) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pROTOCOL.m_ID) == -1)
        {
            return null;
        }

        return pROTOCOL;
    }

    // 乱天下对象停止播放动作通知
    public static int EncodeCSSC_CHAOS_STOP_ANIMATION_NTF(CMessage msg, ref CNetData poNetData)
    {
        // This shares the play-animation layout, ObjID then ID, but writes it under its own
        // message type.
        CSSC_CHAOS_STOP_ANIMATION_NTF pROTOCOL = (CSSC_CHAOS_STOP_ANIMATION_NTF)msg;

        if (poNetData.Add(pROTOCOL.m_ObjID) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pROTOCOL.m_ID) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }
}
