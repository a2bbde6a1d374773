/*
 * Handles clicks on filter rows, choosing the small-class or big-class path by the row's
 * GameObject name. Both paths reach the trade window through the manager's window root, update the
 * filter panel's selection and labels, record the chosen IDs, then ask the window to refresh its
 * right bag panel.
 */
using UnityEngine;

public class sdTradeRingBagClassFilterItemClick : MonoBehaviour
{
    //响应适配表里的某一项的点击事件
    void OnClick()
    {
        //如果是小类型项被点击
        if (this.gameObject.name.Contains("SmallItem0"))
        {
            //获取点击事件中的相关数据
            sdTradeRingBagClassFilterItem tBeClickedScript = this.gameObject.GetComponent<sdTradeRingBagClassFilterItem>();
            // Nothing happens unless the row has its item script and the trade window root exists.
            if (tBeClickedScript != null && Singleton<sdTradeRingMgr>.Instance.m_goWndRoot != null)
            {
                //获取交易行窗口根节点下的脚本
                sdTradeRingWnd tTradeRingWndScript = Singleton<sdTradeRingMgr>.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
                if (tTradeRingWndScript != null)
                {
                    //获取交易行窗口根节点下的适配脚本
                    sdTradeRingBagClassFilterPnl tBagClassFilterPnlScript = tTradeRingWndScript.m_BagClassFilterPnl.GetComponent<sdTradeRingBagClassFilterPnl>();
                    if (tBagClassFilterPnlScript)
                    {
                        //恢复小类型项点击事件前的设置
                        tTradeRingWndScript.m_BNeedSmallClassFilter = false;
                        //保证所有项的状态被恢复为未点击状态
                        tBagClassFilterPnlScript.UnSelectAllPopItemList();
                        //刷新状态
                        tBeClickedScript.SetSelect(true);
                        //隐藏组弹出框
                        tBagClassFilterPnlScript.ShowBigClassInfoPopPnl(false);
                        //隐藏小类弹出框
                        tBagClassFilterPnlScript.ShowSmallClassInfoPopPnl(false);
                        //设置显示在右上角的名称
                        tBagClassFilterPnlScript.SetSmallClassFilterInputContent(tBeClickedScript.m_StrName);
                        //记录下选择的小类
                        tBagClassFilterPnlScript.m_SelectSmallClassID = tBeClickedScript.m_SmallID;
             
                        // Runs after the new small class ID is stored, so the refresh filters by
                        // the just-clicked entry.
                        tTradeRingWndScript.RefreshRightBagPanelByClass();
                    }
                }
            }

        }
        //如果是大类型项被点击
        else if (this.gameObject.name.Contains("BigItem0"))
        {
            //获取点击事件中的相关数据
            sdTradeRingBagClassFilterItem tBeClickedScript = this.gameObject.GetComponent<sdTradeRingBagClassFilterItem>();
            // A name that contains neither "SmallItem0" nor "BigItem0" matches no branch and is
            // ignored.
            if (tBeClickedScript != null && Singleton<sdTradeRingMgr>.Instance.m_goWndRoot != null)
            {
                //获取交易行窗口根节点下的脚本
                sdTradeRingWnd tTradeRingWndScript = Singleton<sdTradeRingMgr>.Instance.m_goWndRoot.GetComponent<sdTradeRingWnd>();
                if (tTradeRingWndScript != null)
                {
                    //获取交易行窗口根节点下的适配脚本
                    sdTradeRingBagClassFilterPnl tBagClassFilterPnlScript = tTradeRingWndScript.m_BagClassFilterPnl.GetComponent<sdTradeRingBagClassFilterPnl>();
                    if (tBagClassFilterPnlScript)
                    {
                        //恢复大类项点击事件前的设置
                        tTradeRingWndScript.m_BNeedBigClassFilter = false;
                        //保证所有项的状态被恢复为未点击状态
                        tBagClassFilterPnlScript.UnSelectAllPopItemList();
                        //刷新状态
                        tBeClickedScript.SetSelect(true);
                        //用选中项的数据刷新其下的子类选项
                        tBagClassFilterPnlScript.RefreshSmallClassInfoPopPnl(tBeClickedScript.m_BigID);
                        //重置新弹出的子类的显示区域的位置
                        tBagClassFilterPnlScript.ResetBagClassFilterPnl(1);
                        //隐藏组弹出框
                        tBagClassFilterPnlScript.ShowBigClassInfoPopPnl(false);
                        //隐藏小类弹出框
                        tBagClassFilterPnlScript.ShowSmallClassInfoPopPnl(false);
                        //设置显示在右上角的名称
                        tBagClassFilterPnlScript.SetBigClassFilterInputContent(tBeClickedScript.m_StrName);
                        //以下几行记录下选择的大小类
                        tBagClassFilterPnlScript.m_SelectBigClassID = tBeClickedScript.m_BigID;
                        // Choosing a new big class clears the small class choice to 0, so an old
                        // small class from another group is not kept.
                        tBagClassFilterPnlScript.m_SelectSmallClassID = 0;

                        // As on the small path, the refresh comes last and uses the IDs recorded
                        // just above.
                        tTradeRingWndScript.RefreshRightBagPanelByClass();
                    }
                }
            }
        }
    }
}
