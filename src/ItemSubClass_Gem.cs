// 道具子类中的宝石(HeaderProto.EItemSubClass_Role_Item)
public enum ItemSubClass_Gem
{
	/// <summary>
	/// Gem subclass number within item class 51.
	/// </summary>
	ItemSubClass_Gem_Gem = 1,
}
