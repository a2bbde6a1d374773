/*
 * Shows the list of buff descriptions that an item's sap IDs can yield. ActiveSpellSapDropWnd
 * gathers descriptions for every ID into m_SapDescList. ReflashSapDropUI then writes them into
 * pooled label rows cloned from m_CopyItem, and SetWndTitle switches the header picture and hint
 * by type.
 */
using UnityEngine;

using System.Collections.Generic; 
using System;

public class sdUISpellSapDropWnd : MonoBehaviour {
    public GameObject m_preWnd;
    public GameObject m_PicTx;
    public GameObject m_PicSjsx;
    public GameObject m_CopyItem;
    public GameObject m_ArrawBar;
	public GameObject m_lbHint;

	List<string> m_SapDescList = new List<string>();
    /// <summary>
    /// Pool of cloned rows; it grows to the largest count seen and never shrinks, and surplus rows
    /// are hidden instead.
    /// </summary>
    List<GameObject> labelObjList = new List<GameObject>();

	void Awake () {
	}
	
	void Start () {
	}

	void Update () {
	}
	
	void OnClick()
    {
	}

    public void ActiveSpellSapDropWnd(GameObject PreWnd, int iType, int[] arrayID)
    {
        m_preWnd = PreWnd;
		// The description list is rebuilt from scratch on each activation, and descriptions from
		// several IDs pile up in the given order.
		m_SapDescList.Clear();
		for(int i = 0;i<arrayID.Length;i++)
        {
			GetSapDescBySapId(arrayID[i]);
		}
		ReflashSapDropUI();
        SetWndTitle(iType);
    }

	public void GetSapDescBySapId(int iSapID)
    {
		if (iSapID <= 0)
        { return; }

        sdHashtable BuffTable = sdConfDataMgr.Instance().m_Buff;
        if (BuffTable == null)
        {   return; }

        SapDropItem dropItem = sdConfDataMgr.Instance().GetSapDropItem(iSapID); 
        if(dropItem != null)
        {
            // Scans a fixed 100 box slots, so iBoxSID must have at least 100 entries; slots
            // holding 0 or an ID with no buff entry add nothing.
            for (int i = 0; i < 100; i++ )
            {
                if (dropItem.iBoxSID[i] > 0)
                {
                    SBuffProperty buffObj = BuffTable[dropItem.iBoxSID[i]] as SBuffProperty;

                    if (buffObj != null)
                        m_SapDescList.Add(buffObj.szDescription_DESCRIPTION_LEN_); 
                }
            }
        }
	}

	public void ReflashSapDropUI()
    {
		if (m_CopyItem == null)
        { return; }

		//先创建需要创建的节点
		int needCreateCount = m_SapDescList.Count;
		int showCount = labelObjList.Count;
		// Only the shortfall is cloned: with 3 pooled rows and 5 descriptions, 2 new rows are
		// made, named spellSapDropItem3 and spellSapDropItem4.
		if (needCreateCount > showCount)
        {
			needCreateCount -= showCount;
			for(int i = 0; i < needCreateCount; i++)
            {
                GameObject newObj = UnityEngine.Object.Instantiate(m_CopyItem) as GameObject;
                newObj.name = "spellSapDropItem" + showCount.ToString();
                newObj.transform.parent = m_CopyItem.transform.parent;
                newObj.transform.localPosition = m_CopyItem.transform.localPosition;
                newObj.transform.localScale = m_CopyItem.transform.localScale;
                labelObjList.Add(newObj);
				showCount++;
			}
		}

		//重置
		int showNowCount = 0; 
        // Rows start at local y 200, and each one moves the next down by its label's height plus
        // 10, measured after the text is set.
        int totalHeight = 200; 
        for(int i = 0;i<m_SapDescList.Count; i ++)
        {
    		if (i <labelObjList.Count)
            {
                GameObject newObj = labelObjList[i]; 
                if (newObj!= null)
                {
                    UILabel labelObj = ((newObj.transform.FindChild(("Label_name")))).gameObject.GetComponent<UILabel>();
                    if(labelObj != null)
                    {
                        labelObj.text = m_SapDescList[i]; 

                        newObj.transform.localPosition = new Vector3(0,totalHeight,0);
                        totalHeight = totalHeight - labelObj.height - 10; 
                        newObj.SetActive(true); 
                        showNowCount++;
                    }
                }
            }
        }
        //剩下的不用的都隐藏掉 , 不用重新计算label的大小
        for (int i = showNowCount; i < labelObjList.Count; i++)
        {
            // Rows past the last filled one stay in the pool but hidden.
            labelObjList[i].SetActive(false); 
        }
	}

    public void SetWndTitle(int iWndType)
    {
        // Type 0 shows m_PicTx with the first hint text; any other type shows m_PicSjsx with the
        // second.
        if (iWndType == 0)
        {
            if (m_PicTx)
            {   m_PicTx.SetActive(true); }
            if (m_PicSjsx)
            {   m_PicSjsx.SetActive(false); }
			if (m_lbHint)
            {   m_lbHint.GetComponent<UILabel>().text = "該符文可能擁有的特性如下："; }
        }
        else
        {
            if (m_PicTx)
            {   m_PicTx.SetActive(false); }
            if (m_PicSjsx)
            {   m_PicSjsx.SetActive(true); }

			if (m_lbHint)
            {   m_lbHint.GetComponent<UILabel>().text = "該符文可能擁有的隨機屬性如下："; }
        }
    }

	public void ResetPos()
    {
		if (m_CopyItem != null)
        {
			// The copy item's parent must carry a UIScrollView, whose position is reset here.
			m_CopyItem.transform.parent.gameObject.GetComponent<UIScrollView>().ResetPosition();
		}
	}
	
} 
