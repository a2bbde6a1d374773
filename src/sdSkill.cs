/*
 * Holds one skill's template, state and action list. GetCD compares m_fCooldownEnd with Time.time
 * and, once that time has passed, switches a cooling-down skill back to ready.
 */
using UnityEngine;
using System.Collections.Generic;

// 角色身上的一个技能: 模板数据, 冷却, 以及按顺序尝试的动作状态
public class sdSkill
{
	// skillState: 0 冷却中, 1 释放中, 2 可用
	public const int STATE_COOLDOWN = 0;
	public const int STATE_READY = 2;

	public sdSkillProperty property = null;
	public int skillState = STATE_READY;
	public List<sdBaseState> actionStates = new List<sdBaseState>();	// 技能的动作, 第一个可用的先执行

	float m_fCooldownEnd = 0f;			// 冷却结束的时间(秒)

	public sdSkill(sdSkillProperty prop)
	{
		property = prop;
	}

	// 剩余冷却时间(毫秒)
	public int GetCD()
	{
		float left = m_fCooldownEnd - Time.time;
		if (left <= 0f)
		{
			if (skillState == STATE_COOLDOWN)
				skillState = STATE_READY;
			return 0;
		}
		// The remainder is truncated to whole milliseconds. Example: 1.2345 s left gives 1234.
		return (int)(left * 1000f);
	}

	public sdBaseState GetFirstValidAction()
	{
		for (int i = 0; i < actionStates.Count; i++)
		{
			if (actionStates[i] != null)
				return actionStates[i];
		}
		return null;
	}
}
