public partial class CliProto
{
	/// <summary>
	/// Writes the login request in wire order: the type string, the token length, that many token
	/// entries, then server group, resource level and extra data. Every Add and AddString is
	/// checked, and the first one that returns -1 ends encoding with -1. On success the result is
	/// whatever GetDataLen reports after the last write. DecodeLGPKG_LOGIN_REQ reads the same
	/// fields in the same order, so any change here must be made there as well.
	/// </summary>
	public static int EncodeLGPKG_LOGIN_REQ(CMessage msg, ref CNetData poNetData)
	{
		CliProto.LGPKG_LOGIN_REQ data = (CliProto.LGPKG_LOGIN_REQ)msg;
		if(poNetData.AddString(data.m_Type) == -1)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_TokenLen) == -1)
		{
		   return -1;
		}
		// Only the first m_TokenLen entries of m_Token are written. A length of 255 passes this
		// bound; 256 makes the method return -1.
		if((int)(data.m_TokenLen) > 255)
		{
		   return -1;
		}
		// The cast length is the element count passed to Add, so the stored length and the number
		// of token entries written always agree.
		if(poNetData.Add(data.m_Token, (int)(data.m_TokenLen)) == -1)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_ServerGroup) == -1)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_ResourceLevel) == -1)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_ExData) == -1)
		{
		   return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Fills a new message by reading fields in the order EncodeLGPKG_LOGIN_REQ wrote them. The
	/// first read that returns -1 makes the method return null instead of a partly filled object.
	/// </summary>
	public static CMessage DecodeLGPKG_LOGIN_REQ(ref CNetData poNetData)
	{
		LGPKG_LOGIN_REQ data = new LGPKG_LOGIN_REQ();

		if(poNetData.DelString(ref data.m_Type) == -1)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_TokenLen) == -1)
		{
		   return null;
		}
		// The length comes from the stream, so it is bounded before it is used as the count for
		// the token read below.
		if((int)(data.m_TokenLen) > 255)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_Token, (int)(data.m_TokenLen)) == -1)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_ServerGroup) == -1)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_ResourceLevel) == -1)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_ExData) == -1)
		{
		   return null;
		}
		return data;
	}


	/// <summary>
	/// Encodes a sub-request code followed by a length-prefixed info block. The length goes out
	/// first and then sets how many m_Info entries follow. On any failed write the result is -1;
	/// otherwise it is the GetDataLen value.
	/// </summary>
	public static int EncodeLGPKG_ACT_REQ(CMessage msg, ref CNetData poNetData)
	{
		CliProto.LGPKG_ACT_REQ data = (CliProto.LGPKG_ACT_REQ)msg;
		if(poNetData.Add(data.m_SubReq) == -1)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_InfoLen) == -1)
		{
		   return -1;
		}
		// Same 255 bound as the decoder uses, so anything this method encodes can also be decoded.
		if(data.m_InfoLen > 255)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_Info, (int)(data.m_InfoLen)) == -1)
		{
		   return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Mirror of EncodeLGPKG_ACT_REQ. It returns null on a failed read or on an info length above
	/// 255.
	/// </summary>
	public static CMessage DecodeLGPKG_ACT_REQ(ref CNetData poNetData)
	{
		LGPKG_ACT_REQ data = new LGPKG_ACT_REQ();

		if(poNetData.Del(ref data.m_SubReq) == -1)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_InfoLen) == -1)
		{
		   return null;
		}
		if(data.m_InfoLen > 255)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_Info, (int)(data.m_InfoLen)) == -1)
		{
		   return null;
		}
		return data;
	}


	/// <summary>
	/// A CDN entry is a single string. This is the element encoder that EncodeSBundleInfoList calls
	/// once per entry.
	/// </summary>
	public static int EncodeSCDNInfo(CMessage msg, ref CNetData poNetData)
	{
		CliProto.SCDNInfo data = (CliProto.SCDNInfo)msg;
		if(poNetData.AddString(data.m_Path) == -1)
		{
		   return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSCDNInfo(ref CNetData poNetData)
	{
		SCDNInfo data = new SCDNInfo();

		if(poNetData.DelString(ref data.m_Path) == -1)
		{
		   return null;
		}
		return data;
	}


	/// <summary>
	/// Writes the bundle path, then a CDN count, then that many SCDNInfo entries, each encoded by
	/// EncodeSCDNInfo.
	/// </summary>
	public static int EncodeSBundleInfoList(CMessage msg, ref CNetData poNetData)
	{
		CliProto.SBundleInfoList data = (CliProto.SBundleInfoList)msg;
		if(poNetData.AddString(data.m_Path) == -1)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_CDNCount) == -1)
		{
		   return -1;
		}
		// The count must lie in 0..8. Anything outside that range stops encoding with -1 before
		// any entry is written.
		if(data.m_CDNCount > 8 || data.m_CDNCount < 0)
		{
		   return -1;
		}
		// The loop runs at most 8 times and stops at the count. With m_CDNCount = 3, entries 0, 1
		// and 2 are written and the rest of m_CDN is left out.
		for(int i=0; i<8; ++i)
		{
			if(i>=data.m_CDNCount)break;

			EncodeSCDNInfo(data.m_CDN[i], ref poNetData);
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the path and the count, then decodes exactly m_CDNCount entries into m_CDN by index,
	/// using the same 0..8 bound as the encoder.
	/// </summary>
	public static CMessage DecodeSBundleInfoList(ref CNetData poNetData)
	{
		SBundleInfoList data = new SBundleInfoList();

		if(poNetData.DelString(ref data.m_Path) == -1)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_CDNCount) == -1)
		{
		   return null;
		}
		if(data.m_CDNCount > 8 || data.m_CDNCount < 0)
		{
		   return null;
		}
		// Slots at or beyond the count are not assigned here, so they keep whatever the new
		// SBundleInfoList holds for them.
		for(int i=0; i<8; ++i)
		{
			if(i>=data.m_CDNCount)break;

			data.m_CDN[i] = (CliProto.SCDNInfo)DecodeSCDNInfo(ref poNetData);
		}
		return data;
	}


	/// <summary>
	/// Encodes a successful login: the username and digit ID strings, a session ID of 8 entries, a
	/// signature of LG_SIG_LEN entries, and a length-prefixed info block. After these come the gate
	/// server info, through HeaderProto, and the bundle list. The decoder expects the nested parts
	/// in exactly this order.
	/// </summary>
	public static int EncodeLGDT_LOGIN_SUCCESS(CMessage msg, ref CNetData poNetData)
	{
		CliProto.LGDT_LOGIN_SUCCESS data = (CliProto.LGDT_LOGIN_SUCCESS)msg;
		if(poNetData.AddString(data.m_Username) == -1)
		{
		   return -1;
		}
		if(poNetData.AddString(data.m_DigitID) == -1)
		{
		   return -1;
		}
		// The session ID and signature are written with fixed counts and carry no length prefix,
		// so both sides rely on the same constants.
		if(poNetData.Add(data.m_SessionID, 8) == -1)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_Sig, LG_SIG_LEN) == -1)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_InfoLen) == -1)
		{
		   return -1;
		}
		if(data.m_InfoLen > 255)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_Info, (int)(data.m_InfoLen)) == -1)
		{
		   return -1;
		}

		// The nested structures are written last, after all the scalar and array fields, and in
		// this order: gate info first, then bundle info.
		HeaderProto.EncodeSServerInfo(data.m_GateInfo, ref poNetData);
		EncodeSBundleInfoList(data.m_BundleInfo, ref poNetData);

		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Decodes the fields in the order EncodeLGDT_LOGIN_SUCCESS wrote them. The gate info and
	/// bundle list are read last, through their own decoders, and their results are cast and stored
	/// directly.
	/// </summary>
	public static CMessage DecodeLGDT_LOGIN_SUCCESS(ref CNetData poNetData)
	{
		LGDT_LOGIN_SUCCESS data = new LGDT_LOGIN_SUCCESS();

		if(poNetData.DelString(ref data.m_Username) == -1)
		{
		   return null;
		}
		if(poNetData.DelString(ref data.m_DigitID) == -1)
		{
		   return null;
		}
		// This must use the same 8 and LG_SIG_LEN counts as the encoder; otherwise every field
		// after this point is read from the wrong position.
		if(poNetData.Del(ref data.m_SessionID, 8) == -1)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_Sig, LG_SIG_LEN) == -1)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_InfoLen) == -1)
		{
		   return null;
		}
		if(data.m_InfoLen > 255)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_Info, (int)(data.m_InfoLen)) == -1)
		{
		   return null;
		}

		data.m_GateInfo = (HeaderProto.SServerInfo)HeaderProto.DecodeSServerInfo(ref poNetData);
		data.m_BundleInfo = (CliProto.SBundleInfoList)DecodeSBundleInfoList(ref poNetData);

		return data;
	}


	/// <summary>
	/// A login failure carries an error code, a sub error code and a maintenance text. The first
	/// failed write makes the method return -1.
	/// </summary>
	public static int EncodeLGDT_LOGIN_FAIL(CMessage msg, ref CNetData poNetData)
	{
		CliProto.LGDT_LOGIN_FAIL data = (CliProto.LGDT_LOGIN_FAIL)msg;
		if(poNetData.Add(data.m_ErrCode) == -1)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_SubErrCode) == -1)
		{
		   return -1;
		}
		if(poNetData.AddString(data.m_MaintainInfo) == -1)
		{
		   return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the two codes and then the maintenance string, in encoder order. It returns null if
	/// any read fails.
	/// </summary>
	public static CMessage DecodeLGDT_LOGIN_FAIL(ref CNetData poNetData)
	{
		LGDT_LOGIN_FAIL data = new LGDT_LOGIN_FAIL();

		if(poNetData.Del(ref data.m_ErrCode) == -1)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_SubErrCode) == -1)
		{
		   return null;
		}
		if(poNetData.DelString(ref data.m_MaintainInfo) == -1)
		{
		   return null;
		}
		return data;
	}


	/// <summary>
	/// An intermediate login step carries a sub-ack code and up to 255 info entries behind a length
	/// prefix. The layout is the same as LGPKG_ACT_REQ.
	/// </summary>
	public static int EncodeLGDT_LOGIN_INTERMEDIATE(CMessage msg, ref CNetData poNetData)
	{
		CliProto.LGDT_LOGIN_INTERMEDIATE data = (CliProto.LGDT_LOGIN_INTERMEDIATE)msg;
		if(poNetData.Add(data.m_SubAck) == -1)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_InfoLen) == -1)
		{
		   return -1;
		}
		if(data.m_InfoLen > 255)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_Info, (int)(data.m_InfoLen)) == -1)
		{
		   return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Mirror of EncodeLGDT_LOGIN_INTERMEDIATE. It rejects an info length above 255 with null
	/// before reading the entries.
	/// </summary>
	public static CMessage DecodeLGDT_LOGIN_INTERMEDIATE(ref CNetData poNetData)
	{
		LGDT_LOGIN_INTERMEDIATE data = new LGDT_LOGIN_INTERMEDIATE();

		if(poNetData.Del(ref data.m_SubAck) == -1)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_InfoLen) == -1)
		{
		   return null;
		}
		if(data.m_InfoLen > 255)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_Info, (int)(data.m_InfoLen)) == -1)
		{
		   return null;
		}
		return data;
	}


	/// <summary>
	/// Encodes one member of the reply union, chosen by iSelect: 0 for success, 1 for failure, 2
	/// for intermediate. The selector itself is not written here; the caller must write it first so
	/// the decoder knows which member follows. Any other selector returns -1 and writes nothing.
	/// </summary>
	public static int EncodeUnLGDT_ACT_REPLY(CMessage msg, int iSelect, ref CNetData poNetData)
	{
		CliProto.LGDT_ACT_REPLY data = (CliProto.LGDT_ACT_REPLY)msg;
		switch(iSelect)
		{
		case 0:
			return EncodeLGDT_LOGIN_SUCCESS(data.m_Succ, ref poNetData);
		case 1:
			return EncodeLGDT_LOGIN_FAIL(data.m_Fail, ref poNetData);
		case 2:
			return EncodeLGDT_LOGIN_INTERMEDIATE(data.m_Inter, ref poNetData);
		default:
			return -1;
		}
	}

	/// <summary>
	/// Decodes into the reply object passed in, not into a new one. Only the member named by
	/// iSelect is assigned. For a selector outside 0..2 nothing is read and every member is left as
	/// it was.
	/// </summary>
	public static void DecodeUnLGDT_ACT_REPLY(CMessage msg, int iSelect, ref CNetData poNetData)
	{
		CliProto.LGDT_ACT_REPLY data = (CliProto.LGDT_ACT_REPLY)msg;
		switch(iSelect)
		{
		case 0:
			data.m_Succ = (CliProto.LGDT_LOGIN_SUCCESS)DecodeLGDT_LOGIN_SUCCESS(ref poNetData);
			break;
		case 1:
			data.m_Fail = (CliProto.LGDT_LOGIN_FAIL)DecodeLGDT_LOGIN_FAIL(ref poNetData);
			break;
		case 2:
			data.m_Inter = (CliProto.LGDT_LOGIN_INTERMEDIATE)DecodeLGDT_LOGIN_INTERMEDIATE(ref poNetData);
			break;
		}
	}


	/// <summary>
	/// Writes m_AckType first and then the reply member it selects. The same value serves as the
	/// union tag, so an AckType of 1 puts a LGDT_LOGIN_FAIL on the wire right after it.
	/// </summary>
	public static int EncodeLGPKG_LOGIN_ACK(CMessage msg, ref CNetData poNetData)
	{
		CliProto.LGPKG_LOGIN_ACK data = (CliProto.LGPKG_LOGIN_ACK)msg;
		if(poNetData.Add(data.m_AckType) == -1)
		{
		   return -1;
		}
		EncodeUnLGDT_ACT_REPLY(data.m_Reply, data.m_AckType, ref poNetData);

		// The result is GetDataLen whatever the union encoder returned, so an AckType outside 0..2
		// still gives a length here.
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the tag, then fills the matching member of data.m_Reply through
	/// DecodeUnLGDT_ACT_REPLY. Only a failure to read the tag makes this return null.
	/// </summary>
	public static CMessage DecodeLGPKG_LOGIN_ACK(ref CNetData poNetData)
	{
		LGPKG_LOGIN_ACK data = new LGPKG_LOGIN_ACK();

		if(poNetData.Del(ref data.m_AckType) == -1)
		{
		   return null;
		}
		DecodeUnLGDT_ACT_REPLY(data.m_Reply, data.m_AckType, ref poNetData);

		return data;
	}


	/// <summary>
	/// A single error code. On success the result is the GetDataLen value.
	/// </summary>
	public static int EncodeGC_ERROR(CMessage msg, ref CNetData poNetData)
	{
		CliProto.GC_ERROR data = (CliProto.GC_ERROR)msg;
		if(poNetData.Add(data.m_ErrCode) == -1)
		{
		   return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeGC_ERROR(ref CNetData poNetData)
	{
		GC_ERROR data = new GC_ERROR();

		if(poNetData.Del(ref data.m_ErrCode) == -1)
		{
		   return null;
		}
		return data;
	}


	/// <summary>
	/// Despite the field name, the error code here is written as a string with AddString.
	/// </summary>
	public static int EncodeGC_ERRORSTRING(CMessage msg, ref CNetData poNetData)
	{
		CliProto.GC_ERRORSTRING data = (CliProto.GC_ERRORSTRING)msg;
		if(poNetData.AddString(data.m_ErrCode) == -1)
		{
		   return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeGC_ERRORSTRING(ref CNetData poNetData)
	{
		GC_ERRORSTRING data = new GC_ERRORSTRING();

		if(poNetData.DelString(ref data.m_ErrCode) == -1)
		{
		   return null;
		}
		return data;
	}


	/// <summary>
	/// A heartbeat has no payload. Nothing is written, and the result is the buffer length as it
	/// already stood.
	/// </summary>
	public static int EncodeCG_HEART_BEAT(CMessage msg, ref CNetData poNetData)
	{
		CliProto.CG_HEART_BEAT data = (CliProto.CG_HEART_BEAT)msg;
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// With no payload, no bytes are consumed. The method always returns a new empty message.
	/// </summary>
	public static CMessage DecodeCG_HEART_BEAT(ref CNetData poNetData)
	{
		CG_HEART_BEAT data = new CG_HEART_BEAT();

		return data;
	}


	/// <summary>
	/// Empty payload, like CG_HEART_BEAT: nothing is written, and the existing data length is
	/// returned.
	/// </summary>
	public static int EncodeGC_HEART_BEAT_ACK(CMessage msg, ref CNetData poNetData)
	{
		CliProto.GC_HEART_BEAT_ACK data = (CliProto.GC_HEART_BEAT_ACK)msg;
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Consumes nothing and always returns a new empty acknowledgement.
	/// </summary>
	public static CMessage DecodeGC_HEART_BEAT_ACK(ref CNetData poNetData)
	{
		GC_HEART_BEAT_ACK data = new GC_HEART_BEAT_ACK();

		return data;
	}


	/// <summary>
	/// Another payload-free message. Only the buffer length is returned.
	/// </summary>
	public static int EncodeGC_HEART_BEAT(CMessage msg, ref CNetData poNetData)
	{
		CliProto.GC_HEART_BEAT data = (CliProto.GC_HEART_BEAT)msg;
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Always succeeds and reads nothing from poNetData.
	/// </summary>
	public static CMessage DecodeGC_HEART_BEAT(ref CNetData poNetData)
	{
		GC_HEART_BEAT data = new GC_HEART_BEAT();

		return data;
	}
	
	
	/// <summary>
	/// A single public text string, written with AddString.
	/// </summary>
	public static int EncodeGC_PUBLIC_STRING(CMessage msg, ref CNetData poNetData)
	{
		CliProto.GC_PUBLIC_STRING data = (CliProto.GC_PUBLIC_STRING)msg;
		if(poNetData.AddString(data.m_Info) == -1)
		{
		   return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeGC_PUBLIC_STRING(ref CNetData poNetData)
	{
		GC_PUBLIC_STRING data = new GC_PUBLIC_STRING();

		if(poNetData.DelString(ref data.m_Info) == -1)
		{
		   return null;
		}
		return data;
	}


	/// <summary>
	/// Encodes the client login: platform ID string, a login data length with that many entries, a
	/// protocol version string, then main, sub, build and resource version numbers and extra data.
	/// The decoder reads them in exactly this sequence.
	/// </summary>
	public static int EncodeCG_LOGIN(CMessage msg, ref CNetData poNetData)
	{
		CliProto.CG_LOGIN data = (CliProto.CG_LOGIN)msg;
		if(poNetData.AddString(data.m_PTID) == -1)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_LoginDataLen) == -1)
		{
		   return -1;
		}
		// Here the bound is LG_USERNAME_LEN rather than 255, and the decoder applies the same
		// constant.
		if(data.m_LoginDataLen > LG_USERNAME_LEN)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_LoginData, (int)(data.m_LoginDataLen)) == -1)
		{
		   return -1;
		}
		if(poNetData.AddString(data.m_ProtoVersion) == -1)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_MainVersion) == -1)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_SubVersion) == -1)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_BuildVersion) == -1)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_ResourceVersion) == -1)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_ExData) == -1)
		{
		   return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Mirror of EncodeCG_LOGIN. It returns null on any failed read or on a login data length above
	/// LG_USERNAME_LEN.
	/// </summary>
	public static CMessage DecodeCG_LOGIN(ref CNetData poNetData)
	{
		CG_LOGIN data = new CG_LOGIN();

		if(poNetData.DelString(ref data.m_PTID) == -1)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_LoginDataLen) == -1)
		{
		   return null;
		}
		if(data.m_LoginDataLen > LG_USERNAME_LEN)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_LoginData, (int)(data.m_LoginDataLen)) == -1)
		{
		   return null;
		}
		if(poNetData.DelString(ref data.m_ProtoVersion) == -1)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_MainVersion) == -1)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_SubVersion) == -1)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_BuildVersion) == -1)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_ResourceVersion) == -1)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_ExData) == -1)
		{
		   return null;
		}
		return data;
	}


	/// <summary>
	/// Encodes the server's login answer: an error code, an error message, an encryption type, and
	/// a dynamic code limited to MAX_DYNCODE_LEN entries by m_Len. Two queue tokens follow at the
	/// end.
	/// </summary>
	public static int EncodeGC_LOGIN(CMessage msg, ref CNetData poNetData)
	{
		CliProto.GC_LOGIN data = (CliProto.GC_LOGIN)msg;
		if(poNetData.Add(data.m_ErrCode) == -1)
		{
		   return -1;
		}
		if(poNetData.AddString(data.m_ErrMsg) == -1)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_EncryptType) == -1)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_Len) == -1)
		{
		   return -1;
		}
		// The dynamic code length is checked against MAX_DYNCODE_LEN before it is used as the
		// write count, matching the check in DecodeGC_LOGIN.
		if(data.m_Len > MAX_DYNCODE_LEN)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_DynCode, (int)(data.m_Len)) == -1)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_QueueToken) == -1)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_LastEnterQueueToken) == -1)
		{
		   return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the fields in encoder order. The dynamic code length read from the stream is bounded
	/// before it drives the array read.
	/// </summary>
	public static CMessage DecodeGC_LOGIN(ref CNetData poNetData)
	{
		GC_LOGIN data = new GC_LOGIN();

		if(poNetData.Del(ref data.m_ErrCode) == -1)
		{
		   return null;
		}
		if(poNetData.DelString(ref data.m_ErrMsg) == -1)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_EncryptType) == -1)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_Len) == -1)
		{
		   return null;
		}
		if(data.m_Len > MAX_DYNCODE_LEN)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_DynCode, (int)(data.m_Len)) == -1)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_QueueToken) == -1)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_LastEnterQueueToken) == -1)
		{
		   return null;
		}
		return data;
	}

	/// <summary>
	/// A logout request carries only its type value.
	/// </summary>
	public static int EncodeCG_LOGOUT(CMessage msg, ref CNetData poNetData)
	{
		CliProto.CG_LOGOUT data = (CliProto.CG_LOGOUT)msg;
		if(poNetData.Add(data.m_Type) == -1)
		{
		   return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCG_LOGOUT(ref CNetData poNetData)
	{
		CG_LOGOUT data = new CG_LOGOUT();

		if(poNetData.Del(ref data.m_Type) == -1)
		{
		   return null;
		}
		return data;
	}


	/// <summary>
	/// The reply writes the error code first and then the type, and the decoder reads them back in
	/// that order.
	/// </summary>
	public static int EncodeGC_LOGOUT(CMessage msg, ref CNetData poNetData)
	{
		CliProto.GC_LOGOUT data = (CliProto.GC_LOGOUT)msg;
		if(poNetData.Add(data.m_ErrCode) == -1)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_Type) == -1)
		{
		   return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeGC_LOGOUT(ref CNetData poNetData)
	{
		GC_LOGOUT data = new GC_LOGOUT();

		if(poNetData.Del(ref data.m_ErrCode) == -1)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_Type) == -1)
		{
		   return null;
		}
		return data;
	}

	/// <summary>
	/// Writes the last passed queue token followed by a priority value.
	/// </summary>
	public static int EncodeGC_QUEUE_INFO(CMessage msg, ref CNetData poNetData)
	{
		CliProto.GC_QUEUE_INFO data = (CliProto.GC_QUEUE_INFO)msg;
		if(poNetData.Add(data.m_LastPassToken) == -1)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_Priority) == -1)
		{
		   return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeGC_QUEUE_INFO(ref CNetData poNetData)
	{
		GC_QUEUE_INFO data = new GC_QUEUE_INFO();

		if(poNetData.Del(ref data.m_LastPassToken) == -1)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_Priority) == -1)
		{
		   return null;
		}
		return data;
	}


	/// <summary>
	/// Writes the role count and the last selected role before the roles themselves, then up to 4
	/// role entries through HeaderProto.
	/// </summary>
	public static int EncodeGC_ROLELIST(CMessage msg, ref CNetData poNetData)
	{
		CliProto.GC_ROLELIST data = (CliProto.GC_ROLELIST)msg;
		if(poNetData.Add(data.m_Count) == -1)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_LastSelect) == -1)
		{
		   return -1;
		}
		// Only counts from 0 to 4 are accepted. With m_Count = 2, entries 0 and 1 of
		// m_RoleInfoList are encoded.
		if(data.m_Count > 4 || data.m_Count < 0)
		{
		   return -1;
		}
		for(int i=0; i<4; ++i)
		{
			if(i>=data.m_Count)break;

			HeaderProto.EncodeSRoleInfoWithEquip(data.m_RoleInfoList[i], ref poNetData);
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the count and last selection, checks the 0..4 bound, then decodes m_Count role entries
	/// by index.
	/// </summary>
	public static CMessage DecodeGC_ROLELIST(ref CNetData poNetData)
	{
		GC_ROLELIST data = new GC_ROLELIST();

		if(poNetData.Del(ref data.m_Count) == -1)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_LastSelect) == -1)
		{
		   return null;
		}
		if(data.m_Count > 4 || data.m_Count < 0)
		{
		   return null;
		}
		for(int i=0; i<4; ++i)
		{
			if(i>=data.m_Count)break;

			data.m_RoleInfoList[i] = (HeaderProto.SRoleInfoWithEquip)HeaderProto.DecodeSRoleInfoWithEquip(ref poNetData);
		}
		return data;
	}


	/// <summary>
	/// The nested role info comes first on the wire, followed by the server unique ID.
	/// DecodeCG_CREATEROLE keeps this same order.
	/// </summary>
	public static int EncodeCG_CREATEROLE(CMessage msg, ref CNetData poNetData)
	{
		CliProto.CG_CREATEROLE data = (CliProto.CG_CREATEROLE)msg;
		HeaderProto.EncodeSRoleInfo(data.m_RoleInfo, ref poNetData);

		if(poNetData.Add(data.m_ServerUniqueID) == -1)
		{
		   return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCG_CREATEROLE(ref CNetData poNetData)
	{
		CG_CREATEROLE data = new CG_CREATEROLE();

		data.m_RoleInfo = (HeaderProto.SRoleInfo)HeaderProto.DecodeSRoleInfo(ref poNetData);

		if(poNetData.Del(ref data.m_ServerUniqueID) == -1)
		{
		   return null;
		}
		return data;
	}


	/// <summary>
	/// Writes the error code, then the nested role info, then the error string. The nested part
	/// sits in the middle of the message, so the order is fixed.
	/// </summary>
	public static int EncodeGC_CREATEROLE(CMessage msg, ref CNetData poNetData)
	{
		CliProto.GC_CREATEROLE data = (CliProto.GC_CREATEROLE)msg;
		if(poNetData.Add(data.m_ErrCode) == -1)
		{
		   return -1;
		}
		HeaderProto.EncodeSRoleInfo(data.m_RoleInfo, ref poNetData);

		if(poNetData.AddString(data.m_ErrString) == -1)
		{
		   return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the error code, then the role info through HeaderProto, then the error string. A
	/// failed read of either scalar field returns null.
	/// </summary>
	public static CMessage DecodeGC_CREATEROLE(ref CNetData poNetData)
	{
		GC_CREATEROLE data = new GC_CREATEROLE();

		if(poNetData.Del(ref data.m_ErrCode) == -1)
		{
		   return null;
		}
		data.m_RoleInfo = (HeaderProto.SRoleInfo)HeaderProto.DecodeSRoleInfo(ref poNetData);

		if(poNetData.DelString(ref data.m_ErrString) == -1)
		{
		   return null;
		}
		return data;
	}


	/// <summary>
	/// A delete request carries only the role's database ID.
	/// </summary>
	public static int EncodeCG_DELROLE(CMessage msg, ref CNetData poNetData)
	{
		CliProto.CG_DELROLE data = (CliProto.CG_DELROLE)msg;
		if(poNetData.Add(data.m_RoleDBID) == -1)
		{
		   return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCG_DELROLE(ref CNetData poNetData)
	{
		CG_DELROLE data = new CG_DELROLE();

		if(poNetData.Del(ref data.m_RoleDBID) == -1)
		{
		   return null;
		}
		return data;
	}


	public static int EncodeGC_DELROLE(CMessage msg, ref CNetData poNetData)
	{
		CliProto.GC_DELROLE data = (CliProto.GC_DELROLE)msg;
		if(poNetData.Add(data.m_ErrCode) == -1)
		{
		   return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeGC_DELROLE(ref CNetData poNetData)
	{
		GC_DELROLE data = new GC_DELROLE();

		if(poNetData.Del(ref data.m_ErrCode) == -1)
		{
		   return null;
		}
		return data;
	}


	/// <summary>
	/// Writes the role database ID followed by m_RecDBIdx.
	/// </summary>
	public static int EncodeCG_SELECTROLE(CMessage msg, ref CNetData poNetData)
	{
		CliProto.CG_SELECTROLE data = (CliProto.CG_SELECTROLE)msg;
		if(poNetData.Add(data.m_RoleDBID) == -1)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_RecDBIdx) == -1)
		{
		   return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCG_SELECTROLE(ref CNetData poNetData)
	{
		CG_SELECTROLE data = new CG_SELECTROLE();

		if(poNetData.Del(ref data.m_RoleDBID) == -1)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_RecDBIdx) == -1)
		{
		   return null;
		}
		return data;
	}


	/// <summary>
	/// The select result is an error code followed by an error text.
	/// </summary>
	public static int EncodeGC_SELECTROLE(CMessage msg, ref CNetData poNetData)
	{
		CliProto.GC_SELECTROLE data = (CliProto.GC_SELECTROLE)msg;
		if(poNetData.Add(data.m_ErrCode) == -1)
		{
		   return -1;
		}
		if(poNetData.AddString(data.m_ErrString) == -1)
		{
		   return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeGC_SELECTROLE(ref CNetData poNetData)
	{
		GC_SELECTROLE data = new GC_SELECTROLE();

		if(poNetData.Del(ref data.m_ErrCode) == -1)
		{
		   return null;
		}
		if(poNetData.DelString(ref data.m_ErrString) == -1)
		{
		   return null;
		}
		return data;
	}


	/// <summary>
	/// Writes a count followed by that many code entries. The count is checked against 12288 after
	/// the count itself has been added.
	/// </summary>
	public static int EncodeGC_GPK_CLT_DYN_CODE(CMessage msg, ref CNetData poNetData)
	{
		CliProto.GC_GPK_CLT_DYN_CODE data = (CliProto.GC_GPK_CLT_DYN_CODE)msg;
		if(poNetData.Add(data.m_Count) == -1)
		{
		   return -1;
		}
		if((int)(data.m_Count) > 12288)
		{
		   return -1;
		}
		if(poNetData.Add(data.m_Code, (int)(data.m_Count)) == -1)
		{
		   return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// The count read from the stream must not exceed 12288 before it is used as the length of the
	/// code read.
	/// </summary>
	public static CMessage DecodeGC_GPK_CLT_DYN_CODE(ref CNetData poNetData)
	{
		GC_GPK_CLT_DYN_CODE data = new GC_GPK_CLT_DYN_CODE();

		if(poNetData.Del(ref data.m_Count) == -1)
		{
		   return null;
		}
		if((int)(data.m_Count) > 12288)
		{
		   return null;
		}
		if(poNetData.Del(ref data.m_Code, (int)(data.m_Count)) == -1)
		{
		   return null;
		}
		return data;
	}


	/// <summary>
	/// The payload is a fixed block of 196 entries with no length prefix.
	/// </summary>
	public static int EncodeCG_GPK_CLT_NEGLECT(CMessage msg, ref CNetData poNetData)
	{
		CliProto.CG_GPK_CLT_NEGLECT data = (CliProto.CG_GPK_CLT_NEGLECT)msg;
		if(poNetData.Add(data.m_Nothing, 196) == -1)
		{
		   return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the same fixed 196 entries. If the stream holds fewer, the read fails and the method
	/// returns null.
	/// </summary>
	public static CMessage DecodeCG_GPK_CLT_NEGLECT(ref CNetData poNetData)
	{
		CG_GPK_CLT_NEGLECT data = new CG_GPK_CLT_NEGLECT();

		if(poNetData.Del(ref data.m_Nothing, 196) == -1)
		{
		   return null;
		}
		return data;
	}


	/// <summary>
	/// The payload is a fixed 24-entry array with no prefix. The decoder reads the same 24.
	/// </summary>
	public static int EncodeGC_GPK_CAL_ORIGIN(CMessage msg, ref CNetData poNetData)
	{
		CliProto.GC_GPK_CAL_ORIGIN data = (CliProto.GC_GPK_CAL_ORIGIN)msg;
		if(poNetData.Add(data.m_Original, 24) == -1)
		{
		   return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeGC_GPK_CAL_ORIGIN(ref CNetData poNetData)
	{
		GC_GPK_CAL_ORIGIN data = new GC_GPK_CAL_ORIGIN();

		if(poNetData.Del(ref data.m_Original, 24) == -1)
		{
		   return null;
		}
		return data;
	}


	/// <summary>
	/// The result is a fixed 24-entry array, the same size as the one in GC_GPK_CAL_ORIGIN.
	/// </summary>
	public static int EncodeCG_GPK_CAL_RESULT(CMessage msg, ref CNetData poNetData)
	{
		CliProto.CG_GPK_CAL_RESULT data = (CliProto.CG_GPK_CAL_RESULT)msg;
		if(poNetData.Add(data.m_Result, 24) == -1)
		{
		   return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCG_GPK_CAL_RESULT(ref CNetData poNetData)
	{
		CG_GPK_CAL_RESULT data = new CG_GPK_CAL_RESULT();

		if(poNetData.Del(ref data.m_Result, 24) == -1)
		{
		   return null;
		}
		return data;
	}

	/// <summary>
	/// The request carries only a scene template ID.
	/// </summary>
	public static int EncodeCG_GET_LINE_INFO_REQ(CMessage msg, ref CNetData poNetData)
	{
		CliProto.CG_GET_LINE_INFO_REQ data = (CliProto.CG_GET_LINE_INFO_REQ)msg;
		if(poNetData.Add(data.m_SceneTemplateID) == -1)
		{
		   return -1;
		}
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeCG_GET_LINE_INFO_REQ(ref CNetData poNetData)
	{
		CG_GET_LINE_INFO_REQ data = new CG_GET_LINE_INFO_REQ();
		
		if(poNetData.Del(ref data.m_SceneTemplateID) == -1)
		{
		   return null;
		}
		return data;
	}
	
	/// <summary>
	/// The whole payload is one SSceneLineInfo, handed to HeaderProto to encode.
	/// </summary>
	public static int EncodeGC_GET_LINE_INFO_ACK(CMessage msg, ref CNetData poNetData)
	{
		CliProto.GC_GET_LINE_INFO_ACK data = (CliProto.GC_GET_LINE_INFO_ACK)msg;

		HeaderProto.EncodeSSceneLineInfo(data.m_SceneLineInfos, ref poNetData);
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Delegates the decoding to HeaderProto.DecodeSSceneLineInfo and stores the cast result. This
	/// method never returns null itself.
	/// </summary>
	public static CMessage DecodeGC_GET_LINE_INFO_ACK(ref CNetData poNetData)
	{
		GC_GET_LINE_INFO_ACK data=new GC_GET_LINE_INFO_ACK();
		data.m_SceneLineInfos = (HeaderProto.SSceneLineInfo)HeaderProto.DecodeSSceneLineInfo(ref poNetData);
		return data;
	}
}
