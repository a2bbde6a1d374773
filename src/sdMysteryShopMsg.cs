/*
 * Handles the shop traffic for the shops that the client tracks by shop type. init registers three
 * server handlers, and the static Send_ methods build and send the matching requests. The notify
 * handler marks a shop open and sets when it closes. The goods handler rebuilds the item list and
 * the refresh state, then asks sdMysteryShopMgr to redraw. The buy handler either turns the
 * granted items into a reward popup, updates local currency and marks the slot as bought, or maps
 * the failure code to a message. Shop state is shared through sdMysteryShopMgr.Instance.ShopInfo
 * and ShopItem, keyed by shop type.
 */
using System;
using System.Collections.Generic;
using static CliProto;
using static HeaderProto;
using UnityEngine;


public class sdMysteryShopMsg : UnityEngine.Object
{
    //类构造函数
    public sdMysteryShopMsg()
    {
    }

    //初始化函数
    static public bool init()
    {
        SDGlobal.Log("sdMysteryshopmsg.init");

        // Each server message ID is bound to a static handler here, so the handlers run only after
        // init has been called.
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_COMMON_SHOP_NTF, msg_SCID_COMMON_SHOP_NTF);
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_COMMON_SHOP_GOODS_ACK, msg_SCID_COMMON_SHOP_GOODS_ACK);
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_COMMON_SHOP_BUY_ACK, msg_SCID_COMMON_SHOP_BUY_ACK);
        return true;
    }

	/// <summary>
	/// Marks the shop open and turns the remaining time into an absolute end time. An entry that
	/// already exists keeps its refresh count and refresh time, and a missing entry is created with
	/// only these fields set.
	/// </summary>
	static public void msg_SCID_COMMON_SHOP_NTF(int iMsgID, ref CMessage msg)
	{
		 SC_COMMON_SHOP_NTF Msg = (SC_COMMON_SHOP_NTF)msg;
            Debug.Log("shoptype: " + Msg.m_ShopType.ToString());
        if (sdMysteryShopMgr.Instance.ShopInfo[Msg.m_ShopType] != null)
        {
            stShopInfo act = sdMysteryShopMgr.Instance.ShopInfo[Msg.m_ShopType];
            act.bOpen = true;
            // Multiplying milliseconds by 10000 gives 100-nanosecond ticks, the unit TimeNow is
            // added in, so 5000 ms becomes 50,000,000 ticks past now.
            act.m_RemainOpenTime = (long)Msg.m_RemainTimeMS * 10000 + sdGlobalDatabase.TimeNow;
            act.bRefreshEnable = true;
            act.NotifyState = Msg.m_NotifyState;

        }
        else
        {
            stShopInfo act = new stShopInfo();
            act.bOpen = true;
            act.m_RemainOpenTime = (long)Msg.m_RemainTimeMS * 10000 + sdGlobalDatabase.TimeNow;
            act.NotifyState = Msg.m_NotifyState;
            act.bRefreshEnable = true;
            sdMysteryShopMgr.Instance.ShopInfo[Msg.m_ShopType] = act;
        }
	}


    /// <summary>
    /// Replaces the whole item list for the shop, updates the refresh counters, and then hands the
    /// notify state to RefreshGood.
    /// </summary>
    static public void msg_SCID_COMMON_SHOP_GOODS_ACK(int iMsgID, ref CMessage msg)
    {
         SC_COMMON_SHOP_GOODS_ACK Msg = (SC_COMMON_SHOP_GOODS_ACK)msg;
         List<SCommonItemInfo> data = new List<SCommonItemInfo>();
         // Copies only the first m_ItemCount entries of m_SecretItems, so any entries past that
         // count are ignored.
         for (int i = 0;i< Msg.m_ItemCount;i++)
         {
             SCommonItemInfo val = new SCommonItemInfo();
             val.m_UID = Msg.m_SecretItems[i].m_UID;
             val.m_Bought = Msg.m_SecretItems[i].m_Bought;
             val.m_Pos = Msg.m_SecretItems[i].m_Pos;
             data.Add(val);
         }
        // The new list replaces the old one outright, so Bought flags set locally by the buy
        // handler are overwritten by the server's values here.
        sdMysteryShopMgr.Instance.ShopItem[Msg.m_ShopType] = data;
        if (sdMysteryShopMgr.Instance.ShopInfo[Msg.m_ShopType] != null)
        {
            stShopInfo act = sdMysteryShopMgr.Instance.ShopInfo[Msg.m_ShopType];
            act.m_RefreshedCount = Msg.m_RefreshedCount;
            act.m_RefreshTime = (long)Msg.m_RefreshRemainTimeMS * 10000 + sdGlobalDatabase.TimeNow;

            // Refresh stays enabled only while the refresh end time is still in the future. A
            // remaining time of 0 ms gives exactly TimeNow, which fails the strict check and
            // disables refresh.
            if (act.m_RefreshTime > sdGlobalDatabase.TimeNow)
            {
                act.bRefreshEnable = true;
            }
            else
            {
                act.bRefreshEnable = false;
            }
            
        }
        else
        {
            stShopInfo act = new stShopInfo();
            act.m_RefreshedCount = Msg.m_RefreshedCount;
            act.m_RefreshTime = (long)Msg.m_RefreshRemainTimeMS * 10000 + sdGlobalDatabase.TimeNow;

            if (act.m_RefreshTime > sdGlobalDatabase.TimeNow)
            {
                act.bRefreshEnable = true;
            }
            else
            {
                act.bRefreshEnable = false;
            }
            sdMysteryShopMgr.Instance.ShopInfo[Msg.m_ShopType] = act;
        }
        ENotifyState NotifyState = (ENotifyState)(Msg.m_NotifyState);

        // Of these states, only ClientOperation (a refresh the player triggered) shows a yellow
        // success line. Every state still reaches RefreshGood below.
        switch (NotifyState)
        {
            case ENotifyState.ENotifyState_Online:
                {
                    break;
                }
            case ENotifyState.ENotifyState_ClientOperation:
                { 
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("刷新成功！", MSGCOLOR.Yellow);
                        break;
                }
            case ENotifyState.ENotifyState_ClientRequest:
                {
                    break;
                }
            case ENotifyState.ENotifyState_ServerNotify:
                {
                    break;
                }

        }
        sdMysteryShopMgr.Instance.RefreshGood(NotifyState); 
    }
    /// <summary>
    /// Updates local currency after a successful purchase, using the goods-pool config row keyed by
    /// item uid. Nothing happens if that row is missing, is not a table, or the main character has
    /// no base properties yet.
    /// </summary>
    static void RefreshMoney_ShopBuyOK(int uid)
    {
        sdHashtable commonShops_goodsPool = sdConfDataMgr.Instance().GetTable("dmdsshopconfig.commonshops_goodspool");
        if (commonShops_goodsPool.ContainsKey(uid))
        {
            sdHashtable goodTable = commonShops_goodsPool[uid] as sdHashtable;
            if (goodTable != null)
            {
                int realPrice = (int)(goodTable["CostNum"]);
                ECostType costType = (ECostType)((int)(goodTable["CostType"]));
                int discout = (int)(goodTable["Discount"]);
                // Discount is scaled so that 10000 means full price. CostNum 200 with Discount
                // 8000 gives 200*8000/10000 = 160, and integer division drops any fraction.
                int discountPrice = realPrice * discout / 10000;
                sdPlayerProperty mainProp = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp;
                if (mainProp == null)
                {
                    return;
                }
                switch (costType)
                {
                    // For cash and money, no amount is subtracted here; the character's properties
                    // are refreshed instead.
                    case ECostType.ECostType_Cash:
                        {
                            Singleton<sdGlobalDatabase>.Instance.mainChar.RefreshProp();
                            break;
                        }
                    case ECostType.ECostType_Money:
                        {
                            Singleton<sdGlobalDatabase>.Instance.mainChar.RefreshProp();
                            break;
                        }
                    case ECostType.ECostType_SkyRankCoin:
                        {
                            break;
                        }
                    case ECostType.ECostType_FMCoin:
                        {
                            break;
                        }
                    case ECostType.ECostType_GuildContribution:
                        {
                            // Guild contribution is only changed locally, by the discounted price,
                            // and the goods list is then redrawn as if the server had notified.
                            Singleton<sdGuildManager>.Instance.m_contribution -= (uint)discountPrice;
                            Singleton<sdGuildManager>.Instance.Refresh_BaseInfo();

                            sdMysteryShopMgr.Instance.RefreshGood(ENotifyState.ENotifyState_ServerNotify);
                            break;
                        }
                }
            }

        }
    }
    /// <summary>
    /// Result 0 means success; every other code only shows a message and leaves the shop state
    /// unchanged.
    /// </summary>
    static public void msg_SCID_COMMON_SHOP_BUY_ACK(int iMsgID, ref CMessage msg)
    {
         SC_COMMON_SHOP_BUY_ACK Msg = (SC_COMMON_SHOP_BUY_ACK)msg;

        if (Msg.m_Result == 0)//兑换成功
        {
            // Finds the bought slot by both uid and position, because the same uid can sit at more
            // than one position.
            if (sdMysteryShopMgr.Instance.ShopItem[Msg.m_ShopType] != null)
            {
                List<SCommonItemInfo> cityinfo = sdMysteryShopMgr.Instance.ShopItem[Msg.m_ShopType];
                for (int i = 0; i < cityinfo.Count; i++)
                {
                    if (cityinfo[i].m_UID == Msg.m_UID && cityinfo[i].m_Pos == Msg.m_Pos)
                    {

                        // If the reward popup is already open, its current entries are carried
                        // over so that the new rewards are added to what it shows instead of
                        // replacing it.
                        int lastItemCount = 0;
                        if (Singleton<GetItemTips>.Instance.IsOpen())
                        {
                            lastItemCount = Singleton<GetItemTips>.Instance._itemInfos.Count;
                        }
                        // The array is sized for the worst case, where every entry is new. lastpos
                        // tracks how many slots are really filled and is passed to Init as the
                        // count.
                        GetItemTips.ItemInfo[] itemInfos = new GetItemTips.ItemInfo[Msg.m_Items.m_ItemCount + lastItemCount];
                        for (int ipos = 0; ipos < lastItemCount; ++ipos)
                        {
                            itemInfos[ipos] = new GetItemTips.ItemInfo(Singleton<GetItemTips>.Instance._itemInfos[ipos].m_itemId, 
                                                                    Singleton<GetItemTips>.Instance._itemInfos[ipos].m_itemNum, ulong.MaxValue);
                        }

                        int lastpos = 0;
                        lastpos = lastItemCount;
                        for (int j = 0; j < Msg.m_Items.m_ItemCount; j++)
                        {
                            sdGameItem item = Singleton<sdGameItemMgr>.Instance.getItem(Msg.m_Items.m_Items[j].m_UID);
                            // Items of class 5 always get their own entry carrying their instance
                            // uid. Other items are merged by template id into entries already
                            // filled.
                            if (item != null && item.itemClass == 5)
                            {
                                itemInfos[lastpos] = new GetItemTips.ItemInfo(Msg.m_Items.m_Items[j].m_TID, Msg.m_Items.m_Items[j].m_CT, Msg.m_Items.m_Items[j].m_UID);
                                lastpos++;
                            }
                            else
                            {
                                bool bhavaItem = false;
                                for (int pos = 0; pos < lastpos; ++pos)
                                {
                                    // Example: carried entries (A,2) and a new grant (A,3) leave a
                                    // single entry (A,5) and do not advance lastpos.
                                    if (itemInfos[pos].m_itemId == Msg.m_Items.m_Items[j].m_TID)
                                    {
                                            itemInfos[pos].m_itemNum += Msg.m_Items.m_Items[j].m_CT;
                                            bhavaItem = true;
                                    }
                                }
                                if (!bhavaItem)
                                {
                                    itemInfos[lastpos] = new GetItemTips.ItemInfo(Msg.m_Items.m_Items[j].m_TID, Msg.m_Items.m_Items[j].m_CT, ulong.MaxValue);
                                    lastpos++;
                                }
                            }
                        }
                        
                        // Init is called before IsOpen is checked, so an open popup is refreshed
                        // in place with the merged list and a closed one is opened.
                        Singleton<GetItemTips>.Instance.Init("兌換成功：", itemInfos, lastpos, 0.3f, null, Msg.m_ExtraData);
                        if (Singleton<GetItemTips>.Instance.IsOpen())
                        {
                            Singleton<GetItemTips>.Instance.RefreshItem();
                        }
                        else
                        {
                            Singleton<GetItemTips>.Instance.OpenPanel();
                        }
                        
                        // The list entry is updated in place, so ShopItem reflects the purchase
                        // before RefreshGood redraws.
                        cityinfo[i].m_Bought += 1;
                        RefreshMoney_ShopBuyOK(Msg.m_UID);
                        break;
                    }
                }
                // These run whenever the shop's item list exists, even if no slot matched the uid
                // and position.
                sdMysteryShopMgr.Instance.RefreshGood(ENotifyState.ENotifyState_ServerNotify);
                sdMysteryShopMgr.Instance.BuyItem_Ok(Msg.m_ShopType, Msg.m_UID, Msg.m_Pos, Msg.m_ExtraData);
                
            }
            

        }
        //背包空间不足
        else if (Msg.m_Result == 2)
        {
            Singleton<sdUICharacter>.Instance.ShowOkMsg(sdConfDataMgr.Instance().GetShowStr("bagfull"));
        }
        //神秘水晶不足
        else if (Msg.m_Result == 3)
        {
            Singleton<sdUICharacter>.Instance.ShowOkMsg("神秘水晶不足，無法兌換！");
        }
            //钻石不足
        else if (Msg.m_Result == 4)
        {
            Singleton<sdUICharacter>.Instance.ShowReChargeOkCanel();
        }
        //金钱不足
        else if (Msg.m_Result == 5)
        {
            Singleton<sdUICharacter>.Instance.ShowOkMsg("金錢不足，無法兌換！");
        }
            //兑换失败
        else if (Msg.m_Result == 1)
        {
            Singleton<sdUICharacter>.Instance.ShowOkMsg("兌換失敗！");
        }
        //物品不匹配 //未满足兑换条件
        else if (Msg.m_Result == 7)
        {
            // Code 7 depends on the shop type. Shop types 2 and 3 and the beauty shop each get
            // their own currency message, and any other type gets a generic message about unmet
            // conditions.
            if (Msg.m_ShopType == 2)
            {
                Singleton<sdUICharacter>.Instance.ShowOkMsg("榮譽幣不足，無法兌換！");
            }
            else if (Msg.m_ShopType == 3)
            {
                Singleton<sdUICharacter>.Instance.ShowOkMsg("貢獻度不足，無法兌換！");
            }
            else if (Msg.m_ShopType == (int)SHOP_TYPE.EST_BEAUTY)
            {
                sdHashtable commonShops_goodsPool = sdConfDataMgr.Instance().GetTable("dmdsshopconfig.commonshops_goodspool");
                if (commonShops_goodsPool.ContainsKey(Msg.m_UID))
                {
                    sdHashtable goodTable = commonShops_goodsPool[Msg.m_UID] as sdHashtable;
                    // Only cash and avatar-coin costs show a message; any other cost type for this
                    // shop shows nothing.
                    ECostType costType = (ECostType)((int)(goodTable["CostType"]));
                    switch (costType)
                    {
                        case ECostType.ECostType_Cash:
                            {
                                Singleton<sdUICharacter>.Instance.ShowOkMsg("鑽石不足，無法購買！");
                                break;
                            }
                        case ECostType.ECostType_AvatarCoin:
                            {
                                Singleton<sdUICharacter>.Instance.ShowOkMsg("時裝碎片不足，無法購買！");
                                break;
                            }
                    }
                }
                else
                {
                    Debug.Log("msg_SCID_COMMON_SHOP_BUY_ACK shopTable cannot found!");
                }
            }
            else
            {
                Singleton<sdUICharacter>.Instance.ShowOkMsg("未達到兌換條件，無法兌換！");
            }
        }
        else if (Msg.m_Result == 9)
        {
            Singleton<sdUICharacter>.Instance.ShowOkMsg("系統錯誤！");
        }
        else if (Msg.m_Result == 6)
        {
            sdHashtable shopTable = sdConfDataMgr.Instance().GetTable("dmdsshopconfig.commonshops");
            if (shopTable.ContainsKey(Msg.m_ShopType))
            {
                sdHashtable recData = shopTable[Msg.m_ShopType] as sdHashtable;

                // A shop row with a positive ActivityID reports that today's exchange count is
                // used up, and any other row reports a refresh purchase limit.
                if ((int)(recData["ActivityID"]) > 0)
                {
                    Singleton<sdUICharacter>.Instance.ShowOkMsg("今日兌換次數已用完！");
                }
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowOkMsg("刷新限購！");
                }
            }
        }
        else if (Msg.m_Result == 8)
        {
            // The message is shown only when the holy sub-table is found; its VIPLevel is
            // formatted into the configured "holy" string.
            sdHashtable holyTable = MagicTowerPanel.GetHolySubTable();
            if (holyTable != null)
            {
                int VIPLevel = (int)holyTable["VIPLevel"];
                Singleton<sdUICharacter>.Instance.ShowOkMsg(string.Format(sdConfDataMgr.Instance().GetShowStr("holy"), VIPLevel));
            }
        }
    }

    static public bool Send_COMMON_SHOP_GOODS_REQ(int shopType)
    {
        CS_COMMON_SHOP_GOODS_REQ Msg = new CS_COMMON_SHOP_GOODS_REQ();
        Msg.m_ShopType = shopType;
        SDNetGlobal.SendMessage(Msg);
        return true;
    
    }
    static public bool Send_COMMON_SHOP_BUY_REQ(int shopType, int uid, int pos, int count, int extraData = 0)
    {
        CS_COMMON_SHOP_BUY_REQ Msg = new CS_COMMON_SHOP_BUY_REQ();
        Msg.m_ShopType = shopType;
        Msg.m_UID = uid;
        // The position is cast to a byte, so only values from 0 to 255 reach the server unchanged.
        Msg.m_Pos = (byte)pos;
        Msg.m_ExtraData = extraData;
        Msg.m_Count = count;
        SDNetGlobal.SendMessage(Msg);
        return true;

    }
    /// <summary>
    /// Checks the daily refresh limit and the refresh cost locally before sending. Blocked cases
    /// show a message and still return true, so the return value does not tell whether a request
    /// was sent.
    /// </summary>
    static public bool Send_COMMON_SHOP_REFRESH_REQ(int shoptype)
    {
        //条件物品刷新数量判断
        sdHashtable commonshops = sdConfDataMgr.Instance().GetTable("dmdsshopconfig.commonshops");
        // If the shop has no config row or no ShopInfo entry, every local check is skipped and the
        // request is sent anyway.
        if (commonshops.ContainsKey(shoptype) && sdMysteryShopMgr.Instance.ShopInfo[shoptype] != null)
        {
            sdHashtable recData = commonshops[shoptype] as sdHashtable;

            int refreshcount = (int)(recData["DayRefreshNum"]);
            stShopInfo shopinfo = sdMysteryShopMgr.Instance.ShopInfo[shoptype];
            // A DayRefreshNum of 0 means no limit. With a limit of 3 and 3 refreshes already done,
            // 3+1 > 3 blocks the request.
            if (shopinfo.m_RefreshedCount + 1 > refreshcount && refreshcount != 0)
            {
                Singleton<sdUICharacter>.Instance.ShowOkMsg("今日刷新次數已用完！");
                return true;
            }
            int refreshCostType = (int)((int)(recData["RefreshCostType"]));
            // The cost is looked up for the next refresh number, so it can change with the count.
            int costnum = sdMysteryShopMgr.Instance.GetRefreshCost(shoptype, shopinfo.m_RefreshedCount + 1);

            // Only money and cash costs are checked locally; any other cost type goes straight to
            // the request.
            switch ((ECostType)refreshCostType)
            {
                case ECostType.ECostType_Money:
                    {
                        if (!Singleton<sdUICharacter>.Instance.CheckMoney(EMoneyType.MONEYTYPE_MONEY, (uint)costnum))
                        {
                            Singleton<sdUICharacter>.Instance.ShowOkMsg(sdConfDataMgr.Instance().GetShowStr("nomoney"));
                            return true;
                        }
                        break;
                    }
                case ECostType.ECostType_Cash:
                    {
                        if (!Singleton<sdUICharacter>.Instance.CheckMoney(EMoneyType.MONEYTYPE_CASH, (uint)costnum))
                        {
                            Singleton<sdUICharacter>.Instance.ShowReChargeOkCanel();
                            return true;
                        }
                        break;
                    }
            }
        }
        CS_COMMON_SHOP_REFRESH_REQ Msg = new CS_COMMON_SHOP_REFRESH_REQ();
        Msg.m_ShopType = shoptype;
        SDNetGlobal.SendMessage(Msg);

        return true;

    }
}
