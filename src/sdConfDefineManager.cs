/// <summary>
/// 配置里用到的常量定义.
/// </summary>
public class sdConfDefineManager
{
	// 神器的位置类型, 取值同 HeaderProto.EItemPos: 背包(储物柜)里的, 装备在身上的
	public enum ItemTypeId
	{
		DivineEquipBag = 1,
		DivineEquip = 2,
	}
}
