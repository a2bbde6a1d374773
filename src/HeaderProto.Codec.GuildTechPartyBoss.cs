public partial class HeaderProto
{
	/// <summary>
	/// Writes an SGuildTechAck into poNetData as result, guild activity, count, then that many
	/// SGuildTech records, in that order. It returns -1 when a scalar write reports -1 or when the
	/// count is out of range. Otherwise it returns the data length that GetDataLen reports once
	/// every field has been added.
	/// </summary>
	public static int EncodeSGuildTechAck(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SGuildTechAck obj = (HeaderProto.SGuildTechAck)msg;
		if (poNetData.Add(obj.m_Result) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_GuildActivity) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_Count) == -1)
		{
			return -1;
		}
		// The count is limited to 0..100, the capacity the loop below walks. A count of 101 or -1
		// makes the method return -1, and no tech entries are written.
		if (obj.m_Count > 100 || obj.m_Count < 0)
		{
			return -1;
		}
		// The loop runs at most 100 times and breaks as soon as i reaches m_Count. With m_Count =
		// 3, entries 0, 1 and 2 are written and the loop stops at i = 3, so slots past the count
		// never reach the buffer.
		for (int i = 0; i < 100; i++)
		{
			if (i >= obj.m_Count)
			{
				break;
			}
			EncodeSGuildTech(obj.m_GuildTech[i], ref poNetData);
		}
		// This length is what GetDataLen reports for the whole buffer after the writes, not a
		// count of the bytes this call added.
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads fields back in exactly the order EncodeSGuildTechAck writes them, and the wire layout
	/// depends on that order. The first Del that reports -1 makes the method return null, and the
	/// partly filled message is discarded.
	/// </summary>
	public static CMessage DecodeSGuildTechAck(ref CNetData poNetData)
	{
		HeaderProto.SGuildTechAck sGuildTechAck = new HeaderProto.SGuildTechAck();
		if (poNetData.Del(ref sGuildTechAck.m_Result) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildTechAck.m_GuildActivity) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildTechAck.m_Count) == -1)
		{
			return null;
		}
		// This applies the same 0..100 bound as the encoder, so a corrupt count is rejected before
		// any array slot is indexed.
		if (sGuildTechAck.m_Count > 100 || sGuildTechAck.m_Count < 0)
		{
			return null;
		}
		// Only the first m_Count slots are filled from the stream. Later slots keep whatever the
		// message constructor left there.
		for (int i = 0; i < 100; i++)
		{
			if (i >= sGuildTechAck.m_Count)
			{
				break;
			}
			// The nested decoder returns a CMessage. It is cast through object to SGuildTech and
			// stored at index i, and it advances poNetData past that record.
			sGuildTechAck.m_GuildTech[i] = (HeaderProto.SGuildTech)(object)HeaderProto.DecodeSGuildTech(ref poNetData);
		}
		return sGuildTechAck;
	}

	/// <summary>
	/// The request carries a single tech id.
	/// </summary>
	public static int EncodeSGuildTechUpReq(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SGuildTechUpReq obj = (HeaderProto.SGuildTechUpReq)msg;
		if (poNetData.Add(obj.m_TechID) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSGuildTechUpReq(ref CNetData poNetData)
	{
		HeaderProto.SGuildTechUpReq sGuildTechUpReq = new HeaderProto.SGuildTechUpReq();
		if (poNetData.Del(ref sGuildTechUpReq.m_TechID) == -1)
		{
			return null;
		}
		return sGuildTechUpReq;
	}

	/// <summary>
	/// The layout is result, then a nested SGuildTech, then guild activity. The decoder mirrors
	/// this order, so moving m_GuildActivity would shift every later byte.
	/// </summary>
	public static int EncodeSGuildTechUpAck(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SGuildTechUpAck obj = (HeaderProto.SGuildTechUpAck)msg;
		if (poNetData.Add(obj.m_Result) == -1)
		{
			return -1;
		}
		// The tech record is written between the two scalars. Its return value is not checked
		// here, so only the scalar writes can make this method return -1.
		EncodeSGuildTech(obj.m_TechInfo, ref poNetData);
		if (poNetData.Add(obj.m_GuildActivity) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the result, the embedded tech record and the activity in the encoder's order. It
	/// returns null if either scalar read reports -1.
	/// </summary>
	public static CMessage DecodeSGuildTechUpAck(ref CNetData poNetData)
	{
		HeaderProto.SGuildTechUpAck sGuildTechUpAck = new HeaderProto.SGuildTechUpAck();
		if (poNetData.Del(ref sGuildTechUpAck.m_Result) == -1)
		{
			return null;
		}
		// The activity field can only be read after this call has consumed the whole SGuildTech
		// record from the stream.
		sGuildTechUpAck.m_TechInfo = (HeaderProto.SGuildTech)(object)HeaderProto.DecodeSGuildTech(ref poNetData);
		if (poNetData.Del(ref sGuildTechUpAck.m_GuildActivity) == -1)
		{
			return null;
		}
		return sGuildTechUpAck;
	}

	/// <summary>
	/// Writes the four scalar fields of one guild skill. It serves both as a standalone codec and
	/// as the per-entry writer for the skill lists below.
	/// </summary>
	public static int EncodeSGuildSkill(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SGuildSkill obj = (HeaderProto.SGuildSkill)msg;
		if (poNetData.Add(obj.m_SkillID) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_Level) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_LevelMax) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_UpCount) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the four skill fields in encode order. A failed read on any one of them yields null
	/// rather than a partly read skill.
	/// </summary>
	public static CMessage DecodeSGuildSkill(ref CNetData poNetData)
	{
		HeaderProto.SGuildSkill sGuildSkill = new HeaderProto.SGuildSkill();
		if (poNetData.Del(ref sGuildSkill.m_SkillID) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildSkill.m_Level) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildSkill.m_LevelMax) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildSkill.m_UpCount) == -1)
		{
			return null;
		}
		return sGuildSkill;
	}

	/// <summary>
	/// The layout is result, the player's contribution, then a counted list of up to 100
	/// SGuildSkill records. It follows the same count-then-entries pattern as the tech list.
	/// </summary>
	public static int EncodeSGuildSkillAck(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SGuildSkillAck obj = (HeaderProto.SGuildSkillAck)msg;
		if (poNetData.Add(obj.m_Result) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_MyContribution) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_Count) == -1)
		{
			return -1;
		}
		// Counts outside 0..100 are refused. This matches the loop bound and the bound the decoder
		// enforces.
		if (obj.m_Count > 100 || obj.m_Count < 0)
		{
			return -1;
		}
		for (int i = 0; i < 100; i++)
		{
			if (i >= obj.m_Count)
			{
				break;
			}
			EncodeSGuildSkill(obj.m_GuildSkill[i], ref poNetData);
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Mirrors EncodeSGuildSkillAck field for field. A bad count or a failed scalar read returns
	/// null.
	/// </summary>
	public static CMessage DecodeSGuildSkillAck(ref CNetData poNetData)
	{
		HeaderProto.SGuildSkillAck sGuildSkillAck = new HeaderProto.SGuildSkillAck();
		if (poNetData.Del(ref sGuildSkillAck.m_Result) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildSkillAck.m_MyContribution) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildSkillAck.m_Count) == -1)
		{
			return null;
		}
		if (sGuildSkillAck.m_Count > 100 || sGuildSkillAck.m_Count < 0)
		{
			return null;
		}
		for (int i = 0; i < 100; i++)
		{
			if (i >= sGuildSkillAck.m_Count)
			{
				break;
			}
			sGuildSkillAck.m_GuildSkill[i] = (HeaderProto.SGuildSkill)(object)HeaderProto.DecodeSGuildSkill(ref poNetData);
		}
		return sGuildSkillAck;
	}

	/// <summary>
	/// The request holds just the skill id to upgrade.
	/// </summary>
	public static int EncodeSGuildSkillUpReq(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SGuildSkillUpReq obj = (HeaderProto.SGuildSkillUpReq)msg;
		if (poNetData.Add(obj.m_SkillID) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSGuildSkillUpReq(ref CNetData poNetData)
	{
		HeaderProto.SGuildSkillUpReq sGuildSkillUpReq = new HeaderProto.SGuildSkillUpReq();
		if (poNetData.Del(ref sGuildSkillUpReq.m_SkillID) == -1)
		{
			return null;
		}
		return sGuildSkillUpReq;
	}

	/// <summary>
	/// Result followed by one embedded skill record, which echoes the skill's state after the
	/// upgrade request.
	/// </summary>
	public static int EncodeSGuildSkillUpAck(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SGuildSkillUpAck obj = (HeaderProto.SGuildSkillUpAck)msg;
		if (poNetData.Add(obj.m_Result) == -1)
		{
			return -1;
		}
		EncodeSGuildSkill(obj.m_SkillInfo, ref poNetData);
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// The skill record has no count prefix. It is read directly after the result.
	/// </summary>
	public static CMessage DecodeSGuildSkillUpAck(ref CNetData poNetData)
	{
		HeaderProto.SGuildSkillUpAck sGuildSkillUpAck = new HeaderProto.SGuildSkillUpAck();
		if (poNetData.Del(ref sGuildSkillUpAck.m_Result) == -1)
		{
			return null;
		}
		sGuildSkillUpAck.m_SkillInfo = (HeaderProto.SGuildSkill)(object)HeaderProto.DecodeSGuildSkill(ref poNetData);
		return sGuildSkillUpAck;
	}

	/// <summary>
	/// The notify message is only a count plus up to 100 skills, with no result code in front.
	/// </summary>
	public static int EncodeSGuildSkillNotify(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SGuildSkillNotify obj = (HeaderProto.SGuildSkillNotify)msg;
		if (poNetData.Add(obj.m_Count) == -1)
		{
			return -1;
		}
		if (obj.m_Count > 100 || obj.m_Count < 0)
		{
			return -1;
		}
		for (int i = 0; i < 100; i++)
		{
			if (i >= obj.m_Count)
			{
				break;
			}
			EncodeSGuildSkill(obj.m_GuildSkill[i], ref poNetData);
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// The count comes first here, unlike the Ack variant where result and contribution come before
	/// it.
	/// </summary>
	public static CMessage DecodeSGuildSkillNotify(ref CNetData poNetData)
	{
		HeaderProto.SGuildSkillNotify sGuildSkillNotify = new HeaderProto.SGuildSkillNotify();
		if (poNetData.Del(ref sGuildSkillNotify.m_Count) == -1)
		{
			return null;
		}
		if (sGuildSkillNotify.m_Count > 100 || sGuildSkillNotify.m_Count < 0)
		{
			return null;
		}
		for (int i = 0; i < 100; i++)
		{
			if (i >= sGuildSkillNotify.m_Count)
			{
				break;
			}
			sGuildSkillNotify.m_GuildSkill[i] = (HeaderProto.SGuildSkill)(object)HeaderProto.DecodeSGuildSkill(ref poNetData);
		}
		return sGuildSkillNotify;
	}

	/// <summary>
	/// One party participant's layout is role DB id, added-sauce value, name string, sex, hair
	/// style and hair color. The name goes through AddString, not Add.
	/// </summary>
	public static int EncodeSPartyParticipant(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SPartyParticipant obj = (HeaderProto.SPartyParticipant)msg;
		if (poNetData.Add(obj.m_RoleDBID) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_AddedSauce) == -1)
		{
			return -1;
		}
		// The name is the only variable-length field in this record. Whatever framing AddString
		// uses must be matched by DelString in the decoder.
		if (poNetData.AddString(obj.m_Name) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_Sex) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_HairStyle) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_HairColor) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the participant fields in the same sequence they were written. Any failing step
	/// returns null.
	/// </summary>
	public static CMessage DecodeSPartyParticipant(ref CNetData poNetData)
	{
		HeaderProto.SPartyParticipant sPartyParticipant = new HeaderProto.SPartyParticipant();
		if (poNetData.Del(ref sPartyParticipant.m_RoleDBID) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sPartyParticipant.m_AddedSauce) == -1)
		{
			return null;
		}
		// DelString fills the name by reference. The fields after it are read only once the string
		// has been consumed.
		if (poNetData.DelString(ref sPartyParticipant.m_Name) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sPartyParticipant.m_Sex) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sPartyParticipant.m_HairStyle) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sPartyParticipant.m_HairColor) == -1)
		{
			return null;
		}
		return sPartyParticipant;
	}

	/// <summary>
	/// A party is written as id, type and sponsor, then up to 16 participants, then start time,
	/// state, enter flag and the two daily remaining counters. The counted list sits in the middle,
	/// so the trailing fields come after a variable-length block.
	/// </summary>
	public static int EncodeSGuildParty(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SGuildParty obj = (HeaderProto.SGuildParty)msg;
		if (poNetData.Add(obj.m_UID) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_PartyType) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_Sponsor) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_Count) == -1)
		{
			return -1;
		}
		// The participant list is capped at 16, not 100. A count of 17 returns -1 before any
		// participant is written.
		if (obj.m_Count > 16 || obj.m_Count < 0)
		{
			return -1;
		}
		for (int i = 0; i < 16; i++)
		{
			if (i >= obj.m_Count)
			{
				break;
			}
			// Each participant record includes its own name string. The total size of this block
			// therefore depends on the names and not just on the count.
			EncodeSPartyParticipant(obj.m_Participants[i], ref poNetData);
		}
		// These five fields come after the participant block. The decoder can only reach them by
		// reading exactly m_Count participants first.
		if (poNetData.Add(obj.m_StartTime) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_State) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_CanEnter) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_DayPartyEnterRemain) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_DayPartySponsorRemain) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Mirrors EncodeSGuildParty. It reads the header, the bounded participant list and then the
	/// trailing fields, and returns null at the first failed read or when the count is outside
	/// 0..16.
	/// </summary>
	public static CMessage DecodeSGuildParty(ref CNetData poNetData)
	{
		HeaderProto.SGuildParty sGuildParty = new HeaderProto.SGuildParty();
		if (poNetData.Del(ref sGuildParty.m_UID) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildParty.m_PartyType) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildParty.m_Sponsor) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildParty.m_Count) == -1)
		{
			return null;
		}
		if (sGuildParty.m_Count > 16 || sGuildParty.m_Count < 0)
		{
			return null;
		}
		for (int i = 0; i < 16; i++)
		{
			if (i >= sGuildParty.m_Count)
			{
				break;
			}
			// Fills slot i with the decoded participant. The stream position advances past that
			// participant's variable-length data.
			sGuildParty.m_Participants[i] = (HeaderProto.SPartyParticipant)(object)HeaderProto.DecodeSPartyParticipant(ref poNetData);
		}
		if (poNetData.Del(ref sGuildParty.m_StartTime) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildParty.m_State) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildParty.m_CanEnter) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildParty.m_DayPartyEnterRemain) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildParty.m_DayPartySponsorRemain) == -1)
		{
			return null;
		}
		return sGuildParty;
	}

	/// <summary>
	/// The two daily remaining counters come first, followed by a count and up to 4 full
	/// SGuildParty records. Each of those parties holds up to 16 participants.
	/// </summary>
	public static int EncodeSGuildParties(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SGuildParties obj = (HeaderProto.SGuildParties)msg;
		if (poNetData.Add(obj.m_DayPartyEnterRemain) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_DayPartySponsorRemain) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_Count) == -1)
		{
			return -1;
		}
		// The party list allows only 0..4 entries. For example, 5 parties make the method return
		// -1.
		if (obj.m_Count > 4 || obj.m_Count < 0)
		{
			return -1;
		}
		for (int i = 0; i < 4; i++)
		{
			if (i >= obj.m_Count)
			{
				break;
			}
			// Each nested party write adds its own participant list and trailing fields before the
			// next party starts.
			EncodeSGuildParty(obj.m_GuildParty[i], ref poNetData);
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the counters, then the count checked against 0..4, then that many parties in order.
	/// </summary>
	public static CMessage DecodeSGuildParties(ref CNetData poNetData)
	{
		HeaderProto.SGuildParties sGuildParties = new HeaderProto.SGuildParties();
		if (poNetData.Del(ref sGuildParties.m_DayPartyEnterRemain) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildParties.m_DayPartySponsorRemain) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildParties.m_Count) == -1)
		{
			return null;
		}
		if (sGuildParties.m_Count > 4 || sGuildParties.m_Count < 0)
		{
			return null;
		}
		for (int i = 0; i < 4; i++)
		{
			if (i >= sGuildParties.m_Count)
			{
				break;
			}
			sGuildParties.m_GuildParty[i] = (HeaderProto.SGuildParty)(object)HeaderProto.DecodeSGuildParty(ref poNetData);
		}
		return sGuildParties;
	}

	/// <summary>
	/// The request carries only the type of party to open.
	/// </summary>
	public static int EncodeSGuildPartyOpenReq(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SGuildPartyOpenReq obj = (HeaderProto.SGuildPartyOpenReq)msg;
		if (poNetData.Add(obj.m_PartyType) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSGuildPartyOpenReq(ref CNetData poNetData)
	{
		HeaderProto.SGuildPartyOpenReq sGuildPartyOpenReq = new HeaderProto.SGuildPartyOpenReq();
		if (poNetData.Del(ref sGuildPartyOpenReq.m_PartyType) == -1)
		{
			return null;
		}
		return sGuildPartyOpenReq;
	}

	/// <summary>
	/// The reply echoes the party's UID and type along with the result code.
	/// </summary>
	public static int EncodeSGuildPartyOpenAck(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SGuildPartyOpenAck obj = (HeaderProto.SGuildPartyOpenAck)msg;
		if (poNetData.Add(obj.m_UID) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_PartyType) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_Result) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSGuildPartyOpenAck(ref CNetData poNetData)
	{
		HeaderProto.SGuildPartyOpenAck sGuildPartyOpenAck = new HeaderProto.SGuildPartyOpenAck();
		if (poNetData.Del(ref sGuildPartyOpenAck.m_UID) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildPartyOpenAck.m_PartyType) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildPartyOpenAck.m_Result) == -1)
		{
			return null;
		}
		return sGuildPartyOpenAck;
	}

	/// <summary>
	/// Entering a party is requested by its UID alone.
	/// </summary>
	public static int EncodeSGuildPartyEnterReq(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SGuildPartyEnterReq obj = (HeaderProto.SGuildPartyEnterReq)msg;
		if (poNetData.Add(obj.m_UID) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSGuildPartyEnterReq(ref CNetData poNetData)
	{
		HeaderProto.SGuildPartyEnterReq sGuildPartyEnterReq = new HeaderProto.SGuildPartyEnterReq();
		if (poNetData.Del(ref sGuildPartyEnterReq.m_UID) == -1)
		{
			return null;
		}
		return sGuildPartyEnterReq;
	}

	/// <summary>
	/// The reply pairs the party UID with a result code, in the same order the decoder reads them.
	/// </summary>
	public static int EncodeSGuildPartyEnterAck(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SGuildPartyEnterAck obj = (HeaderProto.SGuildPartyEnterAck)msg;
		if (poNetData.Add(obj.m_UID) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_Result) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSGuildPartyEnterAck(ref CNetData poNetData)
	{
		HeaderProto.SGuildPartyEnterAck sGuildPartyEnterAck = new HeaderProto.SGuildPartyEnterAck();
		if (poNetData.Del(ref sGuildPartyEnterAck.m_UID) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildPartyEnterAck.m_Result) == -1)
		{
			return null;
		}
		return sGuildPartyEnterAck;
	}

	/// <summary>
	/// The add-sauce request names its target party by UID.
	/// </summary>
	public static int EncodeSGuildPartyAddSauceReq(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SGuildPartyAddSauceReq obj = (HeaderProto.SGuildPartyAddSauceReq)msg;
		if (poNetData.Add(obj.m_UID) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSGuildPartyAddSauceReq(ref CNetData poNetData)
	{
		HeaderProto.SGuildPartyAddSauceReq sGuildPartyAddSauceReq = new HeaderProto.SGuildPartyAddSauceReq();
		if (poNetData.Del(ref sGuildPartyAddSauceReq.m_UID) == -1)
		{
			return null;
		}
		return sGuildPartyAddSauceReq;
	}

	/// <summary>
	/// The UID comes first and the result second. This mirrors the other party acknowledgements.
	/// </summary>
	public static int EncodeSGuildPartyAddSauceAck(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SGuildPartyAddSauceAck obj = (HeaderProto.SGuildPartyAddSauceAck)msg;
		if (poNetData.Add(obj.m_UID) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_Result) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSGuildPartyAddSauceAck(ref CNetData poNetData)
	{
		HeaderProto.SGuildPartyAddSauceAck sGuildPartyAddSauceAck = new HeaderProto.SGuildPartyAddSauceAck();
		if (poNetData.Del(ref sGuildPartyAddSauceAck.m_UID) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildPartyAddSauceAck.m_Result) == -1)
		{
			return null;
		}
		return sGuildPartyAddSauceAck;
	}

	/// <summary>
	/// A boss participant holds role DB id, name, blood, attack count, then a counted list of up to
	/// 100 received-gift UIDs. Each UID is written as a plain scalar rather than a nested record.
	/// </summary>
	public static int EncodeSBossParticipant(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SBossParticipant obj = (HeaderProto.SBossParticipant)msg;
		if (poNetData.Add(obj.m_RoleDBID) == -1)
		{
			return -1;
		}
		if (poNetData.AddString(obj.m_Name) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_Blood) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_AttackCount) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_RcvdGiftsCount) == -1)
		{
			return -1;
		}
		// The gift count is capped at 100. With a count of 2, exactly m_RcvdGiftsUID[0] and [1]
		// are written.
		if (obj.m_RcvdGiftsCount > 100 || obj.m_RcvdGiftsCount < 0)
		{
			return -1;
		}
		for (int i = 0; i < 100; i++)
		{
			if (i >= obj.m_RcvdGiftsCount)
			{
				break;
			}
			// Unlike the nested-record loops, this loop checks every element write, so a failure
			// partway through the gift list returns -1.
			if (poNetData.Add(obj.m_RcvdGiftsUID[i]) == -1)
			{
				return -1;
			}
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the participant's scalars and name, then the bounded gift-UID list. A failed read or
	/// an out-of-range gift count returns null.
	/// </summary>
	public static CMessage DecodeSBossParticipant(ref CNetData poNetData)
	{
		HeaderProto.SBossParticipant sBossParticipant = new HeaderProto.SBossParticipant();
		if (poNetData.Del(ref sBossParticipant.m_RoleDBID) == -1)
		{
			return null;
		}
		if (poNetData.DelString(ref sBossParticipant.m_Name) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sBossParticipant.m_Blood) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sBossParticipant.m_AttackCount) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sBossParticipant.m_RcvdGiftsCount) == -1)
		{
			return null;
		}
		if (sBossParticipant.m_RcvdGiftsCount > 100 || sBossParticipant.m_RcvdGiftsCount < 0)
		{
			return null;
		}
		for (int i = 0; i < 100; i++)
		{
			if (i >= sBossParticipant.m_RcvdGiftsCount)
			{
				break;
			}
			// Each UID is read by reference into its slot. A failed read abandons the whole
			// participant.
			if (poNetData.Del(ref sBossParticipant.m_RcvdGiftsUID[i]) == -1)
			{
				return null;
			}
		}
		return sBossParticipant;
	}

	/// <summary>
	/// A boss entry is written as id, TID, sponsor and damage, then up to 100 boss participants,
	/// then start time, state, enter flag and summon count. Each participant can carry up to 100
	/// gift UIDs, so one boss can nest two levels of bounded lists.
	/// </summary>
	public static int EncodeSGuildBoss(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SGuildBoss obj = (HeaderProto.SGuildBoss)msg;
		if (poNetData.Add(obj.m_UID) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_TID) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_Sponsor) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_Damage) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_Count) == -1)
		{
			return -1;
		}
		// The participant count must lie in 0..100. This matches the capacity the loop and the
		// decoder assume.
		if (obj.m_Count > 100 || obj.m_Count < 0)
		{
			return -1;
		}
		for (int i = 0; i < 100; i++)
		{
			if (i >= obj.m_Count)
			{
				break;
			}
			// Participants are written one after another. Each one's gift list is length-prefixed
			// by its own count, which lets the decoder find where the next participant starts.
			EncodeSBossParticipant(obj.m_Participants[i], ref poNetData);
		}
		// These trailing fields are readable only after all m_Count participants have been
		// consumed from the stream.
		if (poNetData.Add(obj.m_StartTime) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_State) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_CanEnter) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_SummonCount) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Decodes a boss entry in the encoder's order. It returns null for any failed scalar read or a
	/// participant count outside 0..100.
	/// </summary>
	public static CMessage DecodeSGuildBoss(ref CNetData poNetData)
	{
		HeaderProto.SGuildBoss sGuildBoss = new HeaderProto.SGuildBoss();
		if (poNetData.Del(ref sGuildBoss.m_UID) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildBoss.m_TID) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildBoss.m_Sponsor) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildBoss.m_Damage) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildBoss.m_Count) == -1)
		{
			return null;
		}
		if (sGuildBoss.m_Count > 100 || sGuildBoss.m_Count < 0)
		{
			return null;
		}
		for (int i = 0; i < 100; i++)
		{
			if (i >= sGuildBoss.m_Count)
			{
				break;
			}
			sGuildBoss.m_Participants[i] = (HeaderProto.SBossParticipant)(object)HeaderProto.DecodeSBossParticipant(ref poNetData);
		}
		if (poNetData.Del(ref sGuildBoss.m_StartTime) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildBoss.m_State) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildBoss.m_CanEnter) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildBoss.m_SummonCount) == -1)
		{
			return null;
		}
		return sGuildBoss;
	}

	/// <summary>
	/// The boss list is a count in 0..16 followed by that many full SGuildBoss records.
	/// </summary>
	public static int EncodeSGuildBosses(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SGuildBosses obj = (HeaderProto.SGuildBosses)msg;
		if (poNetData.Add(obj.m_Count) == -1)
		{
			return -1;
		}
		// A count of 17 or more, or below zero, makes the method return -1.
		if (obj.m_Count > 16 || obj.m_Count < 0)
		{
			return -1;
		}
		for (int i = 0; i < 16; i++)
		{
			if (i >= obj.m_Count)
			{
				break;
			}
			EncodeSGuildBoss(obj.m_GuildBoss[i], ref poNetData);
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the count, checks it against 0..16, and fills that many boss slots in order.
	/// </summary>
	public static CMessage DecodeSGuildBosses(ref CNetData poNetData)
	{
		HeaderProto.SGuildBosses sGuildBosses = new HeaderProto.SGuildBosses();
		if (poNetData.Del(ref sGuildBosses.m_Count) == -1)
		{
			return null;
		}
		if (sGuildBosses.m_Count > 16 || sGuildBosses.m_Count < 0)
		{
			return null;
		}
		for (int i = 0; i < 16; i++)
		{
			if (i >= sGuildBosses.m_Count)
			{
				break;
			}
			sGuildBosses.m_GuildBoss[i] = (HeaderProto.SGuildBoss)(object)HeaderProto.DecodeSGuildBoss(ref poNetData);
		}
		return sGuildBosses;
	}

	/// <summary>
	/// The open request sends TID and monster template id, in that order.
	/// </summary>
	public static int EncodeSGuildBossOpenReq(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SGuildBossOpenReq obj = (HeaderProto.SGuildBossOpenReq)msg;
		if (poNetData.Add(obj.m_TID) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_MonsterTemplateID) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSGuildBossOpenReq(ref CNetData poNetData)
	{
		HeaderProto.SGuildBossOpenReq sGuildBossOpenReq = new HeaderProto.SGuildBossOpenReq();
		if (poNetData.Del(ref sGuildBossOpenReq.m_TID) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildBossOpenReq.m_MonsterTemplateID) == -1)
		{
			return null;
		}
		return sGuildBossOpenReq;
	}

	/// <summary>
	/// The layout is UID, TID, result and guild activity, and the decoder reads them back in the
	/// same sequence.
	/// </summary>
	public static int EncodeSGuildBossOpenAck(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SGuildBossOpenAck obj = (HeaderProto.SGuildBossOpenAck)msg;
		if (poNetData.Add(obj.m_UID) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_TID) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_Result) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_GuildActivity) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSGuildBossOpenAck(ref CNetData poNetData)
	{
		HeaderProto.SGuildBossOpenAck sGuildBossOpenAck = new HeaderProto.SGuildBossOpenAck();
		if (poNetData.Del(ref sGuildBossOpenAck.m_UID) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildBossOpenAck.m_TID) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildBossOpenAck.m_Result) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildBossOpenAck.m_GuildActivity) == -1)
		{
			return null;
		}
		return sGuildBossOpenAck;
	}

	/// <summary>
	/// Entering a boss fight is requested by the boss UID only.
	/// </summary>
	public static int EncodeSGuildBossEnterReq(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SGuildBossEnterReq obj = (HeaderProto.SGuildBossEnterReq)msg;
		if (poNetData.Add(obj.m_UID) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSGuildBossEnterReq(ref CNetData poNetData)
	{
		HeaderProto.SGuildBossEnterReq sGuildBossEnterReq = new HeaderProto.SGuildBossEnterReq();
		if (poNetData.Del(ref sGuildBossEnterReq.m_UID) == -1)
		{
			return null;
		}
		return sGuildBossEnterReq;
	}

	/// <summary>
	/// Returns the UID first, then the result code.
	/// </summary>
	public static int EncodeSGuildBossEnterAck(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SGuildBossEnterAck obj = (HeaderProto.SGuildBossEnterAck)msg;
		if (poNetData.Add(obj.m_UID) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_Result) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSGuildBossEnterAck(ref CNetData poNetData)
	{
		HeaderProto.SGuildBossEnterAck sGuildBossEnterAck = new HeaderProto.SGuildBossEnterAck();
		if (poNetData.Del(ref sGuildBossEnterAck.m_UID) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildBossEnterAck.m_Result) == -1)
		{
			return null;
		}
		return sGuildBossEnterAck;
	}

	/// <summary>
	/// After UID and damage comes an embedded SUSEITEM record, written by its own encoder and not
	/// prefixed by any count.
	/// </summary>
	public static int EncodeSGuildBossResultReq(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SGuildBossResultReq obj = (HeaderProto.SGuildBossResultReq)msg;
		if (poNetData.Add(obj.m_UID) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_Damage) == -1)
		{
			return -1;
		}
		// The return value of the nested item write is not checked, so this method's own -1
		// returns come only from the two scalar writes.
		HeaderProto.EncodeSUSEITEM(obj.m_UseItem, ref poNetData);
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads UID and damage, then hands the stream to DecodeSUSEITEM for the item record that
	/// follows.
	/// </summary>
	public static CMessage DecodeSGuildBossResultReq(ref CNetData poNetData)
	{
		HeaderProto.SGuildBossResultReq sGuildBossResultReq = new HeaderProto.SGuildBossResultReq();
		if (poNetData.Del(ref sGuildBossResultReq.m_UID) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildBossResultReq.m_Damage) == -1)
		{
			return null;
		}
		sGuildBossResultReq.m_UseItem = (HeaderProto.SUSEITEM)(object)HeaderProto.DecodeSUSEITEM(ref poNetData);
		return sGuildBossResultReq;
	}

	/// <summary>
	/// Result replaces damage in the second position. Otherwise the layout matches the result
	/// request, including the trailing SUSEITEM.
	/// </summary>
	public static int EncodeSGuildBossResultAck(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SGuildBossResultAck obj = (HeaderProto.SGuildBossResultAck)msg;
		if (poNetData.Add(obj.m_UID) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_Result) == -1)
		{
			return -1;
		}
		HeaderProto.EncodeSUSEITEM(obj.m_UseItem, ref poNetData);
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSGuildBossResultAck(ref CNetData poNetData)
	{
		HeaderProto.SGuildBossResultAck sGuildBossResultAck = new HeaderProto.SGuildBossResultAck();
		if (poNetData.Del(ref sGuildBossResultAck.m_UID) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildBossResultAck.m_Result) == -1)
		{
			return null;
		}
		sGuildBossResultAck.m_UseItem = (HeaderProto.SUSEITEM)(object)HeaderProto.DecodeSUSEITEM(ref poNetData);
		return sGuildBossResultAck;
	}

	/// <summary>
	/// The gift request identifies the boss by UID.
	/// </summary>
	public static int EncodeSGuildBossGetGiftReq(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SGuildBossGetGiftReq obj = (HeaderProto.SGuildBossGetGiftReq)msg;
		if (poNetData.Add(obj.m_UID) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSGuildBossGetGiftReq(ref CNetData poNetData)
	{
		HeaderProto.SGuildBossGetGiftReq sGuildBossGetGiftReq = new HeaderProto.SGuildBossGetGiftReq();
		if (poNetData.Del(ref sGuildBossGetGiftReq.m_UID) == -1)
		{
			return null;
		}
		return sGuildBossGetGiftReq;
	}

	/// <summary>
	/// The acknowledgement carries the UID and the result code.
	/// </summary>
	public static int EncodeSGuildBossGetGiftAck(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SGuildBossGetGiftAck obj = (HeaderProto.SGuildBossGetGiftAck)msg;
		if (poNetData.Add(obj.m_UID) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_Result) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSGuildBossGetGiftAck(ref CNetData poNetData)
	{
		HeaderProto.SGuildBossGetGiftAck sGuildBossGetGiftAck = new HeaderProto.SGuildBossGetGiftAck();
		if (poNetData.Del(ref sGuildBossGetGiftAck.m_UID) == -1)
		{
			return null;
		}
		if (poNetData.Del(ref sGuildBossGetGiftAck.m_Result) == -1)
		{
			return null;
		}
		return sGuildBossGetGiftAck;
	}

	/// <summary>
	/// Writes a guild cache entry as guild DB id, guild id, name string, day activity,
	/// contribution, coin, PVP level, online flag and join time. Each step returns -1 if the write
	/// reports -1.
	/// </summary>
	public static int EncodeSGuildCache(CMessage msg, ref CNetData poNetData)
	{
		HeaderProto.SGuildCache obj = (HeaderProto.SGuildCache)msg;
		if (poNetData.Add(obj.m_GuildDBId) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_GuildId) == -1)
		{
			return -1;
		}
		if (poNetData.AddString(obj.m_GuildName) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_GuildDayActivity) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_GuildContribution) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_GuildCoin1) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_GuildPVPLevel) == -1)
		{
			return -1;
		}
		// The online flag and join time are the last two fields, so a reader must consume
		// everything before them, including the variable-length guild name.
		if (poNetData.Add(obj.m_IsOnline) == -1)
		{
			return -1;
		}
		if (poNetData.Add(obj.m_JoinTM) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}
}
