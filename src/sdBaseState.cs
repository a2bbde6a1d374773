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

	/// <summary>
	/// Starts the state on the actor's animation and raises eSET_enter.
	/// </summary>
	public virtual void Enter(sdGameActor actor)
	{
		aniState = null;
		if (actor != null && actor.AnimController != null)
		{
			aniState = actor.AnimController[info];
			if (aniState != null)
			{
				actor.AnimController.Play(info);
			}
		}
		RaiseEvent(eStateEventType.eSET_enter);
	}

	public virtual void Leave(sdGameActor actor)
	{
		RaiseEvent(eStateEventType.eSET_leave);
		aniState = null;
	}

	public void RaiseEvent(eStateEventType type)
	{
		if (StateEvent != null)
		{
			StateEvent(type);
		}
	}
}
