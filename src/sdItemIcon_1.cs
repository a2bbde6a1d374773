/*
 * Displays one item slot in the game's NGUI windows and reacts to taps on it. SetInfo takes an
 * item id, resolves it through sdGameItemMgr (bag, settlement temporaries, role-tip or pet items)
 * and sdConfDataMgr templates, and fills the icon, quality frame, stars, count, upgrade and name
 * widgets. OnClick branches on panelType and opens tips or drives the fashion, gem and item-make
 * windows that sdUICharacter owns. OnClick relies on state that SetInfo and SetSelect store
 * earlier (itemId, isPet, needNum, isSelect, fashionUid), so those calls must come before a click
 * can do anything useful. Update and OnPress add a pulsing scale for the pending enchant pick and
 * a long-press fashion tip, and Awake/OnDestroy keep the instance registered with sdIconMgr.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// SetInfo uses icon and count without null checks, so every slot prefab needs both assigned. The
/// other widgets are tested for null on many, but not all, paths.
/// </summary>
public class sdItemIcon_1 : MonoBehaviour
{
    // Token: 0x06003B7C RID: 15228 RVA: 0x001FF450 File Offset: 0x001FD650
    private void OnSetAtlas(ResLoadParams param, UnityEngine.Object obj)
    {
        // Callback for the asynchronous item-atlas load that SetInfo starts, so it can run after
        // this component has been destroyed. Unity's overloaded equality makes a destroyed
        // component compare equal to null, and the method then returns without touching widgets.
        if (this == null)
        {
            return;
        }
        // The loader passes a plain UnityEngine.Object. Anything other than a UIAtlas becomes null
        // through the as-cast and leaves the current atlas in place.
        UIAtlas uiatlas = obj as UIAtlas;
        if (uiatlas != null && this.icon != null)
        {
            this.icon.atlas = uiatlas;
        }
    }

    // Token: 0x06003B7D RID: 15229 RVA: 0x001FF49C File Offset: 0x001FD69C
    private void OnSetBookAtlas()
    {
        // Completion callback for LoadBuffAtlas. SetInfo requests the buff atlas only when it is
        // not yet loaded, and pet-book icons take their sprites from it.
        if (this.icon != null)
        {
            this.icon.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().BuffAtlas;
        }
    }

    // Token: 0x06003B7F RID: 15231 RVA: 0x001FF4CD File Offset: 0x001FD6CD
    private void Awake()
    {
        // Pairs with the Remove call in OnDestroy, so the manager keeps this instance from Awake
        // until destruction.
        Singleton<sdIconMgr>.Instance.Register(this);
    }

    // Token: 0x06003B80 RID: 15232 RVA: 0x001FF4DA File Offset: 0x001FD6DA
    private void OnDestroy()
    {
        // The manager object may already be gone while a scene unloads. Unity's bool conversion on
        // the instance covers that case, so Remove is called only on a live manager.
        if (Singleton<sdIconMgr>.Instance)
        {
            Singleton<sdIconMgr>.Instance.Remove(this);
        }
    }

    // Token: 0x06003B81 RID: 15233 RVA: 0x001FF4F4 File Offset: 0x001FD6F4
    private void OnGemOff()
    {
        // Confirmation handler that OnClick sets up when an already selected entry is clicked in
        // the item-select panel. gemIndex is the zero-based hole stored by the GemSet branch. When
        // it is negative, no off request is sent and only the select window closes.
        if (Singleton<sdGameItemMgr>.Instance.gemIndex >= 0)
        {
            sdItemMsg.notifyGemOff(Singleton<sdGameItemMgr>.Instance.gemIndex, Singleton<sdGameItemMgr>.Instance.upItem.instanceID);
        }
        
        Singleton<sdUICharacter>.Instance.HideSelectWnd();
        
    }

    // Token: 0x06003B82 RID: 15234 RVA: 0x001FF548 File Offset: 0x001FD748
    private void SelectGemSet()
    {
        // Select-window callback registered by OnClick's GemSet branch. Only the first key of the
        // selection is read, so choosing several entries still mounts a single gem.
        Dictionary<ulong, int> selectList = Singleton<sdUICharacter>.Instance.GetSelectList();
        IEnumerator enumerator = selectList.Keys.GetEnumerator();
        if (enumerator.MoveNext())
        {
            // ulong.MaxValue marks an empty pick. The comparison goes through the decimal string
            // form, which matches exactly when the numeric values match.
            if (enumerator.Current.ToString() != ulong.MaxValue.ToString())
            {
                // Stamps the time that OnClick's GemSet branch checks. Another gem-select window
                // for a hole is refused until more than two seconds have passed.
                sdRoleWnd_1.lastMergeTime = Time.realtimeSinceStartup;
                // For a valid hole, the off request for that hole and item is sent before the on
                // request carrying the chosen gem's id.
                if (Singleton<sdGameItemMgr>.Instance.gemIndex >= 0)
                {
                    sdItemMsg.notifyGemOff(Singleton<sdGameItemMgr>.Instance.gemIndex, Singleton<sdGameItemMgr>.Instance.upItem.instanceID);
                }
                sdItemMsg.notifyGemOn(Singleton<sdGameItemMgr>.Instance.gemIndex, Singleton<sdGameItemMgr>.Instance.upItem.instanceID, (ulong)enumerator.Current);
            }
        }
    }

    // Token: 0x06003B83 RID: 15235 RVA: 0x001FF628 File Offset: 0x001FD828
    public void SelectGemMerge()
    {
        // Select-window callback for the gem-merge input slot. selGemList is cleared first, so it
        // reflects only the current selection and never entries from an earlier pick.
        Singleton<sdGameItemMgr>.Instance.selGemList.Clear();
        Dictionary<ulong, int> selectList = Singleton<sdUICharacter>.Instance.GetSelectList();
        if (selectList != null)
        {
            foreach (KeyValuePair<ulong, int> pair in selectList)
            {
                ulong key = pair.Key;
                // Tallies the selected key in selGemList: it increments an existing entry,
                // otherwise it adds the key with a count of 1.
                if (Singleton<sdGameItemMgr>.Instance.selGemList.ContainsKey(key))
                {
                    Dictionary<ulong, int> selGemList = Singleton<sdGameItemMgr>.Instance.selGemList;
                    selGemList[key]++;
                }
                else
                {
                    Singleton<sdGameItemMgr>.Instance.selGemList.Add(key, 1);
                }
                // The chain is bag instance, then its template, then the gem-level row for the
                // template's Level, from which the per-merge cost is read.
                sdGameItem item = Singleton<sdGameItemMgr>.Instance.getItem(key);
                sdItemProperty itemById = sdConfDataMgr.Instance().GetItemById(item.templateID);
                sdHashtable gemLevel = sdConfDataMgr.Instance().GetGemLevel(itemById.Level);
                // The table value is unboxed straight to int, so it must be stored as a boxed int.
                // Any other boxed numeric type makes the cast throw InvalidCastException.
                int iValue = (int)gemLevel["HoleMergeMoney"];
                // Three gems make one merge, so the number of merges is count / 3, rounded down
                // and capped at 10000. For example, 10 gems give 3 merges, and the second money
                // label shows iValue * 3.
                int mergeTimes = item.count / 3;
                if (mergeTimes > 10000)
                {
                    mergeTimes = 10000;
                }
                // The money labels and SetInfo run once per selected entry. With several entries,
                // the last one enumerated is what stays on screen.
                Singleton<sdUICharacter>.Instance.SetGemMergeMoney(iValue.ToString(), (iValue * mergeTimes).ToString());
                this.SetInfo(key);
            }
        }
    }

    // Token: 0x06003B84 RID: 15236 RVA: 0x001FF750 File Offset: 0x001FD950
    private void CancelTransform()
    {
        // Confirm handler for the FTransformHaddressed branch of OnClick. It walks the saved
        // transform items and sends a cancel request for each one whose subClass equals
        // m_lastTransformType at the moment the dialog is confirmed. The position in the request
        // is converted by TransformPosInHeaderproto.
        FashionWnd_2 component = Singleton<sdUICharacter>.Instance.fashionWnd.GetComponent<FashionWnd_2>();
        foreach (DictionaryEntry dictionaryEntry in component.m_saveFashionforTransform)
        {
            sdGameItem item = (sdGameItem)dictionaryEntry.Value;
            if (item.subClass == component.m_lastTransformType)
            {
                sdActGameMsg.OnMessage_CSID_AVATAR_TRANSFER_CANCEL_REQ(component.TransformPosInHeaderproto(component.m_lastTransformType), item.instanceID);
            }
        }
    }

    // Token: 0x06003B85 RID: 15237 RVA: 0x001FF7E4 File Offset: 0x001FD9E4
    public void OnClick()
    {
        // NGUI click handler written as one long dispatch on panelType. Each fashion-window panel
        // is handled and returns early. Then come empty slots, ignored ids and the gem panels, and
        // only the remaining panels reach the shared item lookup and tip display at the end.
        // Adding a panel type means placing its branch before the fall-through section.
        if (panelType == PanelType.Panel_NoTips)
        {
            return;
        }
        // Gem-merge-select slots ignore clicks entirely; the select list is read from
        // sdUICharacter by SelectGemMerge instead.
        if (panelType == PanelType.Panel_GemMergeSelect)
        {
            return;
        }
        if (panelType == PanelType.Panel_BuffItem)
        {
            // Buff-item slots show the pet-book tip only for a positive petBookId; zero or
            // negative drops the click. The id is widened to ulong through long.
            if (petBookId <= 0)
            {
                return;
            }
            Singleton<sdUICharacter>.Instance.ShowTip(TipType.PetBook, (ulong)((long)petBookId), false, false, true, PanelType.Panel_None, false, true);
            return;
        }
        else
        {
            if (panelType == PanelType.Panel_PetDrug)
            {
                // SelectItem is called only when the clicked index differs from the window's
                // current m_selectIndex, so clicking the already selected drug does nothing.
                if (Singleton<sdUICharacter>.Instance.petDrugWnd != null)
                {
                    sdPetDrugWnd component = Singleton<sdUICharacter>.Instance.petDrugWnd.GetComponent<sdPetDrugWnd>();
                    if (component != null && component.m_selectIndex != index)
                    {
                        component.SelectItem(index);
                    }
                }
                return;
            }
            if (panelType == PanelType.Panel_FMerge)
            {
                // On an FMerge panel, the child named "merger" is the merger slot. Every other
                // child is an itemN slot, handled in the else branch further down.
                if (base.gameObject.name == "merger")
                {
                    ulong itemid = 0;
                    // An empty result means no merger is owned. That starts the purchase flow
                    // instead of opening the merger select window.
                    Hashtable fashionMerger = Singleton<sdGameItemMgr>.Instance.GetAllFashionMerger(1, -1);
                    if (fashionMerger.Count == 0)
                    {
                        if (Singleton<sdUICharacter>.Instance.fashionWnd != null)
                        {
                            FashionWnd_2 fashionWnd = Singleton<sdUICharacter>.Instance.fashionWnd.GetComponent<FashionWnd_2>();
                            if (fashionWnd != null)
                            {
                                FMergeSelectItemWnd_2 selectItemWnd = Singleton<sdUICharacter>.Instance.FMergeSelectItemWnd_2.GetComponent<FMergeSelectItemWnd_2>();
                                // With exactly two fashions chosen, the needed merger can be
                                // worked out from them. Any other count shows only the generic buy
                                // prompt.
                                if (selectItemWnd.lst.Count == 2)
                                {
                                    sdGameItem firstItem = Singleton<sdGameItemMgr>.Instance.getItem(selectItemWnd.lst[0]);
                                    sdGameItem secondItem = Singleton<sdGameItemMgr>.Instance.getItem(selectItemWnd.lst[1]);
                                    // Candidate merger ids come from both items' qualities and the
                                    // first item's subClass. An empty list means the pair cannot
                                    // be merged, and a yellow message line appears.
                                    List<int> merger = sdConfDataMgr.Instance().GetMerger(firstItem.quility, secondItem.quility, firstItem.subClass);
                                    if (merger.Count == 0)
                                    {
                                        Singleton<sdUICharacter>.Instance.ShowMsgLine("該時裝組合不能合成！", MSGCOLOR.Yellow);
                                        return;
                                    }
                                    // A non-zero uid is a fitting merger already owned. It goes
                                    // straight into merge slot 2 instead of opening the shop.
                                    ulong lowerMerger = fashionWnd.GetFitLowerMerger(merger);
                                    if (lowerMerger != 0UL)
                                    {
                                        fashionWnd.SetMergeItem(2, lowerMerger);
                                        return;
                                    }
                                    // The ids are sorted ascending before the on-sale search. A
                                    // result of 0 means none can be bought, and a message line is
                                    // shown instead of the buy tip.
                                    merger.Sort();
                                    int mergerId = fashionWnd.BestMergerInSale(merger);
                                    if (mergerId == 0)
                                    {
                                        Singleton<sdUICharacter>.Instance.ShowMsgLine("沒有可供購買的合成器！", MSGCOLOR.Yellow);
                                        return;
                                    }
                                    fashionWnd.ShowBuyMergerTips2(mergerId);
                                    return;
                                }
                                else
                                {
                                    fashionWnd.ShowBuyMergerTips();
                                }
                            }
                        }
                        return;
                    }
                    // When mergers are owned, the select window opens with this slot's merger
                    // instance id. If this slot's id does not resolve in the bag, 0 is passed.
                    sdGameItem mergerItem = Singleton<sdGameItemMgr>.Instance.getItem(this.itemId);
                    if (mergerItem != null)
                    {
                        itemid = mergerItem.instanceID;
                    }
                    Singleton<sdUICharacter>.Instance.ShowFMergeSelectWnd(true, itemid);
                    return;
                }
                else
                {
                    string name = base.gameObject.name;
                    // Item slots are named item1 and item2, and this arithmetic maps each to the
                    // other. item1 gives 1, then 0, then 1 + 1 % 2 = 2; item2 gives 2, then 1,
                    // then 1 + 2 % 2 = 1. A name without digits after its first four characters
                    // makes int.Parse throw.
                    int otherIndex = int.Parse(name.Substring(4));
                    otherIndex--;
                    otherIndex = 1 + (otherIndex + 1) % 2;
                    // Reads the partner slot's itemId from a sibling under the same parent, so the
                    // select window gets both this slot's item and the one beside it.
                    ulong itemId = base.gameObject.transform.parent.FindChild("item" + otherIndex.ToString()).GetComponent<sdItemIcon_1>().itemId;
                    ulong upItem = 0UL;
                    ulong clickItem = 0UL;
                    // Either id may fail to resolve in the bag, in which case 0 is passed for it.
                    sdGameItem gameItem = Singleton<sdGameItemMgr>.Instance.getItem(this.itemId);
                    if (gameItem != null)
                    {
                        upItem = gameItem.instanceID;
                    }
                    gameItem = Singleton<sdGameItemMgr>.Instance.getItem(itemId);
                    if (gameItem != null)
                    {
                        clickItem = gameItem.instanceID;
                    }
                    Singleton<sdUICharacter>.Instance.ShowFMergeSelectItemWnd(true, upItem, clickItem);
                    return;
                }
            }
            else
            {
                if (panelType == PanelType.Panel_FMergeSelect)
                {
                    GameObject selectWndObj = Singleton<sdUICharacter>.Instance.FMergeSelectWnd;
                    if (selectWndObj != null)
                    {
                        FMergeSelectWnd mergeSelectWnd = selectWndObj.GetComponent<FMergeSelectWnd>();
                        if (mergeSelectWnd != null)
                        {
                            string objName = base.gameObject.name;
                            // The slot number is the object name after its four-character prefix;
                            // for example, item3 gives 3.
                            int slot = int.Parse(objName.Substring(4));
                            mergeSelectWnd.SetInstanceID(slot);
                        }
                    }
                    return;
                }
                if (panelType == PanelType.Panel_FMergeSelectItem)
                {
                    // Clicks are ignored while m_bFMergeStart is set, and also when the fashion
                    // window object exists without its component. A missing fashion window object
                    // does not block the selection.
                    GameObject fashionWndObj = Singleton<sdUICharacter>.Instance.fashionWnd;
                    if (fashionWndObj != null)
                    {
                        FashionWnd_2 fashionWnd = fashionWndObj.GetComponent<FashionWnd_2>();
                        if (fashionWnd != null)
                        {
                            if (fashionWnd.m_bFMergeStart)
                            {
                                return;
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                    GameObject selectItemWndObj = Singleton<sdUICharacter>.Instance.FMergeSelectItemWnd_2;
                    if (selectItemWndObj != null)
                    {
                        FMergeSelectItemWnd_2 selectItemWnd = selectItemWndObj.GetComponent<FMergeSelectItemWnd_2>();
                        if (selectItemWnd != null)
                        {
                            string objName = base.gameObject.name;
                            // Same name parsing as the merge-select panel: the digits after the
                            // four-character prefix give the slot number.
                            int slot = int.Parse(objName.Substring(4));
                            selectItemWnd.SetInstanceID(slot);
                        }
                    }
                    return;
                }
                if (panelType == PanelType.Panel_FHandbook_Bag)
                {
                    // Handbook bag slots ask the handbook window to try this item on by its item
                    // id.
                    GameObject fashionHandbook = Singleton<sdUICharacter>.Instance.fashionHandbook;
                    if (fashionHandbook != null)
                    {
                        FashionHandbookWnd handbookWnd = fashionHandbook.GetComponent<FashionHandbookWnd>();
                        if (handbookWnd != null)
                        {
                            handbookWnd.TryTakeOn(this.itemId);
                        }
                    }
                    return;
                }
                if (panelType == PanelType.Panel_FTransformSelectItem)
                {
                    GameObject transformWndObj = Singleton<sdUICharacter>.Instance.FTransformSelectItemWnd_1;
                    if (transformWndObj != null)
                    {
                        FTransformSelectItemWnd_1 transformWnd = transformWndObj.GetComponent<FTransformSelectItemWnd_1>();
                        // nBtnType -1 means no body-part tab is chosen, and the click does
                        // nothing.
                        if (transformWnd != null && transformWnd.nBtnType != -1)
                        {
                            // The click proceeds only if the main character wears a fashion of the
                            // chosen part. The first match ends both the search and the method.
                            foreach (DictionaryEntry dictionaryEntry in Singleton<sdGlobalDatabase>.Instance.mainChar.fashionInfo)
                            {
                                sdGameItem item = (sdGameItem)dictionaryEntry.Value;
                                if (item.subClass == transformWnd.nBtnType)
                                {
                                    int slot;
                                    {
                                        string objName = base.gameObject.name;
                                        slot = int.Parse(objName.Substring(4));
                                        // SetInstanceID runs before the scroll-view lookup, so the
                                        // selection changes even when no matching itemN child is
                                        // found.
                                        transformWnd.SetInstanceID(slot);
                                    }
                                    Transform transform = transformWnd.scrollViewPanel.FindChild("item" + slot.ToString());
                                    if (transform != null)
                                    {
                                        Debug.Log("Transform itemId ===" + this.itemId);
                                        // An itemId of 0 keeps the selection but skips the
                                        // preview. Otherwise, the preview slot at
                                        // m_lastTransformType shows this item, its hint effect
                                        // child is switched on, the item's template id is tried
                                        // on, and the cost is recalculated.
                                        if (this.itemId != 0UL)
                                        {
                                            FashionWnd_2 fashionWnd = Singleton<sdUICharacter>.Instance.fashionWnd.GetComponent<FashionWnd_2>();
                                            fashionWnd.FTransform[fashionWnd.m_lastTransformType].SetInfo(this.itemId);
                                            fashionWnd.FTransform[fashionWnd.m_lastTransformType].gameObject.transform.FindChild("Fx_Tishi1Prefab").gameObject.SetActive(true);
                                            int templateID = Singleton<sdGameItemMgr>.Instance.getItem(this.itemId).templateID;
                                            fashionWnd.TryTakeOn((ulong)((long)templateID));
                                            fashionWnd.GetTransformCostMoney();
                                        }
                                    }
                                    return;
                                }
                            }
                            // Reached only after no worn fashion matched the chosen part.
                            Singleton<sdUICharacter>.Instance.ShowMsgLine("此部位沒有時裝，不能幻化！", MSGCOLOR.Yellow);
                        }
                    }
                    return;
                }
                if (panelType == PanelType.Panel_FTransformHaddressed)
                {
                    if (Singleton<sdUICharacter>.Instance.fashionWnd != null)
                    {
                        FashionWnd_2 fashionWnd = Singleton<sdUICharacter>.Instance.fashionWnd.GetComponent<FashionWnd_2>();
                        if (fashionWnd != null)
                        {
                            // GetEquipPosByname returns -1 for names that are not an equipment
                            // position, and the click ends silently in that case.
                            int equipPosByname = fashionWnd.GetEquipPosByname(base.gameObject.name);
                            if (equipPosByname != -1)
                            {
                                foreach (DictionaryEntry entry in Singleton<sdGlobalDatabase>.Instance.mainChar.fashionInfo)
                                {
                                    sdGameItem fashion = (sdGameItem)entry.Value;
                                    if (fashion.subClass == equipPosByname)
                                    {
                                        // Set the select window to this position type and refresh its items
                                        FTransformSelectItemWnd_1 transformWnd = Singleton<sdUICharacter>.Instance.FTransformSelectItemWnd_1.GetComponent<FTransformSelectItemWnd_1>();
                                        // Switches the select window to this part's tab and fills
                                        // it with that part's candidates before anything is
                                        // undone.
                                        transformWnd.SetRadioBtnStatus(equipPosByname); 
                                        transformWnd._RefreshItemsforTransform(equipPosByname); 
                                        // An enabled icon in this part's preview slot means the
                                        // part currently shows a transform. It is either a local
                                        // try-on or one already applied.
                                        bool iconEnabled = fashionWnd.FTransform[equipPosByname].gameObject.transform.FindChild("icon").GetComponent<UISprite>().enabled; 
                                        if(iconEnabled == true)
                                        {
                                            // A local try-on is undone without a server request:
                                            // the icon and fashion are reset, the try-on entry is
                                            // removed, and the list is refreshed again to reflect
                                            // the removal. An applied transform instead asks for
                                            // confirmation and goes through CancelTransform.
                                            if(fashionWnd.TransformTryOn.ContainsKey(equipPosByname)==true)
                                            {
                                                fashionWnd.ResetTransformPosIcon(equipPosByname);
                                                fashionWnd.ResetFashion(equipPosByname); 
                                                fashionWnd.TransformTryOn.Remove(equipPosByname); 
                                                transformWnd._RefreshItemsforTransform(equipPosByname); 
                                            }
                                            else
                                            {
                                                Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("你希望取消這個部位的幻化效果嗎？取消後若需恢復，需要重新幻化。", new sdMsgBox.OnConfirm(this.CancelTransform), null, 0, -710f);
                                            }
                                            // The cost is recomputed on both paths. On the
                                            // confirmation path this happens before the dialog is
                                            // answered.
                                            fashionWnd.GetTransformCostMoney();
                                        }
                                        return;
                                    }
                                }
                                Singleton<sdUICharacter>.Instance.ShowMsgLine("此部位沒有時裝，不能幻化！", MSGCOLOR.Yellow);
                            }
                        }
                    }
                    return;
                }
                if (panelType == PanelType.Panel_FEnchantsSelectItem)
                {
                    // Enchant-select clicks toggle this item as the pending enchant choice. The
                    // three cases are: already placed in the choose list, already pending while
                    // enchant mode is active, or a new pick.
                    FashionWnd_2 fashionWnd = Singleton<sdUICharacter>.Instance.fashionWnd.GetComponent<FashionWnd_2>();
                    if (fashionWnd.GetEnchantsChooseLst().Contains(itemId))
                    {
                        // Removing the item that sits in the new-item slot also resets the enchant
                        // font display by passing 0. Removing any other placed item only clears
                        // the pending uid.
                        if (itemId == fashionWnd.GetEnchantsItemNewUid())
                        {
                            fashionWnd.RemoveEnchantsChooseLst(itemId);
                            fashionWnd.ShowEnchantsFontsStatus(0);
                            fashionWnd.SetEnchantsItemUid(0);
                        }
                        else
                        {
                            fashionWnd.RemoveEnchantsChooseLst(itemId);
                            fashionWnd.SetEnchantsItemUid(0);
                        }
                    }
                    else
                    {
                        // Clicking the item that is already pending withdraws it and clears the
                        // pending uid.
                        if (fashionWnd.GetEnchantsActive() && fashionWnd.GetEnchantsItemUid() == itemId)
                        {
                            fashionWnd.RemoveEnchantsChooseLst(itemId);
                            fashionWnd.SetEnchantsItemUid(0);
                        }
                        else
                        {
                            // A new non-zero pick becomes pending and switches enchant mode on.
                            // Other icons' pulses are cancelled first, then this icon's pulse is
                            // started, which Update animates.
                            if (itemId != 0)
                            {
                                fashionWnd.SetEnchantsItemUid(itemId);
                                fashionWnd.SetEnchantsActive(true);
                                fashionWnd.CancelEnchantsScaleEffect();
                                SetIsNeedScaleEffect(true);
                            }
                        }
                    }
                    return;
                }
                else if (panelType == PanelType.Panel_FEnchantsItem)
                {
                    FashionWnd_2 fashionWnd = Singleton<sdUICharacter>.Instance.fashionWnd.GetComponent<FashionWnd_2>();
                    // Enchant target slots accept the pending item only while enchant mode is
                    // active. A visible "effect" child marks the slot as a valid target; otherwise
                    // a yellow message line refuses the placement.
                    if (fashionWnd.GetEnchantsActive())
                    {
                        if (base.gameObject.transform.FindChild("effect").gameObject.activeSelf)
                        {
                            // The item currently in this slot leaves the choose list before the
                            // pending one replaces it.
                            if (fashionWnd.GetEnchantsChooseLst().Contains(itemId))
                            {
                                fashionWnd.RemoveEnchantsChooseLst(itemId);
                            }
                            // "itemnew" is target slot 3 and also refreshes the fonts and frame.
                            // itemN slots map to N - 1, so item1 is slot 0.
                            if (base.transform.gameObject.name == "itemnew")
                            {
                                fashionWnd.SetEnchantsItem(3, fashionWnd.GetEnchantsItemUid());
                                fashionWnd.ShowEnchantsFontsStatus(fashionWnd.GetEnchantsItemUid());
                                fashionWnd.GetEnchantsFrameShow(fashionWnd.GetEnchantsItemUid());
                            }
                            else
                            {
                                fashionWnd.SetEnchantsItem(int.Parse(base.transform.gameObject.name.Substring(4)) - 1, fashionWnd.GetEnchantsItemUid());
                            }
                            // The pending uid is cleared after each placement, so every further
                            // placement needs a fresh pick.
                            fashionWnd.SetEnchantsItemUid(0);
                        }
                        else
                        {
                            Singleton<sdUICharacter>.Instance.ShowMsgLine("不能放入該欄位", MSGCOLOR.Yellow);
                        }
                    }
                    else
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("請點擊左側時裝", MSGCOLOR.Yellow);
                    }
                    return;
                }
                else if (this.itemId == 0UL && panelType != PanelType.Panel_GemSet && panelType != PanelType.Panel_GemMerge && panelType != PanelType.Panel_GemMergeSelect)
                {
                    if (panelType == PanelType.Panel_FEquip)
                    {
                        GameObject fashionWndObj = Singleton<sdUICharacter>.Instance.fashionWnd;
                        if (fashionWndObj != null)
                        {
                            FashionWnd_2 fashionWnd = fashionWndObj.GetComponent<FashionWnd_2>();
                            if (fashionWnd != null)
                            {
                                int equipPosByname = fashionWnd.GetEquipPosByname(base.gameObject.name);
                                if (equipPosByname != -1)
                                {
                                    if (fashionWnd.IsMallVisible())
                                    {
                                        fashionWnd.ShowFBag(equipPosByname);
                                    }
                                    else
                                    {
                                        fashionWnd.ShowFMall(equipPosByname);
                                    }
                                }
                            }
                        }
                    }
                    return;
                }

                // Ids listed in ignoreList get no response from this point on.
                if (this.ignoreList.Contains(itemId))
                {
                    return;
                }
                // On the item-select panel, isSelect (set through SetSelect) decides the action. A
                // selected entry asks to take the gem off with OnGemOff as the confirm handler; an
                // unselected one is added to the selection.
                if (panelType == PanelType.Panel_ItemSelect)
                {
                    if (this.isSelect)
                    {
                        sdMsgBox.OnConfirm onConfirm = new sdMsgBox.OnConfirm(this.OnGemOff);
                        Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(sdConfDataMgr.Instance().GetShowStr("GemOffConfirm"), onConfirm, null, 0, -710f);
                    }
                    else
                    {
                        Singleton<sdUICharacter>.Instance.AddSelectItem(this.itemId);
                    }
                    return;
                }
                // Gem holes use 1-based indexes and store a zero-based gemIndex; for example,
                // index 2 stores 1. The select window opens only when more than 2 seconds have
                // passed since SelectGemSet last sent requests; otherwise the click is swallowed.
                if (panelType == PanelType.Panel_GemSet && index > 0)
                {
                    if ((double)(Time.realtimeSinceStartup - sdRoleWnd_1.lastMergeTime) > 2.0)
                    {
                        Singleton<sdGameItemMgr>.Instance.gemIndex = this.index - 1;
                        sdGameItemMgr.GemChooseitemId = this.itemId;
                        Singleton<sdUICharacter>.Instance.ShowItemSelectWnd(SelectType.GemOn);
                        Singleton<sdUICharacter>.Instance.AddEventOnSelectWnd(new EventDelegate(new EventDelegate.Callback(this.SelectGemSet)));
                    }
                    return;
                }
                if (panelType == PanelType.Panel_GemMerge)
                {
                    // Index 0 is the merge input slot and opens the gem select window with
                    // SelectGemMerge as its callback. Other merge slots with no item ignore the
                    // click, and filled ones fall through to the tip code.
                    if (this.index == 0)
                    {
                        Singleton<sdUICharacter>.Instance.ShowItemSelectWnd(SelectType.GemMerge);
                        Singleton<sdUICharacter>.Instance.AddEventOnSelectWnd(new EventDelegate(new EventDelegate.Callback(this.SelectGemMerge)));
                        return;
                    }
                    if (this.itemId == 0UL)
                    {
                        return;
                    }
                }
                // Same resolution order as SetInfo: role-tip items on that panel, otherwise bag
                // items, then settlement temporaries, then pet items.
                sdGameItem gameItem = null;
                if (panelType == PanelType.Panel_RoleTipItem)
                {
                    gameItem = Singleton<sdGameItemMgr>.Instance.GetRoleTipItem(this.itemId);
                }
                else
                {
                    gameItem = Singleton<sdGameItemMgr>.Instance.getItem(this.itemId);
                    // Settlement panels can show items that are not in the bag. They are matched
                    // by instanceID in tempItemList with a linear scan that stops at the first
                    // hit.
                    if (gameItem == null && panelType == PanelType.Panel_Jiesuan)
                    {
                        int j = 0;
                        int count = Singleton<sdGameItemMgr>.Instance.tempItemList.Count;
                        while (j < count)
                        {
                            sdGameItem tempItem = Singleton<sdGameItemMgr>.Instance.tempItemList[j];
                            if (tempItem.instanceID == this.itemId)
                            {
                                gameItem = tempItem;
                                break;
                            }
                            j++;
                        }
                    }
                    if (gameItem == null)
                    {
                        // A resolved pet item always ends the click here. itemClass 100 gets the
                        // pet-equipment tip, itemClass 101 with subClass 6 gets the pet-book tip,
                        // and any other pet item shows nothing.
                        gameItem = Singleton<sdGameItemMgr>.Instance.GetPetItem(this.itemId);
                        if (gameItem != null)
                        {
                            if (gameItem.itemClass == 100)
                            {
                                Singleton<sdUICharacter>.Instance.ShowTip(TipType.PetEquip, this.itemId, false, false, true, PanelType.Panel_None, false, true);
                            }
                            else
                            {
                                if (gameItem.itemClass == 101 && gameItem.subClass == 6)
                                {
                                    sdItemProperty bookProperty = sdConfDataMgr.Instance().GetItemById(gameItem.templateID);
                                    if (bookProperty != null)
                                    {
                                        this.petBookId = bookProperty.BookID;
                                        Singleton<sdUICharacter>.Instance.ShowTip(TipType.PetBook, (ulong)((long)this.petBookId), false, false, true, PanelType.Panel_None, false, true);
                                    }
                                }
                            }
                            return;
                        }
                    }
                }
                sdItemProperty property;
                // Without an item instance, itemId is taken as a template id and truncated to int
                // for the lookup.
                if (gameItem == null)
                {
                    property = sdConfDataMgr.Instance().GetItemById((int)this.itemId);
                }
                else
                {
                    property = sdConfDataMgr.Instance().GetItemById(gameItem.templateID);
                }
                // Usable items open the treasure window instead of a tip. This applies only to
                // real instances whose template has a non-zero UseCostItemID and a non-empty
                // EventUse, and never on the settlement or treasure panels.
                if (panelType != PanelType.Panel_Jiesuan && panelType != PanelType.Panel_Treasure && property != null && gameItem != null)
                {
                    int useCostItemID = property.UseCostItemID;
                    if (useCostItemID != 0)
                    {
                        string eventUse = property.EventUse;
                        if (eventUse.Length != 0)
                        {
                            int subClass = property.SubClass;
                            // SubClass 7 opens the window for this item itself. SubClass 8 opens
                            // it for an owned item of the cost template, where ulong.MaxValue from
                            // the lookup means none is owned. Any other subclass returns without
                            // opening anything.
                            if (subClass != 8)
                            {
                                if (subClass == 7)
                                {
                                    Singleton<sdUICharacter>.Instance.ShowOpenTreasureWnd(true, gameItem.instanceID);
                                }
                            }
                            else
                            {
                                ulong itemUIDByTID = Singleton<sdGameItemMgr>.Instance.getItemUIDByTID(useCostItemID);
                                if (itemUIDByTID != ulong.MaxValue)
                                {
                                    Singleton<sdUICharacter>.Instance.ShowOpenTreasureWnd(true, itemUIDByTID);
                                }
                                else
                                {
                                    Singleton<sdUICharacter>.Instance.ShowMsgLine("沒有可開啟的寶箱！", MSGCOLOR.Yellow);
                                }
                            }
                            return;
                        }
                    }
                }

                // Equip panels: a found item whose template Class is 4 gets the fashion tip plus
                // the matching bag, and any other found item opens the upgrade panel. When no bag
                // item matches, itemId is looked up among the worn fashions, which opens the mall
                // for that part instead.
                if (panelType == PanelType.Panel_Equip || panelType == PanelType.Panel_FEquip)
                {
                    if (gameItem != null)
                    {
                        if (property.Class == 4)
                        {
                            // The slot's fashionPos and fashionUid are stored on sdUICharacter
                            // before the tip is shown.
                            Singleton<sdUICharacter>.Instance.lastfashionPos = this.fashionPos;
                            Singleton<sdUICharacter>.Instance.lastFashionUid = this.fashionUid;
                            Singleton<sdUICharacter>.Instance.ShowTip(TipType.Fashion, gameItem.instanceID, false, true, true, panelType, false, true);
                            if (Singleton<sdUICharacter>.Instance.fashionWnd != null)
                            {
                                FashionWnd_2 fashionWnd = Singleton<sdUICharacter>.Instance.fashionWnd.GetComponent<FashionWnd_2>();
                                if (fashionWnd != null)
                                {
                                    int equipPos = fashionWnd.GetEquipPosByname(base.gameObject.name);
                                    if (equipPos != -1)
                                    {
                                        fashionWnd.ShowFBag(equipPos);
                                    }
                                }
                            }
                        }
                        else
                        {
                            Singleton<sdUICharacter>.Instance.ShowUpPanel(gameItem.instanceID);
                        }
                    }
                    else
                    {
                        // Worn fashions are keyed by the same id this slot holds, so a miss here
                        // leaves the click without effect.
                        if (Singleton<sdGlobalDatabase>.Instance.mainChar.fashionInfo.ContainsKey(this.itemId))
                        {
                            sdGameItem fashionItem = (sdGameItem)Singleton<sdGlobalDatabase>.Instance.mainChar.fashionInfo[this.itemId];
                            if (fashionItem != null)
                            {
                                Singleton<sdUICharacter>.Instance.lastfashionPos = this.fashionPos;
                                Singleton<sdUICharacter>.Instance.lastFashionUid = this.fashionUid;
                                if (Singleton<sdUICharacter>.Instance.fashionWnd != null)
                                {
                                    FashionWnd_2 fashionWnd = Singleton<sdUICharacter>.Instance.fashionWnd.GetComponent<FashionWnd_2>();
                                    if (fashionWnd != null)
                                    {
                                        int equipPos = fashionWnd.GetEquipPosByname(base.gameObject.name);
                                        if (equipPos != -1)
                                        {
                                            fashionWnd.ShowFMall(equipPos);
                                        }
                                    }
                                }
                                Singleton<sdUICharacter>.Instance.ShowTip(TipType.Fashion, fashionItem.instanceID, false, true, true, panelType, false, true);
                            }
                        }

                    }
                    return;
                }
                if (panelType == PanelType.Panel_ItemMake)
                {
                    // Index 1 is the product slot and shows the pending make item, passing
                    // ulong.MaxValue as the id. Index 0 does nothing. Material slots pass the
                    // needNum stored by SetInfo(id, num) to the source tip.
                    if (this.index == 1)
                    {
                        Singleton<sdUICharacter>.Instance.ShowTip(TipType.TempItem, ulong.MaxValue, false, false, true, PanelType.Panel_ItemMake, false, true);
                    }
                    else
                    {
                        if (this.index == 0)
                        {
                            return;
                        }
                        Singleton<sdUICharacter>.Instance.needNum = this.needNum;
                        Singleton<sdUICharacter>.Instance.ShowTip(TipType.SourceItem, this.itemId);
                    }
                    return;
                }
                if (panelType == PanelType.Panel_RoleTipItem)
                {
                    // Role-tip items of itemClass 4 use the role fashion tip, and every other
                    // role-tip item the plain item tip. An id of 0 does nothing.
                    if (this.itemId != 0UL)
                    {
                        sdGameItem roleTipItem = Singleton<sdGameItemMgr>.Instance.GetRoleTipItem(this.itemId);
                        if (roleTipItem != null && roleTipItem.itemClass == 4)
                        {
                            Singleton<sdUICharacter>.Instance.ShowTip(TipType.RoleTipFashion, this.itemId);
                        }
                        else
                        {
                            Singleton<sdUICharacter>.Instance.ShowTip(TipType.Item, this.itemId);
                        }
                    }
                    return;
                }
                // isPet comes from the most recent SetInfo call. The pet tip is driven by the
                // template's Expend value, which is cast to uint.
                if (this.isPet)
                {
                    sdItemProperty petProperty = null;
                    if (gameItem == null)
                    {
                        petProperty = sdConfDataMgr.Instance().GetItemById((int)this.itemId);
                    }
                    else
                    {
                        petProperty = sdConfDataMgr.Instance().GetItemById(gameItem.templateID);
                    }
                    Singleton<sdUIPetControl>.Instance.ActivePetBigTipPnl(null, (uint)petProperty.Expend, 0, 1, 0);
                }
                else
                {
                    if (gameItem != null)
                    {
                        // Instance path, checked in this order: runes with iRealSpell 1, itemClass
                        // 4 fashions, template Class 5 items, and pet books each get their own tip
                        // type. Everything else gets the item tip, whose fourth argument is true
                        // only on the bag, equip and item-make panels.
                        if (gameItem.itemClass == 3 && gameItem.iRealSpell == 1)
                        {
                            Singleton<sdUICharacter>.Instance.ShowTip(TipType.Fuwen, this.itemId, false, false, true, PanelType.Panel_None, false, true);
                        }
                        else
                        {
                            // Fashion tips need the slot's fashion context, so fashionUid and
                            // fashionPos are copied to sdUICharacter first on this path too.
                            if (gameItem.itemClass == 4)
                            {
                                Singleton<sdUICharacter>.Instance.lastFashionUid = this.fashionUid;
                                Singleton<sdUICharacter>.Instance.lastfashionPos = this.fashionPos;
                                Singleton<sdUICharacter>.Instance.ShowTip(TipType.Fashion, this.itemId, false, true, true, panelType, false, true);
                            }
                            else
                            {
                                if (property.Class == 5)
                                {
                                    Singleton<sdUICharacter>.Instance.ShowTip(TipType.DivineEquipItem, this.itemId, false, false, true, PanelType.Panel_None, false, true);
                                }
                                else
                                {
                                    if (gameItem.itemClass == 101 && gameItem.subClass == 6)
                                    {
                                        sdItemProperty bookProperty = sdConfDataMgr.Instance().GetItemById(gameItem.templateID);
                                        if (bookProperty != null)
                                        {
                                            this.petBookId = bookProperty.BookID;
                                            Singleton<sdUICharacter>.Instance.ShowTip(TipType.PetBook, (ulong)((long)this.petBookId), false, false, true, PanelType.Panel_None, false, true);
                                        }
                                    }
                                    else
                                    {
                                        Singleton<sdUICharacter>.Instance.ShowTip(TipType.Item, this.itemId, false, (panelType == PanelType.Panel_Bag || panelType == PanelType.Panel_Equip || panelType == PanelType.Panel_ItemMake) ? true : false, true, PanelType.Panel_None, false, true);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // The template-only path mirrors the instance path but reads Class,
                        // SubClass and IntExtra2 from the template. Its fallback TempItem tip also
                        // passes true on the activity panel.
                        if (property.Class == 3 && property.IntExtra2 == 1)
                        {
                            Singleton<sdUICharacter>.Instance.ShowTip(TipType.FuwenSimple, this.itemId, false, false, true, PanelType.Panel_None, false, true);
                        }
                        else
                        {
                            if (property.Class == 4)
                            {
                                Singleton<sdUICharacter>.Instance.lastFashionUid = this.fashionUid;
                                Singleton<sdUICharacter>.Instance.lastfashionPos = this.fashionPos;
                                Singleton<sdUICharacter>.Instance.ShowTip(TipType.Fashion, this.itemId, false, true, true, panelType, false, true);
                            }
                            else
                            {
                                if (property.Class == 101 && property.SubClass == 6)
                                {
                                    this.petBookId = property.BookID;
                                    Singleton<sdUICharacter>.Instance.ShowTip(TipType.PetBook, (ulong)((long)this.petBookId), false, false, true, PanelType.Panel_None, false, true);
                                }
                                else
                                {
                                    if (property.Class == 5)
                                    {
                                        Singleton<sdUICharacter>.Instance.ShowTip(TipType.DivineEquipItem, this.itemId, false, false, true, PanelType.Panel_None, false, true);
                                    }
                                    else
                                    {
                                        Singleton<sdUICharacter>.Instance.ShowTip(TipType.TempItem, this.itemId, false, (panelType == PanelType.Panel_Bag || panelType == PanelType.Panel_Equip || panelType == PanelType.Panel_ItemMake || panelType == PanelType.Panel_Activity) ? true : false, true, PanelType.Panel_None, false, true);
                                    }
                                }
                            }
                        }
                    }
                    // A bag click clears the item's new mark under each active tab button.
                    if (panelType == PanelType.Panel_Bag)
                    {
                        if (gameItem != null)
                        {
                            sdRoleWnd_1 roleWnd = Singleton<sdUICharacter>.Instance.GetRoleWnd().GetComponent<sdRoleWnd_1>();
                            if (roleWnd != null)
                            {
                                if (roleWnd.otherBtn.isActive)
                                {
                                    gameItem.isNew = false;
                                    if (this.newFlag != null)
                                    {
                                        this.newFlag.gameObject.SetActive(false);
                                    }
                                    bool hasNew = false;
                                    // Each tab scans its own GetAllItem list, with arguments (1,
                                    // 2), (1, 0) and (1, -1), and stops at the first item still
                                    // flagged new. The tab's red tip hides only when none is left.
                                    sdGameItemList items = Singleton<sdGameItemMgr>.Instance.GetAllItem(1, 2);
                                    for (int i = 0; i < items.Count; i++)
                                    {
                                        sdGameItem listItem = items[i];
                                        if (listItem.isNew)
                                        {
                                            hasNew = true;
                                            break;
                                        }
                                    }
                                    if (!hasNew)
                                    {
                                        roleWnd.otherBtn.HideRedTip();
                                    }
                                }
                                if (roleWnd.gemBtn.isActive)
                                {
                                    gameItem.isNew = false;
                                    if (this.newFlag != null)
                                    {
                                        this.newFlag.gameObject.SetActive(false);
                                    }
                                    bool hasNew = false;
                                    sdGameItemList items = Singleton<sdGameItemMgr>.Instance.GetAllItem(1, 0);
                                    for (int j = 0; j < items.Count; j++)
                                    {
                                        sdGameItem listItem = items[j];
                                        if (listItem.isNew)
                                        {
                                            hasNew = true;
                                            break;
                                        }
                                    }
                                    if (!hasNew)
                                    {
                                        roleWnd.gemBtn.HideRedTip();
                                    }
                                }
                                if (roleWnd.useBtn.isActive)
                                {
                                    gameItem.isNew = false;
                                    if (this.newFlag != null)
                                    {
                                        this.newFlag.gameObject.SetActive(false);
                                    }
                                    bool hasNew = false;
                                    sdGameItemList items = Singleton<sdGameItemMgr>.Instance.GetAllItem(1, -1);
                                    for (int k = 0; k < items.Count; k++)
                                    {
                                        sdGameItem listItem = items[k];
                                        if (listItem.isNew)
                                        {
                                            hasNew = true;
                                            break;
                                        }
                                    }
                                    if (!hasNew)
                                    {
                                        roleWnd.useBtn.HideRedTip();
                                    }
                                }
                            }
                        }
                    }
                }
                return;
            }
        }
        
    }

    // Token: 0x06003B86 RID: 15238 RVA: 0x001FD5F5 File Offset: 0x001FB7F5
    public void SetInfo(ulong id, int num)
    {
        // Draws the slot through SetInfo(id), then rewrites the count label. A true result means
        // SetInfo already wrote a "Lv." count, so the method returns without changing it and
        // without activating the object.
        if (this.SetInfo(id))
        {
            return;
        }
        base.gameObject.SetActive(true);
        if (this.panelType == PanelType.Panel_ItemMake)
        {
            // Item-make slots with no id keep whatever count label SetInfo(id) left.
            if (id == 0UL)
            {
                return;
            }
            // id is passed as an int template id. Owned/needed is shown red when short and green
            // when enough: 2 owned of 5 needed renders a red 2, a slash, and a white 5, using NGUI
            // color tags.
            int itemCount = Singleton<sdGameItemMgr>.Instance.GetItemCount((int)id);
            Color color;
            if (itemCount < num)
            {
                color = Color.red;
            }
            else
            {
                color = Color.green;
            }
            this.count.text = string.Format("[{0}]{1}/[{2}]{3}", new object[]
            {
                sdConfDataMgr.Instance().GetColorHex(color),
                itemCount,
                sdConfDataMgr.Instance().GetColorHex(Color.white),
                num
            });
            // Stored for OnClick's item-make branch, which hands it to the source tip.
            this.needNum = num;
        }
        else
        {
            // Other panels: 1 or less, including zero and negatives, shows nothing, and 2 to 9999
            // shows the number. From 10000 up, exact multiples of 10000 are shortened with the
            // ten-thousand unit, so 30000 shows "3萬" while 30500 stays "30500".
            if (num <= 1)
            {
                this.count.text = string.Empty;
            }
            else
            {
                if (num > 1 && num < 10000)
                {
                    this.count.text = num.ToString();
                }
                else
                {
                    int remainder = num % 10000;
                    if (remainder > 0)
                    {
                        this.count.text = num.ToString();
                    }
                    else
                    {
                        float tenThousands = (float)num / 10000f;
                        this.count.text = tenThousands.ToString() + "萬";
                    }
                }
            }
        }
    }

    // Token: 0x06003B88 RID: 15240 RVA: 0x0004223B File Offset: 0x0004043B
    private void OnDisable()
    {
    }

    // Token: 0x06003B8C RID: 15244 RVA: 0x001FFC70 File Offset: 0x001FDE70
    public void SetSelect(bool bshow)
    {
        // The child named "equip" is looked up once and cached as the selection marker. If it does
        // not exist, only isSelect changes.
        if (this.select == null)
        {
            this.select = base.transform.FindChild("equip");
        }
        if (this.select != null)
        {
            this.select.gameObject.SetActive(bshow);
        }
        // SetInfo reads isSelect on the item-select panel, so calling SetSelect before SetInfo
        // makes the gem text match the selection.
        this.isSelect = bshow;
    }

    // Token: 0x06003B8D RID: 15245 RVA: 0x001FFCDC File Offset: 0x001FDEDC
    public bool SetInfo(ulong id)
    {
        // Returns true only when the count label received a "Lv." value, which happens for
        // star-bearing classes and Class 100. It returns false otherwise, including when the id
        // cannot be resolved. Passing 0 to a slot already holding 0 returns at once and leaves the
        // widgets untouched.
        bool result = false;
        if (id == 0UL && this.itemId == id)
        {
            return result;
        }
        // fashionUid resets to 0 for every id that passes the early exit, and itemId is stored
        // even if the id later fails to resolve.
        this.fashionUid = 0;
        this.itemId = id;
        sdGameItem gameItem = null;
        if (id != 0UL)
        {
            // Same resolution order as OnClick: role-tip items on that panel, otherwise bag items,
            // then settlement temporaries matched by instanceID.
            if (this.panelType == PanelType.Panel_RoleTipItem)
            {
                gameItem = Singleton<sdGameItemMgr>.Instance.GetRoleTipItem(id);
            }
            else
            {
                gameItem = Singleton<sdGameItemMgr>.Instance.getItem(id);
                if (gameItem == null && this.panelType == PanelType.Panel_Jiesuan)
                {
                    int i = 0;
                    int count = Singleton<sdGameItemMgr>.Instance.tempItemList.Count;
                    while (i < count)
                    {
                        sdGameItem tempItem = Singleton<sdGameItemMgr>.Instance.tempItemList[i];
                        if (tempItem.instanceID == id)
                        {
                            gameItem = tempItem;
                            break;
                        }
                        i++;
                    }
                }
            }
        }
        if (this.newFlag != null)
        {
            // The new mark shows only on the bag panel, for a resolved instance flagged isNew.
            this.newFlag.gameObject.SetActive(gameItem != null && gameItem.isNew && this.panelType == PanelType.Panel_Bag);
        }
        if (this.update != null)
        {
            // The upgrade marker needs a formula item with materials whose makeItemLv is at most
            // the main character's level. It also shows only on the equip and fashion-equip
            // panels.
            this.update.gameObject.SetActive(gameItem != null && gameItem.isFormulaItem && gameItem.hasMaterial && gameItem.makeItemLv <= (int)Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level && (this.panelType == PanelType.Panel_Equip || this.panelType == PanelType.Panel_FEquip));
        }
        int upLevel = 0;
        int itemCount = 0;
        if (this.petBorder != null)
        {
            // The border is switched off for every new item. The overlay rules near the end of the
            // method switch it back on when they apply.
            this.petBorder.enabled = false;
        }
        sdItemProperty property = null;
        if (gameItem != null)
        {
            upLevel = (int)gameItem.upLevel;
            itemCount = gameItem.count;
            property = sdConfDataMgr.Instance().GetItemById(gameItem.templateID);
        }
        // With no template yet, the id is tried as a pet item, then as a raw template id. If
        // neither resolves, the icon, quality border, stars, count, up and name are cleared and
        // false is returned.
        if (property == null)
        {
            gameItem = Singleton<sdGameItemMgr>.Instance.GetPetItem(id);
            if (gameItem != null)
            {
                upLevel = (int)gameItem.upLevel;
                itemCount = gameItem.count;
                property = sdConfDataMgr.Instance().GetItemById(gameItem.templateID);
                if (property == null)
                {
                    if (this.icon.enabled)
                    {
                        this.icon.enabled = false;
                    }
                    if (this.quility != null && this.quility.enabled)
                    {
                        this.quility.enabled = false;
                    }
                    for (int j = 0; j < this.starList.Length; j++)
                    {
                        UISprite star = this.starList[j];
                        if (star != null && star.enabled)
                        {
                            star.enabled = false;
                        }
                    }
                    this.count.text = string.Empty;
                    if (this.petBorder != null)
                    {
                        this.petBorder.enabled = false;
                    }
                    if (this.up != null)
                    {
                        this.up.text = string.Empty;
                    }
                    if (this.name != null)
                    {
                        this.name.text = string.Empty;
                    }
                    return result;
                }
            }
            else
            {
                // The ulong id is truncated to int here, so only ids within int range can name a
                // template.
                property = sdConfDataMgr.Instance().GetItemById((int)id);
                if (property == null)
                {
                    if (this.icon.enabled)
                    {
                        this.icon.enabled = false;
                    }
                    if (this.quility != null && this.quility.enabled)
                    {
                        this.quility.enabled = false;
                    }
                    for (int k = 0; k < this.starList.Length; k++)
                    {
                        UISprite star = this.starList[k];
                        if (star != null && star.enabled)
                        {
                            star.enabled = false;
                        }
                    }
                    this.count.text = string.Empty;
                    if (this.petBorder != null)
                    {
                        this.petBorder.enabled = false;
                    }
                    if (this.up != null)
                    {
                        this.up.text = string.Empty;
                    }
                    if (this.name != null)
                    {
                        this.name.text = string.Empty;
                    }
                    return result;
                }
            }
        }
        if (this.panelType == PanelType.Panel_ItemMake)
        {
            // On item-make panels the name label shows the quality color, the name and a green
            // "+level" that is omitted at 0. Index 1 takes its level from tempMakeItem instead of
            // this slot's item.
            if (this.index == 1)
            {
                if (this.name != null)
                {
                    this.name.text = string.Format("[{0}]{1}[{2}]{3}", new object[]
                    {
                        sdConfDataMgr.Instance().GetColorHex(sdConfDataMgr.Instance().GetItemQuilityColor(property.Quility)),
                        property.ShowName,
                        sdConfDataMgr.Instance().GetColorHex(Color.green),
                        (Singleton<sdGameItemMgr>.Instance.tempMakeItem.upLevel == 0) ? string.Empty : ("+" + Singleton<sdGameItemMgr>.Instance.tempMakeItem.upLevel.ToString())
                    });
                }
            }
            else
            {
                if (this.name != null)
                {
                    this.name.text = string.Format("[{0}]{1}[{2}]{3}", new object[]
                    {
                        sdConfDataMgr.Instance().GetColorHex(sdConfDataMgr.Instance().GetItemQuilityColor((gameItem != null) ? (int)gameItem.quility : property.Quility)),
                        property.ShowName,
                        sdConfDataMgr.Instance().GetColorHex(Color.green),
                        (upLevel == 0) ? string.Empty : ("+" + upLevel.ToString())
                    });
                }
            }
        }
        else
        {
            if (this.panelType == PanelType.Panel_GemSet)
            {
                // Gem holes with index above 0 show the gem name on one line and a green
                // "Key+Value" on the next. Only the first property entry enumerated is used, and
                // the id doubles as the template id for GetGemProperty.
                if (this.index > 0)
                {
                    string text = property.ShowName + "\n";
                    text += string.Format("[{0}]", sdConfDataMgr.Instance().GetColorHex(Color.green));
                    Hashtable gemProperty = sdConfDataMgr.Instance().GetGemProperty((int)id);
                    foreach (DictionaryEntry entry in gemProperty)
                    {
                        text += sdConfDataMgr.Instance().GetShowStr(entry.Key.ToString());
                        text += "+";
                        text += entry.Value;
                        break;
                    }
                    this.name.text = text;
                }
                else
                {
                    // The base item slot (index 0) shows the instance's quality-coloured name with
                    // a "+level" suffix; without an instance, the name label is left unchanged.
                    if (this.name != null && gameItem != null)
                    {
                        this.name.text = string.Format("[{0}]{1}[{2}]{3}", new object[]
                        {
                            sdConfDataMgr.Instance().GetColorHex(sdConfDataMgr.Instance().GetItemQuilityColor((int)gameItem.quility)),
                            property.ShowName,
                            sdConfDataMgr.Instance().GetColorHex(Color.green),
                            (gameItem.upLevel == 0) ? string.Empty : ("+" + gameItem.upLevel.ToString())
                        });
                    }
                }
            }
            else
            {
                if (this.panelType == PanelType.Panel_ItemSelect || this.panelType == PanelType.Panel_GemMergeSelect)
                {
                    // Select lists and virtual panels show only the quality-coloured name, and
                    // only when an instance was resolved.
                    if (this.name != null && gameItem != null)
                    {
                        this.name.text = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(sdConfDataMgr.Instance().GetItemQuilityColor((int)gameItem.quility)), property.ShowName);
                    }
                }
                else
                {
                    if (this.panelType == PanelType.Panel_Virtual)
                    {
                        if (this.name != null && gameItem != null)
                        {
                            this.name.text = string.Format("[{0}]{1}", new object[]
                            {
                                sdConfDataMgr.Instance().GetColorHex(sdConfDataMgr.Instance().GetItemQuilityColor((int)gameItem.quility)),
                                property.ShowName
                            });
                        }
                    }
                }
            }
        }
        // Pet books draw their sprite from the buff atlas, using the icon named by the buff entry
        // for the template's BookID. If the atlas is not loaded yet, OnSetBookAtlas applies it
        // later.
        if (property.Class == 101 && property.SubClass == 6)
        {
            if (sdConfDataMgr.Instance().BuffAtlas != null)
            {
                this.icon.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().BuffAtlas;
            }
            else
            {
                sdConfDataMgr.Instance().LoadBuffAtlas(new EventDelegate(new EventDelegate.Callback(this.OnSetBookAtlas)));
            }
            // A missing buff entry leaves the previous sprite name on the icon.
            SBuffProperty sbuffProperty = sdConfDataMgr.Instance().m_Buff[property.BookID] as SBuffProperty;
            if (sbuffProperty != null)
            {
                this.icon.GetComponent<UISprite>().spriteName = sbuffProperty.icon;
            }
        }
        else
        {
            // The atlas arrives asynchronously through OnSetAtlas, while spriteName is set
            // immediately, so the name is already in place when the atlas is assigned.
            sdConfDataMgr.Instance().LoadItemAtlas(property.IconID, new ResLoadDelegate(this.OnSetAtlas), null);
			icon.spriteName = property.IconPath;
        }
        if (!this.icon.enabled)
        {
            this.icon.enabled = true;
        }
        // The template quality picks the border sprite and caps the number of lit stars.
        int quilityLevel = property.Quility;
        if (this.quility != null)
        {
            this.quility.spriteName = sdConfDataMgr.Instance().GetItemQuilityBorder(quilityLevel);
            if (!this.quility.enabled)
            {
                this.quility.enabled = true;
            }
        }
        int starIndex = 0;
        bool showStars = false;
        // Stars appear only for Class 0, 1 and 2, and for Class 5 with SubClass 0.
        if (property.Class == 0 || property.Class == 0 || property.Class == 1 || property.Class == 2 || (property.Class == 5 && property.SubClass == 0))
        {
            showStars = true;
        }
        // starIndex counts only non-null entries, so null slots in starList do not use up a star.
        // Quality 3 with five stars lights the first three and disables the other two.
        for (int l = 0; l < this.starList.Length; l++)
        {
            UISprite star = this.starList[l];
            if (star != null)
            {
                if (starIndex++ < quilityLevel && showStars)
                {
                    if (!star.enabled)
                    {
                        star.enabled = true;
                    }
                }
                else
                {
                    if (star.enabled)
                    {
                        star.enabled = false;
                    }
                }
            }
        }
        if (this.starList.Length > 0 && this.starList[0] != null)
        {
            Vector3 localPosition = this.starList[0].transform.parent.transform.localPosition;
            // Shifts the star row's parent left by 10 units for each star beyond the first:
            // quality 1 gives x 0, quality 3 gives x -20, and quality 0 gives x 10.
            localPosition.x = (float)((quilityLevel - 1) * -10);
            this.starList[0].transform.parent.transform.localPosition = localPosition;
        }
        if (upLevel > 0)
        {
            if (this.up != null)
            {
                this.up.text = string.Format("[{0}]+{1}", sdConfDataMgr.Instance().GetColorHex(Color.green), upLevel);
            }
        }
        else
        {
            if (this.up != null)
            {
                this.up.text = string.Empty;
            }
        }
        // A selected entry in the select window shows its plain name in the name label and its
        // first gem property in the up label, both looked up by the id as template.
        if (this.panelType == PanelType.Panel_ItemSelect && this.isSelect)
        {
            this.name.text = property.ShowName;
            string text = string.Empty;
            text += string.Format("[{0}]", sdConfDataMgr.Instance().GetColorHex(Color.green));
            Hashtable gemProperty = sdConfDataMgr.Instance().GetGemProperty((int)id);
            foreach (DictionaryEntry entry in gemProperty)
            {
                text += sdConfDataMgr.Instance().GetShowStr(entry.Key.ToString());
                text += "+";
                text += entry.Value;
                break;
            }
            this.up.text = text;
        }
        else
        {
            // Unselected select and merge-select entries show only the first gem property, looked
            // up by the instance's templateID. A null property table leaves the up label empty.
            if (this.panelType == PanelType.Panel_ItemSelect || this.panelType == PanelType.Panel_GemMergeSelect)
            {
                string text = string.Empty;
                Hashtable gemProperty = sdConfDataMgr.Instance().GetGemProperty(gameItem.templateID);
                if (gemProperty != null)
                {
                    foreach (DictionaryEntry entry in gemProperty)
                    {
                        text += sdConfDataMgr.Instance().GetShowStr(entry.Key.ToString());
                        text += "+";
                        text += entry.Value;
                        break;
                    }
                }
                this.up.text = text;
            }
        }
        // Star classes and Class 100 show the required level and set the return value to true.
        // Gems show any positive count, with an "x " prefix on the merge-select panel. Everything
        // else shows counts above 1.
        if (showStars || property.Class == 100)
        {
            this.count.text = string.Format("Lv.{0}", property.NeedLevel);
            result = true;
        }
        else
        {
            if (gameItem != null && gameItem.isGem)
            {
                if (this.panelType == PanelType.Panel_GemMergeSelect)
                {
                    this.count.text = ((itemCount > 0) ? ("x " + itemCount.ToString()) : string.Empty);
                }
                else
                {
                    this.count.text = ((itemCount > 0) ? itemCount.ToString() : string.Empty);
                }
            }
            else
            {
                this.count.text = ((itemCount > 1) ? itemCount.ToString() : string.Empty);
            }
        }
        // isPet is reset for every resolved item and set only for Class 101 with SubClass 1;
        // OnClick reads it to open the pet tip.
        this.isPet = false;
        if (property.Class == 101)
        {
            // petBorder serves as an overlay for several cases applied in order, so a later
            // matching rule overwrites the sprite set by an earlier one.
            if (property.SubClass == 2)
            {
                if (this.petBorder != null)
                {
                    this.petBorder.enabled = true;
                    this.petBorder.atlas = sdConfDataMgr.Instance().commonAtlas;
                    this.petBorder.spriteName = "IconFrame0-cp";
                    this.petBorder.width = 104;
                    this.petBorder.height = 104;
                    this.petBorder.transform.localPosition = Vector3.zero;
                }
            }
            else
            {
                if (property.SubClass == 1)
                {
                    this.isPet = true;
                }
                else
                {
                    // Pet books with SubClass 6 switch the background sprite on; this method never
                    // switches it off again.
                    if (property.SubClass == 6 && this.bg != null)
                    {
                        this.bg.enabled = true;
                    }
                }
            }
        }
        // Suit runes, meaning Class 3 with IntExtra2 1 and a non-zero SuitID, use the suit's
        // SuitICON entry as the overlay sprite.
        if (property.Class == 3 && property.IntExtra2 == 1 && property.SuitID != 0)
        {
            sdHashtable suit = sdConfDataMgr.Instance().GetSuit(property.SuitID);
            if (this.petBorder != null)
            {
                this.petBorder.enabled = true;
                this.petBorder.spriteName = suit["SuitICON"].ToString();
            }
        }
        // Items flagged IsTransparent 1 get the transparent frame overlay.
        if (property.IsTransparent == 1 && this.petBorder != null)
        {
            this.petBorder.enabled = true;
            this.petBorder.spriteName = "IconFrame0-tg";
        }
        // Class 53 shows a small badge loaded into petBorder from the common3 atlas at a corner
        // offset, and hides the quality border.
        if (property.Class == 53 && this.petBorder != null)
        {
            this.petBorder.gameObject.SetActive(true);
            this.petBorder.enabled = true;
            Singleton<sdUICharacter>.Instance.LoadAtlas("UI/$common3/common3.prefab", this.petBorder, "xiaoyaoji");
            this.petBorder.width = 36;
            this.petBorder.height = 44;
            this.petBorder.transform.localPosition = new Vector3(27f, 25f, 0f);
            if (quility)
            {
                quility.enabled = false;
            }
        }
        return result;
    }

    // Token: 0x06003B8E RID: 15246 RVA: 0x00200BB2 File Offset: 0x001FEDB2
    public void SetIsNeedScaleEffect(bool active)
    {
        // Starts or stops the pulse that Update plays. OnClick's enchant-select branch turns it on
        // for a new pick.
        this.m_isNeedScaleEffect = active;
    }

    // Token: 0x06003B8F RID: 15247 RVA: 0x00200BBC File Offset: 0x001FEDBC
    private void Update()
    {
        // Pulse for the pending enchant pick, running only on enchant-select slots with a real id.
        // The scale grows linearly from 1 to 1 + num over fScaleTime, shrinks back over the next
        // fScaleTime, then restarts. With 0.35 s and 0.05, the scale is 1.025 at 0.175 s and again
        // 1 + 0.05 * (0.7 - 0.525) / 0.35 = 1.025 at 0.525 s.
        if (this.itemId != ulong.MaxValue && this.itemId != 0UL && this.panelType == PanelType.Panel_FEnchantsSelectItem)
        {
            if (base.gameObject.activeSelf && this.m_isNeedScaleEffect)
            {
                if (this.fTime <= this.fScaleTime)
                {
                    float scale = 1f + this.num * (this.fTime / this.fScaleTime);
                    base.gameObject.transform.localScale = new Vector3(scale, scale, scale);
                }
                else
                {
                    if (this.fTime > this.fScaleTime && this.fTime <= this.fScaleTime * 2f)
                    {
                        float scale = 1f + this.num * ((this.fScaleTime * 2f - this.fTime) / this.fScaleTime);
                        base.gameObject.transform.localScale = new Vector3(scale, scale, scale);
                    }
                }
                // Unscaled time keeps the pulse running even when Time.timeScale is 0.
                this.fTime += Time.unscaledDeltaTime;
                if (this.fTime > this.fScaleTime * 2f)
                {
                    this.fTime = 0f;
                }
                // bNeedSet records that the scale was changed, so the reset to 1 happens once, on
                // the first frame after the pulse stops or the object deactivates.
                this.bNeedSet = true;
            }
            else
            {
                if (this.bNeedSet)
                {
                    this.bNeedSet = false;
                    base.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
                }
            }
        }
        // Long press: once the slot has been held for 1.5 s of unscaled time, the fashion tip
        // opens. bShowTip then blocks it until OnPress records a release and a new press.
        if (this.isPressDown && !this.bShowTip)
        {
            if (this.m_fPressTime >= 1.5f)
            {
                Singleton<sdUICharacter>.Instance.ShowTip(TipType.Fashion, this.itemId);
                this.bShowTip = true;
                this.m_fPressTime = 0f;
            }
            this.m_fPressTime += Time.unscaledDeltaTime;
        }
    }

    // Token: 0x06003B90 RID: 15248 RVA: 0x00200D70 File Offset: 0x001FEF70
    private void OnPress(bool isDown)
    {
        // The long-press timer is armed only on enchant-select and merge-select-item slots holding
        // a real id. Every down or up transition clears the timer and the tip flag, and repeated
        // events in the same state are ignored.
        if (this.itemId != ulong.MaxValue && this.itemId != 0UL && (this.panelType == PanelType.Panel_FEnchantsSelectItem || this.panelType == PanelType.Panel_FMergeSelectItem))
        {
            if (isDown)
            {
                if (!this.isPressDown)
                {
                    this.m_fPressTime = 0f;
                    this.isPressDown = true;
                    this.bShowTip = false;
                }
            }
            else
            {
                if (this.isPressDown)
                {
                    this.m_fPressTime = 0f;
                    this.isPressDown = false;
                    this.bShowTip = false;
                }
            }
        }
    }

    // Token: 0x040026D4 RID: 9940
    public UISprite icon;

    // Token: 0x040026D5 RID: 9941
    public UISprite bg;

    // Token: 0x040026D6 RID: 9942
    public UISprite quility;

    // Token: 0x040026D7 RID: 9943
    public UILabel count;

    // Token: 0x040026D8 RID: 9944
    public UISprite[] starList = new UISprite[5];

    // Token: 0x040026D9 RID: 9945
    public UISprite petBorder;

    // Token: 0x040026DA RID: 9946
    public UILabel up;

    // Token: 0x040026DB RID: 9947
    public UILabel name;

    // Token: 0x040026DC RID: 9948
    private Transform select;

    // Token: 0x040026DD RID: 9949
    private bool isPet;

    // Token: 0x040026DE RID: 9950
    public ulong itemId = ulong.MaxValue;

    // Token: 0x040026DF RID: 9951
    public PanelType panelType;

    // Token: 0x040026E0 RID: 9952
    public int index;

    // Token: 0x040026E1 RID: 9953
    public UISprite update;

    // Token: 0x040026E2 RID: 9954
    public UISprite newFlag;

    // Token: 0x040026E3 RID: 9955
    private int needNum;

    // Token: 0x040026E5 RID: 9957
    public GameObject selectObj;

    // Token: 0x040026E6 RID: 9958
    private bool isSelect;

    // Token: 0x040026E7 RID: 9959
    public bool isSelected;

    // Token: 0x040026E8 RID: 9960
    public int fashionUid;

    // Token: 0x040026E9 RID: 9961
    public int fashionPos = -1;

    // Token: 0x040026EA RID: 9962
    private bool m_isNeedScaleEffect;

    // Token: 0x040026EB RID: 9963
    private float fTime;

    // Token: 0x040026EC RID: 9964
    private bool bNeedSet;

    // Token: 0x040026ED RID: 9965
    private bool isPressDown;

    // Token: 0x040026EE RID: 9966
    private bool bShowTip;

    // Token: 0x040026EF RID: 9967
    public int petBookId;

    // Token: 0x040026F0 RID: 9968
    private float m_fPressTime;

    // Token: 0x040026F1 RID: 9969
    private List<ulong> ignoreList = new List<ulong>
    {
        98UL,
        99UL,
        100UL,
        101UL,
        102UL,
        103UL
    };

    // Token: 0x040026F2 RID: 9970
    private float fScaleTime = 0.35f;

    // Token: 0x040026F3 RID: 9971
    private float num = 0.05f;
}
