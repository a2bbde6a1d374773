/*
 * Declares the guild and party message types for impeachment, quick-add, prayer, shop, role info,
 * technology, skills and parties as nested classes of the partial HeaderProto, each deriving from
 * CMessage; System is imported for UInt64. Most classes expose their fields in two parallel ways.
 * GetDesc returns one sMemberInfo per field with its name, type tag, element byte size and fixed
 * array count. GetMemberValue(idx) returns the field at that same position, so the two lists must
 * keep identical order. Composite messages nest others, for example SGuildShopGood inside
 * SGuildShopInfo, and SPartyParticipant inside SGuildParty inside SGuildParties. Fixed-length
 * arrays are allocated in constructors at the lengths their descriptors declare.
 */
using System;

public partial class HeaderProto
{

    /// <summary>
    /// Carries no data fields; the empty constructor is its only member, so creating it needs no
    /// setup.
    /// </summary>
    public class SGuildPresidentImpeachReq : CMessage
    {
        public SGuildPresidentImpeachReq() {}
    } // SGuildPresidentImpeachReq


    // 工会会长弹劾回复
    public class SGuildPresidentImpeachAck : CMessage
    {
        /// <summary>
        /// A one-byte result code, described below with size 1 and read back through GetMemberValue
        /// index 0.
        /// </summary>
        public byte     m_Result;
        public UInt64     m_FormerPresidentId;
        public SGuildPresidentImpeachAck() {}
        public override  sMemberInfo[] GetDesc()
        {
          // sMemberInfo has to be a value type, because fields are set directly on the new array's
          // slots; if it were a class, those slots would be null and the first assignment would
          // throw. The order of entries here fixes the index each field has in GetMemberValue.
          sMemberInfo[] infos = new sMemberInfo[2];
          infos[0].name = "Result";
          infos[0].type = sMemberInfo.MIType.eByte;
          // size is the byte width of one element: 1 for byte, 4 for int, 8 for UInt64. count is 0
          // for a single value, and holds the element number only for arrays.
          infos[0].size = 1;
          infos[0].count = 0;
          infos[1].name = "FormerPresidentId";
          infos[1].type = sMemberInfo.MIType.eUInt64;
          infos[1].size = 8;
          infos[1].count = 0;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
         // Each case boxes the field, so index 0 yields a boxed byte and index 1 a boxed UInt64.
         // Any other index, including a negative one, falls to default and yields a boxed int 0
         // rather than throwing. A caller therefore cannot tell a bad index from a real zero by
         // value alone, and it must check the boxed type.
         switch (idx)
      {
      case 0:  return m_Result;
      case 1:  return m_FormerPresidentId;
      default: return 0;
      }
     }
    }// SGuildPresidentImpeachAck


    /// <summary>
    /// Sends a type byte, a role id, a player name, a guild database id and a guild name. Both
    /// names are held as raw byte buffers of fixed length rather than as strings, so any text
    /// encoding is applied outside this class.
    /// </summary>
    public class SGuildQuickAddReq : CMessage
    {
        public byte     m_Type;
        public UInt64     m_RoleId;
        // 玩家名称
        public byte[]     m_Name;
        public UInt64     m_GuildDBId;
        // 工会名称
        public byte[]     m_GuildName;
        public SGuildQuickAddReq()
        {
            // The buffers are sized to match the counts in GetDesc, 32 for Name and 21 for
            // GuildName. Assigning an array of another length later would leave the field out of
            // step with its descriptor.
            m_Name = new byte[32];
            m_GuildName = new byte[21];
        }
        public override  sMemberInfo[] GetDesc()
        {
          sMemberInfo[] infos = new sMemberInfo[5];
          infos[0].name = "Type";
          infos[0].type = sMemberInfo.MIType.eByte;
          infos[0].size = 1;
          infos[0].count = 0;
          infos[1].name = "RoleId";
          infos[1].type = sMemberInfo.MIType.eUInt64;
          infos[1].size = 8;
          infos[1].count = 0;
          // For array fields the type is the element type and count is the element number, so Name
          // is 32 single-byte elements. Counting each scalar once, this message's fields hold
          // 1+8+32+8+21 = 70 bytes of data.
          infos[2].name = "Name";
          infos[2].type = sMemberInfo.MIType.eByte;
          infos[2].size = 1;
          infos[2].count = 32;
          infos[3].name = "GuildDBId";
          infos[3].type = sMemberInfo.MIType.eUInt64;
          infos[3].size = 8;
          infos[3].count = 0;
          infos[4].name = "GuildName";
          infos[4].type = sMemberInfo.MIType.eByte;
          infos[4].size = 1;
          infos[4].count = 21;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
         switch (idx)
      {
      case 0:  return m_Type;
      case 1:  return m_RoleId;
      // Returns the array reference itself, not a copy, so bytes written through the returned
      // object change this message's buffer.
      case 2:  return m_Name;
      case 3:  return m_GuildDBId;
      case 4:  return m_GuildName;
      default: return 0;
      }
     }
    }// SGuildQuickAddReq


    /// <summary>
    /// Has the same fields as SGuildQuickAddReq plus a Result byte inserted at index 1. Every later
    /// field therefore sits one index higher than in the request; for example, RoleId is index 2
    /// here but index 1 there.
    /// </summary>
    public class SGuildQuickAddAck : CMessage
    {
        // 1:帮会，2:朋友
        public byte     m_Type;
        public byte     m_Result;
        public UInt64     m_RoleId;
        // 玩家名称
        public byte[]     m_Name;
        public UInt64     m_GuildDBId;
        // 工会名称
        public byte[]     m_GuildName;
        public SGuildQuickAddAck()
        {
            // Uses the same buffer lengths as the request, so a name copied between the two
            // messages fits exactly.
            m_Name = new byte[32];
            m_GuildName = new byte[21];
        }
        public override  sMemberInfo[] GetDesc()
        {
          // Six entries: two bytes, then a UInt64, then a 32-byte array, another UInt64 and a
          // 21-byte array. Counting each scalar once, that gives 1+1+8+32+8+21 = 71 bytes of field
          // data.
          sMemberInfo[] infos = new sMemberInfo[6];
          infos[0].name = "Type";
          infos[0].type = sMemberInfo.MIType.eByte;
          infos[0].size = 1;
          infos[0].count = 0;
          infos[1].name = "Result";
          infos[1].type = sMemberInfo.MIType.eByte;
          infos[1].size = 1;
          infos[1].count = 0;
          infos[2].name = "RoleId";
          infos[2].type = sMemberInfo.MIType.eUInt64;
          infos[2].size = 8;
          infos[2].count = 0;
          infos[3].name = "Name";
          infos[3].type = sMemberInfo.MIType.eByte;
          infos[3].size = 1;
          infos[3].count = 32;
          infos[4].name = "GuildDBId";
          infos[4].type = sMemberInfo.MIType.eUInt64;
          infos[4].size = 8;
          infos[4].count = 0;
          infos[5].name = "GuildName";
          infos[5].type = sMemberInfo.MIType.eByte;
          infos[5].size = 1;
          infos[5].count = 21;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
         switch (idx)
      {
      case 0:  return m_Type;
      case 1:  return m_Result;
      case 2:  return m_RoleId;
      case 3:  return m_Name;
      case 4:  return m_GuildDBId;
      case 5:  return m_GuildName;
      default: return 0;
      }
     }
    }// SGuildQuickAddAck


    /// <summary>
    /// Holds a single int type and nothing else.
    /// </summary>
    public class SGuildPrayReq : CMessage
    {
        public int m_Type;
        public SGuildPrayReq() {}
        public override  sMemberInfo[] GetDesc()
        {
          sMemberInfo[] infos = new sMemberInfo[1];
          infos[0].name = "Type";
          // eInt with size 4 matches the 32-bit C# int, unlike the byte-sized type fields of the
          // quick-add messages.
          infos[0].type = sMemberInfo.MIType.eInt;
          infos[0].size = 4;
          infos[0].count = 0;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
        // The compact switch behaves like the longer ones: index 0 returns the boxed m_Type and
        // every other index returns a boxed int 0.
        switch (idx) {
    case 0: 
    return m_Type;
    default:  return 0;
   }} 
    }// SGuildPrayReq




    /// <summary>
    /// Four int counters grouped as one message. It can be used on its own and is also embedded as
    /// m_Info in SGuildPrayAck, so changing its field order shifts what that nested message
    /// reports.
    /// </summary>
    public class SGuildPrayInfo : CMessage
    {
        // 自己参拜贡献 
        public int m_MyContri;
        // 公会活跃度 
        public int m_GuildActivity;
        // 剩余参拜次数 
        public int m_AvaPrayTimes;
        // 最大参拜次数                                                                                     
        public int m_MaxPrayTimes;
        public SGuildPrayInfo() {}
        public override  sMemberInfo[] GetDesc()
        {
          // All four entries are eInt with size 4 and count 0, giving 16 bytes of field data.
          sMemberInfo[] infos = new sMemberInfo[4];
          infos[0].name = "MyContri";
          infos[0].type = sMemberInfo.MIType.eInt;
          infos[0].size = 4;
          infos[0].count = 0;
          infos[1].name = "GuildActivity";
          infos[1].type = sMemberInfo.MIType.eInt;
          infos[1].size = 4;
          infos[1].count = 0;
          infos[2].name = "AvaPrayTimes";
          infos[2].type = sMemberInfo.MIType.eInt;
          infos[2].size = 4;
          infos[2].count = 0;
          infos[3].name = "MaxPrayTimes";
          infos[3].type = sMemberInfo.MIType.eInt;
          infos[3].size = 4;
          infos[3].count = 0;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
         switch (idx)
      {
      case 0:  return m_MyContri;
      case 1:  return m_GuildActivity;
      case 2:  return m_AvaPrayTimes;
      case 3:  return m_MaxPrayTimes;
      default: return 0;
      }
     }
    }// SGuildPrayInfo


    /// <summary>
    /// Reports a result, the refreshed prayer counters as a nested SGuildPrayInfo, and the type and
    /// quantity of the item spent.
    /// </summary>
    public class SGuildPrayAck : CMessage
    {
        public byte     m_Result;
        // 参拜信息
        public HeaderProto.SGuildPrayInfo     m_Info = new HeaderProto.SGuildPrayInfo();
        // 参拜类型
        public int     m_Type;
        // 扣除的道具类型
        public int     m_CostType;
        // 扣除的道具数量
        public int     m_CostNum;
        /// <summary>
        /// The empty constructor is enough because m_Info is created by its field initializer. The
        /// nested message is therefore non-null after construction unless someone replaces it with
        /// null.
        /// </summary>
        public SGuildPrayAck() {}
        public override  sMemberInfo[] GetDesc()
        {
          sMemberInfo[] infos = new sMemberInfo[5];
          infos[0].name = "Result";
          infos[0].type = sMemberInfo.MIType.eByte;
          infos[0].size = 1;
          infos[0].count = 0;
          // A nested message is tagged eMessage and, unlike the numeric entries, declares size 0.
          // Count 0 marks one embedded instance, not an array.
          infos[1].name = "Info";
          infos[1].type = sMemberInfo.MIType.eMessage;
          infos[1].size = 0;
          infos[1].count = 0;
          infos[2].name = "Type";
          infos[2].type = sMemberInfo.MIType.eInt;
          infos[2].size = 4;
          infos[2].count = 0;
          infos[3].name = "CostType";
          infos[3].type = sMemberInfo.MIType.eInt;
          infos[3].size = 4;
          infos[3].count = 0;
          infos[4].name = "CostNum";
          infos[4].type = sMemberInfo.MIType.eInt;
          infos[4].size = 4;
          infos[4].count = 0;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
         switch (idx)
      {
      case 0:  return m_Result;
      // Returns the live nested SGuildPrayInfo, so a caller can read or change its counters in
      // place.
      case 1:  return m_Info;
      case 2:  return m_Type;
      case 3:  return m_CostType;
      case 4:  return m_CostNum;
      default: return 0;
      }
     }
    }// SGuildPrayAck






    /// <summary>
    /// Mixes ints with one byte: Position is a single byte placed between two ints. GetDesc records
    /// the fields in declaration order with sizes 4, 1, 4, 4, for 13 bytes of field data.
    /// </summary>
    public class SGuildSelfInfo : CMessage
    {
        public int     m_Contribution;
        public byte     m_Position;
        public int     m_AvaPrayTimes;
        public int     m_MaxPrayTimes;
        public SGuildSelfInfo() {}
        /// <summary>
        /// The prayer counts here are separate fields from those in SGuildPrayInfo, so each message
        /// must be filled on its own.
        /// </summary>
        public override  sMemberInfo[] GetDesc()
        {
          sMemberInfo[] infos = new sMemberInfo[4];
          infos[0].name = "Contribution";
          infos[0].type = sMemberInfo.MIType.eInt;
          infos[0].size = 4;
          infos[0].count = 0;
          infos[1].name = "Position";
          infos[1].type = sMemberInfo.MIType.eByte;
          infos[1].size = 1;
          infos[1].count = 0;
          infos[2].name = "AvaPrayTimes";
          infos[2].type = sMemberInfo.MIType.eInt;
          infos[2].size = 4;
          infos[2].count = 0;
          infos[3].name = "MaxPrayTimes";
          infos[3].type = sMemberInfo.MIType.eInt;
          infos[3].size = 4;
          infos[3].count = 0;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
         switch (idx)
      {
      case 0:  return m_Contribution;
      case 1:  return m_Position;
      case 2:  return m_AvaPrayTimes;
      case 3:  return m_MaxPrayTimes;
      default: return 0;
      }
     }
    }// SGuildSelfInfo






    /// <summary>
    /// Names a good by int id and asks for m_Count units. Both are signed ints, and nothing in this
    /// class keeps the count positive or bounded.
    /// </summary>
    public class SGuildShopBuyReq : CMessage
    {
        public int     m_GoodId;
        public int     m_Count;
        public SGuildShopBuyReq() {}
        public override  sMemberInfo[] GetDesc()
        {
          sMemberInfo[] infos = new sMemberInfo[2];
          infos[0].name = "GoodId";
          infos[0].type = sMemberInfo.MIType.eInt;
          infos[0].size = 4;
          infos[0].count = 0;
          infos[1].name = "Count";
          infos[1].type = sMemberInfo.MIType.eInt;
          infos[1].size = 4;
          infos[1].count = 0;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
         switch (idx)
      {
      case 0:  return m_GoodId;
      case 1:  return m_Count;
      default: return 0;
      }
     }
    }// SGuildShopBuyReq


    // 公会商城商品信息
    public class SGuildShopGood : CMessage
    {
        // 商品ID
        public int     m_GoodsID;
        // 已购买数量
        public int     m_BoughtCount;
        /// <summary>
        /// Both fields start at 0, so a good that is never filled reads as id 0 with nothing
        /// bought.
        /// </summary>
        public SGuildShopGood() {}
        public override  sMemberInfo[] GetDesc()
        {
          sMemberInfo[] infos = new sMemberInfo[2];
          infos[0].name = "GoodsID";
          infos[0].type = sMemberInfo.MIType.eInt;
          infos[0].size = 4;
          infos[0].count = 0;
          infos[1].name = "BoughtCount";
          infos[1].type = sMemberInfo.MIType.eInt;
          infos[1].size = 4;
          infos[1].count = 0;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
         switch (idx)
      {
      case 0:  return m_GoodsID;
      case 1:  return m_BoughtCount;
      default: return 0;
      }
     }
    }// SGuildShopGood


    /// <summary>
    /// Returns a result, the player's contribution after the purchase, and the updated record for
    /// the good that was bought.
    /// </summary>
    public class SGuildShopBuyAck : CMessage
    {
        public byte     m_Result;
        // 自己的公会贡献
        public int     m_MyContri;
        // 购买的商品信息
        public HeaderProto.SGuildShopGood     m_GoodInfo = new HeaderProto.SGuildShopGood();
        /// <summary>
        /// m_GoodInfo is created by its initializer, so index 2 of GetMemberValue returns a usable
        /// SGuildShopGood on a fresh message.
        /// </summary>
        public SGuildShopBuyAck() {}
        public override  sMemberInfo[] GetDesc()
        {
          sMemberInfo[] infos = new sMemberInfo[3];
          infos[0].name = "Result";
          infos[0].type = sMemberInfo.MIType.eByte;
          infos[0].size = 1;
          infos[0].count = 0;
          infos[1].name = "MyContri";
          infos[1].type = sMemberInfo.MIType.eInt;
          infos[1].size = 4;
          infos[1].count = 0;
          infos[2].name = "GoodInfo";
          infos[2].type = sMemberInfo.MIType.eMessage;
          infos[2].size = 0;
          infos[2].count = 0;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
         switch (idx)
      {
      case 0:  return m_Result;
      case 1:  return m_MyContri;
      case 2:  return m_GoodInfo;
      default: return 0;
      }
     }
    }// SGuildShopBuyAck


    /// <summary>
    /// Sends the player's contribution, a 64-bit refresh time and up to eight goods. m_Count is a
    /// separate byte that sits beside the fixed eight-slot array.
    /// </summary>
    public class SGuildShopInfo : CMessage
    {
        // 自己的公会贡献
        public int     m_MyContri;
        // 刷新时间
        public UInt64     m_Time;
        // 商品数量
        public byte     m_Count;
        // 商品
        public HeaderProto.SGuildShopGood[]     m_Goods;
        public SGuildShopInfo() {
            // Allocates eight slots to match count 8 in GetDesc, but each slot starts null. Every
            // SGuildShopGood must be created before its fields are set, or an expression such as
            // m_Goods[0].m_GoodsID throws.
            m_Goods = new HeaderProto.SGuildShopGood[8];
        }
        public override  sMemberInfo[] GetDesc()
        {
          sMemberInfo[] infos = new sMemberInfo[4];
          infos[0].name = "MyContri";
          infos[0].type = sMemberInfo.MIType.eInt;
          infos[0].size = 4;
          infos[0].count = 0;
          infos[1].name = "Time";
          infos[1].type = sMemberInfo.MIType.eUInt64;
          infos[1].size = 8;
          infos[1].count = 0;
          infos[2].name = "Count";
          infos[2].type = sMemberInfo.MIType.eByte;
          infos[2].size = 1;
          infos[2].count = 0;
          // An array of messages combines type eMessage, size 0 and count 8, the same length the
          // constructor allocates.
          infos[3].name = "Goods";
          infos[3].type = sMemberInfo.MIType.eMessage;
          infos[3].size = 0;
          infos[3].count = 8;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
         switch (idx)
      {
      case 0:  return m_MyContri;
      case 1:  return m_Time;
      case 2:  return m_Count;
      // Returns the array reference, so the caller sees the same slots, including any still null.
      case 3:  return m_Goods;
      default: return 0;
      }
     }
    }// SGuildShopInfo


    /// <summary>
    /// Pairs an int request type with the 64-bit id of the role in question. SRoleInfoAck echoes
    /// m_ReqType back next to its result.
    /// </summary>
    public class SRoleInfoReq : CMessage
    {
        public int     m_ReqType;
        public UInt64     m_RoleId;
        public SRoleInfoReq() {}
        public override  sMemberInfo[] GetDesc()
        {
          sMemberInfo[] infos = new sMemberInfo[2];
          infos[0].name = "ReqType";
          infos[0].type = sMemberInfo.MIType.eInt;
          infos[0].size = 4;
          infos[0].count = 0;
          infos[1].name = "RoleId";
          infos[1].type = sMemberInfo.MIType.eUInt64;
          infos[1].size = 8;
          infos[1].count = 0;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
         switch (idx)
      {
      case 0:  return m_ReqType;
      case 1:  return m_RoleId;
      default: return 0;
      }
     }
    }// SRoleInfoReq


    public class SRoleInfoAck : CMessage
    {
        public byte     m_Result;
        public int     m_ReqType;
        /// <summary>
        /// The initializer creates the nested SRoleRsServerInfo, so GetMemberValue index 2 returns
        /// a non-null object on a fresh message.
        /// </summary>
        public HeaderProto.SRoleRsServerInfo     m_Info = new HeaderProto.SRoleRsServerInfo();
        public SRoleInfoAck() {}
        public override  sMemberInfo[] GetDesc()
        {
          sMemberInfo[] infos = new sMemberInfo[3];
          infos[0].name = "Result";
          infos[0].type = sMemberInfo.MIType.eByte;
          infos[0].size = 1;
          infos[0].count = 0;
          infos[1].name = "ReqType";
          infos[1].type = sMemberInfo.MIType.eInt;
          infos[1].size = 4;
          infos[1].count = 0;
          infos[2].name = "Info";
          infos[2].type = sMemberInfo.MIType.eMessage;
          infos[2].size = 0;
          infos[2].count = 0;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
         switch (idx)
      {
      case 0:  return m_Result;
      case 1:  return m_ReqType;
      case 2:  return m_Info;
      default: return 0;
      }
     }
    }// SRoleInfoAck


    /// <summary>
    /// One technology entry made of an id, a current level and a level cap, all ints. It is used
    /// singly in SGuildTechUpAck and as the 100-slot array in SGuildTechAck.
    /// </summary>
    public class SGuildTech : CMessage
    {
        public int     m_TechID;
        public int     m_Level;
        public int     m_LevelMax;
        public SGuildTech() {}
        public override  sMemberInfo[] GetDesc()
        {
          sMemberInfo[] infos = new sMemberInfo[3];
          infos[0].name = "TechID";
          infos[0].type = sMemberInfo.MIType.eInt;
          infos[0].size = 4;
          infos[0].count = 0;
          infos[1].name = "Level";
          infos[1].type = sMemberInfo.MIType.eInt;
          infos[1].size = 4;
          infos[1].count = 0;
          infos[2].name = "LevelMax";
          infos[2].type = sMemberInfo.MIType.eInt;
          infos[2].size = 4;
          infos[2].count = 0;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
         switch (idx)
      {
      case 0:  return m_TechID;
      case 1:  return m_Level;
      case 2:  return m_LevelMax;
      default: return 0;
      }
     }
    }// SGuildTech




    /// <summary>
    /// Returns a result, the guild activity value, a count byte and a fixed array of technology
    /// entries.
    /// </summary>
    public class SGuildTechAck : CMessage
    {
        public byte     m_Result;
        public int     m_GuildActivity;
        public byte     m_Count;
        public HeaderProto.SGuildTech[]     m_GuildTech;
        public SGuildTechAck() {
            // The 100 slots match count 100 in GetDesc and start null. m_Count is a byte that can
            // hold 0 to 255, and nothing here ties it to this length.
            m_GuildTech = new HeaderProto.SGuildTech[100];
        }
        public override  sMemberInfo[] GetDesc()
        {
          sMemberInfo[] infos = new sMemberInfo[4];
          infos[0].name = "Result";
          infos[0].type = sMemberInfo.MIType.eByte;
          infos[0].size = 1;
          infos[0].count = 0;
          infos[1].name = "GuildActivity";
          infos[1].type = sMemberInfo.MIType.eInt;
          infos[1].size = 4;
          infos[1].count = 0;
          infos[2].name = "Count";
          infos[2].type = sMemberInfo.MIType.eByte;
          infos[2].size = 1;
          infos[2].count = 0;
          infos[3].name = "GuildTech";
          infos[3].type = sMemberInfo.MIType.eMessage;
          infos[3].size = 0;
          infos[3].count = 100;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
         switch (idx)
      {
      case 0:  return m_Result;
      case 1:  return m_GuildActivity;
      case 2:  return m_Count;
      case 3:  return m_GuildTech;
      default: return 0;
      }
     }
    }// SGuildTechAck


    /// <summary>
    /// Names the technology to raise by its int id. The matching SGuildTechUpAck carries back the
    /// updated SGuildTech and the guild activity value.
    /// </summary>
    public class SGuildTechUpReq : CMessage
    {
        public int     m_TechID;
        public SGuildTechUpReq() {}
        public override  sMemberInfo[] GetDesc()
        {
          sMemberInfo[] infos = new sMemberInfo[1];
          infos[0].name = "TechID";
          infos[0].type = sMemberInfo.MIType.eInt;
          infos[0].size = 4;
          infos[0].count = 0;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
        switch (idx) {
    case 0: 
    return m_TechID;
    default:  return 0;
   }} 
    }// SGuildTechUpReq




    public class SGuildTechUpAck : CMessage
    {
        public byte     m_Result;
        /// <summary>
        /// Initialised inline so the nested entry exists before any field is written.
        /// </summary>
        public HeaderProto.SGuildTech     m_TechInfo = new HeaderProto.SGuildTech();
        public int     m_GuildActivity;
        public SGuildTechUpAck() {}
        public override  sMemberInfo[] GetDesc()
        {
          sMemberInfo[] infos = new sMemberInfo[3];
          infos[0].name = "Result";
          infos[0].type = sMemberInfo.MIType.eByte;
          infos[0].size = 1;
          infos[0].count = 0;
          infos[1].name = "TechInfo";
          infos[1].type = sMemberInfo.MIType.eMessage;
          infos[1].size = 0;
          infos[1].count = 0;
          infos[2].name = "GuildActivity";
          infos[2].type = sMemberInfo.MIType.eInt;
          infos[2].size = 4;
          infos[2].count = 0;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
         switch (idx)
      {
      case 0:  return m_Result;
      case 1:  return m_TechInfo;
      case 2:  return m_GuildActivity;
      default: return 0;
      }
     }
    }// SGuildTechUpAck


    /// <summary>
    /// Has the same layout as SGuildTech with an extra int m_UpCount at index 3, giving four ints
    /// and 16 bytes of field data.
    /// </summary>
    public class SGuildSkill : CMessage
    {
        public int     m_SkillID;
        public int     m_Level;
        public int     m_LevelMax;
        public int     m_UpCount;
        public SGuildSkill() {}
        public override  sMemberInfo[] GetDesc()
        {
          sMemberInfo[] infos = new sMemberInfo[4];
          infos[0].name = "SkillID";
          infos[0].type = sMemberInfo.MIType.eInt;
          infos[0].size = 4;
          infos[0].count = 0;
          infos[1].name = "Level";
          infos[1].type = sMemberInfo.MIType.eInt;
          infos[1].size = 4;
          infos[1].count = 0;
          infos[2].name = "LevelMax";
          infos[2].type = sMemberInfo.MIType.eInt;
          infos[2].size = 4;
          infos[2].count = 0;
          infos[3].name = "UpCount";
          infos[3].type = sMemberInfo.MIType.eInt;
          infos[3].size = 4;
          infos[3].count = 0;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
         switch (idx)
      {
      case 0:  return m_SkillID;
      case 1:  return m_Level;
      case 2:  return m_LevelMax;
      case 3:  return m_UpCount;
      default: return 0;
      }
     }
    }// SGuildSkill


    /// <summary>
    /// Reports the player's own contribution rather than guild activity, together with a count byte
    /// and up to 100 skill entries.
    /// </summary>
    public class SGuildSkillAck : CMessage
    {
        public byte     m_Result;
        public int     m_MyContribution;
        public byte     m_Count;
        public HeaderProto.SGuildSkill[]     m_GuildSkill;
        public SGuildSkillAck() {
            // Allocates 100 null slots to match the descriptor count; each SGuildSkill must be
            // created before it is used.
            m_GuildSkill = new HeaderProto.SGuildSkill[100];
        }
        public override  sMemberInfo[] GetDesc()
        {
          sMemberInfo[] infos = new sMemberInfo[4];
          infos[0].name = "Result";
          infos[0].type = sMemberInfo.MIType.eByte;
          infos[0].size = 1;
          infos[0].count = 0;
          infos[1].name = "MyContribution";
          infos[1].type = sMemberInfo.MIType.eInt;
          infos[1].size = 4;
          infos[1].count = 0;
          infos[2].name = "Count";
          infos[2].type = sMemberInfo.MIType.eByte;
          infos[2].size = 1;
          infos[2].count = 0;
          infos[3].name = "GuildSkill";
          infos[3].type = sMemberInfo.MIType.eMessage;
          infos[3].size = 0;
          infos[3].count = 100;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
         switch (idx)
      {
      case 0:  return m_Result;
      case 1:  return m_MyContribution;
      case 2:  return m_Count;
      case 3:  return m_GuildSkill;
      default: return 0;
      }
     }
    }// SGuildSkillAck






    /// <summary>
    /// Names the skill to raise by its int id.
    /// </summary>
    public class SGuildSkillUpReq : CMessage
    {
        public int     m_SkillID;
        public SGuildSkillUpReq() {}
        public override  sMemberInfo[] GetDesc()
        {
          sMemberInfo[] infos = new sMemberInfo[1];
          infos[0].name = "SkillID";
          infos[0].type = sMemberInfo.MIType.eInt;
          infos[0].size = 4;
          infos[0].count = 0;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
        switch (idx) {
    case 0: 
    return m_SkillID;
    default:  return 0;
   }} 
    }// SGuildSkillUpReq


    /// <summary>
    /// Returns only a result and the updated skill entry, with no contribution value.
    /// </summary>
    public class SGuildSkillUpAck : CMessage
    {
        public byte     m_Result;
        /// <summary>
        /// Created inline, so GetMemberValue index 1 never returns null on a fresh message.
        /// </summary>
        public HeaderProto.SGuildSkill     m_SkillInfo = new HeaderProto.SGuildSkill();
        public SGuildSkillUpAck() {}
        public override  sMemberInfo[] GetDesc()
        {
          sMemberInfo[] infos = new sMemberInfo[2];
          infos[0].name = "Result";
          infos[0].type = sMemberInfo.MIType.eByte;
          infos[0].size = 1;
          infos[0].count = 0;
          infos[1].name = "SkillInfo";
          infos[1].type = sMemberInfo.MIType.eMessage;
          infos[1].size = 0;
          infos[1].count = 0;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
         switch (idx)
      {
      case 0:  return m_Result;
      case 1:  return m_SkillInfo;
      default: return 0;
      }
     }
    }// SGuildSkillUpAck


    // 公会技能通知
    public class SGuildSkillNotify : CMessage
    {
        /// <summary>
        /// This message has no result byte, so Count is index 0 and GuildSkill is index 1. In
        /// SGuildSkillAck the same two fields are indexes 2 and 3.
        /// </summary>
        public byte     m_Count;
        public HeaderProto.SGuildSkill[]     m_GuildSkill;
        public SGuildSkillNotify() {
            // Same 100-slot length as SGuildSkillAck; the slots start null.
            m_GuildSkill = new HeaderProto.SGuildSkill[100];
        }
        public override  sMemberInfo[] GetDesc()
        {
          sMemberInfo[] infos = new sMemberInfo[2];
          infos[0].name = "Count";
          infos[0].type = sMemberInfo.MIType.eByte;
          infos[0].size = 1;
          infos[0].count = 0;
          infos[1].name = "GuildSkill";
          infos[1].type = sMemberInfo.MIType.eMessage;
          infos[1].size = 0;
          infos[1].count = 100;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
         switch (idx)
      {
      case 0:  return m_Count;
      case 1:  return m_GuildSkill;
      default: return 0;
      }
     }
    }// SGuildSkillNotify




    // 成员在公会派对里的数据
    public class SPartyParticipant : CMessage
    {
        /// <summary>
        /// A 64-bit database id for the participant's role.
        /// </summary>
        public UInt64     m_RoleDBID;
        // 增添佐料
        public byte     m_AddedSauce;
        // 玩家角色名
        public byte[]     m_Name;
        public byte     m_Sex;
        public byte     m_HairStyle;
        public byte     m_HairColor;
        /// <summary>
        /// The 32-byte name buffer matches the name length used by the quick-add messages.
        /// </summary>
        public SPartyParticipant()
        {
            m_Name = new byte[32];
        }
        public override  sMemberInfo[] GetDesc()
        {
          // Six entries, of which only RoleDBID is wider than a byte. The field data totals
          // 8+1+32+1+1+1 = 44 bytes.
          sMemberInfo[] infos = new sMemberInfo[6];
          infos[0].name = "RoleDBID";
          infos[0].type = sMemberInfo.MIType.eUInt64;
          infos[0].size = 8;
          infos[0].count = 0;
          infos[1].name = "AddedSauce";
          infos[1].type = sMemberInfo.MIType.eByte;
          infos[1].size = 1;
          infos[1].count = 0;
          infos[2].name = "Name";
          infos[2].type = sMemberInfo.MIType.eByte;
          infos[2].size = 1;
          infos[2].count = 32;
          infos[3].name = "Sex";
          infos[3].type = sMemberInfo.MIType.eByte;
          infos[3].size = 1;
          infos[3].count = 0;
          infos[4].name = "HairStyle";
          infos[4].type = sMemberInfo.MIType.eByte;
          infos[4].size = 1;
          infos[4].count = 0;
          infos[5].name = "HairColor";
          infos[5].type = sMemberInfo.MIType.eByte;
          infos[5].size = 1;
          infos[5].count = 0;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
         switch (idx)
      {
      case 0:  return m_RoleDBID;
      case 1:  return m_AddedSauce;
      // Returns the name buffer by reference, so edits through the result change this
      // participant's name.
      case 2:  return m_Name;
      case 3:  return m_Sex;
      case 4:  return m_HairStyle;
      case 5:  return m_HairColor;
      default: return 0;
      }
     }
    }// SPartyParticipant




    /// <summary>
    /// Describes one party through its UID, type, sponsor byte, participant count and array, start
    /// time, state, entry rule, and the viewer's daily remaining counts.
    /// </summary>
    public class SGuildParty : CMessage
    {
        // 编号
        public int     m_UID;
        public byte     m_PartyType;
        // 发起人
        public byte     m_Sponsor;
        public byte     m_Count;
        public HeaderProto.SPartyParticipant[]     m_Participants;
        // 开始时间（STime.Get() 返回的值）
        public UInt64     m_StartTime;
        // 是否开始（0没准备，1开始）
        public byte     m_State;
        // 是否可进入（0永远不可进入，1在对应时间可进入，2始终可进入）
        public byte     m_CanEnter;
        // 玩家今日开启派对可进入次数
        public int     m_DayPartyEnterRemain;
        // 玩家今日开启派对剩余次数
        public int     m_DayPartySponsorRemain;
        public SGuildParty() {
            // Sixteen null slots matching count 16 in GetDesc; each participant must be
            // constructed before it is filled.
            m_Participants = new HeaderProto.SPartyParticipant[16];
        }
        public override  sMemberInfo[] GetDesc()
        {
          // Ten entries in all. The participant array sits at index 4, so StartTime through
          // DayPartySponsorRemain are indexes 5 to 9 in both this list and GetMemberValue.
          sMemberInfo[] infos = new sMemberInfo[10];
          infos[0].name = "UID";
          infos[0].type = sMemberInfo.MIType.eInt;
          infos[0].size = 4;
          infos[0].count = 0;
          infos[1].name = "PartyType";
          infos[1].type = sMemberInfo.MIType.eByte;
          infos[1].size = 1;
          infos[1].count = 0;
          infos[2].name = "Sponsor";
          infos[2].type = sMemberInfo.MIType.eByte;
          infos[2].size = 1;
          infos[2].count = 0;
          infos[3].name = "Count";
          infos[3].type = sMemberInfo.MIType.eByte;
          infos[3].size = 1;
          infos[3].count = 0;
          infos[4].name = "Participants";
          infos[4].type = sMemberInfo.MIType.eMessage;
          infos[4].size = 0;
          infos[4].count = 16;
          infos[5].name = "StartTime";
          infos[5].type = sMemberInfo.MIType.eUInt64;
          infos[5].size = 8;
          infos[5].count = 0;
          infos[6].name = "State";
          infos[6].type = sMemberInfo.MIType.eByte;
          infos[6].size = 1;
          infos[6].count = 0;
          infos[7].name = "CanEnter";
          infos[7].type = sMemberInfo.MIType.eByte;
          infos[7].size = 1;
          infos[7].count = 0;
          infos[8].name = "DayPartyEnterRemain";
          infos[8].type = sMemberInfo.MIType.eInt;
          infos[8].size = 4;
          infos[8].count = 0;
          infos[9].name = "DayPartySponsorRemain";
          infos[9].type = sMemberInfo.MIType.eInt;
          infos[9].size = 4;
          infos[9].count = 0;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
         switch (idx)
      {
      case 0:  return m_UID;
      case 1:  return m_PartyType;
      case 2:  return m_Sponsor;
      case 3:  return m_Count;
      // Returns the participant array by reference, so the caller sees the same slots, including
      // any still null.
      case 4:  return m_Participants;
      case 5:  return m_StartTime;
      case 6:  return m_State;
      case 7:  return m_CanEnter;
      case 8:  return m_DayPartyEnterRemain;
      case 9:  return m_DayPartySponsorRemain;
      default: return 0;
      }
     }
    }// SGuildParty




    // 公会派对信息
    public class SGuildParties : CMessage
    {
        // 玩家今日开启派对可进入次数
        public int     m_DayPartyEnterRemain;
        // 玩家今日开启派对剩余次数
        public int     m_DayPartySponsorRemain;
        /// <summary>
        /// A count byte kept beside the party array. The daily remaining counts above are separate
        /// fields from those inside each SGuildParty.
        /// </summary>
        public byte     m_Count;
        public HeaderProto.SGuildParty[]     m_GuildParty;
        public SGuildParties() {
            // Allocates four null slots. Each SGuildParty later placed here brings its own 16-slot
            // participant array, so a full instance can reach 4×16 = 64 participant slots.
            m_GuildParty = new HeaderProto.SGuildParty[4];
        }
        public override  sMemberInfo[] GetDesc()
        {
          sMemberInfo[] infos = new sMemberInfo[4];
          infos[0].name = "DayPartyEnterRemain";
          infos[0].type = sMemberInfo.MIType.eInt;
          infos[0].size = 4;
          infos[0].count = 0;
          infos[1].name = "DayPartySponsorRemain";
          infos[1].type = sMemberInfo.MIType.eInt;
          infos[1].size = 4;
          infos[1].count = 0;
          infos[2].name = "Count";
          infos[2].type = sMemberInfo.MIType.eByte;
          infos[2].size = 1;
          infos[2].count = 0;
          infos[3].name = "GuildParty";
          infos[3].type = sMemberInfo.MIType.eMessage;
          infos[3].size = 0;
          infos[3].count = 4;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
         switch (idx)
      {
      case 0:  return m_DayPartyEnterRemain;
      case 1:  return m_DayPartySponsorRemain;
      case 2:  return m_Count;
      case 3:  return m_GuildParty;
      default: return 0;
      }
     }
    }// SGuildParties


    /// <summary>
    /// Requests a new party of the given one-byte type.
    /// </summary>
    public class SGuildPartyOpenReq : CMessage
    {
        public byte     m_PartyType;
        public SGuildPartyOpenReq() {}
        public override  sMemberInfo[] GetDesc()
        {
          sMemberInfo[] infos = new sMemberInfo[1];
          infos[0].name = "PartyType";
          infos[0].type = sMemberInfo.MIType.eByte;
          infos[0].size = 1;
          infos[0].count = 0;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
        switch (idx) {
    case 0: 
    return m_PartyType;
    default:  return 0;
   }} 
    }// SGuildPartyOpenReq


    /// <summary>
    /// Returns the new party's int UID, the requested type and a result byte, in that order. Result
    /// is index 2 here, unlike the enter and add-sauce acks where it is index 1.
    /// </summary>
    public class SGuildPartyOpenAck : CMessage
    {
        public int     m_UID;
        public byte     m_PartyType;
        public byte     m_Result;
        public SGuildPartyOpenAck() {}
        public override  sMemberInfo[] GetDesc()
        {
          sMemberInfo[] infos = new sMemberInfo[3];
          infos[0].name = "UID";
          infos[0].type = sMemberInfo.MIType.eInt;
          infos[0].size = 4;
          infos[0].count = 0;
          infos[1].name = "PartyType";
          infos[1].type = sMemberInfo.MIType.eByte;
          infos[1].size = 1;
          infos[1].count = 0;
          infos[2].name = "Result";
          infos[2].type = sMemberInfo.MIType.eByte;
          infos[2].size = 1;
          infos[2].count = 0;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
         switch (idx)
      {
      case 0:  return m_UID;
      case 1:  return m_PartyType;
      case 2:  return m_Result;
      default: return 0;
      }
     }
    }// SGuildPartyOpenAck


    /// <summary>
    /// Identifies the party by an int UID, the same type and field name that SGuildParty and
    /// SGuildPartyOpenAck carry.
    /// </summary>
    public class SGuildPartyEnterReq : CMessage
    {
        public int     m_UID;
        public SGuildPartyEnterReq() {}
        public override  sMemberInfo[] GetDesc()
        {
          sMemberInfo[] infos = new sMemberInfo[1];
          infos[0].name = "UID";
          infos[0].type = sMemberInfo.MIType.eInt;
          infos[0].size = 4;
          infos[0].count = 0;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
        switch (idx) {
    case 0: 
    return m_UID;
    default:  return 0;
   }} 
    }// SGuildPartyEnterReq


    /// <summary>
    /// Echoes the UID at index 0 and the result byte at index 1.
    /// </summary>
    public class SGuildPartyEnterAck : CMessage
    {
        public int     m_UID;
        public byte     m_Result;
        public SGuildPartyEnterAck() {}
        public override  sMemberInfo[] GetDesc()
        {
          sMemberInfo[] infos = new sMemberInfo[2];
          infos[0].name = "UID";
          infos[0].type = sMemberInfo.MIType.eInt;
          infos[0].size = 4;
          infos[0].count = 0;
          infos[1].name = "Result";
          infos[1].type = sMemberInfo.MIType.eByte;
          infos[1].size = 1;
          infos[1].count = 0;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
         switch (idx)
      {
      case 0:  return m_UID;
      case 1:  return m_Result;
      default: return 0;
      }
     }
    }// SGuildPartyEnterAck


    /// <summary>
    /// Names the target party by UID; this request carries no other data.
    /// </summary>
    public class SGuildPartyAddSauceReq : CMessage
    {
        public int     m_UID;
        public SGuildPartyAddSauceReq() {}
        public override  sMemberInfo[] GetDesc()
        {
          sMemberInfo[] infos = new sMemberInfo[1];
          infos[0].name = "UID";
          infos[0].type = sMemberInfo.MIType.eInt;
          infos[0].size = 4;
          infos[0].count = 0;

          return infos;
        }

        public override  object GetMemberValue( int idx ) 
     {
        switch (idx) {
    case 0: 
    return m_UID;
    default:  return 0;
   }} 
    }// SGuildPartyAddSauceReq


    public partial class SGuildPartyAddSauceAck : CMessage
    {
        /// <summary>
        /// This part of the partial class declares the two fields and their descriptor list.
        /// </summary>
        public int     m_UID;
        public byte     m_Result;
        public SGuildPartyAddSauceAck() {}
        /// <summary>
        /// Lists UID at index 0 and Result at index 1, the same layout and sizes as
        /// SGuildPartyEnterAck, for 5 bytes of field data.
        /// </summary>
        public override  sMemberInfo[] GetDesc()
        {
          sMemberInfo[] infos = new sMemberInfo[2];
          infos[0].name = "UID";
          infos[0].type = sMemberInfo.MIType.eInt;
          infos[0].size = 4;
          infos[0].count = 0;
          infos[1].name = "Result";
          infos[1].type = sMemberInfo.MIType.eByte;
          infos[1].size = 1;
          infos[1].count = 0;

          return infos;
        }
    }// SGuildPartyAddSauceAck


} // HeaderProto
