/*
 * Handles the client side of the hero ranking: init registers handlers for the server's rank
 * messages, and the Send methods build and send the matching requests. Each handler copies server
 * data into the sdWorldHeroesMgr singleton and then calls that singleton's Notify or Refresh
 * methods so listeners redraw. The war and revenge replies set m_byType, which Send_SKYRARESULT
 * later reads to pick which result report to send. Both result reports wait for the record notify,
 * whose handler rebuilds the PK record list. m_pkTimes is written by the self notify and the war
 * reply, and both challenge requests read it to block sending when no attempts remain.
 */
using System;
using UnityEngine;
using static CliProto;
using static HeaderProto;

public class sdWorldHeroMsg : UnityEngine.Object 
{
	//---------------------------------------------------------------------------------------------------
	public static bool init()
	{
		SDGlobal.Log("sdWorldHeroMsg.init");
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_SKY_RANK_RECORD_NTF, msg_SCID_SKY_RANK_RECORD_NTF);
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_SKY_RANK_WAR_ACK,    msg_SCID_SKY_RANK_WAR_ACK);
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_SKY_RANK_REVENGE_ACK,msg_SCID_SKY_RANK_REVENGE_ACK);
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.CSID_SKY_RANK_SELF_NTF,   msg_SCID_SKY_RANK_SELF_NTF);
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.CSID_SKY_RANK_BUY_ACK,    msg_CSID_SKY_RANK_BUY_ACK);
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_SKY_WAR_BUY_ACK,     msg_SCID_SKY_WAR_BUY_ACK);//"购买排行榜pk次数"消息返回
        return true;
	}
    static void msg_SCID_SKY_RANK_RECORD_NTF(int iMsgID, ref CMessage msg)
    {
        SC_SKY_RANK_RECORD_NTF ack = msg as SC_SKY_RANK_RECORD_NTF;
        // The list is cleared first, so each notify replaces the whole record set rather than
        // appending to it.
        Singleton<sdWorldHeroesMgr>.Instance.m_lstPKRecord.Clear();
        // m_Count bounds the loop, not the length of the m_Sky array.
        for(int i=0; i<ack.m_Sky.m_Count; i++)
        {
            HeaderProto.SKYRANK skyrank = ack.m_Sky.m_Sky[i];
            pkRecord record = new pkRecord();
            record.m_DBID = skyrank.m_DBID;
            // The name arrives as a UTF-8 byte buffer, and trailing NUL padding is trimmed after
            // decoding.
            record.m_Name = System.Text.Encoding.UTF8.GetString(skyrank.m_Name).Trim('\0');
            record.m_WarType = skyrank.m_WarType;
            record.m_WarResult = skyrank.m_WarResult;
            record.m_WarTime = skyrank.m_WarTime;
            record.m_Rank = skyrank.m_Rank;
            record.m_Revenge = skyrank.m_Revenge;
            Singleton<sdWorldHeroesMgr>.Instance.m_lstPKRecord.Add(record);
        }
        Singleton<sdWorldHeroesMgr>.Instance.NotifyRefreshPkRecord();
    }
    static void msg_SCID_SKY_RANK_SELF_NTF(int iMsgID, ref CMessage msg)
    {
        CS_SKY_RANK_SELF_NTF ack = msg as CS_SKY_RANK_SELF_NTF;

        //get worship
        Singleton<sdWorldHeroesMgr>.Instance.m_listWorshipMark.Clear();
        // Both collections are emptied before refilling, so only shops listed in this message keep
        // a mark.
        Singleton<sdWorldHeroesMgr>.Instance.m_shopMark.Clear();
        for (int i = 0; i < ack.m_Worship.m_Count; i++)
        {
            HeaderProto.SKYWORSHIP worship = ack.m_Worship.m_Worships[i];
            // Only rank and the can-worship flag are copied into a fresh SKYWORSHIP; the received
            // entry is not stored.
            HeaderProto.SKYWORSHIP data = new HeaderProto.SKYWORSHIP();
            data.m_Rank = worship.m_Rank;
            data.m_CanWorship = worship.m_CanWorship;
            Singleton<sdWorldHeroesMgr>.Instance.m_listWorshipMark.Add(data);

            // The flag is reset on the first pass. The reward line therefore shows at most once
            // per message, and only if the message holds at least one worship entry.
            if (Singleton<sdWorldHeroesMgr>.Instance.m_bClickWorship)
            {
                //播放获取奖励的音效
                string addMoney = string.Empty;
                sdHashtable worshipTable = sdConfDataMgr.Instance().GetTable("dmdscreatureconfig.skyworships");
                // The gift amount is looked up by the clicked index. If there is no such row,
                // addMoney stays empty and the line is shown without a number.
                sdHashtable worship1 = worshipTable[(int)Singleton<sdWorldHeroesMgr>.Instance.m_clickWorshipIndex] as sdHashtable;
                if (worship1 != null)
                    addMoney = worship1["GiftMoney"].ToString();
                Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_1/accept_prize.wav");

                Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("worshipok") + "獲得" + addMoney + "點榮譽。", MSGCOLOR.Yellow);
                Singleton<sdWorldHeroesMgr>.Instance.m_bClickWorship = false;
                // The click state is cleared once the reward line is shown: the flag goes to false
                // and the index is set to 127.
                Singleton<sdWorldHeroesMgr>.Instance.m_clickWorshipIndex = 127;
            }
        }

        //perk
        int tempCount = Singleton<sdWorldHeroesMgr>.Instance.m_pkTimes;
        // Remaining attempts are max minus used. For example, m_MaxCount 5 and m_Count 2 give 3.
        Singleton<sdWorldHeroesMgr>.Instance.m_pkTimes = ack.m_War.m_MaxCount - ack.m_War.m_Count;
        // A message is shown only when remaining attempts rose since the last notify, for example
        // 1 to 3 after a purchase. It is skipped when the old value was -1.
        if (tempCount < Singleton<sdWorldHeroesMgr>.Instance.m_pkTimes &&
            tempCount != -1)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("guildshopok"), Color.yellow);
        }

        //shop
        sdHashtable tableShop = sdConfDataMgr.Instance().GetTable("dmdscreatureconfig.skywars");
        sdHashtable worldHeroTable = sdConfDataMgr.Instance().GetTable("dmdssystemconfig.commons");
        sdHashtable taskCommon = worldHeroTable.ValueByIndex(0) as sdHashtable;
        // Both purchase counters are copied as sent. The local decrement in the war-buy reply is
        // overwritten here on the next notify.
        Singleton<sdWorldHeroesMgr>.Instance.m_buypkTimes = ack.m_War.m_BuyCount;
        Singleton<sdWorldHeroesMgr>.Instance.m_boughtpkTimes = ack.m_War.m_CurBuyCount;

        for (int i = 0; i < ack.m_Shops.m_Count; i++)
        {
            HeaderProto.SKYSHOP shop = ack.m_Shops.m_Shops[i];
            // Marks are keyed by shop SID, so a repeated SID keeps the last value.
            Singleton<sdWorldHeroesMgr>.Instance.m_shopMark[shop.m_SID] = shop.m_CanBuy;
        }

        //notify
        Singleton<sdWorldHeroesMgr>.Instance.NotifyRefreshWorship();
        // The three refreshes run only after all worship, attempt and shop state above has been
        // written.
        Singleton<sdWorldHeroesMgr>.Instance.NotifyRefreshShop(HeaderProto.ENotifyState.ENotifyState_ServerNotify);
        Singleton<sdWorldHeroesMgr>.Instance.NotifyRefreshBuyTime();
    }
    static void msg_SCID_SKY_RANK_WAR_ACK(int iMsgID, ref CMessage msg)
    {
        SC_SKY_RANK_WAR_ACK ack = msg as SC_SKY_RANK_WAR_ACK;

        // Error codes without a case here are ignored and show nothing.
        switch ((ESkyError)ack.m_Error)
        {
            case ESkyError.SKYERROR_OK:
                //接战斗
                Singleton<sdUICharacter>.Instance.worldheroWnd.SetActive(false);
                Singleton<sdWorldHeroesMgr>.Instance.SetRivalInfo(ack.m_Enemy);
                Singleton<sdWorldHeroesMgr>.Instance.m_byType = 0;
                // The remaining count is updated from the reply with the same max-minus-used
                // formula as the self notify.
                Singleton<sdWorldHeroesMgr>.Instance.m_pkTimes = ack.m_War.m_MaxCount - ack.m_War.m_Count;
                // The loading screen shows both names, and the enemy name is decoded and trimmed
                // like the record names.
                sdLevelLoading.ActiveLoadingUI(sdGameLevel.LevelType.WorldHero, "英雄榜", null, Singleton<sdGlobalDatabase>.Instance.mainChar.Name, System.Text.Encoding.UTF8.GetString(ack.m_Enemy.m_BaseInfo.m_Name).Trim('\0'));
                Singleton<sdUICharacter>.Instance.iCurrentLevelID = 0;

                sdUICharacter.SwitchSceneOnlyClient("Level/guidemap/Abattoir_2/$Abattoir_2.unity.unity3d", "$Abattoir_2");
                // Only the war path calls OnEnterLevel; the revenge path switches scenes without
                // it.
                Singleton<sdNewPetMgr>.Instance.OnEnterLevel();
                break;
            // Each failure only shows an OK dialog; no manager state changes.
            case ESkyError.SKYERROR_RANKCHANGE:
                Singleton<sdUICharacter>.Instance.ShowOkMsg("您或您的對手排名發生變化，已重新獲取列表！");
                break;
            case ESkyError.SKYERROR_NORANK:
                Singleton<sdUICharacter>.Instance.ShowOkMsg("對手不在排行榜！");
                break;
            case ESkyError.SKYERROR_NODATA:
                Singleton<sdUICharacter>.Instance.ShowOkMsg("對手不存在！");
                break;
            case ESkyError.SKYERROR_NOCOUNT:
                Singleton<sdUICharacter>.Instance.ShowOkMsg("您已經沒有挑戰次數！");
                break;
            case ESkyError.SKYERROR_FIGHT:
                Singleton<sdUICharacter>.Instance.ShowOkMsg("對手正在戰鬥中！");
                break;
        }
    }
    //复仇
    static void msg_SCID_SKY_RANK_REVENGE_ACK(int iMsgID, ref CMessage msg)
    {
        SC_SKY_RANK_REVENGE_ACK ack = msg as SC_SKY_RANK_REVENGE_ACK;

        switch ((ESkyError)ack.m_Error)
        {
            case ESkyError.SKYERROR_OK:
                Singleton<sdUICharacter>.Instance.worldheroWnd.SetActive(false);
                Singleton<sdWorldHeroesMgr>.Instance.SetRivalInfo(ack.m_Enemy);
                // m_byType 1 routes the later result report to the revenge variant. This path
                // passes empty names to the loading screen and leaves m_pkTimes unchanged.
                Singleton<sdWorldHeroesMgr>.Instance.m_byType = 1;
                sdLevelLoading.ActiveLoadingUI(sdGameLevel.LevelType.WorldHero, "英雄榜", null, "", "");
                Singleton<sdUICharacter>.Instance.iCurrentLevelID = 0;
                sdUICharacter.SwitchSceneOnlyClient("Level/guidemap/Abattoir_2/$Abattoir_2.unity.unity3d", "$Abattoir_2");
                break;
            case ESkyError.SKYERROR_RANKCHANGE:
                Singleton<sdUICharacter>.Instance.ShowOkMsg("您或您的對手排名發生變化，已重新獲取列表！");
                break;
            case ESkyError.SKYERROR_NORANK:
                Singleton<sdUICharacter>.Instance.ShowOkMsg("對手不在排行榜！");
                break;
            case ESkyError.SKYERROR_NODATA:
                Singleton<sdUICharacter>.Instance.ShowOkMsg("對手不存在！");
                break;
            case ESkyError.SKYERROR_NOCOUNT:
                Singleton<sdUICharacter>.Instance.ShowOkMsg("您已經沒有挑戰次數！");
                break;
            case ESkyError.SKYERROR_FIGHT:
                Singleton<sdUICharacter>.Instance.ShowOkMsg("對手正在戰鬥中！");
                break;
        }
    }
    static void msg_CSID_SKY_RANK_BUY_ACK(int iMsgID, ref CMessage msg)
    {
        CS_SKY_RANK_BUY_ACK ack = msg as CS_SKY_RANK_BUY_ACK;
        //播放获取奖励的音效
        Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_1/pickup_item.wav");
        Singleton<sdUICharacter>.Instance.ShowOkMsg(sdConfDataMgr.Instance().GetShowStr("whbuyok"));
        Singleton<sdWorldHeroesMgr>.Instance.RefreshShop(HeaderProto.ENotifyState.ENotifyState_ServerNotify);
    }
    //"购买排行榜pk次数"消息返回
    static void msg_SCID_SKY_WAR_BUY_ACK(int iMsgID, ref CMessage msg)
    {
        SC_SKY_WAR_BUY_ACK ack = msg as SC_SKY_WAR_BUY_ACK;

        // The count is decremented locally instead of being read from the reply.
        Singleton<sdWorldHeroesMgr>.Instance.m_buypkTimes--;
        Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("guildshopok"), Color.yellow);

        //每次买完主动刷新活动次数
        sdActGameMsg.Send_CS_ACTIVITY_TIMES_INFO_REQ();

    }
	//---------------------------------------------------------------------------------------------------
    public static bool Send_CS_SKY_RANK_RECORD_REQ()
	{
		CS_SKY_RANK_RECORD_REQ msg = new CS_SKY_RANK_RECORD_REQ();
		
		// The request is sent with no fields set; the server answers with the record notify
		// handled above.
		SDNetGlobal.SendMessage(msg);
		return true;
	}
    public static bool Send_CS_SKY_RANK_WAR_REQ(ulong roleID, int rankIndex, int selfIndex)
    {
        // Only a count of exactly zero blocks the request. The method returns true whether it
        // sends or not.
        if (Singleton<sdWorldHeroesMgr>.Instance.m_pkTimes == 0)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("PVPTimesError"), MSGCOLOR.Yellow);
            return true;
        }
        CliProto.CS_SKY_RANK_WAR_REQ ack = new CliProto.CS_SKY_RANK_WAR_REQ();
        ack.m_Enemy = roleID;
        // Both ranks are converted from 1-based to 0-based, so UI rank 1 is sent as 0.
        ack.m_Rank = rankIndex - 1;
        ack.m_SelfRank = selfIndex - 1;
        SDNetGlobal.SendMessage(ack);
        return true;
    }
    //战果
    public static bool Send_SKYRARESULT(ulong roleID, int nResult)
    {
        // The choice depends on the m_byType set by the last successful war or revenge reply. Any
        // nonzero value goes to the revenge report.
        if (Singleton<sdWorldHeroesMgr>.Instance.m_byType == 0)
        {
            Send_CS_SKY_RANK_WAR_RESULT_RPT(roleID, nResult);
        }
        else
        {
            Send_CS_SKY_RANK_REVENGE_RESULT_RPT(roleID, nResult);
        }
        return true;
    }
    public static bool Send_CS_SKY_RANK_WAR_RESULT_RPT(ulong roleID, int nResult)
    {
        CliProto.CS_SKY_RANK_WAR_RESULT_RPT msg = new CliProto.CS_SKY_RANK_WAR_RESULT_RPT();
        msg.m_Enemy = roleID;
        msg.m_Result.m_Result = nResult;
        // Sent with SCID_SKY_RANK_RECORD_NTF named as the reply to wait for.
        SDNetGlobal.SendMessageWaitRecv(msg, (int)CliProto.EN_CliProto_MessageID.SCID_SKY_RANK_RECORD_NTF);
        return true;
    }
    //复仇请求
    public static bool Send_CS_SKY_RANK_REVENGE_REQ(ulong roleID)
    {
        // The same zero-attempt check as the war request applies to revenge.
        if (Singleton<sdWorldHeroesMgr>.Instance.m_pkTimes == 0)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("PVPTimesError"), MSGCOLOR.Yellow);
            return true;
        }
        
        CliProto.CS_SKY_RANK_REVENGE_REQ ack = new CliProto.CS_SKY_RANK_REVENGE_REQ();
        ack.m_Enemy = roleID;
        SDNetGlobal.SendMessage(ack);
        return true;
    }
    //复仇战果反馈
    public static bool Send_CS_SKY_RANK_REVENGE_RESULT_RPT(ulong roleID, int nResult)
    {
        CliProto.CS_SKY_RANK_REVENGE_RESULT_RPT msg = new CliProto.CS_SKY_RANK_REVENGE_RESULT_RPT();
        msg.m_Enemy = roleID;
        msg.m_Result.m_Result = nResult;
        // Like the war result, this waits for the record notify, whose handler rebuilds the record
        // list.
        SDNetGlobal.SendMessageWaitRecv(msg, (int)CliProto.EN_CliProto_MessageID.SCID_SKY_RANK_RECORD_NTF);
        return true;
    }
    //膜拜请求
    public static bool Send_CS_SKY_RANK_WORSHIP_RPT(int rank)
    {
        CliProto.CS_SKY_RANK_WORSHIP_RPT msg = new CliProto.CS_SKY_RANK_WORSHIP_RPT();
        // The rank is sent unchanged, unlike the war request, which subtracts one.
        msg.m_Rank = rank;
        SDNetGlobal.SendMessage(msg);
        return true;
    }
    //购买请求
    public static bool Send_CS_SKY_RANK_BUY_RPT(int shopID)
    {
        CliProto.CS_SKY_RANK_BUY_RPT msg = new CliProto.CS_SKY_RANK_BUY_RPT();
        msg.m_ShopID = shopID;
        SDNetGlobal.SendMessage(msg);
        return true;
    }
    //"购买排行榜pk次数"消息，只发送购买次数
    public static bool Send_CS_SKY_WAR_BUY_REQ(int times)
    {
        CliProto.CS_SKY_WAR_BUY_REQ msg = new CliProto.CS_SKY_WAR_BUY_REQ();
        // Only the number of attempts to buy is sent. The reply handler lowers m_buypkTimes by one
        // regardless of this value.
        msg.m_BuyCount = times;
        SDNetGlobal.SendMessage(msg);
        return true;
    }
}
