/// <summary>
/// Avatar item subclass values; only the experience stone, 3, is defined.
/// </summary>
public enum AvatarItemSubClass
{
	ITEM_SUBCLASS_STONE = 3,		// 经验石(HeaderProto.EItemSubClass_Role_Item.ItemSubClass_Role_Item_Exp)
}
