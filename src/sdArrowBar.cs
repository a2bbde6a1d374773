/*
 * Each frame compares the first and last items' positions, in the clip panel's local space, with
 * the top and bottom edges of its clip region, and shows the up or down arrow for whichever end
 * lies past its edge.
 */
using UnityEngine;

/// <summary>
/// 列表两端的箭头：列表里有看不到的项时显示对应方向的箭头
/// </summary>
public class sdArrowBar : MonoBehaviour
{
	public GameObject upArrow;
	public GameObject downArrow;
	public UIPanel panel;					//列表所在的裁剪面板

	GameObject[] m_Items = new GameObject[0];

	public void SetItems(GameObject[] items)
	{
		m_Items = items != null ? items : new GameObject[0];
		Refresh();
	}

	void Update()
	{
		Refresh();
	}

	void Refresh()
	{
		bool bUp = false;
		bool bDown = false;
		if (panel != null && m_Items.Length > 0)
		{
			Vector4 clip = panel.baseClipRegion;
			// The clip center moves by clipOffset as the list scrolls; e.g. clip.y 0, offset -100
			// and height 400 give top 100 and bottom -300.
			float centerY = clip.y + panel.clipOffset.y;
			float top = centerY + clip.w * 0.5f;
			float bottom = centerY - clip.w * 0.5f;
			GameObject first = m_Items[0];
			GameObject last = m_Items[m_Items.Length - 1];
			if (first != null)
				bUp = panel.transform.InverseTransformPoint(first.transform.position).y > top;
			if (last != null)
				bDown = panel.transform.InverseTransformPoint(last.transform.position).y < bottom;
		}
		if (upArrow != null)
			upArrow.SetActive(bUp);
		if (downArrow != null)
			downArrow.SetActive(bDown);
	}
}
