/*
 * Opens and closes the divine-equipment windows, each a prefab loaded once and then kept in a
 * static field. Every window has a pair of methods: the Active method starts a load through
 * sdResourceMgr on first use and packs the previous window and any arguments into a ResLoadParams.
 * The Load callback instantiates the prefab under the UI camera and calls the Active method again,
 * which now finds the window and hides the previous window, plays the show animation and forwards
 * the arguments to the window's own component. The close methods hide windows and restore the main
 * window's previous window, and DivineEquipDcpSort orders game items by quality, upgrade level and
 * score.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A singleton, so callers reach these methods through one instance, while the window objects live
/// in static fields shared by every instance.
/// </summary>
public class sdUIDivineEquipControl : Singleton<sdUIDivineEquipControl> 
{
	/// <summary>
	/// Each static window field stays null until its Load callback instantiates the prefab. Every
	/// Active method tests its field for null to choose between loading and reusing, and no method
	/// here sets a field back to null, so a window once loaded is reused from then on.
	/// </summary>
	public static GameObject m_UIDivineEquipBagWnd = null;
	public static GameObject m_UIDivineEquipBagSelectWnd = null;
	public static GameObject m_UIDivineEquipDcpWnd = null;
	public static GameObject m_UIDivineEquipInheritWnd = null;
	public static GameObject m_UIDivineEquipConciseWnd = null;
	public static GameObject m_UIDivineEquipAdvancedWnd = null;
	public static GameObject m_UIDivineEquipDescWnd = null;
	public static GameObject m_UIDivineEquipAdvancedDescWnd = null;
	public static GameObject m_UIDivineEquipConciseDescWnd = null;
	public static GameObject m_UIDivineEquipDcpDescWnd = null;
	public static GameObject m_UIDivineEquipSapDropWnd = null;
	public ulong m_uuSrcDBID = ulong.MaxValue;
	public ulong m_uuDstDBID = ulong.MaxValue;
	public ulong m_uuCurDBID = ulong.MaxValue;
	public static int m_iEquipPos = 0;

	/// <summary>
	/// The main window; CloseDivineEquip reads its component to find the window to restore.
	/// </summary>
	public static GameObject m_UIDivineEquipWnd = null;
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnDestory()
	{
		Debug.Log("sdUIDivineEquipControl::OnDestory..");
	}

	public void Init()
	{
	}

	#region 装备分解界面
	/// <summary>
	/// Works in two passes: if the window is not loaded yet, this only starts the load and returns,
	/// and the callback calls back in once the object exists to run the display branch.
	/// </summary>
	public void ActiveDivineEquipWnd(GameObject PreWnd)
	{
		if(m_UIDivineEquipWnd == null)
		{
			// The small loading UI turned on here is turned off first thing in the load callback,
			// including when that callback returns early.
			sdUILoading.ActiveSmallLoadingUI(true, 60); 
			ResLoadParams loadparam = new ResLoadParams();
			// PreWnd rides along in userdata0 so the callback can pass it back into this method
			// after the load.
			loadparam.userdata0 = PreWnd;
			// Only the main and bag windows pass typeof(GameObject) as the asset type; the other
			// loads call the shorter form.
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$Home2/DivineEquipWnd.prefab", LoadDivineEquipWnd, loadparam, typeof(GameObject));
		}
		else
		{
			// Unity's bool test on an Object is false for null, so a null PreWnd is simply not
			// hidden.
			if(PreWnd)
			{
				PreWnd.SetActive(false);
			}

			// The show animation starts before the component's ActiveDivineEquipWnd runs, so the
			// component fills an already-visible window.
			WndAni.ShowWndAni(m_UIDivineEquipWnd, true, "bg_grey");
			sdUIDivineEquipWnd s1 = m_UIDivineEquipWnd.GetComponent<sdUIDivineEquipWnd>();
			if(s1 != null)
			{
				s1.ActiveDivineEquipWnd(PreWnd);
			}
		}
	}
    /// <summary>
    /// Load callback; reached only from the load started in ActiveDivineEquipWnd.
    /// </summary>
    public void LoadDivineEquipWnd(ResLoadParams param, UnityEngine.Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false);
		// If two opens race and both start a load, the second callback leaves the first instance
		// in place and exits without showing anything.
		if(m_UIDivineEquipWnd != null)
		{
			return ;
		}
		m_UIDivineEquipWnd = Instantiate(obj) as GameObject;
		// Parenting to the UI camera and then resetting local scale and position places the window
		// at the camera's origin at unit size regardless of the prefab's saved transform.
		m_UIDivineEquipWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
		m_UIDivineEquipWnd.transform.localScale = Vector3.one;
		m_UIDivineEquipWnd.transform.localPosition = Vector3.zero;

		if(m_UIDivineEquipWnd)
		{
			// Calling back into the Active method now takes its display branch, since the field is
			// set.
			ActiveDivineEquipWnd(param.userdata0 as GameObject);
		}
	}
	#endregion
	
	#region 分解背包界面
	public void ActiveDivineEquipBagWnd(GameObject PreWnd)
	{
		if(m_UIDivineEquipBagWnd == null)
		{
			sdUILoading.ActiveSmallLoadingUI(true, 60); 
			ResLoadParams loadparam = new ResLoadParams();
			loadparam.userdata0 = PreWnd;
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$Home2/DivineEquipBagWnd.prefab", LoadDivineEquipBagWnd, loadparam, typeof(GameObject));
		}
		else
		{
			if(PreWnd)
			{
				PreWnd.SetActive(false);
			}

			WndAni.ShowWndAni(m_UIDivineEquipBagWnd, true, "bg_grey");
			sdUIDivineEquipBagWnd s1 = m_UIDivineEquipBagWnd.GetComponent<sdUIDivineEquipBagWnd>();
			if(s1 != null)
			{
				// Unlike the other windows, the bag passes its component's stored m_PreWnd rather
				// than the PreWnd argument, together with the main window's current tab, so the
				// argument is used only to hide that window.
				s1.ActiveDivineEquipBagWnd(s1.m_PreWnd, sdUIDivineEquipWnd.m_iTabPos);
			}
		}
	}
	public void LoadDivineEquipBagWnd(ResLoadParams param, UnityEngine.Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false);
		if(m_UIDivineEquipBagWnd != null)
		{
			return ;
		}
		m_UIDivineEquipBagWnd = Instantiate(obj) as GameObject;
		m_UIDivineEquipBagWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
		m_UIDivineEquipBagWnd.transform.localScale = Vector3.one;
		m_UIDivineEquipBagWnd.transform.localPosition = Vector3.zero;

		if(m_UIDivineEquipBagWnd)
		{
			ActiveDivineEquipBagWnd(param.userdata0 as GameObject);
		}
	}
	#endregion

	#region 分解背包道具选择界面
	public void ActiveDivineEquipBagSelectWnd(GameObject PreWnd, ulong uuDBID)
	{
		if(m_UIDivineEquipBagSelectWnd == null)
		{
			sdUILoading.ActiveSmallLoadingUI(true, 60); 
			ResLoadParams loadparam = new ResLoadParams();
			loadparam.userdata0 = PreWnd;
			// The DBID is boxed as a ulong here; the callback's (ulong) unbox needs exactly that
			// type, so storing any other numeric type would throw an InvalidCastException.
			loadparam.userdata1 = uuDBID;
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$Home2/DivineEquipBagSelectWnd.prefab", LoadDivineEquipBagSelectWnd, loadparam);
		}
		else
		{
			if(PreWnd)
			{
				PreWnd.SetActive(false);
			}

			// These windows are set active before their component is activated and are shown with
			// ShowWndAniImm afterwards, the reverse order from the main and bag windows.
			m_UIDivineEquipBagSelectWnd.SetActive(true);
			sdUIDivineEquipBagSelectWnd s1 = m_UIDivineEquipBagSelectWnd.GetComponent<sdUIDivineEquipBagSelectWnd>();
			if(s1 != null)
			{
				s1.ActiveDivineEquipBagSelectWnd(PreWnd, uuDBID);
			}
			WndAni.ShowWndAniImm(m_UIDivineEquipBagSelectWnd, "bg_grey");
		}
	}
	public void LoadDivineEquipBagSelectWnd(ResLoadParams param, UnityEngine.Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false);
		if(m_UIDivineEquipBagSelectWnd != null)
		{
			return ;
		}
		m_UIDivineEquipBagSelectWnd = Instantiate(obj) as GameObject;
		m_UIDivineEquipBagSelectWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
		m_UIDivineEquipBagSelectWnd.transform.localScale = Vector3.one;
		m_UIDivineEquipBagSelectWnd.transform.localPosition = Vector3.zero;

		if(m_UIDivineEquipBagSelectWnd)
		{
			ActiveDivineEquipBagSelectWnd(param.userdata0 as GameObject, (ulong)param.userdata1);
		}
	}
	#endregion
	
	#region 属性继承界面
	public void ActiveDivineEquipDcpWnd(GameObject PreWnd)
	{
		if(m_UIDivineEquipDcpWnd == null)
		{
			sdUILoading.ActiveSmallLoadingUI(true, 60); 
			ResLoadParams loadparam = new ResLoadParams();
			loadparam.userdata0 = PreWnd;
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$Home2/DivineEquipDcpWnd.prefab", LoadDivineEquipDcpWnd, loadparam);
		}
		else
		{
			if(PreWnd)
			{
				PreWnd.SetActive(false);
			}

			m_UIDivineEquipDcpWnd.SetActive(true);
			sdUIDivineEquipDcpWnd s1 = m_UIDivineEquipDcpWnd.GetComponent<sdUIDivineEquipDcpWnd>();
			if(s1 != null)
			{
				s1.ActiveDivineEquipDcpWnd(PreWnd);
			}
			WndAni.ShowWndAniImm(m_UIDivineEquipDcpWnd, "bg_grey");
		}
	}
	public void LoadDivineEquipDcpWnd(ResLoadParams param, UnityEngine.Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false);
		if(m_UIDivineEquipDcpWnd != null)
		{
			return ;
		}
		m_UIDivineEquipDcpWnd = Instantiate(obj) as GameObject;
		m_UIDivineEquipDcpWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
		m_UIDivineEquipDcpWnd.transform.localScale = Vector3.one;
		m_UIDivineEquipDcpWnd.transform.localPosition = Vector3.zero;

		if(m_UIDivineEquipDcpWnd)
		{
			ActiveDivineEquipDcpWnd(param.userdata0 as GameObject);
		}
	}
	#endregion

	#region 神器继承界面
	public void ActiveDivineEquipInheritWnd(GameObject PreWnd)
	{
		if(m_UIDivineEquipInheritWnd == null)
		{
			sdUILoading.ActiveSmallLoadingUI(true, 60); 
			ResLoadParams loadparam = new ResLoadParams();
			loadparam.userdata0 = PreWnd;
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$Home2/DivineEquipInheritWnd.prefab", LoadDivineEquipInheritWnd, loadparam);
		}
		else
		{
			if(PreWnd)
			{
				PreWnd.SetActive(false);
			}

			m_UIDivineEquipInheritWnd.SetActive(true);
			sdUIDivineEquipInheritWnd s1 = m_UIDivineEquipInheritWnd.GetComponent<sdUIDivineEquipInheritWnd>();
			if(s1 != null)
			{
				s1.ActiveDivineEquipInheritWnd(PreWnd);
			}
			WndAni.ShowWndAniImm(m_UIDivineEquipInheritWnd, "bg_grey");
		}
	}
	public void LoadDivineEquipInheritWnd(ResLoadParams param, UnityEngine.Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false);
		if(m_UIDivineEquipInheritWnd != null)
		{
			return ;
		}
		m_UIDivineEquipInheritWnd = Instantiate(obj) as GameObject;
		m_UIDivineEquipInheritWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
		m_UIDivineEquipInheritWnd.transform.localScale = Vector3.one;
		m_UIDivineEquipInheritWnd.transform.localPosition = Vector3.zero;

		if(m_UIDivineEquipInheritWnd)
		{
			ActiveDivineEquipInheritWnd(param.userdata0 as GameObject);
		}
	}
	#endregion

	#region 简要继承界面
	public void ActiveDivineEquipConciseWnd(GameObject PreWnd, ulong uuDBID)
	{
		if(m_UIDivineEquipConciseWnd == null)
		{
			sdUILoading.ActiveSmallLoadingUI(true, 60); 
			ResLoadParams loadparam = new ResLoadParams();
			loadparam.userdata0 = PreWnd;
			// The DBID travels as a decimal string in info rather than in userdata1; the callback
			// turns it back with ulong.Parse, so 12345 becomes "12345" and then 12345 again.
			loadparam.info = uuDBID.ToString();
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$Home2/DivineEquipConciseWnd.prefab", LoadDivineEquipConciseWnd, loadparam);
		}
		else
		{
			if(PreWnd)
			{
				PreWnd.SetActive(false);
			}

			m_UIDivineEquipConciseWnd.SetActive(true);
			sdUIDivineEquipConciseWnd s1 = m_UIDivineEquipConciseWnd.GetComponent<sdUIDivineEquipConciseWnd>();
			if(s1 != null)
			{
				// sdDivineEquipMgr is cleared right before each activation, on first load as well
				// as reuse, because the first load also ends up in this branch; it is skipped if
				// the component is missing.
				Singleton<sdDivineEquipMgr>.Instance.Clear();
				s1.ActiveDivineEquipConciseWnd(PreWnd, uuDBID);
			}
			WndAni.ShowWndAniImm(m_UIDivineEquipConciseWnd, "bg_grey");
		}
	}
	public void LoadDivineEquipConciseWnd(ResLoadParams param, UnityEngine.Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false);
		if(m_UIDivineEquipConciseWnd != null)
		{
			return ;
		}
		m_UIDivineEquipConciseWnd = Instantiate(obj) as GameObject;
		m_UIDivineEquipConciseWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
		m_UIDivineEquipConciseWnd.transform.localScale = Vector3.one;
		m_UIDivineEquipConciseWnd.transform.localPosition = Vector3.zero;

		if(m_UIDivineEquipConciseWnd)
		{
			// The info string is rebuilt from a ulong in ActiveDivineEquipConciseWnd, so Parse
			// receives a plain non-negative decimal.
			ActiveDivineEquipConciseWnd(param.userdata0 as GameObject, ulong.Parse(param.info));
		}
	}
	#endregion

	#region 高级继承界面
	public void ActiveDivineEquipAdvancedWnd(GameObject PreWnd, ulong uuDBID)
	{
		if(m_UIDivineEquipAdvancedWnd == null)
		{
			sdUILoading.ActiveSmallLoadingUI(true, 60); 
			ResLoadParams loadparam = new ResLoadParams();
			loadparam.userdata0 = PreWnd;
			loadparam.info = uuDBID.ToString();
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$Home2/DivineEquipAdvancedWnd.prefab", LoadDivineEquipAdvancedWnd, loadparam);
		}
		else
		{
			if(PreWnd)
			{
				PreWnd.SetActive(false);
			}

			m_UIDivineEquipAdvancedWnd.SetActive(true);
			sdUIDivineEquipAdvancedWnd s1 = m_UIDivineEquipAdvancedWnd.GetComponent<sdUIDivineEquipAdvancedWnd>();
			if(s1 != null)
			{
				s1.ActiveDivineEquipAdvancedWnd(PreWnd, uuDBID);
			}
			WndAni.ShowWndAniImm(m_UIDivineEquipAdvancedWnd, "bg_grey");
		}
	}
	public void LoadDivineEquipAdvancedWnd(ResLoadParams param, UnityEngine.Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false);
		if(m_UIDivineEquipAdvancedWnd != null)
		{
			return ;
		}
		m_UIDivineEquipAdvancedWnd = Instantiate(obj) as GameObject;
		m_UIDivineEquipAdvancedWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
		m_UIDivineEquipAdvancedWnd.transform.localScale = Vector3.one;
		m_UIDivineEquipAdvancedWnd.transform.localPosition = Vector3.zero;

		if(m_UIDivineEquipAdvancedWnd)
		{
			ActiveDivineEquipAdvancedWnd(param.userdata0 as GameObject, ulong.Parse(param.info));
		}
	}
	#endregion

	#region 道具描述界面
	public void ActiveDivineEquipDescWnd(GameObject PreWnd)
	{
		if(m_UIDivineEquipDescWnd == null)
		{
			sdUILoading.ActiveSmallLoadingUI(true, 60); 
			ResLoadParams loadparam = new ResLoadParams();
			loadparam.userdata0 = PreWnd;
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$Home2/DivineEquipDescWnd.prefab", LoadDivineEquipDescWnd, loadparam);
		}
		else
		{
			if(PreWnd)
			{
				PreWnd.SetActive(false);
			}

			// Description windows get no component call; the only arguments used are the window
			// and the previous window to hide, and ShowWndAni3 shows it with a 0.0f argument.
			WndAni.ShowWndAni3(m_UIDivineEquipDescWnd, 0.0f);
		}
	}
	public void LoadDivineEquipDescWnd(ResLoadParams param, UnityEngine.Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false);
		if(m_UIDivineEquipDescWnd != null)
		{
			return ;
		}
		m_UIDivineEquipDescWnd = Instantiate(obj) as GameObject;
		m_UIDivineEquipDescWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
		m_UIDivineEquipDescWnd.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		m_UIDivineEquipDescWnd.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

		if(m_UIDivineEquipDescWnd)
		{
			ActiveDivineEquipDescWnd(param.userdata0 as GameObject);
		}
	}
	#endregion

	#region 高级装备描述界面
	public void ActiveDivineEquipAdvancedDescWnd(GameObject PreWnd)
	{
		if(m_UIDivineEquipAdvancedDescWnd == null)
		{
			sdUILoading.ActiveSmallLoadingUI(true, 60); 
			ResLoadParams loadparam = new ResLoadParams();
			loadparam.userdata0 = PreWnd;
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$Home2/DivineEquipAdvancedDescWnd.prefab", LoadDivineEquipAdvancedDescWnd, loadparam);
		}
		else
		{
			if(PreWnd)
			{
				PreWnd.SetActive(false);
			}

			WndAni.ShowWndAni3(m_UIDivineEquipAdvancedDescWnd, 0.0f);
		}
	}
	public void LoadDivineEquipAdvancedDescWnd(ResLoadParams param, UnityEngine.Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false);
		if(m_UIDivineEquipAdvancedDescWnd != null)
		{
			return ;
		}
		m_UIDivineEquipAdvancedDescWnd = Instantiate(obj) as GameObject;
		m_UIDivineEquipAdvancedDescWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
		m_UIDivineEquipAdvancedDescWnd.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		m_UIDivineEquipAdvancedDescWnd.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

		if(m_UIDivineEquipAdvancedDescWnd)
		{
			ActiveDivineEquipAdvancedDescWnd(param.userdata0 as GameObject);
		}
	}
	#endregion

	#region 简要继承描述界面
	public void ActiveDivineEquipConciseDescWnd(GameObject PreWnd)
	{
		if(m_UIDivineEquipConciseDescWnd == null)
		{
			sdUILoading.ActiveSmallLoadingUI(true, 60); 
			ResLoadParams loadparam = new ResLoadParams();
			loadparam.userdata0 = PreWnd;
			// The callback passed here is the ActiveDivineEquipConciseDescWnd overload taking
			// (ResLoadParams, Object); overload resolution picks it because only it matches the
			// callback signature.
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$Home2/DivineEquipConciseDescWnd.prefab", ActiveDivineEquipConciseDescWnd, loadparam);
		}
		else
		{
			if(PreWnd)
			{
				PreWnd.SetActive(false);
			}

			WndAni.ShowWndAni3(m_UIDivineEquipConciseDescWnd, 0.0f);
		}
	}
	/// <summary>
	/// Load callback for the concise description window, sharing its name with the opener; it
	/// follows the same create-then-reenter pattern as the other Load methods.
	/// </summary>
	public void ActiveDivineEquipConciseDescWnd(ResLoadParams param, UnityEngine.Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false);
		if(m_UIDivineEquipConciseDescWnd != null)
		{
			return ;
		}
		m_UIDivineEquipConciseDescWnd = Instantiate(obj) as GameObject;
		m_UIDivineEquipConciseDescWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
		m_UIDivineEquipConciseDescWnd.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		m_UIDivineEquipConciseDescWnd.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

		if(m_UIDivineEquipConciseDescWnd)
		{
			ActiveDivineEquipConciseDescWnd(param.userdata0 as GameObject);
		}
	}
	#endregion

	#region 属性继承描述界面
	public void ActiveDivineEquipDcpDescWnd(GameObject PreWnd)
	{
		if(m_UIDivineEquipDcpDescWnd == null)
		{
			sdUILoading.ActiveSmallLoadingUI(true, 60); 
			ResLoadParams loadparam = new ResLoadParams();
			loadparam.userdata0 = PreWnd;
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$Home2/DivineEquipDcpDescWnd.prefab", LoadDivineEquipDcpDescWnd, loadparam);
		}
		else
		{
			if(PreWnd)
			{
				PreWnd.SetActive(false);
			}

			WndAni.ShowWndAni3(m_UIDivineEquipDcpDescWnd, 0.0f);
		}
	}
	public void LoadDivineEquipDcpDescWnd(ResLoadParams param, UnityEngine.Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false);
		if(m_UIDivineEquipDcpDescWnd != null)
		{
			return ;
		}
		m_UIDivineEquipDcpDescWnd = Instantiate(obj) as GameObject;
		m_UIDivineEquipDcpDescWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
		m_UIDivineEquipDcpDescWnd.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		m_UIDivineEquipDcpDescWnd.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

		if(m_UIDivineEquipDcpDescWnd)
		{
			ActiveDivineEquipDcpDescWnd(param.userdata0 as GameObject);
		}
	}
	#endregion

	/// <summary>
	/// Opens the window that receives a type value and an array of IDs; both are forwarded
	/// unchanged to its component.
	/// </summary>
	public void ActiveDivineEquipSapDropWnd(GameObject PreWnd, int iType, int[] arrayID)
	{
		if(m_UIDivineEquipSapDropWnd == null)
		{
			sdUILoading.ActiveSmallLoadingUI(true, 60); 
			ResLoadParams loadparam = new ResLoadParams();
			loadparam.userdata0 = PreWnd;
			// iType is boxed as an int and arrayID stored as an int[]; the callback unboxes with
			// (int) and casts with as int[], so a null array arrives as null.
			loadparam.userdata1 = iType;
			loadparam.userdata2 = arrayID;
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$Home2/DivineEquipSapDropWnd.prefab", LoadDivineEquipSapDropWnd, loadparam);
		}
		else
		{
			if(PreWnd)
			{
				PreWnd.SetActive(false);
			}

			// No SetActive(true) is called here before the component is activated; the window is
			// made visible only by ShowWndAniImm afterwards.
			sdUIDivineEquipSapDropWnd s1 = m_UIDivineEquipSapDropWnd.GetComponent<sdUIDivineEquipSapDropWnd>();
			if(s1 != null)
			{
				s1.ActiveDivineEquipSapDropWnd(PreWnd, iType, arrayID);
			}
			WndAni.ShowWndAniImm(m_UIDivineEquipSapDropWnd, "bg_grey");
		}
	}
	public void LoadDivineEquipSapDropWnd(ResLoadParams param, UnityEngine.Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false);
		if(m_UIDivineEquipSapDropWnd != null)
		{
			return ;
		}
		m_UIDivineEquipSapDropWnd = Instantiate(obj) as GameObject;
		m_UIDivineEquipSapDropWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
		m_UIDivineEquipSapDropWnd.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		// Unlike the other windows, this one is placed at z = -700 under the UI camera rather than
		// at the origin.
		m_UIDivineEquipSapDropWnd.transform.localPosition = new Vector3(0.0f, 0.0f, -700.0f);

		if(m_UIDivineEquipSapDropWnd)
		{
			ActiveDivineEquipSapDropWnd(param.userdata0 as GameObject, (int)param.userdata1, param.userdata2 as int[]);
		}
	}

	#region 关闭操作
	/// <summary>
	/// Deactivates the given window and detaches it from its parent; the static fields are not
	/// touched, so a later Active call finds the same object still set and reuses it. A null
	/// argument does nothing.
	/// </summary>
	public void CloseDivineEquipWnd(GameObject closeWnd)
	{
		if(closeWnd == null)
		{
			return ;
		}
		closeWnd.SetActive(false);
		closeWnd.transform.parent = null;
	}

	/// <summary>
	/// Closes the whole feature: hides the main window with an animation, re-activates the window
	/// it was opened from, and then hands off to the home UI.
	/// </summary>
	public void CloseDivineEquip()
	{
		if(m_UIDivineEquipWnd != null)
		{
			WndAni.HideWndAni(m_UIDivineEquipWnd, true, "w_black", 0.2f);
			sdUIDivineEquipWnd s1 = m_UIDivineEquipWnd.GetComponent<sdUIDivineEquipWnd>();
			if(s1 != null)
			{
                // m_preWnd is read from the main window's component; if it is null nothing is
                // restored.
                if (s1.m_preWnd != null)
                {
                    s1.m_preWnd.SetActive(true);
                }
			}
		}
		
		// The loading UI is turned off here as well, so closing while a load is still pending does
		// not leave it on.
		sdUILoading.ActiveSmallLoadingUI(false);
		HomeUI.CloseWindow();

		// The red-point indicator is refreshed last, after the windows are closed.
		Singleton<sdGameItemMgr>.Instance.ShowOrClearDivineEquipRedPoint();
	}

	/// <summary>
	/// Hides the given window at once with HideWndAniImm; unlike CloseDivineEquipWnd it neither
	/// deactivates it directly nor detaches it.
	/// </summary>
	public void CloseFixedDivineEquip(GameObject closeWnd)
	{
		if(closeWnd != null)
		{
			WndAni.HideWndAniImm(closeWnd, false);
		}
	}

	/// <summary>
	/// Clears the bag's shown items through SetAllDivineEquipUnShow before hiding, so the next
	/// activation starts from an empty display.
	/// </summary>
	public void CloseDivineEquipBag()
	{
		if(m_UIDivineEquipBagWnd != null)
		{
			m_UIDivineEquipBagWnd.GetComponent<sdUIDivineEquipBagWnd>().SetAllDivineEquipUnShow();
			WndAni.HideWndAniImm(m_UIDivineEquipBagWnd, false);
		}
	}
	#endregion
}

#region DivineEquipDcpSort
/// <summary>
/// Non-generic IComparer for sdGameItem values, ordering ascending by quility, then upLevel, then
/// score.
/// </summary>
public class DivineEquipDcpSort: IComparer 
{  
	/// <summary>  
	/// 从小到大排序  
	/// </summary>  
	public int Compare(object item1, object item2)  
	{
		// The as casts give null for a null or non-sdGameItem argument, and the field reads below
		// then throw a NullReferenceException.
		sdGameItem s1 = item1 as sdGameItem;
		sdGameItem s2 = item2 as sdGameItem;
		// Quality decides first: with item1 at quility 3 and item2 at 2, s2.quility < s1.quility
		// returns 1, so item1 sorts after item2.
		if (s2.quility < s1.quility)
		{
			return 1;
		}
		else if (s2.quility > s1.quility)
		{
			return -1;
		}
		else
		{
			// Reached only for equal quility; with upLevel 5 against 4 the result is again 1,
			// putting the higher level later.
			if(s2.upLevel< s1.upLevel)
			{
				return 1;
			}
			else if (s2.upLevel > s1.upLevel)
			{
				return -1;
			}
			else
			{
				// Score is the last tie-break, compared the same way, so the highest score among
				// items of equal quality and level ends up last.
				if(s2.score < s1.score)
				{
					return 1;
				}
				else if (s2.score > s1.score)
				{
					return -1;
				}
				else
				{
					// All three keys equal gives 0; the sort may then leave those items in any
					// order.
					return 0;
				}
			}
		}

	}  

} 
#endregion
