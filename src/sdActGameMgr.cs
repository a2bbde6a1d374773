/*
 * Holds activity state written by network handlers: activity times, world boss info, the bullet
 * screen list and the boss settlement type. GetMainCharDmg and GetAllPetDmg read castDamage from
 * the main character and from each of its retainers; Send_CS_WB_RESULT_REQ adds them up as the
 * damage report.
 */
using System.Collections.Generic;

/// <summary>
/// 活动管理: 当天的活动提示图标, 世界BOSS信息和弹幕, BOSS结算类型, 各活动剩余次数.
/// </summary>
public class sdActGameMgr : Singleton<sdActGameMgr>
{
	//活动提示图标按服务器日期每天重建一次
	public int m_iNowFrame_Day = 0;
	public int m_iLastFrame_Day = -1;
	public List<SActHintIconData> m_listActIconData = new List<SActHintIconData>();

	//世界BOSS (m_Status 2 为战斗中)
	public HeaderProto.SWorldBossInfo m_WorldBossInfo = new HeaderProto.SWorldBossInfo();
	//弹幕, 按伤害从小到大
	public List<SWBBulletScreenItem> m_listWBBullet = new List<SWBBulletScreenItem>();

	//BOSS战结算类型
	public EBossJiesuanType m_EBossJiesuanType = EBossJiesuanType.EBJ_WB_MAN_DEAD;

	//可以领取离线奖励
	public bool m_bCanGetOfflineAward = false;

	//各活动的剩余次数和购买次数
	public CliProto.SC_ACTIVITY_TIMES_INFO_ACK m_ActivityTimes = null;

	public int GetMainCharDmg()
	{
		return Singleton<sdGlobalDatabase>.Instance.mainChar.castDamage;
	}

	public int GetAllPetDmg()
	{
		// The sum starts at zero, so a character with no retainers reports 0.
		int iSumDmg = 0;
		for (int i = 0; i < Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer.Count; i++)
		{
			sdGameActor actor = Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer[i];
			iSumDmg += actor.castDamage;
		}
		return iSumDmg;
	}
}
