/// <summary>
/// Pet item subclass values; only the pet card, 1, is defined.
/// </summary>
public enum EquipPetSubType
{
	PET_CARD = 1,			// HeaderProto.EItemSubClass_Pet_Item.ItemSubClass_Pet_Card
}
