/*
 * Defines client protocol messages for activity counters, mail, action-point and pet purchases,
 * goods shopping, the secret shop and VIP info. Every class derives from CMessage. Top-level
 * messages copy their static_id into the inherited id field when constructed. Nested records such
 * as SActivityTimesInfo, SShopBuyPetInfo, SGoodsInfo and SSecretItemInfo set no id and appear only
 * as fields of other messages. Classes with payload override two methods that work as a pair:
 * entry i of the GetDesc array gives the name, wire type, byte size and array count of the value
 * that GetMemberValue(i) returns.
 */
using System;

public partial class CliProto
{
	public partial class SC_DIANJIN_INFO_ACK : CMessage
	{
		/// <summary>
		/// Builds a new descriptor array on every call, so callers may change the result without
		/// affecting later calls. Both entries are 4-byte signed ints, and count 0 marks them as
		/// scalars rather than fixed-length arrays.
		/// </summary>
		public override sMemberInfo[] GetDesc()
		{
			// The fields are assigned directly on array slots with no new, which works only
			// because sMemberInfo is a value type. Each slot starts zeroed and is filled in place.
			// With a reference type the slots would be null and these assignments would throw.
			sMemberInfo[] mdesc_ = new sMemberInfo[2];
			mdesc_[0].name = "AvailableTimes"; mdesc_[0].type = sMemberInfo.MIType.eInt; mdesc_[0].size = 4; mdesc_[0].count =0;
			mdesc_[1].name = "UsedTimes"; mdesc_[1].type = sMemberInfo.MIType.eInt; mdesc_[1].size = 4; mdesc_[1].count =0;
			return mdesc_;
		}
		/// <summary>
		/// Returns the value that GetDesc entry idx describes, boxed as object: 0 gives
		/// AvailableTimes and 1 gives UsedTimes.
		/// </summary>
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
					return m_AvailableTimes ;
				case 1:
					return m_UsedTimes ;
				// Any index outside the described range, such as -1 or 2, yields a boxed int 0
				// instead of throwing. For int fields the return value alone cannot tell a bad
				// index from a real zero.
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// A nested record pairing a remaining count with a buy count. SC_ACTIVITY_TIMES_INFO_ACK holds
	/// twelve of these, one per activity.
	/// </summary>
	public class SActivityTimesInfo : CMessage
	{
		public int m_AvailableTimes;
		public int m_Buys;
		/// <summary>
		/// Unlike the top-level messages, this constructor leaves id untouched because the record
		/// carries no message number of its own.
		/// </summary>
		public SActivityTimesInfo()
		{
		}
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[2];
			mdesc_[0].name = "AvailableTimes"; mdesc_[0].type = sMemberInfo.MIType.eInt; mdesc_[0].size = 4; mdesc_[0].count =0;
			mdesc_[1].name = "Buys"; mdesc_[1].type = sMemberInfo.MIType.eInt; mdesc_[1].size = 4; mdesc_[1].count =0;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
					return m_AvailableTimes ;
				case 1:
					return m_Buys ;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// A request with no payload. It overrides neither GetDesc nor GetMemberValue, so its id 3034
	/// is the only thing that distinguishes it.
	/// </summary>
	public class CS_ACTIVITY_TIMES_INFO_REQ : CMessage
	{
		public CS_ACTIVITY_TIMES_INFO_REQ()
		{
			// id is copied from static_id when the object is built. Because static_id is a mutable
			// static, changing it later affects only instances created after the change.
			id = static_id;
		}
		/// <summary>
		/// The reply class in this document uses the next number, 3035.
		/// </summary>
		public static ushort static_id = 3034;
	}
	/// <summary>
	/// Each of the twelve activity slots is created eagerly, so no field is null right after
	/// construction and GetMemberValue never returns null for indexes 0 to 11.
	/// </summary>
	public class SC_ACTIVITY_TIMES_INFO_ACK : CMessage
	{
		public CliProto.SActivityTimesInfo m_WorldBoss = new CliProto.SActivityTimesInfo();
		public CliProto.SActivityTimesInfo m_PetTrain = new CliProto.SActivityTimesInfo();
		public CliProto.SActivityTimesInfo m_MoneyDungeon = new CliProto.SActivityTimesInfo();
		public CliProto.SActivityTimesInfo m_EquipTrain = new CliProto.SActivityTimesInfo();
		public CliProto.SActivityTimesInfo m_FMTower = new CliProto.SActivityTimesInfo();
		public CliProto.SActivityTimesInfo m_Team = new CliProto.SActivityTimesInfo();
		public CliProto.SActivityTimesInfo m_PVP = new CliProto.SActivityTimesInfo();
		public CliProto.SActivityTimesInfo m_SkyRank = new CliProto.SActivityTimesInfo();
		public CliProto.SActivityTimesInfo m_Chaos = new CliProto.SActivityTimesInfo();
		public CliProto.SActivityTimesInfo m_V3V3 = new CliProto.SActivityTimesInfo();
		public CliProto.SActivityTimesInfo m_V1V1 = new CliProto.SActivityTimesInfo();
		public CliProto.SActivityTimesInfo m_V15V15 = new CliProto.SActivityTimesInfo();
		public SC_ACTIVITY_TIMES_INFO_ACK()
		{
			id = static_id;
		}
		public static ushort static_id = 3035;
		public override sMemberInfo[] GetDesc()
		{
			// All twelve entries are eMessage with size 0. Here size 0 marks a nested message, in
			// contrast with the fixed widths of 1, 4 and 8 bytes used for byte, int/uint and
			// UInt64 scalars.
			sMemberInfo[] mdesc_ = new sMemberInfo[12];
			mdesc_[0].name = "WorldBoss"; mdesc_[0].type = sMemberInfo.MIType.eMessage; mdesc_[0].size = 0; mdesc_[0].count =0;
			mdesc_[1].name = "PetTrain"; mdesc_[1].type = sMemberInfo.MIType.eMessage; mdesc_[1].size = 0; mdesc_[1].count =0;
			mdesc_[2].name = "MoneyDungeon"; mdesc_[2].type = sMemberInfo.MIType.eMessage; mdesc_[2].size = 0; mdesc_[2].count =0;
			mdesc_[3].name = "EquipTrain"; mdesc_[3].type = sMemberInfo.MIType.eMessage; mdesc_[3].size = 0; mdesc_[3].count =0;
			mdesc_[4].name = "FMTower"; mdesc_[4].type = sMemberInfo.MIType.eMessage; mdesc_[4].size = 0; mdesc_[4].count =0;
			mdesc_[5].name = "Team"; mdesc_[5].type = sMemberInfo.MIType.eMessage; mdesc_[5].size = 0; mdesc_[5].count =0;
			mdesc_[6].name = "PVP"; mdesc_[6].type = sMemberInfo.MIType.eMessage; mdesc_[6].size = 0; mdesc_[6].count =0;
			mdesc_[7].name = "SkyRank"; mdesc_[7].type = sMemberInfo.MIType.eMessage; mdesc_[7].size = 0; mdesc_[7].count =0;
			mdesc_[8].name = "Chaos"; mdesc_[8].type = sMemberInfo.MIType.eMessage; mdesc_[8].size = 0; mdesc_[8].count =0;
			mdesc_[9].name = "V3V3"; mdesc_[9].type = sMemberInfo.MIType.eMessage; mdesc_[9].size = 0; mdesc_[9].count =0;
			mdesc_[10].name = "V1V1"; mdesc_[10].type = sMemberInfo.MIType.eMessage; mdesc_[10].size = 0; mdesc_[10].count =0;
			mdesc_[11].name = "V15V15"; mdesc_[11].type = sMemberInfo.MIType.eMessage; mdesc_[11].size = 0; mdesc_[11].count =0;
			return mdesc_;
		}
		/// <summary>
		/// Cases 0 to 11 must stay aligned with the GetDesc indexes. Inserting a field in one
		/// method but not the other would report every later value under the wrong name.
		/// </summary>
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
					return m_WorldBoss ;
				case 1:
					return m_PetTrain ;
				case 2:
					return m_MoneyDungeon ;
				case 3:
					return m_EquipTrain ;
				case 4:
					return m_FMTower ;
				case 5:
					return m_Team ;
				case 6:
					return m_PVP ;
				case 7:
					return m_SkyRank ;
				case 8:
					return m_Chaos ;
				case 9:
					return m_V3V3 ;
				case 10:
					return m_V1V1 ;
				case 11:
					return m_V15V15 ;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// A notification that carries an entire mail list as one nested HeaderProto.MAIL_LIST,
	/// described as a single eMessage member.
	/// </summary>
	public class SC_MAIL_LIST_NTF : CMessage
	{
		/// <summary>
		/// The list is allocated up front so that index 0 of GetMemberValue returns an object
		/// rather than null.
		/// </summary>
		public HeaderProto.MAIL_LIST m_List = new HeaderProto.MAIL_LIST();
		public SC_MAIL_LIST_NTF()
		{
			id = static_id;
		}
		public static ushort static_id = 3200;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[1];
			mdesc_[0].name = "List"; mdesc_[0].type = sMemberInfo.MIType.eMessage; mdesc_[0].size = 0; mdesc_[0].count =0;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
				return m_List;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// A request carrying one nested HeaderProto.SEND_MAIL built at construction. Callers fill that
	/// object's members instead of replacing the field.
	/// </summary>
	public class CS_SEND_MAIL_REQ : CMessage
	{
		public HeaderProto.SEND_MAIL m_MailInfo = new HeaderProto.SEND_MAIL();
		public CS_SEND_MAIL_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 3201;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[1];
			mdesc_[0].name = "MailInfo"; mdesc_[0].type = sMemberInfo.MIType.eMessage; mdesc_[0].size = 0; mdesc_[0].count =0;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
				return m_MailInfo;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// A reply whose only payload is a one-byte result code, described as eByte with size 1.
	/// </summary>
	public class SC_SEND_MAIL_ACK : CMessage
	{
		public byte m_Result;
		public SC_SEND_MAIL_ACK()
		{
			id = static_id;
		}
		public static ushort static_id = 3202;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[1];
			mdesc_[0].name = "Result"; mdesc_[0].type = sMemberInfo.MIType.eByte; mdesc_[0].size = 1; mdesc_[0].count =0;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
				return m_Result;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// A request identified only by a 64-bit mail ID. It has the same layout as the money and read
	/// requests that follow and differs from them only in static_id (3203, 3204, 3205).
	/// </summary>
	public class CS_GET_ITEM_FROM_MAIL_REQ : CMessage
	{
		public UInt64 m_MailID;
		public CS_GET_ITEM_FROM_MAIL_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 3203;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[1];
			// UInt64 fields are described as eUInt64 with size 8, matching the width of the C#
			// field.
			mdesc_[0].name = "MailID"; mdesc_[0].type = sMemberInfo.MIType.eUInt64; mdesc_[0].size = 8; mdesc_[0].count =0;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
				return m_MailID;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// Same single-field layout as CS_GET_ITEM_FROM_MAIL_REQ, but under id 3204, so the receiver
	/// tells the two apart by id alone.
	/// </summary>
	public class CS_GET_MONEY_FROM_MAIL_REQ : CMessage
	{
		public UInt64 m_MailID;
		public CS_GET_MONEY_FROM_MAIL_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 3204;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[1];
			mdesc_[0].name = "MailID"; mdesc_[0].type = sMemberInfo.MIType.eUInt64; mdesc_[0].size = 8; mdesc_[0].count =0;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
				return m_MailID;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// A request naming one mail by its 64-bit ID, under id 3205.
	/// </summary>
	public class CS_READ_MAIL_REQ : CMessage
	{
		public UInt64 m_MailID;
		public CS_READ_MAIL_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 3205;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[1];
			mdesc_[0].name = "MailID"; mdesc_[0].type = sMemberInfo.MIType.eUInt64; mdesc_[0].size = 8; mdesc_[0].count =0;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
				return m_MailID;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// A reply echoing the mail ID together with a 4-byte unsigned read time. Entry 0 is 8 bytes
	/// and entry 1 is 4 bytes, so the scalar payload totals 12 bytes.
	/// </summary>
	public class SC_READ_MAIL_ACK : CMessage
	{
		public UInt64 m_MailID;
		public uint m_ReadTime;
		public SC_READ_MAIL_ACK()
		{
			id = static_id;
		}
		public static ushort static_id = 3206;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[2];
			mdesc_[0].name = "MailID"; mdesc_[0].type = sMemberInfo.MIType.eUInt64; mdesc_[0].size = 8; mdesc_[0].count =0;
			mdesc_[1].name = "ReadTime"; mdesc_[1].type = sMemberInfo.MIType.eUInt; mdesc_[1].size = 4; mdesc_[1].count =0;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
					return m_MailID ;
				case 1:
					return m_ReadTime ;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// A request carrying a nested HeaderProto.MAIL_ID_LIST, so several mails can be named in one
	/// message.
	/// </summary>
	public class CS_DELETE_MAIL_REQ : CMessage
	{
		public HeaderProto.MAIL_ID_LIST m_Mails = new HeaderProto.MAIL_ID_LIST();
		public CS_DELETE_MAIL_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 3207;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[1];
			mdesc_[0].name = "Mails"; mdesc_[0].type = sMemberInfo.MIType.eMessage; mdesc_[0].size = 0; mdesc_[0].count =0;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
				return m_Mails;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// Its layout is identical to CS_DELETE_MAIL_REQ, a single MAIL_ID_LIST under the name Mails,
	/// but it uses id 3208.
	/// </summary>
	public class SC_DELETE_MAIL_ACK : CMessage
	{
		public HeaderProto.MAIL_ID_LIST m_Mails = new HeaderProto.MAIL_ID_LIST();
		public SC_DELETE_MAIL_ACK()
		{
			id = static_id;
		}
		public static ushort static_id = 3208;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[1];
			mdesc_[0].name = "Mails"; mdesc_[0].type = sMemberInfo.MIType.eMessage; mdesc_[0].size = 0; mdesc_[0].count =0;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
				return m_Mails;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// Same layout as SC_MAIL_LIST_NTF, a single nested MAIL_LIST named List, but under id 3209, so
	/// the receiver tells the two apart by id alone.
	/// </summary>
	public class SC_UPDATE_MAIL_NTF : CMessage
	{
		public HeaderProto.MAIL_LIST m_List = new HeaderProto.MAIL_LIST();
		public SC_UPDATE_MAIL_NTF()
		{
			id = static_id;
		}
		public static ushort static_id = 3209;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[1];
			mdesc_[0].name = "List"; mdesc_[0].type = sMemberInfo.MIType.eMessage; mdesc_[0].size = 0; mdesc_[0].count =0;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
				return m_List;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// A notification with one 4-byte unsigned count, under id 3300.
	/// </summary>
	public class SC_SHOP_ACTION_POINT_BOUGHT_NTF : CMessage
	{
		public uint m_BoughtCount;
		public SC_SHOP_ACTION_POINT_BOUGHT_NTF()
		{
			id = static_id;
		}
		public static ushort static_id = 3300;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[1];
			mdesc_[0].name = "BoughtCount"; mdesc_[0].type = sMemberInfo.MIType.eUInt; mdesc_[0].size = 4; mdesc_[0].count =0;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
				return m_BoughtCount;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// A request with no payload, under id 3301. Like the other field-less requests, it overrides
	/// neither descriptor method.
	/// </summary>
	public class CS_SHOP_BUY_ACTION_POINT_REQ : CMessage
	{
		public CS_SHOP_BUY_ACTION_POINT_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 3301;
	}
	public class SC_SHOP_BUY_ACTION_POINT_ACK : CMessage
	{
		/// <summary>
		/// This result code is a 4-byte uint described as eUInt. The other Result fields in this
		/// document are single bytes, so the two kinds are not interchangeable.
		/// </summary>
		public uint m_Result;
		public SC_SHOP_BUY_ACTION_POINT_ACK()
		{
			id = static_id;
		}
		public static ushort static_id = 3302;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[1];
			mdesc_[0].name = "Result"; mdesc_[0].type = sMemberInfo.MIType.eUInt; mdesc_[0].size = 4; mdesc_[0].count =0;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
				return m_Result;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// A request with no payload, under id 3303.
	/// </summary>
	public class CS_SHOP_EP_REMAINTIME_REQ : CMessage
	{
		public CS_SHOP_EP_REMAINTIME_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 3303;
	}
	public class SC_SHOP_EP_REMAINTIME_ACK : CMessage
	{
		/// <summary>
		/// The remaining time is a 64-bit unsigned value, eUInt64 with size 8.
		/// </summary>
		public UInt64 m_RemainTime;
		public SC_SHOP_EP_REMAINTIME_ACK()
		{
			id = static_id;
		}
		public static ushort static_id = 3304;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[1];
			mdesc_[0].name = "RemainTime"; mdesc_[0].type = sMemberInfo.MIType.eUInt64; mdesc_[0].size = 8; mdesc_[0].count =0;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
				return m_RemainTime;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// Descriptor order follows field declaration order: the 8-byte time comes first and then the
	/// 1-byte count.
	/// </summary>
	public class SC_SHOP_BUY_PET_INFO_CHEAP_NTF : CMessage
	{
		public UInt64 m_RemainTimeCheap;
		public byte m_CheapFreeRemainCount;
		public SC_SHOP_BUY_PET_INFO_CHEAP_NTF()
		{
			id = static_id;
		}
		public static ushort static_id = 3310;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[2];
			mdesc_[0].name = "RemainTimeCheap"; mdesc_[0].type = sMemberInfo.MIType.eUInt64; mdesc_[0].size = 8; mdesc_[0].count =0;
			mdesc_[1].name = "CheapFreeRemainCount"; mdesc_[1].type = sMemberInfo.MIType.eByte; mdesc_[1].size = 1; mdesc_[1].count =0;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
					return m_RemainTimeCheap ;
				case 1:
					return m_CheapFreeRemainCount ;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// The order here is the reverse of the cheap notification: the byte count is entry 0 and the
	/// 8-byte time is entry 1. Code that reads by index must not assume the two notifications share
	/// a layout.
	/// </summary>
	public class SC_SHOP_BUY_PET_INFO_EXPENSIVE_NTF : CMessage
	{
		public byte m_RemainCount;
		public UInt64 m_RemainTimeExpensive;
		public SC_SHOP_BUY_PET_INFO_EXPENSIVE_NTF()
		{
			id = static_id;
		}
		public static ushort static_id = 3311;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[2];
			mdesc_[0].name = "RemainCount"; mdesc_[0].type = sMemberInfo.MIType.eByte; mdesc_[0].size = 1; mdesc_[0].count =0;
			mdesc_[1].name = "RemainTimeExpensive"; mdesc_[1].type = sMemberInfo.MIType.eUInt64; mdesc_[1].size = 8; mdesc_[1].count =0;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
					return m_RemainCount ;
				case 1:
					return m_RemainTimeExpensive ;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// A request whose only payload is a one-byte BuyType selector.
	/// </summary>
	public class CS_SHOP_BUY_PET_REQ : CMessage
	{
		public byte m_BuyType;
		public CS_SHOP_BUY_PET_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 3312;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[1];
			mdesc_[0].name = "BuyType"; mdesc_[0].type = sMemberInfo.MIType.eByte; mdesc_[0].size = 1; mdesc_[0].count =0;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
				return m_BuyType;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// A nested record of an item template ID and a quantity, both 4-byte unsigned ints. It is used
	/// as the element type of SShopBuyPetInfos.
	/// </summary>
	public class SShopBuyPetInfo : CMessage
	{
		public uint m_ItemTemplateID;
		public uint m_Num;
		public SShopBuyPetInfo()
		{
		}
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[2];
			mdesc_[0].name = "ItemTemplateID"; mdesc_[0].type = sMemberInfo.MIType.eUInt; mdesc_[0].size = 4; mdesc_[0].count =0;
			mdesc_[1].name = "Num"; mdesc_[1].type = sMemberInfo.MIType.eUInt; mdesc_[1].size = 4; mdesc_[1].count =0;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
					return m_ItemTemplateID ;
				case 1:
					return m_Num ;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// Holds a one-byte Count next to a fixed 100-slot array of SShopBuyPetInfo.
	/// </summary>
	public class SShopBuyPetInfos : CMessage
	{
		public byte m_Count;
		public CliProto.SShopBuyPetInfo[] m_BuyPetInfo;
		public SShopBuyPetInfos()
		{
			// Only the array is allocated here. Because SShopBuyPetInfo is a class, all 100 slots
			// start null and each used entry needs its own instance.
			m_BuyPetInfo = new CliProto.SShopBuyPetInfo[100];
		}
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[2];
			mdesc_[0].name = "Count"; mdesc_[0].type = sMemberInfo.MIType.eByte; mdesc_[0].size = 1; mdesc_[0].count =0;
			// The count of 100 in this entry matches the array length allocated in the
			// constructor. Changing one without the other would make the descriptor disagree with
			// the array that GetMemberValue returns.
			mdesc_[1].name = "BuyPetInfo"; mdesc_[1].type = sMemberInfo.MIType.eMessage; mdesc_[1].size = 0; mdesc_[1].count =100;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
					return m_Count ;
				case 1:
					// Returns the whole array as a single object for index 1, not one element of
					// it.
					return m_BuyPetInfo ;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// Nests two fixed arrays. Up to 100 SShopBuyPetInfos, each with its own 100-slot array, give
	/// room for 100 × 100 = 10,000 item entries in one reply.
	/// </summary>
	public class SC_SHOP_BUY_PET_ACK : CMessage
	{
		public byte m_Type;
		public byte m_Result;
		public byte m_Count;
		public CliProto.SShopBuyPetInfos[] m_BuyPetInfos;
		public SC_SHOP_BUY_PET_ACK()
		{
			id = static_id;
			// Allocates the outer 100-slot array, whose elements start null. Each SShopBuyPetInfos
			// placed in it allocates its own inner array when constructed.
			m_BuyPetInfos = new CliProto.SShopBuyPetInfos[100];
		}
		public static ushort static_id = 3313;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[4];
			mdesc_[0].name = "Type"; mdesc_[0].type = sMemberInfo.MIType.eByte; mdesc_[0].size = 1; mdesc_[0].count =0;
			mdesc_[1].name = "Result"; mdesc_[1].type = sMemberInfo.MIType.eByte; mdesc_[1].size = 1; mdesc_[1].count =0;
			mdesc_[2].name = "Count"; mdesc_[2].type = sMemberInfo.MIType.eByte; mdesc_[2].size = 1; mdesc_[2].count =0;
			// Count 100 here must track the outer array length set in the constructor. The inner
			// length comes from the descriptor of SShopBuyPetInfos.
			mdesc_[3].name = "BuyPetInfos"; mdesc_[3].type = sMemberInfo.MIType.eMessage; mdesc_[3].size = 0; mdesc_[3].count =100;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
					return m_Type ;
				case 1:
					return m_Result ;
				case 2:
					return m_Count ;
				case 3:
					return m_BuyPetInfos ;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// A request with no payload, under id 3324. The class with the next id, 3325, carries the
	/// counters.
	/// </summary>
	public class CS_SHOP_BUY_PET_PAY_INFO_REQ : CMessage
	{
		public CS_SHOP_BUY_PET_PAY_INFO_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 3324;
	}
	/// <summary>
	/// Five 4-byte unsigned counters, entries 0 to 4 in declaration order, for 5 × 4 = 20 bytes of
	/// scalar payload.
	/// </summary>
	public class CS_SHOP_BUY_PET_PAY_INFO_ACK : CMessage
	{
		public uint m_CheapBoughtCount;
		public uint m_Cheap10BoughtCount;
		public uint m_ExpensiveBoughtCount;
		public uint m_Expensive10BoughtCount;
		public uint m_HolyBoughtCount;
		public CS_SHOP_BUY_PET_PAY_INFO_ACK()
		{
			id = static_id;
		}
		public static ushort static_id = 3325;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[5];
			mdesc_[0].name = "CheapBoughtCount"; mdesc_[0].type = sMemberInfo.MIType.eUInt; mdesc_[0].size = 4; mdesc_[0].count =0;
			mdesc_[1].name = "Cheap10BoughtCount"; mdesc_[1].type = sMemberInfo.MIType.eUInt; mdesc_[1].size = 4; mdesc_[1].count =0;
			mdesc_[2].name = "ExpensiveBoughtCount"; mdesc_[2].type = sMemberInfo.MIType.eUInt; mdesc_[2].size = 4; mdesc_[2].count =0;
			mdesc_[3].name = "Expensive10BoughtCount"; mdesc_[3].type = sMemberInfo.MIType.eUInt; mdesc_[3].size = 4; mdesc_[3].count =0;
			mdesc_[4].name = "HolyBoughtCount"; mdesc_[4].type = sMemberInfo.MIType.eUInt; mdesc_[4].size = 4; mdesc_[4].count =0;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
					return m_CheapBoughtCount ;
				case 1:
					return m_Cheap10BoughtCount ;
				case 2:
					return m_ExpensiveBoughtCount ;
				case 3:
					return m_Expensive10BoughtCount ;
				case 4:
					return m_HolyBoughtCount ;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// Ids do not follow file order: this request is 3320, while the pay-info pair above uses 3324
	/// and 3325.
	/// </summary>
	public class CS_SHOP_GET_GOODSLIST_REQ : CMessage
	{
		public CS_SHOP_GET_GOODSLIST_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 3320;
	}
	/// <summary>
	/// A nested record of a goods ID and a quantity, both 4-byte unsigned ints. Two messages below
	/// use it as their element type.
	/// </summary>
	public class SGoodsInfo : CMessage
	{
		public uint m_GoodsId;
		public uint m_Num;
		public SGoodsInfo()
		{
		}
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[2];
			mdesc_[0].name = "GoodsId"; mdesc_[0].type = sMemberInfo.MIType.eUInt; mdesc_[0].size = 4; mdesc_[0].count =0;
			mdesc_[1].name = "Num"; mdesc_[1].type = sMemberInfo.MIType.eUInt; mdesc_[1].size = 4; mdesc_[1].count =0;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
					return m_GoodsId ;
				case 1:
					return m_Num ;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// A byte Count alongside a 100-slot SGoodsInfo array described with count 100.
	/// </summary>
	public class SC_SHOP_GET_GOODSLIST_ACK : CMessage
	{
		public byte m_Count;
		public CliProto.SGoodsInfo[] m_GOODSINFOS;
		public SC_SHOP_GET_GOODSLIST_ACK()
		{
			id = static_id;
			// Allocates only the array. Its 100 SGoodsInfo slots start null until filled with
			// instances.
			m_GOODSINFOS = new CliProto.SGoodsInfo[100];
		}
		public static ushort static_id = 3321;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[2];
			mdesc_[0].name = "Count"; mdesc_[0].type = sMemberInfo.MIType.eByte; mdesc_[0].size = 1; mdesc_[0].count =0;
			mdesc_[1].name = "GOODSINFOS"; mdesc_[1].type = sMemberInfo.MIType.eMessage; mdesc_[1].size = 0; mdesc_[1].count =100;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
					return m_Count ;
				case 1:
					return m_GOODSINFOS ;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// The goods ID is unsigned, but the count is a signed 4-byte int described as eInt, so
	/// negative values are representable in this field.
	/// </summary>
	public class CS_SHOP_BUY_GOODS_REQ : CMessage
	{
		public uint m_GoodsId;
		public int m_GoodsCount;
		public CS_SHOP_BUY_GOODS_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 3322;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[2];
			mdesc_[0].name = "GoodsId"; mdesc_[0].type = sMemberInfo.MIType.eUInt; mdesc_[0].size = 4; mdesc_[0].count =0;
			mdesc_[1].name = "GoodsCount"; mdesc_[1].type = sMemberInfo.MIType.eInt; mdesc_[1].size = 4; mdesc_[1].count =0;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
					return m_GoodsId ;
				case 1:
					return m_GoodsCount ;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// Combines a byte result, a signed item count and a 100-slot SGoodsInfo array. Despite its
	/// name, the array field holds SGoodsInfo records, not bare IDs.
	/// </summary>
	public class SC_SHOP_BUY_GOODS_ACK : CMessage
	{
		public byte m_Result;
		public int m_ItemCount;
		public CliProto.SGoodsInfo[] m_TemplateID;
		public SC_SHOP_BUY_GOODS_ACK()
		{
			id = static_id;
			// Allocates the 100-slot array, whose elements start null. This length must agree with
			// count 100 in GetDesc entry 2.
			m_TemplateID = new CliProto.SGoodsInfo[100];
		}
		public static ushort static_id = 3323;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[3];
			mdesc_[0].name = "Result"; mdesc_[0].type = sMemberInfo.MIType.eByte; mdesc_[0].size = 1; mdesc_[0].count =0;
			mdesc_[1].name = "ItemCount"; mdesc_[1].type = sMemberInfo.MIType.eInt; mdesc_[1].size = 4; mdesc_[1].count =0;
			mdesc_[2].name = "TemplateID"; mdesc_[2].type = sMemberInfo.MIType.eMessage; mdesc_[2].size = 0; mdesc_[2].count =100;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
					return m_Result ;
				case 1:
					return m_ItemCount ;
				case 2:
					return m_TemplateID ;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// A request with no payload, under id 3350. The reply is the next id, 3351.
	/// </summary>
	public class CS_SHOP_SECRET_GOODS_REQ : CMessage
	{
		public CS_SHOP_SECRET_GOODS_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 3350;
	}
	/// <summary>
	/// A nested record of a signed 4-byte UID and a one-byte Bought value, used as the element of
	/// the secret goods list.
	/// </summary>
	public class SSecretItemInfo : CMessage
	{
		public int m_UID;
		public byte m_Bought;
		public SSecretItemInfo()
		{
		}
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[2];
			mdesc_[0].name = "UID"; mdesc_[0].type = sMemberInfo.MIType.eInt; mdesc_[0].size = 4; mdesc_[0].count =0;
			mdesc_[1].name = "Bought"; mdesc_[1].type = sMemberInfo.MIType.eByte; mdesc_[1].size = 1; mdesc_[1].count =0;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
					return m_UID ;
				case 1:
					return m_Bought ;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// Unlike the 100-slot lists elsewhere, this reply reserves only 6 item slots, next to a signed
	/// ItemCount, a free-refresh counter and a 64-bit millisecond countdown.
	/// </summary>
	public class SC_SHOP_SECRET_GOODS_ACK : CMessage
	{
		public UInt64 m_RefreshRemainTimeMS;
		public int m_FreeRefreshRemainCount;
		public int m_ItemCount;
		public CliProto.SSecretItemInfo[] m_SecretItems;
		public SC_SHOP_SECRET_GOODS_ACK()
		{
			id = static_id;
			// Allocates 6 null slots. The length must stay equal to count 6 in GetDesc entry 3.
			m_SecretItems = new CliProto.SSecretItemInfo[6];
		}
		public static ushort static_id = 3351;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[4];
			mdesc_[0].name = "RefreshRemainTimeMS"; mdesc_[0].type = sMemberInfo.MIType.eUInt64; mdesc_[0].size = 8; mdesc_[0].count =0;
			mdesc_[1].name = "FreeRefreshRemainCount"; mdesc_[1].type = sMemberInfo.MIType.eInt; mdesc_[1].size = 4; mdesc_[1].count =0;
			mdesc_[2].name = "ItemCount"; mdesc_[2].type = sMemberInfo.MIType.eInt; mdesc_[2].size = 4; mdesc_[2].count =0;
			// A count of 6 here, versus 100 for the other arrays, shows that each array's capacity
			// is set per field in the descriptor.
			mdesc_[3].name = "SecretItems"; mdesc_[3].type = sMemberInfo.MIType.eMessage; mdesc_[3].size = 0; mdesc_[3].count =6;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
					return m_RefreshRemainTimeMS ;
				case 1:
					return m_FreeRefreshRemainCount ;
				case 2:
					return m_ItemCount ;
				case 3:
					return m_SecretItems ;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// Names one secret item by the same signed 4-byte UID that SSecretItemInfo carries.
	/// </summary>
	public class CS_SHOP_SECRET_BUY_REQ : CMessage
	{
		public int m_UID;
		public CS_SHOP_SECRET_BUY_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 3360;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[1];
			mdesc_[0].name = "UID"; mdesc_[0].type = sMemberInfo.MIType.eInt; mdesc_[0].size = 4; mdesc_[0].count =0;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
				return m_UID;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// A reply echoing the UID after a one-byte result, in that order: entry 0 is Result and entry
	/// 1 is UID.
	/// </summary>
	public class SC_SHOP_SECRET_BUY_ACK : CMessage
	{
		public byte m_Result;
		public int m_UID;
		public SC_SHOP_SECRET_BUY_ACK()
		{
			id = static_id;
		}
		public static ushort static_id = 3361;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[2];
			mdesc_[0].name = "Result"; mdesc_[0].type = sMemberInfo.MIType.eByte; mdesc_[0].size = 1; mdesc_[0].count =0;
			mdesc_[1].name = "UID"; mdesc_[1].type = sMemberInfo.MIType.eInt; mdesc_[1].size = 4; mdesc_[1].count =0;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
					return m_Result ;
				case 1:
					return m_UID ;
				default:
				return (int)0;
			}
		}
	}
	/// <summary>
	/// A request with no payload, under id 3370. Its descriptor and value methods are inherited
	/// from CMessage.
	/// </summary>
	public class CS_SHOP_SECRET_REFRESH_REQ : CMessage
	{
		public CS_SHOP_SECRET_REFRESH_REQ()
		{
			id = static_id;
		}
		public static ushort static_id = 3370;
	}
	/// <summary>
	/// A notification with a 64-bit millisecond countdown followed by a one-byte state.
	/// </summary>
	public class SC_SHOP_SECRET_NTF : CMessage
	{
		public UInt64 m_RemainTimeMS;
		public byte m_NotifyState;
		public SC_SHOP_SECRET_NTF()
		{
			id = static_id;
		}
		public static ushort static_id = 3380;
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] mdesc_ = new sMemberInfo[2];
			mdesc_[0].name = "RemainTimeMS"; mdesc_[0].type = sMemberInfo.MIType.eUInt64; mdesc_[0].size = 8; mdesc_[0].count =0;
			mdesc_[1].name = "NotifyState"; mdesc_[1].type = sMemberInfo.MIType.eByte; mdesc_[1].size = 1; mdesc_[1].count =0;
			return mdesc_;
		}
		public override object  GetMemberValue(int idx)
		{
			switch (idx)
			{
				case 0:
					return m_RemainTimeMS ;
				case 1:
					return m_NotifyState ;
				default:
				return (int)0;
			}
		}
	}
	public partial class SC_VIP_INFO_NTF : CMessage
	{
		/// <summary>
		/// The VIP level is a 4-byte unsigned int, and the GM level is a single byte.
		/// </summary>
		public uint m_VIPLevel;
		public byte m_GMLevel;
		public SC_VIP_INFO_NTF()
		{
			id = static_id;
		}
		/// <summary>
		/// Id 3500 is set in the constructor above, in the same way as every other top-level
		/// message here.
		/// </summary>
		public static ushort static_id = 3500;
	}
}
