/*
 * Keeps one tab object per TabName, created on the first ActiveTab call. Switching deactivates the
 * current tab, hands the caller's userdata to the new tab and activates it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 商城主界面：商城、充值、VIP三个页签
/// </summary>
public class MallPanel : MonoBehaviour
{
	public enum TabName
	{
		TAB_NAME_MALL = 0,		//商城
		TAB_NAME_CHARGE = 1,	//充值
		TAB_NAME_VIP = 2,		//VIP特权
	}

	public GameObject m_goMallTab;
	public GameObject m_goChargeTab;
	public GameObject m_goVipTab;

	Dictionary<TabName, TabBase> m_Tabs = null;
	TabBase m_CurTab = null;
	public TabName m_CurTabName = TabName.TAB_NAME_MALL;

	void InitTabs()
	{
		// Built once. Every tab is initialised and then deactivated, so only the tab chosen by
		// ActiveTab is shown.
		if (m_Tabs != null)
			return;
		m_Tabs = new Dictionary<TabName, TabBase>();
		m_Tabs[TabName.TAB_NAME_MALL] = new MallTab2(m_goMallTab);
		m_Tabs[TabName.TAB_NAME_CHARGE] = new TabBase(m_goChargeTab);
		m_Tabs[TabName.TAB_NAME_VIP] = new VipTab2(m_goVipTab);
		foreach (TabBase tab in m_Tabs.Values)
		{
			tab.Init();
			tab.OnDeactive();
		}
	}

	// 切换页签，userdata交给页签(如商城页签要定位的物品id)
	public void ActiveTab(TabName tabName, object userdata)
	{
		InitTabs();
		if (m_CurTab != null)
			m_CurTab.OnDeactive();
		m_CurTabName = tabName;
		m_CurTab = m_Tabs[tabName];
		// Userdata is set before OnActive so the tab can read it while activating.
		m_CurTab.m_userdata = userdata;
		m_CurTab.OnActive();
	}
}
