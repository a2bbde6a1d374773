/*
 * Serializable data row of plain public int fields, with no logic of its own.
 */
using System;

/// <summary>
/// 积分宝箱表的一行: 积分达到 NeedScore 可开的宝箱及其四个物品.
/// </summary>
[Serializable]
public class AwardBox
{
	public int BoxID;
	public int NeedScore;
	/// <summary>
	/// Each ItemIdN pairs with the ItemNumN declared right after it.
	/// </summary>
	public int ItemId1;
	public int ItemNum1;
	public int ItemId2;
	public int ItemNum2;
	public int ItemId3;
	public int ItemNum3;
	public int ItemId4;
	public int ItemNum4;
}
