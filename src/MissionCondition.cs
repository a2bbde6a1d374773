/// <summary>
/// 任务完成条件类型 (任务表的 c0_Condtion). 数值与 MissionPanel2/BranchMissionPanel 里按数字
/// 处理"前往"的分支一一对应: 相同编号打开相同的界面.
/// </summary>
public enum MissionCondition
{
	MISSION_LEARN_SKILL = 1,						// 人物等级, 打开当前进度的关卡
	MISSION_JOB_CHANGE = 2,							// 转职, 技能界面
	MISSION_RE_WAR = 3,								// 挑战之前的战役
	MISSION_LEVEL_COMPLETE = 4,						// 完成指定副本
	MISSION_PLAYER_FIGHTINGFORCE_INC = 5,			// 属性提升
	MISSION_EQUIP_STONE_SPECIFIC = 6,				// 宝石镶嵌
	MISSION_PLAYER_LEARN_GENERAL_SPECIFIC = 7,		// 学习队友
	MISSION_PLAYER_EVOLVE_GENERAL_SPECIFIC = 8,		// 神兽进阶
	MISSION_FRIEND_10 = 9,							// 添加好友
	MISSION_FRIEND_50 = 10,
	Muster_51LevelGreenvs_53LevelBlue = 11,			// 竞技场挑战
	MISSION_PLAYER_LEVEL_INCREAMENT = 12,			// 升级X次
	Muster_52LevelGreenvsHim_53LevelBlue = 13,		// 战功达到X
	MISSION_CHARGE = 14,							// 充值
	MISSION_SKILL_UP = 15,							// 技能升级
	MISSION_HERO_QUICK_PASS = 16,					// 万仙阵
	MISSION_CHAOS_GLOBAL_QUICK_PASS = 17,			// 混沌战场
	MISSION_WORLD_BOSS_QUICK_PASS = 18,				// 世界BOSS
	MISSION_SHOP_BUY_ACTION = 19,					// 购买体力
	MISSION_BOX_DROP = 20,							// 勇者面板的三种宝箱
	MISSION_PT_SPECIFIC = 25,						// 时空封印 (1004)
	MISSION_PT_SPECIFIC_1 = 26,						// 远古时空 (1003)
	MISSION_PT_SPECIFIC_2 = 27,						// 封魔战场 (1005)
	MISSION_V_FIGHT = 28,							// 试炼之地
	MISSION_EQUIP_STREN_200LEVEL = 30,				// 装备强化
	Open_Guild_Prayer = 31,							// 公会祈福
	Open_Guild_Party = 32,							// 公会聚餐
	MISSION_GUILD_BOSS = 33,						// 公会BOSS
	MISSION_SPELL_COUNT_8 = 34,						// 法术个数
	MISSION_TEAM_GENERAL_LVUP_1 = 35,				// 组队副本
	MISSION_BATTLE = 36,							// 竞技场/万仙阵/混沌战场 (c0_Para1 1/2/3)
	Add_Friend_Or_Battle = 37,						// 切磋
	MISSION_LEVEL_1 = 38,							// 关卡一
	MISSION_GUILD_MINE_1 = 40,						// 公会矿场
	MISSION_GUILD_MINE_5 = 41,
}
