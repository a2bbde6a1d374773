/*
 * Keeps one capped message list per channel plus a shared recent list for the small and middle
 * windows. Both received and self-sent messages go through AddChatInfo, which trims each list to
 * MAX_CHAT_NUM, tracks private senders and unread counts, then refreshes whichever chat windows
 * exist. A separate ten-entry history stores the lines the player sent together with their link
 * data; the two history lists are trimmed independently, so one index pairs a text with its link
 * data only when both were appended together. The On...Chat methods set the window mode and
 * default channel for each kind of scene.
 */
using System.Collections.Generic;
using UnityEngine;
using EChatType = HeaderProto.EChatType;
using EChatDataType = HeaderProto.EChatDataType;

/// <summary>
/// 聊天管理: 各频道的聊天记录, 发送历史(含超链接数据), 当前频道和聊天窗口状态.
/// AddChatInfo 把一条消息放进它的频道列表并刷新小/中/大三个聊天窗口.
/// </summary>
public class sdChatMgr : Singleton<sdChatMgr>
{
	//每个频道最多保留的消息条数
	public const int MAX_CHAT_NUM = 50;
	//发送历史最多条数
	public const int MAX_HISTORY_NUM = 10;

	//大窗口滑入的起点和终点
	public static Vector3 BigPanelBeginPos = new Vector3(-1000f, 0f, 0f);
	public static Vector3 BigPanelEndPos = new Vector3(0f, 0f, 0f);

	//各频道聊天记录
	public List<sdChatInfo> chatListSys = new List<sdChatInfo>();
	public List<sdChatInfo> chatListWorld = new List<sdChatInfo>();
	public List<sdChatInfo> chatListScene = new List<sdChatInfo>();
	public List<sdChatInfo> chatListGuild = new List<sdChatInfo>();
	public List<sdChatInfo> chatListGroup = new List<sdChatInfo>();
	public List<sdChatInfo> chatListPrivate = new List<sdChatInfo>();
	public List<sdChatInfo> chatListApplyTeam = new List<sdChatInfo>();
	public List<sdChatInfo> chatListKeFu = new List<sdChatInfo>();

	//小窗口和中窗口显示的最近消息(所有频道, 最新的在最后)
	List<sdChatInfo> chatListRecent = new List<sdChatInfo>();

	//发送历史和对应的超链接数据
	List<string> chatListTxt = new List<string>();
	List<sdChatLinkTempData> tempLinkTempDataList = new List<sdChatLinkTempData>();

	//正在编辑的超链接
	public sdChatLinkTempData linkTempData = new sdChatLinkTempData();

	/// <summary>
	/// Starts on the world channel, the same default that OnReturnTownChat sets.
	/// </summary>
	public EChatType curChatType = EChatType.CHAT_TYPE_WORLD;
	public string curPrivateToName = string.Empty;
	public EChatWndType m_EChatWndType = EChatWndType.CWT_Town;

	//锁屏时不滚动, 记录锁屏后收到的新消息数
	public bool bIsChatPanelLock = false;
	public int iNewMsgNumber = 0;

	public List<sdChatInfo> GetChatList(EChatType type)
	{
		switch (type)
		{
			case EChatType.CHAT_TYPE_SYSTEM: return chatListSys;
			case EChatType.CHAT_TYPE_WORLD: return chatListWorld;
			case EChatType.CHAT_TYPE_SCENE: return chatListScene;
			case EChatType.CHAT_TYPE_GUILD: return chatListGuild;
			case EChatType.CHAT_TYPE_GROUP: return chatListGroup;
			case EChatType.CHAT_TYPE_PRIVATE: return chatListPrivate;
			case EChatType.CHAT_TYPE_APPLYTEAM: return chatListApplyTeam;
			case EChatType.CHAT_TYPE_KEFU: return chatListKeFu;
		}
		// Unknown channel numbers get null, which makes AddChatInfo drop the message.
		return null;
	}

	public void AddChatInfo(sdChatInfo info)
	{
		EChatType type = (EChatType)info.channelType;
		List<sdChatInfo> list = GetChatList(type);
		if (list == null)
			return;

		list.Add(info);
		// Removing index 0 drops the oldest message, so at 51 entries the list goes back to the
		// newest 50.
		if (list.Count > MAX_CHAT_NUM)
			list.RemoveAt(0);

		//客服消息只在大窗口显示
		if (type != EChatType.CHAT_TYPE_KEFU)
		{
			chatListRecent.Add(info);
			if (chatListRecent.Count > MAX_CHAT_NUM)
				chatListRecent.RemoveAt(0);
		}

		//收到别人的私聊: 记下回复对象, 显示红点
		if (type == EChatType.CHAT_TYPE_PRIVATE && Singleton<sdGlobalDatabase>.Instance.mainChar != null
			&& info.from != Singleton<sdGlobalDatabase>.Instance.mainChar.Name)
		{
			curPrivateToName = info.from;
			Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Type_ChatPrivate);
		}

		// Only messages on the currently selected channel count toward iNewMsgNumber; messages on
		// other channels do not change it.
		if (type == curChatType && bIsChatPanelLock)
			iNewMsgNumber++;

		// Customer-service messages pass false, matching their absence from the recent list.
		RefreshChatPanels(type != EChatType.CHAT_TYPE_KEFU);
	}

	/// <summary>
	/// bNewLine is false only for customer-service messages; then the small and middle panels are
	/// skipped and only the big panel is flagged and redrawn.
	/// </summary>
	void RefreshChatPanels(bool bNewLine)
	{
		if (sdChatControl.m_ChatSmallPanel != null)
		{
			sdChatSmallPanel comp = sdChatControl.m_ChatSmallPanel.GetComponent<sdChatSmallPanel>();
			if (comp != null && bNewLine)
				comp.RefreshChat();
		}
		if (sdChatControl.m_ChatMiddlePanel != null)
		{
			sdChatMiddlePanel comp = sdChatControl.m_ChatMiddlePanel.GetComponent<sdChatMiddlePanel>();
			if (comp != null && bNewLine)
			{
				// Each new line bumps the middle panel's unread counter before it redraws.
				comp.NewMessageCount++;
				comp.RefreshChat();
			}
		}
		if (sdChatControl.m_ChatBigPanel != null)
		{
			sdChatBigPanel comp = sdChatControl.m_ChatBigPanel.GetComponent<sdChatBigPanel>();
			if (comp != null)
			{
				// need_refresh is set even while the panel is locked, so the big panel is marked
				// as having new messages even though its redraw is skipped.
				sdChatBigPanel.need_refresh = true;
				if (!bIsChatPanelLock)
					comp.RefreshChat();
			}
		}
	}

	public void ClearKeFu()
	{
		chatListKeFu.Clear();
	}

	/// <summary>
	/// 最近的 num 条消息的显示文字, 最新的在前 (1: 小窗口, 2: 中窗口).
	/// </summary>
	public List<string> GetMiddleChatInfo(int num)
	{
		List<string> txtList = new List<string>();
		// Walking back from the end gives newest first; with fewer than num messages the list is
		// simply shorter, and num of 0 or less gives an empty list.
		for (int i = chatListRecent.Count - 1; i >= 0 && txtList.Count < num; i--)
		{
			txtList.Add(GetChatText(chatListRecent[i]));
		}
		return txtList;
	}

	public static string GetChannelName(EChatType type)
	{
		switch (type)
		{
			case EChatType.CHAT_TYPE_SYSTEM: return "[系統]";
			case EChatType.CHAT_TYPE_WORLD: return "[世界]";
			case EChatType.CHAT_TYPE_SCENE: return "[場景]";
			case EChatType.CHAT_TYPE_GUILD: return "[公會]";
			case EChatType.CHAT_TYPE_GROUP: return "[隊伍]";
			case EChatType.CHAT_TYPE_PRIVATE: return "[私聊]";
			case EChatType.CHAT_TYPE_APPLYTEAM: return "[組隊]";
			case EChatType.CHAT_TYPE_KEFU: return "[客服]";
		}
		return string.Empty;
	}

	string GetChatText(sdChatInfo info)
	{
		string strChannel = GetChannelName((EChatType)info.channelType);
		// System messages and messages with no sender show as channel plus text, e.g. "[世界]hi";
		// the rest add the sender, e.g. "[世界]A:hi".
		if (info.channelType == (byte)EChatType.CHAT_TYPE_SYSTEM || info.from == string.Empty)
			return strChannel + info.txt;
		return strChannel + info.from + ":" + info.txt;
	}

	//保存发送历史
	public void setChatList(string strChat)
	{
		chatListTxt.Add(strChat);
		// Keeps the ten newest sent lines, with index 0 the oldest.
		if (chatListTxt.Count > MAX_HISTORY_NUM)
			chatListTxt.RemoveAt(0);
	}

	//保存发送历史对应的超链接
	public void setTempLinkTempDataList()
	{
		// Stores a new object filled by Copy rather than linkTempData itself, which stays in use
		// as the editing buffer.
		sdChatLinkTempData data = new sdChatLinkTempData();
		data.Copy(linkTempData);
		tempLinkTempDataList.Add(data);
		if (tempLinkTempDataList.Count > MAX_HISTORY_NUM)
			tempLinkTempDataList.RemoveAt(0);
	}

	public int getChatListNums()
	{
		return chatListTxt.Count;
	}

	public string findChatListTxtByno(int no)
	{
		// An out-of-range index returns an empty string rather than throwing.
		if (no < 0 || no >= chatListTxt.Count)
			return string.Empty;
		return chatListTxt[no];
	}

	public sdChatLinkTempData findTempLinkTempDataByno(int no)
	{
		// An out-of-range index gets a new empty link object instead of null, so callers can read
		// it without a null check.
		if (no < 0 || no >= tempLinkTempDataList.Count)
			return new sdChatLinkTempData();
		return tempLinkTempDataList[no];
	}

	/// <summary>
	/// 主角发一条聊天(公会聚会, 组队邀请等系统生成的消息).
	/// </summary>
	public void MainCharSendChat(EChatType type, string txt, EChatDataType dataType, string userData, string toName = "")
	{
		// Requires mainChar to be set; it is dereferenced directly below.
		sdMainChar mainChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
		sdChatInfo info = new sdChatInfo();
		info.channelType = (byte)type;
		info.from = mainChar.Name;
		info.to = toName;
		info.txt = txt;
		info.m_WhoRoleDBID = mainChar.DBID;
		info.m_GmLevel = (byte)Singleton<sdUICharacter>.Instance.gmLevel;
		info.m_SpeakerVIPLevel = (byte)Singleton<sdMallManager>.Instance.m_iCurrentVIPLevel;
		info.m_WhoSex = (byte)mainChar.Gender;
		info.m_WhoBaseJob = (byte)mainChar.BaseJob;
		info.m_WhoSkinColor = (byte)mainChar.SkinColor;
		info.m_WhoHairStyle = (byte)mainChar.HairStyle;
		info.m_WhoMilitaryLevel = mainChar.MilitaryLevel;
		info.m_WhoLevel = mainChar.Level;
		info.m_WhoGuildDBID = mainChar.GuildID;
		info.m_ChatDataType = (byte)dataType;
		info.m_ChatUserData = userData;

		// Sending and then adding locally shows the message at once; msg_SC_CHAT later drops the
		// server's copy of the main character's own messages, except private voice messages.
		sdChatMsg.SendChat(info);
		AddChatInfo(info);
	}

	//切换聊天窗口模式: 窗口类型, 默认频道, 显示小窗口或中窗口
	void SwitchChat(EChatWndType wndType, EChatType chatType, EChatPanelType panelType)
	{
		m_EChatWndType = wndType;
		curChatType = chatType;
		Singleton<sdChatControl>.Instance.ShowChatPanel(panelType);
	}

	public void OnReturnTownChat()
	{
		// Town opens the small panel on world chat and fight uses the small panel on group chat;
		// every other mode uses the middle panel.
		SwitchChat(EChatWndType.CWT_Town, EChatType.CHAT_TYPE_WORLD, EChatPanelType.chatSmallPanel);
	}

	public void OnFightChat()
	{
		SwitchChat(EChatWndType.CWT_Fight, EChatType.CHAT_TYPE_GROUP, EChatPanelType.chatSmallPanel);
	}

	public void OnPveChat()
	{
		SwitchChat(EChatWndType.CWT_PVE, EChatType.CHAT_TYPE_GROUP, EChatPanelType.chatMiddlePanel);
	}

	public void OnPvpChat()
	{
		SwitchChat(EChatWndType.CWT_PVP, EChatType.CHAT_TYPE_GROUP, EChatPanelType.chatMiddlePanel);
	}

	public void OnGuildChat()
	{
		SwitchChat(EChatWndType.CWT_GUILD, EChatType.CHAT_TYPE_GUILD, EChatPanelType.chatMiddlePanel);
	}

	public void OnGuildWarChat()
	{
		SwitchChat(EChatWndType.CWT_GUILD, EChatType.CHAT_TYPE_GUILD, EChatPanelType.chatMiddlePanel);
	}

	public void OnGuildWarTeammateChat()
	{
		SwitchChat(EChatWndType.CWT_PVE, EChatType.CHAT_TYPE_GROUP, EChatPanelType.chatMiddlePanel);
	}

	public void OnPVP15V15Chat()
	{
		// 15v15 PvP uses the PVP window type but defaults to the guild channel.
		SwitchChat(EChatWndType.CWT_PVP, EChatType.CHAT_TYPE_GUILD, EChatPanelType.chatMiddlePanel);
	}
}
