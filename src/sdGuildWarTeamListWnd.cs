/*
 * Runs the guild-war team window: horizontal team cards, a side description of season and round
 * times, and buttons for the shop, rewards, ranking, help and team creation. Open requests weekly
 * rank data, draws teams from sdTeamMgr and refreshes the description. Update then repeats that
 * refresh every 3 seconds, and while a round is open it also requests the team list from the
 * server. Refresh copies and sorts the manager's teams into m_teamlist, whose indices match the
 * card names "itemN". Team_Click parses those names to pick the team to join. Creating and joining
 * both pass CheckLeftTime first.
 */
using UnityEngine;
using System.Collections.Generic;

public class sdGuildWarTeamListWnd : MonoBehaviour
{
    private Transform m_panel;
    private GameObject m_template;
    /// <summary>
    /// Number of member slots per card; slots from the team's member count up to this value get
    /// their cover sprite shown.
    /// </summary>
    private int Max_Mate = 5;
    /// <summary>
    /// Horizontal card pitch, also used to decide scrolling: with a 900-unit view, 3 teams need 930
    /// and turn the scrollbar on.
    /// </summary>
    private float m_fSpaceX = 310f;

    private UILabel m_lbdesc;
    private UILabel  m_lbnotopen;

    private GameObject m_Arrowbar;

    private GameObject btn_createteam;

    private GameObject sprite_left;
    private GameObject sprite_right;

    /// <summary>
    /// Unscaled seconds since the last description refresh; reset by Open and whenever it reaches
    /// 3.
    /// </summary>
    private float m_fTime;

    /// <summary>
    /// Sorted snapshot built by Refresh; index i is the team shown on card "itemi", which
    /// Team_Click relies on.
    /// </summary>
    private List<CliProto.SC_TEAM_BROADCAST_NTF_PKG> m_teamlist;
    void Awake()
    {
        GameObject ptClose = this.gameObject.transform.FindChild("FullscreenFrame/btn_pt_close").gameObject;
        UIEventListener.Get(ptClose).onClick = this.Close_Click;

        btn_createteam = this.gameObject.transform.FindChild("Sprite_rightbottom/btn_createteam").gameObject;
        UIEventListener.Get(btn_createteam).onClick = this.Createteam_Click;

        GameObject Sprite_question = this.gameObject.transform.FindChild("Sprite_question").gameObject;
        UIEventListener.Get(Sprite_question).onClick = this.Question_Click; 
       
        GameObject rank_list = this.gameObject.transform.FindChild("Sprite_leftbg/btn_rank").gameObject;
        UIEventListener.Get(rank_list).onClick = this.Ranklist_Click;

        m_panel = this.gameObject.transform.FindChild("Scroll View");
        m_template = m_panel.FindChild("item0").gameObject;
        m_template.SetActive(false);

        m_lbdesc = this.gameObject.transform.FindChild("Sprite_leftbg/Label_des").GetComponent<UILabel>();

        GameObject Sprite_reward = this.gameObject.transform.FindChild("Sprite_leftbg/btn_reward").gameObject;
        UIEventListener.Get(Sprite_reward).onClick = this.Reward_Click; 
       
        m_lbnotopen = this.gameObject.transform.FindChild("lb_notopen").GetComponent<UILabel>();

        m_Arrowbar = this.gameObject.transform.FindChild("ArrowBar").gameObject;
        sprite_left = this.gameObject.transform.FindChild("Sprite_bg/left").gameObject;
        sprite_right = this.gameObject.transform.FindChild("Sprite_bg/right").gameObject;

        GameObject btn_shop = this.gameObject.transform.FindChild("btn_shop").gameObject;
        UIEventListener.Get(btn_shop).onClick = this.Shop_Click;
    }

    void Shop_Click(GameObject obj)
    {
        Singleton<sdUICharacter>.Instance.ShowGuildWarTeamlistWnd(false, 0);
        Singleton<sdUICharacter>.Instance.ShowGuildShopWnd(true, eShopType.eST_GuildWar);
    }
    void Reward_Click(GameObject obj)
    {
        Singleton<sdUICharacter>.Instance.ShowGuildRewardWnd(true);
    }
    void Ranklist_Click(GameObject obj)
    {
        Singleton<sdUICharacter>.Instance.ShowGuildWarRanklistWnd(true);
    }
    void Question_Click(GameObject obj)
    {
        Singleton<sdUICharacter>.Instance.ShowGuildActivityIntroduce(true, 3, 0);
    }

    /// <summary>
    /// Inside the guild-war level this leaves for the world map; elsewhere it reopens the guild
    /// main window and hides this one.
    /// </summary>
    public void Close_Click(GameObject obj)
    {
		if(sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar)
			Singleton<sdUICharacter>.Instance.TuiTu_To_WorldMap();
		else 
		{
			Singleton<sdUICharacter>.Instance.ShowGuildMainWnd(true, false);
    		Singleton<sdUICharacter>.Instance.ShowGuildWarTeamlistWnd(false, 0);
		}
    }

    /// <summary>
    /// Creating a team requires a positive item count and the world-map level; otherwise a message
    /// line is shown and nothing is sent.
    /// </summary>
    void Createteam_Click(GameObject obj)
    {
        if (CheckLeftTime() == false)
            return;
		if (sdGameLevel.instance.levelType != sdGameLevel.LevelType.WorldMap)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("guildwarcreateteam"), MSGCOLOR.Yellow);
			return;
		}
		// CurSenceId is set to the war scene first because CreateTeam receives it as the scene
		// argument.
		Singleton<sdTeamMgr>.Instance.CurSenceId = Singleton<sdGuildManager>.Instance.m_WarSceneID;
		Singleton<sdTeamMgr>.Instance.CreateTeam(Singleton<sdTeamMgr>.Instance.CurSenceId,HeaderProto.EDSTeamType.DSTEAM_TYPE_GUILDPVP);
    }
    public void Open()
    {
        sdRankLisrMsg.Send_CS_ROLE_RANK_REQ(Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID,RankType.RT_GUILD_WEEK, 0);
        // true resets the scroll position, so the window reopens at the first card.
        Refresh(true);

        // Zeroing the timer before the immediate refresh makes the next automatic refresh come 3
        // seconds after opening.
        m_fTime = 0f;
        RefreshGuildWarDesc();
    }

    void Update()
    {
        // Unscaled time keeps the 3-second refresh running even when Time.timeScale is 0.
        m_fTime += Time.unscaledDeltaTime;
        if (m_fTime >= 3f)
        {
            m_fTime = 0f;
            RefreshGuildWarDesc();
        }
    }

    void RefreshGuildWarDesc()
    {
        string strContent = "[c3a591]賽季開放時間:\n[f5f5f5]";
        strContent += Singleton<sdGuildManager>.Instance.GetSeasonWarTimeStr();

        string str = string.Empty;
        // GetWarTimeStr fills str with a time text and returns true when no round is running; the
        // result picks the heading and all visibility below.
        bool bClose = Singleton<sdGuildManager>.Instance.GetWarTimeStr(ref str);
        if (bClose)
        {
            strContent += "\n\n[c3a591]下輪戰鬥時間：\n[f5f5f5]";
        }
        else
        {
            strContent += "\n\n[c3a591]本輪戰鬥時間：\n[f5f5f5]";
        }

        strContent += str;

        // Uses the same item count that CheckLeftTime tests.
        int count = Singleton<sdGameItemMgr>.Instance.GetItemCount(860);
        strContent = strContent + "\n\n[c3a591]本輪剩餘挑戰次數：[f5f5f5]" + count.ToString();

        m_lbdesc.text = strContent;

        if (!bClose)
        {
            // Only while a round is open, a team-list request goes out on every description
            // refresh, which is every 3 seconds.
            sdGuildMsg.Send_CS_TEAM2_LIST_REQ(HeaderProto.EDSTeamType.DSTEAM_TYPE_GUILDPVP, Singleton<sdGuildManager>.Instance.m_WarSceneID);
        }

        m_lbnotopen.gameObject.SetActive(bClose);

        if (bClose)
        {
            // The closed-round text is written only when the label is empty, so it keeps its first
            // value until an open-round refresh clears it.
            if (m_lbnotopen.text.Length == 0)
            {
                m_lbnotopen.text = "下輪戰鬥開啟時間：" + str;
            }
        }
        else
        {
            m_lbnotopen.text = string.Empty;
        }

        // While closed, the card panel, arrow bar and create button are hidden.
        m_panel.gameObject.SetActive(!bClose);
        m_Arrowbar.SetActive(!bClose);
        btn_createteam.SetActive(!bClose);
    }

    /// <summary>
    /// Comparison for List.Sort: full teams (count 5) go last, the rest by descending count. Counts
    /// [5,2,4,5,1] sort to [4,2,1,5,5]. List.Sort is not stable, so teams with equal counts may
    /// swap between refreshes.
    /// </summary>
    static int Sortteamlist(CliProto.SC_TEAM_BROADCAST_NTF_PKG first, CliProto.SC_TEAM_BROADCAST_NTF_PKG second)
    {
        if (first.m_Team.m_Count == 5)
        {
            if (second.m_Team.m_Count == 5)
                return 0;
            else
                return 1;
        }
        else
        {
            if (second.m_Team.m_Count == 5)
                return -1;
            else if (first.m_Team.m_Count > second.m_Team.m_Count)
                return -1;
            else if (first.m_Team.m_Count == second.m_Team.m_Count)
                return 0;
            else
                return 1;
        }
    }

    public void Refresh(bool bResetPos)
    {
        if (this == null)
        {
            return;
        }
        // Without a team list in the manager nothing is redrawn and m_teamlist keeps its previous
        // contents.
        if (Singleton<sdTeamMgr>.Instance.m_teamList == null)
        {
            return;
        }
        int i = 0;

        m_teamlist = new List<CliProto.SC_TEAM_BROADCAST_NTF_PKG>();
        for (int iTeam = 0; iTeam < Singleton<sdTeamMgr>.Instance.m_teamlstCount; iTeam++)
        {
            m_teamlist.Add(Singleton<sdTeamMgr>.Instance.m_teamList[iTeam]);
        }

        m_teamlist.Sort(Sortteamlist);

        float value = m_panel.GetComponent<UIPanel>().GetViewSize().x;
        // Unlike the ranking window, only the scrollbar and each card's drag component are
        // toggled; the scroll view itself stays enabled.
        bool bCanScroll = value < m_fSpaceX * Singleton<sdTeamMgr>.Instance.m_teamlstCount;
        m_panel.GetComponent<UIScrollView>().horizontalScrollBar.gameObject.SetActive(bCanScroll);
        for (; i < Singleton<sdTeamMgr>.Instance.m_teamlstCount; i++)
        {
            CliProto.SC_TEAM_BROADCAST_NTF data = m_teamlist[i].m_Team;
            GameObject card = null;
            Transform trans = m_panel.FindChild("item" + i.ToString() );
            if (trans == null)
            {
                card = GameObject.Instantiate(m_template) as GameObject;

                card.transform.parent = m_panel;
                card.transform.localRotation = Quaternion.identity;
                card.transform.localScale = Vector3.one;
                card.name = "item" + i.ToString();
            }
            else
            {
                card = trans.gameObject;
            }
            // Position is recomputed for reused cards as well as new ones, so card i always sits i
            // * m_fSpaceX right of the template.
            card.transform.localPosition = new Vector3(m_template.transform.localPosition.x + m_fSpaceX * i, m_template.transform.localPosition.y, m_template.transform.localPosition.z);

            card.SetActive(true);
            UILabel lb_title = card.transform.FindChild("Sprite_title/Label").GetComponent<UILabel>();
            lb_title.text = "隊伍" + (i + 1).ToString();

            int j = 0;
            // Filled slots drop their cover and show the member's job icon, name with level, and a
            // name color taken from the military level.
            for ( ; j < data.m_Count; ++j)
            {
                Transform trans_cover = card.transform.FindChild("character" + j.ToString() + "/Sprite_cover");
                if (trans_cover != null)
                {
                    trans_cover.gameObject.SetActive(false);
                }

                HeaderProto.SRoleRsServerInfo info = data.m_Teams[j];
                UISprite sp_job = card.transform.FindChild("character" + j.ToString() + "/Sprite_jobbg/Sprite_job").GetComponent<UISprite>();
                Singleton<sdUICharacter>.Instance.LoadAtlas("UI/$common2/common2.prefab", sp_job, "job" + info.m_BaseInfo.m_Job.ToString());
                UILabel lb_name = card.transform.FindChild("character" + j.ToString() + "/Label_name").GetComponent<UILabel>();
                lb_name.text = System.Text.Encoding.UTF8.GetString(info.m_BaseInfo.m_Name).Trim((char)0) + "  Lv." + info.m_BaseInfo.m_Level;

                lb_name.color = sdConfDataMgr.Instance().GetMilitaryColor(info.m_BaseInfo.m_MilitaryLevel);
			}

            for (; j < Max_Mate; ++j )
            {
                Transform trans_cover = card.transform.FindChild("character" + j.ToString() + "/Sprite_cover");
                if (trans_cover != null)
                {
                    trans_cover.gameObject.SetActive(true); 
                }
            }

            // Every active card, including the template reused as item0, sends clicks to
            // Team_Click.
            UIEventListener.Get(card).onClick = Team_Click;

            card.GetComponent<UIDragScrollView>().enabled = bCanScroll;
        }

        // After the loop i equals the team count: the left background sprite shows only with no
        // teams, and the right one with zero or one team.
        sprite_left.SetActive(i == 0);
        sprite_right.SetActive(i <= 1);

        // Cards from a longer earlier list are hidden rather than destroyed.
        for (; i < m_panel.childCount; i++)
        {
            Transform trans = m_panel.FindChild("item" + i.ToString());
            if (trans != null)
            {
                trans.gameObject.SetActive(false); 
            }
        }

        if (bResetPos)
        {
            m_panel.GetComponent<UIScrollView>().ResetPosition();
        }
    }

    void Team_Click(GameObject obj)
    {
        if (CheckLeftTime() == false)
            return;
        if (m_teamlist == null)
        {
            return;
        }
        // Card names are "item" plus the index, so Substring(4) yields it: "item3" gives 3. The
        // bound check guards against a count that changed since the last Refresh.
        int indx = int.Parse(obj.name.Substring(4));
        if (indx >= 0 && indx < Singleton<sdTeamMgr>.Instance.m_teamlstCount)
			sdTeamMsg.notifyAddTeam(m_teamlist[indx].m_Team.m_TeamID,HeaderProto.EDSTeamType.DSTEAM_TYPE_GUILDPVP);
    }

    /// <summary>
    /// Returns false and shows a message line when the item count is zero or less; both create and
    /// join stop there.
    /// </summary>
    bool CheckLeftTime()
    {
        int count = Singleton<sdGameItemMgr>.Instance.GetItemCount(860);
        if (count <= 0)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("guildtimeover"), MSGCOLOR.Yellow);
            return false;
        }
        return true;
    }
}
