// 交易行物品类别
public enum TradeRingItemType
{
	/// <summary>
	/// Explicit values keep each category's number fixed whatever the member order.
	/// </summary>
	None = 0,
	GemItem = 1,
	DivineEquipItem = 2,
	PetEquipItem = 3,
}
