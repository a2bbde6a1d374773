/*
 * A data-only row with no behaviour, holding four item id and count pairs numbered 1 to 4.
 */
using System;

/// <summary>
/// 每日活跃度奖励表的一行: 活跃度达到 NeedPoint 可领的四个物品.
/// </summary>
[Serializable]
public class DayPointAward
{
	public int ID;
	public int NeedPoint;
	public int ItemID1;
	public int ItemNum1;
	public int ItemID2;
	public int ItemNum2;
	public int ItemID3;
	public int ItemNum3;
	public int ItemID4;
	public int ItemNum4;
}
