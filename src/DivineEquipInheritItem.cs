/// <summary>
/// Transfer cost in cash; iPercent is the share of enhancement level carried over.
/// </summary>
public class DivineEquipInheritItem
{
	public int iIndex;					// 传承ID
	public int iQuility;				// 武器品质
	public int iNeedlevel;				// 需要武器等级
	public int iUpLevel;				// 强化的等级
	public int iCostCash;				// 消耗的钻石数
	public int iPercent;				// 强化等级的百分比
};
