/*
 * Registers handlers for scene messages and sends two requests. The handlers store the scene id
 * and server time in sdGlobalDatabase and pass line info to an open sdConfigWnd. On a successful
 * switch they also hand the scene template and instance ids to sdUICharacter. init must run before
 * any of these replies can reach the handlers.
 */
using UnityEngine;
using static CliProto;

/// <summary>
/// 进入场景相关的消息: 所在的场景, 切换场景, 服务器线路信息, 服务器时间.
/// </summary>
public class sdEnterScene
{
	public static bool init()
	{
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.GCID_GET_LINE_INFO_ACK, new MessageCallback(msg_GC_GET_LINE_INFO_ACK));
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GET_SERVER_TIME_ACK, new MessageCallback(msg_SC_GET_SERVER_TIME_ACK));
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_SELF_LOADSCENE, new MessageCallback(msg_SC_SELF_LOADSCENE));
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.GSID_SWITCHSCENE_ACK, new MessageCallback(msg_GSPKG_SWITCHSCENE_ACK));
		return true;
	}

	// 进入场景: 所在的场景实例 (设置窗口标出当前线路)
	static void msg_SC_SELF_LOADSCENE(int iMsgID, ref CMessage msg)
	{
		SC_SELF_LOADSCENE refMsg = (SC_SELF_LOADSCENE)msg;
		Singleton<sdGlobalDatabase>.Instance.SceneId = refMsg.m_SceneId;
	}

	// 切换场景的回复: 成功则到了新的场景实例, 加载它
	static void msg_GSPKG_SWITCHSCENE_ACK(int iMsgID, ref CMessage msg)
	{
		GSPKG_SWITCHSCENE_ACK refMsg = (GSPKG_SWITCHSCENE_ACK)msg;
		// A nonzero error code leaves SceneId alone and loads nothing.
		if (refMsg.m_ErrCode != 0)
		{
			return;
		}
		Singleton<sdGlobalDatabase>.Instance.SceneId = refMsg.m_SceneID;
		sdUICharacter.OnSwitchScene((int)refMsg.m_SceneTemplateID, (int)refMsg.m_SceneID);
	}

	// 请求当前场景的线路信息 (设置窗口显示)
	public static void notifeLineInfo()
	{
		CG_GET_LINE_INFO_REQ req = new CG_GET_LINE_INFO_REQ();
		// The request names the level template from sdUICharacter.iCurrentLevelID, not the stored
		// SceneId.
		req.m_SceneTemplateID = (uint)Singleton<sdUICharacter>.Instance.iCurrentLevelID;
		SDNetGlobal.SendMessage(req);
	}

	static void msg_GC_GET_LINE_INFO_ACK(int iMsgID, ref CMessage msg)
	{
		GC_GET_LINE_INFO_ACK refMsg = (GC_GET_LINE_INFO_ACK)msg;
		// If no active sdConfigWnd exists when the reply arrives, the line info is dropped.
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
		// Each ack overwrites the stored value, so a later resend replaces the earlier time.
		Singleton<sdGlobalDatabase>.Instance.ServerBeginTime = refMsg.m_ServerTime;
	}
}
