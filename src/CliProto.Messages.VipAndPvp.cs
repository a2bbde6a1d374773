/*
 * Defines VIP, pay, month-card, HONGBAO and PvP message classes, each a CMessage subclass nested
 * in CliProto. Every class with a constructor copies its own static_id into the inherited id
 * field, so the numeric id tells which class a message is. Classes with payload override GetDesc
 * and GetMemberValue. GetDesc builds a new sMemberInfo array on every call, giving each member's
 * element byte size, type tag, array count and name. GetMemberValue returns the member at the same
 * index, so the two switch-style lists must stay in the same order. Members tagged eMessage hold
 * nested HeaderProto structures or other CliProto messages.
 */
using UnityEngine;
public partial class CliProto
{
    ///    <summary>
    /// VIP level
    ///    </summary>
    public partial class SC_VIP_INFO_NTF:CMessage
	{
		/// <summary>
		/// Describes two members: entry 0 is a 4-byte eUInt and entry 1 a single eByte. Both have
		/// count 0, which is how this file marks a scalar rather than a fixed array. GetMemberValue
		/// returns m_VIPLevel for index 0 and m_GMLevel for index 1, so reordering either list
		/// breaks the pairing between a value and its description.
		/// </summary>
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] info = new sMemberInfo[2];
			info[0].size = 4;
			info[0].type = sMemberInfo.MIType.eUInt;
			info[0].count = 0;
			info[0].name = "VIPLevel";
			info[1].size = 1;
			info[1].type = sMemberInfo.MIType.eByte;
			info[1].count = 0;
			info[1].name = "GMLevel";

			return info;
		}

		/// <summary>
		/// An index outside 0 to 1 falls to the default branch and yields a boxed int 0 instead of
		/// throwing. Every GetMemberValue in this file does the same, so a wrong index passes
		/// silently as a zero.
		/// </summary>
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return m_VIPLevel;
			case 1: return m_GMLevel;
			default: return 0;
			}
		}

	}
    /// <summary>
    /// Carries two signed ints and a nested HeaderProto.SRPay. The nested member is created by its
    /// field initializer, so GetMemberValue(2) returns an instance even on a freshly constructed
    /// message.
    /// </summary>
    public class SC_VIP_RMBINFO_NTF:CMessage
	{
		public  int  m_RMBCount = new int();
		public  int  m_RMBSum = new int();
		public  HeaderProto.SRPay  m_PayProductList = new HeaderProto.SRPay();
		public SC_VIP_RMBINFO_NTF()
		{
			id = static_id;
		}
		/// <summary>
		/// The id is public static and not readonly, so assigning it changes the id copied into
		/// every instance built afterwards. Instances already constructed keep the value they
		/// copied.
		/// </summary>
		public static ushort static_id = 3501;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] info = new sMemberInfo[3];
			info[0].size = 4;
			info[0].type = sMemberInfo.MIType.eInt;
			info[0].count = 0;
			info[0].name = "RMBCount";
			info[1].size = 4;
			info[1].type = sMemberInfo.MIType.eInt;
			info[1].count = 0;
			info[1].name = "RMBSum";
			// Size 0 together with type eMessage marks a nested structure whose byte length is not
			// fixed in this table. Every eMessage entry in this file uses size 0.
			info[2].size = 0;
			info[2].type = sMemberInfo.MIType.eMessage;
			info[2].count = 0;
			info[2].name = "PayProductList";

			return info;
		}

		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return m_RMBCount;
			case 1: return m_RMBSum;
			case 2: return m_PayProductList;
			default: return 0;
			}
		}

	}
    /// <summary>
    /// Holds a byte count plus a fixed array of 100 nested HeaderProto.MonthCardInfo entries. The
    /// array is described as entry 1 with count 100.
    /// </summary>
    public class SC_VIP_MONTHCARD_NTF:CMessage
	{
		public  byte  m_MonthCardCount = new byte();
		public  HeaderProto.MonthCardInfo [] m_MonthCardInfos;
		public SC_VIP_MONTHCARD_NTF()
		{
			id = static_id;
			// Allocates exactly 100 slots to match the count of 100 in GetDesc entry 1.
			// GetMemberValue(1) hands back this same array object, so writes through the returned
			// reference change the message.
			m_MonthCardInfos = new HeaderProto.MonthCardInfo[100];
		}
		public static ushort static_id = 3520;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] info = new sMemberInfo[2];
			info[0].size = 1;
			info[0].type = sMemberInfo.MIType.eByte;
			info[0].count = 0;
			info[0].name = "MonthCardCount";
			info[1].size = 0;
			info[1].type = sMemberInfo.MIType.eMessage;
			// Count 100 with size 0 describes a fixed array of nested messages. m_MonthCardCount
			// in entry 0 is a separate byte, and nothing in this class ties its value to how many
			// of the 100 slots are filled.
			info[1].count = 100;
			info[1].name = "MonthCardInfos";

			return info;
		}

		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return m_MonthCardCount;
			case 1: return m_MonthCardInfos;
			default: return 0;
			}
		}

	}
    /// <summary>
    /// Sends one int m_UId. The ack with id 3522 returns a byte Result together with a UId, so a
    /// reply can be matched to the UId that was asked for.
    /// </summary>
    public class CS_VIP_MONTHCARD_GETITEM_REQ:CMessage
	{
		public  int  m_UId = new int();
		public CS_VIP_MONTHCARD_GETITEM_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 3521;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] info = new sMemberInfo[1];
			info[0].size = 4;
			info[0].type = sMemberInfo.MIType.eInt;
			info[0].count = 0;
			info[0].name = "UId";

			return info;
		}

		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return m_UId;
			default: return 0;
			}
		}

	}
    public class SC_VIP_MONTHCARD_GETITEM_ACK:CMessage
	{
		/// <summary>
		/// Result comes first at index 0 and UId second, and GetDesc lists them in the same order.
		/// </summary>
		public  byte  m_Result = new byte();
		public  int  m_UId = new int();
		public SC_VIP_MONTHCARD_GETITEM_ACK()
		{
			id = static_id;
		}
		public static ushort static_id = 3522;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] info = new sMemberInfo[2];
			info[0].size = 1;
			info[0].type = sMemberInfo.MIType.eByte;
			info[0].count = 0;
			info[0].name = "Result";
			info[1].size = 4;
			info[1].type = sMemberInfo.MIType.eInt;
			info[1].count = 0;
			info[1].name = "UId";

			return info;
		}

		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return m_Result;
			case 1: return m_UId;
			default: return 0;
			}
		}

	}
    /// <summary>
    /// Carries nothing but its id. It declares no members and does not override GetDesc or
    /// GetMemberValue, so the CMessage versions of those are used.
    /// </summary>
    public class CS_VIP_FIRST_PAY_GIFT_REQ:CMessage
	{
		public CS_VIP_FIRST_PAY_GIFT_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 3530;
	}
    /// <summary>
    /// Ids 3530 to 3532 form the first-pay-gift group: a bare request, a byte Result ack, and a
    /// notify carrying a single byte m_CanGetGift.
    /// </summary>
    public class SC_VIP_FIRST_PAY_GIFT_ACK:CMessage
	{
		public  byte  m_Result = new byte();
		public SC_VIP_FIRST_PAY_GIFT_ACK()
		{
			id = static_id;
		}
		public static ushort static_id = 3531;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] info = new sMemberInfo[1];
			info[0].size = 1;
			info[0].type = sMemberInfo.MIType.eByte;
			info[0].count = 0;
			info[0].name = "Result";

			return info;
		}

		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return m_Result;
			default: return 0;
			}
		}

	}
    public class SC_VIP_FIRST_PAY_GIFT_NTF:CMessage
	{
		public  byte  m_CanGetGift = new byte();
		public SC_VIP_FIRST_PAY_GIFT_NTF()
		{
			id = static_id;
		}
		public static ushort static_id = 3532;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] info = new sMemberInfo[1];
			info[0].size = 1;
			info[0].type = sMemberInfo.MIType.eByte;
			info[0].count = 0;
			info[0].name = "CanGetGift";

			return info;
		}

		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return m_CanGetGift;
			default: return 0;
			}
		}

	}
    /// <summary>
    /// Mixes fixed-length byte buffers with 64-bit and 32-bit scalars. Scalars contribute their
    /// size and arrays contribute size times count. The descriptor therefore adds up to 8 + 50 + 50
    /// + 50 + 100 + 8 + 4 + 4 = 274 bytes of member data.
    /// </summary>
    public class SC_VIP_PAY_NTF:CMessage
	{
		public  ulong  m_AccountId = new ulong();
		public byte  [] m_OrderNo;
		public byte  [] m_GameOrderNo;
		public byte  [] m_Product;
		public byte  [] m_Extend;
		public  ulong  m_Time = new ulong();
		public  int  m_AddCash = new int();
		public  int  m_MonthCardId = new int();
		public SC_VIP_PAY_NTF()
		{
			id = static_id;
			// Each buffer length here must equal the count in the matching GetDesc entry: 50, 50,
			// 50 and 100. The buffers start zero-filled, as every new byte array does in C#.
			m_OrderNo = new byte[50];
			m_GameOrderNo = new byte[50];
			m_Product = new byte[50];
			m_Extend = new byte[100];
		}
		public static ushort static_id = 3533;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] info = new sMemberInfo[8];
			info[0].size = 8;
			info[0].type = sMemberInfo.MIType.eUInt64;
			info[0].count = 0;
			info[0].name = "AccountId";
			info[1].size = 1;
			info[1].type = sMemberInfo.MIType.eByte;
			// A byte element with count 50 describes the whole 50-byte m_OrderNo buffer, not one
			// character. Entries 2 to 4 follow the same pattern with 50, 50 and 100.
			info[1].count = 50;
			info[1].name = "OrderNo";
			info[2].size = 1;
			info[2].type = sMemberInfo.MIType.eByte;
			info[2].count = 50;
			info[2].name = "GameOrderNo";
			info[3].size = 1;
			info[3].type = sMemberInfo.MIType.eByte;
			info[3].count = 50;
			info[3].name = "Product";
			info[4].size = 1;
			info[4].type = sMemberInfo.MIType.eByte;
			info[4].count = 100;
			info[4].name = "Extend";
			info[5].size = 8;
			info[5].type = sMemberInfo.MIType.eUInt64;
			info[5].count = 0;
			info[5].name = "Time";
			info[6].size = 4;
			info[6].type = sMemberInfo.MIType.eInt;
			info[6].count = 0;
			info[6].name = "AddCash";
			info[7].size = 4;
			info[7].type = sMemberInfo.MIType.eInt;
			info[7].count = 0;
			info[7].name = "MonthCardId";

			return info;
		}

		/// <summary>
		/// Array members come back as the array references themselves, while the ulong and int
		/// members are boxed copies. Changing a returned scalar therefore does not touch the
		/// message, but writing into a returned array does.
		/// </summary>
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return m_AccountId;
			case 1: return m_OrderNo;
			case 2: return m_GameOrderNo;
			case 3: return m_Product;
			case 4: return m_Extend;
			case 5: return m_Time;
			case 6: return m_AddCash;
			case 7: return m_MonthCardId;
			default: return 0;
			}
		}

	}
    /// <summary>
    /// The four HONGBAO messages, ids 3540 to 3543, each wrap a single nested HeaderProto structure
    /// named m_Info. Their descriptors hold one eMessage entry, and the whole payload layout lives
    /// in that structure.
    /// </summary>
    public class CS_VIP_HONGBAO_REQ:CMessage
	{
		public  HeaderProto.SVIPHongbaoReq  m_Info = new HeaderProto.SVIPHongbaoReq();
		public CS_VIP_HONGBAO_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 3540;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] info = new sMemberInfo[1];
			info[0].size = 0;
			info[0].type = sMemberInfo.MIType.eMessage;
			info[0].count = 0;
			info[0].name = "Info";

			return info;
		}

		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return m_Info;
			default: return 0;
			}
		}

	}
    /// <summary>
    /// Id 3541 is a notify, not an ack. The request/ack pair in this group is 3542 and 3543.
    /// </summary>
    public class SC_VIP_HONGBAO_NTF:CMessage
	{
		public  HeaderProto.SVIPHongbaoNtf  m_Info = new HeaderProto.SVIPHongbaoNtf();
		public SC_VIP_HONGBAO_NTF()
		{
			id = static_id;
		}
		public static ushort static_id = 3541;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] info = new sMemberInfo[1];
			info[0].size = 0;
			info[0].type = sMemberInfo.MIType.eMessage;
			info[0].count = 0;
			info[0].name = "Info";

			return info;
		}

		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return m_Info;
			default: return 0;
			}
		}

	}
    public class CS_VIP_HONGBAO_RECEIVE_REQ:CMessage
	{
		public  HeaderProto.SVIPHongbaoReceiveReq  m_Info = new HeaderProto.SVIPHongbaoReceiveReq();
		public CS_VIP_HONGBAO_RECEIVE_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 3542;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] info = new sMemberInfo[1];
			info[0].size = 0;
			info[0].type = sMemberInfo.MIType.eMessage;
			info[0].count = 0;
			info[0].name = "Info";

			return info;
		}

		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return m_Info;
			default: return 0;
			}
		}

	}
    public class SC_VIP_HONGBAO_RECEIVE_ACK:CMessage
	{
		public  HeaderProto.SVIPHongbaoReceiveAck  m_Info = new HeaderProto.SVIPHongbaoReceiveAck();
		public SC_VIP_HONGBAO_RECEIVE_ACK()
		{
			id = static_id;
		}
		public static ushort static_id = 3543;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] info = new sMemberInfo[1];
			info[0].size = 0;
			info[0].type = sMemberInfo.MIType.eMessage;
			info[0].count = 0;
			info[0].name = "Info";

			return info;
		}

		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return m_Info;
			default: return 0;
			}
		}

	}
    /// <summary>
    /// Each instance allocates two 16000-byte buffers on construction, 32000 bytes in total. In
    /// descriptor order, m_Len precedes m_PayInfo and m_SignLen precedes m_Sign, with the single
    /// byte m_byPlatform between the two pairs.
    /// </summary>
    public class CS_VIP_PAYINFO_REQ:CMessage
	{
		public  int  m_Len = new int();
		public byte  [] m_PayInfo;
		public  byte  m_byPlatform = new byte();
		public  int  m_SignLen = new int();
		public byte  [] m_Sign;
		public CS_VIP_PAYINFO_REQ()
		{
			id = static_id;
			// The 16000 here must match the counts in GetDesc entries 1 and 4.
			m_PayInfo = new byte[16000];
			m_Sign = new byte[16000];
		}
		public static ushort static_id = 3550;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] info = new sMemberInfo[5];
			info[0].size = 4;
			info[0].type = sMemberInfo.MIType.eInt;
			info[0].count = 0;
			info[0].name = "Len";
			// Entry 1 is a 1-byte element repeated 16000 times, which gives 16000 bytes by size
			// times count. Entry 4 has the same shape for m_Sign.
			info[1].size = 1;
			info[1].type = sMemberInfo.MIType.eByte;
			info[1].count = 16000;
			info[1].name = "PayInfo";
			info[2].size = 1;
			info[2].type = sMemberInfo.MIType.eByte;
			info[2].count = 0;
			info[2].name = "byPlatform";
			info[3].size = 4;
			info[3].type = sMemberInfo.MIType.eInt;
			info[3].count = 0;
			info[3].name = "SignLen";
			info[4].size = 1;
			info[4].type = sMemberInfo.MIType.eByte;
			info[4].count = 16000;
			info[4].name = "Sign";

			return info;
		}

		/// <summary>
		/// Indices 1 and 4 return the large buffers by reference. Indices 0, 2 and 3 return boxed
		/// copies of the length and platform values.
		/// </summary>
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return m_Len;
			case 1: return m_PayInfo;
			case 2: return m_byPlatform;
			case 3: return m_SignLen;
			case 4: return m_Sign;
			default: return 0;
			}
		}

	}
    /// <summary>
    /// The pay-info ack reports only a byte Result. That is the same single-member shape as
    /// SC_VIP_FIRST_PAY_GIFT_ACK, but with its own id 3551.
    /// </summary>
    public class SC_VIP_PAYINFO_ACK:CMessage
	{
		public  byte  m_Result = new byte();
		public SC_VIP_PAYINFO_ACK()
		{
			id = static_id;
		}
		public static ushort static_id = 3551;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] info = new sMemberInfo[1];
			info[0].size = 1;
			info[0].type = sMemberInfo.MIType.eByte;
			info[0].count = 0;
			info[0].name = "Result";

			return info;
		}

		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return m_Result;
			default: return 0;
			}
		}

	}
    /// <summary>
    /// PvP ids run from 3400 to 3418. Each PvP request here is answered by an ack with the next id,
    /// for example 3400 and 3401 or 3417 and 3418. The classes appear in this file out of id order:
    /// 3408 and 3409 come after 3413.
    /// </summary>
    public class CS_SELF_PVP_PRO_REQ:CMessage
	{
		public CS_SELF_PVP_PRO_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 3400;
	}
    /// <summary>
    /// Has twelve scalar members and is also reused whole as the nested m_Pro of SC_PVP_RETULT_ACK.
    /// MilitaryLevel, BuyTimesLeft and AlreadyBuys are signed ints, while Repute through Ranks and
    /// DayRepute are uint. Each GetDesc entry's type tag and size must agree with the field's C#
    /// type.
    /// </summary>
    public class SC_SELF_PVP_PRO_ACK:CMessage
	{
		public  int  m_MilitaryLevel = new int();
		public  uint  m_Repute = new uint();
		public  uint  m_Points = new uint();
		public  uint  m_Times = new uint();
		public  uint  m_Wins = new uint();
		public  uint  m_Loses = new uint();
		public  uint  m_Ranks = new uint();
		public  byte  m_MiFlag = new byte();
		public  uint  m_DayRepute = new uint();
		public  ulong  m_DayReFlag = new ulong();
		public  int  m_BuyTimesLeft = new int();
		public  int  m_AlreadyBuys = new int();
		public SC_SELF_PVP_PRO_ACK()
		{
			id = static_id;
		}
		public static ushort static_id = 3401;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] info = new sMemberInfo[12];
			info[0].size = 4;
			info[0].type = sMemberInfo.MIType.eInt;
			info[0].count = 0;
			info[0].name = "MilitaryLevel";
			info[1].size = 4;
			info[1].type = sMemberInfo.MIType.eUInt;
			info[1].count = 0;
			info[1].name = "Repute";
			info[2].size = 4;
			info[2].type = sMemberInfo.MIType.eUInt;
			info[2].count = 0;
			info[2].name = "Points";
			info[3].size = 4;
			info[3].type = sMemberInfo.MIType.eUInt;
			info[3].count = 0;
			info[3].name = "Times";
			info[4].size = 4;
			info[4].type = sMemberInfo.MIType.eUInt;
			info[4].count = 0;
			info[4].name = "Wins";
			info[5].size = 4;
			info[5].type = sMemberInfo.MIType.eUInt;
			info[5].count = 0;
			info[5].name = "Loses";
			info[6].size = 4;
			info[6].type = sMemberInfo.MIType.eUInt;
			info[6].count = 0;
			info[6].name = "Ranks";
			info[7].size = 1;
			info[7].type = sMemberInfo.MIType.eByte;
			info[7].count = 0;
			info[7].name = "MiFlag";
			info[8].size = 4;
			info[8].type = sMemberInfo.MIType.eUInt;
			info[8].count = 0;
			info[8].name = "DayRepute";
			// DayReFlag is the only 8-byte member here. The same DayRepute and DayReFlag pair
			// appears in SC_GET_PVP_REPUTE_REWARD_ACK with the same uint and ulong types.
			info[9].size = 8;
			info[9].type = sMemberInfo.MIType.eUInt64;
			info[9].count = 0;
			info[9].name = "DayReFlag";
			info[10].size = 4;
			info[10].type = sMemberInfo.MIType.eInt;
			info[10].count = 0;
			info[10].name = "BuyTimesLeft";
			info[11].size = 4;
			info[11].type = sMemberInfo.MIType.eInt;
			info[11].count = 0;
			info[11].name = "AlreadyBuys";

			return info;
		}

		/// <summary>
		/// Each value is boxed as its declared type, so index 7 yields a boxed byte and index 9 a
		/// boxed ulong. In C#, unboxing requires that exact type, so a consumer must read entry
		/// types from GetDesc rather than assume int.
		/// </summary>
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return m_MilitaryLevel;
			case 1: return m_Repute;
			case 2: return m_Points;
			case 3: return m_Times;
			case 4: return m_Wins;
			case 5: return m_Loses;
			case 6: return m_Ranks;
			case 7: return m_MiFlag;
			case 8: return m_DayRepute;
			case 9: return m_DayReFlag;
			case 10: return m_BuyTimesLeft;
			case 11: return m_AlreadyBuys;
			default: return 0;
			}
		}

	}
    /// <summary>
    /// Like the other bare requests, this one has no members and no GetDesc override. The match
    /// data comes back in the nested PVP_MATCH_LIST of the 3403 ack.
    /// </summary>
    public class CS_GET_PVP_MATCH_REQ:CMessage
	{
		public CS_GET_PVP_MATCH_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 3402;
	}
    public class SC_GET_PVP_MATCH_ACK:CMessage
	{
		public  HeaderProto.PVP_MATCH_LIST  m_PVPMatchList = new HeaderProto.PVP_MATCH_LIST();
		public SC_GET_PVP_MATCH_ACK()
		{
			id = static_id;
		}
		public static ushort static_id = 3403;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] info = new sMemberInfo[1];
			info[0].size = 0;
			info[0].type = sMemberInfo.MIType.eMessage;
			info[0].count = 0;
			info[0].name = "PVPMatchList";

			return info;
		}

		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return m_PVPMatchList;
			default: return 0;
			}
		}

	}
    /// <summary>
    /// Names the target with a 64-bit RoleID, described as an eUInt64 of size 8.
    /// CS_GET_PVP_ROLE_INFO_REQ uses the same single-member layout under id 3417.
    /// </summary>
    public class CS_ENTER_PVP_REQ:CMessage
	{
		public  ulong  m_RoleID = new ulong();
		public CS_ENTER_PVP_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 3404;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] info = new sMemberInfo[1];
			info[0].size = 8;
			info[0].type = sMemberInfo.MIType.eUInt64;
			info[0].count = 0;
			info[0].name = "RoleID";

			return info;
		}

		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return m_RoleID;
			default: return 0;
			}
		}

	}
    /// <summary>
    /// Bundles a uint Result with seven nested members. Three of them, m_BasePro, m_Pet and
    /// m_Skill, are CliProto message classes rather than HeaderProto structures. Each nested member
    /// is built by its field initializer, so constructing this ack also constructs all seven
    /// objects.
    /// </summary>
    public class SC_ENTER_PVP_ACK:CMessage
	{
		public  uint  m_Result = new uint();
		public  CliProto.SC_SELF_BASE_PRO  m_BasePro = new CliProto.SC_SELF_BASE_PRO();
		public  CliProto.SC_USER_JOIN_PETS  m_Pet = new CliProto.SC_USER_JOIN_PETS();
		public  CliProto.SC_USER_SKILLS_NTF  m_Skill = new CliProto.SC_USER_SKILLS_NTF();
		public  HeaderProto.ROLE_SXITEMS  m_Equip = new HeaderProto.ROLE_SXITEMS();
		public  HeaderProto.SRSGuildTechs  m_GuildTech = new HeaderProto.SRSGuildTechs();
		public  HeaderProto.SRobotBuffs  m_RobotBuff = new HeaderProto.SRobotBuffs();
		public  HeaderProto.SRSTitleInfo  m_TitleInfo = new HeaderProto.SRSTitleInfo();
		public SC_ENTER_PVP_ACK()
		{
			id = static_id;
		}
		public static ushort static_id = 3405;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] info = new sMemberInfo[8];
			info[0].size = 4;
			info[0].type = sMemberInfo.MIType.eUInt;
			info[0].count = 0;
			info[0].name = "Result";
			info[1].size = 0;
			info[1].type = sMemberInfo.MIType.eMessage;
			info[1].count = 0;
			info[1].name = "BasePro";
			info[2].size = 0;
			info[2].type = sMemberInfo.MIType.eMessage;
			info[2].count = 0;
			info[2].name = "Pet";
			info[3].size = 0;
			info[3].type = sMemberInfo.MIType.eMessage;
			info[3].count = 0;
			info[3].name = "Skill";
			info[4].size = 0;
			info[4].type = sMemberInfo.MIType.eMessage;
			info[4].count = 0;
			info[4].name = "Equip";
			info[5].size = 0;
			info[5].type = sMemberInfo.MIType.eMessage;
			info[5].count = 0;
			info[5].name = "GuildTech";
			info[6].size = 0;
			info[6].type = sMemberInfo.MIType.eMessage;
			info[6].count = 0;
			info[6].name = "RobotBuff";
			info[7].size = 0;
			info[7].type = sMemberInfo.MIType.eMessage;
			info[7].count = 0;
			info[7].name = "TitleInfo";

			return info;
		}

		/// <summary>
		/// The eight cases follow GetDesc exactly, with Result first and TitleInfo last. Inserting
		/// a member means adding it at the same index in both methods.
		/// </summary>
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return m_Result;
			case 1: return m_BasePro;
			case 2: return m_Pet;
			case 3: return m_Skill;
			case 4: return m_Equip;
			case 5: return m_GuildTech;
			case 6: return m_RobotBuff;
			case 7: return m_TitleInfo;
			default: return 0;
			}
		}

	}
    /// <summary>
    /// Sends a uint Result, a signed Timeout and a nested SUSEITEM. The ack with id 3407 answers
    /// it.
    /// </summary>
    public class CS_PVP_RETULT_REQ:CMessage
	{
		public  uint  m_Result = new uint();
		public  int  m_Timeout = new int();
		public  HeaderProto.SUSEITEM  m_UseItem = new HeaderProto.SUSEITEM();
		public CS_PVP_RETULT_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 3406;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] info = new sMemberInfo[3];
			info[0].size = 4;
			info[0].type = sMemberInfo.MIType.eUInt;
			info[0].count = 0;
			info[0].name = "Result";
			info[1].size = 4;
			info[1].type = sMemberInfo.MIType.eInt;
			info[1].count = 0;
			info[1].name = "Timeout";
			info[2].size = 0;
			info[2].type = sMemberInfo.MIType.eMessage;
			info[2].count = 0;
			info[2].name = "UseItem";

			return info;
		}

		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return m_Result;
			case 1: return m_Timeout;
			case 2: return m_UseItem;
			default: return 0;
			}
		}

	}
    /// <summary>
    /// Points and Repute here are signed ints, whereas the nested m_Pro carries its own Repute and
    /// Points as uint. The two copies are separate fields with different types.
    /// </summary>
    public class SC_PVP_RETULT_ACK:CMessage
	{
		public  uint  m_Result = new uint();
		public  int  m_Points = new int();
		public  int  m_Repute = new int();
		public  CliProto.SC_SELF_PVP_PRO_ACK  m_Pro = new CliProto.SC_SELF_PVP_PRO_ACK();
		public SC_PVP_RETULT_ACK()
		{
			id = static_id;
		}
		public static ushort static_id = 3407;
		/// <summary>
		/// GetDesc places Pro at index 1, ahead of Points and Repute, which differs from the field
		/// declaration order. GetMemberValue uses the same index order, so the descriptor order,
		/// not the declaration order, pairs each value with its entry.
		/// </summary>
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] info = new sMemberInfo[4];
			info[0].size = 4;
			info[0].type = sMemberInfo.MIType.eUInt;
			info[0].count = 0;
			info[0].name = "Result";
			info[1].size = 0;
			info[1].type = sMemberInfo.MIType.eMessage;
			info[1].count = 0;
			info[1].name = "Pro";
			info[2].size = 4;
			info[2].type = sMemberInfo.MIType.eInt;
			info[2].count = 0;
			info[2].name = "Points";
			info[3].size = 4;
			info[3].type = sMemberInfo.MIType.eInt;
			info[3].count = 0;
			info[3].name = "Repute";

			return info;
		}

		/// <summary>
		/// Index 1 returns the nested SC_SELF_PVP_PRO_ACK object itself. Its twelve members are
		/// then described by that class's own GetDesc.
		/// </summary>
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return m_Result;
			case 1: return m_Pro;
			case 2: return m_Points;
			case 3: return m_Repute;
			default: return 0;
			}
		}

	}
    public class CS_GET_PVP_MILITARY_REWARD_REQ:CMessage
	{
		public CS_GET_PVP_MILITARY_REWARD_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 3410;
	}
    /// <summary>
    /// Returns a uint Result and the updated byte MiFlag. SC_SELF_PVP_PRO_ACK carries a field with
    /// the same name and type at its index 7.
    /// </summary>
    public class SC_GET_PVP_MILITARY_REWARD_ACK:CMessage
	{
		public  uint  m_Result = new uint();
		public  byte  m_MiFlag = new byte();
		public SC_GET_PVP_MILITARY_REWARD_ACK()
		{
			id = static_id;
		}
		public static ushort static_id = 3411;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] info = new sMemberInfo[2];
			info[0].size = 4;
			info[0].type = sMemberInfo.MIType.eUInt;
			info[0].count = 0;
			info[0].name = "Result";
			info[1].size = 1;
			info[1].type = sMemberInfo.MIType.eByte;
			info[1].count = 0;
			info[1].name = "MiFlag";

			return info;
		}

		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return m_Result;
			case 1: return m_MiFlag;
			default: return 0;
			}
		}

	}
    /// <summary>
    /// Selects a reward by a uint RewardId. The ack returns the refreshed DayRepute and DayReFlag,
    /// so the client can update those two values without re-requesting the full profile.
    /// </summary>
    public class CS_GET_PVP_REPUTE_REWARD_REQ:CMessage
	{
		public  uint  m_RewardId = new uint();
		public CS_GET_PVP_REPUTE_REWARD_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 3412;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] info = new sMemberInfo[1];
			info[0].size = 4;
			info[0].type = sMemberInfo.MIType.eUInt;
			info[0].count = 0;
			info[0].name = "RewardId";

			return info;
		}

		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return m_RewardId;
			default: return 0;
			}
		}

	}
    public class SC_GET_PVP_REPUTE_REWARD_ACK:CMessage
	{
		public  uint  m_Result = new uint();
		public  uint  m_DayRepute = new uint();
		public  ulong  m_DayReFlag = new ulong();
		public SC_GET_PVP_REPUTE_REWARD_ACK()
		{
			id = static_id;
		}
		public static ushort static_id = 3413;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] info = new sMemberInfo[3];
			info[0].size = 4;
			info[0].type = sMemberInfo.MIType.eUInt;
			info[0].count = 0;
			info[0].name = "Result";
			info[1].size = 4;
			info[1].type = sMemberInfo.MIType.eUInt;
			info[1].count = 0;
			info[1].name = "DayRepute";
			info[2].size = 8;
			info[2].type = sMemberInfo.MIType.eUInt64;
			info[2].count = 0;
			info[2].name = "DayReFlag";

			return info;
		}

		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return m_Result;
			case 1: return m_DayRepute;
			case 2: return m_DayReFlag;
			default: return 0;
			}
		}

	}
    public class CS_GET_RANK_LIST_REQ:CMessage
	{
		public CS_GET_RANK_LIST_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 3408;
	}
    /// <summary>
    /// Wraps a single nested HeaderProto.PVP_RANK_LIST as an eMessage entry. That structure fixes
    /// the list layout, not this class.
    /// </summary>
    public class SC_GET_RANK_LIST_ACK:CMessage
	{
		public  HeaderProto.PVP_RANK_LIST  m_RankList = new HeaderProto.PVP_RANK_LIST();
		public SC_GET_RANK_LIST_ACK()
		{
			id = static_id;
		}
		public static ushort static_id = 3409;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] info = new sMemberInfo[1];
			info[0].size = 0;
			info[0].type = sMemberInfo.MIType.eMessage;
			info[0].count = 0;
			info[0].name = "RankList";

			return info;
		}

		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return m_RankList;
			default: return 0;
			}
		}

	}
    /// <summary>
    /// Asks for a signed number of challenge times. The ack reports BuyTimesLeft and AlreadyBuys,
    /// the same int pair found at indices 10 and 11 of SC_SELF_PVP_PRO_ACK.
    /// </summary>
    public class CS_PVP_BUY_CHALLENGE_TIMES_REQ:CMessage
	{
		public  int  m_BuyTimes = new int();
		public CS_PVP_BUY_CHALLENGE_TIMES_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 3414;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] info = new sMemberInfo[1];
			info[0].size = 4;
			info[0].type = sMemberInfo.MIType.eInt;
			info[0].count = 0;
			info[0].name = "BuyTimes";

			return info;
		}

		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return m_BuyTimes;
			default: return 0;
			}
		}

	}
    public class SC_PVP_BUY_CHALLENGE_TIMES_ACK:CMessage
	{
		public  uint  m_Result = new uint();
		public  int  m_BuyTimesLeft = new int();
		public  int  m_AlreadyBuys = new int();
		public SC_PVP_BUY_CHALLENGE_TIMES_ACK()
		{
			id = static_id;
		}
		public static ushort static_id = 3415;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] info = new sMemberInfo[3];
			info[0].size = 4;
			info[0].type = sMemberInfo.MIType.eUInt;
			info[0].count = 0;
			info[0].name = "Result";
			info[1].size = 4;
			info[1].type = sMemberInfo.MIType.eInt;
			info[1].count = 0;
			info[1].name = "BuyTimesLeft";
			info[2].size = 4;
			info[2].type = sMemberInfo.MIType.eInt;
			info[2].count = 0;
			info[2].name = "AlreadyBuys";

			return info;
		}

		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return m_Result;
			case 1: return m_BuyTimesLeft;
			case 2: return m_AlreadyBuys;
			default: return 0;
			}
		}

	}
    /// <summary>
    /// A notify with a single 64-bit Time. No request in this file uses its id 3416.
    /// </summary>
    public class SC_PVP_TIME_NTF:CMessage
	{
		public  ulong  m_Time = new ulong();
		public SC_PVP_TIME_NTF()
		{
			id = static_id;
		}
		public static ushort static_id = 3416;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] info = new sMemberInfo[1];
			info[0].size = 8;
			info[0].type = sMemberInfo.MIType.eUInt64;
			info[0].count = 0;
			info[0].name = "Time";

			return info;
		}

		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return m_Time;
			default: return 0;
			}
		}

	}
    public class CS_GET_PVP_ROLE_INFO_REQ:CMessage
	{
		public  ulong  m_RoleID = new ulong();
		public CS_GET_PVP_ROLE_INFO_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 3417;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] info = new sMemberInfo[1];
			info[0].size = 8;
			info[0].type = sMemberInfo.MIType.eUInt64;
			info[0].count = 0;
			info[0].name = "RoleID";

			return info;
		}

		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return m_RoleID;
			default: return 0;
			}
		}

	}
    /// <summary>
    /// Reuses ROLE_SXITEMS, SC_USER_JOIN_PETS and SC_USER_SKILLS_NTF from SC_ENTER_PVP_ACK, in a
    /// different order: Equip, Pet, Skill here versus Pet, Skill, Equip there. Code that reads both
    /// acks must go by each class's own indices. A signed int Attack sits between Result and the
    /// nested members.
    /// </summary>
    public class SC_GET_PVP_ROLE_INFO_ACK:CMessage
	{
		public  uint  m_Result = new uint();
		public  int  m_Attack = new int();
		public  HeaderProto.ROLE_SXITEMS  m_Equip = new HeaderProto.ROLE_SXITEMS();
		public  CliProto.SC_USER_JOIN_PETS  m_Pet = new CliProto.SC_USER_JOIN_PETS();
		public  CliProto.SC_USER_SKILLS_NTF  m_Skill = new CliProto.SC_USER_SKILLS_NTF();
		public SC_GET_PVP_ROLE_INFO_ACK()
		{
			id = static_id;
		}
		public static ushort static_id = 3418;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] info = new sMemberInfo[5];
			info[0].size = 4;
			info[0].type = sMemberInfo.MIType.eUInt;
			info[0].count = 0;
			info[0].name = "Result";
			info[1].size = 4;
			info[1].type = sMemberInfo.MIType.eInt;
			info[1].count = 0;
			info[1].name = "Attack";
			info[2].size = 0;
			info[2].type = sMemberInfo.MIType.eMessage;
			info[2].count = 0;
			info[2].name = "Equip";
			info[3].size = 0;
			info[3].type = sMemberInfo.MIType.eMessage;
			info[3].count = 0;
			info[3].name = "Pet";
			info[4].size = 0;
			info[4].type = sMemberInfo.MIType.eMessage;
			info[4].count = 0;
			info[4].name = "Skill";

			return info;
		}

		/// <summary>
		/// Indices 2 to 4 return the nested objects by reference. Index 0 returns a boxed uint and
		/// index 1 a boxed int, as described by entries 0 and 1.
		/// </summary>
		public override object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0: return m_Result;
			case 1: return m_Attack;
			case 2: return m_Equip;
			case 3: return m_Pet;
			case 4: return m_Skill;
			default: return 0;
			}
		}

	}
}
