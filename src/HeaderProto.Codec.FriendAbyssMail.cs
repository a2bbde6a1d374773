/*
 * Converts friend, abyss and mail messages between their HeaderProto objects and a CNetData
 * buffer, with one Encode and one Decode method for each message type. Each encoder casts the
 * CMessage to its concrete type, appends the fields in a fixed order through Add or AddString, and
 * returns -1 at the first failed append or else the value of GetDataLen. Each decoder builds a new
 * object and reads the same fields in the same order through Del or DelString, returning null at
 * the first failed read. Messages that contain structures or lists call the encoder or decoder of
 * the inner type, so an outer message's wire form is its own fields with the inner ones inlined.
 * Encoder and decoder of a type must be changed together, because the wire data carries no field
 * names.
 */
using System;

public partial class HeaderProto
{
	/// <summary>
	/// Writes the role id and then the result. The explicit casts choose the Add overload, so the
	/// wire type is Int64 and Int32 whatever the fields are declared as.
	/// </summary>
	public static int EncodeRECEIVE_ACTION_POINT_ACK(CMessage msg, ref CNetData poNetData)
	{
		// A msg of any other runtime type makes this cast throw InvalidCastException rather than
		// return -1.
		HeaderProto.RECEIVE_ACTION_POINT_ACK krReceive_Action_Point_Ack = (HeaderProto.RECEIVE_ACTION_POINT_ACK)msg;

		// Every Add result is checked, and the method stops at the first -1, so later fields are
		// not appended after a failure.
		if(poNetData.Add((System.Int64)krReceive_Action_Point_Ack.m_RoleDBID) == -1)
		{
			return -1;
		}
			
		if(poNetData.Add((System.Int32)krReceive_Action_Point_Ack.m_Result) == -1)
		{
			return -1;
		}

		// On success the caller gets the buffer length that GetDataLen reports after the last
		// append, not a success flag.
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the fields back in the order EncodeRECEIVE_ACTION_POINT_ACK wrote them; the field's
	/// declared type picks the Del overload.
	/// </summary>
	public static CMessage DecodeRECEIVE_ACTION_POINT_ACK(ref CNetData poNetData)
	{
		HeaderProto.RECEIVE_ACTION_POINT_ACK krReceive_Action_Point_Ack = new HeaderProto.RECEIVE_ACTION_POINT_ACK();
	

		// If a read fails the half-filled object is discarded and null is returned, so callers
		// must check for null before casting.
		if(poNetData.Del(ref krReceive_Action_Point_Ack.m_RoleDBID) == -1)
		{
			return null;
		}

		if(poNetData.Del(ref krReceive_Action_Point_Ack.m_Result) == -1)
		{
			return null;
		}

		return krReceive_Action_Point_Ack;
	}

	/// <summary>
	/// Only a decoder is defined here for this request; its single field is the role id.
	/// </summary>
	public static CMessage DecodeRECEIVE_ACTION_POINT_REQ(ref CNetData poNetData)
	{
		HeaderProto.RECEIVE_ACTION_POINT_REQ krReceive_Action_Point_Req = new HeaderProto.RECEIVE_ACTION_POINT_REQ();
	

		if(poNetData.Del(ref krReceive_Action_Point_Req.m_RoleDBID) == -1)
		{
			return null;
		}

		return krReceive_Action_Point_Req;
	}

	/// <summary>
	/// The whole message body is the nested invite structure, written by its own encoder.
	/// </summary>
	public static int EncodeREQUEST_ADD_FRIEND_NTF(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.REQUEST_ADD_FRIEND_NTF krRequest_Add_Friend_Ntf = (HeaderProto.REQUEST_ADD_FRIEND_NTF)msg;

		// The nested encoder's return value is not checked here, so this method reports GetDataLen
		// even if that call returns -1.
		EncodeSFriendInviteInfo(krRequest_Add_Friend_Ntf.m_NewInfo, ref poNetData);

		return poNetData.GetDataLen();
	}

	public static CMessage DecodeREQUEST_ADD_FRIEND_NTF(ref CNetData poNetData)
	{
		HeaderProto.REQUEST_ADD_FRIEND_NTF krRequest_Add_Friend_Ntf = new HeaderProto.REQUEST_ADD_FRIEND_NTF();
		// The inner decoder's CMessage result is cast to the structure type; a null from it passes
		// through the cast and is stored as null.
		krRequest_Add_Friend_Ntf.m_NewInfo = (HeaderProto.SFriendInviteInfo)DecodeSFriendInviteInfo(ref poNetData);

		return krRequest_Add_Friend_Ntf;
	}

	/// <summary>
	/// No casts are applied here, so the declared types of m_RoleDBID and m_Agree decide which Add
	/// overloads run and how wide each wire field is.
	/// </summary>
	public static int EncodeRESPONSE_ADD_FRIEND_REQ(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.RESPONSE_ADD_FRIEND_REQ krResponse_Add_Friend_Req = (HeaderProto.RESPONSE_ADD_FRIEND_REQ)msg;

		if(poNetData.Add(krResponse_Add_Friend_Req.m_RoleDBID) == -1)
		{
			return -1;
		}
			
		if(poNetData.Add(krResponse_Add_Friend_Req.m_Agree) == -1)
		{
			return -1;
		}

		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the role id first and the agree value second, matching the encode order.
	/// </summary>
	public static CMessage DecodeRESPONSE_ADD_FRIEND_REQ(ref CNetData poNetData)
	{
		HeaderProto.RESPONSE_ADD_FRIEND_REQ krResponse_Add_Friend_Req = new HeaderProto.RESPONSE_ADD_FRIEND_REQ();
	

		if(poNetData.Del(ref krResponse_Add_Friend_Req.m_RoleDBID) == -1)
		{
			return null;
		}

		if(poNetData.Del(ref krResponse_Add_Friend_Req.m_Agree) == -1)
		{
			return null;
		}

		return krResponse_Add_Friend_Req;
	}

	/// <summary>
	/// A one-field message carrying only the role id, appended with the field's declared type.
	/// </summary>
	public static int EncodeFRIEND_REMOVE_INVITE_NTF(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.FRIEND_REMOVE_INVITE_NTF krFriend_Remove_Invite_Ntf = (HeaderProto.FRIEND_REMOVE_INVITE_NTF)msg;

		if(poNetData.Add(krFriend_Remove_Invite_Ntf.m_RoleDBID) == -1)
		{
			return -1;
		}

		return poNetData.GetDataLen();
	}

	public static CMessage DecodeFRIEND_REMOVE_INVITE_NTF(ref CNetData poNetData)
	{
		HeaderProto.FRIEND_REMOVE_INVITE_NTF krFriend_Remove_Invite_Ntf = new HeaderProto.FRIEND_REMOVE_INVITE_NTF();
	

		if(poNetData.Del(ref krFriend_Remove_Invite_Ntf.m_RoleDBID) == -1)
		{
			return null;
		}

		return krFriend_Remove_Invite_Ntf;
	}

	/// <summary>
	/// The nested role property structure is written first and the role id after it; the decoder
	/// reads them in that same order.
	/// </summary>
	public static int EncodeFRIEND_INFO_CHANGE_NTF(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.FRIEND_INFO_CHANGE_NTF krFriend_Info_Change_Ntf = (HeaderProto.FRIEND_INFO_CHANGE_NTF)msg;

		// This call's return value is not inspected; only the following Add is checked for -1.
		EncodeSRSRoleProperty(krFriend_Info_Change_Ntf.m_Info, ref poNetData);

		if(poNetData.Add(krFriend_Info_Change_Ntf.m_RoleDBID) == -1)
		{
			return -1;
		}

		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Decodes the nested role property before the role id, mirroring EncodeFRIEND_INFO_CHANGE_NTF.
	/// </summary>
	public static CMessage DecodeFRIEND_INFO_CHANGE_NTF(ref CNetData poNetData)
	{
		HeaderProto.FRIEND_INFO_CHANGE_NTF krFriend_Info_Change_Ntf = new HeaderProto.FRIEND_INFO_CHANGE_NTF();
		// The role id is read only after this inner decode returns, whether or not that decode
		// produced null.
		krFriend_Info_Change_Ntf.m_Info = (HeaderProto.SRSRoleProperty)DecodeSRSRoleProperty(ref poNetData);

		if(poNetData.Del(ref krFriend_Info_Change_Ntf.m_RoleDBID) == -1)
		{
			return null;
		}

		return krFriend_Info_Change_Ntf;
	}

	/// <summary>
	/// The request has no fields, so nothing is appended and the result is just the current
	/// GetDataLen.
	/// </summary>
	public static int EncodeFRIEND_ASSIST_LIST_REQ(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.FRIEND_ASSIST_LIST_REQ krFriend_Assist_List_Req = (HeaderProto.FRIEND_ASSIST_LIST_REQ)msg;

		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Nothing is read from the buffer; an empty request object is returned for this message type.
	/// </summary>
	public static CMessage DecodeFRIEND_ASSIST_LIST_REQ(ref CNetData poNetData)
	{
		HeaderProto.FRIEND_ASSIST_LIST_REQ krFriend_Assist_List_Req = new HeaderProto.FRIEND_ASSIST_LIST_REQ();

		return krFriend_Assist_List_Req;
	}

	/// <summary>
	/// Carries only the chosen role id, written as Int64 by the cast.
	/// </summary>
	public static int EncodeSELECT_FRIEND_ASSIST_REQ(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SELECT_FRIEND_ASSIST_REQ krSelect_Friend_Assist_Req = (HeaderProto.SELECT_FRIEND_ASSIST_REQ)msg;

		if(poNetData.Add((System.Int64)krSelect_Friend_Assist_Req.m_RoleDBID) == -1)
		{
			return -1;
		}


		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSELECT_FRIEND_ASSIST_REQ(ref CNetData poNetData)
	{
		HeaderProto.SELECT_FRIEND_ASSIST_REQ krSelect_Friend_Assist_Req = new HeaderProto.SELECT_FRIEND_ASSIST_REQ();
	

		if(poNetData.Del(ref krSelect_Friend_Assist_Req.m_RoleDBID) == -1)
		{
			return null;
		}

		return krSelect_Friend_Assist_Req;
	}

	/// <summary>
	/// Unlike the REQ, these two fields are written without casts, so their declared types fix the
	/// wire widths.
	/// </summary>
	public static int EncodeSELECT_FRIEND_ASSIST_ACK(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SELECT_FRIEND_ASSIST_ACK krSelect_Friend_Assist_Ack = (HeaderProto.SELECT_FRIEND_ASSIST_ACK)msg;

		if(poNetData.Add(krSelect_Friend_Assist_Ack.m_RoleDBID) == -1)
		{
			return -1;
		}
			
		if(poNetData.Add(krSelect_Friend_Assist_Ack.m_Result) == -1)
		{
			return -1;
		}

		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSELECT_FRIEND_ASSIST_ACK(ref CNetData poNetData)
	{
		HeaderProto.SELECT_FRIEND_ASSIST_ACK krSelect_Friend_Assist_Ack = new HeaderProto.SELECT_FRIEND_ASSIST_ACK();
	

		if(poNetData.Del(ref krSelect_Friend_Assist_Ack.m_RoleDBID) == -1)
		{
			return null;
		}

		if(poNetData.Del(ref krSelect_Friend_Assist_Ack.m_Result) == -1)
		{
			return null;
		}

		return krSelect_Friend_Assist_Ack;
	}

	/// <summary>
	/// Writes one abyss record as a flat run of fields: ids, blood, owner id and name, attack
	/// count, a fixed 50-slot attack list, status, three Int64 times, two exist times and the
	/// attack flag.
	/// </summary>
	public static int EncodeSAbyssRsServerInfo(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SAbyssRsServerInfo krSAbyssRsServerInfo = (HeaderProto.SAbyssRsServerInfo)msg;

		// Identifiers and times are cast to Int64 and template ids and counts to Int32 before
		// writing.
		if(poNetData.Add((System.Int64)krSAbyssRsServerInfo.m_ActDBID) == -1)
		{
			return -1;
		}
			
		if(poNetData.Add((System.Int32)krSAbyssRsServerInfo.m_ActTmpId) == -1)
		{
			return -1;
		}
			
		if(poNetData.Add(krSAbyssRsServerInfo.m_Blood) == -1)
		{
			return -1;
		}
			
		if(poNetData.Add((System.Int64)krSAbyssRsServerInfo.m_Roleid) == -1)
		{
			return -1;
		}
			
		// AddString handles the name's length and contents; the decoder reads it back with
		// DelString at the same position.
		if(poNetData.AddString(krSAbyssRsServerInfo.m_Rolename) == -1)
		{
			return -1;
		}
			
		if(poNetData.Add((System.Int32)krSAbyssRsServerInfo.m_Atkcount) == -1)
		{
			return -1;
		}

		// All 50 attack-list slots are written regardless of m_Atkcount, so this part of the
		// record always has the same length; e.g. with m_Atkcount = 2 the remaining 48 slots are
		// still sent.
		for(System.Int32 i=0;i<50;i++)
		{
			if(poNetData.Add(krSAbyssRsServerInfo.m_Atklist[i]) == -1)
			{
				return -1;
			}
		}

			
		// Status and the Int64 times follow the attack list, so any change to the list size shifts
		// every later field for the decoder.
		if(poNetData.Add((System.Int32)krSAbyssRsServerInfo.m_Status) == -1)
		{
			return -1;
		}
			
		if(poNetData.Add((System.Int64)krSAbyssRsServerInfo.m_Tritime) == -1)
		{
			return -1;
		}
			
		if(poNetData.Add((System.Int64)krSAbyssRsServerInfo.m_Opentime) == -1)
		{
			return -1;
		}
			
		if(poNetData.Add((System.Int64)krSAbyssRsServerInfo.m_Killtime) == -1)
		{
			return -1;
		}
			
		// The two exist times and the attack flag are added without casts, so their declared types
		// decide the overloads.
		if(poNetData.Add(krSAbyssRsServerInfo.m_EntranceExistTime) == -1)
		{
			return -1;
		}
			
		if(poNetData.Add(krSAbyssRsServerInfo.m_AbyssExistTime) == -1)
		{
			return -1;
		}
			
		if(poNetData.Add(krSAbyssRsServerInfo.m_IsRoleAtk) == -1)
		{
			return -1;
		}


		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the record in the exact order of EncodeSAbyssRsServerInfo; the m_Atklist array must
	/// already exist on the new object for the indexed reads below.
	/// </summary>
	public static CMessage DecodeSAbyssRsServerInfo(ref CNetData poNetData)
	{
		HeaderProto.SAbyssRsServerInfo krSAbyssRsServerInfo = new HeaderProto.SAbyssRsServerInfo();
	

		if(poNetData.Del(ref krSAbyssRsServerInfo.m_ActDBID) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krSAbyssRsServerInfo.m_ActTmpId) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krSAbyssRsServerInfo.m_Blood) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krSAbyssRsServerInfo.m_Roleid) == -1)
		{
			return null;
		}

			
		if(poNetData.DelString(ref krSAbyssRsServerInfo.m_Rolename) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krSAbyssRsServerInfo.m_Atkcount) == -1)
		{
			return null;
		}

		// Reads all 50 slots to match the fixed-length write, independent of the m_Atkcount value
		// just decoded.
		for(System.Int32 i=0;i<50;i++)
		{
			if(poNetData.Del(ref krSAbyssRsServerInfo.m_Atklist[i]) == -1)
			{
				return null;
			}
		}

			
		if(poNetData.Del(ref krSAbyssRsServerInfo.m_Status) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krSAbyssRsServerInfo.m_Tritime) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krSAbyssRsServerInfo.m_Opentime) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krSAbyssRsServerInfo.m_Killtime) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krSAbyssRsServerInfo.m_EntranceExistTime) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krSAbyssRsServerInfo.m_AbyssExistTime) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krSAbyssRsServerInfo.m_IsRoleAtk) == -1)
		{
			return null;
		}

		return krSAbyssRsServerInfo;
	}

	/// <summary>
	/// Writes a count followed by that many abyss records, with the count limited to 0..50.
	/// </summary>
	public static int EncodeABYSS_OPEN_NTF(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.ABYSS_OPEN_NTF krAbyss_Open_Ntf = (HeaderProto.ABYSS_OPEN_NTF)msg;

		// The count goes onto the buffer before it is range-checked, so a rejected count has
		// already been appended when -1 is returned.
		if(poNetData.Add((System.Int32)krAbyss_Open_Ntf.m_AbyssCount) == -1)
		{
			return -1;
		}

			
		// Rejects negative counts and counts above 50, the size of the loop below.
		if(krAbyss_Open_Ntf.m_AbyssCount > 50 || krAbyss_Open_Ntf.m_AbyssCount < 0)
		{
			return -1;
		}

		// The loop runs at most 50 times and breaks at the count; e.g. m_AbyssCount = 3 encodes
		// indexes 0, 1 and 2 and stops at i = 3.
		for(System.Int32 i=0;i<50;i++)
		{
			if(i >= krAbyss_Open_Ntf.m_AbyssCount)
			{
				break;
			}

			// Each record's encoder result is ignored, so a record failure is not reported through
			// this method's return value.
			EncodeSAbyssRsServerInfo(krAbyss_Open_Ntf.m_AbyssInfo[i], ref poNetData);
		}


		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the count, rejects it unless it is in 0..50, then decodes that many records.
	/// </summary>
	public static CMessage DecodeABYSS_OPEN_NTF(ref CNetData poNetData)
	{
		HeaderProto.ABYSS_OPEN_NTF krAbyss_Open_Ntf = new HeaderProto.ABYSS_OPEN_NTF();
	

		if(poNetData.Del(ref krAbyss_Open_Ntf.m_AbyssCount) == -1)
		{
			return null;
		}

			
		// This check keeps a count read from the wire from indexing past the 50 entries the loop
		// allows.
		if(krAbyss_Open_Ntf.m_AbyssCount > 50 || krAbyss_Open_Ntf.m_AbyssCount < 0)
		{
			return null;
		}

		for(System.Int32 i=0;i<50;i++)
		{
			if(i >= krAbyss_Open_Ntf.m_AbyssCount)
			{
				break;
			}

			// Each decoded record is cast and stored by index; entries at and above the count stay
			// as the constructor left them.
			krAbyss_Open_Ntf.m_AbyssInfo[i] = (HeaderProto.SAbyssRsServerInfo)DecodeSAbyssRsServerInfo(ref poNetData);	
		}

		return krAbyss_Open_Ntf;
	}

	/// <summary>
	/// Writes the abyss trigger data; note the trigger time is cast to UInt32 while the other ids
	/// and blood total are Int64.
	/// </summary>
	public static int EncodeABYSS_TRIGGER_REQ(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.ABYSS_TRIGGER_REQ krAbyss_Trigger_Req = (HeaderProto.ABYSS_TRIGGER_REQ)msg;

		if(poNetData.Add((System.Int64)krAbyss_Trigger_Req.m_AbyssDBID) == -1)
		{
			return -1;
		}
			
		if(poNetData.Add((System.Int32)krAbyss_Trigger_Req.m_AbyTemplateID) == -1)
		{
			return -1;
		}
			
		if(poNetData.AddString(krAbyss_Trigger_Req.m_AbyName) == -1)
		{
			return -1;
		}
			
		if(poNetData.Add((System.Int32)krAbyss_Trigger_Req.m_MonsterID) == -1)
		{
			return -1;
		}
			
		if(poNetData.Add((System.Int64)krAbyss_Trigger_Req.m_TotalBlood) == -1)
		{
			return -1;
		}
			
		// The unsigned cast fixes the wire type of the trigger time; the decoder reads into
		// m_TriggerTime, so both sides must agree on that width.
		if(poNetData.Add((System.UInt32)krAbyss_Trigger_Req.m_TriggerTime) == -1)
		{
			return -1;
		}
			
		if(poNetData.Add((System.Int32)krAbyss_Trigger_Req.m_EntranceExistTime) == -1)
		{
			return -1;
		}
			
		if(poNetData.Add((System.Int32)krAbyss_Trigger_Req.m_AbyssExistTime) == -1)
		{
			return -1;
		}
			
		if(poNetData.AddString(krAbyss_Trigger_Req.m_Rolename) == -1)
		{
			return -1;
		}
			
		if(poNetData.Add((System.Int32)krAbyss_Trigger_Req.m_Job) == -1)
		{
			return -1;
		}


		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the ten trigger fields in write order, including both strings at their original
	/// positions.
	/// </summary>
	public static CMessage DecodeABYSS_TRIGGER_REQ(ref CNetData poNetData)
	{
		HeaderProto.ABYSS_TRIGGER_REQ krAbyss_Trigger_Req = new HeaderProto.ABYSS_TRIGGER_REQ();
	

		if(poNetData.Del(ref krAbyss_Trigger_Req.m_AbyssDBID) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krAbyss_Trigger_Req.m_AbyTemplateID) == -1)
		{
			return null;
		}

			
		if(poNetData.DelString(ref krAbyss_Trigger_Req.m_AbyName) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krAbyss_Trigger_Req.m_MonsterID) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krAbyss_Trigger_Req.m_TotalBlood) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krAbyss_Trigger_Req.m_TriggerTime) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krAbyss_Trigger_Req.m_EntranceExistTime) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krAbyss_Trigger_Req.m_AbyssExistTime) == -1)
		{
			return null;
		}

			
		if(poNetData.DelString(ref krAbyss_Trigger_Req.m_Rolename) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krAbyss_Trigger_Req.m_Job) == -1)
		{
			return null;
		}

		return krAbyss_Trigger_Req;
	}

	/// <summary>
	/// Writes the trigger flag as a signed byte, then the full abyss record.
	/// </summary>
	public static int EncodeABYSS_TRIGGER_ACK(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.ABYSS_TRIGGER_ACK krAbyss_Trigger_Ack = (HeaderProto.ABYSS_TRIGGER_ACK)msg;

		// The SByte cast makes the flag a single-byte wire value whatever m_IfTrigger's declared
		// type is.
		if(poNetData.Add((System.SByte)krAbyss_Trigger_Ack.m_IfTrigger) == -1)
		{
			return -1;
		}

		EncodeSAbyssRsServerInfo(krAbyss_Trigger_Ack.m_AbyssInfo, ref poNetData);

		return poNetData.GetDataLen();
	}

	/// <summary>
	/// The flag is read first; only if that succeeds is the nested record decoded.
	/// </summary>
	public static CMessage DecodeABYSS_TRIGGER_ACK(ref CNetData poNetData)
	{
		HeaderProto.ABYSS_TRIGGER_ACK krAbyss_Trigger_Ack = new HeaderProto.ABYSS_TRIGGER_ACK();
	

		if(poNetData.Del(ref krAbyss_Trigger_Ack.m_IfTrigger) == -1)
		{
			return null;
		}

		// A failed nested decode yields null here, but the outer message is still returned.
		krAbyss_Trigger_Ack.m_AbyssInfo = (HeaderProto.SAbyssRsServerInfo)DecodeSAbyssRsServerInfo(ref poNetData);

		return krAbyss_Trigger_Ack;
	}

	/// <summary>
	/// Carries the abyss id as Int64 and the open time as its declared type.
	/// </summary>
	public static int EncodeABYSS_OPEN_REQ(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.ABYSS_OPEN_REQ krAbyss_Open_Req = (HeaderProto.ABYSS_OPEN_REQ)msg;

		if(poNetData.Add((System.Int64)krAbyss_Open_Req.m_AbyssDBID) == -1)
		{
			return -1;
		}
			
		// The open time is sent as an 8-byte value, the width of the field.
		if(poNetData.Add(krAbyss_Open_Req.m_OpenTime) == -1)
		{
			return -1;
		}


		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the abyss id and open time in the order EncodeABYSS_OPEN_REQ wrote them.
	/// </summary>
	public static CMessage DecodeABYSS_OPEN_REQ(ref CNetData poNetData)
	{
		HeaderProto.ABYSS_OPEN_REQ krAbyss_Open_Req = new HeaderProto.ABYSS_OPEN_REQ();
	

		if(poNetData.Del(ref krAbyss_Open_Req.m_AbyssDBID) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krAbyss_Open_Req.m_OpenTime) == -1)
		{
			return null;
		}

		return krAbyss_Open_Req;
	}

	/// <summary>
	/// The body is exactly one abyss record written by EncodeSAbyssRsServerInfo.
	/// </summary>
	public static int EncodeABYSS_OPEN_ACK(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.ABYSS_OPEN_ACK krAbyss_Open_Ack = (HeaderProto.ABYSS_OPEN_ACK)msg;

		EncodeSAbyssRsServerInfo(krAbyss_Open_Ack.m_AbyssInfo, ref poNetData);

		return poNetData.GetDataLen();
	}

	public static CMessage DecodeABYSS_OPEN_ACK(ref CNetData poNetData)
	{
		HeaderProto.ABYSS_OPEN_ACK krAbyss_Open_Ack = new HeaderProto.ABYSS_OPEN_ACK();
		krAbyss_Open_Ack.m_AbyssInfo = (HeaderProto.SAbyssRsServerInfo)DecodeSAbyssRsServerInfo(ref poNetData);

		return krAbyss_Open_Ack;
	}

	/// <summary>
	/// Request containing just the role id, cast to Int64.
	/// </summary>
	public static int EncodeGET_ABYSS_TRIGGER_LIST_REQ(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.GET_ABYSS_TRIGGER_LIST_REQ krGet_Abyss_Trigger_List_Req = (HeaderProto.GET_ABYSS_TRIGGER_LIST_REQ)msg;

		if(poNetData.Add((System.Int64)krGet_Abyss_Trigger_List_Req.m_RoleDBID) == -1)
		{
			return -1;
		}


		return poNetData.GetDataLen();
	}

	public static CMessage DecodeGET_ABYSS_TRIGGER_LIST_REQ(ref CNetData poNetData)
	{
		HeaderProto.GET_ABYSS_TRIGGER_LIST_REQ krGet_Abyss_Trigger_List_Req = new HeaderProto.GET_ABYSS_TRIGGER_LIST_REQ();
	

		if(poNetData.Del(ref krGet_Abyss_Trigger_List_Req.m_RoleDBID) == -1)
		{
			return null;
		}

		return krGet_Abyss_Trigger_List_Req;
	}

	/// <summary>
	/// Same count-then-records layout as ABYSS_OPEN_NTF, with the count capped at 50.
	/// </summary>
	public static int EncodeGET_ABYSS_TRIGGER_LIST_ACK(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.GET_ABYSS_TRIGGER_LIST_ACK krGet_Abyss_Trigger_List_Ack = (HeaderProto.GET_ABYSS_TRIGGER_LIST_ACK)msg;

		if(poNetData.Add((System.Int32)krGet_Abyss_Trigger_List_Ack.m_AbyssCount) == -1)
		{
			return -1;
		}

			
		// As elsewhere, the count is already appended when this range check fails.
		if(krGet_Abyss_Trigger_List_Ack.m_AbyssCount > 50 || krGet_Abyss_Trigger_List_Ack.m_AbyssCount < 0)
		{
			return -1;
		}

		for(System.Int32 i=0;i<50;i++)
		{
			if(i >= krGet_Abyss_Trigger_List_Ack.m_AbyssCount)
			{
				break;
			}

			EncodeSAbyssRsServerInfo(krGet_Abyss_Trigger_List_Ack.m_AbyssInfo[i], ref poNetData);
		}


		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Decodes up to 50 records after validating the count read from the buffer.
	/// </summary>
	public static CMessage DecodeGET_ABYSS_TRIGGER_LIST_ACK(ref CNetData poNetData)
	{
		HeaderProto.GET_ABYSS_TRIGGER_LIST_ACK krGet_Abyss_Trigger_List_Ack = new HeaderProto.GET_ABYSS_TRIGGER_LIST_ACK();
	

		if(poNetData.Del(ref krGet_Abyss_Trigger_List_Ack.m_AbyssCount) == -1)
		{
			return null;
		}

			
		if(krGet_Abyss_Trigger_List_Ack.m_AbyssCount > 50 || krGet_Abyss_Trigger_List_Ack.m_AbyssCount < 0)
		{
			return null;
		}

		for(System.Int32 i=0;i<50;i++)
		{
			if(i >= krGet_Abyss_Trigger_List_Ack.m_AbyssCount)
			{
				break;
			}

			krGet_Abyss_Trigger_List_Ack.m_AbyssInfo[i] = (HeaderProto.SAbyssRsServerInfo)DecodeSAbyssRsServerInfo(ref poNetData);	
		}

		return krGet_Abyss_Trigger_List_Ack;
	}

	/// <summary>
	/// Request containing just the role id, cast to Int64.
	/// </summary>
	public static int EncodeGET_ABYSS_OPEN_LIST_REQ(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.GET_ABYSS_OPEN_LIST_REQ krGet_Abyss_Open_List_Req = (HeaderProto.GET_ABYSS_OPEN_LIST_REQ)msg;

		if(poNetData.Add((System.Int64)krGet_Abyss_Open_List_Req.m_RoleDBID) == -1)
		{
			return -1;
		}


		return poNetData.GetDataLen();
	}

	public static CMessage DecodeGET_ABYSS_OPEN_LIST_REQ(ref CNetData poNetData)
	{
		HeaderProto.GET_ABYSS_OPEN_LIST_REQ krGet_Abyss_Open_List_Req = new HeaderProto.GET_ABYSS_OPEN_LIST_REQ();
	

		if(poNetData.Del(ref krGet_Abyss_Open_List_Req.m_RoleDBID) == -1)
		{
			return null;
		}

		return krGet_Abyss_Open_List_Req;
	}

	/// <summary>
	/// Count-then-records layout again, with the same 0..50 limit and loop pattern.
	/// </summary>
	public static int EncodeGET_ABYSS_OPEN_LIST_ACK(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.GET_ABYSS_OPEN_LIST_ACK krGet_Abyss_Open_List_Ack = (HeaderProto.GET_ABYSS_OPEN_LIST_ACK)msg;

		if(poNetData.Add((System.Int32)krGet_Abyss_Open_List_Ack.m_AbyssCount) == -1)
		{
			return -1;
		}

			
		if(krGet_Abyss_Open_List_Ack.m_AbyssCount > 50 || krGet_Abyss_Open_List_Ack.m_AbyssCount < 0)
		{
			return -1;
		}

		for(System.Int32 i=0;i<50;i++)
		{
			if(i >= krGet_Abyss_Open_List_Ack.m_AbyssCount)
			{
				break;
			}

			EncodeSAbyssRsServerInfo(krGet_Abyss_Open_List_Ack.m_AbyssInfo[i], ref poNetData);
		}


		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Mirrors EncodeGET_ABYSS_OPEN_LIST_ACK; a count outside 0..50 returns null before any record
	/// is read.
	/// </summary>
	public static CMessage DecodeGET_ABYSS_OPEN_LIST_ACK(ref CNetData poNetData)
	{
		HeaderProto.GET_ABYSS_OPEN_LIST_ACK krGet_Abyss_Open_List_Ack = new HeaderProto.GET_ABYSS_OPEN_LIST_ACK();
	

		if(poNetData.Del(ref krGet_Abyss_Open_List_Ack.m_AbyssCount) == -1)
		{
			return null;
		}

			
		if(krGet_Abyss_Open_List_Ack.m_AbyssCount > 50 || krGet_Abyss_Open_List_Ack.m_AbyssCount < 0)
		{
			return null;
		}

		for(System.Int32 i=0;i<50;i++)
		{
			if(i >= krGet_Abyss_Open_List_Ack.m_AbyssCount)
			{
				break;
			}

			krGet_Abyss_Open_List_Ack.m_AbyssInfo[i] = (HeaderProto.SAbyssRsServerInfo)DecodeSAbyssRsServerInfo(ref poNetData);	
		}

		return krGet_Abyss_Open_List_Ack;
	}

	/// <summary>
	/// One history entry: abyss id, template id, open time, role id and role name, in that order.
	/// </summary>
	public static int EncodeABYSS_OPEN_RECORD(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.ABYSS_OPEN_RECORD krAbyss_Open_Record = (HeaderProto.ABYSS_OPEN_RECORD)msg;

		if(poNetData.Add((System.Int64)krAbyss_Open_Record.m_Abydbid) == -1)
		{
			return -1;
		}
			
		if(poNetData.Add((System.Int32)krAbyss_Open_Record.m_AbyTmpid) == -1)
		{
			return -1;
		}
			
		if(poNetData.Add((System.Int64)krAbyss_Open_Record.m_Opentime) == -1)
		{
			return -1;
		}
			
		if(poNetData.Add((System.Int64)krAbyss_Open_Record.m_Roleid) == -1)
		{
			return -1;
		}
			
		if(poNetData.AddString(krAbyss_Open_Record.m_Rolename) == -1)
		{
			return -1;
		}


		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the five record fields in write order; used standalone and by the record-list decoder.
	/// </summary>
	public static CMessage DecodeABYSS_OPEN_RECORD(ref CNetData poNetData)
	{
		HeaderProto.ABYSS_OPEN_RECORD krAbyss_Open_Record = new HeaderProto.ABYSS_OPEN_RECORD();
	

		if(poNetData.Del(ref krAbyss_Open_Record.m_Abydbid) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krAbyss_Open_Record.m_AbyTmpid) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krAbyss_Open_Record.m_Opentime) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krAbyss_Open_Record.m_Roleid) == -1)
		{
			return null;
		}

			
		if(poNetData.DelString(ref krAbyss_Open_Record.m_Rolename) == -1)
		{
			return null;
		}

		return krAbyss_Open_Record;
	}

	/// <summary>
	/// Request containing just the role id, cast to Int64.
	/// </summary>
	public static int EncodeGET_ABYSS_OPEN_REC_REQ(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.GET_ABYSS_OPEN_REC_REQ krGet_Abyss_Open_Rec_Req = (HeaderProto.GET_ABYSS_OPEN_REC_REQ)msg;

		if(poNetData.Add((System.Int64)krGet_Abyss_Open_Rec_Req.m_RoleDBID) == -1)
		{
			return -1;
		}


		return poNetData.GetDataLen();
	}

	public static CMessage DecodeGET_ABYSS_OPEN_REC_REQ(ref CNetData poNetData)
	{
		HeaderProto.GET_ABYSS_OPEN_REC_REQ krGet_Abyss_Open_Rec_Req = new HeaderProto.GET_ABYSS_OPEN_REC_REQ();
	

		if(poNetData.Del(ref krGet_Abyss_Open_Rec_Req.m_RoleDBID) == -1)
		{
			return null;
		}

		return krGet_Abyss_Open_Rec_Req;
	}

	/// <summary>
	/// Writes a count and up to 20 open records; the cap here is 20, not the 50 used by the abyss
	/// lists.
	/// </summary>
	public static int EncodeGET_ABYSS_OPEN_REC_ACK(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.GET_ABYSS_OPEN_REC_ACK krGet_Abyss_Open_Rec_Ack = (HeaderProto.GET_ABYSS_OPEN_REC_ACK)msg;

		if(poNetData.Add((System.Int32)krGet_Abyss_Open_Rec_Ack.m_Count) == -1)
		{
			return -1;
		}

			
		// Counts above 20 or below 0 are rejected after the count has been written.
		if(krGet_Abyss_Open_Rec_Ack.m_Count > 20 || krGet_Abyss_Open_Rec_Ack.m_Count < 0)
		{
			return -1;
		}

		for(System.Int32 i=0;i<20;i++)
		{
			if(i >= krGet_Abyss_Open_Rec_Ack.m_Count)
			{
				break;
			}

			EncodeABYSS_OPEN_RECORD(krGet_Abyss_Open_Rec_Ack.m_Records[i], ref poNetData);
		}


		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Validates the count against 0..20 before decoding that many records.
	/// </summary>
	public static CMessage DecodeGET_ABYSS_OPEN_REC_ACK(ref CNetData poNetData)
	{
		HeaderProto.GET_ABYSS_OPEN_REC_ACK krGet_Abyss_Open_Rec_Ack = new HeaderProto.GET_ABYSS_OPEN_REC_ACK();
	

		if(poNetData.Del(ref krGet_Abyss_Open_Rec_Ack.m_Count) == -1)
		{
			return null;
		}

			
		if(krGet_Abyss_Open_Rec_Ack.m_Count > 20 || krGet_Abyss_Open_Rec_Ack.m_Count < 0)
		{
			return null;
		}

		// e.g. m_Count = 20 decodes indexes 0 to 19 and the loop ends without needing the break.
		for(System.Int32 i=0;i<20;i++)
		{
			if(i >= krGet_Abyss_Open_Rec_Ack.m_Count)
			{
				break;
			}

			krGet_Abyss_Open_Rec_Ack.m_Records[i] = (HeaderProto.ABYSS_OPEN_RECORD)DecodeABYSS_OPEN_RECORD(ref poNetData);	
		}

		return krGet_Abyss_Open_Rec_Ack;
	}

	/// <summary>
	/// One attacker entry: role id as Int64 and job as Int32.
	/// </summary>
	public static int EncodeATK_INFO(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.ATK_INFO krAtk_Info = (HeaderProto.ATK_INFO)msg;

		if(poNetData.Add((System.Int64)krAtk_Info.m_Roleid) == -1)
		{
			return -1;
		}
			
		if(poNetData.Add((System.Int32)krAtk_Info.m_Job) == -1)
		{
			return -1;
		}


		return poNetData.GetDataLen();
	}

	public static CMessage DecodeATK_INFO(ref CNetData poNetData)
	{
		HeaderProto.ATK_INFO krAtk_Info = new HeaderProto.ATK_INFO();
	

		if(poNetData.Del(ref krAtk_Info.m_Roleid) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krAtk_Info.m_Job) == -1)
		{
			return null;
		}

		return krAtk_Info;
	}

	/// <summary>
	/// Writes a variable-length attacker list: count first, then only that many entries, unlike the
	/// fixed 50-slot list inside SAbyssRsServerInfo.
	/// </summary>
	public static int EncodeATK_INFO_LIST(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.ATK_INFO_LIST krAtk_Info_List = (HeaderProto.ATK_INFO_LIST)msg;

		if(poNetData.Add((System.Int32)krAtk_Info_List.m_Atkcount) == -1)
		{
			return -1;
		}

			
		// The count is limited to 0..50; out-of-range values end encoding with -1.
		if(krAtk_Info_List.m_Atkcount > 50 || krAtk_Info_List.m_Atkcount < 0)
		{
			return -1;
		}

		// Entries beyond m_Atkcount are not written, so the wire size grows with the count; e.g. a
		// count of 0 writes only the count itself.
		for(System.Int32 i=0;i<50;i++)
		{
			if(i >= krAtk_Info_List.m_Atkcount)
			{
				break;
			}

			EncodeATK_INFO(krAtk_Info_List.m_Atklist[i], ref poNetData);
		}


		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the count, checks it against 0..50, then decodes exactly that many entries.
	/// </summary>
	public static CMessage DecodeATK_INFO_LIST(ref CNetData poNetData)
	{
		HeaderProto.ATK_INFO_LIST krAtk_Info_List = new HeaderProto.ATK_INFO_LIST();
	

		if(poNetData.Del(ref krAtk_Info_List.m_Atkcount) == -1)
		{
			return null;
		}

			
		if(krAtk_Info_List.m_Atkcount > 50 || krAtk_Info_List.m_Atkcount < 0)
		{
			return null;
		}

		for(System.Int32 i=0;i<50;i++)
		{
			if(i >= krAtk_Info_List.m_Atkcount)
			{
				break;
			}

			krAtk_Info_List.m_Atklist[i] = (HeaderProto.ATK_INFO)DecodeATK_INFO(ref poNetData);	
		}

		return krAtk_Info_List;
	}

	/// <summary>
	/// Writes five scalar fields and then inlines the attacker list with its own count prefix.
	/// </summary>
	public static int EncodeABYSS_SEND_REWARD_MAIL(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.ABYSS_SEND_REWARD_MAIL krAbyss_Send_Reward_Mail = (HeaderProto.ABYSS_SEND_REWARD_MAIL)msg;

		if(poNetData.Add((System.Int32)krAbyss_Send_Reward_Mail.m_TmpID) == -1)
		{
			return -1;
		}
			
		if(poNetData.Add((System.Int64)krAbyss_Send_Reward_Mail.m_Roleid) == -1)
		{
			return -1;
		}
			
		if(poNetData.AddString(krAbyss_Send_Reward_Mail.m_Rolename) == -1)
		{
			return -1;
		}
			
		if(poNetData.Add((System.Int32)krAbyss_Send_Reward_Mail.m_Job) == -1)
		{
			return -1;
		}
			
		if(poNetData.Add((System.Int32)krAbyss_Send_Reward_Mail.m_Status) == -1)
		{
			return -1;
		}

		// The list encoder's -1 is not propagated; this method returns GetDataLen regardless.
		EncodeATK_INFO_LIST(krAbyss_Send_Reward_Mail.m_AtkInfoList, ref poNetData);

		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the scalar fields in write order, then hands the remaining bytes to the attacker-list
	/// decoder.
	/// </summary>
	public static CMessage DecodeABYSS_SEND_REWARD_MAIL(ref CNetData poNetData)
	{
		HeaderProto.ABYSS_SEND_REWARD_MAIL krAbyss_Send_Reward_Mail = new HeaderProto.ABYSS_SEND_REWARD_MAIL();
	

		if(poNetData.Del(ref krAbyss_Send_Reward_Mail.m_TmpID) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krAbyss_Send_Reward_Mail.m_Roleid) == -1)
		{
			return null;
		}

			
		if(poNetData.DelString(ref krAbyss_Send_Reward_Mail.m_Rolename) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krAbyss_Send_Reward_Mail.m_Job) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krAbyss_Send_Reward_Mail.m_Status) == -1)
		{
			return null;
		}

		// If the list decoder rejects its count it returns null, and the mail object is still
		// returned with a null list.
		krAbyss_Send_Reward_Mail.m_AtkInfoList = (HeaderProto.ATK_INFO_LIST)DecodeATK_INFO_LIST(ref poNetData);

		return krAbyss_Send_Reward_Mail;
	}

	/// <summary>
	/// Mail record layout: byte type, Int64 id, Int32 money, UInt32 send and read times, four
	/// strings in the order Sender, Receiver, Title, Content, then a byte item count and up to 5
	/// items.
	/// </summary>
	public static int EncodeSMailDetail(CMessage msg, ref CNetData poNetData)
	{
		// Any cast failure throws here before anything is appended to the buffer.
		HeaderProto.SMailDetail krSMailDetail = (HeaderProto.SMailDetail)msg;

		if(poNetData.Add(krSMailDetail.m_Type) == -1)
		{
			return -1;
		}
			
		if(poNetData.Add((System.Int64)krSMailDetail.m_UniqueID) == -1)
		{
			return -1;
		}
			
		if(poNetData.Add((System.Int32)krSMailDetail.m_Money) == -1)
		{
			return -1;
		}
			
		if(poNetData.Add(krSMailDetail.m_SendTime) == -1)
		{
			return -1;
		}
			
		if(poNetData.Add(krSMailDetail.m_ReadTime) == -1)
		{
			return -1;
		}
			
		if(poNetData.AddString(krSMailDetail.m_Sender) == -1)
		{
			return -1;
		}
			
		if(poNetData.AddString(krSMailDetail.m_Receiver) == -1)
		{
			return -1;
		}
			
		if(poNetData.AddString(krSMailDetail.m_Title) == -1)
		{
			return -1;
		}
			
		if(poNetData.AddString(krSMailDetail.m_Content) == -1)
		{
			return -1;
		}

			
		// The item count is written before the items, so the decoder knows how many to read.
		if(poNetData.Add(krSMailDetail.m_ItemCount) == -1)
		{
			return -1;
		}

			
		// At most 5 items are allowed; larger or negative counts stop encoding with -1.
		if(krSMailDetail.m_ItemCount > 5 || krSMailDetail.m_ItemCount < 0)
		{
			return -1;
		}

		// Loops over the item slots only up to m_ItemCount, so unused slots produce no bytes.
		for(System.Int32 i=0;i<5;i++)
		{
			if(i >= krSMailDetail.m_ItemCount)
			{
				break;
			}

			EncodeSXITEM(krSMailDetail.m_Items[i], ref poNetData);
		}


		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the header fields, the four strings and the item count in write order, then decodes
	/// the items.
	/// </summary>
	public static CMessage DecodeSMailDetail(ref CNetData poNetData)
	{
		HeaderProto.SMailDetail krSMailDetail = new HeaderProto.SMailDetail();
	

		if(poNetData.Del(ref krSMailDetail.m_Type) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krSMailDetail.m_UniqueID) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krSMailDetail.m_Money) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krSMailDetail.m_SendTime) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krSMailDetail.m_ReadTime) == -1)
		{
			return null;
		}

			
		if(poNetData.DelString(ref krSMailDetail.m_Sender) == -1)
		{
			return null;
		}

			
		if(poNetData.DelString(ref krSMailDetail.m_Receiver) == -1)
		{
			return null;
		}

			
		if(poNetData.DelString(ref krSMailDetail.m_Title) == -1)
		{
			return null;
		}

			
		if(poNetData.DelString(ref krSMailDetail.m_Content) == -1)
		{
			return null;
		}

			
		if(poNetData.Del(ref krSMailDetail.m_ItemCount) == -1)
		{
			return null;
		}

			
		// Rejects an item count above 5 before any m_Items index is written.
		if(krSMailDetail.m_ItemCount > 5 || krSMailDetail.m_ItemCount < 0)
		{
			return null;
		}

		for(System.Int32 i=0;i<5;i++)
		{
			if(i >= krSMailDetail.m_ItemCount)
			{
				break;
			}

			// Each item is decoded by DecodeSXITEM and stored at its index; a null from it is
			// stored as null.
			krSMailDetail.m_Items[i] = (HeaderProto.SXITEM)DecodeSXITEM(ref poNetData);	
		}

		return krSMailDetail;
	}

	/// <summary>
	/// Writes a mail count followed by that many mail records, each with its own item list nested
	/// inside.
	/// </summary>
	public static int EncodeMAIL_LIST(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.MAIL_LIST krMail_List = (HeaderProto.MAIL_LIST)msg;

		// The count is added without a cast, so its declared type decides the wire width; the
		// decoder reads it back into the same field.
		if(poNetData.Add(krMail_List.m_Count) == -1)
		{
			return -1;
		}

			
		if(krMail_List.m_Count > 50 || krMail_List.m_Count < 0)
		{
			return -1;
		}

		for(System.Int32 i=0;i<50;i++)
		{
			if(i >= krMail_List.m_Count)
			{
				break;
			}

			EncodeSMailDetail(krMail_List.m_Mails[i], ref poNetData);
		}


		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Validates the mail count against 0..50, then decodes each mail in turn.
	/// </summary>
	public static CMessage DecodeMAIL_LIST(ref CNetData poNetData)
	{
		HeaderProto.MAIL_LIST krMail_List = new HeaderProto.MAIL_LIST();
	

		if(poNetData.Del(ref krMail_List.m_Count) == -1)
		{
			return null;
		}

			
		// A count out of range returns null before any mail record is read, so no partial list is
		// returned for that case.
		if(krMail_List.m_Count > 50 || krMail_List.m_Count < 0)
		{
			return null;
		}

		for(System.Int32 i=0;i<50;i++)
		{
			if(i >= krMail_List.m_Count)
			{
				break;
			}

			krMail_List.m_Mails[i] = (HeaderProto.SMailDetail)DecodeSMailDetail(ref poNetData);	
		}

		return krMail_List;
	}
}
