/*
 * Keeps sdGameItemMgr in step with server item messages and sends item requests for the windows;
 * the handlers only run once init has registered them. Full bag or equip notifications clear a
 * page and refill it. Single enter and leave notifications add or remove one item, and a leave
 * only removes an item still on the matching page. Results for enhancement, refining, inheritance,
 * crafting, gem and fashion merges go to whichever waiting window is open, usually clearing its
 * waiting flag and the small loading UI. The static counters track batch recycling: callers set
 * the begin flag, request count and expected totals, and each SC_ROLE_EVENT_ACK counts one reply.
 */
using UnityEngine;
using System.Collections;
using static CliProto;

// 物品消息: 背包/装备同步写入 sdGameItemMgr, notify… 为界面发出的请求
public class sdItemMsg
{
	// 批量回收符文/分解神器: 发出的请求数与收到的回应数, 以及预计获得的数量
	public static bool m_bBeginSaleSpell = false;
	/// <summary>
	/// Number of rune recycle requests sent; compared with m_iSaleSpellReceiveNum to know when the
	/// last reply came in.
	/// </summary>
	public static int m_iSaleSpellNum = 0;
	public static int m_iSaleSpellReceiveNum = 0;
	/// <summary>
	/// Expected rune gain, appended as a number to the configured text once the batch completes.
	/// </summary>
	public static int iSpellJinhua = 0;
	public static bool m_bBeginSaleDivineEquip = false;
	public static int m_iSaleDivineEquipNum = 0;
	/// <summary>
	/// Replies counted so far for the divine equip batch; nothing here resets it, so callers must
	/// zero it before a new batch.
	/// </summary>
	public static int m_iSaleDivineEquipReceiveNum = 0;
	/// <summary>
	/// Expected stone and star dust gains, shown together in one message when the divine equip
	/// batch completes.
	/// </summary>
	public static int iDivineEquipStone = 0;
	public static int iDivineEquipStarDust = 0;

	/// <summary>
	/// Binds each handler to its message's static_id; always returns true and registers nothing
	/// else.
	/// </summary>
	public static bool init()
	{
		SDGlobal.Log("sdItemMsg.init");
		SDNetGlobal.setCallBackFunc(SC_ROLE_BAG_NTF.static_id, new MessageCallback(msg_SC_ROLE_BAG_NTF));
		SDNetGlobal.setCallBackFunc(SC_ROLE_EQUIP_NTF.static_id, new MessageCallback(msg_SC_ROLE_EQUIP_NTF));
		SDNetGlobal.setCallBackFunc(SC_ROLE_BAG_SINGLE_ENTER_NTF.static_id, new MessageCallback(msg_SC_ROLE_BAG_SINGLE_ENTER_NTF));
		SDNetGlobal.setCallBackFunc(SC_ROLE_BAG_SINGLE_LEAVE_NTF.static_id, new MessageCallback(msg_SC_ROLE_BAG_SINGLE_LEAVE_NTF));
		SDNetGlobal.setCallBackFunc(SC_ROLE_EQUIP_SINGLE_ENTER_NTF.static_id, new MessageCallback(msg_SC_ROLE_EQUIP_SINGLE_ENTER_NTF));
		SDNetGlobal.setCallBackFunc(SC_ROLE_EQUIP_SINGLE_LEAVE_NTF.static_id, new MessageCallback(msg_SC_ROLE_EQUIP_SINGLE_LEAVE_NTF));
		SDNetGlobal.setCallBackFunc(SC_ROLE_LIMIT_NTF.static_id, new MessageCallback(msg_SC_ROLE_LIMIT_NTF));
		SDNetGlobal.setCallBackFunc(SC_ROLE_ITEMUP_NTF.static_id, new MessageCallback(msg_SC_ROLE_ITEMUP_NTF));
		SDNetGlobal.setCallBackFunc(SC_ROLE_PROD_ACK.static_id, new MessageCallback(msg_SC_ROLE_PROD_ACK));
		SDNetGlobal.setCallBackFunc(SC_ROLE_HOLE_ON_ACK.static_id, new MessageCallback(msg_SC_ROLE_HOLE_ON_ACK));
		SDNetGlobal.setCallBackFunc(SC_ROLE_HOLE_MERGE2_ACK.static_id, new MessageCallback(msg_SC_ROLE_HOLE_MERGE2_ACK));
		SDNetGlobal.setCallBackFunc(SC_ROLE_EVENT_ACK.static_id, new MessageCallback(msg_SC_ROLE_EVENT_ACK));
		SDNetGlobal.setCallBackFunc(SC_BONUS_DATA_NTF.static_id, new MessageCallback(msg_SC_BONUS_DATA_NTF));
		SDNetGlobal.setCallBackFunc(SC_BONUS_DATA_ENTER_NTF.static_id, new MessageCallback(msg_SC_BONUS_DATA_ENTER_NTF));
		SDNetGlobal.setCallBackFunc(SC_BONUS_DATA_LEAVE_NTF.static_id, new MessageCallback(msg_SC_BONUS_DATA_LEAVE_NTF));
		SDNetGlobal.setCallBackFunc(SC_SET_PETDRUG_ACK.static_id, new MessageCallback(msg_SC_SET_PETDRUG_ACK));
		SDNetGlobal.setCallBackFunc(SC_ROLE_ITEM_ARTIFACT_REFRESH_ACK.static_id, new MessageCallback(msg_SC_ROLE_ITEM_ARTIFACT_REFRESH_ACK));
		SDNetGlobal.setCallBackFunc(SC_ROLE_ITEM_ARTIFACT_MERGE_ACK.static_id, new MessageCallback(msg_SC_ROLE_ITEM_ARTIFACT_MERGE_ACK));
		SDNetGlobal.setCallBackFunc(SC_ROLE_AVATAR_MERGE_ACK.static_id, new MessageCallback(msg_SC_ROLE_AVATAR_MERGE_ACK));
		return true;
	}

	// 整个背包
	static void msg_SC_ROLE_BAG_NTF(int iMsgID, ref CMessage msg)
	{
		SC_ROLE_BAG_NTF ntf = (SC_ROLE_BAG_NTF)msg;
		sdGameItemMgr mgr = Singleton<sdGameItemMgr>.Instance;
		// The bag capacity is taken from the same message before the page is rebuilt.
		mgr.maxBagNum = ntf.m_MaxRoleBagCount;
		// Clearing first means items the server no longer lists disappear; refilled items are
		// added with the new flag off, so a full sync marks nothing new.
		mgr.ClearPage((int)BAG_PAGE.BAG_PAGE_ROLE);
		for (int i = 0; i < ntf.m_Items.m_ItemCount; i++)
			mgr.AddItem(ntf.m_Items.m_Items[i], (int)BAG_PAGE.BAG_PAGE_ROLE, false);
		// The team manager's ticket refresh follows every bag-page change in this file: full sync,
		// single enter and single leave.
		Singleton<sdTeamMgr>.Instance.RefreshTicket();
	}

	// 全部装备
	static void msg_SC_ROLE_EQUIP_NTF(int iMsgID, ref CMessage msg)
	{
		SC_ROLE_EQUIP_NTF ntf = (SC_ROLE_EQUIP_NTF)msg;
		sdGameItemMgr mgr = Singleton<sdGameItemMgr>.Instance;
		mgr.ClearPage((int)BAG_PAGE.BAG_PAGE_EQUIP);
		for (int i = 0; i < ntf.m_Items.m_ItemCount; i++)
			mgr.AddItem(ntf.m_Items.m_Items[i], (int)BAG_PAGE.BAG_PAGE_EQUIP, false);
		// Suit info is recomputed from the rebuilt equip page; the fashion refresh runs only when
		// a main character exists.
		mgr.RefreshSuitInfo();
		if (Singleton<sdGlobalDatabase>.Instance.mainChar != null)
			Singleton<sdGlobalDatabase>.Instance.mainChar.RefreshFashionInfo();
	}

	static void msg_SC_ROLE_BAG_SINGLE_ENTER_NTF(int iMsgID, ref CMessage msg)
	{
		SC_ROLE_BAG_SINGLE_ENTER_NTF ntf = (SC_ROLE_BAG_SINGLE_ENTER_NTF)msg;
		sdGameItemMgr mgr = Singleton<sdGameItemMgr>.Instance;
		// 卸下装备回到背包的不算新物品
		bool bNew = ntf.m_EnterType == (int)HeaderProto.EItemEnterType.ITEM_ENTER_TYPE_DEFAULT;
		// Only default-type entries are flagged new, so the red-point and treasure bookkeeping
		// below depend on that flag.
		mgr.AddItem(ntf.m_Item, (int)BAG_PAGE.BAG_PAGE_ROLE, bNew);
		// 转盘转动期间(m_bOpenTreaSure)进背包的物品记下来, 停下后在结果窗口里显示
		if (bNew && Singleton<sdUICharacter>.Instance.m_bOpenTreaSure)
			Singleton<sdUICharacter>.Instance.m_lstopenTreasure.Add(new stTreasure { tid = ntf.m_Item.m_TID, uid = ntf.m_Item.m_UID, count = ntf.m_Item.m_CT });
		// Rune, divine equip and fashion red points are recomputed after every single bag entry,
		// new or not.
		mgr.ShowOrClearSpellRedPoint();
		mgr.ShowOrClearDivineEquipRedPoint();
		mgr.RefreshFashionRed();
		Singleton<sdTeamMgr>.Instance.RefreshTicket();
	}

	static void msg_SC_ROLE_BAG_SINGLE_LEAVE_NTF(int iMsgID, ref CMessage msg)
	{
		SC_ROLE_BAG_SINGLE_LEAVE_NTF ntf = (SC_ROLE_BAG_SINGLE_LEAVE_NTF)msg;
		sdGameItemMgr mgr = Singleton<sdGameItemMgr>.Instance;
		// If the item is unknown or already sits on another page, nothing is removed, but the
		// ticket refresh still runs.
		sdGameItem item = mgr.getItem(ntf.m_ItemUUID);
		// 装备时先到的装备进入消息已经把它放到了装备页
		if (item != null && item.bagIndex == (int)BAG_PAGE.BAG_PAGE_ROLE)
			mgr.RemoveItem(ntf.m_ItemUUID);
		Singleton<sdTeamMgr>.Instance.RefreshTicket();
	}

	static void msg_SC_ROLE_EQUIP_SINGLE_ENTER_NTF(int iMsgID, ref CMessage msg)
	{
		SC_ROLE_EQUIP_SINGLE_ENTER_NTF ntf = (SC_ROLE_EQUIP_SINGLE_ENTER_NTF)msg;
		sdGameItemMgr mgr = Singleton<sdGameItemMgr>.Instance;
		mgr.AddItem(ntf.m_Item, (int)BAG_PAGE.BAG_PAGE_EQUIP, false);
		mgr.RefreshSuitInfo();
		if (Singleton<sdGlobalDatabase>.Instance.mainChar != null)
			Singleton<sdGlobalDatabase>.Instance.mainChar.RefreshFashionInfo();
	}

	static void msg_SC_ROLE_EQUIP_SINGLE_LEAVE_NTF(int iMsgID, ref CMessage msg)
	{
		SC_ROLE_EQUIP_SINGLE_LEAVE_NTF ntf = (SC_ROLE_EQUIP_SINGLE_LEAVE_NTF)msg;
		sdGameItemMgr mgr = Singleton<sdGameItemMgr>.Instance;
		// Removal is skipped unless the item is on the equip page, while suit and fashion
		// refreshes run either way.
		sdGameItem item = mgr.getItem(ntf.m_ItemUUID);
		if (item != null && item.bagIndex == (int)BAG_PAGE.BAG_PAGE_EQUIP)
			mgr.RemoveItem(ntf.m_ItemUUID);
		mgr.RefreshSuitInfo();
		if (Singleton<sdGlobalDatabase>.Instance.mainChar != null)
			Singleton<sdGlobalDatabase>.Instance.mainChar.RefreshFashionInfo();
	}

	static void msg_SC_ROLE_LIMIT_NTF(int iMsgID, ref CMessage msg)
	{
		SC_ROLE_LIMIT_NTF ntf = (SC_ROLE_LIMIT_NTF)msg;
		// Role bag, pet bag and pet count limits are all overwritten from this one message.
		Singleton<sdGameItemMgr>.Instance.maxBagNum = ntf.m_MaxRoleBagCount;
		Singleton<sdNewPetMgr>.Instance.m_iMaxPetBagCount = ntf.m_MaxPetBagCount;
		Singleton<sdNewPetMgr>.Instance.m_iMaxPetCount = ntf.m_MaxPetCount;
	}

	// 强化结果
	static void msg_SC_ROLE_ITEMUP_NTF(int iMsgID, ref CMessage msg)
	{
		SC_ROLE_ITEMUP_NTF ntf = (SC_ROLE_ITEMUP_NTF)msg;
		// The level is written only for an item the manager knows; the window notifications below
		// still run for an unknown item.
		sdGameItem item = Singleton<sdGameItemMgr>.Instance.getItem(ntf.m_ItemUUID);
		if (item != null)
			item.upLevel = ntf.m_CurUp;
		// 神器进阶界面在等结果
		if (sdUIDivineEquipAdvancedWnd.bIsDivineEquipAdv && sdUIDivineEquipControl.m_UIDivineEquipAdvancedWnd != null)
		{
			// The waiting flag is cleared before the window callbacks, so a later enhance result
			// skips this branch until the window sets it again.
			sdUIDivineEquipAdvancedWnd.bIsDivineEquipAdv = false;
			sdUILoading.ActiveSmallLoadingUI(false);
			sdUIDivineEquipAdvancedWnd wnd = sdUIDivineEquipControl.m_UIDivineEquipAdvancedWnd.GetComponent<sdUIDivineEquipAdvancedWnd>();
			// Only m_OK == 1 counts as success; any other value calls the failure handler.
			if (ntf.m_OK == 1)
				wnd.OnAdvancedSuccess();
			else
				wnd.OnAdvancedFail();
			wnd.ReflashDivineEquipAdvancedUI();
		}
		// 符文强化界面在等结果
		if (sdUISpellUpWnd.bIsSpellUp && sdUISpellControl.m_UISpellUpWnd != null)
		{
			// If both the divine equip and the rune windows are waiting, one message serves both
			// branches. Here the redraw runs before the success or failure call, which is the
			// reverse of the divine equip branch.
			sdUISpellUpWnd.bIsSpellUp = false;
			sdUILoading.ActiveSmallLoadingUI(false);
			sdUISpellUpWnd wnd = sdUISpellControl.m_UISpellUpWnd.GetComponent<sdUISpellUpWnd>();
			wnd.ReflashSpellUpUI();
			if (ntf.m_OK == 1)
				wnd.OnUpSuccess();
			else
				wnd.OnUpFail();
		}
		// 角色界面在等它强化的装备(upItem)的结果
		sdGameItem upItem = Singleton<sdGameItemMgr>.Instance.upItem;
		// The role window is told only about a success for the exact item it is enhancing, and
		// only while that window exists.
		if (ntf.m_OK == 1 && upItem != null && upItem.instanceID == ntf.m_ItemUUID && sdRoleWnd_1.Instance != null)
			sdRoleWnd_1.Instance.OnItemUpSuccess();
	}

	// 神器洗练结果: 洗练界面在等它
	static void msg_SC_ROLE_ITEM_ARTIFACT_REFRESH_ACK(int iMsgID, ref CMessage msg)
	{
		SC_ROLE_ITEM_ARTIFACT_REFRESH_ACK ack = (SC_ROLE_ITEM_ARTIFACT_REFRESH_ACK)msg;
		// The flag and the loading UI are cleared for every reply, even when the refine window has
		// closed; there is no error check here.
		sdUIDivineEquipConciseWnd.bIsDivineEquipConcise = false;
		sdUILoading.ActiveSmallLoadingUI(false);
		if (sdUIDivineEquipControl.m_UIDivineEquipConciseWnd != null)
		{
			// The old-attribute list is rebuilt for that item before the window redraws, so the
			// redraw sees it.
			Singleton<sdDivineEquipMgr>.Instance.RefleshConciseOldInfoList(ack.m_ItemDBID);
			sdUIDivineEquipControl.m_UIDivineEquipConciseWnd.GetComponent<sdUIDivineEquipConciseWnd>().ReflashDivineEquipConciseUI(true);
		}
	}

	// 神器传承结果: 传承界面在等它
	static void msg_SC_ROLE_ITEM_ARTIFACT_MERGE_ACK(int iMsgID, ref CMessage msg)
	{
		SC_ROLE_ITEM_ARTIFACT_MERGE_ACK ack = (SC_ROLE_ITEM_ARTIFACT_MERGE_ACK)msg;
		sdUIDivineEquipInheritWnd.bIsEquipInherit = false;
		sdUILoading.ActiveSmallLoadingUI(false);
		// Only m_Error == 0 reaches the window; on error the flag and the loading UI are still
		// cleared.
		if (ack.m_Error == 0 && sdUIDivineEquipControl.m_UIDivineEquipInheritWnd != null)
			sdUIDivineEquipControl.m_UIDivineEquipInheritWnd.GetComponent<sdUIDivineEquipInheritWnd>().OnEquipInheritSuccess();
	}

	// 时装合成结果: 衣柜的合成面板揭示新时装
	static void msg_SC_ROLE_AVATAR_MERGE_ACK(int iMsgID, ref CMessage msg)
	{
		SC_ROLE_AVATAR_MERGE_ACK ack = (SC_ROLE_AVATAR_MERGE_ACK)msg;
		GameObject wnd = Singleton<sdUICharacter>.Instance.fashionWnd;
		// Only the first returned item is passed on, together with the literal 3; nothing happens
		// with no items or no fashion window.
		if (ack.m_Items.m_ItemCount > 0 && wnd != null)
			wnd.GetComponent<FashionWnd_2>().SetMergeItem(3, ack.m_Items.m_Items[0].m_UID);
	}

	// 制造结果
	static void msg_SC_ROLE_PROD_ACK(int iMsgID, ref CMessage msg)
	{
		SC_ROLE_PROD_ACK ack = (SC_ROLE_PROD_ACK)msg;
		if (ack.m_Items.m_ItemCount > 0)
		{
			// The first produced item's UID is stored before the role window is told, so the
			// window can read it; an empty result changes nothing.
			Singleton<sdGameItemMgr>.Instance.createItemId = ack.m_Items.m_Items[0].m_UID;
			// 打造界面播放特效, 显示打造出的装备
			if (sdRoleWnd_1.Instance != null)
				sdRoleWnd_1.Instance.OnMakeUpSuccess();
		}
	}

	// 宝石镶嵌结果: 镶嵌界面播放那个孔的特效
	static void msg_SC_ROLE_HOLE_ON_ACK(int iMsgID, ref CMessage msg)
	{
		SC_ROLE_HOLE_ON_ACK ack = (SC_ROLE_HOLE_ON_ACK)msg;
		// Nonzero error means no effect is played.
		if (ack.m_Error == 0 && sdRoleWnd_1.Instance != null)
			sdRoleWnd_1.Instance.OnGemOnSuccess(ack.m_Hole.m_HoleIndex);
	}

	// 宝石合成结果
	static void msg_SC_ROLE_HOLE_MERGE2_ACK(int iMsgID, ref CMessage msg)
	{
		SC_ROLE_HOLE_MERGE2_ACK ack = (SC_ROLE_HOLE_MERGE2_ACK)msg;
		// An error or an empty drop list leaves the stored gem id and count untouched.
		if (ack.m_Error != 0 || ack.m_Drops.m_Count == 0)
			return;
		// Only the first drop is recorded; the template id is narrowed to int.
		Singleton<sdGameItemMgr>.Instance.createGemId = (int)ack.m_Drops.m_List[0].m_TemplateID;
		Singleton<sdGameItemMgr>.Instance.createGemCount = ack.m_Drops.m_List[0].m_Count;
		// 合成界面播放特效, 显示合成出的宝石
		if (sdRoleWnd_1.Instance != null)
			sdRoleWnd_1.Instance.OnGemMergeSuccess();
	}

	// 回收/分解的回应, 全部收到后提示所得
	static void msg_SC_ROLE_EVENT_ACK(int iMsgID, ref CMessage msg)
	{
		// The rune and divine equip batches are counted independently; if both are active, one
		// reply advances both counters.
		if (m_bBeginSaleSpell)
		{
			m_iSaleSpellReceiveNum++;
			// With >=, e.g. 3 requests show the message on the third reply; with 0 requests it
			// shows on the first. The begin flag drops, so later replies are ignored.
			if (m_iSaleSpellReceiveNum >= m_iSaleSpellNum)
			{
				m_bBeginSaleSpell = false;
				Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("SpellJinhua") + iSpellJinhua, Color.yellow);
			}
		}
		if (m_bBeginSaleDivineEquip)
		{
			m_iSaleDivineEquipReceiveNum++;
			if (m_iSaleDivineEquipReceiveNum >= m_iSaleDivineEquipNum)
			{
				m_bBeginSaleDivineEquip = false;
				// Two configured labels, each followed by its number, joined by a space.
				Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("DivineEquipStone") + iDivineEquipStone + " " + sdConfDataMgr.Instance().GetShowStr("DivineEquipStarDust") + iDivineEquipStarDust, Color.yellow);
			}
		}
	}

	// 红包
	static void msg_SC_BONUS_DATA_NTF(int iMsgID, ref CMessage msg)
	{
		SC_BONUS_DATA_NTF ntf = (SC_BONUS_DATA_NTF)msg;
		sdGameItemMgr mgr = Singleton<sdGameItemMgr>.Instance;
		// A full notification replaces the list wholesale.
		mgr.bonusList.Clear();
		for (int i = 0; i < ntf.m_Count; i++)
			mgr.bonusList.Add(ntf.m_Data[i]);
	}

	static void msg_SC_BONUS_DATA_ENTER_NTF(int iMsgID, ref CMessage msg)
	{
		SC_BONUS_DATA_ENTER_NTF ntf = (SC_BONUS_DATA_ENTER_NTF)msg;
		// Appended without a duplicate check on UID.
		Singleton<sdGameItemMgr>.Instance.bonusList.Add(ntf.m_Data);
	}

	static void msg_SC_BONUS_DATA_LEAVE_NTF(int iMsgID, ref CMessage msg)
	{
		SC_BONUS_DATA_LEAVE_NTF ntf = (SC_BONUS_DATA_LEAVE_NTF)msg;
		// Removes every entry with that UID, so duplicates from repeated enter messages are all
		// cleared.
		Singleton<sdGameItemMgr>.Instance.bonusList.RemoveAll(b => b.m_UID == ntf.m_UID);
	}

	static void msg_SC_SET_PETDRUG_ACK(int iMsgID, ref CMessage msg)
	{
		SC_SET_PETDRUG_ACK ack = (SC_SET_PETDRUG_ACK)msg;
		// The id is stored before the optional callback runs, so a subscriber reads the new value.
		Singleton<sdGameItemMgr>.Instance.m_equipPetDrugID = ack.m_ItemID;
		if (Singleton<sdUICharacter>.Instance.mNotifyPetDrugEquip != null)
			Singleton<sdUICharacter>.Instance.mNotifyPetDrugEquip();
	}

	// 穿上(isEquip=1)/卸下(0)装备
	public static void notifyEquipItem(ulong instanceID, int isEquip)
	{
		CS_ROLE_EQUIP_REQ req = new CS_ROLE_EQUIP_REQ();
		req.m_ItemUUID = instanceID;
		// isEquip is narrowed to a byte.
		req.m_IsEquip = (byte)isEquip;
		SDNetGlobal.SendMessage(req);
	}

	// 物品事件: 0 回收
	public static void notifyProcessItem(ulong instanceID, int eventType)
	{
		CS_ROLE_EVENT_REQ req = new CS_ROLE_EVENT_REQ();
		// eventType is narrowed to a byte.
		req.m_EventType = (byte)eventType;
		req.m_ItemUUID = instanceID;
		SDNetGlobal.SendMessage(req);
	}

	// 加锁(1)/解锁(0)
	public static void notifyLockItem(ulong instanceID, int isLock)
	{
		CS_LOCK_RPT req = new CS_LOCK_RPT();
		req.m_LockType = (int)HeaderProto.ELockType.ROLE_ITEM_LOCK;
		req.m_Lock = isLock;
		req.m_UUID = instanceID;
		SDNetGlobal.SendMessage(req);
	}

	// 强化: upIds 为消耗物品 instanceID(字符串) -> 数量, upType 见 HeaderProto.EItemUpEvent
	public static void notifyItemUp(string itemID, Hashtable upIds, int upType, int useProtect)
	{
		CS_ROLE_ITEMUP_RPT req = new CS_ROLE_ITEMUP_RPT();
		req.m_UpType = (byte)upType;
		// ulong.Parse throws on text that is not a number, so itemID must be a plain numeric id.
		req.m_ItemUUID = ulong.Parse(itemID);
		req.m_UseProtect = useProtect;
		req.m_Count = 0;
		if (upIds != null)
		{
			foreach (DictionaryEntry de in upIds)
			{
				// Entries beyond the request array's capacity are dropped, and Hashtable order is
				// unspecified, so which ones are kept is not defined.
				if (req.m_Count >= req.m_OtherItemUUID.Length)
					break;
				ITEMUP_COST cost = new ITEMUP_COST();
				// Keys and values are converted through ToString and parsed, so each key must be
				// numeric text and each value an integer.
				cost.m_ItemUUID = ulong.Parse(de.Key.ToString());
				cost.m_Count = int.Parse(de.Value.ToString());
				req.m_OtherItemUUID[req.m_Count++] = cost;
			}
		}
		SDNetGlobal.SendMessage(req);
	}

	// 宝石镶嵌/拆下
	public static void notifyGemOn(int holeIndex, ulong itemID, ulong gemID)
	{
		CS_ROLE_HOLE_ON_REQ req = new CS_ROLE_HOLE_ON_REQ();
		// holeIndex is narrowed to a byte.
		req.m_Hole.m_HoleIndex = (byte)holeIndex;
		req.m_Hole.m_ItemUUID = itemID;
		req.m_Hole.m_OtherUUID = gemID;
		SDNetGlobal.SendMessage(req);
	}

	public static void notifyGemOff(int holeIndex, ulong itemID)
	{
		CS_ROLE_HOLE_OFF_REQ req = new CS_ROLE_HOLE_OFF_REQ();
		req.m_Hole.m_HoleIndex = (byte)holeIndex;
		req.m_Hole.m_ItemUUID = itemID;
		SDNetGlobal.SendMessage(req);
	}

	// 宝石合成
	public static void notifyGemMerge(ulong gemID, int count)
	{
		// Only the gem's id and the merge count are set; the reply arrives as
		// SC_ROLE_HOLE_MERGE2_ACK.
		CS_ROLE_HOLE_MERGE2_REQ req = new CS_ROLE_HOLE_MERGE2_REQ();
		req.m_Hole.m_ItemUUID = gemID;
		req.m_Hole.m_Count = count;
		SDNetGlobal.SendMessage(req);
	}

	// 制造: 用当前强化的装备
	public static void notifyMakeUp()
	{
		// Reads the item currently set as upItem in the manager.
		sdGameItem item = Singleton<sdGameItemMgr>.Instance.upItem;
		CS_ROLE_PROD_REQ req = new CS_ROLE_PROD_REQ();
		req.m_DBID = item.instanceID;
		req.m_Count = 1;
		// The other-id array is sent as five zero entries, with a count of 1.
		req.m_OtherDBID = new ulong[5];
		SDNetGlobal.SendMessage(req);
	}

	// 神器洗练
	public static void notifyItemConcise(string itemID, string protectID)
	{
		CS_ROLE_ITEM_ARTIFACT_REFRESH_REQ req = new CS_ROLE_ITEM_ARTIFACT_REFRESH_REQ();
		req.m_ItemDBID = ulong.Parse(itemID);
		// The protection id is parsed as a ulong just like the item id.
		req.m_UseProtect = ulong.Parse(protectID);
		SDNetGlobal.SendMessage(req);
	}

	// 神器传承
	public static void notifyItemInherit(string fromID, string toID)
	{
		CS_ROLE_ITEM_ARTIFACT_MERGE_REQ req = new CS_ROLE_ITEM_ARTIFACT_MERGE_REQ();
		req.m_FromItemDBID = ulong.Parse(fromID);
		req.m_ToItemDBID = ulong.Parse(toID);
		SDNetGlobal.SendMessage(req);
	}

	// 领取第一个红包
	public static void notifyGetBonus()
	{
		// With an empty list nothing is sent; otherwise the request uses the first entry in list
		// order.
		if (Singleton<sdGameItemMgr>.Instance.bonusList.Count == 0)
			return;
		CS_BONUS_FETCH_REQ req = new CS_BONUS_FETCH_REQ();
		req.m_UID = Singleton<sdGameItemMgr>.Instance.bonusList[0].m_UID;
		SDNetGlobal.SendMessage(req);
	}

	// 时装合成
	public static void Send_CS_ROLE_AVATAR_MERGE_REQ(ulong dbid1, ulong dbid2, ulong boxID)
	{
		// The reply is handled by msg_SC_ROLE_AVATAR_MERGE_ACK.
		CS_ROLE_AVATAR_MERGE_REQ req = new CS_ROLE_AVATAR_MERGE_REQ();
		req.m_DBID1 = dbid1;
		req.m_DBID2 = dbid2;
		req.m_BoxID = boxID;
		SDNetGlobal.SendMessage(req);
	}

	public static void Send_CS_SET_PETDRUG_REQ(int itemID)
	{
		CS_SET_PETDRUG_REQ req = new CS_SET_PETDRUG_REQ();
		req.m_ItemID = itemID;
		SDNetGlobal.SendMessage(req);
	}

	public static void Send_CS_USE_PETDRUG_REQ(int itemID)
	{
		CS_USE_PETDRUG_REQ req = new CS_USE_PETDRUG_REQ();
		req.m_ItemID = itemID;
		SDNetGlobal.SendMessage(req);
	}
}
