/*
 * Drives the pet treasure hunt on each map. Requests ask for hole status, start a hunt with a list
 * of pets, or claim a finished hunt, and the matching handlers keep
 * sdOfflineAwardMgr.Instance.m_HoleInfoList in step. After each change the handlers recompute
 * remaining times, the red point and the system notice, and refresh the award window if it is
 * showing. The start and claim requests show a small loading UI, which their acks hide whatever
 * the result.
 */
using System;
using System.Collections.Generic;
using static HeaderProto;
using static CliProto;
using UnityEngine;

public class sdOfflineAwardMsg : UnityEngine.Object
{
    //构造函数
    public sdOfflineAwardMsg()
    { 
    }

    //初始化函数
    public static bool init()
    {
        SDGlobal.Log("sdOfflineAwardMsg.init");

        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_PT_TREASURE_INFO_ACK, msg_SC_PT_TREASURE_INFO_ACK);
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_PT_TREASURE_START_ACK, msg_SC_PT_TREASURE_START_ACK);
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_PT_TREASURE_RESULT_ACK, msg_SC_PT_TREASURE_RESULT_ACK);
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_PT_TREASURE_GET_FORTUNE_ACK, msg_SC_PT_TREASURE_GET_FORTUNE_ACK);

        return true;
    }
    //CS_PT_TREASURE_INFO_REQ
    public static bool Send_CS_PT_TREASURE_INFO_REQ()
    {
        CS_PT_TREASURE_INFO_REQ request = new CS_PT_TREASURE_INFO_REQ();
        SDNetGlobal.SendMessage(request);
        return true;
    }
    //SC_PT_TREASURE_INFO_ACK
    static void msg_SC_PT_TREASURE_INFO_ACK(int iMsgID, ref CMessage msg)
    {
        SC_PT_TREASURE_INFO_ACK refMsg = (SC_PT_TREASURE_INFO_ACK)msg;
        // The list is cleared first, so the server's reply fully replaces the hole state rather
        // than adding to it.
        sdOfflineAwardMgr.Instance.m_HoleInfoList.Clear();
        for (int i = 0; i < refMsg.m_Count; ++i)
        {
            SPTHoleInfo holeInfo = refMsg.m_HoleInfo[i];
            sdOfflineAwardMgr.Instance.m_HoleInfoList.Add(holeInfo);
        }

        sdOfflineAwardMgr.Instance.ResetPtTreasureCurTimes();
        sdOfflineAwardMgr.Instance.CreateOrClearPtTreasureRedPoint();
        sdOfflineAwardMgr.Instance.CreateOrClearSystemNotice();
        
    }

    //CS_PT_TREASURE_START_REQ
    public static bool Send_CS_PT_TREASURE_START_REQ(int iMapID, ulong[] uuPetIDList, int iSuper = 0)
    {
        // The loading UI shown here is hidden in msg_SC_PT_TREASURE_START_ACK on both success and
        // failure.
        sdUILoading.ActiveSmallLoadingUI(true, 60);
        CS_PT_TREASURE_START_REQ request = new CS_PT_TREASURE_START_REQ();
        request.m_MapId = iMapID;
        // The pet count is taken from the array length, so the two fields always agree.
        request.m_PtCount = uuPetIDList.Length;
        request.m_PtList = uuPetIDList;
        request.m_Super = iSuper;
        SDNetGlobal.SendMessage(request);
        return true;
    }
    //SC_PT_TREASURE_START_ACK
    static void msg_SC_PT_TREASURE_START_ACK(int iMsgID, ref CMessage msg)
    {
        SC_PT_TREASURE_START_ACK refMsg = (SC_PT_TREASURE_START_ACK)msg;

        // Only a successful start appends the new hole and clears the pet selection. The window
        // refresh below runs on failure too, so the UI shows the server-side state.
        if (refMsg.m_Result == 0)
        {
            sdOfflineAwardMgr.Instance.ClearSelectPetID();
            sdOfflineAwardMgr.Instance.m_HoleInfoList.Add(refMsg.m_HoleInfo);
            sdOfflineAwardMgr.Instance.ResetPtTreasureCurTimes();
            sdOfflineAwardMgr.Instance.CreateOrClearSystemNotice();
        }


        //如果统帅页已打开，刷新状态
        if (sdOfflineAwardControl.m_UIOfflineAwardWnd != null && sdOfflineAwardControl.m_UIOfflineAwardWnd.activeSelf)
        {
            sdOfflineAwardWnd offlineAwardWnd = sdOfflineAwardControl.m_UIOfflineAwardWnd.GetComponent<sdOfflineAwardWnd>();
            if (offlineAwardWnd != null)
            {
                offlineAwardWnd.ReflashCurMapState();
            }
        }

        sdUILoading.ActiveSmallLoadingUI(false, 60);
    }
    //CS_PT_TREASURE_RESULT_REQ
    public static bool Send_CS_PT_TREASURE_RESULT_REQ(int iMapID)
    {
        sdUILoading.ActiveSmallLoadingUI(true, 60);
        CS_PT_TREASURE_RESULT_REQ request = new CS_PT_TREASURE_RESULT_REQ();
        request.m_MapId = iMapID;
        SDNetGlobal.SendMessage(request);
        return true;
    }
    //SC_PT_TREASURE_RESULT_ACK
    static void msg_SC_PT_TREASURE_RESULT_ACK(int iMsgID, ref CMessage msg)
    {
        SC_PT_TREASURE_RESULT_ACK refMsg = (SC_PT_TREASURE_RESULT_ACK)msg;
        if (refMsg.m_Result == 0)
        {
            // The claimed map's hole is removed before the times, red point and notice are
            // recomputed, so none of them still counts that map.
            sdOfflineAwardMgr.Instance.DeleteHoleInfo(refMsg.m_MapId);
            sdOfflineAwardMgr.Instance.ResetPtTreasureCurTimes();
            sdOfflineAwardMgr.Instance.CreateOrClearPtTreasureRedPoint();
            sdOfflineAwardMgr.Instance.CreateOrClearSystemNotice();

            //如果统帅页已打开，刷新当前地图状态和调查按钮状态
            if (sdOfflineAwardControl.m_UIOfflineAwardWnd != null && sdOfflineAwardControl.m_UIOfflineAwardWnd.activeSelf)
            {
                sdOfflineAwardWnd offlineAwardWnd = sdOfflineAwardControl.m_UIOfflineAwardWnd.GetComponent<sdOfflineAwardWnd>();
                if (offlineAwardWnd != null)
                {
                    offlineAwardWnd.ReflashCurMapState();
                    offlineAwardWnd.ReflashCaveButtonUI();
                }
            }


            ShowPtTreasureResultWnd(refMsg);


        }
        else 
        {
            // Any nonzero result is reported as the hunt not having finished yet.
            Singleton<sdUICharacter>.Instance.ShowMsgLine("領取失敗,探寶還未結束", MSGCOLOR.Yellow);
        }

        sdUILoading.ActiveSmallLoadingUI(false, 60);
    }

    //CS_PT_TREASURE_GET_FORTUNE_REQ
    public static bool Send_CS_PT_TREASURE_GET_FORTUNE_REQ(int iMapID)
    {
        CS_PT_TREASURE_GET_FORTUNE_REQ request = new CS_PT_TREASURE_GET_FORTUNE_REQ();
        request.m_MapId = iMapID;
        SDNetGlobal.SendMessage(request);
        return true;
    }
    //SC_PT_TREASURE_GET_FORTUNE_ACK
    static void msg_SC_PT_TREASURE_GET_FORTUNE_ACK(int iMsgID, ref CMessage msg)
    {
        SC_PT_TREASURE_GET_FORTUNE_ACK refMsg = (SC_PT_TREASURE_GET_FORTUNE_ACK)msg;
        if (refMsg.m_Result == 0)
        {
        }
    }


    /// <summary>
    /// Merges the claimed items by template id before showing them; for example, (A,2),(B,1),(A,3)
    /// becomes (A,5),(B,1). Each first occurrence is copied into a new SXITEM, so adding to the
    /// sums does not change the items in the received message.
    /// </summary>
    private static void ShowPtTreasureResultWnd(SC_PT_TREASURE_RESULT_ACK refMsg)
    {
        //物品整合
        List<SXITEM> nTempItemList = new List<SXITEM>();
        for (int i = 0; i < refMsg.m_Items.m_ItemCount; ++i)
        {
            SXITEM item= refMsg.m_Items.m_Items[i];
            bool bExist = false;
            for (int j = 0; j < nTempItemList.Count;++j )
            {
                if (nTempItemList[j].m_TID == item.m_TID)
                {
                    bExist = true;
                    nTempItemList[j].m_CT += item.m_CT;
                    break;
                }
            }
            if (!bExist)
            {
                SXITEM addItem = new SXITEM();
                addItem.m_TID = item.m_TID;
                addItem.m_CT = item.m_CT;
                nTempItemList.Add(addItem);
            }
        }


        int nTempCount = nTempItemList.Count;
        GetItemTips.ItemInfo[] temp = new GetItemTips.ItemInfo[nTempCount];
        for (int i = 0; i < nTempCount; ++i)
        {
            // ulong.MaxValue is passed as the uid for every entry, the same value the shop popup
            // uses for merged items that are not tied to one instance.
            temp[i] = new GetItemTips.ItemInfo(nTempItemList[i].m_TID, nTempItemList[i].m_CT, ulong.MaxValue);
        }

        Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_1/accept_prize.wav");

        Singleton<GetItemTips>.Instance.Init("領取成功：", temp, nTempCount);

        Singleton<GetItemTips>.Instance.OpenPanel();

    }







}
