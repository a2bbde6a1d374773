/*
 * Drives a popup for acting on another player in town, where several players may share one name.
 * ShowCharacter receives the matching players and, with exactly one match, goes straight to the
 * single-player view; otherwise it lists them and hides every action button. Clicking a listed
 * entry runs ChooseChar, which stores its index in m_charIndex and shows that player alone, with
 * only the buttons that apply stacked from the top. Each action handler reads
 * actorlst[m_charIndex] and sends the matching request, and Close hides the popup through
 * sdUICharacter. ShowCharacter has to run before any action handler, since they all read actorlst.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using static HeaderProto;

/// <summary>
/// Data for one player shown in the popup; Reset sets every field back to zero or the empty string.
/// </summary>
public class charInfo
{
    public UInt64 DBID;
    public string name = string.Empty;
    public int level;
    /// <summary>
    /// Zero means the player has no guild, which ShowOneCharcter tests to choose the guild buttons.
    /// </summary>
    public UInt64 guildID;
    public int job;
    public int militaryLevel;

    public charInfo()
    {

    }

    public void Reset()
    {
        DBID = 0;
        name = string.Empty;
        level = 0;
        guildID = 0;
        job = 0;
        militaryLevel = 0;
    }
};


public class sdTownInteraction : MonoBehaviour
{
    /// <summary>
    /// Entry slots named character0 to character2; ShowCharacter fills slot j with actorlst[j].
    /// </summary>
    GameObject[] character = new GameObject[3];
    /// <summary>
    /// Buttons in fixed order: 0 add friend, 1 equipment, 2 invite to guild, 3 apply to guild, 4
    /// chat, 5 PK, 6 invite to team; handlers and layout use these indexes.
    /// </summary>
    GameObject[] btn = new GameObject[7];
    GameObject lb_title;

    private List<charInfo> actorlst;	//所有具有相同ID的玩家列表
    /// <summary>
    /// Index into actorlst of the player the buttons act on; ShowCharacter resets it to 0.
    /// </summary>
    private int m_charIndex;			//當前角色Index

    void Awake()
    {
        // Looks up the instantiated popup by its clone name, so it must already be in the scene
        // when Awake runs.
        GameObject obj = GameObject.Find("TownInteraction(Clone)");

        lb_title = obj.transform.FindChild("lb_title").gameObject;

        for (int i = 0; i < character.Length; ++i)
        {
            character[i] = obj.transform.FindChild("character" + i.ToString()).gameObject;
            // Every slot shares ChooseChar, which tells them apart by object name.
            UIEventListener.Get(character[i]).onClick = ChooseChar;
        }
        btn[0] = obj.transform.FindChild("btn_addfriend").gameObject;
        btn[1] = obj.transform.FindChild("btn_equip").gameObject;
        btn[2] = obj.transform.FindChild("btn_inviteguild").gameObject;
        btn[3] = obj.transform.FindChild("btn_applyguild").gameObject;
        btn[4] = obj.transform.FindChild("btn_chat").gameObject;
        btn[5] = obj.transform.FindChild("btn_pk").gameObject;
        btn[6] = obj.transform.FindChild("btn_inviteteam").gameObject;


        // Clicking the background closes the popup.
        UIEventListener.Get(obj.transform.FindChild("bg").gameObject).onClick = Close;
        UIEventListener.Get(btn[0]).onClick = AddFriend;
        UIEventListener.Get(btn[1]).onClick = Equip;
        UIEventListener.Get(btn[2]).onClick = InviteGuild;
        UIEventListener.Get(btn[3]).onClick = ApplyGuild;
        UIEventListener.Get(btn[4]).onClick = ChatPrivate;
        UIEventListener.Get(btn[5]).onClick = PK;
        UIEventListener.Get(btn[6]).onClick = InviteTeam;
    }


    // Use this for initialization
    void Start()
    {

    }

    void ChooseChar(GameObject obj)
    {
        string name = obj.name;
        // "character" is nine characters long, so Substring(9) keeps the numeric suffix:
        // "character2" gives 2, which indexes actorlst directly because slot j shows actorlst[j].
        name = name.Substring(9);
        m_charIndex = int.Parse(name);
        ShowOneCharcter(m_charIndex);
    }

    void AddFriend(GameObject obj)
    {
        // Sends the friend request only when the index points inside the list.
        if (m_charIndex >= 0 && m_charIndex < actorlst.Count)
        {
            sdFriendMsg.notifyAddFri(actorlst[m_charIndex].name);
        }
    }

    void ChatPrivate(GameObject obj)
    {
        sdUICharacter.Instance.ChangeChatToPrivate(actorlst[m_charIndex].name);
        // Close ignores its argument, so null is passed.
        Close(null);
    }

    void InviteTeam(GameObject obj)
    {
        sdUICharacter.Instance.SendInviteInfo(actorlst[m_charIndex].name);
        Close(null);
        sdUICharacter.Instance.ShowMsgLine("已發送組隊邀請！", MSGCOLOR.Yellow);
    }

    void PK(GameObject obj)
    {
        // Sparring requests are only allowed on the world map level; elsewhere a message is shown
        // and nothing is sent.
        if (sdGameLevel.instance.levelType != sdGameLevel.LevelType.WorldMap)
        {
            sdUICharacter.Instance.ShowMsgLine("只有在主城中才能發起切磋邀請！", MSGCOLOR.Yellow);
            return;
        }

        if (m_charIndex >= 0 && m_charIndex < actorlst.Count)
        {
            // Trim strips leading and trailing '\0' characters, so a name padded with them is
            // stored bare in SOLO_NAME before the request is sent by DBID.
            sdGlobalDatabase.Instance.SOLO_NAME = actorlst[m_charIndex].name.Trim(new char[] { '\0' });
            sdActorMsg.sendSOLO_APPLY_REQ(actorlst[m_charIndex].DBID);
        }
    }

    void Equip(GameObject obj)
    {
        // Requests the selected player's role information by DBID.
        sdGuildMsg.Send_CS_ROLE_INF_REQ(actorlst[m_charIndex].DBID, 104, -400);
    }

    void InviteGuild(GameObject obj)
    {
        // Targets below sdGuildManager.ms_JoinLevel get a message instead of an invitation.
        if (actorlst[m_charIndex].level < sdGuildManager.ms_JoinLevel)
        {
            sdUICharacter.Instance.ShowMsgLine("該玩家等級低於15級，無法邀請入會！", MSGCOLOR.Yellow);
            return;
        }
        // The invitation carries the target's DBID and name plus this player's own guild DBID and
        // name from sdGuildManager.
        sdGuildMsg.Send_CS_GUILD_QUICKADD_REQ(1, actorlst[m_charIndex].DBID, actorlst[m_charIndex].name, sdGuildManager.Instance.m_DBID, sdGuildManager.Instance.m_name);
    }

    void ApplyGuild(GameObject obj)
    {
        //申請的等級已作限制
        if (sdGlobalDatabase.Instance.mainChar != null && sdGlobalDatabase.Instance.mainChar.Level < sdGuildManager.ms_JoinLevel)
        {
            sdUICharacter.Instance.ShowMsgLine("您的等級低於15級，無法申請入會！", MSGCOLOR.Yellow);
            return;
        }
        // The apply button only shows when the target has a guild and this player has none, so
        // guildID here is nonzero when it comes from the button.
        sdGuildMsg.Send_CSID_GUILD_ENTER_REQ(actorlst[m_charIndex].guildID);
    }

    public void Close(GameObject obj)
    {
        // Hides the popup by passing false, no list and zero to sdUICharacter.
        sdUICharacter.Instance.ShowTownInteraction(false, null, 0);
    }

    /// <summary>
    /// 顯示一個角色
    /// </summary>
    void ShowOneCharcter(int charIndex)
    {
        // Single view always reuses slot 0 at the top, whichever index was chosen, and hides the
        // other slots.
        lb_title.SetActive(false);
        character[0].transform.localPosition = new Vector3(0, 180, 0);
        character[0].SetActive(true);
        UILabel lb_name = character[0].transform.FindChild("lb_name").GetComponent<UILabel>();
        lb_name.text = actorlst[charIndex].name;
        lb_name.color = sdConfDataMgr.Instance().GetMilitaryColor(actorlst[charIndex].militaryLevel);
        UILabel lb_level = character[0].transform.FindChild("lb_level").GetComponent<UILabel>();
        lb_level.text = "Lv." + actorlst[charIndex].level;
        UISprite sprite_head = character[0].transform.FindChild("Sprite_head_bg").FindChild("sprite_head").GetComponent<UISprite>();
        sdConfDataMgr.Instance().LoadJobAtlas(actorlst[charIndex].job, sprite_head);
        for (int i = 1; i < character.Length; ++i)
        {
            character[i].SetActive(false);
        }

        // num counts visible buttons; each one goes to y = 90 - 70 * num, so they stack downward
        // with no gaps, e.g. for a player already a friend, equipment sits at 90, chat at 20 and
        // PK at -50.
        int num = 0; //已有幾個按鈕顯示
        if (!sdFriendMgr.Instance.IsFriend(actorlst[charIndex].name))	//不是好友，加號顯示
        {
            btn[0].SetActive(true);
            btn[0].transform.localPosition = new Vector3(0, 90 - 70 * num, 0);
            ++num;
        }
        else
        {
            btn[0].SetActive(false);
        }

        btn[1].SetActive(true);
        btn[1].transform.localPosition = new Vector3(0, 90 - 70 * num, 0);
        ++num;

        btn[4].SetActive(true);
        btn[4].transform.localPosition = new Vector3(0, 90 - 70 * num, 0);
        ++num;

        btn[5].SetActive(true);
        btn[5].transform.localPosition = new Vector3(0, 90 - 70 * num, 0);
        ++num;

        // Team invitation is offered only while this player is in a team (CurTeamId nonzero).
        if (sdTeamMgr.Instance.CurTeamId != 0)
        {
            btn[6].SetActive(true);
            btn[6].transform.localPosition = new Vector3(0, 90 - 70 * num, 0);
            ++num;
        }
        else
        {
            btn[6].SetActive(false);
        }

        // Invite shows only when the target has no guild and this player is president or vice
        // president of one; apply shows only when the target has a guild and this player has none.
        // Neither increments num, as at most one of them shows and it comes last.
        if (actorlst[charIndex].guildID == 0)	//對方無公會
        {
            if (sdGuildManager.Instance.m_DBID == 0)	//自己也無公會
            {
                btn[2].SetActive(false);
                btn[3].SetActive(false);
            }
            else if (sdGuildManager.Instance.m_position == EGuildPosition.EGuildPosition_President || sdGuildManager.Instance.m_position == EGuildPosition.EGuildPosition_VicePresident)	//自己公會會長或副會長
            {
                btn[2].SetActive(true);
                btn[2].transform.localPosition = new Vector3(0, 90 - 70 * num, 0);
                btn[3].SetActive(false);
            }
            else
            {
                btn[2].SetActive(false);
                btn[3].SetActive(false);
            }
        }
        else
        {
            if (sdGuildManager.Instance.m_DBID == 0)	//自己無公會
            {
                btn[2].SetActive(false);
                btn[3].SetActive(true);
                btn[3].transform.localPosition = new Vector3(0, 90 - 70 * num, 0);
            }
            else
            {
                btn[2].SetActive(false);
                btn[3].SetActive(false);
            }
        }
    }

    /// <summary>
    /// 顯示重名角色
    /// </summary>
    public void ShowCharacter(List<charInfo> lst)
    {
        // Index 0 makes the single-match view and the handlers target the first entry.
        m_charIndex = 0;
        actorlst = lst;
        if (actorlst.Count == 1)
        {
            ShowOneCharcter(m_charIndex);
        }
        else
        {
            // With several matches no action applies yet, so all buttons stay hidden until
            // ChooseChar picks one.
            for (int i = 0; i < btn.Length; ++i)
            {
                btn[i].SetActive(false);
            }
            lb_title.SetActive(true);
            int j = 0;
            for (; j < actorlst.Count; ++j)
            {
                // Entries sit at y = 130, 0 and -130 for j = 0, 1 and 2.
                character[j].transform.localPosition = new Vector3(0, 130 - 130 * j, 0);
                character[j].SetActive(true);
                UILabel lb_name = character[j].transform.FindChild("lb_name").GetComponent<UILabel>();
                lb_name.text = actorlst[j].name;
                lb_name.color = sdConfDataMgr.Instance().GetMilitaryColor(actorlst[j].militaryLevel);
                UILabel lb_level = character[j].transform.FindChild("lb_level").GetComponent<UILabel>();
                lb_level.text = "Lv." + actorlst[j].level;
                UISprite sprite_head = character[j].transform.FindChild("Sprite_head_bg").FindChild("sprite_head").GetComponent<UISprite>();
                sdConfDataMgr.Instance().LoadJobAtlas(actorlst[j].job, sprite_head);
            }
            // Slots beyond the list length are hidden.
            for (; j < character.Length; ++j)
            {
                character[j].SetActive(false);
            }
        }
    }
}
