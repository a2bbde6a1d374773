/// <summary>
/// Activity ids of the town shortcut icons, as sdUIActHintIcon and sdUIActCard.OnClickActCard
/// handle them.
/// </summary>
public enum ACTIVITY_CENTER_ENTER_TYPE
{
	ACT_CENTER_ENTER_TYPE_TEAMJOININVITED = 1008,	// team invitation window
	ACT_CENTER_ENTER_TYPE_SOLOJOININVITED = 1011,	// 切磋
	ACT_CENTER_ENTER_TYPE_TPVP = 1012,				// 3v3匹配
	ACT_CENTER_ENTER_TYPE_AWAKE_AWARD = 1013,		// new server award
	ACT_CENTER_ENTER_TYPE_FUND = 1014,				// fund window
	ACT_CENTER_ENTER_TYPE_FIRSTPAY = 1015,			// first charge window
	ACT_CENTER_ENTER_TYPE_OFFLINEAWARD = 1017,		// 宝藏探索
	ACT_CENTER_ENTER_TYPE_BATTLE = 1024,			// 神兵战场
	ACT_CENTER_ENTER_TYPE_GUILD_WAR = 1025,			// 军团战
	ACT_REFERRER_REWARD = 1026,						// referrer award panel
	ACT_CENTER_ENTER_TYPE_PUZZLE = 1028,			// 幸运转盘
}
