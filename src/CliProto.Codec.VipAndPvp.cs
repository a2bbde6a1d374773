/*
 * Encodes and decodes the VIP and PVP message families to and from a shared CNetData buffer, with
 * one encoder and one decoder per message type. Each encoder casts the generic CMessage to its
 * concrete type and appends the fields in a fixed order. It returns the buffer's data length, or
 * -1 at the first append that fails. Each decoder builds a new message, reads the fields back in
 * the same order, and returns null at the first read that fails. Compound messages hand whole
 * sub-structures to HeaderProto or to other encoders and decoders of this class. The order and
 * width of every field here must therefore match the peer exactly.
 */
using System;
using UnityEngine; 

public partial class CliProto
{
	/// <summary>
	/// The explicit cast throws InvalidCastException if msg is a different message type, so each
	/// encoder must be paired with its own message. Nothing here undoes fields already appended
	/// when a later append fails.
	/// </summary>
	public static int EncodeCS_VIP_MONTHCARD_GETITEM_REQ (CMessage msg, ref CNetData poNetData) 
	{
		CS_VIP_MONTHCARD_GETITEM_REQ Info = (CS_VIP_MONTHCARD_GETITEM_REQ)msg;	
		// The (ulong) cast picks the Add overload, so it fixes the wire width. The decoder reads
		// back into m_UId at that field's declared type, so the two widths must agree.
		if (poNetData.Add((ulong)Info.m_UId) == -1)
		{
			return -1;
		}
		
		return poNetData.GetDataLen();
	}
	/// <summary>
	/// The decoder starts from a new instance, so any field it does not reach keeps its default. If
	/// a read fails, the partly filled object is discarded and null is returned.
	/// </summary>
	public static CMessage DecodeCS_VIP_MONTHCARD_GETITEM_REQ (ref CNetData poNetData) 
	{
		CS_VIP_MONTHCARD_GETITEM_REQ Info = new CS_VIP_MONTHCARD_GETITEM_REQ();
		if (poNetData.Del(ref Info.m_UId) == -1)
		{
			return null;
		}
		
		return Info;
	}
	public static int EncodeSC_VIP_MONTHCARD_GETITEM_ACK (CMessage msg, ref CNetData poNetData) 
	{
		SC_VIP_MONTHCARD_GETITEM_ACK Info = (SC_VIP_MONTHCARD_GETITEM_ACK)msg;	
		// The result goes first and the id second, and the matching decoder reads them in that
		// order. Neither field is cast, so each is written at its declared type's width.
		if (poNetData.Add(Info.m_Result) == -1)
		{
			return -1;
		}
		if (poNetData.Add(Info.m_UId) == -1)
		{
			return -1;
		}
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_VIP_MONTHCARD_GETITEM_ACK (ref CNetData poNetData) 
	{
		SC_VIP_MONTHCARD_GETITEM_ACK Info = new SC_VIP_MONTHCARD_GETITEM_ACK();
		if (poNetData.Del(ref Info.m_Result) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref Info.m_UId) == -1)
		{
			return null;
		}
		
		return Info;
	}
	public static int EncodeCS_VIP_FIRST_PAY_GIFT_REQ (CMessage msg, ref CNetData poNetData) 
	{
		// This request has no fields, so nothing is appended and the return is the buffer length
		// as it already stood. The cast only serves to reject a message of the wrong type.
		CS_VIP_FIRST_PAY_GIFT_REQ Info = (CS_VIP_FIRST_PAY_GIFT_REQ)msg;	
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeCS_VIP_FIRST_PAY_GIFT_REQ (ref CNetData poNetData) 
	{
		// Makes no call on poNetData, so this decoder consumes nothing and cannot return null.
		CS_VIP_FIRST_PAY_GIFT_REQ Info = new CS_VIP_FIRST_PAY_GIFT_REQ();
		
		return Info;
	}
	public static int EncodeSC_VIP_FIRST_PAY_GIFT_ACK (CMessage msg, ref CNetData poNetData) 
	{
		SC_VIP_FIRST_PAY_GIFT_ACK Info = (SC_VIP_FIRST_PAY_GIFT_ACK)msg;	
		// If m_Result is wider than UInt16, the cast keeps only its low 16 bits in the default
		// unchecked context. For example, 65537 is sent as 1.
		if (poNetData.Add((UInt16)Info.m_Result) == -1)
		{
			return -1;
		}
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_VIP_FIRST_PAY_GIFT_ACK (ref CNetData poNetData) 
	{
		SC_VIP_FIRST_PAY_GIFT_ACK Info = new SC_VIP_FIRST_PAY_GIFT_ACK();
		if (poNetData.Del(ref Info.m_Result) == -1)
		{
			return null;
		}
		
		return Info;
	}
	public static int EncodeSC_VIP_FIRST_PAY_GIFT_NTF (CMessage msg, ref CNetData poNetData) 
	{
		SC_VIP_FIRST_PAY_GIFT_NTF Info = (SC_VIP_FIRST_PAY_GIFT_NTF)msg;	
		// The flag is sent as a single Byte, and DecodeSC_VIP_FIRST_PAY_GIFT_NTF reads it into
		// m_CanGetGift at the field's declared type.
		if (poNetData.Add((Byte)Info.m_CanGetGift) == -1)
		{
			return -1;
		}
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_VIP_FIRST_PAY_GIFT_NTF (ref CNetData poNetData) 
	{
		SC_VIP_FIRST_PAY_GIFT_NTF Info = new SC_VIP_FIRST_PAY_GIFT_NTF();
		if (poNetData.Del(ref Info.m_CanGetGift) == -1)
		{
			return null;
		}
		
		return Info;
	}
	public static int EncodeSC_VIP_PAY_NTF (CMessage msg, ref CNetData poNetData) 
	{
		SC_VIP_PAY_NTF Info = (SC_VIP_PAY_NTF)msg;	
		// The layout is: account id, four strings, time, cash as int, month card id as uint.
		// Inserting a field anywhere shifts every later read on the decoding side.
		if (poNetData.Add(Info.m_AccountId) == -1)
		{
			return -1;
		}
		// The four text fields go through AddString, so their framing is left to CNetData. They
		// must be matched by DelString calls in the same order.
		if (poNetData.AddString(Info.m_OrderNo) == -1)
		{
			return -1;
		}
		if (poNetData.AddString(Info.m_GameOrderNo) == -1)
		{
			return -1;
		}
		if (poNetData.AddString(Info.m_Product) == -1)
		{
			return -1;
		}
		if (poNetData.AddString(Info.m_Extend) == -1)
		{
			return -1;
		}
		if (poNetData.Add(Info.m_Time) == -1)
		{
			return -1;
		}
		// m_AddCash is narrowed to int and m_MonthCardId to uint. The decoder reads both at the
		// fields' declared types.
		if (poNetData.Add((int)Info.m_AddCash) == -1)
		{
			return -1;
		}
		if (poNetData.Add((uint)Info.m_MonthCardId) == -1)
		{
			return -1;
		}
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_VIP_PAY_NTF (ref CNetData poNetData) 
	{
		SC_VIP_PAY_NTF Info = new SC_VIP_PAY_NTF();
		// A null result can come from any of the eight reads, and the caller cannot tell which
		// field failed.
		if (poNetData.Del(ref Info.m_AccountId) == -1)
		{
			return null;
		}
		if (poNetData.DelString(ref Info.m_OrderNo) == -1)
		{
			return null;
		}
		if (poNetData.DelString(ref Info.m_GameOrderNo) == -1)
		{
			return null;
		}
		if (poNetData.DelString(ref Info.m_Product) == -1)
		{
			return null;
		}
		if (poNetData.DelString(ref Info.m_Extend) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref Info.m_Time) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref Info.m_AddCash) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref Info.m_MonthCardId) == -1)
		{
			return null;
		}
		
		return Info;
	}
	public static int EncodeCS_VIP_HONGBAO_REQ (CMessage msg, ref CNetData poNetData) 
	{
		CS_VIP_HONGBAO_REQ Info = (CS_VIP_HONGBAO_REQ)msg;	
		// The nested HeaderProto encoder writes the whole payload. This method has no -1 path of
		// its own; its result is GetDataLen taken after that call.
		HeaderProto.EncodeSVIPHongbaoReq (Info.m_Info, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeCS_VIP_HONGBAO_REQ (ref CNetData poNetData) 
	{
		CS_VIP_HONGBAO_REQ Info = new CS_VIP_HONGBAO_REQ();
		// Whatever the nested decoder returns is cast and stored without a test, so this method
		// returns Info whenever the cast succeeds.
		Info.m_Info = (HeaderProto.SVIPHongbaoReq)HeaderProto.DecodeSVIPHongbaoReq (ref poNetData);
		
		return Info;
	}
	public static int EncodeSC_VIP_HONGBAO_NTF (CMessage msg, ref CNetData poNetData) 
	{
		SC_VIP_HONGBAO_NTF Info = (SC_VIP_HONGBAO_NTF)msg;	
		// Same single-structure pattern as the request above: the notification body is delegated
		// entirely to HeaderProto.
		HeaderProto.EncodeSVIPHongbaoNtf (Info.m_Info, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_VIP_HONGBAO_NTF (ref CNetData poNetData) 
	{
		SC_VIP_HONGBAO_NTF Info = new SC_VIP_HONGBAO_NTF();
		Info.m_Info = (HeaderProto.SVIPHongbaoNtf)HeaderProto.DecodeSVIPHongbaoNtf (ref poNetData);
		
		return Info;
	}
	public static int EncodeCS_VIP_HONGBAO_RECEIVE_REQ (CMessage msg, ref CNetData poNetData) 
	{
		CS_VIP_HONGBAO_RECEIVE_REQ Info = (CS_VIP_HONGBAO_RECEIVE_REQ)msg;	
		// The receive request is likewise one HeaderProto structure with no fields of its own.
		HeaderProto.EncodeSVIPHongbaoReceiveReq (Info.m_Info, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeCS_VIP_HONGBAO_RECEIVE_REQ (ref CNetData poNetData) 
	{
		CS_VIP_HONGBAO_RECEIVE_REQ Info = new CS_VIP_HONGBAO_RECEIVE_REQ();
		Info.m_Info = (HeaderProto.SVIPHongbaoReceiveReq)HeaderProto.DecodeSVIPHongbaoReceiveReq (ref poNetData);
		
		return Info;
	}
	public static int EncodeSC_VIP_HONGBAO_RECEIVE_ACK (CMessage msg, ref CNetData poNetData) 
	{
		SC_VIP_HONGBAO_RECEIVE_ACK Info = (SC_VIP_HONGBAO_RECEIVE_ACK)msg;	
		// The receive acknowledgement follows the same pattern, and its decoder below mirrors it.
		HeaderProto.EncodeSVIPHongbaoReceiveAck (Info.m_Info, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_VIP_HONGBAO_RECEIVE_ACK (ref CNetData poNetData) 
	{
		SC_VIP_HONGBAO_RECEIVE_ACK Info = new SC_VIP_HONGBAO_RECEIVE_ACK();
		Info.m_Info = (HeaderProto.SVIPHongbaoReceiveAck)HeaderProto.DecodeSVIPHongbaoReceiveAck (ref poNetData);
		
		return Info;
	}
	public static int EncodeCS_VIP_PAYINFO_REQ (CMessage msg, ref CNetData poNetData) 
	{
		CS_VIP_PAYINFO_REQ Info = (CS_VIP_PAYINFO_REQ)msg;	
		// The layout is: pay-info length, that many elements, platform byte, signature length,
		// that many elements. The length is written at m_Len's declared width.
		if (poNetData.Add(Info.m_Len) == -1)
		{
			return -1;
		}
		// The cap is checked only after the four-byte length is already in the buffer, so on -1 the
		// caller's buffer holds that partial write. The cap applies to the declared length, not to
		// the array size. For example, a length of 20 writes a prefix of 20 and then 20 elements
		// of m_PayInfo.
		if (Info.m_Len > 16000)
		{
			return -1;
		}
		// The element count comes from m_Len, not from the size of m_PayInfo. The length prefix
		// and the elements agree only while m_Len is the number of elements meant to be sent.
		if (poNetData.Add(Info.m_PayInfo, (int)Info.m_Len) == -1)
		{
			return -1;
		}
		// The platform is cast to one Byte, which sits between the two length-prefixed blocks.
		if (poNetData.Add((Byte)Info.m_byPlatform) == -1)
		{
			return -1;
		}
		if (poNetData.Add(Info.m_SignLen) == -1)
		{
			return -1;
		}
		// The signature has the same cap of 16000. For example, an m_SignLen of 16001 returns -1
		// after the pay info, the platform and the signature length have already been appended.
		if (Info.m_SignLen > 16000)
		{
			return -1;
		}
		if (poNetData.Add(Info.m_Sign, (int)Info.m_SignLen) == -1)
		{
			return -1;
		}
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeCS_VIP_PAYINFO_REQ (ref CNetData poNetData) 
	{
		CS_VIP_PAYINFO_REQ Info = new CS_VIP_PAYINFO_REQ();
		if (poNetData.Del(ref Info.m_Len) == -1)
		{
			return null;
		}
		// The cap is tested before the elements are read. A declared length of 16001 ends the
		// decode with null without asking Del for 16001 elements, while exactly 16000 is accepted.
		if (Info.m_Len > 16000)
		{
			return null;
		}
		// The ref argument lets Del assign a new array to m_PayInfo, so the decoder does not need
		// to allocate the array beforehand.
		if (poNetData.Del(ref Info.m_PayInfo, (int)Info.m_Len) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref Info.m_byPlatform) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref Info.m_SignLen) == -1)
		{
			return null;
		}
		if (Info.m_SignLen > 16000)
		{
			return null;
		}
		// The signature is read the same way, m_SignLen elements into m_Sign, after its own cap
		// check.
		if (poNetData.Del(ref Info.m_Sign, (int)Info.m_SignLen) == -1)
		{
			return null;
		}
		
		return Info;
	}
	public static int EncodeSC_VIP_PAYINFO_ACK (CMessage msg, ref CNetData poNetData) 
	{
		SC_VIP_PAYINFO_ACK Info = (SC_VIP_PAYINFO_ACK)msg;	
		// Same UInt16 narrowing of the result as in the first-pay acknowledgement.
		if (poNetData.Add((UInt16)Info.m_Result) == -1)
		{
			return -1;
		}
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_VIP_PAYINFO_ACK (ref CNetData poNetData) 
	{
		SC_VIP_PAYINFO_ACK Info = new SC_VIP_PAYINFO_ACK();
		if (poNetData.Del(ref Info.m_Result) == -1)
		{
			return null;
		}
		
		return Info;
	}
	public static int EncodeCS_SELF_PVP_PRO_REQ (CMessage msg, ref CNetData poNetData) 
	{
		CS_SELF_PVP_PRO_REQ Info = (CS_SELF_PVP_PRO_REQ)msg;	
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeCS_SELF_PVP_PRO_REQ (ref CNetData poNetData) 
	{
		CS_SELF_PVP_PRO_REQ Info = new CS_SELF_PVP_PRO_REQ();
		
		return Info;
	}
	public static int EncodeSC_SELF_PVP_PRO_ACK (CMessage msg, ref CNetData poNetData) 
	{
		SC_SELF_PVP_PRO_ACK Info = (SC_SELF_PVP_PRO_ACK)msg;	
		// This twelve-field layout is also embedded in SC_PVP_RETULT_ACK. The first seven values
		// are each sent as int.
		if (poNetData.Add((int)Info.m_MilitaryLevel) == -1)
		{
			return -1;
		}
		if (poNetData.Add((int)Info.m_Repute) == -1)
		{
			return -1;
		}
		if (poNetData.Add((int)Info.m_Points) == -1)
		{
			return -1;
		}
		if (poNetData.Add((int)Info.m_Times) == -1)
		{
			return -1;
		}
		if (poNetData.Add((int)Info.m_Wins) == -1)
		{
			return -1;
		}
		if (poNetData.Add((int)Info.m_Loses) == -1)
		{
			return -1;
		}
		if (poNetData.Add((int)Info.m_Ranks) == -1)
		{
			return -1;
		}
		// m_MiFlag and m_DayReFlag go at their declared widths. m_DayRepute and the two purchase
		// counters go as uint.
		if (poNetData.Add(Info.m_MiFlag) == -1)
		{
			return -1;
		}
		if (poNetData.Add((uint)Info.m_DayRepute) == -1)
		{
			return -1;
		}
		if (poNetData.Add(Info.m_DayReFlag) == -1)
		{
			return -1;
		}
		if (poNetData.Add((uint)Info.m_BuyTimesLeft) == -1)
		{
			return -1;
		}
		if (poNetData.Add((uint)Info.m_AlreadyBuys) == -1)
		{
			return -1;
		}
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_SELF_PVP_PRO_ACK (ref CNetData poNetData) 
	{
		// The twelve values are read back in the order they were written. DecodeSC_PVP_RETULT_ACK
		// calls this in the middle of its stream, so any change here also moves the points and
		// repute that follow there.
		SC_SELF_PVP_PRO_ACK Info = new SC_SELF_PVP_PRO_ACK();
		if (poNetData.Del(ref Info.m_MilitaryLevel) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref Info.m_Repute) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref Info.m_Points) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref Info.m_Times) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref Info.m_Wins) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref Info.m_Loses) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref Info.m_Ranks) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref Info.m_MiFlag) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref Info.m_DayRepute) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref Info.m_DayReFlag) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref Info.m_BuyTimesLeft) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref Info.m_AlreadyBuys) == -1)
		{
			return null;
		}
		
		return Info;
	}
	public static int EncodeCS_GET_PVP_MATCH_REQ (CMessage msg, ref CNetData poNetData) 
	{
		CS_GET_PVP_MATCH_REQ Info = (CS_GET_PVP_MATCH_REQ)msg;	
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeCS_GET_PVP_MATCH_REQ (ref CNetData poNetData) 
	{
		CS_GET_PVP_MATCH_REQ Info = new CS_GET_PVP_MATCH_REQ();
		
		return Info;
	}
	public static int EncodeSC_GET_PVP_MATCH_ACK (CMessage msg, ref CNetData poNetData) 
	{
		SC_GET_PVP_MATCH_ACK Info = (SC_GET_PVP_MATCH_ACK)msg;	
		// The match list is written entirely by HeaderProto. The request that precedes it carries
		// no fields at all.
		HeaderProto.EncodePVP_MATCH_LIST (Info.m_PVPMatchList, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_GET_PVP_MATCH_ACK (ref CNetData poNetData) 
	{
		SC_GET_PVP_MATCH_ACK Info = new SC_GET_PVP_MATCH_ACK();
		Info.m_PVPMatchList = (HeaderProto.PVP_MATCH_LIST)HeaderProto.DecodePVP_MATCH_LIST (ref poNetData);
		
		return Info;
	}
	public static int EncodeCS_ENTER_PVP_REQ (CMessage msg, ref CNetData poNetData) 
	{
		CS_ENTER_PVP_REQ Info = (CS_ENTER_PVP_REQ)msg;	
		// The role id is sent at its declared width. The same single-field shape is used for
		// CS_GET_PVP_ROLE_INFO_REQ.
		if (poNetData.Add(Info.m_RoleID) == -1)
		{
			return -1;
		}
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeCS_ENTER_PVP_REQ (ref CNetData poNetData) 
	{
		CS_ENTER_PVP_REQ Info = new CS_ENTER_PVP_REQ();
		if (poNetData.Del(ref Info.m_RoleID) == -1)
		{
			return null;
		}
		
		return Info;
	}
	public static int EncodeSC_ENTER_PVP_ACK (CMessage msg, ref CNetData poNetData) 
	{
		SC_ENTER_PVP_ACK Info = (SC_ENTER_PVP_ACK)msg;	
		if (poNetData.Add(Info.m_Result) == -1)
		{
			return -1;
		}
		// The seven nested writers follow the result, and their return values are not tested.
		// Reordering them requires the same change in DecodeSC_ENTER_PVP_ACK.
		EncodeSC_SELF_BASE_PRO (Info.m_BasePro, ref poNetData);
		EncodeSC_USER_JOIN_PETS (Info.m_Pet, ref poNetData);
		EncodeSC_USER_SKILLS_NTF (Info.m_Skill, ref poNetData);
		HeaderProto.EncodeROLE_SXITEMS (Info.m_Equip, ref poNetData);
		HeaderProto.EncodeSRSGuildTechs (Info.m_GuildTech, ref poNetData);
		HeaderProto.EncodeSRobotBuffs (Info.m_RobotBuff, ref poNetData);
		HeaderProto.EncodeSRSTitleInfo (Info.m_TitleInfo, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_ENTER_PVP_ACK (ref CNetData poNetData) 
	{
		SC_ENTER_PVP_ACK Info = new SC_ENTER_PVP_ACK();
		if (poNetData.Del(ref Info.m_Result) == -1)
		{
			return null;
		}
		// Each nested decoder starts where the previous one stopped, so this sequence must stay
		// identical to the encoder's. Their results are cast and stored without null checks.
		Info.m_BasePro = (SC_SELF_BASE_PRO)DecodeSC_SELF_BASE_PRO (ref poNetData);
		Info.m_Pet = (SC_USER_JOIN_PETS)DecodeSC_USER_JOIN_PETS (ref poNetData);
		Info.m_Skill = (SC_USER_SKILLS_NTF)DecodeSC_USER_SKILLS_NTF (ref poNetData);
		Info.m_Equip = (HeaderProto.ROLE_SXITEMS)HeaderProto.DecodeROLE_SXITEMS (ref poNetData);
		Info.m_GuildTech = (HeaderProto.SRSGuildTechs)HeaderProto.DecodeSRSGuildTechs (ref poNetData);
		Info.m_RobotBuff = (HeaderProto.SRobotBuffs)HeaderProto.DecodeSRobotBuffs (ref poNetData);
		Info.m_TitleInfo = (HeaderProto.SRSTitleInfo)HeaderProto.DecodeSRSTitleInfo (ref poNetData);
		
		return Info;
	}
	public static int EncodeCS_PVP_RETULT_REQ (CMessage msg, ref CNetData poNetData) 
	{
		CS_PVP_RETULT_REQ Info = (CS_PVP_RETULT_REQ)msg;	
		// Result and timeout come ahead of the used-item structure, each at its field's width.
		if (poNetData.Add(Info.m_Result) == -1)
		{
			return -1;
		}
		if (poNetData.Add(Info.m_Timeout) == -1)
		{
			return -1;
		}
		// The used-item structure is appended last by HeaderProto, and the decoder reads it last.
		HeaderProto.EncodeSUSEITEM (Info.m_UseItem, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeCS_PVP_RETULT_REQ (ref CNetData poNetData) 
	{
		CS_PVP_RETULT_REQ Info = new CS_PVP_RETULT_REQ();
		if (poNetData.Del(ref Info.m_Result) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref Info.m_Timeout) == -1)
		{
			return null;
		}
		Info.m_UseItem = (HeaderProto.SUSEITEM)HeaderProto.DecodeSUSEITEM (ref poNetData);
		
		return Info;
	}
	public static int EncodeSC_PVP_RETULT_ACK (CMessage msg, ref CNetData poNetData) 
	{
		SC_PVP_RETULT_ACK Info = (SC_PVP_RETULT_ACK)msg;	
		// The result comes first. It is followed by the complete SC_SELF_PVP_PRO_ACK layout,
		// and only after that by the points and repute ints.
		if (poNetData.Add(Info.m_Result) == -1)
		{
			return -1;
		}
		// The pro encoder writes into the same poNetData, and its own return value, a length or
		// -1, is not checked here.
		EncodeSC_SELF_PVP_PRO_ACK (Info.m_Pro, ref poNetData);
		if (poNetData.Add((int)Info.m_Points) == -1)
		{
			return -1;
		}
		if (poNetData.Add((int)Info.m_Repute) == -1)
		{
			return -1;
		}
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_PVP_RETULT_ACK (ref CNetData poNetData) 
	{
		SC_PVP_RETULT_ACK Info = new SC_PVP_RETULT_ACK();
		if (poNetData.Del(ref Info.m_Result) == -1)
		{
			return null;
		}
		// The embedded pro block is decoded in place and its result is stored as cast. Reading
		// then continues with m_Points and m_Repute.
		Info.m_Pro = (SC_SELF_PVP_PRO_ACK)DecodeSC_SELF_PVP_PRO_ACK (ref poNetData);
		if (poNetData.Del(ref Info.m_Points) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref Info.m_Repute) == -1)
		{
			return null;
		}
		
		return Info;
	}
	public static int EncodeCS_GET_PVP_MILITARY_REWARD_REQ (CMessage msg, ref CNetData poNetData) 
	{
		CS_GET_PVP_MILITARY_REWARD_REQ Info = (CS_GET_PVP_MILITARY_REWARD_REQ)msg;	
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeCS_GET_PVP_MILITARY_REWARD_REQ (ref CNetData poNetData) 
	{
		CS_GET_PVP_MILITARY_REWARD_REQ Info = new CS_GET_PVP_MILITARY_REWARD_REQ();
		
		return Info;
	}
	public static int EncodeSC_GET_PVP_MILITARY_REWARD_ACK (CMessage msg, ref CNetData poNetData) 
	{
		SC_GET_PVP_MILITARY_REWARD_ACK Info = (SC_GET_PVP_MILITARY_REWARD_ACK)msg;	
		if (poNetData.Add(Info.m_Result) == -1)
		{
			return -1;
		}
		// The result is followed by the military flag, both at their declared widths.
		if (poNetData.Add(Info.m_MiFlag) == -1)
		{
			return -1;
		}
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_GET_PVP_MILITARY_REWARD_ACK (ref CNetData poNetData) 
	{
		SC_GET_PVP_MILITARY_REWARD_ACK Info = new SC_GET_PVP_MILITARY_REWARD_ACK();
		if (poNetData.Del(ref Info.m_Result) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref Info.m_MiFlag) == -1)
		{
			return null;
		}
		
		return Info;
	}
	public static int EncodeCS_GET_PVP_REPUTE_REWARD_REQ (CMessage msg, ref CNetData poNetData) 
	{
		CS_GET_PVP_REPUTE_REWARD_REQ Info = (CS_GET_PVP_REPUTE_REWARD_REQ)msg;	
		// The reward id is the only field of this request.
		if (poNetData.Add(Info.m_RewardId) == -1)
		{
			return -1;
		}
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeCS_GET_PVP_REPUTE_REWARD_REQ (ref CNetData poNetData) 
	{
		CS_GET_PVP_REPUTE_REWARD_REQ Info = new CS_GET_PVP_REPUTE_REWARD_REQ();
		if (poNetData.Del(ref Info.m_RewardId) == -1)
		{
			return null;
		}
		
		return Info;
	}
	public static int EncodeSC_GET_PVP_REPUTE_REWARD_ACK (CMessage msg, ref CNetData poNetData) 
	{
		SC_GET_PVP_REPUTE_REWARD_ACK Info = (SC_GET_PVP_REPUTE_REWARD_ACK)msg;	
		if (poNetData.Add(Info.m_Result) == -1)
		{
			return -1;
		}
		// m_DayRepute goes as uint and m_DayReFlag at its declared width, the same as in
		// SC_SELF_PVP_PRO_ACK.
		if (poNetData.Add((uint)Info.m_DayRepute) == -1)
		{
			return -1;
		}
		if (poNetData.Add(Info.m_DayReFlag) == -1)
		{
			return -1;
		}
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_GET_PVP_REPUTE_REWARD_ACK (ref CNetData poNetData) 
	{
		SC_GET_PVP_REPUTE_REWARD_ACK Info = new SC_GET_PVP_REPUTE_REWARD_ACK();
		if (poNetData.Del(ref Info.m_Result) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref Info.m_DayRepute) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref Info.m_DayReFlag) == -1)
		{
			return null;
		}
		
		return Info;
	}
	public static int EncodeCS_GET_RANK_LIST_REQ (CMessage msg, ref CNetData poNetData) 
	{
		CS_GET_RANK_LIST_REQ Info = (CS_GET_RANK_LIST_REQ)msg;	
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeCS_GET_RANK_LIST_REQ (ref CNetData poNetData) 
	{
		CS_GET_RANK_LIST_REQ Info = new CS_GET_RANK_LIST_REQ();
		
		return Info;
	}
	public static int EncodeSC_GET_RANK_LIST_ACK (CMessage msg, ref CNetData poNetData) 
	{
		SC_GET_RANK_LIST_ACK Info = (SC_GET_RANK_LIST_ACK)msg;	
		HeaderProto.EncodePVP_RANK_LIST (Info.m_RankList, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_GET_RANK_LIST_ACK (ref CNetData poNetData) 
	{
		SC_GET_RANK_LIST_ACK Info = new SC_GET_RANK_LIST_ACK();
		Info.m_RankList = (HeaderProto.PVP_RANK_LIST)HeaderProto.DecodePVP_RANK_LIST (ref poNetData);
		
		return Info;
	}
	public static int EncodeCS_PVP_BUY_CHALLENGE_TIMES_REQ (CMessage msg, ref CNetData poNetData) 
	{
		CS_PVP_BUY_CHALLENGE_TIMES_REQ Info = (CS_PVP_BUY_CHALLENGE_TIMES_REQ)msg;	
		// The number of purchases requested is sent as uint.
		if (poNetData.Add((uint)Info.m_BuyTimes) == -1)
		{
			return -1;
		}
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeCS_PVP_BUY_CHALLENGE_TIMES_REQ (ref CNetData poNetData) 
	{
		CS_PVP_BUY_CHALLENGE_TIMES_REQ Info = new CS_PVP_BUY_CHALLENGE_TIMES_REQ();
		if (poNetData.Del(ref Info.m_BuyTimes) == -1)
		{
			return null;
		}
		
		return Info;
	}
	public static int EncodeSC_PVP_BUY_CHALLENGE_TIMES_ACK (CMessage msg, ref CNetData poNetData) 
	{
		SC_PVP_BUY_CHALLENGE_TIMES_ACK Info = (SC_PVP_BUY_CHALLENGE_TIMES_ACK)msg;	
		if (poNetData.Add(Info.m_Result) == -1)
		{
			return -1;
		}
		// The remaining-times and already-bought counters are sent as uint, matching their
		// encoding in SC_SELF_PVP_PRO_ACK.
		if (poNetData.Add((uint)Info.m_BuyTimesLeft) == -1)
		{
			return -1;
		}
		if (poNetData.Add((uint)Info.m_AlreadyBuys) == -1)
		{
			return -1;
		}
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_PVP_BUY_CHALLENGE_TIMES_ACK (ref CNetData poNetData) 
	{
		SC_PVP_BUY_CHALLENGE_TIMES_ACK Info = new SC_PVP_BUY_CHALLENGE_TIMES_ACK();
		if (poNetData.Del(ref Info.m_Result) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref Info.m_BuyTimesLeft) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref Info.m_AlreadyBuys) == -1)
		{
			return null;
		}
		
		return Info;
	}
	public static int EncodeSC_PVP_TIME_NTF (CMessage msg, ref CNetData poNetData) 
	{
		SC_PVP_TIME_NTF Info = (SC_PVP_TIME_NTF)msg;	
		// The time is the only field of this notification and is sent at its declared width.
		if (poNetData.Add(Info.m_Time) == -1)
		{
			return -1;
		}
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_PVP_TIME_NTF (ref CNetData poNetData) 
	{
		SC_PVP_TIME_NTF Info = new SC_PVP_TIME_NTF();
		if (poNetData.Del(ref Info.m_Time) == -1)
		{
			return null;
		}
		
		return Info;
	}
	public static int EncodeCS_GET_PVP_ROLE_INFO_REQ (CMessage msg, ref CNetData poNetData) 
	{
		CS_GET_PVP_ROLE_INFO_REQ Info = (CS_GET_PVP_ROLE_INFO_REQ)msg;	
		if (poNetData.Add(Info.m_RoleID) == -1)
		{
			return -1;
		}
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeCS_GET_PVP_ROLE_INFO_REQ (ref CNetData poNetData) 
	{
		CS_GET_PVP_ROLE_INFO_REQ Info = new CS_GET_PVP_ROLE_INFO_REQ();
		if (poNetData.Del(ref Info.m_RoleID) == -1)
		{
			return null;
		}
		
		return Info;
	}
	public static int EncodeSC_GET_PVP_ROLE_INFO_ACK (CMessage msg, ref CNetData poNetData) 
	{
		SC_GET_PVP_ROLE_INFO_ACK Info = (SC_GET_PVP_ROLE_INFO_ACK)msg;	
		if (poNetData.Add(Info.m_Result) == -1)
		{
			return -1;
		}
		// Attack is sent ahead of the equipment, pets and skills.
		if (poNetData.Add(Info.m_Attack) == -1)
		{
			return -1;
		}
		// Equipment goes through HeaderProto, while pets and skills use this class's own encoders.
		// All three append to the same buffer, and none of their results are tested.
		HeaderProto.EncodeROLE_SXITEMS (Info.m_Equip, ref poNetData);
		EncodeSC_USER_JOIN_PETS (Info.m_Pet, ref poNetData);
		EncodeSC_USER_SKILLS_NTF (Info.m_Skill, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_GET_PVP_ROLE_INFO_ACK (ref CNetData poNetData) 
	{
		SC_GET_PVP_ROLE_INFO_ACK Info = new SC_GET_PVP_ROLE_INFO_ACK();
		if (poNetData.Del(ref Info.m_Result) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref Info.m_Attack) == -1)
		{
			return null;
		}
		// The decoders mirror the encoder's order: equipment, then pets, then skills, each cast
		// and stored without a null check.
		Info.m_Equip = (HeaderProto.ROLE_SXITEMS)HeaderProto.DecodeROLE_SXITEMS (ref poNetData);
		Info.m_Pet = (SC_USER_JOIN_PETS)DecodeSC_USER_JOIN_PETS (ref poNetData);
		Info.m_Skill = (SC_USER_SKILLS_NTF)DecodeSC_USER_SKILLS_NTF (ref poNetData);
		
		return Info;
	}
}
