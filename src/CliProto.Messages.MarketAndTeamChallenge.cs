/*
 * Describes the messages for a market, a black market, activity status, team challenges, a lucky
 * wheel and a 15-versus-15 mode as nested classes of CliProto that derive from CMessage. Each
 * class that declares a static_id copies it into the inherited id in its constructor. Classes with
 * fields override two methods as a pair: GetDesc lists every field's name, type tag, byte size and
 * array count in a fixed order, and GetMemberValue returns the field at the same index, so the two
 * must be changed together. Classes without an id serve here only as array element types inside
 * other messages.
 */
using UnityEngine;

public partial class CliProto
{
 public partial class CS_MARKET_ITEM_DETAIL_REQ : CMessage
  {
    /// <summary>
    /// Describes one field named UID as an unsigned 64-bit scalar: size 8 is its byte width and
    /// count 0 marks a single value rather than an array. Fields are written straight into the
    /// slots of a new array, which only works because sMemberInfo is a struct; if it were a class,
    /// each slot would be null.
    /// </summary>
    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[1];

      ret[0].name = "UID";
      ret[0].type = sMemberInfo.MIType.eUInt64;
      ret[0].size = 8;
      ret[0].count = 0;

      return ret;
    }

    /// <summary>
    /// Returns the boxed field for a descriptor index, with index 0 matching the UID entry above.
    /// Any other index falls through to a boxed int 0, not a ulong, so a caller that asks for an
    /// unknown index gets a value of a different type.
    /// </summary>
    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_UID;
      }
      return 0;
    }
  }

 public class SC_MARKET_ITEM_DETAIL_ACK : CMessage
  {
    /// <summary>
    /// Ids are public static fields, not constants. The constructor copies the current value into
    /// id, so a later change to static_id affects only instances built after it.
    /// </summary>
    public static ushort static_id = 6709;

    public HeaderProto.SMarketItemDetail m_Info;

    public SC_MARKET_ITEM_DETAIL_ACK()
    {
      id = static_id;
      // The nested detail object is created in the constructor, so index 0 already has a value on
      // a freshly built reply.
      m_Info = new HeaderProto.SMarketItemDetail();
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[1];

      ret[0].name = "Info";
      // eMessage marks a nested structure. It is given size 0, unlike the fixed byte widths of the
      // scalar entries, because the nested value's layout is not spelled out in this descriptor.
      ret[0].type = sMemberInfo.MIType.eMessage;
      ret[0].size = 0;
      ret[0].count = 0;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      // Returns the nested object itself, boxed only if it is a value type, so callers see the
      // same instance that the constructor created.
      case 0: return m_Info;
      }
      return 0;
    }
  }

 public class CS_MARKET_GET_OUTDATE_ITEM_REQ : CMessage
  {
    /// <summary>
    /// Ids 6709 to 6721 form the market block. Each request sits one below its reply, as 6710 and
    /// 6711 do here.
    /// </summary>
    public static ushort static_id = 6710;

    public ulong m_UID;

    public CS_MARKET_GET_OUTDATE_ITEM_REQ()
    {
      id = static_id;
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[1];

      ret[0].name = "UID";
      ret[0].type = sMemberInfo.MIType.eUInt64;
      ret[0].size = 8;
      ret[0].count = 0;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      // Mirrors the single UID descriptor. A second field would need a new ret entry, a larger
      // array in GetDesc and a matching case here.
      case 0: return m_UID;
      }
      return 0;
    }
  }

 public class SC_MARKET_GET_OUTDATE_ITEM_ACK : CMessage
  {
    public static ushort static_id = 6711;

    /// <summary>
    /// The outcome travels as a 4-byte signed int, described as eInt with size 4.
    /// </summary>
    public int m_Result;

    public SC_MARKET_GET_OUTDATE_ITEM_ACK()
    {
      id = static_id;
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[1];

      ret[0].name = "Result";
      ret[0].type = sMemberInfo.MIType.eInt;
      ret[0].size = 4;
      ret[0].count = 0;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_Result;
      }
      return 0;
    }
  }

 /// <summary>
 /// This class has no fields and overrides neither GetDesc nor GetMemberValue, so the base CMessage
 /// versions apply and only id 6712 tells it apart.
 /// </summary>
 public class CS_BLACK_MARKET_ITEM_INFO_REQ : CMessage
  {
    public static ushort static_id = 6712;

    public CS_BLACK_MARKET_ITEM_INFO_REQ()
    {
      id = static_id;
    }
  }

 public class SC_BLACK_MARKET_ITEM_INFO_ACK : CMessage
  {
    public static ushort static_id = 6713;

    /// <summary>
    /// The reply wraps a single HeaderProto structure, listed as one eMessage entry.
    /// </summary>
    public HeaderProto.SBlackMarketItems m_Info;

    public SC_BLACK_MARKET_ITEM_INFO_ACK()
    {
      id = static_id;
      m_Info = new HeaderProto.SBlackMarketItems();
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[1];

      ret[0].name = "Info";
      ret[0].type = sMemberInfo.MIType.eMessage;
      ret[0].size = 0;
      ret[0].count = 0;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_Info;
      }
      return 0;
    }
  }

 public class CS_BLACK_MARKET_BIDDING_REQ : CMessage
  {
    public static ushort static_id = 6714;

    public ulong m_UID;
    public int m_Price;
    public int m_PType;
    public int m_Count;

    public CS_BLACK_MARKET_BIDDING_REQ()
    {
      id = static_id;
    }

    public override sMemberInfo[] GetDesc()
    {
      // Four entries in order: UID at 8 bytes, then Price, PType and Count at 4 bytes each, so the
      // sizes add up to 20. Their order must match the case numbers in GetMemberValue.
      sMemberInfo[] ret = new sMemberInfo[4];

      ret[0].name = "UID";
      ret[0].type = sMemberInfo.MIType.eUInt64;
      ret[0].size = 8;
      ret[0].count = 0;
      ret[1].name = "Price";
      ret[1].type = sMemberInfo.MIType.eInt;
      ret[1].size = 4;
      ret[1].count = 0;
      ret[2].name = "PType";
      ret[2].type = sMemberInfo.MIType.eInt;
      ret[2].size = 4;
      ret[2].count = 0;
      ret[3].name = "Count";
      ret[3].type = sMemberInfo.MIType.eInt;
      ret[3].size = 4;
      ret[3].count = 0;

      return ret;
    }

    /// <summary>
    /// Index 2 returns m_PType and index 3 returns m_Count, mirroring ret[2] and ret[3]. Swapping
    /// two cases without swapping the descriptors would pair a name with the wrong value.
    /// </summary>
    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_UID;
      case 1: return m_Price;
      case 2: return m_PType;
      case 3: return m_Count;
      }
      return 0;
    }
  }

 public class SC_BLACK_MARKET_BIDDING_ACK : CMessage
  {
    public static ushort static_id = 6715;

    public int m_Result;
    /// <summary>
    /// The bid reply pairs a result code with a full item detail, reusing the SMarketItemDetail
    /// type from SC_MARKET_ITEM_DETAIL_ACK.
    /// </summary>
    public HeaderProto.SMarketItemDetail m_Info;

    public SC_BLACK_MARKET_BIDDING_ACK()
    {
      id = static_id;
      m_Info = new HeaderProto.SMarketItemDetail();
    }

    public override sMemberInfo[] GetDesc()
    {
      // Two entries: the 4-byte Result first, then the nested Info at index 1, matching cases 0
      // and 1 below.
      sMemberInfo[] ret = new sMemberInfo[2];

      ret[0].name = "Result";
      ret[0].type = sMemberInfo.MIType.eInt;
      ret[0].size = 4;
      ret[0].count = 0;
      ret[1].name = "Info";
      ret[1].type = sMemberInfo.MIType.eMessage;
      ret[1].size = 0;
      ret[1].count = 0;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_Result;
      case 1: return m_Info;
      }
      return 0;
    }
  }

 public class CS_GET_ACTIVITY_STATUS_REQ : CMessage
  {
    public static ushort static_id = 6716;

    /// <summary>
    /// The request carries one int Type, and its reply at 6717 holds a Type field of the same
    /// shape.
    /// </summary>
    public int m_Type;

    public CS_GET_ACTIVITY_STATUS_REQ()
    {
      id = static_id;
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[1];

      ret[0].name = "Type";
      ret[0].type = sMemberInfo.MIType.eInt;
      ret[0].size = 4;
      ret[0].count = 0;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_Type;
      }
      return 0;
    }
  }

 public class SC_GET_ACTIVITY_STATUS_ACK : CMessage
  {
    public static ushort static_id = 6717;

    public int m_Type;
    public int m_Control;

    public SC_GET_ACTIVITY_STATUS_ACK()
    {
      id = static_id;
    }

    public override sMemberInfo[] GetDesc()
    {
      // Type and Control are both 4-byte ints, in that order.
      sMemberInfo[] ret = new sMemberInfo[2];

      ret[0].name = "Type";
      ret[0].type = sMemberInfo.MIType.eInt;
      ret[0].size = 4;
      ret[0].count = 0;
      ret[1].name = "Control";
      ret[1].type = sMemberInfo.MIType.eInt;
      ret[1].size = 4;
      ret[1].count = 0;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_Type;
      case 1: return m_Control;
      }
      return 0;
    }
  }

 public class CS_MARKET_ITEM_COUNT_REQ : CMessage
  {
    public static ushort static_id = 6718;

    /// <summary>
    /// Unlike most requests here, this payload is a nested HeaderProto structure rather than scalar
    /// fields, so it is described as one eMessage entry.
    /// </summary>
    public HeaderProto.SMarketItemCountReq m_Req;

    public CS_MARKET_ITEM_COUNT_REQ()
    {
      id = static_id;
      // Created up front so that index 0 has a value as soon as the request is constructed.
      m_Req = new HeaderProto.SMarketItemCountReq();
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[1];

      ret[0].name = "Req";
      ret[0].type = sMemberInfo.MIType.eMessage;
      ret[0].size = 0;
      ret[0].count = 0;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_Req;
      }
      return 0;
    }
  }

 public class SC_MARKET_ITEM_COUNT_ACK : CMessage
  {
    public static ushort static_id = 6719;

    /// <summary>
    /// The reply likewise wraps one nested structure, under the descriptor name Infos.
    /// </summary>
    public HeaderProto.SMarketItemCountInfos m_Infos;

    public SC_MARKET_ITEM_COUNT_ACK()
    {
      id = static_id;
      m_Infos = new HeaderProto.SMarketItemCountInfos();
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[1];

      ret[0].name = "Infos";
      ret[0].type = sMemberInfo.MIType.eMessage;
      ret[0].size = 0;
      ret[0].count = 0;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_Infos;
      }
      return 0;
    }
  }

 public class CS_MARKET_TIME_REQ : CMessage
  {
    public static ushort static_id = 6720;

    public int m_Type;

    public CS_MARKET_TIME_REQ()
    {
      id = static_id;
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[1];

      ret[0].name = "Type";
      ret[0].type = sMemberInfo.MIType.eInt;
      ret[0].size = 4;
      ret[0].count = 0;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_Type;
      }
      return 0;
    }
  }

 public class SC_MARKET_TIME_ACK : CMessage
  {
    public static ushort static_id = 6721;

    public int m_Type;
    /// <summary>
    /// TM is an unsigned 64-bit value, listed after the 4-byte Type as eUInt64 with size 8.
    /// </summary>
    public ulong m_TM;

    public SC_MARKET_TIME_ACK()
    {
      id = static_id;
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[2];

      ret[0].name = "Type";
      ret[0].type = sMemberInfo.MIType.eInt;
      ret[0].size = 4;
      ret[0].count = 0;
      ret[1].name = "TM";
      ret[1].type = sMemberInfo.MIType.eUInt64;
      ret[1].size = 8;
      ret[1].count = 0;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_Type;
      case 1: return m_TM;
      }
      return 0;
    }
  }

 public class CS_TEAM_CH_RANK_REQ : CMessage
  {
    /// <summary>
    /// Team challenge messages start a separate range at 6800. Requests take even ids and their
    /// replies the following odd id.
    /// </summary>
    public static ushort static_id = 6800;

    public HeaderProto.STeamChRankReq m_Req;

    public CS_TEAM_CH_RANK_REQ()
    {
      id = static_id;
      m_Req = new HeaderProto.STeamChRankReq();
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[1];

      ret[0].name = "Req";
      ret[0].type = sMemberInfo.MIType.eMessage;
      ret[0].size = 0;
      ret[0].count = 0;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_Req;
      }
      return 0;
    }
  }

 public class SC_TEAM_CH_RANK_ACK : CMessage
  {
    public static ushort static_id = 6801;

    public HeaderProto.STeamChRankAck m_Ack;

    public SC_TEAM_CH_RANK_ACK()
    {
      id = static_id;
      m_Ack = new HeaderProto.STeamChRankAck();
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[1];

      ret[0].name = "Ack";
      ret[0].type = sMemberInfo.MIType.eMessage;
      ret[0].size = 0;
      ret[0].count = 0;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_Ack;
      }
      return 0;
    }
  }

 public class CS_TEAM_CH_INFO_REQ : CMessage
  {
    public static ushort static_id = 6802;

    /// <summary>
    /// SID is a plain 4-byte int and the only field of this request.
    /// </summary>
    public int m_SID;

    public CS_TEAM_CH_INFO_REQ()
    {
      id = static_id;
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[1];

      ret[0].name = "SID";
      ret[0].type = sMemberInfo.MIType.eInt;
      ret[0].size = 4;
      ret[0].count = 0;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_SID;
      }
      return 0;
    }
  }

 public class SC_TEAM_CH_INFO_ACK : CMessage
  {
    public static ushort static_id = 6803;

    public HeaderProto.STeamChInfoAck m_Ack;

    public SC_TEAM_CH_INFO_ACK()
    {
      id = static_id;
      m_Ack = new HeaderProto.STeamChInfoAck();
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[1];

      ret[0].name = "Ack";
      ret[0].type = sMemberInfo.MIType.eMessage;
      ret[0].size = 0;
      ret[0].count = 0;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_Ack;
      }
      return 0;
    }
  }

 public class CS_TEAM_CH_BUY_TIME_REQ : CMessage
  {
    public static ushort static_id = 6804;

    /// <summary>
    /// This class has no fields and no descriptor overrides, so only id 6804 identifies it.
    /// </summary>
    public CS_TEAM_CH_BUY_TIME_REQ()
    {
      id = static_id;
    }
  }

 public class SC_TEAM_CH_BUY_TIME_ACK : CMessage
  {
    public static ushort static_id = 6805;

    /// <summary>
    /// The buy-time reply carries a 64-bit RoleDBID and then two 4-byte ints, Result and Count,
    /// giving three descriptor entries that match cases 0 to 2.
    /// </summary>
    public ulong m_RoleDBID;
    public int m_Result;
    public int m_Count;

    public SC_TEAM_CH_BUY_TIME_ACK()
    {
      id = static_id;
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[3];

      ret[0].name = "RoleDBID";
      ret[0].type = sMemberInfo.MIType.eUInt64;
      ret[0].size = 8;
      ret[0].count = 0;
      ret[1].name = "Result";
      ret[1].type = sMemberInfo.MIType.eInt;
      ret[1].size = 4;
      ret[1].count = 0;
      ret[2].name = "Count";
      ret[2].type = sMemberInfo.MIType.eInt;
      ret[2].size = 4;
      ret[2].count = 0;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_RoleDBID;
      case 1: return m_Result;
      case 2: return m_Count;
      }
      return 0;
    }
  }

 public class CS_TEAM_CH_BUY_BUFF_REQ : CMessage
  {
    public static ushort static_id = 6806;

    /// <summary>
    /// BuffID is a 4-byte int, and the reply at 6807 has a BuffID of the same shape after its
    /// RoleDBID and Result.
    /// </summary>
    public int m_BuffID;

    public CS_TEAM_CH_BUY_BUFF_REQ()
    {
      id = static_id;
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[1];

      ret[0].name = "BuffID";
      ret[0].type = sMemberInfo.MIType.eInt;
      ret[0].size = 4;
      ret[0].count = 0;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_BuffID;
      }
      return 0;
    }
  }

 public class SC_TEAM_CH_BUY_BUFF_ACK : CMessage
  {
    public static ushort static_id = 6807;

    public ulong m_RoleDBID;
    public int m_Result;
    public int m_BuffID;

    public SC_TEAM_CH_BUY_BUFF_ACK()
    {
      id = static_id;
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[3];

      ret[0].name = "RoleDBID";
      ret[0].type = sMemberInfo.MIType.eUInt64;
      ret[0].size = 8;
      ret[0].count = 0;
      ret[1].name = "Result";
      ret[1].type = sMemberInfo.MIType.eInt;
      ret[1].size = 4;
      ret[1].count = 0;
      ret[2].name = "BuffID";
      ret[2].type = sMemberInfo.MIType.eInt;
      ret[2].size = 4;
      ret[2].count = 0;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_RoleDBID;
      case 1: return m_Result;
      case 2: return m_BuffID;
      }
      return 0;
    }
  }

 /// <summary>
 /// This element type has no static_id, and its empty constructor leaves id untouched. Here it
 /// appears only as the element type of SC_TEAM_CH_BUY_TIME_NTF.m_Info, and its two entries have
 /// the same shape as RoleDBID and Count in SC_TEAM_CH_BUY_TIME_ACK.
 /// </summary>
 public class STeamChBuyTimeInfo : CMessage
  {

    public ulong m_RoleDBID;
    public int m_Count;

    public STeamChBuyTimeInfo()
    {
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[2];

      ret[0].name = "RoleDBID";
      ret[0].type = sMemberInfo.MIType.eUInt64;
      ret[0].size = 8;
      ret[0].count = 0;
      ret[1].name = "Count";
      ret[1].type = sMemberInfo.MIType.eInt;
      ret[1].size = 4;
      ret[1].count = 0;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_RoleDBID;
      case 1: return m_Count;
      }
      return 0;
    }
  }

 public class SC_TEAM_CH_BUY_TIME_NTF : CMessage
  {
    public static ushort static_id = 6808;

    /// <summary>
    /// Count is its own 4-byte field, listed ahead of the array. It is not derived from m_Info, so
    /// whatever fills the message sets both.
    /// </summary>
    public int m_Count;
    public STeamChBuyTimeInfo[] m_Info;

    public SC_TEAM_CH_BUY_TIME_NTF()
    {
      id = static_id;
      // Allocates 50 slots, matching the count of 50 in the Info descriptor. STeamChBuyTimeInfo is
      // a class, so every slot is null until it is filled.
      m_Info = new STeamChBuyTimeInfo[50];
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[2];

      ret[0].name = "Count";
      ret[0].type = sMemberInfo.MIType.eInt;
      ret[0].size = 4;
      ret[0].count = 0;
      ret[1].name = "Info";
      ret[1].type = sMemberInfo.MIType.eMessage;
      ret[1].size = 0;
      // A nonzero count on an eMessage entry marks a fixed-length array of nested elements. It
      // must stay equal to the length allocated in the constructor.
      ret[1].count = 50;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_Count;
      case 1: return m_Info;
      }
      return 0;
    }
  }

 public class SC_TEAM_CH_BUY_BUFF_NTF : CMessage
  {
    public static ushort static_id = 6809;

    public int m_Count;
    public HeaderProto.STeamChBuyBuffInfo[] m_Info;

    public SC_TEAM_CH_BUY_BUFF_NTF()
    {
      id = static_id;
      // The same 50-slot layout as the buy-time notification, but with a HeaderProto element type.
      m_Info = new HeaderProto.STeamChBuyBuffInfo[50];
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[2];

      ret[0].name = "Count";
      ret[0].type = sMemberInfo.MIType.eInt;
      ret[0].size = 4;
      ret[0].count = 0;
      ret[1].name = "Info";
      ret[1].type = sMemberInfo.MIType.eMessage;
      ret[1].size = 0;
      ret[1].count = 50;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_Count;
      case 1: return m_Info;
      }
      return 0;
    }
  }

 public class SC_TEAM_CH_BOSS_KILL_NTF : CMessage
  {
    public static ushort static_id = 6810;

    public int m_Count;
    public HeaderProto.STeamChBossKillInfo[] m_Info;

    public SC_TEAM_CH_BOSS_KILL_NTF()
    {
      id = static_id;
      // The boss-kill notification repeats the Count-then-50-slot pattern, and its descriptor
      // count of 50 again matches this allocation.
      m_Info = new HeaderProto.STeamChBossKillInfo[50];
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[2];

      ret[0].name = "Count";
      ret[0].type = sMemberInfo.MIType.eInt;
      ret[0].size = 4;
      ret[0].count = 0;
      ret[1].name = "Info";
      ret[1].type = sMemberInfo.MIType.eMessage;
      ret[1].size = 0;
      ret[1].count = 50;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_Count;
      case 1: return m_Info;
      }
      return 0;
    }
  }

 /// <summary>
 /// This lucky-wheel element holds two unsigned 32-bit values, each described as eUInt with size 4.
 /// Like the other element types, it has no id.
 /// </summary>
 public class SLuckyWheelInfo : CMessage
  {

    public uint m_ItemID;
    public uint m_ItemNum;

    public SLuckyWheelInfo()
    {
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[2];

      ret[0].name = "ItemID";
      ret[0].type = sMemberInfo.MIType.eUInt;
      ret[0].size = 4;
      ret[0].count = 0;
      ret[1].name = "ItemNum";
      ret[1].type = sMemberInfo.MIType.eUInt;
      ret[1].size = 4;
      ret[1].count = 0;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_ItemID;
      case 1: return m_ItemNum;
      }
      return 0;
    }
  }

 public class SLuckyWheelRollInfo : CMessage
  {

    public byte[] m_RoleName;
    public uint m_ItemID;

    public SLuckyWheelRollInfo()
    {
      // The buffer length comes from the LG_SIG_LEN constant, and the descriptor uses the same
      // constant as its count, so the allocated bytes and the described array stay the same size.
      m_RoleName = new byte[LG_SIG_LEN];
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[2];

      ret[0].name = "RoleName";
      // A byte array is described by its element type and size, eByte and 1, with the element
      // count in count. Scalars use count 0 instead.
      ret[0].type = sMemberInfo.MIType.eByte;
      ret[0].size = 1;
      ret[0].count = LG_SIG_LEN;
      ret[1].name = "ItemID";
      ret[1].type = sMemberInfo.MIType.eUInt;
      ret[1].size = 4;
      ret[1].count = 0;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_RoleName;
      case 1: return m_ItemID;
      }
      return 0;
    }
  }

 public class CS_LUCKY_WHEEL_REQ : CMessage
  {
    /// <summary>
    /// Lucky wheel ids run from 6900 to 6906. This request and its reply SC_LUCKY_WHEEL_ACK both
    /// carry no fields.
    /// </summary>
    public static ushort static_id = 6900;

    public CS_LUCKY_WHEEL_REQ()
    {
      id = static_id;
    }
  }

 public class SC_LUCKY_WHEEL_ACK : CMessage
  {
    public static ushort static_id = 6901;

    public SC_LUCKY_WHEEL_ACK()
    {
      id = static_id;
    }
  }

 public class CS_LUCKY_WHEEL_REFRESH_REQ : CMessage
  {
    public static ushort static_id = 6902;

    public CS_LUCKY_WHEEL_REFRESH_REQ()
    {
      id = static_id;
    }
  }

 public class SC_LUCKY_WHEEL_REFRESH_ACK : CMessage
  {
    public static ushort static_id = 6903;

    /// <summary>
    /// Result here is a single byte, described as eByte with size 1, unlike the 4-byte int results
    /// in the market and team challenge replies.
    /// </summary>
    public byte m_Result;

    public SC_LUCKY_WHEEL_REFRESH_ACK()
    {
      id = static_id;
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[1];

      ret[0].name = "Result";
      ret[0].type = sMemberInfo.MIType.eByte;
      ret[0].size = 1;
      ret[0].count = 0;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_Result;
      }
      return 0;
    }
  }

 public class SC_LUCKY_WHEEL_NTF : CMessage
  {
    public static ushort static_id = 6904;

    /// <summary>
    /// Each array follows its own count field, so the descriptor order is count, array, count,
    /// array, then the two 2-byte costs.
    /// </summary>
    public int m_GridInfoCount;
    public SLuckyWheelInfo[] m_ItemInfo;
    public int m_RollInfoCount;
    public SLuckyWheelRollInfo[] m_rollInfo;
    public ushort m_RefreshCost;
    public ushort m_RollCost;

    public SC_LUCKY_WHEEL_NTF()
    {
      id = static_id;
      // Allocates 12 item slots and 5 roll slots, matching counts 12 and 5 in GetDesc. Both
      // element types are classes, so the slots start as null.
      m_ItemInfo = new SLuckyWheelInfo[12];
      m_rollInfo = new SLuckyWheelRollInfo[5];
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[6];

      ret[0].name = "GridInfoCount";
      ret[0].type = sMemberInfo.MIType.eInt;
      ret[0].size = 4;
      ret[0].count = 0;
      ret[1].name = "ItemInfo";
      ret[1].type = sMemberInfo.MIType.eMessage;
      ret[1].size = 0;
      ret[1].count = 12;
      ret[2].name = "RollInfoCount";
      ret[2].type = sMemberInfo.MIType.eInt;
      ret[2].size = 4;
      ret[2].count = 0;
      // The descriptor name rollInfo is lower case to match the field m_rollInfo. Descriptor names
      // follow the field names minus the m_ prefix, not a uniform capitalisation.
      ret[3].name = "rollInfo";
      ret[3].type = sMemberInfo.MIType.eMessage;
      ret[3].size = 0;
      ret[3].count = 5;
      ret[4].name = "RefreshCost";
      ret[4].type = sMemberInfo.MIType.eUShort;
      ret[4].size = 2;
      ret[4].count = 0;
      ret[5].name = "RollCost";
      ret[5].type = sMemberInfo.MIType.eUShort;
      ret[5].size = 2;
      ret[5].count = 0;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_GridInfoCount;
      case 1: return m_ItemInfo;
      case 2: return m_RollInfoCount;
      case 3: return m_rollInfo;
      // Indices 4 and 5 return the costs boxed as ushort. The fallback for an unknown index is
      // still an int 0.
      case 4: return m_RefreshCost;
      case 5: return m_RollCost;
      }
      return 0;
    }
  }

 public class CS_LUCKY_WHEEL_ROLL_REQ : CMessage
  {
    public static ushort static_id = 6905;

    public CS_LUCKY_WHEEL_ROLL_REQ()
    {
      id = static_id;
    }
  }

 public class SC_LUCKY_WHEEL_ROLL_ACK : CMessage
  {
    public static ushort static_id = 6906;

    public byte m_Result;
    /// <summary>
    /// Index is a single byte following Result, so both roll reply fields use eByte with size 1.
    /// </summary>
    public byte m_Index;

    public SC_LUCKY_WHEEL_ROLL_ACK()
    {
      id = static_id;
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[2];

      ret[0].name = "Result";
      ret[0].type = sMemberInfo.MIType.eByte;
      ret[0].size = 1;
      ret[0].count = 0;
      ret[1].name = "Index";
      ret[1].type = sMemberInfo.MIType.eByte;
      ret[1].size = 1;
      ret[1].count = 0;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_Result;
      case 1: return m_Index;
      }
      return 0;
    }
  }

 public class CS_15V15_APPLY_REQ : CMessage
  {
    /// <summary>
    /// 15V15 messages start at 6950. The apply, cancel and info requests carry no fields and rely
    /// on their ids alone.
    /// </summary>
    public static ushort static_id = 6950;

    public CS_15V15_APPLY_REQ()
    {
      id = static_id;
    }
  }

 public class SC_15V15_APPLY_ACK : CMessage
  {
    public static ushort static_id = 6951;

    public int m_Result;

    public SC_15V15_APPLY_ACK()
    {
      id = static_id;
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[1];

      ret[0].name = "Result";
      ret[0].type = sMemberInfo.MIType.eInt;
      ret[0].size = 4;
      ret[0].count = 0;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_Result;
      }
      return 0;
    }
  }

 public class CS_15V15_CANCEL_REQ : CMessage
  {
    public static ushort static_id = 6952;

    public CS_15V15_CANCEL_REQ()
    {
      id = static_id;
    }
  }

 public class SC_15V15_CANCEL_ACK : CMessage
  {
    public static ushort static_id = 6953;

    public int m_Result;

    public SC_15V15_CANCEL_ACK()
    {
      id = static_id;
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[1];

      ret[0].name = "Result";
      ret[0].type = sMemberInfo.MIType.eInt;
      ret[0].size = 4;
      ret[0].count = 0;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_Result;
      }
      return 0;
    }
  }

 public class CS_15V15_INFO_REQ : CMessage
  {
    public static ushort static_id = 6954;

    public CS_15V15_INFO_REQ()
    {
      id = static_id;
    }
  }

 public class SC_15V15_INFO_ACK : CMessage
  {
    public static ushort static_id = 6955;

    public int m_Result;
    /// <summary>
    /// The info reply pairs an int Result with a nested role structure that is created in the
    /// constructor.
    /// </summary>
    public HeaderProto.S15V15RoleInfo m_RoleInfo;

    public SC_15V15_INFO_ACK()
    {
      id = static_id;
      m_RoleInfo = new HeaderProto.S15V15RoleInfo();
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[2];

      ret[0].name = "Result";
      ret[0].type = sMemberInfo.MIType.eInt;
      ret[0].size = 4;
      ret[0].count = 0;
      ret[1].name = "RoleInfo";
      ret[1].type = sMemberInfo.MIType.eMessage;
      ret[1].size = 0;
      ret[1].count = 0;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_Result;
      case 1: return m_RoleInfo;
      }
      return 0;
    }
  }

 public class SC_15V15_MATCH_NTF : CMessage
  {
    public static ushort static_id = 6956;

    public int m_Result;
    /// <summary>
    /// RoleCount is a one-byte field listed before the array.
    /// </summary>
    public byte m_RoleCount;
    public HeaderProto.SRoleRsServerInfo[] m_AllRoleInfo;

    public SC_15V15_MATCH_NTF()
    {
      id = static_id;
      // Thirty role slots are allocated, matching count 30 in the AllRoleInfo descriptor.
      m_AllRoleInfo = new HeaderProto.SRoleRsServerInfo[30];
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[3];

      ret[0].name = "Result";
      ret[0].type = sMemberInfo.MIType.eInt;
      ret[0].size = 4;
      ret[0].count = 0;
      ret[1].name = "RoleCount";
      ret[1].type = sMemberInfo.MIType.eByte;
      ret[1].size = 1;
      ret[1].count = 0;
      ret[2].name = "AllRoleInfo";
      ret[2].type = sMemberInfo.MIType.eMessage;
      ret[2].size = 0;
      ret[2].count = 30;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_Result;
      case 1: return m_RoleCount;
      case 2: return m_AllRoleInfo;
      }
      return 0;
    }
  }

 public class CS_15V15_REWARD_REQ : CMessage
  {
    public static ushort static_id = 6957;

    /// <summary>
    /// The reward request names its reward with an unsigned 32-bit id, described as eUInt.
    /// </summary>
    public uint m_RewardId;

    public CS_15V15_REWARD_REQ()
    {
      id = static_id;
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[1];

      ret[0].name = "RewardId";
      ret[0].type = sMemberInfo.MIType.eUInt;
      ret[0].size = 4;
      ret[0].count = 0;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_RewardId;
      }
      return 0;
    }
  }

 public class SC_15V15_REWARD_ACK : CMessage
  {
    public static ushort static_id = 6958;

    /// <summary>
    /// Unlike the other 15V15 results, this Result is unsigned and described as eUInt. RewardFlag
    /// uses the same 4-byte form, and a nested item list follows at index 2.
    /// </summary>
    public uint m_Result;
    public uint m_RewardFlag;
    public HeaderProto.SXITEMS m_Items;

    public SC_15V15_REWARD_ACK()
    {
      id = static_id;
      m_Items = new HeaderProto.SXITEMS();
    }

    public override sMemberInfo[] GetDesc()
    {
      sMemberInfo[] ret = new sMemberInfo[3];

      ret[0].name = "Result";
      ret[0].type = sMemberInfo.MIType.eUInt;
      ret[0].size = 4;
      ret[0].count = 0;
      ret[1].name = "RewardFlag";
      ret[1].type = sMemberInfo.MIType.eUInt;
      ret[1].size = 4;
      ret[1].count = 0;
      ret[2].name = "Items";
      ret[2].type = sMemberInfo.MIType.eMessage;
      ret[2].size = 0;
      ret[2].count = 0;

      return ret;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
      case 0: return m_Result;
      case 1: return m_RewardFlag;
      case 2: return m_Items;
      }
      return 0;
    }
  }

 public partial class SC_15V15_RESOURCE_INFO_NTF : CMessage
  {
    /// <summary>
    /// This notification's id, 6970, lies outside the 6950 to 6958 request and reply block.
    /// </summary>
    public static ushort static_id = 6970;

    public int m_Count;
    public HeaderProto.VS15ResourceAreaInfo[] m_Areas;
    public int m_Kill1;
    public int m_Kill2;
    public int m_Res1;
    public int m_Res2;

    public SC_15V15_RESOURCE_INFO_NTF()
    {
      id = static_id;
      // Five area slots are allocated here. Count and the two kill and two resource ints are
      // separate fields that are not tied to the array.
      m_Areas = new HeaderProto.VS15ResourceAreaInfo[5];
    }
  }
}
