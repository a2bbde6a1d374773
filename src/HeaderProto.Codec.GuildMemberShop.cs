public partial class HeaderProto
{

	/// <summary>
	/// Writes one guild member entry into poNetData as sixteen consecutive fields, in the fixed
	/// order DecodeSGuildMemberListInfo reads them back. m_Name is the only field written with
	/// AddString. Each write is checked, and the first -1 ends the method with -1; fields appended
	/// before that point stay in the buffer. On success it returns whatever GetDataLen reports
	/// after the last write. The cast throws InvalidCastException if msg is not an
	/// SGuildMemberListInfo. EncodeSGuildDetailAck calls this once per member.
	/// </summary>
	public static int EncodeSGuildMemberListInfo(CMessage msg, ref CNetData poNetData)
	{
		SGuildMemberListInfo t_SGuildMemberListInfo = (SGuildMemberListInfo)(msg);
		if(poNetData.Add(t_SGuildMemberListInfo.m_RoleId) == -1)
		{
			return -1;
		}
		if(poNetData.AddString(t_SGuildMemberListInfo.m_Name) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildMemberListInfo.m_Level) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildMemberListInfo.m_Attack) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildMemberListInfo.m_Position) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildMemberListInfo.m_Contribution) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildMemberListInfo.m_OfflineTime) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildMemberListInfo.m_DayActivity) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildMemberListInfo.m_IsOnline) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildMemberListInfo.m_Sex) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildMemberListInfo.m_HairStyle) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildMemberListInfo.m_HairColor) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildMemberListInfo.m_BaseJob) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildMemberListInfo.m_Job) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildMemberListInfo.m_VIP) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildMemberListInfo.m_Militery) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Fills a new SGuildMemberListInfo by reading the same sixteen fields in the encoder's order.
	/// The reads are positional, so reordering, adding or removing a field on one side only
	/// misaligns every later field, including the member entries that follow in a list. The first
	/// read that reports -1 returns null and drops the partly filled object. DecodeSGuildDetailAck
	/// calls this once per member.
	/// </summary>
	public static CMessage DecodeSGuildMemberListInfo(ref CNetData poNetData)
	{
		SGuildMemberListInfo t_SGuildMemberListInfo = new SGuildMemberListInfo();
		if(poNetData.Del(ref t_SGuildMemberListInfo.m_RoleId) == -1)
		{
			return null;
		}
		if(poNetData.DelString(ref t_SGuildMemberListInfo.m_Name) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildMemberListInfo.m_Level) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildMemberListInfo.m_Attack) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildMemberListInfo.m_Position) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildMemberListInfo.m_Contribution) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildMemberListInfo.m_OfflineTime) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildMemberListInfo.m_DayActivity) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildMemberListInfo.m_IsOnline) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildMemberListInfo.m_Sex) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildMemberListInfo.m_HairStyle) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildMemberListInfo.m_HairColor) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildMemberListInfo.m_BaseJob) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildMemberListInfo.m_Job) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildMemberListInfo.m_VIP) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildMemberListInfo.m_Militery) == -1)
		{
			return null;
		}
		return t_SGuildMemberListInfo;
	}

	/// <summary>
	/// Writes ten guild header fields, then m_Count, then that many member entries through
	/// EncodeSGuildMemberListInfo, all into the same buffer. m_GuildName and m_GuildAim are the two
	/// string fields. Only indexes below m_Count are read from m_MemberList, so the array needs at
	/// least m_Count elements; anything past that index is ignored.
	/// </summary>
	public static int EncodeSGuildDetailAck(CMessage msg, ref CNetData poNetData)
	{
		SGuildDetailAck t_SGuildDetailAck = (SGuildDetailAck)(msg);
		if(poNetData.AddString(t_SGuildDetailAck.m_GuildName) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildDetailAck.m_GuildDBId) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildDetailAck.m_GuildId) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildDetailAck.m_GuildLevel) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildDetailAck.m_MemberCount) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildDetailAck.m_MemberMax) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildDetailAck.m_GuildAttack) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildDetailAck.m_GuildActivity) == -1)
		{
			return -1;
		}
		if(poNetData.AddString(t_SGuildDetailAck.m_GuildAim) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildDetailAck.m_Position) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildDetailAck.m_Count) == -1)
		{
			return -1;
		}
		// m_Count is appended before this range check. A count outside 0..100 therefore returns -1
		// with the header and the count already in the buffer. For example, m_Count = 101 writes
		// all eleven fields and then fails here.
		if(t_SGuildDetailAck.m_Count > 100 || t_SGuildDetailAck.m_Count < 0)
		{
			return -1;
		}
		// The loop is capped at 100 but breaks at m_Count. With m_Count = 3 it encodes indexes 0,
		// 1 and 2 and stops at i = 3. With m_Count = 0 it writes no entries. The entries follow
		// the count directly, with no separator between them.
		for(int i = 0; i < 100; i++)
		{
			if(i >= t_SGuildDetailAck.m_Count)
			{
				break;
			}
			EncodeSGuildMemberListInfo(t_SGuildDetailAck.m_MemberList[i],ref poNetData);
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Mirrors EncodeSGuildDetailAck: reads the ten header fields in the encoder's order, then
	/// m_Count, then m_Count member entries. The first failed header or count read returns null.
	/// </summary>
	public static CMessage DecodeSGuildDetailAck(ref CNetData poNetData)
	{
		SGuildDetailAck t_SGuildDetailAck = new SGuildDetailAck();
		if(poNetData.DelString(ref t_SGuildDetailAck.m_GuildName) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildDetailAck.m_GuildDBId) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildDetailAck.m_GuildId) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildDetailAck.m_GuildLevel) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildDetailAck.m_MemberCount) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildDetailAck.m_MemberMax) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildDetailAck.m_GuildAttack) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildDetailAck.m_GuildActivity) == -1)
		{
			return null;
		}
		if(poNetData.DelString(ref t_SGuildDetailAck.m_GuildAim) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildDetailAck.m_Position) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildDetailAck.m_Count) == -1)
		{
			return null;
		}
		// The decoded count is checked before any entry is read. A value from the wire outside
		// 0..100 returns null instead of driving the loop. That limit also bounds the index used
		// on m_MemberList.
		if(t_SGuildDetailAck.m_Count > 100 || t_SGuildDetailAck.m_Count < 0)
		{
			return null;
		}
		for(int i = 0; i < 100; i++)
		{
			if(i >= t_SGuildDetailAck.m_Count)
			{
				break;
			}
			// Each entry is stored at its position in the message, so the i-th member on the wire
			// lands in m_MemberList[i]. Slots at or past m_Count keep whatever the new
			// SGuildDetailAck holds.
			t_SGuildDetailAck.m_MemberList[i] = (SGuildMemberListInfo)DecodeSGuildMemberListInfo(ref poNetData);
		}
		return t_SGuildDetailAck;
	}

	/// <summary>
	/// Writes one entry of eight fields, with m_Name as the only string, in the order
	/// DecodeSGuildEnterInfo reads them. It starts with the same RoleId, Name, Level, Attack
	/// sequence as the member entry but then goes straight to BaseJob. The two layouts are
	/// therefore not interchangeable on the wire.
	/// </summary>
	public static int EncodeSGuildEnterInfo(CMessage msg, ref CNetData poNetData)
	{
		SGuildEnterInfo t_SGuildEnterInfo = (SGuildEnterInfo)(msg);
		if(poNetData.Add(t_SGuildEnterInfo.m_RoleId) == -1)
		{
			return -1;
		}
		if(poNetData.AddString(t_SGuildEnterInfo.m_Name) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildEnterInfo.m_Level) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildEnterInfo.m_Attack) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildEnterInfo.m_BaseJob) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildEnterInfo.m_Job) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildEnterInfo.m_VIP) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildEnterInfo.m_Militery) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the eight entry fields in the encoder's order and returns null on the first failed
	/// read. DecodeSGuildEnterListAck calls this once per entry.
	/// </summary>
	public static CMessage DecodeSGuildEnterInfo(ref CNetData poNetData)
	{
		SGuildEnterInfo t_SGuildEnterInfo = new SGuildEnterInfo();
		if(poNetData.Del(ref t_SGuildEnterInfo.m_RoleId) == -1)
		{
			return null;
		}
		if(poNetData.DelString(ref t_SGuildEnterInfo.m_Name) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildEnterInfo.m_Level) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildEnterInfo.m_Attack) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildEnterInfo.m_BaseJob) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildEnterInfo.m_Job) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildEnterInfo.m_VIP) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildEnterInfo.m_Militery) == -1)
		{
			return null;
		}
		return t_SGuildEnterInfo;
	}

	/// <summary>
	/// Writes m_Count followed by that many EncodeSGuildEnterInfo entries, with a cap of 50. As in
	/// EncodeSGuildDetailAck, the count is written before its range check. So m_Count = 51 or -1
	/// returns -1 with the count already appended, while m_Count = 2 writes entries 0 and 1 and
	/// stops.
	/// </summary>
	public static int EncodeSGuildEnterListAck(CMessage msg, ref CNetData poNetData)
	{
		SGuildEnterListAck t_SGuildEnterListAck = (SGuildEnterListAck)(msg);
		if(poNetData.Add(t_SGuildEnterListAck.m_Count) == -1)
		{
			return -1;
		}
		if(t_SGuildEnterListAck.m_Count > 50 || t_SGuildEnterListAck.m_Count < 0)
		{
			return -1;
		}
		for(int i = 0; i < 50; i++)
		{
			if(i >= t_SGuildEnterListAck.m_Count)
			{
				break;
			}
			EncodeSGuildEnterInfo(t_SGuildEnterListAck.m_EnterList[i],ref poNetData);
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the count and returns null for anything outside 0..50 before reading any entry. It
	/// then decodes m_Count entries into m_EnterList at matching indexes.
	/// </summary>
	public static CMessage DecodeSGuildEnterListAck(ref CNetData poNetData)
	{
		SGuildEnterListAck t_SGuildEnterListAck = new SGuildEnterListAck();
		if(poNetData.Del(ref t_SGuildEnterListAck.m_Count) == -1)
		{
			return null;
		}
		if(t_SGuildEnterListAck.m_Count > 50 || t_SGuildEnterListAck.m_Count < 0)
		{
			return null;
		}
		for(int i = 0; i < 50; i++)
		{
			if(i >= t_SGuildEnterListAck.m_Count)
			{
				break;
			}
			t_SGuildEnterListAck.m_EnterList[i] = (SGuildEnterInfo)DecodeSGuildEnterInfo(ref poNetData);
		}
		return t_SGuildEnterListAck;
	}

	/// <summary>
	/// Field order is m_Accept, m_RoleId, m_Name. DecodeSGuildEnterAcceptReq reads the same three
	/// fields in the same order.
	/// </summary>
	public static int EncodeSGuildEnterAcceptReq(CMessage msg, ref CNetData poNetData)
	{
		SGuildEnterAcceptReq t_SGuildEnterAcceptReq = (SGuildEnterAcceptReq)(msg);
		if(poNetData.Add(t_SGuildEnterAcceptReq.m_Accept) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildEnterAcceptReq.m_RoleId) == -1)
		{
			return -1;
		}
		if(poNetData.AddString(t_SGuildEnterAcceptReq.m_Name) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Returns null as soon as any of the three reads fails; otherwise returns the filled request.
	/// </summary>
	public static CMessage DecodeSGuildEnterAcceptReq(ref CNetData poNetData)
	{
		SGuildEnterAcceptReq t_SGuildEnterAcceptReq = new SGuildEnterAcceptReq();
		if(poNetData.Del(ref t_SGuildEnterAcceptReq.m_Accept) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildEnterAcceptReq.m_RoleId) == -1)
		{
			return null;
		}
		if(poNetData.DelString(ref t_SGuildEnterAcceptReq.m_Name) == -1)
		{
			return null;
		}
		return t_SGuildEnterAcceptReq;
	}

	/// <summary>
	/// The ack carries the request's three fields behind a leading m_Result. The two layouts differ
	/// only by that first field, so each message must be paired with its own decoder.
	/// </summary>
	public static int EncodeSGuildEnterAcceptAck(CMessage msg, ref CNetData poNetData)
	{
		SGuildEnterAcceptAck t_SGuildEnterAcceptAck = (SGuildEnterAcceptAck)(msg);
		if(poNetData.Add(t_SGuildEnterAcceptAck.m_Result) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildEnterAcceptAck.m_Accept) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildEnterAcceptAck.m_RoleId) == -1)
		{
			return -1;
		}
		if(poNetData.AddString(t_SGuildEnterAcceptAck.m_Name) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads m_Result first, then the same three fields the request uses, and returns null on the
	/// first failed read.
	/// </summary>
	public static CMessage DecodeSGuildEnterAcceptAck(ref CNetData poNetData)
	{
		SGuildEnterAcceptAck t_SGuildEnterAcceptAck = new SGuildEnterAcceptAck();
		if(poNetData.Del(ref t_SGuildEnterAcceptAck.m_Result) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildEnterAcceptAck.m_Accept) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildEnterAcceptAck.m_RoleId) == -1)
		{
			return null;
		}
		if(poNetData.DelString(ref t_SGuildEnterAcceptAck.m_Name) == -1)
		{
			return null;
		}
		return t_SGuildEnterAcceptAck;
	}

	/// <summary>
	/// Single-field message: only m_Result is written.
	/// </summary>
	public static int EncodeSGuildEnterClearAck(CMessage msg, ref CNetData poNetData)
	{
		SGuildEnterClearAck t_SGuildEnterClearAck = (SGuildEnterClearAck)(msg);
		if(poNetData.Add(t_SGuildEnterClearAck.m_Result) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads only m_Result and returns null if that read fails.
	/// </summary>
	public static CMessage DecodeSGuildEnterClearAck(ref CNetData poNetData)
	{
		SGuildEnterClearAck t_SGuildEnterClearAck = new SGuildEnterClearAck();
		if(poNetData.Del(ref t_SGuildEnterClearAck.m_Result) == -1)
		{
			return null;
		}
		return t_SGuildEnterClearAck;
	}

	/// <summary>
	/// m_GuildId is written before m_GuildName, and both are written unconditionally.
	/// </summary>
	public static int EncodeSGuildSearchReq(CMessage msg, ref CNetData poNetData)
	{
		SGuildSearchReq t_SGuildSearchReq = (SGuildSearchReq)(msg);
		if(poNetData.Add(t_SGuildSearchReq.m_GuildId) == -1)
		{
			return -1;
		}
		if(poNetData.AddString(t_SGuildSearchReq.m_GuildName) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the id, then the name string, matching the encoder's order.
	/// </summary>
	public static CMessage DecodeSGuildSearchReq(ref CNetData poNetData)
	{
		SGuildSearchReq t_SGuildSearchReq = new SGuildSearchReq();
		if(poNetData.Del(ref t_SGuildSearchReq.m_GuildId) == -1)
		{
			return null;
		}
		if(poNetData.DelString(ref t_SGuildSearchReq.m_GuildName) == -1)
		{
			return null;
		}
		return t_SGuildSearchReq;
	}

	/// <summary>
	/// After m_Result, EncodeSGuildListInfo appends the guild info block into the same buffer. This
	/// method adds no length or count before that block.
	/// </summary>
	public static int EncodeSGuildSearchAck(CMessage msg, ref CNetData poNetData)
	{
		SGuildSearchAck t_SGuildSearchAck = (SGuildSearchAck)(msg);
		if(poNetData.Add(t_SGuildSearchAck.m_Result) == -1)
		{
			return -1;
		}
		EncodeSGuildListInfo(t_SGuildSearchAck.m_GuildInfo,ref poNetData);
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads m_Result, then hands the following bytes to DecodeSGuildListInfo. If the result read
	/// fails, it returns null before the nested decode runs.
	/// </summary>
	public static CMessage DecodeSGuildSearchAck(ref CNetData poNetData)
	{
		SGuildSearchAck t_SGuildSearchAck = new SGuildSearchAck();
		if(poNetData.Del(ref t_SGuildSearchAck.m_Result) == -1)
		{
			return null;
		}
		t_SGuildSearchAck.m_GuildInfo = (SGuildListInfo)DecodeSGuildListInfo(ref poNetData);
		return t_SGuildSearchAck;
	}

	/// <summary>
	/// Writes m_RoleId then m_Position.
	/// </summary>
	public static int EncodeSGuildSetPositionReq(CMessage msg, ref CNetData poNetData)
	{
		SGuildSetPositionReq t_SGuildSetPositionReq = (SGuildSetPositionReq)(msg);
		if(poNetData.Add(t_SGuildSetPositionReq.m_RoleId) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildSetPositionReq.m_Position) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the role id and the position in the encoder's order.
	/// </summary>
	public static CMessage DecodeSGuildSetPositionReq(ref CNetData poNetData)
	{
		SGuildSetPositionReq t_SGuildSetPositionReq = new SGuildSetPositionReq();
		if(poNetData.Del(ref t_SGuildSetPositionReq.m_RoleId) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildSetPositionReq.m_Position) == -1)
		{
			return null;
		}
		return t_SGuildSetPositionReq;
	}

	/// <summary>
	/// The ack echoes the request's m_RoleId and m_Position after a leading m_Result.
	/// </summary>
	public static int EncodeSGuildSetPositionAck(CMessage msg, ref CNetData poNetData)
	{
		SGuildSetPositionAck t_SGuildSetPositionAck = (SGuildSetPositionAck)(msg);
		if(poNetData.Add(t_SGuildSetPositionAck.m_Result) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildSetPositionAck.m_RoleId) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildSetPositionAck.m_Position) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads result, role id and position in that order, returning null on the first failed read.
	/// </summary>
	public static CMessage DecodeSGuildSetPositionAck(ref CNetData poNetData)
	{
		SGuildSetPositionAck t_SGuildSetPositionAck = new SGuildSetPositionAck();
		if(poNetData.Del(ref t_SGuildSetPositionAck.m_Result) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildSetPositionAck.m_RoleId) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildSetPositionAck.m_Position) == -1)
		{
			return null;
		}
		return t_SGuildSetPositionAck;
	}

	/// <summary>
	/// Single-field request carrying only m_RoleId.
	/// </summary>
	public static int EncodeSGuildKickoutReq(CMessage msg, ref CNetData poNetData)
	{
		SGuildKickoutReq t_SGuildKickoutReq = (SGuildKickoutReq)(msg);
		if(poNetData.Add(t_SGuildKickoutReq.m_RoleId) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the one role id field and returns null if that read fails.
	/// </summary>
	public static CMessage DecodeSGuildKickoutReq(ref CNetData poNetData)
	{
		SGuildKickoutReq t_SGuildKickoutReq = new SGuildKickoutReq();
		if(poNetData.Del(ref t_SGuildKickoutReq.m_RoleId) == -1)
		{
			return null;
		}
		return t_SGuildKickoutReq;
	}

	/// <summary>
	/// m_Result comes first, then the m_RoleId the request carried.
	/// </summary>
	public static int EncodeSGuildKickoutAck(CMessage msg, ref CNetData poNetData)
	{
		SGuildKickoutAck t_SGuildKickoutAck = (SGuildKickoutAck)(msg);
		if(poNetData.Add(t_SGuildKickoutAck.m_Result) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildKickoutAck.m_RoleId) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads result, then role id, in the encoder's order.
	/// </summary>
	public static CMessage DecodeSGuildKickoutAck(ref CNetData poNetData)
	{
		SGuildKickoutAck t_SGuildKickoutAck = new SGuildKickoutAck();
		if(poNetData.Del(ref t_SGuildKickoutAck.m_Result) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildKickoutAck.m_RoleId) == -1)
		{
			return null;
		}
		return t_SGuildKickoutAck;
	}

	/// <summary>
	/// The request has no fields. The encoder only casts msg, which still throws if msg has another
	/// type, and returns GetDataLen without writing anything.
	/// </summary>
	public static int EncodeSGuildPresidentImpeachReq(CMessage msg, ref CNetData poNetData)
	{
		SGuildPresidentImpeachReq t_SGuildPresidentImpeachReq = (SGuildPresidentImpeachReq)(msg);
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads nothing from poNetData and always returns a new, empty request.
	/// </summary>
	public static CMessage DecodeSGuildPresidentImpeachReq(ref CNetData poNetData)
	{
		SGuildPresidentImpeachReq t_SGuildPresidentImpeachReq = new SGuildPresidentImpeachReq();
		return t_SGuildPresidentImpeachReq;
	}

	/// <summary>
	/// Writes m_Result, then m_FormerPresidentId.
	/// </summary>
	public static int EncodeSGuildPresidentImpeachAck(CMessage msg, ref CNetData poNetData)
	{
		SGuildPresidentImpeachAck t_SGuildPresidentImpeachAck = (SGuildPresidentImpeachAck)(msg);
		if(poNetData.Add(t_SGuildPresidentImpeachAck.m_Result) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildPresidentImpeachAck.m_FormerPresidentId) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the two fields in the encoder's order and returns null on the first failed read.
	/// </summary>
	public static CMessage DecodeSGuildPresidentImpeachAck(ref CNetData poNetData)
	{
		SGuildPresidentImpeachAck t_SGuildPresidentImpeachAck = new SGuildPresidentImpeachAck();
		if(poNetData.Del(ref t_SGuildPresidentImpeachAck.m_Result) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildPresidentImpeachAck.m_FormerPresidentId) == -1)
		{
			return null;
		}
		return t_SGuildPresidentImpeachAck;
	}

	/// <summary>
	/// Writes five fields, with numeric and string fields alternating: m_Type, m_RoleId, m_Name,
	/// m_GuildDBId, m_GuildName. Each AddString here must line up with a DelString at the same
	/// position in the decoder.
	/// </summary>
	public static int EncodeSGuildQuickAddReq(CMessage msg, ref CNetData poNetData)
	{
		SGuildQuickAddReq t_SGuildQuickAddReq = (SGuildQuickAddReq)(msg);
		if(poNetData.Add(t_SGuildQuickAddReq.m_Type) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildQuickAddReq.m_RoleId) == -1)
		{
			return -1;
		}
		if(poNetData.AddString(t_SGuildQuickAddReq.m_Name) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildQuickAddReq.m_GuildDBId) == -1)
		{
			return -1;
		}
		if(poNetData.AddString(t_SGuildQuickAddReq.m_GuildName) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the five fields with Del and DelString in exactly the positions the encoder used Add
	/// and AddString.
	/// </summary>
	public static CMessage DecodeSGuildQuickAddReq(ref CNetData poNetData)
	{
		SGuildQuickAddReq t_SGuildQuickAddReq = new SGuildQuickAddReq();
		if(poNetData.Del(ref t_SGuildQuickAddReq.m_Type) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildQuickAddReq.m_RoleId) == -1)
		{
			return null;
		}
		if(poNetData.DelString(ref t_SGuildQuickAddReq.m_Name) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildQuickAddReq.m_GuildDBId) == -1)
		{
			return null;
		}
		if(poNetData.DelString(ref t_SGuildQuickAddReq.m_GuildName) == -1)
		{
			return null;
		}
		return t_SGuildQuickAddReq;
	}

	/// <summary>
	/// Uses the request's five fields, with m_Result inserted after m_Type rather than placed first
	/// as in most acks here.
	/// </summary>
	public static int EncodeSGuildQuickAddAck(CMessage msg, ref CNetData poNetData)
	{
		SGuildQuickAddAck t_SGuildQuickAddAck = (SGuildQuickAddAck)(msg);
		if(poNetData.Add(t_SGuildQuickAddAck.m_Type) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildQuickAddAck.m_Result) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildQuickAddAck.m_RoleId) == -1)
		{
			return -1;
		}
		if(poNetData.AddString(t_SGuildQuickAddAck.m_Name) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildQuickAddAck.m_GuildDBId) == -1)
		{
			return -1;
		}
		if(poNetData.AddString(t_SGuildQuickAddAck.m_GuildName) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads m_Type before m_Result, following the encoder's order, then the same four fields the
	/// request carries.
	/// </summary>
	public static CMessage DecodeSGuildQuickAddAck(ref CNetData poNetData)
	{
		SGuildQuickAddAck t_SGuildQuickAddAck = new SGuildQuickAddAck();
		if(poNetData.Del(ref t_SGuildQuickAddAck.m_Type) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildQuickAddAck.m_Result) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildQuickAddAck.m_RoleId) == -1)
		{
			return null;
		}
		if(poNetData.DelString(ref t_SGuildQuickAddAck.m_Name) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildQuickAddAck.m_GuildDBId) == -1)
		{
			return null;
		}
		if(poNetData.DelString(ref t_SGuildQuickAddAck.m_GuildName) == -1)
		{
			return null;
		}
		return t_SGuildQuickAddAck;
	}

	/// <summary>
	/// Single-field request: only m_Type.
	/// </summary>
	public static int EncodeSGuildPrayReq(CMessage msg, ref CNetData poNetData)
	{
		SGuildPrayReq t_SGuildPrayReq = (SGuildPrayReq)(msg);
		if(poNetData.Add(t_SGuildPrayReq.m_Type) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the one m_Type field.
	/// </summary>
	public static CMessage DecodeSGuildPrayReq(ref CNetData poNetData)
	{
		SGuildPrayReq t_SGuildPrayReq = new SGuildPrayReq();
		if(poNetData.Del(ref t_SGuildPrayReq.m_Type) == -1)
		{
			return null;
		}
		return t_SGuildPrayReq;
	}

	/// <summary>
	/// Writes four numeric fields. The same block is also embedded inside SGuildPrayAck through
	/// this method.
	/// </summary>
	public static int EncodeSGuildPrayInfo(CMessage msg, ref CNetData poNetData)
	{
		SGuildPrayInfo t_SGuildPrayInfo = (SGuildPrayInfo)(msg);
		if(poNetData.Add(t_SGuildPrayInfo.m_MyContri) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildPrayInfo.m_GuildActivity) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildPrayInfo.m_AvaPrayTimes) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildPrayInfo.m_MaxPrayTimes) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the four fields in order. DecodeSGuildPrayAck also calls this for its nested block.
	/// </summary>
	public static CMessage DecodeSGuildPrayInfo(ref CNetData poNetData)
	{
		SGuildPrayInfo t_SGuildPrayInfo = new SGuildPrayInfo();
		if(poNetData.Del(ref t_SGuildPrayInfo.m_MyContri) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildPrayInfo.m_GuildActivity) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildPrayInfo.m_AvaPrayTimes) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildPrayInfo.m_MaxPrayTimes) == -1)
		{
			return null;
		}
		return t_SGuildPrayInfo;
	}

	/// <summary>
	/// The nested info block sits between m_Result and m_Type, so the decoder must read it at that
	/// same point. The three trailing fields follow the block's four fields directly.
	/// </summary>
	public static int EncodeSGuildPrayAck(CMessage msg, ref CNetData poNetData)
	{
		SGuildPrayAck t_SGuildPrayAck = (SGuildPrayAck)(msg);
		if(poNetData.Add(t_SGuildPrayAck.m_Result) == -1)
		{
			return -1;
		}
		EncodeSGuildPrayInfo(t_SGuildPrayAck.m_Info,ref poNetData);
		if(poNetData.Add(t_SGuildPrayAck.m_Type) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildPrayAck.m_CostType) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildPrayAck.m_CostNum) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads m_Result, then decodes the embedded info block, then the three trailing fields. A
	/// failed m_Result read returns null before the nested decode runs.
	/// </summary>
	public static CMessage DecodeSGuildPrayAck(ref CNetData poNetData)
	{
		SGuildPrayAck t_SGuildPrayAck = new SGuildPrayAck();
		if(poNetData.Del(ref t_SGuildPrayAck.m_Result) == -1)
		{
			return null;
		}
		t_SGuildPrayAck.m_Info = (SGuildPrayInfo)DecodeSGuildPrayInfo(ref poNetData);
		if(poNetData.Del(ref t_SGuildPrayAck.m_Type) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildPrayAck.m_CostType) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildPrayAck.m_CostNum) == -1)
		{
			return null;
		}
		return t_SGuildPrayAck;
	}

	/// <summary>
	/// Writes four numeric fields in the order DecodeSGuildSelfInfo reads them.
	/// </summary>
	public static int EncodeSGuildSelfInfo(CMessage msg, ref CNetData poNetData)
	{
		SGuildSelfInfo t_SGuildSelfInfo = (SGuildSelfInfo)(msg);
		if(poNetData.Add(t_SGuildSelfInfo.m_Contribution) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildSelfInfo.m_Position) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildSelfInfo.m_AvaPrayTimes) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildSelfInfo.m_MaxPrayTimes) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the four fields in the encoder's order and returns null on the first failed read.
	/// </summary>
	public static CMessage DecodeSGuildSelfInfo(ref CNetData poNetData)
	{
		SGuildSelfInfo t_SGuildSelfInfo = new SGuildSelfInfo();
		if(poNetData.Del(ref t_SGuildSelfInfo.m_Contribution) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildSelfInfo.m_Position) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildSelfInfo.m_AvaPrayTimes) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildSelfInfo.m_MaxPrayTimes) == -1)
		{
			return null;
		}
		return t_SGuildSelfInfo;
	}

	/// <summary>
	/// Here m_Count is a plain field with no entries after it, unlike the list counts elsewhere in
	/// this class.
	/// </summary>
	public static int EncodeSGuildShopBuyReq(CMessage msg, ref CNetData poNetData)
	{
		SGuildShopBuyReq t_SGuildShopBuyReq = (SGuildShopBuyReq)(msg);
		if(poNetData.Add(t_SGuildShopBuyReq.m_GoodId) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildShopBuyReq.m_Count) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the good id and the count as two plain fields.
	/// </summary>
	public static CMessage DecodeSGuildShopBuyReq(ref CNetData poNetData)
	{
		SGuildShopBuyReq t_SGuildShopBuyReq = new SGuildShopBuyReq();
		if(poNetData.Del(ref t_SGuildShopBuyReq.m_GoodId) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildShopBuyReq.m_Count) == -1)
		{
			return null;
		}
		return t_SGuildShopBuyReq;
	}

	/// <summary>
	/// Writes one goods entry of two fields. It is used once in SGuildShopBuyAck and repeated up to
	/// eight times in SGuildShopInfo.
	/// </summary>
	public static int EncodeSGuildShopGood(CMessage msg, ref CNetData poNetData)
	{
		SGuildShopGood t_SGuildShopGood = (SGuildShopGood)(msg);
		if(poNetData.Add(t_SGuildShopGood.m_GoodsID) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildShopGood.m_BoughtCount) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the two entry fields. Both shop decoders below call this.
	/// </summary>
	public static CMessage DecodeSGuildShopGood(ref CNetData poNetData)
	{
		SGuildShopGood t_SGuildShopGood = new SGuildShopGood();
		if(poNetData.Del(ref t_SGuildShopGood.m_GoodsID) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildShopGood.m_BoughtCount) == -1)
		{
			return null;
		}
		return t_SGuildShopGood;
	}

	/// <summary>
	/// Writes m_Result and m_MyContri, then appends a single goods entry through
	/// EncodeSGuildShopGood, with no count before it.
	/// </summary>
	public static int EncodeSGuildShopBuyAck(CMessage msg, ref CNetData poNetData)
	{
		SGuildShopBuyAck t_SGuildShopBuyAck = (SGuildShopBuyAck)(msg);
		if(poNetData.Add(t_SGuildShopBuyAck.m_Result) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildShopBuyAck.m_MyContri) == -1)
		{
			return -1;
		}
		EncodeSGuildShopGood(t_SGuildShopBuyAck.m_GoodInfo,ref poNetData);
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the two leading fields, then one goods entry from the bytes that follow.
	/// </summary>
	public static CMessage DecodeSGuildShopBuyAck(ref CNetData poNetData)
	{
		SGuildShopBuyAck t_SGuildShopBuyAck = new SGuildShopBuyAck();
		if(poNetData.Del(ref t_SGuildShopBuyAck.m_Result) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildShopBuyAck.m_MyContri) == -1)
		{
			return null;
		}
		t_SGuildShopBuyAck.m_GoodInfo = (SGuildShopGood)DecodeSGuildShopGood(ref poNetData);
		return t_SGuildShopBuyAck;
	}

	/// <summary>
	/// Writes m_MyContri, m_Time and m_Count, then up to eight goods entries. The count is appended
	/// before the 0..8 check, so m_Count = 9 returns -1 with three fields already written. m_Count
	/// = 8 encodes every index from 0 to 7.
	/// </summary>
	public static int EncodeSGuildShopInfo(CMessage msg, ref CNetData poNetData)
	{
		SGuildShopInfo t_SGuildShopInfo = (SGuildShopInfo)(msg);
		if(poNetData.Add(t_SGuildShopInfo.m_MyContri) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildShopInfo.m_Time) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildShopInfo.m_Count) == -1)
		{
			return -1;
		}
		if(t_SGuildShopInfo.m_Count > 8 || t_SGuildShopInfo.m_Count < 0)
		{
			return -1;
		}
		for(int i = 0; i < 8; i++)
		{
			if(i >= t_SGuildShopInfo.m_Count)
			{
				break;
			}
			EncodeSGuildShopGood(t_SGuildShopInfo.m_Goods[i],ref poNetData);
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the three leading fields and returns null for a count outside 0..8 before reading any
	/// entry. It then stores m_Count entries in m_Goods at matching indexes.
	/// </summary>
	public static CMessage DecodeSGuildShopInfo(ref CNetData poNetData)
	{
		SGuildShopInfo t_SGuildShopInfo = new SGuildShopInfo();
		if(poNetData.Del(ref t_SGuildShopInfo.m_MyContri) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildShopInfo.m_Time) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildShopInfo.m_Count) == -1)
		{
			return null;
		}
		if(t_SGuildShopInfo.m_Count > 8 || t_SGuildShopInfo.m_Count < 0)
		{
			return null;
		}
		for(int i = 0; i < 8; i++)
		{
			if(i >= t_SGuildShopInfo.m_Count)
			{
				break;
			}
			t_SGuildShopInfo.m_Goods[i] = (SGuildShopGood)DecodeSGuildShopGood(ref poNetData);
		}
		return t_SGuildShopInfo;
	}

	/// <summary>
	/// Writes m_ReqType, then m_RoleId.
	/// </summary>
	public static int EncodeSRoleInfoReq(CMessage msg, ref CNetData poNetData)
	{
		SRoleInfoReq t_SRoleInfoReq = (SRoleInfoReq)(msg);
		if(poNetData.Add(t_SRoleInfoReq.m_ReqType) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SRoleInfoReq.m_RoleId) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the two fields in the encoder's order.
	/// </summary>
	public static CMessage DecodeSRoleInfoReq(ref CNetData poNetData)
	{
		SRoleInfoReq t_SRoleInfoReq = new SRoleInfoReq();
		if(poNetData.Del(ref t_SRoleInfoReq.m_ReqType) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SRoleInfoReq.m_RoleId) == -1)
		{
			return null;
		}
		return t_SRoleInfoReq;
	}

	/// <summary>
	/// After m_Result and m_ReqType, EncodeSRoleRsServerInfo appends the role info block into the
	/// same buffer.
	/// </summary>
	public static int EncodeSRoleInfoAck(CMessage msg, ref CNetData poNetData)
	{
		SRoleInfoAck t_SRoleInfoAck = (SRoleInfoAck)(msg);
		if(poNetData.Add(t_SRoleInfoAck.m_Result) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SRoleInfoAck.m_ReqType) == -1)
		{
			return -1;
		}
		EncodeSRoleRsServerInfo(t_SRoleInfoAck.m_Info,ref poNetData);
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the two leading fields, then decodes the role info block from the bytes that follow. A
	/// failed read of either leading field returns null before that block is touched.
	/// </summary>
	public static CMessage DecodeSRoleInfoAck(ref CNetData poNetData)
	{
		SRoleInfoAck t_SRoleInfoAck = new SRoleInfoAck();
		if(poNetData.Del(ref t_SRoleInfoAck.m_Result) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SRoleInfoAck.m_ReqType) == -1)
		{
			return null;
		}
		t_SRoleInfoAck.m_Info = (SRoleRsServerInfo)DecodeSRoleRsServerInfo(ref poNetData);
		return t_SRoleInfoAck;
	}

	/// <summary>
	/// Writes three numeric fields: m_TechID, m_Level, m_LevelMax.
	/// </summary>
	public static int EncodeSGuildTech(CMessage msg, ref CNetData poNetData)
	{
		SGuildTech t_SGuildTech = (SGuildTech)(msg);
		if(poNetData.Add(t_SGuildTech.m_TechID) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildTech.m_Level) == -1)
		{
			return -1;
		}
		if(poNetData.Add(t_SGuildTech.m_LevelMax) == -1)
		{
			return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the three fields in the encoder's order and returns null on the first failed read.
	/// </summary>
	public static CMessage DecodeSGuildTech(ref CNetData poNetData)
	{
		SGuildTech t_SGuildTech = new SGuildTech();
		if(poNetData.Del(ref t_SGuildTech.m_TechID) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildTech.m_Level) == -1)
		{
			return null;
		}
		if(poNetData.Del(ref t_SGuildTech.m_LevelMax) == -1)
		{
			return null;
		}
		return t_SGuildTech;
	}
}
