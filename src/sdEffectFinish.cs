using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 动效播放完毕反馈: 物体启用后, 等其下所有粒子系统播完(没有粒子则等 duration 秒), 执行一次 onFinish, 播完的动效物体随之销毁
/// (强化的 OnEffectFinish 不销毁它, sdRoleWnd_1.oldEffect 由此变回 null).
/// </summary>
public class sdEffectFinish : MonoBehaviour
{
	public List<EventDelegate> onFinish = new List<EventDelegate>();
	public float duration = 1.0f;
	float m_Time = 0.0f;
	bool m_Finished = false;

	void OnEnable()
	{
		m_Time = 0.0f;
		m_Finished = false;
	}

	void Update()
	{
		if (m_Finished)
			return;
		m_Time += Time.deltaTime;
		if (m_Time < duration)
			return;
		foreach (ParticleSystem ps in GetComponentsInChildren<ParticleSystem>())
		{
			if (ps.isPlaying)
				return;
		}
		m_Finished = true;
		EventDelegate.Execute(onFinish);
		Destroy(gameObject);
	}
}
