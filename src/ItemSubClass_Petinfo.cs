// 精灵道具子类(HeaderProto.EItemSubClass_Pet_Item)
public enum ItemSubClass_Petinfo
{
	/// <summary>
	/// Plain pet items.
	/// </summary>
	ItemSubClass_Petinfo_Item = 0,
	/// <summary>
	/// Same value as EquipPetSubType.PET_CARD.
	/// </summary>
	ItemSubClass_Petinfo_Card = 1,
	ItemSubClass_Petinfo_BOOK = 6,		// 天书
}
