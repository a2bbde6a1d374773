// VIP 功能(任务条件参数 c0_Para0)
public enum VipFuncType
{
	Buy_spirit_num = 1,		// 购买体力
}
