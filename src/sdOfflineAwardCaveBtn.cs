/*
 * Switches which cave the main treasure window shows and toggles each cave button's highlight.
 * Clicking a cave other than the current one clears the pet selection in sdOfflineAwardMgr, stores
 * m_iCaveID as the window's current hole and asks the window to redraw its state and cave buttons.
 */
using UnityEngine;
using System.Xml.Serialization;

public class sdOfflineAwardCaveBtn : MonoBehaviour
{
    public GameObject select;
    public int m_iCaveID = 1001;

	void Awake()
	{	
	}
	
	void Start()
	{		
	}

	void Update()
	{
	}

    void OnClick()
    {
        if (sdOfflineAwardControl.m_UIOfflineAwardWnd != null && sdOfflineAwardControl.m_UIOfflineAwardWnd.activeSelf)
        {
            sdOfflineAwardWnd pOfflineAwardWnd = sdOfflineAwardControl.m_UIOfflineAwardWnd.GetComponent<sdOfflineAwardWnd>();
            if (pOfflineAwardWnd != null)
            {
                // Clicking the already current cave keeps the existing pet selection.
                if (m_iCaveID != pOfflineAwardWnd.m_iCurHoleIndex)
                {
                    Singleton<sdOfflineAwardMgr>.Instance.ClearSelectPetID();
                    pOfflineAwardWnd.m_iCurHoleIndex = m_iCaveID;
                    pOfflineAwardWnd.ReflashCurMapState();
                    pOfflineAwardWnd.ReflashCaveButtonUI();
                }
            }
        }
    }

    public void ReflashCaveBtnUI(int iCurCaveID) 
    {
        if (m_iCaveID == iCurCaveID)
        {
            if (select != null)
            {
                select.SetActive(true);
            }
        }
        else
        {
            if (select != null)
            {
                select.SetActive(false);
            }
        }
    }
}
