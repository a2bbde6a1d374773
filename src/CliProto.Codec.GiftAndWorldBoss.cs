/*
 * Converts the gift, sign-in, ten-day quest, activation-code, EP/DP, card-flip and world-boss
 * messages to and from a CNetData byte stream. Each Encode method casts the CMessage to its
 * concrete type, appends its fields in a fixed order with Add or AddString, and returns
 * GetDataLen, or -1 if an Add or a count check fails. The matching Decode method builds a new
 * message and reads the same fields in the same order with Del or DelString, returning null on a
 * failed read or a bad count. Variable-length arrays go on the wire as a count followed by that
 * many elements, and the count is bounded by the same cap on both sides. Nested structs are handed
 * to their own encoders, here or in HeaderProto, so any change to field order must be made in both
 * directions at once.
 */
using System.Xml.Serialization;
using UnityEngine;

public partial class CliProto
{
//SC推送天空中每种卡片剩余的数量(自己和其他人可领取的数量)
	public static int EncodeSC_PVP_CARD_NTF(CMessage msg, ref CNetData poNetData)
	{
		// The explicit cast throws InvalidCastException if msg is not an SC_PVP_CARD_NTF, so the
		// dispatcher must pair each encoder with its own message type.
		CliProto.SC_PVP_CARD_NTF info = (CliProto.SC_PVP_CARD_NTF)msg;
		if( poNetData.Add(info.m_GetCount) == -1 ) {	return -1;	}
		// The count is written before this range check runs. Valid counts are 0 to 5: a count of 3
		// writes the count and then three card infos, while 6 or -1 makes the method return -1.
		if( info.m_GetCount > 5 || info.m_GetCount < 0 ) {	return -1;	}
		// The loop runs to the fixed cap of 5 but breaks at the count, so only the first
		// m_GetCount entries of m_CardInfos are sent and any later slots are ignored.
		for( int i = 0; i < 5; i++ )
		{
			if( i >= info.m_GetCount )	{	break;	}
			// EncodeSLevelSelectCardInfo appends each element's fields right after the previous
			// one, so the elements have no separator or length of their own.
			CliProto.EncodeSLevelSelectCardInfo (info.m_CardInfos[i], ref poNetData);
		}
		// The second list follows the first with its own count. With 2 get cards and 1 temp card,
		// the stream is: 2, card, card, 1, card.
		if( poNetData.Add(info.m_TempCount) == -1 ) {	return -1;	}
		if( info.m_TempCount > 5 || info.m_TempCount < 0 ) {	return -1;	}
		for( int i = 0; i < 5; i++ )
		{
			if( i >= info.m_TempCount )	{	break;	}
			CliProto.EncodeSLevelSelectCardInfo (info.m_TempCardInfos[i], ref poNetData);
		}
		// On success this returns the length reported by GetDataLen, which lets callers tell it
		// apart from the -1 failure value.
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeSC_PVP_CARD_NTF(ref CNetData poNetData)
	{
		CliProto.SC_PVP_CARD_NTF info = new CliProto.SC_PVP_CARD_NTF();
		// Del fills the field through ref and must read the same width that Add wrote for it.
		if( poNetData.Del(ref info.m_GetCount) == -1 ) {	return null;	}
		// A count outside 0 to 5 read from the stream yields null, so no card data is read and the
		// array is never indexed past 4.
		if( info.m_GetCount > 5 || info.m_GetCount < 0 ) {	return null;	}
		for( int i = 0; i < 5; i++ )
		{
			if( i >= info.m_GetCount )	{	break;	}
			// This writes into info.m_CardInfos by index, so a freshly constructed SC_PVP_CARD_NTF
			// must already hold an array with at least five slots.
			info.m_CardInfos[i] = (CliProto.SLevelSelectCardInfo)CliProto.DecodeSLevelSelectCardInfo(ref poNetData);
		}
		// m_TempCount is read only after all m_GetCount cards, which matches the order in the
		// encoder.
		if( poNetData.Del(ref info.m_TempCount) == -1 ) {	return null;	}
		if( info.m_TempCount > 5 || info.m_TempCount < 0 ) {	return null;	}
		for( int i = 0; i < 5; i++ )
		{
			if( i >= info.m_TempCount )	{	break;	}
			// Slots at or beyond m_TempCount are not touched and keep whatever the new message
			// started with.
			info.m_TempCardInfos[i] = (CliProto.SLevelSelectCardInfo)CliProto.DecodeSLevelSelectCardInfo(ref poNetData);
		}
		return info;
	}

//CS 打开卡片
	public static int EncodeCS_PVP_OPEN_CARD_REQ(CMessage msg, ref CNetData poNetData)
	{
		CliProto.CS_PVP_OPEN_CARD_REQ info = (CliProto.CS_PVP_OPEN_CARD_REQ)msg;
		// The request carries only the item index, so the wire form is one value.
		if( poNetData.Add(info.m_ItemIndex) == -1 ) {	return -1;	}
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeCS_PVP_OPEN_CARD_REQ(ref CNetData poNetData)
	{
		CliProto.CS_PVP_OPEN_CARD_REQ info = new CliProto.CS_PVP_OPEN_CARD_REQ();
		if( poNetData.Del(ref info.m_ItemIndex) == -1 ) {	return null;	}
		return info;
	}

//SC:打开卡片返回
	public static int EncodeSC_PVP_OPEN_CARD_ACK(CMessage msg, ref CNetData poNetData)
	{
		CliProto.SC_PVP_OPEN_CARD_ACK info = (CliProto.SC_PVP_OPEN_CARD_ACK)msg;
		// The acknowledgement sends back the same single field, m_ItemIndex, using the same layout
		// as the request.
		if( poNetData.Add(info.m_ItemIndex) == -1 ) {	return -1;	}
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeSC_PVP_OPEN_CARD_ACK(ref CNetData poNetData)
	{
		CliProto.SC_PVP_OPEN_CARD_ACK info = new CliProto.SC_PVP_OPEN_CARD_ACK();
		if( poNetData.Del(ref info.m_ItemIndex) == -1 ) {	return null;	}
		return info;
	}


//【签到】
//SC推送更新签到状态
	public static int EncodeSC_GIFT_SIGN_NTF(CMessage msg, ref CNetData poNetData)
	{
		CliProto.SC_GIFT_SIGN_NTF info = (CliProto.SC_GIFT_SIGN_NTF)msg;
		// The three sign-in fields are written in the order CanSign, SignCount, VIPSign, and
		// DecodeSC_GIFT_SIGN_NTF reads them back in that same order.
		if( poNetData.Add(info.m_CanSign) == -1 ) {	return -1;	}
		if( poNetData.Add(info.m_SignCount) == -1 ) {	return -1;	}
		if( poNetData.Add(info.m_VIPSign) == -1 ) {	return -1;	}
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeSC_GIFT_SIGN_NTF(ref CNetData poNetData)
	{
		CliProto.SC_GIFT_SIGN_NTF info = new CliProto.SC_GIFT_SIGN_NTF();
		if( poNetData.Del(ref info.m_CanSign) == -1 ) {	return null;	}
		if( poNetData.Del(ref info.m_SignCount) == -1 ) {	return null;	}
		if( poNetData.Del(ref info.m_VIPSign) == -1 ) {	return null;	}
		return info;
	}

//CS: 本日签到
	public static int EncodeCS_GIFT_SIGN_REQ(CMessage msg, ref CNetData poNetData)
	{
		CliProto.CS_GIFT_SIGN_REQ info = (CliProto.CS_GIFT_SIGN_REQ)msg;
		// The day comes before the VIP flag. Swapping these two lines without changing the decoder
		// would swap the values on the other side.
		if( poNetData.Add(info.m_Day) == -1 ) {	return -1;	}
		if( poNetData.Add(info.m_IsVIP) == -1 ) {	return -1;	}
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeCS_GIFT_SIGN_REQ(ref CNetData poNetData)
	{
		CliProto.CS_GIFT_SIGN_REQ info = new CliProto.CS_GIFT_SIGN_REQ();
		if( poNetData.Del(ref info.m_Day) == -1 ) {	return null;	}
		if( poNetData.Del(ref info.m_IsVIP) == -1 ) {	return null;	}
		return info;
	}

//SC: 本日签到回包
	public static int EncodeSC_GIFT_SIGN_ACK(CMessage msg, ref CNetData poNetData)
	{
		CliProto.SC_GIFT_SIGN_ACK info = (CliProto.SC_GIFT_SIGN_ACK)msg;
		// m_OK comes first and is followed by the Day and IsVIP fields of the request.
		if( poNetData.Add(info.m_OK) == -1 ) {	return -1;	}
		if( poNetData.Add(info.m_Day) == -1 ) {	return -1;	}
		if( poNetData.Add(info.m_IsVIP) == -1 ) {	return -1;	}
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeSC_GIFT_SIGN_ACK(ref CNetData poNetData)
	{
		CliProto.SC_GIFT_SIGN_ACK info = new CliProto.SC_GIFT_SIGN_ACK();
		if( poNetData.Del(ref info.m_OK) == -1 ) {	return null;	}
		if( poNetData.Del(ref info.m_Day) == -1 ) {	return null;	}
		if( poNetData.Del(ref info.m_IsVIP) == -1 ) {	return null;	}
		return info;
	}

//【等级礼包】
//SC: 推送可以领取的等级礼包
	public static int EncodeSC_GIFT_LEVEL_NTF(CMessage msg, ref CNetData poNetData)
	{
		CliProto.SC_GIFT_LEVEL_NTF info = (CliProto.SC_GIFT_LEVEL_NTF)msg;
		if( poNetData.Add(info.m_Count) == -1 ) {	return -1;	}
		// The level list allows up to 100 entries, which is a larger cap than the card lists use.
		// A count of 0 writes only the count.
		if( info.m_Count > 100 || info.m_Count < 0 ) {	return -1;	}
		for( int i = 0; i < 100; i++ )
		{
			if( i >= info.m_Count )	{	break;	}
			// Each level is a plain value added directly, so the list body is just m_Count values
			// in a row.
			if( poNetData.Add(info.m_Level[i]) == -1 ) {	return -1;	}
		}
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeSC_GIFT_LEVEL_NTF(ref CNetData poNetData)
	{
		CliProto.SC_GIFT_LEVEL_NTF info = new CliProto.SC_GIFT_LEVEL_NTF();
		if( poNetData.Del(ref info.m_Count) == -1 ) {	return null;	}
		// On decode the same 0 to 100 bound guards m_Level before any element is read.
		if( info.m_Count > 100 || info.m_Count < 0 ) {	return null;	}
		for( int i = 0; i < 100; i++ )
		{
			if( i >= info.m_Count )	{	break;	}
			// If a read fails partway through the list, the whole message is dropped as null
			// rather than returned with only some of its levels.
			if( poNetData.Del(ref info.m_Level[i]) == -1 ) {	return null;	}
		}
		return info;
	}

//CS: 领取等级礼包
	public static int EncodeCS_GIFT_LEVEL(CMessage msg, ref CNetData poNetData)
	{
		CliProto.CS_GIFT_LEVEL info = (CliProto.CS_GIFT_LEVEL)msg;
		// The claim request names a single level to collect.
		if( poNetData.Add(info.m_Level) == -1 ) {	return -1;	}
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeCS_GIFT_LEVEL(ref CNetData poNetData)
	{
		CliProto.CS_GIFT_LEVEL info = new CliProto.CS_GIFT_LEVEL();
		if( poNetData.Del(ref info.m_Level) == -1 ) {	return null;	}
		return info;
	}

//【签到】
//10天可领任务信息
	public static int EncodeSDayQuestInfo(CMessage msg, ref CNetData poNetData)
	{
		CliProto.SDayQuestInfo info = (CliProto.SDayQuestInfo)msg;
		// SDayQuestInfo has no count of its own. Its three fields are written in a fixed order and
		// form one unit that is reused by both the list notice and the single-update notice.
		if( poNetData.Add(info.m_QuestId) == -1 ) {	return -1;	}
		if( poNetData.Add(info.m_FinishProgress) == -1 ) {	return -1;	}
		if( poNetData.Add(info.m_ScoreReceived) == -1 ) {	return -1;	}
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeSDayQuestInfo(ref CNetData poNetData)
	{
		CliProto.SDayQuestInfo info = new CliProto.SDayQuestInfo();
		if( poNetData.Del(ref info.m_QuestId) == -1 ) {	return null;	}
		if( poNetData.Del(ref info.m_FinishProgress) == -1 ) {	return null;	}
		if( poNetData.Del(ref info.m_ScoreReceived) == -1 ) {	return null;	}
		return info;
	}

//10天可领任务信息
	public static int EncodeSC_GIFT_DAY_NTF(CMessage msg, ref CNetData poNetData)
	{
		CliProto.SC_GIFT_DAY_NTF info = (CliProto.SC_GIFT_DAY_NTF)msg;
		if( poNetData.Add(info.m_Count) == -1 ) {	return -1;	}
		// Quest lists are capped at 100 entries, the same cap as the level list. Each entry adds
		// three fields, so 4 quests put 1 count followed by 12 values on the wire.
		if( info.m_Count > 100 || info.m_Count < 0 ) {	return -1;	}
		for( int i = 0; i < 100; i++ )
		{
			if( i >= info.m_Count )	{	break;	}
			// Each quest is encoded through EncodeSDayQuestInfo, so a change to that struct's
			// fields changes this list's layout as well.
			CliProto.EncodeSDayQuestInfo (info.m_Info[i], ref poNetData);
		}
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeSC_GIFT_DAY_NTF(ref CNetData poNetData)
	{
		CliProto.SC_GIFT_DAY_NTF info = new CliProto.SC_GIFT_DAY_NTF();
		if( poNetData.Del(ref info.m_Count) == -1 ) {	return null;	}
		if( info.m_Count > 100 || info.m_Count < 0 ) {	return null;	}
		for( int i = 0; i < 100; i++ )
		{
			if( i >= info.m_Count )	{	break;	}
			// The result of the nested decoder is cast back to SDayQuestInfo and stored by index
			// into m_Info.
			info.m_Info[i] = (CliProto.SDayQuestInfo)CliProto.DecodeSDayQuestInfo(ref poNetData);
		}
		return info;
	}

//某个10天任务信息更新
	public static int EncodeSC_GIFT_DAY_UPD(CMessage msg, ref CNetData poNetData)
	{
		CliProto.SC_GIFT_DAY_UPD info = (CliProto.SC_GIFT_DAY_UPD)msg;
		// There is no count or prefix here. The body is exactly one SDayQuestInfo, identical to
		// one element of the list above.
		CliProto.EncodeSDayQuestInfo (info.m_Info, ref poNetData);
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeSC_GIFT_DAY_UPD(ref CNetData poNetData)
	{
		CliProto.SC_GIFT_DAY_UPD info = new CliProto.SC_GIFT_DAY_UPD();
		// The decoder reads exactly one SDayQuestInfo and has no fields of its own to check.
		info.m_Info = (CliProto.SDayQuestInfo)CliProto.DecodeSDayQuestInfo(ref poNetData);
		return info;
	}

//领取每天积分
	public static int EncodeCS_GIFT_DAY_SCORE_REQ(CMessage msg, ref CNetData poNetData)
	{
		CliProto.CS_GIFT_DAY_SCORE_REQ info = (CliProto.CS_GIFT_DAY_SCORE_REQ)msg;
		// Score is claimed by quest id, the same m_QuestId that SDayQuestInfo carries.
		if( poNetData.Add(info.m_QuestId) == -1 ) {	return -1;	}
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeCS_GIFT_DAY_SCORE_REQ(ref CNetData poNetData)
	{
		CliProto.CS_GIFT_DAY_SCORE_REQ info = new CliProto.CS_GIFT_DAY_SCORE_REQ();
		if( poNetData.Del(ref info.m_QuestId) == -1 ) {	return null;	}
		return info;
	}

//领取宝箱奖励
	public static int EncodeCS_GIFT_DAY_BOX_REQ(CMessage msg, ref CNetData poNetData)
	{
		CliProto.CS_GIFT_DAY_BOX_REQ info = (CliProto.CS_GIFT_DAY_BOX_REQ)msg;
		// A box is claimed by its id alone.
		if( poNetData.Add(info.m_BoxID) == -1 ) {	return -1;	}
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeCS_GIFT_DAY_BOX_REQ(ref CNetData poNetData)
	{
		CliProto.CS_GIFT_DAY_BOX_REQ info = new CliProto.CS_GIFT_DAY_BOX_REQ();
		if( poNetData.Del(ref info.m_BoxID) == -1 ) {	return null;	}
		return info;
	}

	public static int EncodeSC_GIFT_DAY_BOX_ACK(CMessage msg, ref CNetData poNetData)
	{
		CliProto.SC_GIFT_DAY_BOX_ACK info = (CliProto.SC_GIFT_DAY_BOX_ACK)msg;
		// The result comes first and the box id second, so the receiver can match the reply to the
		// box it asked for.
		if( poNetData.Add(info.m_Result) == -1 ) {	return -1;	}
		if( poNetData.Add(info.m_BoxID) == -1 ) {	return -1;	}
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeSC_GIFT_DAY_BOX_ACK(ref CNetData poNetData)
	{
		CliProto.SC_GIFT_DAY_BOX_ACK info = new CliProto.SC_GIFT_DAY_BOX_ACK();
		if( poNetData.Del(ref info.m_Result) == -1 ) {	return null;	}
		if( poNetData.Del(ref info.m_BoxID) == -1 ) {	return null;	}
		return info;
	}

//已经领取了哪些宝箱的奖励
	public static int EncodeSC_GIFT_DAY_BOX_NTF(CMessage msg, ref CNetData poNetData)
	{
		CliProto.SC_GIFT_DAY_BOX_NTF info = (CliProto.SC_GIFT_DAY_BOX_NTF)msg;
		if( poNetData.Add(info.m_Count) == -1 ) {	return -1;	}
		// The list of box ids already claimed uses the 0 to 100 count bound and sends plain
		// values, like the level list does.
		if( info.m_Count > 100 || info.m_Count < 0 ) {	return -1;	}
		for( int i = 0; i < 100; i++ )
		{
			if( i >= info.m_Count )	{	break;	}
			if( poNetData.Add(info.m_BoxID[i]) == -1 ) {	return -1;	}
		}
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeSC_GIFT_DAY_BOX_NTF(ref CNetData poNetData)
	{
		CliProto.SC_GIFT_DAY_BOX_NTF info = new CliProto.SC_GIFT_DAY_BOX_NTF();
		if( poNetData.Del(ref info.m_Count) == -1 ) {	return null;	}
		if( info.m_Count > 100 || info.m_Count < 0 ) {	return null;	}
		for( int i = 0; i < 100; i++ )
		{
			if( i >= info.m_Count )	{	break;	}
			// Each id is read straight into m_BoxID by index, so the new message's array must have
			// at least 100 slots.
			if( poNetData.Del(ref info.m_BoxID[i]) == -1 ) {	return null;	}
		}
		return info;
	}

//【激活码】
//CS: 领取激活码礼品
	public static int EncodeCS_GIFT_JIHUOMA_REQ(CMessage msg, ref CNetData poNetData)
	{
		CliProto.CS_GIFT_JIHUOMA_REQ info = (CliProto.CS_GIFT_JIHUOMA_REQ)msg;
		// AddString writes the code in whatever string form CNetData defines, and DelString must
		// read it back the same way.
		if( poNetData.AddString(info.m_JiHuoMa) == -1 ) {	return -1;	}
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeCS_GIFT_JIHUOMA_REQ(ref CNetData poNetData)
	{
		CliProto.CS_GIFT_JIHUOMA_REQ info = new CliProto.CS_GIFT_JIHUOMA_REQ();
		// DelString fills m_JiHuoMa through ref, and a -1 from it drops the whole request.
		if( poNetData.DelString(ref info.m_JiHuoMa) == -1 ) {	return null;	}
		return info;
	}

//SC: 领取激活码礼品回包
	public static int EncodeSC_GIFT_JIHUOMA_ACK(CMessage msg, ref CNetData poNetData)
	{
		CliProto.SC_GIFT_JIHUOMA_ACK info = (CliProto.SC_GIFT_JIHUOMA_ACK)msg;
		if( poNetData.Add(info.m_Ret) == -1 ) {	return -1;	}
		// The reward items follow the return code and are encoded by
		// HeaderProto.EncodeSMultiItems.
		HeaderProto.EncodeSMultiItems (info.m_Items, ref poNetData);
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeSC_GIFT_JIHUOMA_ACK(ref CNetData poNetData)
	{
		CliProto.SC_GIFT_JIHUOMA_ACK info = new CliProto.SC_GIFT_JIHUOMA_ACK();
		if( poNetData.Del(ref info.m_Ret) == -1 ) {	return null;	}
		// HeaderProto.DecodeSMultiItems must consume exactly what EncodeSMultiItems wrote, because
		// nothing else follows it in this message.
		info.m_Items = (HeaderProto.SMultiItems)HeaderProto.DecodeSMultiItems(ref poNetData);
		return info;
	}

//【活动信息】
//CS: 查询EP/DP信息
	public static int EncodeCS_GIFT_EP_INFO_REQ(CMessage msg, ref CNetData poNetData)
	{
		// There is no payload. The cast only confirms the message type, and the method returns the
		// length without appending anything.
		CliProto.CS_GIFT_EP_INFO_REQ info = (CliProto.CS_GIFT_EP_INFO_REQ)msg;
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeCS_GIFT_EP_INFO_REQ(ref CNetData poNetData)
	{
		CliProto.CS_GIFT_EP_INFO_REQ info = new CliProto.CS_GIFT_EP_INFO_REQ();
		// With no fields to read, decoding always succeeds and returns a new, empty request.
		return info;
	}

//SC: 当日累计领取EP信息
	public static int EncodeSC_GIFT_EP_INFO_ACK(CMessage msg, ref CNetData poNetData)
	{
		CliProto.SC_GIFT_EP_INFO_ACK info = (CliProto.SC_GIFT_EP_INFO_ACK)msg;
		if( poNetData.Add(info.m_Count) == -1 ) {	return -1;	}
		// This list uses a smaller cap of 10, so a count of 11 is rejected here, and a stream
		// carrying 11 is rejected by the decoder as well.
		if( info.m_Count > 10 || info.m_Count < 0 ) {	return -1;	}
		for( int i = 0; i < 10; i++ )
		{
			if( i >= info.m_Count )	{	break;	}
			// Each m_DayFoodID entry is a plain value in the list body.
			if( poNetData.Add(info.m_DayFoodID[i]) == -1 ) {	return -1;	}
		}
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeSC_GIFT_EP_INFO_ACK(ref CNetData poNetData)
	{
		CliProto.SC_GIFT_EP_INFO_ACK info = new CliProto.SC_GIFT_EP_INFO_ACK();
		if( poNetData.Del(ref info.m_Count) == -1 ) {	return null;	}
		if( info.m_Count > 10 || info.m_Count < 0 ) {	return null;	}
		for( int i = 0; i < 10; i++ )
		{
			if( i >= info.m_Count )	{	break;	}
			if( poNetData.Del(ref info.m_DayFoodID[i]) == -1 ) {	return null;	}
		}
		return info;
	}

//【活动信息】
//CS: 领取EP奖励
	public static int EncodeCS_GIFT_RECEIVE_EP_REQ(CMessage msg, ref CNetData poNetData)
	{
		CliProto.CS_GIFT_RECEIVE_EP_REQ info = (CliProto.CS_GIFT_RECEIVE_EP_REQ)msg;
		// The claim request uses a single m_DayFoodID, the same kind of value as the entries in
		// the list above.
		if( poNetData.Add(info.m_DayFoodID) == -1 ) {	return -1;	}
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeCS_GIFT_RECEIVE_EP_REQ(ref CNetData poNetData)
	{
		CliProto.CS_GIFT_RECEIVE_EP_REQ info = new CliProto.CS_GIFT_RECEIVE_EP_REQ();
		if( poNetData.Del(ref info.m_DayFoodID) == -1 ) {	return null;	}
		return info;
	}

//SC: 领取EP奖励回包		
	public static int EncodeSC_GIFT_RECEIVE_EP_ACK(CMessage msg, ref CNetData poNetData)
	{
		CliProto.SC_GIFT_RECEIVE_EP_ACK info = (CliProto.SC_GIFT_RECEIVE_EP_ACK)msg;
		// The result comes first and the food id second, the same pattern as the box
		// acknowledgement.
		if( poNetData.Add(info.m_Result) == -1 ) {	return -1;	}
		if( poNetData.Add(info.m_DayFoodID) == -1 ) {	return -1;	}
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeSC_GIFT_RECEIVE_EP_ACK(ref CNetData poNetData)
	{
		CliProto.SC_GIFT_RECEIVE_EP_ACK info = new CliProto.SC_GIFT_RECEIVE_EP_ACK();
		if( poNetData.Del(ref info.m_Result) == -1 ) {	return null;	}
		if( poNetData.Del(ref info.m_DayFoodID) == -1 ) {	return null;	}
		return info;
	}

//CS: 领取DP礼品
	public static int EncodeCS_GIFT_RECEIVE_DP_REQ(CMessage msg, ref CNetData poNetData)
	{
		CliProto.CS_GIFT_RECEIVE_DP_REQ info = (CliProto.CS_GIFT_RECEIVE_DP_REQ)msg;
		// The DP gift claim names a single gift id.
		if( poNetData.Add(info.m_GiftID) == -1 ) {	return -1;	}
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeCS_GIFT_RECEIVE_DP_REQ(ref CNetData poNetData)
	{
		CliProto.CS_GIFT_RECEIVE_DP_REQ info = new CliProto.CS_GIFT_RECEIVE_DP_REQ();
		if( poNetData.Del(ref info.m_GiftID) == -1 ) {	return null;	}
		return info;
	}

//SC: 领取DP礼品回包	
	public static int EncodeSC_GIFT_RECEIVE_DP_ACK(CMessage msg, ref CNetData poNetData)
	{
		CliProto.SC_GIFT_RECEIVE_DP_ACK info = (CliProto.SC_GIFT_RECEIVE_DP_ACK)msg;
		// The gift id after the result lets the reply be matched to its request.
		if( poNetData.Add(info.m_Result) == -1 ) {	return -1;	}
		if( poNetData.Add(info.m_GiftID) == -1 ) {	return -1;	}
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeSC_GIFT_RECEIVE_DP_ACK(ref CNetData poNetData)
	{
		CliProto.SC_GIFT_RECEIVE_DP_ACK info = new CliProto.SC_GIFT_RECEIVE_DP_ACK();
		if( poNetData.Del(ref info.m_Result) == -1 ) {	return null;	}
		if( poNetData.Del(ref info.m_GiftID) == -1 ) {	return null;	}
		return info;
	}

//CS：DP信息请求
	public static int EncodeCS_DP_ALL_INFO_REQ(CMessage msg, ref CNetData poNetData)
	{
		// This is another empty request: only its message type is sent.
		CliProto.CS_DP_ALL_INFO_REQ info = (CliProto.CS_DP_ALL_INFO_REQ)msg;
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeCS_DP_ALL_INFO_REQ(ref CNetData poNetData)
	{
		CliProto.CS_DP_ALL_INFO_REQ info = new CliProto.CS_DP_ALL_INFO_REQ();
		return info;
	}

//SC：DP信息请求回包
	public static int EncodeSC_DP_ALL_INFO_ACK(CMessage msg, ref CNetData poNetData)
	{
		CliProto.SC_DP_ALL_INFO_ACK info = (CliProto.SC_DP_ALL_INFO_ACK)msg;
		// m_CurDP comes before the gift count, so the layout is: current DP, count, then up to 10
		// gift values.
		if( poNetData.Add(info.m_CurDP) == -1 ) {	return -1;	}
		if( poNetData.Add(info.m_GotGiftNum) == -1 ) {	return -1;	}
		// The gift list is capped at 10 entries. A count of 0 sends just the current DP and the
		// count.
		if( info.m_GotGiftNum > 10 || info.m_GotGiftNum < 0 ) {	return -1;	}
		for( int i = 0; i < 10; i++ )
		{
			if( i >= info.m_GotGiftNum )	{	break;	}
			if( poNetData.Add(info.m_GotGifts[i]) == -1 ) {	return -1;	}
		}
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeSC_DP_ALL_INFO_ACK(ref CNetData poNetData)
	{
		CliProto.SC_DP_ALL_INFO_ACK info = new CliProto.SC_DP_ALL_INFO_ACK();
		if( poNetData.Del(ref info.m_CurDP) == -1 ) {	return null;	}
		if( poNetData.Del(ref info.m_GotGiftNum) == -1 ) {	return null;	}
		// The decoder checks the same 0 to 10 bound after reading the count, and m_CurDP has
		// already been read by this point.
		if( info.m_GotGiftNum > 10 || info.m_GotGiftNum < 0 ) {	return null;	}
		for( int i = 0; i < 10; i++ )
		{
			if( i >= info.m_GotGiftNum )	{	break;	}
			if( poNetData.Del(ref info.m_GotGifts[i]) == -1 ) {	return null;	}
		}
		return info;
	}

//SC：DP变化信息
	public static int EncodeSC_DP_CHANGE_NTF(CMessage msg, ref CNetData poNetData)
	{
		CliProto.SC_DP_CHANGE_NTF info = (CliProto.SC_DP_CHANGE_NTF)msg;
		// The change notice carries only the new DP value, with no gift list.
		if( poNetData.Add(info.m_CurDP) == -1 ) {	return -1;	}
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeSC_DP_CHANGE_NTF(ref CNetData poNetData)
	{
		CliProto.SC_DP_CHANGE_NTF info = new CliProto.SC_DP_CHANGE_NTF();
		if( poNetData.Del(ref info.m_CurDP) == -1 ) {	return null;	}
		return info;
	}

//【世界BOSS】
//CS: 请求刷新世界信息
	public static int EncodeCS_WB_INFO_REFRESH_REQ(CMessage msg, ref CNetData poNetData)
	{
		// The refresh request carries no fields.
		CliProto.CS_WB_INFO_REFRESH_REQ info = (CliProto.CS_WB_INFO_REFRESH_REQ)msg;
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeCS_WB_INFO_REFRESH_REQ(ref CNetData poNetData)
	{
		CliProto.CS_WB_INFO_REFRESH_REQ info = new CliProto.CS_WB_INFO_REFRESH_REQ();
		return info;
	}

//SC: 返回刷新世界信息
	public static int EncodeSC_WB_INFO_REFRESH_ACK(CMessage msg, ref CNetData poNetData)
	{
		CliProto.SC_WB_INFO_REFRESH_ACK info = (CliProto.SC_WB_INFO_REFRESH_ACK)msg;
		// The whole body is one SWorldBossInfo encoded by HeaderProto, with no result field in
		// front of it.
		HeaderProto.EncodeSWorldBossInfo (info.m_Info, ref poNetData);
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeSC_WB_INFO_REFRESH_ACK(ref CNetData poNetData)
	{
		CliProto.SC_WB_INFO_REFRESH_ACK info = new CliProto.SC_WB_INFO_REFRESH_ACK();
		// The nested decoder reads the struct back, and the result is cast to SWorldBossInfo.
		info.m_Info = (HeaderProto.SWorldBossInfo)HeaderProto.DecodeSWorldBossInfo(ref poNetData);
		return info;
	}

//CS：请求BUF	
	public static int EncodeCS_WB_ADD_BUF_REQ(CMessage msg, ref CNetData poNetData)
	{
		CliProto.CS_WB_ADD_BUF_REQ info = (CliProto.CS_WB_ADD_BUF_REQ)msg;
		// m_Type is the only value sent to choose the buff.
		if( poNetData.Add(info.m_Type) == -1 ) {	return -1;	}
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeCS_WB_ADD_BUF_REQ(ref CNetData poNetData)
	{
		CliProto.CS_WB_ADD_BUF_REQ info = new CliProto.CS_WB_ADD_BUF_REQ();
		if( poNetData.Del(ref info.m_Type) == -1 ) {	return null;	}
		return info;
	}

//SC：返回BUF
	public static int EncodeSC_WB_ADD_BUF_ACK(CMessage msg, ref CNetData poNetData)
	{
		CliProto.SC_WB_ADD_BUF_ACK info = (CliProto.SC_WB_ADD_BUF_ACK)msg;
		if( poNetData.Add(info.m_Result) == -1 ) {	return -1;	}
		// The cooldown value follows the result in the same message.
		if( poNetData.Add(info.m_CoolTime) == -1 ) {	return -1;	}
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeSC_WB_ADD_BUF_ACK(ref CNetData poNetData)
	{
		CliProto.SC_WB_ADD_BUF_ACK info = new CliProto.SC_WB_ADD_BUF_ACK();
		if( poNetData.Del(ref info.m_Result) == -1 ) {	return null;	}
		if( poNetData.Del(ref info.m_CoolTime) == -1 ) {	return null;	}
		return info;
	}

//CS：请求复活
	public static int EncodeCS_WB_RELIVE_REQ(CMessage msg, ref CNetData poNetData)
	{
		// The revive request carries no fields.
		CliProto.CS_WB_RELIVE_REQ info = (CliProto.CS_WB_RELIVE_REQ)msg;
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeCS_WB_RELIVE_REQ(ref CNetData poNetData)
	{
		CliProto.CS_WB_RELIVE_REQ info = new CliProto.CS_WB_RELIVE_REQ();
		return info;
	}

//SC：返回复活
	public static int EncodeSC_WB_RELIVE_ACK(CMessage msg, ref CNetData poNetData)
	{
		CliProto.SC_WB_RELIVE_ACK info = (CliProto.SC_WB_RELIVE_ACK)msg;
		// The revive reply carries only a result value.
		if( poNetData.Add(info.m_Result) == -1 ) {	return -1;	}
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeSC_WB_RELIVE_ACK(ref CNetData poNetData)
	{
		CliProto.SC_WB_RELIVE_ACK info = new CliProto.SC_WB_RELIVE_ACK();
		if( poNetData.Del(ref info.m_Result) == -1 ) {	return null;	}
		return info;
	}

//SC: 推送当前是否被击杀
	public static int EncodeSC_WB_KILLED_NTF(CMessage msg, ref CNetData poNetData)
	{
		// This notification is empty, so its message type alone carries the meaning.
		CliProto.SC_WB_KILLED_NTF info = (CliProto.SC_WB_KILLED_NTF)msg;
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeSC_WB_KILLED_NTF(ref CNetData poNetData)
	{
		CliProto.SC_WB_KILLED_NTF info = new CliProto.SC_WB_KILLED_NTF();
		return info;
	}

//SC: 推送当前战斗状态
	public static int EncodeSC_WB_RUN_NTF(CMessage msg, ref CNetData poNetData)
	{
		// This notification is empty as well and is handled the same way as the killed notice.
		CliProto.SC_WB_RUN_NTF info = (CliProto.SC_WB_RUN_NTF)msg;
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeSC_WB_RUN_NTF(ref CNetData poNetData)
	{
		CliProto.SC_WB_RUN_NTF info = new CliProto.SC_WB_RUN_NTF();
		return info;
	}

//CS: 请求进入
	public static int EncodeCS_WB_ENTER_REQ(CMessage msg, ref CNetData poNetData)
	{
		// The enter request carries no fields.
		CliProto.CS_WB_ENTER_REQ info = (CliProto.CS_WB_ENTER_REQ)msg;
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeCS_WB_ENTER_REQ(ref CNetData poNetData)
	{
		CliProto.CS_WB_ENTER_REQ info = new CliProto.CS_WB_ENTER_REQ();
		return info;
	}

//SC: 返回进入请求	
	public static int EncodeSC_WB_ENTER_ACK(CMessage msg, ref CNetData poNetData)
	{
		CliProto.SC_WB_ENTER_ACK info = (CliProto.SC_WB_ENTER_ACK)msg;
		// The result is followed by the full SWorldBossInfo. The info is written whatever the
		// result is, so the receiver always reads both.
		if( poNetData.Add(info.m_Result) == -1 ) {	return -1;	}
		HeaderProto.EncodeSWorldBossInfo (info.m_Info, ref poNetData);
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeSC_WB_ENTER_ACK(ref CNetData poNetData)
	{
		CliProto.SC_WB_ENTER_ACK info = new CliProto.SC_WB_ENTER_ACK();
		if( poNetData.Del(ref info.m_Result) == -1 ) {	return null;	}
		// The info is read only after a successful read of m_Result, which matches the encoder's
		// order.
		info.m_Info = (HeaderProto.SWorldBossInfo)HeaderProto.DecodeSWorldBossInfo(ref poNetData);
		return info;
	}

//CS: 请求本场战斗结果
	public static int EncodeCS_WB_RESULT_REQ(CMessage msg, ref CNetData poNetData)
	{
		CliProto.CS_WB_RESULT_REQ info = (CliProto.CS_WB_RESULT_REQ)msg;
		// The fight report is sent as result, damage and then the item-use struct, in that order.
		if( poNetData.Add(info.m_Result) == -1 ) {	return -1;	}
		if( poNetData.Add(info.m_Damage) == -1 ) {	return -1;	}
		// HeaderProto.EncodeSUSEITEM appends the used-item data last, so its layout defines where
		// the message ends.
		HeaderProto.EncodeSUSEITEM (info.m_UseItem, ref poNetData);
		return poNetData.GetDataLen();
	}
	
	public static CMessage DecodeCS_WB_RESULT_REQ(ref CNetData poNetData)
	{
		CliProto.CS_WB_RESULT_REQ info = new CliProto.CS_WB_RESULT_REQ();
		if( poNetData.Del(ref info.m_Result) == -1 ) {	return null;	}
		if( poNetData.Del(ref info.m_Damage) == -1 ) {	return null;	}
		// DecodeSUSEITEM has to read the used-item data after the two plain fields, mirroring the
		// encoder.
		info.m_UseItem = (HeaderProto.SUSEITEM)HeaderProto.DecodeSUSEITEM(ref poNetData);
		return info;
	}
}
