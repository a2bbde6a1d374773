/*
 * Opens and closes the tower mode's windows: main tower, shop, fighter selection, chest and rules,
 * each kept as one static GameObject shared by all callers. On first use, an Active method loads
 * the prefab behind a loading indicator and passes the previous window through ResLoadParams. The
 * Load callback instantiates the prefab and calls the Active method again. That second call hides
 * the previous window, parents the new one under the UI camera, resets its scale and position,
 * plays the show animation and hands the previous window to the window's own component. Close
 * methods hide the window and reactivate that stored previous window.
 */
using UnityEngine;
using System;

public class sdUIFmTowerControl : Singleton<sdUIFmTowerControl> 
{
	/// <summary>
	/// Each of these stays non-null once instantiated; closing only hides or detaches the window,
	/// so later opens reuse the same object.
	/// </summary>
	public static GameObject m_UIFmTowerShopWnd;		//塔羅牌商店
	public static GameObject m_UIFmTowerKillWnd;		//挑選戰士
	public static GameObject m_UIFmTowerBoxWnd;		//寶箱
	public static GameObject m_UIFmTowerDescWnd;		//規則說明

	public static GameObject m_UIFmTowerWnd = null;


	// Use this for initialization
	void Start () 
	{	
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	void OnDestory()
	{
		UnityEngine.Debug.Log("sdUIFmTowerControl::OnDestory..");
	}
	
	public void Init()
	{
	}

	/// <summary>
	/// On first load iLastTowerID travels through ResLoadParams.info as a string and is parsed back
	/// in LoadFmTowerWnd, so the default -1 round-trips as "-1".
	/// </summary>
	public void ActiveFmTowerWnd(GameObject PreWnd, int iLastTowerID = -1)
	{
		if (m_UIFmTowerWnd == null)
		{
			sdUILoading.ActiveSmallLoadingUI(true,60.0f);
			ResLoadParams param = new ResLoadParams();
			param.userdata0 = PreWnd;
			param.info = iLastTowerID.ToString();
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$FMT/FmTowerWnd.prefab", LoadFmTowerWnd, param, typeof(GameObject));
		}
		else
		{
			if (PreWnd)PreWnd.SetActive(false);
			
			m_UIFmTowerWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
			m_UIFmTowerWnd.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
			m_UIFmTowerWnd.transform.localPosition = new Vector3(0.0f,0.0f,0.0f);
			
			WndAni.ShowWndAni(m_UIFmTowerWnd, true, "w_black", 0.1f);
			
			sdUIFmTowerWnd tempWnd = m_UIFmTowerWnd.GetComponent<sdUIFmTowerWnd>();
			if(tempWnd != null)
			{
				tempWnd.ActiveFmTowerWnd(PreWnd,iLastTowerID);
			}
		}
	}
	
	public void LoadFmTowerWnd(ResLoadParams param, UnityEngine.Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false,60.0f);
		// If a second load finishes after the window was already instantiated, this returns
		// without creating or activating another copy.
		if (sdUIFmTowerControl.m_UIFmTowerWnd != null)
		{
			return;
		}
		m_UIFmTowerWnd = UnityEngine.Object.Instantiate(obj) as GameObject;
		if(m_UIFmTowerWnd)
		{
			// Because the static field is now set, this call goes through the else branch of the
			// Active method.
			this.ActiveFmTowerWnd(param.userdata0 as GameObject,int.Parse(param.info) );
		}
	}

	/// <summary>
	/// Follows the same two-step load-then-show path as ActiveFmTowerWnd, without a tower ID.
	/// </summary>
	public void ActiveFmTowerShopWnd(GameObject PreWnd)
	{
		if (m_UIFmTowerShopWnd == null)
		{
			sdUILoading.ActiveSmallLoadingUI(true,60.0f);
			ResLoadParams param = new ResLoadParams();
			param.userdata0 = PreWnd;
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$FMT/FmTowerShopWnd.prefab", LoadFmTowerShopWnd, param);
		}
		else
		{
			if (PreWnd)PreWnd.SetActive(false);
			
			m_UIFmTowerShopWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
			m_UIFmTowerShopWnd.transform.localScale = new UnityEngine.Vector3(1.0f, 1.0f, 1.0f);
			m_UIFmTowerShopWnd.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
			
			WndAni.ShowWndAni(m_UIFmTowerShopWnd, true, "w_black", 0.1f);
			
			sdUIFmTowerShopWnd tempWnd = m_UIFmTowerShopWnd.GetComponent<sdUIFmTowerShopWnd>();
			if(tempWnd != null)
			{
				tempWnd.ActiveFmTowerShopWnd(PreWnd);
			}
		}
	}
	
	public void LoadFmTowerShopWnd(ResLoadParams param, UnityEngine.Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false,60.0f);
		if (sdUIFmTowerControl.m_UIFmTowerShopWnd != null)
		{
			return;
		}
		
		sdUIFmTowerControl.m_UIFmTowerShopWnd = UnityEngine.Object.Instantiate(obj) as GameObject;
		if(m_UIFmTowerShopWnd)
		{
			this.ActiveFmTowerShopWnd(param.userdata0 as GameObject);
		}
	}

	public void ActiveFmTowerKillWnd(GameObject PreWnd)
	{
		if (m_UIFmTowerKillWnd == null)
		{
			sdUILoading.ActiveSmallLoadingUI(true,60.0f);
			ResLoadParams param = new ResLoadParams();
			param.userdata0 = PreWnd;
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$FMT/FmTowerKillWnd.prefab", LoadFmTowerKillWnd, param);
			
		}
		else
		{
			if (PreWnd)PreWnd.SetActive(false);
			
			m_UIFmTowerKillWnd.SetActive(true);
			m_UIFmTowerKillWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
			m_UIFmTowerKillWnd.transform.localScale = new UnityEngine.Vector3(1f,1f,1f);
			m_UIFmTowerKillWnd.transform.localPosition = new UnityEngine.Vector3(0f,0f,0f);
			
			// The fighter and chest windows use the false, "bg_grey" variant of the show
			// animation, matching their hide calls in CloseFmTowerKillWnd and CloseFmTowerBoxWnd.
			WndAni.ShowWndAni(m_UIFmTowerKillWnd, false, "bg_grey", 0.1f);
			
			sdUIFmTowerKillWnd tempWnd = m_UIFmTowerKillWnd.GetComponent<sdUIFmTowerKillWnd>();
			if(tempWnd != null)
			{
				tempWnd.ActiveFmTowerKillWnd(PreWnd);
			}
		}
	}
	
	public void LoadFmTowerKillWnd(ResLoadParams param, UnityEngine.Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false,60.0f);
		if (sdUIFmTowerControl.m_UIFmTowerKillWnd != null)
		{
			return;
		}
		
		sdUIFmTowerControl.m_UIFmTowerKillWnd = UnityEngine.Object.Instantiate(obj) as GameObject;
		if(m_UIFmTowerKillWnd)
		{
			this.ActiveFmTowerKillWnd(param.userdata0 as GameObject);
		}
	}
	
	public void ActiveFmTowerBoxWnd(GameObject PreWnd)
	{
		if (m_UIFmTowerBoxWnd == null)
		{
			sdUILoading.ActiveSmallLoadingUI(true,60.0f);
			ResLoadParams param = new ResLoadParams();
			param.userdata0 = PreWnd;
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$FMT/FmTowerBoxWnd.prefab", LoadFmTowerBoxWnd, param);
		}
		else
		{
			if (PreWnd)PreWnd.SetActive(false);
			
			m_UIFmTowerBoxWnd.SetActive(true);
			m_UIFmTowerBoxWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
			m_UIFmTowerBoxWnd.transform.localScale = new UnityEngine.Vector3(1f,1f,1f);
			m_UIFmTowerBoxWnd.transform.localPosition = new UnityEngine.Vector3(0f,0f,0f);
			
			WndAni.ShowWndAni(m_UIFmTowerBoxWnd, false, "bg_grey", 0.1f);
			
			sdUIFmTowerBoxWnd tempWnd = m_UIFmTowerBoxWnd.GetComponent<sdUIFmTowerBoxWnd>();
			if(tempWnd != null)
			{
				tempWnd.ActiveFmTowerBoxWnd(PreWnd);
			}
		}
	}
	
	public void LoadFmTowerBoxWnd(ResLoadParams param, UnityEngine.Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false,60.0f);
		if (sdUIFmTowerControl.m_UIFmTowerBoxWnd != null)
		{
			return;
		}
		
		sdUIFmTowerControl.m_UIFmTowerBoxWnd = UnityEngine.Object.Instantiate(obj) as GameObject;
		if(m_UIFmTowerBoxWnd)
		{
			this.ActiveFmTowerBoxWnd(param.userdata0 as GameObject);
		}
	}

	
	/// <summary>
	/// The rules window uses ShowWndAni3 and never passes the previous window to a component, so
	/// CloseFmTowerDescWnd has no previous window to restore.
	/// </summary>
	public void ActiveFmTowerDescWnd(GameObject PreWnd)
	{	
		if (m_UIFmTowerDescWnd == null)
		{	
			sdUILoading.ActiveSmallLoadingUI(true,60.0f);
			
			ResLoadParams param = new ResLoadParams();
			param.userdata0 = PreWnd;
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$FMT/FmTowerDescWnd.prefab", LoadFmTowerDescWnd, param);
			
		}
		else
		{
			if (PreWnd)PreWnd.SetActive(false);
			
			m_UIFmTowerDescWnd.SetActive(true);
			m_UIFmTowerDescWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
			m_UIFmTowerDescWnd.transform.localScale = new UnityEngine.Vector3(1.0f,1.0f,1.0f);
			m_UIFmTowerDescWnd.transform.localPosition = new UnityEngine.Vector3(0.0f,0.0f,0.0f);
			
			WndAni.ShowWndAni3(m_UIFmTowerDescWnd, 0f);
		};
	}
	
	public void LoadFmTowerDescWnd(ResLoadParams param, UnityEngine.Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false,60.0f);
		if (sdUIFmTowerControl.m_UIFmTowerDescWnd != null)
		{
			return;
		}
		
		sdUIFmTowerControl.m_UIFmTowerDescWnd = UnityEngine.Object.Instantiate(obj) as GameObject;
		if(m_UIFmTowerDescWnd)
		{
			this.ActiveFmTowerDescWnd(param.userdata0 as GameObject);
		}
	}

	/// <summary>
	/// Deactivates and detaches the given object without destroying it. For a stored window the
	/// static reference remains, so the next Active call reparents it under the UI camera.
	/// </summary>
	public void CloseFmWnd(GameObject closeWnd)
	{
		if (closeWnd == null)
			return;
		
		closeWnd.SetActive(false);
		closeWnd.transform.parent = null;
	}
	
	public void CloseFmTowerShopWnd()
	{
		// Nothing is hidden unless the shop is active, but the tower window is still notified
		// below.
		if (m_UIFmTowerShopWnd != null && m_UIFmTowerShopWnd.activeSelf)
		{
			// When the tower window is showing underneath, the shop is switched off at once
			// instead of being animated out.
			if (m_UIFmTowerWnd != null && m_UIFmTowerWnd.activeSelf)
			{
				m_UIFmTowerShopWnd.SetActive(false);
			}
			else
			{
				WndAni.HideWndAni(m_UIFmTowerShopWnd, true, "w_black", 0.2f);
			}

			sdUIFmTowerShopWnd shopWnd = m_UIFmTowerShopWnd.GetComponent<sdUIFmTowerShopWnd>();
			if (shopWnd != null && shopWnd.m_preWnd != null)
			{
				shopWnd.m_preWnd.SetActive(true);
			}
		}

		// The tower window is told the shop closed whenever it is active, even if the shop was
		// already hidden.
		if (m_UIFmTowerWnd != null && m_UIFmTowerWnd.activeSelf)
		{
			sdUIFmTowerWnd fmTowerWnd = m_UIFmTowerWnd.GetComponent<sdUIFmTowerWnd>();
			if (fmTowerWnd != null)fmTowerWnd.OnShopWndClose();
		}
	}
	
	public void CloseFmTowerWnd()
	{
		if (m_UIFmTowerWnd != null)
		{
			WndAni.HideWndAni(m_UIFmTowerWnd, true, "w_black", 0.2f);
			sdUIFmTowerWnd BillboardWnd = m_UIFmTowerWnd.GetComponent<sdUIFmTowerWnd>();
			if (BillboardWnd != null && BillboardWnd.m_preWnd != null)
			{
				BillboardWnd.m_preWnd.SetActive(true);
			}
		}

		// The loading indicator is cleared whether or not the tower window existed.
		sdUILoading.ActiveSmallLoadingUI(false, 60.0f);

		// Inside the tower level, closing returns to the world map. Elsewhere, a current tower ID
		// outside 1 to 30 sends the activity-times request, and an ID inside that range sends
		// nothing.
		if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.FmTower)
		{
			Singleton<sdUICharacter>.Instance.TuiTu_To_WorldMap();
		}
		else if (Singleton<sdFmTowerManager>.Instance.m_CurTowerID < 1 || Singleton<sdFmTowerManager>.Instance.m_CurTowerID > 30)
		{
			sdActGameMsg.Send_CS_ACTIVITY_TIMES_INFO_REQ ();
		}
	}
		
	public void CloseFmTowerDescWnd()
	{
		if (m_UIFmTowerDescWnd != null)
		{
			WndAni.HideWndAni(m_UIFmTowerDescWnd, true, "w_black", 0.2f);
		}
	}
	
	public void CloseFmTowerKillWnd()
	{
		if (m_UIFmTowerKillWnd != null)
		{
			WndAni.HideWndAni(m_UIFmTowerKillWnd, false, "bg_grey", 0.2f);
			sdUIFmTowerKillWnd KillWnd = m_UIFmTowerKillWnd.GetComponent<sdUIFmTowerKillWnd>();
			if ( KillWnd != null && KillWnd.m_preWnd != null)
			{
				KillWnd.m_preWnd.SetActive(true);
			}
		}
	}
	
	public void CloseFmTowerBoxWnd()
	{
		// The chest window only closes when a tower is current (ID above 0) and its type is 1;
		// otherwise this call does nothing and the window stays open.
		if (Singleton<sdFmTowerManager>.Instance.m_CurTowerID>0 && Singleton<sdFmTowerManager>.Instance.m_CurTowerType == 1)
		{
			// The step-next request goes out before the window hides. The static box-reopen flag
			// and the box model position are reset after the hide.
			sdFmTowerMsg.Send_CS_FMTOWER_STEP_NEXT_REQ();
			
			if (m_UIFmTowerBoxWnd != null)
			{
				WndAni.HideWndAni(m_UIFmTowerBoxWnd, false, "bg_grey", 0.2f);
				sdUIFmTowerBoxWnd BoxWnd = m_UIFmTowerBoxWnd.GetComponent<sdUIFmTowerBoxWnd>();
				if ( BoxWnd != null && BoxWnd.m_preWnd != null)
				{
					BoxWnd.m_preWnd.SetActive(true);
				}
			}

			sdUIFmTowerWnd.m_bBoxOpenAgain = false;
			if (m_UIFmTowerWnd != null)
			{
				sdUIFmTowerWnd tempWnd = m_UIFmTowerWnd.GetComponent<sdUIFmTowerWnd>();
				if(tempWnd != null)
				{
					tempWnd.ReSetBoxModelPostion();
				}
			}
		}
	}

}
