/*
 * Describes a set of network message layouts, each nested in HeaderProto and derived from
 * CMessage, covering mine logs and guild mines, blacklists, recommendations, the trading and
 * bidding market, and team ranking requests. Each class exposes its layout in two overrides that
 * must stay in step. GetDesc returns an ordered array of sMemberInfo entries giving each member's
 * name, wire type, element byte size and element count. GetMemberValue(idx) returns the field at
 * that same position. Scalar entries carry count 0. Array entries carry a count equal to the
 * length allocated for the field, and a separate Count-style field holds how many slots are in
 * use.
 */
using System;
using System.Collections.Generic;

public partial class HeaderProto
{
	// 采矿日志
	public partial class SGetMineLogNtf : CMessage
	{
		/// <summary>
		/// Declares three members in wire order, and the indices here are the ones GetMemberValue
		/// switches on. The m_MineID, m_LogCount and m_MineLogList fields it reports are declared
		/// in another part of this partial class.
		/// </summary>
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[3];
			result[0].name = "MineID";
			result[0].type = sMemberInfo.MIType.eUInt;
			result[0].size = 4;
			result[0].count = 0;
			result[1].name = "LogCount";
			result[1].type = sMemberInfo.MIType.eUInt;
			result[1].size = 4;
			result[1].count = 0;
			result[2].name = "MineLogList";
			result[2].type = sMemberInfo.MIType.eMessage;
			result[2].size = 0;
			// Nested-message entries use size 0, so the width comes from the element type's own
			// GetDesc, and count 10 marks a fixed run of ten log entries rather than a single one.
			// LogCount at index 1 is the companion counter.
			result[2].count = 10;
			return result;
		}

		/// <summary>
		/// Each index maps to the member at the same position in GetDesc. Value fields come back
		/// boxed, and the list comes back as the live array reference, so writing into it changes
		/// this message.
		/// </summary>
		public override object GetMemberValue(int idx)
		{
			if (idx < 3)
			{
				switch (idx)
				{
				case 0:
					return m_MineID;
				case 1:
					return m_LogCount;
				case 2:
					return m_MineLogList;
				}
			}
			// Any index not matched above, including negatives, which pass the upper-bound test
			// but hit no case, yields a boxed int 0 rather than null or an exception. Callers
			// cannot tell this from a real member whose value is 0.
			return 0;
		}
	}

	// 宝藏矿信息变化
	public class SGuildMineUpdateNtf : CMessage
	{
		/// <summary>
		/// Built eagerly so GetMemberValue(0) hands back an object rather than null. The descriptor
		/// lists it as a single nested message (count 0).
		/// </summary>
		public SGuildPirateMine	m_GuildMine = new HeaderProto.SGuildPirateMine();

		public SGuildMineUpdateNtf()
		{
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[1];
			result[0].name = "GuildMine";
			result[0].type = sMemberInfo.MIType.eMessage;
			result[0].size = 0;
			result[0].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			if (idx == 0)
			{
				return m_GuildMine;
			}
			return 0;
		}
	}

	//场景次数更新
	public class SGuildMapBuyTimesNtf : CMessage
	{
		/// <summary>
		/// Allocating the array creates three empty slots. Each element stays null until something
		/// assigns an SGuildMapBuyTimes into it. The length 3 must match the count declared in
		/// GetDesc below.
		/// </summary>
		public SGuildMapBuyTimes[]	m_GuildMapBuyTimes = new HeaderProto.SGuildMapBuyTimes[3];

		public SGuildMapBuyTimesNtf()
		{
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[1];
			result[0].name = "GuildMapBuyTimes";
			result[0].type = sMemberInfo.MIType.eMessage;
			result[0].size = 0;
			result[0].count = 3;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			if (idx == 0)
			{
				return m_GuildMapBuyTimes;
			}
			return 0;
		}
	}

	/// <summary>
	/// One blacklist entry: a 64-bit id, two fixed 256-byte name buffers and two ints. The order in
	/// GetDesc and GetMemberValue is UID, Name, CT, PName, Point, which is also the declaration
	/// order.
	/// </summary>
	public class SGuildMineBlackList : CMessage
	{
		public ulong m_UID;
		/// <summary>
		/// Declared as eByte with size 1 and count 256, so it occupies exactly 256 bytes however
		/// long the text inside is. The array length must stay 256 to match.
		/// </summary>
		public byte[] m_Name = new byte[256];
		public int m_CT;
		public byte[] m_PName = new byte[256];
		public int m_Point;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[5];
			result[0].name = "UID";
			result[0].type = sMemberInfo.MIType.eUInt64;
			result[0].size = 8;
			result[0].count = 0;
			result[1].name = "Name";
			result[1].type = sMemberInfo.MIType.eByte;
			result[1].size = 1;
			result[1].count = 256;
			result[2].name = "CT";
			result[2].type = sMemberInfo.MIType.eInt;
			result[2].size = 4;
			result[2].count = 0;
			result[3].name = "PName";
			result[3].type = sMemberInfo.MIType.eByte;
			result[3].size = 1;
			result[3].count = 256;
			result[4].name = "Point";
			result[4].type = sMemberInfo.MIType.eInt;
			result[4].size = 4;
			result[4].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			if (idx < 5)
			{
				switch (idx)
				{
				case 0:
					return m_UID;
				case 1:
					return m_Name;
				case 2:
					return m_CT;
				case 3:
					return m_PName;
				case 4:
					return m_Point;
				}
			}
			return 0;
		}
	}

	public class SGuildMineBlackLists : CMessage
	{
		public ulong	m_GUID;
		public int		m_Count;
		/// <summary>
		/// Holds up to 200 entries. m_Count says how many of those slots are meaningful. Unfilled
		/// slots are null, because allocating an array of a class type constructs no elements.
		/// </summary>
		public SGuildMineBlackList[] m_List = new HeaderProto.SGuildMineBlackList[200];

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[3];
			result[0].name = "GUID";
			result[0].type = sMemberInfo.MIType.eUInt64;
			result[0].size = 8;
			result[0].count = 0;
			result[1].name = "Count";
			result[1].type = sMemberInfo.MIType.eInt;
			result[1].size = 4;
			result[1].count = 0;
			result[2].name = "List";
			result[2].type = sMemberInfo.MIType.eMessage;
			result[2].size = 0;
			result[2].count = 200;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			if (idx < 3)
			{
				switch (idx)
				{
				case 0:
					return m_GUID;
				case 1:
					return m_Count;
				case 2:
					return m_List;
				}
			}
			return 0;
		}
	}

	/// <summary>
	/// A fixed set of seven scalars. Six are 4-byte ints, and the last is a 1-byte status, which is
	/// the only member declared with size 1.
	/// </summary>
	public class SRecommendTask : CMessage
	{
		public int	m_ID;
		public int	m_CD00;
		public int	m_CD01;
		public int	m_CD02;
		public int	m_Count;
		public int	m_ExpireTime;
		/// <summary>
		/// GetDesc tags this as eByte, size 1, and GetMemberValue boxes it as a byte, not an int.
		/// Code reading the boxed value must unbox it as byte.
		/// </summary>
		public byte	m_Status;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[7];
			result[0].name = "ID";
			result[0].type = sMemberInfo.MIType.eInt;
			result[0].size = 4;
			result[0].count = 0;
			result[1].name = "CD00";
			result[1].type = sMemberInfo.MIType.eInt;
			result[1].size = 4;
			result[1].count = 0;
			result[2].name = "CD01";
			result[2].type = sMemberInfo.MIType.eInt;
			result[2].size = 4;
			result[2].count = 0;
			result[3].name = "CD02";
			result[3].type = sMemberInfo.MIType.eInt;
			result[3].size = 4;
			result[3].count = 0;
			result[4].name = "Count";
			result[4].type = sMemberInfo.MIType.eInt;
			result[4].size = 4;
			result[4].count = 0;
			result[5].name = "ExpireTime";
			result[5].type = sMemberInfo.MIType.eInt;
			result[5].size = 4;
			result[5].count = 0;
			result[6].name = "Status";
			result[6].type = sMemberInfo.MIType.eByte;
			result[6].size = 1;
			result[6].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			if (idx < 7)
			{
				switch (idx)
				{
				case 0:
					return m_ID;
				case 1:
					return m_CD00;
				case 2:
					return m_CD01;
				case 3:
					return m_CD02;
				case 4:
					return m_Count;
				case 5:
					return m_ExpireTime;
				case 6:
					return m_Status;
				}
			}
			return 0;
		}
	}

	// 推荐人
	public class SRecommendRole : CMessage
	{
		/// <summary>
		/// DBIdx is a 4-byte int, while DBID and DigitID are 8-byte unsigned values (eUInt64). The
		/// name is a 256-byte fixed buffer at index 2.
		/// </summary>
		public int		m_DBIdx;
		public ulong	m_DBID;
		public byte[]	m_Name = new byte[256];
		public ulong	m_DigitID;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[4];
			result[0].name = "DBIdx";
			result[0].type = sMemberInfo.MIType.eInt;
			result[0].size = 4;
			result[0].count = 0;
			result[1].name = "DBID";
			result[1].type = sMemberInfo.MIType.eUInt64;
			result[1].size = 8;
			result[1].count = 0;
			result[2].name = "Name";
			result[2].type = sMemberInfo.MIType.eByte;
			result[2].size = 1;
			result[2].count = 256;
			result[3].name = "DigitID";
			result[3].type = sMemberInfo.MIType.eUInt64;
			result[3].size = 8;
			result[3].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			if (idx < 4)
			{
				switch (idx)
				{
				case 0:
					return m_DBIdx;
				case 1:
					return m_DBID;
				case 2:
					return m_Name;
				case 3:
					return m_DigitID;
				}
			}
			return 0;
		}
	}
	/// <summary>
	/// Four count-and-list pairs in a fixed order: recommenders, recommended tasks, recommended
	/// roles, recommender tasks. Each int count sits directly before its 100-slot array in both
	/// GetDesc and GetMemberValue, so indices 0, 2, 4 and 6 are counts and 1, 3, 5 and 7 are
	/// arrays.
	/// </summary>
	public class SRecommendInfo : CMessage
	{
		public int		m_RecommenderCount;
		/// <summary>
		/// Each of the four arrays is allocated at 100 slots to match the count 100 in its
		/// descriptor entry. Elements start null and only the first N, per the preceding count
		/// field, are expected to be filled.
		/// </summary>
		public SRecommendRole[]	m_RecommenderIds = new HeaderProto.SRecommendRole[100];
		public int		m_RecommendedTaskCount;
		public SRecommendTask[] m_RecommendedTasks = new HeaderProto.SRecommendTask[100];
		public int		m_RecommendedCount;
		public SRecommendRole[]	m_RecommendedIds = new HeaderProto.SRecommendRole[100];
		public int		m_RecommenderTaskCount;
		public SRecommendTask[] m_RecommenderTasks = new HeaderProto.SRecommendTask[100];

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[8];
			result[0].name = "RecommenderCount";
			result[0].type = sMemberInfo.MIType.eInt;
			result[0].size = 4;
			result[0].count = 0;
			result[1].name = "RecommenderIds";
			result[1].type = sMemberInfo.MIType.eMessage;
			result[1].size = 0;
			result[1].count = 100;
			result[2].name = "RecommendedTaskCount";
			result[2].type = sMemberInfo.MIType.eInt;
			result[2].size = 4;
			result[2].count = 0;
			result[3].name = "RecommendedTasks";
			result[3].type = sMemberInfo.MIType.eMessage;
			result[3].size = 0;
			result[3].count = 100;
			result[4].name = "RecommendedCount";
			result[4].type = sMemberInfo.MIType.eInt;
			result[4].size = 4;
			result[4].count = 0;
			result[5].name = "RecommendedIds";
			result[5].type = sMemberInfo.MIType.eMessage;
			result[5].size = 0;
			result[5].count = 100;
			result[6].name = "RecommenderTaskCount";
			result[6].type = sMemberInfo.MIType.eInt;
			result[6].size = 4;
			result[6].count = 0;
			result[7].name = "RecommenderTasks";
			result[7].type = sMemberInfo.MIType.eMessage;
			result[7].size = 0;
			result[7].count = 100;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			if (idx < 8)
			{
				switch (idx)
				{
				case 0:
					return m_RecommenderCount;
				case 1:
					return m_RecommenderIds;
				case 2:
					return m_RecommendedTaskCount;
				case 3:
					return m_RecommendedTasks;
				case 4:
					return m_RecommendedCount;
				case 5:
					return m_RecommendedIds;
				case 6:
					return m_RecommenderTaskCount;
				case 7:
					return m_RecommenderTasks;
				}
			}
			return 0;
		}
	}
	public class SRecommendQueryRoleReq : CMessage
	{
		/// <summary>
		/// The query keywords travel as a fixed 256-byte buffer, the class's only member (index 0).
		/// </summary>
		public byte[] m_KeyWords = new byte[256];

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[1];
			result[0].name = "KeyWords";
			result[0].type = sMemberInfo.MIType.eByte;
			result[0].size = 1;
			result[0].count = 256;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			if (idx == 0)
			{
				return m_KeyWords;
			}
			return 0;
		}
	}
	/// <summary>
	/// Carries a task count and up to 100 SRecommendTask entries, using the same count-then-array
	/// pattern as SRecommendInfo.
	/// </summary>
	public class SRecommendTaskUpdate : CMessage
	{
		public int			m_TaskCount;
		public SRecommendTask[]	m_Tasks = new HeaderProto.SRecommendTask[100];

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[2];
			result[0].name = "TaskCount";
			result[0].type = sMemberInfo.MIType.eInt;
			result[0].size = 4;
			result[0].count = 0;
			result[1].name = "Tasks";
			result[1].type = sMemberInfo.MIType.eMessage;
			result[1].size = 0;
			result[1].count = 100;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			if (idx < 2)
			{
				switch (idx)
				{
				case 0:
					return m_TaskCount;
				case 1:
					return m_Tasks;
				}
			}
			return 0;
		}
	}

	// 交易市场

	// 获取特定分页的交易
	public class SMarketInfoReq : CMessage
	{
		/// <summary>
		/// The single member of this request, an int category reported at index 0.
		/// </summary>
		public int m_Class;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[1];
			result[0].name = "Class";
			result[0].type = sMemberInfo.MIType.eInt;
			result[0].size = 4;
			result[0].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			if (idx == 0)
			{
				return m_Class;
			}
			return 0;
		}
	}
	/// <summary>
	/// Eleven members, all scalar. UID, Start and Seller are 8-byte unsigned values, and the rest
	/// are 4-byte ints. The declaration order here matches the descriptor order.
	/// </summary>
	public class SMarketItem : CMessage
	{
		public ulong		m_UID;
		public int			m_Type;
		public int			m_TID;
		public int			m_Count;
		public int			m_UP;
		public int			m_Class; 
		public int			m_Price;
		public int			m_PType;
		public ulong		m_Start;
		public ulong		m_Seller;
		public int			m_Status;
		public SMarketItem()
		{
		}
		/// <summary>
		/// The array length 11 and the GetMemberValue bound `idx &lt; 11` must change together when
		/// a member is added, or the new entry either cannot be written here or is never returned.
		/// </summary>
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[11];
			result[0].name = "UID";
			result[0].type = sMemberInfo.MIType.eUInt64;
			result[0].size = 8;
			result[0].count = 0;
			result[1].name = "Type";
			result[1].type = sMemberInfo.MIType.eInt;
			result[1].size = 4;
			result[1].count = 0;
			result[2].name = "TID";
			result[2].type = sMemberInfo.MIType.eInt;
			result[2].size = 4;
			result[2].count = 0;
			result[3].name = "Count";
			result[3].type = sMemberInfo.MIType.eInt;
			result[3].size = 4;
			result[3].count = 0;
			result[4].name = "UP";
			result[4].type = sMemberInfo.MIType.eInt;
			result[4].size = 4;
			result[4].count = 0;
			result[5].name = "Class";
			result[5].type = sMemberInfo.MIType.eInt;
			result[5].size = 4;
			result[5].count = 0;
			result[6].name = "Price";
			result[6].type = sMemberInfo.MIType.eInt;
			result[6].size = 4;
			result[6].count = 0;
			result[7].name = "PType";
			result[7].type = sMemberInfo.MIType.eInt;
			result[7].size = 4;
			result[7].count = 0;
			result[8].name = "Start";
			result[8].type = sMemberInfo.MIType.eUInt64;
			result[8].size = 8;
			result[8].count = 0;
			result[9].name = "Seller";
			result[9].type = sMemberInfo.MIType.eUInt64;
			result[9].size = 8;
			result[9].count = 0;
			result[10].name = "Status";
			result[10].type = sMemberInfo.MIType.eInt;
			result[10].size = 4;
			result[10].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			if (idx < 11)
			{
				switch (idx)
				{
				case 0:
					return m_UID;
				case 1:
					return m_Type;
				case 2:
					return m_TID;
				case 3:
					return m_Count;
				case 4:
					return m_UP;
				case 5:
					return m_Class;
				case 6:
					return m_Price;
				case 7:
					return m_PType;
				case 8:
					return m_Start;
				case 9:
					return m_Seller;
				case 10:
					return m_Status;
				}
			}
			return 0;
		}
	}

	public class SMarketItems : CMessage
	{
		public int m_Count;
		/// <summary>
		/// Up to 200 listings. Unlike SSellMarketItems, the count here is a 4-byte int.
		/// </summary>
		public SMarketItem[] m_Items = new HeaderProto.SMarketItem[200];

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[2];
			result[0].name = "Count";
			result[0].type = sMemberInfo.MIType.eInt;
			result[0].size = 4;
			result[0].count = 0;
			result[1].name = "Items";
			result[1].type = sMemberInfo.MIType.eMessage;
			result[1].size = 0;
			result[1].count = 200;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			if (idx < 2)
			{
				switch (idx)
				{
				case 0:
					return m_Count;
				case 1:
					return m_Items;
				}
			}
			return 0;
		}
	}

	// 上架出售列表
	public class SSellMarketItem : CMessage
	{
		/// <summary>
		/// The field declaration order differs from the wire order. GetDesc puts Item at index 1,
		/// right after UID, so the wire layout is UID, Item, Price, PType, Class, Name, CoolTime.
		/// </summary>
		public ulong		m_UID;
		public int			m_Price;
		public int			m_PType;
		public int			m_Class;
		public byte[]		m_Name = new byte[256];
		public ulong		m_CoolTime;
		public SXITEM		m_Item = new HeaderProto.SXITEM();
		public SSellMarketItem()
		{
		}
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[7];
			result[0].name = "UID";
			result[0].type = sMemberInfo.MIType.eUInt64;
			result[0].size = 8;
			result[0].count = 0;
			// The nested SXITEM is placed second on the wire even though m_Item is declared last.
			// GetMemberValue follows this descriptor order (case 1 returns m_Item), so reordering
			// either side alone would misalign every later member.
			result[1].name = "Item";
			result[1].type = sMemberInfo.MIType.eMessage;
			result[1].size = 0;
			result[1].count = 0;
			result[2].name = "Price";
			result[2].type = sMemberInfo.MIType.eInt;
			result[2].size = 4;
			result[2].count = 0;
			result[3].name = "PType";
			result[3].type = sMemberInfo.MIType.eInt;
			result[3].size = 4;
			result[3].count = 0;
			result[4].name = "Class";
			result[4].type = sMemberInfo.MIType.eInt;
			result[4].size = 4;
			result[4].count = 0;
			result[5].name = "Name";
			result[5].type = sMemberInfo.MIType.eByte;
			result[5].size = 1;
			result[5].count = 256;
			result[6].name = "CoolTime";
			result[6].type = sMemberInfo.MIType.eUInt64;
			result[6].size = 8;
			result[6].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			if (idx < 7)
			{
				switch (idx)
				{
				case 0:
					return m_UID;
				case 1:
					return m_Item;
				case 2:
					return m_Price;
				case 3:
					return m_PType;
				case 4:
					return m_Class;
				case 5:
					return m_Name;
				case 6:
					return m_CoolTime;
				}
			}
			return 0;
		}
	}

	public class SSellMarketItems : CMessage
	{
		/// <summary>
		/// The count is a single byte (eByte, size 1). It can express 0 to 255, which covers the
		/// 200-slot capacity below, so a full list of 200 still fits.
		/// </summary>
		public byte m_Count;
		public SSellMarketItem[] m_Items = new HeaderProto.SSellMarketItem[200];

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[2];
			result[0].name = "Count";
			result[0].type = sMemberInfo.MIType.eByte;
			result[0].size = 1;
			result[0].count = 0;
			result[1].name = "Items";
			result[1].type = sMemberInfo.MIType.eMessage;
			result[1].size = 0;
			result[1].count = 200;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			if (idx < 2)
			{
				switch (idx)
				{
				case 0:
					return m_Count;
				case 1:
					return m_Items;
				}
			}
			return 0;
		}
	}

	/// <summary>
	/// Five members describing one bid: an 8-byte id, three 4-byte amounts and an 8-byte TM value,
	/// in declaration order.
	/// </summary>
	public class SMarketBuyerInfo : CMessage
	{
		public ulong		m_DBID;
		public int			m_Money;
		public int			m_Cash;
		public int			m_NonCash;
		public ulong		m_TM;
		public SMarketBuyerInfo()
		{
		}
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[5];
			result[0].name = "DBID";
			result[0].type = sMemberInfo.MIType.eUInt64;
			result[0].size = 8;
			result[0].count = 0;
			result[1].name = "Money";
			result[1].type = sMemberInfo.MIType.eInt;
			result[1].size = 4;
			result[1].count = 0;
			result[2].name = "Cash";
			result[2].type = sMemberInfo.MIType.eInt;
			result[2].size = 4;
			result[2].count = 0;
			result[3].name = "NonCash";
			result[3].type = sMemberInfo.MIType.eInt;
			result[3].size = 4;
			result[3].count = 0;
			result[4].name = "TM";
			result[4].type = sMemberInfo.MIType.eUInt64;
			result[4].size = 8;
			result[4].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			if (idx < 5)
			{
				switch (idx)
				{
				case 0:
					return m_DBID;
				case 1:
					return m_Money;
				case 2:
					return m_Cash;
				case 3:
					return m_NonCash;
				case 4:
					return m_TM;
				}
			}
			return 0;
		}
	}

	// 物品黑名单
	public class SMarketBlackItemInfo : CMessage
	{
		/// <summary>
		/// The only member, an 8-byte UID at index 0.
		/// </summary>
		public ulong m_UID;

		public SMarketBlackItemInfo()
		{
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[1];
			result[0].name = "UID";
			result[0].type = sMemberInfo.MIType.eUInt64;
			result[0].size = 8;
			result[0].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			if (idx == 0)
			{
				return m_UID;
			}
			return 0;
		}
	}

	/// <summary>
	/// Twelve members. The wire order puts CurBidding at index 10 and IsBidding at index 11, the
	/// reverse of their declaration order. Both GetDesc and GetMemberValue use that wire order.
	/// </summary>
	public class SBlackMarketItem : CMessage
	{
		public ulong		m_UID;
		public int			m_Type;
		public ulong		m_ItemUID;
		public int			m_UP;
		public int			m_Class;
		public int			m_Price;
		public int			m_PType;
		public ulong		m_Start;
		public int			m_Status;
		public int			m_RoleCT;
		public int			m_IsBidding;
		/// <summary>
		/// A nested SMarketBuyerInfo, created eagerly so index 10 never returns null. Its
		/// descriptor entry is a single message (size 0, count 0).
		/// </summary>
		public SMarketBuyerInfo m_CurBidding = new HeaderProto.SMarketBuyerInfo();
		public SBlackMarketItem()
		{
		}
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[12];
			result[0].name = "UID";
			result[0].type = sMemberInfo.MIType.eUInt64;
			result[0].size = 8;
			result[0].count = 0;
			result[1].name = "Type";
			result[1].type = sMemberInfo.MIType.eInt;
			result[1].size = 4;
			result[1].count = 0;
			result[2].name = "ItemUID";
			result[2].type = sMemberInfo.MIType.eUInt64;
			result[2].size = 8;
			result[2].count = 0;
			result[3].name = "UP";
			result[3].type = sMemberInfo.MIType.eInt;
			result[3].size = 4;
			result[3].count = 0;
			result[4].name = "Class";
			result[4].type = sMemberInfo.MIType.eInt;
			result[4].size = 4;
			result[4].count = 0;
			result[5].name = "Price";
			result[5].type = sMemberInfo.MIType.eInt;
			result[5].size = 4;
			result[5].count = 0;
			result[6].name = "PType";
			result[6].type = sMemberInfo.MIType.eInt;
			result[6].size = 4;
			result[6].count = 0;
			result[7].name = "Start";
			result[7].type = sMemberInfo.MIType.eUInt64;
			result[7].size = 8;
			result[7].count = 0;
			result[8].name = "Status";
			result[8].type = sMemberInfo.MIType.eInt;
			result[8].size = 4;
			result[8].count = 0;
			result[9].name = "RoleCT";
			result[9].type = sMemberInfo.MIType.eInt;
			result[9].size = 4;
			result[9].count = 0;
			// Index 10 is the nested bidding record and index 11 is the int flag. GetMemberValue
			// follows this same swap.
			result[10].name = "CurBidding";
			result[10].type = sMemberInfo.MIType.eMessage;
			result[10].size = 0;
			result[10].count = 0;
			result[11].name = "IsBidding";
			result[11].type = sMemberInfo.MIType.eInt;
			result[11].size = 4;
			result[11].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			if (idx < 12)
			{
				switch (idx)
				{
				case 0:
					return m_UID;
				case 1:
					return m_Type;
				case 2:
					return m_ItemUID;
				case 3:
					return m_UP;
				case 4:
					return m_Class;
				case 5:
					return m_Price;
				case 6:
					return m_PType;
				case 7:
					return m_Start;
				case 8:
					return m_Status;
				case 9:
					return m_RoleCT;
				case 10:
					return m_CurBidding;
				case 11:
					return m_IsBidding;
				}
			}
			return 0;
		}
	}

	public class SBlackMarketItems : CMessage
	{
		public int m_Count;
		public SBlackMarketItem[] m_Items = new HeaderProto.SBlackMarketItem[200];

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[2];
			result[0].name = "Count";
			result[0].type = sMemberInfo.MIType.eInt;
			result[0].size = 4;
			result[0].count = 0;
			result[1].name = "Items";
			result[1].type = sMemberInfo.MIType.eMessage;
			result[1].size = 0;
			result[1].count = 200;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			if (idx < 2)
			{
				switch (idx)
				{
				case 0:
					return m_Count;
				case 1:
					return m_Items;
				}
			}
			return 0;
		}
	}

	// 交易物品详情
	public class SMarketItemDetail : CMessage
	{
		/// <summary>
		/// The fifteen members run from UID at index 0 to Biddings at index 14. Info, BInfo and
		/// CurBidding are single nested messages built up front, and m_Biddings is a 1000-slot
		/// array whose used length is given by m_BCount at index 13.
		/// </summary>
		public ulong		m_UID;
		public int			m_Type;
		public ulong		m_ItemUID;
		public int			m_TID;
		public int			m_Class;
		public int			m_Price;
		public int			m_PType;
		public ulong		m_Start;
		public int			m_Status;
		public SXITEM		m_Info = new HeaderProto.SXITEM();
		public int			m_BTotalCount;
		public SMarketBlackItemInfo m_BInfo = new HeaderProto.SMarketBlackItemInfo();
		public SMarketBuyerInfo m_CurBidding = new HeaderProto.SMarketBuyerInfo();
		public int			m_BCount;
		/// <summary>
		/// Allocated at 1000 slots to match count 1000 in descriptor entry 14. Slots start null.
		/// The class also carries a separate BTotalCount at index 10 besides BCount.
		/// </summary>
		public SMarketBuyerInfo[]	m_Biddings = new HeaderProto.SMarketBuyerInfo[1000];

		public SMarketItemDetail()
		{

		}

		public override sMemberInfo[] GetDesc()
		{
			// The array length comes from the constant MAX_TEAM_ROLE_FULL rather than a literal.
			// Because the code writes result[0] through result[14], the constant must be at least
			// 15 or this method throws IndexOutOfRangeException. If it is larger, the trailing
			// entries stay default sMemberInfo values.
			sMemberInfo[] result = new sMemberInfo[MAX_TEAM_ROLE_FULL];
			result[0].name = "UID";
			result[0].type = sMemberInfo.MIType.eUInt64;
			result[0].size = 8;
			result[0].count = 0;
			result[1].name = "Type";
			result[1].type = sMemberInfo.MIType.eInt;
			result[1].size = 4;
			result[1].count = 0;
			result[2].name = "ItemUID";
			result[2].type = sMemberInfo.MIType.eUInt64;
			result[2].size = 8;
			result[2].count = 0;
			result[3].name = "TID";
			result[3].type = sMemberInfo.MIType.eInt;
			result[3].size = 4;
			result[3].count = 0;
			result[4].name = "Class";
			result[4].type = sMemberInfo.MIType.eInt;
			result[4].size = 4;
			result[4].count = 0;
			result[5].name = "Price";
			result[5].type = sMemberInfo.MIType.eInt;
			result[5].size = 4;
			result[5].count = 0;
			result[6].name = "PType";
			result[6].type = sMemberInfo.MIType.eInt;
			result[6].size = 4;
			result[6].count = 0;
			result[7].name = "Start";
			result[7].type = sMemberInfo.MIType.eUInt64;
			result[7].size = 8;
			result[7].count = 0;
			result[8].name = "Status";
			result[8].type = sMemberInfo.MIType.eInt;
			result[8].size = 4;
			result[8].count = 0;
			result[9].name = "Info";
			result[9].type = sMemberInfo.MIType.eMessage;
			result[9].size = 0;
			result[9].count = 0;
			result[10].name = "BTotalCount";
			result[10].type = sMemberInfo.MIType.eInt;
			result[10].size = 4;
			result[10].count = 0;
			result[11].name = "BInfo";
			result[11].type = sMemberInfo.MIType.eMessage;
			result[11].size = 0;
			result[11].count = 0;
			result[12].name = "CurBidding";
			result[12].type = sMemberInfo.MIType.eMessage;
			result[12].size = 0;
			result[12].count = 0;
			result[13].name = "BCount";
			result[13].type = sMemberInfo.MIType.eInt;
			result[13].size = 4;
			result[13].count = 0;
			result[14].name = "Biddings";
			result[14].type = sMemberInfo.MIType.eMessage;
			result[14].size = 0;
			result[14].count = 1000;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			// The bound uses the same constant as the descriptor length. Indices from 15 up to
			// that bound match no case and fall through to the boxed 0 below.
			if (idx < MAX_TEAM_ROLE_FULL)
			{
				switch (idx)
				{
				case 0:
					return m_UID;
				case 1:
					return m_Type;
				case 2:
					return m_ItemUID;
				case 3:
					return m_TID;
				case 4:
					return m_Class;
				case 5:
					return m_Price;
				case 6:
					return m_PType;
				case 7:
					return m_Start;
				case 8:
					return m_Status;
				case 9:
					return m_Info;
				case 10:
					return m_BTotalCount;
				case 11:
					return m_BInfo;
				case 12:
					return m_CurBidding;
				case 13:
					return m_BCount;
				case 14:
					return m_Biddings;
				}
			}
			return 0;
		}
	}

	// 查询每个分类类型的物品数量
	public class SMarketItemCountReq : CMessage
	{
		public int m_Count;
		/// <summary>
		/// A request listing up to 1000 category ids as a primitive int array (eInt, size 4, count
		/// 1000), so the block is 4000 bytes. m_Count gives how many leading entries are in use.
		/// </summary>
		public int[] m_Classes = new int[1000];

		public SMarketItemCountReq()
		{
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[2];
			result[0].name = "Count";
			result[0].type = sMemberInfo.MIType.eInt;
			result[0].size = 4;
			result[0].count = 0;
			result[1].name = "Classes";
			result[1].type = sMemberInfo.MIType.eInt;
			result[1].size = 4;
			result[1].count = 1000;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			if (idx < 2)
			{
				switch (idx)
				{
				case 0:
					return m_Count;
				case 1:
					return m_Classes;
				}
			}
			return 0;
		}
	}

	public class SMarketItemCountInfo : CMessage
	{
		/// <summary>
		/// A single category-and-count pair. Class is at index 0 and Count at index 1, and both are
		/// 4-byte ints.
		/// </summary>
		public int m_Class;
		public int m_Count;

		public SMarketItemCountInfo()
		{
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[2];
			result[0].name = "Class";
			result[0].type = sMemberInfo.MIType.eInt;
			result[0].size = 4;
			result[0].count = 0;
			result[1].name = "Count";
			result[1].type = sMemberInfo.MIType.eInt;
			result[1].size = 4;
			result[1].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			if (idx < 2)
			{
				switch (idx)
				{
				case 0:
					return m_Class;
				case 1:
					return m_Count;
				}
			}
			return 0;
		}
	}

	public class SMarketItemCountInfos : CMessage
	{
		public int m_Count;
		/// <summary>
		/// Up to 1000 category/count pairs returned together. Entries are null until assigned, and
		/// m_Count bounds the meaningful prefix.
		/// </summary>
		public SMarketItemCountInfo[] m_Info = new HeaderProto.SMarketItemCountInfo[1000];

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[2];
			result[0].name = "Count";
			result[0].type = sMemberInfo.MIType.eInt;
			result[0].size = 4;
			result[0].count = 0;
			result[1].name = "Info";
			result[1].type = sMemberInfo.MIType.eMessage;
			result[1].size = 0;
			result[1].count = 1000;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			if (idx < 2)
			{
				switch (idx)
				{
				case 0:
					return m_Count;
				case 1:
					return m_Info;
				}
			}
			return 0;
		}
	}

	#region 组队竞技排行榜
	/// <summary>
	/// Two 4-byte ints, SceneID at index 0 and Level at index 1, identifying which ranking is
	/// requested.
	/// </summary>
	public class STeamChRankReq : CMessage
	{
		public int	m_SceneID;
		public int	m_Level;

		public STeamChRankReq()
		{
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[2];
			result[0].name = "SceneID";
			result[0].type = sMemberInfo.MIType.eInt;
			result[0].size = 4;
			result[0].count = 0;
			result[1].name = "Level";
			result[1].type = sMemberInfo.MIType.eInt;
			result[1].size = 4;
			result[1].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			if (idx < 2)
			{
				switch (idx)
				{
				case 0:
					return m_SceneID;
				case 1:
					return m_Level;
				}
			}
			return 0;
		}
	}

	public class STeamChSceneRole : CMessage
	{
		public ulong  m_RID;
		/// <summary>
		/// This name buffer is 32 bytes, unlike the 256-byte name buffers elsewhere. The descriptor
		/// count 32 and this allocation length must stay equal.
		/// </summary>
		public byte[]	m_RoleName = new byte[32];

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[2];
			result[0].name = "RID";
			result[0].type = sMemberInfo.MIType.eUInt64;
			result[0].size = 8;
			result[0].count = 0;
			result[1].name = "RoleName";
			result[1].type = sMemberInfo.MIType.eByte;
			result[1].size = 1;
			result[1].count = 32;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			if (idx < 2)
			{
				switch (idx)
				{
				case 0:
					return m_RID;
				case 1:
					return m_RoleName;
				}
			}
			return 0;
		}
	}

	public partial class STeamChSceneTime : CMessage
	{
		/// <summary>
		/// Three int members for the scene record. This part of the partial class declares only
		/// fields, with no GetDesc or GetMemberValue alongside them.
		/// </summary>
		public int		m_TM;
		public int		m_LV;
		public int		m_Count;
		/// <summary>
		/// Three role slots, each null until an STeamChSceneRole is assigned. m_Count is the
		/// companion counter for how many are filled.
		/// </summary>
		public STeamChSceneRole[] m_Roles = new HeaderProto.STeamChSceneRole[3];
	}
	#endregion
}
