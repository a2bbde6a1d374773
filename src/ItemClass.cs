// 物品大类, 与物品表 Class 列及 HeaderProto.EItemClass 一致
public enum ItemClass
{
	ItemClass_Equip = 0,			// 武器
	ItemClass_SuitEquip = 1,		// 防具
	ItemClass_EnchaseEquip = 2,		// 饰品
	ItemClass_Spell = 3,			// 符文
	ItemClass_Avatar = 4,			// 时装
	ItemClass_DivineEquip = 5,		// 神器
	ItemClass_Gem = 51,				// 道具(宝石为其子类)
	ItemClass_Sign = 52,			// 星魂
	ItemClass_Petdrug = 53,			// 宠物药剂
	ItemClass_Petequipment = 100,	// 法宝
	ItemClass_Petinfo = 101,		// 战魂卡/精灵道具
}
