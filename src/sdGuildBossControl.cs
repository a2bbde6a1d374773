/*
 * Opens and closes the guild boss list window and the single boss window, keeping at most one
 * instance of each in static fields. Opening a window that does not exist yet shows a small
 * loading indicator and loads its prefab asynchronously. The load callback creates the instance,
 * stores it, and calls the open method again with the arguments carried in ResLoadParams. Once the
 * window exists, it is shown under the UI camera with its transform reset, and told to refresh.
 * Closing the list plays a hide animation; closing the boss window just deactivates it.
 */
using UnityEngine;
using System;

/// <summary>
/// 公会BOSS系统界面控制器
/// </summary>
public class sdGuildBossControl : Singleton<sdGuildBossControl>
{
    /// <summary>
    /// Shared static references, null until the first load completes; windows are hidden, not
    /// destroyed, so later opens reuse them.
    /// </summary>
    public static GameObject m_GuildBossListWnd = null;
    public static GameObject m_GuildBossWnd = null;
    /// <summary>
    /// Up to four child paths to list cards, filled by sdGuildBossListWnd and passed to the list's
    /// show animation.
    /// </summary>
    public static string[] btns = { string.Empty, string.Empty, string.Empty, string.Empty };

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnDestory()
    {
    }

    public void Init()
    {
    }

    #region 公会BOSS列表
    public void ActiveGuildBossListWnd(GameObject PreWnd)
    {
        if (m_GuildBossListWnd == null)
        {
            // The indicator is turned off in the load callback, which runs whether or not the new
            // instance is used.
            sdUILoading.ActiveSmallLoadingUI(true, 60f);
            ResLoadParams p = new ResLoadParams();
            p.userdata0 = PreWnd;
            //需要重新加载
            Singleton<sdResourceMgr>.Instance.LoadResource("UI/UIPrefab/$Guild/GuildBossListWnd.prefab", LoadGuildBossListWnd, p, typeof(GameObject));
            return;
        }

        if (PreWnd)
        {
            PreWnd.SetActive(false);
        }

        m_GuildBossListWnd.SetActive(true);
        // Re-parenting under the UI camera and resetting scale and position puts the window at the
        // UI origin every time it is shown.
        m_GuildBossListWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_GuildBossListWnd.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        m_GuildBossListWnd.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
        //刷新
        sdGuildBossListWnd wnd = m_GuildBossListWnd.GetComponent<sdGuildBossListWnd>();
        if (wnd != null)
        {
            wnd.ActiveGuildBossListWnd(PreWnd);
        }
        string[] temp = { "myBossList" };
        WndAni.ShowWndAni2(m_GuildBossListWnd, btns, temp);
    }
    public void LoadGuildBossListWnd(ResLoadParams param, UnityEngine.Object obj)
    {
        sdUILoading.ActiveSmallLoadingUI(false, 60f);
        // If a second load finishes after the first has stored the window, its result is dropped,
        // so two opens before loading ends still make only one instance.
        if (m_GuildBossListWnd != null)
        {
            return;
        }
        m_GuildBossListWnd = UnityEngine.Object.Instantiate(obj) as UnityEngine.GameObject;
        if (m_GuildBossListWnd)
        {
            // Calls back into the open method with the original previous window; the static is set
            // now, so the show path runs.
            ActiveGuildBossListWnd(param.userdata0 as GameObject);
        }
    }
    #endregion 

    #region 工会BOSS界面
    public void ActiveGuildBossWnd(GameObject PreWnd, int iTID)
    {
        if (m_GuildBossWnd == null)
        {
            sdUILoading.ActiveSmallLoadingUI(true, 60f);
            ResLoadParams p = new ResLoadParams();
            p.userdata0 = PreWnd;
            p.userdata1 = iTID;
            //需要重新加载
            Singleton<sdResourceMgr>.Instance.LoadResource("UI/UIPrefab/$Guild/GuildBossWnd.prefab", LoadGuildBossWnd, p, typeof(GameObject));
            return;
        }

        if (PreWnd)
        {
            PreWnd.SetActive(false);
        }
        m_GuildBossWnd.SetActive(true);
        m_GuildBossWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_GuildBossWnd.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        m_GuildBossWnd.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

        //刷新
        sdGuildBossWnd wnd = m_GuildBossWnd.GetComponent<sdGuildBossWnd>();
        if (wnd != null)
        {
            // The boss window gets the TID so it shows the chosen boss.
            wnd.ActiveGuildBossWnd(PreWnd, iTID);
        }
    }
    public void LoadGuildBossWnd(ResLoadParams param, UnityEngine.Object obj)
    {
        sdUILoading.ActiveSmallLoadingUI(false, 60f);
        if (m_GuildBossWnd != null)
        {
            return;
        }
        m_GuildBossWnd = UnityEngine.Object.Instantiate(obj) as UnityEngine.GameObject;
        if (m_GuildBossWnd)
        {
            // userdata1 was stored as an int in ActiveGuildBossWnd, so it unboxes directly.
            ActiveGuildBossWnd(param.userdata0 as GameObject, (int)param.userdata1);
        }
    }
    #endregion

    #region 公共接口
    //关闭工会BOSS列表界面
    public static void CloseGuildBossListWnd()
    {
        // Requires the list window to exist and to have a "myBossList" child. It hides each card's
        // hint effect before the hide animation.
        Transform gridBossList = m_GuildBossListWnd.transform.FindChild("myBossList");
        for (int i = 0; i < gridBossList.childCount; ++i)
        {
            Transform t = gridBossList.GetChild(i);
            if (t != null)
            {
                Transform hintFx = t.FindChild("Fx_Tishi06");
                if (hintFx != null)
                {
                    hintFx.gameObject.SetActive(false);
                }
            }
        }
        string[] temp = { "myBossList" };
        WndAni.HideWndAni2(m_GuildBossListWnd, temp);
    }
    //关闭工会BOSS查看界面
    public static void CloseGuildBossWnd()
    {
        if (m_GuildBossWnd != null)
        {
            m_GuildBossWnd.SetActive(false);
        }
    }
    #endregion

}
