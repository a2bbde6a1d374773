/*
 * Routes clicks on the pet screens' buttons to the right panel, manager or server request,
 * choosing the branch by the clicked object's name. OnClick is the entry point and compares
 * gameObject.name against fixed names. Each branch reaches its panel through the static GameObject
 * fields on sdUIPetControl and the component on that object, and most branches do nothing when
 * that panel is missing. Steps that need a confirmation open an OK/Cancel dialog with a private
 * method as its callback; that callback reads the current state again when it runs. Some values
 * pass between a click and a later click or callback through statics: sdPetMsg.iPetOldEquipID,
 * sdPetMsg.iPetSaleMoney and sdUIPetListPnl.m_iNowSelectID. DoCloseClick gives the close handlers
 * by name, for callers that have no clicked object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// One instance sits on each clickable pet UI object; every instance shares the same dispatch code,
/// so renaming a button in the scene changes which branch it runs.
/// </summary>
public class sdUIPetBtnClick : MonoBehaviour
{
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
    /// Click handler that NGUI sends to the object under the pointer. The if/else chain stops at
    /// the first name that matches, so names higher up take priority. A name that matches no branch
    /// does nothing. Most branches return early, without a message, when the panel they need has
    /// not been created.
    /// </summary>
    void OnClick()
    {
        

        // First tab of the pet list filter group. The RbZh* tabs set m_iBagType to 0 through 4 in
        // the order they appear. Clicking the tab that is already selected skips the refresh, so
        // the list and its scroll position stay as they were.
        if (gameObject.name == "RbZhAll")//全部
        {
            // The panel is reached through a static field on sdUIPetControl that stays null until
            // that panel has been created, so this guard keeps a tab click from throwing before
            // the list exists.
            if (sdUIPetControl.m_UIPetListPnl != null)
            {
                sdUIPetListPnl tmpPetListPnl = sdUIPetControl.m_UIPetListPnl.GetComponent<sdUIPetListPnl>();
                if (tmpPetListPnl)
                {
                    if (tmpPetListPnl.m_iBagType != 0)
                    {
                        tmpPetListPnl.m_iBagType = 0;
                        // The page is rebuilt with the new filter first, and then the drag panel
                        // is moved back to its start, so the filtered list opens at the top and
                        // not at the old scroll offset.
                        tmpPetListPnl.RefreshPetListPage();
                        tmpPetListPnl.ResetDragPnlPos();
                    }
                }
            }
        }
        else if (gameObject.name == "RbZhZs")//阵上
        {
            // Same pattern as the first tab, with filter value 1.
            if (sdUIPetControl.m_UIPetListPnl != null)
            {
                sdUIPetListPnl tmpPetListPnl = sdUIPetControl.m_UIPetListPnl.GetComponent<sdUIPetListPnl>();
                if (tmpPetListPnl)
                {
                    if (tmpPetListPnl.m_iBagType != 1)
                    {
                        tmpPetListPnl.m_iBagType = 1;
                        tmpPetListPnl.RefreshPetListPage();
                        tmpPetListPnl.ResetDragPnlPos();
                    }
                }
            }
        }
        else if (gameObject.name == "RbZhFs")//法术
        {
            // Same pattern, with filter value 2.
            if (sdUIPetControl.m_UIPetListPnl != null)
            {
                sdUIPetListPnl tmpPetListPnl = sdUIPetControl.m_UIPetListPnl.GetComponent<sdUIPetListPnl>();
                if (tmpPetListPnl)
                {
                    if (tmpPetListPnl.m_iBagType != 2)
                    {
                        tmpPetListPnl.m_iBagType = 2;
                        tmpPetListPnl.RefreshPetListPage();
                        tmpPetListPnl.ResetDragPnlPos();
                    }
                }
            }
        }
        else if (gameObject.name == "RbZhYx")//羽翼
        {
            // Same pattern, with filter value 3.
            if (sdUIPetControl.m_UIPetListPnl != null)
            {
                sdUIPetListPnl tmpPetListPnl = sdUIPetControl.m_UIPetListPnl.GetComponent<sdUIPetListPnl>();
                if (tmpPetListPnl)
                {
                    if (tmpPetListPnl.m_iBagType != 3)
                    {
                        tmpPetListPnl.m_iBagType = 3;
                        tmpPetListPnl.RefreshPetListPage();
                        tmpPetListPnl.ResetDragPnlPos();
                    }
                }
            }
        }
        else if (gameObject.name == "RbZhMs")//魔石
        {
            // Same pattern, with filter value 4, the last filter tab in the list panel.
            if (sdUIPetControl.m_UIPetListPnl != null)
            {
                sdUIPetListPnl tmpPetListPnl = sdUIPetControl.m_UIPetListPnl.GetComponent<sdUIPetListPnl>();
                if (tmpPetListPnl)
                {
                    if (tmpPetListPnl.m_iBagType != 4)
                    {
                        tmpPetListPnl.m_iBagType = 4;
                        tmpPetListPnl.RefreshPetListPage();
                        tmpPetListPnl.ResetDragPnlPos();
                    }
                }
            }
        }
        else if (gameObject.name == "petTrainBtn")
        {
            // Opens training for the pet shown in the grow panel, then closes the grow panel. The
            // same level gate as btnPetTraining is applied first.
            if (sdUIPetControl.m_UIPetGrowPnl)
            {
                sdUIPetGrowPnl tmpPetGrowPnl = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
                if (tmpPetGrowPnl)
                {
                    // Reads the minimum character level for training from the "config" table. When
                    // the key is missing, the limit stays 0 and the gate below lets the click
                    // through.
                    sdHashtable data = sdConfDataMgr.Instance().GetTable("config");
                    int petTrainLevelLmt = 0;
                    if (data.ContainsKey("petTrainLevelLmt"))
                    {
                        sdHashtable info = data["petTrainLevelLmt"] as sdHashtable;
                        string str = info["value"].ToString();
                        // int.Parse throws on text that is not a number, so the config value must
                        // hold a plain integer.
                        petTrainLevelLmt = int.Parse(str);
                    }

                    // The gate runs only when a main character exists. For example, with a limit
                    // of 20 and a character at level 15, the formatted message is shown in yellow
                    // and the window is not opened.
                    if (Singleton<sdGlobalDatabase>.Instance.mainChar && Singleton<sdGlobalDatabase>.Instance.mainChar.Level < petTrainLevelLmt)
                    {
                        string msg = string.Format(sdConfDataMgr.Instance().GetShowStr("petTrainLevelLimitMsg"), petTrainLevelLmt.ToString());
                        sdUICharacter.Instance.ShowMsgLine(msg, Color.yellow);
                        return;
                    }

                    // Passes true and the grow panel's pet DBID, so training opens on that one
                    // pet.
                    sdUIPetControl.Instance.ActivePetTrainingWnd(null, true, tmpPetGrowPnl.m_uuDBID);
                    // The grow panel is closed after the training window opens. petTrainingClose
                    // can reopen it through m_bFromPetGrow.
                    sdUIPetControl.Instance.ClosePetPnl(sdUIPetControl.m_UIPetGrowPnl);
                }
            }
        }
        else if (gameObject.name == "btnPetBag")
        {
            sdUIPetControl.Instance.ActivePetBagWnd(null);
        }
        else if (gameObject.name == "btnPetTrainDescClose")
        {
            if (sdUIPetControl.m_UIPetTrainingHelpWnd)
            {
                sdUIPetControl.Instance.ClosePetPnl(sdUIPetControl.m_UIPetTrainingHelpWnd);
            }
        }
        else if (gameObject.name == "btnPetTrainingDesc")
        {
            sdUIPetControl.Instance.ActivePetTrainingHelpWnd(null);
        }
        else if (gameObject.name == "btnPetTraining")
        {
            // General training entry. With no pets at all it shows the config message
            // "noPetsForPetTraining" and opens nothing. Otherwise it applies the same config level
            // gate as petTrainBtn.
            Dictionary<ulong, sdPetProperty> petList = Singleton<sdNewPetMgr>.Instance.GetPetList();
            if (petList.Count > 0)
            {
                sdHashtable data = sdConfDataMgr.Instance().GetTable("config");
                int petTrainLevelLmt = 0;
                if (data.ContainsKey("petTrainLevelLmt"))
                {
                    sdHashtable info = data["petTrainLevelLmt"] as sdHashtable;
                    string str = info["value"].ToString();
                    petTrainLevelLmt = int.Parse(str);
                }

                if (Singleton<sdGlobalDatabase>.Instance.mainChar && Singleton<sdGlobalDatabase>.Instance.mainChar.Level < petTrainLevelLmt)
                {
                    string msg = string.Format(sdConfDataMgr.Instance().GetShowStr("petTrainLevelLimitMsg"), petTrainLevelLmt.ToString());
                    sdUICharacter.Instance.ShowMsgLine(msg, Color.yellow);
                    return;
                }

                // UInt64.MaxValue stands for "no pet chosen", which matches the GetDBID() !=
                // MaxValue checks that the training branches make further down.
                sdUIPetControl.Instance.ActivePetTrainingWnd(null, false, UInt64.MaxValue);
            }
            else
            {
                sdUICharacter.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("noPetsForPetTraining"), Color.yellow);
            }
        }
        else if (gameObject.name == "petTrainingClose")
        {
            // Closes the training window. When it was opened from the grow panel and that panel
            // still exists, the grow panel is reactivated for the same DBID first.
            if (sdUIPetControl.m_UIPetTrainingWnd != null)
            {
                sdUIPetTrainingWnd needupdatePetTraining = sdUIPetControl.m_UIPetTrainingWnd.GetComponent<sdUIPetTrainingWnd>();
                if (needupdatePetTraining != null)
                {
                    if (needupdatePetTraining.m_bFromPetGrow && sdUIPetControl.m_UIPetGrowPnl)
                    {
                        sdUIPetGrowPnl tmpPetGrowPnl = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
                        if (tmpPetGrowPnl)
                        {
                            sdUIPetControl.Instance.ActivePetGrowPnl(null, tmpPetGrowPnl.m_uuDBID);
                        }
                        
                    }
                    // ClosePanel runs after the grow panel is restored, so the grow panel is
                    // already shown when training disappears.
                    needupdatePetTraining.ClosePanel();
                }
            }
        }
        else if (gameObject.name == "petListClose")
        {
            // Full close of the pet list. The scroll position is reset and the cards are
            // destroyed, the panel is hidden with a fade, the previous window comes back unless
            // the flow returns to level preparation, and then the shared loading overlay and the
            // new-pet red point are cleared.
            if (sdUIPetControl.m_UIPetListPnl != null)
            {
                sdUIPetListPnl tmpPetListPnl = sdUIPetControl.m_UIPetListPnl.GetComponent<sdUIPetListPnl>();
                if (tmpPetListPnl != null)
                {
                    tmpPetListPnl.ResetDragPnlPos();
                    tmpPetListPnl.DestoryAllPetCard();
                }

                // Hides with animation. The true flag, the "w_black" name and the 0.2 second time
                // are passed to WndAni as they stand.
                WndAni.HideWndAni(sdUIPetControl.m_UIPetListPnl, true, "w_black", 0.2f);
                // IsReturnLevelPrepare decides where the player goes next. Only when it is false
                // is m_preWnd, the window that was open before the list, shown again.
                if (!sdUIPetControl.Instance.IsReturnLevelPrepare())
                {
                    if (tmpPetListPnl != null && tmpPetListPnl.m_preWnd != null)
                    {
                        tmpPetListPnl.m_preWnd.SetActive(true);
                    }
                }
            }
            // Turns off the small loading overlay in every case, even when the list panel was
            // never created.
            sdUILoading.ActiveSmallLoadingUI(false, 60f);

            // Clears the Type_NewPet red point as the list closes, then closes the home window.
            Singleton<sdNewPetMgr>.Instance.ClearPetRedPoint(NewInfoType.Type_NewPet);
            HomeUI.CloseWindow();
        }
        else if (gameObject.name == "btnPetWar")
        {
            // Opens the pet war panel. The -1 is passed through to ActivePetWarPnl.
            sdUIPetControl.Instance.ActivePetWarPnl(null, -1);
        }
        else if (gameObject.name.Length >= 7 && gameObject.name.Substring(0, 7) == "PetCard")
        {
            sdUIPetCard tmpUpPetCard = gameObject.GetComponent<sdUIPetCard>();
            if (tmpUpPetCard)
            {
                // An m_uuDBID of UInt64.MaxValue marks a card with no owned pet instance, so it
                // opens the template tip instead of the grow panel.
                if (tmpUpPetCard.m_uuDBID == UInt64.MaxValue)
                {
                    sdUIPetControl.Instance.ActivePetBigTipPnl(null, tmpUpPetCard.m_iTemplateID);
                }
                else
                {
                    sdUIPetControl.Instance.ActivePetGrowPnl(null, tmpUpPetCard.m_uuDBID);
                }
            }
        }
        else if (gameObject.name == "btnPetClick")
        {
            // The clickable child sits under a card, so the sdUIPetCard is read from the parent
            // object.
            sdUIPetCard tmpUpPetCard = gameObject.transform.parent.gameObject.GetComponent<sdUIPetCard>();
            if (tmpUpPetCard)
            {
                if (tmpUpPetCard.m_uuDBID == UInt64.MaxValue)
                {
                    // The summon prompt appears only when enough pieces are held and a maximum is
                    // set. For example, 30 of 30 opens the confirm dialog, 12 of 30 shows the tip,
                    // and a maximum of 0 always shows the tip.
                    if (tmpUpPetCard.m_iCurPaperNum >= tmpUpPetCard.m_iMaxPaperNum && tmpUpPetCard.m_iMaxPaperNum > 0)
                    {
                        sdPetProperty tmpData = sdConfDataMgr.Instance().GetPetTemplate(tmpUpPetCard.m_iTemplateID);
                        if (tmpData != null)
                        {
                            // Stored in a static before the dialog opens, because
                            // OnClickPetGatherOk takes no arguments and reads this ID when the
                            // player confirms.
                            sdUIPetListPnl.m_iNowSelectID = tmpUpPetCard.m_iTemplateID;
                            sdMsgBox.OnConfirm okCb = new sdMsgBox.OnConfirm(OnClickPetGatherOk);
                            // The prompt text puts in the required piece count and the template's
                            // Name, using NGUI colour codes.
                            string nameMsg = "[FFFFFF]是否花費"+ tmpUpPetCard.m_iMaxPaperNum.ToString() + "個[ffb30f]魂晶(" + tmpData.Name + ")[FFFFFF]召喚該戰魂？";
                            sdUICharacter.Instance.ShowOkCanelMsg(nameMsg, okCb);
                        }
                        else
                        {
                            // An unknown template ID gives a single-button notice and no dialog.
                            sdUICharacter.Instance.ShowOkMsg("寵物ID無效！");
                        }
                    }
                    else
                    {
                        sdUIPetControl.Instance.ActivePetBigTipPnl(null, tmpUpPetCard.m_iTemplateID);
                    }
                }
                else
                {
                    sdUIPetControl.Instance.ActivePetGrowPnl(null, tmpUpPetCard.m_uuDBID);
                }
            }
        }
        

        else if (gameObject.name == "btnPetAnmClose")
        {
            // Closes the list panel's effect overlay. The copied effect background is destroyed
            // before OnCloseEffectPanel runs.
            if (sdUIPetControl.m_UIPetListPnl != null)
            {
                sdUIPetListPnl pnl = sdUIPetControl.m_UIPetListPnl.GetComponent<sdUIPetListPnl>();
                if (pnl)
                {
                    pnl.DestoryEffectBgCopy();
                    pnl.OnCloseEffectPanel();
                }
            }
        }
        else if (gameObject.name == "petWarClose")
        {
            // Closes the war panel at once. When not returning to level preparation, it tells the
            // open level-prepare and tower windows and the active battle window to reload their
            // pets, so they show the formation just edited.
            if (sdUIPetControl.m_UIPetWarPnl != null)
            {
                WndAni.HideWndAniImm(sdUIPetControl.m_UIPetWarPnl, false);
                if (!sdUIPetControl.Instance.IsReturnLevelPrepare())
                {
                    // The windows are found by their instantiated clone names. When either is not
                    // open, Find returns null and that refresh is skipped.
                    GameObject levelPrepare = GameObject.Find("$LevelPrepareWnd(Clone)");
                    if (levelPrepare != null)
                    {
                        (levelPrepare.GetComponent<DoUpdatePet>()).UpdatePet();
                    }
                    GameObject prefb = GameObject.Find("FmTowerWnd(Clone)");
                    if (prefb != null)
                    {
                        (prefb.GetComponent<DoUpdatePet>()).UpdatePet();
                    }
                    if (sdUICharacter.Instance.GetBattleWnd() != null && sdUICharacter.Instance.GetBattleWnd().active)
                    {
                        sdUICharacter.Instance.GetBattleWnd().RefreshPet();
                    }
                }
            }
            // This runs whether or not the war panel exists: if the world boss window is active in
            // the hierarchy, it is told that a pet has been configured.
            if (sdActGameControl.m_UIWorldBossWnd != null && sdActGameControl.m_UIWorldBossWnd.activeInHierarchy)
            {
                sdUIWorldBossWnd tmpWorldBossWnd = sdActGameControl.m_UIWorldBossWnd.GetComponent<sdUIWorldBossWnd>();
                if (tmpWorldBossWnd != null)
                {
                    tmpWorldBossWnd.SetHasConfigPet();
                }
            }


            // activeSelf is checked so that a hidden list panel is not rebuilt needlessly.
            if (sdUIPetControl.m_UIPetListPnl != null && sdUIPetControl.m_UIPetListPnl.activeSelf)
            {
                sdUIPetListPnl tmpPetListPnl = sdUIPetControl.m_UIPetListPnl.GetComponent<sdUIPetListPnl>();
                if (tmpPetListPnl)
                {
                    tmpPetListPnl.RefreshPetListPage();
                }
            }
        }
        else if (gameObject.name == "PetWarPnl(Clone)")
        {
            // A click on the war panel's own root object, outside any card, clears the current
            // card selection.
            if (sdUIPetControl.m_UIPetWarPnl != null)
            {
                sdUIPetWarPnl tmpPetAttPnl = sdUIPetControl.m_UIPetWarPnl.GetComponent<sdUIPetWarPnl>();
                if (tmpPetAttPnl)
                {
                    tmpPetAttPnl.OnResetCardSelected();
                }
            }
        }
        else if (gameObject.name == "RbWZhAll")//全部
        {
            // The war panel's filter tabs work like the list tabs, but they only call
            // ReflashPetBag and do not reset a scroll position.
            if (sdUIPetControl.m_UIPetWarPnl != null)
            {
                sdUIPetWarPnl tmpPetWarPnl = sdUIPetControl.m_UIPetWarPnl.GetComponent<sdUIPetWarPnl>();
                if (tmpPetWarPnl)
                {
                    if (tmpPetWarPnl.m_iBagType != 0)
                    {
                        tmpPetWarPnl.m_iBagType = 0;
                        tmpPetWarPnl.ReflashPetBag();
                    }
                }
            }
        }
        else if (gameObject.name == "RbWZhZs")//阵上
        {
            // Filter value 1 for the war panel.
            if (sdUIPetControl.m_UIPetWarPnl != null)
            {
                sdUIPetWarPnl tmpPetWarPnl = sdUIPetControl.m_UIPetWarPnl.GetComponent<sdUIPetWarPnl>();
                if (tmpPetWarPnl)
                {
                    if (tmpPetWarPnl.m_iBagType != 1)
                    {
                        tmpPetWarPnl.m_iBagType = 1;
                        tmpPetWarPnl.ReflashPetBag();
                    }
                }
            }
        }
        else if (gameObject.name == "RbWZhFs")//法术
        {
            // Filter value 2 for the war panel.
            if (sdUIPetControl.m_UIPetWarPnl != null)
            {
                sdUIPetWarPnl tmpPetWarPnl = sdUIPetControl.m_UIPetWarPnl.GetComponent<sdUIPetWarPnl>();
                if (tmpPetWarPnl)
                {
                    if (tmpPetWarPnl.m_iBagType != 2)
                    {
                        tmpPetWarPnl.m_iBagType = 2;
                        tmpPetWarPnl.ReflashPetBag();
                    }
                }
            }
        }
        else if (gameObject.name == "RbWZhYx")//羽翼
        {
            // Filter value 3 for the war panel.
            if (sdUIPetControl.m_UIPetWarPnl != null)
            {
                sdUIPetWarPnl tmpPetWarPnl = sdUIPetControl.m_UIPetWarPnl.GetComponent<sdUIPetWarPnl>();
                if (tmpPetWarPnl)
                {
                    if (tmpPetWarPnl.m_iBagType != 3)
                    {
                        tmpPetWarPnl.m_iBagType = 3;
                        tmpPetWarPnl.ReflashPetBag();
                    }
                }
            }
        }
        else if (gameObject.name == "RbWZhMs")//魔石
        {
            // Filter value 4 for the war panel.
            if (sdUIPetControl.m_UIPetWarPnl != null)
            {
                sdUIPetWarPnl tmpPetWarPnl = sdUIPetControl.m_UIPetWarPnl.GetComponent<sdUIPetWarPnl>();
                if (tmpPetWarPnl)
                {
                    if (tmpPetWarPnl.m_iBagType != 4)
                    {
                        tmpPetWarPnl.m_iBagType = 4;
                        tmpPetWarPnl.ReflashPetBag();
                    }
                }
            }
        }
        else if (gameObject.name == "petGrowClose")
        {
            // Closes the grow panel at once. Unless returning to level preparation, it shows the
            // previous window and ends any running experience animation, then refreshes the list
            // panel if it is active.
            if (sdUIPetControl.m_UIPetGrowPnl != null)
            {
                WndAni.HideWndAniImm(sdUIPetControl.m_UIPetGrowPnl, false);
                if (!sdUIPetControl.Instance.IsReturnLevelPrepare())
                {
                    sdUIPetGrowPnl tmpPetGrowPnl = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
                    if (tmpPetGrowPnl != null && tmpPetGrowPnl.m_preWnd != null)
                    {
                        tmpPetGrowPnl.m_preWnd.SetActive(true);
                        // QuickEndExpUpdate runs only in the branch where a previous window
                        // exists.
                        tmpPetGrowPnl.QuickEndExpUpdate();
                    }
                }

                if (sdUIPetControl.m_UIPetListPnl != null && sdUIPetControl.m_UIPetListPnl.activeSelf)
                {
                    sdUIPetListPnl tmpPetListPnl = sdUIPetControl.m_UIPetListPnl.GetComponent<sdUIPetListPnl>();
                    if (tmpPetListPnl)
                    {
                        tmpPetListPnl.RefreshPetListPage();
                    }
                }
            }
        }
        else if (gameObject.name == "RbGrowQh")//强化
        {
            // The grow panel's page tabs pass an index to PropUIShow: 0 and 1 here, 2 to 5 in the
            // branches that follow.
            if (sdUIPetControl.m_UIPetGrowPnl != null)
            {
                sdUIPetGrowPnl tmpPetGrowPnl = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
                if (tmpPetGrowPnl)
                {
                    tmpPetGrowPnl.PropUIShow(0);
                }
            }
        }
        else if (gameObject.name == "RbGrowSj")//升级
        {
            // Page index 1.
            if (sdUIPetControl.m_UIPetGrowPnl != null)
            {
                sdUIPetGrowPnl tmpPetGrowPnl = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
                if (tmpPetGrowPnl)
                {
                    tmpPetGrowPnl.PropUIShow(1);
                }
            }
        }
        else if (gameObject.name == "RbGrowJn") //技能    chatlink通用，应定义在后面
        {
            // The grow panel wins when it is active in the hierarchy. Otherwise the same tab name
            // drives the chat-link pet panel, which has the same PropUIShow indexes 2 to 5.
            if (sdUIPetControl.m_UIPetGrowPnl != null && sdUIPetControl.m_UIPetGrowPnl.activeInHierarchy)
            {
                sdUIPetGrowPnl tmpPetGrowPnl = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
                if (tmpPetGrowPnl)
                {
                    tmpPetGrowPnl.PropUIShow(2);
                }
            }
            else if (sdUIPetControl.m_UIPetChatLinkPnl != null && sdUIPetControl.m_UIPetChatLinkPnl.activeInHierarchy)
            {
                sdUIPetChatLinkPnl_1 tmpPetChatLinkPnl = sdUIPetControl.m_UIPetChatLinkPnl.GetComponent<sdUIPetChatLinkPnl_1>();
                if (tmpPetChatLinkPnl)
                {
                    tmpPetChatLinkPnl.PropUIShow(2);
                }
            }
        }
        else if (gameObject.name == "RbGrowZb")//装备    chatlink通用，应定义在后面
        {
            // Page index 3, with the same choice between the grow panel and the chat-link panel.
            if (sdUIPetControl.m_UIPetGrowPnl != null && sdUIPetControl.m_UIPetGrowPnl.activeInHierarchy)
            {
                sdUIPetGrowPnl tmpPetGrowPnl = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
                if (tmpPetGrowPnl)
                {
                    tmpPetGrowPnl.PropUIShow(3);
                }
            }
            else if (sdUIPetControl.m_UIPetChatLinkPnl != null && sdUIPetControl.m_UIPetChatLinkPnl.activeInHierarchy)
            {
                sdUIPetChatLinkPnl_1 tmpPetChatLinkPnl = sdUIPetControl.m_UIPetChatLinkPnl.GetComponent<sdUIPetChatLinkPnl_1>();
                if (tmpPetChatLinkPnl)
                {
                    tmpPetChatLinkPnl.PropUIShow(3);
                }
            }
        }
        else if (gameObject.name == "RbGrowHy")//魂印    chatlink通用，应定义在后面
        {
            // Page index 4, with the same choice between panels.
            if (sdUIPetControl.m_UIPetGrowPnl != null && sdUIPetControl.m_UIPetGrowPnl.activeInHierarchy)
            {
                sdUIPetGrowPnl tmpPetGrowPnl = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
                if (tmpPetGrowPnl)
                {
                    tmpPetGrowPnl.PropUIShow(4);
                }
            }
            else if (sdUIPetControl.m_UIPetChatLinkPnl != null && sdUIPetControl.m_UIPetChatLinkPnl.activeInHierarchy)
            {
                sdUIPetChatLinkPnl_1 tmpPetChatLinkPnl = sdUIPetControl.m_UIPetChatLinkPnl.GetComponent<sdUIPetChatLinkPnl_1>();
                if (tmpPetChatLinkPnl)
                {
                    tmpPetChatLinkPnl.PropUIShow(4);
                }
            }
        }
        else if (gameObject.name == "RbGrowSx")//属性    chatlink通用，应定义在后面
        {
            // Page index 5, with the same choice between panels.
            if (sdUIPetControl.m_UIPetGrowPnl != null && sdUIPetControl.m_UIPetGrowPnl.activeInHierarchy)
            {
                sdUIPetGrowPnl tmpPetGrowPnl = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
                if (tmpPetGrowPnl)
                {
                    tmpPetGrowPnl.PropUIShow(5);
                }
            }
            else if (sdUIPetControl.m_UIPetChatLinkPnl != null && sdUIPetControl.m_UIPetChatLinkPnl.activeInHierarchy)
            {
                sdUIPetChatLinkPnl_1 tmpPetChatLinkPnl = sdUIPetControl.m_UIPetChatLinkPnl.GetComponent<sdUIPetChatLinkPnl_1>();
                if (tmpPetChatLinkPnl)
                {
                    tmpPetChatLinkPnl.PropUIShow(5);
                }
            }
        }

        else if (gameObject.name == "btnEquip0")
        {
            // Each of the four equipment slot buttons opens the equip window for this pet's
            // template and level. The slot type passed does not follow the button number:
            // btnEquip0 passes 3, btnEquip1 passes 1, btnEquip2 passes 0 and btnEquip3 passes 2.
            // m_iEquipSelectedIndex is set to the button number.
            if (sdUIPetControl.m_UIPetGrowPnl != null)
            {
                sdUIPetGrowPnl tmpPetGrowPnl = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
                if (tmpPetGrowPnl)
                {
                    sdUIPetControl.Instance.ActivePetEquipWnd(null, (int)tmpPetGrowPnl.m_PetInfo.TemplateID, 3, tmpPetGrowPnl.m_PetInfo.Level);
                    // The pet model is hidden while the equip window is open.
                    tmpPetGrowPnl.SetPetModelVisible(false);
                    tmpPetGrowPnl.m_iEquipSelectedIndex = 0;
                    tmpPetGrowPnl.ReflashPetEquipUI();
                    // Keeps the template ID of the item now in this slot, or 0 when the slot is
                    // empty. The btnEquip branch reads it to decide whether to warn that the old
                    // item will be replaced.
                    if (tmpPetGrowPnl.m_equipData0 != null)
                    {
                        sdPetMsg.iPetOldEquipID = tmpPetGrowPnl.m_equipData0.m_TID;
                    }
                    else
                    {
                        sdPetMsg.iPetOldEquipID = 0;
                    }
                }
            }
        }
        else if (gameObject.name == "btnEquip1")
        {
            // Slot button 1 passes type 1 and sets index 1. Otherwise it works like btnEquip0.
            if (sdUIPetControl.m_UIPetGrowPnl != null)
            {
                sdUIPetGrowPnl tmpPetGrowPnl = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
                if (tmpPetGrowPnl)
                {
                    sdUIPetControl.Instance.ActivePetEquipWnd(null, (int)tmpPetGrowPnl.m_PetInfo.TemplateID, 1, tmpPetGrowPnl.m_PetInfo.Level);
                    tmpPetGrowPnl.SetPetModelVisible(false);
                    tmpPetGrowPnl.m_iEquipSelectedIndex = 1;
                    tmpPetGrowPnl.ReflashPetEquipUI();
                    if (tmpPetGrowPnl.m_equipData1 != null)
                    {
                        sdPetMsg.iPetOldEquipID = tmpPetGrowPnl.m_equipData1.m_TID;
                    }
                    else
                    {
                        sdPetMsg.iPetOldEquipID = 0;
                    }
                }
            }
        }
        else if (gameObject.name == "btnEquip2")
        {
            // Slot button 2 passes type 0 and sets index 2.
            if (sdUIPetControl.m_UIPetGrowPnl != null)
            {
                sdUIPetGrowPnl tmpPetGrowPnl = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
                if (tmpPetGrowPnl)
                {
                    sdUIPetControl.Instance.ActivePetEquipWnd(null, (int)tmpPetGrowPnl.m_PetInfo.TemplateID, 0, tmpPetGrowPnl.m_PetInfo.Level);
                    tmpPetGrowPnl.SetPetModelVisible(false);
                    tmpPetGrowPnl.m_iEquipSelectedIndex = 2;
                    tmpPetGrowPnl.ReflashPetEquipUI();
                    if (tmpPetGrowPnl.m_equipData2 != null)
                    {
                        sdPetMsg.iPetOldEquipID = tmpPetGrowPnl.m_equipData2.m_TID;
                    }
                    else
                    {
                        sdPetMsg.iPetOldEquipID = 0;
                    }
                }
            }
        }
        else if (gameObject.name == "btnEquip3")
        {
            // Slot button 3 passes type 2 and sets index 3.
            if (sdUIPetControl.m_UIPetGrowPnl != null)
            {
                sdUIPetGrowPnl tmpPetGrowPnl = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
                if (tmpPetGrowPnl)
                {
                    sdUIPetControl.Instance.ActivePetEquipWnd(null, (int)tmpPetGrowPnl.m_PetInfo.TemplateID, 2, tmpPetGrowPnl.m_PetInfo.Level);
                    tmpPetGrowPnl.SetPetModelVisible(false);
                    tmpPetGrowPnl.m_iEquipSelectedIndex = 3;
                    tmpPetGrowPnl.ReflashPetEquipUI();
                    if (tmpPetGrowPnl.m_equipData3 != null)
                    {
                        sdPetMsg.iPetOldEquipID = tmpPetGrowPnl.m_equipData3.m_TID;
                    }
                    else
                    {
                        sdPetMsg.iPetOldEquipID = 0;
                    }
                }
            }
        }
        else if (gameObject.name == "btnBookUnEquip")
        {
            // Asks to confirm removing the pet's current book, keyed by
            // sdUIPetControl.Instance.m_PetUsedBookId. The prompt shows the cost count and the
            // item count held. UnEquipPetBook checks the counts again when the player confirms.
            int reqPetBookAttacksUnslingCount = sdConfDataMgr.Instance().GetPetBookAttacksUnslingCount(sdUIPetControl.Instance.m_PetUsedBookId);
            int petBookAttacksUseItemID = sdConfDataMgr.Instance().GetPetBookAttacksUseItemId(sdUIPetControl.Instance.m_PetUsedBookId);
            sdItemProperty tmpTempItemBook = null;
            tmpTempItemBook = sdConfDataMgr.Instance().GetItemById(petBookAttacksUseItemID);

            ulong totalMoney = 0;
            if (Singleton<sdGlobalDatabase>.Instance.mainChar != null)
            {
                sdPlayerProperty pro = (sdPlayerProperty)(Singleton<sdGlobalDatabase>.Instance.mainChar.Property);
                totalMoney = (ulong)pro.Cash + (ulong)pro.NonCash;
            }
            // Counted from the general item manager, not from the pet gather items.
            ulong gamePetBookNum = (ulong)Singleton<sdGameItemMgr>.Instance.GetItemCount(petBookAttacksUseItemID);
            // When the cost item template is not found, no dialog opens and the click does
            // nothing.
            if (tmpTempItemBook != null)
            {
                string bookName = tmpTempItemBook.ShowName;
                sdUICharacter.Instance.ShowOkCanelMsg("是否消耗[FFEE00]" + reqPetBookAttacksUnslingCount + bookName + "[FFFFFF]卸下該魂印？" + "\n" + "[sub][FFFFFF](當前擁有[FFEE00]" + gamePetBookNum + bookName + "[FFFFFF])[/sub]", UnEquipPetBook);
            }
        }
        else if (gameObject.name == "btnEquipBook")
        {
            // Sends the request to attach the selected book to the grow panel's pet. It refuses
            // while a book effect is playing, when nothing is selected, when the pet's book slots
            // are all filled with super books, or when the pet already has that book ID.
            if (sdUIPetControl.m_UIPetGrowPnl != null)
            {
                sdUIPetGrowPnl tmpPetGrowPnl = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
                if (tmpPetGrowPnl != null && tmpPetGrowPnl.m_PetInfo != null)
                {
                    // A nonzero m_iPlayBookEffectType means an engraving effect is still running,
                    // so a second request is blocked until it finishes.
                    if (tmpPetGrowPnl.m_iPlayBookEffectType != 0)
                    {
                        sdUICharacter.Instance.ShowMsgLine("正在刻印中,請稍等", MSGCOLOR.Yellow);
                        return;
                    }

                    if (tmpPetGrowPnl.m_BookSelectedItem == null)
                    {
                        sdUICharacter.Instance.ShowMsgLine("請先選擇魂印！", MSGCOLOR.Yellow);
                    }
                    else
                    {
                        bool allBookNormal = Singleton<sdNewPetMgr>.Instance.IsEquipPetBookAllInSuper(tmpPetGrowPnl.m_PetInfo);
                        if (allBookNormal)
                        {
                            sdUICharacter.Instance.ShowMsgLine("戰魂超級魂印已滿！", MSGCOLOR.Yellow);
                        }
                        else
                        {
                            if (Singleton<sdNewPetMgr>.Instance.IsPetBookIDExist(tmpPetGrowPnl.m_PetInfo, tmpPetGrowPnl.m_BookSelectedItem.iBookID))
                            {
                                sdUICharacter.Instance.ShowMsgLine("戰魂已有該魂印效果！", MSGCOLOR.Yellow);
                            }
                            else
                            {
                                string szBuffName = tmpPetGrowPnl.m_BookSelectedItem.strName;
                                // The book ID is stored in a static on sdPetMsg before the request
                                // is sent.
                                sdPetMsg.iPetBookID = tmpPetGrowPnl.m_BookSelectedItem.iBookID;
                                // The display name starts as the item's strName. For a positive ID
                                // it is replaced with the buff table's name. A missing entry
                                // leaves the item name, because the as cast gives null.
                                if (tmpPetGrowPnl.m_BookSelectedItem.iBookID > 0)
                                {
                                    SBuffProperty property = sdConfDataMgr.Instance().m_Buff[tmpPetGrowPnl.m_BookSelectedItem.iBookID] as SBuffProperty;
                                    if (property != null)
                                    {
                                        szBuffName = property.szName_ROLE_NAME_LEN_;
                                    }
                                }
                                sdPetMsg.Send_CS_PET_PUSH_BOOK_REQ(tmpPetGrowPnl.m_uuDBID, tmpPetGrowPnl.m_BookSelectedItem.instanceID, szBuffName);
                                // The selection is cleared after sending, so a second click asks
                                // for a new choice and does not send the same book twice.
                                tmpPetGrowPnl.m_BookSelectedItem = null;
                            }
                        }
                    }
                }
            }
        }
        else if (gameObject.name == "btnPetUpClose")
        {
            // Closes the strengthen-success popup inside the grow panel.
            if (sdUIPetControl.m_UIPetGrowPnl != null)
            {
                sdUIPetGrowPnl tmpPetGrowPnl = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
                if (tmpPetGrowPnl)
                {
                    tmpPetGrowPnl.CloseStrongSuccessPnl();
                }
            }
        }
        else if (gameObject.name == "btnPetBrClose")
        {
            // Closes the break-through success popup inside the grow panel.
            if (sdUIPetControl.m_UIPetGrowPnl != null)
            {
                sdUIPetGrowPnl tmpPetGrowPnl = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
                if (tmpPetGrowPnl)
                {
                    tmpPetGrowPnl.CloseTupoSuccessPnl();
                }
            }
        }
        else if (gameObject.name == "petBigTipClose")
        {
            // Closes the large template tip at once and, unless returning to level preparation,
            // shows the window that opened it.
            if (sdUIPetControl.m_UIPetBigTipPnl != null)
            {
                WndAni.HideWndAniImm(sdUIPetControl.m_UIPetBigTipPnl, false);
                if (!sdUIPetControl.Instance.IsReturnLevelPrepare())
                {
                    sdUIPetBigTipPnl tmpPetBigTipPnl = sdUIPetControl.m_UIPetBigTipPnl.GetComponent<sdUIPetBigTipPnl>();
                    if (tmpPetBigTipPnl != null && tmpPetBigTipPnl.m_preWnd != null)
                    {
                        tmpPetBigTipPnl.m_preWnd.SetActive(true);
                    }
                }
            }
        }
        else if (gameObject.name == "petChatLinkPnlClose") //chatlink战魂详细面板
        {

            // Hides the chat-link pet detail panel. No other window is restored.
            if (sdUIPetControl.m_UIPetChatLinkPnl != null)
            {
                WndAni.HideWndAniImm(sdUIPetControl.m_UIPetChatLinkPnl, false);
            }
        }
        else if (gameObject.name == "btnPetEquipClose")
        {
            // Hides the equip window. The grow panel's model stays in the state the slot buttons
            // left it.
            if (sdUIPetControl.m_UIPetEquipWnd != null)
            {
                WndAni.HideWndAniImm(sdUIPetControl.m_UIPetEquipWnd, false);
            }
        }
        else if (gameObject.name == "btnEquip")
        {
            // Puts the selected item on the grow panel's pet after checking it: the item template
            // must exist, an item tied to one pet template must match this pet, and the pet's
            // level must reach NeedLevel. For example, a pet at level 10 with an item of NeedLevel
            // 15 gets the level message.
            if (sdUIPetControl.m_UIPetEquipWnd != null)
            {
                sdUIPetEquipWnd tmpPetEquipWnd = sdUIPetControl.m_UIPetEquipWnd.GetComponent<sdUIPetEquipWnd>();
                if (tmpPetEquipWnd != null)
                {
                    if (tmpPetEquipWnd.m_GamePetItemSelect != null)
                    {
                        if (sdUIPetControl.m_UIPetGrowPnl != null)
                        {
                            sdUIPetGrowPnl tmpPetGrowPnl = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
                            if (tmpPetGrowPnl)
                            {
                                // When the template is missing, the branch returns without any
                                // message.
                                sdItemProperty itemProperty = sdConfDataMgr.Instance().GetItemById(tmpPetEquipWnd.m_GamePetItemSelect.templateID);
                                if (itemProperty == null)
                                    return;
                                int gatherPetId = itemProperty.ExcPetID;
                                // ExcPetID of 0 or less means the item is not tied to a pet, and
                                // the check is skipped.
                                if (gatherPetId > 0 && tmpPetGrowPnl.m_PetInfo != null && (int)tmpPetGrowPnl.m_PetInfo.TemplateID != gatherPetId)
                                {
                                    sdUICharacter.Instance.ShowMsgLine("不滿足裝備專屬條件！", MSGCOLOR.Yellow);
                                    return;
                                }

                                if (tmpPetGrowPnl.m_PetInfo != null && tmpPetGrowPnl.m_PetInfo.Level < itemProperty.NeedLevel)
                                {
                                    sdUICharacter.Instance.ShowMsgLine("戰魂等級不足,裝備失敗！", MSGCOLOR.Yellow);
                                    return;
                                }

                                // When the slot held an item (an ID above 0, set by the slot
                                // buttons), the player must confirm first and OnClickEquip sends
                                // the request. An empty slot sends at once.
                                if (sdPetMsg.iPetOldEquipID > 0)
                                {
                                    sdUICharacter.Instance.ShowOkCanelMsg("戰魂穿戴新裝備,舊裝備將被自動出售,確定要繼續嗎？", OnClickEquip);
                                }
                                else
                                {
                                    // Sends the equip request with the item instance and the pet
                                    // DBID, and hides the equip window without waiting for the
                                    // reply.
                                    sdPetMsg.Send_CS_PET_EQUIP_REQ(tmpPetEquipWnd.m_GamePetItemSelect.instanceID, tmpPetGrowPnl.m_uuDBID, 1);
                                    WndAni.HideWndAniImm(sdUIPetControl.m_UIPetEquipWnd, false);
                                }
                                
                            }
                        }
                    }
                    else
                    {
                        sdUICharacter.Instance.ShowMsgLine("請選擇一件裝備！", MSGCOLOR.Yellow);
                    }
                }
            }
        }
        else if (gameObject.name == "btnPetBagClose")
        {
            // Hides the bag window at once. The list panel is not refreshed here, unlike the
            // DoCloseClick version.
            if (sdUIPetControl.m_UIPetBagWnd != null)
            {
                WndAni.HideWndAniImm(sdUIPetControl.m_UIPetBagWnd, false);
            }
        }
        else if (gameObject.name == "btnSale")
        {
            // Selling always goes through a confirm dialog. OnClickBtnSale works on whatever is
            // selected when the player confirms.
            sdUICharacter.Instance.ShowOkCanelMsg("確定要出售嗎？", OnClickBtnSale);
        }
        else if (gameObject.name == "RbHy")//道具
        {
            // Bag category tabs set m_iTabIndex from 0 to 4. A change rebuilds the item list,
            // clears the icon selection, resets the icon states and cancels every quality choice
            // button (-1), so the old selection does not carry into the new category.
            if (sdUIPetControl.m_UIPetBagWnd != null)
            {
                sdUIPetBagWnd tmpPetBagWnd = sdUIPetControl.m_UIPetBagWnd.GetComponent<sdUIPetBagWnd>();
                if (tmpPetBagWnd)
                {
                    if (tmpPetBagWnd.m_iTabIndex != 0)
                    {
                        tmpPetBagWnd.m_iTabIndex = 0;
                        tmpPetBagWnd.ReflashPetEquipList();
                        tmpPetBagWnd.SetAllIconUnSelected();
                        tmpPetBagWnd.SetIconCan();
                        tmpPetBagWnd.CancelChooseButton(-1);
                    }
                }
            }
        }
        else if (gameObject.name == "RbMz")//面子
        {
            // Tab index 1.
            if (sdUIPetControl.m_UIPetBagWnd != null)
            {
                sdUIPetBagWnd tmpPetBagWnd = sdUIPetControl.m_UIPetBagWnd.GetComponent<sdUIPetBagWnd>();
                if (tmpPetBagWnd)
                {
                    if (tmpPetBagWnd.m_iTabIndex != 1)
                    {
                        tmpPetBagWnd.m_iTabIndex = 1;
                        tmpPetBagWnd.ReflashPetEquipList();
                        tmpPetBagWnd.SetAllIconUnSelected();
                        tmpPetBagWnd.SetIconCan();
                        tmpPetBagWnd.CancelChooseButton(-1);
                    }
                }
            }
        }
        else if (gameObject.name == "RbWq")//武器
        {
            // Tab index 2.
            if (sdUIPetControl.m_UIPetBagWnd != null)
            {
                sdUIPetBagWnd tmpPetBagWnd = sdUIPetControl.m_UIPetBagWnd.GetComponent<sdUIPetBagWnd>();
                if (tmpPetBagWnd)
                {
                    if (tmpPetBagWnd.m_iTabIndex != 2)
                    {
                        tmpPetBagWnd.m_iTabIndex = 2;
                        tmpPetBagWnd.ReflashPetEquipList();
                        tmpPetBagWnd.SetAllIconUnSelected();
                        tmpPetBagWnd.SetIconCan();
                        tmpPetBagWnd.CancelChooseButton(-1);
                    }
                }
            }
        }
        else if (gameObject.name == "RbFj")//法具
        {
            // Tab index 3.
            if (sdUIPetControl.m_UIPetBagWnd != null)
            {
                sdUIPetBagWnd tmpPetBagWnd = sdUIPetControl.m_UIPetBagWnd.GetComponent<sdUIPetBagWnd>();
                if (tmpPetBagWnd)
                {
                    if (tmpPetBagWnd.m_iTabIndex != 3)
                    {
                        tmpPetBagWnd.m_iTabIndex = 3;
                        tmpPetBagWnd.ReflashPetEquipList();
                        tmpPetBagWnd.SetAllIconUnSelected();
                        tmpPetBagWnd.SetIconCan();
                        tmpPetBagWnd.CancelChooseButton(-1);
                    }
                }
            }
        }
        else if (gameObject.name == "RbSs")//首饰
        {
            // Tab index 4.
            if (sdUIPetControl.m_UIPetBagWnd != null)
            {
                sdUIPetBagWnd tmpPetBagWnd = sdUIPetControl.m_UIPetBagWnd.GetComponent<sdUIPetBagWnd>();
                if (tmpPetBagWnd)
                {
                    if (tmpPetBagWnd.m_iTabIndex != 4)
                    {
                        tmpPetBagWnd.m_iTabIndex = 4;
                        tmpPetBagWnd.ReflashPetEquipList();
                        tmpPetBagWnd.SetAllIconUnSelected();
                        tmpPetBagWnd.SetIconCan();
                        tmpPetBagWnd.CancelChooseButton(-1);
                    }
                }
            }
        }
        else if (gameObject.name == "btnPetBagHelp")//帮助
        {
            sdUIPetControl.Instance.ActivePetBagHelpWnd(null);
        }
        else if (gameObject.name == "btnPetBookClose")
        {
            // Hides the book picker window at once.
            if (sdUIPetControl.m_UIPetBookWnd != null)
            {
                WndAni.HideWndAniImm(sdUIPetControl.m_UIPetBookWnd, false);
            }
        }
        else if (gameObject.name == "btnBookSelect")
        {
            // Moves the item picked in the book window into the grow panel as the pending book.
            // btnEquipBook later sends it. An ID the pet already has is refused here.
            if (sdUIPetControl.m_UIPetBookWnd != null)
            {
                sdUIPetBookWnd tmpPetBookWnd = sdUIPetControl.m_UIPetBookWnd.GetComponent<sdUIPetBookWnd>();
                if (tmpPetBookWnd != null)
                {
                    if (tmpPetBookWnd.m_GamePetItemSelect != null)
                    {
                        if (sdUIPetControl.m_UIPetGrowPnl != null)
                        {
                            sdUIPetGrowPnl tmpPetGrowPnl = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
                            if (tmpPetGrowPnl)
                            {
                                bool petBookIDExist = Singleton<sdNewPetMgr>.Instance.IsPetBookIDExist(tmpPetGrowPnl.m_PetInfo, tmpPetBookWnd.m_GamePetItemSelect.iBookID);
                                if (petBookIDExist)
                                {
                                    sdUICharacter.Instance.ShowMsgLine("該戰魂已擁有此刻印！", MSGCOLOR.Yellow);
                                }
                                else
                                {
                                    // The picker closes only on success, so after a refusal the
                                    // player can pick again.
                                    tmpPetGrowPnl.m_BookSelectedItem = tmpPetBookWnd.m_GamePetItemSelect;
                                    tmpPetGrowPnl.ReflashPetBookSelectUI();
                                    WndAni.HideWndAniImm(sdUIPetControl.m_UIPetBookWnd, false);
                                }
                            }
                        }
                    }
                    else
                    {
                        sdUICharacter.Instance.ShowMsgLine("請選擇一個魂印！", MSGCOLOR.Yellow);
                    }
                }
            }
        }
        else if (gameObject.name == "petBagHelpClose")
        {
            // Help and description windows open and close through sdUIPetControl, which owns those
            // objects.
            sdUIPetControl.Instance.ClosePetBagHelpWnd();
        }
        else if (gameObject.name == "btnDesc")//说明
        {
            sdUIPetControl.Instance.ActiveHunyinDescWnd(null);
        }
        else if (gameObject.name == "HunyinDescClose")
        {
            sdUIPetControl.Instance.CloseHunyinDescWnd();
        }
        else if (gameObject.name == "btnWhite")
        {
            // These quality buttons call into m_UIPetBagWnd directly, so the bag window must exist
            // and have an sdUIPetBagWnd when they are clicked. The second argument is 1, 2 or 3
            // for white, green and blue.
            sdUIPetControl.m_UIPetBagWnd.GetComponent<sdUIPetBagWnd>().OnClickChooseButton(0, 1);
        }
        else if (gameObject.name == "btnGreen")
        {
            sdUIPetControl.m_UIPetBagWnd.GetComponent<sdUIPetBagWnd>().OnClickChooseButton(0, 2);
        }
        else if (gameObject.name == "btnBlue")
        {
            sdUIPetControl.m_UIPetBagWnd.GetComponent<sdUIPetBagWnd>().OnClickChooseButton(0, 3);
        }
        else if (gameObject.name == "costTrainingStoneIcon")//训练石图标
        {
            // Shows the item tip for fixed template ID 3600, the same ID the training branches use
            // as trainCostID.
            UInt64 itemID = 3600;
            sdUICharacter.Instance.ShowTip(TipType.Item, itemID, false, false, true);
        }
        else if (gameObject.name == "costTrainingProtectIcon")//保护符图标
        {
            // Shows the item tip for template ID 3601, which the training branches use as
            // sealCostID.
            UInt64 itemID = 3601;
            sdUICharacter.Instance.ShowTip(TipType.Item, itemID, false, false, true);
        }
        else if (gameObject.name == "btn_buyTrainingStone")//购买训练石符
        {
            // Buying asks to confirm first. The callback searches the mall and opens the batch buy
            // panel.
            sdUICharacter.Instance.ShowOkCanelMsg("是否購買訓練石？", BuyPetTrainingStone);
        }
        else if (gameObject.name == "btn_buyTrainingProtect")//购买保护符
        {
            sdUICharacter.Instance.ShowOkCanelMsg("是否購買鎖定石？", BuyPetTrainingProtectSpell);
        }
        else if (gameObject.name == "addPotentailBtn")//使用食物
        {
            // Offers to use items of template 3602 on the training window's pet. The most the
            // player can use is the smaller of the held count, the per-level uses left, and the
            // config limit per use. A result of 0 falls back to the config limit.
            int templateID = 3602;
            sdItemProperty properrty = null;
            properrty = sdConfDataMgr.Instance().GetItemById(templateID);
            ulong num = (ulong)Singleton<sdNewPetMgr>.Instance.GetPetGatherItemCountByTemplateID(templateID);
            ulong maxFoodNum = 0;
            ulong allreadyUseFoodNum = 0;
            ulong notUseFoodNum = 0;
            if (sdUIPetControl.m_UIPetTrainingWnd)
            {
                sdUIPetTrainingWnd tmpPetTrainingWnd = sdUIPetControl.m_UIPetTrainingWnd.GetComponent<sdUIPetTrainingWnd>();
                if (tmpPetTrainingWnd != null)
                {
                    if (tmpPetTrainingWnd.GetDBID() != UInt64.MaxValue)
                    {
                        sdPetProperty petProperty = Singleton<sdNewPetMgr>.Instance.GetPetInfo(tmpPetTrainingWnd.GetDBID());
                        if (petProperty != null)
                        {
                            // The pet-level table row is keyed by 10000 plus the level, so a level
                            // 12 pet reads row 10012.
                            int key = 10000 + petProperty.Level;
                            allreadyUseFoodNum = (ulong)petProperty.m_TrainRet.m_UseFoodNum;
                            maxFoodNum = UInt64.Parse(sdConfDataMgr.Instance().GetPetLevelsValueByStringKey(key, "UsePtFoodMax"));
                        }
                    }
                }
            }
            // Uses left is the level cap minus the uses already made. Without a training window or
            // pet, both are 0 and the result is 0.
            notUseFoodNum = maxFoodNum - allreadyUseFoodNum;
            if (properrty != null)
            {
                string itemName = properrty.ShowName;
                int maxUseNum = 0;

                int iPetParamCount = 1;
                // The config limit per use is read from row 1 of the sub-property training table.
                ulong allPetUseOnceMax = UInt64.Parse(sdConfDataMgr.Instance().GetPetSubPropTrainValueByStringKey(iPetParamCount, "FoodUseMax"));

                // Example: a cap of 20 with 5 used leaves 15, and the limit is 10. Since 15 > 10,
                // holding 7 gives 7 and holding 12 gives 10. With 4 left and 12 held, the else
                // branch gives 4.
                if (notUseFoodNum > allPetUseOnceMax)
                    maxUseNum = int.Parse((num > allPetUseOnceMax ? allPetUseOnceMax : num).ToString());
                else
                    maxUseNum = int.Parse((num > notUseFoodNum ? notUseFoodNum : num).ToString());

                // When nothing is held or no uses are left, the dialog still gets the limit per
                // use as its count, not 0.
                if (maxUseNum == 0)
                    maxUseNum = (int)allPetUseOnceMax;

                // The dialog shows the held count and the uses left. Its two buttons call
                // CostOnePetPotentailFruit and CostTenPetPotentailFruit, and maxUseNum is passed
                // through as the larger amount.
                sdUICharacter.Instance.ShowOneTenUseMsg("是否使用[FFEE00]潛能果？" + "\n" + "[sub][FFFFFF](當前擁有[FFEE00]" + num + itemName + "[FFFFFF])[/sub]\n[sub][FFFFFF](當前可使用[FFEE00]" + notUseFoodNum + itemName + "[FFFFFF])[/sub]", CostOnePetPotentailFruit, CostTenPetPotentailFruit, "Tsy0", "syxg", maxUseNum);
            }
        }
        else if (gameObject.name == "DirectTrainingBtn")//详细模式 简便模式
        {
            // Switches the window between its direct and detailed training modes, then updates the
            // button to show the new mode.
            if (sdUIPetControl.m_UIPetTrainingWnd)
            {
                sdUIPetTrainingWnd tmpPetTrainingWnd = sdUIPetControl.m_UIPetTrainingWnd.GetComponent<sdUIPetTrainingWnd>();
                if (tmpPetTrainingWnd != null)
                {
                    tmpPetTrainingWnd.SetMyPetDirectTraining(!tmpPetTrainingWnd.GetMyPetDirectTraining());
                    tmpPetTrainingWnd.SetBtnDirectTraining();
                }
            }
        }
        else if (gameObject.name == "TrainingBtn") //训练
        {
            // Starts a training round for the window's pet. It checks that enough cost items
            // (template 3600) and lock items (3601) are held. The lock cost depends on how many
            // protections m_NumOfProtect has set.
            if (sdUIPetControl.m_UIPetTrainingWnd)
            {
                sdUIPetTrainingWnd tmpPetTrainingWnd = sdUIPetControl.m_UIPetTrainingWnd.GetComponent<sdUIPetTrainingWnd>();
                if (tmpPetTrainingWnd != null)
                {
                    int trainCostID = 3600;
                    int sealCostID = 3601;
                    ulong trainCostNuber = 0;
                    ulong sealCostNumber = 0;
                    ulong totalPc = 0;
                    ulong needPc = 0;
                    ulong needSc = 0;

                    // When there is no DBID or no pet info, every amount stays 0. The stock checks
                    // then pass, and the zero potential sends the flow to PetTrainingConfirm.
                    if (tmpPetTrainingWnd.GetDBID() != UInt64.MaxValue)
                    {
                        sdPetProperty petProperty = Singleton<sdNewPetMgr>.Instance.GetPetInfo(tmpPetTrainingWnd.GetDBID());
                        if (petProperty != null)
                        {
                            trainCostNuber = (ulong)Singleton<sdNewPetMgr>.Instance.GetPetGatherItemCountByTemplateID(trainCostID);
                            sealCostNumber = (ulong)Singleton<sdNewPetMgr>.Instance.GetPetGatherItemCountByTemplateID(sealCostID);
                            totalPc = (ulong)petProperty.m_TrainRet.m_Potential;
                            int key = 10000 + petProperty.Level;
                            needPc = UInt64.Parse(sdConfDataMgr.Instance().GetPetLevelsValueByStringKey(key, "TrainCostNun"));
                            // The lock cost is read from row 1 of the sub-property table by the
                            // lock count. For example, with 2 locks it is the value for 2, and it
                            // is compared against the 3601 items held.
                            needSc = UInt64.Parse(sdConfDataMgr.Instance().GetPetSubPropTrainValueByLockNum(1, tmpPetTrainingWnd.m_NumOfProtect));
                        }
                    }

                    // For example, a level cost of 3 with 2 items held shows the red message and
                    // stops. The cost items are checked before the lock items.
                    if (needPc > trainCostNuber)
                    {
                        sdUICharacter.Instance.ShowMsgLine("訓練石不足！", MSGCOLOR.Red);
                        return;
                    }
                    if (needSc > sealCostNumber)
                    {
                        sdUICharacter.Instance.ShowMsgLine("鎖定石不足！", MSGCOLOR.Red);
                        return;
                    }

                    // With no stored potential, the window's PetTrainingConfirm decides whether to
                    // go on. Otherwise the request is sent at once.
                    bool enableTraining = true;
                    if (totalPc <= 0)
                    {
                        enableTraining = tmpPetTrainingWnd.PetTrainingConfirm();
                    }

                    if (enableTraining)
                    {
                        tmpPetTrainingWnd.notifyStartPetTrainReq();
                    }
                }
            }
        }
        else if (gameObject.name == "ReTrainingBtn") //重置
        {
            // Reset or train again. In detailed mode it marks the next round as first and accepts
            // the current result. In direct mode it accepts only when a result is waiting, and
            // otherwise runs the same checks and start request as TrainingBtn.
            if (sdUIPetControl.m_UIPetTrainingWnd)
            {
                sdUIPetTrainingWnd tmpPetTrainingWnd = sdUIPetControl.m_UIPetTrainingWnd.GetComponent<sdUIPetTrainingWnd>();
                if (tmpPetTrainingWnd != null)
                {
                    bool isDirectTraining = tmpPetTrainingWnd.GetMyPetDirectTraining();
                    // Detailed mode sets the first-training flag before accepting, so the window
                    // treats the next round as a fresh start.
                    if (!isDirectTraining)
                    {
                        tmpPetTrainingWnd.SetMyPetFirstTraining(true);
                        tmpPetTrainingWnd.notifyAcceptPetTrainReq();
                    }
                    else
                    {
                        bool isMyPetNeedAccept = tmpPetTrainingWnd.GetMyPetNeedAccept();
                        if (isMyPetNeedAccept)
                        {
                            tmpPetTrainingWnd.notifyAcceptPetTrainReq();
                        }
                        else
                        {
                            // The same item and potential checks as TrainingBtn, repeated for
                            // direct mode.
                            int trainCostID = 3600;
                            int sealCostID = 3601;
                            ulong trainCostNuber = 0;
                            ulong sealCostNumber = 0;
                            ulong totalPc = 0;
                            ulong needPc = 0;
                            ulong needSc = 0;

                            if (tmpPetTrainingWnd.GetDBID() != UInt64.MaxValue)
                            {
                                sdPetProperty petProperty = Singleton<sdNewPetMgr>.Instance.GetPetInfo(tmpPetTrainingWnd.GetDBID());
                                if (petProperty != null)
                                {
                                    trainCostNuber = (ulong)Singleton<sdNewPetMgr>.Instance.GetPetGatherItemCountByTemplateID(trainCostID);
                                    sealCostNumber = (ulong)Singleton<sdNewPetMgr>.Instance.GetPetGatherItemCountByTemplateID(sealCostID);
                                    totalPc = (ulong)petProperty.m_TrainRet.m_Potential;
                                    int key = 10000 + petProperty.Level;
                                    needPc = UInt64.Parse(sdConfDataMgr.Instance().GetPetLevelsValueByStringKey(key, "TrainCostNun"));
                                    needSc = UInt64.Parse(sdConfDataMgr.Instance().GetPetSubPropTrainValueByLockNum(1, tmpPetTrainingWnd.m_NumOfProtect));
                                }
                            }

                            if (needPc > trainCostNuber)
                            {
                                sdUICharacter.Instance.ShowMsgLine("訓練石不足！", MSGCOLOR.Red);
                                return;
                            }
                            if (needSc > sealCostNumber)
                            {
                                sdUICharacter.Instance.ShowMsgLine("鎖定石不足！", MSGCOLOR.Red);
                                return;
                            }

                            bool enableTraining = true;
                            if (totalPc <= 0)
                            {
                                enableTraining = tmpPetTrainingWnd.PetTrainingConfirm();
                            }

                            if (enableTraining)
                            {
                                tmpPetTrainingWnd.notifyStartPetTrainReq();
                            }
                        }
                    }
                }
            }
        }
        else if (gameObject.name == "QuitTrainingBtn") //退出
        {
            // Leaves training. In detailed mode the first-training flag is set again, then the
            // quit request goes out in both modes.
            if (sdUIPetControl.m_UIPetTrainingWnd)
            {
                sdUIPetTrainingWnd tmpPetTrainingWnd = sdUIPetControl.m_UIPetTrainingWnd.GetComponent<sdUIPetTrainingWnd>();
                if (tmpPetTrainingWnd != null)
                {
                    bool isDirectTraining = tmpPetTrainingWnd.GetMyPetDirectTraining();
                    if (!isDirectTraining)
                    {
                        tmpPetTrainingWnd.SetMyPetFirstTraining(true);
                    }

                    tmpPetTrainingWnd.notifyQuitPetTrainReq();
                }
            }
        }
    }

    /// <summary>
    /// Finds the first normal mall product whose ItemId is 3600 and that can still be bought, then
    /// opens the batch buy panel for one item. When none is found, a config message is shown.
    /// </summary>
    void BuyPetTrainingStone()//购买训练石
    {
        int itemID = 0;

        // Products are checked in the order of m_aNormalProducts, and the loop stops at the first
        // match.
        for (int i = 0; i < sdMallManager.Instance.m_aNormalProducts.Count; ++i)
        {
            int productID = (int)sdMallManager.Instance.m_aNormalProducts[i];
            sdHashtable productHash = sdConfDataMgr.Instance().GetShopProduct(productID);
            // When any product ID has no shop entry, the whole purchase stops with no message,
            // even if a later product would have matched.
            if (productHash == null)
                return;
            // EnableBuyCount must be above 0, so a product that has hit its purchase limit is
            // skipped.
            if ((int)productHash["ItemId"] == 3600 && sdMallManager.Instance.EnableBuyCount(productID) > 0)
            {
                itemID = (int)productHash["ItemId"];
                break;
            }
        }
        if (itemID == 0)
        {
            sdUICharacter.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("nonPetTrainStone"), MSGCOLOR.Yellow);
            return;
        }
        else
        {
            // The batch panel opens for a count of 1 in the eST_Mall shop, and
            // OnBuyPetTrainingCostSuccess runs after a successful buy.
            sdMallManager.Instance.ActiveBatchPanel(true, itemID, 1, eShopType.eST_Mall, OnBuyPetTrainingCostSuccess);
            return;
        }
    }

    /// <summary>
    /// Success callback shared by all three training-item purchases. It refreshes the training
    /// window's cost display so the new counts show at once.
    /// </summary>
    public void OnBuyPetTrainingCostSuccess()
    {
        if (sdUIPetControl.m_UIPetTrainingWnd)
        {
            sdUIPetTrainingWnd tmpPetTrainingWnd = sdUIPetControl.m_UIPetTrainingWnd.GetComponent<sdUIPetTrainingWnd>();
            if (tmpPetTrainingWnd != null)
            {
                tmpPetTrainingWnd.ReflashPetTrainingCostsPnl();
            }
        }
    }

    /// <summary>
    /// Same search as BuyPetTrainingStone, for ItemId 3601, with its own "nonPetTrainProtctSpell"
    /// message.
    /// </summary>
    void BuyPetTrainingProtectSpell()//购买保护符
    {
        int itemID = 0;

        for (int i = 0; i < sdMallManager.Instance.m_aNormalProducts.Count; ++i)
        {
            int productID = (int)sdMallManager.Instance.m_aNormalProducts[i];
            sdHashtable productHash = sdConfDataMgr.Instance().GetShopProduct(productID);
            if (productHash == null)
                return;
            if ((int)productHash["ItemId"] == 3601 && sdMallManager.Instance.EnableBuyCount(productID) > 0)
            {
                itemID = (int)productHash["ItemId"];
                break;
            }
        }
        if (itemID == 0)
        {
            sdUICharacter.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("nonPetTrainProtctSpell"), MSGCOLOR.Yellow);
            return;
        }
        else
        {
            sdMallManager.Instance.ActiveBatchPanel(true, itemID, 1, eShopType.eST_Mall, OnBuyPetTrainingCostSuccess);
            return;
        }
    }

    /// <summary>
    /// Same search for ItemId 3602. It also uses the training cost refresh as its success callback.
    /// </summary>
    void BuyPetPotentailFruit()//购买果子
    {
        int itemID = 0;

        for (int i = 0; i < sdMallManager.Instance.m_aNormalProducts.Count; ++i)
        {
            int productID = (int)sdMallManager.Instance.m_aNormalProducts[i];
            sdHashtable productHash = sdConfDataMgr.Instance().GetShopProduct(productID);
            if (productHash == null)
                return;
            if ((int)productHash["ItemId"] == 3602 && sdMallManager.Instance.EnableBuyCount(productID) > 0)
            {
                itemID = (int)productHash["ItemId"];
                break;
            }
        }
        if (itemID == 0)
        {
            sdUICharacter.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("nonPetPotentailFruit"), MSGCOLOR.Yellow);
            return;
        }
        else
        {
            sdMallManager.Instance.ActiveBatchPanel(true, itemID, 1, eShopType.eST_Mall, OnBuyPetTrainingCostSuccess);
            return;
        }
    }

    /// <summary>
    /// Uses a single item of template 3602. It first checks that at least one use is left for this
    /// level. When none is held, it offers to buy, unless the shop entry's IfGrounding is 0.
    /// </summary>
    void CostOnePetPotentailFruit()
    {
        ulong costCounepPet = 1;
        ulong maxFoodNum = 0;
        ulong allreadyUseFoodNum = 0;
        ulong notUseFoodNum = 0;
        if (sdUIPetControl.m_UIPetTrainingWnd)
        {
            sdUIPetTrainingWnd tmpPetTrainingWnd = sdUIPetControl.m_UIPetTrainingWnd.GetComponent<sdUIPetTrainingWnd>();
            if (tmpPetTrainingWnd != null)
            {
                if (tmpPetTrainingWnd.GetDBID() != UInt64.MaxValue)
                {
                    sdPetProperty petProperty = Singleton<sdNewPetMgr>.Instance.GetPetInfo(tmpPetTrainingWnd.GetDBID());
                    if (petProperty != null)
                    {
                        int key = 10000 + petProperty.Level;
                        allreadyUseFoodNum = (ulong)petProperty.m_TrainRet.m_UseFoodNum;
                        maxFoodNum = UInt64.Parse(sdConfDataMgr.Instance().GetPetLevelsValueByStringKey(key, "UsePtFoodMax"));
                    }
                }
            }
        }
        // Worked the same way as in addPotentailBtn. With no window or pet, both values are 0, so
        // the limit message is shown.
        notUseFoodNum = maxFoodNum - allreadyUseFoodNum;
        if (notUseFoodNum < costCounepPet)
        {
            sdUICharacter.Instance.ShowMsgLine("已達潛能果可使用上限", Color.yellow);
            return;
        }

        int templateID = 3602;
        sdItemProperty properrty = null;
        properrty = sdConfDataMgr.Instance().GetItemById(templateID);
        ulong num = (ulong)Singleton<sdNewPetMgr>.Instance.GetPetGatherItemCountByTemplateID(templateID);
        if (properrty != null)
        {
            string itemName = properrty.ShowName;
            // With 0 held, the buy prompt opens or the not-for-sale message is shown, and nothing
            // is sent.
            if (costCounepPet > num)
            {
                sdHashtable productHash = sdConfDataMgr.Instance().GetShopProductByItemID(3602);
                if (productHash == null)
                    return;
                // IfGrounding is parsed as an integer. A value of 0 shows the config message and
                // skips the buy prompt.
                int ifgrounding = int.Parse(productHash["IfGrounding"].ToString());
                if (ifgrounding == 0)
                {
                    sdUICharacter.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("PetPotentailFruitCountUnSatify"), MSGCOLOR.Yellow);
                    return;
                }

                sdUICharacter.Instance.ShowOkCanelMsg("[FFEE00]" + itemName + "[FFFFFF]不足，是否購買？", BuyPetPotentailFruit);
                return;
            }
        }
        if (sdUIPetControl.m_UIPetTrainingWnd)
        {
            sdUIPetTrainingWnd tmpPetTrainingWnd = sdUIPetControl.m_UIPetTrainingWnd.GetComponent<sdUIPetTrainingWnd>();
            if (tmpPetTrainingWnd != null)
            {
                // Sends the use request for the window's DBID, item 3602 and count 1.
                sdPetMsg.Send_CS_PET_USE_POTENTIAL_FOOD_REQ(tmpPetTrainingWnd.GetDBID(), 3602, 1);
            }
        }
    }

    /// <summary>
    /// Uses the larger amount, worked out with the same clamp as the dialog. It goes on even when
    /// fewer items are held than that amount. Only when none are held does it turn to buying.
    /// </summary>
    void CostTenPetPotentailFruit()
    {
        ulong maxFoodNum = 0;
        ulong allreadyUseFoodNum = 0;
        ulong notUseFoodNum = 0;
        if (sdUIPetControl.m_UIPetTrainingWnd)
        {
            sdUIPetTrainingWnd tmpPetTrainingWnd = sdUIPetControl.m_UIPetTrainingWnd.GetComponent<sdUIPetTrainingWnd>();
            if (tmpPetTrainingWnd != null)
            {
                if (tmpPetTrainingWnd.GetDBID() != UInt64.MaxValue)
                {
                    sdPetProperty petProperty = Singleton<sdNewPetMgr>.Instance.GetPetInfo(tmpPetTrainingWnd.GetDBID());
                    if (petProperty != null)
                    {
                        int key = 10000 + petProperty.Level;
                        allreadyUseFoodNum = (ulong)petProperty.m_TrainRet.m_UseFoodNum;
                        maxFoodNum = UInt64.Parse(sdConfDataMgr.Instance().GetPetLevelsValueByStringKey(key, "UsePtFoodMax"));
                    }
                }
            }
        }
        notUseFoodNum = maxFoodNum - allreadyUseFoodNum;
        // The limit message shows when the uses left come to 0.
        if (notUseFoodNum <= 0)
        {
            sdUICharacter.Instance.ShowMsgLine("已達潛能果可使用上限", Color.yellow);
            return;
        }

        int templateID = 3602;
        sdItemProperty properrty = null;
        properrty = sdConfDataMgr.Instance().GetItemById(templateID);
        ulong num = (ulong)Singleton<sdNewPetMgr>.Instance.GetPetGatherItemCountByTemplateID(templateID);
        if (properrty != null)
        {
            string itemName = properrty.ShowName;
            // Unlike the single use, this only blocks at zero held. For example, 3 held with 10
            // uses left still sends a request for 3.
            if (num == 0)
            {
                sdHashtable productHash = sdConfDataMgr.Instance().GetShopProductByItemID(3602);
                if (productHash == null)
                    return;
                int ifgrounding = int.Parse(productHash["IfGrounding"].ToString());
                if (ifgrounding == 0)
                {
                    sdUICharacter.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("PetPotentailFruitCountUnSatify"), MSGCOLOR.Yellow);
                    return;
                }
                sdUICharacter.Instance.ShowOkCanelMsg("[FFEE00]" + itemName + "[FFFFFF]不足，是否購買？", BuyPetPotentailFruit);
                return;
            }
        }
        if (sdUIPetControl.m_UIPetTrainingWnd)
        {
            sdUIPetTrainingWnd tmpPetTrainingWnd = sdUIPetControl.m_UIPetTrainingWnd.GetComponent<sdUIPetTrainingWnd>();
            if (tmpPetTrainingWnd != null)
            {
                int maxUseNum = 0;

                int iPetParamCount = 1;
                ulong allPetUseOnceMax = UInt64.Parse(sdConfDataMgr.Instance().GetPetSubPropTrainValueByStringKey(iPetParamCount, "FoodUseMax"));

                if (notUseFoodNum > allPetUseOnceMax)
                    maxUseNum = int.Parse((num > allPetUseOnceMax ? allPetUseOnceMax : num).ToString());
                else
                    maxUseNum = int.Parse((num > notUseFoodNum ? notUseFoodNum : num).ToString());

                // When the clamp gives 0, the count sent is the config limit per use.
                if (maxUseNum == 0)
                    maxUseNum = (int)allPetUseOnceMax;
                sdPetMsg.Send_CS_PET_USE_POTENTIAL_FOOD_REQ(tmpPetTrainingWnd.GetDBID(), 3602, maxUseNum);
            }
        }
    }

    /// <summary>
    /// Static close handlers chosen by name, for callers that have no clicked object. They cover a
    /// subset of OnClick's close buttons, with some differences: petListClose here calls
    /// ClosePetPnl and keeps its cards, petWarClose reactivates the previous window and does not
    /// refresh the level-prepare or battle views, and btnPetBagClose also refreshes an active list
    /// panel.
    /// </summary>
    public static void DoCloseClick(string strName)
    {
        if (strName == "petListClose")
        {
            if (sdUIPetControl.m_UIPetListPnl != null)
            {
                // ClosePetPnl runs before the animated hide, and the previous window comes back
                // only when not returning to level preparation.
                sdUIPetControl.Instance.ClosePetPnl(sdUIPetControl.m_UIPetListPnl);
                WndAni.HideWndAni(sdUIPetControl.m_UIPetListPnl, true, "w_black", 0.2f);
                if (!sdUIPetControl.Instance.IsReturnLevelPrepare())
                {
                    sdUIPetListPnl tmpPetListPnl = sdUIPetControl.m_UIPetListPnl.GetComponent<sdUIPetListPnl>();
                    if (tmpPetListPnl != null && tmpPetListPnl.m_preWnd != null)
                    {
                        tmpPetListPnl.m_preWnd.SetActive(true);
                    }
                }
            }
            sdUILoading.ActiveSmallLoadingUI(false, 60f);
        }
        else if (strName == "petGrowClose")
        {
            if (sdUIPetControl.m_UIPetGrowPnl != null)
            {
                WndAni.HideWndAniImm(sdUIPetControl.m_UIPetGrowPnl, false);
                if (!sdUIPetControl.Instance.IsReturnLevelPrepare())
                {
                    sdUIPetGrowPnl tmpPetGrowPnl = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
                    if (tmpPetGrowPnl != null && tmpPetGrowPnl.m_preWnd != null)
                    {
                        tmpPetGrowPnl.m_preWnd.SetActive(true);
                    }
                }

                if (sdUIPetControl.m_UIPetListPnl != null && sdUIPetControl.m_UIPetListPnl.activeSelf)
                {
                    sdUIPetListPnl tmpPetListPnl = sdUIPetControl.m_UIPetListPnl.GetComponent<sdUIPetListPnl>();
                    if (tmpPetListPnl)
                    {
                        tmpPetListPnl.RefreshPetListPage();
                    }
                }
            }
        }
        else if (strName == "petWarClose")
        {
            // The previous window is reactivated before the war panel is hidden. The loading
            // overlay is then turned off whatever the panel's state.
            if (sdUIPetControl.m_UIPetWarPnl != null)
            {
                if (!sdUIPetControl.Instance.IsReturnLevelPrepare())
                {
                    sdUIPetWarPnl tmpPetWarPnl = sdUIPetControl.m_UIPetWarPnl.GetComponent<sdUIPetWarPnl>();
                    if (tmpPetWarPnl != null && tmpPetWarPnl.m_preWnd != null)
                    {
                        tmpPetWarPnl.m_preWnd.SetActive(true);
                    }
                }
                WndAni.HideWndAniImm(sdUIPetControl.m_UIPetWarPnl, false);
            }


            if (sdUIPetControl.m_UIPetListPnl != null && sdUIPetControl.m_UIPetListPnl.activeSelf)
            {
                sdUIPetListPnl tmpPetListPnl = sdUIPetControl.m_UIPetListPnl.GetComponent<sdUIPetListPnl>();
                if (tmpPetListPnl)
                {
                    tmpPetListPnl.RefreshPetListPage();
                }
            }

            sdUILoading.ActiveSmallLoadingUI(false, 60f);
        }
        else if (strName == "btnPetAnmClose")
        {
            if (sdUIPetControl.m_UIPetListPnl != null)
            {
                sdUIPetListPnl pnl = sdUIPetControl.m_UIPetListPnl.GetComponent<sdUIPetListPnl>();
                if (pnl)
                {
                    pnl.DestoryEffectBgCopy();
                    pnl.OnCloseEffectPanel();
                }
            }
        }
        else if (strName == "btnPetUpClose")
        {
            if (sdUIPetControl.m_UIPetGrowPnl != null)
            {
                sdUIPetGrowPnl tmpPetGrowPnl = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
                if (tmpPetGrowPnl)
                {
                    tmpPetGrowPnl.CloseStrongSuccessPnl();
                }
            }
        }
        else if (strName == "btnPetBrClose")
        {
            if (sdUIPetControl.m_UIPetGrowPnl != null)
            {
                sdUIPetGrowPnl tmpPetGrowPnl = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
                if (tmpPetGrowPnl)
                {
                    tmpPetGrowPnl.CloseTupoSuccessPnl();
                }
            }
        }
        else if (strName == "petBigTipClose")
        {
            if (sdUIPetControl.m_UIPetBigTipPnl != null)
            {
                WndAni.HideWndAniImm(sdUIPetControl.m_UIPetBigTipPnl, false);
                if (!sdUIPetControl.Instance.IsReturnLevelPrepare())
                {
                    sdUIPetBigTipPnl tmpPetBigTipPnl = sdUIPetControl.m_UIPetBigTipPnl.GetComponent<sdUIPetBigTipPnl>();
                    if (tmpPetBigTipPnl != null && tmpPetBigTipPnl.m_preWnd != null)
                    {
                        tmpPetBigTipPnl.m_preWnd.SetActive(true);
                    }
                }
            }
        }
        else if (strName == "petChatLinkPnlClose") //chatlink战魂详细面板
        {

            if (sdUIPetControl.m_UIPetChatLinkPnl != null)
            {
                WndAni.HideWndAniImm(sdUIPetControl.m_UIPetChatLinkPnl, false);
            }
        }
        else if (strName == "btnPetEquipClose")
        {
            if (sdUIPetControl.m_UIPetEquipWnd != null)
            {
                WndAni.HideWndAniImm(sdUIPetControl.m_UIPetEquipWnd, false);
            }
        }
        else if (strName == "btnPetBagClose")
        {
            // After the bag is hidden, an active list panel is rebuilt, so equipment changes made
            // in the bag show on the cards.
            if (sdUIPetControl.m_UIPetBagWnd != null)
            {
                WndAni.HideWndAniImm(sdUIPetControl.m_UIPetBagWnd, false);
            }
            if (sdUIPetControl.m_UIPetListPnl != null && sdUIPetControl.m_UIPetListPnl.activeSelf)
            {
                sdUIPetListPnl tmpPetListPnl = sdUIPetControl.m_UIPetListPnl.GetComponent<sdUIPetListPnl>();
                if (tmpPetListPnl)
                {
                    tmpPetListPnl.RefreshPetListPage();
                }
            }
        }
        else if (strName == "btnPetBookClose")
        {
            if (sdUIPetControl.m_UIPetBookWnd != null)
            {
                WndAni.HideWndAniImm(sdUIPetControl.m_UIPetBookWnd, false);
            }
        }
        else if (strName == "petBagHelpClose")
        {
            sdUIPetControl.Instance.ClosePetBagHelpWnd();
        }
    }

    /// <summary>
    /// Confirm callback for summoning from pieces. It reads the template ID that btnPetClick stored
    /// in sdUIPetListPnl.m_iNowSelectID and sends a merge request using that template's GID.
    /// </summary>
    public void OnClickPetGatherOk()
    {
        GameObject uiRoot = Singleton<sdGlobalDatabase>.Instance.NGUIRoot;
        // Nothing is sent when no NGUI root exists.
        if (uiRoot)
        {
            // An ID of 0 means no card was chosen, and the request is skipped.
            UInt32 petID = sdUIPetListPnl.m_iNowSelectID;
            if (petID > 0)
            {
                sdPetProperty tmpData = sdConfDataMgr.Instance().GetPetTemplate(petID);
                if (tmpData != null)
                {
                    int petGatherID = tmpData.GID;
                    sdPetMsg.Send_CS_GATHER_ITEM_MERGE_REQ(petGatherID);
                }
            }
        }
    }

    /// <summary>
    /// Confirm callback for selling. It sends one request per selected bag item, adds up their item
    /// values into sdPetMsg.iPetSaleMoney, and records the count. It acts only while the bag window
    /// is active.
    /// </summary>
    protected void OnClickBtnSale()
    {
        if (sdUIPetControl.m_UIPetBagWnd != null && sdUIPetControl.m_UIPetBagWnd.activeSelf)
        {
            sdUIPetBagWnd tmpPetBagWnd = sdUIPetControl.m_UIPetBagWnd.GetComponent<sdUIPetBagWnd>();
            if (tmpPetBagWnd)
            {
                if (tmpPetBagWnd.m_SelectUUIDList.Count > 0)
                {
                    // The total is reset before the loop, because it is a static and the previous
                    // sale left its value there.
                    sdPetMsg.iPetSaleMoney = 0;
                    // The count stored is the size of the whole list, including any
                    // UInt64.MaxValue entries that the loop skips.
                    sdPetMsg.iPetEquipSaleCount = tmpPetBagWnd.m_SelectUUIDList.Count;
                    for (int i = 0; i < tmpPetBagWnd.m_SelectUUIDList.Count; ++i)
                    {
                        if (tmpPetBagWnd.m_SelectUUIDList[i] != UInt64.MaxValue)
                        {
                            sdGamePetItem tmpGamePetItemTemp = Singleton<sdNewPetMgr>.Instance.getPetItem(tmpPetBagWnd.m_SelectUUIDList[i]);
                            if (tmpGamePetItemTemp != null)
                            {
                                sdItemProperty itemProperty = sdConfDataMgr.Instance().GetItemById(tmpGamePetItemTemp.templateID);
                                if (itemProperty != null)
                                {
                                    // When an item or its template is not found, the request is
                                    // still sent, but its value is not added to the total.
                                    sdPetMsg.iPetSaleMoney += itemProperty.Value;
                                }
                            }
                            // Sends event type 0 for each UUID.
                            sdPetMsg.Send_CS_PET_EVENT_REQ(0, tmpPetBagWnd.m_SelectUUIDList[i]);
                        }
                    }
                    // The selection is emptied at once, so a second confirm cannot resend the same
                    // items. The loading overlay then waits for the replies.
                    tmpPetBagWnd.m_SelectUUIDList.Clear();
                    sdUILoading.ActiveSmallLoadingUI(true, 60f);
                }
                else
                {
                    sdUICharacter.Instance.ShowMsgLine("沒有選擇需要出售的裝備！", MSGCOLOR.Yellow);
                }
            }
        }
    }

    /// <summary>
    /// Runs after the player accepts replacing an item in an occupied slot. It reads the equip
    /// window's current selection again and sends the same equip request as the direct path, then
    /// hides the equip window.
    /// </summary>
    protected void OnClickEquip()
    {
        if (sdUIPetControl.m_UIPetEquipWnd != null)
        {
            sdUIPetEquipWnd tmpPetEquipWnd = sdUIPetControl.m_UIPetEquipWnd.GetComponent<sdUIPetEquipWnd>();
            if (tmpPetEquipWnd != null && tmpPetEquipWnd.m_GamePetItemSelect != null)
            {
                if (sdUIPetControl.m_UIPetGrowPnl != null)
                {
                    sdUIPetGrowPnl tmpPetGrowPnl = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
                    if (tmpPetGrowPnl)
                    {
                        sdPetMsg.Send_CS_PET_EQUIP_REQ(tmpPetEquipWnd.m_GamePetItemSelect.instanceID, tmpPetGrowPnl.m_uuDBID, 1);
                        WndAni.HideWndAniImm(sdUIPetControl.m_UIPetEquipWnd, false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Confirm callback for removing a book. The cost count and item come from m_PetUsedBookId.
    /// When fewer cost items are held than needed, it offers to buy them and stops. Otherwise it
    /// sends the remove request with the buff name.
    /// </summary>
    private void UnEquipPetBook()//卸下魂印
    {
        ulong reqPetBookAttacksUnslingCount = (ulong)sdConfDataMgr.Instance().GetPetBookAttacksUnslingCount(sdUIPetControl.Instance.m_PetUsedBookId);
        int petBookAttacksUseItemID = sdConfDataMgr.Instance().GetPetBookAttacksUseItemId(sdUIPetControl.Instance.m_PetUsedBookId);
        sdItemProperty tmpTempItemBook = null;
        tmpTempItemBook = sdConfDataMgr.Instance().GetItemById(petBookAttacksUseItemID);
        ulong gamePetBookNum = (ulong)Singleton<sdGameItemMgr>.Instance.GetItemCount(petBookAttacksUseItemID);

        if (tmpTempItemBook != null)
        {
            // For example, needing 2 while holding 1 opens the buy prompt. When the cost item
            // template is missing, this check is skipped and the request is sent.
            if (reqPetBookAttacksUnslingCount > gamePetBookNum)
            {
                sdUICharacter.Instance.ShowOkCanelMsg("[FFEE00]" + tmpTempItemBook.ShowName + "[FFFFFF]不足，是否購買？", BuyHyProtect);
                return;
            }
        }

        if (sdUIPetControl.m_UIPetGrowPnl != null)
        {
            sdUIPetGrowPnl tmpPetGrowPnl = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
            if (tmpPetGrowPnl != null && tmpPetGrowPnl.m_PetInfo != null)
            {
                // The buff name stays string.Empty when the book ID is not positive or the buff
                // entry is missing.
                string szBuffName = string.Empty;
                if (sdUIPetControl.Instance.m_PetUsedBookId > 0)
                {
                    SBuffProperty property = sdConfDataMgr.Instance().m_Buff[sdUIPetControl.Instance.m_PetUsedBookId] as SBuffProperty;
                    if (property != null)
                    {
                        szBuffName = property.szName_ROLE_NAME_LEN_;
                    }
                }
                sdPetMsg.Send_CSID_PET_POP_BOOK_REQ(tmpPetGrowPnl.m_uuDBID, sdUIPetControl.Instance.m_PetUsedBookId, szBuffName);
            }
        }
    }

    /// <summary>
    /// Searches the normal mall products for the book removal cost item, using the same first-match
    /// rule as the other buy methods. It shows a sold-out message when no product can be bought,
    /// and otherwise opens the batch buy panel for one item.
    /// </summary>
    void BuyHyProtect()//购买
    {
        int itemID = 0;
        int needID = sdConfDataMgr.Instance().GetPetBookAttacksUseItemId(sdUIPetControl.Instance.m_PetUsedBookId);

        for (int i = 0; i < sdMallManager.Instance.m_aNormalProducts.Count; ++i)
        {
            int productID = (int)sdMallManager.Instance.m_aNormalProducts[i];
            sdHashtable productHash = sdConfDataMgr.Instance().GetShopProduct(productID);
            if (productHash == null)
                return;
            if (needID == (int)productHash["ItemId"] && sdMallManager.Instance.EnableBuyCount(productID) > 0)
            {
                itemID = (int)productHash["ItemId"];
                break;
            }
        }

        sdItemProperty tmpTempItem = null;
        tmpTempItem = sdConfDataMgr.Instance().GetItemById(needID);
        ulong needNum = (ulong)Singleton<sdGameItemMgr>.Instance.GetItemCount(needID);
        if (tmpTempItem != null)
        {
            string itemName = tmpTempItem.ShowName;
            // The result is shown only when the item template exists. When it does not, a search
            // that found nothing gives no message.
            if (itemID == 0)
            {
                sdUICharacter.Instance.ShowMsgLine(itemName + "已賣完！", MSGCOLOR.Yellow);
            }
            else
            {
                sdMallManager.Instance.ActiveBatchPanel(true, itemID, 1, eShopType.eST_Mall, OnBuyHyProtectSuccess);
            }
        }
    }

    /// <summary>
    /// Success callback for the book removal purchase, passed to ActiveBatchPanel by BuyHyProtect.
    /// It has no statements, so nothing is refreshed after that purchase.
    /// </summary>
    public void OnBuyHyProtectSuccess()
    {
    }
}
