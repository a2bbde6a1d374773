/*
 * Drives a world-boss bullet-comment overlay each frame while its GameObject is active. When
 * bullets are enabled and the world-boss status is 2, it requests more entries from the server on
 * a timer. It turns queued damage records in sdActGameMgr.m_listWBBullet into labels cloned from
 * templates: scrolling ones across four lanes from the head of the queue, and stacked up/down ones
 * from its tail. Per-lane cooldowns in milliseconds count down by unscaled frame time.
 * SelectLineItem and SelectUpOrDownItem write iLineIndex and iUpDown, which the Create methods
 * read, so a selection must come before each creation. Leaving that state destroys the clones and
 * hides the panel.
 */
using UnityEngine;

using System;
using System.Collections.Generic;

/// <summary>
/// Cooldown slot for one display lane: iMTime is the remaining milliseconds until the lane is free,
/// and iType is the barrage type code that InitTxtItem assigns.
/// </summary>
public class SWBBulletTxtItem
{
    public int iType = 1001;
    public int iMTime = 0;
}
public class sdUIWorldBossBullet : MonoBehaviour {

    public GameObject BulletPnl;
    public GameObject lbMessageMove;
    public GameObject lbMessageUp;
    public GameObject lbMessageDown;

    public GameObject btnBullet;

    public SWBBulletTxtItem m_LineItem0 = new SWBBulletTxtItem();
    public SWBBulletTxtItem m_LineItem1 = new SWBBulletTxtItem();
    public SWBBulletTxtItem m_LineItem2 = new SWBBulletTxtItem();
    public SWBBulletTxtItem m_LineItem3 = new SWBBulletTxtItem();

    public SWBBulletTxtItem m_UpItem = new SWBBulletTxtItem();
    public SWBBulletTxtItem m_DownItem = new SWBBulletTxtItem();

    /// <summary>
    /// Per-lane threshold, indexed by iLineIndex. A lane may take a new scrolling message once its
    /// remaining cooldown is at or below this many ms, so consecutive messages overlap; e.g. lane 1
    /// accepts at 3000 or less.
    /// </summary>
    public int[] m_iLeftTime = new int[] {2500,3000,2250,2750}; 

    /// <summary>
    /// Vertical spacing in local units between the four scroll lanes, and between stacked lines of
    /// one up/down message.
    /// </summary>
    public int m_iLineHeightVal = 38;
    public int m_iUpHeightVal = 45;

    /// <summary>
    /// Seconds since the last bullet request; starting at 20 makes the first eligible frame send a
    /// request at once.
    /// </summary>
    private float fTime = 20.0f;
    /// <summary>
    /// Lane picked by SelectLineItem (0 to 3). It also sets the y offset in CreateLineMoveItem and
    /// the barrage type 1001 + index.
    /// </summary>
    private int iLineIndex = 0;
    /// <summary>
    /// 0 selects the up slot and 1 the down slot; set by SelectUpOrDownItem, read by
    /// CreateUpDownItem.
    /// </summary>
    private int iUpDown = 0;
    /// <summary>
    /// Clones made by the latest CreateUpDownItem call, which clears this list first.
    /// </summary>
    private List<GameObject> m_txtListItem = new List<GameObject>();

    /// <summary>
    /// Static, so the value is shared by every instance; it gates the whole overlay and the btnWord
    /// child shown by SetBulletOpenUI.
    /// </summary>
    public static bool m_bBulletOpen = true;

    void Awake()
    {

    }

    void Start()
    {

    }

    void Update()
    {
        if (this.gameObject.activeSelf == true)
        {
            int iWorldBossStatus = Singleton<sdActGameMgr>.Instance.m_WorldBossInfo.m_Status;

            // Frame time in whole milliseconds, unaffected by Time.timeScale; truncation means a
            // frame under 1 ms subtracts nothing.
            int iTimes = (int)(Time.unscaledDeltaTime * 1000);

            if (m_bBulletOpen == true && iWorldBossStatus == 2)
            {
                // Requests happen only while fewer than 10 entries are queued, and at most once
                // per 20 s of unscaled time. The timer does not advance while the queue is full.
                if (Singleton<sdActGameMgr>.Instance.m_listWBBullet.Count < 10)
                {
                    if (fTime >= 20.0f)
                    {
                        sdActGameMsg.Send_CS_WB_BULLET_SCREEN_REQ();

                        fTime = 0.0f;
                    }

                    fTime += Time.unscaledDeltaTime;
                }

                // On the first frame in this state, cooldowns are reset and leftover clones are
                // removed before the panel is shown.
                if (BulletPnl != null && BulletPnl.activeSelf == false)
                {
                    InitTxtItem();
                    DestoryAllBulletItem();
                    BulletPnl.SetActive(true);
                }

                // Each cooldown counts down and is clamped at 0, which SelectUpOrDownItem relies
                // on because it tests for exactly 0.
                if (m_LineItem0.iMTime > 0)
                {
                    m_LineItem0.iMTime -= iTimes;
                    if (m_LineItem0.iMTime < 0)
                    {
                        m_LineItem0.iMTime = 0;
                    }
                }

                if (m_LineItem1.iMTime > 0)
                {
                    m_LineItem1.iMTime -= iTimes;
                    if (m_LineItem1.iMTime < 0)
                    {
                        m_LineItem1.iMTime = 0;
                    }
                }

                if (m_LineItem2.iMTime > 0)
                {
                    m_LineItem2.iMTime -= iTimes;
                    if (m_LineItem2.iMTime < 0)
                    {
                        m_LineItem2.iMTime = 0;
                    }
                }

                if (m_LineItem3.iMTime > 0)
                {
                    m_LineItem3.iMTime -= iTimes;
                    if (m_LineItem3.iMTime < 0)
                    {
                        m_LineItem3.iMTime = 0;
                    }
                }

                if (m_UpItem.iMTime > 0)
                {
                    m_UpItem.iMTime -= iTimes;
                    if (m_UpItem.iMTime < 0)
                    {
                        m_UpItem.iMTime = 0;
                    }
                }

                if (m_DownItem.iMTime > 0)
                {
                    m_DownItem.iMTime -= iTimes;
                    if (m_DownItem.iMTime < 0)
                    {
                        m_DownItem.iMTime = 0;
                    }
                }

                // The lane with the smallest cooldown is tried. It is used once that cooldown
                // reaches its m_iLeftTime threshold, and it consumes the oldest entry at index 0.
                SWBBulletTxtItem LineItem = SelectLineItem();
                if (LineItem != null)
                {
                    if (LineItem.iMTime <= m_iLeftTime[iLineIndex])
                    {
                        int iMoveBulletListCnt = Singleton<sdActGameMgr>.Instance.m_listWBBullet.Count;
                        if (iMoveBulletListCnt > 0)
                        {
                            SWBBulletScreenItem MoveItem = Singleton<sdActGameMgr>.Instance.m_listWBBullet[0];
                            GameObject LineMoveObj = CreateLineMoveItem();
                            if (MoveItem != null && LineMoveObj != null)
                            {
                                // The barrage type is 1001 plus the lane, so each lane reads its
                                // own color, font size, speed and text pool.
                                WorldBossBarrage info = sdConfDataMgr.Instance().GetWorldBossBarrageByType(1001 + iLineIndex);
                                string sTxt = info.strFontColor + "【" + MoveItem.strName + "】輸出了" + MoveItem.iDamage.ToString() + "點傷害，";
                                int iTxt = UnityEngine.Random.Range(0, info.listTxt.Count);
                                sTxt += info.listTxt[iTxt];
                                LineMoveObj.GetComponent<UILabel>().text = sTxt;
                                LineMoveObj.GetComponent<UILabel>().fontSize = info.iFontSize;

                                // The tween slides the label left from its lane position until its
                                // right edge passes x = -640; e.g. a label 300 wide ends at x =
                                // -940.
                                int iToX = -640 - LineMoveObj.GetComponent<UILabel>().width;
                                LineMoveObj.GetComponent<TweenPosition>().from = new Vector3(LineMoveObj.transform.localPosition.x,
                                                                                            LineMoveObj.transform.localPosition.y, 0);
                                LineMoveObj.GetComponent<TweenPosition>().to = new Vector3(iToX,
                                                                                            LineMoveObj.transform.localPosition.y, 0);
                                LineMoveObj.GetComponent<TweenPosition>().duration = (info.iSpeedTime/1000.0f);

                                // Life outlasts the tween by 0.5 s, so sdAutoDestory removes the
                                // clone only after it has scrolled off.
                                LineMoveObj.GetComponent<sdAutoDestory>().Life = (info.iSpeedTime / 1000.0f) + 0.5f;

                                LineMoveObj.SetActive(true);

                                // The lane's cooldown becomes the full scroll time; e.g. with lane
                                // 0's 2500 threshold and a 5000 ms speed, the next message on that
                                // lane starts 2500 ms later.
                                LineItem.iMTime = info.iSpeedTime;

                                Singleton<sdActGameMgr>.Instance.m_listWBBullet.RemoveAt(0);

                            }
                        }
                    }
                }

                // Up/down messages take the newest entry, from the end of the queue, whenever
                // either slot's cooldown is 0. The type is 1005 or 1006 because the integer
                // Random.Range excludes its upper bound.
                SWBBulletTxtItem UpOrDownItem = SelectUpOrDownItem();
                if (UpOrDownItem != null)
                {
                    int iMoveBulletListCnt = Singleton<sdActGameMgr>.Instance.m_listWBBullet.Count;
                    if (iMoveBulletListCnt > 0)
                    {
                        SWBBulletScreenItem FontItem = Singleton<sdActGameMgr>.Instance.m_listWBBullet[iMoveBulletListCnt - 1];
                        int iType = UnityEngine.Random.Range(1005, 1007);
                        WorldBossBarrage info = sdConfDataMgr.Instance().GetWorldBossBarrageByType(iType);
                        if (info != null)
                        {
                            // One clone is made per iFontLine. If none are made, the count check
                            // below skips display and the entry stays queued.
                            CreateUpDownItem(info.iFontLine);
                        }

                        if (FontItem != null && info != null && m_txtListItem.Count > 0)
                        {
                            string sTxt = info.strFontColor + "【" + FontItem.strName + "】輸出了" + FontItem.iDamage.ToString() + "點傷害，";
                            int iTxt = UnityEngine.Random.Range(0, info.listTxt.Count);
                            sTxt += info.listTxt[iTxt];


                            // Every line shows the same text. E.g. iFontTime 4000 gives a
                            // TweenAlpha delay of 3 s and a Life of 4.5 s, so fading starts 1 s
                            // before the display time ends.
                            for (int i = 0; i < m_txtListItem.Count; i++)
                            {
                                m_txtListItem[i].GetComponent<UILabel>().text = sTxt;

                                m_txtListItem[i].GetComponent<UILabel>().fontSize = info.iFontSize;

                                float fTime = (info.iFontTime/1000.0f);

                                m_txtListItem[i].GetComponent<TweenAlpha>().delay = fTime - 1.0f;
                                m_txtListItem[i].GetComponent<sdAutoDestory>().Life = fTime + 0.5f;

                                m_txtListItem[i].SetActive(true);

                                TweenScale[] ts = m_txtListItem[i].GetComponents<TweenScale>();
                                // The clone is expected to carry exactly three TweenScale
                                // components. Type 1005 restarts the first one from factor 0, and
                                // 1006 restarts the second and third; any other count plays none.
                                if (iType == 1005 && ts.Length == 3)
                                {
                                    ts[0].tweenFactor = 0;
                                    ts[0].PlayForward();
                                }
                                else if (iType == 1006 && ts.Length == 3)
                                {
                                    ts[1].tweenFactor = 0;
                                    ts[1].PlayForward();
                                    ts[2].tweenFactor = 0;
                                    ts[2].PlayForward();
                                }
                            }

                            // The slot's cooldown is the display time plus a random gap of 200 to
                            // 999 ms.
                            int iP = UnityEngine.Random.Range(200, 1000);
                            UpOrDownItem.iMTime = info.iFontTime + iP;

                            // Removes the same tail entry read above; the queue has not changed
                            // since the count was taken in this block.
                            Singleton<sdActGameMgr>.Instance.m_listWBBullet.RemoveAt(iMoveBulletListCnt - 1);
                        }
                    }
                }
            }
            else
            {
                // Leaving the open state resets the lanes, destroys clones and hides the panel,
                // once per transition.
                if (BulletPnl != null && BulletPnl.activeSelf == true)
                {
                    InitTxtItem();
                    DestoryAllBulletItem();
                    BulletPnl.SetActive(false);
                }
            }
        }
    }

    void OnClick()
    {

    }

    /// <summary>
    /// Syncs the toggle button with m_bBulletOpen and frees every lane.
    /// </summary>
    public void ActiveWorldBossBullet()
    {
        SetBulletOpenUI();
        InitTxtItem();
    }

    public void SetBulletOpenUI()
    {
        if (btnBullet)
        {
            // FindChild looks up the direct child named btnWord; its visibility mirrors
            // m_bBulletOpen.
            btnBullet.transform.FindChild("btnWord").gameObject.SetActive(m_bBulletOpen);
        }
    }

    /// <summary>
    /// Zeroes all six cooldowns so every lane is free on the next frame, and restores the type
    /// codes 1001 to 1006.
    /// </summary>
    public void InitTxtItem()
    {
        if (m_LineItem0 != null)
        {
            m_LineItem0.iType = 1001;
            m_LineItem0.iMTime = 0;
        }
        if (m_LineItem1 != null)
        {
            m_LineItem1.iType = 1002;
            m_LineItem1.iMTime = 0;
        }
        if (m_LineItem2 != null)
        {
            m_LineItem2.iType = 1003;
            m_LineItem2.iMTime = 0;
        }
        if (m_LineItem3 != null)
        {
            m_LineItem3.iType = 1004;
            m_LineItem3.iMTime = 0;
        }
        if (m_UpItem != null)
        {
            m_UpItem.iType = 1005;
            m_UpItem.iMTime = 0;
        }
        if (m_DownItem != null)
        {
            m_DownItem.iType = 1006;
            m_DownItem.iMTime = 0;
        }
    }

    /// <summary>
    /// Ties keep the earlier lane, because only a strictly smaller cooldown replaces the current
    /// pick; e.g. cooldowns 0, 0, 500, 0 give lane 0.
    /// </summary>
    public SWBBulletTxtItem SelectLineItem()
    {
        SWBBulletTxtItem ret = m_LineItem0;
        iLineIndex = 0;

        if (m_LineItem1.iMTime < ret.iMTime)
        {
            ret = m_LineItem1;
            iLineIndex = 1;
        }

        if (m_LineItem2.iMTime < ret.iMTime)
        {
            ret = m_LineItem2;
            iLineIndex = 2;
        }

        if (m_LineItem3.iMTime < ret.iMTime)
        {
            ret = m_LineItem3;
            iLineIndex = 3;
        }

        return ret;
    }

    /// <summary>
    /// Returns a slot only when its cooldown is exactly 0, and null when neither is free. When both
    /// are free, the down slot wins because it is checked last.
    /// </summary>
    public SWBBulletTxtItem SelectUpOrDownItem()
    {
        SWBBulletTxtItem ret = null;
        iUpDown = 0;

        if (m_UpItem.iMTime == 0)
        {
            ret = m_UpItem;
            iUpDown = 0;
        }

        if (m_DownItem.iMTime == 0)
        {
            ret = m_DownItem;
            iUpDown = 1;
        }

        return ret;
    }


    /// <summary>
    /// Clones the scroll template under the same parent, shifted down by iLineIndex lanes; e.g.
    /// lane 2 with spacing 38 sits 76 units lower. It returns null without a template, and the
    /// clone's name is what DestoryAllBulletItem searches for.
    /// </summary>
    public GameObject CreateLineMoveItem()
    {
        GameObject obj = null;

        if (lbMessageMove)
        {
            obj = GameObject.Instantiate(lbMessageMove) as GameObject;
            obj.name = "txtWorldBossBulletItem";
            obj.transform.parent = lbMessageMove.transform.parent;
            obj.transform.localPosition = new Vector3(lbMessageMove.transform.localPosition.x,
                lbMessageMove.transform.localPosition.y - (m_iLineHeightVal*iLineIndex), 0);
            obj.transform.localScale = new Vector3(1,1,1);
        }

        return obj;
    }

    /// <summary>
    /// Makes iLine clones of the up or down template, chosen by iUpDown, at x 0 and scale 5. Each
    /// clone sits m_iUpHeightVal below the previous; e.g. three lines with spacing 45 sit at y,
    /// y-45 and y-90.
    /// </summary>
    public void CreateUpDownItem(int iLine)
    {
        m_txtListItem.Clear();
        GameObject obj = null;

        if (iUpDown == 0)
        {
            if (lbMessageUp)
            {
                for (int i = 0; i < iLine; i++ )
                {
                    obj = GameObject.Instantiate(lbMessageUp) as GameObject;
                    obj.name = "txtWorldBossBulletItem";
                    obj.transform.parent = lbMessageUp.transform.parent;
                    obj.transform.localPosition = new Vector3(0, 
                        lbMessageUp.transform.localPosition.y - m_iUpHeightVal * i, 0);
                    obj.transform.localScale = new Vector3(5, 5, 5);
                    m_txtListItem.Add(obj);
                }
            }
        }
        else
        {
            if (lbMessageDown)
            {
                for (int i = 0; i < iLine; i++)
                {
                    obj = GameObject.Instantiate(lbMessageDown) as GameObject;
                    obj.name = "txtWorldBossBulletItem";
                    obj.transform.parent = lbMessageDown.transform.parent;
                    obj.transform.localPosition = new Vector3(0,
                        lbMessageDown.transform.localPosition.y - m_iUpHeightVal * i, 0);
                    obj.transform.localScale = new Vector3(5, 5, 5);
                    m_txtListItem.Add(obj);
                }
            }
        }
    }

    /// <summary>
    /// Finds clones by name among the panel's UILabel descendants. GetComponentsInChildren without
    /// an argument skips inactive objects, so inactive clones are not matched.
    /// </summary>
    public void DestoryAllBulletItem()
    {
        if (BulletPnl)
        {
            UILabel[] lblArr = BulletPnl.GetComponentsInChildren<UILabel>();
            for (int i = 0; i < lblArr.Length; i++ )
            {
                if (lblArr[i].gameObject.name == "txtWorldBossBulletItem")
                {
                    Destroy(lblArr[i].gameObject);
                }
            }
        }

        CommonMemmory.ClearResource();
    }


    /// <summary>
    /// Fills the shared queue with 50 entries with random damage from 50 to 3999, then sorts it
    /// with SWBBulletScreenItem.wBBulletSort.
    /// </summary>
    public void ForTest()
    {
        for (int i = 0; i < 50; i++)
        {
            SWBBulletScreenItem item = new SWBBulletScreenItem();
            item.strName = "大垃圾狗";
            item.iDamage = UnityEngine.Random.Range(50, 4000);
            Singleton<sdActGameMgr>.Instance.m_listWBBullet.Add(item);
        }

        Singleton<sdActGameMgr>.Instance.m_listWBBullet.Sort(SWBBulletScreenItem.wBBulletSort);
    }

  

}
