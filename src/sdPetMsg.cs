/*
 * Registers the pet-related network handlers, which feed sdNewPetMgr and refresh the pet windows
 * when they are open, and provides Send_ helpers that each build and send one request. Full-list
 * notifications clear the manager's store and re-add every entry, while single enter and leave
 * notifications patch one entry. Static fields carry state between windows and handlers. For
 * example, the skill slot chosen before a skill request is restored by the skill reply.
 */
using System.Collections.Generic;
using static CliProto;

// 战魂消息: 战魂/队伍/战魂背包/碎片同步写入 sdNewPetMgr, Send_… 为界面发出的请求
public class sdPetMsg
{
	// 界面之间传递的操作状态
	public static bool bPetEquiped = false;			// 法宝已装备
	public static bool bPetBookPushed = false;		// 天书已镶入
	public static int iPetBookID = 0;				// 镶入的天书
	public static int iPetOldEquipID = 0;			// 被替换的法宝模板Id, 0 为空位
	public static int iPetEquipSaleCount = 0;		// 出售的法宝数
	public static int iPetSaleMoney = 0;			// 出售所得
	/// <summary>
	/// The window sets this before requesting a skill upgrade, and msg_SC_PET_LEARN_SKILL_ACK
	/// restores the selection from it.
	/// </summary>
	public static int iPetSkillIndex = 0;			// 选中的技能格

	public static bool init()
	{
		SDGlobal.Log("sdPetMsg.init");
		// Each message type maps to one static handler by its static_id.
		SDNetGlobal.setCallBackFunc(SC_USER_PETS_NTF.static_id, new MessageCallback(msg_SC_USER_PETS_NTF));
		SDNetGlobal.setCallBackFunc(SC_PET_INFO_NTF.static_id, new MessageCallback(msg_SC_PET_INFO_NTF));
		SDNetGlobal.setCallBackFunc(SC_PET_SINGLE_ENTER_NTF.static_id, new MessageCallback(msg_SC_PET_SINGLE_ENTER_NTF));
		SDNetGlobal.setCallBackFunc(SC_PET_SINGLE_LEAVE_NTF.static_id, new MessageCallback(msg_SC_PET_SINGLE_LEAVE_NTF));
		SDNetGlobal.setCallBackFunc(SC_PET_LEVEL_NTF.static_id, new MessageCallback(msg_SC_PET_LEVEL_NTF));
		SDNetGlobal.setCallBackFunc(SC_PET_TEAM_NTF.static_id, new MessageCallback(msg_SC_PET_TEAM_NTF));
		SDNetGlobal.setCallBackFunc(SC_SET_BATTLE_PET_NTF.static_id, new MessageCallback(msg_SC_SET_BATTLE_PET_NTF));
		SDNetGlobal.setCallBackFunc(SC_PET_BAG_NTF.static_id, new MessageCallback(msg_SC_PET_BAG_NTF));
		SDNetGlobal.setCallBackFunc(SC_PET_BAG_SINGLE_ENTER_NTF.static_id, new MessageCallback(msg_SC_PET_BAG_SINGLE_ENTER_NTF));
		SDNetGlobal.setCallBackFunc(SC_PET_BAG_SINGLE_LEAVE_NTF.static_id, new MessageCallback(msg_SC_PET_BAG_SINGLE_LEAVE_NTF));
		SDNetGlobal.setCallBackFunc(SC_GATHER_INFO_NTF.static_id, new MessageCallback(msg_SC_GATHER_INFO_NTF));
		SDNetGlobal.setCallBackFunc(SC_GATHER_SINGLE_ENTER_NTF.static_id, new MessageCallback(msg_SC_GATHER_SINGLE_ENTER_NTF));
		SDNetGlobal.setCallBackFunc(SC_GATHER_SINGLE_LEAVE_NTF.static_id, new MessageCallback(msg_SC_GATHER_SINGLE_LEAVE_NTF));
		SDNetGlobal.setCallBackFunc(SC_PET_PUSH_BOOK_ACK.static_id, new MessageCallback(msg_SC_PET_PUSH_BOOK_ACK));
		SDNetGlobal.setCallBackFunc(SC_PET_UP2_ACK.static_id, new MessageCallback(msg_SC_PET_UP2_ACK));
		SDNetGlobal.setCallBackFunc(SC_PET_BR_ACK.static_id, new MessageCallback(msg_SC_PET_BR_ACK));
		SDNetGlobal.setCallBackFunc(SC_PET_LEARN_SKILL_ACK.static_id, new MessageCallback(msg_SC_PET_LEARN_SKILL_ACK));
		return true;
	}

	// 全部战魂
	static void msg_SC_USER_PETS_NTF(int iMsgID, ref CMessage msg)
	{
		SC_USER_PETS_NTF ntf = (SC_USER_PETS_NTF)msg;
		sdNewPetMgr mgr = Singleton<sdNewPetMgr>.Instance;
		// The max count is stored first. ClearPets followed by AddPet for each entry means pets
		// absent from the message disappear, and the bag list is rebuilt once per pet.
		mgr.m_iMaxPetCount = ntf.m_MaxPetCount;
		mgr.ClearPets();
		for (int i = 0; i < ntf.m_PetCount; i++)
			mgr.AddPet(ntf.m_PetsInfo[i]);
	}

	// 单个战魂数据更新
	static void msg_SC_PET_INFO_NTF(int iMsgID, ref CMessage msg)
	{
		SC_PET_INFO_NTF ntf = (SC_PET_INFO_NTF)msg;
		// AddPet replaces by DBID, so an update for a known pet overwrites it and rebuilds the bag
		// list.
		Singleton<sdNewPetMgr>.Instance.AddPet(ntf.m_PetInfo);
	}

	static void msg_SC_PET_SINGLE_ENTER_NTF(int iMsgID, ref CMessage msg)
	{
		SC_PET_SINGLE_ENTER_NTF ntf = (SC_PET_SINGLE_ENTER_NTF)msg;
		Singleton<sdNewPetMgr>.Instance.AddPet(ntf.m_PetInfo);
		// A newly arrived pet re-evaluates the Type_NewPet marker across all owned pets, not only
		// the new one.
		Singleton<sdNewPetMgr>.Instance.ShowPetRedPoint(NewInfoType.Type_NewPet);
	}

	static void msg_SC_PET_SINGLE_LEAVE_NTF(int iMsgID, ref CMessage msg)
	{
		SC_PET_SINGLE_LEAVE_NTF ntf = (SC_PET_SINGLE_LEAVE_NTF)msg;
		// RemovePet also clears the pet from every team slot.
		Singleton<sdNewPetMgr>.Instance.RemovePet(ntf.m_DBID);
	}

	static void msg_SC_PET_LEVEL_NTF(int iMsgID, ref CMessage msg)
	{
		SC_PET_LEVEL_NTF ntf = (SC_PET_LEVEL_NTF)msg;
		sdPetProperty pet = Singleton<sdNewPetMgr>.Instance.GetPetInfo(ntf.m_DBID);
		// Only the stored pet object changes. No bag-list rebuild runs here, and an unknown DBID
		// is ignored.
		if (pet != null)
			pet.Level = ntf.m_Level;
	}

	static void msg_SC_PET_TEAM_NTF(int iMsgID, ref CMessage msg)
	{
		SC_PET_TEAM_NTF ntf = (SC_PET_TEAM_NTF)msg;
		// The team message also makes that team the current one.
		Singleton<sdNewPetMgr>.Instance.SetTeam(ntf.m_Team, ntf.m_PetUUID);
	}

	static void msg_SC_SET_BATTLE_PET_NTF(int iMsgID, ref CMessage msg)
	{
		SC_SET_BATTLE_PET_NTF ntf = (SC_SET_BATTLE_PET_NTF)msg;
		Singleton<sdNewPetMgr>.Instance.SetBattlePet(ntf.m_BattlePos, ntf.m_DBID);
		// 出战界面开着时刷新队伍格和战魂卡
		if (sdUIPetControl.m_UIPetWarPnl != null)
		{
			// The panel object is checked for null first, so nothing is refreshed when the war
			// panel is closed.
			sdUIPetWarPnl wnd = sdUIPetControl.m_UIPetWarPnl.GetComponent<sdUIPetWarPnl>();
			if (wnd != null)
			{
				wnd.ReflashPetBattleTeam();
				wnd.ReflashPetBagValue();
			}
		}
	}

	// 战魂背包
	static void msg_SC_PET_BAG_NTF(int iMsgID, ref CMessage msg)
	{
		SC_PET_BAG_NTF ntf = (SC_PET_BAG_NTF)msg;
		sdNewPetMgr mgr = Singleton<sdNewPetMgr>.Instance;
		mgr.m_iMaxPetBagCount = ntf.m_MaxPetBagCount;
		// The bag is cleared before re-adding, so items absent from the message are dropped.
		mgr.petItemDB.Clear();
		for (int i = 0; i < ntf.m_Items.m_ItemCount; i++)
			mgr.AddPetItem(ntf.m_Items.m_Items[i]);
	}

	static void msg_SC_PET_BAG_SINGLE_ENTER_NTF(int iMsgID, ref CMessage msg)
	{
		SC_PET_BAG_SINGLE_ENTER_NTF ntf = (SC_PET_BAG_SINGLE_ENTER_NTF)msg;
		Singleton<sdNewPetMgr>.Instance.AddPetItem(ntf.m_Item);
	}

	static void msg_SC_PET_BAG_SINGLE_LEAVE_NTF(int iMsgID, ref CMessage msg)
	{
		SC_PET_BAG_SINGLE_LEAVE_NTF ntf = (SC_PET_BAG_SINGLE_LEAVE_NTF)msg;
		// Removes by item UUID, the same key that AddPetItem stores under.
		Singleton<sdNewPetMgr>.Instance.petItemDB.Remove(ntf.m_ItemUUID);
	}

	// 战魂碎片
	static void msg_SC_GATHER_INFO_NTF(int iMsgID, ref CMessage msg)
	{
		SC_GATHER_INFO_NTF ntf = (SC_GATHER_INFO_NTF)msg;
		sdNewPetMgr mgr = Singleton<sdNewPetMgr>.Instance;
		// Cleared first. Each SetGatherItem then rebuilds the bag list, and entries with a count
		// of 0 or less are not stored.
		mgr.petGatherItemDB.Clear();
		for (int i = 0; i < ntf.m_Count; i++)
			mgr.SetGatherItem(ntf.m_Gathers[i].m_ID, ntf.m_Gathers[i].m_CT);
	}

	static void msg_SC_GATHER_SINGLE_ENTER_NTF(int iMsgID, ref CMessage msg)
	{
		SC_GATHER_SINGLE_ENTER_NTF ntf = (SC_GATHER_SINGLE_ENTER_NTF)msg;
		Singleton<sdNewPetMgr>.Instance.SetGatherItem(ntf.m_ID, ntf.m_CT);
		// The fragment count shown in the grow panel is refreshed only while that panel is open.
		sdUIPetGrowPnl wnd = GrowPnl();
		if (wnd != null)
			wnd.ReflashPetWaterNum();
	}

	static void msg_SC_GATHER_SINGLE_LEAVE_NTF(int iMsgID, ref CMessage msg)
	{
		SC_GATHER_SINGLE_LEAVE_NTF ntf = (SC_GATHER_SINGLE_LEAVE_NTF)msg;
		// Passing 0 makes SetGatherItem remove the entry and rebuild the bag list.
		Singleton<sdNewPetMgr>.Instance.SetGatherItem(ntf.m_ID, 0);
		sdUIPetGrowPnl wnd = GrowPnl();
		if (wnd != null)
			wnd.ReflashPetWaterNum();
	}

	static void msg_SC_PET_PUSH_BOOK_ACK(int iMsgID, ref CMessage msg)
	{
		// Only sets the flag, which stays true until something outside this class resets it.
		bPetBookPushed = true;
	}

	// 培养界面(未打开为 null)
	static sdUIPetGrowPnl GrowPnl()
	{
		// Returns null when either the panel object or its component is missing, and every caller
		// checks for that.
		return sdUIPetControl.m_UIPetGrowPnl != null ? sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>() : null;
	}

	// 进化结果: 界面换上 SC_PET_INFO_NTF 换过的战魂, 显示新旧对比
	static void msg_SC_PET_UP2_ACK(int iMsgID, ref CMessage msg)
	{
		SC_PET_UP2_ACK ack = (SC_PET_UP2_ACK)msg;
		sdUIPetGrowPnl wnd = GrowPnl();
		// Error 0 means success. Nothing happens when the grow panel is closed.
		if (ack.m_Error == 0 && wnd != null)
		{
			wnd.FindPetInfoData();
			wnd.OnStrongSuccess();
		}
	}

	// 突破结果
	static void msg_SC_PET_BR_ACK(int iMsgID, ref CMessage msg)
	{
		SC_PET_BR_ACK ack = (SC_PET_BR_ACK)msg;
		sdUIPetGrowPnl wnd = GrowPnl();
		if (ack.m_Error == 0 && wnd != null)
		{
			// The pet data is re-read first, so the strong UI, the new breakthrough props and the
			// effect all use the updated pet.
			wnd.FindPetInfoData();
			wnd.ReflashStrongUI();
			wnd.SetNewPetPropForTupo();
			wnd.CreateTupoEffect();
		}
	}

	// 技能升级结果: 回到请求时选中的技能格
	static void msg_SC_PET_LEARN_SKILL_ACK(int iMsgID, ref CMessage msg)
	{
		SC_PET_LEARN_SKILL_ACK ack = (SC_PET_LEARN_SKILL_ACK)msg;
		sdUIPetGrowPnl wnd = GrowPnl();
		if (ack.m_Result == 0 && wnd != null)
		{
			// The selection is restored before the data reload, so the refreshed view shows the
			// same skill slot.
			wnd.m_iCurSelectSkillIndex = iPetSkillIndex;
			wnd.FindPetInfoData();
			wnd.OnPetSkillLevelUp();
		}
	}

	// 碎片合成战魂
	public static void Send_CS_GATHER_ITEM_MERGE_REQ(int gatherID)
	{
		CS_GATHER_ITEM_MERGE_REQ req = new CS_GATHER_ITEM_MERGE_REQ();
		// The fragment id is sent in the template-id field.
		req.m_TID = gatherID;
		SDNetGlobal.SendMessage(req);
	}

	public static void Send_CS_PET_ABANDON_TRAIN_REQ(ulong petDBID)
	{
		CS_PET_ABANDON_TRAIN_REQ req = new CS_PET_ABANDON_TRAIN_REQ();
		req.m_PetDBID = petDBID;
		SDNetGlobal.SendMessage(req);
	}

	public static void Send_CS_PET_ACCEPT_TRAIN_REQ(ulong petDBID)
	{
		CS_PET_ACCEPT_TRAIN_REQ req = new CS_PET_ACCEPT_TRAIN_REQ();
		req.m_PetDBID = petDBID;
		SDNetGlobal.SendMessage(req);
	}

	// 突破
	public static void Send_CS_PET_BR_REQ(ulong petDBID)
	{
		CS_PET_BR_REQ req = new CS_PET_BR_REQ();
		req.m_DBID = petDBID;
		SDNetGlobal.SendMessage(req);
	}

	// 进化
	public static void Send_CS_PET_UP2_REQ(ulong petDBID)
	{
		CS_PET_UP2_REQ req = new CS_PET_UP2_REQ();
		req.m_DBID = petDBID;
		SDNetGlobal.SendMessage(req);
	}

	// 穿上(1)/卸下(0)法宝
	public static void Send_CS_PET_EQUIP_REQ(ulong itemUUID, ulong petUUID, int isEquip)
	{
		CS_PET_EQUIP_REQ req = new CS_PET_EQUIP_REQ();
		req.m_ItemUUID = itemUUID;
		req.m_PetUUID = petUUID;
		// 1 equips and 0 unequips, sent as a single byte.
		req.m_IsEquip = (byte)isEquip;
		SDNetGlobal.SendMessage(req);
	}

	// 战魂背包物品事件(HeaderProto.EPetEvent: 0 出售)
	public static void Send_CS_PET_EVENT_REQ(int eventType, ulong uuid)
	{
		CS_PET_EVENT_REQ req = new CS_PET_EVENT_REQ();
		// The event type is narrowed to a byte, so values must fit in 0–255.
		req.m_EventType = (byte)eventType;
		req.m_UUID = uuid;
		SDNetGlobal.SendMessage(req);
	}

	public static void Send_CS_PET_LEARN_SKILL_REQ(ulong petDBID, int skillID)
	{
		CS_PET_LEARN_SKILL_REQ req = new CS_PET_LEARN_SKILL_REQ();
		req.m_PetDBID = petDBID;
		req.m_SkillID = skillID;
		SDNetGlobal.SendMessage(req);
	}

	// 镶入天书, buffName 只用于提示
	public static void Send_CS_PET_PUSH_BOOK_REQ(ulong petUUID, ulong itemUUID, string buffName)
	{
		// buffName is not sent.
		CS_PET_PUSH_BOOK_REQ req = new CS_PET_PUSH_BOOK_REQ();
		req.m_PetUUID = petUUID;
		req.m_ItemUUID = itemUUID;
		SDNetGlobal.SendMessage(req);
	}

	// 取下天书
	public static void Send_CSID_PET_POP_BOOK_REQ(ulong petUUID, int bookID, string buffName)
	{
		CS_PET_POP_BOOK_REQ req = new CS_PET_POP_BOOK_REQ();
		req.m_PetUUID = petUUID;
		req.m_BookID = bookID;
		SDNetGlobal.SendMessage(req);
	}

	// 培养: 锁定的属性不变
	public static void Send_CS_PET_TRAIN_REQ(ulong petDBID, List<sdPetSecondProp> props)
	{
		CS_PET_TRAIN_REQ req = new CS_PET_TRAIN_REQ();
		req.m_PetDBID = petDBID;
		// Locked types are copied in list order until m_LockProps is full. Any locks beyond its
		// capacity are left out of the request.
		req.m_LockCount = 0;
		for (int i = 0; i < props.Count; i++)
		{
			if (props[i].bLock && req.m_LockCount < req.m_LockProps.Length)
				req.m_LockProps[req.m_LockCount++] = (ulong)props[i].type;
		}
		SDNetGlobal.SendMessage(req);
	}

	// 喝经验药水
	public static void Send_CS_PET_USE_EXP_RPT(ulong petDBID, int itemTID, int count)
	{
		CS_PET_USE_EXP_RPT req = new CS_PET_USE_EXP_RPT();
		req.m_OwnerDBID = petDBID;
		req.m_TID = itemTID;
		req.m_Count = count;
		SDNetGlobal.SendMessage(req);
	}

	public static void Send_CS_PET_USE_POTENTIAL_FOOD_REQ(ulong petDBID, int itemID, int itemNum)
	{
		CS_PET_USE_POTENTIAL_FOOD_REQ req = new CS_PET_USE_POTENTIAL_FOOD_REQ();
		req.m_PetDBID = petDBID;
		req.m_ItemId = itemID;
		req.m_ItemNum = itemNum;
		SDNetGlobal.SendMessage(req);
	}

	// 设置出战位置
	public static void Send_CS_SET_BATTLE_PET_REQ(int battlePos, ulong petDBID)
	{
		CS_SET_BATTLE_PET_REQ req = new CS_SET_BATTLE_PET_REQ();
		req.m_BattlePos = battlePos;
		// The reply comes back as SC_SET_BATTLE_PET_NTF, whose handler updates the slot and the
		// war panel.
		req.m_DBID = petDBID;
		SDNetGlobal.SendMessage(req);
	}
}
