/*
 * Floats a label upward while fading it out, then destroys its object. BeginAnm sets the text and
 * records the start position, and Update then moves and fades the label from the elapsed time
 * until it finishes.
 */
using UnityEngine;

/// <summary>
/// 飘字：显示文字后向上移动并淡出，结束后销毁
/// </summary>
public class sdUILabelAlphaMove : MonoBehaviour
{
	public float m_fTime = 1.0f;			//持续时间
	public float m_fMoveY = 60.0f;			//上移距离

	UILabel m_label;
	float m_fPassTime = 0.0f;
	bool m_bPlaying = false;
	Vector3 m_vStartPos;

	public void BeginAnm(string strText)
	{
		m_label = GetComponent<UILabel>();
		m_label.text = strText;
		m_label.alpha = 1.0f;
		m_vStartPos = transform.localPosition;
		m_fPassTime = 0.0f;
		m_bPlaying = true;
	}

	void Update()
	{
		if (!m_bPlaying)
			return;
		m_fPassTime += Time.deltaTime;
		float t = Mathf.Clamp01(m_fPassTime / m_fTime);
		transform.localPosition = m_vStartPos + new Vector3(0.0f, m_fMoveY * t, 0.0f);
		// Alpha falls linearly with t. With m_fTime 1 and m_fMoveY 60, 0.25 s in the label sits 15
		// up at alpha 0.75.
		m_label.alpha = 1.0f - t;
		if (t >= 1.0f)
		{
			m_bPlaying = false;
			Object.Destroy(gameObject);
		}
	}
}
