/*
 * Describes the wire layout of a group of CMessage types covering treasure chests, level reset,
 * scene entry, client config buffers and the player's own stats, so that generic code can walk
 * each message field by field. Each class stamps its numeric id from a static field into the
 * inherited id field in its constructor, then pairs two overrides. GetDesc builds a fresh array
 * with one sMemberInfo entry per field, giving its name, type tag, byte size and array count.
 * GetMemberValue(idx) returns the field whose entry sits at position idx in that array. The two
 * overrides must stay in step: the entry count, the order and each type tag in GetDesc have to
 * match the switch cases and the declared C# type of the field. Any index with no case falls
 * through to a boxed int 0.
 */
using System;


public partial class CliProto
{


	// -------------------------------------------------------------------
	// 请求箱子开奖结果
	// -------------------------------------------------------------------
	public partial class SC_TREASURE_CHEST_NTF : CMessage
	{
		// ---------------------------------------------------------
		public override sMemberInfo[] GetDesc()
		{

			// Twelve entries, indexed 0 to 11, and each index is the idx that GetMemberValue
			// switches on. To add a field, grow this size, append an entry at the end and add a
			// case with the same number.
			sMemberInfo[] sMemInfo = new sMemberInfo[12];

			// Elements are written straight into the array without being constructed first. That
			// works only because sMemberInfo is a value type, so each slot starts with a null name
			// and zero numbers until it is set here.
			sMemInfo[0].name = "LevelID";
			sMemInfo[0].type = sMemberInfo.MIType.eUInt;
			sMemInfo[0].size = sizeof(System.UInt32);
			// A count of 0 marks a single scalar. The entries further down with a nonzero count
			// describe fixed-length arrays.
			sMemInfo[0].count = 0;

			sMemInfo[1].name = "CurGetStar";
			sMemInfo[1].type = sMemberInfo.MIType.eByte;
			sMemInfo[1].size = sizeof(byte);
			sMemInfo[1].count = 0;

			sMemInfo[2].name = "QuickEnd";
			sMemInfo[2].type = sMemberInfo.MIType.eByte;
			sMemInfo[2].size = sizeof(byte);
			sMemInfo[2].count = 0;

			sMemInfo[3].name = "Items";//物品
			// Entries tagged eMessage are nested messages, and they carry size 0 here instead of a
			// sizeof value as the scalar entries do.
			sMemInfo[3].type = sMemberInfo.MIType.eMessage;
			sMemInfo[3].size = 0;
			sMemInfo[3].count = 0;

			sMemInfo[4].name = "Money";//发送
			sMemInfo[4].type = sMemberInfo.MIType.eUInt;
			sMemInfo[4].size = sizeof(uint);
			sMemInfo[4].count = 0;

			sMemInfo[5].name = "Experience";//发送
			sMemInfo[5].type = sMemberInfo.MIType.eUInt;
			sMemInfo[5].size = sizeof(uint);
			sMemInfo[5].count = 0;

			// PetAboutCount is a ushort, so its entry uses eUShort with size 2. It is a separate
			// field from the PetAbout array that follows.
			sMemInfo[6].name = "PetAboutCount";//精灵关心信息个数
			sMemInfo[6].type = sMemberInfo.MIType.eUShort;
			sMemInfo[6].size = sizeof(ushort);
			sMemInfo[6].count = 0;

			sMemInfo[7].name = "PetAbout";//抽卡
			sMemInfo[7].type = sMemberInfo.MIType.eUInt;
			sMemInfo[7].size = sizeof(uint);
			// Array of 60 uint elements of 4 bytes each, which is 60 * 4 = 240 bytes by the listed
			// size and count. The count is fixed here and is not taken from PetAboutCount.
			sMemInfo[7].count = 60;

			sMemInfo[8].name = "GetCount";//抽卡
			sMemInfo[8].type = sMemberInfo.MIType.eByte;
			sMemInfo[8].size = sizeof(byte);
			sMemInfo[8].count = 0;

			// Five nested message entries. The byte-sized GetCount at index 8 is a separate field,
			// and this descriptor does not tie the array length to its value.
			sMemInfo[9].name = "CardInfos";//抽卡
			sMemInfo[9].type = sMemberInfo.MIType.eMessage;
			sMemInfo[9].size = 0;
			sMemInfo[9].count = 5;

			sMemInfo[10].name = "TempCount";//一次抽卡结果(挑战不成功时发放宝箱奖励的抽卡)
			sMemInfo[10].type = sMemberInfo.MIType.eByte;
			sMemInfo[10].size = sizeof(byte);
			sMemInfo[10].count = 0;

			// Same shape as CardInfos: five eMessage elements at index 11, preceded by its own
			// byte count at index 10.
			sMemInfo[11].name = "TempCardInfos";//一次抽卡结果(挑战不成功时发放宝箱奖励的抽卡)
			sMemInfo[11].type = sMemberInfo.MIType.eMessage;
			sMemInfo[11].size = 0;
			sMemInfo[11].count = 5;
			return sMemInfo;
		}

		/// <summary>
		/// Maps each descriptor index to its field. The case numbers must equal the positions set
		/// in GetDesc; otherwise a caller pairing entry i with GetMemberValue(i) reads the wrong
		/// field.
		/// </summary>
		public override object GetMemberValue(int idx)  // idx 为 GetDesc 返回值的下标
		{
			// 由用户自己设计
			switch (idx)
			{
				case 0: return m_LevelID;
				case 1: return m_CurGetStar;
				case 2: return m_QuickEnd;
				case 3: return m_Items;
				case 4: return m_Money;
				case 5: return m_Experience;
				case 6: return m_PetAboutCount;
				case 7: return m_PetAbout;
				case 8: return m_GetCount;
				case 9: return m_CardInfos;
				case 10: return m_TempCount;
				case 11: return m_TempCardInfos;
			}
			// Any index outside 0 to 11, negatives included, returns a boxed int 0 instead of null
			// or an exception, so a caller cannot tell an invalid index from a field that is
			// really zero.
			return 0;
		}


	};



	// -------------------------------------------------------------------

	// -------------------------------------------------------------------
	// 请求箱子放宝
	// -------------------------------------------------------------------
	public class CS_OPEN_TREASURE_CHEST_REQ : CMessage
	{
		/// <summary>
		/// Message id copied into the inherited id field by the constructor. Because this is a
		/// mutable static rather than a constant, assigning a new value affects only instances
		/// created afterwards.
		/// </summary>
		public static ushort static_id = 2012;
		public CS_OPEN_TREASURE_CHEST_REQ() { id = static_id; }



		/// <summary>
		/// A single byte, so the index it carries is limited to 0 to 255.
		/// </summary>
		public byte m_ItemIndexID;

		// ---------------------------------------------------------
		public override sMemberInfo[] GetDesc()
		{

			// One entry, matching the single case in GetMemberValue.
			sMemberInfo[] sMemInfo = new sMemberInfo[1];

			sMemInfo[0].name = "ItemIndexID";
			sMemInfo[0].type = sMemberInfo.MIType.eByte;
			sMemInfo[0].size = sizeof(byte);
			sMemInfo[0].count = 0;
			return sMemInfo;
		}

		public override object GetMemberValue(int idx)  // idx 为 GetDesc 返回值的下标
		{
			// 由用户自己设计
			switch (idx)
			{
				case 0: return m_ItemIndexID;
			}
			// Any index other than 0 yields a boxed int 0.
			return 0;
		}

	};



	// -------------------------------------------------------------------

	// -------------------------------------------------------------------
	// 请求箱子放宝
	// -------------------------------------------------------------------
	public class SC_OPEN_TREASURE_CHEST_ACK : CMessage
	{
		/// <summary>
		/// Id 2013, one above the request's 2012. Ids in this file do not follow declaration order
		/// (2012, 2013, 2018, 2019, then 2000 to 2005, 2030, 2040, 2041), so look each one up
		/// rather than inferring it from position.
		/// </summary>
		public static ushort static_id = 2013;
		public SC_OPEN_TREASURE_CHEST_ACK() { id = static_id; }


		//请求某点物品的Index
		public byte m_ItemIndexID;                                               // //请求某点物品的Index

		//返回结果
		public byte m_Result;                                                    // //返回结果

		// ---------------------------------------------------------
		public override sMemberInfo[] GetDesc()
		{

			// Two entries, ItemIndexID at 0 and Result at 1, both byte-sized, in the same order as
			// the switch below.
			sMemberInfo[] sMemInfo = new sMemberInfo[2];

			sMemInfo[0].name = "ItemIndexID";//请求某点物品的Index
			sMemInfo[0].type = sMemberInfo.MIType.eByte;
			sMemInfo[0].size = sizeof(byte);
			sMemInfo[0].count = 0;

			sMemInfo[1].name = "Result";//返回结果
			sMemInfo[1].type = sMemberInfo.MIType.eByte;
			sMemInfo[1].size = sizeof(byte);
			sMemInfo[1].count = 0;
			return sMemInfo;
		}

		public override object GetMemberValue(int idx)  // idx 为 GetDesc 返回值的下标
		{
			// 由用户自己设计
			switch (idx)
			{
				// Returns boxed copies of the byte fields, so changing the returned object does
				// not alter the message.
				case 0: return m_ItemIndexID;
				case 1: return m_Result;
			}
			// Indexes other than 0 and 1 fall through to a boxed int 0.
			return 0;
		}

	};



	// -------------------------------------------------------------------

	// -------------------------------------------------------------------
	// 请求重置副本
	// -------------------------------------------------------------------
	public class CS_RESET_LEVEL_REQ : CMessage
	{
		/// <summary>
		/// Id 2018; the reply class below uses 2019.
		/// </summary>
		public static ushort static_id = 2018;
		public CS_RESET_LEVEL_REQ() { id = static_id; }



		/// <summary>
		/// UInt32 is the same type as uint, so the descriptor's sizeof(System.UInt32) is 4.
		/// </summary>
		public UInt32 m_LevelID;

		// ---------------------------------------------------------
		public override sMemberInfo[] GetDesc()
		{

			// One eUInt entry of 4 bytes.
			sMemberInfo[] sMemInfo = new sMemberInfo[1];

			sMemInfo[0].name = "LevelID";
			sMemInfo[0].type = sMemberInfo.MIType.eUInt;
			sMemInfo[0].size = sizeof(System.UInt32);
			sMemInfo[0].count = 0;
			return sMemInfo;
		}

		public override object GetMemberValue(int idx)  // idx 为 GetDesc 返回值的下标
		{
			// 由用户自己设计
			switch (idx)
			{
				case 0: return m_LevelID;
			}
			// Indexes other than 0 fall through to a boxed int 0.
			return 0;
		}

	};



	// -------------------------------------------------------------------

	// -------------------------------------------------------------------
	// 客户端发送副本重置返回
	// -------------------------------------------------------------------
	public class SC_RESET_LEVEL_ACK : CMessage
	{
		/// <summary>
		/// Id 2019, paired by number with the 2018 reset request above.
		/// </summary>
		public static ushort static_id = 2019;
		public SC_RESET_LEVEL_ACK() { id = static_id; }


		//请求重置副本的返回结果. 0: ok. other: ERRCODE_CODE
		public byte m_Result;                                                    // //请求重置副本的返回结果. 0: ok. other: ERRCODE_CODE

		//levelId
		public UInt32 m_LevelID;                                                 // //levelId

		/// <summary>
		/// A single byte, described as eByte with size 1 at index 2.
		/// </summary>
		public byte m_HasResetTime;

		// ---------------------------------------------------------
		public override sMemberInfo[] GetDesc()
		{

			// Three entries in byte, uint, byte order, which gives 1 + 4 + 1 = 6 bytes of scalar
			// payload by the listed sizes. Changing a field's C# type means changing both its type
			// tag and its size here.
			sMemberInfo[] sMemInfo = new sMemberInfo[3];

			sMemInfo[0].name = "Result";//请求重置副本的返回结果. 0: ok. other: ERRCODE_CODE
			sMemInfo[0].type = sMemberInfo.MIType.eByte;
			sMemInfo[0].size = sizeof(byte);
			sMemInfo[0].count = 0;

			sMemInfo[1].name = "LevelID";//levelId
			sMemInfo[1].type = sMemberInfo.MIType.eUInt;
			sMemInfo[1].size = sizeof(System.UInt32);
			sMemInfo[1].count = 0;

			sMemInfo[2].name = "HasResetTime";
			sMemInfo[2].type = sMemberInfo.MIType.eByte;
			sMemInfo[2].size = sizeof(byte);
			sMemInfo[2].count = 0;
			return sMemInfo;
		}

		public override object GetMemberValue(int idx)  // idx 为 GetDesc 返回值的下标
		{
			// 由用户自己设计
			switch (idx)
			{
				case 0: return m_Result;
				case 1: return m_LevelID;
				case 2: return m_HasResetTime;
			}
			// Indexes outside 0 to 2 return a boxed int 0.
			return 0;
		}

	};



	// -------------------------------------------------------------------

	// -------------------------------------------------------------------
	// 通知自己场景到达
	// -------------------------------------------------------------------
	public class SC_SELF_LOADSCENE : CMessage
	{
		/// <summary>
		/// Id 2000, the lowest id in this file.
		/// </summary>
		public static ushort static_id = 2000;
		public SC_SELF_LOADSCENE() { id = static_id; }


		//场景资源id
		public uint m_SceneId;                                                   // //场景资源id

		//场景类型    CRET_SELF= 0        CRET_OTHER= 1,       // not self   
		public uint m_SceneType;                                                 // //场景类型    CRET_SELF= 0 CRET_OTHER= 1,       // not self   

		// ---------------------------------------------------------
		public override sMemberInfo[] GetDesc()
		{

			// Two uint entries of 4 bytes each, SceneId at 0 and SceneType at 1.
			sMemberInfo[] sMemInfo = new sMemberInfo[2];

			sMemInfo[0].name = "SceneId";//场景资源id
			sMemInfo[0].type = sMemberInfo.MIType.eUInt;
			sMemInfo[0].size = sizeof(System.UInt32);
			sMemInfo[0].count = 0;

			sMemInfo[1].name = "SceneType";//场景类型    CRET_SELF= 0        CRET_OTHER= 1,       // not self   
			sMemInfo[1].type = sMemberInfo.MIType.eUInt;
			sMemInfo[1].size = sizeof(System.UInt32);
			sMemInfo[1].count = 0;
			return sMemInfo;
		}

		public override object GetMemberValue(int idx)  // idx 为 GetDesc 返回值的下标
		{
			// 由用户自己设计
			switch (idx)
			{
				case 0: return m_SceneId;
				case 1: return m_SceneType;
			}
			// Indexes outside 0 to 1 return a boxed int 0.
			return 0;
		}

	};



	// -------------------------------------------------------------------

	// -------------------------------------------------------------------
	// 进入场景
	// -------------------------------------------------------------------
	public class CS_ENTERSCENE : CMessage
	{
		/// <summary>
		/// Id 2001.
		/// </summary>
		public static ushort static_id = 2001;
		public CS_ENTERSCENE() { id = static_id; }


		//进入场景返回结果
		public uint m_Error;                                                     // //进入场景返回结果

		//场景Id
		public uint m_SceneId;                                                   // //场景Id

		//进入场景位置
		public HeaderProto.SPosInfo m_EnterPos = new HeaderProto.SPosInfo();     // //进入场景位置

		//进入网络状态
		public byte m_NetworkState;                                              // //进入网络状态

		// ---------------------------------------------------------
		public override sMemberInfo[] GetDesc()
		{

			// Four entries of mixed kinds: two uints, a nested message and a byte.
			sMemberInfo[] sMemInfo = new sMemberInfo[4];

			sMemInfo[0].name = "Error";//进入场景返回结果
			sMemInfo[0].type = sMemberInfo.MIType.eUInt;
			// Error uses sizeof(uint) while SceneId uses sizeof(System.UInt32); both evaluate to
			// 4.
			sMemInfo[0].size = sizeof(uint);
			sMemInfo[0].count = 0;

			sMemInfo[1].name = "SceneId";//场景Id
			sMemInfo[1].type = sMemberInfo.MIType.eUInt;
			sMemInfo[1].size = sizeof(System.UInt32);
			sMemInfo[1].count = 0;

			sMemInfo[2].name = "EnterPos";//进入场景位置
			// EnterPos is the nested message at index 2, with size 0 like the other eMessage
			// entries.
			sMemInfo[2].type = sMemberInfo.MIType.eMessage;
			sMemInfo[2].size = 0;
			sMemInfo[2].count = 0;

			sMemInfo[3].name = "NetworkState";//进入网络状态
			sMemInfo[3].type = sMemberInfo.MIType.eByte;
			sMemInfo[3].size = sizeof(byte);
			sMemInfo[3].count = 0;
			return sMemInfo;
		}

		public override object GetMemberValue(int idx)  // idx 为 GetDesc 返回值的下标
		{
			// 由用户自己设计
			switch (idx)
			{
				case 0: return m_Error;
				case 1: return m_SceneId;
				// Returns the EnterPos field itself as object rather than a flattened value.
				case 2: return m_EnterPos;
				case 3: return m_NetworkState;
			}
			// Indexes outside 0 to 3 return a boxed int 0.
			return 0;
		}

	};



	// -------------------------------------------------------------------

	// -------------------------------------------------------------------
	// 进入场景
	// -------------------------------------------------------------------
	public class SC_SELF_ENTERSCENE : CMessage
	{
		/// <summary>
		/// Id 2002.
		/// </summary>
		public static ushort static_id = 2002;
		public SC_SELF_ENTERSCENE() { id = static_id; }


		//0:ok
		public byte m_Error;                                                     // //0:ok

		//servertime
		public ulong m_ServerTime;                                               // //servertime

		//服务器时区，与hago_GMT对应
		public short m_ServermTimeZone;                                          // //服务器时区，与hago_GMT对应

		// ---------------------------------------------------------
		public override sMemberInfo[] GetDesc()
		{

			// Three entries in byte, ulong, short order, which gives 1 + 8 + 2 = 11 bytes by the
			// listed sizes.
			sMemberInfo[] sMemInfo = new sMemberInfo[3];

			sMemInfo[0].name = "Error";//0:ok
			sMemInfo[0].type = sMemberInfo.MIType.eByte;
			sMemInfo[0].size = sizeof(byte);
			sMemInfo[0].count = 0;

			sMemInfo[1].name = "ServerTime";//servertime
			sMemInfo[1].type = sMemberInfo.MIType.eUInt64;
			sMemInfo[1].size = sizeof(ulong);
			sMemInfo[1].count = 0;

			sMemInfo[2].name = "ServermTimeZone";//服务器时区，与hago_GMT对应
			sMemInfo[2].type = sMemberInfo.MIType.eShort;
			sMemInfo[2].size = sizeof(short);
			sMemInfo[2].count = 0;
			return sMemInfo;
		}

		public override object GetMemberValue(int idx)  // idx 为 GetDesc 返回值的下标
		{
			// 由用户自己设计
			switch (idx)
			{
				case 0: return m_Error;
				case 1: return m_ServerTime;
				case 2: return m_ServermTimeZone;
			}
			// Indexes outside 0 to 2 return a boxed int 0.
			return 0;
		}

	};



	// -------------------------------------------------------------------

	// -------------------------------------------------------------------
	// 进入场景 数据占满屏幕
	// -------------------------------------------------------------------
	public class SC_SELF_DATA_END : CMessage
	{
		/// <summary>
		/// Id 2003.
		/// </summary>
		public static ushort static_id = 2003;
		public SC_SELF_DATA_END() { id = static_id; }


		//area
		public uint m_AreaId;                                                    // //area

		//group
		public uint m_GroupId;                                                   // //group

		// ---------------------------------------------------------
		public override sMemberInfo[] GetDesc()
		{

			// Two uint entries, AreaId at 0 and GroupId at 1, 8 bytes in total by the listed
			// sizes.
			sMemberInfo[] sMemInfo = new sMemberInfo[2];

			sMemInfo[0].name = "AreaId";//area
			sMemInfo[0].type = sMemberInfo.MIType.eUInt;
			sMemInfo[0].size = sizeof(System.UInt32);
			sMemInfo[0].count = 0;

			sMemInfo[1].name = "GroupId";//group
			sMemInfo[1].type = sMemberInfo.MIType.eUInt;
			sMemInfo[1].size = sizeof(System.UInt32);
			sMemInfo[1].count = 0;
			return sMemInfo;
		}

		public override object GetMemberValue(int idx)  // idx 为 GetDesc 返回值的下标
		{
			// 由用户自己设计
			switch (idx)
			{
				case 0: return m_AreaId;
				case 1: return m_GroupId;
			}
			// Indexes outside 0 to 1 return a boxed int 0.
			return 0;
		}

	};



	// -------------------------------------------------------------------

	// -------------------------------------------------------------------
	// 出现在场景(单机版本自己之前不广播创建)
	// -------------------------------------------------------------------
	public class SC_SELF_APPEAR : CMessage
	{
		/// <summary>
		/// Id 2004.
		/// </summary>
		public static ushort static_id = 2004;
		public SC_SELF_APPEAR() { id = static_id; }


		//入场结束时的位置
		public HeaderProto.SPosInfo m_EnterPos = new HeaderProto.SPosInfo();     // //入场结束时的位置

		// ---------------------------------------------------------
		public override sMemberInfo[] GetDesc()
		{

			// A single nested-message entry with size 0 and count 0.
			sMemberInfo[] sMemInfo = new sMemberInfo[1];

			sMemInfo[0].name = "EnterPos";//入场结束时的位置
			sMemInfo[0].type = sMemberInfo.MIType.eMessage;
			sMemInfo[0].size = 0;
			sMemInfo[0].count = 0;
			return sMemInfo;
		}

		public override object GetMemberValue(int idx)  // idx 为 GetDesc 返回值的下标
		{
			// 由用户自己设计
			switch (idx)
			{
				case 0: return m_EnterPos;
			}
			// Indexes other than 0 return a boxed int 0.
			return 0;
		}

	};



	// -------------------------------------------------------------------

	// -------------------------------------------------------------------
	// 基本数值通知
	// -------------------------------------------------------------------
	public class SC_SELF_VOLATILE_PRO : CMessage
	{
		/// <summary>
		/// Id 2030.
		/// </summary>
		public static ushort static_id = 2030;
		public SC_SELF_VOLATILE_PRO() { id = static_id; }



		/// <summary>
		/// These thirteen fields share names and C# types with members of SC_SELF_BASE_PRO (Level,
		/// NonMoney, NonCash, Cash, EP, Experience, AP, NewCoin1 to NewCoin5, MilitaryLevel), but
		/// their relative order differs. For example, Experience comes after EP here and before
		/// NonMoney there, so indexes cannot be copied between the two classes.
		/// </summary>
		public int m_Level;
		public uint m_NonMoney;
		public uint m_NonCash;
		public uint m_Cash;
		public int m_EP;
		/// <summary>
		/// The only 64-bit member of this message, described as eInt64 with size 8.
		/// </summary>
		public long m_Experience;
		public int m_AP;
		public int m_NewCoin1;
		public int m_NewCoin2;
		public int m_NewCoin3;
		public int m_NewCoin4;
		public int m_NewCoin5;
		public int m_MilitaryLevel;
		// ---------------------------------------------------------
		public override sMemberInfo[] GetDesc()
		{

			// Thirteen entries, indexed 0 to 12. Twelve are 4 bytes and Experience is 8, which
			// gives 12 * 4 + 8 = 56 bytes by the listed sizes.
			sMemberInfo[] sMemInfo = new sMemberInfo[13];

			sMemInfo[0].name = "Level";
			sMemInfo[0].type = sMemberInfo.MIType.eInt;
			sMemInfo[0].size = sizeof(System.Int32);
			sMemInfo[0].count = 0;

			sMemInfo[1].name = "NonMoney";
			// NonMoney, NonCash and Cash are unsigned and tagged eUInt, while the other 4-byte
			// members are signed and tagged eInt. Keep each tag matched to its field's C# type
			// when editing.
			sMemInfo[1].type = sMemberInfo.MIType.eUInt;
			sMemInfo[1].size = sizeof(System.UInt32);
			sMemInfo[1].count = 0;

			sMemInfo[2].name = "NonCash";
			sMemInfo[2].type = sMemberInfo.MIType.eUInt;
			sMemInfo[2].size = sizeof(System.UInt32);
			sMemInfo[2].count = 0;

			sMemInfo[3].name = "Cash";
			sMemInfo[3].type = sMemberInfo.MIType.eUInt;
			sMemInfo[3].size = sizeof(System.UInt32);
			sMemInfo[3].count = 0;

			sMemInfo[4].name = "EP";
			sMemInfo[4].type = sMemberInfo.MIType.eInt;
			sMemInfo[4].size = sizeof(System.Int32);
			sMemInfo[4].count = 0;

			sMemInfo[5].name = "Experience";
			// eInt64 pairs with the long field m_Experience; using eInt here would describe only 4
			// of its 8 bytes.
			sMemInfo[5].type = sMemberInfo.MIType.eInt64;
			sMemInfo[5].size = sizeof(System.Int64);
			sMemInfo[5].count = 0;

			sMemInfo[6].name = "AP";
			sMemInfo[6].type = sMemberInfo.MIType.eInt;
			sMemInfo[6].size = sizeof(System.Int32);
			sMemInfo[6].count = 0;

			sMemInfo[7].name = "NewCoin1";
			sMemInfo[7].type = sMemberInfo.MIType.eInt;
			sMemInfo[7].size = sizeof(System.Int32);
			sMemInfo[7].count = 0;

			sMemInfo[8].name = "NewCoin2";
			sMemInfo[8].type = sMemberInfo.MIType.eInt;
			sMemInfo[8].size = sizeof(System.Int32);
			sMemInfo[8].count = 0;

			sMemInfo[9].name = "NewCoin3";
			sMemInfo[9].type = sMemberInfo.MIType.eInt;
			sMemInfo[9].size = sizeof(System.Int32);
			sMemInfo[9].count = 0;

			sMemInfo[10].name = "NewCoin4";
			sMemInfo[10].type = sMemberInfo.MIType.eInt;
			sMemInfo[10].size = sizeof(System.Int32);
			sMemInfo[10].count = 0;

			sMemInfo[11].name = "NewCoin5";
			sMemInfo[11].type = sMemberInfo.MIType.eInt;
			sMemInfo[11].size = sizeof(System.Int32);
			sMemInfo[11].count = 0;

			sMemInfo[12].name = "MilitaryLevel";
			sMemInfo[12].type = sMemberInfo.MIType.eInt;
			sMemInfo[12].size = sizeof(System.Int32);
			sMemInfo[12].count = 0;
			return sMemInfo;
		}

		public override object GetMemberValue(int idx)  // idx 为 GetDesc 返回值的下标
		{
			// 由用户自己设计
			switch (idx)
			{
				case 0: return m_Level;
				case 1: return m_NonMoney;
				case 2: return m_NonCash;
				case 3: return m_Cash;
				case 4: return m_EP;
				case 5: return m_Experience;
				case 6: return m_AP;
				case 7: return m_NewCoin1;
				case 8: return m_NewCoin2;
				case 9: return m_NewCoin3;
				case 10: return m_NewCoin4;
				case 11: return m_NewCoin5;
				// The last case, 12, must stay equal to the descriptor array length minus one.
				case 12: return m_MilitaryLevel;
			}
			// Indexes outside 0 to 12 return a boxed int 0.
			return 0;
		}


	};



	// -------------------------------------------------------------------

	// -------------------------------------------------------------------
	// 客户端复杂信息通知
	// -------------------------------------------------------------------
	public class SC_CLIENT_CONFIG_NTF : CMessage
	{
		/// <summary>
		/// Id 2040.
		/// </summary>
		public static ushort static_id = 2040;
		public SC_CLIENT_CONFIG_NTF()
		{
			id = static_id;
			// The buffer is allocated at its full 2048 bytes up front, matching the fixed count in
			// GetDesc. Replacing it with an array of another length leaves the descriptor still
			// stating 2048.
			m_ConfigInfo = new byte[2048];
		}
		public byte[] m_ConfigInfo;

		// ---------------------------------------------------------
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] sMemInfo = new sMemberInfo[1];

			sMemInfo[0].name = "ConfigInfo";
			// Described as a byte array: eByte element type, element size 1 and count 2048, which
			// is 2048 bytes in all.
			sMemInfo[0].type = sMemberInfo.MIType.eByte;
			sMemInfo[0].size = sizeof(byte);
			sMemInfo[0].count = 2048;
			return sMemInfo;
		}

		public override object GetMemberValue(int idx)  // idx 为 GetDesc 返回值的下标
		{
			// 由用户自己设计
			switch (idx)
			{
				// Returns the array reference itself rather than a copy, so a caller writing into
				// the result changes this message's buffer.
				case 0: return m_ConfigInfo;
			}
			// Indexes other than 0 return a boxed int 0.
			return 0;
		}

	};



	// -------------------------------------------------------------------

	// -------------------------------------------------------------------
	// 客户端复杂信息同步
	// -------------------------------------------------------------------
	public class CS_CLIENT_CONFIG_UPDATE : CMessage
	{
		/// <summary>
		/// Id 2041, one above the matching config notification.
		/// </summary>
		public static ushort static_id = 2041;
		public CS_CLIENT_CONFIG_UPDATE()
		{
			id = static_id;
			// Same 2048-byte layout as SC_CLIENT_CONFIG_NTF. Each instance allocates its own
			// buffer, so two messages never share one through this constructor.
			m_ConfigInfo = new byte[2048];
		}
		public byte[] m_ConfigInfo;

		// ---------------------------------------------------------
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] sMemInfo = new sMemberInfo[1];

			sMemInfo[0].name = "ConfigInfo";
			sMemInfo[0].type = sMemberInfo.MIType.eByte;
			sMemInfo[0].size = sizeof(byte);
			// Keep this count equal to the length allocated in the constructor.
			sMemInfo[0].count = 2048;
			return sMemInfo;
		}

		public override object GetMemberValue(int idx)  // idx 为 GetDesc 返回值的下标
		{
			// 由用户自己设计
			switch (idx)
			{
				// Hands back the live buffer by reference, as in SC_CLIENT_CONFIG_NTF.
				case 0: return m_ConfigInfo;
			}
			return 0;
		}

	};



	// -------------------------------------------------------------------

	// -------------------------------------------------------------------
	// 基本数值通知
	// -------------------------------------------------------------------
	public class SC_SELF_BASE_PRO : CMessage
	{
		/// <summary>
		/// Id 2005.
		/// </summary>
		public static ushort static_id = 2005;
		public SC_SELF_BASE_PRO()
		{
			id = static_id;
			// The Name buffer is sized by LG_SIG_LEN, the same constant used as its count in
			// GetDesc, so the two always change together.
			m_Name = new byte[LG_SIG_LEN];
		}
		/// <summary>
		/// Field declarations run in the same order as the 71 GetDesc entries, from index 0 for
		/// ObjID through 70 for VIPLevel.
		/// </summary>
		public ulong m_ObjID;
		public ulong m_DBID;
		public int m_RoleIndex;
		public ulong m_DigitID;
		public byte[] m_Name;
		public int m_TotalAttack;
		public int m_Level;
		public byte m_BaseJob;
		public byte m_Job;
		public byte m_Sex;
		public long m_Experience;
		public uint m_NonMoney;
		public uint m_NonCash;
		public uint m_Cash;
		public int m_HP;
		public int m_SP;
		public int m_EP;
		public int m_MoveSpeed;
		public int m_AttSpeed;
		public int m_Str;
		public int m_Int;
		public int m_Dex;
		public int m_Sta;
		public int m_Fai;
		public int m_MaxHP;
		public int m_MaxSP;
		public int m_HPTick;
		public int m_SPTick;
		public int m_AtkDmgMin;
		public int m_AtkDmgMax;
		public int m_Def;
		public int m_IceAtt;
		public int m_FireAtt;
		public int m_PoisonAtt;
		public int m_ThunderAtt;
		public int m_IceDef;
		public int m_FireDef;
		public int m_PoisonDef;
		public int m_ThunderDef;
		public int m_Pierce;
		public int m_Hit;
		public int m_Dodge;
		public int m_Cri;
		public int m_Flex;
		public int m_CriDmg;
		public int m_CriDmgDef;
		public int m_BodySize;
		public int m_AttSize;
		public int m_AttSpeedModPer;
		public int m_MoveSpeedModPer;
		public int m_PiercePer;
		public int m_HitPer;
		public int m_DodgePer;
		public int m_CriPer;
		public int m_FlexPer;
		public int m_MaxEP;
		public int m_AP;
		public int m_MaxAP;
		public int m_ExpPer;
		public int m_MoneyPer;
		public int m_PVPROLE;
		public int m_PVPPET;
		public int m_NewCoin1;
		public int m_NewCoin2;
		public int m_NewCoin3;
		public int m_NewCoin4;
		public int m_NewCoin5;
		public int m_MilitaryLevel;
		public byte m_WithHat;
		public byte m_WithAvatar;
		public int m_VIPLevel;
		// ---------------------------------------------------------
		public override sMemberInfo[] GetDesc()
		{

			// Seventy-one entries. To find a field's index, count its position: for example,
			// Experience is at 10 and VIPLevel at 70. Inserting a field mid-list shifts every
			// later index in both this array and the switch.
			sMemberInfo[] sMemInfo = new sMemberInfo[71];

			// Three 64-bit unsigned ids sit at 0, 1 and 3, with the int RoleIndex between them at
			// 2.
			sMemInfo[0].name = "ObjID";
			sMemInfo[0].type = sMemberInfo.MIType.eUInt64;
			sMemInfo[0].size = sizeof(System.UInt64);
			sMemInfo[0].count = 0;

			sMemInfo[1].name = "DBID";
			sMemInfo[1].type = sMemberInfo.MIType.eUInt64;
			sMemInfo[1].size = sizeof(System.UInt64);
			sMemInfo[1].count = 0;

			sMemInfo[2].name = "RoleIndex";
			sMemInfo[2].type = sMemberInfo.MIType.eInt;
			sMemInfo[2].size = sizeof(System.Int32);
			sMemInfo[2].count = 0;

			sMemInfo[3].name = "DigitID";
			sMemInfo[3].type = sMemberInfo.MIType.eUInt64;
			sMemInfo[3].size = sizeof(System.UInt64);
			sMemInfo[3].count = 0;

			// Name is the only array member of this message: byte elements with count LG_SIG_LEN,
			// returned by reference from GetMemberValue(4).
			sMemInfo[4].name = "Name";
			sMemInfo[4].type = sMemberInfo.MIType.eByte;
			sMemInfo[4].size = sizeof(byte);
			sMemInfo[4].count = LG_SIG_LEN;

			sMemInfo[5].name = "TotalAttack";
			sMemInfo[5].type = sMemberInfo.MIType.eInt;
			sMemInfo[5].size = sizeof(System.Int32);
			sMemInfo[5].count = 0;

			sMemInfo[6].name = "Level";
			sMemInfo[6].type = sMemberInfo.MIType.eInt;
			sMemInfo[6].size = sizeof(System.Int32);
			sMemInfo[6].count = 0;

			// BaseJob, Job and Sex at 7, 8 and 9 are single bytes, so each holds 0 to 255.
			sMemInfo[7].name = "BaseJob";
			sMemInfo[7].type = sMemberInfo.MIType.eByte;
			sMemInfo[7].size = sizeof(byte);
			sMemInfo[7].count = 0;

			sMemInfo[8].name = "Job";
			sMemInfo[8].type = sMemberInfo.MIType.eByte;
			sMemInfo[8].size = sizeof(byte);
			sMemInfo[8].count = 0;

			sMemInfo[9].name = "Sex";
			sMemInfo[9].type = sMemberInfo.MIType.eByte;
			sMemInfo[9].size = sizeof(byte);
			sMemInfo[9].count = 0;

			// Experience is a long here too, tagged eInt64 with size 8, as in
			// SC_SELF_VOLATILE_PRO.
			sMemInfo[10].name = "Experience";
			sMemInfo[10].type = sMemberInfo.MIType.eInt64;
			sMemInfo[10].size = sizeof(System.Int64);
			sMemInfo[10].count = 0;

			// The three unsigned members sit at 11, 12 and 13; everything from 14 to 67 is a
			// signed 4-byte int.
			sMemInfo[11].name = "NonMoney";
			sMemInfo[11].type = sMemberInfo.MIType.eUInt;
			sMemInfo[11].size = sizeof(System.UInt32);
			sMemInfo[11].count = 0;

			sMemInfo[12].name = "NonCash";
			sMemInfo[12].type = sMemberInfo.MIType.eUInt;
			sMemInfo[12].size = sizeof(System.UInt32);
			sMemInfo[12].count = 0;

			sMemInfo[13].name = "Cash";
			sMemInfo[13].type = sMemberInfo.MIType.eUInt;
			sMemInfo[13].size = sizeof(System.UInt32);
			sMemInfo[13].count = 0;

			sMemInfo[14].name = "HP";
			sMemInfo[14].type = sMemberInfo.MIType.eInt;
			sMemInfo[14].size = sizeof(System.Int32);
			sMemInfo[14].count = 0;

			sMemInfo[15].name = "SP";
			sMemInfo[15].type = sMemberInfo.MIType.eInt;
			sMemInfo[15].size = sizeof(System.Int32);
			sMemInfo[15].count = 0;

			sMemInfo[16].name = "EP";
			sMemInfo[16].type = sMemberInfo.MIType.eInt;
			sMemInfo[16].size = sizeof(System.Int32);
			sMemInfo[16].count = 0;

			sMemInfo[17].name = "MoveSpeed";
			sMemInfo[17].type = sMemberInfo.MIType.eInt;
			sMemInfo[17].size = sizeof(System.Int32);
			sMemInfo[17].count = 0;

			sMemInfo[18].name = "AttSpeed";
			sMemInfo[18].type = sMemberInfo.MIType.eInt;
			sMemInfo[18].size = sizeof(System.Int32);
			sMemInfo[18].count = 0;

			sMemInfo[19].name = "Str";
			sMemInfo[19].type = sMemberInfo.MIType.eInt;
			sMemInfo[19].size = sizeof(System.Int32);
			sMemInfo[19].count = 0;

			sMemInfo[20].name = "Int";
			sMemInfo[20].type = sMemberInfo.MIType.eInt;
			sMemInfo[20].size = sizeof(System.Int32);
			sMemInfo[20].count = 0;

			sMemInfo[21].name = "Dex";
			sMemInfo[21].type = sMemberInfo.MIType.eInt;
			sMemInfo[21].size = sizeof(System.Int32);
			sMemInfo[21].count = 0;

			sMemInfo[22].name = "Sta";
			sMemInfo[22].type = sMemberInfo.MIType.eInt;
			sMemInfo[22].size = sizeof(System.Int32);
			sMemInfo[22].count = 0;

			sMemInfo[23].name = "Fai";
			sMemInfo[23].type = sMemberInfo.MIType.eInt;
			sMemInfo[23].size = sizeof(System.Int32);
			sMemInfo[23].count = 0;

			sMemInfo[24].name = "MaxHP";
			sMemInfo[24].type = sMemberInfo.MIType.eInt;
			sMemInfo[24].size = sizeof(System.Int32);
			sMemInfo[24].count = 0;

			sMemInfo[25].name = "MaxSP";
			sMemInfo[25].type = sMemberInfo.MIType.eInt;
			sMemInfo[25].size = sizeof(System.Int32);
			sMemInfo[25].count = 0;

			sMemInfo[26].name = "HPTick";
			sMemInfo[26].type = sMemberInfo.MIType.eInt;
			sMemInfo[26].size = sizeof(System.Int32);
			sMemInfo[26].count = 0;

			sMemInfo[27].name = "SPTick";
			sMemInfo[27].type = sMemberInfo.MIType.eInt;
			sMemInfo[27].size = sizeof(System.Int32);
			sMemInfo[27].count = 0;

			sMemInfo[28].name = "AtkDmgMin";
			sMemInfo[28].type = sMemberInfo.MIType.eInt;
			sMemInfo[28].size = sizeof(System.Int32);
			sMemInfo[28].count = 0;

			sMemInfo[29].name = "AtkDmgMax";
			sMemInfo[29].type = sMemberInfo.MIType.eInt;
			sMemInfo[29].size = sizeof(System.Int32);
			sMemInfo[29].count = 0;

			sMemInfo[30].name = "Def";
			sMemInfo[30].type = sMemberInfo.MIType.eInt;
			sMemInfo[30].size = sizeof(System.Int32);
			sMemInfo[30].count = 0;

			sMemInfo[31].name = "IceAtt";
			sMemInfo[31].type = sMemberInfo.MIType.eInt;
			sMemInfo[31].size = sizeof(System.Int32);
			sMemInfo[31].count = 0;

			sMemInfo[32].name = "FireAtt";
			sMemInfo[32].type = sMemberInfo.MIType.eInt;
			sMemInfo[32].size = sizeof(System.Int32);
			sMemInfo[32].count = 0;

			sMemInfo[33].name = "PoisonAtt";
			sMemInfo[33].type = sMemberInfo.MIType.eInt;
			sMemInfo[33].size = sizeof(System.Int32);
			sMemInfo[33].count = 0;

			sMemInfo[34].name = "ThunderAtt";
			sMemInfo[34].type = sMemberInfo.MIType.eInt;
			sMemInfo[34].size = sizeof(System.Int32);
			sMemInfo[34].count = 0;

			sMemInfo[35].name = "IceDef";
			sMemInfo[35].type = sMemberInfo.MIType.eInt;
			sMemInfo[35].size = sizeof(System.Int32);
			sMemInfo[35].count = 0;

			sMemInfo[36].name = "FireDef";
			sMemInfo[36].type = sMemberInfo.MIType.eInt;
			sMemInfo[36].size = sizeof(System.Int32);
			sMemInfo[36].count = 0;

			sMemInfo[37].name = "PoisonDef";
			sMemInfo[37].type = sMemberInfo.MIType.eInt;
			sMemInfo[37].size = sizeof(System.Int32);
			sMemInfo[37].count = 0;

			sMemInfo[38].name = "ThunderDef";
			sMemInfo[38].type = sMemberInfo.MIType.eInt;
			sMemInfo[38].size = sizeof(System.Int32);
			sMemInfo[38].count = 0;

			sMemInfo[39].name = "Pierce";
			sMemInfo[39].type = sMemberInfo.MIType.eInt;
			sMemInfo[39].size = sizeof(System.Int32);
			sMemInfo[39].count = 0;

			sMemInfo[40].name = "Hit";
			sMemInfo[40].type = sMemberInfo.MIType.eInt;
			sMemInfo[40].size = sizeof(System.Int32);
			sMemInfo[40].count = 0;

			sMemInfo[41].name = "Dodge";
			sMemInfo[41].type = sMemberInfo.MIType.eInt;
			sMemInfo[41].size = sizeof(System.Int32);
			sMemInfo[41].count = 0;

			sMemInfo[42].name = "Cri";
			sMemInfo[42].type = sMemberInfo.MIType.eInt;
			sMemInfo[42].size = sizeof(System.Int32);
			sMemInfo[42].count = 0;

			sMemInfo[43].name = "Flex";
			sMemInfo[43].type = sMemberInfo.MIType.eInt;
			sMemInfo[43].size = sizeof(System.Int32);
			sMemInfo[43].count = 0;

			sMemInfo[44].name = "CriDmg";
			sMemInfo[44].type = sMemberInfo.MIType.eInt;
			sMemInfo[44].size = sizeof(System.Int32);
			sMemInfo[44].count = 0;

			sMemInfo[45].name = "CriDmgDef";
			sMemInfo[45].type = sMemberInfo.MIType.eInt;
			sMemInfo[45].size = sizeof(System.Int32);
			sMemInfo[45].count = 0;

			sMemInfo[46].name = "BodySize";
			sMemInfo[46].type = sMemberInfo.MIType.eInt;
			sMemInfo[46].size = sizeof(System.Int32);
			sMemInfo[46].count = 0;

			sMemInfo[47].name = "AttSize";
			sMemInfo[47].type = sMemberInfo.MIType.eInt;
			sMemInfo[47].size = sizeof(System.Int32);
			sMemInfo[47].count = 0;

			sMemInfo[48].name = "AttSpeedModPer";
			sMemInfo[48].type = sMemberInfo.MIType.eInt;
			sMemInfo[48].size = sizeof(System.Int32);
			sMemInfo[48].count = 0;

			sMemInfo[49].name = "MoveSpeedModPer";
			sMemInfo[49].type = sMemberInfo.MIType.eInt;
			sMemInfo[49].size = sizeof(System.Int32);
			sMemInfo[49].count = 0;

			sMemInfo[50].name = "PiercePer";
			sMemInfo[50].type = sMemberInfo.MIType.eInt;
			sMemInfo[50].size = sizeof(System.Int32);
			sMemInfo[50].count = 0;

			sMemInfo[51].name = "HitPer";
			sMemInfo[51].type = sMemberInfo.MIType.eInt;
			sMemInfo[51].size = sizeof(System.Int32);
			sMemInfo[51].count = 0;

			sMemInfo[52].name = "DodgePer";
			sMemInfo[52].type = sMemberInfo.MIType.eInt;
			sMemInfo[52].size = sizeof(System.Int32);
			sMemInfo[52].count = 0;

			sMemInfo[53].name = "CriPer";
			sMemInfo[53].type = sMemberInfo.MIType.eInt;
			sMemInfo[53].size = sizeof(System.Int32);
			sMemInfo[53].count = 0;

			sMemInfo[54].name = "FlexPer";
			sMemInfo[54].type = sMemberInfo.MIType.eInt;
			sMemInfo[54].size = sizeof(System.Int32);
			sMemInfo[54].count = 0;

			sMemInfo[55].name = "MaxEP";
			sMemInfo[55].type = sMemberInfo.MIType.eInt;
			sMemInfo[55].size = sizeof(System.Int32);
			sMemInfo[55].count = 0;

			sMemInfo[56].name = "AP";
			sMemInfo[56].type = sMemberInfo.MIType.eInt;
			sMemInfo[56].size = sizeof(System.Int32);
			sMemInfo[56].count = 0;

			sMemInfo[57].name = "MaxAP";
			sMemInfo[57].type = sMemberInfo.MIType.eInt;
			sMemInfo[57].size = sizeof(System.Int32);
			sMemInfo[57].count = 0;

			sMemInfo[58].name = "ExpPer";
			sMemInfo[58].type = sMemberInfo.MIType.eInt;
			sMemInfo[58].size = sizeof(System.Int32);
			sMemInfo[58].count = 0;

			sMemInfo[59].name = "MoneyPer";
			sMemInfo[59].type = sMemberInfo.MIType.eInt;
			sMemInfo[59].size = sizeof(System.Int32);
			sMemInfo[59].count = 0;

			sMemInfo[60].name = "PVPROLE";
			sMemInfo[60].type = sMemberInfo.MIType.eInt;
			sMemInfo[60].size = sizeof(System.Int32);
			sMemInfo[60].count = 0;

			sMemInfo[61].name = "PVPPET";
			sMemInfo[61].type = sMemberInfo.MIType.eInt;
			sMemInfo[61].size = sizeof(System.Int32);
			sMemInfo[61].count = 0;

			sMemInfo[62].name = "NewCoin1";
			sMemInfo[62].type = sMemberInfo.MIType.eInt;
			sMemInfo[62].size = sizeof(System.Int32);
			sMemInfo[62].count = 0;

			sMemInfo[63].name = "NewCoin2";
			sMemInfo[63].type = sMemberInfo.MIType.eInt;
			sMemInfo[63].size = sizeof(System.Int32);
			sMemInfo[63].count = 0;

			sMemInfo[64].name = "NewCoin3";
			sMemInfo[64].type = sMemberInfo.MIType.eInt;
			sMemInfo[64].size = sizeof(System.Int32);
			sMemInfo[64].count = 0;

			sMemInfo[65].name = "NewCoin4";
			sMemInfo[65].type = sMemberInfo.MIType.eInt;
			sMemInfo[65].size = sizeof(System.Int32);
			sMemInfo[65].count = 0;

			sMemInfo[66].name = "NewCoin5";
			sMemInfo[66].type = sMemberInfo.MIType.eInt;
			sMemInfo[66].size = sizeof(System.Int32);
			sMemInfo[66].count = 0;

			sMemInfo[67].name = "MilitaryLevel";
			sMemInfo[67].type = sMemberInfo.MIType.eInt;
			sMemInfo[67].size = sizeof(System.Int32);
			sMemInfo[67].count = 0;

			// WithHat and WithAvatar at 68 and 69 are 1-byte entries between 4-byte int entries,
			// so their size and tag differ from their neighbours.
			sMemInfo[68].name = "WithHat";
			sMemInfo[68].type = sMemberInfo.MIType.eByte;
			sMemInfo[68].size = sizeof(byte);
			sMemInfo[68].count = 0;

			sMemInfo[69].name = "WithAvatar";
			sMemInfo[69].type = sMemberInfo.MIType.eByte;
			sMemInfo[69].size = sizeof(byte);
			sMemInfo[69].count = 0;

			sMemInfo[70].name = "VIPLevel";
			sMemInfo[70].type = sMemberInfo.MIType.eInt;
			sMemInfo[70].size = sizeof(System.Int32);
			sMemInfo[70].count = 0;
			// With 62 int entries of 4 bytes, 3 ulong entries of 8, 1 long of 8, 3 uint of 4, 5
			// single bytes and the LG_SIG_LEN name bytes, the listed sizes total 248 + 24 + 8 + 12
			// + 5 + LG_SIG_LEN, which is 297 + LG_SIG_LEN bytes.
			return sMemInfo;
		}

		/// <summary>
		/// Each case returns the field whose descriptor shares its index. Value-type fields are
		/// boxed on return, so changing the returned object never alters the message, while m_Name
		/// comes back as the live array.
		/// </summary>
		public override object GetMemberValue(int idx)  // idx 为 GetDesc 返回值的下标
		{
			// 由用户自己设计
			switch (idx)
			{
				case 0: return m_ObjID;
				case 1: return m_DBID;
				case 2: return m_RoleIndex;
				case 3: return m_DigitID;
				// Index 4 is the only case returning a reference type in this message.
				case 4: return m_Name;
				case 5: return m_TotalAttack;
				case 6: return m_Level;
				case 7: return m_BaseJob;
				case 8: return m_Job;
				case 9: return m_Sex;
				case 10: return m_Experience;
				case 11: return m_NonMoney;
				case 12: return m_NonCash;
				case 13: return m_Cash;
				case 14: return m_HP;
				case 15: return m_SP;
				case 16: return m_EP;
				case 17: return m_MoveSpeed;
				case 18: return m_AttSpeed;
				case 19: return m_Str;
				case 20: return m_Int;
				case 21: return m_Dex;
				case 22: return m_Sta;
				case 23: return m_Fai;
				case 24: return m_MaxHP;
				case 25: return m_MaxSP;
				case 26: return m_HPTick;
				case 27: return m_SPTick;
				case 28: return m_AtkDmgMin;
				case 29: return m_AtkDmgMax;
				case 30: return m_Def;
				case 31: return m_IceAtt;
				case 32: return m_FireAtt;
				case 33: return m_PoisonAtt;
				case 34: return m_ThunderAtt;
				case 35: return m_IceDef;
				case 36: return m_FireDef;
				case 37: return m_PoisonDef;
				case 38: return m_ThunderDef;
				case 39: return m_Pierce;
				case 40: return m_Hit;
				case 41: return m_Dodge;
				case 42: return m_Cri;
				case 43: return m_Flex;
				case 44: return m_CriDmg;
				case 45: return m_CriDmgDef;
				case 46: return m_BodySize;
				case 47: return m_AttSize;
				case 48: return m_AttSpeedModPer;
				case 49: return m_MoveSpeedModPer;
				case 50: return m_PiercePer;
				case 51: return m_HitPer;
				case 52: return m_DodgePer;
				case 53: return m_CriPer;
				case 54: return m_FlexPer;
				case 55: return m_MaxEP;
				case 56: return m_AP;
				case 57: return m_MaxAP;
				case 58: return m_ExpPer;
				case 59: return m_MoneyPer;
				case 60: return m_PVPROLE;
				case 61: return m_PVPPET;
				case 62: return m_NewCoin1;
				case 63: return m_NewCoin2;
				case 64: return m_NewCoin3;
				case 65: return m_NewCoin4;
				case 66: return m_NewCoin5;
				case 67: return m_MilitaryLevel;
				case 68: return m_WithHat;
				case 69: return m_WithAvatar;
				case 70: return m_VIPLevel;
			}
			// Indexes outside 0 to 70 return a boxed int 0, the same fallback used by every
			// message in this file.
			return 0;
		}

	};


}
