// 背包过滤, 与 ItemFilter 一致
public enum BAG_ITEM_FILTER
{
	FILTER_ALL = -1,
	FILTER_GEM = 0,
	FILTER_USE = 1,
	FILTER_OTHER = 2,
}
