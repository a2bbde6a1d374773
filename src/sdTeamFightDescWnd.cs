/*
 * Loads on demand and shows two description popups: the team-fight description through OpenPanel,
 * and the team challenge description through OpenTeamChallengeDescPanel. On first use, each opener
 * shows a small loading indicator and requests its prefab. OnPanelLoaded hides the indicator,
 * instantiates the prefab under the UI camera, wires its ButtonConfirm to a close handler and
 * calls the opener again. On that second call the root is set, so the show animation plays.
 */
using UnityEngine;

public class sdTeamFightDescWnd : Singleton<sdTeamFightDescWnd> {

    public GameObject m_goWndRoot;
    public GameObject m_TeamChallengeDesnPnl;
    private UIButton _confirmBtn;
    /// <summary>
    /// Tracks only the team-fight popup: OpenPanel sets it and ClosePanel clears it.
    /// </summary>
    public bool _bWndOpen = false;

	// Use this for initialization
	void Start () {
    }
	
	// Update is called once per frame
	void Update () {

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

    /// <summary>
    /// The flag is set before the load completes, so it already reads open while the prefab is
    /// still loading.
    /// </summary>
    public void OpenPanel()
    {
        _bWndOpen = true;
        if (m_goWndRoot != null)
        {
            WndAni.ShowWndAni3(m_goWndRoot, 0);
        }
        else
        {
            sdUILoading.ActiveSmallLoadingUI(true, 60);

            ResLoadParams param = new ResLoadParams();
            param.info = "TeamFightDescWnd";

            sdResourceMgr.Instance.LoadResourceImmediately("UI/AwardCenter/$AwardPrefab/TeamFightDescWnd.prefab", OnPanelLoaded, param, typeof(GameObject));
        }
    }

    void OnCloseTeamChallengeDesnPnlBtn(GameObject go)
    {
        if (m_TeamChallengeDesnPnl == null)
            return;

        WndAni.HideWndAni3(m_TeamChallengeDesnPnl, 0);
     }

    public void OpenTeamChallengeDescPanel()
    {
        if (m_TeamChallengeDesnPnl != null)
        {
            WndAni.ShowWndAni3(m_TeamChallengeDesnPnl, 0);
        }
        else
        {
            sdUILoading.ActiveSmallLoadingUI(true, 60);

            ResLoadParams param = new ResLoadParams();
            param.info = "TeamChallengeDesnPnl";
            sdResourceMgr.Instance.LoadResourceImmediately("UI/UIPrefab/$Home4/TeamChallengeDescWnd.prefab", OnPanelLoaded, param, typeof(GameObject));
        }
    }

    /// <summary>
    /// The request's info string picks which popup is built. A null result only hides the loading
    /// indicator, and the next open request loads again.
    /// </summary>
    public void OnPanelLoaded(ResLoadParams param, Object obj)
    {
        sdUILoading.ActiveSmallLoadingUI(false, 60);

        if (obj == null)
        {
            return;
        }

        if (param.info == "TeamFightDescWnd")
        {
            m_goWndRoot = Instantiate(obj) as GameObject;
            m_goWndRoot.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
            m_goWndRoot.transform.localScale = new Vector3(1, 1, 1);
            m_goWndRoot.transform.localPosition = new Vector3(0, 0, -500);

            // This field is shared by both popups, so it refers to whichever was loaded last.
            _confirmBtn = m_goWndRoot.transform.FindChild("ButtonConfirm").GetComponent<UIButton>();

            UIEventListener.Get(_confirmBtn.gameObject).onClick = OnConfirmBtn;

            OpenPanel();

        }
        else if (param.info == "TeamChallengeDesnPnl")
        {
            m_TeamChallengeDesnPnl = Instantiate(obj) as GameObject;
            m_TeamChallengeDesnPnl.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
            m_TeamChallengeDesnPnl.transform.localScale = new Vector3(1, 1, 1);
            m_TeamChallengeDesnPnl.transform.localPosition = new Vector3(0, 0, -500);

            _confirmBtn = m_TeamChallengeDesnPnl.transform.FindChild("ButtonConfirm").GetComponent<UIButton>();

            UIEventListener.Get(_confirmBtn.gameObject).onClick = OnCloseTeamChallengeDesnPnlBtn;

            OpenTeamChallengeDescPanel();
        }
    }

    void OnCloseBtn(GameObject go)
    {
        ClosePanel();
    }

    /// <summary>
    /// Closes only the team-fight popup; the challenge popup is closed by its own button handler.
    /// </summary>
    public void ClosePanel()
    {
        if (m_goWndRoot == null)
            return;

        WndAni.HideWndAni3(m_goWndRoot, 0);
        _bWndOpen = false;
    }
}
