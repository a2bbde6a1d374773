/*
 * Singleton that opens and closes the guild world boss window and its detail window, each kept in
 * a static field and reused once created. On first open it shows a small loading UI and loads the
 * prefab asynchronously, carrying the caller's arguments in ResLoadParams. The load callback
 * instantiates the prefab and calls the matching Active method again, which now finds the window.
 * It then hides the previous window, parents the new one under the UI camera with unit scale at
 * the origin, and forwards to the window's own component.
 */
using System;
using UnityEngine;

public class sdGuildWorldBossControl : Singleton<sdGuildWorldBossControl>
{
	/// <summary>
	/// Null until the first load finishes; both the open and the load-callback paths check it to
	/// decide whether a window already exists.
	/// </summary>
	public static GameObject m_GuildWorldBossWnd = null;

	public static GameObject m_GuildWorldBossDetailWnd;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnDestory()
	{
	}

	public void Init()
	{
	}

	public void ActiveGuildWorldBossWnd(GameObject PreWnd)
	{
		if (sdGuildWorldBossControl.m_GuildWorldBossWnd == null)
		{
			sdUILoading.ActiveSmallLoadingUI(true, 60f);
			ResLoadParams @object = new ResLoadParams();
			// The previous window rides through userdata0 so the callback can hide it once loading
			// completes.
			@object.userdata0 = PreWnd;
			Singleton<sdResourceMgr>.Instance.LoadResource("UI/UIPrefab/$Guild/GuildWorldBossWnd.prefab", new ResLoadDelegate(this.LoadGuildWorldBossWnd), @object, typeof(GameObject));
		}
		else
		{
			if (PreWnd)
			{
				PreWnd.SetActive(false);
			}
			sdGuildWorldBossControl.m_GuildWorldBossWnd.SetActive(true);
			// Re-parenting under the UI camera and resetting scale and position each time places
			// the window centred at unit scale, whatever its earlier parent.
			sdGuildWorldBossControl.m_GuildWorldBossWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
			sdGuildWorldBossControl.m_GuildWorldBossWnd.transform.localScale = new Vector3(1f, 1f, 1f);
			sdGuildWorldBossControl.m_GuildWorldBossWnd.transform.localPosition = new Vector3(0f, 0f, 0f);
			sdGuildWorldBossWnd component = sdGuildWorldBossControl.m_GuildWorldBossWnd.GetComponent<sdGuildWorldBossWnd>();
			if (component != null)
			{
				component.ActiveGuildWorldBossWnd(PreWnd);
			}
		}
	}

	public void LoadGuildWorldBossWnd(ResLoadParams param, UnityEngine.Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false, 60f);
		// If an earlier load already created the window, this callback only turns off the loading
		// UI, so no second instance is made.
		if (sdGuildWorldBossControl.m_GuildWorldBossWnd != null)
		{
			return;
		}
		sdGuildWorldBossControl.m_GuildWorldBossWnd = (UnityEngine.Object.Instantiate(obj) as GameObject);
		if (sdGuildWorldBossControl.m_GuildWorldBossWnd)
		{
			// Re-enters the open method; with the field now set it takes the branch that shows and
			// initialises the window.
			this.ActiveGuildWorldBossWnd(param.userdata0 as GameObject);
		}
	}

	public void ActiveGuildWorldBossDetailWnd(GameObject PreWnd, ulong uuDBID)
	{
		if (sdGuildWorldBossControl.m_GuildWorldBossDetailWnd == null)
		{
			sdUILoading.ActiveSmallLoadingUI(true, 60f);
			ResLoadParams @object = new ResLoadParams();
			@object.userdata0 = PreWnd;
			// The guild id is stored boxed in userdata1 and unboxed with a (ulong) cast in the
			// callback, which works only because a ulong was boxed here.
			@object.userdata1 = uuDBID;
			Singleton<sdResourceMgr>.Instance.LoadResource("UI/UIPrefab/$Guild/GuildWorldBossDetailWnd.prefab", new ResLoadDelegate(this.LoadGuildWorldBossDetailWnd), @object, typeof(GameObject));
		}
		else
		{
			if (PreWnd)
			{
				PreWnd.SetActive(false);
			}
			sdGuildWorldBossControl.m_GuildWorldBossDetailWnd.SetActive(true);
			sdGuildWorldBossControl.m_GuildWorldBossDetailWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
			sdGuildWorldBossControl.m_GuildWorldBossDetailWnd.transform.localScale = new Vector3(1f, 1f, 1f);
			sdGuildWorldBossControl.m_GuildWorldBossDetailWnd.transform.localPosition = new Vector3(0f, 0f, 0f);
			sdGuildWorldBossDetailWnd component = sdGuildWorldBossControl.m_GuildWorldBossDetailWnd.GetComponent<sdGuildWorldBossDetailWnd>();
			if (component != null)
			{
				component.ActiveGuildWorldBossDetailWnd(PreWnd, uuDBID);
			}
			// Unlike the main window, the detail window is also shown through WndAni with the
			// "bg_grey" argument.
			WndAni.ShowWndAniImm(sdGuildWorldBossControl.m_GuildWorldBossDetailWnd, "bg_grey");
		}
	}

	public void LoadGuildWorldBossDetailWnd(ResLoadParams param, UnityEngine.Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false, 60f);
		if (sdGuildWorldBossControl.m_GuildWorldBossDetailWnd != null)
		{
			return;
		}
		sdGuildWorldBossControl.m_GuildWorldBossDetailWnd = (UnityEngine.Object.Instantiate(obj) as GameObject);
		if (sdGuildWorldBossControl.m_GuildWorldBossDetailWnd)
		{
			this.ActiveGuildWorldBossDetailWnd(param.userdata0 as GameObject, (ulong)param.userdata1);
		}
	}

	public void CloseGuildWorldBossWnd()
	{
		// In MainCity or WorldMap the window is only hidden; in any other level it is hidden and
		// TuiTu_To_WorldMap is called as well.
		if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.MainCity || sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldMap)
		{
			if (sdGuildWorldBossControl.m_GuildWorldBossWnd != null)
			{
				sdGuildWorldBossControl.m_GuildWorldBossWnd.SetActive(false);
			}
		}
		else
		{
			if (sdGuildWorldBossControl.m_GuildWorldBossWnd != null)
			{
				sdGuildWorldBossControl.m_GuildWorldBossWnd.SetActive(false);
			}
			Singleton<sdUICharacter>.Instance.TuiTu_To_WorldMap();
		}
	}

	public void CloseGuildWorldBossDetailWnd()
	{
		if (sdGuildWorldBossControl.m_GuildWorldBossDetailWnd != null)
		{
			// The detail window is hidden through WndAni instead of a plain SetActive(false).
			WndAni.HideWndAniImm(sdGuildWorldBossControl.m_GuildWorldBossDetailWnd, false);
		}
	}
}
