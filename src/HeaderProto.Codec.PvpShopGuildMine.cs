public partial class HeaderProto
{
    #region Data Entry

    // S1V1RoleInfos
    public static int EncodeS1V1RoleInfos(CMessage msg, ref CNetData poNetData)
    {
        // The cast fails with InvalidCastException if msg is not an S1V1RoleInfos, so the caller
        // must pair each message type with its own encoder.
        S1V1RoleInfos o = (S1V1RoleInfos)msg;
        
        // m_Count goes on the wire first, but the loop below ignores it, so the receiver gets a
        // count plus a fixed block of entries.
        if( poNetData.Add( o.m_Count ) == -1 )
			return -1;

		// Exactly two role entries are always written, whatever m_Count says, so m_Roles must have
		// at least two elements or indexing throws IndexOutOfRangeException.
		for( int count = 0; count < 2; count ++)
		{
			EncodeS1V1RoleInfo(o.m_Roles[count], ref poNetData);
		}

        // must be last
        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Decoding reads fields in the same order the encoder wrote them. The two must change
    /// together, or every field after the first difference is misread.
    /// </summary>
    public static CMessage DecodeS1V1RoleInfos(ref CNetData poNetData)
    {
        S1V1RoleInfos o = new S1V1RoleInfos();
		
		// If reading the count fails, null is returned and no role entries are read, so callers
		// must null-check the result.
		if( poNetData.Del( ref o.m_Count ) == -1 )
			return null;

		// Mirrors the fixed loop in the encoder: slots 0 and 1 are always filled from the stream,
		// and m_Count is not used to limit how many are read.
		for(int count = 0; count < 2; count ++)
		{
			o.m_Roles[count] = (S1V1RoleInfo)DecodeS1V1RoleInfo(ref poNetData);
		}

        return o;
    }

    // S15V15RoleInfo
    public static int EncodeS15V15RoleInfo(CMessage msg, ref CNetData poNetData)
    {
        // Twelve scalar fields are written back to back with no tags or lengths. The byte layout
        // is defined only by this order and by how CNetData.Add encodes each field's type.
        S15V15RoleInfo o = (S15V15RoleInfo)msg;
        
        // Each Add returns -1 on failure, and the method stops at once. Fields already added stay
        // in the buffer, so a -1 result means poNetData holds a partial record.
        if( poNetData.Add( o.m_RoleDBID ) == -1 )
			return -1;

        if( poNetData.Add( o.m_Rank ) == -1 )
			return -1;

        if( poNetData.Add( o.m_Kill ) == -1 )
			return -1;

        if( poNetData.Add( o.m_Killed ) == -1 )
			return -1;

        if( poNetData.Add( o.m_Point ) == -1 )
			return -1;

        if( poNetData.Add( o.m_Win ) == -1 )
			return -1;

        if( poNetData.Add( o.m_Lose ) == -1 )
			return -1;

        if( poNetData.Add( o.m_Tie ) == -1 )
			return -1;

        if( poNetData.Add( o.m_TotalTime ) == -1 )
			return -1;

        if( poNetData.Add( o.m_AvaTimes ) == -1 )
			return -1;

        if( poNetData.Add( o.m_AvaBuyTimes ) == -1 )
			return -1;

        if( poNetData.Add( o.m_RewardFlag ) == -1 )
			return -1;

        // must be last
        return poNetData.GetDataLen();
    }
    /// <summary>
    /// The reads run in the same twelve-field order as EncodeS15V15RoleInfo. Any failed Del returns
    /// null and drops the partly filled object rather than returning it.
    /// </summary>
    public static CMessage DecodeS15V15RoleInfo(ref CNetData poNetData)
    {
        S15V15RoleInfo o = new S15V15RoleInfo();
		
		if( poNetData.Del( ref o.m_RoleDBID ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_Rank ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_Kill ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_Killed ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_Point ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_Win ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_Lose ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_Tie ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_TotalTime ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_AvaTimes ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_AvaBuyTimes ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_RewardFlag ) == -1 )
			return null;

        return o;
    }

    // S15V15RoleInfos
    public static int EncodeS15V15RoleInfos(CMessage msg, ref CNetData poNetData)
    {
        S15V15RoleInfos o = (S15V15RoleInfos)msg;
        
        // The count is written before a fixed block of thirty entries that does not depend on it.
        if( poNetData.Add( o.m_Count ) == -1 )
			return -1;

		// Always writes thirty role entries, so m_Roles must hold at least thirty elements. The
		// message size is the same whatever m_Count holds.
		for( int count = 0; count < 30; count ++)
		{
			EncodeS15V15RoleInfo(o.m_Roles[count], ref poNetData);
		}

        // must be last
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeS15V15RoleInfos(ref CNetData poNetData)
    {
        S15V15RoleInfos o = new S15V15RoleInfos();
		
		if( poNetData.Del( ref o.m_Count ) == -1 )
			return null;

		// Reads all thirty slots from the stream in order. This matches the encoder, which always
		// writes thirty regardless of m_Count.
		for(int count = 0; count < 30; count ++)
		{
			o.m_Roles[count] = (S15V15RoleInfo)DecodeS15V15RoleInfo(ref poNetData);
		}

        return o;
    }

    // S5V5RoleResults
    public static int EncodeS5V5RoleResults(CMessage msg, ref CNetData poNetData)
    {
        S5V5RoleResults o = (S5V5RoleResults)msg;
        
        // The count is added before it is range-checked, so when the check below returns -1 the
        // count is already in the buffer.
        if( poNetData.Add( o.m_Count ) == -1 )
			return -1;

			// Only 0 to 5 roles are allowed. For example, m_Count = 3 passes and three role
			// entries follow, while m_Count = 6 or -1 returns -1 before any role is written.
			if( o.m_Count > 5 || o.m_Count < 0 )
				return -1;

		// The fixed bound of 5 matches the range check, and the break at m_Count writes only the
		// used slots. With m_Count = 3, indexes 0, 1 and 2 are written and the loop exits at 3.
		for( int count = 0; count < 5; count ++)
		{
	        if(count >= o.m_Count)
	            break;

			EncodeSRoleRsServerInfo(o.m_Roles[count], ref poNetData);
		}

        // m_Point follows a variable number of role entries, so its position in the stream depends
        // on m_Count. The decoder must read exactly m_Count roles before it reads the point.
        if( poNetData.Add( o.m_Point ) == -1 )
			return -1;

        // The item block is written inline after the point and has no count or length of its own.
        EncodeSXITEMS(o.m_Items, ref poNetData);

        // must be last
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeS5V5RoleResults(ref CNetData poNetData)
    {
        S5V5RoleResults o = new S5V5RoleResults();
		
		// A failed count read returns null before any roles are read.
		if( poNetData.Del( ref o.m_Count ) == -1 )
			return null;

			// This is the same 0 to 5 range as the encoder. A count outside it from the stream
			// yields null instead of an index past the five role slots.
			if( o.m_Count > 5 || o.m_Count < 0 )
				return null;
		// Reads exactly m_Count role entries. For example, with a count of 2, slots 0 and 1 are
		// decoded and slots 2 to 4 stay as the new object holds them.
		for(int count = 0; count < 5; count ++)
		{
	        if(count >= o.m_Count)
	            break;

			o.m_Roles[count] = (SRoleRsServerInfo)DecodeSRoleRsServerInfo(ref poNetData);
		}

		// The point is read only after the role entries, matching the encoder's order.
		if( poNetData.Del( ref o.m_Point ) == -1 )
			return null;

		// The item block is decoded last, matching its position in EncodeS5V5RoleResults.
		o.m_Items = (SXITEMS)DecodeSXITEMS(ref poNetData);

        return o;
    }

    // STencentPayData
    public static int EncodeSTencentPayData(CMessage msg, ref CNetData poNetData)
    {
        // One scalar type field is followed by six strings. Strings go through AddString and
        // scalars through Add, and the decoder must use DelString and Del in the same positions.
        STencentPayData o = (STencentPayData)msg;
        
        if( poNetData.Add( o.m_Type ) == -1 )
			return -1;

		// Each string field stops the encode on -1, just as the scalar fields do, so a failure
		// leaves the fields written so far in the buffer.
		if( poNetData.AddString( o.m_OpenID ) == -1 )
			return -1;

		if( poNetData.AddString( o.m_OpenKey ) == -1 )
			return -1;

		if( poNetData.AddString( o.m_PayToken ) == -1 )
			return -1;

		if( poNetData.AddString( o.m_PfInfo ) == -1 )
			return -1;

		if( poNetData.AddString( o.m_PfKey ) == -1 )
			return -1;

		if( poNetData.AddString( o.m_ZoneID ) == -1 )
			return -1;

        // must be last
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSTencentPayData(ref CNetData poNetData)
    {
        // The decoder reads the type, then the six strings in the same order they were written.
        // Any failed read returns null.
        STencentPayData o = new STencentPayData();
		
		if( poNetData.Del( ref o.m_Type ) == -1 )
			return null;

		if( poNetData.DelString( ref o.m_OpenID ) == -1 )
			return null;

		if( poNetData.DelString( ref o.m_OpenKey ) == -1 )
			return null;

		if( poNetData.DelString( ref o.m_PayToken ) == -1 )
			return null;

		if( poNetData.DelString( ref o.m_PfInfo ) == -1 )
			return null;

		if( poNetData.DelString( ref o.m_PfKey ) == -1 )
			return null;

		if( poNetData.DelString( ref o.m_ZoneID ) == -1 )
			return null;

        return o;
    }

    // STencentOrder
    public static int EncodeSTencentOrder(CMessage msg, ref CNetData poNetData)
    {
        // Two scalar ids come first, then two strings, then a timestamp scalar. That mix of Add
        // and AddString fixes the layout the decoder expects.
        STencentOrder o = (STencentOrder)msg;
        
        if( poNetData.Add( o.m_DigitID ) == -1 )
			return -1;

		if( poNetData.Add( o.m_RoleDBID ) == -1 )
			return -1;

		if( poNetData.AddString( o.m_OrderID ) == -1 )
			return -1;

		if( poNetData.AddString( o.m_Extend ) == -1 )
			return -1;

        if( poNetData.Add( o.m_TimeStamp ) == -1 )
			return -1;

        // must be last
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSTencentOrder(ref CNetData poNetData)
    {
        // The Del and DelString calls must match the encoder's Add and AddString calls position by
        // position. Reading a string with Del or a scalar with DelString would misalign every
        // later field.
        STencentOrder o = new STencentOrder();
		
		if( poNetData.Del( ref o.m_DigitID ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_RoleDBID ) == -1 )
			return null;

		if( poNetData.DelString( ref o.m_OrderID ) == -1 )
			return null;

		if( poNetData.DelString( ref o.m_Extend ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_TimeStamp ) == -1 )
			return null;

        return o;
    }

    // SShopProduct
    public static int EncodeSShopProduct(CMessage msg, ref CNetData poNetData)
    {
        // This record opens with a string field, unlike most records here. Seven more fields
        // follow: six scalars and a closing string.
        SShopProduct o = (SShopProduct)msg;
        
        if( poNetData.AddString( o.m_UID ) == -1 )
			return -1;

        if( poNetData.Add( o.m_RMB ) == -1 )
			return -1;

        if( poNetData.Add( o.m_Cash ) == -1 )
			return -1;

        if( poNetData.Add( o.m_Double ) == -1 )
			return -1;

        if( poNetData.Add( o.m_MonthCardID ) == -1 )
			return -1;

        if( poNetData.Add( o.m_IsOnSale ) == -1 )
			return -1;

        if( poNetData.Add( o.m_Position ) == -1 )
			return -1;

		if( poNetData.AddString( o.m_Icon ) == -1 )
			return -1;

        // must be last
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSShopProduct(ref CNetData poNetData)
    {
        // The decoder mirrors the encoder: a string, six scalars, then a string. Any failed read
        // returns null.
        SShopProduct o = new SShopProduct();
		
		if( poNetData.DelString( ref o.m_UID ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_RMB ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_Cash ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_Double ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_MonthCardID ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_IsOnSale ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_Position ) == -1 )
			return null;

		if( poNetData.DelString( ref o.m_Icon ) == -1 )
			return null;

        return o;
    }

    // BonusFront
    public static int EncodeBonusFront(CMessage msg, ref CNetData poNetData)
    {
        // A single scalar condition field. It is also used inline as a nested part of BonusData.
        BonusFront o = (BonusFront)msg;
        
        if( poNetData.Add( o.m_Condition ) == -1 )
			return -1;

        // must be last
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeBonusFront(ref CNetData poNetData)
    {
        // If the one field cannot be read, null is returned. When this is called from
        // DecodeBonusData, that null is stored in m_Front.
        BonusFront o = new BonusFront();
		
		if( poNetData.Del( ref o.m_Condition ) == -1 )
			return null;

        return o;
    }

    // BonusGift
    public static int EncodeBonusGift(CMessage msg, ref CNetData poNetData)
    {
        // Three scalars are written in a fixed order: user count, item id, item count.
        BonusGift o = (BonusGift)msg;
        
        if( poNetData.Add( o.m_UserCount ) == -1 )
			return -1;

        if( poNetData.Add( o.m_ItemID ) == -1 )
			return -1;

        if( poNetData.Add( o.m_ItemCount ) == -1 )
			return -1;

        // must be last
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeBonusGift(ref CNetData poNetData)
    {
        BonusGift o = new BonusGift();
		
		if( poNetData.Del( ref o.m_UserCount ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_ItemID ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_ItemCount ) == -1 )
			return null;

        return o;
    }

    // BonusData
    public static int EncodeBonusData(CMessage msg, ref CNetData poNetData)
    {
        // Two scalar ids and a name string are followed by the front and gift records, which are
        // written inline with no tag or length. The receiver finds them only by reading in this
        // exact order.
        BonusData o = (BonusData)msg;
        
        if( poNetData.Add( o.m_BID ) == -1 )
			return -1;

        if( poNetData.Add( o.m_UID ) == -1 )
			return -1;

		if( poNetData.AddString( o.m_Name ) == -1 )
			return -1;

        // The nested encoders write into the same poNetData, so their bytes follow the name
        // directly. Front must stay before gift to match DecodeBonusData.
        EncodeBonusFront(o.m_Front, ref poNetData);

        EncodeBonusGift(o.m_Gift, ref poNetData);

        // must be last
        return poNetData.GetDataLen();
    }
    /// <summary>
    /// The decoder reads the scalars and the name, then calls the nested decoders in the same order
    /// the encoder used.
    /// </summary>
    public static CMessage DecodeBonusData(ref CNetData poNetData)
    {
        BonusData o = new BonusData();
		
		if( poNetData.Del( ref o.m_BID ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_UID ) == -1 )
			return null;

		if( poNetData.DelString( ref o.m_Name ) == -1 )
			return null;

		// DecodeBonusFront returns null on a failed read, and that null is stored in m_Front.
		// Decoding then goes on to the gift.
		o.m_Front = (BonusFront)DecodeBonusFront(ref poNetData);

		o.m_Gift = (BonusGift)DecodeBonusGift(ref poNetData);

        return o;
    }

    // SmeltData
    public static int EncodeSmeltData(CMessage msg, ref CNetData poNetData)
    {
        // Four scalars are written in order: mask, uid, tid, count. m_Count here is a plain field
        // and is not used as a list length.
        SmeltData o = (SmeltData)msg;
        
        if( poNetData.Add( o.m_SmeltMask ) == -1 )
			return -1;

        if( poNetData.Add( o.m_UID ) == -1 )
			return -1;

        if( poNetData.Add( o.m_TID ) == -1 )
			return -1;

        if( poNetData.Add( o.m_Count ) == -1 )
			return -1;

        // must be last
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSmeltData(ref CNetData poNetData)
    {
        SmeltData o = new SmeltData();
		
		if( poNetData.Del( ref o.m_SmeltMask ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_UID ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_TID ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_Count ) == -1 )
			return null;

        return o;
    }

    // SGuildMineLog
    public static int EncodeSGuildMineLog(CMessage msg, ref CNetData poNetData)
    {
        // Nine fields are written: three scalars, two name strings, then four more scalars ending
        // with the timestamp. This record is written inline up to ten times inside
        // SGuildPirateMine.
        SGuildMineLog o = (SGuildMineLog)msg;
        
        if( poNetData.Add( o.m_Result ) == -1 )
			return -1;

        if( poNetData.Add( o.m_EnemyRoleDBID ) == -1 )
			return -1;

        if( poNetData.Add( o.m_EnemyGuildDBID ) == -1 )
			return -1;

		if( poNetData.AddString( o.m_EnemyRoleName ) == -1 )
			return -1;

		if( poNetData.AddString( o.m_EnemyGuildName ) == -1 )
			return -1;

        if( poNetData.Add( o.m_EnemyMiliLv ) == -1 )
			return -1;

        if( poNetData.Add( o.m_ItemID ) == -1 )
			return -1;

        if( poNetData.Add( o.m_ItemCount ) == -1 )
			return -1;

        if( poNetData.Add( o.m_Timestamp ) == -1 )
			return -1;

        // must be last
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSGuildMineLog(ref CNetData poNetData)
    {
        // Decoding follows the same nine-field order. Any failed read returns null, and the caller
        // stores that null in the log list.
        SGuildMineLog o = new SGuildMineLog();
		
		if( poNetData.Del( ref o.m_Result ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_EnemyRoleDBID ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_EnemyGuildDBID ) == -1 )
			return null;

		if( poNetData.DelString( ref o.m_EnemyRoleName ) == -1 )
			return null;

		if( poNetData.DelString( ref o.m_EnemyGuildName ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_EnemyMiliLv ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_ItemID ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_ItemCount ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_Timestamp ) == -1 )
			return null;

        return o;
    }

    // SGuildPirateMine
    public static int EncodeSGuildPirateMine(CMessage msg, ref CNetData poNetData)
    {
        // Thirteen fixed fields are followed by two bounded lists, each with a count before its
        // entries. For example, 2 pets and 3 logs give the fixed fields, pet count 2, two pet
        // records, log count 3, then three log records.
        SGuildPirateMine o = (SGuildPirateMine)msg;
        
        if( poNetData.Add( o.m_MineID ) == -1 )
			return -1;

        if( poNetData.Add( o.m_OwnerRoleDBID ) == -1 )
			return -1;

		if( poNetData.AddString( o.m_OwnerRoleName ) == -1 )
			return -1;

        if( poNetData.Add( o.m_OwnerMiliLv ) == -1 )
			return -1;

		if( poNetData.AddString( o.m_GainerRoleName ) == -1 )
			return -1;

        if( poNetData.Add( o.m_GainerMiliLv ) == -1 )
			return -1;

        if( poNetData.Add( o.m_PickStartTime ) == -1 )
			return -1;

        if( poNetData.Add( o.m_PickLastPeriod ) == -1 )
			return -1;

		if( poNetData.AddString( o.m_EnemyRoleName ) == -1 )
			return -1;

		if( poNetData.AddString( o.m_EnemyGuildName ) == -1 )
			return -1;

        if( poNetData.Add( o.m_EnemyMiliLv ) == -1 )
			return -1;

        if( poNetData.Add( o.m_ProtectStartTime ) == -1 )
			return -1;

        if( poNetData.Add( o.m_ProtectLastPeriod ) == -1 )
			return -1;

        // The pet count is written before its range check, so on -1 the count is already in the
        // buffer.
        if( poNetData.Add( o.m_PickPetsCount ) == -1 )
			return -1;

			// Up to 4 pets are allowed, and a count above 4 returns -1 before any pet is written.
			// The comparison is done on the value cast to byte.
			if( (byte)o.m_PickPetsCount > 4 || (byte)o.m_PickPetsCount < 0 )
				return -1;

		// The loop variable is a byte, which covers the range 0 to 4. The break stops after
		// m_PickPetsCount entries, so unused slots are not sent.
		for( byte count = 0; count < 4; count ++)
		{
	        if(count >= o.m_PickPetsCount)
	            break;

			EncodeSDBPET(o.m_PickPets[count], ref poNetData);
		}

        // The log count comes after a variable-length pet list, so its offset depends on
        // m_PickPetsCount.
        if( poNetData.Add( o.m_LogCount ) == -1 )
			return -1;

			// Up to 10 log entries are allowed. A larger count returns -1 after the log count has
			// already been added.
			if( (byte)o.m_LogCount > 10 || (byte)o.m_LogCount < 0 )
				return -1;

		for( byte count = 0; count < 10; count ++)
		{
	        if(count >= o.m_LogCount)
	            break;

			EncodeSGuildMineLog(o.m_MineLogList[count], ref poNetData);
		}

        // must be last
        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Decoding reads the thirteen fixed fields in encoder order, then each list as a count
    /// followed by that many entries.
    /// </summary>
    public static CMessage DecodeSGuildPirateMine(ref CNetData poNetData)
    {
        SGuildPirateMine o = new SGuildPirateMine();
		
		if( poNetData.Del( ref o.m_MineID ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_OwnerRoleDBID ) == -1 )
			return null;

		if( poNetData.DelString( ref o.m_OwnerRoleName ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_OwnerMiliLv ) == -1 )
			return null;

		if( poNetData.DelString( ref o.m_GainerRoleName ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_GainerMiliLv ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_PickStartTime ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_PickLastPeriod ) == -1 )
			return null;

		if( poNetData.DelString( ref o.m_EnemyRoleName ) == -1 )
			return null;

		if( poNetData.DelString( ref o.m_EnemyGuildName ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_EnemyMiliLv ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_ProtectStartTime ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_ProtectLastPeriod ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_PickPetsCount ) == -1 )
			return null;

			// A pet count over 4 from the stream returns null, which keeps the loop within the
			// four pet slots.
			if( (byte)o.m_PickPetsCount > 4 || (byte)o.m_PickPetsCount < 0 )
				return null;
		// Reads exactly m_PickPetsCount pet records. Slots at that index and above are left as the
		// new object holds them.
		for(byte count = 0; count < 4; count ++)
		{
	        if(count >= o.m_PickPetsCount)
	            break;

			o.m_PickPets[count] = (SDBPET)DecodeSDBPET(ref poNetData);
		}

		if( poNetData.Del( ref o.m_LogCount ) == -1 )
			return null;

			// A log count over 10 returns null, after the pets have already been decoded into the
			// object that is being discarded.
			if( (byte)o.m_LogCount > 10 || (byte)o.m_LogCount < 0 )
				return null;
		// Reads exactly m_LogCount log records into m_MineLogList, in the same order the encoder
		// wrote them.
		for(byte count = 0; count < 10; count ++)
		{
	        if(count >= o.m_LogCount)
	            break;

			o.m_MineLogList[count] = (SGuildMineLog)DecodeSGuildMineLog(ref poNetData);
		}

        return o;
    }

    // SGuildMapBuyTimes
    public static int EncodeSGuildMapBuyTimes(CMessage msg, ref CNetData poNetData)
    {
        // Four scalars are followed by one string. m_CostCash is sent through AddString, so it
        // must be decoded with DelString.
        SGuildMapBuyTimes o = (SGuildMapBuyTimes)msg;
        
        if( poNetData.Add( o.m_MapID ) == -1 )
			return -1;

        if( poNetData.Add( o.m_PirateTimes ) == -1 )
			return -1;

        if( poNetData.Add( o.m_BuyTimes ) == -1 )
			return -1;

        if( poNetData.Add( o.m_MaxBuyCount ) == -1 )
			return -1;

		if( poNetData.AddString( o.m_CostCash ) == -1 )
			return -1;

        // must be last
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSGuildMapBuyTimes(ref CNetData poNetData)
    {
        SGuildMapBuyTimes o = new SGuildMapBuyTimes();
		
		if( poNetData.Del( ref o.m_MapID ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_PirateTimes ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_BuyTimes ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_MaxBuyCount ) == -1 )
			return null;

		if( poNetData.DelString( ref o.m_CostCash ) == -1 )
			return null;

        return o;
    }

    // SSearchEnemy
    public static int EncodeSSearchEnemy(CMessage msg, ref CNetData poNetData)
    {
        // Ten fixed fields, a pet list of at most 4 entries with a count before it, then two item
        // scalars. The item fields come after the pets, so their offset depends on the pet count.
        SSearchEnemy o = (SSearchEnemy)msg;
        
        if( poNetData.Add( o.m_EnemyMineID ) == -1 )
			return -1;

        if( poNetData.Add( o.m_EnemyDBID ) == -1 )
			return -1;

		if( poNetData.AddString( o.m_EnemyName ) == -1 )
			return -1;

        if( poNetData.Add( o.m_SkinColor ) == -1 )
			return -1;

        if( poNetData.Add( o.m_Sex ) == -1 )
			return -1;

        if( poNetData.Add( o.m_HairStyle ) == -1 )
			return -1;

        if( poNetData.Add( o.m_Level ) == -1 )
			return -1;

        if( poNetData.Add( o.m_EnemyMiliLv ) == -1 )
			return -1;

        if( poNetData.Add( o.m_EnemyGuildDBID ) == -1 )
			return -1;

		if( poNetData.AddString( o.m_EnemyGuildName ) == -1 )
			return -1;

        if( poNetData.Add( o.m_PiratePetsCount ) == -1 )
			return -1;

			// The same 0 to 4 rule applies as for the pick pets in SGuildPirateMine. If the count
			// is out of range, -1 is returned after the count was added.
			if( (byte)o.m_PiratePetsCount > 4 || (byte)o.m_PiratePetsCount < 0 )
				return -1;

		// Only m_PiratePetsCount pet records are written, with the byte loop capped at 4.
		for( byte count = 0; count < 4; count ++)
		{
	        if(count >= o.m_PiratePetsCount)
	            break;

			EncodeSDBPET(o.m_PiratePets[count], ref poNetData);
		}

        // The item id and count are written only after every pet record, matching the order
        // DecodeSSearchEnemy expects.
        if( poNetData.Add( o.m_PirateItemID ) == -1 )
			return -1;

        if( poNetData.Add( o.m_PirateItemCount ) == -1 )
			return -1;

        // must be last
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSSearchEnemy(ref CNetData poNetData)
    {
        SSearchEnemy o = new SSearchEnemy();
		
		if( poNetData.Del( ref o.m_EnemyMineID ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_EnemyDBID ) == -1 )
			return null;

		if( poNetData.DelString( ref o.m_EnemyName ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_SkinColor ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_Sex ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_HairStyle ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_Level ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_EnemyMiliLv ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_EnemyGuildDBID ) == -1 )
			return null;

		if( poNetData.DelString( ref o.m_EnemyGuildName ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_PiratePetsCount ) == -1 )
			return null;

			// A stream pet count above 4 yields null before any pet is read.
			if( (byte)o.m_PiratePetsCount > 4 || (byte)o.m_PiratePetsCount < 0 )
				return null;
		// Reads exactly m_PiratePetsCount pets, then the two item scalars below.
		for(byte count = 0; count < 4; count ++)
		{
	        if(count >= o.m_PiratePetsCount)
	            break;

			o.m_PiratePets[count] = (SDBPET)DecodeSDBPET(ref poNetData);
		}

		if( poNetData.Del( ref o.m_PirateItemID ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_PirateItemCount ) == -1 )
			return null;

        return o;
    }

    // SMineListReq
    public static int EncodeSMineListReq(CMessage msg, ref CNetData poNetData)
    {
        // The request carries a single map id scalar.
        SMineListReq o = (SMineListReq)msg;
        
        if( poNetData.Add( o.m_MapID ) == -1 )
			return -1;

        // must be last
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSMineListReq(ref CNetData poNetData)
    {
        SMineListReq o = new SMineListReq();
		
		if( poNetData.Del( ref o.m_MapID ) == -1 )
			return null;

        return o;
    }

    // SGuildPirateMineBase
    public static int EncodeSGuildPirateMineBase(CMessage msg, ref CNetData poNetData)
    {
        // Eight fields are written in the same relative order as the matching fields of
        // SGuildPirateMine. The gainer and enemy fields and both lists are left out.
        SGuildPirateMineBase o = (SGuildPirateMineBase)msg;
        
        if( poNetData.Add( o.m_MineID ) == -1 )
			return -1;

        if( poNetData.Add( o.m_OwnerRoleDBID ) == -1 )
			return -1;

		if( poNetData.AddString( o.m_OwnerRoleName ) == -1 )
			return -1;

        if( poNetData.Add( o.m_OwnerMiliLv ) == -1 )
			return -1;

        if( poNetData.Add( o.m_PickStartTime ) == -1 )
			return -1;

        if( poNetData.Add( o.m_PickLastPeriod ) == -1 )
			return -1;

        if( poNetData.Add( o.m_ProtectStartTime ) == -1 )
			return -1;

        if( poNetData.Add( o.m_ProtectLastPeriod ) == -1 )
			return -1;

        // must be last
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSGuildPirateMineBase(ref CNetData poNetData)
    {
        SGuildPirateMineBase o = new SGuildPirateMineBase();
		
		if( poNetData.Del( ref o.m_MineID ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_OwnerRoleDBID ) == -1 )
			return null;

		if( poNetData.DelString( ref o.m_OwnerRoleName ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_OwnerMiliLv ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_PickStartTime ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_PickLastPeriod ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_ProtectStartTime ) == -1 )
			return null;

		if( poNetData.Del( ref o.m_ProtectLastPeriod ) == -1 )
			return null;

        return o;
    }

    // SMineListNtf
    public static int EncodeSMineListNtf(CMessage msg, ref CNetData poNetData)
    {
        // The mine count is written first, then up to MAX_GUILD_PIRATE_MINE_COUNT base records.
        SMineListNtf o = (SMineListNtf)msg;
        
        if( poNetData.Add( o.m_MineCount ) == -1 )
			return -1;

			// A count above MAX_GUILD_PIRATE_MINE_COUNT returns -1 after the count has been added,
			// and no mine record is written.
			if( (byte)o.m_MineCount > MAX_GUILD_PIRATE_MINE_COUNT || (byte)o.m_MineCount < 0 )
				return -1;

		// The loop runs up to the constant bound with a byte index and breaks at m_MineCount, so
		// only the used entries are sent.
		for( byte count = 0; count < MAX_GUILD_PIRATE_MINE_COUNT; count ++)
		{
	        if(count >= o.m_MineCount)
	            break;

			EncodeSGuildPirateMineBase(o.m_MineList[count], ref poNetData);
		}

        // must be last
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSMineListNtf(ref CNetData poNetData)
    {
        SMineListNtf o = new SMineListNtf();
		
		if( poNetData.Del( ref o.m_MineCount ) == -1 )
			return null;

			// The decoder applies the same bound to the stream count and returns null if it is
			// exceeded, before any record is read.
			if( (byte)o.m_MineCount > MAX_GUILD_PIRATE_MINE_COUNT || (byte)o.m_MineCount < 0 )
				return null;
		// Reads exactly m_MineCount base records into m_MineList, in the same order the encoder
		// wrote them.
		for(byte count = 0; count < MAX_GUILD_PIRATE_MINE_COUNT; count ++)
		{
	        if(count >= o.m_MineCount)
	            break;

			o.m_MineList[count] = (SGuildPirateMineBase)DecodeSGuildPirateMineBase(ref poNetData);
		}

        return o;
    }

    // SMineDetailReq
    public static int EncodeSMineDetailReq(CMessage msg, ref CNetData poNetData)
    {
        SMineDetailReq o = (SMineDetailReq)msg;
        
        // The request carries only the mine id scalar.
        if( poNetData.Add( o.m_MineID ) == -1 )
			return -1;

        // must be last
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSMineDetailReq(ref CNetData poNetData)
    {
        SMineDetailReq o = new SMineDetailReq();
		
		if( poNetData.Del( ref o.m_MineID ) == -1 )
			return null;

        return o;
    }

    // SMineDetailAck
    public static int EncodeSMineDetailAck(CMessage msg, ref CNetData poNetData)
    {
        // A result scalar is followed by a full SGuildPirateMine written inline. The reply's size
        // therefore varies with that mine's pet and log counts.
        SMineDetailAck o = (SMineDetailAck)msg;
        
        if( poNetData.Add( o.m_Result ) == -1 )
			return -1;

        // The nested mine is written into the same buffer directly after the result, and the
        // returned length is read afterward.
        EncodeSGuildPirateMine(o.m_Info, ref poNetData);

        // must be last
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSMineDetailAck(ref CNetData poNetData)
    {
        SMineDetailAck o = new SMineDetailAck();
		
		if( poNetData.Del( ref o.m_Result ) == -1 )
			return null;

		// The nested decoder returns null on any failed read or out-of-range list count, and that
		// null is stored in m_Info.
		o.m_Info = (SGuildPirateMine)DecodeSGuildPirateMine(ref poNetData);

        return o;
    }

    // SPickMineReq
    public static int EncodeSPickMineReq(CMessage msg, ref CNetData poNetData)
    {
        // A map id and a pick mode are followed by a pet list with a count before it, limited to 4
        // entries. For example, a count of 1 writes one pet record after the count.
        SPickMineReq o = (SPickMineReq)msg;
        
        if( poNetData.Add( o.m_MapID ) == -1 )
			return -1;

        if( poNetData.Add( o.m_PickMode ) == -1 )
			return -1;

        if( poNetData.Add( o.m_PickPetsCount ) == -1 )
			return -1;

			// A pet count above 4 returns -1 after the count has already been added to the buffer.
			if( (byte)o.m_PickPetsCount > 4 || (byte)o.m_PickPetsCount < 0 )
				return -1;

		// Writes only m_PickPetsCount pet records. The byte loop is capped at 4 to match the range
		// check.
		for( byte count = 0; count < 4; count ++)
		{
	        if(count >= o.m_PickPetsCount)
	            break;

			EncodeSDBPET(o.m_PickPets[count], ref poNetData);
		}

        // must be last
        return poNetData.GetDataLen();
    }
    #endregion
}
