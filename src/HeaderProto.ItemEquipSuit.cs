/*
 * Declares fixed-layout CMessage records for items, gems, pet training, role equipment, suits and
 * related data, plus static encoders and decoders for a few of them. Every record here except
 * SNull and MonthCardInfo overrides GetDesc and GetMemberValue. GetDesc returns one descriptor per
 * member, giving its name, type, byte size and array count. GetMemberValue returns the boxed
 * member at that same index, so the two methods must keep the same order. Constructors give arrays
 * fixed capacities, and the live lengths sit in separate count fields. The encoders append fields
 * to a shared CNetData and the decoders read them back in the same order, failing with -1 or null.
 */
using System;

public partial class HeaderProto
{
    /// <summary>
    /// Single-int record. Its descriptor shows the form every scalar member uses here: size is the
    /// byte width, and count stays 0 unless the member is an array.
    /// </summary>
    [Serializable]
    public class SXGEM : CMessage
    {
        public int m_TID;

        public SXGEM()
        {
        }

        public override sMemberInfo[] GetDesc()
        {
            // The array length must equal the number of cases GetMemberValue handles, so every
            // descriptor index has a value behind it.
            sMemberInfo[] infoArray1 = new sMemberInfo[1];
            infoArray1[0].name = "TID";
            infoArray1[0].type = sMemberInfo.MIType.eInt;
            infoArray1[0].size = 4;
            infoArray1[0].count = 0;
            return infoArray1;
        }

        /// <summary>
        /// Boxes the member chosen by idx. Any index other than 0 falls through and returns a boxed
        /// int 0, which a caller cannot tell apart from a TID of 0.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_TID;
            }
            return 0;
        }
    }

    /// <summary>
    /// Same one-int shape as SXGEM. SXITEM keeps two separate arrays of these, m_RD and m_RD2.
    /// </summary>
    [Serializable]
    public class SXSAP : CMessage
    {
        public int m_SID;

        public SXSAP()
        {
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] infoArray1 = new sMemberInfo[1];
            infoArray1[0].name = "SID";
            infoArray1[0].type = sMemberInfo.MIType.eInt;
            infoArray1[0].size = 4;
            infoArray1[0].count = 0;
            return infoArray1;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_SID;
            }
            return 0;
        }
    }

    /// <summary>
    /// Pairs a one-byte TP with a four-byte VL, and the descriptors record sizes 1 and 4 to match
    /// the C# types.
    /// </summary>
    [Serializable]
    public class SXPROPERTY : CMessage
    {
        public byte m_TP;
        public int m_VL;

        public SXPROPERTY()
        {
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] infoArray1 = new sMemberInfo[2];
            infoArray1[0].name = "TP";
            infoArray1[0].type = sMemberInfo.MIType.eByte;
            infoArray1[0].size = 1;
            infoArray1[0].count = 0;
            infoArray1[1].name = "VL";
            infoArray1[1].type = sMemberInfo.MIType.eInt;
            infoArray1[1].size = 4;
            infoArray1[1].count = 0;
            return infoArray1;
        }

        /// <summary>
        /// m_TP comes back boxed as a byte and m_VL as an int, so a caller must unbox each with its
        /// own type. Unboxing the byte case as int throws InvalidCastException.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_TP;

                case 1:
                    return this.m_VL;
            }
            return 0;
        }
    }

    /// <summary>
    /// Item record made of scalar identifiers and stats followed by four count-plus-array pairs. In
    /// the descriptor table each ushort count sits directly before its array: GEMCount then GEM
    /// (3), RDCount then RD (8), RDCount2 then RD2 (8), and AVCount then AV (3).
    /// </summary>
    [Serializable]
    public class SXITEM : CMessage
    {
        public ulong m_UID;
        public int m_TID;
        public int m_UP;
        public int m_CT;
        public int m_EXP;
        public int m_LK;
        public int m_TRANTID;
        public int m_IT;
        /// <summary>
        /// Unsigned, so its descriptor uses eUInt, unlike the eInt members around it.
        /// </summary>
        public uint m_CD;
        /// <summary>
        /// The count fields are plain ushort members. Nothing in this class ties them to the
        /// capacity of the array beside them, so whoever fills an array also sets its count.
        /// </summary>
        public ushort m_GEMCount;
        public HeaderProto.SXGEM[] m_GEM;
        public ushort m_RDCount;
        public HeaderProto.SXSAP[] m_RD;
        public ushort m_RDCount2;
        public HeaderProto.SXSAP[] m_RD2;
        public ushort m_AVCount;
        public HeaderProto.SXPROPERTY[] m_AV;

        /// <summary>
        /// Allocates the four arrays at their fixed capacities but leaves every element null.
        /// Entries must be created before anything reads them.
        /// </summary>
        public SXITEM()
        {
            m_GEM = new HeaderProto.SXGEM[3];
            m_RD = new HeaderProto.SXSAP[8];
            m_RD2 = new HeaderProto.SXSAP[8];
            m_AV = new HeaderProto.SXPROPERTY[3];
        }

        public override sMemberInfo[] GetDesc()
        {
            // Seventeen descriptors: nine scalars, then the four count/array pairs. Message arrays
            // use eMessage with size 0 and a count equal to the capacity allocated in the
            // constructor, so changing a capacity means changing both places.
            sMemberInfo[] infoArray1 = new sMemberInfo[17];
            infoArray1[0].name = "UID";
            infoArray1[0].type = sMemberInfo.MIType.eUInt64;
            infoArray1[0].size = 8;
            infoArray1[0].count = 0;
            infoArray1[1].name = "TID";
            infoArray1[1].type = sMemberInfo.MIType.eInt;
            infoArray1[1].size = 4;
            infoArray1[1].count = 0;
            infoArray1[2].name = "UP";
            infoArray1[2].type = sMemberInfo.MIType.eInt;
            infoArray1[2].size = 4;
            infoArray1[2].count = 0;
            infoArray1[3].name = "CT";
            infoArray1[3].type = sMemberInfo.MIType.eInt;
            infoArray1[3].size = 4;
            infoArray1[3].count = 0;
            infoArray1[4].name = "EXP";
            infoArray1[4].type = sMemberInfo.MIType.eInt;
            infoArray1[4].size = 4;
            infoArray1[4].count = 0;
            infoArray1[5].name = "LK";
            infoArray1[5].type = sMemberInfo.MIType.eInt;
            infoArray1[5].size = 4;
            infoArray1[5].count = 0;
            infoArray1[6].name = "TRANTID";
            infoArray1[6].type = sMemberInfo.MIType.eInt;
            infoArray1[6].size = 4;
            infoArray1[6].count = 0;
            infoArray1[7].name = "IT";
            infoArray1[7].type = sMemberInfo.MIType.eInt;
            infoArray1[7].size = 4;
            infoArray1[7].count = 0;
            infoArray1[8].name = "CD";
            infoArray1[8].type = sMemberInfo.MIType.eUInt;
            infoArray1[8].size = 4;
            infoArray1[8].count = 0;
            infoArray1[9].name = "GEMCount";
            infoArray1[9].type = sMemberInfo.MIType.eUShort;
            infoArray1[9].size = 2;
            infoArray1[9].count = 0;
            infoArray1[10].name = "GEM";
            infoArray1[10].type = sMemberInfo.MIType.eMessage;
            infoArray1[10].size = 0;
            infoArray1[10].count = 3;
            infoArray1[11].name = "RDCount";
            infoArray1[11].type = sMemberInfo.MIType.eUShort;
            infoArray1[11].size = 2;
            infoArray1[11].count = 0;
            infoArray1[12].name = "RD";
            infoArray1[12].type = sMemberInfo.MIType.eMessage;
            infoArray1[12].size = 0;
            infoArray1[12].count = 8;
            // 0xd is index 13 written in hex; the sequence is still 12, 13, 14.
            infoArray1[0xd].name = "RDCount2";
            infoArray1[0xd].type = sMemberInfo.MIType.eUShort;
            infoArray1[0xd].size = 2;
            infoArray1[0xd].count = 0;
            infoArray1[14].name = "RD2";
            infoArray1[14].type = sMemberInfo.MIType.eMessage;
            infoArray1[14].size = 0;
            infoArray1[14].count = 8;
            infoArray1[15].name = "AVCount";
            infoArray1[15].type = sMemberInfo.MIType.eUShort;
            infoArray1[15].size = 2;
            infoArray1[15].count = 0;
            infoArray1[0x10].name = "AV";
            infoArray1[0x10].type = sMemberInfo.MIType.eMessage;
            infoArray1[0x10].size = 0;
            infoArray1[0x10].count = 3;
            return infoArray1;
        }

        /// <summary>
        /// Cases 10, 12, 14 and 16 return this item's own array objects, not copies, so a caller
        /// that changes an element changes this item.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_UID;

                case 1:
                    return this.m_TID;

                case 2:
                    return this.m_UP;

                case 3:
                    return this.m_CT;

                case 4:
                    return this.m_EXP;

                case 5:
                    return this.m_LK;

                case 6:
                    return this.m_TRANTID;

                case 7:
                    return this.m_IT;

                case 8:
                    return this.m_CD;

                case 9:
                    return this.m_GEMCount;

                case 10:
                    return this.m_GEM;

                case 11:
                    return this.m_RDCount;

                case 12:
                    return this.m_RD;

                case 13:
                    return this.m_RDCount2;

                case 14:
                    return this.m_RD2;

                case 15:
                    return this.m_AVCount;

                case 16:
                    return this.m_AV;
            }
            // Indices outside 0..16, negative ones included, fall through to a boxed int 0.
            return 0;
        }
    }

    /// <summary>
    /// Largest item container: a ushort count and a 600-slot SXITEM array, with the descriptor
    /// count of 600 matching the allocation.
    /// </summary>
    [Serializable]
    public class SXITEMS : CMessage
    {
        public ushort m_ItemCount;
        public HeaderProto.SXITEM[] m_Items;

        public SXITEMS()
        {
            // Creates 600 null references only. No SXITEM objects, and so none of their nested
            // arrays, exist until the slots are filled.
            m_Items = new HeaderProto.SXITEM[600];
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] infoArray1 = new sMemberInfo[2];
            infoArray1[0].name = "ItemCount";
            infoArray1[0].type = sMemberInfo.MIType.eUShort;
            infoArray1[0].size = 2;
            infoArray1[0].count = 0;
            infoArray1[1].name = "Items";
            infoArray1[1].type = sMemberInfo.MIType.eMessage;
            infoArray1[1].size = 0;
            infoArray1[1].count = 600;
            return infoArray1;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_ItemCount;

                case 1:
                    return this.m_Items;
            }
            return 0;
        }
    }

    /// <summary>
    /// Same shape as SXITEMS but with six slots. The three item containers here differ only in
    /// capacity: 600, 6 and 39.
    /// </summary>
    [Serializable]
    public class PET_SXITEMS : CMessage
    {
        public ushort m_ItemCount;
        public HeaderProto.SXITEM[] m_Items;

        public PET_SXITEMS()
        {
            m_Items = new HeaderProto.SXITEM[6];
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] infoArray1 = new sMemberInfo[2];
            infoArray1[0].name = "ItemCount";
            infoArray1[0].type = sMemberInfo.MIType.eUShort;
            infoArray1[0].size = 2;
            infoArray1[0].count = 0;
            infoArray1[1].name = "Items";
            infoArray1[1].type = sMemberInfo.MIType.eMessage;
            infoArray1[1].size = 0;
            infoArray1[1].count = 6;
            return infoArray1;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_ItemCount;

                case 1:
                    return this.m_Items;
            }
            return 0;
        }
    }

    /// <summary>
    /// Six int stats, each a 4-byte eInt at the index of its declaration order. PET_TRAIN embeds
    /// two of these.
    /// </summary>
    [Serializable]
    public class EPetSubProperty : CMessage
    {
        public int m_Hit;
        public int m_Dodge;
        public int m_Cri;
        public int m_Flex;
        public int m_CriDmg;
        public int m_CriDmgDef;
        
        public EPetSubProperty()
        {
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] infoArray1 = new sMemberInfo[6];
            infoArray1[0].name = "Hit";
            infoArray1[0].type = sMemberInfo.MIType.eInt;
            infoArray1[0].size = 4;
            infoArray1[0].count = 0;
            infoArray1[1].name = "Dodge";
            infoArray1[1].type = sMemberInfo.MIType.eInt;
            infoArray1[1].size = 4;
            infoArray1[1].count = 0;
            infoArray1[2].name = "Cri";
            infoArray1[2].type = sMemberInfo.MIType.eInt;
            infoArray1[2].size = 4;
            infoArray1[2].count = 0;
            infoArray1[3].name = "Flex";
            infoArray1[3].type = sMemberInfo.MIType.eInt;
            infoArray1[3].size = 4;
            infoArray1[3].count = 0;
            infoArray1[4].name = "CriDmg";
            infoArray1[4].type = sMemberInfo.MIType.eInt;
            infoArray1[4].size = 4;
            infoArray1[4].count = 0;
            infoArray1[5].name = "CriDmgDef";
            infoArray1[5].type = sMemberInfo.MIType.eInt;
            infoArray1[5].size = 4;
            infoArray1[5].count = 0;
            return infoArray1;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Hit;

                case 1:
                    return this.m_Dodge;

                case 2:
                    return this.m_Cri;

                case 3:
                    return this.m_Flex;

                case 4:
                    return this.m_CriDmg;

                case 5:
                    return this.m_CriDmgDef;
            }
            return 0;
        }
    }

    /// <summary>
    /// Two int counters followed by two embedded EPetSubProperty records. These are described as
    /// eMessage with count 0, which marks a single nested record rather than an array.
    /// </summary>
    [Serializable]
    public class PET_TRAIN : CMessage
    {
        public int m_Potential;
        public int m_UseFoodNum;
        public HeaderProto.EPetSubProperty m_AcceptProp;
        public HeaderProto.EPetSubProperty m_TrainRet;
        
        /// <summary>
        /// Both nested records are created here, so GetMemberValue(2) and GetMemberValue(3) return
        /// objects, not null, on a fresh instance.
        /// </summary>
        public PET_TRAIN()
        {
            this.m_AcceptProp = new HeaderProto.EPetSubProperty();
            this.m_TrainRet = new HeaderProto.EPetSubProperty();
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] infoArray1 = new sMemberInfo[4];
            infoArray1[0].name = "Potential";
            infoArray1[0].type = sMemberInfo.MIType.eInt;
            infoArray1[0].size = 4;
            infoArray1[0].count = 0;
            infoArray1[1].name = "UseFoodNum";
            infoArray1[1].type = sMemberInfo.MIType.eInt;
            infoArray1[1].size = 4;
            infoArray1[1].count = 0;
            infoArray1[2].name = "AcceptProp";
            infoArray1[2].type = sMemberInfo.MIType.eMessage;
            infoArray1[2].size = 0;
            infoArray1[2].count = 0;
            infoArray1[3].name = "TrainRet";
            infoArray1[3].type = sMemberInfo.MIType.eMessage;
            infoArray1[3].size = 0;
            infoArray1[3].count = 0;
            return infoArray1;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Potential;

                case 1:
                    return this.m_UseFoodNum;

                case 2:
                    return this.m_AcceptProp;

                case 3:
                    return this.m_TrainRet;
            }
            return 0;
        }
    }

    /// <summary>
    /// Role equipment container with 39 slots; the descriptor writes that capacity as 0x27, which
    /// is 39.
    /// </summary>
    [Serializable]
    public class ROLE_SXITEMS : CMessage
    {
        public ushort m_ItemCount;
        public HeaderProto.SXITEM[] m_Items;

        public ROLE_SXITEMS()
        {
            // 39 null slots. EncodeSRoleInfoWithEquip passes this whole container to
            // EncodeROLE_SXITEMS.
            m_Items = new HeaderProto.SXITEM[39];
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] infoArray1 = new sMemberInfo[2];
            infoArray1[0].name = "ItemCount";
            infoArray1[0].type = sMemberInfo.MIType.eUShort;
            infoArray1[0].size = 2;
            infoArray1[0].count = 0;
            infoArray1[1].name = "Items";
            infoArray1[1].type = sMemberInfo.MIType.eMessage;
            infoArray1[1].size = 0;
            infoArray1[1].count = 0x27;
            return infoArray1;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_ItemCount;

                case 1:
                    return this.m_Items;
            }
            return 0;
        }
    }

    /// <summary>
    /// One-int record used as the element type of SXPSKILLS; EncodeSXPSKILL and DecodeSXPSKILL
    /// handle each one.
    /// </summary>
    [Serializable]
    public class SXPSKILL : CMessage
    {
        public int m_ID;

        public SXPSKILL()
        {
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] infoArray1 = new sMemberInfo[1];
            infoArray1[0].name = "ID";
            infoArray1[0].type = sMemberInfo.MIType.eInt;
            infoArray1[0].size = 4;
            infoArray1[0].count = 0;
            return infoArray1;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_ID;
            }
            return 0;
        }
    }

    /// <summary>
    /// Skill list with a single-byte count, unlike the ushort counts of the item containers, and a
    /// capacity of 12.
    /// </summary>
    [Serializable]
    public class SXPSKILLS : CMessage
    {
        /// <summary>
        /// EncodeSXPSKILLS and DecodeSXPSKILLS reject values above 12, so their loops cannot index
        /// past m_Skills.
        /// </summary>
        public byte m_Count;
        public HeaderProto.SXPSKILL[] m_Skills;

        public SXPSKILLS()
        {
            m_Skills = new HeaderProto.SXPSKILL[12];
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] infoArray1 = new sMemberInfo[2];
            infoArray1[0].name = "Count";
            infoArray1[0].type = sMemberInfo.MIType.eByte;
            infoArray1[0].size = 1;
            infoArray1[0].count = 0;
            infoArray1[1].name = "Skills";
            infoArray1[1].type = sMemberInfo.MIType.eMessage;
            infoArray1[1].size = 0;
            infoArray1[1].count = 12;
            return infoArray1;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Count;

                case 1:
                    return this.m_Skills;
            }
            return 0;
        }
    }

    /// <summary>
    /// Role info plus equipped items and two byte flags. The flags are declared first but described
    /// and encoded last. GetMemberValue and the codec follow the descriptor order, not the
    /// declaration order.
    /// </summary>
    [Serializable]
    public class SRoleInfoWithEquip : CMessage
    {
        public byte m_WithHat;
        public byte m_WithAvatar;
        public HeaderProto.SRoleInfo m_RoleInfo;
        public HeaderProto.ROLE_SXITEMS m_Equip;
        
        /// <summary>
        /// Creates both nested records, so a default instance passes the encoder's null checks on
        /// RoleInfo and Equip.
        /// </summary>
        public SRoleInfoWithEquip()
        {
            this.m_RoleInfo = new HeaderProto.SRoleInfo();
            this.m_Equip = new HeaderProto.ROLE_SXITEMS();
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] infoArray1 = new sMemberInfo[4];
            infoArray1[0].name = "RoleInfo";
            infoArray1[0].type = sMemberInfo.MIType.eMessage;
            infoArray1[0].size = 0;
            infoArray1[0].count = 0;
            infoArray1[1].name = "Equip";
            infoArray1[1].type = sMemberInfo.MIType.eMessage;
            infoArray1[1].size = 0;
            infoArray1[1].count = 0;
            infoArray1[2].name = "WithHat";
            infoArray1[2].type = sMemberInfo.MIType.eByte;
            infoArray1[2].size = 1;
            infoArray1[2].count = 0;
            infoArray1[3].name = "WithAvatar";
            infoArray1[3].type = sMemberInfo.MIType.eByte;
            infoArray1[3].size = 1;
            infoArray1[3].count = 0;
            return infoArray1;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_RoleInfo;

                case 1:
                    return this.m_Equip;

                case 2:
                    return this.m_WithHat;

                case 3:
                    return this.m_WithAvatar;
            }
            return 0;
        }
    }

    /// <summary>
    /// Pairs an SRoleInfo with an SRoleDBInfo, both described as single nested messages and both
    /// allocated in the constructor.
    /// </summary>
    [Serializable]
    public class SRoleInfoWithEquipAll : CMessage
    {
        public HeaderProto.SRoleInfo m_RoleInfo;
        public HeaderProto.SRoleDBInfo m_RoleDBInfo;
        
        public SRoleInfoWithEquipAll()
        {
            this.m_RoleInfo = new HeaderProto.SRoleInfo();
            this.m_RoleDBInfo = new HeaderProto.SRoleDBInfo();
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] infoArray1 = new sMemberInfo[2];
            infoArray1[0].name = "RoleInfo";
            infoArray1[0].type = sMemberInfo.MIType.eMessage;
            infoArray1[0].size = 0;
            infoArray1[0].count = 0;
            infoArray1[1].name = "RoleDBInfo";
            infoArray1[1].type = sMemberInfo.MIType.eMessage;
            infoArray1[1].size = 0;
            infoArray1[1].count = 0;
            return infoArray1;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_RoleInfo;

                case 1:
                    return this.m_RoleDBInfo;
            }
            return 0;
        }
    }

    /// <summary>
    /// One suit entry: an 8-byte UUID, then a 4-byte int ID, the order in which
    /// EncodeSROLE_SUIT_ITEM writes them.
    /// </summary>
    [Serializable]
    public class SROLE_SUIT_ITEM : CMessage
    {
        public ulong m_ItemUUID;
        public int m_ItemID;

        public SROLE_SUIT_ITEM()
        {
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] infoArray1 = new sMemberInfo[2];
            infoArray1[0].name = "ItemUUID";
            infoArray1[0].type = sMemberInfo.MIType.eUInt64;
            infoArray1[0].size = 8;
            infoArray1[0].count = 0;
            infoArray1[1].name = "ItemID";
            infoArray1[1].type = sMemberInfo.MIType.eInt;
            infoArray1[1].size = 4;
            infoArray1[1].count = 0;
            return infoArray1;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_ItemUUID;

                case 1:
                    return this.m_ItemID;
            }
            return 0;
        }
    }

    /// <summary>
    /// Suit record with an int count and a 20-slot entry array. 0x14 in the constructor and in the
    /// descriptor is 20, and the codec bounds SuitCount by the same value.
    /// </summary>
    [Serializable]
    public class SROLE_SUIT : CMessage
    {
        public int m_SuitID;
        /// <summary>
        /// Signed int count. The codec rejects negatives and anything above 20 before it loops.
        /// </summary>
        public int m_SuitCount;
        public HeaderProto.SROLE_SUIT_ITEM[] m_SuitItem;

        public SROLE_SUIT()
        {
            m_SuitItem = new HeaderProto.SROLE_SUIT_ITEM[0x14];
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] infoArray1 = new sMemberInfo[3];
            infoArray1[0].name = "SuitID";
            infoArray1[0].type = sMemberInfo.MIType.eInt;
            infoArray1[0].size = 4;
            infoArray1[0].count = 0;
            infoArray1[1].name = "SuitCount";
            infoArray1[1].type = sMemberInfo.MIType.eInt;
            infoArray1[1].size = 4;
            infoArray1[1].count = 0;
            infoArray1[2].name = "SuitItem";
            infoArray1[2].type = sMemberInfo.MIType.eMessage;
            infoArray1[2].size = 0;
            infoArray1[2].count = 0x14;
            return infoArray1;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_SuitID;

                case 1:
                    return this.m_SuitCount;

                case 2:
                    return this.m_SuitItem;
            }
            return 0;
        }
    }

    /// <summary>
    /// Byte plus ushort record; sizes 1 and 2 in the descriptor follow the C# types.
    /// </summary>
    [Serializable]
    public class SHeadRecord : CMessage
    {
        public byte m_RandomValue;
        public ushort m_HeadID;

        public SHeadRecord()
        {
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] infoArray1 = new sMemberInfo[2];
            infoArray1[0].name = "RandomValue";
            infoArray1[0].type = sMemberInfo.MIType.eByte;
            infoArray1[0].size = 1;
            infoArray1[0].count = 0;
            infoArray1[1].name = "HeadID";
            infoArray1[1].type = sMemberInfo.MIType.eUShort;
            infoArray1[1].size = 2;
            infoArray1[1].count = 0;
            return infoArray1;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_RandomValue;

                case 1:
                    return this.m_HeadID;
            }
            return 0;
        }
    }

    /// <summary>
    /// A byte flag, a byte count and an 8-slot SHeadRecord array, with the count directly before
    /// the array in descriptor order.
    /// </summary>
    [Serializable]
    public class SRandomEquipHead : CMessage
    {
        public byte m_IsIdentifyed;
        public byte m_Count;
        public HeaderProto.SHeadRecord[] m_Heads;

        public SRandomEquipHead()
        {
            // Eight null slots. SItemEquipExInfo creates one of these records per instance, so
            // every equipment extra-info record carries this array.
            this.m_Heads = new HeaderProto.SHeadRecord[8];
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] infoArray1 = new sMemberInfo[3];
            infoArray1[0].name = "IsIdentifyed";
            infoArray1[0].type = sMemberInfo.MIType.eByte;
            infoArray1[0].size = 1;
            infoArray1[0].count = 0;
            infoArray1[1].name = "Count";
            infoArray1[1].type = sMemberInfo.MIType.eByte;
            infoArray1[1].size = 1;
            infoArray1[1].count = 0;
            infoArray1[2].name = "Heads";
            infoArray1[2].type = sMemberInfo.MIType.eMessage;
            infoArray1[2].size = 0;
            infoArray1[2].count = 8;
            return infoArray1;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_IsIdentifyed;

                case 1:
                    return this.m_Count;

                case 2:
                    return this.m_Heads;
            }
            return 0;
        }
    }

    /// <summary>
    /// Equipment extra data with fifteen members. RandomHead is declared last but takes descriptor
    /// index 4, between Hole and Durability, so index order must be read from GetDesc, not from the
    /// field list.
    /// </summary>
    [Serializable]
    public class SItemEquipExInfo : CMessage
    {
        public byte m_Level;
        public byte m_MaxLevel;
        public byte m_MaxHoleNum;
        public byte m_Hole;
        public uint m_Durability;
        public uint m_MaxDurability;
        /// <summary>
        /// A primitive array, described as eUInt with size 4 per element and count 3, unlike
        /// message arrays, which use size 0.
        /// </summary>
        public uint[] m_GemID;
        public byte m_SmithingRandom;
        public byte m_StarRandom;
        public byte m_ReduceEquipNeedLevel;
        public uint m_HunhuaTemplateID;
        public uint m_HunhuaEndTime;
        public uint m_BuffID;
        public uint m_StarExp;
        public HeaderProto.SRandomEquipHead m_RandomHead;

        public SItemEquipExInfo()
        {
            // The length 3 here must match the GemID descriptor count.
            m_GemID = new uint[3];
            this.m_RandomHead = new HeaderProto.SRandomEquipHead();
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] infoArray1 = new sMemberInfo[15];
            infoArray1[0].name = "Level";
            infoArray1[0].type = sMemberInfo.MIType.eByte;
            infoArray1[0].size = 1;
            infoArray1[0].count = 0;
            infoArray1[1].name = "MaxLevel";
            infoArray1[1].type = sMemberInfo.MIType.eByte;
            infoArray1[1].size = 1;
            infoArray1[1].count = 0;
            infoArray1[2].name = "MaxHoleNum";
            infoArray1[2].type = sMemberInfo.MIType.eByte;
            infoArray1[2].size = 1;
            infoArray1[2].count = 0;
            infoArray1[3].name = "Hole";
            infoArray1[3].type = sMemberInfo.MIType.eByte;
            infoArray1[3].size = 1;
            infoArray1[3].count = 0;
            infoArray1[4].name = "RandomHead";
            infoArray1[4].type = sMemberInfo.MIType.eMessage;
            infoArray1[4].size = 0;
            infoArray1[4].count = 0;
            infoArray1[5].name = "Durability";
            infoArray1[5].type = sMemberInfo.MIType.eUInt;
            infoArray1[5].size = 4;
            infoArray1[5].count = 0;
            infoArray1[6].name = "MaxDurability";
            infoArray1[6].type = sMemberInfo.MIType.eUInt;
            infoArray1[6].size = 4;
            infoArray1[6].count = 0;
            // For a primitive array the size is per element, so this member holds three 4-byte
            // values, 12 bytes in all.
            infoArray1[7].name = "GemID";
            infoArray1[7].type = sMemberInfo.MIType.eUInt;
            infoArray1[7].size = 4;
            infoArray1[7].count = 3;
            infoArray1[8].name = "SmithingRandom";
            infoArray1[8].type = sMemberInfo.MIType.eByte;
            infoArray1[8].size = 1;
            infoArray1[8].count = 0;
            infoArray1[9].name = "StarRandom";
            infoArray1[9].type = sMemberInfo.MIType.eByte;
            infoArray1[9].size = 1;
            infoArray1[9].count = 0;
            infoArray1[10].name = "ReduceEquipNeedLevel";
            infoArray1[10].type = sMemberInfo.MIType.eByte;
            infoArray1[10].size = 1;
            infoArray1[10].count = 0;
            infoArray1[11].name = "HunhuaTemplateID";
            infoArray1[11].type = sMemberInfo.MIType.eUInt;
            infoArray1[11].size = 4;
            infoArray1[11].count = 0;
            infoArray1[12].name = "HunhuaEndTime";
            infoArray1[12].type = sMemberInfo.MIType.eUInt;
            infoArray1[12].size = 4;
            infoArray1[12].count = 0;
            infoArray1[13].name = "BuffID";
            infoArray1[13].type = sMemberInfo.MIType.eUInt;
            infoArray1[13].size = 4;
            infoArray1[13].count = 0;
            infoArray1[14].name = "StarExp";
            infoArray1[14].type = sMemberInfo.MIType.eUInt;
            infoArray1[14].size = 4;
            infoArray1[14].count = 0;
            return infoArray1;
        }

        /// <summary>
        /// Case 4 returns the nested SRandomEquipHead and case 7 the GemID array; both are
        /// references to this object's own data.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Level;

                case 1:
                    return this.m_MaxLevel;

                case 2:
                    return this.m_MaxHoleNum;

                case 3:
                    return this.m_Hole;

                case 4:
                    return this.m_RandomHead;

                case 5:
                    return this.m_Durability;

                case 6:
                    return this.m_MaxDurability;

                case 7:
                    return this.m_GemID;

                case 8:
                    return this.m_SmithingRandom;

                case 9:
                    return this.m_StarRandom;

                case 10:
                    return this.m_ReduceEquipNeedLevel;

                case 11:
                    return this.m_HunhuaTemplateID;

                case 12:
                    return this.m_HunhuaEndTime;

                case 13:
                    return this.m_BuffID;

                case 14:
                    return this.m_StarExp;
            }
            return 0;
        }
    }

    /// <summary>
    /// A fixed 32-byte Maker buffer followed by four uint counters.
    /// </summary>
    [Serializable]
    public class SItemMakerInfo : CMessage
    {
        public byte[] m_Maker;
        public uint m_Virtue;
        public uint m_Evil;
        public uint m_Goodness;
        public uint m_Badness;

        public SItemMakerInfo()
        {
            // Always 32 bytes, the same 32 as the descriptor's 0x20. Content longer than that
            // cannot be stored without changing both places.
            m_Maker = new byte[32];
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] infoArray1 = new sMemberInfo[5];
            infoArray1[0].name = "Maker";
            infoArray1[0].type = sMemberInfo.MIType.eByte;
            infoArray1[0].size = 1;
            infoArray1[0].count = 0x20;
            infoArray1[1].name = "Virtue";
            infoArray1[1].type = sMemberInfo.MIType.eUInt;
            infoArray1[1].size = 4;
            infoArray1[1].count = 0;
            infoArray1[2].name = "Evil";
            infoArray1[2].type = sMemberInfo.MIType.eUInt;
            infoArray1[2].size = 4;
            infoArray1[2].count = 0;
            infoArray1[3].name = "Goodness";
            infoArray1[3].type = sMemberInfo.MIType.eUInt;
            infoArray1[3].size = 4;
            infoArray1[3].count = 0;
            infoArray1[4].name = "Badness";
            infoArray1[4].type = sMemberInfo.MIType.eUInt;
            infoArray1[4].size = 4;
            infoArray1[4].count = 0;
            return infoArray1;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Maker;

                case 1:
                    return this.m_Virtue;

                case 2:
                    return this.m_Evil;

                case 3:
                    return this.m_Goodness;

                case 4:
                    return this.m_Badness;
            }
            return 0;
        }
    }

    /// <summary>
    /// A byte counter and a uint DestroyTime, described with sizes 1 and 4.
    /// </summary>
    [Serializable]
    public class SItemTimeInfo : CMessage
    {
        public byte m_UseNum;
        public uint m_DestroyTime;

        public SItemTimeInfo()
        {
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] infoArray1 = new sMemberInfo[2];
            infoArray1[0].name = "UseNum";
            infoArray1[0].type = sMemberInfo.MIType.eByte;
            infoArray1[0].size = 1;
            infoArray1[0].count = 0;
            infoArray1[1].name = "DestroyTime";
            infoArray1[1].type = sMemberInfo.MIType.eUInt;
            infoArray1[1].size = 4;
            infoArray1[1].count = 0;
            return infoArray1;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_UseNum;

                case 1:
                    return this.m_DestroyTime;
            }
            return 0;
        }
    }

    /// <summary>
    /// Memberless message. It overrides neither GetDesc nor GetMemberValue, so both come from
    /// CMessage.
    /// </summary>
    [Serializable]
    public class SNull : CMessage
    {
        public SNull()
        {
        }
    }

    /// <summary>
    /// Holds an SNull and an SItemEquipExInfo side by side. Both are allocated in the constructor
    /// and both appear in the descriptor table, at indices 0 and 1.
    /// </summary>
    [Serializable]
    public class UItemExInfo : CMessage
    {
        public HeaderProto.SNull m_Null;
        public HeaderProto.SItemEquipExInfo m_EquipExInfo;
        
        public UItemExInfo()
        {
            m_Null = new HeaderProto.SNull();
            m_EquipExInfo = new HeaderProto.SItemEquipExInfo();
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] infoArray1 = new sMemberInfo[2];
            infoArray1[0].name = "Null";
            infoArray1[0].type = sMemberInfo.MIType.eMessage;
            infoArray1[0].size = 0;
            infoArray1[0].count = 0;
            infoArray1[1].name = "EquipExInfo";
            infoArray1[1].type = sMemberInfo.MIType.eMessage;
            infoArray1[1].size = 0;
            infoArray1[1].count = 0;
            return infoArray1;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Null;

                case 1:
                    return this.m_EquipExInfo;
            }
            return 0;
        }
    }

    /// <summary>
    /// A type byte followed by one UItemExInfo. Nothing in this class links the byte's value to
    /// which inner member is filled.
    /// </summary>
    [Serializable]
    public class SItemExInfo : CMessage
    {
        public byte m_Type;
        public HeaderProto.UItemExInfo m_ExInfo;

        public SItemExInfo()
        {
            m_ExInfo = new HeaderProto.UItemExInfo();
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] infoArray1 = new sMemberInfo[2];
            infoArray1[0].name = "Type";
            infoArray1[0].type = sMemberInfo.MIType.eByte;
            infoArray1[0].size = 1;
            infoArray1[0].count = 0;
            infoArray1[1].name = "ExInfo";
            infoArray1[1].type = sMemberInfo.MIType.eMessage;
            infoArray1[1].size = 0;
            infoArray1[1].count = 0;
            return infoArray1;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Type;

                case 1:
                    return this.m_ExInfo;
            }
            return 0;
        }
    }

    /// <summary>
    /// Four byte fields around a uint TemplateId; the descriptors give sizes 1, 4, 1, 1 and 1 in
    /// that order.
    /// </summary>
    [Serializable]
    public class SExchangeItem : CMessage
    {
        public byte m_Add;
        public uint m_TemplateId;
        public byte m_FromIndex;
        public byte m_FromSlot;
        public byte m_ToSlot;

        public SExchangeItem()
        {
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] infoArray1 = new sMemberInfo[5];
            infoArray1[0].name = "Add";
            infoArray1[0].type = sMemberInfo.MIType.eByte;
            infoArray1[0].size = 1;
            infoArray1[0].count = 0;
            infoArray1[1].name = "TemplateId";
            infoArray1[1].type = sMemberInfo.MIType.eUInt;
            infoArray1[1].size = 4;
            infoArray1[1].count = 0;
            infoArray1[2].name = "FromIndex";
            infoArray1[2].type = sMemberInfo.MIType.eByte;
            infoArray1[2].size = 1;
            infoArray1[2].count = 0;
            infoArray1[3].name = "FromSlot";
            infoArray1[3].type = sMemberInfo.MIType.eByte;
            infoArray1[3].size = 1;
            infoArray1[3].count = 0;
            infoArray1[4].name = "ToSlot";
            infoArray1[4].type = sMemberInfo.MIType.eByte;
            infoArray1[4].size = 1;
            infoArray1[4].count = 0;
            return infoArray1;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Add;

                case 1:
                    return this.m_TemplateId;

                case 2:
                    return this.m_FromIndex;

                case 3:
                    return this.m_FromSlot;

                case 4:
                    return this.m_ToSlot;
            }
            return 0;
        }
    }

    /// <summary>
    /// A byte slot, a uint template ID and an 8-byte item UUID, mixing three integer widths.
    /// </summary>
    [Serializable]
    public class SItemShortcut : CMessage
    {
        public byte m_Slot;
        public uint m_TemplateId;
        public ulong m_ItemUUId;

        public SItemShortcut()
        {
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] infoArray1 = new sMemberInfo[3];
            infoArray1[0].name = "Slot";
            infoArray1[0].type = sMemberInfo.MIType.eByte;
            infoArray1[0].size = 1;
            infoArray1[0].count = 0;
            infoArray1[1].name = "TemplateId";
            infoArray1[1].type = sMemberInfo.MIType.eUInt;
            infoArray1[1].size = 4;
            infoArray1[1].count = 0;
            infoArray1[2].name = "ItemUUId";
            infoArray1[2].type = sMemberInfo.MIType.eUInt64;
            infoArray1[2].size = 8;
            infoArray1[2].count = 0;
            return infoArray1;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Slot;

                case 1:
                    return this.m_TemplateId;

                case 2:
                    return this.m_ItemUUId;
            }
            return 0;
        }
    }

    /// <summary>
    /// A fixed 32-byte RoleName buffer, an 8-byte RoleID and two uints.
    /// </summary>
    [Serializable]
    public class SRoleName : CMessage
    {
        public byte[] m_RoleName;
        public ulong m_RoleID;
        public uint m_Level;
        public uint m_Job;
        
        public SRoleName()
        {
            // Always 32 bytes, matching the descriptor count 0x20. It is a raw byte array, so any
            // text encoding is left to the code that fills it.
            m_RoleName = new byte[32];
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] infoArray1 = new sMemberInfo[4];
            infoArray1[0].name = "RoleName";
            infoArray1[0].type = sMemberInfo.MIType.eByte;
            infoArray1[0].size = 1;
            infoArray1[0].count = 0x20;
            infoArray1[1].name = "RoleID";
            infoArray1[1].type = sMemberInfo.MIType.eUInt64;
            infoArray1[1].size = 8;
            infoArray1[1].count = 0;
            infoArray1[2].name = "Level";
            infoArray1[2].type = sMemberInfo.MIType.eUInt;
            infoArray1[2].size = 4;
            infoArray1[2].count = 0;
            infoArray1[3].name = "Job";
            infoArray1[3].type = sMemberInfo.MIType.eUInt;
            infoArray1[3].size = 4;
            infoArray1[3].count = 0;
            return infoArray1;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_RoleName;

                case 1:
                    return this.m_RoleID;

                case 2:
                    return this.m_Level;

                case 3:
                    return this.m_Job;
            }
            return 0;
        }
    }

    /// <summary>
    /// ServerID, a 4-byte uint ListenIP and a 2-byte port. EncodeSServerInfo and DecodeSServerInfo
    /// move these three fields in this order.
    /// </summary>
    [Serializable]
    public class SServerInfo : CMessage
    {
        public uint m_ServerID;
        public uint m_ListenIP;
        public ushort m_ListenPort;

        public SServerInfo()
        {
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] infoArray1 = new sMemberInfo[3];
            infoArray1[0].name = "ServerID";
            infoArray1[0].type = sMemberInfo.MIType.eUInt;
            infoArray1[0].size = 4;
            infoArray1[0].count = 0;
            infoArray1[1].name = "ListenIP";
            infoArray1[1].type = sMemberInfo.MIType.eUInt;
            infoArray1[1].size = 4;
            infoArray1[1].count = 0;
            infoArray1[2].name = "ListenPort";
            infoArray1[2].type = sMemberInfo.MIType.eUShort;
            infoArray1[2].size = 2;
            infoArray1[2].count = 0;
            return infoArray1;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_ServerID;

                case 1:
                    return this.m_ListenIP;

                case 2:
                    return this.m_ListenPort;
            }
            return 0;
        }
    }

    [Serializable]
    public partial class MonthCardInfo : CMessage
    {
        /// <summary>
        /// Two ints and two ulongs. Unlike the other records with members, this class declares no
        /// GetDesc or GetMemberValue overrides for them.
        /// </summary>
        public int m_UId;
        public ulong m_BTm;
        public int m_Days;
        public ulong m_UTm;

        public MonthCardInfo()
        {
        }
    }

	// 编解码: the records above in their GetDesc order; a counted array writes its count field's number of elements.
	public static int EncodeSROLE_SUIT(CMessage msg, ref CNetData poNetData)
	{
		// The cast throws InvalidCastException if msg is not an SROLE_SUIT, so callers must pass
		// the matching record type.
		SROLE_SUIT param1 = (SROLE_SUIT)msg;
		// Each Add result is checked for -1, and the first failure returns at once without undoing
		// earlier Add calls.
		if (poNetData.Add(param1.m_SuitID) == -1) return -1;
		if (poNetData.Add(param1.m_SuitCount) == -1) return -1;
		// The count goes to Add before it is range-checked, so a SuitCount of 21 still returns -1,
		// but only after both Add calls have run. The bound 0x14 (20) equals the length of
		// m_SuitItem, which keeps m_SuitItem[i] in range.
		if (param1.m_SuitCount > 0x14 || param1.m_SuitCount < 0) return -1;
		// Only the first SuitCount slots are written. With SuitCount 2, entries 0 and 1 are
		// encoded and slots 2 to 19 are ignored even if set.
		for (int i = 0; i < param1.m_SuitCount; i++)
		{
			// A null slot inside the counted range fails the whole encode, so callers fill every
			// counted entry first. The nested encoder writes into the same poNetData, and only a
			// -1 from it is checked.
			if (param1.m_SuitItem[i] == null || EncodeSROLE_SUIT_ITEM(param1.m_SuitItem[i], ref poNetData) == -1) return -1;
		}
		// Returns whatever GetDataLen reports for poNetData. A caller nesting this encoder only
		// compares the result with -1.
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Mirrors EncodeSROLE_SUIT. It reads SuitID, then SuitCount, then that many entries, and
	/// returns null on the first failure, dropping the partly filled record.
	/// </summary>
	public static CMessage DecodeSROLE_SUIT(ref CNetData poNetData)
	{
		SROLE_SUIT param1 = new SROLE_SUIT();
		if (poNetData.Del(ref param1.m_SuitID) == -1) return null;
		// Del with ref stores straight into the new record's field. The record is returned only
		// after every read has succeeded.
		if (poNetData.Del(ref param1.m_SuitCount) == -1) return null;
		// Uses the same 0 to 20 bound as the encoder. A count such as 500 yields null before the
		// loop could run off the 20-slot array.
		if (param1.m_SuitCount > 0x14 || param1.m_SuitCount < 0) return null;
		for (int i = 0; i < param1.m_SuitCount; i++)
		{
			// Slots past SuitCount stay null, as the constructor left them.
			param1.m_SuitItem[i] = (SROLE_SUIT_ITEM)DecodeSROLE_SUIT_ITEM(ref poNetData);
			if (param1.m_SuitItem[i] == null) return null;
		}
		return param1;
	}

	/// <summary>
	/// Writes RoleInfo, Equip, WithHat and WithAvatar, which is the GetDesc order, not the field
	/// declaration order. The decoder reads in the same sequence, so reordering one side breaks the
	/// other.
	/// </summary>
	public static int EncodeSRoleInfoWithEquip(CMessage msg, ref CNetData poNetData)
	{
		SRoleInfoWithEquip param1 = (SRoleInfoWithEquip)msg;
		// The || short-circuit returns -1 for a null nested record before the nested encoder is
		// called with it.
		if (param1.m_RoleInfo == null || EncodeSRoleInfo(param1.m_RoleInfo, ref poNetData) == -1) return -1;
		if (param1.m_Equip == null || EncodeROLE_SXITEMS(param1.m_Equip, ref poNetData) == -1) return -1;
		if (poNetData.Add(param1.m_WithHat) == -1) return -1;
		if (poNetData.Add(param1.m_WithAvatar) == -1) return -1;
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Builds a new record and replaces the constructor's nested objects with decoded ones. Any
	/// null from a nested decoder, or -1 from Del, makes the result null.
	/// </summary>
	public static CMessage DecodeSRoleInfoWithEquip(ref CNetData poNetData)
	{
		SRoleInfoWithEquip param1 = new SRoleInfoWithEquip();
		// Casting a null reference succeeds and gives null, so a failed nested decode passes
		// through the cast and is caught on the next line.
		param1.m_RoleInfo = (SRoleInfo)DecodeSRoleInfo(ref poNetData);
		if (param1.m_RoleInfo == null) return null;
		param1.m_Equip = (ROLE_SXITEMS)DecodeROLE_SXITEMS(ref poNetData);
		if (param1.m_Equip == null) return null;
		if (poNetData.Del(ref param1.m_WithHat) == -1) return null;
		if (poNetData.Del(ref param1.m_WithAvatar) == -1) return null;
		return param1;
	}

	/// <summary>
	/// Three fixed-width fields with no counts or nesting, so the only failure is an Add returning
	/// -1.
	/// </summary>
	public static int EncodeSServerInfo(CMessage msg, ref CNetData poNetData)
	{
		SServerInfo param1 = (SServerInfo)msg;
		if (poNetData.Add(param1.m_ServerID) == -1) return -1;
		if (poNetData.Add(param1.m_ListenIP) == -1) return -1;
		if (poNetData.Add(param1.m_ListenPort) == -1) return -1;
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the three fields in the order EncodeSServerInfo writes them: ID, address, port.
	/// </summary>
	public static CMessage DecodeSServerInfo(ref CNetData poNetData)
	{
		SServerInfo param1 = new SServerInfo();
		if (poNetData.Del(ref param1.m_ServerID) == -1) return null;
		if (poNetData.Del(ref param1.m_ListenIP) == -1) return null;
		if (poNetData.Del(ref param1.m_ListenPort) == -1) return null;
		return param1;
	}

	/// <summary>
	/// Follows the EncodeSROLE_SUIT pattern with a byte count. It writes the count, bounds it by 12
	/// (the length of m_Skills), then encodes that many SXPSKILL entries.
	/// </summary>
	public static int EncodeSXPSKILLS(CMessage msg, ref CNetData poNetData)
	{
		SXPSKILLS param1 = (SXPSKILLS)msg;
		if (poNetData.Add(param1.m_Count) == -1) return -1;
		// With m_Count 13 the function returns -1 after the count has already gone to Add. With
		// 12, all twelve slots must be non-null.
		if (param1.m_Count > 12 || param1.m_Count < 0) return -1;
		for (int i = 0; i < param1.m_Count; i++)
		{
			if (param1.m_Skills[i] == null || EncodeSXPSKILL(param1.m_Skills[i], ref poNetData) == -1) return -1;
		}
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the byte count, rejects anything over 12 and decodes that many skills. The first null
	/// from DecodeSXPSKILL makes the whole result null.
	/// </summary>
	public static CMessage DecodeSXPSKILLS(ref CNetData poNetData)
	{
		SXPSKILLS param1 = new SXPSKILLS();
		if (poNetData.Del(ref param1.m_Count) == -1) return null;
		if (param1.m_Count > 12 || param1.m_Count < 0) return null;
		for (int i = 0; i < param1.m_Count; i++)
		{
			param1.m_Skills[i] = (SXPSKILL)DecodeSXPSKILL(ref poNetData);
			if (param1.m_Skills[i] == null) return null;
		}
		return param1;
	}

	/// <summary>
	/// Leaf encoder called for each counted SROLE_SUIT entry. It writes the UUID first, then
	/// ItemID, matching the descriptor order.
	/// </summary>
	public static int EncodeSROLE_SUIT_ITEM(CMessage msg, ref CNetData poNetData)
	{
		SROLE_SUIT_ITEM param1 = (SROLE_SUIT_ITEM)msg;
		if (poNetData.Add(param1.m_ItemUUID) == -1) return -1;
		if (poNetData.Add(param1.m_ItemID) == -1) return -1;
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Leaf decoder called once per counted suit entry. A failure here makes DecodeSROLE_SUIT
	/// return null.
	/// </summary>
	public static CMessage DecodeSROLE_SUIT_ITEM(ref CNetData poNetData)
	{
		SROLE_SUIT_ITEM param1 = new SROLE_SUIT_ITEM();
		if (poNetData.Del(ref param1.m_ItemUUID) == -1) return null;
		if (poNetData.Del(ref param1.m_ItemID) == -1) return null;
		return param1;
	}
}
