/*
 * Builds and refreshes the guild boss list window: one sdGuildBossCard for each configured boss
 * template, cloned from a template card and laid out in a horizontal row. Each activation stores
 * the previous window, refreshes every card, resets the scroll view and updates the guild activity
 * label. The card table only grows; cards beyond the config count are renamed and hidden. The
 * paths of the first four cards are written into sdGuildBossControl.btns for the list's show
 * animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class sdGuildBossListWnd : MonoBehaviour
{
    public GameObject m_preWnd; //前一个界面
    public GameObject Label_activity;
    public GameObject bossCard;
    /// <summary>
    /// Card table keyed by list position (0, 1, 2 and so on).
    /// </summary>
    Hashtable bossCardList = new Hashtable();
    // Use this for initialization
    void Awake()
    {
        // Keeps the activity label in step whenever the guild manager raises RefreshBaseInfo.
        Singleton<sdGuildManager>.Instance.RefreshBaseInfo += RefreshActivity;
    }

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnClick()
    {
    }

    /// <summary>
    /// Cards are refreshed before the scroll view is reset, so the reset sees the current set of
    /// cards.
    /// </summary>
    public void ActiveGuildBossListWnd(GameObject PreWnd)
    {
        m_preWnd = PreWnd;
        RefreshBossCardList();
        ResetScrollView();
        RefreshActivity();
    }

    //刷新列表
    public void RefreshBossCardList()
    {
        // Without a template card, the list is not built or refreshed.
        if (bossCard == null)
        {
            return;
        }
        List<GuildBossLevelItem> bossList = sdConfDataMgr.Instance().m_guildBossLevelDB;
        int iActualCount = bossList.Count;
        int iRealCount = bossCardList.Count;
        // Example: 5 configured bosses and 3 cards create 2 more, with index 3 and 4, at x offsets
        // 1050 and 1400 from the template card's position.
        if (iActualCount > iRealCount) //需要动态创建
        {
            int needCreateCount = iActualCount - iRealCount;
            for (int i = 0; i < needCreateCount; i++)
            {
                GameObject newCard = Instantiate(bossCard) as GameObject;
                newCard.GetComponent<sdGuildBossCard>().index = iRealCount;
                newCard.transform.parent = bossCard.transform.parent;
                newCard.transform.localPosition = bossCard.transform.localPosition;
                newCard.transform.localScale = bossCard.transform.localScale;
                Vector3 v3 = newCard.transform.localPosition;
                int iMove = iRealCount * 350;
                v3.x += iMove;
                newCard.transform.localPosition = v3;
                // Keys are consecutive ints from 0; the update loop looks cards up by key,
                // so config entries map to cards by index.
                bossCardList.Add(bossCardList.Count, newCard.GetComponent<sdGuildBossCard>());
                iRealCount++;
            }
        }
        // Counts the cards updated so far; only the first four are stored for the show animation.
        int j = 0; //用于更新
        for (int i = 0; i < bossList.Count; i++)
        {
            var boss = bossList[i];
            if (bossCardList.ContainsKey(i))
            {
                sdGuildBossCard tempCard = bossCardList[i] as sdGuildBossCard;
                // The name includes the TID, so the paths in btns point at a specific boss card.
                tempCard.gameObject.name = "GuildBossCard" + boss.iTID.ToString();

                //创建第一界面的教学脚本
                if (j <= 3)
                {
                    sdGuildBossControl.btns[j] = "myBossList/" + tempCard.gameObject.name;
                    j++;
                }

                tempCard.ReflashCardUI(boss.iTID);
            }
        }
        // Cards beyond the config count are renamed and hidden with TID 0, which also clears their
        // state.
        for (int k = bossList.Count; k < bossCardList.Count; k++) //多余的要更新
        {
            sdGuildBossCard tempCard = bossCardList[k] as sdGuildBossCard;
            tempCard.gameObject.name = "GuildBossCardClosed";
            tempCard.ReflashCardUI(0);
        }
    }
    //设置scrollView
    public void ResetScrollView()
    {
        if (bossCard != null) //重置scrollView位置
        {
            // Requires the template card's parent to carry a UIScrollView.
            bossCard.transform.parent.GetComponent<UIScrollView>().ResetPosition();
        }
    }
    //刷新最新公会活跃度
    public void RefreshActivity()
    {
        if (Label_activity != null)
        {
            Label_activity.GetComponent<UILabel>().text = Singleton<sdGuildManager>.Instance.m_activity.ToString();
        } 
    }

    //列表显示完全时
    public void OnShowWndAniFinish()
    {
        // Turns off the small loading indicator, which is meant to happen when the list finishes
        // showing.
        sdUILoading.ActiveSmallLoadingUI(false, 60f);
    }
}
