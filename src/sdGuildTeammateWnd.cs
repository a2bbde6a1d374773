/*
 * Drives the guild-war team window. Awake caches the five member slots and wires the buttons.
 * Refresh then redraws each slot from sdTeamMgr.Instance.teamerInfo, rebuilds 3D avatars
 * asynchronously and lays out the attack digits from sprites. m_nLoadingAvatar counts pending
 * avatar loads; each finished load calls ShowAvatarVisible, which reveals that avatar and hides
 * the small loading indicator once the count returns to zero. The button handlers send team
 * messages for leaving, kicking and starting the match, and limit how often the guild chat invite
 * is sent. Refresh must run after Awake because it reads the cached slot arrays.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
public class sdGuildTeammateWnd : MonoBehaviour {

    /// <summary>
    /// Number of avatars whose load Refresh has started and ShowAvatarVisible has not yet
    /// confirmed.
    /// </summary>
    private int m_nLoadingAvatar;
	private static int ShuziSize = 24;
    /// <summary>
    /// Member count Pk_Click requires before it sends the start request.
    /// </summary>
    public static int TEAM2_ROLE_FULL = 5;
    GameObject m_shuzi;//战力框
    GameObject m_btnFindRival;
    /// <summary>
    /// Indexed by slot 0 to 4 and filled in Awake: m_transChar from the children named character0
    /// to character4, m_uiAvatar from each slot's Sprite_avatar child.
    /// </summary>
    GameObject[] m_uiAvatar = new GameObject[5];
    Transform[] m_transChar = new Transform[5];
    /// <summary>
    /// Starts at -30 so the first invite click normally passes the 30-second check in Invite_Click.
    /// </summary>
    float m_lastNotifyTime = -30.0f;

    void Awake()
    {
        GameObject btnFind = gameObject.transform.FindChild("Sprite_bottom/btn_bg").gameObject;
        UIEventListener.Get(btnFind).onClick = Pk_Click;

        GameObject btnClose = gameObject.transform.FindChild("FullscreenFrame/btn_close").gameObject;
        UIEventListener.Get(btnClose).onClick = Close_Click;

        GameObject btnInvite = gameObject.transform.FindChild("btn_invite").gameObject;
        UIEventListener.Get(btnInvite).onClick = Invite_Click;

        GameObject question = gameObject.transform.FindChild("Sprite_question").gameObject;
        UIEventListener.Get(question).onClick = Question_Click;

        for (int i = 0; i < 5; ++i)
        {
            m_transChar[i] = gameObject.transform.FindChild("character" + i.ToString());
			m_uiAvatar[i] = m_transChar[i].FindChild("Sprite_avatar").gameObject;
        }

        m_shuzi = gameObject.transform.FindChild("Sprite_shuzi").gameObject;
        // Same object as the Pk_Click button found above; Refresh shows it only when the viewer
        // holds slot 0.
        m_btnFindRival = gameObject.transform.FindChild("Sprite_bottom/btn_bg").gameObject;
    }
	void Question_Click(GameObject obj)
    {
        sdUICharacter.Instance.ShowGuildActivityIntroduce(true, 3, -200);
    }
    public void Close_Click(GameObject obj)
	{
        // The leave notice goes out first on both paths. The window then either leaves the
        // guild-war level for the main city or swaps back to the team list for the current war
        // scene.
        sdTeamMsg.notifyLeaveTeam(sdTeamMgr.Instance.CurTeamId, HeaderProto.EDSTeamType.DSTEAM_TYPE_GUILDPVP);
        if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar)
        {
            sdUICharacter.JumpToMainCity();
        }
        else
        {
            sdUICharacter.Instance.ShowGuildWarTeammateWnd(false);
            sdUICharacter.Instance.ShowGuildWarTeamlistWnd(true, sdGuildManager.Instance.m_WarSceneID);
        }
    }
    void Invite_Click(GameObject obj)
    {
        // The guild chat announcement is sent at most once per 30 unscaled seconds, so time scale
        // does not affect the limit; the invite window still opens on every click.
        if (Time.unscaledTime - m_lastNotifyTime > 30.0f)
        {
            m_lastNotifyTime = Time.unscaledTime;
            sdChatMgr.Instance.MainCharSendChat(HeaderProto.EChatType.CHAT_TYPE_GUILD, sdConfDataMgr.Instance().GetShowStr("creatguildwar"), HeaderProto.EChatDataType.CHAT_DATA_TYPE_GUILDWAR, 4.ToString() + sdTeamMgr.Instance.CurTeamId.ToString());
        }
        sdUICharacter.Instance.ShowInviteWnd(true, 0, 0, -300);
    }
    void Pk_Click(GameObject obj)
    {
        // Starting needs a full team: with 4 of 5 members a tip line is shown and no request goes
        // out.
        if (sdTeamMgr.Instance.CurTeamNum < TEAM2_ROLE_FULL)
        {
            sdUICharacter.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("guildtip"), MSGCOLOR.Yellow);
            return;
        }
        sdTeamMgr.Instance.BeginGame(sdTeamMgr.Instance.CurSenceId,
            sdTeamMgr.Instance.CurTeamId, HeaderProto.EDSTeamType.DSTEAM_TYPE_GUILDPVP);
    }
    public void Clear_Avatar(GameObject parent)
	{
		// Children are destroyed from the last index down, so DestroyImmediate shrinking the child
		// count does not cause any child to be passed over.
		for (int i = parent.transform.childCount - 1; i >= 0; --i)
		{
			Transform trans = parent.transform.GetChild(i);
			if (trans != null)
			{
				DestroyImmediate(trans.gameObject);
			}
		}
		
		CommonMemmory.ClearResource();
	}
	List<uint> zllst = new List<uint>();
    public void Refresh()
    {
        // Unity's overloaded == is true for a destroyed component, so a call that arrives after
        // the window is gone does nothing.
        if (this == null)
        {
            return;
        }
        int i = 0;
        m_nLoadingAvatar = 0;
        // Hidden first and shown again only when slot 0 holds the main character.
        m_btnFindRival.SetActive(false);
        // i outlives this loop. It stops at 5, at the array length, or at the first null entry,
        // and the loop after it hides every slot from that point on.
        for (; i < 5 && i < sdTeamMgr.Instance.teamerInfo.Length; ++i)
        {
			HeaderProto.SRoleRsServerInfo role = sdTeamMgr.Instance.teamerInfo[i];
			if (role == null)
			{
				Debug.Log("sdguildteammatewnd roleinfo == null");
				break;
			}

            if (i == 0 && role.m_BaseInfo.m_DBID == sdGlobalDatabase.Instance.MainCharBaseProp.DBID)
            {
                m_btnFindRival.SetActive(true);
            }

            sdFriAvatar avatar = m_uiAvatar[i].GetComponent<sdFriAvatar>();
            if (avatar == null)
            {
                continue;
            }
            // An avatar is rebuilt when the slot now holds a different character or its idle
            // animation is missing; otherwise the existing model is reused and set to idle.
            if (
                avatar.DBID != role.m_BaseInfo.m_DBID ||
                avatar.AnimController == null ||
                avatar.GetIdleAnimName() == null ||
                avatar.AnimController[avatar.GetIdleAnimName()] == null
                )
            {
                // Stays hidden until ShowAvatarVisible runs for this slot.
                m_uiAvatar[i].SetActive(false);
                ++m_nLoadingAvatar;

                sdUILoading.ActiveSmallLoadingUI(true);

                m_uiAvatar[i].transform.localRotation = Quaternion.Euler(0,180,0);
                Clear_Avatar(m_uiAvatar[i]);
                avatar.Clear();
                avatar.m_Index = i;
                // Subscribed on every rebuild; ShowAvatarVisible removes the handler once the load
                // finishes.
                avatar.NotifyOnAllLoadFinished += ShowAvatarVisible;
                sdGameActorCreateInfo createInfo = new sdGameActorCreateInfo();
                createInfo.mDBID = role.m_BaseInfo.m_DBID;
                createInfo.mGender = role.m_BaseInfo.m_Sex;
                createInfo.mHairStyle = role.m_BaseInfo.m_HairStyle;
                createInfo.mSkinColor = role.m_BaseInfo.m_SkinColor;
                createInfo.mBaseJob = role.m_BaseInfo.m_BaseJob;
                createInfo.mJob = role.m_BaseInfo.m_Job;
                createInfo.mLevel = role.m_BaseInfo.m_Level;
                createInfo.militaryLevel = role.m_BaseInfo.m_MilitaryLevel;
                createInfo.mbWithHat = role.m_BaseInfo.m_WithHat == 1 ? true : false;
                createInfo.mbHideAvatar = role.m_BaseInfo.m_WithAvatar == 1 ? true : false;
                avatar.init(createInfo);
                uint[] equip = new uint[role.m_Equip.m_Count];
                for (int j = 0; j < role.m_Equip.m_Count; ++j)
                {
                    // Each equip entry uses m_TRANTID when it is above zero and falls back to
                    // m_TID otherwise.
                    equip[j] = (uint)(role.m_Equip.m_EquipInfo[j].m_TRANTID > 0 ? role.m_Equip.m_EquipInfo[j].m_TRANTID : role.m_Equip.m_EquipInfo[j].m_TID);
                }
                avatar.updateAvatar(equip, (uint)equip.Length);
                avatar.RequestEnd();
            }
            else
            {
                m_uiAvatar[i].SetActive(true);
                avatar.PlayIdle();
                Debug.Log("avatar playidle:" + i);
            }

            m_transChar[i].FindChild("Sprite_bg").gameObject.SetActive(true);
            m_transChar[i].FindChild("score").gameObject.SetActive(true);
            UISprite jobSprite = m_transChar[i].FindChild("Sprite_bg/Sprite").GetComponent<UISprite>();
            sdUICharacter.Instance.LoadAtlas("UI/$common2/common2.prefab", jobSprite, "job" + role.m_BaseInfo.m_Job.ToString());
            UILabel lbNameLevel = m_transChar[i].FindChild("Sprite_bg/Label_name").GetComponent<UILabel>();
            lbNameLevel.text = Encoding.UTF8.GetString(role.m_BaseInfo.m_Name).Trim('\0') + " Lv." + role.m_BaseInfo.m_Level.ToString();
            lbNameLevel.color = sdConfDataMgr.Instance().GetMilitaryColor(role.m_BaseInfo.m_MilitaryLevel);
            Transform score = m_transChar[i].FindChild("score");
            // Hides every earlier digit sprite except the one named Sprite, so a shorter number
            // leaves no stale digits behind.
            for (int j = 0; j < score.childCount; ++j)
            {
                Transform shuzi = score.GetChild(j);
                if (shuzi != null && shuzi.name != "Sprite")
                {
                    shuzi.gameObject.SetActive(false);
                }
            }
            zllst.Clear();
            // Splits m_Attack into digits, least significant first: 1234 gives 4, 3, 2, 1. An
            // attack of 0 gives no digits and an empty score.
            for (uint sum = role.m_BaseInfo.m_Attack; sum > 0; sum /= 10)
            {
                zllst.Add(sum % 10);
            }
			int startx = 38;
            // Walks from the most significant digit, so shuzi0 shows the leading digit. Each step
            // moves right by 24*2/3 = 16, which places 1234's digits at x 54, 70, 86 and 102.
            // Missing shuzi objects are cloned from m_shuzi and kept under score so later
            // refreshes reuse them.
            for (int j = zllst.Count - 1; j >= 0 ; --j)
            {
                GameObject obj = null;
                Transform trans = score.FindChild("shuzi" + (zllst.Count - 1 - j).ToString());
                if (trans != null)
                {
                    obj = trans.gameObject;
                }
                else
                {
                    obj = Instantiate(m_shuzi) as GameObject;
                }
                obj.name = "shuzi" + (zllst.Count - 1 - j).ToString();
                string str = zllst[j].ToString();
                UISprite sp = obj.GetComponent<UISprite>();
                sp.spriteName = "zl" + str;
				sp.width = ShuziSize;
				sp.height = ShuziSize;
				startx += ShuziSize * 2 / 3;
                obj.SetActive(true);
                obj.transform.parent = score;
				obj.transform.localPosition = new Vector3(startx, 0, 0);
                obj.transform.localRotation = Quaternion.identity;
                obj.transform.localScale = Vector3.one;
            }



            // Slot 0's button is shown without a kick handler. Other slots get the kick handler
            // only when the viewer is the slot 0 member, and otherwise their button is hidden.
            if (i == 0)
            {
                m_transChar[i].FindChild("btn_worship").gameObject.SetActive(true);
            }
            else
            {
                if (sdTeamMgr.Instance.teamerInfo[0].m_BaseInfo.m_DBID == sdGlobalDatabase.Instance.MainCharBaseProp.DBID)
                {
                    m_transChar[i].FindChild("btn_worship").gameObject.SetActive(true);
                    UIEventListener.Get(m_transChar[i].FindChild("btn_worship").gameObject).onClick = KickOut_Click;
                }
                else
                {
                    m_transChar[i].FindChild("btn_worship").gameObject.SetActive(false);
                }
                
            }
        }
        for (; i < 5; ++i)
        {
            m_transChar[i].FindChild("Sprite_bg").gameObject.SetActive(false);
            m_transChar[i].FindChild("btn_worship").gameObject.SetActive(false);
            m_transChar[i].FindChild("score").gameObject.SetActive(false);
            m_uiAvatar[i].SetActive(false);
        }
    }
    void KickOut_Click(GameObject obj)
    {
        Transform parent = obj.transform.parent;

        if (parent == null)
        {
            return;
        }

        // Slot parents are named character0 to character4, and "character" is nine letters long,
        // so character3 yields index 3.
        int index = int.Parse(parent.name.Substring(9));

        if (index >= 0 && index < sdTeamMgr.Instance.teamerInfo.Length)
        {
            sdTeamMsg.Send_CS_TEAM_KICK_RPT(HeaderProto.EDSTeamType.DSTEAM_TYPE_GUILDPVP,
                sdTeamMgr.Instance.CurSenceId,
                sdTeamMgr.Instance.CurTeamId, 
                sdTeamMgr.Instance.teamerInfo[index].m_BaseInfo.m_DBID);
        }


    }
    /// <summary>
    /// Reveals the slot for the given index and unsubscribes itself, so the handlers added on each
    /// rebuild do not pile up. When the last pending load completes, it hides the loading
    /// indicator.
    /// </summary>
    private void ShowAvatarVisible(int index)
    {
        --m_nLoadingAvatar;
        m_uiAvatar[index].SetActive(true);
        sdFriAvatar avatar = m_uiAvatar[index].GetComponent<sdFriAvatar>();
        if (avatar != null)
        {
            avatar.NotifyOnAllLoadFinished -= ShowAvatarVisible;
        }

        if (m_nLoadingAvatar == 0)
        {
            sdUILoading.ActiveSmallLoadingUI(false);
        }
        
    }
}
