public partial class HeaderProto
{
    // 响应玩家属性
    public partial class URSRoleProperty : CMessage
    {
        /// <summary>
        /// Returns one member by position, boxed as object. idx 0 gives m_Null, 1 gives m_Base, and
        /// so on up to 7 for m_Solo. The codes in the comment on SRSRoleProperty.m_Type put base
        /// properties at 0, one below m_Base's index here. A type code therefore cannot be passed
        /// straight in as idx without shifting it.
        /// </summary>
        public override System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:  return m_Null;
                case 1:  return m_Base;
                case 2:  return m_Equip;
                case 3:  return m_Pet;
                case 4:  return m_Online;
                case 5:  return m_Skill;
                case 6:  return m_Chaos;
                case 7:  return m_Solo;
            }
            // Any idx outside 0 to 7, negative ones included, falls out of the switch and returns
            // a boxed int 0 instead of throwing. A caller that expects one of the members above
            // gets an int back and has to check the type before using it.
            return 0;
        }
    }

    /// <summary>
    /// A two-part message: a one-byte type code followed by the nested URSRoleProperty. GetDesc,
    /// GetMemberValue, EncodeSRSRoleProperty and DecodeSRSRoleProperty all use the same order, Type
    /// then Property. Changing one of them means changing all four.
    /// </summary>
    public class SRSRoleProperty : CMessage
    {

        /// <summary>
        /// EncodeSRSRoleProperty writes this first and DecodeSRSRoleProperty reads it first, as
        /// descriptor entry 0 (eByte, size 1). Neither method inspects the value, so codes outside
        /// those listed in the trailing comment pass through encode and decode unchanged.
        /// </summary>
        public byte m_Type;            // 0:基础属性 1:身上装备 2:宠物属性 3:在线属性 4:转生技能 5:转生冲击               
        /// <summary>
        /// This is created together with the message, so a freshly built instance encodes without
        /// tripping the null check in EncodeSRSRoleProperty, which returns -1 if the field is set
        /// to null. DecodeSRSRoleProperty replaces this initial instance with the one it decodes.
        /// </summary>
        public URSRoleProperty m_Property = new URSRoleProperty();  // 属性数据


        /// <summary>
        /// The constructor does nothing: m_Type starts at 0 and m_Property comes from its field
        /// initializer.
        /// </summary>
        public SRSRoleProperty()
        {

        }

        /// <summary>
        /// Builds a new descriptor array on every call, so callers can change the result without
        /// affecting later calls. Entry i names the field that GetMemberValue(i) returns and that
        /// the encoder writes in position i.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            // Each slot is set field by field with no new, so the array's elements are used
            // directly as sMemberInfo values. The length 2 is kept equal to the number of cases in
            // GetMemberValue.
            sMemberInfo[] Desc = new sMemberInfo[2];

            Desc[0].name = "Type";
            Desc[0].type = sMemberInfo.MIType.eByte;
            Desc[0].size = 1;
            Desc[0].count = 0;
            // The nested message is described as eMessage with size 0 and count 0. No fixed length
            // is given here; its bytes are produced by EncodeURSRoleProperty when the outer
            // message is encoded.
            Desc[1].name = "Property";
            Desc[1].type = sMemberInfo.MIType.eMessage;
            Desc[1].size = 0;
            Desc[1].count = 0;

            return Desc;
        }

        /// <summary>
        /// idx 0 returns m_Type boxed as a byte and idx 1 returns the m_Property reference. The
        /// byte is a boxed copy, so changing the returned object leaves the message alone. The
        /// returned m_Property, by contrast, is the live nested object.
        /// </summary>
        public override System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:  return m_Type;
                case 1:  return m_Property;
            }

            // Other indexes return a boxed int 0, not a byte. A caller that unboxes the result as
            // byte gets an InvalidCastException on a bad index, because unboxing has to use the
            // exact boxed type.
            return 0;
        }
    }

    // 玩家基本属性信息
    public class SRoleBaseInfo : CMessage
    {
        /// <summary>
        /// SRoleBaseInfo is a flat record of 70 fields, all value types except the m_Name buffer.
        /// The declaration order here matches GetDesc, GetMemberValue, EncodeSRoleBaseInfo and
        /// DecodeSRoleBaseInfo, and that shared order is what lets an index or a wire position map
        /// to a field. Each field's C# type also picks which Add and Del overload is used, so it
        /// has to agree with the MIType and size given for it in GetDesc.
        /// </summary>
        public int  m_DBIdx = 0;     // 角色索引    
        public ulong    m_DGID = 0;    // 游戏服ID    
        public ulong    m_DBID = 0;    // 角色ID    

        /// <summary>
        /// This stays null until the constructor puts a 32-byte buffer here. It is the only array
        /// member and the only field sent with AddString and DelString instead of Add and Del.
        /// </summary>
        public byte[]    m_Name = null;  // 名称    

        public byte     m_SkinColor = 0;    // 皮肤颜色
        public byte     m_Sex = 0;  // 性别
        public byte     m_HairStyle = 0;    // 发型

        public int  m_Level = 0;    // 等级
        public byte     m_BaseJob = 0;  // 基础职业
        public byte     m_Job = 0;  // 职业
        /// <summary>
        /// Unsigned, unlike the int stats that follow. Descriptor entry 10 says eUInt, and Add and
        /// Del choose their uint overloads from this declared type.
        /// </summary>
        public uint     m_Attack = 0;  // 战斗力
        public int  m_PVPWins = 0;    // PK胜场    
        public int  m_PVPRepute = 0;  // 声望    

        /// <summary>
        /// A byte flag rather than a bool, so it goes through the byte overloads and is described
        /// as eByte at entry 13.
        /// </summary>
        public byte m_IsOnline = 0;


        public int  m_VIPLevel = 0;   

        /// <summary>
        /// The only 64-bit signed field in the record. Descriptor entry 15 gives it eInt64 with
        /// size 8, and that entry has to change along with this type.
        /// </summary>
        public long     m_Experience = 0;   // 经验
        /// <summary>
        /// The three currency counters are unsigned 32-bit values, described as eUInt with size 4
        /// at entries 16 to 18.
        /// </summary>
        public uint     m_NonMoney = 0; // 非绑银币
        public uint     m_NonCash = 0;  // 非绑宝石
        public uint     m_Cash = 0; // 非绑金币
        // 在线属性
        public int  m_HP = 0;     // HP
        public int  m_SP = 0;     // SP
        public int  m_EP = 0;     // EP

        public int  m_MoveSpeed = 0;  // 移动速度     
        public int  m_AttSpeed = 0;  // 攻击速度    

        public int  m_Str = 0;        // 力量
        public int  m_Int = 0;        // 智力
        public int  m_Dex = 0;        // 敏捷
        public int  m_Sta = 0;        // 体力
        public int  m_Fai = 0;        // 信念

        public int  m_MaxHP = 0;      // 最大HP
        public int  m_MaxSP = 0;      // 最大SP
        public int  m_HPTick = 0;     // HP回复
        public int  m_SPTick = 0;     // SP回复
        public int  m_AtkDmgMin = 0;  // 攻击最小
        public int  m_AtkDmgMax = 0;  // 攻击最大
        public int  m_Def = 0;        // 防御
        public int  m_IceAtt = 0;     // 冰
        public int  m_FireAtt = 0;    // 火
        public int  m_PoisonAtt = 0;  // 毒
        public int  m_ThunderAtt = 0; // 雷
        public int  m_IceDef = 0;     // 冰
        public int  m_FireDef = 0;    // 火
        public int  m_PoisonDef = 0;  // 毒
        public int  m_ThunderDef = 0; // 雷

        public int  m_Pierce = 0;     // 穿刺
        public int  m_Hit = 0;     // 命中
        public int  m_Dodge = 0;   // 闪避
        public int  m_Cri = 0;     // 暴击
        public int  m_Flex = 0;    // 坚韧
        public int  m_CriDmg = 0;     // 暴击伤害
        public int  m_CriDmgDef = 0;  // 暴击伤害减免

        public int  m_BodySize = 0;   // 身体大小
        public int  m_AttSize = 0;    // 攻击范围

        public int  m_AttSpeedModPer = 0;  // 攻击速度修正比例
        public int  m_MoveSpeedModPer = 0; // 移动速度修正比例

        public int  m_PiercePer = 0;     // 穿刺率
        public int  m_HitPer = 0;     // 命中率
        public int  m_DodgePer = 0;   // 闪避率
        public int  m_CriPer = 0;     // 暴击率
        public int  m_FlexPer = 0;    // 坚韧率

        /// <summary>
        /// m_MaxEP, m_AP and m_MaxAP are declared after the percentage fields rather than next to
        /// m_EP. Their indexes, 60 to 62, follow this declared position, not any grouping by
        /// meaning.
        /// </summary>
        public int  m_MaxEP = 0;  // 最大EP

        public int  m_AP = 0;
        public int  m_MaxAP = 0;

        public int m_ExpPer = 0;        // 经验加成
        public int  m_MoneyPer = 0; // 银币加成

        /// <summary>
        /// Both fields also appear in SDBPET, but at indexes 53 and 54 there instead of 65 and 66
        /// here. Indexes cannot be shared between the two types.
        /// </summary>
        public int  m_PVPROLE = 0;    // 人物排位     
        public int  m_PVPPET = 0;    // 宠物排位

        public int  m_MilitaryLevel = 0;  // 军衔等级

        public byte m_WithHat = 0;      // 是否带帽 1带帽 0没带
        /// <summary>
        /// The last field, index 69. It is written and read last, so a new field placed after it
        /// extends the record only at its end.
        /// </summary>
        public byte m_WithAvatar = 0;

        /// <summary>
        /// Allocates the name buffer so that a new instance has a non-null m_Name when it reaches
        /// AddString. Every other field keeps its initializer value of 0.
        /// </summary>
        public SRoleBaseInfo()
        {
            // The 32 here matches Desc[3].count. Changing one without the other leaves the
            // descriptor stating a different length from the buffer created here.
            m_Name = new byte[32];
        }
        /// <summary>
        /// Describes all 70 fields in wire order. Each entry holds the field name without its m_
        /// prefix, an MIType, the element size in bytes and an element count that is 0 for single
        /// values. Counting size times count, or size alone when count is 0, the entries add up to
        /// 296 bytes: 32 for Name, 20 for DBIdx, DGID and DBID, 196 for the 49 int entries from HP
        /// to MilitaryLevel, and 48 for the rest. The length actually written is whatever Add and
        /// AddString produce.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            // 70 is the field count and equals the number of GetMemberValue cases, 0 to 69. A slot
            // left unassigned here would keep its default contents.
            sMemberInfo[] Desc = new sMemberInfo[70];

            Desc[0].name = "DBIdx";
            Desc[0].type = sMemberInfo.MIType.eInt;
            Desc[0].size = 4;
            Desc[0].count = 0;
            Desc[1].name = "DGID";
            Desc[1].type = sMemberInfo.MIType.eUInt64;
            Desc[1].size = 8;
            Desc[1].count = 0;
            Desc[2].name = "DBID";
            Desc[2].type = sMemberInfo.MIType.eUInt64;
            Desc[2].size = 8;
            Desc[2].count = 0;
            // The only entry with a non-zero count: 32 elements of size 1, the same length the
            // constructor allocates for m_Name.
            Desc[3].name = "Name";
            Desc[3].type = sMemberInfo.MIType.eByte;
            Desc[3].size = 1;
            Desc[3].count = 32;
            Desc[4].name = "SkinColor";
            Desc[4].type = sMemberInfo.MIType.eByte;
            Desc[4].size = 1;
            Desc[4].count = 0;
            Desc[5].name = "Sex";
            Desc[5].type = sMemberInfo.MIType.eByte;
            Desc[5].size = 1;
            Desc[5].count = 0;
            Desc[6].name = "HairStyle";
            Desc[6].type = sMemberInfo.MIType.eByte;
            Desc[6].size = 1;
            Desc[6].count = 0;
            Desc[7].name = "Level";
            Desc[7].type = sMemberInfo.MIType.eInt;
            Desc[7].size = 4;
            Desc[7].count = 0;
            Desc[8].name = "BaseJob";
            Desc[8].type = sMemberInfo.MIType.eByte;
            Desc[8].size = 1;
            Desc[8].count = 0;
            Desc[9].name = "Job";
            Desc[9].type = sMemberInfo.MIType.eByte;
            Desc[9].size = 1;
            Desc[9].count = 0;
            // eUInt rather than eInt, following the uint type of m_Attack.
            Desc[10].name = "Attack";
            Desc[10].type = sMemberInfo.MIType.eUInt;
            Desc[10].size = 4;
            Desc[10].count = 0;
            Desc[11].name = "PVPWins";
            Desc[11].type = sMemberInfo.MIType.eInt;
            Desc[11].size = 4;
            Desc[11].count = 0;
            Desc[12].name = "PVPRepute";
            Desc[12].type = sMemberInfo.MIType.eInt;
            Desc[12].size = 4;
            Desc[12].count = 0;
            Desc[13].name = "IsOnline";
            Desc[13].type = sMemberInfo.MIType.eByte;
            Desc[13].size = 1;
            Desc[13].count = 0;
            Desc[14].name = "VIPLevel";
            Desc[14].type = sMemberInfo.MIType.eInt;
            Desc[14].size = 4;
            Desc[14].count = 0;
            // The record's one eInt64 entry, sized 8 to match the long m_Experience.
            Desc[15].name = "Experience";
            Desc[15].type = sMemberInfo.MIType.eInt64;
            Desc[15].size = 8;
            Desc[15].count = 0;
            Desc[16].name = "NonMoney";
            Desc[16].type = sMemberInfo.MIType.eUInt;
            Desc[16].size = 4;
            Desc[16].count = 0;
            Desc[17].name = "NonCash";
            Desc[17].type = sMemberInfo.MIType.eUInt;
            Desc[17].size = 4;
            Desc[17].count = 0;
            Desc[18].name = "Cash";
            Desc[18].type = sMemberInfo.MIType.eUInt;
            Desc[18].size = 4;
            Desc[18].count = 0;
            Desc[19].name = "HP";
            Desc[19].type = sMemberInfo.MIType.eInt;
            Desc[19].size = 4;
            Desc[19].count = 0;
            Desc[20].name = "SP";
            Desc[20].type = sMemberInfo.MIType.eInt;
            Desc[20].size = 4;
            Desc[20].count = 0;
            Desc[21].name = "EP";
            Desc[21].type = sMemberInfo.MIType.eInt;
            Desc[21].size = 4;
            Desc[21].count = 0;
            Desc[22].name = "MoveSpeed";
            Desc[22].type = sMemberInfo.MIType.eInt;
            Desc[22].size = 4;
            Desc[22].count = 0;
            Desc[23].name = "AttSpeed";
            Desc[23].type = sMemberInfo.MIType.eInt;
            Desc[23].size = 4;
            Desc[23].count = 0;
            Desc[24].name = "Str";
            Desc[24].type = sMemberInfo.MIType.eInt;
            Desc[24].size = 4;
            Desc[24].count = 0;
            Desc[25].name = "Int";
            Desc[25].type = sMemberInfo.MIType.eInt;
            Desc[25].size = 4;
            Desc[25].count = 0;
            Desc[26].name = "Dex";
            Desc[26].type = sMemberInfo.MIType.eInt;
            Desc[26].size = 4;
            Desc[26].count = 0;
            Desc[27].name = "Sta";
            Desc[27].type = sMemberInfo.MIType.eInt;
            Desc[27].size = 4;
            Desc[27].count = 0;
            Desc[28].name = "Fai";
            Desc[28].type = sMemberInfo.MIType.eInt;
            Desc[28].size = 4;
            Desc[28].count = 0;
            Desc[29].name = "MaxHP";
            Desc[29].type = sMemberInfo.MIType.eInt;
            Desc[29].size = 4;
            Desc[29].count = 0;
            Desc[30].name = "MaxSP";
            Desc[30].type = sMemberInfo.MIType.eInt;
            Desc[30].size = 4;
            Desc[30].count = 0;
            Desc[31].name = "HPTick";
            Desc[31].type = sMemberInfo.MIType.eInt;
            Desc[31].size = 4;
            Desc[31].count = 0;
            Desc[32].name = "SPTick";
            Desc[32].type = sMemberInfo.MIType.eInt;
            Desc[32].size = 4;
            Desc[32].count = 0;
            Desc[33].name = "AtkDmgMin";
            Desc[33].type = sMemberInfo.MIType.eInt;
            Desc[33].size = 4;
            Desc[33].count = 0;
            Desc[34].name = "AtkDmgMax";
            Desc[34].type = sMemberInfo.MIType.eInt;
            Desc[34].size = 4;
            Desc[34].count = 0;
            Desc[35].name = "Def";
            Desc[35].type = sMemberInfo.MIType.eInt;
            Desc[35].size = 4;
            Desc[35].count = 0;
            Desc[36].name = "IceAtt";
            Desc[36].type = sMemberInfo.MIType.eInt;
            Desc[36].size = 4;
            Desc[36].count = 0;
            Desc[37].name = "FireAtt";
            Desc[37].type = sMemberInfo.MIType.eInt;
            Desc[37].size = 4;
            Desc[37].count = 0;
            Desc[38].name = "PoisonAtt";
            Desc[38].type = sMemberInfo.MIType.eInt;
            Desc[38].size = 4;
            Desc[38].count = 0;
            Desc[39].name = "ThunderAtt";
            Desc[39].type = sMemberInfo.MIType.eInt;
            Desc[39].size = 4;
            Desc[39].count = 0;
            Desc[40].name = "IceDef";
            Desc[40].type = sMemberInfo.MIType.eInt;
            Desc[40].size = 4;
            Desc[40].count = 0;
            Desc[41].name = "FireDef";
            Desc[41].type = sMemberInfo.MIType.eInt;
            Desc[41].size = 4;
            Desc[41].count = 0;
            Desc[42].name = "PoisonDef";
            Desc[42].type = sMemberInfo.MIType.eInt;
            Desc[42].size = 4;
            Desc[42].count = 0;
            Desc[43].name = "ThunderDef";
            Desc[43].type = sMemberInfo.MIType.eInt;
            Desc[43].size = 4;
            Desc[43].count = 0;
            Desc[44].name = "Pierce";
            Desc[44].type = sMemberInfo.MIType.eInt;
            Desc[44].size = 4;
            Desc[44].count = 0;
            Desc[45].name = "Hit";
            Desc[45].type = sMemberInfo.MIType.eInt;
            Desc[45].size = 4;
            Desc[45].count = 0;
            Desc[46].name = "Dodge";
            Desc[46].type = sMemberInfo.MIType.eInt;
            Desc[46].size = 4;
            Desc[46].count = 0;
            Desc[47].name = "Cri";
            Desc[47].type = sMemberInfo.MIType.eInt;
            Desc[47].size = 4;
            Desc[47].count = 0;
            Desc[48].name = "Flex";
            Desc[48].type = sMemberInfo.MIType.eInt;
            Desc[48].size = 4;
            Desc[48].count = 0;
            Desc[49].name = "CriDmg";
            Desc[49].type = sMemberInfo.MIType.eInt;
            Desc[49].size = 4;
            Desc[49].count = 0;
            Desc[50].name = "CriDmgDef";
            Desc[50].type = sMemberInfo.MIType.eInt;
            Desc[50].size = 4;
            Desc[50].count = 0;
            Desc[51].name = "BodySize";
            Desc[51].type = sMemberInfo.MIType.eInt;
            Desc[51].size = 4;
            Desc[51].count = 0;
            Desc[52].name = "AttSize";
            Desc[52].type = sMemberInfo.MIType.eInt;
            Desc[52].size = 4;
            Desc[52].count = 0;
            Desc[53].name = "AttSpeedModPer";
            Desc[53].type = sMemberInfo.MIType.eInt;
            Desc[53].size = 4;
            Desc[53].count = 0;
            Desc[54].name = "MoveSpeedModPer";
            Desc[54].type = sMemberInfo.MIType.eInt;
            Desc[54].size = 4;
            Desc[54].count = 0;
            Desc[55].name = "PiercePer";
            Desc[55].type = sMemberInfo.MIType.eInt;
            Desc[55].size = 4;
            Desc[55].count = 0;
            Desc[56].name = "HitPer";
            Desc[56].type = sMemberInfo.MIType.eInt;
            Desc[56].size = 4;
            Desc[56].count = 0;
            Desc[57].name = "DodgePer";
            Desc[57].type = sMemberInfo.MIType.eInt;
            Desc[57].size = 4;
            Desc[57].count = 0;
            Desc[58].name = "CriPer";
            Desc[58].type = sMemberInfo.MIType.eInt;
            Desc[58].size = 4;
            Desc[58].count = 0;
            Desc[59].name = "FlexPer";
            Desc[59].type = sMemberInfo.MIType.eInt;
            Desc[59].size = 4;
            Desc[59].count = 0;
            Desc[60].name = "MaxEP";
            Desc[60].type = sMemberInfo.MIType.eInt;
            Desc[60].size = 4;
            Desc[60].count = 0;
            Desc[61].name = "AP";
            Desc[61].type = sMemberInfo.MIType.eInt;
            Desc[61].size = 4;
            Desc[61].count = 0;
            Desc[62].name = "MaxAP";
            Desc[62].type = sMemberInfo.MIType.eInt;
            Desc[62].size = 4;
            Desc[62].count = 0;
            Desc[63].name = "ExpPer";
            Desc[63].type = sMemberInfo.MIType.eInt;
            Desc[63].size = 4;
            Desc[63].count = 0;
            Desc[64].name = "MoneyPer";
            Desc[64].type = sMemberInfo.MIType.eInt;
            Desc[64].size = 4;
            Desc[64].count = 0;
            Desc[65].name = "PVPROLE";
            Desc[65].type = sMemberInfo.MIType.eInt;
            Desc[65].size = 4;
            Desc[65].count = 0;
            Desc[66].name = "PVPPET";
            Desc[66].type = sMemberInfo.MIType.eInt;
            Desc[66].size = 4;
            Desc[66].count = 0;
            Desc[67].name = "MilitaryLevel";
            Desc[67].type = sMemberInfo.MIType.eInt;
            Desc[67].size = 4;
            Desc[67].count = 0;
            Desc[68].name = "WithHat";
            Desc[68].type = sMemberInfo.MIType.eByte;
            Desc[68].size = 1;
            Desc[68].count = 0;
            // The last entry, whose index 69 is the array length minus one.
            Desc[69].name = "WithAvatar";
            Desc[69].type = sMemberInfo.MIType.eByte;
            Desc[69].size = 1;
            Desc[69].count = 0;

            return Desc;
        }
        /// <summary>
        /// Maps each index to the field declared in that position and returns value-type fields as
        /// boxed copies. For example, idx 10 yields m_Attack boxed as uint and idx 15 yields
        /// m_Experience boxed as long. A caller has to unbox to the exact type named in the
        /// matching descriptor entry, or the cast throws.
        /// </summary>
        public override System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case   0:  return m_DBIdx;
                case   1:  return m_DGID;
                case   2:  return m_DBID;
                // The one reference returned by this switch. The caller receives the live m_Name
                // array, so writing into it changes the message.
                case   3:  return m_Name;
                case   4:  return m_SkinColor;
                case   5:  return m_Sex;
                case   6:  return m_HairStyle;
                case   7:  return m_Level;
                case   8:  return m_BaseJob;
                case   9:  return m_Job;
                case  10: return m_Attack;
                case  11: return m_PVPWins;
                case  12: return m_PVPRepute;
                case  13: return m_IsOnline;
                case  14: return m_VIPLevel;
                case  15: return m_Experience;
                case  16: return m_NonMoney;
                case  17: return m_NonCash;
                case  18: return m_Cash;
                case  19: return m_HP;
                case  20: return m_SP;
                case  21: return m_EP;
                case  22: return m_MoveSpeed;
                case  23: return m_AttSpeed;
                case  24: return m_Str;
                case  25: return m_Int;
                case  26: return m_Dex;
                case  27: return m_Sta;
                case  28: return m_Fai;
                case  29: return m_MaxHP;
                case  30: return m_MaxSP;
                case  31: return m_HPTick;
                case  32: return m_SPTick;
                case  33: return m_AtkDmgMin;
                case  34: return m_AtkDmgMax;
                case  35: return m_Def;
                case  36: return m_IceAtt;
                case  37: return m_FireAtt;
                case  38: return m_PoisonAtt;
                case  39: return m_ThunderAtt;
                case  40: return m_IceDef;
                case  41: return m_FireDef;
                case  42: return m_PoisonDef;
                case  43: return m_ThunderDef;
                case  44: return m_Pierce;
                case  45: return m_Hit;
                case  46: return m_Dodge;
                case  47: return m_Cri;
                case  48: return m_Flex;
                case  49: return m_CriDmg;
                case  50: return m_CriDmgDef;
                case  51: return m_BodySize;
                case  52: return m_AttSize;
                case  53: return m_AttSpeedModPer;
                case  54: return m_MoveSpeedModPer;
                case  55: return m_PiercePer;
                case  56: return m_HitPer;
                case  57: return m_DodgePer;
                case  58: return m_CriPer;
                case  59: return m_FlexPer;
                case  60: return m_MaxEP;
                case  61: return m_AP;
                case  62: return m_MaxAP;
                case  63: return m_ExpPer;
                case  64: return m_MoneyPer;
                case  65: return m_PVPROLE;
                case  66: return m_PVPPET;
                case  67: return m_MilitaryLevel;
                case  68: return m_WithHat;
                case  69: return m_WithAvatar;
            }

            // Indexes outside 0 to 69 return a boxed int 0 rather than throwing, which looks the
            // same as a zero-valued int field.
            return 0;
        }
    }

    /// <summary>
    /// SDBPET holds 55 scalar fields followed by four nested messages, 59 members in all, and
    /// GetDesc, GetMemberValue, EncodeSDBPET and DecodeSDBPET share that one order. It has no
    /// constructor of its own: scalars start at 0 and the four nested members come from their field
    /// initializers.
    /// </summary>
    public class SDBPET : CMessage
    {
        /// <summary>
        /// m_UID and m_EXP are the two 8-byte scalars (eUInt64 and eInt64). Every other scalar in
        /// this class is a 4-byte int, apart from m_TID, which is a 4-byte uint.
        /// </summary>
        public ulong m_UID;
        public uint m_TID;
        public int m_LV;
        public long m_EXP;
        public int m_HP;
        public int m_SP;
        public int m_UP;
        public int m_Br;
        public int m_LOCK;

        /// <summary>
        /// Declared int and described as eInt, while SRoleBaseInfo.m_Attack is a uint. Moving a
        /// value between the two needs an explicit conversion.
        /// </summary>
        public int m_TotalAttack;
        /// <summary>
        /// From m_MoveSpeed through m_PVPPET, the fields follow the same sequence as
        /// SRoleBaseInfo's, 45 in all. Here they sit 12 places lower: m_Def, for example, is index
        /// 35 in SRoleBaseInfo and 23 here. SDBPET has no m_EP before this block and no
        /// m_MilitaryLevel, hat or avatar bytes after it.
        /// </summary>
        public int m_MoveSpeed;
        public int m_AttSpeed;
        public int m_Str;
        public int m_Int;
        public int m_Dex;
        public int m_Sta;
        public int m_Fai;
        public int m_MaxHP;
        public int m_MaxSP;
        public int m_HPTick;
        public int m_SPTick;
        public int m_AtkDmgMin;
        public int m_AtkDmgMax;
        public int m_Def;
        public int m_IceAtt;
        public int m_FireAtt;
        public int m_PoisonAtt;
        public int m_ThunderAtt;
        public int m_IceDef;
        public int m_FireDef;
        public int m_PoisonDef;
        public int m_ThunderDef;
        public int m_Pierce;
        public int m_Hit;
        public int m_Dodge;
        public int m_Cri;
        public int m_Flex;
        public int m_CriDmg;
        public int m_CriDmgDef;
        public int m_BodySize;
        public int m_AttSize;
        public int m_AttSpeedModPer;
        public int m_MoveSpeedModPer;
        public int m_PiercePer;
        public int m_HitPer;
        public int m_DodgePer;
        public int m_CriPer;
        public int m_FlexPer;
        public int m_MaxEP;
        public int m_AP;
        public int m_MaxAP;
        public int m_ExpPer;
        public int m_MoneyPer;
        public int m_PVPROLE;
        public int m_PVPPET;

        /// <summary>
        /// The nested members are created up front so a new SDBPET can be encoded as it is.
        /// EncodeSDBPET returns -1 if any of the four is set to null, and DecodeSDBPET replaces all
        /// four with decoded instances.
        /// </summary>
        public PET_SXITEMS m_EQ = new PET_SXITEMS();
        public SXPSKILLS m_SK = new SXPSKILLS();
        /// <summary>
        /// This has the same type as m_SK, so only position tells the two apart on the wire: SK is
        /// encoded and decoded before BK. Swapping those calls in one method but not the other
        /// would silently exchange the two skill sets.
        /// </summary>
        public SXPSKILLS m_BK = new SXPSKILLS();
        public PET_TRAIN m_PT = new PET_TRAIN();

        /// <summary>
        /// Follows the same layout rules as SRoleBaseInfo.GetDesc. First come 55 scalar entries
        /// whose sizes add up to 228 bytes (two 8-byte values and 53 four-byte ones). Then come
        /// four eMessage entries of size 0 for EQ, SK, BK and PT.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            // 59 equals the number of GetMemberValue cases, 0 to 58.
            sMemberInfo[] Desc = new sMemberInfo[59];

            Desc[0].name = "UID";
            Desc[0].type = sMemberInfo.MIType.eUInt64;
            Desc[0].size = 8;
            Desc[0].count = 0;
            Desc[1].name = "TID";
            Desc[1].type = sMemberInfo.MIType.eUInt;
            Desc[1].size = 4;
            Desc[1].count = 0;
            Desc[2].name = "LV";
            Desc[2].type = sMemberInfo.MIType.eInt;
            Desc[2].size = 4;
            Desc[2].count = 0;
            Desc[3].name = "EXP";
            Desc[3].type = sMemberInfo.MIType.eInt64;
            Desc[3].size = 8;
            Desc[3].count = 0;
            Desc[4].name = "HP";
            Desc[4].type = sMemberInfo.MIType.eInt;
            Desc[4].size = 4;
            Desc[4].count = 0;
            Desc[5].name = "SP";
            Desc[5].type = sMemberInfo.MIType.eInt;
            Desc[5].size = 4;
            Desc[5].count = 0;
            Desc[6].name = "UP";
            Desc[6].type = sMemberInfo.MIType.eInt;
            Desc[6].size = 4;
            Desc[6].count = 0;
            Desc[7].name = "Br";
            Desc[7].type = sMemberInfo.MIType.eInt;
            Desc[7].size = 4;
            Desc[7].count = 0;
            Desc[8].name = "LOCK";
            Desc[8].type = sMemberInfo.MIType.eInt;
            Desc[8].size = 4;
            Desc[8].count = 0;
            Desc[9].name = "TotalAttack";
            Desc[9].type = sMemberInfo.MIType.eInt;
            Desc[9].size = 4;
            Desc[9].count = 0;
            Desc[10].name = "MoveSpeed";
            Desc[10].type = sMemberInfo.MIType.eInt;
            Desc[10].size = 4;
            Desc[10].count = 0;
            Desc[11].name = "AttSpeed";
            Desc[11].type = sMemberInfo.MIType.eInt;
            Desc[11].size = 4;
            Desc[11].count = 0;
            Desc[12].name = "Str";
            Desc[12].type = sMemberInfo.MIType.eInt;
            Desc[12].size = 4;
            Desc[12].count = 0;
            Desc[13].name = "Int";
            Desc[13].type = sMemberInfo.MIType.eInt;
            Desc[13].size = 4;
            Desc[13].count = 0;
            Desc[14].name = "Dex";
            Desc[14].type = sMemberInfo.MIType.eInt;
            Desc[14].size = 4;
            Desc[14].count = 0;
            Desc[15].name = "Sta";
            Desc[15].type = sMemberInfo.MIType.eInt;
            Desc[15].size = 4;
            Desc[15].count = 0;
            Desc[16].name = "Fai";
            Desc[16].type = sMemberInfo.MIType.eInt;
            Desc[16].size = 4;
            Desc[16].count = 0;
            Desc[17].name = "MaxHP";
            Desc[17].type = sMemberInfo.MIType.eInt;
            Desc[17].size = 4;
            Desc[17].count = 0;
            Desc[18].name = "MaxSP";
            Desc[18].type = sMemberInfo.MIType.eInt;
            Desc[18].size = 4;
            Desc[18].count = 0;
            Desc[19].name = "HPTick";
            Desc[19].type = sMemberInfo.MIType.eInt;
            Desc[19].size = 4;
            Desc[19].count = 0;
            Desc[20].name = "SPTick";
            Desc[20].type = sMemberInfo.MIType.eInt;
            Desc[20].size = 4;
            Desc[20].count = 0;
            Desc[21].name = "AtkDmgMin";
            Desc[21].type = sMemberInfo.MIType.eInt;
            Desc[21].size = 4;
            Desc[21].count = 0;
            Desc[22].name = "AtkDmgMax";
            Desc[22].type = sMemberInfo.MIType.eInt;
            Desc[22].size = 4;
            Desc[22].count = 0;
            Desc[23].name = "Def";
            Desc[23].type = sMemberInfo.MIType.eInt;
            Desc[23].size = 4;
            Desc[23].count = 0;
            Desc[24].name = "IceAtt";
            Desc[24].type = sMemberInfo.MIType.eInt;
            Desc[24].size = 4;
            Desc[24].count = 0;
            Desc[25].name = "FireAtt";
            Desc[25].type = sMemberInfo.MIType.eInt;
            Desc[25].size = 4;
            Desc[25].count = 0;
            Desc[26].name = "PoisonAtt";
            Desc[26].type = sMemberInfo.MIType.eInt;
            Desc[26].size = 4;
            Desc[26].count = 0;
            Desc[27].name = "ThunderAtt";
            Desc[27].type = sMemberInfo.MIType.eInt;
            Desc[27].size = 4;
            Desc[27].count = 0;
            Desc[28].name = "IceDef";
            Desc[28].type = sMemberInfo.MIType.eInt;
            Desc[28].size = 4;
            Desc[28].count = 0;
            Desc[29].name = "FireDef";
            Desc[29].type = sMemberInfo.MIType.eInt;
            Desc[29].size = 4;
            Desc[29].count = 0;
            Desc[30].name = "PoisonDef";
            Desc[30].type = sMemberInfo.MIType.eInt;
            Desc[30].size = 4;
            Desc[30].count = 0;
            Desc[31].name = "ThunderDef";
            Desc[31].type = sMemberInfo.MIType.eInt;
            Desc[31].size = 4;
            Desc[31].count = 0;
            Desc[32].name = "Pierce";
            Desc[32].type = sMemberInfo.MIType.eInt;
            Desc[32].size = 4;
            Desc[32].count = 0;
            Desc[33].name = "Hit";
            Desc[33].type = sMemberInfo.MIType.eInt;
            Desc[33].size = 4;
            Desc[33].count = 0;
            Desc[34].name = "Dodge";
            Desc[34].type = sMemberInfo.MIType.eInt;
            Desc[34].size = 4;
            Desc[34].count = 0;
            Desc[35].name = "Cri";
            Desc[35].type = sMemberInfo.MIType.eInt;
            Desc[35].size = 4;
            Desc[35].count = 0;
            Desc[36].name = "Flex";
            Desc[36].type = sMemberInfo.MIType.eInt;
            Desc[36].size = 4;
            Desc[36].count = 0;
            Desc[37].name = "CriDmg";
            Desc[37].type = sMemberInfo.MIType.eInt;
            Desc[37].size = 4;
            Desc[37].count = 0;
            Desc[38].name = "CriDmgDef";
            Desc[38].type = sMemberInfo.MIType.eInt;
            Desc[38].size = 4;
            Desc[38].count = 0;
            Desc[39].name = "BodySize";
            Desc[39].type = sMemberInfo.MIType.eInt;
            Desc[39].size = 4;
            Desc[39].count = 0;
            Desc[40].name = "AttSize";
            Desc[40].type = sMemberInfo.MIType.eInt;
            Desc[40].size = 4;
            Desc[40].count = 0;
            Desc[41].name = "AttSpeedModPer";
            Desc[41].type = sMemberInfo.MIType.eInt;
            Desc[41].size = 4;
            Desc[41].count = 0;
            Desc[42].name = "MoveSpeedModPer";
            Desc[42].type = sMemberInfo.MIType.eInt;
            Desc[42].size = 4;
            Desc[42].count = 0;
            Desc[43].name = "PiercePer";
            Desc[43].type = sMemberInfo.MIType.eInt;
            Desc[43].size = 4;
            Desc[43].count = 0;
            Desc[44].name = "HitPer";
            Desc[44].type = sMemberInfo.MIType.eInt;
            Desc[44].size = 4;
            Desc[44].count = 0;
            Desc[45].name = "DodgePer";
            Desc[45].type = sMemberInfo.MIType.eInt;
            Desc[45].size = 4;
            Desc[45].count = 0;
            Desc[46].name = "CriPer";
            Desc[46].type = sMemberInfo.MIType.eInt;
            Desc[46].size = 4;
            Desc[46].count = 0;
            Desc[47].name = "FlexPer";
            Desc[47].type = sMemberInfo.MIType.eInt;
            Desc[47].size = 4;
            Desc[47].count = 0;
            Desc[48].name = "MaxEP";
            Desc[48].type = sMemberInfo.MIType.eInt;
            Desc[48].size = 4;
            Desc[48].count = 0;
            Desc[49].name = "AP";
            Desc[49].type = sMemberInfo.MIType.eInt;
            Desc[49].size = 4;
            Desc[49].count = 0;
            Desc[50].name = "MaxAP";
            Desc[50].type = sMemberInfo.MIType.eInt;
            Desc[50].size = 4;
            Desc[50].count = 0;
            Desc[51].name = "ExpPer";
            Desc[51].type = sMemberInfo.MIType.eInt;
            Desc[51].size = 4;
            Desc[51].count = 0;
            Desc[52].name = "MoneyPer";
            Desc[52].type = sMemberInfo.MIType.eInt;
            Desc[52].size = 4;
            Desc[52].count = 0;
            Desc[53].name = "PVPROLE";
            Desc[53].type = sMemberInfo.MIType.eInt;
            Desc[53].size = 4;
            Desc[53].count = 0;
            Desc[54].name = "PVPPET";
            Desc[54].type = sMemberInfo.MIType.eInt;
            Desc[54].size = 4;
            Desc[54].count = 0;
            // From index 55 on, the entries describe nested messages. Their bytes come from the
            // nested encoders that EncodeSDBPET calls in this same order.
            Desc[55].name = "EQ";
            Desc[55].type = sMemberInfo.MIType.eMessage;
            Desc[55].size = 0;
            Desc[55].count = 0;
            Desc[56].name = "SK";
            Desc[56].type = sMemberInfo.MIType.eMessage;
            Desc[56].size = 0;
            Desc[56].count = 0;
            Desc[57].name = "BK";
            Desc[57].type = sMemberInfo.MIType.eMessage;
            Desc[57].size = 0;
            Desc[57].count = 0;
            Desc[58].name = "PT";
            Desc[58].type = sMemberInfo.MIType.eMessage;
            Desc[58].size = 0;
            Desc[58].count = 0;

            return Desc;
        }
        /// <summary>
        /// idx 0 to 54 returns boxed copies of the scalars. idx 55 to 58 returns the live nested
        /// objects, so changes made through those references reach this SDBPET.
        /// </summary>
        public override System.Object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case   0:  return m_UID;
                case   1:  return m_TID;
                case   2:  return m_LV;
                case   3:  return m_EXP;
                case   4:  return m_HP;
                case   5:  return m_SP;
                case   6:  return m_UP;
                case   7:  return m_Br;
                case   8:  return m_LOCK;
                case   9:  return m_TotalAttack;
                case  10: return m_MoveSpeed;
                case  11: return m_AttSpeed;
                case  12: return m_Str;
                case  13: return m_Int;
                case  14: return m_Dex;
                case  15: return m_Sta;
                case  16: return m_Fai;
                case  17: return m_MaxHP;
                case  18: return m_MaxSP;
                case  19: return m_HPTick;
                case  20: return m_SPTick;
                case  21: return m_AtkDmgMin;
                case  22: return m_AtkDmgMax;
                case  23: return m_Def;
                case  24: return m_IceAtt;
                case  25: return m_FireAtt;
                case  26: return m_PoisonAtt;
                case  27: return m_ThunderAtt;
                case  28: return m_IceDef;
                case  29: return m_FireDef;
                case  30: return m_PoisonDef;
                case  31: return m_ThunderDef;
                case  32: return m_Pierce;
                case  33: return m_Hit;
                case  34: return m_Dodge;
                case  35: return m_Cri;
                case  36: return m_Flex;
                case  37: return m_CriDmg;
                case  38: return m_CriDmgDef;
                case  39: return m_BodySize;
                case  40: return m_AttSize;
                case  41: return m_AttSpeedModPer;
                case  42: return m_MoveSpeedModPer;
                case  43: return m_PiercePer;
                case  44: return m_HitPer;
                case  45: return m_DodgePer;
                case  46: return m_CriPer;
                case  47: return m_FlexPer;
                case  48: return m_MaxEP;
                case  49: return m_AP;
                case  50: return m_MaxAP;
                case  51: return m_ExpPer;
                case  52: return m_MoneyPer;
                case  53: return m_PVPROLE;
                case  54: return m_PVPPET;
                case  55: return m_EQ;
                case  56: return m_SK;
                case  57: return m_BK;
                case  58: return m_PT;
            }

            // An unknown index yields a boxed int 0.
            return 0;
        }
    }


	// 编解码: the records above in their GetDesc order; a counted array writes its count field's number of elements.
	public static int EncodeSDBPET(CMessage msg, ref CNetData poNetData)
	{
		// The cast throws InvalidCastException when msg is a different message type. A null msg
		// passes the cast but fails on the first field access with NullReferenceException.
		SDBPET param1 = (SDBPET)msg;
		// Each Add appends one field, and the method stops at the first -1. Nothing here removes
		// the fields this call already appended, so after a -1 poNetData holds a partial record.
		if (poNetData.Add(param1.m_UID) == -1) return -1;
		if (poNetData.Add(param1.m_TID) == -1) return -1;
		if (poNetData.Add(param1.m_LV) == -1) return -1;
		if (poNetData.Add(param1.m_EXP) == -1) return -1;
		if (poNetData.Add(param1.m_HP) == -1) return -1;
		if (poNetData.Add(param1.m_SP) == -1) return -1;
		if (poNetData.Add(param1.m_UP) == -1) return -1;
		if (poNetData.Add(param1.m_Br) == -1) return -1;
		if (poNetData.Add(param1.m_LOCK) == -1) return -1;
		if (poNetData.Add(param1.m_TotalAttack) == -1) return -1;
		if (poNetData.Add(param1.m_MoveSpeed) == -1) return -1;
		if (poNetData.Add(param1.m_AttSpeed) == -1) return -1;
		if (poNetData.Add(param1.m_Str) == -1) return -1;
		if (poNetData.Add(param1.m_Int) == -1) return -1;
		if (poNetData.Add(param1.m_Dex) == -1) return -1;
		if (poNetData.Add(param1.m_Sta) == -1) return -1;
		if (poNetData.Add(param1.m_Fai) == -1) return -1;
		if (poNetData.Add(param1.m_MaxHP) == -1) return -1;
		if (poNetData.Add(param1.m_MaxSP) == -1) return -1;
		if (poNetData.Add(param1.m_HPTick) == -1) return -1;
		if (poNetData.Add(param1.m_SPTick) == -1) return -1;
		if (poNetData.Add(param1.m_AtkDmgMin) == -1) return -1;
		if (poNetData.Add(param1.m_AtkDmgMax) == -1) return -1;
		if (poNetData.Add(param1.m_Def) == -1) return -1;
		if (poNetData.Add(param1.m_IceAtt) == -1) return -1;
		if (poNetData.Add(param1.m_FireAtt) == -1) return -1;
		if (poNetData.Add(param1.m_PoisonAtt) == -1) return -1;
		if (poNetData.Add(param1.m_ThunderAtt) == -1) return -1;
		if (poNetData.Add(param1.m_IceDef) == -1) return -1;
		if (poNetData.Add(param1.m_FireDef) == -1) return -1;
		if (poNetData.Add(param1.m_PoisonDef) == -1) return -1;
		if (poNetData.Add(param1.m_ThunderDef) == -1) return -1;
		if (poNetData.Add(param1.m_Pierce) == -1) return -1;
		if (poNetData.Add(param1.m_Hit) == -1) return -1;
		if (poNetData.Add(param1.m_Dodge) == -1) return -1;
		if (poNetData.Add(param1.m_Cri) == -1) return -1;
		if (poNetData.Add(param1.m_Flex) == -1) return -1;
		if (poNetData.Add(param1.m_CriDmg) == -1) return -1;
		if (poNetData.Add(param1.m_CriDmgDef) == -1) return -1;
		if (poNetData.Add(param1.m_BodySize) == -1) return -1;
		if (poNetData.Add(param1.m_AttSize) == -1) return -1;
		if (poNetData.Add(param1.m_AttSpeedModPer) == -1) return -1;
		if (poNetData.Add(param1.m_MoveSpeedModPer) == -1) return -1;
		if (poNetData.Add(param1.m_PiercePer) == -1) return -1;
		if (poNetData.Add(param1.m_HitPer) == -1) return -1;
		if (poNetData.Add(param1.m_DodgePer) == -1) return -1;
		if (poNetData.Add(param1.m_CriPer) == -1) return -1;
		if (poNetData.Add(param1.m_FlexPer) == -1) return -1;
		if (poNetData.Add(param1.m_MaxEP) == -1) return -1;
		if (poNetData.Add(param1.m_AP) == -1) return -1;
		if (poNetData.Add(param1.m_MaxAP) == -1) return -1;
		if (poNetData.Add(param1.m_ExpPer) == -1) return -1;
		if (poNetData.Add(param1.m_MoneyPer) == -1) return -1;
		if (poNetData.Add(param1.m_PVPROLE) == -1) return -1;
		if (poNetData.Add(param1.m_PVPPET) == -1) return -1;
		// The null test comes first and short-circuits, so a null nested member returns -1 without
		// calling its encoder. Otherwise the nested encoder writes into the same poNetData. Only a
		// -1 from it is acted on; any other value it returns is not used.
		if (param1.m_EQ == null || EncodePET_SXITEMS(param1.m_EQ, ref poNetData) == -1) return -1;
		// m_SK and m_BK go through the same encoder. Their order here has to match the order in
		// DecodeSDBPET.
		if (param1.m_SK == null || EncodeSXPSKILLS(param1.m_SK, ref poNetData) == -1) return -1;
		if (param1.m_BK == null || EncodeSXPSKILLS(param1.m_BK, ref poNetData) == -1) return -1;
		if (param1.m_PT == null || EncodePET_TRAIN(param1.m_PT, ref poNetData) == -1) return -1;
		// Returns the length poNetData reports after the last write. Because the nested encoders
		// wrote into the same poNetData, that length takes in their output too.
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the fields back in exactly the order EncodeSDBPET wrote them and returns the new
	/// SDBPET. As soon as any read fails it returns null, and the partly filled object is dropped
	/// rather than returned.
	/// </summary>
	public static CMessage DecodeSDBPET(ref CNetData poNetData)
	{
		// The four nested instances created by the field initializers are replaced by the decoded
		// ones further down.
		SDBPET param1 = new SDBPET();
		// Del fills each field through ref and returns -1 on failure. Nothing here undoes what
		// earlier reads in this call have already taken from poNetData.
		if (poNetData.Del(ref param1.m_UID) == -1) return null;
		if (poNetData.Del(ref param1.m_TID) == -1) return null;
		if (poNetData.Del(ref param1.m_LV) == -1) return null;
		if (poNetData.Del(ref param1.m_EXP) == -1) return null;
		if (poNetData.Del(ref param1.m_HP) == -1) return null;
		if (poNetData.Del(ref param1.m_SP) == -1) return null;
		if (poNetData.Del(ref param1.m_UP) == -1) return null;
		if (poNetData.Del(ref param1.m_Br) == -1) return null;
		if (poNetData.Del(ref param1.m_LOCK) == -1) return null;
		if (poNetData.Del(ref param1.m_TotalAttack) == -1) return null;
		if (poNetData.Del(ref param1.m_MoveSpeed) == -1) return null;
		if (poNetData.Del(ref param1.m_AttSpeed) == -1) return null;
		if (poNetData.Del(ref param1.m_Str) == -1) return null;
		if (poNetData.Del(ref param1.m_Int) == -1) return null;
		if (poNetData.Del(ref param1.m_Dex) == -1) return null;
		if (poNetData.Del(ref param1.m_Sta) == -1) return null;
		if (poNetData.Del(ref param1.m_Fai) == -1) return null;
		if (poNetData.Del(ref param1.m_MaxHP) == -1) return null;
		if (poNetData.Del(ref param1.m_MaxSP) == -1) return null;
		if (poNetData.Del(ref param1.m_HPTick) == -1) return null;
		if (poNetData.Del(ref param1.m_SPTick) == -1) return null;
		if (poNetData.Del(ref param1.m_AtkDmgMin) == -1) return null;
		if (poNetData.Del(ref param1.m_AtkDmgMax) == -1) return null;
		if (poNetData.Del(ref param1.m_Def) == -1) return null;
		if (poNetData.Del(ref param1.m_IceAtt) == -1) return null;
		if (poNetData.Del(ref param1.m_FireAtt) == -1) return null;
		if (poNetData.Del(ref param1.m_PoisonAtt) == -1) return null;
		if (poNetData.Del(ref param1.m_ThunderAtt) == -1) return null;
		if (poNetData.Del(ref param1.m_IceDef) == -1) return null;
		if (poNetData.Del(ref param1.m_FireDef) == -1) return null;
		if (poNetData.Del(ref param1.m_PoisonDef) == -1) return null;
		if (poNetData.Del(ref param1.m_ThunderDef) == -1) return null;
		if (poNetData.Del(ref param1.m_Pierce) == -1) return null;
		if (poNetData.Del(ref param1.m_Hit) == -1) return null;
		if (poNetData.Del(ref param1.m_Dodge) == -1) return null;
		if (poNetData.Del(ref param1.m_Cri) == -1) return null;
		if (poNetData.Del(ref param1.m_Flex) == -1) return null;
		if (poNetData.Del(ref param1.m_CriDmg) == -1) return null;
		if (poNetData.Del(ref param1.m_CriDmgDef) == -1) return null;
		if (poNetData.Del(ref param1.m_BodySize) == -1) return null;
		if (poNetData.Del(ref param1.m_AttSize) == -1) return null;
		if (poNetData.Del(ref param1.m_AttSpeedModPer) == -1) return null;
		if (poNetData.Del(ref param1.m_MoveSpeedModPer) == -1) return null;
		if (poNetData.Del(ref param1.m_PiercePer) == -1) return null;
		if (poNetData.Del(ref param1.m_HitPer) == -1) return null;
		if (poNetData.Del(ref param1.m_DodgePer) == -1) return null;
		if (poNetData.Del(ref param1.m_CriPer) == -1) return null;
		if (poNetData.Del(ref param1.m_FlexPer) == -1) return null;
		if (poNetData.Del(ref param1.m_MaxEP) == -1) return null;
		if (poNetData.Del(ref param1.m_AP) == -1) return null;
		if (poNetData.Del(ref param1.m_MaxAP) == -1) return null;
		if (poNetData.Del(ref param1.m_ExpPer) == -1) return null;
		if (poNetData.Del(ref param1.m_MoneyPer) == -1) return null;
		if (poNetData.Del(ref param1.m_PVPROLE) == -1) return null;
		if (poNetData.Del(ref param1.m_PVPPET) == -1) return null;
		// The nested decoders return CMessage. Casting passes a null result through unchanged and
		// throws InvalidCastException only if a different message type comes back. The null check
		// that follows is what detects a failed nested decode.
		param1.m_EQ = (PET_SXITEMS)DecodePET_SXITEMS(ref poNetData);
		if (param1.m_EQ == null) return null;
		param1.m_SK = (SXPSKILLS)DecodeSXPSKILLS(ref poNetData);
		if (param1.m_SK == null) return null;
		param1.m_BK = (SXPSKILLS)DecodeSXPSKILLS(ref poNetData);
		if (param1.m_BK == null) return null;
		param1.m_PT = (PET_TRAIN)DecodePET_TRAIN(ref poNetData);
		if (param1.m_PT == null) return null;
		return param1;
	}

	/// <summary>
	/// Writes the one-byte type code and then the nested property message. Returns -1 on the first
	/// failure, or else the length poNetData reports afterwards.
	/// </summary>
	public static int EncodeSRSRoleProperty(CMessage msg, ref CNetData poNetData)
	{
		// The cast behaves as in EncodeSDBPET: another message type throws, and a null msg fails
		// on the next field access.
		SRSRoleProperty param1 = (SRSRoleProperty)msg;
		// m_Type is a byte, so the byte overload of Add is chosen. The decoder reads it back with
		// Del's byte overload in the same first position.
		if (poNetData.Add(param1.m_Type) == -1) return -1;
		// EncodeURSRoleProperty receives only m_Property, not m_Type, so nothing in this call
		// passes the type code on to the nested encoder.
		if (param1.m_Property == null || EncodeURSRoleProperty(param1.m_Property, ref poNetData) == -1) return -1;
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Mirrors EncodeSRSRoleProperty: reads the type byte, then the nested property, and returns
	/// null if either read fails.
	/// </summary>
	public static CMessage DecodeSRSRoleProperty(ref CNetData poNetData)
	{
		SRSRoleProperty param1 = new SRSRoleProperty();
		if (poNetData.Del(ref param1.m_Type) == -1) return null;
		// The decoded URSRoleProperty replaces the one from the field initializer.
		// DecodeURSRoleProperty is called without m_Type, just as the encoder is.
		param1.m_Property = (URSRoleProperty)DecodeURSRoleProperty(ref poNetData);
		if (param1.m_Property == null) return null;
		return param1;
	}

	/// <summary>
	/// Appends the 70 fields in GetDesc order and stops at the first -1, leaving the fields already
	/// written in poNetData. Otherwise it returns the length poNetData reports.
	/// </summary>
	public static int EncodeSRoleBaseInfo(CMessage msg, ref CNetData poNetData)
	{
		// The cast throws InvalidCastException for another message type, and a null msg fails on
		// the first field access.
		SRoleBaseInfo param1 = (SRoleBaseInfo)msg;
		if (poNetData.Add(param1.m_DBIdx) == -1) return -1;
		if (poNetData.Add(param1.m_DGID) == -1) return -1;
		if (poNetData.Add(param1.m_DBID) == -1) return -1;
		// The name buffer goes through AddString instead of Add. Its wire form is whatever
		// AddString produces, which need not be the 32 bytes listed in GetDesc.
		if (poNetData.AddString(param1.m_Name) == -1) return -1;
		if (poNetData.Add(param1.m_SkinColor) == -1) return -1;
		if (poNetData.Add(param1.m_Sex) == -1) return -1;
		if (poNetData.Add(param1.m_HairStyle) == -1) return -1;
		if (poNetData.Add(param1.m_Level) == -1) return -1;
		if (poNetData.Add(param1.m_BaseJob) == -1) return -1;
		if (poNetData.Add(param1.m_Job) == -1) return -1;
		// m_Attack is a uint, so the uint overload is chosen here. The decoder has to read it with
		// Del on the same uint field in the same position.
		if (poNetData.Add(param1.m_Attack) == -1) return -1;
		if (poNetData.Add(param1.m_PVPWins) == -1) return -1;
		if (poNetData.Add(param1.m_PVPRepute) == -1) return -1;
		if (poNetData.Add(param1.m_IsOnline) == -1) return -1;
		if (poNetData.Add(param1.m_VIPLevel) == -1) return -1;
		// Uses the long overload for the 8-byte m_Experience.
		if (poNetData.Add(param1.m_Experience) == -1) return -1;
		if (poNetData.Add(param1.m_NonMoney) == -1) return -1;
		if (poNetData.Add(param1.m_NonCash) == -1) return -1;
		if (poNetData.Add(param1.m_Cash) == -1) return -1;
		if (poNetData.Add(param1.m_HP) == -1) return -1;
		if (poNetData.Add(param1.m_SP) == -1) return -1;
		if (poNetData.Add(param1.m_EP) == -1) return -1;
		if (poNetData.Add(param1.m_MoveSpeed) == -1) return -1;
		if (poNetData.Add(param1.m_AttSpeed) == -1) return -1;
		if (poNetData.Add(param1.m_Str) == -1) return -1;
		if (poNetData.Add(param1.m_Int) == -1) return -1;
		if (poNetData.Add(param1.m_Dex) == -1) return -1;
		if (poNetData.Add(param1.m_Sta) == -1) return -1;
		if (poNetData.Add(param1.m_Fai) == -1) return -1;
		if (poNetData.Add(param1.m_MaxHP) == -1) return -1;
		if (poNetData.Add(param1.m_MaxSP) == -1) return -1;
		if (poNetData.Add(param1.m_HPTick) == -1) return -1;
		if (poNetData.Add(param1.m_SPTick) == -1) return -1;
		if (poNetData.Add(param1.m_AtkDmgMin) == -1) return -1;
		if (poNetData.Add(param1.m_AtkDmgMax) == -1) return -1;
		if (poNetData.Add(param1.m_Def) == -1) return -1;
		if (poNetData.Add(param1.m_IceAtt) == -1) return -1;
		if (poNetData.Add(param1.m_FireAtt) == -1) return -1;
		if (poNetData.Add(param1.m_PoisonAtt) == -1) return -1;
		if (poNetData.Add(param1.m_ThunderAtt) == -1) return -1;
		if (poNetData.Add(param1.m_IceDef) == -1) return -1;
		if (poNetData.Add(param1.m_FireDef) == -1) return -1;
		if (poNetData.Add(param1.m_PoisonDef) == -1) return -1;
		if (poNetData.Add(param1.m_ThunderDef) == -1) return -1;
		if (poNetData.Add(param1.m_Pierce) == -1) return -1;
		if (poNetData.Add(param1.m_Hit) == -1) return -1;
		if (poNetData.Add(param1.m_Dodge) == -1) return -1;
		if (poNetData.Add(param1.m_Cri) == -1) return -1;
		if (poNetData.Add(param1.m_Flex) == -1) return -1;
		if (poNetData.Add(param1.m_CriDmg) == -1) return -1;
		if (poNetData.Add(param1.m_CriDmgDef) == -1) return -1;
		if (poNetData.Add(param1.m_BodySize) == -1) return -1;
		if (poNetData.Add(param1.m_AttSize) == -1) return -1;
		if (poNetData.Add(param1.m_AttSpeedModPer) == -1) return -1;
		if (poNetData.Add(param1.m_MoveSpeedModPer) == -1) return -1;
		if (poNetData.Add(param1.m_PiercePer) == -1) return -1;
		if (poNetData.Add(param1.m_HitPer) == -1) return -1;
		if (poNetData.Add(param1.m_DodgePer) == -1) return -1;
		if (poNetData.Add(param1.m_CriPer) == -1) return -1;
		if (poNetData.Add(param1.m_FlexPer) == -1) return -1;
		if (poNetData.Add(param1.m_MaxEP) == -1) return -1;
		if (poNetData.Add(param1.m_AP) == -1) return -1;
		if (poNetData.Add(param1.m_MaxAP) == -1) return -1;
		if (poNetData.Add(param1.m_ExpPer) == -1) return -1;
		if (poNetData.Add(param1.m_MoneyPer) == -1) return -1;
		if (poNetData.Add(param1.m_PVPROLE) == -1) return -1;
		if (poNetData.Add(param1.m_PVPPET) == -1) return -1;
		// These last three fields exist only in the role record. EncodeSDBPET ends its scalars at
		// m_PVPPET and then moves on to its nested messages.
		if (poNetData.Add(param1.m_MilitaryLevel) == -1) return -1;
		if (poNetData.Add(param1.m_WithHat) == -1) return -1;
		if (poNetData.Add(param1.m_WithAvatar) == -1) return -1;
		return poNetData.GetDataLen();
	}

	/// <summary>
	/// Reads the 70 fields back in encoder order into a new SRoleBaseInfo and returns null on the
	/// first failed read, dropping the partly filled object.
	/// </summary>
	public static CMessage DecodeSRoleBaseInfo(ref CNetData poNetData)
	{
		// The constructor's 32-byte m_Name is already in place before DelString receives it by
		// ref.
		SRoleBaseInfo param1 = new SRoleBaseInfo();
		if (poNetData.Del(ref param1.m_DBIdx) == -1) return null;
		if (poNetData.Del(ref param1.m_DGID) == -1) return null;
		if (poNetData.Del(ref param1.m_DBID) == -1) return null;
		// DelString gets m_Name by ref, so it may fill the existing buffer or put a different
		// array in its place. Code reading m_Name afterwards cannot assume it is still the
		// constructor's 32-byte array.
		if (poNetData.DelString(ref param1.m_Name) == -1) return null;
		if (poNetData.Del(ref param1.m_SkinColor) == -1) return null;
		if (poNetData.Del(ref param1.m_Sex) == -1) return null;
		if (poNetData.Del(ref param1.m_HairStyle) == -1) return null;
		if (poNetData.Del(ref param1.m_Level) == -1) return null;
		if (poNetData.Del(ref param1.m_BaseJob) == -1) return null;
		if (poNetData.Del(ref param1.m_Job) == -1) return null;
		// Reads m_Attack as a uint, matching the encoder's Add in the same position.
		if (poNetData.Del(ref param1.m_Attack) == -1) return null;
		if (poNetData.Del(ref param1.m_PVPWins) == -1) return null;
		if (poNetData.Del(ref param1.m_PVPRepute) == -1) return null;
		if (poNetData.Del(ref param1.m_IsOnline) == -1) return null;
		if (poNetData.Del(ref param1.m_VIPLevel) == -1) return null;
		if (poNetData.Del(ref param1.m_Experience) == -1) return null;
		if (poNetData.Del(ref param1.m_NonMoney) == -1) return null;
		if (poNetData.Del(ref param1.m_NonCash) == -1) return null;
		if (poNetData.Del(ref param1.m_Cash) == -1) return null;
		if (poNetData.Del(ref param1.m_HP) == -1) return null;
		if (poNetData.Del(ref param1.m_SP) == -1) return null;
		if (poNetData.Del(ref param1.m_EP) == -1) return null;
		if (poNetData.Del(ref param1.m_MoveSpeed) == -1) return null;
		if (poNetData.Del(ref param1.m_AttSpeed) == -1) return null;
		if (poNetData.Del(ref param1.m_Str) == -1) return null;
		if (poNetData.Del(ref param1.m_Int) == -1) return null;
		if (poNetData.Del(ref param1.m_Dex) == -1) return null;
		if (poNetData.Del(ref param1.m_Sta) == -1) return null;
		if (poNetData.Del(ref param1.m_Fai) == -1) return null;
		if (poNetData.Del(ref param1.m_MaxHP) == -1) return null;
		if (poNetData.Del(ref param1.m_MaxSP) == -1) return null;
		if (poNetData.Del(ref param1.m_HPTick) == -1) return null;
		if (poNetData.Del(ref param1.m_SPTick) == -1) return null;
		if (poNetData.Del(ref param1.m_AtkDmgMin) == -1) return null;
		if (poNetData.Del(ref param1.m_AtkDmgMax) == -1) return null;
		if (poNetData.Del(ref param1.m_Def) == -1) return null;
		if (poNetData.Del(ref param1.m_IceAtt) == -1) return null;
		if (poNetData.Del(ref param1.m_FireAtt) == -1) return null;
		if (poNetData.Del(ref param1.m_PoisonAtt) == -1) return null;
		if (poNetData.Del(ref param1.m_ThunderAtt) == -1) return null;
		if (poNetData.Del(ref param1.m_IceDef) == -1) return null;
		if (poNetData.Del(ref param1.m_FireDef) == -1) return null;
		if (poNetData.Del(ref param1.m_PoisonDef) == -1) return null;
		if (poNetData.Del(ref param1.m_ThunderDef) == -1) return null;
		if (poNetData.Del(ref param1.m_Pierce) == -1) return null;
		if (poNetData.Del(ref param1.m_Hit) == -1) return null;
		if (poNetData.Del(ref param1.m_Dodge) == -1) return null;
		if (poNetData.Del(ref param1.m_Cri) == -1) return null;
		if (poNetData.Del(ref param1.m_Flex) == -1) return null;
		if (poNetData.Del(ref param1.m_CriDmg) == -1) return null;
		if (poNetData.Del(ref param1.m_CriDmgDef) == -1) return null;
		if (poNetData.Del(ref param1.m_BodySize) == -1) return null;
		if (poNetData.Del(ref param1.m_AttSize) == -1) return null;
		if (poNetData.Del(ref param1.m_AttSpeedModPer) == -1) return null;
		if (poNetData.Del(ref param1.m_MoveSpeedModPer) == -1) return null;
		if (poNetData.Del(ref param1.m_PiercePer) == -1) return null;
		if (poNetData.Del(ref param1.m_HitPer) == -1) return null;
		if (poNetData.Del(ref param1.m_DodgePer) == -1) return null;
		if (poNetData.Del(ref param1.m_CriPer) == -1) return null;
		if (poNetData.Del(ref param1.m_FlexPer) == -1) return null;
		if (poNetData.Del(ref param1.m_MaxEP) == -1) return null;
		if (poNetData.Del(ref param1.m_AP) == -1) return null;
		if (poNetData.Del(ref param1.m_MaxAP) == -1) return null;
		if (poNetData.Del(ref param1.m_ExpPer) == -1) return null;
		if (poNetData.Del(ref param1.m_MoneyPer) == -1) return null;
		if (poNetData.Del(ref param1.m_PVPROLE) == -1) return null;
		if (poNetData.Del(ref param1.m_PVPPET) == -1) return null;
		// These three reads end the record. A new field after m_WithAvatar needs its Del here, its
		// Add at the same spot in EncodeSRoleBaseInfo, and entry 70 in both GetDesc and
		// GetMemberValue.
		if (poNetData.Del(ref param1.m_MilitaryLevel) == -1) return null;
		if (poNetData.Del(ref param1.m_WithHat) == -1) return null;
		if (poNetData.Del(ref param1.m_WithAvatar) == -1) return null;
		return param1;
	}
}
