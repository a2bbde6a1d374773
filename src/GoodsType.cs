/// <summary>
/// Goods type values; only the fashion class, 4, is defined.
/// </summary>
public enum GoodsType
{
	GOODS_TYPE_EQUIP_FASHION = 4,		// 时装(HeaderProto.EItemClass.ItemClass_Avatar)
}
