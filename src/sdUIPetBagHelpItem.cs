/*
 * Backs one clickable entry in the pet bag help list. A window sets its ID and required level
 * through SetPetHelpID, which also picks the label text. A click either shows a level warning or
 * hands the ID to sdUIActCard.OnClickActCard and then closes the pet list, pet bag and help
 * windows. The static bNeedCloseWnd flag is reset to true before each hand-off and read right
 * after that call returns, so code run during the call can set it false to keep the windows open.
 */
using UnityEngine;

public class sdUIPetBagHelpItem : MonoBehaviour 
{
    /// <summary>
    /// Identifier passed to sdUIActCard.OnClickActCard on click; SetPetHelpID also uses it to
    /// choose the label text.
    /// </summary>
    public int m_iHelpID;
    /// <summary>
    /// Minimum main-character level for a click to go through; a character below it gets a warning
    /// instead.
    /// </summary>
    public int m_iOpenLevel;
    /// <summary>
    /// Object carrying the UILabel whose text SetPetHelpID replaces; it must have a UILabel, or
    /// GetComponent returns null and setting text throws.
    /// </summary>
    public GameObject name;

	public sdUIPetBagHelpItem()
	{
		
	}

	/// <summary>
	/// Shared by every item. OnClick sets it to true before calling sdUIActCard.OnClickActCard and
	/// closes the windows only if it is still true afterwards.
	/// </summary>
	public static bool bNeedCloseWnd = true;
    // Use this for initialization
    void Awake () 
    {
	
	}

    void Start()
    {
	    
    }
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    /// <summary>
    /// Click handler that ignores clicks while the item's object is inactive. Example: with
    /// m_iOpenLevel 20 and a level-15 character, only the warning shows and nothing closes.
    /// </summary>
    void OnClick()
    {
        if (!gameObject.activeSelf)
        {
            return;
        }
        if (Singleton<sdGlobalDatabase>.Instance.mainChar.Level < m_iOpenLevel)
        {
            // The message embeds the required level and is shown in yellow; the early return skips
            // the flag reset, so bNeedCloseWnd keeps its previous value.
            string buff = string.Format("角色需要達到{0}級才能進入該系統", m_iOpenLevel);
            Singleton<sdUICharacter>.Instance.ShowMsgLine(buff, MSGCOLOR.Yellow);
            return;
        }
		// Reset before each hand-off so that a false left over from an earlier click does not keep
		// the windows open this time.
		bNeedCloseWnd = true;
        sdUIActCard.OnClickActCard(m_iHelpID);

		if( bNeedCloseWnd )
		{
        OnClickCloseWnd();
		}
    }

    /// <summary>
    /// Closes whichever pet windows are active, each checked on its own. The pet list first resets
    /// its drag panel and destroys its cards, then animates out over 0.2 seconds. The bag window
    /// hides at once, the help window hides through HideWndAni3 with zero delay, and the role
    /// window is hidden last in every case.
    /// </summary>
    public void OnClickCloseWnd()
    {

        if (sdUIPetControl.m_UIPetListPnl != null && sdUIPetControl.m_UIPetListPnl.activeSelf)
        {
            sdUIPetListPnl petListPnl = sdUIPetControl.m_UIPetListPnl.GetComponent<sdUIPetListPnl>();

            if (petListPnl != null)
            {
                petListPnl.ResetDragPnlPos();
                petListPnl.DestoryAllPetCard();
            }
      
            WndAni.HideWndAni(


                sdUIPetControl.m_UIPetListPnl,
                true,
                "w_black",
                0.2f);

            // The window that opened the pet list is shown again unless the pet control reports a
            // return to level preparation; this needs both the list component and a stored
            // previous window.
            if (!Singleton<sdUIPetControl>.Instance.IsReturnLevelPrepare() && petListPnl != null && petListPnl.m_preWnd != null)
            {
                petListPnl.m_preWnd.SetActive(true);
            }
        }

        if (sdUIPetControl.m_UIPetBagWnd != null && sdUIPetControl.m_UIPetBagWnd.activeSelf)
        {
            WndAni.HideWndAniImm(sdUIPetControl.m_UIPetBagWnd, false);
        }

        if (sdUIPetControl.m_UIPetBagHelpWnd != null && sdUIPetControl.m_UIPetBagHelpWnd.activeSelf)
        {
            WndAni.HideWndAni3(sdUIPetControl.m_UIPetBagHelpWnd,0.0f);
        }

        Singleton<sdUICharacter>.Instance.HideRoleWnd();
    }

    /// <summary>
    /// Stores the ID and level, then sets the label from a fixed chain of checks for IDs 1001
    /// through 1023. Some texts are wrapped in [u]...[/u] tags and others are plain.
    /// </summary>
    public void SetPetHelpID(int iFromID, int iOpenLevel)
    {
        m_iHelpID = iFromID;
        m_iOpenLevel = iOpenLevel;
        if (m_iHelpID == 1001)
        {
            name.GetComponent<UILabel>().text = "[u]地城深淵[/u]";
        }
        else if (m_iHelpID == 1002)
        {
            name.GetComponent<UILabel>().text = "[u]魔王城堡[/u]";
        }
        else if (m_iHelpID == 1003)
        {
            name.GetComponent<UILabel>().text = "[u]戰魂試煉[/u]";
        }
        else if (m_iHelpID == 1004)
        {
            name.GetComponent<UILabel>().text  ="[u]金錢試煉[/u]";
        }
        else if (m_iHelpID == 1005)
        {
            name.GetComponent<UILabel>().text = "[u]裝備試煉[/u]";
        }
        else if (m_iHelpID == 1006)
        {
            name.GetComponent<UILabel>().text = "[u]生死亂鬥[/u]";
        }
        else if (m_iHelpID == 1007)
        {
            name.GetComponent<UILabel>().text = "[u]封魔塔[/u]";
        }
        else if (m_iHelpID == 1008)
        {
            name.GetComponent<UILabel>().text = "[u]組隊副本[/u]";
        }
        else if (m_iHelpID == 1009)
        {
            name.GetComponent<UILabel>().text = "[u]英雄榜[/u]";
        }
        else if (m_iHelpID == 1010)
        {
            name.GetComponent<UILabel>().text = "[u]競技場[/u]";
        }
        else if (m_iHelpID == 1011)
        {
            name.GetComponent<UILabel>().text = "切磋系統";
        }
        else if (m_iHelpID == 1012)
        {
            name.GetComponent<UILabel>().text = "[u]巔峰對決[/u]";
        }
        else if (m_iHelpID == 1013)
        {
            name.GetComponent<UILabel>().text = "開服獎勵";
        }
        else if (m_iHelpID == 1014)
        {
            name.GetComponent<UILabel>().text = "開服基金";
        }
        else if (m_iHelpID == 1015)
        {
            name.GetComponent<UILabel>().text = "首充好禮";
        }
        else if (m_iHelpID == 1016)
        {
            name.GetComponent<UILabel>().text = "離線獎勵";
        }
        else if (m_iHelpID == 1017)
        {
            name.GetComponent<UILabel>().text = "[u]戰魂探寶[/u]";
        }
        else if (m_iHelpID == 1018)
        {
            name.GetComponent<UILabel>().text = "[u]熔煉爐[/u]";
        }
        else if (m_iHelpID == 1019)
        {
            name.GetComponent<UILabel>().text = "[u]召喚祭壇[/u]";
        }
        else if (m_iHelpID == 1020)
        {
            name.GetComponent<UILabel>().text = "金寶箱";
        }
        else if (m_iHelpID == 1021)
        {
            name.GetComponent<UILabel>().text = "銀寶箱";
        }
        else if (m_iHelpID == 1022)
        {
            name.GetComponent<UILabel>().text = "木寶箱";
        }
        else if (m_iHelpID == 1023)
        {
            name.GetComponent<UILabel>().text = "[u]神秘商店[/u]";
        }
        else
        {
            // Reached for any ID outside 1001 to 1023, for example 0 or 2000.
            name.GetComponent<UILabel>().text = "其他途徑";
        }
    }
}
