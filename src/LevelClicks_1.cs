/*
 * Handles clicks on many controls of the level window, choosing its action from the clicked
 * GameObject's name, so one component class serves close, buff, pet team, start, sweep, sweep-all,
 * reset and reward box buttons. It reads the selected LevelBtns_1 through m_LevelWnd.m_ActiveBtn
 * and the prepared level from m_LevelPrepre, then sends level or reset requests. The start button
 * sends CS_LEVEL_REQ and waits. The Update of the "btn_start" instance then polls TuituAck and,
 * once it becomes 1, loads the prepared level's scene. The reward window is loaded once into a
 * static field shared by all instances, and a flag blocks repeated loads.
 */
using UnityEngine;
using static CliProto;

public class LevelClicks_1 : MonoBehaviour
{
    /// <summary>
    /// Shared by every instance, so whichever box is clicked reuses the same window once it exists.
    /// </summary>
    private static GameObject m_LevelRewardWnd;
    private static bool m_isLoadLevelRewardWnd = false;

    public LevelPrepare_1 m_LevelPrepre;
    public LevelWnd_1 m_LevelWnd;
    /// <summary>
    /// Real-time seconds of the last accepted start press, used to ignore repeat presses.
    /// </summary>
    private float m_LastHitTime;

    [SerializeField]
    private static uint m_BuffCost1 = 1000;
    [SerializeField]
    private static uint m_BuffCost2 = 1000;
    /// <summary>
    /// Compared against the player's combined Cash and NonCash when choosing buff1 (m_BuffCost3) or
    /// buff2 (m_BuffCost4).
    /// </summary>
    [SerializeField]
    private static uint m_BuffCost3 = 10;
    [SerializeField]
    private static uint m_BuffCost4 = 10;
    void Start()
    {

    }

    void Update()
    {
        // Only the "btn_start" instance reacts, and it clears the flag first, so the scene switch
        // runs once for each acknowledgement.
        bool tics = (Singleton<sdGlobalDatabase>.Instance.TuituAck == 1) ? true : false;
        if (tics)
        {
            if (name == "btn_start")
            {
                Singleton<sdGlobalDatabase>.Instance.TuituAck = 0;
                string bundlePath = "";
                string sceneName = "";
                for (int i = 0; i < sdLevelInfo.levelInfos.Length; ++i)
                {
                    if (sdLevelInfo.levelInfos[i].ID == m_LevelPrepre.m_iLevelID)
                    {
                        string scene = sdLevelInfo.levelInfos[i].Scene;
                        // Example: scene "Levels/forest" gives bundle
                        // "Levels/forest.unity.unity3d" and scene name "forest"; with no slash,
                        // LastIndexOf returns -1 and the whole string is kept. If no record
                        // matches, both strings stay empty.
                        bundlePath = scene + ".unity.unity3d";
                        int pos = scene.LastIndexOf("/");
                        sceneName = scene.Substring(pos + 1);
                        break;
                    }
                }

                sdLevelLoading.ActiveLoadingUI(sdGameLevel.LevelType.None, m_LevelPrepre.m_strLevelName, null, string.Empty, string.Empty);
                sdUICharacter.SwitchSceneOnlyClient(bundlePath, sceneName);
            }
        }

    }

    void OnClick()
    {
        if (name == "btn_close" || name == "bg_grey")           //关闭
        {
            Singleton<sdUICharacter>.Instance.HideTuitu(false);
        }
        else if (name == "btn_rewardclose" || name == "sp_grey")
        {
            WndAni.HideWndAni(gameObject.transform.parent.gameObject, false, "sp_grey", 0.2f);
        }
        else if (name == "buff1")
        {
            // Both buff buttons check the combined balance and, if it is enough, select buff index
            // 2 or 3, which the start branch turns into a buff ID.
            sdPlayerProperty property = (sdPlayerProperty)Singleton<sdGlobalDatabase>.Instance.mainChar.Property;
            if ((property.NonCash + property.Cash) < m_BuffCost3)
            {
                Singleton<sdUICharacter>.Instance.ShowOkMsg("您的鑽石不足。", null);
                return;
            }
            else
            {
                m_LevelPrepre.ChooseBuff(2);
            }
           
        }
        else if (name == "buff2")
        {
            sdPlayerProperty property = (sdPlayerProperty)Singleton<sdGlobalDatabase>.Instance.mainChar.Property;
            if ((property.NonCash + property.Cash) < m_BuffCost4)
            {
                Singleton<sdUICharacter>.Instance.ShowOkMsg("您的鑽石不足。", null);
                return;
            }
            else
            {
                m_LevelPrepre.ChooseBuff(3);
            }
        }

        else if (name == "petteam1" || name == "petteam2")
        {
            if (!sdLevelInfo.GetLevelValid(12011))//是否通过第一战役
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("完成第一戰役就能解鎖戰魂系統。", MSGCOLOR.Yellow);
                return;
            }
            // Opens the pet war panel with the preparation panel passed as its context.
            Singleton<sdUIPetControl>.Instance.ActivePetByLevelPrepare(m_LevelPrepre.gameObject);
            Singleton<sdUIPetControl>.Instance.ActivePetWarPnl(null, -1);
        }

        else if (name == "btn_start")
        {
            // Presses within 2 seconds of the last accepted one are dropped.
            if (Time.realtimeSinceStartup - m_LastHitTime < 2)
            {
                return;
            }
            m_LastHitTime = Time.realtimeSinceStartup;

            // Indexes the button array with m_ActiveBtn, so a level button must already have been
            // selected through LevelBtns_1.
            if (m_LevelWnd.m_LevelBtns[m_LevelWnd.m_ActiveBtn].m_iLevelTimesLeft <= 0)
            {
                // 若当前关卡剩余次数不足，弹框提示。
                Singleton<sdUICharacter>.Instance.ShowOkMsg(sdConfDataMgr.Instance().GetShowStr("SweepNoNum"), null);
                return;
            }

            // When the level's energy cost exceeds the player's EP, the buy panel opens instead of
            // starting.
            if (m_LevelPrepre.m_iLevelSprite > Singleton<sdGlobalDatabase>.Instance.mainChar.Property.EP)
            {
                Singleton<BuyActionPanel>.Instance.OpenPanel();
                return;
            }

            //停止宠物状态恢复
            Singleton<sdNewPetMgr>.Instance.OnEnterLevel();

            CS_LEVEL_REQ req = new CS_LEVEL_REQ();
            req.m_LevelBattleType = 0;
            req.m_LevelID = (uint)m_LevelPrepre.m_iLevelID;

            // Stored zero-based: campaign difficulty 3 becomes 2.
            Singleton<sdGlobalDatabase>.Instance.LevelDifficulty = Singleton<sdUICharacter>.Instance.iCampaignDifficulty - 1;

            sdLevelInfo.SetCurLevelId((int)req.m_LevelID);
            // The mapping is not in index order: 0→10001, 1→10003, 2→10002, 3→10004, and any other
            // value sends 0.
            if (m_LevelPrepre.m_iChooseBuff == 0)
            {
                req.m_BuffID = 10001;          //加攻击
            }
            else if (m_LevelPrepre.m_iChooseBuff == 1)
            {
                req.m_BuffID = 10003;          //加暴击
            }
            else if (m_LevelPrepre.m_iChooseBuff == 2)
            {
                req.m_BuffID = 10002;          //加生命
            }
            else if (m_LevelPrepre.m_iChooseBuff == 3)
            {
                req.m_BuffID = 10004;          //加回复
            }
            else
            {
                req.m_BuffID = 0;
            }

            // The current level ID is recorded only after the request is sent; the scene switch
            // waits for TuituAck in Update.
            SDNetGlobal.SendMessageWaitRecv(req, 2007);
            Singleton<sdUICharacter>.Instance.iCurrentLevelID = m_LevelPrepre.m_iLevelID;

        }
        else if (name == "btn_sweep")
        {
            int iDifficulty = Singleton<sdUICharacter>.Instance.iCampaignDifficulty;
            // The special-sweep flag is set before the checks below, so it changes even when the
            // sweep is then refused.
            if (iDifficulty == 3)//噩梦模式
            {
                // 特殊扫荡
                Singleton<sdUICharacter>.Instance.SetIsSpecialSweep(true);
            }
            else
            {
                Singleton<sdUICharacter>.Instance.SetIsSpecialSweep(false);
            }

            if (!m_LevelPrepre.m_bTopScore)
            {
                // 没有全星，不能扫荡
                Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("SweepNoScore"), Color.yellow);
                return;
            }

            if (Singleton<sdGlobalDatabase>.Instance.mainChar.GetBaseProperty().Level < 10)
            {
                // 等级不足10级不能扫荡
                Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("SweepLevelLimit"), Color.yellow);
                return;
            }

            // No runs and no resets left ends with a message. No runs but resets left asks to
            // reset through YesRestLevel. Otherwise the sweep count, level and energy go to
            // sdUICharacter and the sweep window opens.
            if (m_LevelWnd.m_LevelBtns[m_LevelWnd.m_ActiveBtn].m_iResetTimes >= m_LevelWnd.m_LevelBtns[m_LevelWnd.m_ActiveBtn].m_iResetTimesMax
                && m_LevelWnd.m_LevelBtns[m_LevelWnd.m_ActiveBtn].m_iLevelTimesLeft == 0)
            {
                Singleton<sdUICharacter>.Instance.ShowOkMsg(sdConfDataMgr.Instance().GetShowStr("SweepNoNum"), null);
                return;
            }

            if (m_LevelWnd.m_LevelBtns[m_LevelWnd.m_ActiveBtn].m_iLevelTimesLeft == 0)
            {
                Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(sdConfDataMgr.Instance().GetShowStr("resetlevel"), YesRestLevel, null, 0, -710.0f);
            }
            else
            {
                Singleton<sdUICharacter>.Instance.sweepTime = m_LevelWnd.m_LevelBtns[m_LevelWnd.m_ActiveBtn].m_iLevelTimesLeft;
                Singleton<sdUICharacter>.Instance.sweepId = m_LevelPrepre.m_iLevelID;
                Singleton<sdUICharacter>.Instance.sweepEp = m_LevelPrepre.m_iLevelSprite;

                Singleton<sdUICharacter>.Instance.ShowSweepWnd(false);
            }

        }
        else if (name == "btn_sweepAll")
        {
            // Rebuilds three parallel lists, one entry per sweepable level, from the first six
            // level buttons.
            Singleton<sdUICharacter>.Instance.ClearSweepIds();
            Singleton<sdUICharacter>.Instance.ClearSweepTimes();
            Singleton<sdUICharacter>.Instance.ClearSweepEps();

            for (int i = 0; i < 6; i++)
            {
                int levelid = m_LevelWnd.m_LevelBtns[i].GetLevelID();
                // From GetLevelID's composition, the last digit is the difficulty, e.g. 12013
                // passes and 12011 does not. Any button below difficulty 3 ends the whole loop,
                // keeping entries already added.
                if (levelid % 10 != 3)
                {
                    Debug.Log("bu shi zui gao nan du!!!!");
                    return;
                }
                // Buttons without a third lit star, players below level 10 and levels with no runs
                // left are skipped.
                if (m_LevelWnd.m_LevelBtns[i].m_objStar3.spriteName != "x1")
                {
                    continue;
                }

                if (Singleton<sdGlobalDatabase>.Instance.mainChar.GetBaseProperty().Level < 10)
                {
                    continue;
                }

                if (m_LevelWnd.m_LevelBtns[i].m_iResetTimes >= m_LevelWnd.m_LevelBtns[i].m_iResetTimesMax
                    && m_LevelWnd.m_LevelBtns[i].m_iLevelTimesLeft == 0)
                {
                    continue;
                }

                if (m_LevelWnd.m_LevelBtns[i].m_iLevelTimesLeft == 0)
                {
                    continue;
                }
                Singleton<sdUICharacter>.Instance.AddSweepTimes(m_LevelWnd.m_LevelBtns[i].m_iLevelTimesLeft);
                Singleton<sdUICharacter>.Instance.AddSweepIds(levelid);
                Singleton<sdUICharacter>.Instance.AddSweepEps(m_LevelWnd.m_LevelBtns[i].GetLevelEnergy(levelid));
            }

        }
        else if (name == "reset1")
        {
            // reset1 to reset6 map to zero-based button indexes 0 to 5.
            ResetLevelTimes(0);
        }
        else if (name == "reset2")
        {
            ResetLevelTimes(1);
        }
        else if (name == "reset3")
        {
            ResetLevelTimes(2);
        }
        else if (name == "reset4")
        {
            ResetLevelTimes(3);
        }
        else if (name == "reset5")
        {
            ResetLevelTimes(4);
        }
        else if (name == "reset6")
        {
            ResetLevelTimes(5);
        }
        else if (name == "box1")
        {
            ShowLevelReward();
        }
        else if (name == "box2")
        {
            ShowLevelReward();
        }
    }

    /// <summary>
    /// OK callback of the "resetlevel" prompt. It reads the active index from
    /// sdUICharacter.mCampaignMgr; if that is not -1 it opens the reset dialog for that button,
    /// otherwise it fills the sweep data from m_LevelWnd's selection and opens the sweep window.
    /// </summary>
    private void YesRestLevel() {
        int idx = Singleton<sdUICharacter>.Instance.mCampaignMgr.m_ActiveBtn;
        if (idx != -1)
        {
            ResetLevelTimes(idx);
        }
        else
        {
            Singleton<sdUICharacter>.Instance.sweepTime = m_LevelWnd.m_LevelBtns[m_LevelWnd.m_ActiveBtn].m_iLevelTimesLeft;
            Singleton<sdUICharacter>.Instance.sweepId = m_LevelPrepre.m_iLevelID;
            Singleton<sdUICharacter>.Instance.sweepEp = m_LevelPrepre.m_iLevelSprite;

            Singleton<sdUICharacter>.Instance.ShowSweepWnd(false);
        }
    }
    /// <summary>
    /// Keeps the button index between showing the reset dialog and its OnResetTimes callback.
    /// </summary>
    private int ResetTimesIdx;
    private void ResetLevelTimes(int idx)
    {
        ResetTimesIdx = idx;
        LevelBtns_1 levelbtn = m_LevelWnd.m_LevelBtns[idx];


        // Example text: cost 50 with 1 of 3 resets reads "是否花費50 … (今日已重置1/3次)", with the
        // square-bracket tags colouring the numbers.
        Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("是否花費[FFEE00]" + levelbtn.m_iResetTimesCost + "[-]      重置當前關卡？" + "\n[sub](今日已重置[FFEE00]" + levelbtn.m_iResetTimes + "/" + levelbtn.m_iResetTimesMax + "[-]次)[/sub]", OnResetTimes, null, 0, -710.0f);
        // The icon's x offset is -30 for costs below 100 and -20 otherwise.
        Singleton<sdUICharacter>.Instance.GetMsgBox().SetIcon(0, "icon_xz", levelbtn.m_iResetTimesCost < 100 ? -30 : -20, 48, 55, 55);

    }

    private void OnResetTimes()
    {
        // Balances Cash plus NonCash against the selected button's cost. A shortfall opens the
        // recharge prompt; otherwise the request carries the button's composed level ID. Local
        // counts are not changed here.
        sdPlayerProperty property = (sdPlayerProperty)Singleton<sdGlobalDatabase>.Instance.mainChar.Property;
        uint XZ = property.Cash + property.NonCash;
        LevelBtns_1 levelbtn = m_LevelWnd.m_LevelBtns[ResetTimesIdx];
        if (levelbtn.m_iResetTimesCost > XZ)
        {
            Singleton<sdUICharacter>.Instance.ShowReChargeOkCanel();
            return;
        }
        CS_RESET_LEVEL_REQ req = new CS_RESET_LEVEL_REQ();
        req.m_LevelID = (uint)levelbtn.GetLevelID();
        SDNetGlobal.SendMessage(req);
    }

    /// <summary>
    /// The first call starts a load and sets the flag, and calls made while it runs do nothing.
    /// LoadWnd then calls back here to take the show branch. "box1" shows m_RewardBox1 with 9, and
    /// any other name shows m_RewardBox2 with 18.
    /// </summary>
    void ShowLevelReward()
    {
        if (m_LevelRewardWnd == null)
        {
            if (m_isLoadLevelRewardWnd)
            {
                return;
            }
            ResLoadParams param = new ResLoadParams();
            m_isLoadLevelRewardWnd = true;
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$Home/LevelRewardWnd.prefab", LoadWnd, param);
        }
        else
        {
            WndAni.ShowWndAni(m_LevelRewardWnd, false, "sp_grey", 0.1f);
            m_LevelWnd.ShowBoxFX(false, m_LevelRewardWnd);
            if (name == "box1")
            {
                m_LevelRewardWnd.GetComponent<LevelReward_1>().ShowLevelRewardWnd(this.m_LevelWnd.m_RewardBox1, m_LevelWnd.m_BattleStars, 9);
            }
            else
            {
                m_LevelRewardWnd.GetComponent<LevelReward_1>().ShowLevelRewardWnd(this.m_LevelWnd.m_RewardBox2, m_LevelWnd.m_BattleStars, 18);
            }
        }
    }

    private void LoadWnd(ResLoadParams param, Object obj)
    {
        // A failed load returns without creating a window.
        if (obj == null)
        {
            return;
        }

        m_LevelRewardWnd = Instantiate(obj) as GameObject;
        // Parented under the UI camera at unit scale and zero local position before it is shown.
        m_LevelRewardWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_LevelRewardWnd.transform.localScale = Vector3.one;
        m_LevelRewardWnd.transform.localPosition = Vector3.zero;
        m_isLoadLevelRewardWnd = false;
        // Runs again on the instance that started the load, so its name still picks the box.
        this.ShowLevelReward();
    }
}
