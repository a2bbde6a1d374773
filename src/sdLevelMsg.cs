using UnityEngine;
using static CliProto;

/// <summary>
/// 关卡消息: 服务器发来的关卡列表 (SC_LEVEL_INFO), 进入关卡的应答 (SC_LEVEL_ACK), 领取战役宝箱的应答, 关卡结算 (SC_TREASURE_CHEST_NTF), GM 操作列表 (副本经验倍率) 的请求和通知.
/// </summary>
public class sdLevelMsg
{
	public static bool init()
	{
		// The first three handlers are keyed by message-id enum values and the rest by static_id.
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_LEVEL_INFO, new MessageCallback(msg_SC_LEVEL_INFO));
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_LEVEL_ACK, new MessageCallback(msg_SC_LEVEL_ACK));
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GET_BATTLE_BOX_ACK, new MessageCallback(msg_SC_GET_BATTLE_BOX_ACK));
		SDNetGlobal.setCallBackFunc(SC_TREASURE_CHEST_NTF.static_id, new MessageCallback(msg_SC_TREASURE_CHEST_NTF));
		SDNetGlobal.setCallBackFunc(SC_GMOPERATE_LIST_NTF.static_id, new MessageCallback(msg_SC_GMOPERATE_LIST_NTF));
		SDNetGlobal.setCallBackFunc(SC_GMOPERATE_UPDATE_NTF.static_id, new MessageCallback(msg_SC_GMOPERATE_UPDATE_NTF));
		return true;
	}

	// 关卡结算: 服务器发来的星数, 金钱, 经验, 物品交给结算窗口 (同爬塔/组队结算)
	static void msg_SC_TREASURE_CHEST_NTF(int iMsgID, ref CMessage msg)
	{
		// The message is stored before the window is shown, since the window is opened with the
		// network update type.
		Singleton<sdUICharacter>.Instance.SetJiesuanMsg((SC_TREASURE_CHEST_NTF)msg);
		Singleton<sdUICharacter>.Instance.ShowJiesuanWnd((int)sdResultUpdateType.RESULT_UPDATE_NET);
	}

	// 领取战役星数宝箱的应答: 成功时宝箱记为已领取
	static void msg_SC_GET_BATTLE_BOX_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GET_BATTLE_BOX_ACK refMsg = (SC_GET_BATTLE_BOX_ACK)msg;
		// Only a zero result marks the box taken; other results are ignored without feedback.
		if (refMsg.m_Result == 0)
			sdLevelInfo.SetBattleBoxTaken(refMsg.m_BattleboxID);
	}

	// 进入关卡的应答: 成功时出征按钮(LevelClicks_1)切换到关卡场景
	static void msg_SC_LEVEL_ACK(int iMsgID, ref CMessage msg)
	{
		SC_LEVEL_ACK refMsg = (SC_LEVEL_ACK)msg;
		// A nonzero result leaves TuituAck unchanged.
		if (refMsg.m_Result == 0)
			Singleton<sdGlobalDatabase>.Instance.TuituAck = 1;
	}

	static void msg_SC_LEVEL_INFO(int iMsgID, ref CMessage msg)
	{
		SC_LEVEL_INFO refMsg = (SC_LEVEL_INFO)msg;
		// All level, campaign star and chest bookkeeping happens inside sdLevelInfo.SetLevelInfo.
		sdLevelInfo.SetLevelInfo(refMsg);
	}

	// GM 后台操作列表: 各副本的经验倍率
	static void msg_SC_GMOPERATE_LIST_NTF(int iMsgID, ref CMessage msg)
	{
		SC_GMOPERATE_LIST_NTF refMsg = (SC_GMOPERATE_LIST_NTF)msg;
		// Entries are applied in order, so a later entry with the same operation id overwrites an
		// earlier one, and the town icon is refreshed once per entry.
		for (int i = 0; i < refMsg.m_OpCount; i++)
			SetGMOperate(refMsg.m_OpDatas[i]);
	}

	static void msg_SC_GMOPERATE_UPDATE_NTF(int iMsgID, ref CMessage msg)
	{
		SetGMOperate(((SC_GMOPERATE_UPDATE_NTF)msg).m_OpData);
	}

	// 记下一个副本的经验倍率, 主城刷新倍率图标
	static void SetGMOperate(SGMOperate op)
	{
		sdGlobalDatabase db = Singleton<sdGlobalDatabase>.Instance;
		// Ids outside these four cases leave every rate untouched, but the town refresh below
		// still runs.
		switch ((HeaderProto.EGMOperateID)op.m_OpID)
		{
			case HeaderProto.EGMOperateID.EGMOperateID_FBNormal: db.Level_ExpRate_Normal = op.m_Percent; break;
			case HeaderProto.EGMOperateID.EGMOperateID_FBOutstanding: db.Level_ExpRate_Elite = op.m_Percent; break;
			case HeaderProto.EGMOperateID.EGMOperateID_FBExpert: db.Level_ExpRate_Expert = op.m_Percent; break;
			case HeaderProto.EGMOperateID.EGMOperateID_FBTeam: db.Level_ExpRate_Team = op.m_Percent; break;
		}
		GameObject town = Singleton<sdUICharacter>.Instance.GetTownUI();
		// The refresh runs only when the town UI exists and carries an sdTown component.
		if (town != null && town.GetComponent<sdTown>() != null)
			town.GetComponent<sdTown>().RefreshExpRate();
	}

	// 请求 GM 后台操作列表 (服务器回 SC_GMOPERATE_LIST_NTF)
	public static void Send_GMOPERATE()
	{
		CS_GMOPERATE_LIST_REQ req = new CS_GMOPERATE_LIST_REQ();
		SDNetGlobal.SendMessage(req);
	}
}
