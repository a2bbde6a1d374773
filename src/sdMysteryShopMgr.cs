/*
 * Holds per-shop goods lists and shop state in two 31-slot arrays indexed by shop type, and turns
 * config-table lookups into buy requests, refresh-cost figures and a refresh prompt. Buy checks
 * the index, the per-refresh purchase limit and the player's funds before sending a buy request,
 * while RefreshGood and BuyItem_Ok only pass results on to event subscribers. Update, when called,
 * walks every non-null ShopInfo slot: slot 0 decides the mystery shop's open state and the town
 * button's lock, red point and tint, and any slot whose refresh time has passed asks for a new
 * goods list once. Clear empties all slots, after which RequestMysteryShop will ask for slot 0
 * again.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

using static CliProto;

using static HeaderProto;

using UnityEngine;

public class sdMysteryShopMgr : Singleton<sdMysteryShopMgr> {

    /// <summary>
    /// Set by Init; stays 0 if no VIP row has ShenMi == 1, so Update's VIP check then passes for
    /// any non-negative VIP level.
    /// </summary>
    public int openNeedVipLevel;//VIP要打開的等級
    public int openNeedRoleLevel;//人物等級要打開的等級

    /// <summary>
    /// Indexed by shop type, 0 to 30; a null slot means no goods have been received for that shop,
    /// and Buy then does nothing.
    /// </summary>
    public List<CliProto.SCommonItemInfo>[] ShopItem = new List<CliProto.SCommonItemInfo>[31];
    /// <summary>
    /// Same indexing as ShopItem, with slot 0 used for the mystery shop; entries are compared to
    /// null, so stShopInfo is a reference type and edits through a local copy change the stored
    /// entry.
    /// </summary>
    public stShopInfo[] ShopInfo = new stShopInfo[31];

    public delegate void RefreshGoodlistEvent(ENotifyState type);
    public event RefreshGoodlistEvent RefreshGoodlist;

    public delegate void BuyItemOkEvent(int shoptype,int uid,int pos,int extraData);
    public event BuyItemOkEvent BuyItemOK;

    public delegate void MysteryShopOpenEvent();
    public event MysteryShopOpenEvent mysteryshopopen;//神秘商店開啟消息

    //購買
    public void Buy(int index,int iShopType)
	{
        // Nothing is sent unless goods for this shop type are present and index is within that
        // list.
        if (ShopItem[iShopType] == null)
        {
            return;
        }

		List<CliProto.SCommonItemInfo> list=ShopItem[iShopType];

		if(index < 0 || index >= list.Count)
		{
			return;
		}
	
		CliProto.SCommonItemInfo cell = list[index];
		
		// Config rows are keyed by the item's UID; an item missing from the goods pool is silently
		// ignored.
		sdHashtable pool = sdConfDataMgr.Instance().GetTable("dmdsshopconfig.commonshops_goodspool");

		if(!pool.ContainsKey(cell.m_UID))
		{
			return;
		}

		sdHashtable table = pool[cell.m_UID] as sdHashtable;

		int LimitPerRefresh = (int)table["RefreshBuyLimit"];
		
		// A limit of 0 means unlimited; otherwise buying is allowed while the bought count is
		// below it, e.g. limit 2 with 1 bought passes, with 2 bought shows the red message
		// instead.
		if(LimitPerRefresh == 0 || LimitPerRefresh > cell.m_Bought)
		{
            int MoneyType = (int)table["CostType"];
            int price = (int)table["CostNum"];
            // Cost types other than 1 and 2 skip the funds check and go straight to the request.
            switch (MoneyType)//判斷小類
            {
                case 1://鑽石（現金）
                    {
                        if (!Singleton<sdUICharacter>.Instance.CheckMoney(EMoneyType.MONEYTYPE_CASH, (uint)price))
                        {
                            Singleton<sdUICharacter>.Instance.ShowReChargeOkCanel();
                            return;
                        }
                    }
                    break;
                case 2://金幣
                    {
                        if (!Singleton<sdUICharacter>.Instance.CheckMoney(EMoneyType.MONEYTYPE_MONEY, (uint)price))
                        {
                            Singleton<sdUICharacter>.Instance.ShowGoldFingerOkCancel();
                            return;
                        }
                    }
                    break;
            }
			
            // The request carries the shop type, the item's UID and position plus two fixed
            // values; ShopItem is not changed here.
            sdMysteryShopMsg.Send_COMMON_SHOP_BUY_REQ(iShopType, cell.m_UID, cell.m_Pos,1,0);
		}
		else
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("不能重複購買！",MSGCOLOR.Red);
		}
	}

    public void Init()//初始化
    {
        // Only keys 0 to Count-1 are examined, and the first level whose ShenMi flag is 1 wins.
        for (int i = 0; i < sdConfDataMgr.Instance().ConvertToVipTabToOld().Count; i++)
        {
        	if(sdConfDataMgr.Instance().ConvertToVipTabToOld().ContainsKey(i))
        	{
	            VipUpgrade vipData = sdConfDataMgr.Instance().ConvertToVipTabToOld()[i] as VipUpgrade;
	            if (vipData.ShenMi == 1)
	            {
	                openNeedVipLevel = i;
	                break;
	            }
			}
        }
    }

    /// <summary>
    /// RefreshCost is a '|'-separated list of "times:cost" pairs; pieces without exactly one ':'
    /// are skipped and non-numeric parts make int.Parse throw.
    /// </summary>
    public int GetRefreshCost(int shopType,int time)
    {
        List<stRefreshCost> list=new List<stRefreshCost>();

        sdHashtable shop=sdConfDataMgr.Instance().GetTable("dmdsshopconfig.commonshops");

        if(shop.ContainsKey(shopType))
        {
            sdHashtable goodspool = shop[shopType] as sdHashtable;
            string RefreshCost=goodspool["RefreshCost"].ToString();
            foreach(string s in RefreshCost.Split('|'))
            {
                string[] kv=s.Split(':');
                if(kv.Length == 2)
                {
                    stRefreshCost d=new stRefreshCost();
                    d.nTimes=int.Parse(kv[0]);
                    d.cost=int.Parse(kv[1]);
                    list.Add(d);
                }
            }


            // Scans from the end and returns the first pair whose threshold is at most time, so
            // pairs must be in ascending order: with "0:10|5:20|10:50" and time 7, 10 is skipped
            // and 20 is returned; no match or an unknown shop gives 0.
            for(int i = list.Count-1;i >= 0;i--)
            {
                if(time >= list[i].nTimes)
                {
                    return list[i].cost;
                }
            }
        }

        return 0;
    }

    /// <summary>
    /// Same lookup as the two-argument overload, but wraps the cost in a confirmation prompt; cost
    /// stays 0 when nothing matches.
    /// </summary>
    public string GetRefreshCost(int shopType, int time,int costtype)
    {
        string str = string.Empty;

        List<stRefreshCost> list = new List<stRefreshCost>();


        int cost = 0;

        sdHashtable shop = sdConfDataMgr.Instance().GetTable("dmdsshopconfig.commonshops");

        if (shop.ContainsKey(shopType))
        {
            sdHashtable goodspool = shop[shopType] as sdHashtable;
            string RefreshCost = goodspool["RefreshCost"].ToString();

            foreach (string s in RefreshCost.Split('|'))
            {
                string[] kv = s.Split(':');
                if (kv.Length == 2)
                {
                    stRefreshCost d = new stRefreshCost();
                    d.nTimes = int.Parse(kv[0]);
                    d.cost = int.Parse(kv[1]);
                    list.Add(d);
                }
            }


            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (time >= list[i].nTimes)
                {
                    cost = list[i].cost;
                    break;
                }
            }
        }

        string costname = string.Empty;
        // Only cost types 1 and 2 get a currency name; any other value leaves it blank in the
        // prompt.
        switch (costtype)
        {
            case 2:
                costname = "金幣";
                
                break;
            case 1:
                costname = "鑽石";
                
                break;
        }

        str = "刷新需要消耗" + cost.ToString() + costname + "，是否需要刷新？";

        return str;
    }

    public void Clear()
    {
        // After this, Update skips every slot and RequestMysteryShop will send again.
        for (int i = 0; i < ShopInfo.Length; ++i )
        {
            ShopInfo[i] = null;
        }

        for (int i = 0; i < ShopItem.Length; ++i)
        {
            ShopItem[i] = null;
        }
    }
    //請求神秘商店
    public void RequestMysteryShop()
    {
        // Any call after slot 0 is filled, including by SetOpenStatus, sends nothing.
        if (ShopInfo[0] == null)
        {
            sdMysteryShopMsg.Send_COMMON_SHOP_GOODS_REQ(0);
        }
    }
    
    //是否開啟
    public bool IsOpen(eShopType type)
    {
        // A shop with no state yet reads as closed.
        if (ShopInfo[(int)type] == null)
        {
            return false;
        }

        stShopInfo info;
        info=ShopInfo[(int)type];

        return info.bOpen;
    }

    //開關神秘商店
    public void SetOpenStatus(bool bOpen)
    {
        // For an existing entry the event fires only when the flag actually changes; a new entry
        // always fires it.
        if (ShopInfo[0] != null)
        {
            stShopInfo info;
            info = ShopInfo[0];
            if (info.bOpen != bOpen)
            {
                info.bOpen = bOpen;

                if (mysteryshopopen != null)
                {
                    mysteryshopopen();
                }
            }
        }
        else
        {
            stShopInfo info=new stShopInfo();
            info.bOpen = bOpen;
            ShopInfo[0] = info;

            if (mysteryshopopen != null)
            {
                mysteryshopopen();
            }
        }

        // Runs on every close call, including repeated ones from Update while the shop stays
        // closed.
        if (!bOpen)
        {
            Singleton<sdUICharacter>.Instance.ShowMysteryShop(false);
        }
    }

    public void RefreshGood(ENotifyState type)
    {
        // Raises the event only when someone has subscribed.
        if (RefreshGoodlist != null)
        {
            RefreshGoodlist(type);
        }
    }

    public void BuyItem_Ok(int shoptype,int uid,int pos,int extraData)
    {
        if (BuyItemOK != null)
        {
            // Forwards the buy result unchanged to subscribers, if any.
            BuyItemOK(shoptype, uid, pos, extraData);
        }
    }

    //更新
    void Update()
    {
        // Stays false unless the timed-open branch for slot 0 pushed a remaining time, in which
        // case the town display is reset to 0 at the end.
        bool bUpdateLeftTime = false;

        for (int i = 0; i < ShopInfo.Length; ++i)
        {
            if (ShopInfo[i] != null)
            {
                stShopInfo info;
                info = ShopInfo[i];

                if (i == 0)//神秘商店
                {
                    // A high enough VIP level with a game level present keeps the shop open
                    // regardless of m_RemainOpenTime.
                    if (Singleton<sdMallManager>.Instance.m_iCurrentVIPLevel >= openNeedVipLevel  && sdGameLevel.instance!=null)
                    {
                        SetOpenStatus(true);

					    if (Singleton<sdUICharacter>.Instance.GetTownUI() != null)
					    {
						    Singleton<sdUICharacter>.Instance.GetTownUI().transform.FindChild("MainCity/topbtns/sercetshop/sp_lock").gameObject.SetActive(false);

						    UISprite sprite=Singleton<sdUICharacter>.Instance.GetTownUI().transform.FindChild("MainCity/topbtns/sercetshop/Background").GetComponent<UISprite>();
                            // The red channel tells the two tints apart (1.0 bright, 0.7 dim), so
                            // the colour is only rewritten when it actually needs to change.
                            if(sprite.color.r < 0.9f)
                            {
                                sprite.color = new Color(1f,1f,1f);
                            }

					    }
                    }
                    else
                    {
                        if (info.bOpen)
                        {
	                        // Without enough VIP, an opened shop stays open only while its
	                        // remaining open time lies ahead of TimeNow.
	                        if(info.m_RemainOpenTime > sdGlobalDatabase.TimeNow)
	                        {
                                SetOpenStatus(true);

	                            //在城裡添加有新按鈕
							    if (Singleton<sdUICharacter>.Instance.GetTownUI() != null)
							    {
                                    Singleton<sdUICharacter>.Instance.GetTownUI().transform.FindChild("MainCity/topbtns/sercetshop/sp_lock").gameObject.SetActive(false);
    
                                    // The new-info marker is created only when the red point is
                                    // not already showing, so repeated calls do not add it again.
                                    if (!Singleton<sdUICharacter>.Instance.GetTownUI().transform.FindChild("MainCity/topbtns/sercetshop/RedPoint").gameObject.activeSelf)
								    {
								    	Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Type_SecretShop);
								    }

                                    UISprite sprite=Singleton<sdUICharacter>.Instance.GetTownUI().transform.FindChild("MainCity/topbtns/sercetshop/Background").GetComponent<UISprite>();
                                    if(sprite.color.r < 0.9f)
                                    {
                                        sprite.color = new Color(1f,1f,1f);
                                    }

                                    // The time difference is divided by 1000 and then 10000, i.e.
                                    // by 10,000,000; a difference of 600,000,000 shows as 60.
                                    Singleton<sdUICharacter>.Instance.GetTownUI().GetComponent<sdTown>().UpdateMysteryShopLeftTime((int)((info.m_RemainOpenTime - sdGlobalDatabase.TimeNow) / 1000L / 10000L));
                                    bUpdateLeftTime = true;

							    }
	                        }
	                        else
	                        {
	                            // Once the open time has run out: close, lock the button, clear
	                            // the red point and dim the background.
	                            SetOpenStatus(false);

							    if (Singleton<sdUICharacter>.Instance.GetTownUI() != null)
							    {
                                    Singleton<sdUICharacter>.Instance.GetTownUI().transform.FindChild("MainCity/topbtns/sercetshop/sp_lock").gameObject.SetActive(true);

                                    if (Singleton<sdUICharacter>.Instance.GetTownUI().transform.FindChild("MainCity/topbtns/sercetshop/RedPoint").gameObject.activeSelf)
                                    {
								    	Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_SecretShop);
                                    }

                                    UISprite sprite = Singleton<sdUICharacter>.Instance.GetTownUI().transform.FindChild("MainCity/topbtns/sercetshop/Background").GetComponent<UISprite>();
                                    if(sprite.color.r > 0.7f)
                                    {
                                        sprite.color = new Color(0.7f,0.7f,0.7f);
                                    }

							    }
	                        }
                        }
                        else
                        {
                            // Closed and VIP too low: same locked, dimmed state as an expired
                            // shop.
                            SetOpenStatus(false);
                            //關閉有新按鈕
						    if (Singleton<sdUICharacter>.Instance.GetTownUI() != null)
						    {
                                Singleton<sdUICharacter>.Instance.GetTownUI().transform.FindChild("MainCity/topbtns/sercetshop/sp_lock").gameObject.SetActive(true);

					    	    if (Singleton<sdUICharacter>.Instance.GetTownUI().transform.FindChild("MainCity/topbtns/sercetshop/RedPoint").gameObject.activeSelf)
							    {
                                    Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_SecretShop);
							    }

                                UISprite sprite=Singleton<sdUICharacter>.Instance.GetTownUI().transform.FindChild("MainCity/topbtns/sercetshop/Background").GetComponent<UISprite>();
                                if(sprite.color.r > 0.7f)
                                {
                                    sprite.color = new Color(0.7f,0.7f,0.7f);
                                }

						    }
                        }
                    }
                }

                // Any slot, not only slot 0, asks for fresh goods once its refresh time has
                // passed; the flag is cleared first so later calls do not resend until it is set
                // true again.
                if (info.bRefreshEnable && info.m_RefreshTime < sdGlobalDatabase.TimeNow)
                {
                    info.bRefreshEnable = false;
                    if (i == 0)
                    {
                        Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Type_SecretShop);
                    }

                    sdMysteryShopMsg.Send_COMMON_SHOP_GOODS_REQ(i);

                }
            }

        }

        // Without a live timed-open shop, the town countdown is reset to 0.
        if (!bUpdateLeftTime)
        {
            if (Singleton<sdUICharacter>.Instance.GetTownUI() != null)
            {
                Singleton<sdUICharacter>.Instance.GetTownUI().GetComponent<sdTown>().UpdateMysteryShopLeftTime(0);
            }
        }
    }
}
