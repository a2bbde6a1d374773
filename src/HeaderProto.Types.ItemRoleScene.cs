/*
 * Declares fixed-layout message records nested in HeaderProto, each a CMessage subclass that
 * exposes its fields through two overrides that must stay in step. GetDesc builds a new
 * sMemberInfo array that gives every field a name string, a type tag, a per-element byte size and
 * an element count. GetMemberValue returns the field at the same index, boxed as object, so a
 * caller can walk the descriptor and fetch each value by position. Scalars carry count 0, while
 * byte buffers and nested message arrays carry their fixed capacity as count, and constructors
 * allocate arrays of exactly that length. Some records nest others, such as SUSEITEM holding
 * SDropInfo entries and SSceneLineInfo holding SInstanceLineInfo entries.
 */
using System;
using UnityEngine;

public partial class HeaderProto
{
    //---- 武勋/背包属性/位置--------------------------------------
public class SPosInfo : CMessage
{
    /// <summary>
    /// Four signed 32-bit values in descriptor order X, Y, Z, Orientation. GetMemberValue indexes 0
    /// to 3 return them in the same order, and the declared sizes add up to 4 × 4 = 16 bytes.
    /// </summary>
    public Int32 m_X;
    public Int32 m_Y;
    public Int32 m_Z;
    public Int32 m_Orientation;
    public SPosInfo(){}
    /// <summary>
    /// Builds a new descriptor array on every call, so each caller gets its own array. Each entry
    /// marks a 4-byte eInt scalar, and count 0 means a single value rather than an array.
    /// </summary>
    public override sMemberInfo[] GetDesc()
    {
        sMemberInfo[] info = new sMemberInfo[4];
        info[0].name = "X"; info[0].type = sMemberInfo.MIType.eInt; info[0].size = 4; info[0].count = 0;
        info[1].name = "Y"; info[1].type = sMemberInfo.MIType.eInt; info[1].size = 4; info[1].count = 0;
        info[2].name = "Z"; info[2].type = sMemberInfo.MIType.eInt; info[2].size = 4; info[2].count = 0;
        info[3].name = "Orientation"; info[3].type = sMemberInfo.MIType.eInt; info[3].size = 4; info[3].count = 0;
        return info;
    }
    /// <summary>
    /// The index must match the position in GetDesc. Any index outside 0 to 3 falls to default and
    /// returns a boxed Int32 zero, which looks the same as a real zero coordinate.
    /// </summary>
    public override object GetMemberValue(Int32 idx){
        switch(idx){
        case 0:
            return m_X;
        case 1:
            return m_Y;
        case 2:
            return m_Z;
        case 3:
            return m_Orientation;
        default:
            return 0;
        }
    }
}
public class SSkillInfo : CMessage
{
    /// <summary>
    /// Both fields are unsigned 32-bit and described as eUInt with size 4, so GetMemberValue boxes
    /// them as UInt32, not Int32.
    /// </summary>
    public UInt32 m_SkillID;
    public UInt32 m_CooldownTime;
    public SSkillInfo(){}
    public override sMemberInfo[] GetDesc()
    {
        sMemberInfo[] info = new sMemberInfo[2];
        info[0].name = "SkillID"; info[0].type = sMemberInfo.MIType.eUInt; info[0].size = 4; info[0].count = 0;
        info[1].name = "CooldownTime"; info[1].type = sMemberInfo.MIType.eUInt; info[1].size = 4; info[1].count = 0;
        return info;
    }
    /// <summary>
    /// Only indexes 0 and 1 are valid. Any other index returns a boxed Int32 zero, whose type
    /// differs from the UInt32 returned for real fields.
    /// </summary>
    public override object GetMemberValue(Int32 idx){
        switch(idx){
        case 0:
            return m_SkillID;
        case 1:
            return m_CooldownTime;
        default:
            return 0;
        }
    }
}
public class SDropInfo : CMessage
{
    /// <summary>
    /// TemplateID is unsigned while Count is signed, and the descriptor tags them eUInt and eInt to
    /// match. Changing either field's type means changing its descriptor entry as well.
    /// </summary>
    public UInt32 m_TemplateID;
    public Int32 m_Count;
    public SDropInfo(){}
    public override sMemberInfo[] GetDesc()
    {
        sMemberInfo[] info = new sMemberInfo[2];
        info[0].name = "TemplateID"; info[0].type = sMemberInfo.MIType.eUInt; info[0].size = 4; info[0].count = 0;
        info[1].name = "Count"; info[1].type = sMemberInfo.MIType.eInt; info[1].size = 4; info[1].count = 0;
        return info;
    }
    public override object GetMemberValue(Int32 idx){
        switch(idx){
        case 0:
            return m_TemplateID;
        case 1:
            return m_Count;
        default:
            return 0;
        }
    }
}
public class SUSEITEM : CMessage
{
    /// <summary>
    /// The count is a 2-byte eUShort held apart from the array. The array always has five slots
    /// whatever value the count holds.
    /// </summary>
    public UInt16 m_UseItemCount;
    public SDropInfo[] m_UseItem;
    /// <summary>
    /// new SDropInfo[5] creates five null references, not five SDropInfo objects. Instances have to
    /// be placed in the slots before their fields can be read.
    /// </summary>
    public SUSEITEM(){m_UseItem = new SDropInfo[5];}
    public override sMemberInfo[] GetDesc()
    {
        sMemberInfo[] info = new sMemberInfo[2];
        info[0].name = "UseItemCount"; info[0].type = sMemberInfo.MIType.eUShort; info[0].size = 2; info[0].count = 0;
        // eMessage entries use size 0 and put the array capacity in count. The 5 here must equal
        // the length allocated in the constructor.
        info[1].name = "UseItem"; info[1].type = sMemberInfo.MIType.eMessage; info[1].size = 0; info[1].count = 5;
        return info;
    }
    public override object GetMemberValue(Int32 idx){
        switch(idx){
        case 0:
            return m_UseItemCount;
        case 1:
            // Returns the array reference itself, so editing its elements through the returned
            // object changes this message.
            return m_UseItem;
        default:
            return 0;
        }
    }
}
public class SSkillInfos : CMessage
{
    /// <summary>
    /// Count is a single byte, so it ranges from 0 to 255, while SkillsInfo has 50 slots. The
    /// descriptor lists the two separately, and nothing here ties one to the other.
    /// </summary>
    public UInt32 m_CurExpertSkillID;
    public Byte m_Count;
    public SSkillInfo[] m_SkillsInfo;
    /// <summary>
    /// Allocates fifty null slots. This 50 and count 50 in GetDesc entry 2 must change together.
    /// </summary>
    public SSkillInfos(){m_SkillsInfo = new SSkillInfo[50];}
    public override sMemberInfo[] GetDesc()
    {
        sMemberInfo[] info = new sMemberInfo[3];
        info[0].name = "CurExpertSkillID"; info[0].type = sMemberInfo.MIType.eUInt; info[0].size = 4; info[0].count = 0;
        info[1].name = "Count"; info[1].type = sMemberInfo.MIType.eByte; info[1].size = 1; info[1].count = 0;
        // Entry 2 describes the nested SSkillInfo records. Each of those describes itself through
        // its own GetDesc with two 4-byte eUInt fields.
        info[2].name = "SkillsInfo"; info[2].type = sMemberInfo.MIType.eMessage; info[2].size = 0; info[2].count = 50;
        return info;
    }
    public override object GetMemberValue(Int32 idx){
        switch(idx){
        case 0:
            return m_CurExpertSkillID;
        case 1:
            return m_Count;
        case 2:
            return m_SkillsInfo;
        default:
            return 0;
        }
    }
}
public class STitleInfo : CMessage
{
    /// <summary>
    /// Six signed 32-bit fields come first, followed by a one-byte Status. Their declared sizes sum
    /// to 6 × 4 + 1 = 25 bytes.
    /// </summary>
    public Int32 m_TitleID;
    public Int32 m_CD00;
    public Int32 m_CD01;
    public Int32 m_CD02;
    public Int32 m_ExpireTime;
    public Int32 m_BuffID;
    public Byte m_Status;
    public STitleInfo(){}
    public override sMemberInfo[] GetDesc()
    {
        // One entry per field, seven in all. Adding a field needs a new entry here, a larger array
        // length and a matching case in GetMemberValue, or the indexes fall out of step.
        sMemberInfo[] info = new sMemberInfo[7];
        info[0].name = "TitleID"; info[0].type = sMemberInfo.MIType.eInt; info[0].size = 4; info[0].count = 0;
        info[1].name = "CD00"; info[1].type = sMemberInfo.MIType.eInt; info[1].size = 4; info[1].count = 0;
        info[2].name = "CD01"; info[2].type = sMemberInfo.MIType.eInt; info[2].size = 4; info[2].count = 0;
        info[3].name = "CD02"; info[3].type = sMemberInfo.MIType.eInt; info[3].size = 4; info[3].count = 0;
        info[4].name = "ExpireTime"; info[4].type = sMemberInfo.MIType.eInt; info[4].size = 4; info[4].count = 0;
        info[5].name = "BuffID"; info[5].type = sMemberInfo.MIType.eInt; info[5].size = 4; info[5].count = 0;
        info[6].name = "Status"; info[6].type = sMemberInfo.MIType.eByte; info[6].size = 1; info[6].count = 0;
        return info;
    }
    /// <summary>
    /// Index 6 returns m_Status boxed as Byte. Indexes 0 to 5 return boxed Int32 values in
    /// declaration order.
    /// </summary>
    public override object GetMemberValue(Int32 idx){
        switch(idx){
        case 0:
            return m_TitleID;
        case 1:
            return m_CD00;
        case 2:
            return m_CD01;
        case 3:
            return m_CD02;
        case 4:
            return m_ExpireTime;
        case 5:
            return m_BuffID;
        case 6:
            return m_Status;
        default:
            return 0;
        }
    }
}
public class STitleInfos : CMessage
{
    /// <summary>
    /// Count is a signed 32-bit value, while the TitleInfo array stays fixed at 100 slots.
    /// </summary>
    public Int32 m_Count;
    public STitleInfo[] m_TitleInfo;
    /// <summary>
    /// Allocates one hundred null STitleInfo references. The length must equal count 100 in GetDesc
    /// entry 1.
    /// </summary>
    public STitleInfos(){m_TitleInfo = new STitleInfo[100];}
    public override sMemberInfo[] GetDesc()
    {
        sMemberInfo[] info = new sMemberInfo[2];
        info[0].name = "Count"; info[0].type = sMemberInfo.MIType.eInt; info[0].size = 4; info[0].count = 0;
        info[1].name = "TitleInfo"; info[1].type = sMemberInfo.MIType.eMessage; info[1].size = 0; info[1].count = 100;
        return info;
    }
    public override object GetMemberValue(Int32 idx){
        switch(idx){
        case 0:
            return m_Count;
        case 1:
            return m_TitleInfo;
        default:
            return 0;
        }
    }
}
//---- 武勋/背包属性/位置--------------------------------------


//---- RoleDB--------------------------------------
public class SRoleDBInfo : CMessage
{
    /// <summary>
    /// Scalars occupy indexes 0 to 10 and six byte buffers occupy 11 to 16. Experience (Int64) and
    /// LatestWorldChatTime (UInt64) are the only 8-byte scalars.
    /// </summary>
    public Int32 m_DBIndex;
    public Int32 m_HP;
    public Int32 m_SP;
    public Int32 m_EP;
    public Int32 m_VipEP;
    public Int32 m_AP;
    public Int64 m_Experience;
    public UInt32 m_NonMoney;
    public UInt32 m_NonCash;
    public UInt32 m_Cash;
    public UInt64 m_LatestWorldChatTime;
    public byte[] m_XData;
    public byte[] m_XData2;
    public byte[] m_XData3;
    public byte[] m_ActivityInfo;
    public byte[] m_Shop;
    public byte[] m_ClentCfg;
    /// <summary>
    /// Allocates every buffer up front. XData2, ActivityInfo and ClentCfg alone take 65535 + 65535
    /// + 2048 = 133118 bytes per instance, and the three buffers sized by constants come on top of
    /// that.
    /// </summary>
    public SRoleDBInfo()
    {
        // Named length constants size both the buffer here and its descriptor count in GetDesc,
        // which keeps allocation and description in step.
        m_XData = new byte[MAX_BIGXML_LEN];
        m_XData2 = new byte[65535];
        m_XData3 = new byte[MAX_XML_LEN];
        m_ActivityInfo = new byte[65535];
        m_Shop = new byte[MAX_SHOP_XML_LEN];
        m_ClentCfg = new byte[2048];
    }
    public override sMemberInfo[] GetDesc()
    {
        // Seventeen entries cover every field. Each byte buffer is described as eByte with size 1
        // and a count equal to its allocated length.
        sMemberInfo[] info = new sMemberInfo[17];
        info[0].name = "DBIndex"; info[0].type = sMemberInfo.MIType.eInt; info[0].size = 4; info[0].count = 0;
        info[1].name = "HP"; info[1].type = sMemberInfo.MIType.eInt; info[1].size = 4; info[1].count = 0;
        info[2].name = "SP"; info[2].type = sMemberInfo.MIType.eInt; info[2].size = 4; info[2].count = 0;
        info[3].name = "EP"; info[3].type = sMemberInfo.MIType.eInt; info[3].size = 4; info[3].count = 0;
        info[4].name = "VipEP"; info[4].type = sMemberInfo.MIType.eInt; info[4].size = 4; info[4].count = 0;
        info[5].name = "AP"; info[5].type = sMemberInfo.MIType.eInt; info[5].size = 4; info[5].count = 0;
        info[6].name = "Experience"; info[6].type = sMemberInfo.MIType.eInt64; info[6].size = 8; info[6].count = 0;
        info[7].name = "NonMoney"; info[7].type = sMemberInfo.MIType.eUInt; info[7].size = 4; info[7].count = 0;
        info[8].name = "NonCash"; info[8].type = sMemberInfo.MIType.eUInt; info[8].size = 4; info[8].count = 0;
        info[9].name = "Cash"; info[9].type = sMemberInfo.MIType.eUInt; info[9].size = 4; info[9].count = 0;
        info[10].name = "LatestWorldChatTime"; info[10].type = sMemberInfo.MIType.eUInt64; info[10].size = 8; info[10].count = 0;
        // Uses the same constant as the constructor. A literal here could drift from the actual
        // allocation.
        info[11].name = "XData"; info[11].type = sMemberInfo.MIType.eByte; info[11].size = 1; info[11].count = MAX_BIGXML_LEN;
        info[12].name = "XData2"; info[12].type = sMemberInfo.MIType.eByte; info[12].size = 1; info[12].count = 65535;
        info[13].name = "XData3"; info[13].type = sMemberInfo.MIType.eByte; info[13].size = 1; info[13].count = MAX_XML_LEN;
        info[14].name = "ActivityInfo"; info[14].type = sMemberInfo.MIType.eByte; info[14].size = 1; info[14].count = 65535;
        info[15].name = "Shop"; info[15].type = sMemberInfo.MIType.eByte; info[15].size = 1; info[15].count = MAX_SHOP_XML_LEN;
        // The descriptor name is a string literal separate from the C# field name. Renaming
        // m_ClentCfg alone leaves this entry reading ClentCfg.
        info[16].name = "ClentCfg"; info[16].type = sMemberInfo.MIType.eByte; info[16].size = 1; info[16].count = 2048;
        return info;
    }
    /// <summary>
    /// The buffer cases return the array reference, so a lookup does not copy the large buffers.
    /// Index 6 returns a boxed Int64 and index 10 a boxed UInt64.
    /// </summary>
    public override object GetMemberValue(Int32 idx){
        switch(idx){
        case 0:
            return m_DBIndex;
        case 1:
            return m_HP;
        case 2:
            return m_SP;
        case 3:
            return m_EP;
        case 4:
            return m_VipEP;
        case 5:
            return m_AP;
        case 6:
            return m_Experience;
        case 7:
            return m_NonMoney;
        case 8:
            return m_NonCash;
        case 9:
            return m_Cash;
        case 10:
            return m_LatestWorldChatTime;
        case 11:
            return m_XData;
        case 12:
            return m_XData2;
        case 13:
            return m_XData3;
        case 14:
            return m_ActivityInfo;
        case 15:
            return m_Shop;
        case 16:
            return m_ClentCfg;
        default:
            return 0;
        }
    }
}
//---- RoleDB--------------------------------------


//---- 玩家物品属性--------------------------------------
public class SItemInfo : CMessage
{
    /// <summary>
    /// Five single-byte fields come first, followed by Count (UInt16), Flag (UInt32), another byte,
    /// two UInt32 ids and a 64-bit UUId. The declared sizes sum to 5 + 2 + 4 + 1 + 4 + 4 + 8 = 28
    /// bytes.
    /// </summary>
    public byte m_Index;
    public byte m_Slot;
    public byte m_ExInfoIndex;
    public byte m_MakerInfoIndex;
    public byte m_TimeInfoIndex;
    public UInt16 m_Count;
    public UInt32 m_Flag;
    public byte m_PersonalFlag;
    public UInt32 m_TemplateId;
    public UInt32 m_ObjId;
    public UInt64 m_ItemUUId;
    public SItemInfo(){}
    public override sMemberInfo[] GetDesc()
    {
        // Eleven entries, at indexes 0 to 10. For example, index 5 is Count with eUShort and size
        // 2, and index 10 is ItemUUId with eUInt64 and size 8.
        sMemberInfo[] info = new sMemberInfo[11];
        info[0].name = "Index"; info[0].type = sMemberInfo.MIType.eByte; info[0].size = 1; info[0].count = 0;
        info[1].name = "Slot"; info[1].type = sMemberInfo.MIType.eByte; info[1].size = 1; info[1].count = 0;
        info[2].name = "ExInfoIndex"; info[2].type = sMemberInfo.MIType.eByte; info[2].size = 1; info[2].count = 0;
        info[3].name = "MakerInfoIndex"; info[3].type = sMemberInfo.MIType.eByte; info[3].size = 1; info[3].count = 0;
        info[4].name = "TimeInfoIndex"; info[4].type = sMemberInfo.MIType.eByte; info[4].size = 1; info[4].count = 0;
        info[5].name = "Count"; info[5].type = sMemberInfo.MIType.eUShort; info[5].size = 2; info[5].count = 0;
        info[6].name = "Flag"; info[6].type = sMemberInfo.MIType.eUInt; info[6].size = 4; info[6].count = 0;
        info[7].name = "PersonalFlag"; info[7].type = sMemberInfo.MIType.eByte; info[7].size = 1; info[7].count = 0;
        info[8].name = "TemplateId"; info[8].type = sMemberInfo.MIType.eUInt; info[8].size = 4; info[8].count = 0;
        info[9].name = "ObjId"; info[9].type = sMemberInfo.MIType.eUInt; info[9].size = 4; info[9].count = 0;
        info[10].name = "ItemUUId"; info[10].type = sMemberInfo.MIType.eUInt64; info[10].size = 8; info[10].count = 0;
        return info;
    }
    /// <summary>
    /// Each case returns the field boxed in its own type: Byte for indexes 0 to 4 and 7, UInt16 for
    /// index 5, UInt32 for 6, 8 and 9, and UInt64 for 10.
    /// </summary>
    public override object GetMemberValue(Int32 idx){
        switch(idx){
        case 0:
            return m_Index;
        case 1:
            return m_Slot;
        case 2:
            return m_ExInfoIndex;
        case 3:
            return m_MakerInfoIndex;
        case 4:
            return m_TimeInfoIndex;
        case 5:
            return m_Count;
        case 6:
            return m_Flag;
        case 7:
            return m_PersonalFlag;
        case 8:
            return m_TemplateId;
        case 9:
            return m_ObjId;
        case 10:
            return m_ItemUUId;
        default:
            return 0;
        }
    }
}
//---- 玩家物品属性--------------------------------------


//---- 随机结果个体数据--------------------------------------
public class SRollItemData : CMessage
{
    /// <summary>
    /// Type is a byte and Num a UInt16, so they cannot hold values above 255 and 65535
    /// respectively. BroadcastFlag and Rare are signed 32-bit.
    /// </summary>
    public byte m_Type;
    public UInt32 m_ID;
    public UInt16 m_Num;
    public Int32 m_BroadcastFlag;
    public Int32 m_Rare;
    public SRollItemData(){}
    public override sMemberInfo[] GetDesc()
    {
        // Five entries whose sizes sum to 1 + 4 + 2 + 4 + 4 = 15 bytes. The order here matches the
        // field order and the GetMemberValue cases.
        sMemberInfo[] info = new sMemberInfo[5];
        info[0].name = "Type"; info[0].type = sMemberInfo.MIType.eByte; info[0].size = 1; info[0].count = 0;
        info[1].name = "ID"; info[1].type = sMemberInfo.MIType.eUInt; info[1].size = 4; info[1].count = 0;
        info[2].name = "Num"; info[2].type = sMemberInfo.MIType.eUShort; info[2].size = 2; info[2].count = 0;
        info[3].name = "BroadcastFlag"; info[3].type = sMemberInfo.MIType.eInt; info[3].size = 4; info[3].count = 0;
        info[4].name = "Rare"; info[4].type = sMemberInfo.MIType.eInt; info[4].size = 4; info[4].count = 0;
        return info;
    }
    public override object GetMemberValue(Int32 idx){
        switch(idx){
        case 0:
            return m_Type;
        case 1:
            return m_ID;
        case 2:
            return m_Num;
        case 3:
            return m_BroadcastFlag;
        case 4:
            return m_Rare;
        default:
            return 0;
        }
    }
}
public class SRollData_Common : CMessage
{
    /// <summary>
    /// Declares only a constructor and overrides neither GetDesc nor GetMemberValue, so it adds no
    /// fields of its own to describe.
    /// </summary>
    public SRollData_Common(){}
}
public class SRollData_Money : CMessage
{
    /// <summary>
    /// Like SRollData_Common, it adds no fields and has no overrides.
    /// </summary>
    public SRollData_Money(){}
}
public class SRollData_Cell : CMessage
{
    /// <summary>
    /// Also empty apart from its constructor, with no overrides.
    /// </summary>
    public SRollData_Cell(){}
}
//---- 随机结果个体数据--------------------------------------


//---- 随机列表结果--------------------------------------
public class SRollPoolItem : CMessage
{
    /// <summary>
    /// An unsigned Template id paired with a signed Num. It has the same shape as SDropInfo and
    /// SBaseItemInfo, but it is a separate type.
    /// </summary>
    public UInt32 m_Template;
    public Int32 m_Num;
    public SRollPoolItem(){}
    public override sMemberInfo[] GetDesc()
    {
        sMemberInfo[] info = new sMemberInfo[2];
        info[0].name = "Template"; info[0].type = sMemberInfo.MIType.eUInt; info[0].size = 4; info[0].count = 0;
        info[1].name = "Num"; info[1].type = sMemberInfo.MIType.eInt; info[1].size = 4; info[1].count = 0;
        return info;
    }
    /// <summary>
    /// Index 0 returns a boxed UInt32 and index 1 a boxed Int32. Any other index returns a boxed
    /// Int32 zero.
    /// </summary>
    public override object GetMemberValue(Int32 idx){
        switch(idx){
        case 0:
            return m_Template;
        case 1:
            return m_Num;
        default:
            return 0;
        }
    }
}
//---- 随机列表结果--------------------------------------


//---- 输出基本道具信息--------------------------------------
public class SBaseItemInfo : CMessage
{
    /// <summary>
    /// An unsigned TemplateId and a signed Num, described as eUInt and eInt with size 4 each.
    /// </summary>
    public UInt32 m_TemplateId;
    public Int32 m_Num;
    public SBaseItemInfo(){}
    public override sMemberInfo[] GetDesc()
    {
        sMemberInfo[] info = new sMemberInfo[2];
        info[0].name = "TemplateId"; info[0].type = sMemberInfo.MIType.eUInt; info[0].size = 4; info[0].count = 0;
        info[1].name = "Num"; info[1].type = sMemberInfo.MIType.eInt; info[1].size = 4; info[1].count = 0;
        return info;
    }
    public override object GetMemberValue(Int32 idx){
        switch(idx){
        case 0:
            return m_TemplateId;
        case 1:
            return m_Num;
        default:
            return 0;
        }
    }
}
public class SMultiItems : CMessage
{
    /// <summary>
    /// TypeCount is a signed 32-bit value, while the Items array has 600 slots whatever TypeCount
    /// holds.
    /// </summary>
    public Int32 m_TypeCount;
    public SBaseItemInfo[] m_Items;
    /// <summary>
    /// Allocates 600 null SBaseItemInfo references. This length must equal count 600 in GetDesc
    /// entry 1.
    /// </summary>
    public SMultiItems(){m_Items = new SBaseItemInfo[600];}
    public override sMemberInfo[] GetDesc()
    {
        sMemberInfo[] info = new sMemberInfo[2];
        info[0].name = "TypeCount"; info[0].type = sMemberInfo.MIType.eInt; info[0].size = 4; info[0].count = 0;
        info[1].name = "Items"; info[1].type = sMemberInfo.MIType.eMessage; info[1].size = 0; info[1].count = 600;
        return info;
    }
    public override object GetMemberValue(Int32 idx){
        switch(idx){
        case 0:
            return m_TypeCount;
        case 1:
            return m_Items;
        default:
            return 0;
        }
    }
}
//---- 输出基本道具信息--------------------------------------


//---- Blob外壳--------------------------------------
public class SBlob : CMessage
{
    /// <summary>
    /// Len is unsigned and kept apart from Data. Data always holds 4096 bytes whatever Len says,
    /// and nothing in this class links the two.
    /// </summary>
    public UInt32 m_Len;
    public byte[] m_Data;
    public SBlob(){m_Data = new byte[4096];}
    public override sMemberInfo[] GetDesc()
    {
        sMemberInfo[] info = new sMemberInfo[2];
        info[0].name = "Len"; info[0].type = sMemberInfo.MIType.eUInt; info[0].size = 4; info[0].count = 0;
        // Count 4096 repeats the constructor's literal, so resizing the buffer means editing both
        // places.
        info[1].name = "Data"; info[1].type = sMemberInfo.MIType.eByte; info[1].size = 1; info[1].count = 4096;
        return info;
    }
    public override object GetMemberValue(Int32 idx){
        switch(idx){
        case 0:
            return m_Len;
        case 1:
            return m_Data;
        default:
            return 0;
        }
    }
}
/// <summary>
/// Same Len and Data shape as SBlob, differing only in buffer length. A named constant sets that
/// length in both the constructor and GetDesc.
/// </summary>
public class SBigBlob : CMessage
{
    public UInt32 m_Len;
    public byte[] m_Data;
    public SBigBlob(){m_Data = new byte[MAX_BIGBLOB_LEN];}
    public override sMemberInfo[] GetDesc()
    {
        sMemberInfo[] info = new sMemberInfo[2];
        info[0].name = "Len"; info[0].type = sMemberInfo.MIType.eUInt; info[0].size = 4; info[0].count = 0;
        info[1].name = "Data"; info[1].type = sMemberInfo.MIType.eByte; info[1].size = 1; info[1].count = MAX_BIGBLOB_LEN;
        return info;
    }
    public override object GetMemberValue(Int32 idx){
        switch(idx){
        case 0:
            return m_Len;
        case 1:
            return m_Data;
        default:
            return 0;
        }
    }
}
/// <summary>
/// Same two-field layout as SBlob, with the buffer length taken from its own named constant in both
/// places.
/// </summary>
public class SMediumBlob : CMessage
{
    public UInt32 m_Len;
    public byte[] m_Data;
    public SMediumBlob(){m_Data = new byte[MAX_MEDIUMBLOB_LEN];}
    public override sMemberInfo[] GetDesc()
    {
        sMemberInfo[] info = new sMemberInfo[2];
        info[0].name = "Len"; info[0].type = sMemberInfo.MIType.eUInt; info[0].size = 4; info[0].count = 0;
        info[1].name = "Data"; info[1].type = sMemberInfo.MIType.eByte; info[1].size = 1; info[1].count = MAX_MEDIUMBLOB_LEN;
        return info;
    }
    public override object GetMemberValue(Int32 idx){
        switch(idx){
        case 0:
            return m_Len;
        case 1:
            return m_Data;
        default:
            return 0;
        }
    }
}
/// <summary>
/// Same two-field layout again, using a different length constant for the constructor and the
/// descriptor count.
/// </summary>
public class SBigMoreBlob : CMessage
{
    public UInt32 m_Len;
    public byte[] m_Data;
    public SBigMoreBlob(){m_Data = new byte[MAX_BIG_MORE_BLOB_LEN];}
    public override sMemberInfo[] GetDesc()
    {
        sMemberInfo[] info = new sMemberInfo[2];
        info[0].name = "Len"; info[0].type = sMemberInfo.MIType.eUInt; info[0].size = 4; info[0].count = 0;
        info[1].name = "Data"; info[1].type = sMemberInfo.MIType.eByte; info[1].size = 1; info[1].count = MAX_BIG_MORE_BLOB_LEN;
        return info;
    }
    public override object GetMemberValue(Int32 idx){
        switch(idx){
        case 0:
            return m_Len;
        case 1:
            return m_Data;
        default:
            return 0;
        }
    }
}
/// <summary>
/// Same two-field layout, with the Data length set by its own constant in both the constructor and
/// GetDesc entry 1.
/// </summary>
public class SEXBigBlob : CMessage
{
    public UInt32 m_Len;
    public byte[] m_Data;
    public SEXBigBlob(){m_Data = new byte[MAX_EXEBIGBLOB_LEN];}
    public override sMemberInfo[] GetDesc()
    {
        sMemberInfo[] info = new sMemberInfo[2];
        info[0].name = "Len"; info[0].type = sMemberInfo.MIType.eUInt; info[0].size = 4; info[0].count = 0;
        info[1].name = "Data"; info[1].type = sMemberInfo.MIType.eByte; info[1].size = 1; info[1].count = MAX_EXEBIGBLOB_LEN;
        return info;
    }
    public override object GetMemberValue(Int32 idx){
        switch(idx){
        case 0:
            return m_Len;
        case 1:
            return m_Data;
        default:
            return 0;
        }
    }
}
//---- Blob外壳--------------------------------------


//---- 角色人形装备--------------------------------------
public class SEquipInfo : CMessage
{
    /// <summary>
    /// Slot and StarCount are single bytes, so they range from 0 to 255. The two template ids are
    /// unsigned 32-bit values.
    /// </summary>
    public byte m_Slot;
    public UInt32 m_TemplateId;
    public UInt32 m_HuanhuaTemplateId;
    public byte m_StarCount;
    public SEquipInfo(){}
    public override sMemberInfo[] GetDesc()
    {
        // Four entries whose sizes sum to 1 + 4 + 4 + 1 = 10 bytes, in the same order as the
        // fields.
        sMemberInfo[] info = new sMemberInfo[4];
        info[0].name = "Slot"; info[0].type = sMemberInfo.MIType.eByte; info[0].size = 1; info[0].count = 0;
        info[1].name = "TemplateId"; info[1].type = sMemberInfo.MIType.eUInt; info[1].size = 4; info[1].count = 0;
        info[2].name = "HuanhuaTemplateId"; info[2].type = sMemberInfo.MIType.eUInt; info[2].size = 4; info[2].count = 0;
        info[3].name = "StarCount"; info[3].type = sMemberInfo.MIType.eByte; info[3].size = 1; info[3].count = 0;
        return info;
    }
    public override object GetMemberValue(Int32 idx){
        switch(idx){
        case 0:
            return m_Slot;
        case 1:
            return m_TemplateId;
        case 2:
            return m_HuanhuaTemplateId;
        case 3:
            return m_StarCount;
        default:
            return 0;
        }
    }
}
//---- 角色人形装备--------------------------------------


//---- 角色人形需求--------------------------------------
public class SRoleInfo : CMessage
{
    /// <summary>
    /// RoleName and createtime are fixed byte buffers of 32 and 64 bytes, not strings. Any text
    /// placed in them has to be turned into bytes and fit that length.
    /// </summary>
    public UInt64 m_DBRoleId;
    public byte[] m_RoleName;
    public Int32 m_Level;
    public byte m_BaseJob;
    public byte m_Job;
    public byte m_Gender;
    public byte m_SkinColor;
    public byte m_HairStyle;
    public byte[] m_createtime;
    public UInt64 m_LastLoginTime;
    public UInt64 m_LastLogoutTime;
    public UInt32 m_SceneId;
    public UInt32 m_InstanceSceneId;
    public UInt32 m_LatestSceneId;
    public UInt32 m_LatestInstanceSceneId;
    /// <summary>
    /// Both buffer lengths must match counts 32 and 64 in GetDesc entries 1 and 8.
    /// </summary>
    public SRoleInfo(){m_RoleName = new byte[32];m_createtime = new byte[64];}
    public override sMemberInfo[] GetDesc()
    {
        // Fifteen entries. The descriptor name for m_createtime is the lower-case createtime,
        // unlike the capitalised names of the other entries.
        sMemberInfo[] info = new sMemberInfo[15];
        info[0].name = "DBRoleId"; info[0].type = sMemberInfo.MIType.eUInt64; info[0].size = 8; info[0].count = 0;
        info[1].name = "RoleName"; info[1].type = sMemberInfo.MIType.eByte; info[1].size = 1; info[1].count = 32;
        info[2].name = "Level"; info[2].type = sMemberInfo.MIType.eInt; info[2].size = 4; info[2].count = 0;
        info[3].name = "BaseJob"; info[3].type = sMemberInfo.MIType.eByte; info[3].size = 1; info[3].count = 0;
        info[4].name = "Job"; info[4].type = sMemberInfo.MIType.eByte; info[4].size = 1; info[4].count = 0;
        info[5].name = "Gender"; info[5].type = sMemberInfo.MIType.eByte; info[5].size = 1; info[5].count = 0;
        info[6].name = "SkinColor"; info[6].type = sMemberInfo.MIType.eByte; info[6].size = 1; info[6].count = 0;
        info[7].name = "HairStyle"; info[7].type = sMemberInfo.MIType.eByte; info[7].size = 1; info[7].count = 0;
        info[8].name = "createtime"; info[8].type = sMemberInfo.MIType.eByte; info[8].size = 1; info[8].count = 64;
        info[9].name = "LastLoginTime"; info[9].type = sMemberInfo.MIType.eUInt64; info[9].size = 8; info[9].count = 0;
        info[10].name = "LastLogoutTime"; info[10].type = sMemberInfo.MIType.eUInt64; info[10].size = 8; info[10].count = 0;
        info[11].name = "SceneId"; info[11].type = sMemberInfo.MIType.eUInt; info[11].size = 4; info[11].count = 0;
        info[12].name = "InstanceSceneId"; info[12].type = sMemberInfo.MIType.eUInt; info[12].size = 4; info[12].count = 0;
        info[13].name = "LatestSceneId"; info[13].type = sMemberInfo.MIType.eUInt; info[13].size = 4; info[13].count = 0;
        info[14].name = "LatestInstanceSceneId"; info[14].type = sMemberInfo.MIType.eUInt; info[14].size = 4; info[14].count = 0;
        return info;
    }
    /// <summary>
    /// Indexes 1 and 8 return the byte arrays themselves. Indexes 0, 9 and 10 return boxed UInt64
    /// values, and 11 to 14 return boxed UInt32 values.
    /// </summary>
    public override object GetMemberValue(Int32 idx){
        switch(idx){
        case 0:
            return m_DBRoleId;
        case 1:
            return m_RoleName;
        case 2:
            return m_Level;
        case 3:
            return m_BaseJob;
        case 4:
            return m_Job;
        case 5:
            return m_Gender;
        case 6:
            return m_SkinColor;
        case 7:
            return m_HairStyle;
        case 8:
            return m_createtime;
        case 9:
            return m_LastLoginTime;
        case 10:
            return m_LastLogoutTime;
        case 11:
            return m_SceneId;
        case 12:
            return m_InstanceSceneId;
        case 13:
            return m_LatestSceneId;
        case 14:
            return m_LatestInstanceSceneId;
        default:
            return 0;
        }
    }
}
//---- 角色人形需求--------------------------------------

//---- 切换地图--------------------------------------
public class SSceneInfo : CMessage
{
    //场景类型
    public UInt32 m_Type;
    //场景ID
    public UInt32 m_SceneID;
    //场景的资源类型
    public byte m_ResouceType;
    //场景分线ID
    public UInt32 m_Line;
    //场景人数
    public UInt32 m_RoleCount;
    /// <summary>
    /// ResouceType is the only single-byte field, at index 2 between two 4-byte fields. The other
    /// four are unsigned 32-bit.
    /// </summary>
    public SSceneInfo(){}
    public override sMemberInfo[] GetDesc()
    {
        // Five entries in field order, with sizes 4, 4, 1, 4 and 4 summing to 17 bytes.
        sMemberInfo[] info = new sMemberInfo[5];
        info[0].name = "Type"; info[0].type = sMemberInfo.MIType.eUInt; info[0].size = 4; info[0].count = 0;
        info[1].name = "SceneID"; info[1].type = sMemberInfo.MIType.eUInt; info[1].size = 4; info[1].count = 0;
        info[2].name = "ResouceType"; info[2].type = sMemberInfo.MIType.eByte; info[2].size = 1; info[2].count = 0;
        info[3].name = "Line"; info[3].type = sMemberInfo.MIType.eUInt; info[3].size = 4; info[3].count = 0;
        info[4].name = "RoleCount"; info[4].type = sMemberInfo.MIType.eUInt; info[4].size = 4; info[4].count = 0;
        return info;
    }
    public override object GetMemberValue(Int32 idx){
        switch(idx){
        case 0:
            return m_Type;
        case 1:
            return m_SceneID;
        case 2:
            return m_ResouceType;
        case 3:
            return m_Line;
        case 4:
            return m_RoleCount;
        default:
            return 0;
        }
    }
}

public class SCreateSceneExData : CMessage
{
    /// <summary>
    /// 创建场景的原因
    /// </summary>
    public byte m_Reason;

    /// <summary>
    /// 场景指定的扩展数据
    /// </summary>
    public UInt32 m_ReasonData0;
    /// <summary>
    /// ReasonData1 and ReasonData2 are 64-bit unsigned while ReasonData0 is 32-bit, and the
    /// descriptor sizes 4, 8 and 8 follow those widths.
    /// </summary>
    public UInt64 m_ReasonData1;
    public UInt64 m_ReasonData2;
    public SCreateSceneExData(){}
    public override sMemberInfo[] GetDesc()
    {
        sMemberInfo[] info = new sMemberInfo[4];
        info[0].name = "Reason"; info[0].type = sMemberInfo.MIType.eByte; info[0].size = 1; info[0].count = 0;
        info[1].name = "ReasonData0"; info[1].type = sMemberInfo.MIType.eUInt; info[1].size = 4; info[1].count = 0;
        info[2].name = "ReasonData1"; info[2].type = sMemberInfo.MIType.eUInt64; info[2].size = 8; info[2].count = 0;
        info[3].name = "ReasonData2"; info[3].type = sMemberInfo.MIType.eUInt64; info[3].size = 8; info[3].count = 0;
        return info;
    }
    /// <summary>
    /// Index 0 returns m_Reason boxed as Byte. Indexes 2 and 3 return boxed UInt64 values.
    /// </summary>
    public override object GetMemberValue(Int32 idx){
        switch(idx){
        case 0:
            return m_Reason;
        case 1:
            return m_ReasonData0;
        case 2:
            return m_ReasonData1;
        case 3:
            return m_ReasonData2;
        default:
            return 0;
        }
    }
}

public class SInstanceLineInfo : CMessage
{
    /// <summary>
    /// 副本ID
    /// </summary>
    public UInt32 m_InstanceID;
    /// <summary>
    /// 分线ID
    /// </summary>
    public UInt32 m_LineID;
    /// <summary>
    /// 副本当前分线人数(系统表场景副本)
    /// </summary>
    public UInt32 m_RoleCount;
    /// <summary>
    /// Three unsigned 32-bit fields, each described as eUInt with size 4 and indexed 0 to 2 in
    /// declaration order.
    /// </summary>
    public SInstanceLineInfo(){}
    public override sMemberInfo[] GetDesc()
    {
        sMemberInfo[] info = new sMemberInfo[3];
        info[0].name = "InstanceID"; info[0].type = sMemberInfo.MIType.eUInt; info[0].size = 4; info[0].count = 0;
        info[1].name = "LineID"; info[1].type = sMemberInfo.MIType.eUInt; info[1].size = 4; info[1].count = 0;
        info[2].name = "RoleCount"; info[2].type = sMemberInfo.MIType.eUInt; info[2].size = 4; info[2].count = 0;
        return info;
    }
    public override object GetMemberValue(Int32 idx){
        switch(idx){
        case 0:
            return m_InstanceID;
        case 1:
            return m_LineID;
        case 2:
            return m_RoleCount;
        default:
            return 0;
        }
    }
}

public class SSceneLineInfo : CMessage
{
    /// <summary>
    /// Count is unsigned 32-bit and held apart from LineInfo, whose length is fixed at 200.
    /// </summary>
    public UInt32 m_SceneTemplateID;
    public UInt32 m_Count;
    public SInstanceLineInfo[] m_LineInfo;
    /// <summary>
    /// Allocates 200 null SInstanceLineInfo references. This length and count 200 in GetDesc entry
    /// 2 must change together.
    /// </summary>
    public SSceneLineInfo(){m_LineInfo = new SInstanceLineInfo[200];}
    public override sMemberInfo[] GetDesc()
    {
        sMemberInfo[] info = new sMemberInfo[3];
        info[0].name = "SceneTemplateID"; info[0].type = sMemberInfo.MIType.eUInt; info[0].size = 4; info[0].count = 0;
        info[1].name = "Count"; info[1].type = sMemberInfo.MIType.eUInt; info[1].size = 4; info[1].count = 0;
        info[2].name = "LineInfo"; info[2].type = sMemberInfo.MIType.eMessage; info[2].size = 0; info[2].count = 200;
        return info;
    }
    /// <summary>
    /// Index 2 returns the LineInfo array itself. Each non-null element exposes its own fields
    /// through its GetDesc and GetMemberValue.
    /// </summary>
    public override object GetMemberValue(Int32 idx){
        switch(idx){
        case 0:
            return m_SceneTemplateID;
        case 1:
            return m_Count;
        case 2:
            return m_LineInfo;
        default:
            return 0;
        }
    }
}
//---- 切换地图--------------------------------------
}
