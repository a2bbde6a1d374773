/*
 * Base class for one tab. OnActive and OnDeactive set the active flag and show or hide the tab's
 * root object, which may be null, in which case only the flag changes. Init and
 * RefreshUserInterface are empty hooks for subclasses.
 */
using UnityEngine;

/// <summary>
/// 页签基类：一个页签对应界面上的一个根节点，激活时显示，取消激活时隐藏
/// </summary>
public class TabBase
{
	protected GameObject m_goTabRoot = null;
	protected bool _isActive = false;
	public object m_userdata = null;		//打开页签时附带的数据

	public TabBase(GameObject goTabRoot)
	{
		m_goTabRoot = goTabRoot;
	}

	public virtual void Init()
	{
	}

	public virtual void RefreshUserInterface(bool resetPos)
	{
	}

	public virtual void OnActive()
	{
		_isActive = true;
		if (m_goTabRoot != null)
			m_goTabRoot.SetActive(true);
	}

	public virtual void OnDeactive()
	{
		_isActive = false;
		if (m_goTabRoot != null)
			m_goTabRoot.SetActive(false);
	}
}
