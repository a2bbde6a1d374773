public partial class CliProto
{
	public partial class CS_LEARN_SKILL  : CMessage
	{
		/// <summary>
		/// Maps index 0 to m_SkillID and index 1 to m_LearnType. Any other index, negative ones
		/// included, falls through to the default return instead of throwing, so a caller cannot
		/// tell a bad index from a member that really holds zero.
		/// </summary>
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_SkillID;
			case 1: return this.m_LearnType;
			}
			// The fallback is a boxed int whatever the member types are. Unboxing it directly as
			// uint, ulong or byte would throw an InvalidCastException, so callers that walk past
			// the last index must not cast the result blindly.
			return 0;
		}
	}
	/// <summary>
	/// Carries one nested HeaderProto.SSkillInfo and nothing else, so the whole payload is
	/// described by a single eMessage entry.
	/// </summary>
	public class SC_SKILL_INFO_NTF  : CMessage
	{
		/// <summary>
		/// static_id is a public mutable static, not a const. The constructor copies its current
		/// value into the inherited id field, so reassigning static_id changes the id of instances
		/// created afterwards but not of ones already built.
		/// </summary>
		public static ushort static_id = 2202;
		public SC_SKILL_INFO_NTF()
		{
			this.id = static_id;
		}
		/// <summary>
		/// The nested message is created with the instance, so GetMemberValue(0) returns a non-null
		/// reference on a fresh object. Because that is the same reference as the field, a caller
		/// that mutates the returned object changes this message's content.
		/// </summary>
		public HeaderProto.SSkillInfo m_Info = new HeaderProto.SSkillInfo();
		/// <summary>
		/// Builds a new descriptor array on each call. The slots are filled in place without
		/// constructing elements, which relies on sMemberInfo being a value type; if it were a
		/// class, each slot would be null here.
		/// </summary>
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[1];
			miArray[0].name = "Info";
			// Each eMessage entry in these descriptors reports size 0 and count 0. Count 0 marks a
			// single nested value, in contrast to the array entry of SC_MAIN_TASK_LIST_NTF, which
			// has a non-zero count.
			miArray[0].type = sMemberInfo.MIType.eMessage;
			miArray[0].size = 0;
			miArray[0].count = 0;
			return miArray;
		}
		/// <summary>
		/// Indexes here line up one-to-one with the entries GetDesc returns, so entry i's name and
		/// type describe the value returned for idx i.
		/// </summary>
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_Info;
			}
			return 0;
		}
	}
	public class SC_REMOVE_SKILL_NTF  : CMessage
	{
		public static ushort static_id = 2203;
		public SC_REMOVE_SKILL_NTF()
		{
			this.id = static_id;
		}
		/// <summary>
		/// The skill id is a uint here. SC_USE_SKILL_NTF declares its skill id as a signed int
		/// (eInt), so ids above int.MaxValue fit this message but not that one.
		/// </summary>
		public uint m_SkillID;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[1];
			miArray[0].name = "SkillID";
			// The type and size are paired consistently in every scalar entry in these
			// descriptors: eByte with 1, eInt with 4, eUInt with 4 and eUInt64 with 8, matching
			// the C# field widths.
			miArray[0].type = sMemberInfo.MIType.eUInt;
			miArray[0].size = 4;
			miArray[0].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_SkillID;
			}
			return 0;
		}
	}
	public class SC_SKILL_POINT_NTF  : CMessage
	{
		public static ushort static_id = 2204;
		public SC_SKILL_POINT_NTF()
		{
			this.id = static_id;
		}
		/// <summary>
		/// Both counters are unsigned 32-bit values and are described in declaration order, so
		/// index 0 is m_SkillPoint and index 1 is m_TotalSkillTreePoint.
		/// </summary>
		public uint m_SkillPoint;
		public uint m_TotalSkillTreePoint;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[2];
			miArray[0].name = "SkillPoint";
			miArray[0].type = sMemberInfo.MIType.eUInt;
			miArray[0].size = 4;
			miArray[0].count = 0;
			miArray[1].name = "TotalSkillTreePoint";
			miArray[1].type = sMemberInfo.MIType.eUInt;
			miArray[1].size = 4;
			miArray[1].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_SkillPoint;
			case 1: return this.m_TotalSkillTreePoint;
			}
			return 0;
		}
	}
	/// <summary>
	/// Declares no payload and overrides neither GetDesc nor GetMemberValue, so it relies on
	/// whatever CMessage provides for those. Only its id tells it apart from other messages.
	/// </summary>
	public class CS_SKILL_RESET_ALL_REQ  : CMessage
	{
		public static ushort static_id = 2205;
		public CS_SKILL_RESET_ALL_REQ()
		{
			this.id = static_id;
		}
	}
	public class SC_ARCAN_ECRYSTAL_NTF  : CMessage
	{
		public static ushort static_id = 2206;
		public SC_ARCAN_ECRYSTAL_NTF()
		{
			this.id = static_id;
		}
		/// <summary>
		/// A single unsigned count. SC_RESET_ARCAN_SKILL_ACK carries a field with the same name,
		/// placed at index 2.
		/// </summary>
		public uint m_ArcaneCrystalCount;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[1];
			miArray[0].name = "ArcaneCrystalCount";
			miArray[0].type = sMemberInfo.MIType.eUInt;
			miArray[0].size = 4;
			miArray[0].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_ArcaneCrystalCount;
			}
			return 0;
		}
	}
	public class CS_SET_CUR_EXPERT_SKILL_REQ  : CMessage
	{
		public static ushort static_id = 2207;
		public CS_SET_CUR_EXPERT_SKILL_REQ()
		{
			this.id = static_id;
		}
		/// <summary>
		/// The request carries only the expert skill id at index 0. The matching ack puts m_Result
		/// first, so the same id sits at index 1 there.
		/// </summary>
		public uint m_ExpertSkillID;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[1];
			miArray[0].name = "ExpertSkillID";
			miArray[0].type = sMemberInfo.MIType.eUInt;
			miArray[0].size = 4;
			miArray[0].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_ExpertSkillID;
			}
			return 0;
		}
	}
	public class SC_SET_CUR_EXPERT_SKILL_ACK  : CMessage
	{
		public static ushort static_id = 2208;
		public SC_SET_CUR_EXPERT_SKILL_ACK()
		{
			this.id = static_id;
		}
		/// <summary>
		/// m_Result is a plain uint. Nothing in this class gives meaning to particular values, and
		/// it is reported at index 0, ahead of the id it refers to.
		/// </summary>
		public uint m_Result;
		public uint m_ExpertSkillID;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[2];
			miArray[0].name = "Result";
			miArray[0].type = sMemberInfo.MIType.eUInt;
			miArray[0].size = 4;
			miArray[0].count = 0;
			miArray[1].name = "ExpertSkillID";
			miArray[1].type = sMemberInfo.MIType.eUInt;
			miArray[1].size = 4;
			miArray[1].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_Result;
			case 1: return this.m_ExpertSkillID;
			}
			return 0;
		}
	}
	public class CS_RESET_ARCAN_SKILL_REQ  : CMessage
	{
		public static ushort static_id = 2209;
		public CS_RESET_ARCAN_SKILL_REQ()
		{
			this.id = static_id;
		}
		/// <summary>
		/// Same single-field layout as CS_SET_CUR_EXPERT_SKILL_REQ: one uint ExpertSkillID at index
		/// 0, differing only in the id stamped by the constructor.
		/// </summary>
		public uint m_ExpertSkillID;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[1];
			miArray[0].name = "ExpertSkillID";
			miArray[0].type = sMemberInfo.MIType.eUInt;
			miArray[0].size = 4;
			miArray[0].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_ExpertSkillID;
			}
			return 0;
		}
	}
	public class SC_RESET_ARCAN_SKILL_ACK  : CMessage
	{
		public static ushort static_id = 2210;
		public SC_RESET_ARCAN_SKILL_ACK()
		{
			this.id = static_id;
		}
		public uint m_Result;
		public uint m_ExpertSkillID;
		public uint m_ArcaneCrystalCount;
		/// <summary>
		/// m_ResetCT is the only signed member of this ack, declared as eInt, so negative values
		/// can be carried. m_ResetTM is the only 64-bit member.
		/// </summary>
		public int m_ResetCT;
		public ulong m_ResetTM;
		public override sMemberInfo[] GetDesc()
		{
			// The five size entries add up to 4 + 4 + 4 + 4 + 8 = 24. The order Result,
			// ExpertSkillID, ArcaneCrystalCount, ResetCT, ResetTM matches both the field
			// declarations and the switch in GetMemberValue.
			sMemberInfo[] miArray = new sMemberInfo[5];
			miArray[0].name = "Result";
			miArray[0].type = sMemberInfo.MIType.eUInt;
			miArray[0].size = 4;
			miArray[0].count = 0;
			miArray[1].name = "ExpertSkillID";
			miArray[1].type = sMemberInfo.MIType.eUInt;
			miArray[1].size = 4;
			miArray[1].count = 0;
			miArray[2].name = "ArcaneCrystalCount";
			miArray[2].type = sMemberInfo.MIType.eUInt;
			miArray[2].size = 4;
			miArray[2].count = 0;
			miArray[3].name = "ResetCT";
			miArray[3].type = sMemberInfo.MIType.eInt;
			miArray[3].size = 4;
			miArray[3].count = 0;
			miArray[4].name = "ResetTM";
			miArray[4].type = sMemberInfo.MIType.eUInt64;
			miArray[4].size = 8;
			miArray[4].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_Result;
			case 1: return this.m_ExpertSkillID;
			case 2: return this.m_ArcaneCrystalCount;
			case 3: return this.m_ResetCT;
			case 4: return this.m_ResetTM;
			}
			return 0;
		}
	}
	/// <summary>
	/// Derives from CMessage but declares no static_id and no constructor, so its id is left as
	/// CMessage initialises it. In this code it appears only nested inside SC_MAIN_TASK_LIST_NTF
	/// and SC_MAIN_TASK_INFO_NTF.
	/// </summary>
	public class SMainTaskInfo  : CMessage
	{
		public int m_MainTaskID;
		/// <summary>
		/// The nine CD fields are named by two digits from 00 to 22 and are listed row by row. CDrc
		/// therefore sits at index 1 + 3*r + c; for example, CD12 gives 1 + 3 + 2 = 6, matching
		/// case 6 below.
		/// </summary>
		public int m_CD00;
		public int m_CD01;
		public int m_CD02;
		public int m_CD10;
		public int m_CD11;
		public int m_CD12;
		public int m_CD20;
		public int m_CD21;
		public int m_CD22;
		public override sMemberInfo[] GetDesc()
		{
			// Ten int entries of 4 bytes each, 40 in total. Adding or reordering a CD field
			// requires the same change here and in the switch of GetMemberValue so the indexes
			// stay aligned.
			sMemberInfo[] miArray = new sMemberInfo[10];
			miArray[0].name = "MainTaskID";
			miArray[0].type = sMemberInfo.MIType.eInt;
			miArray[0].size = 4;
			miArray[0].count = 0;
			miArray[1].name = "CD00";
			miArray[1].type = sMemberInfo.MIType.eInt;
			miArray[1].size = 4;
			miArray[1].count = 0;
			miArray[2].name = "CD01";
			miArray[2].type = sMemberInfo.MIType.eInt;
			miArray[2].size = 4;
			miArray[2].count = 0;
			miArray[3].name = "CD02";
			miArray[3].type = sMemberInfo.MIType.eInt;
			miArray[3].size = 4;
			miArray[3].count = 0;
			miArray[4].name = "CD10";
			miArray[4].type = sMemberInfo.MIType.eInt;
			miArray[4].size = 4;
			miArray[4].count = 0;
			miArray[5].name = "CD11";
			miArray[5].type = sMemberInfo.MIType.eInt;
			miArray[5].size = 4;
			miArray[5].count = 0;
			miArray[6].name = "CD12";
			miArray[6].type = sMemberInfo.MIType.eInt;
			miArray[6].size = 4;
			miArray[6].count = 0;
			miArray[7].name = "CD20";
			miArray[7].type = sMemberInfo.MIType.eInt;
			miArray[7].size = 4;
			miArray[7].count = 0;
			miArray[8].name = "CD21";
			miArray[8].type = sMemberInfo.MIType.eInt;
			miArray[8].size = 4;
			miArray[8].count = 0;
			miArray[9].name = "CD22";
			miArray[9].type = sMemberInfo.MIType.eInt;
			miArray[9].size = 4;
			miArray[9].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_MainTaskID;
			case 1: return this.m_CD00;
			case 2: return this.m_CD01;
			case 3: return this.m_CD02;
			case 4: return this.m_CD10;
			case 5: return this.m_CD11;
			case 6: return this.m_CD12;
			case 7: return this.m_CD20;
			case 8: return this.m_CD21;
			case 9: return this.m_CD22;
			}
			return 0;
		}
	}
	public class SC_MAIN_TASK_LIST_NTF  : CMessage
	{
		public static ushort static_id = 2250;
		public SC_MAIN_TASK_LIST_NTF()
		{
			this.id = static_id;
			// Allocates MAX_MONSTER_IN_LEVEL slots. Since SMainTaskInfo is a class, every slot
			// starts as null and stays null until something assigns it, so code reading the array
			// must handle null entries.
			this.m_MainTasksInfos = new CliProto.SMainTaskInfo[MAX_MONSTER_IN_LEVEL];
		}
		/// <summary>
		/// m_TaskCount is a byte, so it ranges over 0 to 255. Nothing in this class sets it from
		/// the array or checks it against the array length.
		/// </summary>
		public byte m_TaskCount;
		public CliProto.SMainTaskInfo[] m_MainTasksInfos;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[2];
			miArray[0].name = "TaskCount";
			miArray[0].type = sMemberInfo.MIType.eByte;
			miArray[0].size = 1;
			miArray[0].count = 0;
			miArray[1].name = "MainTasksInfos";
			miArray[1].type = sMemberInfo.MIType.eMessage;
			miArray[1].size = 0;
			// The count reuses the same constant as the constructor's allocation, which keeps the
			// described length equal to the real one. Replacing m_MainTasksInfos with an array of
			// a different length would break that match.
			miArray[1].count = MAX_MONSTER_IN_LEVEL;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_TaskCount;
			// Returns the array reference itself, not a copy, so writes through the returned
			// object change this message.
			case 1: return this.m_MainTasksInfos;
			}
			return 0;
		}
	}
	public class SC_GET_MAIN_TASK_NTF  : CMessage
	{
		public static ushort static_id = 2251;
		public SC_GET_MAIN_TASK_NTF()
		{
			this.id = static_id;
		}
		/// <summary>
		/// SC_GET_MAIN_TASK_NTF, CS_GET_MAIN_TASK_REWARD_REQ and SC_REMOVE_MAIN_TASK_NTF share this
		/// exact layout, one signed MainTaskID at index 0. They differ only in static_id.
		/// </summary>
		public int m_MainTaskID;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[1];
			miArray[0].name = "MainTaskID";
			miArray[0].type = sMemberInfo.MIType.eInt;
			miArray[0].size = 4;
			miArray[0].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_MainTaskID;
			}
			return 0;
		}
	}
	public class CS_GET_MAIN_TASK_REWARD_REQ  : CMessage
	{
		public static ushort static_id = 2252;
		public CS_GET_MAIN_TASK_REWARD_REQ()
		{
			this.id = static_id;
		}
		public int m_MainTaskID;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[1];
			miArray[0].name = "MainTaskID";
			miArray[0].type = sMemberInfo.MIType.eInt;
			miArray[0].size = 4;
			miArray[0].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_MainTaskID;
			}
			return 0;
		}
	}
	public class SC_MAIN_TASK_INFO_NTF  : CMessage
	{
		public static ushort static_id = 2253;
		public SC_MAIN_TASK_INFO_NTF()
		{
			this.id = static_id;
		}
		/// <summary>
		/// Holds one SMainTaskInfo created eagerly, so its ten fields start at zero. It is
		/// described as a single eMessage with count 0, unlike the array in SC_MAIN_TASK_LIST_NTF.
		/// </summary>
		public CliProto.SMainTaskInfo m_MainTasksInfo = new CliProto.SMainTaskInfo();
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[1];
			miArray[0].name = "MainTasksInfo";
			miArray[0].type = sMemberInfo.MIType.eMessage;
			miArray[0].size = 0;
			miArray[0].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_MainTasksInfo;
			}
			return 0;
		}
	}
	public class SC_REMOVE_MAIN_TASK_NTF  : CMessage
	{
		public static ushort static_id = 2254;
		public SC_REMOVE_MAIN_TASK_NTF()
		{
			this.id = static_id;
		}
		public int m_MainTaskID;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[1];
			miArray[0].name = "MainTaskID";
			miArray[0].type = sMemberInfo.MIType.eInt;
			miArray[0].size = 4;
			miArray[0].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_MainTaskID;
			}
			return 0;
		}
	}
	public class SC_USE_SKILL_NTF  : CMessage
	{
		public static ushort static_id = 2255;
		public SC_USE_SKILL_NTF()
		{
			this.id = static_id;
		}
		/// <summary>
		/// Mixes widths: DBID and Time are 8-byte unsigned values, and SkillID is a 4-byte signed
		/// value. The three scalar sizes add up to 8 + 4 + 8 = 20 before the nested position.
		/// </summary>
		public ulong m_DBID;
		public int m_SkillID;
		public ulong m_Time;
		/// <summary>
		/// m_Pos here is a nested HeaderProto.SPosInfo reported as eMessage. In SC_SELF_ITEM_NTF a
		/// member named m_Pos is a single byte instead, so the same name does not imply the same
		/// type.
		/// </summary>
		public HeaderProto.SPosInfo m_Pos = new HeaderProto.SPosInfo();
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[4];
			miArray[0].name = "DBID";
			miArray[0].type = sMemberInfo.MIType.eUInt64;
			miArray[0].size = 8;
			miArray[0].count = 0;
			miArray[1].name = "SkillID";
			miArray[1].type = sMemberInfo.MIType.eInt;
			miArray[1].size = 4;
			miArray[1].count = 0;
			miArray[2].name = "Time";
			miArray[2].type = sMemberInfo.MIType.eUInt64;
			miArray[2].size = 8;
			miArray[2].count = 0;
			miArray[3].name = "Pos";
			miArray[3].type = sMemberInfo.MIType.eMessage;
			miArray[3].size = 0;
			miArray[3].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_DBID;
			case 1: return this.m_SkillID;
			case 2: return this.m_Time;
			case 3: return this.m_Pos;
			}
			return 0;
		}
	}
	public class SC_SELF_ITEM_NTF  : CMessage
	{
		public static ushort static_id = 2100;
		public SC_SELF_ITEM_NTF()
		{
			this.id = static_id;
		}
		/// <summary>
		/// m_Pos is one byte at index 0, followed by the nested item list at index 1.
		/// </summary>
		public byte m_Pos;
		public HeaderProto.SItemList m_ItemList = new HeaderProto.SItemList();
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[2];
			miArray[0].name = "Pos";
			miArray[0].type = sMemberInfo.MIType.eByte;
			miArray[0].size = 1;
			miArray[0].count = 0;
			miArray[1].name = "ItemList";
			miArray[1].type = sMemberInfo.MIType.eMessage;
			miArray[1].size = 0;
			miArray[1].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_Pos;
			case 1: return this.m_ItemList;
			}
			return 0;
		}
	}
	public class CS_MOVE_ITEM_REQ  : CMessage
	{
		public static ushort static_id = 2101;
		public CS_MOVE_ITEM_REQ()
		{
			this.id = static_id;
		}
		/// <summary>
		/// Two one-byte positions followed by two 64-bit ids; the size entries add up to 1 + 1 + 8
		/// + 8 = 18. The code places no limit on the positions beyond the byte range.
		/// </summary>
		public byte m_FromPos;
		public byte m_ToPos;
		public ulong m_UUID;
		public ulong m_AnotherUUID;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[4];
			miArray[0].name = "FromPos";
			miArray[0].type = sMemberInfo.MIType.eByte;
			miArray[0].size = 1;
			miArray[0].count = 0;
			miArray[1].name = "ToPos";
			miArray[1].type = sMemberInfo.MIType.eByte;
			miArray[1].size = 1;
			miArray[1].count = 0;
			miArray[2].name = "UUID";
			miArray[2].type = sMemberInfo.MIType.eUInt64;
			miArray[2].size = 8;
			miArray[2].count = 0;
			miArray[3].name = "AnotherUUID";
			miArray[3].type = sMemberInfo.MIType.eUInt64;
			miArray[3].size = 8;
			miArray[3].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_FromPos;
			case 1: return this.m_ToPos;
			case 2: return this.m_UUID;
			case 3: return this.m_AnotherUUID;
			}
			return 0;
		}
	}
	public class SC_MOVE_ITEM_ACK  : CMessage
	{
		public static ushort static_id = 2102;
		public SC_MOVE_ITEM_ACK()
		{
			this.id = static_id;
		}
		/// <summary>
		/// The ack embeds a complete CS_MOVE_ITEM_REQ. That nested constructor stamps the nested
		/// object's id with the request's static_id, so the inner object carries the request id
		/// while the outer one carries the ack id.
		/// </summary>
		public CliProto.CS_MOVE_ITEM_REQ m_Info = new CliProto.CS_MOVE_ITEM_REQ();
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[1];
			miArray[0].name = "Info";
			miArray[0].type = sMemberInfo.MIType.eMessage;
			miArray[0].size = 0;
			miArray[0].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_Info;
			}
			return 0;
		}
	}
	public class SC_ROLE_BAG_NTF  : CMessage
	{
		public static ushort static_id = 2110;
		public SC_ROLE_BAG_NTF()
		{
			this.id = static_id;
		}
		/// <summary>
		/// Same field name and type as the first member of SC_ROLE_LIMIT_NTF, which also carries
		/// the pet limits alongside it.
		/// </summary>
		public int m_MaxRoleBagCount;
		public HeaderProto.SXITEMS m_Items = new HeaderProto.SXITEMS();
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[2];
			miArray[0].name = "MaxRoleBagCount";
			miArray[0].type = sMemberInfo.MIType.eInt;
			miArray[0].size = 4;
			miArray[0].count = 0;
			miArray[1].name = "Items";
			miArray[1].type = sMemberInfo.MIType.eMessage;
			miArray[1].size = 0;
			miArray[1].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_MaxRoleBagCount;
			case 1: return this.m_Items;
			}
			return 0;
		}
	}
	public class SC_ROLE_LIMIT_NTF  : CMessage
	{
		public static ushort static_id = 2145;
		public SC_ROLE_LIMIT_NTF()
		{
			this.id = static_id;
		}
		public int m_MaxRoleBagCount;
		public int m_MaxPetBagCount;
		public int m_MaxPetCount;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[3];
			miArray[0].name = "MaxRoleBagCount";
			miArray[0].type = sMemberInfo.MIType.eInt;
			miArray[0].size = 4;
			miArray[0].count = 0;
			miArray[1].name = "MaxPetBagCount";
			miArray[1].type = sMemberInfo.MIType.eInt;
			miArray[1].size = 4;
			miArray[1].count = 0;
			miArray[2].name = "MaxPetCount";
			miArray[2].type = sMemberInfo.MIType.eInt;
			miArray[2].size = 4;
			miArray[2].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_MaxRoleBagCount;
			case 1: return this.m_MaxPetBagCount;
			case 2: return this.m_MaxPetCount;
			}
			return 0;
		}
	}
	public class SC_ROLE_EQUIP_NTF  : CMessage
	{
		public static ushort static_id = 2111;
		public SC_ROLE_EQUIP_NTF()
		{
			this.id = static_id;
		}
		/// <summary>
		/// Carries only the item collection, as a single eMessage entry; SC_ROLE_BAG_NTF pairs the
		/// same HeaderProto.SXITEMS type with a bag limit.
		/// </summary>
		public HeaderProto.SXITEMS m_Items = new HeaderProto.SXITEMS();
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[1];
			miArray[0].name = "Items";
			miArray[0].type = sMemberInfo.MIType.eMessage;
			miArray[0].size = 0;
			miArray[0].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_Items;
			}
			return 0;
		}
	}
	public class SC_ROLE_BAG_SINGLE_LEAVE_NTF  : CMessage
	{
		public static ushort static_id = 2114;
		public SC_ROLE_BAG_SINGLE_LEAVE_NTF()
		{
			this.id = static_id;
		}
		/// <summary>
		/// The leave notifications carry only a 64-bit item UUID, while the matching enter
		/// notifications carry a full HeaderProto.SXITEM.
		/// </summary>
		public ulong m_ItemUUID;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[1];
			miArray[0].name = "ItemUUID";
			miArray[0].type = sMemberInfo.MIType.eUInt64;
			miArray[0].size = 8;
			miArray[0].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_ItemUUID;
			}
			return 0;
		}
	}
	public class SC_ROLE_BAG_SINGLE_ENTER_NTF  : CMessage
	{
		public static ushort static_id = 2115;
		public SC_ROLE_BAG_SINGLE_ENTER_NTF()
		{
			this.id = static_id;
		}
		/// <summary>
		/// m_EnterType is declared before m_Item, but GetDesc lists Item first and GetMemberValue
		/// follows GetDesc, so index 0 is m_Item and index 1 is m_EnterType. Any change must keep
		/// these two methods aligned rather than follow declaration order.
		/// </summary>
		public int m_EnterType;
		public HeaderProto.SXITEM m_Item = new HeaderProto.SXITEM();
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[2];
			miArray[0].name = "Item";
			miArray[0].type = sMemberInfo.MIType.eMessage;
			miArray[0].size = 0;
			miArray[0].count = 0;
			miArray[1].name = "EnterType";
			miArray[1].type = sMemberInfo.MIType.eInt;
			miArray[1].size = 4;
			miArray[1].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_Item;
			case 1: return this.m_EnterType;
			}
			return 0;
		}
	}
	public class SC_ROLE_EQUIP_SINGLE_LEAVE_NTF  : CMessage
	{
		public static ushort static_id = 2116;
		public SC_ROLE_EQUIP_SINGLE_LEAVE_NTF()
		{
			this.id = static_id;
		}
		public ulong m_ItemUUID;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[1];
			miArray[0].name = "ItemUUID";
			miArray[0].type = sMemberInfo.MIType.eUInt64;
			miArray[0].size = 8;
			miArray[0].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_ItemUUID;
			}
			return 0;
		}
	}
	public class SC_ROLE_EQUIP_SINGLE_ENTER_NTF  : CMessage
	{
		public static ushort static_id = 2117;
		public SC_ROLE_EQUIP_SINGLE_ENTER_NTF()
		{
			this.id = static_id;
		}
		/// <summary>
		/// Unlike SC_ROLE_BAG_SINGLE_ENTER_NTF, this has no enter-type field, so the item is the
		/// only member at index 0.
		/// </summary>
		public HeaderProto.SXITEM m_Item = new HeaderProto.SXITEM();
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[1];
			miArray[0].name = "Item";
			miArray[0].type = sMemberInfo.MIType.eMessage;
			miArray[0].size = 0;
			miArray[0].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_Item;
			}
			return 0;
		}
	}
	public class CS_ROLE_EQUIP_REQ  : CMessage
	{
		public static ushort static_id = 2112;
		public CS_ROLE_EQUIP_REQ()
		{
			this.id = static_id;
		}
		public ulong m_ItemUUID;
		/// <summary>
		/// m_IsEquip is a raw byte. The code gives it no bool semantics and places no limit on it
		/// beyond the byte range.
		/// </summary>
		public byte m_IsEquip;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[2];
			miArray[0].name = "ItemUUID";
			miArray[0].type = sMemberInfo.MIType.eUInt64;
			miArray[0].size = 8;
			miArray[0].count = 0;
			miArray[1].name = "IsEquip";
			miArray[1].type = sMemberInfo.MIType.eByte;
			miArray[1].size = 1;
			miArray[1].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_ItemUUID;
			case 1: return this.m_IsEquip;
			}
			return 0;
		}
	}
	public class CS_ROLE_EVENT_REQ  : CMessage
	{
		public static ushort static_id = 2113;
		public CS_ROLE_EVENT_REQ()
		{
			this.id = static_id;
		}
		/// <summary>
		/// EventType comes first as one byte, and the item UUID follows at index 1.
		/// </summary>
		public byte m_EventType;
		public ulong m_ItemUUID;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[2];
			miArray[0].name = "EventType";
			miArray[0].type = sMemberInfo.MIType.eByte;
			miArray[0].size = 1;
			miArray[0].count = 0;
			miArray[1].name = "ItemUUID";
			miArray[1].type = sMemberInfo.MIType.eUInt64;
			miArray[1].size = 8;
			miArray[1].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_EventType;
			case 1: return this.m_ItemUUID;
			}
			return 0;
		}
	}
	public class SC_ROLE_EVENT_ACK  : CMessage
	{
		public static ushort static_id = 2170;
		public SC_ROLE_EVENT_ACK()
		{
			this.id = static_id;
		}
		/// <summary>
		/// The ack echoes only the event type. The item UUID from CS_ROLE_EVENT_REQ is not part of
		/// it.
		/// </summary>
		public byte m_EventType;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[1];
			miArray[0].name = "EventType";
			miArray[0].type = sMemberInfo.MIType.eByte;
			miArray[0].size = 1;
			miArray[0].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_EventType;
			}
			return 0;
		}
	}
	public class CS_SET_HAT_REQ  : CMessage
	{
		public static ushort static_id = 2180;
		public CS_SET_HAT_REQ()
		{
			this.id = static_id;
		}
		/// <summary>
		/// The hat and avatar requests and acks share one shape: a single byte at index 0, echoed
		/// by the ack under the same name.
		/// </summary>
		public byte m_WithHat;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[1];
			miArray[0].name = "WithHat";
			miArray[0].type = sMemberInfo.MIType.eByte;
			miArray[0].size = 1;
			miArray[0].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_WithHat;
			}
			return 0;
		}
	}
	public class SC_SET_HAT_ACK  : CMessage
	{
		public static ushort static_id = 2181;
		public SC_SET_HAT_ACK()
		{
			this.id = static_id;
		}
		public byte m_WithHat;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[1];
			miArray[0].name = "WithHat";
			miArray[0].type = sMemberInfo.MIType.eByte;
			miArray[0].size = 1;
			miArray[0].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_WithHat;
			}
			return 0;
		}
	}
	public class CS_SET_AVATAR_REQ  : CMessage
	{
		public static ushort static_id = 2184;
		public CS_SET_AVATAR_REQ()
		{
			this.id = static_id;
		}
		public byte m_WithAvatar;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[1];
			miArray[0].name = "WithAvatar";
			miArray[0].type = sMemberInfo.MIType.eByte;
			miArray[0].size = 1;
			miArray[0].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_WithAvatar;
			}
			return 0;
		}
	}
	public class SC_SET_AVATAR_ACK  : CMessage
	{
		public static ushort static_id = 2185;
		public SC_SET_AVATAR_ACK()
		{
			this.id = static_id;
		}
		public byte m_WithAvatar;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[1];
			miArray[0].name = "WithAvatar";
			miArray[0].type = sMemberInfo.MIType.eByte;
			miArray[0].size = 1;
			miArray[0].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_WithAvatar;
			}
			return 0;
		}
	}
	public class CS_ROLE_AVATAR_SEAL_REQ  : CMessage
	{
		public static ushort static_id = 2186;
		public CS_ROLE_AVATAR_SEAL_REQ()
		{
			this.id = static_id;
		}
		/// <summary>
		/// One index byte and four 64-bit ids; the size entries add up to 1 + 8 * 4 = 33.
		/// </summary>
		public byte m_SealIndex;
		public ulong m_OwnUUID;
		public ulong m_ItemUUID1;
		public ulong m_ItemUUID2;
		public ulong m_ItemUUID3;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[5];
			miArray[0].name = "SealIndex";
			miArray[0].type = sMemberInfo.MIType.eByte;
			miArray[0].size = 1;
			miArray[0].count = 0;
			miArray[1].name = "OwnUUID";
			miArray[1].type = sMemberInfo.MIType.eUInt64;
			miArray[1].size = 8;
			miArray[1].count = 0;
			miArray[2].name = "ItemUUID1";
			miArray[2].type = sMemberInfo.MIType.eUInt64;
			miArray[2].size = 8;
			miArray[2].count = 0;
			miArray[3].name = "ItemUUID2";
			miArray[3].type = sMemberInfo.MIType.eUInt64;
			miArray[3].size = 8;
			miArray[3].count = 0;
			miArray[4].name = "ItemUUID3";
			miArray[4].type = sMemberInfo.MIType.eUInt64;
			miArray[4].size = 8;
			miArray[4].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_SealIndex;
			case 1: return this.m_OwnUUID;
			case 2: return this.m_ItemUUID1;
			case 3: return this.m_ItemUUID2;
			case 4: return this.m_ItemUUID3;
			}
			return 0;
		}
	}
	public class SC_ROLE_AVATAR_SEAL_ACK  : CMessage
	{
		public static ushort static_id = 2187;
		public SC_ROLE_AVATAR_SEAL_ACK()
		{
			this.id = static_id;
		}
		/// <summary>
		/// Mirrors CS_ROLE_AVATAR_SEAL_REQ field for field, in the same order and with the same
		/// descriptor, so values can be compared index by index between request and ack.
		/// </summary>
		public byte m_SealIndex;
		public ulong m_OwnUUID;
		public ulong m_ItemUUID1;
		public ulong m_ItemUUID2;
		public ulong m_ItemUUID3;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] miArray = new sMemberInfo[5];
			miArray[0].name = "SealIndex";
			miArray[0].type = sMemberInfo.MIType.eByte;
			miArray[0].size = 1;
			miArray[0].count = 0;
			miArray[1].name = "OwnUUID";
			miArray[1].type = sMemberInfo.MIType.eUInt64;
			miArray[1].size = 8;
			miArray[1].count = 0;
			miArray[2].name = "ItemUUID1";
			miArray[2].type = sMemberInfo.MIType.eUInt64;
			miArray[2].size = 8;
			miArray[2].count = 0;
			miArray[3].name = "ItemUUID2";
			miArray[3].type = sMemberInfo.MIType.eUInt64;
			miArray[3].size = 8;
			miArray[3].count = 0;
			miArray[4].name = "ItemUUID3";
			miArray[4].type = sMemberInfo.MIType.eUInt64;
			miArray[4].size = 8;
			miArray[4].count = 0;
			return miArray;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return this.m_SealIndex;
			case 1: return this.m_OwnUUID;
			case 2: return this.m_ItemUUID1;
			case 3: return this.m_ItemUUID2;
			case 4: return this.m_ItemUUID3;
			}
			return 0;
		}
	}
	public partial class ITEMUP_COST  : CMessage
	{
		public int m_Count;
		public ulong m_ItemUUID;
	}
}
