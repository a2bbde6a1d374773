/*
 * Converts chat between sdChatInfo and network messages. init must run first so that the two
 * receive handlers are registered. SendChat encodes the string fields as UTF-8 bytes; msg_SC_CHAT
 * decodes them, strips NUL characters, unpacks voice data, drops the server's copy of the main
 * character's own messages and passes the rest to sdChatMgr.AddChatInfo. msg_SC_CHAT_ACK only
 * reports send failures.
 */
using System;
using System.Text;
using UnityEngine;
using static CliProto;
using static HeaderProto;

/// <summary>
/// 聊天消息: SendChat 把 sdChatInfo 打包成 CS_CHAT 发出, 收到的 SC_CHAT 转成 sdChatInfo 交给 sdChatMgr.
/// </summary>
public class sdChatMsg
{
	public static bool init()
	{
		SDGlobal.Log("sdChatMsg.init");
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_CHAT, msg_SC_CHAT);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_CHAT_ACK, msg_SC_CHAT_ACK);
		return true;
	}

	public static bool SendChat(sdChatInfo info)
	{
		CS_CHAT kSendMsg = new CS_CHAT();
		// Fills the m_Chat object that the new message already holds instead of creating one.
		SCHAT chat = kSendMsg.m_Chat;
		chat.m_ChatType = info.channelType;
		chat.m_Who = Encoding.UTF8.GetBytes(info.from);
		chat.m_WhoRoleDBID = info.m_WhoRoleDBID;
		chat.m_ToWho = Encoding.UTF8.GetBytes(info.to);
		chat.m_Content = Encoding.UTF8.GetBytes(info.txt);
		chat.m_GmLevel = info.m_GmLevel;
		chat.m_SpeakerVIPLevel = info.m_SpeakerVIPLevel;
		chat.m_WhoSex = info.m_WhoSex;
		chat.m_WhoBaseJob = info.m_WhoBaseJob;
		chat.m_WhoSkinColor = info.m_WhoSkinColor;
		chat.m_WhoHairStyle = info.m_WhoHairStyle;
		chat.m_WhoLevel = info.m_WhoLevel;
		chat.m_WhoGuildDBID = info.m_WhoGuildDBID;
		chat.m_WhoMilitaryLevel = info.m_WhoMilitaryLevel;
		chat.m_ChatDataType = info.m_ChatDataType;
		chat.m_ChatUserData = Encoding.UTF8.GetBytes(info.m_ChatUserData);
		SDNetGlobal.SendMessage(kSendMsg);
		return true;
	}

	static void msg_SC_CHAT(int iMsgID, ref CMessage msg)
	{
		SC_CHAT kRecvMsg = (SC_CHAT)msg;
		SCHAT chat = kRecvMsg.m_Chat;

		sdChatInfo info = new sdChatInfo();
		info.channelType = chat.m_ChatType;
		// Trimming '\0' removes NUL characters at either end of the decoded text.
		info.from = Encoding.UTF8.GetString(chat.m_Who).Trim('\0');
		info.to = Encoding.UTF8.GetString(chat.m_ToWho).Trim('\0');
		info.txt = Encoding.UTF8.GetString(chat.m_Content).Trim('\0');
		info.m_WhoRoleDBID = chat.m_WhoRoleDBID;
		info.m_GmLevel = chat.m_GmLevel;
		info.m_SpeakerVIPLevel = chat.m_SpeakerVIPLevel;
		info.m_WhoSex = chat.m_WhoSex;
		info.m_WhoBaseJob = chat.m_WhoBaseJob;
		info.m_WhoSkinColor = chat.m_WhoSkinColor;
		info.m_WhoHairStyle = chat.m_WhoHairStyle;
		info.m_WhoLevel = chat.m_WhoLevel;
		info.m_WhoGuildDBID = chat.m_WhoGuildDBID;
		info.m_WhoMilitaryLevel = chat.m_WhoMilitaryLevel;
		info.m_ChatDataType = chat.m_ChatDataType;
		info.m_ChatUserData = Encoding.UTF8.GetString(chat.m_ChatUserData).Trim('\0');

		//语音消息: 附属数据为 "时长|地址"
		if (info.m_ChatDataType == (byte)EChatDataType.CHAT_DATA_TYPE_VOICE)
		{
			// Data with no '|' leaves the voice time and URL unset; e.g. "3.5|url" gives time 3.5
			// and URL "url".
			string[] strs = info.m_ChatUserData.Split('|');
			if (strs.Length > 1)
			{
				info.m_VoiceTime = Convert.ToSingle(strs[0]);
				info.m_VoiceURL = strs[1];
			}
		}

		//自己发的消息发送时已加入列表 (私聊语音除外, 发送时没有加入)
		bool bPrivateVoice = info.channelType == (byte)EChatType.CHAT_TYPE_PRIVATE
			&& info.m_ChatDataType == (byte)EChatDataType.CHAT_DATA_TYPE_VOICE;
		// A DBID of 0 is never matched to the main character, so such messages are always added.
		if (!bPrivateVoice && info.m_WhoRoleDBID != 0 && Singleton<sdGlobalDatabase>.Instance.mainChar != null
			&& info.m_WhoRoleDBID == Singleton<sdGlobalDatabase>.Instance.mainChar.DBID)
			return;

		//别人的组队/公会语音, 设置开着时排队自动播放
		if (info.m_ChatDataType == (byte)EChatDataType.CHAT_DATA_TYPE_VOICE)
		{
			// Voice messages on other channels, or with the matching setting off, are only added
			// to the lists.
			if (info.channelType == (byte)EChatType.CHAT_TYPE_GROUP && sdGlobalDatabase.m_team_voice)
				Singleton<sdVoiceMgr>.Instance.voice_queue_team.Enqueue(new VoiceItem(info.m_VoiceTime, info.m_VoiceURL, EChatType.CHAT_TYPE_GROUP));
			else if (info.channelType == (byte)EChatType.CHAT_TYPE_GUILD && sdGlobalDatabase.m_guild_voice)
				Singleton<sdVoiceMgr>.Instance.voice_queue_guild.Enqueue(new VoiceItem(info.m_VoiceTime, info.m_VoiceURL, EChatType.CHAT_TYPE_GUILD));
		}

		Singleton<sdChatMgr>.Instance.AddChatInfo(info);
	}

	static void msg_SC_CHAT_ACK(int iMsgID, ref CMessage msg)
	{
		SC_CHAT_ACK kRecvMsg = (SC_CHAT_ACK)msg;
		// Error 0 means success and shows nothing; a positive cooldown fills the ChatTime show
		// string with m_CooldownTime, and any other failure shows a generic line.
		if (kRecvMsg.m_Error != 0)
		{
			if (kRecvMsg.m_CooldownTime > 0)
				Singleton<sdUICharacter>.Instance.ShowMsgLine(string.Format(sdConfDataMgr.Instance().GetShowStr("ChatTime"), kRecvMsg.m_CooldownTime), Color.yellow, 0, false);
			else
				Singleton<sdUICharacter>.Instance.ShowMsgLine("發送失敗！", Color.yellow, 0, false);
		}
	}
}
