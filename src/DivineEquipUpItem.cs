/// <summary>
/// Enhancement cost per quality and level: money, stones and protect coins, with experience scaled
/// by the main-type factor.
/// </summary>
public class DivineEquipUpItem
{
	public int iIndex;					// ID
	public int iQuility;				// 品质
	public int iUpLevel;				// 强化等级
	public int iUpExp2;			       // 强化表所需经验2
	public int iUpMainTypeCoe;			// 强化的装备主类型系数
	public int iUpMoney;				// 强化所需铜钱
	public int iUpUseStones;		    // 强化成功所需使用神石数
	public int iUpUseProtects;			// 强化成功所需使用卫灵币
};
