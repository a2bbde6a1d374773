public partial class CliProto {
    public partial class CS_SET_BATTLE_PET_REQ : CMessage{
        /// <summary>
        /// Maps a descriptor index to a field of this message and boxes the value as object.
        /// Indexes 0, 1 and 2 yield m_BattlePos, m_DBID and m_Ok. Any other index, negative ones
        /// included, falls through to a boxed int 0 instead of throwing, so a bad index is never
        /// reported.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_BattlePos;
                case 1: return m_DBID;
                case 2: return m_Ok;
            }
            return 0;
        }
    };
    /// <summary>
    /// Each message class here uses three linked pieces. The constructor stamps id, GetDesc lists
    /// the members in a fixed order, and GetMemberValue returns them by that same position. When a
    /// field is added, removed or reordered, both methods must be edited together or the indexes
    /// stop lining up.
    /// </summary>
    public class SC_SET_BATTLE_PET_NTF : CMessage{
        public int m_BattlePos;
        public ulong m_DBID;
        public SC_SET_BATTLE_PET_NTF():base()
        {
            // static_id already holds 2303 when this runs, because static field initialisers
            // finish before the first instance is built. static_id is a writable static field
            // rather than a const. Assigning it elsewhere therefore changes the id of every
            // instance constructed afterwards, but not of those already built.
            id = static_id;
        }
        /// <summary>
        /// Shared by all instances of this class. It is only copied into id by the constructor, so
        /// it has to be read from here rather than from the numeric order of the classes.
        /// </summary>
        public static ushort static_id=2303;
        /// <summary>
        /// Builds a new array on every call, so callers cannot alter a cached description. The
        /// entries are written in place (m[0].name = ...), which only works because sMemberInfo is
        /// a value type; with a class, the slots would be null and the first assignment would
        /// throw. size matches the width of the field's C# type, and count 0 marks a single value
        /// rather than an array.
        /// </summary>
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[2];
            m[0].name = "BattlePos";
            m[0].type = sMemberInfo.MIType.eInt;
            m[0].size = 4;
            m[0].count = 0;
            m[1].name = "DBID";
            m[1].type = sMemberInfo.MIType.eUInt64;
            m[1].size = 8;
            m[1].count = 0;
            return m;
        }
        /// <summary>
        /// Index i must name the same field as entry i of GetDesc. GetMemberValue(1) returns m_DBID
        /// as a boxed ulong. GetMemberValue(2) returns a boxed int 0, and unboxing that as ulong
        /// throws InvalidCastException. Callers therefore need to stay within the descriptor's
        /// length.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_BattlePos;
                case 1: return m_DBID;
            }
            return 0;
        }
    };
    /// <summary>
    /// Carries two ulong identifiers, each described as eUInt64 with size 8. Index 0 is m_OwnerDBID
    /// and index 1 is m_OtherDBID.
    /// </summary>
    public class CS_PET_MERGE_REQ : CMessage{
        public ulong m_OwnerDBID;
        public ulong m_OtherDBID;
        public CS_PET_MERGE_REQ():base()
        {
            id = static_id;
        }
        /// <summary>
        /// The ids in this file are neither consecutive nor in declaration order (2303, 2314, 2315,
        /// 2351, 2352 and so on). Each class's value must be taken from its own static_id.
        /// </summary>
        public static ushort static_id=2314;
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[2];
            m[0].name = "OwnerDBID";
            m[0].type = sMemberInfo.MIType.eUInt64;
            m[0].size = 8;
            m[0].count = 0;
            m[1].name = "OtherDBID";
            m[1].type = sMemberInfo.MIType.eUInt64;
            m[1].size = 8;
            m[1].count = 0;
            return m;
        }
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_OwnerDBID;
                case 1: return m_OtherDBID;
            }
            return 0;
        }
    };
    /// <summary>
    /// A single-field message. Its descriptor and accessor each have exactly one valid index, 0,
    /// which returns m_TemplateID as a boxed int.
    /// </summary>
    public class SC_PET_ADD_NTF : CMessage{
        public int m_TemplateID;
        public SC_PET_ADD_NTF():base()
        {
            id = static_id;
        }
        public static ushort static_id=2315;
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[1];
            m[0].name = "TemplateID";
            m[0].type = sMemberInfo.MIType.eInt;
            m[0].size = 4;
            m[0].count = 0;
            return m;
        }
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_TemplateID;
            }
            return 0;
        }
    };
    /// <summary>
    /// Mixes one 8-byte field with two 4-byte fields. The descriptor keeps declaration order:
    /// m_OwnerDBID, then m_TID, then m_Count.
    /// </summary>
    public class CS_PET_USE_EXP_RPT : CMessage{
        public ulong m_OwnerDBID;
        public int m_TID;
        public int m_Count;
        public CS_PET_USE_EXP_RPT():base()
        {
            id = static_id;
        }
        public static ushort static_id=2351;
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[3];
            m[0].name = "OwnerDBID";
            m[0].type = sMemberInfo.MIType.eUInt64;
            m[0].size = 8;
            m[0].count = 0;
            m[1].name = "TID";
            m[1].type = sMemberInfo.MIType.eInt;
            m[1].size = 4;
            m[1].count = 0;
            m[2].name = "Count";
            m[2].type = sMemberInfo.MIType.eInt;
            m[2].size = 4;
            m[2].count = 0;
            return m;
        }
        /// <summary>
        /// Index 0 returns a boxed ulong while 1 and 2 return boxed ints. A caller has to read the
        /// matching descriptor entry's type to know what to unbox each result as.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_OwnerDBID;
                case 1: return m_TID;
                case 2: return m_Count;
            }
            return 0;
        }
    };
    /// <summary>
    /// Holds one ulong at index 0, described as eUInt64 with size 8.
    /// </summary>
    public class CS_PET_BR_REQ : CMessage{
        public ulong m_DBID;
        public CS_PET_BR_REQ():base()
        {
            id = static_id;
        }
        public static ushort static_id=2352;
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[1];
            m[0].name = "DBID";
            m[0].type = sMemberInfo.MIType.eUInt64;
            m[0].size = 8;
            m[0].count = 0;
            return m;
        }
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_DBID;
            }
            return 0;
        }
    };
    /// <summary>
    /// Error is listed before DBID, so index 0 is the int and index 1 the ulong. SC_PET_TRAIN_ACK
    /// and its neighbours further down use the opposite order.
    /// </summary>
    public class SC_PET_BR_ACK : CMessage{
        public int m_Error;
        public ulong m_DBID;
        public SC_PET_BR_ACK():base()
        {
            id = static_id;
        }
        public static ushort static_id=2353;
        /// <summary>
        /// Two entries: Error as eInt size 4, then DBID as eUInt64 size 8.
        /// </summary>
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[2];
            m[0].name = "Error";
            m[0].type = sMemberInfo.MIType.eInt;
            m[0].size = 4;
            m[0].count = 0;
            m[1].name = "DBID";
            m[1].type = sMemberInfo.MIType.eUInt64;
            m[1].size = 8;
            m[1].count = 0;
            return m;
        }
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_Error;
                case 1: return m_DBID;
            }
            return 0;
        }
    };
    /// <summary>
    /// The same layout as CS_PET_BR_REQ, a single ulong at index 0. Only static_id (2360 here, 2352
    /// there) tells the two apart.
    /// </summary>
    public class CS_PET_UP2_REQ : CMessage{
        public ulong m_DBID;
        public CS_PET_UP2_REQ():base()
        {
            id = static_id;
        }
        public static ushort static_id=2360;
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[1];
            m[0].name = "DBID";
            m[0].type = sMemberInfo.MIType.eUInt64;
            m[0].size = 8;
            m[0].count = 0;
            return m;
        }
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_DBID;
            }
            return 0;
        }
    };
    /// <summary>
    /// The same field layout and descriptor as SC_PET_BR_ACK. static_id 2361 is the only difference
    /// between them.
    /// </summary>
    public class SC_PET_UP2_ACK : CMessage{
        public int m_Error;
        public ulong m_DBID;
        public SC_PET_UP2_ACK():base()
        {
            id = static_id;
        }
        public static ushort static_id=2361;
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[2];
            m[0].name = "Error";
            m[0].type = sMemberInfo.MIType.eInt;
            m[0].size = 4;
            m[0].count = 0;
            m[1].name = "DBID";
            m[1].type = sMemberInfo.MIType.eUInt64;
            m[1].size = 8;
            m[1].count = 0;
            return m;
        }
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_Error;
                case 1: return m_DBID;
            }
            return 0;
        }
    };
    /// <summary>
    /// Index 0 is the ulong m_PetDBID and index 1 the int m_SkillID.
    /// </summary>
    public class CS_PET_LEARN_SKILL_REQ : CMessage{
        public ulong m_PetDBID;
        public int m_SkillID;
        public CS_PET_LEARN_SKILL_REQ():base()
        {
            id = static_id;
        }
        public static ushort static_id=2362;
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[2];
            m[0].name = "PetDBID";
            m[0].type = sMemberInfo.MIType.eUInt64;
            m[0].size = 8;
            m[0].count = 0;
            m[1].name = "SkillID";
            m[1].type = sMemberInfo.MIType.eInt;
            m[1].size = 4;
            m[1].count = 0;
            return m;
        }
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_PetDBID;
                case 1: return m_SkillID;
            }
            return 0;
        }
    };
    /// <summary>
    /// The largest fixed-field message in this group, with four scalar entries. m_Result is a uint
    /// (eUInt), unlike the int m_Error fields elsewhere. Unboxing GetMemberValue(1) as int would
    /// throw, because a boxed uint only unboxes to uint.
    /// </summary>
    public class SC_PET_LEARN_SKILL_ACK : CMessage{
        public ulong m_PetDBID;
        public uint m_Result;
        public int m_NewSkillID;
        public int m_RemoveSkillID;
        public SC_PET_LEARN_SKILL_ACK():base()
        {
            id = static_id;
        }
        public static ushort static_id=2363;
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[4];
            m[0].name = "PetDBID";
            m[0].type = sMemberInfo.MIType.eUInt64;
            m[0].size = 8;
            m[0].count = 0;
            m[1].name = "Result";
            m[1].type = sMemberInfo.MIType.eUInt;
            m[1].size = 4;
            m[1].count = 0;
            m[2].name = "NewSkillID";
            m[2].type = sMemberInfo.MIType.eInt;
            m[2].size = 4;
            m[2].count = 0;
            m[3].name = "RemoveSkillID";
            m[3].type = sMemberInfo.MIType.eInt;
            m[3].size = 4;
            m[3].count = 0;
            return m;
        }
        /// <summary>
        /// Indexes 0 to 3 follow the descriptor exactly. GetMemberValue(4) or above returns a boxed
        /// int 0.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_PetDBID;
                case 1: return m_Result;
                case 2: return m_NewSkillID;
                case 3: return m_RemoveSkillID;
            }
            return 0;
        }
    };
    /// <summary>
    /// Declares no fields and overrides neither GetDesc nor GetMemberValue, so both come from
    /// CMessage. Its constructor only sets id to 2364.
    /// </summary>
    public class SC_GET_SERVER_TIME_REQ : CMessage{
        public SC_GET_SERVER_TIME_REQ():base()
        {
            id = static_id;
        }
        public static ushort static_id=2364;
    };
    /// <summary>
    /// m_ServerTime is a ulong and m_ServermTimeZone a short. The descriptor field name keeps the
    /// spelling ServermTimeZone.
    /// </summary>
    public class SC_GET_SERVER_TIME_ACK : CMessage{
        public ulong m_ServerTime;
        public short m_ServermTimeZone;
        public SC_GET_SERVER_TIME_ACK():base()
        {
            id = static_id;
        }
        public static ushort static_id=2365;
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[2];
            m[0].name = "ServerTime";
            m[0].type = sMemberInfo.MIType.eUInt64;
            m[0].size = 8;
            m[0].count = 0;
            // The only eShort entry in this group, with size 2 to match the short field.
            m[1].name = "ServermTimeZone";
            m[1].type = sMemberInfo.MIType.eShort;
            m[1].size = 2;
            m[1].count = 0;
            return m;
        }
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_ServerTime;
                case 1: return m_ServermTimeZone;
            }
            return 0;
        }
    };
    /// <summary>
    /// The only message here whose own descriptor combines scalars with a fixed-length scalar
    /// array.
    /// </summary>
    public class CS_PET_TRAIN_REQ : CMessage{
        public ulong m_PetDBID;
        public int m_LockCount;
        public ulong[] m_LockProps;
        public CS_PET_TRAIN_REQ():base()
        {
            id = static_id;
            // Allocates exactly 4 elements to match count 4 in the LockProps descriptor entry.
            // Every element starts at 0. m_LockCount is a separate int, and nothing in this class
            // ties its value to the array length of 4.
            m_LockProps = new ulong[4];
        }
        public static ushort static_id=2366;
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[3];
            m[0].name = "PetDBID";
            m[0].type = sMemberInfo.MIType.eUInt64;
            m[0].size = 8;
            m[0].count = 0;
            m[1].name = "LockCount";
            m[1].type = sMemberInfo.MIType.eInt;
            m[1].size = 4;
            m[1].count = 0;
            // An array entry keeps the per-element type and size (eUInt64, 8) and puts the element
            // count in count. Here that means 4 elements of 8 bytes each.
            m[2].name = "LockProps";
            m[2].type = sMemberInfo.MIType.eUInt64;
            m[2].size = 8;
            m[2].count = 4;
            return m;
        }
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_PetDBID;
                case 1: return m_LockCount;
                // Returns the array reference itself, not a copy. A caller that writes into the
                // returned ulong[] changes this message's m_LockProps.
                case 2: return m_LockProps;
            }
            return 0;
        }
    };
    /// <summary>
    /// Lists PetDBID before Error, so index 0 is the ulong and index 1 the int. SC_PET_BR_ACK uses
    /// the reverse order.
    /// </summary>
    public class SC_PET_TRAIN_ACK : CMessage{
        public ulong m_PetDBID;
        public int m_Error;
        public SC_PET_TRAIN_ACK():base()
        {
            id = static_id;
        }
        public static ushort static_id=2367;
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[2];
            m[0].name = "PetDBID";
            m[0].type = sMemberInfo.MIType.eUInt64;
            m[0].size = 8;
            m[0].count = 0;
            m[1].name = "Error";
            m[1].type = sMemberInfo.MIType.eInt;
            m[1].size = 4;
            m[1].count = 0;
            return m;
        }
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_PetDBID;
                case 1: return m_Error;
            }
            return 0;
        }
    };
    /// <summary>
    /// One ulong field at index 0. Its shape is the same as CS_PET_ABANDON_TRAIN_REQ, which differs
    /// only by static_id.
    /// </summary>
    public class CS_PET_ACCEPT_TRAIN_REQ : CMessage{
        public ulong m_PetDBID;
        public CS_PET_ACCEPT_TRAIN_REQ():base()
        {
            id = static_id;
        }
        public static ushort static_id=2368;
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[1];
            m[0].name = "PetDBID";
            m[0].type = sMemberInfo.MIType.eUInt64;
            m[0].size = 8;
            m[0].count = 0;
            return m;
        }
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_PetDBID;
            }
            return 0;
        }
    };
    /// <summary>
    /// m_ReturnPotential is a uint, described as eUInt size 4, and sits between the ulong m_PetDBID
    /// and the int m_Error.
    /// </summary>
    public class SC_PET_ACCEPT_TRAIN_ACK : CMessage{
        public ulong m_PetDBID;
        public uint m_ReturnPotential;
        public int m_Error;
        public SC_PET_ACCEPT_TRAIN_ACK():base()
        {
            id = static_id;
        }
        public static ushort static_id=2369;
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[3];
            m[0].name = "PetDBID";
            m[0].type = sMemberInfo.MIType.eUInt64;
            m[0].size = 8;
            m[0].count = 0;
            m[1].name = "ReturnPotential";
            m[1].type = sMemberInfo.MIType.eUInt;
            m[1].size = 4;
            m[1].count = 0;
            m[2].name = "Error";
            m[2].type = sMemberInfo.MIType.eInt;
            m[2].size = 4;
            m[2].count = 0;
            return m;
        }
        /// <summary>
        /// Index 1 returns a boxed uint and index 2 a boxed int. These two 4-byte values cannot be
        /// unboxed as each other's type.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_PetDBID;
                case 1: return m_ReturnPotential;
                case 2: return m_Error;
            }
            return 0;
        }
    };
    /// <summary>
    /// One ulong at index 0, with static_id 2370.
    /// </summary>
    public class CS_PET_ABANDON_TRAIN_REQ : CMessage{
        public ulong m_PetDBID;
        public CS_PET_ABANDON_TRAIN_REQ():base()
        {
            id = static_id;
        }
        public static ushort static_id=2370;
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[1];
            m[0].name = "PetDBID";
            m[0].type = sMemberInfo.MIType.eUInt64;
            m[0].size = 8;
            m[0].count = 0;
            return m;
        }
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_PetDBID;
            }
            return 0;
        }
    };
    /// <summary>
    /// Same shape as SC_PET_TRAIN_ACK: PetDBID at index 0 and Error at index 1.
    /// </summary>
    public class SC_PET_ABANDON_TRAIN_ACK : CMessage{
        public ulong m_PetDBID;
        public int m_Error;
        public SC_PET_ABANDON_TRAIN_ACK():base()
        {
            id = static_id;
        }
        public static ushort static_id=2371;
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[2];
            m[0].name = "PetDBID";
            m[0].type = sMemberInfo.MIType.eUInt64;
            m[0].size = 8;
            m[0].count = 0;
            m[1].name = "Error";
            m[1].type = sMemberInfo.MIType.eInt;
            m[1].size = 4;
            m[1].count = 0;
            return m;
        }
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_PetDBID;
                case 1: return m_Error;
            }
            return 0;
        }
    };
    /// <summary>
    /// Field types and order match CS_PET_USE_EXP_RPT (ulong, int, int). Only the names and
    /// static_id differ.
    /// </summary>
    public class CS_PET_USE_POTENTIAL_FOOD_REQ : CMessage{
        public ulong m_PetDBID;
        public int m_ItemId;
        public int m_ItemNum;
        public CS_PET_USE_POTENTIAL_FOOD_REQ():base()
        {
            id = static_id;
        }
        public static ushort static_id=2372;
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[3];
            m[0].name = "PetDBID";
            m[0].type = sMemberInfo.MIType.eUInt64;
            m[0].size = 8;
            m[0].count = 0;
            m[1].name = "ItemId";
            m[1].type = sMemberInfo.MIType.eInt;
            m[1].size = 4;
            m[1].count = 0;
            m[2].name = "ItemNum";
            m[2].type = sMemberInfo.MIType.eInt;
            m[2].size = 4;
            m[2].count = 0;
            return m;
        }
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_PetDBID;
                case 1: return m_ItemId;
                case 2: return m_ItemNum;
            }
            return 0;
        }
    };
    /// <summary>
    /// PetDBID at index 0 and Error at index 1, the same as the other training ACK messages that
    /// follow this order.
    /// </summary>
    public class SC_PET_USE_POTENTIAL_FOOD_ACK : CMessage{
        public ulong m_PetDBID;
        public int m_Error;
        public SC_PET_USE_POTENTIAL_FOOD_ACK():base()
        {
            id = static_id;
        }
        public static ushort static_id=2373;
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[2];
            m[0].name = "PetDBID";
            m[0].type = sMemberInfo.MIType.eUInt64;
            m[0].size = 8;
            m[0].count = 0;
            m[1].name = "Error";
            m[1].type = sMemberInfo.MIType.eInt;
            m[1].size = 4;
            m[1].count = 0;
            return m;
        }
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_PetDBID;
                case 1: return m_Error;
            }
            return 0;
        }
    };
    /// <summary>
    /// Has no constructor, so id is never assigned by this class. It is described only through
    /// GetDesc and GetMemberValue and is used as the element type of CS_SELF_CUR_PRO_NTF.m_Buffs.
    /// </summary>
    public class SClientBuffInfo : CMessage{
        public uint m_TemplateID;
        /// <summary>
        /// A byte, so only values 0 to 255 fit. The descriptor marks it eByte with size 1.
        /// </summary>
        public byte m_Layer;
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[2];
            m[0].name = "TemplateID";
            m[0].type = sMemberInfo.MIType.eUInt;
            m[0].size = 4;
            m[0].count = 0;
            m[1].name = "Layer";
            m[1].type = sMemberInfo.MIType.eByte;
            m[1].size = 1;
            m[1].count = 0;
            return m;
        }
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_TemplateID;
                case 1: return m_Layer;
            }
            return 0;
        }
    };
    public class CS_SELF_CUR_PRO_NTF : CMessage{
        public byte m_ProType;
        public ulong m_TypeData;
        public ushort m_BuffCount;
        /// <summary>
        /// A fixed array of nested messages, described by a single eMessage entry with count 256
        /// rather than by per-element entries.
        /// </summary>
        public CliProto.SClientBuffInfo[] m_Buffs;
        public byte m_ProCount;
        public byte[] m_PropertyEnum;
        public int[] m_PropertyData;
        public CS_SELF_CUR_PRO_NTF():base()
        {
            id = static_id;
            // The three arrays are allocated to the lengths that GetDesc reports: 256, 81 and 81.
            // The m_Buffs slots start as null, so each SClientBuffInfo has to be created before
            // its fields are read or written. The two property arrays start zero-filled.
            m_Buffs = new CliProto.SClientBuffInfo[256];
            m_PropertyEnum = new byte[81];
            m_PropertyData = new int[81];
        }
        public static ushort static_id=2398;
        public override sMemberInfo[] GetDesc() {
            // Seven entries. Each array entry is preceded in the descriptor by a scalar: BuffCount
            // before Buffs, and ProCount before PropertyEnum and PropertyData.
            sMemberInfo[] m = new sMemberInfo[7];
            m[0].name = "ProType";
            m[0].type = sMemberInfo.MIType.eByte;
            m[0].size = 1;
            m[0].count = 0;
            m[1].name = "TypeData";
            m[1].type = sMemberInfo.MIType.eUInt64;
            m[1].size = 8;
            m[1].count = 0;
            m[2].name = "BuffCount";
            m[2].type = sMemberInfo.MIType.eUShort;
            m[2].size = 2;
            m[2].count = 0;
            // eMessage entries carry size 0, because nested messages describe themselves through
            // their own GetDesc. count 256 marks Buffs as a fixed array.
            m[3].name = "Buffs";
            m[3].type = sMemberInfo.MIType.eMessage;
            m[3].size = 0;
            m[3].count = 256;
            // ProCount is a byte, so it can hold up to 255. BuffCount is a ushort, so it can hold
            // up to 65535. Nothing in this class keeps either value within the 81 or 256 array
            // slots.
            m[4].name = "ProCount";
            m[4].type = sMemberInfo.MIType.eByte;
            m[4].size = 1;
            m[4].count = 0;
            m[5].name = "PropertyEnum";
            m[5].type = sMemberInfo.MIType.eByte;
            m[5].size = 1;
            // PropertyEnum and PropertyData share the same count of 81, pairing a byte array with
            // an int array of equal length.
            m[5].count = 81;
            m[6].name = "PropertyData";
            m[6].type = sMemberInfo.MIType.eInt;
            m[6].size = 4;
            m[6].count = 81;
            return m;
        }
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_ProType;
                case 1: return m_TypeData;
                case 2: return m_BuffCount;
                // Returns the live m_Buffs array, null slots included, so a caller walking it must
                // expect null elements.
                case 3: return m_Buffs;
                case 4: return m_ProCount;
                case 5: return m_PropertyEnum;
                case 6: return m_PropertyData;
            }
            return 0;
        }
    };
    /// <summary>
    /// A single byte field at index 0, with static_id 2399.
    /// </summary>
    public class SC_SELF_CUR_PRO_CAL_RESULT_ACK : CMessage{
        public byte m_Result;
        public SC_SELF_CUR_PRO_CAL_RESULT_ACK():base()
        {
            id = static_id;
        }
        public static ushort static_id=2399;
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[1];
            m[0].name = "Result";
            m[0].type = sMemberInfo.MIType.eByte;
            m[0].size = 1;
            m[0].count = 0;
            return m;
        }
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_Result;
            }
            return 0;
        }
    };
    /// <summary>
    /// Has no constructor and sets no id. It is used as a nested element type by SOtherInfoWithPos
    /// and SC_OTHER_UPDATE.
    /// </summary>
    public class SOtherInfo : CMessage{
        public ulong m_ObjID;
        /// <summary>
        /// The field initialiser creates m_RoleInfo with every new instance, so it is non-null from
        /// the start, unlike the slots of the arrays in this file.
        /// </summary>
        public HeaderProto.SRoleInfoWithEquip m_RoleInfo = new HeaderProto.SRoleInfoWithEquip();
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[2];
            m[0].name = "ObjID";
            m[0].type = sMemberInfo.MIType.eUInt64;
            m[0].size = 8;
            m[0].count = 0;
            // A nested message described by a single entry, so size and count are both 0.
            m[1].name = "RoleInfo";
            m[1].type = sMemberInfo.MIType.eMessage;
            m[1].size = 0;
            m[1].count = 0;
            return m;
        }
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_ObjID;
                case 1: return m_RoleInfo;
            }
            return 0;
        }
    };
    /// <summary>
    /// The richest nested element in the file. It combines a nested SOtherInfo, a position, several
    /// scalars and a fixed 21-byte name buffer.
    /// </summary>
    public class SOtherInfoWithPos : CMessage{
        public byte m_Disappear;
        public int m_VipLevel;
        public int m_MilitaryLevel;
        public byte m_WithHat;
        public byte m_WithAvatar;
        public ulong m_GuildDBID;
        public byte[] m_GuildName;
        public int m_InstallTitleID;
        public CliProto.SOtherInfo m_RoleInfo = new CliProto.SOtherInfo();
        public HeaderProto.SPosInfo m_Pos = new HeaderProto.SPosInfo();
        /// <summary>
        /// Sets no id, unlike the top-level messages. It only allocates GuildName. m_RoleInfo and
        /// m_Pos are already created by their field initialisers, which run before this body.
        /// </summary>
        public SOtherInfoWithPos():base()
        {
            // 21 elements, matching count 21 in the GuildName descriptor entry. The bytes start at
            // zero.
            m_GuildName = new byte[21];
        }
        /// <summary>
        /// The descriptor order differs from the declaration order. RoleInfo and Pos are indexes 0
        /// and 1 although they are declared last, and Disappear moves to index 2. GetMemberValue
        /// follows this descriptor order, so a new field's index comes from here and not from where
        /// it is declared.
        /// </summary>
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[10];
            m[0].name = "RoleInfo";
            m[0].type = sMemberInfo.MIType.eMessage;
            m[0].size = 0;
            m[0].count = 0;
            m[1].name = "Pos";
            m[1].type = sMemberInfo.MIType.eMessage;
            m[1].size = 0;
            m[1].count = 0;
            m[2].name = "Disappear";
            m[2].type = sMemberInfo.MIType.eByte;
            m[2].size = 1;
            m[2].count = 0;
            m[3].name = "VipLevel";
            m[3].type = sMemberInfo.MIType.eInt;
            m[3].size = 4;
            m[3].count = 0;
            m[4].name = "MilitaryLevel";
            m[4].type = sMemberInfo.MIType.eInt;
            m[4].size = 4;
            m[4].count = 0;
            m[5].name = "WithHat";
            m[5].type = sMemberInfo.MIType.eByte;
            m[5].size = 1;
            m[5].count = 0;
            m[6].name = "WithAvatar";
            m[6].type = sMemberInfo.MIType.eByte;
            m[6].size = 1;
            m[6].count = 0;
            m[7].name = "GuildDBID";
            m[7].type = sMemberInfo.MIType.eUInt64;
            m[7].size = 8;
            m[7].count = 0;
            m[8].name = "GuildName";
            m[8].type = sMemberInfo.MIType.eByte;
            m[8].size = 1;
            m[8].count = 21;
            m[9].name = "InstallTitleID";
            m[9].type = sMemberInfo.MIType.eInt;
            m[9].size = 4;
            m[9].count = 0;
            return m;
        }
        public override object GetMemberValue(int idx) {
            switch(idx) {
                // Index 0 returns the nested SOtherInfo object itself and index 1 the SPosInfo
                // object. Neither is copied, so changes made through them affect this instance.
                case 0: return m_RoleInfo;
                case 1: return m_Pos;
                case 2: return m_Disappear;
                case 3: return m_VipLevel;
                case 4: return m_MilitaryLevel;
                case 5: return m_WithHat;
                case 6: return m_WithAvatar;
                case 7: return m_GuildDBID;
                case 8: return m_GuildName;
                case 9: return m_InstallTitleID;
            }
            return 0;
        }
    };
    /// <summary>
    /// Pairs a ushort m_Count with a fixed array of 50 SOtherInfoWithPos slots.
    /// </summary>
    public class SC_OTHER_APPEAR : CMessage{
        public ushort m_Count;
        public CliProto.SOtherInfoWithPos[] m_RoleInfo;
        public SC_OTHER_APPEAR():base()
        {
            id = static_id;
            // 50 slots to match count 50 in GetDesc. The slots are null until filled, because only
            // the array is allocated here, not its elements.
            m_RoleInfo = new CliProto.SOtherInfoWithPos[50];
        }
        public static ushort static_id=2400;
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[2];
            m[0].name = "Count";
            m[0].type = sMemberInfo.MIType.eUShort;
            m[0].size = 2;
            m[0].count = 0;
            m[1].name = "RoleInfo";
            m[1].type = sMemberInfo.MIType.eMessage;
            m[1].size = 0;
            m[1].count = 50;
            return m;
        }
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_Count;
                case 1: return m_RoleInfo;
            }
            return 0;
        }
    };
    /// <summary>
    /// Same layout as SC_OTHER_APPEAR, but the 50 elements are plain SOtherInfo, without the
    /// position and extra scalars.
    /// </summary>
    public class SC_OTHER_UPDATE : CMessage{
        public ushort m_Count;
        public CliProto.SOtherInfo[] m_RoleInfo;
        public SC_OTHER_UPDATE():base()
        {
            id = static_id;
            // 50 null slots, matching count 50 in the RoleInfo descriptor entry.
            m_RoleInfo = new CliProto.SOtherInfo[50];
        }
        public static ushort static_id=2401;
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[2];
            m[0].name = "Count";
            m[0].type = sMemberInfo.MIType.eUShort;
            m[0].size = 2;
            m[0].count = 0;
            m[1].name = "RoleInfo";
            m[1].type = sMemberInfo.MIType.eMessage;
            m[1].size = 0;
            m[1].count = 50;
            return m;
        }
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_Count;
                case 1: return m_RoleInfo;
            }
            return 0;
        }
    };
    /// <summary>
    /// Its array holds ulong values rather than messages, so the 50 slots start as 0, not null.
    /// </summary>
    public class SC_OTHER_DISAPPEAR : CMessage{
        public ushort m_Count;
        public ulong[] m_ObjID;
        public SC_OTHER_DISAPPEAR():base()
        {
            id = static_id;
            m_ObjID = new ulong[50];
        }
        public static ushort static_id=2402;
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[2];
            m[0].name = "Count";
            m[0].type = sMemberInfo.MIType.eUShort;
            m[0].size = 2;
            m[0].count = 0;
            m[1].name = "ObjID";
            m[1].type = sMemberInfo.MIType.eUInt64;
            m[1].size = 8;
            // A scalar array entry keeps eUInt64 with size 8 per element and count 50.
            m[1].count = 50;
            return m;
        }
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_Count;
                case 1: return m_ObjID;
            }
            return 0;
        }
    };
    /// <summary>
    /// The descriptor puts Pos at index 2, between TemplateID and HP, though m_Pos is declared
    /// last. GetMemberValue(2) therefore returns m_Pos and GetMemberValue(3) returns m_HP.
    /// </summary>
    public class SMonsterAppearInfo : CMessage{
        public ulong m_ObjID;
        public uint m_TemplateID;
        public uint m_HP;
        public byte m_IsBornLive;
        /// <summary>
        /// Created by its initialiser, so every new instance has a non-null position.
        /// </summary>
        public HeaderProto.SPosInfo m_Pos = new HeaderProto.SPosInfo();
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[5];
            m[0].name = "ObjID";
            m[0].type = sMemberInfo.MIType.eUInt64;
            m[0].size = 8;
            m[0].count = 0;
            m[1].name = "TemplateID";
            m[1].type = sMemberInfo.MIType.eUInt;
            m[1].size = 4;
            m[1].count = 0;
            m[2].name = "Pos";
            m[2].type = sMemberInfo.MIType.eMessage;
            m[2].size = 0;
            m[2].count = 0;
            m[3].name = "HP";
            m[3].type = sMemberInfo.MIType.eUInt;
            m[3].size = 4;
            m[3].count = 0;
            m[4].name = "IsBornLive";
            m[4].type = sMemberInfo.MIType.eByte;
            m[4].size = 1;
            m[4].count = 0;
            return m;
        }
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_ObjID;
                case 1: return m_TemplateID;
                case 2: return m_Pos;
                case 3: return m_HP;
                case 4: return m_IsBornLive;
            }
            return 0;
        }
    };
    /// <summary>
    /// static_id 2397 is lower than the 2398 of CS_SELF_CUR_PRO_NTF, which is declared earlier.
    /// Declaration order here says nothing about id order.
    /// </summary>
    public class SC_MONSTER_APPEAR : CMessage{
        public ushort m_Count;
        public CliProto.SMonsterAppearInfo[] m_MonsterInfo;
        public SC_MONSTER_APPEAR():base()
        {
            id = static_id;
            // The array length and the count in GetDesc both come from
            // MAX_MONSTER_IN_LEVEL, so the two always stay equal. The slots start as
            // null.
            m_MonsterInfo = new CliProto.SMonsterAppearInfo[MAX_MONSTER_IN_LEVEL];
        }
        public static ushort static_id=2397;
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[2];
            m[0].name = "Count";
            m[0].type = sMemberInfo.MIType.eUShort;
            m[0].size = 2;
            m[0].count = 0;
            m[1].name = "MonsterInfo";
            m[1].type = sMemberInfo.MIType.eMessage;
            m[1].size = 0;
            m[1].count = MAX_MONSTER_IN_LEVEL;
            return m;
        }
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_Count;
                // Returns the array itself, including any slots still null, with its length set by
                // MAX_MONSTER_IN_LEVEL.
                case 1: return m_MonsterInfo;
            }
            return 0;
        }
    };
    /// <summary>
    /// Has no constructor and no id. It is used as the element type of CS_PET_APPEAR.m_Pets, with
    /// m_Pos pre-allocated by its initialiser.
    /// </summary>
    public class SPetAppear : CMessage{
        public ulong m_ObjID;
        public ulong m_MasterID;
        public HeaderProto.SPosInfo m_Pos = new HeaderProto.SPosInfo();
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[3];
            m[0].name = "ObjID";
            m[0].type = sMemberInfo.MIType.eUInt64;
            m[0].size = 8;
            m[0].count = 0;
            m[1].name = "MasterID";
            m[1].type = sMemberInfo.MIType.eUInt64;
            m[1].size = 8;
            m[1].count = 0;
            m[2].name = "Pos";
            m[2].type = sMemberInfo.MIType.eMessage;
            m[2].size = 0;
            m[2].count = 0;
            return m;
        }
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_ObjID;
                case 1: return m_MasterID;
                case 2: return m_Pos;
            }
            return 0;
        }
    };
    /// <summary>
    /// A ushort m_Count followed by a fixed array of SPetAppear whose length comes from a shared
    /// constant, not a literal.
    /// </summary>
    public class CS_PET_APPEAR : CMessage{
        public ushort m_Count;
        public CliProto.SPetAppear[] m_Pets;
        public CS_PET_APPEAR():base()
        {
            id = static_id;
            // The length is ProtoDef.GS_MAX_SYNC_PET_COUNT, the same constant used for count in
            // GetDesc, so the array and its description change size together. The slots start as
            // null.
            m_Pets = new CliProto.SPetAppear[ProtoDef.GS_MAX_SYNC_PET_COUNT];
        }
        public static ushort static_id=2395;
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] m = new sMemberInfo[2];
            m[0].name = "Count";
            m[0].type = sMemberInfo.MIType.eUShort;
            m[0].size = 2;
            m[0].count = 0;
            m[1].name = "Pets";
            m[1].type = sMemberInfo.MIType.eMessage;
            m[1].size = 0;
            m[1].count = ProtoDef.GS_MAX_SYNC_PET_COUNT;
            return m;
        }
        public override object GetMemberValue(int idx) {
            switch(idx) {
                case 0: return m_Count;
                // Returns the live m_Pets array, so writes through it change this message.
                case 1: return m_Pets;
            }
            return 0;
        }
    };
    public partial class SPetAppearInfo : CMessage{
        /// <summary>
        /// This part of SPetAppearInfo declares fields only, with no GetDesc, GetMemberValue or
        /// constructor. m_ObjID and m_MasterID start at 0. m_Pos and m_PetInfo are created by their
        /// initialisers, so a new instance has both non-null.
        /// </summary>
        public ulong m_ObjID;
        public ulong m_MasterID;
        public HeaderProto.SPosInfo m_Pos = new HeaderProto.SPosInfo();
        public HeaderProto.SDBPET m_PetInfo = new HeaderProto.SDBPET();
    };
};
