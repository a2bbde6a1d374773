/*
 * Declares the client protocol message classes with ids 3419 to 3421, 3600 to 3684, 3700 to 3721
 * and 3800 to 3850, each a CMessage subclass nested in the partial CliProto. Every class with an
 * id copies its static_id into the inherited id field in its constructor. Each class that has
 * fields describes them twice, in parallel: GetDesc returns a name, type tag, byte size and fixed
 * element count per member, and GetMemberValue returns the live value at the same index. Array
 * members are allocated to exactly the count their descriptor declares, and nested message members
 * are created by field initializers. SDayQuestInfo and SCardInfoACK set no id and appear here as
 * nested members of other messages.
 */
using System;
public partial class CliProto
{
    /// <summary>
    /// Holds two fixed blocks of five SLevelSelectCardInfo entries, each preceded by its own byte
    /// counter. Its members, types, array lengths and descriptor are identical to SCardInfoACK,
    /// which has no id and is nested inside SC_WB_RESULT_ACK instead.
    /// </summary>
    public class SC_PVP_CARD_NTF : CMessage
    {
        public SC_PVP_CARD_NTF()
            : base()
        {
            // Copies 3419 from the static field at construction time, so each instance keeps the
            // id that static_id held when it was built.
            id = SC_PVP_CARD_NTF.static_id;
            // Both arrays get length 5 to agree with the count of 5 in descriptors 1 and 3. Only
            // the arrays are created here; their slots hold default values until something assigns
            // each entry.
            m_CardInfos = new SLevelSelectCardInfo[5];
            m_TempCardInfos = new SLevelSelectCardInfo[5];
        }
        public static ushort static_id = 3419;
        /// <summary>
        /// m_GetCount and m_TempCount are independent bytes. Nothing in this class ties them to the
        /// array length of 5 or updates them when entries change, so code that fills the arrays
        /// must set them itself.
        /// </summary>
        public byte m_GetCount;
        public SLevelSelectCardInfo[] m_CardInfos;
        public byte m_TempCount;
        public SLevelSelectCardInfo[] m_TempCardInfos;
        /// <summary>
        /// Builds a new descriptor array on every call. Entry order matches GetMemberValue, so
        /// entry 1 ('CardInfos', eMessage, count 5) pairs with GetMemberValue(1) returning
        /// m_CardInfos. Scalar entries record their byte width as size (1 for byte); message-typed
        /// entries record size 0.
        /// </summary>
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[4];
            desc[0].name = "GetCount";
            desc[0].type = CMessage.sMemberInfo.MIType.eByte;
            desc[0].size = 1;
            desc[0].count = 0;
            desc[1].name = "CardInfos";
            desc[1].type = CMessage.sMemberInfo.MIType.eMessage;
            desc[1].size = 0;
            desc[1].count = 5;
            desc[2].name = "TempCount";
            desc[2].type = CMessage.sMemberInfo.MIType.eByte;
            desc[2].size = 1;
            desc[2].count = 0;
            desc[3].name = "TempCardInfos";
            desc[3].type = CMessage.sMemberInfo.MIType.eMessage;
            desc[3].size = 0;
            desc[3].count = 5;
            return desc;
        }
        /// <summary>
        /// Scalar members come back boxed, so the caller gets a copy. Array members come back as
        /// the same array object, so writes through the returned reference change this message.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_GetCount;
                case 1:
                    return this.m_CardInfos;
                case 2:
                    return this.m_TempCount;
                case 3:
                    return this.m_TempCardInfos;
                default:
                    // Any index outside 0 to 3 yields a boxed int 0 rather than null or an
                    // exception. A caller that casts the result to the member's own type, such as
                    // byte, would fail on that default.
                    return 0;
            }
        }
    }
    /// <summary>
    /// Carries a single int. SC_PVP_OPEN_CARD_ACK (3421) has the identical one-field layout and
    /// descriptor, so the two messages differ only by id.
    /// </summary>
    public class CS_PVP_OPEN_CARD_REQ : CMessage
    {
        public CS_PVP_OPEN_CARD_REQ()
            : base()
        {
            id = CS_PVP_OPEN_CARD_REQ.static_id;
        }
        public static ushort static_id = 3420;
        /// <summary>
        /// Signed 32-bit value described as eInt with size 4; this class does not reject negative
        /// values.
        /// </summary>
        public int m_ItemIndex;
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[1];
            desc[0].name = "ItemIndex";
            desc[0].type = CMessage.sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_ItemIndex;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Mirror of CS_PVP_OPEN_CARD_REQ: same field name, type and descriptor, under id 3421.
    /// </summary>
    public class SC_PVP_OPEN_CARD_ACK : CMessage
    {
        public SC_PVP_OPEN_CARD_ACK()
            : base()
        {
            id = SC_PVP_OPEN_CARD_ACK.static_id;
        }
        public static ushort static_id = 3421;
        public int m_ItemIndex;
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[1];
            desc[0].name = "ItemIndex";
            desc[0].type = CMessage.sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_ItemIndex;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Three scalars whose descriptor sizes add up to 6 bytes (1 + 1 + 4). m_VIPSign is the only
    /// unsigned 32-bit member in the class and is tagged eUInt to match its uint type.
    /// </summary>
    public class SC_GIFT_SIGN_NTF : CMessage
    {
        public SC_GIFT_SIGN_NTF()
            : base()
        {
            id = SC_GIFT_SIGN_NTF.static_id;
        }
        public static ushort static_id = 3600;
        public byte m_CanSign;
        public byte m_SignCount;
        public uint m_VIPSign;
        public override CMessage.sMemberInfo[] GetDesc()
        {
            // The descriptor order CanSign, SignCount, VIPSign must stay in step with the switch
            // cases 0, 1 and 2 below. Reordering one without the other makes a name describe the
            // wrong value.
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[3];
            desc[0].name = "CanSign";
            desc[0].type = CMessage.sMemberInfo.MIType.eByte;
            desc[0].size = 1;
            desc[0].count = 0;
            desc[1].name = "SignCount";
            desc[1].type = CMessage.sMemberInfo.MIType.eByte;
            desc[1].size = 1;
            desc[1].count = 0;
            desc[2].name = "VIPSign";
            desc[2].type = CMessage.sMemberInfo.MIType.eUInt;
            desc[2].size = 4;
            desc[2].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_CanSign;
                case 1:
                    return this.m_SignCount;
                case 2:
                    return this.m_VIPSign;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Both members are bytes, so m_Day can range from 0 to 255. m_IsVIP is a byte rather than a
    /// bool, and the class does not restrict it to 0 or 1.
    /// </summary>
    public class CS_GIFT_SIGN_REQ : CMessage
    {
        public CS_GIFT_SIGN_REQ()
            : base()
        {
            id = CS_GIFT_SIGN_REQ.static_id;
        }
        public static ushort static_id = 3601;
        public byte m_Day;
        public byte m_IsVIP;
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[2];
            desc[0].name = "Day";
            desc[0].type = CMessage.sMemberInfo.MIType.eByte;
            desc[0].size = 1;
            desc[0].count = 0;
            desc[1].name = "IsVIP";
            desc[1].type = CMessage.sMemberInfo.MIType.eByte;
            desc[1].size = 1;
            desc[1].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Day;
                case 1:
                    return this.m_IsVIP;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Repeats the request's Day and IsVIP after a leading OK byte. They sit at indices 1 and 2
    /// instead of 0 and 1, so code that matches a reply to its request by member index must shift
    /// by one.
    /// </summary>
    public class SC_GIFT_SIGN_ACK : CMessage
    {
        public SC_GIFT_SIGN_ACK()
            : base()
        {
            id = SC_GIFT_SIGN_ACK.static_id;
        }
        public static ushort static_id = 3602;
        public byte m_OK;
        public byte m_Day;
        public byte m_IsVIP;
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[3];
            desc[0].name = "OK";
            desc[0].type = CMessage.sMemberInfo.MIType.eByte;
            desc[0].size = 1;
            desc[0].count = 0;
            desc[1].name = "Day";
            desc[1].type = CMessage.sMemberInfo.MIType.eByte;
            desc[1].size = 1;
            desc[1].count = 0;
            desc[2].name = "IsVIP";
            desc[2].type = CMessage.sMemberInfo.MIType.eByte;
            desc[2].size = 1;
            desc[2].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_OK;
                case 1:
                    return this.m_Day;
                case 2:
                    return this.m_IsVIP;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Holds up to 100 uint values in m_Level behind a uint m_Count. The descriptor declares count
    /// 100 with size 4, so by descriptor arithmetic the array takes 400 bytes whatever m_Count
    /// says.
    /// </summary>
    public class SC_GIFT_LEVEL_NTF : CMessage
    {
        public SC_GIFT_LEVEL_NTF()
            : base()
        {
            id = SC_GIFT_LEVEL_NTF.static_id;
            // The length must stay 100 to agree with desc[1].count. Changing one without the other
            // makes the descriptor and the actual value disagree.
            m_Level = new uint[100];
        }
        public static ushort static_id = 3610;
        /// <summary>
        /// m_Count is a full uint, and nothing here caps it at the array's 100 slots.
        /// </summary>
        public uint m_Count;
        public uint[] m_Level;
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[2];
            desc[0].name = "Count";
            desc[0].type = CMessage.sMemberInfo.MIType.eUInt;
            desc[0].size = 4;
            desc[0].count = 0;
            desc[1].name = "Level";
            desc[1].type = CMessage.sMemberInfo.MIType.eUInt;
            desc[1].size = 4;
            desc[1].count = 100;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Count;
                case 1:
                    return this.m_Level;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// The notice carries levels as uint, but this message sends one level as a signed int (eInt).
    /// A uint above int.MaxValue (2147483647) therefore cannot be copied into m_Level without
    /// conversion.
    /// </summary>
    public class CS_GIFT_LEVEL : CMessage
    {
        public CS_GIFT_LEVEL()
            : base()
        {
            id = CS_GIFT_LEVEL.static_id;
        }
        public static ushort static_id = 3611;
        public int m_Level;
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[1];
            desc[0].name = "Level";
            desc[0].type = CMessage.sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Level;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Reusable record that sets no id. Its constructor does not call base() explicitly, so only
    /// the implicit CMessage constructor runs. It serves as the element type of
    /// SC_GIFT_DAY_NTF.m_Info and as the single SC_GIFT_DAY_UPD.m_Info.
    /// </summary>
    public class SDayQuestInfo : CMessage
    {
        public SDayQuestInfo() { }
        public uint m_QuestId;
        public uint m_FinishProgress;
        public byte m_ScoreReceived;
        public override CMessage.sMemberInfo[] GetDesc()
        {
            // Descriptor sizes add up to 9 bytes (4 + 4 + 1). QuestId and FinishProgress are both
            // eUInt, matching their uint fields.
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[3];
            desc[0].name = "QuestId";
            desc[0].type = CMessage.sMemberInfo.MIType.eUInt;
            desc[0].size = 4;
            desc[0].count = 0;
            desc[1].name = "FinishProgress";
            desc[1].type = CMessage.sMemberInfo.MIType.eUInt;
            desc[1].size = 4;
            desc[1].count = 0;
            desc[2].name = "ScoreReceived";
            desc[2].type = CMessage.sMemberInfo.MIType.eByte;
            desc[2].size = 1;
            desc[2].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_QuestId;
                case 1:
                    return this.m_FinishProgress;
                case 2:
                    return this.m_ScoreReceived;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Carries up to 100 SDayQuestInfo records behind a uint counter. The descriptor marks Info as
    /// eMessage with count 100, an array of nested messages rather than a single one.
    /// </summary>
    public class SC_GIFT_DAY_NTF : CMessage
    {
        public SC_GIFT_DAY_NTF()
            : base()
        {
            id = SC_GIFT_DAY_NTF.static_id;
            // Allocates 100 empty slots but no SDayQuestInfo objects. Because SDayQuestInfo is a
            // class, every element is null until it is assigned, unlike the single m_Info in
            // SC_GIFT_DAY_UPD.
            m_Info = new SDayQuestInfo[100];
        }
        public static ushort static_id = 3620;
        /// <summary>
        /// A uint count beside a fixed 100-slot array; values above 100 are not rejected here.
        /// </summary>
        public uint m_Count;
        public SDayQuestInfo[] m_Info;
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[2];
            desc[0].name = "Count";
            desc[0].type = CMessage.sMemberInfo.MIType.eUInt;
            desc[0].size = 4;
            desc[0].count = 0;
            desc[1].name = "Info";
            desc[1].type = CMessage.sMemberInfo.MIType.eMessage;
            desc[1].size = 0;
            desc[1].count = 100;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Count;
                case 1:
                    return this.m_Info;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Single-entry counterpart of SC_GIFT_DAY_NTF. Its one SDayQuestInfo is created by the field
    /// initializer, so m_Info is non-null from construction.
    /// </summary>
    public class SC_GIFT_DAY_UPD : CMessage
    {
        public SC_GIFT_DAY_UPD()
            : base()
        {
            id = SC_GIFT_DAY_UPD.static_id;
        }
        public static ushort static_id = 3621;
        public SDayQuestInfo m_Info = new SDayQuestInfo();
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[1];
            desc[0].name = "Info";
            desc[0].type = CMessage.sMemberInfo.MIType.eMessage;
            desc[0].size = 0;
            // Count 0 marks one nested message rather than an array; the same type carries count
            // 100 in SC_GIFT_DAY_NTF.
            desc[0].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Info;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Sends one uint, the same type as SDayQuestInfo.m_QuestId, so an id read from a received
    /// entry can be copied across without conversion.
    /// </summary>
    public class CS_GIFT_DAY_SCORE_REQ : CMessage
    {
        public CS_GIFT_DAY_SCORE_REQ()
            : base()
        {
            id = CS_GIFT_DAY_SCORE_REQ.static_id;
        }
        public static ushort static_id = 3622;
        public uint m_QuestId;
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[1];
            desc[0].name = "QuestId";
            desc[0].type = CMessage.sMemberInfo.MIType.eUInt;
            desc[0].size = 4;
            desc[0].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_QuestId;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Sends one uint box id. The same uint type is used for BoxID in SC_GIFT_DAY_BOX_ACK and in
    /// the SC_GIFT_DAY_BOX_NTF array, so ids line up across 3623 to 3625.
    /// </summary>
    public class CS_GIFT_DAY_BOX_REQ : CMessage
    {
        public CS_GIFT_DAY_BOX_REQ()
            : base()
        {
            id = CS_GIFT_DAY_BOX_REQ.static_id;
        }
        public static ushort static_id = 3623;
        public uint m_BoxID;
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[1];
            desc[0].name = "BoxID";
            desc[0].type = CMessage.sMemberInfo.MIType.eUInt;
            desc[0].size = 4;
            desc[0].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_BoxID;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Puts a byte result before the echoed uint box id. Descriptor sizes are 1 and 4, and indices
    /// 0 and 1 follow the field order.
    /// </summary>
    public class SC_GIFT_DAY_BOX_ACK : CMessage
    {
        public SC_GIFT_DAY_BOX_ACK()
            : base()
        {
            id = SC_GIFT_DAY_BOX_ACK.static_id;
        }
        public static ushort static_id = 3624;
        public byte m_Result;
        public uint m_BoxID;
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[2];
            desc[0].name = "Result";
            desc[0].type = CMessage.sMemberInfo.MIType.eByte;
            desc[0].size = 1;
            desc[0].count = 0;
            desc[1].name = "BoxID";
            desc[1].type = CMessage.sMemberInfo.MIType.eUInt;
            desc[1].size = 4;
            desc[1].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Result;
                case 1:
                    return this.m_BoxID;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// m_Count is a byte, so it can express up to 255, while the array holds 100 entries. Nothing
    /// here keeps the count within the array length.
    /// </summary>
    public class SC_GIFT_DAY_BOX_NTF : CMessage
    {
        public SC_GIFT_DAY_BOX_NTF()
            : base()
        {
            id = SC_GIFT_DAY_BOX_NTF.static_id;
            // Length 100 matches desc[1].count; the uint elements start at zero.
            m_BoxID = new uint[100];
        }
        public static ushort static_id = 3625;
        public byte m_Count;
        public uint[] m_BoxID;
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[2];
            desc[0].name = "Count";
            desc[0].type = CMessage.sMemberInfo.MIType.eByte;
            desc[0].size = 1;
            desc[0].count = 0;
            desc[1].name = "BoxID";
            desc[1].type = CMessage.sMemberInfo.MIType.eUInt;
            desc[1].size = 4;
            desc[1].count = 100;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Count;
                case 1:
                    return this.m_BoxID;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Carries one fixed 100-byte buffer, described as eByte with size 1 and count 100. There is no
    /// length member, so content must fit in 100 bytes. Shorter content leaves the trailing bytes
    /// at the zero they were allocated with.
    /// </summary>
    public class CS_GIFT_JIHUOMA_REQ : CMessage
    {
        public CS_GIFT_JIHUOMA_REQ()
            : base()
        {
            id = CS_GIFT_JIHUOMA_REQ.static_id;
            // Assigning a new array of a different length would break agreement with
            // desc[0].count, which stays 100.
            m_JiHuoMa = new byte[100];
        }
        public static ushort static_id = 3660;
        public byte[] m_JiHuoMa;
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[1];
            desc[0].name = "JiHuoMa";
            desc[0].type = CMessage.sMemberInfo.MIType.eByte;
            desc[0].size = 1;
            desc[0].count = 100;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_JiHuoMa;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Pairs a byte return code with a HeaderProto.SMultiItems created by the field initializer.
    /// The items member is described as eMessage with count 0, one nested message.
    /// </summary>
    public class SC_GIFT_JIHUOMA_ACK : CMessage
    {
        public SC_GIFT_JIHUOMA_ACK()
            : base()
        {
            id = SC_GIFT_JIHUOMA_ACK.static_id;
        }
        public static ushort static_id = 3661;
        public byte m_Ret;
        public HeaderProto.SMultiItems m_Items = new HeaderProto.SMultiItems();
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[2];
            desc[0].name = "Ret";
            desc[0].type = CMessage.sMemberInfo.MIType.eByte;
            desc[0].size = 1;
            desc[0].count = 0;
            desc[1].name = "Items";
            desc[1].type = CMessage.sMemberInfo.MIType.eMessage;
            desc[1].size = 0;
            desc[1].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Ret;
                case 1:
                    return this.m_Items;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Has no fields and overrides neither GetDesc nor GetMemberValue, so the inherited CMessage
    /// versions apply and only id 3670 identifies it.
    /// </summary>
    public class CS_GIFT_EP_INFO_REQ : CMessage
    {
        public CS_GIFT_EP_INFO_REQ()
            : base()
        {
            id = CS_GIFT_EP_INFO_REQ.static_id;
        }
        public static ushort static_id = 3670;
    }
    /// <summary>
    /// Holds up to 10 int ids behind a byte count. The element type int matches the single
    /// DayFoodID carried by CS_GIFT_RECEIVE_EP_REQ and its reply.
    /// </summary>
    public class SC_GIFT_EP_INFO_ACK : CMessage
    {
        public SC_GIFT_EP_INFO_ACK()
            : base()
        {
            id = SC_GIFT_EP_INFO_ACK.static_id;
            // Length 10 agrees with desc[1].count. Elements start at 0 and are signed, described
            // as eInt with size 4.
            m_DayFoodID = new int[10];
        }
        public static ushort static_id = 3671;
        public byte m_Count;
        public int[] m_DayFoodID;
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[2];
            desc[0].name = "Count";
            desc[0].type = CMessage.sMemberInfo.MIType.eByte;
            desc[0].size = 1;
            desc[0].count = 0;
            desc[1].name = "DayFoodID";
            desc[1].type = CMessage.sMemberInfo.MIType.eInt;
            desc[1].size = 4;
            desc[1].count = 10;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Count;
                case 1:
                    return this.m_DayFoodID;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Sends one signed int id; its descriptor is a single eInt of size 4.
    /// </summary>
    public class CS_GIFT_RECEIVE_EP_REQ : CMessage
    {
        public CS_GIFT_RECEIVE_EP_REQ()
            : base()
        {
            id = CS_GIFT_RECEIVE_EP_REQ.static_id;
        }
        public static ushort static_id = 3672;
        public int m_DayFoodID;
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[1];
            desc[0].name = "DayFoodID";
            desc[0].type = CMessage.sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_DayFoodID;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// A byte Result (size 1) comes before the echoed int DayFoodID (size 4). GetMemberValue(0)
    /// therefore returns a boxed byte.
    /// </summary>
    public class SC_GIFT_RECEIVE_EP_ACK : CMessage
    {
        public SC_GIFT_RECEIVE_EP_ACK()
            : base()
        {
            id = SC_GIFT_RECEIVE_EP_ACK.static_id;
        }
        public static ushort static_id = 3673;
        public byte m_Result;
        public int m_DayFoodID;
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[2];
            desc[0].name = "Result";
            desc[0].type = CMessage.sMemberInfo.MIType.eByte;
            desc[0].size = 1;
            desc[0].count = 0;
            desc[1].name = "DayFoodID";
            desc[1].type = CMessage.sMemberInfo.MIType.eInt;
            desc[1].size = 4;
            desc[1].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Result;
                case 1:
                    return this.m_DayFoodID;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Sends one int GiftID, with the same shape as CS_GIFT_RECEIVE_EP_REQ under a different name
    /// and id.
    /// </summary>
    public class CS_GIFT_RECEIVE_DP_REQ : CMessage
    {
        public CS_GIFT_RECEIVE_DP_REQ()
            : base()
        {
            id = CS_GIFT_RECEIVE_DP_REQ.static_id;
        }
        public static ushort static_id = 3680;
        public int m_GiftID;
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[1];
            desc[0].name = "GiftID";
            desc[0].type = CMessage.sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_GiftID;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Result here is a 4-byte int, unlike the 1-byte Result in SC_GIFT_RECEIVE_EP_ACK. Code shared
    /// between the two replies must not assume the same width or the same boxed type (int versus
    /// byte) from GetMemberValue(0).
    /// </summary>
    public class SC_GIFT_RECEIVE_DP_ACK : CMessage
    {
        public SC_GIFT_RECEIVE_DP_ACK()
            : base()
        {
            id = SC_GIFT_RECEIVE_DP_ACK.static_id;
        }
        public static ushort static_id = 3681;
        public int m_Result;
        public int m_GiftID;
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[2];
            desc[0].name = "Result";
            desc[0].type = CMessage.sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            desc[1].name = "GiftID";
            desc[1].type = CMessage.sMemberInfo.MIType.eInt;
            desc[1].size = 4;
            desc[1].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Result;
                case 1:
                    return this.m_GiftID;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Request without a body; it inherits the CMessage descriptor and value methods unchanged and
    /// is identified only by id 3682.
    /// </summary>
    public class CS_DP_ALL_INFO_REQ : CMessage
    {
        public CS_DP_ALL_INFO_REQ()
            : base()
        {
            id = CS_DP_ALL_INFO_REQ.static_id;
        }
        public static ushort static_id = 3682;
    }
    /// <summary>
    /// Two ints come before a 10-slot int array. By descriptor arithmetic the message spans 4 + 4 +
    /// 4 × 10 = 48 bytes.
    /// </summary>
    public class SC_DP_ALL_INFO_ACK : CMessage
    {
        public SC_DP_ALL_INFO_ACK()
            : base()
        {
            id = SC_DP_ALL_INFO_ACK.static_id;
            m_GotGifts = new int[10];
        }
        public static ushort static_id = 3683;
        public int m_CurDP;
        /// <summary>
        /// m_GotGiftNum is a signed int, and nothing here bounds it to the 10 array slots or keeps
        /// it non-negative.
        /// </summary>
        public int m_GotGiftNum;
        public int[] m_GotGifts;
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[3];
            desc[0].name = "CurDP";
            desc[0].type = CMessage.sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            desc[1].name = "GotGiftNum";
            desc[1].type = CMessage.sMemberInfo.MIType.eInt;
            desc[1].size = 4;
            desc[1].count = 0;
            desc[2].name = "GotGifts";
            desc[2].type = CMessage.sMemberInfo.MIType.eInt;
            desc[2].size = 4;
            desc[2].count = 10;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_CurDP;
                case 1:
                    return this.m_GotGiftNum;
                case 2:
                    return this.m_GotGifts;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Carries only CurDP, with the same int type and descriptor entry as the first member of
    /// SC_DP_ALL_INFO_ACK. A receiver can therefore apply it to the same stored value.
    /// </summary>
    public class SC_DP_CHANGE_NTF : CMessage
    {
        public SC_DP_CHANGE_NTF()
            : base()
        {
            id = SC_DP_CHANGE_NTF.static_id;
        }
        public static ushort static_id = 3684;
        public int m_CurDP;
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[1];
            desc[0].name = "CurDP";
            desc[0].type = CMessage.sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_CurDP;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Empty request, identified only by id 3700, with no member overrides.
    /// </summary>
    public class CS_WB_INFO_REFRESH_REQ : CMessage
    {
        public CS_WB_INFO_REFRESH_REQ()
            : base()
        {
            id = CS_WB_INFO_REFRESH_REQ.static_id;
        }
        public static ushort static_id = 3700;
    }
    /// <summary>
    /// Wraps one HeaderProto.SWorldBossInfo. The same type appears in SC_WB_ENTER_ACK and
    /// SC_WB_RESULT_ACK, each time as a field-initialized single nested message.
    /// </summary>
    public class SC_WB_INFO_REFRESH_ACK : CMessage
    {
        public SC_WB_INFO_REFRESH_ACK()
            : base()
        {
            id = SC_WB_INFO_REFRESH_ACK.static_id;
        }
        public static ushort static_id = 3701;
        public HeaderProto.SWorldBossInfo m_Info = new HeaderProto.SWorldBossInfo();
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[1];
            desc[0].name = "Info";
            desc[0].type = CMessage.sMemberInfo.MIType.eMessage;
            desc[0].size = 0;
            desc[0].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Info;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Sends one int, described as eInt with size 4; this class does not range-check it.
    /// </summary>
    public class CS_WB_ADD_BUF_REQ : CMessage
    {
        public CS_WB_ADD_BUF_REQ()
            : base()
        {
            id = CS_WB_ADD_BUF_REQ.static_id;
        }
        public static ushort static_id = 3702;
        public int m_Type;
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[1];
            desc[0].name = "Type";
            desc[0].type = CMessage.sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Type;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// m_CoolTime is the only 64-bit member in these classes: a ulong tagged eUInt64 with size 8.
    /// Its boxed value from GetMemberValue(1) is therefore a ulong, not an int.
    /// </summary>
    public class SC_WB_ADD_BUF_ACK : CMessage
    {
        public SC_WB_ADD_BUF_ACK()
            : base()
        {
            id = SC_WB_ADD_BUF_ACK.static_id;
        }
        public static ushort static_id = 3703;
        public int m_Result;
        public ulong m_CoolTime;
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[2];
            desc[0].name = "Result";
            desc[0].type = CMessage.sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            desc[1].name = "CoolTime";
            desc[1].type = CMessage.sMemberInfo.MIType.eUInt64;
            desc[1].size = 8;
            desc[1].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Result;
                case 1:
                    return this.m_CoolTime;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Field-less request identified by id 3704, with no overrides.
    /// </summary>
    public class CS_WB_RELIVE_REQ : CMessage
    {
        public CS_WB_RELIVE_REQ()
            : base()
        {
            id = CS_WB_RELIVE_REQ.static_id;
        }
        public static ushort static_id = 3704;
    }
    /// <summary>
    /// One int result, eInt with size 4, and nothing else.
    /// </summary>
    public class SC_WB_RELIVE_ACK : CMessage
    {
        public SC_WB_RELIVE_ACK()
            : base()
        {
            id = SC_WB_RELIVE_ACK.static_id;
        }
        public static ushort static_id = 3705;
        public int m_Result;
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[1];
            desc[0].name = "Result";
            desc[0].type = CMessage.sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Result;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// SC_WB_KILLED_NTF and SC_WB_RUN_NTF below carry no fields, so a receiver can distinguish them
    /// only by id 3706 or 3707.
    /// </summary>
    public class SC_WB_KILLED_NTF : CMessage
    {
        public SC_WB_KILLED_NTF()
            : base()
        {
            id = SC_WB_KILLED_NTF.static_id;
        }
        public static ushort static_id = 3706;
    }
    public class SC_WB_RUN_NTF : CMessage
    {
        public SC_WB_RUN_NTF()
            : base()
        {
            id = SC_WB_RUN_NTF.static_id;
        }
        public static ushort static_id = 3707;
    }
    /// <summary>
    /// Empty request with id 3708 and inherited member methods.
    /// </summary>
    public class CS_WB_ENTER_REQ : CMessage
    {
        public CS_WB_ENTER_REQ()
            : base()
        {
            id = CS_WB_ENTER_REQ.static_id;
        }
        public static ushort static_id = 3708;
    }
    /// <summary>
    /// An int result followed by a nested SWorldBossInfo that exists from construction, so
    /// GetMemberValue(1) on a fresh instance returns an object, not null.
    /// </summary>
    public class SC_WB_ENTER_ACK : CMessage
    {
        public SC_WB_ENTER_ACK()
            : base()
        {
            id = SC_WB_ENTER_ACK.static_id;
        }
        public static ushort static_id = 3709;
        public int m_Result;
        public HeaderProto.SWorldBossInfo m_Info = new HeaderProto.SWorldBossInfo();
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[2];
            desc[0].name = "Result";
            desc[0].type = CMessage.sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            desc[1].name = "Info";
            desc[1].type = CMessage.sMemberInfo.MIType.eMessage;
            desc[1].size = 0;
            desc[1].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Result;
                case 1:
                    return this.m_Info;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Sends two ints and a nested HeaderProto.SUSEITEM. Damage is signed 32-bit, so a value above
    /// int.MaxValue (2147483647) cannot be held in this field.
    /// </summary>
    public class CS_WB_RESULT_REQ : CMessage
    {
        public CS_WB_RESULT_REQ()
            : base()
        {
            id = CS_WB_RESULT_REQ.static_id;
        }
        public static ushort static_id = 3710;
        public int m_Result;
        public int m_Damage;
        /// <summary>
        /// Created by the field initializer, so the nested item is present even when the caller
        /// sets only Result and Damage.
        /// </summary>
        public HeaderProto.SUSEITEM m_UseItem = new HeaderProto.SUSEITEM();
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[3];
            desc[0].name = "Result";
            desc[0].type = CMessage.sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            desc[1].name = "Damage";
            desc[1].type = CMessage.sMemberInfo.MIType.eInt;
            desc[1].size = 4;
            desc[1].count = 0;
            desc[2].name = "UseItem";
            desc[2].type = CMessage.sMemberInfo.MIType.eMessage;
            desc[2].size = 0;
            desc[2].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Result;
                case 1:
                    return this.m_Damage;
                case 2:
                    return this.m_UseItem;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Same four members, types, array lengths and descriptor as SC_PVP_CARD_NTF, but with no id
    /// assignment. SC_WB_RESULT_ACK nests it as m_CardInfo. The two layouts are separate code, so a
    /// change to one does not carry over to the other.
    /// </summary>
    public class SCardInfoACK : CMessage
    {
        public SCardInfoACK()
            : base()
        {
            // As in SC_PVP_CARD_NTF, only the two 5-slot arrays are created; their entries keep
            // default values until assigned.
            m_CardInfos = new SLevelSelectCardInfo[5];
            m_TempCardInfos = new SLevelSelectCardInfo[5];
        }
        public byte m_GetCount;
        public SLevelSelectCardInfo[] m_CardInfos;
        public byte m_TempCount;
        public SLevelSelectCardInfo[] m_TempCardInfos;
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[4];
            desc[0].name = "GetCount";
            desc[0].type = CMessage.sMemberInfo.MIType.eByte;
            desc[0].size = 1;
            desc[0].count = 0;
            desc[1].name = "CardInfos";
            desc[1].type = CMessage.sMemberInfo.MIType.eMessage;
            desc[1].size = 0;
            desc[1].count = 5;
            desc[2].name = "TempCount";
            desc[2].type = CMessage.sMemberInfo.MIType.eByte;
            desc[2].size = 1;
            desc[2].count = 0;
            desc[3].name = "TempCardInfos";
            desc[3].type = CMessage.sMemberInfo.MIType.eMessage;
            desc[3].size = 0;
            desc[3].count = 5;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_GetCount;
                case 1:
                    return this.m_CardInfos;
                case 2:
                    return this.m_TempCount;
                case 3:
                    return this.m_TempCardInfos;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Three members: an int result, a nested SCardInfoACK and a nested SWorldBossInfo. Both nested
    /// members are created eagerly, so GetMemberValue(1) and GetMemberValue(2) return non-null
    /// objects on a fresh instance.
    /// </summary>
    public class SC_WB_RESULT_ACK : CMessage
    {
        public SC_WB_RESULT_ACK()
            : base()
        {
            id = SC_WB_RESULT_ACK.static_id;
        }
        public static ushort static_id = 3711;
        public int m_Result;
        public CliProto.SCardInfoACK m_CardInfo = new CliProto.SCardInfoACK();
        public HeaderProto.SWorldBossInfo m_Info = new HeaderProto.SWorldBossInfo();
        public override CMessage.sMemberInfo[] GetDesc()
        {
            // Two consecutive eMessage entries with count 0. Their order, CardInfo then Info, must
            // match switch cases 1 and 2.
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[3];
            desc[0].name = "Result";
            desc[0].type = CMessage.sMemberInfo.MIType.eInt;
            desc[0].size = 4;
            desc[0].count = 0;
            desc[1].name = "CardInfo";
            desc[1].type = CMessage.sMemberInfo.MIType.eMessage;
            desc[1].size = 0;
            desc[1].count = 0;
            desc[2].name = "Info";
            desc[2].type = CMessage.sMemberInfo.MIType.eMessage;
            desc[2].size = 0;
            desc[2].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Result;
                case 1:
                    return this.m_CardInfo;
                case 2:
                    return this.m_Info;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Field-less request with id 3720 that inherits CMessage's descriptor and value methods.
    /// </summary>
    public class CS_WB_BULLET_SCREEN_REQ : CMessage
    {
        public CS_WB_BULLET_SCREEN_REQ()
            : base()
        {
            id = CS_WB_BULLET_SCREEN_REQ.static_id;
        }
        public static ushort static_id = 3720;
    }
    /// <summary>
    /// One nested HeaderProto.SWBBulletScreens, created at construction and described as a single
    /// eMessage.
    /// </summary>
    public class SC_WB_BULLET_SCREEN_ACK : CMessage
    {
        public SC_WB_BULLET_SCREEN_ACK()
            : base()
        {
            id = SC_WB_BULLET_SCREEN_ACK.static_id;
        }
        public static ushort static_id = 3721;
        public HeaderProto.SWBBulletScreens m_Info = new HeaderProto.SWBBulletScreens();
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[1];
            desc[0].name = "Info";
            desc[0].type = CMessage.sMemberInfo.MIType.eMessage;
            desc[0].size = 0;
            desc[0].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Info;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Wraps a HeaderProto.SRankRoleReq as its only member, named 'Req'. It is field-initialized,
    /// so callers fill its contents rather than assigning a new object.
    /// </summary>
    public class CS_ROLE_RANK_REQ : CMessage
    {
        public CS_ROLE_RANK_REQ()
            : base()
        {
            id = CS_ROLE_RANK_REQ.static_id;
        }
        public static ushort static_id = 3800;
        public HeaderProto.SRankRoleReq m_Req = new HeaderProto.SRankRoleReq();
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[1];
            desc[0].name = "Req";
            desc[0].type = CMessage.sMemberInfo.MIType.eMessage;
            desc[0].size = 0;
            desc[0].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Req;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Single nested SRankRoleAck under the member name 'Ack', described as eMessage with count 0.
    /// </summary>
    public class SC_ROLE_RANK_ACK : CMessage
    {
        public SC_ROLE_RANK_ACK()
            : base()
        {
            id = SC_ROLE_RANK_ACK.static_id;
        }
        public static ushort static_id = 3801;
        public HeaderProto.SRankRoleAck m_Ack = new HeaderProto.SRankRoleAck();
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[1];
            desc[0].name = "Ack";
            desc[0].type = CMessage.sMemberInfo.MIType.eMessage;
            desc[0].size = 0;
            desc[0].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Ack;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Same single-nested shape and 'Ack' member name as SC_ROLE_RANK_ACK, but the member is an
    /// SRankGuildAck. GetMemberValue(0) therefore returns a different type for the two messages.
    /// </summary>
    public class SC_GUILD_RANK_ACK : CMessage
    {
        public SC_GUILD_RANK_ACK()
            : base()
        {
            id = SC_GUILD_RANK_ACK.static_id;
        }
        public static ushort static_id = 3802;
        public HeaderProto.SRankGuildAck m_Ack = new HeaderProto.SRankGuildAck();
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] desc = new CMessage.sMemberInfo[1];
            desc[0].name = "Ack";
            desc[0].type = CMessage.sMemberInfo.MIType.eMessage;
            desc[0].size = 0;
            desc[0].count = 0;
            return desc;
        }
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.m_Ack;
                default:
                    return 0;
            }
        }
    }
    /// <summary>
    /// Empty request with id 3850; it has no fields and overrides neither GetDesc nor
    /// GetMemberValue.
    /// </summary>
    public class CS_SKY_RANK_RECORD_REQ : CMessage
    {
        public CS_SKY_RANK_RECORD_REQ()
            : base()
        {
            id = CS_SKY_RANK_RECORD_REQ.static_id;
        }
        public static ushort static_id = 3850;
    }
}
