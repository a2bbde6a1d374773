/*
 * Opens three activity windows with the same load-once pattern. An Active method either starts an
 * async prefab load while showing the small loading UI, or, when the window already exists, hides
 * the previous window and parents the shown one under the UI camera at unit scale and zero
 * position. The load callback hides the loading UI, instantiates the prefab into the static field
 * and calls the same Active method again, which now takes the show branch. The previous window
 * travels through userdata0 in the meantime.
 */
using UnityEngine;

/// <summary>
/// 活动窗口控制: 活动主界面, 勇者试炼(圈BOSS)和勇者之战(世界BOSS)窗口. 第一次打开时加载预制体,
/// 之后只是显示, 窗口放在UI相机下.
/// </summary>
public class sdActGameControl : Singleton<sdActGameControl>
{
	public static GameObject m_UIActBaseWnd = null;
	public static GameObject m_UILapBossWnd = null;
	public static GameObject m_UIWorldBossWnd = null;

	//勇者试炼的难度和显示参数
	public int m_iLapBossType = 0;
	public string m_strLapBossParam = string.Empty;

	static void LoadWnd(string path, GameObject PreWnd, ResLoadDelegate callback)
	{
		sdUILoading.ActiveSmallLoadingUI(true, 60f);
		ResLoadParams p = new ResLoadParams();
		p.userdata0 = PreWnd;
		Singleton<sdResourceMgr>.Instance.LoadResource(path, callback, p, typeof(GameObject));
	}

	static void ShowWnd(GameObject wnd, GameObject PreWnd)
	{
		if (PreWnd)
		{
			PreWnd.SetActive(false);
		}
		wnd.SetActive(true);
		wnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
		wnd.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		wnd.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}

	#region 活动主界面
	public void ActiveActBaseWnd(GameObject PreWnd)
	{
		if (m_UIActBaseWnd == null)
		{
			LoadWnd("UI/ActGame/$ActPrefab/ActBaseWnd.prefab", PreWnd, LoadActBaseWnd);
			return;
		}
		ShowWnd(m_UIActBaseWnd, PreWnd);
	}

	public void LoadActBaseWnd(ResLoadParams param, Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false, 60f);
		// A second load finishing after the window exists is ignored, so only one copy is
		// instantiated.
		if (m_UIActBaseWnd != null)
			return;
		m_UIActBaseWnd = Object.Instantiate(obj) as GameObject;
		if (m_UIActBaseWnd)
			ActiveActBaseWnd(param.userdata0 as GameObject);
	}
	#endregion

	#region 勇者试炼
	public void ActiveLapBossWnd(GameObject PreWnd, int iType, string strParam)
	{
		// Type and parameter are stored before loading, because LoadLapBossWnd passes these fields
		// back in when it re-enters.
		m_iLapBossType = iType;
		m_strLapBossParam = strParam;
		if (m_UILapBossWnd == null)
		{
			LoadWnd("UI/ActGame/$ActPrefab/LapBossWnd.prefab", PreWnd, LoadLapBossWnd);
			return;
		}
		ShowWnd(m_UILapBossWnd, PreWnd);
	}

	public void LoadLapBossWnd(ResLoadParams param, Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false, 60f);
		if (m_UILapBossWnd != null)
			return;
		m_UILapBossWnd = Object.Instantiate(obj) as GameObject;
		if (m_UILapBossWnd)
			ActiveLapBossWnd(param.userdata0 as GameObject, m_iLapBossType, m_strLapBossParam);
	}
	#endregion

	#region 勇者之战
	public void ActiveWorldBossWnd(GameObject PreWnd)
	{
		if (m_UIWorldBossWnd == null)
		{
			LoadWnd("UI/ActGame/$ActPrefab/WorldBossWnd.prefab", PreWnd, LoadWorldBossWnd);
			return;
		}
		ShowWnd(m_UIWorldBossWnd, PreWnd);
		// Reached each time the window is shown, so every opening starts the bullet display and
		// requests fresh world boss info.
		m_UIWorldBossWnd.GetComponent<sdUIWorldBossWnd>().m_Bullet.ActiveWorldBossBullet();
		//打开时刷新世界BOSS信息
		sdActGameMsg.Send_CS_WB_INFO_REFRESH_REQ();
	}

	public void LoadWorldBossWnd(ResLoadParams param, Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false, 60f);
		if (m_UIWorldBossWnd != null)
			return;
		m_UIWorldBossWnd = Object.Instantiate(obj) as GameObject;
		if (m_UIWorldBossWnd)
			ActiveWorldBossWnd(param.userdata0 as GameObject);
	}
	#endregion
}
