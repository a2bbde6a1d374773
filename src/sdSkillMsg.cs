/*
 * Registers handlers that copy the server's skill messages into sdGameSkillMgr: the full
 * learned-skill list with the crystal count and reset values, single learns, removals, the current
 * expert skill, and the reset result. The notify methods only send requests. Local state changes
 * only when the replies arrive.
 */
using static CliProto;

// 技能消息: 已学技能/专精同步写入 sdGameSkillMgr, notify… 为界面发出的请求
public class sdSkillMsg
{
	public static bool init()
	{
		SDGlobal.Log("sdSkillMsg.init");
		SDNetGlobal.setCallBackFunc(SC_USER_SKILLS_NTF.static_id, new MessageCallback(msg_SC_USER_SKILLS_NTF));
		SDNetGlobal.setCallBackFunc(SC_SKILL_INFO_NTF.static_id, new MessageCallback(msg_SC_SKILL_INFO_NTF));
		SDNetGlobal.setCallBackFunc(SC_REMOVE_SKILL_NTF.static_id, new MessageCallback(msg_SC_REMOVE_SKILL_NTF));
		SDNetGlobal.setCallBackFunc(SC_SET_CUR_EXPERT_SKILL_ACK.static_id, new MessageCallback(msg_SC_SET_CUR_EXPERT_SKILL_ACK));
		SDNetGlobal.setCallBackFunc(SC_RESET_ARCAN_SKILL_ACK.static_id, new MessageCallback(msg_SC_RESET_ARCAN_SKILL_ACK));
		return true;
	}

	static void msg_SC_USER_SKILLS_NTF(int iMsgID, ref CMessage msg)
	{
		SC_USER_SKILLS_NTF ntf = (SC_USER_SKILLS_NTF)msg;
		sdGameSkillMgr mgr = Singleton<sdGameSkillMgr>.Instance;
		mgr.ACCount = (int)ntf.m_ArcaneCrystalCount;
		// ExpertResetCT and ExpertResetTM are static on sdGameSkillMgr, so they are shared rather
		// than stored on the instance.
		sdGameSkillMgr.ExpertResetCT = ntf.m_ResetCT;
		sdGameSkillMgr.ExpertResetTM = ntf.m_ResetTM;
		mgr.SetLearnedSkills(ntf.m_CurExpertSkillID, ntf.m_Count, ntf.m_SkillsInfo);
	}

	static void msg_SC_SKILL_INFO_NTF(int iMsgID, ref CMessage msg)
	{
		SC_SKILL_INFO_NTF ntf = (SC_SKILL_INFO_NTF)msg;
		// Skill IDs arrive unsigned and are cast to int for the manager.
		Singleton<sdGameSkillMgr>.Instance.LearnSkill((int)ntf.m_Info.m_SkillID);
	}

	static void msg_SC_REMOVE_SKILL_NTF(int iMsgID, ref CMessage msg)
	{
		SC_REMOVE_SKILL_NTF ntf = (SC_REMOVE_SKILL_NTF)msg;
		Singleton<sdGameSkillMgr>.Instance.RemoveSkill((int)ntf.m_SkillID);
	}

	static void msg_SC_SET_CUR_EXPERT_SKILL_ACK(int iMsgID, ref CMessage msg)
	{
		SC_SET_CUR_EXPERT_SKILL_ACK ack = (SC_SET_CUR_EXPERT_SKILL_ACK)msg;
		// A nonzero m_Result leaves the current expert skill unchanged.
		if (ack.m_Result == 0)
			Singleton<sdGameSkillMgr>.Instance.SetCurExpertSkill(ack.m_ExpertSkillID);
	}

	static void msg_SC_RESET_ARCAN_SKILL_ACK(int iMsgID, ref CMessage msg)
	{
		SC_RESET_ARCAN_SKILL_ACK ack = (SC_RESET_ARCAN_SKILL_ACK)msg;
		// Only a zero result updates the crystal count and the reset values. The skill list itself
		// is not touched here.
		if (ack.m_Result != 0)
			return;
		Singleton<sdGameSkillMgr>.Instance.ACCount = (int)ack.m_ArcaneCrystalCount;
		sdGameSkillMgr.ExpertResetCT = ack.m_ResetCT;
		sdGameSkillMgr.ExpertResetTM = ack.m_ResetTM;
	}

	// 学习/升级技能
	public static void notifyLearnSkill(int skillID, int learnType)
	{
		CS_LEARN_SKILL req = new CS_LEARN_SKILL();
		// The learn type is cast to byte, so only its low 8 bits are sent. A value above 255 does
		// not arrive as given.
		req.m_SkillID = (uint)skillID;
		req.m_LearnType = (byte)learnType;
		SDNetGlobal.SendMessage(req);
	}

	// 设置当前专精
	public static void notifySetExpertSkill(int expertSkillID)
	{
		CS_SET_CUR_EXPERT_SKILL_REQ req = new CS_SET_CUR_EXPERT_SKILL_REQ();
		req.m_ExpertSkillID = (uint)expertSkillID;
		SDNetGlobal.SendMessage(req);
	}

	// 重置专精, 返还奥术水晶
	public static void notifySkillRestExpert(int expertSkillID)
	{
		CS_RESET_ARCAN_SKILL_REQ req = new CS_RESET_ARCAN_SKILL_REQ();
		req.m_ExpertSkillID = (uint)expertSkillID;
		SDNetGlobal.SendMessage(req);
	}
}
