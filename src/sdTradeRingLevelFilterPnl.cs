/*
 * Builds and drives the level filter popups for three item kinds: divine equip, pet equip and
 * gems. OpenPnl picks the kind, shows only that kind's popup and refreshes it. Each refresh clones
 * its template entry until the list reaches that kind's cap, lays the clones out in two columns
 * and gives each one a level. UnSelectAllPopItemList clears the highlights in one kind's list.
 * m_TypeIndex holds the current kind and is handed to every refreshed entry, so it must be set
 * before a refresh; the three Hashtables are filled on first use and reused on later openings.
 */
using UnityEngine;
using System.Collections;

public class sdTradeRingLevelFilterPnl : MonoBehaviour
{
    public GameObject m_LevelFilterBtn;
    public GameObject m_LevelInput;
    public GameObject m_LevelInfoPopPnl;
    public GameObject m_DivineEquipPopPnl;
    public GameObject m_DivineEquipLevelFilterItem;

    public GameObject m_PetEquipPopPnl;
    public GameObject m_PetEquipLevelFilterItem;

    public GameObject m_GemPopPnl;
    public GameObject m_GemLevelFilterItem;

    /// <summary>
    /// Current kind, where Type_None means no popup is open. The refresh methods pass this value to
    /// ReflashItem, and Type_None there hides the entry.
    /// </summary>
    public TradeRingLevelFilterType m_TypeIndex = TradeRingLevelFilterType.Type_None;

    /// <summary>
    /// Keys run 0, 1, 2 and so on in creation order, since each key is the list's count at
    /// insertion. The values are the cloned entries' sdTradeRingLevelFilterItem components.
    /// </summary>
    private Hashtable m_DivineEquipPopList = new Hashtable();
    private Hashtable m_PetEquipPopList = new Hashtable();
    private Hashtable m_GemPopList = new Hashtable();

    public void ResetLevelFilterPnl()
    {
        m_TypeIndex = TradeRingLevelFilterType.Type_None;
        // Puts the input's placeholder text back and returns the kind to none.
        this.SetLevelFilterInputContent("等級");
    }

    public void SetLevelFilterInputContent(string content)
    {
        if (m_LevelInput)
        {
            // Expects the input to have a child named "Label" that carries a UILabel.
            m_LevelInput.transform.FindChild("Label").GetComponent<UILabel>().text = content;
        }
        
    }

    public void ShowLevelInfoPopPnl(bool bShow)
    {
        m_LevelInfoPopPnl.SetActive(bShow);
    }

    /// <summary>
    /// typeIndex is a TradeRingLevelFilterType value; Type_None hides the whole panel, other values show only
    /// the matching popup.
    /// </summary>
    public void OpenPnl(int typeIndex)
    {
        // The level popup is hidden whenever the panel is opened; it is shown again by clicking an
        // entry.
        ShowLevelInfoPopPnl(false);
        if (typeIndex == (int)TradeRingLevelFilterType.Type_None)
        {
            m_TypeIndex = TradeRingLevelFilterType.Type_None;
            gameObject.SetActive(false);
        }
        else if (typeIndex == (int)TradeRingLevelFilterType.DivineEquipItem)
        {
            // m_TypeIndex is set before the refresh because the refresh passes it to every entry;
            // if it were still Type_None, every entry would hide itself.
            m_TypeIndex = TradeRingLevelFilterType.DivineEquipItem;
            m_DivineEquipPopPnl.SetActive(true);
            m_PetEquipPopPnl.SetActive(false);
            m_GemPopPnl.SetActive(false);
            RefreshDivineEquipPopPnl();
        }
        else if (typeIndex == (int)TradeRingLevelFilterType.PetEquipItem)
        {
            m_TypeIndex = TradeRingLevelFilterType.PetEquipItem;
            m_DivineEquipPopPnl.SetActive(false);
            m_PetEquipPopPnl.SetActive(true);
            m_GemPopPnl.SetActive(false);
            RefreshPetEquipPopPnl();
        }
        else if (typeIndex == (int)TradeRingLevelFilterType.GemItem)
        {
            m_TypeIndex = TradeRingLevelFilterType.GemItem;
            m_DivineEquipPopPnl.SetActive(false);
            m_PetEquipPopPnl.SetActive(false);
            m_GemPopPnl.SetActive(true);
            RefreshGemPopPnl();
        }
    }

    void RefreshDivineEquipPopPnl()
    {
        // Divine equip uses 12 slots with levels 30 + 8 * i: 30, 38, and so on up to 118 for i =
        // 11.
        int maxShowItemCount = 12;
        int beginLevel = 30;
        int levelInterval = 8;

        int count = m_DivineEquipPopList.Count;
        // Only the shortfall is cloned. The first opening makes 12 clones, and later openings make
        // none.
        if (maxShowItemCount > count)
        {
            maxShowItemCount -= count;
            for (int i = 0; i < maxShowItemCount; ++i)
            {
                GameObject objEquipTmp = Object.Instantiate(m_DivineEquipLevelFilterItem) as GameObject;
                objEquipTmp.transform.parent = m_DivineEquipLevelFilterItem.transform.parent;
                objEquipTmp.transform.localPosition = m_DivineEquipLevelFilterItem.transform.localPosition;
                objEquipTmp.transform.localScale = m_DivineEquipLevelFilterItem.transform.localScale;
                Vector3 offPos = objEquipTmp.transform.localPosition;
                // Entries sit in two columns 163 units apart, with rows 62 units apart going down.
                // count is the new entry's index; for example, count 5 lands on row 2 (y -124) in
                // column 1 (x +163).
                offPos.y -= ((int)(count / 2) * 62);
                int offX = (count % 2) * 163;
                offPos.x += offX;
                objEquipTmp.transform.localPosition = offPos;
                m_DivineEquipPopList.Add(m_DivineEquipPopList.Count, objEquipTmp.GetComponent<sdTradeRingLevelFilterItem>());
                count++;
            }
        }

        IDictionaryEnumerator it = m_DivineEquipPopList.GetEnumerator();

        maxShowItemCount = 12;
        // The enumerator is shared with the loop below; this loop fills the first 12 entries in
        // key order.
        for (int i = 0; i < maxShowItemCount; ++i)
        {
            if (it.MoveNext())
            {
                // Entries are read by key i, so slot i always gets the level for i; MoveNext only
                // stops the loop once the list runs out of entries.
                sdTradeRingLevelFilterItem ItemTmp = m_DivineEquipPopList[i] as sdTradeRingLevelFilterItem;

                int nLevel = beginLevel + i * levelInterval;
                ItemTmp.ReflashItem((int)this.m_TypeIndex, nLevel);
            }
        }

        // Any entries the enumerator still holds after the capped loop are hidden as unused slots.
        while (it.MoveNext())
        {
            sdTradeRingLevelFilterItem ItemTmp = it.Value as sdTradeRingLevelFilterItem;
            ItemTmp.ReflashItem((int)TradeRingLevelFilterType.Type_None, 0);
        }
    }

    void RefreshPetEquipPopPnl()
    {
        int maxShowItemCount = 6;
        // Pet equip levels are not evenly spaced, so they come from this six-entry table, one
        // level per slot.
        int[] petEquipLevelList = new int[6]{30, 60, 75, 90, 105, 120};

        int count = m_PetEquipPopList.Count;
        if (maxShowItemCount > count)
        {
            maxShowItemCount -= count;
            for (int i = 0; i < maxShowItemCount; ++i)
            {
                GameObject objEquipTmp = Object.Instantiate(m_PetEquipLevelFilterItem) as GameObject;
                objEquipTmp.transform.parent = m_PetEquipLevelFilterItem.transform.parent;
                objEquipTmp.transform.localPosition = m_PetEquipLevelFilterItem.transform.localPosition;
                objEquipTmp.transform.localScale = m_PetEquipLevelFilterItem.transform.localScale;
                Vector3 offPos = objEquipTmp.transform.localPosition;
                offPos.y -= ((int)(count / 2) * 62);
                int offX = (count % 2) * 163;
                offPos.x += offX;
                objEquipTmp.transform.localPosition = offPos;
                m_PetEquipPopList.Add(m_PetEquipPopList.Count, objEquipTmp.GetComponent<sdTradeRingLevelFilterItem>());
                count++;
            }
        }

        IDictionaryEnumerator it = m_PetEquipPopList.GetEnumerator();

        maxShowItemCount = 6;
        for (int i = 0; i < maxShowItemCount; ++i)
        {
            if (it.MoveNext())
            {
                sdTradeRingLevelFilterItem ItemTmp = m_PetEquipPopList[i] as sdTradeRingLevelFilterItem;

                // The index stays inside the table because i stops below 6, which equals the table
                // length.
                int nLevel = petEquipLevelList[i];
                ItemTmp.ReflashItem((int)this.m_TypeIndex, nLevel);
            }
        }

        while (it.MoveNext())
        {
            sdTradeRingLevelFilterItem ItemTmp = it.Value as sdTradeRingLevelFilterItem;
            ItemTmp.ReflashItem((int)TradeRingLevelFilterType.Type_None, 0);
        }
    }

    void RefreshGemPopPnl()
    {
        // Gems use 10 slots with levels 1 to 10.
        int maxShowItemCount = 10;
        int beginLevel = 1;
        int levelInterval = 1;

        int count = m_GemPopList.Count;
        if (maxShowItemCount > count)
        {
            maxShowItemCount -= count;
            for (int i = 0; i < maxShowItemCount; ++i)
            {
                GameObject objEquipTmp = Object.Instantiate(m_GemLevelFilterItem) as GameObject;
                objEquipTmp.transform.parent = m_GemLevelFilterItem.transform.parent;
                objEquipTmp.transform.localPosition = m_GemLevelFilterItem.transform.localPosition;
                objEquipTmp.transform.localScale = m_GemLevelFilterItem.transform.localScale;
                Vector3 offPos = objEquipTmp.transform.localPosition;
                offPos.y -= ((int)(count / 2) * 62);
                int offX = (count % 2) * 163;
                offPos.x += offX;
                objEquipTmp.transform.localPosition = offPos;
                m_GemPopList.Add(m_GemPopList.Count, objEquipTmp.GetComponent<sdTradeRingLevelFilterItem>());
                count++;
            }
        }

        IDictionaryEnumerator it = m_GemPopList.GetEnumerator();

        maxShowItemCount = 10;
        for (int i = 0; i < maxShowItemCount; ++i)
        {
            if (it.MoveNext())
            {
                sdTradeRingLevelFilterItem ItemTmp = m_GemPopList[i] as sdTradeRingLevelFilterItem;

                int nLevel = beginLevel + i * levelInterval;
                ItemTmp.ReflashItem((int)this.m_TypeIndex, nLevel);
            }
        }

        while (it.MoveNext())
        {
            sdTradeRingLevelFilterItem ItemTmp = it.Value as sdTradeRingLevelFilterItem;
            ItemTmp.ReflashItem((int)TradeRingLevelFilterType.Type_None, 0);
        }
    }

    /// <summary>
    /// Clears the highlight on up to the cap's number of entries in the list for the given kind. A
    /// type that matches none of the three kinds, including Type_None, falls back to the divine
    /// equip list.
    /// </summary>
    public void UnSelectAllPopItemList(int type)
    {
        IDictionaryEnumerator it = this.m_DivineEquipPopList.GetEnumerator();
        int maxItemCount = 12;
        if (type == (int)TradeRingLevelFilterType.DivineEquipItem)
        {
            it = this.m_DivineEquipPopList.GetEnumerator();
            maxItemCount = 12;
        }
        else if (type == (int)TradeRingLevelFilterType.PetEquipItem)
        {
            it = this.m_PetEquipPopList.GetEnumerator();
            maxItemCount = 6;
        }
        else if (type == (int)TradeRingLevelFilterType.GemItem)
        {
            it = this.m_GemPopList.GetEnumerator();
            maxItemCount = 10;
        }

        // The caps (12, 6, 10) match the slot counts the refresh methods fill, so every entry they
        // create can be reached here.
        for (int i = 0; i < maxItemCount; ++i)
        {
            if (it.MoveNext())
            {
                sdTradeRingLevelFilterItem ItemTmp = it.Value as sdTradeRingLevelFilterItem;
                ItemTmp.SetSelect(false);
            }
        }

    }
}
