/*
 * Declares fixed-layout message classes nested in CliProto, each deriving from CMessage, with ids
 * in the blocks 4852–4855, 4900–4903, 5000–5003, 5100–5102, 5200–5205, 5250–5257, 5300–5303 and
 * 5400. Each class with a static_id copies it into the inherited id field in its constructor, so a
 * new instance is already tagged with its id. Classes without an id, such as S5V5FlagData,
 * SFundInfo and the SPT types, serve as nested members of other messages. Wherever GetDesc is
 * overridden it is paired with a GetMemberValue whose switch returns the field at the same index,
 * and the @gen ID tags on the fields follow the same numbering.
 */
using System;

public partial class CliProto
{
    public partial class S5V5CampFlag : CMessage
    {
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[2];
            descs[0].name = "RoleDBID";
            descs[0].type = sMemberInfo.MIType.eUInt64;
            descs[0].size = 8;
            descs[0].count = 0; // 0 表示非数组
            descs[1].name = "FlagBuffId";
            descs[1].type = sMemberInfo.MIType.eInt;
            descs[1].size = 4;
            descs[1].count = 0; // 0 表示非数组
            return descs;
        }

        /// <summary>
        /// Index 0 returns the 64-bit role id and index 1 the buff id, matching descs[0] and
        /// descs[1]. Both come back boxed as object.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_RoleDBID;
                case 1: return m_FlagBuffId;
            }
            // Any index outside the switch, such as 2 or -1, yields a boxed int 0 rather than an
            // exception. This holds even where the real member would be a ulong or a nested
            // message.
            return 0;
        }

    }

    /// <summary>
    /// Carries a count together with a fixed ten-slot array of S5V5CampFlag entries.
    /// </summary>
    public class SC_5V5_CAMP_FLAG_NTF : CMessage
    {
        /// <summary>
        /// A public static, not a constant, so it can be reassigned at run time. Only instances
        /// built after such a change pick up the new value.
        /// </summary>
        public static ushort static_id = 4852;
        /// <summary>
        /// Index 0 is a plain int that is declared separately from the array, and nothing in this
        /// class ties its value to the ten slots.
        /// </summary>
        public int m_Count;  // @gen(ID=0,MIType=eInt)
        /// <summary>
        /// Allocating the array creates ten null references, not ten S5V5CampFlag objects. Each
        /// slot must be assigned before anything reads its fields.
        /// </summary>
        public S5V5CampFlag[] m_CampFlags = new S5V5CampFlag[10];  // @gen(ID=1,MIType=eMessage)

        /// <summary>
        /// Every constructor that has a static_id follows this pattern. If the id assignment were
        /// dropped, the instance would keep whatever id CMessage gives it by default.
        /// </summary>
        public SC_5V5_CAMP_FLAG_NTF()
        {
            id = static_id;
        }

        public override sMemberInfo[] GetDesc()
        {
            // The array length has to equal the number of cases in GetMemberValue. Here that is 2,
            // covering Count and CampFlags.
            sMemberInfo[] descs = new sMemberInfo[2];
            descs[0].name = "Count";
            descs[0].type = sMemberInfo.MIType.eInt;
            descs[0].size = 4;
            descs[0].count = 0; // 0 表示非数组
            descs[1].name = "CampFlags";
            descs[1].type = sMemberInfo.MIType.eMessage;
            // A size of 0 pairs with eMessage throughout the file. Nested messages record no fixed
            // byte width here, only primitive fields do.
            descs[1].size = 0;
            // This value must stay equal to the length allocated for m_CampFlags. Both are 10, and
            // changing one without the other makes the descriptor and the actual array disagree.
            descs[1].count = 10; // 数组大小
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Count;
                // Returns the array reference held by the field, not a copy. Writing into the
                // returned array changes this message.
                case 1: return m_CampFlags;
            }
            return 0;
        }

    }

    /// <summary>
    /// Holds a cross flag byte, an int result and two HeaderProto.S5V5RoleResults blocks, one for
    /// each side.
    /// </summary>
    public class SC_5V5_RESULT_NTF : CMessage
    {
        public static ushort static_id = 4853;
        /// <summary>
        /// Declared as eByte with size 1, so it is the only one-byte field in this message. Its
        /// three neighbours are a 4-byte int and two nested messages.
        /// </summary>
        public byte m_IsCross;  // @gen(ID=0,MIType=eByte)
        public int m_Result;  // @gen(ID=1,MIType=eInt)
        /// <summary>
        /// Created eagerly with a field initializer, unlike array members, so m_Self and m_Enemy
        /// are never null on a fresh instance.
        /// </summary>
        public HeaderProto.S5V5RoleResults m_Self = new HeaderProto.S5V5RoleResults();  // @gen(ID=2,MIType=eMessage)
        public HeaderProto.S5V5RoleResults m_Enemy = new HeaderProto.S5V5RoleResults();  // @gen(ID=3,MIType=eMessage)

        public SC_5V5_RESULT_NTF()
        {
            id = static_id;
        }

        public override sMemberInfo[] GetDesc()
        {
            // Four entries, each at the same index as its field's @gen ID: IsCross 0, Result 1,
            // Self 2, Enemy 3.
            sMemberInfo[] descs = new sMemberInfo[4];
            descs[0].name = "IsCross";
            descs[0].type = sMemberInfo.MIType.eByte;
            descs[0].size = 1;
            descs[0].count = 0; // 0 表示非数组
            descs[1].name = "Result";
            descs[1].type = sMemberInfo.MIType.eInt;
            descs[1].size = 4;
            descs[1].count = 0; // 0 表示非数组
            descs[2].name = "Self";
            descs[2].type = sMemberInfo.MIType.eMessage;
            descs[2].size = 0;
            descs[2].count = 0; // 0 表示非数组
            descs[3].name = "Enemy";
            descs[3].type = sMemberInfo.MIType.eMessage;
            descs[3].size = 0;
            descs[3].count = 0; // 0 表示非数组
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_IsCross;
                case 1: return m_Result;
                // Returns the live nested object, so changes made through the returned reference
                // reach this message.
                case 2: return m_Self;
                case 3: return m_Enemy;
            }
            return 0;
        }

    }

    /// <summary>
    /// A payload type with no static_id and an empty constructor. It is used as the member type of
    /// SC_5V5_FLAG_DATA_NTF.
    /// </summary>
    public class S5V5FlagData : CMessage
    {
        /// <summary>
        /// A single int field, described as one 4-byte eInt entry.
        /// </summary>
        public int m_Flags;  // @gen(ID=0,MIType=eInt)

        public S5V5FlagData()
        {
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[1];
            descs[0].name = "Flags";
            descs[0].type = sMemberInfo.MIType.eInt;
            descs[0].size = 4;
            descs[0].count = 0; // 0 表示非数组
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Flags;
            }
            return 0;
        }

    }

    /// <summary>
    /// Sends two S5V5FlagData payloads side by side, one per camp field, each allocated at
    /// construction.
    /// </summary>
    public class SC_5V5_FLAG_DATA_NTF : CMessage
    {
        public static ushort static_id = 4854;
        /// <summary>
        /// The Camp0 and Camp1 instances are separate objects, so changing one does not change the
        /// other.
        /// </summary>
        public S5V5FlagData m_Camp0 = new S5V5FlagData();  // @gen(ID=0,MIType=eMessage)
        public S5V5FlagData m_Camp1 = new S5V5FlagData();  // @gen(ID=1,MIType=eMessage)

        public SC_5V5_FLAG_DATA_NTF()
        {
            id = static_id;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[2];
            descs[0].name = "Camp0";
            descs[0].type = sMemberInfo.MIType.eMessage;
            descs[0].size = 0;
            descs[0].count = 0; // 0 表示非数组
            descs[1].name = "Camp1";
            descs[1].type = sMemberInfo.MIType.eMessage;
            descs[1].size = 0;
            descs[1].count = 0; // 0 表示非数组
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Camp0;
                case 1: return m_Camp1;
            }
            return 0;
        }

    }

    /// <summary>
    /// Carries an int type and two 64-bit role ids. Its descriptor therefore totals 4 + 8 + 8 = 20
    /// bytes of primitive size across three entries.
    /// </summary>
    public class SC_5V5_EVENT_NTF : CMessage
    {
        public static ushort static_id = 4855;
        public int m_Type;  // @gen(ID=0,MIType=eInt)
        public ulong m_RoleDBID;  // @gen(ID=1,MIType=eUInt64)
        public ulong m_RoleDBID2;  // @gen(ID=2,MIType=eUInt64)

        public SC_5V5_EVENT_NTF()
        {
            id = static_id;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[3];
            descs[0].name = "Type";
            descs[0].type = sMemberInfo.MIType.eInt;
            descs[0].size = 4;
            descs[0].count = 0; // 0 表示非数组
            descs[1].name = "RoleDBID";
            descs[1].type = sMemberInfo.MIType.eUInt64;
            descs[1].size = 8;
            descs[1].count = 0; // 0 表示非数组
            descs[2].name = "RoleDBID2";
            descs[2].type = sMemberInfo.MIType.eUInt64;
            descs[2].size = 8;
            descs[2].count = 0; // 0 表示非数组
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Type;
                case 1: return m_RoleDBID;
                case 2: return m_RoleDBID2;
            }
            return 0;
        }

    }

    /// <summary>
    /// Request with two 64-bit UUIDs, one at index 0 and one at index 1, both described with size
    /// 8.
    /// </summary>
    public class CS_PET_PUSH_BOOK_REQ : CMessage
    {
        public static ushort static_id = 4900;
        public ulong m_PetUUID;  // @gen(ID=0,MIType=eUInt64)
        public ulong m_ItemUUID;  // @gen(ID=1,MIType=eUInt64)

        public CS_PET_PUSH_BOOK_REQ()
        {
            id = static_id;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[2];
            descs[0].name = "PetUUID";
            descs[0].type = sMemberInfo.MIType.eUInt64;
            descs[0].size = 8;
            descs[0].count = 0; // 0 表示非数组
            descs[1].name = "ItemUUID";
            descs[1].type = sMemberInfo.MIType.eUInt64;
            descs[1].size = 8;
            descs[1].count = 0; // 0 表示非数组
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_PetUUID;
                case 1: return m_ItemUUID;
            }
            return 0;
        }

    }

    /// <summary>
    /// Acknowledgement that carries only the 64-bit pet UUID.
    /// </summary>
    public class SC_PET_PUSH_BOOK_ACK : CMessage
    {
        public static ushort static_id = 4901;
        public ulong m_PetUUID;  // @gen(ID=0,MIType=eUInt64)

        public SC_PET_PUSH_BOOK_ACK()
        {
            id = static_id;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[1];
            descs[0].name = "PetUUID";
            descs[0].type = sMemberInfo.MIType.eUInt64;
            descs[0].size = 8;
            descs[0].count = 0; // 0 表示非数组
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_PetUUID;
            }
            return 0;
        }

    }

    /// <summary>
    /// Request pairing a 64-bit pet UUID with an int book id.
    /// </summary>
    public class CS_PET_POP_BOOK_REQ : CMessage
    {
        public static ushort static_id = 4902;
        public ulong m_PetUUID;  // @gen(ID=0,MIType=eUInt64)
        public int m_BookID;  // @gen(ID=1,MIType=eInt)

        public CS_PET_POP_BOOK_REQ()
        {
            id = static_id;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[2];
            descs[0].name = "PetUUID";
            descs[0].type = sMemberInfo.MIType.eUInt64;
            descs[0].size = 8;
            descs[0].count = 0; // 0 表示非数组
            descs[1].name = "BookID";
            descs[1].type = sMemberInfo.MIType.eInt;
            descs[1].size = 4;
            descs[1].count = 0; // 0 表示非数组
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_PetUUID;
                case 1: return m_BookID;
            }
            return 0;
        }

    }

    /// <summary>
    /// Same field layout and descriptor as CS_PET_POP_BOOK_REQ, told apart only by static_id 4903.
    /// </summary>
    public class SC_PET_POP_BOOK_ACK : CMessage
    {
        public static ushort static_id = 4903;
        public ulong m_PetUUID;  // @gen(ID=0,MIType=eUInt64)
        public int m_BookID;  // @gen(ID=1,MIType=eInt)

        public SC_PET_POP_BOOK_ACK()
        {
            id = static_id;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[2];
            descs[0].name = "PetUUID";
            descs[0].type = sMemberInfo.MIType.eUInt64;
            descs[0].size = 8;
            descs[0].count = 0; // 0 表示非数组
            descs[1].name = "BookID";
            descs[1].type = sMemberInfo.MIType.eInt;
            descs[1].size = 4;
            descs[1].count = 0; // 0 表示非数组
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_PetUUID;
                case 1: return m_BookID;
            }
            return 0;
        }

    }

    /// <summary>
    /// Wraps a single nested HeaderProto.STencentPayData, created at construction and exposed at
    /// index 0.
    /// </summary>
    public class CS_TENCENT_SDKTOKEN_NTF : CMessage
    {
        public static ushort static_id = 5000;
        public HeaderProto.STencentPayData m_SDKToken = new HeaderProto.STencentPayData();  // @gen(ID=0,MIType=eMessage)

        public CS_TENCENT_SDKTOKEN_NTF()
        {
            id = static_id;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[1];
            descs[0].name = "SDKToken";
            descs[0].type = sMemberInfo.MIType.eMessage;
            descs[0].size = 0;
            descs[0].count = 0; // 0 表示非数组
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_SDKToken;
            }
            return 0;
        }

    }

    /// <summary>
    /// Holds a product count and a fixed array of HeaderProto.SShopProduct with room for 50
    /// entries.
    /// </summary>
    public class SC_SHOP_PRODUCTLIST_NTF : CMessage
    {
        public static ushort static_id = 5001;
        /// <summary>
        /// Index 0 sits before the list it counts. Its value is independent of the array's
        /// allocated length of 50.
        /// </summary>
        public int m_ProductCount;  // @gen(ID=0,MIType=eInt)
        /// <summary>
        /// Fifty null slots after construction. Each product object must be created and stored
        /// before it is read.
        /// </summary>
        public HeaderProto.SShopProduct[] m_ProductList = new HeaderProto.SShopProduct[50];  // @gen(ID=1,MIType=eMessage)

        public SC_SHOP_PRODUCTLIST_NTF()
        {
            id = static_id;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[2];
            descs[0].name = "ProductCount";
            descs[0].type = sMemberInfo.MIType.eInt;
            descs[0].size = 4;
            descs[0].count = 0; // 0 表示非数组
            descs[1].name = "ProductList";
            descs[1].type = sMemberInfo.MIType.eMessage;
            descs[1].size = 0;
            // Kept equal to the 50 used when allocating m_ProductList. A different length in
            // either place would make them disagree.
            descs[1].count = 50; // 数组大小
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_ProductCount;
                case 1: return m_ProductList;
            }
            return 0;
        }

    }

    /// <summary>
    /// Carries one nested HeaderProto.STencentOrder.
    /// </summary>
    public class CS_TENCENT_ORDER_NTF : CMessage
    {
        public static ushort static_id = 5002;
        public HeaderProto.STencentOrder m_Order = new HeaderProto.STencentOrder();  // @gen(ID=0,MIType=eMessage)

        public CS_TENCENT_ORDER_NTF()
        {
            id = static_id;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[1];
            descs[0].name = "Order";
            descs[0].type = sMemberInfo.MIType.eMessage;
            descs[0].size = 0;
            descs[0].count = 0; // 0 表示非数组
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Order;
            }
            return 0;
        }

    }

    /// <summary>
    /// Has the same single-member layout as CS_TENCENT_ORDER_NTF. Only the id (5003 instead of
    /// 5002) tells the two apart.
    /// </summary>
    public class SC_TENCENT_ORDER_NTF : CMessage
    {
        public static ushort static_id = 5003;
        public HeaderProto.STencentOrder m_Order = new HeaderProto.STencentOrder();  // @gen(ID=0,MIType=eMessage)

        public SC_TENCENT_ORDER_NTF()
        {
            id = static_id;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[1];
            descs[0].name = "Order";
            descs[0].type = sMemberInfo.MIType.eMessage;
            descs[0].size = 0;
            descs[0].count = 0; // 0 表示非数组
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Order;
            }
            return 0;
        }

    }

    /// <summary>
    /// Holds a count plus up to 100 HeaderProto.BonusData entries. The array is the largest message
    /// array in this file that uses a literal length.
    /// </summary>
    public class SC_BONUS_DATA_NTF : CMessage
    {
        public static ushort static_id = 5200;
        public int m_Count;  // @gen(ID=0,MIType=eInt)
        /// <summary>
        /// All 100 slots start as null.
        /// </summary>
        public HeaderProto.BonusData[] m_Data = new HeaderProto.BonusData[100];  // @gen(ID=1,MIType=eMessage)

        public SC_BONUS_DATA_NTF()
        {
            id = static_id;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[2];
            descs[0].name = "Count";
            descs[0].type = sMemberInfo.MIType.eInt;
            descs[0].size = 4;
            descs[0].count = 0; // 0 表示非数组
            descs[1].name = "Data";
            descs[1].type = sMemberInfo.MIType.eMessage;
            descs[1].size = 0;
            // Matches the allocation length of 100 for m_Data.
            descs[1].count = 100; // 数组大小
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Count;
                case 1: return m_Data;
            }
            return 0;
        }

    }

    /// <summary>
    /// Carries a single BonusData object, created eagerly, in place of the counted array used by
    /// SC_BONUS_DATA_NTF.
    /// </summary>
    public class SC_BONUS_DATA_ENTER_NTF : CMessage
    {
        public static ushort static_id = 5201;
        public HeaderProto.BonusData m_Data = new HeaderProto.BonusData();  // @gen(ID=0,MIType=eMessage)

        public SC_BONUS_DATA_ENTER_NTF()
        {
            id = static_id;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[1];
            descs[0].name = "Data";
            descs[0].type = sMemberInfo.MIType.eMessage;
            descs[0].size = 0;
            descs[0].count = 0; // 0 表示非数组
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Data;
            }
            return 0;
        }

    }

    /// <summary>
    /// Carries only a 64-bit UID.
    /// </summary>
    public class SC_BONUS_DATA_LEAVE_NTF : CMessage
    {
        public static ushort static_id = 5202;
        public ulong m_UID;  // @gen(ID=0,MIType=eUInt64)

        public SC_BONUS_DATA_LEAVE_NTF()
        {
            id = static_id;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[1];
            descs[0].name = "UID";
            descs[0].type = sMemberInfo.MIType.eUInt64;
            descs[0].size = 8;
            descs[0].count = 0; // 0 表示非数组
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_UID;
            }
            return 0;
        }

    }

    /// <summary>
    /// Same one-field 64-bit UID layout as SC_BONUS_DATA_LEAVE_NTF, under id 5203.
    /// </summary>
    public class CS_BONUS_FETCH_REQ : CMessage
    {
        public static ushort static_id = 5203;
        public ulong m_UID;  // @gen(ID=0,MIType=eUInt64)

        public CS_BONUS_FETCH_REQ()
        {
            id = static_id;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[1];
            descs[0].name = "UID";
            descs[0].type = sMemberInfo.MIType.eUInt64;
            descs[0].size = 8;
            descs[0].count = 0; // 0 表示非数组
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_UID;
            }
            return 0;
        }

    }

    /// <summary>
    /// One 64-bit UID, under id 5204.
    /// </summary>
    public class SC_BONUS_FETCH_BEGIN_NTF : CMessage
    {
        public static ushort static_id = 5204;
        public ulong m_UID;  // @gen(ID=0,MIType=eUInt64)

        public SC_BONUS_FETCH_BEGIN_NTF()
        {
            id = static_id;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[1];
            descs[0].name = "UID";
            descs[0].type = sMemberInfo.MIType.eUInt64;
            descs[0].size = 8;
            descs[0].count = 0; // 0 表示非数组
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_UID;
            }
            return 0;
        }

    }

    /// <summary>
    /// One 64-bit UID, under id 5205. Ids 5202 through 5205 all share this same single-field
    /// descriptor.
    /// </summary>
    public class SC_BONUS_FETCH_END_NTF : CMessage
    {
        public static ushort static_id = 5205;
        public ulong m_UID;  // @gen(ID=0,MIType=eUInt64)

        public SC_BONUS_FETCH_END_NTF()
        {
            id = static_id;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[1];
            descs[0].name = "UID";
            descs[0].type = sMemberInfo.MIType.eUInt64;
            descs[0].size = 8;
            descs[0].count = 0; // 0 表示非数组
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_UID;
            }
            return 0;
        }

    }

    /// <summary>
    /// Wraps one HeaderProto.SmeltData, which is created at construction.
    /// </summary>
    public class CS_SMELT_ROLE_RPT : CMessage
    {
        public static ushort static_id = 5250;
        public HeaderProto.SmeltData m_Smelt = new HeaderProto.SmeltData();  // @gen(ID=0,MIType=eMessage)

        public CS_SMELT_ROLE_RPT()
        {
            id = static_id;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[1];
            descs[0].name = "Smelt";
            descs[0].type = sMemberInfo.MIType.eMessage;
            descs[0].size = 0;
            descs[0].count = 0; // 0 表示非数组
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Smelt;
            }
            return 0;
        }

    }

    /// <summary>
    /// Takes id 5255, which falls between 5253 and 5256, so ids in this file do not follow
    /// declaration order.
    /// </summary>
    public class CS_SMELT_ROLE_RPT2 : CMessage
    {
        public static ushort static_id = 5255;
        public int m_Count;  // @gen(ID=0,MIType=eInt)
        /// <summary>
        /// The length comes from the named constant MAX_SMELT_DATA_COUNT rather than a literal. Its
        /// slots start as null.
        /// </summary>
        public HeaderProto.SmeltData[] m_Smelt = new HeaderProto.SmeltData[MAX_SMELT_DATA_COUNT];  // @gen(ID=1,MIType=eMessage)

        public CS_SMELT_ROLE_RPT2()
        {
            id = static_id;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[2];
            descs[0].name = "Count";
            descs[0].type = sMemberInfo.MIType.eInt;
            descs[0].size = 4;
            descs[0].count = 0; // 0 表示非数组
            descs[1].name = "Smelt";
            descs[1].type = sMemberInfo.MIType.eMessage;
            descs[1].size = 0;
            // Uses the same MAX_SMELT_DATA_COUNT constant as the allocation, so the descriptor and
            // the array stay equal whenever that constant changes.
            descs[1].count = MAX_SMELT_DATA_COUNT; // 数组大小
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Count;
                case 1: return m_Smelt;
            }
            return 0;
        }

    }

    /// <summary>
    /// Has no fields and no GetDesc or GetMemberValue override. An instance carries only its id,
    /// 5251.
    /// </summary>
    public class SC_SMELT_START_NTF : CMessage
    {
        public static ushort static_id = 5251;

        public SC_SMELT_START_NTF()
        {
            id = static_id;
        }
    }

    /// <summary>
    /// Like SC_SMELT_START_NTF, it has no fields and no overrides. It carries only id 5252.
    /// </summary>
    public class SC_SMELT_END_NTF : CMessage
    {
        public static ushort static_id = 5252;

        public SC_SMELT_END_NTF()
        {
            id = static_id;
        }
    }

    /// <summary>
    /// Two ints, SmeltMask at index 0 and Index at index 1, each described with size 4.
    /// </summary>
    public class CS_SMELT_BUY_REQ : CMessage
    {
        public static ushort static_id = 5253;
        /// <summary>
        /// Stored and described as a plain eInt. No bit layout is defined for it here.
        /// </summary>
        public int m_SmeltMask;  // @gen(ID=0,MIType=eInt)
        public int m_Index;  // @gen(ID=1,MIType=eInt)

        public CS_SMELT_BUY_REQ()
        {
            id = static_id;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[2];
            descs[0].name = "SmeltMask";
            descs[0].type = sMemberInfo.MIType.eInt;
            descs[0].size = 4;
            descs[0].count = 0; // 0 表示非数组
            descs[1].name = "Index";
            descs[1].type = sMemberInfo.MIType.eInt;
            descs[1].size = 4;
            descs[1].count = 0; // 0 表示非数组
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_SmeltMask;
                case 1: return m_Index;
            }
            return 0;
        }

    }

    /// <summary>
    /// Same two-int layout as CS_SMELT_BUY_REQ, under id 5256.
    /// </summary>
    public class SC_SMELT_BUY_START : CMessage
    {
        public static ushort static_id = 5256;
        public int m_SmeltMask;  // @gen(ID=0,MIType=eInt)
        public int m_Index;  // @gen(ID=1,MIType=eInt)

        public SC_SMELT_BUY_START()
        {
            id = static_id;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[2];
            descs[0].name = "SmeltMask";
            descs[0].type = sMemberInfo.MIType.eInt;
            descs[0].size = 4;
            descs[0].count = 0; // 0 表示非数组
            descs[1].name = "Index";
            descs[1].type = sMemberInfo.MIType.eInt;
            descs[1].size = 4;
            descs[1].count = 0; // 0 表示非数组
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_SmeltMask;
                case 1: return m_Index;
            }
            return 0;
        }

    }

    /// <summary>
    /// Same two-int layout again, under id 5257. All three smelt-buy messages must keep their field
    /// order in step.
    /// </summary>
    public class SC_SMELT_BUY_END : CMessage
    {
        public static ushort static_id = 5257;
        public int m_SmeltMask;  // @gen(ID=0,MIType=eInt)
        public int m_Index;  // @gen(ID=1,MIType=eInt)

        public SC_SMELT_BUY_END()
        {
            id = static_id;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[2];
            descs[0].name = "SmeltMask";
            descs[0].type = sMemberInfo.MIType.eInt;
            descs[0].size = 4;
            descs[0].count = 0; // 0 表示非数组
            descs[1].name = "Index";
            descs[1].type = sMemberInfo.MIType.eInt;
            descs[1].size = 4;
            descs[1].count = 0; // 0 表示非数组
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_SmeltMask;
                case 1: return m_Index;
            }
            return 0;
        }

    }

    /// <summary>
    /// Carries one int fund id, under id 5100.
    /// </summary>
    public class CS_FUND_BUY_FUND_REQ : CMessage
    {
        public static ushort static_id = 5100;
        public int m_FundID;  // @gen(ID=0,MIType=eInt)

        public CS_FUND_BUY_FUND_REQ()
        {
            id = static_id;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[1];
            descs[0].name = "FundID";
            descs[0].type = sMemberInfo.MIType.eInt;
            descs[0].size = 4;
            descs[0].count = 0; // 0 表示非数组
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_FundID;
            }
            return 0;
        }

    }

    /// <summary>
    /// Result comes first at index 0, ahead of FundID at index 1. This is the reverse of the
    /// position FundID holds in the request.
    /// </summary>
    public class SC_FUND_BUY_FUND_ACK : CMessage
    {
        public static ushort static_id = 5101;
        public int m_Result;  // @gen(ID=0,MIType=eInt)
        public int m_FundID;  // @gen(ID=1,MIType=eInt)

        public SC_FUND_BUY_FUND_ACK()
        {
            id = static_id;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[2];
            descs[0].name = "Result";
            descs[0].type = sMemberInfo.MIType.eInt;
            descs[0].size = 4;
            descs[0].count = 0; // 0 表示非数组
            descs[1].name = "FundID";
            descs[1].type = sMemberInfo.MIType.eInt;
            descs[1].size = 4;
            descs[1].count = 0; // 0 表示非数组
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Result;
                case 1: return m_FundID;
            }
            return 0;
        }

    }

    /// <summary>
    /// A payload type with no id. It is stored in a fixed ten-slot array by SC_FUND_FUND_LIST_NTF.
    /// </summary>
    public class SFundInfo : CMessage
    {
        public int m_FundID;  // @gen(ID=0,MIType=eInt)
        /// <summary>
        /// The only byte-sized member, described with size 1. The other three fields are 4-byte
        /// ints.
        /// </summary>
        public byte m_HasBuy;  // @gen(ID=1,MIType=eByte)
        public int m_DiffBegin;  // @gen(ID=2,MIType=eInt)
        public int m_DiffEnd;  // @gen(ID=3,MIType=eInt)

        public SFundInfo()
        {
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[4];
            descs[0].name = "FundID";
            descs[0].type = sMemberInfo.MIType.eInt;
            descs[0].size = 4;
            descs[0].count = 0; // 0 表示非数组
            descs[1].name = "HasBuy";
            descs[1].type = sMemberInfo.MIType.eByte;
            descs[1].size = 1;
            descs[1].count = 0; // 0 表示非数组
            descs[2].name = "DiffBegin";
            descs[2].type = sMemberInfo.MIType.eInt;
            descs[2].size = 4;
            descs[2].count = 0; // 0 表示非数组
            descs[3].name = "DiffEnd";
            descs[3].type = sMemberInfo.MIType.eInt;
            descs[3].size = 4;
            descs[3].count = 0; // 0 表示非数组
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_FundID;
                case 1: return m_HasBuy;
                case 2: return m_DiffBegin;
                case 3: return m_DiffEnd;
            }
            return 0;
        }

    }

    /// <summary>
    /// Holds a count and up to 10 SFundInfo entries.
    /// </summary>
    public class SC_FUND_FUND_LIST_NTF : CMessage
    {
        public static ushort static_id = 5102;
        public int m_Count;  // @gen(ID=0,MIType=eInt)
        /// <summary>
        /// Ten null references until they are filled. Its length of 10 must match descs[1].count
        /// below.
        /// </summary>
        public SFundInfo[] m_FundList = new SFundInfo[10];  // @gen(ID=1,MIType=eMessage)

        public SC_FUND_FUND_LIST_NTF()
        {
            id = static_id;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[2];
            descs[0].name = "Count";
            descs[0].type = sMemberInfo.MIType.eInt;
            descs[0].size = 4;
            descs[0].count = 0; // 0 表示非数组
            descs[1].name = "FundList";
            descs[1].type = sMemberInfo.MIType.eMessage;
            descs[1].size = 0;
            descs[1].count = 10; // 数组大小
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Count;
                case 1: return m_FundList;
            }
            return 0;
        }

    }

    /// <summary>
    /// Has no fields or overrides. It carries only id 5300.
    /// </summary>
    public class CS_OL_GET_REWARD_REQ : CMessage
    {
        public static ushort static_id = 5300;

        public CS_OL_GET_REWARD_REQ()
        {
            id = static_id;
        }
    }

    /// <summary>
    /// Three ints at indices 0 to 2. The first is named Minites in both the field and its
    /// descriptor, and the two names must stay identical.
    /// </summary>
    public class SC_OL_GET_REWARD_ACK : CMessage
    {
        public static ushort static_id = 5301;
        /// <summary>
        /// The descriptor name is the field name with m_ removed, so renaming the field alone
        /// leaves the descriptor string unchanged.
        /// </summary>
        public int m_Minites;  // @gen(ID=0,MIType=eInt)
        public int m_Exp;  // @gen(ID=1,MIType=eInt)
        public int m_Money;  // @gen(ID=2,MIType=eInt)

        public SC_OL_GET_REWARD_ACK()
        {
            id = static_id;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[3];
            descs[0].name = "Minites";
            descs[0].type = sMemberInfo.MIType.eInt;
            descs[0].size = 4;
            descs[0].count = 0; // 0 表示非数组
            descs[1].name = "Exp";
            descs[1].type = sMemberInfo.MIType.eInt;
            descs[1].size = 4;
            descs[1].count = 0; // 0 表示非数组
            descs[2].name = "Money";
            descs[2].type = sMemberInfo.MIType.eInt;
            descs[2].size = 4;
            descs[2].count = 0; // 0 表示非数组
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Minites;
                case 1: return m_Exp;
                case 2: return m_Money;
            }
            return 0;
        }

    }

    /// <summary>
    /// Another field-less message, carrying only id 5302.
    /// </summary>
    public class CS_OL_REWARD_INFO_REQ : CMessage
    {
        public static ushort static_id = 5302;

        public CS_OL_REWARD_INFO_REQ()
        {
            id = static_id;
        }
    }

    /// <summary>
    /// Identical in fields and descriptor to SC_OL_GET_REWARD_ACK, told apart only by static_id
    /// 5303.
    /// </summary>
    public class SC_OL_REWARD_INFO_ACK : CMessage
    {
        public static ushort static_id = 5303;
        public int m_Minites;  // @gen(ID=0,MIType=eInt)
        public int m_Exp;  // @gen(ID=1,MIType=eInt)
        public int m_Money;  // @gen(ID=2,MIType=eInt)

        public SC_OL_REWARD_INFO_ACK()
        {
            id = static_id;
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[3];
            descs[0].name = "Minites";
            descs[0].type = sMemberInfo.MIType.eInt;
            descs[0].size = 4;
            descs[0].count = 0; // 0 表示非数组
            descs[1].name = "Exp";
            descs[1].type = sMemberInfo.MIType.eInt;
            descs[1].size = 4;
            descs[1].count = 0; // 0 表示非数组
            descs[2].name = "Money";
            descs[2].type = sMemberInfo.MIType.eInt;
            descs[2].size = 4;
            descs[2].count = 0; // 0 表示非数组
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Minites;
                case 1: return m_Exp;
                case 2: return m_Money;
            }
            return 0;
        }

    }

    /// <summary>
    /// Holds a count and an array of HeaderProto.SXITEM with room for 8 entries. It has no id and
    /// is nested in SPTFortuneInfo and SPTTreasureInfo.
    /// </summary>
    public class SPTFortuneItems : CMessage
    {
        public int m_Count;  // @gen(ID=0,MIType=eInt)
        /// <summary>
        /// The eight slots start as null. The descriptor count of 8 matches this length.
        /// </summary>
        public HeaderProto.SXITEM[] m_Items = new HeaderProto.SXITEM[8];  // @gen(ID=1,MIType=eMessage)

        public SPTFortuneItems()
        {
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[2];
            descs[0].name = "Count";
            descs[0].type = sMemberInfo.MIType.eInt;
            descs[0].size = 4;
            descs[0].count = 0; // 0 表示非数组
            descs[1].name = "Items";
            descs[1].type = sMemberInfo.MIType.eMessage;
            descs[1].size = 0;
            descs[1].count = 8; // 数组大小
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Count;
                case 1: return m_Items;
            }
            return 0;
        }

    }

    /// <summary>
    /// Nests an SPTFortuneItems, created eagerly, before an int cost field.
    /// </summary>
    public class SPTFortuneInfo : CMessage
    {
        public SPTFortuneItems m_Items = new SPTFortuneItems();  // @gen(ID=0,MIType=eMessage)
        public int m_CostCash;  // @gen(ID=1,MIType=eInt)

        public SPTFortuneInfo()
        {
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[2];
            descs[0].name = "Items";
            descs[0].type = sMemberInfo.MIType.eMessage;
            descs[0].size = 0;
            descs[0].count = 0; // 0 表示非数组
            descs[1].name = "CostCash";
            descs[1].type = sMemberInfo.MIType.eInt;
            descs[1].size = 4;
            descs[1].count = 0; // 0 表示非数组
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Items;
                case 1: return m_CostCash;
            }
            return 0;
        }

    }

    /// <summary>
    /// Mixes an int, a nested item block, a 64-bit pet uid and an int, listed at indices 0 to 3 in
    /// that order.
    /// </summary>
    public class SPTTreasureInfo : CMessage
    {
        public int m_Type;  // @gen(ID=0,MIType=eInt)
        public SPTFortuneItems m_Items = new SPTFortuneItems();  // @gen(ID=1,MIType=eMessage)
        public ulong m_PetUID;  // @gen(ID=2,MIType=eUInt64)
        public int m_DesId;  // @gen(ID=3,MIType=eInt)

        public SPTTreasureInfo()
        {
        }

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] descs = new sMemberInfo[4];
            descs[0].name = "Type";
            descs[0].type = sMemberInfo.MIType.eInt;
            descs[0].size = 4;
            descs[0].count = 0; // 0 表示非数组
            descs[1].name = "Items";
            descs[1].type = sMemberInfo.MIType.eMessage;
            descs[1].size = 0;
            descs[1].count = 0; // 0 表示非数组
            descs[2].name = "PetUID";
            descs[2].type = sMemberInfo.MIType.eUInt64;
            descs[2].size = 8;
            descs[2].count = 0; // 0 表示非数组
            descs[3].name = "DesId";
            descs[3].type = sMemberInfo.MIType.eInt;
            descs[3].size = 4;
            descs[3].count = 0; // 0 表示非数组
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Type;
                case 1: return m_Items;
                case 2: return m_PetUID;
                case 3: return m_DesId;
            }
            return 0;
        }

    }

    /// <summary>
    /// The largest descriptor in this file, with nine members. It combines two 64-bit values, three
    /// ints, a primitive array, a count and a message array, and a nested message.
    /// </summary>
    public class SPTHoleInfo : CMessage
    {
        public ulong m_Begin;  // @gen(ID=0,MIType=eUInt64)
        public ulong m_End;  // @gen(ID=1,MIType=eUInt64)
        public int m_TreasureId;  // @gen(ID=2,MIType=eInt)
        public int m_Super;  // @gen(ID=3,MIType=eInt)
        public int m_PtCount;  // @gen(ID=4,MIType=eInt)
        /// <summary>
        /// A primitive array of three 64-bit values. Unlike message arrays, its slots start as 0
        /// rather than null.
        /// </summary>
        public ulong[] m_PtList = new ulong[3];  // @gen(ID=5,MIType=eUInt64)
        public int m_TreasureCount;  // @gen(ID=6,MIType=eInt)
        /// <summary>
        /// The length is taken from the constant LG_SIG_LEN, and each slot starts as null.
        /// </summary>
        public SPTTreasureInfo[] m_TreasureList = new SPTTreasureInfo[LG_SIG_LEN];  // @gen(ID=7,MIType=eMessage)
        public SPTFortuneInfo m_Fortune = new SPTFortuneInfo();  // @gen(ID=8,MIType=eMessage)

        public SPTHoleInfo()
        {
        }

        public override sMemberInfo[] GetDesc()
        {
            // Nine entries, one for each @gen ID from 0 to 8. Adding a field means extending this
            // array, adding the new entry and adding a matching case below.
            sMemberInfo[] descs = new sMemberInfo[9];
            descs[0].name = "Begin";
            descs[0].type = sMemberInfo.MIType.eUInt64;
            descs[0].size = 8;
            descs[0].count = 0; // 0 表示非数组
            descs[1].name = "End";
            descs[1].type = sMemberInfo.MIType.eUInt64;
            descs[1].size = 8;
            descs[1].count = 0; // 0 表示非数组
            descs[2].name = "TreasureId";
            descs[2].type = sMemberInfo.MIType.eInt;
            descs[2].size = 4;
            descs[2].count = 0; // 0 表示非数组
            descs[3].name = "Super";
            descs[3].type = sMemberInfo.MIType.eInt;
            descs[3].size = 4;
            descs[3].count = 0; // 0 表示非数组
            descs[4].name = "PtCount";
            descs[4].type = sMemberInfo.MIType.eInt;
            descs[4].size = 4;
            descs[4].count = 0; // 0 表示非数组
            descs[5].name = "PtList";
            descs[5].type = sMemberInfo.MIType.eUInt64;
            // For primitive arrays, size is the width of one element and count the number of
            // elements. PtList therefore describes three 8-byte values, 24 bytes in all.
            descs[5].size = 8;
            descs[5].count = 3; // 数组大小
            descs[6].name = "TreasureCount";
            descs[6].type = sMemberInfo.MIType.eInt;
            descs[6].size = 4;
            descs[6].count = 0; // 0 表示非数组
            descs[7].name = "TreasureList";
            descs[7].type = sMemberInfo.MIType.eMessage;
            descs[7].size = 0;
            // Uses the same LG_SIG_LEN as the allocation of m_TreasureList, so the two lengths
            // stay equal.
            descs[7].count = LG_SIG_LEN; // 数组大小
            descs[8].name = "Fortune";
            descs[8].type = sMemberInfo.MIType.eMessage;
            descs[8].size = 0;
            descs[8].count = 0; // 0 表示非数组
            return descs;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Begin;
                case 1: return m_End;
                case 2: return m_TreasureId;
                case 3: return m_Super;
                case 4: return m_PtCount;
                // Returns the ulong[] itself, not the individual values, so callers receive the
                // live three-element array.
                case 5: return m_PtList;
                case 6: return m_TreasureCount;
                case 7: return m_TreasureList;
                case 8: return m_Fortune;
            }
            // Indices above 8 or below 0 fall through to a boxed int 0.
            return 0;
        }

    }

    /// <summary>
    /// Has no fields and no overrides, so an instance carries only id 5400.
    /// </summary>
    public class CS_PT_TREASURE_INFO_REQ : CMessage
    {
        public static ushort static_id = 5400;

        public CS_PT_TREASURE_INFO_REQ()
        {
            id = static_id;
        }
    }

}
