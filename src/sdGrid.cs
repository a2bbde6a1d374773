/*
 * Lays out active children top to bottom in sibling order, each below the previous by its
 * sdGridChild height plus spacing; heights 40 and 30 with spacing 5 give y 0 and -45.
 */
using UnityEngine;

/// <summary>
/// 纵向排列：按子节点(sdGridChild)各自的高度从上往下依次排列，隐藏的子节点不占位置
/// </summary>
public class sdGrid : MonoBehaviour
{
	public float spacing = 0.0f;			//行间距

	public void Reposstion()
	{
		float y = 0.0f;
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform child = transform.GetChild(i);
			if (!child.gameObject.activeSelf)
				continue;
			Vector3 pos = child.localPosition;
			pos.y = -y;
			child.localPosition = pos;
			sdGridChild gridChild = child.GetComponent<sdGridChild>();
			y += (gridChild != null ? gridChild.height : 0) + spacing;
		}
	}
}
