/*
 * Drives one campaign level button. UpdateLevelButton finds the level record in
 * sdLevelInfo.levelInfos by a composed ID, caches its daily and reset counts, and styles the
 * button as unlocked (star sprites, default colours, optional reset button) or locked (grey).
 * Clicking a valid button, or calling ShowLevelPrepare, clears the selection on every sibling
 * button held by m_LevelWnd, marks this one selected, stores its zero-based index as m_ActiveBtn
 * and opens the preparation panel for its level. The default label colours are captured once into
 * static fields, so all buttons share them. Clicks are refused until UpdateLevelButton has found a
 * valid record.
 */
using UnityEngine;

public class LevelBtns_1 : MonoBehaviour
{
    /// <summary>
    /// One-based: m_ActiveBtn holds m_iBtnIdx - 1, and the index also forms the tens digit of
    /// GetLevelID.
    /// </summary>
    public int m_iBtnIdx;           //按钮ID
    public UISprite m_objHead;  //头像
    public GameObject m_objLockIcon;//锁定ICON
    public UILabel m_lbLevelName;    //关卡名称
    public UILabel m_lbSprite;       //消耗的体力值
    public UILabel m_lbTimes;        //关卡次数
    public UILabel m_lbExp;          //经验值
    public UISprite m_objStar1;     //星级
    public UISprite m_objStar2;     //星级
    public UISprite m_objStar3;     //星级

    public GameObject m_objSelect;
    public GameObject m_objReset;

    public LevelWnd_1 m_LevelWnd;

    /// <summary>
    /// These cached counts are filled by UpdateLevelButton and read by LevelClicks_1 when starting,
    /// sweeping or resetting the selected level.
    /// </summary>
    public  int m_iLevelTimes;
    public  int m_iLevelTimesLeft;
    public  int m_iResetTimes;
    public  int m_iResetTimesMax;
    public  int m_iResetTimesCost;

    /// <summary>
    /// Stays false until UpdateLevelButton meets a record marked valid; OnClick refuses while
    /// false.
    /// </summary>
    private bool m_bButtonValid = false;
    private int m_iLevelSprite;
    private int m_iLevelID; //关卡基数ID
    /// <summary>
    /// White acts as a "not yet initialised" marker; the first Awake replaces it with mid grey.
    /// </summary>
    private static Color COLOR_GREY = Color.white;

    //默认的颜色
    private static Color LevelNameColor;
    private static Color SpriteColor;
    private static Color TimesColor;
    private static Color ExpColor;

    void Awake()
    {
        // Only the first instance to wake takes this branch, so the shared default colours come
        // from that button's labels; later instances see grey and skip it.
        if (COLOR_GREY == Color.white)
        {
            COLOR_GREY = new Color(0.5f, 0.5f, 0.5f);
            //颜色值
            LevelNameColor = m_lbLevelName.color;
            SpriteColor = m_lbSprite.color;
            TimesColor = m_lbTimes.color;
            ExpColor = m_lbExp.color;
        }

        m_objSelect.SetActive(false);
    }

    void Start()
    {

    }

    void Update()
    {

    }

    public int GetLevelID()
    {
        // Example: base ID 12, button 1, difficulty 1 gives 12*1000 + 1*10 + 1 = 12011.
        return m_iLevelID * 1000 + m_iBtnIdx * 10 + Singleton<sdUICharacter>.Instance.iCampaignDifficulty;
    }

    public int GetLevelSprite()
    {
        return m_iLevelSprite;
    }
    //根据关卡id得到关卡体力
    public int GetLevelEnergy(int levelID)
    {
        for (int i = 0; i < sdLevelInfo.levelInfos.Length; i++)
        {
            if (sdLevelInfo.levelInfos[i].ID == levelID)
            {
                return sdLevelInfo.levelInfos[i].Energy;
            }
        }
        return 0;
    }

    /// <summary>
    /// Sets the base battle ID, rebuilds the full level ID and refreshes every field from the
    /// matching record. It returns at once if the level table is not loaded.
    /// </summary>
    public void UpdateLevelButton(int iBattleID, bool bReset = false)
    {
        if (sdLevelInfo.levelInfos == null)
        {
            return;
        }
        m_iLevelID = iBattleID;
        int levelID = GetLevelID();

        // m_ActiveBtn is zero-based, so only the button whose m_iBtnIdx equals m_ActiveBtn + 1
        // keeps its selection mark.
        if (m_LevelWnd.m_ActiveBtn + 1 != m_iBtnIdx)
        {
            m_objSelect.SetActive(false);
        }

        for (int i = 0; i < sdLevelInfo.levelInfos.Length; i++)
        {
            if (sdLevelInfo.levelInfos[i].ID == levelID)
            {

                //Reset
                if (bReset)
                {
                    // This writes into the shared static table before the counts are read, so the
                    // values shown below, and any other reader of the table, already reflect the
                    // reset.
                    sdLevelInfo.levelInfos[i].usedTimes = 0;
                    sdLevelInfo.levelInfos[i].resetTimes++;
                }

                m_iLevelTimes = sdLevelInfo.levelInfos[i].DailyTimes;
                m_iLevelTimesLeft = sdLevelInfo.levelInfos[i].DailyTimes - sdLevelInfo.levelInfos[i].usedTimes;
                m_iResetTimes = sdLevelInfo.levelInfos[i].resetTimes;
                m_iResetTimesMax = sdLevelInfo.levelInfos[i].MaxResetTime;
                // The cost of the next reset depends on how many resets are done: 0 done uses
                // ResetCost1, 4 done uses ResetCost5. At 5 or more, m_iResetTimesCost keeps its
                // previous value.
                switch (sdLevelInfo.levelInfos[i].resetTimes)
                {
                    case 0:
                        m_iResetTimesCost = sdLevelInfo.levelInfos[i].ResetCost1;
                        break;
                    case 1:
                        m_iResetTimesCost = sdLevelInfo.levelInfos[i].ResetCost2;
                        break;
                    case 2:
                        m_iResetTimesCost = sdLevelInfo.levelInfos[i].ResetCost3;
                        break;
                    case 3:
                        m_iResetTimesCost = sdLevelInfo.levelInfos[i].ResetCost4;
                        break;
                    case 4:
                        m_iResetTimesCost = sdLevelInfo.levelInfos[i].ResetCost5;
                        break;
                }

                string name = sdLevelInfo.levelInfos[i].ShowName;
                // An empty ShowName leaves whatever text the label already had.
                if (name != string.Empty)
                {
                    m_lbLevelName.text = name;
                }
                m_lbExp.text = "經驗:" + sdLevelInfo.levelInfos[i].Experience;

                // Example: DailyTimes 5 with 2 used shows "次數:3/5"; zero or negative remaining
                // shows only "次數:0".
                if (m_iLevelTimesLeft > 0)
                {
                    m_lbTimes.text = "次數:" + m_iLevelTimesLeft + "/" + m_iLevelTimes;
                }
                else
                {
                    m_lbTimes.text = "次數:0";
                }
                m_lbSprite.text = sdLevelInfo.levelInfos[i].Energy.ToString();
                if (sdLevelInfo.levelInfos[i].valid)
                {
                    m_bButtonValid = true;
                    if (m_objLockIcon != null)
                    {
                        m_objLockIcon.SetActive(false);
                    }
                    // The crystal count sets how many stars are lit with "x1", the rest use "x2":
                    // 0 or less lights none, 1 lights one, 2 lights two, 3 or more lights all
                    // three.
                    if (sdLevelInfo.levelInfos[i].crystal <= 0)
                    {
                        m_objStar1.spriteName = "x2";
                        m_objStar2.spriteName = "x2";
                        m_objStar3.spriteName = "x2";
                    }
                    else if (sdLevelInfo.levelInfos[i].crystal == 1)
                    {
                        m_objStar1.spriteName = "x1";
                        m_objStar2.spriteName = "x2";
                        m_objStar3.spriteName = "x2";
                    }
                    else if (sdLevelInfo.levelInfos[i].crystal == 2)
                    {
                        m_objStar1.spriteName = "x1";
                        m_objStar2.spriteName = "x1";
                        m_objStar3.spriteName = "x2";
                    }
                    else
                    {
                        m_objStar1.spriteName = "x1";
                        m_objStar2.spriteName = "x1";
                        m_objStar3.spriteName = "x1";
                    }
                    gameObject.GetComponent<UISprite>().color = Color.white;
                    // Expects a child object named "heart" carrying a UISprite.
                    gameObject.transform.FindChild("heart").GetComponent<UISprite>().color = Color.white;
                    m_objHead.color = Color.white;

                    //恢复默认颜色
                    m_lbLevelName.color = LevelNameColor;
                    m_lbSprite.color = SpriteColor;
                    m_lbTimes.color = TimesColor;
                    m_lbExp.color = ExpColor;

                    // The reset button appears only when no runs are left and resets remain, e.g.
                    // 0 runs left with 1 of 3 resets used shows it, and 3 of 3 hides it.
                    if (m_iLevelTimesLeft > 0)
                    {
                        m_objReset.SetActive(false);
                    }
                    else if(sdLevelInfo.levelInfos[i].resetTimes >= m_iResetTimesMax)
                    {
                        m_objReset.SetActive(false);
                    }
                    else
                    {
                        m_objReset.SetActive(true);
                    }

                }
                else
                {
                    // Locked levels lose their stars, are drawn grey and never offer a reset.
                    m_bButtonValid = false;
                    if (m_objLockIcon != null)
                    {
                        m_objLockIcon.SetActive(true);
                    }
                    m_objStar1.spriteName = string.Empty;
                    m_objStar2.spriteName = string.Empty;
                    m_objStar3.spriteName = string.Empty;
                    gameObject.GetComponent<UISprite>().color = COLOR_GREY;
                    gameObject.transform.FindChild("heart").GetComponent<UISprite>().color = COLOR_GREY;
                    m_objHead.color = COLOR_GREY;

                    //设置为灰色
                    m_lbLevelName.color = COLOR_GREY;
                    m_lbSprite.color = COLOR_GREY;
                    m_lbTimes.color = COLOR_GREY;
                    m_lbExp.color = COLOR_GREY;

                    m_objReset.SetActive(false);
                }
                // Stops at the first matching record. If no record matches, only the deselection
                // above has any effect.
                break;
            }
        }
    }

    public void ResetSeleteState()
    {
        m_objSelect.SetActive(false);
    }

    /// <summary>
    /// A locked button shows a message and does nothing else. Otherwise it makes this button the
    /// only selected one and opens or refreshes the preparation panel.
    /// </summary>
    void OnClick()
    {
        if (!m_bButtonValid)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("此關卡還未解鎖。", MSGCOLOR.Yellow);
            return;
        }

        // Clears every sibling, this one included, before marking this button, so exactly one
        // selection mark remains.
        for (int i = 0; i < m_LevelWnd.m_LevelBtns.Length; i++)
        {
            m_LevelWnd.m_LevelBtns[i].ResetSeleteState();
        }
        m_objSelect.SetActive(true);
        m_LevelWnd.m_ActiveBtn = m_iBtnIdx - 1;

        // The open animation plays only when the panel is hidden; an open panel just gets its
        // content replaced.
        if (!m_LevelWnd.m_LevelPrepare.gameObject.activeSelf)
        {
            m_LevelWnd.m_LevelPrepare.gameObject.SetActive(true);
            WndAni.ShowWndAni(m_LevelWnd.m_LevelPrepare.gameObject, false, "bg_grey", 0.1f);

        }
        m_LevelWnd.m_LevelPrepare.ShowLevelInfo(this.GetLevelID());
    }

    /// <summary>
    /// 出征准备界面显示
    /// </summary>
    public void ShowLevelPrepare()
    {
        for (int i = 0; i < m_LevelWnd.m_LevelBtns.Length; i++)
        {
            m_LevelWnd.m_LevelBtns[i].ResetSeleteState();
        }
        m_objSelect.SetActive(true);
        m_LevelWnd.m_ActiveBtn = m_iBtnIdx - 1;

        if (!m_LevelWnd.m_LevelPrepare.gameObject.activeSelf)
        {
            m_LevelWnd.m_LevelPrepare.gameObject.SetActive(true);
            WndAni.ShowWndAni(m_LevelWnd.m_LevelPrepare.gameObject, false, "bg_grey", 0.1f);

        }
        m_LevelWnd.m_LevelPrepare.ShowLevelInfo(this.GetLevelID());
    }
}
