/*
 * Registers handlers for activity replies and provides send helpers that build a request, fill its
 * fields and pass it to SDNetGlobal.SendMessage. Handlers cast the received CMessage to its reply
 * type and write into the sdActGameMgr or ActivityOnline singletons, or drive the UI. World boss
 * kill and escape notices both lead to a result request with result 0 that carries the current
 * total damage and pet drug use. Every send helper returns true.
 */
using System.Text;
using static CliProto;
using static HeaderProto;

/// <summary>
/// 活动相关消息: 活动次数, 世界BOSS信息和弹幕, 投资基金, 熔炼捡漏, 时装分解和幻化跳转.
/// </summary>
public class sdActGameMsg
{
	/// <summary>
	/// Registers nine handlers so these reply ids reach the methods below; replies arriving before
	/// this runs are not routed here.
	/// </summary>
	public static bool init()
	{
		SDGlobal.Log("sdActGameMsg.init");
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_ACTIVITY_TIMES_INFO_ACK, msg_SC_ACTIVITY_TIMES_INFO_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_WB_INFO_REFRESH_ACK, msg_SC_WB_INFO_REFRESH_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_WB_BULLET_SCREEN_ACK, msg_SC_WB_BULLET_SCREEN_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_WB_KILLED_NTF, msg_SC_WB_KILLED_NTF);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_WB_RUN_NTF, msg_SC_WB_RUN_NTF);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_WB_RESULT_ACK, msg_SC_WB_RESULT_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_FUND_BUY_FUND_ACK, msg_SC_FUND_BUY_FUND_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_FUND_FUND_LIST_NTF, msg_SC_FUND_FUND_LIST_NTF);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_ROLE_AVATAR_SEAL_ACK, msg_SC_ROLE_AVATAR_SEAL_ACK);
		return true;
	}

	public static bool Send_CS_ACTIVITY_TIMES_INFO_REQ()
	{
		SDNetGlobal.SendMessage(new CS_ACTIVITY_TIMES_INFO_REQ());
		return true;
	}

	static void msg_SC_ACTIVITY_TIMES_INFO_ACK(int iMsgID, ref CMessage msg)
	{
		// Keeps the whole ack; m_ActivityTimes stays null until the first one arrives.
		Singleton<sdActGameMgr>.Instance.m_ActivityTimes = (SC_ACTIVITY_TIMES_INFO_ACK)msg;
	}

	public static bool Send_CS_WB_INFO_REFRESH_REQ()
	{
		SDNetGlobal.SendMessage(new CS_WB_INFO_REFRESH_REQ());
		return true;
	}

	static void msg_SC_WB_INFO_REFRESH_ACK(int iMsgID, ref CMessage msg)
	{
		SC_WB_INFO_REFRESH_ACK kRecvMsg = (SC_WB_INFO_REFRESH_ACK)msg;
		Singleton<sdActGameMgr>.Instance.m_WorldBossInfo = kRecvMsg.m_Info;
	}

	//世界BOSS被其他玩家杀死或逃跑: 记下结算类型, 报告本场伤害
	static void msg_SC_WB_KILLED_NTF(int iMsgID, ref CMessage msg)
	{
		// Kill and run notices differ only in the settlement type recorded before the result
		// request.
		Singleton<sdActGameMgr>.Instance.m_EBossJiesuanType = EBossJiesuanType.EBJ_WB_BOSS_BEKILLED;
		Send_CS_WB_RESULT_REQ(0);
	}

	static void msg_SC_WB_RUN_NTF(int iMsgID, ref CMessage msg)
	{
		Singleton<sdActGameMgr>.Instance.m_EBossJiesuanType = EBossJiesuanType.EBJ_WB_BOSS_RUN;
		Send_CS_WB_RESULT_REQ(0);
	}

	public static bool Send_CS_WB_RESULT_REQ(int iResult)
	{
		CS_WB_RESULT_REQ kSendMsg = new CS_WB_RESULT_REQ();
		kSendMsg.m_Result = iResult;
		// Example: main character 5000 plus retainers 1200 and 800 reports 7000; a negative sum is
		// clamped to 0.
		kSendMsg.m_Damage = Singleton<sdActGameMgr>.Instance.GetMainCharDmg() + Singleton<sdActGameMgr>.Instance.GetAllPetDmg();
		if (kSendMsg.m_Damage < 0)
			kSendMsg.m_Damage = 0;
		// Fills the use-item block from the equipped pet drug before sending.
		SetPetDrugUseTimes(ref kSendMsg.m_UseItem);
		SDNetGlobal.SendMessage(kSendMsg);
		return true;
	}

	//结算回复: 存下BOSS信息, 弹出本场结束的提示
	static void msg_SC_WB_RESULT_ACK(int iMsgID, ref CMessage msg)
	{
		SC_WB_RESULT_ACK kRecvMsg = (SC_WB_RESULT_ACK)msg;
		// Any non-zero result leaves the stored boss info untouched and shows nothing.
		if (kRecvMsg.m_Result == 0)
		{
			Singleton<sdActGameMgr>.Instance.m_WorldBossInfo = kRecvMsg.m_Info;
			Singleton<sdUICharacter>.Instance.ShowAwardMsgDlg(true);
		}
	}

	//请求弹幕
	public static bool Send_CS_WB_BULLET_SCREEN_REQ()
	{
		SDNetGlobal.SendMessage(new CS_WB_BULLET_SCREEN_REQ());
		return true;
	}

	static void msg_SC_WB_BULLET_SCREEN_ACK(int iMsgID, ref CMessage msg)
	{
		SC_WB_BULLET_SCREEN_ACK kRecvMsg = (SC_WB_BULLET_SCREEN_ACK)msg;
		sdActGameMgr mgr = Singleton<sdActGameMgr>.Instance;
		// New entries are appended to the existing list rather than replacing it, and the whole
		// list is then re-sorted with wBBulletSort.
		for (int i = 0; i < kRecvMsg.m_Info.m_Count; i++)
		{
			SWBBulletScreen screen = kRecvMsg.m_Info.m_BulletScreens[i];
			SWBBulletScreenItem item = new SWBBulletScreenItem();
			// Names arrive as UTF-8 byte arrays; NUL padding is trimmed from both ends.
			item.strName = Encoding.UTF8.GetString(screen.m_Name).Trim('\0');
			item.iDamage = screen.m_Damage;
			mgr.m_listWBBullet.Add(item);
		}
		mgr.m_listWBBullet.Sort(SWBBulletScreenItem.wBBulletSort);
	}

	//购买投资基金
	public static bool Send_CS_FUND_BUY_FUND_REQ(int iFundID)
	{
		CS_FUND_BUY_FUND_REQ kSendMsg = new CS_FUND_BUY_FUND_REQ();
		kSendMsg.m_FundID = iFundID;
		SDNetGlobal.SendMessage(kSendMsg);
		return true;
	}

	static void msg_SC_FUND_BUY_FUND_ACK(int iMsgID, ref CMessage msg)
	{
		SC_FUND_BUY_FUND_ACK kRecvMsg = (SC_FUND_BUY_FUND_ACK)msg;
		// Only result 0 counts as success; every other code shows the failure line.
		if (kRecvMsg.m_Result == 0)
		{
			Singleton<ActivityOnline>.Instance.BuyFundSuccess(kRecvMsg.m_FundID);
			Singleton<sdUICharacter>.Instance.ShowMsgLine("購買成功", MSGCOLOR.Yellow);
		}
		else
			Singleton<sdUICharacter>.Instance.ShowMsgLine("購買失敗", MSGCOLOR.Yellow);
	}

	//基金列表: 各基金是否已购买, 距开售/停售的秒数
	static void msg_SC_FUND_FUND_LIST_NTF(int iMsgID, ref CMessage msg)
	{
		SC_FUND_FUND_LIST_NTF kRecvMsg = (SC_FUND_FUND_LIST_NTF)msg;
		// The list is rebuilt from scratch: cleared, refilled with the first m_Count entries, and
		// the fund window refreshed.
		Singleton<ActivityOnline>.Instance.m_fundlst.Clear();
		for (int i = 0; i < kRecvMsg.m_Count; i++)
			Singleton<ActivityOnline>.Instance.m_fundlst.Add(kRecvMsg.m_FundList[i]);
		Singleton<ActivityOnline>.Instance.RefreshFundWnd();
	}

	//熔炼线下捡漏: 第 iIndex 个, 熔炼种类 iSmeltMask
	public static bool Send_CSID_SMELT_BUY_REQ(int iIndex, int iSmeltMask)
	{
		CS_SMELT_BUY_REQ kSendMsg = new CS_SMELT_BUY_REQ();
		kSendMsg.m_Index = iIndex;
		kSendMsg.m_SmeltMask = iSmeltMask;
		SDNetGlobal.SendMessage(kSendMsg);
		return true;
	}

	//时装分解: 分解位置, 时装和三个材料
	public static bool OnMessage_CSID_ROLE_AVATAR_SEAL_REQ(int iSealIndex, ulong ownUUID, ulong itemUUID1, ulong itemUUID2, ulong itemUUID3)
	{
		CS_ROLE_AVATAR_SEAL_REQ kSendMsg = new CS_ROLE_AVATAR_SEAL_REQ();
		// Narrowed to a byte, so only 0 to 255 survive unchanged; 256 becomes 0.
		kSendMsg.m_SealIndex = (byte)iSealIndex;
		kSendMsg.m_OwnUUID = ownUUID;
		kSendMsg.m_ItemUUID1 = itemUUID1;
		kSendMsg.m_ItemUUID2 = itemUUID2;
		kSendMsg.m_ItemUUID3 = itemUUID3;
		SDNetGlobal.SendMessage(kSendMsg);
		return true;
	}

	//时装铭刻结果: 衣柜的铭刻面板播放效果
	static void msg_SC_ROLE_AVATAR_SEAL_ACK(int iMsgID, ref CMessage msg)
	{
		UnityEngine.GameObject wnd = Singleton<sdUICharacter>.Instance.fashionWnd;
		// Nothing happens while fashionWnd is null.
		if (wnd != null)
			wnd.GetComponent<FashionWnd_2>().EnchantsUIEffect((SC_ROLE_AVATAR_SEAL_ACK)msg);
	}

	//幻化: 位置, 外观模板, 属性来源的时装
	public static bool OnMessage_CSID_AVATAR_TRANSFER_REQ(int iPosition, int iSurfaceTID, ulong propertyUID)
	{
		CS_AVATAR_TRANSFER_REQ kSendMsg = new CS_AVATAR_TRANSFER_REQ();
		kSendMsg.m_Position = iPosition;
		kSendMsg.m_SurfaceTID = iSurfaceTID;
		kSendMsg.m_PropertyUID = propertyUID;
		SDNetGlobal.SendMessage(kSendMsg);
		return true;
	}

	public static bool OnMessage_CSID_AVATAR_TRANSFER_CANCEL_REQ(int iPosition, ulong propertyUID)
	{
		CS_AVATAR_TRANSFER_CANCEL_REQ kSendMsg = new CS_AVATAR_TRANSFER_CANCEL_REQ();
		kSendMsg.m_Position = iPosition;
		kSendMsg.m_PropertyUID = propertyUID;
		SDNetGlobal.SendMessage(kSendMsg);
		return true;
	}

	//战斗结算时带上本场战斗使用的战魂药次数
	public static void SetPetDrugUseTimes(ref SUSEITEM useItem)
	{
		// Every slot is filled with an empty SDropInfo first, so slot 0 can be written and unused
		// slots are never null.
		for (int i = 0; i < useItem.m_UseItem.Length; i++)
		{
			if (useItem.m_UseItem[i] == null)
				useItem.m_UseItem[i] = new SDropInfo();
		}
		// The count is reset first, so a missing drug or no uses leaves the block empty.
		useItem.m_UseItemCount = 0;

		sdGameItem petdrug = Singleton<sdGameItemMgr>.Instance.GetEquipPetDrugItem();
		if (petdrug == null)
			return;
		// Uses are the drug's max times minus what PetDrugUseTimes returns; for example, max 5 and
		// returned 2 reports 3, and zero or less reports nothing.
		int iUsed = sdConfDataMgr.Instance().GetPetDrugMaxTimes(petdrug.templateID) - sdUICharacter.Instance.PetDrugUseTimes();
		if (iUsed <= 0)
			return;
		// Only slot 0 is written; a count of 1 marks that single slot as filled.
		useItem.m_UseItem[0].m_TemplateID = (uint)petdrug.templateID;
		useItem.m_UseItem[0].m_Count = iUsed;
		useItem.m_UseItemCount = 1;
	}
}
