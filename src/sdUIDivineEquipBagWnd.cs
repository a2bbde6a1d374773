/*
 * Drives a divine-equipment bag window: it lists the equipped and stored pieces for one slot (or
 * for the whole storage locker) in a grid of icon cells, keeps one piece selected, and fills a
 * right-hand property panel that either describes one piece or compares it with the one equipped.
 * ActiveDivineEquipBagWnd is the entry point; it chooses the equipped piece and the initial
 * selection, then runs RefalshRadioButton, ReflashDivineEquipList and ReflashRightPropUI in that
 * order. SelectDivineEquip and Lock_Click change the shared selection fields m_uuSelectDBID and
 * m_EquipItem. The panel only shows those changes when ReflashRightPropUI runs again.
 */
using UnityEngine;
using System.Collections;

public class sdUIDivineEquipBagWnd : MonoBehaviour
{
	/// <summary> 比较状态的属性面板 </summary>
	public GameObject m_PropComparePnl;
	/// <summary> 单件的属性面板 </summary>
	public GameObject m_PropSinglePnl;
	/// <summary>
	/// Template cell that ReflashDivineEquipList clones; clones share its parent, scale and origin,
	/// and the template itself is never added to m_DivineEquipList.
	/// </summary>
	public GameObject m_DivineEquipBagItem;
	
	public GameObject m_BagArrawBar;
	
	public GameObject m_BtnBagAdvanced;
	public GameObject m_BtnBagConcise;
	
	public GameObject m_BtnEquiped;
	public GameObject m_BtnUnEquiped;
	public GameObject m_BtnReplace;
	
	public GameObject Women;

    public GameObject m_DivineEquipNum;

	/// <summary>
	/// The piece currently worn in the slot being shown; null when the slot is empty or the window
	/// shows the storage locker with nothing chosen as equipped.
	/// </summary>
	public sdGameItem m_EquipItem = null;
	public GameObject m_PreWnd = null;
	/// <summary>
	/// Slot code: 71 to 76 map to tabs 0 to 5, and -1 means the storage locker, per the branch in
	/// ActiveDivineEquipBagWnd.
	/// </summary>
	public int m_iEquipPos;
	public int m_iTabIndex;
	
	/// <summary>
	/// Grid cells keyed by consecutive ints 0..n-1 in creation order, each value an
	/// sdUIDivineEquipIcon; cells are added but never removed, so the grid only grows.
	/// </summary>
	private System.Collections.Hashtable m_DivineEquipList = new System.Collections.Hashtable();
	
	/// <summary>
	/// ulong.MaxValue means nothing is selected; 0 is also treated as no selection when
	/// highlighting cells.
	/// </summary>
	public ulong m_uuSelectDBID = ulong.MaxValue;

    private UISprite m_splock;
    private UILabel m_lbDes;

    /// <summary>
    /// The item last shown in the single-piece panel; Lock_Click acts on it.
    /// </summary>
    private sdGameItem m_itemSinglePnl;
    public GameObject sqzl;
    public GameObject proppanel;
    public GameObject m_CmpItemPnl;
    public GameObject m_ZlCompare;
    public GameObject txtName;
    public GameObject txtCz;
    public GameObject txtDesc;

    /// <summary>
    /// Caches the lock sprite and its label from fixed child paths under PropSinglePnl and wires
    /// the click handler; these paths must exist or Awake throws.
    /// </summary>
    void Awake()
    {
        m_splock = this.transform.FindChild("PropSinglePnl/btn_lock").GetComponent<UISprite>();
        m_lbDes = this.transform.FindChild("PropSinglePnl/btn_lock/Label").GetComponent<UILabel>();
        UIEventListener.Get(m_splock.gameObject).onClick = Lock_Click;
    }

    /// <summary>
    /// Asks the server to toggle the lock: it sends 0 when the item is locked and 1 when it is not.
    /// The selection is pinned to this item first so a later refresh keeps it highlighted.
    /// </summary>
    void Lock_Click(GameObject obj)
    {
        if (m_itemSinglePnl != null)
        {
            Debug.Log("lock");
            m_uuSelectDBID = m_itemSinglePnl.instanceID;

            sdItemMsg.notifyLockItem(m_itemSinglePnl.instanceID, m_itemSinglePnl.isLock == true ? 0 : 1);
        }
    }

    /// <summary>
    /// Records the shown item and updates the lock button. Equipped items hide the button. The
    /// sprite and prompt text follow item.isLock. A null item only clears m_itemSinglePnl and
    /// leaves the button as it was.
    /// </summary>
    void SetLockStatus(sdGameItem item)
    {
        m_itemSinglePnl = item;
        if (item != null)
        {
            if (Singleton<sdGameItemMgr>.Instance.IsItemEquipped(item.instanceID))
            {
                m_splock.gameObject.SetActive(false);
            }
            else
                m_splock.gameObject.SetActive(true);

            if (item.isLock)
            {
                m_splock.spriteName = "lock"; // 锁
                m_lbDes.text = "點擊解鎖該神器";
            }
            else
            {
                m_splock.spriteName = "unlock";
                m_lbDes.text = "點擊鎖定該神器";
            }
        }
    }
	
	/// <summary>
	/// Opens the window for one slot, or for the storage locker when iEquipPos is -1. The first
	/// item returned becomes m_EquipItem and the selection; if none exist, m_uuSelectDBID keeps its
	/// previous value.
	/// </summary>
	public void ActiveDivineEquipBagWnd ( GameObject PreWnd, int iEquipPos )
	{
		m_PreWnd = PreWnd;
		
		m_iEquipPos = iEquipPos;
		
		m_EquipItem = null;
		
		// 不是神器储物柜
		if ( m_iEquipPos != -1 )
		{
			// Takes only the first entry of the hashtable, so with several entries the choice
			// depends on hashtable order.
			System.Collections.Hashtable _DivineEquip = Singleton<sdGameItemMgr>.Instance.GetAllDivineEquipItem( (int)sdConfDefineManager.ItemTypeId.DivineEquip,m_iEquipPos );
			
			foreach( System.Collections.DictionaryEntry pair in _DivineEquip )
			{
				m_EquipItem = ( pair.Value as sdGameItem );
                m_uuSelectDBID = m_EquipItem.instanceID;
				break;
			}
			
			if( m_DivineEquipNum )
			{
				m_DivineEquipNum.SetActive( false );
			}
		}
		else
		{
			// In locker mode the list is sorted with DivineEquipBagSort so the first piece in that
			// order is preselected.
			System.Collections.Hashtable _AllDivineEquip = Singleton<sdGameItemMgr>.Instance.GetAllDivineEquipItem( (int)sdConfDefineManager.ItemTypeId.DivineEquip,m_iEquipPos );
			
			System.Collections.ArrayList _AllDivineEquipList = new System.Collections.ArrayList( _AllDivineEquip.Values );			
			if ( _AllDivineEquipList != null )
			{
				_AllDivineEquipList.Sort( new DivineEquipBagSort() );
				
				foreach ( sdGameItem Item in _AllDivineEquipList )
				{
					m_EquipItem = Item;
					m_uuSelectDBID = m_EquipItem.instanceID;
					break;
				}
			}
			
			if( m_DivineEquipNum )
			{
				m_DivineEquipNum.SetActive( false );
			}
		}
		
		// Parks the compare panel at the single-view position, so ReflashRightPropUI tweens from
		// here.
		m_PropComparePnl.transform.localPosition = new Vector3( 800, 12, 0 );
		
		// 设置储物柜信息
		if( m_DivineEquipNum )
		{
			// Capacity label counts every stored piece (pos -1) of the bag type and shows it over
			// a fixed 100, e.g. "37 / 100".
			System.Collections.Hashtable items = Singleton<sdGameItemMgr>.Instance.GetAllDivineEquipItem( (int)sdConfDefineManager.ItemTypeId.DivineEquipBag,-1 );
			int count = items.Count;
			m_DivineEquipNum.GetComponent<UILabel>().text = count.ToString() + " / " + 100.ToString();
			m_DivineEquipNum.SetActive( true );
		}
		
		// Must run before ReflashDivineEquipList, because TransformPosToIndex rewrites m_iEquipPos
		// from 0 to 71, and the list query uses that field.
		RefalshRadioButton();
		
		ReflashDivineEquipList();

		ReflashRightPropUI();
	}

	/// <summary>
	/// Activates the tab button whose object name matches the tab index from m_iEquipPos and
	/// registers it with sdUICharacter. An index of -1 (locker or unknown slot) activates no
	/// button.
	/// </summary>
	public void RefalshRadioButton()
	{
		sdRadioButton[] geted = base.gameObject.GetComponentsInChildren<sdRadioButton>();
		
		m_iTabIndex = TransformPosToIndex( m_iEquipPos );
		
		foreach ( sdRadioButton _IRB in geted ) 
		{
			if( _IRB.gameObject.name == "RbBWq" && m_iTabIndex == 0 )
			{
				_IRB.Active ( true );

				// -- 设置选中的标签id
				Singleton<sdUICharacter>.Instance.ActiceRadioBtn( _IRB );
			}
			else if( _IRB.gameObject.name == "RbBSq" && m_iTabIndex == 1 )
			{
				_IRB.Active ( true );
				
				// -- 设置选中的标签id
				Singleton<sdUICharacter>.Instance.ActiceRadioBtn( _IRB );
			}
			else if( _IRB.gameObject.name == "RbBDz" && m_iTabIndex == 2 )
			{
				_IRB.Active ( true );
				
				// -- 设置选中的标签id
				Singleton<sdUICharacter>.Instance.ActiceRadioBtn( _IRB );
			}
			else if( _IRB.gameObject.name == "RbBZh" && m_iTabIndex == 3 )
			{
				_IRB.Active ( true );
				
				// -- 设置选中的标签id
				Singleton<sdUICharacter>.Instance.ActiceRadioBtn( _IRB );
			}
			else if( _IRB.gameObject.name == "RbBHs" && m_iTabIndex == 4 )
			{
				_IRB.Active ( true );
				
				// -- 设置选中的标签id
				Singleton<sdUICharacter>.Instance.ActiceRadioBtn( _IRB );
			}
			else if( _IRB.gameObject.name == "RbBKy" && m_iTabIndex == 5 )
			{
				_IRB.Active ( true );
				
				// -- 设置选中的标签id
				Singleton<sdUICharacter>.Instance.ActiceRadioBtn( _IRB );
			}
		}
	}
	
	/// <summary>
	/// 转换成协议位置 用来判断和查找装备
	/// </summary>
	/// <returns>The divine equip position.</returns>
	/// <param name="index">Index.</param>
	public int TransformPosInHeaderproto( int index )
	{
		// Maps tab index 0..5 to slot code 71..76; any other index returns -1.
		int iEquipPos = -1;
		if( index == 0 )
		{
			iEquipPos = 71;
		}
		else if( index == 1 )
		{
			iEquipPos = 72;
		}
		else if( index == 2 )
		{
			iEquipPos = 73;
		}
		else if( index == 3 )
		{
			iEquipPos = 74;
		}
		else if( index == 4 )
		{
			iEquipPos = 75;
		}
		else if( index == 5 )
		{
			iEquipPos = 76;
		}
		return iEquipPos;
	}
	
	/// <summary>
	/// Inverse of TransformPosInHeaderproto: 71..76 give 0..5. Slot 0 is also accepted as tab 0
	/// and, as a side effect, rewrites m_iEquipPos to 71. Anything else, including -1, returns -1.
	/// </summary>
	public int TransformPosToIndex( int pos )
	{
		int iIndex = -1;
		if( pos == 71 )
		{
			iIndex = 0;
		}
		else if( pos == 72 )
		{
			iIndex = 1;
		}
		else if( pos == 73 )
		{
			iIndex = 2;
		}
		else if( pos == 74 )
		{
			iIndex = 3;
		}
		else if( pos == 75 )
		{
			iIndex = 4;
		}
		else if( pos == 76 )
		{
			iIndex = 5;
		}
		else if( pos == 0 )
		{
			iIndex = 0;
            m_iEquipPos = 71;
		}
		return iIndex;
	}
	
	/// <summary>
	/// 创建背包 - 筛选至少一个背包
	/// </summary>
	public void ReflashDivineEquipList()
	{
		// Without a template no cells can be created, so the whole refresh is skipped.
		if( m_DivineEquipBagItem == null )
		{
			return;
		}
		
		System.Collections.Hashtable equippedItems = Singleton<sdGameItemMgr>.Instance.GetAllDivineEquipItem( (int)sdConfDefineManager.ItemTypeId.DivineEquip, m_iEquipPos );
		System.Collections.Hashtable bagItems = Singleton<sdGameItemMgr>.Instance.GetAllDivineEquipItem( (int)sdConfDefineManager.ItemTypeId.DivineEquipBag,m_iEquipPos );
		
		// Total pieces to show: the equipped ones for this slot plus the stored ones.
		int count = equippedItems.Count + bagItems.Count;
		
		int padCount = 0;
		// Grid has at least 20 cells; above that it is padded to a full row of 4. E.g. 23 items
		// gives padCount = 1 and count = 24; 12 items gives padCount = 8 and count = 20.
		if (count < 20)
        {
            padCount = 20 - count;
            count = 20;
        }
        else
        {
            int remainder = count % 4;
            if (remainder > 0)
            {
                padCount = 4 - remainder;
            }
            count += padCount;
        }
		
		// Only the shortfall is instantiated; existing cells are reused, so a smaller list leaves
		// extra cells to be cleared below.
		int iTempCount = m_DivineEquipList.Count;
		
		if ( count > iTempCount )
		{
			count = count - iTempCount;
			
			for ( int i = 0; i < count; ++i ) 
			{
				GameObject EquipBagItem = Instantiate( m_DivineEquipBagItem ) as GameObject;
				// iTempCount is both the cell's key and its grid position, so names and indexes
				// stay continuous across calls.
				EquipBagItem.name = "EquipBagItem" + iTempCount.ToString();
				
				EquipBagItem.GetComponent<sdUIDivineEquipIcon>().m_iIndex = iTempCount;
				
				EquipBagItem.transform.parent = m_DivineEquipBagItem.transform.parent;
				EquipBagItem.transform.localPosition = m_DivineEquipBagItem.transform.localPosition;
				EquipBagItem.transform.localScale = m_DivineEquipBagItem.transform.localScale;
				Vector3 vecEquipBagItem = EquipBagItem.transform.localPosition;
				// Four columns, 131 units apart, rows 115 units apart, measured from the template.
				// E.g. cell 5 is row 1, column 1: x + 131, y - 115.
				vecEquipBagItem.y -= 115 * ( iTempCount/4 );
				int iCount_j = (iTempCount%4) * 131;
				vecEquipBagItem.x += iCount_j;
				EquipBagItem.transform.localPosition = vecEquipBagItem;
				
				m_DivineEquipList.Add( m_DivineEquipList.Count, EquipBagItem.GetComponent<sdUIDivineEquipIcon>() );

				// 计数器
				iTempCount += 1;
			}

			// After growth, count is the total number of cells; otherwise it stays the padded size
			// computed above.
			count = iTempCount;
		}
		
		// The cells are filled in the order of their integer keys, through a SortedList.
		// Equipped pieces are filled first, then stored pieces, then padding cells, and every
		// remaining cell is cleared.
		System.Collections.IDictionaryEnumerator enumerator = new System.Collections.SortedList( m_DivineEquipList ).GetEnumerator();
		// Equipped pieces are sorted with DivineEquipBagSort and placed in the first cells, marked
		// equipped.
		System.Collections.ArrayList equippedList = new System.Collections.ArrayList( equippedItems.Values );			
		if ( equippedList != null )
		{
			IComparer sorter = new DivineEquipBagSort();
			equippedList.Sort( sorter );
			
			foreach ( sdGameItem item in equippedList )
			{
				enumerator.MoveNext();
				if ( enumerator == null ) 
				{
					break;
				}

                sdUIDivineEquipIcon dibagicon = (sdUIDivineEquipIcon)enumerator.Value;
                dibagicon.SetInfo(item.instanceID, (int)sdConfDefineManager.ItemTypeId.DivineEquip);
				
				// A cell is highlighted only when it holds the selected id and that id is a real
				// selection (not MaxValue or 0).
				if ( item.instanceID == m_uuSelectDBID && m_uuSelectDBID != ulong.MaxValue && m_uuSelectDBID!=0 )
				{
					dibagicon.SetSelected( true );
				}
				else
				{
					dibagicon.SetSelected( false );
				}
				
				dibagicon.m_bEquipped = true;
				dibagicon.SetEquipped( true );
            }
		}

        // Stored pieces follow the equipped ones in the same sorted order and are marked not
        // equipped; they are still given the DivineEquip type id.
        System.Collections.ArrayList bagList = new System.Collections.ArrayList(bagItems.Values);
        if (bagList != null)
		{
            IComparer sorter = new DivineEquipBagSort();
            bagList.Sort(sorter);
            foreach (sdGameItem item in bagList)
			{
				enumerator.MoveNext();
				if ( enumerator == null ) 
				{
					break;
				}
				
				sdUIDivineEquipIcon dibagicon =	(sdUIDivineEquipIcon)enumerator.Value;
                dibagicon.SetInfo(item.instanceID, (int)sdConfDefineManager.ItemTypeId.DivineEquip);
				
				if ( item.instanceID == m_uuSelectDBID && m_uuSelectDBID != ulong.MaxValue && m_uuSelectDBID != 0 )
				{
					dibagicon.SetSelected( true );
				}
				else
				{
					dibagicon.SetSelected( false );
				}
				
				dibagicon.SetEquipped( false );
				dibagicon.m_bEquipped = false;
			}
		}
		
		// -- 补充剩余的格子
		for( int i =0; i < padCount; i++ )
		{
			enumerator.MoveNext();
			if ( enumerator == null ) 
			{
				break;
			}
			
			sdUIDivineEquipIcon dibagicon = (sdUIDivineEquipIcon)enumerator.Value;
            dibagicon.SetInfo(ulong.MaxValue, (int)sdConfDefineManager.ItemTypeId.DivineEquip);
			dibagicon.SetSelected( false );
			dibagicon.SetEquipped( false );
			dibagicon.m_bEquipped = false;
		}
		
				
		// Any cells beyond the padded size, left over from an earlier larger list, are emptied
		// with the DivineEquipBag type.
		for (;enumerator.MoveNext(); ) 
		{
			if ( enumerator == null ) 
			{
				continue;
			}
			
			sdUIDivineEquipIcon i_bag = (enumerator.Value as sdUIDivineEquipIcon);
			
            i_bag.SetInfo(ulong.MaxValue, (int)sdConfDefineManager.ItemTypeId.DivineEquipBag);
			i_bag.SetSelected( false );
			i_bag.SetEquipped( false );
			
			i_bag.m_bEquipped = false;
		}
		
		// 箭头组件	物品赋值要放在前面 要不然添加不了滚动条
		GameObject[] itemArray = new GameObject[ count ];
		
		// A fresh SortedList enumerator restarts at key 0; the first one is already used up. When
		// the grid did not grow, only the first count cells are passed on.
		enumerator = new System.Collections.SortedList( m_DivineEquipList ).GetEnumerator();
		for ( int i=0; i<count; ++i )
		{
			enumerator.MoveNext();
			itemArray[ i ] = ( enumerator.Value as sdUIDivineEquipIcon ).gameObject;
		}

		if( m_BagArrawBar )
		{
			m_BagArrawBar.GetComponent< sdArrowBar >().SetItems( itemArray );
		}
	}
	
	/// <summary>
	/// Clears the highlight on every cell without changing m_uuSelectDBID.
	/// </summary>
	public void SetAllBagIconUnSelected()
	{
		System.Collections.IDictionaryEnumerator enumerator = m_DivineEquipList.GetEnumerator();

		for( ;enumerator.MoveNext(); )
		{
			if ( enumerator == null )
			{
				continue;
			}
			
			sdUIDivineEquipIcon nowbag = ( enumerator.Value as sdUIDivineEquipIcon );

			nowbag.SetSelected( false );
		}
	}
	
	/// <summary>
	/// Chooses the right-hand layout from m_EquipItem and m_uuSelectDBID: nothing at all shows the
	/// Women object with an Equip button; a selection with no equipped piece shows single details
	/// with Equip; selecting the equipped piece shows its details with Unequip; selecting another
	/// piece adds a comparison with Replace; an equipped piece with no selection shows Women and
	/// Equip.
	/// </summary>
	public void ReflashRightPropUI()
	{
		// OldPos defaults to the single-view position so PlayMoveAnm is a no-op when there is no
		// compare panel.
		Vector3 OldPos = new Vector3( 800, 12, 0 );
		Vector3 NewPos = new Vector3( 800, 12, 0 );
		if ( m_PropComparePnl )
		{
			OldPos = m_PropComparePnl.transform.localPosition;
		}
		
        if (m_EquipItem == null && m_uuSelectDBID == ulong.MaxValue)
        {
            if (m_PropSinglePnl)
                m_PropSinglePnl.SetActive(false);

            if (Women)
                Women.SetActive(true);

            if (proppanel)
                proppanel.SetActive(false);

            if (m_PropComparePnl)
            {
                m_PropComparePnl.SetActive(true);
                NewPos = new Vector3(800, 12, 0);
                PlayMoveAnm(OldPos, NewPos);
            }

            if (m_BtnEquiped)
                m_BtnEquiped.SetActive(true);
            if (m_BtnReplace)
                m_BtnReplace.SetActive(false);
            if (m_BtnUnEquiped)
                m_BtnUnEquiped.SetActive(false);
        }
        else if (m_EquipItem == null && m_uuSelectDBID != ulong.MaxValue)
        {
            if (Women)
                Women.SetActive(false);

            if (proppanel)
                proppanel.SetActive(true);

            if (m_PropSinglePnl)
            {
                // The selected piece is looked up by id each refresh rather than cached.
                sdGameItem item = Singleton<sdGameItemMgr>.Instance.getItem(m_uuSelectDBID);
                if (item != null)
                {
                    sdItemProperty proto = null;
                    proto = sdConfDataMgr.Instance().GetItemById(item.templateID);
                    if (proto != null)
                    {
                        SetDivineEquipName(item, false);
                    }


                    SetLockStatus(item);
                }

                if (sqzl)
                {
                    // Battle value of the selected piece, shown in the sqzl number panel.
                    int score = Singleton<sdGameItemMgr>.Instance.GetDivineEquipBattleValue(item);
                    sqzl.GetComponent<sdUIDivineEquipZlPnl>().SetNumber(score);
                }

                if (proppanel)
                {
                    proppanel.GetComponent<sdUIDivineEquipPropPnl>().CreatePropUI(m_uuSelectDBID, true);
                }

                m_PropSinglePnl.SetActive(true);
            }

            if (m_BtnEquiped)
                m_BtnEquiped.SetActive(true);
            if (m_BtnReplace)
                m_BtnReplace.SetActive(false);
            if (m_BtnUnEquiped)
                m_BtnUnEquiped.SetActive(false);
        }
        else if (m_EquipItem != null && m_uuSelectDBID != ulong.MaxValue)
        {
            if (m_EquipItem.instanceID == m_uuSelectDBID)
            {
                if (Women)
                    Women.SetActive(false);

                if (proppanel)
                    proppanel.SetActive(true);

                if (m_PropSinglePnl)
                {
                    sdItemProperty Item = null;
                    Item = sdConfDataMgr.Instance().GetItemById(m_EquipItem.templateID);
                    if (Item != null)
                    {
                        // The equipped piece's name gets the equipped tag (bEquip true); its lock
                        // button is hidden by SetLockStatus.
                        SetDivineEquipName(m_EquipItem, true);
                        SetLockStatus(m_EquipItem);
                    }


                    if (sqzl)
                    {
                        int score = Singleton<sdGameItemMgr>.Instance.GetDivineEquipBattleValue(m_EquipItem);
                        sqzl.GetComponent<sdUIDivineEquipZlPnl>().SetNumber(score);
                    }

                    if (proppanel)
                    {
                        proppanel.GetComponent<sdUIDivineEquipPropPnl>().CreatePropUI(m_EquipItem.instanceID, true);
                    }

                    m_PropSinglePnl.SetActive(true);
                }

                if (m_PropComparePnl)
                {
                    m_PropComparePnl.SetActive(true);
                    NewPos = new Vector3(800, 12, 0);
                    PlayMoveAnm(OldPos, NewPos);
                }


                if (m_BtnEquiped)
                    m_BtnEquiped.SetActive(false);
                if (m_BtnReplace)
                    m_BtnReplace.SetActive(false);
                if (m_BtnUnEquiped)
                    m_BtnUnEquiped.SetActive(true);
            }
            else
            {
                if (Women)
                    Women.SetActive(false);

                if (proppanel)
                    proppanel.SetActive(true);

                if (m_PropSinglePnl)
                {
                    sdGameItem item = Singleton<sdGameItemMgr>.Instance.getItem(m_uuSelectDBID);
                    if (item != null)
                    {
                        sdItemProperty proto = null;
                        proto = sdConfDataMgr.Instance().GetItemById(item.templateID);
                        if (proto != null)
                        {
                            SetDivineEquipName(item, false);
                        }


                        SetLockStatus(item);
                    }

                    if (sqzl)
                    {
                        int score = Singleton<sdGameItemMgr>.Instance.GetDivineEquipBattleValue(item);
                        sqzl.GetComponent<sdUIDivineEquipZlPnl>().SetNumber(score);
                    }

                    if (proppanel)
                    {
                        proppanel.GetComponent<sdUIDivineEquipPropPnl>().CreatePropUI(m_uuSelectDBID, true);
                    }

                    m_PropSinglePnl.SetActive(true);
                }

                if (m_PropComparePnl)
                {
                    if (m_ZlCompare)
                    {
                        // The comparison is selected minus equipped. E.g. 1200 against 1500 gives
                        // iCmpValue -300: the panel shows 300 and ShowAdd receives -300 for the
                        // sign.
                        int score1 = Singleton<sdGameItemMgr>.Instance.GetDivineEquipBattleValue(Singleton<sdGameItemMgr>.Instance.getItem(m_uuSelectDBID));
                        int score2 = Singleton<sdGameItemMgr>.Instance.GetDivineEquipBattleValue(m_EquipItem);
                        int iCmpValue = score1 - score2;
                        int score = Mathf.Abs(iCmpValue);
                        m_ZlCompare.GetComponent<sdUIDivineEquipZlPnl>().SetNumber(score);
                        m_ZlCompare.GetComponent<sdUIDivineEquipZlPnl>().ShowAdd(iCmpValue);
                    }

                    if (m_CmpItemPnl)
                    {
                        m_CmpItemPnl.GetComponent<sdUIDivineEquipCmpPropPnl>().CreatePropUI(m_EquipItem.instanceID, m_uuSelectDBID);
                    }

                    m_PropComparePnl.SetActive(true);
                    // Slides the compare panel from 800 to 490 to make room beside the single
                    // panel; at 0.0014 s per unit the 310-unit move takes about 0.43 s.
                    NewPos = new Vector3(490, 12, 0);
                    PlayMoveAnm(OldPos, NewPos);
                }

                if (m_BtnEquiped)
                    m_BtnEquiped.SetActive(false);
                if (m_BtnReplace)
                    m_BtnReplace.SetActive(true);
                if (m_BtnUnEquiped)
                    m_BtnUnEquiped.SetActive(false);
            }
        }
        else
        {
            if (Women)
                Women.SetActive(true);

            if (m_PropSinglePnl)
                m_PropSinglePnl.SetActive(false);

            if (m_BtnEquiped)
                m_BtnEquiped.SetActive(true);
            if (m_BtnReplace)
                m_BtnReplace.SetActive(false);
            if (m_BtnUnEquiped)
                m_BtnUnEquiped.SetActive(false);
        }
	}
	
	/// <summary>
	/// Fills the name, level and description labels from the item's template. The name label is
	/// hidden first and stays hidden when the item or template is missing.
	/// </summary>
	public void SetDivineEquipName( sdGameItem equipitem,bool bEquip )
	{
		if( txtName )
		{
			txtName.SetActive( false );
		}
		if( equipitem == null )
		{
			return;
		}
		sdItemProperty equipProto = null;
		equipProto = sdConfDataMgr.Instance().GetItemById( equipitem.templateID );
		
		if( equipProto != null )
		{
			string colordesc = sdConfDataMgr.Instance().GetColorTxtByAbility( (int)equipProto.Quility );
			
			string strName = string.Empty;
			if( txtName != null )
			{
				if( equipitem.upLevel > 0 )
				{
					// Name is quality colour tag + name + "  +level" when upgraded. E.g. upLevel 3
					// ends in "  +3", followed by the white equipped tag when bEquip is true.
					strName = colordesc + equipProto.ShowName + "  +" + equipitem.upLevel.ToString();
					if ( bEquip )
					{
						strName += " [ffffff][已裝備]";
					}
						
					txtName.GetComponent<UILabel>().text = strName;
				}
				else
				{
					strName = colordesc + equipProto.ShowName;
					if ( bEquip )
					{
						strName += " [ffffff][已裝備]";
					}
					txtName.GetComponent<UILabel>().text = strName;
				}
					
				txtName.SetActive(true);
			}
			
			if( txtCz )
			{
				// The level label shows the template's required level, not the item's upgrade
				// level.
				txtCz.GetComponent<UILabel>().text = "等級:" + equipProto.NeedLevel.ToString();
			}
			
			if( txtDesc )
			{
				txtDesc.GetComponent<UILabel>().text = equipProto.Description;
			}
		}
	}
	
	/// <summary>
	/// Equip and Unequip buttons are always set to opposite states; Replace is untouched.
	/// </summary>
	public void SetBtnEquiped( bool equiped )
	{
		if ( m_BtnEquiped != null )
		{
			m_BtnEquiped.SetActive( equiped );
		}
		
		if ( m_BtnUnEquiped )
		{
			m_BtnUnEquiped.SetActive( !equiped );
		}
	}
	
	/// <summary>
	/// Tweens the compare panel horizontally only when the x values differ; duration scales with
	/// distance at 0.0014 s per unit.
	/// </summary>
	public void PlayMoveAnm( Vector3 vecOld, Vector3 vecNow )
	{
		if( m_PropComparePnl != null && vecOld.x != vecNow.x )
		{
			TweenPosition twp = m_PropComparePnl.GetComponent<TweenPosition>();
			
			if( twp != null )
			{
				twp.from = vecOld;
				twp.to = vecNow;
				twp.delay = 0.0f;
				twp.duration = Mathf.Abs(vecNow.x - vecOld.x)*0.0014f;
				
                // Resetting tweenFactor makes the tween restart at from, even if a previous move
                // was interrupted.
                twp.tweenFactor = 0f;
				twp.enabled = true;
				
                twp.PlayForward();
			}
		}
	}
	
	/// <summary>
	/// Empties every cell and clears highlight and equipped display; m_bEquipped on the cells keeps
	/// its old value.
	/// </summary>
	public void SetAllDivineEquipUnShow()
	{
		System.Collections.IDictionaryEnumerator enumerator = m_DivineEquipList.GetEnumerator();
		
		for( ;enumerator.MoveNext(); )
		{
			if ( enumerator == null ) 
			{
				continue;
			}
			
			sdUIDivineEquipIcon ipa_bag = ( enumerator.Value as sdUIDivineEquipIcon );
			ipa_bag.SetInfo( ulong.MaxValue,(int)sdConfDefineManager.ItemTypeId.DivineEquipBag );
			ipa_bag.SetSelected( false );
			ipa_bag.SetEquipped( false );
		}
	}
	
	/// <summary>
	/// Changes the selection and the cell highlights only; the right panel updates only when
	/// ReflashRightPropUI runs afterwards.
	/// </summary>
	public void SelectDivineEquip( ulong uuDBID )
	{
		SetAllBagIconUnSelected();
		
		// 0 and MaxValue both clear the selection, which is stored as MaxValue.
		if( uuDBID == ulong.MaxValue || uuDBID == 0 )
		{
			System.Collections.IDictionaryEnumerator enumerator = m_DivineEquipList.GetEnumerator();
			
			for( ;enumerator.MoveNext(); )
			{
				if ( enumerator == null ) 
				{
					continue;
				}
				
				sdUIDivineEquipIcon ipa_bag = ( enumerator.Value as sdUIDivineEquipIcon );
				
				ipa_bag.SetSelected( false );
			}
			
			m_uuSelectDBID = ulong.MaxValue;
		}
		else
		{
			System.Collections.IDictionaryEnumerator enumerator = m_DivineEquipList.GetEnumerator();
			
			for( ;enumerator.MoveNext(); )
			{
				if ( enumerator == null ) 
				{
					continue;
				}
				
				sdUIDivineEquipIcon ipa_bag = ( enumerator.Value as sdUIDivineEquipIcon );
				
				// Empty cells hold MaxValue, so they never match a real id.
				if ( ipa_bag.m_uuDBID != ulong.MaxValue && ipa_bag.m_uuDBID == uuDBID )
				{
					ipa_bag.SetSelected( true );
				}
				else
				{
					ipa_bag.SetSelected( false );
				}
			}
			
			m_uuSelectDBID = uuDBID;
			
			sdGameItem item = Singleton<sdGameItemMgr>.Instance.getItem( m_uuSelectDBID );
			
			if( item != null )
			{
				// The selected item's slot decides which equipped piece it is compared with; an
				// item with equipPos -1 leaves m_EquipItem null, and an id not found leaves
				// m_EquipItem unchanged.
				int iEquipPos = item.equipPos;
				m_EquipItem = null;
				// 不是神器储物柜
				if ( iEquipPos != -1 )
				{
					System.Collections.Hashtable _DivineEquip = Singleton<sdGameItemMgr>.Instance.GetAllDivineEquipItem( (int)sdConfDefineManager.ItemTypeId.DivineEquip, iEquipPos );
					
					foreach( System.Collections.DictionaryEntry pair	in _DivineEquip )
					{
						m_EquipItem = ( pair.Value as sdGameItem );
						break;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// True only when the selected item and its template both exist and the template's NeedLevel
	/// does not exceed the main character's level. E.g. need 40 at level 35 gives false; a missing
	/// item or template also gives false.
	/// </summary>
	public bool CheckLevelForEquiped()
	{
		// 获取角色当前物品信息
		sdGameItem Item = Singleton<sdGameItemMgr>.Instance.getItem( m_uuSelectDBID );
		if( Item != null )
		{
			// 获取角色等级
			int mainCharLevel = Singleton<sdGlobalDatabase>.Instance.mainChar.Level;

			sdItemProperty proto = null;
			proto = sdConfDataMgr.Instance().GetItemById( Item.templateID );
			if( proto != null )
			{
				if( proto.NeedLevel > mainCharLevel )
				{
					return false;
				}
				return true;
			}
		}
		return false;
	}
}
