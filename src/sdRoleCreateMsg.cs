/*
 * Registers the handler for the role-creation reply. A nonzero error code is shown in an OK dialog
 * and reported to LoginUI as a failure. Otherwise the new role is selected by its database id.
 */
using System;
using UnityEngine;

public class sdRoleCreateMsg : UnityEngine.Object
{
	//---------------------------------------------------------------------------------------------------
    public sdRoleCreateMsg()
	{
	}
    //---------------------------------------------------------------------------------------------------
	public static bool init()
	{
		// The handler is only reachable after init has run, so init has to be called before a
		// create request can get its reply handled.
		SDNetGlobal.setCallBackFunc(CliProto.GC_CREATEROLE.static_id, new MessageCallback(msg_GC_CREATEROLE));
        return true;
	}
	// 创建成功后选择新角色进入游戏; 失败时提示
	static void msg_GC_CREATEROLE(int iMsgID, ref CMessage msg)
	{
		CliProto.GC_CREATEROLE refMsg = (CliProto.GC_CREATEROLE)msg;
		if (refMsg.m_ErrCode != 0)
		{
			Singleton<sdUICharacter>.Instance.ShowOkMsg("創建角色失敗！(" + refMsg.m_ErrCode + ")", null, false, 0, true);
			LoginUI.CreateRoleFailed();
			return;
		}
		LoginUI.SelectRole(refMsg.m_RoleInfo.m_DBRoleId);
    }
}
