/*
 * Declares message records for accounts, payments, hongbao entries, game-server info, items,
 * levels, chat and role summaries, plus static Encode/Decode pairs for part of them. Each record
 * lists its members through GetDesc as name, wire type, element size and array length, and
 * GetMemberValue returns a member by its position in that list. The encoders cast the CMessage to
 * its concrete type and append members to a shared CNetData in a fixed order. Nested records and
 * counted arrays are handed to the matching encoder. Each decoder reads the same order back into a
 * fresh instance. A failure anywhere returns -1 or null to every caller up the chain.
 */
using System;

public partial class HeaderProto
{
	public partial class MonthCardInfo: CMessage {
		//for desc
		public override sMemberInfo[] GetDesc() {
			// Each entry is name, wire type, element size and array length, with length 0 for a
			// scalar. The position of an entry is the index that GetMemberValue answers to, so UId
			// is 0 and UTm is 3. The sizes are 4, 8, 4 and 8, which add up to 24.
			sMemberInfo[] list = {
			new sMemberInfo("UId", sMemberInfo.MIType.eInt, 4, 0),
			new sMemberInfo("BTm", sMemberInfo.MIType.eUInt64, 8, 0),
			new sMemberInfo("Days", sMemberInfo.MIType.eInt, 4, 0),
			new sMemberInfo("UTm", sMemberInfo.MIType.eUInt64, 8, 0),
			};
			return list;
		}
		//for get meber by idx
		public override object GetMemberValue(int idx) {
			// The cases follow GetDesc positions 0 through 3.
			switch(idx){
			case 0:
				return m_UId;
			case 1:
				return m_BTm;
			case 2:
				return m_Days;
			case 3:
				return m_UTm;
			}
			// Any other index, negative ones included, falls through to return a boxed int 0
			// rather than throwing.
			return 0;
		}
	}
	/// <summary>
	/// Holds one product identifier in a fixed 256-byte buffer. SRPay carries up to 50 of these.
	/// </summary>
	public class SProduct: CMessage {
		public Byte[] m_ProductID;

		public SProduct(){
			// The buffer is allocated at its full descriptor length of 256, so DecodeSProduct can
			// pass an already sized array to DelString by ref.
			m_ProductID = new Byte[256];
		}
		//for desc
		public override sMemberInfo[] GetDesc() {
			// eByte with element size 1 and length 256 describes the whole byte array as one
			// member, matching the constructor's allocation.
			sMemberInfo[] list = {
			new sMemberInfo("ProductID", sMemberInfo.MIType.eByte, 1, 256),
			};
			return list;
		}
		//for get meber by idx
		public override object GetMemberValue(int idx) {
			switch(idx){
			case 0:
				return m_ProductID;
			}
			return 0;
		}
	}
	/// <summary>
	/// A counted list. m_PayLen says how many leading slots of m_PayProduct are in use, and
	/// EncodeSRPay and DecodeSRPay reject any count above 50.
	/// </summary>
	public class SRPay: CMessage {
		public Byte m_PayLen;
		public HeaderProto.SProduct[] m_PayProduct;

		public SRPay(){
			// Creates 50 empty slots. Only DecodeSRPay or the caller fills them, and the encoder
			// never reads slots at or past m_PayLen.
			m_PayProduct = new HeaderProto.SProduct[50];
		}
		//for desc
		public override sMemberInfo[] GetDesc() {
			// PayProduct is eMessage with size 0 and length 50. Nested records carry no fixed size
			// here, and 50 matches both the array allocation and the codec cap.
			sMemberInfo[] list = {
			new sMemberInfo("PayLen", sMemberInfo.MIType.eByte, 1, 0),
			new sMemberInfo("PayProduct", sMemberInfo.MIType.eMessage, 0, 50),
			};
			return list;
		}
		//for get meber by idx
		public override object GetMemberValue(int idx) {
			switch(idx){
			case 0:
				return m_PayLen;
			case 1:
				return m_PayProduct;
			}
			return 0;
		}
	}
	/// <summary>
	/// An account summary whose wire order differs from its field declaration order.
	/// m_PayProductList is declared third, but GetDesc and EncodeSLMAccountInfo place it last.
	/// </summary>
	public class SLMAccountInfo: CMessage {
		public UInt64 m_AccountId;
		public Byte m_AccountType;
		/// <summary>
		/// Created inline because EncodeSLMAccountInfo returns -1 when this member is null, so a
		/// new instance can be encoded without setting it.
		/// </summary>
		public HeaderProto.SRPay m_PayProductList = new HeaderProto.SRPay();
		public Int32 m_RMBCount;
		public Int32 m_RMBSum;
		public UInt32 m_Cash;
		public Int32 m_VIPLevel;
		public Byte m_GMLevel;
		/// <summary>
		/// The number of valid entries at the front of m_MonthCardInfos. The codec accepts 0
		/// through 100.
		/// </summary>
		public Byte m_MonthCardCount;
		public HeaderProto.MonthCardInfo[] m_MonthCardInfos;
		public UInt64 m_ForbiddenTime;
		public UInt64 m_TalkCoolTime;

		public SLMAccountInfo(){
			// Sized to the 100-entry cap, so the decoder's index never goes past 99.
			m_MonthCardInfos = new HeaderProto.MonthCardInfo[100];
		}
		//for desc
		public override sMemberInfo[] GetDesc() {
			// Twelve entries with PayProductList last at index 11. Index 8 describes the whole
			// month-card array, not only the first MonthCardCount entries.
			sMemberInfo[] list = {
			new sMemberInfo("AccountId", sMemberInfo.MIType.eUInt64, 8, 0),
			new sMemberInfo("AccountType", sMemberInfo.MIType.eByte, 1, 0),
			new sMemberInfo("RMBCount", sMemberInfo.MIType.eInt, 4, 0),
			new sMemberInfo("RMBSum", sMemberInfo.MIType.eInt, 4, 0),
			new sMemberInfo("Cash", sMemberInfo.MIType.eUInt, 4, 0),
			new sMemberInfo("VIPLevel", sMemberInfo.MIType.eInt, 4, 0),
			new sMemberInfo("GMLevel", sMemberInfo.MIType.eByte, 1, 0),
			new sMemberInfo("MonthCardCount", sMemberInfo.MIType.eByte, 1, 0),
			new sMemberInfo("MonthCardInfos", sMemberInfo.MIType.eMessage, 0, 100),
			new sMemberInfo("ForbiddenTime", sMemberInfo.MIType.eUInt64, 8, 0),
			new sMemberInfo("TalkCoolTime", sMemberInfo.MIType.eUInt64, 8, 0),
			new sMemberInfo("PayProductList", sMemberInfo.MIType.eMessage, 0, 0),
			};
			return list;
		}
		//for get meber by idx
		public override object GetMemberValue(int idx) {
			// Indices follow GetDesc, not field order. For example, GetMemberValue(11) returns the
			// nested SRPay and GetMemberValue(8) returns the entire 100-slot array.
			switch(idx){
			case 0:
				return m_AccountId;
			case 1:
				return m_AccountType;
			case 2:
				return m_RMBCount;
			case 3:
				return m_RMBSum;
			case 4:
				return m_Cash;
			case 5:
				return m_VIPLevel;
			case 6:
				return m_GMLevel;
			case 7:
				return m_MonthCardCount;
			case 8:
				return m_MonthCardInfos;
			case 9:
				return m_ForbiddenTime;
			case 10:
				return m_TalkCoolTime;
			case 11:
				return m_PayProductList;
			}
			return 0;
		}
	}
	/// <summary>
	/// A single hongbao entry of a UId, an RId and a 32-byte RNm buffer. SVIPHongbaoNtf sends up to
	/// 1000 of these.
	/// </summary>
	public class SHongBao: CMessage {
		public Int32 m_UId;
		public UInt64 m_RId;
		public Byte[] m_RNm;

		public SHongBao(){
			// The 32 bytes match the RNm descriptor length. The buffer must exist before
			// DecodeSHongBao passes it to DelString.
			m_RNm = new Byte[32];
		}
		//for desc
		public override sMemberInfo[] GetDesc() {
			sMemberInfo[] list = {
			new sMemberInfo("UId", sMemberInfo.MIType.eInt, 4, 0),
			new sMemberInfo("RId", sMemberInfo.MIType.eUInt64, 8, 0),
			new sMemberInfo("RNm", sMemberInfo.MIType.eByte, 1, 32),
			};
			return list;
		}
		//for get meber by idx
		public override object GetMemberValue(int idx) {
			// Index 2 returns the RNm array itself, so changes the caller makes to it show up in
			// this record.
			switch(idx){
			case 0:
				return m_UId;
			case 1:
				return m_RId;
			case 2:
				return m_RNm;
			}
			return 0;
		}
	}
	/// <summary>
	/// Has no members, so EncodeSVIPHongbaoReq writes nothing and DecodeSVIPHongbaoReq never fails.
	/// </summary>
	public class SVIPHongbaoReq: CMessage {
	}
	/// <summary>
	/// m_Count is signed, so the codec's range test rejects negative values as well as anything
	/// above 1000.
	/// </summary>
	public class SVIPHongbaoNtf: CMessage {
		public Int32 m_Count;
		public HeaderProto.SHongBao[] m_Hongbaos;

		public SVIPHongbaoNtf(){
			// 1000 slots, matching the Hongbaos descriptor length and the count cap used by both
			// codec methods.
			m_Hongbaos = new HeaderProto.SHongBao[1000];
		}
		//for desc
		public override sMemberInfo[] GetDesc() {
			sMemberInfo[] list = {
			new sMemberInfo("Count", sMemberInfo.MIType.eInt, 4, 0),
			new sMemberInfo("Hongbaos", sMemberInfo.MIType.eMessage, 0, 1000),
			};
			return list;
		}
		//for get meber by idx
		public override object GetMemberValue(int idx) {
			switch(idx){
			case 0:
				return m_Count;
			case 1:
				return m_Hongbaos;
			}
			return 0;
		}
	}
	/// <summary>
	/// Has the same UId and RId members as SHongBao but no byte buffer, so it needs no constructor.
	/// </summary>
	public class SVIPHongbaoReceiveReq: CMessage {
		public Int32 m_UId;
		public UInt64 m_RId;

		//for desc
		public override sMemberInfo[] GetDesc() {
			sMemberInfo[] list = {
			new sMemberInfo("UId", sMemberInfo.MIType.eInt, 4, 0),
			new sMemberInfo("RId", sMemberInfo.MIType.eUInt64, 8, 0),
			};
			return list;
		}
		//for get meber by idx
		public override object GetMemberValue(int idx) {
			switch(idx){
			case 0:
				return m_UId;
			case 1:
				return m_RId;
			}
			return 0;
		}
	}
	/// <summary>
	/// Repeats SHongBao's UId, RId and RNm layout, then adds a one-byte Result and an item id and
	/// count. The codec writes them in this declared order.
	/// </summary>
	public class SVIPHongbaoReceiveAck: CMessage {
		public Int32 m_UId;
		public UInt64 m_RId;
		public Byte[] m_RNm;
		public Byte m_Result;
		public UInt32 m_ItemId;
		public Int32 m_ItemNum;

		public SVIPHongbaoReceiveAck(){
			// Only RNm needs allocating; the scalar members start at their default values of zero.
			m_RNm = new Byte[32];
		}
		//for desc
		public override sMemberInfo[] GetDesc() {
			sMemberInfo[] list = {
			new sMemberInfo("UId", sMemberInfo.MIType.eInt, 4, 0),
			new sMemberInfo("RId", sMemberInfo.MIType.eUInt64, 8, 0),
			new sMemberInfo("RNm", sMemberInfo.MIType.eByte, 1, 32),
			new sMemberInfo("Result", sMemberInfo.MIType.eByte, 1, 0),
			new sMemberInfo("ItemId", sMemberInfo.MIType.eUInt, 4, 0),
			new sMemberInfo("ItemNum", sMemberInfo.MIType.eInt, 4, 0),
			};
			return list;
		}
		//for get meber by idx
		public override object GetMemberValue(int idx) {
			// Indices 0 to 5 follow GetDesc, with index 3 being Result.
			switch(idx){
			case 0:
				return m_UId;
			case 1:
				return m_RId;
			case 2:
				return m_RNm;
			case 3:
				return m_Result;
			case 4:
				return m_ItemId;
			case 5:
				return m_ItemNum;
			}
			return 0;
		}
	}
	/// <summary>
	/// Three length-plus-buffer pairs whose capacities come from DESCRIPTION_LEN,
	/// MAX_SERVER_DESC_LEN and MAX_SERVER_STATE_LEN. Each length and its buffer are separate
	/// members.
	/// </summary>
	public class SGameServerDescInfo: CMessage {
		/// <summary>
		/// A Byte, so it can hold at most 255 whatever DESCRIPTION_LEN is.
		/// </summary>
		public Byte m_OptLen;
		public Byte[] m_Opt;
		/// <summary>
		/// DescLen and StateLen are UInt16 and range from 0 to 65535.
		/// </summary>
		public UInt16 m_DescLen;
		public Byte[] m_Desc;
		public UInt16 m_StateLen;
		public Byte[] m_State;

		public SGameServerDescInfo(){
			// The buffers are sized from the same constants used in GetDesc, so the allocation and
			// the described length change together.
			m_Opt = new Byte[DESCRIPTION_LEN];
			m_Desc = new Byte[MAX_SERVER_DESC_LEN];
			m_State = new Byte[MAX_SERVER_STATE_LEN];
		}
		//for desc
		public override sMemberInfo[] GetDesc() {
			sMemberInfo[] list = {
			new sMemberInfo("OptLen", sMemberInfo.MIType.eByte, 1, 0),
			new sMemberInfo("Opt", sMemberInfo.MIType.eByte, 1, DESCRIPTION_LEN),
			new sMemberInfo("DescLen", sMemberInfo.MIType.eUShort, 2, 0),
			new sMemberInfo("Desc", sMemberInfo.MIType.eByte, 1, MAX_SERVER_DESC_LEN),
			new sMemberInfo("StateLen", sMemberInfo.MIType.eUShort, 2, 0),
			new sMemberInfo("State", sMemberInfo.MIType.eByte, 1, MAX_SERVER_STATE_LEN),
			};
			return list;
		}
		//for get meber by idx
		public override object GetMemberValue(int idx) {
			// Even positions return the length members and odd positions return their buffers.
			switch(idx){
			case 0:
				return m_OptLen;
			case 1:
				return m_Opt;
			case 2:
				return m_DescLen;
			case 3:
				return m_Desc;
			case 4:
				return m_StateLen;
			case 5:
				return m_State;
			}
			return 0;
		}
	}
	/// <summary>
	/// Nests an SServerInfo and an SGameServerDescInfo, both created inline so that neither member
	/// starts out null.
	/// </summary>
	public class SGameServerInfo: CMessage {
		public HeaderProto.SServerInfo m_Server = new HeaderProto.SServerInfo();
		public UInt16 m_PlayerCount;
		public Byte m_ServerState;
		public HeaderProto.SGameServerDescInfo m_Desc = new HeaderProto.SGameServerDescInfo();
		public UInt32 m_ServerUniqueId;

		//for desc
		public override sMemberInfo[] GetDesc() {
			// A single embedded record is described as eMessage with size 0 and length 0. Arrays
			// of records instead give their slot count as the length.
			sMemberInfo[] list = {
			new sMemberInfo("Server", sMemberInfo.MIType.eMessage, 0, 0),
			new sMemberInfo("PlayerCount", sMemberInfo.MIType.eUShort, 2, 0),
			new sMemberInfo("ServerState", sMemberInfo.MIType.eByte, 1, 0),
			new sMemberInfo("Desc", sMemberInfo.MIType.eMessage, 0, 0),
			new sMemberInfo("ServerUniqueId", sMemberInfo.MIType.eUInt, 4, 0),
			};
			return list;
		}
		//for get meber by idx
		public override object GetMemberValue(int idx) {
			// Indices 0 and 3 return the nested record objects themselves, not copies.
			switch(idx){
			case 0:
				return m_Server;
			case 1:
				return m_PlayerCount;
			case 2:
				return m_ServerState;
			case 3:
				return m_Desc;
			case 4:
				return m_ServerUniqueId;
			}
			return 0;
		}
	}
	/// <summary>
	/// Two unsigned 32-bit counters, each described with size 4.
	/// </summary>
	public class CTDT_CONNECTION_INFO: CMessage {
		public UInt32 m_IncomingBytesPerMinute;
		public UInt32 m_OutgoingBytesPerMinute;

		//for desc
		public override sMemberInfo[] GetDesc() {
			sMemberInfo[] list = {
			new sMemberInfo("IncomingBytesPerMinute", sMemberInfo.MIType.eUInt, 4, 0),
			new sMemberInfo("OutgoingBytesPerMinute", sMemberInfo.MIType.eUInt, 4, 0),
			};
			return list;
		}
		//for get meber by idx
		public override object GetMemberValue(int idx) {
			switch(idx){
			case 0:
				return m_IncomingBytesPerMinute;
			case 1:
				return m_OutgoingBytesPerMinute;
			}
			return 0;
		}
	}
	/// <summary>
	/// One item entry: a UInt16 count, a template id and a 64-bit UUID, which EncodeSUUItemInfo
	/// writes in that order.
	/// </summary>
	public class SUUItemInfo: CMessage {
		public UInt16 m_Count;
		public UInt32 m_TemplateId;
		public UInt64 m_UUID;

		//for desc
		public override sMemberInfo[] GetDesc() {
			sMemberInfo[] list = {
			new sMemberInfo("Count", sMemberInfo.MIType.eUShort, 2, 0),
			new sMemberInfo("TemplateId", sMemberInfo.MIType.eUInt, 4, 0),
			new sMemberInfo("UUID", sMemberInfo.MIType.eUInt64, 8, 0),
			};
			return list;
		}
		//for get meber by idx
		public override object GetMemberValue(int idx) {
			switch(idx){
			case 0:
				return m_Count;
			case 1:
				return m_TemplateId;
			case 2:
				return m_UUID;
			}
			return 0;
		}
	}
	/// <summary>
	/// A counted list of up to 600 SUUItemInfo entries. m_Count is a UInt16, so the values 601 to
	/// 65535 can be represented but the codec rejects them.
	/// </summary>
	public class SItemList: CMessage {
		public UInt16 m_Count;
		public HeaderProto.SUUItemInfo[] m_ItemList;

		public SItemList(){
			// Allocated at the 600 cap. For example, a decoded count of 600 fills indices 0
			// through 599 exactly.
			m_ItemList = new HeaderProto.SUUItemInfo[600];
		}
		//for desc
		public override sMemberInfo[] GetDesc() {
			sMemberInfo[] list = {
			new sMemberInfo("Count", sMemberInfo.MIType.eUShort, 2, 0),
			new sMemberInfo("ItemList", sMemberInfo.MIType.eMessage, 0, 600),
			};
			return list;
		}
		//for get meber by idx
		public override object GetMemberValue(int idx) {
			switch(idx){
			case 0:
				return m_Count;
			case 1:
				return m_ItemList;
			}
			return 0;
		}
	}
	/// <summary>
	/// Members of 4, 1, 2 and 1 bytes by descriptor, which EncodeSLevelInfo writes in this order,
	/// for 8 bytes in all.
	/// </summary>
	public class SLevelInfo: CMessage {
		public UInt32 m_LevelID;
		public Byte m_Crystal;
		public UInt16 m_UsedTimes;
		public Byte m_ResetTimes;

		//for desc
		public override sMemberInfo[] GetDesc() {
			sMemberInfo[] list = {
			new sMemberInfo("LevelID", sMemberInfo.MIType.eUInt, 4, 0),
			new sMemberInfo("Crystal", sMemberInfo.MIType.eByte, 1, 0),
			new sMemberInfo("UsedTimes", sMemberInfo.MIType.eUShort, 2, 0),
			new sMemberInfo("ResetTimes", sMemberInfo.MIType.eByte, 1, 0),
			};
			return list;
		}
		//for get meber by idx
		public override object GetMemberValue(int idx) {
			switch(idx){
			case 0:
				return m_LevelID;
			case 1:
				return m_Crystal;
			case 2:
				return m_UsedTimes;
			case 3:
				return m_ResetTimes;
			}
			return 0;
		}
	}
	/// <summary>
	/// A battle id plus a UInt16 star count, described as 4 and 2 bytes.
	/// </summary>
	public class SBattleInfo: CMessage {
		public UInt32 m_BattleID;
		public UInt16 m_GetStars;

		//for desc
		public override sMemberInfo[] GetDesc() {
			sMemberInfo[] list = {
			new sMemberInfo("BattleID", sMemberInfo.MIType.eUInt, 4, 0),
			new sMemberInfo("GetStars", sMemberInfo.MIType.eUShort, 2, 0),
			};
			return list;
		}
		//for get meber by idx
		public override object GetMemberValue(int idx) {
			switch(idx){
			case 0:
				return m_BattleID;
			case 1:
				return m_GetStars;
			}
			return 0;
		}
	}
	/// <summary>
	/// A chat record that mixes four byte buffers (Who, ToWho, Content and ChatUserData) with
	/// scalar speaker attributes. EncodeSCHAT sends the buffers with AddString and everything else
	/// with Add, in GetDesc order.
	/// </summary>
	public class SCHAT: CMessage {
		public Byte m_ChatType;
		public Byte[] m_Who;
		public UInt64 m_WhoRoleDBID;
		public Byte[] m_ToWho;
		public Byte[] m_Content;
		public Byte m_GmLevel;
		public Byte m_SpeakerVIPLevel;
		public Byte m_WhoSex;
		public Byte m_WhoBaseJob;
		public Byte m_WhoSkinColor;
		public Byte m_WhoHairStyle;
		public Int32 m_WhoLevel;
		public UInt64 m_WhoGuildDBID;
		public Int32 m_WhoMilitaryLevel;
		public Byte m_ChatDataType;
		public Byte[] m_ChatUserData;

		/// <summary>
		/// The two name buffers are 32 bytes and the content and user-data buffers are 4096,
		/// matching their descriptor lengths. All four must exist before DecodeSCHAT passes them to
		/// DelString by ref.
		/// </summary>
		public SCHAT(){
			m_Who = new Byte[32];
			m_ToWho = new Byte[32];
			m_Content = new Byte[4096];
			m_ChatUserData = new Byte[4096];
		}
		//for desc
		public override sMemberInfo[] GetDesc() {
			// Sixteen entries, and GetMemberValue uses indices 0 to 15 in the same order. For
			// example, index 4 is Content and index 15 is ChatUserData.
			sMemberInfo[] list = {
			new sMemberInfo("ChatType", sMemberInfo.MIType.eByte, 1, 0),
			new sMemberInfo("Who", sMemberInfo.MIType.eByte, 1, 32),
			new sMemberInfo("WhoRoleDBID", sMemberInfo.MIType.eUInt64, 8, 0),
			new sMemberInfo("ToWho", sMemberInfo.MIType.eByte, 1, 32),
			new sMemberInfo("Content", sMemberInfo.MIType.eByte, 1, 4096),
			new sMemberInfo("GmLevel", sMemberInfo.MIType.eByte, 1, 0),
			new sMemberInfo("SpeakerVIPLevel", sMemberInfo.MIType.eByte, 1, 0),
			new sMemberInfo("WhoSex", sMemberInfo.MIType.eByte, 1, 0),
			new sMemberInfo("WhoBaseJob", sMemberInfo.MIType.eByte, 1, 0),
			new sMemberInfo("WhoSkinColor", sMemberInfo.MIType.eByte, 1, 0),
			new sMemberInfo("WhoHairStyle", sMemberInfo.MIType.eByte, 1, 0),
			new sMemberInfo("WhoLevel", sMemberInfo.MIType.eInt, 4, 0),
			new sMemberInfo("WhoGuildDBID", sMemberInfo.MIType.eUInt64, 8, 0),
			new sMemberInfo("WhoMilitaryLevel", sMemberInfo.MIType.eInt, 4, 0),
			new sMemberInfo("ChatDataType", sMemberInfo.MIType.eByte, 1, 0),
			new sMemberInfo("ChatUserData", sMemberInfo.MIType.eByte, 1, 4096),
			};
			return list;
		}
		//for get meber by idx
		public override object GetMemberValue(int idx) {
			switch(idx){
			case 0:
				return m_ChatType;
			case 1:
				return m_Who;
			case 2:
				return m_WhoRoleDBID;
			case 3:
				return m_ToWho;
			case 4:
				return m_Content;
			case 5:
				return m_GmLevel;
			case 6:
				return m_SpeakerVIPLevel;
			case 7:
				return m_WhoSex;
			case 8:
				return m_WhoBaseJob;
			case 9:
				return m_WhoSkinColor;
			case 10:
				return m_WhoHairStyle;
			case 11:
				return m_WhoLevel;
			case 12:
				return m_WhoGuildDBID;
			case 13:
				return m_WhoMilitaryLevel;
			case 14:
				return m_ChatDataType;
			case 15:
				return m_ChatUserData;
			}
			return 0;
		}
	}
	/// <summary>
	/// The same single-member layout as SFriendPetInfo, a UInt32 template id.
	/// </summary>
	public class SFriendEquipInfo: CMessage {
		public UInt32 m_TemplateID;

		//for desc
		public override sMemberInfo[] GetDesc() {
			sMemberInfo[] list = {
			new sMemberInfo("TemplateID", sMemberInfo.MIType.eUInt, 4, 0),
			};
			return list;
		}
		//for get meber by idx
		public override object GetMemberValue(int idx) {
			switch(idx){
			case 0:
				return m_TemplateID;
			}
			return 0;
		}
	}
	/// <summary>
	/// The element type of SRSRolePetData.m_PetInfo. EncodeSFriendPetInfo encodes it as just its
	/// template id.
	/// </summary>
	public class SFriendPetInfo: CMessage {
		public UInt32 m_TemplateID;

		//for desc
		public override sMemberInfo[] GetDesc() {
			sMemberInfo[] list = {
			new sMemberInfo("TemplateID", sMemberInfo.MIType.eUInt, 4, 0),
			};
			return list;
		}
		//for get meber by idx
		public override object GetMemberValue(int idx) {
			switch(idx){
			case 0:
				return m_TemplateID;
			}
			return 0;
		}
	}
	/// <summary>
	/// Carries nothing, yet URSRoleProperty still encodes and decodes it as its first member. That
	/// step writes and reads no data.
	/// </summary>
	public class SRSNull: CMessage {
	}
	/// <summary>
	/// Four 32-bit values: Level and Attack are unsigned, and the two PVP counters are signed.
	/// </summary>
	public class SRSRoleBaseData: CMessage {
		public UInt32 m_Level;
		public UInt32 m_Attack;
		public Int32 m_PVPWins;
		public Int32 m_PVPRepute;

		//for desc
		public override sMemberInfo[] GetDesc() {
			sMemberInfo[] list = {
			new sMemberInfo("Level", sMemberInfo.MIType.eUInt, 4, 0),
			new sMemberInfo("Attack", sMemberInfo.MIType.eUInt, 4, 0),
			new sMemberInfo("PVPWins", sMemberInfo.MIType.eInt, 4, 0),
			new sMemberInfo("PVPRepute", sMemberInfo.MIType.eInt, 4, 0),
			};
			return list;
		}
		//for get meber by idx
		public override object GetMemberValue(int idx) {
			switch(idx){
			case 0:
				return m_Level;
			case 1:
				return m_Attack;
			case 2:
				return m_PVPWins;
			case 3:
				return m_PVPRepute;
			}
			return 0;
		}
	}
	/// <summary>
	/// A counted list of SXITEM records capped at 39, with a Byte count.
	/// </summary>
	public class SRSRoleEquipData: CMessage {
		public Byte m_Count;
		public HeaderProto.SXITEM[] m_EquipInfo;

		public SRSRoleEquipData(){
			// 39 slots, matching the descriptor length and the codec cap.
			m_EquipInfo = new HeaderProto.SXITEM[39];
		}
		//for desc
		public override sMemberInfo[] GetDesc() {
			sMemberInfo[] list = {
			new sMemberInfo("Count", sMemberInfo.MIType.eByte, 1, 0),
			new sMemberInfo("EquipInfo", sMemberInfo.MIType.eMessage, 0, 39),
			};
			return list;
		}
		//for get meber by idx
		public override object GetMemberValue(int idx) {
			switch(idx){
			case 0:
				return m_Count;
			case 1:
				return m_EquipInfo;
			}
			return 0;
		}
	}
	/// <summary>
	/// A counted list of at most 4 SFriendPetInfo entries.
	/// </summary>
	public class SRSRolePetData: CMessage {
		public Byte m_Count;
		public HeaderProto.SFriendPetInfo[] m_PetInfo;

		public SRSRolePetData(){
			// Four slots, the same bound that EncodeSRolePetData and DecodeSRSRolePetData check.
			m_PetInfo = new HeaderProto.SFriendPetInfo[4];
		}
		//for desc
		public override sMemberInfo[] GetDesc() {
			sMemberInfo[] list = {
			new sMemberInfo("Count", sMemberInfo.MIType.eByte, 1, 0),
			new sMemberInfo("PetInfo", sMemberInfo.MIType.eMessage, 0, 4),
			};
			return list;
		}
		//for get meber by idx
		public override object GetMemberValue(int idx) {
			switch(idx){
			case 0:
				return m_Count;
			case 1:
				return m_PetInfo;
			}
			return 0;
		}
	}
	/// <summary>
	/// A single Byte flag that EncodeSRSRoleOnlineData sends with Add.
	/// </summary>
	public class SRSRoleOnlineData: CMessage {
		public Byte m_IsOnline;

		//for desc
		public override sMemberInfo[] GetDesc() {
			sMemberInfo[] list = {
			new sMemberInfo("IsOnline", sMemberInfo.MIType.eByte, 1, 0),
			};
			return list;
		}
		//for get meber by idx
		public override object GetMemberValue(int idx) {
			switch(idx){
			case 0:
				return m_IsOnline;
			}
			return 0;
		}
	}
	/// <summary>
	/// Wraps one SSkillInfos record, created inline so the encoder's null check passes on a fresh
	/// instance.
	/// </summary>
	public class SRSRoleSkillData: CMessage {
		public HeaderProto.SSkillInfos m_Skills = new HeaderProto.SSkillInfos();

		//for desc
		public override sMemberInfo[] GetDesc() {
			sMemberInfo[] list = {
			new sMemberInfo("Skills", sMemberInfo.MIType.eMessage, 0, 0),
			};
			return list;
		}
		//for get meber by idx
		public override object GetMemberValue(int idx) {
			switch(idx){
			case 0:
				return m_Skills;
			}
			return 0;
		}
	}
	/// <summary>
	/// Four signed 32-bit counters, sent in declared order by EncodeSRSRoleChaosData.
	/// </summary>
	public class SRSRoleChaosData: CMessage {
		public Int32 m_Level;
		public Int32 m_Kill;
		public Int32 m_MaxCombolKill;
		public Int32 m_Point;

		//for desc
		public override sMemberInfo[] GetDesc() {
			sMemberInfo[] list = {
			new sMemberInfo("Level", sMemberInfo.MIType.eInt, 4, 0),
			new sMemberInfo("Kill", sMemberInfo.MIType.eInt, 4, 0),
			new sMemberInfo("MaxCombolKill", sMemberInfo.MIType.eInt, 4, 0),
			new sMemberInfo("Point", sMemberInfo.MIType.eInt, 4, 0),
			};
			return list;
		}
		//for get meber by idx
		public override object GetMemberValue(int idx) {
			switch(idx){
			case 0:
				return m_Level;
			case 1:
				return m_Kill;
			case 2:
				return m_MaxCombolKill;
			case 3:
				return m_Point;
			}
			return 0;
		}
	}
	/// <summary>
	/// Three signed 32-bit counters, sent in declared order by EncodeSRSRoleSoloData.
	/// </summary>
	public class SRSRoleSoloData: CMessage {
		public Int32 m_Win;
		public Int32 m_Lose;
		public Int32 m_Tie;

		//for desc
		public override sMemberInfo[] GetDesc() {
			sMemberInfo[] list = {
			new sMemberInfo("Win", sMemberInfo.MIType.eInt, 4, 0),
			new sMemberInfo("Lose", sMemberInfo.MIType.eInt, 4, 0),
			new sMemberInfo("Tie", sMemberInfo.MIType.eInt, 4, 0),
			};
			return list;
		}
		//for get meber by idx
		public override object GetMemberValue(int idx) {
			switch(idx){
			case 0:
				return m_Win;
			case 1:
				return m_Lose;
			case 2:
				return m_Tie;
			}
			return 0;
		}
	}
	public partial class URSRoleProperty: CMessage {
		/// <summary>
		/// All eight sub-records are created inline, so a new instance encodes with default values.
		/// EncodeURSRoleProperty returns -1 once any of them has been set to null.
		/// </summary>
		public HeaderProto.SRSNull m_Null = new HeaderProto.SRSNull();
		public HeaderProto.SRSRoleBaseData m_Base = new HeaderProto.SRSRoleBaseData();
		public HeaderProto.SRSRoleEquipData m_Equip = new HeaderProto.SRSRoleEquipData();
		public HeaderProto.SRSRolePetData m_Pet = new HeaderProto.SRSRolePetData();
		public HeaderProto.SRSRoleOnlineData m_Online = new HeaderProto.SRSRoleOnlineData();
		public HeaderProto.SRSRoleSkillData m_Skill = new HeaderProto.SRSRoleSkillData();
		public HeaderProto.SRSRoleChaosData m_Chaos = new HeaderProto.SRSRoleChaosData();
		public HeaderProto.SRSRoleSoloData m_Solo = new HeaderProto.SRSRoleSoloData();

		//for desc
		public override sMemberInfo[] GetDesc() {
			// This order matches both EncodeURSRoleProperty and DecodeURSRoleProperty: Null, Base,
			// Equip, Pet, Online, Skill, Chaos, Solo.
			sMemberInfo[] list = {
			new sMemberInfo("Null", sMemberInfo.MIType.eMessage, 0, 0),
			new sMemberInfo("Base", sMemberInfo.MIType.eMessage, 0, 0),
			new sMemberInfo("Equip", sMemberInfo.MIType.eMessage, 0, 0),
			new sMemberInfo("Pet", sMemberInfo.MIType.eMessage, 0, 0),
			new sMemberInfo("Online", sMemberInfo.MIType.eMessage, 0, 0),
			new sMemberInfo("Skill", sMemberInfo.MIType.eMessage, 0, 0),
			new sMemberInfo("Chaos", sMemberInfo.MIType.eMessage, 0, 0),
			new sMemberInfo("Solo", sMemberInfo.MIType.eMessage, 0, 0),
			};
			return list;
		}
	}

	// 编解码: the records above in their GetDesc order; a counted array writes its count field's number of elements.
	public static int EncodeMonthCardInfo(CMessage msg, ref CNetData poNetData)
	{
		// The cast throws InvalidCastException if msg is some other CMessage type, so each caller
		// must choose the encoder that matches the record.
		MonthCardInfo param1 = (MonthCardInfo)msg;
		// Each Add result is tested against -1. The first failure stops encoding, and the fields
		// before it are already in poNetData.
		if (poNetData.Add(param1.m_UId) == -1) return -1;
		if (poNetData.Add(param1.m_BTm) == -1) return -1;
		if (poNetData.Add(param1.m_Days) == -1) return -1;
		if (poNetData.Add(param1.m_UTm) == -1) return -1;
		// Returns whatever GetDataLen reports after these writes. That covers the whole of
		// poNetData, not just this record, and nested callers only test it for -1.
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeMonthCardInfo(ref CNetData poNetData)
	{
		// A fresh instance receives each field through Del by ref. Any -1 returns null, and the
		// partly filled object is dropped.
		MonthCardInfo param1 = new MonthCardInfo();
		if (poNetData.Del(ref param1.m_UId) == -1) return null;
		if (poNetData.Del(ref param1.m_BTm) == -1) return null;
		if (poNetData.Del(ref param1.m_Days) == -1) return null;
		if (poNetData.Del(ref param1.m_UTm) == -1) return null;
		return param1;
	}

	public static int EncodeSBattleInfo(CMessage msg, ref CNetData poNetData)
	{
		// Writes BattleID and then GetStars, stopping with -1 at the first failed Add.
		SBattleInfo param1 = (SBattleInfo)msg;
		if (poNetData.Add(param1.m_BattleID) == -1) return -1;
		if (poNetData.Add(param1.m_GetStars) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSBattleInfo(ref CNetData poNetData)
	{
		// Reads the two fields back in the order EncodeSBattleInfo wrote them.
		SBattleInfo param1 = new SBattleInfo();
		if (poNetData.Del(ref param1.m_BattleID) == -1) return null;
		if (poNetData.Del(ref param1.m_GetStars) == -1) return null;
		return param1;
	}

	public static int EncodeSCHAT(CMessage msg, ref CNetData poNetData)
	{
		// Byte-array members use AddString and scalars use Add. Each kind must stay paired with
		// DelString or Del at the same position in DecodeSCHAT, or every later field would be read
		// from the wrong place.
		SCHAT param1 = (SCHAT)msg;
		if (poNetData.Add(param1.m_ChatType) == -1) return -1;
		if (poNetData.AddString(param1.m_Who) == -1) return -1;
		if (poNetData.Add(param1.m_WhoRoleDBID) == -1) return -1;
		if (poNetData.AddString(param1.m_ToWho) == -1) return -1;
		// Content comes right after ToWho and before the seven one-byte speaker attributes,
		// matching the descriptor.
		if (poNetData.AddString(param1.m_Content) == -1) return -1;
		if (poNetData.Add(param1.m_GmLevel) == -1) return -1;
		if (poNetData.Add(param1.m_SpeakerVIPLevel) == -1) return -1;
		if (poNetData.Add(param1.m_WhoSex) == -1) return -1;
		if (poNetData.Add(param1.m_WhoBaseJob) == -1) return -1;
		if (poNetData.Add(param1.m_WhoSkinColor) == -1) return -1;
		if (poNetData.Add(param1.m_WhoHairStyle) == -1) return -1;
		if (poNetData.Add(param1.m_WhoLevel) == -1) return -1;
		if (poNetData.Add(param1.m_WhoGuildDBID) == -1) return -1;
		if (poNetData.Add(param1.m_WhoMilitaryLevel) == -1) return -1;
		if (poNetData.Add(param1.m_ChatDataType) == -1) return -1;
		// ChatUserData comes last, after ChatDataType, which matches the descriptor.
		if (poNetData.AddString(param1.m_ChatUserData) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSCHAT(ref CNetData poNetData)
	{
		// The constructor preallocates the four buffers that DelString fills by ref below.
		SCHAT param1 = new SCHAT();
		if (poNetData.Del(ref param1.m_ChatType) == -1) return null;
		if (poNetData.DelString(ref param1.m_Who) == -1) return null;
		if (poNetData.Del(ref param1.m_WhoRoleDBID) == -1) return null;
		if (poNetData.DelString(ref param1.m_ToWho) == -1) return null;
		if (poNetData.DelString(ref param1.m_Content) == -1) return null;
		if (poNetData.Del(ref param1.m_GmLevel) == -1) return null;
		if (poNetData.Del(ref param1.m_SpeakerVIPLevel) == -1) return null;
		if (poNetData.Del(ref param1.m_WhoSex) == -1) return null;
		if (poNetData.Del(ref param1.m_WhoBaseJob) == -1) return null;
		if (poNetData.Del(ref param1.m_WhoSkinColor) == -1) return null;
		if (poNetData.Del(ref param1.m_WhoHairStyle) == -1) return null;
		if (poNetData.Del(ref param1.m_WhoLevel) == -1) return null;
		if (poNetData.Del(ref param1.m_WhoGuildDBID) == -1) return null;
		if (poNetData.Del(ref param1.m_WhoMilitaryLevel) == -1) return null;
		if (poNetData.Del(ref param1.m_ChatDataType) == -1) return null;
		// The last DelString has to succeed too before the record is returned.
		if (poNetData.DelString(ref param1.m_ChatUserData) == -1) return null;
		return param1;
	}

	public static int EncodeSItemList(CMessage msg, ref CNetData poNetData)
	{
		SItemList param1 = (SItemList)msg;
		// The count is added before its range is tested, so when a count is rejected it has
		// already been written to poNetData by the time -1 is returned.
		if (poNetData.Add(param1.m_Count) == -1) return -1;
		// The allowed range is 0 to 600, the length of m_ItemList. For example, a count of 3
		// encodes indices 0, 1 and 2 and skips the other slots.
		if (param1.m_Count > 600 || param1.m_Count < 0) return -1;
		for (int i = 0; i < param1.m_Count; i++)
		{
			// A null slot inside the counted range fails the whole encode. The null test runs
			// first, so EncodeSUUItemInfo is never handed null.
			if (param1.m_ItemList[i] == null || EncodeSUUItemInfo(param1.m_ItemList[i], ref poNetData) == -1) return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSItemList(ref CNetData poNetData)
	{
		SItemList param1 = new SItemList();
		// Reads the count first and then checks it against 600, so the loop below cannot index
		// past m_ItemList.
		if (poNetData.Del(ref param1.m_Count) == -1) return null;
		if (param1.m_Count > 600 || param1.m_Count < 0) return null;
		for (int i = 0; i < param1.m_Count; i++)
		{
			// Each element comes from DecodeSUUItemInfo. A null result means a nested read failed,
			// and the whole list is abandoned.
			param1.m_ItemList[i] = (SUUItemInfo)DecodeSUUItemInfo(ref poNetData);
			if (param1.m_ItemList[i] == null) return null;
		}
		return param1;
	}

	public static int EncodeSLMAccountInfo(CMessage msg, ref CNetData poNetData)
	{
		SLMAccountInfo param1 = (SLMAccountInfo)msg;
		// The scalars go out in GetDesc order up to MonthCardCount. Then come that many
		// MonthCardInfo records, the two time values, and finally the nested SRPay.
		if (poNetData.Add(param1.m_AccountId) == -1) return -1;
		if (poNetData.Add(param1.m_AccountType) == -1) return -1;
		if (poNetData.Add(param1.m_RMBCount) == -1) return -1;
		if (poNetData.Add(param1.m_RMBSum) == -1) return -1;
		if (poNetData.Add(param1.m_Cash) == -1) return -1;
		if (poNetData.Add(param1.m_VIPLevel) == -1) return -1;
		if (poNetData.Add(param1.m_GMLevel) == -1) return -1;
		if (poNetData.Add(param1.m_MonthCardCount) == -1) return -1;
		// Caps the count at the 100-slot array. For example, 101 gives -1 after the count has
		// already been added.
		if (param1.m_MonthCardCount > 100 || param1.m_MonthCardCount < 0) return -1;
		for (int i = 0; i < param1.m_MonthCardCount; i++)
		{
			// Every slot below the count must be non-null, and each one is encoded through
			// EncodeMonthCardInfo.
			if (param1.m_MonthCardInfos[i] == null || EncodeMonthCardInfo(param1.m_MonthCardInfos[i], ref poNetData) == -1) return -1;
		}
		if (poNetData.Add(param1.m_ForbiddenTime) == -1) return -1;
		if (poNetData.Add(param1.m_TalkCoolTime) == -1) return -1;
		// PayProductList is required: null gives -1. Otherwise EncodeSRPay appends its own count
		// and products after TalkCoolTime.
		if (param1.m_PayProductList == null || EncodeSRPay(param1.m_PayProductList, ref poNetData) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSLMAccountInfo(ref CNetData poNetData)
	{
		// The constructor's SRPay is replaced by the decoded one at the end of this method.
		SLMAccountInfo param1 = new SLMAccountInfo();
		if (poNetData.Del(ref param1.m_AccountId) == -1) return null;
		if (poNetData.Del(ref param1.m_AccountType) == -1) return null;
		if (poNetData.Del(ref param1.m_RMBCount) == -1) return null;
		if (poNetData.Del(ref param1.m_RMBSum) == -1) return null;
		if (poNetData.Del(ref param1.m_Cash) == -1) return null;
		if (poNetData.Del(ref param1.m_VIPLevel) == -1) return null;
		if (poNetData.Del(ref param1.m_GMLevel) == -1) return null;
		if (poNetData.Del(ref param1.m_MonthCardCount) == -1) return null;
		// The same 0 to 100 bound as the encoder, checked before any MonthCardInfo is read.
		if (param1.m_MonthCardCount > 100 || param1.m_MonthCardCount < 0) return null;
		for (int i = 0; i < param1.m_MonthCardCount; i++)
		{
			param1.m_MonthCardInfos[i] = (MonthCardInfo)DecodeMonthCardInfo(ref poNetData);
			if (param1.m_MonthCardInfos[i] == null) return null;
		}
		if (poNetData.Del(ref param1.m_ForbiddenTime) == -1) return null;
		if (poNetData.Del(ref param1.m_TalkCoolTime) == -1) return null;
		// A null from DecodeSRPay, for instance when PayLen is above 50, makes the whole account
		// decode return null.
		param1.m_PayProductList = (SRPay)DecodeSRPay(ref poNetData);
		if (param1.m_PayProductList == null) return null;
		return param1;
	}

	public static int EncodeSLevelInfo(CMessage msg, ref CNetData poNetData)
	{
		SLevelInfo param1 = (SLevelInfo)msg;
		// Writes LevelID, Crystal, UsedTimes and ResetTimes in descriptor order.
		if (poNetData.Add(param1.m_LevelID) == -1) return -1;
		if (poNetData.Add(param1.m_Crystal) == -1) return -1;
		if (poNetData.Add(param1.m_UsedTimes) == -1) return -1;
		if (poNetData.Add(param1.m_ResetTimes) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSLevelInfo(ref CNetData poNetData)
	{
		SLevelInfo param1 = new SLevelInfo();
		// Reads the four level fields back in the same order.
		if (poNetData.Del(ref param1.m_LevelID) == -1) return null;
		if (poNetData.Del(ref param1.m_Crystal) == -1) return null;
		if (poNetData.Del(ref param1.m_UsedTimes) == -1) return null;
		if (poNetData.Del(ref param1.m_ResetTimes) == -1) return null;
		return param1;
	}

	public static int EncodeSRPay(CMessage msg, ref CNetData poNetData)
	{
		SRPay param1 = (SRPay)msg;
		// PayLen is written before its range test, as with the other counted lists.
		if (poNetData.Add(param1.m_PayLen) == -1) return -1;
		// The cap is 50, the size of m_PayProduct. For example, PayLen 2 sends two SProduct
		// strings after the PayLen value.
		if (param1.m_PayLen > 50 || param1.m_PayLen < 0) return -1;
		for (int i = 0; i < param1.m_PayLen; i++)
		{
			// Each product must be non-null. EncodeSProduct sends only its ProductID buffer.
			if (param1.m_PayProduct[i] == null || EncodeSProduct(param1.m_PayProduct[i], ref poNetData) == -1) return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSRPay(ref CNetData poNetData)
	{
		SRPay param1 = new SRPay();
		if (poNetData.Del(ref param1.m_PayLen) == -1) return null;
		// Rejects counts above 50 before touching m_PayProduct.
		if (param1.m_PayLen > 50 || param1.m_PayLen < 0) return null;
		for (int i = 0; i < param1.m_PayLen; i++)
		{
			// Each product is a freshly decoded SProduct. A failure at index i discards the
			// earlier entries along with param1.
			param1.m_PayProduct[i] = (SProduct)DecodeSProduct(ref poNetData);
			if (param1.m_PayProduct[i] == null) return null;
		}
		return param1;
	}

	public static int EncodeSRSRoleEquipData(CMessage msg, ref CNetData poNetData)
	{
		SRSRoleEquipData param1 = (SRSRoleEquipData)msg;
		if (poNetData.Add(param1.m_Count) == -1) return -1;
		// The bound is 39, the length of m_EquipInfo. The elements are SXITEM records passed to
		// EncodeSXITEM.
		if (param1.m_Count > 39 || param1.m_Count < 0) return -1;
		for (int i = 0; i < param1.m_Count; i++)
		{
			// Stops at the first null slot or failed SXITEM encode.
			if (param1.m_EquipInfo[i] == null || EncodeSXITEM(param1.m_EquipInfo[i], ref poNetData) == -1) return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSRSRoleEquipData(ref CNetData poNetData)
	{
		SRSRoleEquipData param1 = new SRSRoleEquipData();
		if (poNetData.Del(ref param1.m_Count) == -1) return null;
		// The same 39-entry bound as the encoder.
		if (param1.m_Count > 39 || param1.m_Count < 0) return null;
		for (int i = 0; i < param1.m_Count; i++)
		{
			// DecodeSXITEM's result is cast to SXITEM, and null signals failure.
			param1.m_EquipInfo[i] = (SXITEM)DecodeSXITEM(ref poNetData);
			if (param1.m_EquipInfo[i] == null) return null;
		}
		return param1;
	}

	public static int EncodeSRSRolePetData(CMessage msg, ref CNetData poNetData)
	{
		SRSRolePetData param1 = (SRSRolePetData)msg;
		if (poNetData.Add(param1.m_Count) == -1) return -1;
		// At most 4 pets, so a count of 5 or more returns -1.
		if (param1.m_Count > 4 || param1.m_Count < 0) return -1;
		for (int i = 0; i < param1.m_Count; i++)
		{
			if (param1.m_PetInfo[i] == null || EncodeSFriendPetInfo(param1.m_PetInfo[i], ref poNetData) == -1) return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSRSRolePetData(ref CNetData poNetData)
	{
		SRSRolePetData param1 = new SRSRolePetData();
		if (poNetData.Del(ref param1.m_Count) == -1) return null;
		// The same 4-entry bound, checked before any pet is read.
		if (param1.m_Count > 4 || param1.m_Count < 0) return null;
		for (int i = 0; i < param1.m_Count; i++)
		{
			// Each pet is decoded as an SFriendPetInfo holding only its template id.
			param1.m_PetInfo[i] = (SFriendPetInfo)DecodeSFriendPetInfo(ref poNetData);
			if (param1.m_PetInfo[i] == null) return null;
		}
		return param1;
	}

	public static int EncodeSVIPHongbaoNtf(CMessage msg, ref CNetData poNetData)
	{
		SVIPHongbaoNtf param1 = (SVIPHongbaoNtf)msg;
		if (poNetData.Add(param1.m_Count) == -1) return -1;
		// The count is an Int32 here, so this test rejects negative values as well as anything
		// above 1000.
		if (param1.m_Count > 1000 || param1.m_Count < 0) return -1;
		for (int i = 0; i < param1.m_Count; i++)
		{
			// Each hongbao entry is encoded through EncodeSHongBao as UId, RId and RNm.
			if (param1.m_Hongbaos[i] == null || EncodeSHongBao(param1.m_Hongbaos[i], ref poNetData) == -1) return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSVIPHongbaoNtf(ref CNetData poNetData)
	{
		SVIPHongbaoNtf param1 = new SVIPHongbaoNtf();
		if (poNetData.Del(ref param1.m_Count) == -1) return null;
		// The same -1 and 1001 rejections as the encoder apply before the loop runs.
		if (param1.m_Count > 1000 || param1.m_Count < 0) return null;
		for (int i = 0; i < param1.m_Count; i++)
		{
			// Fills m_Hongbaos from index 0, and slots past m_Count stay null.
			param1.m_Hongbaos[i] = (SHongBao)DecodeSHongBao(ref poNetData);
			if (param1.m_Hongbaos[i] == null) return null;
		}
		return param1;
	}

	public static int EncodeSVIPHongbaoReceiveAck(CMessage msg, ref CNetData poNetData)
	{
		SVIPHongbaoReceiveAck param1 = (SVIPHongbaoReceiveAck)msg;
		if (poNetData.Add(param1.m_UId) == -1) return -1;
		if (poNetData.Add(param1.m_RId) == -1) return -1;
		// RNm goes through AddString between RId and Result, mirrored by DelString in the decoder.
		if (poNetData.AddString(param1.m_RNm) == -1) return -1;
		if (poNetData.Add(param1.m_Result) == -1) return -1;
		if (poNetData.Add(param1.m_ItemId) == -1) return -1;
		if (poNetData.Add(param1.m_ItemNum) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSVIPHongbaoReceiveAck(ref CNetData poNetData)
	{
		SVIPHongbaoReceiveAck param1 = new SVIPHongbaoReceiveAck();
		if (poNetData.Del(ref param1.m_UId) == -1) return null;
		if (poNetData.Del(ref param1.m_RId) == -1) return null;
		// DelString fills the constructor's 32-byte RNm array by ref.
		if (poNetData.DelString(ref param1.m_RNm) == -1) return null;
		if (poNetData.Del(ref param1.m_Result) == -1) return null;
		if (poNetData.Del(ref param1.m_ItemId) == -1) return null;
		if (poNetData.Del(ref param1.m_ItemNum) == -1) return null;
		return param1;
	}

	public static int EncodeSVIPHongbaoReceiveReq(CMessage msg, ref CNetData poNetData)
	{
		SVIPHongbaoReceiveReq param1 = (SVIPHongbaoReceiveReq)msg;
		// Just the UId and RId pair, in descriptor order.
		if (poNetData.Add(param1.m_UId) == -1) return -1;
		if (poNetData.Add(param1.m_RId) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSVIPHongbaoReceiveReq(ref CNetData poNetData)
	{
		SVIPHongbaoReceiveReq param1 = new SVIPHongbaoReceiveReq();
		if (poNetData.Del(ref param1.m_UId) == -1) return null;
		if (poNetData.Del(ref param1.m_RId) == -1) return null;
		return param1;
	}

	public static int EncodeSVIPHongbaoReq(CMessage msg, ref CNetData poNetData)
	{
		// The cast still checks msg's type even though nothing is written. The result is the
		// length of poNetData, unchanged by this call.
		SVIPHongbaoReq param1 = (SVIPHongbaoReq)msg;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSVIPHongbaoReq(ref CNetData poNetData)
	{
		// Reads nothing and never returns null, so a caller's null check always passes.
		SVIPHongbaoReq param1 = new SVIPHongbaoReq();
		return param1;
	}

	public static int EncodeSUUItemInfo(CMessage msg, ref CNetData poNetData)
	{
		SUUItemInfo param1 = (SUUItemInfo)msg;
		// The UInt16 Count comes first, then TemplateId and then UUID.
		if (poNetData.Add(param1.m_Count) == -1) return -1;
		if (poNetData.Add(param1.m_TemplateId) == -1) return -1;
		if (poNetData.Add(param1.m_UUID) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSUUItemInfo(ref CNetData poNetData)
	{
		SUUItemInfo param1 = new SUUItemInfo();
		if (poNetData.Del(ref param1.m_Count) == -1) return null;
		if (poNetData.Del(ref param1.m_TemplateId) == -1) return null;
		if (poNetData.Del(ref param1.m_UUID) == -1) return null;
		return param1;
	}

	public static int EncodeSProduct(CMessage msg, ref CNetData poNetData)
	{
		SProduct param1 = (SProduct)msg;
		// The single 256-byte ProductID buffer goes through AddString.
		if (poNetData.AddString(param1.m_ProductID) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSProduct(ref CNetData poNetData)
	{
		SProduct param1 = new SProduct();
		// DelString fills the preallocated 256-byte array by ref.
		if (poNetData.DelString(ref param1.m_ProductID) == -1) return null;
		return param1;
	}

	public static int EncodeSFriendPetInfo(CMessage msg, ref CNetData poNetData)
	{
		SFriendPetInfo param1 = (SFriendPetInfo)msg;
		// A pet is encoded as nothing but its template id.
		if (poNetData.Add(param1.m_TemplateID) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSFriendPetInfo(ref CNetData poNetData)
	{
		SFriendPetInfo param1 = new SFriendPetInfo();
		if (poNetData.Del(ref param1.m_TemplateID) == -1) return null;
		return param1;
	}

	public static int EncodeURSRoleProperty(CMessage msg, ref CNetData poNetData)
	{
		URSRoleProperty param1 = (URSRoleProperty)msg;
		// The sub-records are written back to back in member order. A null member or a failing
		// nested encoder stops at that point with -1.
		if (param1.m_Null == null || EncodeSRSNull(param1.m_Null, ref poNetData) == -1) return -1;
		if (param1.m_Base == null || EncodeSRSRoleBaseData(param1.m_Base, ref poNetData) == -1) return -1;
		if (param1.m_Equip == null || EncodeSRSRoleEquipData(param1.m_Equip, ref poNetData) == -1) return -1;
		if (param1.m_Pet == null || EncodeSRSRolePetData(param1.m_Pet, ref poNetData) == -1) return -1;
		if (param1.m_Online == null || EncodeSRSRoleOnlineData(param1.m_Online, ref poNetData) == -1) return -1;
		if (param1.m_Skill == null || EncodeSRSRoleSkillData(param1.m_Skill, ref poNetData) == -1) return -1;
		if (param1.m_Chaos == null || EncodeSRSRoleChaosData(param1.m_Chaos, ref poNetData) == -1) return -1;
		if (param1.m_Solo == null || EncodeSRSRoleSoloData(param1.m_Solo, ref poNetData) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeURSRoleProperty(ref CNetData poNetData)
	{
		URSRoleProperty param1 = new URSRoleProperty();
		// Each decoded sub-record replaces the one the constructor created. Reading follows the
		// exact order of EncodeURSRoleProperty, since any mismatch would shift every later field.
		param1.m_Null = (SRSNull)DecodeSRSNull(ref poNetData);
		if (param1.m_Null == null) return null;
		param1.m_Base = (SRSRoleBaseData)DecodeSRSRoleBaseData(ref poNetData);
		if (param1.m_Base == null) return null;
		// Equip and Pet carry their own count checks, against 39 and 4, inside their decoders.
		param1.m_Equip = (SRSRoleEquipData)DecodeSRSRoleEquipData(ref poNetData);
		if (param1.m_Equip == null) return null;
		param1.m_Pet = (SRSRolePetData)DecodeSRSRolePetData(ref poNetData);
		if (param1.m_Pet == null) return null;
		param1.m_Online = (SRSRoleOnlineData)DecodeSRSRoleOnlineData(ref poNetData);
		if (param1.m_Online == null) return null;
		param1.m_Skill = (SRSRoleSkillData)DecodeSRSRoleSkillData(ref poNetData);
		if (param1.m_Skill == null) return null;
		param1.m_Chaos = (SRSRoleChaosData)DecodeSRSRoleChaosData(ref poNetData);
		if (param1.m_Chaos == null) return null;
		param1.m_Solo = (SRSRoleSoloData)DecodeSRSRoleSoloData(ref poNetData);
		if (param1.m_Solo == null) return null;
		return param1;
	}

	public static int EncodeSHongBao(CMessage msg, ref CNetData poNetData)
	{
		SHongBao param1 = (SHongBao)msg;
		// UId and RId go through Add, and the 32-byte RNm goes through AddString.
		if (poNetData.Add(param1.m_UId) == -1) return -1;
		if (poNetData.Add(param1.m_RId) == -1) return -1;
		if (poNetData.AddString(param1.m_RNm) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSHongBao(ref CNetData poNetData)
	{
		SHongBao param1 = new SHongBao();
		// Mirrors EncodeSHongBao step for step.
		if (poNetData.Del(ref param1.m_UId) == -1) return null;
		if (poNetData.Del(ref param1.m_RId) == -1) return null;
		if (poNetData.DelString(ref param1.m_RNm) == -1) return null;
		return param1;
	}

	public static int EncodeSRSNull(CMessage msg, ref CNetData poNetData)
	{
		SRSNull param1 = (SRSNull)msg;
		// Writes nothing. Returning GetDataLen keeps to the convention that any value other than
		// -1 means success.
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSRSNull(ref CNetData poNetData)
	{
		// Always succeeds, which keeps DecodeURSRoleProperty's first step from failing.
		SRSNull param1 = new SRSNull();
		return param1;
	}

	public static int EncodeSRSRoleBaseData(CMessage msg, ref CNetData poNetData)
	{
		SRSRoleBaseData param1 = (SRSRoleBaseData)msg;
		// Level and Attack are unsigned and the PVP values signed, written in descriptor order.
		if (poNetData.Add(param1.m_Level) == -1) return -1;
		if (poNetData.Add(param1.m_Attack) == -1) return -1;
		if (poNetData.Add(param1.m_PVPWins) == -1) return -1;
		if (poNetData.Add(param1.m_PVPRepute) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSRSRoleBaseData(ref CNetData poNetData)
	{
		SRSRoleBaseData param1 = new SRSRoleBaseData();
		// Reads the same four values in the same order.
		if (poNetData.Del(ref param1.m_Level) == -1) return null;
		if (poNetData.Del(ref param1.m_Attack) == -1) return null;
		if (poNetData.Del(ref param1.m_PVPWins) == -1) return null;
		if (poNetData.Del(ref param1.m_PVPRepute) == -1) return null;
		return param1;
	}

	public static int EncodeSRSRoleOnlineData(CMessage msg, ref CNetData poNetData)
	{
		SRSRoleOnlineData param1 = (SRSRoleOnlineData)msg;
		// A single Byte flag.
		if (poNetData.Add(param1.m_IsOnline) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSRSRoleOnlineData(ref CNetData poNetData)
	{
		SRSRoleOnlineData param1 = new SRSRoleOnlineData();
		if (poNetData.Del(ref param1.m_IsOnline) == -1) return null;
		return param1;
	}

	public static int EncodeSRSRoleSkillData(CMessage msg, ref CNetData poNetData)
	{
		SRSRoleSkillData param1 = (SRSRoleSkillData)msg;
		// Hands the work entirely to EncodeSSkillInfos. A null m_Skills fails with -1.
		if (param1.m_Skills == null || EncodeSSkillInfos(param1.m_Skills, ref poNetData) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSRSRoleSkillData(ref CNetData poNetData)
	{
		SRSRoleSkillData param1 = new SRSRoleSkillData();
		// A null from DecodeSSkillInfos fails this record, and through it the whole
		// URSRoleProperty.
		param1.m_Skills = (SSkillInfos)DecodeSSkillInfos(ref poNetData);
		if (param1.m_Skills == null) return null;
		return param1;
	}

	public static int EncodeSRSRoleChaosData(CMessage msg, ref CNetData poNetData)
	{
		SRSRoleChaosData param1 = (SRSRoleChaosData)msg;
		// Four Int32 values in descriptor order.
		if (poNetData.Add(param1.m_Level) == -1) return -1;
		if (poNetData.Add(param1.m_Kill) == -1) return -1;
		if (poNetData.Add(param1.m_MaxCombolKill) == -1) return -1;
		if (poNetData.Add(param1.m_Point) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSRSRoleChaosData(ref CNetData poNetData)
	{
		SRSRoleChaosData param1 = new SRSRoleChaosData();
		// Reads them back in the same order.
		if (poNetData.Del(ref param1.m_Level) == -1) return null;
		if (poNetData.Del(ref param1.m_Kill) == -1) return null;
		if (poNetData.Del(ref param1.m_MaxCombolKill) == -1) return null;
		if (poNetData.Del(ref param1.m_Point) == -1) return null;
		return param1;
	}

	public static int EncodeSRSRoleSoloData(CMessage msg, ref CNetData poNetData)
	{
		SRSRoleSoloData param1 = (SRSRoleSoloData)msg;
		// Win, Lose and Tie, in declared order.
		if (poNetData.Add(param1.m_Win) == -1) return -1;
		if (poNetData.Add(param1.m_Lose) == -1) return -1;
		if (poNetData.Add(param1.m_Tie) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSRSRoleSoloData(ref CNetData poNetData)
	{
		SRSRoleSoloData param1 = new SRSRoleSoloData();
		// Mirrors the encoder and returns null at the first failed Del.
		if (poNetData.Del(ref param1.m_Win) == -1) return null;
		if (poNetData.Del(ref param1.m_Lose) == -1) return null;
		if (poNetData.Del(ref param1.m_Tie) == -1) return null;
		return param1;
	}
}
