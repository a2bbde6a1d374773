/*
 * Builds and refreshes two drop-down lists of trade filter categories: a big-class list and a
 * small-class list. Each list is backed by a Hashtable of row components keyed 0, 1, 2… in
 * creation order. Rows are cloned from a template GameObject only when more are needed and are
 * never destroyed; surplus rows are blanked instead. Row 0 of each list is the "all" entry and
 * starts selected. Refreshing the big-class list also rebuilds the small-class list for big class
 * 0, resets both input labels and zeroes both selected IDs, so OpenPnl leaves the whole panel in
 * its default state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class sdTradeRingBagClassFilterPnl : MonoBehaviour
{
	public GameObject m_BigClassFilterPnl;
	public GameObject m_BigClassInput;
	public GameObject m_BigClassInfoPopPnl;
	public GameObject m_BigClassItemPopPnl;
	public GameObject m_BigClassItem;

	public GameObject m_SmallClassFilterPnl;
	public GameObject m_SmallClassInput;
	public GameObject m_SmallClassInfoPopPnl;
	public GameObject m_SmallClassItemPopPnl;
	public GameObject m_SmallClassItem;

	/// <summary>
	/// Pooled big-class rows, keyed by creation index so key k is the k-th row from the top; the
	/// pool only ever grows.
	/// </summary>
	private Hashtable m_TradeBigClassFilterItemList = new Hashtable();
	private Hashtable m_TradeSmallClassFilterItemList = new Hashtable();
	/// <summary>
	/// Big-class config entries shown for the current tab, in config order; row k+1 shows entry k.
	/// </summary>
	private List<TradeRingBigClassItem> SubTradeRingBigClassDB = new List<TradeRingBigClassItem>();

	/// <summary>
	/// RefreshBigClassInfoPopPnl sets both selected IDs back to 0.
	/// </summary>
	public int m_SelectBigClassID = 0;
	public int m_SelectSmallClassID = 0;

	public sdTradeRingBagClassFilterPnl()
		: base()
	{
	}

	/// <summary>
	/// Index 0 resets both input labels to their "all" text and index 1 resets only the small-class
	/// label; any other value changes nothing.
	/// </summary>
	public void ResetBagClassFilterPnl(int index)
	{
		if (0 == index)
		{
			this.SetBigClassFilterInputContent("大類全部");
			this.SetSmallClassFilterInputContent("小類全部");
		}
		else if (1 == index)
		{
			this.SetSmallClassFilterInputContent("小類全部");
		}
	}

	public void SetBigClassFilterInputContent(string content)
	{
		if (null != this.m_BigClassInput)
		{
			// Expects the input to have a child named Label that carries a UILabel.
			this.m_BigClassInput.transform.FindChild("Label").GetComponent<UILabel>().text = content;
		}
	}

	public void SetSmallClassFilterInputContent(string content)
	{
		if (null != this.m_SmallClassInput)
		{
			this.m_SmallClassInput.transform.FindChild("Label").GetComponent<UILabel>().text = content;
		}
	}

	public void ShowBigClassInfoPopPnl(bool bShow)
	{
		this.m_BigClassInfoPopPnl.SetActive(bShow);
	}

	public void ShowSmallClassInfoPopPnl(bool bShow)
	{
		this.m_SmallClassInfoPopPnl.SetActive(bShow);
	}

	public void OpenPnl(int tabIndex)
	{
		this.ShowBigClassInfoPopPnl(false);
		this.ShowSmallClassInfoPopPnl(false);

		this.ResetBagClassFilterPnl(0);

		// tabIndex goes straight to RefreshBigClassInfoPopPnl, which chooses the big-class subset
		// by it.
		this.RefreshBigClassInfoPopPnl(tabIndex);
	}

	public void RefreshBigClassInfoPopPnl(int TabChildIndex)
	{
		int iMaxNum = sdConfDataMgr.Instance().m_TradeRingBigClassDB.Count;

		this.m_BigClassItemPopPnl.GetComponent<UIScrollView>().ResetPosition();

		// Tab 1 keeps entries whose iIsCharater is 1 and tab 2 keeps those where it is 0. Any
		// other value skips both branches, so SubTradeRingBigClassDB keeps whatever subset it held
		// before.
		if (1 == TabChildIndex)
		{
			this.SubTradeRingBigClassDB.Clear();
			for (int i = 0; i < iMaxNum; ++i)
			{
				if (1 == sdConfDataMgr.Instance().m_TradeRingBigClassDB[i].iIsCharater)
				{
					this.SubTradeRingBigClassDB.Add(sdConfDataMgr.Instance().m_TradeRingBigClassDB[i]);
				}
			}
		}
		else if (2 == TabChildIndex)
		{
			this.SubTradeRingBigClassDB.Clear();
			for (int i = 0; i < iMaxNum; ++i)
			{
				if (0 == sdConfDataMgr.Instance().m_TradeRingBigClassDB[i].iIsCharater)
				{
					this.SubTradeRingBigClassDB.Add(sdConfDataMgr.Instance().m_TradeRingBigClassDB[i]);
				}
			}
		}

		// One extra row is needed for the leading "all" entry. Example: 4 filtered entries with 2
		// pooled rows gives 5 > 2, so 3 more rows are cloned.
		iMaxNum = this.SubTradeRingBigClassDB.Count + 1;
		int itemNum = this.m_TradeBigClassFilterItemList.Count;

		if (iMaxNum > itemNum)
		{
			iMaxNum -= this.m_TradeBigClassFilterItemList.Count;

			for (int ilv = 0; ilv < iMaxNum; ++ilv)
			{
				GameObject TradeRingItem = UnityEngine.Object.Instantiate(this.m_BigClassItem) as GameObject;

				TradeRingItem.transform.parent = this.m_BigClassItem.transform.parent;
				TradeRingItem.transform.localPosition = this.m_BigClassItem.transform.localPosition;
				TradeRingItem.transform.localScale = this.m_BigClassItem.transform.localScale;
				Vector3 vec = TradeRingItem.transform.localPosition;
				// Each clone sits 62 units below the template for every row already pooled; for
				// example, the fourth row (itemNum 3) lands 186 units lower.
				vec.y = vec.y - 62 * itemNum;
				TradeRingItem.transform.localPosition = vec;

				// The key equals the count before insertion, which keeps keys contiguous from 0 so
				// the integer lookups below find every row.
				this.m_TradeBigClassFilterItemList.Add(this.m_TradeBigClassFilterItemList.Count, TradeRingItem.GetComponent<sdTradeRingBagClassFilterItem>());
				++itemNum;
			}
		}

		// Rows are read by their integer keys, so the row that receives "all" is the topmost one
		// on screen.
		iMaxNum = this.SubTradeRingBigClassDB.Count + 1;
		for (int i = 0; i < iMaxNum; ++i)
		{
			if (this.m_TradeBigClassFilterItemList.ContainsKey(i))
			{
				sdTradeRingBagClassFilterItem TradeRingItem = this.m_TradeBigClassFilterItemList[i] as sdTradeRingBagClassFilterItem;
				if (0 == i)
				{
					TradeRingItem.ReflashItem(0, 0, "大類全部");
					TradeRingItem.SetSelect(true);
				}
				else
				{
					TradeRingItem.ReflashItem(SubTradeRingBigClassDB[i - 1].iIndex, 0, SubTradeRingBigClassDB[i - 1].iName);
					TradeRingItem.SetSelect(false);
				}
			}
		}

		// Rows beyond the needed count stay in the pool but are cleared with -1 IDs and empty
		// text.
		for (int i = iMaxNum; i < this.m_TradeBigClassFilterItemList.Count; ++i)
		{
			sdTradeRingBagClassFilterItem TradeRingItem = this.m_TradeBigClassFilterItemList[i] as sdTradeRingBagClassFilterItem;

			TradeRingItem.ReflashItem(-1, -1, string.Empty);
		}

		this.ShowBigClassInfoPopPnl(false);
		this.ShowSmallClassInfoPopPnl(false);

		this.ResetBagClassFilterPnl(0);

		// The small-class list is rebuilt for big class 0, the ID the "all" big-class row carries,
		// so it matches the row just selected.
		this.RefreshSmallClassInfoPopPnl(0);

		this.m_SelectBigClassID = 0;
		this.m_SelectSmallClassID = 0;
	}

	public void UnSelectAllPopItemList()
	{
		// Hashtable enumeration order is unspecified, which does not matter here because every row
		// is deselected; the loop bound only caps MoveNext calls at the row count.
		IDictionaryEnumerator iter = this.m_TradeBigClassFilterItemList.GetEnumerator();

		for (int i = 0; i < this.m_TradeBigClassFilterItemList.Count; ++i)
		{
			if (iter.MoveNext())
			{
				sdTradeRingBagClassFilterItem TradeRingItem = iter.Value as sdTradeRingBagClassFilterItem;

				TradeRingItem.SetSelect(false);
			}
		}

		iter = this.m_TradeSmallClassFilterItemList.GetEnumerator();
		for (int i = 0; i < this.m_TradeSmallClassFilterItemList.Count; ++i)
		{
			if (iter.MoveNext())
			{
				sdTradeRingBagClassFilterItem TradeRingItem = iter.Value as sdTradeRingBagClassFilterItem;

				TradeRingItem.SetSelect(false);
			}
		}
	}

	public void RefreshSmallClassInfoPopPnl(int bigClassID)
	{
		List<int> smallClassList = sdConfDataMgr.Instance().FindSmallClassIDListByBigId(bigClassID);

		// Pooling works as in the big-class list: one row per small class plus the leading "all".
		// When the pool already has that many rows or more, iMaxNum drops to zero or below and
		// nothing is cloned.
		int iMaxNum = smallClassList.Count + 1;
		if (iMaxNum > 0)
		{
			int itemNum = this.m_TradeSmallClassFilterItemList.Count;
			iMaxNum -= itemNum;

			for (int ilv = 0; ilv < iMaxNum; ++ilv)
			{
				GameObject TradeRingItem = UnityEngine.Object.Instantiate(this.m_SmallClassItem) as GameObject;

				TradeRingItem.transform.parent = this.m_SmallClassItem.transform.parent;
				TradeRingItem.transform.localPosition = this.m_SmallClassItem.transform.localPosition;
				TradeRingItem.transform.localScale = this.m_SmallClassItem.transform.localScale;
				Vector3 vec = TradeRingItem.transform.localPosition;
				vec.y = vec.y - 62 * itemNum;
				TradeRingItem.transform.localPosition = vec;

				this.m_TradeSmallClassFilterItemList.Add(this.m_TradeSmallClassFilterItemList.Count, TradeRingItem.GetComponent<sdTradeRingBagClassFilterItem>());
				++itemNum;
			}
		}

		iMaxNum = smallClassList.Count + 1;
		for (int i = 0; i < iMaxNum; ++i)
		{
			if (this.m_TradeSmallClassFilterItemList.ContainsKey(i))
			{
				sdTradeRingBagClassFilterItem TradeRingItem = this.m_TradeSmallClassFilterItemList[i] as sdTradeRingBagClassFilterItem;
				if (0 == i)
				{
					// Every small-class row carries the owning big-class ID as its first value;
					// the "all" row uses 0 as its small-class ID.
					TradeRingItem.ReflashItem((int)bigClassID, 0, "小類全部");
					TradeRingItem.SetSelect(true);
				}
				else
				{
					// Each listed small-class ID is looked up under this big class to get its
					// display index and name.
					TradeRingSmallClassItem item = sdConfDataMgr.Instance().FindSmallClassItemById(smallClassList[i - 1], bigClassID);
					TradeRingItem.ReflashItem((int)bigClassID, item.iIndex, item.iName);
					TradeRingItem.SetSelect(false);
				}
			}
		}

		for (int i = iMaxNum; i < this.m_TradeSmallClassFilterItemList.Count; ++i)
		{
			sdTradeRingBagClassFilterItem TradeRingItem = this.m_TradeSmallClassFilterItemList[i] as sdTradeRingBagClassFilterItem;

			TradeRingItem.ReflashItem(-1, -1, string.Empty);
		}

		this.ShowBigClassInfoPopPnl(false);
		this.ShowSmallClassInfoPopPnl(false);

		// Only the small-class label is reset, so the big-class label keeps the current choice.
		this.ResetBagClassFilterPnl(1);
	}
}
