using UnityEngine;

/// <summary>
/// 特效到时自毁: current 累计时间, 到 Life 秒时, 由特效池取出的(effectName 非空)还回 EffectPool, 否则销毁.
/// </summary>
public class sdAutoDestory : MonoBehaviour
{
	public float Life = 1.0f;
	public float current = 0.0f;
	public string effectName = string.Empty;

	void Update()
	{
		current += Time.deltaTime;
		if (current < Life)
			return;
		current = 0.0f;
		if (!string.IsNullOrEmpty(effectName))
			Singleton<EffectPool>.Instance.UnloadResource(effectName, gameObject);
		else
			Destroy(gameObject);
	}
}
