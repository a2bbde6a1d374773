/// <summary>
/// 位置同步类型, 与 MoveSyncInfo.m_Type (byte, 服务器 EMoveActionType) 比较
/// </summary>
public static class MoveSyncType
{
	public const byte SYNC_POS_MOVING	= 0;	// 开始/移动中 (MOVE_ACTION_TYPE_BEGIN)
	public const byte SYNC_POS_SPEED	= 1;	// 持续移动 (MOVE_ACTION_TYPE_RPT)
	public const byte SYNC_POS_STOP		= 2;	// 移动结束点 (MOVE_ACTION_TYPE_END)
	public const byte SYNC_POS_IMM		= 3;	// 瞬移 (MOVE_ACTION_TYPE_INSTANT)
}
