/*
 * Serializable table row for one VIP level: four reward items with counts, cash prices, a
 * description defaulting to empty rather than null, and further per-level integer settings.
 */
using System;

/// <summary>
/// VIP 等级表的一行: 每级的奖励物品、价格和特权.
/// </summary>
[Serializable]
public class VipUpgrade
{
	public int Viplevel;
	public int VIPItem1;
	public int VipItemNumber1;
	public int VIPItem2;
	public int VipItemNumber2;
	public int VIPItem3;
	public int VipItemNumber3;
	public int VIPItem4;
	public int VipItemNumber4;
	public int CastCash;
	public int SaleCash;
	public string VipDescription = string.Empty;
	public int RMB;
	public int GoodsId;
	public int AddDianjingCount;
	public int AutoAttack;
	public int SaoDang;
	public int ShenMi;
	public int ShenMiBox;
	public int ChaoReward1;
	public int ChaoReward2;
}
