using static CliProto;

/// <summary>
/// 关卡消息: 服务器发来的关卡列表 (SC_LEVEL_INFO), GM 操作列表请求.
/// </summary>
public class sdLevelMsg
{
	public static bool init()
	{
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_LEVEL_INFO, new MessageCallback(msg_SC_LEVEL_INFO));
		return true;
	}

	static void msg_SC_LEVEL_INFO(int iMsgID, ref CMessage msg)
	{
		SC_LEVEL_INFO refMsg = (SC_LEVEL_INFO)msg;
		sdLevelInfo.SetLevelInfo(refMsg);
	}

	// 请求 GM 后台操作列表 (服务器回 SC_GMOPERATE_LIST_NTF)
	public static void Send_GMOPERATE()
	{
		CS_GMOPERATE_LIST_REQ req = new CS_GMOPERATE_LIST_REQ();
		SDNetGlobal.SendMessage(req);
	}
}
