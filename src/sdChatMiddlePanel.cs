/*
 * Shows new chat lines in a mid-sized strip and opens the big chat panel with a slide-in tween.
 * ActiveChatMiddlePanel stores the calling window, refreshes the strip, then updates the middle
 * voice button. RefreshChat only appends text while NewMessageCount is positive, and it lowers or
 * clears that counter. That counter is shared state: other code must raise it before calling
 * RefreshChat. Enabling the panel stops any voice recording in progress.
 */
using System.Collections.Generic;
using UnityEngine;

public class sdChatMiddlePanel : MonoBehaviour
{
    public GameObject m_preWnd = null;
    public sdTextList middleChatPanel = null;

    /// <summary>
    /// Count of messages waiting to be shown. RefreshChat decrements it or resets it to 0, so
    /// nothing new appears unless a caller increments it first.
    /// </summary>
    public int NewMessageCount = 0;

    void Awake()
    {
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
        // Runs every time the panel is enabled, passing CHAT_TYPE_MAX as the channel argument.
        Singleton<sdVoiceMgr>.Instance.StopRecord(HeaderProto.EChatType.CHAT_TYPE_MAX);
    }

    public void ActiveChatMiddlePanel(GameObject PreWnd)
    {
        m_preWnd = PreWnd;
        RefreshChat();

        sdVoiceBtnControl.RefreshMiddleVoiceBtn();
    }

    public void RefreshChat()
    {
        if (middleChatPanel == null)
            return;
        if (!gameObject.activeSelf)
            return;

        List<string> txtListMiddle = Singleton<sdChatMgr>.Instance.GetMiddleChatInfo(2);

        // With nothing pending, the fetched list is left unused and the strip keeps its current
        // text.
        if (NewMessageCount <= 0)
        {
            return;
        }
        else if (NewMessageCount == 1)
        {
            // Exactly one pending message: the counter drops to 0 and entry 0 is appended in mode
            // 2. The count is used up even when the list is empty.
            NewMessageCount--;
            if (txtListMiddle.Count > 0)
                middleChatPanel.AddText(txtListMiddle[0], 2);
        }
        else if (NewMessageCount >= 2)
        {
            // Two or more pending messages: the counter is cleared and at most two lines are added
            // together. For example, a count of 5 still adds only entries 0 and 1. A one-entry
            // list is paired with an empty string.
            NewMessageCount = 0;
            if (txtListMiddle.Count >= 2)
                middleChatPanel.AddText2(txtListMiddle[0], txtListMiddle[1]);
            else if (txtListMiddle.Count == 1)
                middleChatPanel.AddText2(txtListMiddle[0], string.Empty);
        }
    }

    public void OnShowBigChatPanel()
    {
        // The big panel is moved to its start position both before and after ShowChatPanel, so the
        // tween always begins from BigPanelBeginPos.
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
                // Clearing onFinished first leaves exactly one finish callback, so repeated opens
                // don't stack handlers. ResetToBeginning plus enabling replays the slide from
                // begin to end.
                chatBigTP.onFinished.Clear();
                chatBigTP.onFinished.Add(new EventDelegate(Singleton<sdUICharacter>.Instance.OnShowChatPanelMoveEnd));
                chatBigTP.ResetToBeginning();
                chatBigTP.enabled = true;
            }
        }
    }
}
