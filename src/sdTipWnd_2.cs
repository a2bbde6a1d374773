using UnityEngine;

/// <summary>
/// 物品提示窗口($TipWnd)
/// </summary>
public class sdTipWnd_2 : MonoBehaviour
{
	// 聊天链接里的物品，ShowTip(TipType.TempItem/ChatLinkFuwen)前设置，提示窗口从这里读取
	public static sdGameItem chatLinkGameItem = null;

	// 释放内存时清掉提示窗口引用的物品
	public void Clear()
	{
		chatLinkGameItem = null;
		gameObject.SetActive(false);
	}
}
