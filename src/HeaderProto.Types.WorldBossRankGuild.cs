/*
 * Describes network message types for PvP robots, world boss fights, guild world bosses, rankings
 * and guild lists. Each type derives from CMessage and exposes its fields through two overrides.
 * GetDesc builds a fresh array of sMemberInfo entries giving each field's name, wire type, element
 * size and fixed element count. GetMemberValue returns the field at the same index. The two are
 * paired by position, so entry i of GetDesc describes exactly what case i of GetMemberValue
 * returns, and any field added, removed or reordered must change both. Nested messages and
 * fixed-length arrays let types embed one another, for example SRankRoleAck holding twenty
 * SRankRole slots that each hold an SCrossServerInfo.
 */
using UnityEngine;
public partial class HeaderProto
{
    public partial class SPVPRobot : CMessage
    {
        /// <summary>
        /// Builds 15 descriptors, one per field, in the order GetMemberValue switches on. Each
        /// element is written field by field straight into the array. That only works because
        /// sMemberInfo is a value type; if it were a class, every element would start null. Scalars
        /// carry their byte width as size: 8 for eUInt64, 4 for eInt, 1 for eByte. A count of 0
        /// marks a single value.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            // The count must equal the number of entries filled below and the number of cases in
            // GetMemberValue. A larger value leaves trailing entries with default fields and a
            // null name. A smaller one throws IndexOutOfRangeException on the first write past the
            // end.
            int count = 15 ;
            sMemberInfo[] desc = new sMemberInfo[count];
            desc[0].name = "UID";
            desc[0].type = sMemberInfo.MIType.eUInt64;
            desc[0].size = 8;
            desc[0].count = 0;
            desc[1].name = "DGID";
            desc[1].type = sMemberInfo.MIType.eUInt64;
            desc[1].size = 8;
            desc[1].count = 0;
            // Name is the only array here: size 1 with count 32 means 32 one-byte elements.
            desc[2].name = "Name";
            desc[2].type = sMemberInfo.MIType.eByte;
            desc[2].size = 1;
            desc[2].count = 32;
            desc[3].name = "Level";
            desc[3].type = sMemberInfo.MIType.eInt;
            desc[3].size = 4;
            desc[3].count = 0;
            desc[4].name = "Job";
            desc[4].type = sMemberInfo.MIType.eByte;
            desc[4].size = 1;
            desc[4].count = 0;
            desc[5].name = "Quality";
            desc[5].type = sMemberInfo.MIType.eInt;
            desc[5].size = 4;
            desc[5].count = 0;
            desc[6].name = "Repute";
            desc[6].type = sMemberInfo.MIType.eInt;
            desc[6].size = 4;
            desc[6].count = 0;
            desc[7].name = "Militery";
            desc[7].type = sMemberInfo.MIType.eInt;
            desc[7].size = 4;
            desc[7].count = 0;
            desc[8].name = "Points";
            desc[8].type = sMemberInfo.MIType.eInt;
            desc[8].size = 4;
            desc[8].count = 0;
            desc[9].name = "Sex";
            desc[9].type = sMemberInfo.MIType.eByte;
            desc[9].size = 1;
            desc[9].count = 0;
            desc[10].name = "HairStyle";
            desc[10].type = sMemberInfo.MIType.eByte;
            desc[10].size = 1;
            desc[10].count = 0;
            desc[11].name = "HairColor";
            desc[11].type = sMemberInfo.MIType.eByte;
            desc[11].size = 1;
            desc[11].count = 0;
            // Equips, Pets and Buffs are eMessage entries with size 0. Their count of 0 makes each
            // one a single embedded message rather than an array.
            desc[12].name = "Equips";
            desc[12].type = sMemberInfo.MIType.eMessage;
            desc[12].size = 0;
            desc[12].count = 0;
            desc[13].name = "Pets";
            desc[13].type = sMemberInfo.MIType.eMessage;
            desc[13].size = 0;
            desc[13].count = 0;
            desc[14].name = "Buffs";
            desc[14].type = sMemberInfo.MIType.eMessage;
            desc[14].size = 0;
            desc[14].count = 0;
            return desc;
        }
        /// <summary>
        /// Returns the field named by desc[idx] as object. Value-type fields come back as boxed
        /// copies, so changing the result does not change the message. Reference-type fields come
        /// back as the same instance.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case  0: return m_UID;
                case  1: return m_DGID;
                case  2: return m_Name;
                case  3: return m_Level;
                case  4: return m_Job;
                case  5: return m_Quality;
                case  6: return m_Repute;
                case  7: return m_Militery;
                case  8: return m_Points;
                case  9: return m_Sex;
                case 10: return m_HairStyle;
                case 11: return m_HairColor;
                case 12: return m_Equips;
                case 13: return m_Pets;
                case 14: return m_Buffs;
            }
            // Any index outside 0 to 14, negatives included, falls through to a boxed int 0 rather
            // than null or an exception. A caller therefore cannot tell a bad index from a
            // zero-valued field by the return value alone.
            return 0;
        }
    }

    /// <summary>
    /// Bundles three nested messages: a PvP property block, a role info block and a robot. Each is
    /// created by its initializer, so GetMemberValue returns a live instance for them unless a
    /// caller replaces the field.
    /// </summary>
    public class SSeverPVPBattleInfo : CMessage
    {
        public SPVPRoleAllData m_PVPProperty = new SPVPRoleAllData();
        public SRoleRsServerInfo m_RoleInfo = new SRoleRsServerInfo();
        public SPVPRobot m_PVPRobot = new SPVPRobot();
        /// <summary>
        /// All three entries are eMessage with size 0 and count 0, so they are single embedded
        /// messages. They are listed in the order PVPProperty, RoleInfo, PVPRobot, which
        /// GetMemberValue follows.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            int count = 3 ;
            sMemberInfo[] desc = new sMemberInfo[count];
            desc[0].name = "PVPProperty";
            desc[0].type = sMemberInfo.MIType.eMessage;
            desc[0].size = 0;
            desc[0].count = 0;
            desc[1].name = "RoleInfo";
            desc[1].type = sMemberInfo.MIType.eMessage;
            desc[1].size = 0;
            desc[1].count = 0;
            desc[2].name = "PVPRobot";
            desc[2].type = sMemberInfo.MIType.eMessage;
            desc[2].size = 0;
            desc[2].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case  0: return m_PVPProperty;
                case  1: return m_RoleInfo;
                case  2: return m_PVPRobot;
            }
            return 0;
        }
    }

    /// <summary>
    /// One attacker entry for a world boss: a 64-bit id, a fixed 32-byte name buffer and six int
    /// fields. It serves as a single member and as array elements in SWorldBossInfo and
    /// SGuildWBAtkList.
    /// </summary>
    public class WBAtkInfo : CMessage
    {
        public ulong m_Id;
        public byte[] m_Nm;
        public int m_Job;
        public int m_Mlv;
        public int m_Dmg;
        public int m_Buf;
        public int m_BufId;
        public int m_Rank;
 	    /// <summary>
 	    /// The constructor sizes m_Nm to 32 bytes so it matches desc[1].count. Assigning an array
 	    /// of another length later leaves the buffer and its descriptor disagreeing.
 	    /// </summary>
 	    public WBAtkInfo()
	    {
		    m_Nm = new byte[32];
	    }
        /// <summary>
        /// Eight entries. Summing size times max(count, 1) gives 8 for Id, 32 for Nm and 4 for each
        /// of the six ints, 64 in all.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            int count = 8 ;
            sMemberInfo[] desc = new sMemberInfo[count];
            desc[0].name = "Id";
            desc[0].type = sMemberInfo.MIType.eUInt64;
            desc[0].size = 8;
            desc[0].count = 0;
            desc[1].name = "Nm";
            desc[1].type = sMemberInfo.MIType.eByte;
            desc[1].size = 1;
            desc[1].count = 32;
            desc[2].name = "Job";
            desc[2].type = sMemberInfo.MIType.eInt;
            desc[2].size = 4;
            desc[2].count = 0;
            desc[3].name = "Mlv";
            desc[3].type = sMemberInfo.MIType.eInt;
            desc[3].size = 4;
            desc[3].count = 0;
            desc[4].name = "Dmg";
            desc[4].type = sMemberInfo.MIType.eInt;
            desc[4].size = 4;
            desc[4].count = 0;
            desc[5].name = "Buf";
            desc[5].type = sMemberInfo.MIType.eInt;
            desc[5].size = 4;
            desc[5].count = 0;
            desc[6].name = "BufId";
            desc[6].type = sMemberInfo.MIType.eInt;
            desc[6].size = 4;
            desc[6].count = 0;
            desc[7].name = "Rank";
            desc[7].type = sMemberInfo.MIType.eInt;
            desc[7].size = 4;
            desc[7].count = 0;
            return desc;
        }
        /// <summary>
        /// Case numbers mirror the descriptor indices, so case 1 pairs with the eByte entry of
        /// count 32.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Id;
                // Returns the buffer itself, not a copy, so writes into the returned array change
                // this message's name bytes.
                case 1: return m_Nm;
                case 2: return m_Job;
                case 3: return m_Mlv;
                case 4: return m_Dmg;
                case 5: return m_Buf;
                case 6: return m_BufId;
                case 7: return m_Rank;
            }
            return 0;
        }
    }

    /// <summary>
    /// Two ints, a percent and a buff id. Both SWorldBossInfo and SGuildWorldBossInfo embed it as a
    /// single member.
    /// </summary>
    public class WBBossBuff : CMessage
    {
        public int m_Percent;
        public int m_BuffID;
        public override sMemberInfo[] GetDesc()
        {
            int count = 2 ;
            sMemberInfo[] desc = new sMemberInfo[count];
            desc[0].name = "Percent";
            desc[0].type = sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            desc[1].name = "BuffID";
            desc[1].type = sMemberInfo.MIType.eInt;
            desc[1].size = 4;
            desc[1].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case  0: return m_Percent;
                case  1: return m_BuffID;
            }
            return 0;
        }
    }

    /// <summary>
    /// Describes one world boss: a 64-bit id, a uint template id, two ints, a nested buff and a
    /// ten-slot attacker list. It also holds one separate attacker entry, an int status, five ulong
    /// time values, an int Time and a ulong cooldown.
    /// </summary>
    public class SWorldBossInfo : CMessage
    {
        public ulong m_WBDBID;
        public uint m_WBTmpId;
        public int m_TotalNum;
        public int m_Blood;
        public WBBossBuff m_BossBuff = new WBBossBuff();
        public int m_Atkcount;
        public WBAtkInfo[] m_Atklist;
        public WBAtkInfo m_AtkInfo = new WBAtkInfo();
        public int m_Status;
        public ulong m_StartTime;
        public ulong m_EndTime;
        public ulong m_Killtime;
        public ulong m_ReliveTime;
        public ulong m_NextTime;
        public int m_Time;
        public ulong m_MoneyCoolTime;
 	    /// <summary>
 	    /// Allocates ten slots for m_Atklist to match desc[6].count. Creating an array of a class
 	    /// type creates no elements, so every slot starts as a null reference and must be created
 	    /// or checked before use. m_BossBuff and m_AtkInfo, by contrast, are created by their
 	    /// initializers.
 	    /// </summary>
 	    public SWorldBossInfo()
	    {
		    m_Atklist = new WBAtkInfo[10];
	    }
        public override sMemberInfo[] GetDesc()
        {
            // Sixteen entries. Atklist is an eMessage with count 10, meaning an array of ten
            // embedded WBAtkInfo messages rather than one. Atkcount sits just before it as a plain
            // int, but the array length is fixed by the descriptor, not by that value.
            int count = 16 ;
            sMemberInfo[] desc = new sMemberInfo[count];
            desc[0].name = "WBDBID";
            desc[0].type = sMemberInfo.MIType.eUInt64;
            desc[0].size = 8;
            desc[0].count = 0;
            // WBTmpId is the only 32-bit unsigned field here. It is described as eUInt with size 4
            // to match the uint declared above.
            desc[1].name = "WBTmpId";
            desc[1].type = sMemberInfo.MIType.eUInt;
            desc[1].size = 4;
            desc[1].count = 0;
            desc[2].name = "TotalNum";
            desc[2].type = sMemberInfo.MIType.eInt;
            desc[2].size = 4;
            desc[2].count = 0;
            desc[3].name = "Blood";
            desc[3].type = sMemberInfo.MIType.eInt;
            desc[3].size = 4;
            desc[3].count = 0;
            desc[4].name = "BossBuff";
            desc[4].type = sMemberInfo.MIType.eMessage;
            desc[4].size = 0;
            desc[4].count = 0;
            desc[5].name = "Atkcount";
            desc[5].type = sMemberInfo.MIType.eInt;
            desc[5].size = 4;
            desc[5].count = 0;
            desc[6].name = "Atklist";
            desc[6].type = sMemberInfo.MIType.eMessage;
            desc[6].size = 0;
            desc[6].count = 10;
            desc[7].name = "AtkInfo";
            desc[7].type = sMemberInfo.MIType.eMessage;
            desc[7].size = 0;
            desc[7].count = 0;
            desc[8].name = "Status";
            desc[8].type = sMemberInfo.MIType.eInt;
            desc[8].size = 4;
            desc[8].count = 0;
            desc[9].name = "StartTime";
            desc[9].type = sMemberInfo.MIType.eUInt64;
            desc[9].size = 8;
            desc[9].count = 0;
            desc[10].name = "EndTime";
            desc[10].type = sMemberInfo.MIType.eUInt64;
            desc[10].size = 8;
            desc[10].count = 0;
            desc[11].name = "Killtime";
            desc[11].type = sMemberInfo.MIType.eUInt64;
            desc[11].size = 8;
            desc[11].count = 0;
            desc[12].name = "ReliveTime";
            desc[12].type = sMemberInfo.MIType.eUInt64;
            desc[12].size = 8;
            desc[12].count = 0;
            desc[13].name = "NextTime";
            desc[13].type = sMemberInfo.MIType.eUInt64;
            desc[13].size = 8;
            desc[13].count = 0;
            // Time is an int with size 4, while the time fields around it are ulong with size 8.
            // Each descriptor's type has to follow the declared type of its field.
            desc[14].name = "Time";
            desc[14].type = sMemberInfo.MIType.eInt;
            desc[14].size = 4;
            desc[14].count = 0;
            desc[15].name = "MoneyCoolTime";
            desc[15].type = sMemberInfo.MIType.eUInt64;
            desc[15].size = 8;
            desc[15].count = 0;
            return desc;
        }
        /// <summary>
        /// Case 6 returns the whole ten-slot array by reference. Case 7 returns the separate single
        /// attacker entry.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case  0: return m_WBDBID;
                case  1: return m_WBTmpId;
                case  2: return m_TotalNum;
                case  3: return m_Blood;
                case  4: return m_BossBuff;
                case  5: return m_Atkcount;
                case  6: return m_Atklist;
                case  7: return m_AtkInfo;
                case  8: return m_Status;
                case  9: return m_StartTime;
                case 10: return m_EndTime;
                case 11: return m_Killtime;
                case 12: return m_ReliveTime;
                case 13: return m_NextTime;
                case 14: return m_Time;
                case 15: return m_MoneyCoolTime;
            }
            return 0;
        }
    }

    /// <summary>
    /// An int followed by a fixed array of 100 WBAtkInfo slots. It uses the same element type as
    /// SWorldBossInfo's ten-slot list, but with ten times the capacity.
    /// </summary>
    public class SGuildWBAtkList : CMessage
    {
        public int m_AtkNum;
        public WBAtkInfo[] m_Atklist;
 	    /// <summary>
 	    /// Allocates 100 null slots to match desc[1].count. Entries must be created before their
 	    /// fields can be written.
 	    /// </summary>
 	    public SGuildWBAtkList()
	    {
		    m_Atklist = new WBAtkInfo[100];
	    }
        public override sMemberInfo[] GetDesc()
        {
            int count = 2 ;
            sMemberInfo[] desc = new sMemberInfo[count];
            desc[0].name = "AtkNum";
            desc[0].type = sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            desc[1].name = "Atklist";
            desc[1].type = sMemberInfo.MIType.eMessage;
            desc[1].size = 0;
            desc[1].count = 100;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case  0: return m_AtkNum;
                case  1: return m_Atklist;
            }
            return 0;
        }
    }

    /// <summary>
    /// One guild's world boss entry: a 64-bit id, a 21-byte name buffer, and int damage, rank and
    /// level.
    /// </summary>
    public class SGuildWBInfo : CMessage
    {
        public ulong m_Id;
        public byte[] m_Name;
        public int m_Dmg;
        public int m_Rank;
        public int m_Lvl;
 	    /// <summary>
 	    /// This name buffer is 21 bytes, shorter than the 32-byte name in WBAtkInfo. desc[1].count
 	    /// repeats the 21, so the two must change together.
 	    /// </summary>
 	    public SGuildWBInfo()
	    {
		    m_Name = new byte[21];
	    }
        public override sMemberInfo[] GetDesc()
        {
            int count = 5 ;
            sMemberInfo[] desc = new sMemberInfo[count];
            desc[0].name = "Id";
            desc[0].type = sMemberInfo.MIType.eUInt64;
            desc[0].size = 8;
            desc[0].count = 0;
            desc[1].name = "Name";
            desc[1].type = sMemberInfo.MIType.eByte;
            desc[1].size = 1;
            desc[1].count = 21;
            desc[2].name = "Dmg";
            desc[2].type = sMemberInfo.MIType.eInt;
            desc[2].size = 4;
            desc[2].count = 0;
            desc[3].name = "Rank";
            desc[3].type = sMemberInfo.MIType.eInt;
            desc[3].size = 4;
            desc[3].count = 0;
            desc[4].name = "Lvl";
            desc[4].type = sMemberInfo.MIType.eInt;
            desc[4].size = 4;
            desc[4].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Id;
                case 1: return m_Name;
                case 2: return m_Dmg;
                case 3: return m_Rank;
                case 4: return m_Lvl;
            }
            return 0;
        }
    }

    /// <summary>
    /// A guild-side world boss record. It holds a nested buff, an int, up to 1000 SGuildWBInfo
    /// slots, one attacker entry, an int status and three ulong times.
    /// </summary>
    public class SGuildWorldBossInfo : CMessage
    {
        public ulong m_WBDBID;
        public uint m_WBTmpId;
        public int m_Blood;
        public WBBossBuff m_BossBuff = new WBBossBuff();
        public int m_GuildNum;
        public SGuildWBInfo[] m_Guildlist;
        public WBAtkInfo m_Atk = new WBAtkInfo();
        public int m_Status;
        public ulong m_Start;
        public ulong m_Stop;
        public ulong m_Next;
 	    /// <summary>
 	    /// Allocates a 1000-element reference array on every construction, but creates no
 	    /// SGuildWBInfo objects. Each slot stays null until filled.
 	    /// </summary>
 	    public SGuildWorldBossInfo()
	    {
		    m_Guildlist = new SGuildWBInfo[1000];
	    }
        /// <summary>
        /// Guildlist is described with count 1000, matching the constructor. GuildNum precedes it
        /// as a separate int, and the descriptor does not tie the two together.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            int count = 11 ;
            sMemberInfo[] desc = new sMemberInfo[count];
            desc[0].name = "WBDBID";
            desc[0].type = sMemberInfo.MIType.eUInt64;
            desc[0].size = 8;
            desc[0].count = 0;
            desc[1].name = "WBTmpId";
            desc[1].type = sMemberInfo.MIType.eUInt;
            desc[1].size = 4;
            desc[1].count = 0;
            desc[2].name = "Blood";
            desc[2].type = sMemberInfo.MIType.eInt;
            desc[2].size = 4;
            desc[2].count = 0;
            desc[3].name = "BossBuff";
            desc[3].type = sMemberInfo.MIType.eMessage;
            desc[3].size = 0;
            desc[3].count = 0;
            desc[4].name = "GuildNum";
            desc[4].type = sMemberInfo.MIType.eInt;
            desc[4].size = 4;
            desc[4].count = 0;
            desc[5].name = "Guildlist";
            desc[5].type = sMemberInfo.MIType.eMessage;
            desc[5].size = 0;
            desc[5].count = 1000;
            desc[6].name = "Atk";
            desc[6].type = sMemberInfo.MIType.eMessage;
            desc[6].size = 0;
            desc[6].count = 0;
            desc[7].name = "Status";
            desc[7].type = sMemberInfo.MIType.eInt;
            desc[7].size = 4;
            desc[7].count = 0;
            desc[8].name = "Start";
            desc[8].type = sMemberInfo.MIType.eUInt64;
            desc[8].size = 8;
            desc[8].count = 0;
            desc[9].name = "Stop";
            desc[9].type = sMemberInfo.MIType.eUInt64;
            desc[9].size = 8;
            desc[9].count = 0;
            desc[10].name = "Next";
            desc[10].type = sMemberInfo.MIType.eUInt64;
            desc[10].size = 8;
            desc[10].count = 0;
            return desc;
        }
        /// <summary>
        /// Case 5 hands back the full 1000-slot array, including any null slots, and case 6 the
        /// single attacker entry.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case  0: return m_WBDBID;
                case  1: return m_WBTmpId;
                case  2: return m_Blood;
                case  3: return m_BossBuff;
                case  4: return m_GuildNum;
                case  5: return m_Guildlist;
                case  6: return m_Atk;
                case  7: return m_Status;
                case  8: return m_Start;
                case  9: return m_Stop;
                case 10: return m_Next;
            }
            return 0;
        }
    }

    /// <summary>
    /// A count and an array that holds exactly one SGuildWorldBossInfo slot, both in the
    /// constructor and in desc[1].count.
    /// </summary>
    public class SGuildWorldBossInfos : CMessage
    {
        public int m_Count;
        public SGuildWorldBossInfo[] m_Infos;
 	    /// <summary>
 	    /// The single slot starts null. Once its element is created, that element brings its own
 	    /// 1000-slot guild list.
 	    /// </summary>
 	    public SGuildWorldBossInfos()
	    {
		    m_Infos = new SGuildWorldBossInfo[1];
	    }
        public override sMemberInfo[] GetDesc()
        {
            int count = 2 ;
            sMemberInfo[] desc = new sMemberInfo[count];
            desc[0].name = "Count";
            desc[0].type = sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            desc[1].name = "Infos";
            desc[1].type = sMemberInfo.MIType.eMessage;
            desc[1].size = 0;
            desc[1].count = 1;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case  0: return m_Count;
                case  1: return m_Infos;
            }
            return 0;
        }
    }

    /// <summary>
    /// A role database id plus a 256-byte server name buffer. SRankRole and SGuildListInfoPkg embed
    /// it.
    /// </summary>
    public class SCrossServerInfo : CMessage
    {
        public ulong m_RoleDBID;
        public byte[] m_ServerName;
 	    /// <summary>
 	    /// 256 bytes, matching desc[1].count; both must change together.
 	    /// </summary>
 	    public SCrossServerInfo()
	    {
		    m_ServerName = new byte[256];
	    }
        public override sMemberInfo[] GetDesc()
        {
            int count = 2 ;
            sMemberInfo[] desc = new sMemberInfo[count];
            desc[0].name = "RoleDBID";
            desc[0].type = sMemberInfo.MIType.eUInt64;
            desc[0].size = 8;
            desc[0].count = 0;
            desc[1].name = "ServerName";
            desc[1].type = sMemberInfo.MIType.eByte;
            desc[1].size = 1;
            desc[1].count = 256;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_RoleDBID;
                case 1: return m_ServerName;
            }
            return 0;
        }
    }

    /// <summary>
    /// Request for a rank page: a 64-bit role id, an int rank type and an int page. SRankRoleAck
    /// and SRankGuildAck both embed it as their first member.
    /// </summary>
    public class SRankRoleReq : CMessage
    {
        public ulong m_RoleDBID;
        public int m_RankType;
        public int m_Page;
        public override sMemberInfo[] GetDesc()
        {
            int count = 3 ;
            sMemberInfo[] desc = new sMemberInfo[count];
            desc[0].name = "RoleDBID";
            desc[0].type = sMemberInfo.MIType.eUInt64;
            desc[0].size = 8;
            desc[0].count = 0;
            desc[1].name = "RankType";
            desc[1].type = sMemberInfo.MIType.eInt;
            desc[1].size = 4;
            desc[1].count = 0;
            desc[2].name = "Page";
            desc[2].type = sMemberInfo.MIType.eInt;
            desc[2].size = 4;
            desc[2].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_RoleDBID;
                case 1: return m_RankType;
                case 2: return m_Page;
            }
            return 0;
        }
    }

    /// <summary>
    /// One ranking row pairing role info with cross-server info. Both are created by their
    /// initializers.
    /// </summary>
    public class SRankRole : CMessage
    {
        public SRoleRsServerInfo m_RoleInfo = new SRoleRsServerInfo();
        public SCrossServerInfo m_CrossServerInfo = new SCrossServerInfo();
        public override sMemberInfo[] GetDesc()
        {
            int count = 2 ;
            sMemberInfo[] desc = new sMemberInfo[count];
            desc[0].name = "RoleInfo";
            desc[0].type = sMemberInfo.MIType.eMessage;
            desc[0].size = 0;
            desc[0].count = 0;
            desc[1].name = "CrossServerInfo";
            desc[1].type = sMemberInfo.MIType.eMessage;
            desc[1].size = 0;
            desc[1].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case  0: return m_RoleInfo;
                case  1: return m_CrossServerInfo;
            }
            return 0;
        }
    }

    /// <summary>
    /// Reply to a role rank request. It holds the embedded request, a total, its own rank, its own
    /// int and uint values, an int, and up to 20 SRankRole rows.
    /// </summary>
    public class SRankRoleAck : CMessage
    {
        public SRankRoleReq m_Req = new SRankRoleReq();
        public int m_TotalCount;
        public int m_SelfRank;
        public int m_SelfWsMoney;
        public uint m_SelfWsTime;
        public int m_RankCount;
        public SRankRole[] m_Rank;
 	    /// <summary>
 	    /// Allocates twenty null slots matching desc[6].count.
 	    /// </summary>
 	    public SRankRoleAck()
	    {
		    m_Rank = new SRankRole[20];
	    }
        /// <summary>
        /// Seven entries. SelfWsTime is the one uint among the ints, described as eUInt with size
        /// 4. Rank is the 20-element message array, and RankCount is a separate int placed before
        /// it.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            int count = 7 ;
            sMemberInfo[] desc = new sMemberInfo[count];
            desc[0].name = "Req";
            desc[0].type = sMemberInfo.MIType.eMessage;
            desc[0].size = 0;
            desc[0].count = 0;
            desc[1].name = "TotalCount";
            desc[1].type = sMemberInfo.MIType.eInt;
            desc[1].size = 4;
            desc[1].count = 0;
            desc[2].name = "SelfRank";
            desc[2].type = sMemberInfo.MIType.eInt;
            desc[2].size = 4;
            desc[2].count = 0;
            desc[3].name = "SelfWsMoney";
            desc[3].type = sMemberInfo.MIType.eInt;
            desc[3].size = 4;
            desc[3].count = 0;
            desc[4].name = "SelfWsTime";
            desc[4].type = sMemberInfo.MIType.eUInt;
            desc[4].size = 4;
            desc[4].count = 0;
            desc[5].name = "RankCount";
            desc[5].type = sMemberInfo.MIType.eInt;
            desc[5].size = 4;
            desc[5].count = 0;
            desc[6].name = "Rank";
            desc[6].type = sMemberInfo.MIType.eMessage;
            desc[6].size = 0;
            desc[6].count = 20;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Req;
                case 1: return m_TotalCount;
                case 2: return m_SelfRank;
                case 3: return m_SelfWsMoney;
                case 4: return m_SelfWsTime;
                case 5: return m_RankCount;
                case 6: return m_Rank;
            }
            return 0;
        }
    }

    /// <summary>
    /// Holds only an unsigned page number, described as eUInt with size 4.
    /// </summary>
    public class SGuildListReq : CMessage
    {
        public uint m_Page;
        public override sMemberInfo[] GetDesc()
        {
            int count = 1 ;
            sMemberInfo[] desc = new sMemberInfo[count];
            desc[0].name = "Page";
            desc[0].type = sMemberInfo.MIType.eUInt;
            desc[0].size = 4;
            desc[0].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Page;
            }
            return 0;
        }
    }

    /// <summary>
    /// A guild's list entry with three fixed byte buffers, six int fields, a 64-bit id and a
    /// one-byte status.
    /// </summary>
    public class SGuildListInfo : CMessage
    {
        public ulong m_GuildDBId;
        public int m_GuildId;
        public byte[] m_GuildName;
        public byte[] m_GuildAim;
        public int m_GuildLv;
        public byte[] m_PresidentName;
        public int m_PresidentVIP;
        public int m_PresidentMilitery;
        public int m_MemberCount;
        public int m_MemberMax;
        public byte m_Status;
 	    /// <summary>
 	    /// Each buffer length must equal the count in its descriptor: 21 for GuildName, 200 for
 	    /// GuildAim and 32 for PresidentName.
 	    /// </summary>
 	    public SGuildListInfo()
	    {
		    m_GuildName = new byte[21];
		    m_GuildAim = new byte[200];
		    m_PresidentName = new byte[32];
	    }
        /// <summary>
        /// Eleven entries. Summing size times max(count, 1): the three byte buffers give 21 + 200 +
        /// 32 = 253, the six ints 24, GuildDBId 8 and Status 1, for 286 in all.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            int count = 11 ;
            sMemberInfo[] desc = new sMemberInfo[count];
            desc[0].name = "GuildDBId";
            desc[0].type = sMemberInfo.MIType.eUInt64;
            desc[0].size = 8;
            desc[0].count = 0;
            desc[1].name = "GuildId";
            desc[1].type = sMemberInfo.MIType.eInt;
            desc[1].size = 4;
            desc[1].count = 0;
            desc[2].name = "GuildName";
            desc[2].type = sMemberInfo.MIType.eByte;
            desc[2].size = 1;
            desc[2].count = 21;
            desc[3].name = "GuildAim";
            desc[3].type = sMemberInfo.MIType.eByte;
            desc[3].size = 1;
            desc[3].count = 200;
            desc[4].name = "GuildLv";
            desc[4].type = sMemberInfo.MIType.eInt;
            desc[4].size = 4;
            desc[4].count = 0;
            desc[5].name = "PresidentName";
            desc[5].type = sMemberInfo.MIType.eByte;
            desc[5].size = 1;
            desc[5].count = 32;
            desc[6].name = "PresidentVIP";
            desc[6].type = sMemberInfo.MIType.eInt;
            desc[6].size = 4;
            desc[6].count = 0;
            desc[7].name = "PresidentMilitery";
            desc[7].type = sMemberInfo.MIType.eInt;
            desc[7].size = 4;
            desc[7].count = 0;
            desc[8].name = "MemberCount";
            desc[8].type = sMemberInfo.MIType.eInt;
            desc[8].size = 4;
            desc[8].count = 0;
            desc[9].name = "MemberMax";
            desc[9].type = sMemberInfo.MIType.eInt;
            desc[9].size = 4;
            desc[9].count = 0;
            desc[10].name = "Status";
            desc[10].type = sMemberInfo.MIType.eByte;
            desc[10].size = 1;
            desc[10].count = 0;
            return desc;
        }
        /// <summary>
        /// Cases 2, 3 and 5 return the byte buffers themselves, so writes through the result change
        /// this message.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case  0: return m_GuildDBId;
                case  1: return m_GuildId;
                case  2: return m_GuildName;
                case  3: return m_GuildAim;
                case  4: return m_GuildLv;
                case  5: return m_PresidentName;
                case  6: return m_PresidentVIP;
                case  7: return m_PresidentMilitery;
                case  8: return m_MemberCount;
                case  9: return m_MemberMax;
                case 10: return m_Status;
            }
            return 0;
        }
    }

    /// <summary>
    /// Six int counters: index, level, point, win, deuce and lose. SGuildPVP holds two of them.
    /// </summary>
    public class SGuildPVPINFO : CMessage
    {
        public int m_Index;
        public int m_Level;
        public int m_Point;
        public int m_Win;
        public int m_Deuce;
        public int m_Lose;
        public override sMemberInfo[] GetDesc()
        {
            int count = 6 ;
            sMemberInfo[] desc = new sMemberInfo[count];
            desc[0].name = "Index";
            desc[0].type = sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            desc[1].name = "Level";
            desc[1].type = sMemberInfo.MIType.eInt;
            desc[1].size = 4;
            desc[1].count = 0;
            desc[2].name = "Point";
            desc[2].type = sMemberInfo.MIType.eInt;
            desc[2].size = 4;
            desc[2].count = 0;
            desc[3].name = "Win";
            desc[3].type = sMemberInfo.MIType.eInt;
            desc[3].size = 4;
            desc[3].count = 0;
            desc[4].name = "Deuce";
            desc[4].type = sMemberInfo.MIType.eInt;
            desc[4].size = 4;
            desc[4].count = 0;
            desc[5].name = "Lose";
            desc[5].type = sMemberInfo.MIType.eInt;
            desc[5].size = 4;
            desc[5].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Index;
                case 1: return m_Level;
                case 2: return m_Point;
                case 3: return m_Win;
                case 4: return m_Deuce;
                case 5: return m_Lose;
            }
            return 0;
        }
    }

    /// <summary>
    /// Two SGuildPVPINFO instances, with Week first and Month second in both the descriptor and
    /// GetMemberValue.
    /// </summary>
    public class SGuildPVP : CMessage
    {
        public SGuildPVPINFO m_Week = new SGuildPVPINFO();
        public SGuildPVPINFO m_Month = new SGuildPVPINFO();
        public override sMemberInfo[] GetDesc()
        {
            int count = 2 ;
            sMemberInfo[] desc = new sMemberInfo[count];
            desc[0].name = "Week";
            desc[0].type = sMemberInfo.MIType.eMessage;
            desc[0].size = 0;
            desc[0].count = 0;
            desc[1].name = "Month";
            desc[1].type = sMemberInfo.MIType.eMessage;
            desc[1].size = 0;
            desc[1].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Week;
                case 1: return m_Month;
            }
            return 0;
        }
    }

    /// <summary>
    /// A single int point value, described as eInt with size 4.
    /// </summary>
    public class SGuildPirateInfo : CMessage
    {
        public int m_Point;
        public override sMemberInfo[] GetDesc()
        {
            int count = 1 ;
            sMemberInfo[] desc = new sMemberInfo[count];
            desc[0].name = "Point";
            desc[0].type = sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Point;
            }
            return 0;
        }
    }

    /// <summary>
    /// Wraps one guild list entry with an int, the guild's PvP records, cross-server info and
    /// pirate info. All four nested messages are created by their initializers.
    /// </summary>
    public class SGuildListInfoPkg : CMessage
    {
        public int m_Attack;
        public SGuildPVP m_PVP = new SGuildPVP();
        public SGuildListInfo m_Info = new SGuildListInfo();
        public SCrossServerInfo m_CrossServerInfo = new SCrossServerInfo();
        public SGuildPirateInfo m_PirateInfo = new SGuildPirateInfo();
        /// <summary>
        /// Attack is the only scalar here. The other four entries are single embedded messages with
        /// size 0 and count 0.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            int count = 5 ;
            sMemberInfo[] desc = new sMemberInfo[count];
            desc[0].name = "Attack";
            desc[0].type = sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            desc[1].name = "PVP";
            desc[1].type = sMemberInfo.MIType.eMessage;
            desc[1].size = 0;
            desc[1].count = 0;
            desc[2].name = "Info";
            desc[2].type = sMemberInfo.MIType.eMessage;
            desc[2].size = 0;
            desc[2].count = 0;
            desc[3].name = "CrossServerInfo";
            desc[3].type = sMemberInfo.MIType.eMessage;
            desc[3].size = 0;
            desc[3].count = 0;
            desc[4].name = "PirateInfo";
            desc[4].type = sMemberInfo.MIType.eMessage;
            desc[4].size = 0;
            desc[4].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Attack;
                case 1: return m_PVP;
                case 2: return m_Info;
                case 3: return m_CrossServerInfo;
                case 4: return m_PirateInfo;
            }
            return 0;
        }
    }

    /// <summary>
    /// Reply to a guild rank request. It holds the embedded request, two ints, a one-byte count and
    /// up to 50 SGuildListInfoPkg slots.
    /// </summary>
    public class SRankGuildAck : CMessage
    {
        public SRankRoleReq m_Req = new SRankRoleReq();
        public int m_TotalCount;
        public int m_SelfRank;
        /// <summary>
        /// m_Count is a byte, described as eByte with size 1, so it can hold 0 to 255 while the
        /// array holds 50.
        /// </summary>
        public byte m_Count;
        public SGuildListInfoPkg[] m_Info;
 	    /// <summary>
 	    /// Allocates 50 null slots matching desc[4].count. Each entry, once created, builds its own
 	    /// nested list info, PvP, cross-server and pirate messages.
 	    /// </summary>
 	    public SRankGuildAck()
	    {
		    m_Info = new SGuildListInfoPkg[50];
	    }
        public override sMemberInfo[] GetDesc()
        {
            int count = 5 ;
            sMemberInfo[] desc = new sMemberInfo[count];
            desc[0].name = "Req";
            desc[0].type = sMemberInfo.MIType.eMessage;
            desc[0].size = 0;
            desc[0].count = 0;
            desc[1].name = "TotalCount";
            desc[1].type = sMemberInfo.MIType.eInt;
            desc[1].size = 4;
            desc[1].count = 0;
            desc[2].name = "SelfRank";
            desc[2].type = sMemberInfo.MIType.eInt;
            desc[2].size = 4;
            desc[2].count = 0;
            desc[3].name = "Count";
            desc[3].type = sMemberInfo.MIType.eByte;
            desc[3].size = 1;
            desc[3].count = 0;
            desc[4].name = "Info";
            desc[4].type = sMemberInfo.MIType.eMessage;
            desc[4].size = 0;
            desc[4].count = 50;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Req;
                case 1: return m_TotalCount;
                case 2: return m_SelfRank;
                case 3: return m_Count;
                case 4: return m_Info;
            }
            return 0;
        }
    }

    public partial class SGuildListAck : CMessage
    {
        /// <summary>
        /// One-byte operation type and result, an int, a one-byte count and a 100-slot array of
        /// guild list entries.
        /// </summary>
        public byte m_OpType;
        public byte m_Result;
        public int m_EnterRequestCount;
        public byte m_Count;
        public SGuildListInfo[] m_Info;
 	    /// <summary>
 	    /// Allocates 100 null SGuildListInfo slots. Each entry, once created, allocates its own
 	    /// name, aim and president name buffers.
 	    /// </summary>
 	    public SGuildListAck()
	    {
		    m_Info = new SGuildListInfo[100];
	    }
    }
};
