
/// <summary>
/// GM 命令: 以 '#' 开头的聊天内容作为命令发给服务器, 有权限的由服务器执行.
/// </summary>
public class sdGMCmd
{
	/// <summary>
	/// Sends the trimmed text as a system-channel chat with the GM level from sdUICharacter,
	/// stamped with the main character's name and DBID when one exists.
	/// </summary>
	public static void GMCommand(string strCmd)
	{
		sdChatInfo info = new sdChatInfo();
		info.channelType = (byte)HeaderProto.EChatType.CHAT_TYPE_SYSTEM;
		sdMainChar mainChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
		if (mainChar != null)
		{
			info.from = mainChar.Name;
			info.m_WhoRoleDBID = mainChar.DBID;
		}
		info.m_GmLevel = (byte)Singleton<sdUICharacter>.Instance.gmLevel;
		info.txt = strCmd.Trim();
		sdChatMsg.SendChat(info);
	}
}
