/*
 * Drives the campaign window for one battle. ShowCampaign plays the open animation and fills the
 * title and up to six level buttons from the "worldmappath" table. It shows star totals against 9
 * and 18, and picks the two reward boxes for the current difficulty and job before setting their
 * button sprites and effects. Update redraws the boxes whenever sdLevelInfo.NeedReflash is set,
 * and brings the box effects back once a reward window handed to ShowBoxFX is hidden. HideCampaign
 * reverses the animations and deactivates the reward panel when its tween ends, while the handler
 * for message 2019 reports level-reset results.
 */
using UnityEngine;

public class LevelWnd_1 : MonoBehaviour
{
    /// <summary>
    /// Up to six level buttons; ShowCampaign stops at the first null entry.
    /// </summary>
    public LevelBtns_1[] m_LevelBtns = new LevelBtns_1[6];
    public int m_ActiveBtn = -1;

    /// <summary>
    /// Holds the ID as passed to ShowCampaign, not the index that BattleInfoID returns.
    /// </summary>
    public int m_BattleID;
    /// <summary>
    /// Star total for the current difficulty: 9 stars unlock the first box and 18 the second.
    /// </summary>
    public int m_BattleStars;

    public UILabel m_Title;
    public UISprite m_TitleSprite;

    public BattleBoxItem m_RewardBox1;
    public UILabel m_CrystalShow1;
    public GameObject m_RewardBtn1;

    public BattleBoxItem m_RewardBox2;
    public UILabel m_CrystalShow2;
    public GameObject m_RewardBtn2;

    

    public LevelPrepare_1 m_LevelPrepare;

    public GameObject m_LevelReward;
    /// <summary>
    /// These two effect objects are found under the reward buttons in ShowCampaign and stay null
    /// until then, which is why ShowBoxFX checks them.
    /// </summary>
    private GameObject m_RewardFX1;
    private GameObject m_RewardFX2;
    /// <summary>
    /// While set and inactive, Update restores the effects; it is cleared in the same step.
    /// </summary>
    private GameObject m_LevelRewardWnd;

    private GameObject SpecialSweepButton;

    // Use this for initialization
    void Awake()
    {
        // Message 2019 carries the reset-level result handled below.
        SDNetGlobal.setCallBackFunc(2019, OnMessage_SC_RESET_LEVEL_ACK); 
    }
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // ShowBoxFX(true, null) also clears m_LevelRewardWnd, so this runs once per closed reward
        // window.
        if (m_LevelRewardWnd && !(m_LevelRewardWnd.activeSelf))
        {
            ShowBoxFX(true, null);
        }

        // The flag is cleared before redrawing, so each set causes one refresh.
        if (sdLevelInfo.NeedReflash)
        {
            sdLevelInfo.NeedReflash = false;
            ReflashAwardBox();
        }
    }

    public void ShowCampaign(int iBattleID)
    {
        WndAni.ShowWndAni(gameObject, false, "bg_grey", 0.1f);
        m_LevelPrepare.gameObject.SetActive(false);
        m_ActiveBtn = -1;

        m_LevelReward.SetActive(true);
        TweenPosition tween = m_LevelReward.GetComponent<TweenPosition>();
        // Restarts the reward panel's slide with a 0.4 s delay and drops finish callbacks, so a
        // handler left by HideCampaign cannot deactivate the panel after it opens.
        if ( tween != null )
        {
            tween.delay = 0.4f;
            tween.PlayForward();
            tween.ResetToBeginning();
            
            tween.onFinished.Clear();
        }
        m_BattleID = iBattleID;
        // Converts the ID into an index into battleInfos; a null entry returns after the animation
        // has already started, leaving the rest of the window as it was.
        int battleID = sdLevelInfo.BattleInfoID(m_BattleID);

        if (sdLevelInfo.battleInfos[battleID] == null)
        {
            return;   
        }
        
        // The path row supplies the title under "ct", head sprites under "b1" to "b6", and the
        // sixth head's size under "b6w" and "b6h".
        sdHashtable wmPath = sdConfDataMgr.Instance().GetTable("worldmappath");
        sdHashtable ht = wmPath[iBattleID] as sdHashtable;
        int iDifficulty = Singleton<sdUICharacter>.Instance.iCampaignDifficulty;

        if (iDifficulty == 3)
        {
            IsShowSpecialSweepAllButton(true);
        }else
        {
            IsShowSpecialSweepAllButton(false);
        }

        // For example, difficulty 2 selects sprite "d2".
        m_TitleSprite.spriteName = "d" + iDifficulty;
        m_Title.text = battleID + "." + ht["ct"];

        for (int i = 0; i < 6; i++)
        {
            if (m_LevelBtns[i] == null)
            {
                break;
            }
            int j = i + 1;
            m_LevelBtns[i].m_objHead.spriteName = "P" + ht["b" + j];
            if (i == 5)
            {
                // The sixth head is drawn at half the stored size: 200 by 160 becomes 100 by 80.
                m_LevelBtns[i].m_objHead.width = (int)((int)ht["b6w"] / 2.0f);
                m_LevelBtns[i].m_objHead.height = (int)((int)ht["b6h"] / 2.0f);
            }
            m_LevelBtns[i].UpdateLevelButton(iBattleID, false);
        }

        // starCount is indexed by difficulty minus one, so difficulty must be at least 1.
        m_BattleStars = sdLevelInfo.battleInfos[battleID].starCount[iDifficulty - 1];
        int crystalCnt = m_BattleStars;
        // The first counter caps at 9: 14 stars shows 9/9 in the reached tag, while the second
        // shows 14/18 uncapped.
        if (crystalCnt > 9)
        {
            crystalCnt = 9;
        }
        m_CrystalShow1.text = (crystalCnt < 9 ? "[ff4000]" : "[00ff00]") + crystalCnt + "[-]/9";
        m_CrystalShow2.text = (m_BattleStars < 18 ? "[ff4000]" : "[00ff00]") + m_BattleStars + "[-]/18";

        // Without a main character both boxes keep their earlier values.
        sdMainChar MainChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
        if (MainChar != null)
        {
            // Base jobs 1, 4, 7 and 10 map to rewardBox columns 1 to 4; any other job uses column
            // 0, which also serves when the job's column is empty.
            int jobJie = MainChar.BaseJob;
            if (jobJie == 1)
            {
                jobJie = 1;
            }
            else if (jobJie == 4)
            {
                jobJie = 2;
            }
            else if (jobJie == 7)
            {
                jobJie = 3;
            }
            else if (jobJie == 10)
            {
                jobJie = 4;
            }
            else
            {
                jobJie = 0;
            }
            m_RewardBox1 = sdLevelInfo.battleInfos[battleID].rewardBox[iDifficulty - 1, 0, jobJie];
            m_RewardBox2 = sdLevelInfo.battleInfos[battleID].rewardBox[iDifficulty - 1, 1, jobJie];

            if (m_RewardBox1 == null)
            {
                m_RewardBox1 = sdLevelInfo.battleInfos[battleID].rewardBox[iDifficulty - 1, 0, 0];
            }
            if (m_RewardBox2 == null)
            {
                m_RewardBox2 = sdLevelInfo.battleInfos[battleID].rewardBox[iDifficulty - 1, 1, 0];
            }
        }

        // Box sprites: the plain name below the star threshold or with no box, the "-2" variant
        // with its effect while claimable, the "-3" variant once taken.
        m_RewardFX1 = m_RewardBtn1.transform.FindChild("Fx_lingjing02").gameObject;
        UISprite spt = m_RewardBtn1.GetComponent<UISprite>();
        if (m_RewardBox1 != null && m_BattleStars >= 9)
        {
            if (m_RewardBox1.IsTake)
            {
                spt.spriteName = "xz2-3";
                m_RewardFX1.SetActive(false);
            }
            else
            {
                spt.spriteName = "xz2-2";
                m_RewardFX1.SetActive(true);
            }
        }
        else
        {
            spt.spriteName = "xz2";
            m_RewardFX1.SetActive(false);
        }

        m_RewardFX2 = m_RewardBtn2.transform.FindChild("Fx_lingjing03").gameObject;
        spt = m_RewardBtn2.GetComponent<UISprite>();
        if (m_RewardBox2 != null && m_BattleStars >= 18)
        {
            if (m_RewardBox2.IsTake)
            {
                spt.spriteName = "xz3-3";
                m_RewardFX2.SetActive(false);
            }
            else
            {
                spt.spriteName = "xz3-2";
                m_RewardFX2.SetActive(true);
            }
        }
        else
        {
            spt.spriteName = "xz3";
            m_RewardFX2.SetActive(false);
        }
    }

    public void HideCampaign()
    {
        // Closes this window and any open preparation panel, then plays the reward slide in
        // reverse with no delay.
        WndAni.HideWndAni(gameObject, false, "bg_grey", 0.2f);
        if (m_LevelPrepare != null && m_LevelPrepare.gameObject.activeSelf)
        {
            WndAni.HideWndAni(m_LevelPrepare.gameObject, false, "bg_grey", 0.2f);
        }
        TweenPosition tween = m_LevelReward.GetComponent<TweenPosition>();
        if (tween != null)
        {
            tween.delay = 0.0f;
            tween.PlayReverse();
            tween.ResetToBeginning();
            // One-shot handler, cleared again by ShowCampaign if the window reopens first.
            EventDelegate.Add(tween.onFinished, onFinished, true);
        }
    }

    private static void onFinished()
    {
        // The tween that just finished is read from UITweener.current, so one static handler
        // serves any tween.
        UITweener tween = UITweener.current;
        tween.gameObject.SetActive(false);
    }

    /// <summary>
    /// Uses the boxes and effect objects cached by ShowCampaign, so it must not run before
    /// ShowCampaign has found the effects.
    /// </summary>
    void ReflashAwardBox()
    {
        UISprite spt = m_RewardBtn1.GetComponent<UISprite>();
        if (m_RewardBox1 != null && m_BattleStars >= 9)
        {
            if (m_RewardBox1.IsTake)
            {
                spt.spriteName = "xz2-3";
                m_RewardFX1.SetActive(false);
            }
            else
            {
                spt.spriteName = "xz2-2";
                m_RewardFX1.SetActive(true);
            }
        }
        else
        {
            spt.spriteName = "xz2";
            m_RewardFX1.SetActive(false);
        }

        spt = m_RewardBtn2.GetComponent<UISprite>();
        if (m_RewardBox2 != null && m_BattleStars >= 18)
        {
            if (m_RewardBox2.IsTake)
            {
                spt.spriteName = "xz3-3";
                m_RewardFX2.SetActive(false);
            }
            else
            {
                spt.spriteName = "xz3-2";
                m_RewardFX2.SetActive(true);
            }
        }
        else
        {
            spt.spriteName = "xz3";
            m_RewardFX2.SetActive(false);
        }
    }

    void OnClick()
    {
    }

    /// <summary>
    /// Moves the effects to x = 2000 or back to the origin instead of toggling them, so the active
    /// state set by the box logic is kept.
    /// </summary>
    public void ShowBoxFX(bool bShow, GameObject LevelRewardWnd)
    {
        m_LevelRewardWnd = LevelRewardWnd;
        if (bShow)
        {
            if (m_RewardFX1)
            {
                m_RewardFX1.transform.localPosition = Vector3.zero;
            }
            if (m_RewardFX2)
            {
                m_RewardFX2.transform.localPosition = Vector3.zero;
            }
        }
        else
        {
            if (m_RewardFX1)
            {
                m_RewardFX1.transform.localPosition = new Vector3(2000f, 0f, 0f);
            }
            if (m_RewardFX2)
            {
                m_RewardFX2.transform.localPosition = new Vector3(2000f, 0f, 0f);
            }
        }
    }

    private void OnMessage_SC_RESET_LEVEL_ACK(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_RESET_LEVEL_ACK m = (CliProto.SC_RESET_LEVEL_ACK)msg;
        // Result 0 is success, 1 and 2 show their own messages, and any other value shows nothing.
        if (m.m_Result == 0)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("重置關卡次數成功。", MSGCOLOR.Yellow);
            Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_1/accept_prize.wav", 1f, 0);
            // The button is looked up on the campaign window, not this instance. Its index
            // uses the same digit rule as LevelPrepare_1: level 12034 maps to button 2.
            LevelWnd_1 set = Singleton<sdUICharacter>.Instance.GetCampaignWnd().GetComponent<LevelWnd_1>();
            set.m_LevelBtns[(m.m_LevelID/10)%100 - 1].UpdateLevelButton(set.m_BattleID, true);
        }
        else if (m.m_Result == 1)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("你沒有足夠的鑽石。", MSGCOLOR.Yellow);
        }
        else if (m.m_Result == 2)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("你已用盡此關卡當日重置次數。", MSGCOLOR.Yellow);            
        }
    }

    public void Clear() 
    {
        // Releases the four drop icon sprites only when sdBigMemory.mBiggestMemory is false, then
        // hides the campaign window in either case.
        if (m_LevelPrepare != null && !sdBigMemory.mBiggestMemory)
        {
            Transform pp = m_LevelPrepare.gameObject.transform.FindChild("sp_title/pan/LabelDrop");
            if (pp != null)
            {
                sdBigMemory.ClearSprite(pp.FindChild("bt_dropout1/icon"));
                sdBigMemory.ClearSprite(pp.FindChild("bt_dropout2/icon"));
                sdBigMemory.ClearSprite(pp.FindChild("bt_dropout3/icon"));
                sdBigMemory.ClearSprite(pp.FindChild("bt_dropout4/icon"));
            }
        }

        Singleton<sdUICharacter>.Instance.GetCampaignWnd().SetActive(false);
    }
    
    ///是否隐藏总体
    public void IsShowSpecialSweepAllButton(bool isShowSpecialButton = false)
    {
        if(SpecialSweepButton == null)
        {
            // Looked up once by child name and cached for later calls.
            SpecialSweepButton = this.transform.FindChild("btn_sweepAll").gameObject;
        }

        if(isShowSpecialButton)
        {
            SpecialSweepButton.SetActive(false);
            return;
        }
        SpecialSweepButton.SetActive(false);
    }
}
