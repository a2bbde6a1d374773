public partial class HeaderProto
{
	/// <summary>
	/// Result codes for creating a guild. Codes 1 to 11 run without gaps and SysError sits apart at
	/// 100, so a range check on 1..11 does not cover it. No member is 0, so
	/// default(EGuildCreateResult), or an unset int cast to it, names no result.
	/// </summary>
	public enum EGuildCreateResult : int
	{
		EGuildCreateResult_OK = 1,
		EGuildCreateResult_NameExist = 2,
		EGuildCreateResult_NameShort = 3,
		EGuildCreateResult_NameLong = 4,
		EGuildCreateResult_AimShort = 5,
		EGuildCreateResult_AimLong = 6,
		EGuildCreateResult_Money = 7,
		EGuildCreateResult_Cash = 8,
		EGuildCreateResult_Level = 9,
		EGuildCreateResult_InGuild = 10,
		EGuildCreateResult_LeaveCD = 11,
		EGuildCreateResult_SysError = 100,
	}
	/// <summary>
	/// Unlike the create codes, SysError here is 5 rather than 100, and MemberFull follows it at 6.
	/// Code that maps results between these enums must go by name, not by value.
	/// </summary>
	public enum EGuildEnterAcceptResult : int
	{
		EGuildEnterAcceptResult_OK = 1,
		EGuildEnterAcceptResult_NotInList = 2,
		EGuildEnterAcceptResult_InGuild = 3,
		EGuildEnterAcceptResult_Canceled = 4,
		EGuildEnterAcceptResult_SysError = 5,
		EGuildEnterAcceptResult_MemberFull = 6,
	}
	/// <summary>
	/// Has no SysError member, and its seven codes run 1 to 7 without gaps.
	/// </summary>
	public enum EGuildEnterResult : int
	{
		EGuildEnterResult_OK = 1,
		EGuildEnterResult_InGuild = 2,
		EGuildEnterResult_EnterMax = 3,
		EGuildEnterResult_MemberMax = 4,
		EGuildEnterResult_ApplyMax = 5,
		EGuildEnterResult_Level = 6,
		EGuildEnterResult_LeaveCD = 7,
	}
	/// <summary>
	/// The values are 1, 2 and 4, with nothing at 3, so a cast from 3 gives a value that
	/// Enum.IsDefined rejects.
	/// </summary>
	public enum EGuildLeaveResult : int
	{
		EGuildLeaveResult_OK = 1,
		EGuildLeaveResult_President = 2,
		EGuildLeaveResult_SysError = 4,
	}
	public enum EGuildListResult : int
	{
		EGuildListResult_OK = 1,
		EGuildListResult_PageMax = 2,
	}
	public enum EGuildLogResult : int
	{
		EGuildLogResult_OK = 1,
		EGuildLogResult_NotMember = 2,
		EGuildLogResult_SysError = 3,
	}
	/// <summary>
	/// Log types are banded by tens. Codes 11 to 16 share the first band, and each later kind sits
	/// alone on a multiple of ten from 20 to 90.
	/// </summary>
	public enum EGuildLogType : int
	{
		EGuildLogType_MemberEnter = 11,
		EGuildLogType_MemberKick = 12,
		EGuildLogType_PotitionChange = 13,
		EGuildLogType_PresidentChange = 14,
		EGuildLogType_PresidentImpeach = 15,
		EGuildLogType_Leave = 16,
		EGuildLogType_LevelUp = 20,
		EGuildLogType_TechnologyUp = 30,
		EGuildLogType_Pray = 40,
		EGuildLogType_NoticeChange = 50,
		EGuildLogType_AimChange = 60,
		EGuildLogType_Pirate = 70,
		EGuildLogType_GuildWorldBossDmg = 80,
		EGuildLogType_GuildWar = 90,
	}
	/// <summary>
	/// The mine enums from here count from 0, so their default value is the Win or Success member,
	/// unlike the guild codes above that start at 1.
	/// </summary>
	public enum EGuildMineFightResult : int
	{
		EGuildMineFightResult_Win = 0,
		EGuildMineFightResult_Lose = 1,
		EGuildMineFightResult_Dogfall = 2,
		EGuildMineFightResult_Timeout = 3,
	}
	public enum EGuildMineGainResult : int
	{
		EGuildMineGainResult_Success = 0,
		EGuildMineGainResult_Time = 1,
		EGuildMineGainResult_Fail = 2,
	}
	public enum EGuildMinePickResult : int
	{
		EGuildMinePickResult_Success = 0,
		EGuildMinePickResult_GuildLv = 1,
		EGuildMinePickResult_RoleLv = 2,
		EGuildMinePickResult_PetLv = 3,
		EGuildMinePickResult_PetExsit = 4,
		EGuildMinePickResult_MineType = 5,
		EGuildMinePickResult_PetError = 6,
		EGuildMinePickResult_Fail = 7,
	}
	public enum EGuildMinePirateBuyTimesResult : int
	{
		EGuildMinePirateBuyTimesResult_Success = 0,
		EGuildMinePirateBuyTimesResult_Times = 1,
		EGuildMinePirateBuyTimesResult_Cash = 2,
		EGuildMinePirateBuyTimesResult_Fail = 3,
	}
	public enum EGuildMinePirateResult : int
	{
		EGuildMinePirateResult_Success = 0,
		EGuildMinePirateResult_DayTimes = 1,
		EGuildMinePirateResult_RoleLv = 2,
		EGuildMinePirateResult_Gain = 3,
		EGuildMinePirateResult_Protect = 4,
		EGuildMinePirateResult_Fail = 5,
		EGuildMinePirateResult_Calc = 6,
	}
	public enum EGuildMineSearchResult : int
	{
		EGuildMineSearchResult_Success = 0,
		EGuildMineSearchResult_CD = 1,
		EGuildMineSearchResult_NoEnemy = 2,
		EGuildMineSearchResult_Fail = 3,
		EGuildMineSearchResult_Calc = 4,
	}
	/// <summary>
	/// Generic guild operation codes. 0 is OK, 1 to 14 are contiguous non-OK codes, and SysError
	/// jumps to 100, as in the create and party codes.
	/// </summary>
	public enum EGuildOpResult : int
	{
		EGuildOpResult_OK = 0,
		EGuildOpResult_Fail = 1,
		EGuildOpResult_NotInGuild = 2,
		EGuildOpResult_ParamError = 3,
		EGuildOpResult_Already = 4,
		EGuildOpResult_NoDayActivity = 5,
		EGuildOpResult_NoSuchGuild = 6,
		EGuildOpResult_NoActivity = 7,
		EGuildOpResult_GuildLvl = 8,
		EGuildOpResult_DayCount = 9,
		EGuildOpResult_NoRight = 10,
		EGuildOpResult_NotOnline = 11,
		EGuildOpResult_Level = 12,
		EGuildOpResult_State = 13,
		EGuildOpResult_CD = 14,
		EGuildOpResult_SysError = 100,
	}
	/// <summary>
	/// Uses the same 0, 1, 2 order of win, lose and a third outcome as the first three values of
	/// EGuildMineFightResult and all of EMasterPVPResult, so an int carries over between them by
	/// value.
	/// </summary>
	public enum EGuildPVPFlag : int
	{
		GUILDPVP_FLAG_WIN = 0,
		GUILDPVP_FLAG_LOSE = 1,
		GUILDPVP_FLAG_DEUCE = 2,
	}
	/// <summary>
	/// Success is 0, codes 1 to 8 run without gaps, and SysError is 100.
	/// </summary>
	public enum EGuildParty : int
	{
		EGuildParty_Success = 0,
		EGuildParty_Full = 1,
		EGuildParty_Null = 2,
		EGuildParty_DayLimit = 3,
		EGuildParty_Already = 4,
		EGuildParty_AddSauceMax = 5,
		EGuildParty_Cost = 6,
		EGuildParty_NoPosition = 7,
		EGuildParty_RoleLevel = 8,
		EGuildParty_SysError = 100,
	}
	/// <summary>
	/// No member is 0, so a zero-initialised field holds none of the five states.
	/// </summary>
	public enum EGuildPartyState : int
	{
		EGuildPartyState_Start = 1,
		EGuildPartyState_Started = 2,
		EGuildPartyState_StateChanged = 3,
		EGuildPartyState_Stop = 4,
		EGuildPartyState_Stoped = 5,
	}
	/// <summary>
	/// Three positions numbered 1 to 3, with President at the lowest value. No member is 0.
	/// </summary>
	public enum EGuildPosition : int
	{
		EGuildPosition_President = 1,
		EGuildPosition_VicePresident = 2,
		EGuildPosition_Common = 3,
	}
	public enum EGuildShopResult : int
	{
		EGuildShopResult_OK = 1,
		EGuildShopResult_SysError = 100,
	}
	/// <summary>
	/// Max is one past the only skill id, 1, so a loop from 1 while id &lt; Max visits only
	/// AtkUpPer.
	/// </summary>
	public enum EGuildSkillID : int
	{
		EGuildSkillID_AtkUpPer = 1,
		EGuildSkillID_Max = 2,
	}
	/// <summary>
	/// No member has the value 4, between SysError and ParamError.
	/// </summary>
	public enum EGuildSkillUpResult : int
	{
		EGuildSkillUpResult_OK = 0,
		EGuildSkillUpResult_Fail = 1,
		EGuildSkillUpResult_NotInGuild = 2,
		EGuildSkillUpResult_SysError = 3,
		EGuildSkillUpResult_ParamError = 5,
		EGuildSkillUpResult_LevelMax = 6,
		EGuildSkillUpResult_NoMoney = 7,
		EGuildSkillUpResult_NoContribution = 8,
	}
	/// <summary>
	/// Tech ids are sparse (1, 11, 12, 21 to 26), and Max = 27 is one above the highest. Stepping
	/// through every integer below Max would hit undefined values such as 2 or 13, so iterate over
	/// the named members instead.
	/// </summary>
	public enum EGuildTechID : int
	{
		EGuildTechID_GuildLevelUp = 1,
		EGuildTechID_Money = 11,
		EGuildTechID_Exp = 12,
		EGuildTechID_Pro21 = 21,
		EGuildTechID_Pro22 = 22,
		EGuildTechID_Pro23 = 23,
		EGuildTechID_Pro24 = 24,
		EGuildTechID_Pro25 = 25,
		EGuildTechID_Pro26 = 26,
		EGuildTechID_Max = 27,
	}
	/// <summary>
	/// Shares values 0 to 3 and 5 to 7 with EGuildSkillUpResult, name for name. Here 4 is NoRight,
	/// where the skill enum leaves 4 unnamed, and 8 exists only in the skill enum.
	/// </summary>
	public enum EGuildTechUpResult : int
	{
		EGuildTechUpResult_OK = 0,
		EGuildTechUpResult_Fail = 1,
		EGuildTechUpResult_NotInGuild = 2,
		EGuildTechUpResult_SysError = 3,
		EGuildTechUpResult_NoRight = 4,
		EGuildTechUpResult_ParamError = 5,
		EGuildTechUpResult_LevelMax = 6,
		EGuildTechUpResult_NoMoney = 7,
	}
	/// <summary>
	/// SysError sits at 100, as in the guild result codes, and nothing is at 0.
	/// </summary>
	public enum EHongbaoResult : int
	{
		EHongbaoResult_Success = 1,
		EHongbaoResult_Expired = 2,
		EHongbaoResult_NoHongbao = 3,
		EHongbaoResult_Already = 4,
		EHongbaoResult_SysError = 100,
	}
	/// <summary>
	/// Bit values from 1 to 16, so several defences combine with bitwise OR. For example, IceDef |
	/// FireDef = 6, and one is tested with (flags &amp; IceDef) != 0. Without [Flags], ToString on
	/// 6 prints "6", not the member names. NONE = 0 means no bit is set.
	/// </summary>
	public enum EIgnoreDefendFlag : int
	{
		IGNORE_DEFEND_FLAG_NONE = 0,
		IGNORE_DEFEND_FLAG_phy = 1,
		IGNORE_DEFEND_FLAG_IceDef = 2,
		IGNORE_DEFEND_FLAG_FireDef = 4,
		IGNORE_DEFEND_FLAG_PoisonDef = 8,
		IGNORE_DEFEND_FLAG_ThunderDef = 16,
	}
	public enum EIncreaseSubClass : int
	{
		INCREASE_SUBCLASS_NORMAL = 0,
		INCREASE_SUBCLASS_SPEED_UP_ATT = 1,
		INCREASE_SUBCLASS_SPEED_UP_MOVE = 2,
	}
	/// <summary>
	/// Role equipment classes form the half-open range Start..End. Start aliases Weapon at 0 and
	/// End = 6 is one past Artifact at 5, so value &gt;= Start &amp;&amp; value &lt; End tests for
	/// role equipment. Other role classes sit at 51 to 53 and pet classes at 100 and 101. Because
	/// Start and Weapon share 0, ToString on that value may return either name.
	/// </summary>
	public enum EItemClass : int
	{
		ItemClass_Role_Equip_Start = 0,
		ItemClass_Weapon = 0,
		ItemClass_Armor = 1,
		ItemClass_Adorn = 2,
		ItemClass_Rune = 3,
		ItemClass_Avatar = 4,
		ItemClass_Artifact = 5,
		ItemClass_Role_Equip_End = 6,
		ItemClass_Role_Item = 51,
		ItemClass_Star = 52,
		ItemClass_Petdrug = 53,
		ItemClass_Pet_Equip = 100,
		ItemClass_Pet_Item = 101,
	}
	public enum EItemEnterType : int
	{
		ITEM_ENTER_TYPE_DEFAULT = 0,
		ITEM_ENTER_TYPE_UNEQUIP = 1,
		ITEM_ENTER_TYPE_MARKET = 2,
	}
	public enum EItemObjType : int
	{
		ITEM_OBJ_ROLE_BASE = 0,
		ITEM_OBJ_PET_BASE = 1,
	}
	/// <summary>
	/// Positions are the bit values 1, 2 and 4, with None = 0, so they can be OR'd into a mask such
	/// as Bag | Warehouse = 5. None is declared last but is still the default value.
	/// </summary>
	public enum EItemPos : int
	{
		ItemPos_Bag = 1,
		ItemPos_Equip = 2,
		ItemPos_Warehouse = 4,
		ItemPos_None = 0,
	}
	/// <summary>
	/// MAX = 8 is one past SS, so it works as the length of a table indexed by quality 0 to 7.
	/// </summary>
	public enum EItemQuality : int
	{
		ITEM_QUALITY_GRAY = 0,
		ITEM_QUALITY_WHITE = 1,
		ITEM_QUALITY_GREEN = 2,
		ITEM_QUALITY_BLUE = 3,
		ITEM_QUALITY_PURPLE = 4,
		ITEM_QUALITY_GOD = 5,
		ITEM_QUALITY_CS = 6,
		ITEM_QUALITY_SS = 7,
		ITEM_QUALITY_MAX = 8,
	}
	/// <summary>
	/// Each EItemSubClass_ enum numbers from 0 on its own, so the same integer names different
	/// subclasses: 1 is Adron here, Clothing under armor and Wand under weapons.
	/// </summary>
	public enum EItemSubClass_Adorn : int
	{
		ItemSubClass_Ring = 0,
		ItemSubClass_Adron = 1,
		ItemSubClass_Necklace = 2,
	}
	public enum EItemSubClass_Armor : int
	{
		ItemSubClass_Helmet = 0,
		ItemSubClass_Clothing = 1,
		ItemSubClass_Gloves = 2,
		ItemSubClass_Trousers = 3,
		ItemSubClass_Mantle = 4,
	}
	public enum EItemSubClass_Avatar : int
	{
		ItemSubClass_Hat = 0,
		ItemSubClass_Coat = 1,
		ItemSubClass_Paints = 2,
		ItemSubClass_Back = 3,
		ItemSubClass_Hair = 4,
		ItemSubClass_Face = 5,
		ItemSubClass_Arm = 6,
		ItemSubClass_Effect = 7,
	}
	public enum EItemSubClass_Pet_Equip : int
	{
		ItemSubClass_Pet_Equip = 0,
	}
	public enum EItemSubClass_Pet_Item : int
	{
		ItemSubClass_Pet_Item = 0,
		ItemSubClass_Pet_Card = 1,
		ItemSubClass_Pet_SubCard = 2,
		ItemSubClass_Pet_ExpItem = 3,
		ItemSubClass_Pet_EVOStone = 4,
		ItemSubClass_Pet_Skill = 5,
		ItemSubClass_Pet_Book = 6,
		ItemSubClass_Pet_TrainStone = 7,
		ItemSubClass_Pet_FixStone = 8,
		ItemSubClass_Pet_PotentialFood = 9,
	}
	public enum EItemSubClass_Petdrug : int
	{
		ItemSubClass_Petdrug_Common = 0,
	}
	public enum EItemSubClass_Role_Artifact : int
	{
		ItemSubClass_Role_Artifact_Common = 0,
		ItemSubClass_Role_Artifact_Other = 1,
	}
	public enum EItemSubClass_Role_Item : int
	{
		ItemSubClass_Role_Item = 0,
		ItemSubClass_Role_Item_Hole = 1,
		ItemSubClass_Role_Item_Prod = 2,
		ItemSubClass_Role_Item_Exp = 3,
		ItemSubClass_Role_Item_Hexin = 4,
		ItemSubClass_Role_Item_Fuzhu = 5,
		ItemSubClass_Role_Item_Tongyong = 6,
		ItemSubClass_Role_Item_Baoxiang = 7,
		ItemSubClass_Role_Item_Yaoshi = 8,
		ItemSubClass_Role_Item_Libao = 9,
		ItemSubClass_Role_Item_Huobi = 10,
		ItemSubClass_Role_Item_Saodangjuan = 11,
	}
	public enum EItemSubClass_Role_Rune : int
	{
		ItemSubClass_Role_Rune_Small = 0,
		ItemSubClass_Role_Rune_Big = 1,
	}
	public enum EItemSubClass_Star : int
	{
		ItemSubClass_Star_Common = 0,
	}
	/// <summary>
	/// The first eight members are indices 0 to 7, and each ItemSubClassFlag_ member is 1 shifted
	/// left by its index: Bow has index 2, so its flag is 1 &lt;&lt; 2 = 4. Flag values overlap
	/// indices (Flag_Sword = 1 equals Wand, Flag_Bow = 4 equals Shield). An int must be known to be
	/// an index or a mask before it is compared, and ToString on a shared value may return either
	/// name.
	/// </summary>
	public enum EItemSubClass_Weapon : int
	{
		ItemSubClass_Sword = 0,
		ItemSubClass_Wand = 1,
		ItemSubClass_Bow = 2,
		ItemSubClass_Hammer = 3,
		ItemSubClass_Shield = 4,
		ItemSubClass_Hudun = 5,
		ItemSubClass_Hufu = 6,
		ItemSubClass_Jiandai = 7,
		/// <summary>
		/// Flags combine into a mask of subclasses, e.g. Sword | Bow = 5. One index i is tested
		/// with (mask &amp; (1 &lt;&lt; i)) != 0.
		/// </summary>
		ItemSubClassFlag_Sword = 1,
		ItemSubClassFlag_Wand = 2,
		ItemSubClassFlag_Bow = 4,
		ItemSubClassFlag_Hammer = 8,
		ItemSubClassFlag_Shield = 16,
		ItemSubClassFlag_Hudun = 32,
		ItemSubClassFlag_Hufu = 64,
		ItemSubClassFlag_Jiandai = 128,
	}
	public enum EItemUpEvent : int
	{
		ITEM_UP_LJ = 0,
		ITEM_UP_PER = 1,
		ITEM_UP_EXP = 2,
		ITEM_UP_RUNE = 3,
		ITEM_UP_ARTIFACT = 4,
	}
	/// <summary>
	/// Success is 1 and the failure codes run 2 to 8. Nothing is at 0.
	/// </summary>
	public enum EJihuoma : int
	{
		EJihuomaSuccess = 1,
		EJihuomaCodeLenExceed = 2,
		EJihuomaGDSysError = 3,
		EJihuomaSysError = 4,
		EJihuomaMsgFieldError = 5,
		EJihuomaCodeIllegal = 6,
		EJihuomaAlreadyUsed = 7,
		EJihuomaAddItemFailed = 8,
	}
	/// <summary>
	/// Ordered NO, B, A, S by value, so grades compare numerically. MAX = 4 is one past S.
	/// </summary>
	public enum ELevelCompleteResult : int
	{
		LEVEL_COMPLETE_RESULT_NO = 0,
		LEVEL_COMPLETE_RESULT_B = 1,
		LEVEL_COMPLETE_RESULT_A = 2,
		LEVEL_COMPLETE_RESULT_S = 3,
		LEVEL_COMPLETE_RESULT_MAX = 4,
	}
	/// <summary>
	/// Lock kinds are 1 to 3, so 0 names no lock.
	/// </summary>
	public enum ELockType : int
	{
		ROLE_ITEM_LOCK = 1,
		PET_ITEM_LOCK = 2,
		PET_LOCK = 3,
	}
	/// <summary>
	/// Condition types run 1 to 55 with no gaps, and none is 0.
	/// </summary>
	public enum EMainTaskCondition : int
	{
		MTASK_CONDITION_TYPE_RoleLevel = 1,
		MTASK_CONDITION_TYPE_SkillLevel = 2,
		MTASK_CONDITION_TYPE_Level = 3,
		MTASK_CONDITION_TYPE_Battle = 4,
		MTASK_CONDITION_TYPE_Equip = 5,
		MTASK_CONDITION_TYPE_Hole = 6,
		MTASK_CONDITION_TYPE_Pet = 7,
		MTASK_CONDITION_TYPE_GetPet = 8,
		MTASK_CONDITION_TYPE_GetFriend = 9,
		MTASK_CONDITION_TYPE_GiveFriendep = 10,
		MTASK_CONDITION_TYPE_pvp = 11,
		MTASK_CONDITION_TYPE_EquipUp = 12,
		MTASK_CONDITION_TYPE_PVPLevel = 13,
		MTASK_CONDITION_TYPE_VIPLevel = 14,
		MTASK_CONDITION_TYPE_TotalSkillLevel = 15,
		MTASK_CONDITION_TYPE_SkyRank = 16,
		MTASK_CONDITION_TYPE_Chaos = 17,
		MTASK_CONDITION_TYPE_WorldBoss = 18,
		MTASK_CONDITION_TYPE_CostCash = 19,
		MTASK_CONDITION_TYPE_Baoxiang = 20,
		MTASK_CONDITION_TYPE_LiLian = 21,
		MTASK_CONDITION_TYPE_Denglu = 22,
		MTASK_CONDITION_TYPE_ChongZhi = 23,
		MTASK_CONDITION_TYPE_CostCashValue = 24,
		MTASK_CONDITION_TYPE_MoneyInst = 25,
		MTASK_CONDITION_TYPE_PetInst = 26,
		MTASK_CONDITION_TYPE_CailiaoInst = 27,
		MTASK_CONDITION_TYPE_fmt = 28,
		MTASK_CONDITION_TYPE_fmtBox = 29,
		MTASK_CONDITION_TYPE_GetItem = 30,
		MTASK_CONDITION_TYPE_GuildPray = 31,
		MTASK_CONDITION_TYPE_GuildParty = 32,
		MTASK_CONDITION_TYPE_GuildBoss = 33,
		MTASK_CONDITION_TYPE_RuneUp = 34,
		MTASK_CONDITION_TYPE_TeamPVE = 35,
		MTASK_CONDITION_TYPE_BuyPVP = 36,
		MTASK_CONDITION_TYPE_Solo = 37,
		MTASK_CONDITION_TYPE_GetHongBao = 38,
		MTASK_CONDITION_TYPE_GetItemCount = 39,
		MTASK_CONDITION_TYPE_MonsterDrop = 40,
		MTASK_CONDITION_TYPE_Fund = 41,
		MTASK_CONDITION_TYPE_Bonus = 42,
		MTASK_CONDITION_TYPE_TeamPVP = 43,
		MTASK_CONDITION_TYPE_Title = 44,
		MTASK_CONDITION_TYPE_GuildPVP = 45,
		MTASK_CONDITION_TYPE_SoloPVP = 46,
		MTASK_CONDITION_TYPE_VipBonus = 47,
		MTASK_CONDITION_TYPE_GuildPirate = 48,
		MTASK_CONDITION_TYPE_RolePirate = 49,
		MTASK_CONDITION_TYPE_ContinueLogin = 50,
		MTASK_CONDITION_TYPE_ContinueCharge = 51,
		MTASK_CONDITION_TYPE_PiretaPersonRank = 52,
		MTASK_CONDITION_TYPE_PiretaGuildRank = 53,
		MTASK_CONDITION_TYPE_LuckyWheel = 54,
		MTASK_CONDITION_TYPE_Challenge = 55,
	}
	public enum EMainTaskPetOptType : int
	{
		MTASK_PET_OPT_TYPE_Get = 0,
		MTASK_PET_OPT_TYPE_FreeGet = 1,
		MTASK_PET_OPT_TYPE_PayGet = 2,
		MTASK_PET_OPT_TYPE_LevelUp = 3,
		MTASK_PET_OPT_TYPE_Up = 4,
		MTASK_PET_OPT_TYPE_Br = 5,
		MTASK_PET_OPT_TYPE_HolyGet = 6,
	}
	public enum EMainTaskType : int
	{
		MTASK_TYPE_Main = 1,
		MTASK_TYPE_Achievement = 2,
		MTASK_TYPE_Day = 3,
		MTASK_TYPE_Activity = 4,
		MTASK_TYPE_Branch = 5,
		MTASK_TYPE_ChangeJob = 6,
	}
	/// <summary>
	/// Selling = 0, so a zero-initialised status reads as Selling.
	/// </summary>
	public enum EMarketItemStatus : int
	{
		EMarketItemStatus_Selling = 0,
		EMarketItemStatus_Deal = 1,
		EMarketItemStatus_Deadline = 2,
		EMarketItemStatus_Over = 3,
	}
	public enum EMarketItemType : int
	{
		EMarketItemType_BlackMarket = 0,
		EMarketItemType_Market = 1,
	}
	public enum EMasterPVPResult : int
	{
		EMasterPVPResult_Win = 0,
		EMasterPVPResult_Lose = 1,
		EMasterPVPResult_Tie = 2,
	}
	public enum EMergeType : int
	{
		MERGETYPE_PET_SUBCARD = 0,
	}
	/// <summary>
	/// The two base currencies are 0 and 1. The five NEWCOIN types sit at 11 to 15, so NEWCOINn
	/// equals 10 + n.
	/// </summary>
	public enum EMoneyType : int
	{
		MONEYTYPE_MONEY = 0,
		MONEYTYPE_CASH = 1,
		MONEYTYPE_NEWCOIN1 = 11,
		MONEYTYPE_NEWCOIN2 = 12,
		MONEYTYPE_NEWCOIN3 = 13,
		MONEYTYPE_NEWCOIN4 = 14,
		MONEYTYPE_NEWCOIN5 = 15,
	}
	/// <summary>
	/// Members up to max are indices 0 to 6, and max = 7 is one past NPC. The FLAG_ members are 1
	/// &lt;&lt; index for normal, outstand, copy and boss (1, 2, 4, 8) and for NPC (1 &lt;&lt; 6 =
	/// 64). boss_big and boss_large have no flag, so bits 16 and 32 are unnamed. Values such as 1,
	/// 2 and 4 are both an index and a flag.
	/// </summary>
	public enum EMonsterAbility : int
	{
		MONSTER_ABILITY_normal = 0,
		MONSTER_ABILITY_outstand = 1,
		MONSTER_ABILITY_copy = 2,
		MONSTER_ABILITY_boss = 3,
		MONSTER_ABILITY_boss_big = 4,
		MONSTER_ABILITY_boss_large = 5,
		MONSTER_ABILITY_NPC = 6,
		MONSTER_ABILITY_max = 7,
		MONSTER_ABILITY_FLAG_normal = 1,
		MONSTER_ABILITY_FLAG_outstand = 2,
		MONSTER_ABILITY_FLAG_copy = 4,
		MONSTER_ABILITY_FLAG_boss = 8,
		MONSTER_ABILITY_FLAG_NPC = 64,
	}
	/// <summary>
	/// Same index-plus-flag layout as EMonsterAbility, with a flag for every type: each body type 0
	/// to 3 has a flag 1 &lt;&lt; index. For example, big = 2 gives FLAG_big = 4, and max = 4 is
	/// one past boss.
	/// </summary>
	public enum EMonsterBodyType : int
	{
		MONSTER_BODY_TYPE_small = 0,
		MONSTER_BODY_TYPE_middle = 1,
		MONSTER_BODY_TYPE_big = 2,
		MONSTER_BODY_TYPE_boss = 3,
		MONSTER_BODY_TYPE_max = 4,
		MONSTER_BODY_TYPE_FLAG_small = 1,
		MONSTER_BODY_TYPE_FLAG_middle = 2,
		MONSTER_BODY_TYPE_FLAG_big = 4,
		MONSTER_BODY_TYPE_FLAG_boss = 8,
	}
	public enum EMonthCardAwardResult : int
	{
		EMonthCardAwardResult_Success = 0,
		EMonthCardAwardResult_Fail = 1,
		EMonthCardAwardResult_Expired = 2,
		EMonthCardAwardResult_Already = 3,
		EMonthCardAwardResult_SysError = 4,
	}
	public enum EMoveActionType : int
	{
		MOVE_ACTION_TYPE_BEGIN = 0,
		MOVE_ACTION_TYPE_RPT = 1,
		MOVE_ACTION_TYPE_END = 2,
		MOVE_ACTION_TYPE_INSTANT = 3,
	}
	public enum EMoveState : int
	{
		MoveState_stop = 0,
		MoveState_Run = 1,
	}
	public enum EMoveSyncType : int
	{
		MOVE_SYNC_TYPE_Normal = 0,
		MOVE_SYNC_TYPE_NoOther = 1,
		MOVE_SYNC_TYPE_ReducedOther = 2,
	}
	/// <summary>
	/// No member is 0, so a zero value matches no network state.
	/// </summary>
	public enum ENetworkState : int
	{
		NETWORK_STATE_WIFI = 1,
		NETWORK_STATE_GPRS = 2,
		NETWORK_STATE_OTHER = 3,
	}
	/// <summary>
	/// Online and ServerNotify are 1 and 2, while the client states start a separate band at 21.
	/// </summary>
	public enum ENotifyState : int
	{
		ENotifyState_Online = 1,
		ENotifyState_ServerNotify = 2,
		ENotifyState_ClientRequest = 21,
		ENotifyState_ClientOperation = 22,
	}
	/// <summary>
	/// Three independent groups reuse the same small values: MOD_HP/MOD_SP (0, 1), ADD/REDUCE/SET
	/// (0 to 2) and INTEGER/PERCENT (0, 1). A value from one group means nothing in another, so
	/// compare only within one group. ToString on 0 or 1 can print any of the aliased names.
	/// </summary>
	public enum EOpreationFlag : int
	{
		OPREATION_FLAG_MOD_HP = 0,
		OPREATION_FLAG_MOD_SP = 1,
		OPREATION_FLAG_ADD = 0,
		OPREATION_FLAG_REDUCE = 1,
		OPREATION_FLAG_SET = 2,
		OPREATION_FLAG_INTEGER = 0,
		OPREATION_FLAG_PERCENT = 1,
	}
	/// <summary>
	/// Codes 0 to 21 run without gaps. From 15 on the members use the OPERATION_TYPE_ prefix, so a
	/// search by one prefix finds only part of the list.
	/// </summary>
	public enum EOpreationType : int
	{
		OPREATION_TYPE_NONE = 0,
		OPREATION_TYPE_FOREVER = 1,
		OPREATION_TYPE_STATE = 2,
		OPREATION_TYPE_ADD_BUFF = 3,
		OPREATION_TYPE_DISPEL = 4,
		OPREATION_TYPE_DO_BUFF_DAMAGE = 5,
		OPREATION_TYPE_ADD_SKILL_POINT = 6,
		OPREATION_TYPE_DO_SKILL_COOLDOWN = 7,
		OPREATION_TYPE_CLEAR_SKILL_COOLDOWN = 8,
		OPREATION_TYPE_INTERUPT_SKILL = 9,
		OPREATION_TYPE_SUMMON_MONSTER = 10,
		OPREATION_TYPE_TELEPORT = 11,
		OPREATION_TYPE_DOACTION = 12,
		OPREATION_TYPE_COMBO = 13,
		OPREATION_TYPE_ATTACKGETHP = 14,
		OPERATION_TYPE_HURTMODIFYBUFF = 15,
		OPERATION_TYPE_HURTMODIFY = 16,
		OPERATION_TYPE_SUMMON = 17,
		OPERATION_TYPE_HIDESHOW = 18,
		OPERATION_TYPE_FLASH = 19,
		OPERATION_TYPE_BUFFERSWITCH = 20,
		OPERATION_TYPE_INHERITSUMMON = 21,
	}
	public enum EPTTreasureType : int
	{
		EPTTreasureType_Null = 0,
		EPTTreasureType_Base = 1,
		EPTTreasureType_Surprise = 2,
		EPTTreasureType_PetDrop = 3,
		EPTTreasureType_PetEx = 4,
	}
	/// <summary>
	/// Guild party kinds (SGuildParty.m_PartyType, the Type column of guildparty); the config rows
	/// start at 1.
	/// </summary>
	public enum EPartyType : int
	{
		PARTYTYPE_beer = 1,		// four seats
		PARTYTYPE_food = 2,		// six seats
	}
	public enum EPetBattlePos : int
	{
		/// <summary>
		/// Members with equal values are aliases: TEAM, JOIN_MAX and MAX all equal ASSISTANT2 at 4,
		/// and MIN equals CAPTAIN at 0. UNKNOWN = -1 lies outside every slot.
		/// </summary>
		PET_BTPOS_TEAM = 4,
		PET_BTPOS_JOIN_MAX = 4,
		PET_BTPOS_UNKNOWN = -1,
		PET_BTPOS_MIN = 0,
		PET_BTPOS_MAX = 4,
		PET_BTPOS_CAPTAIN = 0,
		PET_BTPOS_JOIN1 = 1,
		PET_BTPOS_JOIN2 = 2,
		PET_BTPOS_ASSISTANT1 = 3,
		PET_BTPOS_ASSISTANT2 = 4,
		PET_BTPOS_ASSISTANT3 = 5,
		PET_BTPOS_ASSISTANT4 = 6,
		/// <summary>
		/// Slots repeat in blocks of seven (captain, two joins, four assistants), so slot = block *
		/// 7 + offset. For example, PET_BTPOS1_JOIN2 = 1 * 7 + 2 = 9 and PET_BTPOS2_ASSISTANT4 = 2
		/// * 7 + 6 = 20.
		/// </summary>
		PET_BTPOS1_CAPTAIN = 7,
		PET_BTPOS1_JOIN1 = 8,
		PET_BTPOS1_JOIN2 = 9,
		PET_BTPOS1_ASSISTANT1 = 10,
		PET_BTPOS1_ASSISTANT2 = 11,
		PET_BTPOS1_ASSISTANT3 = 12,
		PET_BTPOS1_ASSISTANT4 = 13,
		PET_BTPOS2_CAPTAIN = 14,
		PET_BTPOS2_JOIN1 = 15,
		PET_BTPOS2_JOIN2 = 16,
		PET_BTPOS2_ASSISTANT1 = 17,
		PET_BTPOS2_ASSISTANT2 = 18,
		PET_BTPOS2_ASSISTANT3 = 19,
		PET_BTPOS2_ASSISTANT4 = 20,
	}
	/// <summary>
	/// Three positions, 0 to 2, with MAX = 3 equal to the position count.
	/// </summary>
	public enum EPetEquipPos : int
	{
		PET_EQUIP_POS1 = 0,
		PET_EQUIP_POS2 = 1,
		PET_EQUIP_POS3 = 2,
		PET_EQUIP_MAX = 3,
	}
	public enum EPetEvent : int
	{
		PET_ITEM_EVENT_SELL = 0,
		PET_EVENT_SELL = 1,
	}
	/// <summary>
	/// Min aliases P1 at 0 and Max = 6 is one past P6, giving the half-open range 0 &lt;= slot &lt;
	/// 6 over six slots.
	/// </summary>
	public enum EPetItemEquipSlot : int
	{
		PetItemEquipSlot_Equip_Min = 0,
		PetItemEquipSlot_P1 = 0,
		PetItemEquipSlot_P2 = 1,
		PetItemEquipSlot_P3 = 2,
		PetItemEquipSlot_P4 = 3,
		PetItemEquipSlot_P5 = 4,
		PetItemEquipSlot_P6 = 5,
		PetItemEquipSlot_Equip_Max = 6,
	}
	/// <summary>
	/// Jobs are spaced three apart (1, 4, 7, 10), so the values between them are not members. NONE
	/// = 0 is the default.
	/// </summary>
	public enum EPetJob : int
	{
		PET_JOB_NONE = 0,
		PET_JOB_Warrior = 1,
		PET_JOB_Magic = 4,
		PET_JOB_Rogue = 7,
		PET_JOB_Minister = 10,
	}
	/// <summary>
	/// Values and names match EItemQuality one for one, from GRAY = 0 to MAX = 8, so a cast through
	/// int carries a quality between the two enums unchanged.
	/// </summary>
	public enum EPetQuality : int
	{
		PET_QUALITY_GRAY = 0,
		PET_QUALITY_WHITE = 1,
		PET_QUALITY_GREEN = 2,
		PET_QUALITY_BLUE = 3,
		PET_QUALITY_PURPLE = 4,
		PET_QUALITY_GOD = 5,
		PET_QUALITY_CS = 6,
		PET_QUALITY_SS = 7,
		PET_QUALITY_MAX = 8,
	}
	/// <summary>
	/// TEAM_MAX = 1 equals TEAM2, and TEAM3 = 2 lies above it. An inclusive MIN..MAX check admits
	/// TEAM1 and TEAM2 but not TEAM3.
	/// </summary>
	public enum EPetTeam : int
	{
		PET_TEAM_MIN = 0,
		PET_TEAM1 = 0,
		PET_TEAM2 = 1,
		PET_TEAM3 = 2,
		PET_TEAM_MAX = 1,
	}
	/// <summary>
	/// Steps 0 to 9 are named and MAX jumps to 15, leaving 10 to 14 without names. MIN aliases
	/// PET_UP_0.
	/// </summary>
	public enum EPetUp : int
	{
		PET_UP_MIN = 0,
		PET_UP_0 = 0,
		PET_UP_1 = 1,
		PET_UP_2 = 2,
		PET_UP_3 = 3,
		PET_UP_4 = 4,
		PET_UP_5 = 5,
		PET_UP_6 = 6,
		PET_UP_7 = 7,
		PET_UP_8 = 8,
		PET_UP_9 = 9,
		PET_UP_MAX = 15,
	}
}
