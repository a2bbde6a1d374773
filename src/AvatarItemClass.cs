/// <summary>
/// Item class value for avatar items; only class 51 is defined.
/// </summary>
public enum AvatarItemClass
{
	ITEM_CLASS_EQUIPMENT = 51,		// 道具
}
