/*
 * Holds the sap IDs and drop-window type set by sdUISpellPropPnl. When clicked while active, it
 * sends a copy of the IDs as an array to sdUISpellControl to open the drop window, with no
 * previous window.
 */
using UnityEngine;

using System.Collections.Generic; 

public class sdUISpellSapDropBtn : MonoBehaviour {
	public List<int> m_SapIDList = new List<int>();
    public int m_iType;

	void Awake () {
	}
	
	void Start () {
	
	}

	void Update () {
	
	}
	
	void OnClick() {
		if (gameObject.activeSelf)
        {
            int[] iSapIDList = new int[m_SapIDList.Count];
			for(int i = 0;i<m_SapIDList.Count;i++)
            {
                iSapIDList[i] = m_SapIDList[i];
            }
            Singleton<sdUISpellControl>.Instance.ActiveSpellSapDropWnd(null, m_iType, iSapIDList); 
        }
	}

	public void ResetSapID()
    {
		m_SapIDList.Clear();
	}

    public void SetSapDropType(int iType)
    {
        m_iType = iType; 
    }
	
	public void SetSapID(int iSapID)
    {
		// Non-positive IDs are ignored, so the list holds only positive values.
		if (iSapID > 0)
        {
			m_SapIDList.Add(iSapID);
		}
	}
} 
