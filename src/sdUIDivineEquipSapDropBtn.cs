/*
 * Button that holds a display type and a list of positive IDs; when clicked while its object is
 * active, it copies the list into an array and asks the sdUIDivineEquipControl singleton to open
 * the drop window with that type and array, passing null as the previous window. Callers reset,
 * then set the type and IDs before the click.
 */
using System.Collections.Generic;
using UnityEngine;

public class sdUIDivineEquipSapDropBtn : MonoBehaviour
{
    public int m_iType;
    public List<int> m_SapIDList = new List<int>();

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
        if (this.gameObject.activeSelf)
        {
            int[] arrayID = new int[m_SapIDList.Count];
            for (int i = 0; i < m_SapIDList.Count; ++i )
            {
                arrayID[i] = m_SapIDList[i];
            }
            Singleton<sdUIDivineEquipControl>.Instance.ActiveDivineEquipSapDropWnd(null, m_iType, arrayID);
        }
    }
    /// <summary>
    /// 设置神器纹饰属性显示类型（0，神器前缀属性，1.神器纹饰属性）
    /// </summary>
    public void SetSapDropType(int iType)
    {
        m_iType = iType;
    }
    /// <summary>
    /// 重置神器纹饰ID
    /// </summary>
    public void ResetSapID()
    {
        m_SapIDList.Clear();
    }
    /// <summary>
    /// 设置神器刻印ID
    /// </summary>
    public void SetSapID(int iSapID)
    {
        // Zero and negative IDs are dropped here, so the window only ever receives positive IDs;
        // duplicates are kept.
        if (iSapID > 0)
        {
            m_SapIDList.Add(iSapID);
        }
    }	
}
