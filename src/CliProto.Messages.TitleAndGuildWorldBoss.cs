public partial class CliProto
{

    /// <summary>
    /// Holds every dig-hole record at once in a fixed-length array beside an int count. It is the
    /// only treasure message here whose nested message member is an array rather than a single
    /// object.
    /// </summary>
    public class SC_PT_TREASURE_INFO_ACK : CMessage
    {
        /// <summary>
        /// Copies static_id into the inherited id, so the instance reports whatever static_id holds
        /// at construction time. The array gets LG_SIG_LEN slots, the same constant GetDesc gives
        /// as the HoleInfo count, so the two must change together. The constructor allocates only
        /// the array and leaves each slot at its default value.
        /// </summary>
        public SC_PT_TREASURE_INFO_ACK()
        {
            id = static_id;
            m_HoleInfo = new SPTHoleInfo[LG_SIG_LEN];
        }
        /// <summary>
        /// Public and not readonly, and each constructor reads it afresh. Reassigning it changes
        /// the id of instances built afterwards, never of ones already built.
        /// </summary>
        public static ushort static_id = 5401;

        /// <summary>
        /// Entries follow the order of the cases in GetMemberValue, so entry i names and sizes the
        /// value returned for idx i. The count is a 4-byte int with count 0, like every scalar
        /// here. HoleInfo has size 0 and count LG_SIG_LEN, matching the array length set in the
        /// constructor.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] retDesc = new sMemberInfo[2];
            retDesc[0].name = "Count";
            retDesc[0].type = sMemberInfo.MIType.eInt;
            retDesc[0].size = 4;
            retDesc[0].count = 0;
            retDesc[1].name = "HoleInfo";
            retDesc[1].type = sMemberInfo.MIType.eMessage;
            retDesc[1].size = 0;
            retDesc[1].count = LG_SIG_LEN;
            return retDesc;
        }
        /// <summary>
        /// Index 0 gives the count and index 1 gives the array reference itself. Any other index,
        /// including negative ones, falls to the default case and yields a boxed int 0 rather than
        /// throwing.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Count;
                case 1: return m_HoleInfo;
                default: return 0;
            }
        }
        /// <summary>
        /// Described as a 4-byte int. Nothing in this class ties it to how many of the LG_SIG_LEN
        /// slots hold data.
        /// </summary>
        public int m_Count;
        public SPTHoleInfo[] m_HoleInfo;	//挖宝洞信息
    };

    /// <summary>
    /// Starts a dig on a map. Its point list always has exactly three ulong slots, whatever value
    /// m_PtCount carries.
    /// </summary>
    public class CS_PT_TREASURE_START_REQ : CMessage
    {
        /// <summary>
        /// Allocates m_PtList with 3 entries to match the count of 3 in GetDesc. The two numbers
        /// are kept in step by hand.
        /// </summary>
        public CS_PT_TREASURE_START_REQ()
        {
            id = static_id;
            m_PtList = new ulong[3];
        }
        public static ushort static_id = 5402;

        /// <summary>
        /// Four entries in the order MapId, Super, PtCount, PtList. The list is eUInt64 with size 8
        /// and count 3, so it describes 3 × 8 = 24 bytes of element data after three 4-byte ints.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] retDesc = new sMemberInfo[4];
            retDesc[0].name = "MapId";
            retDesc[0].type = sMemberInfo.MIType.eInt;
            retDesc[0].size = 4;
            retDesc[0].count = 0;
            retDesc[1].name = "Super";
            retDesc[1].type = sMemberInfo.MIType.eInt;
            retDesc[1].size = 4;
            retDesc[1].count = 0;
            retDesc[2].name = "PtCount";
            retDesc[2].type = sMemberInfo.MIType.eInt;
            retDesc[2].size = 4;
            retDesc[2].count = 0;
            retDesc[3].name = "PtList";
            retDesc[3].type = sMemberInfo.MIType.eUInt64;
            retDesc[3].size = 8;
            retDesc[3].count = 3;
            return retDesc;
        }
        /// <summary>
        /// Case 3 returns the ulong array reference, so a caller that writes into it changes this
        /// message's list.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_MapId;
                case 1: return m_Super;
                case 2: return m_PtCount;
                case 3: return m_PtList;
                default: return 0;
            }
        }
        public int m_MapId;	//宝图ID
        /// <summary>
        /// The descriptor types this flag as a 4-byte int, not a byte.
        /// </summary>
        public int m_Super;	//是否超级全图
        /// <summary>
        /// Only three slots exist in m_PtList, so a value of 4 or more has no slot to refer to
        /// within this object.
        /// </summary>
        public int m_PtCount;	//挖点
        public ulong[] m_PtList;	//挖点
    };

    /// <summary>
    /// Answers the dig start with id 5403, one above the request's 5402. It carries a result code
    /// and one hole record, not the array that SC_PT_TREASURE_INFO_ACK uses.
    /// </summary>
    public class SC_PT_TREASURE_START_ACK : CMessage
    {
        public SC_PT_TREASURE_START_ACK()
        {
            id = static_id;
        }
        public static ushort static_id = 5403;

        /// <summary>
        /// HoleInfo is eMessage with count 0, the single-object form. Compare count LG_SIG_LEN for
        /// the same member name in message 5401.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] retDesc = new sMemberInfo[2];
            retDesc[0].name = "Result";
            retDesc[0].type = sMemberInfo.MIType.eInt;
            retDesc[0].size = 4;
            retDesc[0].count = 0;
            retDesc[1].name = "HoleInfo";
            retDesc[1].type = sMemberInfo.MIType.eMessage;
            retDesc[1].size = 0;
            retDesc[1].count = 0;
            return retDesc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Result;
                case 1: return m_HoleInfo;
                default: return 0;
            }
        }
        public int m_Result;
        /// <summary>
        /// Created inline, so GetMemberValue(1) returns an object even before the message is
        /// filled.
        /// </summary>
        public SPTHoleInfo m_HoleInfo = new SPTHoleInfo();	//挖宝洞信息
    };

    /// <summary>
    /// Asks for a dig outcome with the map id as its sole member, so the descriptor has one 4-byte
    /// int entry.
    /// </summary>
    public class CS_PT_TREASURE_RESULT_REQ : CMessage
    {
        public CS_PT_TREASURE_RESULT_REQ()
        {
            id = static_id;
        }
        public static ushort static_id = 5404;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] retDesc = new sMemberInfo[1];
            retDesc[0].name = "MapId";
            retDesc[0].type = sMemberInfo.MIType.eInt;
            retDesc[0].size = 4;
            retDesc[0].count = 0;
            return retDesc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_MapId;
                default: return 0;
            }
        }
        public int m_MapId;	//宝图id
    };

    /// <summary>
    /// Reports a dig outcome as a result code, the super flag, the map id and a nested item set.
    /// Super and MapId appear here as indexes 1 and 2. In CS_PT_TREASURE_START_REQ, MapId is index
    /// 0 and Super is index 1, so indexes for the same names differ between the two.
    /// </summary>
    public class SC_PT_TREASURE_RESULT_ACK : CMessage
    {
        public SC_PT_TREASURE_RESULT_ACK()
        {
            id = static_id;
        }
        public static ushort static_id = 5405;

        public override sMemberInfo[] GetDesc()
        {
            // Three 4-byte int scalars come first. Items follows as one nested message with size 0
            // and count 0.
            sMemberInfo[] retDesc = new sMemberInfo[4];
            retDesc[0].name = "Result";
            retDesc[0].type = sMemberInfo.MIType.eInt;
            retDesc[0].size = 4;
            retDesc[0].count = 0;
            retDesc[1].name = "Super";
            retDesc[1].type = sMemberInfo.MIType.eInt;
            retDesc[1].size = 4;
            retDesc[1].count = 0;
            retDesc[2].name = "MapId";
            retDesc[2].type = sMemberInfo.MIType.eInt;
            retDesc[2].size = 4;
            retDesc[2].count = 0;
            retDesc[3].name = "Items";
            retDesc[3].type = sMemberInfo.MIType.eMessage;
            retDesc[3].size = 0;
            retDesc[3].count = 0;
            return retDesc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Result;
                case 1: return m_Super;
                case 2: return m_MapId;
                case 3: return m_Items;
                default: return 0;
            }
        }
        public int m_Result;
        public int m_Super;	//是否超级全图
        public int m_MapId;	//宝图ID
        /// <summary>
        /// Built inline, so index 3 never starts out null.
        /// </summary>
        public HeaderProto.SXITEMS m_Items = new HeaderProto.SXITEMS();	//道具
    };

    /// <summary>
    /// Same shape as CS_PT_TREASURE_RESULT_REQ, a single int map id, but under id 5406.
    /// </summary>
    public class CS_PT_TREASURE_GET_FORTUNE_REQ : CMessage
    {
        public CS_PT_TREASURE_GET_FORTUNE_REQ()
        {
            id = static_id;
        }
        public static ushort static_id = 5406;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] retDesc = new sMemberInfo[1];
            retDesc[0].name = "MapId";
            retDesc[0].type = sMemberInfo.MIType.eInt;
            retDesc[0].size = 4;
            retDesc[0].count = 0;
            return retDesc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_MapId;
                default: return 0;
            }
        }
        public int m_MapId;	//宝图id
    };

    /// <summary>
    /// Pairs a result code with a nested item set, the same two-member layout the dig result uses
    /// minus the Super and MapId fields.
    /// </summary>
    public class SC_PT_TREASURE_GET_FORTUNE_ACK : CMessage
    {
        public SC_PT_TREASURE_GET_FORTUNE_ACK()
        {
            id = static_id;
        }
        public static ushort static_id = 5407;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] retDesc = new sMemberInfo[2];
            retDesc[0].name = "Result";
            retDesc[0].type = sMemberInfo.MIType.eInt;
            retDesc[0].size = 4;
            retDesc[0].count = 0;
            retDesc[1].name = "Items";
            retDesc[1].type = sMemberInfo.MIType.eMessage;
            retDesc[1].size = 0;
            retDesc[1].count = 0;
            return retDesc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Result;
                case 1: return m_Items;
                default: return 0;
            }
        }
        public int m_Result;
        public HeaderProto.SXITEMS m_Items = new HeaderProto.SXITEMS();	//道具
    };
    
	/// <summary>
	/// Carries no members. It overrides neither GetDesc nor GetMemberValue, so both come unchanged
	/// from CMessage.
	/// </summary>
	public class CS_TITLE_TITLE_LIST_REQ : CMessage
	{
		/// <summary>
		/// Only sets id. With no fields to size, nothing else is allocated.
		/// </summary>
		public CS_TITLE_TITLE_LIST_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 5500;
	}

	/// <summary>
	/// Sends the whole title collection as one nested STitleInfos object, described with size 0 and
	/// count 0.
	/// </summary>
	public class SC_TITLE_TITLE_LIST_NTF : CMessage
	{
		public SC_TITLE_TITLE_LIST_NTF()
		{
			id = static_id;
		}
		public static ushort static_id = 5501;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] retDesc = new sMemberInfo[1];
			retDesc[0].name = "TitleList";
			retDesc[0].type = sMemberInfo.MIType.eMessage;
			retDesc[0].size = 0;
			retDesc[0].count = 0;
			return retDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_TitleList;
				default: return 0;
			}
		}
		/// <summary>
		/// Initialized inline, so index 0 returns an object even when no titles have been filled
		/// in.
		/// </summary>
		public HeaderProto.STitleInfos m_TitleList = new HeaderProto.STitleInfos();	//title list
	};

	/// <summary>
	/// Sends a single STitleInfo, the one-item form, where 5501 sends the collection.
	/// </summary>
	public class SC_TITLE_UPDATE_NTF : CMessage
	{
		public SC_TITLE_UPDATE_NTF()
		{
			id = static_id;
		}
		public static ushort static_id = 5502;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] retDesc = new sMemberInfo[1];
			retDesc[0].name = "Title";
			retDesc[0].type = sMemberInfo.MIType.eMessage;
			retDesc[0].size = 0;
			retDesc[0].count = 0;
			return retDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_Title;
				default: return 0;
			}
		}
		public HeaderProto.STitleInfo m_Title = new HeaderProto.STitleInfo();	//title info
	};

	/// <summary>
	/// Names one title by a 4-byte int id, its only member.
	/// </summary>
	public class CS_TITLE_INSTALL_REQ : CMessage
	{
		public CS_TITLE_INSTALL_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 5503;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] retDesc = new sMemberInfo[1];
			retDesc[0].name = "TitleID";
			retDesc[0].type = sMemberInfo.MIType.eInt;
			retDesc[0].size = 4;
			retDesc[0].count = 0;
			return retDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_TitleID;
				default: return 0;
			}
		}
		public int m_TitleID;	//title id
	};

	/// <summary>
	/// Result here is a 1-byte eByte whose descriptor size 1 matches the byte field. The other
	/// result codes in this document are 4-byte ints.
	/// </summary>
	public class SC_TITLE_INSTALL_ACK : CMessage
	{
		public SC_TITLE_INSTALL_ACK()
		{
			id = static_id;
		}
		public static ushort static_id = 5504;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] retDesc = new sMemberInfo[2];
			retDesc[0].name = "Result";
			retDesc[0].type = sMemberInfo.MIType.eByte;
			retDesc[0].size = 1;
			retDesc[0].count = 0;
			retDesc[1].name = "TitleID";
			retDesc[1].type = sMemberInfo.MIType.eInt;
			retDesc[1].size = 4;
			retDesc[1].count = 0;
			return retDesc;
		}
		/// <summary>
		/// Case 0 boxes a byte while the default case boxes an int 0, so the runtime type of the
		/// returned object depends on the index.
		/// </summary>
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_Result;
				case 1: return m_TitleID;
				default: return 0;
			}
		}
		public byte m_Result;	//result
		public int m_TitleID;	//title id
	};

	/// <summary>
	/// Pairs an 8-byte role id with a 4-byte installed title id, described as eUInt64 and eInt in
	/// that order.
	/// </summary>
	public class SC_TITLE_BROADCAST_NTF : CMessage
	{
		public SC_TITLE_BROADCAST_NTF()
		{
			id = static_id;
		}
		public static ushort static_id = 5505;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] retDesc = new sMemberInfo[2];
			retDesc[0].name = "DBID";
			retDesc[0].type = sMemberInfo.MIType.eUInt64;
			retDesc[0].size = 8;
			retDesc[0].count = 0;
			retDesc[1].name = "InstallTitleID";
			retDesc[1].type = sMemberInfo.MIType.eInt;
			retDesc[1].size = 4;
			retDesc[1].count = 0;
			return retDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_DBID;
				case 1: return m_InstallTitleID;
				default: return 0;
			}
		}
		public ulong m_DBID;	//roleDBDI
		public int m_InstallTitleID;	//InstallTitleID
	};

	/// <summary>
	/// Sends a title id, a condition and four generic int parameters as six 4-byte int entries, 24
	/// bytes of scalar data in total.
	/// </summary>
	public class CS_TITLE_REFRESH_REQ : CMessage
	{
		public CS_TITLE_REFRESH_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 5506;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] retDesc = new sMemberInfo[6];
			retDesc[0].name = "TitleID";
			retDesc[0].type = sMemberInfo.MIType.eInt;
			retDesc[0].size = 4;
			retDesc[0].count = 0;
			retDesc[1].name = "Condition";
			retDesc[1].type = sMemberInfo.MIType.eInt;
			retDesc[1].size = 4;
			retDesc[1].count = 0;
			retDesc[2].name = "Para0";
			retDesc[2].type = sMemberInfo.MIType.eInt;
			retDesc[2].size = 4;
			retDesc[2].count = 0;
			retDesc[3].name = "Para1";
			retDesc[3].type = sMemberInfo.MIType.eInt;
			retDesc[3].size = 4;
			retDesc[3].count = 0;
			retDesc[4].name = "Para2";
			retDesc[4].type = sMemberInfo.MIType.eInt;
			retDesc[4].size = 4;
			retDesc[4].count = 0;
			retDesc[5].name = "Para3";
			retDesc[5].type = sMemberInfo.MIType.eInt;
			retDesc[5].size = 4;
			retDesc[5].count = 0;
			return retDesc;
		}
		/// <summary>
		/// Cases 2 to 5 map to Para0 to Para3, so parameter n sits at index n + 2. For example,
		/// Para1 is idx 3.
		/// </summary>
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_TitleID;
				case 1: return m_Condition;
				case 2: return m_Para0;
				case 3: return m_Para1;
				case 4: return m_Para2;
				case 5: return m_Para3;
				default: return 0;
			}
		}
		public int m_TitleID;	//TitleID
		public int m_Condition;	//condition
		public int m_Para0;	//parameter0
		public int m_Para1;	//parameter1
		public int m_Para2;	//parameter2
		public int m_Para3;	//parameter3
	};

	/// <summary>
	/// Syncs two 4-byte uints and three 1-byte flags. By size, the descriptor covers 4 + 4 + 1 + 1
	/// + 1 = 11 bytes.
	/// </summary>
	public class SC_SYNC_DATA_NTF : CMessage
	{
		public SC_SYNC_DATA_NTF()
		{
			id = static_id;
		}
		public static ushort static_id = 5600;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] retDesc = new sMemberInfo[5];
			retDesc[0].name = "AreaID";
			retDesc[0].type = sMemberInfo.MIType.eUInt;
			retDesc[0].size = 4;
			retDesc[0].count = 0;
			retDesc[1].name = "GroupID";
			retDesc[1].type = sMemberInfo.MIType.eUInt;
			retDesc[1].size = 4;
			retDesc[1].count = 0;
			retDesc[2].name = "VS33CrossEnable";
			retDesc[2].type = sMemberInfo.MIType.eByte;
			retDesc[2].size = 1;
			retDesc[2].count = 0;
			retDesc[3].name = "VS55CrossEnable";
			retDesc[3].type = sMemberInfo.MIType.eByte;
			retDesc[3].size = 1;
			retDesc[3].count = 0;
			retDesc[4].name = "GuildPVPCrossEnable";
			retDesc[4].type = sMemberInfo.MIType.eByte;
			retDesc[4].size = 1;
			retDesc[4].count = 0;
			return retDesc;
		}
		/// <summary>
		/// Indexes 0 and 1 box uints and indexes 2 to 4 box bytes, while an unknown index boxes int
		/// 0. A caller must check the runtime type rather than assume one.
		/// </summary>
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_AreaID;
				case 1: return m_GroupID;
				case 2: return m_VS33CrossEnable;
				case 3: return m_VS55CrossEnable;
				case 4: return m_GuildPVPCrossEnable;
				default: return 0;
			}
		}
		public uint m_AreaID;	//area id
		public uint m_GroupID;	//group id
		public byte m_VS33CrossEnable;	//VS33CrossEnable
		public byte m_VS55CrossEnable;	//VS55CrossEnable
		public byte m_GuildPVPCrossEnable;	//GuildPVPCrossEnable
	};
    /// <summary>
    /// Has no constructor and no static_id, so its id stays whatever CMessage leaves it. In this
    /// document it appears only as an embedded member of messages 5701 and 5702.
    /// </summary>
    public class SGMOperate : CMessage
    {
        /// <summary>
        /// Both entries are eUInt with size 4, listed in the same order as the two cases below.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] retDesc = new sMemberInfo[2];
            retDesc[0].name = "OpID";
            retDesc[0].type = sMemberInfo.MIType.eUInt;
            retDesc[0].size = 4;
            retDesc[0].count = 0;
            retDesc[1].name = "Percent";
            retDesc[1].type = sMemberInfo.MIType.eUInt;
            retDesc[1].size = 4;
            retDesc[1].count = 0;
            return retDesc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_OpID;
                case 1: return m_Percent;
                default: return 0;
            }
        }
        public uint m_OpID;	//操作ID
        /// <summary>
        /// Held as a uint, so it cannot be negative. No upper limit is enforced here.
        /// </summary>
        public uint m_Percent;	//生效比例
    }

    /// <summary>
    /// Carries no members and overrides neither GetDesc nor GetMemberValue, like
    /// CS_TITLE_TITLE_LIST_REQ.
    /// </summary>
    public class CS_GMOPERATE_LIST_REQ : CMessage
    {
        public CS_GMOPERATE_LIST_REQ()
        {
            id = static_id;
        }
        public static ushort static_id = 5700;

    }

    /// <summary>
    /// Lists GM operations in a fixed array of MAX_GM_OPERATE_COUNT SGMOperate slots after a uint
    /// count.
    /// </summary>
    public class SC_GMOPERATE_LIST_NTF : CMessage
    {
        /// <summary>
        /// Sizes the array with the same constant GetDesc uses as its count. Only the array is
        /// allocated; each slot keeps its default value.
        /// </summary>
        public SC_GMOPERATE_LIST_NTF()
        {
            id = static_id;
            m_OpDatas = new SGMOperate[MAX_GM_OPERATE_COUNT];
        }
        public static ushort static_id = 5701;

        /// <summary>
        /// OpCount is a 4-byte uint scalar. OpDatas is a nested message entry whose count equals
        /// the array length.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] retDesc = new sMemberInfo[2];
            retDesc[0].name = "OpCount";
            retDesc[0].type = sMemberInfo.MIType.eUInt;
            retDesc[0].size = 4;
            retDesc[0].count = 0;
            retDesc[1].name = "OpDatas";
            retDesc[1].type = sMemberInfo.MIType.eMessage;
            retDesc[1].size = 0;
            retDesc[1].count = MAX_GM_OPERATE_COUNT;
            return retDesc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_OpCount;
                case 1: return m_OpDatas;
                default: return 0;
            }
        }
        /// <summary>
        /// Stored and described separately from the array. This class does not check it against
        /// MAX_GM_OPERATE_COUNT.
        /// </summary>
        public uint m_OpCount;	//操作个数
        public SGMOperate[] m_OpDatas;	//操作数据
    };

    /// <summary>
    /// Carries one SGMOperate instead of the array, described with count 0.
    /// </summary>
    public class SC_GMOPERATE_UPDATE_NTF : CMessage
    {
        public SC_GMOPERATE_UPDATE_NTF()
        {
            id = static_id;
        }
        public static ushort static_id = 5702;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] retDesc = new sMemberInfo[1];
            retDesc[0].name = "OpData";
            retDesc[0].type = sMemberInfo.MIType.eMessage;
            retDesc[0].size = 0;
            retDesc[0].count = 0;
            return retDesc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_OpData;
                default: return 0;
            }
        }
        /// <summary>
        /// Built inline, so index 0 returns an object before any fill.
        /// </summary>
        public SGMOperate m_OpData = new SGMOperate();	//操作数据
    };
	/// <summary>
	/// Requests boss data for one world boss named by an 8-byte eUInt64 id.
	/// </summary>
	public class CS_GUILD_WB_INFO_REFRESH_REQ : CMessage
	{
		public CS_GUILD_WB_INFO_REFRESH_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 5800;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] retDesc = new sMemberInfo[1];
			retDesc[0].name = "WBID";
			retDesc[0].type = sMemberInfo.MIType.eUInt64;
			retDesc[0].size = 8;
			retDesc[0].count = 0;
			return retDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_WBID;
				default: return 0;
			}
		}
		public ulong m_WBID;	//世界BOSS ID
	};

	/// <summary>
	/// Returns the boss data as a single nested SGuildWorldBossInfos object with size 0 and count
	/// 0.
	/// </summary>
	public class SC_GUILD_WB_INFO_REFRESH_ACK : CMessage
	{
		public SC_GUILD_WB_INFO_REFRESH_ACK()
		{
			id = static_id;
		}
		public static ushort static_id = 5801;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] retDesc = new sMemberInfo[1];
			retDesc[0].name = "Infos";
			retDesc[0].type = sMemberInfo.MIType.eMessage;
			retDesc[0].size = 0;
			retDesc[0].count = 0;
			return retDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_Infos;
				default: return 0;
			}
		}
		public HeaderProto.SGuildWorldBossInfos m_Infos = new HeaderProto.SGuildWorldBossInfos();	//世界BOSS 信息
	};

	/// <summary>
	/// Has the same one-field WBID layout as the refresh request, under id 5802.
	/// </summary>
	public class CS_GUILD_WB_ADD_BUF_REQ : CMessage
	{
		public CS_GUILD_WB_ADD_BUF_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 5802;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] retDesc = new sMemberInfo[1];
			retDesc[0].name = "WBID";
			retDesc[0].type = sMemberInfo.MIType.eUInt64;
			retDesc[0].size = 8;
			retDesc[0].count = 0;
			return retDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_WBID;
				default: return 0;
			}
		}
		public ulong m_WBID;	//世界BOSS ID
	};

	/// <summary>
	/// Answers the buff request with two 4-byte ints, a result code and the added buff id.
	/// </summary>
	public class SC_GUILD_WB_ADD_BUF_ACK : CMessage
	{
		public SC_GUILD_WB_ADD_BUF_ACK()
		{
			id = static_id;
		}
		public static ushort static_id = 5803;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] retDesc = new sMemberInfo[2];
			retDesc[0].name = "Result";
			retDesc[0].type = sMemberInfo.MIType.eInt;
			retDesc[0].size = 4;
			retDesc[0].count = 0;
			retDesc[1].name = "BuffID";
			retDesc[1].type = sMemberInfo.MIType.eInt;
			retDesc[1].size = 4;
			retDesc[1].count = 0;
			return retDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_Result;
				case 1: return m_BuffID;
				default: return 0;
			}
		}
		public int m_Result;	//结果
		public int m_BuffID;	//增加的BuffID
	};
	/// <summary>
	/// Carries only the WBID, the same layout as messages 5800, 5802, 5805 and 5806. Only the id
	/// tells them apart.
	/// </summary>
	public class SC_GUILD_WB_KILLED_NTF : CMessage
	{
		public SC_GUILD_WB_KILLED_NTF()
		{
			id = static_id;
		}
		public static ushort static_id = 5804;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] retDesc = new sMemberInfo[1];
			retDesc[0].name = "WBID";
			retDesc[0].type = sMemberInfo.MIType.eUInt64;
			retDesc[0].size = 8;
			retDesc[0].count = 0;
			return retDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_WBID;
				default: return 0;
			}
		}
		public ulong m_WBID;	//世界BOSS ID
	};
	/// <summary>
	/// Has a layout identical to SC_GUILD_WB_KILLED_NTF. The handler must rely on id 5805 versus
	/// 5804 to tell them apart.
	/// </summary>
	public class SC_GUILD_WB_RUN_NTF : CMessage
	{
		public SC_GUILD_WB_RUN_NTF()
		{
			id = static_id;
		}
		public static ushort static_id = 5805;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] retDesc = new sMemberInfo[1];
			retDesc[0].name = "WBID";
			retDesc[0].type = sMemberInfo.MIType.eUInt64;
			retDesc[0].size = 8;
			retDesc[0].count = 0;
			return retDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_WBID;
				default: return 0;
			}
		}
		public ulong m_WBID;	//世界BOSS ID
	};
	/// <summary>
	/// Names the boss to enter by its 8-byte id alone.
	/// </summary>
	public class CS_GUILD_WB_ENTER_REQ : CMessage
	{
		public CS_GUILD_WB_ENTER_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 5806;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] retDesc = new sMemberInfo[1];
			retDesc[0].name = "WBID";
			retDesc[0].type = sMemberInfo.MIType.eUInt64;
			retDesc[0].size = 8;
			retDesc[0].count = 0;
			return retDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_WBID;
				default: return 0;
			}
		}
		public ulong m_WBID;	//世界BOSS ID
	};

	/// <summary>
	/// Pairs a 4-byte result with a single SGuildWorldBossInfo, the same layout later used by
	/// SC_GUILD_WB_RESULT_ACK.
	/// </summary>
	public class SC_GUILD_WB_ENTER_ACK : CMessage
	{
		public SC_GUILD_WB_ENTER_ACK()
		{
			id = static_id;
		}
		public static ushort static_id = 5807;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] retDesc = new sMemberInfo[2];
			retDesc[0].name = "Result";
			retDesc[0].type = sMemberInfo.MIType.eInt;
			retDesc[0].size = 4;
			retDesc[0].count = 0;
			retDesc[1].name = "Info";
			retDesc[1].type = sMemberInfo.MIType.eMessage;
			retDesc[1].size = 0;
			retDesc[1].count = 0;
			return retDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_Result;
				case 1: return m_Info;
				default: return 0;
			}
		}
		public int m_Result;	//结果
		public HeaderProto.SGuildWorldBossInfo m_Info = new HeaderProto.SGuildWorldBossInfo();	//世界BOSS 信息
	};

	/// <summary>
	/// Reports a fight as the boss id, a result code, a damage value and a used-item record, in
	/// that descriptor order.
	/// </summary>
	public class CS_GUILD_WB_RESULT_REQ : CMessage
	{
		public CS_GUILD_WB_RESULT_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 5808;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] retDesc = new sMemberInfo[4];
			retDesc[0].name = "WBID";
			retDesc[0].type = sMemberInfo.MIType.eUInt64;
			retDesc[0].size = 8;
			retDesc[0].count = 0;
			retDesc[1].name = "Result";
			retDesc[1].type = sMemberInfo.MIType.eInt;
			retDesc[1].size = 4;
			retDesc[1].count = 0;
			// Damage is a signed 4-byte int, so it holds at most 2,147,483,647 and can also carry
			// negative values.
			retDesc[2].name = "Damage";
			retDesc[2].type = sMemberInfo.MIType.eInt;
			retDesc[2].size = 4;
			retDesc[2].count = 0;
			retDesc[3].name = "UseItem";
			retDesc[3].type = sMemberInfo.MIType.eMessage;
			retDesc[3].size = 0;
			retDesc[3].count = 0;
			return retDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_WBID;
				case 1: return m_Result;
				case 2: return m_Damage;
				case 3: return m_UseItem;
				default: return 0;
			}
		}
		public ulong m_WBID;	//世界BOSS ID
		public int m_Result;	//结果
		public int m_Damage;	//伤害
		/// <summary>
		/// Created inline, so index 3 returns an object even when no item was used.
		/// </summary>
		public HeaderProto.SUSEITEM m_UseItem = new HeaderProto.SUSEITEM();	//使用道具
	};

	/// <summary>
	/// Same two members as SC_GUILD_WB_ENTER_ACK under id 5809, so the id alone separates the enter
	/// reply from the result reply.
	/// </summary>
	public class SC_GUILD_WB_RESULT_ACK : CMessage
	{
		public SC_GUILD_WB_RESULT_ACK()
		{
			id = static_id;
		}
		public static ushort static_id = 5809;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] retDesc = new sMemberInfo[2];
			retDesc[0].name = "Result";
			retDesc[0].type = sMemberInfo.MIType.eInt;
			retDesc[0].size = 4;
			retDesc[0].count = 0;
			retDesc[1].name = "Info";
			retDesc[1].type = sMemberInfo.MIType.eMessage;
			retDesc[1].size = 0;
			retDesc[1].count = 0;
			return retDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_Result;
				case 1: return m_Info;
				default: return 0;
			}
		}
		public int m_Result;	//结果
		public HeaderProto.SGuildWorldBossInfo m_Info = new HeaderProto.SGuildWorldBossInfo();	//世界BOSS 信息
	};

    /// <summary>
    /// Asks for one guild's ranking on one boss. Both keys are 8-byte eUInt64 values, WBID first
    /// and then GuildID.
    /// </summary>
    public class CS_GUILD_WB_GUILD_ATKLIST_REQ : CMessage
    {
        public CS_GUILD_WB_GUILD_ATKLIST_REQ()
        {
            id = static_id;
        }
        public static ushort static_id = 5810;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] retDesc = new sMemberInfo[2];
            retDesc[0].name = "WBID";
            retDesc[0].type = sMemberInfo.MIType.eUInt64;
            retDesc[0].size = 8;
            retDesc[0].count = 0;
            retDesc[1].name = "GuildID";
            retDesc[1].type = sMemberInfo.MIType.eUInt64;
            retDesc[1].size = 8;
            retDesc[1].count = 0;
            return retDesc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_WBID;
                case 1: return m_GuildID;
                default: return 0;
            }
        }
        public ulong m_WBID;	//世界BOSS ID
        public ulong m_GuildID;	//军团ID
    };

    /// <summary>
    /// Echoes back the boss and guild ids it answers, after the result code, and then adds the
    /// nested ranking. The scalar entries cover 4 + 8 + 8 = 20 bytes.
    /// </summary>
    public class SC_GUILD_WB_GUILD_ATKLIST_ACK : CMessage
    {
        public SC_GUILD_WB_GUILD_ATKLIST_ACK()
        {
            id = static_id;
        }
        public static ushort static_id = 5811;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] retDesc = new sMemberInfo[4];
            retDesc[0].name = "Result";
            retDesc[0].type = sMemberInfo.MIType.eInt;
            retDesc[0].size = 4;
            retDesc[0].count = 0;
            retDesc[1].name = "WBID";
            retDesc[1].type = sMemberInfo.MIType.eUInt64;
            retDesc[1].size = 8;
            retDesc[1].count = 0;
            retDesc[2].name = "GuildID";
            retDesc[2].type = sMemberInfo.MIType.eUInt64;
            retDesc[2].size = 8;
            retDesc[2].count = 0;
            retDesc[3].name = "Info";
            retDesc[3].type = sMemberInfo.MIType.eMessage;
            retDesc[3].size = 0;
            retDesc[3].count = 0;
            return retDesc;
        }
        /// <summary>
        /// The echoed ids sit at indexes 1 and 2, one higher than in the request, because Result
        /// takes index 0.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Result;
                case 1: return m_WBID;
                case 2: return m_GuildID;
                case 3: return m_Info;
                default: return 0;
            }
        }
        public int m_Result;	//结果
        public ulong m_WBID;	//世界BOSS ID
        public ulong m_GuildID;	//军团ID
        public HeaderProto.SGuildWBAtkList m_Info = new HeaderProto.SGuildWBAtkList();	//伤害排名
    };

	/// <summary>
	/// Sends a position, a surface template id and an 8-byte property id, described as two 4-byte
	/// ints and one eUInt64.
	/// </summary>
	public class CS_AVATAR_TRANSFER_REQ : CMessage
	{
		public CS_AVATAR_TRANSFER_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 5900;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] retDesc = new sMemberInfo[3];
			retDesc[0].name = "Position";
			retDesc[0].type = sMemberInfo.MIType.eInt;
			retDesc[0].size = 4;
			retDesc[0].count = 0;
			retDesc[1].name = "SurfaceTID";
			retDesc[1].type = sMemberInfo.MIType.eInt;
			retDesc[1].size = 4;
			retDesc[1].count = 0;
			retDesc[2].name = "PropertyUID";
			retDesc[2].type = sMemberInfo.MIType.eUInt64;
			retDesc[2].size = 8;
			retDesc[2].count = 0;
			return retDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_Position;
				case 1: return m_SurfaceTID;
				case 2: return m_PropertyUID;
				default: return 0;
			}
		}
		public int m_Position;	//position
		public int m_SurfaceTID;	//surface tid
		public ulong m_PropertyUID;	//property uid
	};

	/// <summary>
	/// Returns the result code and the position the request named, both as 4-byte ints.
	/// </summary>
	public class SC_AVATAR_TRANSFER_ACK : CMessage
	{
		public SC_AVATAR_TRANSFER_ACK()
		{
			id = static_id;
		}
		public static ushort static_id = 5901;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] retDesc = new sMemberInfo[2];
			retDesc[0].name = "Result";
			retDesc[0].type = sMemberInfo.MIType.eInt;
			retDesc[0].size = 4;
			retDesc[0].count = 0;
			retDesc[1].name = "Position";
			retDesc[1].type = sMemberInfo.MIType.eInt;
			retDesc[1].size = 4;
			retDesc[1].count = 0;
			return retDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_Result;
				case 1: return m_Position;
				default: return 0;
			}
		}
		public int m_Result;	//result
		public int m_Position;	//position
	};
	/// <summary>
	/// Cancels a transfer using only the position and the property id. Unlike the transfer request,
	/// it has no surface id, so PropertyUID moves from index 2 to index 1.
	/// </summary>
	public class CS_AVATAR_TRANSFER_CANCEL_REQ : CMessage
	{
		public CS_AVATAR_TRANSFER_CANCEL_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 5903;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] retDesc = new sMemberInfo[2];
			retDesc[0].name = "Position";
			retDesc[0].type = sMemberInfo.MIType.eInt;
			retDesc[0].size = 4;
			retDesc[0].count = 0;
			retDesc[1].name = "PropertyUID";
			retDesc[1].type = sMemberInfo.MIType.eUInt64;
			retDesc[1].size = 8;
			retDesc[1].count = 0;
			return retDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_Position;
				case 1: return m_PropertyUID;
				default: return 0;
			}
		}
		public int m_Position;	//position
		public ulong m_PropertyUID;	//property uid
	};

	/// <summary>
	/// Same two-int layout as SC_AVATAR_TRANSFER_ACK under id 5904.
	/// </summary>
	public class SC_AVATAR_TRANSFER_CANCEL_ACK : CMessage
	{
		public SC_AVATAR_TRANSFER_CANCEL_ACK()
		{
			id = static_id;
		}
		public static ushort static_id = 5904;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] retDesc = new sMemberInfo[2];
			retDesc[0].name = "Result";
			retDesc[0].type = sMemberInfo.MIType.eInt;
			retDesc[0].size = 4;
			retDesc[0].count = 0;
			retDesc[1].name = "Position";
			retDesc[1].type = sMemberInfo.MIType.eInt;
			retDesc[1].size = 4;
			retDesc[1].count = 0;
			return retDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_Result;
				case 1: return m_Position;
				default: return 0;
			}
		}
		public int m_Result;	//result
		public int m_Position;	//position
	};

	/// <summary>
	/// Wraps its whole payload in one nested SMineListReq, described with size 0 and count 0.
	/// </summary>
	public class CS_GUILD_MINE_LIST_REQ : CMessage
	{
		public CS_GUILD_MINE_LIST_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 6000;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] retDesc = new sMemberInfo[1];
			retDesc[0].name = "MineListReq";
			retDesc[0].type = sMemberInfo.MIType.eMessage;
			retDesc[0].size = 0;
			retDesc[0].count = 0;
			return retDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_MineListReq;
				default: return 0;
			}
		}
		/// <summary>
		/// Created inline, so index 0 never starts out null.
		/// </summary>
		public HeaderProto.SMineListReq m_MineListReq = new HeaderProto.SMineListReq();	//军团资源列表
	};

	/// <summary>
	/// Returns the list as a single nested SMineListNtf, with the same one-entry layout as its
	/// request under id 6001.
	/// </summary>
	public class SC_GUILD_MINE_LIST_NTF : CMessage
	{
		public SC_GUILD_MINE_LIST_NTF()
		{
			id = static_id;
		}
		public static ushort static_id = 6001;

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] retDesc = new sMemberInfo[1];
			retDesc[0].name = "MineListNtf";
			retDesc[0].type = sMemberInfo.MIType.eMessage;
			retDesc[0].size = 0;
			retDesc[0].count = 0;
			return retDesc;
		}
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_MineListNtf;
				default: return 0;
			}
		}
		/// <summary>
		/// Initialized inline, like every nested single-object member in this document.
		/// </summary>
		public HeaderProto.SMineListNtf m_MineListNtf = new HeaderProto.SMineListNtf();	//军团资源列表
	};
};
