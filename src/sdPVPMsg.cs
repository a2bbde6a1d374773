/*
 * Registers the arena reply handlers and sends arena requests. Every handler writes into the
 * sdPVPManager singleton. The self-property reply and the battle-result reply share SetSelfPro,
 * and the result reply also flags that the rival list must be requested again.
 */
using System.Text;
using static CliProto;
using static HeaderProto;

/// <summary>
/// 竞技场消息: 自己的PVP属性, 匹配对手, 战斗结果, 购买挑战次数. 回复写入 sdPVPManager.
/// </summary>
public class sdPVPMsg
{
	public static bool init()
	{
		SDGlobal.Log("sdPVPMsg.init");
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_SELF_PVP_PRO_ACK, msg_SC_SELF_PVP_PRO_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GET_PVP_MATCH_ACK, msg_SC_GET_PVP_MATCH_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_PVP_RETULT_ACK, msg_SC_PVP_RETULT_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_PVP_BUY_CHALLENGE_TIMES_ACK, msg_SC_PVP_BUY_CHALLENGE_TIMES_ACK);
		return true;
	}

	public static bool Send_CSID_SELF_PVP_PRO_REQ()
	{
		SDNetGlobal.SendMessage(new CS_SELF_PVP_PRO_REQ());
		return true;
	}

	static void SetSelfPro(SC_SELF_PVP_PRO_ACK pro)
	{
		// A promotion is recorded only when the level rises above a known non-zero level, so the
		// first reply after login never counts as one.
		sdPVPManager mgr = Singleton<sdPVPManager>.Instance;
		//军衔提升: 记下新军衔, 物品提示关闭后显示升级窗口
		if (mgr.nMilitaryLevel > 0 && pro.m_MilitaryLevel > mgr.nMilitaryLevel)
			mgr.m_nMilitaryLevelUp = pro.m_MilitaryLevel;
		mgr.nMilitaryLevel = pro.m_MilitaryLevel;
		mgr.m_Repute = pro.m_Repute;
		mgr.m_Points = pro.m_Points;
		mgr.m_Times = pro.m_Times;
		mgr.m_Wins = pro.m_Wins;
		mgr.m_Loses = pro.m_Loses;
		mgr.m_Ranks = pro.m_Ranks;
		mgr.m_ChallengeBuyLeft = pro.m_BuyTimesLeft;
		mgr.m_ChallengeBought = pro.m_AlreadyBuys;
	}

	static void msg_SC_SELF_PVP_PRO_ACK(int iMsgID, ref CMessage msg)
	{
		SetSelfPro((SC_SELF_PVP_PRO_ACK)msg);
	}

	public static bool Send_CSID_GET_PVP_MATCH_REQ()
	{
		SDNetGlobal.SendMessage(new CS_GET_PVP_MATCH_REQ());
		return true;
	}

	static void msg_SC_GET_PVP_MATCH_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GET_PVP_MATCH_ACK kRecvMsg = (SC_GET_PVP_MATCH_ACK)msg;
		sdPVPManager mgr = Singleton<sdPVPManager>.Instance;
		// The rival list is replaced, not merged.
		mgr.m_RivalList.Clear();
		for (int i = 0; i < kRecvMsg.m_PVPMatchList.m_Count; i++)
		{
			PVP_MATCH match = kRecvMsg.m_PVPMatchList.m_PVPMatchList[i];
			stPVPRival rival = new stPVPRival();
			rival.m_DBID = match.m_Roleid;
			// Names arrive as UTF-8 byte buffers that may be padded with zero bytes, and Trim
			// removes that padding.
			rival.m_Name = Encoding.UTF8.GetString(match.m_RoleName).Trim('\0');
			rival.m_Level = match.m_RoleLevel;
			rival.m_MilitaryLevel = match.m_MilitaryLevel;
			rival.m_Points = match.m_Points;
			rival.m_BaseJob = match.m_BaseJob;
			rival.m_Sex = match.m_Sex;
			rival.m_HairStyle = match.m_HairStyle;
			rival.m_SkinColor = match.m_HairColor;
			mgr.m_RivalList.Add(rival);
		}
	}

	//战斗结果: 0 胜利, 1 失败
	public static bool Send_CSID_PVP_RETULT_REQ(bool bWin, bool bTimeout)
	{
		CS_PVP_RETULT_REQ kSendMsg = new CS_PVP_RETULT_REQ();
		// Result 0 is a win and 1 is a loss. m_Timeout is 1 when the fight clock ran out.
		kSendMsg.m_Result = bWin ? 0u : 1u;
		kSendMsg.m_Timeout = bTimeout ? 1 : 0;
		SDNetGlobal.SendMessage(kSendMsg);
		return true;
	}

	static void msg_SC_PVP_RETULT_ACK(int iMsgID, ref CMessage msg)
	{
		SC_PVP_RETULT_ACK kRecvMsg = (SC_PVP_RETULT_ACK)msg;
		SetSelfPro(kRecvMsg.m_Pro);
		//打完一场后重新匹配
		Singleton<sdPVPManager>.Instance.m_bRequestMatch = true;
	}

	static void msg_SC_PVP_BUY_CHALLENGE_TIMES_ACK(int iMsgID, ref CMessage msg)
	{
		SC_PVP_BUY_CHALLENGE_TIMES_ACK kRecvMsg = (SC_PVP_BUY_CHALLENGE_TIMES_ACK)msg;
		// A non-zero result leaves the purchase counts unchanged.
		if (kRecvMsg.m_Result != 0)
			return;
		Singleton<sdPVPManager>.Instance.m_ChallengeBuyLeft = kRecvMsg.m_BuyTimesLeft;
		Singleton<sdPVPManager>.Instance.m_ChallengeBought = kRecvMsg.m_AlreadyBuys;
	}
}
