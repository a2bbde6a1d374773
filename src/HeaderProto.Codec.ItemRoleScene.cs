public partial class HeaderProto
{
	/// <summary>
	/// Reads an SRollItemData from poNetData as five fields in a fixed order: type, ID, count,
	/// broadcast flag and rarity. If any Del returns -1, the method returns null, so a caller never
	/// receives a half-filled object.
	/// </summary>
	public static CMessage DecodeSRollItemData(ref CNetData poNetData)
	{
		HeaderProto.SRollItemData pstData = new HeaderProto.SRollItemData();
		if(poNetData.Del(ref pstData.m_Type) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_ID) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_Num) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_BroadcastFlag) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_Rare) == -1)
			return null;
		return pstData;
	}

	/// <summary>
	/// Writes no fields for SRollData_Common. The cast only enforces the message type, and a wrong
	/// type throws InvalidCastException. The result is simply poNetData's current data length, with
	/// nothing added.
	/// </summary>
	public static int EncodeSRollData_Common(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SRollData_Common pstData = (HeaderProto.SRollData_Common) msg;

		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Mirrors the encoder: it consumes nothing from poNetData and returns a default
	/// SRollData_Common. Adding a field means adding it to both methods at the same position.
	/// </summary>
	public static CMessage DecodeSRollData_Common(ref CNetData poNetData)
	{
		HeaderProto.SRollData_Common pstData = new HeaderProto.SRollData_Common();

		return pstData;
	}
	/// <summary>
	/// Has the same empty shape as the Common pair: no fields are written, and only the type is
	/// checked through the cast.
	/// </summary>
	public static int EncodeSRollData_Money(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SRollData_Money pstData = (HeaderProto.SRollData_Money) msg;

		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Returns a default SRollData_Money without reading from poNetData, so it stays in step with
	/// EncodeSRollData_Money.
	/// </summary>
	public static CMessage DecodeSRollData_Money(ref CNetData poNetData)
	{
		HeaderProto.SRollData_Money pstData = new HeaderProto.SRollData_Money();

		return pstData;
	}

    /// <summary>
    /// Follows the same empty pattern for the Cell variant: it casts for the type, then reports
    /// poNetData's data length with nothing added.
    /// </summary>
    public static int EncodeSRollData_Cell(CMessage msg, ref CNetData poNetData)
    {
		HeaderProto.SRollData_Cell pstData = (HeaderProto.SRollData_Cell)msg;
		return poNetData.GetDataLen();
    }

    /// <summary>
    /// Returns a default SRollData_Cell and leaves poNetData untouched.
    /// </summary>
    public static CMessage DecodeSRollData_Cell(ref CNetData poNetData)
    {
		HeaderProto.SRollData_Cell pstData = new HeaderProto.SRollData_Cell();
		return pstData;
    }

    /// <summary>
    /// Serializes an SRollPoolItem as template, then count. The -1 from the first failing Add is
    /// passed straight back. Otherwise the result is poNetData.GetDataLen(), not a size computed
    /// here.
    /// </summary>
    public static int EncodeSRollPoolItem(CMessage msg, ref CNetData poNetData)
    {
        HeaderProto.SRollPoolItem pstData = (HeaderProto.SRollPoolItem)msg;

        if (poNetData.Add(pstData.m_Template) == -1)
            return -1;
        if (poNetData.Add(pstData.m_Num) == -1)
            return -1;

        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads template, then count, in the order the encoder wrote them. Swapping the order on only
    /// one side would put each value into the other field.
    /// </summary>
    public static CMessage DecodeSRollPoolItem(ref CNetData poNetData)
    {
        HeaderProto.SRollPoolItem pstData = new HeaderProto.SRollPoolItem();

        if( poNetData.Del( ref pstData.m_Template ) == -1 )
            return null;
        if( poNetData.Del( ref pstData.m_Num ) == -1 )
            return null;

        return pstData;
    }

    /// <summary>
    /// Writes the two fields of SBaseItemInfo, template ID before count. EncodeSMultiItems depends
    /// on this layout for every element it writes.
    /// </summary>
    public static int EncodeSBaseItemInfo(CMessage msg, ref CNetData poNetData)
    {
        HeaderProto.SBaseItemInfo pstData = (HeaderProto.SBaseItemInfo)msg;

        if(poNetData.Add(pstData.m_TemplateId) == -1)
            return -1;
        if(poNetData.Add(pstData.m_Num) == -1)
            return -1;

        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads template ID, then count, and returns null as soon as either read fails.
    /// </summary>
    public static CMessage DecodeSBaseItemInfo(ref CNetData poNetData)
    {
        HeaderProto.SBaseItemInfo pstData = new HeaderProto.SBaseItemInfo();

        if(poNetData.Del(ref pstData.m_TemplateId) == -1)
            return null;
        if(poNetData.Del(ref pstData.m_Num) == -1)
            return null;

        return pstData;
    }

    /// <summary>
    /// Writes an SMultiItems as a count followed by that many SBaseItemInfo records. For example,
    /// m_TypeCount = 3 adds the count and then three template-ID/count pairs to poNetData.
    /// m_TypeCount = 0 leaves only the count.
    /// </summary>
    public static int EncodeSMultiItems(CMessage msg, ref CNetData poNetData)
    {
        HeaderProto.SMultiItems pstData = (HeaderProto.SMultiItems)msg;
        if(poNetData.Add(pstData.m_TypeCount) == -1)
            return -1;
        // The allowed range is 0 to 600 inclusive. A count of 601, or any negative count, makes
        // the method return -1.
        if( pstData.m_TypeCount>600 || pstData.m_TypeCount<0 )
            return -1;
        // The fixed bound of 600 equals the range limit, and the break on m_TypeCount ends the
        // loop early. As a result, the body runs once per counted item.
        for(int i=0; i<600; ++i)
        {
            if (i>=pstData.m_TypeCount)
                break;
            HeaderProto.EncodeSBaseItemInfo(pstData.m_Items[i], ref poNetData);
        }

        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads the count and returns null if it falls outside 0..600. It then decodes that many
    /// SBaseItemInfo records into m_Items.
    /// </summary>
    public static CMessage DecodeSMultiItems(ref CNetData poNetData)
    {
        SMultiItems pstData = new HeaderProto.SMultiItems();
        if(poNetData.Del(ref pstData.m_TypeCount) == -1)
            return null;
        if( pstData.m_TypeCount>600 || pstData.m_TypeCount<0 )
            return null;
        for(int i=0; i<600; ++i)
        {
            if (i>=pstData.m_TypeCount)
                break;
            // Storing at index i assumes the SMultiItems constructor has already created m_Items
            // with room for the count. Slots at or beyond m_TypeCount keep their constructed
            // values.
            pstData.m_Items[i] = (HeaderProto.SBaseItemInfo)HeaderProto.DecodeSBaseItemInfo(ref poNetData);
        }

        return pstData;
    }

	/// <summary>
	/// Writes an SBlob as a length followed by that many bytes of m_Data. For example, a length of
	/// 10 writes the length and then the first 10 bytes. A length of 4097 returns -1 because the
	/// payload limit is 4096.
	/// </summary>
	public static int EncodeSBlob(CMessage msg, ref CNetData poNetData)
	{
		SBlob pstData = (SBlob) msg;

		if(poNetData.Add(pstData.m_Len) == -1)
			return -1;
		if((int)(pstData.m_Len) > 4096)
			return -1;
		// The second argument tells Add how many bytes of m_Data to write, so m_Data must hold at
		// least m_Len bytes.
		if(poNetData.Add(pstData.m_Data, (int)(pstData.m_Len)) == -1)
			return -1;

		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the length and returns null if it exceeds 4096. Only then does it read exactly that
	/// many bytes into m_Data.
	/// </summary>
	public static CMessage DecodeSBlob(ref CNetData poNetData)
	{
		SBlob pstData = new HeaderProto.SBlob();

		if(poNetData.Del(ref pstData.m_Len) == -1)
			return null;
		// Checking the length before the payload read keeps an out-of-range length from ever
		// reaching Del as a size.
		if((int)(pstData.m_Len) > 4096)
			return null;
		if(poNetData.Del(ref pstData.m_Data, (int)(pstData.m_Len)) == -1)
			return null;

		return pstData;
	}

	/// <summary>
	/// Uses the same length-prefixed layout as SBlob, with the cap taken from MAX_BIGBLOB_LEN
	/// instead of the literal 4096.
	/// </summary>
	public static int EncodeSBigBlob(CMessage msg, ref CNetData poNetData)
	{
		SBigBlob pstData = (SBigBlob) msg;

		if(poNetData.Add(pstData.m_Len) == -1)
			return -1;
		if( (int)(pstData.m_Len) > MAX_BIGBLOB_LEN )
			return -1;
		if(poNetData.Add(pstData.m_Data, (int)(pstData.m_Len)) == -1)
			return -1;

		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the length, enforces MAX_BIGBLOB_LEN, then reads that many payload bytes. The encoder
	/// and decoder must use the same constant, or one side will reject what the other accepts.
	/// </summary>
	public static CMessage DecodeSBigBlob(ref CNetData poNetData)
	{
		SBigBlob pstData = new HeaderProto.SBigBlob();

		if(poNetData.Del(ref pstData.m_Len) == -1)
			return null;
		if((int)(pstData.m_Len) > MAX_BIGBLOB_LEN)
			return null;
		if(poNetData.Del(ref pstData.m_Data, (int)(pstData.m_Len)) == -1)
			return null;

		return pstData;
	}

	/// <summary>
	/// Writes the medium variant of the length-prefixed blob, capped by MAX_MEDIUMBLOB_LEN.
	/// </summary>
	public static int EncodeSMediumBlob(CMessage msg, ref CNetData poNetData)
	{
		SMediumBlob pstData = (SMediumBlob) msg;

		if(poNetData.Add(pstData.m_Len) == -1)
			return -1;
		if( (int)(pstData.m_Len) > MAX_MEDIUMBLOB_LEN )
			return -1;
		if(poNetData.Add(pstData.m_Data, (int)(pstData.m_Len)) == -1)
			return -1;

		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the length and returns null if it is above MAX_MEDIUMBLOB_LEN. It then fills m_Data
	/// with that many bytes.
	/// </summary>
	public static CMessage DecodeSMediumBlob(ref CNetData poNetData)
	{
		SMediumBlob pstData = new HeaderProto.SMediumBlob();

		if(poNetData.Del(ref pstData.m_Len) == -1)
			return null;
		if((int)(pstData.m_Len) > MAX_MEDIUMBLOB_LEN)
			return null;
		if(poNetData.Del(ref pstData.m_Data, (int)(pstData.m_Len)) == -1)
			return null;

		return pstData;
	}

	/// <summary>
	/// Writes a length-prefixed blob capped by MAX_BIG_MORE_BLOB_LEN. As in the other blob
	/// encoders, the length is cast to int before the comparison.
	/// </summary>
	public static int EncodeSBigMoreBlob(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SBigMoreBlob pstData = (HeaderProto.SBigMoreBlob) msg;

		if(poNetData.Add(pstData.m_Len) == -1)
			return -1;
		if( (int)(pstData.m_Len) > MAX_BIG_MORE_BLOB_LEN )
			return -1;
		if(poNetData.Add(pstData.m_Data, (int)(pstData.m_Len)) == -1)
			return -1;

		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Decodes SBigMoreBlob with the same three steps as the other blob decoders, using
	/// MAX_BIG_MORE_BLOB_LEN as the limit.
	/// </summary>
	public static CMessage DecodeSBigMoreBlob(ref CNetData poNetData)
	{
		HeaderProto.SBigMoreBlob pstData = new HeaderProto.SBigMoreBlob();

		if(poNetData.Del(ref pstData.m_Len) == -1)
			return null;
		if((int)(pstData.m_Len) > MAX_BIG_MORE_BLOB_LEN)
			return null;
		if(poNetData.Del(ref pstData.m_Data, (int)(pstData.m_Len)) == -1)
			return null;

		return pstData;
	}

	/// <summary>
	/// Writes a length-prefixed blob capped by MAX_EXEBIGBLOB_LEN.
	/// </summary>
	public static int EncodeSEXBigBlob(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SEXBigBlob pstData = (HeaderProto.SEXBigBlob) msg;

		if(poNetData.Add(pstData.m_Len) == -1)
			return -1;
		if( (int)(pstData.m_Len) > MAX_EXEBIGBLOB_LEN )
			return -1;
		if(poNetData.Add(pstData.m_Data, (int)(pstData.m_Len)) == -1)
			return -1;

		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Decodes SEXBigBlob, enforcing MAX_EXEBIGBLOB_LEN between the length read and the payload
	/// read.
	/// </summary>
	public static CMessage DecodeSEXBigBlob(ref CNetData poNetData)
	{
		HeaderProto.SEXBigBlob pstData = new HeaderProto.SEXBigBlob();

		if(poNetData.Del(ref pstData.m_Len) == -1)
			return null;
		if((int)(pstData.m_Len) > MAX_EXEBIGBLOB_LEN)
			return null;
		if(poNetData.Del(ref pstData.m_Data, (int)(pstData.m_Len)) == -1)
			return null;

		return pstData;
	}

	/// <summary>
	/// Writes an equipment record in this order: slot, template ID, m_HuanhuaTemplateId, star
	/// count. DecodeSEquipInfo must read the fields in the same order.
	/// </summary>
	public static int EncodeSEquipInfo(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SEquipInfo pstData = (HeaderProto.SEquipInfo) msg;
		if(poNetData.Add(pstData.m_Slot) == -1)
			return -1;
		if(poNetData.Add(pstData.m_TemplateId) == -1)
			return -1;
		if(poNetData.Add(pstData.m_HuanhuaTemplateId) == -1)
			return -1;
		if(poNetData.Add(pstData.m_StarCount) == -1)
			return -1;
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the four equipment fields in the encoder's order and returns null on the first
	/// failure.
	/// </summary>
	public static CMessage DecodeSEquipInfo(ref CNetData poNetData)
	{
		HeaderProto.SEquipInfo pstData = new HeaderProto.SEquipInfo();
		if(poNetData.Del(ref pstData.m_Slot) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_TemplateId) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_HuanhuaTemplateId) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_StarCount) == -1)
			return null;
		return pstData;
	}

	/// <summary>
	/// Serializes an SRoleInfo. Numeric fields go through Add, and the two text fields, the role
	/// name and m_createtime, go through AddString. The sequence of fifteen fields defines the wire
	/// layout, so a new field must be inserted at the same point here and in DecodeSRoleInfo.
	/// </summary>
	public static int EncodeSRoleInfo(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SRoleInfo pstData = (HeaderProto.SRoleInfo) msg;

		if(poNetData.Add(pstData.m_DBRoleId) == -1)
			return -1;
		if(poNetData.AddString(pstData.m_RoleName) == -1)
			return -1;
		if(poNetData.Add(pstData.m_Level) == -1)
			return -1;
		if(poNetData.Add(pstData.m_BaseJob) == -1)
			return -1;
		if(poNetData.Add(pstData.m_Job) == -1)
			return -1;
		if(poNetData.Add(pstData.m_Gender) == -1)
			return -1;
		if(poNetData.Add(pstData.m_SkinColor) == -1)
			return -1;
		if(poNetData.Add(pstData.m_HairStyle) == -1)
			return -1;
		// m_createtime goes through AddString, unlike the login and logout times that follow, so
		// it must be read back with DelString.
		if(poNetData.AddString(pstData.m_createtime) == -1)
			return -1;
		if(poNetData.Add(pstData.m_LastLoginTime) == -1)
			return -1;
		if(poNetData.Add(pstData.m_LastLogoutTime) == -1)
			return -1;
		if(poNetData.Add(pstData.m_SceneId) == -1)
			return -1;
		if(poNetData.Add(pstData.m_InstanceSceneId) == -1)
			return -1;
		if(poNetData.Add(pstData.m_LatestSceneId) == -1)
			return -1;
		if(poNetData.Add(pstData.m_LatestInstanceSceneId) == -1)
			return -1;

		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the fifteen SRoleInfo fields in the encoder's order, using DelString exactly where the
	/// encoder used AddString. Any failed read makes the whole result null.
	/// </summary>
	public static CMessage DecodeSRoleInfo(ref CNetData poNetData)
	{
		HeaderProto.SRoleInfo pstData = new HeaderProto.SRoleInfo();

		if(poNetData.Del(ref pstData.m_DBRoleId) == -1)
			return null;
		if(poNetData.DelString(ref pstData.m_RoleName) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_Level) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_BaseJob) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_Job) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_Gender) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_SkinColor) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_HairStyle) == -1)
			return null;
		if(poNetData.DelString(ref pstData.m_createtime) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_LastLoginTime) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_LastLogoutTime) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_SceneId) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_InstanceSceneId) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_LatestSceneId) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_LatestInstanceSceneId) == -1)
			return null;

		return pstData;
	}

	/// <summary>
	/// Writes scene type, scene ID, m_ResouceType, line and role count, in that order.
	/// </summary>
	public static int EncodeSSceneInfo(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SSceneInfo pstData = (HeaderProto.SSceneInfo) msg;

		if(poNetData.Add(pstData.m_Type) == -1)
			return -1;
		if(poNetData.Add(pstData.m_SceneID) == -1)
			return -1;
		if(poNetData.Add(pstData.m_ResouceType) == -1)
			return -1;
		if(poNetData.Add(pstData.m_Line) == -1)
			return -1;
		if(poNetData.Add(pstData.m_RoleCount) == -1)
			return -1;

		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the five scene fields in the encoder's order and returns null on the first failed
	/// read.
	/// </summary>
	public static CMessage DecodeSSceneInfo(ref CNetData poNetData)
	{
		HeaderProto.SSceneInfo pstData = new SSceneInfo();

		if(poNetData.Del(ref pstData.m_Type) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_SceneID) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_ResouceType) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_Line) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_RoleCount) == -1)
			return null;

		return pstData;
	}

	/// <summary>
	/// Writes the reason, then its three companion values m_ReasonData0 to m_ReasonData2 in index
	/// order.
	/// </summary>
	public static int EncodeSCreateSceneExData(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SCreateSceneExData pstData = (HeaderProto.SCreateSceneExData) msg;

		if(poNetData.Add(pstData.m_Reason) == -1)
			return -1;
		if(poNetData.Add(pstData.m_ReasonData0) == -1)
			return -1;
		if(poNetData.Add(pstData.m_ReasonData1) == -1)
			return -1;
		if(poNetData.Add(pstData.m_ReasonData2) == -1)
			return -1;

		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the reason, then the three reason data values. The order must match
	/// EncodeSCreateSceneExData.
	/// </summary>
	public static CMessage DecodeSCreateSceneExData(ref CNetData poNetData)
	{
		HeaderProto.SCreateSceneExData pstData = new HeaderProto.SCreateSceneExData();

		if(poNetData.Del(ref pstData.m_Reason) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_ReasonData0) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_ReasonData1) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_ReasonData2) == -1)
			return null;

		return pstData;
	}

	/// <summary>
	/// Writes instance ID, line ID and role count. EncodeSSceneLineInfo writes one of these records
	/// per line entry.
	/// </summary>
	public static int EncodeSInstanceLineInfo(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SInstanceLineInfo pstData = (HeaderProto.SInstanceLineInfo) msg;

		if(poNetData.Add(pstData.m_InstanceID) == -1)
			return -1;
		if(poNetData.Add(pstData.m_LineID) == -1)
			return -1;
		if(poNetData.Add(pstData.m_RoleCount) == -1)
			return -1;

		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the three fields of one instance line and returns null if any read fails.
	/// </summary>
	public static CMessage DecodeSInstanceLineInfo(ref CNetData poNetData)
	{
		HeaderProto.SInstanceLineInfo pstData = new HeaderProto.SInstanceLineInfo();

		if(poNetData.Del(ref pstData.m_InstanceID) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_LineID) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_RoleCount) == -1)
			return null;

		return pstData;
	}

	/// <summary>
	/// Writes a scene template ID, a line count, then that many SInstanceLineInfo records. For
	/// example, with m_Count = 2 the output is the template ID, 2, and two instance/line/role-count
	/// triples.
	/// </summary>
	public static int EncodeSSceneLineInfo(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SSceneLineInfo pstData = (HeaderProto.SSceneLineInfo) msg;

		if(poNetData.Add(pstData.m_SceneTemplateID) == -1)
			return -1;
		if(poNetData.Add(pstData.m_Count) == -1)
			return -1;
		// Casts m_Count to int, which must fall between 0 and 200. Any other value returns -1
		// before any line record is written.
		if((int)(pstData.m_Count)>200 || (int)(pstData.m_Count)<0)
			return -1;
		for(int i=0; i<200; ++i)
		{
			if (i>=(int)(pstData.m_Count))
				break;
			EncodeSInstanceLineInfo(pstData.m_LineInfo[i], ref poNetData);
		}

		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the template ID and count, and returns null when the count is outside 0..200. It then
	/// decodes that many line records into m_LineInfo, which must already be allocated by the
	/// constructor.
	/// </summary>
	public static CMessage DecodeSSceneLineInfo(ref CNetData poNetData)
	{
		HeaderProto.SSceneLineInfo pstData = new HeaderProto.SSceneLineInfo();

		if(poNetData.Del(ref pstData.m_SceneTemplateID) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_Count) == -1)
			return null;
		if((int)(pstData.m_Count)>200 || (int)(pstData.m_Count)<0)
			return null;
		for(int i=0; i<200; ++i)
		{
			if (i>=(int)(pstData.m_Count))
				break;
			pstData.m_LineInfo[i] = (HeaderProto.SInstanceLineInfo) HeaderProto.DecodeSInstanceLineInfo(ref poNetData);
		}

		return pstData;
	}

	/// <summary>
	/// Writes the single m_TID field of an SXGEM. EncodeSXITEM calls this once per gem.
	/// </summary>
	public static int EncodeSXGEM(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SXGEM pstData = (HeaderProto.SXGEM) msg;

		if(poNetData.Add(pstData.m_TID) == -1)
			return -1;

		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the single m_TID field and returns null if the read fails.
	/// </summary>
	public static CMessage DecodeSXGEM(ref CNetData poNetData)
	{
		SXGEM pstData = new HeaderProto.SXGEM();

		if(poNetData.Del(ref pstData.m_TID) == -1)
			return null;

		return pstData;
	}

	/// <summary>
	/// Writes the single m_SID field of an SXSAP. EncodeSXITEM uses this for both m_RD and m_RD2
	/// entries.
	/// </summary>
	public static int EncodeSXSAP(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SXSAP pstData = (HeaderProto.SXSAP) msg;

		if(poNetData.Add(pstData.m_SID) == -1)
			return -1;

		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSXSAP(ref CNetData poNetData)
	{
		SXSAP pstData = new HeaderProto.SXSAP();

		if(poNetData.Del(ref pstData.m_SID) == -1)
			return null;

		return pstData;
	}

	/// <summary>
	/// Writes m_TP, then m_VL. EncodeSXITEM calls this once per m_AV entry.
	/// </summary>
	public static int EncodeSXPROPERTY(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SXPROPERTY pstData = (HeaderProto.SXPROPERTY) msg;
		if(poNetData.Add(pstData.m_TP) == -1)
			return -1;
		if(poNetData.Add(pstData.m_VL) == -1)
			return -1;

		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSXPROPERTY(ref CNetData poNetData)
	{
		SXPROPERTY pstData = new HeaderProto.SXPROPERTY();

		if(poNetData.Del(ref pstData.m_TP) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_VL) == -1)
			return null;

		return pstData;
	}

	/// <summary>
	/// Serializes an SXITEM as nine scalar fields followed by four count-prefixed lists: gems
	/// (0..3), m_RD (0..8), m_RD2 (0..8) and m_AV (0..3). Each list's entries sit between its own
	/// count and the next count. For example, counts of 2, 0, 1 and 3 write: 2, two gem IDs, 0, 1,
	/// one SID, 3, and three TP/VL pairs.
	/// </summary>
	public static int EncodeSXITEM(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SXITEM pstData = (HeaderProto.SXITEM) msg;

		if(poNetData.Add(pstData.m_UID) == -1)
			return -1;
		if(poNetData.Add(pstData.m_TID) == -1)
			return -1;
		if(poNetData.Add(pstData.m_UP) == -1)
			return -1;
		if(poNetData.Add(pstData.m_CT) == -1)
			return -1;
		if(poNetData.Add(pstData.m_EXP) == -1)
			return -1;
		if(poNetData.Add(pstData.m_LK) == -1)
			return -1;
		if(poNetData.Add(pstData.m_TRANTID) == -1)
			return -1;
		if(poNetData.Add(pstData.m_IT) == -1)
			return -1;
		if(poNetData.Add(pstData.m_CD) == -1)
			return -1;
		if(poNetData.Add(pstData.m_GEMCount) == -1)
			return -1;
		// If any count is outside its range, the whole encode returns -1 and the remaining lists
		// are not written.
		if(pstData.m_GEMCount>3 || pstData.m_GEMCount<0)
			return -1;
		// The fixed bound of 3 equals the gem cap, and the break on m_GEMCount makes the loop run
		// once per gem.
		for(int i=0; i<3; ++i)
		{
			if (i>=pstData.m_GEMCount)
				break;
			EncodeSXGEM(pstData.m_GEM[i], ref poNetData);
		}
		// Writes the first SXSAP list: its count, the 0..8 check, then one SXSAP per entry.
		if(poNetData.Add(pstData.m_RDCount) == -1)
			return -1;
		if(pstData.m_RDCount>8 || pstData.m_RDCount<0)
			return -1;
		for(int i=0; i<8; ++i)
		{
			if (i>=pstData.m_RDCount)
				break;
			EncodeSXSAP(pstData.m_RD[i], ref poNetData);
		}
		// Writes the second SXSAP list, with the same 0..8 limit, after the first list's entries.
		// The decoder relies only on this position to tell the two lists apart.
		if(poNetData.Add(pstData.m_RDCount2) == -1)
			return -1;
		if(pstData.m_RDCount2>8 || pstData.m_RDCount2<0)
			return -1;
		for(int i=0; i<8; ++i)
		{
			if (i>=pstData.m_RDCount2)
				break;
			EncodeSXSAP(pstData.m_RD2[i], ref poNetData);
		}
		// Writes the property list, up to 3 SXPROPERTY entries, which ends the item record.
		if(poNetData.Add(pstData.m_AVCount) == -1)
			return -1;
		if(pstData.m_AVCount>3 || pstData.m_AVCount<0)
			return -1;
		for(int i=0; i<3; ++i)
		{
			if (i>=pstData.m_AVCount)
				break;
			EncodeSXPROPERTY(pstData.m_AV[i], ref poNetData);
		}

		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reverses EncodeSXITEM. It reads the nine scalars, then for each list reads the count, checks
	/// it against the same cap and decodes that many elements before moving to the next count. It
	/// returns null on a failed scalar or count read, or on an out-of-range count.
	/// </summary>
	public static CMessage DecodeSXITEM(ref CNetData poNetData)
	{
		HeaderProto.SXITEM pstData = new HeaderProto.SXITEM();

		if(poNetData.Del(ref pstData.m_UID) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_TID) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_UP) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_CT) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_EXP) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_LK) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_TRANTID) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_IT) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_CD) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_GEMCount) == -1)
			return null;
		if(pstData.m_GEMCount>3 || pstData.m_GEMCount<0)
			return null;
		for(int i=0; i<3; ++i)
		{
			if (i>=pstData.m_GEMCount)
				break;
			// Stores elements in the existing m_GEM array, overwriting only indices below
			// m_GEMCount.
			pstData.m_GEM[i] = (HeaderProto.SXGEM) HeaderProto.DecodeSXGEM(ref poNetData);
		}
		if(poNetData.Del(ref pstData.m_RDCount) == -1)
			return null;
		if(pstData.m_RDCount>8 || pstData.m_RDCount<0)
			return null;
		for(int i=0; i<8; ++i)
		{
			if (i>=pstData.m_RDCount)
				break;
			pstData.m_RD[i] = (HeaderProto.SXSAP) HeaderProto.DecodeSXSAP(ref poNetData);
		}
		if(poNetData.Del(ref pstData.m_RDCount2) == -1)
			return null;
		if(pstData.m_RDCount2>8 || pstData.m_RDCount2<0)
			return null;
		for(int i=0; i<8; ++i)
		{
			if (i>=pstData.m_RDCount2)
				break;
			pstData.m_RD2[i] = (HeaderProto.SXSAP) HeaderProto.DecodeSXSAP(ref poNetData);
		}
		if(poNetData.Del(ref pstData.m_AVCount) == -1)
			return null;
		if(pstData.m_AVCount>3 || pstData.m_AVCount<0)
			return null;
		for(int i=0; i<3; ++i)
		{
			if (i>=pstData.m_AVCount)
				break;
			pstData.m_AV[i] = (HeaderProto.SXPROPERTY) HeaderProto.DecodeSXPROPERTY(ref poNetData);
		}

		return pstData;
	}

	/// <summary>
	/// Writes an item count limited to 0..600, then each SXITEM in order.
	/// </summary>
	public static int EncodeSXITEMS(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SXITEMS pstData = (HeaderProto.SXITEMS) msg;

		if(poNetData.Add(pstData.m_ItemCount) == -1)
			return -1;
		if(pstData.m_ItemCount>600 || pstData.m_ItemCount<0)
			return -1;
		for(int i=0; i<600; ++i)
		{
			if (i>=pstData.m_ItemCount)
				break;
			EncodeSXITEM(pstData.m_Items[i], ref poNetData);
		}

		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the count and returns null when it is outside 0..600. It then decodes that many SXITEM
	/// records into m_Items.
	/// </summary>
	public static CMessage DecodeSXITEMS(ref CNetData poNetData)
	{
		HeaderProto.SXITEMS pstData = new HeaderProto.SXITEMS();

		if(poNetData.Del(ref pstData.m_ItemCount) == -1)
			return null;
		if(pstData.m_ItemCount>600 || pstData.m_ItemCount<0)
			return null;
		for(int i=0; i<600; ++i)
		{
			if (i>=pstData.m_ItemCount)
				break;
			pstData.m_Items[i] = (HeaderProto.SXITEM) HeaderProto.DecodeSXITEM(ref poNetData);
		}

		return pstData;
	}

	/// <summary>
	/// Has the same shape as EncodeSXITEMS, but for PET_SXITEMS with a limit of 6 items.
	/// </summary>
	public static int EncodePET_SXITEMS(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.PET_SXITEMS pstData = (HeaderProto.PET_SXITEMS) msg;

		if(poNetData.Add(pstData.m_ItemCount) == -1)
			return -1;
		if(pstData.m_ItemCount>6 || pstData.m_ItemCount<0)
			return -1;
		for(int i=0; i<6; ++i)
		{
			if (i>=pstData.m_ItemCount)
				break;
			EncodeSXITEM(pstData.m_Items[i], ref poNetData);
		}

		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Decodes the pet item list: a count from 0 to 6, then that many SXITEM records.
	/// </summary>
	public static CMessage DecodePET_SXITEMS(ref CNetData poNetData)
	{
		HeaderProto.PET_SXITEMS pstData = new HeaderProto.PET_SXITEMS();

		if(poNetData.Del(ref pstData.m_ItemCount) == -1)
			return null;
		if(pstData.m_ItemCount>6 || pstData.m_ItemCount<0)
			return null;
		for(int i=0; i<6; ++i)
		{
			if (i>=pstData.m_ItemCount)
				break;
			pstData.m_Items[i] = (HeaderProto.SXITEM) HeaderProto.DecodeSXITEM(ref poNetData);
		}

		return pstData;
	}

	/// <summary>
	/// Writes six pet sub-properties in a fixed order: m_Hit, m_Dodge, m_Cri, m_Flex, m_CriDmg,
	/// m_CriDmgDef.
	/// </summary>
	public static int EncodeEPetSubProperty(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.EPetSubProperty pstData = (HeaderProto.EPetSubProperty) msg;

		if(poNetData.Add(pstData.m_Hit) == -1)
			return -1;
		if(poNetData.Add(pstData.m_Dodge) == -1)
			return -1;
		if(poNetData.Add(pstData.m_Cri) == -1)
			return -1;
		if(poNetData.Add(pstData.m_Flex) == -1)
			return -1;
		if(poNetData.Add(pstData.m_CriDmg) == -1)
			return -1;
		if(poNetData.Add(pstData.m_CriDmgDef) == -1)
			return -1;

		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the six fields in the encoder's order and returns null on the first failure.
	/// </summary>
	public static CMessage DecodeEPetSubProperty(ref CNetData poNetData)
	{
		HeaderProto.EPetSubProperty pstData = new HeaderProto.EPetSubProperty();

		if(poNetData.Del(ref pstData.m_Hit) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_Dodge) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_Cri) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_Flex) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_CriDmg) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_CriDmgDef) == -1)
			return null;

		return pstData;
	}

	/// <summary>
	/// Writes potential and food-use count, then two complete EPetSubProperty blocks: m_AcceptProp
	/// first, m_TrainRet second.
	/// </summary>
	public static int EncodePET_TRAIN(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.PET_TRAIN pstData = (HeaderProto.PET_TRAIN) msg;
		if(poNetData.Add(pstData.m_Potential) == -1)
			return -1;
		if(poNetData.Add(pstData.m_UseFoodNum) == -1)
			return -1;
		// The two blocks share one layout, so only their order tells the decoder which is which.
		// Swapping these lines without also swapping the decoder's would exchange the values.
		HeaderProto.EncodeEPetSubProperty(pstData.m_AcceptProp, ref poNetData);
		HeaderProto.EncodeEPetSubProperty(pstData.m_TrainRet, ref poNetData);

		return poNetData.GetDataLen();
	}

	public static CMessage DecodePET_TRAIN(ref CNetData poNetData)
	{
		HeaderProto.PET_TRAIN pstData = new HeaderProto.PET_TRAIN();
		if(poNetData.Del(ref pstData.m_Potential) == -1)
			return null;
		if(poNetData.Del(ref pstData.m_UseFoodNum) == -1)
			return null;
		// Fills m_AcceptProp, then m_TrainRet, from two consecutive sub-property blocks, matching
		// the encoder's order.
		pstData.m_AcceptProp = (EPetSubProperty)HeaderProto.DecodeEPetSubProperty(ref poNetData);
		pstData.m_TrainRet = (EPetSubProperty)HeaderProto.DecodeEPetSubProperty(ref poNetData);

		return pstData;
	}

	/// <summary>
	/// Writes the role item list: a count from 0 to 39, then that many SXITEM records.
	/// </summary>
	public static int EncodeROLE_SXITEMS(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.ROLE_SXITEMS pstData = (HeaderProto.ROLE_SXITEMS) msg;

		if(poNetData.Add(pstData.m_ItemCount) == -1)
			return -1;
		if(pstData.m_ItemCount>39 || pstData.m_ItemCount<0)
			return -1;
		for(int i=0; i<39; ++i)
		{
			if (i>=pstData.m_ItemCount)
				break;
			EncodeSXITEM(pstData.m_Items[i], ref poNetData);
		}

		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the role item count and returns null for values outside 0..39. It then decodes each
	/// SXITEM into m_Items.
	/// </summary>
	public static CMessage DecodeROLE_SXITEMS(ref CNetData poNetData)
	{
		HeaderProto.ROLE_SXITEMS pstData = new HeaderProto.ROLE_SXITEMS();

		if(poNetData.Del(ref pstData.m_ItemCount) == -1)
			return null;
		if(pstData.m_ItemCount>39 || pstData.m_ItemCount<0)
			return null;
		for(int i=0; i<39; ++i)
		{
			if (i>=pstData.m_ItemCount)
				break;
			pstData.m_Items[i] = (HeaderProto.SXITEM) HeaderProto.DecodeSXITEM(ref poNetData);
		}

		return pstData;
	}

	/// <summary>
	/// Writes the single m_ID field of an SXPSKILL.
	/// </summary>
	public static int EncodeSXPSKILL(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SXPSKILL pstData = (HeaderProto.SXPSKILL) msg;

		if(poNetData.Add(pstData.m_ID) == -1)
			return -1;

		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads m_ID and returns null if the read fails.
	/// </summary>
	public static CMessage DecodeSXPSKILL(ref CNetData poNetData)
	{
		HeaderProto.SXPSKILL pstData = new HeaderProto.SXPSKILL();

		if(poNetData.Del(ref pstData.m_ID) == -1)
			return null;

		return pstData;
	}

}
