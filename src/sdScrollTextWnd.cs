/*
 * Each frame moves the label left by m_fSpeed times deltaTime and wraps it back to m_fStartX once
 * it passes m_fEndX. With the defaults of 100 px/s over 800 px, one pass takes 8 s.
 */
using UnityEngine;

/// <summary>
/// 滚动文字(跑马灯)窗口：文字从右向左移动，SetStop可暂停
/// </summary>
public class sdScrollTextWnd : MonoBehaviour
{
	public UILabel m_lbText;
	public float m_fSpeed = 100.0f;			//每秒移动的像素
	public float m_fStartX = 400.0f;
	public float m_fEndX = -400.0f;

	bool m_bStop = false;

	public void SetStop(bool bStop)
	{
		m_bStop = bStop;
	}

	void Update()
	{
		if (m_bStop || m_lbText == null)
			return;
		Vector3 pos = m_lbText.transform.localPosition;
		pos.x -= m_fSpeed * Time.deltaTime;
		if (pos.x < m_fEndX)
			pos.x = m_fStartX;
		m_lbText.transform.localPosition = pos;
	}
}
