using UnityEngine;

/// <summary>
/// 世界BOSS窗口
/// </summary>
public class sdUIWorldBossWnd : MonoBehaviour
{
	public GameObject m_NoPetTip;			//“未配置战魂”提示
	public bool m_bHasConfigPet = false;

	// 配置了出战宠物后调用
	public void SetHasConfigPet()
	{
		m_bHasConfigPet = true;
		if (m_NoPetTip != null)
			m_NoPetTip.SetActive(false);
	}
}
