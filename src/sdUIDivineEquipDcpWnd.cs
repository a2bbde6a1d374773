/*
 * Drives a window for breaking down divine equipment: it shows the items of one of six tabbed
 * categories in a four-column icon grid, tracks the instance IDs chosen for breakdown, and shows
 * owned and obtainable amounts of two materials. ActiveDivineEquipDcpWnd resets to tab 0 and
 * rebuilds buttons, grid and labels. OnBtnSaleClick checks the selection for locked, upgraded or
 * high-quality items. OnSale then sends one process request per selected ID through sdItemMsg and
 * clears the selection. OnPlaySaleAnm spawns an effect and arms a timer that Update uses to redraw
 * the grid and labels half a second later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

class sdUIDivineEquipDcpWnd : MonoBehaviour
{
	public GameObject m_preWnd;

	public GameObject m_EquipItem;
	public GameObject m_BagArrawBar;

	public GameObject Women;

	public GameObject m_DivineEquipNum;

	/// <summary>
	/// Pool of grid icons keyed by int creation index 0..Count-1, so an int index looks up by that
	/// key. Entries are added but never removed, so the pool only grows across tabs.
	/// </summary>
	Hashtable m_DivineEquipList = new Hashtable();  

	public ulong m_uuSelectDBID = ulong.MaxValue;

	/// <summary>
	/// Current tab, 0 to 5. RefalshRadioButton and ReflashDivineEquipList each map it to one button
	/// name and one category argument.
	/// </summary>
	public int m_iTabIndex;



	public GameObject divineEquipSaleAnm;
	/// <summary>
	/// Live instance of the sale effect. It is destroyed before a new one is made, or when the
	/// window is opened again.
	/// </summary>
	GameObject divineEquipSaleAnmCopy;
	/// <summary>
	/// Set by OnPlaySaleAnm. While true, Update adds unscaled time to fBeginSaleAnm until the
	/// refresh fires.
	/// </summary>
	bool       bBeginSaleAnm;
	float      fBeginSaleAnm;

    /// <summary>
    /// Instance IDs picked for breakdown. ReflashDivineEquipList marks an icon with SetCan(true)
    /// when its ID is here, and OnSale empties the list after sending requests.
    /// </summary>
    public List<ulong> m_ListSelectDBID  = new List<ulong>();

	public GameObject m_txtNow;
    public GameObject m_txtStoneNowNum;
    public GameObject m_txtStarDustNowNum;
	public GameObject m_StoneNowIcon;
	public GameObject m_StarDustNowIcon;

	public GameObject m_txtNumOfEquips;

	public GameObject m_txtGet;
	public GameObject m_txtStoneGetNum;
	public GameObject m_txtStarDustGetNum;
	public GameObject m_StoneGetIcon;
	public GameObject m_StarGetDustIcon;

	void Awake()  
	{  
	}  

	// Use this for initialization  
	void Start()  
	{  
   
	}

	/// <summary>
	/// Empties only the selection; icons and labels keep their state until the next refresh.
	/// </summary>
	public void Clear()
	{
		m_ListSelectDBID.Clear();
	}

	// Update is called once per frame  
	void Update ()  
	{  
		if (gameObject.activeSelf && bBeginSaleAnm)
		{
			// Unscaled time keeps the delay at 0.5 seconds even if Time.timeScale is changed or
			// zero.
			fBeginSaleAnm += Time.unscaledDeltaTime;									
			if (fBeginSaleAnm >= 0.5f)
			{
				// Once 0.5 s have passed, the red point, the grid and both material labels are
				// refreshed so they reflect the sold items, then the timer is disarmed.
				Singleton<sdGameItemMgr>.Instance.ShowOrClearDivineEquipRedPoint();
				ReflashDivineEquipList();
				UpdateNowMetarialTxt();
				UpdateGetMetarialTxt();
				bBeginSaleAnm = false; 
				fBeginSaleAnm = 0f;
			}
		}	
		
	}

	void OnClick()
	{
	}

	/// <summary>
	/// Called with the previous window: remembers it, returns to tab 0, drops any leftover sale
	/// effect, and redraws buttons, grid and labels in that order.
	/// </summary>
	public void ActiveDivineEquipDcpWnd(GameObject PreWnd)
	{
		m_preWnd = PreWnd;
		m_iTabIndex = 0;
		if (divineEquipSaleAnmCopy)
		{
			Destroy(divineEquipSaleAnmCopy);
			CommonMemmory.ClearResource();
		}
		divineEquipSaleAnmCopy = null;
		RefalshRadioButton();
		ReflashDivineEquipList();
		UpdateNowMetarialTxt();
		UpdateGetMetarialTxt();
	}

	/// <summary>
	/// Activates only the child radio button whose name pairs with m_iTabIndex. Other buttons are
	/// not touched here, and a tab index outside 0..5 activates none.
	/// </summary>
	public void RefalshRadioButton()
	{
		sdRadioButton[] arraybutton = gameObject.GetComponentsInChildren<sdRadioButton>();
		foreach(sdRadioButton btn in arraybutton)
		{
			if(btn.gameObject.name == "RbDWq" && m_iTabIndex == 0)
			{
				btn.Active(true);
				Singleton<sdUICharacter>.Instance.ActiceRadioBtn(btn);
			}
			else if (btn.gameObject.name == "RbDSq" && m_iTabIndex == 1)
			{
				btn.Active(true);
				Singleton<sdUICharacter>.Instance.ActiceRadioBtn(btn);
			}
			else if (btn.gameObject.name == "RbDDz" && m_iTabIndex == 2)
			{
				btn.Active(true);
				Singleton<sdUICharacter>.Instance.ActiceRadioBtn(btn);
			}
			else if (btn.gameObject.name == "RbDZh" && m_iTabIndex == 3)
			{
				btn.Active(true);
				Singleton<sdUICharacter>.Instance.ActiceRadioBtn(btn);
			}
			else if (btn.gameObject.name == "RbDHs" && m_iTabIndex == 4)
			{
				btn.Active(true);
				Singleton<sdUICharacter>.Instance.ActiceRadioBtn(btn);
			}
			else if (btn.gameObject.name == "RbDKy" && m_iTabIndex == 5)
			{
				btn.Active(true);
				Singleton<sdUICharacter>.Instance.ActiceRadioBtn(btn);
			}
		}
	}
	public void ReflashDivineEquipList()
	{
		// Without the icon template no grid can be built, so nothing is refreshed.
		if(m_EquipItem == null)
		{
			return;
		}
		
		Hashtable hash = null;


		// Each tab 0..5 asks the item manager for category 71..76, with 1 as the first argument.
		if (m_iTabIndex == 0)
		{
			hash = Singleton<sdGameItemMgr>.Instance.GetAllDivineEquipItem(1, 71);
		}
		else if (m_iTabIndex == 1)
		{
			hash = Singleton<sdGameItemMgr>.Instance.GetAllDivineEquipItem(1, 72);
		}
		else if (m_iTabIndex == 2)
		{
			hash = Singleton<sdGameItemMgr>.Instance.GetAllDivineEquipItem(1, 73);
		}
		else if (m_iTabIndex == 3)
		{
			hash = Singleton<sdGameItemMgr>.Instance.GetAllDivineEquipItem(1, 74);
		}
		else if (m_iTabIndex == 4)
		{
			hash = Singleton<sdGameItemMgr>.Instance.GetAllDivineEquipItem(1, 75);
		}
		else if (m_iTabIndex == 5)
		{
			hash = Singleton<sdGameItemMgr>.Instance.GetAllDivineEquipItem(1, 76);
		}

		int _iVisitItemNum = hash.Count;
		int _iBlankItemNum = 0;

		// Pads the visible count. Fewer than 20 items are filled to 20; otherwise the count is
		// rounded up to a multiple of 4 to complete the last row. For example, 7 items give 13
		// blanks and 20 slots, 23 items give 1 blank and 24 slots, and 24 items give no blank.
		if(_iVisitItemNum < 20)
		{
			_iBlankItemNum = 20 - _iVisitItemNum;
			_iVisitItemNum = 20;
		}
		else
		{
			int _iOverPanelNum = _iVisitItemNum % 4;
			if(_iOverPanelNum > 0)
			{
				_iBlankItemNum = 4 - _iOverPanelNum;
			}
			
			_iVisitItemNum += _iBlankItemNum;
		}
		
		int _iCurItemListCount = m_DivineEquipList.Count;
		// New icons are made only when the padded count exceeds the pool; a smaller list reuses
		// existing icons.
		if(_iVisitItemNum > _iCurItemListCount)
		{
			
			int _iNewItemNum = _iVisitItemNum - _iCurItemListCount;
			for(int i=0; i<_iNewItemNum; i++)
			{
				GameObject _EquipIcon = Instantiate(m_EquipItem) as GameObject;
				_EquipIcon.name = "EquipBagDcpItem" + _iCurItemListCount.ToString();
				_EquipIcon.GetComponent<sdUIDivineEquipIcon>().m_iIndex = _iCurItemListCount;
				_EquipIcon.transform.parent = m_EquipItem.transform.parent;
				_EquipIcon.transform.localPosition = m_EquipItem.transform.localPosition;
				_EquipIcon.transform.localScale = m_EquipItem.transform.localScale;
				Vector3 _vec3 = _EquipIcon.transform.localPosition;
				// Places icon n at row n/4, 115 units down per row, and column n%4, 131 units
				// right per column, measured from the template position. For example, n = 6 lands
				// 115 down and 262 right.
				_vec3.y -= (115) * (_iCurItemListCount/4);
				int _itempPos = (_iCurItemListCount%4)*(131);
				_vec3.x = _vec3.x + (float)_itempPos;
				_EquipIcon.transform.localPosition = _vec3;
				
				// The key equals Count before the add, which keeps keys contiguous from 0.
				m_DivineEquipList.Add(m_DivineEquipList.Count,_EquipIcon.GetComponent<sdUIDivineEquipIcon>());
				_iCurItemListCount ++;
			}
		}
		
		int _iSlot = 0;
		ArrayList _bagItemArry = new ArrayList(hash.Values);
		if(_bagItemArry != null)
		{
			// Orders items with DivineEquipDcpSort before filling slots.
			_bagItemArry.Sort(new DivineEquipDcpSort());
			foreach (sdGameItem _item in _bagItemArry)
			{
				// Slots are taken by creation index, so the grid follows the sorted order.
				if(_iSlot >= m_DivineEquipList.Count)
					break;
				sdUIDivineEquipIcon _usrDbId = (sdUIDivineEquipIcon)m_DivineEquipList[_iSlot++];
				// A filled slot shows the item with second argument 4. It is flagged by SetCan
				// when its ID is already selected and is never shown as equipped.
				_usrDbId.SetInfo(_item.instanceID, 4);
				if (IsCurIDInList(_item.instanceID))
				{
					_usrDbId.SetCan(true);
				}
				else
				{
					_usrDbId.SetCan(false);
				}
				_usrDbId.SetEquipped(false);
			}
		}
		
		// Padding slots directly after the items get no item (ulong.MaxValue) but the same second
		// argument 4 as filled slots. They also lose any selection highlight.
		for(int i=0; i<_iBlankItemNum; i++)
		{
			if(_iSlot >= m_DivineEquipList.Count)
				break;
			sdUIDivineEquipIcon _usrDbId = (sdUIDivineEquipIcon)m_DivineEquipList[_iSlot++];
			_usrDbId.SetInfo(ulong.MaxValue, 4);
			_usrDbId.SetSelected(false);
			_usrDbId.SetEquipped(false);
		}
		
		// Pool icons beyond the padded count, left from a longer tab, are blanked with second
		// argument 1 instead.
		while(_iSlot < m_DivineEquipList.Count)
		{
			sdUIDivineEquipIcon _itemPanel = m_DivineEquipList[_iSlot++] as sdUIDivineEquipIcon;
			_itemPanel.SetInfo(ulong.MaxValue, 1);
			_itemPanel.SetSelected(false);
			_itemPanel.SetEquipped(false);
		}
		
		// Scrolls back to the start after the contents change.
		m_EquipItem.transform.parent.gameObject.GetComponent<UIScrollView>().ResetPosition();

		// Only the padded visible slots, in index order, are handed to the arrow bar.
		GameObject[] _itemArray = new GameObject[_iVisitItemNum];
		for(int i=0; i<_iVisitItemNum; i++)
		{
			_itemArray[i] = (m_DivineEquipList[i] as sdUIDivineEquipIcon).gameObject;
		}

		if(m_BagArrawBar)
		{
			m_BagArrawBar.GetComponent<sdArrowBar>().SetItems(_itemArray);
		}
	}

    /// <summary>
    /// Clears the SetCan flag on every pooled icon; m_ListSelectDBID itself is left as it is.
    /// </summary>
    public void SetAllBagIconUnSelected()
    {
        IDictionaryEnumerator DicBagItemEnumerator = m_DivineEquipList.GetEnumerator();

        while (DicBagItemEnumerator.MoveNext())
        {
            if (DicBagItemEnumerator != null)
            {
                sdUIDivineEquipIcon item_panel = DicBagItemEnumerator.Value as sdUIDivineEquipIcon;
                item_panel.SetCan(false);
            }
        }
    }

	/// <summary>
	/// Linear search through the selection; an empty list returns false at once.
	/// </summary>
	public bool IsCurIDInList(ulong uuDBID)
	{
		if(m_ListSelectDBID.Count == 0)
			return false;

		for(int i = 0; i < m_ListSelectDBID.Count; ++i)
		{
			if(m_ListSelectDBID[i] == uuDBID)
				return true;
		}
		return false;
	}

	public void UpdateNowMetarialTxt()
	{
		// Labels are updated only when the label exists, a game level instance exists and the main
		// character is loaded.
		if(m_txtNow)
		{		   
			sdGameLevel game = sdGameLevel.instance;
			if(game != null && Singleton<sdGlobalDatabase>.Instance.mainChar != null)
			{
			    //玩家当前源石数量
			    ulong _iHaveStone = 0;
			    ulong _iHaveStarDust = 0;
				// A material the item manager does not report as held shows 0 instead of being
				// looked up.
				if(Singleton<sdGameItemMgr>.Instance.hasItem(Singleton<sdDivineEquipMgr>.Instance.stoneId.ToString()))
				{
					_iHaveStone = (ulong)Singleton<sdGameItemMgr>.Instance.GetItemCount((int)Singleton<sdDivineEquipMgr>.Instance.stoneId);
				}
				if(Singleton<sdGameItemMgr>.Instance.hasItem(Singleton<sdDivineEquipMgr>.Instance.starDustId.ToString()))
				{
					_iHaveStarDust = (ulong)Singleton<sdGameItemMgr>.Instance.GetItemCount((int)Singleton<sdDivineEquipMgr>.Instance.starDustId);  
				}

				m_txtNow.GetComponent<UILabel>().text = "當前擁有";
				if(m_txtStoneNowNum)
				{
					m_txtStoneNowNum.GetComponent<UILabel>().text = _iHaveStone.ToString();
				}
				if(m_txtStarDustNowNum)
				{
					m_txtStarDustNowNum.GetComponent<UILabel>().text = _iHaveStarDust.ToString();
				}
			}

		}
	}

	public void UpdateGetMetarialTxt()
	{
        // The count label shows every entry in the selection, including any ulong.MaxValue or 0 ID
        // that the sums below skip.
        if (m_txtNumOfEquips)
        {
            int num = m_ListSelectDBID.Count;
			m_txtNumOfEquips.GetComponent<UILabel>().text = "已放入神器數量:" + num.ToString();
        }

        if(m_txtGet)
        {
            ulong _iStone = 0;
            ulong _iStarDust = 0;
            foreach(ulong iDBID in m_ListSelectDBID)
			{
				// Skips ulong.MaxValue IDs, 0 IDs and IDs the item manager cannot resolve. The
				// stone amount depends on template and level, while the star dust lookup also
				// receives the instance ID.
				if(iDBID != ulong.MaxValue && iDBID != 0)
				{
					sdGameItem _item = Singleton<sdGameItemMgr>.Instance.getItem(iDBID);
					if(_item != null)
					{
						_iStone += Singleton<sdGameItemMgr>.Instance.GetDivineEquipSaleStoneExp(_item.templateID,_item.upLevel);
						_iStarDust += Singleton<sdGameItemMgr>.Instance.GetDivineEquipSaleStarDustExp(iDBID,_item.templateID,_item.upLevel);
					}					
				}
			}


			m_txtGet.GetComponent<UILabel>().text = "可獲得";
			if(m_txtStoneGetNum)
			{
				m_txtStoneGetNum.GetComponent<UILabel>().text = _iStone.ToString();
			}
			if(m_txtStarDustGetNum)
			{
				m_txtStarDustGetNum.GetComponent<UILabel>().text = _iStarDust.ToString();
			}

        }
	}



	public void OnBtnSaleClick()
	{		 
		// An empty selection shows a yellow hint line and sends nothing.
		if(m_ListSelectDBID.Count == 0)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("請選擇要分解的神器！",MSGCOLOR.Yellow);
            return;
		}
		
		// A single locked item cancels the whole breakdown, not only that item.
		foreach(ulong iDBID in m_ListSelectDBID)
		{
			if(iDBID != ulong.MaxValue )
			{
				sdGameItem item = Singleton<sdGameItemMgr>.Instance.getItem(iDBID);
				if (item != null && item.isLock) 
				{
					Singleton<sdUICharacter>.Instance.ShowOkMsg("不能分解已經鎖定的神器！", null, false, 0, true);
					return;
				}
			}
		}
		
		// Any item with upLevel above 0 or quality above 3 asks for confirmation; for example, an
		// unupgraded quality 4 item does. With confirmation, OnSale runs as the dialog's callback;
		// otherwise it runs directly.
		bool bShowTips = false;
		foreach(ulong iDBID in m_ListSelectDBID)
		{
			if(iDBID != ulong.MaxValue )
			{
				sdGameItem item = Singleton<sdGameItemMgr>.Instance.getItem(iDBID);
				if(item != null)
				{
					if(item.upLevel > 0)
					{
						bShowTips = true;
						break;
					}
					if (item.quility > 3)
					{
						bShowTips = true;
						break;
					}
				}
			}
		}
		if(bShowTips)
		{
		    Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("你選擇神器中包含高階神器，確定分解嗎？",OnSale,null,0,-710);
		}
		else
		{
			OnSale();
		}
	}

	/// <summary>
	/// Sends one process request per selected ID through sdItemMsg, after setting its static sale
	/// flag, expected count and received count.
	/// </summary>
	void OnSale()
	{
        sdItemMsg.m_bBeginSaleDivineEquip = true;
		sdItemMsg.m_iSaleDivineEquipNum = 0;
        sdItemMsg.m_iSaleDivineEquipReceiveNum = 0;

		// Counts the requests in a separate pass so m_iSaleDivineEquipNum holds the full total
		// before the first notifyProcessItem call.
		foreach(ulong iDBID in m_ListSelectDBID)
		{
			if(iDBID != ulong.MaxValue )
			{
					sdItemMsg.m_iSaleDivineEquipNum++;
			}
		}
                

        foreach(ulong iDBID in m_ListSelectDBID)
		{
			if(iDBID != ulong.MaxValue )
			{
				 sdItemMsg.notifyProcessItem(iDBID, 0);
			}
		}

		// The selection is cleared right after sending. The grid rebuild happens later in Update,
		// after OnPlaySaleAnm arms the timer.
		m_ListSelectDBID.Clear();

        // Meanwhile, icons that hold an item and are marked selected are blanked at once.
        IDictionaryEnumerator _IdicBagItemEnumerator = m_DivineEquipList.GetEnumerator();
        while (_IdicBagItemEnumerator.MoveNext())
        {
            if (_IdicBagItemEnumerator != null)
            {
                sdUIDivineEquipIcon _usrdbID = _IdicBagItemEnumerator.Value as sdUIDivineEquipIcon;
                ulong tmpDBID = _usrdbID.m_uuDBID;
                if ((tmpDBID != ulong.MaxValue) && _usrdbID.m_bSelected)
                {
                    _usrdbID.SetSelected(false);
					_usrdbID.SetInfo(ulong.MaxValue, 4);
                }
            }
        }
        
	}
	
	/// <summary>
	/// Replaces any running sale effect with a fresh copy under the template's parent at x = -152,
	/// plays the sound, and starts the 0.5 s timer. The timer starts even without a template, so
	/// the refresh in Update still happens.
	/// </summary>
	public void OnPlaySaleAnm()
	{
		if (divineEquipSaleAnmCopy)
		{
			Destroy(divineEquipSaleAnmCopy);
			CommonMemmory.ClearResource();
		}
		divineEquipSaleAnmCopy = null;
		
		if (divineEquipSaleAnm)
		{
			
			divineEquipSaleAnmCopy = Instantiate(divineEquipSaleAnm) as GameObject;	
			divineEquipSaleAnmCopy.transform.parent =  divineEquipSaleAnm.transform.parent.transform;
			divineEquipSaleAnmCopy.transform.localPosition = new Vector3(-152f, 0f, 0);
			divineEquipSaleAnmCopy.transform.localScale = new Vector3(1f,1f,1f);
			divineEquipSaleAnmCopy.SetActive(true);
		
			//播放声音
			Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_3/fengjie.wav", 1, 0);
		}
		bBeginSaleAnm = true;
		fBeginSaleAnm = 0f;
	}
}
