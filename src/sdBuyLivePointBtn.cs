/*
 * Clicking opens the mall manager's magic tower panel, passing null.
 */
using UnityEngine;

/// <summary>
/// 主城宠物商店(petshop)按钮：打开宠物召唤面板
/// </summary>
public class sdBuyLivePointBtn : MonoBehaviour
{
	public void OnClick()
	{
		Singleton<sdMallManager>.Instance.ActiveMagicTowerPanel(null);
	}
}
