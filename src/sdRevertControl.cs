/*
 * Reverts all listed sdRevertPrefab components at most once per enable. OnEnable arms the flag,
 * and RevertPrefab clears it before working, so later calls do nothing until the object is enabled
 * again.
 */
using UnityEngine;

public class sdRevertControl :MonoBehaviour
{

    public sdRevertPrefab[] m_Controls;

    private bool m_Enabled;

    // Use this for initialization
    void Start ()
    {

	    
	}
	
	// Update is called once per frame
	void Update ()
    {

    }

    void OnEnable()
    {
        m_Enabled = true;
    }

    public void RevertPrefab()
    {
        if (!m_Enabled)
            return;
        m_Enabled = false;

        if (m_Controls == null)
            return;

        int i=0;
        while(i<m_Controls.Length)
        {
            m_Controls[i].Revert();
            ++i;
        }

    }


}
