/*
 * Keeps the player's arena standing and matched rivals and runs the match clock. StartPK shows a
 * ready countdown whose end callback, TickEnd, switches to the fight countdown. Update then counts
 * down. Either a timeout or the death of the whole rival side calls PKStop and reports the result.
 * m_eCountDownType also serves as the flag that a match is running, so a result is sent only while
 * it is not None.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 竞技场(PVP)管理: 自己的军衔和挑战次数(sdPVPMsg 的回复填写), 匹配到的对手,
/// 对手的基本属性, 以及战斗开始后的准备和战斗倒计时.
/// </summary>
public class sdPVPManager : Singleton<sdPVPManager>
{
	public static float ms_ReadyTime = 5.9f;
	public static float ms_pkTime = 120.0f;

	//需要重新请求匹配列表
	public bool m_bRequestMatch = true;

	//军衔等级, 升级后等待提示的新军衔(0表示没有)
	public int nMilitaryLevel = 0;
	public int m_nMilitaryLevelUp = 0;

	//声望, 积分, 胜负, 排名
	public uint m_Repute = 0;
	public uint m_Points = 0;
	public uint m_Times = 0;
	public uint m_Wins = 0;
	public uint m_Loses = 0;
	public uint m_Ranks = 0;

	//购买次数窗口类型(0 竞技场挑战 ... 3 乱斗), 已购买次数, 还可购买次数
	public byte m_buyWndType = 0;
	public int m_ChallengeBought = 0;
	public int m_ChallengeBuyLeft = 0;

	//匹配到的对手
	public List<stPVPRival> m_RivalList = new List<stPVPRival>();

	//对手的角色和基本属性
	public sdGameActor m_pvpRival = null;
	protected sdPlayerProperty mPVPBaseProperty = null;

	public eCountDownType m_eCountDownType = eCountDownType.eCDT_None;
	public float m_fCountDown = 0f;

	public sdPlayerProperty PVPBaseProperty
	{
		get { return mPVPBaseProperty; }
	}

	//生死斗机器人: 用机器人的属性作为对手的基本属性
	public void SetDeadOrAliveRoleInfo(CliProto.SChaosRobotData info)
	{
		mPVPBaseProperty = new sdPlayerProperty();
		mPVPBaseProperty.Init(info.m_BasePro);
	}

	public void StartPK()
	{
		m_eCountDownType = eCountDownType.eCDT_pvpReady;
		m_fCountDown = ms_ReadyTime;
		Singleton<sdUICharacter>.Instance.ShowCountDownTime2(true, m_fCountDown, new EventDelegate(TickEnd));
	}

	void TickEnd()
	{
		m_fCountDown = ms_pkTime;
		m_eCountDownType = eCountDownType.eCDT_pvp;
		Singleton<sdUICharacter>.Instance.ShowCountDownTime2(false, 0f, null);
		Singleton<sdUICharacter>.Instance.ShowCountDownTime(true, m_fCountDown);
	}

	void Update()
	{
		if (m_eCountDownType == eCountDownType.eCDT_None)
			return;

		// Both phases count down here, but only the fight phase times out. The ready phase ends
		// through the UI callback.
		m_fCountDown -= Time.deltaTime;
		//倒计时结束, 挑战失败
		if (m_eCountDownType == eCountDownType.eCDT_pvp && m_fCountDown < 0)
		{
			PKStop();
			sdPVPMsg.Send_CSID_PVP_RETULT_REQ(false, true);
		}
	}

	void PKStop()
	{
		m_eCountDownType = eCountDownType.eCDT_None;
		Singleton<sdUICharacter>.Instance.ShowCountDownTime2(false, 0f, null);
		Singleton<sdUICharacter>.Instance.ShowCountDownTime(false, 0f);
	}

	//对手死亡: 对手的宠物也全部死亡才算胜利
	public void KillPVPRival(sdActorInterface actor)
	{
		// Unsubscribes so this handler runs at most once for each actor. A null actor comes from
		// KillRivalPet.
		if (actor != null)
		{
			((sdGameActor)actor).NotifyKilled -= KillPVPRival;
		}
		if (m_pvpRival != null)
		{
			// Any retainer still alive defers the win until KillRivalPet sees it die.
			for (int i = 0; i < m_pvpRival.Retainer.Count; i++)
			{
				sdGameActor retainer = m_pvpRival.Retainer[i];
				if (retainer != null && retainer.GetCurrentHP() > 0)
					return;
			}
		}
		// PKStop sets the type to None, so a later death cannot send a second result.
		if (m_eCountDownType == eCountDownType.eCDT_None)
			return;
		PKStop();
		sdPVPMsg.Send_CSID_PVP_RETULT_REQ(true, false);
	}

	public void KillRivalPet(sdActorInterface actor)
	{
		// A pet dying while the rival is alive changes nothing. Once the rival is dead, the same
		// win check runs.
		if (actor != null)
		{
			((sdGameActor)actor).NotifyKilled -= KillRivalPet;
		}
		if (m_pvpRival != null && m_pvpRival.GetCurrentHP() > 0)
			return;
		KillPVPRival(null);
	}
}
