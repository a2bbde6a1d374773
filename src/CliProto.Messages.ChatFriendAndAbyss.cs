/*
 * Defines the message classes for chat, friends, friend action points, friend assists, the abyss
 * and DIANJIN, all deriving from CMessage. A class with data lists its members through GetDesc as
 * name, type, byte size and element count. GetMemberValue returns the member at the same position,
 * so descriptor entry i and switch case i must name the same field, or values and descriptions
 * drift apart. Constructors of classes that declare a static_id copy it into the inherited id
 * field. Most classes wrap one nested HeaderProto payload; a few hold plain numbers or a
 * fixed-size array of nested records.
 */
using System;

public partial class CliProto
{
    /**
    * 聊天
    */
    public partial class CS_CHAT : CMessage
    {
        /// <summary>
        /// Describes one nested-message member named Chat. Size 0 and count 0 are what this file
        /// uses for a single nested message, as opposed to a fixed-width scalar or an array. A
        /// fresh array is built on every call, so a caller that edits the result does not change
        /// later results.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Chat";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        /// <summary>
        /// Index 0 returns m_Chat, matching position 0 in GetDesc. Any other index falls through to
        /// a boxed int 0 instead of throwing, so an out-of-range index looks the same as a numeric
        /// field that holds zero.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Chat;
            }
            return 0;
        }
    };

    public class SC_CHAT : CMessage
    {
        /// <summary>
        /// The payload is created with the instance, so GetMemberValue(0) hands back a non-null
        /// nested message even before any field of it is filled.
        /// </summary>
        public HeaderProto.SCHAT m_Chat = new HeaderProto.SCHAT();
        /// <summary>
        /// static_id is a mutable static read at construction time, so changing it later affects
        /// only instances created afterwards; existing ones keep the id they copied.
        /// </summary>
        public SC_CHAT() { id = static_id; }
        /// <summary>
        /// No two classes in this file share an id; a new message added here needs a value not
        /// already used, and it must fit in a ushort (0 to 65535).
        /// </summary>
        public static ushort static_id = 2601;

        /// <summary>
        /// Same single-entry layout as the chat request above: one nested message named Chat, size
        /// 0, count 0.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Chat";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        /// <summary>
        /// Returns the SCHAT payload for index 0 and a boxed 0 for anything else, such as -1 or 1.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Chat;
            }
            return 0;
        }
    };

    public class SC_CHAT_ACK : CMessage
    {
        /// <summary>
        /// Signed error value; GetDesc declares it eInt with size 4, which must stay in step with
        /// this C# type if it is ever changed.
        /// </summary>
        public int m_Error;
        /// <summary>
        /// Unsigned value, declared eUInt with size 4 in GetDesc; a switch to a wider type would
        /// need the descriptor size changed to match.
        /// </summary>
        public uint m_CooldownTime;
        public SC_CHAT_ACK() { id = static_id; }
        public static ushort static_id = 2602;

        public override sMemberInfo[] GetDesc()
        {
            // Two entries in declaration order, Error then CooldownTime, 4 bytes each, 8 bytes of
            // scalar data in all.
            sMemberInfo[] d = new sMemberInfo[2];
            d[0].name = "Error";
            d[0].type = sMemberInfo.MIType.eInt;
            d[0].size = 4;
            d[0].count = 0;
            d[1].name = "CooldownTime";
            d[1].type = sMemberInfo.MIType.eUInt;
            d[1].size = 4;
            d[1].count = 0;
            return d;
        }

        /// <summary>
        /// Case 0 boxes m_Error as an int and case 1 boxes m_CooldownTime as a uint. Callers
        /// unboxing these must use the exact type, because unboxing a boxed uint as int throws in
        /// C#.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Error;
                case 1: return m_CooldownTime;
            }
            // Fallback for indices other than 0 and 1; the boxed value is an int, even though case
            // 1 yields a uint.
            return 0;
        }
    };

    // 好友列表请求
    public class CS_FRIENDS_LIST_REQ : CMessage
    {
        /// <summary>
        /// Carries only its id. It overrides neither GetDesc nor GetMemberValue, so whatever
        /// CMessage defines for those applies. Its id 2821 is the highest of the friend ids 2800 to
        /// 2821 in this file.
        /// </summary>
        public CS_FRIENDS_LIST_REQ() { id = static_id; }
        public static ushort static_id = 2821;

    };

    public class SC_FRIENDS_LIST_NTF : CMessage
    {
        /// <summary>
        /// Nested payload for the friend list; GetDesc exposes it as the single message member
        /// Info.
        /// </summary>
        public HeaderProto.FRIENDS_LIST_NTF m_Info = new HeaderProto.FRIENDS_LIST_NTF();
        public SC_FRIENDS_LIST_NTF() { id = static_id; }
        /// <summary>
        /// Id 2800 opens the friend range; the classes below follow in order from 2801 to 2820.
        /// </summary>
        public static ushort static_id = 2800;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Info";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;
            }
            return 0;
        }
    };

    public class SC_FRIEND_EPINFO_NTF : CMessage
    {
        /// <summary>
        /// The four fields are plain ints declared in the same order GetDesc lists them: EPSent,
        /// EPSendMax, EPRecv, EPRecvMax.
        /// </summary>
        public int m_EPSent;
        public int m_EPSendMax;
        public int m_EPRecv;
        public int m_EPRecvMax;
        public SC_FRIEND_EPINFO_NTF() { id = static_id; }
        /// <summary>
        /// Id 2820, placed between the assist select acknowledgement at 2819 and the friend list
        /// request at 2821.
        /// </summary>
        public static ushort static_id = 2820;

        public override sMemberInfo[] GetDesc()
        {
            // Four eInt entries of 4 bytes each, 16 bytes in total. Reordering the fields here
            // without reordering the switch below would swap the values reported for each name.
            sMemberInfo[] d = new sMemberInfo[4];
            d[0].name = "EPSent";
            d[0].type = sMemberInfo.MIType.eInt;
            d[0].size = 4;
            d[0].count = 0;
            d[1].name = "EPSendMax";
            d[1].type = sMemberInfo.MIType.eInt;
            d[1].size = 4;
            d[1].count = 0;
            d[2].name = "EPRecv";
            d[2].type = sMemberInfo.MIType.eInt;
            d[2].size = 4;
            d[2].count = 0;
            d[3].name = "EPRecvMax";
            d[3].type = sMemberInfo.MIType.eInt;
            d[3].size = 4;
            d[3].count = 0;
            return d;
        }

        /// <summary>
        /// Cases 0 to 3 map one-to-one onto the descriptor entries; for example, index 2 yields
        /// m_EPRecv because entry 2 is named EPRecv.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_EPSent;
                case 1: return m_EPSendMax;
                case 2: return m_EPRecv;
                case 3: return m_EPRecvMax;
            }
            return 0;
        }
    };

    public class CS_QUERY_ROLE_REQ : CMessage
    {
        /// <summary>
        /// Request payload of type QUERY_ROLE_REQ. The next class carries QUERY_ROLE_ACK with the
        /// following id, 2802.
        /// </summary>
        public HeaderProto.QUERY_ROLE_REQ m_Info = new HeaderProto.QUERY_ROLE_REQ();
        public CS_QUERY_ROLE_REQ() { id = static_id; }
        public static ushort static_id = 2801;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Info";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        /// <summary>
        /// Index 0 returns the nested request object itself, not a copy, so changes made through
        /// the returned reference show up in m_Info.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;
            }
            return 0;
        }
    };

    public class SC_QUERY_ROLE_ACK : CMessage
    {
        /// <summary>
        /// Reply payload of type QUERY_ROLE_ACK, exposed as member Info.
        /// </summary>
        public HeaderProto.QUERY_ROLE_ACK m_Info = new HeaderProto.QUERY_ROLE_ACK();
        public SC_QUERY_ROLE_ACK() { id = static_id; }
        public static ushort static_id = 2802;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Info";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;
            }
            return 0;
        }
    };

    public class CS_ADD_FRIEND_REQ : CMessage
    {
        /// <summary>
        /// Payload for the add-friend request, id 2803; its ADD_FRIEND_ACK counterpart follows with
        /// 2804.
        /// </summary>
        public HeaderProto.ADD_FRIEND_REQ m_Info = new HeaderProto.ADD_FRIEND_REQ();
        public CS_ADD_FRIEND_REQ() { id = static_id; }
        public static ushort static_id = 2803;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Info";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;
            }
            return 0;
        }
    };

    public class SC_ADD_FRIEND_ACK : CMessage
    {
        /// <summary>
        /// Nested ADD_FRIEND_ACK object created eagerly, like every HeaderProto payload in this
        /// file.
        /// </summary>
        public HeaderProto.ADD_FRIEND_ACK m_Info = new HeaderProto.ADD_FRIEND_ACK();
        public SC_ADD_FRIEND_ACK() { id = static_id; }
        public static ushort static_id = 2804;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Info";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;
            }
            return 0;
        }
    };

    public class CS_REMOVE_FRIEND_REQ : CMessage
    {
        /// <summary>
        /// REMOVE_FRIEND_REQ payload under id 2805; SC_REMOVE_FRIEND_ACK follows with 2806.
        /// </summary>
        public HeaderProto.REMOVE_FRIEND_REQ m_Info = new HeaderProto.REMOVE_FRIEND_REQ();
        public CS_REMOVE_FRIEND_REQ() { id = static_id; }
        public static ushort static_id = 2805;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Info";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;
            }
            return 0;
        }
    };

    public class SC_REMOVE_FRIEND_ACK : CMessage
    {
        /// <summary>
        /// REMOVE_FRIEND_ACK payload, member Info, id 2806.
        /// </summary>
        public HeaderProto.REMOVE_FRIEND_ACK m_Info = new HeaderProto.REMOVE_FRIEND_ACK();
        public SC_REMOVE_FRIEND_ACK() { id = static_id; }
        public static ushort static_id = 2806;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Info";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;
            }
            return 0;
        }
    };

    public class CS_DONATE_ACTION_POINT_REQ : CMessage
    {
        /// <summary>
        /// DONATE_ACTION_POINT_REQ payload, id 2807. The acknowledgement and an OTHER notification
        /// use 2808 and 2809, each with its own HeaderProto type.
        /// </summary>
        public HeaderProto.DONATE_ACTION_POINT_REQ m_Info = new HeaderProto.DONATE_ACTION_POINT_REQ();
        public CS_DONATE_ACTION_POINT_REQ() { id = static_id; }
        public static ushort static_id = 2807;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Info";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;
            }
            return 0;
        }
    };

    public class SC_DONATE_ACTION_POINT_ACK : CMessage
    {
        /// <summary>
        /// DONATE_ACTION_POINT_ACK payload under id 2808.
        /// </summary>
        public HeaderProto.DONATE_ACTION_POINT_ACK m_Info = new HeaderProto.DONATE_ACTION_POINT_ACK();
        public SC_DONATE_ACTION_POINT_ACK() { id = static_id; }
        public static ushort static_id = 2808;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Info";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;
            }
            return 0;
        }
    };

    public class SC_DONATE_ACTION_POINT_OTHER_NTF : CMessage
    {
        /// <summary>
        /// Notification payload of its own type, DONATE_ACTION_POINT_OTHER_NTF, distinct from the
        /// acknowledgement type above even though both wrap a single Info member.
        /// </summary>
        public HeaderProto.DONATE_ACTION_POINT_OTHER_NTF m_Info = new HeaderProto.DONATE_ACTION_POINT_OTHER_NTF();
        public SC_DONATE_ACTION_POINT_OTHER_NTF() { id = static_id; }
        public static ushort static_id = 2809;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Info";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;
            }
            return 0;
        }
    };

    public class CS_RECEIVE_ACTION_POINT_REQ : CMessage
    {
        /// <summary>
        /// RECEIVE_ACTION_POINT_REQ payload, id 2810, answered in layout by
        /// RECEIVE_ACTION_POINT_ACK at 2811.
        /// </summary>
        public HeaderProto.RECEIVE_ACTION_POINT_REQ m_Info = new HeaderProto.RECEIVE_ACTION_POINT_REQ();
        public CS_RECEIVE_ACTION_POINT_REQ() { id = static_id; }
        public static ushort static_id = 2810;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Info";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;
            }
            return 0;
        }
    };

    public class SC_RECEIVE_ACTION_POINT_ACK : CMessage
    {
        /// <summary>
        /// RECEIVE_ACTION_POINT_ACK payload, member Info.
        /// </summary>
        public HeaderProto.RECEIVE_ACTION_POINT_ACK m_Info = new HeaderProto.RECEIVE_ACTION_POINT_ACK();
        public SC_RECEIVE_ACTION_POINT_ACK() { id = static_id; }
        public static ushort static_id = 2811;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Info";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;
            }
            return 0;
        }
    };

    public class CS_RESPONSE_ADD_FRIEND_REQ : CMessage
    {
        /// <summary>
        /// RESPONSE_ADD_FRIEND_REQ payload, id 2812. It is a client-to-server class with a separate
        /// type from the ADD_FRIEND_REQ used at 2803.
        /// </summary>
        public HeaderProto.RESPONSE_ADD_FRIEND_REQ m_Info = new HeaderProto.RESPONSE_ADD_FRIEND_REQ();
        public CS_RESPONSE_ADD_FRIEND_REQ() { id = static_id; }
        public static ushort static_id = 2812;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Info";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;
            }
            return 0;
        }
    };

    public class SC_REQUEST_ADD_FRIEND_NTF : CMessage
    {
        /// <summary>
        /// REQUEST_ADD_FRIEND_NTF payload, id 2813.
        /// </summary>
        public HeaderProto.REQUEST_ADD_FRIEND_NTF m_Info = new HeaderProto.REQUEST_ADD_FRIEND_NTF();
        public SC_REQUEST_ADD_FRIEND_NTF() { id = static_id; }
        public static ushort static_id = 2813;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Info";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;
            }
            return 0;
        }
    };

    public class SC_FRIEND_INFO_CHANGE_NTF : CMessage
    {
        /// <summary>
        /// FRIEND_INFO_CHANGE_NTF payload, id 2814.
        /// </summary>
        public HeaderProto.FRIEND_INFO_CHANGE_NTF m_Info = new HeaderProto.FRIEND_INFO_CHANGE_NTF();
        public SC_FRIEND_INFO_CHANGE_NTF() { id = static_id; }
        public static ushort static_id = 2814;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Info";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;
            }
            return 0;
        }
    };

    public class SC_FRIEND_REMOVE_INVITE_NTF : CMessage
    {
        /// <summary>
        /// FRIEND_REMOVE_INVITE_NTF payload, id 2815.
        /// </summary>
        public HeaderProto.FRIEND_REMOVE_INVITE_NTF m_Info = new HeaderProto.FRIEND_REMOVE_INVITE_NTF();
        public SC_FRIEND_REMOVE_INVITE_NTF() { id = static_id; }
        public static ushort static_id = 2815;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Info";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;
            }
            return 0;
        }
    };

    public class CS_FRIEND_ASSIST_LIST_REQ : CMessage
    {
        /// <summary>
        /// FRIEND_ASSIST_LIST_REQ payload, id 2816. Its reply at 2817 does not wrap a single
        /// HeaderProto type but holds a count and an array of SAssistBattleInfo records.
        /// </summary>
        public HeaderProto.FRIEND_ASSIST_LIST_REQ m_Info = new HeaderProto.FRIEND_ASSIST_LIST_REQ();
        public CS_FRIEND_ASSIST_LIST_REQ() { id = static_id; }
        public static ushort static_id = 2816;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Info";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;
            }
            return 0;
        }
    };

    public class SAssistBattleInfo : CMessage
    {
        /// <summary>
        /// First of two nested members: a HeaderProto.SAssistBattlePersonInfo, listed as Assistor
        /// at descriptor position 0.
        /// </summary>
        public HeaderProto.SAssistBattlePersonInfo m_Assistor = new HeaderProto.SAssistBattlePersonInfo();
        /// <summary>
        /// Second nested member, taken from CliProto's own SPetInfo rather than from HeaderProto,
        /// listed as BattlePet at position 1.
        /// </summary>
        public CliProto.SPetInfo m_BattlePet = new CliProto.SPetInfo();
        /// <summary>
        /// Sets no id, unlike the numbered messages in this file, so id keeps whatever CMessage
        /// gives it. In this file the class serves as the element type of
        /// SC_FRIEND_ASSIST_LIST_ACK.m_Assistors.
        /// </summary>
        public SAssistBattleInfo() { }

        public override sMemberInfo[] GetDesc()
        {
            // Two nested-message entries, each with size 0 and count 0, in field order Assistor
            // then BattlePet.
            sMemberInfo[] d = new sMemberInfo[2];
            d[0].name = "Assistor";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            d[1].name = "BattlePet";
            d[1].type = sMemberInfo.MIType.eMessage;
            d[1].size = 0;
            d[1].count = 0;
            return d;
        }

        /// <summary>
        /// Index 0 returns the assistor record and index 1 the pet record. Any other index returns
        /// a boxed 0, so a caller walking the descriptor must stop at its length, 2.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Assistor;
                case 1: return m_BattlePet;
            }
            return 0;
        }
    };

    public class SC_FRIEND_ASSIST_LIST_ACK : CMessage
    {
        /// <summary>
        /// Byte-wide count, declared eByte with size 1 in GetDesc, so it can hold values from 0 to
        /// 255.
        /// </summary>
        public byte m_Count;
        /// <summary>
        /// Array of nested records. The constructor allocates 30 slots, and each slot is null until
        /// it is assigned, because SAssistBattleInfo is a class.
        /// </summary>
        public SAssistBattleInfo[] m_Assistors;
        /// <summary>
        /// The length 30 here and the count 30 in GetDesc must agree; resizing one without the
        /// other makes the descriptor misstate the array.
        /// </summary>
        public SC_FRIEND_ASSIST_LIST_ACK() { id = static_id; m_Assistors = new SAssistBattleInfo[30]; }
        public static ushort static_id = 2817;

        public override sMemberInfo[] GetDesc()
        {
            // Entry 0 is the byte Count; entry 1 is Assistors, described as eMessage with size 0
            // and count 30, the only entry in this file with a non-zero count.
            sMemberInfo[] d = new sMemberInfo[2];
            d[0].name = "Count";
            d[0].type = sMemberInfo.MIType.eByte;
            d[0].size = 1;
            d[0].count = 0;
            d[1].name = "Assistors";
            d[1].type = sMemberInfo.MIType.eMessage;
            d[1].size = 0;
            d[1].count = 30;
            return d;
        }

        /// <summary>
        /// Index 1 returns the whole array, null slots included, rather than a single element;
        /// callers index into it themselves.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Count;
                case 1: return m_Assistors;
            }
            return 0;
        }
    };

    public class CS_SELECT_FRIEND_ASSIST_REQ : CMessage
    {
        /// <summary>
        /// SELECT_FRIEND_ASSIST_REQ payload, id 2818.
        /// </summary>
        public HeaderProto.SELECT_FRIEND_ASSIST_REQ m_Info = new HeaderProto.SELECT_FRIEND_ASSIST_REQ();
        public CS_SELECT_FRIEND_ASSIST_REQ() { id = static_id; }
        public static ushort static_id = 2818;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Info";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;
            }
            return 0;
        }
    };

    public class SC_SELECT_FRIEND_ASSIST_ACK : CMessage
    {
        /// <summary>
        /// SELECT_FRIEND_ASSIST_ACK payload, id 2819.
        /// </summary>
        public HeaderProto.SELECT_FRIEND_ASSIST_ACK m_Info = new HeaderProto.SELECT_FRIEND_ASSIST_ACK();
        public SC_SELECT_FRIEND_ASSIST_ACK() { id = static_id; }
        public static ushort static_id = 2819;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Info";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;
            }
            return 0;
        }
    };

    public class SC_ABYSS_TRIGGER_ACK : CMessage
    {
        /// <summary>
        /// ABYSS_TRIGGER_ACK payload. Id 3000 starts the abyss range, which continues through 3009
        /// and then jumps to 3011 and 3016.
        /// </summary>
        public HeaderProto.ABYSS_TRIGGER_ACK m_Info = new HeaderProto.ABYSS_TRIGGER_ACK();
        public SC_ABYSS_TRIGGER_ACK() { id = static_id; }
        public static ushort static_id = 3000;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Info";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;
            }
            return 0;
        }
    };

    public class CS_ABYSS_OPEN_REQ : CMessage
    {
        /// <summary>
        /// ABYSS_OPEN_REQ payload, id 3001.
        /// </summary>
        public HeaderProto.ABYSS_OPEN_REQ m_Info = new HeaderProto.ABYSS_OPEN_REQ();
        public CS_ABYSS_OPEN_REQ() { id = static_id; }
        public static ushort static_id = 3001;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Info";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;
            }
            return 0;
        }
    };

    public class SC_ABYSS_OPEN_ACK : CMessage
    {
        /// <summary>
        /// ABYSS_OPEN_ACK payload, id 3002.
        /// </summary>
        public HeaderProto.ABYSS_OPEN_ACK m_Info = new HeaderProto.ABYSS_OPEN_ACK();
        public SC_ABYSS_OPEN_ACK() { id = static_id; }
        public static ushort static_id = 3002;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Info";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;
            }
            return 0;
        }
    };

    // 深渊开启通知
    public class SC_ABYSS_OPEN_NTF : CMessage
    {
        /// <summary>
        /// Reuses the ABYSS_OPEN_ACK type as its payload, so this notification (3003) and the
        /// acknowledgement at 3002 share one nested layout; a change to that type affects both.
        /// </summary>
        public HeaderProto.ABYSS_OPEN_ACK m_Info = new HeaderProto.ABYSS_OPEN_ACK();
        public SC_ABYSS_OPEN_NTF() { id = static_id; }
        public static ushort static_id = 3003;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Info";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;
            }
            return 0;
        }
    };

    public class CS_GET_ABYSS_TRIGGER_LIST_REQ : CMessage
    {
        /// <summary>
        /// GET_ABYSS_TRIGGER_LIST_REQ payload, id 3004.
        /// </summary>
        public HeaderProto.GET_ABYSS_TRIGGER_LIST_REQ m_Info = new HeaderProto.GET_ABYSS_TRIGGER_LIST_REQ();
        public CS_GET_ABYSS_TRIGGER_LIST_REQ() { id = static_id; }
        public static ushort static_id = 3004;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Info";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;
            }
            return 0;
        }
    };

    public class SC_GET_ABYSS_TRIGGER_LIST_ACK : CMessage
    {
        /// <summary>
        /// GET_ABYSS_TRIGGER_LIST_ACK payload, id 3005.
        /// </summary>
        public HeaderProto.GET_ABYSS_TRIGGER_LIST_ACK m_Info = new HeaderProto.GET_ABYSS_TRIGGER_LIST_ACK();
        public SC_GET_ABYSS_TRIGGER_LIST_ACK() { id = static_id; }
        public static ushort static_id = 3005;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Info";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;
            }
            return 0;
        }
    };

    public class CS_GET_ABYSS_OPEN_LIST_REQ : CMessage
    {
        /// <summary>
        /// GET_ABYSS_OPEN_LIST_REQ payload, id 3006.
        /// </summary>
        public HeaderProto.GET_ABYSS_OPEN_LIST_REQ m_Info = new HeaderProto.GET_ABYSS_OPEN_LIST_REQ();
        public CS_GET_ABYSS_OPEN_LIST_REQ() { id = static_id; }
        public static ushort static_id = 3006;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Info";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;
            }
            return 0;
        }
    };

    public class SC_GET_ABYSS_OPEN_LIST_ACK : CMessage
    {
        /// <summary>
        /// GET_ABYSS_OPEN_LIST_ACK payload, id 3007. The same nested type also appears as the
        /// second member of SC_ENTER_ABYSS_ACK.
        /// </summary>
        public HeaderProto.GET_ABYSS_OPEN_LIST_ACK m_Info = new HeaderProto.GET_ABYSS_OPEN_LIST_ACK();
        public SC_GET_ABYSS_OPEN_LIST_ACK() { id = static_id; }
        public static ushort static_id = 3007;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Info";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;
            }
            return 0;
        }
    };

    // 获取深渊挑战记录列表
    public class CS_GET_ABYSS_OPEN_REC_REQ : CMessage
    {
        /// <summary>
        /// GET_ABYSS_OPEN_REC_REQ payload, id 3008.
        /// </summary>
        public HeaderProto.GET_ABYSS_OPEN_REC_REQ m_Info = new HeaderProto.GET_ABYSS_OPEN_REC_REQ();
        public CS_GET_ABYSS_OPEN_REC_REQ() { id = static_id; }
        public static ushort static_id = 3008;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Info";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;
            }
            return 0;
        }
    };

    // 获取深渊挑战记录列表
    public class SC_GET_ABYSS_OPEN_REC_ACK : CMessage
    {
        /// <summary>
        /// GET_ABYSS_OPEN_REC_ACK payload, id 3009.
        /// </summary>
        public HeaderProto.GET_ABYSS_OPEN_REC_ACK m_Info = new HeaderProto.GET_ABYSS_OPEN_REC_ACK();
        public SC_GET_ABYSS_OPEN_REC_ACK() { id = static_id; }
        public static ushort static_id = 3009;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Info";
            d[0].type = sMemberInfo.MIType.eMessage;
            d[0].size = 0;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;
            }
            return 0;
        }
    };

    public class SC_ENTER_ABYSS_ACK : CMessage
    {
        /// <summary>
        /// Unsigned result placed before the payload; GetDesc lists it first as eUInt with size 4.
        /// </summary>
        public uint m_Result;
        /// <summary>
        /// Same nested type as in SC_GET_ABYSS_OPEN_LIST_ACK, so entering and listing share one
        /// layout for Info.
        /// </summary>
        public HeaderProto.GET_ABYSS_OPEN_LIST_ACK m_Info = new HeaderProto.GET_ABYSS_OPEN_LIST_ACK();
        public SC_ENTER_ABYSS_ACK() { id = static_id; }
        public static ushort static_id = 3011;

        public override sMemberInfo[] GetDesc()
        {
            // Two entries that mix a scalar and a nested message: Result (4 bytes, count 0) at
            // position 0, then Info (size 0) at position 1.
            sMemberInfo[] d = new sMemberInfo[2];
            d[0].name = "Result";
            d[0].type = sMemberInfo.MIType.eUInt;
            d[0].size = 4;
            d[0].count = 0;
            d[1].name = "Info";
            d[1].type = sMemberInfo.MIType.eMessage;
            d[1].size = 0;
            d[1].count = 0;
            return d;
        }

        /// <summary>
        /// Case 0 boxes the uint result and case 1 returns the nested object, mirroring the
        /// descriptor order.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Result;
                case 1: return m_Info;
            }
            return 0;
        }
    };

    public class SC_ABYSS_RUN_NTF : CMessage
    {
        /// <summary>
        /// 64-bit unsigned value, described as eUInt64 with size 8; it is the only member of this
        /// class.
        /// </summary>
        public ulong m_ActivityAbyssDBID;
        public SC_ABYSS_RUN_NTF() { id = static_id; }
        public static ushort static_id = 3016;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "ActivityAbyssDBID";
            d[0].type = sMemberInfo.MIType.eUInt64;
            d[0].size = 8;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_ActivityAbyssDBID;
            }
            return 0;
        }
    };

    // 点金请求
    public class CS_DIANJIN_REQ : CMessage
    {
        /// <summary>
        /// Signed int selector, described as eInt with size 4; the acknowledgement at 3031 carries
        /// an m_Type field of the same type as its first member.
        /// </summary>
        public int m_Type;
        public CS_DIANJIN_REQ() { id = static_id; }
        public static ushort static_id = 3030;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] d = new sMemberInfo[1];
            d[0].name = "Type";
            d[0].type = sMemberInfo.MIType.eInt;
            d[0].size = 4;
            d[0].count = 0;
            return d;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Type;
            }
            return 0;
        }
    };

    // 点金点击后反馈
    public class SC_DIANJIN_ACK : CMessage
    {
        /// <summary>
        /// Fields are listed in GetDesc in declaration order, which fixes the indices 0 to 5 used
        /// by GetMemberValue.
        /// </summary>
        public int m_Type;
        public int m_AvailableTimes;
        public int m_UsedTimes;
        /// <summary>
        /// 64-bit signed value; GetDesc declares it eInt64 with size 8, and m_Add below uses the
        /// same width.
        /// </summary>
        public long m_Cost;
        public long m_Add;
        public int m_Crit;      // 暴击倍率
        public SC_DIANJIN_ACK() { id = static_id; }
        public static ushort static_id = 3031;

        public override sMemberInfo[] GetDesc()
        {
            // Six entries with sizes 4, 4, 4, 8, 8 and 4, which add up to 32 bytes. The two 8-byte
            // entries sit at positions 3 and 4, between the int fields.
            sMemberInfo[] d = new sMemberInfo[6];
            d[0].name = "Type";
            d[0].type = sMemberInfo.MIType.eInt;
            d[0].size = 4;
            d[0].count = 0;
            d[1].name = "AvailableTimes";
            d[1].type = sMemberInfo.MIType.eInt;
            d[1].size = 4;
            d[1].count = 0;
            d[2].name = "UsedTimes";
            d[2].type = sMemberInfo.MIType.eInt;
            d[2].size = 4;
            d[2].count = 0;
            d[3].name = "Cost";
            d[3].type = sMemberInfo.MIType.eInt64;
            d[3].size = 8;
            d[3].count = 0;
            d[4].name = "Add";
            d[4].type = sMemberInfo.MIType.eInt64;
            d[4].size = 8;
            d[4].count = 0;
            d[5].name = "Crit";
            d[5].type = sMemberInfo.MIType.eInt;
            d[5].size = 4;
            d[5].count = 0;
            return d;
        }

        /// <summary>
        /// Each case returns the field of the matching descriptor entry. For example, index 3
        /// yields m_Cost boxed as a long, which must be unboxed as long, not int.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Type;
                case 1: return m_AvailableTimes;
                case 2: return m_UsedTimes;
                case 3: return m_Cost;
                case 4: return m_Add;
                case 5: return m_Crit;
            }
            return 0;
        }
    };

    // 点金信息请求
    public class CS_DIANJIN_INFO_REQ : CMessage
    {
        /// <summary>
        /// Like CS_FRIENDS_LIST_REQ, it carries only its id (3032) and overrides neither GetDesc
        /// nor GetMemberValue here.
        /// </summary>
        public CS_DIANJIN_INFO_REQ() { id = static_id; }
        public static ushort static_id = 3032;
    };

    // 点金信息反馈
    public partial class SC_DIANJIN_INFO_ACK : CMessage
    {
        /// <summary>
        /// Two int fields with id 3033. This class body declares no GetDesc or GetMemberValue
        /// override, so any member description for it has to come from the rest of the partial
        /// class or from CMessage.
        /// </summary>
        public int m_AvailableTimes;
        public int m_UsedTimes;
        public SC_DIANJIN_INFO_ACK() { id = static_id; }
        public static ushort static_id = 3033;
    };

}
