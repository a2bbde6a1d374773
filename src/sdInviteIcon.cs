/*
 * Shows one team invitation and acts on it. SetInfo stores the team id and type and fills the
 * label with the inviter's name and a place name. AddTeam then either requests 15v15 info (type 5,
 * only while that mode is open) or asks to join the team. Both AddTeam and RemoveInvite drop the
 * invite from the team manager, passing false and true respectively.
 */
using UnityEngine;

public class sdInviteIcon : MonoBehaviour
{
    public UILabel info;
    private ulong teamId;

    //特殊类型
    //副本=0  
    private int type;

    public void AddTeam()
    {
        //判断一下是否活动开启，再跳转界面
        if (type == 5)
        {
            if (Singleton<sdPVP15V15Mgr>.Instance.IsPVP15V15Open())
            {
                sdPVP15V15Msg.Send_CS_15V15_INFO_REQ();
            }
        }
        else
        {
            sdTeamMsg.notifyAddTeam(teamId, (HeaderProto.EDSTeamType)type);
        }
        // The invite is dropped even for type 5 when the mode is closed and no request is sent.
        RemoveInviteByFlag(false);
    }

    private void RemoveInviteByFlag(bool flag)
    {
        Singleton<sdTeamMgr>.Instance.RemoveInvite(teamId, flag);
    }

    public void RemoveInvite()
    {
        RemoveInviteByFlag(true);
    }

    public void SetInfo(TeamInvite invite)
    {
        teamId = invite.teamId;
        type = invite.type;
        if (invite.type == 0)
        {
            sdHashtable copyInfo = sdConfDataMgr.Instance().GetCopyInfo(invite.senceId);
            // The copy's LevelID is matched against the level table, and the name stays empty if
            // no level matches.
            int levelId = (int)copyInfo["LevelID"];
            string copyName = string.Empty;
            for (int i = 0; i < sdLevelInfo.levelInfos.Length; i++)
            {
                if (sdLevelInfo.levelInfos[i].ID == levelId)
                {
                    copyName = sdLevelInfo.levelInfos[i].ShowName;
                    break;
                }
            }
            info.text = string.Format(sdConfDataMgr.Instance().GetShowStr("InvitInfo2"), invite.name, copyName);
        }
        else if (invite.type == 4)
        {
            string copyName = sdConfDataMgr.Instance().GetShowStr("guildwarpvp");
            info.text = string.Format(sdConfDataMgr.Instance().GetShowStr("InvitInfo2"), invite.name, copyName);
        }
        else if (invite.type == 5)
        {
            string copyName = sdConfDataMgr.Instance().GetShowStr("pvp15v15warpvp");
            info.text = string.Format(sdConfDataMgr.Instance().GetShowStr("InvitInfo2"), invite.name, copyName);
        }
        else
        {
            // Any type other than 0, 4 and 5 shows the team PvP name.
            string copyName = sdConfDataMgr.Instance().GetShowStr("TeamPvp");
            info.text = string.Format(sdConfDataMgr.Instance().GetShowStr("InvitInfo2"), invite.name, copyName);
        }
    }
}
