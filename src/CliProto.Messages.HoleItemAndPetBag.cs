public partial class CliProto
{
	public partial class ITEMUP_COST : CMessage
	{
		/// <summary>
		/// Describes the two members in wire order: a 4-byte signed Count followed by an 8-byte
		/// unsigned ItemUUID. A count of 0 marks each one as a single value rather than an array.
		/// Every GetDesc in this class family follows the same pattern. Scalar sizes are 1 for
		/// eByte, 4 for eInt and 8 for eUInt64, while nested messages always report size 0.
		/// </summary>
		public override sMemberInfo[] GetDesc()
		{
			// The fields are written straight into fresh array slots with no per-slot allocation.
			// That only works because sMemberInfo is a value type, so every slot already exists
			// when the array is created.
			sMemberInfo[] result = new sMemberInfo[2];
			result[0].name = "Count";
			result[0].type = sMemberInfo.MIType.eInt;
			result[0].size = 4;
			result[0].count = 0;
			result[1].name = "ItemUUID";
			result[1].type = sMemberInfo.MIType.eUInt64;
			result[1].size = 8;
			result[1].count = 0;
			return result;
		}

		/// <summary>
		/// Returns the member at the same index GetDesc gave it, so the two methods must be changed
		/// together. Index 0 yields m_Count and index 1 yields m_ItemUUID. Reordering one method
		/// without the other would pair a descriptor with the wrong value.
		/// </summary>
		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_Count;
			case 1:
				return m_ItemUUID;
			// Any other index, such as 2 or -1, yields a boxed int zero rather than a value of the
			// member's own type. Every GetMemberValue in this class family falls back this way.
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Carries an up-type byte, a target item UUID, a byte count, a fixed block of six ITEMUP_COST
	/// entries and an int UseProtect. The five members are exposed in that order through GetDesc
	/// and GetMemberValue.
	/// </summary>
	public class CS_ROLE_ITEMUP_RPT : CMessage
	{
		/// <summary>
		/// The constructor copies this value into id, so each new instance carries 2118. No other
		/// static_id in this class family shares that number.
		/// </summary>
		public static ushort static_id = 2118;

		public byte m_UpType;

		public ulong m_ItemUUID;

		/// <summary>
		/// Declared as a byte, so it only holds 0 to 255, unlike the int Count inside each
		/// ITEMUP_COST entry.
		/// </summary>
		public byte m_Count;

		public ITEMUP_COST[] m_OtherItemUUID;

		public int m_UseProtect;

		/// <summary>
		/// Stamps the message id and allocates the fixed-size entry array in one step, so a new
		/// instance never has a null m_OtherItemUUID.
		/// </summary>
		public CS_ROLE_ITEMUP_RPT()
		{
			id = static_id;
			// The length 6 matches count 6 in descriptor 3. ITEMUP_COST is a class, so all six
			// slots hold null references until a caller assigns them.
			m_OtherItemUUID = new ITEMUP_COST[6];
		}

		/// <summary>
		/// Declares UpType, ItemUUID, Count, OtherItemUUID and UseProtect in that order.
		/// GetMemberValue below returns them at indices 0 to 4.
		/// </summary>
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[5];
			result[0].name = "UpType";
			result[0].type = sMemberInfo.MIType.eByte;
			result[0].size = 1;
			result[0].count = 0;
			result[1].name = "ItemUUID";
			result[1].type = sMemberInfo.MIType.eUInt64;
			result[1].size = 8;
			result[1].count = 0;
			result[2].name = "Count";
			result[2].type = sMemberInfo.MIType.eByte;
			result[2].size = 1;
			result[2].count = 0;
			// For a nested-message member, size stays 0 and count gives the number of elements,
			// here the six ITEMUP_COST entries.
			result[3].name = "OtherItemUUID";
			result[3].type = sMemberInfo.MIType.eMessage;
			result[3].size = 0;
			result[3].count = 6;
			result[4].name = "UseProtect";
			result[4].type = sMemberInfo.MIType.eInt;
			result[4].size = 4;
			result[4].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_UpType;
			case 1:
				return m_ItemUUID;
			case 2:
				return m_Count;
			case 3:
				// Returns the array object itself, so changes made through the returned reference
				// are seen by the message.
				return m_OtherItemUUID;
			case 4:
				return m_UseProtect;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Echoes an UpType byte and an ItemUUID, with the same types and sizes as the first two
	/// members of CS_ROLE_ITEMUP_RPT.
	/// </summary>
	public class SC_ROLE_ITEMUP_ACK : CMessage
	{
		/// <summary>
		/// 2120 is higher than SC_ROLE_ITEMUP_NTF's 2119 even though this class comes first. Each
		/// message's number comes from its static_id, not from where the class sits in the file.
		/// </summary>
		public static ushort static_id = 2120;

		public byte m_UpType;

		public ulong m_ItemUUID;

		public SC_ROLE_ITEMUP_ACK()
		{
			id = static_id;
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[2];
			result[0].name = "UpType";
			result[0].type = sMemberInfo.MIType.eByte;
			result[0].size = 1;
			result[0].count = 0;
			result[1].name = "ItemUUID";
			result[1].type = sMemberInfo.MIType.eUInt64;
			result[1].size = 8;
			result[1].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_UpType;
			case 1:
				return m_ItemUUID;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Carries an item UUID, two int values Up and CurUp, and a one-byte OK field, described in
	/// that order.
	/// </summary>
	public class SC_ROLE_ITEMUP_NTF : CMessage
	{
		public static ushort static_id = 2119;

		public ulong m_ItemUUID;

		public int m_Up;

		public int m_CurUp;

		public byte m_OK;

		public SC_ROLE_ITEMUP_NTF()
		{
			id = static_id;
		}

		/// <summary>
		/// The declared sizes add up to 8 + 4 + 4 + 1 = 17 bytes across the four scalar members,
		/// with none of them an array.
		/// </summary>
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[4];
			result[0].name = "ItemUUID";
			result[0].type = sMemberInfo.MIType.eUInt64;
			result[0].size = 8;
			result[0].count = 0;
			result[1].name = "Up";
			result[1].type = sMemberInfo.MIType.eInt;
			result[1].size = 4;
			result[1].count = 0;
			result[2].name = "CurUp";
			result[2].type = sMemberInfo.MIType.eInt;
			result[2].size = 4;
			result[2].count = 0;
			result[3].name = "OK";
			result[3].type = sMemberInfo.MIType.eByte;
			result[3].size = 1;
			result[3].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_ItemUUID;
			case 1:
				return m_Up;
			case 2:
				return m_CurUp;
			case 3:
				return m_OK;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Pairs an int Count with a fixed block of 600 HeaderProto.SROLE_SUIT entries.
	/// </summary>
	public class SC_ROLE_SUIT_NTF : CMessage
	{
		public static ushort static_id = 2121;

		public int m_Count;

		public HeaderProto.SROLE_SUIT[] m_Suit;

		public SC_ROLE_SUIT_NTF()
		{
			id = static_id;
			// 600 elements are allocated to match count 600 in the Suit descriptor. m_Count is a
			// separate int, and nothing in this class ties its value to the array length.
			m_Suit = new HeaderProto.SROLE_SUIT[600];
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[2];
			result[0].name = "Count";
			result[0].type = sMemberInfo.MIType.eInt;
			result[0].size = 4;
			result[0].count = 0;
			result[1].name = "Suit";
			result[1].type = sMemberInfo.MIType.eMessage;
			result[1].size = 0;
			// If the allocation size above changes, this count must change with it, or the
			// descriptor will disagree with the array it describes.
			result[1].count = 600;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_Count;
			case 1:
				return m_Suit;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// A payload with no static_id and no constructor of its own. It appears here as the Hole
	/// member of CS_ROLE_HOLE_ON_REQ and SC_ROLE_HOLE_ON_ACK.
	/// </summary>
	public class SROLE_HOLE_ON : CMessage
	{
		public byte m_HoleIndex;

		public ulong m_ItemUUID;

		public ulong m_OtherUUID;

		/// <summary>
		/// Three members: a byte HoleIndex, then two 8-byte UUIDs, ItemUUID and OtherUUID.
		/// </summary>
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[3];
			result[0].name = "HoleIndex";
			result[0].type = sMemberInfo.MIType.eByte;
			result[0].size = 1;
			result[0].count = 0;
			result[1].name = "ItemUUID";
			result[1].type = sMemberInfo.MIType.eUInt64;
			result[1].size = 8;
			result[1].count = 0;
			result[2].name = "OtherUUID";
			result[2].type = sMemberInfo.MIType.eUInt64;
			result[2].size = 8;
			result[2].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_HoleIndex;
			case 1:
				return m_ItemUUID;
			case 2:
				return m_OtherUUID;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Wraps one SROLE_HOLE_ON under id 2122, so its whole content sits at index 0.
	/// </summary>
	public class CS_ROLE_HOLE_ON_REQ : CMessage
	{
		public static ushort static_id = 2122;

		/// <summary>
		/// Created together with the request, so m_Hole is not null on a fresh instance, and
		/// callers can fill its fields directly.
		/// </summary>
		public SROLE_HOLE_ON m_Hole = new SROLE_HOLE_ON();

		public CS_ROLE_HOLE_ON_REQ()
		{
			id = static_id;
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[1];
			result[0].name = "Hole";
			result[0].type = sMemberInfo.MIType.eMessage;
			result[0].size = 0;
			// A single nested message: size 0 as for every eMessage member, and count 0 because it
			// is not an array.
			result[0].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_Hole;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Returns an int Error ahead of the same SROLE_HOLE_ON payload type the request uses. Error is
	/// index 0 and Hole is index 1.
	/// </summary>
	public class SC_ROLE_HOLE_ON_ACK : CMessage
	{
		public static ushort static_id = 2123;

		public int m_Error;

		/// <summary>
		/// Allocated eagerly, like the request's payload, so index 1 of GetMemberValue returns an
		/// object on a new instance.
		/// </summary>
		public SROLE_HOLE_ON m_Hole = new SROLE_HOLE_ON();

		public SC_ROLE_HOLE_ON_ACK()
		{
			id = static_id;
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[2];
			result[0].name = "Error";
			result[0].type = sMemberInfo.MIType.eInt;
			result[0].size = 4;
			result[0].count = 0;
			result[1].name = "Hole";
			result[1].type = sMemberInfo.MIType.eMessage;
			result[1].size = 0;
			result[1].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_Error;
			case 1:
				return m_Hole;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Has the same layout as SROLE_HOLE_ON without OtherUUID: a byte HoleIndex followed by an
	/// 8-byte ItemUUID.
	/// </summary>
	public class SROLE_HOLE_OFF : CMessage
	{
		public byte m_HoleIndex;

		public ulong m_ItemUUID;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[2];
			result[0].name = "HoleIndex";
			result[0].type = sMemberInfo.MIType.eByte;
			result[0].size = 1;
			result[0].count = 0;
			result[1].name = "ItemUUID";
			result[1].type = sMemberInfo.MIType.eUInt64;
			result[1].size = 8;
			result[1].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_HoleIndex;
			case 1:
				return m_ItemUUID;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Wraps one SROLE_HOLE_OFF under id 2124, with the same single-member descriptor shape as
	/// CS_ROLE_HOLE_ON_REQ.
	/// </summary>
	public class CS_ROLE_HOLE_OFF_REQ : CMessage
	{
		public static ushort static_id = 2124;

		public SROLE_HOLE_OFF m_Hole = new SROLE_HOLE_OFF();

		public CS_ROLE_HOLE_OFF_REQ()
		{
			id = static_id;
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[1];
			result[0].name = "Hole";
			result[0].type = sMemberInfo.MIType.eMessage;
			result[0].size = 0;
			result[0].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_Hole;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Mirrors SC_ROLE_HOLE_ON_ACK: an int Error at index 0 and the SROLE_HOLE_OFF payload at index
	/// 1.
	/// </summary>
	public class SC_ROLE_HOLE_OFF_ACK : CMessage
	{
		public static ushort static_id = 2125;

		public int m_Error;

		public SROLE_HOLE_OFF m_Hole = new SROLE_HOLE_OFF();

		public SC_ROLE_HOLE_OFF_ACK()
		{
			id = static_id;
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[2];
			result[0].name = "Error";
			result[0].type = sMemberInfo.MIType.eInt;
			result[0].size = 4;
			result[0].count = 0;
			result[1].name = "Hole";
			result[1].type = sMemberInfo.MIType.eMessage;
			result[1].size = 0;
			result[1].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_Error;
			case 1:
				return m_Hole;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// A payload of two 8-byte UUIDs, ItemUUID and Item2UUID, with no id of its own.
	/// </summary>
	public class SROLE_HOLE_REFRESH : CMessage
	{
		public ulong m_ItemUUID;

		public ulong m_Item2UUID;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[2];
			result[0].name = "ItemUUID";
			result[0].type = sMemberInfo.MIType.eUInt64;
			result[0].size = 8;
			result[0].count = 0;
			result[1].name = "Item2UUID";
			result[1].type = sMemberInfo.MIType.eUInt64;
			result[1].size = 8;
			result[1].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_ItemUUID;
			case 1:
				return m_Item2UUID;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Wraps one SROLE_HOLE_REFRESH under id 2126.
	/// </summary>
	public class CS_ROLE_HOLE_REFRESH_REQ : CMessage
	{
		public static ushort static_id = 2126;

		public SROLE_HOLE_REFRESH m_Hole = new SROLE_HOLE_REFRESH();

		public CS_ROLE_HOLE_REFRESH_REQ()
		{
			id = static_id;
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[1];
			result[0].name = "Hole";
			result[0].type = sMemberInfo.MIType.eMessage;
			result[0].size = 0;
			result[0].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_Hole;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Adds an SDropInfoList between Error and Hole. The descriptor order Error, Drops, Hole is the
	/// index order GetMemberValue follows, 0 to 2.
	/// </summary>
	public class SC_ROLE_HOLE_REFRESH_ACK : CMessage
	{
		public static ushort static_id = 2127;

		public int m_Error;

		/// <summary>
		/// Both nested members are created when the object is built, so indices 1 and 2 return
		/// objects rather than null on a new instance.
		/// </summary>
		public SDropInfoList m_Drops = new SDropInfoList();

		public SROLE_HOLE_REFRESH m_Hole = new SROLE_HOLE_REFRESH();

		public SC_ROLE_HOLE_REFRESH_ACK()
		{
			id = static_id;
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[3];
			result[0].name = "Error";
			result[0].type = sMemberInfo.MIType.eInt;
			result[0].size = 4;
			result[0].count = 0;
			result[1].name = "Drops";
			result[1].type = sMemberInfo.MIType.eMessage;
			result[1].size = 0;
			result[1].count = 0;
			result[2].name = "Hole";
			result[2].type = sMemberInfo.MIType.eMessage;
			result[2].size = 0;
			result[2].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_Error;
			case 1:
				return m_Drops;
			case 2:
				return m_Hole;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// A payload of three 8-byte UUIDs, described and indexed in the order ItemUUID, Item2UUID,
	/// Item3UUID.
	/// </summary>
	public class SROLE_HOLE_MERGE : CMessage
	{
		public ulong m_ItemUUID;

		public ulong m_Item2UUID;

		public ulong m_Item3UUID;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[3];
			result[0].name = "ItemUUID";
			result[0].type = sMemberInfo.MIType.eUInt64;
			result[0].size = 8;
			result[0].count = 0;
			result[1].name = "Item2UUID";
			result[1].type = sMemberInfo.MIType.eUInt64;
			result[1].size = 8;
			result[1].count = 0;
			result[2].name = "Item3UUID";
			result[2].type = sMemberInfo.MIType.eUInt64;
			result[2].size = 8;
			result[2].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_ItemUUID;
			case 1:
				return m_Item2UUID;
			case 2:
				return m_Item3UUID;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Wraps one SROLE_HOLE_MERGE under id 2128.
	/// </summary>
	public class CS_ROLE_HOLE_MERGE_REQ : CMessage
	{
		public static ushort static_id = 2128;

		public SROLE_HOLE_MERGE m_Hole = new SROLE_HOLE_MERGE();

		public CS_ROLE_HOLE_MERGE_REQ()
		{
			id = static_id;
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[1];
			result[0].name = "Hole";
			result[0].type = sMemberInfo.MIType.eMessage;
			result[0].size = 0;
			result[0].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_Hole;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Has the same three-member shape as SC_ROLE_HOLE_REFRESH_ACK (Error, Drops, Hole), with an
	/// SROLE_HOLE_MERGE as the Hole payload.
	/// </summary>
	public class SC_ROLE_HOLE_MERGE_ACK : CMessage
	{
		public static ushort static_id = 2129;

		public int m_Error;

		public SDropInfoList m_Drops = new SDropInfoList();

		public SROLE_HOLE_MERGE m_Hole = new SROLE_HOLE_MERGE();

		public SC_ROLE_HOLE_MERGE_ACK()
		{
			id = static_id;
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[3];
			result[0].name = "Error";
			result[0].type = sMemberInfo.MIType.eInt;
			result[0].size = 4;
			result[0].count = 0;
			result[1].name = "Drops";
			result[1].type = sMemberInfo.MIType.eMessage;
			result[1].size = 0;
			result[1].count = 0;
			result[2].name = "Hole";
			result[2].type = sMemberInfo.MIType.eMessage;
			result[2].size = 0;
			result[2].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_Error;
			case 1:
				return m_Drops;
			case 2:
				return m_Hole;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Pairs one 8-byte ItemUUID with an int Count, unlike SROLE_HOLE_MERGE, which lists three
	/// UUIDs.
	/// </summary>
	public class SROLE_HOLE_MERGE2 : CMessage
	{
		public ulong m_ItemUUID;

		public int m_Count;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[2];
			result[0].name = "ItemUUID";
			result[0].type = sMemberInfo.MIType.eUInt64;
			result[0].size = 8;
			result[0].count = 0;
			result[1].name = "Count";
			result[1].type = sMemberInfo.MIType.eInt;
			result[1].size = 4;
			result[1].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_ItemUUID;
			case 1:
				return m_Count;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Wraps one SROLE_HOLE_MERGE2 under id 2130.
	/// </summary>
	public class CS_ROLE_HOLE_MERGE2_REQ : CMessage
	{
		public static ushort static_id = 2130;

		public SROLE_HOLE_MERGE2 m_Hole = new SROLE_HOLE_MERGE2();

		public CS_ROLE_HOLE_MERGE2_REQ()
		{
			id = static_id;
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[1];
			result[0].name = "Hole";
			result[0].type = sMemberInfo.MIType.eMessage;
			result[0].size = 0;
			result[0].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_Hole;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Shaped like the other hole ACKs with drops: an int Error, an SDropInfoList, then the
	/// SROLE_HOLE_MERGE2 payload.
	/// </summary>
	public class SC_ROLE_HOLE_MERGE2_ACK : CMessage
	{
		public static ushort static_id = 2131;

		public int m_Error;

		public SDropInfoList m_Drops = new SDropInfoList();

		public SROLE_HOLE_MERGE2 m_Hole = new SROLE_HOLE_MERGE2();

		public SC_ROLE_HOLE_MERGE2_ACK()
		{
			id = static_id;
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[3];
			result[0].name = "Error";
			result[0].type = sMemberInfo.MIType.eInt;
			result[0].size = 4;
			result[0].count = 0;
			result[1].name = "Drops";
			result[1].type = sMemberInfo.MIType.eMessage;
			result[1].size = 0;
			result[1].count = 0;
			result[2].name = "Hole";
			result[2].type = sMemberInfo.MIType.eMessage;
			result[2].size = 0;
			result[2].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_Error;
			case 1:
				return m_Drops;
			case 2:
				return m_Hole;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Carries two ints, LockType and Lock, followed by one 8-byte UUID, described and indexed in
	/// that order.
	/// </summary>
	public class CS_LOCK_RPT : CMessage
	{
		public static ushort static_id = 2140;

		public int m_LockType;

		public int m_Lock;

		public ulong m_UUID;

		public CS_LOCK_RPT()
		{
			id = static_id;
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[3];
			result[0].name = "LockType";
			result[0].type = sMemberInfo.MIType.eInt;
			result[0].size = 4;
			result[0].count = 0;
			result[1].name = "Lock";
			result[1].type = sMemberInfo.MIType.eInt;
			result[1].size = 4;
			result[1].count = 0;
			result[2].name = "UUID";
			result[2].type = sMemberInfo.MIType.eUInt64;
			result[2].size = 8;
			result[2].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_LockType;
			case 1:
				return m_Lock;
			case 2:
				return m_UUID;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Carries an item UUID, an int Count and a byte UseType. GetMemberValue returns them at
	/// indices 0, 1 and 2.
	/// </summary>
	public class CS_ROLE_USEITEM_REQ : CMessage
	{
		public static ushort static_id = 2141;

		public ulong m_UUID;

		public int m_Count;

		public byte m_UseType;

		public CS_ROLE_USEITEM_REQ()
		{
			id = static_id;
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[3];
			result[0].name = "UUID";
			result[0].type = sMemberInfo.MIType.eUInt64;
			result[0].size = 8;
			result[0].count = 0;
			result[1].name = "Count";
			result[1].type = sMemberInfo.MIType.eInt;
			result[1].size = 4;
			result[1].count = 0;
			result[2].name = "UseType";
			result[2].type = sMemberInfo.MIType.eByte;
			result[2].size = 1;
			result[2].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_UUID;
			case 1:
				return m_Count;
			case 2:
				return m_UseType;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Carries an int Error and a byte UseType. The following three classes share this exact layout
	/// and differ only in static_id, 2161 to 2163.
	/// </summary>
	public class SC_ROLE_USEITEM_START_ACK : CMessage
	{
		public static ushort static_id = 2160;

		public int m_Error;

		public byte m_UseType;

		public SC_ROLE_USEITEM_START_ACK()
		{
			id = static_id;
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[2];
			result[0].name = "Error";
			result[0].type = sMemberInfo.MIType.eInt;
			result[0].size = 4;
			result[0].count = 0;
			result[1].name = "UseType";
			result[1].type = sMemberInfo.MIType.eByte;
			result[1].size = 1;
			result[1].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_Error;
			case 1:
				return m_UseType;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Same two-member layout as SC_ROLE_USEITEM_START_ACK, under id 2161.
	/// </summary>
	public class SC_ROLE_USEITEM_END_ACK : CMessage
	{
		public static ushort static_id = 2161;

		public int m_Error;

		public byte m_UseType;

		public SC_ROLE_USEITEM_END_ACK()
		{
			id = static_id;
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[2];
			result[0].name = "Error";
			result[0].type = sMemberInfo.MIType.eInt;
			result[0].size = 4;
			result[0].count = 0;
			result[1].name = "UseType";
			result[1].type = sMemberInfo.MIType.eByte;
			result[1].size = 1;
			result[1].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_Error;
			case 1:
				return m_UseType;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Same two-member layout as SC_ROLE_USEITEM_START_ACK, under id 2162.
	/// </summary>
	public class SC_ROLE_SELLITEM_START_ACK : CMessage
	{
		public static ushort static_id = 2162;

		public int m_Error;

		public byte m_UseType;

		public SC_ROLE_SELLITEM_START_ACK()
		{
			id = static_id;
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[2];
			result[0].name = "Error";
			result[0].type = sMemberInfo.MIType.eInt;
			result[0].size = 4;
			result[0].count = 0;
			result[1].name = "UseType";
			result[1].type = sMemberInfo.MIType.eByte;
			result[1].size = 1;
			result[1].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_Error;
			case 1:
				return m_UseType;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Same two-member layout as SC_ROLE_USEITEM_START_ACK, under id 2163.
	/// </summary>
	public class SC_ROLE_SELLITEM_END_ACK : CMessage
	{
		public static ushort static_id = 2163;

		public int m_Error;

		public byte m_UseType;

		public SC_ROLE_SELLITEM_END_ACK()
		{
			id = static_id;
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[2];
			result[0].name = "Error";
			result[0].type = sMemberInfo.MIType.eInt;
			result[0].size = 4;
			result[0].count = 0;
			result[1].name = "UseType";
			result[1].type = sMemberInfo.MIType.eByte;
			result[1].size = 1;
			result[1].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_Error;
			case 1:
				return m_UseType;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Carries a single 8-byte UUID at index 0.
	/// </summary>
	public class CS_PET_USEITEM_REQ : CMessage
	{
		public static ushort static_id = 2143;

		public ulong m_UUID;

		public CS_PET_USEITEM_REQ()
		{
			id = static_id;
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[1];
			result[0].name = "UUID";
			result[0].type = sMemberInfo.MIType.eUInt64;
			result[0].size = 8;
			result[0].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_UUID;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Declares no members and overrides neither GetDesc nor GetMemberValue, so it relies on
	/// whatever CMessage provides for both. Only its id, 2144, is set here.
	/// </summary>
	public class SC_PET_USEITEM_ACK : CMessage
	{
		public static ushort static_id = 2144;

		public SC_PET_USEITEM_ACK()
		{
			id = static_id;
		}
	}

	/// <summary>
	/// Pairs an int MaxPetBagCount with one nested HeaderProto.SXITEMS, which is created up front
	/// so index 1 is not null on a new instance.
	/// </summary>
	public class SC_PET_BAG_NTF : CMessage
	{
		public static ushort static_id = 2317;

		public int m_MaxPetBagCount;

		public HeaderProto.SXITEMS m_Items = new HeaderProto.SXITEMS();

		public SC_PET_BAG_NTF()
		{
			id = static_id;
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[2];
			result[0].name = "MaxPetBagCount";
			result[0].type = sMemberInfo.MIType.eInt;
			result[0].size = 4;
			result[0].count = 0;
			result[1].name = "Items";
			result[1].type = sMemberInfo.MIType.eMessage;
			result[1].size = 0;
			result[1].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_MaxPetBagCount;
			case 1:
				return m_Items;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Carries one 8-byte ItemUUID at index 0.
	/// </summary>
	public class SC_PET_BAG_SINGLE_LEAVE_NTF : CMessage
	{
		public static ushort static_id = 2332;

		public ulong m_ItemUUID;

		public SC_PET_BAG_SINGLE_LEAVE_NTF()
		{
			id = static_id;
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[1];
			result[0].name = "ItemUUID";
			result[0].type = sMemberInfo.MIType.eUInt64;
			result[0].size = 8;
			result[0].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_ItemUUID;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Carries one nested HeaderProto.SXITEM and an int EnterType.
	/// </summary>
	public class SC_PET_BAG_SINGLE_ENTER_NTF : CMessage
	{
		public static ushort static_id = 2333;

		public int m_EnterType;

		public HeaderProto.SXITEM m_Item = new HeaderProto.SXITEM();

		public SC_PET_BAG_SINGLE_ENTER_NTF()
		{
			id = static_id;
		}

		/// <summary>
		/// Item is described first even though m_EnterType is declared first. GetMemberValue
		/// follows this descriptor order, so index 0 is m_Item and index 1 is m_EnterType, and
		/// field declaration order plays no part.
		/// </summary>
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[2];
			result[0].name = "Item";
			result[0].type = sMemberInfo.MIType.eMessage;
			result[0].size = 0;
			result[0].count = 0;
			result[1].name = "EnterType";
			result[1].type = sMemberInfo.MIType.eInt;
			result[1].size = 4;
			result[1].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_Item;
			case 1:
				return m_EnterType;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Carries two 8-byte UUIDs, ItemUUID then PetUUID, followed by a one-byte IsEquip.
	/// </summary>
	public class CS_PET_EQUIP_REQ : CMessage
	{
		public static ushort static_id = 2330;

		public ulong m_ItemUUID;

		public ulong m_PetUUID;

		public byte m_IsEquip;

		public CS_PET_EQUIP_REQ()
		{
			id = static_id;
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[3];
			result[0].name = "ItemUUID";
			result[0].type = sMemberInfo.MIType.eUInt64;
			result[0].size = 8;
			result[0].count = 0;
			result[1].name = "PetUUID";
			result[1].type = sMemberInfo.MIType.eUInt64;
			result[1].size = 8;
			result[1].count = 0;
			result[2].name = "IsEquip";
			result[2].type = sMemberInfo.MIType.eByte;
			result[2].size = 1;
			result[2].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_ItemUUID;
			case 1:
				return m_PetUUID;
			case 2:
				return m_IsEquip;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Carries a byte EventType then an 8-byte UUID.
	/// </summary>
	public class CS_PET_EVENT_REQ : CMessage
	{
		public static ushort static_id = 2331;

		public byte m_EventType;

		public ulong m_UUID;

		public CS_PET_EVENT_REQ()
		{
			id = static_id;
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[2];
			result[0].name = "EventType";
			result[0].type = sMemberInfo.MIType.eByte;
			result[0].size = 1;
			result[0].count = 0;
			result[1].name = "UUID";
			result[1].type = sMemberInfo.MIType.eUInt64;
			result[1].size = 8;
			result[1].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_EventType;
			case 1:
				return m_UUID;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Returns only the byte EventType at index 0.
	/// </summary>
	public class SC_PET_EVENT_ACK : CMessage
	{
		public static ushort static_id = 2350;

		public byte m_EventType;

		public SC_PET_EVENT_ACK()
		{
			id = static_id;
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[1];
			result[0].name = "EventType";
			result[0].type = sMemberInfo.MIType.eByte;
			result[0].size = 1;
			result[0].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_EventType;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Carries a single int Team at index 0.
	/// </summary>
	public class CS_PET_TEAM_RPT : CMessage
	{
		public static ushort static_id = 2334;

		public int m_Team;

		public CS_PET_TEAM_RPT()
		{
			id = static_id;
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[1];
			result[0].name = "Team";
			result[0].type = sMemberInfo.MIType.eInt;
			result[0].size = 4;
			result[0].count = 0;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_Team;
			default:
				return 0;
			}
		}
	}

	/// <summary>
	/// Pairs an int Team with a fixed block of four pet UUIDs.
	/// </summary>
	public class SC_PET_TEAM_NTF : CMessage
	{
		public static ushort static_id = 2335;

		public int m_Team;

		public ulong[] m_PetUUID;

		public SC_PET_TEAM_NTF()
		{
			id = static_id;
			// Four zeroed ulong slots are allocated, matching count 4 in the PetUUID descriptor.
			m_PetUUID = new ulong[4];
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] result = new sMemberInfo[2];
			result[0].name = "Team";
			result[0].type = sMemberInfo.MIType.eInt;
			result[0].size = 4;
			result[0].count = 0;
			result[1].name = "PetUUID";
			// A primitive array is typed by its element: eUInt64 with a per-element size of 8 and
			// count 4. eMessage arrays, by contrast, keep size 0.
			result[1].type = sMemberInfo.MIType.eUInt64;
			result[1].size = 8;
			result[1].count = 4;
			return result;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_Team;
			case 1:
				return m_PetUUID;
			default:
				return 0;
			}
		}
	}

	public partial class CS_CHAT : CMessage
	{
		/// <summary>
		/// 2600 stands apart from the 2100 to 2300 range used by the other messages in this class
		/// family.
		/// </summary>
		public static ushort static_id = 2600;

		/// <summary>
		/// The HeaderProto.SCHAT payload is created together with the message, so m_Chat is not
		/// null on a fresh instance.
		/// </summary>
		public HeaderProto.SCHAT m_Chat = new HeaderProto.SCHAT();

		public CS_CHAT()
		{
			id = static_id;
		}
	}
}
