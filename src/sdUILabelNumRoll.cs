/*
 * Shows a prefixed integer that rolls smoothly toward a new value. AnmInit shows its value at
 * once, and Set restarts the roll from the value currently shown, so a Set during a roll continues
 * from the in-between number.
 */
using UnityEngine;

/// <summary>
/// 数字滚动：AnmInit设置初值，Set后数字从当前值滚动到目标值
/// </summary>
public class sdUILabelNumRoll : MonoBehaviour
{
	public float m_fRollTime = 0.5f;		//滚动时间

	UILabel m_label;
	string m_strPrefix = string.Empty;
	float m_fCur = 0.0f;
	float m_fFrom = 0.0f;
	int m_iTarget = 0;
	float m_fPassTime = 0.0f;

	public void AnmInit(int iValue, string strPrefix)
	{
		m_strPrefix = strPrefix;
		m_iTarget = iValue;
		m_fCur = iValue;
		m_fFrom = iValue;
		// Marking the roll as already finished makes Update idle until Set is called.
		m_fPassTime = m_fRollTime;
		Show();
	}

	public void Set(int iValue)
	{
		m_fFrom = m_fCur;
		m_iTarget = iValue;
		m_fPassTime = 0.0f;
	}

	void Update()
	{
		if (m_fPassTime >= m_fRollTime)
			return;
		m_fPassTime += Time.deltaTime;
		float t = m_fRollTime > 0.0f ? Mathf.Clamp01(m_fPassTime / m_fRollTime) : 1.0f;
		m_fCur = Mathf.Lerp(m_fFrom, m_iTarget, t);
		Show();
	}

	void Show()
	{
		if (m_label == null)
			m_label = GetComponent<UILabel>();
		// The cast truncates, so rolling from 10 to 20 shows 15 at t 0.55.
		m_label.text = m_strPrefix + ((int)m_fCur).ToString();
	}
}
