/*
 * Shows a description popup whose prefab is loaded on first use. OpenPanel plays the show
 * animation if the window root exists. Otherwise it shows a loading indicator and loads the
 * prefab, and OnPanelLoaded builds the window and calls OpenPanel again, which then takes the
 * animation path. The confirm button closes the window through ClosePanel.
 */
using UnityEngine;

public class ChaosDescWnd : Singleton<ChaosDescWnd>
{
	//弹出窗口
    public GameObject m_goWndRoot;
    UIButton _confirmBtn;
    /// <summary>
    /// Set true as soon as OpenPanel is called, even while the prefab is still loading, and cleared
    /// only by ClosePanel.
    /// </summary>
    public bool _bWndOpen = false;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
        if (null == m_goWndRoot)
            return;
	}

	void OnDestory()
	{
        
    }

    public void Init()
    {

    }

    void OnConfirmBtn(GameObject go)
    {
        ClosePanel();
    }

    public void OpenPanel()
    {
        _bWndOpen = true;

        if (m_goWndRoot != null)
        {
            WndAni.ShowWndAni3(m_goWndRoot);
        }
        else
        {
            sdUILoading.ActiveSmallLoadingUI(true, 60);
            ResLoadParams param = new ResLoadParams();
            param.info = "ChaosDescWnd";
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(@"UI/AwardCenter/$AwardPrefab/ChaosDescWnd.prefab", OnPanelLoaded, param, typeof(GameObject));
        }
    }

    public void OnPanelLoaded(ResLoadParams param, UnityEngine.Object obj)
    {
        // Ignores load callbacks whose tag differs from the one OpenPanel set.
        if (param.info != "ChaosDescWnd")
            return;

        // Hidden before the null check, so the loading indicator also goes away when the load
        // fails.
        sdUILoading.ActiveSmallLoadingUI(false, 60);

        if (obj == null)
            return;

        m_goWndRoot = Instantiate(obj) as GameObject;
        // Parenting under the UI camera changes the local transform, so scale and position are
        // reset to identity right after.
        m_goWndRoot.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_goWndRoot.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        m_goWndRoot.transform.localPosition = new Vector3(0, 0, 0);

        _confirmBtn = m_goWndRoot.transform.FindChild("ButtonConfirm").GetComponent<UIButton>();
        UIEventListener.Get(_confirmBtn.gameObject).onClick = OnConfirmBtn;
        // m_goWndRoot is now set, so this call plays the show animation instead of loading again.
        OpenPanel();
    }

    void OnCloseBtn(GameObject go)
    {
        ClosePanel();
    }

    public void ClosePanel()
    {
        if (null == m_goWndRoot)
            return;

        // Does nothing if the window was never loaded, and then leaves _bWndOpen as it was.
        WndAni.HideWndAni3(m_goWndRoot);
        _bWndOpen = false;
    }
}
