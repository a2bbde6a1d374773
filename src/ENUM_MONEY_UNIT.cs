// 货币类型, 与 HeaderProto.EMoneyType 一致
public enum ENUM_MONEY_UNIT
{
	COIN = 0,
	DIAMOND = 1,
	FM_COIN3 = 13,
}
