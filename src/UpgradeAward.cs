/*
 * Serializable table row holding a level and four item slots, each with an item id, a count and an
 * IfTips value.
 */
using System;

/// <summary>
/// 升级奖励表的一行: 到达 Level 时可领的四个物品.
/// </summary>
[Serializable]
public class UpgradeAward
{
	public int Level;
	public int ItemId1;
	public int ItemNum1;
	public int Item1IfTips;
	public int ItemId2;
	public int ItemNum2;
	public int Item2IfTips;
	public int ItemId3;
	public int ItemNum3;
	public int Item3IfTips;
	public int ItemId4;
	public int ItemNum4;
	public int Item4IfTips;
}
