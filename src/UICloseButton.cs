/*
 * On click, deactivates m_panelRoot, or destroys it when ClickDestroy is set. A disabled UIButton
 * blocks this, and a null root does nothing.
 */
using UnityEngine;

public class UICloseButton : MonoBehaviour 
{
    public GameObject m_panelRoot;
    public bool ClickDestroy;

	void OnClick()
    {
        UIButton myButton = GetComponent<UIButton>();
        if ((myButton != null) && (!myButton.enabled))
        {
            return;
        }

        if (m_panelRoot != null)
        {
            if (!ClickDestroy)
            {
                m_panelRoot.SetActive(false);
            }
            else
            {
                GameObject.Destroy(m_panelRoot);
            }
        }
    }
}
