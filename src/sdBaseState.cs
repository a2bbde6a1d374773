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
}
