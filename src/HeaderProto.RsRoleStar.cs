public partial class HeaderProto
{
    // Nested Types

    public class SRSBattlePets:CMessage
    {
        // Methods

        public SRSBattlePets():base()
        {
            // Sized to 4 to match the count GetDesc gives PetUUID. EncodeSRSBattlePets and
            // DecodeSRSBattlePets also pass 4 as the element count, so all four places must change
            // together if the length changes.
            this.m_PetUUID = new ulong[4];
            // The four slots start as null. DecodeSRSBattlePets fills only the first m_Count of
            // them, and EncodeSRSBattlePets returns -1 if any of those first m_Count slots is
            // still null. Slots at or beyond m_Count are never read by either coder.
            this.m_Pets = new HeaderProto.SDBPET[4];
            return;
        }

        /// <summary>
        /// Entry i describes the value that case i of GetMemberValue returns. Size is the
        /// per-element byte width of the C# field: int 4, ulong 8, byte 1. Nested message entries
        /// carry size 0. Count 0 marks a single value; a non-zero count equals the array length the
        /// constructor allocates.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            // The entries run Team, PetUUID, Count, Pets, which is the order EncodeSRSBattlePets
            // writes and DecodeSRSBattlePets reads. Reordering entries here without reordering
            // GetMemberValue would pair names with the wrong values.
            sMemberInfo[] members = new sMemberInfo[4];
            members[0].name = "Team";
            members[0].type = sMemberInfo.MIType.eInt;
            members[0].size = 4;
            members[0].count = 0;
            members[1].name = "PetUUID";
            members[1].type = sMemberInfo.MIType.eUInt64;
            members[1].size = 8;
            members[1].count = 4;
            members[2].name = "Count";
            members[2].type = sMemberInfo.MIType.eByte;
            members[2].size = 1;
            members[2].count = 0;
            members[3].name = "Pets";
            members[3].type = sMemberInfo.MIType.eMessage;
            members[3].size = 0;
            members[3].count = 4;
            return members;
        }

        /// <summary>
        /// Returns the field at the same index GetDesc uses, boxed as object. Arrays come back as
        /// the live array reference, so a caller that writes into the returned array changes this
        /// record.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            object value;
            switch (idx) {
                case 0: {
                    value = this.m_Team;
                    break;
                }
                case 1: {
                    value = this.m_PetUUID;
                    break;
                }
                case 2: {
                    value = this.m_Count;
                    break;
                }
                case 3: {
                    value = this.m_Pets;
                    break;
                }
                default: {
                    // Any index outside 0 to 3 yields a boxed int 0. A caller cannot tell this
                    // apart from index 0 when m_Team is 0, so it should stay within the length of
                    // GetDesc's result.
                    value = 0;
                    break;
                }
            }
            return value;
        }

        // Fields
        public int m_Team;
        public ulong[] m_PetUUID;
        /// <summary>
        /// Being a byte, this holds 0 to 255, but both coders reject anything above 4, the length
        /// of m_Pets. For example, a value of 5 makes the encoder write the count byte and then
        /// return -1 before any pet is written.
        /// </summary>
        public byte m_Count;
        public HeaderProto.SDBPET[] m_Pets;
    }
    /// <summary>
    /// Holds three ints and no arrays. GetDesc, GetMemberValue and the coder pair all use the order
    /// Rank, TotalKill, CombolKill, so the wire layout is 12 bytes of int fields in that sequence,
    /// provided Add writes an int as 4 bytes, as GetDesc's size states.
    /// </summary>
    public class SRSChaosRank:CMessage
    {
        // Methods

        public SRSChaosRank():base()
        {
            return;
        }

        public override sMemberInfo[] GetDesc()
        {
            // The length 3 sets how many indexes GetMemberValue is expected to serve. Adding a
            // field means growing this array, adding a case, and adding matching Add and Del calls
            // in the coder pair.
            sMemberInfo[] members = new sMemberInfo[3];
            members[0].name = "Rank";
            members[0].type = sMemberInfo.MIType.eInt;
            members[0].size = 4;
            members[0].count = 0;
            members[1].name = "TotalKill";
            members[1].type = sMemberInfo.MIType.eInt;
            members[1].size = 4;
            members[1].count = 0;
            members[2].name = "CombolKill";
            members[2].type = sMemberInfo.MIType.eInt;
            members[2].size = 4;
            members[2].count = 0;
            return members;
        }

        /// <summary>
        /// Each case boxes an int field. Any index other than 0, 1 or 2 falls to the default and
        /// gives a boxed 0.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            object value;
            switch (idx) {
                case 0: {
                    value = this.m_Rank;
                    break;
                }
                case 1: {
                    value = this.m_TotalKill;
                    break;
                }
                case 2: {
                    value = this.m_CombolKill;
                    break;
                }
                default: {
                    value = 0;
                    break;
                }
            }
            return value;
        }

        // Fields
        public int m_Rank;
        public int m_TotalKill;
        public int m_CombolKill;
    }
    /// <summary>
    /// Seven scalar fields: six ints, then a uint last. The coder pair writes and reads them in the
    /// same order as GetDesc, so the uint WsTime is always the final 4 bytes of this record's
    /// encoding.
    /// </summary>
    public class SRSSkyRank:CMessage
    {
        // Methods

        public SRSSkyRank():base()
        {
            return;
        }

        public override sMemberInfo[] GetDesc()
        {
            // Data1 to Data4 are plain ints, and nothing here gives them any further meaning. Only
            // their position in this list and in the coder pair ties them to the wire layout.
            sMemberInfo[] members = new sMemberInfo[7];
            members[0].name = "Rank";
            members[0].type = sMemberInfo.MIType.eInt;
            members[0].size = 4;
            members[0].count = 0;
            members[1].name = "Data1";
            members[1].type = sMemberInfo.MIType.eInt;
            members[1].size = 4;
            members[1].count = 0;
            members[2].name = "Data2";
            members[2].type = sMemberInfo.MIType.eInt;
            members[2].size = 4;
            members[2].count = 0;
            members[3].name = "Data3";
            members[3].type = sMemberInfo.MIType.eInt;
            members[3].size = 4;
            members[3].count = 0;
            members[4].name = "Data4";
            members[4].type = sMemberInfo.MIType.eInt;
            members[4].size = 4;
            members[4].count = 0;
            members[5].name = "WsMoney";
            members[5].type = sMemberInfo.MIType.eInt;
            members[5].size = 4;
            members[5].count = 0;
            members[6].name = "WsTime";
            // eUInt with size 4 matches the uint type of m_WsTime. An entry's declared type should
            // follow the field's C# type, because the coders choose their Add and Del overloads
            // from that type.
            members[6].type = sMemberInfo.MIType.eUInt;
            members[6].size = 4;
            members[6].count = 0;
            return members;
        }

        /// <summary>
        /// Index 6 returns a boxed uint, not an int. A caller that unboxes by GetDesc's type gets
        /// the right one, but a blanket cast to int would throw InvalidCastException.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            object value;
            switch (idx) {
                case 0: {
                    value = this.m_Rank;
                    break;
                }
                case 1: {
                    value = this.m_Data1;
                    break;
                }
                case 2: {
                    value = this.m_Data2;
                    break;
                }
                case 3: {
                    value = this.m_Data3;
                    break;
                }
                case 4: {
                    value = this.m_Data4;
                    break;
                }
                case 5: {
                    value = this.m_WsMoney;
                    break;
                }
                case 6: {
                    value = this.m_WsTime;
                    break;
                }
                default: {
                    value = 0;
                    break;
                }
            }
            return value;
        }

        // Fields
        public int m_Rank;
        public int m_Data1;
        public int m_Data2;
        public int m_Data3;
        public int m_Data4;
        public int m_WsMoney;
        public uint m_WsTime;
    }
    /// <summary>
    /// A pair of ints, one element of the SRSGuildTechs list. Its coders write TechID and then
    /// Level, and EncodeSRSGuildTechs calls them once per counted entry.
    /// </summary>
    public class SRSGuildTech:CMessage
    {
        // Methods

        public SRSGuildTech():base()
        {
            return;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] members = new sMemberInfo[2];
            members[0].name = "TechID";
            members[0].type = sMemberInfo.MIType.eInt;
            members[0].size = 4;
            members[0].count = 0;
            members[1].name = "Level";
            members[1].type = sMemberInfo.MIType.eInt;
            members[1].size = 4;
            members[1].count = 0;
            return members;
        }

        public override object GetMemberValue(int idx)
        {
            object value;
            switch (idx) {
                case 0: {
                    value = this.m_TechID;
                    break;
                }
                case 1: {
                    value = this.m_Level;
                    break;
                }
                default: {
                    value = 0;
                    break;
                }
            }
            return value;
        }

        // Fields
        public int m_TechID;
        public int m_Level;
    }
    /// <summary>
    /// Guild data: a flag, an id, a fixed 21-byte name, a level, and a counted list of up to 100
    /// SRSGuildTech records. Count holds how many of the 100 slots are real on the wire.
    /// </summary>
    public class SRSGuildTechs:CMessage
    {
        // Methods

        public SRSGuildTechs():base()
        {
            // The 21-byte length matches the count of 21 given for GuildName in GetDesc. The
            // buffer is a byte array rather than a string, so any text encoding is left to the
            // code that fills or reads it.
            this.m_GuildName = new byte[21];
            // There are 100 slots, all null at first. The coders touch only indexes below m_Count,
            // and the encoder fails with -1 if any of those is null.
            this.m_GuildTechs = new HeaderProto.SRSGuildTech[100];
            return;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] members = new sMemberInfo[6];
            members[0].name = "HasGuild";
            members[0].type = sMemberInfo.MIType.eByte;
            members[0].size = 1;
            members[0].count = 0;
            members[1].name = "GuildID";
            members[1].type = sMemberInfo.MIType.eUInt64;
            members[1].size = 8;
            members[1].count = 0;
            // GuildName is described as a byte with count 21, the same form as a fixed array of
            // scalars. The coders, however, move it with AddString and DelString instead of the
            // array Add overload used for PetUUID.
            members[2].name = "GuildName";
            members[2].type = sMemberInfo.MIType.eByte;
            members[2].size = 1;
            members[2].count = 21;
            members[3].name = "GuildPVPLevel";
            members[3].type = sMemberInfo.MIType.eInt;
            members[3].size = 4;
            members[3].count = 0;
            // Count is placed right before GuildTechs. It has to be written and read before the
            // list, because the decoder needs it to know how many SRSGuildTech records follow.
            members[4].name = "Count";
            members[4].type = sMemberInfo.MIType.eByte;
            members[4].size = 1;
            members[4].count = 0;
            members[5].name = "GuildTechs";
            members[5].type = sMemberInfo.MIType.eMessage;
            members[5].size = 0;
            members[5].count = 100;
            return members;
        }

        public override object GetMemberValue(int idx)
        {
            object value;
            switch (idx) {
                case 0: {
                    value = this.m_HasGuild;
                    break;
                }
                case 1: {
                    value = this.m_GuildID;
                    break;
                }
                case 2: {
                    value = this.m_GuildName;
                    break;
                }
                case 3: {
                    value = this.m_GuildPVPLevel;
                    break;
                }
                case 4: {
                    value = this.m_Count;
                    break;
                }
                case 5: {
                    value = this.m_GuildTechs;
                    break;
                }
                default: {
                    value = 0;
                    break;
                }
            }
            return value;
        }

        // Fields
        public byte m_HasGuild;
        public ulong m_GuildID;
        public byte[] m_GuildName;
        public int m_GuildPVPLevel;
        public byte m_Count;
        public HeaderProto.SRSGuildTech[] m_GuildTechs;
    }
    /// <summary>
    /// Five ints in the order Rank, Point, Win, Lose, Tie. This is the same layout as
    /// SRSV15V15Info, but the two are separate types with separate coders, so changing one does not
    /// change the other's wire form.
    /// </summary>
    public class SRSV3V3Info:CMessage
    {
        // Methods

        public SRSV3V3Info():base()
        {
            return;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] members = new sMemberInfo[5];
            members[0].name = "Rank";
            members[0].type = sMemberInfo.MIType.eInt;
            members[0].size = 4;
            members[0].count = 0;
            members[1].name = "Point";
            members[1].type = sMemberInfo.MIType.eInt;
            members[1].size = 4;
            members[1].count = 0;
            members[2].name = "Win";
            members[2].type = sMemberInfo.MIType.eInt;
            members[2].size = 4;
            members[2].count = 0;
            members[3].name = "Lose";
            members[3].type = sMemberInfo.MIType.eInt;
            members[3].size = 4;
            members[3].count = 0;
            members[4].name = "Tie";
            members[4].type = sMemberInfo.MIType.eInt;
            members[4].size = 4;
            members[4].count = 0;
            return members;
        }

        public override object GetMemberValue(int idx)
        {
            object value;
            switch (idx) {
                case 0: {
                    value = this.m_Rank;
                    break;
                }
                case 1: {
                    value = this.m_Point;
                    break;
                }
                case 2: {
                    value = this.m_Win;
                    break;
                }
                case 3: {
                    value = this.m_Lose;
                    break;
                }
                case 4: {
                    value = this.m_Tie;
                    break;
                }
                default: {
                    value = 0;
                    break;
                }
            }
            return value;
        }

        // Fields
        public int m_Rank;
        public int m_Point;
        public int m_Win;
        public int m_Lose;
        public int m_Tie;
    }
    /// <summary>
    /// The field set and order are the same as SRSV3V3Info. Its coders are EncodeSRSV15V15Info and
    /// DecodeSRSV15V15Info.
    /// </summary>
    public class SRSV15V15Info:CMessage
    {
        // Methods

        public SRSV15V15Info():base()
        {
            return;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] members = new sMemberInfo[5];
            members[0].name = "Rank";
            members[0].type = sMemberInfo.MIType.eInt;
            members[0].size = 4;
            members[0].count = 0;
            members[1].name = "Point";
            members[1].type = sMemberInfo.MIType.eInt;
            members[1].size = 4;
            members[1].count = 0;
            members[2].name = "Win";
            members[2].type = sMemberInfo.MIType.eInt;
            members[2].size = 4;
            members[2].count = 0;
            members[3].name = "Lose";
            members[3].type = sMemberInfo.MIType.eInt;
            members[3].size = 4;
            members[3].count = 0;
            members[4].name = "Tie";
            members[4].type = sMemberInfo.MIType.eInt;
            members[4].size = 4;
            members[4].count = 0;
            return members;
        }

        public override object GetMemberValue(int idx)
        {
            object value;
            switch (idx) {
                case 0: {
                    value = this.m_Rank;
                    break;
                }
                case 1: {
                    value = this.m_Point;
                    break;
                }
                case 2: {
                    value = this.m_Win;
                    break;
                }
                case 3: {
                    value = this.m_Lose;
                    break;
                }
                case 4: {
                    value = this.m_Tie;
                    break;
                }
                default: {
                    value = 0;
                    break;
                }
            }
            return value;
        }

        // Fields
        public int m_Rank;
        public int m_Point;
        public int m_Win;
        public int m_Lose;
        public int m_Tie;
    }
    /// <summary>
    /// This uses the five ints of the other ranking records plus TotalTM, an 8-byte ulong that
    /// comes last. Its encoding is therefore 8 bytes longer than SRSV3V3Info's, going by GetDesc's
    /// sizes.
    /// </summary>
    public class SRSV1V1Info:CMessage
    {
        // Methods

        public SRSV1V1Info():base()
        {
            return;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] members = new sMemberInfo[6];
            members[0].name = "Rank";
            members[0].type = sMemberInfo.MIType.eInt;
            members[0].size = 4;
            members[0].count = 0;
            members[1].name = "Point";
            members[1].type = sMemberInfo.MIType.eInt;
            members[1].size = 4;
            members[1].count = 0;
            members[2].name = "Win";
            members[2].type = sMemberInfo.MIType.eInt;
            members[2].size = 4;
            members[2].count = 0;
            members[3].name = "Lose";
            members[3].type = sMemberInfo.MIType.eInt;
            members[3].size = 4;
            members[3].count = 0;
            members[4].name = "Tie";
            members[4].type = sMemberInfo.MIType.eInt;
            members[4].size = 4;
            members[4].count = 0;
            // eUInt64 with size 8 matches the ulong type of m_TotalTM. The coders must read and
            // write it after Tie to keep this order.
            members[5].name = "TotalTM";
            members[5].type = sMemberInfo.MIType.eUInt64;
            members[5].size = 8;
            members[5].count = 0;
            return members;
        }

        public override object GetMemberValue(int idx)
        {
            object value;
            switch (idx) {
                case 0: {
                    value = this.m_Rank;
                    break;
                }
                case 1: {
                    value = this.m_Point;
                    break;
                }
                case 2: {
                    value = this.m_Win;
                    break;
                }
                case 3: {
                    value = this.m_Lose;
                    break;
                }
                case 4: {
                    value = this.m_Tie;
                    break;
                }
                case 5: {
                    value = this.m_TotalTM;
                    break;
                }
                default: {
                    value = 0;
                    break;
                }
            }
            return value;
        }

        // Fields
        public int m_Rank;
        public int m_Point;
        public int m_Win;
        public int m_Lose;
        public int m_Tie;
        public ulong m_TotalTM;
    }
    /// <summary>
    /// The record has a single int, so GetMemberValue does without a switch.
    /// </summary>
    public class SRSTitleInfo:CMessage
    {
        // Methods

        public SRSTitleInfo():base()
        {
            return;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] members = new sMemberInfo[1];
            members[0].name = "InstallTitleID";
            members[0].type = sMemberInfo.MIType.eInt;
            members[0].size = 4;
            members[0].count = 0;
            return members;
        }

        public override object GetMemberValue(int idx)
        {
            int index = idx;
            // Both arms of the conditional are int, so the result is an int boxed to object. Index
            // 0 gives m_InstallTitleID, and every other index gives 0.
            return (index == 0 ? this.m_InstallTitleID : 0);
        }

        // Fields
        public int m_InstallTitleID;
    }
    /// <summary>
    /// Pet data made of an 8-byte UUID followed by two ints. It is encoded on its own and also
    /// nested inside HDSSTARHOLE through EncodeHDSSTARPET and DecodeHDSSTARPET.
    /// </summary>
    public class HDSSTARPET:CMessage
    {
        // Methods

        public HDSSTARPET():base()
        {
            return;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] members = new sMemberInfo[3];
            members[0].name = "PetUUID";
            members[0].type = sMemberInfo.MIType.eUInt64;
            members[0].size = 8;
            members[0].count = 0;
            members[1].name = "PetTID";
            members[1].type = sMemberInfo.MIType.eInt;
            members[1].size = 4;
            members[1].count = 0;
            members[2].name = "PetAttack";
            members[2].type = sMemberInfo.MIType.eInt;
            members[2].size = 4;
            members[2].count = 0;
            return members;
        }

        public override object GetMemberValue(int idx)
        {
            object value;
            switch (idx) {
                case 0: {
                    value = this.m_PetUUID;
                    break;
                }
                case 1: {
                    value = this.m_PetTID;
                    break;
                }
                case 2: {
                    value = this.m_PetAttack;
                    break;
                }
                default: {
                    value = 0;
                    break;
                }
            }
            return value;
        }

        // Fields
        public ulong m_PetUUID;
        public int m_PetTID;
        public int m_PetAttack;
    }
    /// <summary>
    /// The fields are declared as Level, Open, Pet, but GetDesc, GetMemberValue and both coders use
    /// Level, Pet, Open. The description and the coders set the wire order, not the order in which
    /// the fields are declared.
    /// </summary>
    public class HDSSTARHOLE:CMessage
    {
        // Fields
        public int m_Level;
        public byte m_Open;
        /// <summary>
        /// Created up front so that a freshly built hole passes the encoder's null check for Pet.
        /// DecodeHDSSTARHOLE replaces this instance with the one it decodes.
        /// </summary>
        public HeaderProto.HDSSTARPET m_Pet = new HeaderProto.HDSSTARPET();

        // Methods

        public HDSSTARHOLE():base()
        {
            return;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] members = new sMemberInfo[3];
            members[0].name = "Level";
            members[0].type = sMemberInfo.MIType.eInt;
            members[0].size = 4;
            members[0].count = 0;
            // The nested message sits between two scalars. On the wire, the HDSSTARPET bytes come
            // after Level and before the Open byte.
            members[1].name = "Pet";
            members[1].type = sMemberInfo.MIType.eMessage;
            members[1].size = 0;
            members[1].count = 0;
            members[2].name = "Open";
            members[2].type = sMemberInfo.MIType.eByte;
            members[2].size = 1;
            members[2].count = 0;
            return members;
        }

        /// <summary>
        /// Index 1 returns the nested HDSSTARPET object itself, not a copy, since it is a class
        /// instance.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            object value;
            switch (idx) {
                case 0: {
                    value = this.m_Level;
                    break;
                }
                case 1: {
                    value = this.m_Pet;
                    break;
                }
                case 2: {
                    value = this.m_Open;
                    break;
                }
                default: {
                    value = 0;
                    break;
                }
            }
            return value;
        }
    }
    /// <summary>
    /// An int id followed by a one-byte flag. It is used as the element type of HDSSTARGROUP's
    /// BaseSap and CurSap arrays and for its single TmpSap.
    /// </summary>
    public class HDSSTARSAP:CMessage
    {
        // Methods

        public HDSSTARSAP():base()
        {
            return;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] members = new sMemberInfo[2];
            members[0].name = "SAPID";
            members[0].type = sMemberInfo.MIType.eInt;
            members[0].size = 4;
            members[0].count = 0;
            members[1].name = "Open";
            members[1].type = sMemberInfo.MIType.eByte;
            members[1].size = 1;
            members[1].count = 0;
            return members;
        }

        public override object GetMemberValue(int idx)
        {
            object value;
            switch (idx) {
                case 0: {
                    value = this.m_SAPID;
                    break;
                }
                case 1: {
                    value = this.m_Open;
                    break;
                }
                default: {
                    value = 0;
                    break;
                }
            }
            return value;
        }

        // Fields
        public int m_SAPID;
        public byte m_Open;
    }
    /// <summary>
    /// A star entry with an id, three byte counts, a 10-slot hole array, two 2-slot SAP arrays, and
    /// one standalone SAP. The counts come before the arrays in GetDesc order.
    /// </summary>
    public class HDSSTARGROUP:CMessage
    {
        // Fields
        public int m_StarID;
        public byte m_HoleCount;
        public byte m_BaseSapCount;
        public byte m_CurSapCount;
        public HeaderProto.HDSSTARHOLE[] m_Hole;
        public HeaderProto.HDSSTARSAP[] m_BaseSap;
        public HeaderProto.HDSSTARSAP[] m_CurSap;
        /// <summary>
        /// Unlike the three arrays, TmpSap is a single pre-built instance, so GetMemberValue never
        /// returns null for it unless someone assigns null.
        /// </summary>
        public HeaderProto.HDSSTARSAP m_TmpSap = new HeaderProto.HDSSTARSAP();

        // Methods

        public HDSSTARGROUP():base()
        {
            // The array lengths 10, 2 and 2 match the counts GetDesc gives Hole, BaseSap and
            // CurSap. Every element starts as null and has to be filled before use.
            this.m_Hole = new HeaderProto.HDSSTARHOLE[10];
            this.m_BaseSap = new HeaderProto.HDSSTARSAP[2];
            this.m_CurSap = new HeaderProto.HDSSTARSAP[2];
            return;
        }

        public override sMemberInfo[] GetDesc()
        {
            // There are eight entries. Three byte counts come first, then three message arrays and
            // one single message. Each count entry has count 0 because it is a scalar; each array
            // entry's count is its fixed capacity.
            sMemberInfo[] members = new sMemberInfo[8];
            members[0].name = "StarID";
            members[0].type = sMemberInfo.MIType.eInt;
            members[0].size = 4;
            members[0].count = 0;
            members[1].name = "HoleCount";
            members[1].type = sMemberInfo.MIType.eByte;
            members[1].size = 1;
            members[1].count = 0;
            members[2].name = "BaseSapCount";
            members[2].type = sMemberInfo.MIType.eByte;
            members[2].size = 1;
            members[2].count = 0;
            members[3].name = "CurSapCount";
            members[3].type = sMemberInfo.MIType.eByte;
            members[3].size = 1;
            members[3].count = 0;
            members[4].name = "Hole";
            members[4].type = sMemberInfo.MIType.eMessage;
            members[4].size = 0;
            members[4].count = 10;
            members[5].name = "BaseSap";
            members[5].type = sMemberInfo.MIType.eMessage;
            members[5].size = 0;
            members[5].count = 2;
            members[6].name = "CurSap";
            members[6].type = sMemberInfo.MIType.eMessage;
            members[6].size = 0;
            members[6].count = 2;
            members[7].name = "TmpSap";
            members[7].type = sMemberInfo.MIType.eMessage;
            members[7].size = 0;
            members[7].count = 0;
            return members;
        }

        /// <summary>
        /// Cases 4 to 6 return the array references and case 7 returns the TmpSap object. All of
        /// these are live references into this record.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            object value;
            switch (idx) {
                case 0: {
                    value = this.m_StarID;
                    break;
                }
                case 1: {
                    value = this.m_HoleCount;
                    break;
                }
                case 2: {
                    value = this.m_BaseSapCount;
                    break;
                }
                case 3: {
                    value = this.m_CurSapCount;
                    break;
                }
                case 4: {
                    value = this.m_Hole;
                    break;
                }
                case 5: {
                    value = this.m_BaseSap;
                    break;
                }
                case 6: {
                    value = this.m_CurSap;
                    break;
                }
                case 7: {
                    value = this.m_TmpSap;
                    break;
                }
                default: {
                    value = 0;
                    break;
                }
            }
            return value;
        }
    }
    /// <summary>
    /// Scalar data: two ints, two uints and one more int, in the order BuyCount, Time, StarID,
    /// PetdrugItemID, PetdrugUseTime. Time and PetdrugUseTime are the uint fields, so
    /// GetMemberValue boxes them as uint.
    /// </summary>
    public class HDSSTARBASE:CMessage
    {
        // Methods

        public HDSSTARBASE():base()
        {
            return;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] members = new sMemberInfo[5];
            members[0].name = "BuyCount";
            members[0].type = sMemberInfo.MIType.eInt;
            members[0].size = 4;
            members[0].count = 0;
            members[1].name = "Time";
            members[1].type = sMemberInfo.MIType.eUInt;
            members[1].size = 4;
            members[1].count = 0;
            members[2].name = "StarID";
            members[2].type = sMemberInfo.MIType.eInt;
            members[2].size = 4;
            members[2].count = 0;
            members[3].name = "PetdrugItemID";
            members[3].type = sMemberInfo.MIType.eInt;
            members[3].size = 4;
            members[3].count = 0;
            members[4].name = "PetdrugUseTime";
            members[4].type = sMemberInfo.MIType.eUInt;
            members[4].size = 4;
            members[4].count = 0;
            return members;
        }

        public override object GetMemberValue(int idx)
        {
            object value;
            switch (idx) {
                case 0: {
                    value = this.m_BuyCount;
                    break;
                }
                case 1: {
                    value = this.m_Time;
                    break;
                }
                case 2: {
                    value = this.m_StarID;
                    break;
                }
                case 3: {
                    value = this.m_PetdrugItemID;
                    break;
                }
                case 4: {
                    value = this.m_PetdrugUseTime;
                    break;
                }
                default: {
                    value = 0;
                    break;
                }
            }
            return value;
        }

        // Fields
        public int m_BuyCount;
        public uint m_Time;
        public int m_StarID;
        public int m_PetdrugItemID;
        public uint m_PetdrugUseTime;
    }
    /// <summary>
    /// Holds one HDSSTARBASE and up to 20 HDSSTARGROUP entries, with StarGroupCount as the byte
    /// counter for the array.
    /// </summary>
    public class HDSSTARINFO:CMessage
    {
        // Fields
        public byte m_StarGroupCount;
        public HeaderProto.HDSSTARGROUP[] m_StarGroup;
        /// <summary>
        /// Pre-built so that index 0 of GetMemberValue returns an object even on a new record.
        /// </summary>
        public HeaderProto.HDSSTARBASE m_Base = new HeaderProto.HDSSTARBASE();

        // Methods

        public HDSSTARINFO():base()
        {
            // Twenty null slots, matching the count of 20 in GetDesc. Only the entries filled in
            // by other code are non-null.
            this.m_StarGroup = new HeaderProto.HDSSTARGROUP[20];
            return;
        }

        public override sMemberInfo[] GetDesc()
        {
            // Base is listed first, even though m_StarGroupCount is declared before it. The
            // description order, not the declaration order, is what callers index by.
            sMemberInfo[] members = new sMemberInfo[3];
            members[0].name = "Base";
            members[0].type = sMemberInfo.MIType.eMessage;
            members[0].size = 0;
            members[0].count = 0;
            members[1].name = "StarGroupCount";
            members[1].type = sMemberInfo.MIType.eByte;
            members[1].size = 1;
            members[1].count = 0;
            members[2].name = "StarGroup";
            members[2].type = sMemberInfo.MIType.eMessage;
            members[2].size = 0;
            members[2].count = 20;
            return members;
        }

        public override object GetMemberValue(int idx)
        {
            object value;
            switch (idx) {
                case 0: {
                    value = this.m_Base;
                    break;
                }
                case 1: {
                    value = this.m_StarGroupCount;
                    break;
                }
                case 2: {
                    value = this.m_StarGroup;
                    break;
                }
                default: {
                    value = 0;
                    break;
                }
            }
            return value;
        }
    }
    /// <summary>
    /// Like HDSSTARINFO, but it carries exactly one HDSSTARGROUP instead of a counted array. This
    /// means there is no count field, and both members are pre-built objects.
    /// </summary>
    public class HDSSTARINFOEx:CMessage
    {
        // Fields
        public HeaderProto.HDSSTARBASE m_Base = new HeaderProto.HDSSTARBASE();
        /// <summary>
        /// A single group object. GetDesc gives it count 0, which marks it as one message and not
        /// an array.
        /// </summary>
        public HeaderProto.HDSSTARGROUP m_StarGroup = new HeaderProto.HDSSTARGROUP();

        // Methods

        public HDSSTARINFOEx():base()
        {
            return;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] members = new sMemberInfo[2];
            members[0].name = "Base";
            members[0].type = sMemberInfo.MIType.eMessage;
            members[0].size = 0;
            members[0].count = 0;
            members[1].name = "StarGroup";
            members[1].type = sMemberInfo.MIType.eMessage;
            members[1].size = 0;
            members[1].count = 0;
            return members;
        }

        public override object GetMemberValue(int idx)
        {
            object value;
            switch (idx) {
                case 0: {
                    value = this.m_Base;
                    break;
                }
                case 1: {
                    value = this.m_StarGroup;
                    break;
                }
                default: {
                    value = 0;
                    break;
                }
            }
            return value;
        }
    }
    /// <summary>
    /// Records a point value, a guild id and a 21-byte guild name. The name buffer has the same
    /// length as SRSGuildTechs' GuildName.
    /// </summary>
    public class SRSPirateInfo:CMessage
    {
        // Methods

        public SRSPirateInfo():base()
        {
            // The length 21 matches GetDesc's count for GuildName.
            this.m_GuildName = new byte[21];
            return;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] members = new sMemberInfo[3];
            members[0].name = "Point";
            members[0].type = sMemberInfo.MIType.eInt;
            members[0].size = 4;
            members[0].count = 0;
            members[1].name = "GuildDBID";
            members[1].type = sMemberInfo.MIType.eUInt64;
            members[1].size = 8;
            members[1].count = 0;
            members[2].name = "GuildName";
            members[2].type = sMemberInfo.MIType.eByte;
            members[2].size = 1;
            members[2].count = 21;
            return members;
        }

        public override object GetMemberValue(int idx)
        {
            object value;
            switch (idx) {
                case 0: {
                    value = this.m_Point;
                    break;
                }
                case 1: {
                    value = this.m_GuildDBID;
                    break;
                }
                case 2: {
                    value = this.m_GuildName;
                    break;
                }
                default: {
                    value = 0;
                    break;
                }
            }
            return value;
        }

        // Fields
        public int m_Point;
        public ulong m_GuildDBID;
        public byte[] m_GuildName;
    }
    /// <summary>
    /// An aggregate of fourteen nested messages, each created at construction. A new instance
    /// therefore returns a non-null object for every index from 0 to 13.
    /// </summary>
    public class SRoleRsServerInfo:CMessage
    {
        // Fields
        public HeaderProto.SRoleBaseInfo m_BaseInfo = new HeaderProto.SRoleBaseInfo();
        /// <summary>
        /// Several nested types here, such as SRSRoleEquipData, SRSRolePetData and SSkillInfos, are
        /// only referenced in this code, so their layouts cannot be read from it. Their GetDesc
        /// positions still fix where they sit in this record.
        /// </summary>
        public HeaderProto.SRSRoleEquipData m_Equip = new HeaderProto.SRSRoleEquipData();
        public HeaderProto.SRSRolePetData m_Pet = new HeaderProto.SRSRolePetData();
        /// <summary>
        /// Each constructor runs its own array allocation. This one, for example, gives a 4-slot
        /// UUID array and a 4-slot pet array.
        /// </summary>
        public HeaderProto.SRSBattlePets m_BattlePets = new HeaderProto.SRSBattlePets();
        public HeaderProto.SRSSkyRank m_SkyRank = new HeaderProto.SRSSkyRank();
        public HeaderProto.SSkillInfos m_Skills = new HeaderProto.SSkillInfos();
        public HeaderProto.SRSChaosRank m_ChaosRank = new HeaderProto.SRSChaosRank();
        public HeaderProto.SRSGuildTechs m_GuildTech = new HeaderProto.SRSGuildTechs();
        public HeaderProto.SRSV3V3Info m_V3V3Info = new HeaderProto.SRSV3V3Info();
        public HeaderProto.SRSV15V15Info m_V15V15Info = new HeaderProto.SRSV15V15Info();
        public HeaderProto.SRSV1V1Info m_V1V1Info = new HeaderProto.SRSV1V1Info();
        public HeaderProto.SRSTitleInfo m_TitleInfo = new HeaderProto.SRSTitleInfo();
        /// <summary>
        /// The StarGroup member holds an HDSSTARINFOEx, the single-group form, not HDSSTARINFO with
        /// its 20-slot array.
        /// </summary>
        public HeaderProto.HDSSTARINFOEx m_StarGroup = new HeaderProto.HDSSTARINFOEx();
        public HeaderProto.SRSPirateInfo m_PirateInfo = new HeaderProto.SRSPirateInfo();

        // Methods

        public SRoleRsServerInfo():base()
        {
            return;
        }

        public override sMemberInfo[] GetDesc()
        {
            // All fourteen entries are messages with size 0 and count 0. Position i in this list
            // must stay in step with case i in GetMemberValue.
            sMemberInfo[] members = new sMemberInfo[14];
            members[0].name = "BaseInfo";
            members[0].type = sMemberInfo.MIType.eMessage;
            members[0].size = 0;
            members[0].count = 0;
            members[1].name = "Equip";
            members[1].type = sMemberInfo.MIType.eMessage;
            members[1].size = 0;
            members[1].count = 0;
            members[2].name = "Pet";
            members[2].type = sMemberInfo.MIType.eMessage;
            members[2].size = 0;
            members[2].count = 0;
            members[3].name = "BattlePets";
            members[3].type = sMemberInfo.MIType.eMessage;
            members[3].size = 0;
            members[3].count = 0;
            members[4].name = "SkyRank";
            members[4].type = sMemberInfo.MIType.eMessage;
            members[4].size = 0;
            members[4].count = 0;
            members[5].name = "Skills";
            members[5].type = sMemberInfo.MIType.eMessage;
            members[5].size = 0;
            members[5].count = 0;
            members[6].name = "ChaosRank";
            members[6].type = sMemberInfo.MIType.eMessage;
            members[6].size = 0;
            members[6].count = 0;
            members[7].name = "GuildTech";
            members[7].type = sMemberInfo.MIType.eMessage;
            members[7].size = 0;
            members[7].count = 0;
            members[8].name = "V3V3Info";
            members[8].type = sMemberInfo.MIType.eMessage;
            members[8].size = 0;
            members[8].count = 0;
            members[9].name = "V15V15Info";
            members[9].type = sMemberInfo.MIType.eMessage;
            members[9].size = 0;
            members[9].count = 0;
            members[10].name = "V1V1Info";
            members[10].type = sMemberInfo.MIType.eMessage;
            members[10].size = 0;
            members[10].count = 0;
            members[11].name = "TitleInfo";
            members[11].type = sMemberInfo.MIType.eMessage;
            members[11].size = 0;
            members[11].count = 0;
            members[12].name = "StarGroup";
            members[12].type = sMemberInfo.MIType.eMessage;
            members[12].size = 0;
            members[12].count = 0;
            members[13].name = "PirateInfo";
            members[13].type = sMemberInfo.MIType.eMessage;
            members[13].size = 0;
            members[13].count = 0;
            return members;
        }

        /// <summary>
        /// Every case returns a nested object reference. Index 14 or higher, or any negative index,
        /// gives a boxed int 0 in place of a message, so a caller that casts the result to CMessage
        /// must stay within 0 to 13.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            object value;
            switch (idx) {
                case 0: {
                    value = this.m_BaseInfo;
                    break;
                }
                case 1: {
                    value = this.m_Equip;
                    break;
                }
                case 2: {
                    value = this.m_Pet;
                    break;
                }
                case 3: {
                    value = this.m_BattlePets;
                    break;
                }
                case 4: {
                    value = this.m_SkyRank;
                    break;
                }
                case 5: {
                    value = this.m_Skills;
                    break;
                }
                case 6: {
                    value = this.m_ChaosRank;
                    break;
                }
                case 7: {
                    value = this.m_GuildTech;
                    break;
                }
                case 8: {
                    value = this.m_V3V3Info;
                    break;
                }
                case 9: {
                    value = this.m_V15V15Info;
                    break;
                }
                case 10: {
                    value = this.m_V1V1Info;
                    break;
                }
                case 11: {
                    value = this.m_TitleInfo;
                    break;
                }
                case 12: {
                    value = this.m_StarGroup;
                    break;
                }
                case 13: {
                    value = this.m_PirateInfo;
                    break;
                }
                default: {
                    value = 0;
                    break;
                }
            }
            return value;
        }
    }
    /// <summary>
    /// A compact friend entry with 14 fields of mixed widths: ulong, uint, ushort, int and byte,
    /// plus a 32-byte name. GetDesc's size values match each field's C# width.
    /// </summary>
    public class SSimpleFriendInfo:CMessage
    {
        // Methods

        public SSimpleFriendInfo():base()
        {
            // A 32-byte buffer, matching the count of 32 for Name in GetDesc. It is longer than
            // the 21-byte guild name buffers elsewhere in HeaderProto.
            this.m_Name = new byte[32];
            return;
        }

        public override sMemberInfo[] GetDesc()
        {
            // The order here defines GetMemberValue's indexes, starting with RoleDBID at 0 and
            // ending with VIP at 13. It also matches the order in which the fields are declared.
            sMemberInfo[] members = new sMemberInfo[14];
            members[0].name = "RoleDBID";
            members[0].type = sMemberInfo.MIType.eUInt64;
            members[0].size = 8;
            members[0].count = 0;
            members[1].name = "Head";
            members[1].type = sMemberInfo.MIType.eUInt;
            members[1].size = 4;
            members[1].count = 0;
            members[2].name = "Name";
            members[2].type = sMemberInfo.MIType.eByte;
            members[2].size = 1;
            members[2].count = 32;
            members[3].name = "SkinColor";
            members[3].type = sMemberInfo.MIType.eByte;
            members[3].size = 1;
            members[3].count = 0;
            members[4].name = "Sex";
            members[4].type = sMemberInfo.MIType.eByte;
            members[4].size = 1;
            members[4].count = 0;
            members[5].name = "HairStyle";
            members[5].type = sMemberInfo.MIType.eByte;
            members[5].size = 1;
            members[5].count = 0;
            members[6].name = "Level";
            // Level is the one 2-byte field in this record. eUShort with size 2 matches the ushort
            // type of m_Level, and GetMemberValue returns it boxed as ushort.
            members[6].type = sMemberInfo.MIType.eUShort;
            members[6].size = 2;
            members[6].count = 0;
            members[7].name = "Job";
            members[7].type = sMemberInfo.MIType.eByte;
            members[7].size = 1;
            members[7].count = 0;
            members[8].name = "Attack";
            members[8].type = sMemberInfo.MIType.eUInt;
            members[8].size = 4;
            members[8].count = 0;
            members[9].name = "IsOnline";
            members[9].type = sMemberInfo.MIType.eByte;
            members[9].size = 1;
            members[9].count = 0;
            members[10].name = "ActionPoint";
            members[10].type = sMemberInfo.MIType.eUInt;
            members[10].size = 4;
            members[10].count = 0;
            members[11].name = "CanDonateActionPoint";
            members[11].type = sMemberInfo.MIType.eByte;
            members[11].size = 1;
            members[11].count = 0;
            members[12].name = "MiLevel";
            members[12].type = sMemberInfo.MIType.eInt;
            members[12].size = 4;
            members[12].count = 0;
            members[13].name = "VIP";
            members[13].type = sMemberInfo.MIType.eInt;
            members[13].size = 4;
            members[13].count = 0;
            return members;
        }

        /// <summary>
        /// Each case returns its field boxed in its own C# type: ulong, uint, byte[], byte, ushort
        /// or int. The caller has to unbox using the type from GetDesc, not a single common type.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            object value;
            switch (idx) {
                case 0: {
                    value = this.m_RoleDBID;
                    break;
                }
                case 1: {
                    value = this.m_Head;
                    break;
                }
                case 2: {
                    value = this.m_Name;
                    break;
                }
                case 3: {
                    value = this.m_SkinColor;
                    break;
                }
                case 4: {
                    value = this.m_Sex;
                    break;
                }
                case 5: {
                    value = this.m_HairStyle;
                    break;
                }
                case 6: {
                    value = this.m_Level;
                    break;
                }
                case 7: {
                    value = this.m_Job;
                    break;
                }
                case 8: {
                    value = this.m_Attack;
                    break;
                }
                case 9: {
                    value = this.m_IsOnline;
                    break;
                }
                case 10: {
                    value = this.m_ActionPoint;
                    break;
                }
                case 11: {
                    value = this.m_CanDonateActionPoint;
                    break;
                }
                case 12: {
                    value = this.m_MiLevel;
                    break;
                }
                case 13: {
                    value = this.m_VIP;
                    break;
                }
                default: {
                    value = 0;
                    break;
                }
            }
            return value;
        }

        // Fields
        public ulong m_RoleDBID;
        public uint m_Head;
        public byte[] m_Name;
        public byte m_SkinColor;
        public byte m_Sex;
        public byte m_HairStyle;
        public ushort m_Level;
        public byte m_Job;
        public uint m_Attack;
        public byte m_IsOnline;
        public uint m_ActionPoint;
        public byte m_CanDonateActionPoint;
        public int m_MiLevel;
        public int m_VIP;
    }
    public partial class SFriendInfo:CMessage
    {

        // Methods

        public SFriendInfo():base()
        {
            // Allocates the same 32-byte name length as SSimpleFriendInfo.
            this.m_Name = new byte[32];
            return;
        }
    }

	// 编解码: the records above in their GetDesc order; a counted array writes its count field's number of elements.
	public static int EncodeHDSSTARHOLE(CMessage msg, ref CNetData poNetData)
	{
		// A direct cast, so passing any other CMessage subtype throws InvalidCastException instead
		// of returning -1.
		HDSSTARHOLE param1 = (HDSSTARHOLE)msg;
		// Every step checks for -1 and returns at the first failure. Values already added to
		// poNetData stay there, because nothing in this method removes them.
		if (poNetData.Add(param1.m_Level) == -1) return -1;
		// The || short-circuits, so a null m_Pet returns -1 without calling EncodeHDSSTARPET. The
		// pet's fields are written into the same poNetData, right after Level.
		if (param1.m_Pet == null || EncodeHDSSTARPET(param1.m_Pet, ref poNetData) == -1) return -1;
		if (poNetData.Add(param1.m_Open) == -1) return -1;
		// The value is what poNetData.GetDataLen reports after the last write. Nested calls such
		// as EncodeHDSSTARPET report on the same shared buffer, and callers here only compare
		// their result with -1.
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// The reads follow EncodeHDSSTARHOLE's writes exactly: an int, then the nested pet, then a
	/// byte. Any change to one side must be made to the other, or every field after the change is
	/// read from the wrong position.
	/// </summary>
	public static CMessage DecodeHDSSTARHOLE(ref CNetData poNetData)
	{
		HDSSTARHOLE param1 = new HDSSTARHOLE();
		if (poNetData.Del(ref param1.m_Level) == -1) return null;
		// DecodeHDSSTARPET returns null when one of its reads fails, and the cast keeps that null.
		// The next line then turns it into a null result for the whole hole.
		param1.m_Pet = (HDSSTARPET)DecodeHDSSTARPET(ref poNetData);
		if (param1.m_Pet == null) return null;
		if (poNetData.Del(ref param1.m_Open) == -1) return null;
		return param1;
	}

	/// <summary>
	/// An int followed by a byte. GetDesc gives these a combined 5 bytes, assuming Add writes each
	/// value at its declared size.
	/// </summary>
	public static int EncodeHDSSTARSAP(CMessage msg, ref CNetData poNetData)
	{
		HDSSTARSAP param1 = (HDSSTARSAP)msg;
		if (poNetData.Add(param1.m_SAPID) == -1) return -1;
		if (poNetData.Add(param1.m_Open) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeHDSSTARSAP(ref CNetData poNetData)
	{
		HDSSTARSAP param1 = new HDSSTARSAP();
		if (poNetData.Del(ref param1.m_SAPID) == -1) return null;
		if (poNetData.Del(ref param1.m_Open) == -1) return null;
		return param1;
	}

	public static int EncodeSRSBattlePets(CMessage msg, ref CNetData poNetData)
	{
		SRSBattlePets param1 = (SRSBattlePets)msg;
		if (poNetData.Add(param1.m_Team) == -1) return -1;
		// All four UUID slots are written regardless of m_Count. The array form of Add is given
		// the length 4 explicitly, so m_PetUUID must hold at least that many elements.
		if (poNetData.Add(param1.m_PetUUID, 4) == -1) return -1;
		if (poNetData.Add(param1.m_Count) == -1) return -1;
		// The count byte has already been written by the time this bound is checked. A count above
		// 4 therefore returns -1 with the count still in poNetData.
		if (param1.m_Count > 4 || param1.m_Count < 0) return -1;
		// Only the first m_Count pets are written. With m_Count 2, for example, slots 0 and 1 are
		// encoded and slots 2 and 3 are skipped even if they are set.
		for (int i = 0; i < param1.m_Count; i++)
		{
			if (param1.m_Pets[i] == null || EncodeSDBPET(param1.m_Pets[i], ref poNetData) == -1) return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// The reads mirror EncodeSRSBattlePets: Team, four UUIDs, the count byte, then m_Count pets.
	/// The result is a new SRSBattlePets, or null on the first failed read.
	/// </summary>
	public static CMessage DecodeSRSBattlePets(ref CNetData poNetData)
	{
		SRSBattlePets param1 = new SRSBattlePets();
		if (poNetData.Del(ref param1.m_Team) == -1) return null;
		// Reads exactly 4 UUIDs into the array the constructor allocated, whatever m_Count turns
		// out to be.
		if (poNetData.Del(ref param1.m_PetUUID, 4) == -1) return null;
		if (poNetData.Del(ref param1.m_Count) == -1) return null;
		// This check comes before the loop so that the loop cannot index past m_Pets. A wire count
		// of 7, for example, would otherwise throw IndexOutOfRangeException at index 4; here it
		// returns null instead.
		if (param1.m_Count > 4 || param1.m_Count < 0) return null;
		for (int i = 0; i < param1.m_Count; i++)
		{
			// Each pet is read from where the previous one ended. A pet that fails to decode stops
			// the whole record with null, and the slots already filled are discarded along with
			// it.
			param1.m_Pets[i] = (SDBPET)DecodeSDBPET(ref poNetData);
			if (param1.m_Pets[i] == null) return null;
		}
		return param1;
	}

	public static int EncodeSRSChaosRank(CMessage msg, ref CNetData poNetData)
	{
		SRSChaosRank param1 = (SRSChaosRank)msg;
		if (poNetData.Add(param1.m_Rank) == -1) return -1;
		if (poNetData.Add(param1.m_TotalKill) == -1) return -1;
		if (poNetData.Add(param1.m_CombolKill) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSRSChaosRank(ref CNetData poNetData)
	{
		SRSChaosRank param1 = new SRSChaosRank();
		if (poNetData.Del(ref param1.m_Rank) == -1) return null;
		if (poNetData.Del(ref param1.m_TotalKill) == -1) return null;
		if (poNetData.Del(ref param1.m_CombolKill) == -1) return null;
		return param1;
	}

	public static int EncodeSRSGuildTechs(CMessage msg, ref CNetData poNetData)
	{
		SRSGuildTechs param1 = (SRSGuildTechs)msg;
		if (poNetData.Add(param1.m_HasGuild) == -1) return -1;
		if (poNetData.Add(param1.m_GuildID) == -1) return -1;
		// The 21-byte name goes through AddString, unlike the 4-element PetUUID array, which goes
		// through the counted array overload of Add.
		if (poNetData.AddString(param1.m_GuildName) == -1) return -1;
		if (poNetData.Add(param1.m_GuildPVPLevel) == -1) return -1;
		if (poNetData.Add(param1.m_Count) == -1) return -1;
		// The limit 100 equals the length of m_GuildTechs. As with SRSBattlePets, Count is already
		// written when this check fails.
		if (param1.m_Count > 100 || param1.m_Count < 0) return -1;
		for (int i = 0; i < param1.m_Count; i++)
		{
			// Each of the first m_Count tech entries must be non-null. Each one is written as two
			// ints by EncodeSRSGuildTech.
			if (param1.m_GuildTechs[i] == null || EncodeSRSGuildTech(param1.m_GuildTechs[i], ref poNetData) == -1) return -1;
		}
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSRSGuildTechs(ref CNetData poNetData)
	{
		SRSGuildTechs param1 = new SRSGuildTechs();
		if (poNetData.Del(ref param1.m_HasGuild) == -1) return null;
		if (poNetData.Del(ref param1.m_GuildID) == -1) return null;
		// The field is passed by ref, so DelString may either fill the 21-byte array from the
		// constructor or replace it with another array.
		if (poNetData.DelString(ref param1.m_GuildName) == -1) return null;
		if (poNetData.Del(ref param1.m_GuildPVPLevel) == -1) return null;
		if (poNetData.Del(ref param1.m_Count) == -1) return null;
		// Guards the loop below against indexing past the 100 slots of m_GuildTechs. A value from
		// 101 to 255 returns null.
		if (param1.m_Count > 100 || param1.m_Count < 0) return null;
		for (int i = 0; i < param1.m_Count; i++)
		{
			// Each tech entry is two ints read in sequence. Slots at m_Count and above stay null
			// in the returned record.
			param1.m_GuildTechs[i] = (SRSGuildTech)DecodeSRSGuildTech(ref poNetData);
			if (param1.m_GuildTechs[i] == null) return null;
		}
		return param1;
	}

	public static int EncodeSRSSkyRank(CMessage msg, ref CNetData poNetData)
	{
		SRSSkyRank param1 = (SRSSkyRank)msg;
		if (poNetData.Add(param1.m_Rank) == -1) return -1;
		if (poNetData.Add(param1.m_Data1) == -1) return -1;
		if (poNetData.Add(param1.m_Data2) == -1) return -1;
		if (poNetData.Add(param1.m_Data3) == -1) return -1;
		if (poNetData.Add(param1.m_Data4) == -1) return -1;
		if (poNetData.Add(param1.m_WsMoney) == -1) return -1;
		// The Add overload is chosen by the C# type of the field. Changing m_WsTime from uint to
		// int would change which Add and Del run here and in DecodeSRSSkyRank, even though GetDesc
		// still says eUInt.
		if (poNetData.Add(param1.m_WsTime) == -1) return -1;
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// The seven Del calls repeat the seven Add calls of EncodeSRSSkyRank in the same order. A read
	/// that returns -1 stops decoding with null.
	/// </summary>
	public static CMessage DecodeSRSSkyRank(ref CNetData poNetData)
	{
		SRSSkyRank param1 = new SRSSkyRank();
		if (poNetData.Del(ref param1.m_Rank) == -1) return null;
		if (poNetData.Del(ref param1.m_Data1) == -1) return null;
		if (poNetData.Del(ref param1.m_Data2) == -1) return null;
		if (poNetData.Del(ref param1.m_Data3) == -1) return null;
		if (poNetData.Del(ref param1.m_Data4) == -1) return null;
		if (poNetData.Del(ref param1.m_WsMoney) == -1) return null;
		if (poNetData.Del(ref param1.m_WsTime) == -1) return null;
		return param1;
	}

	public static int EncodeSRSTitleInfo(CMessage msg, ref CNetData poNetData)
	{
		SRSTitleInfo param1 = (SRSTitleInfo)msg;
		// The smallest record in the group, a single int. Its return is still the length of the
		// whole buffer, not 4.
		if (poNetData.Add(param1.m_InstallTitleID) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSRSTitleInfo(ref CNetData poNetData)
	{
		SRSTitleInfo param1 = new SRSTitleInfo();
		if (poNetData.Del(ref param1.m_InstallTitleID) == -1) return null;
		return param1;
	}

	public static int EncodeSRSV15V15Info(CMessage msg, ref CNetData poNetData)
	{
		// The writes are the same as in EncodeSRSV3V3Info, but this method is separate, so the two
		// layouts can change independently.
		SRSV15V15Info param1 = (SRSV15V15Info)msg;
		if (poNetData.Add(param1.m_Rank) == -1) return -1;
		if (poNetData.Add(param1.m_Point) == -1) return -1;
		if (poNetData.Add(param1.m_Win) == -1) return -1;
		if (poNetData.Add(param1.m_Lose) == -1) return -1;
		if (poNetData.Add(param1.m_Tie) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSRSV15V15Info(ref CNetData poNetData)
	{
		SRSV15V15Info param1 = new SRSV15V15Info();
		if (poNetData.Del(ref param1.m_Rank) == -1) return null;
		if (poNetData.Del(ref param1.m_Point) == -1) return null;
		if (poNetData.Del(ref param1.m_Win) == -1) return null;
		if (poNetData.Del(ref param1.m_Lose) == -1) return null;
		if (poNetData.Del(ref param1.m_Tie) == -1) return null;
		return param1;
	}

	public static int EncodeSRSV1V1Info(CMessage msg, ref CNetData poNetData)
	{
		SRSV1V1Info param1 = (SRSV1V1Info)msg;
		if (poNetData.Add(param1.m_Rank) == -1) return -1;
		if (poNetData.Add(param1.m_Point) == -1) return -1;
		if (poNetData.Add(param1.m_Win) == -1) return -1;
		if (poNetData.Add(param1.m_Lose) == -1) return -1;
		if (poNetData.Add(param1.m_Tie) == -1) return -1;
		// TotalTM goes through the ulong overload of Add, matching the 8-byte eUInt64 entry in
		// GetDesc. It is written last, after the five ints.
		if (poNetData.Add(param1.m_TotalTM) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSRSV1V1Info(ref CNetData poNetData)
	{
		SRSV1V1Info param1 = new SRSV1V1Info();
		if (poNetData.Del(ref param1.m_Rank) == -1) return null;
		if (poNetData.Del(ref param1.m_Point) == -1) return null;
		if (poNetData.Del(ref param1.m_Win) == -1) return null;
		if (poNetData.Del(ref param1.m_Lose) == -1) return null;
		if (poNetData.Del(ref param1.m_Tie) == -1) return null;
		// This read must stay last so that it lines up with EncodeSRSV1V1Info. Reading it earlier
		// would take its 8 bytes from the int fields.
		if (poNetData.Del(ref param1.m_TotalTM) == -1) return null;
		return param1;
	}

	public static int EncodeSRSV3V3Info(CMessage msg, ref CNetData poNetData)
	{
		SRSV3V3Info param1 = (SRSV3V3Info)msg;
		if (poNetData.Add(param1.m_Rank) == -1) return -1;
		if (poNetData.Add(param1.m_Point) == -1) return -1;
		if (poNetData.Add(param1.m_Win) == -1) return -1;
		if (poNetData.Add(param1.m_Lose) == -1) return -1;
		if (poNetData.Add(param1.m_Tie) == -1) return -1;
		return poNetData.GetDataLen();
	}

	public static CMessage DecodeSRSV3V3Info(ref CNetData poNetData)
	{
		SRSV3V3Info param1 = new SRSV3V3Info();
		if (poNetData.Del(ref param1.m_Rank) == -1) return null;
		if (poNetData.Del(ref param1.m_Point) == -1) return null;
		if (poNetData.Del(ref param1.m_Win) == -1) return null;
		if (poNetData.Del(ref param1.m_Lose) == -1) return null;
		if (poNetData.Del(ref param1.m_Tie) == -1) return null;
		return param1;
	}

	/// <summary>
	/// Called directly and also by EncodeHDSSTARHOLE. In the nested case it writes into the hole's
	/// poNetData, so its -1 result stops the hole's encoding too.
	/// </summary>
	public static int EncodeHDSSTARPET(CMessage msg, ref CNetData poNetData)
	{
		HDSSTARPET param1 = (HDSSTARPET)msg;
		// The ulong UUID is written first, then two ints, matching GetDesc's order and
		// DecodeHDSSTARPET's reads.
		if (poNetData.Add(param1.m_PetUUID) == -1) return -1;
		if (poNetData.Add(param1.m_PetTID) == -1) return -1;
		if (poNetData.Add(param1.m_PetAttack) == -1) return -1;
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// On success, returns a new HDSSTARPET that DecodeHDSSTARHOLE stores in place of the pet its
	/// constructor created.
	/// </summary>
	public static CMessage DecodeHDSSTARPET(ref CNetData poNetData)
	{
		HDSSTARPET param1 = new HDSSTARPET();
		if (poNetData.Del(ref param1.m_PetUUID) == -1) return null;
		if (poNetData.Del(ref param1.m_PetTID) == -1) return null;
		if (poNetData.Del(ref param1.m_PetAttack) == -1) return null;
		return param1;
	}

	/// <summary>
	/// Called once per counted entry by EncodeSRSGuildTechs, and never with a null msg, because
	/// that caller checks for null first.
	/// </summary>
	public static int EncodeSRSGuildTech(CMessage msg, ref CNetData poNetData)
	{
		SRSGuildTech param1 = (SRSGuildTech)msg;
		if (poNetData.Add(param1.m_TechID) == -1) return -1;
		if (poNetData.Add(param1.m_Level) == -1) return -1;
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads TechID and then Level. On success, the new instance is stored by DecodeSRSGuildTechs
	/// at the current loop index.
	/// </summary>
	public static CMessage DecodeSRSGuildTech(ref CNetData poNetData)
	{
		SRSGuildTech param1 = new SRSGuildTech();
		if (poNetData.Del(ref param1.m_TechID) == -1) return null;
		if (poNetData.Del(ref param1.m_Level) == -1) return null;
		return param1;
	}
}
