/*
 * Counts down to a VIP shop pack's start or end: initialization stores the begin, end and server
 * times with the local real-time clock, and each later frame estimates server time as the stored
 * server time plus the real time elapsed, then writes the matching label.
 */
using System;
using UnityEngine;

/// <summary>
/// VIP商店限时礼包的倒计时：未开始显示距开始时间，进行中显示剩余时间，结束后显示已结束
/// </summary>
public class vipShopTimeCountDown : MonoBehaviour
{
	public UILabel m_lbTime;

	DateTime m_BeginTime;
	DateTime m_EndTime;
	DateTime m_ServerTime;				//初始化时的服务器时间
	float m_fInitTime = 0.0f;			//初始化时的本地时间
	bool m_bInit = false;

	public void GetDateTimeInit(DateTime beginTime, DateTime endTime, DateTime serverTime)
	{
		m_BeginTime = beginTime;
		m_EndTime = endTime;
		m_ServerTime = serverTime;
		m_fInitTime = Time.realtimeSinceStartup;
		m_bInit = true;
		Refresh();
	}

	void Update()
	{
		if (m_bInit)
			Refresh();
	}

	void Refresh()
	{
		if (m_lbTime == null)
			m_lbTime = GetComponentInChildren<UILabel>();
		if (m_lbTime == null)
			return;
		// Example: initialized at server time 12:00:00, 90 real seconds later now reads 12:01:30.
		DateTime now = m_ServerTime.AddSeconds(Time.realtimeSinceStartup - m_fInitTime);
		if (now < m_BeginTime)
			m_lbTime.text = "距開始：" + Format(m_BeginTime - now);
		else if (now < m_EndTime)
			m_lbTime.text = "剩餘：" + Format(m_EndTime - now);
		else
			m_lbTime.text = "已結束";
	}

	static string Format(TimeSpan span)
	{
		if (span.Days > 0)
			return string.Format("{0}天{1:D2}:{2:D2}:{3:D2}", span.Days, span.Hours, span.Minutes, span.Seconds);
		return string.Format("{0:D2}:{1:D2}:{2:D2}", span.Hours, span.Minutes, span.Seconds);
	}
}
