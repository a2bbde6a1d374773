/*
 * Drives the entry window of a timed Chaos activity: the player's stats, a ranking list, remaining
 * attempts, and a queue that the player can join or leave. OpenPanel loads the prefab on first
 * use, and OnPanelLoaded wires the buttons and calls OpenPanel again, which resets the view and
 * requests info and the first rank page. Server replies fill the window. The info ack sets stats
 * and attempts, the rank ack builds the list, the apply ack switches to the waiting frame and
 * starts a countdown, the cancel ack switches back, and the start notification stores match data
 * and changes scene. Each frame, Update redraws the countdown and the activity's open-time text.
 * The ack handlers use m_goWndRoot without a null check, so they need the panel to be loaded
 * first.
 */
using UnityEngine;
using static CliProto;
using System.Collections.Generic;
using System;
using System.Text;

public class ChaosEnterPanel : Singleton<ChaosEnterPanel>
{
    //弹出窗口
    public GameObject m_goWndRoot;
    UIButton _closeBtn;
    UIButton _ArenaBtn;
    UIButton _heroRankBtn;
    UIButton _deadOrAliveBtn;
    bool _bWndOpen = false;
    bool _countdownStart = false;
    float _countdownBeginTime;
    /// <summary>
    /// Maps each rank row's head icon to its zero-based row index; rebuilt on every rank ack.
    /// </summary>
    private Dictionary<GameObject, int> _roleBtns = new Dictionary<GameObject, int>();
    /// <summary>
    /// Remaining attempts from the last info ack; OnApplyBtn refuses to queue when this is 0 or
    /// less.
    /// </summary>
    private int _AvaTimes;
    /// <summary>
    /// Remaining purchases from the last info ack; it controls whether the buy button is shown and
    /// whether OnBuyBtn opens the buy window.
    /// </summary>
    public int m_AvaBuyTimes;
    public int m_AvaBuyResult;

    public bool m_bOnlySelfPlayer = false;

    /// <summary>
    /// Kept so OnChaosInfoAck can show or hide the buy button; it stays null until the prefab is
    /// loaded.
    /// </summary>
    private Transform buyBtn;

    // Use this for initialization
    void Start () 
	{
	}

    // Update is called once per frame
    void Update() 
	{
        if (null == m_goWndRoot)
            return;

        if (_countdownStart)
        {
            // Counts down from 20 seconds using unscaled time, so time scaling does not change it.
            // For example, after 7.6 seconds (int)7.6 is 7, so the label shows "13", and D2 pads
            // single digits such as 5 to "05".
            int rlefttime = 20 - (int)(Time.unscaledTime - _countdownBeginTime);
            if (rlefttime <= 0)
                rlefttime = 0;

            m_goWndRoot.transform.FindChild("PanelFrame/frame3/Waiting/Second").GetComponent<UILabel>().text = rlefttime.ToString("D2") + " 秒";
        }

        UInt64 serverUTC = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime + Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;

        {
            // Open-time slots 1, 2 and 3 are tried in order, and the first one that CheckInTime
            // accepts writes the label. Only slot 3 writes the "ended" text, and if slot 3 has no
            // config the label keeps its last value.
            bool bFirst = true;
            string strLimitTime = string.Empty;
            sdHashtable chaosInfo = sdConfDataMgr.Instance().GetChaosOpenTime(1);
            if (chaosInfo != null)
            {

                long iStart1 = StringToLong(chaosInfo["Start"].ToString());
                long iStop1 = StringToLong(chaosInfo["Stop"].ToString());
                // If the current time is inside the slot's window, CheckInTime leaves strLimitTime
                // empty, so the label is cleared; it gets countdown text only before the start.
                if (CheckInTime(iStart1, iStop1, ref strLimitTime))
                {
                    bFirst = false;
                    m_goWndRoot.transform.FindChild("PanelFrame/frame1/limitTime").GetComponent<UILabel>().text = strLimitTime;
                }
            }

            if (bFirst)
            {
                chaosInfo = sdConfDataMgr.Instance().GetChaosOpenTime(2);
                if (chaosInfo != null)
                {
                    long iStart2 = StringToLong(chaosInfo["Start"].ToString());
                    long iStop2 = StringToLong(chaosInfo["Stop"].ToString());
                    if (CheckInTime(iStart2, iStop2, ref strLimitTime))
                    {
                        bFirst = false;
                        m_goWndRoot.transform.FindChild("PanelFrame/frame1/limitTime").GetComponent<UILabel>().text = strLimitTime;
                    }
                }
                
            }

            if (bFirst)
            {
                chaosInfo = sdConfDataMgr.Instance().GetChaosOpenTime(3);
                if (chaosInfo != null)
                {
                    long iStart3 = StringToLong(chaosInfo["Start"].ToString());
                    long iStop3 = StringToLong(chaosInfo["Stop"].ToString());
                    if (CheckInTime(iStart3, iStop3, ref strLimitTime))
                    {
                        m_goWndRoot.transform.FindChild("PanelFrame/frame1/limitTime").GetComponent<UILabel>().text = strLimitTime;
                    }
                    else
                    {
                        m_goWndRoot.transform.FindChild("PanelFrame/frame1/limitTime").GetComponent<UILabel>().text = "今日活動已結束";
                    }
                }
            }
        }
	}

	void OnDestory()
	{
        
    }

    public void Init()
    {

    }

    public void OnChaosInfoAck(SC_CHAOS_INFO_ACK netMsg)
    {
        Singleton<sdUICharacter>.Instance.HideFightUi();
        // Uses the local main character's gender, hair and skin to fill the header portrait.
        sdConfDataMgr.Instance().SetHeadPic(Singleton<sdGlobalDatabase>.Instance.mainChar.Gender, Singleton<sdGlobalDatabase>.Instance.mainChar.HairStyle, Singleton<sdGlobalDatabase>.Instance.mainChar.SkinColor, m_goWndRoot.transform.FindChild("PanelFrame/frame1/title/HeadFrame/Head").GetComponent<UISprite>());

        // The military-level color hex goes inside square brackets as a color tag that prefixes
        // the name text.
        string militaryColor = "[" + sdConfDataMgr.Instance().GetColorHex(sdConfDataMgr.Instance().GetMilitaryColor(Singleton<sdGlobalDatabase>.Instance.mainChar.MilitaryLevel)) + "]";
        string strName = militaryColor + Singleton<sdGlobalDatabase>.Instance.mainChar.Name;
        m_goWndRoot.transform.FindChild("PanelFrame/frame1/PlayerName/Text").GetComponent<UILabel>().text = strName;

        // Shown one higher than m_Rank, so a value of 0 displays as 1.
        int rank = (int)(netMsg.m_Info.m_Rank + 1);
        m_goWndRoot.transform.FindChild("PanelFrame/frame1/Text1/Value").GetComponent<UILabel>().text = rank.ToString();
        m_goWndRoot.transform.FindChild("PanelFrame/frame1/Text2/Value").GetComponent<UILabel>().text = netMsg.m_Info.m_TotalKill.ToString();
        m_goWndRoot.transform.FindChild("PanelFrame/frame1/Text3/Value").GetComponent<UILabel>().text = netMsg.m_Info.m_MaxCombolKill.ToString();
        m_goWndRoot.transform.FindChild("PanelFrame/frame1/Text4/Value").GetComponent<UILabel>().text = netMsg.m_Info.m_MaxPoint.ToString();

        m_goWndRoot.transform.FindChild("PanelFrame/frame1/Challange/Times").GetComponent<UILabel>().text = netMsg.m_Info.m_AvaTimes.ToString() + "次";
        m_AvaBuyTimes = (int)netMsg.m_Info.m_AvaBuyTimes;
        // The buy button is visible only while purchases remain.
        if (buyBtn != null)
            buyBtn.gameObject.SetActive(m_AvaBuyTimes > 0);
        _AvaTimes = (int)netMsg.m_Info.m_AvaTimes;
    }

    public void OnChaosApplyAck(SC_CHAOS_APPLY_ACK netMsg)
    {
        m_goWndRoot.transform.FindChild("PanelFrame/frame1").gameObject.SetActive(false);
        // Switches from the info frame to the waiting frame and starts the 20-second countdown
        // that Update draws.
        m_goWndRoot.transform.FindChild("PanelFrame/frame3").gameObject.SetActive(true);

        _countdownStart = true;
        _countdownBeginTime = Time.unscaledTime;
    }

    public void OnChaosCancleApplyAck(SC_CHAOS_CANCLE_APPLY_ACK netMsg)
    {
        // Returns to the info frame and stops the countdown; this runs only when the server
        // confirms the cancel sent by OnMsgBtnConfirm.
        m_goWndRoot.transform.FindChild("PanelFrame/frame1").gameObject.SetActive(true);
        m_goWndRoot.transform.FindChild("PanelFrame/frame3").gameObject.SetActive(false);

        _countdownStart = false;
    }

    public void OnChaosStartNtf(SC_CHAOS_START_NTF netMsg)
    {
        // Match data goes into the global database before SwitchScene, so it is in place when the
        // new scene starts.
        Singleton<sdGlobalDatabase>.Instance.TeamID = (int)netMsg.m_TeamID;
        Singleton<sdGlobalDatabase>.Instance.RobotInfo = netMsg.m_RobotInfo;
        Singleton<sdGlobalDatabase>.Instance.RobotCount = (int)netMsg.m_RobotCount;
        Singleton<sdGlobalDatabase>.Instance.StopTime = netMsg.m_StopTime;

        Debug.Log("msg_SC_CHAOS_START_NTF SceneId=" + netMsg.m_SceneID + "SceneType=" + netMsg.m_SceneTemplateID);
        ClosePanel();
        sdUICharacter.SwitchScene((int)netMsg.m_SceneTemplateID, (int)netMsg.m_SceneID);
    }

    public void OnRoleRankAck(SC_ROLE_RANK_ACK netMsg)
    {
        // Old rows are destroyed before the list is rebuilt. Destroy takes effect at the end of
        // the frame, so each new row's position is set explicitly by index and not left to the
        // grid.
        if(m_goWndRoot.transform.FindChild("PanelFrame/frame2/RankListView/PanelGrid").childCount > 0)
        {
            Transform itemTran = m_goWndRoot.transform.FindChild("PanelFrame/frame2/RankListView/PanelGrid");
            foreach (Transform item in itemTran)
            {
                Destroy(item.gameObject);
            }
            CommonMemmory.ClearResource();
        }

        string strName = string.Empty;
        GameObject go_job = null;

        _roleBtns.Clear();

        // Row i is placed at y = -135 * i, so the fourth row (i = 3) sits at -405.
        for (Int32 i = 0; i < netMsg.m_Ack.m_RankCount; i++)
        {
            GameObject itemObj = CreateItem(i);
            itemObj.transform.localPosition = new Vector3(0f, i * -135f, 0f);

            itemObj.transform.FindChild("Sprite_rankicon").gameObject.SetActive(false);
            itemObj.transform.FindChild("NormalRankBg").gameObject.SetActive(false);

            int rank = i + 1;
            // Ranks 1 to 3 get icon sprites, and every later rank shows its number as text on the
            // normal background.
            if (rank == 1)
            {
                itemObj.transform.FindChild("Sprite_rankicon").gameObject.SetActive(true);
                itemObj.transform.FindChild("Sprite_rankicon").GetComponent<UISprite>().spriteName = "if-n1";
                itemObj.transform.FindChild("Sprite_rankicon/BG").GetComponent<UISprite>().spriteName = "if-n1a";
            }
            else if (rank == 2)
            {
                itemObj.transform.FindChild("Sprite_rankicon").gameObject.SetActive(true);
                itemObj.transform.FindChild("Sprite_rankicon").GetComponent<UISprite>().spriteName = "if-n2";
                itemObj.transform.FindChild("Sprite_rankicon/BG").GetComponent<UISprite>().spriteName = "if-n2a";
            }
            else if (rank == 3)
            {
                itemObj.transform.FindChild("Sprite_rankicon").gameObject.SetActive(true);
                itemObj.transform.FindChild("Sprite_rankicon").GetComponent<UISprite>().spriteName = "if-n3";
                itemObj.transform.FindChild("Sprite_rankicon/BG").GetComponent<UISprite>().spriteName = "if-n3a";
            }
            else
            {
                itemObj.transform.FindChild("NormalRankBg").gameObject.SetActive(true);
                itemObj.transform.FindChild("NormalRankBg/Rank").GetComponent<UILabel>().text = "第 " + rank.ToString() + " 名";
            }

            sdConfDataMgr.Instance().SetHeadPic(netMsg.m_Ack.m_Rank[i].m_RoleInfo.m_BaseInfo.m_Sex,
                                                netMsg.m_Ack.m_Rank[i].m_RoleInfo.m_BaseInfo.m_HairStyle,
                                                netMsg.m_Ack.m_Rank[i].m_RoleInfo.m_BaseInfo.m_SkinColor, 
                                                itemObj.transform.FindChild("rankheadicon/HeadIconHYJ").GetComponent<UISprite>());

            strName = "[" + sdConfDataMgr.Instance().GetColorHex(sdConfDataMgr.Instance().GetMilitaryColor(netMsg.m_Ack.m_Rank[i].m_RoleInfo.m_BaseInfo.m_MilitaryLevel)) + "]";
            // The name bytes are decoded as UTF-8, and NUL padding is trimmed from both ends.
            strName += Encoding.UTF8.GetString(netMsg.m_Ack.m_Rank[i].m_RoleInfo.m_BaseInfo.m_Name).Trim('\0');
            itemObj.transform.FindChild("frameLeft/Label_ranklistname").GetComponent<UILabel>().text = strName;

            itemObj.transform.FindChild("frameLeft/Label_ranklistlevel").GetComponent<UILabel>().text = "Lv." + netMsg.m_Ack.m_Rank[i].m_RoleInfo.m_BaseInfo.m_Level.ToString();
            itemObj.transform.FindChild("frameRight/Kill").GetComponent<UILabel>().text = "總擊殺：" + netMsg.m_Ack.m_Rank[i].m_RoleInfo.m_ChaosRank.m_TotalKill.ToString();
            itemObj.transform.FindChild("frameRight/MaxComboKill").GetComponent<UILabel>().text = "最高連殺：" + netMsg.m_Ack.m_Rank[i].m_RoleInfo.m_ChaosRank.m_CombolKill.ToString();

            go_job = itemObj.transform.FindChild("Job").gameObject;
            if (go_job != null)
            {
                go_job.SetActive(true);
                sdConfDataMgr.Instance().LoadJobAtlas(netMsg.m_Ack.m_Rank[i].m_RoleInfo.m_BaseInfo.m_Job, go_job.GetComponent<UISprite>());
            }

            Transform headTran = itemObj.transform.FindChild("rankheadicon");
            UIEventListener.Get(headTran.gameObject).onClick = OnRoleBtn;
            // A row is matched to its player by this index, and OnRoleBtn reads that player from
            // the combat rank list in sdRankListMgr, not from this message.
            _roleBtns.Add(headTran.gameObject, i);
        }

        m_goWndRoot.transform.FindChild("PanelFrame/frame2/RankListView").gameObject.GetComponent<UIScrollView>().ResetPosition();
    }

    void OnRoleBtn(GameObject go)
    {
        // Nothing happens if there is no combat rank list or if the index is outside it.
        if (Singleton<sdRankListMgr>.Instance.m_Avatar.ContainsKey(RANK_TYPE.ROLE_RANK_COMBAT))
        {
            stRankItem item = (stRankItem)Singleton<sdRankListMgr>.Instance.m_Avatar[RANK_TYPE.ROLE_RANK_COMBAT];
            if (_roleBtns[go] >= 0 && _roleBtns[go] < item.lst.Count)
            {
                sdFriend info = item.lst[_roleBtns[go]];
                sdGuildMsg.Send_CS_ROLE_INF_REQ(UInt64.Parse(info.id), 101);
            }
        }
    }

    private GameObject CreateItem(int idx)
    {
        // Returns null when the row template is missing from the prefab.
        if (m_goWndRoot.transform.FindChild("PanelFrame/frame2/RankListView/rankSlot") == null)
            return null;

        GameObject goOriginal = m_goWndRoot.transform.FindChild("PanelFrame/frame2/RankListView/rankSlot").gameObject;
        string sName = "Item_" + idx;
        // Each row is a clone of the template slot, named Item_<index> and parented to the grid.
        // Scale is reset after parenting because setting transform.parent keeps world scale.
        GameObject itemGo = Instantiate(goOriginal) as GameObject;
        if (itemGo)
        {
            itemGo.transform.name = sName;
            itemGo.transform.parent = m_goWndRoot.transform.FindChild("PanelFrame/frame2/RankListView/PanelGrid");
            itemGo.transform.localScale = new Vector3(1, 1, 1);
            itemGo.SetActive(true);
        }
        return itemGo;
    }

    /// <summary>
    /// Turns an "HH:MM" string into seconds since midnight, so "20:30" gives 72000 + 1800 = 73800.
    /// A seconds part is ignored, and long.Parse throws on non-numeric parts or when there is no
    /// colon.
    /// </summary>
    long StringToLong(string t)
    {
        string[] parts = t.Split(':');
        
        long hourSeconds = long.Parse(parts[0]) * 3600;
        long minuteSeconds = long.Parse(parts[1]) * 60;
        return hourSeconds + minuteSeconds;
    }

    /// <summary>
    /// Returns false only once the server time of day is past stopTime; the stop second itself
    /// still counts. Before startTime it writes the wait into txt, and inside the window it returns
    /// true and leaves txt unchanged.
    /// </summary>
    bool CheckInTime(long startTime, long stopTime, ref string txt)
    {
        DateTime dt = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;
        // Uses only the hour, minute and second of the server time, so windows that cross midnight
        // are not handled by these comparisons.
        UInt64 timeNow = (UInt64)dt.Hour * 3600 + (UInt64)dt.Minute * 60 + (UInt64)dt.Second;

        if (timeNow > (UInt64)stopTime)
            return false;

        if (timeNow < (UInt64)startTime)
        {
            // Example: start 20:00 (72000) and now 18:30:15 (66615) give 5385 seconds. That is 1
            // hour with 1785 left over, which is 29 minutes and 45 seconds, shown as 1時29分45秒.
            int howTimeTostart = (int)(startTime - (long)timeNow);
            int howHourTostart = howTimeTostart / 3600;
            int howMintueTostart = 0;
            int reTimeHourTostart = howTimeTostart % 3600;
            if (reTimeHourTostart > 0)
            {
                howMintueTostart = reTimeHourTostart / 60;
                reTimeHourTostart = reTimeHourTostart % 60;
            }

            string strTip = "[FFFFFF]離活動開始還有 ";
            string strh = string.Empty;
            string strm = string.Empty;
            string strs = string.Empty;
            strh = string.Format("[FF0000]{0}時", howHourTostart);
            strm = string.Format("{0}分", howMintueTostart);
            strs = string.Format("{0}秒", reTimeHourTostart);
            txt = strTip + strh + strm + strs;
        }
        return true;
    }
    public void OpenPanel()
    {
        _bWndOpen = true;

        // A loaded panel is reset to the info frame with the countdown stopped, then fresh info
        // and page 0 of the combat ranking are requested. Their acks fill the window.
        if (m_goWndRoot != null)
        {
            m_goWndRoot.SetActive(true);
            WndAni.ShowWndAni(m_goWndRoot, true, "bg_grey", 0.1f);

            m_goWndRoot.transform.FindChild("PanelFrame/frame1").gameObject.SetActive(true);
            m_goWndRoot.transform.FindChild("PanelFrame/frame3").gameObject.SetActive(false);
            _countdownStart = false;

            CS_CHAOS_INFO_REQ info = new CS_CHAOS_INFO_REQ();
            SDNetGlobal.SendMessage(info);

            CS_ROLE_RANK_REQ req = new CS_ROLE_RANK_REQ();
            req.m_Req.m_RoleDBID = Singleton<sdGlobalDatabase>.Instance.mainChar.DBID;
            req.m_Req.m_RankType = (char)RANK_TYPE.ROLE_RANK_COMBAT;
            req.m_Req.m_Page = 0;
            SDNetGlobal.SendMessage(req);
        }
        else
        {
            // The load callback calls OpenPanel again, which then takes the branch above.
            sdUILoading.ActiveSmallLoadingUI(true, 60);
            ResLoadParams param = new ResLoadParams();
            param.info = "ChaosEnterPanel";
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(@"UI/AwardCenter/$AwardPrefab/ChaosEnterPanel.prefab", OnPanelLoaded, param, typeof(GameObject));
        }
    }

    void OnApplyBtn(GameObject go)
    {
        // Checked only against the count from the last info ack; the server's reply to the apply
        // request drives the frame switch.
        if (_AvaTimes <= 0)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("PVPTimesError"), MSGCOLOR.Yellow);
            return;
        }

        CS_CHAOS_APPLY_REQ req = new CS_CHAOS_APPLY_REQ();
        SDNetGlobal.SendMessage(req);

        // Clears the stored stop time; OnChaosStartNtf sets it again when a match starts.
        Singleton<sdGlobalDatabase>.Instance.StopTime = 0;
    }

    private void OnBuyBtn(GameObject go)
    {
        if (m_AvaBuyTimes <= 0)
        {
            Singleton<sdUICharacter>.Instance.ShowOkMsg("對不起，您的購買次數不夠！");
            return;
        }

        Singleton<sdUICharacter>.Instance.ShowChallengeBuyWnd(3);
    }

    public void OnCloseBtn(GameObject go)
    {
        // While queued, closing only asks for confirmation to leave the queue and the panel stays
        // open. HomeUI.CloseWindow below still runs in every branch.
        if (_countdownStart)
        {
            Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("確定要離開隊列！ ", OnMsgBtnConfirm, null, 0, -710f);
        }
        else if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.DeadOrAlive)
        {
            ClosePanel();
            _bWndOpen = false;
            sdUICharacter.JumpToMainCity();
        }
        else
        {
            ClosePanel();
            _bWndOpen = false;
        }

        HomeUI.CloseWindow();
    }

    void OnMsgBtnConfirm1()
    {
        ClosePanel();
        _bWndOpen = false;
        sdUICharacter.JumpToMainCity();
    }

    void OnMsgBtnConfirm()
    {
        // Only sends the cancel request; the frames change back when OnChaosCancleApplyAck
        // arrives.
        CS_CHAOS_CANCLE_APPLY_REQ req = new CS_CHAOS_CANCLE_APPLY_REQ();
        SDNetGlobal.SendMessage(req);
    }

    void OnCancleBtn(GameObject go)
    {
        Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("確定要離開隊列！ ", OnMsgBtnConfirm, null, 0, -710f);
    }

    public void OnPanelLoaded(ResLoadParams param, UnityEngine.Object obj)
    {
        // Ignores load callbacks whose tag differs from the one OpenPanel set, and hides the
        // loading indicator even when the load fails.
        if (param.info != "ChaosEnterPanel")
            return;

        sdUILoading.ActiveSmallLoadingUI(false, 60);

        if (obj == null)
            return;

        m_goWndRoot = Instantiate(obj) as GameObject;
        // Parenting under the UI camera changes the local transform, so scale and position are
        // reset right after.
        m_goWndRoot.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_goWndRoot.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        m_goWndRoot.transform.localPosition = new Vector3(0, 0, 0);

        _closeBtn = m_goWndRoot.transform.FindChild("PanelFrame/topbar/btn_close").GetComponent<UIButton>();
        UIEventListener.Get(_closeBtn.gameObject).onClick = OnCloseBtn;

        Transform applyBtnTran = m_goWndRoot.transform.FindChild("PanelFrame/frame1/ButtonApply");
        UIEventListener.Get(applyBtnTran.gameObject).onClick = OnApplyBtn;

        // Cached in a field so later info acks can show or hide it.
        buyBtn = m_goWndRoot.transform.FindChild("PanelFrame/frame1/Challange/btn_pluse");
        UIEventListener.Get(buyBtn.gameObject).onClick = OnBuyBtn;

        Transform cancleBtnTran = m_goWndRoot.transform.FindChild("PanelFrame/frame3/ButtonCancle");
        UIEventListener.Get(cancleBtnTran.gameObject).onClick = OnCancleBtn;

        Transform descBtnTran = m_goWndRoot.transform.FindChild("PanelFrame/frame1/ButtonDesc");
        UIEventListener.Get(descBtnTran.gameObject).onClick = OnDescBtn;

        // m_goWndRoot is now set, so this call takes the reset-and-request path.
        OpenPanel();
    }

    void OnDescBtn(GameObject go)
    {
        Singleton<ChaosDescWnd>.Instance.OpenPanel();
    }

    public void ClosePanel()
    {
        if (null == m_goWndRoot)
            return;

        // Plays the hide animation only; _bWndOpen and _countdownStart stay as they are, and
        // OnCloseBtn clears _bWndOpen itself.
        WndAni.HideWndAni(m_goWndRoot, true, "bg_grey", 0.2f);
    }
}
