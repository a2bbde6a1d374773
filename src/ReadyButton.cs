/*
 * Fills the stage-ready window from the sdLevelInfo.levelInfos entry whose ID matches. It copies
 * the daily and reset counts, picks the cost of the next reset by how many resets are used, and
 * stops at the first match.
 */
using UnityEngine;

/// <summary>
/// 关卡准备窗口：显示关卡名、剩余次数和重置次数/花费
/// </summary>
public class ReadyButton : MonoBehaviour
{
	public UILabel m_lbLevelName;
	public UILabel m_lbTimes;				//今日剩余次数

	public int m_iLevelID = 0;
	public int m_iLevelTimes = 0;
	public int m_iLevelTimesLeft = 0;
	public int m_iResetTimes = 0;			//今日已重置次数
	public int m_iResetTimesMax = 0;		//每日可重置次数
	public int m_iResetTimesCost = 0;		//下次重置的花费(钻石)

	// isForceRefresh：重置成功后刷新，本地记一次重置并清空已用次数
	public void ShowLevelInfo(int iLevelID, bool isForceRefresh = false)
	{
		m_iLevelID = iLevelID;
		if (sdLevelInfo.levelInfos == null)
			return;
		for (int i = 0; i < sdLevelInfo.levelInfos.Length; i++)
		{
			if (sdLevelInfo.levelInfos[i].ID != iLevelID)
				continue;
			// After a successful reset, the local record is changed before it is read: used times
			// go back to 0 and the reset count rises by one.
			if (isForceRefresh)
			{
				sdLevelInfo.levelInfos[i].usedTimes = 0;
				sdLevelInfo.levelInfos[i].resetTimes++;
			}
			m_iLevelTimes = sdLevelInfo.levelInfos[i].DailyTimes;
			m_iLevelTimesLeft = sdLevelInfo.levelInfos[i].DailyTimes - sdLevelInfo.levelInfos[i].usedTimes;
			m_iResetTimes = sdLevelInfo.levelInfos[i].resetTimes;
			m_iResetTimesMax = sdLevelInfo.levelInfos[i].MaxResetTime;
			// Cost of the next reset: for example, after 2 resets ResetCost3 applies. At 5 or more
			// no case matches and the previous cost is kept.
			switch (m_iResetTimes)
			{
				case 0: m_iResetTimesCost = sdLevelInfo.levelInfos[i].ResetCost1; break;
				case 1: m_iResetTimesCost = sdLevelInfo.levelInfos[i].ResetCost2; break;
				case 2: m_iResetTimesCost = sdLevelInfo.levelInfos[i].ResetCost3; break;
				case 3: m_iResetTimesCost = sdLevelInfo.levelInfos[i].ResetCost4; break;
				case 4: m_iResetTimesCost = sdLevelInfo.levelInfos[i].ResetCost5; break;
			}
			if (m_lbLevelName != null)
				m_lbLevelName.text = sdLevelInfo.levelInfos[i].ShowName;
			if (m_lbTimes != null)
				m_lbTimes.text = m_iLevelTimesLeft + "/" + m_iLevelTimes;
			break;
		}
	}
}
