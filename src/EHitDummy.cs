/// <summary>
/// 受击特效挂点 (消息 m_Type 的低字节)
/// </summary>
public enum EHitDummy
{
	HUD_None	= 0,	// 脚下
	HUD_Center	= 1,	// 身体中心
	HUD_Root	= 2,	// 头顶
}
