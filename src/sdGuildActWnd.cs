/*
 * Runs the guild activity list window. Awake wires the close button and the grey backdrop to close
 * it. ActiveActBaseWnd sends a guild detail request, rebuilds the list and starts the show
 * animation. RefreshActListPage keeps a growing pool of sdGuildActCard clones of m_actItem and
 * deals config rows to it, open-today rows first, then closed rows, and hides spare cards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class sdGuildActWnd : MonoBehaviour
{
    public GameObject m_actItem;

    /// <summary>
    /// Pool of cards keyed by insertion order 0, 1, 2 and so on, so a SortedList over it enumerates
    /// cards left to right; cards are added and never removed.
    /// </summary>
    private Hashtable actItemList = new Hashtable();

    private void Awake()
    {
        // Finds the window by its clone name, so the instance must carry that name and these child
        // paths.
        var wnd = GameObject.Find("GuildAct(Clone)");
        var closeButton = wnd.transform.FindChild("ActFrame").FindChild("btn_ActClose").gameObject;
        UIEventListener.Get(closeButton).onClick = Close_wnd;
        var greyBackground = wnd.transform.FindChild("bg_grey").gameObject;
        UIEventListener.Get(greyBackground).onClick = Close_wnd;
   }

    private void Close_wnd(GameObject obj)
    {
        Singleton<sdUICharacter>.Instance.ShowGuildActWnd(false);
    }

    // Use this for initialization
    private void Start ()
    {
	
	}
	
	// Update is called once per frame
	private void Update ()
    {
	    	
	}

    private void OnClick()
    {

    }

    public void ActiveActBaseWnd()
    {
        sdGuildMsg.Send_CSID_GUILD_DETAIL_REQ();
        RefreshActListPage();
        
        string[] wndPaths = {"Actpanel/item0", "Actpanel/item1", "Actpanel/item2", "Actpanel/item3"};
        string[] hideWndPaths = {"Actpanel"};
        WndAni.ShowWndAni2(gameObject, wndPaths, hideWndPaths);
    }

    public void RefreshActListPage()
    {
        if (m_actItem == null)
        {
            return;
        }
        List<ActCenterItem> dbList = sdConfDataMgr.Instance().m_guildActDB;
        int dbCount = dbList.Count;
        int itemCount = actItemList.Count;
        // Only the shortfall is cloned: with 5 rows and 3 cards, 2 clones get index 3 and 4 and
        // sit 828 and 1104 units right of the template.
        if (dbCount > itemCount)            //  不够的要补
        {
            dbCount -= itemCount;
            for (int i = 0; i < dbCount; ++i)
            {
                GameObject go = Instantiate(m_actItem) as GameObject;
                go.SetActive(true);
                go.name = "item" + i;
                go.GetComponent<sdGuildActCard>().index = itemCount;
                go.transform.parent = m_actItem.transform.parent;
                go.transform.localPosition = m_actItem.transform.localPosition;
                go.transform.localScale = m_actItem.transform.localScale;
                Vector3 pos = go.transform.localPosition;
                int add = itemCount * 276;
                pos.x = pos.x + add;
                go.transform.localPosition = pos;

                actItemList.Add(actItemList.Count, go.GetComponent<sdGuildActCard>());
                ++itemCount;
            }
        }
        // Server time decides which weekday flag applies; Sunday maps to iOpenTime7 and Monday to
        // iOpenTime1.
        DateTime anow = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;
        DayOfWeek dayWeek = anow.DayOfWeek;
        int weekisOpen = 0;
        // One enumerator is shared by all three passes, so cards are dealt in order: open rows,
        // then closed rows, then leftovers. Rows A open, B closed and C open give card 0 A, card 1
        // C and card 2 B in gray.
        IDictionaryEnumerator enumerator = new SortedList(actItemList).GetEnumerator();
        for (int i = 0; i < dbList.Count; ++i)
        {
            ActCenterItem info = dbList[i];
            if (dayWeek == DayOfWeek.Sunday)
            {
                weekisOpen = info.iOpenTime7;
            }
            else if (dayWeek == DayOfWeek.Monday)
            {
                weekisOpen = info.iOpenTime1;
            }
            else if (dayWeek == DayOfWeek.Tuesday)
            {
                weekisOpen = info.iOpenTime2;
            }
            else if (dayWeek == DayOfWeek.Wednesday)
            {
                weekisOpen = info.iOpenTime3;
            }
            else if (dayWeek == DayOfWeek.Thursday)
            {
                weekisOpen = info.iOpenTime4;
            }
            else if (dayWeek == DayOfWeek.Friday)
            {
                weekisOpen = info.iOpenTime5;
            }
            else if (dayWeek == DayOfWeek.Saturday)
            {
                weekisOpen = info.iOpenTime6;
            }
            // Only 1 counts as open here and only 0 as closed below, so a row with any other flag
            // value gets no card.
            if (weekisOpen == 1)
            {
                if (enumerator.MoveNext())
                {
                    sdGuildActCard card = enumerator.Value as sdGuildActCard;
                    card.ReflashCardUI(info.iUID, false);
                }
            }
        }

        for (int i = 0; i < dbList.Count; ++i)
        {
            ActCenterItem info = dbList[i];
            if (dayWeek == DayOfWeek.Sunday)
            {
                weekisOpen = info.iOpenTime7;
            }
            else if (dayWeek == DayOfWeek.Monday)
            {
                weekisOpen = info.iOpenTime1;
            }
            else if (dayWeek == DayOfWeek.Tuesday)
            {
                weekisOpen = info.iOpenTime2;
            }
            else if (dayWeek == DayOfWeek.Wednesday)
            {
                weekisOpen = info.iOpenTime3;
            }
            else if (dayWeek == DayOfWeek.Thursday)
            {
                weekisOpen = info.iOpenTime4;
            }
            else if (dayWeek == DayOfWeek.Friday)
            {
                weekisOpen = info.iOpenTime5;
            }
            else if (dayWeek == DayOfWeek.Saturday)
            {
                weekisOpen = info.iOpenTime6;
            }
            if (weekisOpen == 0)
            {
                if (enumerator.MoveNext())
                {
                    sdGuildActCard card = enumerator.Value as sdGuildActCard;
                    card.ReflashCardUI(info.iUID, true);
                }
            }
        }

        // Cards left over are cleared and hidden by passing ID 0.
        while (enumerator.MoveNext())
        {
            sdGuildActCard card = enumerator.Value as sdGuildActCard;
            card.ReflashCardUI(0, false);
        }

        // The template's parent is expected to hold the UIScrollView, whose position is reset
        // after the content changes.
        Transform tran = m_actItem.transform.parent;
        UIScrollView scrollview = tran.GetComponent<UIScrollView>();
        scrollview.ResetPosition();
    }

    /// <summary>
    /// Hides the small loading indicator once the show animation has finished.
    /// </summary>
    public void OnShowWndAniFinish()
    {
        sdUILoading.ActiveSmallLoadingUI(false, 60f);
    }
}
