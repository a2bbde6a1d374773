/// <summary>
/// Defines the game's enumerations, which carry no behaviour and only bind names to integer values.
/// Most members take implicit values counting up from 0 or from the last explicit value, so
/// inserting a member anywhere but the end renumbers every later member and changes any integer
/// already stored or compared. A few enums, such as EquipJob and GuideOperationType, use distinct
/// powers of two. Others start at 1 or skip numbers, so their default value 0 may have no name. No
/// enum here carries the [Flags] attribute.
/// </summary>
public enum ActionType
{
    Property,
    Position,
    PositionImmediately,
    PlayAnim,
    StopAnim,
    PlayEffect,
    PlayHitEffect,
    PlayBuffEffect,
    PlayAudio,
    SummonBorn,
    SummonDead,
    Teleport,
    AddBuff_CastActor,
    RemoveBuff_CastActor,
    Damage,
    ReceiveDamage,
    UnbeatState,
}

public enum ActorType
{
    /// <summary>
    /// AT_None is 0, so an unset ActorType field reads as AT_None.
    /// </summary>
    AT_None,
    AT_Player,
    AT_Monster,
    AT_Pet,
    AT_NPC,
    AT_Static,
    AT_NetMonster,
}

public enum AttackType
{
    SkillAction,
    BuffAction,
    SkillSummon,
    Unknown,
}

public enum BuyBuffType
{
    Type_None,
    Type_Common,
    Type_Time,
}

public enum ChildUIType
{
    Type_Value,
    Type_Des,
}

public enum DetailType
{
    Base,
    Atk,
    Def,
    Other,
    Rank,
    Guild,
}

public enum DivineEquipIconType
{
    DivineEquipIcon_Show,
    DivineEquipIcon_Common,
    DivineEquipIcon_Bag,
    DivineEquipIcon_Select,
    DivineEquipIcon_Dcp,
    DivineEquipIcon_Concise,
    DivineEquipIcon_Avd,
    DivineEquipIcon_Cmp,
}

public enum EApplySort
{
    EAS_NAME,
    EAS_LEVEL,
    EAS_JOB,
    EAS_ATTACK,
}

public enum EArmType
{
    AT_Armor,
    AT_Bone,
    AT_Dry,
    AT_Flesh,
    AT_Liquid,
    AT_Stone,
    AT_Ghost,
    AT_Leather,
    AT_Wood,
}

public enum EBeatPriority
{
    /// <summary>
    /// BP_Unknown is 0 and so the default; the named priorities follow as 1 (BP_Hight) through 3
    /// (BP_Low).
    /// </summary>
    BP_Unknown,
    BP_Hight,
    BP_Middle,
    BP_Low,
}

/// <summary>
/// Values are explicit and leave 1 and 3 unnamed; an int 1 or 3 cast to this type keeps that
/// number, and Enum.IsDefined returns false for it.
/// </summary>
public enum EBehaviourActionType
{
    enBAT_Unknown = 0,
    enBAT_Summon = 2,
    enBAT_Skill = 4,
    enBAT_Buff = 5,
}

public enum EBehaviourStateEventType
{
    enBSET_Unknown,
    enBSET_Summoned,
    enBSET_Killed,
    enBSET_Target,
    enBSET_HP,
    enBSET_Buff,
}

public enum EBehaviourTriggerUsageType
{
    enBTUT_None,
    enBTUT_Enter,
    enBTUT_Leave,
    enBTUT_Both,
}

public enum EBossJiesuanType
{
    EBJ_LAP_BOSS_RUN,
    EBJ_LAP_MAN_DEAD,
    EBJ_LAP_MAN_KILLBOSS,
    EBJ_WB_BOSS_RUN,
    EBJ_WB_MAN_DEAD,
    EBJ_WB_BOSS_BEKILLED,
    EBJ_WB_MAN_KILLBOSS,
}

public enum EBuffBehaviourActionTargetType
{
    enBBATT_Self,
    enBBATT_Target,
}

/// <summary>
/// Members run from 0 to 44 with no gaps. The first thirty form five blocks of six that repeat one
/// suffix order, so a member's place in its block is its value mod 6: CONDITION_YIN_CRI is 8, and 8
/// mod 6 is 2, the same slot as CONDITION_HIT_YIN (2).
/// </summary>
public enum EBuffSpringCondition
{
    CONDITION_HIT_ALL,
    CONDITION_HIT_PHY_SKILL,
    CONDITION_HIT_YIN,
    CONDITION_HIT_YANG,
    CONDITION_HIT_YUAN,
    CONDITION_HIT_POISON,
    CONDITION_CRI_ALL,
    CONDITION_PHY_CRI_SKILL,
    CONDITION_YIN_CRI,
    CONDITION_YANG_CRI,
    CONDITION_YUAN_CRI,
    CONDITION_POISON_CRI,
    CONDITION_UNHIT_ALL,
    CONDITION_UNHIT_PHY_SKILL,
    CONDITION_UNHIT_FORCE_YIN,
    CONDITION_UNHIT_FORCE_YANG,
    CONDITION_UNHIT_FORCE_YUAN,
    CONDITION_UNHIT_POISON,
    CONDITION_BE_HIT_ALL,
    CONDITION_BE_HIT_PHY_SKILL,
    CONDITION_BE_HIT_YIN,
    CONDITION_BE_HIT_YANG,
    CONDITION_BE_HIT_YUAN,
    CONDITION_BE_HIT_POISON,
    CONDITION_BE_PHY_ALL,
    CONDITION_BE_PHY_CRI_SKILL,
    CONDITION_BE_YIN_CRI,
    CONDITION_BE_YANG_CRI,
    CONDITION_BE_YUAN_CRI,
    CONDITION_BE_POISON_CRI,
    CONDITION_PHY_DODGE,
    CONDITION_IS_DAMAGE,
    CONDITION_IS_CURE,
    /// <summary>
    /// The immunity block (33–37) and the CONDITION_BE_ block (38–42) list control, hold, stay,
    /// stun and silence in the same order, so they differ by exactly 5: CONDITION_BE_STUN is 41 and
    /// CONDITION_IMMUNITY_STUN is 36.
    /// </summary>
    CONDITION_IMMUNITY_CONTROL,
    CONDITION_IMMUNITY_HOLD,
    CONDITION_IMMUNITY_STAY,
    CONDITION_IMMUNITY_STUN,
    CONDITION_IMMUNITY_SILENCE,
    CONDITION_BE_CONTROL,
    CONDITION_BE_HOLD,
    CONDITION_BE_STAY,
    CONDITION_BE_STUN,
    CONDITION_BE_SILENCE,
    /// <summary>
    /// BSWP_KILL_ROLE is 43 and BSWP_USE_SKILL_NO_PARAM is 44; despite the different prefix they
    /// continue the same numbering.
    /// </summary>
    BSWP_KILL_ROLE,
    BSWP_USE_SKILL_NO_PARAM,
}

public enum EChatPanelType
{
    chatSmallPanel,
    chatMiddlePanel,
    chatBigPanel,
}

public enum EChatWndType
{
    CWT_Town,
    CWT_Fight,
    CWT_PVE,
    CWT_PVP,
    CWT_GUILD,
}

public enum EHPBehaviourTriggerCompareType
{
    enBHPBTCT_Less,
    enBHPBTCT_EqualBigger,
}

public enum EHitCondition
{
    HC_Always,
    HC_Hit,
    HC_Critical,
    HC_Miss,
}

public enum EMemberSort
{
    EMS_NAME,
    EMS_LEVEL,
    EMS_ATTACK,
    EMS_POSITION,
    EMS_DAYACTIVITY,
    EMS_OFFTIME,
}

public enum EMonsterType
{
    MT_Common,
    MT_LapBoss,
    MT_WorldBoss,
    MT_GuildBoss,
    MT_GuildWorldBoss,
}

public enum EPathFindType
{
    PreFind,
    Failed,
    OK,
}

public enum EPetEquipIconType
{
    EPEIT_GrowWnd,
    EPEIT_EquipWnd,
    EPEIT_BagWnd,
    EPEIT_BookSelect,
    EPEIT_BookUsed,
    EPEIT_BookUnUsed,
    EPEIT_BookBag,
}

public enum EReachType
{
    RT_ByDistance,
    RT_ByWalkDistance,
}

public enum ESortType
{
    EST_ID,
    EST_NAME,
    EST_LEVEL,
    EST_CHAIRMAN,
    EST_MEMBERS,
    EST_OPERATION,
}

public enum ETimingCondition
{
    Action_Enter,
    Action_Leave,
    Action_HiPoint,
}

public enum EnGuildMineType
{
    /// <summary>
    /// Numbering starts at 1, so 0, the default of an unset field, has no name; GuildMine_Coin is 2
    /// and GuildMine_Equip is 3.
    /// </summary>
    GuildMine_Cristal = 1,
    GuildMine_Coin,
    GuildMine_Equip,
}

/// <summary>
/// Every non-zero member is a distinct power of two from 2 to 4096, so several can be ORed into one
/// value and each recovered with a bitwise AND: Warrior | Knight is 10, and 10 &amp; Knight is 8.
/// No member uses the bit for 1, and AllJob is 0, so ANDing any value with AllJob gives 0.
/// </summary>
internal enum EquipJob
{
    AllJob = 0,
    Warrior = 2,
    Berserker = 4,
    Knight = 8,
    Magic = 16,
    Wizard = 32,
    Warlock = 64,
    Rogue = 128,
    Assassin = 256,
    Gunner = 512,
    Minister = 1024,
    Priest = 2048,
    Pastor = 4096,
}

public enum EquipType
{
    Hat,
    Clothes,
    Gloves,
    Pants,
    Cloak,
    Ring,
    Earring,
    Necklace,
    Weapon,
    Offhand,
    /// <summary>
    /// None is last, at 10, so a default EquipType is Hat (0), not None; Weapon is 8 and Offhand is
    /// 9.
    /// </summary>
    None,
}

internal enum FailChooseType
{
    None,
    ItemMake,
    ItemUp,
    Skill,
    Pet,
}

public enum FmTowerLayerType
{
    FmTowerLayer_Kill,
    FmTowerLayer_Box,
    FmTowerLayer_Buff,
}

public enum FrameType
{
    First,
    Second,
}

public enum GameItemClassType
{
    /// <summary>
    /// Only 51 and 101 are named; any other number cast to this type, including the default 0, has
    /// no name.
    /// </summary>
    Game_Item_Class_Money = 51,
    Game_Item_Class_Pet = 101,
}

public enum GroupIDType
{
    /// <summary>
    /// Numbering starts at 1: the player groups take 1–3, the NPC groups 4–5, the monster groups
    /// 6–7 and the Chaos groups 8–20.
    /// </summary>
    GIT_PlayerA = 1,
    GIT_PlayerB,
    GIT_PlayerC,
    GIT_NPCA,
    GIT_NPCB,
    GIT_MonsterA,
    GIT_MonsterB,
    GIT_ChaosA,
    GIT_ChaosB,
    GIT_ChaosC,
    GIT_ChaosD,
    GIT_ChaosE,
    GIT_ChaosF,
    GIT_ChaosG,
    GIT_ChaosH,
    GIT_ChaosI,
    GIT_ChaosJ,
    GIT_ChaosK,
    GIT_ChaosL,
    GIT_ChaosM,
    /// <summary>
    /// GIT_MAX is 21, and GIT_GroupA is given the same value. A switch can't list both as cases,
    /// and formatting 21 may print either name.
    /// </summary>
    GIT_MAX,
    GIT_GroupA = GIT_MAX,
}

public enum GroupType
{
    GT_Friend,
    GT_Enemy,
}

public enum GuideConditionType
{
    None,
    Level,
    FB,
    FBPass,
    GetItem,
    GetPet,
    Click,
    UseItem,
    PetLevel,
    EnterTrigger,
    LeaveTrigger,
    InWorldMap,
    ExistObj,
    NoObj,
    BetterEquip,
    Unlock,
    LevelUnLock,
    ChangeMode,
    BossSkill,
    HasTask,
    TaskFinish,
}

/// <summary>
/// Each operation is its own bit, from 1 (ShowArrow) to 8192 (PointAct), so several can share one
/// value: ShowArrow | ShowWord is 5. Without [Flags], ToString on such a combination prints the
/// number rather than the names.
/// </summary>
public enum GuideOperationType
{
    None = 0,
    ShowArrow = 1,
    ShowPoint = 2,
    ShowWord = 4,
    ShowEffect = 8,
    HideObj = 16,
    ShowObj = 32,
    PointEquip = 64,
    JumpMap = 128,
    SmallWord = 256,
    Spec = 512,
    OpenFrame = 1024,
    PointItemUp = 2048,
    LockTown = 4096,
    PointAct = 8192,
}

public enum GuidePlayerEvetnType
{
    None,
    Click,
    EnterTrigger,
    LeaveTrigger,
    Slide,
    Timer,
}

public enum ItemFilter
{
    /// <summary>
    /// All is -1 and Gem is 0, so a default ItemFilter is Gem, not All.
    /// </summary>
    All = -1,
    Gem = 0,
    Use,
    Other,
    Spell,
    Divine,
}

public enum ItemUpPanel
{
    ItemUp,
    GemSet,
    GemMerge,
    ItemMake,
}

public enum Item_Quility
{
    Grey,
    White,
    Green,
    Blue,
    Purple,
    Gold,
}

public enum JiesuanSlotType
{
    Item,
    Pet,
    PetItem,
}

public enum LootType
{
    Item,
    Money,
}

public enum MSGCOLOR
{
    White,
    Red,
    Green,
    Blue,
    Yellow,
    Grey,
}

public enum MailListType
{
    MailList_New,
    MailList_Old,
}

public enum MainCharAutoFight
{
    Pvp,
    Finger,
}

public enum MeltingSort
{
    /// <summary>
    /// Numbering starts at 1, so 0 has no name.
    /// </summary>
    melting_Soul = 1,
    melting_Stone,
    melting_Materal,
    melting_SoulEquip,
}

public enum NewInfoType
{
    Type_Invalid,
    Type_All,
    Type_Item,
    Type_Skill,
    Type_NewPet,
    Type_Friend,
    Type_PetEquip,
    Type_LapBoss,
    Type_ItemMake,
    Type_Summon,
    Type_CallPet,
    Type_TupoPet,
    Type_JinhuaPet,
    Type_PVP,
    Type_PVPCenter,
    Type_PVPRewards,
    Type_Online,
    /// <summary>
    /// Type_task is set to 20, which leaves 17–19 unnamed after Type_Online (16). Later members
    /// count on from 21, which puts Type_Activity14 at 30 and Type_Activity30 at 46.
    /// </summary>
    Type_task = 20,
    Type_task2,
    Type_task3,
    Type_task4,
    Type_task5,
    Type_task6,
    Type_task7,
    Type_task8,
    Type_task9,
    Type_task10,
    Type_Activity14,
    Type_Activity15,
    Type_Activity16,
    Type_Activity17,
    Type_Activity18,
    Type_Activity19,
    Type_Activity20,
    Type_Activity21,
    Type_Activity22,
    Type_Activity23,
    Type_Activity24,
    Type_Activity25,
    Type_Activity26,
    Type_Activity27,
    Type_Activity28,
    Type_Activity29,
    Type_Activity30,
    Type_Spell,
    Type_Chaos,
    Type_ActCenter,
    Type_SpellJinhua,
    Type_GuildApply,
    Type_GuildRoom,
    Type_Guild,
    Type_GuildParty,
    Type_SecretShop,
    Type_GuildDayActivityGift,
    Type_ChatPrivate,
    Type_FriendAdd,
    Type_PVE,
    Type_TeamPvP,
    Type_GuildActivity,
    Type_GuildActivity_Boss,
    Type_NormalReward,
    Type_EliteReward,
    Type_ExpertReward,
    Type_JinhuaPetOnce,
    Type_Fund,
    Type_FirstCharge,
    Type_Charge,
    Type_VIPBuyItem,
    Type_VIP,
    Type_Shop,
    Type_PtTreasure,
    Type_PtTreasureMap1,
    Type_PtTreasureMap2,
    Type_PtTreasureMap3,
    Type_PtTreasureMap4,
    Type_MainChar,
    Type_MainCharFashion,
    Type_MainCharFashion_Equip_hat,
    Type_MainCharFashion_Equip_clothes,
    Type_MainCharFashion_Equip_pants,
    Type_MainCharFashion_Equip_cloak,
    Type_MainCharFashion_Equip_accessory,
    Type_MainCharFashion_Equip_wing,
    Type_MainCharFashon_Tab_hat,
    Type_MainCharFashon_Tab_clothes,
    Type_MainCharFashon_Tab_pants,
    Type_MainCharFashon_Tab_cloak,
    Type_MainCharFashon_Tab_accessory,
    Type_MainCharFashon_Tab_wing,
    Type_PetEquip_HasGood,
    Type_ExpertSkill,
    Type_GuildRoomTab,
    Type_denglu,
    Type_denglu2,
    Type_denglu3,
    Type_denglu4,
    Type_denglu5,
    Type_chongzhi,
    Type_chongzhi2,
    Type_chongzhi3,
    Type_chongzhi4,
    Type_chongzhi5,
    Type_cost,
    Type_cost2,
    Type_cost3,
    Type_cost4,
    Type_cost5,
    Tpye_Battle,
    Type_MainCharFashion_Equip_weapon,
    Type_MainCharFashion_Equip_effect,
    Type_MainCharFashon_Tab_weapon,
    Type_MainCharFashon_Tab_effect,
    Type_MainCharFashon_MainTab_suit,
    Type_MainCharFashon_MainTab_decoration,
    Type_MainCharFashon_MainTab_back,
    Type_MainCharFashon_MainTab_special,
    Type_GuildMine,
    Type_GuildWorldBoss,
    Type_DivineEquip,
    Type_DivineEquip_WQ,
    Type_DivineEquip_SQ,
    Type_DivineEquip_DZ,
    Type_DivineEquip_ZH,
    Type_GuildWar,
    Type_DivineEquip_HS,
    Type_DivineEquip_KY,
    Type_PetDrug,
    Type_AstrologyWnd,
    Type_StarArrayAstrologyWnd,
    Type_StarArrayCanGet,
    Type_StarArrayRoleWnd,
    Type_TownuiSkill,
    Type_PetTrain,
    Type_ActivityBigItem,
    Type_ActivityBigItem2,
    Type_ActivityBigItem3,
    Type_ActivityBigItem4,
    Type_ActivityBigItem5,
    Type_ActivityBigItem6,
    Type_ActivityBigItem7,
    Type_ActivityBigItem8,
    Type_VIP2,
    Tpye_PVP15V15,
    /// <summary>
    /// Type_Max is one more than the highest member. Because 17–19 are skipped, it is three more
    /// than the number of other members, so it is not their count.
    /// </summary>
    Type_Max,
}

public enum NotifyType
{
    HpChanged,
    MpChanged,
}

public enum PanelType
{
    Panel_None = 0,
    Panel_Bag = 1,
    Panel_Equip = 2,
    Panel_FMerge = 3,
    Panel_Warehouse = 4,
    Panel_FMergeSelect = 5,
    Panel_FMergeSelectItem = 6,
    Panel_FBag = 7,
    Panel_Skill_Active = 8,
    Panel_FEquip = 9,
    /// <summary>
    /// The sequential numbering skips 10 here and 15 before Panel_Skill_Passive, runs up to 23, and
    /// leaves 24–31 unnamed.
    /// </summary>
    Panel_FTransformSelectItem = 11,
    Panel_FTransformHaddressed = 12,
    Panel_FEnchantsSelectItem = 13,
    Panel_FEnchantsItem = 14,
    Panel_Skill_Passive = 16,
    Panel_FHandbook = 17,
    Panel_FHandbook_Bag = 18,
    Panel_FMall = 19,
    Panel_PetDrug = 20,
    /// <summary>
    /// Trade-ring and black-market icon kinds (sdTradeRingMgr.GetIconTypeByTID callers) and the
    /// virtual-item icon; they take the free sequential ids after Panel_PetDrug.
    /// </summary>
    PanelItem = 21,
    Panel_SuccSStone = 22,
    Panel_Virtual = 23,
    /// <summary>
    /// From here most values are single bits up to 65536; Panel_GemMergeSelect (257),
    /// Panel_BuffItem (65534) and Panel_NoTips (65535) are not.
    /// </summary>
    Panel_Jiesuan = 32,
    Panel_Treasure = 64,
    Panel_ItemUp = 128,
    Panel_ItemSelect = 256,
    Panel_GemMergeSelect = 257,
    Panel_PvpReward = 512,
    Panel_PVPRankReward = 1024,
    Panel_GemReplace = 2048,
    Panel_GemMerge = 4096,
    Panel_GemSet = 8192,
    Panel_ItemMake = 16384,
    Panel_RoleTipItem = 32768,
    Panel_BuffItem = 65534,
    Panel_NoTips = 65535,
    Panel_Activity = 65536,
}

public enum PetBagType
{
    Pet_Bag_All,
    Pet_Bag_Zs,
    Pet_Bag_Fs,
    Pet_Bag_Yx,
    Pet_Bag_Ms,
}

public enum PetInfoTeam
{
    None,
    Team1,
    Team2,
    Team3,
    Team4,
}

public enum PetInfoType
{
    ChatType,
    InfoType,
}

public enum PetItemSortType
{
    PetItem_SortBy_Value,
    PetItem_SortBy_Color,
}

public enum PropertyIndex
{
    /// <summary>
    /// Indexes run from 1 (Str) to 29 (MoveSpeed) with no gaps, so a zero-based array indexed
    /// directly by them needs 30 slots, with slot 0 unnamed.
    /// </summary>
    Str = 1,
    Int,
    Dex,
    Sta,
    Fai,
    MaxHP,
    MaxSP,
    HPtick,
    SPtick,
    AtkDmgMin,
    AtkDmgMax,
    Def,
    IceAtt,
    FireAtt,
    PoisonAtt,
    ThunderAtt,
    IceDef,
    FireDef,
    PoisonDef,
    ThunderDef,
    Pierce,
    Hit,
    Dodge,
    Cri,
    Flex,
    CriDmg,
    CriDmgDef,
    AttSpeed,
    MoveSpeed,
}

public enum RefereeType
{
    Type_None,
    Type_Referee,
    Type_ReCommended,
    Type_ReSearch,
}

public enum ResourceRetrieveItemType
{
    Item_None,
    Item_Exp,
    Item_reputation,
    Item_PetStone,
}

public enum ResultType
{
    Star,
    Success,
    End,
    Fail,
    Victory,
}

public enum SCREEN_ASPECT_RATIO
{
    /// <summary>
    /// UNKNOW is 0 and so the default for an unset field.
    /// </summary>
    UNKNOW,
    r16_9,
    r16_10,
    r3_2,
    r4_3,
}

public enum SelectType
{
    ItemUp,
    ItemUpChange,
    GemOn,
    GemMerge,
    GemReplace,
    ItemSell,
    EquipSelect,
    ItemMake,
    GemOnChange,
}

public enum ShapeType
{
    eSphere,
    eCapsule,
}

public enum ShortCutType
{
    Type_Item,
    Type_Skill,
    Type_Pet,
    Type_PetSkill,
    Type_PetDrugSkill,
}

public enum SkillError
{
    /// <summary>
    /// Numbering starts at 1, so the 0 held by an unset SkillError has no name.
    /// </summary>
    NoSp = 1,
    Sleep,
    Stun,
    Limit_Skill,
    NoRoll,
}

public enum SkillForm
{
    Form_Cutting,
    Form_Defend,
    Form_Recover,
    Form_Destroy,
    Form_Magic,
    Form_Secret,
    Form_Technique,
    Form_Agile,
    Form_Holy,
}

public enum SkillType
{
    Skill_Physic,
    Skill_Ice,
    Skill_Fire,
    Skill_Poison,
    Skill_Thunder,
}

/// <summary>
/// Ice, Fire, Poison and Thunder have the same values 1–4 here as in SkillType, so a cast through
/// int maps one to the other. Only 0 differs: it is Skill_Physic there and Element_None here.
/// </summary>
public enum Skill_ElementType
{
    Element_None,
    Element_Ice,
    Element_Fire,
    Element_Poison,
    Element_Thunder,
}

internal enum SourceType
{
    Other,
    Level,
    PVE,
    EquipTrial,
    PetTrial,
    WorldHero,
    Arena,
    WorldBoss,
    GuildShop,
    HornorShop,
    TowerShop,
    SecretShop,
    CardShop,
    CashShop,
    DailyAward,
    PVPAward,
    BuyChangeJob,
}

public enum SpellIconType
{
    SpellIcon_Common,
    SpellIcon_Bag,
    SpellIcon_Big,
    SpellIcon_Small,
    SpellIcon_Up,
    SpellIcon_Sale,
}
