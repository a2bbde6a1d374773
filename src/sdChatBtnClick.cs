/*
 * Routes taps on chat UI elements by the name of the GameObject this script sits on, reaching the
 * panels through sdChatControl's static fields. A completed press and release on the small chat
 * background opens the big chat panel through whichever of the middle or small panels is active. A
 * click on the link panel closes the big panel's link window. A channel button sets sdChatMgr's
 * current chat type and then makes the big panel rebuild. Each action is skipped when its panel is
 * missing or hidden.
 */
using UnityEngine;

public class sdChatBtnClick : MonoBehaviour
{
    bool isPressDown;
    float m_fPressTime;
	
    void Update()
    {
    }
	
    /// <summary>
    /// The isPressDown flag pairs each release with an earlier press on this object, so a repeated
    /// press-down is ignored and a release without a prior press does nothing.
    /// </summary>
    void OnPress (bool isDown)
	{
    if (gameObject.activeSelf)
    {
        if (gameObject.name == "bgSmall")
        {
            if (isDown)
            {
                if (isPressDown) return;
                else
                {
                    m_fPressTime = 0.0f;
                    isPressDown = true;
                }

            }
            else
            {
                if (!isPressDown)
                    return;
                else
                {
					m_fPressTime = 0.0f;
					isPressDown = false;
                    // The middle panel is checked first, so when both it and the small panel are
                    // active only the middle one opens the big panel.
                    if (null != sdChatControl.m_ChatMiddlePanel && sdChatControl.m_ChatMiddlePanel.activeSelf)
                    {
                        sdChatMiddlePanel comp = sdChatControl.m_ChatMiddlePanel.GetComponent<sdChatMiddlePanel>();
                        if (null != comp)
                            comp.OnShowBigChatPanel();
                    }
					else if (null != sdChatControl.m_ChatSmallPanel && sdChatControl.m_ChatSmallPanel.activeSelf)
					{
						sdChatSmallPanel comp = sdChatControl.m_ChatSmallPanel.GetComponent<sdChatSmallPanel>();
						if (null != comp)
							comp.OnShowBigChatPanel();
					}
                }
            }
        }
    }
	}
	
    void OnClick()
    {
        if (gameObject.name == "linkPnl" && null != sdChatControl.m_ChatBigPanel && sdChatControl.m_ChatBigPanel.activeSelf)
        {
            sdChatBigPanel comp = sdChatControl.m_ChatBigPanel.GetComponent<sdChatBigPanel>();
            if (null != comp)
                comp.OnHideLinkWnd();
        }
        // 大聊天框的频道按钮: 切换当前频道
        else if (gameObject.name.StartsWith("channel_") && null != sdChatControl.m_ChatBigPanel && sdChatControl.m_ChatBigPanel.activeSelf)
        {
            sdChatBigPanel comp = sdChatControl.m_ChatBigPanel.GetComponent<sdChatBigPanel>();
            // With no big panel component, the chat type is left unchanged.
            if (null == comp)
                return;
            switch (gameObject.name)
            {
                case "channel_sys": Singleton<sdChatMgr>.Instance.curChatType = HeaderProto.EChatType.CHAT_TYPE_SYSTEM; break;
                case "channel_world": Singleton<sdChatMgr>.Instance.curChatType = HeaderProto.EChatType.CHAT_TYPE_WORLD; break;
                case "channel_cur": Singleton<sdChatMgr>.Instance.curChatType = HeaderProto.EChatType.CHAT_TYPE_SCENE; break;
                case "channel_guild": Singleton<sdChatMgr>.Instance.curChatType = HeaderProto.EChatType.CHAT_TYPE_GUILD; break;
                case "channel_team": Singleton<sdChatMgr>.Instance.curChatType = HeaderProto.EChatType.CHAT_TYPE_GROUP; break;
                case "channel_private": Singleton<sdChatMgr>.Instance.curChatType = HeaderProto.EChatType.CHAT_TYPE_PRIVATE; break;
                case "channel_applyteam": Singleton<sdChatMgr>.Instance.curChatType = HeaderProto.EChatType.CHAT_TYPE_APPLYTEAM; break;
                case "channel_online": Singleton<sdChatMgr>.Instance.curChatType = HeaderProto.EChatType.CHAT_TYPE_KEFU; break;
                // A channel_ name without a case returns before the refresh, so the chat type
                // stays as it was.
                default: return;
            }
            comp.OnChatTypeChanged();
            comp.RefreshChat();
        }
    }
}
