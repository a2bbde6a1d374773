public partial class CliProto
{
	/// <summary>
	/// Reads m_ObjID and then m_ID in the order the matching encoder writes them. If any Del
	/// reports -1, the whole decode returns null and the partly filled message is dropped. Callers
	/// therefore have to treat null as a failed read, not as an empty notification.
	/// </summary>
	public static CMessage DecodeCSSC_CHAOS_STOP_ANIMATION_NTF(ref CNetData poNetData)
	{
		CSSC_CHAOS_STOP_ANIMATION_NTF msg = new CSSC_CHAOS_STOP_ANIMATION_NTF();

		if(poNetData.Del(ref msg.m_ObjID) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_ID) == -1) {
			return null;
		}
		return msg;
	}

	/// <summary>
	/// Every encoder here follows the same pattern. The CMessage is first cast to its concrete
	/// type, so passing the wrong message type throws InvalidCastException before anything is
	/// written. Fields are then appended with Add in a fixed order. The first Add that returns -1
	/// makes the method return -1, and any fields already appended stay in poNetData. On success
	/// the method returns poNetData.GetDataLen() as read after the last field.
	/// </summary>
	public static int EncodeCSSC_CHAOS_PLAY_EFFECT_NTF(CMessage msg, ref CNetData poNetData)
	{
		CSSC_CHAOS_PLAY_EFFECT_NTF tmpMsg = (CSSC_CHAOS_PLAY_EFFECT_NTF)msg;

		if(poNetData.Add(tmpMsg.m_ObjID) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_ID) == -1) {
			return -1;
		}
		// The position is written through HeaderProto between m_ID and m_Time, and its result is
		// not compared with -1. The decoder reads it at the same point. Moving this call would
		// shift every field that follows it on the wire.
		HeaderProto.EncodeSPosInfo(tmpMsg.m_Position, ref poNetData);
		if(poNetData.Add(tmpMsg.m_Time) == -1) {
			return -1;
		}
		// The bone name is the only string in this message and goes last, through AddString.
		// DelString on the decode side must consume exactly what AddString writes.
		if(poNetData.AddString(tmpMsg.m_BoneName) == -1) {
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// The decoder mirrors the encoder field for field: ObjID, ID, position, Time, bone name. Any
	/// change to one method's order must be made in the other as well.
	/// </summary>
	public static CMessage DecodeCSSC_CHAOS_PLAY_EFFECT_NTF(ref CNetData poNetData)
	{
		CSSC_CHAOS_PLAY_EFFECT_NTF msg = new CSSC_CHAOS_PLAY_EFFECT_NTF();

		if(poNetData.Del(ref msg.m_ObjID) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_ID) == -1) {
			return null;
		}
		// The result of DecodeSPosInfo is cast to HeaderProto.SPosInfo and assigned with no -1
		// check. Reading then continues straight on to m_Time.
		msg.m_Position = (HeaderProto.SPosInfo)HeaderProto.DecodeSPosInfo(ref poNetData);
		if(poNetData.Del(ref msg.m_Time) == -1) {
			return null;
		}
		if(poNetData.DelString(ref msg.m_BoneName) == -1) {
			return null;
		}
		return msg;
	}

	/// <summary>
	/// Hit-effect and buff-effect notifications share one four-field layout: ObjID, ID, Time, Type.
	/// They remain separate message classes, each with its own encoder and decoder pair, so a
	/// layout change has to be made in both pairs.
	/// </summary>
	public static int EncodeCSSC_CHAOS_PLAY_HIT_EFFECT_NTF(CMessage msg, ref CNetData poNetData)
	{
		CSSC_CHAOS_PLAY_HIT_EFFECT_NTF tmpMsg = (CSSC_CHAOS_PLAY_HIT_EFFECT_NTF)msg;

		if(poNetData.Add(tmpMsg.m_ObjID) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_ID) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_Time) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_Type) == -1) {
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCSSC_CHAOS_PLAY_HIT_EFFECT_NTF(ref CNetData poNetData)
	{
		CSSC_CHAOS_PLAY_HIT_EFFECT_NTF msg = new CSSC_CHAOS_PLAY_HIT_EFFECT_NTF();

		if(poNetData.Del(ref msg.m_ObjID) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_ID) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_Time) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_Type) == -1) {
			return null;
		}
		return msg;
	}

	public static int EncodeCSSC_CHAOS_PLAY_BUFF_EFFECT_NTF(CMessage msg, ref CNetData poNetData)
	{
		CSSC_CHAOS_PLAY_BUFF_EFFECT_NTF tmpMsg = (CSSC_CHAOS_PLAY_BUFF_EFFECT_NTF)msg;

		if(poNetData.Add(tmpMsg.m_ObjID) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_ID) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_Time) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_Type) == -1) {
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCSSC_CHAOS_PLAY_BUFF_EFFECT_NTF(ref CNetData poNetData)
	{
		CSSC_CHAOS_PLAY_BUFF_EFFECT_NTF msg = new CSSC_CHAOS_PLAY_BUFF_EFFECT_NTF();

		if(poNetData.Del(ref msg.m_ObjID) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_ID) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_Time) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_Type) == -1) {
			return null;
		}
		return msg;
	}

	/// <summary>
	/// The audio notification carries only ObjID and ID, the same two fields that the
	/// stop-animation decoder reads.
	/// </summary>
	public static int EncodeCSSC_CHAOS_PLAY_AUDIO_NTF(CMessage msg, ref CNetData poNetData)
	{
		CSSC_CHAOS_PLAY_AUDIO_NTF tmpMsg = (CSSC_CHAOS_PLAY_AUDIO_NTF)msg;

		if(poNetData.Add(tmpMsg.m_ObjID) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_ID) == -1) {
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCSSC_CHAOS_PLAY_AUDIO_NTF(ref CNetData poNetData)
	{
		CSSC_CHAOS_PLAY_AUDIO_NTF msg = new CSSC_CHAOS_PLAY_AUDIO_NTF();

		if(poNetData.Del(ref msg.m_ObjID) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_ID) == -1) {
			return null;
		}
		return msg;
	}

	/// <summary>
	/// The wire order is CastID, TargetID, target position, own position, ID, UID, Mask.
	/// </summary>
	public static int EncodeCSSC_CHAOS_SUMMON_BORN_NTF(CMessage msg, ref CNetData poNetData)
	{
		CSSC_CHAOS_SUMMON_BORN_NTF tmpMsg = (CSSC_CHAOS_SUMMON_BORN_NTF)msg;

		if(poNetData.Add(tmpMsg.m_CastID) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_TargetID) == -1) {
			return -1;
		}
		// The two SPosInfo values are written back to back and have the same type. If the encoder
		// and decoder disagreed on their order, nothing would fail; the target and own positions
		// would simply be swapped.
		HeaderProto.EncodeSPosInfo(tmpMsg.m_TargetPos, ref poNetData);
		HeaderProto.EncodeSPosInfo(tmpMsg.m_Position, ref poNetData);
		if(poNetData.Add(tmpMsg.m_ID) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_UID) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_Mask) == -1) {
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCSSC_CHAOS_SUMMON_BORN_NTF(ref CNetData poNetData)
	{
		CSSC_CHAOS_SUMMON_BORN_NTF msg = new CSSC_CHAOS_SUMMON_BORN_NTF();

		if(poNetData.Del(ref msg.m_CastID) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_TargetID) == -1) {
			return null;
		}
		// The target position is read before the message's own position, matching the encoder.
		msg.m_TargetPos = (HeaderProto.SPosInfo)HeaderProto.DecodeSPosInfo(ref poNetData);
		msg.m_Position = (HeaderProto.SPosInfo)HeaderProto.DecodeSPosInfo(ref poNetData);
		if(poNetData.Del(ref msg.m_ID) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_UID) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_Mask) == -1) {
			return null;
		}
		return msg;
	}

	/// <summary>
	/// A summon's death notice carries only the caster ID and m_UID. This is the same m_UID that
	/// the born notification sends after m_ID.
	/// </summary>
	public static int EncodeCSSC_CHAOS_SUMMON_DEAD_NTF(CMessage msg, ref CNetData poNetData)
	{
		CSSC_CHAOS_SUMMON_DEAD_NTF tmpMsg = (CSSC_CHAOS_SUMMON_DEAD_NTF)msg;

		if(poNetData.Add(tmpMsg.m_CastID) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_UID) == -1) {
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCSSC_CHAOS_SUMMON_DEAD_NTF(ref CNetData poNetData)
	{
		CSSC_CHAOS_SUMMON_DEAD_NTF msg = new CSSC_CHAOS_SUMMON_DEAD_NTF();

		if(poNetData.Del(ref msg.m_CastID) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_UID) == -1) {
			return null;
		}
		return msg;
	}

	/// <summary>
	/// Teleport writes ObjID, then the start position through HeaderProto, then m_Power and m_Time.
	/// </summary>
	public static int EncodeCSSC_CHAOS_TELEPORT_NTF(CMessage msg, ref CNetData poNetData)
	{
		CSSC_CHAOS_TELEPORT_NTF tmpMsg = (CSSC_CHAOS_TELEPORT_NTF)msg;

		if(poNetData.Add(tmpMsg.m_ObjID) == -1) {
			return -1;
		}
		HeaderProto.EncodeSPosInfo(tmpMsg.m_StartPosition, ref poNetData);
		if(poNetData.Add(tmpMsg.m_Power) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_Time) == -1) {
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCSSC_CHAOS_TELEPORT_NTF(ref CNetData poNetData)
	{
		CSSC_CHAOS_TELEPORT_NTF msg = new CSSC_CHAOS_TELEPORT_NTF();

		if(poNetData.Del(ref msg.m_ObjID) == -1) {
			return null;
		}
		// The start position sits between ObjID and Power on the wire. It must be read here,
		// before the two scalars that follow it.
		msg.m_StartPosition = (HeaderProto.SPosInfo)HeaderProto.DecodeSPosInfo(ref poNetData);
		if(poNetData.Del(ref msg.m_Power) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_Time) == -1) {
			return null;
		}
		return msg;
	}

	/// <summary>
	/// Adding a buff writes ObjID, BuffID, CastID and Time, in that order.
	/// </summary>
	public static int EncodeCSSC_CHAOS_ADD_BUFF_CAST_ACTOR_NTF(CMessage msg, ref CNetData poNetData)
	{
		CSSC_CHAOS_ADD_BUFF_CAST_ACTOR_NTF tmpMsg = (CSSC_CHAOS_ADD_BUFF_CAST_ACTOR_NTF)msg;

		if(poNetData.Add(tmpMsg.m_ObjID) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_BuffID) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_CastID) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_Time) == -1) {
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCSSC_CHAOS_ADD_BUFF_CAST_ACTOR_NTF(ref CNetData poNetData)
	{
		CSSC_CHAOS_ADD_BUFF_CAST_ACTOR_NTF msg = new CSSC_CHAOS_ADD_BUFF_CAST_ACTOR_NTF();

		if(poNetData.Del(ref msg.m_ObjID) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_BuffID) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_CastID) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_Time) == -1) {
			return null;
		}
		return msg;
	}

	/// <summary>
	/// Removing a buff uses the add layout without the trailing m_Time: ObjID, BuffID, CastID.
	/// </summary>
	public static int EncodeCSSC_CHAOS_REMOVE_BUFF_CAST_ACTOR_NTF(CMessage msg, ref CNetData poNetData)
	{
		CSSC_CHAOS_REMOVE_BUFF_CAST_ACTOR_NTF tmpMsg = (CSSC_CHAOS_REMOVE_BUFF_CAST_ACTOR_NTF)msg;

		if(poNetData.Add(tmpMsg.m_ObjID) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_BuffID) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_CastID) == -1) {
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCSSC_CHAOS_REMOVE_BUFF_CAST_ACTOR_NTF(ref CNetData poNetData)
	{
		CSSC_CHAOS_REMOVE_BUFF_CAST_ACTOR_NTF msg = new CSSC_CHAOS_REMOVE_BUFF_CAST_ACTOR_NTF();

		if(poNetData.Del(ref msg.m_ObjID) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_BuffID) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_CastID) == -1) {
			return null;
		}
		return msg;
	}

	/// <summary>
	/// The damage notification has ten scalar fields and nothing nested. From m_Cri onward their
	/// sizes are set only by the field types and the matching Add overloads, so the order below
	/// must match the decoder exactly.
	/// </summary>
	public static int EncodeCSSC_CHAOS_DAMAGE_NTF(CMessage msg, ref CNetData poNetData)
	{
		CSSC_CHAOS_DAMAGE_NTF tmpMsg = (CSSC_CHAOS_DAMAGE_NTF)msg;

		if(poNetData.Add(tmpMsg.m_CastID) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_ReceiveID) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_Cri) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_Dodge) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_DamagePro) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_DamageFrom) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_DamageFromData) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_ExcessDamage) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_DamageDataType) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_DamageData) == -1) {
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the ten damage fields in the same order the encoder writes them. A failure on any one
	/// of them, including the last, m_DamageData, returns null rather than a partial result.
	/// </summary>
	public static CMessage DecodeCSSC_CHAOS_DAMAGE_NTF(ref CNetData poNetData)
	{
		CSSC_CHAOS_DAMAGE_NTF msg = new CSSC_CHAOS_DAMAGE_NTF();

		if(poNetData.Del(ref msg.m_CastID) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_ReceiveID) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_Cri) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_Dodge) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_DamagePro) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_DamageFrom) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_DamageFromData) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_ExcessDamage) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_DamageDataType) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_DamageData) == -1) {
			return null;
		}
		return msg;
	}

	public static int EncodeCSSC_CHAOS_BASE_PRO_NTF(CMessage msg, ref CNetData poNetData)
	{
		CSSC_CHAOS_BASE_PRO_NTF tmpMsg = (CSSC_CHAOS_BASE_PRO_NTF)msg;

		if(poNetData.Add(tmpMsg.m_ObjID) == -1) {
			return -1;
		}
		// EncodeSC_SELF_BASE_PRO is called without a class prefix, so it is a member of CliProto
		// and not one of the HeaderProto helpers. Its output follows m_ObjID directly with no
		// length or count before it. Its result is not compared with -1, and the method returns
		// the buffer length regardless.
		EncodeSC_SELF_BASE_PRO(tmpMsg.m_Pro, ref poNetData);
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCSSC_CHAOS_BASE_PRO_NTF(ref CNetData poNetData)
	{
		CSSC_CHAOS_BASE_PRO_NTF msg = new CSSC_CHAOS_BASE_PRO_NTF();

		if(poNetData.Del(ref msg.m_ObjID) == -1) {
			return null;
		}
		// The decoded property block is cast to SC_SELF_BASE_PRO and stored as is. The decode ends
		// here, so nothing after it depends on its size.
		msg.m_Pro = (SC_SELF_BASE_PRO)DecodeSC_SELF_BASE_PRO(ref poNetData);
		return msg;
	}

	public static int EncodeCSSC_CHAOS_OPT_STATE_NTF(CMessage msg, ref CNetData poNetData)
	{
		CSSC_CHAOS_OPT_STATE_NTF tmpMsg = (CSSC_CHAOS_OPT_STATE_NTF)msg;

		// Unlike the other chaos notifications, m_Opt comes before m_ObjID here. The decoder reads
		// them in the same swapped order.
		if(poNetData.Add(tmpMsg.m_Opt) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_ObjID) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_State) == -1) {
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCSSC_CHAOS_OPT_STATE_NTF(ref CNetData poNetData)
	{
		CSSC_CHAOS_OPT_STATE_NTF msg = new CSSC_CHAOS_OPT_STATE_NTF();

		if(poNetData.Del(ref msg.m_Opt) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_ObjID) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_State) == -1) {
			return null;
		}
		return msg;
	}

	/// <summary>
	/// The message has seven scalar header fields, then m_Count, then that many SSkillInfo entries.
	/// The array is capped at 50 entries.
	/// </summary>
	public static int EncodeSC_USER_SKILLS_NTF(CMessage msg, ref CNetData poNetData)
	{
		SC_USER_SKILLS_NTF tmpMsg = (SC_USER_SKILLS_NTF)msg;

		if(poNetData.Add(tmpMsg.m_SkillPoint) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_TotalSkillTreePoint) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_ArcaneCrystalCount) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_CurExpertSkillID) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_ResetCT) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_ResetTM) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_Count) == -1) {
			return -1;
		}
		// The range check runs after m_Count has already been added. When it rejects a count, the
		// method returns -1, but the count is already in poNetData and no entries follow it.
		if(tmpMsg.m_Count > 50 || tmpMsg.m_Count < 0) {
			return -1;			
		}
		// The loop runs at most 50 times and stops at m_Count. For example, m_Count = 3 writes
		// entries 0, 1 and 2. m_Count = 0 writes only the header fields. Entries beyond m_Count
		// are never looked at.
		for(int i = 0; i < 50; i++) {
			if(i >= tmpMsg.m_Count) {
				break;
			}
			HeaderProto.EncodeSSkillInfo(tmpMsg.m_SkillsInfo[i], ref poNetData);
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSC_USER_SKILLS_NTF(ref CNetData poNetData)
	{
		SC_USER_SKILLS_NTF msg = new SC_USER_SKILLS_NTF();

		if(poNetData.Del(ref msg.m_SkillPoint) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_TotalSkillTreePoint) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_ArcaneCrystalCount) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_CurExpertSkillID) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_ResetCT) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_ResetTM) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_Count) == -1) {
			return null;
		}
		// A count outside 0 to 50 is rejected before any entry is read. Bad input therefore
		// returns null instead of indexing past the 50 slots.
		if(msg.m_Count > 50 || msg.m_Count < 0) {
			return null;			
		}
		// Reads exactly m_Count entries, the same number the encoder wrote for the same count.
		// Array slots from m_Count up to 49 keep whatever the new message holds.
		for(int i = 0; i < 50; i++) {
			if(i >= msg.m_Count) {
				break;
			}
			// Each entry is stored by index into m_SkillsInfo. This decoder does not create the
			// array; it only fills slots in it.
			msg.m_SkillsInfo[i] = (HeaderProto.SSkillInfo)HeaderProto.DecodeSSkillInfo(ref poNetData);
		}
		return msg;
	}

	/// <summary>
	/// A learn request carries the skill ID and m_LearnType, in that order.
	/// </summary>
	public static int EncodeCS_LEARN_SKILL(CMessage msg, ref CNetData poNetData)
	{
		CS_LEARN_SKILL tmpMsg = (CS_LEARN_SKILL)msg;

		if(poNetData.Add(tmpMsg.m_SkillID) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_LearnType) == -1) {
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCS_LEARN_SKILL(ref CNetData poNetData)
	{
		CS_LEARN_SKILL msg = new CS_LEARN_SKILL();

		if(poNetData.Del(ref msg.m_SkillID) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_LearnType) == -1) {
			return null;
		}
		return msg;
	}

	public static int EncodeSC_SKILL_INFO_NTF(CMessage msg, ref CNetData poNetData)
	{
		SC_SKILL_INFO_NTF tmpMsg = (SC_SKILL_INFO_NTF)msg;

		// The message body is a single nested SSkillInfo with no count or tag before it. The
		// encoder therefore always returns the buffer length.
		HeaderProto.EncodeSSkillInfo(tmpMsg.m_Info, ref poNetData);
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSC_SKILL_INFO_NTF(ref CNetData poNetData)
	{
		SC_SKILL_INFO_NTF msg = new SC_SKILL_INFO_NTF();

		// Decodes the one SSkillInfo and assigns it without checking for failure.
		msg.m_Info = (HeaderProto.SSkillInfo)HeaderProto.DecodeSSkillInfo(ref poNetData);
		return msg;
	}

	/// <summary>
	/// Skill removal sends only m_SkillID.
	/// </summary>
	public static int EncodeSC_REMOVE_SKILL_NTF(CMessage msg, ref CNetData poNetData)
	{
		SC_REMOVE_SKILL_NTF tmpMsg = (SC_REMOVE_SKILL_NTF)msg;

		if(poNetData.Add(tmpMsg.m_SkillID) == -1) {
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSC_REMOVE_SKILL_NTF(ref CNetData poNetData)
	{
		SC_REMOVE_SKILL_NTF msg = new SC_REMOVE_SKILL_NTF();

		if(poNetData.Del(ref msg.m_SkillID) == -1) {
			return null;
		}
		return msg;
	}

	/// <summary>
	/// Sends the two point totals in the same order as the first two fields of the full skill list:
	/// m_SkillPoint, then m_TotalSkillTreePoint.
	/// </summary>
	public static int EncodeSC_SKILL_POINT_NTF(CMessage msg, ref CNetData poNetData)
	{
		SC_SKILL_POINT_NTF tmpMsg = (SC_SKILL_POINT_NTF)msg;

		if(poNetData.Add(tmpMsg.m_SkillPoint) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_TotalSkillTreePoint) == -1) {
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSC_SKILL_POINT_NTF(ref CNetData poNetData)
	{
		SC_SKILL_POINT_NTF msg = new SC_SKILL_POINT_NTF();

		if(poNetData.Del(ref msg.m_SkillPoint) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_TotalSkillTreePoint) == -1) {
			return null;
		}
		return msg;
	}

	/// <summary>
	/// The request has no payload. The cast still runs, so a wrong message type still throws.
	/// Nothing is added, and the method returns poNetData's current length unchanged.
	/// </summary>
	public static int EncodeCS_SKILL_RESET_ALL_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_SKILL_RESET_ALL_REQ tmpMsg = (CS_SKILL_RESET_ALL_REQ)msg;

		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Consumes no bytes and always returns a new, empty request.
	/// </summary>
	public static CMessage DecodeCS_SKILL_RESET_ALL_REQ(ref CNetData poNetData)
	{
		CS_SKILL_RESET_ALL_REQ msg = new CS_SKILL_RESET_ALL_REQ();

		return msg;
	}

	/// <summary>
	/// Carries only m_ArcaneCrystalCount, the same value that appears third in the full skill list.
	/// </summary>
	public static int EncodeSC_ARCAN_ECRYSTAL_NTF(CMessage msg, ref CNetData poNetData)
	{
		SC_ARCAN_ECRYSTAL_NTF tmpMsg = (SC_ARCAN_ECRYSTAL_NTF)msg;

		if(poNetData.Add(tmpMsg.m_ArcaneCrystalCount) == -1) {
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSC_ARCAN_ECRYSTAL_NTF(ref CNetData poNetData)
	{
		SC_ARCAN_ECRYSTAL_NTF msg = new SC_ARCAN_ECRYSTAL_NTF();

		if(poNetData.Del(ref msg.m_ArcaneCrystalCount) == -1) {
			return null;
		}
		return msg;
	}

	/// <summary>
	/// The request sends one field, m_ExpertSkillID.
	/// </summary>
	public static int EncodeCS_SET_CUR_EXPERT_SKILL_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_SET_CUR_EXPERT_SKILL_REQ tmpMsg = (CS_SET_CUR_EXPERT_SKILL_REQ)msg;

		if(poNetData.Add(tmpMsg.m_ExpertSkillID) == -1) {
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCS_SET_CUR_EXPERT_SKILL_REQ(ref CNetData poNetData)
	{
		CS_SET_CUR_EXPERT_SKILL_REQ msg = new CS_SET_CUR_EXPERT_SKILL_REQ();

		if(poNetData.Del(ref msg.m_ExpertSkillID) == -1) {
			return null;
		}
		return msg;
	}

	/// <summary>
	/// The ack puts m_Result first and then echoes m_ExpertSkillID.
	/// </summary>
	public static int EncodeSC_SET_CUR_EXPERT_SKILL_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_SET_CUR_EXPERT_SKILL_ACK tmpMsg = (SC_SET_CUR_EXPERT_SKILL_ACK)msg;

		if(poNetData.Add(tmpMsg.m_Result) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_ExpertSkillID) == -1) {
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSC_SET_CUR_EXPERT_SKILL_ACK(ref CNetData poNetData)
	{
		SC_SET_CUR_EXPERT_SKILL_ACK msg = new SC_SET_CUR_EXPERT_SKILL_ACK();

		if(poNetData.Del(ref msg.m_Result) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_ExpertSkillID) == -1) {
			return null;
		}
		return msg;
	}

	/// <summary>
	/// The reset request has the same single-field layout as the set request above,
	/// m_ExpertSkillID, but it is its own message type.
	/// </summary>
	public static int EncodeCS_RESET_ARCAN_SKILL_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_RESET_ARCAN_SKILL_REQ tmpMsg = (CS_RESET_ARCAN_SKILL_REQ)msg;

		if(poNetData.Add(tmpMsg.m_ExpertSkillID) == -1) {
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeCS_RESET_ARCAN_SKILL_REQ(ref CNetData poNetData)
	{
		CS_RESET_ARCAN_SKILL_REQ msg = new CS_RESET_ARCAN_SKILL_REQ();

		if(poNetData.Del(ref msg.m_ExpertSkillID) == -1) {
			return null;
		}
		return msg;
	}

	/// <summary>
	/// The ack writes Result, ExpertSkillID, ArcaneCrystalCount, ResetCT and ResetTM. The last
	/// three carry the same names as fields in the full skill list.
	/// </summary>
	public static int EncodeSC_RESET_ARCAN_SKILL_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_RESET_ARCAN_SKILL_ACK tmpMsg = (SC_RESET_ARCAN_SKILL_ACK)msg;

		if(poNetData.Add(tmpMsg.m_Result) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_ExpertSkillID) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_ArcaneCrystalCount) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_ResetCT) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_ResetTM) == -1) {
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSC_RESET_ARCAN_SKILL_ACK(ref CNetData poNetData)
	{
		SC_RESET_ARCAN_SKILL_ACK msg = new SC_RESET_ARCAN_SKILL_ACK();

		if(poNetData.Del(ref msg.m_Result) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_ExpertSkillID) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_ArcaneCrystalCount) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_ResetCT) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_ResetTM) == -1) {
			return null;
		}
		return msg;
	}

	/// <summary>
	/// SMainTaskInfo is handled as a CMessage but is only written here as an entry inside the task
	/// list. It writes m_MainTaskID followed by nine m_CD fields, in the order m_CD00 through
	/// m_CD22. Each field fails independently with -1.
	/// </summary>
	public static int EncodeSMainTaskInfo(CMessage msg, ref CNetData poNetData)
	{
		SMainTaskInfo tmpMsg = (SMainTaskInfo)msg;

		if(poNetData.Add(tmpMsg.m_MainTaskID) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_CD00) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_CD01) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_CD02) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_CD10) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_CD11) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_CD12) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_CD20) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_CD21) == -1) {
			return -1;
		}
		if(poNetData.Add(tmpMsg.m_CD22) == -1) {
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the ten fields in encoder order. If any read fails, it returns null, and the list
	/// decoder casts that null and stores it in the array slot.
	/// </summary>
	public static CMessage DecodeSMainTaskInfo(ref CNetData poNetData)
	{
		SMainTaskInfo msg = new SMainTaskInfo();

		if(poNetData.Del(ref msg.m_MainTaskID) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_CD00) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_CD01) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_CD02) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_CD10) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_CD11) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_CD12) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_CD20) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_CD21) == -1) {
			return null;
		}
		if(poNetData.Del(ref msg.m_CD22) == -1) {
			return null;
		}
		return msg;
	}

	/// <summary>
	/// The task list is a count followed by that many SMainTaskInfo entries. The count is bounded
	/// by the MAX_MONSTER_IN_LEVEL constant, not by a fixed number.
	/// </summary>
	public static int EncodeSC_MAIN_TASK_LIST_NTF(CMessage msg, ref CNetData poNetData)
	{
		SC_MAIN_TASK_LIST_NTF tmpMsg = (SC_MAIN_TASK_LIST_NTF)msg;

		if(poNetData.Add(tmpMsg.m_TaskCount) == -1) {
			return -1;
		}
		// As in the skill list, m_TaskCount is already in the buffer when this check runs. A
		// rejected count returns -1 with no entries written after it.
		if(tmpMsg.m_TaskCount > MAX_MONSTER_IN_LEVEL || tmpMsg.m_TaskCount < 0) {
			return -1;			
		}
		for(int i = 0; i < MAX_MONSTER_IN_LEVEL; i++) {
			if(i >= tmpMsg.m_TaskCount) {
				break;
			}
			// The result of EncodeSMainTaskInfo is not compared with -1. The loop moves on to the
			// next entry either way.
			EncodeSMainTaskInfo(tmpMsg.m_MainTasksInfos[i], ref poNetData);
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSC_MAIN_TASK_LIST_NTF(ref CNetData poNetData)
	{
		SC_MAIN_TASK_LIST_NTF msg = new SC_MAIN_TASK_LIST_NTF();

		if(poNetData.Del(ref msg.m_TaskCount) == -1) {
			return null;
		}
		// Rejects a negative count or one above MAX_MONSTER_IN_LEVEL before reading any entry.
		if(msg.m_TaskCount > MAX_MONSTER_IN_LEVEL || msg.m_TaskCount < 0) {
			return null;			
		}
		for(int i = 0; i < MAX_MONSTER_IN_LEVEL; i++) {
			if(i >= msg.m_TaskCount) {
				break;
			}
			// Each entry is decoded in turn and stored by index. The number read equals
			// m_TaskCount, so the next message starts right after the last entry.
			msg.m_MainTasksInfos[i] = (SMainTaskInfo)DecodeSMainTaskInfo(ref poNetData);
		}
		return msg;
	}

	/// <summary>
	/// Sends a single m_MainTaskID, with the same Add and -1 handling as the other one-field
	/// messages.
	/// </summary>
	public static int EncodeSC_GET_MAIN_TASK_NTF(CMessage msg, ref CNetData poNetData)
	{
		SC_GET_MAIN_TASK_NTF tmpMsg = (SC_GET_MAIN_TASK_NTF)msg;

		if(poNetData.Add(tmpMsg.m_MainTaskID) == -1) {
			return -1;
		}
		return poNetData.GetDataLen();
	}

}
