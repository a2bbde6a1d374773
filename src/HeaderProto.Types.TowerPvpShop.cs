#pragma warning disable

using System;

public partial class HeaderProto {
    public partial class SChaosResultData : CMessage
    {
        /// <summary>
        /// Builds a fresh 14-entry descriptor on each call, in the same order GetMemberValue uses
        /// for its indices 0 to 13. Summing size times element count (count 0 meaning one element)
        /// gives 8 + 32 + 4 + 4×1 + 7×4 = 76 bytes of declared data for one record.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            // Entries are filled in place without being constructed first, which relies on
            // sMemberInfo being a value type; the array length must equal the number of entries
            // written below.
            sMemberInfo[] desc = new sMemberInfo[14];
            desc[0].name = "RoleId";
            desc[0].type = sMemberInfo.MIType.eUInt64;
            desc[0].size = 8;
            desc[0].count = 0;
            // A byte array entry: size is bytes per element and count is the fixed length, so Name
            // spans 1 × 32 = 32 bytes; the array it describes must be exactly that long.
            desc[1].name = "Name";
            desc[1].type = sMemberInfo.MIType.eByte;
            desc[1].size = 1;
            desc[1].count = 32;
            desc[2].name = "Level";
            desc[2].type = sMemberInfo.MIType.eInt;
            desc[2].size = 4;
            desc[2].count = 0;
            // Job, Sex, HairStyle and HairColor are single bytes, so they are scalar entries with
            // size 1 and count 0, unlike Name above which is a byte array.
            desc[3].name = "Job";
            desc[3].type = sMemberInfo.MIType.eByte;
            desc[3].size = 1;
            desc[3].count = 0;
            desc[4].name = "Sex";
            desc[4].type = sMemberInfo.MIType.eByte;
            desc[4].size = 1;
            desc[4].count = 0;
            desc[5].name = "HairStyle";
            desc[5].type = sMemberInfo.MIType.eByte;
            desc[5].size = 1;
            desc[5].count = 0;
            desc[6].name = "HairColor";
            desc[6].type = sMemberInfo.MIType.eByte;
            desc[6].size = 1;
            desc[6].count = 0;
            desc[7].name = "MiliLvl";
            desc[7].type = sMemberInfo.MIType.eInt;
            desc[7].size = 4;
            desc[7].count = 0;
            desc[8].name = "Rank";
            desc[8].type = sMemberInfo.MIType.eInt;
            desc[8].size = 4;
            desc[8].count = 0;
            desc[9].name = "Kill";
            desc[9].type = sMemberInfo.MIType.eInt;
            desc[9].size = 4;
            desc[9].count = 0;
            desc[10].name = "Killed";
            desc[10].type = sMemberInfo.MIType.eInt;
            desc[10].size = 4;
            desc[10].count = 0;
            desc[11].name = "MaxCombolKill";
            desc[11].type = sMemberInfo.MIType.eInt;
            desc[11].size = 4;
            desc[11].count = 0;
            desc[12].name = "Point";
            desc[12].type = sMemberInfo.MIType.eInt;
            desc[12].size = 4;
            desc[12].count = 0;
            desc[13].name = "VIPLevel";
            desc[13].type = sMemberInfo.MIType.eInt;
            desc[13].size = 4;
            desc[13].count = 0;
            return desc;
        }
    
        /// <summary>
        /// Maps a descriptor index to the matching field, boxing value types; byte arrays are
        /// returned as the same array reference, so writing into the returned array changes this
        /// message.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return this.m_RoleId;
                case 1: 
                    return this.m_Name;
                case 2: 
                    return this.m_Level;
                case 3: 
                    return this.m_Job;
                case 4: 
                    return this.m_Sex;
                case 5: 
                    return this.m_HairStyle;
                case 6: 
                    return this.m_HairColor;
                case 7: 
                    return this.m_MiliLvl;
                case 8: 
                    return this.m_Rank;
                case 9: 
                    return this.m_Kill;
                case 10: 
                    return this.m_Killed;
                case 11: 
                    return this.m_MaxCombolKill;
                case 12: 
                    return this.m_Point;
                case 13: 
                    return this.m_VIPLevel;
                // Any index outside 0 to 13, negative ones included, yields a boxed int 0 rather
                // than an exception, which a caller cannot tell apart from an int member whose
                // value is 0.
                default: 
                    return 0;
            }
        }
    }

    /// <summary>
    /// One record holding a 32-byte Name buffer and an int Damage; its declared sizes add to 32 + 4
    /// = 36 bytes.
    /// </summary>
    public class SWBBulletScreen : CMessage
    {
        /// <summary>
        /// Fixed at 32 bytes by the constructor to match the count of 32 in descriptor entry 0;
        /// assigning an array of another length breaks that agreement.
        /// </summary>
        public byte[] m_Name;
        public int m_Damage;

        public SWBBulletScreen()
        {
            // Allocated up front so the Name entry always has a 32-element buffer behind it, even
            // before any data is written.
            this.m_Name = new byte[32];
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[2];
            desc[0].name = "Name";
            desc[0].type = sMemberInfo.MIType.eByte;
            desc[0].size = 1;
            desc[0].count = 32;
            desc[1].name = "Damage";
            desc[1].type = sMemberInfo.MIType.eInt;
            desc[1].size = 4;
            desc[1].count = 0;
            return desc;
        }
    
        /// <summary>
        /// Index 0 returns the Name array itself and index 1 the boxed Damage; anything else
        /// returns a boxed 0.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return this.m_Name;
                case 1: 
                    return this.m_Damage;
                default: 
                    return 0;
            }
        }
    }

    /// <summary>
    /// Container for up to 50 SWBBulletScreen records, with m_Count kept beside the fixed array.
    /// </summary>
    public class SWBBulletScreens : CMessage
    {
        /// <summary>
        /// Kept as a separate int next to the array; nothing in this class ties it to how many of
        /// the 50 slots are filled.
        /// </summary>
        public int m_Count;
        /// <summary>
        /// Fixed length 50, matching the count of 50 in descriptor entry 1.
        /// </summary>
        public HeaderProto.SWBBulletScreen[] m_BulletScreens;

        public SWBBulletScreens()
        {
            // Creates 50 slots whose elements start out null; the constructor does not create any
            // SWBBulletScreen instances, so code reading the slots must fill or null-check them.
            this.m_BulletScreens = new HeaderProto.SWBBulletScreen[50];
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[2];
            desc[0].name = "Count";
            desc[0].type = sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            desc[1].name = "BulletScreens";
            // A nested-message entry has size 0 because its byte size comes from the nested
            // message's own descriptor; count 50 marks a fixed array of 50 messages rather than a
            // single one.
            desc[1].type = sMemberInfo.MIType.eMessage;
            desc[1].size = 0;
            desc[1].count = 50;
            return desc;
        }
    
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return this.m_Count;
                case 1: 
                    return this.m_BulletScreens;
                default: 
                    return 0;
            }
        }
    }

    /// <summary>
    /// One participant reference made of an 8-byte id and a 32-byte name buffer, 40 declared bytes
    /// in total; used as the element type of SFMTowerBattleInfo.m_BattleRoles.
    /// </summary>
    public class SFMTowerRole : CMessage
    {
        public ulong m_RoleDBID;
        public byte[] m_RoleName;

        public SFMTowerRole()
        {
            // Sized to 32 to match descriptor entry 1 for RoleName.
            this.m_RoleName = new byte[32];
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[2];
            desc[0].name = "RoleDBID";
            desc[0].type = sMemberInfo.MIType.eUInt64;
            desc[0].size = 8;
            desc[0].count = 0;
            desc[1].name = "RoleName";
            desc[1].type = sMemberInfo.MIType.eByte;
            desc[1].size = 1;
            desc[1].count = 32;
            return desc;
        }
    
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return this.m_RoleDBID;
                case 1: 
                    return this.m_RoleName;
                default: 
                    return 0;
            }
        }
    }

    /// <summary>
    /// Battle record whose descriptor lists seven scalar ints or uints around a fixed array of
    /// three SFMTowerRole messages at position 3.
    /// </summary>
    public class SFMTowerBattleInfo : CMessage
    {
        public int m_TowerID;
        public int m_BattleType;
        /// <summary>
        /// Kept next to m_BattleRoles as a separate int; no code in this class bounds it by the
        /// array length of 3.
        /// </summary>
        public int m_BattleRoleCount;
        public HeaderProto.SFMTowerRole[] m_BattleRoles;
        public int m_Count;
        /// <summary>
        /// The only unsigned member here, which is why its descriptor entry uses eUInt rather than
        /// eInt.
        /// </summary>
        public uint m_Time;
        public int m_Passed;
        public int m_LK;

        public SFMTowerBattleInfo()
        {
            // Three slots matching count 3 in descriptor entry 3; elements are null until
            // assigned.
            this.m_BattleRoles = new HeaderProto.SFMTowerRole[3];
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[8];
            desc[0].name = "TowerID";
            desc[0].type = sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            desc[1].name = "BattleType";
            desc[1].type = sMemberInfo.MIType.eInt;
            desc[1].size = 4;
            desc[1].count = 0;
            desc[2].name = "BattleRoleCount";
            desc[2].type = sMemberInfo.MIType.eInt;
            desc[2].size = 4;
            desc[2].count = 0;
            desc[3].name = "BattleRoles";
            // Nested-message array entry: size 0 and count 3, while the surrounding int entries
            // keep size 4 and count 0.
            desc[3].type = sMemberInfo.MIType.eMessage;
            desc[3].size = 0;
            desc[3].count = 3;
            desc[4].name = "Count";
            desc[4].type = sMemberInfo.MIType.eInt;
            desc[4].size = 4;
            desc[4].count = 0;
            desc[5].name = "Time";
            desc[5].type = sMemberInfo.MIType.eUInt;
            desc[5].size = 4;
            desc[5].count = 0;
            desc[6].name = "Passed";
            desc[6].type = sMemberInfo.MIType.eInt;
            desc[6].size = 4;
            desc[6].count = 0;
            desc[7].name = "LK";
            desc[7].type = sMemberInfo.MIType.eInt;
            desc[7].size = 4;
            desc[7].count = 0;
            return desc;
        }
    
        /// <summary>
        /// Indices 0 to 7 follow the descriptor order exactly, with the role array returned by
        /// reference at index 3.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return this.m_TowerID;
                case 1: 
                    return this.m_BattleType;
                case 2: 
                    return this.m_BattleRoleCount;
                case 3: 
                    return this.m_BattleRoles;
                case 4: 
                    return this.m_Count;
                case 5: 
                    return this.m_Time;
                case 6: 
                    return this.m_Passed;
                case 7: 
                    return this.m_LK;
                default: 
                    return 0;
            }
        }
    }

    /// <summary>
    /// Per-role stats record of one 8-byte id, seven ints and one trailing byte, 8 + 28 + 1 = 37
    /// declared bytes; element type of S3V3RoleInfos.m_Roles.
    /// </summary>
    public class S3V3RoleInfo : CMessage
    {
        public ulong m_RoleDBID;
        public int m_Rank;
        public int m_Point;
        public int m_Win;
        public int m_Lose;
        public int m_Tie;
        public int m_AvaTimes;
        public int m_AvaBuyTimes;
        /// <summary>
        /// The single byte member, described with eByte, size 1 and count 0 as a scalar rather than
        /// an array.
        /// </summary>
        public byte m_RewardFlag;

        /// <summary>
        /// Has no arrays or nested messages, so nothing needs allocating and every field starts at
        /// its default of zero.
        /// </summary>
        public S3V3RoleInfo()
        {
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[9];
            desc[0].name = "RoleDBID";
            desc[0].type = sMemberInfo.MIType.eUInt64;
            desc[0].size = 8;
            desc[0].count = 0;
            desc[1].name = "Rank";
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
            desc[4].name = "Lose";
            desc[4].type = sMemberInfo.MIType.eInt;
            desc[4].size = 4;
            desc[4].count = 0;
            desc[5].name = "Tie";
            desc[5].type = sMemberInfo.MIType.eInt;
            desc[5].size = 4;
            desc[5].count = 0;
            desc[6].name = "AvaTimes";
            desc[6].type = sMemberInfo.MIType.eInt;
            desc[6].size = 4;
            desc[6].count = 0;
            desc[7].name = "AvaBuyTimes";
            desc[7].type = sMemberInfo.MIType.eInt;
            desc[7].size = 4;
            desc[7].count = 0;
            desc[8].name = "RewardFlag";
            desc[8].type = sMemberInfo.MIType.eByte;
            desc[8].size = 1;
            desc[8].count = 0;
            return desc;
        }
    
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return this.m_RoleDBID;
                case 1: 
                    return this.m_Rank;
                case 2: 
                    return this.m_Point;
                case 3: 
                    return this.m_Win;
                case 4: 
                    return this.m_Lose;
                case 5: 
                    return this.m_Tie;
                case 6: 
                    return this.m_AvaTimes;
                case 7: 
                    return this.m_AvaBuyTimes;
                case 8: 
                    return this.m_RewardFlag;
                default: 
                    return 0;
            }
        }
    }

    /// <summary>
    /// Container for up to six S3V3RoleInfo records plus a separate count.
    /// </summary>
    public class S3V3RoleInfos : CMessage
    {
        public int m_Count;
        public HeaderProto.S3V3RoleInfo[] m_Roles;

        public S3V3RoleInfos()
        {
            // Six null slots matching count 6 in descriptor entry 1.
            this.m_Roles = new HeaderProto.S3V3RoleInfo[6];
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[2];
            desc[0].name = "Count";
            desc[0].type = sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            desc[1].name = "Roles";
            desc[1].type = sMemberInfo.MIType.eMessage;
            desc[1].size = 0;
            desc[1].count = 6;
            return desc;
        }
    
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return this.m_Count;
                case 1: 
                    return this.m_Roles;
                default: 
                    return 0;
            }
        }
    }

    /// <summary>
    /// Like S3V3RoleInfo but with an 8-byte TotalTime inserted after Tie, shifting AvaTimes,
    /// AvaBuyTimes and RewardFlag to indices 7, 8 and 9; declared size 8 + 20 + 8 + 8 + 1 = 45
    /// bytes.
    /// </summary>
    public class S1V1RoleInfo : CMessage
    {
        public ulong m_RoleDBID;
        public int m_Rank;
        public int m_Point;
        public int m_Win;
        public int m_Lose;
        public int m_Tie;
        /// <summary>
        /// Its entry at index 6 uses eUInt64 with size 8, matching the ulong field type.
        /// </summary>
        public ulong m_TotalTime;
        public int m_AvaTimes;
        public int m_AvaBuyTimes;
        public byte m_RewardFlag;

        public S1V1RoleInfo()
        {
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[10];
            desc[0].name = "RoleDBID";
            desc[0].type = sMemberInfo.MIType.eUInt64;
            desc[0].size = 8;
            desc[0].count = 0;
            desc[1].name = "Rank";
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
            desc[4].name = "Lose";
            desc[4].type = sMemberInfo.MIType.eInt;
            desc[4].size = 4;
            desc[4].count = 0;
            desc[5].name = "Tie";
            desc[5].type = sMemberInfo.MIType.eInt;
            desc[5].size = 4;
            desc[5].count = 0;
            desc[6].name = "TotalTime";
            desc[6].type = sMemberInfo.MIType.eUInt64;
            desc[6].size = 8;
            desc[6].count = 0;
            desc[7].name = "AvaTimes";
            desc[7].type = sMemberInfo.MIType.eInt;
            desc[7].size = 4;
            desc[7].count = 0;
            desc[8].name = "AvaBuyTimes";
            desc[8].type = sMemberInfo.MIType.eInt;
            desc[8].size = 4;
            desc[8].count = 0;
            desc[9].name = "RewardFlag";
            desc[9].type = sMemberInfo.MIType.eByte;
            desc[9].size = 1;
            desc[9].count = 0;
            return desc;
        }
    
        /// <summary>
        /// The switch indices must move in step with the descriptor; index 6 here is TotalTime,
        /// whereas in S3V3RoleInfo index 6 is AvaTimes.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return this.m_RoleDBID;
                case 1: 
                    return this.m_Rank;
                case 2: 
                    return this.m_Point;
                case 3: 
                    return this.m_Win;
                case 4: 
                    return this.m_Lose;
                case 5: 
                    return this.m_Tie;
                case 6: 
                    return this.m_TotalTime;
                case 7: 
                    return this.m_AvaTimes;
                case 8: 
                    return this.m_AvaBuyTimes;
                case 9: 
                    return this.m_RewardFlag;
                default: 
                    return 0;
            }
        }
    }

    /// <summary>
    /// Container for up to two S1V1RoleInfo records plus a separate count.
    /// </summary>
    public class S1V1RoleInfos : CMessage
    {
        public int m_Count;
        public HeaderProto.S1V1RoleInfo[] m_Roles;

        public S1V1RoleInfos()
        {
            // Two null slots, matching count 2 in descriptor entry 1.
            this.m_Roles = new HeaderProto.S1V1RoleInfo[2];
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[2];
            desc[0].name = "Count";
            desc[0].type = sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            desc[1].name = "Roles";
            desc[1].type = sMemberInfo.MIType.eMessage;
            desc[1].size = 0;
            desc[1].count = 2;
            return desc;
        }
    
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return this.m_Count;
                case 1: 
                    return this.m_Roles;
                default: 
                    return 0;
            }
        }
    }

    /// <summary>
    /// Adds Kill and Killed after Rank compared with S1V1RoleInfo, giving twelve members and 8 + 28
    /// + 8 + 8 + 1 = 53 declared bytes.
    /// </summary>
    public class S15V15RoleInfo : CMessage
    {
        public ulong m_RoleDBID;
        public int m_Rank;
        public int m_Kill;
        public int m_Killed;
        public int m_Point;
        public int m_Win;
        public int m_Lose;
        public int m_Tie;
        public ulong m_TotalTime;
        public int m_AvaTimes;
        public int m_AvaBuyTimes;
        public byte m_RewardFlag;

        public S15V15RoleInfo()
        {
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[12];
            desc[0].name = "RoleDBID";
            desc[0].type = sMemberInfo.MIType.eUInt64;
            desc[0].size = 8;
            desc[0].count = 0;
            desc[1].name = "Rank";
            desc[1].type = sMemberInfo.MIType.eInt;
            desc[1].size = 4;
            desc[1].count = 0;
            desc[2].name = "Kill";
            desc[2].type = sMemberInfo.MIType.eInt;
            desc[2].size = 4;
            desc[2].count = 0;
            desc[3].name = "Killed";
            desc[3].type = sMemberInfo.MIType.eInt;
            desc[3].size = 4;
            desc[3].count = 0;
            desc[4].name = "Point";
            desc[4].type = sMemberInfo.MIType.eInt;
            desc[4].size = 4;
            desc[4].count = 0;
            desc[5].name = "Win";
            desc[5].type = sMemberInfo.MIType.eInt;
            desc[5].size = 4;
            desc[5].count = 0;
            desc[6].name = "Lose";
            desc[6].type = sMemberInfo.MIType.eInt;
            desc[6].size = 4;
            desc[6].count = 0;
            desc[7].name = "Tie";
            desc[7].type = sMemberInfo.MIType.eInt;
            desc[7].size = 4;
            desc[7].count = 0;
            desc[8].name = "TotalTime";
            desc[8].type = sMemberInfo.MIType.eUInt64;
            desc[8].size = 8;
            desc[8].count = 0;
            desc[9].name = "AvaTimes";
            desc[9].type = sMemberInfo.MIType.eInt;
            desc[9].size = 4;
            desc[9].count = 0;
            desc[10].name = "AvaBuyTimes";
            desc[10].type = sMemberInfo.MIType.eInt;
            desc[10].size = 4;
            desc[10].count = 0;
            desc[11].name = "RewardFlag";
            desc[11].type = sMemberInfo.MIType.eByte;
            desc[11].size = 1;
            desc[11].count = 0;
            return desc;
        }
    
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return this.m_RoleDBID;
                case 1: 
                    return this.m_Rank;
                case 2: 
                    return this.m_Kill;
                case 3: 
                    return this.m_Killed;
                case 4: 
                    return this.m_Point;
                case 5: 
                    return this.m_Win;
                case 6: 
                    return this.m_Lose;
                case 7: 
                    return this.m_Tie;
                case 8: 
                    return this.m_TotalTime;
                case 9: 
                    return this.m_AvaTimes;
                case 10: 
                    return this.m_AvaBuyTimes;
                case 11: 
                    return this.m_RewardFlag;
                default: 
                    return 0;
            }
        }
    }

    /// <summary>
    /// Container for up to thirty S15V15RoleInfo records plus a separate count.
    /// </summary>
    public class S15V15RoleInfos : CMessage
    {
        public int m_Count;
        public HeaderProto.S15V15RoleInfo[] m_Roles;

        public S15V15RoleInfos()
        {
            // Thirty null slots, matching count 30 in descriptor entry 1.
            this.m_Roles = new HeaderProto.S15V15RoleInfo[30];
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[2];
            desc[0].name = "Count";
            desc[0].type = sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            desc[1].name = "Roles";
            desc[1].type = sMemberInfo.MIType.eMessage;
            desc[1].size = 0;
            desc[1].count = 30;
            return desc;
        }
    
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return this.m_Count;
                case 1: 
                    return this.m_Roles;
                default: 
                    return 0;
            }
        }
    }

    /// <summary>
    /// Mixes a fixed array of five SRoleRsServerInfo messages with a single nested SXITEMS message;
    /// both are eMessage entries, told apart only by count 5 versus count 0.
    /// </summary>
    public class S5V5RoleResults : CMessage
    {
        public int m_Count;
        /// <summary>
        /// Five slots created in the constructor, elements null until assigned.
        /// </summary>
        public HeaderProto.SRoleRsServerInfo[] m_Roles;
        public int m_Point;
        /// <summary>
        /// A single nested message, created in the constructor so index 3 never returns null for a
        /// freshly built instance.
        /// </summary>
        public HeaderProto.SXITEMS m_Items;

        public S5V5RoleResults()
        {
            this.m_Roles = new HeaderProto.SRoleRsServerInfo[5];
            this.m_Items = new HeaderProto.SXITEMS();
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[4];
            desc[0].name = "Count";
            desc[0].type = sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            desc[1].name = "Roles";
            desc[1].type = sMemberInfo.MIType.eMessage;
            desc[1].size = 0;
            desc[1].count = 5;
            desc[2].name = "Point";
            desc[2].type = sMemberInfo.MIType.eInt;
            desc[2].size = 4;
            desc[2].count = 0;
            // Count 0 on an eMessage entry marks one embedded message instead of an array.
            desc[3].name = "Items";
            desc[3].type = sMemberInfo.MIType.eMessage;
            desc[3].size = 0;
            desc[3].count = 0;
            return desc;
        }
    
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return this.m_Count;
                case 1: 
                    return this.m_Roles;
                case 2: 
                    return this.m_Point;
                case 3: 
                    return this.m_Items;
                default: 
                    return 0;
            }
        }
    }

    /// <summary>
    /// Groups a one-byte type with six fixed 256-byte buffers, 1 + 6 × 256 = 1537 declared bytes.
    /// </summary>
    public class STencentPayData : CMessage
    {
        public byte m_Type;
        public byte[] m_OpenID;
        public byte[] m_OpenKey;
        public byte[] m_PayToken;
        public byte[] m_PfInfo;
        public byte[] m_PfKey;
        public byte[] m_ZoneID;

        public STencentPayData()
        {
            // Every buffer is allocated at 256 bytes to match the count of 256 in its descriptor
            // entry; the six allocations follow the descriptor order from index 1 to 6.
            this.m_OpenID = new byte[256];
            this.m_OpenKey = new byte[256];
            this.m_PayToken = new byte[256];
            this.m_PfInfo = new byte[256];
            this.m_PfKey = new byte[256];
            this.m_ZoneID = new byte[256];
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[7];
            desc[0].name = "Type";
            desc[0].type = sMemberInfo.MIType.eByte;
            desc[0].size = 1;
            desc[0].count = 0;
            desc[1].name = "OpenID";
            desc[1].type = sMemberInfo.MIType.eByte;
            desc[1].size = 1;
            desc[1].count = 256;
            desc[2].name = "OpenKey";
            desc[2].type = sMemberInfo.MIType.eByte;
            desc[2].size = 1;
            desc[2].count = 256;
            desc[3].name = "PayToken";
            desc[3].type = sMemberInfo.MIType.eByte;
            desc[3].size = 1;
            desc[3].count = 256;
            desc[4].name = "PfInfo";
            desc[4].type = sMemberInfo.MIType.eByte;
            desc[4].size = 1;
            desc[4].count = 256;
            desc[5].name = "PfKey";
            desc[5].type = sMemberInfo.MIType.eByte;
            desc[5].size = 1;
            desc[5].count = 256;
            desc[6].name = "ZoneID";
            desc[6].type = sMemberInfo.MIType.eByte;
            desc[6].size = 1;
            desc[6].count = 256;
            return desc;
        }
    
        /// <summary>
        /// Returns the buffers by reference, so filling the returned array fills this message; an
        /// index past 6 returns a boxed 0.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return this.m_Type;
                case 1: 
                    return this.m_OpenID;
                case 2: 
                    return this.m_OpenKey;
                case 3: 
                    return this.m_PayToken;
                case 4: 
                    return this.m_PfInfo;
                case 5: 
                    return this.m_PfKey;
                case 6: 
                    return this.m_ZoneID;
                default: 
                    return 0;
            }
        }
    }

    /// <summary>
    /// Three 8-byte unsigned values around two 256-byte buffers, 8 + 8 + 256 + 256 + 8 = 536
    /// declared bytes.
    /// </summary>
    public class STencentOrder : CMessage
    {
        public ulong m_DigitID;
        public ulong m_RoleDBID;
        public byte[] m_OrderID;
        public byte[] m_Extend;
        public ulong m_TimeStamp;

        public STencentOrder()
        {
            // Both buffers sized to 256, matching descriptor entries 2 and 3.
            this.m_OrderID = new byte[256];
            this.m_Extend = new byte[256];
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[5];
            desc[0].name = "DigitID";
            desc[0].type = sMemberInfo.MIType.eUInt64;
            desc[0].size = 8;
            desc[0].count = 0;
            desc[1].name = "RoleDBID";
            desc[1].type = sMemberInfo.MIType.eUInt64;
            desc[1].size = 8;
            desc[1].count = 0;
            desc[2].name = "OrderID";
            desc[2].type = sMemberInfo.MIType.eByte;
            desc[2].size = 1;
            desc[2].count = 256;
            desc[3].name = "Extend";
            desc[3].type = sMemberInfo.MIType.eByte;
            desc[3].size = 1;
            desc[3].count = 256;
            desc[4].name = "TimeStamp";
            desc[4].type = sMemberInfo.MIType.eUInt64;
            desc[4].size = 8;
            desc[4].count = 0;
            return desc;
        }
    
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return this.m_DigitID;
                case 1: 
                    return this.m_RoleDBID;
                case 2: 
                    return this.m_OrderID;
                case 3: 
                    return this.m_Extend;
                case 4: 
                    return this.m_TimeStamp;
                default: 
                    return 0;
            }
        }
    }

    /// <summary>
    /// Two 256-byte buffers at the first and last positions with ints and single bytes in between,
    /// 256 + 4 + 4 + 1 + 4 + 1 + 4 + 256 = 530 declared bytes.
    /// </summary>
    public class SShopProduct : CMessage
    {
        public byte[] m_UID;
        public int m_RMB;
        public int m_Cash;
        /// <summary>
        /// m_Double and m_IsOnSale are single bytes described as eByte scalars with count 0, not as
        /// bools.
        /// </summary>
        public byte m_Double;
        public int m_MonthCardID;
        public byte m_IsOnSale;
        public int m_Position;
        public byte[] m_Icon;

        public SShopProduct()
        {
            // Both buffers sized to 256 to match descriptor entries 0 and 7.
            this.m_UID = new byte[256];
            this.m_Icon = new byte[256];
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[8];
            desc[0].name = "UID";
            desc[0].type = sMemberInfo.MIType.eByte;
            desc[0].size = 1;
            desc[0].count = 256;
            desc[1].name = "RMB";
            desc[1].type = sMemberInfo.MIType.eInt;
            desc[1].size = 4;
            desc[1].count = 0;
            desc[2].name = "Cash";
            desc[2].type = sMemberInfo.MIType.eInt;
            desc[2].size = 4;
            desc[2].count = 0;
            desc[3].name = "Double";
            desc[3].type = sMemberInfo.MIType.eByte;
            desc[3].size = 1;
            desc[3].count = 0;
            desc[4].name = "MonthCardID";
            desc[4].type = sMemberInfo.MIType.eInt;
            desc[4].size = 4;
            desc[4].count = 0;
            desc[5].name = "IsOnSale";
            desc[5].type = sMemberInfo.MIType.eByte;
            desc[5].size = 1;
            desc[5].count = 0;
            desc[6].name = "Position";
            desc[6].type = sMemberInfo.MIType.eInt;
            desc[6].size = 4;
            desc[6].count = 0;
            desc[7].name = "Icon";
            desc[7].type = sMemberInfo.MIType.eByte;
            desc[7].size = 1;
            desc[7].count = 256;
            return desc;
        }
    
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return this.m_UID;
                case 1: 
                    return this.m_RMB;
                case 2: 
                    return this.m_Cash;
                case 3: 
                    return this.m_Double;
                case 4: 
                    return this.m_MonthCardID;
                case 5: 
                    return this.m_IsOnSale;
                case 6: 
                    return this.m_Position;
                case 7: 
                    return this.m_Icon;
                default: 
                    return 0;
            }
        }
    }

    /// <summary>
    /// A single-int message; used as the nested m_Front of BonusData.
    /// </summary>
    public class BonusFront : CMessage
    {
        public int m_Condition;

        public BonusFront()
        {
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[1];
            desc[0].name = "Condition";
            desc[0].type = sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            return desc;
        }
    
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return this.m_Condition;
                default: 
                    return 0;
            }
        }
    }

    /// <summary>
    /// Three ints, 12 declared bytes; used as the nested m_Gift of BonusData.
    /// </summary>
    public class BonusGift : CMessage
    {
        public int m_UserCount;
        public int m_ItemID;
        public int m_ItemCount;

        public BonusGift()
        {
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[3];
            desc[0].name = "UserCount";
            desc[0].type = sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            desc[1].name = "ItemID";
            desc[1].type = sMemberInfo.MIType.eInt;
            desc[1].size = 4;
            desc[1].count = 0;
            desc[2].name = "ItemCount";
            desc[2].type = sMemberInfo.MIType.eInt;
            desc[2].size = 4;
            desc[2].count = 0;
            return desc;
        }
    
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return this.m_UserCount;
                case 1: 
                    return this.m_ItemID;
                case 2: 
                    return this.m_ItemCount;
                default: 
                    return 0;
            }
        }
    }

    /// <summary>
    /// Combines scalars, a 256-byte name buffer and two single nested messages, BonusFront and
    /// BonusGift, each described with eMessage and count 0.
    /// </summary>
    public class BonusData : CMessage
    {
        public int m_BID;
        public ulong m_UID;
        public byte[] m_Name;
        public HeaderProto.BonusFront m_Front;
        public HeaderProto.BonusGift m_Gift;

        public BonusData()
        {
            this.m_Name = new byte[256];
            // Both nested messages are created here so indices 3 and 4 return live objects rather
            // than null.
            this.m_Front = new HeaderProto.BonusFront();
            this.m_Gift = new HeaderProto.BonusGift();
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[5];
            desc[0].name = "BID";
            desc[0].type = sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            desc[1].name = "UID";
            desc[1].type = sMemberInfo.MIType.eUInt64;
            desc[1].size = 8;
            desc[1].count = 0;
            desc[2].name = "Name";
            desc[2].type = sMemberInfo.MIType.eByte;
            desc[2].size = 1;
            desc[2].count = 256;
            // Front and Gift have no array count; their sizes come from their own descriptors.
            desc[3].name = "Front";
            desc[3].type = sMemberInfo.MIType.eMessage;
            desc[3].size = 0;
            desc[3].count = 0;
            desc[4].name = "Gift";
            desc[4].type = sMemberInfo.MIType.eMessage;
            desc[4].size = 0;
            desc[4].count = 0;
            return desc;
        }
    
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return this.m_BID;
                case 1: 
                    return this.m_UID;
                case 2: 
                    return this.m_Name;
                case 3: 
                    return this.m_Front;
                case 4: 
                    return this.m_Gift;
                default: 
                    return 0;
            }
        }
    }

    /// <summary>
    /// Four scalars with no arrays, 4 + 8 + 4 + 4 = 20 declared bytes, so no constructor work is
    /// needed.
    /// </summary>
    public class SmeltData : CMessage
    {
        public int m_SmeltMask;
        public ulong m_UID;
        public int m_TID;
        public int m_Count;

        public SmeltData()
        {
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[4];
            desc[0].name = "SmeltMask";
            desc[0].type = sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            desc[1].name = "UID";
            desc[1].type = sMemberInfo.MIType.eUInt64;
            desc[1].size = 8;
            desc[1].count = 0;
            desc[2].name = "TID";
            desc[2].type = sMemberInfo.MIType.eInt;
            desc[2].size = 4;
            desc[2].count = 0;
            desc[3].name = "Count";
            desc[3].type = sMemberInfo.MIType.eInt;
            desc[3].size = 4;
            desc[3].count = 0;
            return desc;
        }
    
        /// <summary>
        /// Index order follows the descriptor: mask, 8-byte UID, TID, then Count.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return this.m_SmeltMask;
                case 1: 
                    return this.m_UID;
                case 2: 
                    return this.m_TID;
                case 3: 
                    return this.m_Count;
                default: 
                    return 0;
            }
        }
    }
    
    
	/// <summary>
	/// Log entry of one byte, two 8-byte ids, two 256-byte name buffers and four uints, 1 + 16 +
	/// 512 + 16 = 545 declared bytes; element type of SGuildPirateMine.m_MineLogList.
	/// </summary>
	public class SGuildMineLog : CMessage
	{
		public byte m_Result;
		public ulong m_EnemyRoleDBID;
		public ulong m_EnemyGuildDBID;
		public byte[] m_EnemyRoleName;
		public byte[] m_EnemyGuildName;
		/// <summary>
		/// This and the three fields after it are uint, so their descriptor entries use eUInt with
		/// size 4.
		/// </summary>
		public uint m_EnemyMiliLv; 
		public uint m_ItemID;
		public uint m_ItemCount;
		public uint m_Timestamp;

		/// <summary>
		/// Sizes both name buffers to 256 to match descriptor entries 3 and 4.
		/// </summary>
		public SGuildMineLog() {
			m_EnemyRoleName = new byte[256]; 
			m_EnemyGuildName = new byte[256]; 
		}

		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] desc = new sMemberInfo[9]; 
			desc[0].name = "Result"; 
			desc[0].type = sMemberInfo.MIType.eByte; 
			desc[0].size = 1; 
			desc[0].count = 0; 
			desc[1].name = "EnemyRoleDBID"; 
			desc[1].type = sMemberInfo.MIType.eUInt64; 
			desc[1].size = 8; 
			desc[1].count = 0; 
			desc[2].name = "EnemyGuildDBID"; 
			desc[2].type = sMemberInfo.MIType.eUInt64; 
			desc[2].size = 8; 
			desc[2].count = 0; 
			desc[3].name = "EnemyRoleName"; 
			desc[3].type = sMemberInfo.MIType.eByte; 
			desc[3].size = 1; 
			desc[3].count= 256; 
			desc[4].name = "EnemyGuildName"; 
			desc[4].type = sMemberInfo.MIType.eByte; 
			desc[4].size = 1; 
			desc[4].count= 256; 
			desc[5].name = "EnemyMiliLv"; 
			desc[5].type = sMemberInfo.MIType.eUInt; 
			desc[5].size = 4; 
			desc[5].count = 0; 
			desc[6].name = "ItemID"; 
			desc[6].type = sMemberInfo.MIType.eUInt; 
			desc[6].size = 4; 
			desc[6].count = 0; 
			desc[7].name = "ItemCount"; 
			desc[7].type = sMemberInfo.MIType.eUInt; 
			desc[7].size = 4; 
			desc[7].count = 0; 
			desc[8].name = "Timestamp"; 
			desc[8].type = sMemberInfo.MIType.eUInt; 
			desc[8].size = 4; 
			desc[8].count = 0; 
			return desc; 
		}
		
		/// <summary>
		/// Same index scheme as the descriptor, 0 to 8; any other index returns a boxed int 0.
		/// </summary>
		public override object GetMemberValue(int idx)
		{
			switch (idx) {
			case 0:
				return m_Result; 
			case 1:
				return m_EnemyRoleDBID; 
			case 2:
				return m_EnemyGuildDBID; 
			case 3:
				return m_EnemyRoleName; 
			case 4:
				return m_EnemyGuildName; 
			case 5:
				return m_EnemyMiliLv; 
			case 6:
				return m_ItemID; 
			case 7:
				return m_ItemCount; 
			case 8:
				return m_Timestamp; 
			default:
				return 0; 
			}
		}
	}
    
	public partial class SGuildPirateMine : CMessage
	{
		/// <summary>
		/// Mine record carrying scalar uints and ulongs, name buffers, and two count-plus-array
		/// pairs: pets and log entries.
		/// </summary>
		public uint m_MineID;
		public ulong m_OwnerRoleDBID;
		public byte[] m_OwnerRoleName;
		public uint m_OwnerMiliLv;
		public byte[] m_GainerRoleName;
		public uint m_GainerMiliLv;
		/// <summary>
		/// Start time and period are stored as separate uints for both picking and protection.
		/// </summary>
		public uint m_PickStartTime;
		public uint m_PickLastPeriod;
		public byte[] m_EnemyRoleName;
		public byte[] m_EnemyGuildName;
		public uint m_EnemyMiliLv;
		public uint m_ProtectStartTime;
		public uint m_ProtectLastPeriod;
		/// <summary>
		/// Kept next to m_PickPets as a separate count of entries.
		/// </summary>
		public uint m_PickPetsCount;
		public SDBPET[] m_PickPets;
		/// <summary>
		/// Kept next to m_MineLogList as a separate count; each list element is an SGuildMineLog.
		/// </summary>
		public uint m_LogCount;
		public SGuildMineLog[] m_MineLogList;
	}
}
