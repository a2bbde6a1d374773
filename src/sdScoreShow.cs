/*
 * Stores the score and writes it to the assigned label, or to the first child UILabel when none is
 * assigned.
 */
using UnityEngine;

/// <summary>
/// 战斗力(积分)显示
/// </summary>
public class sdScoreShow : MonoBehaviour
{
	public UILabel m_lbScore;
	public int m_iScore = 0;

	public void ShowScore(int iScore)
	{
		m_iScore = iScore;
		UILabel label = m_lbScore != null ? m_lbScore : GetComponentInChildren<UILabel>();
		if (label != null)
			label.text = iScore.ToString();
	}
}
