public partial class CliProto
{
	/// <summary>
	/// Carries one nested SKYRANKS value; like every message class here, it pairs GetDesc with
	/// GetMemberValue so that a caller can walk the members by index. It reads a member's name,
	/// type, size and count from the descriptor entry and its value from GetMemberValue with the
	/// same index.
	/// </summary>
	public class SC_SKY_RANK_RECORD_NTF : CMessage {
		/// <summary>
		/// The id is a public static field, not a const. Assigning a new value at runtime changes
		/// the id of every instance constructed after that point, but instances that already exist
		/// keep the id they copied in their constructor.
		/// </summary>
		public static ushort static_id =  3851;
		public HeaderProto.SKYRANKS m_Sky = new HeaderProto.SKYRANKS();
		public SC_SKY_RANK_RECORD_NTF() {id = static_id;}
		/// <summary>
		/// Each descriptor entry is written in place through the array element. That works only
		/// because sMemberInfo is a value type: with a class, the freshly allocated array would
		/// hold null elements and the first assignment would throw.
		/// </summary>
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[1];
			roDesc[0].name="Sky";
			roDesc[0].type=sMemberInfo.MIType.eMessage;
			roDesc[0].size=0;
			roDesc[0].count=0;
			return roDesc;
		}
		/// <summary>
		/// The case numbers must follow the descriptor order exactly. Any index outside the
		/// described range falls through to a boxed int 0, not null, so callers get no error for a
		/// bad index.
		/// </summary>
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_Sky;
}return 0;}
	}
	/// <summary>
	/// Bundles three nested records in the order War, Worship, Shops. Each field is created with
	/// new, so a freshly built message never holds a null member.
	/// </summary>
	public class CS_SKY_RANK_SELF_NTF : CMessage {
		public static ushort static_id =  3852;
		public HeaderProto.SKYWAR m_War = new HeaderProto.SKYWAR();
		public HeaderProto.SKYWORSHIPS m_Worship = new HeaderProto.SKYWORSHIPS();
		public HeaderProto.SKYSHOPS m_Shops = new HeaderProto.SKYSHOPS();
		public CS_SKY_RANK_SELF_NTF() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			// Nested records are described with eMessage, size 0 and count 0. A size of 0 is used
			// for every eMessage entry in this class, unlike the fixed widths given to numeric
			// members.
			sMemberInfo[] roDesc = new sMemberInfo[3];
			roDesc[0].name="War";
			roDesc[0].type=sMemberInfo.MIType.eMessage;
			roDesc[0].size=0;
			roDesc[0].count=0;
			roDesc[1].name="Worship";
			roDesc[1].type=sMemberInfo.MIType.eMessage;
			roDesc[1].size=0;
			roDesc[1].count=0;
			roDesc[2].name="Shops";
			roDesc[2].type=sMemberInfo.MIType.eMessage;
			roDesc[2].size=0;
			roDesc[2].count=0;
			return roDesc;
		}
		/// <summary>
		/// The nested objects are returned by reference, so a caller that modifies the returned
		/// value is modifying this message's own field.
		/// </summary>
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_War;
case 1:
	return m_Worship;
case 2:
	return m_Shops;
}return 0;}
	}
	/// <summary>
	/// Holds three scalars: the enemy as an unsigned 64-bit value and two signed ranks. The
	/// descriptor gives Enemy size 8 and each rank size 4, so the declared sizes add up to 8 + 4 +
	/// 4 = 16.
	/// </summary>
	public class CS_SKY_RANK_WAR_REQ : CMessage {
		public static ushort static_id =  3853;
		public ulong m_Enemy;
		public int m_Rank;
		public int m_SelfRank;
		public CS_SKY_RANK_WAR_REQ() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[3];
			roDesc[0].name="Enemy";
			roDesc[0].type=sMemberInfo.MIType.eUInt64;
			roDesc[0].size=8;
			roDesc[0].count=0;
			roDesc[1].name="Rank";
			roDesc[1].type=sMemberInfo.MIType.eInt;
			roDesc[1].size=4;
			roDesc[1].count=0;
			roDesc[2].name="SelfRank";
			roDesc[2].type=sMemberInfo.MIType.eInt;
			roDesc[2].size=4;
			roDesc[2].count=0;
			return roDesc;
		}
		/// <summary>
		/// Value-type fields are boxed on every call. Each call therefore returns a new object
		/// holding a snapshot, and writing to that object does not change the field.
		/// </summary>
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_Enemy;
case 1:
	return m_Rank;
case 2:
	return m_SelfRank;
}return 0;}
	}
	/// <summary>
	/// Combines an int error code with two nested records. The descriptor order is Error, War,
	/// Enemy, and the switch cases must keep the same order.
	/// </summary>
	public class SC_SKY_RANK_WAR_ACK : CMessage {
		public static ushort static_id =  3854;
		public int m_Error;
		public HeaderProto.SKYWAR m_War = new HeaderProto.SKYWAR();
		public HeaderProto.SRoleRsServerInfo m_Enemy = new HeaderProto.SRoleRsServerInfo();
		public SC_SKY_RANK_WAR_ACK() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[3];
			roDesc[0].name="Error";
			roDesc[0].type=sMemberInfo.MIType.eInt;
			roDesc[0].size=4;
			roDesc[0].count=0;
			roDesc[1].name="War";
			roDesc[1].type=sMemberInfo.MIType.eMessage;
			roDesc[1].size=0;
			roDesc[1].count=0;
			roDesc[2].name="Enemy";
			roDesc[2].type=sMemberInfo.MIType.eMessage;
			roDesc[2].size=0;
			roDesc[2].count=0;
			return roDesc;
		}
		/// <summary>
		/// For example, GetMemberValue(3) falls past case 2 and returns boxed 0. A caller cannot
		/// tell that apart from a real m_Error of 0 returned by index 0.
		/// </summary>
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_Error;
case 1:
	return m_War;
case 2:
	return m_Enemy;
}return 0;}
	}
	/// <summary>
	/// Layout: a 64-bit enemy value followed by a nested SKYWAR_RESULT, described as size 8 then
	/// size 0.
	/// </summary>
	public class CS_SKY_RANK_WAR_RESULT_RPT : CMessage {
		public static ushort static_id =  3855;
		public ulong m_Enemy;
		public HeaderProto.SKYWAR_RESULT m_Result = new HeaderProto.SKYWAR_RESULT();
		public CS_SKY_RANK_WAR_RESULT_RPT() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[2];
			roDesc[0].name="Enemy";
			roDesc[0].type=sMemberInfo.MIType.eUInt64;
			roDesc[0].size=8;
			roDesc[0].count=0;
			roDesc[1].name="Result";
			roDesc[1].type=sMemberInfo.MIType.eMessage;
			roDesc[1].size=0;
			roDesc[1].count=0;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_Enemy;
case 1:
	return m_Result;
}return 0;}
	}
	/// <summary>
	/// Carries only the 64-bit enemy value. The descriptor has a single entry with size 8 and count
	/// 0.
	/// </summary>
	public class CS_SKY_RANK_REVENGE_REQ : CMessage {
		public static ushort static_id =  3860;
		public ulong m_Enemy;
		public CS_SKY_RANK_REVENGE_REQ() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[1];
			roDesc[0].name="Enemy";
			roDesc[0].type=sMemberInfo.MIType.eUInt64;
			roDesc[0].size=8;
			roDesc[0].count=0;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_Enemy;
}return 0;}
	}
	/// <summary>
	/// Has the same members as SC_SKY_RANK_WAR_ACK minus the War record: an int error code at index
	/// 0 and the nested enemy info at index 1.
	/// </summary>
	public class SC_SKY_RANK_REVENGE_ACK : CMessage {
		public static ushort static_id =  3861;
		public int m_Error;
		public HeaderProto.SRoleRsServerInfo m_Enemy = new HeaderProto.SRoleRsServerInfo();
		public SC_SKY_RANK_REVENGE_ACK() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[2];
			roDesc[0].name="Error";
			roDesc[0].type=sMemberInfo.MIType.eInt;
			roDesc[0].size=4;
			roDesc[0].count=0;
			roDesc[1].name="Enemy";
			roDesc[1].type=sMemberInfo.MIType.eMessage;
			roDesc[1].size=0;
			roDesc[1].count=0;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_Error;
case 1:
	return m_Enemy;
}return 0;}
	}
	/// <summary>
	/// Has the same member layout as CS_SKY_RANK_WAR_RESULT_RPT: Enemy (UInt64, size 8), then
	/// Result (nested). Only static_id tells the two message types apart.
	/// </summary>
	public class CS_SKY_RANK_REVENGE_RESULT_RPT : CMessage {
		public static ushort static_id =  3862;
		public ulong m_Enemy;
		public HeaderProto.SKYWAR_RESULT m_Result = new HeaderProto.SKYWAR_RESULT();
		public CS_SKY_RANK_REVENGE_RESULT_RPT() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[2];
			roDesc[0].name="Enemy";
			roDesc[0].type=sMemberInfo.MIType.eUInt64;
			roDesc[0].size=8;
			roDesc[0].count=0;
			roDesc[1].name="Result";
			roDesc[1].type=sMemberInfo.MIType.eMessage;
			roDesc[1].size=0;
			roDesc[1].count=0;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_Enemy;
case 1:
	return m_Result;
}return 0;}
	}
	/// <summary>
	/// A single int member, Rank, described as eInt with size 4.
	/// </summary>
	public class CS_SKY_RANK_WORSHIP_RPT : CMessage {
		public static ushort static_id =  3864;
		public int m_Rank;
		public CS_SKY_RANK_WORSHIP_RPT() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[1];
			roDesc[0].name="Rank";
			roDesc[0].type=sMemberInfo.MIType.eInt;
			roDesc[0].size=4;
			roDesc[0].count=0;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_Rank;
}return 0;}
	}
	/// <summary>
	/// Carries only a shop id. The class below has the same one-field layout and differs only in
	/// its static_id.
	/// </summary>
	public class CS_SKY_RANK_BUY_RPT : CMessage {
		public static ushort static_id =  3865;
		public int m_ShopID;
		public CS_SKY_RANK_BUY_RPT() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[1];
			roDesc[0].name="ShopID";
			roDesc[0].type=sMemberInfo.MIType.eInt;
			roDesc[0].size=4;
			roDesc[0].count=0;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_ShopID;
}return 0;}
	}
	/// <summary>
	/// Shares its single ShopID member with CS_SKY_RANK_BUY_RPT. The descriptor and switch are
	/// identical; only the id differs.
	/// </summary>
	public class CS_SKY_RANK_BUY_ACK : CMessage {
		public static ushort static_id =  3866;
		public int m_ShopID;
		public CS_SKY_RANK_BUY_ACK() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[1];
			roDesc[0].name="ShopID";
			roDesc[0].type=sMemberInfo.MIType.eInt;
			roDesc[0].size=4;
			roDesc[0].count=0;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_ShopID;
}return 0;}
	}
	/// <summary>
	/// Pairs two byte counters with two fixed-length arrays of card info, in the order GetCount,
	/// CardInfos, TempCount, TempCardInfos.
	/// </summary>
	public class SC_SKY_CARD_NTF : CMessage {
		public static ushort static_id =  3867;
		public byte m_GetCount;
		public CliProto.SLevelSelectCardInfo[] m_CardInfos;
		public byte m_TempCount;
		public CliProto.SLevelSelectCardInfo[] m_TempCardInfos;
		/// <summary>
		/// Both arrays are allocated here with length 5, matching the count of 5 in the descriptor.
		/// The counters are separate byte fields, so the array lengths stay 5 whatever value the
		/// counters hold.
		/// </summary>
		public SC_SKY_CARD_NTF() {id = static_id;
m_CardInfos= new CliProto.SLevelSelectCardInfo[5];
m_TempCardInfos= new CliProto.SLevelSelectCardInfo[5];
}
		public override	    sMemberInfo[] GetDesc() {
			// Array members are marked with a nonzero count: entries 1 and 3 have count 5 and size
			// 0. The byte counters at entries 0 and 2 have size 1 and count 0.
			sMemberInfo[] roDesc = new sMemberInfo[4];
			roDesc[0].name="GetCount";
			roDesc[0].type=sMemberInfo.MIType.eByte;
			roDesc[0].size=1;
			roDesc[0].count=0;
			roDesc[1].name="CardInfos";
			roDesc[1].type=sMemberInfo.MIType.eMessage;
			roDesc[1].size=0;
			roDesc[1].count=5;
			roDesc[2].name="TempCount";
			roDesc[2].type=sMemberInfo.MIType.eByte;
			roDesc[2].size=1;
			roDesc[2].count=0;
			roDesc[3].name="TempCardInfos";
			roDesc[3].type=sMemberInfo.MIType.eMessage;
			roDesc[3].size=0;
			roDesc[3].count=5;
			return roDesc;
		}
		/// <summary>
		/// Indices 1 and 3 return the array references themselves. Storing into an element of a
		/// returned array writes into this message's array.
		/// </summary>
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_GetCount;
case 1:
	return m_CardInfos;
case 2:
	return m_TempCount;
case 3:
	return m_TempCardInfos;
}return 0;}
	}
	/// <summary>
	/// A single int item index. The reply type below carries the same single field.
	/// </summary>
	public class CS_SKY_OPEN_CARD_REQ : CMessage {
		public static ushort static_id =  3868;
		public int m_ItemIndex;
		public CS_SKY_OPEN_CARD_REQ() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[1];
			roDesc[0].name="ItemIndex";
			roDesc[0].type=sMemberInfo.MIType.eInt;
			roDesc[0].size=4;
			roDesc[0].count=0;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_ItemIndex;
}return 0;}
	}
	/// <summary>
	/// Has the same one-member layout as CS_SKY_OPEN_CARD_REQ: ItemIndex as eInt with size 4.
	/// </summary>
	public class SC_SKY_OPEN_CARD_ACK : CMessage {
		public static ushort static_id =  3869;
		public int m_ItemIndex;
		public SC_SKY_OPEN_CARD_ACK() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[1];
			roDesc[0].name="ItemIndex";
			roDesc[0].type=sMemberInfo.MIType.eInt;
			roDesc[0].size=4;
			roDesc[0].count=0;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_ItemIndex;
}return 0;}
	}
	/// <summary>
	/// A single int BuyCount member, described with size 4.
	/// </summary>
	public class CS_SKY_WAR_BUY_REQ : CMessage {
		public static ushort static_id =  3870;
		public int m_BuyCount;
		public CS_SKY_WAR_BUY_REQ() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[1];
			roDesc[0].name="BuyCount";
			roDesc[0].type=sMemberInfo.MIType.eInt;
			roDesc[0].size=4;
			roDesc[0].count=0;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_BuyCount;
}return 0;}
	}
	/// <summary>
	/// Declares no fields and overrides neither GetDesc nor GetMemberValue, so whatever the
	/// CMessage base versions return applies to this message.
	/// </summary>
	public class SC_SKY_WAR_BUY_ACK : CMessage {
		public static ushort static_id =  3871;
		public SC_SKY_WAR_BUY_ACK() {id = static_id;}
	}
	/// <summary>
	/// Unlike the other classes here, this one has no static_id and its constructor never sets id.
	/// It appears here only as the element type of the PassLevels arrays.
	/// </summary>
	public class SPassLevel : CMessage {
		/// <summary>
		/// Both members are unsigned, described as eUInt with size 4, so together they declare 8
		/// bytes.
		/// </summary>
		public uint m_LevelID;
		public uint m_PassTimes;
		public SPassLevel() {}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[2];
			roDesc[0].name="LevelID";
			roDesc[0].type=sMemberInfo.MIType.eUInt;
			roDesc[0].size=4;
			roDesc[0].count=0;
			roDesc[1].name="PassTimes";
			roDesc[1].type=sMemberInfo.MIType.eUInt;
			roDesc[1].size=4;
			roDesc[1].count=0;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_LevelID;
case 1:
	return m_PassTimes;
}return 0;}
	}
	/// <summary>
	/// Contains only its id. The response type below carries the data.
	/// </summary>
	public class CS_GET_PT_BASEINFO_REQ : CMessage {
		public static ushort static_id =  3900;
		public CS_GET_PT_BASEINFO_REQ() {id = static_id;}
	}
	/// <summary>
	/// Four int counters are followed by a fixed array of SPassLevel. The descriptor lists five
	/// entries, with the array last at index 4.
	/// </summary>
	public class SC_GET_PT_BASEINFO_ACK : CMessage {
		public static ushort static_id =  3901;
		public int m_Times;
		public int m_Buys;
		public int m_Pass;
		public int m_LevelCount;
		public CliProto.SPassLevel[] m_PassLevels;
		public SC_GET_PT_BASEINFO_ACK() {id = static_id;
// SPassLevel is a class, so all 512 slots start as null. Code that fills the array must construct
// each element before setting its fields.
m_PassLevels= new CliProto.SPassLevel[512];
}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[5];
			roDesc[0].name="Times";
			roDesc[0].type=sMemberInfo.MIType.eInt;
			roDesc[0].size=4;
			roDesc[0].count=0;
			roDesc[1].name="Buys";
			roDesc[1].type=sMemberInfo.MIType.eInt;
			roDesc[1].size=4;
			roDesc[1].count=0;
			roDesc[2].name="Pass";
			roDesc[2].type=sMemberInfo.MIType.eInt;
			roDesc[2].size=4;
			roDesc[2].count=0;
			roDesc[3].name="LevelCount";
			roDesc[3].type=sMemberInfo.MIType.eInt;
			roDesc[3].size=4;
			roDesc[3].count=0;
			// The count of 512 here must match the allocation in the constructor. m_LevelCount is
			// an independent int and does not change the array length.
			roDesc[4].name="PassLevels";
			roDesc[4].type=sMemberInfo.MIType.eMessage;
			roDesc[4].size=0;
			roDesc[4].count=512;
			return roDesc;
		}
		/// <summary>
		/// Index 4 returns the whole 512-slot array, including any slots that are still null.
		/// </summary>
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_Times;
case 1:
	return m_Buys;
case 2:
	return m_Pass;
case 3:
	return m_LevelCount;
case 4:
	return m_PassLevels;
}return 0;}
	}
	/// <summary>
	/// A single int BuyTimes member, described with size 4.
	/// </summary>
	public class CS_BUY_PT_TIMES_REQ : CMessage {
		public static ushort static_id =  3902;
		public int m_BuyTimes;
		public CS_BUY_PT_TIMES_REQ() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[1];
			roDesc[0].name="BuyTimes";
			roDesc[0].type=sMemberInfo.MIType.eInt;
			roDesc[0].size=4;
			roDesc[0].count=0;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_BuyTimes;
}return 0;}
	}
	/// <summary>
	/// The reply pairs an unsigned result (eUInt) with a signed BuyTimesLeft (eInt), both size 4.
	/// </summary>
	public class SC_BUY_PT_TIMES_ACK : CMessage {
		public static ushort static_id =  3903;
		/// <summary>
		/// This class uses a uint named m_Result, while the sky-rank replies use an int named
		/// m_Error. The descriptor type must stay eUInt to match the field.
		/// </summary>
		public uint m_Result;
		public int m_BuyTimesLeft;
		public SC_BUY_PT_TIMES_ACK() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[2];
			roDesc[0].name="Result";
			roDesc[0].type=sMemberInfo.MIType.eUInt;
			roDesc[0].size=4;
			roDesc[0].count=0;
			roDesc[1].name="BuyTimesLeft";
			roDesc[1].type=sMemberInfo.MIType.eInt;
			roDesc[1].size=4;
			roDesc[1].count=0;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_Result;
case 1:
	return m_BuyTimesLeft;
}return 0;}
	}
	/// <summary>
	/// Contains only its id, like CS_GET_PT_BASEINFO_REQ.
	/// </summary>
	public class CS_GET_MD_BASEINFO_REQ : CMessage {
		public static ushort static_id =  4000;
		public CS_GET_MD_BASEINFO_REQ() {id = static_id;}
	}
	/// <summary>
	/// Carries the same first three int counters as SC_GET_PT_BASEINFO_ACK but has no level count
	/// or PassLevels array, so its descriptor has three entries instead of five.
	/// </summary>
	public class SC_GET_MD_BASEINFO_ACK : CMessage {
		public static ushort static_id =  4001;
		public int m_Times;
		public int m_Buys;
		public int m_Pass;
		public SC_GET_MD_BASEINFO_ACK() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[3];
			roDesc[0].name="Times";
			roDesc[0].type=sMemberInfo.MIType.eInt;
			roDesc[0].size=4;
			roDesc[0].count=0;
			roDesc[1].name="Buys";
			roDesc[1].type=sMemberInfo.MIType.eInt;
			roDesc[1].size=4;
			roDesc[1].count=0;
			roDesc[2].name="Pass";
			roDesc[2].type=sMemberInfo.MIType.eInt;
			roDesc[2].size=4;
			roDesc[2].count=0;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_Times;
case 1:
	return m_Buys;
case 2:
	return m_Pass;
}return 0;}
	}
	/// <summary>
	/// A single int BuyTimes member, the same layout as CS_BUY_PT_TIMES_REQ.
	/// </summary>
	public class CS_BUY_MD_TIMES_REQ : CMessage {
		public static ushort static_id =  4002;
		public int m_BuyTimes;
		public CS_BUY_MD_TIMES_REQ() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[1];
			roDesc[0].name="BuyTimes";
			roDesc[0].type=sMemberInfo.MIType.eInt;
			roDesc[0].size=4;
			roDesc[0].count=0;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_BuyTimes;
}return 0;}
	}
	/// <summary>
	/// Same two-member layout as SC_BUY_PT_TIMES_ACK: unsigned Result, then signed BuyTimesLeft.
	/// </summary>
	public class SC_BUY_MD_TIMES_ACK : CMessage {
		public static ushort static_id =  4003;
		public uint m_Result;
		public int m_BuyTimesLeft;
		public SC_BUY_MD_TIMES_ACK() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[2];
			roDesc[0].name="Result";
			roDesc[0].type=sMemberInfo.MIType.eUInt;
			roDesc[0].size=4;
			roDesc[0].count=0;
			roDesc[1].name="BuyTimesLeft";
			roDesc[1].type=sMemberInfo.MIType.eInt;
			roDesc[1].size=4;
			roDesc[1].count=0;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_Result;
case 1:
	return m_BuyTimesLeft;
}return 0;}
	}
	
	/// <summary>
	/// Contains only its id.
	/// </summary>
	public class CS_GET_FD_BASEINFO_REQ : CMessage {
		public static ushort static_id =  4100;
		public CS_GET_FD_BASEINFO_REQ() {id = static_id;}
	}
	/// <summary>
	/// Mirrors SC_GET_PT_BASEINFO_ACK member for member, including the 512-slot SPassLevel array.
	/// Only static_id differs.
	/// </summary>
	public class SC_GET_FD_BASEINFO_ACK : CMessage {
		public static ushort static_id =  4101;
		public int m_Times;
		public int m_Buys;
		public int m_Pass;
		public int m_LevelCount;
		public CliProto.SPassLevel[] m_PassLevels;
		public SC_GET_FD_BASEINFO_ACK() {id = static_id;
// As in the PT reply, the slots start as null because SPassLevel is a class.
m_PassLevels= new CliProto.SPassLevel[512];
}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[5];
			roDesc[0].name="Times";
			roDesc[0].type=sMemberInfo.MIType.eInt;
			roDesc[0].size=4;
			roDesc[0].count=0;
			roDesc[1].name="Buys";
			roDesc[1].type=sMemberInfo.MIType.eInt;
			roDesc[1].size=4;
			roDesc[1].count=0;
			roDesc[2].name="Pass";
			roDesc[2].type=sMemberInfo.MIType.eInt;
			roDesc[2].size=4;
			roDesc[2].count=0;
			roDesc[3].name="LevelCount";
			roDesc[3].type=sMemberInfo.MIType.eInt;
			roDesc[3].size=4;
			roDesc[3].count=0;
			roDesc[4].name="PassLevels";
			roDesc[4].type=sMemberInfo.MIType.eMessage;
			roDesc[4].size=0;
			roDesc[4].count=512;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_Times;
case 1:
	return m_Buys;
case 2:
	return m_Pass;
case 3:
	return m_LevelCount;
case 4:
	return m_PassLevels;
}return 0;}
	}
	/// <summary>
	/// A single int BuyTimes member.
	/// </summary>
	public class CS_BUY_FD_TIMES_REQ : CMessage {
		public static ushort static_id =  4102;
		public int m_BuyTimes;
		public CS_BUY_FD_TIMES_REQ() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[1];
			roDesc[0].name="BuyTimes";
			roDesc[0].type=sMemberInfo.MIType.eInt;
			roDesc[0].size=4;
			roDesc[0].count=0;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_BuyTimes;
}return 0;}
	}
	/// <summary>
	/// Same unsigned Result and signed BuyTimesLeft pair as the PT and MD replies.
	/// </summary>
	public class SC_BUY_FD_TIMES_ACK : CMessage {
		public static ushort static_id =  4103;
		public uint m_Result;
		public int m_BuyTimesLeft;
		public SC_BUY_FD_TIMES_ACK() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[2];
			roDesc[0].name="Result";
			roDesc[0].type=sMemberInfo.MIType.eUInt;
			roDesc[0].size=4;
			roDesc[0].count=0;
			roDesc[1].name="BuyTimesLeft";
			roDesc[1].type=sMemberInfo.MIType.eInt;
			roDesc[1].size=4;
			roDesc[1].count=0;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_Result;
case 1:
	return m_BuyTimesLeft;
}return 0;}
	}

	/// <summary>
	/// Carries no fields of its own and adds no descriptor overrides.
	/// </summary>
	public class CS_GUILD_INFO_REQ : CMessage {
		public static ushort static_id =  4200;
		public CS_GUILD_INFO_REQ() {id = static_id;}
	}
	/// <summary>
	/// Wraps one nested request record, exposed under the name "Req" at index 0.
	/// </summary>
	public class CS_GUILD_LIST_REQ : CMessage {
		public static ushort static_id =  4201;
		public HeaderProto.SGuildListReq m_Req = new HeaderProto.SGuildListReq();
		public CS_GUILD_LIST_REQ() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[1];
			roDesc[0].name="Req";
			roDesc[0].type=sMemberInfo.MIType.eMessage;
			roDesc[0].size=0;
			roDesc[0].count=0;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_Req;
}return 0;}
	}
	/// <summary>
	/// Wraps one nested reply record, exposed under the name "Ack" at index 0. The guild reply
	/// classes below follow the same single-member pattern.
	/// </summary>
	public class SC_GUILD_LIST_ACK : CMessage {
		public static ushort static_id =  4202;
		public HeaderProto.SGuildListAck m_Ack = new HeaderProto.SGuildListAck();
		public SC_GUILD_LIST_ACK() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[1];
			roDesc[0].name="Ack";
			roDesc[0].type=sMemberInfo.MIType.eMessage;
			roDesc[0].size=0;
			roDesc[0].count=0;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_Ack;
}return 0;}
	}
	/// <summary>
	/// Same single nested "Req" pattern, holding an SGuildEnterReq.
	/// </summary>
	public class CS_GUILD_ENTER_REQ : CMessage {
		public static ushort static_id =  4203;
		public HeaderProto.SGuildEnterReq m_Req = new HeaderProto.SGuildEnterReq();
		public CS_GUILD_ENTER_REQ() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[1];
			roDesc[0].name="Req";
			roDesc[0].type=sMemberInfo.MIType.eMessage;
			roDesc[0].size=0;
			roDesc[0].count=0;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_Req;
}return 0;}
	}
	/// <summary>
	/// Single nested "Ack" holding an SGuildEnterAck.
	/// </summary>
	public class SC_GUILD_ENTER_ACK : CMessage {
		public static ushort static_id =  4204;
		public HeaderProto.SGuildEnterAck m_Ack = new HeaderProto.SGuildEnterAck();
		public SC_GUILD_ENTER_ACK() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[1];
			roDesc[0].name="Ack";
			roDesc[0].type=sMemberInfo.MIType.eMessage;
			roDesc[0].size=0;
			roDesc[0].count=0;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_Ack;
}return 0;}
	}
	/// <summary>
	/// Single nested "Req" holding an SGuildCreateReq.
	/// </summary>
	public class CS_GUILD_CREATE_REQ : CMessage {
		public static ushort static_id =  4205;
		public HeaderProto.SGuildCreateReq m_Req = new HeaderProto.SGuildCreateReq();
		public CS_GUILD_CREATE_REQ() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[1];
			roDesc[0].name="Req";
			roDesc[0].type=sMemberInfo.MIType.eMessage;
			roDesc[0].size=0;
			roDesc[0].count=0;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_Req;
}return 0;}
	}
	/// <summary>
	/// Single nested "Ack" holding an SGuildCreateAck.
	/// </summary>
	public class SC_GUILD_CREATE_ACK : CMessage {
		public static ushort static_id =  4206;
		public HeaderProto.SGuildCreateAck m_Ack = new HeaderProto.SGuildCreateAck();
		public SC_GUILD_CREATE_ACK() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[1];
			roDesc[0].name="Ack";
			roDesc[0].type=sMemberInfo.MIType.eMessage;
			roDesc[0].size=0;
			roDesc[0].count=0;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_Ack;
}return 0;}
	}
	/// <summary>
	/// Carries no fields of its own and adds no descriptor overrides.
	/// </summary>
	public class CS_GUILD_LEAVE_REQ : CMessage {
		public static ushort static_id =  4207;
		public CS_GUILD_LEAVE_REQ() {id = static_id;}
	}
	/// <summary>
	/// Single nested "Ack" holding an SGuildLeaveAck.
	/// </summary>
	public class SC_GUILD_LEAVE_ACK : CMessage {
		public static ushort static_id =  4208;
		public HeaderProto.SGuildLeaveAck m_Ack = new HeaderProto.SGuildLeaveAck();
		public SC_GUILD_LEAVE_ACK() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[1];
			roDesc[0].name="Ack";
			roDesc[0].type=sMemberInfo.MIType.eMessage;
			roDesc[0].size=0;
			roDesc[0].count=0;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_Ack;
}return 0;}
	}
	/// <summary>
	/// The field is named m_Ack and described as "Ack", but its type is SGuildBaseInfo.
	/// </summary>
	public class SC_GUILD_BASEINFO_ACK : CMessage {
		public static ushort static_id =  4210;
		public HeaderProto.SGuildBaseInfo m_Ack = new HeaderProto.SGuildBaseInfo();
		public SC_GUILD_BASEINFO_ACK() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[1];
			roDesc[0].name="Ack";
			roDesc[0].type=sMemberInfo.MIType.eMessage;
			roDesc[0].size=0;
			roDesc[0].count=0;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_Ack;
}return 0;}
	}
	/// <summary>
	/// Carries no fields of its own and adds no descriptor overrides.
	/// </summary>
	public class CS_GUILD_LOG_REQ : CMessage {
		public static ushort static_id =  4211;
		public CS_GUILD_LOG_REQ() {id = static_id;}
	}
	/// <summary>
	/// Single nested "Ack" holding an SGuildLogAck.
	/// </summary>
	public class SC_GUILD_LOG_ACK : CMessage {
		public static ushort static_id =  4212;
		public HeaderProto.SGuildLogAck m_Ack = new HeaderProto.SGuildLogAck();
		public SC_GUILD_LOG_ACK() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[1];
			roDesc[0].name="Ack";
			roDesc[0].type=sMemberInfo.MIType.eMessage;
			roDesc[0].size=0;
			roDesc[0].count=0;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_Ack;
}return 0;}
	}
	/// <summary>
	/// Single nested "Req" holding an SGuildChangeNoticeReq.
	/// </summary>
	public class CS_GUILD_CHANGE_NOTICE_REQ : CMessage {
		public static ushort static_id =  4213;
		public HeaderProto.SGuildChangeNoticeReq m_Req = new HeaderProto.SGuildChangeNoticeReq();
		public CS_GUILD_CHANGE_NOTICE_REQ() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[1];
			roDesc[0].name="Req";
			roDesc[0].type=sMemberInfo.MIType.eMessage;
			roDesc[0].size=0;
			roDesc[0].count=0;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_Req;
}return 0;}
	}
	/// <summary>
	/// Single nested "Ack" holding an SGuildChangeNoticeAck.
	/// </summary>
	public class SC_GUILD_CHANGE_NOTICE_ACK : CMessage {
		public static ushort static_id =  4214;
		public HeaderProto.SGuildChangeNoticeAck m_Ack = new HeaderProto.SGuildChangeNoticeAck();
		public SC_GUILD_CHANGE_NOTICE_ACK() {id = static_id;}
		public override	    sMemberInfo[] GetDesc() {
			sMemberInfo[] roDesc = new sMemberInfo[1];
			roDesc[0].name="Ack";
			roDesc[0].type=sMemberInfo.MIType.eMessage;
			roDesc[0].size=0;
			roDesc[0].count=0;
			return roDesc;
		}
		public override object GetMemberValue(int idx) {switch(idx){
case 0:
	return m_Ack;
}return 0;}
	}
	public partial class CS_GUILD_CHANGE_AIM_REQ : CMessage {
		/// <summary>
		/// Adds a nested request record to the partial class, created with new so it is never null
		/// on a new instance. No GetDesc or GetMemberValue override for it is declared in this
		/// class body.
		/// </summary>
		public HeaderProto.SGuildChangeAimReq m_Req = new HeaderProto.SGuildChangeAimReq();
		/// <summary>
		/// Copies static_id into id in the same way as the other message constructors here.
		/// </summary>
		public CS_GUILD_CHANGE_AIM_REQ() {id = static_id;}
	}
}
