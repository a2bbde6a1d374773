/*
 * Sends the guild mine requests to the server and handles their replies, keeping the client copies
 * held in sdGuildMineMgr in step and redrawing the mine windows. init must run first so that each
 * server message ID is bound to its handler through SDNetGlobal.setCallBackFunc. Most Send_
 * methods build one request, send it and turn on the small loading indicator, and the matching
 * handler turns it off once it has applied the reply. A mine's type comes from its ID by integer
 * division by 1000, and an owner DBID of 0 or UInt64.MaxValue means the mine has no owner.
 * Plundering runs in three steps: search, pirate request, then result request. The chosen target
 * index and the mine type are kept in static fields between those steps.
 */
using UnityEngine;
using System;
using System.Text;
using static HeaderProto;

/// <summary>
/// Every member is static, so the class is used as a set of send helpers and receive callbacks. Its
/// static fields carry state from a request to its later reply.
/// </summary>
public class sdGuildMineMsg : UnityEngine.Object
{
    /// <summary>
    /// Set by Send_CS_GUILD_SEARCH_ENEMY_REQ. The search reply and the raid result handler read it
    /// to reopen the attack list for the same type and to count a raid against it.
    /// </summary>
    public static int g_iSearchEnemyType = 1;   // 1水晶 2金幣 3装备
    /// <summary>
    /// Item ID and count of the last successful harvest. msg_SC_GUILD_GAIN_MINE_ACK writes both
    /// before it opens the reward tip.
    /// </summary>
    public static int iGMineGetItem = 0;
    public static int iGMineGetItemCount = 0;
    /// <summary>
    /// DBID of the opponent from the last successful pirate reply. It stays UInt64.MaxValue until
    /// then and is not written on the sweep path.
    /// </summary>
    public static UInt64 uuEnemyDBID = UInt64.MaxValue;
    /// <summary>
    /// Index into sdGuildMineMgr.mLstSearchEnemy of the chosen target.
    /// Send_CS_GUILD_PIRATE_MINE_REQ resets it and then sets it. The pirate reply and the result
    /// request read it later, so it must not change between those calls.
    /// </summary>
    public static int m_iPirateIndex = 0;

    /// <summary>
    /// Map ids of the three mine lists asked for on entering the game; they are the mine types
    /// (EnGuildMineType: 1 crystal, 2 coin, 3 equip) that CS_GUILD_MINE_LIST_REQ carries as m_MapID.
    /// </summary>
    public enum MineType
    {
        NewMine = 1,
        OldMine = 2,
        HelpMeMine = 3,
    }

    //---------------------------------------------------------------------------------
    static public bool init()
    {
        // Binds each server message ID to its static handler and must run before any of these
        // replies are expected. Always returns true.
        SDGlobal.Log("sdGuildMineMsg.init");

        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_MINE_LIST_NTF, msg_SC_GUILD_MINE_LIST_NTF);                //矿脉列表推送
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_MINE_UPDATE_NTF, msg_SC_GUILD_MINE_UPDATE_NTF);            //更新一个矿脉信息
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_PICK_MINE_ACK, msg_SC_GUILD_PICK_MINE_ACK);              //派遣防守战魂响应
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_GAIN_MINE_ACK, msg_SC_GUILD_GAIN_MINE_ACK);                //收获资源响应

        // The troop and retreat pet replies are bound here too; their handlers only hide the
        // loading indicator.
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_TROOP_PET_ACK, msg_SC_GUILD_TROOP_PET_ACK);
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_RETREAT_PET_ACK, msg_SC_GUILD_RETREAT_PET_ACK);
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_SEARCH_ENEMY_ACK, msg_SC_GUILD_SEARCH_ENEMY_ACK);			//搜索敌人响应
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_PIRATE_MINE_ACK, msg_SC_GUILD_PIRATE_MINE_ACK);			//掠夺矿脉响应
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_PIRATE_MINE_RESULT_NTF, msg_SC_GUILD_PIRATE_MINE_RESULT_NTF);//掠夺矿脉结果通知
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_PIRATE_MINE_BUY_TIMES_ACK, msg_SC_GUILD_PIRATE_MINE_BUY_TIMES_ACK);//掠夺购买次数响应
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_MAP_BUY_TIMES_NTF, msg_SC_GUILD_MAP_BUY_TIMES_NTF);			//矿脉掠夺、购买次数通知
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_GET_MINE_LOG_NTF, msg_SC_GUILD_GET_MINE_LOG_NTF);			//矿脉日志列表响应
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_MINE_BLACK_LIST_ACK, msg_SC_GUILD_MINE_BLACK_LIST_ACK);     //公会复仇黑名单响应
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_MINE_DETAIL_ACK, msg_SC_GUILD_MINE_Detail_ACK);            //公会矿脉攻略响应

        return true;
    }


    //--------------------------------------------------------------------
    static public bool Send_CS_GUILD_MINE_LIST_REQ(Int32 iMineType)
    {
        // Asks for one mine list, with iMineType sent as the map ID. The reply arrives as
        // SC_GUILD_MINE_LIST_NTF, whose handler hides the loading indicator this call shows.
        CliProto.CS_GUILD_MINE_LIST_REQ kMsg = new CliProto.CS_GUILD_MINE_LIST_REQ();

        kMsg.m_MineListReq.m_MapID = (UInt32)iMineType;
        SDNetGlobal.SendMessage(kMsg);

        sdUILoading.ActiveSmallLoadingUI(true, 60);

        return true;
   
    }

    //--------------------------------------------------------------------
    static public bool Send_CS_GUILD_MINE_LIST_REQ_NoSmallLoading(Int32 iMineType)
    {
        // Same request but without turning on the loading indicator. The list handler still calls
        // the hide routine when the reply arrives.
        CliProto.CS_GUILD_MINE_LIST_REQ kMsg = new CliProto.CS_GUILD_MINE_LIST_REQ();

        kMsg.m_MineListReq.m_MapID = (UInt32)iMineType;
        SDNetGlobal.SendMessage(kMsg);
        return true;

    }

    //--------------------------------------------------------------------
    static public bool Send_CS_GUILD_MINE_Detail_REQ(UInt32 iMineID)
    {
        // Asks for the full record of one mine. The reply handler then picks between the defense
        // window and the info window.
        CliProto.CS_GUILD_MINE_DETAIL_REQ kMsg = new CliProto.CS_GUILD_MINE_DETAIL_REQ();
        kMsg.m_Req.m_MineID = iMineID;

        SDNetGlobal.SendMessage(kMsg);

        sdUILoading.ActiveSmallLoadingUI(true, 60);

        return true;

    }

    //--------------------------------------------------------------------
    static public void msg_SC_GUILD_MINE_Detail_ACK(Int32 iMsgID, ref CMessage msg)
    {
        // Puts the fresh record into the cached list for its type, then opens a window based on
        // whether the mine has an owner.
        CliProto.SC_GUILD_MINE_DETAIL_ACK kAck = (CliProto.SC_GUILD_MINE_DETAIL_ACK)msg;

        int iMineType = 1;
        // Stays -1 if no cached entry has this ID. If several entries share the ID, the last match
        // wins.
        int iMineIndex = -1;
        // The type is the thousands digit: mine ID 2005 gives 2005 / 1000 = 2, the coin list. The
        // initial value of 1 is always overwritten.
        iMineType = (int)kAck.m_Ack.m_Info.m_MineID / 1000;

        UInt64 iSelfDBID = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID;

        // Replaces the cached entry with the server copy so the window opened below shows current
        // data. A mine that is not already in the list is not added.
        if(iMineType == 1)
        {
            for (int i = 0; i < Singleton<sdGuildMineMgr>.Instance.m_lstMineCristal.Count; i++)
            {
                if (kAck.m_Ack.m_Info.m_MineID == Singleton<sdGuildMineMgr>.Instance.m_lstMineCristal[i].m_MineID)
                {
                    Singleton<sdGuildMineMgr>.Instance.m_lstMineCristal[i] = kAck.m_Ack.m_Info;
                    iMineIndex = i;
                }
            }
        }
        else if (iMineType == 2)
        {
            for (int i = 0; i < Singleton<sdGuildMineMgr>.Instance.m_lstMineCoin.Count; i++)
            {
                if (kAck.m_Ack.m_Info.m_MineID == Singleton<sdGuildMineMgr>.Instance.m_lstMineCoin[i].m_MineID)
                {
                    Singleton<sdGuildMineMgr>.Instance.m_lstMineCoin[i] = kAck.m_Ack.m_Info;
                    iMineIndex = i;
                }
            }
        }
        else if (iMineType == 3)
        {
            for (int i = 0; i < Singleton<sdGuildMineMgr>.Instance.m_lstMineEquip.Count; i++)
            {
                if (kAck.m_Ack.m_Info.m_MineID == Singleton<sdGuildMineMgr>.Instance.m_lstMineEquip[i].m_MineID)
                {
                    Singleton<sdGuildMineMgr>.Instance.m_lstMineEquip[i] = kAck.m_Ack.m_Info;
                    iMineIndex = i;
                }
            }
        }

        // Both 0 and UInt64.MaxValue mean nobody holds the mine, so this path is the player trying
        // to start mining it.
        if (kAck.m_Ack.m_Info.m_OwnerRoleDBID == 0 || kAck.m_Ack.m_Info.m_OwnerRoleDBID == UInt64.MaxValue)
        {
            // A non-null m_myMine* record means the player already holds a mine of this type. The
            // handler warns, hides the indicator and stops.
            if (iMineType == 1 && Singleton<sdGuildMineMgr>.Instance.m_myMineCristal != null)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("同種資源不能多次開採", MSGCOLOR.Yellow);
                sdUILoading.ActiveSmallLoadingUI(false, 60);
                return;
            }
            else if (iMineType == 2 && Singleton<sdGuildMineMgr>.Instance.m_myMineCoin != null)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("同種資源不能多次開採", MSGCOLOR.Yellow);
                sdUILoading.ActiveSmallLoadingUI(false, 60);
                return;
            }
            else if (iMineType == 3 && Singleton<sdGuildMineMgr>.Instance.m_myMineEquip != null)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("同種資源不能多次開採", MSGCOLOR.Yellow);
                sdUILoading.ActiveSmallLoadingUI(false, 60);
                return;
            }
            else
            {
                //将要打开防守矿脉界面，检查玩家等级是否达到对应矿脉类型要求
                GuildMineCaveItem caveItem = sdConfDataMgr.Instance().GetGuildMineCaveItem(iMineType);
                // If the config has no row for this type, no window opens and only the final hide
                // call runs.
                if (caveItem != null)
                {
                    int mainCharLv = Singleton<sdGlobalDatabase>.Instance.mainChar.Level;
                    // Blocks players below the configured minimum level. For example, a level 30
                    // player facing an iMinRoleLv of 35 sees a message naming 35, and the handler
                    // returns.
                    if (mainCharLv < caveItem.iMinRoleLv)
                    {
                        string sMinRoleLv = "玩家達到" + caveItem.iMinRoleLv.ToString() + "級才能開採該種資源";
                        Singleton<sdUICharacter>.Instance.ShowMsgLine(sMinRoleLv, MSGCOLOR.Yellow);
                        sdUILoading.ActiveSmallLoadingUI(false, 60);
                        return;
                    }

                    //防守战魂页面
                    Singleton<sdGuildMineControl>.Instance.ActiveGuildMineDefWnd(null, iMineType);
                }
            }
        }
        else
        {
            // An owned mine opens the info window at the cached index, which is -1 if the mine was
            // not found in the list.
            Singleton<sdGuildMineControl>.Instance.ActiveGuildMineInfoWnd(null, iMineType, iMineIndex);
        }

        // Runs on the owned path and after the defense window opens; each early return above hides
        // the indicator itself.
        sdUILoading.ActiveSmallLoadingUI(false, 60);
    }

    //--------------------------------------------------------------------
    static private void msg_SC_GUILD_MINE_LIST_NTF(Int32 iMsgID, ref CMessage msg)
    {
        // Rebuilds one whole cached mine list, and the player's own mine of that type, from a
        // server list.
        CliProto.SC_GUILD_MINE_LIST_NTF kNtf = (CliProto.SC_GUILD_MINE_LIST_NTF)msg;

        int iMineType = 1;
        // The type comes from the first entry. An empty list keeps the default of 1, so an empty
        // notification clears the crystal list and the crystal ownership.
        if (kNtf.m_MineListNtf.m_MineCount > 0)
        {
            iMineType = (int)kNtf.m_MineListNtf.m_MineList[0].m_MineID / 1000;
        }

        UInt64 iSelfDBID = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID;
        if (iMineType == 1)
        {
            // Clearing first makes the notification a full replacement. m_myMineCristal is rebuilt
            // in the loop and ends up null if the player owns none of these mines.
            Singleton<sdGuildMineMgr>.Instance.m_lstMineCristal.Clear();
            Singleton<sdGuildMineMgr>.Instance.m_myMineCristal = null;
            for (int i = 0; i < kNtf.m_MineListNtf.m_MineCount; i++)
            {
                // Only these eight fields are copied into a fresh record; every other field of
                // SGuildPirateMine keeps its default value.
                HeaderProto.SGuildPirateMine mine = new HeaderProto.SGuildPirateMine();
                mine.m_MineID = kNtf.m_MineListNtf.m_MineList[i].m_MineID;
                mine.m_OwnerRoleDBID = kNtf.m_MineListNtf.m_MineList[i].m_OwnerRoleDBID;
                mine.m_OwnerRoleName = kNtf.m_MineListNtf.m_MineList[i].m_OwnerRoleName;
                mine.m_OwnerMiliLv = kNtf.m_MineListNtf.m_MineList[i].m_OwnerMiliLv;
                mine.m_PickStartTime = kNtf.m_MineListNtf.m_MineList[i].m_PickStartTime;
                mine.m_PickLastPeriod = kNtf.m_MineListNtf.m_MineList[i].m_PickLastPeriod;
                mine.m_ProtectStartTime = kNtf.m_MineListNtf.m_MineList[i].m_ProtectStartTime;
                mine.m_ProtectLastPeriod = kNtf.m_MineListNtf.m_MineList[i].m_ProtectLastPeriod;

                Singleton<sdGuildMineMgr>.Instance.m_lstMineCristal.Add(mine);
                // If more than one entry carries the player's DBID, the last one in the list
                // becomes m_myMineCristal.
                if (mine.m_OwnerRoleDBID == iSelfDBID)
                {
                    Singleton<sdGuildMineMgr>.Instance.m_myMineCristal = mine;
                }
            }
        }
        else if (iMineType == 2)
        {
            // Same full replacement as the crystal branch, applied to the coin list and
            // m_myMineCoin.
            Singleton<sdGuildMineMgr>.Instance.m_lstMineCoin.Clear();
            Singleton<sdGuildMineMgr>.Instance.m_myMineCoin = null;
            for (int i = 0; i < kNtf.m_MineListNtf.m_MineCount; i++)
            {
                HeaderProto.SGuildPirateMine mine = new HeaderProto.SGuildPirateMine();
                mine.m_MineID = kNtf.m_MineListNtf.m_MineList[i].m_MineID;
                mine.m_OwnerRoleDBID = kNtf.m_MineListNtf.m_MineList[i].m_OwnerRoleDBID;
                mine.m_OwnerRoleName = kNtf.m_MineListNtf.m_MineList[i].m_OwnerRoleName;
                mine.m_OwnerMiliLv = kNtf.m_MineListNtf.m_MineList[i].m_OwnerMiliLv;
                mine.m_PickStartTime = kNtf.m_MineListNtf.m_MineList[i].m_PickStartTime;
                mine.m_PickLastPeriod = kNtf.m_MineListNtf.m_MineList[i].m_PickLastPeriod;
                mine.m_ProtectStartTime = kNtf.m_MineListNtf.m_MineList[i].m_ProtectStartTime;
                mine.m_ProtectLastPeriod = kNtf.m_MineListNtf.m_MineList[i].m_ProtectLastPeriod;

                Singleton<sdGuildMineMgr>.Instance.m_lstMineCoin.Add(mine);
                if (mine.m_OwnerRoleDBID == iSelfDBID)
                {
                    Singleton<sdGuildMineMgr>.Instance.m_myMineCoin = mine;
                }
            }
        }
        else if (iMineType == 3)
        {
            // Same full replacement, applied to the equip list and m_myMineEquip.
            Singleton<sdGuildMineMgr>.Instance.m_lstMineEquip.Clear();
            Singleton<sdGuildMineMgr>.Instance.m_myMineEquip = null;
            for (int i = 0; i < kNtf.m_MineListNtf.m_MineCount; i++)
            {
                HeaderProto.SGuildPirateMine mine = new HeaderProto.SGuildPirateMine();
                mine.m_MineID = kNtf.m_MineListNtf.m_MineList[i].m_MineID;
                mine.m_OwnerRoleDBID = kNtf.m_MineListNtf.m_MineList[i].m_OwnerRoleDBID;
                mine.m_OwnerRoleName = kNtf.m_MineListNtf.m_MineList[i].m_OwnerRoleName;
                mine.m_OwnerMiliLv = kNtf.m_MineListNtf.m_MineList[i].m_OwnerMiliLv;
                mine.m_PickStartTime = kNtf.m_MineListNtf.m_MineList[i].m_PickStartTime;
                mine.m_PickLastPeriod = kNtf.m_MineListNtf.m_MineList[i].m_PickLastPeriod;
                mine.m_ProtectStartTime = kNtf.m_MineListNtf.m_MineList[i].m_ProtectStartTime;
                mine.m_ProtectLastPeriod = kNtf.m_MineListNtf.m_MineList[i].m_ProtectLastPeriod;

                Singleton<sdGuildMineMgr>.Instance.m_lstMineEquip.Add(mine);
                if (mine.m_OwnerRoleDBID == iSelfDBID)
                {
                    Singleton<sdGuildMineMgr>.Instance.m_myMineEquip = mine;
                }
            }
        }

        // Only windows that exist and are active are redrawn here.
        if (sdGuildMineControl.m_GuildMineWnd != null && sdGuildMineControl.m_GuildMineWnd.activeSelf == true)
        {
            sdGuildMineWnd pkMineWnd = sdGuildMineControl.m_GuildMineWnd.GetComponent<sdGuildMineWnd>();
            if (pkMineWnd != null)
            {
                pkMineWnd.ReflashUI();
            }
        }
        if (sdGuildMineControl.m_GuildMineListWnd != null && sdGuildMineControl.m_GuildMineListWnd.activeSelf == true)
        {
            sdGuildMineListWnd pkListWnd = sdGuildMineControl.m_GuildMineListWnd.GetComponent<sdGuildMineListWnd>();
            if (pkListWnd != null)
            {
                pkListWnd.ReflashMineListUI();
            }
        }

        // Recomputed after the lists change so the marker matches the new ownership.
        Singleton<sdGuildMineMgr>.Instance.CreateGuildMineRedPoint();

        // Hides the indicator shown by Send_CS_GUILD_MINE_LIST_REQ.
        sdUILoading.ActiveSmallLoadingUI(false, 60);
    }

    //--------------------------------------------------------------------
    static private void msg_SC_GUILD_MINE_UPDATE_NTF(Int32 iMsgID, ref CMessage msg)
    {
        // Applies a change to one mine pushed by the server, updating both the cached list entry
        // and the player's own mine of that type.
        CliProto.SC_GUILD_MINE_UPDATE_NTF kNtf = (CliProto.SC_GUILD_MINE_UPDATE_NTF)msg;

        UInt32 iMineID = kNtf.m_GuildMineUpdateNtf.m_GuildMine.m_MineID;

        // Uses the same thousands-digit rule: ID 3012 selects the equip list.
        int iMineType = (Int32)iMineID / 1000;
        UInt64 iSelfDBID = Singleton<sdGlobalDatabase>.Instance.mainChar.DBID;
        if (iMineType == 1)
        {
            // Every entry with a matching ID is replaced by the pushed record. An ID that is not
            // in the list leaves the list unchanged.
            for (int i = 0; i < Singleton<sdGuildMineMgr>.Instance.m_lstMineCristal.Count; i++)
            {
                HeaderProto.SGuildPirateMine mine = Singleton<sdGuildMineMgr>.Instance.m_lstMineCristal[i];
                if (mine.m_MineID == iMineID)
                {
                    Singleton<sdGuildMineMgr>.Instance.m_lstMineCristal[i] = kNtf.m_GuildMineUpdateNtf.m_GuildMine;
                }
            }

            // If the mine became unowned, the player's record is cleared only when it is this same
            // mine. If someone owns it, it becomes the player's record only when the owner DBID is
            // the player's.
            if (kNtf.m_GuildMineUpdateNtf.m_GuildMine.m_OwnerRoleDBID == 0 || kNtf.m_GuildMineUpdateNtf.m_GuildMine.m_OwnerRoleDBID == UInt64.MaxValue)
            {
                if (Singleton<sdGuildMineMgr>.Instance.m_myMineCristal != null && Singleton<sdGuildMineMgr>.Instance.m_myMineCristal.m_MineID == iMineID)
                {
                    Singleton<sdGuildMineMgr>.Instance.m_myMineCristal = null;
                }
            }
            else
            {
                if (iSelfDBID == kNtf.m_GuildMineUpdateNtf.m_GuildMine.m_OwnerRoleDBID)
                {
                    Singleton<sdGuildMineMgr>.Instance.m_myMineCristal = kNtf.m_GuildMineUpdateNtf.m_GuildMine;
                }
            }

        }
        else if (iMineType == 2)
        {
            for (int i = 0; i < Singleton<sdGuildMineMgr>.Instance.m_lstMineCoin.Count; i++)
            {
                HeaderProto.SGuildPirateMine mine = Singleton<sdGuildMineMgr>.Instance.m_lstMineCoin[i];
                if (mine.m_MineID == iMineID)
                {
                    Singleton<sdGuildMineMgr>.Instance.m_lstMineCoin[i] = kNtf.m_GuildMineUpdateNtf.m_GuildMine;
                }
            }

            // Same ownership rule as the crystal branch, applied to m_myMineCoin.
            if (kNtf.m_GuildMineUpdateNtf.m_GuildMine.m_OwnerRoleDBID == 0 || kNtf.m_GuildMineUpdateNtf.m_GuildMine.m_OwnerRoleDBID == UInt64.MaxValue)
            {
                if (Singleton<sdGuildMineMgr>.Instance.m_myMineCoin != null && Singleton<sdGuildMineMgr>.Instance.m_myMineCoin.m_MineID == iMineID)
                {
                    Singleton<sdGuildMineMgr>.Instance.m_myMineCoin = null;
                }
            }
            else
            {
                if (iSelfDBID == kNtf.m_GuildMineUpdateNtf.m_GuildMine.m_OwnerRoleDBID)
                {
                    Singleton<sdGuildMineMgr>.Instance.m_myMineCoin = kNtf.m_GuildMineUpdateNtf.m_GuildMine;
                }
            }

        }
        else if (iMineType == 3)
        {
            for (int i = 0; i < Singleton<sdGuildMineMgr>.Instance.m_lstMineEquip.Count; i++)
            {
                HeaderProto.SGuildPirateMine mine = Singleton<sdGuildMineMgr>.Instance.m_lstMineEquip[i];
                if (mine.m_MineID == iMineID)
                {
                    Singleton<sdGuildMineMgr>.Instance.m_lstMineEquip[i] = kNtf.m_GuildMineUpdateNtf.m_GuildMine;
                }
            }

            // Same ownership rule, applied to m_myMineEquip.
            if (kNtf.m_GuildMineUpdateNtf.m_GuildMine.m_OwnerRoleDBID == 0 || kNtf.m_GuildMineUpdateNtf.m_GuildMine.m_OwnerRoleDBID == UInt64.MaxValue)
            {
                if (Singleton<sdGuildMineMgr>.Instance.m_myMineEquip != null && Singleton<sdGuildMineMgr>.Instance.m_myMineEquip.m_MineID == iMineID)
                {
                    Singleton<sdGuildMineMgr>.Instance.m_myMineEquip = null;
                }
            }
            else
            {
                if (iSelfDBID == kNtf.m_GuildMineUpdateNtf.m_GuildMine.m_OwnerRoleDBID)
                {
                    Singleton<sdGuildMineMgr>.Instance.m_myMineEquip = kNtf.m_GuildMineUpdateNtf.m_GuildMine;
                }
            }

        }

        // Redraws the mine windows only if they exist and are active, as the list handler does.
        if (sdGuildMineControl.m_GuildMineWnd != null && sdGuildMineControl.m_GuildMineWnd.activeSelf == true)
        {
            sdGuildMineWnd pkMineWnd = sdGuildMineControl.m_GuildMineWnd.GetComponent<sdGuildMineWnd>();
            if (pkMineWnd != null)
            {
                pkMineWnd.ReflashUI();
            }
        }
        if (sdGuildMineControl.m_GuildMineListWnd != null && sdGuildMineControl.m_GuildMineListWnd.activeSelf == true)
        {
            sdGuildMineListWnd pkListWnd = sdGuildMineControl.m_GuildMineListWnd.GetComponent<sdGuildMineListWnd>();
            if (pkListWnd != null)
            {
                pkListWnd.ReflashMineListUI();
            }
        }

        // Rebuilt after the change so the marker follows the new ownership.
        Singleton<sdGuildMineMgr>.Instance.CreateGuildMineRedPoint();

        sdUILoading.ActiveSmallLoadingUI(false, 60);
    }

    //--------------------------------------------------------------------
    static public bool Send_CS_GUILD_PICK_MINE_REQ(Int32 iMineType, byte iPickMode)
    {
        // Sends the player's chosen defenders to start mining a mine of the given type, together
        // with the pick mode.
        CliProto.CS_GUILD_PICK_MINE_REQ kMsg = new CliProto.CS_GUILD_PICK_MINE_REQ();

        //填充
        int petCount = 0;
        // The first pass counts usable defender DBIDs, treating 0 and UInt64.MaxValue as empty
        // slots, so the array can be sized exactly.
        for (int i = 0; i < Singleton<sdGuildMineMgr>.Instance.mLstMyDefPetDBID.Length; ++i)
        {
            if (Singleton<sdGuildMineMgr>.Instance.mLstMyDefPetDBID[i] != 0 &&
                Singleton<sdGuildMineMgr>.Instance.mLstMyDefPetDBID[i] != UInt64.MaxValue)
            {
                petCount += 1;
            }
        }

        // With no defenders nothing is sent and no loading indicator appears, but the method still
        // returns true.
        if (petCount > 0)
        {
            kMsg.m_PickMineReq.m_PickPets = new SDBPET[petCount];
            int rightPetCount = 0;
            // The second pass packs the usable DBIDs with no gaps. For example, slots [5, 0, 9,
            // MaxValue] give petCount 2 and m_PickPets [5, 9].
            for (int i = 0; i < Singleton<sdGuildMineMgr>.Instance.mLstMyDefPetDBID.Length; ++i)
            {
                if (Singleton<sdGuildMineMgr>.Instance.mLstMyDefPetDBID[i] != 0 &&
                    Singleton<sdGuildMineMgr>.Instance.mLstMyDefPetDBID[i] != UInt64.MaxValue)
                {
                    SDBPET pet = new SDBPET();
                    pet.m_UID = Singleton<sdGuildMineMgr>.Instance.mLstMyDefPetDBID[i];
                    kMsg.m_PickMineReq.m_PickPets[rightPetCount] = pet;
                    rightPetCount += 1;
                }
            }

            kMsg.m_PickMineReq.m_PickPetsCount = (UInt32)petCount;
            // The mine type goes out as m_MapID, as it does in the list request.
            kMsg.m_PickMineReq.m_MapID = (UInt32)iMineType;
            kMsg.m_PickMineReq.m_PickMode = iPickMode;

            SDNetGlobal.SendMessage(kMsg);
            sdUILoading.ActiveSmallLoadingUI(true, 60);
        }
        return true;

    }

    //--------------------------------------------------------------------
    static private void msg_SC_GUILD_PICK_MINE_ACK(Int32 iMsgID, ref CMessage msg)
    {
        // Turns each result code into a message, with 0 meaning success. A code outside 0 to 7
        // shows nothing, and every code ends with the indicator hidden.
        CliProto.SC_GUILD_PICK_MINE_ACK kAck = (CliProto.SC_GUILD_PICK_MINE_ACK)msg;
        if (kAck.m_PickMineAck.m_Result == 0)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("防守戰隊派遣已成功", MSGCOLOR.Yellow);
        }
        else if (kAck.m_PickMineAck.m_Result == 1)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("公會等級不足", MSGCOLOR.Yellow);
        }
        else if (kAck.m_PickMineAck.m_Result == 2)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("角色等級不足", MSGCOLOR.Yellow);
        }
        else if (kAck.m_PickMineAck.m_Result == 3)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("戰魂等級不足", MSGCOLOR.Yellow);
        }
        else if (kAck.m_PickMineAck.m_Result == 4)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("戰魂存在重複派遣的情況", MSGCOLOR.Yellow);
        }
        else if (kAck.m_PickMineAck.m_Result == 5)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("不能重複開採同類型的資源", MSGCOLOR.Yellow);
        }
        else if (kAck.m_PickMineAck.m_Result == 6)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("戰魂信息失敗", MSGCOLOR.Yellow);
        }
        else if (kAck.m_PickMineAck.m_Result == 7)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("申請挖寶失敗", MSGCOLOR.Yellow);
        }

        sdUILoading.ActiveSmallLoadingUI(false, 60);
    }

    //--------------------------------------------------------------------
    static public bool Send_CS_GUILD_GAIN_MINE_REQ(Int32 iMindID)
    {
        // Asks to harvest the mine with this ID. The reply handler shows the reward or the reason
        // it failed.
        CliProto.CS_GUILD_GAIN_MINE_REQ kMsg = new CliProto.CS_GUILD_GAIN_MINE_REQ();
        kMsg.m_GainMineReq.m_MineID = (UInt32)iMindID;
        SDNetGlobal.SendMessage(kMsg);

        sdUILoading.ActiveSmallLoadingUI(true, 60);

        return true;

    }

    //--------------------------------------------------------------------
    static private void msg_SC_GUILD_GAIN_MINE_ACK(Int32 iMsgID, ref CMessage msg)
    {
        CliProto.SC_GUILD_GAIN_MINE_ACK kAck = (CliProto.SC_GUILD_GAIN_MINE_ACK)msg;

        // Only result 0 stores the reward in iGMineGetItem and iGMineGetItemCount, plays the prize
        // sound and opens a tip listing that one item. Results 1 and 2 show a message, and any
        // other code shows nothing.
        if (kAck.m_GainMineAck.m_Result == 0)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("資源收穫成功", MSGCOLOR.Yellow);
            iGMineGetItem = (int)kAck.m_GainMineAck.m_GainItemID;
            iGMineGetItemCount = (int)kAck.m_GainMineAck.m_GainItemCount;

            Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_1/accept_prize.wav", 1, 0);
            Singleton<GetItemTips>.Instance.Init("收穫成功：",
                new GetItemTips.ItemInfo[] { new GetItemTips.ItemInfo(iGMineGetItem, iGMineGetItemCount, UInt64.MaxValue) },
                1, 0.3f);
            Singleton<GetItemTips>.Instance.OpenPanel();
        }
        else if (kAck.m_GainMineAck.m_Result == 1)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("還沒有到收穫時間", MSGCOLOR.Yellow);
        }
        else if (kAck.m_GainMineAck.m_Result == 2)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("資源收穫失敗", MSGCOLOR.Yellow);
        }

        sdUILoading.ActiveSmallLoadingUI(false, 60);
    }

    //--------------------------------------------------------------------
    static public bool Send_CS_GUILD_TROOP_PET_REQ()
    {
        // The request carries no fields. Its reply handler only hides the loading indicator.
        CliProto.CS_GUILD_TROOP_PET_REQ kMsg = new CliProto.CS_GUILD_TROOP_PET_REQ();
        
        SDNetGlobal.SendMessage(kMsg);

        sdUILoading.ActiveSmallLoadingUI(true, 60);

        return true;

    }

    //--------------------------------------------------------------------
    static private void msg_SC_GUILD_TROOP_PET_ACK(Int32 iMsgID, ref CMessage msg)
    {
        // The reply is cast, but none of its fields are read before the indicator is hidden.
        CliProto.SC_GUILD_TROOP_PET_ACK kAck = (CliProto.SC_GUILD_TROOP_PET_ACK)msg;

        sdUILoading.ActiveSmallLoadingUI(false, 60);

    }

    //--------------------------------------------------------------------
    static public bool Send_CS_GUILD_RETREAT_PET_REQ()
    {
        // Like the troop request, this carries no fields, and its reply only hides the indicator.
        CliProto.CS_GUILD_RETREAT_PET_REQ kMsg = new CliProto.CS_GUILD_RETREAT_PET_REQ();

        SDNetGlobal.SendMessage(kMsg);

        sdUILoading.ActiveSmallLoadingUI(true, 60);

        return true;

    }

    //--------------------------------------------------------------------
    static private void msg_SC_GUILD_RETREAT_PET_ACK(Int32 iMsgID, ref CMessage msg)
    {
        CliProto.SC_GUILD_RETREAT_PET_ACK kAck = (CliProto.SC_GUILD_RETREAT_PET_ACK)msg;

        sdUILoading.ActiveSmallLoadingUI(false, 60);
    }

    //--------------------------------------------------------------------
    static public bool Send_CS_GUILD_SEARCH_ENEMY_REQ(Int32 iMineType, UInt64 iGuildID , int iforce)
    {
        // Asks the server for plunder targets of one mine type, optionally limited to one guild by
        // iGuildID.
        CliProto.CS_GUILD_SEARCH_ENEMY_REQ kMsg = new CliProto.CS_GUILD_SEARCH_ENEMY_REQ();
        kMsg.m_SearchEnemyReq.m_MapID = (UInt32)iMineType;
        // Stored here so the reply and the later raid result know which type to reopen and count.
        g_iSearchEnemyType = iMineType;
        kMsg.m_SearchEnemyReq.m_GUID = iGuildID;

        // The player's own fight force from sdGuildMineMgr goes out as m_Atk, and the caller's
        // iforce goes out as m_Force. The result handler passes 1 for iforce.
        int force = Singleton<sdGuildMineMgr>.Instance.GetMyFightForce();
        kMsg.m_SearchEnemyReq.m_Atk = force;
        kMsg.m_SearchEnemyReq.m_Force = iforce;

        SDNetGlobal.SendMessage(kMsg);

        sdUILoading.ActiveSmallLoadingUI(true, 60);

        return true;

    }

    //--------------------------------------------------------------------
    static private void msg_SC_GUILD_SEARCH_ENEMY_ACK(Int32 iMsgID, ref CMessage msg)
    {
        // Hidden before anything else, so every path below, including the early return for result
        // 4, leaves the indicator off.
        sdUILoading.ActiveSmallLoadingUI(false, 60);

        CliProto.SC_GUILD_SEARCH_ENEMY_ACK kAck = (CliProto.SC_GUILD_SEARCH_ENEMY_ACK)msg;

        // The old search list is reset before the result is read, so a failed search leaves no
        // stale targets.
        Singleton<sdGuildMineMgr>.Instance.ResetSearchEnemy();

        if (kAck.m_SearchEnemyAck.m_Result == 0)
        {
            if (kAck.m_SearchEnemyAck.m_Count == 0)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("當前無合適的掠奪對像", MSGCOLOR.Yellow);
            }
            else if (kAck.m_SearchEnemyAck.m_Count > 0)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("成功搜索到掠奪對像", MSGCOLOR.Yellow);
            }

            // Copies no more enemies than mLstSearchEnemy can hold: a reply with 7 enemies going
            // into 5 slots keeps the first 5.
            for (int i = 0; i < kAck.m_SearchEnemyAck.m_Count && i < Singleton<sdGuildMineMgr>.Instance.mLstSearchEnemy.Length; ++i)
            {
                Singleton<sdGuildMineMgr>.Instance.mLstSearchEnemy[i] = kAck.m_SearchEnemyAck.m_EnemyList[i];
            }


           }
        else if(kAck.m_SearchEnemyAck.m_Result == 1)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("搜索掠奪對像功能冷卻中，請稍後重試", MSGCOLOR.Yellow);
        }
        else if (kAck.m_SearchEnemyAck.m_Result == 2)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("當前無合適的掠奪對像", MSGCOLOR.Yellow);
        }
        else if (kAck.m_SearchEnemyAck.m_Result == 3)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("當前無合適的掠奪對像", MSGCOLOR.Yellow);
        }
        else if (kAck.m_SearchEnemyAck.m_Result == 4)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("掠奪排行榜正在結算中，請結算後再進行掠奪", MSGCOLOR.Yellow);
            // Result 4 closes an open attack list and returns. It is the only result that skips
            // the window step below.
            if (sdGuildMineControl.m_GuildMineAtkListWnd != null && sdGuildMineControl.m_GuildMineAtkListWnd.activeSelf)
            {
                Singleton<sdGuildMineControl>.Instance.CloseGuildMineAtkListWnd();
            }
            return;
        }

        // Results 0 to 3 and any unknown code reach this step. A missing window is created, an
        // active one is redrawn, and an inactive one is activated again, each for
        // g_iSearchEnemyType.
        if (sdGuildMineControl.m_GuildMineAtkListWnd == null)
        {
            Singleton<sdGuildMineControl>.Instance.ActiveGuildMineAtkListWnd(null, g_iSearchEnemyType);
        }
        else if (sdGuildMineControl.m_GuildMineAtkListWnd.activeSelf)//刷新界面的显示数据
        {
            sdGuildMineAtkListWnd pkWnd = sdGuildMineControl.m_GuildMineAtkListWnd.GetComponent<sdGuildMineAtkListWnd>();
            if (pkWnd != null)
            {
                pkWnd.ReflashAtkListUI();
            }
        }
        else
        {
            Singleton<sdGuildMineControl>.Instance.ActiveGuildMineAtkListWnd(null, g_iSearchEnemyType);
        }
    }

    //--------------------------------------------------------------------
    static public bool Send_CS_GUILD_PIRATE_MINE_REQ(int iIndex)
    {
        // Asks to plunder the search result at iIndex.
        CliProto.CS_GUILD_PIRATE_MINE_REQ kMsg = new CliProto.CS_GUILD_PIRATE_MINE_REQ();

        // Reset before the check so that a rejected index leaves 0 rather than the previous
        // target.
        m_iPirateIndex = 0;
        // The request is sent only if the index is inside the array and the slot holds a search
        // result. Otherwise nothing goes out and no indicator is shown.
        if (iIndex < Singleton<sdGuildMineMgr>.Instance.mLstSearchEnemy.Length && Singleton<sdGuildMineMgr>.Instance.mLstSearchEnemy[iIndex] != null)
        {
            m_iPirateIndex = iIndex;
            kMsg.m_PirateMineReq.m_Enemy = Singleton<sdGuildMineMgr>.Instance.mLstSearchEnemy[iIndex];
           
            SDNetGlobal.SendMessage(kMsg);
            sdUILoading.ActiveSmallLoadingUI(true, 60);
        }

        return true;

    }

    //--------------------------------------------------------------------
    static private void msg_SC_GUILD_PIRATE_MINE_ACK(Int32 iMsgID, ref CMessage msg)
    {
        // On success, either runs the sweep shortcut or loads the plunder level. Any other result
        // shows a message.
        CliProto.SC_GUILD_PIRATE_MINE_ACK kAck = (CliProto.SC_GUILD_PIRATE_MINE_ACK)msg;

        if (kAck.m_PirateMineAck.m_Result == 0)
        {
            // If a sweep is possible, the fight is skipped. The result request goes out at once
            // with result 0, and this handler returns without hiding the indicator; the result
            // handler hides it later.
            if (Singleton<sdGuildMineMgr>.Instance.isCanSweep() == true)
            {
                Send_CS_GUILD_PIRATE_MINE_RESULE_REQ(0);
                return;
            }

            // On the fight path the opponent data is stored first, then the mine windows are
            // closed before the level loads.
            uuEnemyDBID = kAck.m_PirateMineAck.m_EnemyDBID;                                         //对手DBID
            Singleton<sdGuildMineMgr>.Instance.SetRivalInfo(m_iPirateIndex);                       //设置对手信息
            Singleton<sdGuildMineControl>.Instance.CloseGuildMineAtkWnd();
            Singleton<sdGuildMineControl>.Instance.CloseGuildMineAtkListWnd();
            Singleton<sdGuildMineControl>.Instance.CloseGuildMineListWnd();
            Singleton<sdGuildMineControl>.Instance.CloseGuildMineWnd();

            Singleton<sdNewPetMgr>.Instance.OnEnterLevel();
            // The enemy name is decoded as UTF-8 from the stored byte array, and NUL characters
            // are trimmed from both ends before it is shown on the loading screen.
            sdLevelLoading.ActiveLoadingUI(sdGameLevel.LevelType.GuildMine,
                                "公會資源島", null, Singleton<sdGlobalDatabase>.Instance.mainChar.Name,
                                System.Text.Encoding.UTF8.GetString(Singleton<sdGuildMineMgr>.Instance.mLstSearchEnemy[m_iPirateIndex].m_EnemyName).Trim('\0'));

            // The current level ID is set to 0 before a client-only switch into the guild mine
            // scene.
            Singleton<sdUICharacter>.Instance.iCurrentLevelID = 0;
            sdUICharacter.SwitchSceneOnlyClient("Level/rockface/Guildmine_2/$Guildmine_2.unity.unity3d", "$Guildmine_2");
        }
        else if (kAck.m_PirateMineAck.m_Result == 1)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("您沒有足夠的掠奪次數", MSGCOLOR.Yellow);
        }
        else if (kAck.m_PirateMineAck.m_Result == 2)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("您的等級不足，掠奪失敗", MSGCOLOR.Yellow);
        }
        else if (kAck.m_PirateMineAck.m_Result == 3)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("沒有搜索到任何對手", MSGCOLOR.Yellow);
        }
        else if (kAck.m_PirateMineAck.m_Result == 4)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("搜索對手失敗", MSGCOLOR.Yellow);
        }
        else if (kAck.m_PirateMineAck.m_Result == 5)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("搜索對手失敗", MSGCOLOR.Yellow);
        }
        else if (kAck.m_PirateMineAck.m_Result == 6)
        {
            // Same handling as search result 4, except that the handler goes on to hide the
            // indicator.
            Singleton<sdUICharacter>.Instance.ShowMsgLine("掠奪排行榜正在結算中，請結算後再進行掠奪", MSGCOLOR.Yellow);
            if (sdGuildMineControl.m_GuildMineAtkListWnd != null && sdGuildMineControl.m_GuildMineAtkListWnd.activeSelf)
            {
                Singleton<sdGuildMineControl>.Instance.CloseGuildMineAtkListWnd();
            }
        }

        // Reached on every path except the sweep shortcut.
        sdUILoading.ActiveSmallLoadingUI(false, 60);
    }

    //--------------------------------------------------------------------
    static public bool Send_CS_GUILD_PIRATE_MINE_RESULE_REQ(byte byResult)
    {
        // Reports the outcome of a raid against the target picked by the last pirate request,
        // along with the attacking pets.
        CliProto.CS_GUILD_PIRATE_MINE_RESULE_REQ kMsg = new CliProto.CS_GUILD_PIRATE_MINE_RESULE_REQ();

        
        // Reads m_iPirateIndex from the last pirate request. An out-of-range index or an empty
        // slot means nothing is sent.
        if (Singleton<sdGuildMineMgr>.Instance.mLstSearchEnemy.Length > m_iPirateIndex)
        {
            HeaderProto.SSearchEnemy enemy = Singleton<sdGuildMineMgr>.Instance.mLstSearchEnemy[m_iPirateIndex];
            if (enemy != null)
            {
                kMsg.m_PirateMineResultReq.m_Result = byResult;
                kMsg.m_PirateMineResultReq.m_Enemy = enemy;
                // The attacking pets and their count both come from sdGuildMineMgr.
                kMsg.m_PirateMineResultReq.m_PetsCount = (UInt32)Singleton<sdGuildMineMgr>.Instance.GetAtkPetCount();
                kMsg.m_PirateMineResultReq.m_Pets = Singleton<sdGuildMineMgr>.Instance.GetAtkPets();

                // Sent with SendMessageWaitRecv, naming SC_GUILD_PIRATE_MINE_RESULT_NTF as the
                // expected reply, unlike the plain SendMessage used by the other requests.
                SDNetGlobal.SendMessageWaitRecv(kMsg, (Int32)CliProto.EN_CliProto_MessageID.SCID_GUILD_PIRATE_MINE_RESULT_NTF);
                sdUILoading.ActiveSmallLoadingUI(true, 60);
            }
        }
        return true;

    }

    //--------------------------------------------------------------------
    static private void msg_SC_GUILD_PIRATE_MINE_RESULT_NTF(Int32 iMsgID, ref CMessage msg)
    {
        // Shows the raid settlement. isCanSweep decides the flow, as it did in the pirate reply.
        CliProto.SC_GUILD_PIRATE_MINE_RESULT_NTF kAck = (CliProto.SC_GUILD_PIRATE_MINE_RESULT_NTF)msg;

        // Sweep results show the sweep settlement window and start a new search. A fought raid
        // instead fills the card and settlement data and shows the normal settlement window.
        if (Singleton<sdGuildMineMgr>.Instance.isCanSweep() == true)
        {
            Singleton<sdUICharacter>.Instance.ShowSweepJiesuanWnd(kAck);
            // The follow-up search and the counter updates run only if the attack list window
            // object exists.
            if (sdGuildMineControl.m_GuildMineAtkListWnd != null)
            {
                sdGuildMineAtkListWnd kAtkListWnd = sdGuildMineControl.m_GuildMineAtkListWnd.GetComponent<sdGuildMineAtkListWnd>();
                if(kAtkListWnd)
                {
                    // Timestamp of this automatic search: the server start time plus the time
                    // elapsed since then. It is stored in m_uuRobClickTimeStamp after the request
                    // is sent.
                    UInt64 uuClickBgTimestamp = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime + Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;
                    int iMeans = 1;
                    // Searches the same type again. In revenge mode it targets the blacklisted
                    // guild ID, otherwise UInt64.MinValue, which is 0. The value 1 in iMeans goes
                    // out as m_Force.
                    Send_CS_GUILD_SEARCH_ENEMY_REQ(g_iSearchEnemyType, Singleton<sdGuildMineMgr>.Instance.m_bGuildBlackListRevenge ? Singleton<sdGuildMineMgr>.Instance.m_bGuildBlackListRevengeGuildID : UInt64.MinValue, iMeans);

                    Singleton<sdGuildMineMgr>.Instance.m_uuRobClickTimeStamp = uuClickBgTimestamp;
                }

                // Counts the raid locally for the searched type, without waiting for a server
                // notice. For example, a crystal raid with 2 raids already counted raises the
                // count to 3.
                if(g_iSearchEnemyType == 1)
                {
                    Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CristalHasRobed++;
                }
                else if(g_iSearchEnemyType == 2)
                {
                    Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CoinHasRobed++;
                }
                else if(g_iSearchEnemyType == 3)
                {
                    Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_EquipHasRobed++;
                }

                // Redraws the contribution and raid-count displays if the list window component is
                // found, even if the window is inactive.
                if (sdGuildMineControl.m_GuildMineListWnd)
                {
                    sdGuildMineListWnd kRobListWnd = sdGuildMineControl.m_GuildMineListWnd.GetComponent<sdGuildMineListWnd>();

                    if (kRobListWnd != null)
                    {
                        kRobListWnd.ReflashGx();
                        kRobListWnd.ReflashRobTimeUI();
                    }
                }
            }
        }
        else
        {
            // Card info is set before the settlement info that the settlement window reads.
            Singleton<sdGuildMineMgr>.Instance.SetGuildMineCardInfo();
            Singleton<sdGuildMineMgr>.Instance.SetGuildMineJiesuanInfo(kAck);

            Singleton<sdUICharacter>.Instance.ShowJiesuanWnd(0);
        }

        // Also hides the indicator that the re-sent search turned on just above.
        sdUILoading.ActiveSmallLoadingUI(false, 60);
    }

    //--------------------------------------------------------------------
    static public bool Send_CS_GUILD_PIRATE_MINE_BUY_TIMES_REQ(Int32 iMineType, byte iHasBuyTimes)
    {
        // iHasBuyTimes goes out as m_BuyTimes for the given map. The reply carries the count to
        // store.
        CliProto.CS_GUILD_PIRATE_MINE_BUY_TIMES_REQ kMsg = new CliProto.CS_GUILD_PIRATE_MINE_BUY_TIMES_REQ();
        kMsg.m_PirateMineBuyTimesReq.m_MapID = (UInt32)iMineType;
        kMsg.m_PirateMineBuyTimesReq.m_BuyTimes = iHasBuyTimes;

        SDNetGlobal.SendMessage(kMsg);

        sdUILoading.ActiveSmallLoadingUI(true, 60);
        return true;
    }

    //--------------------------------------------------------------------
    static private void msg_SC_GUILD_PIRATE_MINE_BUY_TIMES_ACK(Int32 iMsgID, ref CMessage msg)
    {
        CliProto.SC_GUILD_PIRATE_MINE_BUY_TIMES_ACK kAck = (CliProto.SC_GUILD_PIRATE_MINE_BUY_TIMES_ACK)msg;

        // On success, the server's bought count for the map replaces the local one. Map IDs 1, 2
        // and 3 match the mine types.
        if (kAck.m_PirateMineBuyTimesAck.m_Result == 0)
        {
            if(kAck.m_PirateMineBuyTimesAck.m_MapID == 1)
            {
                Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CristalHasBuyed = kAck.m_PirateMineBuyTimesAck.m_BuyTimes;
            }
            else if(kAck.m_PirateMineBuyTimesAck.m_MapID == 2)
            {
                Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CoinHasBuyed = kAck.m_PirateMineBuyTimesAck.m_BuyTimes;
            }
            else if(kAck.m_PirateMineBuyTimesAck.m_MapID == 3)
            {
                Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_EquipHasBuyed = kAck.m_PirateMineBuyTimesAck.m_BuyTimes;
            }

            // Only the raid-count display of an active list window is redrawn.
            if (sdGuildMineControl.m_GuildMineListWnd != null && sdGuildMineControl.m_GuildMineListWnd.activeSelf == true)
            {
                sdGuildMineListWnd pkListWnd = sdGuildMineControl.m_GuildMineListWnd.GetComponent<sdGuildMineListWnd>();
                if (pkListWnd != null)
                {
                    pkListWnd.ReflashRobTimeUI();
                }
            }
        }
        else if(kAck.m_PirateMineBuyTimesAck.m_Result == 1)
        {
            // A failure code shows its message. An unknown code shows nothing, and the indicator
            // is hidden in every case.
            Singleton<sdUICharacter>.Instance.ShowMsgLine("購買次數到達上限", MSGCOLOR.Yellow);
        }
        else if(kAck.m_PirateMineBuyTimesAck.m_Result == 2)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("鑽石不足,請去充值", MSGCOLOR.Yellow);
        }
        else if(kAck.m_PirateMineBuyTimesAck.m_Result == 3)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("購買次數失敗", MSGCOLOR.Yellow);
        }



        sdUILoading.ActiveSmallLoadingUI(false, 60);
    }

    //--------------------------------------------------------------------
    static private void msg_SC_GUILD_MAP_BUY_TIMES_NTF(Int32 iMsgID, ref CMessage msg)
    {
        // Sets the raid and purchase counters from a server push.
        CliProto.SC_GUILD_MAP_BUY_TIMES_NTF kNtf = (CliProto.SC_GUILD_MAP_BUY_TIMES_NTF)msg;

        // Only the first array entry is read, and any further entries are ignored. An empty array
        // changes nothing, but the list window is still redrawn.
        if(kNtf.m_GuildMapBuyTimesNtf.m_GuildMapBuyTimes.Length > 0)
        {
            // The raid count, bought count and maximum buy count for that map are all overwritten
            // together.
            if(kNtf.m_GuildMapBuyTimesNtf.m_GuildMapBuyTimes[0].m_MapID == 1)
            {
                Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CristalHasRobed = kNtf.m_GuildMapBuyTimesNtf.m_GuildMapBuyTimes[0].m_PirateTimes;
                Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CristalHasBuyed = kNtf.m_GuildMapBuyTimesNtf.m_GuildMapBuyTimes[0].m_BuyTimes;
                Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CristalBuyMax = kNtf.m_GuildMapBuyTimesNtf.m_GuildMapBuyTimes[0].m_MaxBuyCount;
            }
            else if(kNtf.m_GuildMapBuyTimesNtf.m_GuildMapBuyTimes[0].m_MapID == 2)
            {
                Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CoinHasRobed = kNtf.m_GuildMapBuyTimesNtf.m_GuildMapBuyTimes[0].m_PirateTimes;
                Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CoinHasBuyed = kNtf.m_GuildMapBuyTimesNtf.m_GuildMapBuyTimes[0].m_BuyTimes;
                Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CoinBuyMax = kNtf.m_GuildMapBuyTimesNtf.m_GuildMapBuyTimes[0].m_MaxBuyCount;
            }
            else if(kNtf.m_GuildMapBuyTimesNtf.m_GuildMapBuyTimes[0].m_MapID == 3)
            {
                Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_EquipHasRobed = kNtf.m_GuildMapBuyTimesNtf.m_GuildMapBuyTimes[0].m_PirateTimes;
                Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_EquipHasBuyed = kNtf.m_GuildMapBuyTimesNtf.m_GuildMapBuyTimes[0].m_BuyTimes;
                Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_EquipBuyMax = kNtf.m_GuildMapBuyTimesNtf.m_GuildMapBuyTimes[0].m_MaxBuyCount;
            }


        } // if(kNtf.m_GuildMapBuyTimesNtf.m_GuildMapBuyTimes.Length > 0)


        // Unlike the other handlers, this one never touches the loading indicator.
        if (sdGuildMineControl.m_GuildMineListWnd != null && sdGuildMineControl.m_GuildMineListWnd.activeSelf == true)
        {
            sdGuildMineListWnd pkListWnd = sdGuildMineControl.m_GuildMineListWnd.GetComponent<sdGuildMineListWnd>();
            if (pkListWnd != null)
            {
                pkListWnd.ReflashRobTimeUI();
            }
        }
    }

    //--------------------------------------------------------------------
    static public bool Send_CS_GUILD_GET_MINE_LOG_REQ(Int32 iMineID)
    {
        // Asks for the log of one mine by ID.
        CliProto.CS_GUILD_GET_MINE_LOG_REQ kMsg = new CliProto.CS_GUILD_GET_MINE_LOG_REQ();
        kMsg.m_GetMineLogReq.m_MineID = (UInt32)iMineID;
        SDNetGlobal.SendMessage(kMsg);

        sdUILoading.ActiveSmallLoadingUI(true, 60);

        return true;

    }

    //--------------------------------------------------------------------
    static private void msg_SC_GUILD_GET_MINE_LOG_NTF(Int32 iMsgID, ref CMessage msg)
    {
        // The log reply is cast, but only the indicator is hidden.
        CliProto.SC_GUILD_GET_MINE_LOG_NTF kAck = (CliProto.SC_GUILD_GET_MINE_LOG_NTF)msg;

        sdUILoading.ActiveSmallLoadingUI(false, 60);
    }

    //--------------------------------------------------------------------
    static public bool Send_CS_GUILD_MINE_BLACK_LIST_REQ(UInt64 mGUID)
    {
        // Asks for the plunder blacklist of the guild with this ID. The reply is passed to the
        // rank window.
        CliProto.CS_GUILD_MINE_BLACK_LIST_REQ kMsg = new CliProto.CS_GUILD_MINE_BLACK_LIST_REQ();
        kMsg.m_GUID = mGUID;
        SDNetGlobal.SendMessage(kMsg);

        sdUILoading.ActiveSmallLoadingUI(true, 60);

        return true;

    }

    //--------------------------------------------------------------------
    static private void msg_SC_GUILD_MINE_BLACK_LIST_ACK(Int32 iMsgID, ref CMessage msg)
    {
        CliProto.SC_GUILD_MINE_BLACK_LIST_ACK kAck = (CliProto.SC_GUILD_MINE_BLACK_LIST_ACK)msg;

        sdUILoading.ActiveSmallLoadingUI(false, 60);

        // The rank window is refreshed whenever it exists, even if it is inactive, and the
        // received lists are passed straight through.
        if (sdGuildMineControl.m_GuildMineRankListWnd != null)
        {
            sdGuildMineRankListWnd pkRankWnd = sdGuildMineControl.m_GuildMineRankListWnd.GetComponent<sdGuildMineRankListWnd>();
            if (pkRankWnd != null)
            {
                pkRankWnd.ReflashGuildRobBlackList(kAck.m_Lists);
            }
        }
    }

}
