/*
 * One entry in a level filter popup: it shows a level such as "30級", hides itself when its slot is
 * unused, and on hover becomes the only highlighted entry in its popup's list.
 */
using UnityEngine;

public class sdTradeRingLevelFilterItem : MonoBehaviour
{
    public GameObject m_ItemName;
    public GameObject m_Select;
    public TradeRingLevelFilterType m_TypeIndex = TradeRingLevelFilterType.Type_None;
    public int m_Level = 0;

	// Update is called once per frame
	void Update () 
    {
	
	}

    void OnHover(bool isOver)
    {
        if (isOver == true)
        {
            if (Singleton<sdTradeRingMgr>.Instance.m_goWndRoot != null)
            {
                sdTradeRingWnd tgWnd = Singleton<sdTradeRingMgr>.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
                if (tgWnd != null)
                {
                    sdTradeRingLevelFilterPnl tgFilterPnl = tgWnd.m_LevelFilterPnl.GetComponent<sdTradeRingLevelFilterPnl>();
                    if (tgFilterPnl)
                    {
                        // Clearing the list for this entry's type first leaves this entry as the
                        // only highlighted one.
                        tgFilterPnl.UnSelectAllPopItemList((int)this.m_TypeIndex);
                        SetSelect(true);
                    }
                }
            }
        }
    }

    public void ReflashItem(int type, int level)
    {
        m_Level = level;
        // Type_None or a zero level marks an unused slot. Because m_Level is set before this
        // check, a hidden slot holds 0 while m_TypeIndex keeps its earlier value.
        if (type == (int)TradeRingLevelFilterType.Type_None || level == 0)
        {
            gameObject.SetActive(false);
            return;
        }
        else
        {
            gameObject.SetActive(true);
        }
        m_TypeIndex = (TradeRingLevelFilterType)type;
        if (m_ItemName)
        {
            m_ItemName.GetComponent<UILabel>().text = level.ToString() + "級";
        }
    }

    public void SetSelect(bool bSelect)
    {
        if (m_Select)
        {
            m_Select.SetActive(bSelect);
        }
    }
}
