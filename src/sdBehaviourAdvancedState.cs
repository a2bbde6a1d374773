/// <summary>
/// 高级行为状态: 持有一组行为触发器, 把行为状态事件分发给它们.
/// </summary>
public class sdBehaviourAdvancedState
{
}
