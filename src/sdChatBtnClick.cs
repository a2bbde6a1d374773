using UnityEngine;

/// <summary>
/// Shared click/press handler; behaviour is chosen by the GameObject's name, so renaming the object
/// in the prefab disables its branch.
/// </summary>
public class sdChatBtnClick : MonoBehaviour
{
    bool isPressDown;
    float m_fPressTime;
	
    void Update()
    {
    }
	
    void OnPress (bool isDown)
	{
    if (gameObject.activeSelf)
    {
        if (gameObject.name == "bgSmall")
        {
            if (isDown)
            {
                // A second press-down before release is ignored, so one tap expands chat only
                // once.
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
                    // Expansion goes from whichever smaller panel is visible, middle checked
                    // before small.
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
        // Clicking the link panel closes the link window only while the big panel is showing.
        if (gameObject.name == "linkPnl" && null != sdChatControl.m_ChatBigPanel && sdChatControl.m_ChatBigPanel.activeSelf)
        {
            sdChatBigPanel comp = sdChatControl.m_ChatBigPanel.GetComponent<sdChatBigPanel>();
            if (null != comp)
                comp.OnHideLinkWnd();
        }
    }
}
