// 装备品质, 与 HeaderProto.EItemQuality 一致
public enum EquipmentQuility
{
	EQU_GRAY = 0,
	EQU_WHITE = 1,
	EQU_GREEN = 2,
	EQU_BLUE = 3,
	EQU_PURPLE = 4,
	EQU_ORANGE = 5,
}
