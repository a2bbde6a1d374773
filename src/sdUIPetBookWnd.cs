/*
 * Fills a pooled grid of pet book icons with the books that the pet in the active grow panel does
 * not already hold, selects one, and drives the property panel from that selection.
 * ActivePetBookWnd stores the pet id and the earlier selection, rebuilds the grid, and then shows
 * the selected book's properties. The grid pass must come first because it sets
 * m_GamePetItemSelect. Icons are cloned from m_equipItem on demand and kept in petEquipList for
 * later calls, and surplus icons are blanked rather than destroyed.
 */
using System;
using System.Collections;
using UnityEngine;

public class sdUIPetBookWnd : MonoBehaviour
{
	public sdGamePetItem m_GamePetItemSelect;
	public GameObject m_equipItem=null;
	public GameObject m_ArrawBar=null;
	public GameObject m_PropSinglePnl=null;
	public GameObject m_HintPnl=null;
	/// <summary>
	/// Icon pool keyed by int slot index 0..n-1 in creation order, mapping each slot to its clone's
	/// sdUIPetEquipIcon; it only grows.
	/// </summary>
	private Hashtable petEquipList=new Hashtable();
	public ulong m_uuPetDBID=ulong.MaxValue;
    /// <summary>
    /// ulong.MaxValue means there is no earlier selection, so the first sorted book gets selected
    /// instead.
    /// </summary>
    public ulong m_uuOldSelectID=ulong.MaxValue;

    #region MonoBehaviour

    // Use this for initialization
    void Awake()
    {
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
    #endregion

    public void ActivePetBookWnd(GameObject PreWnd,ulong uuSelectBook,ulong uuPetDBID)
	{
		m_uuPetDBID=uuPetDBID;
		m_uuOldSelectID=uuSelectBook;
		// Must run before ReflashSelectBookProp, which reads the m_GamePetItemSelect set here.
		ReflashPetBookList();
		ReflashSelectBookProp();
        sdPetMsg.bPetBookPushed = false;
    }
	
	public void ReflashPetBookList()
	{
		if(m_equipItem==null)
			return;
		sdUIPetGrowPnl m_PetGrowPnl=null;
		if(sdUIPetControl.m_UIPetGrowPnl!=null&&sdUIPetControl.m_UIPetGrowPnl.activeSelf)
			m_PetGrowPnl=sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
		// Without an active grow panel there is no pet to filter against, so the grid is left as
		// it was.
		if(m_PetGrowPnl==null)
			return;
		Hashtable hashBookList=Singleton<sdNewPetMgr>.Instance.getAllPetBooks();
		Hashtable sdBookList=new Hashtable();
		foreach(DictionaryEntry de in hashBookList)
		{
			sdGamePetItem sdPetBook=de.Value as sdGamePetItem;
			// Keeps only books whose iBookID the pet does not already hold, keyed by instanceID so
			// each item appears once.
			if(!Singleton<sdNewPetMgr>.Instance.IsPetBookIDExist(m_PetGrowPnl.m_PetInfo,sdPetBook.iBookID))
				sdBookList[sdPetBook.instanceID]=sdPetBook;
		}
		
		int nTotalEquipMentCount=sdBookList.Count;
		int needAdd=0;
		// The grid is at least 16 slots and otherwise rounded up to whole rows of 4: 5 books give
		// needAdd 11 and 16 slots; 18 books give 18%4=2, needAdd 2 and 20 slots.
		if(nTotalEquipMentCount<16)
		{
			needAdd=16-sdBookList.Count;
			nTotalEquipMentCount=16;
		}else if(nTotalEquipMentCount>16)
		{
			int totalColNum=4;
			if(nTotalEquipMentCount%totalColNum>0)
			{
				needAdd=4-(nTotalEquipMentCount%totalColNum);
			}
			nTotalEquipMentCount+=needAdd;
		}
		
		int needCloneEquipCount=nTotalEquipMentCount-petEquipList.Count;
		// Clones only the shortfall, so a shorter later list reuses the existing pool.
		if(nTotalEquipMentCount>petEquipList.Count)
		{
			for(int i=0;i<needCloneEquipCount;i++)
			{
				GameObject petEquip_cp=Instantiate(m_equipItem) as GameObject;
				petEquip_cp.name="PetBookItem"+(petEquipList.Count);
				petEquip_cp.transform.parent=m_equipItem.transform.parent;
				petEquip_cp.transform.localPosition=m_equipItem.transform.localPosition;
                petEquip_cp.transform.localScale = m_equipItem.transform.localScale;
                Vector3 vlocalPosition=petEquip_cp.transform.localPosition;
				// The slot index picks row index/4 and column index%4, so slot 6 sits one row (115
				// down) and two columns (220 right) from the template.
				vlocalPosition.y-=115*((petEquipList.Count)/4);
				int targetPosX=(petEquipList.Count)%4*110;
				vlocalPosition.x+=targetPosX;
				
				petEquip_cp.transform.localPosition=vlocalPosition;
				petEquipList.Add(petEquipList.Count,petEquip_cp.GetComponent<sdUIPetEquipIcon>());
			}
		}
		int selectIndex=0;
		// Walks the pool in key order and pairs each icon with the next sorted book.
		IDictionaryEnumerator petEquipIter=new SortedList(petEquipList).GetEnumerator();
		{
			m_GamePetItemSelect=null;
			ArrayList mSortedSource = new ArrayList(sdBookList.Values);
			if(mSortedSource!=null)
			{
				mSortedSource.Sort(new petEquipBagSort());
				
				foreach (sdGamePetItem de in mSortedSource)
				{
					if(!petEquipIter.MoveNext())
						break;
					
					sdUIPetEquipIcon equip=(sdUIPetEquipIcon)petEquipIter.Value;
					
					equip.ReflashPetEquipIcon3(de,true);
					
					// When the stored id matches no listed book, no icon is selected and
					// m_GamePetItemSelect stays null.
					if(m_uuOldSelectID!=ulong.MaxValue)
					{
						if(de.instanceID==m_uuOldSelectID)
						{
							equip.SetSelect(true);
							m_GamePetItemSelect=de;
						}else
							equip.SetSelect(false);
					}else{
						if(selectIndex==0)
						{
							equip.SetSelect(true);
							m_GamePetItemSelect=de;
						}else
							equip.SetSelect(false);
					}
					selectIndex++;
					
					
				}
			}
			//------补空白格
			for(int i=0;i<needAdd;i++)
			{
				// Filler slots inside the grid get an empty icon with true; pooled icons beyond
				// the grid size get false in the loop below.
				if(!petEquipIter.MoveNext())
				{
					break;
				}
				sdUIPetEquipIcon equip=(sdUIPetEquipIcon)petEquipIter.Value;
				equip.ReflashPetEquipIcon3(null,true);
				equip.SetSelect(false);
			}
			while(petEquipIter.MoveNext())
			{
				if(petEquipIter!=null)
				{
					sdUIPetEquipIcon equip=petEquipIter.Value as sdUIPetEquipIcon;
					equip.ReflashPetEquipIcon3(null,false);
					equip.SetSelect(false);
				}
			}
			
			
		}
        m_equipItem.transform.parent.gameObject.GetComponent<UIScrollView>().ResetPosition();
        GameObject[] objs=new GameObject[nTotalEquipMentCount];
		petEquipIter=new SortedList(petEquipList).GetEnumerator();
		// Collects exactly nTotalEquipMentCount icons in slot order for the arrow bar; after the
		// clone step the pool holds at least that many.
		for(int i=0;i<nTotalEquipMentCount;i++)
		{
			petEquipIter.MoveNext();
			objs[i]=(petEquipIter.Value as sdUIPetEquipIcon).gameObject;
		}
		if(m_ArrawBar)
		{
			m_ArrawBar.GetComponent<sdArrowBar>().SetItems(objs);
			
		}
		// Sixteen slots fit without paging, so the arrow bar appears only when the grid is larger.
		if(m_ArrawBar&&nTotalEquipMentCount<=16)
			m_ArrawBar.SetActive(false);
		else if(m_ArrawBar)
			m_ArrawBar.SetActive(true);
		if(sdBookList.Count==0)
		{
			if(m_HintPnl!=null)
				m_HintPnl.SetActive(true);
		}else
		{
			if(m_HintPnl!=null)
				m_HintPnl.SetActive(false);
		}
	}
	public void SetAllIconUnSelected()
	{
		// Covers every pooled icon, including blanked ones, and leaves m_GamePetItemSelect
		// unchanged.
		IDictionaryEnumerator petEquipIter=petEquipList.GetEnumerator();
		while(petEquipIter.MoveNext())
		{
			if(petEquipIter!=null)
			{
				sdUIPetEquipIcon equip=petEquipIter.Value as sdUIPetEquipIcon;
				equip.SetSelect(false);
			}
		}
	}
	public void ReflashSelectBookProp()
	{
		if(m_PropSinglePnl!=null)
		{
			sdUIPetBookProp_1 pnlscript=m_PropSinglePnl.GetComponent<sdUIPetBookProp_1>();
			if(pnlscript!=null)
			{
				// Book id 0 is passed when nothing is selected.
				if(m_GamePetItemSelect==null)
					pnlscript.ReflashPetBookProp(0,false);
				else
					pnlscript.ReflashPetBookProp(m_GamePetItemSelect.iBookID,false);
			}
		}
	}
}
