
/// <summary>
/// PVP 中由本地控制的对手 (竞技场对手, 机器人)
/// </summary>
public class sdOtherPVPChar : sdGameActor_Impl
{
	public bool OnlyAttackMainChar = true;	// 只攻击主角
	public bool isShowBubble = true;		// 显示伤害数字

	/// <summary>
	/// PVP 中的体力上限 Buff (属性 PVPROLE)
	/// </summary>
	public uint GetAddtionHpBuffID()
	{
		return Property != null ? (uint)Property.PVPROLE : 0;
	}
}
