/*
 * Declares the integer codes nested in the partial class HeaderProto, covering stat properties,
 * skill targets, properties and areas, shop, sign-in, rank, boss and equip-slot results. None of
 * the types holds state or behavior, so their meaning lies in the numbers alone. Several enums pin
 * explicit values to split members into ranges or to give one number a second name, and every
 * implicit member counts up from the one before it. Adding or reordering a member can therefore
 * change the number of each later implicit member. The job and skill-shape enums hold both an
 * index and a matching power-of-two flag in the same type.
 */
using UnityEngine;
public partial class HeaderProto
{

	/// <summary>
	/// Implicit members count up from the last explicit value, which splits the type into ranges.
	/// Base stats Str to Fai are 0 to 4, with BaseMax 5 as the exclusive end. Table properties run
	/// from MaxHP 5 to AttSize 28, with TableBaseMax 29 as their end. Modifier properties run from
	/// 29 to 44, ending at CanModMax, and the runtime block restarts at HP 64.
	/// </summary>
	public enum EProperty
	{
		PROPERTY_BaseBegin	= 0,
		PROPERTY_Str	= 0,				
		PROPERTY_Int,					
		PROPERTY_Dex,					
		PROPERTY_Sta,					
		PROPERTY_Fai,					
		/// <summary>
		/// BaseMax and MaxHP share 5, and TableBaseMax and AttSpeedModPer later share 29.
		/// Enum.GetName or ToString on such a value may return either name, and a switch cannot
		/// list both names as separate cases.
		/// </summary>
		PROPERTY_BaseMax	= 5,
		PROPERTY_MaxHP = 5,		
		PROPERTY_MaxSP,			
		PROPERTY_HPTick,		
		PROPERTY_SPTick,		
		PROPERTY_AtkDmgMin,		
		PROPERTY_AtkDmgMax,		
		PROPERTY_Def,			
		PROPERTY_IceAtt,		
		PROPERTY_FireAtt,		
		PROPERTY_PoisonAtt,		
		PROPERTY_ThunderAtt,	
		PROPERTY_IceDef,		
		PROPERTY_FireDef,		
		PROPERTY_PoisonDef,		
		PROPERTY_ThunderDef,	
		PROPERTY_Pierce,		
		PROPERTY_Hit,			
		PROPERTY_Dodge,			
		PROPERTY_Cri,			
		PROPERTY_Flex,			
		PROPERTY_CriDmg,		
		PROPERTY_CriDmgDef,		
		PROPERTY_BodySize,		
		PROPERTY_AttSize,		
		///table define
		PROPERTY_TableBaseMax,
		/// <summary>
		/// Restating 29 keeps this block fixed. If a member is added above TableBaseMax,
		/// TableBaseMax becomes 30 while AttSpeedModPer stays 29, and the two ranges overlap.
		/// </summary>
		PROPERTY_AttSpeedModPer	= 29,
		PROPERTY_MoveSpeedModPer,			
		PROPERTY_PiercePer,					
		PROPERTY_HitPer,					
		PROPERTY_DodgePer,					
		PROPERTY_CriPer,					
		PROPERTY_FlexPer,					
		PROPERTY_AttSpeed,					
		PROPERTY_MoveSpeed,					
		PROPERTY_MaxEP,						
		PROPERTY_MaxAP,						
		PROPERTY_ExpPer,					
		PROPERTY_MoneyPer,					
		PROPERTY_PVPROLE,					
		PROPERTY_PVPPET,					
		PROPERTY_CanModMax,					
		/// <summary>
		/// Values 45 through 63 are left unnamed. Pinning HP at 64 means members added before it
		/// move neither HP nor the 17 members after it, 65 through 81.
		/// </summary>
		PROPERTY_HP				= 64,
		PROPERTY_SP,					
		PROPERTY_Money,					
		PROPERTY_BindingBadge,			
		PROPERTY_Badge,					
		PROPERTY_MakeDmg,				
		PROPERTY_MakeAtt,				
		PROPERTY_MakeIce,				
		PROPERTY_MakeFire,				
		PROPERTY_MakePoison,			
		PROPERTY_MakeThunder,			
		PROPERTY_MakeShufu,				
		PROPERTY_MakeHunshui,			
		PROPERTY_MakeHunmi,				
		PROPERTY_MakeDef,				
		PROPERTY_HitSPTick,				
		PROPERTY_CheckTime,				
		/// <summary>
		/// Max is 81, one past CheckTime, so an array sized by it has 81 entries, of which indexes
		/// 45 through 63 belong to no member.
		/// </summary>
		PROPERTY_Max,					
	};
	/// <summary>
	/// Members take 0 through 11 in order, and SKILL_OBJ_MAX is 12, the number of targets before
	/// it, so it can bound a loop or size an array.
	/// </summary>
	public enum ESkillObjType  
	{

		SKILL_OBJ_SELF					,	
		SKILL_OBJ_TEAM					,	
		SKILL_OBJ_TEAM_EXCLOUD_SELF		,	
		SKILL_OBJ_FRIENDLY_ROLE			,	
		SKILL_OBJ_FRIENDLY				,	
		SKILL_OBJ_ENEMY					,	
		SKILL_OBJ_ALL					,	
		SKILL_OBJ_ALL_EXCLOUD_SELF		,	
		SKILL_OBJ_MASTER_SELF			,	
		SKILL_OBJ_MASTER				,	
		SKILL_OBJ_PET_SELF				,	
		SKILL_OBJ_FRIENDLY_EXCLOUD_SELF	,	
		SKILL_OBJ_MAX					,	
	} 



	/// <summary>
	/// Only Success is 0, so a test against zero separates it from the nine other codes, 1 through
	/// 9.
	/// </summary>
	public enum EShopBuyResult
	{
		EShopBuyResult_Success	= 0,		
		EShopBuyResult_Fail		= 1,		
		EShopBuyResult_BagFull	= 2,		
		EShopBuyResult_NoCrystal= 3,		
		EShopBuyResult_NoCash	= 4,		
		EShopBuyResult_NoMoney	= 5,		
		EShopBuyResult_RefreshLimit = 6,	
		EShopBuyResult_Cost		= 7,		
		EShopBuyResult_VIPLevel = 8,		
		EShopBuyResult_Sys		= 9,		
	}

	/// <summary>
	/// None is 0, so an unset EShopLimitType field reads as None.
	/// </summary>
	public enum EShopLimitType
	{
		EShopLimitType_None			= 0,		
		EShopLimitType_Forever		= 1,		
		EShopLimitType_Day			= 2,		
		EShopLimitType_Week			= 3,		
		EShopLimitType_Time			= 4,		
	}
	public enum EShopPetType
	{
		EShopPetType_Exchange		= 0,		
		EShopPetType_Cheap			= 1,		
		EShopPetType_Cheap10		= 2,		
		EShopPetType_Expensive		= 3,		
		EShopPetType_Expensive10	= 4,		
		EShopPetType_ExpensiveCritical = 5,		
		EShopPetType_Holy			= 6,		
		EShopPetType_Holy6			= 7,		
		EShopPetType_HolyCritical	= 8,		
	};

	/// <summary>
	/// The type holds two number schemes. Job indexes run from NONE 0 to Pastor 12, with Max 13.
	/// Each job's flag is 1 shifted left by its index: Knight is index 3 and flag 8 (1 &lt;&lt; 3),
	/// and Pastor is 12 and 4096.
	/// </summary>
	public enum ERoleJob
	{
		ROLE_JOB_NONE				= 0	,
		ROLE_JOB_Warrior			,
		ROLE_JOB_Berserker			,
		ROLE_JOB_Knight				,
		ROLE_JOB_Magic				,
		ROLE_JOB_Wizard				,
		ROLE_JOB_Warlock			,
		ROLE_JOB_Rogue				,
		ROLE_JOB_Assassin			,
		ROLE_JOB_Gunner				,
		ROLE_JOB_Minister			,
		ROLE_JOB_Priest				,
		ROLE_JOB_Pastor				,
		ROLE_JOB_Max				,
		/// <summary>
		/// Flag values overlap index values in the same type: FLAG_NONE equals Warrior (1) and
		/// FLAG_Warrior equals Berserker (2), so a raw int reads correctly only if its scheme is
		/// known. Flags combine with | into a mask, e.g. Warrior|Knight = 2|8 = 10.
		/// </summary>
		ROLE_JOB_FLAG_NONE			= 1,
		ROLE_JOB_FLAG_Warrior		= 2,
		ROLE_JOB_FLAG_Berserker		= 4,
		ROLE_JOB_FLAG_Knight		= 8,
		ROLE_JOB_FLAG_Magic			= 16,
		ROLE_JOB_FLAG_Wizard		= 32,
		ROLE_JOB_FLAG_Warlock		= 64,
		ROLE_JOB_FLAG_Rogue			= 128,
		ROLE_JOB_FLAG_Assassin		= 256,
		ROLE_JOB_FLAG_Gunner		= 512,
		ROLE_JOB_FLAG_Minister		= 1024,
		ROLE_JOB_FLAG_Priest		= 2048,
		ROLE_JOB_FLAG_Pastor		= 4096
	};

	public enum ESceneType 
	{ 
		SCENE_TYPE_NORMAL		= 0 ,
		SCENE_TYPE_CHAOS	= 1 ,
		SCENE_TYPE_GROUP	= 2 , 
	}
	
	/// <summary>
	/// OK is 0 and the next results take 1 to 3, while SysError sits apart at 100, so the codes 4
	/// to 99 name nothing.
	/// </summary>
	public enum ESignResult
	{
		ESignResult_OK			= 0,		
		ESignResult_ParamError	= 1,		
		ESignResult_Already		= 2,		
		ESignResult_VIPLvl		= 3,		
		ESignResult_SysError	= 100,		
	}

	/// <summary>
	/// Every member is implicit from CostSP 0, so the values are positional up to CANMOVE 42, and
	/// inserting or removing a member renumbers everything after it.
	/// </summary>
	public enum ESkillActionPro
	{
		SKILL_ACTION_PRO_CostSP	= 0 ,
		SKILL_ACTION_PRO_IgnoreAction,	
		SKILL_ACTION_PRO_TargetType,	
		SKILL_ACTION_PRO_HitPer,		
		SKILL_ACTION_PRO_CriticalPer,	
		SKILL_ACTION_PRO_CriticalDmgPer,
		SKILL_ACTION_PRO_oeAimNum,		
		SKILL_ACTION_PRO_AoeCenterType,	
		SKILL_ACTION_PRO_oeCenterData,	
		SKILL_ACTION_PRO_AoeAreaType,	
		SKILL_ACTION_PRO_oeAreaData,	
		SKILL_ACTION_PRO_IgnoreDef,		
		SKILL_ACTION_PRO_IgnoreDefendAmount,
		SKILL_ACTION_PRO_DamagePer,		
		SKILL_ACTION_PRO_MoreDamagePer_BODY_TYPE_small,	
		SKILL_ACTION_PRO_MoreDamagePer_BODY_TYPE_middle,
		SKILL_ACTION_PRO_MoreDamagePer_BODY_TYPE_big,	
		SKILL_ACTION_PRO_MoreDamagePer_BODY_TYPE_boss,	
		SKILL_ACTION_PRO_SkillEffect,	
		SKILL_ACTION_PRO_DirectDmgMin,	
		SKILL_ACTION_PRO_DirectDmgMax,	
		SKILL_ACTION_PRO_Dmg,			
		SKILL_ACTION_PRO_AtkPowerPer,	
		/// <summary>
		/// The eight self-effect slots are consecutive, 23 through 30, so slot i is
		/// skillEffectSelf0 + i. The eight skillEffect slots follow at 31 through 38 as
		/// skillEffect0 + i.
		/// </summary>
		SKILL_ACTION_PRO_skillEffectSelf0,
		SKILL_ACTION_PRO_skillEffectSelf1,
		SKILL_ACTION_PRO_skillEffectSelf2,
		SKILL_ACTION_PRO_skillEffectSelf3,
		SKILL_ACTION_PRO_skillEffectSelf4,
		SKILL_ACTION_PRO_skillEffectSelf5,
		SKILL_ACTION_PRO_skillEffectSelf6,
		SKILL_ACTION_PRO_skillEffectSelf7,
		SKILL_ACTION_PRO_skillEffect0,	
		SKILL_ACTION_PRO_skillEffect1,	
		SKILL_ACTION_PRO_skillEffect2,	
		SKILL_ACTION_PRO_skillEffect3,	
		SKILL_ACTION_PRO_skillEffect4,	
		SKILL_ACTION_PRO_skillEffect5,	
		SKILL_ACTION_PRO_skillEffect6,	
		SKILL_ACTION_PRO_skillEffect7,	
		SKILL_ACTION_PRO_HealRatio,		
		SKILL_ACTION_PRO_CalcDamage,	
		SKILL_ACTION_PRO_FORBIDROLL,
		SKILL_ACTION_PRO_CANMOVE
	}; 

	/// <summary>
	/// Explicit values 0 through 9 match declaration order, and MAX 10 equals the number of area
	/// kinds before it.
	/// </summary>
	public enum ESkillAreaType
	{
		SKILL_AREA_TYPE_SINGLE	= 0,
		SKILL_AREA_TYPE_ROUND	= 1,		
		SKILL_AREA_TYPE_RECT	= 2,		
		SKILL_AREA_TYPE_CROSS	= 3,		
		SKILL_AREA_TYPE_X		= 4,		
		SKILL_AREA_TYPE_FACE_ARC= 5,		
		SKILL_AREA_TYPE_BACK_ARC= 6,		
		SKILL_AREA_TYPE_FACE	= 7,		
		SKILL_AREA_TYPE_MAP		= 8,		
		SKILL_AREA_TYPE_RING	= 9,		
		SKILL_AREA_TYPE_MAX		= 10,		
	};
	public enum ESkillCooldownType
	{
		SKILL_COOLDOWN_TYPE_TEMPLATE_ID	= 0 ,
		SKILL_COOLDOWN_TYPE_SHAPE,		
		SKILL_COOLDOWN_TYPE_ALL,		
	};
	public enum ESkillEffect
	{
		SKILL_EFFECT_DAMAGE_HP		= 0 ,
		SKILL_EFFECT_DAMAGE_SP		,	
		SKILL_EFFECT_BALEFUL		,	
		SKILL_EFFECT_CURE_HP		,	
		SKILL_EFFECT_CURE_MP		,	
		SKILL_EFFECT_HELPFUL		,	
		SKILL_EFFECT_DAMAGE_OR_HEAL	,	
		SKILL_EFFECT_NONE			,	
	};
	public enum ESkillEffectCountCondition 
	{		
		SKILL_EFFECT_COUNT_CONDITION_ONCE	= 0	,
		SKILL_EFFECT_COUNT_CONDITION_MORE			,	
	};
	public enum ESkillEffectHitCondition 
	{		
		SKILL_EFT_CONDITOION_ALWAYS	= 0	,
		SKILL_EFT_CONDITOION_HIT		,	
		SKILL_EFT_CONDITOION_DEADLINESS	,	
		SKILL_EFT_CONDITOION_MISS		,	
	};
	public enum ESkillEffectPro
	{
		SKILL_EFFECT_PRO_HitCondition	= 0 ,
		SKILL_EFFECT_PRO_MonsterBodyTypeFlag,
		SKILL_EFFECT_PRO_SelfCheckType	,	
		SKILL_EFFECT_PRO_SelfBuffID	,	
		SKILL_EFFECT_PRO_TgtCheckType	,	
		SKILL_EFFECT_PRO_TgtBuffID		,	
		SKILL_EFFECT_PRO_Probability		,	
		SKILL_EFFECT_PRO_Flag		,	
		SKILL_EFFECT_PRO_OperationID	,	
		SKILL_EFFECT_PRO_OperationData,		
		SKILL_EFFECT_PRO_OperationData1,		
	};
	public enum ESkillInfoPro
	{
		SKILL_INFO_PRO_Cooldown = 0 ,
		SKILL_INFO_PRO_BUFFID1,
		SKILL_INFO_PRO_BUFFID2,
		SKILL_INFO_PRO_BUFFID3
	}; 
	/// <summary>
	/// Fixed skill ids; the general roll is 1002 (0x3ea), the id RollState casts.
	/// </summary>
	public enum ESkillID : int
	{
		SKILL_ID_General_ROLLING = 1002,
	}
	/// <summary>
	/// As in ERoleJob, the indexes run from 0 to 8 with MAX 9, and each flag equals 1 &lt;&lt;
	/// index: POHUAI is index 3 and FLAG_POHUAI is 8.
	/// </summary>
	public enum ESkillShape
	{
		SKILL_SHAPE_ZHANQIE		= 0 ,
		SKILL_SHAPE_SHOUHU			,	
		SKILL_SHAPE_HUIFU			,	
		SKILL_SHAPE_POHUAI			,	
		SKILL_SHAPE_MOFA			,	
		SKILL_SHAPE_AOSHU			,	
		SKILL_SHAPE_JIQIAO			,	
		SKILL_SHAPE_XUNJIE			,	
		SKILL_SHAPE_SHENSHENG		,	
		SKILL_SHAPE_MAX				,	
		/// <summary>
		/// Numbering restarts at 1 here, so flag and index values collide: FLAG_ZHANQIE 1 equals
		/// SHOUHU, and FLAG_SHOUHU 2 equals HUIFU.
		/// </summary>
		SKILL_SHAPE_FLAG_ZHANQIE 	= 1,
		SKILL_SHAPE_FLAG_SHOUHU		= 2,		
		SKILL_SHAPE_FLAG_HUIFU		= 4,		
		SKILL_SHAPE_FLAG_POHUAI		= 8,		
		SKILL_SHAPE_FLAG_MOFA		= 16,		
		SKILL_SHAPE_FLAG_AOSHU		= 32,		
		SKILL_SHAPE_FLAG_JIQIAO		= 64,		
		SKILL_SHAPE_FLAG_XUNJIE		= 128,		
		SKILL_SHAPE_FLAG_SHENSHENG	= 256,		
	};											
	public enum ESkillTimingConditionType
	{
		SKILL_TIMING_CONDITION_TYPE_START = 0,
		SKILL_TIMING_CONDITION_TYPE_END,
		SKILL_TIMING_CONDITION_TYPE_HIT,
	};
	public enum ESkyError
	{
		SKYERROR_OK = 0,
		SKYERROR_NODATA = 1,
		SKYERROR_FIGHT = 2,
		SKYERROR_RANKCHANGE = 3,
		SKYERROR_NORANK = 4,
		SKYERROR_NOCOUNT = 5,
	}

	/// <summary>
	/// WIN is 0 and LOST is 1 by implicit numbering, so default(ESkyWarResultType) is WIN.
	/// </summary>
	public enum ESkyWarResultType 
	{ 
		SKYWARRESULT_WIN,
		SKYWARRESULT_LOST
	}

	/// <summary>
	/// Attack values are even and defense values odd, and each revenge value is the plain war value
	/// plus 10: REVENGE_ATT 10 = WAR_ATT 0 + 10, and REVENGE_DEF 11 = WAR_DEF 1 + 10.
	/// </summary>
	public enum ESkyWarType
	{ 
		SKYWARTYPE_WAR_ATT          = 0,
		SKYWARTYPE_WAR_DEF          = 1,
		SKYWARTYPE_REVENGE_ATT      = 10,   
		SKYWARTYPE_REVENGE_DEF      = 11,
	}

	public enum ESmeltBagType
	{
		SMELTBAG_TYPE_ROLEBAG = 0,
		SMELTBAG_TYPE_PETBAG,
		SMELTBAG_TYPE_GATHERBAG,
	};
	
	
		/// <summary>
		/// Numbering starts at 1, so default(ESpecialItemID), which is 0, names no member and
		/// Enum.IsDefined returns false for it.
		/// </summary>
		public enum ESpecialItemID
	{
		SPECIALITEMID_nonMoney = 1,
		SPECIALITEMID_nonCash = 2,
		SPECIALITEMID_cash = 3
	};

	/// <summary>
	/// Implicit numbering runs from TargetType 0 to MaxCount 32, the number of properties before
	/// it, and Skilleffect0 through Skilleffect7 take 21 through 28.
	/// </summary>
	public enum ESummonObjectPro
	{
		SUMMONOBJECT_PRO_TargetType = 0 ,
		/// <summary>
		/// Same-named properties do not share numbers with ESkillActionPro. HitPer is 1 here but 3
		/// there, and Skilleffect0 is 21 here while skillEffect0 is 31 there, so casting an int
		/// from one enum to the other picks a different property.
		/// </summary>
		SUMMONOBJECT_PRO_HitPer  ,
		SUMMONOBJECT_PRO_CriticalPer  ,  
		SUMMONOBJECT_PRO_CriticalDmgPer  ,
		SUMMONOBJECT_PRO_AoeAimNum  ,    
		SUMMONOBJECT_PRO_Mode  ,         
		SUMMONOBJECT_PRO_PeriodTime  ,    
		SUMMONOBJECT_PRO_Count  ,       
		SUMMONOBJECT_PRO_AoeArea  ,     
		SUMMONOBJECT_PRO_AoeAreaType  ,   
		SUMMONOBJECT_PRO_AoeAreaData  ,   
		SUMMONOBJECT_PRO_IgnoreDef  ,     
		SUMMONOBJECT_PRO_IgnoreDefendAmount  , 
		SUMMONOBJECT_PRO_DamagePer  ,      
		SUMMONOBJECT_PRO_BodyType_Small  , 
		SUMMONOBJECT_PRO_BodyType_Middle  , 
		SUMMONOBJECT_PRO_BodyType_Big  ,   
		SUMMONOBJECT_PRO_BodyType_Boss  , 
		SUMMONOBJECT_PRO_SkillEffect  ,        
		SUMMONOBJECT_PRO_Dmg  ,                
		SUMMONOBJECT_PRO_AtkPowerPer ,
		SUMMONOBJECT_PRO_Skilleffect0,         
		SUMMONOBJECT_PRO_Skilleffect1,         
		SUMMONOBJECT_PRO_Skilleffect2,         
		SUMMONOBJECT_PRO_Skilleffect3,         
		SUMMONOBJECT_PRO_Skilleffect4,         
		SUMMONOBJECT_PRO_Skilleffect5,         
		SUMMONOBJECT_PRO_Skilleffect6,         
		SUMMONOBJECT_PRO_Skilleffect7,         
		SUMMONOBJECT_PRO_MoveSpeed,            
		SUMMONOBJECT_PRO_LifeTime ,
		SUMMONOBJECT_PRO_CalcDamage ,
		SUMMONOBJECT_PRO_MaxCount 
	};

	public enum ESysLockCondType
	{
		ESysLockCondType_Lvl = 0,		
		ESysLockCondType_Map = 1,		
	}
	public enum ESysLockID
	{
		ESysLockID_ShopBuyPet = 0,		
		ESysLockID_CreateGuild = 1,		
		ESysLockID_SecretShop = 2,		
	}

	public enum ETeamPVPMatchResult
	{
		ETeamPVPMatchResult_Success = 0,		
		ETeamPVPMatchResult_Cancel = 1,		
		ETeamPVPMatchResult_Leave = 2,		
		ETeamPVPMatchResult_Exception = 3,  
	}

	public enum ETeleportType
	{
		TELEPORT_TYPE_KNOCK	= 0 ,
		TELEPORT_TYPE_DRAG	= 0
	} 

	public enum ETitleStatus
	{
	 	ETitleStatus_Doing = 0,
		ETitleStatus_Finish = 1,
		ETitleStatus_Install = 2
	}

	public enum ETransferResult
	{
		ETransferResult_Success = 0,
		ETransferResult_Material = 1,
		ETransferResult_UnEquip = 2,
		ETransferResult_Coin = 3,
		ETransferResult_NoTransfer = 4,
		ETransferResult_Fail = 5
	}
	public enum EVS55FlagInfoType
	{
		EVS55FlagInfoType_Get = 0,
		EVS55FlagInfoType_Return = 1,
		EVS55FlagInfoType_Score = 2,
		EVS55FlagInfoType_Fresh = 3,
		EVS55FlagInfoType_Kill = 4
	}

	/// <summary>
	/// States run from NORMAL 0 to END 5 with no PREPARE, so same-named states differ by one from
	/// WORLD_BOSS_STATUS_TYPE: BEGIN is 1 here and 2 there.
	/// </summary>
	public enum GUILD_WORLD_BOSS_STATUS_TYPE
	{
		GUILD_WORLD_BOSS_STATUS_TYPE_NORMAL,
		GUILD_WORLD_BOSS_STATUS_TYPE_BEGIN,
		GUILD_WORLD_BOSS_STATUS_TYPE_RUN,
		GUILD_WORLD_BOSS_STATUS_TYPE_KILLED,
		GUILD_WORLD_BOSS_STATUS_TYPE_CALC,
		GUILD_WORLD_BOSS_STATUS_TYPE_END
	};
	public enum LEVEL_BATTLE_TYPE
	{
		LEVEL_BATTLE_TYPE_NORMAL = 0,
		LEVEL_BATTLE_TYPE_ABYSS,
		LEVEL_BATTLE_TYPE_WORLD_BOSS,
		LEVEL_BATTLE_TYPE_PET_TRAIN,
		LEVEL_BATTLE_TYPE_MONEY_DUNGEONS,
		LEVEL_BATTLE_TYPE_FIRE_GRAGON
	};
	
	public enum MAIL_TYPE	
	{	
		mail_type_system	=	0,	
		mail_type_user,	
		mail_type_friend,	
	};
	
	public enum MILITARY_NAME_COLOR_TYPE
	{
		MILITARY_NAME_COLOR_WHITE = 0,
		MILITARY_NAME_COLOR_GREEN,
		MILITARY_NAME_COLOR_BLUE,
		MILITARY_NAME_COLOR_PURPLE,
		MILITARY_NAME_COLOR_ORANGE
	};
	public enum PVP_GET_POINTS_TYPE
	{
		PVP_GET_POINTS_TYPE_NORMAL = 0,
		PVP_GET_POINTS_TYPE_LARGE,
		PVP_GET_POINTS_TYPE_SUPER
	};

	public enum RS_ACTIVITY_ABYSS_STATE_TYPE
	{
		RS_ACTIVITY_ABYSS_STATE_NULL = 0,
		RS_ACTIVITY_ABYSS_STATE_TRIGGER,
		/// <summary>
		/// Referencing TRIGGER gives TRIGGER_OVER the same value 1, and the next implicit member
		/// continues from it, so OPEN is 2, KILLED 3 and RUN 4. TRIGGER and TRIGGER_OVER cannot be
		/// told apart at run time.
		/// </summary>
		RS_ACTIVITY_ABYSS_STATE_TRIGGER_OVER = RS_ACTIVITY_ABYSS_STATE_TRIGGER,
		RS_ACTIVITY_ABYSS_STATE_OPEN,
		RS_ACTIVITY_ABYSS_STATE_KILLED,
		RS_ACTIVITY_ABYSS_STATE_RUN,
	};

	public enum RS_PVP_CHANGE_TYPE
	{
		RS_PVP_CHANGE_NORMAL = 0,
		RS_PVP_CHANGE_POINTS	,
		RS_PVP_CHANGE_WITHOUT_POINTS,
	}; 

	public enum RS_ROLE_PROERTY_TYPE
	{
		RS_ROLE_PROPERTY_NULL	= 0	,
		RS_ROLE_PROPERTY_BASE		,
		RS_ROLE_PROPERTY_PET		,
		RS_ROLE_PROPERTY_EQUIP		,
		RS_ROLE_PROPERTY_ONLINE		,
		RS_ROLE_PROPERTY_SKILL		,
		RS_ROLE_PROPERTY_CHAOS,
		RS_ROLE_PROPERTY_SOLO
	};

	/// <summary>
	/// PREPARE at 1 pushes BEGIN to 2 and END to 6, one above the matching states in
	/// GUILD_WORLD_BOSS_STATUS_TYPE.
	/// </summary>
	public enum WORLD_BOSS_STATUS_TYPE
	{
		WORLD_BOSS_STATUS_TYPE_NORMAL,
		WORLD_BOSS_STATUS_TYPE_PREPARE,
		WORLD_BOSS_STATUS_TYPE_BEGIN,
		WORLD_BOSS_STATUS_TYPE_RUN,
		WORLD_BOSS_STATUS_TYPE_KILLED,
		WORLD_BOSS_STATUS_TYPE_CALC,
		WORLD_BOSS_STATUS_TYPE_END
	};
	
	/// <summary>
	/// Success is 1 here, not 0 as in the other result enums, so a zero test does not mark success,
	/// and 0 itself names no member.
	/// </summary>
	public enum EReceiveEPResult
	{
		EReceiveEPResult_Success   = 1,     
		EReceiveEPResult_NotInTime = 2,     
		EReceiveEPResult_AlreadyGet= 3,     
		EReceiveEPResult_SysError  = 4,    
	}
	
	/// <summary>
	/// Values fall into three bands: 0 through 10, the personal block 100 through 108, and the
	/// sky-rank block from 1000. A value's band can be read from its range, and new members fit
	/// inside a band without moving the others.
	/// </summary>
	public enum ERankType 
	{
		RANKTYPE_LEVEL							= 0,	
		RANKTYPE_ATTACK					= 1,	
		RANKTYPE_PVPWINS				= 2,	
		RANKTYPE_PVPREPUTE				= 3,	
		RANKTYPE_CHAOS					= 4,
		RANKTYPE_TOTALATTACK			= 5,	
		RANKTYPE_3V3					= 6,	
		RANKTYPE_TOTALATTACK2			= 7,	
		RANKTYPE_1V1			        = 8,
		RANKTYPE_PIRATE			        = 9,
		RANKTYPE_15V15					= 10,	

		///////////////////////////////////////personal/////////////////////////////

		RANKTYPE_FRIEND				= 100,
		RANKTYPE_RANKLIST			= 101,
		RANKTYPE_GUILDMEMBER		= 102,
		RANKTYPE_FMTOWER			= 103,
		RANKTYPE_MAIN				= 104,
		RANKTYPE_GUILDATTACK		= 105,///guild attack
		RANKTYPE_GUILDPVP_WEEK		= 106,///guild pvp week
		RANKTYPE_GUILDPVP_MONTH		= 107,///guild pvp month
		RANKTYPE_GUILDMINE_PIRATE	= 108,

		/////////////////////////////////////////skyrank////////////////////////////

		RANKTYPE_SKYRANK_WAR		= 1000,
		RANKTYPE_SKYRANK_WORSHIP	= 1001,
		RANKTYPE_SKYRANK_TOP		= 1002,
		RANKTYPE_SKYRANK_FORCEWAR	= 1003,
	}
	/// <summary>
	/// Numbering starts at 1, leaving 0 and so the default value unnamed.
	/// </summary>
	public enum ERedPointType
	{
		ERedPointType_Guild_Accepted	= 1,		
		ERedPointType_Guild_EnterReq	= 2,		
		ERedPointType_Guild_Party		= 3,		
	}




	/// <summary>
	/// YES and SUCCESS share 1, and NO and FAIL share 0, so each pair is two names for one value.
	/// default(EReturnType) is NO/FAIL, and ToString may print either name of a pair.
	/// </summary>
	public enum EReturnType
	{
		GS_RESULT_YES	      = 1,
		GS_RESULT_NO	      = 0,
		GS_RESULT_SUCCESS	  = 1,
		GS_RESULT_FAIL        = 0
	}
	
	/// <summary>
	/// Slots are grouped in blocks with gaps: Weapon to SecondWeapon are 0 to 9, Rune1 to Rune12
	/// are 21 to 32, Hat to Effect are 51 to 58, Petdrug is 61, and Artifact1 to Artifact8 are 71
	/// to 78. Numbers in the gaps name no slot.
	/// </summary>
	public enum ERoleItemEquipSlot
	{
		/// <summary>
		/// Equip_Min and Weapon share 0, so the two cannot be told apart, and the Weapon value may
		/// print as Equip_Min.
		/// </summary>
		RoleItemEquipSlot_Equip_Min		    = 0,	
		RoleItemEquipSlot_Weapon				= 0,		
		RoleItemEquipSlot_Helmet				,		
		RoleItemEquipSlot_Clothing			    ,		
		RoleItemEquipSlot_Gloves				,		
		RoleItemEquipSlot_Trousers			    ,		
		RoleItemEquipSlot_Mantle				,		
		RoleItemEquipSlot_Ring				    ,		
		RoleItemEquipSlot_Adron				    ,		
		RoleItemEquipSlot_Necklace			    ,		
		RoleItemEquipSlot_SecondWeapon		    ,		
		/// <summary>
		/// Pinning Rune1 at 21 makes Rune n equal 20 + n, so Rune12 is 32.
		/// </summary>
		RoleItemEquipSlot_Rune1 				= 21,	
		RoleItemEquipSlot_Rune2				    ,		
		RoleItemEquipSlot_Rune3				    ,		
		RoleItemEquipSlot_Rune4				    ,		
		RoleItemEquipSlot_Rune5				    ,		
		RoleItemEquipSlot_Rune6				    ,		
		RoleItemEquipSlot_Rune7				    ,		
		RoleItemEquipSlot_Rune8				    ,		
		RoleItemEquipSlot_Rune9				    ,		
		RoleItemEquipSlot_Rune10			    ,		
		RoleItemEquipSlot_Rune11			    ,		
		RoleItemEquipSlot_Rune12			    ,		
		RoleItemEquipSlot_Hat				    = 51,	
		RoleItemEquipSlot_Coat				    ,		
		RoleItemEquipSlot_Paints				,		
		RoleItemEquipSlot_Back				    ,		
		RoleItemEquipSlot_Hair				    ,		
		RoleItemEquipSlot_Face				    ,		
		RoleItemEquipSlot_Arms				    ,		
		RoleItemEquipSlot_Effect				,		
		RoleItemEquipSlot_Petdrug			    = 61,				
		/// <summary>
		/// Artifact n equals 70 + n, so Artifact8 is 78.
		/// </summary>
		RoleItemEquipSlot_Artifact1				= 71,	
		RoleItemEquipSlot_Artifact2				,		
		RoleItemEquipSlot_Artifact3				,		
		RoleItemEquipSlot_Artifact4				,		
		RoleItemEquipSlot_Artifact5				,		
		RoleItemEquipSlot_Artifact6				,		
		RoleItemEquipSlot_Artifact7				,		
		RoleItemEquipSlot_Artifact8				,		
		
		RoleItemEquipSlot_Equip_Max		        = 39	,			
	}; 
	/// <summary>
	/// SELL is the only event and sits at 0, which is also the default value.
	/// </summary>
	public enum ERoleItemEvent
	{
		ROLE_ITEM_EVENT_SELL			= 0,				
	}
}
