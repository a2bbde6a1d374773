/*
 * Defines fixed-layout message classes nested in HeaderProto for friend lists and invitations,
 * role search, giving and receiving action points, assist selection and abyss events. Each class
 * keeps its data in public fields, with arrays preallocated at fixed lengths, and overrides two
 * CMessage methods that work as a pair. GetDesc builds a fresh descriptor array giving each
 * member's name, MIType, per-element byte size and array count. GetMemberValue(i) returns the
 * member that descriptor i describes. Entry i of one must therefore match case i of the other, so
 * adding, removing or reordering a member means editing both together. Members typed eMessage nest
 * other HeaderProto messages, and several of those are defined here.
 */
using System.Collections.Generic;

using MIType = CMessage.sMemberInfo.MIType;

public partial class HeaderProto
{


    public partial class SFriendInfo : CMessage
    {
        /// <summary>
        /// The 64-bit RoleDBID is described as eUInt64 with size 8. The same field shape recurs on
        /// its own as the whole body of several request and notify classes below.
        /// </summary>
        public ulong m_RoleDBID = new ulong();
        public uint m_Head = new uint();
        /// <summary>
        /// This is a fixed 32-byte buffer. GetDesc reports it as eByte, size 1, count 32, so the
        /// allocated length and the descriptor count are the same number written in two places.
        /// </summary>
        public byte[] m_Name = new byte[32];
        public byte m_SkinColor = new byte();
        public byte m_Sex = new byte();
        public byte m_HairStyle = new byte();
        /// <summary>
        /// m_Level is the only 2-byte member in the file, which is why its descriptor is the only
        /// one with eUShort and size 2.
        /// </summary>
        public ushort m_Level = new ushort();
        public byte m_Job = new byte();
        public uint m_Attack = new uint();
        /// <summary>
        /// m_MiLevel and m_VIP are signed int and map to eInt. Head, Attack and ActionPoint are
        /// uint and map to eUInt. Each descriptor's type follows the C# type of its field.
        /// </summary>
        public int m_MiLevel = new int();
        public int m_VIP = new int();
        public byte m_IsOnline = new byte();
        public uint m_ActionPoint = new uint();
        public byte m_CanDonateActionPoint = new byte();
        /// <summary>
        /// These three nested messages are created eagerly, so on a fresh instance
        /// GetMemberValue(14), (15) and (16) return real objects rather than null. Their
        /// descriptors use eMessage with size 0 because a nested message has no single element
        /// width.
        /// </summary>
        public HeaderProto.SRSRoleEquipData m_Equip = new HeaderProto.SRSRoleEquipData();
        public HeaderProto.SRSRolePetData m_Pet = new HeaderProto.SRSRolePetData();
        public HeaderProto.SRSBattlePets m_BattlePets = new HeaderProto.SRSBattlePets();
        /// <summary>
        /// Builds 17 entries in field declaration order. Scalars get count 0, and only Name is an
        /// array (count 32). As an example, desc[8] says Attack is one 4-byte eUInt, while desc[2]
        /// says Name is 32 one-byte elements.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            // Each entry is filled in place through desc[i].name and similar assignments, which
            // works on a freshly allocated array only because sMemberInfo is a value type. An
            // entry left unassigned would keep its default values, so the array length and the
            // number of filled entries must agree.
            sMemberInfo[] desc = new sMemberInfo[17];
            desc[0].name = "RoleDBID"; desc[0].type = MIType.eUInt64; desc[0].size = 8; desc[0].count = 0;
            desc[1].name = "Head"; desc[1].type = MIType.eUInt; desc[1].size = 4; desc[1].count = 0;
            desc[2].name = "Name"; desc[2].type = MIType.eByte; desc[2].size = 1; desc[2].count = 32;
            desc[3].name = "SkinColor"; desc[3].type = MIType.eByte; desc[3].size = 1; desc[3].count = 0;
            desc[4].name = "Sex"; desc[4].type = MIType.eByte; desc[4].size = 1; desc[4].count = 0;
            desc[5].name = "HairStyle"; desc[5].type = MIType.eByte; desc[5].size = 1; desc[5].count = 0;
            desc[6].name = "Level"; desc[6].type = MIType.eUShort; desc[6].size = 2; desc[6].count = 0;
            desc[7].name = "Job"; desc[7].type = MIType.eByte; desc[7].size = 1; desc[7].count = 0;
            desc[8].name = "Attack"; desc[8].type = MIType.eUInt; desc[8].size = 4; desc[8].count = 0;
            desc[9].name = "MiLevel"; desc[9].type = MIType.eInt; desc[9].size = 4; desc[9].count = 0;
            desc[10].name = "VIP"; desc[10].type = MIType.eInt; desc[10].size = 4; desc[10].count = 0;
            desc[11].name = "IsOnline"; desc[11].type = MIType.eByte; desc[11].size = 1; desc[11].count = 0;
            desc[12].name = "ActionPoint"; desc[12].type = MIType.eUInt; desc[12].size = 4; desc[12].count = 0;
            desc[13].name = "CanDonateActionPoint"; desc[13].type = MIType.eByte; desc[13].size = 1; desc[13].count = 0;
            desc[14].name = "Equip"; desc[14].type = MIType.eMessage; desc[14].size = 0; desc[14].count = 0;
            desc[15].name = "Pet"; desc[15].type = MIType.eMessage; desc[15].size = 0; desc[15].count = 0;
            desc[16].name = "BattlePets"; desc[16].type = MIType.eMessage; desc[16].size = 0; desc[16].count = 0;
            return desc;
        }
        /// <summary>
        /// The switch returns each field as object. Numeric fields are boxed, so the caller gets a
        /// copy of the value. Arrays and nested messages come back as references, so writing into a
        /// returned m_Name or m_Equip changes this message.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_RoleDBID;
                case 1:
                    return m_Head;
                case 2:
                    return m_Name;
                case 3:
                    return m_SkinColor;
                case 4:
                    return m_Sex;
                case 5:
                    return m_HairStyle;
                case 6:
                    return m_Level;
                case 7:
                    return m_Job;
                case 8:
                    return m_Attack;
                case 9:
                    return m_MiLevel;
                case 10:
                    return m_VIP;
                case 11:
                    return m_IsOnline;
                case 12:
                    return m_ActionPoint;
                case 13:
                    return m_CanDonateActionPoint;
                case 14:
                    return m_Equip;
                case 15:
                    return m_Pet;
                case 16:
                    return m_BattlePets;
                // Any index outside 0 to 16, including negative ones, yields a boxed int 0 rather
                // than null or an exception. That result cannot be told apart from a genuine int
                // member such as m_VIP holding 0.
                default: return 0;
            }
        }
    }
    /// <summary>
    /// Pairs a uint m_Time with a nested SSimpleFriendInfo. It is used both as the element type of
    /// SFriendInviteList and as the single payload of REQUEST_ADD_FRIEND_NTF.
    /// </summary>
    public class SFriendInviteInfo : CMessage
    {
        public uint m_Time = new uint();
        public HeaderProto.SSimpleFriendInfo m_Info = new HeaderProto.SSimpleFriendInfo();
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[2];
            desc[0].name = "Time"; desc[0].type = MIType.eUInt; desc[0].size = 4; desc[0].count = 0;
            desc[1].name = "Info"; desc[1].type = MIType.eMessage; desc[1].size = 0; desc[1].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Time;
                case 1:
                    return m_Info;
                default: return 0;
            }
        }
    }
    /// <summary>
    /// A uint count next to a fixed 30-slot invite array. FRIENDS_LIST_NTF embeds one of these as
    /// its invite section.
    /// </summary>
    public class SFriendInviteList : CMessage
    {
        public uint m_InviteCount = new uint();
        /// <summary>
        /// SFriendInviteInfo is a class, so all 30 slots start as null until code assigns them.
        /// m_InviteCount is a separate field, and nothing here ties it to how many slots are
        /// filled.
        /// </summary>
        public HeaderProto.SFriendInviteInfo[] m_InviteList = new HeaderProto.SFriendInviteInfo[30];
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[2];
            desc[0].name = "InviteCount"; desc[0].type = MIType.eUInt; desc[0].size = 4; desc[0].count = 0;
            // An eMessage entry with count 30 describes the whole array of nested messages in one
            // descriptor. A count of 0 on an eMessage entry means one nested message instead.
            desc[1].name = "InviteList"; desc[1].type = MIType.eMessage; desc[1].size = 0; desc[1].count = 30;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_InviteCount;
                case 1:
                    return m_InviteList;
                default: return 0;
            }
        }
    }
    /// <summary>
    /// Wraps a full SFriendInfo with a single m_IsFriend byte. SSeverAssistBattleInfo nests it in
    /// turn, so that message reaches SFriendInfo's equip and pet data three levels down.
    /// </summary>
    public class SAssistBattlePersonInfo : CMessage
    {
        public byte m_IsFriend = new byte();
        public HeaderProto.SFriendInfo m_Info = new HeaderProto.SFriendInfo();
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[2];
            desc[0].name = "IsFriend"; desc[0].type = MIType.eByte; desc[0].size = 1; desc[0].count = 0;
            desc[1].name = "Info"; desc[1].type = MIType.eMessage; desc[1].size = 0; desc[1].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_IsFriend;
                case 1:
                    return m_Info;
                default: return 0;
            }
        }
    }
    /// <summary>
    /// Holds the assisting person's SAssistBattlePersonInfo and an SDBPET. Both are created
    /// eagerly, so GetMemberValue(0) and (1) are non-null on a new instance.
    /// </summary>
    public class SSeverAssistBattleInfo : CMessage
    {
        public HeaderProto.SAssistBattlePersonInfo m_Assistor = new HeaderProto.SAssistBattlePersonInfo();
        public HeaderProto.SDBPET m_BattlePet = new HeaderProto.SDBPET();
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[2];
            desc[0].name = "Assistor"; desc[0].type = MIType.eMessage; desc[0].size = 0; desc[0].count = 0;
            desc[1].name = "BattlePet"; desc[1].type = MIType.eMessage; desc[1].size = 0; desc[1].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Assistor;
                case 1:
                    return m_BattlePet;
                default: return 0;
            }
        }
    }


    ///好友列表和邀请列表通知///
    public class FRIENDS_LIST_NTF : CMessage
    {
        public uint m_Count = new uint();
        /// <summary>
        /// The friend list has a fixed capacity of 50. The capacity, the descriptor count on
        /// desc[1] and the allocation here must stay equal. m_Count is kept separately and is not
        /// derived from the array.
        /// </summary>
        public HeaderProto.SSimpleFriendInfo[] m_List = new HeaderProto.SSimpleFriendInfo[50];
        /// <summary>
        /// This is a single nested SFriendInviteList, with its own 30-slot array inside. That is
        /// why its descriptor count is 0 while m_List's is 50.
        /// </summary>
        public HeaderProto.SFriendInviteList m_InviteList = new HeaderProto.SFriendInviteList();
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[3];
            desc[0].name = "Count"; desc[0].type = MIType.eUInt; desc[0].size = 4; desc[0].count = 0;
            desc[1].name = "List"; desc[1].type = MIType.eMessage; desc[1].size = 0; desc[1].count = 50;
            // Here one message mixes both eMessage shapes. desc[1] is an array of 50 nested
            // messages, and desc[2] is exactly one.
            desc[2].name = "InviteList"; desc[2].type = MIType.eMessage; desc[2].size = 0; desc[2].count = 0;
            return desc;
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
                    return m_InviteList;
                default: return 0;
            }
        }
    }

    ///查询///
    public class QUERY_ROLE_REQ : CMessage
    {
        /// <summary>
        /// m_Page is an unsigned page index sent alongside a 32-byte keyword buffer. The buffer
        /// uses the same 32-byte width as the name fields elsewhere in this file.
        /// </summary>
        public uint m_Page = new uint();
        public byte[] m_KeyWords = new byte[32];
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[2];
            desc[0].name = "Page"; desc[0].type = MIType.eUInt; desc[0].size = 4; desc[0].count = 0;
            desc[1].name = "KeyWords"; desc[1].type = MIType.eByte; desc[1].size = 1; desc[1].count = 32;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Page;
                case 1:
                    return m_KeyWords;
                default: return 0;
            }
        }
    }
    /// <summary>
    /// Carries m_Count, m_Page and m_TotalPage as separate uints, with room for at most 20
    /// SFriendInfo entries per message.
    /// </summary>
    public class QUERY_ROLE_ACK : CMessage
    {
        public uint m_Count = new uint();
        public uint m_Page = new uint();
        public uint m_TotalPage = new uint();
        /// <summary>
        /// SFriendInfo is a class, so all 20 slots start null. Reading an entry that was never
        /// assigned gives null, not an empty SFriendInfo.
        /// </summary>
        public HeaderProto.SFriendInfo[] m_Lists = new HeaderProto.SFriendInfo[20];
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[4];
            desc[0].name = "Count"; desc[0].type = MIType.eUInt; desc[0].size = 4; desc[0].count = 0;
            desc[1].name = "Page"; desc[1].type = MIType.eUInt; desc[1].size = 4; desc[1].count = 0;
            desc[2].name = "TotalPage"; desc[2].type = MIType.eUInt; desc[2].size = 4; desc[2].count = 0;
            desc[3].name = "Lists"; desc[3].type = MIType.eMessage; desc[3].size = 0; desc[3].count = 20;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Count;
                case 1:
                    return m_Page;
                case 2:
                    return m_TotalPage;
                case 3:
                    return m_Lists;
                default: return 0;
            }
        }
    }

    ///加好友///
    public class ADD_FRIEND_REQ : CMessage
    {
        /// <summary>
        /// Carries an m_AddType byte along with both a 32-byte name and a 4-byte uint m_DBIndexID.
        /// The uint is narrower than the 8-byte ulong RoleDBID fields used in the other friend
        /// requests.
        /// </summary>
        public byte m_AddType = new byte();
        public byte[] m_Name = new byte[32];
        public uint m_DBIndexID = new uint();
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[3];
            desc[0].name = "AddType"; desc[0].type = MIType.eByte; desc[0].size = 1; desc[0].count = 0;
            desc[1].name = "Name"; desc[1].type = MIType.eByte; desc[1].size = 1; desc[1].count = 32;
            desc[2].name = "DBIndexID"; desc[2].type = MIType.eUInt; desc[2].size = 4; desc[2].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_AddType;
                case 1:
                    return m_Name;
                case 2:
                    return m_DBIndexID;
                default: return 0;
            }
        }
    }
    public class ADD_FRIEND_ACK : CMessage
    {
        public byte m_Result = new byte();
        /// <summary>
        /// The count here is a single byte, unlike the uint counts in the list and query messages.
        /// </summary>
        public byte m_Count = new byte();
        /// <summary>
        /// This is a one-element array, and desc[2] describes it with count 1, so it is an array of
        /// length 1 rather than a lone nested message (which would use count 0). Its single slot
        /// starts null.
        /// </summary>
        public HeaderProto.SFriendInfo[] m_Friends = new HeaderProto.SFriendInfo[1];
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[3];
            desc[0].name = "Result"; desc[0].type = MIType.eByte; desc[0].size = 1; desc[0].count = 0;
            desc[1].name = "Count"; desc[1].type = MIType.eByte; desc[1].size = 1; desc[1].count = 0;
            desc[2].name = "Friends"; desc[2].type = MIType.eMessage; desc[2].size = 0; desc[2].count = 1;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Result;
                case 1:
                    return m_Count;
                case 2:
                    return m_Friends;
                default: return 0;
            }
        }
    }

    ///移除好友///
    public class REMOVE_FRIEND_REQ : CMessage
    {
        /// <summary>
        /// The only member is the ulong id. GetMemberValue handles only case 0 and returns 0 for
        /// every other index.
        /// </summary>
        public ulong m_RoleDBID = new ulong();
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[1];
            desc[0].name = "RoleDBID"; desc[0].type = MIType.eUInt64; desc[0].size = 8; desc[0].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_RoleDBID;
                default: return 0;
            }
        }
    }
    public class REMOVE_FRIEND_ACK : CMessage
    {
        public byte m_Result = new byte();
        /// <summary>
        /// Result is at index 0 and RoleDBID at index 1. DONATE_ACTION_POINT_ACK and
        /// RECEIVE_ACTION_POINT_ACK use the opposite order, so code reading these acks by index
        /// must not assume one shared position.
        /// </summary>
        public ulong m_RoleDBID = new ulong();
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[2];
            desc[0].name = "Result"; desc[0].type = MIType.eByte; desc[0].size = 1; desc[0].count = 0;
            desc[1].name = "RoleDBID"; desc[1].type = MIType.eUInt64; desc[1].size = 8; desc[1].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Result;
                case 1:
                    return m_RoleDBID;
                default: return 0;
            }
        }
    }

    ///赠送好友体力///
    public class DONATE_ACTION_POINT_REQ : CMessage
    {
        public ulong m_RoleDBID = new ulong();
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[1];
            desc[0].name = "RoleDBID"; desc[0].type = MIType.eUInt64; desc[0].size = 8; desc[0].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_RoleDBID;
                default: return 0;
            }
        }
    }
    public class DONATE_ACTION_POINT_ACK : CMessage
    {
        /// <summary>
        /// RoleDBID is at index 0 and Result at index 1, the reverse of REMOVE_FRIEND_ACK.
        /// </summary>
        public ulong m_RoleDBID = new ulong();
        public byte m_Result = new byte();
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[2];
            desc[0].name = "RoleDBID"; desc[0].type = MIType.eUInt64; desc[0].size = 8; desc[0].count = 0;
            desc[1].name = "Result"; desc[1].type = MIType.eByte; desc[1].size = 1; desc[1].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_RoleDBID;
                case 1:
                    return m_Result;
                default: return 0;
            }
        }
    }
    /// <summary>
    /// Its descriptor is identical to DONATE_ACTION_POINT_REQ's, a single eUInt64. Only the class
    /// type tells the two apart.
    /// </summary>
    public class DONATE_ACTION_POINT_OTHER_NTF : CMessage
    {
        public ulong m_RoleDBID = new ulong();
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[1];
            desc[0].name = "RoleDBID"; desc[0].type = MIType.eUInt64; desc[0].size = 8; desc[0].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_RoleDBID;
                default: return 0;
            }
        }
    }

    ///领取体力///
    public class RECEIVE_ACTION_POINT_REQ : CMessage
    {
        /// <summary>
        /// Same single-ulong layout as the donate and remove requests.
        /// </summary>
        public ulong m_RoleDBID = new ulong();
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[1];
            desc[0].name = "RoleDBID"; desc[0].type = MIType.eUInt64; desc[0].size = 8; desc[0].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_RoleDBID;
                default: return 0;
            }
        }
    }
    public class RECEIVE_ACTION_POINT_ACK : CMessage
    {
        /// <summary>
        /// Same member order as DONATE_ACTION_POINT_ACK: RoleDBID first, Result second.
        /// </summary>
        public ulong m_RoleDBID = new ulong();
        public byte m_Result = new byte();
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[2];
            desc[0].name = "RoleDBID"; desc[0].type = MIType.eUInt64; desc[0].size = 8; desc[0].count = 0;
            desc[1].name = "Result"; desc[1].type = MIType.eByte; desc[1].size = 1; desc[1].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_RoleDBID;
                case 1:
                    return m_Result;
                default: return 0;
            }
        }
    }

    ///请求加好友通知///
    public class REQUEST_ADD_FRIEND_NTF : CMessage
    {
        /// <summary>
        /// A single nested SFriendInviteInfo, created eagerly. Its own nested SSimpleFriendInfo is
        /// also created by that class's field initializer.
        /// </summary>
        public HeaderProto.SFriendInviteInfo m_NewInfo = new HeaderProto.SFriendInviteInfo();
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[1];
            desc[0].name = "NewInfo"; desc[0].type = MIType.eMessage; desc[0].size = 0; desc[0].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_NewInfo;
                default: return 0;
            }
        }
    }

    ///回复加好友通知///
    public class RESPONSE_ADD_FRIEND_REQ : CMessage
    {
        public ulong m_RoleDBID = new ulong();
        /// <summary>
        /// The reply's m_Agree value travels as one byte next to the 8-byte id, and is described as
        /// eByte with count 0.
        /// </summary>
        public byte m_Agree = new byte();
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[2];
            desc[0].name = "RoleDBID"; desc[0].type = MIType.eUInt64; desc[0].size = 8; desc[0].count = 0;
            desc[1].name = "Agree"; desc[1].type = MIType.eByte; desc[1].size = 1; desc[1].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_RoleDBID;
                case 1:
                    return m_Agree;
                default: return 0;
            }
        }
    }

    ///请求移除好友信息///
    public class FRIEND_REMOVE_INVITE_NTF : CMessage
    {
        /// <summary>
        /// Carries only the ulong id, the same descriptor as REMOVE_FRIEND_REQ.
        /// </summary>
        public ulong m_RoleDBID = new ulong();
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[1];
            desc[0].name = "RoleDBID"; desc[0].type = MIType.eUInt64; desc[0].size = 8; desc[0].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_RoleDBID;
                default: return 0;
            }
        }
    }

    ///好友信息更新/// 
    public class FRIEND_INFO_CHANGE_NTF : CMessage
    {
        /// <summary>
        /// The fields are declared RoleDBID then Info, but GetDesc and GetMemberValue both put Info
        /// at index 0 and RoleDBID at index 1.
        /// </summary>
        public ulong m_RoleDBID = new ulong();
        public HeaderProto.SRSRoleProperty m_Info = new HeaderProto.SRSRoleProperty();
        public override sMemberInfo[] GetDesc()
        {
            // Member order comes from these descriptor indexes, not from field declaration order.
            // Any change must keep this array and the switch below aligned, with index 0 being
            // Info.
            sMemberInfo[] desc = new sMemberInfo[2];
            desc[0].name = "Info"; desc[0].type = MIType.eMessage; desc[0].size = 0; desc[0].count = 0;
            desc[1].name = "RoleDBID"; desc[1].type = MIType.eUInt64; desc[1].size = 8; desc[1].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Info;
                case 1:
                    return m_RoleDBID;
                default: return 0;
            }
        }
    }


    ///好友助战///
    public class FRIEND_ASSIST_LIST_REQ : CMessage
    {
    }

    /// <summary>
    /// Selects an assist target by ulong id. Its acknowledgement below echoes the id with a
    /// one-byte result.
    /// </summary>
    public class SELECT_FRIEND_ASSIST_REQ : CMessage
    {
        public ulong m_RoleDBID = new ulong();
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[1];
            desc[0].name = "RoleDBID"; desc[0].type = MIType.eUInt64; desc[0].size = 8; desc[0].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_RoleDBID;
                default: return 0;
            }
        }
    }
    /// <summary>
    /// Follows the same RoleDBID-then-Result order as the donate and receive acks.
    /// </summary>
    public class SELECT_FRIEND_ASSIST_ACK : CMessage
    {
        public ulong m_RoleDBID = new ulong();
        public byte m_Result = new byte();
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[2];
            desc[0].name = "RoleDBID"; desc[0].type = MIType.eUInt64; desc[0].size = 8; desc[0].count = 0;
            desc[1].name = "Result"; desc[1].type = MIType.eByte; desc[1].size = 1; desc[1].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_RoleDBID;
                case 1:
                    return m_Result;
                default: return 0;
            }
        }
    }

    ///深渊///
    public class SAbyssRsServerInfo : CMessage
    {
        /// <summary>
        /// The damage-related fields are mixed: m_Blood is a signed int, while ABYSS_TRIGGER_REQ
        /// sends m_TotalBlood as a uint. The descriptors follow each field's own type.
        /// </summary>
        public ulong m_ActDBID = new ulong();
        public uint m_ActTmpId = new uint();
        public int m_Blood = new int();
        public ulong m_Roleid = new ulong();
        public byte[] m_Rolename = new byte[32];
        /// <summary>
        /// m_Atkcount is a signed int stored separately from m_Atklist. This code does not limit it
        /// to the list's length of 50.
        /// </summary>
        public int m_Atkcount = new int();
        /// <summary>
        /// The element type is a value type, so all 50 entries start at 0 rather than null. desc[6]
        /// describes them as eUInt64, size 8, count 50, which is 400 bytes of element data.
        /// </summary>
        public ulong[] m_Atklist = new ulong[50];
        public int m_Status = new int();
        /// <summary>
        /// The three time fields here and the two exist-time fields after them are all ulong and
        /// described as eUInt64 with size 8. Nothing in this class converts or checks them.
        /// </summary>
        public ulong m_Tritime = new ulong();
        public ulong m_Opentime = new ulong();
        public ulong m_Killtime = new ulong();
        public ulong m_EntranceExistTime = new ulong();
        public ulong m_AbyssExistTime = new ulong();
        public int m_IsRoleAtk = new int();
        public override sMemberInfo[] GetDesc()
        {
            // Builds 14 entries in declaration order. Rolename (count 32) and Atklist (count 50)
            // are the only array entries.
            sMemberInfo[] desc = new sMemberInfo[14];
            desc[0].name = "ActDBID"; desc[0].type = MIType.eUInt64; desc[0].size = 8; desc[0].count = 0;
            desc[1].name = "ActTmpId"; desc[1].type = MIType.eUInt; desc[1].size = 4; desc[1].count = 0;
            desc[2].name = "Blood"; desc[2].type = MIType.eInt; desc[2].size = 4; desc[2].count = 0;
            desc[3].name = "Roleid"; desc[3].type = MIType.eUInt64; desc[3].size = 8; desc[3].count = 0;
            desc[4].name = "Rolename"; desc[4].type = MIType.eByte; desc[4].size = 1; desc[4].count = 32;
            desc[5].name = "Atkcount"; desc[5].type = MIType.eInt; desc[5].size = 4; desc[5].count = 0;
            desc[6].name = "Atklist"; desc[6].type = MIType.eUInt64; desc[6].size = 8; desc[6].count = 50;
            desc[7].name = "Status"; desc[7].type = MIType.eInt; desc[7].size = 4; desc[7].count = 0;
            desc[8].name = "Tritime"; desc[8].type = MIType.eUInt64; desc[8].size = 8; desc[8].count = 0;
            desc[9].name = "Opentime"; desc[9].type = MIType.eUInt64; desc[9].size = 8; desc[9].count = 0;
            desc[10].name = "Killtime"; desc[10].type = MIType.eUInt64; desc[10].size = 8; desc[10].count = 0;
            desc[11].name = "EntranceExistTime"; desc[11].type = MIType.eUInt64; desc[11].size = 8; desc[11].count = 0;
            desc[12].name = "AbyssExistTime"; desc[12].type = MIType.eUInt64; desc[12].size = 8; desc[12].count = 0;
            desc[13].name = "IsRoleAtk"; desc[13].type = MIType.eInt; desc[13].size = 4; desc[13].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_ActDBID;
                case 1:
                    return m_ActTmpId;
                case 2:
                    return m_Blood;
                case 3:
                    return m_Roleid;
                case 4:
                    return m_Rolename;
                case 5:
                    return m_Atkcount;
                case 6:
                    return m_Atklist;
                case 7:
                    return m_Status;
                case 8:
                    return m_Tritime;
                case 9:
                    return m_Opentime;
                case 10:
                    return m_Killtime;
                case 11:
                    return m_EntranceExistTime;
                case 12:
                    return m_AbyssExistTime;
                case 13:
                    return m_IsRoleAtk;
                default: return 0;
            }
        }
    }

    public class ABYSS_TRIGGER_REQ : CMessage
    {
        public ulong m_AbyssDBID = new ulong();
        public uint m_AbyTemplateID = new uint();
        /// <summary>
        /// The name length comes from the constant MAX_ABYSS_NAME_STRING_COUNT, used unqualified.
        /// desc[2] uses the same constant, so changing it resizes the buffer and updates its
        /// descriptor together. Rolename below still uses the literal 32.
        /// </summary>
        public byte[] m_AbyName = new byte[MAX_ABYSS_NAME_STRING_COUNT];
        public uint m_MonsterID = new uint();
        public uint m_TotalBlood = new uint();
        public ulong m_TriggerTime = new ulong();
        public ulong m_EntranceExistTime = new ulong();
        public ulong m_AbyssExistTime = new ulong();
        public byte[] m_Rolename = new byte[32];
        public byte m_Job = new byte();
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[10];
            desc[0].name = "AbyssDBID"; desc[0].type = MIType.eUInt64; desc[0].size = 8; desc[0].count = 0;
            desc[1].name = "AbyTemplateID"; desc[1].type = MIType.eUInt; desc[1].size = 4; desc[1].count = 0;
            // Reusing the constant keeps this count equal to m_AbyName.Length without a second
            // literal to edit.
            desc[2].name = "AbyName"; desc[2].type = MIType.eByte; desc[2].size = 1; desc[2].count = MAX_ABYSS_NAME_STRING_COUNT;
            desc[3].name = "MonsterID"; desc[3].type = MIType.eUInt; desc[3].size = 4; desc[3].count = 0;
            desc[4].name = "TotalBlood"; desc[4].type = MIType.eUInt; desc[4].size = 4; desc[4].count = 0;
            desc[5].name = "TriggerTime"; desc[5].type = MIType.eUInt64; desc[5].size = 8; desc[5].count = 0;
            desc[6].name = "EntranceExistTime"; desc[6].type = MIType.eUInt64; desc[6].size = 8; desc[6].count = 0;
            desc[7].name = "AbyssExistTime"; desc[7].type = MIType.eUInt64; desc[7].size = 8; desc[7].count = 0;
            desc[8].name = "Rolename"; desc[8].type = MIType.eByte; desc[8].size = 1; desc[8].count = 32;
            desc[9].name = "Job"; desc[9].type = MIType.eByte; desc[9].size = 1; desc[9].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_AbyssDBID;
                case 1:
                    return m_AbyTemplateID;
                case 2:
                    return m_AbyName;
                case 3:
                    return m_MonsterID;
                case 4:
                    return m_TotalBlood;
                case 5:
                    return m_TriggerTime;
                case 6:
                    return m_EntranceExistTime;
                case 7:
                    return m_AbyssExistTime;
                case 8:
                    return m_Rolename;
                case 9:
                    return m_Job;
                default: return 0;
            }
        }
    }
    public class ABYSS_TRIGGER_ACK : CMessage
    {
        /// <summary>
        /// A one-byte value described as eByte with count 0. It is sent alongside a complete abyss
        /// record.
        /// </summary>
        public byte m_IfTrigger = new byte() ;
        /// <summary>
        /// A full SAbyssRsServerInfo is created eagerly, including its zero-filled 50-entry attack
        /// list and 32-byte name buffer.
        /// </summary>
        public HeaderProto.SAbyssRsServerInfo m_AbyssInfo = new HeaderProto.SAbyssRsServerInfo();
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[2];
            desc[0].name = "IfTrigger"; desc[0].type = MIType.eByte; desc[0].size = 1; desc[0].count = 0;
            desc[1].name = "AbyssInfo"; desc[1].type = MIType.eMessage; desc[1].size = 0; desc[1].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_IfTrigger;
                case 1:
                    return m_AbyssInfo;
                default: return 0;
            }
        }
    }

    public class ABYSS_OPEN_REQ : CMessage
    {
        /// <summary>
        /// Pairs the abyss id with a ulong open time. Both are 8-byte eUInt64 members.
        /// </summary>
        public ulong m_AbyssDBID = new ulong();
        public ulong m_OpenTime = new ulong();
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[2];
            desc[0].name = "AbyssDBID"; desc[0].type = MIType.eUInt64; desc[0].size = 8; desc[0].count = 0;
            desc[1].name = "OpenTime"; desc[1].type = MIType.eUInt64; desc[1].size = 8; desc[1].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_AbyssDBID;
                case 1:
                    return m_OpenTime;
                default: return 0;
            }
        }
    }
    public class ABYSS_OPEN_ACK : CMessage
    {
        /// <summary>
        /// Carries only one eagerly created abyss record, described as a single eMessage with count
        /// 0.
        /// </summary>
        public HeaderProto.SAbyssRsServerInfo m_AbyssInfo = new HeaderProto.SAbyssRsServerInfo();
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[1];
            desc[0].name = "AbyssInfo"; desc[0].type = MIType.eMessage; desc[0].size = 0; desc[0].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_AbyssInfo;
                default: return 0;
            }
        }
    }

    public class ABYSS_OPEN_NTF : CMessage
    {
        /// <summary>
        /// The count is a signed int here, unlike the uint counts in the friend messages.
        /// </summary>
        public int m_AbyssCount = new int();
        /// <summary>
        /// SAbyssRsServerInfo is a class, so all 50 slots start null. m_AbyssCount is set
        /// independently of how many slots are filled.
        /// </summary>
        public HeaderProto.SAbyssRsServerInfo[] m_AbyssInfo = new HeaderProto.SAbyssRsServerInfo[50];
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[2];
            desc[0].name = "AbyssCount"; desc[0].type = MIType.eInt; desc[0].size = 4; desc[0].count = 0;
            // Count 50 matches the allocation above. Changing one without the other would make the
            // descriptor disagree with the array actually returned by GetMemberValue(1).
            desc[1].name = "AbyssInfo"; desc[1].type = MIType.eMessage; desc[1].size = 0; desc[1].count = 50;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_AbyssCount;
                case 1:
                    return m_AbyssInfo;
                default: return 0;
            }
        }
    }

    public class GET_ABYSS_TRIGGER_LIST_REQ : CMessage
    {
        /// <summary>
        /// Carries only a ulong role id, with the same single eUInt64 descriptor as the other
        /// id-only requests in this file.
        /// </summary>
        public ulong m_RoleDBID = new ulong();
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] desc = new sMemberInfo[1];
            desc[0].name = "RoleDBID"; desc[0].type = MIType.eUInt64; desc[0].size = 8; desc[0].count = 0;
            return desc;
        }
        /// <summary>
        /// Only index 0 maps to a member. Every other index falls through to the boxed int 0.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_RoleDBID;
                default: return 0;
            }
        }
    }

}
