/*
 * Defines login, role management, heartbeat, scene-line, queue and game-server packet classes
 * nested in CliProto, each deriving from CMessage. A constructor copies the class's static_id into
 * the inherited id and allocates every fixed-length array the packet carries. GetDesc returns an
 * ordered array of sMemberInfo entries, each giving a member's name, MIType, per-element byte size
 * and element count. GetMemberValue(idx) returns the member at that same position, so a caller can
 * walk descriptor i and fetch value i without knowing the concrete class. Descriptor order,
 * GetMemberValue cases and array lengths must therefore always be changed together.
 */
using System;

public partial class CliProto
{
    public partial class GC_ERROR : CMessage
    {
        /// <summary>
        /// Describes one member: a 4-byte signed int named ErrCode. Across these descriptors, count
        /// 0 marks a single scalar value, while a positive count marks a fixed-length array of that
        /// many elements.
        /// </summary>
        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] defines = new sMemberInfo[1];
            defines[0].name = "ErrCode";
            defines[0].type = sMemberInfo.MIType.eInt;
            defines[0].size = 4;
            defines[0].count = 0;
return defines;
        }
        
        /// <summary>
        /// Index 0 returns m_ErrCode boxed as an object. Any other index falls to the default
        /// branch and returns a boxed Int32 0, which a caller cannot tell apart from a real error
        /// code of zero.
        /// </summary>
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_ErrCode;
                default:
                    return 0;
            }
        }
        
    }
    
    public class GC_ERRORSTRING : CMessage
    {
        /// <summary>
        /// The field is public static and not readonly. The constructor copies it into id, so
        /// reassigning it at runtime changes only messages constructed afterwards, never ones that
        /// already exist.
        /// </summary>
        public static UInt16 static_id = 101;
        
        public byte[] m_ErrCode;
        
        public GC_ERRORSTRING()
        {
            id = static_id;
            // The array length here must stay equal to the descriptor count in GetDesc; both use
            // MAX_ERROR_STRING_LEN. If the array is replaced with one of another length, the
            // descriptor still reports the constant.
            m_ErrCode = new byte[MAX_ERROR_STRING_LEN];
        }
        
        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] defines = new sMemberInfo[1];
            defines[0].name = "ErrCode";
            // This member has the same descriptor name as GC_ERROR's ErrCode, but it is a byte
            // array rather than an int. Code consuming descriptors must branch on type and count,
            // not on name.
            defines[0].type = sMemberInfo.MIType.eByte;
            defines[0].size = 1;
            defines[0].count = MAX_ERROR_STRING_LEN;
return defines;
        }
        
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    // Returns the array reference itself rather than a copy, so any bytes a caller
                    // writes into the result change this message's m_ErrCode.
                    return m_ErrCode;
                default:
                    return 0;
            }
        }
        
    }
    
    /// <summary>
    /// Declares no members or descriptor overrides of its own here. The only thing that
    /// distinguishes this packet is id 102.
    /// </summary>
    public class CG_HEART_BEAT : CMessage
    {
        public static UInt16 static_id = 102;
        
        public CG_HEART_BEAT()
        {
            id = static_id;
        }
    }
    
    public class GC_HEART_BEAT_ACK : CMessage
    {
        /// <summary>
        /// Heartbeat ids 102, 103 and 107 are distinct values. Any new packet id must avoid every
        /// static_id already used in this class set.
        /// </summary>
        public static UInt16 static_id = 107;
        
        public GC_HEART_BEAT_ACK()
        {
            id = static_id;
        }
    }
    
    public class GC_HEART_BEAT : CMessage
    {
        /// <summary>
        /// Server-to-client heartbeat gets id 103, next to the client-side 102, while its ack above
        /// uses 107.
        /// </summary>
        public static UInt16 static_id = 103;
        
        public GC_HEART_BEAT()
        {
            id = static_id;
        }
    }
    
    public class GC_PUBLIC_STRING : CMessage
    {
        public static UInt16 static_id = 104;
        
        public byte[] m_Info;
        
        public GC_PUBLIC_STRING()
        {
            id = static_id;
            // Allocates 2048 bytes, matching the count of 2048 in GetDesc. A change to one of
            // these two numbers needs the same change to the other.
            m_Info = new byte[2048];
        }
        
        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] defines = new sMemberInfo[1];
            defines[0].name = "Info";
            defines[0].type = sMemberInfo.MIType.eByte;
            defines[0].size = 1;
            defines[0].count = 2048;
return defines;
        }
        
        /// <summary>
        /// Returns the whole 2048-byte buffer by reference for index 0; other indexes yield boxed
        /// 0.
        /// </summary>
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Info;
                default:
                    return 0;
            }
        }
        
    }
    
    /// <summary>
    /// Client login request with id 1. It combines fixed byte arrays with Int32 and UInt32 scalars,
    /// all listed by GetDesc in the same order GetMemberValue uses.
    /// </summary>
    public class CG_LOGIN : CMessage
    {
        public static UInt16 static_id = 1;
        
        public byte[] m_PTID;
        
        public Int32 m_LoginDataLen;
        
        public byte[] m_LoginData;
        
        public byte[] m_ProtoVersion;
        
        public Int32 m_MainVersion;
        
        public Int32 m_SubVersion;
        
        public Int32 m_BuildVersion;
        
        public Int32 m_ResourceVersion;
        
        public UInt32 m_ExData;
        
        public CG_LOGIN()
        {
            id = static_id;
            // The lengths 21 and 33 used here for m_PTID and m_ProtoVersion reappear as counts 21
            // and 33 in GetDesc. m_LoginData uses LG_USERNAME_LEN in both places.
            m_PTID = new byte[21];
            m_LoginData = new byte[LG_USERNAME_LEN];
            m_ProtoVersion = new byte[33];
        }
        
        /// <summary>
        /// Nine descriptors in field-declaration order. Reading each as size times count, with
        /// count 0 as one value, the sizes sum to 21 + 4 + LG_USERNAME_LEN + 33 + 4×4 + 4, that is
        /// 78 + LG_USERNAME_LEN bytes.
        /// </summary>
        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] defines = new sMemberInfo[9];
            defines[0].name = "PTID";
            defines[0].type = sMemberInfo.MIType.eByte;
            defines[0].size = 1;
            defines[0].count = 21;
            defines[1].name = "LoginDataLen";
            defines[1].type = sMemberInfo.MIType.eInt;
            defines[1].size = 4;
            defines[1].count = 0;
            defines[2].name = "LoginData";
            defines[2].type = sMemberInfo.MIType.eByte;
            defines[2].size = 1;
            defines[2].count = LG_USERNAME_LEN;
            defines[3].name = "ProtoVersion";
            defines[3].type = sMemberInfo.MIType.eByte;
            defines[3].size = 1;
            defines[3].count = 33;
            defines[4].name = "MainVersion";
            defines[4].type = sMemberInfo.MIType.eInt;
            defines[4].size = 4;
            defines[4].count = 0;
            defines[5].name = "SubVersion";
            defines[5].type = sMemberInfo.MIType.eInt;
            defines[5].size = 4;
            defines[5].count = 0;
            defines[6].name = "BuildVersion";
            defines[6].type = sMemberInfo.MIType.eInt;
            defines[6].size = 4;
            defines[6].count = 0;
            defines[7].name = "ResourceVersion";
            defines[7].type = sMemberInfo.MIType.eInt;
            defines[7].size = 4;
            defines[7].count = 0;
            // ExData is marked eUInt because its field is UInt32. The four version fields above
            // are Int32 and use eInt, so each descriptor type follows the signedness of its field.
            defines[8].name = "ExData";
            defines[8].type = sMemberInfo.MIType.eUInt;
            defines[8].size = 4;
            defines[8].count = 0;
return defines;
        }
        
        /// <summary>
        /// Cases 0 through 8 line up one-to-one with the descriptor indexes. Index 9 or any
        /// negative index reaches default and returns boxed 0 instead of throwing.
        /// </summary>
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_PTID;
                case 1:
                    return m_LoginDataLen;
                case 2:
                    return m_LoginData;
                case 3:
                    return m_ProtoVersion;
                case 4:
                    return m_MainVersion;
                case 5:
                    return m_SubVersion;
                case 6:
                    return m_BuildVersion;
                case 7:
                    return m_ResourceVersion;
                case 8:
                    return m_ExData;
                default:
                    return 0;
            }
        }
    }
    
    public class GC_LOGIN : CMessage
    {
        /// <summary>
        /// Server reply to CG_LOGIN with id 2. It carries an error code and message, an encryption
        /// selector, a length, a dynamic-code buffer and two queue tokens.
        /// </summary>
        public static UInt16 static_id = 2;
        
        public Int32 m_ErrCode;
        
        public byte[] m_ErrMsg;
        
        public byte m_EncryptType;
        
        public Int32 m_Len;
        
        public byte[] m_DynCode;
        
        public UInt32 m_QueueToken;
        
        public UInt32 m_LastEnterQueueToken;
        
        public GC_LOGIN()
        {
            id = static_id;
            // ErrMsg gets 255 bytes and DynCode gets MAX_DYNCODE_LEN bytes. GetDesc repeats both
            // lengths as counts 255 and MAX_DYNCODE_LEN.
            m_ErrMsg = new byte[255];
            m_DynCode = new byte[MAX_DYNCODE_LEN];
        }
        
        /// <summary>
        /// EncryptType and ErrMsg are both eByte with size 1. Only the count separates them: 0
        /// means a single byte, 255 means an array. Setting a scalar's count to non-zero would make
        /// it read as an array.
        /// </summary>
        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] defines = new sMemberInfo[7];
            defines[0].name = "ErrCode";
            defines[0].type = sMemberInfo.MIType.eInt;
            defines[0].size = 4;
            defines[0].count = 0;
            defines[1].name = "ErrMsg";
            defines[1].type = sMemberInfo.MIType.eByte;
            defines[1].size = 1;
            defines[1].count = 255;
            defines[2].name = "EncryptType";
            defines[2].type = sMemberInfo.MIType.eByte;
            defines[2].size = 1;
            defines[2].count = 0;
            defines[3].name = "Len";
            defines[3].type = sMemberInfo.MIType.eInt;
            defines[3].size = 4;
            defines[3].count = 0;
            defines[4].name = "DynCode";
            defines[4].type = sMemberInfo.MIType.eByte;
            defines[4].size = 1;
            defines[4].count = MAX_DYNCODE_LEN;
            defines[5].name = "QueueToken";
            defines[5].type = sMemberInfo.MIType.eUInt;
            defines[5].size = 4;
            defines[5].count = 0;
            defines[6].name = "LastEnterQueueToken";
            defines[6].type = sMemberInfo.MIType.eUInt;
            defines[6].size = 4;
            defines[6].count = 0;
return defines;
        }
        
        /// <summary>
        /// Seven cases map indexes 0 to 6 in descriptor order. The byte scalar m_EncryptType comes
        /// back boxed as a byte, not as an int.
        /// </summary>
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_ErrCode;
                case 1:
                    return m_ErrMsg;
                case 2:
                    return m_EncryptType;
                case 3:
                    return m_Len;
                case 4:
                    return m_DynCode;
                case 5:
                    return m_QueueToken;
                case 6:
                    return m_LastEnterQueueToken;
                default:
                    return 0;
            }
        }
    }
    
    public class CG_LOGOUT : CMessage
    {
        /// <summary>
        /// Logout request with id 3; its single member is a one-byte Type.
        /// </summary>
        public static UInt16 static_id = 3;
        
        public byte m_Type;
        
        public CG_LOGOUT()
        {
            id = static_id;
        }
        
        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] defines = new sMemberInfo[1];
            defines[0].name = "Type";
            defines[0].type = sMemberInfo.MIType.eByte;
            defines[0].size = 1;
            defines[0].count = 0;
return defines;
        }
        
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Type;
                default:
                    return 0;
            }
        }
        
    }
    
    /// <summary>
    /// Logout reply with id 4. It returns an Int32 ErrCode at index 0 followed by a one-byte Type
    /// at index 1.
    /// </summary>
    public class GC_LOGOUT : CMessage
    {
        public static UInt16 static_id = 4;
        
        public Int32 m_ErrCode;
        
        public byte m_Type;
        
        public GC_LOGOUT()
        {
            id = static_id;
        }
        
        override public sMemberInfo[] GetDesc()
        {
            // Two descriptors, ErrCode (4 bytes) then Type (1 byte). The position of each
            // descriptor, not the order the fields are declared in, fixes its index.
            sMemberInfo[] defines = new sMemberInfo[2];
            defines[0].name = "ErrCode";
            defines[0].type = sMemberInfo.MIType.eInt;
            defines[0].size = 4;
            defines[0].count = 0;
            defines[1].name = "Type";
            defines[1].type = sMemberInfo.MIType.eByte;
            defines[1].size = 1;
            defines[1].count = 0;
return defines;
        }
        
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_ErrCode;
                case 1:
                    return m_Type;
                default:
                    return 0;
            }
        }
    }
    
    public class GC_QUEUE_INFO : CMessage
    {
        /// <summary>
        /// Queue notification with id 21, carrying an unsigned token and a signed priority.
        /// </summary>
        public static UInt16 static_id = 21;
        
        public UInt32 m_LastPassToken;
        
        public Int32 m_Priority;
        
        public GC_QUEUE_INFO()
        {
            id = static_id;
        }
        
        override public sMemberInfo[] GetDesc()
        {
            // LastPassToken is eUInt because it is a UInt32. Priority is eInt because it is an
            // Int32, so negative priorities are representable.
            sMemberInfo[] defines = new sMemberInfo[2];
            defines[0].name = "LastPassToken";
            defines[0].type = sMemberInfo.MIType.eUInt;
            defines[0].size = 4;
            defines[0].count = 0;
            defines[1].name = "Priority";
            defines[1].type = sMemberInfo.MIType.eInt;
            defines[1].size = 4;
            defines[1].count = 0;
return defines;
        }
        
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_LastPassToken;
                case 1:
                    return m_Priority;
                default:
                    return 0;
            }
        }
    }
    
    /// <summary>
    /// Role list reply with id 5. It holds a count byte, a last-selection byte and a fixed array of
    /// four role entries.
    /// </summary>
    public class GC_ROLELIST : CMessage
    {
        public static UInt16 static_id = 5;
        
        public byte m_Count;
        
        public byte m_LastSelect;

        public HeaderProto.SRoleInfoWithEquip[] m_RoleInfoList;
        
        public GC_ROLELIST()
        {
            id = static_id;
            // Allocates exactly four slots to match count 4 in GetDesc. Growing the list means
            // changing both this length and that count.
            m_RoleInfoList = new HeaderProto.SRoleInfoWithEquip[4];
        }
        
        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] defines = new sMemberInfo[3];
            defines[0].name = "Count";
            defines[0].type = sMemberInfo.MIType.eByte;
            defines[0].size = 1;
            defines[0].count = 0;
            defines[1].name = "LastSelect";
            defines[1].type = sMemberInfo.MIType.eByte;
            defines[1].size = 1;
            defines[1].count = 0;
            defines[2].name = "RoleInfoList";
            // Nested role entries are described as eMessage with size 0, so the descriptor gives
            // no byte width for them, only the element count of 4.
            defines[2].type = sMemberInfo.MIType.eMessage;
            defines[2].size = 0;
            defines[2].count = 4;
return defines;
        }
        
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Count;
                case 1:
                    return m_LastSelect;
                case 2:
                    // Returns the array of four HeaderProto.SRoleInfoWithEquip references or
                    // values as one object for index 2.
                    return m_RoleInfoList;
                default:
                    return 0;
            }
        }
    }
    
    public class CG_CREATEROLE : CMessage
    {
        public static UInt16 static_id = 6;
        
        public UInt32 m_ServerUniqueID;

        /// <summary>
        /// The field initializer creates the nested role info before the constructor body runs.
        /// GetMemberValue therefore returns a fresh HeaderProto.SRoleInfo even if nothing was
        /// assigned to it.
        /// </summary>
        public HeaderProto.SRoleInfo m_RoleInfo = new HeaderProto.SRoleInfo();

        
        public CG_CREATEROLE()
        {
            id = static_id;
        }
        
        /// <summary>
        /// Descriptor order puts RoleInfo at index 0 and ServerUniqueID at index 1, the reverse of
        /// field declaration order. GetMemberValue follows the descriptor order, which is what
        /// defines member positions.
        /// </summary>
        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] defines = new sMemberInfo[2];
            defines[0].name = "RoleInfo";
            defines[0].type = sMemberInfo.MIType.eMessage;
            defines[0].size = 0;
            defines[0].count = 0;
            defines[1].name = "ServerUniqueID";
            defines[1].type = sMemberInfo.MIType.eUInt;
            defines[1].size = 4;
            defines[1].count = 0;
return defines;
        }
        
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_RoleInfo;
                case 1:
                    return m_ServerUniqueID;
                default:
                    return 0;
            }
        }
    }
    
    public class GC_CREATEROLE : CMessage
    {
        public static UInt16 static_id = 7;
        
        public Int32 m_ErrCode;
        
        public byte[] m_ErrString;

        /// <summary>
        /// As in CG_CREATEROLE, the role info is created by the field initializer, so it exists as
        /// soon as the message is constructed.
        /// </summary>
        public HeaderProto.SRoleInfo m_RoleInfo = new HeaderProto.SRoleInfo();

        
        public GC_CREATEROLE()
        {
            id = static_id;
            m_ErrString = new byte[MAX_ERROR_STRING_LEN];
        }
        
        override public sMemberInfo[] GetDesc()
        {
            // Indexes are ErrCode 0, RoleInfo 1 and ErrString 2, interleaving the nested message
            // between the two scalar and array fields. GetMemberValue mirrors this exact sequence.
            sMemberInfo[] defines = new sMemberInfo[3];
            defines[0].name = "ErrCode";
            defines[0].type = sMemberInfo.MIType.eInt;
            defines[0].size = 4;
            defines[0].count = 0;
            defines[1].name = "RoleInfo";
            defines[1].type = sMemberInfo.MIType.eMessage;
            defines[1].size = 0;
            defines[1].count = 0;
            defines[2].name = "ErrString";
            defines[2].type = sMemberInfo.MIType.eByte;
            defines[2].size = 1;
            defines[2].count = MAX_ERROR_STRING_LEN;
return defines;
        }
        
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_ErrCode;
                case 1:
                    return m_RoleInfo;
                case 2:
                    return m_ErrString;
                default:
                    return 0;
            }
        }
    }
    
    public class CG_DELROLE : CMessage
    {
        public static UInt16 static_id = 8;
        
        /// <summary>
        /// A 64-bit unsigned role identifier, described below as eUInt64 with size 8.
        /// </summary>
        public UInt64 m_RoleDBID;
        
        public CG_DELROLE()
        {
            id = static_id;
        }
        
        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] defines = new sMemberInfo[1];
            defines[0].name = "RoleDBID";
            defines[0].type = sMemberInfo.MIType.eUInt64;
            defines[0].size = 8;
            defines[0].count = 0;
return defines;
        }
        
        override public System.Object GetMemberValue(int idx)
        {
            // Index 0 returns m_RoleDBID boxed as UInt64; every other index returns a boxed Int32
            // 0, a different runtime type.
            switch (idx)
            {
                case 0:
                    return m_RoleDBID;
                default:
                    return 0;
            }
        }
    }
    
    public class GC_DELROLE : CMessage
    {
        public static UInt16 static_id = 9;
        
        public Int32 m_ErrCode;
        
        public GC_DELROLE()
        {
            id = static_id;
        }
        
        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] defines = new sMemberInfo[1];
            defines[0].name = "ErrCode";
            defines[0].type = sMemberInfo.MIType.eInt;
            defines[0].size = 4;
            defines[0].count = 0;
return defines;
        }
        
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_ErrCode;
                default:
                    return 0;
            }
        }
    }
    
    public class CG_SELECTROLE : CMessage
    {
        /// <summary>
        /// Role selection request with id 14, carrying the 64-bit role id and an Int32 index.
        /// </summary>
        public static UInt16 static_id = 14;
        
        public UInt64 m_RoleDBID;
        
        public Int32 m_RecDBIdx;
        
        public CG_SELECTROLE()
        {
            id = static_id;
        }
        
        override public sMemberInfo[] GetDesc()
        {
            // RoleDBID is 8 bytes (eUInt64) and RecDBIdx is 4 bytes (eInt), so the described sizes
            // total 12.
            sMemberInfo[] defines = new sMemberInfo[2];
            defines[0].name = "RoleDBID";
            defines[0].type = sMemberInfo.MIType.eUInt64;
            defines[0].size = 8;
            defines[0].count = 0;
            defines[1].name = "RecDBIdx";
            defines[1].type = sMemberInfo.MIType.eInt;
            defines[1].size = 4;
            defines[1].count = 0;
return defines;
        }
        
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_RoleDBID;
                case 1:
                    return m_RecDBIdx;
                default:
                    return 0;
            }
        }
    }
    
    public class GC_SELECTROLE : CMessage
    {
        /// <summary>
        /// Reply to CG_SELECTROLE with id 15. Like GC_CREATEROLE, it pairs an Int32 error code with
        /// a MAX_ERROR_STRING_LEN byte buffer.
        /// </summary>
        public static UInt16 static_id = 15;
        
        public Int32 m_ErrCode;
        
        public byte[] m_ErrString;
        
        public GC_SELECTROLE()
        {
            id = static_id;
            m_ErrString = new byte[MAX_ERROR_STRING_LEN];
        }
        
        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] defines = new sMemberInfo[2];
            defines[0].name = "ErrCode";
            defines[0].type = sMemberInfo.MIType.eInt;
            defines[0].size = 4;
            defines[0].count = 0;
            defines[1].name = "ErrString";
            defines[1].type = sMemberInfo.MIType.eByte;
            defines[1].size = 1;
            defines[1].count = MAX_ERROR_STRING_LEN;
return defines;
        }
        
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_ErrCode;
                case 1:
                    return m_ErrString;
                default:
                    return 0;
            }
        }
    }
    
    public class GC_GPK_CLT_DYN_CODE : CMessage
    {
        /// <summary>
        /// Packet with id 26 carrying an unsigned Count and a fixed 12288-byte Code buffer.
        /// </summary>
        public static UInt16 static_id = 26;
        
        public UInt32 m_Count;
        
        public byte[] m_Code;
        
        public GC_GPK_CLT_DYN_CODE()
        {
            id = static_id;
            // Every construction allocates the full 12288 bytes, whatever m_Count later holds.
            // GetDesc repeats 12288 as the count.
            m_Code = new byte[12288];
        }
        
        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] defines = new sMemberInfo[2];
            defines[0].name = "Count";
            defines[0].type = sMemberInfo.MIType.eUInt;
            defines[0].size = 4;
            defines[0].count = 0;
            defines[1].name = "Code";
            defines[1].type = sMemberInfo.MIType.eByte;
            defines[1].size = 1;
            defines[1].count = 12288;
return defines;
        }
        
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Count;
                case 1:
                    return m_Code;
                default:
                    return 0;
            }
        }
    }
    
    public class CG_GPK_CLT_NEGLECT : CMessage
    {
        public static UInt16 static_id = 28;
        
        public byte[] m_Nothing;
        
        public CG_GPK_CLT_NEGLECT()
        {
            id = static_id;
            // Allocates 196 bytes, the same figure GetDesc gives as the count.
            m_Nothing = new byte[196];
        }
        
        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] defines = new sMemberInfo[1];
            defines[0].name = "Nothing";
            defines[0].type = sMemberInfo.MIType.eByte;
            defines[0].size = 1;
            defines[0].count = 196;
return defines;
        }
        
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Nothing;
                default:
                    return 0;
            }
        }
    }
    
    /// <summary>
    /// Packet with id 30 carrying a fixed 24-byte array. CG_GPK_CAL_RESULT with id 32 has the same
    /// 24-byte shape.
    /// </summary>
    public class GC_GPK_CAL_ORIGIN : CMessage
    {
        public static UInt16 static_id = 30;
        
        public byte[] m_Original;
        
        public GC_GPK_CAL_ORIGIN()
        {
            id = static_id;
            // The 24 here must equal the count of 24 in GetDesc.
            m_Original = new byte[24];
        }
        
        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] defines = new sMemberInfo[1];
            defines[0].name = "Original";
            defines[0].type = sMemberInfo.MIType.eByte;
            defines[0].size = 1;
            defines[0].count = 24;
return defines;
        }
        
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Original;
                default:
                    return 0;
            }
        }
    }
    
    public class CG_GPK_CAL_RESULT : CMessage
    {
        public static UInt16 static_id = 32;
        
        public byte[] m_Result;
        
        public CG_GPK_CAL_RESULT()
        {
            id = static_id;
            // Also 24 bytes, matching both this class's descriptor and GC_GPK_CAL_ORIGIN's buffer
            // length.
            m_Result = new byte[24];
        }
        
        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] defines = new sMemberInfo[1];
            defines[0].name = "Result";
            defines[0].type = sMemberInfo.MIType.eByte;
            defines[0].size = 1;
            defines[0].count = 24;
return defines;
        }
        
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Result;
                default:
                    return 0;
            }
        }
    }
    
    public class CG_GET_LINE_INFO_REQ : CMessage
    {
        /// <summary>
        /// Line-info request with id 105, carrying a UInt32 scene template id.
        /// </summary>
        public static UInt16 static_id = 105;
        
        public UInt32 m_SceneTemplateID;
        
        public CG_GET_LINE_INFO_REQ()
        {
            id = static_id;
        }
        
        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] defines = new sMemberInfo[1];
            defines[0].name = "SceneTemplateID";
            defines[0].type = sMemberInfo.MIType.eUInt;
            defines[0].size = 4;
            defines[0].count = 0;
return defines;
        }
        
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_SceneTemplateID;
                default:
                    return 0;
            }
        }
    }
    
    public class GC_GET_LINE_INFO_ACK : CMessage
    {
        public static UInt16 static_id = 106;

        /// <summary>
        /// The field initializer creates the nested scene-line info, so index 0 of GetMemberValue
        /// returns an instance from construction onward.
        /// </summary>
        public HeaderProto.SSceneLineInfo m_SceneLineInfos = new HeaderProto.SSceneLineInfo();
        
        public GC_GET_LINE_INFO_ACK()
        {
            id = static_id;
        }
        
        override public sMemberInfo[] GetDesc()
        {
            // One eMessage descriptor with size 0 and count 0, meaning a single nested message
            // rather than an array of them.
            sMemberInfo[] defines = new sMemberInfo[1];
            defines[0].name = "SceneLineInfos";
            defines[0].type = sMemberInfo.MIType.eMessage;
            defines[0].size = 0;
            defines[0].count = 0;
return defines;
        }
        
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_SceneLineInfos;
                default:
                    return 0;
            }
        }
    }
    
    public class GSPKG_SERVERINFO_RPT : CMessage
    {
        /// <summary>
        /// Server-to-server report ids begin at 1100 in this set; this one carries a single UInt32
        /// ServerID.
        /// </summary>
        public static UInt16 static_id = 1100;
        
        public UInt32 m_ServerID;
        
        public GSPKG_SERVERINFO_RPT()
        {
            id = static_id;
        }
        
        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] defines = new sMemberInfo[1];
            defines[0].name = "ServerID";
            defines[0].type = sMemberInfo.MIType.eUInt;
            defines[0].size = 4;
            defines[0].count = 0;
return defines;
        }
        
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_ServerID;
                default:
                    return 0;
            }
        }
    }
    
    public class GSPKG_SERVER_GROUP_DESC_RPT : CMessage
    {
        public static UInt16 static_id = 1110;
        
        public byte[] m_GroupName;
        
        public GSPKG_SERVER_GROUP_DESC_RPT()
        {
            id = static_id;
            // Allocates 295 bytes, mirrored by the count of 295 in GetDesc.
            m_GroupName = new byte[295];
        }
        
        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] defines = new sMemberInfo[1];
            defines[0].name = "GroupName";
            defines[0].type = sMemberInfo.MIType.eByte;
            defines[0].size = 1;
            defines[0].count = 295;
return defines;
        }
        
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_GroupName;
                default:
                    return 0;
            }
        }
    }
    
    public class GSPKG_PLAYER_GPK_RPT : CMessage
    {
        /// <summary>
        /// Unlike the other classes here, this one declares no static_id and its constructor body
        /// is empty, so nothing in this class assigns id.
        /// </summary>
        public GSPKG_PLAYER_GPK_RPT()
        {
        }
    }
    
    /// <summary>
    /// Enter-game request with id 1211. It gathers account identifiers, role and scene ids, session
    /// and server ids, flags and a nested account-info message into 14 described members.
    /// </summary>
    public class GSPKG_ENTERGAME_REQ : CMessage
    {
        public static UInt16 static_id = 1211;
        
        public byte[] m_PTID;
        
        public UInt64 m_DigitID;
        
        public byte[] m_AccountName;
        
        public UInt64 m_RoleId;
        
        public UInt32 m_Flags;
        
        public byte m_GmLevel;

        public UInt16 m_SessionID;
        
        public UInt32 m_SceneId;
        
        public byte m_EnterType;
        
        public UInt32 m_GateSvrID;
        
        public UInt32 m_DBSvrID;
        
        public Int32 m_RecDBIdx;
        
        public UInt32 m_CrossResult;

        public HeaderProto.SLMAccountInfo m_AccountInfo = new HeaderProto.SLMAccountInfo();

        
        public GSPKG_ENTERGAME_REQ()
        {
            id = static_id;
            m_PTID = new byte[21];
            // The account name buffer is sized by LG_SIG_LEN, not the LG_USERNAME_LEN used by
            // CG_LOGIN's login data. GetDesc uses LG_SIG_LEN as its count.
            m_AccountName = new byte[LG_SIG_LEN];
        }
        
        override public sMemberInfo[] GetDesc()
        {
            // Fourteen descriptors. AccountInfo sits at index 11, ahead of RecDBIdx at 12 and
            // CrossResult at 13, although its field is declared last. Indexes come from this
            // array, not from field order.
            sMemberInfo[] defines = new sMemberInfo[14];
            defines[0].name = "PTID";
            defines[0].type = sMemberInfo.MIType.eByte;
            defines[0].size = 1;
            defines[0].count = 21;
            defines[1].name = "DigitID";
            defines[1].type = sMemberInfo.MIType.eUInt64;
            defines[1].size = 8;
            defines[1].count = 0;
            defines[2].name = "AccountName";
            defines[2].type = sMemberInfo.MIType.eByte;
            defines[2].size = 1;
            defines[2].count = LG_SIG_LEN;
            defines[3].name = "RoleId";
            defines[3].type = sMemberInfo.MIType.eUInt64;
            defines[3].size = 8;
            defines[3].count = 0;
            defines[4].name = "Flags";
            defines[4].type = sMemberInfo.MIType.eUInt;
            defines[4].size = 4;
            defines[4].count = 0;
            defines[5].name = "GmLevel";
            defines[5].type = sMemberInfo.MIType.eByte;
            defines[5].size = 1;
            defines[5].count = 0;
            defines[6].name = "SessionID";
            // UInt16 maps to eUShort with size 2. Across these descriptors, size tracks the field
            // width: byte 1, UInt16 2, Int32 and UInt32 4, UInt64 8.
            defines[6].type = sMemberInfo.MIType.eUShort;
            defines[6].size = 2;
            defines[6].count = 0;
            defines[7].name = "SceneId";
            defines[7].type = sMemberInfo.MIType.eUInt;
            defines[7].size = 4;
            defines[7].count = 0;
            defines[8].name = "EnterType";
            defines[8].type = sMemberInfo.MIType.eByte;
            defines[8].size = 1;
            defines[8].count = 0;
            defines[9].name = "GateSvrID";
            defines[9].type = sMemberInfo.MIType.eUInt;
            defines[9].size = 4;
            defines[9].count = 0;
            defines[10].name = "DBSvrID";
            defines[10].type = sMemberInfo.MIType.eUInt;
            defines[10].size = 4;
            defines[10].count = 0;
            defines[11].name = "AccountInfo";
            defines[11].type = sMemberInfo.MIType.eMessage;
            defines[11].size = 0;
            defines[11].count = 0;
            defines[12].name = "RecDBIdx";
            defines[12].type = sMemberInfo.MIType.eInt;
            defines[12].size = 4;
            defines[12].count = 0;
            defines[13].name = "CrossResult";
            defines[13].type = sMemberInfo.MIType.eUInt;
            defines[13].size = 4;
            defines[13].count = 0;
return defines;
        }
        
        /// <summary>
        /// Each case returns the field for the matching descriptor index. Case 11 returns the
        /// nested m_AccountInfo object, and any index outside 0 to 13 returns boxed 0.
        /// </summary>
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_PTID;
                case 1:
                    return m_DigitID;
                case 2:
                    return m_AccountName;
                case 3:
                    return m_RoleId;
                case 4:
                    return m_Flags;
                case 5:
                    return m_GmLevel;
                case 6:
                    return m_SessionID;
                case 7:
                    return m_SceneId;
                case 8:
                    return m_EnterType;
                case 9:
                    return m_GateSvrID;
                case 10:
                    return m_DBSvrID;
                case 11:
                    return m_AccountInfo;
                case 12:
                    return m_RecDBIdx;
                case 13:
                    return m_CrossResult;
                default:
                    return 0;
            }
        }
    }
    
    public class GSPKG_ENTERGAME_ACK : CMessage
    {
        /// <summary>
        /// Enter-game reply with id 1212, returning an Int32 ErrCode and a UInt32 Flags value.
        /// </summary>
        public static UInt16 static_id = 1212;
        
        public Int32 m_ErrCode;
        
        public UInt32 m_Flags;
        
        public GSPKG_ENTERGAME_ACK()
        {
            id = static_id;
        }
        
        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] defines = new sMemberInfo[2];
            defines[0].name = "ErrCode";
            defines[0].type = sMemberInfo.MIType.eInt;
            defines[0].size = 4;
            defines[0].count = 0;
            defines[1].name = "Flags";
            defines[1].type = sMemberInfo.MIType.eUInt;
            defines[1].size = 4;
            defines[1].count = 0;
return defines;
        }
        
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_ErrCode;
                case 1:
                    return m_Flags;
                default:
                    return 0;
            }
        }
    }
    
    public class GSPKG_LEAVEGAME_REQ : CMessage
    {
        /// <summary>
        /// Leave-game request with id 1221, whose only member is a one-byte Type.
        /// </summary>
        public static UInt16 static_id = 1221;
        
        public byte m_Type;
        
        public GSPKG_LEAVEGAME_REQ()
        {
            id = static_id;
        }
        
        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] defines = new sMemberInfo[1];
            defines[0].name = "Type";
            defines[0].type = sMemberInfo.MIType.eByte;
            defines[0].size = 1;
            defines[0].count = 0;
return defines;
        }
        
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Type;
                default:
                    return 0;
            }
        }
    }
    
    public class GSPKG_LEAVEGAME_ACK : CMessage
    {
        /// <summary>
        /// Leave-game reply with id 1222. Like GC_LOGOUT, it holds ErrCode at index 0 and a
        /// one-byte Type at index 1.
        /// </summary>
        public static UInt16 static_id = 1222;
        
        public Int32 m_ErrCode;
        
        public byte m_Type;
        
        public GSPKG_LEAVEGAME_ACK()
        {
            id = static_id;
        }
        
        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] defines = new sMemberInfo[2];
            defines[0].name = "ErrCode";
            defines[0].type = sMemberInfo.MIType.eInt;
            defines[0].size = 4;
            defines[0].count = 0;
            defines[1].name = "Type";
            defines[1].type = sMemberInfo.MIType.eByte;
            defines[1].size = 1;
            defines[1].count = 0;
return defines;
        }
        
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_ErrCode;
                case 1:
                    return m_Type;
                default:
                    return 0;
            }
        }
    }
    
    public class GSPKG_SWITCHSCENE_REQ : CMessage
    {
        /// <summary>
        /// Scene switch request with id 1247, carrying a UInt32 template id and a UInt32 scene id.
        /// </summary>
        public static UInt16 static_id = 1247;
        
        public UInt32 m_SceneTemplateID;
        
        public UInt32 m_SceneID;
        
        public GSPKG_SWITCHSCENE_REQ()
        {
            id = static_id;
        }
        
        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] defines = new sMemberInfo[2];
            defines[0].name = "SceneTemplateID";
            defines[0].type = sMemberInfo.MIType.eUInt;
            defines[0].size = 4;
            defines[0].count = 0;
            defines[1].name = "SceneID";
            defines[1].type = sMemberInfo.MIType.eUInt;
            defines[1].size = 4;
            defines[1].count = 0;
return defines;
        }
        
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_SceneTemplateID;
                case 1:
                    return m_SceneID;
                default:
                    return 0;
            }
        }
    }
    
    public class GSPKG_SWITCHSCENE_ACK : CMessage
    {
        public static UInt16 static_id = 1248;
        
        public Int32 m_ErrCode;
        
        public UInt32 m_SceneTemplateID;
        
        public UInt32 m_SceneID;
        
        public GSPKG_SWITCHSCENE_ACK()
        {
            id = static_id;
        }
        
        /// <summary>
        /// Three descriptors: ErrCode, then the same two scene ids the request carries, in the same
        /// order. Together they describe 12 bytes.
        /// </summary>
        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] defines = new sMemberInfo[3];
            defines[0].name = "ErrCode";
            defines[0].type = sMemberInfo.MIType.eInt;
            defines[0].size = 4;
            defines[0].count = 0;
            defines[1].name = "SceneTemplateID";
            defines[1].type = sMemberInfo.MIType.eUInt;
            defines[1].size = 4;
            defines[1].count = 0;
            defines[2].name = "SceneID";
            defines[2].type = sMemberInfo.MIType.eUInt;
            defines[2].size = 4;
            defines[2].count = 0;
return defines;
        }
        
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_ErrCode;
                case 1:
                    return m_SceneTemplateID;
                case 2:
                    return m_SceneID;
                default:
                    return 0;
            }
        }
    }
    
    public class GSPKG_KICKOUT_NTF : CMessage
    {
        /// <summary>
        /// Kick-out notice with id 1231, carrying an Int32 ErrCode and a 255-byte ErrString.
        /// </summary>
        public static UInt16 static_id = 1231;
        
        public Int32 m_ErrCode;
        
        public byte[] m_ErrString;
        
        public GSPKG_KICKOUT_NTF()
        {
            id = static_id;
            // 255 bytes here and count 255 in GetDesc, the same length GC_LOGIN uses for m_ErrMsg.
            m_ErrString = new byte[255];
        }
        
        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] defines = new sMemberInfo[2];
            defines[0].name = "ErrCode";
            defines[0].type = sMemberInfo.MIType.eInt;
            defines[0].size = 4;
            defines[0].count = 0;
            defines[1].name = "ErrString";
            defines[1].type = sMemberInfo.MIType.eByte;
            defines[1].size = 1;
            defines[1].count = 255;
return defines;
        }
        
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_ErrCode;
                case 1:
                    return m_ErrString;
                default:
                    return 0;
            }
        }
    }
    
    /// <summary>
    /// Broadcast packet with id 1232. It holds an id count, a fixed array of 4096 UInt16 ids, a
    /// buffer length and a very large byte buffer.
    /// </summary>
    public class GSPKG_MSG_BROADCAST : CMessage
    {
        public static UInt16 static_id = 1232;
        
        public UInt16 m_IDCount;
        
        public UInt16[] m_ID;
        
        public UInt16 m_MsgBufLen;
        
        public byte[] m_MsgBuf;
        
        public GSPKG_MSG_BROADCAST()
        {
            id = static_id;
            // Each construction allocates 4096 × 2 = 8192 bytes for m_ID plus 2063360 bytes for
            // m_MsgBuf. Every new instance therefore costs about 2 MB before anything is filled
            // in.
            m_ID = new UInt16[4096];
            m_MsgBuf = new byte[2063360];
        }
        
        override public sMemberInfo[] GetDesc()
        {
            // ID is eUShort with size 2 and count 4096. MsgBuf is eByte with size 1 and count
            // 2063360. Both counts must match the constructor's array lengths.
            sMemberInfo[] defines = new sMemberInfo[4];
            defines[0].name = "IDCount";
            defines[0].type = sMemberInfo.MIType.eUShort;
            defines[0].size = 2;
            defines[0].count = 0;
            defines[1].name = "ID";
            defines[1].type = sMemberInfo.MIType.eUShort;
            defines[1].size = 2;
            defines[1].count = 4096;
            defines[2].name = "MsgBufLen";
            defines[2].type = sMemberInfo.MIType.eUShort;
            defines[2].size = 2;
            defines[2].count = 0;
            defines[3].name = "MsgBuf";
            defines[3].type = sMemberInfo.MIType.eByte;
            defines[3].size = 1;
            defines[3].count = 2063360;
return defines;
        }
        
        /// <summary>
        /// Indexes 0 and 2 return boxed UInt16 values. Indexes 1 and 3 return the UInt16 and byte
        /// arrays by reference.
        /// </summary>
        override public System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_IDCount;
                case 1:
                    return m_ID;
                case 2:
                    return m_MsgBufLen;
                case 3:
                    return m_MsgBuf;
                default:
                    return 0;
            }
        }
    }
    
    public partial class GSPKG_LOAD_GSDATA_NTF : CMessage
    {
        /// <summary>
        /// Id 1242. This class part declares its fields and constructor but overrides neither
        /// GetDesc nor GetMemberValue.
        /// </summary>
        public static UInt16 static_id = 1242;
        
        public Int32 m_Count;
        
        public byte[] m_XmlData;
        
        public GSPKG_LOAD_GSDATA_NTF()
        {
            id = static_id;
            // Allocates a 100000-byte buffer on every construction, whatever m_Count holds.
            m_XmlData = new byte[100000];
        }
    }
}
