/*
 * When clicked, hides m_panelRoot with a 0.2-second WndAni animation, but only if the object has
 * an enabled UIButton and is named "Close".
 */
using UnityEngine;

public class PanelCloseBtnClick : MonoBehaviour 
{
    public GameObject m_panelRoot;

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
        UIButton myButton = GetComponent<UIButton>();
        if ((myButton != null) && (!myButton.enabled))
        {
            return;
        }

        if (myButton != null && myButton.name == "Close")
        {
            WndAni.HideWndAni(m_panelRoot, true, "w_black", 0.2f);
        }
    }
}
