using UnityEngine;

/// <summary>
/// 技能动作状态的基类: 一段动画(info 为动画名), 进入/离开/打击时发出 StateEvent.
/// </summary>
public class sdBaseState
{
	public delegate void OnStateEvent(eStateEventType type);

	// 动画名
	public string info = string.Empty;

	// 正在播放的动画
	public AnimationState aniState;

	public event OnStateEvent StateEvent;

	// 进入状态: 播放动画, 发出 eSET_enter
	public void Enter(sdGameActor actor)
	{
		aniState = actor.AnimController != null ? actor.AnimController[info] : null;
		if (aniState != null)
			actor.AnimController.Play(info);
		if (StateEvent != null)
			StateEvent(eStateEventType.eSET_enter);
	}

	// 动画播完或停了(没有动画时立即)
	public bool IsOver()
	{
		return aniState == null || !aniState.enabled || aniState.normalizedTime >= 1f;
	}

	// 离开状态: 发出 eSET_leave
	public void Leave()
	{
		if (StateEvent != null)
			StateEvent(eStateEventType.eSET_leave);
	}
}
