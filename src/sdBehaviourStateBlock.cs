/// <summary>
/// 行为状态事件: 事件类型以及(目标切换时)之前和现在的目标.
/// </summary>
public class sdBehaviourStateBlock
{
	/// <summary>
	/// Defaults to enBSET_Unknown; the sender sets the real event type before dispatching the
	/// block.
	/// </summary>
	public EBehaviourStateEventType BehaviourStateEventType = EBehaviourStateEventType.enBSET_Unknown;
	public sdActorInterface PreviousTarget;
	public sdActorInterface Target;
}
