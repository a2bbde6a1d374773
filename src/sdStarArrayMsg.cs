/*
 * Registers the client's handlers for star-array server messages and builds the outgoing
 * star-array requests. `init` binds each reply or notification ID to a static handler through
 * `SDNetGlobal`. The `Send_` methods put a star table number, and sometimes a hole, slot or pet
 * identity, into a request and send it. The list notification rebuilds all star-array state in
 * `sdStarArrayMgr` from the server snapshot, reapplies buffs on the main character and updates
 * new-info markers. The other handlers mostly read that manager state and the main window held by
 * `sdStarArrayWndControl` to refresh icons, effects and sounds, so they depend on the manager
 * already being current.
 */
using System;
using UnityEngine;
using static CliProto;

public class sdStarArrayMsg:Singleton<sdStarArrayMsg>
{
    public sdStarArrayMsg()
    {
    }
    void Start()
    {
    }
	void Update()
    {
    }

    /// <summary>
    /// Must run before any star-array message arrives, or that message has no handler here. It
    /// returns true whatever happens and binds eight message IDs, one handler each.
    /// </summary>
    public static bool init()
    {
        SDGlobal.Log("starArray.init");

        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_LEARN_STAR_HOLE_ACK,new MessageCallback(msg_SC_LEARN_STAR_HOLE_ACK));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_REPLACE_STAR_SAP_ACK, new MessageCallback(msg_SC_REPLACE_STAR_SAP_ACK));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_REFRESH_STAR_SAP_ACK, new MessageCallback(msg_SC_REFRESH_STAR_SAP_ACK));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_PUSH_PET2STAR_ACK, new MessageCallback(msg_SC_PUSH_PET2STAR_ACK));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_STAR_LIST_NTF, new MessageCallback(msg_SC_STAR_LIST_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_OPEN_STAR_ACK, new MessageCallback(msg_SC_OPEN_STAR_ACK));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_OPEN_STAR_HOLE_ACK, new MessageCallback(msg_SC_OPEN_STAR_HOLE_ACK));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_SET_STAR_ACK, new MessageCallback(msg_SC_SET_STAR_ACK));
        return true;
    }
    /// <summary>
    /// Both directions use the same set request: activating sends the table number of the array at
    /// the window's chosen button index. Both that index into `starIconEnterBtn` and `StarArray`
    /// and the main window must be valid when this is called.
    /// </summary>
    public void SendActiveStarArrayMsg(bool active)
    {
        Debug.Log("SendActiveStarArrayMsg  ===="+active);
        sdStarArrayMainWnd script = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();
        sdStarArrayStarEnterIcon iconScript = script.starIconEnterBtn[script.ShowChooseBtnIndex()].GetComponent<sdStarArrayStarEnterIcon>();
        int btnIndex = iconScript.info.btnIndex;
  
        if (active == true)
        {
            Send_CS_SET_STAR_RPT(Singleton<sdStarArrayMgr>.Instance.StarArray[script.ShowChooseBtnIndex()].starTableNum);
        }
        else
        {
            // Deactivating sends star ID 0 instead of using a separate message.
            Send_CS_SET_STAR_RPT(0);
        }
    }

    //请求升级星陣
    public static void Send_CS_LEARN_STAR_HOLE_REQ(int starTableNum, int starIndex)
    {
        // The star's position inside the array is sent as the hole ID. The reply is handled by
        // `msg_SC_LEARN_STAR_HOLE_ACK`.
        CS_LEARN_STAR_HOLE_REQ req = new CS_LEARN_STAR_HOLE_REQ();
        req.m_StarID = starTableNum;
        req.m_HoleID = starIndex;
        SDNetGlobal.SendMessage(req);
    }
   
    //请求天赋转职
    public static void Send_CS_REPLACE_STAR_SAP_REQ(int starTableNum, int changIndex)
    {
        // The reply is handled by `msg_SC_REPLACE_STAR_SAP_ACK`.
        CS_REPLACE_STAR_SAP_REQ req = new CS_REPLACE_STAR_SAP_REQ();
        req.m_StarID = starTableNum;
        req.m_SapIndex = changIndex;
        SDNetGlobal.SendMessage(req);
    }
    //刷新天赋
    public static void Send_CS_REFRESH_STAR_SAP_REQ(int starTableNum)
    {
        // The reply is handled by `msg_SC_REFRESH_STAR_SAP_ACK`.
        CS_REFRESH_STAR_SAP_REQ req = new CS_REFRESH_STAR_SAP_REQ();
        req.m_StarID = starTableNum;
        SDNetGlobal.SendMessage(req);
    }

    //填寵物
    public static void  Send_CS_PUSH_PET2STAR_REQ(int starTableNum, int starIndex, int petTid, UInt64 petUid)
    {
        // The pet is identified by both its template ID and its unique ID.
        // `msg_SC_PUSH_PET2STAR_ACK` later reads the star ID, hole ID and UUID back from the
        // reply.
        CS_PUSH_PET2STAR_REQ req = new CS_PUSH_PET2STAR_REQ();
        req.m_StarID = starTableNum;
        req.m_HoleID = starIndex;
        req.m_TID = petTid;
        req.m_UUID = petUid;
        SDNetGlobal.SendMessage(req);

    }
    //请求设置星陣
    public static void Send_CS_SET_STAR_RPT(int starTableNum)
    {
        // The reply is handled by `msg_SC_SET_STAR_ACK`.
        CS_SET_STAR_REQ req = new CS_SET_STAR_REQ();
        req.m_StarID = starTableNum;
        SDNetGlobal.SendMessage(req);
    }

    public static void Send_CS_OPEN_STAR_REQ(int starTableNum)
    {
        // The reply is handled by `msg_SC_OPEN_STAR_ACK`, which relies on the window's
        // pending-unlock index having been set.
        CS_OPEN_STAR_REQ req = new CS_OPEN_STAR_REQ();
        req.m_StarID = starTableNum;
        SDNetGlobal.SendMessage(req);
    }
    public static void Send_CS_OPEN_STAR_HOLE_REQ(int starTableNum, int starIndex)
    {
        // The reply is handled by `msg_SC_OPEN_STAR_HOLE_ACK`.
        CS_OPEN_STAR_HOLE_REQ req = new CS_OPEN_STAR_HOLE_REQ();
        req.m_StarID = starTableNum;
        req.m_HoleID = starIndex;
        SDNetGlobal.SendMessage(req);
    }


    /// <summary>
    /// Reads nothing from the reply. It redraws from `sdStarArrayMgr` state, using the window's
    /// chosen array and selected star index. The message line and the sound run even when the
    /// window component is missing.
    /// </summary>
    static void msg_SC_LEARN_STAR_HOLE_ACK(int iMsgID, ref CMessage msg)
    {
        SC_LEARN_STAR_HOLE_ACK req = (SC_LEARN_STAR_HOLE_ACK)msg;
        Singleton<sdUICharacter>.Instance.ShowMsgLine("升級成功！", MSGCOLOR.Yellow);
        sdStarArrayMainWnd script = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();
        if (script != null)
        {
            script.RefreshRightMainIconFrame();

            sdStarArrayStarIcon iconScript = script.GetSelectStarGameObj();
            iconScript.ReflashStarIconUI(Singleton<sdStarArrayMgr>.Instance.StarArray[script.ShowChooseBtnIndex()].allStar[script.GetSelectStarIndex()], script.GetSelectStarIndex());

   
            // The enter buttons are indexed by manager position, so `starIconEnterBtn` needs at
            // least `StarArray.Count` entries.
            for (int i = 0; i < Singleton<sdStarArrayMgr>.Instance.StarArray.Count; i++)
            {
                sdStarArrayStarEnterIcon starEnterIconScript = script.starIconEnterBtn[i].GetComponent<sdStarArrayStarEnterIcon>();
                if (starEnterIconScript != null)
                {
                    starEnterIconScript.info = Singleton<sdStarArrayMgr>.Instance.StarArray[i];
                    starEnterIconScript.SetInfo();
                }
            }
            // The coroutine runs on the window's MonoBehaviour, so it stops if that object is
            // disabled or destroyed.
            script.StartCoroutine(script.ShowSuccess());
        }
        Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_2/break_sound.wav", 1, 0);
    }

    /// <summary>
    /// The main window is used inside the astrology-window check and is not null-checked on its
    /// own.
    /// </summary>
    static void msg_SC_REPLACE_STAR_SAP_ACK(int iMsgID, ref CMessage msg)
    {
        SC_REPLACE_STAR_SAP_ACK req = (SC_REPLACE_STAR_SAP_ACK)msg;
        Singleton<sdUICharacter>.Instance.ShowMsgLine("替換占星屬性成功！", MSGCOLOR.Yellow);

        sdStarArrayAstrologyWnd script = sdStarArrayWndControl.m_UIStarArrayAstrologyWnd.GetComponent<sdStarArrayAstrologyWnd>();
        sdStarArrayMainWnd mainWndScript = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();
        if (script != null)
        {
            // The flag is set before `RefreshAstrologyWnd` so the refresh sees it. Replacing a
            // slot clears it, while the refresh reply sets it to true.
            script.isNeedEffect = false;
            script.RefreshAstrologyWnd();
            mainWndScript.RefreshRightMainIconFrame();
        }
    }
    static void msg_SC_REFRESH_STAR_SAP_ACK(int iMsgID, ref CMessage msg)
    {
        SC_REFRESH_STAR_SAP_ACK req = (SC_REFRESH_STAR_SAP_ACK)msg;

        Singleton<sdUICharacter>.Instance.ShowMsgLine("刷新占星屬性成功！", MSGCOLOR.Yellow);

        sdStarArrayAstrologyWnd script = sdStarArrayWndControl.m_UIStarArrayAstrologyWnd.GetComponent<sdStarArrayAstrologyWnd>();
        if (script != null)
        {
            script.isNeedEffect = true;
            script.RefreshAstrologyWnd();
        }
    }
    /// <summary>
    /// Uses the reply's star ID and hole ID to redraw only that hole, and its UUID to grey out and
    /// re-sort the placed pet. The selection is cancelled first, then the star, the pet list and
    /// the right frame are refreshed.
    /// </summary>
    static void msg_SC_PUSH_PET2STAR_ACK(int iMsgID, ref CMessage msg)
    {
        SC_PUSH_PET2STAR_ACK req = (SC_PUSH_PET2STAR_ACK)msg;

        sdStarArrayMainWnd mainWndScript = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();
        if (mainWndScript != null)
        {

            mainWndScript.CancelSelectPet();
            mainWndScript.RefreshStarInMap(req.m_StarID, req.m_HoleID);
            mainWndScript.ShowTeamIconEffect(false);
            mainWndScript.GrayAndSortPet(req.m_UUID);
            mainWndScript.ShowAllPet(false);
            mainWndScript.RefreshRightMainIconFrame();
            mainWndScript.GetCancelStatue();//是否可用等级计算状态 
        }
        Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_2/get_star.wav", 1, 0);
    }
    /// <summary>
    /// Rebuilds all star-array state from the snapshot in this order: pet-drug info, table init, a
    /// full reset of every array, the active flag, removal of old buffs, then copying each matching
    /// group and reapplying its open buffs. New-info markers are recomputed last.
    /// </summary>
    static void msg_SC_STAR_LIST_NTF(int iMsgID, ref CMessage msg)
    {
        SC_STAR_LIST_NTF req = (SC_STAR_LIST_NTF)msg;
        Singleton<sdGameItemMgr>.Instance.SetPetDrugInfo(req.m_StarInfo.m_Base.m_PetdrugItemID, req.m_StarInfo.m_Base.m_PetdrugUseTime);
        Singleton<sdStarArrayMgr>.Instance.GetTableStarMapInit();

		// Every array is first reset to locked and inactive. Each hole gets level -1, pet UID 0
		// and a fresh piece count, so arrays absent from the snapshot keep these defaults.
		for(int i = 0; i < Singleton<sdStarArrayMgr>.Instance.StarArray.Count;i++)
		{
			Singleton<sdStarArrayMgr>.Instance.StarArray[i].isLock = true;
			Singleton<sdStarArrayMgr>.Instance.StarArray[i].starPiece = Singleton<sdGameItemMgr>.Instance.GetItemCount(Singleton<sdStarArrayMgr>.Instance.StarArray[i].pieceTid);
			Singleton<sdStarArrayMgr>.Instance.StarArray[i].isActive = false;
			for(int j =0; j< Singleton<sdStarArrayMgr>.Instance.StarArray[i].allStar.Count;j++)
			{
				Singleton<sdStarArrayMgr>.Instance.StarArray[i].allStar[j].isLock =true;
				Singleton<sdStarArrayMgr>.Instance.StarArray[i].allStar[j].starLevel = -1;
				Singleton<sdStarArrayMgr>.Instance.StarArray[i].allStar[j].petUid = 0;
				Singleton<sdStarArrayMgr>.Instance.StarArray[i].allStar[j].starPiece = Singleton<sdGameItemMgr>.Instance.GetItemCount(Singleton<sdStarArrayMgr>.Instance.StarArray[i].allStar[j].unlockItemTid);
			}
			// The loop runs to `starBuffId.Length` while writing `starBuffIdActive`, so the flag
			// array must be at least as long. Only the base flags are cleared here; the astrology
			// IDs below are zeroed as well.
			for(int k =0; k < Singleton<sdStarArrayMgr>.Instance.StarArray[i].starBuffId.Length;k++)
			{
				Singleton<sdStarArrayMgr>.Instance.StarArray[i].starBuffIdActive[k] = false;
			}
			for(int m =0; m < Singleton<sdStarArrayMgr>.Instance.StarArray[i].astrologyBuffId.Length;m++)
			{
				Singleton<sdStarArrayMgr>.Instance.StarArray[i].astrologyBuffId[m] =0;
				Singleton<sdStarArrayMgr>.Instance.StarArray[i].astrologyActive[m] = false;
			}

            Singleton<sdStarArrayMgr>.Instance.StarArray[i].astrologyBuffIdTemp = 0;
            Singleton<sdStarArrayMgr>.Instance.StarArray[i].astrologyActiveTemp = false;
		}
        // The buy count is stored here and used further down to look up the astrology cost.
        Singleton<sdStarArrayMgr>.Instance.starAstrologyTime=req.m_StarInfo.m_Base.m_BuyCount;
		// An array is active only when its table number equals the base star ID. A star ID that
		// matches no table number leaves every array inactive.
		for(int i = 0;i < Singleton<sdStarArrayMgr>.Instance.StarArray.Count; i++)
		{
            if (req.m_StarInfo.m_Base.m_StarID == Singleton<sdStarArrayMgr>.Instance.StarArray[i].starTableNum)
            {
                Singleton<sdStarArrayMgr>.Instance.StarArray[i].isActive = true;
            }
            else
            {
                Singleton<sdStarArrayMgr>.Instance.StarArray[i].isActive = false;
            }
		}

        // Buffs listed in `lastBuffId` are removed before the snapshot's open buffs are added.
        // With no main character, both the removal and the additions are skipped.
        for (int i = 0; i < Singleton<sdStarArrayMgr>.Instance.lastBuffId.Count;i++ )
        {
           if(Singleton<sdGlobalDatabase>.Instance.mainChar!=null)
           {
               Singleton<sdGlobalDatabase>.Instance.mainChar.RemoveBuff(Singleton<sdStarArrayMgr>.Instance.lastBuffId[i]);
           }
        }
     
        // Each array's `petActived` list is emptied, then refilled with every hole's non-zero pet
        // UUID.
        for (int i = 0;i < Singleton<sdStarArrayMgr>.Instance.StarArray.Count ;i++ )
        {
            Singleton<sdStarArrayMgr>.Instance.StarArray[i].petActived.Clear();
            // Each array scans every group for its own table number, so the cost is arrays ×
            // groups. If two groups share a star ID, the later one's values overwrite the earlier
            // one's.
            for (int j = 0; j < req.m_StarInfo.m_StarGroupCount; j++)
            {
                if (req.m_StarInfo.m_StarGroup[j].m_StarID == Singleton<sdStarArrayMgr>.Instance.StarArray[i].starTableNum)
                {
                    Singleton<sdStarArrayMgr>.Instance.StarArray[i].isLock = false;
                    Singleton<sdStarArrayMgr>.Instance.StarArray[i].starPiece = Singleton<sdGameItemMgr>.Instance.GetItemCount(Singleton<sdStarArrayMgr>.Instance.StarArray[i].pieceTid);

                    // Holes map to `allStar` by position, so `m_HoleCount` must not exceed
                    // `allStar.Count`. An open value of 0 marks the hole locked.
                    for (int m = 0; m < req.m_StarInfo.m_StarGroup[j].m_HoleCount;m++ )
                    {
                        Singleton<sdStarArrayMgr>.Instance.StarArray[i].allStar[m].isLock = req.m_StarInfo.m_StarGroup[j].m_Hole[m].m_Open == 0 ? true : false;
                        Singleton<sdStarArrayMgr>.Instance.StarArray[i].allStar[m].starLevel = req.m_StarInfo.m_StarGroup[j].m_Hole[m].m_Level;
                        Singleton<sdStarArrayMgr>.Instance.StarArray[i].allStar[m].petUid = req.m_StarInfo.m_StarGroup[j].m_Hole[m].m_Pet.m_PetUUID;
                        if (req.m_StarInfo.m_StarGroup[j].m_Hole[m].m_Pet.m_PetUUID != 0)
                        {
                            Singleton<sdStarArrayMgr>.Instance.StarArray[i].petActived.Add(req.m_StarInfo.m_StarGroup[j].m_Hole[m].m_Pet.m_PetUUID);
                        }

                        Singleton<sdStarArrayMgr>.Instance.StarArray[i].allStar[m].petFightForce = req.m_StarInfo.m_StarGroup[j].m_Hole[m].m_Pet.m_PetAttack;
                        Singleton<sdStarArrayMgr>.Instance.StarArray[i].allStar[m].starPiece = Singleton<sdGameItemMgr>.Instance.GetItemCount(Singleton<sdStarArrayMgr>.Instance.StarArray[i].allStar[m].unlockItemTid);
                        // The description is looked up from the table by star ID, hole position,
                        // level and pet attack.
                        Singleton<sdStarArrayMgr>.Instance.StarArray[i].allStar[m].desc = Singleton<sdStarArrayMgr>.Instance.GetTableStarHoleInfo(req.m_StarInfo.m_StarGroup[j].m_StarID, m, req.m_StarInfo.m_StarGroup[j].m_Hole[m].m_Level, req.m_StarInfo.m_StarGroup[j].m_Hole[m].m_Pet.m_PetAttack);
                    }
                    // Base slots fill `starBuffId` and `starBuffIdActive` by position. A slot
                    // whose open flag equals 1 also adds its buff to the main character.
                    for (int m = 0; m < req.m_StarInfo.m_StarGroup[j].m_BaseSapCount; m++)
                    {
                        if (req.m_StarInfo.m_StarGroup[j].m_BaseSap[m].m_Open == 1)
                        {
                            if (Singleton<sdGlobalDatabase>.Instance.mainChar != null)
                            {

                                Singleton<sdGlobalDatabase>.Instance.mainChar.AddBuff(req.m_StarInfo.m_StarGroup[j].m_BaseSap[m].m_SAPID, 0, Singleton<sdGlobalDatabase>.Instance.mainChar);
                            }
                        }


                        Singleton<sdStarArrayMgr>.Instance.StarArray[i].starBuffId[m] = req.m_StarInfo.m_StarGroup[j].m_BaseSap[m].m_SAPID;
                        Singleton<sdStarArrayMgr>.Instance.StarArray[i].starBuffIdActive[m] = req.m_StarInfo.m_StarGroup[j].m_BaseSap[m].m_Open == 0 ? false : true; 
                    }
                    // Current astrology slots fill `astrologyBuffId` and `astrologyActive` by
                    // position, with the same buff rule as the base slots.
                    for (int m = 0; m < req.m_StarInfo.m_StarGroup[j].m_CurSapCount; m++)
                    {
                        if (req.m_StarInfo.m_StarGroup[j].m_CurSap[m].m_Open == 1)
                        {
                            if (Singleton<sdGlobalDatabase>.Instance.mainChar != null)
                            {

                                Singleton<sdGlobalDatabase>.Instance.mainChar.AddBuff(req.m_StarInfo.m_StarGroup[j].m_CurSap[m].m_SAPID, 0, Singleton<sdGlobalDatabase>.Instance.mainChar);
                            }
                        }
                        Singleton<sdStarArrayMgr>.Instance.StarArray[i].astrologyBuffId[m] = req.m_StarInfo.m_StarGroup[j].m_CurSap[m].m_SAPID;
                        Singleton<sdStarArrayMgr>.Instance.StarArray[i].astrologyActive[m] =req.m_StarInfo.m_StarGroup[j].m_CurSap[m].m_Open == 0 ?false: true;
                    }

                    // The temporary slot is kept as a single ID and flag, and no buff is applied
                    // for it.
                    Singleton<sdStarArrayMgr>.Instance.StarArray[i].astrologyBuffIdTemp = req.m_StarInfo.m_StarGroup[j].m_TmpSap.m_SAPID;
                    Singleton<sdStarArrayMgr>.Instance.StarArray[i].astrologyActiveTemp = req.m_StarInfo.m_StarGroup[j].m_TmpSap.m_Open == 0 ? false : true;
                }
            }
        }
        bool isNeedShowIcon = false;//已解除所有锁定星盘且未装备任何星盘
        bool isHasNewAstrology = false;//有新的星陣
        bool isAstrologyCanUse = false;//占星道具
        if (Singleton<sdStarArrayMgr>.Instance.IsCanGetNewStarArray())
        {
            isHasNewAstrology = true;
        }
        else
        {
            isHasNewAstrology = false;
        }
        // `isNeedShowIcon` becomes true only when the snapshot has at least one group and no array
        // is active.
        if (req.m_StarInfo.m_StarGroupCount > 0)//有星盘，不会引导
        {
            if (!Singleton<sdStarArrayMgr>.Instance.IsStarArrayActive())
            {
                isNeedShowIcon = true;
            }
            else
            {
                isNeedShowIcon = false;
            }
        }
        if (req.m_StarInfo.m_StarGroupCount > 0)//有星盘，不会引导
        {
            int needCostItemId = 0;
            int needCostItemCount = 0;

            int canBuy = Singleton<sdStarArrayMgr>.Instance.GetTableStarAstrologyCost(Singleton<sdStarArrayMgr>.Instance.starAstrologyTime, ref needCostItemId, ref needCostItemCount);
            // A lookup result of 0 for the current buy count marks astrology as usable.
            if (canBuy == 0)
            {
                isAstrologyCanUse = true;
            }
            else
            {
                isAstrologyCanUse = false;
            }
        }

        // If any flag is set, the role-window marker is created, and the astrology marker is
        // created or cleared according to `isAstrologyCanUse`. If all flags are false, only the
        // role marker is cleared. For example, with groups present, one array active, no new array
        // and a lookup result of 1, every flag is false.
        if (isNeedShowIcon == true || isHasNewAstrology == true || isAstrologyCanUse)
        {
            if (isAstrologyCanUse)
            {
                Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Type_AstrologyWnd);
            }
            else
            {
                Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_AstrologyWnd);
            }
            Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Type_StarArrayRoleWnd);
        }
        else
        {
            Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_StarArrayRoleWnd);
        }
    }
    /// <summary>
    /// Unlocks the entry at `theIndexOfNeedUnlockStarArray`, which the window must set before the
    /// request. That index must still be valid when the reply arrives. The main window is not
    /// null-checked here.
    /// </summary>
    static void msg_SC_OPEN_STAR_ACK(int iMsgID, ref CMessage msg)
    {
        SC_OPEN_STAR_ACK req = (SC_OPEN_STAR_ACK)msg;
        Singleton<sdUICharacter>.Instance.ShowMsgLine("星陣已解鎖！",MSGCOLOR.Yellow);
        sdStarArrayMainWnd script = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();
        sdStarArrayStarEnterIcon iconEnterScript = script.starIconEnterBtn[script.theIndexOfNeedUnlockStarArray].GetComponent<sdStarArrayStarEnterIcon>();
        iconEnterScript.info.isLock = false;
        for (int i = 0; i < Singleton<sdStarArrayMgr>.Instance.StarArray.Count; i++)
        {
            sdStarArrayStarEnterIcon starEnterIconScript = script.starIconEnterBtn[i].GetComponent<sdStarArrayStarEnterIcon>();
            if (iconEnterScript != null)
            {
                starEnterIconScript.info = Singleton<sdStarArrayMgr>.Instance.StarArray[i];
                starEnterIconScript.SetInfo();
            }
        }

        script.ActiveStarArrayMapByBtnIndex(script.ShowChooseBtnIndex());
		// Always targets hole 0 of the unlocked array's panel. For example, btnIndex 2 gives the
		// path `middlePanel/dragpanel/bg2/allstars/starInBg0`.
		sdStarArrayStarIcon selectStarIconScript = (sdStarArrayWndControl.m_UIStarArrayMainWnd.transform.FindChild("middlePanel/dragpanel/bg" + iconEnterScript.info.btnIndex + "/allstars/starInBg" + 0)).GetComponent<sdStarArrayStarIcon>();
        selectStarIconScript.ShowIconUnlockEffect();
		
        script.CheckExtrasBtnShow();
        script.RightFrameShow(true, false);
        // Reset to -1 after use, so no unlock stays pending.
        script.theIndexOfNeedUnlockStarArray = -1;
        script.ShowGetStarEffect(req.m_StarID);

        Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_1/accept_prize.wav", 1, 0);
    }
    /// <summary>
    /// Redraws the selected star from manager state and plays its unlock effect. It then refreshes
    /// the right frame, the unlock button and the connecting lines, and runs the line effect for
    /// the reply's hole ID.
    /// </summary>
    static void msg_SC_OPEN_STAR_HOLE_ACK(int iMsgID, ref CMessage msg)
    {
        SC_OPEN_STAR_HOLE_ACK req = (SC_OPEN_STAR_HOLE_ACK)msg;
        Singleton<sdUICharacter>.Instance.ShowMsgLine("星位已解鎖！",MSGCOLOR.Yellow);

        sdStarArrayMainWnd script = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();
        if (script != null)
        {
            sdStarArrayStarIcon iconScript = script.GetSelectStarGameObj();
            iconScript.ReflashStarIconUI(Singleton<sdStarArrayMgr>.Instance.StarArray[script.ShowChooseBtnIndex()].allStar[script.GetSelectStarIndex()], script.GetSelectStarIndex());
            iconScript.ShowIconUnlockEffect();

            script.RefreshRightMainIconFrame();
            script.RefreshUnlockHoleBtnStatue();
            script.ShowLineStatues();
            script.ShowLineEffect(req.m_HoleID);

            for (int i = 0; i < Singleton<sdStarArrayMgr>.Instance.StarArray.Count; i++)
            {
                sdStarArrayStarEnterIcon starEnterIconScript = script.starIconEnterBtn[i].GetComponent<sdStarArrayStarEnterIcon>();
                if (starEnterIconScript != null)
                {
                    starEnterIconScript.info = Singleton<sdStarArrayMgr>.Instance.StarArray[i];
                    starEnterIconScript.SetInfo();
                }
            }
            script.CheckExtrasBtnShow();
        }
        Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_3/qianghua.wav", 1, 0);
    }
    /// <summary>
    /// Builds a new reply object instead of reading `msg`; which array is active comes from
    /// `sdStarArrayMgr`. `NotifyStarArrayActive` runs even when the window is missing.
    /// </summary>
    public static void msg_SC_SET_STAR_ACK(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_SET_STAR_ACK req = new CliProto.SC_SET_STAR_ACK();
        sdStarArrayMainWnd script = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();
        if (script != null)
        {
            for (int i = 0; i < Singleton<sdStarArrayMgr>.Instance.StarArray.Count; i++)
			{
                sdStarArrayStarEnterIcon starEnterIconScript = script.starIconEnterBtn[i].GetComponent<sdStarArrayStarEnterIcon>();
				if (starEnterIconScript != null)
				{
					starEnterIconScript.info = Singleton<sdStarArrayMgr>.Instance.StarArray[i];
					starEnterIconScript.SetInfo();
				}
			}
			sdStarArrayStarEnterIcon iconScript = script.starIconEnterBtn[script.ShowChooseBtnIndex()].GetComponent<sdStarArrayStarEnterIcon>();
			script.ActiveStarArrayMapByBtnIndex(script.ShowChooseBtnIndex());
			script.CheckExtrasBtnShow();

            // The first active array gets its effect, the right frame and the reward sound, and
            // then the loop stops. With none active, the last index shows the frame with the other
            // sound. For example, with 3 inactive arrays this happens at i = 2. An empty list
            // plays neither sound.
            for (int i = 0; i < Singleton<sdStarArrayMgr>.Instance.StarArray.Count; i++)
            {
                if (Singleton<sdStarArrayMgr>.Instance.StarArray[i].isActive)
                {
                    
                    script.ShowGetStarEffect(Singleton<sdStarArrayMgr>.Instance.StarArray[i].starTableNum);
                    script.RightFrameShow(true, false);
                    Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_1/accept_prize.wav", 1, 0);
                    break;
                }
                else
                {
                    if (i == Singleton<sdStarArrayMgr>.Instance.StarArray.Count - 1)
                    {
                        script.RightFrameShow(true, false);
                        Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_3/xiangqian.wav", 1, 0);
                    }
                }
            }
        }
        Singleton<sdUICharacter>.Instance.NotifyStarArrayActive();


    }
}
