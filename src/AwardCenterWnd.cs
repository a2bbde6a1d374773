/*
 * Keeps the award center's red-tip mark in step with the month, week and year card panels, and
 * fills item icon widgets from the item config. CheckDirty reads each panel's m_dirt flag, so it
 * must run after those panels have updated theirs. The mark is a child named redtip under
 * m_goWndRoot, and it is left alone while the root is unset.
 */
using UnityEngine;

/// <summary>
/// 奖励中心窗口(月卡、周卡、年卡等奖励面板的入口)。月卡/周卡/年卡面板打开时把它隐藏，关闭时再显示
/// </summary>
public class AwardCenterWnd : Singleton<AwardCenterWnd>
{
	public GameObject m_goWndRoot = null;
	public bool m_bDirty = false;			//有可以领取的奖励

	// 检查各奖励面板是否有可领取的奖励，刷新奖励中心按钮上的红点
	public void CheckDirty()
	{
		// The OR short-circuits, so a later panel's flag is read only while the earlier ones are
		// false.
		m_bDirty = Singleton<MonthCardPanel>.Instance.m_dirt
			|| Singleton<WeekCardPanel>.Instance.m_dirt
			|| Singleton<YearCardPanel>.Instance.m_dirt;
		if (m_goWndRoot != null)
		{
			Transform redTip = m_goWndRoot.transform.FindChild("redtip");
			if (redTip != null)
				redTip.gameObject.SetActive(m_bDirty);
		}
	}

	// 奖励物品图标：icon上的UISprite显示物品图标，num显示数量，name显示物品名
	public void RefreshItemIcon(int iItemID, int iItemNum, GameObject icon, GameObject num, GameObject name)
	{
		sdItemProperty item = sdConfDataMgr.Instance().GetItemById(iItemID);
		// For an unknown item id all three widgets are left unchanged.
		if (item == null)
			return;
		UISprite sprite = icon.GetComponent<UISprite>();
		// SetCommonAtlas is tried first; only when it returns false is the item's own IconPath
		// used as the sprite name.
		if (sprite != null && !sdConfDataMgr.Instance().SetCommonAtlas(iItemID, sprite))
			sprite.spriteName = item.IconPath;
		UILabel lbNum = num.GetComponent<UILabel>();
		if (lbNum != null)
			lbNum.text = iItemNum.ToString();
		UILabel lbName = name.GetComponent<UILabel>();
		if (lbName != null)
			lbName.text = item.ShowName;
	}
}
