/// <summary>
/// 符文战力数字(zl0-zl9图片拼数字，add为升降箭头)，与神器战力面板相同
/// </summary>
public class sdUISpellZlPnl : sdUIDivineEquipZlPnl
{
}
