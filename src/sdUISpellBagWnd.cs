    /*
     * Shows a scrollable grid of spell items and a side panel describing the selected one,
     * optionally compared against an equipped item. ActiveSpellBagWnd is the entry point: it
     * records the equip slot and picks an initial item, then calls ReflashSpellBag to fill the
     * grid and ReflashRightSpellUI to build the side panel. The grid lists items marked equipped
     * first, then the rest, then padding slots. The side panel picks its layout from two shared
     * fields, m_EquipItem and m_uuSelectDBID, where ulong.MaxValue means nothing is selected.
     * SelectSpell changes those fields and the icon highlights but leaves the side panel as it is,
     * so a caller has to refresh it afterwards.
     */
    using UnityEngine;
using System.Collections;
public class sdUISpellBagWnd : MonoBehaviour
{
	public GameObject m_preWnd;
	public sdGameItem m_EquipItem = null;
    public GameObject m_SpellBagItem = null;					//背包物品
	public GameObject m_ArrawBar = null;						//所有item的ArrowBar
	public GameObject Women=null;
	public GameObject PropSinglePnl=null;
	public GameObject txtName=null;
	public GameObject tzIcon=null;
	public GameObject fwzl=null;
	public GameObject txtCz=null;
	public GameObject itempanelBag=null;
	public GameObject PropComparePnl=null;
	public GameObject zlCompare=null;
	public GameObject cmpItemPnl=null;
	public GameObject btnStrong=null;
	public GameObject btnEquip=null;
	public GameObject btnSimpleSale=null;
    public GameObject m_spellNum = null;

	/// <summary>
	/// Id of the highlighted item; ulong.MaxValue means no selection, and 0 is never highlighted in
	/// the grid.
	/// </summary>
	public ulong m_uuSelectDBID = ulong.MaxValue;
	/// <summary>
	/// Equip slot passed to the item manager queries; -1 selects the bag view, which also shows the
	/// item count label.
	/// </summary>
	public int	m_iEquipPos = -1;

	/// <summary>
	/// Grid icons keyed by their slot index 0..n-1. The key always equals the slot number, and
	/// icons are added but never removed.
	/// </summary>
	private Hashtable spellBagList = new Hashtable();

    private UISprite m_splock;
    private UILabel m_lbDes;
    /// <summary>
    /// Item whose lock state the lock button toggles; set by SetLockStatus.
    /// </summary>
    private sdGameItem m_itemSinglePnl = null;

    /// <summary>
    /// Needs an active object named "SpellBagWnd(Clone)" that has a PropSinglePnl/btn_lock child
    /// with a Label; GameObject.Find returns null otherwise and the transform access throws.
    /// </summary>
    void Awake()
    {
        GameObject go = GameObject.Find("SpellBagWnd(Clone)");
        m_splock = go.transform.FindChild("PropSinglePnl/btn_lock").GetComponent<UISprite>();
        m_lbDes = go.transform.FindChild("PropSinglePnl/btn_lock/Label").GetComponent<UILabel>();

        UIEventListener.Get(m_splock.gameObject).onClick = Lock_Click;
        
    }

    /// <summary>
    /// Does nothing until SetLockStatus has stored an item. It sends 0 when the item is locked and
    /// 1 when it is not, so each click requests the opposite state.
    /// </summary>
    void Lock_Click(GameObject obj)
    {
        if (m_itemSinglePnl != null)
        {
            Debug.Log("lock");
            sdItemMsg.notifyLockItem(m_itemSinglePnl.instanceID, m_itemSinglePnl.isLock ? 0 : 1);
        }
    }

	void Start () {
	
	}

	void Update () {
	
	}

	void OnClick()
	{
	}

	/// <summary>
	/// Actives the spell bag wnd.
	/// </summary>
	/// <param name="PreWnd">Pre wnd.</param>
	/// <param name="iEquipPos">i equip position.</param>
	public void ActiveSpellBagWnd(GameObject PreWnd,int iEquipPos)
	{
		// Resets the selection before choosing a new one, so a slot with no items leaves the
		// window in the nothing-selected state.
		m_preWnd = PreWnd;
		m_EquipItem = null;
		m_uuSelectDBID = ulong.MaxValue;

		m_iEquipPos = iEquipPos;
		if( iEquipPos != -1 )
		{
			// Only the first entry of the hashtable is taken, so if there are several, which one
			// is chosen depends on hashtable order.
			Hashtable equipspells = Singleton<sdGameItemMgr>.Instance.GetAllSpellItem(2, iEquipPos);
			foreach( DictionaryEntry de in equipspells )
			{
				m_EquipItem = de.Value as sdGameItem;
				m_uuSelectDBID = m_EquipItem.instanceID;
				break;
			}
            if(m_spellNum)
            {
                m_spellNum.SetActive(false);
            }
		}
		else
		{
			// Bag items are sorted with bagSpellSort first, so the initial selection is the first
			// item in display order.
			Hashtable bagspells = Singleton<sdGameItemMgr>.Instance.GetAllSpellItem(2, iEquipPos);
			ArrayList sortedlist = new ArrayList( bagspells.Values );
			if( sortedlist != null )
			{
				sortedlist.Sort(new bagSpellSort());
				foreach( sdGameItem item in sortedlist)
				{
					m_EquipItem = item;
					m_uuSelectDBID = m_EquipItem.instanceID;
					break;
				}
			}
            if (m_spellNum)
            {
                Hashtable allspells = Singleton<sdGameItemMgr>.Instance.GetAllSpellItem(1, iEquipPos);
                int num = allspells.Count;
                // The label shows the count from the query with argument 1 over a fixed 200, e.g.
                // "37 / 200".
                m_spellNum.GetComponent<UILabel>().text = num.ToString() + " / " + 200.ToString();
                m_spellNum.SetActive(true);
            }
            
		}
		// Moves the compare panel back to its resting x of 800 before the refresh.
		// ReflashRightSpellUI reads this as the tween start, so every state except the compare
		// state stays still.
		PropComparePnl.transform.localPosition = new Vector3(800f,12f,0);
		ReflashSpellBag();
		ReflashRightSpellUI();
	}
	
	/// <summary>
	/// Returns at once if no template icon is assigned. The template is cloned for each slot and
	/// acts as the origin of the grid.
	/// </summary>
	public void ReflashSpellBag(  )
	{
		if( m_SpellBagItem == null )
			return;

		Hashtable equipspells = Singleton<sdGameItemMgr>.Instance.GetAllRealSpellItem(2, m_iEquipPos);
		Hashtable bagspells = Singleton<sdGameItemMgr>.Instance.GetAllRealSpellItem(1, m_iEquipPos);

		// The total is padded to at least 20 slots and up to a multiple of 4, so the last row of
		// four is full. For example, 7 items give 13 empty slots and 20 in all; 23 items give 1
		// empty slot and 24.
		int itemnum = equipspells.Count + bagspells.Count;

		int emptyNum = 0;
		if( itemnum < 20 )
		{
			emptyNum = 20 - itemnum;
			itemnum = 20;
		}
		else
		{
			int leftNum = itemnum % 4;
			if( leftNum > 0 )
				emptyNum = 4 - leftNum;

			itemnum += emptyNum;
		}


		int curspellNum = spellBagList.Count;
		// Creates icons only when the grid is too small. A shorter list later reuses the existing
		// icons, and the extra ones are cleared at the end.
		if( itemnum > curspellNum )
		{
			int addNum = itemnum - curspellNum;
			for( int i = 0; i < addNum; i++ )
			{
				GameObject obj = Instantiate( m_SpellBagItem ) as GameObject;
				obj.name = "spellBagItem" + curspellNum.ToString();
				obj.GetComponent<sdUISpellIcon>().m_iIndex = curspellNum;
				obj.transform.parent = m_SpellBagItem.transform.parent;
				obj.transform.localPosition = m_SpellBagItem.transform.localPosition;
				obj.transform.localScale = m_SpellBagItem.transform.localScale;
				Vector3 vc = obj.transform.localPosition;
				// Four icons per row, 110 units apart across and 95 down. For example, slot 5 is
				// row 1, column 1: x +110, y -95 from the template.
				vc.y = vc.y - (95 * ( curspellNum / 4 ));
				int width = (110 * ( curspellNum % 4));
				vc.x += width;
				obj.transform.localPosition = vc;

				// The key equals curspellNum because keys run without gaps from 0.
				spellBagList.Add(spellBagList.Count, obj.GetComponent<sdUISpellIcon>());
				curspellNum++;
			}
		}

		// A SortedList copy makes the enumerator go through slot 0, 1, 2 and so on; plain
		// Hashtable order would scatter the items across the grid.
		IDictionaryEnumerator de = new SortedList(spellBagList).GetEnumerator();
		ArrayList sortedSpells = new ArrayList( equipspells.Values );
		if( sortedSpells != null )
		{
			sortedSpells.Sort(new bagSpellSort());
			foreach(sdGameItem item in sortedSpells)
			{
				de.MoveNext();
				if( de == null )
					break;
				sdUISpellIcon spellUI = (sdUISpellIcon)de.Value;

				// Equipped items come first, so they take the lowest slots and get the equipped
				// marker.
				spellUI.SetInfo(item.instanceID, 1);
				// An id of ulong.MaxValue or 0 never counts as selected, even if an item carries
				// it.
				if(item.instanceID == m_uuSelectDBID && m_uuSelectDBID != ulong.MaxValue && m_uuSelectDBID != 0 )
				{
					spellUI.SetSelected(true);
				}
				else
				{
					spellUI.SetSelected(false);
				}
				spellUI.SetFingered(false);
				spellUI.SetEquipped(true);
			}
		}

		ArrayList sortedlist = new ArrayList( bagspells.Values );
		if( sortedlist != null )
		{
			sortedlist.Sort(new bagSpellSort());	
			foreach(sdGameItem item in sortedlist)
			{
				de.MoveNext();
				if( de == null )
					break;
				sdUISpellIcon spellUI = (sdUISpellIcon)de.Value;

				spellUI.SetInfo(item.instanceID, 1);
				if(item.instanceID == m_uuSelectDBID && m_uuSelectDBID != ulong.MaxValue && m_uuSelectDBID != 0 )
				{
					spellUI.SetSelected(true);
				}
				else
				{
					spellUI.SetSelected(false);
				}
				spellUI.SetFingered(false);
				spellUI.SetEquipped(false);
			}
		}


		// Padding slots get an empty id with second argument 1, unlike the surplus icons below,
		// which get 0.
		for( int i = 0; i < emptyNum; i++ )
		{
			de.MoveNext();
			if( de == null )
				break;
			sdUISpellIcon spellUI = (sdUISpellIcon)de.Value;
			spellUI.SetInfo(ulong.MaxValue, 1);
			spellUI.SetSelected(false);
			spellUI.SetFingered(false);
			spellUI.SetEquipped(false);
		}

		// Icons beyond itemnum, left over from an earlier longer list, are cleared with second
		// argument 0.
		while(de.MoveNext())
		{
			if( de != null )
			{
				sdUISpellIcon spellUI = de.Value as sdUISpellIcon;
				spellUI.SetInfo(ulong.MaxValue, 0);
				spellUI.SetSelected(false);
				spellUI.SetFingered(false);
				spellUI.SetEquipped(false);
			}
		}

		m_SpellBagItem.transform.parent.gameObject.GetComponent<UIScrollView>().ResetPosition();

		// Only the first itemnum icons in slot order go to the arrow bar; surplus icons are left
		// out.
		GameObject[] children = new GameObject[itemnum];
		de = new SortedList(spellBagList).GetEnumerator();
		for( int i = 0; i < itemnum; ++i)
		{
			de.MoveNext();
			children[i] = (de.Value as sdUISpellIcon).gameObject;
		}

		if( m_ArrawBar )
			m_ArrawBar.GetComponent<sdArrowBar>().SetItems(children);
	}



	/// <summary>
	/// Clears every icon, surplus ones included, the same way ReflashSpellBag clears surplus icons.
	/// Plain hashtable order is fine here because each icon gets the same treatment.
	/// </summary>
	public void SetAllSpellUnShow()
	{
		IDictionaryEnumerator de = spellBagList.GetEnumerator();
		while(de.MoveNext())
		{
			if( de != null )
			{
				sdUISpellIcon spellUI = de.Value as sdUISpellIcon;
				spellUI.SetInfo(ulong.MaxValue, 0);
				spellUI.SetSelected(false);
				spellUI.SetFingered(false);
				spellUI.SetEquipped(false);
			}
		}
	}

    /// <summary>
    /// A null item still clears m_itemSinglePnl, which disables Lock_Click, but leaves the button's
    /// look unchanged. Equipped items hide the lock button; otherwise the sprite and hint text
    /// follow isLock.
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
            {
                m_splock.gameObject.SetActive(true);
            }
            
            if (item.isLock)
            {
                m_splock.spriteName = "lock";
                m_lbDes.text = "點擊解鎖該符文";
            }
            else
            {
                m_splock.spriteName = "unlock";
                m_lbDes.text = "點擊鎖定該符文";
            }
        }
    }
	/// <summary>
	/// Starts by showing all three buttons again and then picks one of five layouts. None selected
	/// and nothing equipped is an empty view. A selection with no equipped item shows the single
	/// panel. A selection equal to the equipped item shows that item with the equipped tag. A
	/// different selection shows the compare panel at x 490. An equipped item with no selection
	/// hides the buttons.
	/// </summary>
	public void ReflashRightSpellUI()
	{
		if( btnStrong){
			btnStrong.SetActive(true);
		}
		if(btnEquip){
			btnEquip.SetActive(true);
		}
		if(btnSimpleSale){
			btnSimpleSale.SetActive(true);
		}
		Vector3 vecOld = new Vector3(800f, 12f, 0f);
		Vector3 vecNow = new Vector3(800f, 12f, 0f);
		if( PropComparePnl ){
			// The panel's current position is the tween start, so PlayMoveAnm only animates when
			// the target x differs from where the panel is now.
			vecOld = PropComparePnl.transform.localPosition;
		}
		// The buttons hidden in the last branch are shown again above on the next refresh.
		if( m_EquipItem == null && m_uuSelectDBID == ulong.MaxValue )
		{
			if( Women ){
				Women.SetActive(true);
			}
			if( PropSinglePnl ){
				PropSinglePnl.SetActive(false);
			}
			
			if( PropComparePnl ){
				PropComparePnl.SetActive(true);
                
                vecNow = new Vector3(800f, 12f, 0f);
                PlayMoveAnm(vecOld, vecNow);
			}

			if( btnStrong ){
				// With nothing selected the buttons use the "btn_2d" background; every layout with
				// a selection uses "btn".
				btnStrong.transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn_2d";
			}
			if( btnEquip ){
				btnEquip.transform.FindChild("Word").gameObject.GetComponent<UISprite>().spriteName = "xq";
				btnEquip.transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn_2d";
			}
			if( btnSimpleSale ){
				btnSimpleSale.transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn_2d";
			}
			if( PropComparePnl )
			{
				vecOld = PropComparePnl.transform.localPosition;
			}
			// 置空状态
		}
		else if( m_EquipItem == null && m_uuSelectDBID != ulong.MaxValue )
		{
			if( Women ){
				Women.SetActive(false);
			}
			if( PropSinglePnl ){
				// The panel is filled from the manager's current data for the selected id. If the
				// item is no longer found, the name, growth text and lock state keep their
				// previous values.
				sdGameItem curItem = Singleton<sdGameItemMgr>.Instance.getItem( m_uuSelectDBID );
				if( curItem != null )
				{
					sdItemProperty prop = null;
					prop = sdConfDataMgr.Instance().GetItemById(curItem.templateID);
					if(prop != null)
					{
                        SetSpellName(curItem, false);
						if( txtCz ){
							txtCz.GetComponent<UILabel>().text = "成長:"+ prop.IntExtra1;
						}
					}

                    SetLockStatus(curItem);
				}
				if( fwzl )
				{
					int zl = Singleton<sdGameItemMgr>.Instance.GetSpellBattleValue(curItem);
					fwzl.GetComponent<sdUISpellZlPnl>().SetNumber(zl);
				}
                if (itempanelBag)
                {
					itempanelBag.GetComponent<sdUISpellPropPnl>().CreatePropUI(curItem, true,true,false);
					itempanelBag.GetComponent<UIScrollView>().ResetPosition();
                }
				PropSinglePnl.SetActive(true);
			}
			
			if( PropComparePnl ){
				PropComparePnl.SetActive(true);
                vecNow = new Vector3(800f, 12f, 0f);
                PlayMoveAnm(vecOld, vecNow);
			}
			if( btnStrong ){
				btnStrong.transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn";
			}
			if( btnEquip ){
				btnEquip.transform.FindChild("Word").gameObject.GetComponent<UISprite>().spriteName = "xq";
				btnEquip.transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn";
			}
			if( btnSimpleSale ){
				btnSimpleSale.transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn";
			}
			// 当前物品属性
		}
		else if( m_EquipItem != null && m_uuSelectDBID != ulong.MaxValue )
		{	
			// Selecting the equipped item itself shows a single panel with the equipped tag, not a
			// comparison.
			if( m_EquipItem.instanceID == m_uuSelectDBID )
			{
				if( Women ){
					Women.SetActive(false);
				} 
				if( PropSinglePnl ){
					sdItemProperty prop = null;
					prop = sdConfDataMgr.Instance().GetItemById(m_EquipItem.templateID);
					if(prop != null)
					{
                        SetSpellName(m_EquipItem, true);
						if( txtCz ){
							txtCz.GetComponent<UILabel>().text = "成長:"+ prop.IntExtra1;
						}
                        SetLockStatus(m_EquipItem);
					}
					if( fwzl )
					{
						int zl = Singleton<sdGameItemMgr>.Instance.GetSpellBattleValue(m_EquipItem);
						fwzl.GetComponent<sdUISpellZlPnl>().SetNumber(zl);
					}
                    if (itempanelBag)
                    {
                        itempanelBag.GetComponent<sdUISpellPropPnl>().CreatePropUI(m_EquipItem, true, true, false);
						itempanelBag.GetComponent<UIScrollView>().ResetPosition();
                    }
					PropSinglePnl.SetActive(true);
				}
				
				if( PropComparePnl ){
					PropComparePnl.SetActive(true);
                    vecNow = new Vector3(800f, 12f, 0f);
                    PlayMoveAnm(vecOld, vecNow);
				}
				if( btnStrong ){
					btnStrong.transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn";
				}
				if( btnEquip ){
					// The equip button's word sprite depends on the layout: "xq" when nothing is
					// equipped, "xx" when the selection is the equipped item, "th" when comparing.
					btnEquip.transform.FindChild("Word").gameObject.GetComponent<UISprite>().spriteName = "xx";
					btnEquip.transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn";
				}
				if( btnSimpleSale ){
					btnSimpleSale.transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn";
				}
				// 当前物品属性
			}
			else
			{
				if( Women ){
					Women.SetActive(false);
				}
				if( PropSinglePnl ){
					sdGameItem curItem = Singleton<sdGameItemMgr>.Instance.getItem( m_uuSelectDBID );
					if( curItem != null )
					{
						sdItemProperty prop = null;
						prop = sdConfDataMgr.Instance().GetItemById(curItem.templateID);
						if(prop != null)
						{
                            SetSpellName(curItem, false);
							if( txtCz ){
								txtCz.GetComponent<UILabel>().text = "成長:"+ prop.IntExtra1;
							}
						}
                        SetLockStatus(curItem);
					}
					if( fwzl )
					{
						int zl = Singleton<sdGameItemMgr>.Instance.GetSpellBattleValue(curItem);
						fwzl.GetComponent<sdUISpellZlPnl>().SetNumber(zl);
					}
                    if (itempanelBag)
                    {
                        itempanelBag.GetComponent<sdUISpellPropPnl>().CreatePropUI(curItem, true, true, false);
						itempanelBag.GetComponent<UIScrollView>().ResetPosition();
                    }
					PropSinglePnl.SetActive(true);
				}
				
				if( PropComparePnl ){
					if( zlCompare )
					{
						int selectzl = Singleton<sdGameItemMgr>.Instance.GetSpellBattleValue(
							Singleton<sdGameItemMgr>.Instance.getItem(m_uuSelectDBID));
						int equipzl = Singleton<sdGameItemMgr>.Instance.GetSpellBattleValue(m_EquipItem);
						// Positive means the selected item scores higher. For example, selected
						// 350 and equipped 500 give -150: the number shown is 150 and ShowAdd gets
						// -150 for the direction.
						int dValue = selectzl - equipzl;
						int iAbsValue = Mathf.Abs(dValue);
						
						zlCompare.GetComponent<sdUISpellZlPnl>().SetNumber(iAbsValue);
						zlCompare.GetComponent<sdUISpellZlPnl>().ShowAdd(dValue);
					}
					if( cmpItemPnl )
					{
						cmpItemPnl.GetComponent<sdUISpellCmpPropPnl>().CreatePropUI( m_EquipItem.instanceID, m_uuSelectDBID  );
						cmpItemPnl.GetComponent<UIScrollView>().ResetPosition();
					}
					PropComparePnl.SetActive(true);
                    // Only the compare layout slides the panel left to x 490; the other layouts
                    // use 800.
                    vecNow = new Vector3(490f, 12f, 0f);
                    PlayMoveAnm(vecOld, vecNow);
				}
				if( btnStrong ){
					btnStrong.transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn";
				}
				if( btnEquip ){
					btnEquip.transform.FindChild("Word").gameObject.GetComponent<UISprite>().spriteName = "th";
					btnEquip.transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn";
				}
				if( btnSimpleSale ){
					btnSimpleSale.transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn";
				}
				//比较对比ui
			}
		}
		else
		{
			if( btnStrong ){
				btnStrong.SetActive(false);
			}
			if( btnEquip ){
				btnEquip.SetActive(false);
			}
			if( btnSimpleSale ){
				btnSimpleSale.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// An id of ulong.MaxValue or 0 clears every highlight and the selection but keeps m_EquipItem.
	/// </summary>
	public void SelectSpell( ulong uuDBID )
	{
		if( uuDBID == ulong.MaxValue || uuDBID == 0 )
		{
			IDictionaryEnumerator de = spellBagList.GetEnumerator();
			while(de.MoveNext())
			{
				if( de != null )
				{
					sdUISpellIcon spellUI = de.Value as sdUISpellIcon;
					spellUI.SetSelected(false);
					spellUI.SetFingered(false);
				}
			}
			m_uuSelectDBID = ulong.MaxValue;
		}
		else
		{
			IDictionaryEnumerator de = spellBagList.GetEnumerator();
			while(de.MoveNext())
			{
				if( de != null )
				{
					sdUISpellIcon spellUI = de.Value as sdUISpellIcon;
					
					// Matching goes by the id stored on each icon, so only items currently placed
					// in the grid can be highlighted.
					if(spellUI.m_uuDBID != ulong.MaxValue && spellUI.m_uuDBID == uuDBID)
					{
						spellUI.SetSelected(true);
						spellUI.SetFingered(false);
					}
					else
					{
						spellUI.SetSelected(false);
						spellUI.SetFingered(false);
					}
				}
			}
			m_uuSelectDBID = uuDBID;

			// m_EquipItem is recalculated from the selected item's own equip slot. It becomes null
			// for an item with equipPos -1 and stays unchanged if the id is not found in the
			// manager.
			sdGameItem curItem = Singleton<sdGameItemMgr>.Instance.getItem(m_uuSelectDBID);
			if(curItem != null)
			{
				int equipPos = curItem.equipPos;
				m_EquipItem = null;
				if( equipPos != -1 )
				{
					Hashtable equipspells = Singleton<sdGameItemMgr>.Instance.GetAllSpellItem(2, equipPos);
					foreach( DictionaryEntry entry in equipspells )
					{
						m_EquipItem = entry.Value as sdGameItem;
						break;
					}
				}
			}
			
		}
	}

	/// <summary>
	/// Does nothing when the panel is missing, has no TweenPosition, or start and end share an x.
	/// </summary>
	public void PlayMoveAnm(Vector3 vecOld, Vector3 vecNow)
	{
		if( PropComparePnl != null && vecOld.x != vecNow.x)
		{
			TweenPosition tweenPosition = PropComparePnl.GetComponent<TweenPosition>();
			if( tweenPosition != null )
			{
				tweenPosition.from= vecOld;
				tweenPosition.to = vecNow;
				tweenPosition.delay = 0;
				// Duration grows with distance: 800 to 490 is 310 units, so about 0.43 seconds.
				tweenPosition.duration = Mathf.Abs(vecNow.x - vecOld.x) * 0.0014f;
				// Resetting the factor to 0 makes PlayForward start at vecOld instead of
				// continuing a finished tween.
				tweenPosition.tweenFactor = 0.0f;
				
				tweenPosition.enabled = true;
				tweenPosition.PlayForward();
			}
		}
	}

	/// <summary>
	/// Both the name and the suit icon are hidden first, so a null item or missing config leaves
	/// them hidden. bEquip appends a white equipped tag to the name.
	/// </summary>
	public void SetSpellName(sdGameItem spellitem, bool bEquip)
	{
		if( txtName){
			txtName.SetActive(false);
		}
		if( tzIcon){
			tzIcon.SetActive(false);
		}
		if( spellitem == null )
			return;

		sdItemProperty prop = null;
		prop = sdConfDataMgr.Instance().GetItemById(spellitem.templateID);
		if(prop != null)
		{
			bool bsuit = false;
			int suitId = prop.SuitID;
			if( suitId > 0 )
			{
				sdHashtable temp = sdConfDataMgr.Instance().GetSuit(suitId);
				if(temp != null)
				{
					if( tzIcon ){
						// The icon sprite is the suit table's SuitICON value with "2" appended.
						tzIcon.GetComponent<UISprite>().spriteName = temp["SuitICON"].ToString()+"2";
					}
					tzIcon.SetActive(true);
					bsuit = true;
				}
			}
			string qualiColor = sdConfDataMgr.Instance().GetColorTxtByAbility(prop.Quility);

			string itempropValue = string.Empty;

			if(txtName != null && tzIcon != null)
			{		
				string plus = "+";
				if (spellitem.upLevel > 0)
				{
					if (bsuit)
					{
						itempropValue = qualiColor + plus;
						// With a suit, six spaces between the level and the name leave a gap where
						// the suit icon is placed.
						itempropValue += spellitem.upLevel.ToString() + "      " + prop.ShowName;
						if (bEquip)
						{
							itempropValue += " [ffffff][已鑲嵌]";
						}
						txtName.GetComponent<UILabel>().text = itempropValue;
						txtName.transform.localPosition = new Vector3(0.0f, -2.0f, 0.0f);

						int iconOffset = 0;
						// Two-digit levels push the icon further right to clear the longer "+NN"
						// text.
						if (spellitem.upLevel >= 10)
						{
							iconOffset = 58;
						}
                        else if (spellitem.upLevel < 10)
						{
							iconOffset = 45;
						}
						// The icon's x is left of the label centre by half the label width, read
						// after the new text is set, plus the offset. For example, width 200 and
						// level 12 give -100 + 58 = -42.
						int width = 0 - txtName.GetComponent<UILabel>().width / 2 + iconOffset;

						tzIcon.transform.localPosition = new Vector3(width, 0.0f, 0.0f);


						
					}
					else
					{
						itempropValue = qualiColor + plus;
						itempropValue += spellitem.upLevel.ToString() + " " + prop.ShowName;
						if (bEquip)
						{
							itempropValue += " [ffffff][已鑲嵌]";
						}
						txtName.GetComponent<UILabel>().text = itempropValue;

						txtName.transform.localPosition = new Vector3(0.0f, -2.0f, 0.0f);
					}
				}
				else
				{
					if (bsuit)
					{
						itempropValue = qualiColor + prop.ShowName;
						if (bEquip)
						{
							itempropValue += " [ffffff][已鑲嵌]";
						}
						txtName.GetComponent<UILabel>().text = itempropValue;
						
						// With no level prefix, the text shifts right by 16 and the icon sits at
						// the label's left edge.
						txtName.transform.localPosition = new Vector3(16.0f, -2.0f, 0.0f);

						int width = 0 - txtName.GetComponent<UILabel>().width / 2 ;
						tzIcon.transform.localPosition = new Vector3(width, 0.0f, 0.0f);

					}
					else
					{
						itempropValue = qualiColor + prop.ShowName;
						if (bEquip)
						{
							itempropValue += " [ffffff][已鑲嵌]";
						}
						txtName.GetComponent<UILabel>().text = itempropValue;

						txtName.transform.localPosition = new Vector3(0.0f, -2.0f, 0.0f);
					}
				}
			}
			// Shown only when the item's config was found, so an unknown template keeps the name
			// hidden.
			txtName.SetActive(true);
		}
	}

}
