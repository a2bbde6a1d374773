/*
 * Holds plain chat data. sdChatLinkTempData keeps a pending attachment: a name, a type byte and
 * its data as a string, with Reset to empty it and Copy to take another instance's values.
 * sdChatInfo describes one message: its sender, recipient, channel and text, the speaker's
 * profile, an attachment and voice fields.
 */
using System.Xml.Serialization;

using UnityEngine;


public class sdChatLinkTempData
{
    public byte m_ChatDataType = 0;
    public string m_strName = string.Empty;
    public string m_ChatUserData = string.Empty;

    public sdChatLinkTempData() { }

    public void Reset()
    {
        m_strName = string.Empty;
        m_ChatDataType = 0;
        m_ChatUserData = string.Empty;
    }

    /// <summary>
    /// Copy throws NullReferenceException when copyData is null.
    /// </summary>
    public void Copy(sdChatLinkTempData copyData)
    {
        m_strName = copyData.m_strName;
        m_ChatDataType = copyData.m_ChatDataType;
        m_ChatUserData = copyData.m_ChatUserData;
    }
}


public class sdChatInfo
{
    public string from = string.Empty;
	public string to = string.Empty;
	public byte channelType=0;
	public string txt = string.Empty;

    public ulong m_WhoRoleDBID = 0;

    public byte m_GmLevel = 0;
    public byte m_SpeakerVIPLevel = 0;

    public byte m_WhoSex = 0;
    public byte m_WhoBaseJob = 0;

    public byte m_WhoSkinColor = 0;
    public byte m_WhoHairStyle = 0;

    public int m_WhoMilitaryLevel = 0;
    public int m_WhoLevel = 0;

    public ulong m_WhoGuildDBID = 0;

    //聊天附属数据  byte是类型   string 是数据转换为了字符串
    public byte m_ChatDataType = 0;
    public string m_ChatUserData = string.Empty;

    //语音相关
    public string m_VoiceURL = string.Empty;
    public float m_VoiceTime = 0;

    //只用于显示
    public bool m_SysMsg = false;
}
