// 物品颜色, 与 HeaderProto.EItemQuality 一致
public enum GoodsQuality
{
	COLOR_GRAY = 0,
	COLOR_WHITE = 1,
	COLOR_GREEN = 2,
	COLOR_BLUE = 3,
	COLOR_PURPLE = 4,
	COLOR_ORANGE = 5,
}
