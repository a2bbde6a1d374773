/*
 * Lists, in a scrolling panel, the buff descriptions reachable from a set of drop IDs.
 * ActiveDivineEquipSapDropWnd clears the description list and has GetSapDescBySapId append
 * descriptions for each ID in order. ReflashSapDropUI then lays them out, and SetWndTitle switches
 * the header pictures and hint text by type. Label rows are cloned from m_CopyItem on demand and
 * kept in labelObjList between calls, so rows are reused and surplus rows are hidden rather than
 * destroyed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

class sdUIDivineEquipSapDropWnd : MonoBehaviour
{
    public GameObject m_preWnd;
    public GameObject m_PicTx;
    public GameObject m_PicSjsx;
    public GameObject m_CopyItem;
    public GameObject m_ArrawBar;
    public GameObject m_lbHint;
    private List<string> m_SapDescList = new List<string>();
    private List<GameObject> labelObjList = new List<GameObject>();

    void Awake()
    {
    }
    void Start()
    {
    }

    void Update()
    {
    }
    void OnClick()
    {
    }
    /// <summary>
    /// 初始化滚动面板（并显示）
    /// </summary>
    public void ActiveDivineEquipSapDropWnd(GameObject PreWnd, int iType, int[] arrayID)
    {
        m_preWnd = PreWnd;
        // Clearing first keeps descriptions from an earlier opening out of this one; the row list
        // is not cleared, because its rows are reused.
        m_SapDescList.Clear();
        for (int i = 0; i < arrayID.Length; ++i)
        {
            GetSapDescBySapId(arrayID[i]);
        }
        ReflashSapDropUI();
        SetWndTitle(iType);
    }
    /// <summary>
    /// 根据刻印ID获取其对应的描述
    /// </summary>
    public void GetSapDescBySapId(int iSapID)
    {
        if (iSapID <= 0)
        {
            return;
        }
        sdHashtable SapTable = sdConfDataMgr.Instance().m_Buff;
        if (SapTable == null)
        {
            return;
        }
        SapDropItem itemPro = sdConfDataMgr.Instance().GetSapDropItem(iSapID);
        if (null != itemPro)
        {
            // Scans slots 0 to 99 of iBoxSID and skips slots holding zero or less, so one drop ID
            // can add anywhere from none to 100 descriptions.
            for (int i = 0; i < 100; i++)
            {
                if (itemPro.iBoxSID[i] > 0)
                {
                    // The as-cast gives null for an entry that is not an SBuffProperty, and such
                    // entries add no description.
                    SBuffProperty prop = SapTable[itemPro.iBoxSID[i]] as SBuffProperty;
                    if (prop != null)
                    {
                        m_SapDescList.Add(prop.szDescription_DESCRIPTION_LEN_);
                    }
                }
            }
        }
    }
    /// <summary>
    /// 刷新掉落数据，默认第一个滑动条在顶端
    /// </summary>
    public void ReflashSapDropUI()
    {
        if (m_CopyItem == null)
        {
            return;
        }
        int iNeedCount = m_SapDescList.Count;
        int iHaveCount = labelObjList.Count;
        //增加ui
        if (iNeedCount > iHaveCount)
        {
            // Only the shortfall is cloned: 5 descriptions and 3 existing rows give 2 clones,
            // named spellSapDropItem3 and spellSapDropItem4, because iHaveCount counts up from the
            // old row total.
            iNeedCount -= iHaveCount;
            for(int iNum = 0; iNum < iNeedCount; iNum++)//动态创建UI
            {
                GameObject labelItemNode = (GameObject)GameObject.Instantiate(m_CopyItem);
                labelItemNode.name = "spellSapDropItem" + iHaveCount.ToString();
                // Clones share the template's parent so they sit in the same scroll panel as the
                // template.
                labelItemNode.transform.parent = m_CopyItem.transform.parent;
                labelItemNode.transform.localPosition = m_CopyItem.transform.localPosition;
                labelItemNode.transform.localScale = m_CopyItem.transform.localScale;
                labelObjList.Add(labelItemNode);
                iHaveCount += 1;
            }
        }
        //刷新ui数据
        int iActiveCount = 0;
        // Rows stack downward from y = 200, each placed 10 units below the previous label's
        // height; labels of height 30 and 50 put rows at 200, 160 and then 100.
        int iYPos = 200;
        for (int i = 0; i < m_SapDescList.Count; i++)
        {
            if (i < labelObjList.Count)
            {
                GameObject labelItemNode = labelObjList[i];
                if (labelItemNode != null)
                {
                    UILabel descLabel = (labelItemNode.transform.FindChild("Label_name")).gameObject.GetComponent<UILabel>();
                    if (descLabel != null)
                    {
                        descLabel.text = m_SapDescList[i];
                        labelItemNode.transform.localPosition = new Vector3(0, iYPos, 0);
                        iYPos = iYPos - descLabel.height - 10;
                        labelItemNode.SetActive(true);
                        iActiveCount += 1;
                    }
                }
            }
        }
        // Hides every row past those filled, which covers rows left over from a longer earlier
        // list.
        for (int i = iActiveCount; i < labelObjList.Count; i++)
        {
            labelObjList[i].SetActive(false);
        }
    }
    /// <summary>
    /// 设置title
    /// </summary>
    public void SetWndTitle(int iWndType)
    {
        // Type 0 shows m_PicTx with the first hint text; any other value shows m_PicSjsx with the
        // second hint text.
        if (iWndType == 0)
        {
            if (m_PicTx)
            {
                m_PicTx.SetActive(true);
            }
            if (m_PicSjsx)
            {
                m_PicSjsx.SetActive(false);
            }
            if (m_lbHint)
            {
                m_lbHint.GetComponent<UILabel>().text = "該神器可能擁有的特性如下：";
            }
        }
        else
        {
            if (m_PicTx)
            {
                m_PicTx.SetActive(false);
            }
            if (m_PicSjsx)
            {
                m_PicSjsx.SetActive(true);
            }
            if (m_lbHint)
            {
                m_lbHint.GetComponent<UILabel>().text = "該神器可能擁有的隨機屬性如下：";
            }
        }
    }
    /// <summary>
    /// 重置滚动面板
    /// </summary>
    public void ResetPos()
    {
        // Returns the scroll view on m_CopyItem's parent, the panel holding the rows, to its start
        // position; ActiveDivineEquipSapDropWnd does not call this itself.
        if (m_CopyItem != null)
        {
            (m_CopyItem.transform.parent).gameObject.GetComponent<UIScrollView>().ResetPosition();
        }
    }
}
