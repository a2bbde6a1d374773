using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 新手引导管理: 等待运行的引导, 正在进行的引导(isOperation 时其他界面不响应),
/// 以及引导开始前隐藏的界面物体(按名字, sdHideItem 登记).
/// </summary>
public class sdGuideMgr : Singleton<sdGuideMgr>
{
	//名字 -> 被隐藏的GameObject
	public Hashtable hideList = new Hashtable();

	//正在进行引导操作
	public bool isOperation = false;

	//等待运行的引导和当前引导
	public List<int> m_listCanRun = new List<int>();
	public int m_iCurClass = 0;

	public bool HasCanRun()
	{
		return m_listCanRun.Count > 0;
	}

	//跳过当前引导: 结束操作, 显示它隐藏的物体
	public void SkipCurClass()
	{
		m_listCanRun.Remove(m_iCurClass);
		m_iCurClass = 0;
		isOperation = false;
		foreach (DictionaryEntry entry in hideList)
		{
			GameObject go = entry.Value as GameObject;
			if (go != null)
				go.SetActive(true);
		}
		hideList.Clear();
	}
}
