/// <summary>
/// What breaking down gear gives back, keyed by level, quality and enhancement level.
/// </summary>
public class DivineEquipDcpItem
{
	public int iIndex;					// GID
	public int iNeedLevel;				// 天装等级
	public int iQuility;				// 天装品质
	public int iUpLevel;				// 天装强化等级
	public int iGetStones;				// 获得神石数
	public int iGetStarDusts;			// 获得星尘
};
