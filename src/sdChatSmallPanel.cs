/*
 * Small chat strip that appends the newest line from sdChatMgr in mode 1 and opens the big chat
 * panel with a slide tween. Awake stores the switch button and its sprite in static fields, so
 * every instance shares them and the last instance to wake sets them. When voice is enabled,
 * OnEnable picks the switch sprite by team membership, then stops any voice recording. The two
 * click handlers run the same open sequence; OnSwitchBtnClick adds a guard for one named clone.
 */
using System.Collections.Generic;

using UnityEngine;

public class sdChatSmallPanel : MonoBehaviour {

    public GameObject m_preWnd = null;
    public sdTextList smallChatPanel = null;


    public static UISprite m_sprite_team;
    public static GameObject m_btn_team =  null;

    void Awake()
    {
        GameObject obj = base.gameObject;
        // Requires the child path bgSmall/btn_switch/bg_switch; if any child is missing, Awake
        // throws.
        m_btn_team = obj.transform.FindChild("bgSmall").FindChild("btn_switch").gameObject;
        m_sprite_team = m_btn_team.transform.FindChild("bg_switch").GetComponent<UISprite>();
    }

    // Use this for initialization
    void Start ()
    {

    }
	
	// Update is called once per frame
	void Update ()
    {

    }

    void OnClick()
    {
    }

    void OnEnable()
    {
        if (sdGlobalDatabase.m_open_voice && (m_sprite_team != null))
        {
            // Team id 0 means no current team and gets "btnS"; any other id gets "btnV".
            if (Singleton<sdTeamMgr>.Instance.CurTeamId == 0)
                m_sprite_team.spriteName = "btnS";
            else m_sprite_team.spriteName = "btnV";            
        }


        Singleton<sdVoiceMgr>.Instance.StopRecord(HeaderProto.EChatType.CHAT_TYPE_MAX);
    }

    public void ActiveChatSmallPanel(GameObject PreWnd)
    {
        m_preWnd = PreWnd;
        RefreshChat();
    }

    public void RefreshChat()
    {
        if (smallChatPanel == null)
            return;
        if (!gameObject.activeSelf)
            return;

        // Each refresh appends at most entry 0, however many entries the list holds.
        List<string> txtListSmall = Singleton<sdChatMgr>.Instance.GetMiddleChatInfo(1);
        if (txtListSmall.Count > 0)
            smallChatPanel.AddText(txtListSmall[0], 1);
    }

    public void OnShowBigChatPanel()
    {
        // The panel is placed at BigPanelBeginPos both before and after ShowChatPanel, and the
        // tween is rewound with a single finish callback, so every open replays the same slide.
        if (sdChatControl.m_ChatBigPanel)
        {
            sdChatControl.m_ChatBigPanel.transform.localPosition = sdChatMgr.BigPanelBeginPos;
        }

        Singleton<sdChatControl>.Instance.ShowChatPanel(EChatPanelType.chatBigPanel);

        if (sdChatControl.m_ChatBigPanel)
        {
            sdChatControl.m_ChatBigPanel.transform.localPosition = sdChatMgr.BigPanelBeginPos;

            TweenPosition chatBigTP = sdChatControl.m_ChatBigPanel.GetComponent<TweenPosition>();
            if (chatBigTP != null)
            {
                chatBigTP.from = sdChatMgr.BigPanelBeginPos;
                chatBigTP.to = sdChatMgr.BigPanelEndPos;
                chatBigTP.onFinished.Clear();
                chatBigTP.onFinished.Add(new EventDelegate(Singleton<sdUICharacter>.Instance.OnShowChatPanelMoveEnd));
                chatBigTP.ResetToBeginning();
                chatBigTP.enabled = true;
            }
        }
    }

    public void OnSwitchBtnClick()
    {
        // An instance named "chatSmallPanel(Clone)" ignores the click while the player is in a
        // team. Every other instance always opens the big panel.
        if (base.name == "chatSmallPanel(Clone)" && Singleton<sdTeamMgr>.Instance.CurTeamId != 0)
            return;

        if (sdChatControl.m_ChatBigPanel)
        {
            sdChatControl.m_ChatBigPanel.transform.localPosition = sdChatMgr.BigPanelBeginPos;
        }

        Singleton<sdChatControl>.Instance.ShowChatPanel(EChatPanelType.chatBigPanel);

        if (sdChatControl.m_ChatBigPanel)
        {
            sdChatControl.m_ChatBigPanel.transform.localPosition = sdChatMgr.BigPanelBeginPos;

            TweenPosition chatBigTP = sdChatControl.m_ChatBigPanel.GetComponent<TweenPosition>();
            if (chatBigTP != null)
            {
                chatBigTP.from = sdChatMgr.BigPanelBeginPos;
                chatBigTP.to = sdChatMgr.BigPanelEndPos;
                chatBigTP.onFinished.Clear();
                chatBigTP.onFinished.Add(new EventDelegate(Singleton<sdUICharacter>.Instance.OnShowChatPanelMoveEnd));
                chatBigTP.ResetToBeginning();
                chatBigTP.enabled = true;
            }
        }
    }

    void OnPress()
    {
    }
}
