/// <summary>
/// 玩家控制的角色 (主角的基类)
/// </summary>
public class sdPlayer : sdGameActor_Impl
{
}
