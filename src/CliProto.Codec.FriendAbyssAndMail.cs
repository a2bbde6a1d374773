public partial class CliProto {
    /// <summary>
    /// Casts msg to its concrete type, so passing any other message type throws
    /// InvalidCastException. The m_Info payload is then appended to poNetData by the matching
    /// HeaderProto encoder. The value returned is GetDataLen on the whole buffer, which counts
    /// everything written so far and not only the bytes this call added.
    /// </summary>
    public static int EncodeSC_DONATE_ACTION_POINT_ACK(CMessage msg, ref CNetData poNetData) { SC_DONATE_ACTION_POINT_ACK	data = (SC_DONATE_ACTION_POINT_ACK)msg;	HeaderProto.EncodeDONATE_ACTION_POINT_ACK(data.m_Info, ref poNetData);	return poNetData.GetDataLen(); }
    /// <summary>
    /// Builds an empty message and fills m_Info from the HeaderProto decoder at the buffer's
    /// current read position. The cast must name the same type that encoder wrote, since the body
    /// is read with no type tag.
    /// </summary>
    public static CMessage DecodeSC_DONATE_ACTION_POINT_ACK(ref CNetData poNetData) {	SC_DONATE_ACTION_POINT_ACK msg = new SC_DONATE_ACTION_POINT_ACK(); msg.m_Info = (HeaderProto.DONATE_ACTION_POINT_ACK)(HeaderProto.DecodeDONATE_ACTION_POINT_ACK(ref poNetData));	return msg; }

    /// <summary>
    /// The same wrapper shape as the donate ack: the message has no fields of its own beyond
    /// m_Info, so the payload layout is defined entirely by HeaderProto.
    /// </summary>
    public static int EncodeSC_DONATE_ACTION_POINT_OTHER_NTF(CMessage msg, ref CNetData poNetData) { SC_DONATE_ACTION_POINT_OTHER_NTF	data = (SC_DONATE_ACTION_POINT_OTHER_NTF)msg;	HeaderProto.EncodeDONATE_ACTION_POINT_OTHER_NTF(data.m_Info, ref poNetData);	return poNetData.GetDataLen(); }
    /// <summary>
    /// Mirrors the encoder above; a change to the DONATE_ACTION_POINT_OTHER_NTF layout in
    /// HeaderProto changes both directions at once.
    /// </summary>
    public static CMessage DecodeSC_DONATE_ACTION_POINT_OTHER_NTF(ref CNetData poNetData) {	SC_DONATE_ACTION_POINT_OTHER_NTF msg = new SC_DONATE_ACTION_POINT_OTHER_NTF(); msg.m_Info = (HeaderProto.DONATE_ACTION_POINT_OTHER_NTF)(HeaderProto.DecodeDONATE_ACTION_POINT_OTHER_NTF(ref poNetData));	return msg; }

    //领取赠送的体力
    public static int EncodeCS_RECEIVE_ACTION_POINT_REQ(CMessage msg, ref CNetData poNetData) { CS_RECEIVE_ACTION_POINT_REQ	data = (CS_RECEIVE_ACTION_POINT_REQ)msg;	HeaderProto.EncodeRECEIVE_ACTION_POINT_REQ(data.m_Info, ref poNetData);	return poNetData.GetDataLen(); }
    /// <summary>
    /// The request body is just the HeaderProto RECEIVE_ACTION_POINT_REQ structure, read from
    /// wherever the buffer's cursor stands.
    /// </summary>
    public static CMessage DecodeCS_RECEIVE_ACTION_POINT_REQ(ref CNetData poNetData) {	CS_RECEIVE_ACTION_POINT_REQ msg = new CS_RECEIVE_ACTION_POINT_REQ(); msg.m_Info = (HeaderProto.RECEIVE_ACTION_POINT_REQ)(HeaderProto.DecodeRECEIVE_ACTION_POINT_REQ(ref poNetData));	return msg; }

    /// <summary>
    /// The ack pairs with the request above but uses its own HeaderProto structure, so the two
    /// layouts can differ.
    /// </summary>
    public static int EncodeSC_RECEIVE_ACTION_POINT_ACK(CMessage msg, ref CNetData poNetData) { SC_RECEIVE_ACTION_POINT_ACK	data = (SC_RECEIVE_ACTION_POINT_ACK)msg;	HeaderProto.EncodeRECEIVE_ACTION_POINT_ACK(data.m_Info, ref poNetData);	return poNetData.GetDataLen(); }
    /// <summary>
    /// Reads the RECEIVE_ACTION_POINT_ACK body; the returned message is always a new instance,
    /// never null, because this wrapper adds no check of its own.
    /// </summary>
    public static CMessage DecodeSC_RECEIVE_ACTION_POINT_ACK(ref CNetData poNetData) {	SC_RECEIVE_ACTION_POINT_ACK msg = new SC_RECEIVE_ACTION_POINT_ACK(); msg.m_Info = (HeaderProto.RECEIVE_ACTION_POINT_ACK)(HeaderProto.DecodeRECEIVE_ACTION_POINT_ACK(ref poNetData));	return msg; }

    //请求添加好友回应
    public static int EncodeCS_RESPONSE_ADD_FRIEND_REQ(CMessage msg, ref CNetData poNetData) { CS_RESPONSE_ADD_FRIEND_REQ	data = (CS_RESPONSE_ADD_FRIEND_REQ)msg;	HeaderProto.EncodeRESPONSE_ADD_FRIEND_REQ(data.m_Info, ref poNetData);	return poNetData.GetDataLen(); }
    /// <summary>
    /// Decodes the reply to a friend request. Whatever fields it carries live in
    /// HeaderProto.RESPONSE_ADD_FRIEND_REQ, not in this class.
    /// </summary>
    public static CMessage DecodeCS_RESPONSE_ADD_FRIEND_REQ(ref CNetData poNetData) {	CS_RESPONSE_ADD_FRIEND_REQ msg = new CS_RESPONSE_ADD_FRIEND_REQ(); msg.m_Info = (HeaderProto.RESPONSE_ADD_FRIEND_REQ)(HeaderProto.DecodeRESPONSE_ADD_FRIEND_REQ(ref poNetData));	return msg; }

    //请求添加好友通知
    public static int EncodeSC_REQUEST_ADD_FRIEND_NTF(CMessage msg, ref CNetData poNetData) { SC_REQUEST_ADD_FRIEND_NTF	data = (SC_REQUEST_ADD_FRIEND_NTF)msg;	HeaderProto.EncodeREQUEST_ADD_FRIEND_NTF(data.m_Info, ref poNetData);	return poNetData.GetDataLen(); }
    /// <summary>
    /// Notification body for an incoming friend request, decoded in one call with no length or
    /// count prefix added here.
    /// </summary>
    public static CMessage DecodeSC_REQUEST_ADD_FRIEND_NTF(ref CNetData poNetData) {	SC_REQUEST_ADD_FRIEND_NTF msg = new SC_REQUEST_ADD_FRIEND_NTF(); msg.m_Info = (HeaderProto.REQUEST_ADD_FRIEND_NTF)(HeaderProto.DecodeREQUEST_ADD_FRIEND_NTF(ref poNetData));	return msg; }

    //好友信息变动
    public static int EncodeSC_FRIEND_INFO_CHANGE_NTF(CMessage msg, ref CNetData poNetData) { SC_FRIEND_INFO_CHANGE_NTF	data = (SC_FRIEND_INFO_CHANGE_NTF)msg;	HeaderProto.EncodeFRIEND_INFO_CHANGE_NTF(data.m_Info, ref poNetData);	return poNetData.GetDataLen(); }
    /// <summary>
    /// Wraps FRIEND_INFO_CHANGE_NTF; the encode and decode pair here must stay symmetric with the
    /// HeaderProto pair they call.
    /// </summary>
    public static CMessage DecodeSC_FRIEND_INFO_CHANGE_NTF(ref CNetData poNetData) {	SC_FRIEND_INFO_CHANGE_NTF msg = new SC_FRIEND_INFO_CHANGE_NTF(); msg.m_Info = (HeaderProto.FRIEND_INFO_CHANGE_NTF)(HeaderProto.DecodeFRIEND_INFO_CHANGE_NTF(ref poNetData));	return msg; }

    //删除好友邀请
    public static int EncodeSC_FRIEND_REMOVE_INVITE_NTF(CMessage msg, ref CNetData poNetData) { SC_FRIEND_REMOVE_INVITE_NTF	data = (SC_FRIEND_REMOVE_INVITE_NTF)msg;	HeaderProto.EncodeFRIEND_REMOVE_INVITE_NTF(data.m_Info, ref poNetData);	return poNetData.GetDataLen(); }
    /// <summary>
    /// Removal-of-invite notification; like its neighbours, it relies on HeaderProto for every byte
    /// of the body.
    /// </summary>
    public static CMessage DecodeSC_FRIEND_REMOVE_INVITE_NTF(ref CNetData poNetData) {	SC_FRIEND_REMOVE_INVITE_NTF msg = new SC_FRIEND_REMOVE_INVITE_NTF(); msg.m_Info = (HeaderProto.FRIEND_REMOVE_INVITE_NTF)(HeaderProto.DecodeFRIEND_REMOVE_INVITE_NTF(ref poNetData));	return msg; }

    //请求好友助战列表
    public static int EncodeCS_FRIEND_ASSIST_LIST_REQ(CMessage msg, ref CNetData poNetData) { CS_FRIEND_ASSIST_LIST_REQ	data = (CS_FRIEND_ASSIST_LIST_REQ)msg;	HeaderProto.EncodeFRIEND_ASSIST_LIST_REQ(data.m_Info, ref poNetData);	return poNetData.GetDataLen(); }
    /// <summary>
    /// The assist-list request carries only its HeaderProto body; the list itself comes back in
    /// SC_FRIEND_ASSIST_LIST_ACK below.
    /// </summary>
    public static CMessage DecodeCS_FRIEND_ASSIST_LIST_REQ(ref CNetData poNetData) { CS_FRIEND_ASSIST_LIST_REQ msg = new CS_FRIEND_ASSIST_LIST_REQ();	msg.m_Info = (HeaderProto.FRIEND_ASSIST_LIST_REQ)(HeaderProto.DecodeFRIEND_ASSIST_LIST_REQ(ref poNetData));	return msg; }

    /// <summary>
    /// Writes one assist entry as two consecutive parts: first the helper's person info through
    /// HeaderProto, then the battle pet through EncodeSPetInfo in this class. There is no separator
    /// or length between them, so the decoder must read them in exactly this order.
    /// </summary>
    public static int EncodeSAssistBattleInfo(CMessage msg, ref CNetData poNetData) { SAssistBattleInfo xx = (SAssistBattleInfo)msg; HeaderProto.EncodeSAssistBattlePersonInfo(xx.m_Assistor, ref poNetData);EncodeSPetInfo(xx.m_BattlePet, ref poNetData);	return poNetData.GetDataLen(); }
    /// <summary>
    /// Reads the person info, then the pet, matching the write order of EncodeSAssistBattleInfo.
    /// Swapping these two lines would misread every following byte.
    /// </summary>
    public static CMessage DecodeSAssistBattleInfo(ref CNetData poNetData) {SAssistBattleInfo xx = new SAssistBattleInfo(); xx.m_Assistor = (HeaderProto.SAssistBattlePersonInfo)HeaderProto.DecodeSAssistBattlePersonInfo(ref poNetData);xx.m_BattlePet = (SPetInfo)DecodeSPetInfo(ref poNetData);	return xx; }

    /// <summary>
    /// The count is appended first, before any range check. If Add fails, -1 is returned and
    /// nothing else is written.
    /// </summary>
    public static int EncodeSC_FRIEND_ASSIST_LIST_ACK(CMessage msg, ref CNetData poNetData) { SC_FRIEND_ASSIST_LIST_ACK	data = (SC_FRIEND_ASSIST_LIST_ACK)msg;	if (poNetData.Add(data.m_Count) == -1){	return -1;	}
	// Only counts from 0 to 30 are accepted. A count outside that range returns -1 after the count
	// has already been appended, so the buffer then holds a prefix with no entries.
	if (data.m_Count > 30 || data.m_Count < 0) {	return -1;		}
		// The loop is capped at 30 and breaks at m_Count, so entries 0 to m_Count-1 are written.
		// For example, m_Count = 3 writes m_Assistors[0], [1] and [2] and stops at index 3.
		// m_Assistors must therefore hold at least m_Count elements.
		for (int xx_index = 0; xx_index < 30; ++xx_index) {		if (xx_index >= data.m_Count) {	break;		}		EncodeSAssistBattleInfo(data.m_Assistors[xx_index], ref poNetData);		}
	return poNetData.GetDataLen(); }
    /// <summary>
    /// Reads the count before anything else; if Del fails, the whole message is dropped and null is
    /// returned.
    /// </summary>
    public static CMessage DecodeSC_FRIEND_ASSIST_LIST_ACK(ref CNetData poNetData) { SC_FRIEND_ASSIST_LIST_ACK msg = new SC_FRIEND_ASSIST_LIST_ACK();	if (poNetData.Del(ref msg.m_Count) == -1) {	return null; }
	// The same 0 to 30 bound as the encoder. It keeps a corrupt or hostile count from driving the
	// loop past the array, and rejects negatives.
	if (msg.m_Count > 30 || msg.m_Count < 0) {	return null; }
		// Fills slots 0 to m_Count-1 in wire order; later slots are left as the constructor made
		// them. m_Assistors must already exist with room for m_Count entries, or indexing throws.
		for (int xx_index = 0; xx_index < 30; ++xx_index) {		if (xx_index >= msg.m_Count) {	break;		}		msg.m_Assistors[xx_index] = (SAssistBattleInfo)DecodeSAssistBattleInfo(ref poNetData);		}
	return msg; }

    //请求选择好友助战
    public static int EncodeCS_SELECT_FRIEND_ASSIST_REQ(CMessage msg, ref CNetData poNetData) { CS_SELECT_FRIEND_ASSIST_REQ	data = (CS_SELECT_FRIEND_ASSIST_REQ)msg;	HeaderProto.EncodeSELECT_FRIEND_ASSIST_REQ(data.m_Info, ref poNetData);	return poNetData.GetDataLen(); }
    /// <summary>
    /// Selection request for a helper; its body layout is HeaderProto.SELECT_FRIEND_ASSIST_REQ.
    /// </summary>
    public static CMessage DecodeCS_SELECT_FRIEND_ASSIST_REQ(ref CNetData poNetData) {	CS_SELECT_FRIEND_ASSIST_REQ msg = new CS_SELECT_FRIEND_ASSIST_REQ(); msg.m_Info = (HeaderProto.SELECT_FRIEND_ASSIST_REQ)(HeaderProto.DecodeSELECT_FRIEND_ASSIST_REQ(ref poNetData));	return msg; }

    public static int EncodeSC_SELECT_FRIEND_ASSIST_ACK(CMessage msg, ref CNetData poNetData) { SC_SELECT_FRIEND_ASSIST_ACK	data = (SC_SELECT_FRIEND_ASSIST_ACK)msg;	HeaderProto.EncodeSELECT_FRIEND_ASSIST_ACK(data.m_Info, ref poNetData);	return poNetData.GetDataLen(); }
    /// <summary>
    /// Decodes the server's answer to the selection request as a single HeaderProto structure.
    /// </summary>
    public static CMessage DecodeSC_SELECT_FRIEND_ASSIST_ACK(ref CNetData poNetData) {	SC_SELECT_FRIEND_ASSIST_ACK msg = new SC_SELECT_FRIEND_ASSIST_ACK(); msg.m_Info = (HeaderProto.SELECT_FRIEND_ASSIST_ACK)(HeaderProto.DecodeSELECT_FRIEND_ASSIST_ACK(ref poNetData));	return msg; }

    //触发深渊
    public static int EncodeSC_ABYSS_TRIGGER_ACK(CMessage msg, ref CNetData poNetData) { SC_ABYSS_TRIGGER_ACK	data = (SC_ABYSS_TRIGGER_ACK)msg;	HeaderProto.EncodeABYSS_TRIGGER_ACK(data.m_Info, ref poNetData);	return poNetData.GetDataLen(); }
    /// <summary>
    /// Abyss trigger ack; there is no matching request codec here, so this message is only decoded
    /// and encoded in its ack form.
    /// </summary>
    public static CMessage DecodeSC_ABYSS_TRIGGER_ACK(ref CNetData poNetData) {	SC_ABYSS_TRIGGER_ACK msg = new SC_ABYSS_TRIGGER_ACK(); msg.m_Info = (HeaderProto.ABYSS_TRIGGER_ACK)(HeaderProto.DecodeABYSS_TRIGGER_ACK(ref poNetData));	return msg; }

    //开放深渊请求
    public static int EncodeCS_ABYSS_OPEN_REQ(CMessage msg, ref CNetData poNetData) { CS_ABYSS_OPEN_REQ	data = (CS_ABYSS_OPEN_REQ)msg;	HeaderProto.EncodeABYSS_OPEN_REQ(data.m_Info, ref poNetData);	return poNetData.GetDataLen(); }
    /// <summary>
    /// Open-abyss request body, read in one HeaderProto call.
    /// </summary>
    public static CMessage DecodeCS_ABYSS_OPEN_REQ(ref CNetData poNetData) {	CS_ABYSS_OPEN_REQ msg = new CS_ABYSS_OPEN_REQ(); msg.m_Info = (HeaderProto.ABYSS_OPEN_REQ)(HeaderProto.DecodeABYSS_OPEN_REQ(ref poNetData));	return msg; }

    public static int EncodeSC_ABYSS_OPEN_ACK(CMessage msg, ref CNetData poNetData) { SC_ABYSS_OPEN_ACK	data = (SC_ABYSS_OPEN_ACK)msg;	HeaderProto.EncodeABYSS_OPEN_ACK(data.m_Info, ref poNetData);	return poNetData.GetDataLen(); }
    /// <summary>
    /// Decodes the open ack. The same ABYSS_OPEN_ACK layout is reused by SC_ABYSS_OPEN_NTF below.
    /// </summary>
    public static CMessage DecodeSC_ABYSS_OPEN_ACK(ref CNetData poNetData) {	SC_ABYSS_OPEN_ACK msg = new SC_ABYSS_OPEN_ACK(); msg.m_Info = (HeaderProto.ABYSS_OPEN_ACK)(HeaderProto.DecodeABYSS_OPEN_ACK(ref poNetData));	return msg; }

    //开放深渊通知
    public static int EncodeSC_ABYSS_OPEN_NTF(CMessage msg, ref CNetData poNetData) { SC_ABYSS_OPEN_NTF	data = (SC_ABYSS_OPEN_NTF)msg;	HeaderProto.EncodeABYSS_OPEN_ACK(data.m_Info, ref poNetData);	return poNetData.GetDataLen(); }
    /// <summary>
    /// Decodes with the ABYSS_OPEN_ACK decoder to match the encoder above, and m_Info is typed as
    /// that ack structure.
    /// </summary>
    public static CMessage DecodeSC_ABYSS_OPEN_NTF(ref CNetData poNetData) {	SC_ABYSS_OPEN_NTF msg = new SC_ABYSS_OPEN_NTF(); msg.m_Info = (HeaderProto.ABYSS_OPEN_ACK)(HeaderProto.DecodeABYSS_OPEN_ACK(ref poNetData));	return msg; }

    //请求已触发深渊列表
    public static int EncodeCS_GET_ABYSS_TRIGGER_LIST_REQ(CMessage msg, ref CNetData poNetData) { CS_GET_ABYSS_TRIGGER_LIST_REQ	data = (CS_GET_ABYSS_TRIGGER_LIST_REQ)msg;	HeaderProto.EncodeGET_ABYSS_TRIGGER_LIST_REQ(data.m_Info, ref poNetData);	return poNetData.GetDataLen(); }
    /// <summary>
    /// Request for the triggered-abyss list, read as one HeaderProto structure.
    /// </summary>
    public static CMessage DecodeCS_GET_ABYSS_TRIGGER_LIST_REQ(ref CNetData poNetData) {	CS_GET_ABYSS_TRIGGER_LIST_REQ msg = new CS_GET_ABYSS_TRIGGER_LIST_REQ(); msg.m_Info = (HeaderProto.GET_ABYSS_TRIGGER_LIST_REQ)(HeaderProto.DecodeGET_ABYSS_TRIGGER_LIST_REQ(ref poNetData));	return msg; }

    public static int EncodeSC_GET_ABYSS_TRIGGER_LIST_ACK(CMessage msg, ref CNetData poNetData) { SC_GET_ABYSS_TRIGGER_LIST_ACK	data = (SC_GET_ABYSS_TRIGGER_LIST_ACK)msg;	HeaderProto.EncodeGET_ABYSS_TRIGGER_LIST_ACK(data.m_Info, ref poNetData);	return poNetData.GetDataLen(); }
    /// <summary>
    /// The list ack's body, including any count it carries, is handled inside HeaderProto.
    /// </summary>
    public static CMessage DecodeSC_GET_ABYSS_TRIGGER_LIST_ACK(ref CNetData poNetData) {	SC_GET_ABYSS_TRIGGER_LIST_ACK msg = new SC_GET_ABYSS_TRIGGER_LIST_ACK(); msg.m_Info = (HeaderProto.GET_ABYSS_TRIGGER_LIST_ACK)(HeaderProto.DecodeGET_ABYSS_TRIGGER_LIST_ACK(ref poNetData));	return msg; }

    //请求开放深渊列表
    public static int EncodeCS_GET_ABYSS_OPEN_LIST_REQ(CMessage msg, ref CNetData poNetData) { CS_GET_ABYSS_OPEN_LIST_REQ	data = (CS_GET_ABYSS_OPEN_LIST_REQ)msg;	HeaderProto.EncodeGET_ABYSS_OPEN_LIST_REQ(data.m_Info, ref poNetData);	return poNetData.GetDataLen(); }
    /// <summary>
    /// Request for the open-abyss list; its ack layout, GET_ABYSS_OPEN_LIST_ACK, is also reused by
    /// SC_ENTER_ABYSS_ACK.
    /// </summary>
    public static CMessage DecodeCS_GET_ABYSS_OPEN_LIST_REQ(ref CNetData poNetData) {	CS_GET_ABYSS_OPEN_LIST_REQ msg = new CS_GET_ABYSS_OPEN_LIST_REQ(); msg.m_Info = (HeaderProto.GET_ABYSS_OPEN_LIST_REQ)(HeaderProto.DecodeGET_ABYSS_OPEN_LIST_REQ(ref poNetData));	return msg; }

    public static int EncodeSC_GET_ABYSS_OPEN_LIST_ACK(CMessage msg, ref CNetData poNetData) { SC_GET_ABYSS_OPEN_LIST_ACK	data = (SC_GET_ABYSS_OPEN_LIST_ACK)msg;	HeaderProto.EncodeGET_ABYSS_OPEN_LIST_ACK(data.m_Info, ref poNetData);	return poNetData.GetDataLen(); }
    /// <summary>
    /// Decodes GET_ABYSS_OPEN_LIST_ACK, the same structure read after the result field in
    /// DecodeSC_ENTER_ABYSS_ACK.
    /// </summary>
    public static CMessage DecodeSC_GET_ABYSS_OPEN_LIST_ACK(ref CNetData poNetData) {	SC_GET_ABYSS_OPEN_LIST_ACK msg = new SC_GET_ABYSS_OPEN_LIST_ACK(); msg.m_Info = (HeaderProto.GET_ABYSS_OPEN_LIST_ACK)(HeaderProto.DecodeGET_ABYSS_OPEN_LIST_ACK(ref poNetData));	return msg; }

    //请求我的深渊录像
    public static int EncodeCS_GET_ABYSS_OPEN_REC_REQ(CMessage msg, ref CNetData poNetData) { CS_GET_ABYSS_OPEN_REC_REQ	data = (CS_GET_ABYSS_OPEN_REC_REQ)msg;	HeaderProto.EncodeGET_ABYSS_OPEN_REC_REQ(data.m_Info, ref poNetData);	return poNetData.GetDataLen(); }
    /// <summary>
    /// Request for the player's own abyss recordings, body from HeaderProto.
    /// </summary>
    public static CMessage DecodeCS_GET_ABYSS_OPEN_REC_REQ(ref CNetData poNetData) {	CS_GET_ABYSS_OPEN_REC_REQ msg = new CS_GET_ABYSS_OPEN_REC_REQ(); msg.m_Info = (HeaderProto.GET_ABYSS_OPEN_REC_REQ)(HeaderProto.DecodeGET_ABYSS_OPEN_REC_REQ(ref poNetData));	return msg; }

    public static int EncodeSC_GET_ABYSS_OPEN_REC_ACK(CMessage msg, ref CNetData poNetData) { SC_GET_ABYSS_OPEN_REC_ACK	data = (SC_GET_ABYSS_OPEN_REC_ACK)msg;	HeaderProto.EncodeGET_ABYSS_OPEN_REC_ACK(data.m_Info, ref poNetData);	return poNetData.GetDataLen(); }
    /// <summary>
    /// Recording list ack; like the others, it is a thin wrapper with no checks of its own.
    /// </summary>
    public static CMessage DecodeSC_GET_ABYSS_OPEN_REC_ACK(ref CNetData poNetData) {	SC_GET_ABYSS_OPEN_REC_ACK msg = new SC_GET_ABYSS_OPEN_REC_ACK(); msg.m_Info = (HeaderProto.GET_ABYSS_OPEN_REC_ACK)(HeaderProto.DecodeGET_ABYSS_OPEN_REC_ACK(ref poNetData));	return msg; }

    //深渊进入成功
    public static int EncodeSC_ENTER_ABYSS_ACK(CMessage msg, ref CNetData poNetData) { SC_ENTER_ABYSS_ACK	data = (SC_ENTER_ABYSS_ACK)msg;	if (poNetData.Add(data.m_Result) == -1){	return -1;	}
	// Because the body reuses the open-list layout, a client can read the entered abyss with the
	// same structure it uses for the open list.
	HeaderProto.EncodeGET_ABYSS_OPEN_LIST_ACK(data.m_Info, ref poNetData);	return poNetData.GetDataLen(); }
    /// <summary>
    /// Reads m_Result first to mirror the encoder; a failed read returns null before the body is
    /// touched.
    /// </summary>
    public static CMessage DecodeSC_ENTER_ABYSS_ACK(ref CNetData poNetData) { SC_ENTER_ABYSS_ACK msg = new SC_ENTER_ABYSS_ACK();	if (poNetData.Del(ref msg.m_Result) == -1) {	return null; }
	// The body is read only after the result, and is typed as the open-list ack.
	msg.m_Info = (HeaderProto.GET_ABYSS_OPEN_LIST_ACK)(HeaderProto.DecodeGET_ABYSS_OPEN_LIST_ACK(ref poNetData));	return msg; }

    //深渊切换布阵
    public static int EncodeSC_ABYSS_RUN_NTF(CMessage msg, ref CNetData poNetData) { SC_ABYSS_RUN_NTF	data = (SC_ABYSS_RUN_NTF)msg;	if (poNetData.Add(data.m_ActivityAbyssDBID) == -1){	return -1;	}
	return poNetData.GetDataLen(); }
    /// <summary>
    /// Reads that single id back, returning null if the read fails.
    /// </summary>
    public static CMessage DecodeSC_ABYSS_RUN_NTF(ref CNetData poNetData) { SC_ABYSS_RUN_NTF msg = new SC_ABYSS_RUN_NTF();	if (poNetData.Del(ref msg.m_ActivityAbyssDBID) == -1) {	return null; }
	return msg; }

    // ========== 点金 ==========

    public static int EncodeCS_DIANJIN_REQ(CMessage msg, ref CNetData poNetData) { CS_DIANJIN_REQ data = (CS_DIANJIN_REQ)msg; if (poNetData.Add(data.m_Type) == -1) return -1; return poNetData.GetDataLen(); }
    public static CMessage DecodeCS_DIANJIN_REQ(ref CNetData poNetData) { CS_DIANJIN_REQ msg = new CS_DIANJIN_REQ(); if (poNetData.Del(ref msg.m_Type) == -1) return null; return msg; }
    /// <summary>
    /// Six fields are appended in a fixed order: type, available times, used times, cost, amount
    /// added, crit. The first failed Add returns -1 and leaves the earlier fields in the buffer.
    /// </summary>
    public static int EncodeSC_DIANJIN_ACK(CMessage msg, ref CNetData poNetData) { SC_DIANJIN_ACK data = (SC_DIANJIN_ACK)msg; if (poNetData.Add(data.m_Type) == -1) return -1; if (poNetData.Add(data.m_AvailableTimes) == -1) return -1; if (poNetData.Add(data.m_UsedTimes) == -1) return -1; if (poNetData.Add(data.m_Cost) == -1) return -1; if (poNetData.Add(data.m_Add) == -1) return -1; if (poNetData.Add(data.m_Crit) == -1) return -1; return poNetData.GetDataLen(); }
    /// <summary>
    /// Reads the six fields in the encoder's order. Any failed Del returns null and discards the
    /// partly filled message.
    /// </summary>
    public static CMessage DecodeSC_DIANJIN_ACK(ref CNetData poNetData) { SC_DIANJIN_ACK msg = new SC_DIANJIN_ACK(); if (poNetData.Del(ref msg.m_Type) == -1) return null; if (poNetData.Del(ref msg.m_AvailableTimes) == -1) return null; if (poNetData.Del(ref msg.m_UsedTimes) == -1) return null; if (poNetData.Del(ref msg.m_Cost) == -1) return null; if (poNetData.Del(ref msg.m_Add) == -1) return null; if (poNetData.Del(ref msg.m_Crit) == -1) return null; return msg; }

    /// <summary>
    /// There are no fields; the cast still checks the type, and the buffer length is returned
    /// unchanged.
    /// </summary>
    public static int EncodeCS_DIANJIN_INFO_REQ(CMessage msg, ref CNetData poNetData) { CS_DIANJIN_INFO_REQ data = (CS_DIANJIN_INFO_REQ)msg; return poNetData.GetDataLen(); }
    /// <summary>
    /// Reads nothing from the buffer, so the read position stays where it was.
    /// </summary>
    public static CMessage DecodeCS_DIANJIN_INFO_REQ(ref CNetData poNetData) { CS_DIANJIN_INFO_REQ msg = new CS_DIANJIN_INFO_REQ(); return msg; }
    /// <summary>
    /// Two counters, available then used, with the same order as the matching fields of the DIANJIN
    /// ack.
    /// </summary>
    public static int EncodeSC_DIANJIN_INFO_ACK(CMessage msg, ref CNetData poNetData) { SC_DIANJIN_INFO_ACK data = (SC_DIANJIN_INFO_ACK)msg; if (poNetData.Add(data.m_AvailableTimes) == -1) return -1; if (poNetData.Add(data.m_UsedTimes) == -1) return -1; return poNetData.GetDataLen(); }
    /// <summary>
    /// Mirrors the two-field write order; returns null on the first failed read.
    /// </summary>
    public static CMessage DecodeSC_DIANJIN_INFO_ACK(ref CNetData poNetData) { SC_DIANJIN_INFO_ACK msg = new SC_DIANJIN_INFO_ACK(); if (poNetData.Del(ref msg.m_AvailableTimes) == -1) return null; if (poNetData.Del(ref msg.m_UsedTimes) == -1) return null; return msg; }

    // ========== 活动次数 ==========

    public static int EncodeSActivityTimesInfo(CMessage msg, ref CNetData poNetData) { SActivityTimesInfo data = (SActivityTimesInfo)msg; if (poNetData.Add(data.m_AvailableTimes) == -1) return -1; if (poNetData.Add(data.m_Buys) == -1) return -1; return poNetData.GetDataLen(); }
    /// <summary>
    /// Returns null if either field cannot be read.
    /// </summary>
    public static CMessage DecodeSActivityTimesInfo(ref CNetData poNetData) { SActivityTimesInfo msg = new SActivityTimesInfo(); if (poNetData.Del(ref msg.m_AvailableTimes) == -1) return null; if (poNetData.Del(ref msg.m_Buys) == -1) return null; return msg; }
    /// <summary>
    /// The body is empty; the request is identified by its message type alone.
    /// </summary>
    public static int EncodeCS_ACTIVITY_TIMES_INFO_REQ(CMessage msg, ref CNetData poNetData) { CS_ACTIVITY_TIMES_INFO_REQ data = (CS_ACTIVITY_TIMES_INFO_REQ)msg; return poNetData.GetDataLen(); }
    public static CMessage DecodeCS_ACTIVITY_TIMES_INFO_REQ(ref CNetData poNetData) { CS_ACTIVITY_TIMES_INFO_REQ msg = new CS_ACTIVITY_TIMES_INFO_REQ(); return msg; }
    /// <summary>
    /// Writes twelve SActivityTimesInfo entries back to back with no count or tags. The fixed order
    /// is the only thing that tells the decoder which activity each pair belongs to.
    /// </summary>
    public static int EncodeSC_ACTIVITY_TIMES_INFO_ACK(CMessage msg, ref CNetData poNetData) { SC_ACTIVITY_TIMES_INFO_ACK data = (SC_ACTIVITY_TIMES_INFO_ACK)msg; EncodeSActivityTimesInfo(data.m_WorldBoss, ref poNetData); EncodeSActivityTimesInfo(data.m_PetTrain, ref poNetData); EncodeSActivityTimesInfo(data.m_MoneyDungeon, ref poNetData); EncodeSActivityTimesInfo(data.m_EquipTrain, ref poNetData); EncodeSActivityTimesInfo(data.m_FMTower, ref poNetData); EncodeSActivityTimesInfo(data.m_Team, ref poNetData); EncodeSActivityTimesInfo(data.m_PVP, ref poNetData); EncodeSActivityTimesInfo(data.m_SkyRank, ref poNetData); EncodeSActivityTimesInfo(data.m_Chaos, ref poNetData); EncodeSActivityTimesInfo(data.m_V3V3, ref poNetData); EncodeSActivityTimesInfo(data.m_V1V1, ref poNetData); EncodeSActivityTimesInfo(data.m_V15V15, ref poNetData); return poNetData.GetDataLen(); }
    /// <summary>
    /// Reads the twelve entries in exactly the order EncodeSC_ACTIVITY_TIMES_INFO_ACK wrote them.
    /// Adding or reordering an activity means changing both methods together.
    /// </summary>
    public static CMessage DecodeSC_ACTIVITY_TIMES_INFO_ACK(ref CNetData poNetData) { SC_ACTIVITY_TIMES_INFO_ACK msg = new SC_ACTIVITY_TIMES_INFO_ACK(); msg.m_WorldBoss = (SActivityTimesInfo)DecodeSActivityTimesInfo(ref poNetData); msg.m_PetTrain = (SActivityTimesInfo)DecodeSActivityTimesInfo(ref poNetData); msg.m_MoneyDungeon = (SActivityTimesInfo)DecodeSActivityTimesInfo(ref poNetData); msg.m_EquipTrain = (SActivityTimesInfo)DecodeSActivityTimesInfo(ref poNetData); msg.m_FMTower = (SActivityTimesInfo)DecodeSActivityTimesInfo(ref poNetData); msg.m_Team = (SActivityTimesInfo)DecodeSActivityTimesInfo(ref poNetData); msg.m_PVP = (SActivityTimesInfo)DecodeSActivityTimesInfo(ref poNetData); msg.m_SkyRank = (SActivityTimesInfo)DecodeSActivityTimesInfo(ref poNetData); msg.m_Chaos = (SActivityTimesInfo)DecodeSActivityTimesInfo(ref poNetData); msg.m_V3V3 = (SActivityTimesInfo)DecodeSActivityTimesInfo(ref poNetData); msg.m_V1V1 = (SActivityTimesInfo)DecodeSActivityTimesInfo(ref poNetData); msg.m_V15V15 = (SActivityTimesInfo)DecodeSActivityTimesInfo(ref poNetData); return msg; }

    // ========== 邮件 ==========

    public static int EncodeSC_MAIL_LIST_NTF(CMessage msg, ref CNetData poNetData) { SC_MAIL_LIST_NTF data = (SC_MAIL_LIST_NTF)msg; HeaderProto.EncodeMAIL_LIST(data.m_List, ref poNetData); return poNetData.GetDataLen(); }
    public static CMessage DecodeSC_MAIL_LIST_NTF(ref CNetData poNetData) { SC_MAIL_LIST_NTF msg = new SC_MAIL_LIST_NTF(); msg.m_List = (HeaderProto.MAIL_LIST)HeaderProto.DecodeMAIL_LIST(ref poNetData); return msg; }
    /// <summary>
    /// Sends m_MailInfo in the HeaderProto SEND_MAIL layout.
    /// </summary>
    public static int EncodeCS_SEND_MAIL_REQ(CMessage msg, ref CNetData poNetData) { CS_SEND_MAIL_REQ data = (CS_SEND_MAIL_REQ)msg; HeaderProto.EncodeSEND_MAIL(data.m_MailInfo, ref poNetData); return poNetData.GetDataLen(); }
    public static CMessage DecodeCS_SEND_MAIL_REQ(ref CNetData poNetData) { CS_SEND_MAIL_REQ msg = new CS_SEND_MAIL_REQ(); msg.m_MailInfo = (HeaderProto.SEND_MAIL)HeaderProto.DecodeSEND_MAIL(ref poNetData); return msg; }
    /// <summary>
    /// The ack carries only m_Result and returns -1 if appending it fails.
    /// </summary>
    public static int EncodeSC_SEND_MAIL_ACK(CMessage msg, ref CNetData poNetData) { SC_SEND_MAIL_ACK data = (SC_SEND_MAIL_ACK)msg; if (poNetData.Add(data.m_Result) == -1) return -1; return poNetData.GetDataLen(); }
    public static CMessage DecodeSC_SEND_MAIL_ACK(ref CNetData poNetData) { SC_SEND_MAIL_ACK msg = new SC_SEND_MAIL_ACK(); if (poNetData.Del(ref msg.m_Result) == -1) return null; return msg; }
    /// <summary>
    /// Claiming attachments needs only the mail's id, written as a single field.
    /// </summary>
    public static int EncodeCS_GET_ITEM_FROM_MAIL_REQ(CMessage msg, ref CNetData poNetData) { CS_GET_ITEM_FROM_MAIL_REQ data = (CS_GET_ITEM_FROM_MAIL_REQ)msg; if (poNetData.Add(data.m_MailID) == -1) return -1; return poNetData.GetDataLen(); }
    /// <summary>
    /// Reads back the single id, returning null on failure.
    /// </summary>
    public static CMessage DecodeCS_GET_ITEM_FROM_MAIL_REQ(ref CNetData poNetData) { CS_GET_ITEM_FROM_MAIL_REQ msg = new CS_GET_ITEM_FROM_MAIL_REQ(); if (poNetData.Del(ref msg.m_MailID) == -1) return null; return msg; }
}
