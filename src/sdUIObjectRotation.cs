/*
 * Turns the object about its local Y axis from fromAngle to toAngle over duration seconds. Reset
 * restarts the turn.
 */
using UnityEngine;

/// <summary>
/// 翻牌旋转：启用后在duration秒内绕Y轴从fromAngle转到toAngle
/// </summary>
public class sdUIObjectRotation : MonoBehaviour
{
	public float fromAngle = 0.0f;
	public float toAngle = 180.0f;
	public float duration = 0.5f;

	float m_fTime = 0.0f;

	public void Reset()
	{
		m_fTime = 0.0f;
		transform.localEulerAngles = new Vector3(0.0f, fromAngle, 0.0f);
	}

	void Update()
	{
		if (m_fTime >= duration)
			return;
		m_fTime += Time.deltaTime;
		// With duration 0.5 from 0 to 180, 0.25 s in gives 90 degrees.
		float t = duration > 0.0f ? Mathf.Clamp01(m_fTime / duration) : 1.0f;
		transform.localEulerAngles = new Vector3(0.0f, Mathf.Lerp(fromAngle, toAngle, t), 0.0f);
	}
}
