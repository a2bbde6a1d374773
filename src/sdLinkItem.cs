/*
 * Clickable chat link. SetInfo stores the link type and text and decodes equipment, rune and pet
 * links into cached data. OnClick then acts on the stored type: it can join a team, show an item
 * or rune tip, open a pet panel, or open guild party, guild boss or 15v15 screens.
 */
using UnityEngine;

public class sdLinkItem : MonoBehaviour
{
    sdLinkType linkType;
    sdGameItem gameItem = null;
    sdPetProperty petProp = null;
    string linkInfo = string.Empty;
    

    public void SetInfo(sdLinkType type, string info)
    {
        linkType = type;
        linkInfo = info;
        // Only Equip, Rune and Pet decode anything here. Other types keep whatever item or pet was
        // cached by an earlier call.
        switch (linkType)
        {
            case sdLinkType.Equip:
                {
                    gameItem = sdChatLinkItem_1.GetEquipLinkGameItem(linkInfo);
                    petProp = null;
                }
                break;
            case sdLinkType.Rune:
                {
                    gameItem = sdChatLinkItem_1.GetEquipLinkGameItem(linkInfo);
                    petProp = null;
                }
                break;
            case sdLinkType.Pet:
                {
                    petProp = sdChatLinkItem_1.GetPetLinkProperty(linkInfo);
                    gameItem = null;
                }
                break;
        }
    }
    

    void OnClick()
    {
        if (linkType == sdLinkType.Disabled)
            return;

        switch (linkType)
        {
            case sdLinkType.Group:
                // The first character is the team type digit and the rest is the team ID. For
                // example, "21234" gives type 2 and ID 1234. Both parts must parse as numbers, and
                // an ID of 0 is ignored.
                int type = int.Parse(linkInfo.Substring(0, 1));
                ulong teamid = ulong.Parse(linkInfo.Substring(1));
                if (teamid == 0)
                    return;
                sdTeamMsg.notifyAddTeam(teamid, (HeaderProto.EDSTeamType)type);
                break;
            case sdLinkType.GuildWar:
                int nteamType = int.Parse(linkInfo.Substring(0, 1));
                ulong nteamid = ulong.Parse(linkInfo.Substring(1));
                if (nteamid == 0)
                    return;
                sdTeamMsg.notifyAddTeam(nteamid, (HeaderProto.EDSTeamType)nteamType);
                break;
            case sdLinkType.Equip:
                if (gameItem != null)
                {
                    sdTipWnd_2.chatLinkGameItem = gameItem;
                    // Equipment tips use the TempItem type with ulong.MaxValue as the ID and read
                    // the item from sdTipWnd_2.chatLinkGameItem, which must be set first.
                    Singleton<sdUICharacter>.Instance.ShowTip(TipType.TempItem, ulong.MaxValue, false, false, true);
                }
                break;
            case sdLinkType.Rune:
                if (gameItem != null)
                {
                    sdTipWnd_2.chatLinkGameItem = gameItem;
                    Singleton<sdUICharacter>.Instance.ShowTip(TipType.ChatLinkFuwen, 0, false, false, true);
                }
                break;
            case sdLinkType.Pet:
                if (petProp != null)
                {
                    Singleton<sdUIPetControl>.Instance.ActivePetChatLinkPnl(null, petProp, PetInfoType.ChatType);
                }
                break;
			case sdLinkType.GuildParty:
				// Guild links require a non-zero guild DB ID. Without one, a yellow not-in-guild
				// notice is shown instead.
				if(sdGuildManager.Instance.m_DBID != 0)
				{
					Singleton<sdUICharacter>.Instance.ShowGuildMainWnd(true,false);
					Singleton<sdUICharacter>.Instance.ShowGuildParty(true);
				}
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("您還沒有加入公會。", MSGCOLOR.Yellow);
                }
				break;
            case sdLinkType.GuildBoss:
                if (sdGuildManager.Instance.m_DBID != 0)
                {
                    // For boss links the whole link text is parsed as the boss level.
                    int nBossLev = int.Parse(linkInfo);
                    Singleton<sdGuildBossControl>.Instance.ActiveGuildBossWnd(null, nBossLev);
                }
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("您還沒有加入公會。", MSGCOLOR.Yellow);
                }
                break;
            case sdLinkType.PVP15V15:
                if (sdGuildManager.Instance.m_DBID != 0)
                {
                    // When the 15v15 mode is not open, the click does nothing.
                    if (sdPVP15V15Mgr.Instance.IsPVP15V15Open())
                    {
                        sdPVP15V15Msg.Send_CS_15V15_INFO_REQ();
                    }        
                }
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("您還沒有加入公會。", MSGCOLOR.Yellow);
                }
                break;
        }
    }
}
