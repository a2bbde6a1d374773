/*
 * Declares network message types nested in the partial HeaderProto class: guild boss fights, guild
 * daily activity gifts, a GM command header, sky ranking, worship, shop and war counters, chaos
 * battle statistics and red point notices. Each class derives from CMessage. Where a class
 * overrides both methods, GetDesc describes its fields and GetMemberValue hands out their values,
 * and entry i of the description names the field returned for index i. Array fields are allocated
 * at fixed lengths in constructors, and each length reappears as the count of the matching
 * description entry. No class holds static state; each instance carries only its own fields.
 */
using System.Runtime.InteropServices;
using System;
using Msg_t = System.UInt16;
using ProtoDefNameLengh_t = System.Byte;
using ProtoDefTime_t = System.UInt32;
using ProtoDefMoney_t = System.UInt32;
using ProtoDefExp_t = System.UInt64;
using ProtoDefMapID_t = System.UInt16;
using MapPos_x_t = System.Single;
using MapPos_z_t = System.Single;
using Level_t = System.Byte;
using Money_t = System.UInt32;
using UID_t = System.Int32;
using Color_t = System.UInt32;
using IDCount_t = System.Byte;
using Count_t = System.Byte;
using ErrorId_t = System.Byte;
using ErrorReply_t = System.Byte;
using ErrorSN_t = System.UInt64;
using ItemPlaceCountMax_t = System.Byte;
using ItemIndexMax_t = System.Byte;
using ItemCountMax_t = System.Byte;
using Agi_t = System.UInt16;
using IPAddress_t = System.UInt32;
using ConnPort_t = System.UInt16;
using ConnAppID_t = System.UInt32;
using DateGarIndex_t = System.UInt16;
using LayoutID_t = System.Byte;
using LayoutCount_t = System.Byte;
using World_t = System.UInt16;

/*******************保留字*******************
_
_Event_t
_Variant_t

SDelayTimer

DB_CHAR_PROP
DB_CHAR_ITEM
DB_CHAR_SSKILL
DB_CHAR_QEUST
DB_CHAR_EUIQ
DB_CHAR_PK
DB_CHAR_ENERGY
DB_CHAR_STATE
DB_CHAR_CARD
DB_CHAR_GEM

SSTFuncArg_Char
SSTFuncArg_Effect
SSTFuncArg_Char
SSTFuncArg_Char_ST
SSTFuncArg_Effect
SSTFuncArg_Effect_ST
SSTFuncArg_MoveChar
SSTFuncArg_MoveChar_ST
SSTFuncArg_Effect
SSTFuncArg_Env
SSTFuncArg_INT
SSTFuncArg_Char_ID_Name_Range
SSTFuncArg_Char_ID_Name

HeaderProtoType
seDB2SXDMode
*/

// proto 定义用语
// 1. enum 定义在对象中
// 2. const 定义在对象中
// 3. 写自定义对象时，自动加入 out file 语句
// 4. proto 文件在 scheme 中定义
// 5. 存储 SQL，用于自动生成数据库及存储语句
// 6. 发行用 proto 中不包含注释
// 7. 根据协议流程编制的协议类型说明，协议不是对象
// 8. 每个协议类型有自已的定义规则，相关规则定义在其中
// 9. 一个对象一定是一个基于 CMessage 的类
// 10. 自定义类型由协议类型规范化，此时的类名称以 S 开头
// 11. 对于每一个 S 结构，如果能包括 T 信息最好
// 12. 标识为 E 的成员可以由协议类型任意选择是否加入在该协议中
// 13. 最后一参数与 HeaderProtoType 项关系，为空则表示与 HeaderProto 为同一格式

public partial class HeaderProto
{
    // ==================================================================================================================
    // 公会BOSS选中存活的指定怪ACK

    public class SGuildBossOpenReq : CMessage
    {
         /// <summary>
         /// Index 0 in both GetDesc and GetMemberValue. Those two methods define its position in
         /// the message, so moving or adding a field means editing both switch and description
         /// together.
         /// </summary>
         public int m_TID;                       // Boss模板编号   
         /// <summary>
         /// Index 1, described as a four-byte eInt to match its int declaration.
         /// </summary>
         public int m_MonsterTemplateID;         // 怪物模板编号
    // 缺省构造函数
       public SGuildBossOpenReq()
      {
      }
  
      // 描述
      public override sMemberInfo[] GetDesc()
      {
          // A new array is built on every call, so a caller may keep or change the returned
          // description without affecting later calls or other instances.
          sMemberInfo[] pInfo = new sMemberInfo[2];

          pInfo[0].name = "TID";
          pInfo[0].type = sMemberInfo.MIType.eInt;
          pInfo[0].size = sizeof(System.Int32);
          // A count of 0 marks a single scalar. Array fields elsewhere in this file put their
          // element count here, and size stays the size of one element, as with Name in
          // SBossParticipant (size 1, count 32).
          pInfo[0].count = 0;

          //怪物ID
          pInfo[1].name = "MonsterTemplateID";
          pInfo[1].type = sMemberInfo.MIType.eInt;
          pInfo[1].size = sizeof(System.Int32);
          pInfo[1].count = 0;

          return pInfo;
      }
      
      // 运行时取得成员对象值
      public override object GetMemberValue(int idx)
      { 
          // The case numbers must follow the order of the GetDesc entries. Index 0 returns TID and
          // index 1 returns MonsterTemplateID, each boxed as an int.
          switch(idx)
          {
          case 0:
             return m_TID;
          case 1:
             return m_MonsterTemplateID;
            }
          // Any index outside 0 and 1, negatives included, lands here and returns a boxed Int32 0,
          // not a value of the field's own type.
          return 0;
      }
    }
    /// <summary>
    /// Reply paired with the boss-open request. It carries UID, TID, a one-byte result and the
    /// guild activity cost, in that order at indexes 0 to 3.
    /// </summary>
    public class SGuildBossOpenAck : CMessage
    {
         public int m_UID;
         public int m_TID;
          /// <summary>
          /// Declared as byte and described as eByte with size 1, so GetMemberValue(2) returns a
          /// boxed byte. Changing the field type without the description would make the two
          /// disagree.
          /// </summary>
          public byte m_Result;
         public int m_GuildActivity;             //消耗的帮派活动
    // 缺省构造函数
       public SGuildBossOpenAck()
      {
      }
  
      // 描述
      public override sMemberInfo[] GetDesc()
      {
          // Four entries, matching the four cases of the switch below: UID, TID, Result and
          // GuildActivity.
          sMemberInfo[] pInfo = new sMemberInfo[4];

          pInfo[0].name = "UID";
          pInfo[0].type = sMemberInfo.MIType.eInt;
          pInfo[0].size = sizeof(System.Int32);
          pInfo[0].count = 0;

          pInfo[1].name = "TID";
          pInfo[1].type = sMemberInfo.MIType.eInt;
          pInfo[1].size = sizeof(System.Int32);
          pInfo[1].count = 0;

          pInfo[2].name = "Result";
          pInfo[2].type = sMemberInfo.MIType.eByte;
          pInfo[2].size = sizeof(System.Byte);
          pInfo[2].count = 0;

          //消耗
          pInfo[3].name = "GuildActivity";
          pInfo[3].type = sMemberInfo.MIType.eInt;
          pInfo[3].size = sizeof(System.Int32);
          pInfo[3].count = 0;

          return pInfo;
      }
      // 运行时取得成员对象值
      public override object GetMemberValue(int idx)
      { 
          // Index 3 returns m_GuildActivity, the last field. Anything past it falls through to the
          // default return.
          switch(idx)
          {
            case 0:
             return m_UID;
            case 1:
             return m_TID;
            case 2:
             return m_Result;
            case 3:
             return m_GuildActivity;

            }
          return 0;
      }
    }


    // ==================================================================================================================
    //公会BOSS进入战斗REQ
  
    public class SGuildBossEnterReq : CMessage
    {
        /// <summary>
        /// The only field, so GetDesc has one entry and GetMemberValue answers only index 0.
        /// </summary>
        public int m_UID;
       // 缺省构造函数
       public SGuildBossEnterReq()
      {
      }
  
      // 描述
      public override sMemberInfo[] GetDesc()
      {
          // A single-entry description; a receiver reading it expects exactly one four-byte int.
          sMemberInfo[] pInfo = new sMemberInfo[1];

          pInfo[0].name = "UID";
          pInfo[0].type = sMemberInfo.MIType.eInt;
          pInfo[0].size = sizeof(System.Int32);
          pInfo[0].count = 0;

          return pInfo;
      }
  
      // 运行时取得成员对象值
      public override object GetMemberValue(int idx)
      { 
          switch(idx)
          {
          case 0:
              return m_UID;
          }
          // Every index except 0 returns a boxed int 0.
          return 0;
      }
    }
        // 公会BOSS进入战斗ACK

    public class SGuildBossEnterAck : CMessage
    {
        /// <summary>
        /// Index 0, followed by the one-byte result at index 1. The message mixes a four-byte and a
        /// one-byte entry, so sizes in GetDesc differ per entry.
        /// </summary>
        public int m_UID;	// 选择的Boss
       public byte m_Result;		// 错误码
       // 缺省构造函数
       public SGuildBossEnterAck()
      {
      }
  
      // 描述
      public override sMemberInfo[] GetDesc()
      {
          // Two entries in declaration order: UID as eInt, then Result as eByte.
          sMemberInfo[] pInfo = new sMemberInfo[2];

          pInfo[0].name = "UID";
          pInfo[0].type = sMemberInfo.MIType.eInt;
          pInfo[0].size = sizeof(System.Int32);
          pInfo[0].count = 0;

          pInfo[1].name = "Result";
          pInfo[1].type = sMemberInfo.MIType.eByte;
          pInfo[1].size = sizeof(System.Byte);
          pInfo[1].count = 0;

          return pInfo;
      }
      
      // 运行时取得成员对象值
      public override object GetMemberValue(int idx)
      { 
          switch(idx)
          {
          case 0:
             return m_UID;
          case 1:
             return m_Result;
          }
          // Indexes other than 0 and 1 return a boxed int 0.
          return 0;
      }
    }

        // ==================================================================================================================
    //公会BOSS战斗结束发送REQ

    public class SGuildBossResultReq : CMessage
    {
        public int m_UID;
        /// <summary>
        /// Index 1, an int, so its range is that of Int32.
        /// </summary>
        public int m_Damage;//伤害    
        /// <summary>
        /// Created with the message, so GetMemberValue(2) returns an object unless a caller later
        /// assigns null to the field.
        /// </summary>
        public HeaderProto.SUSEITEM m_UseItem = new HeaderProto.SUSEITEM();//战斗中消耗的道具
        // 缺省构造函数
        public SGuildBossResultReq()
        {
        }

        // 描述
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] pInfo = new sMemberInfo[3];

            pInfo[0].name = "UID";
            pInfo[0].type = sMemberInfo.MIType.eInt;
            pInfo[0].size = sizeof(System.Int32);
            pInfo[0].count = 0;

            pInfo[1].name = "Damage";
            pInfo[1].type = sMemberInfo.MIType.eInt;
            pInfo[1].size = sizeof(System.Int32);
            pInfo[1].count = 0;

            pInfo[2].name = "UseItem";
            // eMessage with count 0 describes one nested message. Every nested message entry in
            // this file uses size 0, and arrays of nested messages keep the same type tag with a
            // nonzero count, as in SGuildBoss.
            pInfo[2].type = sMemberInfo.MIType.eMessage;
            pInfo[2].size = 0;
            pInfo[2].count = 0;

            return pInfo;
        }

        // 运行时取得成员对象值
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_UID;
                case 1:
                    return m_Damage;
                case 2:
                    return m_UseItem;
            }
            // Indexes beyond 2 return a boxed int 0.
            return 0;
        }
    }




        // ==================================================================================================================
    //公会BOSS战斗结束ACK

    public class SGuildBossResultAck : CMessage
    {
       public int m_UID;	// 选择的Boss
       /// <summary>
       /// Index 1, a single byte, where the request carries an int damage at the same index.
       /// </summary>
       public byte m_Result;
       /// <summary>
       /// Same description as the request's UseItem entry, at index 2. The object exists from
       /// construction onward.
       /// </summary>
       public HeaderProto.SUSEITEM m_UseItem = new HeaderProto.SUSEITEM();//战斗中消耗的道具
       // 缺省构造函数
       public SGuildBossResultAck()
      {
      }
  
      // 描述
      public override sMemberInfo[] GetDesc()
      {
          // Three entries: UID, Result, and the nested UseItem message.
          sMemberInfo[] pInfo = new sMemberInfo[3];

          pInfo[0].name = "UID";
          pInfo[0].type = sMemberInfo.MIType.eInt;
          pInfo[0].size = sizeof(System.Int32);
          pInfo[0].count = 0;

          pInfo[1].name = "Result";
          pInfo[1].type = sMemberInfo.MIType.eByte;
          pInfo[1].size = sizeof(System.Byte);
          pInfo[1].count = 0;

          pInfo[2].name = "UseItem";
          pInfo[2].type = sMemberInfo.MIType.eMessage;
          pInfo[2].size = 0;
          pInfo[2].count = 0;

          return pInfo;
        }
      
      // 运行时取得成员对象值
      public override object GetMemberValue(int idx)
      { 
          switch(idx)
          {
          case 0:
             return m_UID;
          case 1:
             return m_Result;
          case 2:
                  return m_UseItem;
            }
          return 0;
      }
    }

        // ==================================================================================================================
    //请求获取Boss战结束礼物REQ

    public class SGuildBossGetGiftReq : CMessage
    {
        /// <summary>
        /// The only field of the gift request, returned for index 0.
        /// </summary>
        public int m_UID;	// Boss
       // 缺省构造函数
       public SGuildBossGetGiftReq()
      {
      }
  
      // 描述
      public override sMemberInfo[] GetDesc()
      {
          // One eInt entry, matching the one case in GetMemberValue.
          sMemberInfo[] pInfo = new sMemberInfo[1];

          pInfo[0].name = "UID";
          pInfo[0].type = sMemberInfo.MIType.eInt;
          pInfo[0].size = sizeof(System.Int32);
          pInfo[0].count = 0;

          return pInfo;
      }
      
      // 运行时取得成员对象值
      public override object GetMemberValue(int idx)
      { 
          switch(idx)
          {
          case 0:
             return m_UID;
          }
          return 0;
      }
    }
            // ==================================================================================================================
    //请求获取Boss战结束礼物ACK

    public class SGuildBossGetGiftAck : CMessage
    {
        public int m_UID;	// Boss
       /// <summary>
       /// Index 1, a byte, described as eByte with size 1.
       /// </summary>
       public byte m_Result;	// 错误码
       // 缺省构造函数
       public SGuildBossGetGiftAck()
      {
      }
  
      // 描述
      public override sMemberInfo[] GetDesc()
      {
          sMemberInfo[] pInfo = new sMemberInfo[2];

          pInfo[0].name = "UID";
          pInfo[0].type = sMemberInfo.MIType.eInt;
          pInfo[0].size = sizeof(System.Int32);
          pInfo[0].count = 0;

          pInfo[1].name = "Result";
          pInfo[1].type = sMemberInfo.MIType.eByte;
          pInfo[1].size = sizeof(System.Byte);
          pInfo[1].count = 0;

          return pInfo;
      }
  
      // 运行时取得成员对象值
      public override object GetMemberValue(int idx)
      { 
          switch(idx)
          {
          case 0:
             return m_UID;
          case 1:
             return m_Result;
          }
         // Indexes other than 0 and 1 return a boxed int 0.
         return 0;
     }
    }












        //公会BOSS
    public class SBossParticipant : CMessage
    {
	// 角色DBID
        public UInt64 m_RoleDBID;
	// 角色名
        public Byte[] m_Name;//char

	// 血量
        public UInt64 m_Blood;  //模板血量 - 伤害
	// 攻击次数
        public Int32 m_AttackCount;
	// 可领取礼物数量
        public Byte m_RcvdGiftsCount;
	// 领取礼物UID
        public Int32[] m_RcvdGiftsUID;

        /// <summary>
        /// Allocates the name buffer at 32 bytes and the gift UID list at 100 ints, matching counts
        /// 32 and 100 in GetDesc entries 1 and 5. Both arrays start zero-filled.
        /// </summary>
        public SBossParticipant()
	{
		m_Name = new Byte[32];
		m_RcvdGiftsUID = new Int32[100];
	}

        // 描述
        public override sMemberInfo[] GetDesc()
        {
            // Six entries. Name is described as a block of 32 eByte elements rather than as a
            // string, and RcvdGiftsUID as 100 eInt elements.
            sMemberInfo[] pInfo = new sMemberInfo[6];

            pInfo[0].name = "RoleDBID";
            pInfo[0].type = sMemberInfo.MIType.eUInt64;
            pInfo[0].size = sizeof(System.UInt64);
            pInfo[0].count = 0;

            pInfo[1].name = "Name";
            pInfo[1].type = sMemberInfo.MIType.eByte;
            pInfo[1].size = sizeof(System.Byte);
            pInfo[1].count = 32;

            pInfo[2].name = "Blood";
            pInfo[2].type = sMemberInfo.MIType.eUInt64;
            pInfo[2].size = sizeof(System.UInt64);
            pInfo[2].count = 0;

            pInfo[3].name = "AttackCount";
            pInfo[3].type = sMemberInfo.MIType.eInt;
            pInfo[3].size = sizeof(System.Int32);
            pInfo[3].count = 0;

            // The count is a byte of its own and may range from 0 to 255. The RcvdGiftsUID array
            // keeps 100 slots regardless of it.
            pInfo[4].name = "RcvdGiftsCount";
            pInfo[4].type = sMemberInfo.MIType.eByte;
            pInfo[4].size = sizeof(System.Byte);
            pInfo[4].count = 0;

            pInfo[5].name = "RcvdGiftsUID";
            pInfo[5].type = sMemberInfo.MIType.eInt;
            pInfo[5].size = sizeof(System.Int32);
            pInfo[5].count = 100;

            return pInfo;
        }

        // 运行时取得成员对象值
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_RoleDBID;
                case 1:
                    // Returns the array reference itself, so a caller sees the live buffer, and
                    // writes through it change this message.
                    return m_Name;
                case 2:
                    return m_Blood;
                case 3:
                    return m_AttackCount;
                case 4:
                    return m_RcvdGiftsCount;
                case 5:
                    return m_RcvdGiftsUID;
            }
            return 0;
        }
    }



        // 公会Boss
    public class SGuildBoss : CMessage
    {
	// Boss唯一UID
        public Int32 m_UID;
	// Boss模板ID
        public Int32 m_TID;
	// Boss召唤者
        public Byte m_Sponsor;
	// 共荡内总伤害
        public UInt64 m_Damage;
	// 参与者数量
        public Byte m_Count;
	// 参与者
        public HeaderProto.SBossParticipant[] m_Participants;
	// Boss出现时间间1秒/fps*cycle表示开始战斗
        public UInt64 m_StartTime;
        // 状态
        public Byte m_State;
        // 可否由成员进入开启 0 不开启 1可开启
        public Byte m_CanEnter;

        /// <summary>
        /// Last field, at index 9 in both GetDesc and GetMemberValue.
        /// </summary>
        public Int32 m_SummonCount;

        public SGuildBoss()
	{
		// Creates 100 participant slots. Each slot stays null until an SBossParticipant is
		// assigned to it, because the array holds references.
		m_Participants = new HeaderProto.SBossParticipant[100];
	}

        // 描述
        public override sMemberInfo[] GetDesc()
        {
            // Ten entries. Index 5 is the nested participant array, with size 0 and count 100.
            // StartTime, State, CanEnter and SummonCount follow at 6 to 9.
            sMemberInfo[] pInfo = new sMemberInfo[10];

            pInfo[0].name = "UID";
            pInfo[0].type = sMemberInfo.MIType.eInt;
            pInfo[0].size = sizeof(System.Int32);
            pInfo[0].count = 0;

            pInfo[1].name = "TID";
            pInfo[1].type = sMemberInfo.MIType.eInt;
            pInfo[1].size = sizeof(System.Int32);
            pInfo[1].count = 0;

            pInfo[2].name = "Sponsor";
            pInfo[2].type = sMemberInfo.MIType.eByte;
            pInfo[2].size = sizeof(System.Byte);
            pInfo[2].count = 0;

            pInfo[3].name = "Damage";
            pInfo[3].type = sMemberInfo.MIType.eUInt64;
            pInfo[3].size = sizeof(System.UInt64);
            pInfo[3].count = 0;

            pInfo[4].name = "Count";
            pInfo[4].type = sMemberInfo.MIType.eByte;
            pInfo[4].size = sizeof(System.Byte);
            pInfo[4].count = 0;

            pInfo[5].name = "Participants";
            pInfo[5].type = sMemberInfo.MIType.eMessage;
            pInfo[5].size = 0;
            pInfo[5].count = 100;

            pInfo[6].name = "StartTime";
            pInfo[6].type = sMemberInfo.MIType.eUInt64;
            pInfo[6].size = sizeof(System.UInt64);
            pInfo[6].count = 0;

            pInfo[7].name = "State";
            pInfo[7].type = sMemberInfo.MIType.eByte;
            pInfo[7].size = sizeof(System.Byte);
            pInfo[7].count = 0;

            pInfo[8].name = "CanEnter";
            pInfo[8].type = sMemberInfo.MIType.eByte;
            pInfo[8].size = sizeof(System.Byte);
            pInfo[8].count = 0;

            pInfo[9].name = "SummonCount";
            pInfo[9].type = sMemberInfo.MIType.eInt;
            pInfo[9].size = sizeof(System.Int32);
            pInfo[9].count = 0;


            return pInfo;
        }

        // 运行时取得成员对象值
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_UID;
                case 1:
                    return m_TID;
                case 2:
                    return m_Sponsor;
                case 3:
                    return m_Damage;
                case 4:
                    return m_Count;
                case 5:
                    // Returns the whole participant array, including any slots still null.
                    return m_Participants;
                case 6:
                    return m_StartTime;
                case 7:
                    return m_State;
                case 8:
                    return m_CanEnter;
                case 9:
                    return m_SummonCount;
            }
            return 0;
        }
    }


        // 公会Boss列表
    public class SGuildBosses : CMessage
    {
        /// <summary>
        /// A byte count kept apart from m_GuildBoss, whose length stays 16.
        /// </summary>
        public Byte m_Count;//n*4级公会上限4个在开启没关闭前不在开启
	    public HeaderProto.SGuildBoss[] m_GuildBoss;

        public SGuildBosses()
	    {
    		// Sixteen null slots, matching count 16 in GetDesc entry 1. Each must receive an
    		// SGuildBoss before use.
    		m_GuildBoss = new HeaderProto.SGuildBoss[16];
	    }

        // 描述
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] pInfo = new sMemberInfo[2];

            pInfo[0].name = "Count";
            pInfo[0].type = sMemberInfo.MIType.eByte;
            pInfo[0].size = sizeof(System.Byte);
            pInfo[0].count = 0;

            pInfo[1].name = "GuildBoss";
            pInfo[1].type = sMemberInfo.MIType.eMessage;
            pInfo[1].size = 0;
            // Count 16 here must match the 16 allocated in the constructor for the description to
            // agree with the array returned at index 1.
            pInfo[1].count = 16;

            return pInfo;
        }

        // 运行时取得成员对象值
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Count;
                case 1:
                    return m_GuildBoss;
            }
            return 0;
        }
    }


    // 帮派动态
    public class SGuildCache : CMessage
    {
	// 玩家DBId
	    public UInt64 m_GuildDBId;
	// 帮派ID
        public Int32 m_GuildId;
    	// 帮派名字
        public Byte[] m_GuildName;
	// 帮派今日活动
        public Int32 m_GuildDayActivity;
	// 帮派贡献
        public Int32 m_GuildContribution;
	// 帮派点数
        public Int32 m_GuildCoin1;
	// 帮派战等级
        public Int32 m_GuildPVPLevel;
	//在否在线
        public Byte m_IsOnline;
	// 加入时间
        public UInt64 m_JoinTM;

        public SGuildCache()
	{
		// A 21-byte name buffer, zero-filled, matching count 21 in GetDesc entry 2.
		m_GuildName = new Byte[21];
	}

        // 描述
        public override sMemberInfo[] GetDesc()
        {
            // Nine entries, from GuildDBId at 0 to JoinTM at 8. Both ends are eUInt64, and the
            // middle mixes ints and one byte.
            sMemberInfo[] pInfo = new sMemberInfo[9];

            pInfo[0].name = "GuildDBId";
            pInfo[0].type = sMemberInfo.MIType.eUInt64;
            pInfo[0].size = sizeof(System.UInt64);
            pInfo[0].count = 0;

            pInfo[1].name = "GuildId";
            pInfo[1].type = sMemberInfo.MIType.eInt;
            pInfo[1].size = sizeof(System.Int32);
            pInfo[1].count = 0;

            pInfo[2].name = "GuildName";
            pInfo[2].type = sMemberInfo.MIType.eByte;
            pInfo[2].size = sizeof(System.Byte);
            pInfo[2].count = 21;

            pInfo[3].name = "GuildDayActivity";
            pInfo[3].type = sMemberInfo.MIType.eInt;
            pInfo[3].size = sizeof(System.Int32);
            pInfo[3].count = 0;

            pInfo[4].name = "GuildContribution";
            pInfo[4].type = sMemberInfo.MIType.eInt;
            pInfo[4].size = sizeof(System.Int32);
            pInfo[4].count = 0;

            pInfo[5].name = "GuildCoin1";
            pInfo[5].type = sMemberInfo.MIType.eInt;
            pInfo[5].size = sizeof(System.Int32);
            pInfo[5].count = 0;

            pInfo[6].name = "GuildPVPLevel";
            pInfo[6].type = sMemberInfo.MIType.eInt;
            pInfo[6].size = sizeof(System.Int32);
            pInfo[6].count = 0;

            pInfo[7].name = "IsOnline";
            pInfo[7].type = sMemberInfo.MIType.eByte;
            pInfo[7].size = sizeof(System.Byte);
            pInfo[7].count = 0;

            pInfo[8].name = "JoinTM";
            pInfo[8].type = sMemberInfo.MIType.eUInt64;
            pInfo[8].size = sizeof(System.UInt64);
            pInfo[8].count = 0;

            return pInfo;
        }

        // 运行时取得成员对象值
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_GuildDBId;
                case 1:
                    return m_GuildId;
                case 2:
                    // Returns the live 21-byte buffer, not a copy.
                    return m_GuildName;
                case 3:
                    return m_GuildDayActivity;
                case 4:
                    return m_GuildContribution;
                case 5:
                    return m_GuildCoin1;
                case 6:
                    return m_GuildPVPLevel;
                case 7:
                    return m_IsOnline;
                case 8:
                    return m_JoinTM;
            }
            return 0;
        }
    }













    // ==================================================================================================================
    // SGuildDayActivityGift	-- 帮派每日活跃度奖励

    public class SGuildDayActivityGift : CMessage
    {
        public Int32 m_UID;				// 礼包ID
        public Byte m_GiftReceived;		// 是否已经领取
        public Int32 m_NeedActivity;	// 所需每日活跃度
        public Byte m_Count;			// 物品数量
        public HeaderProto.SBaseItemInfo[] m_GiftItems;		// 礼包物品

        public SGuildDayActivityGift()
		{
			// Three null item slots, matching count 3 in GetDesc entry 4. m_Count is a separate
			// byte and does not resize the array.
			m_GiftItems = new HeaderProto.SBaseItemInfo[3];
		}

        // 描述
        public override sMemberInfo[] GetDesc()
        {
            // Five entries; the nested item array is the last, at index 4.
            sMemberInfo[] pInfo = new sMemberInfo[5];

            pInfo[0].name = "UID";
            pInfo[0].type = sMemberInfo.MIType.eInt;
            pInfo[0].size = sizeof(System.Int32);
            pInfo[0].count = 0;

            pInfo[1].name = "GiftReceived";
            pInfo[1].type = sMemberInfo.MIType.eByte;
            pInfo[1].size = sizeof(System.Byte);
            pInfo[1].count = 0;

            pInfo[2].name = "NeedActivity";
            pInfo[2].type = sMemberInfo.MIType.eInt;
            pInfo[2].size = sizeof(System.Int32);
            pInfo[2].count = 0;

            pInfo[3].name = "Count";
            pInfo[3].type = sMemberInfo.MIType.eByte;
            pInfo[3].size = sizeof(System.Byte);
            pInfo[3].count = 0;

            pInfo[4].name = "GiftItems";
            pInfo[4].type = sMemberInfo.MIType.eMessage;
            pInfo[4].size = 0;
            pInfo[4].count = 3;

            return pInfo;
        }

        // 运行时取得成员对象值
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_UID;
                case 1:
                    return m_GiftReceived;
                case 2:
                    return m_NeedActivity;
                case 3:
                    return m_Count;
                case 4:
                    return m_GiftItems;
            }
            return 0;
        }
    }


    // ==================================================================================================================
    // SGuildDayActivityReq	-- 发送帮派每日活跃度信息请求

    public class SGuildDayActivityReq : CMessage
    {
        // 缺省构造函数
        public SGuildDayActivityReq()
        {
        }
    }


    // ==================================================================================================================
    // SGuildDayActivityAck	-- 发送帮派每日活跃度信息应答

    public class SGuildDayActivityAck : CMessage
    {
        public Byte m_Result;		// 结果
        public Int32 m_GuildDayActivity;	// 帮派每日活跃度
        public Byte m_Count;		// 礼包数量
        /// <summary>
        /// Sixteen gift slots, with a byte m_Count stored beside them at index 2.
        /// </summary>
        public HeaderProto.SGuildDayActivityGift[] m_GiftList;		// 礼包列表

        public SGuildDayActivityAck()
        {
            // All 16 entries start null. Each SGuildDayActivityGift placed here allocates its own
            // three item slots.
            m_GiftList = new HeaderProto.SGuildDayActivityGift[16];
        }

        // 描述
        public override sMemberInfo[] GetDesc()
        {
            // Four entries: Result as a byte, the activity total as an int, the gift count as a
            // byte, then the 16-slot nested list.
            sMemberInfo[] pInfo = new sMemberInfo[4];

            pInfo[0].name = "Result";
            pInfo[0].type = sMemberInfo.MIType.eByte;
            pInfo[0].size = sizeof(System.Byte);
            pInfo[0].count = 0;

            pInfo[1].name = "GuildDayActivity";
            pInfo[1].type = sMemberInfo.MIType.eInt;
            pInfo[1].size = sizeof(System.Int32);
            pInfo[1].count = 0;

            pInfo[2].name = "Count";
            pInfo[2].type = sMemberInfo.MIType.eByte;
            pInfo[2].size = sizeof(System.Byte);
            pInfo[2].count = 0;

            pInfo[3].name = "GiftList";
            pInfo[3].type = sMemberInfo.MIType.eMessage;
            pInfo[3].size = 0;
            pInfo[3].count = 16;

            return pInfo;
        }

        // 运行时取得成员对象值
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Result;
                case 1:
                    return m_GuildDayActivity;
                case 2:
                    return m_Count;
                case 3:
                    return m_GiftList;
            }
            return 0;
        }
    }


    // ==================================================================================================================
    // SGuildDayActivityGiftReq	-- 发送帮派每日活跃度奖励领取请求

    public class SGuildDayActivityGiftReq : CMessage
    {
        /// <summary>
        /// The only field, index 0, an Int32.
        /// </summary>
        public Int32 m_UID;		// 奖励项UID
        // 缺省构造函数
        public SGuildDayActivityGiftReq()
        {
        }

        // 描述
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] pInfo = new sMemberInfo[1];

            pInfo[0].name = "UID";
            pInfo[0].type = sMemberInfo.MIType.eInt;
            pInfo[0].size = sizeof(System.Int32);
            pInfo[0].count = 0;

            return pInfo;
        }

        // 运行时取得成员对象值
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_UID;
            }
            return 0;
        }
    }
    // ==================================================================================================================
    // SGuildDayActivityGiftAck	-- 发送帮派每日活跃度奖励领取应答

    public class SGuildDayActivityGiftAck : CMessage
    {
        public Byte m_Result;		// 结果
        /// <summary>
        /// Created eagerly, so GetMemberValue(1) returns an object rather than null. Its own three
        /// item slots start null.
        /// </summary>
        public HeaderProto.SGuildDayActivityGift m_NewGiftInfo = new HeaderProto.SGuildDayActivityGift();	// 新礼包信息

        public SGuildDayActivityGiftAck()
        {
        }

        // 描述
        public override sMemberInfo[] GetDesc()
        {
            // Two entries. NewGiftInfo is a single nested message, so its count is 0.
            sMemberInfo[] pInfo = new sMemberInfo[2];

            pInfo[0].name = "Result";
            pInfo[0].type = sMemberInfo.MIType.eByte;
            pInfo[0].size = sizeof(System.Byte);
            pInfo[0].count = 0;

            pInfo[1].name = "NewGiftInfo";
            pInfo[1].type = sMemberInfo.MIType.eMessage;
            pInfo[1].size = 0;
            pInfo[1].count = 0;

            return pInfo;
        }

        // 运行时取得成员对象值
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Result;
                case 1:
                    return m_NewGiftInfo;
            }
            return 0;
        }
    }

#region GM

    // ==================================================================================================================
    // SGMInfo	-- 发送GM命令

    public class SGMInfo : CMessage
    {
        /// <summary>
        /// No constructor is declared, so the default C# constructor applies and every field starts
        /// at 0.
        /// </summary>
        public Int32 m_Seq;		// 用于区分每次操作的数据
        public UInt64 m_RoleDBID;
        public UInt32 m_ClientID;	// 根据不同的客户端来做加密,多条平台线
        public UInt32 m_CheckID;	// 验证是否为正确的消息

        // 描述
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] pInfo = new sMemberInfo[4];

            pInfo[0].name = "Seq";
            pInfo[0].type = sMemberInfo.MIType.eInt;
            pInfo[0].size = sizeof(System.Int32);
            pInfo[0].count = 0;

            pInfo[1].name = "RoleDBID";
            pInfo[1].type = sMemberInfo.MIType.eUInt64;
            pInfo[1].size = sizeof(System.UInt64);
            pInfo[1].count = 0;

            pInfo[2].name = "ClientID";
            // eUInt is the tag used for the two UInt32 fields, kept distinct from eInt for Int32
            // and eUInt64 for RoleDBID.
            pInfo[2].type = sMemberInfo.MIType.eUInt;
            pInfo[2].size = sizeof(System.UInt32);
            pInfo[2].count = 0;

            pInfo[3].name = "CheckID";
            pInfo[3].type = sMemberInfo.MIType.eUInt;
            pInfo[3].size = sizeof(System.UInt32);
            pInfo[3].count = 0;

            return pInfo;
        }

        // 运行时取得成员对象值
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Seq;
                case 1:
                    return m_RoleDBID;
                case 2:
                    return m_ClientID;
                case 3:
                    return m_CheckID;
            }
            // Indexes outside 0 to 3 return a boxed int 0.
            return 0;
        }
    }

#endregion

#region SKy

    /// <summary>
    /// Seven scalar or byte-buffer fields; Name is the only array.
    /// </summary>
    public class SKYRANK : CMessage
    {
        public UInt64 m_DBID;
        public Byte[] m_Name;       //char
        public Int32 m_WarType;
        public Int32 m_WarResult;
        /// <summary>
        /// A UInt32, described as eUInt with size 4.
        /// </summary>
        public UInt32 m_WarTime;
        public Int32 m_Rank;
        public Int32 m_Revenge;

        // 缺省构造函数
        public SKYRANK()
        {
            // A 256-byte zero-filled name buffer, matching count 256 in GetDesc entry 1.
            m_Name = new Byte[256];
        }
        // 描述
        public override sMemberInfo[] GetDesc()
        {
            // Seven entries in declaration order, from DBID at 0 to Revenge at 6.
            sMemberInfo[] pInfo = new sMemberInfo[7];

            pInfo[0].name = "DBID";
            pInfo[0].type = sMemberInfo.MIType.eUInt64;
            pInfo[0].size = sizeof(System.UInt64);
            pInfo[0].count = 0;

            pInfo[1].name = "Name";
            pInfo[1].type = sMemberInfo.MIType.eByte;
            pInfo[1].size = sizeof(System.Byte);
            pInfo[1].count = 256;

            pInfo[2].name = "WarType";
            pInfo[2].type = sMemberInfo.MIType.eInt;
            pInfo[2].size = sizeof(System.Int32);
            pInfo[2].count = 0;

            pInfo[3].name = "WarResult";
            pInfo[3].type = sMemberInfo.MIType.eInt;
            pInfo[3].size = sizeof(System.Int32);
            pInfo[3].count = 0;

            pInfo[4].name = "WarTime";
            pInfo[4].type = sMemberInfo.MIType.eUInt;
            pInfo[4].size = sizeof(System.UInt32);
            pInfo[4].count = 0;

            pInfo[5].name = "Rank";
            pInfo[5].type = sMemberInfo.MIType.eInt;
            pInfo[5].size = sizeof(System.Int32);
            pInfo[5].count = 0;

            pInfo[6].name = "Revenge";
            pInfo[6].type = sMemberInfo.MIType.eInt;
            pInfo[6].size = sizeof(System.Int32);
            pInfo[6].count = 0;

            return pInfo;
        }

        // 运行时取得成员对象值
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_DBID;
                case 1:
                    // Returns the live 256-byte array reference.
                    return m_Name;
                case 2:
                    return m_WarType;
                case 3:
                    return m_WarResult;
                case 4:
                    return m_WarTime;
                case 5:
                    return m_Rank;
                case 6:
                    return m_Revenge;
            }
            return 0;
        }
    }



    /// <summary>
    /// Two ints with no constructor, so both start at 0.
    /// </summary>
    public class SKYWORSHIP : CMessage
    {
        public Int32 m_Rank;
        public Int32 m_CanWorship;

        // 描述
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] pInfo = new sMemberInfo[2];

            pInfo[0].name = "Rank";
            pInfo[0].type = sMemberInfo.MIType.eInt;
            pInfo[0].size = sizeof(System.Int32);
            pInfo[0].count = 0;

            pInfo[1].name = "CanWorship";
            pInfo[1].type = sMemberInfo.MIType.eInt;
            pInfo[1].size = sizeof(System.Int32);
            pInfo[1].count = 0;

            return pInfo;
        }

        // 运行时取得成员对象值
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Rank;
                case 1:
                    return m_CanWorship;
            }
            return 0;
        }
    }

    public class SKYWORSHIPS : CMessage
    {
      /// <summary>
      /// An Int32 count, unlike the byte counts in the guild messages. The description at index 0
      /// says eInt to match.
      /// </summary>
      public Int32 m_Count;
      public HeaderProto.SKYWORSHIP[] m_Worships;

      public SKYWORSHIPS()
      {
          // Three null slots, matching count 3 in GetDesc entry 1.
          m_Worships = new HeaderProto.SKYWORSHIP[3];
      }
  
      // 描述
      public override sMemberInfo[] GetDesc()
      {
          sMemberInfo[] pInfo = new sMemberInfo[2];

          pInfo[0].name = "Count";
          pInfo[0].type = sMemberInfo.MIType.eInt;
          pInfo[0].size = sizeof(System.Int32);
          pInfo[0].count = 0;

          pInfo[1].name = "Worships";
          pInfo[1].type = sMemberInfo.MIType.eMessage;
          pInfo[1].size = 0;
          pInfo[1].count = 3;

          return pInfo;
      }
  
      // 运行时取得成员对象值
      public override object GetMemberValue(int idx)
      { 
          switch(idx)
          {
          case 0:
             return m_Count;
          case 1:
             return m_Worships;
          }
          return 0;
      }
    }

    public class SKYSHOP : CMessage
    {
        /// <summary>
        /// The comment's range 1-30 has the same size as the 30 slots SKYSHOPS allocates; nothing
        /// here enforces the range.
        /// </summary>
        public Int32 m_SID;        // 位置 1-30
        public Int32 m_CanBuy;     // 是否可购买

        // 描述
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] pInfo = new sMemberInfo[2];

            pInfo[0].name = "SID";
            pInfo[0].type = sMemberInfo.MIType.eInt;
            pInfo[0].size = sizeof(System.Int32);
            pInfo[0].count = 0;

            pInfo[1].name = "CanBuy";
            pInfo[1].type = sMemberInfo.MIType.eInt;
            pInfo[1].size = sizeof(System.Int32);
            pInfo[1].count = 0;

            return pInfo;
        }

        // 运行时取得成员对象值
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_SID;
                case 1:
                    return m_CanBuy;
            }
            return 0;
        }
    }

    public class SKYSHOPS : CMessage
    {
        public Int32 m_Count;       // 商品数量
        public HeaderProto.SKYSHOP[] m_Shops;  //商品列表

        public SKYSHOPS()
        {
            // Thirty null slots, matching count 30 in GetDesc entry 1. m_Count is an independent
            // Int32.
            m_Shops = new HeaderProto.SKYSHOP[30];
        }

        // 描述
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] pInfo = new sMemberInfo[2];

            pInfo[0].name = "Count";
            pInfo[0].type = sMemberInfo.MIType.eInt;
            pInfo[0].size = sizeof(System.Int32);
            pInfo[0].count = 0;

            pInfo[1].name = "Shops";
            pInfo[1].type = sMemberInfo.MIType.eMessage;
            pInfo[1].size = 0;
            pInfo[1].count = 30;

            return pInfo;
        }

        // 运行时取得成员对象值
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Count;
                case 1:
                    return m_Shops;
            }
            return 0;
        }
    }

    public class SKYRANKS : CMessage
    {
        public Int32 m_Count;
        public HeaderProto.SKYRANK[] m_Sky;

        public SKYRANKS()
        {
            // Twenty null SKYRANK slots, matching count 20 in GetDesc entry 1. Each SKYRANK placed
            // here brings its own 256-byte name buffer.
            m_Sky = new HeaderProto.SKYRANK[20];
        }

        // 描述
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] pInfo = new sMemberInfo[2];

            pInfo[0].name = "Count";
            pInfo[0].type = sMemberInfo.MIType.eInt;
            pInfo[0].size = sizeof(System.Int32);
            pInfo[0].count = 0;

            pInfo[1].name = "Sky";
            pInfo[1].type = sMemberInfo.MIType.eMessage;
            pInfo[1].size = 0;
            pInfo[1].count = 20;

            return pInfo;
        }

        // 运行时取得成员对象值
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Count;
                case 1:
                    return m_Sky;
            }
            return 0;
        }
    }

    public class SKYWAR_RESULT : CMessage
    {
        /// <summary>
        /// An Int32 result, where the guild messages use a byte for results.
        /// </summary>
        public Int32 m_Result;
        // 描述
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] pInfo = new sMemberInfo[1];

            pInfo[0].name = "Result";
            pInfo[0].type = sMemberInfo.MIType.eInt;
            pInfo[0].size = sizeof(System.Int32);
            pInfo[0].count = 0;

            return pInfo;
        }

        // 运行时取得成员对象值
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Result;
            }
            return 0;
        }
    }

    /// <summary>
    /// Four Int32 counters with no constructor, all starting at 0.
    /// </summary>
    public class SKYWAR : CMessage
    {
        public Int32 m_Count;
        public Int32 m_MaxCount;
        public Int32 m_BuyCount;
        public Int32 m_CurBuyCount;

        // 描述
        public override sMemberInfo[] GetDesc()
        {
            // Four eInt entries, in the same order as the switch: Count, MaxCount, BuyCount,
            // CurBuyCount.
            sMemberInfo[] pInfo = new sMemberInfo[4];

            pInfo[0].name = "Count";
            pInfo[0].type = sMemberInfo.MIType.eInt;
            pInfo[0].size = sizeof(System.Int32);
            pInfo[0].count = 0;

            pInfo[1].name = "MaxCount";
            pInfo[1].type = sMemberInfo.MIType.eInt;
            pInfo[1].size = sizeof(System.Int32);
            pInfo[1].count = 0;

            pInfo[2].name = "BuyCount";
            pInfo[2].type = sMemberInfo.MIType.eInt;
            pInfo[2].size = sizeof(System.Int32);
            pInfo[2].count = 0;

            pInfo[3].name = "CurBuyCount";
            pInfo[3].type = sMemberInfo.MIType.eInt;
            pInfo[3].size = sizeof(System.Int32);
            pInfo[3].count = 0;

            return pInfo;
        }

        // 运行时取得成员对象值
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Count;
                case 1:
                    return m_MaxCount;
                case 2:
                    return m_BuyCount;
                case 3:
                    return m_CurBuyCount;
            }
            return 0;
        }
    }

#endregion

#region Chaos

    public class SChaosAllData : CMessage
    {
        public Int32 m_Rank;
        public Int32 m_TotalKill;
        public Int32 m_MaxCombolKill;
        public Int32 m_MaxPoint;

        public Int32 m_AvaTimes;
        public Int32 m_AvaBuyTimes;

        // 描述
        public override sMemberInfo[] GetDesc()
        {
            // Six eInt entries, one per field, in declaration order.
            sMemberInfo[] pInfo = new sMemberInfo[6];

            pInfo[0].name = "Rank";
            pInfo[0].type = sMemberInfo.MIType.eInt;
            pInfo[0].size = sizeof(System.Int32);
            pInfo[0].count = 0;

            pInfo[1].name = "TotalKill";
            pInfo[1].type = sMemberInfo.MIType.eInt;
            pInfo[1].size = sizeof(System.Int32);
            pInfo[1].count = 0;

            pInfo[2].name = "MaxCombolKill";
            pInfo[2].type = sMemberInfo.MIType.eInt;
            pInfo[2].size = sizeof(System.Int32);
            pInfo[2].count = 0;

            pInfo[3].name = "MaxPoint";
            pInfo[3].type = sMemberInfo.MIType.eInt;
            pInfo[3].size = sizeof(System.Int32);
            pInfo[3].count = 0;

            pInfo[4].name = "AvaTimes";
            pInfo[4].type = sMemberInfo.MIType.eInt;
            pInfo[4].size = sizeof(System.Int32);
            pInfo[4].count = 0;

            pInfo[5].name = "AvaBuyTimes";
            pInfo[5].type = sMemberInfo.MIType.eInt;
            pInfo[5].size = sizeof(System.Int32);
            pInfo[5].count = 0;

            return pInfo;
        }

        // 运行时取得成员对象值
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Rank;
                case 1:
                    return m_TotalKill;
                case 2:
                    return m_MaxCombolKill;
                case 3:
                    return m_MaxPoint;
                case 4:
                    return m_AvaTimes;
                case 5:
                    return m_AvaBuyTimes;
            }
            return 0;
        }
    }

    public class SChaosBattleData : CMessage
    {
        public Int32 m_Rank;
        public Int32 m_Kill;
        public Int32 m_CombolKill;
        public Int32 m_Point;
        /// <summary>
        /// The only 64-bit field, described as eUInt64 with size 8, at index 4.
        /// </summary>
        public UInt64 m_StopTime;       //复活时间

        // 描述
        public override sMemberInfo[] GetDesc()
        {
            // Five entries: four ints, then StopTime.
            sMemberInfo[] pInfo = new sMemberInfo[5];

            pInfo[0].name = "Rank";
            pInfo[0].type = sMemberInfo.MIType.eInt;
            pInfo[0].size = sizeof(System.Int32);
            pInfo[0].count = 0;

            pInfo[1].name = "Kill";
            pInfo[1].type = sMemberInfo.MIType.eInt;
            pInfo[1].size = sizeof(System.Int32);
            pInfo[1].count = 0;

            pInfo[2].name = "CombolKill";
            pInfo[2].type = sMemberInfo.MIType.eInt;
            pInfo[2].size = sizeof(System.Int32);
            pInfo[2].count = 0;

            pInfo[3].name = "Point";
            pInfo[3].type = sMemberInfo.MIType.eInt;
            pInfo[3].size = sizeof(System.Int32);
            pInfo[3].count = 0;

            pInfo[4].name = "StopTime";
            pInfo[4].type = sMemberInfo.MIType.eUInt64;
            pInfo[4].size = sizeof(System.UInt64);
            pInfo[4].count = 0;

            return pInfo;
        }

        // 运行时取得成员对象值
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Rank;
                case 1:
                    return m_Kill;
                case 2:
                    return m_CombolKill;
                case 3:
                    return m_Point;
                case 4:
                    return m_StopTime;
            }
            return 0;
        }
    }

    public partial class SChaosResultData : CMessage
    {
        /// <summary>
        /// A UInt64 role ID, with the player name buffer right after it.
        /// </summary>
        public UInt64 m_RoleId;		//角色ID
        public Byte[] m_Name;	//玩家姓名char
        public Int32 m_Level;		//玩家等级
        public Byte m_Job;			//玩家职业
        public Byte m_Sex;			//玩家性别
        public Byte m_HairStyle;	//发型
        public Byte m_HairColor;	//发色

        public Int32 m_MiliLvl;		//角色 expserarea -> miliexp 客户端对应地区战功经验来计算出等级
        public Int32 m_Rank;		//排名
        public Int32 m_Kill;		//击杀数
        public Int32 m_Killed;		//被杀数
        public Int32 m_MaxCombolKill;	//最大连杀
        public Int32 m_Point;			//积分
        public Int32 m_VIPLevel;		//vip等级

        public SChaosResultData()
        {
            // Only the name buffer is allocated, at 32 zero bytes. Every other field starts at
            // zero.
            m_Name = new Byte[32];
        }
    }

#endregion


#region Red

    public class SRedPointNtf : CMessage
    {
      /// <summary>
      /// Index 0, one byte. This has the same layout as SRedPointOpen.
      /// </summary>
      public Byte m_Type;       // 红点类型 

    // 描述
    public override sMemberInfo[] GetDesc()
    {
        // One eByte entry, answered by case 0 in GetMemberValue.
        sMemberInfo[] pInfo = new sMemberInfo[1];

        pInfo[0].name = "Type";
        pInfo[0].type = sMemberInfo.MIType.eByte;
        pInfo[0].size = sizeof(System.Byte);
        pInfo[0].count = 0;

        return pInfo;
    }

    // 运行时取得成员对象值
    public override object GetMemberValue(int idx)
    {
        switch (idx)
        {
            case 0:
                return m_Type;
        }
        return 0;
        }
    }

    //红点全部打开
    public class SRedPointOpen : CMessage
    {
        /// <summary>
        /// Same single-byte layout as SRedPointNtf: one byte at index 0.
        /// </summary>
        public Byte m_Type;       // 红点类型 

        // 描述
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] pInfo = new sMemberInfo[1];

            pInfo[0].name = "Type";
            pInfo[0].type = sMemberInfo.MIType.eByte;
            pInfo[0].size = sizeof(System.Byte);
            pInfo[0].count = 0;

            return pInfo;
        }

        // 运行时取得成员对象值
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Type;
            }
            // Any index other than 0 returns a boxed int 0, not a byte.
            return 0;
        }
    }

#endregion

    public partial class SGuildPartyAddSauceAck : CMessage
    {
        // 运行时取得成员对象值
        public override object GetMemberValue(int idx)
        {
            // Maps index 0 to m_UID and index 1 to m_Result. Any other index returns the boxed int
            // 0, as in the other messages.
            switch (idx)
            {
                case 0:
                    return m_UID;
                case 1:
                    return m_Result;
            }
            return 0;
        }
    }

};
