/*
 * Binds the shop, pet-draw, VIP, card and gold-finger network messages and holds the request
 * senders. init must run before these messages arrive. Most handlers copy fields into
 * sdMallManager or hand the message to the singleton panel that shows it. A purchase goes out
 * through Send_CS_SHOP_BUY_GOODS_REQ and comes back through the buy ack, which on success reports
 * each returned goods entry to sdMallManager.OnBuyGoodsSuccess.
 */
using System;
using System.Text;
using static CliProto;

// 商城消息: 商品已购次数/VIP/充值/抽战魂信息写入 sdMallManager, Send_… 为界面发出的请求
public class sdMallMsg
{
	public static bool init()
	{
		SDGlobal.Log("sdMallMsg.init");
		SDNetGlobal.setCallBackFunc(SC_SHOP_GET_GOODSLIST_ACK.static_id, new MessageCallback(msg_SC_SHOP_GET_GOODSLIST_ACK));
		SDNetGlobal.setCallBackFunc(SC_SHOP_BUY_GOODS_ACK.static_id, new MessageCallback(msg_SC_SHOP_BUY_GOODS_ACK));
		SDNetGlobal.setCallBackFunc(SC_SHOP_BUY_PET_INFO_CHEAP_NTF.static_id, new MessageCallback(msg_SC_SHOP_BUY_PET_INFO_CHEAP_NTF));
		SDNetGlobal.setCallBackFunc(SC_SHOP_BUY_PET_INFO_EXPENSIVE_NTF.static_id, new MessageCallback(msg_SC_SHOP_BUY_PET_INFO_EXPENSIVE_NTF));
		SDNetGlobal.setCallBackFunc(CS_SHOP_BUY_PET_PAY_INFO_ACK.static_id, new MessageCallback(msg_SHOP_BUY_PET_PAY_INFO_ACK));
		SDNetGlobal.setCallBackFunc(SC_SHOP_BUY_PET_ACK.static_id, new MessageCallback(msg_SC_SHOP_BUY_PET_ACK));
		SDNetGlobal.setCallBackFunc(SC_VIP_INFO_NTF.static_id, new MessageCallback(msg_SC_VIP_INFO_NTF));
		SDNetGlobal.setCallBackFunc(SC_VIP_RMBINFO_NTF.static_id, new MessageCallback(msg_SC_VIP_RMBINFO_NTF));
		SDNetGlobal.setCallBackFunc(SC_VIP_FIRST_PAY_GIFT_NTF.static_id, new MessageCallback(msg_SC_VIP_FIRST_PAY_GIFT_NTF));
		SDNetGlobal.setCallBackFunc(SC_VIP_MONTHCARD_NTF.static_id, new MessageCallback(msg_SC_VIP_MONTHCARD_NTF));
		SDNetGlobal.setCallBackFunc(SC_VIP_MONTHCARD_GETITEM_ACK.static_id, new MessageCallback(msg_SC_VIP_MONTHCARD_GETITEM_ACK));
		SDNetGlobal.setCallBackFunc(SC_DIANJIN_INFO_ACK.static_id, new MessageCallback(msg_SC_DIANJIN_INFO_ACK));
		SDNetGlobal.setCallBackFunc(SC_DIANJIN_ACK.static_id, new MessageCallback(msg_SC_DIANJIN_ACK));
		return true;
	}

	// 商品已购数量
	static void msg_SC_SHOP_GET_GOODSLIST_ACK(int iMsgID, ref CMessage msg)
	{
		SC_SHOP_GET_GOODSLIST_ACK ack = (SC_SHOP_GET_GOODSLIST_ACK)msg;
		sdMallManager mgr = Singleton<sdMallManager>.Instance;
		// Cleared first, so products missing from the list count as never bought, and
		// EnableBuyCount allows their full limit.
		mgr.m_ProductBoughtCount.Clear();
		for (int i = 0; i < ack.m_Count; i++)
			mgr.SetBoughtCount(ack.m_GOODSINFOS[i].m_GoodsId, ack.m_GOODSINFOS[i].m_Num);
	}

	static void msg_SC_SHOP_BUY_GOODS_ACK(int iMsgID, ref CMessage msg)
	{
		SC_SHOP_BUY_GOODS_ACK ack = (SC_SHOP_BUY_GOODS_ACK)msg;
		// On a failed result the counts are not changed, and a pending batch callback waits until
		// the next success or until the panel closes.
		if (ack.m_Result != 0)
			return;
		for (int i = 0; i < ack.m_ItemCount; i++)
			Singleton<sdMallManager>.Instance.OnBuyGoodsSuccess(ack.m_TemplateID[i].m_GoodsId, ack.m_TemplateID[i].m_Num);
	}

	static void msg_SC_SHOP_BUY_PET_INFO_CHEAP_NTF(int iMsgID, ref CMessage msg)
	{
		SC_SHOP_BUY_PET_INFO_CHEAP_NTF ntf = (SC_SHOP_BUY_PET_INFO_CHEAP_NTF)msg;
		sdMallManager mgr = Singleton<sdMallManager>.Instance;
		mgr.PetRemainTimeCheap = (long)ntf.m_RemainTimeCheap;
		mgr.PetRemainCount = ntf.m_CheapFreeRemainCount;
		// The coin draw is free only when the cooldown is over and free draws remain. Example: a
		// remaining time of 0 with a count of 2 is free; any nonzero remaining time is not.
		mgr.m_bCoinFree = ntf.m_RemainTimeCheap == 0 && ntf.m_CheapFreeRemainCount > 0;
	}

	static void msg_SC_SHOP_BUY_PET_INFO_EXPENSIVE_NTF(int iMsgID, ref CMessage msg)
	{
		SC_SHOP_BUY_PET_INFO_EXPENSIVE_NTF ntf = (SC_SHOP_BUY_PET_INFO_EXPENSIVE_NTF)msg;
		sdMallManager mgr = Singleton<sdMallManager>.Instance;
		mgr.PetRemainTimeExpensive = (long)ntf.m_RemainTimeExpensive;
		// The diamond flag uses this notify's own m_RemainCount; PetRemainCount only tracks the
		// cheap draw.
		mgr.m_bDiamondFree = ntf.m_RemainTimeExpensive == 0 && ntf.m_RemainCount > 0;
	}

	// 抽战魂的费用
	static void msg_SHOP_BUY_PET_PAY_INFO_ACK(int iMsgID, ref CMessage msg)
	{
		CS_SHOP_BUY_PET_PAY_INFO_ACK ack = (CS_SHOP_BUY_PET_PAY_INFO_ACK)msg;
		// These are static fields, so each ack overwrites the values for every reader.
		sdMallManager.coincost = ack.m_CheapBoughtCount;
		sdMallManager.coin10cost = ack.m_Cheap10BoughtCount;
		sdMallManager.diamondcost = ack.m_ExpensiveBoughtCount;
		sdMallManager.diamond10cost = ack.m_Expensive10BoughtCount;
		sdMallManager.holycost = ack.m_HolyBoughtCount;
	}

	// 抽战魂的结果: 抽战魂面板在等它
	static void msg_SC_SHOP_BUY_PET_ACK(int iMsgID, ref CMessage msg)
	{
		UnityEngine.GameObject panel = Singleton<sdMallManager>.Instance.m_MagicTowerPanel;
		// If the pet-draw panel has never been opened, the result is dropped.
		if (panel != null)
			panel.GetComponent<MagicTowerPanel>().BuyPetAck((SC_SHOP_BUY_PET_ACK)msg);
	}

	// 点金手: 今日可用/已用次数
	static void msg_SC_DIANJIN_INFO_ACK(int iMsgID, ref CMessage msg)
	{
		Singleton<GoldFingerPanel>.Instance.OnDianJinInfoAck((SC_DIANJIN_INFO_ACK)msg);
	}

	// 点金手: 一次点金的花费, 所得和暴击
	static void msg_SC_DIANJIN_ACK(int iMsgID, ref CMessage msg)
	{
		Singleton<GoldFingerPanel>.Instance.OnDianJinAck((SC_DIANJIN_ACK)msg);
	}

	static void msg_SC_VIP_INFO_NTF(int iMsgID, ref CMessage msg)
	{
		SC_VIP_INFO_NTF ntf = (SC_VIP_INFO_NTF)msg;
		Singleton<sdMallManager>.Instance.m_iCurrentVIPLevel = ntf.m_VIPLevel;
		// The character gets the new level only if it already exists. Otherwise the value waits in
		// sdMallManager, where BuildCreateInfo reads it.
		if (Singleton<sdGlobalDatabase>.Instance.mainChar != null)
			Singleton<sdGlobalDatabase>.Instance.mainChar.VipLevel = (int)ntf.m_VIPLevel;
	}

	static void msg_SC_VIP_RMBINFO_NTF(int iMsgID, ref CMessage msg)
	{
		SC_VIP_RMBINFO_NTF ntf = (SC_VIP_RMBINFO_NTF)msg;
		Singleton<sdMallManager>.Instance.m_RMBSum = ntf.m_RMBSum;
	}

	static void msg_SC_VIP_FIRST_PAY_GIFT_NTF(int iMsgID, ref CMessage msg)
	{
		SC_VIP_FIRST_PAY_GIFT_NTF ntf = (SC_VIP_FIRST_PAY_GIFT_NTF)msg;
		sdMallManager mgr = Singleton<sdMallManager>.Instance;
		mgr.m_canGetGift = ntf.m_CanGetGift;
		// m_bOpenFirstCharge is true only when m_CanGetGift is 2.
		mgr.m_bOpenFirstCharge = ntf.m_CanGetGift == 2;
	}

	// 月卡(UId 1)/年卡(3)/周卡(4): 各面板只留自己的那张
	static void msg_SC_VIP_MONTHCARD_NTF(int iMsgID, ref CMessage msg)
	{
		SC_VIP_MONTHCARD_NTF ntf = (SC_VIP_MONTHCARD_NTF)msg;
		Singleton<MonthCardPanel>.Instance.RefreshMonthCard(ntf);
		Singleton<WeekCardPanel>.Instance.RefreshWeekCard(ntf);
		Singleton<YearCardPanel>.Instance.RefreshYearCard(ntf);
	}

	static void msg_SC_VIP_MONTHCARD_GETITEM_ACK(int iMsgID, ref CMessage msg)
	{
		SC_VIP_MONTHCARD_GETITEM_ACK ack = (SC_VIP_MONTHCARD_GETITEM_ACK)msg;
		// A failed result, or a UId other than 1, 3 or 4, changes nothing.
		if (ack.m_Result != 0)
			return;
		if (ack.m_UId == 1)
			Singleton<MonthCardPanel>.Instance.OnMonthCardGetItemSuccess();
		else if (ack.m_UId == 3)
			Singleton<YearCardPanel>.Instance.OnYearCardGetItemSuccess();
		else if (ack.m_UId == 4)
			Singleton<WeekCardPanel>.Instance.OnWeekCardGetItemSuccess();
	}

	// 用钻石/金币买商品
	public static void Send_CS_SHOP_BUY_GOODS_REQ(uint goodsID, uint count)
	{
		CS_SHOP_BUY_GOODS_REQ req = new CS_SHOP_BUY_GOODS_REQ();
		req.m_GoodsId = goodsID;
		// The unsigned count is cast to the int field of the request.
		req.m_GoodsCount = (int)count;
		SDNetGlobal.SendMessage(req);
	}

	public static void Send_CS_SHOP_GET_GOODSLIST_REQ()
	{
		SDNetGlobal.SendMessage(new CS_SHOP_GET_GOODSLIST_REQ());
	}

	// 抽战魂, buyType 见 HeaderProto.EBuyPetType
	public static void Send_CS_SHOP_BUY_PET_REQ(byte buyType)
	{
		CS_SHOP_BUY_PET_REQ req = new CS_SHOP_BUY_PET_REQ();
		req.m_BuyType = buyType;
		SDNetGlobal.SendMessage(req);
	}

	public static void Send_CS_SHOP_BUY_PET_PAY_INFO_REQ()
	{
		SDNetGlobal.SendMessage(new CS_SHOP_BUY_PET_PAY_INFO_REQ());
	}

	// 腾讯支付完成后上报订单
	public static void Send_CS_TENCENT_ORDER_NTF(string orderID, ulong timeStamp, ulong digitID)
	{
		CS_TENCENT_ORDER_NTF req = new CS_TENCENT_ORDER_NTF();
		req.m_Order.m_DigitID = digitID;
		// Reads MainCharBaseProp directly, so the server role data must already be loaded.
		req.m_Order.m_RoleDBID = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID;
		byte[] order = Encoding.UTF8.GetBytes(orderID);
		// The order id is sent as UTF-8 bytes, cut to the field's length. Example: a 40-byte id in
		// a 32-byte field keeps only its first 32 bytes.
		Array.Copy(order, req.m_Order.m_OrderID, Math.Min(order.Length, req.m_Order.m_OrderID.Length));
		req.m_Order.m_TimeStamp = timeStamp;
		SDNetGlobal.SendMessage(req);
	}
}
