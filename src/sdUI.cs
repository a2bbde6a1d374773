/*
 * Shows a shared loading window under the UI camera, with a spinner that appears only after the
 * window has been up for two seconds and a timeout that hides the window again. All state is
 * static, so ActiveSmallLoadingUI and IsSmallLoadingUIActive work without an instance, while an
 * instance's Update drives the delayed spinner, its rotation and the timeout. Init runs lazily on
 * the first call to ActiveSmallLoadingUI. A second component picks one of two login calls on click
 * from its enum field.
 */
using UnityEngine;

public class sdUILoading : MonoBehaviour {
    private static GameObject m_wnd = null;
    private static GameObject m_spRotate;
    private static float m_RotateShowTime;
    private static float m_fStartTime;
    private static float m_fMaxTime; 

	// Use this for initialization
	void Awake() {
        
    }
    
    // Update is called once per frame
    void Update() {
        // A show time of zero means no spinner is pending. Activating at t=10 sets it to 12, so
        // the spinner appears on the first frame after 12 seconds.
        if (m_RotateShowTime > 0 && Time.realtimeSinceStartup > m_RotateShowTime) {
            m_RotateShowTime = 0;
            if(m_spRotate != null) {
                m_spRotate.gameObject.SetActive(true);
            }
        }

        if (m_wnd != null && m_wnd.activeSelf && m_spRotate!= null && m_spRotate.activeSelf) {
            // Turning by -360 degrees times the frame time gives one full turn per second about z.
            m_spRotate.gameObject.transform.Rotate(0f, 0f, -360f * Time.deltaTime); 
        }

        // A max time of 0.1 seconds or less turns the timeout off.
        if (m_fMaxTime > 0.1f && Time.realtimeSinceStartup - m_fStartTime > m_fMaxTime) {
            UnityEngine.Debug.Log("Warning:SmallLoadingUI timeout");
            ActiveSmallLoadingUI(false, 60);
        }
    }

    public static void Init() {
        Object go = Singleton<sdResourceMgr>.Instance.Load("Loading/LoadingWnd");
        if (go == null) {
            Debug.Log("ShowUILoadingWait error");
            return;
        }

        m_wnd = Instantiate(go) as GameObject;
        m_wnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_wnd.transform.localScale = Vector3.one;
        m_wnd.transform.localPosition = Vector3.zero;

        // Instantiate adds "(Clone)" to the name, so the new window is found under that name.
        GameObject wnd = GameObject.Find("LoadingWnd(Clone)");
        Transform t = wnd.transform.FindChild("maskpanel/rotate");
            m_spRotate = t.gameObject;
    }

    public static bool IsSmallLoadingUIActive() {
        return (m_wnd != null && m_wnd.activeSelf);
    }

    public static void ActiveSmallLoadingUI(bool bActive, float fMaxTime = 60) {
        if (m_wnd == null) {
            Init();
        }

        if (bActive) {
            m_fMaxTime = fMaxTime;
            if (m_fMaxTime > 0.1f) {
                m_fStartTime = Time.realtimeSinceStartup;
            }

            if (!m_wnd.activeSelf) {
                m_wnd.SetActive(true);
                // Only a fresh activation restarts the spinner delay. Activating a window that is
                // already visible just resets the timeout.
                m_RotateShowTime = Time.realtimeSinceStartup + 2.0f;
                m_spRotate.gameObject.SetActive(false);
            }
        } else {
            m_wnd.SetActive(false);
            m_RotateShowTime = 0;
            m_fMaxTime = 0;
            m_fStartTime = 0;
        }
    }
}

public class LoginClick:MonoBehaviour 
{
	public enum LoginType
	{
        None,
        QQLogin,
        WeiXinLogin,
	}
	public LoginType mytype = LoginType.None;

    void OnClick()
    {

        // With None, a click does nothing.
        if (mytype == LoginType.QQLogin)
        {
            TencentCenter.loginQQ();
        }
        else if (mytype == LoginType.WeiXinLogin)
        {
            TencentCenter.loginWeiXin();
        }
    }
	
    
    // Update is called once per frame
	void Update () {
		
	}
}
