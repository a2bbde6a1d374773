/*
 * Tracks which new-info types are pending in a set and keeps the registered markers in step.
 * CreateNewInfo or ClearNewInfo changes the set, then Refresh updates the markers of that type
 * plus every Type_All marker, which shows whenever any type is pending.
 */
using System.Collections.Generic;

/// <summary>
/// 新信息(红点)管理: 记住哪些类型有新信息, 登记的红点(sdNewInfo)按它的类型显示或隐藏;
/// Type_All 的红点在有任何新信息时显示.
/// </summary>
public class sdNewInfoMgr : Singleton<sdNewInfoMgr>
{
	HashSet<NewInfoType> m_NewInfo = new HashSet<NewInfoType>();
	List<sdNewInfo> m_Items = new List<sdNewInfo>();

	public void Register(sdNewInfo info)
	{
		if (info == null)
			return;
		if (!m_Items.Contains(info))
			m_Items.Add(info);
		// A marker registered after info was created still gets the current state straight away.
		if (info.type == NewInfoType.Type_All)
			info.SetNew(m_NewInfo.Count > 0);
		else
			info.ShowOrHide(m_NewInfo.Contains(info.type));
	}

	public void RemoveItem(sdNewInfo info)
	{
		m_Items.Remove(info);
	}

	public void CreateNewInfo(NewInfoType type)
	{
		m_NewInfo.Add(type);
		Refresh(type);
	}

	public void ClearNewInfo(NewInfoType type)
	{
		m_NewInfo.Remove(type);
		Refresh(type);
	}

	void Refresh(NewInfoType type)
	{
		bool bNew = m_NewInfo.Contains(type);
		// Iterates backwards so that null entries can be removed in place without skipping the
		// next item.
		for (int i = m_Items.Count - 1; i >= 0; i--)
		{
			sdNewInfo info = m_Items[i];
			if (info == null)
			{
				m_Items.RemoveAt(i);
				continue;
			}
			if (info.type == NewInfoType.Type_All)
				info.SetNew(m_NewInfo.Count > 0);
			else if (info.type == type)
				info.ShowOrHide(bNew);
		}
	}
}
