// 图标类型, 接着 DivineEquipIconType 往后编号(sdUIDivineEquipIcon.SetInfo 的 iIconType)
public static class ICON_ITEM_ID
{
	public const int DIVINE_EQUIP_INHERIT = 8;		// 神器传承
}
