/*
 * Drives the guild mine window: it caches its child widgets, asks the server for guild and mine
 * data when opened, and redraws the window from sdGuildManager when ReflashUI is called. The
 * redraw covers the guild name, contribution, the three "my mine" slots and the guild rank buff.
 * ActiveGuildMineWnd runs InitGUI on first use, so the cached fields stay null until the window
 * has been activated once. The refresh methods first check their widget for null. While the object
 * is active, Update also watches for a short weekly result window and then asks once more for
 * guild info.
 */
using System;
using UnityEngine;

public class sdGuildMineWnd : MonoBehaviour 
{
    private bool m_bInitGUI = false;
    private GameObject m_preWnd;

    // 工会名称
    private GameObject lbGuildName;
    // 工会贡献
    private GameObject lbGuildContribution;
    // 我的占领
    private GameObject myMine0;    
    private GameObject myMine1;         
    private GameObject myMine2;
    // 界面特效
    private GameObject wndEffect;
    // 公会排名Buff
    private GameObject ownGuildRank;
    /// <summary>
    /// isSend is set in Update and never cleared in this class, so that extra guild info request
    /// goes out at most once per instance.
    /// </summary>
    private bool isSend;

	void Awake () 
    {
	}
		
    void Start()
    {
    }

    void Update()
    {
        if (this.gameObject.activeSelf && !isSend)
        {
            bool iFlag = IsInWeekendResultTime();
            if (iFlag)
            {
                isSend = true;
                sdGuildMsg.Send_CSID_GUILD_INFO_REQ();
            }
        }               

    }

    private bool IsInWeekendResultTime()
    {
      	bool ret =false; 

        // Uses the server's date and time, not the device clock.
        DateTime dt = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;
        string time = sdConfDataMgr.Instance().GetConfigStringValue("guildmineResultTime").ToString();
        if (time != string.Empty)
        {
            // The config is read as "day-HH:MM:SS-HH:MM:SS" and split on '-'. The day is made
            // non-negative, and 7 or more maps to 0, which DayOfWeek treats as Sunday.
            string[] param = time.Split('-');
            int dayOfWeek = int.Parse(param[0]);
            dayOfWeek = Math.Abs(dayOfWeek);
            dayOfWeek = dayOfWeek >= 7 ? 0 : dayOfWeek;
            string startTime = param[1];
            string endTime = param[2];
            
            if (dt.DayOfWeek == (DayOfWeek)dayOfWeek)
            {
                string[] startParts = startTime.Split(':');
                string[] endParts = endTime.Split(':');
                DateTime st = new DateTime(dt.Year, dt.Month, dt.Day, int.Parse(startParts[0]), int.Parse(startParts[1]), int.Parse(startParts[2]));
                DateTime end = new DateTime(dt.Year, dt.Month, dt.Day, int.Parse(endParts[0]), int.Parse(endParts[1]), int.Parse(endParts[2]));
                // The result is true only on that weekday and strictly inside the two minutes
                // after the end time. An end of 21:00:00 matches from just after 21:00:00 until
                // just before 21:02:00.
                DateTime maxEnd = end.AddMinutes(2);
                if (dt > end && dt < maxEnd)
                {
                    ret = true;
                }
            }
        }
        return ret;
    }    

    private void OnClick()
    {
    }
	    
    /// <summary>
    ///  初始化GUI
    /// </summary>
    public void InitGUI()
    {
        lbGuildName = this.gameObject.transform.FindChild("mines/guildName/lbGuildName").gameObject;

        lbGuildContribution = this.gameObject.transform.FindChild("Coin2/bg_guildgx/label_money").gameObject;

        myMine0 = this.gameObject.transform.FindChild("bottom/mymine0").gameObject;
        myMine1 = this.gameObject.transform.FindChild("bottom/mymine1").gameObject;
        myMine2 = this.gameObject.transform.FindChild("bottom/mymine2").gameObject;

        wndEffect = this.gameObject.transform.FindChild("Effect").gameObject;

        ownGuildRank = this.gameObject.transform.FindChild("ownGuildRank").gameObject;

        if (lbGuildName != null)
        {
            lbGuildName.GetComponent<UILabel>().text = string.Empty;
        }
        
        m_bInitGUI = true;
    }

    /// <summary>
    ///  显示GuildMine界面
    /// </summary>   
    public void ActiveGuildMineWnd(GameObject PreWnd)
    {
        // InitGUI also re-runs when the cached name label compares as null, even if it ran before.
        if (!m_bInitGUI || lbGuildName == null)
        {
            InitGUI();
        }

        m_preWnd = PreWnd;

        ShowWndEffect(true);

        sdGuildMsg.Send_CSID_GUILD_INFO_REQ();

        // Mine lists are requested for slots 1, 2 and 3, the same slots UpdateMyMineUI refreshes.
        sdGuildMineMsg.Send_CS_GUILD_MINE_LIST_REQ(1);
        sdGuildMineMsg.Send_CS_GUILD_MINE_LIST_REQ(2);
        sdGuildMineMsg.Send_CS_GUILD_MINE_LIST_REQ(3);
    }

    /// <summary>
    ///  刷新我的占领面板
    /// </summary>
    public void UpdateMyMineUI()
    {
        // Slot numbers are one-based, while the objects are named mymine0 to mymine2.
        if (myMine0 != null)
        {
            myMine0.GetComponent<sdGuildMineMyCave>().ReflashUI(1);
        }

        if (myMine1 != null)
        {
            myMine1.GetComponent<sdGuildMineMyCave>().ReflashUI(2);
        }

        if (myMine2 != null)
        {
            myMine2.GetComponent<sdGuildMineMyCave>().ReflashUI(3);
        }
    }

    /// <summary>
    ///  刷新界面
    /// </summary>
    public void ReflashUI()
    {
        if (lbGuildName != null)
        {
            lbGuildName.GetComponent<UILabel>().text = Singleton<sdGuildManager>.Instance.m_name;
        }

        ReflashGx();
                
        UpdateMyMineUI();
        
        ReflashGuildMineRankInfo();
    }

    public void ReflashGx()
    {
        if (lbGuildContribution != null)
        {
            // Contribution is cast to int and coloured by tier: 100,000 to 999,999 green,
            // 1,000,000 to 9,999,999 blue, and 10,000,000 and above purple. Each tier is prefixed
            // with an NGUI "[hex]" colour tag.
            int num = (int)Singleton<sdGuildManager>.Instance.m_contribution;
            string resultStr = string.Empty;
            if (num >= 100000 && num < 1000000)
            {
                Color color = new Color(45 / 255.0f, 210 / 255.0f, 18 / 255.0f, 1);
                resultStr = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(color), num.ToString("#,###"));
            }
            else if (num >= 1000000 && num < 10000000)
            {
                Color color = new Color(0.0f, 144 / 255.0f, 1, 1);
                resultStr = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(color), num.ToString("#,###"));
            }
            else if (num >= 10000000)
            {
                Color color = new Color(164 / 255.0f, 84 / 255.0f, 254 / 255.0f, 1);
                resultStr = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(color), num.ToString("#,###"));
            }
            else if (num != 0)
            {
                // "#,###" groups thousands, so 12345 becomes "12,345". It prints nothing for zero,
                // which is why zero falls through to plain ToString below.
                resultStr = num.ToString("#,###");
            }
            else
            {
                resultStr = num.ToString();
            }
            lbGuildContribution.GetComponent<UILabel>().text = resultStr;
        }
    }

    /// <summary>
    ///  显示 隐藏 特效
    /// </summary>
    /// <param name="bShow"></param>
    public void ShowWndEffect(bool bShow)
    {
        if (wndEffect != null)
        {
            wndEffect.SetActive(bShow);
        }
    }

    /// <summary>
    /// 刷新公会排名信息
    /// </summary>
    public void ReflashGuildMineRankInfo()
    {
        if (ownGuildRank)
        {
            GameObject goBuff = ownGuildRank.transform.FindChild("buff").gameObject;
            GameObject goBuffMask = ownGuildRank.transform.FindChild("add").gameObject;
            GameObject goBuffNoEffect = ownGuildRank.transform.FindChild("non").gameObject;
            GameObject goRank = ownGuildRank.transform.FindChild("rank").gameObject;
            if (goRank)
            {
				// The manager's rank value is shown plus one, so 0 displays as 第1名. The number is
				// wrapped in a yellow colour tag and the rest in white.
				goRank.GetComponent<UILabel>().text = "第" + "[FFEE00]" + (Singleton<sdGuildManager>.Instance.m_MineSelfGuildRank + 1) + "[FFFFFF]名";
            }

            // m_MineBuff is scaled by 100/10000 with integer division, so 3000 gives 30 and 1050
            // gives 10. Negative results are clamped to 0.
            int buffPercent = Singleton<sdGuildManager>.Instance.m_MineBuff  * 100 / 10000;                        
            if (buffPercent <= 0)
            {
                buffPercent = 0;
            }

            if (buffPercent == 0 && goBuffMask && goBuff)
            {
                goBuffMask.SetActive(false);
                goBuff.SetActive(false);
            }
            else if (buffPercent == 10 || buffPercent == 30 || buffPercent == 50)
            {
                goBuffMask.SetActive(true);
                goBuff.SetActive(true);
                goBuff.GetComponent<UISprite>().spriteName = buffPercent.ToString();
            }
            else
            {
                goBuffMask.SetActive(false);
                goBuff.SetActive(false);
            }          
        }
    }
}
