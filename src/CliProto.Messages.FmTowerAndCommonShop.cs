/*
 * Defines network messages for a pet buff, chaos-battle sync, summon appearance, a kill notice, a
 * multi-level tower mode and a common shop, each as a CMessage subclass nested in CliProto. Every
 * class that has a static_id copies it into id in its constructor, so that number identifies the
 * message type. Where a class defines GetDesc, it returns an ordered table of field name, wire
 * type, byte size and repeat count, and GetMemberValue(idx) returns the field at the same
 * position, so both methods must list fields in the same order. Array fields are allocated at a
 * fixed capacity in constructors, and a separate count field comes before each one in the table.
 */
using System;
using UnityEngine;

using DWORD = System.UInt32;

using BOOL = System.Boolean;

using BYTE = System.Byte;

using SHORT = System.Int16;

using INT32 = System.Int32;

using UINT32 = System.UInt32;

using USHORT = System.UInt16;

using WORD = System.UInt16;

using INT64 = System.Int64;

using UINT64 = System.UInt64;

using tDWORD = System.UInt32;

using tBOOL = System.Boolean;

using tBYTE = System.Byte;

using tSHORT = System.Int16;

using tINT32 = System.Int32;

using tUINT32 = System.UInt32;

using tUSHORT = System.UInt16;

using tWORD = System.UInt16;

using tINT64 = System.Int64;

using tUINT64 = System.UInt64;

public partial class CliProto
{
    // 加入灵兽buff
    public partial class SC_EAT_BUFF_ACK : CMessage
    {
        /// <summary>
        /// Copies static_id into the instance, reading it at construction time, so a later change
        /// to static_id only affects instances built afterwards.
        /// </summary>
        public SC_EAT_BUFF_ACK()
        {
            this.id = static_id;
        }

        /// <summary>
        /// Ids in this document are all distinct; reusing one would give two classes the same value
        /// stamped into id.
        /// </summary>
        public static UInt16 static_id = 4322;
        /// <summary>
        /// Builds a new array on every call, so a caller can change the returned table without
        /// affecting later calls. RoleDBID sits at position 0 as an 8-byte unsigned 64-bit entry
        /// and BuffID at position 1 as a 4-byte int; count=0 marks a single value rather than an
        /// array.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[2]{
				new sMemberInfo{name="RoleDBID",    type=sMemberInfo.MIType.eUInt64,  size=8, count=0},
				new sMemberInfo{name="BuffID",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
			};
            return desc;
        }
        /// <summary>
        /// Maps a position in the GetDesc table to the boxed field value: idx 0 gives m_RoleDBID
        /// and idx 1 gives m_BuffID. If the table were reordered without this switch, a name would
        /// be paired with the wrong value.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return this.m_RoleDBID;
                case 1: return this.m_BuffID;
            }
            // An idx outside the table, such as 2 or -1, returns a boxed Int32 zero instead of
            // throwing; unboxing that result as UInt64 would raise InvalidCastException.
            return 0;
        }
    }

    // 角色释放技能请求周围区域玩家该角色宠物的战斗数据
    public class SC_CHAOS_CLIENT_INFO_REQ : CMessage
    {
        public SC_CHAOS_CLIENT_INFO_REQ()
        {
            this.id = static_id;
        }

        public UInt64 m_RoleDBID;
        public int m_Type;
        public int m_TeamID;

        public static UInt16 static_id = 4323;
        /// <summary>
        /// Three scalar entries: an 8-byte id followed by two 4-byte ints, so the declared sizes
        /// add up to 8 + 4 + 4 = 16 bytes.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[3]{
				new sMemberInfo{name="RoleDBID",    type=sMemberInfo.MIType.eUInt64,  size=8, count=0},
				new sMemberInfo{name="Type",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="TeamID",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
			};
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return this.m_RoleDBID;
                case 1: return this.m_Type;
                case 2: return this.m_TeamID;
            }
            // Same fallback as the other messages: idx 3 or above returns a boxed int 0.
            return 0;
        }
    }

    // 混沌乱斗位置同步通知
    public class CS_CHAOS_POSITION_NTF : CMessage
    {
        public CS_CHAOS_POSITION_NTF()
        {
            this.id = static_id;
        }

        public UInt64 m_RoleDBID;
        public int m_TeamID;
        /// <summary>
        /// Starts as an initialised instance, so GetMemberValue(2) returns an object rather than
        /// null until it is reassigned. Nested-message entries in this document always declare size
        /// 0, unlike the scalar entries.
        /// </summary>
        public HeaderProto.SPosInfo m_Position = new HeaderProto.SPosInfo { };

        public static UInt16 static_id = 4324;
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[3]{
				new sMemberInfo{name="RoleDBID",    type=sMemberInfo.MIType.eUInt64,  size=8, count=0},
				new sMemberInfo{name="TeamID",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="Position",    type=sMemberInfo.MIType.eMessage,  size=0, count=0},
			};
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return this.m_RoleDBID;
                case 1: return this.m_TeamID;
                case 2: return this.m_Position;
            }
            return 0;
        }
    }

    // 混沌阵营变化同步通知
    public class SC_CHAOS_CAMP_NTF : CMessage
    {
        public SC_CHAOS_CAMP_NTF()
        {
            this.id = static_id;
            // Allocates all 50 slots up front to match count=50 in the CampInfos entry; the two
            // numbers must change together.
            this.m_CampInfos = new CliProto.SCHAOS_CAMP_INFO[50];
        }

        public int m_Type;
        /// <summary>
        /// Nothing in this class ties this value to the array length, which stays at 50 whatever
        /// m_Count holds.
        /// </summary>
        public int m_Count;
        public CliProto.SCHAOS_CAMP_INFO[] m_CampInfos;

        public static UInt16 static_id = 4330;
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[3]{
				new sMemberInfo{name="Type",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="Count",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="CampInfos",    type=sMemberInfo.MIType.eMessage,  size=0, count=50},
			};
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return this.m_Type;
                case 1: return this.m_Count;
                case 2: return this.m_CampInfos;
            }
            return 0;
        }
    }

    // For PetSummom Appear,因为兽魂界面是在加载后才打开的,所以不作为加载时打开的参数一起发送
    public class SSummonAppear : CMessage
    {
        /// <summary>
        /// Sets no id, unlike the messages that have a static_id; in this document it only appears
        /// as the element type of m_Summons in CS_SUMMON_APPEAR and SC_SUMMON_APPEAR.
        /// </summary>
        public SSummonAppear()
        {
        }

        public UInt64 m_ObjID;
        public int m_Tid;
        public UInt64 m_MasterID;
        public HeaderProto.SPosInfo m_Pos = new HeaderProto.SPosInfo { };

        /// <summary>
        /// Four entries: two 8-byte unsigned ids with a 4-byte int between them, then a nested
        /// position. Both summon messages reuse this layout for each array element.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[4]{
				new sMemberInfo{name="ObjID",    type=sMemberInfo.MIType.eUInt64,  size=8, count=0},
				new sMemberInfo{name="Tid",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="MasterID",    type=sMemberInfo.MIType.eUInt64,  size=8, count=0},
				new sMemberInfo{name="Pos",    type=sMemberInfo.MIType.eMessage,  size=0, count=0},
			};
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return this.m_ObjID;
                case 1: return this.m_Tid;
                case 2: return this.m_MasterID;
                case 3: return this.m_Pos;
            }
            return 0;
        }
    }

    public class CS_SUMMON_APPEAR : CMessage
    {
        public CS_SUMMON_APPEAR()
        {
            this.id = static_id;
            // GS_MAX_SYNC_PET_COUNT sets both this array length and the Summons count in the
            // table, so both follow the constant. SSummonAppear is a class, so each slot starts as
            // null and needs an instance assigned before its members can be read.
            this.m_Summons = new CliProto.SSummonAppear[GS_MAX_SYNC_PET_COUNT];
        }

        /// <summary>
        /// This count is a UInt16, unlike the int counts elsewhere, and the table describes it as
        /// eUShort with size 2 to match.
        /// </summary>
        public UInt16 m_Count;
        public CliProto.SSummonAppear[] m_Summons;

        public static UInt16 static_id = 4331;
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[2]{
				new sMemberInfo{name="Count",    type=sMemberInfo.MIType.eUShort,  size=2, count=0},
				new sMemberInfo{name="Summons",    type=sMemberInfo.MIType.eMessage,  size=0, count=GS_MAX_SYNC_PET_COUNT},
			};
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return this.m_Count;
                case 1: return this.m_Summons;
            }
            return 0;
        }
    }

    public class SC_SUMMON_APPEAR : CMessage
    {
        public SC_SUMMON_APPEAR()
        {
            this.id = static_id;
            // Same fields, table and capacity as CS_SUMMON_APPEAR; only the stamped id (4332
            // rather than 4331) tells the two classes apart.
            this.m_Summons = new CliProto.SSummonAppear[GS_MAX_SYNC_PET_COUNT];
        }

        public UInt16 m_Count;
        public CliProto.SSummonAppear[] m_Summons;

        public static UInt16 static_id = 4332;
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[2]{
				new sMemberInfo{name="Count",    type=sMemberInfo.MIType.eUShort,  size=2, count=0},
				new sMemberInfo{name="Summons",    type=sMemberInfo.MIType.eMessage,  size=0, count=GS_MAX_SYNC_PET_COUNT},
			};
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return this.m_Count;
                case 1: return this.m_Summons;
            }
            return 0;
        }
    }

    public class CS_CLIENT_OBJ_KILLED_NTF : CMessage
    {
        public CS_CLIENT_OBJ_KILLED_NTF()
        {
            this.id = static_id;
        }

        /// <summary>
        /// Two 8-byte unsigned ids; GetMemberValue returns them at positions 0 and 1 in this order.
        /// </summary>
        public UInt64 m_CastID;
        public UInt64 m_KilledID;

        public static UInt16 static_id = 4333;
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[2]{
				new sMemberInfo{name="CastID",    type=sMemberInfo.MIType.eUInt64,  size=8, count=0},
				new sMemberInfo{name="KilledID",    type=sMemberInfo.MIType.eUInt64,  size=8, count=0},
			};
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return this.m_CastID;
                case 1: return this.m_KilledID;
            }
            return 0;
        }
    }

    /* ---------- 风魔塔 ---------- */
    public class CS_FMTOWER_INFO_REQ : CMessage
    {
        //请求风魔塔信息
        public CS_FMTOWER_INFO_REQ()
        {
            // This request declares no payload fields, so the id 4400 alone identifies it; its
            // reply class uses 4401.
            this.id = static_id;
        }

        public static UInt16 static_id = 4400;
    }

    public class SC_FMTOWER_INFO_ACK : CMessage
    {
        //返回风魔塔信息
        public SC_FMTOWER_INFO_ACK()
        {
            this.id = static_id;
            // Three fixed 50-slot arrays. The int elements of m_Buff start at 0. Each array comes
            // right after its own count entry in the table.
            this.m_Buff = new int[50];
            this.m_Pass = new HeaderProto.SFMTowerBattleInfo[50];
            this.m_Reset = new HeaderProto.SFMTowerBattleInfo[50];
        }

        public int m_CurCount;
        public int m_BuyCount;
        public int m_BuyCountLeft;
        public int m_Stars;
        public int m_Atk;
        public int m_SDMax;
        public int m_BuffCount;
        public int[] m_Buff;
        /// <summary>
        /// Initialised so that position 8 returns an instance without the caller having to build
        /// one first.
        /// </summary>
        public HeaderProto.SFMTowerBattleInfo m_Cur = new HeaderProto.SFMTowerBattleInfo { };
        public int m_PassCount;
        public HeaderProto.SFMTowerBattleInfo[] m_Pass;
        public int m_ResetCount;
        public HeaderProto.SFMTowerBattleInfo[] m_Reset;
        public int m_MoenySDCurCount;

        public static UInt16 static_id = 4401;
        /// <summary>
        /// Fourteen entries. Each array sits right after its count: BuffCount at 6 and Buff at 7,
        /// PassCount at 9 and Pass at 10, ResetCount at 11 and Reset at 12. Cur at 8 is the only
        /// single nested entry between them. Every array entry declares count=50, matching the
        /// constructor.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[14]{
				new sMemberInfo{name="CurCount",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="BuyCount",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="BuyCountLeft",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="Stars",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="Atk",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="SDMax",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="BuffCount",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="Buff",    type=sMemberInfo.MIType.eInt,  size=4, count=50},
				new sMemberInfo{name="Cur",    type=sMemberInfo.MIType.eMessage,  size=0, count=0},
				new sMemberInfo{name="PassCount",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="Pass",    type=sMemberInfo.MIType.eMessage,  size=0, count=50},
				new sMemberInfo{name="ResetCount",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="Reset",    type=sMemberInfo.MIType.eMessage,  size=0, count=50},
				new sMemberInfo{name="MoenySDCurCount",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
			};
            return desc;
        }
        /// <summary>
        /// Arrays are returned by reference, so a caller that changes elements of the result of
        /// case 7, 10 or 12 changes this message. Int fields are boxed copies.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return this.m_CurCount;
                case 1: return this.m_BuyCount;
                case 2: return this.m_BuyCountLeft;
                case 3: return this.m_Stars;
                case 4: return this.m_Atk;
                case 5: return this.m_SDMax;
                case 6: return this.m_BuffCount;
                case 7: return this.m_Buff;
                case 8: return this.m_Cur;
                case 9: return this.m_PassCount;
                case 10: return this.m_Pass;
                case 11: return this.m_ResetCount;
                case 12: return this.m_Reset;
                // MoenySDCurCount is last in both the table and the switch, at position 13, after
                // all three arrays.
                case 13: return this.m_MoenySDCurCount;
            }
            return 0;
        }
    }

    public class CS_FMTOWER_OPENLEVEL_REQ : CMessage
    {
        //请求开启一层风魔塔
        public CS_FMTOWER_OPENLEVEL_REQ()
        {
            this.id = static_id;
        }

        /// <summary>
        /// The single 4-byte int in this request; the matching reply class uses id 4403.
        /// </summary>
        public int m_TowerID;

        public static UInt16 static_id = 4402;
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[1]{
				new sMemberInfo{name="TowerID",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
			};
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return this.m_TowerID;
            }
            return 0;
        }
    }

    public class SC_FMTOWER_OPENLEVEL_ACK : CMessage
    {
        //请求开启一层风魔塔返回
        public SC_FMTOWER_OPENLEVEL_ACK()
        {
            this.id = static_id;
        }

        public int m_Result;
        /// <summary>
        /// Initialised to an instance so position 1 never starts as null; the reply pairs a 4-byte
        /// Result with this nested battle info.
        /// </summary>
        public HeaderProto.SFMTowerBattleInfo m_Cur = new HeaderProto.SFMTowerBattleInfo { };

        public static UInt16 static_id = 4403;
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[2]{
				new sMemberInfo{name="Result",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="Cur",    type=sMemberInfo.MIType.eMessage,  size=0, count=0},
			};
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return this.m_Result;
                case 1: return this.m_Cur;
            }
            return 0;
        }
    }

    public class CS_FMTOWER_ENTERLEVEL_REQ : CMessage
    {
        //开始挑战一层风魔塔
        public CS_FMTOWER_ENTERLEVEL_REQ()
        {
            this.id = static_id;
        }

        public int m_TowerID;
        public int m_BattleType;
        /// <summary>
        /// Sent as a 4-byte int; SC_FMTOWER_ENTERLEVEL_ACK carries a field of the same name and
        /// type at position 2.
        /// </summary>
        public int m_IsSaoDang;

        public static UInt16 static_id = 4404;
        public override sMemberInfo[] GetDesc()
        {
            // Three 4-byte int entries in declaration order: TowerID, BattleType, IsSaoDang.
            sMemberInfo[] desc = new sMemberInfo[3]{
				new sMemberInfo{name="TowerID",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="BattleType",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="IsSaoDang",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
			};
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return this.m_TowerID;
                case 1: return this.m_BattleType;
                case 2: return this.m_IsSaoDang;
            }
            return 0;
        }
    }

    public class SC_FMTOWER_ENTERLEVEL_ACK : CMessage
    {
        //开始挑战一层风魔塔返回
        public SC_FMTOWER_ENTERLEVEL_ACK()
        {
            this.id = static_id;
        }

        public int m_Result;
        /// <summary>
        /// Returned at position 1, between Result and IsSaoDang, which matches the table order.
        /// </summary>
        public int m_LevelID;
        public int m_IsSaoDang;

        public static UInt16 static_id = 4405;
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[3]{
				new sMemberInfo{name="Result",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="LevelID",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="IsSaoDang",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
			};
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return this.m_Result;
                case 1: return this.m_LevelID;
                case 2: return this.m_IsSaoDang;
            }
            return 0;
        }
    }

    public class CS_FMTOWER_RESULT_REQ : CMessage
    {
        //结束一层风魔塔
        public CS_FMTOWER_RESULT_REQ()
        {
            this.id = static_id;
        }

        public int m_Result;
        public int m_TowerID;
        /// <summary>
        /// Nested message initialised here; it comes third in the table, after the two ints.
        /// </summary>
        public HeaderProto.SUSEITEM m_UseItem = new HeaderProto.SUSEITEM { };

        public static UInt16 static_id = 4406;
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[3]{
				new sMemberInfo{name="Result",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="TowerID",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="UseItem",    type=sMemberInfo.MIType.eMessage,  size=0, count=0},
			};
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return this.m_Result;
                case 1: return this.m_TowerID;
                case 2: return this.m_UseItem;
            }
            return 0;
        }
    }

    public class SC_FMTOWER_RESULT_ACK : CMessage
    {
        //结束一层风魔塔
        public SC_FMTOWER_RESULT_ACK()
        {
            this.id = static_id;
        }

        public int m_Result;
        public HeaderProto.SFMTowerBattleInfo m_Cur = new HeaderProto.SFMTowerBattleInfo { };
        public int m_IsSaoDang;
        public int m_CurGetStar;
        public UInt32 m_FMMoney;
        /// <summary>
        /// Declared before m_Items, but the table puts Items at position 5 and MoenySDCurCount at
        /// 6. The table and the switch decide the positions, not declaration order.
        /// </summary>
        public int m_MoenySDCurCount;
        public HeaderProto.SXITEMS m_Items = new HeaderProto.SXITEMS { };

        public static UInt16 static_id = 4407;
        public override sMemberInfo[] GetDesc()
        {
            // Seven entries mixing ints, one unsigned 4-byte eUInt for FMMoney and two nested
            // messages at positions 1 and 5.
            sMemberInfo[] desc = new sMemberInfo[7]{
				new sMemberInfo{name="Result",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="Cur",    type=sMemberInfo.MIType.eMessage,  size=0, count=0},
				new sMemberInfo{name="IsSaoDang",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="CurGetStar",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="FMMoney",    type=sMemberInfo.MIType.eUInt,  size=4, count=0},
				new sMemberInfo{name="Items",    type=sMemberInfo.MIType.eMessage,  size=0, count=0},
				new sMemberInfo{name="MoenySDCurCount",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
			};
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return this.m_Result;
                case 1: return this.m_Cur;
                case 2: return this.m_IsSaoDang;
                case 3: return this.m_CurGetStar;
                case 4: return this.m_FMMoney;
                case 5: return this.m_Items;
                // Position 6 returns m_MoenySDCurCount to match the table, even though the field
                // is declared earlier in the class.
                case 6: return this.m_MoenySDCurCount;
            }
            return 0;
        }
    }

    public class CS_FMTOWER_FRESH_REQ : CMessage
    {
        //刷新风魔塔层数
        public CS_FMTOWER_FRESH_REQ()
        {
            this.id = static_id;
        }

        /// <summary>
        /// The request and its reply (4409) have the same single 4-byte Result layout and differ
        /// only in id.
        /// </summary>
        public int m_Result;

        public static UInt16 static_id = 4408;
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[1]{
				new sMemberInfo{name="Result",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
			};
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return this.m_Result;
            }
            return 0;
        }
    }

    public class SC_FMTOWER_FRESH_ACK : CMessage
    {
        //刷新风魔塔层数
        public SC_FMTOWER_FRESH_ACK()
        {
            this.id = static_id;
        }

        public int m_Result;

        public static UInt16 static_id = 4409;
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[1]{
				new sMemberInfo{name="Result",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
			};
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return this.m_Result;
            }
            return 0;
        }
    }

    public class CS_FMTOWER_BUY_TIME_REQ : CMessage
    {
        public CS_FMTOWER_BUY_TIME_REQ()
        {
            this.id = static_id;
        }

        /// <summary>
        /// One 4-byte int; the reply class 4411 returns Result, BuyTimesLeft and AlreadyBuys as
        /// three ints.
        /// </summary>
        public int m_BuyTimes;

        public static UInt16 static_id = 4410;
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[1]{
				new sMemberInfo{name="BuyTimes",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
			};
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return this.m_BuyTimes;
            }
            return 0;
        }
    }

    public class SC_FMTOWER_BUY_TIME_ACK : CMessage
    {
        public SC_FMTOWER_BUY_TIME_ACK()
        {
            this.id = static_id;
        }

        public int m_Result;
        public int m_BuyTimesLeft;
        /// <summary>
        /// Position 2 in both the table and the switch, after BuyTimesLeft.
        /// </summary>
        public int m_AlreadyBuys;

        public static UInt16 static_id = 4411;
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[3]{
				new sMemberInfo{name="Result",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="BuyTimesLeft",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="AlreadyBuys",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
			};
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return this.m_Result;
                case 1: return this.m_BuyTimesLeft;
                case 2: return this.m_AlreadyBuys;
            }
            return 0;
        }
    }

    public class CS_FMTOWER_STEP_NEXT_REQ : CMessage
    {
        //单层扫荡
        public CS_FMTOWER_STEP_NEXT_REQ()
        {
            this.id = static_id;
        }

        /// <summary>
        /// Like 4400, this request declares no payload fields; its reply class 4413 returns a
        /// Result and the current battle info.
        /// </summary>
        public static UInt16 static_id = 4412;
    }

    public class SC_FMTOWER_STEP_NEXT_ACK : CMessage
    {
        //单层扫荡
        public SC_FMTOWER_STEP_NEXT_ACK()
        {
            this.id = static_id;
        }

        public int m_Result;
        public HeaderProto.SFMTowerBattleInfo m_Cur = new HeaderProto.SFMTowerBattleInfo { };

        public static UInt16 static_id = 4413;
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[2]{
				new sMemberInfo{name="Result",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="Cur",    type=sMemberInfo.MIType.eMessage,  size=0, count=0},
			};
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return this.m_Result;
                case 1: return this.m_Cur;
            }
            return 0;
        }
    }

    public class CS_FMTOWER_UNLOCK_REQ : CMessage
    {
        //解锁风魔塔
        public CS_FMTOWER_UNLOCK_REQ()
        {
            this.id = static_id;
        }

        /// <summary>
        /// Single 4-byte int; the same field name and type appear in the open-level and enter-level
        /// requests.
        /// </summary>
        public int m_TowerID;

        public static UInt16 static_id = 4414;
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[1]{
				new sMemberInfo{name="TowerID",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
			};
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return this.m_TowerID;
            }
            return 0;
        }
    }

    public class SC_FMTOWER_UNLOCK_ACK : CMessage
    {
        //解锁风魔塔
        public SC_FMTOWER_UNLOCK_ACK()
        {
            this.id = static_id;
        }

        public int m_Result;
        /// <summary>
        /// Initialised instance at position 1, the same pairing of Result and Cur as the open-level
        /// and step-next replies.
        /// </summary>
        public HeaderProto.SFMTowerBattleInfo m_Cur = new HeaderProto.SFMTowerBattleInfo { };

        public static UInt16 static_id = 4415;
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[2]{
				new sMemberInfo{name="Result",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="Cur",    type=sMemberInfo.MIType.eMessage,  size=0, count=0},
			};
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return this.m_Result;
                case 1: return this.m_Cur;
            }
            return 0;
        }
    }

    /* ---------- 商店 ---------- */
    public class SC_COMMON_SHOP_NTF : CMessage
    {
        public SC_COMMON_SHOP_NTF()
        {
            // Shop messages use ids 4500 and 4510–4513.
            this.id = static_id;
        }

        public int m_ShopType;
        public UInt64 m_RemainTimeMS;
        /// <summary>
        /// One byte, so it holds 0–255; the table declares it as eByte with size 1.
        /// </summary>
        public Byte m_NotifyState;

        public static UInt16 static_id = 4500;
        public override sMemberInfo[] GetDesc()
        {
            // Entry sizes are 4, 8 and 1 bytes, each matching the C# type of its field.
            sMemberInfo[] desc = new sMemberInfo[3]{
				new sMemberInfo{name="ShopType",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="RemainTimeMS",    type=sMemberInfo.MIType.eUInt64,  size=8, count=0},
				new sMemberInfo{name="NotifyState",    type=sMemberInfo.MIType.eByte,  size=1, count=0},
			};
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return this.m_ShopType;
                case 1: return this.m_RemainTimeMS;
                case 2: return this.m_NotifyState;
            }
            return 0;
        }
    }

    public class CS_COMMON_SHOP_GOODS_REQ : CMessage
    {
        public CS_COMMON_SHOP_GOODS_REQ()
        {
            this.id = static_id;
        }

        /// <summary>
        /// Single 4-byte shop type; the goods reply and the buy messages carry a field of the same
        /// name and type first.
        /// </summary>
        public int m_ShopType;

        public static UInt16 static_id = 4510;
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[1]{
				new sMemberInfo{name="ShopType",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
			};
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return this.m_ShopType;
            }
            return 0;
        }
    }

    public class SCommonItemInfo : CMessage
    {
        /// <summary>
        /// Sets no id; in this document it only appears as the element type of m_SecretItems in
        /// SC_COMMON_SHOP_GOODS_ACK.
        /// </summary>
        public SCommonItemInfo()
        {
        }

        /// <summary>
        /// Byte position, 0–255; CS_COMMON_SHOP_BUY_REQ and SC_COMMON_SHOP_BUY_ACK also carry m_Pos
        /// as a Byte.
        /// </summary>
        public Byte m_Pos;
        public int m_UID;
        public Byte m_Bought;

        public override sMemberInfo[] GetDesc()
        {
            // Declared sizes 1, 4 and 1 add up to 6 bytes per element.
            sMemberInfo[] desc = new sMemberInfo[3]{
				new sMemberInfo{name="Pos",    type=sMemberInfo.MIType.eByte,  size=1, count=0},
				new sMemberInfo{name="UID",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="Bought",    type=sMemberInfo.MIType.eByte,  size=1, count=0},
			};
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return this.m_Pos;
                case 1: return this.m_UID;
                case 2: return this.m_Bought;
            }
            return 0;
        }
    }

    public class SC_COMMON_SHOP_GOODS_ACK : CMessage
    {
        public SC_COMMON_SHOP_GOODS_ACK()
        {
            this.id = static_id;
            // MAX_MONSTER_IN_LEVEL sets this capacity and also the SecretItems count in the table.
            // SCommonItemInfo is a class, so each slot starts as null until an instance is
            // assigned.
            this.m_SecretItems = new CliProto.SCommonItemInfo[MAX_MONSTER_IN_LEVEL];
        }

        public int m_ShopType;
        public Byte m_NotifyState;
        /// <summary>
        /// Result is a single byte here (eByte, size 1), while the tower replies carry Result as a
        /// 4-byte int.
        /// </summary>
        public Byte m_Result;
        public UInt64 m_RefreshRemainTimeMS;
        public int m_RefreshedCount;
        /// <summary>
        /// Nothing in this class ties this value to m_SecretItems.Length, which stays at
        /// MAX_MONSTER_IN_LEVEL.
        /// </summary>
        public int m_ItemCount;
        public CliProto.SCommonItemInfo[] m_SecretItems;

        public static UInt16 static_id = 4511;
        public override sMemberInfo[] GetDesc()
        {
            // Seven entries: int, two bytes, an 8-byte unsigned value, two ints, then the item
            // array at position 6.
            sMemberInfo[] desc = new sMemberInfo[7]{
				new sMemberInfo{name="ShopType",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="NotifyState",    type=sMemberInfo.MIType.eByte,  size=1, count=0},
				new sMemberInfo{name="Result",    type=sMemberInfo.MIType.eByte,  size=1, count=0},
				new sMemberInfo{name="RefreshRemainTimeMS",    type=sMemberInfo.MIType.eUInt64,  size=8, count=0},
				new sMemberInfo{name="RefreshedCount",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="ItemCount",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="SecretItems",    type=sMemberInfo.MIType.eMessage,  size=0, count=MAX_MONSTER_IN_LEVEL},
			};
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return this.m_ShopType;
                case 1: return this.m_NotifyState;
                case 2: return this.m_Result;
                case 3: return this.m_RefreshRemainTimeMS;
                case 4: return this.m_RefreshedCount;
                case 5: return this.m_ItemCount;
                // Returns the live array reference, so changes made by a caller show up in this
                // message.
                case 6: return this.m_SecretItems;
            }
            return 0;
        }
    }

    public class CS_COMMON_SHOP_BUY_REQ : CMessage
    {
        public CS_COMMON_SHOP_BUY_REQ()
        {
            this.id = static_id;
        }

        public int m_ShopType;
        public int m_UID;
        public int m_Count;
        /// <summary>
        /// A single byte placed between 4-byte ints, matching the eByte entry at position 3.
        /// </summary>
        public Byte m_Pos;
        public int m_ExtraData;

        public static UInt16 static_id = 4512;
        public override sMemberInfo[] GetDesc()
        {
            // Five entries whose declared sizes 4, 4, 4, 1 and 4 add up to 17 bytes.
            sMemberInfo[] desc = new sMemberInfo[5]{
				new sMemberInfo{name="ShopType",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="UID",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="Count",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
				new sMemberInfo{name="Pos",    type=sMemberInfo.MIType.eByte,  size=1, count=0},
				new sMemberInfo{name="ExtraData",    type=sMemberInfo.MIType.eInt,  size=4, count=0},
			};
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return this.m_ShopType;
                case 1: return this.m_UID;
                case 2: return this.m_Count;
                case 3: return this.m_Pos;
                case 4: return this.m_ExtraData;
            }
            // Idx 5 or above returns a boxed int 0.
            return 0;
        }
    }

    public partial class SC_COMMON_SHOP_BUY_ACK : CMessage
    {
        public SC_COMMON_SHOP_BUY_ACK()
        {
            // Stamps id 4513 from static_id.
            this.id = static_id;
        }

        /// <summary>
        /// ShopType, UID, Count, Pos and ExtraData repeat the fields of CS_COMMON_SHOP_BUY_REQ with
        /// the same types.
        /// </summary>
        public int m_ShopType;
        public Byte m_Result;
        public int m_UID;
        public int m_Count;
        public Byte m_Pos;
        public int m_ExtraData;
        /// <summary>
        /// Single byte, the same type as m_Bought in SCommonItemInfo.
        /// </summary>
        public Byte m_Bought;
        /// <summary>
        /// Initialised so the item set is an instance from construction.
        /// </summary>
        public HeaderProto.SXITEMS m_Items = new HeaderProto.SXITEMS { };

        public static UInt16 static_id = 4513;
    }

} // end of CliProto
