/*
 * Holds the small, middle and big chat panels as static GameObjects that are loaded from prefabs
 * once and reused. If a panel is not there yet, its Create method starts a load whose callback
 * instantiates it, parents it under the UI camera and calls the same Create method again. Once the
 * panel exists, Create runs the panel component's activate method and leaves the panel hidden.
 * ShowChatPanel then shows at most one panel, and SetRecordTime drives the voice-record fill
 * sprite taken from the small panel.
 */
using UnityEngine;

//聊天控件
public class sdChatControl : Singleton<sdChatControl>
{
	public static GameObject m_ChatSmallPanel = null;		//小窗口
	public static GameObject m_ChatMiddlePanel = null;		//中窗口
	public static GameObject m_ChatBigPanel = null;			//大窗口
	/// <summary>
	/// Set only when the small panel loads, so SetRecordTime does nothing before then.
	/// </summary>
	private static UISprite m_btn_voicetipSprite;
	public static GameObject m_btn_voiceTip = null;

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

    /// <summary>
    /// Each Create method notifies sdChatMgr only when all three panels exist, so the notification
    /// waits for the last panel to be ready, whatever order the loads finish in.
    /// </summary>
    public void ShowTownChatWnd()
    {
        //先创建简洁聊天窗口，再创建聊天中窗口，再创建大窗口 主城开关聊天窗口调用
        CreateChatSmallPanel(null);
        CreateChatMiddlePanel(null);
        CreateChatBigPanel(null);
    }

    public void HideChatWnd()
    {
        if ((null != m_ChatBigPanel))
		{
			m_ChatBigPanel.SetActive(false);
		}
		if ((null != m_ChatMiddlePanel))
        {
			m_ChatMiddlePanel.SetActive(false);
		}
		if ((null != m_ChatSmallPanel))
		{
			m_ChatSmallPanel.SetActive(false);
		}
    }

	public void SetRecordTime(float time)
	{
		if (null != m_btn_voicetipSprite)
		{
			// Keeps only the fractional part of time as the fill: 2.35 gives 235 % 100 = 35, then
			// 0.35, so the sprite refills every whole unit. A negative time gives a negative fill
			// because % keeps the sign.
			m_btn_voicetipSprite.fillAmount = ((time * 100) % 100) / 100;
		}
	}

	public void CreateChatSmallPanel(GameObject PreWnd)
	{
		if (null == m_ChatSmallPanel)
		{
			// The loading indicator stays up until LoadChatSmallPanel hides it, and PreWnd travels
			// in userdata0 so the callback can hand it back to this method.
			sdUILoading.ActiveSmallLoadingUI(true, 60.0f);
			ResLoadParams smallparam = new ResLoadParams();
			smallparam.userdata0 = PreWnd;
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$Home/chatSmallPanel.prefab", LoadChatSmallPanel, smallparam, typeof(GameObject));
		}
		else
		{
			if (null != PreWnd)
			{
				PreWnd.SetActive(false);
			}
			// The panel is active only while ActiveChatSmallPanel runs and is hidden again right
			// after; ShowChatPanel is what makes a panel visible.
			m_ChatSmallPanel.SetActive(true);
			sdChatSmallPanel comp = m_ChatSmallPanel.GetComponent<sdChatSmallPanel>();
			if (null != comp)
			{
				comp.ActiveChatSmallPanel(PreWnd);
			}
			m_ChatSmallPanel.SetActive(false);
            // m_ChatSmallPanel is already known to be non-null here. The check waits for the other
            // two panels, and once all three exist it notifies sdChatMgr again on every later
            // Create call.
            if ((null != m_ChatSmallPanel) && (null != m_ChatMiddlePanel) && (null != m_ChatBigPanel))
            {
                if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldMap)
                {
                    Singleton<sdChatMgr>.Instance.OnReturnTownChat();
                }
                else
                {
                    Singleton<sdChatMgr>.Instance.OnFightChat();
                }
            }
		}
	}
	public void LoadChatSmallPanel(ResLoadParams param, UnityEngine.Object obj)
	{
		// The indicator is cleared before the early return, so a duplicate load does not leave it
		// showing.
		sdUILoading.ActiveSmallLoadingUI(false, 60.0f);
		// A panel made by an earlier callback wins, and this load's object is dropped instead of
		// becoming a second panel.
		if (null != m_ChatSmallPanel)
		{
			return;
		}
		// If obj is not a GameObject, the cast yields null and the panel stays unset, so a later
		// Create call loads it again.
		m_ChatSmallPanel = Instantiate(obj) as GameObject;
		if (null != m_ChatSmallPanel)
		{
			m_ChatSmallPanel.name = "smallchat";
            m_ChatSmallPanel.transform.parent = sdGlobalDatabase.Instance.UICamera.transform;
            m_ChatSmallPanel.transform.localPosition = Vector3.zero;
            m_ChatSmallPanel.transform.localScale = Vector3.one;
            m_ChatSmallPanel.transform.localRotation = Quaternion.identity;
			// Re-entering Create now takes the existing-panel branch, which runs
			// ActiveChatSmallPanel before the voice tip below has been detached and stored.
			CreateChatSmallPanel(param.userdata0 as GameObject);
            // The prefab must contain a voice_tipPanel child holding a voice_tip child with a
            // UISprite, or these lookups fail. The tip is moved under the UI camera so its
            // visibility no longer follows the small panel's.
            m_btn_voiceTip = m_ChatSmallPanel.transform.FindChild("voice_tipPanel").gameObject;
            m_btn_voiceTip.name = "voicechat";
            m_btn_voiceTip.transform.parent = sdGlobalDatabase.Instance.UICamera.transform;
            m_btn_voiceTip.transform.localPosition = new Vector3(0, 0, -750);
            m_btn_voiceTip.transform.localScale = Vector3.one;
            m_btn_voiceTip.transform.localRotation = Quaternion.identity;
			m_btn_voicetipSprite = m_btn_voiceTip.transform.FindChild("voice_tip").GetComponent<UISprite>();
			m_btn_voiceTip.gameObject.SetActive(false);
		}
	}

	public void CloseChatSmallPanel()
	{
		if ((null != m_ChatSmallPanel))
		{
			m_ChatSmallPanel.SetActive(false);
		}
	}

	public void CreateChatMiddlePanel(GameObject PreWnd)
	{
		if (null == m_ChatMiddlePanel)
		{
			sdUILoading.ActiveSmallLoadingUI(true, 60.0f);
			ResLoadParams middleparam = new ResLoadParams();
			middleparam.userdata0 = PreWnd;
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$Home/chatMiddlePanel.prefab", LoadChatMiddlePanel, middleparam, typeof(GameObject));
		}
		else
		{
			if (null != PreWnd)
			{
				PreWnd.SetActive(false);
			}
			m_ChatMiddlePanel.SetActive(true);
			sdChatMiddlePanel comp = m_ChatMiddlePanel.GetComponent<sdChatMiddlePanel>();
			if (null != comp)
			{
				comp.ActiveChatMiddlePanel(PreWnd);
			}
            m_ChatMiddlePanel.SetActive(false);
            if ((null != m_ChatSmallPanel) && (null != m_ChatMiddlePanel) && (null != m_ChatBigPanel))
            {
                if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldMap)
                {
                    Singleton<sdChatMgr>.Instance.OnReturnTownChat();
                }
                else
                {
                    Singleton<sdChatMgr>.Instance.OnFightChat();
                }
            }
		}
	}
	public void LoadChatMiddlePanel(ResLoadParams param, UnityEngine.Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false, 60.0f);
		if (null != m_ChatMiddlePanel)
		{
			return;
		}
		m_ChatMiddlePanel = Instantiate(obj) as GameObject;
		if (null != m_ChatMiddlePanel)
		{
			m_ChatMiddlePanel.name = "middlechat";
            m_ChatMiddlePanel.transform.parent = sdGlobalDatabase.Instance.UICamera.transform;
            m_ChatMiddlePanel.transform.localPosition = Vector3.zero;
            m_ChatMiddlePanel.transform.localScale = Vector3.one;
            m_ChatMiddlePanel.transform.localRotation = Quaternion.identity;
			CreateChatMiddlePanel(param.userdata0 as GameObject);
		}
	}

	public void CloseChatMiddlePanel()
	{
		if ((null != m_ChatMiddlePanel))
		{
			m_ChatMiddlePanel.SetActive(false);
		}
	}

	public void CreateChatBigPanel(GameObject PreWnd)
	{
		if (null == m_ChatBigPanel)
		{
			sdUILoading.ActiveSmallLoadingUI(true, 60.0f);
			ResLoadParams bigparam = new ResLoadParams();
			bigparam.userdata0 = PreWnd;
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$Home/chatBigPanel.prefab", LoadChatBigPanel, bigparam, typeof(GameObject));
		}
		else
		{
			if (null != PreWnd)
			{
				PreWnd.SetActive(false);
			}
			m_ChatBigPanel.SetActive(true);
			sdChatBigPanel comp = m_ChatBigPanel.GetComponent<sdChatBigPanel>();
			if (null != comp)
			{
				comp.ActiveChatBigPanel(PreWnd);
			}
            m_ChatBigPanel.SetActive(false);
            if ((null != m_ChatSmallPanel) && (null != m_ChatMiddlePanel) && (null != m_ChatBigPanel))
            {
                if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldMap)
                {
                    Singleton<sdChatMgr>.Instance.OnReturnTownChat();
                }
                else
                {
                    Singleton<sdChatMgr>.Instance.OnFightChat();
                }
            }
		}
	}
	public void LoadChatBigPanel(ResLoadParams param, UnityEngine.Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false, 60.0f);
		if (null != m_ChatBigPanel)
		{
			return;
		}
		m_ChatBigPanel = Instantiate(obj) as GameObject;
		if (null != m_ChatBigPanel)
		{
			m_ChatBigPanel.name = "bigchat";
            m_ChatBigPanel.transform.parent = sdGlobalDatabase.Instance.UICamera.transform;
            m_ChatBigPanel.transform.localPosition = Vector3.zero;
            m_ChatBigPanel.transform.localScale = Vector3.one;
            m_ChatBigPanel.transform.localRotation = Quaternion.identity;
			CreateChatBigPanel(param.userdata0 as GameObject);
		}
	}

	public void CloseChatBigPanel()
	{
		if ((null != m_ChatBigPanel))
		{
			m_ChatBigPanel.SetActive(false);
		}
	}

	/// <summary>
	/// All three panels are hidden first, so if the requested panel does not exist, none is left
	/// showing.
	/// </summary>
	public void ShowChatPanel(EChatPanelType type)
	{
		if (null != m_ChatSmallPanel)
		{
			m_ChatSmallPanel.SetActive(false);
		}
		if (null != m_ChatMiddlePanel)
		{
			m_ChatMiddlePanel.SetActive(false);
		}
		if (null != m_ChatBigPanel)
		{
			m_ChatBigPanel.SetActive(false);
		}
			
		if (type == EChatPanelType.chatSmallPanel)
		{
			if (null != m_ChatSmallPanel)
			{
				m_ChatSmallPanel.SetActive(true);
				sdChatSmallPanel comp = m_ChatSmallPanel.GetComponent<sdChatSmallPanel>();
				if (null != comp)
				{
					// The chat list is refreshed only after the panel has been activated.
					comp.RefreshChat();
				}
			}
			if (null != m_ChatMiddlePanel)
			{
				m_ChatMiddlePanel.SetActive(false);
			}
			if (null != m_ChatBigPanel)
			{
				m_ChatBigPanel.SetActive(false);
			}
		}
		else if (type == EChatPanelType.chatMiddlePanel)
		{
			if (null != m_ChatSmallPanel)
			{
				m_ChatSmallPanel.SetActive(false);
			}
			if (null != m_ChatMiddlePanel)
			{
				m_ChatMiddlePanel.SetActive(true);
				sdChatMiddlePanel comp = m_ChatMiddlePanel.GetComponent<sdChatMiddlePanel>();
				if (null != comp)
				{
					comp.RefreshChat();
				}
			}
			if (null != m_ChatBigPanel)
			{
				m_ChatBigPanel.SetActive(false);
			}
		}
		else  if (type == EChatPanelType.chatBigPanel)
		{
			if (null != m_ChatSmallPanel)
			{
				m_ChatSmallPanel.SetActive(false);
			}
			if (null != m_ChatMiddlePanel)
			{
				m_ChatMiddlePanel.SetActive(false);
			}
			if (null != m_ChatBigPanel)
			{
				// Unlike the other two panels, the big panel rebuilds through ReflashChatUI while
				// still inactive and is activated afterwards.
				sdChatBigPanel comp = m_ChatBigPanel.GetComponent<sdChatBigPanel>();
				if (null != comp)
				{
					comp.ReflashChatUI();
				}
				m_ChatBigPanel.SetActive(true);
			}
		}
	}
}
