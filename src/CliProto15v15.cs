public partial class CliProto
{
	public partial class SC_15V15_RESOURCE_INFO_NTF : CMessage
	{
		/// <summary>
		/// GetDesc lists six entries in an order that must match GetMemberValue index for index, so
		/// entry i names the value returned for index i. The int entries carry size 4 and count 0.
		/// Areas is a message entry with size 0 and count 5.
		/// </summary>
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] array = new sMemberInfo[6];
			array[0].name = "Count";
			array[0].type = sMemberInfo.MIType.eInt;
			array[0].size = 4;
			array[0].count = 0;
			array[1].name = "Areas";
			array[1].type = sMemberInfo.MIType.eMessage;
			array[1].size = 0;
			array[1].count = 5;
			array[2].name = "Kill1";
			array[2].type = sMemberInfo.MIType.eInt;
			array[2].size = 4;
			array[2].count = 0;
			array[3].name = "Kill2";
			array[3].type = sMemberInfo.MIType.eInt;
			array[3].size = 4;
			array[3].count = 0;
			array[4].name = "Res1";
			array[4].type = sMemberInfo.MIType.eInt;
			array[4].size = 4;
			array[4].count = 0;
			array[5].name = "Res2";
			array[5].type = sMemberInfo.MIType.eInt;
			array[5].size = 4;
			array[5].count = 0;
			return array;
		}

		public override object GetMemberValue(int idx)
		{
			// Indexes 0 to 5 follow the GetDesc order. Any other index falls through to a boxed
			// int 0, so an out-of-range index reads as zero instead of throwing.
			switch (idx)
			{
			case 0:
				return m_Count;
			case 1:
				return m_Areas;
			case 2:
				return m_Kill1;
			case 3:
				return m_Kill2;
			case 4:
				return m_Res1;
			case 5:
				return m_Res2;
			}
			return 0;
		}
	}

	/// <summary>
	/// Carries four ints, named Kill1, Kill2, Res1 and Res2, which are the same four names that
	/// close the entry list of SC_15V15_RESOURCE_INFO_NTF.
	/// </summary>
	public class SC_15V15_KILL_RESOURCE_NTF : CMessage
	{
		public int m_Kill1;

		public int m_Kill2;

		public int m_Res1;

		public int m_Res2;

		public SC_15V15_KILL_RESOURCE_NTF()
		{
			// The constructor copies static_id into base.id, so a new instance carries its message
			// id without the caller setting it.
			base.id = SC_15V15_KILL_RESOURCE_NTF.static_id;
		}

		/// <summary>
		/// static_id is a writable static field, not a constant. The ids in this file run
		/// consecutively from 6971 to 6977, one per class.
		/// </summary>
		public static ushort static_id = 6971;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] array = new sMemberInfo[4];
			array[0].name = "Kill1";
			array[0].type = sMemberInfo.MIType.eInt;
			array[0].size = 4;
			array[0].count = 0;
			array[1].name = "Kill2";
			array[1].type = sMemberInfo.MIType.eInt;
			array[1].size = 4;
			array[1].count = 0;
			array[2].name = "Res1";
			array[2].type = sMemberInfo.MIType.eInt;
			array[2].size = 4;
			array[2].count = 0;
			array[3].name = "Res2";
			array[3].type = sMemberInfo.MIType.eInt;
			array[3].size = 4;
			array[3].count = 0;
			return array;
		}

		/// <summary>
		/// The cases mirror GetDesc order 0 to 3, and an unknown index returns a boxed 0.
		/// </summary>
		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_Kill1;
			case 1:
				return m_Kill2;
			case 2:
				return m_Res1;
			case 3:
				return m_Res2;
			}
			return 0;
		}
	}

	/// <summary>
	/// Holds a Type int and a 64-bit ObjID. SC_15V15_RELIVE_ACK repeats both fields after its
	/// Result.
	/// </summary>
	public class CS_15V15_RELIVE_REQ : CMessage
	{
		public int m_Type;

		public ulong m_ObjID;

		public CS_15V15_RELIVE_REQ()
		{
			base.id = CS_15V15_RELIVE_REQ.static_id;
		}

		public static ushort static_id = 6972;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] array = new sMemberInfo[2];
			array[0].name = "Type";
			array[0].type = sMemberInfo.MIType.eInt;
			array[0].size = 4;
			array[0].count = 0;
			array[1].name = "ObjID";
			// ObjID is described as eUInt64 with size 8 to match the ulong field, while the int
			// fields use eInt with size 4.
			array[1].type = sMemberInfo.MIType.eUInt64;
			array[1].size = 8;
			array[1].count = 0;
			return array;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_Type;
			case 1:
				return m_ObjID;
			}
			return 0;
		}
	}

	public class SC_15V15_RELIVE_ACK : CMessage
	{
		public int m_Result;

		public int m_Type;

		public ulong m_ObjID;

		public SC_15V15_RELIVE_ACK()
		{
			base.id = SC_15V15_RELIVE_ACK.static_id;
		}

		public static ushort static_id = 6973;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] array = new sMemberInfo[3];
			array[0].name = "Result";
			array[0].type = sMemberInfo.MIType.eInt;
			array[0].size = 4;
			array[0].count = 0;
			array[1].name = "Type";
			array[1].type = sMemberInfo.MIType.eInt;
			array[1].size = 4;
			array[1].count = 0;
			array[2].name = "ObjID";
			array[2].type = sMemberInfo.MIType.eUInt64;
			array[2].size = 8;
			array[2].count = 0;
			return array;
		}

		/// <summary>
		/// Case 2 boxes a ulong, while the out-of-range fallback boxes an int 0, so callers get
		/// different runtime types from the same method.
		/// </summary>
		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_Result;
			case 1:
				return m_Type;
			case 2:
				return m_ObjID;
			}
			return 0;
		}
	}

	public class SC_15V15_RESULT_NTF : CMessage
	{
		/// <summary>
		/// IsCross is a single byte and is described as eByte with size 1.
		/// </summary>
		public byte m_IsCross;

		public int m_Point;

		/// <summary>
		/// RoleInfo is created by the field initializer, so GetMemberValue(2) returns an object,
		/// not null, on a freshly constructed message.
		/// </summary>
		public HeaderProto.S15V15RoleInfo m_RoleInfo = new HeaderProto.S15V15RoleInfo();

		public SC_15V15_RESULT_NTF()
		{
			base.id = SC_15V15_RESULT_NTF.static_id;
		}

		public static ushort static_id = 6974;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] array = new sMemberInfo[3];
			array[0].name = "IsCross";
			array[0].type = sMemberInfo.MIType.eByte;
			array[0].size = 1;
			array[0].count = 0;
			array[1].name = "Point";
			array[1].type = sMemberInfo.MIType.eInt;
			array[1].size = 4;
			array[1].count = 0;
			array[2].name = "RoleInfo";
			// The nested RoleInfo is a message entry with size 0 and count 0, whereas Areas in
			// SC_15V15_RESOURCE_INFO_NTF is a message entry with count 5.
			array[2].type = sMemberInfo.MIType.eMessage;
			array[2].size = 0;
			array[2].count = 0;
			return array;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_IsCross;
			case 1:
				return m_Point;
			case 2:
				return m_RoleInfo;
			}
			return 0;
		}
	}

	/// <summary>
	/// Holds a single Tid int. SC_15V15_BUY_BUFF_ACK echoes Tid after a Result int.
	/// </summary>
	public class CS_15V15_BUY_BUFF_REQ : CMessage
	{
		public int m_Tid;

		public CS_15V15_BUY_BUFF_REQ()
		{
			base.id = CS_15V15_BUY_BUFF_REQ.static_id;
		}

		public static ushort static_id = 6975;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] array = new sMemberInfo[1];
			array[0].name = "Tid";
			array[0].type = sMemberInfo.MIType.eInt;
			array[0].size = 4;
			array[0].count = 0;
			return array;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_Tid;
			}
			return 0;
		}
	}

	public class SC_15V15_BUY_BUFF_ACK : CMessage
	{
		public int m_Result;

		public int m_Tid;

		public SC_15V15_BUY_BUFF_ACK()
		{
			base.id = SC_15V15_BUY_BUFF_ACK.static_id;
		}

		public static ushort static_id = 6976;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] array = new sMemberInfo[2];
			array[0].name = "Result";
			array[0].type = sMemberInfo.MIType.eInt;
			array[0].size = 4;
			array[0].count = 0;
			array[1].name = "Tid";
			array[1].type = sMemberInfo.MIType.eInt;
			array[1].size = 4;
			array[1].count = 0;
			return array;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_Result;
			case 1:
				return m_Tid;
			}
			return 0;
		}
	}

	public class SC_15V15_BUY_BUFF_NTF : CMessage
	{
		public int m_Count;

		public int[] m_Buffs;

		public SC_15V15_BUY_BUFF_NTF()
		{
			base.id = SC_15V15_BUY_BUFF_NTF.static_id;
			// Buffs is allocated with five slots to match the count of 5 given for it in GetDesc.
			// Count is a separate int, and nothing here keeps it within those five slots.
			m_Buffs = new int[5];
		}

		public static ushort static_id = 6977;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] array = new sMemberInfo[2];
			array[0].name = "Count";
			array[0].type = sMemberInfo.MIType.eInt;
			array[0].size = 4;
			array[0].count = 0;
			array[1].name = "Buffs";
			array[1].type = sMemberInfo.MIType.eInt;
			array[1].size = 4;
			// Buffs is the only int entry with a nonzero count. It describes the whole
			// five-element array returned by GetMemberValue(1), not a single int.
			array[1].count = 5;
			return array;
		}

		public override object GetMemberValue(int idx)
		{
			switch (idx)
			{
			case 0:
				return m_Count;
			case 1:
				// This returns the array reference itself, so changes made through it by a caller
				// show up in this message.
				return m_Buffs;
			}
			return 0;
		}
	}
}
