/*
 * Converts the guild activity, red point, guild tech, skill, party and boss messages, the role
 * info messages and the chaos messages between CMessage subclasses and a CNetData buffer. Each
 * message type has an Encode/Decode pair. Encode casts the CMessage to its concrete type, appends
 * the payload to the buffer and returns the buffer's GetDataLen value. Decode builds a fresh
 * message and fills it from the buffer. Most pairs hand one struct to a matching HeaderProto
 * encoder or decoder. The chaos pairs instead write scalar fields one by one with Add and read
 * them back with Del in the same order, reporting failure as -1 when encoding and null when
 * decoding.
 */
using UnityEngine;

/// <summary>
/// 客户端协议处理流程.
/// </summary>
public partial class CliProto
{
	/// <summary>
	/// Builds a new ack and lets HeaderProto read one whole SGuildDayActivityAck from the buffer
	/// into m_Ack. No field-level checks happen here, so the outcome depends entirely on that
	/// decoder.
	/// </summary>
	public static CMessage DecodeSC_GUILD_DAY_ACTIVITY_ACK(ref CNetData poNetData)
	{
		SC_GUILD_DAY_ACTIVITY_ACK tmpMsg = new SC_GUILD_DAY_ACTIVITY_ACK();
		// The explicit cast converts the decoder's return value to the struct type. A returned
		// value of an unrelated type makes the cast throw instead of producing a partly filled
		// message.
		tmpMsg.m_Ack = (HeaderProto.SGuildDayActivityAck)HeaderProto.DecodeSGuildDayActivityAck(ref poNetData);
		
		return tmpMsg;
	}
	/// <summary>
	/// Every encoder starts by casting msg to the type in its name, so passing a different CMessage
	/// subclass throws InvalidCastException before anything is written. The result is the buffer's
	/// GetDataLen value taken after the payload has been appended.
	/// </summary>
	public static int EncodeCS_GUILD_DAY_ACTIVITY_GIFT_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_GUILD_DAY_ACTIVITY_GIFT_REQ cmsg = (CS_GUILD_DAY_ACTIVITY_GIFT_REQ)msg;
		HeaderProto.EncodeSGuildDayActivityGiftReq(cmsg.m_Req, ref poNetData);
		
		// Unlike the chaos encoders further down, this method has no -1 path of its own. Whatever
		// GetDataLen reports is what the caller receives.
		return poNetData.GetDataLen();
	}
	/// <summary>
	/// Client-to-server requests get decoders as well, so both directions of a message go through
	/// the same HeaderProto struct codec. A change to the struct layout therefore affects encoding
	/// and decoding together.
	/// </summary>
	public static CMessage DecodeCS_GUILD_DAY_ACTIVITY_GIFT_REQ(ref CNetData poNetData)
	{
		CS_GUILD_DAY_ACTIVITY_GIFT_REQ tmpMsg = new CS_GUILD_DAY_ACTIVITY_GIFT_REQ();
		tmpMsg.m_Req = (HeaderProto.SGuildDayActivityGiftReq)HeaderProto.DecodeSGuildDayActivityGiftReq(ref poNetData);
		
		return tmpMsg;
	}
	public static int EncodeSC_GUILD_DAY_ACTIVITY_GIFT_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_GUILD_DAY_ACTIVITY_GIFT_ACK cmsg = (SC_GUILD_DAY_ACTIVITY_GIFT_ACK)msg;
		HeaderProto.EncodeSGuildDayActivityGiftAck(cmsg.m_Ack, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	/// <summary>
	/// The same pattern as the gift request, in reverse: HeaderProto consumes one
	/// SGuildDayActivityGiftAck from the buffer and the result lands in m_Ack.
	/// </summary>
	public static CMessage DecodeSC_GUILD_DAY_ACTIVITY_GIFT_ACK(ref CNetData poNetData)
	{
		SC_GUILD_DAY_ACTIVITY_GIFT_ACK tmpMsg = new SC_GUILD_DAY_ACTIVITY_GIFT_ACK();
		tmpMsg.m_Ack = (HeaderProto.SGuildDayActivityGiftAck)HeaderProto.DecodeSGuildDayActivityGiftAck(ref poNetData);
		
		return tmpMsg;
	}
	/// <summary>
	/// Red point notifications carry one SRedPointNtf struct in m_Ntf. The encoder hands it to
	/// HeaderProto unchanged.
	/// </summary>
	public static int EncodeSC_REDPOINT_NTF(CMessage msg, ref CNetData poNetData)
	{
		SC_REDPOINT_NTF cmsg = (SC_REDPOINT_NTF)msg;
		HeaderProto.EncodeSRedPointNtf(cmsg.m_Ntf, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_REDPOINT_NTF(ref CNetData poNetData)
	{
		SC_REDPOINT_NTF tmpMsg = new SC_REDPOINT_NTF();
		tmpMsg.m_Ntf = (HeaderProto.SRedPointNtf)HeaderProto.DecodeSRedPointNtf(ref poNetData);
		
		return tmpMsg;
	}
	/// <summary>
	/// Although this is a client request, its payload lives in a field named m_Ntf and uses the
	/// SRedPointOpen struct. The encoder and decoder both refer to that field, so renaming it means
	/// changing both.
	/// </summary>
	public static int EncodeCS_REDPOINT_OPEN(CMessage msg, ref CNetData poNetData)
	{
		CS_REDPOINT_OPEN cmsg = (CS_REDPOINT_OPEN)msg;
		HeaderProto.EncodeSRedPointOpen(cmsg.m_Ntf, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeCS_REDPOINT_OPEN(ref CNetData poNetData)
	{
		CS_REDPOINT_OPEN tmpMsg = new CS_REDPOINT_OPEN();
		tmpMsg.m_Ntf = (HeaderProto.SRedPointOpen)HeaderProto.DecodeSRedPointOpen(ref poNetData);
		
		return tmpMsg;
	}
	/// <summary>
	/// The tech list request has no payload. The cast still runs, so a wrong message type still
	/// throws, but nothing is appended before GetDataLen is read.
	/// </summary>
	public static int EncodeCS_GUILD_TECH_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_GUILD_TECH_REQ cmsg = (CS_GUILD_TECH_REQ)msg;
		
		
		return poNetData.GetDataLen();
	}
	/// <summary>
	/// Reads nothing from the buffer and consumes no bytes. The returned request carries no data
	/// beyond its type.
	/// </summary>
	public static CMessage DecodeCS_GUILD_TECH_REQ(ref CNetData poNetData)
	{
		CS_GUILD_TECH_REQ tmpMsg = new CS_GUILD_TECH_REQ();
		
		return tmpMsg;
	}
	/// <summary>
	/// The tech ack payload is a single SGuildTechAck struct held in m_Ack.
	/// </summary>
	public static int EncodeSC_GUILD_TECH_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_GUILD_TECH_ACK cmsg = (SC_GUILD_TECH_ACK)msg;
		HeaderProto.EncodeSGuildTechAck(cmsg.m_Ack, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_GUILD_TECH_ACK(ref CNetData poNetData)
	{
		SC_GUILD_TECH_ACK tmpMsg = new SC_GUILD_TECH_ACK();
		tmpMsg.m_Ack = (HeaderProto.SGuildTechAck)HeaderProto.DecodeSGuildTechAck(ref poNetData);
		
		return tmpMsg;
	}
	/// <summary>
	/// The upgrade request sends its parameters as one SGuildTechUpReq struct. The matching decoder
	/// below reads the same struct back into m_Req.
	/// </summary>
	public static int EncodeCS_GUILD_TECH_UP_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_GUILD_TECH_UP_REQ cmsg = (CS_GUILD_TECH_UP_REQ)msg;
		HeaderProto.EncodeSGuildTechUpReq(cmsg.m_Req, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeCS_GUILD_TECH_UP_REQ(ref CNetData poNetData)
	{
		CS_GUILD_TECH_UP_REQ tmpMsg = new CS_GUILD_TECH_UP_REQ();
		tmpMsg.m_Req = (HeaderProto.SGuildTechUpReq)HeaderProto.DecodeSGuildTechUpReq(ref poNetData);
		
		return tmpMsg;
	}
	public static int EncodeSC_GUILD_TECH_UP_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_GUILD_TECH_UP_ACK cmsg = (SC_GUILD_TECH_UP_ACK)msg;
		HeaderProto.EncodeSGuildTechUpAck(cmsg.m_Ack, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_GUILD_TECH_UP_ACK(ref CNetData poNetData)
	{
		SC_GUILD_TECH_UP_ACK tmpMsg = new SC_GUILD_TECH_UP_ACK();
		tmpMsg.m_Ack = (HeaderProto.SGuildTechUpAck)HeaderProto.DecodeSGuildTechUpAck(ref poNetData);
		
		return tmpMsg;
	}
	/// <summary>
	/// Like the tech list request, the skill list request writes no payload and returns the buffer
	/// length right after the cast.
	/// </summary>
	public static int EncodeCS_GUILD_SKILL_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_GUILD_SKILL_REQ cmsg = (CS_GUILD_SKILL_REQ)msg;
		
		
		return poNetData.GetDataLen();
	}
	/// <summary>
	/// Consumes no bytes, mirroring the empty encoder above. The two must stay in step if a field
	/// is ever added.
	/// </summary>
	public static CMessage DecodeCS_GUILD_SKILL_REQ(ref CNetData poNetData)
	{
		CS_GUILD_SKILL_REQ tmpMsg = new CS_GUILD_SKILL_REQ();
		
		return tmpMsg;
	}
	public static int EncodeSC_GUILD_SKILL_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_GUILD_SKILL_ACK cmsg = (SC_GUILD_SKILL_ACK)msg;
		HeaderProto.EncodeSGuildSkillAck(cmsg.m_Ack, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_GUILD_SKILL_ACK(ref CNetData poNetData)
	{
		SC_GUILD_SKILL_ACK tmpMsg = new SC_GUILD_SKILL_ACK();
		tmpMsg.m_Ack = (HeaderProto.SGuildSkillAck)HeaderProto.DecodeSGuildSkillAck(ref poNetData);
		
		return tmpMsg;
	}
	/// <summary>
	/// Skill upgrade requests and acks follow the struct-wrapper pattern, with SGuildSkillUpReq in
	/// m_Req and SGuildSkillUpAck in m_Ack.
	/// </summary>
	public static int EncodeCS_GUILD_SKILL_UP_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_GUILD_SKILL_UP_REQ cmsg = (CS_GUILD_SKILL_UP_REQ)msg;
		HeaderProto.EncodeSGuildSkillUpReq(cmsg.m_Req, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeCS_GUILD_SKILL_UP_REQ(ref CNetData poNetData)
	{
		CS_GUILD_SKILL_UP_REQ tmpMsg = new CS_GUILD_SKILL_UP_REQ();
		tmpMsg.m_Req = (HeaderProto.SGuildSkillUpReq)HeaderProto.DecodeSGuildSkillUpReq(ref poNetData);
		
		return tmpMsg;
	}
	public static int EncodeSC_GUILD_SKILL_UP_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_GUILD_SKILL_UP_ACK cmsg = (SC_GUILD_SKILL_UP_ACK)msg;
		HeaderProto.EncodeSGuildSkillUpAck(cmsg.m_Ack, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_GUILD_SKILL_UP_ACK(ref CNetData poNetData)
	{
		SC_GUILD_SKILL_UP_ACK tmpMsg = new SC_GUILD_SKILL_UP_ACK();
		tmpMsg.m_Ack = (HeaderProto.SGuildSkillUpAck)HeaderProto.DecodeSGuildSkillUpAck(ref poNetData);
		
		return tmpMsg;
	}
	/// <summary>
	/// This notification stores its struct in m_SkillInfo rather than m_Ntf, and its HeaderProto
	/// codec is named SGuildSkillNotify. Both names must be used as they stand.
	/// </summary>
	public static int EncodeSC_GUILD_SKILL_NTF(CMessage msg, ref CNetData poNetData)
	{
		SC_GUILD_SKILL_NTF cmsg = (SC_GUILD_SKILL_NTF)msg;
		HeaderProto.EncodeSGuildSkillNotify(cmsg.m_SkillInfo, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_GUILD_SKILL_NTF(ref CNetData poNetData)
	{
		SC_GUILD_SKILL_NTF tmpMsg = new SC_GUILD_SKILL_NTF();
		tmpMsg.m_SkillInfo = (HeaderProto.SGuildSkillNotify)HeaderProto.DecodeSGuildSkillNotify(ref poNetData);
		
		return tmpMsg;
	}
	/// <summary>
	/// Role info requests and acks wrap SRoleInfoReq and SRoleInfoAck. The message names shorten
	/// "info" to "INF", but the struct codecs use the full word.
	/// </summary>
	public static int EncodeCS_ROLE_INF_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_ROLE_INF_REQ cmsg = (CS_ROLE_INF_REQ)msg;
		HeaderProto.EncodeSRoleInfoReq(cmsg.m_Req, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeCS_ROLE_INF_REQ(ref CNetData poNetData)
	{
		CS_ROLE_INF_REQ tmpMsg = new CS_ROLE_INF_REQ();
		tmpMsg.m_Req = (HeaderProto.SRoleInfoReq)HeaderProto.DecodeSRoleInfoReq(ref poNetData);
		
		return tmpMsg;
	}
	public static int EncodeSC_ROLE_INF_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_ROLE_INF_ACK cmsg = (SC_ROLE_INF_ACK)msg;
		HeaderProto.EncodeSRoleInfoAck(cmsg.m_Ack, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_ROLE_INF_ACK(ref CNetData poNetData)
	{
		SC_ROLE_INF_ACK tmpMsg = new SC_ROLE_INF_ACK();
		tmpMsg.m_Ack = (HeaderProto.SRoleInfoAck)HeaderProto.DecodeSRoleInfoAck(ref poNetData);
		
		return tmpMsg;
	}
	/// <summary>
	/// The plural message carries an SGuildParties struct, while SC_GUILD_PARTY_NTF below carries a
	/// single SGuildParty. Swapping the two codecs would misread the payload.
	/// </summary>
	public static int EncodeSC_GUILD_PARTIES_NTF(CMessage msg, ref CNetData poNetData)
	{
		SC_GUILD_PARTIES_NTF cmsg = (SC_GUILD_PARTIES_NTF)msg;
		HeaderProto.EncodeSGuildParties(cmsg.m_Ntf, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_GUILD_PARTIES_NTF(ref CNetData poNetData)
	{
		SC_GUILD_PARTIES_NTF tmpMsg = new SC_GUILD_PARTIES_NTF();
		tmpMsg.m_Ntf = (HeaderProto.SGuildParties)HeaderProto.DecodeSGuildParties(ref poNetData);
		
		return tmpMsg;
	}
	public static int EncodeSC_GUILD_PARTY_NTF(CMessage msg, ref CNetData poNetData)
	{
		SC_GUILD_PARTY_NTF cmsg = (SC_GUILD_PARTY_NTF)msg;
		HeaderProto.EncodeSGuildParty(cmsg.m_Ntf, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_GUILD_PARTY_NTF(ref CNetData poNetData)
	{
		SC_GUILD_PARTY_NTF tmpMsg = new SC_GUILD_PARTY_NTF();
		tmpMsg.m_Ntf = (HeaderProto.SGuildParty)HeaderProto.DecodeSGuildParty(ref poNetData);
		
		return tmpMsg;
	}
	/// <summary>
	/// Party open, enter and add-sauce requests each wrap their own request struct in m_Req. Each
	/// ack wraps its own ack struct in m_Ack, with a separate HeaderProto codec per struct.
	/// </summary>
	public static int EncodeCS_GUILD_PARTY_OPEN_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_GUILD_PARTY_OPEN_REQ cmsg = (CS_GUILD_PARTY_OPEN_REQ)msg;
		HeaderProto.EncodeSGuildPartyOpenReq(cmsg.m_Req, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeCS_GUILD_PARTY_OPEN_REQ(ref CNetData poNetData)
	{
		CS_GUILD_PARTY_OPEN_REQ tmpMsg = new CS_GUILD_PARTY_OPEN_REQ();
		tmpMsg.m_Req = (HeaderProto.SGuildPartyOpenReq)HeaderProto.DecodeSGuildPartyOpenReq(ref poNetData);
		
		return tmpMsg;
	}
	public static int EncodeSC_GUILD_PARTY_OPEN_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_GUILD_PARTY_OPEN_ACK cmsg = (SC_GUILD_PARTY_OPEN_ACK)msg;
		HeaderProto.EncodeSGuildPartyOpenAck(cmsg.m_Ack, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_GUILD_PARTY_OPEN_ACK(ref CNetData poNetData)
	{
		SC_GUILD_PARTY_OPEN_ACK tmpMsg = new SC_GUILD_PARTY_OPEN_ACK();
		tmpMsg.m_Ack = (HeaderProto.SGuildPartyOpenAck)HeaderProto.DecodeSGuildPartyOpenAck(ref poNetData);
		
		return tmpMsg;
	}
	public static int EncodeCS_GUILD_PARTY_ENTER_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_GUILD_PARTY_ENTER_REQ cmsg = (CS_GUILD_PARTY_ENTER_REQ)msg;
		HeaderProto.EncodeSGuildPartyEnterReq(cmsg.m_Req, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeCS_GUILD_PARTY_ENTER_REQ(ref CNetData poNetData)
	{
		CS_GUILD_PARTY_ENTER_REQ tmpMsg = new CS_GUILD_PARTY_ENTER_REQ();
		tmpMsg.m_Req = (HeaderProto.SGuildPartyEnterReq)HeaderProto.DecodeSGuildPartyEnterReq(ref poNetData);
		
		return tmpMsg;
	}
	public static int EncodeSC_GUILD_PARTY_ENTER_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_GUILD_PARTY_ENTER_ACK cmsg = (SC_GUILD_PARTY_ENTER_ACK)msg;
		HeaderProto.EncodeSGuildPartyEnterAck(cmsg.m_Ack, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_GUILD_PARTY_ENTER_ACK(ref CNetData poNetData)
	{
		SC_GUILD_PARTY_ENTER_ACK tmpMsg = new SC_GUILD_PARTY_ENTER_ACK();
		tmpMsg.m_Ack = (HeaderProto.SGuildPartyEnterAck)HeaderProto.DecodeSGuildPartyEnterAck(ref poNetData);
		
		return tmpMsg;
	}
	public static int EncodeCS_GUILD_PARTY_ADDSAUCE_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_GUILD_PARTY_ADDSAUCE_REQ cmsg = (CS_GUILD_PARTY_ADDSAUCE_REQ)msg;
		HeaderProto.EncodeSGuildPartyAddSauceReq(cmsg.m_Req, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeCS_GUILD_PARTY_ADDSAUCE_REQ(ref CNetData poNetData)
	{
		CS_GUILD_PARTY_ADDSAUCE_REQ tmpMsg = new CS_GUILD_PARTY_ADDSAUCE_REQ();
		tmpMsg.m_Req = (HeaderProto.SGuildPartyAddSauceReq)HeaderProto.DecodeSGuildPartyAddSauceReq(ref poNetData);
		
		return tmpMsg;
	}
	public static int EncodeSC_GUILD_PARTY_ADDSAUCE_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_GUILD_PARTY_ADDSAUCE_ACK cmsg = (SC_GUILD_PARTY_ADDSAUCE_ACK)msg;
		HeaderProto.EncodeSGuildPartyAddSauceAck(cmsg.m_Ack, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_GUILD_PARTY_ADDSAUCE_ACK(ref CNetData poNetData)
	{
		SC_GUILD_PARTY_ADDSAUCE_ACK tmpMsg = new SC_GUILD_PARTY_ADDSAUCE_ACK();
		tmpMsg.m_Ack = (HeaderProto.SGuildPartyAddSauceAck)HeaderProto.DecodeSGuildPartyAddSauceAck(ref poNetData);
		
		return tmpMsg;
	}
	/// <summary>
	/// The boss gift request and ack follow the same struct-wrapper pattern, using
	/// SGuildBossGetGiftReq and SGuildBossGetGiftAck.
	/// </summary>
	public static int EncodeCS_GUILD_BOSS_GET_GIFT_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_GUILD_BOSS_GET_GIFT_REQ cmsg = (CS_GUILD_BOSS_GET_GIFT_REQ)msg;
		HeaderProto.EncodeSGuildBossGetGiftReq(cmsg.m_Req, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeCS_GUILD_BOSS_GET_GIFT_REQ(ref CNetData poNetData)
	{
		CS_GUILD_BOSS_GET_GIFT_REQ tmpMsg = new CS_GUILD_BOSS_GET_GIFT_REQ();
		tmpMsg.m_Req = (HeaderProto.SGuildBossGetGiftReq)HeaderProto.DecodeSGuildBossGetGiftReq(ref poNetData);
		
		return tmpMsg;
	}
	public static int EncodeSC_GUILD_BOSS_GET_GIFT_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_GUILD_BOSS_GET_GIFT_ACK cmsg = (SC_GUILD_BOSS_GET_GIFT_ACK)msg;
		HeaderProto.EncodeSGuildBossGetGiftAck(cmsg.m_Ack, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_GUILD_BOSS_GET_GIFT_ACK(ref CNetData poNetData)
	{
		SC_GUILD_BOSS_GET_GIFT_ACK tmpMsg = new SC_GUILD_BOSS_GET_GIFT_ACK();
		tmpMsg.m_Ack = (HeaderProto.SGuildBossGetGiftAck)HeaderProto.DecodeSGuildBossGetGiftAck(ref poNetData);
		
		return tmpMsg;
	}
	/// <summary>
	/// As with parties, the plural boss notification uses SGuildBosses and the singular one below
	/// uses SGuildBoss. Each decoder must call the codec matching its message.
	/// </summary>
	public static int EncodeSC_GUILD_BOSSES_NTF(CMessage msg, ref CNetData poNetData)
	{
		SC_GUILD_BOSSES_NTF cmsg = (SC_GUILD_BOSSES_NTF)msg;
		HeaderProto.EncodeSGuildBosses(cmsg.m_Ntf, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_GUILD_BOSSES_NTF(ref CNetData poNetData)
	{
		SC_GUILD_BOSSES_NTF tmpMsg = new SC_GUILD_BOSSES_NTF();
		tmpMsg.m_Ntf = (HeaderProto.SGuildBosses)HeaderProto.DecodeSGuildBosses(ref poNetData);
		
		return tmpMsg;
	}
	public static int EncodeSC_GUILD_BOSS_NTF(CMessage msg, ref CNetData poNetData)
	{
		SC_GUILD_BOSS_NTF cmsg = (SC_GUILD_BOSS_NTF)msg;
		HeaderProto.EncodeSGuildBoss(cmsg.m_Ntf, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_GUILD_BOSS_NTF(ref CNetData poNetData)
	{
		SC_GUILD_BOSS_NTF tmpMsg = new SC_GUILD_BOSS_NTF();
		tmpMsg.m_Ntf = (HeaderProto.SGuildBoss)HeaderProto.DecodeSGuildBoss(ref poNetData);
		
		return tmpMsg;
	}
	/// <summary>
	/// Boss open, enter and result messages each pair a request struct in m_Req with an ack struct
	/// in m_Ack. All of them use the same encode-then-GetDataLen flow.
	/// </summary>
	public static int EncodeCS_GUILD_BOSS_OPEN_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_GUILD_BOSS_OPEN_REQ cmsg = (CS_GUILD_BOSS_OPEN_REQ)msg;
		HeaderProto.EncodeSGuildBossOpenReq(cmsg.m_Req, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeCS_GUILD_BOSS_OPEN_REQ(ref CNetData poNetData)
	{
		CS_GUILD_BOSS_OPEN_REQ tmpMsg = new CS_GUILD_BOSS_OPEN_REQ();
		tmpMsg.m_Req = (HeaderProto.SGuildBossOpenReq)HeaderProto.DecodeSGuildBossOpenReq(ref poNetData);
		
		return tmpMsg;
	}
	public static int EncodeSC_GUILD_BOSS_OPEN_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_GUILD_BOSS_OPEN_ACK cmsg = (SC_GUILD_BOSS_OPEN_ACK)msg;
		HeaderProto.EncodeSGuildBossOpenAck(cmsg.m_Ack, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_GUILD_BOSS_OPEN_ACK(ref CNetData poNetData)
	{
		SC_GUILD_BOSS_OPEN_ACK tmpMsg = new SC_GUILD_BOSS_OPEN_ACK();
		tmpMsg.m_Ack = (HeaderProto.SGuildBossOpenAck)HeaderProto.DecodeSGuildBossOpenAck(ref poNetData);
		
		return tmpMsg;
	}
	public static int EncodeCS_GUILD_BOSS_ENTER_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_GUILD_BOSS_ENTER_REQ cmsg = (CS_GUILD_BOSS_ENTER_REQ)msg;
		HeaderProto.EncodeSGuildBossEnterReq(cmsg.m_Req, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeCS_GUILD_BOSS_ENTER_REQ(ref CNetData poNetData)
	{
		CS_GUILD_BOSS_ENTER_REQ tmpMsg = new CS_GUILD_BOSS_ENTER_REQ();
		tmpMsg.m_Req = (HeaderProto.SGuildBossEnterReq)HeaderProto.DecodeSGuildBossEnterReq(ref poNetData);
		
		return tmpMsg;
	}
	public static int EncodeSC_GUILD_BOSS_ENTER_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_GUILD_BOSS_ENTER_ACK cmsg = (SC_GUILD_BOSS_ENTER_ACK)msg;
		HeaderProto.EncodeSGuildBossEnterAck(cmsg.m_Ack, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_GUILD_BOSS_ENTER_ACK(ref CNetData poNetData)
	{
		SC_GUILD_BOSS_ENTER_ACK tmpMsg = new SC_GUILD_BOSS_ENTER_ACK();
		tmpMsg.m_Ack = (HeaderProto.SGuildBossEnterAck)HeaderProto.DecodeSGuildBossEnterAck(ref poNetData);
		
		return tmpMsg;
	}
	public static int EncodeCS_GUILD_BOSS_RESULT_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_GUILD_BOSS_RESULT_REQ cmsg = (CS_GUILD_BOSS_RESULT_REQ)msg;
		HeaderProto.EncodeSGuildBossResultReq(cmsg.m_Req, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeCS_GUILD_BOSS_RESULT_REQ(ref CNetData poNetData)
	{
		CS_GUILD_BOSS_RESULT_REQ tmpMsg = new CS_GUILD_BOSS_RESULT_REQ();
		tmpMsg.m_Req = (HeaderProto.SGuildBossResultReq)HeaderProto.DecodeSGuildBossResultReq(ref poNetData);
		
		return tmpMsg;
	}
	public static int EncodeSC_GUILD_BOSS_RESULT_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_GUILD_BOSS_RESULT_ACK cmsg = (SC_GUILD_BOSS_RESULT_ACK)msg;
		HeaderProto.EncodeSGuildBossResultAck(cmsg.m_Ack, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_GUILD_BOSS_RESULT_ACK(ref CNetData poNetData)
	{
		SC_GUILD_BOSS_RESULT_ACK tmpMsg = new SC_GUILD_BOSS_RESULT_ACK();
		tmpMsg.m_Ack = (HeaderProto.SGuildBossResultAck)HeaderProto.DecodeSGuildBossResultAck(ref poNetData);
		
		return tmpMsg;
	}
	/// <summary>
	/// This is the first encoder here that writes a raw field. Add picks its overload from
	/// m_BuyTimes's declared type, so changing that type changes the bytes written and the
	/// decoder's Del overload along with it. A -1 from Add becomes the method's result.
	/// </summary>
	public static int EncodeCS_CHAOS_BUY_TIMES_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_CHAOS_BUY_TIMES_REQ cmsg = (CS_CHAOS_BUY_TIMES_REQ)msg;
		
		// A failed Add returns -1 at once, and GetDataLen is not consulted.
		if (poNetData.Add(cmsg.m_BuyTimes) == -1) {return -1;}
		
		return poNetData.GetDataLen();
	}
	/// <summary>
	/// Del writes directly into the new message's field through ref, so no local copy is needed.
	/// </summary>
	public static CMessage DecodeCS_CHAOS_BUY_TIMES_REQ(ref CNetData poNetData)
	{
		CS_CHAOS_BUY_TIMES_REQ tmpMsg = new CS_CHAOS_BUY_TIMES_REQ();
		
		// On a failed read the whole message is discarded and null is returned, rather than
		// handing back a request whose field was never set.
		if (poNetData.Del(ref tmpMsg.m_BuyTimes) == -1) {return null;}
		
		return tmpMsg;
	}
	/// <summary>
	/// Writes three fields in the order m_Result, m_Times, m_Buys. The decoder reads in exactly
	/// that order. If two of these fields share a type and their order differed between the sides,
	/// a reply with 3 times and 1 buy would decode as 1 time and 3 buys.
	/// </summary>
	public static int EncodeSC_CHAOS_BUY_TIMES_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_CHAOS_BUY_TIMES_ACK cmsg = (SC_CHAOS_BUY_TIMES_ACK)msg;
		
		if (poNetData.Add(cmsg.m_Result) == -1) {return -1;}
		// If this Add fails, m_Result has already been appended. This method only returns -1 and
		// does not remove what was written before.
		if (poNetData.Add(cmsg.m_Times) == -1) {return -1;}
		if (poNetData.Add(cmsg.m_Buys) == -1) {return -1;}
		
		return poNetData.GetDataLen();
	}
	/// <summary>
	/// Reads the three fields in the encoder's order and stops at the first failed Del. A payload
	/// cut short after m_Times therefore yields null, not a message with m_Buys left at its
	/// default.
	/// </summary>
	public static CMessage DecodeSC_CHAOS_BUY_TIMES_ACK(ref CNetData poNetData)
	{
		SC_CHAOS_BUY_TIMES_ACK tmpMsg = new SC_CHAOS_BUY_TIMES_ACK();
		
		if (poNetData.Del(ref tmpMsg.m_Result) == -1) {return null;}
		if (poNetData.Del(ref tmpMsg.m_Times) == -1) {return null;}
		if (poNetData.Del(ref tmpMsg.m_Buys) == -1) {return null;}
		
		return tmpMsg;
	}
	/// <summary>
	/// The chaos info request has no payload. The encoder only casts and then reports the buffer
	/// length.
	/// </summary>
	public static int EncodeCS_CHAOS_INFO_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_CHAOS_INFO_REQ cmsg = (CS_CHAOS_INFO_REQ)msg;
		
		
		return poNetData.GetDataLen();
	}
	/// <summary>
	/// Consumes no bytes, matching the empty encoder.
	/// </summary>
	public static CMessage DecodeCS_CHAOS_INFO_REQ(ref CNetData poNetData)
	{
		CS_CHAOS_INFO_REQ tmpMsg = new CS_CHAOS_INFO_REQ();
		
		return tmpMsg;
	}
	/// <summary>
	/// The full chaos state travels as one SChaosAllData struct in m_Info. Its layout is defined by
	/// the HeaderProto codec, not here.
	/// </summary>
	public static int EncodeSC_CHAOS_INFO_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_CHAOS_INFO_ACK cmsg = (SC_CHAOS_INFO_ACK)msg;
		HeaderProto.EncodeSChaosAllData(cmsg.m_Info, ref poNetData);
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_CHAOS_INFO_ACK(ref CNetData poNetData)
	{
		SC_CHAOS_INFO_ACK tmpMsg = new SC_CHAOS_INFO_ACK();
		tmpMsg.m_Info = (HeaderProto.SChaosAllData)HeaderProto.DecodeSChaosAllData(ref poNetData);
		
		return tmpMsg;
	}
	/// <summary>
	/// A single field, m_Type, is the whole apply request. Its width on the wire follows from the
	/// Add overload chosen for its declared type.
	/// </summary>
	public static int EncodeCS_CHAOS_APPLY_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_CHAOS_APPLY_REQ cmsg = (CS_CHAOS_APPLY_REQ)msg;
		
		if (poNetData.Add(cmsg.m_Type) == -1) {return -1;}
		
		return poNetData.GetDataLen();
	}
	/// <summary>
	/// One Del fills m_Type. A failed read yields null.
	/// </summary>
	public static CMessage DecodeCS_CHAOS_APPLY_REQ(ref CNetData poNetData)
	{
		CS_CHAOS_APPLY_REQ tmpMsg = new CS_CHAOS_APPLY_REQ();
		
		if (poNetData.Del(ref tmpMsg.m_Type) == -1) {return null;}
		
		return tmpMsg;
	}
	/// <summary>
	/// The apply ack carries only m_Result. Encode returns -1 and decode returns null when that
	/// single field cannot be written or read.
	/// </summary>
	public static int EncodeSC_CHAOS_APPLY_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_CHAOS_APPLY_ACK cmsg = (SC_CHAOS_APPLY_ACK)msg;
		
		if (poNetData.Add(cmsg.m_Result) == -1) {return -1;}
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_CHAOS_APPLY_ACK(ref CNetData poNetData)
	{
		SC_CHAOS_APPLY_ACK tmpMsg = new SC_CHAOS_APPLY_ACK();
		
		if (poNetData.Del(ref tmpMsg.m_Result) == -1) {return null;}
		
		return tmpMsg;
	}
	/// <summary>
	/// The cancel request identifies its target by m_UniqueID alone. The "CANCLE" spelling in the
	/// type names is used as it stands by both methods.
	/// </summary>
	public static int EncodeCS_CHAOS_CANCLE_APPLY_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_CHAOS_CANCLE_APPLY_REQ cmsg = (CS_CHAOS_CANCLE_APPLY_REQ)msg;
		
		if (poNetData.Add(cmsg.m_UniqueID) == -1) {return -1;}
		
		return poNetData.GetDataLen();
	}
	/// <summary>
	/// Reads m_UniqueID back, returning null if the buffer cannot supply it.
	/// </summary>
	public static CMessage DecodeCS_CHAOS_CANCLE_APPLY_REQ(ref CNetData poNetData)
	{
		CS_CHAOS_CANCLE_APPLY_REQ tmpMsg = new CS_CHAOS_CANCLE_APPLY_REQ();
		
		if (poNetData.Del(ref tmpMsg.m_UniqueID) == -1) {return null;}
		
		return tmpMsg;
	}
	/// <summary>
	/// The cancel ack mirrors the apply ack, with a single m_Result field and the same -1 and null
	/// failure paths.
	/// </summary>
	public static int EncodeSC_CHAOS_CANCLE_APPLY_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_CHAOS_CANCLE_APPLY_ACK cmsg = (SC_CHAOS_CANCLE_APPLY_ACK)msg;
		
		if (poNetData.Add(cmsg.m_Result) == -1) {return -1;}
		
		return poNetData.GetDataLen();
	}
	public static CMessage DecodeSC_CHAOS_CANCLE_APPLY_ACK(ref CNetData poNetData)
	{
		SC_CHAOS_CANCLE_APPLY_ACK tmpMsg = new SC_CHAOS_CANCLE_APPLY_ACK();
		
		if (poNetData.Del(ref tmpMsg.m_Result) == -1) {return null;}
		
		return tmpMsg;
	}
	/// <summary>
	/// The relive request sends only m_RoleID. The ack below echoes a role ID back as its second
	/// field.
	/// </summary>
	public static int EncodeCS_CHAOS_RELIVE_REQ(CMessage msg, ref CNetData poNetData)
	{
		CS_CHAOS_RELIVE_REQ cmsg = (CS_CHAOS_RELIVE_REQ)msg;
		
		if (poNetData.Add(cmsg.m_RoleID) == -1) {return -1;}
		
		return poNetData.GetDataLen();
	}
	/// <summary>
	/// One Del fills m_RoleID. A failed read gives null.
	/// </summary>
	public static CMessage DecodeCS_CHAOS_RELIVE_REQ(ref CNetData poNetData)
	{
		CS_CHAOS_RELIVE_REQ tmpMsg = new CS_CHAOS_RELIVE_REQ();
		
		if (poNetData.Del(ref tmpMsg.m_RoleID) == -1) {return null;}
		
		return tmpMsg;
	}
	/// <summary>
	/// Four fields go out in the fixed order m_Result, m_RoleID, m_Time, m_Place. Any change to
	/// this order must be made in the decoder below as well, or every field after the change point
	/// is read into the wrong member.
	/// </summary>
	public static int EncodeSC_CHAOS_RELIVE_ACK(CMessage msg, ref CNetData poNetData)
	{
		SC_CHAOS_RELIVE_ACK cmsg = (SC_CHAOS_RELIVE_ACK)msg;
		
		if (poNetData.Add(cmsg.m_Result) == -1) {return -1;}
		if (poNetData.Add(cmsg.m_RoleID) == -1) {return -1;}
		if (poNetData.Add(cmsg.m_Time) == -1) {return -1;}
		// m_Place is written last. A failure here still leaves the first three fields in the
		// buffer, and -1 is returned.
		if (poNetData.Add(cmsg.m_Place) == -1) {return -1;}
		
		return poNetData.GetDataLen();
	}
	/// <summary>
	/// Reads the four fields in the encoder's order. Callers receive null on any short or failed
	/// read, so a null result means no usable relive ack rather than a partial one.
	/// </summary>
	public static CMessage DecodeSC_CHAOS_RELIVE_ACK(ref CNetData poNetData)
	{
		SC_CHAOS_RELIVE_ACK tmpMsg = new SC_CHAOS_RELIVE_ACK();
		
		if (poNetData.Del(ref tmpMsg.m_Result) == -1) {return null;}
		if (poNetData.Del(ref tmpMsg.m_RoleID) == -1) {return null;}
		if (poNetData.Del(ref tmpMsg.m_Time) == -1) {return null;}
		// The last Del. Only when all four reads succeed is the filled message returned.
		if (poNetData.Del(ref tmpMsg.m_Place) == -1) {return null;}
		
		return tmpMsg;
	}
}
