/*
 * Serializes game and login protocol messages to and from a CNetData buffer, with one
 * Encode/Decode pair for each message type. Each encoder casts the generic CMessage to its
 * concrete type. It appends the fields in a fixed order with Add and returns -1 as soon as an Add
 * fails or an array count is out of range; otherwise it returns GetDataLen. Each decoder creates a
 * fresh message and reads the same fields in the same order with Del, returning null on any
 * failure, so both sides must agree on field order exactly. The message classes at the end
 * describe their fields by index through GetDesc, and GetMemberValue returns the matching value
 * for each index.
 */
using System;
using System.IO;



public partial class CliProto
{

/// <summary>
/// Writes the grid count, the grid entries, the roll count, the roll entries and then the two
/// costs. Each count is written before its elements so the decoder knows how many records follow.
/// For example, a grid count of 3 puts three SLuckyWheelInfo records on the wire, and the roll
/// count comes straight after the third one.
/// </summary>
public static int EncodeSC_LUCKY_WHEEL_NTF(CMessage msg, ref CNetData poNetData)
{
	SC_LUCKY_WHEEL_NTF pStru = (SC_LUCKY_WHEEL_NTF)msg;
	if(poNetData.Add(pStru.m_GridInfoCount)==-1) {
		return -1;
	}
	// The count is range-checked after it has been added, so a value above 12 or below 0 ends
	// encoding with -1 before any grid entry is written.
	if ( pStru.m_GridInfoCount > 12 || pStru.m_GridInfoCount < 0 ) {
		return -1;
	}
	// The loop runs to the fixed limit of 12 but stops at the count, so only the first
	// m_GridInfoCount entries are sent and later slots of m_ItemInfo are ignored.
	for ( int i = 0; i < 12; i ++ ) {
		if ( i >= pStru.m_GridInfoCount ) {
			break;
		}
		EncodeSLuckyWheelInfo ( pStru.m_ItemInfo[i], ref poNetData );
	}
	if(poNetData.Add(pStru.m_RollInfoCount)==-1) {
		return -1;
	}
	// The roll list has its own limit of 5, separate from the grid limit of 12, and the decoder
	// enforces the same 0..5 range.
	if ( pStru.m_RollInfoCount > 5 || pStru.m_RollInfoCount < 0 ) {
		return -1;
	}
	for ( int i = 0; i < 5; i ++ ) {
		if ( i >= pStru.m_RollInfoCount ) {
			break;
		}
		EncodeSLuckyWheelRollInfo ( pStru.m_rollInfo[i], ref poNetData );
	}
	// The two costs come after both variable-length lists, so their position on the wire depends
	// on both counts. The decoder can only find them if it has consumed exactly as many entries as
	// were written.
	if(poNetData.Add(pStru.m_RefreshCost)==-1) {
		return -1;
	}
	if(poNetData.Add(pStru.m_RollCost)==-1) {
		return -1;
	}
	return poNetData.GetDataLen();
}

/// <summary>
/// Reads the fields in the same order as EncodeSC_LUCKY_WHEEL_NTF. A failed read or a count outside
/// 0..12 for grids or 0..5 for rolls returns null, and the caller gets no partial message.
/// </summary>
public static CMessage DecodeSC_LUCKY_WHEEL_NTF(ref CNetData poNetData)
{
	SC_LUCKY_WHEEL_NTF pStru = new SC_LUCKY_WHEEL_NTF();
	if(poNetData.Del(ref pStru.m_GridInfoCount)==-1) {
		return null;
	}
	// The count is checked before any element is read, so an out-of-range count read from the
	// buffer never drives the loop below past index 11.
	if ( pStru.m_GridInfoCount > 12 || pStru.m_GridInfoCount < 0 ) {
		return null;
	}
	for ( int i = 0; i < 12; i ++ ) {
		if ( i >= pStru.m_GridInfoCount ) {
			break;
		}
		// Each decoded grid entry is stored at the same index it was written from. Slots at or
		// beyond the count are left as the constructor made them.
		pStru.m_ItemInfo[i] = (SLuckyWheelInfo)DecodeSLuckyWheelInfo ( ref poNetData );
	}
	if(poNetData.Del(ref pStru.m_RollInfoCount)==-1) {
		return null;
	}
	if ( pStru.m_RollInfoCount > 5 || pStru.m_RollInfoCount < 0 ) {
		return null;
	}
	for ( int i = 0; i < 5; i ++ ) {
		if ( i >= pStru.m_RollInfoCount ) {
			break;
		}
		pStru.m_rollInfo[i] = (SLuckyWheelRollInfo)DecodeSLuckyWheelRollInfo ( ref poNetData );
	}
	if(poNetData.Del(ref pStru.m_RefreshCost)==-1) {
		return null;
	}
	if(poNetData.Del(ref pStru.m_RollCost)==-1) {
		return null;
	}
	return pStru;
}

/// <summary>
/// This request has no payload: nothing is added, and the result is just GetDataLen. Its decoder
/// likewise reads nothing and returns a new instance.
/// </summary>
public static int EncodeCS_LUCKY_WHEEL_ROLL_REQ(CMessage msg, ref CNetData poNetData)
{
	CS_LUCKY_WHEEL_ROLL_REQ pStru = (CS_LUCKY_WHEEL_ROLL_REQ)msg;
	return poNetData.GetDataLen();
}

public static CMessage DecodeCS_LUCKY_WHEEL_ROLL_REQ(ref CNetData poNetData)
{
	CS_LUCKY_WHEEL_ROLL_REQ pStru = new CS_LUCKY_WHEEL_ROLL_REQ();
	return pStru;
}

/// <summary>
/// Result is written first and Index second; DecodeSC_LUCKY_WHEEL_ROLL_ACK reads them back in that
/// order.
/// </summary>
public static int EncodeSC_LUCKY_WHEEL_ROLL_ACK(CMessage msg, ref CNetData poNetData)
{
	SC_LUCKY_WHEEL_ROLL_ACK pStru = (SC_LUCKY_WHEEL_ROLL_ACK)msg;
	if(poNetData.Add(pStru.m_Result)==-1) {
		return -1;
	}
	if(poNetData.Add(pStru.m_Index)==-1) {
		return -1;
	}
	return poNetData.GetDataLen();
}

public static CMessage DecodeSC_LUCKY_WHEEL_ROLL_ACK(ref CNetData poNetData)
{
	SC_LUCKY_WHEEL_ROLL_ACK pStru = new SC_LUCKY_WHEEL_ROLL_ACK();
	if(poNetData.Del(ref pStru.m_Result)==-1) {
		return null;
	}
	if(poNetData.Del(ref pStru.m_Index)==-1) {
		return null;
	}
	return pStru;
}

/// <summary>
/// Like the lucky-wheel roll request, the apply request has no body, and both of its codec methods
/// touch no fields.
/// </summary>
public static int EncodeCS_15V15_APPLY_REQ(CMessage msg, ref CNetData poNetData)
{
	CS_15V15_APPLY_REQ pStru = (CS_15V15_APPLY_REQ)msg;
	return poNetData.GetDataLen();
}

public static CMessage DecodeCS_15V15_APPLY_REQ(ref CNetData poNetData)
{
	CS_15V15_APPLY_REQ pStru = new CS_15V15_APPLY_REQ();
	return pStru;
}

/// <summary>
/// The apply and cancel acknowledgements each carry only m_Result, so their encoders and decoders
/// are one Add or one Del each.
/// </summary>
public static int EncodeSC_15V15_APPLY_ACK(CMessage msg, ref CNetData poNetData)
{
	SC_15V15_APPLY_ACK pStru = (SC_15V15_APPLY_ACK)msg;
	if(poNetData.Add(pStru.m_Result)==-1) {
		return -1;
	}
	return poNetData.GetDataLen();
}

public static CMessage DecodeSC_15V15_APPLY_ACK(ref CNetData poNetData)
{
	SC_15V15_APPLY_ACK pStru = new SC_15V15_APPLY_ACK();
	if(poNetData.Del(ref pStru.m_Result)==-1) {
		return null;
	}
	return pStru;
}

public static int EncodeCS_15V15_CANCEL_REQ(CMessage msg, ref CNetData poNetData)
{
	CS_15V15_CANCEL_REQ pStru = (CS_15V15_CANCEL_REQ)msg;
	return poNetData.GetDataLen();
}

public static CMessage DecodeCS_15V15_CANCEL_REQ(ref CNetData poNetData)
{
	CS_15V15_CANCEL_REQ pStru = new CS_15V15_CANCEL_REQ();
	return pStru;
}

public static int EncodeSC_15V15_CANCEL_ACK(CMessage msg, ref CNetData poNetData)
{
	SC_15V15_CANCEL_ACK pStru = (SC_15V15_CANCEL_ACK)msg;
	if(poNetData.Add(pStru.m_Result)==-1) {
		return -1;
	}
	return poNetData.GetDataLen();
}

public static CMessage DecodeSC_15V15_CANCEL_ACK(ref CNetData poNetData)
{
	SC_15V15_CANCEL_ACK pStru = new SC_15V15_CANCEL_ACK();
	if(poNetData.Del(ref pStru.m_Result)==-1) {
		return null;
	}
	return pStru;
}

public static int EncodeCS_15V15_INFO_REQ(CMessage msg, ref CNetData poNetData)
{
	CS_15V15_INFO_REQ pStru = (CS_15V15_INFO_REQ)msg;
	return poNetData.GetDataLen();
}

public static CMessage DecodeCS_15V15_INFO_REQ(ref CNetData poNetData)
{
	CS_15V15_INFO_REQ pStru = new CS_15V15_INFO_REQ();
	return pStru;
}

/// <summary>
/// m_Result is written with a checked Add, and then the whole role-info structure is appended by
/// HeaderProto.EncodeS15V15RoleInfo. The decoder reads it back with
/// HeaderProto.DecodeS15V15RoleInfo in the same position.
/// </summary>
public static int EncodeSC_15V15_INFO_ACK(CMessage msg, ref CNetData poNetData)
{
	SC_15V15_INFO_ACK pStru = (SC_15V15_INFO_ACK)msg;
	if(poNetData.Add(pStru.m_Result)==-1) {
		return -1;
	}
	HeaderProto.EncodeS15V15RoleInfo(pStru.m_RoleInfo, ref poNetData);
	return poNetData.GetDataLen();
}

public static CMessage DecodeSC_15V15_INFO_ACK(ref CNetData poNetData)
{
	SC_15V15_INFO_ACK pStru = new SC_15V15_INFO_ACK();
	if(poNetData.Del(ref pStru.m_Result)==-1) {
		return null;
	}
	// The decoded role info is cast to HeaderProto.S15V15RoleInfo and replaces whatever instance
	// the new message held.
	pStru.m_RoleInfo = (HeaderProto.S15V15RoleInfo)HeaderProto.DecodeS15V15RoleInfo(ref poNetData);
	return pStru;
}

/// <summary>
/// Writes m_Result, then a role count from 0 to 30, then that many SRoleRsServerInfo records. With
/// a count of 30, all thirty slots of m_AllRoleInfo are encoded.
/// </summary>
public static int EncodeSC_15V15_MATCH_NTF(CMessage msg, ref CNetData poNetData)
{
	SC_15V15_MATCH_NTF pStru = (SC_15V15_MATCH_NTF)msg;
	if(poNetData.Add(pStru.m_Result)==-1) {
		return -1;
	}
	if(poNetData.Add(pStru.m_RoleCount)==-1) {
		return -1;
	}
	// The bound of 30 matches the loop limit and the decoder's check, so a count of 31 fails with
	// -1 here and with null on the decoding side.
	if ( pStru.m_RoleCount > 30 || pStru.m_RoleCount < 0 ) {
		return -1;
	}
	for ( int i = 0; i < 30; i ++ ) {
		if ( i >= pStru.m_RoleCount ) {
			break;
		}
		HeaderProto.EncodeSRoleRsServerInfo(pStru.m_AllRoleInfo[i], ref poNetData);
	}
	return poNetData.GetDataLen();
}

public static CMessage DecodeSC_15V15_MATCH_NTF(ref CNetData poNetData)
{
	SC_15V15_MATCH_NTF pStru = new SC_15V15_MATCH_NTF();
	if(poNetData.Del(ref pStru.m_Result)==-1) {
		return null;
	}
	if(poNetData.Del(ref pStru.m_RoleCount)==-1) {
		return null;
	}
	if ( pStru.m_RoleCount > 30 || pStru.m_RoleCount < 0 ) {
		return null;
	}
	for ( int i = 0; i < 30; i ++ ) {
		if ( i >= pStru.m_RoleCount ) {
			break;
		}
		// Each role record is decoded by HeaderProto and cast to SRoleRsServerInfo before it is
		// stored at index i.
		pStru.m_AllRoleInfo[i] = (HeaderProto.SRoleRsServerInfo)HeaderProto.DecodeSRoleRsServerInfo(ref poNetData);
	}
	return pStru;
}

/// <summary>
/// The reward request carries only m_RewardId. DecodeCS_15V15_REWARD_REQ returns null if that
/// single read fails.
/// </summary>
public static int EncodeCS_15V15_REWARD_REQ(CMessage msg, ref CNetData poNetData)
{
	CS_15V15_REWARD_REQ pStru = (CS_15V15_REWARD_REQ)msg;
	if(poNetData.Add(pStru.m_RewardId)==-1) {
		return -1;
	}
	return poNetData.GetDataLen();
}

public static CMessage DecodeCS_15V15_REWARD_REQ(ref CNetData poNetData)
{
	CS_15V15_REWARD_REQ pStru = new CS_15V15_REWARD_REQ();
	if(poNetData.Del(ref pStru.m_RewardId)==-1) {
		return null;
	}
	return pStru;
}

/// <summary>
/// The reward ack sends m_Result and m_RewardFlag with checked Adds and then appends the item block
/// through HeaderProto.EncodeSXITEMS.
/// </summary>
public static int EncodeSC_15V15_REWARD_ACK(CMessage msg, ref CNetData poNetData)
{
	SC_15V15_REWARD_ACK pStru = (SC_15V15_REWARD_ACK)msg;
	if(poNetData.Add(pStru.m_Result)==-1) {
		return -1;
	}
	if(poNetData.Add(pStru.m_RewardFlag)==-1) {
		return -1;
	}
	HeaderProto.EncodeSXITEMS(pStru.m_Items, ref poNetData);
	return poNetData.GetDataLen();
}

public static CMessage DecodeSC_15V15_REWARD_ACK(ref CNetData poNetData)
{
	SC_15V15_REWARD_ACK pStru = new SC_15V15_REWARD_ACK();
	if(poNetData.Del(ref pStru.m_Result)==-1) {
		return null;
	}
	if(poNetData.Del(ref pStru.m_RewardFlag)==-1) {
		return null;
	}
	pStru.m_Items = (HeaderProto.SXITEMS)HeaderProto.DecodeSXITEMS(ref poNetData);
	return pStru;
}

/// <summary>
/// Writes an area count from 0 to 5 and that many VS15ResourceAreaInfo records, then four scalar
/// fields: m_Kill1, m_Kill2, m_Res1 and m_Res2.
/// </summary>
public static int EncodeSC_15V15_RESOURCE_INFO_NTF(CMessage msg, ref CNetData poNetData)
{
	SC_15V15_RESOURCE_INFO_NTF pStru = (SC_15V15_RESOURCE_INFO_NTF)msg;
	if(poNetData.Add(pStru.m_Count)==-1) {
		return -1;
	}
	if ( pStru.m_Count > 5 || pStru.m_Count < 0 ) {
		return -1;
	}
	for ( int i = 0; i < 5; i ++ ) {
		if ( i >= pStru.m_Count ) {
			break;
		}
		HeaderProto.EncodeVS15ResourceAreaInfo(pStru.m_Areas[i], ref poNetData);
	}
	// These four scalars are written in the same order as in SC_15V15_KILL_RESOURCE_NTF, which
	// sends only them without the area list.
	if(poNetData.Add(pStru.m_Kill1)==-1) {
		return -1;
	}
	if(poNetData.Add(pStru.m_Kill2)==-1) {
		return -1;
	}
	if(poNetData.Add(pStru.m_Res1)==-1) {
		return -1;
	}
	if(poNetData.Add(pStru.m_Res2)==-1) {
		return -1;
	}
	return poNetData.GetDataLen();
}

public static CMessage DecodeSC_15V15_RESOURCE_INFO_NTF(ref CNetData poNetData)
{
	SC_15V15_RESOURCE_INFO_NTF pStru = new SC_15V15_RESOURCE_INFO_NTF();
	if(poNetData.Del(ref pStru.m_Count)==-1) {
		return null;
	}
	if ( pStru.m_Count > 5 || pStru.m_Count < 0 ) {
		return null;
	}
	for ( int i = 0; i < 5; i ++ ) {
		if ( i >= pStru.m_Count ) {
			break;
		}
		// Areas are decoded one by one until the count read above is reached. The four scalar
		// reads then start right after the last area.
		pStru.m_Areas[i] = (HeaderProto.VS15ResourceAreaInfo)HeaderProto.DecodeVS15ResourceAreaInfo(ref poNetData);
	}
	if(poNetData.Del(ref pStru.m_Kill1)==-1) {
		return null;
	}
	if(poNetData.Del(ref pStru.m_Kill2)==-1) {
		return null;
	}
	if(poNetData.Del(ref pStru.m_Res1)==-1) {
		return null;
	}
	if(poNetData.Del(ref pStru.m_Res2)==-1) {
		return null;
	}
	return pStru;
}

/// <summary>
/// Carries only the two kill values and the two resource values, in the order Kill1, Kill2, Res1,
/// Res2; the decoder reads them in that same order.
/// </summary>
public static int EncodeSC_15V15_KILL_RESOURCE_NTF(CMessage msg, ref CNetData poNetData)
{
	SC_15V15_KILL_RESOURCE_NTF pStru = (SC_15V15_KILL_RESOURCE_NTF)msg;
	if(poNetData.Add(pStru.m_Kill1)==-1) {
		return -1;
	}
	if(poNetData.Add(pStru.m_Kill2)==-1) {
		return -1;
	}
	if(poNetData.Add(pStru.m_Res1)==-1) {
		return -1;
	}
	if(poNetData.Add(pStru.m_Res2)==-1) {
		return -1;
	}
	return poNetData.GetDataLen();
}

public static CMessage DecodeSC_15V15_KILL_RESOURCE_NTF(ref CNetData poNetData)
{
	SC_15V15_KILL_RESOURCE_NTF pStru = new SC_15V15_KILL_RESOURCE_NTF();
	if(poNetData.Del(ref pStru.m_Kill1)==-1) {
		return null;
	}
	if(poNetData.Del(ref pStru.m_Kill2)==-1) {
		return null;
	}
	if(poNetData.Del(ref pStru.m_Res1)==-1) {
		return null;
	}
	if(poNetData.Del(ref pStru.m_Res2)==-1) {
		return null;
	}
	return pStru;
}

/// <summary>
/// The relive request sends m_Type then m_ObjID. SC_15V15_RELIVE_ACK repeats both after a leading
/// m_Result.
/// </summary>
public static int EncodeCS_15V15_RELIVE_REQ(CMessage msg, ref CNetData poNetData)
{
	CS_15V15_RELIVE_REQ pStru = (CS_15V15_RELIVE_REQ)msg;
	if(poNetData.Add(pStru.m_Type)==-1) {
		return -1;
	}
	if(poNetData.Add(pStru.m_ObjID)==-1) {
		return -1;
	}
	return poNetData.GetDataLen();
}

public static CMessage DecodeCS_15V15_RELIVE_REQ(ref CNetData poNetData)
{
	CS_15V15_RELIVE_REQ pStru = new CS_15V15_RELIVE_REQ();
	if(poNetData.Del(ref pStru.m_Type)==-1) {
		return null;
	}
	if(poNetData.Del(ref pStru.m_ObjID)==-1) {
		return null;
	}
	return pStru;
}

public static int EncodeSC_15V15_RELIVE_ACK(CMessage msg, ref CNetData poNetData)
{
	SC_15V15_RELIVE_ACK pStru = (SC_15V15_RELIVE_ACK)msg;
	if(poNetData.Add(pStru.m_Result)==-1) {
		return -1;
	}
	if(poNetData.Add(pStru.m_Type)==-1) {
		return -1;
	}
	if(poNetData.Add(pStru.m_ObjID)==-1) {
		return -1;
	}
	return poNetData.GetDataLen();
}

public static CMessage DecodeSC_15V15_RELIVE_ACK(ref CNetData poNetData)
{
	SC_15V15_RELIVE_ACK pStru = new SC_15V15_RELIVE_ACK();
	if(poNetData.Del(ref pStru.m_Result)==-1) {
		return null;
	}
	if(poNetData.Del(ref pStru.m_Type)==-1) {
		return null;
	}
	if(poNetData.Del(ref pStru.m_ObjID)==-1) {
		return null;
	}
	return pStru;
}

/// <summary>
/// Sends m_IsCross and m_Point, then a full S15V15RoleInfo encoded by HeaderProto, the same nested
/// structure used by SC_15V15_INFO_ACK.
/// </summary>
public static int EncodeSC_15V15_RESULT_NTF(CMessage msg, ref CNetData poNetData)
{
	SC_15V15_RESULT_NTF pStru = (SC_15V15_RESULT_NTF)msg;
	if(poNetData.Add(pStru.m_IsCross)==-1) {
		return -1;
	}
	if(poNetData.Add(pStru.m_Point)==-1) {
		return -1;
	}
	HeaderProto.EncodeS15V15RoleInfo(pStru.m_RoleInfo, ref poNetData);
	return poNetData.GetDataLen();
}

public static CMessage DecodeSC_15V15_RESULT_NTF(ref CNetData poNetData)
{
	SC_15V15_RESULT_NTF pStru = new SC_15V15_RESULT_NTF();
	if(poNetData.Del(ref pStru.m_IsCross)==-1) {
		return null;
	}
	if(poNetData.Del(ref pStru.m_Point)==-1) {
		return null;
	}
	pStru.m_RoleInfo = (HeaderProto.S15V15RoleInfo)HeaderProto.DecodeS15V15RoleInfo(ref poNetData);
	return pStru;
}

/// <summary>
/// The buy-buff request carries one field, m_Tid. The ack adds m_Result in front of it.
/// </summary>
public static int EncodeCS_15V15_BUY_BUFF_REQ(CMessage msg, ref CNetData poNetData)
{
	CS_15V15_BUY_BUFF_REQ pStru = (CS_15V15_BUY_BUFF_REQ)msg;
	if(poNetData.Add(pStru.m_Tid)==-1) {
		return -1;
	}
	return poNetData.GetDataLen();
}

public static CMessage DecodeCS_15V15_BUY_BUFF_REQ(ref CNetData poNetData)
{
	CS_15V15_BUY_BUFF_REQ pStru = new CS_15V15_BUY_BUFF_REQ();
	if(poNetData.Del(ref pStru.m_Tid)==-1) {
		return null;
	}
	return pStru;
}

public static int EncodeSC_15V15_BUY_BUFF_ACK(CMessage msg, ref CNetData poNetData)
{
	SC_15V15_BUY_BUFF_ACK pStru = (SC_15V15_BUY_BUFF_ACK)msg;
	if(poNetData.Add(pStru.m_Result)==-1) {
		return -1;
	}
	if(poNetData.Add(pStru.m_Tid)==-1) {
		return -1;
	}
	return poNetData.GetDataLen();
}

public static CMessage DecodeSC_15V15_BUY_BUFF_ACK(ref CNetData poNetData)
{
	SC_15V15_BUY_BUFF_ACK pStru = new SC_15V15_BUY_BUFF_ACK();
	if(poNetData.Del(ref pStru.m_Result)==-1) {
		return null;
	}
	if(poNetData.Del(ref pStru.m_Tid)==-1) {
		return null;
	}
	return pStru;
}

/// <summary>
/// Writes a buff count from 0 to 5 and then that many entries from m_Buffs. Unlike the other lists
/// here, the entries go through Add directly and each Add is checked.
/// </summary>
public static int EncodeSC_15V15_BUY_BUFF_NTF(CMessage msg, ref CNetData poNetData)
{
	SC_15V15_BUY_BUFF_NTF pStru = (SC_15V15_BUY_BUFF_NTF)msg;
	if(poNetData.Add(pStru.m_Count)==-1) {
		return -1;
	}
	if ( pStru.m_Count > 5 || pStru.m_Count < 0 ) {
		return -1;
	}
	for ( int i = 0; i < 5; i ++ ) {
		if ( i >= pStru.m_Count ) {
			break;
		}
		// If any single buff fails to add, the whole encode returns -1, even if earlier buffs were
		// written.
		if(poNetData.Add(pStru.m_Buffs[i])==-1) {
			return -1;
		}
	}
	return poNetData.GetDataLen();
}

public static CMessage DecodeSC_15V15_BUY_BUFF_NTF(ref CNetData poNetData)
{
	SC_15V15_BUY_BUFF_NTF pStru = new SC_15V15_BUY_BUFF_NTF();
	if(poNetData.Del(ref pStru.m_Count)==-1) {
		return null;
	}
	if ( pStru.m_Count > 5 || pStru.m_Count < 0 ) {
		return null;
	}
	for ( int i = 0; i < 5; i ++ ) {
		if ( i >= pStru.m_Count ) {
			break;
		}
		// Del writes through a ref to the array slot, so m_Buffs[i] is filled in place. The first
		// failed read returns null.
		if(poNetData.Del(ref pStru.m_Buffs[i])==-1) {
			return null;
		}
	}
	return pStru;
}

/// <summary>
/// Login request with message id 1001. The constructor stamps id from static_id and allocates the
/// fixed 21-byte m_Type and 255-byte m_Token buffers. m_TokenLen is a separate field beside the
/// 255-byte array.
/// </summary>
public class LGPKG_LOGIN_REQ : CMessage
{
	public static ushort static_id = 1001;
	public byte[/*21*/] m_Type;
	public uint m_TokenLen;
	public byte[/*255*/] m_Token;
	public uint m_ServerGroup;
	public uint m_ResourceLevel;
	public uint m_ExData;
	public LGPKG_LOGIN_REQ()
	{
		id = static_id;
		m_Type = new byte[21];
			m_Token = new byte[255];
}

/// <summary>
/// Returns six descriptors whose indexes line up with the cases in GetMemberValue. For each field,
/// size is the byte width of one element and count is the array length, or 0 for a scalar. Adding
/// or reordering a field means updating both methods and the array length of 6.
/// </summary>
public override sMemberInfo[] GetDesc()
{
	sMemberInfo[] output =  new sMemberInfo[6];
	output[0].name = "Type";
	output[0].type = sMemberInfo.MIType.eByte;
	output[0].size = 1;
	output[0].count = 21;
	output[1].name = "TokenLen";
	output[1].type = sMemberInfo.MIType.eUInt;
	output[1].size = 4;
	output[1].count = 0;
	output[2].name = "Token";
	output[2].type = sMemberInfo.MIType.eByte;
	output[2].size = 1;
	output[2].count = 255;
	output[3].name = "ServerGroup";
	output[3].type = sMemberInfo.MIType.eUInt;
	output[3].size = 4;
	output[3].count = 0;
	output[4].name = "ResourceLevel";
	output[4].type = sMemberInfo.MIType.eUInt;
	output[4].size = 4;
	output[4].count = 0;
	output[5].name = "ExData";
	output[5].type = sMemberInfo.MIType.eUInt;
	output[5].size = 4;
	output[5].count = 0;
	return output;
}
public override object GetMemberValue(int idx)
{
	switch(idx)
	{
		case 0:return m_Type;
		case 1:return m_TokenLen;
		case 2:return m_Token;
		case 3:return m_ServerGroup;
		case 4:return m_ResourceLevel;
		case 5:return m_ExData;
		// An index outside 0..5 returns a boxed int 0 instead of throwing, so callers cannot tell
		// an invalid index from a zero-valued field.
		default: return 0;
	 }
}
}

/// <summary>
/// Unlike LGPKG_LOGIN_REQ, this class has no static_id, and its constructor does not set id; it
/// only allocates the 255-byte m_Info buffer.
/// </summary>
public class LGPKG_ACT_REQ : CMessage
{
	public int m_SubReq;
	public int m_InfoLen;
	public byte[/*255*/] m_Info;
	public LGPKG_ACT_REQ()
	{
			m_Info = new byte[255];
}

public override sMemberInfo[] GetDesc()
{
	sMemberInfo[] output =  new sMemberInfo[3];
	output[0].name = "SubReq";
	output[0].type = sMemberInfo.MIType.eInt;
	output[0].size = 4;
	output[0].count = 0;
	output[1].name = "InfoLen";
	output[1].type = sMemberInfo.MIType.eInt;
	output[1].size = 4;
	output[1].count = 0;
	output[2].name = "Info";
	output[2].type = sMemberInfo.MIType.eByte;
	output[2].size = 1;
	output[2].count = 255;
	return output;
}
public override object GetMemberValue(int idx)
{
	switch(idx)
	{
		case 0:return m_SubReq;
		case 1:return m_InfoLen;
		case 2:return m_Info;
		default: return 0;
	 }
}
}

/// <summary>
/// m_Path is allocated with MAX_PATH_LEN bytes, and GetDesc reports the same constant as its count,
/// so the descriptor and the buffer stay the same length.
/// </summary>
public class SCDNInfo : CMessage
{
	public byte[/*MAX_PATH_LEN*/] m_Path;
	public SCDNInfo()
	{
		m_Path = new byte[MAX_PATH_LEN];
}

public override sMemberInfo[] GetDesc()
{
	sMemberInfo[] output =  new sMemberInfo[1];
	output[0].name = "Path";
	output[0].type = sMemberInfo.MIType.eByte;
	output[0].size = 1;
	output[0].count = MAX_PATH_LEN;
	return output;
}
public override object GetMemberValue(int idx)
{
	switch(idx)
	{
		case 0:return m_Path;
		default: return 0;
	 }
}
}

public class SBundleInfoList : CMessage
{
	public byte[/*MAX_PATH_LEN*/] m_Path;
	public uint m_CDNCount;
	/// <summary>
	/// new SCDNInfo[8] creates eight null references. Each element must be assigned a SCDNInfo
	/// before its members can be used.
	/// </summary>
	public SCDNInfo[/*8*/] m_CDN;
	public SBundleInfoList()
	{
		m_Path = new byte[MAX_PATH_LEN];
		m_CDN = new SCDNInfo[8];
}

public override sMemberInfo[] GetDesc()
{
	sMemberInfo[] output =  new sMemberInfo[3];
	output[0].name = "Path";
	output[0].type = sMemberInfo.MIType.eByte;
	output[0].size = 1;
	output[0].count = MAX_PATH_LEN;
	output[1].name = "CDNCount";
	output[1].type = sMemberInfo.MIType.eUInt;
	output[1].size = 4;
	output[1].count = 0;
	output[2].name = "CDN";
	// For a nested message array, the descriptor uses eMessage with size 0 and count 8, the length
	// of m_CDN.
	output[2].type = sMemberInfo.MIType.eMessage;
	output[2].size = 0;
	output[2].count = 8;
	return output;
}
public override object GetMemberValue(int idx)
{
	switch(idx)
	{
		case 0:return m_Path;
		case 1:return m_CDNCount;
		case 2:return m_CDN;
		default: return 0;
	 }
}
}

/// <summary>
/// m_GateInfo and m_BundleInfo are created by their field initializers, so a new instance already
/// has both nested objects alongside the byte buffers the constructor allocates.
/// </summary>
public class LGDT_LOGIN_SUCCESS : CMessage
{
  public byte[/*LG_USERNAME_LEN*/] m_Username;  
  public byte[/*21*/] m_DigitID;              
  public byte[/*8*/] m_SessionID; 
  public byte[/*LG_SIG_LEN*/] m_Sig;
  public int m_InfoLen;
  public byte[/*255*/] m_Info;
  public HeaderProto.SServerInfo m_GateInfo = new HeaderProto.SServerInfo();
  public SBundleInfoList m_BundleInfo = new SBundleInfoList();
  public LGDT_LOGIN_SUCCESS()
  {
    m_Username = new byte[LG_USERNAME_LEN];
    m_DigitID = new byte[21];
    m_SessionID = new byte[8];
    m_Sig = new byte[LG_SIG_LEN];
      m_Info = new byte[255];
}

public override sMemberInfo[] GetDesc()
{
	sMemberInfo[] output =  new sMemberInfo[8];
	output[0].name = "Username";
	output[0].type = sMemberInfo.MIType.eByte;
	output[0].size = 1;
	output[0].count = LG_USERNAME_LEN;
	output[1].name = "DigitID";
	output[1].type = sMemberInfo.MIType.eByte;
	output[1].size = 1;
	output[1].count = 21;
	output[2].name = "SessionID";
	output[2].type = sMemberInfo.MIType.eByte;
	output[2].size = 1;
	output[2].count = 8;
	output[3].name = "Sig";
	output[3].type = sMemberInfo.MIType.eByte;
	output[3].size = 1;
	output[3].count = LG_SIG_LEN;
	output[4].name = "InfoLen";
	output[4].type = sMemberInfo.MIType.eInt;
	output[4].size = 4;
	output[4].count = 0;
	output[5].name = "Info";
	output[5].type = sMemberInfo.MIType.eByte;
	output[5].size = 1;
	output[5].count = 255;
	output[6].name = "GateInfo";
	output[6].type = sMemberInfo.MIType.eMessage;
	output[6].size = 0;
	// GateInfo and BundleInfo are single nested messages, so their count is 0, whereas the CDN
	// list in SBundleInfoList uses count 8.
	output[6].count = 0;
	output[7].name = "BundleInfo";
	output[7].type = sMemberInfo.MIType.eMessage;
	output[7].size = 0;
	output[7].count = 0;
	return output;
}
public override object GetMemberValue(int idx)
{
	switch(idx)
	{
		case 0:return m_Username;
		case 1:return m_DigitID;
		case 2:return m_SessionID;
		case 3:return m_Sig;
		case 4:return m_InfoLen;
		case 5:return m_Info;
		case 6:return m_GateInfo;
		case 7:return m_BundleInfo;
		default: return 0;
	 }
}
}

/// <summary>
/// Failure payload with two integer codes and a 255-byte m_MaintainInfo buffer, described as three
/// entries in GetDesc.
/// </summary>
public class LGDT_LOGIN_FAIL : CMessage
{
  public int m_ErrCode;
  public int m_SubErrCode;
  public byte[/*255*/] m_MaintainInfo;
  // 维护信息
  public LGDT_LOGIN_FAIL()
  {
      m_MaintainInfo = new byte[255];
}

public override sMemberInfo[] GetDesc()
{
	sMemberInfo[] output =  new sMemberInfo[3];
	output[0].name = "ErrCode";
	output[0].type = sMemberInfo.MIType.eInt;
	output[0].size = 4;
	output[0].count = 0;
	output[1].name = "SubErrCode";
	output[1].type = sMemberInfo.MIType.eInt;
	output[1].size = 4;
	output[1].count = 0;
	output[2].name = "MaintainInfo";
	output[2].type = sMemberInfo.MIType.eByte;
	output[2].size = 1;
	output[2].count = 255;
	return output;
}
public override object GetMemberValue(int idx)
{
	switch(idx)
	{
		case 0:return m_ErrCode;
		case 1:return m_SubErrCode;
		case 2:return m_MaintainInfo;
		default: return 0;
	 }
}
}

/// <summary>
/// Same shape as LGPKG_ACT_REQ: an int, an int length and a 255-byte buffer, described in that
/// order.
/// </summary>
public class LGDT_LOGIN_INTERMEDIATE : CMessage
{
  public int m_SubAck;
  public int m_InfoLen;
  public byte[/*255*/] m_Info;
  public LGDT_LOGIN_INTERMEDIATE()
  {
      m_Info = new byte[255];
}

public override sMemberInfo[] GetDesc()
{
	sMemberInfo[] output =  new sMemberInfo[3];
	output[0].name = "SubAck";
	output[0].type = sMemberInfo.MIType.eInt;
	output[0].size = 4;
	output[0].count = 0;
	output[1].name = "InfoLen";
	output[1].type = sMemberInfo.MIType.eInt;
	output[1].size = 4;
	output[1].count = 0;
	output[2].name = "Info";
	output[2].type = sMemberInfo.MIType.eByte;
	output[2].size = 1;
	output[2].count = 255;
	return output;
}
public override object GetMemberValue(int idx)
{
	switch(idx)
	{
		case 0:return m_SubAck;
		case 1:return m_InfoLen;
		case 2:return m_Info;
		default: return 0;
	 }
}
}

/// <summary>
/// All three reply variants are allocated at construction, so each of m_Succ, m_Fail and m_Inter
/// can be read or filled without a null check.
/// </summary>
public class LGDT_ACT_REPLY : CMessage
{
  public LGDT_LOGIN_SUCCESS m_Succ = new LGDT_LOGIN_SUCCESS();
  public LGDT_LOGIN_FAIL m_Fail = new LGDT_LOGIN_FAIL();
  public LGDT_LOGIN_INTERMEDIATE m_Inter = new LGDT_LOGIN_INTERMEDIATE(); 
  public LGDT_ACT_REPLY()
  {
}

public override sMemberInfo[] GetDesc()
{
	sMemberInfo[] output =  new sMemberInfo[3];
	output[0].name = "Succ";
	output[0].type = sMemberInfo.MIType.eMessage;
	output[0].size = 0;
	output[0].count = 0;
	output[1].name = "Fail";
	output[1].type = sMemberInfo.MIType.eMessage;
	output[1].size = 0;
	output[1].count = 0;
	output[2].name = "Inter";
	output[2].type = sMemberInfo.MIType.eMessage;
	output[2].size = 0;
	output[2].count = 0;
	return output;
}
public override object GetMemberValue(int idx)
{
	switch(idx)
	{
		case 0:return m_Succ;
		case 1:return m_Fail;
		case 2:return m_Inter;
		default: return 0;
	 }
}
}

/// <summary>
/// Login acknowledgement with message id 1003: one byte m_AckType followed by the nested
/// LGDT_ACT_REPLY, which is allocated inline.
/// </summary>
public class LGPKG_LOGIN_ACK : CMessage
{
	public static ushort static_id = 1003;
  public byte m_AckType;
  public LGDT_ACT_REPLY m_Reply = new LGDT_ACT_REPLY();
  public LGPKG_LOGIN_ACK()
  {
      id = static_id;
}

public override sMemberInfo[] GetDesc()
{
	sMemberInfo[] output =  new sMemberInfo[2];
	output[0].name = "AckType";
	output[0].type = sMemberInfo.MIType.eByte;
	output[0].size = 1;
	output[0].count = 0;
	output[1].name = "Reply";
	output[1].type = sMemberInfo.MIType.eMessage;
	output[1].size = 0;
	output[1].count = 0;
	return output;
}
public override object GetMemberValue(int idx)
{
	switch(idx)
	{
		case 0:return m_AckType;
		case 1:return m_Reply;
		default: return 0;
	 }
}
}

public partial class GC_ERROR : CMessage
{
	/// <summary>
	/// GC_ERROR is a partial class with message id 100. Its constructor sets id from static_id, and
	/// m_ErrCode stays 0 until it is assigned.
	/// </summary>
	public static ushort static_id = 100;
	public int m_ErrCode;
	public GC_ERROR()
	{
		id = static_id;}
}

}
