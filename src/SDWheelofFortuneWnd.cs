/*
 * Drives the lucky-wheel window: on wake it binds twelve item cells with their highlight frames,
 * the notice and prize labels and the buttons, and it animates a spin as a highlight stepping
 * around the cells. Clicks check that no spin is running and compare the player's Cash with the
 * costs in sdWheelofFortuneMgr.refMsg before sending requests through sdWheelofFortuneMsg. The
 * roll ack calls InitGoBtn, which sets b_Show; Update then feeds elapsed time to WheelWorkShow
 * until the highlight lands on indexOfAward, after which the reward window opens. While idle,
 * Update redraws from refMsg every five seconds.
 */
using UnityEngine;
using System.Collections.Generic;

public class sdWheelofFortuneWnd : MonoBehaviour
{
    /// <summary>
    /// Seconds since the spin started, or since the last idle redraw; it selects the spin phase and
    /// drives the five-second refresh.
    /// </summary>
    private float timer;
    /// <summary>
    /// Unscaled time gathered toward the next highlight step; after each step only the overshoot is
    /// kept, so no time is lost between steps.
    /// </summary>
    private float timeSpeedTemp;
    private bool b_beginReduceSpeed;
    /// <summary>
    /// Steps taken in the slow-down phase, used as the index into timeList.
    /// </summary>
    private int hadShowCountBeforeStop;
    /// <summary>
    /// 檢控 總時間
    /// </summary>
    public float timerControl = 8;
    /// <summary>
    /// 轉動速度加快
    /// </summary>
    public float timeSpeed = 0.05f;
    public float maxSpeed = 1;
    public float minSpeed = 0.1f;
    /// <summary>
    /// 0.液晶显示变化最小时间间隔，值越大切换越慢，值越小切换越快
    /// </summary>
    public float timeToShowNext = 0.5f;
    /// <summary>
    /// One interval per slow-down step, built once when that phase begins.
    /// </summary>
    List<float> timeList;

    public int showIndex;
    public int lastIndex;

    /// <summary>
    /// False only while a spin is animating; close, go and refresh clicks are refused until it is
    /// true again.
    /// </summary>
    private bool b_isFinsh = true;
    /// <summary>
    /// 3.后台sdwheelofFortune传值
    /// 奖励时显示那个格子
    /// </summary>
    public int indexOfAward = 5;
    public sdItemIcon_1[] itemList = new sdItemIcon_1[12];
    /// <summary>
    /// Highlight effects, one per cell in itemList; a spin step turns off the current cell's effect
    /// and lights the next.
    /// </summary>
    GameObject[] itemFrame = new GameObject[12];

    public UILabel[] noticeNote = new UILabel[5];
    public UILabel noticeNoteInit = new UILabel();
    public UILabel[] treasureShow = new UILabel[6];
    public UILabel runCost = new UILabel();
    public UILabel refreshCost = new UILabel();
    bool b_Show = false;
    Transform m_panel;
    GameObject btn_go;
    void Awake()
    {
        // Relies on Unity's name for an instance made from the WheelofFortune prefab, as
        // sdWheelofFortuneMgr.LoadWnd creates it.
        GameObject window = GameObject.Find("WheelofFortune(Clone)");
        for (int i = 0; i < itemList.Length; i++)
        {
            itemList[i] = window.transform.FindChild("MainPanel/Wheel/item" + i).GetComponent<sdItemIcon_1>();
            itemFrame[i] = window.transform.FindChild("MainPanel/Wheel/item" + i + "/Fx_Tishi1Prefab").gameObject;
            itemFrame[i].SetActive(false);
        }
        // After every frame is hidden, the one at lastIndex is lit so a cell is highlighted before
        // any spin.
        itemFrame[lastIndex].SetActive(true);

        for (int i = 0; i < noticeNote.Length; i++)
        {
            noticeNote[i] = window.transform.FindChild("MainPanel/Notice/Sprite_text_bg/Label" + i).GetComponent<UILabel>();
            noticeNote[i].text = string.Empty;
        }
        noticeNoteInit = window.transform.FindChild("MainPanel/Notice/Sprite_text_bg/LabelInit").GetComponent<UILabel>();
        noticeNoteInit.gameObject.SetActive(false);

        for (int i = 0; i < treasureShow.Length; i++)
        {
            treasureShow[i] = window.transform.FindChild("MainPanel/TreasureShow/label/Label" + i).GetComponent<UILabel>();
            treasureShow[i].text = string.Empty;
        }

        runCost = window.transform.FindChild("MainPanel/Refresh/runCost").GetComponent<UILabel>();
        refreshCost = window.transform.FindChild("MainPanel/Refresh/cost").GetComponent<UILabel>();


        GameObject close_obj = window.transform.FindChild("WndFrame/topbar/btn_close").gameObject;
        UIEventListener.Get(close_obj).onClick = Close_OnClick;

        btn_go = window.transform.FindChild("MainPanel/Wheel/clickGO").gameObject;
        UIEventListener.Get(btn_go).onClick = BtnGO_OnClick;

        GameObject btn_refresh = window.transform.FindChild("MainPanel/Refresh/btn_refresh").gameObject;
        UIEventListener.Get(btn_refresh).onClick = BtnRefresh_OnClick;
        ShowRightInfo();
    }

    void Update()
    {
        // While spinning, the go button's scale tween is stopped and its scale reset to 1; when
        // idle the tween runs again.
        if (b_Show)
        {
            if (btn_go != null)
            {
                btn_go.transform.localScale = new Vector3(1, 1, 1);
                ((TweenScale)btn_go.transform.GetComponent<TweenScale>()).enabled = false;
            }
            timer += Time.deltaTime;
            WheelWorkShow(timer);
        }
        else
        {
            if (btn_go != null)
            {
                ((TweenScale)btn_go.transform.GetComponent<TweenScale>()).enabled = true;
            }
            // When idle the same timer counts to five seconds, then redraws from the last stored
            // notification so notices and costs stay current while the window is open.
            timer += Time.deltaTime;
            if (timer >= 5)
            {
                timer = 0;
                Singleton<sdWheelofFortuneMgr>.Instance.SetInfo(Singleton<sdWheelofFortuneMgr>.Instance.refMsg);
            }
        }
    }

    void Close_OnClick(GameObject obj)
    {
        if (!b_isFinsh)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("結果還沒揭曉，請耐心等待", MSGCOLOR.Yellow);
            return;
        }
        Singleton<sdWheelofFortuneMgr>.Instance.OpenPanel(false);
    }

    void BtnGO_OnClick(GameObject obj)
    {
        if (!b_isFinsh)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("結果還沒揭曉，請耐心等待", MSGCOLOR.Yellow);
            return;
        }
        sdGameActor mChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
        sdPlayerProperty playerPro = (sdPlayerProperty)mChar.Property;
        // The 999 placeholder is replaced by the roll cost from the last notification before the
        // Cash comparison.
        int mCost = 999;
        mCost = Singleton<sdWheelofFortuneMgr>.Instance.refMsg.m_RollCost;
        if (playerPro.Cash >= mCost)
        {
            Singleton<sdWheelofFortuneMsg>.Instance.Send_CS_LUCKY_WHEEL_ROLL_REQ();
        }
        else
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("鑽石不足", MSGCOLOR.Yellow);
        }
    }

    /// <summary>
    /// Called by the roll ack after the server accepts a roll: resets the spin state, restores the
    /// slowest interval of 0.5 seconds, and takes the reward cell, so the animation starts on the
    /// next Update.
    /// </summary>
    public void InitGoBtn()
    {
        b_Show = true;
        timer = 0;
        timeToShowNext = 0.5f;

        timeSpeedTemp = 0;
        b_beginReduceSpeed = false;
        hadShowCountBeforeStop = 0;

        b_isFinsh = false;

        indexOfAward = Singleton<sdWheelofFortuneMgr>.Instance.rewardIndex; 
    }

    void BtnRefresh_OnClick(GameObject obj)
    {
        if (!b_isFinsh)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("結果還沒揭曉，請耐心等待", MSGCOLOR.Yellow);
            return;
        }
        sdGameActor mChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
        sdPlayerProperty playerPro = (sdPlayerProperty)mChar.Property;
        int mCost = 999;
        mCost = Singleton<sdWheelofFortuneMgr>.Instance.refMsg.m_RefreshCost;
        if (playerPro.Cash >= mCost)
        {
            // A free refresh is sent at once; a paid one first asks for confirmation and runs
            // SendRefreshReq on OK.
            if (mCost != 0)
            {
                Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("是否花費" + mCost + "鑽石刷新？", SendRefreshReq);
            }
            else
            {
                Singleton<sdWheelofFortuneMsg>.Instance.Send_CS_LUCKY_WHEEL_REFRESH_REQ();
            }
        }
        else
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("鑽石不足", MSGCOLOR.Yellow);
        }
    }

    void SendRefreshReq()
    {
        Singleton<sdWheelofFortuneMsg>.Instance.Send_CS_LUCKY_WHEEL_REFRESH_REQ();
    }

    /// <summary>
    /// 4.处理转盘逻辑
    /// </summary>
    void WheelWorkShow(float timer)
    {
        // The frame after a spin finishes lands here and clears b_Show, returning Update to its
        // idle branch.
        if (b_isFinsh)
        {
            timer = 0;
            b_Show = false;
            return;
        }
        // Wraps showIndex into the cell range before this frame's step.
        showIndex %= itemFrame.Length;
        //加速过程，加速时间占总时间 1/3
        if (timer <= timerControl / 3)
        {
            timeSpeedTemp += Time.unscaledDeltaTime;
            if (timeSpeedTemp >= timeToShowNext)
            {
                // Turns off the current cell's frame and lights the next, wrapping from cell 11 to
                // cell 0.
                itemFrame[showIndex % itemFrame.Length].SetActive(false);
                itemFrame[(showIndex + 1) % itemFrame.Length].SetActive(true);
                showIndex++;
                timeSpeedTemp -= timeToShowNext;

                timeToShowNext -= timeSpeed;
                if (timeToShowNext < minSpeed)
                {
                    timeToShowNext = minSpeed;
                }
            }
        }
        //最大速度，时间想，也占总时间的 1/3
        else if (timer > timerControl / 3 && timer <= timerControl / 3 * 2)
        {
            timeSpeedTemp += Time.unscaledDeltaTime;
            if (timeSpeedTemp >= timeToShowNext)
            {
                itemFrame[showIndex % itemFrame.Length].SetActive(false);
                itemFrame[(showIndex + 1) % itemFrame.Length].SetActive(true);
                showIndex++;
                timeSpeedTemp -= timeToShowNext;

                if (timeToShowNext < minSpeed)
                {
                    timeToShowNext = minSpeed;
                }
            }
           
        }
        //减速过程 占总时间 1/3
        else if (timer > timerControl / 3 * 2)
        {
            timeSpeedTemp += Time.unscaledDeltaTime;
            // The slow-down plan is computed once, from where the highlight stands when this phase
            // begins.
            if (!b_beginReduceSpeed)
            {
                //得到即将停止的显示列位置的列表
                int showCountBeforeStop = 0;
                // Counts steps so the highlight ends on indexOfAward, adding a full lap when fewer
                // than half the cells remain. With 12 cells and award 5: showIndex 3 gives
                // distance 2, so 14 steps; showIndex 10 gives 7, so 7 steps. The count thus lies
                // between 6 and 17.
                if ((indexOfAward + itemFrame.Length - showIndex) % itemFrame.Length < itemFrame.Length / 2)
                {
                     showCountBeforeStop = (indexOfAward + itemFrame.Length - showIndex) % itemFrame.Length + itemFrame.Length;
                }
                else
                {
                     showCountBeforeStop = (indexOfAward + itemFrame.Length - showIndex) % itemFrame.Length;
                }
                UnityEngine.Debug.Log("showCountBeforeStop ==" + showCountBeforeStop);
                timeList = new List<float>(showCountBeforeStop);

                // Intervals grow linearly from the current one so their total comes near a third
                // of timerControl. With timerControl 8, interval 0.1 and 14 steps the increment is
                // (2.667 − 1.4) / (6 × 14) ≈ 0.015, giving intervals from 0.1 to about 0.296 and a
                // total near 2.77 seconds, since the integer (n − 1) / 2 rounds down for even
                // counts.
                for (int i = 0; i < showCountBeforeStop; i++)
                {
                    timeList.Add(timeToShowNext + i * (timerControl / 3 - timeToShowNext * showCountBeforeStop) /
                        (((showCountBeforeStop - 1) / 2) * showCountBeforeStop));
                }
                b_beginReduceSpeed = true;
            }
            // Finishing waits for every planned step rather than the timer, so after exactly the
            // planned count of steps the highlight rests on indexOfAward.
            if (hadShowCountBeforeStop >= timeList.Count)
            {
                UnityEngine.Debug.Log("減速完成，indexOfAward ==" + indexOfAward);
                b_isFinsh = true;
                OnRollFinished();
            }
            else
            {
                if (timeSpeedTemp >= timeList[hadShowCountBeforeStop])
                {
                    itemFrame[showIndex % itemFrame.Length].SetActive(false);
                    itemFrame[(showIndex + 1) % itemFrame.Length].SetActive(true);
                    showIndex++;
                    lastIndex = showIndex;
                    timeSpeedTemp -= timeList[hadShowCountBeforeStop];
                    UnityEngine.Debug.Log("hadShowCountBeforeStop ==" + hadShowCountBeforeStop);
                    hadShowCountBeforeStop++;
                }
            }
            

            
        }
    }

    /// <summary>
    /// 执行完计算操作后给出提示,这里可以是播放动画或者粒子特效等
    /// </summary>
    void OnRollFinished()
    {
        // Resetting timer makes the idle five-second countdown start from the end of the spin.
        timer = 0;
        ShowRewardItem();
    }

    void ShowRewardItem()
    {
        // Lowers the flag raised when the roll was requested, then opens the treasure result
        // window.
        Singleton<sdUICharacter>.Instance.m_bOpenTreaSure = false;
        Singleton<sdUICharacter>.Instance.ShowTreasureResultWnd(true);
    }
    void SetItems()
    {
    }

    void ShowLeftInfo()
    {
    }

    void ShowRightInfo()
    {
        // Fills at most six prize labels in table order from the shows config table; a row whose
        // item is unknown or that has no ItemNum leaves its label empty, as Awake set it.
        sdHashtable table = sdConfDataMgr.Instance().GetTable("dmdsluckywheelconfig.shows");
        if (table != null)
        {
            for (int i = 0; i < table.Count; i++)
            {
                if (i >= treasureShow.Length)
                    break;
                sdHashtable subTable = (sdHashtable)table.ValueByIndex(i);
                sdItemProperty item = sdConfDataMgr.Instance().GetItemById(int.Parse(subTable["ItemID"].ToString()));
                if (item != null && subTable["ItemNum"] != null)
                {
                    treasureShow[i].text = string.Format("[{0}]{1}", Singleton<sdWheelofFortuneMgr>.Instance.GetItemColor(item.ID), item.ShowName) + " * " + subTable["ItemNum"];
                }
            }
        }
    }
	
	/// <summary>
    /// 设置金钱显示
    /// </summary>
    public int ShowRefreshCost(int times)
    {
        // Looks for the row whose RfCount is one past the given number of refreshes, so times 2
        // matches RfCount 3; with no match the last row by index is used, and with no table 999 is
        // returned and the label is left unchanged.
        sdHashtable dataTable = sdConfDataMgr.Instance().GetTable("dmdsluckywheelconfig.luckywheelrefreshs");
        if (dataTable != null)
        {
            sdHashtable data = null;
            for (int i = 0; i < dataTable.Count; i++)
            {
                data = (sdHashtable)dataTable.ValueByIndex(i);
                if (int.Parse(data["RfCount"].ToString()) == times + 1)
                {
                    refreshCost.text = data["RfCost"].ToString();
                    return int.Parse(data["RfCost"].ToString());
                }
            }
            data = (sdHashtable)dataTable.ValueByIndex(dataTable.Count - 1);
            refreshCost.text = data["RfCost"].ToString();
            return int.Parse(data["RfCost"].ToString());
        }
        return 999;
    }
    private void ShowTimeLeft()
    {
    }
}
