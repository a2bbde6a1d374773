/*
 * Shows a post-battle message with a countdown and, when it ends, moves on to the battle result.
 * One of the Active methods or SetDlgMsgAndTime sets the message prefix, the timer and m_iType.
 * Update then rewrites the label every frame with the remaining whole seconds until the timer runs
 * out. OnTimeCloseDlg is reached either by the countdown or by the OK button's OnClick. It hides
 * the dialog and, depending on m_iType, restores the time scale and opens the settlement window or
 * sends a guild boss result request.
 */
using UnityEngine;

public class sdAwardMsgDlg : MonoBehaviour
{
    public GameObject m_text;

    public bool m_bStarCount = false;
    public int m_iType = 0;
    public float m_fTime = 3.0f;
    public string m_strText = string.Empty;


    // Use this for initialization
    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (gameObject.activeSelf && m_bStarCount)
        {
            // Unscaled delta is not affected by Time.timeScale, so the countdown keeps running
            // even if game time is slowed or paused.
            float fdt = Time.unscaledDeltaTime;
            // Truncation shows whole seconds: 3.0 shows 3, 2.7 shows 2, and anything in (0,1)
            // shows 0.
            int iTime = (int)m_fTime;
            string strTempTime = string.Format("[FFFF00]{0}秒[FFFFFF]後將自動進入戰鬥結算，是否點擊確定立即進入?", iTime);

            strTempTime = m_strText + strTempTime;

            if (m_text)
            {
                m_text.GetComponent<UILabel>().text = strTempTime;
            }

            // Closing happens on the frame after the timer reaches zero or below, so the label
            // shows 0 for at least one frame.
            if (m_fTime <= 0.0f)
            {
                OnTimeCloseDlg();
            }
            else
            {
                m_fTime -= fdt;
            }
        }
    }

    void OnClick()
    {
        // This script also sits on the OK button; only the button named btnAmsgOk acts, forwarding
        // to the dialog's own instance because this instance's timer and mode are not the
        // dialog's.
        if (this.gameObject.name == "btnAmsgOk" && Singleton<sdUICharacter>.Instance.awardMsgDlg != null)
        {
            sdAwardMsgDlg pMsgDlg = Singleton<sdUICharacter>.Instance.awardMsgDlg.GetComponent<sdAwardMsgDlg>();
            if (pMsgDlg)
            {
                pMsgDlg.OnTimeCloseDlg();
            }
        }
    }

    public void ActiveAwardMsgDlg()
    {
        // Mode 0 makes closing open the settlement window.
        m_iType = 0;
        m_fTime = 3.0f;
        m_bStarCount = true;

        // The prefix comes from the activity manager's settlement type; any unmatched type gets
        // the generic text.
        if (Singleton<sdActGameMgr>.Instance.m_EBossJiesuanType == EBossJiesuanType.EBJ_LAP_BOSS_RUN)
        {
            m_strText = "[FF0000]時間到了，深淵BOSS已經逃跑！";
        }
        else if (Singleton<sdActGameMgr>.Instance.m_EBossJiesuanType == EBossJiesuanType.EBJ_LAP_MAN_DEAD)
        {
            m_strText = "[FF0000]戰況激烈，很遺憾你死了！";
        }
        else if (Singleton<sdActGameMgr>.Instance.m_EBossJiesuanType == EBossJiesuanType.EBJ_LAP_MAN_KILLBOSS)
        {
            m_strText = "[00FF00]恭喜你贏得了戰鬥！";
        }
        else if (Singleton<sdActGameMgr>.Instance.m_EBossJiesuanType == EBossJiesuanType.EBJ_WB_BOSS_RUN)
        {
            m_strText = "[00FF00]時間到了，魔王已經逃跑！";
        }
        else if (Singleton<sdActGameMgr>.Instance.m_EBossJiesuanType == EBossJiesuanType.EBJ_WB_MAN_DEAD)
        {
            m_strText = "[FF0000]戰況激烈，很遺憾你死了！";
        }
        else if (Singleton<sdActGameMgr>.Instance.m_EBossJiesuanType == EBossJiesuanType.EBJ_WB_MAN_KILLBOSS)
        {
            m_strText = "[00FF00]恭喜你贏得了戰鬥！";
        }
        else if (Singleton<sdActGameMgr>.Instance.m_EBossJiesuanType == EBossJiesuanType.EBJ_WB_BOSS_BEKILLED)
        {
            m_strText = "[00FF00]前方傳來戰報，魔王已經被殺！";
        }
        else
        {
            m_strText = "[FFFFFF]戰鬥結束了！";
        }
    }

    public void ActiveWBAwardMsgDlg()
    {
        // Mode 2 reads the guild world boss manager instead but closes the same way as mode 0.
        m_iType = 2;
        m_fTime = 3.0f;
        m_bStarCount = true;

        if (Singleton<sdGuildWorldBossMgr>.Instance.m_EBossJiesuanType == EBossJiesuanType.EBJ_WB_BOSS_RUN)
        {
            m_strText = "[00FF00]時間到了，魔王已經逃跑！";
        }
        else if (Singleton<sdGuildWorldBossMgr>.Instance.m_EBossJiesuanType == EBossJiesuanType.EBJ_WB_MAN_DEAD)
        {
            m_strText = "[FF0000]戰況激烈，很遺憾你死了！";
        }
        else if (Singleton<sdGuildWorldBossMgr>.Instance.m_EBossJiesuanType == EBossJiesuanType.EBJ_WB_MAN_KILLBOSS)
        {
            m_strText = "[00FF00]恭喜你贏得了戰鬥！";
        }
        else if (Singleton<sdGuildWorldBossMgr>.Instance.m_EBossJiesuanType == EBossJiesuanType.EBJ_WB_BOSS_BEKILLED)
        {
            m_strText = "[00FF00]前方傳來戰報，魔王已經被殺！";
        }
        else
        {
            m_strText = "[FFFFFF]戰鬥結束了！";
        }
    }

    public void ActiveGuildBossMsgDlg(string strMsg)
    {
        // Mode 1 makes closing send the guild boss result request with the current boss UID.
        m_iType = 1;
        m_fTime = 3.0f;
        m_bStarCount = true;

        m_strText = strMsg;
    }

    /// <summary>
    /// m_iType is left unchanged, so closing uses the last set mode; a time of zero or less leaves
    /// m_bStarCount as it was.
    /// </summary>
    public void SetDlgMsgAndTime(string strMsg, float fTime)
    {
        m_fTime = fTime;
        m_strText = strMsg;

        if (m_fTime > 0.0f)
        {
            m_bStarCount = true;
        }
    }

    public void OnTimeCloseDlg()
    {
        // The follow-up action runs only while counting, so a second call just hides the dialog
        // without repeating it.
        if (m_bStarCount)
        {
            // Resetting to defaults lets the next activation start cleanly.
            m_fTime = 3.0f;
            m_bStarCount = false;
            m_strText = string.Empty;

            gameObject.SetActive(false);

            if( m_iType == 0 )
            {
                //显示结算界面
                sdTime.timeScale = 1.0f;
                Singleton<sdUICharacter>.Instance.ShowJiesuanWnd(0);
            }
            else if (m_iType == 1)
            {
                sdGuildBossMsg.Send_CS_GUILD_BOSS_RESULT_REQ(Singleton<sdGuildBossMgr>.Instance.m_iCurBossUID, false);
            }
            else if( m_iType == 2 )
            {
                //显示结算界面
                sdTime.timeScale = 1.0f;
                Singleton<sdUICharacter>.Instance.ShowJiesuanWnd(0);
            }
        }
        else
        {
            m_fTime = 3.0f;
            m_bStarCount = false;
            m_strText = string.Empty;

            gameObject.SetActive(false);
        }
    }
}
