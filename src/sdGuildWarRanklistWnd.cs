/*
 * Shows the guild-war ranking list with a weekly tab (bt_rank) and a monthly tab (bt_season). The
 * shared field nType records the chosen tab. Clicking a tab sends a rank request for the matching
 * RankType and at once redraws from whatever sdRankListMgr already holds. Refresh is also
 * subscribed to the manager's RefreshEvent, so the list redraws again when new data is raised.
 * Rows are pooled children named "itemN", cloned from the item0 template and stacked downward by
 * m_spaceY; rows beyond the current list are deactivated.
 */
using UnityEngine;
using System.Text;

public class sdGuildWarRanklistWnd : MonoBehaviour
{
    private Transform m_trans_Panel;
    private GameObject m_template;
    /// <summary>
    /// Row pitch in local units, also used to decide scrolling: with a 400-unit view, 4 rows need
    /// 340 and stay fixed, while 5 rows need 425 and enable the scroll view.
    /// </summary>
    private float m_spaceY = 85f;

    /// <summary>
    /// 0 selects weekly data and stats, 1 selects monthly; written by Rank_Click and read
    /// throughout Refresh.
    /// </summary>
    private int nType = 0;
    private GameObject btn_rank;
    private GameObject btn_season;

    private UILabel m_lbdesc;
    private UILabel lb_selfRank;
    void Awake()
    {
        m_trans_Panel = this.gameObject.transform.FindChild("Scroll View");
        m_template = m_trans_Panel.FindChild("item0").gameObject;
        // item0 is both the clone source and row 0, because Refresh looks rows up by name and
        // finds this object for i = 0 and activates it.
        m_template.SetActive(false);

        GameObject btn_close = this.gameObject.transform.FindChild("btn_close").gameObject;
        UIEventListener.Get(btn_close).onClick = Close_Click;
        GameObject bg_grey = this.gameObject.transform.FindChild("bg_grey").gameObject;
        UIEventListener.Get(bg_grey).onClick = Close_Click;

        btn_rank = this.gameObject.transform.FindChild("bt_rank").gameObject;
        UIEventListener.Get(btn_rank).onClick = Rank_Click; 
        btn_season = this.gameObject.transform.FindChild("bt_season").gameObject;
        UIEventListener.Get(btn_season).onClick = Rank_Click;

        // Refresh runs whenever the rank manager raises this event, so data arriving after the
        // request below redraws the current tab.
        Singleton<sdRankListMgr>.Instance.RefreshEvent += Refresh;

        m_lbdesc = this.gameObject.transform.FindChild("lb_desc").GetComponent<UILabel>();
        lb_selfRank = this.gameObject.transform.FindChild("panel_botton/Label_selfRank").GetComponent<UILabel>();
    }

    void Rank_Click(GameObject obj)
    {
        if (obj.name == "bt_rank")
        {
            nType = 0;
        }
        else if (obj.name == "bt_season")
        {
            nType = 1;
        }

        // The reply is asynchronous; the Refresh call that follows draws cached data, and the
        // event subscription redraws once the answer is raised.
        sdRankLisrMsg.Send_CS_ROLE_RANK_REQ(Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID,
            nType == 0 ? RankType.RT_GUILD_WEEK : RankType.RT_GUILD_MONTH, 0);
        Refresh();
    }

    public void Close_Click(GameObject obj)
    {
        Singleton<sdUICharacter>.Instance.ShowGuildWarRanklistWnd(false);
        var team = Singleton<sdUICharacter>.Instance.guildWarTeamlistWnd;
        if (team != null && team.activeInHierarchy)
            Singleton<sdChatMgr>.Instance.OnGuildWarChat();
    }

    /// <summary>
    /// Resets the radio buttons to the weekly tab and runs the same path as clicking it, so the
    /// window always opens on weekly data.
    /// </summary>
    public void Open()
    {
        btn_season.GetComponent<sdRadioButton>().Active(false);
        btn_rank.GetComponent<sdRadioButton>().Active(true);
        Rank_Click(btn_rank);
    }

    void Refresh()
    {
        // A destroyed Unity object compares equal to null, so this stops a handler still attached
        // to the event from touching a destroyed window.
        if (this == null)
        {
            return;
        }
        int i = 0;

        // When the manager has no entry for the tab, lst stays null and Refresh returns before
        // touching any row, leaving the previous rows on screen. nSelfRank then stays 0, and the
        // label shows 1.
        System.Collections.Generic.List<HeaderProto.SGuildListInfoPkg> lst = null;
        int nSelfRank = 0;
        if (nType == 0)
        {
            if (Singleton<sdRankListMgr>.Instance.m_Avatar.ContainsKey(RankType.RT_GUILD_WEEK))
                lst = ((stRankItem)Singleton<sdRankListMgr>.Instance.m_Avatar[RankType.RT_GUILD_WEEK]).guildlst;
            if (Singleton<sdRankListMgr>.Instance.m_selfRank.ContainsKey(RankType.RT_GUILD_WEEK))
                nSelfRank = (int)Singleton<sdRankListMgr>.Instance.m_selfRank[RankType.RT_GUILD_WEEK];
        }
        else if (nType == 1)
        {
            if (Singleton<sdRankListMgr>.Instance.m_Avatar.ContainsKey(RankType.RT_GUILD_MONTH))
                lst = ((stRankItem)Singleton<sdRankListMgr>.Instance.m_Avatar[RankType.RT_GUILD_MONTH]).guildlst;
            if (Singleton<sdRankListMgr>.Instance.m_selfRank.ContainsKey(RankType.RT_GUILD_MONTH))
                nSelfRank = (int)Singleton<sdRankListMgr>.Instance.m_selfRank[RankType.RT_GUILD_MONTH];
        }

        if (lst == null)
            return;

        // Scrolling, the scrollbar and each row's collider are enabled only when the rows' total
        // height exceeds the panel's visible height.
        float value = m_trans_Panel.GetComponent<UIPanel>().GetViewSize().y;
       
        bool bCanScroll = value < lst.Count * m_spaceY;

        m_trans_Panel.GetComponent<UIScrollView>().verticalScrollBar.gameObject.SetActive(bCanScroll);
        m_trans_Panel.GetComponent<UIScrollView>().enabled = bCanScroll;
        for (; i < lst.Count; i++)
        {
            HeaderProto.SGuildListInfoPkg guild = lst[i];
            GameObject card = null;
            // An existing row is reused as is, keeping its position; only new clones are named,
            // parented and placed i * m_spaceY below the template.
            Transform trans = m_trans_Panel.transform.FindChild("item" + i.ToString());
            if (trans != null)
            {
                card = trans.gameObject;
            }
            else
            {
                card = GameObject.Instantiate(m_template) as GameObject;

                card.name = "item" + i.ToString();
                card.transform.parent = m_trans_Panel;
                card.transform.localScale = Vector3.one;
                card.transform.localPosition = new Vector3(m_template.transform.localPosition.x, m_template.transform.localPosition.y - i * m_spaceY, m_template.transform.localPosition.z);
                card.transform.localRotation = Quaternion.identity;
            }
            card.GetComponent<BoxCollider>().enabled = bCanScroll;

            card.SetActive(true);
            UISprite rank_sp = card.transform.FindChild("Sprite_rank").GetComponent<UISprite>();
            UILabel lb_rank = card.transform.FindChild("ranking").GetComponent<UILabel>();

            // Only the first three rows show a rank sprite, chosen by index; every row shows its
            // one-based number, so index 0 reads "1".
            rank_sp.gameObject.SetActive(i <= 2);
            lb_rank.gameObject.SetActive(true);
            if (i == 0)
            {
                rank_sp.spriteName = "h";
            }
            else if (i == 1)
            {
                rank_sp.spriteName = "hu";
            }
            else if (i == 2)
            {
                rank_sp.spriteName = "l";
            }

            lb_rank.text = (i + 1).ToString();

            UILabel lb_name = card.transform.FindChild("name").GetComponent<UILabel>();
            // The name fields are byte buffers decoded as UTF-8 with NUL characters trimmed from
            // both ends. An empty server name shows the guild name alone; otherwise the server
            // name is appended in full-width parentheses.
            var serverStr = System.Text.Encoding.UTF8.GetString(guild.m_CrossServerInfo.m_ServerName).Trim((char)0);
            if (serverStr.Length == 0)
                lb_name.text = System.Text.Encoding.UTF8.GetString(guild.m_Info.m_GuildName).Trim((char)0);
            else
                lb_name.text = System.Text.Encoding.UTF8.GetString(guild.m_Info.m_GuildName).Trim((char)0) + "（" + serverStr  + "）";

            lb_name.color = sdConfDataMgr.Instance().GetGuildNameColor(guild.m_Info.m_GuildLv);

            UILabel lb_score = card.transform.FindChild("score").GetComponent<UILabel>();

            // Score and win/draw/loss text come from the week or the month stats of the same
            // package, depending on nType.
            lb_score.text = nType == 0 ? guild.m_PVP.m_Week.m_Point.ToString() : guild.m_PVP.m_Month.m_Point.ToString();

            UILabel lb_wins = card.transform.FindChild("wins").GetComponent<UILabel>();

            lb_wins.text = nType == 0 ? guild.m_PVP.m_Week.m_Win.ToString() + "勝" + guild.m_PVP.m_Week.m_Deuce.ToString() + "平" + guild.m_PVP.m_Week.m_Lose.ToString() + "負" : guild.m_PVP.m_Month.m_Win.ToString() + "勝" + guild.m_PVP.m_Month.m_Deuce.ToString() + "平" + guild.m_PVP.m_Month.m_Lose.ToString() + "負";
        }

        // i continues from the list length, so rows left over from a longer earlier list are
        // hidden rather than destroyed.
        for (; i < m_trans_Panel.childCount; i++)
        {
            Transform trans = m_trans_Panel.transform.FindChild("item" + i.ToString());
            if (trans != null)
            {
                trans.gameObject.SetActive(false);
            }
        }

        bool bshow = false;
        // The description label is shown only on the monthly tab; on the weekly tab it is hidden.
        if (nType == 1)
        {
            string strOpenTime = "賽季開放時間：";
            strOpenTime += Singleton<sdGuildManager>.Instance.GetSeasonWarTimeStr();
            if (strOpenTime.Length > 0)
            {
                bshow = true;
                m_lbdesc.text = strOpenTime;
            }
        }

        m_lbdesc.gameObject.SetActive(bshow);

        // -1 gets fixed text; any other value is a zero-based rank shown plus one, so 0 displays
        // as 1.
        if (nSelfRank == -1)
        {
            lb_selfRank.text = "10000名之後";
        }
        else
        {
            lb_selfRank.text = (nSelfRank + 1).ToString();
        }
    }
}
