/*
 * On click, shows the source panel for m_iItemID; zero or negative IDs are ignored.
 */
using UnityEngine;

/// <summary>
/// 宠物界面上材料(进化石、突破石等)的按钮：点击显示该物品的获取途径
/// </summary>
public class sdUIPetSourceEvent : MonoBehaviour
{
	public int m_iItemID = 0;

	void OnClick()
	{
		if (m_iItemID <= 0)
			return;
		Singleton<sdUICharacter>.Instance.ShowSourcePanel(m_iItemID, false);
	}
}
