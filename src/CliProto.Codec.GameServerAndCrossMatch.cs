public partial class CliProto
{
	/// <summary>
	/// Each Encode method casts the generic CMessage to its concrete type and appends its fields in
	/// a fixed order with CNetData.Add or AddString. It returns -1 at the first append that reports
	/// -1, and otherwise returns what GetDataLen reports after the writes. The matching Decode
	/// method reads the same fields in the same order, so adding, removing or reordering a field
	/// means changing both methods together.
	/// </summary>
	public static int EncodeGSPKG_SERVERINFO_RPT( CMessage msg, ref CNetData poNetData )
	{
		// The cast throws if msg is a different message type, so the caller must route each
		// message to its own encoder.
		GSPKG_SERVERINFO_RPT v = (GSPKG_SERVERINFO_RPT)msg;
		if( poNetData.Add( v.m_ServerID ) == -1 ){ return -1; }
		return poNetData.GetDataLen();
	}
	/// <summary>
	/// Each Decode method builds a fresh message and reads fields in the encoder's order with Del
	/// or DelString. A -1 from any read returns null instead of a partly filled message, so callers
	/// must check for null.
	/// </summary>
	public static CMessage DecodeGSPKG_SERVERINFO_RPT( ref CNetData poNetData )
	{
		GSPKG_SERVERINFO_RPT v = new GSPKG_SERVERINFO_RPT();
		if( poNetData.Del( ref v.m_ServerID ) == -1 ){ return null; }
		return v;
	}
	public static int EncodeGSPKG_SERVER_GROUP_DESC_RPT( CMessage msg, ref CNetData poNetData )
	{
		GSPKG_SERVER_GROUP_DESC_RPT v = (GSPKG_SERVER_GROUP_DESC_RPT)msg;
		// A string is written with AddString rather than Add, and the decoder must call DelString
		// at the same position to read it back.
		if( poNetData.AddString( v.m_GroupName ) == -1 ){ return -1; }
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeGSPKG_SERVER_GROUP_DESC_RPT( ref CNetData poNetData )
	{
		GSPKG_SERVER_GROUP_DESC_RPT v = new GSPKG_SERVER_GROUP_DESC_RPT();
		if( poNetData.DelString( ref v.m_GroupName ) == -1 ){ return null; }
		return v;
	}
	public static int EncodeGSPKG_PLAYER_GPK_RPT( CMessage msg, ref CNetData poNetData )
	{
		GSPKG_PLAYER_GPK_RPT v = (GSPKG_PLAYER_GPK_RPT)msg;
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeGSPKG_PLAYER_GPK_RPT( ref CNetData poNetData )
	{
		// The matching decoder reads nothing from the buffer and never returns null.
		GSPKG_PLAYER_GPK_RPT v = new GSPKG_PLAYER_GPK_RPT();
		return v;
	}
	public static int EncodeGSPKG_ENTERGAME_REQ( CMessage msg, ref CNetData poNetData )
	{
		GSPKG_ENTERGAME_REQ v = (GSPKG_ENTERGAME_REQ)msg;
		if( poNetData.AddString( v.m_PTID ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_DigitID ) == -1 ){ return -1; }
		if( poNetData.AddString( v.m_AccountName ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_RoleId ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_Flags ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_GmLevel ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_SessionID ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_SceneId ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_EnterType ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_GateSvrID ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_DBSvrID ) == -1 ){ return -1; }
		// HeaderProto writes the nested SLMAccountInfo in place, between m_DBSvrID and m_RecDBIdx,
		// and that encoder decides how many bytes the block takes.
		HeaderProto.EncodeSLMAccountInfo( v.m_AccountInfo, ref poNetData );
		if( poNetData.Add( v.m_RecDBIdx ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_CrossResult ) == -1 ){ return -1; }
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeGSPKG_ENTERGAME_REQ( ref CNetData poNetData )
	{
		GSPKG_ENTERGAME_REQ v = new GSPKG_ENTERGAME_REQ();
		if( poNetData.DelString( ref v.m_PTID ) == -1 ){ return null; }
		if( poNetData.Del( ref v.m_DigitID ) == -1 ){ return null; }
		if( poNetData.DelString( ref v.m_AccountName ) == -1 ){ return null; }
		if( poNetData.Del( ref v.m_RoleId ) == -1 ){ return null; }
		if( poNetData.Del( ref v.m_Flags ) == -1 ){ return null; }
		if( poNetData.Del( ref v.m_GmLevel ) == -1 ){ return null; }
		if( poNetData.Del( ref v.m_SessionID ) == -1 ){ return null; }
		if( poNetData.Del( ref v.m_SceneId ) == -1 ){ return null; }
		if( poNetData.Del( ref v.m_EnterType ) == -1 ){ return null; }
		if( poNetData.Del( ref v.m_GateSvrID ) == -1 ){ return null; }
		if( poNetData.Del( ref v.m_DBSvrID ) == -1 ){ return null; }
		// The block comes back as a CMessage and is cast to the account info type. It has to
		// consume exactly the bytes its encoder wrote, or RecDBIdx and CrossResult are read from
		// the wrong offset.
		v.m_AccountInfo = (HeaderProto.SLMAccountInfo)HeaderProto.DecodeSLMAccountInfo( ref poNetData );
		if( poNetData.Del( ref v.m_RecDBIdx ) == -1 ){ return null; }
		if( poNetData.Del( ref v.m_CrossResult ) == -1 ){ return null; }
		return v;
	}
	public static int EncodeGSPKG_ENTERGAME_ACK( CMessage msg, ref CNetData poNetData )
	{
		GSPKG_ENTERGAME_ACK v = (GSPKG_ENTERGAME_ACK)msg;
		// The ack carries the error code first and the flags second, and DecodeGSPKG_ENTERGAME_ACK
		// reads them in that order.
		if( poNetData.Add( v.m_ErrCode ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_Flags ) == -1 ){ return -1; }
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeGSPKG_ENTERGAME_ACK( ref CNetData poNetData )
	{
		GSPKG_ENTERGAME_ACK v = new GSPKG_ENTERGAME_ACK();
		if( poNetData.Del( ref v.m_ErrCode ) == -1 ){ return null; }
		if( poNetData.Del( ref v.m_Flags ) == -1 ){ return null; }
		return v;
	}
	public static int EncodeGSPKG_LEAVEGAME_REQ( CMessage msg, ref CNetData poNetData )
	{
		GSPKG_LEAVEGAME_REQ v = (GSPKG_LEAVEGAME_REQ)msg;
		// The leave request is a single type value, and the ack below puts an error code in front
		// of the same value.
		if( poNetData.Add( v.m_Type ) == -1 ){ return -1; }
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeGSPKG_LEAVEGAME_REQ( ref CNetData poNetData )
	{
		GSPKG_LEAVEGAME_REQ v = new GSPKG_LEAVEGAME_REQ();
		if( poNetData.Del( ref v.m_Type ) == -1 ){ return null; }
		return v;
	}
	public static int EncodeGSPKG_LEAVEGAME_ACK( CMessage msg, ref CNetData poNetData )
	{
		GSPKG_LEAVEGAME_ACK v = (GSPKG_LEAVEGAME_ACK)msg;
		if( poNetData.Add( v.m_ErrCode ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_Type ) == -1 ){ return -1; }
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeGSPKG_LEAVEGAME_ACK( ref CNetData poNetData )
	{
		GSPKG_LEAVEGAME_ACK v = new GSPKG_LEAVEGAME_ACK();
		if( poNetData.Del( ref v.m_ErrCode ) == -1 ){ return null; }
		if( poNetData.Del( ref v.m_Type ) == -1 ){ return null; }
		return v;
	}
	public static int EncodeGSPKG_SWITCHSCENE_REQ( CMessage msg, ref CNetData poNetData )
	{
		GSPKG_SWITCHSCENE_REQ v = (GSPKG_SWITCHSCENE_REQ)msg;
		// The template ID goes before the instance ID. The ack repeats both after its error code
		// in the same order, so the two decoders share the tail layout.
		if( poNetData.Add( v.m_SceneTemplateID ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_SceneID ) == -1 ){ return -1; }
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeGSPKG_SWITCHSCENE_REQ( ref CNetData poNetData )
	{
		GSPKG_SWITCHSCENE_REQ v = new GSPKG_SWITCHSCENE_REQ();
		if( poNetData.Del( ref v.m_SceneTemplateID ) == -1 ){ return null; }
		if( poNetData.Del( ref v.m_SceneID ) == -1 ){ return null; }
		return v;
	}
	public static int EncodeGSPKG_SWITCHSCENE_ACK( CMessage msg, ref CNetData poNetData )
	{
		GSPKG_SWITCHSCENE_ACK v = (GSPKG_SWITCHSCENE_ACK)msg;
		if( poNetData.Add( v.m_ErrCode ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_SceneTemplateID ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_SceneID ) == -1 ){ return -1; }
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeGSPKG_SWITCHSCENE_ACK( ref CNetData poNetData )
	{
		GSPKG_SWITCHSCENE_ACK v = new GSPKG_SWITCHSCENE_ACK();
		if( poNetData.Del( ref v.m_ErrCode ) == -1 ){ return null; }
		if( poNetData.Del( ref v.m_SceneTemplateID ) == -1 ){ return null; }
		if( poNetData.Del( ref v.m_SceneID ) == -1 ){ return null; }
		return v;
	}
	public static int EncodeGSPKG_KICKOUT_NTF( CMessage msg, ref CNetData poNetData )
	{
		GSPKG_KICKOUT_NTF v = (GSPKG_KICKOUT_NTF)msg;
		// The kick notice pairs a numeric code with a text string, and the string must be read
		// back with DelString after the code.
		if( poNetData.Add( v.m_ErrCode ) == -1 ){ return -1; }
		if( poNetData.AddString( v.m_ErrString ) == -1 ){ return -1; }
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeGSPKG_KICKOUT_NTF( ref CNetData poNetData )
	{
		GSPKG_KICKOUT_NTF v = new GSPKG_KICKOUT_NTF();
		if( poNetData.Del( ref v.m_ErrCode ) == -1 ){ return null; }
		if( poNetData.DelString( ref v.m_ErrString ) == -1 ){ return null; }
		return v;
	}
	public static int EncodeGSPKG_MSG_BROADCAST( CMessage msg, ref CNetData poNetData )
	{
		// The broadcast layout is an ID count, that many IDs, a byte length, and then the raw
		// message bytes.
		GSPKG_MSG_BROADCAST v = (GSPKG_MSG_BROADCAST)msg;
		if( poNetData.Add( v.m_IDCount ) == -1 ){ return -1; }
		// The count must lie between 0 and 4096, the fixed bound of the loop below. The count
		// itself is appended before this check runs.
		if( v.m_IDCount > 4096 || v.m_IDCount < 0 ){ return -1; }
		// The loop runs at most 4096 times and breaks once i reaches m_IDCount, so only the first
		// m_IDCount entries of m_ID are written. With a count of 3 it writes m_ID[0], m_ID[1] and
		// m_ID[2]; a count of 0 writes none and moves straight to the length.
		for( int i = 0; i < 4096; ++i )
		{
			if( i >= v.m_IDCount ){ break; }
			if( poNetData.Add( v.m_ID[i] ) == -1 ){ return -1; }
		}
		if( poNetData.Add( v.m_MsgBufLen ) == -1 ){ return -1; }
		// Only an upper limit of 2063360 is checked here. The length is then cast to int and tells
		// Add how many elements of m_MsgBuf to append.
		if( v.m_MsgBufLen > 2063360 ){ return -1; }
		if( poNetData.Add( v.m_MsgBuf, (int)v.m_MsgBufLen ) == -1 ){ return -1; }
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeGSPKG_MSG_BROADCAST( ref CNetData poNetData )
	{
		GSPKG_MSG_BROADCAST v = new GSPKG_MSG_BROADCAST();
		if( poNetData.Del( ref v.m_IDCount ) == -1 ){ return null; }
		// The same range check applies on read, so a count from the wire outside 0..4096 returns
		// null before any ID is read.
		if( v.m_IDCount > 4096 || v.m_IDCount < 0 ){ return null; }
		for( int i = 0; i < 4096; ++i )
		{
			if( i >= v.m_IDCount ){ break; }
			// Each ID is read by ref straight into slot i of the existing m_ID array, so that
			// array must already be allocated with at least m_IDCount slots or the indexer throws.
			if( poNetData.Del( ref v.m_ID[i] ) == -1 ){ return null; }
		}
		if( poNetData.Del( ref v.m_MsgBufLen ) == -1 ){ return null; }
		if( v.m_MsgBufLen > 2063360 ){ return null; }
		// The length read just before decides how many bytes Del copies into m_MsgBuf.
		if( poNetData.Del( ref v.m_MsgBuf, (int)v.m_MsgBufLen ) == -1 ){ return null; }
		return v;
	}
	public static int EncodeGSPKG_LOAD_GSDATA_NTF( CMessage msg, ref CNetData poNetData )
	{
		GSPKG_LOAD_GSDATA_NTF v = (GSPKG_LOAD_GSDATA_NTF)msg;
		// m_Count is written first, and it serves both as the header and as the number of
		// m_XmlData elements appended after it.
		if( poNetData.Add( v.m_Count ) == -1 ){ return -1; }
		// A count above 100000 is refused after the count has been written. The decoder refuses
		// the same limit before reading any data.
		if( v.m_Count > 100000 ){ return -1; }
		if( poNetData.Add( v.m_XmlData, v.m_Count ) == -1 ){ return -1; }
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeGSPKG_LOAD_GSDATA_NTF( ref CNetData poNetData )
	{
		GSPKG_LOAD_GSDATA_NTF v = new GSPKG_LOAD_GSDATA_NTF();
		if( poNetData.Del( ref v.m_Count ) == -1 ){ return null; }
		if( v.m_Count > 100000 ){ return null; }
		// The decoder reads exactly m_Count elements into m_XmlData, so the count and the data
		// have to agree on both sides.
		if( poNetData.Del( ref v.m_XmlData, v.m_Count ) == -1 ){ return null; }
		return v;
	}
	public static int EncodeGSPKG_UPDATEGMLEVEL_NTF( CMessage msg, ref CNetData poNetData )
	{
		GSPKG_UPDATEGMLEVEL_NTF v = (GSPKG_UPDATEGMLEVEL_NTF)msg;
		// The digit ID comes before the GM level, in the same order the enter-game request uses
		// for those two values.
		if( poNetData.Add( v.m_DigitID ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_GMLevel ) == -1 ){ return -1; }
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeGSPKG_UPDATEGMLEVEL_NTF( ref CNetData poNetData )
	{
		GSPKG_UPDATEGMLEVEL_NTF v = new GSPKG_UPDATEGMLEVEL_NTF();
		if( poNetData.Del( ref v.m_DigitID ) == -1 ){ return null; }
		if( poNetData.Del( ref v.m_GMLevel ) == -1 ){ return null; }
		return v;
	}
	public static int EncodeGSPKG_CHANGEROLENAME_REQ( CMessage msg, ref CNetData poNetData )
	{
		GSPKG_CHANGEROLENAME_REQ v = (GSPKG_CHANGEROLENAME_REQ)msg;
		// The request and the notice share the layout of DBID followed by the new name string. The
		// ack puts an error code in front of both.
		if( poNetData.Add( v.m_DBID ) == -1 ){ return -1; }
		if( poNetData.AddString( v.m_NewRoleName ) == -1 ){ return -1; }
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeGSPKG_CHANGEROLENAME_REQ( ref CNetData poNetData )
	{
		GSPKG_CHANGEROLENAME_REQ v = new GSPKG_CHANGEROLENAME_REQ();
		if( poNetData.Del( ref v.m_DBID ) == -1 ){ return null; }
		if( poNetData.DelString( ref v.m_NewRoleName ) == -1 ){ return null; }
		return v;
	}
	public static int EncodeGSPKG_CHANGEROLENAME_ACK( CMessage msg, ref CNetData poNetData )
	{
		GSPKG_CHANGEROLENAME_ACK v = (GSPKG_CHANGEROLENAME_ACK)msg;
		// The ack's error code is the first field, so a decoder that expects the request layout
		// would misread every field after it.
		if( poNetData.Add( v.m_ErrCode ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_DBID ) == -1 ){ return -1; }
		if( poNetData.AddString( v.m_NewRoleName ) == -1 ){ return -1; }
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeGSPKG_CHANGEROLENAME_ACK( ref CNetData poNetData )
	{
		GSPKG_CHANGEROLENAME_ACK v = new GSPKG_CHANGEROLENAME_ACK();
		if( poNetData.Del( ref v.m_ErrCode ) == -1 ){ return null; }
		if( poNetData.Del( ref v.m_DBID ) == -1 ){ return null; }
		if( poNetData.DelString( ref v.m_NewRoleName ) == -1 ){ return null; }
		return v;
	}
	public static int EncodeGSPKG_CHANGEROLENAME_NTF( CMessage msg, ref CNetData poNetData )
	{
		GSPKG_CHANGEROLENAME_NTF v = (GSPKG_CHANGEROLENAME_NTF)msg;
		if( poNetData.Add( v.m_DBID ) == -1 ){ return -1; }
		if( poNetData.AddString( v.m_NewRoleName ) == -1 ){ return -1; }
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeGSPKG_CHANGEROLENAME_NTF( ref CNetData poNetData )
	{
		GSPKG_CHANGEROLENAME_NTF v = new GSPKG_CHANGEROLENAME_NTF();
		if( poNetData.Del( ref v.m_DBID ) == -1 ){ return null; }
		if( poNetData.DelString( ref v.m_NewRoleName ) == -1 ){ return null; }
		return v;
	}
	public static int EncodeGSGT_GAMESERVER_TYPE_NTF( CMessage msg, ref CNetData poNetData )
	{
		GSGT_GAMESERVER_TYPE_NTF v = (GSGT_GAMESERVER_TYPE_NTF)msg;
		// The notice carries only the game server type value.
		if( poNetData.Add( v.m_GSType ) == -1 ){ return -1; }
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeGSGT_GAMESERVER_TYPE_NTF( ref CNetData poNetData )
	{
		GSGT_GAMESERVER_TYPE_NTF v = new GSGT_GAMESERVER_TYPE_NTF();
		if( poNetData.Del( ref v.m_GSType ) == -1 ){ return null; }
		return v;
	}
	public static int EncodeGTGRS_QUERY_SCENE_REQ( CMessage msg, ref CNetData poNetData )
	{
		GTGRS_QUERY_SCENE_REQ v = (GTGRS_QUERY_SCENE_REQ)msg;
		// The query is keyed by template scene, instance scene and role DBID, followed by the
		// logout time, all as fixed fields.
		if( poNetData.Add( v.m_TemplateSceneID ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_InstanceSceneID ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_RoleDBID ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_LogoutTime ) == -1 ){ return -1; }
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeGTGRS_QUERY_SCENE_REQ( ref CNetData poNetData )
	{
		GTGRS_QUERY_SCENE_REQ v = new GTGRS_QUERY_SCENE_REQ();
		if( poNetData.Del( ref v.m_TemplateSceneID ) == -1 ){ return null; }
		if( poNetData.Del( ref v.m_InstanceSceneID ) == -1 ){ return null; }
		if( poNetData.Del( ref v.m_RoleDBID ) == -1 ){ return null; }
		if( poNetData.Del( ref v.m_LogoutTime ) == -1 ){ return null; }
		return v;
	}
	public static int EncodeGTGRS_QUERY_SCENE_ACK( CMessage msg, ref CNetData poNetData )
	{
		GTGRS_QUERY_SCENE_ACK v = (GTGRS_QUERY_SCENE_ACK)msg;
		// The reply sends a result, a server ID and a scene ID, then the nested account info
		// block, which is the last thing written.
		if( poNetData.Add( v.m_Result ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_ServerID ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_SceneID ) == -1 ){ return -1; }
		HeaderProto.EncodeSLMAccountInfo( v.m_AccountInfo, ref poNetData );
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeGTGRS_QUERY_SCENE_ACK( ref CNetData poNetData )
	{
		GTGRS_QUERY_SCENE_ACK v = new GTGRS_QUERY_SCENE_ACK();
		if( poNetData.Del( ref v.m_Result ) == -1 ){ return null; }
		if( poNetData.Del( ref v.m_ServerID ) == -1 ){ return null; }
		if( poNetData.Del( ref v.m_SceneID ) == -1 ){ return null; }
		// As in the enter-game request, the nested block is decoded through HeaderProto and cast
		// back from CMessage.
		v.m_AccountInfo = (HeaderProto.SLMAccountInfo)HeaderProto.DecodeSLMAccountInfo( ref poNetData );
		return v;
	}
	public static int EncodeSCHAOS_CAMP_INFO( CMessage msg, ref CNetData poNetData )
	{
		SCHAOS_CAMP_INFO v = (SCHAOS_CAMP_INFO)msg;
		// The camp info pairs a role DBID with its camp ID, in that order.
		if( poNetData.Add( v.m_RoleDBID ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_CampID ) == -1 ){ return -1; }
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSCHAOS_CAMP_INFO( ref CNetData poNetData )
	{
		SCHAOS_CAMP_INFO v = new SCHAOS_CAMP_INFO();
		if( poNetData.Del( ref v.m_RoleDBID ) == -1 ){ return null; }
		if( poNetData.Del( ref v.m_CampID ) == -1 ){ return null; }
		return v;
	}
	public static int EncodeSCrossMatchInfo( CMessage msg, ref CNetData poNetData )
	{
		SCrossMatchInfo v = (SCrossMatchInfo)msg;
		if( poNetData.Add( v.m_Type ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_AreaID ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_GroupID ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_ServerID ) == -1 ){ return -1; }
		if( poNetData.AddString( v.m_ServerName ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_SceneID ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_TeamID ) == -1 ){ return -1; }
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSCrossMatchInfo( ref CNetData poNetData )
	{
		SCrossMatchInfo v = new SCrossMatchInfo();
		if( poNetData.Del( ref v.m_Type ) == -1 ){ return null; }
		if( poNetData.Del( ref v.m_AreaID ) == -1 ){ return null; }
		if( poNetData.Del( ref v.m_GroupID ) == -1 ){ return null; }
		if( poNetData.Del( ref v.m_ServerID ) == -1 ){ return null; }
		if( poNetData.DelString( ref v.m_ServerName ) == -1 ){ return null; }
		if( poNetData.Del( ref v.m_SceneID ) == -1 ){ return null; }
		if( poNetData.Del( ref v.m_TeamID ) == -1 ){ return null; }
		return v;
	}
	public static int EncodeMS_CROSS_STARTMATCH_REQ( CMessage msg, ref CNetData poNetData )
	{
		MS_CROSS_STARTMATCH_REQ v = (MS_CROSS_STARTMATCH_REQ)msg;
		// The match info block goes first in the request, so the decoder must read it before the
		// team count.
		CliProto.EncodeSCrossMatchInfo( v.m_CrossMatchInfo, ref poNetData );
		if( poNetData.Add( v.m_TeamRoleCount ) == -1 ){ return -1; }
		// The team count must lie between 0 and 15. A count of 4 makes the loop below write
		// m_TeamRoleInfo[0] through m_TeamRoleInfo[3] and then break.
		if( v.m_TeamRoleCount > 15 || v.m_TeamRoleCount < 0 ){ return -1; }
		for( int i = 0; i < 15; ++i )
		{
			if( i >= v.m_TeamRoleCount ){ break; }
			// HeaderProto encodes each role entry in sequence, with no separator or per-entry
			// length, so every entry must be decoded in full for the next one to line up.
			HeaderProto.EncodeSRoleRsServerInfo( v.m_TeamRoleInfo[i], ref poNetData );
		}
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeMS_CROSS_STARTMATCH_REQ( ref CNetData poNetData )
	{
		MS_CROSS_STARTMATCH_REQ v = new MS_CROSS_STARTMATCH_REQ();
		// The block is decoded first and cast back to SCrossMatchInfo, mirroring the encoder's
		// order.
		v.m_CrossMatchInfo = (SCrossMatchInfo)CliProto.DecodeSCrossMatchInfo( ref poNetData );
		if( poNetData.Del( ref v.m_TeamRoleCount ) == -1 ){ return null; }
		if( v.m_TeamRoleCount > 15 || v.m_TeamRoleCount < 0 ){ return null; }
		for( int i = 0; i < 15; ++i )
		{
			if( i >= v.m_TeamRoleCount ){ break; }
			// Each role is decoded by HeaderProto, cast, and stored in slot i, so m_TeamRoleInfo
			// must already have room for the decoded count.
			v.m_TeamRoleInfo[i] = (HeaderProto.SRoleRsServerInfo)HeaderProto.DecodeSRoleRsServerInfo( ref poNetData );
		}
		return v;
	}
	public static int EncodeMS_CROSS_STARTMATCH_NTF( CMessage msg, ref CNetData poNetData )
	{
		MS_CROSS_STARTMATCH_NTF v = (MS_CROSS_STARTMATCH_NTF)msg;
		// The start notice puts the role DBID in front of the match info block, the reverse of the
		// request's layout, and the decoder follows the same order.
		if( poNetData.Add( v.m_RoleDBID ) == -1 ){ return -1; }
		CliProto.EncodeSCrossMatchInfo( v.m_CrossMatchInfo, ref poNetData );
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeMS_CROSS_STARTMATCH_NTF( ref CNetData poNetData )
	{
		MS_CROSS_STARTMATCH_NTF v = new MS_CROSS_STARTMATCH_NTF();
		if( poNetData.Del( ref v.m_RoleDBID ) == -1 ){ return null; }
		v.m_CrossMatchInfo = (SCrossMatchInfo)CliProto.DecodeSCrossMatchInfo( ref poNetData );
		return v;
	}
	public static int EncodeMS_CROSS_CANCELMATCH_REQ( CMessage msg, ref CNetData poNetData )
	{
		MS_CROSS_CANCELMATCH_REQ v = (MS_CROSS_CANCELMATCH_REQ)msg;
		CliProto.EncodeSCrossMatchInfo( v.m_CrossMatchInfo, ref poNetData );
		// The cancel request sends the match info block and then the DBID of the role that
		// cancels.
		if( poNetData.Add( v.m_CancelRoleDBID ) == -1 ){ return -1; }
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeMS_CROSS_CANCELMATCH_REQ( ref CNetData poNetData )
	{
		MS_CROSS_CANCELMATCH_REQ v = new MS_CROSS_CANCELMATCH_REQ();
		v.m_CrossMatchInfo = (SCrossMatchInfo)CliProto.DecodeSCrossMatchInfo( ref poNetData );
		if( poNetData.Del( ref v.m_CancelRoleDBID ) == -1 ){ return null; }
		return v;
	}
	public static int EncodeMS_CROSS_CANCELMATCH_NTF( CMessage msg, ref CNetData poNetData )
	{
		MS_CROSS_CANCELMATCH_NTF v = (MS_CROSS_CANCELMATCH_NTF)msg;
		// The cancel notice adds the receiving role's DBID in front and keeps the cancelling
		// role's DBID at the end.
		if( poNetData.Add( v.m_RoleDBID ) == -1 ){ return -1; }
		CliProto.EncodeSCrossMatchInfo( v.m_CrossMatchInfo, ref poNetData );
		if( poNetData.Add( v.m_CancelRoleDBID ) == -1 ){ return -1; }
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeMS_CROSS_CANCELMATCH_NTF( ref CNetData poNetData )
	{
		MS_CROSS_CANCELMATCH_NTF v = new MS_CROSS_CANCELMATCH_NTF();
		if( poNetData.Del( ref v.m_RoleDBID ) == -1 ){ return null; }
		v.m_CrossMatchInfo = (SCrossMatchInfo)CliProto.DecodeSCrossMatchInfo( ref poNetData );
		if( poNetData.Del( ref v.m_CancelRoleDBID ) == -1 ){ return null; }
		return v;
	}
	public static int EncodeMS_CROSS_MATCHRESULT_NTF( CMessage msg, ref CNetData poNetData )
	{
		MS_CROSS_MATCHRESULT_NTF v = (MS_CROSS_MATCHRESULT_NTF)msg;
		if( poNetData.Add( v.m_RoleDBID ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_Result ) == -1 ){ return -1; }
		CliProto.EncodeSCrossMatchInfo( v.m_CrossMatchInfo, ref poNetData );
		if( poNetData.Add( v.m_OurCampID ) == -1 ){ return -1; }
		if( poNetData.Add( v.m_OurCount ) == -1 ){ return -1; }
		// One count governs two arrays. With m_OurCount 2, two role entries are written and then
		// two server entries, so m_OurCamps and m_OurServerInfo must each hold at least that many
		// items.
		if( v.m_OurCount > 15 || v.m_OurCount < 0 ){ return -1; }
		for( int i = 0; i < 15; ++i )
		{
			if( i >= v.m_OurCount ){ break; }
			HeaderProto.EncodeSRoleRsServerInfo( v.m_OurCamps[i], ref poNetData );
		}
		// This check repeats the one above on an unchanged value, so it passes whenever the first
		// check did.
		if( v.m_OurCount > 15 || v.m_OurCount < 0 ){ return -1; }
		for( int i = 0; i < 15; ++i )
		{
			if( i >= v.m_OurCount ){ break; }
			// The server entries use EncodeSCrossServerInfo and come only after all of our role
			// entries, not interleaved with them.
			HeaderProto.EncodeSCrossServerInfo( v.m_OurServerInfo[i], ref poNetData );
		}
		if( poNetData.Add( v.m_EnemyCampID ) == -1 ){ return -1; }
		// The enemy side repeats the same pattern. With m_EnemyCount 3, three role entries follow
		// the count, then three server entries.
		if( poNetData.Add( v.m_EnemyCount ) == -1 ){ return -1; }
		if( v.m_EnemyCount > 15 || v.m_EnemyCount < 0 ){ return -1; }
		for( int i = 0; i < 15; ++i )
		{
			if( i >= v.m_EnemyCount ){ break; }
			HeaderProto.EncodeSRoleRsServerInfo( v.m_EnemyCamps[i], ref poNetData );
		}
		// As on our side, this second bound check tests the same enemy count as the check before
		// the role loop.
		if( v.m_EnemyCount > 15 || v.m_EnemyCount < 0 ){ return -1; }
		for( int i = 0; i < 15; ++i )
		{
			if( i >= v.m_EnemyCount ){ break; }
			HeaderProto.EncodeSCrossServerInfo( v.m_EnemyServerInfo[i], ref poNetData );
		}
		// The enemy server entries are the last data written, and the total is returned only after
		// every loop has finished without a -1.
		return poNetData.GetDataLen();
	}
}
