/*
 * Runs a popup where the player spends cash currency for coins, either one use at a time or as a
 * batch, within a usage limit that the server reports. OpenPanel loads and instantiates the prefab
 * on first use. OnPanelLoaded wires the buttons and calls OpenPanel again, which then asks the
 * server for counts. OnDianJinInfoAck stores those counts, and RefreshPage picks one of three
 * layouts. The use and confirm buttons send requests and disable themselves. Each OnDianJinAck
 * queues a result in m_cacheMsgs, and Update releases the queued results one by one into
 * m_showMsgs, rebuilds the list, and re-enables the buttons once the queue drains. Per-use prices
 * come from m_dianJinDB, keyed by use number, so the next use is _usedTimes + 1.
 */
using System.Collections.Generic;
using static CliProto;
using static HeaderProto;
using UnityEngine;

public class GoldFingerPanel : Singleton<GoldFingerPanel>
{
    /// <summary>
    /// One exchange result from the server, held until its delay runs out and then shown as a row
    /// in the message list.
    /// </summary>
    public class ExchangeMsg
    {
        /// <summary>
        /// Seconds left before the result moves to the shown list; Update counts it down.
        /// </summary>
        public float m_lifeTime;
        public float m_bornTime;
        public long m_Cost;
        public long m_Add;
        public long m_Crit;
        /// <summary>
        /// False until RefreshMsgList has played the scale-in for this row; after that, rebuilds
        /// slide the row down instead.
        /// </summary>
        public bool m_show;

        public ExchangeMsg(long cost, long add, long crit, float delayShowTime)
        {
            m_lifeTime = delayShowTime;
            m_Cost = cost;
            m_Add = add;
            m_Crit = crit;
            m_show = false;
        }
    }

    /// <summary>
    /// Results that have been received but not yet shown, oldest first; Update only ever looks at
    /// index 0.
    /// </summary>
    public List<ExchangeMsg> m_cacheMsgs = new List<ExchangeMsg>();
    /// <summary>
    /// Results already shown, newest at index 0, because Update inserts at the front; the list
    /// index is also the row index.
    /// </summary>
    public List<ExchangeMsg> m_showMsgs = new List<ExchangeMsg>();

    /// <summary>
    /// Static, so it is shared by every instance; set once a queued result has been shown, and
    /// cleared by Update after it re-enables the buttons, or by OpenPanel.
    /// </summary>
    private static bool s_cacheProcess = false;

    public GameObject m_goWndRoot;

    private UIButton _closeBtn;
    private GameObject _useBtn;
    private GameObject _useContinueBtn;
    private GameObject _vipBtn;
    private GameObject _returnBtn;
    private GameObject _confirmBtn;
    private GameObject _page;
    private GameObject _msgList;
    private GameObject _minusOne;
    private GameObject _plusOne;
    private bool _bWndOpen;

    /// <summary>
    /// Selects the batch layout in RefreshPage; the continue button sets it and the return button
    /// clears it.
    /// </summary>
    private bool _bContinueMode;

    /// <summary>
    /// Uses left and uses already spent, both overwritten by every info or exchange ack.
    /// </summary>
    private int _availableTimes;
    private int _usedTimes;
    /// <summary>
    /// Batch size for the confirm preview, kept in step with the CountInput text; OnMinusOne keeps
    /// it at 1 or more.
    /// </summary>
    private int _continueTimes;

    public delegate void CloseGold();

    /// <summary>
    /// Raised by ClosePanel each time the window is hidden while its root exists.
    /// </summary>
    public event CloseGold closegold;

    void Start()
    {
        
    }

    /// <summary>
    /// Clones the hidden MsgItem template under ItemRoot as "Item_&lt;idx&gt;"; returns null if the
    /// template is absent, and plays the item sound for every clone.
    /// </summary>
    GameObject CreateItem(int idx)
    {
        if (m_goWndRoot.transform.FindChild("Frame/MsgList/MsgItem") == null)
        {
            return null;
        }

        GameObject go = m_goWndRoot.transform.FindChild("Frame/MsgList/MsgItem").gameObject;

        string itemName = "Item_" + idx;

        var newGo = Instantiate(go) as GameObject;

        if (newGo)
        {
            Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_2/get_item.wav", 1f, 2);

            newGo.transform.name = itemName;
            // Reparenting can change the local scale, so the next line sets it back to 1.
            newGo.transform.parent = m_goWndRoot.transform.FindChild("Frame/MsgList/ItemRoot");
            newGo.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            newGo.SetActive(true);
        }

        return newGo;
    }

    /// <summary>
    /// Rebuilds every row from m_showMsgs rather than adding one, so the order and fade always
    /// follow the current list.
    /// </summary>
    void RefreshMsgList()
    {
        // 刷新所有的MsgItem
        if (m_goWndRoot == null || !_bWndOpen)
        {
            return;
        }

        if (m_goWndRoot.transform.FindChild("Frame/MsgList/ItemRoot").childCount > 0)
        {
            Transform trans = m_goWndRoot.transform.FindChild("Frame/MsgList/ItemRoot");

            foreach (Transform t in trans)
            {
                // Destroy only takes effect at the end of the frame, so the old rows stay until
                // then, beside the new ones.
                Destroy(t.gameObject);
            }

            CommonMemmory.ClearResource();
        }

        m_goWndRoot.transform.FindChild("Frame/MsgList").gameObject.SetActive(true);

        int count = 0;
        for (int i = 0; i < m_showMsgs.Count; ++i)
        {
            ExchangeMsg msg = m_showMsgs[i];

            GameObject go = CreateItem(count);

            if (!msg.m_show)
            {
                // Row n sits at y = -35n, so row 2 is at -70; a newly shown result appears in
                // place and scales in.
                go.transform.localPosition = new Vector3(-5.0f, count*-35, 0.0f);
                go.GetComponent<TweenScale>().enabled = true;
                msg.m_show = true;
            }
            else
            {
                go.GetComponent<TweenPosition>().enabled = true;
                // A row shown before slides from one slot higher (y + 35) to its new slot, because
                // the new result took index 0 and pushed the others down.
                go.GetComponent<TweenPosition>().from = new Vector3(-5.0f, count*-35+35, 0.0f);
                go.GetComponent<TweenPosition>().to = new Vector3(-5.0f, count * -35, 0.0f);
            }

            go.transform.FindChild("GemNum").GetComponent<UILabel>().text = msg.m_Cost.ToString();
            go.transform.FindChild("CoinNum").GetComponent<UILabel>().text = msg.m_Add.ToString();

            // Values of 10000 or less hide the combo label; above that, integer division gives the
            // multiplier, so 25000 shows 2.
            if (msg.m_Crit <= 10000)
            {
                go.transform.FindChild("Combo").gameObject.SetActive(false);
            }
            else
            {
                go.transform.FindChild("Combo").gameObject.SetActive(true);

                go.transform.FindChild("Combo").GetComponent<UILabel>().text = "暴擊 x " + (msg.m_Crit/10000);
            }

            // Fades by row: row 0 has alpha 1, row 3 about 0.57, and row 7 reaches 0.
            go.GetComponent<UIPanel>().alpha = 1.0f - count/7.0f;

            count++;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (m_goWndRoot == null)
        {
            return;
        }

        // Because of the break, each frame only ticks index 0, so a batch of acks shows about 0.5
        // s apart, one after another, not all at once.
        for (int i = 0; i < m_cacheMsgs.Count; ++i)
        {
            ExchangeMsg msg = m_cacheMsgs[i];

            msg.m_lifeTime -= Time.deltaTime;

            if (msg.m_lifeTime <= 0.0f)
            {
                m_showMsgs.Insert(0, msg);
                // Removing inside the loop is harmless here, since the loop breaks right after.
                m_cacheMsgs.Remove(msg);

                // 刷新
                RefreshMsgList();
                s_cacheProcess = true;
            }

            break;
        }

        // Runs once all the queued results have been shown: it unlocks the buttons that OnUseBtn
        // or OnConfirmBtn disabled and redraws the page with the counts from the latest ack.
        if (m_cacheMsgs.Count == 0 && s_cacheProcess == true)
        {
            _useBtn.GetComponent<UIButton>().enabled = true;
            _confirmBtn.GetComponent<UIButton>().enabled = true;
            _minusOne.GetComponent<UIButton>().enabled = true;
            _plusOne.GetComponent<UIButton>().enabled = true;

            RefreshPage();
            s_cacheProcess = false;
        }
    }

    /// <summary>
    /// Shows one of three layouts: the VIP prompt when no uses are left, the batch layout when
    /// continue mode is on, and the single-use layout otherwise.
    /// </summary>
    void RefreshPage()
    {
        _page.SetActive(true);

        if (_availableTimes == 0)
        {
            _useBtn.SetActive(false);
            _useContinueBtn.SetActive(false);
            _vipBtn.SetActive(true);
            _returnBtn.SetActive(false);
            _confirmBtn.SetActive(false);
            _page.transform.FindChild("ExchangeInfo").gameObject.SetActive(false);
            _page.transform.FindChild("ExchangeTips").gameObject.SetActive(true);
            _page.transform.FindChild("Title").gameObject.SetActive(true);
            _page.transform.FindChild("Continue").gameObject.SetActive(false);

            // With no uses left this equals _usedTimes, so the counter reads e.g. 5/5; the
            // [ff0000] and [ffffff] tags switch the colour of the count.
            int maxUseCount = _availableTimes + _usedTimes;
            _page.transform.FindChild("UseCounter").GetComponent<UILabel>().text = "（今日已使用：[ff0000]" + _usedTimes + "/" + maxUseCount + "[ffffff]）";
        }
        else if (_bContinueMode)
        {
            _useBtn.SetActive(false);
            _useContinueBtn.SetActive(false);
            _vipBtn.SetActive(false);
            _returnBtn.SetActive(true);
            _confirmBtn.SetActive(true);
            _page.transform.FindChild("ExchangeInfo").gameObject.SetActive(true);
            _page.transform.FindChild("ExchangeTips").gameObject.SetActive(false);
            _page.transform.FindChild("Title").gameObject.SetActive(false);
            _page.transform.FindChild("Continue").gameObject.SetActive(true);

            int maxUseCount = _availableTimes + _usedTimes;
            _page.transform.FindChild("UseCounter").GetComponent<UILabel>().text = "（今日已使用：" + _usedTimes + "/" + maxUseCount + "）";

            // Looks up the next use directly, so an entry for _usedTimes + 1 must exist whenever
            // uses remain.
            DianJinTemplate diamond = sdConfDataMgr.Instance().m_dianJinDB[_usedTimes + 1] as DianJinTemplate;

            int firstExchangeDiamond = diamond.CostCash;
            int count = 0;
            // Picks the default batch size by counting the upcoming uses that cost the same as the
            // next one. Missing entries are skipped without counting. Once a price differs, the
            // count is frozen in _continueTimes. E.g. with _usedTimes 2 and prices 10, 10, 20 for
            // uses 3 to 5, the default is 2.
            for (int i = _usedTimes + 1; i <= _usedTimes + _availableTimes; ++i)
            {
                if (!sdConfDataMgr.Instance().m_dianJinDB.ContainsKey(i))
                {
                    continue;
                }

                diamond = sdConfDataMgr.Instance().m_dianJinDB[i] as DianJinTemplate;
                if (diamond.CostCash == firstExchangeDiamond)
                {
                    var mainChar = (sdPlayerProperty) Singleton<sdGlobalDatabase>.Instance.mainChar.Property;
                    // The balance is Cash plus NonCash, in the same units as CostCash.
                    uint current_gold = mainChar.Cash + mainChar.NonCash;

                    count++;

                    // Worked case: cost 10 and balance 25 give count 3 at the point 30 > 25. The
                    // method returns here with 2 in the input after refreshing the batch
                    // preview with RefreshContinueExchangeInfo.
                    if (firstExchangeDiamond*count > current_gold)
                    {
                        _continueTimes = count - 1;
                        _page.transform.FindChild("Continue/CountInput").GetComponent<UIInput>().value =
                            _continueTimes.ToString();

                        RefreshContinueExchangeInfo();
                        return;
                    }
                }
                else
                {
                    _continueTimes = count;
                    _page.transform.FindChild("Continue/CountInput").GetComponent<UIInput>().value = _continueTimes.ToString();
                }
            }

            // Reached when the loop ends without hitting the balance; if no price differed,
            // _continueTimes keeps its last value from OpenPanel or the buttons.
            RefreshContinueExchangeInfo();
        }
        else
        {
            _useBtn.SetActive(true);
            _useContinueBtn.SetActive(true);
            _vipBtn.SetActive(false);
            _returnBtn.SetActive(false);
            _confirmBtn.SetActive(false);
            _page.transform.FindChild("ExchangeInfo").gameObject.SetActive(true);
            _page.transform.FindChild("ExchangeTips").gameObject.SetActive(false);
            _page.transform.FindChild("Title").gameObject.SetActive(true);
            _page.transform.FindChild("Continue").gameObject.SetActive(false);

            int maxUseCount = _availableTimes + _usedTimes;
            _page.transform.FindChild("UseCounter").GetComponent<UILabel>().text = "（今日已使用：" + _usedTimes + "/" + maxUseCount + "）";

            DianJinTemplate diamond = sdConfDataMgr.Instance().m_dianJinDB[_usedTimes + 1] as DianJinTemplate;

            // Coin preview: GetMoney + Level*100 + (600 + Level*20)*_usedTimes; e.g. GetMoney
            // 1000, level 10 and 2 uses give 1000 + 1000 + 1600 = 3600.
            int self_gold = diamond.GetMoney + Singleton<sdGlobalDatabase>.Instance.mainChar.Level*100 + (600 + Singleton<sdGlobalDatabase>.Instance.mainChar.Level*20)*_usedTimes;

            _page.transform.FindChild("ExchangeInfo/GemNum").GetComponent<UILabel>().text = diamond.CostCash.ToString();
            _page.transform.FindChild("ExchangeInfo/CoinNum").GetComponent<UILabel>().text = self_gold.ToString();
        }
    }

    /// <summary>
    /// Sums the cost and coin preview over uses _usedTimes+1 to _usedTimes+_continueTimes, skipping
    /// missing entries. Each entry adds the same _usedTimes term that RefreshPage uses, not a term
    /// for its own index.
    /// </summary>
    void RefreshContinueExchangeInfo()
    {
        int total_cost_diamond = 0;
        int total_add_gold = 0;

        for (int i = _usedTimes + 1; i <= _usedTimes + _continueTimes; ++i)
        {
            if (sdConfDataMgr.Instance().m_dianJinDB.ContainsKey(i))
            {
                var diamond = sdConfDataMgr.Instance().m_dianJinDB[i] as DianJinTemplate;

                total_cost_diamond += diamond.CostCash;

                int self_gold = diamond.GetMoney + Singleton<sdGlobalDatabase>.Instance.mainChar.Level*100 +
                                (600 + Singleton<sdGlobalDatabase>.Instance.mainChar.Level*20)*_usedTimes;

                total_add_gold += self_gold;
            }
            else
            {
                // 策划删除了部分点金配置
                Debug.Log("sdConfDataMgr.Instance().m_dianJinDB not  ContainsKey" + i);
            }
        }

        _page.transform.FindChild("ExchangeInfo/GemNum").GetComponent<UILabel>().text = total_cost_diamond.ToString();
        _page.transform.FindChild("ExchangeInfo/CoinNum").GetComponent<UILabel>().text = total_add_gold.ToString();
    }

    void OnDestory()
    {
    }

    public void Init()
    {
    }

    /// <summary>
    /// Type 0 results are queued with a 0.5 s delay for Update to show; other types only update the
    /// counts, with no redraw here.
    /// </summary>
    public void OnDianJinAck(SC_DIANJIN_ACK netMsg)
    {
        _availableTimes = netMsg.m_AvailableTimes;
        _usedTimes = netMsg.m_UsedTimes;

        if (netMsg.m_Type == 0)
        {
            m_cacheMsgs.Add(new ExchangeMsg(netMsg.m_Cost, netMsg.m_Add, netMsg.m_Crit, 0.5f));
        }
   

    }

    public void OnDianJinInfoAck(SC_DIANJIN_INFO_ACK netMsg)
    {
        _availableTimes = netMsg.m_AvailableTimes;
        _usedTimes = netMsg.m_UsedTimes;

        // Only the info ack redraws at once; exchange acks wait until Update drains the queue.
        RefreshPage();
    }

    public bool IsOpen()
    {
        return _bWndOpen;
    }

    /// <summary>
    /// _bWndOpen is set before the load branch, so RefreshMsgList works once OnPanelLoaded calls
    /// back in here with the root set.
    /// </summary>
    public void OpenPanel()
    {
        _bWndOpen = true;

        if (m_goWndRoot != null)
        {
            WndAni.ShowWndAni3( m_goWndRoot, 0.0f );
            
            // Clears any leftover queue and flag, so results from an earlier session are not shown
            // and cannot trigger a button unlock.
            s_cacheProcess = false;

            m_showMsgs.Clear();
            m_cacheMsgs.Clear();

            _useBtn.SetActive(false);
            _useContinueBtn.SetActive(false);
            _vipBtn.SetActive(false);
            _returnBtn.SetActive(false);
            _confirmBtn.SetActive(false);
            // Everything stays hidden until OnDianJinInfoAck calls RefreshPage with fresh counts.
            _page.SetActive(false);
            _msgList.SetActive(false);

            // 请求界面初始化
            CS_DIANJIN_INFO_REQ info_req = new CS_DIANJIN_INFO_REQ();
            SDNetGlobal.SendMessage(info_req);
            // Resets the batch size to 1 on every open, keeping the input and _continueTimes in
            // step.
            _page.transform.FindChild("Continue/CountInput").GetComponent<UIInput>().value = "1";
            _continueTimes = 1;

            _bContinueMode = false;
        }
        else
        {
            // The small loading indicator is turned off again in OnPanelLoaded, whether the load
            // succeeds or not.
            sdUILoading.ActiveSmallLoadingUI(true, 60);

            var loadParam = new ResLoadParams();
            loadParam.info = "GoldFingerPanel";
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/AwardCenter/$AwardPrefab/GoldFingerPanel.prefab",
                OnPanelLoaded, loadParam, typeof(GameObject));
        }
    }

    private void OnUseBtn(GameObject go)
    {
        // The balance check comes before the enabled check, so while a request is pending a click
        // can still open the recharge dialog if the balance is short.
        DianJinTemplate diamond = sdConfDataMgr.Instance().m_dianJinDB[_usedTimes + 1] as DianJinTemplate;

        if (!Singleton<sdUICharacter>.Instance.CheckMoney(EMoneyType.MONEYTYPE_CASH, (uint)diamond.CostCash))
        {
            Singleton<sdUICharacter>.Instance.ShowReChargeOkCanel();
            return;
        }

        if (go.GetComponent<UIButton>().enabled == false)
        {
            return;
        }

        CS_DIANJIN_REQ req = new CS_DIANJIN_REQ();
        req.m_Type = 0;
        SDNetGlobal.SendMessage(req);

        // Stays disabled until Update drains the result queue or ClosePanel runs, so one click
        // sends one request.
        go.GetComponent<UIButton>().enabled = false;
    }

    void RefreshContinueUseInfo()
    {
        
    }

    private void OnUseContinueBtn(GameObject go)
    {
        _bContinueMode = true;
        RefreshPage();
    }

    private void OnVipBtn(GameObject go)
    {
        Singleton<sdMallManager>.Instance.ActiveMainPanel(null, MallPanel.TabName.TAB_NAME_VIP, null);
        m_goWndRoot.SetActive(false);
    }

    private void OnReturnBtn(GameObject go)
    {
        _bContinueMode = false;
        RefreshPage();
    }

    /// <summary>
    /// Checks and sends a batch: the count is read from the input, and unparsable text or 0 becomes
    /// 1.
    /// </summary>
    private void OnConfirmBtn(GameObject go)
    {
        if (go.GetComponent<UIButton>().enabled == false)
        {
            return;
        }

        int count = 0;
        string str = _page.transform.FindChild("Continue/CountInput").GetComponent<UIInput>().value;
        int.TryParse(str, out count);

        if (count == 0)
        {
            count = 1;
        }

        if (count > _availableTimes)
        {
            Singleton<sdUICharacter>.Instance.ShowOkMsg("次數超過上限！", null);
            return;
        }

        int total_cost_diamond = 0;
        // Adds up the cumulative cost one use at a time and stops at the first use that goes over
        // the balance; uses missing from the config add nothing.
        for (int i = _usedTimes + 1; i <= _usedTimes + count; ++i)
        {
            if (!sdConfDataMgr.Instance().m_dianJinDB.ContainsKey(i))
            {
                continue;
            }

            var diamond = sdConfDataMgr.Instance().m_dianJinDB[i] as DianJinTemplate;

            total_cost_diamond += diamond.CostCash;

            var mainChar = (sdPlayerProperty) Singleton<sdGlobalDatabase>.Instance.mainChar.Property;
            uint current_gold = mainChar.Cash + mainChar.NonCash;

            if (total_cost_diamond > current_gold)
            {
                _page.transform.FindChild("Continue/CountInput").GetComponent<UIInput>().value = count.ToString();
                Singleton<sdUICharacter>.Instance.ShowOkMsg("鑽石不足！", null);
                return;
            }
        }

        // Sends one request per use; each ack queues its own result, so the list shows count rows.
        for (int i = 0; i < count; ++i)
        {
            CS_DIANJIN_REQ req = new CS_DIANJIN_REQ();
            req.m_Type = 0;
            SDNetGlobal.SendMessage(req);
        }

        // Locks the batch controls until Update sees the queue empty after the results are shown.
        _minusOne.GetComponent<UIButton>().enabled = false;
        _plusOne.GetComponent<UIButton>().enabled = false;
        go.GetComponent<UIButton>().enabled = false;
    }

    /// <summary>
    /// Lowers the batch by one, never below 1, and refreshes the preview.
    /// </summary>
    private void OnMinusOne(GameObject go)
    {
        if (go.GetComponent<UIButton>().enabled == false)
        {
            return;
        }

        _continueTimes -= 1;
        if (_continueTimes <= 1)
        {
            _continueTimes = 1;
        }

        _page.transform.FindChild("Continue/CountInput").GetComponent<UIInput>().value = _continueTimes.ToString();
        RefreshContinueExchangeInfo();
    }

    private void OnPlusOne(GameObject go)
    {
        if (go.GetComponent<UIButton>().enabled == false)
        {
            return;
        }

        // Caps the batch at the uses left before checking the price.
        if (_continueTimes >= _availableTimes)
        {
            Singleton<sdUICharacter>.Instance.ShowOkMsg("次數不足！", null);
            return;
        }

        _continueTimes += 1;

        int total_cost_diamond = 0;
        // Checks the cumulative cost of the enlarged batch, and takes the increment back at the
        // first step the balance cannot cover.
        for (int i = _usedTimes + 1; i <= _usedTimes + _continueTimes; ++i)
        {
            if (!sdConfDataMgr.Instance().m_dianJinDB.ContainsKey(i))
            {
                continue;
            }

            var diamond = sdConfDataMgr.Instance().m_dianJinDB[i] as DianJinTemplate;

            total_cost_diamond += diamond.CostCash;

            var mainChar = (sdPlayerProperty)Singleton<sdGlobalDatabase>.Instance.mainChar.Property;
            uint current_gold = mainChar.Cash + mainChar.NonCash;

            if (total_cost_diamond > current_gold)
            {
                _continueTimes -= 1;
                _page.transform.FindChild("Continue/CountInput").GetComponent<UIInput>().value = _continueTimes.ToString();
                Singleton<sdUICharacter>.Instance.ShowOkMsg("鑽石不足！", null);
                return;
            }
        }

        _page.transform.FindChild("Continue/CountInput").GetComponent<UIInput>().value = _continueTimes.ToString();
        RefreshContinueExchangeInfo();
    }

    /// <summary>
    /// Load callback: shows nothing if the asset is null or the info tag is not the one OpenPanel
    /// set, then builds the window and reopens through OpenPanel.
    /// </summary>
    public void OnPanelLoaded(ResLoadParams param, Object obj)
    {
        sdUILoading.ActiveSmallLoadingUI( false,60);

        if (obj == null)
        {
            return;
        }

        if (param.info != "GoldFingerPanel")
        {
            return;
        }

        m_goWndRoot = Instantiate(obj) as GameObject;
        m_goWndRoot.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_goWndRoot.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        // Sets the root's local position to z = -700 under the UI camera's transform.
        m_goWndRoot.transform.localPosition = new Vector3(0.0f, 0.0f, -700.0f);

        _closeBtn = m_goWndRoot.transform.FindChild("Frame/btn_Close").GetComponent<UIButton>();
        UIEventListener.Get(_closeBtn.gameObject).onClick = OnCloseBtn;

        var bg = m_goWndRoot.transform.FindChild("bg_grey").gameObject;
        // Clicking the grey background closes the window the same way the close button does.
        UIEventListener.Get(bg).onClick = OnCloseBtn;

        _useBtn = m_goWndRoot.transform.FindChild("Frame/ButtonUse").gameObject;
        _useContinueBtn = m_goWndRoot.transform.FindChild("Frame/ButtonUseContinue").gameObject;
        _vipBtn = m_goWndRoot.transform.FindChild("Frame/ButtonVip").gameObject;
        _returnBtn = m_goWndRoot.transform.FindChild("Frame/ButtonReturn").gameObject;
        _confirmBtn = m_goWndRoot.transform.FindChild("Frame/ButtonConfirm").gameObject;

        UIEventListener.Get(_useBtn).onClick = OnUseBtn;
        UIEventListener.Get(_useContinueBtn).onClick = OnUseContinueBtn;
        UIEventListener.Get(_vipBtn).onClick = OnVipBtn;
        UIEventListener.Get(_returnBtn).onClick = OnReturnBtn;
        UIEventListener.Get(_confirmBtn).onClick = OnConfirmBtn;

        _page = m_goWndRoot.transform.FindChild("Frame/Page").gameObject;
        _msgList = m_goWndRoot.transform.FindChild("Frame/MsgList").gameObject;

        _minusOne = _page.transform.FindChild("Continue/MinusOne").gameObject;
        _plusOne = _page.transform.FindChild("Continue/PlusOne").gameObject;

        UIEventListener.Get(_minusOne).onClick = OnMinusOne;
        UIEventListener.Get(_plusOne).onClick = OnPlusOne;

        OpenPanel();
    }

    /// <summary>
    /// When the divine equip window is active, sets m_SelfOpen true and m_BagOpen false, or the
    /// reverse if the advanced or concise sub-window is also active, and then closes this panel and
    /// the home window.
    /// </summary>
    private void OnCloseBtn(GameObject go)
    {
		if (sdUIDivineEquipControl.m_UIDivineEquipWnd != null && sdUIDivineEquipControl.m_UIDivineEquipWnd.activeSelf)
		{
			sdUIDivineEquipWnd.m_SelfOpen = true;
			sdUIDivineEquipWnd.m_BagOpen = false;
			
			if((sdUIDivineEquipControl.m_UIDivineEquipAdvancedWnd != null && sdUIDivineEquipControl.m_UIDivineEquipAdvancedWnd.activeSelf) ||
				(sdUIDivineEquipControl.m_UIDivineEquipConciseWnd != null && sdUIDivineEquipControl.m_UIDivineEquipConciseWnd.activeSelf))
			{
				sdUIDivineEquipWnd.m_SelfOpen = false;
				sdUIDivineEquipWnd.m_BagOpen = true;
			}
		}

        ClosePanel();
        HomeUI.CloseWindow();
    }

    /// <summary>
    /// Hides the window but keeps the root, so a later OpenPanel reuses it; the buttons are
    /// unlocked here so that closing mid-batch does not leave them disabled.
    /// </summary>
    public void ClosePanel()
    {
        if (m_goWndRoot == null)
        {
            return;
        }

        _useBtn.GetComponent<UIButton>().enabled = true;
        _confirmBtn.GetComponent<UIButton>().enabled = true;
        _minusOne.GetComponent<UIButton>().enabled = true;
        _plusOne.GetComponent<UIButton>().enabled = true;

        WndAni.HideWndAni3(m_goWndRoot, 0.0f);
        _bWndOpen = false;

        if (closegold != null)
        {
			closegold();
        }
    }
}
