/*
 * Opens and closes the spell-related UI windows, creating each window only once and keeping it for
 * reuse. On the first request an Active method shows the small loading indicator and asks
 * sdResourceMgr for the prefab, packing its arguments into ResLoadParams. The matching Load
 * callback hides the indicator, instantiates the prefab under the UI camera and stores it in a
 * static field, then calls the Active method again. That second call finds the window cached,
 * hides the previous window and shows or refreshes the cached one. The Close methods hide windows
 * through WndAni without destroying them.
 */
using UnityEngine;
using System.Collections;

public class sdUISpellControl : Singleton<sdUISpellControl>
{
	public static GameObject m_UISpellWnd=null;
	public static GameObject m_UISpellBagWnd=null;
	public static GameObject m_UISpellSelectWnd=null;
	public static GameObject m_UISpellUpWnd=null;
	public static GameObject m_UISpellDescWnd=null;
	public static GameObject m_UISpellSapDropWnd=null;
	/// <summary>
	/// Overwritten by ActiveSpellBagWnd each time the bag window is shown.
	/// </summary>
	public static int m_iEquipPos = 0;		//被镶嵌技能装备位置
	
	private string[] mSpellBagWndPanels = new string[]{"SpellBagPanel"};
	private string[] mSpellSelectWndPanels = new string[]{"itempanel4"};
	private string[] mSpellUpWndPanels = new string[]{"itempanel5"};
//=========================================================================================

	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	void OnDestory()
	{
		Debug.Log("sdUISpellControl::OnDestory..");
	}
//========================================================================================
	public void Init()
	{		
	}



//======================================================================================  
	public void ActiveSpellWnd(GameObject PreWnd)
	{
		// With no cached window, the load callback finishes the work. PreWnd is carried in
		// userdata0 so the callback can pass it back here.
		if( m_UISpellWnd == null)
		{
			// Each Load callback turns this indicator off first, and CloseSpell turns it off as
			// well.
			sdUILoading.ActiveSmallLoadingUI(true, 60);
			
			ResLoadParams param = new ResLoadParams();
	        param.userdata0 = PreWnd;
			// This is the only load call here that passes an explicit type, typeof(GameObject).
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(
	            "UI/UIPrefab/$Home2/SpellWnd.prefab", LoadSpellWnd, param, typeof(GameObject));
			
		}
		else
		{
			// Unity's implicit bool on GameObject is false for both null and destroyed objects, so
			// a missing previous window is simply skipped.
			if(PreWnd)
				PreWnd.SetActive(false);
			
		    WndAni.ShowWndAni(m_UISpellWnd, true, "bg_grey");
		    
		    sdUISpellWnd spellWnd = m_UISpellWnd.GetComponent<sdUISpellWnd>();
		    if(spellWnd != null)
		    {
				spellWnd.ActiveSpellWnd(PreWnd);
		    }
		    
		}
	}
		
	public void LoadSpellWnd(ResLoadParams param, Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false, 60);
	    	// If the window already exists, the loaded object is not instantiated again and no
	    	// activation follows, so only one instance is ever stored.
	    	if(m_UISpellWnd != null)
			return;

		m_UISpellWnd = GameObject.Instantiate(obj) as GameObject;

		// Parenting to the UI camera and resetting scale and position places the window at the
		// camera's local origin at unit scale.
		m_UISpellWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
		m_UISpellWnd.transform.localScale = Vector3.one;
		m_UISpellWnd.transform.localPosition = Vector3.zero;
		
		if(m_UISpellWnd != null)
		{
			// This re-entry now takes the cached branch, so hiding PreWnd and refreshing the
			// component happen only in that branch.
			ActiveSpellWnd(param.userdata0 as GameObject);
		}
	}
	
	public void ActiveSpellBagWnd(GameObject PreWnd,int iEquipPos)
	{
		if( m_UISpellBagWnd == null)
		{
			sdUILoading.ActiveSmallLoadingUI(true, 60);
			
			ResLoadParams param = new ResLoadParams();
	        	param.userdata0 = PreWnd;
			// ResLoadParams.info is a string, so the position round-trips through text. For
			// example, 3 becomes "3" and int.Parse at the callback gives 3 back.
			param.info = iEquipPos.ToString();
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(
	            "UI/UIPrefab/$Home2/SpellBagWnd.prefab", LoadSpellBagWnd, param);	
		}
		else
		{
			if(PreWnd)
				PreWnd.SetActive(false);
			
			// The shared static is updated before the bag window component is refreshed with the
			// same value.
			m_iEquipPos = iEquipPos;
			WndAni.ShowWndAniImm(m_UISpellBagWnd, "bg_grey");

			sdUISpellBagWnd spellBagWnd = m_UISpellBagWnd.GetComponent<sdUISpellBagWnd>();
			if(spellBagWnd != null)
			{
				spellBagWnd.ActiveSpellBagWnd(PreWnd, iEquipPos);
			}
		}
	}
	
	public void LoadSpellBagWnd(ResLoadParams param,Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false, 60);
		
		if(m_UISpellBagWnd != null)
			return;
		
		m_UISpellBagWnd = GameObject.Instantiate(obj) as GameObject;
		m_UISpellBagWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
		m_UISpellBagWnd.transform.localScale = Vector3.one;
		m_UISpellBagWnd.transform.localPosition = Vector3.zero;
		
		if( m_UISpellBagWnd != null)
		{
			ActiveSpellBagWnd(param.userdata0 as GameObject ,int.Parse(param.info));
		}
	}
	

	
	public void ActiveSpellSelectWnd(GameObject PreWnd)
	{
		if( m_UISpellSelectWnd == null)
		{
			sdUILoading.ActiveSmallLoadingUI(true, 60);
			
			ResLoadParams param = new ResLoadParams();
	        param.userdata0 = PreWnd;
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(
	            "UI/UIPrefab/$Home2/SpellSelectWnd.prefab", LoadSpellSelectWnd, param);
			
		}
		else
		{
			if(PreWnd)
				PreWnd.SetActive(false);
			
		    // This window is activated explicitly and refreshed before the show animation runs,
		    // unlike the bag window, which animates first.
		    m_UISpellSelectWnd.SetActive(true);
		    
		    sdUISpellSelectWnd spellSelectWnd = m_UISpellSelectWnd.GetComponent<sdUISpellSelectWnd>();
		    if(spellSelectWnd != null)
		    {
				spellSelectWnd.ActiveSpellSelectWnd(PreWnd);
		    }
		    
			WndAni.ShowWndAniImm(m_UISpellSelectWnd, "bg_grey");		    
		}
	}
	
	public void LoadSpellSelectWnd(ResLoadParams param, Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false, 60);
   		
		if(m_UISpellSelectWnd != null)
			return;
			
   		m_UISpellSelectWnd = GameObject.Instantiate(obj) as GameObject;
   		m_UISpellSelectWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
   		m_UISpellSelectWnd.transform.localScale = Vector3.one;
   		m_UISpellSelectWnd.transform.localPosition = Vector3.zero;
		
		if(m_UISpellSelectWnd != null)
		{
			ActiveSpellSelectWnd(param.userdata0 as GameObject);
		}
	}
//======================================================================================  	
	public void ActiveSpellUpWnd(GameObject PreWnd,ulong uuDBID)
	{
		if( m_UISpellUpWnd == null)
		{
			sdUILoading.ActiveSmallLoadingUI(true, 60);
			
			ResLoadParams param = new ResLoadParams();
	        param.userdata0 = PreWnd;
			// The database id travels as its decimal string, and ulong.Parse restores it exactly
			// across the whole ulong range.
			param.info = uuDBID.ToString();
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(
	            "UI/UIPrefab/$Home2/SpellUpWnd.prefab", LoadSpellUpWnd, param);
			
		}
		else
		{
			if(PreWnd)
				PreWnd.SetActive(false);
			
		    m_UISpellUpWnd.SetActive(true);
		    
		    sdUISpellUpWnd spellUpWnd = m_UISpellUpWnd.GetComponent<sdUISpellUpWnd>();
		    if(spellUpWnd != null)
		    	{
				spellUpWnd.ActiveSpellUpWnd(PreWnd,uuDBID);
		    	}
		    
			WndAni.ShowWndAniImm(m_UISpellUpWnd, "bg_grey");
		    
		}
	}
	
	public void LoadSpellUpWnd(ResLoadParams param, Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false, 60);

		if(m_UISpellUpWnd != null)
			return;

		m_UISpellUpWnd = GameObject.Instantiate(obj) as GameObject;
		m_UISpellUpWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
		m_UISpellUpWnd.transform.localScale = Vector3.one;
		m_UISpellUpWnd.transform.localPosition = Vector3.zero;
		
		if(m_UISpellUpWnd != null)
		{
			ActiveSpellUpWnd(param.userdata0 as GameObject,ulong.Parse(param.info));
		}
	}
	
	public void ActiveSpellDescWnd(GameObject PreWnd)
	{
		if( m_UISpellDescWnd == null)
		{
						
			sdUILoading.ActiveSmallLoadingUI(true, 60);
			
			ResLoadParams param = new ResLoadParams();
	        param.userdata0 = PreWnd;
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(
	            "UI/UIPrefab/$Home2/SpellDescWnd.prefab", LoadSpellDescWnd, param);
			
		}
		else
		{
			if(PreWnd)
				PreWnd.SetActive(false);
			
			// No component is refreshed here. The description window is only shown with
			// ShowWndAni3 and a 0.0f argument.
			WndAni.ShowWndAni3(m_UISpellDescWnd, 0.0f);
		}			

	}
	public void LoadSpellDescWnd(ResLoadParams param, Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false, 60);

		if(m_UISpellDescWnd != null)
			return;

		m_UISpellDescWnd = GameObject.Instantiate(obj) as GameObject;
		m_UISpellDescWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
		m_UISpellDescWnd.transform.localScale = new Vector3(1, 1, 1);
		m_UISpellDescWnd.transform.localPosition = new Vector3(0, 0, 0);
		
		if(m_UISpellDescWnd != null)
		{
			ActiveSpellDescWnd(param.userdata0 as GameObject);
		}
	}
	
	
	public void ActiveSpellSapDropWnd(GameObject PreWnd, int iType, int[] arrayID)		// 弹出宝石下落
	{
		if( m_UISpellSapDropWnd == null)
		{
			
			sdUILoading.ActiveSmallLoadingUI(true, 60);
			
			ResLoadParams param = new ResLoadParams();
			param.userdata0 = PreWnd;
			// userdata1 holds iType boxed as an int. The (int) unboxing cast in the callback
			// depends on it staying an int.
			param.userdata1 = iType;
			param.userdata2 = arrayID;
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(
				"UI/UIPrefab/$Home2/SpellSapDropWnd.prefab", LoadSpellSapDropWnd, param);
			
		}
		else
		{
			if(PreWnd)
				PreWnd.SetActive(false);
		
			sdUISpellSapDropWnd spelldropWnd = m_UISpellSapDropWnd.GetComponent<sdUISpellSapDropWnd>();
			if(spelldropWnd != null)
			{
				spelldropWnd.ActiveSpellSapDropWnd(PreWnd, iType, arrayID);
			}
			
			WndAni.ShowWndAniImm(m_UISpellSapDropWnd, "bg_grey");			
		}			

	}
	public void LoadSpellSapDropWnd(ResLoadParams param, Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false, 60);
		
		if(m_UISpellSapDropWnd != null)
			return;
		
		m_UISpellSapDropWnd = GameObject.Instantiate(obj) as GameObject;
		m_UISpellSapDropWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
		m_UISpellSapDropWnd.transform.localScale = new Vector3(1, 1, 1);
		// Unlike the other windows, this one sits at local z = -700 relative to the UI camera
		// rather than at the origin.
		m_UISpellSapDropWnd.transform.localPosition = new Vector3(0, 0, -700);
		
		if(m_UISpellSapDropWnd != null)
		{
			ActiveSpellSapDropWnd(param.userdata0 as GameObject, (int)param.userdata1, param.userdata2 as int[]);
		}
	}
	
	
	/// <summary>
	/// Deactivates the window and detaches it from its parent. The static window fields are left
	/// untouched, so a cached window closed here stays referenced, and a later Active call reuses
	/// it without reparenting it under the UI camera.
	/// </summary>
	public void CloseSpellWnd(GameObject closeWnd)
	{
        if (closeWnd == null)
        {
            return;
        }		
		else
		{			
			closeWnd.SetActive(false);
			closeWnd.transform.parent = null;
		}
	}
	


	/// <summary>
	/// Hides the main spell window and restores the window recorded as previous on its sdUISpellWnd
	/// component. The steps after the null check run even when no window exists: they clear the
	/// loading indicator, close the home window and refresh the spell red point.
	/// </summary>
	public void CloseSpell()
	{
	    if(m_UISpellWnd!=null)
	    {
		WndAni.HideWndAni(m_UISpellWnd, true, "w_black");
		
		sdUISpellWnd spellWnd = m_UISpellWnd.GetComponent<sdUISpellWnd>();
		if( spellWnd != null && spellWnd.m_preWnd != null)
			spellWnd.m_preWnd.SetActive(true);
	    }
	    sdUILoading.ActiveSmallLoadingUI( false, 60);
	    HomeUI.CloseWindow();
		//hide red point
		Singleton<sdGameItemMgr>.Instance.ShowOrClearSpellRedPoint();
	}


	public void CloseSpellBag()
	{
		if(m_UISpellBagWnd!=null)
		{
			// No null check is made here, so the bag prefab must carry an sdUISpellBagWnd
			// component.
			m_UISpellBagWnd.GetComponent<sdUISpellBagWnd>().SetAllSpellUnShow();
			WndAni.HideWndAniImm(m_UISpellBagWnd, false);
		}
	}
	
	public void CloseSpellSelect()
	{
		if(m_UISpellSelectWnd!=null)
		{
			WndAni.HideWndAniImm(m_UISpellSelectWnd, false);
		}
	}

	/// <summary>
	/// Besides hiding the window, this restores the previous window recorded on its component, as
	/// CloseSpell does.
	/// </summary>
	public void CloseSpellUp()
	{
		if(m_UISpellUpWnd!=null)
		{		
			WndAni.HideWndAniImm(m_UISpellUpWnd, false);
			
			sdUISpellUpWnd homeUpWnd = m_UISpellUpWnd.GetComponent<sdUISpellUpWnd>();
			if( homeUpWnd != null && homeUpWnd.m_preWnd != null)
				homeUpWnd.m_preWnd.SetActive(true);
		}
	}

	/// <summary>
	/// Mirrors ActiveSpellDescWnd by using the HideWndAni3 variant with 0.0f.
	/// </summary>
	public void CloseSpellDesc()
	{
		if(m_UISpellDescWnd!=null)
		{
			WndAni.HideWndAni3(m_UISpellDescWnd, 0.0f);
		}
	}




	public void CloseSpellSapDrop()		// 宝石下落 关闭
	{
		if(m_UISpellSapDropWnd!=null)
		{
			
			WndAni.HideWndAniImm(m_UISpellSapDropWnd, false);		
		}
	}

	/// <summary>
	/// Looks up spell items for the selected item's equip position and returns the first entry, or
	/// null when the table is empty. selectItem must not be null. Hashtable enumeration order is
	/// unspecified, so when several entries match, which one comes back is not fixed.
	/// </summary>
	public sdGameItem GetCurEquipedItemBySelectItem(sdGameItem selectItem)
	{
		int curPos = selectItem.equipPos;
		sdGameItem curItem=null;
		Hashtable itemHash = Singleton<sdGameItemMgr>.Instance.GetAllSpellItem( 2, curPos);
		// The loop stops after one entry, so it serves only to fetch a single value from the
		// table.
		foreach( DictionaryEntry de in itemHash)
		{
			curItem = de.Value as sdGameItem;
			break;
		}
		return curItem;
	}
}
