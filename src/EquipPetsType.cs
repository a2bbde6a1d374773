/// <summary>
/// Item class values for pet-related items, numbered from 100.
/// </summary>
public enum EquipPetsType
{
	EQUIP_PET = 100,		// 法宝(HeaderProto.EItemClass.ItemClass_Pet_Equip)
	PET = 101,				// 精灵道具(HeaderProto.EItemClass.ItemClass_Pet_Item)
}
