/// <summary>
/// Bag index (sdGameItem.bagIndex) of items that are not in the player's own bags. It lies
/// beyond HeaderProto.EItemPos (1 bag, 2 equip, 4 warehouse), so another role's equipment is never
/// taken for the player's own.
/// </summary>
public enum EPackType
{
	ENUM_Package_EquipForOther = 8,
}
