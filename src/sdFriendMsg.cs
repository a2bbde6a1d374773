/*
 * Binds friend messages to handlers that turn server role records into sdFriend objects and store
 * them in sdFriendMgr or sdRefereeMgr, and offers senders for search, add and referee requests.
 * Search is paged: notifyQueryRole records the page and clears isReceive. The ack starts a fresh
 * list on page 0 and appends on later pages. It sets isReceive only while more pages remain.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using static CliProto;
using static HeaderProto;

/// <summary>
/// 好友消息: 好友列表, 查找玩家, 添加好友, 支援好友, 推荐人查找和绑定.
/// </summary>
public class sdFriendMsg
{
	public static bool init()
	{
		SDGlobal.Log("sdFriendMsg.init");
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_FRIENDS_LIST_NTF, msg_SC_FRIENDS_LIST_NTF);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_QUERY_ROLE_ACK, msg_SC_QUERY_ROLE_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_ADD_FRIEND_ACK, msg_SC_ADD_FRIEND_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_FRIEND_ASSIST_LIST_ACK, msg_SC_FRIEND_ASSIST_LIST_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_RECOMMEND_QUERY_ROLE_ACK, msg_SC_RECOMMEND_QUERY_ROLE_ACK);
		return true;
	}

	/// <summary>
	/// Both record types carry the same fields, so both overloads forward to the field-by-field
	/// ToFriend.
	/// </summary>
	static sdFriend ToFriend(SSimpleFriendInfo i)
	{
		return ToFriend(i.m_RoleDBID, i.m_Name, i.m_Level, i.m_Attack, i.m_Job, i.m_Sex, i.m_HairStyle, i.m_SkinColor, i.m_IsOnline, i.m_VIP, i.m_MiLevel);
	}

	static sdFriend ToFriend(SFriendInfo i)
	{
		return ToFriend(i.m_RoleDBID, i.m_Name, i.m_Level, i.m_Attack, i.m_Job, i.m_Sex, i.m_HairStyle, i.m_SkinColor, i.m_IsOnline, i.m_VIP, i.m_MiLevel);
	}

	//参数按 sdFriend 的字段顺序; 排行榜(sdRankListMgr)也用
	public static sdFriend ToFriend(ulong id, byte[] name, int level, uint power, byte job, byte gender, byte hairStyle, byte color, byte isOnline, int vipLevel, int militaryLevel)
	{
		sdFriend f = new sdFriend();
		f.id = id.ToString();
		// Trim('\0') removes NUL characters from both ends of the decoded text, such as padding
		// after the name.
		f.name = Encoding.UTF8.GetString(name).Trim('\0');
		f.level = level.ToString();
		f.power = power.ToString();
		f.job = job;
		f.gender = gender;
		f.hairStyle = hairStyle;
		f.color = color;
		// Only the byte value 1 counts as online; any other value is offline.
		f.isOnline = isOnline == 1;
		f.vipLevel = vipLevel;
		f.militaryLevel = militaryLevel;
		return f;
	}

	static void msg_SC_FRIENDS_LIST_NTF(int iMsgID, ref CMessage msg)
	{
		SC_FRIENDS_LIST_NTF kRecvMsg = (SC_FRIENDS_LIST_NTF)msg;
		List<sdFriend> list = new List<sdFriend>();
		// Only the first m_Count entries are read, and the rebuilt list replaces the previous
		// friend list entirely.
		for (int i = 0; i < kRecvMsg.m_Info.m_Count; i++)
		{
			list.Add(ToFriend(kRecvMsg.m_Info.m_List[i]));
		}
		Singleton<sdFriendMgr>.Instance.SetFriendList(list);
	}

	//模糊查找玩家, page 从0开始
	public static void notifyQueryRole(string name, int page)
	{
		CS_QUERY_ROLE_REQ kSendMsg = new CS_QUERY_ROLE_REQ();
		kSendMsg.m_Info.m_Page = (uint)page;
		kSendMsg.m_Info.m_KeyWords = Encoding.UTF8.GetBytes(name);
		SDNetGlobal.SendMessage(kSendMsg);
		// The page and flag are set right after sending, before any reply arrives.
		Singleton<sdFriendMgr>.Instance.curPage = page;
		Singleton<sdFriendMgr>.Instance.isReceive = false;
	}

	static void msg_SC_QUERY_ROLE_ACK(int iMsgID, ref CMessage msg)
	{
		SC_QUERY_ROLE_ACK kRecvMsg = (SC_QUERY_ROLE_ACK)msg;
		sdFriendMgr mgr = Singleton<sdFriendMgr>.Instance;
		// Page 0 starts a new result list; later pages append, so results build up across pages.
		if (kRecvMsg.m_Info.m_Page == 0)
			mgr.m_SearchList.Clear();
		for (int i = 0; i < kRecvMsg.m_Info.m_Count; i++)
		{
			mgr.m_SearchList.Add(ToFriend(kRecvMsg.m_Info.m_Lists[i]));
		}
		mgr.curPage = (int)kRecvMsg.m_Info.m_Page;
		//最后一页之后不再翻页
		mgr.isReceive = kRecvMsg.m_Info.m_Page + 1 < kRecvMsg.m_Info.m_TotalPage;
	}

	//按名字添加好友
	public static void notifyAddFri(string name)
	{
		CS_ADD_FRIEND_REQ kSendMsg = new CS_ADD_FRIEND_REQ();
		kSendMsg.m_Info.m_AddType = 0;
		kSendMsg.m_Info.m_Name = Encoding.UTF8.GetBytes(name);
		SDNetGlobal.SendMessage(kSendMsg);
	}

	static void msg_SC_ADD_FRIEND_ACK(int iMsgID, ref CMessage msg)
	{
		SC_ADD_FRIEND_ACK kRecvMsg = (SC_ADD_FRIEND_ACK)msg;
		// Any nonzero result shows the failure line and adds nobody.
		if (kRecvMsg.m_Info.m_Result != 0)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("添加好友失敗！", Color.yellow, 0, false);
			return;
		}
		for (int i = 0; i < kRecvMsg.m_Info.m_Count; i++)
		{
			// Each returned friend goes through AddFriend, which replaces an entry with the same
			// id.
			Singleton<sdFriendMgr>.Instance.AddFriend(ToFriend(kRecvMsg.m_Info.m_Friends[i]));
		}
		Singleton<sdUICharacter>.Instance.ShowMsgLine("添加好友成功！", Color.yellow, 0, false);
	}

	static void msg_SC_FRIEND_ASSIST_LIST_ACK(int iMsgID, ref CMessage msg)
	{
		SC_FRIEND_ASSIST_LIST_ACK kRecvMsg = (SC_FRIEND_ASSIST_LIST_ACK)msg;
		System.Collections.Hashtable list = Singleton<sdFriendMgr>.Instance.GetFightList();
		// The table is emptied before refilling, so friends missing from this ack are dropped; for
		// a duplicate id, the last entry wins.
		list.Clear();
		for (int i = 0; i < kRecvMsg.m_Count; i++)
		{
			sdFriend f = ToFriend(kRecvMsg.m_Assistors[i].m_Assistor.m_Info);
			list[f.id] = f;
		}
	}

	//查找推荐人
	public static void notifyConfirmQueryReferee(string name)
	{
		CS_RECOMMEND_QUERY_ROLE_REQ kSendMsg = new CS_RECOMMEND_QUERY_ROLE_REQ();
		kSendMsg.m_Req.m_KeyWords = Encoding.UTF8.GetBytes(name);
		SDNetGlobal.SendMessage(kSendMsg);
	}

	static void msg_SC_RECOMMEND_QUERY_ROLE_ACK(int iMsgID, ref CMessage msg)
	{
		SC_RECOMMEND_QUERY_ROLE_ACK kRecvMsg = (SC_RECOMMEND_QUERY_ROLE_ACK)msg;
		// Only the found role's base info is passed on.
		Singleton<sdRefereeMgr>.Instance.RefreshRefereeInfo(kRecvMsg.m_Info.m_BaseInfo);
	}

	//绑定推荐人
	public static void notifyConfirmRefereeBind(int id)
	{
		CS_RECOMMEND_BIND_REQ kSendMsg = new CS_RECOMMEND_BIND_REQ();
		kSendMsg.m_DBIdx = id;
		SDNetGlobal.SendMessage(kSendMsg);
	}
}
