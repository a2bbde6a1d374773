// 背包页, 与 HeaderProto.EItemPos 一致
public enum BAG_PAGE
{
	BAG_PAGE_ROLE = 1,		// 角色背包
	BAG_PAGE_EQUIP = 2,		// 已装备
}
