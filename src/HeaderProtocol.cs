public partial class HeaderProto
{
    public partial class STeamChSceneTime : CMessage
    {
        public override sMemberInfo[] GetDesc() {
            // The descriptor fields are written straight into the new array slots with no
            // constructor call. That only works because sMemberInfo is a value type, so each slot
            // starts zeroed. The array length of 4 must match the number of cases GetMemberValue
            // answers.
            sMemberInfo[] tempInfo = new sMemberInfo[4];
            tempInfo[0].name = "TM";
            tempInfo[0].type = sMemberInfo.MIType.eInt;
            tempInfo[0].size = 4;
            // Here count 0 marks a single value. In this group of classes a positive count appears
            // on message-array members and equals their array length: LVTM is 50 and Buffs is 10.
            tempInfo[0].count = 0;
            tempInfo[1].name = "LV";
            tempInfo[1].type = sMemberInfo.MIType.eInt;
            tempInfo[1].size = 4;
            tempInfo[1].count = 0;
            tempInfo[2].name = "Count";
            tempInfo[2].type = sMemberInfo.MIType.eInt;
            tempInfo[2].size = 4;
            tempInfo[2].count = 0;
            tempInfo[3].name = "Roles";
            tempInfo[3].type = sMemberInfo.MIType.eMessage;
            tempInfo[3].size = 0;
            // Roles is described as a message member with size 0, like every eMessage entry here,
            // and count 3. Only the int members carry a byte size, 4 for eInt and 8 for eUInt64.
            tempInfo[3].count = 3;
            return tempInfo;
        }

        /// <summary>
        /// Index i returns the member described by GetDesc()[i], so both switches must keep the
        /// same order. Ints are boxed into object. Any other index, negative or too large, falls to
        /// the default case instead of throwing.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch (idx)
            {
                case 0:
                    return m_TM;
                case 1:
                    return m_LV;
                case 2:
                    return m_Count;
                case 3:
                    return m_Roles;
                // The fallback is a boxed int 0. A caller therefore can't tell an out-of-range
                // index from a real member whose value is 0 by the result alone.
                default:
                    return 0;
            }
        }

    }


    /// <summary>
    /// Holds two ints and a fixed 50-slot array of STeamChSceneTime messages. In turn it is nested
    /// as the last member of STeamChRankAck, so a rank reply is three message levels deep.
    /// </summary>
    public class STeamChSceneLevel : CMessage
    {
        public int m_LV;
        public int m_Count;
        /// <summary>
        /// Only the array is allocated, so all 50 elements start as null until something assigns
        /// them. Nothing in this class ties m_Count to how many slots are filled.
        /// </summary>
        public STeamChSceneTime[] m_LVTM = new STeamChSceneTime[50];

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] tempInfo = new sMemberInfo[3];
            tempInfo[0].name = "LV";
            tempInfo[0].type = sMemberInfo.MIType.eInt;
            tempInfo[0].size = 4;
            tempInfo[0].count = 0;
            tempInfo[1].name = "Count";
            tempInfo[1].type = sMemberInfo.MIType.eInt;
            tempInfo[1].size = 4;
            tempInfo[1].count = 0;
            tempInfo[2].name = "LVTM";
            tempInfo[2].type = sMemberInfo.MIType.eMessage;
            tempInfo[2].size = 0;
            // The count 50 mirrors the length of m_LVTM. If the array size changes, this count has
            // to change with it, or the two will disagree.
            tempInfo[2].count = 50;
            return tempInfo;
        }

        public override object GetMemberValue(int idx) {
            switch (idx)
            {
                case 0:
                    return m_LV;
                case 1:
                    return m_Count;
                case 2:
                    // This returns the array reference itself, so a caller that writes into the
                    // returned array changes this message's slots.
                    return m_LVTM;
                default:
                    return 0;
            }
        }

    }


    /// <summary>
    /// Six int members come first, in the order Result, SceneID, LV, SelfTM, SelfRank, SelfLv. The
    /// seventh member is the nested STeamChSceneLevel. Index 6 of GetDesc and GetMemberValue both
    /// refer to that nested message.
    /// </summary>
    public class STeamChRankAck : CMessage
    {
        public int m_Result;
        public int m_SceneID;
        public int m_LV;
        public int m_SelfTM;
        public int m_SelfRank;
        public int m_SelfLv;
        /// <summary>
        /// The nested level message is created with the field, so GetMemberValue(6) returns an
        /// object rather than null unless the field is reassigned. Its own 50-slot array is still
        /// all null at that point.
        /// </summary>
        public STeamChSceneLevel m_LevelTM = new STeamChSceneLevel();

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] tempInfo = new sMemberInfo[7];
            tempInfo[0].name = "Result";
            tempInfo[0].type = sMemberInfo.MIType.eInt;
            tempInfo[0].size = 4;
            tempInfo[0].count = 0;
            tempInfo[1].name = "SceneID";
            tempInfo[1].type = sMemberInfo.MIType.eInt;
            tempInfo[1].size = 4;
            tempInfo[1].count = 0;
            tempInfo[2].name = "LV";
            tempInfo[2].type = sMemberInfo.MIType.eInt;
            tempInfo[2].size = 4;
            tempInfo[2].count = 0;
            tempInfo[3].name = "SelfTM";
            tempInfo[3].type = sMemberInfo.MIType.eInt;
            tempInfo[3].size = 4;
            tempInfo[3].count = 0;
            tempInfo[4].name = "SelfRank";
            tempInfo[4].type = sMemberInfo.MIType.eInt;
            tempInfo[4].size = 4;
            tempInfo[4].count = 0;
            tempInfo[5].name = "SelfLv";
            tempInfo[5].type = sMemberInfo.MIType.eInt;
            tempInfo[5].size = 4;
            tempInfo[5].count = 0;
            tempInfo[6].name = "LevelTM";
            tempInfo[6].type = sMemberInfo.MIType.eMessage;
            tempInfo[6].size = 0;
            // A single nested message is described with count 0, unlike the array members. This is
            // how a lone message member is told apart from an array of them.
            tempInfo[6].count = 0;
            return tempInfo;
        }

        /// <summary>
        /// Indices 0 to 5 return boxed ints, and index 6 returns the STeamChSceneLevel reference.
        /// Anything else returns boxed 0.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch (idx)
            {
                case 0:
                    return m_Result;
                case 1:
                    return m_SceneID;
                case 2:
                    return m_LV;
                case 3:
                    return m_SelfTM;
                case 4:
                    return m_SelfRank;
                case 5:
                    return m_SelfLv;
                case 6:
                    return m_LevelTM;
                default:
                    return 0;
            }
        }

    }


    /// <summary>
    /// A flat pair of two ints, Level then TM. It is used as the element type of the 50-slot Levels
    /// array in STeamChInfoAck.
    /// </summary>
    public class STeamChLevelTM : CMessage
    {
        public int m_Level;
        public int m_TM;

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] tempInfo = new sMemberInfo[2];
            tempInfo[0].name = "Level";
            tempInfo[0].type = sMemberInfo.MIType.eInt;
            tempInfo[0].size = 4;
            tempInfo[0].count = 0;
            tempInfo[1].name = "TM";
            tempInfo[1].type = sMemberInfo.MIType.eInt;
            tempInfo[1].size = 4;
            tempInfo[1].count = 0;
            return tempInfo;
        }

        public override object GetMemberValue(int idx) {
            switch (idx)
            {
                case 0:
                    return m_Level;
                case 1:
                    return m_TM;
                default:
                    return 0;
            }
        }

    }


    /// <summary>
    /// Three ints followed by a fixed 50-slot array of STeamChLevelTM. It has the same layout
    /// pattern as STeamChSceneLevel: a count field next to a fixed-size message array.
    /// </summary>
    public class STeamChInfoAck : CMessage
    {
        public int m_Result;
        public int m_SceneID;
        public int m_LvCount;
        /// <summary>
        /// The array holds 50 null references until they are filled in. The descriptor below
        /// declares count 50 to match.
        /// </summary>
        public STeamChLevelTM[] m_Levels = new STeamChLevelTM[50];

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] tempInfo = new sMemberInfo[4];
            tempInfo[0].name = "Result";
            tempInfo[0].type = sMemberInfo.MIType.eInt;
            tempInfo[0].size = 4;
            tempInfo[0].count = 0;
            tempInfo[1].name = "SceneID";
            tempInfo[1].type = sMemberInfo.MIType.eInt;
            tempInfo[1].size = 4;
            tempInfo[1].count = 0;
            tempInfo[2].name = "LvCount";
            tempInfo[2].type = sMemberInfo.MIType.eInt;
            tempInfo[2].size = 4;
            tempInfo[2].count = 0;
            tempInfo[3].name = "Levels";
            tempInfo[3].type = sMemberInfo.MIType.eMessage;
            tempInfo[3].size = 0;
            // The count must stay equal to the length of m_Levels, 50.
            tempInfo[3].count = 50;
            return tempInfo;
        }

        public override object GetMemberValue(int idx) {
            switch (idx)
            {
                case 0:
                    return m_Result;
                case 1:
                    return m_SceneID;
                case 2:
                    return m_LvCount;
                case 3:
                    return m_Levels;
                default:
                    return 0;
            }
        }

    }


    /// <summary>
    /// Pairs an int BuffID with a 64-bit TM, the only 8-byte member in these small messages apart
    /// from RoleDBID.
    /// </summary>
    public class STeamChBuffInfo : CMessage
    {
        public int m_BuffID;
        public ulong m_TM;

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] tempInfo = new sMemberInfo[2];
            tempInfo[0].name = "BuffID";
            tempInfo[0].type = sMemberInfo.MIType.eInt;
            tempInfo[0].size = 4;
            tempInfo[0].count = 0;
            tempInfo[1].name = "TM";
            tempInfo[1].type = sMemberInfo.MIType.eUInt64;
            // The size 8 matches the ulong field. The eUInt64 type tag must agree with the C# type
            // of m_TM.
            tempInfo[1].size = 8;
            tempInfo[1].count = 0;
            return tempInfo;
        }

        /// <summary>
        /// Index 1 returns a boxed ulong while the default case returns a boxed int. Unboxing the
        /// fallback as ulong would throw InvalidCastException, so callers should check the index
        /// first.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch (idx)
            {
                case 0:
                    return m_BuffID;
                case 1:
                    return m_TM;
                default:
                    return 0;
            }
        }

    }


    /// <summary>
    /// Starts with the ulong RoleDBID (size 8), then an int Count, then a fixed array of 10
    /// STeamChBuffInfo messages.
    /// </summary>
    public class STeamChBuyBuffInfo : CMessage
    {
        public ulong m_RoleDBID;
        public int m_Count;
        /// <summary>
        /// All 10 elements start as null. The descriptor's count of 10 matches this length.
        /// </summary>
        public STeamChBuffInfo[] m_Buffs = new STeamChBuffInfo[10];

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] tempInfo = new sMemberInfo[3];
            tempInfo[0].name = "RoleDBID";
            tempInfo[0].type = sMemberInfo.MIType.eUInt64;
            tempInfo[0].size = 8;
            tempInfo[0].count = 0;
            tempInfo[1].name = "Count";
            tempInfo[1].type = sMemberInfo.MIType.eInt;
            tempInfo[1].size = 4;
            tempInfo[1].count = 0;
            tempInfo[2].name = "Buffs";
            tempInfo[2].type = sMemberInfo.MIType.eMessage;
            tempInfo[2].size = 0;
            tempInfo[2].count = 10;
            return tempInfo;
        }

        /// <summary>
        /// Index 0 returns a boxed ulong, index 1 a boxed int, and index 2 the array reference
        /// itself.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch (idx)
            {
                case 0:
                    return m_RoleDBID;
                case 1:
                    return m_Count;
                case 2:
                    return m_Buffs;
                default:
                    return 0;
            }
        }

    }


    /// <summary>
    /// Three int members: BossUID, BossLvl and TM. Each is described as eInt with size 4 and count
    /// 0.
    /// </summary>
    public class STeamChBossKillInfo : CMessage
    {
        public int m_BossUID;
        public int m_BossLvl;
        public int m_TM;

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] tempInfo = new sMemberInfo[3];
            tempInfo[0].name = "BossUID";
            tempInfo[0].type = sMemberInfo.MIType.eInt;
            tempInfo[0].size = 4;
            tempInfo[0].count = 0;
            tempInfo[1].name = "BossLvl";
            tempInfo[1].type = sMemberInfo.MIType.eInt;
            tempInfo[1].size = 4;
            tempInfo[1].count = 0;
            tempInfo[2].name = "TM";
            tempInfo[2].type = sMemberInfo.MIType.eInt;
            tempInfo[2].size = 4;
            tempInfo[2].count = 0;
            return tempInfo;
        }

        public override object GetMemberValue(int idx) {
            switch (idx)
            {
                case 0:
                    return m_BossUID;
                case 1:
                    return m_BossLvl;
                case 2:
                    return m_TM;
                default:
                    return 0;
            }
        }

    }


    /// <summary>
    /// Three int members: Res1, Res2 and Process. The descriptor and value switches follow the same
    /// index order.
    /// </summary>
    public class VS15ResourceAreaInfo : CMessage
    {
        public int m_Res1;
        public int m_Res2;
        public int m_Process;

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] tempInfo = new sMemberInfo[3];
            tempInfo[0].name = "Res1";
            tempInfo[0].type = sMemberInfo.MIType.eInt;
            tempInfo[0].size = 4;
            tempInfo[0].count = 0;
            tempInfo[1].name = "Res2";
            tempInfo[1].type = sMemberInfo.MIType.eInt;
            tempInfo[1].size = 4;
            tempInfo[1].count = 0;
            tempInfo[2].name = "Process";
            tempInfo[2].type = sMemberInfo.MIType.eInt;
            tempInfo[2].size = 4;
            tempInfo[2].count = 0;
            return tempInfo;
        }

        public override object GetMemberValue(int idx) {
            switch (idx)
            {
                case 0:
                    return m_Res1;
                case 1:
                    return m_Res2;
                case 2:
                    return m_Process;
                default:
                    return 0;
            }
        }

    }


    /// <summary>
    /// The values start at 1, so default(ActivityFavorableType), which is 0, matches no named
    /// member.
    /// </summary>
    public enum ActivityFavorableType : int
    {
        AF_DAY_BUY_EP = 1,	// 购买体力
        AF_DAY_PET_CHEAP_BUY = 2,	// 宠物小屋普通单抽
        AF_DAY_PET_CHEAP_10_BUY = 3,	// 宠物小屋普通单抽十连
        AF_DAY_PET_EXPENSIVE_BUY = 4,	// 宠物小屋高级单抽
        AF_DAY_PET_EXPENSIVE_10_BUY = 5,	// 宠物小屋高级单抽十连
        AF_DAY_PET_HOLY_BUY = 6,	// 宠物小屋神圣单抽
    }

    /// <summary>
    /// The real places run 0 to 5, so MAX equals 6, the number of places. That makes it usable as a
    /// loop bound or array length.
    /// </summary>
    public enum E5V5PlaceType : int
    {
        E5V5PlaceType_Base = 0,	// 基地
        E5V5PlaceType_BuffCamp1 = 1,	// 蓝方区域
        E5V5PlaceType_BuffCamp2 = 2,	// 红方区域
        E5V5PlaceType_Public = 3,	// 中立区域
        E5V5PlaceType_ReliveCamp1 = 4,	// 蓝方复活区
        E5V5PlaceType_ReliveCamp2 = 5,	// 红方复活区
        E5V5PlaceType_MAX = 6,
    }

    /// <summary>
    /// The values are implicit: NONE 0, CHECK 1, CHASE 2, ATTACK 3, ATTACK_COOLDOWN 4 and MAX 5.
    /// Inserting a member shifts every later value.
    /// </summary>
    public enum EAIState : int
    {
        ERROR_AISTATE_NONE = 0,	// 无表现，发呆
        ERROR_AISTATE_CHECK,	// 巡视，锁定目标
        ERROR_AISTATE_CHASE,	// 追击，移动到攻击范围
        ERROR_AISTATE_ATTACK,	// 攻击，攻击目标
        ERROR_AISTATE_ATTACK_COOLDOWN,	// 攻击被冷却
        ERROR_AISTATE_MAX,	// 最大状态
    }

    /// <summary>
    /// The values are implicit: FORMER 0, FRONT 1, BACK 2.
    /// </summary>
    public enum EAoeCenter : int
    {
        AOE_CETER_FORMER = 0,	// 自身
        AOE_CETER_FRONT,	// 前方
        AOE_CETER_BACK,	// 后方
    }

    /// <summary>
    /// NONE is last with value 3, so 0 is CONTROL. A zero-initialised EBuffClass reads as CONTROL,
    /// not as no effect.
    /// </summary>
    public enum EBuffClass : int
    {
        BUFF_CLASS_CONTROL = 0,	// 控制效果
        BUFF_CLASS_INCREASE,	// 增益效果
        BUFF_CLASS_DECREASE,	// 减益效果
        BUFF_CLASS_NONE,	// 无效果
    }

    // 总效果，影响buff怎么生效
    public enum EBuffEffectType : int
    {
        /// <summary>
        /// The values are implicit, running from NONE 0 to ABSORBHURT 11. Adding a member anywhere
        /// but the end renumbers all the members after it.
        /// </summary>
        BUFF_EFFECT_NONE = 0,	// 无效果
        BUFF_EFFECT_START,	// buff一开始就加的属性
        BUFF_EFFECT_PERIODIC,	// 回合制的属性。
        BUFF_EFFECT_END,	// buff结束后才加的属性。
        BUFF_EFFECT_SPRING,	// 与bufftype搭配，堆叠。没结束时激发一次结束属性加成
        BUFF_EFFECT_FULL_LAYER,	// 满层触发修改属性
        BUFF_EFFECT_MOD_PRO,	// 修改伤害减免，吸收伤害，反弹伤害属性
        BUFF_EFFECT_MOD_SKILL_INFO_PRO,	// 修改技能的数据属性
        BUFF_EFFECT_MOD_SKILL_ACTION_PRO,	// 修改技能的操作属性
        BUFF_EFFECT_MOD_SKILL_EFFECT_PRO,	// 修改技能的特效属性
        BUFF_EFFECT_MOD_SUMMONOBJECT_PRO,	// 修改召唤物属性
        BUFF_EFFECT_ABSORBHURT,	// 吸收伤害
    }

    /// <summary>
    /// The values are implicit, from NONE 0 to UNKNOWN 8.
    /// </summary>
    public enum EBuffEndType : int
    {
        BUFF_END_NONE = 0,	// 无效
        BUFF_END_TIMEUP,	// 时间到移除
        BUFF_END_DISPEL,	// 驱散移除
        BUFF_END_USEUP,	// 撞上用完移除
        BUFF_END_DEAD,	// 死掉移除
        BUFF_END_HAND,	// 手动移除
        BUFF_END_LEAVE_SCENE,	// 离开场景
        BUFF_END_LEAVE_GAME,	// 退出游戏
        BUFF_END_UNKNOWN,
    }

    /// <summary>
    /// Each member is a single bit, so several can be combined with bitwise OR. For example, HIDE |
    /// OFFLINE_SAVE gives 0x3, and (flags &amp; REFRESH_TIME) != 0 tests one bit. There is no
    /// [Flags] attribute, so ToString on a combined value prints the number.
    /// </summary>
    public enum EBuffFlag : int
    {
        BUFF_FLAG_HIDE = 0x1,	// 隐藏图标
        BUFF_FLAG_OFFLINE_SAVE = 0x2,	// 下线保存buff
        BUFF_FLAG_OFFLINE_TIME = 0x4,	// 下线后不计时
        BUFF_FLAG_SHARE_MULTI = 0x8,	// 是否要分享buff给主人
        BUFF_FLAG_SWAP_OTHERS = 0x10,	// 是否要把自己的buff给敌人
        BUFF_FLAG_DEAD_HOLD = 0x20,	// buff死掉后不移除
        BUFF_FLAG_REFRESH_TIME = 0x40,	// 刷新后持续时间重计
        BUFF_FLAG_AURA_EXCLUDE = 0x80,	// 光环排除，该对象身上已存在的buff不添加
        BUFF_FLAG_SCENE_CHG_SAVE = 0x100,	// 场景切换后Buff仍然有作用
        BUFF_FLAG_TYPE_DEBUFF = 0x200,	// 减益buff
    }

    /// <summary>
    /// There are two independent bits. A value of 0 means neither EFFECT nor HAND is set, and 0x3
    /// means both.
    /// </summary>
    public enum EBuffRemoveFlag : int
    {
        BUFF_REMOVE_FLAG_EFFECT = 0x1,	// 只去除效果
        BUFF_REMOVE_FLAG_HAND = 0x2,	// 是否为玩家手动方式去除该buff
    }

    /// <summary>
    /// 0 is success and 1 means EP is already full.
    /// </summary>
    public enum EBuyEPResult : int
    {
        EBuyEPResult_Success = 0,	// 购买成功
        EBuyEPResult_EPMax = 1,	// 体力已满
    }

    /// <summary>
    /// 0 is success and every failure reason is a distinct value from 1 to 6.
    /// </summary>
    public enum EBuyFundResult : int
    {
        EBuyFundResult_Success = 0,
        EBuyFundResult_Time = 1,	// 已过期
        EBuyFundResult_RoleLevel = 2,	// 角色等级不够
        EBuyFundResult_VIPLevel = 3,	// VIP级别不够
        EBuyFundResult_Cash = 4,	// 钻石不够
        EBuyFundResult_Overflow = 5,	// 溢出
        EBuyFundResult_Exsited = 6,	// 已经存在
    }

    /// <summary>
    /// The value 5 is skipped: Expensive10 is 4 and Holy is 6. Casting 5 to this enum gives an
    /// unnamed value, and Enum.IsDefined returns false for it.
    /// </summary>
    public enum EBuyPetType : int
    {
        EBuyPetType_Exchange = 0,	// 宠物兑换积分
        EBuyPetType_Cheap = 1,	// 宠物普通1次购买
        EBuyPetType_Cheap10 = 2,	// 宠物普通10次购买
        EBuyPetType_Expensive = 3,	// 宠物高级1次购买
        EBuyPetType_Expensive10 = 4,	// 宠物高级10次购买
        EBuyPetType_Holy = 6,	// 宠物神圣1次购买
        EBuyPetType_Holy6 = 7,	// 宠物神圣6次购买
    }

    /// <summary>
    /// The four places are 0 to 3, so Max, at 4, equals their count.
    /// </summary>
    public enum ECHaosBuffFreshPlace : int
    {
        ECHaosBuffFreshPlace_0 = 0,	// 内 buff区	第一个
        ECHaosBuffFreshPlace_1 = 1,	// 内 buff区	第二个
        ECHaosBuffFreshPlace_2 = 2,	// 外 中心区	锚点1
        ECHaosBuffFreshPlace_3 = 3,	// 外 中心区 锚点2
        ECHaosBuffFreshPlace_Max = 4,
    }

    /// <summary>
    /// The values are explicit from 0 to 3.
    /// </summary>
    public enum ECHaosBuffFreshType : int
    {
        ECHaosBuffFreshType_Born = 0,	// 进入buff	
        ECHaosBuffFreshType_Fresh = 1,	// 刷新buff
        ECHaosBuffFreshType_Die = 2,	// 死亡
        ECHaosBuffFreshType_Clear = 3,	// 清除buff
    }

    /// <summary>
    /// This enum has a single member, Position, with value 0, which is also the default value.
    /// </summary>
    public enum ECHaosInfoReqType : int
    {
        ECHaosInfoReqType_Position = 0,	// 请求坐标
    }

    /// <summary>
    /// The values rise from 0 to 6 in the listed order, so comparisons such as status &gt;=
    /// ECHaosStatus_START follow the same sequence.
    /// </summary>
    public enum ECHaosStatus : int
    {
        ECHaosStatus_WAIT = 0,	// 等待
        ECHaosStatus_CREATE_SCENE = 1,	// 战场已创建
        ECHaosStatus_READY = 2,	// 战场已准备
        ECHaosStatus_START_POINT = 3,	// 决定出生点
        ECHaosStatus_START = 4,	// 战场已开始
        ECHaosStatus_RESULT = 5,	// 战场已结束
        ECHaosStatus_DELETE = 6,	// 释放
    }

    /// <summary>
    /// These values differ from EDSTeamType. For example, 5V5 is 4 here but 3 there, so the two
    /// enums can't be cast into each other.
    /// </summary>
    public enum ECHaosTeamType : int
    {
        ECHaosTeamType_Chaos = 0,	// 1P混乱战场
        ECHaosTeamType_Solo = 1,	// 1P单独战场(搜索用)
        ECHaosTeamType_3V3 = 2,	// 3V3战场
        ECHaosTeamType_1V1 = 3,	// 1V1战场
        ECHaosTeamType_5V5 = 4,	// 5V5战场
        ECHaosTeamType_15V15 = 5,	// 15V15战场
    }

    /// <summary>
    /// BASE is 0, EX is 1 and TOTAL is 2. MAX is 3, the number of calculation slots before it.
    /// </summary>
    public enum ECalcType : int
    {
        CALC_BASE = 0,	// 初始极限
        CALC_EX,	// 额外极限值 =  buff + 装备 + 魂符 + ...
        CALC_TOTAL,	// 实际极限值 = 初始极限 + 额外极限值 
        CALC_MAX,
    }

    /// <summary>
    /// The values are explicit from 0 to 2.
    /// </summary>
    public enum ECashType : int
    {
        ECashType_GHome = 0,	// 渠道
        ECashType_Tencent = 1,	// 腾讯
        ECashType_BaiDu = 2,	// 百度
    }

    /// <summary>
    /// 0 is success and 1 to 4 are failure reasons.
    /// </summary>
    public enum EChangeRoleNameResult : int
    {
        EChangeRoleNameResult_Success = 0,
        EChangeRoleNameResult_Filter = 1,	// 包含非法名字
        EChangeRoleNameResult_NoCards = 2,	// 没有改名卡
        EChangeRoleNameResult_Existed = 3,	// 名字已存在
        EChangeRoleNameResult_Fail = 4,	// 改名失败
    }

    /// <summary>
    /// Every member gets its value from its position. Inserting a type anywhere before MAX changes
    /// the int values of all later members as well as MAX.
    /// </summary>
    public enum EChatDataType : int
    {
        CHAT_DATA_TYPE_DEFAULT = 0,	// 普通文本
        CHAT_DATA_TYPE_EQUIP,	// 装备
        CHAT_DATA_TYPE_PET,	// 宠物
        CHAT_DATA_TYPE_RUNE,	// 符文
        CHAT_DATA_TYPE_AVATAR,	// 幻化
        CHAT_DATA_TYPE_GUILDPARTY,	// 公会聚会
        CHAT_DATA_TYPE_GUILDBOSS,	// 公会BOSS
        CHAT_DATA_TYPE_TEAM,	// 组队
        CHAT_DATA_TYPE_SPECIAL,
        CHAT_DATA_TYPE_VOICE,	// 语音消息
        CHAT_DATA_TYPE_GUILDWAR,	// 公会战	
        CHAT_DATA_TYPE_15V15,	// 15V15
        CHAT_DATA_TYPE_BATTLE_RECORD,	// shared battle record
        CHAT_DATA_TYPE_PVPMATCH_RECORD,	// shared PvP match record
        CHAT_DATA_TYPE_WORLDMAP_PROGRESS,	// shared world map progress
        /// <summary>
        /// MAX is 15, the count of chat data types that come before it.
        /// </summary>
        CHAT_DATA_TYPE_MAX,
    }

    /// <summary>
    /// The values are implicit, from SYSTEM 0 to BUSYGIF 9, and MAX is 10, the number of channels
    /// before it.
    /// </summary>
    public enum EChatType : int
    {
        CHAT_TYPE_SYSTEM = 0,	// 系统类型
        CHAT_TYPE_WORLD,	// 世界频道
        CHAT_TYPE_GUILD,	// 公会频道
        CHAT_TYPE_GROUP,	// 飞行聊天消息频道
        CHAT_TYPE_PRIVATE,	// 悄悄话给某个人
        CHAT_TYPE_SCENE,	// 场景消息
        CHAT_TYPE_BUSYTEXT,	// 繁忙表自定义文字
        CHAT_TYPE_APPLYTEAM,	// 组队申请频道消息
        CHAT_TYPE_KEFU,	// 客服系统
        CHAT_TYPE_BUSYGIF,	// 繁忙表自定义动图
        CHAT_TYPE_MAX,
    }

    /// <summary>
    /// The values are implicit, from NONE 0 to DAMAGE_PRO 5.
    /// </summary>
    public enum ECheckBuffType : int
    {
        CHECK_BUFF_NONE = 0,
        CHECK_BUFF_CLASS,
        CHECK_BUFF_SUB_CLASS,
        CHECK_BUFF_CLASS_ID,
        CHECK_BUFF_TEMPLATE_ID,
        CHECK_BUFF_DAMAGE_PRO,
    }

    /// <summary>
    /// The values are implicit, from MODIFY_CLI_DATA 0 to 5V5_DAMAGE 11. Appending keeps the
    /// existing numbers stable.
    /// </summary>
    public enum EClientDataErrorType : int
    {
        CDE_TYPE_MODIFY_CLI_DATA = 0,	// 修改本地封包数据
        CDE_TYPE_SPEED_UP,	// 加速攻击
        CDE_TYPE_CLI_DONT_SEND_PRO,	// 不积攒能量
        CDE_TYPE_GUILD_BOSS_DAMAGE,	// 工会BOSS总伤害
        CDE_TYPE_WORLD_BOSS_DAMAGE,	// 世界BOSS总伤害
        CDE_TYPE_3V3_DAMAGE,	// 3V3总伤害
        CDE_TYPE_1V1_DAMAGE,	// 1V1总伤害
        CDE_TYPE_CHAOS_DAMAGE,	// 混乱总伤害
        CDE_TYPE_PVE_DAMAGE,	// 副本总伤害
        CDE_TYPE_CLIENT_MODIFY_SEND_TIME,	// 修改本地时间发送数据包最小时间间距
        CDE_TYPE_GUILD_WB_DAMAGE,	// 工会战总伤害
        CDE_TYPE_5V5_DAMAGE,	// 5V5总伤害
    }

    /// <summary>
    /// The four values 0 to 3 line up with the first four states of ECreatureActionState: STAY,
    /// HOLD, STUN and LIMIT_SKILL.
    /// </summary>
    public enum EControlSubClass : int
    {
        CONTROL_SUBCLASS_STAY = 0,	// 眩晕类，立即可以解除
        CONTROL_SUBCLASS_HOLD,	// 禁锢类，使用技能或者动画动作可以解除
        CONTROL_SUBCLASS_STUN,	// 定身类，位置不可改变。
        CONTROL_SUBCLASS_LIMIT_SKILL,	// 致残类，技能限制
    }

    /// <summary>
    /// The values start at 1, so 0 names no cost type.
    /// </summary>
    public enum ECostType : int
    {
        ECostType_Cash = 1,	// 元宝
        ECostType_Money = 2,	// 金钱
        ECostType_SkyRankCoin = 3,	// 天界试炼货币
        ECostType_FMCoin = 4,	// 元魔塔货币
        ECostType_GuildContribution = 5,	// 公会贡献
        ECostType_AvatarCoin = 6,	// 时装货币	
        ECostType_NewCoin5 = 7,	// 新货币5	
        ECostType_Cash_Only = 8,	// 只消耗元宝
    }

    /// <summary>
    /// This enum holds two numbering schemes. The first block is sequential state indices from STAY
    /// 0 to DAMAGE_REFLEX 26, with MAX 27. The FLAG block after it holds bit masks. Because both
    /// share one enum, several names share the same value: for example, FLAG_STAY and HOLD are both
    /// 1. Enum.ToString may then return either name.
    /// </summary>
    public enum ECreatureActionState : int
    {
        CREATURE_ACTION_STATE_STAY = 0,	// 眩晕状态
        CREATURE_ACTION_STATE_HOLD,	// 禁锢状态
        CREATURE_ACTION_STATE_STUN,	// 定身状态
        CREATURE_ACTION_STATE_LIMIT_SKILL,	// 致残状态
        CREATURE_ACTION_STATE_UNBEAT,	// 不可战斗状态
        CREATURE_ACTION_STATE_KNOCKBACK,	// 击飞状态
        CREATURE_ACTION_STATE_USING_SKILL,	// 使用技能中状态
        CREATURE_ACTION_STATE_TELEPORT,	// 瞬移状态
        CREATURE_ACTION_STATE_IDLE,	// 发呆状态
        IMMUNITY_TYPE_STAY,	// 眩晕免疫
        IMMUNITY_TYPE_HOLD,	// 禁锢免疫
        IMMUNITY_TYPE_STUN,	// 定身免疫
        IMMUNITY_TYPE_LIMIT_SKILL,	// 致残免疫
        IMMUNITY_TYPE_KNOCKBACK,	// 击飞免疫
        IMMUNITY_TYPE_ATT_PHY,	// 物理伤免疫
        IMMUNITY_TYPE_ATT_ICE,	// 冰属性伤害免疫
        IMMUNITY_TYPE_ATT_FIRE,	// 火属性伤害免疫
        IMMUNITY_TYPE_ATT_POISON,	// 毒属性伤害免疫
        IMMUNITY_TYPE_ATT_THUNDER,	// 雷属性伤害免疫
        IMMUNITY_TYPE_DEBUFF,	// debuff免疫
        CREATURE_ACTION_STATE_SOUL_STONE,	// 灵魂石状态
        CREATURE_ACTION_STATE_SUMMON_ABSORB,	// 吸收召唤物状态
        CREATURE_ACTION_STATE_SUMMON_REFLEX,	// 反击召唤物状态
        CREATURE_ACTION_STATE_FORBIDROLL,	// 召唤兽隐身翻滚状态
        CREATURE_ACTION_STATE_CANMOVE,	// 可以自由移动状态
        CREATURE_ACTION_STATE_DAMAGE_ABSORB,	// 吸收伤害状态
        CREATURE_ACTION_STATE_DAMAGE_REFLEX,	// 反射伤害状态
        CREATURE_ACTION_STATE_MAX,	// 状态最大值
        /// <summary>
        /// Each FLAG member equals 1 shifted left by the index of the state with the same name. For
        /// example, TELEPORT is index 7 and FLAG_TELEPORT is 0x80.
        /// </summary>
        CREATURE_ACTION_STATE_FLAG_STAY = 0x1,
        CREATURE_ACTION_STATE_FLAG_HOLD = 0x2,
        CREATURE_ACTION_STATE_FLAG_STUN = 0x4,
        CREATURE_ACTION_STATE_FLAG_LIMIT_SKILL = 0x8,
        CREATURE_ACTION_STATE_FLAG_UNBEAT = 0x10,
        CREATURE_ACTION_STATE_FLAG_KNOCKBACK = 0x20,
        CREATURE_ACTION_STATE_FLAG_USING_SKILL = 0x40,
        CREATURE_ACTION_STATE_FLAG_TELEPORT = 0x80,	// 位移
        CREATURE_ACTION_STATE_FLAG_IDLE = 0x100,	// 发呆状态
        IMMUNITY_TYPE_FLAG_STAY = 0x200,
        IMMUNITY_TYPE_FLAG_HOLD = 0x400,
        IMMUNITY_TYPE_FLAG_STUN = 0x800,
        IMMUNITY_TYPE_FLAG_LIMIT_SKILL = 0x1000,
        IMMUNITY_TYPE_FLAG_KNOCKBACK = 0x2000,
        IMMUNITY_TYPE_FLAG_ATT_PHY = 0x4000,
        IMMUNITY_TYPE_FLAG_ATT_ICE = 0x8000,
        IMMUNITY_TYPE_FLAG_ATT_FIRE = 0x10000,
        IMMUNITY_TYPE_FLAG_ATT_POISON = 0x20000,
        IMMUNITY_TYPE_FLAG_ATT_THUNDER = 0x40000,
        IMMUNITY_TYPE_FLAG_DEBUFF = 0x80000,	// bit19
        CREATURE_ACTION_STATE_FLAG_SOUL_STONE = 0x100000,	// 灵魂石状态	bit20
        /// <summary>
        /// The flags jump from bit 20 to bit 23. SUMMON_ABSORB (21) and SUMMON_REFLEX (22) have no
        /// FLAG member, and neither do DAMAGE_ABSORB or DAMAGE_REFLEX.
        /// </summary>
        CREATURE_ACTION_STATE_FLAG_FORBIDROLL = 0x800000,	// 召唤兽隐身翻滚状态	bit23
        CREATURE_ACTION_STATE_FLAG_CANMOVE = 0x1000000,	// 可以自由移动状态	bit24
        /// <summary>
        /// MAX_COUNT is 0x1000001, one more than FLAG_CANMOVE.
        /// </summary>
        CREATURE_ACTION_STATE_MAX_COUNT = 0x1000001,
    }

    /// <summary>
    /// Event kinds of SC_5V5_EVENT_NTF (m_Type) in the guild PvP flag battle, in the order sdTeamMsg
    /// handles them.
    /// </summary>
    public enum EDSTeamEventType : int
    {
        /// <summary>
        /// The values are explicit from 0 to 4, so the listed order and the numbers stay fixed even
        /// if members are rearranged.
        /// </summary>
        DSTEAM_EVENT_TYPE_FLAG_OCCUPY = 0,	// flag taken
        DSTEAM_EVENT_TYPE_FLAG_KILLED = 1,	// flag carrier killed
        DSTEAM_EVENT_TYPE_FLAG_MOVE = 2,	// flag moved
        DSTEAM_EVENT_TYPE_FLAG_REFRESH = 3,	// flag respawned
        DSTEAM_EVENT_TYPE_FIGHTER_KILLED = 4,	// fighter killed
    }

    /// <summary>
    /// 0 starts matching and 1 cancels it.
    /// </summary>
    public enum EDSTeamMatchType : int
    {
        DSTEAM_MATCH_TYPE_START = 0,	// 匹配
        DSTEAM_MATCH_TYPE_END = 1,	// 取消匹配
    }

    /// <summary>
    /// PVE is 0 and Challenge is 1.
    /// </summary>
    public enum EDSTeamSceneType : int
    {
        EDSTeamSceneType_PVE = 0,	// PVE
        EDSTeamSceneType_Challenge = 1,	// Challenge
    }

    /// <summary>
    /// DEF 0 means not matching, MATCH 1 means matching, and START 2 means started. The values rise
    /// in that order.
    /// </summary>
    public enum EDSTeamState : int
    {
        EDSTEAM_STATE_DEF = 0,	// 未匹配状态
        EDSTEAM_STATE_MATCH = 1,	// 匹配状态
        EDSTEAM_STATE_START = 2,	// 已开始状态
    }

    /// <summary>
    /// The values are implicit, from PVE 0 to PVP15V15 5.
    /// </summary>
    public enum EDSTeamType : int
    {
        DSTEAM_TYPE_PVE = 0,	// 副本
        DSTEAM_TYPE_PVP1V1,	// 竞技场1V1
        DSTEAM_TYPE_PVP3V3,	// 竞技场3V3
        DSTEAM_TYPE_PVP5V5,	// 竞技场5V5
        DSTEAM_TYPE_GUILDPVP,	// 工会混战
        DSTEAM_TYPE_PVP15V15,	// 15v15
    }

    /// <summary>
    /// This enum uses the same dual scheme as ECreatureActionState. Indices SKILL 0 to TRAP 3 are
    /// followed by MAX 4, then flags equal to 1 shifted by each index, so TRAP 3 has FLAG_TRAP 0x8.
    /// FLAG_SKILL (1) shares its value with BUFF.
    /// </summary>
    public enum EDamageBring : int
    {
        DAMAGE_BRING_SKILL = 0,	// 技能造成的伤害
        DAMAGE_BRING_BUFF = 1,	// buff造成的伤害
        DAMAGE_BRING_ITEM = 2,	// 药品造成的伤害
        DAMAGE_BRING_TRAP = 3,	// 道具造成的伤害
        DAMAGE_BRING_MAX = 4,
        DAMAGE_BRING_FLAG_SKILL = 0x1,
        DAMAGE_BRING_FLAG_BUFF = 0x2,
        DAMAGE_BRING_FLAG_ITEM = 0x4,
        DAMAGE_BRING_FLAG_TRAP = 0x8,
    }

    /// <summary>
    /// The indices run from PHY 0 to NONE 5, and MAX 6 is their count. Each FLAG is 1 shifted by
    /// its index, so NONE 5 gives FLAG_NONE 0x20.
    /// </summary>
    public enum EDamageProperty : int
    {
        DAMAGE_PROPERTY_PHY = 0,
        DAMAGE_PROPERTY_ICE = 1,
        DAMAGE_PROPERTY_FIRE = 2,
        DAMAGE_PROPERTY_POISON = 3,
        DAMAGE_PROPERTY_THUNDER = 4,
        DAMAGE_PROPERTY_NONE = 5,
        DAMAGE_PROPERTY_MAX = 6,
        DAMAGE_PROPERTY_FLAG_PHY = 0x1,	// 物理伤害
        DAMAGE_PROPERTY_FLAG_ICE = 0x2,	// 冰属性伤害
        DAMAGE_PROPERTY_FLAG_FIRE = 0x4,	// 火属性伤害
        DAMAGE_PROPERTY_FLAG_POISON = 0x8,	// 毒属性伤害
        DAMAGE_PROPERTY_FLAG_THUNDER = 0x10,	// 雷属性伤害	
        DAMAGE_PROPERTY_FLAG_NONE = 0x20,	// 无伤害
    }

    /// <summary>
    /// 0 marks damage and 1 marks healing.
    /// </summary>
    public enum EDamageResult : int
    {
        DAMAGE_RESULT_ISDAMAGE = 0,	// 伤害
        DAMAGE_RESULT_ISCURE = 1,	// 治疗
    }

    /// <summary>
    /// The values are implicit: NONE 0, COMMON 1, DEADLINESS 2.
    /// </summary>
    public enum EDamageType : int
    {
        DAMAGE_TYPE_NONE = 0,	// 无效
        DAMAGE_TYPE_COMMON,	// 普通攻击
        DAMAGE_TYPE_DEADLINESS,
    }

    /// <summary>
    /// The numbering deliberately starts at 100. The nine real quests are 101 to 109, and MAX 110
    /// is one past the last.
    /// </summary>
    public enum EDayQuestType : int
    {
        EDayQuestType_INVALID = 100,	// 无效值！枚举必须>=100
        EDayQuestType_FB1 = 101,	// 杀怪之魂
        EDayQuestType_FB2 = 102,	// 首领之魂
        EDayQuestType_FB3 = 103,	// 屠龙之魂
        EDayQuestType_ItemUp = 104,	// 吉星高照
        EDayQuestType_GEM = 105,	// 星目石
        EDayQuestType_PVP = 106,	// 霸王之证
        EDayQuestType_PetUp = 107,	// 双宠之魂
        EDayQuestType_AP = 108,	// 荣誉之种
        EDayQuestType_BuyEP = 109,	// 体力笔记本
        EDayQuestType_MAX = 110,
    }

    /// <summary>
    /// The values are implicit, from NORMAL 0 to SPEED_UP_MOVE 2.
    /// </summary>
    public enum EDecreaseSubClass : int
    {
        DECREASE_SUBCLASS_NORMAL = 0,
        DECREASE_SUBCLASS_SPEED_UP_ATT,	// 攻击间隔
        DECREASE_SUBCLASS_SPEED_UP_MOVE,	// 移动间隔
    }

    /// <summary>
    /// This enum has one member with value 0.
    /// </summary>
    public enum EDianjinType : int
    {
        EDianjinType_CashToMoney = 0,	// 元宝换金币
    }

    /// <summary>
    /// START 0 means no operation, and 1 to 3 are add, reduce and remove.
    /// </summary>
    public enum EDoOperationType : int
    {
        DO_OPERATION_TYPE_START = 0,	// 没操作
        DO_OPERATION_TYPE_ADD = 1,	// 增加权限
        DO_OPERATION_TYPE_REDUCE = 2,	// 减少权限
        DO_OPERATION_TYPE_REMOVE = 3,	// 删除权限
    }

    /// <summary>
    /// The values are explicit from 0 to 4.
    /// </summary>
    public enum EEffectSkillBuffOptType : int
    {
        EFFECT_SKILL_BUFF_OPT_ADDBUFF = 0,	// 加buff
        EFFECT_SKILL_BUFF_OPT_MOD_SKILL = 1,	// 通过buff改变技能
        EFFECT_SKILL_BUFF_OPT_MOD_BUFF_TEMPLATEID = 2,	// 通过buff改变buff
        EFFECT_SKILL_BUFF_OPT_MOD_BUFF_CLASS = 3,	// 通过类型改变buff
        EFFECT_SKILL_BUFF_OPT_LEVEL_UP_SKILL = 4,	// 技能升级
    }

    /// <summary>
    /// LOGON is 0 and SWITCH_SCENE is 1, the same numbers as the first two members of
    /// EGTLSQuerySceneType.
    /// </summary>
    public enum EEnterGameType : int
    {
        ENTER_GAME_TYPE_LOGON = 0,	// 初次登陆
        ENTER_GAME_TYPE_SWITCH_SCENE,	// 场景切换
    }

    /// <summary>
    /// The values are implicit: COMMON 0, DEBUG 1, SHOWBOX 2.
    /// </summary>
    public enum EErrorType : int
    {
        ERROR_TYPE_COMMON = 0,	// 普通消息
        ERROR_TYPE_DEBUG,	// debug
        ERROR_TYPE_SHOWBOX,	// 弹出框
    }

    /// <summary>
    /// Normal is set to 1 and the rest follow: Outstanding 2, Expert 3, Other 4. No member is 0.
    /// </summary>
    public enum EFBHard : int
    {
        EFBHard_Normal = 1,	// 普通
        EFBHard_Outstanding,	// 精英
        EFBHard_Expert,	// 专家
        EFBHard_Other,	// 其他
    }

    /// <summary>
    /// 0 to 2 are valid kinds, and Max 3 is the invalid value just past them.
    /// </summary>
    public enum EFMTowerType : int
    {
        EFMTowerType_Battle = 0,
        EFMTowerType_Treasure = 1,
        EFMTowerType_Buff = 2,
        EFMTowerType_Max = 3,	// 非法
    }

    /// <summary>
    /// 0 is success and 1 to 3 are failure reasons.
    /// </summary>
    public enum EFirstPayGiftResult : int
    {
        EFirstPayGiftResult_Success = 0,
        EFirstPayGiftResult_NotPaied = 1,	// 没有充值
        EFirstPayGiftResult_Already = 2,	// 已经领取
        EFirstPayGiftResult_SysError = 3,	// 系统错误
    }

    /// <summary>
    /// 1 to 4 are valid operations, Null is 0, and MAX 5 is marked invalid.
    /// </summary>
    public enum EGMOperateID : int
    {
        EGMOperateID_Null = 0,	// 无
        EGMOperateID_FBNormal = 1,	// 副本普通
        EGMOperateID_FBOutstanding = 2,	// 副本精英
        EGMOperateID_FBExpert = 3,	// 副本专家
        EGMOperateID_FBTeam = 4,	// 有组队时的任意奖励
        EGMOperateID_MAX = 5,	// 非法
    }

    /// <summary>
    /// LOGON and SWITCH_SCENE share values with EEnterGameType. SWITCH_SCENE_INSTANCE adds 2.
    /// </summary>
    public enum EGTLSQuerySceneType : int
    {
        QUERY_TYPE_LOGON = 0,
        QUERY_TYPE_SWITCH_SCENE = 1,
        QUERY_TYPE_SWITCH_SCENE_INSTANCE = 2,
    }

    /// <summary>
    /// The values are implicit: m 0, w 1, and max 2, the count.
    /// </summary>
    public enum EGenderType : int
    {
        GENDER_TYPE_m = 0,	// 男性
        GENDER_TYPE_w,	// 女性
        GENDER_TYPE_max,
    }

    /// <summary>
    /// Success is 0, Fail is 1 and DoNothing is 2.
    /// </summary>
    public enum EGetOLRewardResult : int
    {
        EGetOLRewardResult_Success = 0,
        EGetOLRewardResult_Fail = 1,
        EGetOLRewardResult_DoNothing = 2,
    }

    /// <summary>
    /// The Free values are 0, 2, 3 and 4, and the Buy values are 1, 5, 6 and 7. FreeAll and BuyAll
    /// sit together at 0 and 1, and the per-reward kinds follow.
    /// </summary>
    public enum EGetOLRewardType : int
    {
        EGetOLRewardType_FreeAll = 0,
        EGetOLRewardType_BuyAll = 1,
        EGetOLRewardType_FreeExp = 2,
        EGetOLRewardType_FreePVP = 3,
        EGetOLRewardType_FreePT = 4,
        EGetOLRewardType_BuyExp = 5,
        EGetOLRewardType_BuyPVP = 6,
        EGetOLRewardType_BuyPT = 7,
    }

    /// <summary>
    /// The values start at 1 and run to 10, so 0 names no activity.
    /// </summary>
    public enum EGuildAddActivity : int
    {
        EGuildAddActivity_FB = 1,	// 组队副本
        EGuildAddActivity_PVP = 2,	// 竞技场
        EGuildAddActivity_SkyRank = 3,	// 天界试炼
        EGuildAddActivity_Abyss = 4,	// 深渊
        EGuildAddActivity_WorldBoss = 5,	// 世界BOSS
        EGuildAddActivity_PetTrain = 6,	// 培养宠物
        EGuildAddActivity_Chaos = 7,	// 混乱战场
        EGuildAddActivity_EquipTrain = 8,	// 强化装备
        EGuildAddActivity_CostEP = 9,	// 消耗体力
        EGuildAddActivity_Pray = 10,	// 祈福
    }

    /// <summary>
    /// The states are explicit from 1 to 6, and no member is 0.
    /// </summary>
    public enum EGuildBossState : int
    {
        EGuildBossState_Start = 1,	// Boss开始打了
        EGuildBossState_Stop = 2,	// 因为无人打而被迫结束
        EGuildBossState_StateChanged = 3,	// 人挂了，Boss血量变化
        EGuildBossState_Killed = 4,	// Boss死光了，战斗结束
        EGuildBossState_Ending = 5,	// 战斗已经结束，只是可能有邮件之类的在后处理
        EGuildBossState_ReadyToSummon = 6,	// 呼叫Boss的条件已经满足
    }

    /// <summary>
    /// Success is 1 here, while EGuildChangeName and the purchase result enums use 0 for success. A
    /// check written as result == 0 would be wrong for this enum.
    /// </summary>
    public enum EGuildChangeAimResult : int
    {
        EGuildChangeAimResult_OK = 1,	// 成功
        EGuildChangeAimResult_NotMember = 2,	// 不是公会成员，没有权限
        EGuildChangeAimResult_SysError = 3,	// 系统错误
        EGuildChangeAimResult_NotPresident = 4,	// 公会还不是正式公会，不能更改目标
    }

    /// <summary>
    /// OK is 0 and 1 to 4 are failure reasons.
    /// </summary>
    public enum EGuildChangeName : int
    {
        EGuildChangeName_OK = 0,
        EGuildChangeName_NoGuild = 1,	// 没有加入工会
        EGuildChangeName_Exsit = 2,	// 名字已存在
        EGuildChangeName_Illegal = 3,	// 非法的名字
        EGuildChangeName_NoCard = 4,	// 没有改名卡
    }

    /// <summary>
    /// Like EGuildChangeAimResult, success is 1 and 0 names no member.
    /// </summary>
    public enum EGuildChangeNoticeResult : int
    {
        EGuildChangeNoticeResult_OK = 1,	// 成功
        EGuildChangeNoticeResult_NotMember = 2,	// 不是公会成员，没有权限
        EGuildChangeNoticeResult_SysError = 3,	// 系统错误
    }

    /// <summary>
    /// Pirate (掠夺) ranking lists of the guild mines; the values are the tab index of
    /// sdGuildMineRankListWnd and the reward type of sdGuildMineRobRewards.
    /// </summary>
    public enum EGuildPirateRank : int
    {
        /// <summary>
        /// The values start at 1, so default(EGuildPirateRank) matches none of the three lists.
        /// </summary>
        PIRATE_RANK_GUILD = 1,	// 军团榜单
        PIRATE_RANK_PLAYER = 2,	// 个人榜单
        PIRATE_RANK_BLACK = 3,	// 军团恨榜
    }
}
