/*
 * Defines CliProto message classes whose names group them into team, solo, 1v1, 3v3 and 5v5 sets.
 * Each class copies its static numeric id into the inherited id field in its constructor. GetDesc
 * publishes the payload layout as an ordered array of name, type, byte size and element count
 * entries. GetMemberValue returns the field that belongs to each index, so entry i of GetDesc must
 * always describe exactly what case i returns. Fixed byte buffers and arrays of nested HeaderProto
 * messages are allocated in constructors to the lengths their descriptors declare, and classes
 * with no payload define only an id.
 */
using System;

public partial class CliProto
{
    public partial class CS_TEAM_PULL_REQ : CMessage
    {
        /// <summary>
        /// Describes one entry, SceneID, as a 4-byte int at index 0, which is the index
        /// GetMemberValue below answers with m_SceneID.
        /// </summary>
        override public sMemberInfo[] GetDesc()
        {
            // The elements are filled in place without being constructed first, which relies on
            // sMemberInfo being a value type; count 0 marks a single scalar rather than an array.
            sMemberInfo[] minfo = new sMemberInfo[1];
            minfo[0].name = "SceneID";
            minfo[0].type = sMemberInfo.MIType.eInt;
            minfo[0].size = 4;
            minfo[0].count = 0;
            return minfo;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_SceneID;
            }

            // Any index outside the described range falls through to a boxed int 0, not to a value
            // of the member's own type.
            return 0;
        }
    }
    public class SC_TEAM_PULL_ACK : CMessage
    {
        /// <summary>
        /// static_id is a public mutable static, and the constructor copies it into id; changing it
        /// later affects only messages built after the change.
        /// </summary>
        public static ushort static_id = 4616;
        public SC_TEAM_PULL_ACK()
        {
            id = static_id;
        }
        public int m_Error = 0;
        public int m_SceneID = 0;

        /// <summary>
        /// Error comes first and SceneID second, the same order GetMemberValue uses; size is the
        /// byte width of the field type, 4 for each int here.
        /// </summary>
        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] minfo = new sMemberInfo[2];
            minfo[0].name = "Error";
            minfo[0].type = sMemberInfo.MIType.eInt;
            minfo[0].size = 4;
            minfo[0].count = 0;
            minfo[1].name = "SceneID";
            minfo[1].type = sMemberInfo.MIType.eInt;
            minfo[1].size = 4;
            minfo[1].count = 0;
            return minfo;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Error;
                case 1: return m_SceneID;
            }

            // For example, idx 2 or -1 matches no case and yields int 0, which a caller cannot
            // tell apart from a real zero Error or SceneID.
            return 0;
        }
    }
    public class SC_TEAM_KILL_NTF : CMessage
    {
        public static ushort static_id = 4619;
        public SC_TEAM_KILL_NTF()
        {
            id = static_id;
        }
        /// <summary>
        /// Both ids are 64-bit unsigned values, so their descriptors use eUInt64 with size 8.
        /// </summary>
        public ulong m_KillerUID = 0;
        public ulong m_KilledUID = 0;

        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] minfo = new sMemberInfo[2];
            minfo[0].name = "KillerUID";
            minfo[0].type = sMemberInfo.MIType.eUInt64;
            minfo[0].size = 8;
            minfo[0].count = 0;
            minfo[1].name = "KilledUID";
            minfo[1].type = sMemberInfo.MIType.eUInt64;
            minfo[1].size = 8;
            minfo[1].count = 0;
            return minfo;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_KillerUID;
                case 1: return m_KilledUID;
            }

            // The fallback is a boxed int while both real members are ulong, so unboxing the
            // result of idx 2 as ulong would throw InvalidCastException.
            return 0;
        }
    }
    public class CS_TEAM_RELIVE_REQ : CMessage
    {
        public static ushort static_id = 4620;
        public CS_TEAM_RELIVE_REQ()
        {
            id = static_id;
        }
        /// <summary>
        /// RoleDBID is the only payload, a single 8-byte ulong at index 0.
        /// </summary>
        public ulong m_RoleDBID = 0;

        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] minfo = new sMemberInfo[1];
            minfo[0].name = "RoleDBID";
            minfo[0].type = sMemberInfo.MIType.eUInt64;
            minfo[0].size = 8;
            minfo[0].count = 0;
            return minfo;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_RoleDBID;
            }

            return 0;
        }
    }
    public class SC_TEAM_RELIVE_ACK : CMessage
    {
        public static ushort static_id = 4621;
        public SC_TEAM_RELIVE_ACK()
        {
            id = static_id;
        }
        public int m_Result = 0;
        public ulong m_RoleDBID = 0;

        override public sMemberInfo[] GetDesc()
        {
            // The widths differ: Result is a 4-byte int and RoleDBID an 8-byte ulong, so the two
            // entries carry sizes 4 and 8 and the payload totals 12 bytes of scalars.
            sMemberInfo[] minfo = new sMemberInfo[2];
            minfo[0].name = "Result";
            minfo[0].type = sMemberInfo.MIType.eInt;
            minfo[0].size = 4;
            minfo[0].count = 0;
            minfo[1].name = "RoleDBID";
            minfo[1].type = sMemberInfo.MIType.eUInt64;
            minfo[1].size = 8;
            minfo[1].count = 0;
            return minfo;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Result;
                case 1: return m_RoleDBID;
            }

            return 0;
        }
    }
    public class SC_CAMP_MATCH_NTF : CMessage
    {
        /// <summary>
        /// This is the largest payload in the set: three scalars, a name-length byte buffer, then
        /// two sides each described by an id, a one-byte count and two 15-slot nested arrays.
        /// </summary>
        public static ushort static_id = 4624;
        public SC_CAMP_MATCH_NTF()
        {
            id = static_id;
            // Sizes here match the counts GetDesc declares: WhoFail gets LG_SIG_LEN bytes and each
            // of the four HeaderProto arrays gets 15 slots; resizing any of them means changing
            // the matching count too.
            m_WhoFail = new byte[LG_SIG_LEN];
            m_OurCamps = new HeaderProto.SRoleRsServerInfo[15];
            m_OurServerInfo = new HeaderProto.SCrossServerInfo[15];
            m_EnemyCamps = new HeaderProto.SRoleRsServerInfo[15];
            m_EnemyServerInfo = new HeaderProto.SCrossServerInfo[15];
        }
        public byte m_Type = 0;
        public int m_Result = 0;
        public int m_SceneID = 0;
        public byte[] m_WhoFail;
        public ulong m_OurCampID = 0;
        /// <summary>
        /// OurCount is a separate one-byte field, so as constructed the arrays below still have
        /// Length 15 whatever value this byte holds.
        /// </summary>
        public byte m_OurCount = 0;
        public HeaderProto.SRoleRsServerInfo[] m_OurCamps;
        public HeaderProto.SCrossServerInfo[] m_OurServerInfo;
        public ulong m_EnemyCampID = 0;
        /// <summary>
        /// EnemyCount mirrors OurCount for the enemy side and is likewise independent of the
        /// 15-slot array lengths.
        /// </summary>
        public byte m_EnemyCount = 0;
        public HeaderProto.SRoleRsServerInfo[] m_EnemyCamps;
        public HeaderProto.SCrossServerInfo[] m_EnemyServerInfo;

        override public sMemberInfo[] GetDesc()
        {
            // Twelve entries, indices 0 to 11, in declaration order; for example index 3 is
            // WhoFail, an eByte entry with size 1 and count LG_SIG_LEN, and index 6 is OurCamps
            // with eMessage, size 0 and count 15.
            sMemberInfo[] minfo = new sMemberInfo[12];
            minfo[0].name = "Type";
            minfo[0].type = sMemberInfo.MIType.eByte;
            minfo[0].size = 1;
            minfo[0].count = 0;
            minfo[1].name = "Result";
            minfo[1].type = sMemberInfo.MIType.eInt;
            minfo[1].size = 4;
            minfo[1].count = 0;
            minfo[2].name = "SceneID";
            minfo[2].type = sMemberInfo.MIType.eInt;
            minfo[2].size = 4;
            minfo[2].count = 0;
            minfo[3].name = "WhoFail";
            minfo[3].type = sMemberInfo.MIType.eByte;
            minfo[3].size = 1;
            minfo[3].count = LG_SIG_LEN;
            minfo[4].name = "OurCampID";
            minfo[4].type = sMemberInfo.MIType.eUInt64;
            minfo[4].size = 8;
            minfo[4].count = 0;
            minfo[5].name = "OurCount";
            minfo[5].type = sMemberInfo.MIType.eByte;
            minfo[5].size = 1;
            minfo[5].count = 0;
            minfo[6].name = "OurCamps";
            minfo[6].type = sMemberInfo.MIType.eMessage;
            // Nested-message entries carry size 0 and give their slot number through count, 15
            // here, while a single embedded message such as RoleInfo further down uses count 0.
            minfo[6].size = 0;
            minfo[6].count = 15;
            minfo[7].name = "OurServerInfo";
            minfo[7].type = sMemberInfo.MIType.eMessage;
            minfo[7].size = 0;
            minfo[7].count = 15;
            minfo[8].name = "EnemyCampID";
            minfo[8].type = sMemberInfo.MIType.eUInt64;
            minfo[8].size = 8;
            minfo[8].count = 0;
            minfo[9].name = "EnemyCount";
            minfo[9].type = sMemberInfo.MIType.eByte;
            minfo[9].size = 1;
            minfo[9].count = 0;
            minfo[10].name = "EnemyCamps";
            minfo[10].type = sMemberInfo.MIType.eMessage;
            minfo[10].size = 0;
            minfo[10].count = 15;
            minfo[11].name = "EnemyServerInfo";
            minfo[11].type = sMemberInfo.MIType.eMessage;
            minfo[11].size = 0;
            minfo[11].count = 15;
            return minfo;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Type;
                case 1: return m_Result;
                case 2: return m_SceneID;
                // The array reference itself is returned, so a caller reading WhoFail sees, and
                // can change, the live buffer rather than a copy.
                case 3: return m_WhoFail;
                case 4: return m_OurCampID;
                case 5: return m_OurCount;
                case 6: return m_OurCamps;
                case 7: return m_OurServerInfo;
                case 8: return m_EnemyCampID;
                case 9: return m_EnemyCount;
                case 10: return m_EnemyCamps;
                // Index 11 is the last real case; it must stay aligned with minfo[11],
                // EnemyServerInfo, or the descriptor and value would describe different fields.
                case 11: return m_EnemyServerInfo;
            }

            return 0;
        }
    }
    public class CS_TEAM_CANCELGAME_REQ : CMessage
    {
        public static ushort static_id = 4625;
        public CS_TEAM_CANCELGAME_REQ()
        {
            id = static_id;
        }
        public byte m_Type = 0;
        public int m_SceneID = 0;
        /// <summary>
        /// Three widths in one message: Type is a byte, SceneID an int and TeamID a ulong,
        /// described with sizes 1, 4 and 8.
        /// </summary>
        public ulong m_TeamID = 0;

        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] minfo = new sMemberInfo[3];
            minfo[0].name = "Type";
            minfo[0].type = sMemberInfo.MIType.eByte;
            minfo[0].size = 1;
            minfo[0].count = 0;
            minfo[1].name = "SceneID";
            minfo[1].type = sMemberInfo.MIType.eInt;
            minfo[1].size = 4;
            minfo[1].count = 0;
            minfo[2].name = "TeamID";
            minfo[2].type = sMemberInfo.MIType.eUInt64;
            minfo[2].size = 8;
            minfo[2].count = 0;
            return minfo;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Type;
                case 1: return m_SceneID;
                case 2: return m_TeamID;
            }

            return 0;
        }
    }
    public class SC_TEAM_STARTMATCH_NTF : CMessage
    {
        /// <summary>
        /// This class declares no fields and no GetDesc or GetMemberValue override, so only the id
        /// 4626 distinguishes it.
        /// </summary>
        public static ushort static_id = 4626;
        public SC_TEAM_STARTMATCH_NTF()
        {
            id = static_id;
        }
    }
    public class SC_TEAM_CREATE_ACK : CMessage
    {
        public static ushort static_id = 4627;
        public SC_TEAM_CREATE_ACK()
        {
            id = static_id;
        }
        public byte m_Type = 0;
        public int m_SceneID = 0;
        /// <summary>
        /// Result here is a byte described with eByte and size 1, unlike the int Result of most
        /// other acknowledgements, so a reader must unbox it as byte.
        /// </summary>
        public byte m_Result = 0;

        override public sMemberInfo[] GetDesc()
        {
            // Entries follow Type, SceneID, Result, the same order as the cases below; index 2 is
            // the one-byte Result.
            sMemberInfo[] minfo = new sMemberInfo[3];
            minfo[0].name = "Type";
            minfo[0].type = sMemberInfo.MIType.eByte;
            minfo[0].size = 1;
            minfo[0].count = 0;
            minfo[1].name = "SceneID";
            minfo[1].type = sMemberInfo.MIType.eInt;
            minfo[1].size = 4;
            minfo[1].count = 0;
            minfo[2].name = "Result";
            minfo[2].type = sMemberInfo.MIType.eByte;
            minfo[2].size = 1;
            minfo[2].count = 0;
            return minfo;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Type;
                case 1: return m_SceneID;
                case 2: return m_Result;
            }

            return 0;
        }
    }
    public class CS_SOLO_APPLY_REQ : CMessage
    {
        public static ushort static_id = 4700;
        public CS_SOLO_APPLY_REQ()
        {
            id = static_id;
        }
        /// <summary>
        /// The request carries only the 8-byte RoleDBID.
        /// </summary>
        public ulong m_RoleDBID = 0;

        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] minfo = new sMemberInfo[1];
            minfo[0].name = "RoleDBID";
            minfo[0].type = sMemberInfo.MIType.eUInt64;
            minfo[0].size = 8;
            minfo[0].count = 0;
            return minfo;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_RoleDBID;
            }

            return 0;
        }
    }
    public class SC_SOLO_APPLY_ACK : CMessage
    {
        public static ushort static_id = 4701;
        public SC_SOLO_APPLY_ACK()
        {
            id = static_id;
        }
        public int m_Result = 0;
        /// <summary>
        /// Same two-entry layout as the relive acknowledgement: a 4-byte int Result at index 0,
        /// then an 8-byte ulong RoleDBID at index 1.
        /// </summary>
        public ulong m_RoleDBID = 0;

        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] minfo = new sMemberInfo[2];
            minfo[0].name = "Result";
            minfo[0].type = sMemberInfo.MIType.eInt;
            minfo[0].size = 4;
            minfo[0].count = 0;
            minfo[1].name = "RoleDBID";
            minfo[1].type = sMemberInfo.MIType.eUInt64;
            minfo[1].size = 8;
            minfo[1].count = 0;
            return minfo;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Result;
                case 1: return m_RoleDBID;
            }

            return 0;
        }
    }
    public class SC_SOLO_APPLY_NTF : CMessage
    {
        public static ushort static_id = 4702;
        public SC_SOLO_APPLY_NTF()
        {
            id = static_id;
            // RoleName is a fixed LG_SIG_LEN byte buffer rather than a string, matching the
            // LG_SIG_LEN count in its descriptor.
            m_RoleName = new byte[LG_SIG_LEN];
        }
        public byte[] m_RoleName;
        public ulong m_RoleDBID = 0;
        public int m_Level = 0;
        public int m_Atk = 0;
        public int m_MiliLvl = 0;

        override public sMemberInfo[] GetDesc()
        {
            // Five entries: the name buffer first at index 0, then RoleDBID, Level, Atk and
            // MiliLvl as scalars at indices 1 to 4.
            sMemberInfo[] minfo = new sMemberInfo[5];
            minfo[0].name = "RoleName";
            minfo[0].type = sMemberInfo.MIType.eByte;
            minfo[0].size = 1;
            minfo[0].count = LG_SIG_LEN;
            minfo[1].name = "RoleDBID";
            minfo[1].type = sMemberInfo.MIType.eUInt64;
            minfo[1].size = 8;
            minfo[1].count = 0;
            minfo[2].name = "Level";
            minfo[2].type = sMemberInfo.MIType.eInt;
            minfo[2].size = 4;
            minfo[2].count = 0;
            minfo[3].name = "Atk";
            minfo[3].type = sMemberInfo.MIType.eInt;
            minfo[3].size = 4;
            minfo[3].count = 0;
            minfo[4].name = "MiliLvl";
            minfo[4].type = sMemberInfo.MIType.eInt;
            minfo[4].size = 4;
            minfo[4].count = 0;
            return minfo;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                // Returns the name buffer by reference; the other four cases box their scalar
                // values.
                case 0: return m_RoleName;
                case 1: return m_RoleDBID;
                case 2: return m_Level;
                case 3: return m_Atk;
                case 4: return m_MiliLvl;
            }

            return 0;
        }
    }
    public class CS_SOLO_REPLY_REQ : CMessage
    {
        public static ushort static_id = 4703;
        public CS_SOLO_REPLY_REQ()
        {
            id = static_id;
        }
        /// <summary>
        /// This request has the same field types and order as the solo apply acknowledgement but is
        /// told apart only by its own id, 4703.
        /// </summary>
        public int m_Result = 0;
        public ulong m_RoleDBID = 0;

        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] minfo = new sMemberInfo[2];
            minfo[0].name = "Result";
            minfo[0].type = sMemberInfo.MIType.eInt;
            minfo[0].size = 4;
            minfo[0].count = 0;
            minfo[1].name = "RoleDBID";
            minfo[1].type = sMemberInfo.MIType.eUInt64;
            minfo[1].size = 8;
            minfo[1].count = 0;
            return minfo;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Result;
                case 1: return m_RoleDBID;
            }

            return 0;
        }
    }
    public class SC_SOLO_REPLY_NTF : CMessage
    {
        public static ushort static_id = 4704;
        public SC_SOLO_REPLY_NTF()
        {
            id = static_id;
            // The name buffer is allocated to LG_SIG_LEN, the length the descriptor at index 2
            // declares.
            m_RoleName = new byte[LG_SIG_LEN];
        }
        public int m_Result = 0;
        public ulong m_RoleDBID = 0;
        public byte[] m_RoleName;
        public int m_Position = 0;

        override public sMemberInfo[] GetDesc()
        {
            // Four entries: RoleName sits at index 2 between RoleDBID and Position, so its count
            // LG_SIG_LEN appears in the middle of the list.
            sMemberInfo[] minfo = new sMemberInfo[4];
            minfo[0].name = "Result";
            minfo[0].type = sMemberInfo.MIType.eInt;
            minfo[0].size = 4;
            minfo[0].count = 0;
            minfo[1].name = "RoleDBID";
            minfo[1].type = sMemberInfo.MIType.eUInt64;
            minfo[1].size = 8;
            minfo[1].count = 0;
            minfo[2].name = "RoleName";
            minfo[2].type = sMemberInfo.MIType.eByte;
            minfo[2].size = 1;
            minfo[2].count = LG_SIG_LEN;
            minfo[3].name = "Position";
            minfo[3].type = sMemberInfo.MIType.eInt;
            minfo[3].size = 4;
            minfo[3].count = 0;
            return minfo;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Result;
                case 1: return m_RoleDBID;
                case 2: return m_RoleName;
                case 3: return m_Position;
            }

            return 0;
        }
    }
    public class SC_SOLO_RESULT_NTF : CMessage
    {
        /// <summary>
        /// Id 4706 follows 4704 directly; no class here uses 4705.
        /// </summary>
        public static ushort static_id = 4706;
        public SC_SOLO_RESULT_NTF()
        {
            id = static_id;
            // Winner and loser names get separate buffers, each LG_SIG_LEN bytes, matching the
            // counts at descriptor indices 2 and 5.
            m_WinnerRoleName = new byte[LG_SIG_LEN];
            m_LoserRoleName = new byte[LG_SIG_LEN];
        }
        public int m_Result = 0;
        public ulong m_WinnerRoleDBID = 0;
        public byte[] m_WinnerRoleName;
        public int m_WinnerRoleLevel = 0;
        public ulong m_LoserRoleDBID = 0;
        public byte[] m_LoserRoleName;
        public int m_LoserRoleLevel = 0;

        override public sMemberInfo[] GetDesc()
        {
            // Seven entries: Result at index 0, the winner's id, name and level at 1 to 3, and the
            // loser's at 4 to 6 in the same order.
            sMemberInfo[] minfo = new sMemberInfo[7];
            minfo[0].name = "Result";
            minfo[0].type = sMemberInfo.MIType.eInt;
            minfo[0].size = 4;
            minfo[0].count = 0;
            minfo[1].name = "WinnerRoleDBID";
            minfo[1].type = sMemberInfo.MIType.eUInt64;
            minfo[1].size = 8;
            minfo[1].count = 0;
            minfo[2].name = "WinnerRoleName";
            minfo[2].type = sMemberInfo.MIType.eByte;
            minfo[2].size = 1;
            minfo[2].count = LG_SIG_LEN;
            minfo[3].name = "WinnerRoleLevel";
            minfo[3].type = sMemberInfo.MIType.eInt;
            minfo[3].size = 4;
            minfo[3].count = 0;
            minfo[4].name = "LoserRoleDBID";
            minfo[4].type = sMemberInfo.MIType.eUInt64;
            minfo[4].size = 8;
            minfo[4].count = 0;
            minfo[5].name = "LoserRoleName";
            minfo[5].type = sMemberInfo.MIType.eByte;
            minfo[5].size = 1;
            minfo[5].count = LG_SIG_LEN;
            minfo[6].name = "LoserRoleLevel";
            minfo[6].type = sMemberInfo.MIType.eInt;
            minfo[6].size = 4;
            minfo[6].count = 0;
            return minfo;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Result;
                case 1: return m_WinnerRoleDBID;
                case 2: return m_WinnerRoleName;
                case 3: return m_WinnerRoleLevel;
                case 4: return m_LoserRoleDBID;
                case 5: return m_LoserRoleName;
                // Index 6 returns the loser's level; indices 2 and 5 hand back the live name
                // buffers rather than copies.
                case 6: return m_LoserRoleLevel;
            }

            return 0;
        }
    }
    public class CS_SOLO_SHARE_REQ : CMessage
    {
        public static ushort static_id = 4707;
        public CS_SOLO_SHARE_REQ()
        {
            id = static_id;
            // The enemy name buffer is sized to LG_SIG_LEN to match its descriptor count.
            m_EnemyName = new byte[LG_SIG_LEN];
        }
        /// <summary>
        /// Type is a 4-byte int in this message, whereas the Type fields of the team messages are
        /// single bytes.
        /// </summary>
        public int m_Type = 0;
        public byte[] m_EnemyName;
        public int m_EnemyLevel = 0;

        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] minfo = new sMemberInfo[3];
            minfo[0].name = "Type";
            minfo[0].type = sMemberInfo.MIType.eInt;
            minfo[0].size = 4;
            minfo[0].count = 0;
            minfo[1].name = "EnemyName";
            minfo[1].type = sMemberInfo.MIType.eByte;
            minfo[1].size = 1;
            minfo[1].count = LG_SIG_LEN;
            minfo[2].name = "EnemyLevel";
            minfo[2].type = sMemberInfo.MIType.eInt;
            minfo[2].size = 4;
            minfo[2].count = 0;
            return minfo;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Type;
                case 1: return m_EnemyName;
                case 2: return m_EnemyLevel;
            }

            return 0;
        }
    }
    public class CS_1V1_APPLY_REQ : CMessage
    {
        /// <summary>
        /// Declares no payload and no descriptor override, so only its id 4750 distinguishes it.
        /// </summary>
        public static ushort static_id = 4750;
        public CS_1V1_APPLY_REQ()
        {
            id = static_id;
        }
    }
    public class SC_1V1_APPLY_ACK : CMessage
    {
        public static ushort static_id = 4751;
        public SC_1V1_APPLY_ACK()
        {
            id = static_id;
        }
        /// <summary>
        /// A single 4-byte int Result is the whole payload, described at index 0.
        /// </summary>
        public int m_Result = 0;

        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] minfo = new sMemberInfo[1];
            minfo[0].name = "Result";
            minfo[0].type = sMemberInfo.MIType.eInt;
            minfo[0].size = 4;
            minfo[0].count = 0;
            return minfo;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Result;
            }

            return 0;
        }
    }
    public class CS_1V1_CANCEL_REQ : CMessage
    {
        /// <summary>
        /// Id 4757 is not adjacent to 4751 even though this class is declared next; ids do not
        /// follow declaration order.
        /// </summary>
        public static ushort static_id = 4757;
        public CS_1V1_CANCEL_REQ()
        {
            id = static_id;
        }
    }
    public class SC_1V1_CANCEL_ACK : CMessage
    {
        public static ushort static_id = 4758;
        public SC_1V1_CANCEL_ACK()
        {
            id = static_id;
        }
        /// <summary>
        /// Same single int Result layout as the 1v1 apply acknowledgement, told apart only by id
        /// 4758.
        /// </summary>
        public int m_Result = 0;

        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] minfo = new sMemberInfo[1];
            minfo[0].name = "Result";
            minfo[0].type = sMemberInfo.MIType.eInt;
            minfo[0].size = 4;
            minfo[0].count = 0;
            return minfo;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Result;
            }

            return 0;
        }
    }
    public class SC_1V1_RESULT_NTF : CMessage
    {
        /// <summary>
        /// Id 4752 lies between 4751 and 4757 although declared after both, which again shows ids
        /// do not follow position in the source.
        /// </summary>
        public static ushort static_id = 4752;
        public SC_1V1_RESULT_NTF()
        {
            id = static_id;
        }
        public int m_Point = 0;
        /// <summary>
        /// RoleInfo is a single embedded message allocated with the field, so it is described as
        /// eMessage with size 0 and count 0.
        /// </summary>
        public HeaderProto.S1V1RoleInfo m_RoleInfo = new HeaderProto.S1V1RoleInfo();

        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] minfo = new sMemberInfo[2];
            minfo[0].name = "Point";
            minfo[0].type = sMemberInfo.MIType.eInt;
            minfo[0].size = 4;
            minfo[0].count = 0;
            minfo[1].name = "RoleInfo";
            minfo[1].type = sMemberInfo.MIType.eMessage;
            minfo[1].size = 0;
            minfo[1].count = 0;
            return minfo;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Point;
                // Returns the embedded object itself, so changes made through the result affect
                // this message.
                case 1: return m_RoleInfo;
            }

            return 0;
        }
    }
    public class CS_1V1_INFO_REQ : CMessage
    {
        /// <summary>
        /// Has no payload or descriptor override; only the id 4753 marks it.
        /// </summary>
        public static ushort static_id = 4753;
        public CS_1V1_INFO_REQ()
        {
            id = static_id;
        }
    }
    public class SC_1V1_INFO_ACK : CMessage
    {
        public static ushort static_id = 4754;
        public SC_1V1_INFO_ACK()
        {
            id = static_id;
        }
        /// <summary>
        /// The only payload is the embedded RoleInfo, allocated at construction so index 0 never
        /// starts out null.
        /// </summary>
        public HeaderProto.S1V1RoleInfo m_RoleInfo = new HeaderProto.S1V1RoleInfo();

        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] minfo = new sMemberInfo[1];
            minfo[0].name = "RoleInfo";
            minfo[0].type = sMemberInfo.MIType.eMessage;
            minfo[0].size = 0;
            minfo[0].count = 0;
            return minfo;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_RoleInfo;
            }

            return 0;
        }
    }
    public class CS_1V1_REWARD_REQ : CMessage
    {
        public static ushort static_id = 4755;
        public CS_1V1_REWARD_REQ()
        {
            id = static_id;
        }
        /// <summary>
        /// RewardId is unsigned, described as eUInt with size 4.
        /// </summary>
        public uint m_RewardId = 0;

        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] minfo = new sMemberInfo[1];
            minfo[0].name = "RewardId";
            minfo[0].type = sMemberInfo.MIType.eUInt;
            minfo[0].size = 4;
            minfo[0].count = 0;
            return minfo;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_RewardId;
            }

            return 0;
        }
    }
    public class SC_1V1_REWARD_ACK : CMessage
    {
        public static ushort static_id = 4756;
        public SC_1V1_REWARD_ACK()
        {
            id = static_id;
        }
        /// <summary>
        /// Result and RewardFlag are uint here, not int, so values from indices 0 and 1 must be
        /// unboxed as uint; Items is an embedded SXITEMS message created with the field.
        /// </summary>
        public uint m_Result = 0;
        public uint m_RewardFlag = 0;
        public HeaderProto.SXITEMS m_Items = new HeaderProto.SXITEMS();

        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] minfo = new sMemberInfo[3];
            minfo[0].name = "Result";
            minfo[0].type = sMemberInfo.MIType.eUInt;
            minfo[0].size = 4;
            minfo[0].count = 0;
            minfo[1].name = "RewardFlag";
            minfo[1].type = sMemberInfo.MIType.eUInt;
            minfo[1].size = 4;
            minfo[1].count = 0;
            minfo[2].name = "Items";
            minfo[2].type = sMemberInfo.MIType.eMessage;
            minfo[2].size = 0;
            minfo[2].count = 0;
            return minfo;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Result;
                case 1: return m_RewardFlag;
                case 2: return m_Items;
            }

            // The fallback int 0 differs from the uint type of indices 0 and 1, so unboxing it as
            // uint would throw.
            return 0;
        }
    }
    public class CS_1V1_LEAVE_GAME_REQ : CMessage
    {
        /// <summary>
        /// Carries no payload; only the id 4759 distinguishes it.
        /// </summary>
        public static ushort static_id = 4759;
        public CS_1V1_LEAVE_GAME_REQ()
        {
            id = static_id;
        }
    }
    public class SC_1V1_LEAVE_GAME_ACK : CMessage
    {
        public static ushort static_id = 4760;
        public SC_1V1_LEAVE_GAME_ACK()
        {
            id = static_id;
        }
        /// <summary>
        /// A single int Result, the same layout as the other 1v1 acknowledgements, under id 4760.
        /// </summary>
        public int m_Result = 0;

        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] minfo = new sMemberInfo[1];
            minfo[0].name = "Result";
            minfo[0].type = sMemberInfo.MIType.eInt;
            minfo[0].size = 4;
            minfo[0].count = 0;
            return minfo;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Result;
            }

            return 0;
        }
    }
    public class SC_1V1_MATCH_NTF : CMessage
    {
        public static ushort static_id = 4761;
        public SC_1V1_MATCH_NTF()
        {
            id = static_id;
        }
        public int m_Result = 0;
        /// <summary>
        /// Enemy is one embedded message, not a 15-slot array as in the camp match notice, so its
        /// descriptor uses count 0.
        /// </summary>
        public HeaderProto.SRoleRsServerInfo m_Enemy = new HeaderProto.SRoleRsServerInfo();

        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] minfo = new sMemberInfo[2];
            minfo[0].name = "Result";
            minfo[0].type = sMemberInfo.MIType.eInt;
            minfo[0].size = 4;
            minfo[0].count = 0;
            minfo[1].name = "Enemy";
            minfo[1].type = sMemberInfo.MIType.eMessage;
            minfo[1].size = 0;
            minfo[1].count = 0;
            return minfo;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Result;
                case 1: return m_Enemy;
            }

            return 0;
        }
    }
    public class SC_3V3_RESULT_NTF : CMessage
    {
        public static ushort static_id = 4800;
        public SC_3V3_RESULT_NTF()
        {
            id = static_id;
        }
        /// <summary>
        /// IsCross is a single byte, described with eByte and size 1, placed before Point and
        /// RoleInfo.
        /// </summary>
        public byte m_IsCross = 0;
        public int m_Point = 0;
        public HeaderProto.S3V3RoleInfo m_RoleInfo = new HeaderProto.S3V3RoleInfo();

        override public sMemberInfo[] GetDesc()
        {
            // Three entries in the order IsCross, Point, RoleInfo, which the cases below must
            // follow index for index.
            sMemberInfo[] minfo = new sMemberInfo[3];
            minfo[0].name = "IsCross";
            minfo[0].type = sMemberInfo.MIType.eByte;
            minfo[0].size = 1;
            minfo[0].count = 0;
            minfo[1].name = "Point";
            minfo[1].type = sMemberInfo.MIType.eInt;
            minfo[1].size = 4;
            minfo[1].count = 0;
            minfo[2].name = "RoleInfo";
            minfo[2].type = sMemberInfo.MIType.eMessage;
            minfo[2].size = 0;
            minfo[2].count = 0;
            return minfo;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_IsCross;
                case 1: return m_Point;
                case 2: return m_RoleInfo;
            }

            return 0;
        }
    }
    public class CS_3V3_INFO_REQ : CMessage
    {
        /// <summary>
        /// Has no payload or descriptor override; only the id 4801 marks it.
        /// </summary>
        public static ushort static_id = 4801;
        public CS_3V3_INFO_REQ()
        {
            id = static_id;
        }
    }
    public class SC_3V3_INFO_ACK : CMessage
    {
        public static ushort static_id = 4802;
        public SC_3V3_INFO_ACK()
        {
            id = static_id;
        }
        /// <summary>
        /// The embedded S3V3RoleInfo is created with the field, so index 0 returns a live object
        /// from the start.
        /// </summary>
        public HeaderProto.S3V3RoleInfo m_RoleInfo = new HeaderProto.S3V3RoleInfo();

        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] minfo = new sMemberInfo[1];
            minfo[0].name = "RoleInfo";
            minfo[0].type = sMemberInfo.MIType.eMessage;
            minfo[0].size = 0;
            minfo[0].count = 0;
            return minfo;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_RoleInfo;
            }

            return 0;
        }
    }
    public class CS_3V3_REWARD_REQ : CMessage
    {
        public static ushort static_id = 4803;
        public CS_3V3_REWARD_REQ()
        {
            id = static_id;
        }
        /// <summary>
        /// The 3v3 reward request mirrors the 1v1 one: one unsigned 4-byte RewardId.
        /// </summary>
        public uint m_RewardId = 0;

        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] minfo = new sMemberInfo[1];
            minfo[0].name = "RewardId";
            minfo[0].type = sMemberInfo.MIType.eUInt;
            minfo[0].size = 4;
            minfo[0].count = 0;
            return minfo;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_RewardId;
            }

            return 0;
        }
    }
    public class SC_3V3_REWARD_ACK : CMessage
    {
        public static ushort static_id = 4804;
        public SC_3V3_REWARD_ACK()
        {
            id = static_id;
        }
        /// <summary>
        /// As in the 1v1 reward acknowledgement, Result and RewardFlag are uint and must be read
        /// back as uint.
        /// </summary>
        public uint m_Result = 0;
        public uint m_RewardFlag = 0;
        public HeaderProto.SXITEMS m_Items = new HeaderProto.SXITEMS();

        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] minfo = new sMemberInfo[3];
            minfo[0].name = "Result";
            minfo[0].type = sMemberInfo.MIType.eUInt;
            minfo[0].size = 4;
            minfo[0].count = 0;
            minfo[1].name = "RewardFlag";
            minfo[1].type = sMemberInfo.MIType.eUInt;
            minfo[1].size = 4;
            minfo[1].count = 0;
            minfo[2].name = "Items";
            minfo[2].type = sMemberInfo.MIType.eMessage;
            minfo[2].size = 0;
            minfo[2].count = 0;
            return minfo;
        }

        override public object GetMemberValue(int idx)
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
    public class CS_3V3_BUY_TIMES_REQ : CMessage
    {
        public static ushort static_id = 4805;
        public CS_3V3_BUY_TIMES_REQ()
        {
            id = static_id;
        }
        /// <summary>
        /// BuyTimes is a signed int, so nothing in this class keeps it from being zero or negative.
        /// </summary>
        public int m_BuyTimes = 0;

        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] minfo = new sMemberInfo[1];
            minfo[0].name = "BuyTimes";
            minfo[0].type = sMemberInfo.MIType.eInt;
            minfo[0].size = 4;
            minfo[0].count = 0;
            return minfo;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_BuyTimes;
            }

            return 0;
        }
    }
    public class SC_3V3_BUY_TIMES_ACK : CMessage
    {
        public static ushort static_id = 4806;
        public SC_3V3_BUY_TIMES_ACK()
        {
            id = static_id;
        }
        /// <summary>
        /// Three signed ints in the order Result, Times, Buys, each described with size 4.
        /// </summary>
        public int m_Result = 0;
        public int m_Times = 0;
        public int m_Buys = 0;

        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] minfo = new sMemberInfo[3];
            minfo[0].name = "Result";
            minfo[0].type = sMemberInfo.MIType.eInt;
            minfo[0].size = 4;
            minfo[0].count = 0;
            minfo[1].name = "Times";
            minfo[1].type = sMemberInfo.MIType.eInt;
            minfo[1].size = 4;
            minfo[1].count = 0;
            minfo[2].name = "Buys";
            minfo[2].type = sMemberInfo.MIType.eInt;
            minfo[2].size = 4;
            minfo[2].count = 0;
            return minfo;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                // Indices 0 to 2 map to Result, Times and Buys in the same order as minfo.
                case 0: return m_Result;
                case 1: return m_Times;
                case 2: return m_Buys;
            }

            return 0;
        }
    }
    public class SC_LEAVE_CHAOS_SCENE_NTF : CMessage
    {
        /// <summary>
        /// Has no payload or descriptor override; only the id 4807 distinguishes it.
        /// </summary>
        public static ushort static_id = 4807;
        public SC_LEAVE_CHAOS_SCENE_NTF()
        {
            id = static_id;
        }
    }
    public class CS_5V5_GET_FLAG_REQ : CMessage
    {
        /// <summary>
        /// Has no payload or descriptor override; only the id 4850 marks it.
        /// </summary>
        public static ushort static_id = 4850;
        public CS_5V5_GET_FLAG_REQ()
        {
            id = static_id;
        }
    }
    public class SC_5V5_GET_FLAG_ACK : CMessage
    {
        public static ushort static_id = 4851;
        public SC_5V5_GET_FLAG_ACK()
        {
            id = static_id;
        }
        /// <summary>
        /// A single int Result at index 0, matching the one descriptor entry.
        /// </summary>
        public int m_Result = 0;

        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] minfo = new sMemberInfo[1];
            minfo[0].name = "Result";
            minfo[0].type = sMemberInfo.MIType.eInt;
            minfo[0].size = 4;
            minfo[0].count = 0;
            return minfo;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Result;
            }

            return 0;
        }
    }
    public partial class S5V5CampFlag : CMessage
    {
        /// <summary>
        /// Unlike the other classes, S5V5CampFlag declares no static id, constructor, GetDesc or
        /// GetMemberValue alongside these two fields, a 64-bit RoleDBID and a 32-bit FlagBuffId.
        /// </summary>
        public ulong m_RoleDBID = 0;
        public int m_FlagBuffId = 0;
    }
}
