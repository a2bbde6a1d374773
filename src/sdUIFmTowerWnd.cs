/*
 * Drives a tower-climbing window in a Unity UI: it draws the five floors of the current block of
 * five and the next block, the currency labels, the held buff, and a right panel whose content
 * depends on the floor's configured type (fight, buff choice or treasure box). Three per-frame
 * state machines run from Update: the floor-change transition, the buff fly effect and the
 * treasure box opening. The floor transition and buff state live in static fields, and the box
 * model is held in a static field, so every instance shares them. ActiveFmTowerWnd resets all of
 * this and draws the previous floor; the transition to the manager's current floor starts only
 * once m_showStep is set to RcvMsg, and it ends by copying m_CurTowerID into m_LastTowerID.
 * UpdateWndAnimation pauses while either of the other two sequences runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class sdUIFmTowerWnd : MonoBehaviour
{
    public GameObject m_preWnd = null;

	/// <summary>
	/// Unscaled seconds spent in the current timed transition step. It is set back to 0 each time a
	/// step that starts a tween or animation moves on to its matching "Time" step.
	/// </summary>
	public static float	m_fmtshowstepTime	= 0f;

    /// <summary>
    /// Current step of the floor transition run by UpdateWndAnimation. End means idle, and
    /// UpdateWndAnimation returns at once in that case. The field is static, so any code can start
    /// a transition by setting it to RcvMsg.
    /// </summary>
    public static fmtWndShowStep m_showStep = fmtWndShowStep.fmtWnd_ShowStep_End;

    /// <summary>
    /// Buff slot (0 to 2) whose effect UpdateBuffFly sends flying. The value -1 is the reset value
    /// from ActiveFmTowerWnd, and for it OnBuffBeginFly enables none of the three quads.
    /// </summary>
    public static int iBuffFlyIndex = -1;
    /// <summary>
    /// Selects the repeat variant of the box opening: the shorter open animation, a 1.267 s hold
    /// instead of 3.0 s, and in ReflashBoxFrameUI no closed-box effect.
    /// </summary>
    public static bool m_bBoxOpenAgain    = false ;

	/// <summary>
	/// True while the buff fly sequence runs. UpdateBuffFly advances only while it is true, and
	/// UpdateWndAnimation holds its step until it turns false again.
	/// </summary>
	public static bool bBeginBuffFly = false;

    /// <summary>
    /// Phase of UpdateBoxAnimation, from 0 (start the move) through 3 (finish and show rewards). It
    /// goes back to 0 in phase 3 and in ActiveFmTowerWnd.
    /// </summary>
    public int m_iBoxAnmState	= 0;
	/// <summary>
	/// Set to true to start the box sequence. While it is true, UpdateWndAnimation does not
	/// advance. Phase 3 clears it.
	/// </summary>
	public bool	m_bPlayBoxMoveAnm	= false;
	/// <summary>
	/// Seconds counted since the box sequence started, or since the box opened once phase 1 resets
	/// it. It increases on every frame the sequence is active.
	/// </summary>
	public float m_fPlayBoxAnmTime	= 0;

	/// <summary>
	/// Phase of UpdateBuffFly: 0 waits before the flight, 1 waits for the flight and then fades in,
	/// 2 waits and then refreshes the icon.
	/// </summary>
	public int m_iBuffAnmState = 0;
    /// <summary>
    /// Unscaled seconds within the current buff phase. It is set to 0 at each phase change.
    /// </summary>
    private float fBuffFlyTime = 0;

    public GameObject label_cash1;
    public GameObject label_cash2;
    public GameObject label_star;
    public GameObject label_money;

    public GameObject LeftFrameUp = null;
    public GameObject picNum = null;
    public GameObject picBuff = null;
    public GameObject picBuffIcon = null;
    public GameObject buffAlpha = null;
    public GameObject towerItem0 = null;
    public GameObject towerItem1 = null;
    public GameObject towerItem2 = null;
    public GameObject towerItem3 = null;
    public GameObject towerItem4 = null;

    public GameObject LeftFrameUpTop = null;
    public GameObject picNextNum = null;
    public GameObject picNextBuffIcon = null;
    public GameObject towerNextItem0 = null;
    public GameObject towerNextItem1 = null;
    public GameObject towerNextItem2 = null;
    public GameObject towerNextItem3 = null;
    public GameObject towerNextItem4 = null;

    public GameObject RightPanel;
    public GameObject lbNowLevel;
    public GameObject lbtitleKill                       = null;
    public GameObject bt_dropout1, bt_dropout2, bt_dropout3, bt_dropout4;
    public GameObject bt_PetTeam1, bt_PetTeam2;

    public GameObject btnEnterKill                       = null;
    public GameObject btnFastKill                        = null;
    private GameObject btnTotalFastKill                   = null;

    public GameObject lbtitleBuff                       = null;
    public GameObject lbbuffmoney;
    /// <summary>
    /// Index of the chosen buff slot. -1 means nothing is chosen, and both ReflashBuffFrameUI and
    /// ActiveFmTowerWnd restore it.
    /// </summary>
    public int m_iSelectBuffIndex						= -1;
    public GameObject buff1,buff2,buff3;

    public GameObject lbtitleBox                         = null;
    public GameObject box_dropout1, box_dropout2, box_dropout3, box_dropout4;

    public GameObject boxModelLeft						= null;
    /// <summary>
    /// Treasure box model shared by all instances of this window because the field is static.
    /// LoadBoxModel destroys the previous model before it loads a new one.
    /// </summary>
    private static GameObject m_BoxModel				= null;
    /// <summary>
    /// Rewards shown when the box sequence ends. Phase 3 copies them into the popup and then clears
    /// the list, so the list must be filled again before each opening.
    /// </summary>
    public List<GetItemTips.ItemInfo>	m_AwardList		= new List<GetItemTips.ItemInfo>();
    /// <summary>
    /// Box model visibility saved by OnShopWndShow and restored by OnShopWndClose.
    /// </summary>
    private bool bNeedShowBoxModel                    = false;

    public GameObject lbWelcome							= null;

    public GameObject Fx_BuffFly = null;
    /// <summary>
    /// Live clone of Fx_BuffFly during a flight. It is destroyed before a new clone is made and
    /// again when phase 1 of the buff sequence ends.
    /// </summary>
    private GameObject Fx_BuffFlyCopy = null;
    
    private UILabel btn_fastkill_cost_0 = null;
    /// <summary>
    /// Looked up by a path relative to this window on first use and then cached. Renaming or moving
    /// any node on that path makes the lookup fail.
    /// </summary>
    private UILabel btn_fastkill_cost
    {
        get {
            if (btn_fastkill_cost_0 == null)
            {
				btn_fastkill_cost_0 = this.transform.FindChild("RightMovePanel/RightPanel/lbtitleKill/btnFastKill/diamond/word").GetComponent<UILabel>();
            }
            return btn_fastkill_cost_0;
        }
    }

	private GameObject fastkill_diamond_0 = null;
	private GameObject fastkill_diamond
	{
		get {
			if (fastkill_diamond_0 == null)
			{
				fastkill_diamond_0 = this.transform.FindChild("RightMovePanel/RightPanel/lbtitleKill/btnFastKill/diamond").gameObject;
			}
			return fastkill_diamond_0;
		}
	}

    private UISprite fastkill_word_free_0 = null;
    private UISprite fastkill_word_free
    {
        get {
            if (fastkill_word_free_0 == null)
            {
				fastkill_word_free_0 =  this.transform.FindChild("RightMovePanel/RightPanel/lbtitleKill/btnFastKill/fastkill_word_free").GetComponent<UISprite>();
            }
            return fastkill_word_free_0;
        }
    }

    private UISprite fastkill_word_cost_0 = null;
    private UISprite fastkill_word_cost
    {
        get {
            if (fastkill_word_cost_0 == null)
            {
				fastkill_word_cost_0 =  this.transform.FindChild("RightMovePanel/RightPanel/lbtitleKill/btnFastKill/fastkill_word_cost").GetComponent<UISprite>();
            }
            return fastkill_word_cost_0;
        }
    }
	
    /// <summary>
    /// The four total fast-kill references below are filled in Awake and not through lazy getters.
    /// ReflashKillFrameUI uses these fields directly.
    /// </summary>
    private UILabel btn_totalfastkill_cost_0 = null;

	private GameObject totalfastkill_diamond_0 	= null;

    private UISprite totalfastkill_word_free_0 = null;

    private UISprite totalfastkill_word_cost_0 = null;
	
	/// <summary>
	/// At most one live clone of a box opening effect. Each phase that makes a new clone destroys
	/// the old one first, and ActiveFmTowerWnd also destroys it.
	/// </summary>
	private GameObject copyBoxOpenAnm = null;
    // Use this for initialization
    void Awake()
    {
		// lbtitleKill must be assigned in the inspector before Awake runs, because the total
		// fast-kill button and its child label, diamond and word sprites are found beneath it.
		btnTotalFastKill = lbtitleKill.transform.FindChild("btnTotalFastKill").gameObject;
		if(btnTotalFastKill != null){
		    btn_totalfastkill_cost_0 = btnTotalFastKill.transform.FindChild("totaldiamond/totalword").GetComponent<UILabel>();
		    totalfastkill_diamond_0 	= btnTotalFastKill.transform.FindChild("totaldiamond").gameObject;
		    totalfastkill_word_free_0 =  btnTotalFastKill.transform.FindChild("totalfastkill_word_free").GetComponent<UISprite>();
		    totalfastkill_word_cost_0 =  btnTotalFastKill.transform.FindChild("totalfastkill_word_cost").GetComponent<UISprite>();
		}
    }

    void Start()
    {
    }

    void Update()
    {
        // The three updaters run in this order every frame. The floor transition checks the flags
        // that the other two keep, so a buff flight or a box opening started on this frame pauses
        // the transition right away.
        if( gameObject.activeSelf )
        {
            UpdateWndAnimation();
            UpdateBuffFly();
            UpdateBoxAnimation();
        }
    }

    void OnClick()
    {
    }

    /// <summary>
    /// Advances the floor transition by at most one step per call, and only while m_LastTowerID
    /// differs from m_CurTowerID. From RcvMsg, the full path is: raise the right panel, kill the
    /// old floor, optionally slide the left frame, reveal the new floor, lower the right panel,
    /// then End. Each action step starts a tween or animation and hands off to a "Time" step that
    /// waits that long.
    /// </summary>
    public void UpdateWndAnimation()
    {
        // These guards return before any timer is added to. A pause therefore stretches the
        // current step rather than skipping it.
        if( bBeginBuffFly )
        {
            return;
        }
		if( m_bPlayBoxMoveAnm )
        {
            return;
        }

        if( m_showStep == fmtWndShowStep.fmtWnd_ShowStep_End )
        {
            return;
        }

        if (sdFmTowerMsg.bShowSaoDangPnl)
        {
            return; 
        }

        // When the two IDs are equal, nothing advances even if m_showStep is not End. The final
        // step sets both conditions in the same frame.
        if (Singleton<sdFmTowerManager>.Instance.m_LastTowerID != Singleton<sdFmTowerManager>.Instance.m_CurTowerID)
        {
            if (m_showStep == fmtWndShowStep.fmtWnd_ShowStep_RcvMsg)
            {   
                // -1 means no previous floor was shown, which happens on first entry. The right
                // panel, the death animation and the left slide are skipped. ActiveFmTowerWnd has
                // already parked RightPanel at y 430, so RightFrameDown brings it in later.
                if (Singleton<sdFmTowerManager>.Instance.m_LastTowerID == -1)
                {
                    m_showStep = fmtWndShowStep.fmtWnd_ShowStep_CurTowerAppear;
                }
                else
                {
                    m_showStep = fmtWndShowStep.fmtWnd_ShowStep_RightFrameUp;
                }
            }
            else if (m_showStep == fmtWndShowStep.fmtWnd_ShowStep_RightFrameUp)
            {
                if (RightPanel)
                {
                    // The panel snaps to y -212 and tweens to y 430 over 0.5 s. The next step
                    // waits the same 0.5 s before it goes on.
                    RightPanel.transform.localPosition = new Vector3(191, -212, 0);
                    TweenPosition tween = RightPanel.GetComponent<TweenPosition>();
                    if (tween != null)
                    {
                        tween.from = new Vector3(191, -212, 0);
                        tween.to = new Vector3(191, 430, 0);
                        tween.delay = 0;
                        tween.duration = 0.5f;
                        tween.tweenFactor = 0;
                        tween.enabled = true;
                        tween.PlayForward();
                    }
                }
                Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_3/panel_fly.wav", 1.0f, 0);
                m_showStep = fmtWndShowStep.fmtWnd_ShowStep_RightFrameUpTime;
                m_fmtshowstepTime = 0;
            }
            else if (m_showStep == fmtWndShowStep.fmtWnd_ShowStep_RightFrameUpTime)
            {
                // Unscaled time is used, so the transition still advances when Time.timeScale is
                // 0.
                m_fmtshowstepTime += Time.unscaledDeltaTime;
                if (m_fmtshowstepTime >= 0.5f)
                {
                    m_showStep = fmtWndShowStep.fmtWnd_ShowStep_LastTowerDead;
                }
            }
            else if (m_showStep == fmtWndShowStep.fmtWnd_ShowStep_LastTowerDead)
            {
                // A jump of more than one floor plays the death animation on every floor from Last
                // up to Cur minus 1. For example, Last 3 and Cur 7 animates floors 3, 4, 5 and 6.
                // Floors outside the five current items are skipped, because GetTowerItem returns
                // null for them. A one-floor step animates only the last floor.
                if (Singleton<sdFmTowerManager>.Instance.m_CurTowerID - Singleton<sdFmTowerManager>.Instance.m_LastTowerID > 1)
                {
                    PlayMultiLayersDeadAnm();
                    if (Singleton<sdUICharacter>.Instance.m_bFMTowerQuickSaoDang)
                    {
                        Singleton<sdUICharacter>.Instance.m_bFMTowerQuickSaoDang = false;
                    }
                }
                else
                {
                    GameObject obj = GetTowerItem(Singleton<sdFmTowerManager>.Instance.m_LastTowerID);
                    if (obj != null)
                    {
                        obj.GetComponent<sdUIFmTowerLayer>().SetTowerLayerDeadAnm();
                    }
                }
                Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_3/title_close.wav", 1.0f, 0);
                m_showStep = fmtWndShowStep.fmtWnd_ShowStep_LastTowerDeadTime;
                m_fmtshowstepTime = 0;
            }
            else if (m_showStep == fmtWndShowStep.fmtWnd_ShowStep_LastTowerDeadTime)
            {
                m_fmtshowstepTime += Time.unscaledDeltaTime;
                // Waits sdUIFmTowerLayer.m_fMoveSpeed seconds, which is the same wait used after
                // the new floor appears.
                if (m_fmtshowstepTime >= sdUIFmTowerLayer.m_fMoveSpeed)
                {
                    // 6, 11, 16, 21 and 26 are the first floors of the blocks that OnOpenWnd
                    // draws. Reaching one of them, for example going from 5 to 6, means the left
                    // frames must slide to show the next block. Only the current floor is tested
                    // here.
                    if (Singleton<sdFmTowerManager>.Instance.m_CurTowerID == 6 || Singleton<sdFmTowerManager>.Instance.m_CurTowerID == 11 ||
                        Singleton<sdFmTowerManager>.Instance.m_CurTowerID == 16 || Singleton<sdFmTowerManager>.Instance.m_CurTowerID == 21 ||
                        Singleton<sdFmTowerManager>.Instance.m_CurTowerID == 26)
                    {
                        m_showStep = fmtWndShowStep.fmtWnd_ShowStep_LeftFrameDown;
                    }
                    else
                    {
                        m_showStep = fmtWndShowStep.fmtWnd_ShowStep_CurTowerAppear;
                    }
                }
            }
            else if (m_showStep == fmtWndShowStep.fmtWnd_ShowStep_LeftFrameDown)
            {
                // Both left frames tween for 1.0 s, and LeftFrameDownTime waits exactly that long.
                OnLeftFrameBeginMove();
                Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_3/stonepanel_fly.wav", 1.0f, 0);
                m_showStep = fmtWndShowStep.fmtWnd_ShowStep_LeftFrameDownTime;
                m_fmtshowstepTime = 0;
            }
            else if (m_showStep == fmtWndShowStep.fmtWnd_ShowStep_LeftFrameDownTime)
            {
                m_fmtshowstepTime += Time.unscaledDeltaTime;
                if (m_fmtshowstepTime >= 1.0f)
                {
                    m_showStep = fmtWndShowStep.fmtWnd_ShowStep_CurTowerAppear;
                }
            }
            else if (m_showStep == fmtWndShowStep.fmtWnd_ShowStep_CurTowerAppear)
            {
                // OnOpenWnd redraws everything for the new floor. Its ReflashTowerUI call snaps
                // both left frames back to their rest positions and fills the lower frame with the
                // new block, which takes the place of the frame that just slid in.
                OnOpenWnd(Singleton<sdFmTowerManager>.Instance.m_CurTowerID);
                GameObject obj = GetTowerItem(Singleton<sdFmTowerManager>.Instance.m_CurTowerID);
                if (obj != null)
                {
                    obj.GetComponent<sdUIFmTowerLayer>().SetTowerLayerReliveAnm();
                }
                Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_3/title_open.wav", 1.0f, 0);
                m_showStep = fmtWndShowStep.fmtWnd_ShowStep_CurTowerAppearTime;
                m_fmtshowstepTime = 0;
            }
            else if(m_showStep == fmtWndShowStep.fmtWnd_ShowStep_CurTowerAppearTime)
            {
                m_fmtshowstepTime += Time.unscaledDeltaTime;
                if (m_fmtshowstepTime >= sdUIFmTowerLayer.m_fMoveSpeed)
                {
                    m_showStep = fmtWndShowStep.fmtWnd_ShowStep_RightFrameDown;
                }
            }
            else if (m_showStep == fmtWndShowStep.fmtWnd_ShowStep_RightFrameDown)
            {
                if (RightPanel)
                {
                    // This reverses RightFrameUp: the panel snaps to y 430 and tweens down to y
                    // -212 over 0.5 s.
                    RightPanel.transform.localPosition = new Vector3(191, 430, 0);
                    TweenPosition tween = RightPanel.GetComponent<TweenPosition>();
                    if (tween != null)
                    {
                        tween.from = new Vector3(191, 430, 0);
                        tween.to = new Vector3(191, -212, 0);
                        tween.delay = 0;
                        tween.duration = 0.5f;
                        tween.tweenFactor = 0;
                        tween.enabled = true;
                        tween.PlayForward();
                    }
                }
                Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_3/panel_fly.wav", 1.0f, 0);
                m_showStep = fmtWndShowStep.fmtWnd_ShowStep_RightFrameDownTime;
                m_fmtshowstepTime = 0;
            }
            else if (m_showStep == fmtWndShowStep.fmtWnd_ShowStep_RightFrameDownTime)
            {
                m_fmtshowstepTime += Time.unscaledDeltaTime;
                if (m_fmtshowstepTime >= 0.5f)
                {
                    // Floor 31 is outside 1..30, so ReflashTowerUI labels it as the top. This
                    // sound plays only when the move is from 30 to that top value.
                    if (Singleton<sdFmTowerManager>.Instance.m_LastTowerID == 30 && Singleton<sdFmTowerManager>.Instance.m_CurTowerID == 31)
                    {
                        Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_3/fmt_succes.wav", 1.0f, 0);
                    }
                    // 1) Last tower = curtowerid;
                    Singleton<sdFmTowerManager>.Instance.m_LastTowerID = Singleton<sdFmTowerManager>.Instance.m_CurTowerID;
                    // After this step, later calls stop at the End guard, and they also stop at
                    // the ID comparison because the two IDs are now equal.
                    m_showStep = fmtWndShowStep.fmtWnd_ShowStep_End;
                    m_fmtshowstepTime = 0;
                }
            }
        }
    }

    /// <summary>
    /// Starts one coroutine for each floor in [m_LastTowerID, m_CurTowerID). A coroutine runs up to
    /// its first yield inside StartCoroutine, so every death animation starts in this same frame.
    /// </summary>
    public void PlayMultiLayersDeadAnm()
    {
        for(int i = Singleton<sdFmTowerManager>.Instance.m_LastTowerID; i < Singleton<sdFmTowerManager>.Instance.m_CurTowerID; ++i)
        {
            StartCoroutine(playMultiLayersDeadAnm(i));
        }
    }

    /// <summary>
    /// Does the same work as the single-floor branch in UpdateWndAnimation. A floor not in the five
    /// current items is silently skipped.
    /// </summary>
    IEnumerator playMultiLayersDeadAnm(int iLayerID)
    {
        GameObject obj = GetTowerItem(iLayerID);
        if (obj != null)
        {
            obj.GetComponent<sdUIFmTowerLayer>().SetTowerLayerDeadAnm();
        }
        yield return null;

    }
    
    /// <summary>
    /// Three timed phases with a total length of 1.75 s. Phase 0 waits 0.5 s and then spawns the
    /// fly effect for iBuffFlyIndex. Phase 1 waits 1.0 s, removes the effect and fades buffAlpha
    /// from 0 to 1 over 0.5 s. Phase 2 waits 0.25 s, redraws the held buff and ends the sequence by
    /// clearing bBeginBuffFly.
    /// </summary>
    public void UpdateBuffFly()
    {
        if (bBeginBuffFly)
        {
            if (m_iBuffAnmState == 0)
            {
                fBuffFlyTime += Time.unscaledDeltaTime;
                if (fBuffFlyTime >= 0.5f)
                {
                    //行baffFlyIndex的buff开始飞
                    OnBuffBeginFly(iBuffFlyIndex);
                    fBuffFlyTime = 0;
                    m_iBuffAnmState = 1;
                }
            }
            else if (m_iBuffAnmState == 1)
            {
                fBuffFlyTime += Time.unscaledDeltaTime;
                if (fBuffFlyTime >= 1.0f)
                {
                    //Fx_BuffFly
                    if (Fx_BuffFlyCopy)
                    {
                        Destroy(Fx_BuffFlyCopy);
						CommonMemmory.ClearResource();
                    }
                    Fx_BuffFlyCopy = null;

                    if (buffAlpha)
                    {
                        TweenAlpha tween = buffAlpha.GetComponent<TweenAlpha>();
                        if (tween != null)
                        {
                            tween.from = 0;
                            tween.to = 1;
                            tween.delay = 0;
                            tween.duration = 0.5f;
                            tween.tweenFactor = 0;
                            tween.enabled = true;
                            tween.PlayForward();
                        }
                    }
                    fBuffFlyTime = 0;
                    m_iBuffAnmState = 2;
                }
            }
            else if (m_iBuffAnmState == 2)
            {
                fBuffFlyTime += Time.unscaledDeltaTime;
                if (fBuffFlyTime >= 0.25f)
                {
                    // The icon and the message both read m_BuffList[0], so they show whatever buff
                    // the manager lists first at this moment. ReflashCurBuffIcon also sets the
                    // buffAlpha sprite's alpha back to 0.
                    ReflashCurBuffIcon();
                    ShowBuffMsgLine();
                    m_iBuffAnmState = 0;
                    bBeginBuffFly = false;
                    fBuffFlyTime = 0;
                }
            }
        }
    }

    /// <summary>
    /// A four-phase box sequence. Phase 0 runs for a single frame and starts the move. Phase 1
    /// opens the box once the move has had 0.667 s. Phase 2 holds the open box. Phase 3 ends the
    /// sequence and shows the rewards. Phases 0 to 2 require m_BoxModel to be loaded and to have
    /// children named FX_BoxClose, FX_BoxOpen and FX_BoxSOpen.
    /// </summary>
    public void UpdateBoxAnimation()
    {
        if (m_bPlayBoxMoveAnm)
        {
            // The timer is not reset in phase 0. Phase 1's 0.667 s therefore counts from the frame
            // the sequence began, which matches the length of the move tweens.
            m_fPlayBoxAnmTime += Time.unscaledDeltaTime;

            if (m_iBoxAnmState == 0)
            {
                if (copyBoxOpenAnm != null)
                {
                    Destroy(copyBoxOpenAnm);
                    copyBoxOpenAnm = null;                    
                }

                m_BoxModel.transform.FindChild("FX_BoxClose").gameObject.SetActive(false);
                m_BoxModel.transform.FindChild("FX_BoxOpen").gameObject.SetActive(false);
                m_BoxModel.transform.FindChild("FX_BoxSOpen").gameObject.SetActive(false);

                // The position and scale tweens below run from the rest pose used by
                // ReSetBoxModelPostion to the pose used by MoveBoxToCenter. Both take 0.667 s.
                sdConfDataMgr.Instance().OnModelPlayAnm(m_BoxModel, "treasurechest_translate");

                if (m_BoxModel)
                {
                    TweenPosition tween = m_BoxModel.GetComponent<TweenPosition>();
                    if (tween != null)
                    {
                        tween.from = new Vector3(0f, -110f, -200f);
                        tween.to = new Vector3(-360f, -30f, -200f);
                        tween.delay = 0;
                        tween.duration = 0.667f;
                        tween.tweenFactor = 0;
                        tween.enabled = true;
                        tween.PlayForward();
                    }
                }

                if (m_BoxModel)
                {
                    TweenScale tween = m_BoxModel.GetComponent<TweenScale>();
                    if (tween != null)
                    {
                        tween.from = new Vector3(2.5f, 2.5f, 2.5f);
                        tween.to = new Vector3(3.5f, 3.5f, 3.5f);
                        tween.delay = 0;
                        tween.duration = 0.667f;
                        tween.tweenFactor = 0;
                        tween.enabled = true;
                        tween.PlayForward();
                    }
                }
                Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_3/box_fly.wav", 1.0f, 0);

                m_iBoxAnmState = 1;
            }
            else if (m_iBoxAnmState == 1)
            {
                if (m_fPlayBoxAnmTime >= 0.667f)
                {
                    m_BoxModel.transform.FindChild("FX_BoxClose").gameObject.SetActive(false);
                    m_BoxModel.transform.FindChild("FX_BoxOpen").gameObject.SetActive(false);
                    m_BoxModel.transform.FindChild("FX_BoxSOpen").gameObject.SetActive(false);
                    if (copyBoxOpenAnm != null)
                    {
                        Destroy(copyBoxOpenAnm);
                        copyBoxOpenAnm = null;
                    }

                    // The first opening clones FX_BoxOpen and plays the full open animation. A
                    // repeat opening clones FX_BoxSOpen and plays the short one. The template
                    // children stay hidden, and only the clone at the fixed offset under the box
                    // is shown.
                    if (m_bBoxOpenAgain == false )
                    {
                        copyBoxOpenAnm = Instantiate(m_BoxModel.transform.FindChild("FX_BoxOpen").gameObject) as GameObject;
                        copyBoxOpenAnm.name = "FX_BoxOpenCopy";
                        copyBoxOpenAnm.transform.parent = m_BoxModel.transform;
                        copyBoxOpenAnm.transform.localPosition = new Vector3(-0.1606665f, 0.2412776f, -0.8136206f);
                        copyBoxOpenAnm.transform.localRotation = Quaternion.Euler(0, 90, 0);
                        copyBoxOpenAnm.transform.localScale = new Vector3(1, 1, 1);
                        copyBoxOpenAnm.SetActive(true);

                        sdConfDataMgr.Instance().OnModelPlayAnm(m_BoxModel, "treasurechest_open");
                    }
                    else
                    {
                        copyBoxOpenAnm = Instantiate(m_BoxModel.transform.FindChild("FX_BoxSOpen").gameObject) as GameObject;
                        copyBoxOpenAnm.name = "FX_BoxSOpenCopy";
                        copyBoxOpenAnm.transform.parent = m_BoxModel.transform;
                        copyBoxOpenAnm.transform.localPosition = new Vector3(-0.1606665f, 0.2412776f, -0.8136206f);
                        copyBoxOpenAnm.transform.localRotation = Quaternion.Euler(0, 90, 0);
                        copyBoxOpenAnm.transform.localScale = new Vector3(1, 1, 1);
                        copyBoxOpenAnm.SetActive(true);
                        sdConfDataMgr.Instance().OnModelPlayAnm(m_BoxModel, "treasurechest_open_shortly");
                    }
                    Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_3/box_open.wav", 1.0f, 0);
                    // The timer restarts here, so the holds in phase 2 count from the moment the
                    // box opened.
                    m_iBoxAnmState = 2;
                    m_fPlayBoxAnmTime = 0;
                }
            }
            else if (m_iBoxAnmState == 2)
            {
                // How long the open box stays up: 1.267 s for a repeat opening and 3.0 s for the
                // first.
                if (m_bBoxOpenAgain)
                {
                    if (m_fPlayBoxAnmTime >= 1.267f)
                    {
                        m_iBoxAnmState = 3;
                        m_fPlayBoxAnmTime = 0;
                        m_BoxModel.transform.FindChild("FX_BoxClose").gameObject.SetActive(false);
                        m_BoxModel.transform.FindChild("FX_BoxOpen").gameObject.SetActive(false);
                        if (copyBoxOpenAnm != null)
                        {
                            Destroy(copyBoxOpenAnm);
                            copyBoxOpenAnm = null;
                        }
                    }
                }
                else
                {
                    if (m_fPlayBoxAnmTime >= 3.0f)
                    {
                        m_iBoxAnmState = 3;
                        m_fPlayBoxAnmTime = 0;
                        m_BoxModel.transform.FindChild("FX_BoxClose").gameObject.SetActive(false);
                        m_BoxModel.transform.FindChild("FX_BoxOpen").gameObject.SetActive(false);
                        if (copyBoxOpenAnm != null)
                        {
                            Destroy(copyBoxOpenAnm);
                            copyBoxOpenAnm = null;
                        }
                    }
                }
            }
            else if (m_iBoxAnmState == 3)
            {
                // Phase 3 runs for a single frame. It resets the sequence so it can start again,
                // then turns m_AwardList into the reward popup.
                m_bPlayBoxMoveAnm = false;
                m_fPlayBoxAnmTime = 0;
                m_iBoxAnmState = 0;
                Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_1/accept_prize.wav", 1.0f, 0);
                // An empty award list adds a yellow message line. The popup below is still built
                // and opened, with zero items.
                if (m_AwardList.Count <= 0)
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("提示：您的符文背包已滿，本次獲得的獎勵以郵件形式發放，祝您好運。", MSGCOLOR.Yellow);
                }
				// The items are copied into new ItemInfo objects before the list is cleared, so
				// the popup does not depend on m_AwardList afterwards.
				GetItemTips.ItemInfo[] itemInfos = new GetItemTips.ItemInfo[m_AwardList.Count];
                for (int i = 0; i < m_AwardList.Count; ++i)
                {
                    itemInfos[i] = new GetItemTips.ItemInfo(m_AwardList[i].m_itemId, m_AwardList[i].m_itemNum, m_AwardList[i].m_uuDBID);
                }
                Singleton<GetItemTips>.Instance.Init("恭喜獲得：", itemInfos, m_AwardList.Count, 0.3f, null, 0, 0, 0);
                Singleton<GetItemTips>.Instance.OpenPanel(false);
                m_AwardList.Clear();
            }
        }
    }

    /// <summary>
    /// Resets every animation flag and timer before the new data is requested, so nothing from an
    /// earlier visit carries over. The window first draws the previous floor. The transition to
    /// m_CurTowerID starts when m_showStep is later set to RcvMsg.
    /// </summary>
    public void ActiveFmTowerWnd(GameObject PreWnd, int iLastTowerID)
    {        
        m_preWnd = PreWnd;

        // Starts at End, so no transition plays until someone sets m_showStep to RcvMsg.
        m_showStep = fmtWndShowStep.fmtWnd_ShowStep_End;
        m_fmtshowstepTime = 0;
        // Only the last floor is set here. m_CurTowerID is kept as it is, and the later transition
        // runs from this value up to whatever m_CurTowerID holds when RcvMsg is set.
        Singleton<sdFmTowerManager>.Instance.m_LastTowerID = iLastTowerID ;

        sdFmTowerMsg.bShowSaoDangPnl = false;

        bBeginBuffFly = false;
        iBuffFlyIndex = -1;
        fBuffFlyTime = 0;
        m_iSelectBuffIndex = -1;
        m_iBoxAnmState = 0;
        m_bPlayBoxMoveAnm = false;
        m_fPlayBoxAnmTime = 0;
        m_bBoxOpenAgain = false;
        // Removes a box effect clone left from an earlier opening that was interrupted.
        if (copyBoxOpenAnm != null)
        {
            Destroy(copyBoxOpenAnm);
            copyBoxOpenAnm = null;
        }
        m_AwardList.Clear();

        // The info request is sent first. The window is then drawn at once from the local data for
        // the last floor.
        sdFmTowerMsg.Send_CS_FMTOWER_INFO_REQ();
        // Replaces any existing box model, because the model lives in a static field shared by all
        // instances.
        LoadBoxModel();
        OnOpenWnd(Singleton<sdFmTowerManager>.Instance.m_LastTowerID);
        // With no previous floor, RightPanel is parked at y 430, where RightFrameUp would leave
        // it, so the transition only has to bring it down. Otherwise it waits at its lowered
        // position, y -212.
        if (iLastTowerID == -1 )
        {
            RightPanel.transform.localPosition = new Vector3(191, 430, 0);
        }
        else
        {
            RightPanel.transform.localPosition = new Vector3(191, -212, 0);
        }
    }

    /// <summary>
    /// Redraws the whole window for one floor, in this order: currencies, the held buff, the two
    /// left frames, then the right panel. ActiveFmTowerWnd and the CurTowerAppear step both call
    /// it.
    /// </summary>
    public void OnOpenWnd(int iTowerID)
    {
        ReflashMoneyUI();

        ReflashCurBuffIcon();

        ReflashTowerUI(iTowerID);

        ShowRightFrameUI(iTowerID);
    }

    /// <summary>
    /// Each label is optional. A missing label skips only its own line. NewCoin3 is cast to ulong
    /// before it is formatted.
    /// </summary>
    public void ReflashMoneyUI()
    {
        ulong value = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Cash;
        if (label_cash1)
        {
            label_cash1.GetComponent<UILabel>().text = value.ToString();
        }

        value = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NonCash;
        if (label_cash2)
        {
            label_cash2.GetComponent<UILabel>().text = value.ToString();
        }

        if (label_star)
        {
            label_star.GetComponent<UILabel>().text = Singleton<sdFmTowerManager>.Instance.m_Stars.ToString();
        }

        ulong coin3 = (ulong)Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NewCoin3;
        if (label_money)
        {
            label_money.GetComponent<UILabel>().text = coin3.ToString();
        }
    }

    /// <summary>
    /// Snaps both left frames to their rest positions and sets the floor label. It then fills the
    /// lower frame with the five-floor block that contains iTowerID and the upper frame with the
    /// following block.
    /// </summary>
    public void ReflashTowerUI(int iTowerID)
    {
        if (LeftFrameUp)
        {
            LeftFrameUp.transform.localPosition = new Vector3(213, 70, 0);
        }

        if (LeftFrameUpTop)
        {
            LeftFrameUpTop.transform.localPosition = new Vector3(213, 630, 0);
        }

        if (lbNowLevel)
        {
            if (iTowerID >= 1 && iTowerID <= 30)
            {
                lbNowLevel.GetComponent<UILabel>().text = "第" + iTowerID.ToString() + "層";
            }
            else
            {
                lbNowLevel.GetComponent<UILabel>().text = "封魔塔頂";
            }
        }
        
        // Gives the first floor of the block. 7 gives 7/5*5+1 = 6. 10 has a remainder of 0 and
        // gives 10-5+1 = 6. 31 gives 31. -1 has a remainder of -1 in C# and gives 0+1 = 1.
        int RealTol = iTowerID;
        int indexBegin = 1 ;
        int iMod = RealTol % 5 ;
        if (iMod == 0)
        {
            indexBegin = RealTol - 5 + 1;
        }
        else
        {
            indexBegin = RealTol / 5 * 5 + 1;
        }

        if (picNum && picNextNum)
        {
            // The sprite pair moves up by one per block. For block 26 the next sprite wraps back
            // to "6", which matches the wrap of the next items to floors 1 to 5. A block start
            // with no branch here leaves both sprites unchanged.
            if (indexBegin == 1)
            {
                picNum.GetComponent<UISprite>().spriteName = "6";
                picNextNum.GetComponent<UISprite>().spriteName = "7";
            }
            else if (indexBegin == 6)
            {
                picNum.GetComponent<UISprite>().spriteName = "7";
                picNextNum.GetComponent<UISprite>().spriteName = "8";
            }
            else if (indexBegin == 11)
            {
                picNum.GetComponent<UISprite>().spriteName = "8";
                picNextNum.GetComponent<UISprite>().spriteName = "9";
            }
            else if (indexBegin == 16)
            {
                picNum.GetComponent<UISprite>().spriteName = "9";
                picNextNum.GetComponent<UISprite>().spriteName = "10";
            }
            else if (indexBegin == 21)
            {
                picNum.GetComponent<UISprite>().spriteName = "10";
                picNextNum.GetComponent<UISprite>().spriteName = "11";
            }
            else if (indexBegin == 26)
            {
                picNum.GetComponent<UISprite>().spriteName = "11";
                picNextNum.GetComponent<UISprite>().spriteName = "6";
            }
        }
        // The five current items get consecutive floors starting at the block start. After the
        // four increments, indexBegin is the last floor of the block, so 26 becomes 30.
        if (towerItem0)
        {
            towerItem0.GetComponent<sdUIFmTowerLayer>().SetTowerInfo(indexBegin, iTowerID);
        }
        indexBegin++;
        if (towerItem1)
        {
            towerItem1.GetComponent<sdUIFmTowerLayer>().SetTowerInfo(indexBegin, iTowerID);
        }

        indexBegin++;
        if (towerItem2)
        {
            towerItem2.GetComponent<sdUIFmTowerLayer>().SetTowerInfo(indexBegin, iTowerID);
        }

        indexBegin++;
        if (towerItem3)
        {
            towerItem3.GetComponent<sdUIFmTowerLayer>().SetTowerInfo(indexBegin, iTowerID);
        }

        indexBegin++;
        if (towerItem4)
        {
            towerItem4.GetComponent<sdUIFmTowerLayer>().SetTowerInfo(indexBegin, iTowerID);
        }

        
        // If the block ends below 30, the next frame shows the next five floors, for example 6-10
        // followed by 11-15. Block 26-30, and 31 whose block runs to 35, fall to the else branch
        // and show floors 1 to 5.
        if (indexBegin < 30)
        {
            indexBegin++;
            if (towerNextItem0)
            {
                towerNextItem0.GetComponent<sdUIFmTowerLayer>().SetTowerInfo(indexBegin, iTowerID);
            }

            indexBegin++;
            if (towerNextItem1)
            {
                towerNextItem1.GetComponent<sdUIFmTowerLayer>().SetTowerInfo(indexBegin, iTowerID);
            }

            indexBegin++;
            if (towerNextItem2)
            {
                towerNextItem2.GetComponent<sdUIFmTowerLayer>().SetTowerInfo(indexBegin, iTowerID);
            }

            indexBegin++;
            if (towerNextItem3)
            {
                towerNextItem3.GetComponent<sdUIFmTowerLayer>().SetTowerInfo(indexBegin, iTowerID);
            }

            indexBegin++;
            if (towerNextItem4)
            {
                towerNextItem4.GetComponent<sdUIFmTowerLayer>().SetTowerInfo(indexBegin, iTowerID);
            }
        }
        else
        {
            if (towerNextItem0)
            {
                towerNextItem0.GetComponent<sdUIFmTowerLayer>().SetTowerInfo(1, iTowerID);
            }
            if (towerNextItem1)
            {
                towerNextItem1.GetComponent<sdUIFmTowerLayer>().SetTowerInfo(2, iTowerID);
            }
            if (towerNextItem2)
            {
                towerNextItem2.GetComponent<sdUIFmTowerLayer>().SetTowerInfo(3, iTowerID);
            }
            if (towerNextItem3)
            {
                towerNextItem3.GetComponent<sdUIFmTowerLayer>().SetTowerInfo(4, iTowerID);
            }
            if (towerNextItem4)
            {
                towerNextItem4.GetComponent<sdUIFmTowerLayer>().SetTowerInfo(5, iTowerID);
            }
        }
    }

    #region Tower item lookup
    /// <summary>
    /// Searches only the five current items, matching on each layer's m_iTowerID that SetTowerInfo
    /// filled. The first match wins. IDs of 0 or below, and floors outside the drawn block, give
    /// null, and every caller checks for null.
    /// </summary>
    public GameObject GetTowerItem(int iTowerID)
    {
        GameObject obj = null;
        if(iTowerID <= 0)
        {
            return obj;
        }
        int towerId = 0;
        if (obj == null && towerItem0 != null)
        {
            towerId = towerItem0.GetComponent<sdUIFmTowerLayer>().m_iTowerID;
            if(towerId == iTowerID)
            {
                obj = towerItem0;
            }
        }

        if (obj == null && towerItem1 != null)
        {
            towerId = towerItem1.GetComponent<sdUIFmTowerLayer>().m_iTowerID;
            if (towerId == iTowerID)
            {
                obj = towerItem1;
            }
        }

        if (obj == null && towerItem2 != null)
        {
            towerId = towerItem2.GetComponent<sdUIFmTowerLayer>().m_iTowerID;
            if (towerId == iTowerID)
            {
                obj = towerItem2;
            }
        }

        if (obj == null && towerItem3 != null)
        {
            towerId = towerItem3.GetComponent<sdUIFmTowerLayer>().m_iTowerID;
            if (towerId == iTowerID)
            {
                obj = towerItem3;
            }
        }

        if (obj == null && towerItem4 != null)
        {
            towerId = towerItem4.GetComponent<sdUIFmTowerLayer>().m_iTowerID;
            if (towerId == iTowerID)
            {                
                obj = towerItem4;
            }
        }
        return obj;
    }
    
    /// <summary>
    /// Plays the select animation on the current floor, but only when that floor is among the five
    /// current items.
    /// </summary>
    public void ShowTowerItemSelectAnm()
    {
        GameObject obj = GetTowerItem(Singleton<sdFmTowerManager>.Instance.m_CurTowerID);
        if (obj != null)
        {
            obj.GetComponent<sdUIFmTowerLayer>().ShowTowerLayerSelectAnm();
        }
    }
    #endregion
    public void HideCurBuffIcon()
    {
        if(picBuffIcon != null)
        {
            picBuffIcon.SetActive(false);
        }
        if (picNextBuffIcon != null)
        {
            picNextBuffIcon.SetActive(false); 
        }
    }
    
    /// <summary>
    /// Hides both small icons and then shows them again only when the manager holds a buff that
    /// exists in the buff table, using entry 0. When the list is empty, picBuff's sdBuffIcon keeps
    /// whatever it was given before. buffAlpha is always made transparent, which gives
    /// UpdateBuffFly a clean starting point for its fade.
    /// </summary>
    public void ReflashCurBuffIcon()
    {
        HideCurBuffIcon();
        sdHashtable table = sdConfDataMgr.Instance().m_Buff;
        if (null != table && Singleton<sdFmTowerManager>.Instance.m_BuffList.Count > 0)
        {
            SBuffProperty cBuffProperty = table[Singleton<sdFmTowerManager>.Instance.m_BuffList[0]] as SBuffProperty;
            if (cBuffProperty != null)
            {
                if (picBuff)
                {
                    picBuff.GetComponent<sdBuffIcon>().SetBuffId(Singleton<sdFmTowerManager>.Instance.m_BuffList[0], buffIconType.buffIcon_Fmt);
                }
                if(picBuffIcon != null)
                {
                    picBuffIcon.GetComponent<UISprite>().spriteName = cBuffProperty.icon;
                    picBuffIcon.SetActive(true);
                }
				if(picNextBuffIcon != null)
				{
					picNextBuffIcon.GetComponent<UISprite>().spriteName = cBuffProperty.icon;
					picNextBuffIcon.SetActive(true);
				}
            }
        }

        if (buffAlpha)
        {
            buffAlpha.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
        }
    }

    /// <summary>
    /// The square-bracket hex codes are NGUI colour tags that colour the two parts of the line.
    /// Nothing is shown when the list is empty or the ID is not in the table.
    /// </summary>
    public void ShowBuffMsgLine()
    {
        sdHashtable table = sdConfDataMgr.Instance().m_Buff;
        if (null != table && Singleton<sdFmTowerManager>.Instance.m_BuffList.Count > 0)
        {
            SBuffProperty cBuffProperty = table[Singleton<sdFmTowerManager>.Instance.m_BuffList[0]] as SBuffProperty;
            if (cBuffProperty != null)
            {
                string itemname = "[ffff00]兌換成功，獲得：[00ff00]" + cBuffProperty.szName_ROLE_NAME_LEN_;
                Singleton<sdUICharacter>.Instance.ShowMsgLine(itemname, MSGCOLOR.White);
            }
        }
    }

    /// <summary>
    /// Shows exactly one of the four right-panel sections. lbWelcome is not part of the null guard,
    /// so it must be assigned. A configured TowerType of 0 shows the fight section, 1 the box
    /// section and 2 the buff section. Any other type leaves all four hidden. int.Parse throws if
    /// the config value is not numeric.
    /// </summary>
    public void ShowRightFrameUI(int iTowerID)
    {
        if (lbtitleKill == null || lbtitleBuff == null || lbtitleBox == null)
            return;

        lbtitleKill.SetActive(false);
        lbtitleBuff.SetActive(false);
        lbtitleBox.SetActive(false);
        lbWelcome.SetActive(false);

        if (iTowerID >= 1 && iTowerID <= 30)
        {
            int iTowerType = int.Parse(sdConfDataMgr.Instance().GetFmTowerValueByStringKey(iTowerID, "TowerType"));
            if (iTowerType == 0)
            {
                lbtitleKill.SetActive(true);
                lbtitleBuff.SetActive(false);
                lbtitleBox.SetActive(false);
                lbWelcome.SetActive(false);
                ReflashKillFrameUI(iTowerID);
            }
            else if (iTowerType == 2)
            {
                lbtitleKill.SetActive(false);
                lbtitleBuff.SetActive(true);
                lbtitleBox.SetActive(false);
                lbWelcome.SetActive(false);
                ReflashBuffFrameUI(iTowerID);
            }
            else if (iTowerType == 1)
            {
                lbtitleKill.SetActive(false);
                lbtitleBuff.SetActive(false);
                lbtitleBox.SetActive(true);
                lbWelcome.SetActive(false);
                ReflashBoxFrameUI(iTowerID);
            }
        }
        else
        {
            lbtitleKill.SetActive(false);
            lbtitleBuff.SetActive(false);
            lbtitleBox.SetActive(false);
            lbWelcome.SetActive(true);
        }
    }

    /// <summary>
    /// Award config is "id;num" pairs separated by '|'. For example, "101;2|205;1" fills slot 0
    /// with item 101 ×2 and slot 1 with item 205 ×1. A malformed entry is skipped but still uses up
    /// its slot index, and entries past the fourth have no slot.
    /// </summary>
    public void ReflashKillFrameUI(int iTowerID)
    {
        bt_dropout1.SetActive(false);
        bt_dropout2.SetActive(false);
        bt_dropout3.SetActive(false);
        bt_dropout4.SetActive(false);
        string awardstr = sdConfDataMgr.Instance().GetFmTowerValueByStringKey(iTowerID, "Award");
        string[] awardArray = awardstr.Split('|');
        for (int i = 0; i < awardArray.Length; ++i)
        {
            string[] itemAndNum = awardArray[i].Split(';');
            if (itemAndNum.Length == 2)
            {
                int iAwardID = int.Parse(itemAndNum[0]);
                int iAwardNum = int.Parse(itemAndNum[1]);

                GameObject obj = GetItemObjByIndex(i, 0);
                if (obj != null)
                {
                    obj.GetComponent<sdItemIcon_1>().SetInfo((ulong)iAwardID, iAwardNum);
                    obj.SetActive(true);
                }
            }
        }

        bt_PetTeam1.GetComponent<ChangePetTeam>().UpdatePet();
        bt_PetTeam2.GetComponent<ChangePetTeam>().UpdatePet();
        // Floors at or below m_SDMax show the fast kill as free. Floors above it show a cost taken
        // from the fmt_moneysd row at index m_fastkill_cost_level, or 20 when that row is null.
        // Both branches leave btnFastKill inactive and only prepare its child labels.
        if (iTowerID <= Singleton<sdFmTowerManager>.Instance.m_SDMax)
        {
            if (btnEnterKill != null)
            {
                btnEnterKill.transform.localPosition = new Vector3(-170, -447, 0);
                btnEnterKill.SetActive(true);
            }

            if (btnFastKill != null)
            {
                btnFastKill.transform.localPosition = new Vector3(0, -447, 0);
                btnFastKill.SetActive(false);
				fastkill_diamond.SetActive(false);
                fastkill_word_cost.gameObject.SetActive(false);
                fastkill_word_free.gameObject.SetActive(true);
            }
        }
        else
        {
            if (btnEnterKill != null)
            {
                btnEnterKill.transform.localPosition = new Vector3(-170, -447, 0);
                btnEnterKill.SetActive(true);
            }

            if (btnFastKill != null)
            {
                btnFastKill.transform.localPosition = new Vector3(0, -447, 0);
                btnFastKill.SetActive(false);
				int iCostLevel = Singleton<sdFmTowerManager>.Instance.m_fastkill_cost_level+1 ;
                
                int iCostMNum = 0;

                sdHashtable moneysdConf = sdConfDataMgr.Instance().GetTable("dmdsxactivitytemplateconfig.fmt_moneysd");
                sdHashtable moneysdLine = (sdHashtable)moneysdConf.ValueByIndex(iCostLevel -1);

                if (moneysdLine != null)
                {
                    iCostMNum = System.Convert.ToInt32(moneysdLine["SDCostMoney"]);                    
                }       
                else
                {
                    iCostMNum = 20;
                }
                btn_fastkill_cost.text = iCostMNum.ToString();
                fastkill_word_free.gameObject.SetActive(false);
                fastkill_word_cost.gameObject.SetActive(true);
				fastkill_diamond.SetActive(true);
            }
        }

        // The total button is also left inactive. Its label shows the sum from
        // GetCostMoneyNumByCurTowerID, which overwrites the 100 straight away.
        if (btnTotalFastKill != null)
        {
            btnTotalFastKill.transform.localPosition = new Vector3(175, -447, 0);
            btnTotalFastKill.SetActive(false);
            int iTotalCostMNum = 100;
            iTotalCostMNum = GetCostMoneyNumByCurTowerID(iTowerID);

            btn_totalfastkill_cost_0.text = iTotalCostMNum.ToString();
            totalfastkill_diamond_0.SetActive(true);
			totalfastkill_word_cost_0.gameObject.SetActive(true);
			totalfastkill_word_free_0.gameObject.SetActive(false);
        }
    }
	
    /// <summary>
    /// Adds up the fast-kill costs from iTowerID up to, but not including, the next multiple of
    /// five. Floors at or below m_SDMax add nothing, and each paid floor uses the next cost row.
    /// Example: floor 7, m_SDMax 7, cost level 2 gives the loop 7, 8, 9. Floor 7 is free, floor 8
    /// reads row index 2, and floor 9 reads row index 3. A null row adds 20.
    /// </summary>
    public int GetCostMoneyNumByCurTowerID(int iTowerID)
    {
        int iAllCost = 0;
        int iStart = iTowerID;
        int iEnd = (iTowerID / 5 + 1) * 5;
        int iStartId = iTowerID / 5 * 5 + 1;
        int iModify = 0;
        while (iStart < iEnd)
        {
            if (iStart <= Singleton<sdFmTowerManager>.Instance.m_SDMax)
            {
                iAllCost = iAllCost;
            }
            else
            {
                int iCostLevel = Singleton<sdFmTowerManager>.Instance.m_fastkill_cost_level + 1 + iModify;
                sdHashtable moneysdConf = sdConfDataMgr.Instance().GetTable("dmdsxactivitytemplateconfig.fmt_moneysd");
                sdHashtable moneysdLine = (sdHashtable)moneysdConf.ValueByIndex(iCostLevel - 1);

                if (moneysdLine != null)
                {
                    iAllCost += System.Convert.ToInt32(moneysdLine["SDCostMoney"]);
                }
                else
                {
                    iAllCost += 20;
                }
                iModify++;
            }
            iStart++;
        }
        return iAllCost;
    }

    /// <summary>
    /// Each of the three buff slots is shown only if its configured BuffID is in the buff table.
    /// Slot k passes index k to SetTowerBuffInfo. The star count is shown as the buff currency, and
    /// any earlier choice is cleared.
    /// </summary>
    public void ReflashBuffFrameUI(int iTowerID)
    {
        buff1.SetActive(false) ;
        buff2.SetActive(false) ;
        buff3.SetActive(false) ;
        
        sdHashtable table = sdConfDataMgr.Instance().m_Buff;
        if (null != table)
        {
            int iBuffId = int.Parse(sdConfDataMgr.Instance().GetFmTowerValueByStringKey(iTowerID, "TowerBuff1.BuffID"));
            SBuffProperty cBuffProperty = table[iBuffId] as SBuffProperty;
            if (cBuffProperty != null)
            {
                buff1.GetComponent<sdUIFmTowerBuffIcon>().SetTowerBuffInfo(iTowerID, 0, false);
                buff1.SetActive(true);
            }

            iBuffId = int.Parse(sdConfDataMgr.Instance().GetFmTowerValueByStringKey(iTowerID, "TowerBuff2.BuffID"));
            cBuffProperty = table[iBuffId] as SBuffProperty;
            if (cBuffProperty != null)
            {
                buff2.GetComponent<sdUIFmTowerBuffIcon>().SetTowerBuffInfo(iTowerID, 1, false);
                buff2.SetActive(true);
            }

            iBuffId = int.Parse(sdConfDataMgr.Instance().GetFmTowerValueByStringKey(iTowerID, "TowerBuff3.BuffID"));
            cBuffProperty = table[iBuffId] as SBuffProperty;
            if (cBuffProperty != null)
            {
                buff3.GetComponent<sdUIFmTowerBuffIcon>().SetTowerBuffInfo(iTowerID, 2, false);
                buff3.SetActive(true);
            }
        }

        if (lbbuffmoney)
        {
            lbbuffmoney.GetComponent<UILabel>().text = Singleton<sdFmTowerManager>.Instance.m_Stars.ToString();    
        }

        m_iSelectBuffIndex = -1;
    }

    /// <summary>
    /// Awards are read for the manager's m_CurTowerID, not for iTowerID, so they match the shown
    /// floor only when the two are equal. Slots are filled with the same "id;num|id;num" rules as
    /// the fight panel.
    /// </summary>
    public void ReflashBoxFrameUI(int iTowerID)
    {
        box_dropout1.SetActive(false);
        box_dropout2.SetActive(false);
        box_dropout3.SetActive(false);
        box_dropout4.SetActive(false);
        string awardstr = sdConfDataMgr.Instance().GetFmTowerValueByStringKey(Singleton<sdFmTowerManager>.Instance.m_CurTowerID, "Award");
        string[] awardArray = awardstr.Split('|');
        for (int i = 0; i < awardArray.Length; ++i)
        {
            string[] itemAndNum = awardArray[i].Split(';');
            if (itemAndNum.Length == 2)
            {
                int iAwardID = int.Parse(itemAndNum[0]);
                int iAwardNum = int.Parse(itemAndNum[1]);

                GameObject obj = GetItemObjByIndex(i, 1);
                if (obj != null)
                {
                    obj.GetComponent<sdItemIcon_1>().SetInfo((ulong)iAwardID, iAwardNum);
                    obj.SetActive(true);
                }
            }
        }

        // Puts the box back in its rest pose and shows it. The closed-box effect appears only
        // before the first opening, as m_bBoxOpenAgain decides.
        if (m_BoxModel)
        {
            ReSetBoxModelPostion(); 
            m_BoxModel.SetActive(true);

            if (m_bBoxOpenAgain == false)
            {
                m_BoxModel.transform.FindChild("FX_BoxClose").gameObject.SetActive(true);
                m_BoxModel.transform.FindChild("FX_BoxOpen").gameObject.SetActive(false);
            }
            else
            {
                m_BoxModel.transform.FindChild("FX_BoxClose").gameObject.SetActive(false);
                m_BoxModel.transform.FindChild("FX_BoxOpen").gameObject.SetActive(false);
            }
        }
    }


    /// <summary>
    /// Type 0 maps to the fight panel's drop slots and any other type to the box slots. Indexes
    /// outside 0 to 3 return null.
    /// </summary>
    public GameObject GetItemObjByIndex(int iIndex, int iType)
    {
        if (iType == 0)
        {
            if (iIndex == 0)
            {
                return bt_dropout1;
            }
            else if (iIndex == 1)
            {
                return bt_dropout2;
            }
            else if (iIndex == 2)
            {
                return bt_dropout3;
            }
            else if (iIndex == 3)
            {
                return bt_dropout4;
            }
            else
            {
                return null;
            }
        }
        else
        {
            if (iIndex == 0)
            {
                return box_dropout1;
            }
            else if (iIndex == 1)
            {
                return box_dropout2;
            }
            else if (iIndex == 2)
            {
                return box_dropout3;
            }
            else if (iIndex == 3)
            {
                return box_dropout4;
            }
            else
            {
                return null;
            }
        }
    }

    public GameObject GetBoxModel()
    {
        return m_BoxModel;
    }

    /// <summary>
    /// Clears the old model before the load, so a load that fails leaves m_BoxModel null rather
    /// than stale.
    /// </summary>
    public void LoadBoxModel()
    {
        DestroyBoxModel();
        ResLoadParams param = new ResLoadParams();
        Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("Prefab/$Npc/treasurechest_prefab_UI.prefab", OnBoxLoadModel, param);
    }

    /// <summary>
    /// A null asset leaves m_BoxModel null, and later box calls that check it do nothing. The pose
    /// set here is the same rest pose that ReSetBoxModelPostion restores and that the box move
    /// tween starts from.
    /// </summary>
    public void OnBoxLoadModel(ResLoadParams param, Object obj)
    {
        if (obj == null)
            return;

        m_BoxModel = Instantiate(obj) as GameObject;
        m_BoxModel.name = "towerBoxModel";
        m_BoxModel.transform.parent = boxModelLeft.transform;
        m_BoxModel.transform.localPosition = new Vector3(0f, -110f, -200f);
        m_BoxModel.transform.localRotation = Quaternion.Euler(0, -180f, 0);
        m_BoxModel.transform.localScale = new Vector3(2.5f, 2.5f, 2.5f);
        m_BoxModel.SetActive(true);
    }

    /// <summary>
    /// Clears the static reference even if the object was already destroyed, so later truthiness
    /// checks see null.
    /// </summary>
    public void DestroyBoxModel()
    {
        if (m_BoxModel)
        {
            Destroy(m_BoxModel);
        }
        m_BoxModel = null;
        CommonMemmory.ClearResource();
    }

    public void SetBoxModelVisible(bool bShow)
    {
        if (m_BoxModel)
        {
            m_BoxModel.SetActive(bShow);
        }
    }

    public void ReSetBoxModelPostion()
    {
        if (m_BoxModel)
        {
            m_BoxModel.transform.localPosition = new Vector3(0, -110, -200);
            m_BoxModel.transform.localRotation = Quaternion.Euler(0, -180f, 0);
            m_BoxModel.transform.localScale = new Vector3(2.5f, 2.5f, 2.5f);
        }
    }

    /// <summary>
    /// Plays the stay clip once on animation layer 11. Nothing happens if the model, its Animation
    /// component or that clip is missing.
    /// </summary>
    public void SetBoxModelClosed()
    {
        if (m_BoxModel != null )
        {
            Animation anim = m_BoxModel.GetComponent<Animation>();
            if (anim != null)
            {
                AnimationState pAnimState = anim["treasurechest_stay"];
                if (pAnimState != null)
                {
                    pAnimState.layer = 11;
                    pAnimState.wrapMode = WrapMode.Once;
                    anim.Play("treasurechest_stay");
                }
            }
        }
    }

    /// <summary>
    /// Snaps the box to the end pose of the phase-0 tweens, without animation.
    /// </summary>
    public void MoveBoxToCenter()
    {
        if (m_BoxModel)
        {
            m_BoxModel.transform.localPosition = new Vector3(-360f, -30f, -200f);
            m_BoxModel.transform.localRotation = Quaternion.Euler(0, -180f, 0);
            m_BoxModel.transform.localScale = new Vector3(3.5f, 3.5f, 3.5f);
        }
    }

    /// <summary>
    /// Call this before OnShopWndClose. The box's visibility is remembered and it is hidden while
    /// the shop covers the window.
    /// </summary>
    public void OnShopWndShow()
    {
        if (m_BoxModel)
        {
            bNeedShowBoxModel = m_BoxModel.activeSelf;
            m_BoxModel.SetActive(false);
        }
    }

    /// <summary>
    /// Restores the visibility saved by OnShopWndShow. If that was never called, the saved value is
    /// still false and the box is hidden.
    /// </summary>
    public void OnShopWndClose()
    {
        if (m_BoxModel)
        {
            m_BoxModel.SetActive(bNeedShowBoxModel);
        }
    }

    /// <summary>
    /// Both frames move down 560 units in 1.0 s. The upper frame, which holds the next block, ends
    /// at the lower frame's rest position of y 70, and ReflashTowerUI later snaps both back.
    /// </summary>
    public void OnLeftFrameBeginMove()
    {
        if (LeftFrameUp != null)
        {
            TweenPosition tween = LeftFrameUp.GetComponent<TweenPosition>();
            if (tween != null)
            {
                tween.from = new Vector3(213, 70, 0);
                tween.to = new Vector3(213, -490, 0);
                tween.delay = 0;
                tween.duration = 1.0f;
                tween.tweenFactor = 0;
                tween.enabled = true;
                tween.PlayForward();
            }
        }
           
        if (LeftFrameUpTop != null)
        {
            TweenPosition tween = LeftFrameUpTop.GetComponent<TweenPosition>();
            if (tween != null)
            {
                tween.from = new Vector3(213, 630, 0);
                tween.to = new Vector3(213, 70, 0);
                tween.delay = 0;
                tween.duration = 1.0f;
                tween.tweenFactor = 0;
                tween.enabled = true;
                tween.PlayForward();
            }
        }
    }

    /// <summary>
    /// Restarts the buff sequence from phase 0 and fades in the "alpha" child of the chosen slot.
    /// iBuffFlyIndex is not set here; UpdateBuffFly flies whatever slot that static holds. An index
    /// outside 0 to 2 gets no fade but still starts the sequence.
    /// </summary>
    public void OnBuffFlashAnm(int iIndex)
    {
        bBeginBuffFly = false;
        m_iBuffAnmState = 0;
        fBuffFlyTime = 0;
        TweenAlpha tween = null;

        if (iIndex == 0)
        {
            tween = buff1.transform.FindChild("alpha").GetComponent<TweenAlpha>();
        }
        else if (iIndex == 1)
        {
            tween = buff2.transform.FindChild("alpha").GetComponent<TweenAlpha>();
        }
        else if (iIndex == 2)
        {
            tween = buff3.transform.FindChild("alpha").GetComponent<TweenAlpha>();
        }

        if (tween != null)
        {
            tween.from = 0;
            tween.to = 1;
            tween.delay = 0;
            tween.duration = 0.5f;
            tween.tweenFactor = 0;
            tween.enabled = true;
            tween.PlayForward();
        }

        bBeginBuffFly = true;
    }

    /// <summary>
    /// Clones Fx_BuffFly under the same parent with the same local position and scale, then enables
    /// only the quad for the given slot. The original stays as a hidden template. With no template
    /// assigned, no effect and no sound play.
    /// </summary>
    public void OnBuffBeginFly(int iIndex)
    {
        if (Fx_BuffFlyCopy)
        {
            Destroy(Fx_BuffFlyCopy);
            CommonMemmory.ClearResource();
        }
        Fx_BuffFlyCopy = null;

        if (Fx_BuffFly)
        {
            Fx_BuffFlyCopy = Instantiate(Fx_BuffFly) as GameObject;
            Fx_BuffFlyCopy.transform.parent = Fx_BuffFly.transform.parent.transform;
            Fx_BuffFlyCopy.transform.localPosition = Fx_BuffFly.transform.localPosition;
            Fx_BuffFlyCopy.transform.localScale = Fx_BuffFly.transform.localScale;
            if (iIndex == 0)
            {
                Fx_BuffFlyCopy.transform.FindChild("Quad0").gameObject.SetActive(true);
                Fx_BuffFlyCopy.transform.FindChild("Quad1").gameObject.SetActive(false);
                Fx_BuffFlyCopy.transform.FindChild("Quad2").gameObject.SetActive(false);
            }
            else if (iIndex == 1)
            {
                Fx_BuffFlyCopy.transform.FindChild("Quad0").gameObject.SetActive(false);
                Fx_BuffFlyCopy.transform.FindChild("Quad1").gameObject.SetActive(true);
                Fx_BuffFlyCopy.transform.FindChild("Quad2").gameObject.SetActive(false);
            }
            else if (iIndex == 2)
            {
                Fx_BuffFlyCopy.transform.FindChild("Quad0").gameObject.SetActive(false);
                Fx_BuffFlyCopy.transform.FindChild("Quad1").gameObject.SetActive(false);
                Fx_BuffFlyCopy.transform.FindChild("Quad2").gameObject.SetActive(true);
            }
            Fx_BuffFlyCopy.SetActive(true);
            Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_3/fmt_buff.wav", 1.0f, 0);
        }
    }
}
