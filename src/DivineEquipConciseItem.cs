/// <summary>
/// Refining cost per quality and level; iLimitProtectCount caps iProtectCount.
/// </summary>
public class DivineEquipConciseItem
{
	public int iIndex;					// GID
	public int iQuility;				// 品质
	public int iNeedLevel;				// 神装强化等级
	public int iProtectCount;			// 神装强度护佑值
	public int iLimitProtectCount; 		// 强度上限
	public int iCostStarDusts;			// 消耗星尘数
	public int iCostMoney;				// 花费钱
	public int iCostProtects; 			// 消耗的卫灵币
};
