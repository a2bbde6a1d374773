/*
 * Loads, positions, shows and hides the treasure-hunt main window and its pet selection window,
 * keeping each in a static GameObject field that the button scripts also read. The first Active
 * call loads the prefab asynchronously behind a small loading indicator; the load callback
 * instantiates it and calls Active again. That second call finds the object, hides the previous
 * window, attaches the new one under the UI camera, plays its show animation and passes the
 * previous window on to the window's own component. Close only hides, so later Active calls reuse
 * the same instance.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

public class sdOfflineAwardControl : Singleton<sdOfflineAwardControl>
{
    /// <summary>
    /// Null until the first load finishes and not cleared on close, which is how Active picks the
    /// reuse branch.
    /// </summary>
    public static GameObject m_UIOfflineAwardWnd = null;    
    public static GameObject m_UIOfflineAwardSltWnd;
	void Start ()
    {
	}

	void Update ()
    {      
	}
    
    void OnDestory()
    {
    }

    public void Init()
    {

    }

    public void ActiveOfflineAwardWnd(GameObject PreWnd)
    {
        if (m_UIOfflineAwardWnd == null)
        {
            sdUILoading.ActiveSmallLoadingUI(true, 60);
            ResLoadParams param = new ResLoadParams();
            param.userdata0 = PreWnd;
            Singleton<sdResourceMgr>.Instance.LoadResource("UI/ActGame/$ActPrefab/OfflineAwardWnd.prefab", LoadOfflineAwardWnd, param, typeof(GameObject));
        }
        else
        {
            if (PreWnd)
            {
                PreWnd.SetActive(false);
            }

            // Setting transform.parent keeps the world transform, so scale and local position are
            // reset next to place the window at the camera's origin at unit size.
            m_UIOfflineAwardWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
            m_UIOfflineAwardWnd.transform.localScale = new Vector3(1, 1, 1);
            m_UIOfflineAwardWnd.transform.localPosition = new Vector3(0f, 0f, 0f);

            WndAni.ShowWndAni(m_UIOfflineAwardWnd, true, "w_black", 0.1f);
            
            sdOfflineAwardWnd pOfflineAwardWnd = m_UIOfflineAwardWnd.GetComponent<sdOfflineAwardWnd>();
            if (pOfflineAwardWnd != null)
            {
                pOfflineAwardWnd.ActiveOfflineAwardWnd(PreWnd);
            } 
        }
    }

    public void LoadOfflineAwardWnd(ResLoadParams param, UnityEngine.Object obj)
    {
        sdUILoading.ActiveSmallLoadingUI(false, 60);

        // A load that finishes after the window already exists is discarded; the indicator is
        // hidden before this check so it clears in either case.
        if (null != m_UIOfflineAwardWnd)
        {
            return;
        }

        m_UIOfflineAwardWnd = Instantiate(obj) as GameObject;
        if (m_UIOfflineAwardWnd)
        {
            ActiveOfflineAwardWnd(param.userdata0 as GameObject);
        }
    }

    public void CloseOfflineAwardWnd()
    {
        if (m_UIOfflineAwardWnd != null)
        {
            WndAni.HideWndAni(m_UIOfflineAwardWnd, true, "w_black", 0.2f);
        }
    }

    public void ActiveOfflineAwardSltWnd(GameObject PreWnd)
    {
        if (m_UIOfflineAwardSltWnd == null)
        {
            sdUILoading.ActiveSmallLoadingUI(true, 60);
            ResLoadParams param = new ResLoadParams();
            param.userdata0 = PreWnd;
            Singleton<sdResourceMgr>.Instance.LoadResource("UI/ActGame/$ActPrefab/OfflineAwardSltWnd.prefab", LoadOfflineAwardSltWnd, param, typeof(GameObject));
        }
        else
        {
            if (PreWnd)
            {
                PreWnd.SetActive(false);
            }

            m_UIOfflineAwardSltWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
            m_UIOfflineAwardSltWnd.transform.localScale = new Vector3(1, 1, 1);
            m_UIOfflineAwardSltWnd.transform.localPosition = new Vector3(0f, 0f, 0f);

            // The selection window uses the immediate show and hide calls, while the main window
            // uses timed animations.
            WndAni.ShowWndAniImm(m_UIOfflineAwardSltWnd, "bg_grey");

            sdOfflineAwardSltWnd pOfflineAwardSltWnd = m_UIOfflineAwardSltWnd.GetComponent<sdOfflineAwardSltWnd>();
            if (pOfflineAwardSltWnd != null)
            {
                pOfflineAwardSltWnd.ActiveOfflineAwardSltWnd(PreWnd);
            }
        }
    }

    public void LoadOfflineAwardSltWnd(ResLoadParams param, UnityEngine.Object obj)
    {
        sdUILoading.ActiveSmallLoadingUI(false, 60);

        if (null != m_UIOfflineAwardSltWnd)
        {
            return;
        }

        m_UIOfflineAwardSltWnd = Instantiate(obj) as GameObject;
        if (m_UIOfflineAwardSltWnd)
        {
            ActiveOfflineAwardSltWnd(param.userdata0 as GameObject);
        }
    }

    public void CloseOfflineAwardSltWnd()
    {
        if (m_UIOfflineAwardSltWnd != null)
        {
            WndAni.HideWndAniImm(m_UIOfflineAwardSltWnd, false);
        }
    }

}//class

public class sdSystemNoticeClass
{
    private int iHour = 0;
    private int iMinute = 0;
    private int iSecond = 0;
    private string strMsg = string.Empty;
}
