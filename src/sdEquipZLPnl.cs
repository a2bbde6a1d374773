/// <summary>
/// 装备/宠物战力数字(zl0-zl9图片拼数字)，与神器战力面板相同
/// </summary>
public class sdEquipZLPnl : sdUIDivineEquipZlPnl
{
}
