using System;

/// <summary>
/// 每日签到奖励表的一行: 某月第 LoginDays 天的奖励, VIP 等级达到 VIPlevel 时加倍.
/// </summary>
[Serializable]
public class DailyAward
{
	public int Index;
	public int Month;
	public int LoginDays;
	public int ItemID;
	public int ItemNum;
	public int VIPlevel;
	public int IfTips;
}
