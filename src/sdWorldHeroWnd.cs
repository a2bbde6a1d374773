/*
 * Runs a five-tab window for a ranked battle board. Awake caches labels, templates and avatar
 * slots under the window found by name, and subscribes redraw handlers to events on the
 * sdWorldHeroesMgr and sdMysteryShopMgr singletons. Each handler calls Refresh with one tab index;
 * Refresh reads the managers' lists and config tables, then rewrites that tab, reusing or cloning
 * rows named item0, item1 and so on. Tab clicks show a panel and send that tab's request. Update
 * keeps a reward countdown and re-requests shop goods when a configured hour passes. Avatar loads
 * report back through ShowAvatarVisible.
 */
using UnityEngine;
using System.Collections;
using static CliProto;
using System.Text;
using System.Collections.Generic;

/// <summary>
/// Pairs a rank-row sprite with the job key whose atlas was not yet loaded when the row was drawn.
/// Refresh(1) queues one of these per such row, and FixedUpdate assigns the atlas once GetAtlas
/// returns it for jobname.
/// </summary>
public class JobAtlasInfo
{
    public UISprite sprite;
    public string jobname;
}



/// <summary>
/// Tab indices 0 to 4 mean the same child in m_panel, Start's radio buttons, SetPanelVisible and
/// the Refresh switch: Sprite_pk, Sprite_rank, Sprite_pkreport, Sprite_worship and Sprite_exchange,
/// in that order. Reordering one of them needs the same change in all of them.
/// </summary>
public class sdWorldHeroWnd : MonoBehaviour {
    /// <summary>
    /// The per-slot arrays below take their lengths from these counts when the instance is created,
    /// and every per-slot loop is bounded by them. The prefab must therefore have role0 to role4
    /// under Sprite_rivals and avatar0 to avatar2 under Sprite_worship.
    /// </summary>
    public static int Max_Rival = 5; 
    public static int Max_Tab = 5;
    public static int Max_Worship = 3;
    /// <summary>
    /// The tab last passed to SetPanelVisible; Reset redraws this tab.
    /// </summary>
    private int m_nTab = 0;

    /// <summary>
    /// Tab root objects filled in Awake; SetPanelVisible activates exactly one of them.
    /// </summary>
    private GameObject[] m_panel = new GameObject[Max_Tab];

    // 基本信息
    private UILabel lb_name = null;
    private UILabel lb_level = null;
    private UILabel lb_rank = null;
    private UILabel lb_rewardscash = null;
    private UILabel lb_rewardshonour = null;
    private UILabel lb_nextrewardstime = null;

    private UILabel[] lb_rivalRank = new UILabel[Max_Rival];
    private UILabel[] lb_rivalName = new UILabel[Max_Rival];
    private UILabel[] lb_rivalLevel = new UILabel[Max_Rival];
    private Transform[] trans_Attack = new Transform[Max_Rival];
    /// <summary>
    /// Digit sprite cloned by Refresh(0) when a power readout needs more digit children than its
    /// parent already has.
    /// </summary>
    private GameObject m_shuzi = null;
    /// <summary>
    /// Parent of the local player's own power digits. trans_Attack holds the same kind of parent
    /// for each rival slot.
    /// </summary>
    private Transform m_transAttack;
    private UILabel lb_pkTimes = null;
    private UISprite sprite_head = null;
    /// <summary>
    /// Width and height set on every digit sprite. Digits are spaced 24 * 2 / 3 = 16 units apart in
    /// integer math, so neighbouring sprites overlap.
    /// </summary>
    private static int ShuziSize = 24;
    private GameObject btn_buypkTime = null;

    // rank info
    private UILabel lb_rank2 = null;
    private Transform panel_rank = null;
    /// <summary>
    /// This is the existing item0 row under panel_ranklist, so it also serves as the first row.
    /// Refresh(1) finds it by name before it clones anything.
    /// </summary>
    private GameObject rank_template = null;

    //pkreport info
    private Transform panel_pkreport = null;
    /// <summary>
    /// The item0 row under the report panel. It is reused as the first report row and is the source
    /// for clones.
    /// </summary>
    private GameObject pkreport_template = null;

    // worship info
    private UILabel[] lb_wsNameLevel = new UILabel[3];
    private UILabel[] lb_wscost = new UILabel[3];
    private UILabel[] lb_wsget = new UILabel[3];
    private UIButton[] btn_worship = new UIButton[3];
    private GameObject[] ui_wsAvatar = new GameObject[3];

    /// <summary>
    /// DBIDs of the characters drawn in each worship slot. ShowWorshipAvatar writes them, Awake
    /// zeroes them, and the slot order matches ui_wsAvatar.
    /// </summary>
    public ulong[] m_WsDBID = new ulong[Max_Worship];

    private UILabel lb_wsName = null;
    private UILabel lb_wsRewards = null;

    // exchange info
    private UILabel lb_exchangeInfo = null;
    private Transform panel_exchange = null;
    /// <summary>
    /// Hidden in Awake but still named item0, so Refresh(4) reuses and reactivates it as the first
    /// shop row.
    /// </summary>
    private GameObject exchange_template = null;
    private UILabel lb_honour = null;

    private GameObject[] ui_Avatar = new GameObject[Max_Rival];

    /// <summary>
    /// One buffer reused for the countdown text, so the rebuild once a second in Update does not
    /// allocate a new builder.
    /// </summary>
    System.Text.StringBuilder m_strTime = new System.Text.StringBuilder(30);

    /// <summary>
    /// Job icons waiting for their atlas. Refresh(1) adds to it, and FixedUpdate drains it.
    /// </summary>
    List<JobAtlasInfo> lstjobAtlas = new List<JobAtlasInfo>();

    /// <summary>
    /// Shop refresh hours parsed in Awake, kept in config order. refreshTimeIndex is the entry
    /// currently shown as next. Its value -1 means nothing has been picked yet, so the first pass
    /// in Update sets the label without sending a goods request.
    /// </summary>
    List<int> lstrefreshtime = new List<int>();
    int refreshTimeIndex = -1;

    /// <summary>
    /// Starts at 1, so the first Update already goes past the one-second threshold and fills the
    /// countdown label at once.
    /// </summary>
    float m_fInterval = 1.0f;

    private UILabel lb_refreshtime;

    /// <summary>
    /// Time.time of the last refresh-hour check. Because it starts at 0, the first check runs once
    /// the game has been running for more than two seconds.
    /// </summary>
    float lastTime;
    public void Awake()
    {
        // Looks up the window by the name Unity gives a prefab instance. An object with that name
        // must exist before this component wakes, because every lookup below starts from it.
        GameObject panel = GameObject.Find("WorldHeroesWnd(Clone)");
        m_panel[0] = panel.transform.FindChild("Sprite_pk").gameObject;
        m_panel[1] = panel.transform.FindChild("Sprite_rank").gameObject;
        m_panel[2] = panel.transform.FindChild("Sprite_pkreport").gameObject;
        m_panel[3] = panel.transform.FindChild("Sprite_worship").gameObject;
        m_panel[4] = panel.transform.FindChild("Sprite_exchange").gameObject;

        // 基本信息
        Transform line1 = m_panel[0].transform.FindChild("Sprite_top");

		// Uses the button's onClick list, so Refreshrivals_Click is added beside any handlers the
		// prefab already has.
		UIButton refreshrivals = line1.FindChild("btn_hero_refreshrivals").GetComponent<UIButton>();
		refreshrivals.onClick.Add(new EventDelegate(Refreshrivals_Click));
        lb_rank = line1.FindChild("line2/Label_rank").GetComponent<UILabel>();
        lb_rewardscash = line1.FindChild("line2/Label_cash").GetComponent<UILabel>();
        lb_rewardshonour = line1.FindChild("line2/Label_honour").GetComponent<UILabel>();
        lb_nextrewardstime = line1.FindChild("line2/Label_nextrewardstime").GetComponent<UILabel>();
        m_transAttack = line1.FindChild("line1/attack");
        lb_name = line1.FindChild("line1/Label_name").GetComponent<UILabel>();
        lb_level = line1.FindChild("line1/Label_level").GetComponent<UILabel>();

        // Scratch array used only while binding each rival slot's child widgets.
        Transform[] trans_rival = new Transform[Max_Rival];
        Transform rivals = m_panel[0].transform.FindChild("Sprite_rivals");
        m_shuzi = rivals.FindChild("Sprite_shuzi").gameObject;

        // Each rival slot expects role0 to role4, each holding Label_rank, Label_name,
        // Label_level, attack and avatar/Sprite_avatar.
        for (int i = 0; i < Max_Rival; i++)
        {
            trans_rival[i] = rivals.FindChild("role" + i.ToString());

            lb_rivalRank[i] = trans_rival[i].FindChild("Label_rank").GetComponent<UILabel>();
            lb_rivalName[i] = trans_rival[i].FindChild("Label_name").GetComponent<UILabel>();
            lb_rivalLevel[i] = trans_rival[i].FindChild("Label_level").GetComponent<UILabel>();
            trans_Attack[i] = trans_rival[i].FindChild("attack");

            ui_Avatar[i] = trans_rival[i].FindChild("avatar").FindChild("Sprite_avatar").gameObject;
        }

        lb_pkTimes = m_panel[0].transform.FindChild("Sprite_bottom").FindChild("Label_times").GetComponent<UILabel>();
        sprite_head = m_panel[0].transform.FindChild("Sprite_top").FindChild("Sprite_head_bg").FindChild("Sprite_head").GetComponent<UISprite>();

        btn_buypkTime = m_panel[0].transform.FindChild("Sprite_bottom").FindChild("btn_hero_addtimes").gameObject;

        // rank info
        lb_rank2 = m_panel[1].transform.FindChild("Sprite").FindChild("Sprite_bg").FindChild("Label_rank").GetComponent<UILabel>();
        panel_rank = m_panel[1].transform.FindChild("panel_ranklist");
        rank_template = m_panel[1].transform.FindChild("panel_ranklist").FindChild("item0").gameObject;

        GameObject btnRewards = m_panel[1].transform.FindChild("Sprite/Sprite_bg/btn_rewards").gameObject;
        // Assigning onClick on the listener replaces any handler set before, rather than adding
        // one.
        UIEventListener.Get(btnRewards).onClick = btnRewards_Click;

        // pkreport info
        panel_pkreport = m_panel[2].transform.FindChild("Panel");
        pkreport_template = panel_pkreport.FindChild("item0").gameObject;

        // worship info
        for (int i = 0; i < Max_Worship; i++)
        {
            // Slots start with no DBID; ShowWorshipAvatar fills them when worship data is drawn.
            m_WsDBID[i] = 0;
            Transform trans_avatar = m_panel[3].transform.FindChild("avatar" + i.ToString());
            ui_wsAvatar[i] = trans_avatar.FindChild("Sprite_avatar").gameObject;

            lb_wsNameLevel[i] = trans_avatar.FindChild("Sprite_bg").FindChild("Label_name").GetComponent<UILabel>();
            lb_wscost[i] = trans_avatar.FindChild("Label_cost").GetComponent<UILabel>();
            lb_wsget[i] = trans_avatar.FindChild("Label_get").GetComponent<UILabel>();

            btn_worship[i] = trans_avatar.FindChild("btn_worship").GetComponent<UIButton>();
        }

        lb_wsName = m_panel[3].transform.FindChild("Sprite_right").FindChild("Sprite_bg").FindChild("Label_name").GetComponent<UILabel>();
        lb_wsRewards = m_panel[3].transform.FindChild("Sprite_right").FindChild("Sprite_bg").FindChild("Sprite").FindChild("Sprite_bg").FindChild("Label_rewards").GetComponent<UILabel>();

        // exchange info
        lb_exchangeInfo = m_panel[4].transform.FindChild("Sprite_text_bg").FindChild("Label").GetComponent<UILabel>();
        panel_exchange = m_panel[4].transform.FindChild("panel_items");
        exchange_template = panel_exchange.FindChild("item0").gameObject;
        // The template row stays inactive until Refresh(4) has real items for it.
        exchange_template.SetActive(false);
        lb_honour = m_panel[4].transform.FindChild("Label_honour").GetComponent<UILabel>();

        // Each manager event maps to one tab's redraw. The handlers guard with this == null,
        // because in Unity a destroyed component compares equal to null while the singleton may
        // still hold its delegate.
        Singleton<sdWorldHeroesMgr>.Instance.RefreshRival += new RefreshRivalEvent(Refresh_Rival);
        Singleton<sdWorldHeroesMgr>.Instance.RefreshPkRecord += new RefreshPkRecordEvent(Refresh_pkRecord);
        Singleton<sdWorldHeroesMgr>.Instance.RefreshWorship += new RefreshWorshipEvent(Refresh_Worship);
        Singleton<sdWorldHeroesMgr>.Instance.RefreshRank += new RefreshRankEvent(Refresh_Rank);
        Singleton<sdWorldHeroesMgr>.Instance.RefreshShop += new RefreshShopEvent(Refresh_Shop);
        Singleton<sdWorldHeroesMgr>.Instance.RefreshBuyTime += new RefreshBuyTimeEvent(Refresh_BuytTime);
        Singleton<sdWorldHeroesMgr>.Instance.RankChange += new RankChangeEvent(Rank_Change);

        // Reads the schedule of common shop entry 2. RefreshTime is split on '|' and each part on
        // ':', and only the hour is kept. For example, "9:00|21:00" yields [9, 21]. Each hour must
        // parse as an int, or int.Parse throws during Awake.
        sdHashtable commonShopData = sdConfDataMgr.Instance().GetTable("dmdsshopconfig.commonshops");
        if (commonShopData.ContainsKey(2))
        {
            sdHashtable shop = commonShopData[2] as sdHashtable;

            string refreshTimeStr = shop["RefreshTime"].ToString();
            string[] refreshAllTime = refreshTimeStr.Split('|');
            for (int i = 0; i < refreshAllTime.Length; i++)
            {
                string[] singleTime = refreshAllTime[i].Split(':');
                if (singleTime.Length >= 1)
                {
                    lstrefreshtime.Add(int.Parse(singleTime[0]));
                }
            }
        }

        // Label that Update rewrites with the next automatic shop refresh hour.
        lb_refreshtime = m_panel[4].transform.FindChild("Sprite_text_bg").FindChild("Label_time").GetComponent<UILabel>();

        GameObject refreshshop = m_panel[4].transform.FindChild("btn_fresh").gameObject;
        UIEventListener.Get(refreshshop).onClick = Refresh_click;

        // Goods-list updates from the mystery shop manager also redraw tab 4, through the same
        // Refresh_Shop handler as the world heroes shop event.
        Singleton<sdMysteryShopMgr>.Instance.RefreshGoodlist += new sdMysteryShopMgr.RefreshGoodlistEvent(Refresh_Shop);
    }

    /// <summary>
    /// Opens the rank rewards view through sdUICharacter; this window's state is unchanged.
    /// </summary>
    void btnRewards_Click(GameObject obj)
    {
        Singleton<sdUICharacter>.Instance.ShowWorldHeroRewards(true);
	}

    /// <summary>
    /// Shows a confirm box priced for the next refresh, which is m_RefreshedCount + 1, using the
    /// shop's RefreshCostType. Only confirming sends the request. Nothing is shown if the config
    /// lacks entry 2 or the manager holds no ShopInfo for it yet.
    /// </summary>
    void Refresh_click(GameObject obj)
    {
        sdHashtable commonShopData = sdConfDataMgr.Instance().GetTable("dmdsshopconfig.commonshops");
        if (commonShopData.ContainsKey(2) && Singleton<sdMysteryShopMgr>.Instance.ShopInfo[2] != null)
        {
            sdHashtable shop = commonShopData[2] as sdHashtable;
            int refreshCostType = (int)shop["RefreshCostType"];

            stShopInfo info = Singleton<sdMysteryShopMgr>.Instance.ShopInfo[2];
            Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(Singleton<sdMysteryShopMgr>.Instance.GetRefreshCost(2, info.m_RefreshedCount + 1, refreshCostType), new sdMsgBox.OnConfirm(Send_RefreshMsg), null, 0, -710f); 
        }
	}

    /// <summary>
    /// Confirm callback for Refresh_click; it sends the refresh request for shop 2.
    /// </summary>
    void Send_RefreshMsg()
    {
        sdMysteryShopMsg.Send_COMMON_SHOP_REFRESH_REQ(2);
    }

	// Use this for initialization
	void Start () {

        // Start runs after Awake, so m_panel is already filled when SetPanelVisible uses it below.
        // The five radio buttons sit directly under the window root.
        GameObject panel = GameObject.Find("WorldHeroesWnd(Clone)");
        // The name order must match m_panel, because button i is wired to the handler that shows
        // tab i.
        string[] names = {"btn_hero_pk","btn_hero_rank","btn_hero_pkreport","btn_hero_worship","btn_hero_exchange"};
        sdRadioButton[] rbs = new sdRadioButton[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            Transform trans = panel.transform.FindChild(names[i]);
            rbs[i] = trans.GetComponent<sdRadioButton>();
        }
        EventDelegate btn_pk_d = new EventDelegate(pk_click);
        rbs[0].onClick.Add(btn_pk_d);
        EventDelegate btn_rank_d = new EventDelegate(rank_click);
        rbs[1].onClick.Add(btn_rank_d);
        EventDelegate btn_pkreport = new EventDelegate(pkreport_click);
        rbs[2].onClick.Add(btn_pkreport);
        EventDelegate btn_worship = new EventDelegate(worship_click);
        rbs[3].onClick.Add(btn_worship);
        EventDelegate btn_exchange = new EventDelegate(exchange_click);
        rbs[4].onClick.Add(btn_exchange);

        // Only activates the first panel. Its contents are drawn by Refresh(0) when Refresh_Rival
        // or Reset runs.
        SetPanelVisible(0);
    }

    void Update()
    {
        // Unscaled time keeps the countdown ticking even when Time.timeScale is 0.
        m_fInterval += Time.unscaledDeltaTime;
        if (m_fInterval > 1.0f)
        {
            // Subtracting 1 instead of zeroing keeps the leftover fraction, so updates stay on a
            // one-second cadence. After a long frame the value can stay above 1 and update again
            // on the next frame.
            m_fInterval -= 1.0f;

            System.DateTime serverTime = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;
            int hour = 0;

            // The hour part counts down to 22:00 server time. At 15:xx it gives 21 - 15 = 6. At
            // 22:xx it gives 22 + (23 - 22) = 23, and at 23:xx it gives 22, so the result never
            // goes past 23.
            if (serverTime.Hour > 21)
            {
                hour = (24 - 2) + (23 - serverTime.Hour);
            }
            else
            {
                hour = 21 - serverTime.Hour;
            }

            // Minutes and seconds count down to the next full hour. With the hour math, the
            // display reads one second short of the exact gap: 21:30:00 shows 00:29:59, and
            // 21:59:59 shows 00:00:00.
            int min = 59 - serverTime.Minute;
            int second = 59 - serverTime.Second;

            m_strTime.Length = 0;
            m_strTime.Append("下次獎勵倒計時：");
            // Each field is padded to two digits by hand; all three stay within 0 to 59, so two
            // digits are enough.
            if (hour >= 10)
            {
                m_strTime.Append(hour);
                m_strTime.Append(":");
            }
            else
            {
                m_strTime.Append("0");
                m_strTime.Append(hour);
                m_strTime.Append(":");
            }

            if (min >= 10)
            {
                m_strTime.Append(min);
                m_strTime.Append(":");
            }
            else
            {
                m_strTime.Append("0");
                m_strTime.Append(min);
                m_strTime.Append(":");
            }

            if (second >= 10)
            {
                m_strTime.Append(second);
            }
            else
            {
                m_strTime.Append("0");
                m_strTime.Append(second);
            }

            lb_nextrewardstime.text = m_strTime.ToString();
        }


        // Checks the shop refresh hours every two seconds of scaled game time, separately from the
        // countdown above.
        if (Time.time - lastTime > 2)
        {
            lastTime = Time.time;

            System.DateTime serverTime = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;

            bool bfind = false;
            // Picks the first configured hour that is later than the current server hour. With [9,
            // 21], a server time of 14:xx picks 21. At 22:xx nothing matches, and the block below
            // wraps to index 0, the first hour of the next day.
            for (int i = 0; i < lstrefreshtime.Count; i++)
            {
                if (serverTime.Hour < lstrefreshtime[i])
                {
                    // The label and request change only when the chosen entry changes. A change
                    // after the first pick means a refresh hour has just passed, so the goods list
                    // of shop 2 is requested again.
                    if (refreshTimeIndex != i)
                    {
                        lb_refreshtime.text = "下次自動刷新時間： " + (lstrefreshtime[i]) + ":00";
                        if (refreshTimeIndex != -1)
                            sdMysteryShopMsg.Send_COMMON_SHOP_GOODS_REQ(2);
                        refreshTimeIndex = i;
                    }

                    bfind = true;
                    break;

                }
            }

            // Wraps to the first entry once the server hour has passed every configured hour. The
            // check against 0 keeps this from repeating on every pass while the wrap holds.
            if (!bfind && refreshTimeIndex != 0)
            {
                lb_refreshtime.text = "下次自動刷新時間： " + (lstrefreshtime[0]) + ":00";
                if (refreshTimeIndex != -1)
                    sdMysteryShopMsg.Send_COMMON_SHOP_GOODS_REQ(2);
                refreshTimeIndex = 0;
            }
        }


    }

    /// <summary>
    /// Requests the role rank list for the selected character with the value 1000 and sets the
    /// manager's m_bClickRefresh flag. The rival tab is not redrawn here; Refresh_Rival does that
    /// when the manager raises RefreshRival.
    /// </summary>
    void Refreshrivals_Click()
    {
        sdRankLisrMsg.Send_CS_ROLE_RANK_REQ(SDNetGlobal.lastSelectDBID, 1000, 0);
        Singleton<sdWorldHeroesMgr>.Instance.m_bClickRefresh = true;
    }

    /// <summary>
    /// Redraws one tab from data the managers already hold and from config tables. Rows, digits and
    /// avatars are reused where they exist, and surplus rows are hidden rather than destroyed.
    /// </summary>
    void Refresh(int nTab)
    {
        switch (nTab)
        {
            case 0:
                {
                    // Old rival models are destroyed first, so showRivalAvatar builds into empty
                    // avatar parents.
                    Clear_Rival();

                    Singleton<sdUICharacter>.Instance.RefreshRoleInfo();

                    sdPlayerInfo player = SDNetGlobal.GetLastSelectRole();

                    lb_name.color = sdConfDataMgr.Instance().GetMilitaryColor(Singleton<sdGlobalDatabase>.Instance.mainChar.MilitaryLevel);
                    
                    lb_name.text = player.mRoleName;
                    lb_level.text = "Lv." + Singleton<sdGlobalDatabase>.Instance.mainChar.Level.ToString();

                    // A rank of 0 gets fixed text instead of a number.
                    lb_rank.text = "您的排名：" + (Singleton<sdWorldHeroesMgr>.Instance.m_Rank == 0 ? "10000名之後" : Singleton<sdWorldHeroesMgr>.Instance.m_Rank.ToString());

                    int count = Singleton<sdWorldHeroesMgr>.Instance.m_listRival.Count;

                    int i = 0;
                    uint attack = 0;
                    List<uint> attack_num = new List<uint>();
                    int size = 41;
                    // Bounded by both Max_Rival and the list size, so rivals past the fifth are
                    // ignored and missing ones leave slots for the blanking loop below.
                    for (i = 0; i < Max_Rival && i < count; i++)
                    {
                        HeaderProto.SRoleRsServerInfo info = Singleton<sdWorldHeroesMgr>.Instance.m_listRival[i];
                        lb_rivalRank[i].text = "排名：" + info.m_SkyRank.m_Rank.ToString();
                        lb_rivalName[i].color = sdConfDataMgr.Instance().GetMilitaryColor(info.m_BaseInfo.m_MilitaryLevel);
                        // Names arrive as UTF-8 bytes; Trim('\0') strips the NUL padding from both
                        // ends.
                        lb_rivalName[i].text = Encoding.UTF8.GetString(info.m_BaseInfo.m_Name).Trim('\0');
                        lb_rivalLevel[i].text = "Lv." + info.m_BaseInfo.m_Level.ToString();

                        trans_Attack[i].gameObject.SetActive(true);

                        // The shown power is the rival's base attack plus the summed attack of the
                        // battle pets listed for that rival.
                        attack = info.m_BaseInfo.m_Attack + GetRivalBattlePetAttack(i);

                        // Splits the power into decimal digits, least significant first, so 305
                        // becomes [5, 0, 3]. A power of 0 gives no digits, and attack ends at 0
                        // after this loop.
                        attack_num.Clear();
                        while (attack > 0)
                        {
                            attack_num.Add(attack % 10);
                            attack /= 10;
                        }


                        size = 33;

                        // Hides every digit child except Sprite_zhanli, so digits left over from a
                        // longer previous number do not stay visible.
                        for (int j = 0; j < trans_Attack[i].childCount; j++)
                        {
                            Transform child = trans_Attack[i].GetChild(j);
                            if (child != null && child.name != "Sprite_zhanli")
                                child.gameObject.SetActive(false);
                        }

                        // Walks the digits from most significant down and names them shuzi0
                        // onward. With size starting at 33, the value 305 places shuzi0 "zl3" at x
                        // 49, shuzi1 "zl0" at 65 and shuzi2 "zl5" at 81.
                        for (int j = attack_num.Count - 1; j >= 0; j--)
                        {

                            GameObject go = null;

                            // Reuses an existing digit child with the same name before cloning
                            // m_shuzi, so repeated refreshes do not pile up clones.
                            Transform transChild = trans_Attack[i].FindChild("shuzi" + (attack_num.Count - 1 - j).ToString());
                            if (transChild != null)
                                go = transChild.gameObject;
                            else
                                go = GameObject.Instantiate(m_shuzi) as GameObject;



                            go.name = "shuzi" + (attack_num.Count - 1 - j).ToString();
                            string num = attack_num[j].ToString();

                            UISprite us = go.GetComponent<UISprite>();
                            us.spriteName = "zl" + num;
                            us.width = ShuziSize;
                            us.height = ShuziSize;

                            size += ShuziSize * 2 / 3;

                            go.SetActive(true);
                            // A fresh clone sits at the scene root until it is reparented here;
                            // position, rotation and scale are then set locally to the slot.
                            go.transform.parent = trans_Attack[i];
                            go.transform.localPosition = new Vector3(size, 0, 0);
                            go.transform.localRotation = Quaternion.identity;
                            go.transform.localScale = Vector3.one;


                        }
                    }


                    // Continues from where the rival loop stopped and blanks every slot that has
                    // no data.
                    for (; i < Max_Rival; i++)
                    {
                        lb_rivalRank[i].text = string.Empty;
                        lb_rivalName[i].text = string.Empty;
                        lb_rivalLevel[i].text = string.Empty;


                        trans_Attack[i].gameObject.SetActive(false);
                    }



                    showRivalAvatar();

                    // Redraws the challenge-count label and buy button with the rest of the tab.
                    Refresh_BuytTime();

                    {
                        sdPlayerInfo playerInfo = SDNetGlobal.GetLastSelectRole();
                        sdConfDataMgr.Instance().SetHeadPic(playerInfo.mGender, playerInfo.mHairStyle, playerInfo.mSkinColor, sprite_head);
                    }

                    // Rank 0 has no reward row, so both reward labels read 0.
                    if (Singleton<sdWorldHeroesMgr>.Instance.m_Rank == 0)
                    {
                        lb_rewardscash.text = "0";
                        lb_rewardshonour.text = "0";
                    }
                    else
                    {
                        sdHashtable conf_cash = sdConfDataMgr.Instance().GetTable("dmdsskyrankconfig.skyranks");
                        for (int j = 0; j < conf_cash.Count; j++)
                        {
                            sdHashtable cash_data = conf_cash.ValueByIndex(j) as sdHashtable;
                            // Config ranks are stored one lower than displayed ranks; adding 1
                            // makes StartRank 0 with EndRank 9 cover ranks 1 to 10. The first
                            // matching row wins, and if none matches the labels keep their
                            // previous text.
                            uint startrank = (uint)((int)cash_data["StartRank"] + 1);
                            uint endrank = (uint)((int)cash_data["EndRank"] + 1);
                            if ((startrank <= Singleton<sdWorldHeroesMgr>.Instance.m_Rank) && endrank >= Singleton<sdWorldHeroesMgr>.Instance.m_Rank)
                            {
                                lb_rewardscash.text = cash_data["cash"].ToString();
                                lb_rewardshonour.text = cash_data["honour"].ToString();

                                break;
                            }
                        }
                    }

                    // Clears the player's own digits the same way as each rival's.
                    for (int j = 0; j < m_transAttack.childCount; j++)
                    {
                        Transform child = m_transAttack.GetChild(j);
                        if (child != null && child.name != "Sprite_zhanli")
                            child.gameObject.SetActive(false);
                    }


                    // The first three characters of the Score value string are dropped before
                    // parsing, and the rest must be digits or uint.Parse throws. If there is no
                    // Score table, attack is still 0 from the rival digit loop, so no digits are
                    // drawn.
                    Hashtable table = Singleton<sdUICharacter>.Instance.GetProperty("Score");
                    if (table != null)
                    {
                        string scorestr = table["value"] as string;

                        scorestr = scorestr.Substring(3);

                        attack = uint.Parse(scorestr) + GetSelfBattlePetAttack();
                    }

                    attack_num.Clear();
                    while (attack > 0)
                    {
                        attack_num.Add(attack % 10);
                        attack /= 10;
                    }
                    // Same layout as the rival digits, but starting at 38, so the first digit
                    // lands at x 54.
                    size = 38;
                    for (int j = attack_num.Count - 1; j >= 0; j--)
                    {
                        GameObject go = null;
                        Transform transChild = m_transAttack.FindChild("shuzi" + (attack_num.Count - 1 - j).ToString());
                        if (transChild != null)
                            go = transChild.gameObject;
                        else
                            go = GameObject.Instantiate(m_shuzi) as GameObject;



                        go.name = "shuzi" + (attack_num.Count - 1 - j).ToString();
                        string num = attack_num[j].ToString();

                        UISprite us = go.GetComponent<UISprite>();
                        us.spriteName = "zl" + num;
                        us.width = ShuziSize;
                        us.height = ShuziSize;

                        size += ShuziSize * 2 / 3;

                        go.SetActive(true);
                        go.transform.parent = m_transAttack;
                        go.transform.localPosition = new Vector3(size, 0, 0);
                        go.transform.localRotation = Quaternion.identity;
                        go.transform.localScale = Vector3.one;


                    }
                }
                break;
            case 1:
                {
                    #region rank info
                    // Rank 0 shows the same fixed text as on the challenge tab.
                    lb_rank2.text = "我的排名：" + 
                        (Singleton<sdWorldHeroesMgr>.Instance.m_Rank == 0 ? "10000名之後" : Singleton<sdWorldHeroesMgr>.Instance.m_Rank.ToString());

                    int size = Singleton<sdWorldHeroesMgr>.Instance.m_listRank.Count;
                    // A row's index in m_listRank is treated as its rank, so the first entry is
                    // rank 1. This loop does not hide rows beyond the list size.
                    for (int i = 0; i < size; i++)
                    {
                        GameObject go = null;
                        Transform transChild = panel_rank.FindChild("item" + i.ToString());
                        if (transChild != null)
                        {
                            go = transChild.gameObject;
                        }
                        else
                        {
                            go = GameObject.Instantiate(rank_template) as GameObject;
                            go.transform.parent = panel_rank;
                            // New rows go 150 units below the template for each index; item3 sits
                            // at template y - 450. Rows that already exist keep their position.
                            go.transform.localPosition = new Vector3(rank_template.transform.localPosition.x, rank_template.transform.localPosition.y - 150 * i, 0);
                            go.transform.localScale = Vector3.one;
                            go.transform.localRotation = Quaternion.identity;
                        }

                        go.SetActive(true);
                        go.name = "item" + i;

                        HeaderProto.SRoleRsServerInfo info = Singleton<sdWorldHeroesMgr>.Instance.m_listRank[i];
                        UILabel lbname = go.transform.FindChild("Label_ranklistname").GetComponent<UILabel>();

                        lbname.color = sdConfDataMgr.Instance().GetMilitaryColor(info.m_BaseInfo.m_MilitaryLevel);

                        lbname.text = Encoding.UTF8.GetString(info.m_BaseInfo.m_Name).Trim('\0');

                        UILabel lblevel = go.transform.FindChild("Label_ranklistlevel").GetComponent<UILabel>();
                        lblevel.text = "Lv." + info.m_BaseInfo.m_Level.ToString();

                        // The first three rows hide the number label and use the icons if-n1 to
                        // if-n3 with frames ending in "a". Every later row shows its number and
                        // shares if-n4.
                        if (i <= 2)
                        {
                            GameObject goindex = go.transform.FindChild("Label_rankindex").gameObject;
                            goindex.SetActive(false);
                            UISprite us = go.transform.FindChild("Sprite_rankicon").GetComponent<UISprite>();
                            us.spriteName = "if-n" + (i + 1).ToString();

                            us = go.transform.FindChild("Sprite_rankframe").GetComponent<UISprite>();
                            us.spriteName = "if-n" + (i + 1).ToString() + "a";
                        }
                        else
                        {
                            GameObject goindex = go.transform.FindChild("Label_rankindex").gameObject;
                            goindex.SetActive(true);
                            goindex.GetComponent<UILabel>().text = "第" + (i + 1).ToString() + "名";

                            UISprite us = go.transform.FindChild("Sprite_rankicon").GetComponent<UISprite>();
                            us.spriteName = "if-n4";

                            us = go.transform.FindChild("Sprite_rankframe").GetComponent<UISprite>();
                            us.spriteName = "if-n4a";
                        }

                        UISprite sjobIcon = go.transform.FindChild("Sprite_ranklisttitleicon").GetComponent<UISprite>();

                        // The job atlas may still be loading. In that case loading is started and
                        // the sprite is queued, so FixedUpdate can assign the atlas later; the
                        // sprite name is set now either way.
                        UIAtlas atlas = sdConfDataMgr.Instance().GetAtlas(info.m_BaseInfo.m_Job.ToString());

                        if (atlas != null)
                        {
                            sjobIcon.atlas = atlas;
                        }
                        else
                        {                            
                            sdConfDataMgr.Instance().LoadJobAtlas(info.m_BaseInfo.m_Job, null);
                            JobAtlasInfo jobinfo = new JobAtlasInfo();
                            jobinfo.jobname = info.m_BaseInfo.m_Job.ToString();
                            jobinfo.sprite = sjobIcon;
                            lstjobAtlas.Add(jobinfo);
                        }

                        sjobIcon.spriteName = sdConfDataMgr.Instance().GetJobIcon(info.m_BaseInfo.m_Job, false);

                        UILabel lb_cash = go.transform.FindChild("Label_cash").GetComponent<UILabel>();
                        UILabel lb_honour = go.transform.FindChild("Label_honour").GetComponent<UILabel>();

                        // The rewards for each row use the same zero-based to one-based conversion
                        // as the challenge tab, checked against i + 1.
                        sdHashtable conf_cash = sdConfDataMgr.Instance().GetTable("dmdsskyrankconfig.skyranks");
                        for (int j = 0; j < conf_cash.Count; j++)
                        {
                            sdHashtable cash_data = conf_cash.ValueByIndex(j) as sdHashtable;
                            uint startrank = (uint)((int)cash_data["StartRank"] + 1);
                            uint endrank = (uint)((int)cash_data["EndRank"] + 1);
                            if (startrank <= (i + 1) && endrank >= (i + 1))
                            {
                                lb_cash.text = cash_data["cash"].ToString();
                                lb_honour.text = cash_data["honour"].ToString();

                                break;
                            }
                        }

                        sdConfDataMgr.Instance().SetHeadPic(info.m_BaseInfo.m_Sex, info.m_BaseInfo.m_HairStyle, info.m_BaseInfo.m_SkinColor, go.transform.FindChild("Sprite_whheadicon").GetComponent<UISprite>());
                    }

                    #endregion
                }
                break;
            case 2:
                {
                    #region pkreport info

                    // Records are read from the end of m_lstPKRecord backwards, so its last
                    // element becomes item0 at the top.
                    int size = Singleton<sdWorldHeroesMgr>.Instance.m_lstPKRecord.Count;
                    int i = 0;
                    for (; i < size; i++)
                    {
                        pkRecord info = Singleton<sdWorldHeroesMgr>.Instance.m_lstPKRecord[size - 1 - i];

                        GameObject go = null;
                        Transform transChild = panel_pkreport.FindChild("item" + i.ToString());
                        if (transChild != null)
                        {
                            go = transChild.gameObject;
                        }
                        else
                        {
                            go = GameObject.Instantiate(pkreport_template) as GameObject;
                            go.transform.parent = panel_pkreport;
                            // New rows are spaced 75 units apart below the template and pinned at
                            // x 0.
                            go.transform.localPosition = new Vector3(0, pkreport_template.transform.localPosition.y - 75 * i, 0);
                            go.transform.localScale = Vector3.one;
                            go.transform.localRotation = Quaternion.identity;
                        }

                        go.SetActive(true);

                        go.name = "item" + i.ToString();

                        UISprite iswin = go.transform.FindChild("Sprite_win").GetComponent<UISprite>();
                        // An m_WarResult of 0 is the win case; it chooses both the "sl" icon and
                        // the win text below.
                        iswin.spriteName = info.m_WarResult == 0 ? "sl" : "fl";

                        string reportText = "[ffffff]";
                        reportText += GetTime(info.m_WarTime);

                        UILabel lb1 = go.transform.FindChild("Label1").GetComponent<UILabel>();
                        UILabel lb2 = go.transform.FindChild("Label2").GetComponent<UILabel>();
                        UISprite rank_changed = go.transform.FindChild("Sprite_arrow").GetComponent<UISprite>();

                        // All four war types share one layout and differ only in who acted and
                        // which verb is shown. A positive m_Rank on a win, or a negative one on a
                        // loss, adds the rank change in lb2 with an arrow.
                        switch ((HeaderProto.ESkyWarType)info.m_WarType)
                        {
                            case HeaderProto.ESkyWarType.SKYWARTYPE_WAR_ATT:
                                {
                                    if (info.m_WarResult == 0)
                                    {
                                        // A positive m_Rank is shown in green with the up1 arrow.
                                        if (info.m_Rank > 0)
                                        {
                                            reportText += "[0090ff]你[ffffff]挑戰了[ea5e11]" + info.m_Name + "[ffffff]，你勝利了，排名";
                                            string rankText = "[00ff00]" + info.m_Rank.ToString() + "名。";

                                            lb1.text = reportText;
                                            lb2.text = rankText;

                                            rank_changed.spriteName = "up1";
                                        }
                                        else
                                        {
                                            reportText += "[0090ff]你[ffffff]挑戰了[ea5e11]" + info.m_Name + "[ffffff]，你勝利了，排名沒有變化。";
                                            lb1.text = reportText;                                            
                                        }
                                    }
                                    else
                                    {
                                        if (info.m_Rank < 0)
                                        {                                            
                                            reportText += "[0090ff]你[ffffff]挑戰了[ea5e11]" + info.m_Name + "[ffffff]，你失敗了，排名";
                                            // A negative m_Rank is negated for display, so -3
                                            // shows as 3 in red with the down1 arrow.
                                            string rankText = "[ff0000]" + ((-info.m_Rank).ToString()) + "名。";

                                            lb1.text = reportText;
                                            lb2.text = rankText;
                                            rank_changed.spriteName = "down1";
                                        }
                                        else
                                        {
                                            reportText += "[0090ff]你[ffffff]挑戰了[ea5e11]" + info.m_Name + "[ffffff]，你失敗了，排名沒有變化。";
                                            lb1.text = reportText;
                                        }
                                    }
                                }
                                break;
                            case HeaderProto.ESkyWarType.SKYWARTYPE_WAR_DEF:
                                {
                                    if (info.m_WarResult == 0)
                                    {
                                        if (info.m_Rank > 0)
                                        {
                                            reportText += "[ea5e11]" + info.m_Name + "[ffffff]挑戰了[0090ff]你[ffffff]，你勝利了，排名";
                                            string rankText = "[00ff00]" + info.m_Rank.ToString() + "名。";

                                            lb1.text = reportText;
                                            lb2.text = rankText;

                                            rank_changed.spriteName = "up1";
                                        }
                                        else
                                        {
                                            reportText += "[ea5e11]" + info.m_Name + "[ffffff]挑戰了[0090ff]你[ffffff]，你勝利了，排名沒有變化。";
                                            lb1.text = reportText;

                                        }
                                    }
                                    else
                                    {
                                        if (info.m_Rank < 0)
                                        {
                                            reportText += "[ea5e11]" + info.m_Name + "[ffffff]挑戰了[0090ff]你[ffffff]，你失敗了，排名";
                                            string rankText = "[ff0000]" + ((-info.m_Rank).ToString()) + "名。";

                                            lb1.text = reportText;
                                            lb2.text = rankText;
                                            rank_changed.spriteName = "down1";

                                        }
                                        else
                                        {
                                            reportText += "[ea5e11]" + info.m_Name + "[ffffff]挑戰了[0090ff]你[ffffff]，你失敗了，排名沒有變化。";
                                            lb1.text = reportText;

                                        }
                                    }
                                }
                                break;
                            case HeaderProto.ESkyWarType.SKYWARTYPE_REVENGE_ATT:
                                {
                                    if (info.m_WarResult == 0)
                                    {
                                        if (info.m_Rank > 0)
                                        {
                                            reportText += "[0090ff]你[ffffff]復仇了[ea5e11]" + info.m_Name + "[ffffff]，你勝利了，排名";
                                            string rankText = "[00ff00]" + info.m_Rank.ToString() + "名。";

                                            lb1.text = reportText;
                                            lb2.text = rankText;

                                            rank_changed.spriteName = "up1";
                                        }
                                        else
                                        {
                                            reportText += "[0090ff]你[ffffff]復仇了[ea5e11]" + info.m_Name + "[ffffff]，你勝利了，排名沒有變化。";
                                            lb1.text = reportText;

                                        }
                                    }
                                    else
                                    {
                                        if (info.m_Rank < 0)
                                        {
                                            reportText += "[0090ff]你[ffffff]復仇了[ea5e11]" + info.m_Name + "[ffffff]，你失敗了，排名";
                                            string rankText = "[ff0000]" + ((-info.m_Rank).ToString()) + "名。";

                                            lb1.text = reportText;
                                            lb2.text = rankText;
                                            rank_changed.spriteName = "down1";

                                        }
                                        else
                                        {
                                            reportText += "[0090ff]你[ffffff]復仇了[ea5e11]" + info.m_Name + "[ffffff]，你失敗了，排名沒有變化。";
                                            lb1.text = reportText;

                                        }
                                    }
                                }
                                break;
                            case HeaderProto.ESkyWarType.SKYWARTYPE_REVENGE_DEF:
                                {
                                    if (info.m_WarResult == 0)
                                    {
                                        if (info.m_Rank > 0)
                                        {
                                            reportText += "[ea5e11]" + info.m_Name + "[ffffff]復仇了[0090ff]你[ffffff]，你勝利了，排名";
                                            string rankText = "[00ff00]" + info.m_Rank.ToString() + "名。";

                                            lb1.text = reportText;
                                            lb2.text = rankText;

                                            rank_changed.spriteName = "up1";
                                        }
                                        else
                                        {
                                            reportText += "[ea5e11]" + info.m_Name + "[ffffff]復仇了[0090ff]你[ffffff]，你勝利了，排名沒有變化。";
                                            lb1.text = reportText;

                                        }

                                    }
                                    else
                                    {
                                        if (info.m_Rank < 0)
                                        {
                                            reportText += "[ea5e11]" + info.m_Name + "[ffffff]復仇了[0090ff]你[ffffff]，你失敗了，排名";
                                            string rankText = "[ff0000]" + ((-info.m_Rank).ToString()) + "名。";

                                            lb1.text = reportText;
                                            lb2.text = rankText;
                                            rank_changed.spriteName = "down1";
                                        }
                                        else
                                        {
                                            reportText += "[ea5e11]" + info.m_Name + "[ffffff]復仇了[0090ff]你[ffffff]，你失敗了，排名沒有變化。";
                                            lb1.text = reportText;

                                        }
                                    }
                                }
                                break;
                        }

                        // A zero m_Rank hides both the change label and the arrow; any other value
                        // shows them.
                        lb2.gameObject.SetActive(info.m_Rank == 0 ? false : true);
                        rank_changed.gameObject.SetActive(info.m_Rank == 0 ? false : true);

                        if (info.m_Rank != 0)
                        {
                            Vector3 lb1_pos = lb1.gameObject.transform.localPosition;
                            Vector3 lb2_pos = lb2.gameObject.transform.localPosition;

                            // Lays out the pieces left to right with 5-unit gaps, using lb1's
                            // current width. If lb1 is at x 10 with width 300, the arrow goes to x
                            // 315; with an arrow width of 20, lb2 goes to x 340. The arrow takes
                            // lb2's y.
                            rank_changed.gameObject.transform.localPosition = new Vector3(lb1_pos.x + lb1.width + 5, lb2_pos.y, lb2_pos.z);
                            Vector3 rank_changed_pos = rank_changed.gameObject.transform.localPosition;

                            lb2.gameObject.transform.localPosition = new Vector3(rank_changed_pos.x + rank_changed.width + 5, rank_changed_pos.y, rank_changed_pos.z);
                        }
                        // The revenge button is hidden on every report row.
                        GameObject revenge = go.transform.FindChild("btn_pkreport_revenge").gameObject;
                        revenge.SetActive(false);


                    }


                    // Hides leftover report rows past the current record count, looking them up by
                    // their item names.
                    for (; i < panel_pkreport.childCount; i++)
                    {
                        Transform transChild = panel_pkreport.FindChild("item" + i.ToString());

                        if (transChild != null)
                        {
                            transChild.gameObject.SetActive(false);
                        }
                    }
                    #endregion
                }
                break;
            case 3:
                {
                    int worshipMarkSize = Singleton<sdWorldHeroesMgr>.Instance.m_listWorshipMark.Count;
                    int worshipSize = Singleton<sdWorldHeroesMgr>.Instance.m_listWorship.Count;

                    // Old worship models are destroyed before ShowWorshipAvatar loads new ones.
                    Clear_Worship();

                    ShowWorshipAvatar();

                    int i = 0;
                    // A slot is filled only when both m_listWorship and m_listWorshipMark have an
                    // entry for it, up to Max_Worship.
                    for (i = 0; i < Max_Worship && i < worshipMarkSize && i < worshipSize; i++)
                    {
                        sdHashtable worship = sdConfDataMgr.Instance().GetTable("dmdscreatureconfig.skyworships");
                        // The config row is looked up by slot index i, not by the character shown
                        // in that slot.
                        sdHashtable data = worship[i] as sdHashtable;

                        HeaderProto.SRoleRsServerInfo info = Singleton<sdWorldHeroesMgr>.Instance.m_listWorship[i];
                        HeaderProto.SKYWORSHIP worshipMaker = Singleton<sdWorldHeroesMgr>.Instance.m_listWorshipMark[i];

                        lb_wsNameLevel[i].color = sdConfDataMgr.Instance().GetMilitaryColor(info.m_BaseInfo.m_MilitaryLevel);
                        lb_wsNameLevel[i].text = Encoding.UTF8.GetString(info.m_BaseInfo.m_Name).Trim('\0') + "  Lv." + info.m_BaseInfo.m_Level.ToString();
                        lb_wscost[i].text = data["GiftMoney"].ToString();

                        lb_wsget[i].text = data["BuyMoney"].ToString();

                        // BuyMoney must parse as an unsigned number. It is checked against cash
                        // with CheckMoney, and that result feeds the button state below.
                        uint money = uint.Parse(data["BuyMoney"].ToString());
                        bool bCanBuy = Singleton<sdUICharacter>.Instance.CheckMoney(HeaderProto.EMoneyType.MONEYTYPE_CASH, money);

                        // The button is enabled with the btn_2 background only when the mark
                        // allows worship and CheckMoney passed; otherwise it is disabled with
                        // btn_2d.
                        if (worshipMaker.m_CanWorship == 1 && bCanBuy)
                        {
                            btn_worship[i].enabled = true;
                            btn_worship[i].gameObject.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn_2";
                        }
                        else
                        {
                            btn_worship[i].enabled = false;
                            btn_worship[i].gameObject.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn_2d";
                        }                       
                    }

                    // Slots with no data are always disabled.
                    for (; i < Max_Worship; i++)
                    {
                        btn_worship[i].enabled = false;
                        btn_worship[i].gameObject.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn_2d";

                    }

                    sdPlayerInfo player = SDNetGlobal.GetLastSelectRole();
                    Hashtable RoleLevel = Singleton<sdUICharacter>.Instance.GetProperty("Level");
                    if (RoleLevel != null)
                    {
                        // The player's own name line is updated only when the Level property
                        // exists.
                        lb_wsName.text = player.mRoleName + "  Lv." + RoleLevel["value"];
                    }

                    lb_wsRewards.text = Singleton<sdWorldHeroesMgr>.Instance.m_selfWSMoney.ToString();
                }
                break;
            case 4:
                {
                    // The honour label shows the player's NewCoin1 balance.
                    sdPlayerProperty info = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp;
                    uint val = (uint)(info.NewCoin1);
                    lb_honour.text = val.ToString();

                    // The child count is captured before any cloning. It includes the template, so
                    // the hide loop below covers every row that existed before this pass.
                    int willDestroyCount = panel_exchange.childCount;
                    int i = 0;
                    // If the shop has no item list, i stays 0 and every existing row, the template
                    // included, is hidden.
                    if (Singleton<sdMysteryShopMgr>.Instance.ShopItem[2] != null)
                    {
                        List<SCommonItemInfo> items = Singleton<sdMysteryShopMgr>.Instance.ShopItem[2];
                        sdHashtable shopPool = sdConfDataMgr.Instance().GetTable("dmdsshopconfig.commonshops_goodspool");
                        for (i = 0; i < items.Count; i++)
                        {
                            SCommonItemInfo itemInfo = items[i];
                            GameObject go = null;
                            Transform transChild = panel_exchange.FindChild("item" + i.ToString());
                            if (transChild != null)
                            {
                                go = transChild.gameObject;
                            }
                            else
                            {
                                go = GameObject.Instantiate(exchange_template) as GameObject;
                                go.transform.parent = panel_exchange;
                                go.transform.localPosition = new Vector3(0, exchange_template.transform.localPosition.y - 135 * i, 0);
                                go.transform.localScale = Vector3.one;
                                go.transform.localRotation = Quaternion.identity;
                            }
                            go.SetActive(true);

                            go.name = "item" + i.ToString();
                            bool baffordMoney = false;

                            // A row whose UID is missing from the goods pool is activated and
                            // renamed, but its contents stay as they were before.
                            if (shopPool.ContainsKey(itemInfo.m_UID))
                            {
                                sdHashtable commands = shopPool[itemInfo.m_UID] as sdHashtable;
                                sdItemIcon_1 itemicon = go.transform.FindChild("Sprite_item").GetComponent<sdItemIcon_1>();

                                int itemCnt = (int)commands["ItemNum"];
                                int itemId = (int)commands["ItemId"];
                                itemicon.SetInfo((ulong)itemId, itemCnt);

                                UILabel itemName = go.transform.FindChild("Label_name").GetComponent<UILabel>();

                                sdItemProperty itemProp = sdConfDataMgr.Instance().GetItemById(itemId);
                                itemName.text = itemProp.ShowName;
                                itemName.color = sdConfDataMgr.Instance().GetItemQuilityColor(itemProp.Quility);

                                UILabel Money = go.transform.FindChild("Label_money").GetComponent<UILabel>();
                                UISprite MonetyType = go.transform.FindChild("Sprite_monetytype").GetComponent<UISprite>();

                                // The cost type chooses the currency icon and which balance is
                                // checked. Any type not listed here leaves baffordMoney false, so
                                // the price shows in red.
                                HeaderProto.ECostType costtype = (HeaderProto.ECostType)(int)commands["CostType"];
                                int cost = (int)commands["CostNum"];
                                Money.text = cost.ToString();
                                switch (costtype)
                                {
                                    case HeaderProto.ECostType.ECostType_Money:
                                        MonetyType.atlas = sdConfDataMgr.Instance().commonAtlas;
                                        MonetyType.spriteName = "icon_jinb";

                                        MonetyType.width = 60;
                                        MonetyType.height = 60;


                                        baffordMoney = Singleton<sdUICharacter>.Instance.CheckMoney(HeaderProto.EMoneyType.MONEYTYPE_MONEY, (uint)cost);
                                        break;
                                    case HeaderProto.ECostType.ECostType_Cash:
                                        MonetyType.atlas = sdConfDataMgr.Instance().commonAtlas;
                                        MonetyType.spriteName = "icon_xz";
                                        MonetyType.width = 60;
                                        MonetyType.height = 60;

                                        baffordMoney = Singleton<sdUICharacter>.Instance.CheckMoney(HeaderProto.EMoneyType.MONEYTYPE_CASH, (uint)cost);
                                        break;
                                    case HeaderProto.ECostType.ECostType_SkyRankCoin:
                                        // The SkyRankCoin icon comes from a separate atlas loaded
                                        // by path; no size is set for this case.
                                        Singleton<sdUICharacter>.Instance.LoadAtlas("UI/$rankList/ranklistAtlas.prefab",MonetyType, "ryb");
                                        MonetyType.spriteName = "ryb";
                                        baffordMoney = Singleton<sdUICharacter>.Instance.CheckMoney(HeaderProto.EMoneyType.MONEYTYPE_NEWCOIN1, (uint)cost);
                                        break;
                                }

                                Money.color = baffordMoney == true ? Color.white : Color.red;

                                UIPlaySound ps = itemicon.gameObject.GetComponent<UIPlaySound>();
                                if (ps != null)
                                {
                                    int id = (int)commands["ItemId"];
                                    // The click sound on the icon is turned off for item ids 100,
                                    // 101 and 200 and on for every other id.
                                    ps.enabled = id == 100 || id == 101 || id == 200 ? false : true;
                                }

                                int RefreshBuyLimit = (int)commands["RefreshBuyLimit"];

                                // A RefreshBuyLimit of 0 means no limit. Otherwise the buy button
                                // stays only while m_Bought is below the limit; with limit 2 and 2
                                // bought, the button is hidden and Sprite_ydh is shown.
                                if (RefreshBuyLimit == 0 || RefreshBuyLimit > itemInfo.m_Bought)
                                {
                                    go.transform.FindChild("btn_wh_buy").gameObject.SetActive(true);
                                    go.transform.FindChild("Sprite_ydh").gameObject.SetActive(false);
                                }
                                else
                                {
                                    go.transform.FindChild("btn_wh_buy").gameObject.SetActive(false);
                                    go.transform.FindChild("Sprite_ydh").gameObject.SetActive(true);
                                }

                            }
                        }
                    }
                    // Hides rows from the new item count up to the count captured before this
                    // pass.
                    for (; i < willDestroyCount; i++)
                    {
                        Transform transChild = panel_exchange.FindChild("item" + i.ToString());
                        if (transChild != null)
                            transChild.gameObject.SetActive(false);
                    }

                }
                break;
        }
        
    }

    /// <summary>
    /// Only switches the panel and restarts idle animations on rival models that already exist; no
    /// data is requested.
    /// </summary>
    public void pk_click()
    {
        SetPanelVisible(0);
        Rival_PlayIdle();
    }

    /// <summary>
    /// Slots whose model was never created have no sdFriAvatar and are skipped.
    /// </summary>
    private void Rival_PlayIdle()
    {
        for (int i = 0; i < Max_Rival; i++)
        {
            sdFriAvatar fa = ui_Avatar[i].GetComponent<sdFriAvatar>();
            if (fa != null)
            {
                fa.PlayIdle();
            }
        }
    }

    /// <summary>
    /// Same as Rival_PlayIdle, for the three worship slots.
    /// </summary>
    private void Worship_PlayIdle()
    {
        for (int i = 0; i < Max_Worship; i++)
        {
            sdFriAvatar fa = ui_wsAvatar[i].GetComponent<sdFriAvatar>();
            if (fa != null)
            {
                fa.PlayIdle();
            }
        }
    }

    /// <summary>
    /// Shows the ranking panel and requests rank data with the value 1002; Refresh_Rank redraws it
    /// when the manager raises RefreshRank.
    /// </summary>
    public void rank_click()
    {
        SetPanelVisible(1);
        sdRankLisrMsg.Send_CS_ROLE_RANK_REQ(SDNetGlobal.lastSelectDBID, 1002, 0);
    }

    /// <summary>
    /// Shows the report panel and requests the record list; Refresh_pkRecord redraws it.
    /// </summary>
    public void pkreport_click()
    {
        SetPanelVisible(2);
        sdWorldHeroMsg.Send_CS_SKY_RANK_RECORD_REQ();
    }

    /// <summary>
    /// The models are cleared before the panel is shown, so the previous targets are not visible
    /// while the request is pending.
    /// </summary>
    public void worship_click()
    {
        // 清空原有膜拜界面
        Clear_Worship();        
        SetPanelVisible(3);
        // 请求膜拜界面
        sdRankLisrMsg.Send_CS_ROLE_RANK_REQ(SDNetGlobal.lastSelectDBID, 1001, 0);
    }

    /// <summary>
    /// Unlike the other tabs, this one redraws at once from the shop data already held, without
    /// sending a request.
    /// </summary>
    public void exchange_click()
    {
        SetPanelVisible(4);
        Refresh(4);
    }

    /// <summary>
    /// Builds one model per rival, up to Max_Rival. The small loading UI is shown whenever there is
    /// at least one rival, and ShowAvatarVisible hides it again.
    /// </summary>
    void showRivalAvatar()
    {
        int size = Singleton<sdWorldHeroesMgr>.Instance.m_listRival.Count;
        if (size != 0)
        {
            sdUILoading.ActiveSmallLoadingUI(true, 60f);
        }

        for (int i = 0; i < Max_Rival && i < size; i++)
        {
            // Each model stays hidden until its load-finished callback turns it on.
            ui_Avatar[i].SetActive(false);
            HeaderProto.SRoleRsServerInfo info = Singleton<sdWorldHeroesMgr>.Instance.m_listRival[i];

            // Turns the model 180 degrees about Y before loading.
            ui_Avatar[i].transform.localRotation = Quaternion.Euler(0, 180, 0);
            sdFriAvatar fa = ui_Avatar[i].GetComponent<sdFriAvatar>();
            if (fa == null)
                fa = ui_Avatar[i].AddComponent<sdFriAvatar>();

            // m_Index is the slot number, 0 to 4, that the load-finished callback receives and
            // uses to find this slot.
            fa.Clear();
            fa.m_Index = i;
            // The subscription is removed again in ShowAvatarVisible, so the handler stays
            // attached only until this load finishes.
            fa.NotifyOnAllLoadFinished += new OnAllLoadFinishedEvent(ShowAvatarVisible);
            sdGameActorCreateInfo createinfo = new sdGameActorCreateInfo();
            createinfo.mDBID = info.m_BaseInfo.m_DBID;
            createinfo.mGender = info.m_BaseInfo.m_Sex;
            createinfo.mHairStyle = info.m_BaseInfo.m_HairStyle;
            createinfo.mSkinColor = info.m_BaseInfo.m_SkinColor;
            createinfo.mBaseJob = info.m_BaseInfo.m_BaseJob;
            createinfo.mJob = info.m_BaseInfo.m_Job;
            createinfo.mLevel = info.m_BaseInfo.m_Level;
            createinfo.militaryLevel = info.m_BaseInfo.m_MilitaryLevel;
            createinfo.mbWithHat = info.m_BaseInfo.m_WithHat == 1 ? true : false;
            createinfo.mbHideAvatar = info.m_BaseInfo.m_WithAvatar == 1 ? true : false;
            fa.init(createinfo);

            uint[] equips = new uint[info.m_Equip.m_Count];
            for (int j = 0; j < info.m_Equip.m_Count; j++)
            {
                // Uses the equipment's m_TRANTID when it is above 0 and falls back to m_TID
                // otherwise.
                equips[j] = (uint)(info.m_Equip.m_EquipInfo[j].m_TRANTID > 0 ? info.m_Equip.m_EquipInfo[j].m_TRANTID : info.m_Equip.m_EquipInfo[j].m_TID);
            }
            // Equipment is passed after init, and RequestEnd follows the updates.
            fa.updateAvatar(equips, (uint)equips.Length);
            fa.RequestEnd();
        }
    }

    /// <summary>
    /// Called when a model finishes loading, with the index given to sdFriAvatar. Values 10 to 12
    /// are worship slots 0 to 2, and 0 to 4 are rival slots.
    /// </summary>
    void ShowAvatarVisible(int index)
    {
        if (this == null)
            return;

        if (index >= 10 && index < (Max_Worship + 10))
        {
            index -= 10;

            int worshipMarkSize = Singleton<sdWorldHeroesMgr>.Instance.m_listWorshipMark.Count;
            int worshipSize = Singleton<sdWorldHeroesMgr>.Instance.m_listWorship.Count;

            // The loading UI is hidden when the reporting slot is the last expected one: index
            // Max_Worship - 1 or the last index of either list.
            if (index == Max_Worship - 1 || index == worshipMarkSize - 1 || index == worshipSize - 1)
            {
                sdUILoading.ActiveSmallLoadingUI(false, 60f);
            }

            // Shows the finished model and removes this handler from its sdFriAvatar; the delegate
            // matches because it has the same target and method.
            ui_wsAvatar[index].SetActive(true);

            sdFriAvatar fa = ui_wsAvatar[index].GetComponent<sdFriAvatar>();
            if (fa != null)
                fa.NotifyOnAllLoadFinished -= new OnAllLoadFinishedEvent(ShowAvatarVisible);
        }
        else if (index >= 0 && index < Max_Rival)
        {
            int size = Singleton<sdWorldHeroesMgr>.Instance.m_listRival.Count;
            // The same last-slot test as for worship, using the rival count or Max_Rival - 1.
            if (index == size - 1 || index == Max_Rival-1)
            {
                sdUILoading.ActiveSmallLoadingUI(false, 60f);
            }
            ui_Avatar[index].SetActive(true);

            sdFriAvatar fa = ui_Avatar[index].GetComponent<sdFriAvatar>();
            if (fa != null)
                fa.NotifyOnAllLoadFinished -= new OnAllLoadFinishedEvent(ShowAvatarVisible);
        }
    }

    /// <summary>
    /// Builds the worship models in the same way as showRivalAvatar and records each slot's DBID in
    /// m_WsDBID.
    /// </summary>
    void ShowWorshipAvatar()
    {
        int worshipMarkSize = Singleton<sdWorldHeroesMgr>.Instance.m_listWorshipMark.Count;
        int worshipSize = Singleton<sdWorldHeroesMgr>.Instance.m_listWorship.Count;

        if (worshipMarkSize != 0 && worshipSize != 0)
        {
            sdUILoading.ActiveSmallLoadingUI(true, 60f);
        }

        for (int i = 0; i < Max_Worship && i < worshipMarkSize && i < worshipSize; i++)
        {
            HeaderProto.SRoleRsServerInfo info = Singleton<sdWorldHeroesMgr>.Instance.m_listWorship[i];
            m_WsDBID[i] = info.m_BaseInfo.m_DBID;
            ui_wsAvatar[i].SetActive(false);

            ui_wsAvatar[i].transform.localRotation = Quaternion.Euler(0, 180, 0);
            sdFriAvatar fa = ui_wsAvatar[i].GetComponent<sdFriAvatar>();
            if (fa == null)
                fa = ui_wsAvatar[i].AddComponent<sdFriAvatar>();

            fa.Clear();
            // The offset of 10 lets ShowAvatarVisible tell worship slots from rival slots.
            fa.m_Index = i + 10;
            fa.NotifyOnAllLoadFinished += new OnAllLoadFinishedEvent(ShowAvatarVisible);
            sdGameActorCreateInfo createinfo = new sdGameActorCreateInfo();
            createinfo.mDBID = info.m_BaseInfo.m_DBID;
            createinfo.mGender = info.m_BaseInfo.m_Sex;
            createinfo.mHairStyle = info.m_BaseInfo.m_HairStyle;
            createinfo.mSkinColor = info.m_BaseInfo.m_SkinColor;
            createinfo.mBaseJob = info.m_BaseInfo.m_BaseJob;
            createinfo.mJob = info.m_BaseInfo.m_Job;
            createinfo.mLevel = info.m_BaseInfo.m_Level;
            createinfo.militaryLevel = info.m_BaseInfo.m_MilitaryLevel;
            createinfo.mbWithHat = info.m_BaseInfo.m_WithHat == 1 ? true : false;
            createinfo.mbHideAvatar = info.m_BaseInfo.m_WithAvatar == 1 ? true : false;
            fa.init(createinfo);

            uint[] equips = new uint[info.m_Equip.m_Count];
            for (int k = 0; k < info.m_Equip.m_Count; k++)
            {
                equips[k] = (uint)(info.m_Equip.m_EquipInfo[k].m_TRANTID > 0 ? info.m_Equip.m_EquipInfo[k].m_TRANTID : info.m_Equip.m_EquipInfo[k].m_TID);
            }
            // Passes the equipment count from the server data; this matches the array length built
            // above.
            fa.updateAvatar(equips, info.m_Equip.m_Count);
            fa.RequestEnd();
        }
    }
    /// <summary>
    /// Each redraw handler below repaints one tab. The this == null check skips the call after
    /// Unity has destroyed the window while a manager still holds the delegate.
    /// </summary>
    void Refresh_Rival()
    {
        if (this == null)
            return;

        Refresh(0);
    }

    void Refresh_pkRecord()
    {
        if (this == null)
            return;

        Refresh(2);
    }

    void Refresh_Worship()
    {
        if (this == null)
            return;

        Refresh(3);
    }

    void Refresh_Rank()
    {
        if (this == null)
            return;

        Refresh(1);
    }

    /// <summary>
    /// The notify state is ignored; every goods or shop event redraws tab 4 in full.
    /// </summary>
    void Refresh_Shop(HeaderProto.ENotifyState state)
    {
        if (this == null)
            return;

        Refresh(4);
    }

    /// <summary>
    /// Updates only the challenge-count text and the buy button, so it can run on its own when the
    /// manager raises RefreshBuyTime.
    /// </summary>
    void Refresh_BuytTime()
    {
        if (this == null)
            return;

        // When the count is 0, it is shown in red between grey colour tags; positive counts stay
        // grey.
        if (Singleton<sdWorldHeroesMgr>.Instance.m_pkTimes > 0)
        {
            lb_pkTimes.text = "[d6d6d6]今日還可以挑戰：" + Singleton<sdWorldHeroesMgr>.Instance.m_pkTimes.ToString() + "次";
        }
        else
        {
            lb_pkTimes.text = "[d6d6d6]今日還可以挑戰：[ff0000]" + Singleton<sdWorldHeroesMgr>.Instance.m_pkTimes.ToString() + "[d6d6d6]次";
        }

        // The buy button is shown only while m_buypkTimes is above 0.
        btn_buypkTime.SetActive(Singleton<sdWorldHeroesMgr>.Instance.m_buypkTimes > 0);
    }


    /// <summary>
    /// Polls the queued job icons every fixed step until each atlas has loaded.
    /// </summary>
    void FixedUpdate()
    {
        // i advances only when nothing is removed, because RemoveAt moves the next entry into
        // position i.
        for (int i = 0; i < lstjobAtlas.Count; )
        {
            UIAtlas atlas = sdConfDataMgr.Instance().GetAtlas(lstjobAtlas[i].jobname);
            if (atlas != null)
            {
                lstjobAtlas[i].sprite.atlas = atlas;
                lstjobAtlas.RemoveAt(i);
            }
            else
            {
                i++;
            }
            
        }
    }
    /// <summary>
    /// Turns a record time in seconds into relative text. The current time comes from
    /// ServerBeginTime plus TimeFromServerBeginTime, and the record time is multiplied by 1000 to
    /// match it before the difference goes back to seconds.
    /// </summary>
    string GetTime(ulong time)
    {
        ulong begin = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime + Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;
        begin = begin - time * 1000;

        ulong times = begin / 1000;

        // The boundaries are strict. 7200 seconds gives 2 hours, 90000 gives 1 day, exactly 3600
        // gives 60 minutes, and anything up to 60 seconds shows as 1 minute.
        if (times > 24 * 3600)
        {
            return (times / 3600 / 24).ToString() + "天前";
        }
        else if (times > 3600)
        {
            return (times / 3600).ToString() + "小時前";
        }
        else if (times > 60)
        {
            return (times / 60).ToString() + "分鐘前";
        }
        else
        {
            return "1分鐘前";
        }
    }


    /// <summary>
    /// Destroy only takes effect at the end of the frame. DetachChildren therefore sets childCount
    /// to 0 at once, so code that runs later in the same frame does not see the dying models.
    /// </summary>
    public void Clear_Rival()
    {
        for (int i = 0; i < Max_Rival; i++)
        {
            for (int j = 0; j < ui_Avatar[i].transform.childCount; j++)
            {
                Transform TChild = ui_Avatar[i].transform.GetChild(j);
                if (TChild != null)
                {
                    GameObject.Destroy(TChild.gameObject);
                }
            }
            ui_Avatar[i].transform.DetachChildren();
        }

        CommonMemmory.ClearResource();
    }

    /// <summary>
    /// Same teardown as Clear_Rival, for the worship models.
    /// </summary>
    void Clear_Worship()
    {
        for (int i = 0; i < Max_Worship; i++)
        {
            for (int j = 0; j < ui_wsAvatar[i].transform.childCount; j++)
            {
                Transform TChild = ui_wsAvatar[i].transform.GetChild(j);
                if (TChild != null)
                {
                    GameObject.Destroy(TChild.gameObject);
                }
            }
            ui_wsAvatar[i].transform.DetachChildren();
        }

        CommonMemmory.ClearResource();
    }


    /// <summary>
    /// Records the tab for Reset and activates only the matching panel.
    /// </summary>
    void SetPanelVisible(int nTab)
    {
        m_nTab = nTab;

        for (int i = 0; i < Max_Tab; i++)
        {
            m_panel[i].SetActive(nTab == i);
        }

    }

    /// <summary>
    /// Redraws the current tab from cached data. On the worship tab it also clears the models and
    /// sends the request again.
    /// </summary>
    public void Reset()
    {
        Refresh(m_nTab);
        if (m_nTab == 3)
            worship_click();
    }

    /// <summary>
    /// A lighter update than Refresh(0): it rewrites only the player's rank and each rival's rank
    /// label, and leaves models, names and power untouched.
    /// </summary>
    void Rank_Change()
    {
        if (this == null)
            return;

        lb_rank.text = "您的排名：" + (Singleton<sdWorldHeroesMgr>.Instance.m_Rank == 0 ? "10000名之後" : Singleton<sdWorldHeroesMgr>.Instance.m_Rank.ToString());

        int count = Singleton<sdWorldHeroesMgr>.Instance.m_listRival.Count;

        int i = 0;
        // Uses the same bounds as Refresh(0), so rank labels stay in step with the rival slots
        // drawn there.
        for (i = 0; i < Max_Rival && i < count; i++)
        {
            HeaderProto.SRoleRsServerInfo info = Singleton<sdWorldHeroesMgr>.Instance.m_listRival[i];
            lb_rivalRank[i].text = "排名：" + info.m_SkyRank.m_Rank.ToString();

        }

        for (; i < Max_Rival; i++)
        {
            lb_rivalRank[i].text = string.Empty;
        }
    }


    /// <summary>
    /// Adds up TotalAttack over the player's pet team, skipping indexes with no pet info; an empty
    /// team gives 0.
    /// </summary>
    uint GetSelfBattlePetAttack()
    {
        uint Attack = 0;

        for (int i = 0; i < Singleton<sdNewPetMgr>.Instance.PetTeamSize; i++)
        {
            ulong petDbid = Singleton<sdNewPetMgr>.Instance.GetPetFromTeamByIndex(i);
            sdPetProperty petProp = Singleton<sdNewPetMgr>.Instance.GetPetInfo(petDbid);
            if (petProp != null)
            {
                Attack += (uint)petProp.TotalAttack;
            }
        }
        return Attack;
    }

    /// <summary>
    /// Returns 0 for an index outside the rival list. Otherwise it adds up the attack of the battle
    /// pets listed for that rival.
    /// </summary>
    uint GetRivalBattlePetAttack(int index)
    {
        uint Attack = 0;
        if (index >= 0 && index < Singleton<sdWorldHeroesMgr>.Instance.m_listRival.Count)
        {
            HeaderProto.SRoleRsServerInfo info = Singleton<sdWorldHeroesMgr>.Instance.m_listRival[index];
            string name = Encoding.UTF8.GetString(info.m_BaseInfo.m_Name).Trim('\0');
            for (int i = 0; i < info.m_BattlePets.m_Count; i++)
            {
                Attack += (uint)info.m_BattlePets.m_Pets[i].m_TotalAttack;
            }
        }

        return Attack;
    }
}
