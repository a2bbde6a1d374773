/*
 * Shows three guild-mine leaderboard tabs in one window: guild plunder rankings, personal plunder
 * rankings, and a list of guilds that have plundered the player's guild, with a revenge button per
 * row. RefreshUIPanel switches the panels and sends the matching server request. The reply data
 * then comes in through ReflashGuildRobRankList (also hooked to the rank manager's RefreshEvent),
 * ReflashPersonalRobRankList and ReflashGuildRobBlackList. The selected mine type in m_iMineType
 * is shared by the cave buttons, the blacklist panel, the revenge handler and the buy-attempts
 * flow, so it decides which per-mine counters and config row every check reads.
 */
using static HeaderProto;
using static CliProto;using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Rows for the personal list and the blacklist are made on demand by cloning a template item and
/// are named "item" plus the row index. Later refreshes find existing rows by that name, and the
/// revenge handler reads the row index back out of it.
/// </summary>
public class sdGuildMineRankListWnd : MonoBehaviour {

    /// <summary>
    /// Set only by ActiveGuildMineRankListWnd. Close_Click does nothing while it is null.
    /// </summary>
    GameObject m_root; //记录之前窗口
    public GameObject m_GuildRobTab;                //军团掠夺榜单标签
    public GameObject m_PersonalRobTab;             //个人掠夺榜单标签
    public GameObject m_RobBlackListTab;            //军团恨榜
    public GameObject m_GuildRobPnl;                //军团掠夺榜单面板
    public GameObject m_PersonalRobPnl;             //个人掠夺榜单面板
    public GameObject m_RobBlackListPnl;            //军团恨榜面板
    public GameObject m_GuildRobItemPnl;            //军团掠夺榜单面板中的Item容器
    GameObject FirstRankItem;                       //军团掠夺榜单第一名Item
    GameObject SecondRankItem;                      //军团掠夺榜单第二名Item
    GameObject ThirdRankItem;                       //军团掠夺榜单第三名Item
    GameObject FourthRankItem;                      //军团掠夺榜单第四名Item
    GameObject FifthRankItem;                      //军团掠夺榜单第五名Item
    GameObject SixthRankItem;                      //军团掠夺榜单第六名Item
    public GameObject m_PersonalRobGuildItemPnl;    //个人掠夺榜单面板中Item容器
    public GameObject m_PersonalRobGuildItem;       //个人掠夺榜单面板中Item
    public GameObject m_PersonalRobGuildItemArrow;  //个人掠夺榜单面板中的箭头
    public GameObject m_RobBlackListMineListBtnPnl; //军团恨榜按钮容器
    public GameObject m_RobBlackListGuildItemPnl;   //军团恨榜Item容器
    public GameObject m_RobBlackListGuildItem;      //军团恨榜Item
    public GameObject m_RobBlackListGuildItemArrow; //军团恨榜箭头
    GameObject CoinBtn;
    GameObject DiamondBtn;
    GameObject DivineEquipBtn;
    GameObject HowDareYouBtn;
    /// <summary>
    /// Any value other than 1, 2 or 3 makes RefreshUIPanel switch no panel and send no request.
    /// </summary>
    int m_TabIndex = 1;//1为军团榜单，2为个人榜单，3为军团恨榜
    /// <summary>
    /// Compared only against EnGuildMineType values. The blacklist tab replays the click for
    /// whichever type is stored here, and the revenge and buy flows read the matching per-mine
    /// counters.
    /// </summary>
    int m_iMineType = 2;      	//矿洞类型 1钻石 2金币 3天意
    /// <summary>
    /// Last blacklist received, kept so that a revenge click can map its row index back to an
    /// entry. It is never null after a refresh because a null reply is replaced with an empty
    /// instance.
    /// </summary>
    HeaderProto.SGuildMineBlackLists m_GuildMineBlackLists = new HeaderProto.SGuildMineBlackLists();
    /// <summary>
    /// Child lookups by name throw if the prefab lacks btn_close, bg_grey, the three cave buttons
    /// or item0 to item5. The inspector containers must be assigned before this runs.
    /// </summary>
    void Awake()
    {
        GameObject btn_close = gameObject.transform.FindChild("btn_close").gameObject;
        UIEventListener.Get(btn_close).onClick = Close_Click;
        GameObject bg_grey = gameObject.transform.FindChild("bg_grey").gameObject;
        UIEventListener.Get(bg_grey).onClick = Close_Click;

        //Button Init
        CoinBtn = m_RobBlackListMineListBtnPnl.transform.FindChild("CoinBtn").gameObject;
        UIEventListener.Get(CoinBtn).onClick = CoinBtn_Click;
        DiamondBtn = m_RobBlackListMineListBtnPnl.transform.FindChild("DiamondBtn").gameObject;
        UIEventListener.Get(DiamondBtn).onClick = DiamondBtn_Click;
        DivineEquipBtn = m_RobBlackListMineListBtnPnl.transform.FindChild("DivineEquipBtn").gameObject;
        UIEventListener.Get(DivineEquipBtn).onClick = DivineEquipBtn_Click;

        FirstRankItem = m_GuildRobItemPnl.transform.FindChild("item0").gameObject;
        SecondRankItem = m_GuildRobItemPnl.transform.FindChild("item1").gameObject;
        ThirdRankItem = m_GuildRobItemPnl.transform.FindChild("item2").gameObject;
        FourthRankItem = m_GuildRobItemPnl.transform.FindChild("item3").gameObject;
        FifthRankItem = m_GuildRobItemPnl.transform.FindChild("item4").gameObject;
        SixthRankItem = m_GuildRobItemPnl.transform.FindChild("item5").gameObject;
        // The guild ranking is redrawn whenever the rank manager raises RefreshEvent, whichever
        // tab is open.
        sdRankListMgr.Instance.RefreshEvent += ReflashGuildRobRankList;
    }


    /// <summary>
    /// Does nothing unless all three cave buttons were found in Awake. Each button is expected to
    /// have a "Select" child used as its highlight.
    /// </summary>
    public void UnSelectAllCaveBtn()
    {
        if (CoinBtn != null && DiamondBtn != null && DivineEquipBtn != null)
        {
            GameObject objSelect = CoinBtn.transform.FindChild("Select").gameObject;
            objSelect.SetActive(false);
            objSelect = DiamondBtn.transform.FindChild("Select").gameObject;
            objSelect.SetActive(false);
            objSelect = DivineEquipBtn.transform.FindChild("Select").gameObject;
            objSelect.SetActive(false);
        }
    }

    /// <summary>
    /// The cave button handlers ignore their argument, so RefreshUIPanel can call them with null to
    /// restore the highlight for the stored mine type.
    /// </summary>
    public void CoinBtn_Click(GameObject obj)
    {
        UnSelectAllCaveBtn();
        if (CoinBtn != null)
        {
            GameObject objSelect = CoinBtn.transform.FindChild("Select").gameObject;
            objSelect.SetActive(true);
            m_iMineType = (int)EnGuildMineType.GuildMine_Coin;
        }
    }

    public void DiamondBtn_Click(GameObject obj)
    {
        UnSelectAllCaveBtn();
        if (DiamondBtn != null)
        {
            GameObject objSelect = DiamondBtn.transform.FindChild("Select").gameObject;
            objSelect.SetActive(true);
            m_iMineType = (int)EnGuildMineType.GuildMine_Cristal;
        }
    }

    public void DivineEquipBtn_Click(GameObject obj)
    {
        UnSelectAllCaveBtn();
        if (DivineEquipBtn != null)
        {
            GameObject objSelect = DivineEquipBtn.transform.FindChild("Select").gameObject;
            objSelect.SetActive(true);
            m_iMineType = (int)EnGuildMineType.GuildMine_Equip;
        }
    }

    /// <summary>
    /// Redraws the highlight from m_iMineType without changing it. If the value matches no mine
    /// type, every highlight stays off.
    /// </summary>
    public void SetCaveSelect()
    {
        UnSelectAllCaveBtn();
        if (m_iMineType == (int)EnGuildMineType.GuildMine_Coin)
        {
            if (CoinBtn != null)
            {
                GameObject objSelect = CoinBtn.transform.FindChild("Select").gameObject;
                objSelect.SetActive(true);
            }
        }
        else if (m_iMineType == (int)EnGuildMineType.GuildMine_Cristal)
        {
            if (DiamondBtn != null)
            {
                GameObject objSelect = DiamondBtn.transform.FindChild("Select").gameObject;
                objSelect.SetActive(true);
            }
        }
        else if (m_iMineType == (int)EnGuildMineType.GuildMine_Equip)
        {
            if (DivineEquipBtn != null)
            {
                GameObject objSelect = DivineEquipBtn.transform.FindChild("Select").gameObject;
                objSelect.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Hides the window held by sdGuildMineControl.m_GuildMineRankListWnd at once, not the stored
    /// previous window. This is skipped when the window was never activated with a non-null PreWnd.
    /// </summary>
    public void Close_Click(GameObject obj)
    {
        if (m_root != null) // 原界面要关闭
        {
            WndAni.HideWndAniImm(sdGuildMineControl.m_GuildMineRankListWnd, false);
        }  
    }

    /// <summary>
    /// 激活军团矿洞排行窗口
    /// </summary>
    /// <param name="PreWnd">记录前一窗口</param>
    public void ActiveGuildMineRankListWnd(GameObject PreWnd, int TabIndex = 1)
    {
        m_root = PreWnd;
        if (m_root == null)
        {
            gameObject.SetActive(false);
            return;
        }
        m_TabIndex = TabIndex;
        m_root.SetActive(true);
        RefreshUIPanel(m_TabIndex);
    }

    /// <summary>
    /// Each tab clicks its radio button, shows one panel and hides the other two, then asks the
    /// server for its data. The panels are filled later, when the replies reach the Reflash
    /// methods.
    /// </summary>
    public void RefreshUIPanel(int tabIndex)
    {
        this.m_TabIndex = tabIndex;
        if (m_TabIndex == 1)//军团掠夺
        {
            m_GuildRobTab.GetComponent<sdRadioButton>().OnClick();
            m_GuildRobPnl.SetActive(true);
            m_PersonalRobPnl.SetActive(false);
            m_RobBlackListPnl.SetActive(false);
            // The key 108 passed here is the same key ReflashGuildRobRankList reads from m_Avatar
            // and m_selfRank. Cached data is drawn right away, and RefreshEvent redraws it once
            // the manager has new data.
            sdRankLisrMsg.Send_CS_ROLE_RANK_REQ(sdGlobalDatabase.Instance.MainCharBaseProp.DBID, 108, 0);//发送军团排行请求命令
            ReflashGuildRobRankList();
        }
        else if (m_TabIndex == 2)//个人掠夺
        {
            m_PersonalRobTab.GetComponent<sdRadioButton>().OnClick();
            m_GuildRobPnl.SetActive(false);
            m_PersonalRobPnl.SetActive(true);
            m_RobBlackListPnl.SetActive(false);
            // Key 9 matches the m_selfRank key read in ReflashPersonalRobRankList. This tab draws
            // nothing itself, so the list stays as it was until that method gets the reply.
            sdRankLisrMsg.Send_CS_ROLE_RANK_REQ(sdGlobalDatabase.Instance.MainCharBaseProp.DBID, 9, 0);
        }
        else if (m_TabIndex == 3)//军团恨
        {
            m_RobBlackListTab.GetComponent<sdRadioButton>().OnClick();
            m_GuildRobPnl.SetActive(false);
            m_PersonalRobPnl.SetActive(false);
            m_RobBlackListPnl.SetActive(true);
            // Replaying the click puts the highlight back on the stored mine type before the
            // blacklist request goes out. ReflashGuildRobBlackList redraws it again with
            // SetCaveSelect.
            if (m_iMineType == (int)EnGuildMineType.GuildMine_Coin)
                this.CoinBtn_Click(null);
            else if (m_iMineType == (int)EnGuildMineType.GuildMine_Cristal)
                this.DiamondBtn_Click(null);
            else if (m_iMineType == (int)EnGuildMineType.GuildMine_Equip)
                this.DivineEquipBtn_Click(null);
            ulong guildID = sdGlobalDatabase.Instance.mainChar.GuildID;
            sdGuildMineMsg.Send_CS_GUILD_MINE_BLACK_LIST_REQ(guildID);
        }
    }


    /// <summary>
    /// Fills exactly six fixed slots: guilds from the cached list first, then placeholders for the
    /// rest. The own-guild rank and buff are shown below them. Returns without changes when key 108
    /// has no cached entry or its guild list is null.
    /// </summary>
    public void ReflashGuildRobRankList()
    {
        if (sdRankListMgr.Instance.m_Avatar.ContainsKey(108) == false)
        {
            return;
        }
        List<SGuildListInfoPkg> listGuilds = ((stRankItem)sdRankListMgr.Instance.m_Avatar[108]).guildlst;

        if (listGuilds == null)
        {
            return;
        }

        // Caps at six because only six slot objects exist. For example, with 4 guilds, slots 0 to
        // 3 get real data and slots 4 and 5 get placeholders.
        int iShowCount = listGuilds.Count > 6 ? 6 : listGuilds.Count;
        int i = 0;
        for (i = 0; i < iShowCount; i++)
        {
            SGuildListInfoPkg guildInfo = listGuilds[i];
            GameObject rankItem = GetGuildRobRankItemByIndex(i);
            if (rankItem)
            {
                rankItem.SetActive(true);
                UILabel guildNameLb = rankItem.transform.FindChild("ranking/guildName").GetComponent<UILabel>();
                // Names arrive as byte arrays, and trailing '\0' characters are trimmed so padding
                // does not show in the label.
                string strGuildName = System.Text.Encoding.UTF8.GetString(guildInfo.m_Info.m_GuildName).Trim('\0');
                guildNameLb.text = strGuildName;
                UILabel goalLabel = rankItem.transform.FindChild("ranking/goal").GetComponent<UILabel>();
                string strRankPullint = "掠奪值:" + guildInfo.m_PirateInfo.m_Point.ToString();
                goalLabel.text = strRankPullint;
                // The gain percent is looked up by the 0-based slot index, so placeholder slots
                // still show the bonus for that rank.
                int iGainPercent = sdConfDataMgr.Instance().GetGainPercentByRank(i);
                UILabel gainLabel = rankItem.transform.FindChild("ranking/gain").GetComponent<UILabel>();
                if (iGainPercent != 0)
                {
                    string strGainPercent = "產量增加:" + iGainPercent.ToString()+"%";
                    gainLabel.text = strGainPercent;
                    gainLabel.color = Color.green;
                }
                else
                {
                    gainLabel.text = "無";
                    gainLabel.color = Color.red;
                }
            }
        }

        // Continues from where the data loop stopped, so every one of the six slots is rewritten
        // on each refresh.
        for (; i < 6; i++)
        {
            GameObject rankItem = GetGuildRobRankItemByIndex(i);
            if (rankItem)
            {
                rankItem.SetActive(true);
                UILabel guildNameLb = rankItem.transform.FindChild("ranking/guildName").GetComponent<UILabel>();
                guildNameLb.text = "暫無";
                guildNameLb.color = Color.red;
                UILabel goalLabel = rankItem.transform.FindChild("ranking/goal").GetComponent<UILabel>();
                string strRankPullint = "掠奪值:" + ((int)0).ToString();
                goalLabel.text = strRankPullint;
                int iGainPercent = sdConfDataMgr.Instance().GetGainPercentByRank(i);
                UILabel gainLabel = rankItem.transform.FindChild("ranking/gain").GetComponent<UILabel>();
                if (iGainPercent != 0)
                {
                    string strGainPercent = "產量增加:" + iGainPercent.ToString() + "%";
                    gainLabel.text = strGainPercent;
                    gainLabel.color = Color.green;
                }
                else
                {
                    gainLabel.text = "無";
                    gainLabel.color = Color.red;
                }
            }
        }

        if (m_GuildRobPnl != null && m_GuildRobPnl.transform.FindChild("ownGuildRank").gameObject != null)
        {
            UILabel rank = m_GuildRobPnl.transform.FindChild("ownGuildRank/rank").gameObject.GetComponent<UILabel>();
            GameObject non = m_GuildRobPnl.transform.FindChild("ownGuildRank/non").gameObject;
            UISprite buff = m_GuildRobPnl.transform.FindChild("ownGuildRank/buff").GetComponent<UISprite>();
            // m_MineBuff is scaled by 100/10000 with integer division. For example, 1500 gives 15
            // and 50 gives 0. The result is also used as the buff sprite name.
            int buffPercent = Singleton<sdGuildManager>.Instance.m_MineBuff * 100 / 10000;
            if (buffPercent <= 0)
            {
                buffPercent = 0;
            }
            int nSelfRank = 0;
            if (sdRankListMgr.Instance.m_selfRank.ContainsKey(108))
            {
                nSelfRank = (int)sdRankListMgr.Instance.m_selfRank[108];
            }
            // A stored rank of -1 shows the past-10000 text and hides the buff. Other ranks are
            // 0-based and shown plus one, so 0 reads as first place. The buff sprite appears only
            // when the percent is above zero.
            if (nSelfRank == -1)
            {
                rank.text = "第[FFEE00]10000[FFFFFF]名之後";
                non.SetActive(true);
                buff.gameObject.SetActive(false);
            }
            else if (buffPercent != 0)
            {
                rank.text = "第[FFEE00]" + (nSelfRank + 1).ToString() + "[FFFFFF]名";
                non.SetActive(false);
                buff.gameObject.SetActive(true);
                buff.spriteName = buffPercent.ToString();
            }
            else
            {
                rank.text = "第[FFEE00]" + (nSelfRank + 1).ToString() + "[FFFFFF]名";
                non.SetActive(true);
                buff.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Any index outside 0 to 5 falls back to the first slot. Callers here pass only 0 to 5.
    /// </summary>
    private GameObject GetGuildRobRankItemByIndex(int index)
    {
        switch (index)
        {
            case 0: return FirstRankItem;
            case 1: return SecondRankItem;
            case 2: return ThirdRankItem;
            case 3: return FourthRankItem;
            case 4: return FifthRankItem;
            case 5: return SixthRankItem;
            default: return FirstRankItem;
        }
    }

    /// <summary>
    /// Draws one row per entry in m_RankCount. Existing "itemN" rows are reused and missing ones
    /// are cloned from the template. Rows beyond the count are then hidden and the player's own
    /// rank is shown at the bottom.
    /// </summary>
    public void ReflashPersonalRobRankList(CliProto.SC_ROLE_RANK_ACK netMsg)
    {
        if (netMsg == null)
        {
            return;
        }

        int iCount = netMsg.m_Ack.m_RankCount;


        int i = 0;
        float ItemOffset = 80;

        for (i = 0; i < iCount; i++)
        {
            HeaderProto.SRankRole roleInfo = netMsg.m_Ack.m_Rank[i];

            GameObject objItem = null;
            Transform tfItem = m_PersonalRobGuildItemPnl.transform.FindChild("item" + i.ToString());
            if (tfItem != null)
            {
                objItem = tfItem.gameObject;
            }
            else
            {
                // A new row is placed ItemOffset (80) units below the template for each index. For
                // example, row 3 sits 240 units lower, keeping the template's x and z.
                objItem = GameObject.Instantiate(m_PersonalRobGuildItem) as GameObject;
                objItem.name = "item" + i.ToString();
                objItem.transform.parent = m_PersonalRobGuildItemPnl.transform;
                objItem.transform.localScale = Vector3.one;
                objItem.transform.localPosition = new Vector3(m_PersonalRobGuildItem.transform.localPosition.x, m_PersonalRobGuildItem.transform.localPosition.y - i * ItemOffset, m_PersonalRobGuildItem.transform.localPosition.z);
                objItem.transform.localRotation = Quaternion.identity;
            }
            objItem.SetActive(true);

            GameObject objRank_Sprite = objItem.transform.FindChild("Sprite_rank").gameObject;
            GameObject objRanking = objItem.transform.FindChild("ranking").gameObject;

            objRank_Sprite.SetActive(true);
            UISprite UISprite_rank = objRank_Sprite.GetComponent<UISprite>();
            // The first three rows get a medal sprite. Other rows hide it and rely on the number
            // label alone.
            if (i == 0)//第一
            {
                UISprite_rank.spriteName = "h";
            }
            else if (i == 1)//第二
            {
                UISprite_rank.spriteName = "hu";
            }
            else if (i == 2)//第三
            {
                UISprite_rank.spriteName = "l";
            }
            else//文字替代前三排名
            {
                objRank_Sprite.SetActive(false);
            }
            objRanking.SetActive(true);
            UILabel UILabel_ranking = objRanking.GetComponent<UILabel>();
            UILabel_ranking.text = (i + 1).ToString();


            UILabel name = objItem.transform.FindChild("name").GetComponent<UILabel>();
            // The name colour comes from the role's military level through the config manager.
            name.color = sdConfDataMgr.Instance().GetMilitaryColor(roleInfo.m_RoleInfo.m_BaseInfo.m_MilitaryLevel);
            name.text = System.Text.Encoding.UTF8.GetString(roleInfo.m_RoleInfo.m_BaseInfo.m_Name);

            UILabel guildName = objItem.transform.FindChild("guildName").GetComponent<UILabel>();
            guildName.text = System.Text.Encoding.UTF8.GetString(roleInfo.m_RoleInfo.m_PirateInfo.m_GuildName);
            UILabel wins = objItem.transform.FindChild("wins").GetComponent<UILabel>();
            wins.text = roleInfo.m_RoleInfo.m_PirateInfo.m_Point.ToString();
        }
        // Resets the scroll view after the rows are filled so the list starts from the top.
        m_PersonalRobGuildItemPnl.GetComponent<UIScrollView>().ResetPosition();

                    
        // Hides rows left over from a longer earlier reply. It stops one short of childCount and
        // expects every index in that range to have an "itemN" child.
        for (; i < m_PersonalRobGuildItemPnl.transform.childCount - 1; i++)
        {
            m_PersonalRobGuildItemPnl.transform.FindChild("item" + i.ToString()).gameObject.SetActive(false);
        }

        // Same rank convention as the guild tab: -1 shows the past-10000 text, and any other value
        // is 0-based and shown plus one.
        int nSelfRank = 0;
        if (sdRankListMgr.Instance.m_selfRank.ContainsKey(9))
        {
            nSelfRank = (int)sdRankListMgr.Instance.m_selfRank[9];
        }
        UILabel selfRank = m_PersonalRobPnl.transform.FindChild("panel_botton/Label_selfRank").GetComponent<UILabel>();
        if (nSelfRank == -1)
        {
            selfRank.text = "10000名之後";
        }
        else
        {
            selfRank.text = (nSelfRank + 1).ToString();
        }
       
    }

    /// <summary>
    /// Stores the reply for later revenge clicks and draws one row per entry, reusing or cloning
    /// rows as in the personal list. A null or empty reply still replaces the stored list before
    /// the rows are cleared.
    /// </summary>
    public void ReflashGuildRobBlackList(SGuildMineBlackLists Lists)
    {
        SetCaveSelect();
        m_GuildMineBlackLists = Lists != null ? Lists : new HeaderProto.SGuildMineBlackLists();
        // On a null or empty list the rows from an earlier list are hidden and the method
        // returns early.
        if (Lists == null || Lists.m_Count == 0)
        {
            HideRobBlackListRows(0);
            return;
        }

        // Here the scroll position is reset before the rows are filled, unlike the personal list.
        m_RobBlackListGuildItemPnl.GetComponent<UIScrollView>().ResetPosition();

        int iCount = Lists.m_Count;


        int i = 0;
        float ItemOffset = 80;

        for (i = 0; i < iCount; i++)
        {
            SGuildMineBlackList MineBlackListinfo = Lists.m_List[i];

            GameObject objItem = null;
            Transform tfItem = m_RobBlackListGuildItemPnl.transform.FindChild("item" + i.ToString());
            if (tfItem != null)
            {
                objItem = tfItem.gameObject;
            }
            else
            {
                objItem = GameObject.Instantiate(m_RobBlackListGuildItem) as GameObject;
                objItem.name = "item" + i.ToString();
                objItem.transform.parent = m_RobBlackListGuildItemPnl.transform;
                objItem.transform.localScale = Vector3.one;
                objItem.transform.localPosition = new Vector3(m_RobBlackListGuildItem.transform.localPosition.x, m_RobBlackListGuildItem.transform.localPosition.y - i * ItemOffset, m_RobBlackListGuildItem.transform.localPosition.z);
                objItem.transform.localRotation = Quaternion.identity;
            }
            objItem.SetActive(true);

            UISprite UISprite_rank = objItem.transform.FindChild("Sprite_rank").GetComponent<UISprite>();
            UILabel UILabel_ranking = objItem.transform.FindChild("ranking").GetComponent<UILabel>();


            // The medal shows only for indices 0 to 2, while the number label is shown on every
            // row.
            UISprite_rank.gameObject.SetActive(i <= 2);
            UILabel_ranking.gameObject.SetActive(true);
            if (i == 0)//第一
            {
                UISprite_rank.spriteName = "h";
            }
            else if (i == 1)//第二
            {
                UISprite_rank.spriteName = "hu";
            }
            else if (i == 2)//第三
            {
                UISprite_rank.spriteName = "l";
            }
            UILabel_ranking.text = (i + 1).ToString();


            UILabel guildName = objItem.transform.FindChild("guildName").GetComponent<UILabel>();
            string strMineGuildName = System.Text.Encoding.UTF8.GetString(MineBlackListinfo.m_Name).Trim('\0');
            guildName.text = strMineGuildName;

            UILabel presidentName = objItem.transform.FindChild("presidentName").GetComponent<UILabel>();
            string strMineGuildPresident = System.Text.Encoding.UTF8.GetString(MineBlackListinfo.m_PName).Trim('\0');
            presidentName.text = strMineGuildPresident;

            UILabel goal = objItem.transform.FindChild("lbgoal").GetComponent<UILabel>();
            goal.text = MineBlackListinfo.m_Point.ToString();

            UILabel lbHatred = objItem.transform.FindChild("lbHatred").GetComponent<UILabel>();
            // m_CT is shown as-is in the lbHatred column.
            lbHatred.text = MineBlackListinfo.m_CT.ToString();

            // Each row's button gets the same handler. The field ends up holding only the last
            // row's button, and the handler finds its row from the clicked object's parent name
            // instead.
            HowDareYouBtn = objItem.transform.FindChild("HowDareYouBtn").gameObject;
            UIEventListener.Get(HowDareYouBtn).onClick = HowDareYouBtn_Click;

           
        }

        HideRobBlackListRows(i);
    }

    // Hides the rows from index first on, left from an earlier, longer list. Same hiding rule as
    // the personal list. Missing names are skipped here instead of throwing.
    void HideRobBlackListRows(int first)
    {
        for (int i = first; i < m_RobBlackListGuildItemPnl.transform.childCount - 1; i++)
        {
            Transform tf = m_RobBlackListGuildItemPnl.transform.FindChild("item" + i.ToString());
            if (tf != null)
            {
                tf.gameObject.SetActive(false);
            }            
        }
    }

    /// <summary>
    /// Checks the mine type, the config row and the level requirement, then the attempts left.
    /// Remaining attempts are the configured maximum plus attempts bought, minus attempts used.
    /// When attempts are left, or the daily purchase limit has not been reached, it marks a revenge
    /// in sdGuildMineMgr and sends a search request for the clicked guild's UID.
    /// </summary>
    void HowDareYouBtn_Click(GameObject obj)
    {
        if (m_iMineType != (int)EnGuildMineType.GuildMine_Cristal && m_iMineType != (int)EnGuildMineType.GuildMine_Coin
            && m_iMineType != (int)EnGuildMineType.GuildMine_Equip)
        {
            sdUICharacter.Instance.ShowMsgLine("請先選擇一個礦洞進行復仇！", Color.yellow);
            return;
        }
        GuildMineCaveItem pConfItem = sdConfDataMgr.Instance().GetGuildMineCaveItem(m_iMineType);
        
        if (pConfItem == null)
        {
            return;
        }
        int nSelfLevel = sdGlobalDatabase.Instance.mainChar.Level;
        // The level requirement comes from the mine type's config row. Lower-level players only
        // get a yellow message.
        if (nSelfLevel < pConfItem.iMinRoleLv)
        {
             string strShow = "玩家達到" + pConfItem.iMinRoleLv.ToString() + "級才能掠奪該種資源";
             sdUICharacter.Instance.ShowMsgLine(strShow, MSGCOLOR.Yellow);
            return;
        }

        int iLeftRobTimes = 0;
        int iMaxRobTimes = sdConfDataMgr.Instance().GetGuildMineCaveItem(m_iMineType).iMaxPirateCount;
        int iRobedTimes = 0;
        int iHasBuy = 0;
        if (m_iMineType == (int)EnGuildMineType.GuildMine_Cristal)
        {
            iRobedTimes = sdGuildMineMgr.Instance.m_RobTimes.m_CristalHasRobed;
            iHasBuy = sdGuildMineMgr.Instance.m_RobTimes.m_CristalHasBuyed;
        }
        else if (m_iMineType == (int)EnGuildMineType.GuildMine_Coin)
        {
            iRobedTimes = sdGuildMineMgr.Instance.m_RobTimes.m_CoinHasRobed;
            iHasBuy = sdGuildMineMgr.Instance.m_RobTimes.m_CoinHasBuyed;
        }
        else if (m_iMineType == (int)EnGuildMineType.GuildMine_Equip)
        {
            iRobedTimes = sdGuildMineMgr.Instance.m_RobTimes.m_EquipHasRobed;
            iHasBuy = sdGuildMineMgr.Instance.m_RobTimes.m_EquipHasBuyed;
        }
        // For example, a maximum of 5 with 2 bought and 6 used leaves 1 attempt.
        iMaxRobTimes += iHasBuy;

        iLeftRobTimes = iMaxRobTimes - iRobedTimes;
        if (iLeftRobTimes > 0)//军团打开指定军团
        {   
            if (obj != null && obj.transform.parent.name.Contains("item"))  //确定点击在当前Item
            {
                // "item" is four characters long, so Substring(4) gives the row index, for example
                // "item12" gives 12. The bound check against the stored list's m_Count skips rows
                // that are no longer in it.
                int row = int.Parse(obj.transform.parent.name.Substring(4));    //股东Item名字基本都会行号结尾所以可以用这个
                if (m_GuildMineBlackLists.m_Count > row)
                {
                    SGuildMineBlackList GuildMineBlackListInfo = m_GuildMineBlackLists.m_List[row];

                    // The revenge flag and target UID are written to the shared manager before the
                    // request goes out. Power is always sent as 0 from here.
                    sdGuildMineMgr.Instance.m_bGuildBlackListRevenge = true;
                    sdGuildMineMgr.Instance.m_bGuildBlackListRevengeGuildID = GuildMineBlackListInfo.m_UID;
                    int Power = 0;
                    sdGuildMineMsg.Send_CS_GUILD_SEARCH_ENEMY_REQ(m_iMineType, sdGuildMineMgr.Instance.m_bGuildBlackListRevengeGuildID, Power);
                }
            }
        }
        else
        {
            // With no attempts left, revenge is still allowed while purchases are below
            // iMaxBuyPirateCount. Only reaching that limit shows the daily-limit message.
            int iMaxBuyTimes = sdConfDataMgr.Instance().GetGuildMineCaveItem(m_iMineType).iMaxBuyPirateCount;
            int iRobed = 0;
            if (m_iMineType == (int)EnGuildMineType.GuildMine_Cristal)
            {
                iRobed = sdGuildMineMgr.Instance.m_RobTimes.m_CristalHasBuyed;
            }
            else if (m_iMineType == (int)EnGuildMineType.GuildMine_Coin)
            {
                iRobed = sdGuildMineMgr.Instance.m_RobTimes.m_CoinHasBuyed;
            }
            else if (m_iMineType == (int)EnGuildMineType.GuildMine_Equip)
            {
                iRobed = sdGuildMineMgr.Instance.m_RobTimes.m_EquipHasBuyed;
            }
            if (iRobed >= iMaxBuyTimes)
            {
                sdUICharacter.Instance.ShowMsgLine("您的掠奪次數已達當天上限", MSGCOLOR.Yellow);
                return;
            }
            else
            {
                if (obj != null && obj.transform.parent.name.Contains("item"))  //确定点击在当前Item
                {
                    int row = int.Parse(obj.transform.parent.name.Substring(4));    //股东Item名字基本都会行号结尾所以可以用这个
                    if (m_GuildMineBlackLists.m_Count > row)
                    {
                        SGuildMineBlackList GuildMineBlackListInfo = m_GuildMineBlackLists.m_List[row];

                        sdGuildMineMgr.Instance.m_bGuildBlackListRevenge = true;
                        sdGuildMineMgr.Instance.m_bGuildBlackListRevengeGuildID = GuildMineBlackListInfo.m_UID;
                        int Power = 0;
                        sdGuildMineMsg.Send_CS_GUILD_SEARCH_ENEMY_REQ(m_iMineType, sdGuildMineMgr.Instance.m_bGuildBlackListRevengeGuildID, Power);
                    }
                }
            }
        }

    }
    /// <summary>
    /// The number of purchases already made for the selected mine indexes the cost list, so the
    /// next price is that entry. For example, 2 purchases made reads lstBuyPirateCostCash[2]. Paid
    /// and non-paid currency are added together for the balance check.
    /// </summary>
    public void OnClickBuyRobTimes()
    {
        int iMaxBuyTimes = sdConfDataMgr.Instance().GetGuildMineCaveItem(m_iMineType).iMaxBuyPirateCount;
        int iRobed = 0;
        if (m_iMineType == (int)EnGuildMineType.GuildMine_Cristal)
        {
            iRobed = sdGuildMineMgr.Instance.m_RobTimes.m_CristalHasBuyed;
        }
        else if (m_iMineType == (int)EnGuildMineType.GuildMine_Coin)
        {
            iRobed = sdGuildMineMgr.Instance.m_RobTimes.m_CoinHasBuyed;
        }
        else if (m_iMineType == (int)EnGuildMineType.GuildMine_Equip)
        {
            iRobed = sdGuildMineMgr.Instance.m_RobTimes.m_EquipHasBuyed;
        }

        if (iRobed >= iMaxBuyTimes)
        {
            sdUICharacter.Instance.ShowMsgLine("掠奪次數每天只能購買" + iMaxBuyTimes + "次");
        }
        else
        {
            ulong nCost = (ulong)sdConfDataMgr.Instance().GetGuildMineCaveItem(m_iMineType).lstBuyPirateCostCash[iRobed];
            ulong nMainCharCash = sdGlobalDatabase.Instance.MainCharBaseProp.Cash + sdGlobalDatabase.Instance.MainCharBaseProp.NonCash;
            if (nMainCharCash < nCost)
            {
                sdUICharacter.Instance.ShowMsgLine("本次購買需要" + nCost + "鑽,您的鑽石不足!", MSGCOLOR.Yellow);
            }
            else
            {
                // Only confirming the dialog runs BuyRobTime. Cancel does nothing here.
                sdUICharacter.Instance.ShowOkCanelMsg("是否需要花費" + nCost + "鑽購買掠奪次數?", BuyRobTime, null, 0, -710);
            }
        }
    }

    /// <summary>
    /// Reads the purchase count again at confirm time and sends it as a byte with the mine type. If
    /// the mine type matches none of the three, 0 is sent.
    /// </summary>
    void BuyRobTime()
    {
        int iRobed = 0;
        if (m_iMineType == (int)EnGuildMineType.GuildMine_Cristal)
        {
            iRobed = sdGuildMineMgr.Instance.m_RobTimes.m_CristalHasBuyed;
        }
        else if (m_iMineType == (int)EnGuildMineType.GuildMine_Coin)
        {
            iRobed = sdGuildMineMgr.Instance.m_RobTimes.m_CoinHasBuyed;
        }
        else if (m_iMineType == (int)EnGuildMineType.GuildMine_Equip)
        {
            iRobed = sdGuildMineMgr.Instance.m_RobTimes.m_EquipHasBuyed;
        }
        sdGuildMineMsg.Send_CS_GUILD_PIRATE_MINE_BUY_TIMES_REQ(m_iMineType, (byte)iRobed);
    }
}
