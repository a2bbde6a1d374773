/// <summary>
/// 行为触发器类型
/// </summary>
public enum EBehaviourTriggerType
{
	enBTT_Unknown,
	enBTT_ChangeTarget,
}
