/*
 * Shows a team PvP description window, loading it from a prefab on the first open and reusing it
 * afterwards. OpenPanel either plays the show animation on the existing root or starts a resource
 * load. That load's callback, OnPanelLoaded, builds the window and calls OpenPanel again, which
 * then takes the show branch. _bWndOpen records the open state for callers.
 */
using System;
using UnityEngine;


public class TeamPvpDescWnd : Singleton<TeamPvpDescWnd>
{
    // ui component
    public GameObject			                m_goWndRoot;
	private UIButton							_confirmBtn;
    public bool                                 _bWndOpen;

    void Start()
    {
    }

    void Update()
    {
        if (m_goWndRoot == null)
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
            WndAni.ShowWndAni3(m_goWndRoot, 0.0f);
        }
        else
        {
            sdUILoading.ActiveSmallLoadingUI(true);
            ResLoadParams param = new ResLoadParams();
            param.info = "TeamPvpDescWnd";
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/AwardCenter/$AwardPrefab/TeamPvpDescWnd.prefab",
                                                                OnPanelLoaded, param, typeof(GameObject));
        }
    }

    public void OnPanelLoaded(ResLoadParams param, UnityEngine.Object obj)
    {
        // Callbacks for other loads are ignored; this tag matches the info set in OpenPanel.
        if (param.info != "TeamPvpDescWnd")
            return;

        sdUILoading.ActiveSmallLoadingUI(false);

        if (obj == null)
        {
            return;
        }       

        // The clone is parented to the UI camera at unit scale and z -400.
        m_goWndRoot = GameObject.Instantiate(obj) as GameObject;
        m_goWndRoot.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_goWndRoot.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        m_goWndRoot.transform.localPosition = new Vector3(0.0f, 0.0f, -400.0f);

		_confirmBtn = m_goWndRoot.transform.FindChild("ButtonConfirm").GetComponent<UIButton>();
		UIEventListener.Get(_confirmBtn.gameObject).onClick = OnConfirmBtn;

        OpenPanel();

    }
    private void OnCloseBtn(GameObject go)
    {
        ClosePanel();
    }

    public void ClosePanel()
    {
        // Closing before the prefab has loaded does nothing, and _bWndOpen keeps its value.
        if (m_goWndRoot == null)
        {
            return;
        }
        WndAni.HideWndAni3(m_goWndRoot, 0.0f);
        _bWndOpen = false;
    }
}
