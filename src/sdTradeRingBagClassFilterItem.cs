/*
 * Represents one row in the bag class filter pop-up lists, holding its big and small class IDs and
 * display name. ReflashItem refills the row and hides it when any of its values is invalid, and
 * SetSelect toggles its highlight.
 */
using UnityEngine;

public class sdTradeRingBagClassFilterItem : MonoBehaviour
{
    public GameObject m_ItemName;
    public GameObject m_Select;
    public int m_BigID;
    public int m_SmallID;
    public string m_StrName = "";

    //根据配置文件里读到的信息来对适配表里相应的项进行刷新
	//input参数无效ID则隐藏此Item
	public void ReflashItem(int BigID, int SmallID, string name)
    {
        m_BigID = BigID;
        m_SmallID = SmallID;
        m_StrName = name;
        // The IDs and name are stored even when the row is hidden, so click handlers read whatever
        // was last assigned.
        if (m_BigID == -1 || m_SmallID == -1 || name == "")
        {
            this.gameObject.SetActive(false);
            return;
        }
        else
        {
            this.gameObject.SetActive(true);
        }

        if (m_ItemName)
        {
            m_ItemName.GetComponent<UILabel>().text = m_StrName;
        }
    }

    //点中点击适配表里的某一项是显示为打开状态
    public void SetSelect(bool bSelect)
    {
        if (m_Select)
        {
            m_Select.SetActive(bSelect);
        }
    }
}
