/*
 * Holds the world boss window's state; configuring a pet sets the flag and hides the no-pet tip.
 */
using UnityEngine;

/// <summary>
/// 世界BOSS窗口
/// </summary>
public class sdUIWorldBossWnd : MonoBehaviour
{
	public GameObject m_NoPetTip;			//“未配置战魂”提示
	public bool m_bHasConfigPet = false;
	public sdUIWorldBossBullet m_Bullet;	//弹幕(BOSS战斗中显示其他玩家的伤害)

	// 配置了出战宠物后调用
	public void SetHasConfigPet()
	{
		m_bHasConfigPet = true;
		if (m_NoPetTip != null)
			m_NoPetTip.SetActive(false);
	}
}
