/*
 * Drives the in-battle overlay for a chaos fight mode: network handlers store server
 * notifications, and Update turns them into label text, scale pulses and countdowns each frame.
 * The panel prefab is loaded on the first OpenPanel call and placed under the UI camera by
 * OnPanelLoaded. Later opens reuse it, and ClosePanel hides it. Battle stats travel from
 * OnChaosBattleDataNtf to Update through a stored message and a dirty flag. The fight timer and
 * the revive countdown share the _startFight, _stopTime and _reviveTime fields. The kill and
 * battle-data handlers, like Update, do nothing until the window root exists.
 */
using UnityEngine;

public class ChaosFightPanel : Singleton<ChaosFightPanel>
{
	public GameObject m_goWndRoot = null;
    UIButton _closeBtn = null;
    UIButton _ArenaBtn = null;
    UIButton _heroRankBtn = null;
    UIButton _deadOrAliveBtn = null;

    bool _bWndOpen = false;
    /// <summary>
    /// Server-clock moment, in milliseconds, when the fight ends. A type 2 time notification sets
    /// it, and Update compares it with ServerBeginTime plus TimeFromServerBeginTime.
    /// </summary>
    ulong _stopTime = 0;
    /// <summary>
    /// Seconds left on the revive message; zero means no countdown is running. It is set to 5 when
    /// the main character is the victim of a kill.
    /// </summary>
    float _reviveTime = 0.0f;
    /// <summary>
    /// Controls whether Update shows the remaining-time label. A type 2 time notification sets it;
    /// any other time notification or ClosePanel clears it.
    /// </summary>
    bool _startFight = false;

    /// <summary>
    /// Latest battle stats from the server. Update reads them only while _updateBattleData is set,
    /// so several notifications within one frame collapse into the last one.
    /// </summary>
    CliProto.SC_CHAOS_BATTLE_DATA_NTF _chaosBattleDataNtf = null;
    bool _updateBattleData = false;

    public bool IsStartFight()
    {
        return _startFight;
    }

    // Use this for initialization
    void Start()
    {

    }

    void Update()
    {
        if (m_goWndRoot == null)
        {
            return;
        }

        if (_updateBattleData)
        {
            _updateBattleData = false;

            // The server rank is zero-based, so a rank of 0 is displayed as 1.
            int rank = _chaosBattleDataNtf.m_Info.m_Rank + 1;
            // Each stat is compared with its label's current text before the labels are rewritten
            // below, so the scale pulse plays only for values that changed. Writing the labels
            // first would suppress every pulse.
            if (rank.ToString() != m_goWndRoot.transform.FindChild("AnchorLeftTop/RankTweenNode/Rank/Value").GetComponent<UILabel>().text)
            {
                m_goWndRoot.transform.FindChild("AnchorLeftTop/RankTweenNode").GetComponent<TweenScale>().ResetToBeginning();
                m_goWndRoot.transform.FindChild("AnchorLeftTop/RankTweenNode").GetComponent<TweenScale>().PlayForward();
            }

            if (_chaosBattleDataNtf.m_Info.m_Point.ToString() != m_goWndRoot.transform.FindChild("AnchorLeftTop/PointTweenNode/Point/Value").GetComponent<UILabel>().text)
            {
                m_goWndRoot.transform.FindChild("AnchorLeftTop/PointTweenNode").GetComponent<TweenScale>().ResetToBeginning();
                m_goWndRoot.transform.FindChild("AnchorLeftTop/PointTweenNode").GetComponent<TweenScale>().PlayForward();
            }

            if (_chaosBattleDataNtf.m_Info.m_Kill.ToString() != m_goWndRoot.transform.FindChild("AnchorLeftTop/KillTweenNode/Kill/Value").GetComponent<UILabel>().text)
            {
                m_goWndRoot.transform.FindChild("AnchorLeftTop/KillTweenNode").GetComponent<TweenScale>().ResetToBeginning();
                m_goWndRoot.transform.FindChild("AnchorLeftTop/KillTweenNode").GetComponent<TweenScale>().PlayForward();
            }

            if (_chaosBattleDataNtf.m_Info.m_CombolKill.ToString() != m_goWndRoot.transform.FindChild("AnchorLeftTop/ComboKillTweenNode/ComboKill/Value").GetComponent<UILabel>().text)
            {
                m_goWndRoot.transform.FindChild("AnchorLeftTop/ComboKillTweenNode").GetComponent<TweenScale>().ResetToBeginning();
                m_goWndRoot.transform.FindChild("AnchorLeftTop/ComboKillTweenNode").GetComponent<TweenScale>().PlayForward();
            }

            // These writes come after all comparisons, so the next notification is compared
            // against these values.
            m_goWndRoot.transform.FindChild("AnchorLeftTop/RankTweenNode/Rank/Value").GetComponent<UILabel>().text = rank.ToString();
            m_goWndRoot.transform.FindChild("AnchorLeftTop/PointTweenNode/Point/Value").GetComponent<UILabel>().text = _chaosBattleDataNtf.m_Info.m_Point.ToString();
            m_goWndRoot.transform.FindChild("AnchorLeftTop/KillTweenNode/Kill/Value").GetComponent<UILabel>().text = _chaosBattleDataNtf.m_Info.m_Kill.ToString();
            m_goWndRoot.transform.FindChild("AnchorLeftTop/ComboKillTweenNode/ComboKill/Value").GetComponent<UILabel>().text = _chaosBattleDataNtf.m_Info.m_CombolKill.ToString();
        }

        // 混戰時間
        ulong localTime = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime + Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;
        if (_startFight)
        {
            m_goWndRoot.transform.FindChild("AnchorTop/RemainTime").gameObject.SetActive(true);
        }
        else
        {
            m_goWndRoot.transform.FindChild("AnchorTop/RemainTime").gameObject.SetActive(false);
        }
        
        // The difference is in milliseconds and is truncated to whole seconds, with negatives
        // clamped to zero. Example: 75,500 ms gives 75 s, shown as 01 minutes 15 seconds.
        int leftTime = ((int)_stopTime - (int)localTime) / 1000;
        if (leftTime <= 0)
        {
            leftTime = 0;
        }
        int leftTimem = leftTime / 60;
        int leftTimes = leftTime % 60;
        // During the last 20 seconds the colour tween on the timer label is enabled. At zero the
        // label shows the reward notice instead of a countdown.
        if (leftTimem == 0 && leftTimes <= 20)
        {
            m_goWndRoot.transform.FindChild("AnchorTop/RemainTime/Value").GetComponent<TweenColor>().enabled = true;
        }
        else
        {
            m_goWndRoot.transform.FindChild("AnchorTop/RemainTime/Value").GetComponent<TweenColor>().enabled = false;
        }
        if (leftTimem == 0 && leftTimes == 0)
        {
            m_goWndRoot.transform.FindChild("AnchorTop/RemainTime/Value").GetComponent<UILabel>().text = "排名獎勵將以郵件形式發放";
        }
        else
        {
            m_goWndRoot.transform.FindChild("AnchorTop/RemainTime/Value").GetComponent<UILabel>().text = "剩餘時間：" + leftTimem.ToString("D2") + "分" + leftTimes.ToString("D2") + "秒";
        }

        if (_reviveTime > 0.0f)
        {
            // Unscaled delta keeps this countdown at real-time speed even when Time.timeScale
            // changes.
            _reviveTime -= Time.unscaledDeltaTime;
            // Only a strictly negative value hides the message. The timer is then pinned to zero
            // so the outer check stops running.
            if (_reviveTime < 0.0f)
            {
                WndAni.HideWndAni3(m_goWndRoot.transform.FindChild("AnchorTop/ReviveMsg").gameObject, 0.0f);
                _reviveTime = 0.0f;
            }
            else
            {
                // Seconds are truncated, so 4.7 remaining shows as 4, and the last value shown
                // before hiding is 0.
                m_goWndRoot.transform.FindChild("AnchorTop/ReviveMsg/Text").GetComponent<UILabel>().text = "您重傷中，請耐心等待 [00ff00]" + ((int)_reviveTime).ToString("D1") + " [-]秒";
            }
        }
    }

    void OnDestory()
	{
	}

    public void Init()
    {
    }

	/// <summary>
	/// Hides the window through ClosePanel, which also clears the fight flag, and records the
	/// window as closed.
	/// </summary>
	void OnCloseBtn(GameObject go)
	{
        ClosePanel();
        _bWndOpen = false;
	}

    public void OnChaosTimeInfoNtf(CliProto.SC_CHAOS_TIME_INFO_NTF netMsg)
    {
        // Every time notification clears _startFight first and only type 2 sets it again, so type
        // 1 and type 3 messages both hide the remaining-time label on the next frame.
        _startFight = false;
        if (netMsg.m_Type == 1)
        {
            ulong localTime = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime + Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;
            Debug.Log("serverTime:" + netMsg.m_Time);
            Debug.Log("localTime:" + localTime);
            // A type 1 message carries the fight start time. The seconds until then are passed to
            // the countdown display, clamped to 0 if that time has already passed.
            int leftTime = ((int)netMsg.m_Time - (int)localTime) / 1000;
            if (leftTime <= 0)
            {
                leftTime = 0;
            }

            _startFight = false;
            // The same countdown is shown when a solo id is set or in either of the two named
            // level types. In any other level nothing is shown.
            if (Singleton<sdGlobalDatabase>.Instance.SOLO_DBID != 0)
            {
                Singleton<sdUICharacter>.Instance.ShowCountDownTime2(true, leftTime, null);
            }
            else if (sdGameLevel.instance != null && sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_TeamSync)
            {
                Singleton<sdUICharacter>.Instance.ShowCountDownTime2(true, leftTime, null);
            }
            else if (sdGameLevel.instance != null && sdGameLevel.instance.levelType == sdGameLevel.LevelType.DualBattle)
            {
                Singleton<sdUICharacter>.Instance.ShowCountDownTime2(true, leftTime, null);
            }
        }
        else if (netMsg.m_Type == 2)
        {
            _startFight = true;
            // A type 2 message carries the end time that the Update timer counts down to.
            _stopTime = netMsg.m_Time;
            sdGameLevel.instance.HandleDelayBuff();
        }
        else if (netMsg.m_Type == 3)
        {
            //第二阶段开始，不需要处理
        }
    }

    public void OnChaosKillNtf(CliProto.SC_CHAOS_KILL_NTF netMsg)
    {
        if (m_goWndRoot == null)
        {
            return;
        }

        // 重伤
        if (netMsg.m_RoleID2 == Singleton<sdGlobalDatabase>.Instance.mainChar.DBID)
        {
            int hp = Singleton<sdGlobalDatabase>.Instance.mainChar.GetCurrentHP();
            if (hp > 0)
            {
                Singleton<sdGlobalDatabase>.Instance.mainChar.ForceAddHP(-hp);
            }
            _reviveTime = 5.0f;
            WndAni.ShowWndAni3(m_goWndRoot.transform.FindChild("AnchorTop/ReviveMsg").gameObject, 0.0f);
			Singleton<CommonMemmory>.Instance.ClearResourceImmediate(2.0f);
        } 

        sdGameActor player2 = sdActorMsg.GetActorByDBID(netMsg.m_RoleID2);
        // A popup and an announcer sound appear only for combo counts above 1. Counts of 7 or more
        // share one sound.
        if (netMsg.m_Combol > 1)
        {
            if (netMsg.m_Combol == 2)
            {
                Singleton<sdGlobalDatabase>.Instance.mainChar.PlayAudio("$DeadOrAlive/Double_Kill.wav");
            }
            else if (netMsg.m_Combol == 3)
            {
                Singleton<sdGlobalDatabase>.Instance.mainChar.PlayAudio("$DeadOrAlive/triple_kill.wav");
            }
            else if (netMsg.m_Combol == 4)
            {
                Singleton<sdGlobalDatabase>.Instance.mainChar.PlayAudio("$DeadOrAlive/MegaKill.wav");
            }
            else if (netMsg.m_Combol == 5)
            {
                Singleton<sdGlobalDatabase>.Instance.mainChar.PlayAudio("$DeadOrAlive/UltraKill.wav");
            }
            else if (netMsg.m_Combol == 6)
            {
                Singleton<sdGlobalDatabase>.Instance.mainChar.PlayAudio("$DeadOrAlive/HolyShit.wav");
            }
            else if (netMsg.m_Combol >= 7)
            {
                Singleton<sdGlobalDatabase>.Instance.mainChar.PlayAudio("$DeadOrAlive/GodLike.wav");
            }

            m_goWndRoot.transform.FindChild("AnchorTop/PopMsg").gameObject.SetActive(true);
            // Tweens are rewound before playing, so a new kill restarts the animation even if the
            // previous one is still running.
            m_goWndRoot.transform.FindChild("AnchorTop/PopMsg").GetComponent<TweenScale>().ResetToBeginning();
            m_goWndRoot.transform.FindChild("AnchorTop/PopMsg").GetComponent<TweenScale>().PlayForward();

            TweenAlpha[] taList = m_goWndRoot.transform.FindChild("AnchorTop/PopMsg").GetComponentsInChildren<TweenAlpha>();
            foreach (TweenAlpha ta in taList)
            {
                ta.ResetToBeginning();
                ta.PlayForward();
            }

            // NUL characters are trimmed from both ends of the actor names before they go into the
            // coloured markup text.
            string killer = sdActorMsg.GetActorByDBID(netMsg.m_RoleID1).Name.Trim('\0');
            string dead = player2.Name.Trim('\0');
            string text = "[ffffff]" + killer + "[ff3333] 擊殺了 [ffffff]" + dead;
            m_goWndRoot.transform.FindChild("AnchorTop/PopMsg/Text").GetComponent<UILabel>().text = text;
            m_goWndRoot.transform.FindChild("AnchorTop/PopMsg/ComboKill/Value").GetComponent<UILabel>().text = netMsg.m_Combol.ToString();
        }
    }

    public void OnChaosBattleDataNtf(CliProto.SC_CHAOS_BATTLE_DATA_NTF netMsg)
    {
        if (m_goWndRoot == null)
        {
            return;
        }

        // Only the message is stored here. The labels change on the next Update, which also clears
        // the flag.
        _chaosBattleDataNtf = netMsg;
        _updateBattleData = true;
    }

    /// <summary>
    /// Both revive buttons only hide the message. _reviveTime keeps counting, so the label keeps
    /// updating and the hide runs again when the timer drops below zero.
    /// </summary>
    void OnReviveMsgCloseBtn(GameObject go)
    {
        WndAni.HideWndAni3(m_goWndRoot.transform.FindChild("AnchorTop/ReviveMsg").gameObject, 0.0f);
    }

    void OnReviveMsgConfirmBtn(GameObject go)
    {
        WndAni.HideWndAni3(m_goWndRoot.transform.FindChild("AnchorTop/ReviveMsg").gameObject, 0.0f);
    }

    public void OpenPanel()
    {
        // The open flag is set before the root check, so it is already true while the prefab is
        // still loading.
        _bWndOpen = true;

        if (m_goWndRoot != null)
        {
            // Reopening resets the transient overlays: the popup, revive message and timer label
            // are hidden, and the revive countdown is cancelled.
            m_goWndRoot.SetActive(true);
            m_goWndRoot.transform.FindChild("AnchorTop/PopMsg").gameObject.SetActive(false);
            m_goWndRoot.transform.FindChild("AnchorTop/ReviveMsg").gameObject.SetActive(false);
            _reviveTime = 0.0f;
            m_goWndRoot.transform.FindChild("AnchorTop/RemainTime").gameObject.SetActive(false);

            Transform ButtonClose = m_goWndRoot.transform.FindChild("AnchorTop/ReviveMsg/MsgFrame/ButtonClose");
            Transform ButtonConfirm = m_goWndRoot.transform.FindChild("AnchorTop/ReviveMsg/MsgFrame/ButtonConfirm");
            Transform ss = m_goWndRoot.transform.FindChild("AnchorTop/ReviveMsg");
            // Only the confirm button gets a click handler here. Assigning onClick on every open
            // replaces the previous handler instead of adding another.
            UIEventListener.Get(ButtonConfirm.gameObject).onClick = OnReviveMsgConfirmBtn;

            return;
        }

        // First open: show a small loading indicator and load the prefab. OnPanelLoaded completes
        // the setup.
        sdUILoading.ActiveSmallLoadingUI(true, 60.0f);

		ResLoadParams param = new ResLoadParams();
		param.info = "ChaosFightPanel";
		Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(
		"UI/AwardCenter/$AwardPrefab/ChaosFightPanel.prefab",
		OnPanelLoaded, param);
    }
    
	public void OnPanelLoaded(ResLoadParams param, Object obj)
	{
		// The info tag ignores callbacks from other loads. The loading indicator is hidden only
		// once the tag matches.
		if(param.info != "ChaosFightPanel")
			return;
		
		sdUILoading.ActiveSmallLoadingUI(false, 60.0f);
		
		if(obj == null)
			return;
		
		
		// After reparenting under the UI camera, scale and local position are reset so the panel
		// sits at the camera's origin at unit size.
		m_goWndRoot = Instantiate(obj) as GameObject;
		m_goWndRoot.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
		m_goWndRoot.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		m_goWndRoot.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

        // OpenPanel now finds an existing root and takes the reuse branch, which performs the
        // per-open reset.
        OpenPanel();
	}

    /// <summary>
    /// Deactivates the root rather than destroying it, so later opens reuse it, and clears the
    /// fight flag.
    /// </summary>
    public void ClosePanel()
    {
        if (m_goWndRoot == null)
        {
            return;
        }

        _startFight = false;
        
        m_goWndRoot.SetActive(false);
    }
}
