/*
 * One script sits on many buttons of the rune (spell) screens, and the button's GameObject name
 * decides what a click does. Most actions reach a window through a static field on
 * sdUISpellControl and then GetComponent, and do nothing if either lookup returns null. Actions
 * that change items or rune level check the selection, bag space and currency first. Only then do
 * they send a request through sdItemMsg and show the small loading overlay. Decomposing a rune of
 * quality above 2 needs a confirmation dialog, whose OK callback is OnSimpleSale.
 */
using UnityEngine;

public class sdUISpellBtnClick : MonoBehaviour {
    void Awake()
    {

    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Compares gameObject.name against fixed strings in an if/else chain, so renaming a button in
    /// the scene silently disables its action here.
    /// </summary>
    void OnClick()
    {
        if (gameObject.name == "btnSpellClose")
        {
            Singleton<sdUISpellControl>.Instance.CloseSpell();
        }
        else if (gameObject.name == "btnShowAll")
        {
            // The rune window may not be open, so each access to a window field is guarded by a
            // null check before GetComponent.
            if (sdUISpellControl.m_UISpellWnd != null)
            {
                sdUISpellWnd rUI = sdUISpellControl.m_UISpellWnd.GetComponent<sdUISpellWnd>();
                if (rUI != null)
                {
                    rUI.m_FuwenEffect.SetActive(false);
                    // Selection is cleared and the effect hidden before the bag window opens with
                    // no item and index -1, so the bag opens with nothing preselected.
                    rUI.SetAllEquipUnSelected();
                    Singleton<sdUISpellControl>.Instance.ActiveSpellBagWnd(null, -1);
                }
            }
        }
        else if (gameObject.name == "btnFMT")
        {
            int mylevel = Singleton<sdGlobalDatabase>.Instance.mainChar.Level;
            int openLevel = sdConfDataMgr.Instance().GetSystemOpenLevel(1007);    //获取进入系统的等级
            // The player's level is compared against the configured open level for system 1007.
            // For example, level 20 against an open level of 25 only shows the yellow message, and
            // the screen stays open.
            if (mylevel < openLevel)
            {
                string szTestStr = string.Format("角色需要達到{0}級才能進入該系統！", openLevel);
                Singleton<sdUICharacter>.Instance.ShowMsgLine(szTestStr, MSGCOLOR.Yellow);
            }
            else
            {
                // The rune screen is closed before the activity card for the same system code
                // opens.
                Singleton<sdUISpellControl>.Instance.CloseSpell();
                sdUIActCard.OnClickActCard(1007);  //符文的系统代码是1007
            }
        }
        else if (gameObject.name == "btnEat")
        {
            // The select window opens first; the rune effect is then hidden only if the rune
            // window is still present.
            Singleton<sdUISpellControl>.Instance.ActiveSpellSelectWnd(null);
            if (sdUISpellControl.m_UISpellWnd != null)
            {
                sdUISpellWnd rUI = sdUISpellControl.m_UISpellWnd.GetComponent<sdUISpellWnd>();
                if (rUI != null)
                {
                    rUI.m_FuwenEffect.SetActive(false);
                }
            }
        }
        else if (gameObject.name == "btnSpellBagClose")
        {
            Singleton<sdUISpellControl>.Instance.CloseSpellBag();
        }
        else if (gameObject.name == "btnStrong")
        {
            if (sdUISpellControl.m_UISpellBagWnd != null)
            {
                sdUISpellBagWnd rUI = sdUISpellControl.m_UISpellBagWnd.GetComponent<sdUISpellBagWnd>();
                if (rUI != null)
                {
                    // ulong.MaxValue in m_uuSelectDBID is treated as "nothing selected". With no
                    // equipped item and no selection, a prompt is shown and no window opens.
                    if (rUI.m_EquipItem == null && rUI.m_uuSelectDBID == ulong.MaxValue)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("請選擇要強化的符文！", MSGCOLOR.Yellow);
                        return;
                    }
                    // With only a bag selection, that id is upgraded. With both an equipped item
                    // and a selection, the equipped id is used when the two match and the
                    // selection otherwise. The remaining case, an equipped item with no selection,
                    // falls to the error message.
                    if (rUI.m_EquipItem == null && rUI.m_uuSelectDBID != ulong.MaxValue)
                    {
                        Singleton<sdUISpellControl>.Instance.ActiveSpellUpWnd(null, rUI.m_uuSelectDBID);
                    }
                    else if (rUI.m_EquipItem != null && rUI.m_uuSelectDBID != ulong.MaxValue)
                    {
                        if (rUI.m_EquipItem.instanceID == rUI.m_uuSelectDBID)
                        {
                            Singleton<sdUISpellControl>.Instance.ActiveSpellUpWnd(null, rUI.m_EquipItem.instanceID);
                        }
                        else
                        {
                            Singleton<sdUISpellControl>.Instance.ActiveSpellUpWnd(null, rUI.m_uuSelectDBID);
                        }
                    }
                    else
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("符文系統未知錯誤！", MSGCOLOR.Yellow);
                        return;
                    }
                }
            }
        }
        else if (gameObject.name == "btnEquip")
        {
            if (sdUISpellControl.m_UISpellBagWnd != null)
            {
                sdUISpellBagWnd rUI = sdUISpellControl.m_UISpellBagWnd.GetComponent<sdUISpellBagWnd>();
                if (rUI != null)
                {
                    // Set only on the paths that put a rune on, so the equip animation below plays
                    // for equipping and never for taking one off.
                    bool bIsSpellSelected = false;
                    // The same sentinel rules as the strengthen button decide whether to equip the
                    // selection, unequip the equipped rune, or report an error.
                    if (rUI.m_EquipItem == null && rUI.m_uuSelectDBID == ulong.MaxValue)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("請選擇要鑲嵌的符文！", MSGCOLOR.Yellow);
                        return;
                    }
                    if (rUI.m_EquipItem == null && rUI.m_uuSelectDBID != ulong.MaxValue)
                    {
                        // The second argument follows the inline comments: 1 puts the rune on and
                        // 0 takes it off.
                        sdItemMsg.notifyEquipItem(rUI.m_uuSelectDBID, 1);
                        bIsSpellSelected = true;
                    }
                    else if (rUI.m_EquipItem != null && rUI.m_uuSelectDBID != ulong.MaxValue)
                    {
                        // A selection equal to the equipped item means the player chose the worn
                        // rune, so the click takes it off. Before that, both the general bag count
                        // and the rune count must leave room for it.
                        if (rUI.m_EquipItem.instanceID == rUI.m_uuSelectDBID)
                        {
                            // 取消穿戴
                            // 包裹中物品是否已满
                            if (Singleton<sdGameItemMgr>.Instance.GetBagItemCount() >=
                                Singleton<sdGameItemMgr>.Instance.maxBagNum)
                            {
                                Singleton<sdUICharacter>.Instance.ShowMsgLine("背包物品數量過多,請先處理！", MSGCOLOR.Yellow);
                                return;
                            }
                            //判断背包符文数量是否满了
                            if (Singleton<sdGameItemMgr>.Instance.GetBagSpellItemCount() >= 200)
                            {
                                Singleton<sdUICharacter>.Instance.ShowMsgLine("背包符文數量過多,請先處理！", MSGCOLOR.Yellow);
                                return;
                            }
                            sdItemMsg.notifyEquipItem(rUI.m_EquipItem.instanceID, 0);
                        }
                        else          // 穿戴符文
                        {
                            sdItemMsg.notifyEquipItem(rUI.m_uuSelectDBID, 1);
                            bIsSpellSelected = true;
                        }
                    }
                    else
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("符文系統未知錯誤！", MSGCOLOR.Yellow);
                        return;
                    }
                    // The bag window is closed on every path that sent an equip request. The rUI
                    // reference taken earlier is still read afterwards for the selected id.
                    Singleton<sdUISpellControl>.Instance.CloseSpellBag();
                    if (bIsSpellSelected == true)
                    {
                        if (rUI.m_uuSelectDBID != ulong.MaxValue)
                        {
                            // The item is looked up again by id to get its equipPos, which selects
                            // the slot where the rune window plays its animation.
                            sdGameItem item = Singleton<sdGameItemMgr>.Instance.getItem(rUI.m_uuSelectDBID);
                            if (item != null)
                            {
                                if (sdUISpellControl.m_UISpellWnd != null)
                                {
                                    sdUISpellWnd uiSpellWnd = sdUISpellControl.m_UISpellWnd.GetComponent<sdUISpellWnd>();
                                    if (uiSpellWnd != null)
                                    {
                                        // 这里播放穿戴符文的特效
                                        uiSpellWnd.OnPlaySpellEquipAnm(item.equipPos);
                                    }
                                }
                            }
                        }
                    }
                    // The loading overlay is shown after every equip or unequip request. An early
                    // return above skips both the request and the overlay.
                    sdUILoading.ActiveSmallLoadingUI(true, 60f);

                }
            }

        }
        else if (gameObject.name == "btnSimpleSale")
        {
            if (sdUISpellControl.m_UISpellBagWnd != null)
            {
                sdUISpellBagWnd rUI = sdUISpellControl.m_UISpellBagWnd.GetComponent<sdUISpellBagWnd>();
                if (rUI != null)
                {
                    // Decomposing needs a selection, and an equipped rune is refused before any
                    // item lookup.
                    if (rUI.m_uuSelectDBID == ulong.MaxValue)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("請選擇要分解的符文！", MSGCOLOR.Yellow);
                        return;
                    }
                    if (Singleton<sdGameItemMgr>.Instance.IsItemEquipped(rUI.m_uuSelectDBID))
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("不能分解已經裝備的符文！", MSGCOLOR.Yellow);
                        return;
                    }
                    // iSpellJinhua is reset before the lookup so a value from an earlier decompose
                    // is not carried into this one.
                    sdItemMsg.iSpellJinhua = 0;
                    sdGameItem item = Singleton<sdGameItemMgr>.Instance.getItem(rUI.m_uuSelectDBID);
                    if (item != null)
                    {
                        // Locked runes stop here with a configured message, so neither the direct
                        // path nor the confirmation dialog is reached.
                        if (item.isLock)
                        {
                            Singleton<sdUICharacter>.Instance.ShowOkMsg(sdConfDataMgr.Instance().GetShowStr("spelllock"), null, false, 0, true);
                            return;
                        }

                        // Quality 2 or lower is decomposed at once. It stores the expected essence
                        // from template and upgrade level, raises m_bBeginSaleSpell, and sends
                        // process type 0. Higher quality asks first, and OnSimpleSale does the
                        // same work on confirm.
                        if (item.quility <= 2)
                        {
                            sdItemMsg.iSpellJinhua = (int)Singleton<sdGameItemMgr>.Instance.GetSpellSaleExp(item.templateID, item.upLevel);
                            sdItemMsg.m_bBeginSaleSpell = true;
                            sdItemMsg.notifyProcessItem(rUI.m_uuSelectDBID, 0);       //0回收类型
                        }
                        else
                        {
                            Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("是否要分解該符文？", OnSimpleSale, null, 0, -710f);
                        }
                    }
                }
            }
        }
        else if (gameObject.name == "btnSpellSelectClose")
        {
            Singleton<sdUISpellControl>.Instance.CloseSpellSelect();
        }
        else if (gameObject.name == "btnWhite")
        {
            // The four select-window buttons only forward to matching handlers on
            // sdUISpellSelectWnd, so their logic lives in that window.
            if (sdUISpellControl.m_UISpellSelectWnd != null)
            {
                sdUISpellSelectWnd childUI = sdUISpellControl.m_UISpellSelectWnd.GetComponent<sdUISpellSelectWnd>();
                if (childUI != null)
                {
                    childUI.OnBtnWhiteClick();
                }
            }
        }
        else if (gameObject.name == "btnGreen")
        {
            if (sdUISpellControl.m_UISpellSelectWnd != null)
            {
                sdUISpellSelectWnd childUI = sdUISpellControl.m_UISpellSelectWnd.GetComponent<sdUISpellSelectWnd>();
                if (childUI != null)
                {
                    childUI.OnBtnGreenClick();
                }
            }
        }
        else if (gameObject.name == "btnBlue")
        {
            if (sdUISpellControl.m_UISpellSelectWnd != null)
            {
                sdUISpellSelectWnd childUI = sdUISpellControl.m_UISpellSelectWnd.GetComponent<sdUISpellSelectWnd>();
                if (childUI != null)
                {
                    childUI.OnBtnBlueClick();
                }
            }
        }
        else if (gameObject.name == "btnSale")
        {
            if (sdUISpellControl.m_UISpellSelectWnd != null)
            {
                sdUISpellSelectWnd childUI = sdUISpellControl.m_UISpellSelectWnd.GetComponent<sdUISpellSelectWnd>();
                if (childUI != null)
                {
                    childUI.OnBtnSaleClick();
                }
            }
        }
        else if (gameObject.name == "btnSpellUpClose")
        {
            Singleton<sdUISpellControl>.Instance.CloseSpellUp();
        }
        else if (gameObject.name == "btnUp")
        {
            // A static flag blocks a second upgrade request while one is pending. It is set just
            // after the request below is sent.
            if (sdUISpellUpWnd.bIsSpellUp == true)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("您正在強化符文！", MSGCOLOR.Red);
                return;
            }
            if (sdUISpellControl.m_UISpellUpWnd != null)
            {
                sdUISpellUpWnd rUI = sdUISpellControl.m_UISpellUpWnd.GetComponent<sdUISpellUpWnd>();
                // Needs an open upgrade window holding a real item id, not the ulong.MaxValue
                // sentinel. Otherwise the click does nothing, without a message.
                if (rUI != null && rUI.m_uuDBID != ulong.MaxValue)
                {
                    sdGameItem rItem = Singleton<sdGameItemMgr>.Instance.getItem(rUI.m_uuDBID);
                    if (rItem == null)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("符文模板信息不存在！", MSGCOLOR.Yellow);
                        return;
                    }
                    // Integer division caps the upgrade level at half the character level, rounded
                    // down. A level 15 character gets 7, so a rune already at +7 is refused.
                    int maxUpLevel = Singleton<sdGlobalDatabase>.Instance.mainChar.Level / 2;
                    if (rItem.upLevel >= maxUpLevel)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("符文強化等級不可超過主角等級的1/2！", MSGCOLOR.Yellow);
                        return;
                    }
                    // The config row for the next level (upLevel + 1) is fetched; a null row means
                    // no further level exists.
                    sdHashtable myhash = sdConfDataMgr.Instance().GetRuneItemUp(rItem.templateID, rItem.upLevel + 1);
                    if (myhash == null)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("該符文已強化到最高等級！", MSGCOLOR.Yellow);
                        return;
                    }
                        
                    ulong uiJinhuaMoney = (ulong)Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NewCoin2;
                    ulong uiNonMoneyFree = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NonMoney;
                    // Both costs are parsed from the config row as ulong. ulong.Parse throws if a
                    // value is missing, negative or not an integer string.
                    ulong ARuneExpCost = ulong.Parse(myhash["UpRuneCost"].ToString());
                    ulong NonMoneyCost = ulong.Parse(myhash["UpMoney"].ToString());
                    // Essence is checked before money, so when both are short only the essence
                    // message appears.
                    if (ARuneExpCost > uiJinhuaMoney)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("符文精華不足！", MSGCOLOR.Red);
                        return;
                    }
                    if (NonMoneyCost > uiNonMoneyFree)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("金錢不足！", MSGCOLOR.Red);
                        return;
                    }
                    // The item id is sent as a string with fixed extra arguments 3 and 0. The
                    // in-progress flag and loading overlay are set only after this call.
                    sdItemMsg.notifyItemUp(rUI.m_uuDBID.ToString(), null, 3, 0);
                    sdUISpellUpWnd.bIsSpellUp = true;
                    sdUILoading.ActiveSmallLoadingUI(true, 60f);
                }
            }
        }
        else if (gameObject.name == "btnDesc")
        {
            if (sdUISpellControl.m_UISpellWnd != null)
            {
                sdUISpellWnd rUI = sdUISpellControl.m_UISpellWnd.GetComponent<sdUISpellWnd>();
                if (rUI != null)
                {
                    // The rune effect is hidden while the description window is shown and turned
                    // back on when that window closes.
                    rUI.m_FuwenEffect.SetActive(false);
                }
            }
            Singleton<sdUISpellControl>.Instance.ActiveSpellDescWnd(null);
        }
        else if (gameObject.name == "spellDescClose")
        {
            Singleton<sdUISpellControl>.Instance.CloseSpellDesc();
            if (sdUISpellControl.m_UISpellWnd != null)
            {
                sdUISpellWnd rUI = sdUISpellControl.m_UISpellWnd.GetComponent<sdUISpellWnd>();
                if (rUI != null)
                {
                    rUI.m_FuwenEffect.SetActive(true);
                }
            }
        }
        else if (gameObject.name == "spellSapDropClose")
        {
            Singleton<sdUISpellControl>.Instance.CloseSpellSapDrop();
        }
        else if( gameObject.name == "btnRankInfoSpellBagClose") 
        {
            // Closing the ranking rune bag hides the spell info in the role tip window, passing
            // false and the ulong.MaxValue sentinel as the id.
            Singleton<sdUICharacter>.Instance.roleTipWnd.GetComponent<sdRoleTipWnd>().ShowSpellInfo( false , ulong.MaxValue);
        }
    }

    //符文分解回调
    void OnSimpleSale()
    {
        // Runs as the OK callback of the confirmation dialog. It reads the bag window's current
        // selection at that moment, and it relies on the lock and equipped checks already done in
        // OnClick.
        if (sdUISpellControl.m_UISpellBagWnd != null)
        {
            sdUISpellBagWnd rUI = sdUISpellControl.m_UISpellBagWnd.GetComponent<sdUISpellBagWnd>();
            if (rUI != null)
            {
                sdItemMsg.iSpellJinhua = 0;
                sdGameItem item = Singleton<sdGameItemMgr>.Instance.getItem(rUI.m_uuSelectDBID);
                if (item != null)
                {
                    // If the item can no longer be found, iSpellJinhua stays 0, yet the decompose
                    // request is still sent for the selected id.
                    sdItemMsg.iSpellJinhua = (int)Singleton<sdGameItemMgr>.Instance.GetSpellSaleExp(item.templateID, item.upLevel);
                }
                sdItemMsg.m_bBeginSaleSpell = true;
                sdItemMsg.notifyProcessItem(rUI.m_uuSelectDBID, 0);       //0回收类型
            }
        }
    }
}
