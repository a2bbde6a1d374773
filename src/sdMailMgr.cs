/*
 * Keeps the client's copy of the mail list the server pushes and a flag for whether the mail
 * button should flash. init has to run before the first list notify arrives. The handler then
 * replaces the whole list and recomputes the flag from the new contents.
 */
using System.Collections.Generic;
using static CliProto;
using static HeaderProto;

/// <summary>
/// 邮件管理: 服务器通知的邮件列表; 有未读邮件(阅读时间为0)时邮件按钮需要闪烁.
/// </summary>
public class sdMailMgr : Singleton<sdMailMgr>
{
	public List<SMailDetail> m_MailList = new List<SMailDetail>();
	public bool m_bMailNeedFlash = false;

	public static bool init()
	{
		SDGlobal.Log("sdMailMgr.init");
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_MAIL_LIST_NTF, msg_SC_MAIL_LIST_NTF);
		return true;
	}

	static void msg_SC_MAIL_LIST_NTF(int iMsgID, ref CMessage msg)
	{
		SC_MAIL_LIST_NTF kRecvMsg = (SC_MAIL_LIST_NTF)msg;
		sdMailMgr mgr = Singleton<sdMailMgr>.Instance;
		mgr.m_MailList.Clear();
		// Only the first m_Count entries of m_Mails are copied. The list was cleared just before,
		// so each notify replaces the old mail list instead of adding to it.
		for (int i = 0; i < kRecvMsg.m_List.m_Count; i++)
		{
			mgr.m_MailList.Add(kRecvMsg.m_List.m_Mails[i]);
		}
		mgr.ResetMailNeedFlash();
	}

	public int GetUnReadMailCount()
	{
		int count = 0;
		foreach (SMailDetail mail in m_MailList)
		{
			if (mail.m_ReadTime == 0)
				count++;
		}
		return count;
	}

	public void ResetMailNeedFlash()
	{
		// The flag turns off only when no mail in the current list is unread, so it must be
		// recomputed after every list change.
		m_bMailNeedFlash = GetUnReadMailCount() > 0;
	}
}
