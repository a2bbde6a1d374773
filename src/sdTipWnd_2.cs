using UnityEngine;

/// <summary>
/// 物品提示窗口($TipWnd)
/// </summary>
public class sdTipWnd_2 : MonoBehaviour
{
	// 聊天链接里的物品，ShowTip(TipType.TempItem/ChatLinkFuwen)前设置，提示窗口从这里读取
	public static sdGameItem chatLinkGameItem = null;

	public GameObject txtName;
	public GameObject txtDesc;

	// 打开时(sdTradeRingMgr.RefreshTipWnd 关了再开也是)按 sdUICharacter 记下的 lastTipType/lastTipId 重画: 物品显示名字和描述
	void OnEnable()
	{
		if (Singleton<sdUICharacter>.Instance.lastTipType != TipType.Item)
			return;
		sdItemProperty item = sdConfDataMgr.Instance().GetItemById((long)Singleton<sdUICharacter>.Instance.lastTipId);
		if (item == null)
			return;
		txtName.GetComponent<UILabel>().text = item.ShowName;
		txtDesc.GetComponent<UILabel>().text = item.Description;
	}

	// 释放内存时清掉提示窗口引用的物品
	public void Clear()
	{
		chatLinkGameItem = null;
		gameObject.SetActive(false);
	}
}
