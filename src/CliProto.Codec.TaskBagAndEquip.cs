public partial class CliProto
{
	public static CMessage DecodeSC_GET_MAIN_TASK_NTF(ref CNetData poNetData)
	{
		SC_GET_MAIN_TASK_NTF sC_GET_MAIN_TASK_NTF = new SC_GET_MAIN_TASK_NTF();
		if (poNetData.Del(ref sC_GET_MAIN_TASK_NTF.m_MainTaskID) == -1)
		{
			return null;
		}
		return sC_GET_MAIN_TASK_NTF;
	}

	/// <summary>
	/// Writes m_MainTaskID and returns poNetData.GetDataLen() on success, or -1 as soon as Add
	/// reports failure. DecodeCS_GET_MAIN_TASK_REWARD_REQ reads the same single field back, so the
	/// two must change together.
	/// </summary>
	public static int EncodeCS_GET_MAIN_TASK_REWARD_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_GET_MAIN_TASK_REWARD_REQ cS_GET_MAIN_TASK_REWARD_REQ = (CS_GET_MAIN_TASK_REWARD_REQ)msg;
		if (poNetData.Add(cS_GET_MAIN_TASK_REWARD_REQ.m_MainTaskID) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads m_MainTaskID back into a new request object. A -1 from Del gives the caller null
	/// rather than a partly filled message.
	/// </summary>
	public static CMessage DecodeCS_GET_MAIN_TASK_REWARD_REQ(ref CNetData poNetData)
	{
		CS_GET_MAIN_TASK_REWARD_REQ cS_GET_MAIN_TASK_REWARD_REQ = new CS_GET_MAIN_TASK_REWARD_REQ();
		if (poNetData.Del(ref cS_GET_MAIN_TASK_REWARD_REQ.m_MainTaskID) == -1)
		{
			return null;
		}
		return cS_GET_MAIN_TASK_REWARD_REQ;
	}

	/// <summary>
	/// The whole body is delegated to EncodeSMainTaskInfo. This method always returns GetDataLen,
	/// whatever the nested encoder returns.
	/// </summary>
	public static int EncodeSC_MAIN_TASK_INFO_NTF(CMessage msg, ref CNetData poNetData)
	{
		SC_MAIN_TASK_INFO_NTF sC_MAIN_TASK_INFO_NTF = (SC_MAIN_TASK_INFO_NTF)msg;
		EncodeSMainTaskInfo(sC_MAIN_TASK_INFO_NTF.m_MainTasksInfo, ref poNetData);
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// The body is one SMainTaskInfo block, read by DecodeSMainTaskInfo and cast to that type.
	/// There is no -1 check at this level, and the message object is returned in every case.
	/// </summary>
	public static CMessage DecodeSC_MAIN_TASK_INFO_NTF(ref CNetData poNetData)
	{
		SC_MAIN_TASK_INFO_NTF sC_MAIN_TASK_INFO_NTF = new SC_MAIN_TASK_INFO_NTF();
		sC_MAIN_TASK_INFO_NTF.m_MainTasksInfo = (SMainTaskInfo)DecodeSMainTaskInfo(ref poNetData);
		return sC_MAIN_TASK_INFO_NTF;
	}

	/// <summary>
	/// Same one-field layout as the main-task reward request: m_MainTaskID only, with -1 on a
	/// failed Add.
	/// </summary>
	public static int EncodeSC_REMOVE_MAIN_TASK_NTF(CMessage msg, ref CNetData poNetData)
	{
		SC_REMOVE_MAIN_TASK_NTF sC_REMOVE_MAIN_TASK_NTF = (SC_REMOVE_MAIN_TASK_NTF)msg;
		if (poNetData.Add(sC_REMOVE_MAIN_TASK_NTF.m_MainTaskID) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the single m_MainTaskID written by EncodeSC_REMOVE_MAIN_TASK_NTF, returning null if
	/// Del fails.
	/// </summary>
	public static CMessage DecodeSC_REMOVE_MAIN_TASK_NTF(ref CNetData poNetData)
	{
		SC_REMOVE_MAIN_TASK_NTF sC_REMOVE_MAIN_TASK_NTF = new SC_REMOVE_MAIN_TASK_NTF();
		if (poNetData.Del(ref sC_REMOVE_MAIN_TASK_NTF.m_MainTaskID) == -1)
		{
			return null;
		}
		return sC_REMOVE_MAIN_TASK_NTF;
	}

	/// <summary>
	/// Field order on the wire is m_DBID, m_SkillID, m_Time, then the position block from
	/// HeaderProto.EncodeSPosInfo. DecodeSC_USE_SKILL_NTF reads them in the same order, so
	/// inserting or reordering a field here without changing the decoder shifts every later value.
	/// The first failed Add returns -1, leaving the earlier fields already in the buffer.
	/// </summary>
	public static int EncodeSC_USE_SKILL_NTF(CMessage msg, ref CNetData poNetData)
	{
		SC_USE_SKILL_NTF sC_USE_SKILL_NTF = (SC_USE_SKILL_NTF)msg;
		if (poNetData.Add(sC_USE_SKILL_NTF.m_DBID) == -1)
		{
			return -1;
		}
		if (poNetData.Add(sC_USE_SKILL_NTF.m_SkillID) == -1)
		{
			return -1;
		}
		if (poNetData.Add(sC_USE_SKILL_NTF.m_Time) == -1)
		{
			return -1;
		}
		// The position is written last, and its nested encoder's result does not change the value
		// returned below.
		HeaderProto.EncodeSPosInfo(sC_USE_SKILL_NTF.m_Pos, ref poNetData);
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Each scalar read is checked, and any -1 yields null. For example, if the Del for m_Time
	/// fails, m_DBID and m_SkillID have already been consumed from poNetData, but the caller sees
	/// only null.
	/// </summary>
	public static CMessage DecodeSC_USE_SKILL_NTF(ref CNetData poNetData)
	{
		SC_USE_SKILL_NTF sC_USE_SKILL_NTF = new SC_USE_SKILL_NTF();
		if (poNetData.Del(ref sC_USE_SKILL_NTF.m_DBID) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sC_USE_SKILL_NTF.m_SkillID) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sC_USE_SKILL_NTF.m_Time) == -1)
		{
			return null;
		}
		// The position is read after the three scalars because EncodeSC_USE_SKILL_NTF writes it
		// after them.
		sC_USE_SKILL_NTF.m_Pos = (HeaderProto.SPosInfo)HeaderProto.DecodeSPosInfo(ref poNetData);
		return sC_USE_SKILL_NTF;
	}

	/// <summary>
	/// Layout is the m_Pos value first, then an SItemList written through HeaderProto. The decoder
	/// mirrors this order.
	/// </summary>
	public static int EncodeSC_SELF_ITEM_NTF(CMessage msg, ref CNetData poNetData)
	{
		SC_SELF_ITEM_NTF sC_SELF_ITEM_NTF = (SC_SELF_ITEM_NTF)msg;
		if (poNetData.Add(sC_SELF_ITEM_NTF.m_Pos) == -1)
		{
			return -1;
		}
		HeaderProto.EncodeSItemList(sC_SELF_ITEM_NTF.m_ItemList, ref poNetData);
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads m_Pos, returning null if that read fails, then hands the rest to DecodeSItemList.
	/// </summary>
	public static CMessage DecodeSC_SELF_ITEM_NTF(ref CNetData poNetData)
	{
		SC_SELF_ITEM_NTF sC_SELF_ITEM_NTF = new SC_SELF_ITEM_NTF();
		if (poNetData.Del(ref sC_SELF_ITEM_NTF.m_Pos) == -1)
		{
			return null;
		}
		sC_SELF_ITEM_NTF.m_ItemList = (HeaderProto.SItemList)HeaderProto.DecodeSItemList(ref poNetData);
		return sC_SELF_ITEM_NTF;
	}

	/// <summary>
	/// Four fields in fixed order: m_FromPos, m_ToPos, m_UUID, m_AnotherUUID. This layout is also
	/// the whole body of SC_MOVE_ITEM_ACK, so changing it changes both messages at once.
	/// </summary>
	public static int EncodeCS_MOVE_ITEM_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_MOVE_ITEM_REQ cS_MOVE_ITEM_REQ = (CS_MOVE_ITEM_REQ)msg;
		if (poNetData.Add(cS_MOVE_ITEM_REQ.m_FromPos) == -1)
		{
			return -1;
		}
		if (poNetData.Add(cS_MOVE_ITEM_REQ.m_ToPos) == -1)
		{
			return -1;
		}
		if (poNetData.Add(cS_MOVE_ITEM_REQ.m_UUID) == -1)
		{
			return -1;
		}
		if (poNetData.Add(cS_MOVE_ITEM_REQ.m_AnotherUUID) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the four move fields in write order. A failed Del at any step returns null.
	/// </summary>
	public static CMessage DecodeCS_MOVE_ITEM_REQ(ref CNetData poNetData)
	{
		CS_MOVE_ITEM_REQ cS_MOVE_ITEM_REQ = new CS_MOVE_ITEM_REQ();
		if (poNetData.Del(ref cS_MOVE_ITEM_REQ.m_FromPos) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref cS_MOVE_ITEM_REQ.m_ToPos) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref cS_MOVE_ITEM_REQ.m_UUID) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref cS_MOVE_ITEM_REQ.m_AnotherUUID) == -1)
		{
			return null;
		}
		return cS_MOVE_ITEM_REQ;
	}

	/// <summary>
	/// The acknowledgement has no fields of its own on the wire. It writes m_Info with the request
	/// encoder, so its wire form is the same field sequence as CS_MOVE_ITEM_REQ.
	/// </summary>
	public static int EncodeSC_MOVE_ITEM_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_MOVE_ITEM_ACK sC_MOVE_ITEM_ACK = (SC_MOVE_ITEM_ACK)msg;
		EncodeCS_MOVE_ITEM_REQ(sC_MOVE_ITEM_ACK.m_Info, ref poNetData);
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reuses DecodeCS_MOVE_ITEM_REQ for m_Info. When that call returns null, the cast stores null
	/// in m_Info and this method still returns the acknowledgement object.
	/// </summary>
	public static CMessage DecodeSC_MOVE_ITEM_ACK(ref CNetData poNetData)
	{
		SC_MOVE_ITEM_ACK sC_MOVE_ITEM_ACK = new SC_MOVE_ITEM_ACK();
		sC_MOVE_ITEM_ACK.m_Info = (CS_MOVE_ITEM_REQ)DecodeCS_MOVE_ITEM_REQ(ref poNetData);
		return sC_MOVE_ITEM_ACK;
	}

	/// <summary>
	/// Writes m_MaxRoleBagCount ahead of the SXITEMS block, so a reader meets that value before any
	/// item entries.
	/// </summary>
	public static int EncodeSC_ROLE_BAG_NTF(CMessage msg, ref CNetData poNetData)
	{
		SC_ROLE_BAG_NTF sC_ROLE_BAG_NTF = (SC_ROLE_BAG_NTF)msg;
		if (poNetData.Add(sC_ROLE_BAG_NTF.m_MaxRoleBagCount) == -1)
		{
			return -1;
		}
		HeaderProto.EncodeSXITEMS(sC_ROLE_BAG_NTF.m_Items, ref poNetData);
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads m_MaxRoleBagCount first, returning null if Del fails, then decodes the SXITEMS block
	/// that follows it.
	/// </summary>
	public static CMessage DecodeSC_ROLE_BAG_NTF(ref CNetData poNetData)
	{
		SC_ROLE_BAG_NTF sC_ROLE_BAG_NTF = new SC_ROLE_BAG_NTF();
		if (poNetData.Del(ref sC_ROLE_BAG_NTF.m_MaxRoleBagCount) == -1)
		{
			return null;
		}
		sC_ROLE_BAG_NTF.m_Items = (HeaderProto.SXITEMS)HeaderProto.DecodeSXITEMS(ref poNetData);
		return sC_ROLE_BAG_NTF;
	}

	/// <summary>
	/// Three values in order: m_MaxRoleBagCount, m_MaxPetBagCount, m_MaxPetCount. Nothing here
	/// writes a field name, so the decoder depends only on position and must keep this sequence.
	/// </summary>
	public static int EncodeSC_ROLE_LIMIT_NTF(CMessage msg, ref CNetData poNetData)
	{
		SC_ROLE_LIMIT_NTF sC_ROLE_LIMIT_NTF = (SC_ROLE_LIMIT_NTF)msg;
		if (poNetData.Add(sC_ROLE_LIMIT_NTF.m_MaxRoleBagCount) == -1)
		{
			return -1;
		}
		if (poNetData.Add(sC_ROLE_LIMIT_NTF.m_MaxPetBagCount) == -1)
		{
			return -1;
		}
		if (poNetData.Add(sC_ROLE_LIMIT_NTF.m_MaxPetCount) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the three limits back in write order. The first failed Del returns null.
	/// </summary>
	public static CMessage DecodeSC_ROLE_LIMIT_NTF(ref CNetData poNetData)
	{
		SC_ROLE_LIMIT_NTF sC_ROLE_LIMIT_NTF = new SC_ROLE_LIMIT_NTF();
		if (poNetData.Del(ref sC_ROLE_LIMIT_NTF.m_MaxRoleBagCount) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sC_ROLE_LIMIT_NTF.m_MaxPetBagCount) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sC_ROLE_LIMIT_NTF.m_MaxPetCount) == -1)
		{
			return null;
		}
		return sC_ROLE_LIMIT_NTF;
	}

	/// <summary>
	/// The equip message is only an SXITEMS block with no leading value, unlike SC_ROLE_BAG_NTF,
	/// which puts m_MaxRoleBagCount first.
	/// </summary>
	public static int EncodeSC_ROLE_EQUIP_NTF(CMessage msg, ref CNetData poNetData)
	{
		SC_ROLE_EQUIP_NTF sC_ROLE_EQUIP_NTF = (SC_ROLE_EQUIP_NTF)msg;
		HeaderProto.EncodeSXITEMS(sC_ROLE_EQUIP_NTF.m_Items, ref poNetData);
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Decodes the lone SXITEMS block with no check at this level and returns the message.
	/// </summary>
	public static CMessage DecodeSC_ROLE_EQUIP_NTF(ref CNetData poNetData)
	{
		SC_ROLE_EQUIP_NTF sC_ROLE_EQUIP_NTF = new SC_ROLE_EQUIP_NTF();
		sC_ROLE_EQUIP_NTF.m_Items = (HeaderProto.SXITEMS)HeaderProto.DecodeSXITEMS(ref poNetData);
		return sC_ROLE_EQUIP_NTF;
	}

	/// <summary>
	/// Carries only m_ItemUUID. EncodeSC_ROLE_EQUIP_SINGLE_LEAVE_NTF uses the identical layout for
	/// the equip side.
	/// </summary>
	public static int EncodeSC_ROLE_BAG_SINGLE_LEAVE_NTF(CMessage msg, ref CNetData poNetData)
	{
		SC_ROLE_BAG_SINGLE_LEAVE_NTF sC_ROLE_BAG_SINGLE_LEAVE_NTF = (SC_ROLE_BAG_SINGLE_LEAVE_NTF)msg;
		if (poNetData.Add(sC_ROLE_BAG_SINGLE_LEAVE_NTF.m_ItemUUID) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the single m_ItemUUID, or returns null if Del fails.
	/// </summary>
	public static CMessage DecodeSC_ROLE_BAG_SINGLE_LEAVE_NTF(ref CNetData poNetData)
	{
		SC_ROLE_BAG_SINGLE_LEAVE_NTF sC_ROLE_BAG_SINGLE_LEAVE_NTF = new SC_ROLE_BAG_SINGLE_LEAVE_NTF();
		if (poNetData.Del(ref sC_ROLE_BAG_SINGLE_LEAVE_NTF.m_ItemUUID) == -1)
		{
			return null;
		}
		return sC_ROLE_BAG_SINGLE_LEAVE_NTF;
	}

	/// <summary>
	/// The item block comes before m_EnterType here, the reverse of the value-then-items order in
	/// SC_ROLE_BAG_NTF. The decoder must read the SXITEM first to stay aligned.
	/// </summary>
	public static int EncodeSC_ROLE_BAG_SINGLE_ENTER_NTF(CMessage msg, ref CNetData poNetData)
	{
		SC_ROLE_BAG_SINGLE_ENTER_NTF sC_ROLE_BAG_SINGLE_ENTER_NTF = (SC_ROLE_BAG_SINGLE_ENTER_NTF)msg;
		HeaderProto.EncodeSXITEM(sC_ROLE_BAG_SINGLE_ENTER_NTF.m_Item, ref poNetData);
		if (poNetData.Add(sC_ROLE_BAG_SINGLE_ENTER_NTF.m_EnterType) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// m_EnterType is read only after DecodeSXITEM returns, so its value is correct only if the
	/// item decoder consumes exactly what EncodeSXITEM wrote.
	/// </summary>
	public static CMessage DecodeSC_ROLE_BAG_SINGLE_ENTER_NTF(ref CNetData poNetData)
	{
		SC_ROLE_BAG_SINGLE_ENTER_NTF sC_ROLE_BAG_SINGLE_ENTER_NTF = new SC_ROLE_BAG_SINGLE_ENTER_NTF();
		sC_ROLE_BAG_SINGLE_ENTER_NTF.m_Item = (HeaderProto.SXITEM)HeaderProto.DecodeSXITEM(ref poNetData);
		if (poNetData.Del(ref sC_ROLE_BAG_SINGLE_ENTER_NTF.m_EnterType) == -1)
		{
			return null;
		}
		return sC_ROLE_BAG_SINGLE_ENTER_NTF;
	}

	public static int EncodeSC_ROLE_EQUIP_SINGLE_LEAVE_NTF(CMessage msg, ref CNetData poNetData)
	{
		SC_ROLE_EQUIP_SINGLE_LEAVE_NTF sC_ROLE_EQUIP_SINGLE_LEAVE_NTF = (SC_ROLE_EQUIP_SINGLE_LEAVE_NTF)msg;
		if (poNetData.Add(sC_ROLE_EQUIP_SINGLE_LEAVE_NTF.m_ItemUUID) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Same single-UUID read as the bag leave message.
	/// </summary>
	public static CMessage DecodeSC_ROLE_EQUIP_SINGLE_LEAVE_NTF(ref CNetData poNetData)
	{
		SC_ROLE_EQUIP_SINGLE_LEAVE_NTF sC_ROLE_EQUIP_SINGLE_LEAVE_NTF = new SC_ROLE_EQUIP_SINGLE_LEAVE_NTF();
		if (poNetData.Del(ref sC_ROLE_EQUIP_SINGLE_LEAVE_NTF.m_ItemUUID) == -1)
		{
			return null;
		}
		return sC_ROLE_EQUIP_SINGLE_LEAVE_NTF;
	}

	/// <summary>
	/// Unlike the bag enter message, no enter type follows the item, so the two enter messages are
	/// not interchangeable on the wire.
	/// </summary>
	public static int EncodeSC_ROLE_EQUIP_SINGLE_ENTER_NTF(CMessage msg, ref CNetData poNetData)
	{
		SC_ROLE_EQUIP_SINGLE_ENTER_NTF sC_ROLE_EQUIP_SINGLE_ENTER_NTF = (SC_ROLE_EQUIP_SINGLE_ENTER_NTF)msg;
		HeaderProto.EncodeSXITEM(sC_ROLE_EQUIP_SINGLE_ENTER_NTF.m_Item, ref poNetData);
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSC_ROLE_EQUIP_SINGLE_ENTER_NTF(ref CNetData poNetData)
	{
		SC_ROLE_EQUIP_SINGLE_ENTER_NTF sC_ROLE_EQUIP_SINGLE_ENTER_NTF = new SC_ROLE_EQUIP_SINGLE_ENTER_NTF();
		sC_ROLE_EQUIP_SINGLE_ENTER_NTF.m_Item = (HeaderProto.SXITEM)HeaderProto.DecodeSXITEM(ref poNetData);
		return sC_ROLE_EQUIP_SINGLE_ENTER_NTF;
	}

	/// <summary>
	/// Writes m_ItemUUID and then m_IsEquip. DecodeCS_ROLE_EQUIP_REQ reads them in that order.
	/// </summary>
	public static int EncodeCS_ROLE_EQUIP_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_ROLE_EQUIP_REQ cS_ROLE_EQUIP_REQ = (CS_ROLE_EQUIP_REQ)msg;
		if (poNetData.Add(cS_ROLE_EQUIP_REQ.m_ItemUUID) == -1)
		{
			return -1;
		}
		if (poNetData.Add(cS_ROLE_EQUIP_REQ.m_IsEquip) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads m_ItemUUID, then m_IsEquip. Either failed Del returns null.
	/// </summary>
	public static CMessage DecodeCS_ROLE_EQUIP_REQ(ref CNetData poNetData)
	{
		CS_ROLE_EQUIP_REQ cS_ROLE_EQUIP_REQ = new CS_ROLE_EQUIP_REQ();
		if (poNetData.Del(ref cS_ROLE_EQUIP_REQ.m_ItemUUID) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref cS_ROLE_EQUIP_REQ.m_IsEquip) == -1)
		{
			return null;
		}
		return cS_ROLE_EQUIP_REQ;
	}

	/// <summary>
	/// m_EventType precedes m_ItemUUID here. SC_ROLE_EVENT_ACK carries back only m_EventType.
	/// </summary>
	public static int EncodeCS_ROLE_EVENT_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_ROLE_EVENT_REQ cS_ROLE_EVENT_REQ = (CS_ROLE_EVENT_REQ)msg;
		if (poNetData.Add(cS_ROLE_EVENT_REQ.m_EventType) == -1)
		{
			return -1;
		}
		if (poNetData.Add(cS_ROLE_EVENT_REQ.m_ItemUUID) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads m_EventType first and m_ItemUUID second, matching the encoder.
	/// </summary>
	public static CMessage DecodeCS_ROLE_EVENT_REQ(ref CNetData poNetData)
	{
		CS_ROLE_EVENT_REQ cS_ROLE_EVENT_REQ = new CS_ROLE_EVENT_REQ();
		if (poNetData.Del(ref cS_ROLE_EVENT_REQ.m_EventType) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref cS_ROLE_EVENT_REQ.m_ItemUUID) == -1)
		{
			return null;
		}
		return cS_ROLE_EVENT_REQ;
	}

	/// <summary>
	/// The acknowledgement carries only m_EventType, the first field of CS_ROLE_EVENT_REQ.
	/// </summary>
	public static int EncodeSC_ROLE_EVENT_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_ROLE_EVENT_ACK sC_ROLE_EVENT_ACK = (SC_ROLE_EVENT_ACK)msg;
		if (poNetData.Add(sC_ROLE_EVENT_ACK.m_EventType) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the single m_EventType, or returns null on failure.
	/// </summary>
	public static CMessage DecodeSC_ROLE_EVENT_ACK(ref CNetData poNetData)
	{
		SC_ROLE_EVENT_ACK sC_ROLE_EVENT_ACK = new SC_ROLE_EVENT_ACK();
		if (poNetData.Del(ref sC_ROLE_EVENT_ACK.m_EventType) == -1)
		{
			return null;
		}
		return sC_ROLE_EVENT_ACK;
	}

	/// <summary>
	/// The hat request and acknowledgement each carry one field, m_WithHat, encoded the same way in
	/// both directions.
	/// </summary>
	public static int EncodeCS_SET_HAT_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_SET_HAT_REQ cS_SET_HAT_REQ = (CS_SET_HAT_REQ)msg;
		if (poNetData.Add(cS_SET_HAT_REQ.m_WithHat) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCS_SET_HAT_REQ(ref CNetData poNetData)
	{
		CS_SET_HAT_REQ cS_SET_HAT_REQ = new CS_SET_HAT_REQ();
		if (poNetData.Del(ref cS_SET_HAT_REQ.m_WithHat) == -1)
		{
			return null;
		}
		return cS_SET_HAT_REQ;
	}

	public static int EncodeSC_SET_HAT_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_SET_HAT_ACK sC_SET_HAT_ACK = (SC_SET_HAT_ACK)msg;
		if (poNetData.Add(sC_SET_HAT_ACK.m_WithHat) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSC_SET_HAT_ACK(ref CNetData poNetData)
	{
		SC_SET_HAT_ACK sC_SET_HAT_ACK = new SC_SET_HAT_ACK();
		if (poNetData.Del(ref sC_SET_HAT_ACK.m_WithHat) == -1)
		{
			return null;
		}
		return sC_SET_HAT_ACK;
	}

	/// <summary>
	/// Same single-field pattern as the hat pair, with m_WithAvatar.
	/// </summary>
	public static int EncodeCS_SET_AVATAR_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_SET_AVATAR_REQ cS_SET_AVATAR_REQ = (CS_SET_AVATAR_REQ)msg;
		if (poNetData.Add(cS_SET_AVATAR_REQ.m_WithAvatar) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCS_SET_AVATAR_REQ(ref CNetData poNetData)
	{
		CS_SET_AVATAR_REQ cS_SET_AVATAR_REQ = new CS_SET_AVATAR_REQ();
		if (poNetData.Del(ref cS_SET_AVATAR_REQ.m_WithAvatar) == -1)
		{
			return null;
		}
		return cS_SET_AVATAR_REQ;
	}

	public static int EncodeSC_SET_AVATAR_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_SET_AVATAR_ACK sC_SET_AVATAR_ACK = (SC_SET_AVATAR_ACK)msg;
		if (poNetData.Add(sC_SET_AVATAR_ACK.m_WithAvatar) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSC_SET_AVATAR_ACK(ref CNetData poNetData)
	{
		SC_SET_AVATAR_ACK sC_SET_AVATAR_ACK = new SC_SET_AVATAR_ACK();
		if (poNetData.Del(ref sC_SET_AVATAR_ACK.m_WithAvatar) == -1)
		{
			return null;
		}
		return sC_SET_AVATAR_ACK;
	}

	/// <summary>
	/// Five fields in fixed order: m_SealIndex, m_OwnUUID, then m_ItemUUID1 to m_ItemUUID3.
	/// SC_ROLE_AVATAR_SEAL_ACK repeats this five-field layout in its own members instead of
	/// wrapping the request as SC_MOVE_ITEM_ACK does. A layout change must therefore be made in all
	/// four seal methods.
	/// </summary>
	public static int EncodeCS_ROLE_AVATAR_SEAL_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_ROLE_AVATAR_SEAL_REQ cS_ROLE_AVATAR_SEAL_REQ = (CS_ROLE_AVATAR_SEAL_REQ)msg;
		if (poNetData.Add(cS_ROLE_AVATAR_SEAL_REQ.m_SealIndex) == -1)
		{
			return -1;
		}
		if (poNetData.Add(cS_ROLE_AVATAR_SEAL_REQ.m_OwnUUID) == -1)
		{
			return -1;
		}
		if (poNetData.Add(cS_ROLE_AVATAR_SEAL_REQ.m_ItemUUID1) == -1)
		{
			return -1;
		}
		if (poNetData.Add(cS_ROLE_AVATAR_SEAL_REQ.m_ItemUUID2) == -1)
		{
			return -1;
		}
		if (poNetData.Add(cS_ROLE_AVATAR_SEAL_REQ.m_ItemUUID3) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the five seal fields back in write order. The first failed Del returns null.
	/// </summary>
	public static CMessage DecodeCS_ROLE_AVATAR_SEAL_REQ(ref CNetData poNetData)
	{
		CS_ROLE_AVATAR_SEAL_REQ cS_ROLE_AVATAR_SEAL_REQ = new CS_ROLE_AVATAR_SEAL_REQ();
		if (poNetData.Del(ref cS_ROLE_AVATAR_SEAL_REQ.m_SealIndex) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref cS_ROLE_AVATAR_SEAL_REQ.m_OwnUUID) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref cS_ROLE_AVATAR_SEAL_REQ.m_ItemUUID1) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref cS_ROLE_AVATAR_SEAL_REQ.m_ItemUUID2) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref cS_ROLE_AVATAR_SEAL_REQ.m_ItemUUID3) == -1)
		{
			return null;
		}
		return cS_ROLE_AVATAR_SEAL_REQ;
	}

	/// <summary>
	/// Field-for-field copy of the request layout, taken from this message's own members.
	/// </summary>
	public static int EncodeSC_ROLE_AVATAR_SEAL_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_ROLE_AVATAR_SEAL_ACK sC_ROLE_AVATAR_SEAL_ACK = (SC_ROLE_AVATAR_SEAL_ACK)msg;
		if (poNetData.Add(sC_ROLE_AVATAR_SEAL_ACK.m_SealIndex) == -1)
		{
			return -1;
		}
		if (poNetData.Add(sC_ROLE_AVATAR_SEAL_ACK.m_OwnUUID) == -1)
		{
			return -1;
		}
		if (poNetData.Add(sC_ROLE_AVATAR_SEAL_ACK.m_ItemUUID1) == -1)
		{
			return -1;
		}
		if (poNetData.Add(sC_ROLE_AVATAR_SEAL_ACK.m_ItemUUID2) == -1)
		{
			return -1;
		}
		if (poNetData.Add(sC_ROLE_AVATAR_SEAL_ACK.m_ItemUUID3) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSC_ROLE_AVATAR_SEAL_ACK(ref CNetData poNetData)
	{
		SC_ROLE_AVATAR_SEAL_ACK sC_ROLE_AVATAR_SEAL_ACK = new SC_ROLE_AVATAR_SEAL_ACK();
		if (poNetData.Del(ref sC_ROLE_AVATAR_SEAL_ACK.m_SealIndex) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sC_ROLE_AVATAR_SEAL_ACK.m_OwnUUID) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sC_ROLE_AVATAR_SEAL_ACK.m_ItemUUID1) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sC_ROLE_AVATAR_SEAL_ACK.m_ItemUUID2) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sC_ROLE_AVATAR_SEAL_ACK.m_ItemUUID3) == -1)
		{
			return null;
		}
		return sC_ROLE_AVATAR_SEAL_ACK;
	}

	/// <summary>
	/// One cost entry: m_Count, then m_ItemUUID. CS_ROLE_ITEMUP_RPT writes it once per used slot.
	/// </summary>
	public static int EncodeITEMUP_COST(CMessage msg, ref CNetData poNetData)
	{
		ITEMUP_COST iTEMUP_COST = (ITEMUP_COST)msg;
		if (poNetData.Add(iTEMUP_COST.m_Count) == -1)
		{
			return -1;
		}
		if (poNetData.Add(iTEMUP_COST.m_ItemUUID) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads one cost entry, m_Count then m_ItemUUID, and returns null if either Del fails.
	/// </summary>
	public static CMessage DecodeITEMUP_COST(ref CNetData poNetData)
	{
		ITEMUP_COST iTEMUP_COST = new ITEMUP_COST();
		if (poNetData.Del(ref iTEMUP_COST.m_Count) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref iTEMUP_COST.m_ItemUUID) == -1)
		{
			return null;
		}
		return iTEMUP_COST;
	}

	/// <summary>
	/// Layout is m_UpType, m_ItemUUID, m_Count, then m_Count ITEMUP_COST entries, then
	/// m_UseProtect. For m_Count = 2 the stream is: UpType, ItemUUID, 2, cost[0].Count,
	/// cost[0].ItemUUID, cost[1].Count, cost[1].ItemUUID, UseProtect.
	/// </summary>
	public static int EncodeCS_ROLE_ITEMUP_RPT(CMessage msg, ref CNetData poNetData)
	{
		CS_ROLE_ITEMUP_RPT cS_ROLE_ITEMUP_RPT = (CS_ROLE_ITEMUP_RPT)msg;
		if (poNetData.Add(cS_ROLE_ITEMUP_RPT.m_UpType) == -1)
		{
			return -1;
		}
		if (poNetData.Add(cS_ROLE_ITEMUP_RPT.m_ItemUUID) == -1)
		{
			return -1;
		}
		if (poNetData.Add(cS_ROLE_ITEMUP_RPT.m_Count) == -1)
		{
			return -1;
		}
		// The range check runs after m_Count has been added. A rejected count such as 7 or -1
		// therefore returns -1 with the first three fields already in the buffer. The upper bound
		// 6 matches the loop limit below.
		if (cS_ROLE_ITEMUP_RPT.m_Count > 6 || cS_ROLE_ITEMUP_RPT.m_Count < 0)
		{
			return -1;
		}
		// Bounded at 6 and cut off at m_Count, the loop runs min(6, m_Count) times, which after
		// the check above is exactly m_Count. Slots from m_Count to 5 are not written, so the
		// decoder needs the count to know where m_UseProtect starts.
		for (int i = 0; i < 6; i++)
		{
			if (i >= cS_ROLE_ITEMUP_RPT.m_Count)
			{
				break;
			}
			// Entries are taken from m_OtherItemUUID by index, so that array must hold at least
			// m_Count elements.
			EncodeITEMUP_COST(cS_ROLE_ITEMUP_RPT.m_OtherItemUUID[i], ref poNetData);
		}
		if (poNetData.Add(cS_ROLE_ITEMUP_RPT.m_UseProtect) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Mirrors the encoder: the count read here decides how many ITEMUP_COST entries come before
	/// m_UseProtect.
	/// </summary>
	public static CMessage DecodeCS_ROLE_ITEMUP_RPT(ref CNetData poNetData)
	{
		CS_ROLE_ITEMUP_RPT cS_ROLE_ITEMUP_RPT = new CS_ROLE_ITEMUP_RPT();
		if (poNetData.Del(ref cS_ROLE_ITEMUP_RPT.m_UpType) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref cS_ROLE_ITEMUP_RPT.m_ItemUUID) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref cS_ROLE_ITEMUP_RPT.m_Count) == -1)
		{
			return null;
		}
		// A count outside 0 to 6 leaves no way to find m_UseProtect, so null is returned instead
		// of reading a wrong number of entries.
		if (cS_ROLE_ITEMUP_RPT.m_Count > 6 || cS_ROLE_ITEMUP_RPT.m_Count < 0)
		{
			return null;
		}
		for (int i = 0; i < 6; i++)
		{
			if (i >= cS_ROLE_ITEMUP_RPT.m_Count)
			{
				break;
			}
			// Entries fill m_OtherItemUUID in slot order. Slots at or past m_Count keep whatever
			// the new CS_ROLE_ITEMUP_RPT held.
			cS_ROLE_ITEMUP_RPT.m_OtherItemUUID[i] = (ITEMUP_COST)DecodeITEMUP_COST(ref poNetData);
		}
		// m_UseProtect is at the right offset only if exactly m_Count entries were consumed above.
		if (poNetData.Del(ref cS_ROLE_ITEMUP_RPT.m_UseProtect) == -1)
		{
			return null;
		}
		return cS_ROLE_ITEMUP_RPT;
	}

	/// <summary>
	/// The reply carries m_UpType and m_ItemUUID, in the same order as the first two fields of
	/// CS_ROLE_ITEMUP_RPT.
	/// </summary>
	public static int EncodeSC_ROLE_ITEMUP_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_ROLE_ITEMUP_ACK sC_ROLE_ITEMUP_ACK = (SC_ROLE_ITEMUP_ACK)msg;
		if (poNetData.Add(sC_ROLE_ITEMUP_ACK.m_UpType) == -1)
		{
			return -1;
		}
		if (poNetData.Add(sC_ROLE_ITEMUP_ACK.m_ItemUUID) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads m_UpType, then m_ItemUUID, returning null if either Del fails.
	/// </summary>
	public static CMessage DecodeSC_ROLE_ITEMUP_ACK(ref CNetData poNetData)
	{
		SC_ROLE_ITEMUP_ACK sC_ROLE_ITEMUP_ACK = new SC_ROLE_ITEMUP_ACK();
		if (poNetData.Del(ref sC_ROLE_ITEMUP_ACK.m_UpType) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sC_ROLE_ITEMUP_ACK.m_ItemUUID) == -1)
		{
			return null;
		}
		return sC_ROLE_ITEMUP_ACK;
	}

	/// <summary>
	/// Four fields: m_ItemUUID, m_Up, m_CurUp, m_OK. The decoder reads them back in this order.
	/// </summary>
	public static int EncodeSC_ROLE_ITEMUP_NTF(CMessage msg, ref CNetData poNetData)
	{
		SC_ROLE_ITEMUP_NTF sC_ROLE_ITEMUP_NTF = (SC_ROLE_ITEMUP_NTF)msg;
		if (poNetData.Add(sC_ROLE_ITEMUP_NTF.m_ItemUUID) == -1)
		{
			return -1;
		}
		if (poNetData.Add(sC_ROLE_ITEMUP_NTF.m_Up) == -1)
		{
			return -1;
		}
		if (poNetData.Add(sC_ROLE_ITEMUP_NTF.m_CurUp) == -1)
		{
			return -1;
		}
		if (poNetData.Add(sC_ROLE_ITEMUP_NTF.m_OK) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the four fields in write order. A failure at any of them returns null.
	/// </summary>
	public static CMessage DecodeSC_ROLE_ITEMUP_NTF(ref CNetData poNetData)
	{
		SC_ROLE_ITEMUP_NTF sC_ROLE_ITEMUP_NTF = new SC_ROLE_ITEMUP_NTF();
		if (poNetData.Del(ref sC_ROLE_ITEMUP_NTF.m_ItemUUID) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sC_ROLE_ITEMUP_NTF.m_Up) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sC_ROLE_ITEMUP_NTF.m_CurUp) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sC_ROLE_ITEMUP_NTF.m_OK) == -1)
		{
			return null;
		}
		return sC_ROLE_ITEMUP_NTF;
	}

	/// <summary>
	/// A count-prefixed list of SROLE_SUIT entries, bounded at 600. As with the item-up report,
	/// m_Count is written before it is range-checked, so a count of 601 returns -1 after the count
	/// is already added.
	/// </summary>
	public static int EncodeSC_ROLE_SUIT_NTF(CMessage msg, ref CNetData poNetData)
	{
		SC_ROLE_SUIT_NTF sC_ROLE_SUIT_NTF = (SC_ROLE_SUIT_NTF)msg;
		if (poNetData.Add(sC_ROLE_SUIT_NTF.m_Count) == -1)
		{
			return -1;
		}
		if (sC_ROLE_SUIT_NTF.m_Count > 600 || sC_ROLE_SUIT_NTF.m_Count < 0)
		{
			return -1;
		}
		// The loop runs m_Count times, from 0 up to 600. A count of 0 writes only the count, and
		// the decoder then reads no entries.
		for (int i = 0; i < 600; i++)
		{
			if (i >= sC_ROLE_SUIT_NTF.m_Count)
			{
				break;
			}
			HeaderProto.EncodeSROLE_SUIT(sC_ROLE_SUIT_NTF.m_Suit[i], ref poNetData);
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the count, rejects anything outside 0 to 600 with null, then fills m_Suit[0] through
	/// m_Suit[m_Count-1] in order.
	/// </summary>
	public static CMessage DecodeSC_ROLE_SUIT_NTF(ref CNetData poNetData)
	{
		SC_ROLE_SUIT_NTF sC_ROLE_SUIT_NTF = new SC_ROLE_SUIT_NTF();
		if (poNetData.Del(ref sC_ROLE_SUIT_NTF.m_Count) == -1)
		{
			return null;
		}
		if (sC_ROLE_SUIT_NTF.m_Count > 600 || sC_ROLE_SUIT_NTF.m_Count < 0)
		{
			return null;
		}
		for (int i = 0; i < 600; i++)
		{
			if (i >= sC_ROLE_SUIT_NTF.m_Count)
			{
				break;
			}
			sC_ROLE_SUIT_NTF.m_Suit[i] = (HeaderProto.SROLE_SUIT)HeaderProto.DecodeSROLE_SUIT(ref poNetData);
		}
		return sC_ROLE_SUIT_NTF;
	}

	/// <summary>
	/// Shared hole body: m_HoleIndex, m_ItemUUID, m_OtherUUID. Both CS_ROLE_HOLE_ON_REQ and
	/// SC_ROLE_HOLE_ON_ACK embed it, so a layout change here moves both.
	/// </summary>
	public static int EncodeSROLE_HOLE_ON(CMessage msg, ref CNetData poNetData)
	{
		SROLE_HOLE_ON sROLE_HOLE_ON = (SROLE_HOLE_ON)msg;
		if (poNetData.Add(sROLE_HOLE_ON.m_HoleIndex) == -1)
		{
			return -1;
		}
		if (poNetData.Add(sROLE_HOLE_ON.m_ItemUUID) == -1)
		{
			return -1;
		}
		if (poNetData.Add(sROLE_HOLE_ON.m_OtherUUID) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the three hole fields in write order, returning null on the first failed Del.
	/// </summary>
	public static CMessage DecodeSROLE_HOLE_ON(ref CNetData poNetData)
	{
		SROLE_HOLE_ON sROLE_HOLE_ON = new SROLE_HOLE_ON();
		if (poNetData.Del(ref sROLE_HOLE_ON.m_HoleIndex) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sROLE_HOLE_ON.m_ItemUUID) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sROLE_HOLE_ON.m_OtherUUID) == -1)
		{
			return null;
		}
		return sROLE_HOLE_ON;
	}

	/// <summary>
	/// The request body is the SROLE_HOLE_ON block and nothing else.
	/// </summary>
	public static int EncodeCS_ROLE_HOLE_ON_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_ROLE_HOLE_ON_REQ cS_ROLE_HOLE_ON_REQ = (CS_ROLE_HOLE_ON_REQ)msg;
		EncodeSROLE_HOLE_ON(cS_ROLE_HOLE_ON_REQ.m_Hole, ref poNetData);
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCS_ROLE_HOLE_ON_REQ(ref CNetData poNetData)
	{
		CS_ROLE_HOLE_ON_REQ cS_ROLE_HOLE_ON_REQ = new CS_ROLE_HOLE_ON_REQ();
		cS_ROLE_HOLE_ON_REQ.m_Hole = (SROLE_HOLE_ON)DecodeSROLE_HOLE_ON(ref poNetData);
		return cS_ROLE_HOLE_ON_REQ;
	}

	/// <summary>
	/// The acknowledgement puts m_Error before the same hole block the request uses. The decoder
	/// reads m_Error first, then the block.
	/// </summary>
	public static int EncodeSC_ROLE_HOLE_ON_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_ROLE_HOLE_ON_ACK sC_ROLE_HOLE_ON_ACK = (SC_ROLE_HOLE_ON_ACK)msg;
		if (poNetData.Add(sC_ROLE_HOLE_ON_ACK.m_Error) == -1)
		{
			return -1;
		}
		EncodeSROLE_HOLE_ON(sC_ROLE_HOLE_ON_ACK.m_Hole, ref poNetData);
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSC_ROLE_HOLE_ON_ACK(ref CNetData poNetData)
	{
		SC_ROLE_HOLE_ON_ACK sC_ROLE_HOLE_ON_ACK = new SC_ROLE_HOLE_ON_ACK();
		if (poNetData.Del(ref sC_ROLE_HOLE_ON_ACK.m_Error) == -1)
		{
			return null;
		}
		sC_ROLE_HOLE_ON_ACK.m_Hole = (SROLE_HOLE_ON)DecodeSROLE_HOLE_ON(ref poNetData);
		return sC_ROLE_HOLE_ON_ACK;
	}

	/// <summary>
	/// The off variant has no m_OtherUUID, only m_HoleIndex and m_ItemUUID. CS_ROLE_HOLE_OFF_REQ
	/// and SC_ROLE_HOLE_OFF_ACK both embed it.
	/// </summary>
	public static int EncodeSROLE_HOLE_OFF(CMessage msg, ref CNetData poNetData)
	{
		SROLE_HOLE_OFF sROLE_HOLE_OFF = (SROLE_HOLE_OFF)msg;
		if (poNetData.Add(sROLE_HOLE_OFF.m_HoleIndex) == -1)
		{
			return -1;
		}
		if (poNetData.Add(sROLE_HOLE_OFF.m_ItemUUID) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads m_HoleIndex, then m_ItemUUID, returning null if either Del fails.
	/// </summary>
	public static CMessage DecodeSROLE_HOLE_OFF(ref CNetData poNetData)
	{
		SROLE_HOLE_OFF sROLE_HOLE_OFF = new SROLE_HOLE_OFF();
		if (poNetData.Del(ref sROLE_HOLE_OFF.m_HoleIndex) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sROLE_HOLE_OFF.m_ItemUUID) == -1)
		{
			return null;
		}
		return sROLE_HOLE_OFF;
	}

	public static int EncodeCS_ROLE_HOLE_OFF_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_ROLE_HOLE_OFF_REQ cS_ROLE_HOLE_OFF_REQ = (CS_ROLE_HOLE_OFF_REQ)msg;
		EncodeSROLE_HOLE_OFF(cS_ROLE_HOLE_OFF_REQ.m_Hole, ref poNetData);
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCS_ROLE_HOLE_OFF_REQ(ref CNetData poNetData)
	{
		CS_ROLE_HOLE_OFF_REQ cS_ROLE_HOLE_OFF_REQ = new CS_ROLE_HOLE_OFF_REQ();
		cS_ROLE_HOLE_OFF_REQ.m_Hole = (SROLE_HOLE_OFF)DecodeSROLE_HOLE_OFF(ref poNetData);
		return cS_ROLE_HOLE_OFF_REQ;
	}

	/// <summary>
	/// Same shape as SC_ROLE_HOLE_ON_ACK: m_Error first, then the hole block, here the two-field
	/// SROLE_HOLE_OFF.
	/// </summary>
	public static int EncodeSC_ROLE_HOLE_OFF_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_ROLE_HOLE_OFF_ACK sC_ROLE_HOLE_OFF_ACK = (SC_ROLE_HOLE_OFF_ACK)msg;
		if (poNetData.Add(sC_ROLE_HOLE_OFF_ACK.m_Error) == -1)
		{
			return -1;
		}
		EncodeSROLE_HOLE_OFF(sC_ROLE_HOLE_OFF_ACK.m_Hole, ref poNetData);
		return poNetData.GetDataLen();
	}
}
