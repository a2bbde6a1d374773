using UnityEngine;
using static CliProto;

/// <summary>
/// 进入场景相关的消息: 服务器线路信息, 服务器时间.
/// </summary>
public class sdEnterScene
{
	public static bool init()
	{
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.GCID_GET_LINE_INFO_ACK, new MessageCallback(msg_GC_GET_LINE_INFO_ACK));
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GET_SERVER_TIME_ACK, new MessageCallback(msg_SC_GET_SERVER_TIME_ACK));
		return true;
	}

	// 请求当前场景的线路信息 (设置窗口显示)
	public static void notifeLineInfo()
	{
		CG_GET_LINE_INFO_REQ req = new CG_GET_LINE_INFO_REQ();
		req.m_SceneTemplateID = (uint)Singleton<sdUICharacter>.Instance.iCurrentLevelID;
		SDNetGlobal.SendMessage(req);
	}

	static void msg_GC_GET_LINE_INFO_ACK(int iMsgID, ref CMessage msg)
	{
		GC_GET_LINE_INFO_ACK refMsg = (GC_GET_LINE_INFO_ACK)msg;
		sdConfigWnd wnd = Object.FindObjectOfType(typeof(sdConfigWnd)) as sdConfigWnd;
		if (wnd != null)
		{
			wnd.ShowLineInfo(refMsg);
		}
	}

	// 请求服务器时间 (从后台切回时重新对时)
	public static void Send_SC_GET_SERVER_TIME_REQ()
	{
		SC_GET_SERVER_TIME_REQ req = new SC_GET_SERVER_TIME_REQ();
		SDNetGlobal.SendMessage(req);
	}

	static void msg_SC_GET_SERVER_TIME_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GET_SERVER_TIME_ACK refMsg = (SC_GET_SERVER_TIME_ACK)msg;
		Singleton<sdGlobalDatabase>.Instance.ServerBeginTime = refMsg.m_ServerTime;
	}
}
