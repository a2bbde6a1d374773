/*
 * Shows a battle description window, loading its prefab on first use. OpenPanel either animates
 * the existing window in or starts a load; OnPanelLoaded builds the window, wires its confirm
 * button to ClosePanel, and calls OpenPanel again to show it.
 */
using UnityEngine;

public class sdBattleDesc : Singleton<sdBattleDesc> {
    public GameObject m_goWndRoot;
    private UIButton _confirmBtn;
    public bool _bWndOpen = false;
	// Use this for initialization
	void Start () {
    
	}
	
    

	// Update is called once per frame
	void Update () 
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
        // The flag is set before the load finishes, so it is already true while the prefab is
        // still loading.
        _bWndOpen = true;
        if (m_goWndRoot != null)
        {
            WndAni.ShowWndAni3(m_goWndRoot, 0);
        }
        else
        {
            // The small loading indicator stays up until OnPanelLoaded runs.
            sdUILoading.ActiveSmallLoadingUI(true);

            ResLoadParams param = new ResLoadParams();
            param.info = "BattleDesc";
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/AwardCenter/$AwardPrefab/BattleDesc.prefab", OnPanelLoaded, param, typeof(GameObject));
        }
    }

    public void OnPanelLoaded(ResLoadParams param, UnityEngine.Object obj)
    {
        // The info tag filters out callbacks from other loads; it must match the value set in
        // OpenPanel.
        if (param.info != "BattleDesc")
            return;
        sdUILoading.ActiveSmallLoadingUI(false);
        if (obj == null)
            return;
        // If the load returned nothing, m_goWndRoot stays null, so the next OpenPanel call starts
        // another load.
        m_goWndRoot = UnityEngine.Object.Instantiate(obj) as GameObject;

        // The window is parented under the UI camera with unit scale, and z -400 places it in
        // front of other UI at z 0.
        m_goWndRoot.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_goWndRoot.transform.localScale = new Vector3(1, 1, 1);
        m_goWndRoot.transform.localPosition = new Vector3(0, 0, -400);

        // The prefab must contain a direct child named ButtonConfirm with a UIButton, or this line
        // throws.
        _confirmBtn = m_goWndRoot.transform.FindChild("ButtonConfirm").GetComponent<UIButton>();
        UIEventListener.Get(_confirmBtn.gameObject).onClick = OnConfirmBtn;
        

        // m_goWndRoot is now set, so this call takes the animation branch instead of loading
        // again.
        OpenPanel();
    }

    void OnCloseBtn(GameObject go)
    {
        ClosePanel();
    }

    public void ClosePanel()
    {
        // Before the window has loaded, closing does nothing and the open flag is left unchanged.
        if (m_goWndRoot == null)
            return;
        WndAni.HideWndAni3(m_goWndRoot, 0);
        _bWndOpen = false;
    }
}
