/*
 * Describes each guild request and acknowledgement message for code that works through CMessage.
 * GetDesc lists a message's members as name, wire type, element size and element count, and
 * GetMemberValue returns the field at the same index, so the two methods must be kept in the same
 * order. Scalars carry count 0. Fixed byte buffers and nested message arrays carry their capacity
 * as count, and each constructor pre-sizes those buffers to match. SGuildLog, SGuildMemberListInfo
 * and SGuildEnterInfo appear as eMessage members inside the acknowledgements that carry them.
 */
using System;

public partial class HeaderProto
{

	public partial class SGuildListAck : CMessage
	{
		/// <summary>
		/// Builds a new five-entry descriptor on every call, listing members in the exact order
		/// GetMemberValue indexes them.
		/// </summary>
		public override sMemberInfo[] GetDesc()
		{
			// The array length must equal the number of members described. Each element is written
			// field by field straight after allocation, with no element constructed first, which
			// relies on sMemberInfo being a value type.
			sMemberInfo[] aDesc = new sMemberInfo[5];
			aDesc[0].name = "OpType";
			aDesc[0].type = sMemberInfo.MIType.eByte;
			aDesc[0].size = 1;
			// Count 0 marks a single value. In these descriptors only fixed-length byte buffers
			// and message arrays get a non-zero count.
			aDesc[0].count = 0;
			aDesc[1].name = "Result";
			aDesc[1].type = sMemberInfo.MIType.eByte;
			aDesc[1].size = 1;
			aDesc[1].count = 0;
			aDesc[2].name = "EnterRequestCount";
			// EnterRequestCount is a 4-byte int, unlike the one-byte OpType, Result and Count
			// around it.
			aDesc[2].type = sMemberInfo.MIType.eInt;
			aDesc[2].size = 4;
			aDesc[2].count = 0;
			aDesc[3].name = "Count";
			// Count is a single byte, so it can hold 0 to 255, which covers the 100 slots declared
			// for Info.
			aDesc[3].type = sMemberInfo.MIType.eByte;
			aDesc[3].size = 1;
			aDesc[3].count = 0;
			aDesc[4].name = "Info";
			// An eMessage entry is given size 0, and count 100 gives the capacity of the Info
			// array of nested messages.
			aDesc[4].type = sMemberInfo.MIType.eMessage;
			aDesc[4].size = 0;
			aDesc[4].count = 100;
			return aDesc;
		}
		/// <summary>
		/// Returns the member described at the same descriptor index, boxed. Value-type fields come
		/// back as boxed copies, while m_Info comes back as the array reference itself.
		/// </summary>
		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0: return m_OpType;
			case 1: return m_Result;
			case 2: return m_EnterRequestCount;
			case 3: return m_Count;
			case 4: return m_Info;
			}
			// Any index outside 0 to 4 falls through to a boxed int 0 rather than throwing. Every
			// message below uses the same fallback.
			return 0;
		}
	}

	public partial class SGuildEnterReq : CMessage
	{
		/// <summary>
		/// The 64-bit database id of the guild, as opposed to the 4-byte int GuildId carried by
		/// other messages.
		/// </summary>
		public ulong m_GuildDBId;

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public SGuildEnterReq()
		{
		}

		/// <summary>
		/// A single-entry descriptor: one eUInt64 of 8 bytes, so the listed sizes add up to 8.
		/// </summary>
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] aDesc = new sMemberInfo[1];
			aDesc[0].name = "GuildDBId";
			aDesc[0].type = sMemberInfo.MIType.eUInt64;
			aDesc[0].size = 8;
			aDesc[0].count = 0;
			return aDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0: return m_GuildDBId;
			}
			return 0;
		}
	}

	public partial class SGuildEnterAck : CMessage
	{
		/// <summary>
		/// Result comes first and GuildDBId second, and both GetDesc and GetMemberValue follow that
		/// order.
		/// </summary>
		public byte m_Result;
		public ulong m_GuildDBId;

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public SGuildEnterAck()
		{
		}

		public override sMemberInfo[] GetDesc()
		{
			// Two entries whose sizes sum to 9: one byte for Result plus eight for GuildDBId.
			sMemberInfo[] aDesc = new sMemberInfo[2];
			aDesc[0].name = "Result";
			aDesc[0].type = sMemberInfo.MIType.eByte;
			aDesc[0].size = 1;
			aDesc[0].count = 0;
			aDesc[1].name = "GuildDBId";
			aDesc[1].type = sMemberInfo.MIType.eUInt64;
			aDesc[1].size = 8;
			aDesc[1].count = 0;
			return aDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0: return m_Result;
			case 1: return m_GuildDBId;
			}
			return 0;
		}
	}
	public partial class SGuildLeaveAck : CMessage
	{
		/// <summary>
		/// The one-byte result is the only member, so GetDesc and GetMemberValue each handle index
		/// 0 alone.
		/// </summary>
		public byte m_Result;

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public SGuildLeaveAck()
		{
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] aDesc = new sMemberInfo[1];
			aDesc[0].name = "Result";
			aDesc[0].type = sMemberInfo.MIType.eByte;
			aDesc[0].size = 1;
			aDesc[0].count = 0;
			return aDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0: return m_Result;
			}
			return 0;
		}
	}

	public partial class SGuildCreateReq : CMessage
	{
		/// <summary>
		/// A fixed-length byte buffer. Its 21-element length is set in the constructor and repeated
		/// as the descriptor count, so the two must change together.
		/// </summary>
		public byte[] m_GuildName;
		public byte[] m_GuildAim;
		/// <summary>
		/// A single byte passed as a plain value. No meaning for its values is defined in these
		/// classes.
		/// </summary>
		public byte m_CostType;

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public SGuildCreateReq()
		{
			// Allocating here gives a new request zero-filled buffers of the sizes GetDesc
			// advertises: 21 for the name and 200 for the aim.
			m_GuildName = new byte[21];
			m_GuildAim = new byte[200];
		}

		public override sMemberInfo[] GetDesc()
		{
			// Sizes times counts: 1×21 + 1×200 + 1 for CostType gives 222 bytes across the three
			// entries.
			sMemberInfo[] aDesc = new sMemberInfo[3];
			aDesc[0].name = "GuildName";
			aDesc[0].type = sMemberInfo.MIType.eByte;
			aDesc[0].size = 1;
			aDesc[0].count = 21;
			aDesc[1].name = "GuildAim";
			aDesc[1].type = sMemberInfo.MIType.eByte;
			aDesc[1].size = 1;
			aDesc[1].count = 200;
			aDesc[2].name = "CostType";
			aDesc[2].type = sMemberInfo.MIType.eByte;
			aDesc[2].size = 1;
			aDesc[2].count = 0;
			return aDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			// Returns the buffer itself, not a copy, so writing through the returned array changes
			// this request.
			case 0: return m_GuildName;
			case 1: return m_GuildAim;
			case 2: return m_CostType;
			}
			return 0;
		}
	}

	public partial class SGuildCreateAck : CMessage
	{
		public byte m_Result;

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public SGuildCreateAck()
		{
		}

		public override sMemberInfo[] GetDesc()
		{
			// One-byte Result only, the same shape as the leave and clear acknowledgements.
			sMemberInfo[] aDesc = new sMemberInfo[1];
			aDesc[0].name = "Result";
			aDesc[0].type = sMemberInfo.MIType.eByte;
			aDesc[0].size = 1;
			aDesc[0].count = 0;
			return aDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0: return m_Result;
			}
			return 0;
		}
	}

	public partial class SGuildBaseInfo : CMessage
	{
		/// <summary>
		/// OpType leads the record as a single byte, as it does in SGuildListAck.
		/// </summary>
		public byte m_OpType;
		public ulong m_GuildDBId;
		/// <summary>
		/// GuildId is a 4-byte int carried alongside the 64-bit GuildDBId, and both travel in this
		/// record.
		/// </summary>
		public int m_GuildId;
		public byte[] m_GuildName;
		public byte[] m_GuildNotice;
		public byte[] m_GuildAim;
		public int m_MemberCount;
		public int m_MemberMax;
		public int m_MyContribution;
		public int m_DayActivity;
		public int m_AvaPrayTimes;
		public int m_MaxPrayTimes;
		/// <summary>
		/// Position is one byte here, whereas the set-position request and acknowledgement carry it
		/// as a 4-byte int.
		/// </summary>
		public byte m_Position;
		public int m_MineBuff;
		public int m_MineRank;

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public SGuildBaseInfo()
		{
			// The three text buffers are sized 21, 200 and 200 to match descriptor entries 3, 4
			// and 5.
			m_GuildName = new byte[21];
			m_GuildNotice = new byte[200];
			m_GuildAim = new byte[200];
		}

		public override sMemberInfo[] GetDesc()
		{
			// Fifteen entries, one per field in declaration order. Summing sizes×counts:
			// 1+8+4+21+200+200 = 434, the six ints bring it to 458, Position makes 459, and the
			// last two ints make 467.
			sMemberInfo[] aDesc = new sMemberInfo[15];
			aDesc[0].name = "OpType";
			aDesc[0].type = sMemberInfo.MIType.eByte;
			aDesc[0].size = 1;
			aDesc[0].count = 0;
			aDesc[1].name = "GuildDBId";
			aDesc[1].type = sMemberInfo.MIType.eUInt64;
			aDesc[1].size = 8;
			aDesc[1].count = 0;
			aDesc[2].name = "GuildId";
			aDesc[2].type = sMemberInfo.MIType.eInt;
			aDesc[2].size = 4;
			aDesc[2].count = 0;
			aDesc[3].name = "GuildName";
			aDesc[3].type = sMemberInfo.MIType.eByte;
			aDesc[3].size = 1;
			aDesc[3].count = 21;
			aDesc[4].name = "GuildNotice";
			aDesc[4].type = sMemberInfo.MIType.eByte;
			aDesc[4].size = 1;
			aDesc[4].count = 200;
			aDesc[5].name = "GuildAim";
			aDesc[5].type = sMemberInfo.MIType.eByte;
			aDesc[5].size = 1;
			aDesc[5].count = 200;
			aDesc[6].name = "MemberCount";
			aDesc[6].type = sMemberInfo.MIType.eInt;
			aDesc[6].size = 4;
			aDesc[6].count = 0;
			aDesc[7].name = "MemberMax";
			aDesc[7].type = sMemberInfo.MIType.eInt;
			aDesc[7].size = 4;
			aDesc[7].count = 0;
			aDesc[8].name = "MyContribution";
			aDesc[8].type = sMemberInfo.MIType.eInt;
			aDesc[8].size = 4;
			aDesc[8].count = 0;
			aDesc[9].name = "DayActivity";
			aDesc[9].type = sMemberInfo.MIType.eInt;
			aDesc[9].size = 4;
			aDesc[9].count = 0;
			aDesc[10].name = "AvaPrayTimes";
			aDesc[10].type = sMemberInfo.MIType.eInt;
			aDesc[10].size = 4;
			aDesc[10].count = 0;
			aDesc[11].name = "MaxPrayTimes";
			aDesc[11].type = sMemberInfo.MIType.eInt;
			aDesc[11].size = 4;
			aDesc[11].count = 0;
			aDesc[12].name = "Position";
			aDesc[12].type = sMemberInfo.MIType.eByte;
			aDesc[12].size = 1;
			aDesc[12].count = 0;
			aDesc[13].name = "MineBuff";
			aDesc[13].type = sMemberInfo.MIType.eInt;
			aDesc[13].size = 4;
			aDesc[13].count = 0;
			aDesc[14].name = "MineRank";
			aDesc[14].type = sMemberInfo.MIType.eInt;
			aDesc[14].size = 4;
			aDesc[14].count = 0;
			return aDesc;
		}
		/// <summary>
		/// Indexes 0 to 14 map to fields in descriptor order. Indexes 3 to 5 return the live byte
		/// buffers rather than copies.
		/// </summary>
		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0: return m_OpType;
			case 1: return m_GuildDBId;
			case 2: return m_GuildId;
			case 3: return m_GuildName;
			case 4: return m_GuildNotice;
			case 5: return m_GuildAim;
			case 6: return m_MemberCount;
			case 7: return m_MemberMax;
			case 8: return m_MyContribution;
			case 9: return m_DayActivity;
			case 10: return m_AvaPrayTimes;
			case 11: return m_MaxPrayTimes;
			case 12: return m_Position;
			case 13: return m_MineBuff;
			case 14: return m_MineRank;
			}
			return 0;
		}
	}

	public partial class SGuildLog : CMessage
	{
		/// <summary>
		/// One log entry. It has no acknowledgement of its own and is carried inside the LogInfo
		/// array of SGuildLogAck.
		/// </summary>
		public int m_Type;
		public byte[] m_Name1;
		public int m_MilitaryLevel1;
		public byte[] m_Name2;
		public int m_MilitaryLevel2;
		/// <summary>
		/// Data1 to Data3 are general ints and Data4 is a 50-byte buffer. No fixed meaning is given
		/// to them in these classes.
		/// </summary>
		public int m_Data1;
		public int m_Data2;
		public int m_Data3;
		public byte[] m_Data4;
		public ulong m_Time;

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public SGuildLog()
		{
			// Both name buffers get 32 bytes and Data4 gets 50, matching the counts in entries 1,
			// 3 and 8.
			m_Name1 = new byte[32];
			m_Name2 = new byte[32];
			m_Data4 = new byte[50];
		}

		public override sMemberInfo[] GetDesc()
		{
			// Sizes×counts over the ten entries: 4+32+4+32+4+4+4+4+50+8 = 146.
			sMemberInfo[] aDesc = new sMemberInfo[10];
			aDesc[0].name = "Type";
			aDesc[0].type = sMemberInfo.MIType.eInt;
			aDesc[0].size = 4;
			aDesc[0].count = 0;
			aDesc[1].name = "Name1";
			aDesc[1].type = sMemberInfo.MIType.eByte;
			aDesc[1].size = 1;
			aDesc[1].count = 32;
			aDesc[2].name = "MilitaryLevel1";
			aDesc[2].type = sMemberInfo.MIType.eInt;
			aDesc[2].size = 4;
			aDesc[2].count = 0;
			aDesc[3].name = "Name2";
			aDesc[3].type = sMemberInfo.MIType.eByte;
			aDesc[3].size = 1;
			aDesc[3].count = 32;
			aDesc[4].name = "MilitaryLevel2";
			aDesc[4].type = sMemberInfo.MIType.eInt;
			aDesc[4].size = 4;
			aDesc[4].count = 0;
			aDesc[5].name = "Data1";
			aDesc[5].type = sMemberInfo.MIType.eInt;
			aDesc[5].size = 4;
			aDesc[5].count = 0;
			aDesc[6].name = "Data2";
			aDesc[6].type = sMemberInfo.MIType.eInt;
			aDesc[6].size = 4;
			aDesc[6].count = 0;
			aDesc[7].name = "Data3";
			aDesc[7].type = sMemberInfo.MIType.eInt;
			aDesc[7].size = 4;
			aDesc[7].count = 0;
			aDesc[8].name = "Data4";
			aDesc[8].type = sMemberInfo.MIType.eByte;
			aDesc[8].size = 1;
			aDesc[8].count = 50;
			aDesc[9].name = "Time";
			aDesc[9].type = sMemberInfo.MIType.eUInt64;
			aDesc[9].size = 8;
			aDesc[9].count = 0;
			return aDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0: return m_Type;
			case 1: return m_Name1;
			case 2: return m_MilitaryLevel1;
			case 3: return m_Name2;
			case 4: return m_MilitaryLevel2;
			case 5: return m_Data1;
			case 6: return m_Data2;
			case 7: return m_Data3;
			case 8: return m_Data4;
			case 9: return m_Time;
			}
			return 0;
		}
	}

	public partial class SGuildLogAck : CMessage
	{
		public byte m_Result;
		/// <summary>
		/// Count here is a 4-byte int, while the other list acknowledgements in these classes use a
		/// one-byte count.
		/// </summary>
		public int m_Count;
		public SGuildLog[] m_LogInfo;

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public SGuildLogAck()
		{
			// Only the 100-slot array is created. Each slot stays null until a SGuildLog is
			// assigned into it.
			m_LogInfo = new SGuildLog[100];
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] aDesc = new sMemberInfo[3];
			aDesc[0].name = "Result";
			aDesc[0].type = sMemberInfo.MIType.eByte;
			aDesc[0].size = 1;
			aDesc[0].count = 0;
			aDesc[1].name = "Count";
			aDesc[1].type = sMemberInfo.MIType.eInt;
			aDesc[1].size = 4;
			aDesc[1].count = 0;
			aDesc[2].name = "LogInfo";
			// eMessage with count 100 describes the LogInfo array and matches the 100 slots
			// allocated in the constructor.
			aDesc[2].type = sMemberInfo.MIType.eMessage;
			aDesc[2].size = 0;
			aDesc[2].count = 100;
			return aDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0: return m_Result;
			case 1: return m_Count;
			// Returns the array reference, including any slots that are still null.
			case 2: return m_LogInfo;
			}
			return 0;
		}
	}

	public partial class SGuildChangeNoticeReq : CMessage
	{
		public byte[] m_NewNotice;

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public SGuildChangeNoticeReq()
		{
			// 200 bytes, the same length as the notice buffer in SGuildBaseInfo and in the
			// acknowledgement below.
			m_NewNotice = new byte[200];
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] aDesc = new sMemberInfo[1];
			aDesc[0].name = "NewNotice";
			aDesc[0].type = sMemberInfo.MIType.eByte;
			aDesc[0].size = 1;
			aDesc[0].count = 200;
			return aDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0: return m_NewNotice;
			}
			return 0;
		}
	}

	public partial class SGuildChangeNoticeAck : CMessage
	{
		public byte m_Result;
		public byte[] m_NewNotice;

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public SGuildChangeNoticeAck()
		{
			// Allocated at 200 bytes to match descriptor entry 1. Result at index 0 is a value
			// type and needs no allocation.
			m_NewNotice = new byte[200];
		}

		public override sMemberInfo[] GetDesc()
		{
			// Sizes sum to 201: one byte of Result plus 200 of notice.
			sMemberInfo[] aDesc = new sMemberInfo[2];
			aDesc[0].name = "Result";
			aDesc[0].type = sMemberInfo.MIType.eByte;
			aDesc[0].size = 1;
			aDesc[0].count = 0;
			aDesc[1].name = "NewNotice";
			aDesc[1].type = sMemberInfo.MIType.eByte;
			aDesc[1].size = 1;
			aDesc[1].count = 200;
			return aDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0: return m_Result;
			case 1: return m_NewNotice;
			}
			return 0;
		}
	}

	public partial class SGuildChangeAimReq : CMessage
	{
		/// <summary>
		/// The aim buffer, 200 bytes like the notice. The request carries it without a result byte.
		/// </summary>
		public byte[] m_NewAim;

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public SGuildChangeAimReq()
		{
			m_NewAim = new byte[200];
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] aDesc = new sMemberInfo[1];
			aDesc[0].name = "NewAim";
			aDesc[0].type = sMemberInfo.MIType.eByte;
			aDesc[0].size = 1;
			aDesc[0].count = 200;
			return aDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0: return m_NewAim;
			}
			return 0;
		}
	}

	public partial class SGuildChangeAimAck : CMessage
	{
		public byte m_Result;
		public byte[] m_NewAim;

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public SGuildChangeAimAck()
		{
			m_NewAim = new byte[200];
		}

		public override sMemberInfo[] GetDesc()
		{
			// Same shape as SGuildChangeNoticeAck: Result, then a 200-byte buffer, 201 bytes in
			// total.
			sMemberInfo[] aDesc = new sMemberInfo[2];
			aDesc[0].name = "Result";
			aDesc[0].type = sMemberInfo.MIType.eByte;
			aDesc[0].size = 1;
			aDesc[0].count = 0;
			aDesc[1].name = "NewAim";
			aDesc[1].type = sMemberInfo.MIType.eByte;
			aDesc[1].size = 1;
			aDesc[1].count = 200;
			return aDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0: return m_Result;
			case 1: return m_NewAim;
			}
			return 0;
		}
	}

	public partial class SGuildMemberListInfo : CMessage
	{
		/// <summary>
		/// The member's 64-bit role id leads a record of sixteen fields, described in declaration
		/// order.
		/// </summary>
		public ulong m_RoleId;
		public byte[] m_Name;
		public int m_Level;
		public int m_Attack;
		/// <summary>
		/// Position is one byte in this list entry, as it is in SGuildBaseInfo.
		/// </summary>
		public byte m_Position;
		public int m_Contribution;
		public ulong m_OfflineTime;
		public int m_DayActivity;
		/// <summary>
		/// IsOnline is a whole byte rather than a bool, which lets the descriptor give it type
		/// eByte with size 1.
		/// </summary>
		public byte m_IsOnline;
		public byte m_Sex;
		public byte m_HairStyle;
		public byte m_HairColor;
		public byte m_BaseJob;
		public byte m_Job;
		public int m_VIP;
		public int m_Militery;

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public SGuildMemberListInfo()
		{
			// Only the 32-byte name needs allocating, because every other field is a value type.
			m_Name = new byte[32];
		}

		public override sMemberInfo[] GetDesc()
		{
			// Sizes×counts: 8+32+4+4+1+4+8+4 = 65 for the first eight entries, the six one-byte
			// fields make 71, and VIP and Militery bring it to 79.
			sMemberInfo[] aDesc = new sMemberInfo[16];
			aDesc[0].name = "RoleId";
			aDesc[0].type = sMemberInfo.MIType.eUInt64;
			aDesc[0].size = 8;
			aDesc[0].count = 0;
			aDesc[1].name = "Name";
			aDesc[1].type = sMemberInfo.MIType.eByte;
			aDesc[1].size = 1;
			aDesc[1].count = 32;
			aDesc[2].name = "Level";
			aDesc[2].type = sMemberInfo.MIType.eInt;
			aDesc[2].size = 4;
			aDesc[2].count = 0;
			aDesc[3].name = "Attack";
			aDesc[3].type = sMemberInfo.MIType.eInt;
			aDesc[3].size = 4;
			aDesc[3].count = 0;
			aDesc[4].name = "Position";
			aDesc[4].type = sMemberInfo.MIType.eByte;
			aDesc[4].size = 1;
			aDesc[4].count = 0;
			aDesc[5].name = "Contribution";
			aDesc[5].type = sMemberInfo.MIType.eInt;
			aDesc[5].size = 4;
			aDesc[5].count = 0;
			aDesc[6].name = "OfflineTime";
			aDesc[6].type = sMemberInfo.MIType.eUInt64;
			aDesc[6].size = 8;
			aDesc[6].count = 0;
			aDesc[7].name = "DayActivity";
			aDesc[7].type = sMemberInfo.MIType.eInt;
			aDesc[7].size = 4;
			aDesc[7].count = 0;
			aDesc[8].name = "IsOnline";
			aDesc[8].type = sMemberInfo.MIType.eByte;
			aDesc[8].size = 1;
			aDesc[8].count = 0;
			aDesc[9].name = "Sex";
			aDesc[9].type = sMemberInfo.MIType.eByte;
			aDesc[9].size = 1;
			aDesc[9].count = 0;
			aDesc[10].name = "HairStyle";
			aDesc[10].type = sMemberInfo.MIType.eByte;
			aDesc[10].size = 1;
			aDesc[10].count = 0;
			aDesc[11].name = "HairColor";
			aDesc[11].type = sMemberInfo.MIType.eByte;
			aDesc[11].size = 1;
			aDesc[11].count = 0;
			aDesc[12].name = "BaseJob";
			aDesc[12].type = sMemberInfo.MIType.eByte;
			aDesc[12].size = 1;
			aDesc[12].count = 0;
			aDesc[13].name = "Job";
			aDesc[13].type = sMemberInfo.MIType.eByte;
			aDesc[13].size = 1;
			aDesc[13].count = 0;
			aDesc[14].name = "VIP";
			aDesc[14].type = sMemberInfo.MIType.eInt;
			aDesc[14].size = 4;
			aDesc[14].count = 0;
			aDesc[15].name = "Militery";
			aDesc[15].type = sMemberInfo.MIType.eInt;
			aDesc[15].size = 4;
			aDesc[15].count = 0;
			return aDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0: return m_RoleId;
			case 1: return m_Name;
			case 2: return m_Level;
			case 3: return m_Attack;
			case 4: return m_Position;
			case 5: return m_Contribution;
			case 6: return m_OfflineTime;
			case 7: return m_DayActivity;
			case 8: return m_IsOnline;
			case 9: return m_Sex;
			case 10: return m_HairStyle;
			case 11: return m_HairColor;
			case 12: return m_BaseJob;
			case 13: return m_Job;
			case 14: return m_VIP;
			case 15: return m_Militery;
			}
			return 0;
		}
	}

	public partial class SGuildDetailAck : CMessage
	{
		/// <summary>
		/// GuildName comes first in this record, unlike SGuildBaseInfo, where OpType and the ids
		/// come before it.
		/// </summary>
		public byte[] m_GuildName;
		public ulong m_GuildDBId;
		public int m_GuildId;
		public int m_GuildLevel;
		public int m_MemberCount;
		public int m_MemberMax;
		public int m_GuildAttack;
		public int m_GuildActivity;
		public byte[] m_GuildAim;
		public byte m_Position;
		/// <summary>
		/// Count is one byte, which is enough to index the 100-entry MemberList.
		/// </summary>
		public byte m_Count;
		public SGuildMemberListInfo[] m_MemberList;

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public SGuildDetailAck()
		{
			// Buffers of 21 and 200 bytes plus a 100-slot member array whose slots start null.
			m_GuildName = new byte[21];
			m_GuildAim = new byte[200];
			m_MemberList = new SGuildMemberListInfo[100];
		}

		public override sMemberInfo[] GetDesc()
		{
			// Twelve entries. The eleven before MemberList sum to 21+8+6×4+200+1+1 = 255 bytes,
			// and MemberList adds size 0 with count 100.
			sMemberInfo[] aDesc = new sMemberInfo[12];
			aDesc[0].name = "GuildName";
			aDesc[0].type = sMemberInfo.MIType.eByte;
			aDesc[0].size = 1;
			aDesc[0].count = 21;
			aDesc[1].name = "GuildDBId";
			aDesc[1].type = sMemberInfo.MIType.eUInt64;
			aDesc[1].size = 8;
			aDesc[1].count = 0;
			aDesc[2].name = "GuildId";
			aDesc[2].type = sMemberInfo.MIType.eInt;
			aDesc[2].size = 4;
			aDesc[2].count = 0;
			aDesc[3].name = "GuildLevel";
			aDesc[3].type = sMemberInfo.MIType.eInt;
			aDesc[3].size = 4;
			aDesc[3].count = 0;
			aDesc[4].name = "MemberCount";
			aDesc[4].type = sMemberInfo.MIType.eInt;
			aDesc[4].size = 4;
			aDesc[4].count = 0;
			aDesc[5].name = "MemberMax";
			aDesc[5].type = sMemberInfo.MIType.eInt;
			aDesc[5].size = 4;
			aDesc[5].count = 0;
			aDesc[6].name = "GuildAttack";
			aDesc[6].type = sMemberInfo.MIType.eInt;
			aDesc[6].size = 4;
			aDesc[6].count = 0;
			aDesc[7].name = "GuildActivity";
			aDesc[7].type = sMemberInfo.MIType.eInt;
			aDesc[7].size = 4;
			aDesc[7].count = 0;
			aDesc[8].name = "GuildAim";
			aDesc[8].type = sMemberInfo.MIType.eByte;
			aDesc[8].size = 1;
			aDesc[8].count = 200;
			aDesc[9].name = "Position";
			aDesc[9].type = sMemberInfo.MIType.eByte;
			aDesc[9].size = 1;
			aDesc[9].count = 0;
			aDesc[10].name = "Count";
			aDesc[10].type = sMemberInfo.MIType.eByte;
			aDesc[10].size = 1;
			aDesc[10].count = 0;
			aDesc[11].name = "MemberList";
			aDesc[11].type = sMemberInfo.MIType.eMessage;
			aDesc[11].size = 0;
			aDesc[11].count = 100;
			return aDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0: return m_GuildName;
			case 1: return m_GuildDBId;
			case 2: return m_GuildId;
			case 3: return m_GuildLevel;
			case 4: return m_MemberCount;
			case 5: return m_MemberMax;
			case 6: return m_GuildAttack;
			case 7: return m_GuildActivity;
			case 8: return m_GuildAim;
			case 9: return m_Position;
			case 10: return m_Count;
			// Returns the array reference, whose entries are SGuildMemberListInfo records or null.
			case 11: return m_MemberList;
			}
			return 0;
		}
	}

	public partial class SGuildEnterInfo : CMessage
	{
		/// <summary>
		/// A shorter member record than SGuildMemberListInfo. It keeps the id, name, level, attack,
		/// jobs, VIP and Militery, without position, contribution, online or appearance fields.
		/// </summary>
		public ulong m_RoleId;
		public byte[] m_Name;
		public int m_Level;
		public int m_Attack;
		public byte m_BaseJob;
		public byte m_Job;
		public int m_VIP;
		public int m_Militery;

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public SGuildEnterInfo()
		{
			// 32 bytes, the same name length as in the member list record.
			m_Name = new byte[32];
		}

		public override sMemberInfo[] GetDesc()
		{
			// Eight entries, and sizes×counts give 8+32+4+4+1+1+4+4 = 58.
			sMemberInfo[] aDesc = new sMemberInfo[8];
			aDesc[0].name = "RoleId";
			aDesc[0].type = sMemberInfo.MIType.eUInt64;
			aDesc[0].size = 8;
			aDesc[0].count = 0;
			aDesc[1].name = "Name";
			aDesc[1].type = sMemberInfo.MIType.eByte;
			aDesc[1].size = 1;
			aDesc[1].count = 32;
			aDesc[2].name = "Level";
			aDesc[2].type = sMemberInfo.MIType.eInt;
			aDesc[2].size = 4;
			aDesc[2].count = 0;
			aDesc[3].name = "Attack";
			aDesc[3].type = sMemberInfo.MIType.eInt;
			aDesc[3].size = 4;
			aDesc[3].count = 0;
			aDesc[4].name = "BaseJob";
			aDesc[4].type = sMemberInfo.MIType.eByte;
			aDesc[4].size = 1;
			aDesc[4].count = 0;
			aDesc[5].name = "Job";
			aDesc[5].type = sMemberInfo.MIType.eByte;
			aDesc[5].size = 1;
			aDesc[5].count = 0;
			aDesc[6].name = "VIP";
			aDesc[6].type = sMemberInfo.MIType.eInt;
			aDesc[6].size = 4;
			aDesc[6].count = 0;
			aDesc[7].name = "Militery";
			aDesc[7].type = sMemberInfo.MIType.eInt;
			aDesc[7].size = 4;
			aDesc[7].count = 0;
			return aDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0: return m_RoleId;
			case 1: return m_Name;
			case 2: return m_Level;
			case 3: return m_Attack;
			case 4: return m_BaseJob;
			case 5: return m_Job;
			case 6: return m_VIP;
			case 7: return m_Militery;
			}
			return 0;
		}
	}

	public partial class SGuildEnterListAck : CMessage
	{
		/// <summary>
		/// A one-byte Count alongside an array that holds at most 50 entries.
		/// </summary>
		public byte m_Count;
		public SGuildEnterInfo[] m_EnterList;

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public SGuildEnterListAck()
		{
			// Capacity 50, half the 100 used by the other list acknowledgements. The slots start
			// null.
			m_EnterList = new SGuildEnterInfo[50];
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] aDesc = new sMemberInfo[2];
			aDesc[0].name = "Count";
			aDesc[0].type = sMemberInfo.MIType.eByte;
			aDesc[0].size = 1;
			aDesc[0].count = 0;
			aDesc[1].name = "EnterList";
			aDesc[1].type = sMemberInfo.MIType.eMessage;
			aDesc[1].size = 0;
			aDesc[1].count = 50;
			return aDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0: return m_Count;
			case 1: return m_EnterList;
			}
			return 0;
		}
	}


	public partial class SGuildEnterAcceptReq : CMessage
	{
		/// <summary>
		/// Accept is a single byte. The request identifies the role both by its 64-bit id and by a
		/// 32-byte name.
		/// </summary>
		public byte m_Accept;
		public ulong m_RoleId;
		public byte[] m_Name;

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public SGuildEnterAcceptReq()
		{
			m_Name = new byte[32];
		}

		public override sMemberInfo[] GetDesc()
		{
			// Sizes sum to 1+8+32 = 41.
			sMemberInfo[] aDesc = new sMemberInfo[3];
			aDesc[0].name = "Accept";
			aDesc[0].type = sMemberInfo.MIType.eByte;
			aDesc[0].size = 1;
			aDesc[0].count = 0;
			aDesc[1].name = "RoleId";
			aDesc[1].type = sMemberInfo.MIType.eUInt64;
			aDesc[1].size = 8;
			aDesc[1].count = 0;
			aDesc[2].name = "Name";
			aDesc[2].type = sMemberInfo.MIType.eByte;
			aDesc[2].size = 1;
			aDesc[2].count = 32;
			return aDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0: return m_Accept;
			case 1: return m_RoleId;
			case 2: return m_Name;
			}
			return 0;
		}
	}

	public partial class SGuildEnterAcceptAck : CMessage
	{
		/// <summary>
		/// The acknowledgement repeats the request's Accept, RoleId and Name after a leading Result
		/// byte.
		/// </summary>
		public byte m_Result;
		public byte m_Accept;
		public ulong m_RoleId;
		public byte[] m_Name;

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public SGuildEnterAcceptAck()
		{
			m_Name = new byte[32];
		}

		public override sMemberInfo[] GetDesc()
		{
			// Four entries, 42 bytes by the listed sizes: 1+1+8+32.
			sMemberInfo[] aDesc = new sMemberInfo[4];
			aDesc[0].name = "Result";
			aDesc[0].type = sMemberInfo.MIType.eByte;
			aDesc[0].size = 1;
			aDesc[0].count = 0;
			aDesc[1].name = "Accept";
			aDesc[1].type = sMemberInfo.MIType.eByte;
			aDesc[1].size = 1;
			aDesc[1].count = 0;
			aDesc[2].name = "RoleId";
			aDesc[2].type = sMemberInfo.MIType.eUInt64;
			aDesc[2].size = 8;
			aDesc[2].count = 0;
			aDesc[3].name = "Name";
			aDesc[3].type = sMemberInfo.MIType.eByte;
			aDesc[3].size = 1;
			aDesc[3].count = 32;
			return aDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0: return m_Result;
			case 1: return m_Accept;
			case 2: return m_RoleId;
			case 3: return m_Name;
			}
			return 0;
		}
	}


	public partial class SGuildEnterClearAck : CMessage
	{
		/// <summary>
		/// Result is its only member, so the descriptor and accessor each cover index 0 alone.
		/// </summary>
		public byte m_Result;

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public SGuildEnterClearAck()
		{
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] aDesc = new sMemberInfo[1];
			aDesc[0].name = "Result";
			aDesc[0].type = sMemberInfo.MIType.eByte;
			aDesc[0].size = 1;
			aDesc[0].count = 0;
			return aDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0: return m_Result;
			}
			return 0;
		}
	}

	public partial class SGuildSearchReq : CMessage
	{
		/// <summary>
		/// Carries both a 4-byte GuildId and a 21-byte GuildName, and both are sent in every
		/// request.
		/// </summary>
		public int m_GuildId;
		public byte[] m_GuildName;

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public SGuildSearchReq()
		{
			// 21 bytes, the guild-name length used in every message that carries one.
			m_GuildName = new byte[21];
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] aDesc = new sMemberInfo[2];
			aDesc[0].name = "GuildId";
			aDesc[0].type = sMemberInfo.MIType.eInt;
			aDesc[0].size = 4;
			aDesc[0].count = 0;
			aDesc[1].name = "GuildName";
			aDesc[1].type = sMemberInfo.MIType.eByte;
			aDesc[1].size = 1;
			aDesc[1].count = 21;
			return aDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0: return m_GuildId;
			case 1: return m_GuildName;
			}
			return 0;
		}
	}

	public partial class SGuildSearchAck : CMessage
	{
		public byte m_Result;
		/// <summary>
		/// Initialized at the field, so a newly built acknowledgement already holds one
		/// SGuildListInfo instead of null.
		/// </summary>
		public SGuildListInfo m_GuildInfo = new SGuildListInfo();

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public SGuildSearchAck()
		{
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] aDesc = new sMemberInfo[2];
			aDesc[0].name = "Result";
			aDesc[0].type = sMemberInfo.MIType.eByte;
			aDesc[0].size = 1;
			aDesc[0].count = 0;
			aDesc[1].name = "GuildInfo";
			aDesc[1].type = sMemberInfo.MIType.eMessage;
			aDesc[1].size = 0;
			// Count 0 with eMessage marks one embedded message rather than an array, in contrast
			// to the count-100 arrays above.
			aDesc[1].count = 0;
			return aDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0: return m_Result;
			// Returns the nested message object itself, so changes made through it affect this
			// acknowledgement.
			case 1: return m_GuildInfo;
			}
			return 0;
		}
	}

	public partial class SGuildSetPositionReq : CMessage
	{
		public ulong m_RoleId;
		/// <summary>
		/// Position is a 4-byte int here, though the list and base-info records store it as one
		/// byte.
		/// </summary>
		public int m_Position;

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public SGuildSetPositionReq()
		{
		}

		public override sMemberInfo[] GetDesc()
		{
			// Sizes sum to 8+4 = 12.
			sMemberInfo[] aDesc = new sMemberInfo[2];
			aDesc[0].name = "RoleId";
			aDesc[0].type = sMemberInfo.MIType.eUInt64;
			aDesc[0].size = 8;
			aDesc[0].count = 0;
			aDesc[1].name = "Position";
			aDesc[1].type = sMemberInfo.MIType.eInt;
			aDesc[1].size = 4;
			aDesc[1].count = 0;
			return aDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0: return m_RoleId;
			case 1: return m_Position;
			}
			return 0;
		}
	}

	public partial class SGuildSetPositionAck : CMessage
	{
		/// <summary>
		/// Echoes the target RoleId and Position after the Result byte.
		/// </summary>
		public byte m_Result;
		public ulong m_RoleId;
		public int m_Position;

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public SGuildSetPositionAck()
		{
		}

		public override sMemberInfo[] GetDesc()
		{
			// Sizes sum to 1+8+4 = 13.
			sMemberInfo[] aDesc = new sMemberInfo[3];
			aDesc[0].name = "Result";
			aDesc[0].type = sMemberInfo.MIType.eByte;
			aDesc[0].size = 1;
			aDesc[0].count = 0;
			aDesc[1].name = "RoleId";
			aDesc[1].type = sMemberInfo.MIType.eUInt64;
			aDesc[1].size = 8;
			aDesc[1].count = 0;
			aDesc[2].name = "Position";
			aDesc[2].type = sMemberInfo.MIType.eInt;
			aDesc[2].size = 4;
			aDesc[2].count = 0;
			return aDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0: return m_Result;
			case 1: return m_RoleId;
			case 2: return m_Position;
			}
			return 0;
		}
	}

	public partial class SGuildKickoutReq : CMessage
	{
		/// <summary>
		/// Only the target role's 64-bit id is sent.
		/// </summary>
		public ulong m_RoleId;

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public SGuildKickoutReq()
		{
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] aDesc = new sMemberInfo[1];
			aDesc[0].name = "RoleId";
			aDesc[0].type = sMemberInfo.MIType.eUInt64;
			aDesc[0].size = 8;
			aDesc[0].count = 0;
			return aDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0: return m_RoleId;
			}
			return 0;
		}
	}

	public partial class SGuildKickoutAck : CMessage
	{
		/// <summary>
		/// Result followed by the RoleId it applies to, 9 bytes by the listed sizes.
		/// </summary>
		public byte m_Result;
		public ulong m_RoleId;

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public SGuildKickoutAck()
		{
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] aDesc = new sMemberInfo[2];
			aDesc[0].name = "Result";
			aDesc[0].type = sMemberInfo.MIType.eByte;
			aDesc[0].size = 1;
			aDesc[0].count = 0;
			aDesc[1].name = "RoleId";
			aDesc[1].type = sMemberInfo.MIType.eUInt64;
			aDesc[1].size = 8;
			aDesc[1].count = 0;
			return aDesc;
		}
		/// <summary>
		/// Index 0 yields the boxed byte Result and index 1 the boxed ulong RoleId. Callers that
		/// unbox must use exactly those types, or the cast throws.
		/// </summary>
		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0: return m_Result;
			case 1: return m_RoleId;
			}
			return 0;
		}
	}
}
