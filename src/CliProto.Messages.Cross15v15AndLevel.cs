/*
 * Defines fixed-layout protocol message classes nested in CliProto, each derived from CMessage,
 * for cross-server 15v15 matching, level entry and results, battle boxes, drops and error or
 * version notices. Each class pairs GetDesc, a table of field name, wire type, element byte size
 * and array count, with a GetMemberValue switch that returns the field at the same index, so
 * generic code can walk a message by position alone. The position order is the descriptor order,
 * which in some classes differs from declaration order. Messages with a static_id copy it into the
 * inherited id in their constructor. Classes without one appear only as members or array elements
 * inside other messages.
 */
using System;
using System.Collections.Generic;
using System.Security;

public partial class CliProto
{
public partial class SC_CROSS_PVPRESULT_NTF : CMessage
{
    /// <summary>
    /// Built in the field initializer so index 4 yields a live object instead of null. Like every
    /// eMessage entry in this file, its descriptor gives size 0, so its width is not stated here.
    /// </summary>
    public HeaderProto.SXITEMS m_Items = new HeaderProto.SXITEMS();

    /// <summary>
    /// Top-level messages set their number here; the base constructor runs first, and the
    /// assignment below then overrides whatever id it left.
    /// </summary>
    public SC_CROSS_PVPRESULT_NTF()
            : base()
    {
        // static_id is a static initializer, so it already holds 1420 before any instance
        // constructor runs; every instance gets the same number.
        id = SC_CROSS_PVPRESULT_NTF.static_id;
    }

    public static ushort static_id = (ushort)1420;

    /// <summary>
    /// A fresh array is built on each call, so a caller that edits the returned table cannot
    /// corrupt later calls. Writing fields straight into the new slots works because sMemberInfo is
    /// a value type whose elements start zeroed.
    /// </summary>
    override public  sMemberInfo[] GetDesc()
    {
        // Five entries; entry i must describe the same field that case i of GetMemberValue
        // returns, or a positional walk pairs names with the wrong values.
        sMemberInfo[] defines = new sMemberInfo[5];
        defines[0].name = "Type";
        defines[0].type = sMemberInfo.MIType.eByte;
        defines[0].size = 1;
        defines[0].count = 0;
        defines[1].name = "Result";
        defines[1].type = sMemberInfo.MIType.eByte;
        defines[1].size = 1;
        defines[1].count = 0;
        // Point is the only signed 4-byte field here (eInt), while Rank uses eUInt; the descriptor
        // type has to match the C# field's type for the boxed value to be read correctly.
        defines[2].name = "Point";
        defines[2].type = sMemberInfo.MIType.eInt;
        defines[2].size = 4;
        defines[2].count = 0;
        defines[3].name = "Rank";
        defines[3].type = sMemberInfo.MIType.eUInt;
        defines[3].size = 4;
        defines[3].count = 0;
        defines[4].name = "Items";
        defines[4].type = sMemberInfo.MIType.eMessage;
        defines[4].size = 0;
        defines[4].count = 0;
        return defines;
    }

    /// <summary>
    /// Primitive fields come back boxed, so changing the returned object leaves the message
    /// unchanged; reference members such as m_Items are returned as the same object.
    /// </summary>
    public override object GetMemberValue(int idx)
    {
        switch (idx)
        {
            case 0:
                return m_Type;
            case 1:
                return m_Result;
            case 2:
                return m_Point;
            case 3:
                return m_Rank;
            case 4:
                return m_Items;
        }
        // An index outside 0–4 returns a boxed int 0 rather than null or an exception, so a caller
        // cannot tell a bad index from a zero-valued field by checking for null.
        return 0;
    }
}
public class MS_CROSS_15V15_STARTMATCH_REQ : CMessage
{
    /// <summary>
    /// Both nested members are created eagerly so GetMemberValue never hands out null for indexes 0
    /// or 1.
    /// </summary>
    public CliProto.SCrossMatchInfo m_CrossMatchInfo = new CliProto.SCrossMatchInfo();
    public HeaderProto.SRoleRsServerInfo m_RoleInfo = new HeaderProto.SRoleRsServerInfo();

    public MS_CROSS_15V15_STARTMATCH_REQ()
            : base()
    {
        id = MS_CROSS_15V15_STARTMATCH_REQ.static_id;
    }

    public static ushort static_id = (ushort)1421;

    override public  sMemberInfo[] GetDesc()
    {
        // Two entries, both eMessage with size 0 and count 0: one nested object each, with no byte
        // width stated here.
        sMemberInfo[] defines = new sMemberInfo[2];
        defines[0].name = "CrossMatchInfo";
        defines[0].type = sMemberInfo.MIType.eMessage;
        defines[0].size = 0;
        defines[0].count = 0;
        defines[1].name = "RoleInfo";
        defines[1].type = sMemberInfo.MIType.eMessage;
        defines[1].size = 0;
        defines[1].count = 0;
        return defines;
    }

    public override object GetMemberValue(int idx)
    {
        switch (idx)
        {
            case 0:
                return m_CrossMatchInfo;
            case 1:
                return m_RoleInfo;
        }
        return 0;
    }
}
public class MS_CROSS_15V15_STARTMATCH_NTF : CMessage
{
    public ulong m_RoleDBID;
    public byte m_RoleCount;
    /// <summary>
    /// Fixed-capacity list; the constructor sizes it to 30, matching count 30 in its descriptor.
    /// </summary>
    public HeaderProto.SRoleRsServerInfo[] m_AllRoleInfo;

    public MS_CROSS_15V15_STARTMATCH_NTF()
            : base()
    {
        id = MS_CROSS_15V15_STARTMATCH_NTF.static_id;
        // Always allocated at the full 30 slots, whatever m_RoleCount holds; m_RoleCount is a byte
        // and can hold up to 255, which nothing here checks against the 30 slots.
        m_AllRoleInfo = new HeaderProto.SRoleRsServerInfo[30];
    }

    public static ushort static_id = (ushort)1422;

    override public  sMemberInfo[] GetDesc()
    {
        sMemberInfo[] defines = new sMemberInfo[3];
        defines[0].name = "RoleDBID";
        defines[0].type = sMemberInfo.MIType.eUInt64;
        defines[0].size = 8;
        defines[0].count = 0;
        defines[1].name = "RoleCount";
        defines[1].type = sMemberInfo.MIType.eByte;
        defines[1].size = 1;
        defines[1].count = 0;
        defines[2].name = "AllRoleInfo";
        defines[2].type = sMemberInfo.MIType.eMessage;
        defines[2].size = 0;
        // count 30 declares a fixed array of 30 elements; it has to stay equal to the length
        // allocated in the constructor.
        defines[2].count = 30;
        return defines;
    }

    public override object GetMemberValue(int idx)
    {
        switch (idx)
        {
            case 0:
                return m_RoleDBID;
            case 1:
                return m_RoleCount;
            case 2:
                // The array itself is returned, not a copy, so writes through it change this
                // message.
                return m_AllRoleInfo;
        }
        return 0;
    }
}
public class MS_CROSS_15V15_CANCELMATCH_REQ : CMessage
{
    public ulong m_CancelRoleDBID;

    public MS_CROSS_15V15_CANCELMATCH_REQ()
            : base()
    {
        id = MS_CROSS_15V15_CANCELMATCH_REQ.static_id;
    }

    public static ushort static_id = (ushort)1423;

    override public  sMemberInfo[] GetDesc()
    {
        sMemberInfo[] defines = new sMemberInfo[1];
        defines[0].name = "CancelRoleDBID";
        defines[0].type = sMemberInfo.MIType.eUInt64;
        defines[0].size = 8;
        defines[0].count = 0;
        return defines;
    }

    public override object GetMemberValue(int idx)
    {
        switch (idx)
        {
            case 0:
                return m_CancelRoleDBID;
        }
        return 0;
    }
}
public class MS_CROSS_15V15_CANCELMATCH_ACK : CMessage
{
    public byte m_Result;
    public ulong m_CancelRoleDBID;
    /// <summary>
    /// Created in the initializer so index 2 is never null even when only the result and role id
    /// are filled in.
    /// </summary>
    public CliProto.SCrossMatchInfo m_CrossMatchInfo = new CliProto.SCrossMatchInfo();

    public MS_CROSS_15V15_CANCELMATCH_ACK()
            : base()
    {
        id = MS_CROSS_15V15_CANCELMATCH_ACK.static_id;
    }

    public static ushort static_id = (ushort)1424;

    override public  sMemberInfo[] GetDesc()
    {
        // Entry order is byte, ulong, nested message, the same order as the fields are declared.
        sMemberInfo[] defines = new sMemberInfo[3];
        defines[0].name = "Result";
        defines[0].type = sMemberInfo.MIType.eByte;
        defines[0].size = 1;
        defines[0].count = 0;
        defines[1].name = "CancelRoleDBID";
        defines[1].type = sMemberInfo.MIType.eUInt64;
        defines[1].size = 8;
        defines[1].count = 0;
        defines[2].name = "CrossMatchInfo";
        defines[2].type = sMemberInfo.MIType.eMessage;
        defines[2].size = 0;
        defines[2].count = 0;
        return defines;
    }

    public override object GetMemberValue(int idx)
    {
        switch (idx)
        {
            case 0:
                return m_Result;
            case 1:
                return m_CancelRoleDBID;
            case 2:
                return m_CrossMatchInfo;

        }
        return 0;
    }
}
public class MS_CROSS_15V15_ALL_CANCELMATCH_NTF : CMessage
{
    public byte m_Result;
    public byte m_RoleCount;
    public ulong[] m_AllRoleID;

    public MS_CROSS_15V15_ALL_CANCELMATCH_NTF()
            : base()
    {
        id = MS_CROSS_15V15_ALL_CANCELMATCH_NTF.static_id;
        // Sized to 30 to agree with the AllRoleID descriptor count; m_RoleCount does not resize
        // it.
        m_AllRoleID = new ulong[30];
    }

    public static ushort static_id = (ushort)1425;

    override public  sMemberInfo[] GetDesc()
    {
        // Summing the primitive descriptors gives 1 + 1 + 8 × 30 = 242 bytes of declared field
        // width.
        sMemberInfo[] defines = new sMemberInfo[3];
        defines[0].name = "Result";
        defines[0].type = sMemberInfo.MIType.eByte;
        defines[0].size = 1;
        defines[0].count = 0;
        defines[1].name = "RoleCount";
        defines[1].type = sMemberInfo.MIType.eByte;
        defines[1].size = 1;
        defines[1].count = 0;
        defines[2].name = "AllRoleID";
        defines[2].type = sMemberInfo.MIType.eUInt64;
        defines[2].size = 8;
        defines[2].count = 30;
        return defines;
    }

    public override object GetMemberValue(int idx)
    {
        switch (idx)
        {
            case 0:
                return m_Result;
            case 1:
                return m_RoleCount;
            case 2:
                return m_AllRoleID;
        }
        return 0;
    }
}
/// <summary>
/// Same shape as the cancel notice above, except that the first field is an 8-byte ulong: 8 + 1 + 8
/// × 30 = 249 bytes by the descriptor sizes.
/// </summary>
public class MS_CROSS_15V15_SYNC_STARTMATCH_NTF : CMessage
{
    public ulong m_TeamID;
    public byte m_RoleCount;
    public ulong[] m_AllRoleID;

    public MS_CROSS_15V15_SYNC_STARTMATCH_NTF()
            : base()
    {
        id = MS_CROSS_15V15_SYNC_STARTMATCH_NTF.static_id;
        // Fixed 30 slots, matching count 30 in entry 2 of GetDesc.
        m_AllRoleID = new ulong[30];
    }

    public static ushort static_id = (ushort)1426;

    override public  sMemberInfo[] GetDesc()
    {
        sMemberInfo[] defines = new sMemberInfo[3];
        defines[0].name = "TeamID";
        defines[0].type = sMemberInfo.MIType.eUInt64;
        defines[0].size = 8;
        defines[0].count = 0;
        defines[1].name = "RoleCount";
        defines[1].type = sMemberInfo.MIType.eByte;
        defines[1].size = 1;
        defines[1].count = 0;
        defines[2].name = "AllRoleID";
        defines[2].type = sMemberInfo.MIType.eUInt64;
        defines[2].size = 8;
        defines[2].count = 30;
        return defines;
    }

    public override object GetMemberValue(int idx)
    {
        switch (idx)
        {
            case 0:
                return m_TeamID;
            case 1:
                return m_RoleCount;
            case 2:
                return m_AllRoleID;
        }
        return 0;
    }
}
public class MS_CROSS_15V15_SYNC_QUITGAME_NTF : CMessage
{
    /// <summary>
    /// The only field; GetDesc and GetMemberValue each have exactly one entry for it.
    /// </summary>
    public ulong m_RoleDBID;

    public MS_CROSS_15V15_SYNC_QUITGAME_NTF()
            : base()
    {
        id = MS_CROSS_15V15_SYNC_QUITGAME_NTF.static_id;
    }

    public static ushort static_id = (ushort)1427;

    override public  sMemberInfo[] GetDesc()
    {
        sMemberInfo[] defines = new sMemberInfo[1];
        defines[0].name = "RoleDBID";
        defines[0].type = sMemberInfo.MIType.eUInt64;
        defines[0].size = 8;
        defines[0].count = 0;
        return defines;
    }

    public override object GetMemberValue(int idx)
    {
        switch (idx)
        {
            case 0:
                return m_RoleDBID;
        }
        return 0;
    }
}
public class MS_CROSS_15V15_SYNC_ENDGAME_NTF : CMessage
{
    /// <summary>
    /// Two independent 8-byte ids; index 0 is TeamID1 and index 1 is TeamID2, in both GetDesc and
    /// GetMemberValue.
    /// </summary>
    public ulong m_TeamID1;
    public ulong m_TeamID2;

    public MS_CROSS_15V15_SYNC_ENDGAME_NTF()
            : base()
    {
        id = MS_CROSS_15V15_SYNC_ENDGAME_NTF.static_id;
    }

    public static ushort static_id = (ushort)1428;

    override public  sMemberInfo[] GetDesc()
    {
        sMemberInfo[] defines = new sMemberInfo[2];
        defines[0].name = "TeamID1";
        defines[0].type = sMemberInfo.MIType.eUInt64;
        defines[0].size = 8;
        defines[0].count = 0;
        defines[1].name = "TeamID2";
        defines[1].type = sMemberInfo.MIType.eUInt64;
        defines[1].size = 8;
        defines[1].count = 0;
        return defines;
    }

    public override object GetMemberValue(int idx)
    {
        switch (idx)
        {
            case 0:
                return m_TeamID1;
            case 1:
                return m_TeamID2;
        }
        return 0;
    }
}
public class SC_ERROR_NTF : CMessage
{
    /// <summary>
    /// The single payload is a nested HeaderProto object created eagerly, so index 0 never returns
    /// null.
    /// </summary>
    public HeaderProto.SError m_Data = new HeaderProto.SError();

    public SC_ERROR_NTF()
            : base()
    {
        id = SC_ERROR_NTF.static_id;
    }

    /// <summary>
    /// The ids in this file fall into two blocks, 1420–1428 and 2006–2051, and each class here has
    /// its own.
    /// </summary>
    public static ushort static_id = (ushort)2050;

    override public  sMemberInfo[] GetDesc()
    {
        sMemberInfo[] defines = new sMemberInfo[1];
        defines[0].name = "Data";
        defines[0].type = sMemberInfo.MIType.eMessage;
        defines[0].size = 0;
        defines[0].count = 0;
        return defines;
    }

    public override object GetMemberValue(int idx)
    {
        switch (idx)
        {
            case 0:
                return m_Data;
        }
        return 0;
    }
}
public class SC_RESOURCE_VERSION_NTF : CMessage
{
    public byte[] m_Version;

    public SC_RESOURCE_VERSION_NTF()
            : base()
    {
        id = SC_RESOURCE_VERSION_NTF.static_id;
        // A 256-byte buffer allocated up front; its descriptor declares eByte, size 1, count 256,
        // so the declared width is 256 × 1 = 256 bytes.
        m_Version = new byte[256];
    }

    public static ushort static_id = (ushort)2051;

    override public  sMemberInfo[] GetDesc()
    {
        sMemberInfo[] defines = new sMemberInfo[1];
        defines[0].name = "Version";
        defines[0].type = sMemberInfo.MIType.eByte;
        defines[0].size = 1;
        // Size 1 with count 256 is how a fixed byte block is described: element width times count.
        defines[0].count = 256;
        return defines;
    }

    public override object GetMemberValue(int idx)
    {
        switch (idx)
        {
            case 0:
                return m_Version;
        }
        return 0;
    }
}
public class SC_LEVEL_INFO : CMessage
{
    public uint m_Count;
    public HeaderProto.SLevelInfo[] m_Info;
    public uint m_BattleCount;
    public HeaderProto.SBattleInfo[] m_BtInfo;
    public uint m_BoxCount;
    public uint[] m_GotBattleBox;

    public SC_LEVEL_INFO()
            : base()
    {
        id = SC_LEVEL_INFO.static_id;
        // Three fixed capacities are allocated here (512, 128 and 256), each matching the count of
        // its descriptor entry.
        m_Info = new HeaderProto.SLevelInfo[512];
        m_BtInfo = new HeaderProto.SBattleInfo[128];
        m_GotBattleBox = new uint[256];
    }

    public static ushort static_id = (ushort)2014;

    override public  sMemberInfo[] GetDesc()
    {
        // Six entries that alternate a uint counter with the array that follows it; the counters
        // are plain fields and do not change the array lengths.
        sMemberInfo[] defines = new sMemberInfo[6];
        defines[0].name = "Count";
        defines[0].type = sMemberInfo.MIType.eUInt;
        defines[0].size = 4;
        defines[0].count = 0;
        defines[1].name = "Info";
        defines[1].type = sMemberInfo.MIType.eMessage;
        defines[1].size = 0;
        defines[1].count = 512;
        defines[2].name = "BattleCount";
        defines[2].type = sMemberInfo.MIType.eUInt;
        defines[2].size = 4;
        defines[2].count = 0;
        defines[3].name = "BtInfo";
        defines[3].type = sMemberInfo.MIType.eMessage;
        defines[3].size = 0;
        defines[3].count = 128;
        defines[4].name = "BoxCount";
        defines[4].type = sMemberInfo.MIType.eUInt;
        defines[4].size = 4;
        defines[4].count = 0;
        defines[5].name = "GotBattleBox";
        // GotBattleBox is a primitive array, eUInt with size 4 and count 256, so its declared
        // width is 4 × 256 = 1024 bytes.
        defines[5].type = sMemberInfo.MIType.eUInt;
        defines[5].size = 4;
        defines[5].count = 256;
        return defines;
    }

    public override object GetMemberValue(int idx)
    {
        switch (idx)
        {
            case 0:
                return m_Count;
            case 1:
                return m_Info;
            case 2:
                return m_BattleCount;
            case 3:
                return m_BtInfo;
            case 4:
                return m_BoxCount;
            case 5:
                return m_GotBattleBox;
        }
        return 0;
    }
}
public class CS_LEVEL_REQ : CMessage
{
    public byte m_LevelBattleType;
    public uint m_LevelID;
    public uint m_BuffID;
    public ulong m_AbyssDBID;
    public uint m_FriendPetID;
    /// <summary>
    /// Stored as a byte like LevelBattleType; only the descriptor types say how wide each field is.
    /// </summary>
    public byte m_QuickEnd;

    public CS_LEVEL_REQ()
            : base()
    {
        id = CS_LEVEL_REQ.static_id;
    }

    public static ushort static_id = (ushort)2006;

    override public  sMemberInfo[] GetDesc()
    {
        // The six primitive entries add up to 1 + 4 + 4 + 8 + 4 + 1 = 22 bytes of declared width,
        // in declaration order.
        sMemberInfo[] defines = new sMemberInfo[6];
        defines[0].name = "LevelBattleType";
        defines[0].type = sMemberInfo.MIType.eByte;
        defines[0].size = 1;
        defines[0].count = 0;
        defines[1].name = "LevelID";
        defines[1].type = sMemberInfo.MIType.eUInt;
        defines[1].size = 4;
        defines[1].count = 0;
        defines[2].name = "BuffID";
        defines[2].type = sMemberInfo.MIType.eUInt;
        defines[2].size = 4;
        defines[2].count = 0;
        defines[3].name = "AbyssDBID";
        // AbyssDBID is the only 8-byte field in this request.
        defines[3].type = sMemberInfo.MIType.eUInt64;
        defines[3].size = 8;
        defines[3].count = 0;
        defines[4].name = "FriendPetID";
        defines[4].type = sMemberInfo.MIType.eUInt;
        defines[4].size = 4;
        defines[4].count = 0;
        defines[5].name = "QuickEnd";
        defines[5].type = sMemberInfo.MIType.eByte;
        defines[5].size = 1;
        defines[5].count = 0;
        return defines;
    }

    public override object GetMemberValue(int idx)
    {
        switch (idx)
        {
            case 0:
                return m_LevelBattleType;
            case 1:
                return m_LevelID;
            case 2:
                return m_BuffID;
            case 3:
                return m_AbyssDBID;
            case 4:
                return m_FriendPetID;
            case 5:
                return m_QuickEnd;
        }
        return 0;
    }
}
public class CS_GET_BATTLE_BOX_REQ : CMessage
{
    /// <summary>
    /// The single 4-byte id is the entire request body.
    /// </summary>
    public uint m_BattleboxID;

    public CS_GET_BATTLE_BOX_REQ()
            : base()
    {
        id = CS_GET_BATTLE_BOX_REQ.static_id;
    }

    public static ushort static_id = (ushort)2015;

    override public  sMemberInfo[] GetDesc()
    {
        sMemberInfo[] defines = new sMemberInfo[1];
        defines[0].name = "BattleboxID";
        defines[0].type = sMemberInfo.MIType.eUInt;
        defines[0].size = 4;
        defines[0].count = 0;
        return defines;
    }

    public override object GetMemberValue(int idx)
    {
        switch (idx)
        {
            case 0:
                return m_BattleboxID;
        }
        return 0;
    }
}
public class SC_GET_BATTLE_BOX_ACK : CMessage
{
    /// <summary>
    /// The acknowledgement repeats the box id next to a one-byte result, in that order: index 0 is
    /// the id and index 1 is the result.
    /// </summary>
    public uint m_BattleboxID;
    public byte m_Result;

    public SC_GET_BATTLE_BOX_ACK()
            : base()
    {
        id = SC_GET_BATTLE_BOX_ACK.static_id;
    }

    public static ushort static_id = (ushort)2016;

    override public  sMemberInfo[] GetDesc()
    {
        sMemberInfo[] defines = new sMemberInfo[2];
        defines[0].name = "BattleboxID";
        defines[0].type = sMemberInfo.MIType.eUInt;
        defines[0].size = 4;
        defines[0].count = 0;
        defines[1].name = "Result";
        defines[1].type = sMemberInfo.MIType.eByte;
        defines[1].size = 1;
        defines[1].count = 0;
        return defines;
    }

    public override object GetMemberValue(int idx)
    {
        switch (idx)
        {
            case 0:
                return m_BattleboxID;
            case 1:
                return m_Result;
        }
        return 0;
    }
}
public class SC_BATTLE_GOT_STAR_NTF : CMessage
{
    /// <summary>
    /// Two 4-byte unsigned values: 8 bytes in total by the descriptor sizes.
    /// </summary>
    public uint m_BattleID;
    public uint m_GotStar;

    public SC_BATTLE_GOT_STAR_NTF()
            : base()
    {
        id = SC_BATTLE_GOT_STAR_NTF.static_id;
    }

    public static ushort static_id = (ushort)2017;

    override public  sMemberInfo[] GetDesc()
    {
        sMemberInfo[] defines = new sMemberInfo[2];
        defines[0].name = "BattleID";
        defines[0].type = sMemberInfo.MIType.eUInt;
        defines[0].size = 4;
        defines[0].count = 0;
        defines[1].name = "GotStar";
        defines[1].type = sMemberInfo.MIType.eUInt;
        defines[1].size = 4;
        defines[1].count = 0;
        return defines;
    }

    public override object GetMemberValue(int idx)
    {
        switch (idx)
        {
            case 0:
                return m_BattleID;
            case 1:
                return m_GotStar;
        }
        return 0;
    }
}
/// <summary>
/// No static_id exists and the constructor leaves id untouched, so this type has no message number
/// of its own.
/// </summary>
public class SDropInfoList : CMessage
{
    public ushort m_Count;
    public HeaderProto.SDropInfo[] m_List;

    public SDropInfoList()
            : base()
    {
        // 600-slot capacity, matching count 600 in GetDesc; m_Count is a ushort and is not tied to
        // this length here.
        m_List = new HeaderProto.SDropInfo[600];
    }

    override public  sMemberInfo[] GetDesc()
    {
        sMemberInfo[] defines = new sMemberInfo[2];
        defines[0].name = "Count";
        defines[0].type = sMemberInfo.MIType.eUShort;
        defines[0].size = 2;
        defines[0].count = 0;
        defines[1].name = "List";
        defines[1].type = sMemberInfo.MIType.eMessage;
        defines[1].size = 0;
        defines[1].count = 600;
        return defines;
    }

    public override object GetMemberValue(int idx)
    {
        switch (idx)
        {
            case 0:
                return m_Count;
            case 1:
                return m_List;
        }
        return 0;
    }
}
/// <summary>
/// Used here as the m_Drop member of SMonsterInfo, so every monster entry carries its own drop list
/// and money value.
/// </summary>
public class SDropInfos : CMessage
{
    public ushort m_Count;
    public HeaderProto.SDropInfo[] m_List;
    public uint m_Money;

    public SDropInfos()
            : base()
    {
        // Only 10 slots per drop set, against 600 in SDropInfoList; the descriptor count at index
        // 1 says 10 to match.
        m_List = new HeaderProto.SDropInfo[10];
    }

    override public  sMemberInfo[] GetDesc()
    {
        sMemberInfo[] defines = new sMemberInfo[3];
        defines[0].name = "Count";
        defines[0].type = sMemberInfo.MIType.eUShort;
        defines[0].size = 2;
        defines[0].count = 0;
        defines[1].name = "List";
        defines[1].type = sMemberInfo.MIType.eMessage;
        defines[1].size = 0;
        defines[1].count = 10;
        defines[2].name = "Money";
        defines[2].type = sMemberInfo.MIType.eUInt;
        defines[2].size = 4;
        defines[2].count = 0;
        return defines;
    }

    public override object GetMemberValue(int idx)
    {
        switch (idx)
        {
            case 0:
                return m_Count;
            case 1:
                return m_List;
            case 2:
                return m_Money;
        }
        return 0;
    }
}
public class SMonsterInfo : CMessage
{
    public uint m_Index;
    /// <summary>
    /// Created eagerly, so each SMonsterInfo object owns a separate SDropInfos with its own 10-slot
    /// array.
    /// </summary>
    public CliProto.SDropInfos m_Drop = new CliProto.SDropInfos();

    public SMonsterInfo()
            : base()
    {
    }

    override public  sMemberInfo[] GetDesc()
    {
        sMemberInfo[] defines = new sMemberInfo[2];
        defines[0].name = "Index";
        defines[0].type = sMemberInfo.MIType.eUInt;
        defines[0].size = 4;
        defines[0].count = 0;
        defines[1].name = "Drop";
        defines[1].type = sMemberInfo.MIType.eMessage;
        defines[1].size = 0;
        defines[1].count = 0;
        return defines;
    }

    public override object GetMemberValue(int idx)
    {
        switch (idx)
        {
            case 0:
                return m_Index;
            case 1:
                return m_Drop;
        }
        return 0;
    }
}
/// <summary>
/// Holds the middle step of the level-entry chain: SC_LEVEL_ACK.m_Monster holds this, whose m_List
/// holds SMonsterInfo, whose m_Drop holds SDropInfos.
/// </summary>
public class SMonsterInfos : CMessage
{
    public ushort m_Count;
    public CliProto.SMonsterInfo[] m_List;
    public HeaderProto.SXITEMS m_Items = new HeaderProto.SXITEMS();

    public SMonsterInfos()
            : base()
    {
        // MAX_MONSTER_IN_LEVEL sizes both this allocation and the descriptor count below, so the
        // two stay in step if it changes. SMonsterInfo is a class, so each slot starts null until
        // filled.
        m_List = new CliProto.SMonsterInfo[MAX_MONSTER_IN_LEVEL];
    }

    override public  sMemberInfo[] GetDesc()
    {
        sMemberInfo[] defines = new sMemberInfo[3];
        defines[0].name = "Count";
        defines[0].type = sMemberInfo.MIType.eUShort;
        defines[0].size = 2;
        defines[0].count = 0;
        defines[1].name = "List";
        defines[1].type = sMemberInfo.MIType.eMessage;
        defines[1].size = 0;
        // Same constant as the allocation above, so the declared count and the real length always
        // agree.
        defines[1].count = MAX_MONSTER_IN_LEVEL;
        defines[2].name = "Items";
        defines[2].type = sMemberInfo.MIType.eMessage;
        defines[2].size = 0;
        defines[2].count = 0;
        return defines;
    }

    public override object GetMemberValue(int idx)
    {
        switch (idx)
        {
            case 0:
                return m_Count;
            case 1:
                return m_List;
            case 2:
                return m_Items;
        }
        return 0;
    }
}
public class SC_LEVEL_ACK : CMessage
{
    public byte m_LevelBattleType;
    public uint m_Result;
    public uint m_AbyssLevelID;
    public ushort m_FreeReliveCount;
    public uint m_RelivePrice;
    public ushort m_InitialBuffCount;
    public uint[] m_InitialBuffID;
    public byte m_QuickEnd;
    /// <summary>
    /// Declared last but described at index 3, so positional order follows GetDesc, not field
    /// order.
    /// </summary>
    public CliProto.SMonsterInfos m_Monster = new CliProto.SMonsterInfos();

    public SC_LEVEL_ACK()
            : base()
    {
        id = SC_LEVEL_ACK.static_id;
        // MAX_INITIAL_BUFF_COUNT sizes both this array and the count of descriptor entry 7.
        m_InitialBuffID = new uint[MAX_INITIAL_BUFF_COUNT];
    }

    public static ushort static_id = (ushort)2007;

    override public  sMemberInfo[] GetDesc()
    {
        // Nine entries in the order LevelBattleType, Result, AbyssLevelID, Monster,
        // FreeReliveCount, RelivePrice, InitialBuffCount, InitialBuffID, QuickEnd; reordering them
        // changes the positional layout.
        sMemberInfo[] defines = new sMemberInfo[9];
        defines[0].name = "LevelBattleType";
        defines[0].type = sMemberInfo.MIType.eByte;
        defines[0].size = 1;
        defines[0].count = 0;
        defines[1].name = "Result";
        defines[1].type = sMemberInfo.MIType.eUInt;
        defines[1].size = 4;
        defines[1].count = 0;
        defines[2].name = "AbyssLevelID";
        defines[2].type = sMemberInfo.MIType.eUInt;
        defines[2].size = 4;
        defines[2].count = 0;
        defines[3].name = "Monster";
        defines[3].type = sMemberInfo.MIType.eMessage;
        defines[3].size = 0;
        defines[3].count = 0;
        defines[4].name = "FreeReliveCount";
        defines[4].type = sMemberInfo.MIType.eUShort;
        defines[4].size = 2;
        defines[4].count = 0;
        defines[5].name = "RelivePrice";
        defines[5].type = sMemberInfo.MIType.eUInt;
        defines[5].size = 4;
        defines[5].count = 0;
        defines[6].name = "InitialBuffCount";
        defines[6].type = sMemberInfo.MIType.eUShort;
        defines[6].size = 2;
        defines[6].count = 0;
        defines[7].name = "InitialBuffID";
        defines[7].type = sMemberInfo.MIType.eUInt;
        defines[7].size = 4;
        defines[7].count = MAX_INITIAL_BUFF_COUNT;
        defines[8].name = "QuickEnd";
        defines[8].type = sMemberInfo.MIType.eByte;
        defines[8].size = 1;
        defines[8].count = 0;
        return defines;
    }

    public override object GetMemberValue(int idx)
    {
        switch (idx)
        {
            case 0:
                return m_LevelBattleType;
            case 1:
                return m_Result;
            case 2:
                return m_AbyssLevelID;
            case 3:
                // Index 3 returns the nested monster tree, matching the "Monster" entry in
                // GetDesc, even though the field is declared last.
                return m_Monster;
            case 4:
                return m_FreeReliveCount;
            case 5:
                return m_RelivePrice;
            case 6:
                return m_InitialBuffCount;
            case 7:
                return m_InitialBuffID;
            case 8:
                return m_QuickEnd;
        }
        return 0;
    }
}
/// <summary>
/// Used here as the element type of CS_LEVEL_RESULT_NTF.m_Skills; it has no id of its own.
/// </summary>
public class SSkillCount : CMessage
{
    public uint m_SkillID;
    public ushort m_Count;

    public SSkillCount()
            : base()
    {
    }

    override public  sMemberInfo[] GetDesc()
    {
        // 4 + 2 = 6 bytes of declared width per element, and this pair of entries is the same as
        // in SKillInfo below.
        sMemberInfo[] defines = new sMemberInfo[2];
        defines[0].name = "SkillID";
        defines[0].type = sMemberInfo.MIType.eUInt;
        defines[0].size = 4;
        defines[0].count = 0;
        defines[1].name = "Count";
        defines[1].type = sMemberInfo.MIType.eUShort;
        defines[1].size = 2;
        defines[1].count = 0;
        return defines;
    }

    public override object GetMemberValue(int idx)
    {
        switch (idx)
        {
            case 0:
                return m_SkillID;
            case 1:
                return m_Count;
        }
        return 0;
    }
}
/// <summary>
/// Used here as the element type of CS_LEVEL_RESULT_NTF.m_Kills; it has the same field types as
/// SSkillCount, but with Index in place of SkillID.
/// </summary>
public class SKillInfo : CMessage
{
    public uint m_Index;
    public ushort m_Count;

    public SKillInfo()
            : base()
    {
    }

    override public  sMemberInfo[] GetDesc()
    {
        sMemberInfo[] defines = new sMemberInfo[2];
        defines[0].name = "Index";
        defines[0].type = sMemberInfo.MIType.eUInt;
        defines[0].size = 4;
        defines[0].count = 0;
        defines[1].name = "Count";
        defines[1].type = sMemberInfo.MIType.eUShort;
        defines[1].size = 2;
        defines[1].count = 0;
        return defines;
    }

    public override object GetMemberValue(int idx)
    {
        switch (idx)
        {
            case 0:
                return m_Index;
            case 1:
                return m_Count;
        }
        return 0;
    }
}
public class CS_LEVEL_RESULT_NTF : CMessage
{
    public byte m_LevelBattleType;
    public uint m_Result;
    public uint m_Money;
    public ushort m_ItemCount;
    public HeaderProto.SDropInfo[] m_Item;
    public ushort m_ReliveCount;
    public ushort m_KillCount;
    public CliProto.SKillInfo[] m_Kills;
    public uint m_MaxCombo;
    public uint m_Critical;
    public byte m_SkillCount;
    public CliProto.SSkillCount[] m_Skills;
    public byte m_CompleteResult;
    public int m_ActivityAbyssTotalDamage;
    public int m_CompleteSec;
    public int m_PetChangeTimes;
    public byte m_UsedAutoAttack;
    /// <summary>
    /// Declared last but placed at descriptor index 5, between Item and ReliveCount.
    /// </summary>
    public HeaderProto.SUSEITEM m_UseItem = new HeaderProto.SUSEITEM();

    public CS_LEVEL_RESULT_NTF()
            : base()
    {
        id = CS_LEVEL_RESULT_NTF.static_id;
        // Three fixed arrays: 50 drop entries, MAX_MONSTER_IN_LEVEL kill entries and 50 skill
        // entries. The last two hold class elements, so their slots start null.
        m_Item = new HeaderProto.SDropInfo[50];
        m_Kills = new CliProto.SKillInfo[MAX_MONSTER_IN_LEVEL];
        m_Skills = new CliProto.SSkillCount[50];
    }

    public static ushort static_id = (ushort)2010;

    override public  sMemberInfo[] GetDesc()
    {
        // Eighteen entries; index 5 is UseItem even though it is declared last, so every later
        // index is shifted relative to field order.
        sMemberInfo[] defines = new sMemberInfo[18];
        defines[0].name = "LevelBattleType";
        defines[0].type = sMemberInfo.MIType.eByte;
        defines[0].size = 1;
        defines[0].count = 0;
        defines[1].name = "Result";
        defines[1].type = sMemberInfo.MIType.eUInt;
        defines[1].size = 4;
        defines[1].count = 0;
        defines[2].name = "Money";
        defines[2].type = sMemberInfo.MIType.eUInt;
        defines[2].size = 4;
        defines[2].count = 0;
        defines[3].name = "ItemCount";
        defines[3].type = sMemberInfo.MIType.eUShort;
        defines[3].size = 2;
        defines[3].count = 0;
        defines[4].name = "Item";
        defines[4].type = sMemberInfo.MIType.eMessage;
        defines[4].size = 0;
        defines[4].count = 50;
        defines[5].name = "UseItem";
        defines[5].type = sMemberInfo.MIType.eMessage;
        defines[5].size = 0;
        defines[5].count = 0;
        defines[6].name = "ReliveCount";
        defines[6].type = sMemberInfo.MIType.eUShort;
        defines[6].size = 2;
        defines[6].count = 0;
        defines[7].name = "KillCount";
        defines[7].type = sMemberInfo.MIType.eUShort;
        defines[7].size = 2;
        defines[7].count = 0;
        defines[8].name = "Kills";
        defines[8].type = sMemberInfo.MIType.eMessage;
        defines[8].size = 0;
        defines[8].count = MAX_MONSTER_IN_LEVEL;
        defines[9].name = "MaxCombo";
        defines[9].type = sMemberInfo.MIType.eUInt;
        defines[9].size = 4;
        defines[9].count = 0;
        defines[10].name = "Critical";
        defines[10].type = sMemberInfo.MIType.eUInt;
        defines[10].size = 4;
        defines[10].count = 0;
        defines[11].name = "SkillCount";
        // SkillCount is a byte, so it can express up to 255, while m_Skills has 50 slots.
        defines[11].type = sMemberInfo.MIType.eByte;
        defines[11].size = 1;
        defines[11].count = 0;
        defines[12].name = "Skills";
        defines[12].type = sMemberInfo.MIType.eMessage;
        defines[12].size = 0;
        defines[12].count = 50;
        defines[13].name = "CompleteResult";
        defines[13].type = sMemberInfo.MIType.eByte;
        defines[13].size = 1;
        defines[13].count = 0;
        defines[14].name = "ActivityAbyssTotalDamage";
        defines[14].type = sMemberInfo.MIType.eInt;
        defines[14].size = 4;
        defines[14].count = 0;
        defines[15].name = "CompleteSec";
        defines[15].type = sMemberInfo.MIType.eInt;
        defines[15].size = 4;
        defines[15].count = 0;
        defines[16].name = "PetChangeTimes";
        defines[16].type = sMemberInfo.MIType.eInt;
        defines[16].size = 4;
        defines[16].count = 0;
        defines[17].name = "UsedAutoAttack";
        defines[17].type = sMemberInfo.MIType.eByte;
        defines[17].size = 1;
        defines[17].count = 0;
        return defines;
    }

    /// <summary>
    /// The cases must mirror the 18 descriptor entries exactly; case 5 returns m_UseItem to match
    /// the shifted order.
    /// </summary>
    public override object GetMemberValue(int idx)
    {
        switch (idx)
        {
            case 0:
                return m_LevelBattleType;
            case 1:
                return m_Result;
            case 2:
                return m_Money;
            case 3:
                return m_ItemCount;
            case 4:
                return m_Item;
            case 5:
                return m_UseItem;
            case 6:
                return m_ReliveCount;
            case 7:
                return m_KillCount;
            case 8:
                return m_Kills;
            case 9:
                return m_MaxCombo;
            case 10:
                return m_Critical;
            case 11:
                return m_SkillCount;
            case 12:
                return m_Skills;
            case 13:
                return m_CompleteResult;
            case 14:
                return m_ActivityAbyssTotalDamage;
            case 15:
                return m_CompleteSec;
            case 16:
                return m_PetChangeTimes;
            case 17:
                return m_UsedAutoAttack;
        }
        return 0;
    }
}
/// <summary>
/// Used here as the element type of both card arrays in SC_TREASURE_CHEST_NTF.
/// </summary>
public class SLevelSelectCardInfo : CMessage
{
    public byte m_IndexID;
    public uint m_ItemID;
    public uint m_Count;

    public SLevelSelectCardInfo()
            : base()
    {
    }

    override public  sMemberInfo[] GetDesc()
    {
        // 1 + 4 + 4 = 9 bytes of declared width per element.
        sMemberInfo[] defines = new sMemberInfo[3];
        defines[0].name = "IndexID";
        defines[0].type = sMemberInfo.MIType.eByte;
        defines[0].size = 1;
        defines[0].count = 0;
        defines[1].name = "ItemID";
        defines[1].type = sMemberInfo.MIType.eUInt;
        defines[1].size = 4;
        defines[1].count = 0;
        defines[2].name = "Count";
        defines[2].type = sMemberInfo.MIType.eUInt;
        defines[2].size = 4;
        defines[2].count = 0;
        return defines;
    }

    public override object GetMemberValue(int idx)
    {
        switch (idx)
        {
            case 0:
                return m_IndexID;
            case 1:
                return m_ItemID;
            case 2:
                return m_Count;
        }
        return 0;
    }
}
public partial class SC_TREASURE_CHEST_NTF : CMessage
{
    public uint m_LevelID;
    public byte m_CurGetStar;
    public byte m_QuickEnd;
    public uint m_Money;
    public uint m_Experience;
    public ushort m_PetAboutCount;
    public uint[] m_PetAbout;
    public byte m_GetCount;
    public CliProto.SLevelSelectCardInfo[] m_CardInfos;
    public byte m_TempCount;
    public CliProto.SLevelSelectCardInfo[] m_TempCardInfos;
    /// <summary>
    /// The only member created in an initializer; the arrays below are allocated in the constructor
    /// instead.
    /// </summary>
    public HeaderProto.SXITEMS m_Items = new HeaderProto.SXITEMS();

    public SC_TREASURE_CHEST_NTF()
            : base()
    {
        id = SC_TREASURE_CHEST_NTF.static_id;
        // 60 uint slots, plus two separate 5-slot arrays of SLevelSelectCardInfo; the card arrays
        // hold class elements, so every slot starts null until assigned.
        m_PetAbout = new uint[60];
        m_CardInfos = new CliProto.SLevelSelectCardInfo[5];
        m_TempCardInfos = new CliProto.SLevelSelectCardInfo[5];
    }

    /// <summary>
    /// Numbered 2011, directly after CS_LEVEL_RESULT_NTF at 2010.
    /// </summary>
    public static ushort static_id = (ushort)2011;
}
}
