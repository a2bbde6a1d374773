// 法宝部位(物品表 Character 列), 背包页签顺序为 辅助/攻击/防御/生命
public enum EquipPetType
{
	ATTACK = 0,
	DEF = 1,
	BLOOD = 2,
	ASSIST = 3,
}
