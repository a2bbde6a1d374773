/*
 * Handles clicks for the divine equipment screens: the main window, its bag, the concise,
 * advanced, inherit and decomposition sub-windows, their description panels and the bag selection
 * panel. OnClick picks a branch by the clicked GameObject's name and reaches each window through
 * the static references on sdUIDivineEquipControl, taking that window's component with
 * GetComponent. Action buttons first check the selection, the busy flags and the owned materials
 * against config costs. Only then do they send a request through sdItemMsg, raise a busy flag and
 * show the small loading indicator. Static flags such as m_SelfOpen and m_BagOpen are shared state
 * that opening and closing branches flip in pairs.
 */
using UnityEngine;

/// <summary>
/// The same component sits on many buttons and has no per-instance settings, so a button's
/// behaviour comes only from its GameObject name matching one of the strings in OnClick. Renaming a
/// button in the scene disconnects it without any error, because an unmatched name falls through
/// every branch and nothing happens.
/// </summary>
public class sdUIDivineEquipBtnClick:MonoBehaviour {
    #region 响应事件
    /// <summary>
    /// The constructor, Awake, Start and Update hold no code; all work happens in OnClick and in
    /// the callbacks it hands to dialogs.
    /// </summary>
    public sdUIDivineEquipBtnClick()
    {
    }
	void  Awake()
    {
    }
    void Start()
    {
    }
    void  Update()
    {
    }
    #endregion
    #region 響應UI事件
    /// <summary>
    /// Dispatches on gameObject.name through one else-if chain, so at most one branch runs per
    /// click and the first matching string wins. Most branches that touch a window first check the
    /// matching static reference on sdUIDivineEquipControl and do nothing if it is null.
    /// ulong.MaxValue is the value the windows hold when no item is selected, and most action
    /// branches compare against it before going further.
    /// </summary>
    void OnClick()
    {
        #region Main神器界面
        if (gameObject.name == "btnDivineEquipClose")//【神器界面的关闭按钮】
        {
            // The divine equipment window is closed first, and only then is the role window
            // brought back through ShowRoleWnd with all three arguments false.
            Singleton<sdUIDivineEquipControl>.Instance.CloseDivineEquip();
            Singleton<sdUICharacter>.Instance.ShowRoleWnd(false,false,false);
        }
        else if (gameObject.name == "btnDivineEquipDesc")//【神器界面的说明按钮】
        {
            // m_SelfOpen goes false before a sub-window is opened from the main window, and the
            // close branches further down set it back to true. The flag is static, so each open
            // must be matched by a close that restores it.
            sdUIDivineEquipWnd.m_SelfOpen = false;
            Singleton<sdUIDivineEquipControl>.Instance.ActiveDivineEquipDescWnd(null);
        }
        else if (gameObject.name == "btnMainConcise")
        {
            // Reads the selection from the main window, not from the bag. With no selection
            // (m_uuSelectDBID still ulong.MaxValue) the player gets a yellow prompt and no window
            // opens.
            if (sdUIDivineEquipControl.m_UIDivineEquipWnd != null)
            {
                sdUIDivineEquipWnd comp = sdUIDivineEquipControl.m_UIDivineEquipWnd.GetComponent<sdUIDivineEquipWnd>();
                if (comp != null)
                {
                    if (comp.m_uuSelectDBID == ulong.MaxValue)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("請選擇要洗練的神器！", MSGCOLOR.Yellow);
                        return;
                    }
                    sdUIDivineEquipWnd.m_SelfOpen = false;
                    // The concise window receives the selected id as its second argument. Passing
                    // null as the first argument is the pattern every Active...Wnd call in this
                    // handler follows.
                    Singleton<sdUIDivineEquipControl>.Instance.ActiveDivineEquipConciseWnd(null, comp.m_uuSelectDBID);
                }
            }
        }
        else if (gameObject.name == "btnMainAdvanced")
        {
            // Same flow as the concise button above, but it opens the advanced window for the
            // selected main-window item.
            if (sdUIDivineEquipControl.m_UIDivineEquipWnd != null)
            {
                sdUIDivineEquipWnd comp = sdUIDivineEquipControl.m_UIDivineEquipWnd.GetComponent<sdUIDivineEquipWnd>();
                if (comp != null)
                {
                    if (comp.m_uuSelectDBID == ulong.MaxValue)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("請選擇要進階的神器！", MSGCOLOR.Yellow);
                        return;
                    }
                    sdUIDivineEquipWnd.m_SelfOpen = false;
                    Singleton<sdUIDivineEquipControl>.Instance.ActiveDivineEquipAdvancedWnd(null, comp.m_uuSelectDBID);
                }
            }
        }
        //【神器界面的显示背包神器按钮】
        else if (gameObject.name == "btnShowAll")
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipWnd != null)
            {
                // The only branch in this handler that sets m_BagOpen to true. Most branches that
                // return to the main window reset it to false.
                sdUIDivineEquipWnd.m_SelfOpen = false;
                sdUIDivineEquipWnd.m_BagOpen = true;
                Singleton<sdUIDivineEquipControl>.Instance.ActiveDivineEquipBagWnd(null);
            }
        }
        #endregion

        #region 神器傳承界面
        //神器轉傳界面的點擊
        else if (gameObject.name == "btnInherit")
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipWnd != null)
            {
                // Inherit and decomposition open with no selection check, unlike the concise and
                // advanced buttons.
                sdUIDivineEquipWnd.m_SelfOpen = false;
                Singleton<sdUIDivineEquipControl>.Instance.ActiveDivineEquipInheritWnd(null);
            }
        }
        #endregion

        #region 神器分解界面
        else if (gameObject.name == "btnDecomposition")
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipWnd != null)
            {
                sdUIDivineEquipWnd.m_SelfOpen = false;
                Singleton<sdUIDivineEquipControl>.Instance.ActiveDivineEquipDcpWnd(null);
            }
        }
        #endregion

        #region  神器洗練界面
        else if (gameObject.name == "btnDEquipConciseClose")//神器界面的關閉按鈕
        {
            // The flags are put back into their main-window state before CloseFixedDivineEquip
            // receives the concise window reference.
            if (sdUIDivineEquipControl.m_UIDivineEquipConciseWnd != null)
            {
                sdUIDivineEquipWnd.m_SelfOpen = true;
                sdUIDivineEquipWnd.m_BagOpen = false;
                Singleton<sdUIDivineEquipControl>.Instance.CloseFixedDivineEquip(sdUIDivineEquipControl.m_UIDivineEquipConciseWnd);
            }
        }
        else if (gameObject.name == "ConciseBackground")
        {
            // The background object closes the concise window in exactly the same way as its close
            // button.
            if (sdUIDivineEquipControl.m_UIDivineEquipConciseWnd != null)
            {
                sdUIDivineEquipWnd.m_SelfOpen = true;
                sdUIDivineEquipWnd.m_BagOpen = false;
                Singleton<sdUIDivineEquipControl>.Instance.CloseFixedDivineEquip(sdUIDivineEquipControl.m_UIDivineEquipConciseWnd);
            }
        }   
        else if (gameObject.name == "btnDivineEquipConciseDesc")//神器界面的說明按鈕
        {
            // Unlike the main description button, this one leaves m_SelfOpen unchanged, and its
            // close branch further down does not touch the flags either.
            Singleton<sdUIDivineEquipControl>.Instance.ActiveDivineEquipConciseDescWnd(null);
        }
        else if (gameObject.name == "btnDoConcise")//神器洗練按鈕
        {
            // Sends a concise request only after several checks pass in turn. It is refused while
            // one is pending, and the item must still exist. The owned starDustId items,
            // ccProtectSpellId items and money must each cover the config cost row.
            if (sdUIDivineEquipControl.m_UIDivineEquipConciseWnd != null)
            {
                // bIsDivineEquipConcise is a static flag raised after a request is sent. While it
                // is true, every click here only shows the red in-progress message, so it must be
                // reset before another concise can go out.
                if (sdUIDivineEquipConciseWnd.bIsDivineEquipConcise)
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("您正在洗練神器！", MSGCOLOR.Red);
                    return;
                }
                if (sdUIDivineEquipControl.m_UIDivineEquipConciseWnd != null)
                {
                    sdUIDivineEquipConciseWnd comp = sdUIDivineEquipControl.m_UIDivineEquipConciseWnd.GetComponent<sdUIDivineEquipConciseWnd>();
                    if (comp != null)
                    {
                        // If the window holds no item (m_uuDBID is ulong.MaxValue), the click does
                        // nothing and shows no message.
                        if (comp.m_uuDBID != ulong.MaxValue)
                        {
                            // The id must still resolve in sdGameItemMgr; a stale id gives a
                            // yellow message and no request.
                            sdGameItem item = Singleton<sdGameItemMgr>.Instance.getItem(comp.m_uuDBID);
                            if (item == null)
                            {
                                Singleton<sdUICharacter>.Instance.ShowMsgLine("神器模板信息不存在！", MSGCOLOR.Yellow);
                                return;
                            }
                            // Owned counts start at zero and stay zero when hasItem finds nothing,
                            // so any positive cost for a missing material fails the checks below.
                            ulong uuProtect = 0;
                            ulong uuStarDust = 0;
                            // Money is read from NonMoney on the main character's base properties;
                            // no other balance is added in.
                            ulong uuMoney = (ulong)Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NonMoney;;
                            ulong uuNeedProtect = 0;
                            ulong uuNeedStarDust = 0;
                            ulong uuNeedMoney = 0;
                            // hasItem takes the material id as a string, while GetItemCount takes
                            // the same id cast to int.
                            if (Singleton<sdGameItemMgr>.Instance.hasItem(Singleton<sdDivineEquipMgr>.Instance.starDustId.ToString()))
                            {
                                uuStarDust = (ulong)Singleton<sdGameItemMgr>.Instance.GetItemCount((int)Singleton<sdDivineEquipMgr>.Instance.starDustId);
                            }
                            if (Singleton<sdGameItemMgr>.Instance.hasItem(Singleton<sdDivineEquipMgr>.Instance.ccProtectSpellId.ToString()))
                            {
                                uuProtect = (ulong)Singleton<sdGameItemMgr>.Instance.GetItemCount((int)Singleton<sdDivineEquipMgr>.Instance.ccProtectSpellId);
                            }
                            sdItemProperty DEItem = null;
                            DEItem = sdConfDataMgr.Instance().GetItemById(item.templateID);
                            DivineEquipConciseItem ConciseItem = null;
                            if (DEItem != null)
                            {
                                // The cost row depends on both the item's template and
                                // comp.m_NumOfProtect, so a change to that window field changes
                                // the cost compared below.
                                ConciseItem = sdConfDataMgr.Instance().GetDivineEquipConciseItem(DEItem, comp.m_NumOfProtect);
                            }
                            // Without a template or a cost row, all three needs stay zero, every
                            // check passes and the request is still sent.
                            if (ConciseItem != null)
                            {
                                // Each cost is passed through ToString and ulong.Parse, which
                                // requires non-negative values: ulong.Parse throws
                                // OverflowException for text such as -1.
                                uuNeedProtect = ulong.Parse(ConciseItem.iCostProtects.ToString());
                                uuNeedStarDust = ulong.Parse(ConciseItem.iCostStarDusts.ToString());
                                uuNeedMoney = ulong.Parse(ConciseItem.iCostMoney.ToString());
                            }
                            // The checks run in a fixed order: starDustId items, then protect
                            // charms, then money. The first shortfall returns with its own red
                            // message. For example, needing 5 starDustId items while owning 3
                            // stops here, even if protects and money also fall short.
                            if (uuNeedStarDust > uuStarDust)
                            {
                                Singleton<sdUICharacter>.Instance.ShowMsgLine("星辰粉不足！", MSGCOLOR.Red);
                                return;
                            }
                            if (uuNeedProtect > uuProtect)
                            {
                                Singleton<sdUICharacter>.Instance.ShowMsgLine("洗練保護符不足！", MSGCOLOR.Red);
                                return;
                            }
                            if (uuNeedMoney > uuMoney)
                            {
                                Singleton<sdUICharacter>.Instance.ShowMsgLine("金錢不足！", MSGCOLOR.Red);
                                return;
                            }
                            //发送洗练神器
                            comp.UpdateProtectNums();
                            // Both the item id and the protect id are sent as decimal strings.
                            sdItemMsg.notifyItemConcise(comp.m_uuDBID.ToString(), comp.m_uuProtectID.ToString());
                            //提示正在洗炼
                            sdUIDivineEquipConciseWnd.bIsDivineEquipConcise = true;
                            sdUILoading.ActiveSmallLoadingUI(true, 60.0f);
                        }
                    }
                }
            }
        }
        //檢查固定屬性選擇按鈕
        else if (gameObject.name == "btnLocked")
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipConciseWnd != null)
            {
                sdUIDivineEquipConciseWnd comp = sdUIDivineEquipControl.m_UIDivineEquipConciseWnd.GetComponent<sdUIDivineEquipConciseWnd>();
                if (comp != null)
                {
                    // The two lock buttons call different window methods: btnLocked calls
                    // UpdateConciseUiInfoByClick(true), while btnUnLocked calls
                    // MarkRndItemLock(false).
                    comp.UpdateConciseUiInfoByClick(true);
                }
            }
        }
        //檢查隨機屬性選擇按鈕
        else if (gameObject.name == "btnUnLocked")
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipConciseWnd != null)
            {
                sdUIDivineEquipConciseWnd comp = sdUIDivineEquipControl.m_UIDivineEquipConciseWnd.GetComponent<sdUIDivineEquipConciseWnd>();
                if (comp != null)
                {
                    comp.MarkRndItemLock(false);
                }
            }
        } 
        #endregion

        #region 神器进阶界面
        //点击保护符Toggle
        else if (gameObject.name == "btnProtect")
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipAdvancedWnd != null)
            {
                sdUIDivineEquipAdvancedWnd comp = sdUIDivineEquipControl.m_UIDivineEquipAdvancedWnd.GetComponent<sdUIDivineEquipAdvancedWnd>();
                if (comp != null)
                {
                    // SetProtected runs before UpdateCostTxt, so the cost text is rebuilt after
                    // the protect state has changed.
                    comp.SetProtected();
                    comp.UpdateCostTxt();
                }
            }
        }
        else if (gameObject.name == "AdvancedBackground")
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipAdvancedWnd != null)
            {
                sdUIDivineEquipWnd.m_SelfOpen = true;
                sdUIDivineEquipWnd.m_BagOpen = false;
                // The window is closed first and its animation cleared afterwards. ClearAnm is
                // skipped when the window holds no item id.
                Singleton<sdUIDivineEquipControl>.Instance.CloseFixedDivineEquip(sdUIDivineEquipControl.m_UIDivineEquipAdvancedWnd);
                //Clear动画
                sdUIDivineEquipAdvancedWnd comp = sdUIDivineEquipControl.m_UIDivineEquipAdvancedWnd.GetComponent<sdUIDivineEquipAdvancedWnd>();
                if (comp != null && comp.m_uuDBID != ulong.MaxValue)
                {
                    comp.ClearAnm();
                }
            }
        }
        //神器進階界面的說明按鈕
        else if (gameObject.name == "btnDivineEquipAdvancedDesc")
        {
            Singleton<sdUIDivineEquipControl>.Instance.ActiveDivineEquipAdvancedDescWnd(null);
        }
        //点击进阶按钮
        else if (gameObject.name == "btnDoAdvanced")
        {
            // The busy check comes before the window lookup, so a pending advance blocks this
            // button even when the window reference is null.
            if (sdUIDivineEquipAdvancedWnd.bIsDivineEquipAdv)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("您正在進階神器！", MSGCOLOR.Red);
                return;
            }
            if (sdUIDivineEquipControl.m_UIDivineEquipAdvancedWnd != null)
            {
                sdUIDivineEquipAdvancedWnd comp = sdUIDivineEquipControl.m_UIDivineEquipAdvancedWnd.GetComponent<sdUIDivineEquipAdvancedWnd>();
                // With no window component or no item id, the click does nothing and shows no
                // message.
                if (comp != null && comp.m_uuDBID != ulong.MaxValue)
                {
                    //取得神器
                    sdGameItem item = Singleton<sdGameItemMgr>.Instance.getItem(comp.m_uuDBID);
                    if (item == null)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("神器模板信息不存在！", MSGCOLOR.Yellow);
                        return;
                    }
                    //取得神器模板
                    sdItemProperty DEItem = null;
                    DEItem = sdConfDataMgr.Instance().GetItemById(item.templateID);
                    DivineEquipUpItem UpItem = null;
                    if (DEItem != null)
                    {
                        #region 检查是否超过进阶上限
                        // upLevel 12 is the cap tested here; at 12 the branch returns before
                        // config is asked for a level-13 row. When DEItem is null this check is
                        // skipped and UpItem stays null, so all needs stay zero.
                        if (item.upLevel == 12)//神器已经达到最高级别
                        {
                            Singleton<sdUICharacter>.Instance.ShowMsgLine("該神器已進階到最高等級！", MSGCOLOR.Yellow);
                            return;
                        }
                        #endregion
                        // The cost row is for the next level: an item at upLevel 3 uses the row
                        // for level 4.
                        UpItem = sdConfDataMgr.Instance().GetDivineEquipUpItem(DEItem, item.upLevel + 1);
                    }
                    ulong uuProtect = 0;
                    ulong uuStone = 0;
                    ulong uuMoney = (ulong)Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NonMoney; ;

                    // Owned counts of stoneId and advProtectSpellId items start at zero and are
                    // filled only when hasItem finds them.
                    if (Singleton<sdGameItemMgr>.Instance.hasItem(Singleton<sdDivineEquipMgr>.Instance.stoneId.ToString()))
                    {
                        uuStone = (ulong)Singleton<sdGameItemMgr>.Instance.GetItemCount((int)Singleton<sdDivineEquipMgr>.Instance.stoneId);
                    }
                    if (Singleton<sdGameItemMgr>.Instance.hasItem(Singleton<sdDivineEquipMgr>.Instance.advProtectSpellId.ToString()))
                    {
                        uuProtect = (ulong)Singleton<sdGameItemMgr>.Instance.GetItemCount((int)Singleton<sdDivineEquipMgr>.Instance.advProtectSpellId);
                    }
                    ulong uuNeedProtect = 0;
                    ulong uuNeedStone = 0;
                    ulong uuNeedMoney = 0;
                    if (UpItem != null)
                    {
                        // Each need is the row's count times a template field, divided by 10000
                        // with truncating integer division. For example, iUpUseStones 5 and
                        // UpBaseExp 20000 give 5 * 20000 / 10000 = 10 stones, while 3 and 5000
                        // give 15000 / 10000 = 1. The multiplication is done in long, so two large
                        // int values cannot overflow it.
                        uuNeedProtect = (ulong)((long)UpItem.iUpUseProtects * (long)DEItem.IntExtra2) / 10000;
                        uuNeedStone = (ulong)((long)UpItem.iUpUseStones * (long)DEItem.UpBaseExp) / 10000;
                        uuNeedMoney = (ulong)((long)UpItem.iUpMoney * (long)DEItem.UpBaseMoney) / 10000;
                    }
                    // Protect charms are checked only when bIsEquipProtected is set; without
                    // protection, a shortage of charms does not block the advance.
                    if (comp.bIsEquipProtected && uuNeedProtect > uuProtect)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("進階保護符不足！", MSGCOLOR.Red);
                        return;
                    }
                    //检查洗练石
                    if (uuNeedStone > uuStone)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("神器源石不足！", MSGCOLOR.Red);
                        return;
                    }
                    if (uuNeedMoney > uuMoney)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("金錢不足！", MSGCOLOR.Red);
                        return;
                    }
                    // The protect choice travels as 1 or 0 alongside the item id; the second
                    // argument is null and 0x04 is passed as is.
                    sdItemMsg.notifyItemUp(comp.m_uuDBID.ToString(), null, 0x04, comp.bIsEquipProtected ? 1:0);
                    //提示正在进阶
                    sdUIDivineEquipAdvancedWnd.bIsDivineEquipAdv = true;
                    sdUILoading.ActiveSmallLoadingUI(true, 60.0f);
                }
            }
        }
        else if (gameObject.name == "btnDevineEquipAdvancedClose")//神器界面的關閉按鈕
        {
            // Same close as AdvancedBackground: the flags are restored, the window is closed and
            // its animation is cleared when an item id is set.
            if (sdUIDivineEquipControl.m_UIDivineEquipAdvancedWnd != null)
            {
                sdUIDivineEquipWnd.m_SelfOpen = true;
                sdUIDivineEquipWnd.m_BagOpen = false;
                Singleton<sdUIDivineEquipControl>.Instance.CloseFixedDivineEquip(sdUIDivineEquipControl.m_UIDivineEquipAdvancedWnd);
                //Clear动画
                sdUIDivineEquipAdvancedWnd comp = sdUIDivineEquipControl.m_UIDivineEquipAdvancedWnd.GetComponent<sdUIDivineEquipAdvancedWnd>();
                if (comp != null && comp.m_uuDBID != ulong.MaxValue)
                {
                    comp.ClearAnm();
                }
            }
        }
        #endregion

        #region 神器背包界面
        else if (gameObject.name == "btnDivineEquipBagClose")//【一键显示背包界面中的关闭按钮】
        {
            // Returns from the bag to the main window, with m_SelfOpen back to true and m_BagOpen
            // back to false.
            sdUIDivineEquipWnd.m_SelfOpen = true;
            sdUIDivineEquipWnd.m_BagOpen = false;
            Singleton<sdUIDivineEquipControl>.Instance.CloseFixedDivineEquip(sdUIDivineEquipControl.m_UIDivineEquipBagWnd);
        }
        else if (gameObject.name == "BagBackground")
        {

            if (sdUIDivineEquipControl.m_UIDivineEquipBagWnd != null)
            {
                sdUIDivineEquipWnd.m_SelfOpen = true;
                sdUIDivineEquipWnd.m_BagOpen = false;
                Singleton<sdUIDivineEquipControl>.Instance.CloseFixedDivineEquip(sdUIDivineEquipControl.m_UIDivineEquipBagWnd);


            }
        }
        else if (gameObject.name == "btnSingleDecomposition")//【背包中分解按鈕的監聽事件】
        {
            // Decomposes one bag item. The checks run in order: something selected, not equipped,
            // item exists, not locked. Low-quality items then go straight to the request, while
            // the rest wait for a confirm dialog.
            if (sdUIDivineEquipControl.m_UIDivineEquipBagWnd != null)
            {
                sdUIDivineEquipBagWnd comp = (sdUIDivineEquipBagWnd)sdUIDivineEquipControl.m_UIDivineEquipBagWnd.GetComponent<sdUIDivineEquipBagWnd>();
                if (comp != null)
                {
                    //1.若沒有選擇想要出售的神器
                    if (comp.m_uuSelectDBID == ulong.MaxValue)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("請選擇要分解的神器！", MSGCOLOR.Yellow);
                        return;
                    }
                    //2.1若神器已經被裝備了,不能分解已經裝備的神器
                    if (Singleton<sdGameItemMgr>.Instance.IsItemEquipped(comp.m_uuSelectDBID))
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("不能分解已經裝備的神器！", MSGCOLOR.Yellow);
                        return;
                    }
                    //2.2若神器沒有被裝備，獲取神器，顯示神器
                    sdGameItem gi = Singleton<sdGameItemMgr>.Instance.getItem(comp.m_uuSelectDBID);
                    // The stored stone and star dust returns are zeroed first. If the item is gone
                    // when OnSimpleSale later confirms, the sale therefore starts from zero rather
                    // than from a previous item's values.
                    sdItemMsg.iDivineEquipStone = 0;
                    sdItemMsg.iDivineEquipStarDust = 0; 
                    if (gi!=null)
                    {
                            // A locked item is refused with an OK dialog, not with the message
                            // line the other refusals use.
                            if (gi.isLock)//如果神器已经被锁
                            {
                                Singleton<sdUICharacter>.Instance.ShowOkMsg("不能分解已經鎖定的神器！", null, false, 0, true);
                                return;
                            }
                            // quility 2 or less sends the request at once, while 3 or higher asks
                            // for confirmation and leaves the request to OnSimpleSale. For
                            // example, quility 2 decomposes on the first click, but quility 3
                            // needs the dialog's OK.
                            if (gi.quility <= 2)//如果神器的品質小於紫色（藍色和紅色）
                            {
                                #region 若<紫神器
                                // The expected returns are computed from template and upLevel and
                                // kept in sdItemMsg's static fields, and m_bBeginSaleDivineEquip
                                // is raised; both happen before notifyProcessItem is called.
                                sdItemMsg.iDivineEquipStone = (int)Singleton<sdGameItemMgr>.Instance.GetDivineEquipSaleStoneExp(gi.templateID, gi.upLevel);
                                sdItemMsg.iDivineEquipStarDust = (int)Singleton<sdGameItemMgr>.Instance.GetDivineEquipSaleStarDustExp(comp.m_uuSelectDBID, gi.templateID, gi.upLevel);
                                sdItemMsg.m_bBeginSaleDivineEquip = true;
                                sdItemMsg.notifyProcessItem(comp.m_uuSelectDBID, 0);
                                #endregion
                            }
                            else//如果是高级神器-
                            {
                                #region 若>=紫神器
                                // OnSimpleSale runs only if the player accepts, and it re-reads
                                // the bag's current selection at that moment.
                                Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("是否要分解該神器？", OnSimpleSale, null, 0, -710.0f);
                                #endregion
                            } 
                    }
                 }
            }
        }
        else if (gameObject.name == "btnBagConcise")//【背包中神器洗練按鈕的監聽事件】
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipBagWnd != null)
            {
                sdUIDivineEquipBagWnd comp = sdUIDivineEquipControl.m_UIDivineEquipBagWnd.GetComponent<sdUIDivineEquipBagWnd>();
                if (comp != null)
                {
                    if (comp.m_uuSelectDBID == ulong.MaxValue)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("請選擇要洗練的神器！", MSGCOLOR.Yellow);
                        return;
                    }
                    // Opens concise straight from the bag; unlike the main window's concise
                    // button, this leaves m_SelfOpen as it is.
                    Singleton<sdUIDivineEquipControl>.Instance.ActiveDivineEquipConciseWnd(null,comp.m_uuSelectDBID);
                }
            }
        }
        else if (gameObject.name == "btnBagAdvanced")//【背包中神器進階按鈕的監聽事件】
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipBagWnd != null)
            {
                sdUIDivineEquipBagWnd comp = sdUIDivineEquipControl.m_UIDivineEquipBagWnd.GetComponent<sdUIDivineEquipBagWnd>();
                if (comp != null)
                {
                    if (comp.m_uuSelectDBID == ulong.MaxValue)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("請選擇要進階的神器！", MSGCOLOR.Yellow);
                        return;
                    }
                    Singleton<sdUIDivineEquipControl>.Instance.ActiveDivineEquipAdvancedWnd(null, comp.m_uuSelectDBID);
                }
            }
        }
        else if (gameObject.name == "btnEquiped")//【背包中裝備按鈕的監聽事件】
        {
            // Sends an equip request for the bag selection only when m_EquipItem is null. If
            // m_EquipItem is already set, no request is sent, but the bag still closes and the
            // loading indicator still shows.
            if (sdUIDivineEquipControl.m_UIDivineEquipBagWnd != null)
            {
                sdUIDivineEquipBagWnd comp = (sdUIDivineEquipBagWnd)sdUIDivineEquipControl.m_UIDivineEquipBagWnd.GetComponent<sdUIDivineEquipBagWnd>();
                if (comp)
                {
                    bool aimEquip = false;
                    if (comp.m_EquipItem == null && comp.m_uuSelectDBID == ulong.MaxValue)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("請選擇要裝備的神器！", MSGCOLOR.Yellow);
                        return;
                    }
                    if (comp.m_EquipItem == null && comp.m_uuSelectDBID != ulong.MaxValue)
                    {
                        //主角等級要大於等於要裝備的神器的相關聯需求等級               
                        if (!comp.CheckLevelForEquiped())
                        {
                            Singleton<sdUICharacter>.Instance.ShowMsgLine("神器等級高於主角等級！", MSGCOLOR.Yellow);
                            return;
                        }
                        // Passing 1 asks to equip; the unequip branch below sends 0 through the
                        // same call.
                        sdItemMsg.notifyEquipItem(comp.m_uuSelectDBID, 1);
                        aimEquip = true;
                    }
                    // Every path past the selection and level checks closes the bag and restores
                    // the main-window flags.
                    sdUIDivineEquipWnd.m_SelfOpen = true;
                    sdUIDivineEquipWnd.m_BagOpen = false;
                    Singleton<sdUIDivineEquipControl>.Instance.CloseDivineEquipBag();
                    // aimEquip is true only when a request went out, so only then does the main
                    // window take over the selection and play its animation for the item's
                    // equipPos.
                    if (aimEquip && comp.m_uuSelectDBID != ulong.MaxValue)
                    {
                        sdGameItem gi = Singleton<sdGameItemMgr>.Instance.getItem(comp.m_uuSelectDBID);
                        if (gi != null && sdUIDivineEquipControl.m_UIDivineEquipWnd != null)
                        {
                            sdUIDivineEquipWnd sdComp = sdUIDivineEquipControl.m_UIDivineEquipWnd.GetComponent<sdUIDivineEquipWnd>();
                            if (sdComp != null)
                            {
                                sdComp.m_uuSelectDBID = comp.m_uuSelectDBID;
                                sdComp.OnPlayDivineEquipAnm(gi.equipPos);
                            }
                        }
                    }
                    // The loading indicator is shown on every path that reaches this line, whether
                    // or not a request was sent.
                    sdUILoading.ActiveSmallLoadingUI(true, 60.0f);

                }
            }
        }
        else if (gameObject.name == "btnUnEquiped")//【背包中卸下按鈕的監聽事件】
        {
            // Unequips only when the selected id equals the instanceID of m_EquipItem; any other
            // selection falls through with no message.
            if (sdUIDivineEquipControl.m_UIDivineEquipBagWnd != null)
            {
                sdUIDivineEquipBagWnd comp = (sdUIDivineEquipBagWnd)sdUIDivineEquipControl.m_UIDivineEquipBagWnd.GetComponent<sdUIDivineEquipBagWnd>();
                if (comp)
                {
                    if (comp.m_EquipItem == null && comp.m_uuSelectDBID == ulong.MaxValue)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("請選擇要卸下的神器！", MSGCOLOR.Yellow);
                        return;
                    }
                    if (comp.m_EquipItem != null && comp.m_uuSelectDBID != ulong.MaxValue && comp.m_EquipItem.instanceID == comp.m_uuSelectDBID)
                    {
                        #region 检查背包
                        //检查背包是否已经塞满了
                        if (Singleton<sdGameItemMgr>.Instance.GetBagItemCount() >= Singleton<sdGameItemMgr>.Instance.maxBagNum)
                        {
                            Singleton<sdUICharacter>.Instance.ShowMsgLine("背包物品數量過多,請先處理！", MSGCOLOR.Yellow);
                            return;
                        }
                        //客户端暂不处理副将神器
                        //主将神器
                        if (Singleton<sdGameItemMgr>.Instance.GetBagDivineEquipItemCount() >= 100)
                        {
                            Singleton<sdUICharacter>.Instance.ShowMsgLine("背包神器數量過多,請先處理！", MSGCOLOR.Yellow);
                            return;
                        }
                        #endregion
                        #region 若已装备神器
                        if (sdUIDivineEquipControl.m_UIDivineEquipWnd != null)
                        {
                            sdUIDivineEquipWnd sdComp = sdUIDivineEquipControl.m_UIDivineEquipWnd.GetComponent<sdUIDivineEquipWnd>();
                            if (sdComp != null)
                            {
                                // The main window's selection is cleared before the unequip
                                // request is sent, so it no longer points at the item being
                                // removed.
                                sdComp.m_uuSelectDBID = ulong.MaxValue;
                            }
                        }
                        sdItemMsg.notifyEquipItem(comp.m_EquipItem.instanceID, 0);
                        #endregion
                    }
                }
            }
        }
        else if (gameObject.name == "btnReplace")//【背包中技能装备】
        {
            // ShowOrClearDivineEquipRedPoint runs before any selection check, so it runs even when
            // the click is then refused.
            Singleton<sdGameItemMgr>.Instance.ShowOrClearDivineEquipRedPoint();
            if (sdUIDivineEquipControl.m_UIDivineEquipBagWnd != null)
            {
                sdUIDivineEquipBagWnd comp = (sdUIDivineEquipBagWnd)sdUIDivineEquipControl.m_UIDivineEquipBagWnd.GetComponent<sdUIDivineEquipBagWnd>();
                if (comp)
                {
                    bool aimEquip = false;
                    if (comp.m_EquipItem == null && comp.m_uuSelectDBID == ulong.MaxValue)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("請選擇要裝備的神器！", MSGCOLOR.Yellow);
                        return;
                    }
                    // Differs from btnEquiped only in this condition: here the request is sent
                    // when m_EquipItem is set and a selection exists. With m_EquipItem null,
                    // nothing is sent, but the bag still closes and the loading indicator still
                    // shows.
                    if (comp.m_EquipItem != null && comp.m_uuSelectDBID != ulong.MaxValue)
                    {
                        //主角等级要大于等于要装备的神器的相关联需求等级
                        if (!comp.CheckLevelForEquiped())
                        {
                            Singleton<sdUICharacter>.Instance.ShowMsgLine("神器等級高於主角等級！", MSGCOLOR.Yellow);
                            return;
                        }
                        sdItemMsg.notifyEquipItem(comp.m_uuSelectDBID, 1);
                        aimEquip = true;
                    }
                    sdUIDivineEquipWnd.m_SelfOpen = true;
                    sdUIDivineEquipWnd.m_BagOpen = false;
                    Singleton<sdUIDivineEquipControl>.Instance.CloseDivineEquipBag();
                    if (aimEquip && comp.m_uuSelectDBID != ulong.MaxValue)
                    {
                        sdGameItem gi = Singleton<sdGameItemMgr>.Instance.getItem(comp.m_uuSelectDBID);
                        if (gi != null && sdUIDivineEquipControl.m_UIDivineEquipWnd != null)
                        {
                            sdUIDivineEquipWnd sdComp = sdUIDivineEquipControl.m_UIDivineEquipWnd.GetComponent<sdUIDivineEquipWnd>();
                            if (sdComp != null)
                            {
                                sdComp.m_uuSelectDBID = comp.m_uuSelectDBID;
                                sdComp.OnPlayDivineEquipAnm(gi.equipPos);
                            }
                        }
                    }
                    sdUILoading.ActiveSmallLoadingUI(true, 60.0f);

                }
            }
        }
        else if (gameObject.name == "RbBWq")//【背包中點擊武器功能按鈕】
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipBagWnd != null)
            {
                sdUIDivineEquipBagWnd comp = sdUIDivineEquipControl.m_UIDivineEquipBagWnd.GetComponent<sdUIDivineEquipBagWnd>();
                if (comp)
                {
                    // Each of the six bag tab buttons sets its own m_iTabIndex (0 to 5, in the
                    // order the branches appear) and converts it to m_iEquipPos with
                    // TransformPosInHeaderproto. It then clears the selection and refreshes the
                    // list before the property panel. Clearing comes first so both refreshes show
                    // no chosen item.
                    comp.m_iTabIndex = 0;
                    comp.m_iEquipPos = comp.TransformPosInHeaderproto(comp.m_iTabIndex);
                    comp.m_uuSelectDBID = ulong.MaxValue;
                    comp.ReflashDivineEquipList();
                    comp.ReflashRightPropUI();
                }
            }
        } 
        else if (gameObject.name == "RbBSq")//【背包中點擊首飾功能按鈕】
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipBagWnd != null)
            {
                sdUIDivineEquipBagWnd comp = sdUIDivineEquipControl.m_UIDivineEquipBagWnd.GetComponent<sdUIDivineEquipBagWnd>();
                if (comp)
                {
                    // Tab index 1; the steps are the same as for RbBWq.
                    comp.m_iTabIndex = 1;
                    comp.m_iEquipPos = comp.TransformPosInHeaderproto(comp.m_iTabIndex);
                    comp.m_uuSelectDBID = ulong.MaxValue;
                    comp.ReflashDivineEquipList();
                    comp.ReflashRightPropUI();
                }
            }
        }
        else if (gameObject.name == "RbBDz")//【背包中點擊堆子功能按鈕】
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipBagWnd != null)
            {
                sdUIDivineEquipBagWnd comp = sdUIDivineEquipControl.m_UIDivineEquipBagWnd.GetComponent<sdUIDivineEquipBagWnd>();
                if (comp)
                {
                    comp.m_iTabIndex = 2;
                    comp.m_iEquipPos = comp.TransformPosInHeaderproto(comp.m_iTabIndex);
                    comp.m_uuSelectDBID = ulong.MaxValue;
                    comp.ReflashDivineEquipList();
                    comp.ReflashRightPropUI();
                }
            }
        }
        else if (gameObject.name == "RbBZh")//【背包中點擊暗器功能按鈕】
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipBagWnd != null)
            {
                sdUIDivineEquipBagWnd comp = sdUIDivineEquipControl.m_UIDivineEquipBagWnd.GetComponent<sdUIDivineEquipBagWnd>();
                if (comp)
                {
                    comp.m_iTabIndex = 3;
                    comp.m_iEquipPos = comp.TransformPosInHeaderproto(comp.m_iTabIndex);
                    comp.m_uuSelectDBID = ulong.MaxValue;
                    comp.ReflashDivineEquipList();
                    comp.ReflashRightPropUI();
                }
            }
        }
        else if (gameObject.name == "RbBHs")//【背包中點擊輔助功能按鈕】
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipBagWnd != null)
            {
                sdUIDivineEquipBagWnd comp = sdUIDivineEquipControl.m_UIDivineEquipBagWnd.GetComponent<sdUIDivineEquipBagWnd>();
                if (comp)
                {
                    comp.m_iTabIndex = 4;
                    comp.m_iEquipPos = comp.TransformPosInHeaderproto(comp.m_iTabIndex);
                    comp.m_uuSelectDBID = ulong.MaxValue;
                    comp.ReflashDivineEquipList();
                    comp.ReflashRightPropUI();
                }
            }
        }
        else if (gameObject.name == "RbBKy")//【背包中點擊輔助功能按鈕】
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipBagWnd != null)
            {
                sdUIDivineEquipBagWnd comp = sdUIDivineEquipControl.m_UIDivineEquipBagWnd.GetComponent<sdUIDivineEquipBagWnd>();
                if (comp)
                {
                    // RbBKy uses tab index 5, the last of the six bag tabs, with the same steps as
                    // the other five.
                    comp.m_iTabIndex = 5;
                    comp.m_iEquipPos = comp.TransformPosInHeaderproto(comp.m_iTabIndex);
                    comp.m_uuSelectDBID = ulong.MaxValue;
                    comp.ReflashDivineEquipList();
                    comp.ReflashRightPropUI();
                }
            }
        }
        #endregion

        #region 神器背包中的選擇界面
        else if (gameObject.name == "btnDivineEquipBagSelectClose")//【神器背包中的選擇按鈕中的关闭】
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipBagSelectWnd != null)
            {
                // Leaving the selection panel without confirming hands ulong.MaxValue to the
                // inherit window through CloseUpdateDBID, instead of the chosen id.
                Singleton<sdUIDivineEquipControl>.Instance.CloseFixedDivineEquip(sdUIDivineEquipControl.m_UIDivineEquipBagSelectWnd);
                sdUIDivineEquipInheritWnd tempWnd = (sdUIDivineEquipInheritWnd)sdUIDivineEquipControl.m_UIDivineEquipInheritWnd.GetComponent<sdUIDivineEquipInheritWnd>();
                if (tempWnd)
                {
                    tempWnd.CloseUpdateDBID(ulong.MaxValue);
                }
            }
        }
        else if (gameObject.name == "btnSelectConfirm")//【背包选择界面中的确定按钮】
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipBagSelectWnd != null)
            {
                sdUIDivineEquipBagSelectWnd comp = (sdUIDivineEquipBagSelectWnd)sdUIDivineEquipControl.m_UIDivineEquipBagSelectWnd.GetComponent<sdUIDivineEquipBagSelectWnd>();
                if (comp)
                {
                    // The selected id is copied before the panel closes, so it is still at hand
                    // when the inherit window is updated afterwards.
                    ulong uuDBID = comp.m_uuSelectDBID;
                    if (uuDBID == ulong.MaxValue)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("請選擇要傳承的神器！", MSGCOLOR.Yellow);
                        return;
                    }
                    //规则---但如果点击返回按钮则不会更新sdUIDivineEquipInheritWnd中的数据
                    Singleton<sdUIDivineEquipControl>.Instance.CloseFixedDivineEquip(sdUIDivineEquipControl.m_UIDivineEquipBagSelectWnd);
                    //更新信息
                    if (sdUIDivineEquipControl.m_UIDivineEquipInheritWnd != null)
                    {
                        sdUIDivineEquipInheritWnd tempWnd = (sdUIDivineEquipInheritWnd)sdUIDivineEquipControl.m_UIDivineEquipInheritWnd.GetComponent<sdUIDivineEquipInheritWnd>();
                        if (tempWnd)
                        {
                            // The inherit window receives the id through UpdateDBID, then
                            // ReflashTwoDivineEquipInfo and ReflashDivineEquipInheritUI run in
                            // that order.
                            tempWnd.UpdateDBID(uuDBID);
                            tempWnd.ReflashTwoDivineEquipInfo();
                            tempWnd.ReflashDivineEquipInheritUI();
                        }
                    }
                }
            }
        }
        #endregion

        #region 神器背包中替換神器界面
        else if (gameObject.name == "RbSWq")
        {
            // The six selection-panel tabs pass positions 71 to 76 to
            // CheckDivineEquipBagSelectPnlByPos. Both the selection panel and the inherit window
            // must be open, or the click does nothing.
            if (sdUIDivineEquipControl.m_UIDivineEquipBagSelectWnd != null)
            {
                sdUIDivineEquipBagSelectWnd divineEquipBagSelectComp = (sdUIDivineEquipBagSelectWnd)sdUIDivineEquipControl.m_UIDivineEquipBagSelectWnd.GetComponent<sdUIDivineEquipBagSelectWnd>();
                if (sdUIDivineEquipControl.m_UIDivineEquipInheritWnd != null)
                {
                    sdUIDivineEquipInheritWnd tempWnd = (sdUIDivineEquipInheritWnd)sdUIDivineEquipControl.m_UIDivineEquipInheritWnd.GetComponent<sdUIDivineEquipInheritWnd>();
                    if (tempWnd && divineEquipBagSelectComp)
                    {
                        CheckDivineEquipBagSelectPnlByPos(divineEquipBagSelectComp, 71);
                    }
                }
            }
        }
        else if (gameObject.name == "RbSSq")
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipBagSelectWnd != null)
            {
                sdUIDivineEquipBagSelectWnd divineEquipBagSelectComp = (sdUIDivineEquipBagSelectWnd)sdUIDivineEquipControl.m_UIDivineEquipBagSelectWnd.GetComponent<sdUIDivineEquipBagSelectWnd>();
                if (sdUIDivineEquipControl.m_UIDivineEquipInheritWnd != null)
                {
                    sdUIDivineEquipInheritWnd tempWnd = (sdUIDivineEquipInheritWnd)sdUIDivineEquipControl.m_UIDivineEquipInheritWnd.GetComponent<sdUIDivineEquipInheritWnd>();
                    if (tempWnd && divineEquipBagSelectComp)
                    {
                        CheckDivineEquipBagSelectPnlByPos(divineEquipBagSelectComp, 72);
                    }
                }
            }
        }
        else if (gameObject.name == "RbSDz")
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipBagSelectWnd != null)
            {
                sdUIDivineEquipBagSelectWnd divineEquipBagSelectComp = (sdUIDivineEquipBagSelectWnd)sdUIDivineEquipControl.m_UIDivineEquipBagSelectWnd.GetComponent<sdUIDivineEquipBagSelectWnd>();
                if (sdUIDivineEquipControl.m_UIDivineEquipInheritWnd != null)
                {
                    sdUIDivineEquipInheritWnd tempWnd = (sdUIDivineEquipInheritWnd)sdUIDivineEquipControl.m_UIDivineEquipInheritWnd.GetComponent<sdUIDivineEquipInheritWnd>();
                    if (tempWnd && divineEquipBagSelectComp)
                    {
                        CheckDivineEquipBagSelectPnlByPos(divineEquipBagSelectComp, 73);
                    }
                }
            }
        }
        else if (gameObject.name == "RbSZh")
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipBagSelectWnd != null)
            {
                sdUIDivineEquipBagSelectWnd divineEquipBagSelectComp = (sdUIDivineEquipBagSelectWnd)sdUIDivineEquipControl.m_UIDivineEquipBagSelectWnd.GetComponent<sdUIDivineEquipBagSelectWnd>();
                if (sdUIDivineEquipControl.m_UIDivineEquipInheritWnd != null)
                {
                    sdUIDivineEquipInheritWnd tempWnd = (sdUIDivineEquipInheritWnd)sdUIDivineEquipControl.m_UIDivineEquipInheritWnd.GetComponent<sdUIDivineEquipInheritWnd>();
                    if (tempWnd && divineEquipBagSelectComp)
                    {
                        CheckDivineEquipBagSelectPnlByPos(divineEquipBagSelectComp, 74);
                    }
                }
            }
        }
        else if (gameObject.name == "RbSHs")
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipBagSelectWnd != null)
            {
                sdUIDivineEquipBagSelectWnd divineEquipBagSelectComp = (sdUIDivineEquipBagSelectWnd)sdUIDivineEquipControl.m_UIDivineEquipBagSelectWnd.GetComponent<sdUIDivineEquipBagSelectWnd>();
                if (sdUIDivineEquipControl.m_UIDivineEquipInheritWnd != null)
                {
                    sdUIDivineEquipInheritWnd tempWnd = (sdUIDivineEquipInheritWnd)sdUIDivineEquipControl.m_UIDivineEquipInheritWnd.GetComponent<sdUIDivineEquipInheritWnd>();
                    if (tempWnd && divineEquipBagSelectComp)
                    {
                        CheckDivineEquipBagSelectPnlByPos(divineEquipBagSelectComp, 75);
                    }
                }
            }
        }
        else if (gameObject.name == "RbSKy")
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipBagSelectWnd != null)
            {
                sdUIDivineEquipBagSelectWnd divineEquipBagSelectComp = (sdUIDivineEquipBagSelectWnd)sdUIDivineEquipControl.m_UIDivineEquipBagSelectWnd.GetComponent<sdUIDivineEquipBagSelectWnd>();
                if (sdUIDivineEquipControl.m_UIDivineEquipInheritWnd != null)
                {
                    sdUIDivineEquipInheritWnd tempWnd = (sdUIDivineEquipInheritWnd)sdUIDivineEquipControl.m_UIDivineEquipInheritWnd.GetComponent<sdUIDivineEquipInheritWnd>();
                    if (tempWnd && divineEquipBagSelectComp)
                    {
                        CheckDivineEquipBagSelectPnlByPos(divineEquipBagSelectComp, 76);
                    }
                }
            }
        } 
        #endregion


        #region 神器分解界面
        else if (gameObject.name == "btnDoDecomposition")
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipDcpWnd != null)
            {
                sdUIDivineEquipDcpWnd comp = (sdUIDivineEquipDcpWnd)sdUIDivineEquipControl.m_UIDivineEquipDcpWnd.GetComponent<sdUIDivineEquipDcpWnd>();
                if (comp != null)
                {
                    // The decomposition itself is done by the window's OnBtnSaleClick; this branch
                    // only forwards the click.
                    comp.OnBtnSaleClick();
                }
            }
        }
        else if (gameObject.name == "DcpBackground")
        {
            // Restores m_SelfOpen but leaves m_BagOpen unchanged, unlike most other sub-window
            // closes. The window is closed before its null check, and Clear runs on its component
            // afterwards.
            sdUIDivineEquipWnd.m_SelfOpen = true;
            Singleton<sdUIDivineEquipControl>.Instance.CloseFixedDivineEquip(sdUIDivineEquipControl.m_UIDivineEquipDcpWnd);
            if (sdUIDivineEquipControl.m_UIDivineEquipDcpWnd != null)
            {
                sdUIDivineEquipDcpWnd comp = (sdUIDivineEquipDcpWnd)sdUIDivineEquipControl.m_UIDivineEquipDcpWnd.GetComponent<sdUIDivineEquipDcpWnd>();
                if (comp != null)
                {
                    comp.Clear();
                }
            }
        }
        else if (gameObject.name == "btnDivineEquipDcpDesc")
        {
            Singleton<sdUIDivineEquipControl>.Instance.ActiveDivineEquipDcpDescWnd(null);
        }
        else if (gameObject.name == "btnDEquipDcpClose")
        {
            sdUIDivineEquipWnd.m_SelfOpen = true;
            Singleton<sdUIDivineEquipControl>.Instance.CloseFixedDivineEquip(sdUIDivineEquipControl.m_UIDivineEquipDcpWnd);
            if (sdUIDivineEquipControl.m_UIDivineEquipDcpWnd != null)
            {
                sdUIDivineEquipDcpWnd comp = (sdUIDivineEquipDcpWnd)sdUIDivineEquipControl.m_UIDivineEquipDcpWnd.GetComponent<sdUIDivineEquipDcpWnd>();
                if (comp != null)
                {
                    comp.Clear();
                }
            }
        }
        else if (gameObject.name == "RbDWq")
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipDcpWnd != null)
            {
                sdUIDivineEquipDcpWnd comp = (sdUIDivineEquipDcpWnd)sdUIDivineEquipControl.m_UIDivineEquipDcpWnd.GetComponent<sdUIDivineEquipDcpWnd>();
                // Decomposition tabs act only when the tab actually changes, so clicking the
                // current tab keeps the selection. Unlike the bag tabs they set no equip position,
                // and they call Clear after refreshing the list.
                if (comp && comp.m_iTabIndex != 0)
                {
                    comp.m_iTabIndex = 0;
                    comp.m_uuSelectDBID = ulong.MaxValue;
                    comp.ReflashDivineEquipList();
                    comp.Clear();
                }
            }
            
        }
        else if (gameObject.name == "RbDSq")
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipDcpWnd != null)
            {
                sdUIDivineEquipDcpWnd comp = (sdUIDivineEquipDcpWnd)sdUIDivineEquipControl.m_UIDivineEquipDcpWnd.GetComponent<sdUIDivineEquipDcpWnd>();
                if (comp && comp.m_iTabIndex != 1)
                {
                    comp.m_iTabIndex = 1;
                    comp.m_uuSelectDBID = ulong.MaxValue;
                    comp.ReflashDivineEquipList();
                    comp.Clear();
                }
            }
        }
        else if (gameObject.name == "RbDDz")
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipDcpWnd != null)
            {
                sdUIDivineEquipDcpWnd comp = (sdUIDivineEquipDcpWnd)sdUIDivineEquipControl.m_UIDivineEquipDcpWnd.GetComponent<sdUIDivineEquipDcpWnd>();
                if (comp && comp.m_iTabIndex != 2)
                {
                    comp.m_iTabIndex = 2;
                    comp.m_uuSelectDBID = ulong.MaxValue;
                    comp.ReflashDivineEquipList();
                    comp.Clear();
                }
            }
        }
        else if (gameObject.name == "RbDZh")
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipDcpWnd != null)
            {
                sdUIDivineEquipDcpWnd comp = (sdUIDivineEquipDcpWnd)sdUIDivineEquipControl.m_UIDivineEquipDcpWnd.GetComponent<sdUIDivineEquipDcpWnd>();
                if (comp && comp.m_iTabIndex != 3)
                {
                    comp.m_iTabIndex = 3;
                    comp.m_uuSelectDBID = ulong.MaxValue;
                    comp.ReflashDivineEquipList();
                    comp.Clear();
                }
            }
        }
        else if (gameObject.name == "RbDHs")
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipDcpWnd != null)
            {
                sdUIDivineEquipDcpWnd comp = (sdUIDivineEquipDcpWnd)sdUIDivineEquipControl.m_UIDivineEquipDcpWnd.GetComponent<sdUIDivineEquipDcpWnd>();
                if (comp && comp.m_iTabIndex != 4)
                {
                    comp.m_iTabIndex = 4;
                    comp.m_uuSelectDBID = ulong.MaxValue;
                    comp.ReflashDivineEquipList();
                    comp.Clear();
                }
            }
        }
        else if (gameObject.name == "RbDKy")
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipDcpWnd != null)
            {
                sdUIDivineEquipDcpWnd comp = (sdUIDivineEquipDcpWnd)sdUIDivineEquipControl.m_UIDivineEquipDcpWnd.GetComponent<sdUIDivineEquipDcpWnd>();
                if (comp && comp.m_iTabIndex != 5)
                {
                    comp.m_iTabIndex = 5;
                    comp.m_uuSelectDBID = ulong.MaxValue;
                    comp.ReflashDivineEquipList();
                    comp.Clear();
                }
            }
        }
        #endregion


        #region
        else if (gameObject.name == "btnDoInherit")
        {
            // Sends an inherit request after a chain of checks. It is refused while one is pending
            // or when nothing is chosen. Both items must share position and level, the left side
            // must have the higher upLevel, and the cash balance must cover the config cost.
            if (sdUIDivineEquipInheritWnd.bIsEquipInherit)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("神器正在傳承！", MSGCOLOR.Red);
                return;
            }
            // Only the case where both source and destination are still ulong.MaxValue is refused
            // here. With just one of them set, the flow continues and the source lookup below
            // decides.
            if (sdUIDivineEquipInheritWnd.m_uuSrcDBID == ulong.MaxValue &&
                sdUIDivineEquipInheritWnd.m_uuDstDBID == ulong.MaxValue)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("請選擇要傳承的神器！", MSGCOLOR.Yellow);
                return;
            }
            if (sdUIDivineEquipControl.m_UIDivineEquipInheritWnd != null)
            {
                sdUIDivineEquipInheritWnd comp = (sdUIDivineEquipInheritWnd)sdUIDivineEquipControl.m_UIDivineEquipInheritWnd.GetComponent<sdUIDivineEquipInheritWnd>();
                if (comp)
                {
                    // The cost is based on the source item; if it cannot be found, the click ends
                    // without any message.
                    sdGameItem item =Singleton<sdGameItemMgr>.Instance.getItem(sdUIDivineEquipInheritWnd.m_uuSrcDBID);

                    if (item == null)
                    {
                        return;
                    }
                    //更新数据
                    comp.ReflashTwoDivineEquipInfo();
                    //检查位置是否相同
                    if (sdUIDivineEquipInheritWnd.iPosOfLeftIcon != sdUIDivineEquipInheritWnd.iPosOfRightIcon)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("傳承的雙方必須是相同部位的神器！", MSGCOLOR.Yellow);
                        return;
                    }
                    if (sdUIDivineEquipInheritWnd.iLevelOfLeftIcon != sdUIDivineEquipInheritWnd.iLevelOfRightIcon)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("傳承的雙方必須是相同等級的神器！", MSGCOLOR.Yellow);
                        return;
                    }
                    // The left upLevel must be strictly greater: left 6 against right 5 passes,
                    // while 5 against 5 is refused.
                    if (sdUIDivineEquipInheritWnd.iUpLevelOfLeftIcon <= sdUIDivineEquipInheritWnd.iUpLevelOfRightIcon)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("左邊神器的進階數需高於右邊神器！", MSGCOLOR.Yellow);
                        return;
                    }
                    sdItemProperty DEItem = null;
                    DEItem = sdConfDataMgr.Instance().GetItemById(item.templateID);
                    DivineEquipInheritItem InheritItem = null;
                    if (DEItem != null)
                    {
                        // The inherit row is chosen by the source item's template and its current
                        // upLevel.
                        InheritItem = sdConfDataMgr.Instance().GetDivineEquipInheritItem(DEItem,item.upLevel);
                    }
                    // The available amount is NonCash plus Cash, so both balances together must
                    // cover the cost. For example, 30 NonCash and 20 Cash cover a cost of 50 but
                    // not 51.
                    ulong uuHaveCash = (ulong)Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NonCash+(ulong)Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Cash;
                    ulong uuNeedCash = 0;
                    if (InheritItem != null)
                    {
                        uuNeedCash = (ulong)InheritItem.iCostCash;
                    }
                    //检查钻石
                    if (uuNeedCash > uuHaveCash)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("鑽石不足！", MSGCOLOR.Red);
                        return;
                    }
                    //發送裝備傳承
                    sdItemMsg.notifyItemInherit(sdUIDivineEquipInheritWnd.m_uuSrcDBID.ToString(), sdUIDivineEquipInheritWnd.m_uuDstDBID.ToString());
                    sdUIDivineEquipInheritWnd.bIsEquipInherit = true;
                    sdUILoading.ActiveSmallLoadingUI(true, 60.0f);
                }
                
            }
        }
        else if (gameObject.name == "InheritBackground")
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipInheritWnd != null)
            {
                sdUIDivineEquipWnd.m_SelfOpen = true;
                sdUIDivineEquipWnd.m_BagOpen = false;
                // The background and the close button of the inherit window close it in the same
                // way and restore the same flags.
                Singleton<sdUIDivineEquipControl>.Instance.CloseFixedDivineEquip(sdUIDivineEquipControl.m_UIDivineEquipInheritWnd);
            }
        }
        else if (gameObject.name == "btnDEInheritClose")
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipInheritWnd != null)
            {
                sdUIDivineEquipWnd.m_SelfOpen = true;
                sdUIDivineEquipWnd.m_BagOpen = false;
                Singleton<sdUIDivineEquipControl>.Instance.CloseFixedDivineEquip(sdUIDivineEquipControl.m_UIDivineEquipInheritWnd);
            }
        } 
        #endregion

        #region UI子界面
        //子界面【進階】中的所需材料1及子界面【洗鍊】中的所需材料2
        else if (gameObject.name == "coststone")
        {
            // Each material slot opens a tip for an id held by sdDivineEquipMgr; coststone is
            // shared by the advanced and concise windows and shows stoneId. btn_sure hides the
            // open tip.
            ulong uuStone = Singleton<sdDivineEquipMgr>.Instance.stoneId;
            Singleton<sdUICharacter>.Instance.ShowTip(TipType.DivineEquipItem, uuStone, false, false, true, PanelType.Panel_None, false, true);
        }
        //子界面【進階】中的所需材料2
        else if (gameObject.name == "costAdv2")
        {
            ulong uuStone = Singleton<sdDivineEquipMgr>.Instance.advProtectSpellId;
            Singleton<sdUICharacter>.Instance.ShowTip(TipType.DivineEquipItem, uuStone, false, false, true, PanelType.Panel_None, false, true);
        }
        //子界面【洗鍊】中的所需材料1
        else if (gameObject.name == "costCc")
        {
            ulong uuStone = Singleton<sdDivineEquipMgr>.Instance.starDustId;
            Singleton<sdUICharacter>.Instance.ShowTip(TipType.DivineEquipItem, uuStone, false, false, true, PanelType.Panel_None, false, true);
        }
        //子界面【洗鍊】中的所需材料2
        else if (gameObject.name == "costCc2")
        {
            ulong uuStone = Singleton<sdDivineEquipMgr>.Instance.ccProtectSpellId;
            Singleton<sdUICharacter>.Instance.ShowTip(TipType.DivineEquipItem, uuStone, false, false, true, PanelType.Panel_None, false, true);
        }
        else if (gameObject.name == "btn_sure")
        {
            Singleton<sdUICharacter>.Instance.HideTip();
        }
        #endregion

        #region 神器说明界面
        else if (gameObject.name == "btnDivineEquipDescClose")
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipDescWnd)
            {
                // Only the main description close restores m_SelfOpen and m_BagOpen. The
                // decomposition, advanced and concise description closes only close their panel,
                // matching their open buttons, which never cleared m_SelfOpen.
                sdUIDivineEquipWnd.m_SelfOpen = true;
                sdUIDivineEquipWnd.m_BagOpen = false;
                Singleton<sdUIDivineEquipControl>.Instance.CloseFixedDivineEquip(sdUIDivineEquipControl.m_UIDivineEquipDescWnd);
            }
        }
        else if (gameObject.name == "btnDivineEquipDcpDescClose")
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipDcpDescWnd)
            {
                Singleton<sdUIDivineEquipControl>.Instance.CloseFixedDivineEquip(sdUIDivineEquipControl.m_UIDivineEquipDcpDescWnd);
            }
        }
        else if (gameObject.name == "btnDivineEquipAdvancedDescClose")
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipAdvancedDescWnd)
            {
                Singleton<sdUIDivineEquipControl>.Instance.CloseFixedDivineEquip(sdUIDivineEquipControl.m_UIDivineEquipAdvancedDescWnd);
            }
        }
        else if (gameObject.name == "btnDivineEquipConciseDescClose")
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipConciseDescWnd)
            {
                Singleton<sdUIDivineEquipControl>.Instance.CloseFixedDivineEquip(sdUIDivineEquipControl.m_UIDivineEquipConciseDescWnd);
            }
        } 
        #endregion
       
        #region 其它
        else if (gameObject.name == "btn_buyCcprotect")
        {
            // BuyCCProtect runs only if the player presses OK on this dialog.
            Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("是否購買洗練保護符？", BuyCCProtect, null, 0, -710.0f);
        }
        #endregion
    }
    #endregion
    /// <summary>
    /// Scans m_aNormalProducts in order for a product whose config ItemId is 900004 and whose
    /// EnableBuyCount is above zero. On a match it opens the batch purchase panel for quantity 1,
    /// with OnBuyCCProtectSuccess as the success callback. iProdId stays 0 when nothing matches,
    /// and then the sold-out message is shown instead.
    /// </summary>
    private void BuyCCProtect()
    {
        int iProdId = 0;
        for (int i=0;i<Singleton<sdMallManager>.Instance.m_aNormalProducts.Count;i++)
        {
            int uuProdId = (int)Singleton<sdMallManager>.Instance.m_aNormalProducts[i];
            sdHashtable item = sdConfDataMgr.Instance().GetShopProduct(uuProdId);
            // A product id with no config entry ends the whole search at once, with no message and
            // no panel, even if a later product would match.
            if (item == null)
            {
                return;
            }
            if ((int)item["ItemId"] == 900004)//900004==洗練保護符
            {
                if (Singleton<sdMallManager>.Instance.EnableBuyCount(uuProdId) > 0)
                {
                    // The value kept is the ItemId read from the config entry, and that value is
                    // what ActiveBatchPanel receives.
                    iProdId = (int)item["ItemId"];
                    break;
                }
            }
        }
        if (iProdId == 0)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("洗練保護符已賣完！", MSGCOLOR.Yellow);
        }
        else
        {
            Singleton<sdMallManager>.Instance.ActiveBatchPanel(true, iProdId, 1, eShopType.eST_Mall, OnBuyCCProtectSuccess, null);
        }
    }
	/// <summary>
	/// After a successful purchase, the concise window's random cost panel is refreshed if that
	/// window is still open.
	/// </summary>
	public void OnBuyCCProtectSuccess()
	{
		if (sdUIDivineEquipControl.m_UIDivineEquipConciseWnd != null)
		{
			sdUIDivineEquipConciseWnd comp = (sdUIDivineEquipConciseWnd)sdUIDivineEquipControl.m_UIDivineEquipConciseWnd.GetComponent<sdUIDivineEquipConciseWnd>();
			//刷新神器洗練上面部分
			if (comp)
			{
				comp.ReflashDivineEquipConciseRandomCostsPnl();	
			}
		}
	}
    /// <summary>
    /// Confirm callback for decomposing an item of quility 3 or higher. It reads the bag's
    /// selection when OK is pressed and fills the expected returns only if that item still exists.
    /// It then raises the sale flag and sends the request whether or not the item was found.
    /// </summary>
    void OnSimpleSale()
    {
        if (sdUIDivineEquipControl.m_UIDivineEquipBagWnd != null)
        {
            sdUIDivineEquipBagWnd comp = (sdUIDivineEquipBagWnd)sdUIDivineEquipControl.m_UIDivineEquipBagWnd.GetComponent<sdUIDivineEquipBagWnd>();
            if (comp != null)
            {
                //【存資料，只為了斷線重連時，清空使用的】
                sdGameItem gi = Singleton<sdGameItemMgr>.Instance.getItem(comp.m_uuSelectDBID);
                if (gi != null)
                {
                    sdItemMsg.iDivineEquipStone = (int)Singleton<sdGameItemMgr>.Instance.GetDivineEquipSaleStoneExp(gi.templateID, gi.upLevel);
                    sdItemMsg.iDivineEquipStarDust = (int)Singleton<sdGameItemMgr>.Instance.GetDivineEquipSaleStarDustExp(comp.m_uuSelectDBID, gi.templateID, gi.upLevel);
                }
                //【发送出售信息】
                sdItemMsg.m_bBeginSaleDivineEquip = true;
                sdItemMsg.notifyProcessItem(comp.m_uuSelectDBID, 0);
            }
        }
    }

    /// <summary>
    /// Switches the inherit selection panel to the tab for position iIndex, or refuses the change.
    /// With m_iClickOfIcon 1 the rule uses iPosOfRightIcon, and with 2 it uses iPosOfLeftIcon. A
    /// stored position of 0 lets the tab switch freely; otherwise only that same position is
    /// accepted. Any other m_iClickOfIcon value does nothing.
    /// </summary>
    void CheckDivineEquipBagSelectPnlByPos(sdUIDivineEquipBagSelectWnd divineEquipBagSelectPnl,int iIndex)
    {
        if (divineEquipBagSelectPnl)
        {
            if (sdUIDivineEquipInheritWnd.m_iClickOfIcon == 1)
            {
                if (sdUIDivineEquipInheritWnd.iPosOfRightIcon == 0 )//如果左邊有選擇神器，則右邊的神器可以被選擇
                {
                    // A panel whose m_iTabIndex is -1 is left untouched.
                    if (divineEquipBagSelectPnl.m_iTabIndex != -1)
                    {
                        // The six ifs map iIndex to tab index iIndex minus 71; for example, 73
                        // becomes tab 2 with m_iEquipPos 73. An index outside 71 to 76 keeps the
                        // old tab and position, but the selection is still cleared and both
                        // refreshes still run.
                        if (iIndex == 71)
                        {
                            divineEquipBagSelectPnl.m_iTabIndex = 0;
                            divineEquipBagSelectPnl.m_iEquipPos = 71;
                        }
                        if (iIndex == 72)
                        {
                            divineEquipBagSelectPnl.m_iTabIndex = 1;
                            divineEquipBagSelectPnl.m_iEquipPos = 72;    
                        }
                        if (iIndex == 73)
                        {
                            divineEquipBagSelectPnl.m_iTabIndex = 2;
                            divineEquipBagSelectPnl.m_iEquipPos = 73;
                        }
                        if (iIndex == 74)
                        {
                            divineEquipBagSelectPnl.m_iTabIndex = 3;
                            divineEquipBagSelectPnl.m_iEquipPos = 74;
                        }
                        if (iIndex == 75)
                        {
                            divineEquipBagSelectPnl.m_iTabIndex = 4;
                            divineEquipBagSelectPnl.m_iEquipPos = 75;
                        }
                        if (iIndex == 76)
                        {
                            divineEquipBagSelectPnl.m_iTabIndex = 5;
                            divineEquipBagSelectPnl.m_iEquipPos = 76;
                        }
                        // The selection is cleared before both refreshes, so the list and the
                        // property panel show no chosen item.
                        divineEquipBagSelectPnl.m_uuSelectDBID = ulong.MaxValue;
                        divineEquipBagSelectPnl.ReflashDivineEquipList();
                        divineEquipBagSelectPnl.ReflashRightPropUI(); 
                    }
                }
                else//如果左邊有選擇神器,則右邊的只能是同一部位
                {
                    // When the position is fixed, a matching tab changes nothing. A different tab
                    // shows a yellow message and switches this button's own sdRadioButton off
                    // through Active(false).
                    if (iIndex != sdUIDivineEquipInheritWnd.iPosOfRightIcon)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("請選擇相同部位的神器！", MSGCOLOR.Yellow);
                        sdRadioButton rb = gameObject.GetComponent<sdRadioButton>();
                        rb.Active(false);
                        return;
                    }
                }
            }
            else if (sdUIDivineEquipInheritWnd.m_iClickOfIcon == 2)
            {
                // Mirror of the branch above, using iPosOfLeftIcon in place of iPosOfRightIcon.
                if (sdUIDivineEquipInheritWnd.iPosOfLeftIcon == 0)//如果右邊有選擇神器，則左邊的神器可以被選擇
                {
                    if (divineEquipBagSelectPnl.m_iTabIndex != -1)
                    {
                        if (iIndex == 71)
                        {
                            divineEquipBagSelectPnl.m_iTabIndex = 0;
                            divineEquipBagSelectPnl.m_iEquipPos = 71;
                        }
                        if (iIndex == 72)
                        {
                            divineEquipBagSelectPnl.m_iTabIndex = 1;
                            divineEquipBagSelectPnl.m_iEquipPos = 72;
                        }
                        if (iIndex == 73)
                        {
                            divineEquipBagSelectPnl.m_iTabIndex = 2;
                            divineEquipBagSelectPnl.m_iEquipPos = 73;
                        }
                        if (iIndex == 74)
                        {
                            divineEquipBagSelectPnl.m_iTabIndex = 3;
                            divineEquipBagSelectPnl.m_iEquipPos = 74;
                        }
                        if (iIndex == 75)
                        {
                            divineEquipBagSelectPnl.m_iTabIndex = 4;
                            divineEquipBagSelectPnl.m_iEquipPos = 75;
                        }
                        if (iIndex == 76)
                        {
                            divineEquipBagSelectPnl.m_iTabIndex = 5;
                            divineEquipBagSelectPnl.m_iEquipPos = 76;
                        }
                        divineEquipBagSelectPnl.m_uuSelectDBID = ulong.MaxValue;
                        divineEquipBagSelectPnl.ReflashDivineEquipList();
                        divineEquipBagSelectPnl.ReflashRightPropUI();

                    }
                    
                }
                else//如果右邊有選擇神器,則左邊的只能是同一部位
                {
                    // Same refusal as in the first branch, compared against iPosOfLeftIcon.
                    if (iIndex != sdUIDivineEquipInheritWnd.iPosOfLeftIcon)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("請選擇相同部位的神器！", MSGCOLOR.Yellow);
                        sdRadioButton rb = gameObject.GetComponent<sdRadioButton>();
                        rb.Active(false);
                        return;
                    }
                } 
            }
        }
    }
}
