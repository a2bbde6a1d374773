/*
 * Shows the player's own guild mine slot as a status label and a completion effect: an idle
 * prompt, a running countdown, or a finished state. ReflashUI picks one of three mine records from
 * sdGuildMineMgr by type, caches it and decides the state. Update then repeats the same checks
 * every frame, but only while the countdown flag is set. InitGUI locates the two child objects and
 * must run before anything is displayed; ReflashUI calls it when needed.
 */
using System;
using UnityEngine;

public class sdGuildMineMyCave : MonoBehaviour
{
    /// <summary>
    /// Selects which record ReflashUI reads: 1 is m_myMineCristal, 2 is m_myMineCoin, 3 is
    /// m_myMineEquip, and any other value clears the cached record.
    /// </summary>
    int m_iMineType = 1;
    bool m_bInitGUI;
    void Awake()
    {
    }

    void Start()
    {
    }

    /// <summary>
    /// Cached by ReflashUI and never refetched in Update, so a changed record in the manager only
    /// shows after another ReflashUI call.
    /// </summary>
    HeaderProto.SGuildPirateMine m_MineData;

    /// <summary>
    /// Only the running-countdown branch sets this to true, and every other outcome clears it.
    /// Update therefore goes idle until ReflashUI starts a new countdown.
    /// </summary>
    bool m_bNeedUpdateTime = false;
    GameObject effect;
    GameObject lbWord;
    // Update is called once per frame
    void Update()
    {
        // The checks below mirror ReflashUI step for step on the cached record, so any change to
        // the display rules has to be made in both places.
        if (gameObject.activeSelf == false)
        {
            return;
        }

        if (m_bNeedUpdateTime == false)
        {
            return;
        }

        if (m_MineData == null)
        {
            if (lbWord != null)
            {
                lbWord.GetComponent<UILabel>().text = "[54de18]點擊開採";
            }

            if (effect != null)
            {
                effect.SetActive(false);
            }

            m_bNeedUpdateTime = false;
            return;
        }

        // An owner id of 0 or UInt64.MaxValue is handled exactly like a missing record: idle
        // prompt, effect hidden, ticking stopped.
        if (m_MineData.m_OwnerRoleDBID == 0 || m_MineData.m_OwnerRoleDBID == UInt64.MaxValue)
        {
            if (lbWord != null)
            {
                lbWord.GetComponent<UILabel>().text = "[54de18]點擊開採";
            }

            if (effect != null)
            {
                effect.SetActive(false);
            }

            m_bNeedUpdateTime = false;
            return;
        }

        // The current time is the server start time plus the elapsed offset. Start time and period
        // are each multiplied by 1000 to compare against it, and the remainder is divided by 1000
        // again below to get whole seconds.
        UInt64 iUTCTime = sdGlobalDatabase.Instance.ServerBeginTime + sdGlobalDatabase.Instance.TimeFromServerBeginTime;
        UInt64 iEndTime = m_MineData.m_PickStartTime * 1000 + m_MineData.m_PickLastPeriod * 1000;

        if (iUTCTime >= iEndTime)
        {
            //时间到
            if (lbWord != null)
            {
                lbWord.GetComponent<UILabel>().text = "[ff9200]完 成";
            }

            if (effect != null)
            {
                effect.SetActive(true);
            }

            m_bNeedUpdateTime = false;
            return;
        }

        // Remaining time in the same units as the clock sum. It is positive here because the
        // completed case has already returned.
        int iLastTime = (int)(iEndTime - iUTCTime);

        if (lbWord != null)
        {
            // Worked example: a remainder of 3725000 gives 3725 seconds, hour 1, leftover 125,
            // minute 2, second 5, which shows as "01:02:05". Hours are not wrapped at 24.
            int iAllSecond = iLastTime / 1000;

            int iHour = iAllSecond / 3600;

            int iMin = 0;

            int iSecond = iAllSecond % 3600;

            // When the leftover is an exact number of hours, minutes and seconds both stay 0.
            if (iSecond > 0)
            {
                iMin = iSecond / 60;
                iSecond = iSecond % 60;
            }

            string str = string.Format("[ffffff]{0:D2}:{1:D2}:{2:D2}", iHour, iMin, iSecond);

            lbWord.GetComponent<UILabel>().text = str;
        }

        if (effect != null)
        {
            effect.SetActive(false);
        }

        m_bNeedUpdateTime = true;
    }

    void OnClick()
    {
    }

    public void InitGUI()
    {
        // The children must be named exactly "effect" and "lbWord" under this object.
        effect = gameObject.transform.FindChild("effect").gameObject;
        lbWord = gameObject.transform.FindChild("lbWord").gameObject;

        m_bInitGUI = true;
    }

    public void ReflashUI(int iMineType)
    {
        // Lookup runs lazily on first refresh, and again if the effect reference has become null.
        if (m_bInitGUI == false || effect == null)
        {
            InitGUI();
        }

        m_iMineType = iMineType;

        if (m_iMineType == 1)
        {
            m_MineData = sdGuildMineMgr.Instance.m_myMineCristal;
        }
        else if (m_iMineType == 2)
        {
            m_MineData = sdGuildMineMgr.Instance.m_myMineCoin;
        }
        else if (m_iMineType == 3)
        {
            m_MineData = sdGuildMineMgr.Instance.m_myMineEquip;
        }
        else
        {
            m_MineData = null;
        }

        if (m_MineData == null)
        {
            if (lbWord != null)
            {
                lbWord.GetComponent<UILabel>().text = "[54de18]點擊開採";
            }

            if (effect != null)
            {
                effect.SetActive(false);
            }

            m_bNeedUpdateTime = false;
            return;
        }

        if (m_MineData.m_OwnerRoleDBID == 0 || m_MineData.m_OwnerRoleDBID == UInt64.MaxValue)
        {
            if (lbWord != null)
            {
                lbWord.GetComponent<UILabel>().text = "[54de18]點擊開採";
            }

            if (effect != null)
            {
                effect.SetActive(false);
            }

            m_bNeedUpdateTime = false;
            return;
        }

        UInt64 iUTCTime = sdGlobalDatabase.Instance.ServerBeginTime + sdGlobalDatabase.Instance.TimeFromServerBeginTime;
        UInt64 iEndTime = m_MineData.m_PickStartTime * 1000 + m_MineData.m_PickLastPeriod * 1000;

        if (iUTCTime >= iEndTime)
        {
            //时间到
            if (lbWord != null)
            {
                lbWord.GetComponent<UILabel>().text = "[ff9200]完 成";
            }

            if (effect != null)
            {
                effect.SetActive(true);
            }

            m_bNeedUpdateTime = false;
            return;
        }

        int iLastTime = (int)(iEndTime - iUTCTime);

        if (lbWord != null)
        {
            int iAllSecond = iLastTime / 1000;

            int iHour = iAllSecond / 3600;

            int iMin = 0;

            int iSecond = iAllSecond % 3600;

            if (iSecond > 0)
            {
                iMin = iSecond / 60;
                iSecond = iSecond % 60;
            }

            string str = string.Format("[ffffff]{0:D2}:{1:D2}:{2:D2}", iHour, iMin, iSecond);

            lbWord.GetComponent<UILabel>().text = str;
        }

        if (effect != null)
        {
            effect.SetActive(false);
        }

        m_bNeedUpdateTime = true;
    }
}
