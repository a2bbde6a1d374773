/// <summary>
/// 安卓商店未完成订单检查的状态. CHECK_STATE_FIRST 是检查对象(GooglePlay_CheckObject.m_checkMode)
/// 的初始状态, 表示还没有做过第一次检查.
/// </summary>
public class AndroidStoreChecker
{
	public enum CheckStoreState
	{
		CHECK_STATE_FIRST = 0,
	}
}
