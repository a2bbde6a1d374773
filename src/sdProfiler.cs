/*
 * Keeps a static list of named float timestamps. PrintTimeStamp writes them to the Unity log, one
 * line per entry in list order, and ClearTimeStamp empties the list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 简单的时间戳记录: PrintTimeStamp 输出, ClearTimeStamp 清空.
/// </summary>
public class sdProfiler
{
	public static bool bEnbale = false;

	static List<KeyValuePair<string, float>> m_TimeStamps = new List<KeyValuePair<string, float>>();

	public static void PrintTimeStamp()
	{
		foreach (KeyValuePair<string, float> kv in m_TimeStamps)
		{
			Debug.Log("sdProfiler " + kv.Key + " " + kv.Value);
		}
	}

	public static void ClearTimeStamp()
	{
		m_TimeStamps.Clear();
	}
}
