/*
 * Four NGUI-driven Unity components make up the star-array screens: an astrology panel, a shared
 * button click handler, an entry button and a star-hole info popup. Almost every path looks up the
 * main window through the static sdStarArrayWndControl.m_UIStarArrayMainWnd. It reads the chosen
 * array index from ShowChooseBtnIndex() and then indexes
 * Singleton<sdStarArrayMgr>.Instance.StarArray, so that index is the state all four share. Clicks
 * either change local state on the main window, open a confirm dialog whose callback is a
 * main-window method, or send a request through sdStarArrayMsg. The entry button subscribes to
 * mNotifyStarArrayActive, so its icon follows activation changes without polling.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Panel showing the chosen star array's icon, its two current astrology buffs, the pending new
/// buff and what the next astrology roll costs. Nothing is filled in until RefreshAstrologyWnd is
/// called; Start and Update do no work.
/// </summary>
public class sdStarArrayAstrologyWnd : MonoBehaviour
{
    
    public UISprite icon;
    public UILabel  iconName;
    /// <summary>
    /// Needs at least two labels, since the refresh writes indexes 0 and 1, one per entry of
    /// astrologyBuffId.
    /// </summary>
    public UILabel[] astrologyOld;
    public UILabel astrologyNew;
    public UILabel astrologyCost;
    public GameObject effect;
    /// <summary>
    /// Shown only in the two paid branches of the cost text; hidden when a ticket is owned or the
    /// roll is free.
    /// </summary>
    public GameObject cashIcon;
    /// <summary>
    /// Read on each refresh: true replays the effect object, false hides it.
    /// </summary>
    public bool     isNeedEffect;

    // Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
       
	}

    /// <summary>
    /// Rebuilds every label from manager data on each call. Nothing is cached between calls, and
    /// the method does nothing if the main window object has no sdStarArrayMainWnd component.
    /// </summary>
    public void RefreshAstrologyWnd()
    {
        sdStarArrayMainWnd starArrayMainWnd = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();    //获取主wnd的脚本
        if (starArrayMainWnd != null)
        {
            // The icon is looked up in two steps: the chosen entry's btnIndex is used as a second
            // index into StarArray. The name on the next line comes straight from the chosen
            // entry. For example, chosen index 2 whose btnIndex is 5 shows StarArray[5].iconPash
            // next to StarArray[2].name.
            icon.spriteName =  Singleton<sdStarArrayMgr>.Instance.StarArray[Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].btnIndex].iconPash;
            iconName.text = Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].name;

            //旧属性
            astrologyOld[0].text = "[" + Singleton<sdStarArrayMgr>.Instance.GetBuffColor(Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].astrologyBuffId[0]) + "]"
                + Singleton<sdStarArrayMgr>.Instance.GetBuffDesc(Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].astrologyBuffId[0]);
            // Each buff line is built as "[" + color + "]" + description, which uses NGUI's
            // bracketed colour tag to tint the description. The first line reads
            // astrologyBuffId[0], this one reads [1], and the new-buff label below reads
            // astrologyBuffIdTemp.
            astrologyOld[1].text = "[" + Singleton<sdStarArrayMgr>.Instance.GetBuffColor(Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].astrologyBuffId[1]) + "]"
                + Singleton<sdStarArrayMgr>.Instance.GetBuffDesc(Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].astrologyBuffId[1]);
            
            //新属性
            astrologyNew.text = "[" + Singleton<sdStarArrayMgr>.Instance.GetBuffColor(Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].astrologyBuffIdTemp) + "]"
                + Singleton<sdStarArrayMgr>.Instance.GetBuffDesc(Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].astrologyBuffIdTemp);

            List<PropertyItem> list = new List<PropertyItem>();
            list = sdConfDataMgr.Instance().GetBuffProperty(Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].astrologyBuffId[0]);
            int tid = 0;
            int count = 0;
            // Passes today's roll count starAstrologyTime and fills tid by ref with the ticket
            // item id that the first branch below checks. The returned value is the currency price
            // of the next roll.
            int cost = Singleton<sdStarArrayMgr>.Instance.GetTableStarAstrologyCost(Singleton<sdStarArrayMgr>.Instance.starAstrologyTime, ref tid,ref count);
            // Branch order sets priority. Owned tickets win over a free roll, a free roll wins
            // over paying, and paid rolls show the ordinal only while starAstrologyTime + 1 is
            // below 10. For example, starAstrologyTime 3 with no tickets and cost 20 shows the 4th
            // roll costing 20; starAstrologyTime 9 falls to the short "消耗 20" text.
            if (Singleton<sdGameItemMgr>.Instance.GetItemCount(tid) > 0)
            {
                astrologyCost.text = "你還有 " + Singleton<sdGameItemMgr>.Instance.GetItemCount(tid) + " 張占星券";
                cashIcon.SetActive(false);
            }
            else if (cost == 0)
            {
                astrologyCost.text = "本次免費占星";
                cashIcon.SetActive(false);
                // The astrology new-info marker is created only when the roll is free and cleared
                // in both paid branches. The ticket branch leaves it as it was.
                Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Type_AstrologyWnd);
            }
            else if (Singleton<sdStarArrayMgr>.Instance.starAstrologyTime + 1 < 10)
            {
                // The ordinal is tinted with the [2DFF12] tag, and [ffffff] switches back to white
                // for the rest of the text.
                astrologyCost.text = "今日第 [2DFF12]" + (Singleton<sdStarArrayMgr>.Instance.starAstrologyTime + 1) +" [ffffff]次占星，消耗 " + cost + "";
                cashIcon.SetActive(true);
                Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_AstrologyWnd);
            }
            else
            {
                astrologyCost.text = "消耗 " + cost;
                cashIcon.SetActive(true);
                Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_AstrologyWnd);
            }

            if (isNeedEffect)
            {
                // Switching an already visible effect off first makes the next SetActive(true) a
                // real inactive-to-active change, so anything on the effect that runs on enable
                // fires again on every refresh.
                if (effect.activeSelf)
                {
                    effect.SetActive(false);
                }
                effect.SetActive(true);
            }
            else
            {
                effect.SetActive(false);
            }
        }
    }

}

/// <summary>
/// One component shared by many buttons. OnClick, the message NGUI sends on a click, picks its
/// action from gameObject.name, so renaming a scene object changes or removes its behaviour. Exact
/// names are tested first, and the Contains checks for "starArrayEnter", "starInBg" and "TouchStar"
/// come later in the chain; only the first match runs.
/// </summary>
public class sdStarArrayButtons : MonoBehaviour
{
    
	// Use this for initialization
	void Start () 
    {
        
	}
	
	// Update is called once per frame
	void Update () 
    {	
	}

    void OnClick()
    {
        if (gameObject.name == "btn_Raise")
        {
            // Child window ids used by this handler: 0 is the astrology window (btn_Astrology,
            // closed by btnStarArrayAstrologyClose), 1 comes from btn_Raise and 2 from the load,
            // add and show buttons.
            Singleton<sdStarArrayWndControl>.Instance.ActiveStarArrayChildWnd(null, 1);  //显示升级星阵Wnd
        }
        else if (gameObject.name == "btn_Load" || gameObject.name == "addStarOrSkill" || gameObject.name == "showSkill" || gameObject.name == "showStar")
        {
            // All four names share one action, which is opening child window 2, and only when the
            // main window exists.
            if (sdStarArrayWndControl.m_UIStarArrayMainWnd != null)
            {
                sdStarArrayMainWnd starArrayMainWnd = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();
                Singleton<sdStarArrayWndControl>.Instance.ActiveStarArrayChildWnd(null, 2); 
            }
        }
        else if(gameObject.name == "btn_Astrology")
        {
            sdStarArrayMainWnd starArrayMainWnd = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();    //獲取主wnd的腳本
            if (starArrayMainWnd != null)
            {
                // Astrology is refused while the main window is in embattle (arranging) mode.
                // Otherwise the main window's CloseDo runs before child window 0 opens.
                if (starArrayMainWnd.m_isEmbattle == true)
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("不能在佈陣狀態下占星。", MSGCOLOR.Yellow);
                    return;
                }
                starArrayMainWnd.CloseDo();
                Singleton<sdStarArrayWndControl>.Instance.ActiveStarArrayChildWnd(null, 0); //显示星阵占星Wnd
            }
           
        }
        else if (gameObject.name == "btnStarArrayMainWndClose")
        {
            
            sdStarArrayMainWnd starArrayMainWnd = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();
            if (starArrayMainWnd != null)
            {
                // CloseDo runs on the main window's script before the window control closes it.
                starArrayMainWnd.CloseDo();

            }
            
            Singleton<sdStarArrayWndControl>.Instance.CloseStarArrayMainWnd();

            // The main window's m_bShowRoleWndOnClose flag decides whether closing returns to the
            // role window.
            if (starArrayMainWnd.m_bShowRoleWndOnClose)
            {
                Singleton<sdUICharacter>.Instance.ShowRoleWnd(false);
            }
           
        }
        else if (gameObject.name == "btnStarArrayAstrologyClose")
        {
            Singleton<sdStarArrayWndControl>.Instance.CloseStarArrayChildWnd(0);
        }

        else if (gameObject.name.Contains("starArrayEnter"))
        {
            // The name must begin with the 14-character prefix "starArrayEnter" followed only by
            // digits. For example, "starArrayEnter2" gives "2", which becomes the button index
            // passed to ActiveStarArrayMapByBtnIndex. Int32.Parse throws a FormatException if
            // anything non-numeric follows.
            string s = gameObject.name.Substring(14);
            sdStarArrayStarEnterIcon starIconTempScript = gameObject.GetComponent<sdStarArrayStarEnterIcon>();
            if (starIconTempScript != null)
            {
                // The enter icon updates its own button and embattle-button states before the main
                // window switches to that array's map.
                starIconTempScript.SetBtnStatue();
                starIconTempScript.SetEmbattleBtn();
               
            }
            if (sdStarArrayWndControl.m_UIStarArrayMainWnd != null)
            {
                sdStarArrayMainWnd starArrayMainWnd = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();    //获取主wnd的脚本
                starArrayMainWnd.ActiveStarArrayMapByBtnIndex(Int32.Parse(s));
                // After the map changes, the right frame is reset by calling RightFrameShow(true).
                starArrayMainWnd.RightFrameShow(true);
            }
            Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound/button_click.wav");
        }
        else if (gameObject.name.Contains("starInBg"))
        {
            Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound/button_click.wav");
            sdStarArrayMainWnd starArrayMainWnd = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();
            if (starArrayMainWnd == null)
            {
                return;
            }
            // Any success effect left from an earlier action is cleared before the click is
            // handled.
            starArrayMainWnd.CleanSuccessEffect();
            // "starInBg" is 8 characters, so "starInBg4" gives hole index 4. The same string is
            // parsed again wherever a hole index is needed below.
            string s = gameObject.name.Substring(8);
            // Embattle mode places or removes pets on holes; otherwise the click only selects a
            // hole for viewing.
            if(starArrayMainWnd.m_isEmbattle)
            {

                #region 術星佈陣
                if (!starArrayMainWnd.leftPetShowPnl.activeSelf)
                {
                    starArrayMainWnd.LeftFrameShow(true);   //如果當前LeftIconFrame是否打開，如果關閉就打開
                }
                // When IsActivePet returns true the click tries to place a pet. The array lock is
                // checked before the hole lock, and each check stops with its own message.
                if (starArrayMainWnd.IsActivePet())
                {
                    if (Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].isLock)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("此星陣還未解鎖，請先將星陣解鎖。", MSGCOLOR.Yellow);
                        return;
                    }
                    if (Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].allStar[Int32.Parse(s)].isLock)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("此星位還未解鎖，請先將星位解鎖。", MSGCOLOR.Yellow);
                        return;
                    }
                    sdStarArrayStarIcon starIcon = gameObject.GetComponent<sdStarArrayStarIcon>();
                    // A hole counts as empty when m_uuDBID is 0 or ulong.MaxValue. Any other value
                    // means it is occupied, so the hole index is saved in fangruindex and a
                    // replace confirmation opens with ComfirmReplaceStar as its callback.
                    if (starIcon.m_uuDBID != ulong.MaxValue && starIcon.m_uuDBID != 0)
                    {
                        starArrayMainWnd.fangruindex = Int32.Parse(s);
                        Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("是否替換原有戰魂？", starArrayMainWnd.ComfirmReplaceStar, null, 0, -710f); 
                    }
                    else
                    {

                        int type = 0;
                        // For an empty hole the push request goes out at once, with no dialog.
                        // GetSelectPetUidAndTid returns the pet id and sets type by ref; both go
                        // to the server along with the array's starTableNum and the hole index.
                        ulong tid = starArrayMainWnd.GetSelectPetUidAndTid(ref type);
                        sdStarArrayMsg.Send_CS_PUSH_PET2STAR_REQ(Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].starTableNum, Int32.Parse(s), type, tid);
                    }

                }
                else
                {
                    sdStarArrayStarIcon starIcon = gameObject.GetComponent<sdStarArrayStarIcon>();
                    // Without a pending pet, clicking a hole whose pet is active in this array
                    // stores the icon in btnTemp and calls CancelSimple at once. The pet-list
                    // click further down asks for confirmation first.
                    if (Singleton<sdStarArrayMgr>.Instance.IsPetActived(starArrayMainWnd.ShowChooseBtnIndex(), starIcon.m_uuDBID))
                    {
                        Debug.Log("pet is acitved!!!!!!!!!");
                        starArrayMainWnd.btnTemp = starIcon;
                        starArrayMainWnd.CancelSimple();
                    }
                }
                #endregion
            }
            else
            {
                #region 查看星项信息

                // View mode: RightFrameShow(false) runs first, then the selection highlight moves
                // to the clicked hole.
                starArrayMainWnd.RightFrameShow(false);

                // Expects the parent's children to be named exactly starInBg0 up to
                // starInBg(childCount-1), each with an sdStarArrayStarIcon. Clicking starInBg2
                // among five children selects 2, deselects 0, 1, 3 and 4, and refreshes the right
                // icon frame once, when i reaches 2.
                for (int i = 0; i < gameObject.transform.parent.childCount; i++)
                {
                    GameObject starInBgTemp = gameObject.transform.parent.FindChild("starInBg" + i).gameObject;
                    if (Int32.Parse(s) == i)
                    {
                        starInBgTemp.GetComponent<sdStarArrayStarIcon>().SetSelect(true);
                        starArrayMainWnd.RefreshRightMainIconFrame();
                    }
                    else
                    {
                        starInBgTemp.GetComponent<sdStarArrayStarIcon>().SetSelect(false);
                    }
                }
                // The unlock-hole button state depends on the selection just made, so it is
                // refreshed after the loop.
                starArrayMainWnd.RefreshUnlockHoleBtnStatue();

                #endregion
            }
        }
        else if (gameObject.name == "btn_StarIconBtn")
        {
            sdStarArrayMainWnd starArrayMainWnd = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();
            // Uses the enter button of the currently chosen array, not the clicked object.
            sdStarArrayStarEnterIcon starIconTempScript = starArrayMainWnd.starIconEnterBtn[starArrayMainWnd.ShowChooseBtnIndex()].GetComponent<sdStarArrayStarEnterIcon>();
            if (starArrayMainWnd.m_isEmbattle)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("不能在佈陣狀態下改變星陣狀態。", MSGCOLOR.Yellow);
                return;
            }
            if (starArrayMainWnd != null && starIconTempScript != null)
            {

                starIconTempScript.SetBtnStatue();
                starIconTempScript.SetEmbattleBtn();
                // Three cases. A locked array offers to synthesise it when starPiece is at least
                // unlockStarMapPiece; for example, 30 pieces against 25 needed asks to spend 25.
                // An active array asks before deactivating. An inactive one sends the activation
                // request with no dialog.
                if (starIconTempScript.info.isLock)
                {
                    if (starIconTempScript.info.starPiece >= starIconTempScript.info.unlockStarMapPiece)
                    {
                        // The chosen index is saved on the main window before the dialog opens,
                        // which leaves ComfirmUnlockStarArray a stored index to read.
                        starArrayMainWnd.theIndexOfNeedUnlockStarArray = starArrayMainWnd.ShowChooseBtnIndex();
                        Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("是否花費 " + starIconTempScript.info.unlockStarMapPiece + " 個碎片合成？", starArrayMainWnd.ComfirmUnlockStarArray, null, 0, -710f);
                    }
                    else
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("該星陣碎片不夠，不能合成！", MSGCOLOR.Yellow);
                    }

                }
                else if (starIconTempScript.info.isActive)
                {
                    Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("是否取消激活該星陣？", starArrayMainWnd.ComfirmCancelActiveStarArray, null, 0, -710f);
                }
                else if(!starIconTempScript.info.isActive)
                {
                    Singleton<sdStarArrayMsg>.Instance.SendActiveStarArrayMsg(true);
                }
            }
        }
        else if (gameObject.name == "starArrayRightPosCloseBtn")
        {
            sdStarArrayMainWnd starArrayMainWnd = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();
            if (starArrayMainWnd != null)
            {
                // Same RightFrameShow(true) call the background click uses when hole info is
                // showing.
                starArrayMainWnd.RightFrameShow(true);
            }
        }
        else if (gameObject.name == "starArrayLeftPosCloseBtn")
        {
            sdStarArrayMainWnd starArrayMainWnd = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();
            if (starArrayMainWnd != null)
            {
                // Leaves embattle mode in this order: drop the pet selection, hide the team icon
                // effect, turn embattle off, then bring the button icon and cancel status in line.
                // Unlike btn_Embattle and bg, it does not re-activate the map.
                starArrayMainWnd.CancelSelectPet();
                starArrayMainWnd.ShowTeamIconEffect(false);
                starArrayMainWnd.Embattle(false);
                starArrayMainWnd.ChangeEmbattleBtnIcon();
                starArrayMainWnd.GetCancelStatue();
            }
                
        }
        else if (gameObject.name == "petTep(Clone)" || gameObject.name == "petForGuide")
        {
            
            Singleton<sdUICharacter>.Instance.PlayAudio("$Ui_sound/button_click.wav");
            sdStarArrayMainWnd starArrayMainWnd = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();
            if (starArrayMainWnd != null)  //主Wnd的脚本
            {
                // Unity names prefab instances with an appended "(Clone)", so "petTep(Clone)"
                // matches pet entries instantiated from a prefab named petTep.
                sdStarArrayStarIcon starIconTempScript = gameObject.GetComponent<sdStarArrayStarIcon>();    // 获取当前icon的脚本
                if (starIconTempScript == null)
                {
                    return;
                }
                // Three outcomes. A pet already active in this array asks to cancel that, with
                // CancelSimple as the callback. Clicking the selected entry while IsActivePet is
                // true deselects it. Otherwise the click selects only this entry.
                if (Singleton<sdStarArrayMgr>.Instance.IsPetActived(starArrayMainWnd.ShowChooseBtnIndex(), starIconTempScript.m_uuDBID))
                {
                    Debug.Log("pet is acitved!!!!!!!!!");
                    starArrayMainWnd.btnTemp = starIconTempScript;
                    Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("此戰魂已經上陣，是否取消其上陣狀態？", starArrayMainWnd.CancelSimple, null, 0, -710f);
                }
                else if (starArrayMainWnd.IsActivePet() && starIconTempScript.m_isSelected)
                {
                    starArrayMainWnd.CancelSelectPet();
                    starArrayMainWnd.ShowTeamIconEffect(false);
                }
                else
                {
                    starArrayMainWnd.ShowTeamIconEffect(true);
                    // Every sibling is deselected before this one is selected, so at most one pet
                    // entry stays highlighted. Each sibling must carry an sdStarArrayStarIcon.
                    for (int i = 0; i < gameObject.transform.parent.childCount; i++)
                    {
                        sdStarArrayStarIcon starIconTempScript2 = gameObject.transform.parent.GetChild(i).GetComponent<sdStarArrayStarIcon>();
                        starIconTempScript2.SetSelect(false);
                    }
                    starIconTempScript.SetSelect(true);
                }
            }

        }
        else if (gameObject.name == "btn_starArrayAstrology")  //占星
        {
            sdStarArrayMainWnd starArrayMainWnd = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();
            if (starArrayMainWnd != null)
            {
                // Sends the astrology roll request for the chosen array's table number. The cost
                // and ticket checks shown in the astrology panel are not repeated here.
                sdStarArrayMsg.Send_CS_REFRESH_STAR_SAP_REQ(Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].starTableNum);
            }
        }
        else if (gameObject.name == "btnChange0")
        {
            sdStarArrayMainWnd starArrayMainWnd = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();
            if (starArrayMainWnd != null)
            {
                // btnChange0 and btnChange1 send the same replace request with slot 0 or 1. These
                // are the same two indices the astrology panel shows in astrologyOld.
                sdStarArrayMsg.Send_CS_REPLACE_STAR_SAP_REQ(Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].starTableNum, 0);
            }
        }
        else if (gameObject.name == "btnChange1")
        {
            sdStarArrayMainWnd starArrayMainWnd = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();
            if (starArrayMainWnd != null)
            {
                sdStarArrayMsg.Send_CS_REPLACE_STAR_SAP_REQ(Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].starTableNum, 1);
            }
        }
        else if (gameObject.name == "btn_UpdateConfirm")
        {
            sdStarArrayMainWnd starArrayMainWnd = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();
            if (starArrayMainWnd == null)
            {
                return;
            }
            // Checks run in this order: array locked, array not active, previous hole locked,
            // nothing selected. Each one returns with its own message.
            if (Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].isLock)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("請先解鎖星陣。", MSGCOLOR.Yellow);
                return;
            }
            if (!Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].isActive)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("請先激活星陣。", MSGCOLOR.Yellow);
                return;
            }
            // The > 0 guard keeps the index minus one from going negative and lets a -1 selection
            // through to the next check. Selecting hole 3 requires allStar[2] to be unlocked.
            if (starArrayMainWnd.GetSelectStarIndex() > 0 && Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].allStar[starArrayMainWnd.GetSelectStarIndex() - 1].isLock)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("請先解鎖前置星位。", MSGCOLOR.Yellow);
                return;
            }
            if (starArrayMainWnd.GetSelectStarIndex() == -1)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("請選擇一個星位。", MSGCOLOR.Yellow);
                return;
            }

            if(Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].allStar[starArrayMainWnd.GetSelectStarIndex()].isLock)    //if star hole is lock  ,  unlock it
            {
                // A locked hole is unlocked with pieces of the array's pieceTid item. For example,
                // 10 owned against an unlockItemCount of 8 sends the open request, while 7 shows
                // the shortage message.
                if (Singleton<sdGameItemMgr>.Instance.GetItemCount(Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].pieceTid) >= Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].allStar[starArrayMainWnd.GetSelectStarIndex()].unlockItemCount)
                {
                    sdStarArrayMsg.Send_CS_OPEN_STAR_HOLE_REQ(Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].starTableNum, starArrayMainWnd.GetSelectStarIndex());
                }
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("碎片不足，不能解鎖。", MSGCOLOR.Yellow);
                }

            }
            else
            {

                // Level 9 is the cap: a hole at level 9 or higher cannot be raised.
                if (Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].allStar[starArrayMainWnd.GetSelectStarIndex()].starLevel >= 9)
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("星位已經是最高等級了。", MSGCOLOR.Yellow);
                    return;
                }
                bool isEnough = true;
                bool useGold = true;
                // The table maps item tid to required count for the hole's current level. Keys and
                // values are parsed from their ToString forms, so each must print as an integer.
                Hashtable needItemTable = Singleton<sdStarArrayMgr>.Instance.GetTableStarInfo(Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].starTableNum, starArrayMainWnd.GetSelectStarIndex(), Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].allStar[starArrayMainWnd.GetSelectStarIndex()].starLevel);
                // The loop stops at the first shortfall, so at most one of useGold and isEnough
                // turns false. The message below therefore names that one shortage.
                foreach (DictionaryEntry temp in needItemTable)
                {
                    int itemTid = int.Parse(temp.Key.ToString());
                    int itemCount = int.Parse(temp.Value.ToString());
                    if (itemTid == 100)   //is gold
                    {
                        sdGameActor actor = Singleton<sdGlobalDatabase>.Instance.mainChar;
                        sdPlayerProperty prop = (sdPlayerProperty)actor.Property;
                        // The entry keyed 100 is compared against the main character's NonMoney
                        // rather than the item count.
                        if (prop.NonMoney < itemCount)
                        {
                            useGold = false;
                            break;
                        }
                    }
                    else
                    {
                        if (Singleton<sdGameItemMgr>.Instance.GetItemCount(itemTid) < itemCount)
                        {
                            isEnough = false;
                            break;
                        }
                    }
                }
                if (isEnough && useGold)
                {
                    if (Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].allStar[starArrayMainWnd.GetSelectStarIndex()].starLevel >= 9)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("星位已經是最高等級了。", MSGCOLOR.Yellow);
                        return;
                    }
                    // The dialog only asks; the upgrade itself is left to ComfirmUpdateStarArray,
                    // passed as its callback.
                    Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("是否提升該星位？", starArrayMainWnd.ComfirmUpdateStarArray, null, 0, -710f);
                }
                else
                {
                    if (!useGold)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("金幣不足。", MSGCOLOR.Yellow);
                    }
                    else if (!isEnough)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("材料還未齊備。", MSGCOLOR.Yellow);
                    }
                }
            }
        }
        else if (gameObject.name == "btn_Embattle")
        {
            sdStarArrayMainWnd starArrayMainWnd = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();
            if (starArrayMainWnd != null)
            {
                // Toggles embattle mode. Leaving drops the selection and effect, turns embattle
                // off and re-activates the current map. Entering is allowed only for an active
                // array and resets the right frame first.
                if (starArrayMainWnd.m_isEmbattle)
                {
                    starArrayMainWnd.CancelSelectPet();
                    starArrayMainWnd.ShowTeamIconEffect(false);
                    starArrayMainWnd.Embattle(false);
                    starArrayMainWnd.ActiveStarArrayMapByBtnIndex(starArrayMainWnd.ShowChooseBtnIndex());
                    
                }
                else
                {
                    if (Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].isActive)
                    {
                        starArrayMainWnd.RightFrameShow(true);
                        starArrayMainWnd.Embattle(true);
                    }
                    else
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("請先激活該星陣，才能開始佈陣。", MSGCOLOR.Yellow);
                    }
                }
            }
            // Runs after either branch so the button icon and cancel status match the new mode.
            starArrayMainWnd.ChangeEmbattleBtnIcon();
            starArrayMainWnd.GetCancelStatue();
        }
        else if (gameObject.name == "btnStarArrayDesc")
        {
            Singleton<sdStarArrayWndControl>.Instance.ActiveStarArrayDescWnd(null);
        }
        else if (gameObject.name == "btnAstrologyDesc")
        {
            Singleton<sdStarArrayWndControl>.Instance.ActiveAstrologyDescWnd(null);
        }
        else if (gameObject.name == "btnStarArrayDescClose")
        {
            GameObject starArrayDescWnd = sdStarArrayWndControl.m_UIStarArrayDescWnd;
            if (starArrayDescWnd != null && starArrayDescWnd.activeSelf)
            {
                // Hides only a window that exists and is showing, with a 0 delay.
                WndAni.HideWndAni3(starArrayDescWnd, 0.0f);
            }
        }
        else if (gameObject.name == "btnAstrologyDescClose")
        {
            GameObject starArrayAstrologyDescWnd = sdStarArrayWndControl.m_UIAstrologyDescWnd;
            if (starArrayAstrologyDescWnd != null && starArrayAstrologyDescWnd.activeSelf)
            {
                WndAni.HideWndAni3(starArrayAstrologyDescWnd, 0.0f);
            }
        }
        else if (gameObject.name == "bg")
        {
            sdStarArrayMainWnd starArrayMainWnd = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();
            if (starArrayMainWnd != null)
            {
                // A background click closes the hole info frame if it is showing. It also leaves
                // embattle mode with the full exit sequence, including re-activating the current
                // map.
                if (starArrayMainWnd.isStarHoleInfoShow == true)
                {
                    starArrayMainWnd.RightFrameShow(true);
                }

                if (starArrayMainWnd.m_isEmbattle == true)
                {
                    starArrayMainWnd.CancelSelectPet();
                    starArrayMainWnd.ShowTeamIconEffect(false);
                    starArrayMainWnd.Embattle(false);
                    starArrayMainWnd.ChangeEmbattleBtnIcon();
                    starArrayMainWnd.GetCancelStatue();
                    starArrayMainWnd.ActiveStarArrayMapByBtnIndex(starArrayMainWnd.ShowChooseBtnIndex());
                }



            }
        }
        else if (gameObject.name == "infotip")
        {
            sdStarArrayMainWnd starArrayMainWnd = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();
            // Opens hole info for whatever hole the main window currently has selected.
            Singleton<sdStarArrayWndControl>.Instance.ShowStarHoleInfoWnd(true, starArrayMainWnd.GetSelectStarIndex());
        }
        else if (gameObject.name.Contains("TouchStar"))
        {
            sdStarArrayMainWnd starArrayMainWnd = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();
            // "TouchStar" is 9 characters, so "TouchStar3" passes 3. Int32.Parse throws if the
            // rest is not a number.
            starArrayMainWnd.TouchedStarIndex(Int32.Parse(gameObject.name.Substring(9)));
        }
    }
}


///////////////////////////////////////////////////////////////////////////////
//////////////////////sdStarArrayEnterBtn///////////////////////


public class sdStarArrayEnterBtn : MonoBehaviour
{
    /// <summary>
    /// Child "unequiped" is shown when no star array is active, and "equiped" when one is. Both are
    /// found once in Awake.
    /// </summary>
    GameObject starArrayUnEquip;
    GameObject starArrayEquip;

    void Awake()
    {
        // The click is wired through UIEventListener rather than the OnClick message used by
        // sdStarArrayButtons.
        UIEventListener.Get(gameObject).onClick = ShowStarArrayWnd;
        

        starArrayEquip = gameObject.transform.FindChild("equiped").gameObject;
        starArrayUnEquip = gameObject.transform.FindChild("unequiped").gameObject;

        // Subscribes to activation notices so the icon refreshes whenever the active array
        // changes.
        Singleton<sdUICharacter>.Instance.mNotifyStarArrayActive += RefreshStarArray;
    }

    /// <summary>
    /// Scans the systemlock table for the row keyed "tab_starArray". If its "condition" level is
    /// above the main character's level, the row's "lockinfo" text is shown and the window stays
    /// closed. For example, condition 20 at level 15 blocks, while level 20 opens. A missing table
    /// or row lets the window open.
    /// </summary>
    void ShowStarArrayWnd(GameObject obj)
    {
       sdCSVFile file =  (sdCSVFile)sdConfDataMgr.Instance().GetTable("systemlock");
       if (file != null)
       {
           for (int i = 0; i < file.Count; i++)
           {
               sdHashtable temp = file.ValueByIndex(i) as sdHashtable;
               string key = temp.key;
               if (key == "tab_starArray")
               {
                   // The unboxing cast needs the cell to hold a boxed int and throws
                   // InvalidCastException otherwise.
                   int lockLevel = (int)temp["condition"];
                   if (lockLevel > Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level)
                   {
                       Singleton<sdUICharacter>.Instance.ShowMsgLine(temp["lockinfo"].ToString(), MSGCOLOR.Yellow);
                       return;
                   }
                   // Only the first matching row is used.
                   break;
               }
           }
       }
      
        Singleton<sdStarArrayWndControl>.Instance.ActiveStarArrayMainWnd(null, -500);
    }

    public void OnEnable()
    {
        // Unity runs Awake before OnEnable on the same object, so the child references are already
        // set when this refresh runs.
        RefreshStarArray();
    }

    public void RefreshStarArray()
    {
        // Unity's overloaded == reports a destroyed component as null. A notification arriving
        // after destruction or while disabled therefore returns here without touching the UI.
        if (this == null || !enabled)
            return;
        
        // A null result means no array is active, which shows the unequipped child.
        sdStarArrayMgr.StarArrayBgProperty activedStarArray = Singleton<sdStarArrayMgr>.Instance.GetActiveStarArray();
        
        if ( activedStarArray == null )     //no get any star array
        {
            starArrayUnEquip.SetActive(true);
            starArrayEquip.SetActive(false);
        }
        else
        {
            starArrayUnEquip.SetActive(false);
            starArrayEquip.SetActive(true);    

            // The "Sprite" child is required. "Sprite_name" is optional, and both get the active
            // array's iconPash.
            UISprite item = starArrayEquip.transform.FindChild("Sprite").GetComponent<UISprite>();
            if (starArrayEquip.transform.FindChild("Sprite_name") != null)
            {
                UISprite sprname = starArrayEquip.transform.FindChild("Sprite_name").GetComponent<UISprite>();
                sprname.spriteName = activedStarArray.iconPash;
            }

            item.spriteName = activedStarArray.iconPash;
        }
    }
   
}

/// <summary>
/// Popup listing a star hole's name, conversion target and per-level lines. The lines are coloured
/// by how far the hole has been levelled.
/// </summary>
public class sdStarArrayHoleInfoShowWnd : MonoBehaviour
{

    public UILabel name;
    public UILabel desc;
    /// <summary>
    /// Needs at least as many labels as GetTableStarHoleInfoInRgihtFrame returns lines.
    /// </summary>
    public UILabel[] info;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void Awake()
    {
        // Both the "Frame/ButtonUse" button and the grey backdrop "bg_grey2" close the popup.
        GameObject frame = gameObject.transform.FindChild("Frame/ButtonUse").gameObject;
        UIEventListener.Get((GameObject)frame).onClick = Close_Click;

        GameObject bg = gameObject.transform.FindChild("bg_grey2").gameObject;
        UIEventListener.Get((GameObject)bg).onClick = Close_Click;
    }

    void Close_Click(GameObject obj)
    {
        // Closes through the window control with show set to false and index 0.
        Singleton<sdStarArrayWndControl>.Instance.ShowStarHoleInfoWnd(false, 0);
    }

    /// <summary>
    /// The line texts and aimDest come from the main window's selected hole (GetSelectStarIndex).
    /// The name, lock state and level used for colouring come from holeIndex.
    /// </summary>
    public void Refresh(int holeIndex)
    {
        sdStarArrayMainWnd starArrayMainWnd = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();    //获取主wnd的脚本
        string aimDest = string.Empty;
        List<string> introduce = Singleton<sdStarArrayMgr>.Instance.GetTableStarHoleInfoInRgihtFrame(Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].starTableNum, starArrayMainWnd.GetSelectStarIndex(), ref aimDest);

        name.text = Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].allStar[holeIndex].name;

        // aimDest is appended after the [2DFF12] colour tag, so the target text shows tinted.
        desc.text = "轉化戰魂戰力至英雄[2DFF12]  " + aimDest;


        for (int i = 0; i < introduce.Count; i++)
        {
            info[i].text = introduce[i];
            if (!Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].allStar[holeIndex].isLock)
            {
                if (Singleton<sdStarArrayMgr>.Instance.StarArray[starArrayMainWnd.ShowChooseBtnIndex()].allStar[holeIndex].starLevel >= i)
                {
                    info[i].color = Color.green;
                }
                else
                {
                    info[i].color = Color.gray;
                }
            }
            else
            {
                info[i].color = Color.gray;
            }
        }

    }
}
