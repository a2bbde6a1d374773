/*
 * Applies a level filter when a popup entry is clicked. The entry becomes the only selection and
 * its level text goes into the filter input. The popup is toggled, and the window's right-hand
 * list is filtered to that level. Only objects named as divine equip, pet equip or gem level items
 * react.
 */
using UnityEngine;

public class sdTradeRingLevelFilterItemClick : MonoBehaviour
{
    void OnClick()
    {
        if (this.gameObject.name.Contains("DivineEquipLevelItem") == true || 
            this.gameObject.name.Contains("PetEquipLevelItem") == true || 
            this.gameObject.name.Contains("GemLevelItem") == true)
        {
            sdTradeRingLevelFilterItem tgFilterItem = this.gameObject.GetComponent<sdTradeRingLevelFilterItem>();
            // Type_None entries are unused slots hidden by ReflashItem, so clicks on them are
            // ignored.
            if (tgFilterItem != null && tgFilterItem.m_TypeIndex != TradeRingLevelFilterType.Type_None)
            {
                if (Singleton<sdTradeRingMgr>.Instance.m_goWndRoot != null)
                {
                    sdTradeRingWnd tgWnd = Singleton<sdTradeRingMgr>.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
                    if (tgWnd != null)
                    {
                        sdTradeRingLevelFilterPnl tgFilterPnl = tgWnd.m_LevelFilterPnl.GetComponent<sdTradeRingLevelFilterPnl>();
                        if (tgFilterPnl)
                        {
                            tgFilterPnl.UnSelectAllPopItemList((int)tgFilterItem.m_TypeIndex);
                            tgFilterItem.SetSelect(true);
                            string strLabelContet = tgFilterItem.m_Level.ToString() + "級";
                            tgFilterPnl.SetLevelFilterInputContent(strLabelContet);
                            // The flag is flipped and then passed on, so each click toggles the
                            // popup's visibility while the window keeps the current state.
                            tgWnd.m_BNeedLevelFilter = !tgWnd.m_BNeedLevelFilter;
                            tgFilterPnl.ShowLevelInfoPopPnl(tgWnd.m_BNeedLevelFilter);

                            // Filtering changes which entries are shown, so the selection is
                            // cleared after it rather than before.
                            tgWnd.FilterRightItemListByLevel((int)tgFilterItem.m_Level);
                            //unselect all item list when change level filter here
                            tgWnd.UnSelectAllRightTradeItemList();
                        }
                    }
                }
            }
        }
    }
}
