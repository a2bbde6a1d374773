/*
 * Static encoder and decoder pairs turn game messages into entries in a CNetData buffer and back.
 * Each EncodeX casts the incoming CMessage to its concrete type and appends its fields with
 * poNetData.Add in a fixed order. The matching DecodeX builds a new message and reads the same
 * fields back with poNetData.Del in that same order, so the two halves of a pair must always
 * change together. Where a step is checked, encoders report failure as -1 and otherwise return
 * poNetData.GetDataLen(), while decoders report failure as null. Variable-length lists are written
 * as an Int32 count followed by that many elements, and the count is bounded by a per-message
 * maximum. Compound records such as SPTHoleInfo call the other encoders and decoders here and in
 * HeaderProto, so one call can walk a nested tree of counts and sub-records.
 */
using System;

public partial class CliProto
{
	//-------------------------------2013-05-21 15:00:48---------------------------
	public static int EncodeCS_TENCENT_SDKTOKEN_NTF(CMessage msg, ref CNetData poNetData)
	{
	    // The token is written only by HeaderProto.EncodeSTencentPayData, and that call's result
	    // is not inspected. So this method has no -1 path of its own, and its result is whatever
	    // GetDataLen reports after the nested write.
	    CS_TENCENT_SDKTOKEN_NTF message = (CS_TENCENT_SDKTOKEN_NTF)msg;
		//编码STencentPayData
		HeaderProto.EncodeSTencentPayData(message.m_SDKToken, ref poNetData);
        return poNetData.GetDataLen();
    }
	
	/// <summary>
	/// Reads back the single STencentPayData that the encoder above writes. The returned message is
	/// never null because nothing here checks the nested decode.
	/// </summary>
	public static CMessage DecodeCS_TENCENT_SDKTOKEN_NTF(ref CNetData poNetData)
	{
		CS_TENCENT_SDKTOKEN_NTF message = new CS_TENCENT_SDKTOKEN_NTF();
		//解码STencentPayData
		message.m_SDKToken = (HeaderProto.STencentPayData)(HeaderProto.DecodeSTencentPayData(ref poNetData));
        return message;
    }
	
	
	//-------------------------------2013-07-09 14:29:09---------------------------
	public static int EncodeSC_SHOP_PRODUCTLIST_NTF(CMessage msg, ref CNetData poNetData)
	{
	    // The count is appended before it is range-checked, so a count outside 0..50 leaves that
	    // Int32 in poNetData when -1 comes back. Example: m_ProductCount = 3 writes the count,
	    // then products 0, 1 and 2, and the loop breaks at i = 3. m_ProductCount = 51 or -1
	    // returns -1 with no products written.
	    SC_SHOP_PRODUCTLIST_NTF message = (SC_SHOP_PRODUCTLIST_NTF)msg;
		//编码Int32
		if (poNetData.Add(message.m_ProductCount) == -1)
		{
			return -1;
		}
		//检查数组大小
		if (message.m_ProductCount > 50 || message.m_ProductCount < 0)
		{
			return -1;
		}
		// Looping to the fixed bound 50 and breaking at the count visits exactly m_ProductCount
		// entries, because the check above keeps the count at most 50. m_ProductList must hold at
		// least that many elements.
		for (Int32 i = 0; i < 50; ++i)
		{
			if (i >= message.m_ProductCount)
			{
				break;
			}
		    //编码SShopProduct
		    HeaderProto.EncodeSShopProduct(message.m_ProductList[i], ref poNetData);
		}
        return poNetData.GetDataLen();
    }
	
	
	
	
	//-------------------------------2013-07-09 14:29:09---------------------------
	public static CMessage DecodeSC_SHOP_PRODUCTLIST_NTF(ref CNetData poNetData)
	{
		// The count is read and rejected with null when outside 0..50 before the array is touched,
		// so the loop never goes past index 49. Decoded products are stored into the existing
		// m_ProductList, which must already be allocated when the message is constructed. Slots at
		// or above the count keep whatever the new message holds.
		SC_SHOP_PRODUCTLIST_NTF message = new SC_SHOP_PRODUCTLIST_NTF();
		//解码Int32
		if (poNetData.Del(ref message.m_ProductCount) == -1)
		{
			return null;
		}
		//检查数组大小
		if (message.m_ProductCount > 50 || message.m_ProductCount < 0)
		{
			return null;
		}
		for (Int32 i = 0; i < 50; ++i)
		{
			if (i >= message.m_ProductCount)
			{
				break;
			}
		    //解码SShopProduct
		    message.m_ProductList[i] = (HeaderProto.SShopProduct)(HeaderProto.DecodeSShopProduct(ref poNetData));
		}
        return message;
    }
	
	
	//-------------------------------2013-07-31 16:45:40---------------------------
	public static int EncodeCS_TENCENT_ORDER_NTF(CMessage msg, ref CNetData poNetData)
	{
	    // The wire layout is exactly one STencentOrder record, with no count or extra fields.
	    // SC_TENCENT_ORDER_NTF below uses the identical layout.
	    CS_TENCENT_ORDER_NTF message = (CS_TENCENT_ORDER_NTF)msg;
		//编码STencentOrder
		HeaderProto.EncodeSTencentOrder(message.m_Order, ref poNetData);
        return poNetData.GetDataLen();
    }
	
	
	//-------------------------------2013-07-31 16:45:40---------------------------
	public static CMessage DecodeCS_TENCENT_ORDER_NTF(ref CNetData poNetData)
	{
		// Reads the one STencentOrder back, field for field as EncodeCS_TENCENT_ORDER_NTF wrote
		// it.
		CS_TENCENT_ORDER_NTF message = new CS_TENCENT_ORDER_NTF();
		//解码STencentOrder
		message.m_Order = (HeaderProto.STencentOrder)(HeaderProto.DecodeSTencentOrder(ref poNetData));
        return message;
    }
	
	
	//-------------------------------2013-07-31 17:50:07---------------------------
	public static int EncodeSC_TENCENT_ORDER_NTF(CMessage msg, ref CNetData poNetData)
	{
	    // Same body as the CS order encoder, differing only in the concrete type that msg is cast
	    // to. A message of any other type fails that cast.
	    SC_TENCENT_ORDER_NTF message = (SC_TENCENT_ORDER_NTF)msg;
		//编码STencentOrder
		HeaderProto.EncodeSTencentOrder(message.m_Order, ref poNetData);
        return poNetData.GetDataLen();
    }
	
	
	//-------------------------------2013-07-31 17:50:07---------------------------
	public static CMessage DecodeSC_TENCENT_ORDER_NTF(ref CNetData poNetData)
	{
		// Mirrors EncodeSC_TENCENT_ORDER_NTF. There is no failure path, so a message is always
		// returned.
		SC_TENCENT_ORDER_NTF message = new SC_TENCENT_ORDER_NTF();
		//解码STencentOrder
		message.m_Order = (HeaderProto.STencentOrder)(HeaderProto.DecodeSTencentOrder(ref poNetData));
        return message;
    }
	
	
	//-------------------------------2013-10-21 15:44:46---------------------------
	public static int EncodeSC_BONUS_DATA_NTF(CMessage msg, ref CNetData poNetData)
	{
	    // Same count-then-elements scheme as the product list, bounded at 100. Example: m_Count =
	    // 0 writes only the count and no BonusData, while m_Count = 100 writes the count plus 100
	    // records.
	    SC_BONUS_DATA_NTF message = (SC_BONUS_DATA_NTF)msg;
		//编码Int32
		if (poNetData.Add(message.m_Count) == -1)
		{
			return -1;
		}
		//检查数组大小
		if (message.m_Count > 100 || message.m_Count < 0)
		{
			return -1;
		}
		for (Int32 i = 0; i < 100; ++i)
		{
			if (i >= message.m_Count)
			{
				break;
			}
		    //编码BonusData
		    HeaderProto.EncodeBonusData(message.m_Data[i], ref poNetData);
		}
        return poNetData.GetDataLen();
    }
	
	
	//-------------------------------2013-10-21 15:44:46---------------------------
	public static CMessage DecodeSC_BONUS_DATA_NTF(ref CNetData poNetData)
	{
		// A count outside 0..100 yields null. Otherwise exactly m_Count BonusData records are read
		// into m_Data in order, starting at index 0.
		SC_BONUS_DATA_NTF message = new SC_BONUS_DATA_NTF();
		//解码Int32
		if (poNetData.Del(ref message.m_Count) == -1)
		{
			return null;
		}
		//检查数组大小
		if (message.m_Count > 100 || message.m_Count < 0)
		{
			return null;
		}
		for (Int32 i = 0; i < 100; ++i)
		{
			if (i >= message.m_Count)
			{
				break;
			}
		    //解码BonusData
		    message.m_Data[i] = (HeaderProto.BonusData)(HeaderProto.DecodeBonusData(ref poNetData));
		}
        return message;
    }
	
	
	//-------------------------------2013-10-21 16:09:18---------------------------
	public static int EncodeSC_BONUS_DATA_ENTER_NTF(CMessage msg, ref CNetData poNetData)
	{
	    // Holds a single BonusData without a count prefix, unlike SC_BONUS_DATA_NTF, which carries
	    // a list of them.
	    SC_BONUS_DATA_ENTER_NTF message = (SC_BONUS_DATA_ENTER_NTF)msg;
		//编码BonusData
		HeaderProto.EncodeBonusData(message.m_Data, ref poNetData);
        return poNetData.GetDataLen();
    }
	
	
	//-------------------------------2013-10-21 16:09:18---------------------------
	public static CMessage DecodeSC_BONUS_DATA_ENTER_NTF(ref CNetData poNetData)
	{
		// Reads the lone BonusData and always returns the message.
		SC_BONUS_DATA_ENTER_NTF message = new SC_BONUS_DATA_ENTER_NTF();
		//解码BonusData
		message.m_Data = (HeaderProto.BonusData)(HeaderProto.DecodeBonusData(ref poNetData));
        return message;
    }
	
	
	//-------------------------------2013-10-21 16:09:18---------------------------
	public static int EncodeSC_BONUS_DATA_LEAVE_NTF(CMessage msg, ref CNetData poNetData)
	{
	    // The whole payload is the one Int32 m_UID. The fetch request and the fetch begin and end
	    // messages below share this one-field layout, so those pairs differ only in the type they
	    // cast to or create.
	    SC_BONUS_DATA_LEAVE_NTF message = (SC_BONUS_DATA_LEAVE_NTF)msg;
		//编码Int32
		if (poNetData.Add(message.m_UID) == -1)
		{
			return -1;
		}
        return poNetData.GetDataLen();
    }
	
	
	//-------------------------------2013-10-21 16:09:18---------------------------
	public static CMessage DecodeSC_BONUS_DATA_LEAVE_NTF(ref CNetData poNetData)
	{
		// Returns null when Del reports -1 for m_UID, and otherwise the message with m_UID filled
		// in.
		SC_BONUS_DATA_LEAVE_NTF message = new SC_BONUS_DATA_LEAVE_NTF();
		//解码Int32
		if (poNetData.Del(ref message.m_UID) == -1)
		{
			return null;
		}
        return message;
    }
	
	
	//-------------------------------2013-10-21 17:20:52---------------------------
	public static int EncodeCS_BONUS_FETCH_REQ(CMessage msg, ref CNetData poNetData)
	{
	    // Writes only m_UID, and a failed Add returns -1 before GetDataLen is read.
	    CS_BONUS_FETCH_REQ message = (CS_BONUS_FETCH_REQ)msg;
		//编码Int32
		if (poNetData.Add(message.m_UID) == -1)
		{
			return -1;
		}
        return poNetData.GetDataLen();
    }
	
	
	//-------------------------------2013-10-21 17:20:52---------------------------
	public static CMessage DecodeCS_BONUS_FETCH_REQ(ref CNetData poNetData)
	{
		// Reads the single m_UID, returning null if Del reports -1.
		CS_BONUS_FETCH_REQ message = new CS_BONUS_FETCH_REQ();
		//解码Int32
		if (poNetData.Del(ref message.m_UID) == -1)
		{
			return null;
		}
        return message;
    }
	
	
	//-------------------------------2013-10-21 17:20:52---------------------------
	public static int EncodeSC_BONUS_FETCH_BEGIN_NTF(CMessage msg, ref CNetData poNetData)
	{
	    // Writes only m_UID, in the same layout as the leave and fetch messages.
	    SC_BONUS_FETCH_BEGIN_NTF message = (SC_BONUS_FETCH_BEGIN_NTF)msg;
		//编码Int32
		if (poNetData.Add(message.m_UID) == -1)
		{
			return -1;
		}
        return poNetData.GetDataLen();
    }
	
	
	//-------------------------------2013-10-21 17:20:52---------------------------
	public static CMessage DecodeSC_BONUS_FETCH_BEGIN_NTF(ref CNetData poNetData)
	{
		SC_BONUS_FETCH_BEGIN_NTF message = new SC_BONUS_FETCH_BEGIN_NTF();
		//解码Int32
		if (poNetData.Del(ref message.m_UID) == -1)
		{
			return null;
		}
        return message;
    }
	
	
	//-------------------------------2013-10-21 17:20:52---------------------------
	public static int EncodeSC_BONUS_FETCH_END_NTF(CMessage msg, ref CNetData poNetData)
	{
	    // Writes only m_UID. This is the closing message of the begin/end pair that shares this
	    // layout.
	    SC_BONUS_FETCH_END_NTF message = (SC_BONUS_FETCH_END_NTF)msg;
		//编码Int32
		if (poNetData.Add(message.m_UID) == -1)
		{
			return -1;
		}
        return poNetData.GetDataLen();
    }
	
	
	//-------------------------------2013-10-21 17:20:52---------------------------
	public static CMessage DecodeSC_BONUS_FETCH_END_NTF(ref CNetData poNetData)
	{
		SC_BONUS_FETCH_END_NTF message = new SC_BONUS_FETCH_END_NTF();
		//解码Int32
		if (poNetData.Del(ref message.m_UID) == -1)
		{
			return null;
		}
        return message;
    }
	
	
	//-------------------------------2013-12-03 12:20:00---------------------------
	public static int EncodeCS_SMELT_ROLE_RPT(CMessage msg, ref CNetData poNetData)
	{
	    // Writes one SmeltData record through HeaderProto with no count in front of it. The list
	    // form of the same record is CS_SMELT_ROLE_RPT2.
	    CS_SMELT_ROLE_RPT message = (CS_SMELT_ROLE_RPT)msg;
		//编码SmeltData
		HeaderProto.EncodeSmeltData(message.m_Smelt, ref poNetData);
        return poNetData.GetDataLen();
    }
	
	
	//-------------------------------2013-12-03 12:20:00---------------------------
	public static CMessage DecodeCS_SMELT_ROLE_RPT(ref CNetData poNetData)
	{
		// Reads the one SmeltData back, and this decoder has no null path.
		CS_SMELT_ROLE_RPT message = new CS_SMELT_ROLE_RPT();
		//解码SmeltData
		message.m_Smelt = (HeaderProto.SmeltData)(HeaderProto.DecodeSmeltData(ref poNetData));
        return message;
    }
	
	
	//-------------------------------2013-12-03 12:20:00---------------------------
	public static int EncodeCS_SMELT_ROLE_RPT2(CMessage msg, ref CNetData poNetData)
	{
	    // List form of the smelt report: a count followed by up to MAX_SMELT_DATA_COUNT SmeltData
	    // records. As in the other list encoders, the count is written before it is checked.
	    CS_SMELT_ROLE_RPT2 message = (CS_SMELT_ROLE_RPT2)msg;
		//编码Int32
		if (poNetData.Add(message.m_Count) == -1)
		{
			return -1;
		}
		//检查数组大小
		if (message.m_Count > MAX_SMELT_DATA_COUNT || message.m_Count < 0)
		{
			return -1;
		}
		for (Int32 i = 0; i < MAX_SMELT_DATA_COUNT; ++i)
		{
			if (i >= message.m_Count)
			{
				break;
			}
		    //编码SmeltData
		    HeaderProto.EncodeSmeltData(message.m_Smelt[i], ref poNetData);
		}
        return poNetData.GetDataLen();
    }
	
	
	//-------------------------------2013-12-03 12:20:00---------------------------
	public static CMessage DecodeCS_SMELT_ROLE_RPT2(ref CNetData poNetData)
	{
		// Both a negative count and a count above MAX_SMELT_DATA_COUNT give null before any record
		// is read. Otherwise m_Smelt[0] through m_Smelt[m_Count - 1] are filled.
		CS_SMELT_ROLE_RPT2 message = new CS_SMELT_ROLE_RPT2();
		//解码Int32
		if (poNetData.Del(ref message.m_Count) == -1)
		{
			return null;
		}
		//检查数组大小
		if (message.m_Count > MAX_SMELT_DATA_COUNT || message.m_Count < 0)
		{
			return null;
		}
		for (Int32 i = 0; i < MAX_SMELT_DATA_COUNT; ++i)
		{
			if (i >= message.m_Count)
			{
				break;
			}
		    //解码SmeltData
		    message.m_Smelt[i] = (HeaderProto.SmeltData)(HeaderProto.DecodeSmeltData(ref poNetData));
		}
        return message;
    }
	
	
	//-------------------------------2013-12-03 12:20:00---------------------------
	public static int EncodeSC_SMELT_START_NTF(CMessage msg, ref CNetData poNetData)
	{
	    // The message has no payload. Nothing is added, and the cast is the only step before
	    // returning GetDataLen of the buffer as it was passed in.
	    SC_SMELT_START_NTF message = (SC_SMELT_START_NTF)msg;
        return poNetData.GetDataLen();
    }
	
	
	//-------------------------------2013-12-03 12:20:00---------------------------
	public static CMessage DecodeSC_SMELT_START_NTF(ref CNetData poNetData)
	{
		// Decoding a payload-free message reads nothing from poNetData and cannot fail.
		SC_SMELT_START_NTF message = new SC_SMELT_START_NTF();
        return message;
    }
	
	
	//-------------------------------2013-12-03 12:20:00---------------------------
	public static int EncodeSC_SMELT_END_NTF(CMessage msg, ref CNetData poNetData)
	{
	    // Also has no payload, so the buffer is left exactly as it was passed in.
	    SC_SMELT_END_NTF message = (SC_SMELT_END_NTF)msg;
        return poNetData.GetDataLen();
    }
	
	
	//-------------------------------2013-12-03 12:20:00---------------------------
	public static CMessage DecodeSC_SMELT_END_NTF(ref CNetData poNetData)
	{
		// Reads nothing and returns a new message each time.
		SC_SMELT_END_NTF message = new SC_SMELT_END_NTF();
        return message;
    }
	
	
	//-------------------------------2013-12-06 18:09:26---------------------------
	public static int EncodeCS_SMELT_BUY_REQ(CMessage msg, ref CNetData poNetData)
	{
	    // Writes two Int32s, m_SmeltMask then m_Index. If the first Add fails, -1 is returned
	    // before the index is written. The three smelt-buy messages share this two-field layout.
	    CS_SMELT_BUY_REQ message = (CS_SMELT_BUY_REQ)msg;
		//编码Int32
		if (poNetData.Add(message.m_SmeltMask) == -1)
		{
			return -1;
		}
		//编码Int32
		if (poNetData.Add(message.m_Index) == -1)
		{
			return -1;
		}
        return poNetData.GetDataLen();
    }
	
	
	//-------------------------------2013-12-06 18:09:26---------------------------
	public static CMessage DecodeCS_SMELT_BUY_REQ(ref CNetData poNetData)
	{
		// Fields must be read in the order they were written, mask then index. Swapping the two
		// Del calls would put the mask into m_Index and the index into m_SmeltMask.
		CS_SMELT_BUY_REQ message = new CS_SMELT_BUY_REQ();
		//解码Int32
		if (poNetData.Del(ref message.m_SmeltMask) == -1)
		{
			return null;
		}
		//解码Int32
		if (poNetData.Del(ref message.m_Index) == -1)
		{
			return null;
		}
        return message;
    }
	
	
	//-------------------------------2013-12-06 18:09:26---------------------------
	public static int EncodeSC_SMELT_BUY_START(CMessage msg, ref CNetData poNetData)
	{
	    // Same mask-then-index layout as CS_SMELT_BUY_REQ, cast to the server-side start type.
	    SC_SMELT_BUY_START message = (SC_SMELT_BUY_START)msg;
		//编码Int32
		if (poNetData.Add(message.m_SmeltMask) == -1)
		{
			return -1;
		}
		//编码Int32
		if (poNetData.Add(message.m_Index) == -1)
		{
			return -1;
		}
        return poNetData.GetDataLen();
    }
	
	
	//-------------------------------2013-12-06 18:09:26---------------------------
	public static CMessage DecodeSC_SMELT_BUY_START(ref CNetData poNetData)
	{
		// Mirrors EncodeSC_SMELT_BUY_START. Either failed read returns null.
		SC_SMELT_BUY_START message = new SC_SMELT_BUY_START();
		//解码Int32
		if (poNetData.Del(ref message.m_SmeltMask) == -1)
		{
			return null;
		}
		//解码Int32
		if (poNetData.Del(ref message.m_Index) == -1)
		{
			return null;
		}
        return message;
    }
	
	
	//-------------------------------2013-12-06 18:09:26---------------------------
	public static int EncodeSC_SMELT_BUY_END(CMessage msg, ref CNetData poNetData)
	{
	    // Same two-Int32 layout again, for the end of the buy sequence.
	    SC_SMELT_BUY_END message = (SC_SMELT_BUY_END)msg;
		//编码Int32
		if (poNetData.Add(message.m_SmeltMask) == -1)
		{
			return -1;
		}
		//编码Int32
		if (poNetData.Add(message.m_Index) == -1)
		{
			return -1;
		}
        return poNetData.GetDataLen();
    }
	
	
	//-------------------------------2013-12-06 18:09:26---------------------------
	public static CMessage DecodeSC_SMELT_BUY_END(ref CNetData poNetData)
	{
		// Reads mask then index, with null on the first failed Del.
		SC_SMELT_BUY_END message = new SC_SMELT_BUY_END();
		//解码Int32
		if (poNetData.Del(ref message.m_SmeltMask) == -1)
		{
			return null;
		}
		//解码Int32
		if (poNetData.Del(ref message.m_Index) == -1)
		{
			return null;
		}
        return message;
    }
	
	
	//-------------------------------2014-05-12 17:04:46---------------------------
	public static int EncodeCS_FUND_BUY_FUND_REQ(CMessage msg, ref CNetData poNetData)
	{
	    // The payload is just m_FundID.
	    CS_FUND_BUY_FUND_REQ message = (CS_FUND_BUY_FUND_REQ)msg;
		//编码Int32
		if (poNetData.Add(message.m_FundID) == -1)
		{
			return -1;
		}
        return poNetData.GetDataLen();
    }
	
	
	//-------------------------------2014-05-12 17:04:46---------------------------
	public static CMessage DecodeCS_FUND_BUY_FUND_REQ(ref CNetData poNetData)
	{
		// Returns null if m_FundID cannot be read.
		CS_FUND_BUY_FUND_REQ message = new CS_FUND_BUY_FUND_REQ();
		//解码Int32
		if (poNetData.Del(ref message.m_FundID) == -1)
		{
			return null;
		}
        return message;
    }
	
	
	//-------------------------------2014-05-12 17:04:46---------------------------
	public static int EncodeSC_FUND_BUY_FUND_ACK(CMessage msg, ref CNetData poNetData)
	{
	    // m_Result comes before m_FundID on the wire, and DecodeSC_FUND_BUY_FUND_ACK depends on
	    // that order.
	    SC_FUND_BUY_FUND_ACK message = (SC_FUND_BUY_FUND_ACK)msg;
		//编码Int32
		if (poNetData.Add(message.m_Result) == -1)
		{
			return -1;
		}
		//编码Int32
		if (poNetData.Add(message.m_FundID) == -1)
		{
			return -1;
		}
        return poNetData.GetDataLen();
    }
	
	
	//-------------------------------2014-05-12 17:04:46---------------------------
	public static CMessage DecodeSC_FUND_BUY_FUND_ACK(ref CNetData poNetData)
	{
		// Reads m_Result then m_FundID, and a failure on either returns null.
		SC_FUND_BUY_FUND_ACK message = new SC_FUND_BUY_FUND_ACK();
		//解码Int32
		if (poNetData.Del(ref message.m_Result) == -1)
		{
			return null;
		}
		//解码Int32
		if (poNetData.Del(ref message.m_FundID) == -1)
		{
			return null;
		}
        return message;
    }
	
	
	//-------------------------------2014-05-12 17:04:46---------------------------
	public static int EncodeSFundInfo(CMessage msg, ref CNetData poNetData)
	{
	    // SFundInfo is a record of four Int32s (m_FundID, m_HasBuy, m_DiffBegin, m_DiffEnd). It
	    // works both as a message type on its own and as the element type of
	    // SC_FUND_FUND_LIST_NTF. A failing Add returns -1 at once, leaving the fields before it
	    // already written.
	    SFundInfo message = (SFundInfo)msg;
		//编码Int32
		if (poNetData.Add(message.m_FundID) == -1)
		{
			return -1;
		}
		//编码Int32
		if (poNetData.Add(message.m_HasBuy) == -1)
		{
			return -1;
		}
		//编码Int32
		if (poNetData.Add(message.m_DiffBegin) == -1)
		{
			return -1;
		}
		//编码Int32
		if (poNetData.Add(message.m_DiffEnd) == -1)
		{
			return -1;
		}
        return poNetData.GetDataLen();
    }
	
	
	//-------------------------------2014-05-12 17:04:46---------------------------
	public static CMessage DecodeSFundInfo(ref CNetData poNetData)
	{
		// Any Del returning -1 gives null and drops the partly filled record. A caller such as
		// DecodeSC_FUND_FUND_LIST_NTF then stores that result for the element.
		SFundInfo message = new SFundInfo();
		//解码Int32
		if (poNetData.Del(ref message.m_FundID) == -1)
		{
			return null;
		}
		//解码Int32
		if (poNetData.Del(ref message.m_HasBuy) == -1)
		{
			return null;
		}
		//解码Int32
		if (poNetData.Del(ref message.m_DiffBegin) == -1)
		{
			return null;
		}
		//解码Int32
		if (poNetData.Del(ref message.m_DiffEnd) == -1)
		{
			return null;
		}
        return message;
    }
	
	
	//-------------------------------2014-05-12 17:04:46---------------------------
	public static int EncodeSC_FUND_FUND_LIST_NTF(CMessage msg, ref CNetData poNetData)
	{
	    // Writes up to 10 SFundInfo records through EncodeSFundInfo in this class rather than
	    // HeaderProto. Each element's -1 result is not inspected, so the loop continues past a
	    // failing element. Example: m_Count = 2 writes the count and then eight Int32s, four per
	    // record.
	    SC_FUND_FUND_LIST_NTF message = (SC_FUND_FUND_LIST_NTF)msg;
		//编码Int32
		if (poNetData.Add(message.m_Count) == -1)
		{
			return -1;
		}
		//检查数组大小
		if (message.m_Count > 10 || message.m_Count < 0)
		{
			return -1;
		}
		for (Int32 i = 0; i < 10; ++i)
		{
			if (i >= message.m_Count)
			{
				break;
			}
		    //编码SFundInfo
		    EncodeSFundInfo(message.m_FundList[i], ref poNetData);
		}
        return poNetData.GetDataLen();
    }

	//-------------------------------2014-05-12 17:04:46---------------------------
	public static CMessage DecodeSC_FUND_FUND_LIST_NTF(ref CNetData poNetData)
	{
		// A count outside 0..10 returns null before any record is read. Otherwise DecodeSFundInfo
		// is called m_Count times, filling m_FundList from index 0.
		SC_FUND_FUND_LIST_NTF message = new SC_FUND_FUND_LIST_NTF();
		//解码Int32
		if (poNetData.Del(ref message.m_Count) == -1)
		{
			return null;
		}
		//检查数组大小
		if (message.m_Count > 10 || message.m_Count < 0)
		{
			return null;
		}
		for (Int32 i = 0; i < 10; ++i)
		{
			if (i >= message.m_Count)
			{
				break;
			}
		    //解码SFundInfo
		    message.m_FundList[i] = (SFundInfo)(DecodeSFundInfo(ref poNetData));
		}
        return message;
    }
	
	
	//-------------------------------2014-05-16 16:34:35---------------------------
	public static int EncodeCS_OL_GET_REWARD_REQ(CMessage msg, ref CNetData poNetData)
	{
	    // A request with no fields, so encoding leaves the buffer unchanged.
	    CS_OL_GET_REWARD_REQ message = (CS_OL_GET_REWARD_REQ)msg;
        return poNetData.GetDataLen();
    }
	
	
	//-------------------------------2014-05-16 16:34:35---------------------------
	public static CMessage DecodeCS_OL_GET_REWARD_REQ(ref CNetData poNetData)
	{
		// Reads nothing and always succeeds.
		CS_OL_GET_REWARD_REQ message = new CS_OL_GET_REWARD_REQ();
        return message;
    }
	
	
	//-------------------------------2014-05-16 16:34:35---------------------------
	public static int EncodeSC_OL_GET_REWARD_ACK(CMessage msg, ref CNetData poNetData)
	{
	    // Writes three Int32s in order: m_Minites, m_Exp, m_Money. SC_OL_REWARD_INFO_ACK below
	    // uses the identical layout, so the two decoders read the same three fields.
	    SC_OL_GET_REWARD_ACK message = (SC_OL_GET_REWARD_ACK)msg;
		//编码Int32
		if (poNetData.Add(message.m_Minites) == -1)
		{
			return -1;
		}
		//编码Int32
		if (poNetData.Add(message.m_Exp) == -1)
		{
			return -1;
		}
		//编码Int32
		if (poNetData.Add(message.m_Money) == -1)
		{
			return -1;
		}
        return poNetData.GetDataLen();
    }
	
	
	//-------------------------------2014-05-16 16:34:35---------------------------
	public static CMessage DecodeSC_OL_GET_REWARD_ACK(ref CNetData poNetData)
	{
		// Reads minutes, exp and money in the encoder's order, returning null at the first failed
		// Del.
		SC_OL_GET_REWARD_ACK message = new SC_OL_GET_REWARD_ACK();
		//解码Int32
		if (poNetData.Del(ref message.m_Minites) == -1)
		{
			return null;
		}
		//解码Int32
		if (poNetData.Del(ref message.m_Exp) == -1)
		{
			return null;
		}
		//解码Int32
		if (poNetData.Del(ref message.m_Money) == -1)
		{
			return null;
		}
        return message;
    }
	
	
	//-------------------------------2014-05-16 16:34:35---------------------------
	public static int EncodeCS_OL_REWARD_INFO_REQ(CMessage msg, ref CNetData poNetData)
	{
	    // Another empty request. Only the message type tells it apart from CS_OL_GET_REWARD_REQ.
	    CS_OL_REWARD_INFO_REQ message = (CS_OL_REWARD_INFO_REQ)msg;
        return poNetData.GetDataLen();
    }
	
	
	//-------------------------------2014-05-16 16:34:35---------------------------
	public static CMessage DecodeCS_OL_REWARD_INFO_REQ(ref CNetData poNetData)
	{
		CS_OL_REWARD_INFO_REQ message = new CS_OL_REWARD_INFO_REQ();
        return message;
    }
	
	
	//-------------------------------2014-05-16 16:34:35---------------------------
	public static int EncodeSC_OL_REWARD_INFO_ACK(CMessage msg, ref CNetData poNetData)
	{
	    // Same three-field layout as SC_OL_GET_REWARD_ACK.
	    SC_OL_REWARD_INFO_ACK message = (SC_OL_REWARD_INFO_ACK)msg;
		//编码Int32
		if (poNetData.Add(message.m_Minites) == -1)
		{
			return -1;
		}
		//编码Int32
		if (poNetData.Add(message.m_Exp) == -1)
		{
			return -1;
		}
		//编码Int32
		if (poNetData.Add(message.m_Money) == -1)
		{
			return -1;
		}
        return poNetData.GetDataLen();
    }
	
	
	//-------------------------------2014-05-16 16:34:35---------------------------
	public static CMessage DecodeSC_OL_REWARD_INFO_ACK(ref CNetData poNetData)
	{
		// Mirrors the encoder above. Any of the three reads failing gives null.
		SC_OL_REWARD_INFO_ACK message = new SC_OL_REWARD_INFO_ACK();
		//解码Int32
		if (poNetData.Del(ref message.m_Minites) == -1)
		{
			return null;
		}
		//解码Int32
		if (poNetData.Del(ref message.m_Exp) == -1)
		{
			return null;
		}
		//解码Int32
		if (poNetData.Del(ref message.m_Money) == -1)
		{
			return null;
		}
        return message;
    }
	
	
	//-------------------------------2014-06-11 11:59:03---------------------------
	public static int EncodeSPTFortuneItems(CMessage msg, ref CNetData poNetData)
	{
	    // Writes a count bounded to 0..8, then that many SXITEM records through HeaderProto. This
	    // block is embedded in SPTFortuneInfo and SPTTreasureInfo. Example: m_Count = 8 is
	    // accepted and writes eight items, while 9 returns -1 after the count has been written.
	    SPTFortuneItems message = (SPTFortuneItems)msg;
		//编码Int32
		if (poNetData.Add(message.m_Count) == -1)
		{
			return -1;
		}
		//检查数组大小
		if (message.m_Count > 8 || message.m_Count < 0)
		{
			return -1;
		}
		for (Int32 i = 0; i < 8; ++i)
		{
			if (i >= message.m_Count)
			{
				break;
			}
		    //编码SXITEM
		    HeaderProto.EncodeSXITEM(message.m_Items[i], ref poNetData);
		}
        return poNetData.GetDataLen();
    }
	
	
	//-------------------------------2014-06-11 11:59:03---------------------------
	public static CMessage DecodeSPTFortuneItems(ref CNetData poNetData)
	{
		// A count outside 0..8 yields null. Otherwise m_Items[0..m_Count-1] are decoded in order.
		SPTFortuneItems message = new SPTFortuneItems();
		//解码Int32
		if (poNetData.Del(ref message.m_Count) == -1)
		{
			return null;
		}
		//检查数组大小
		if (message.m_Count > 8 || message.m_Count < 0)
		{
			return null;
		}
		for (Int32 i = 0; i < 8; ++i)
		{
			if (i >= message.m_Count)
			{
				break;
			}
		    //解码SXITEM
		    message.m_Items[i] = (HeaderProto.SXITEM)(HeaderProto.DecodeSXITEM(ref poNetData));
		}
        return message;
    }
	
	
	//-------------------------------2014-06-11 11:59:03---------------------------
	public static int EncodeSPTFortuneInfo(CMessage msg, ref CNetData poNetData)
	{
	    // The embedded item list is written first and m_CostCash after it. The nested call's
	    // result is not checked, so m_CostCash is appended whatever EncodeSPTFortuneItems
	    // returned.
	    SPTFortuneInfo message = (SPTFortuneInfo)msg;
		//编码SPTFortuneItems
		EncodeSPTFortuneItems(message.m_Items, ref poNetData);
		//编码Int32
		if (poNetData.Add(message.m_CostCash) == -1)
		{
			return -1;
		}
        return poNetData.GetDataLen();
    }
	
	
	//-------------------------------2014-06-11 11:59:03---------------------------
	public static CMessage DecodeSPTFortuneInfo(ref CNetData poNetData)
	{
		// The nested items are decoded before m_CostCash is read, in the same order as the
		// encoder. Only the m_CostCash read can make this method return null.
		SPTFortuneInfo message = new SPTFortuneInfo();
		//解码SPTFortuneItems
		message.m_Items = (CliProto.SPTFortuneItems)(DecodeSPTFortuneItems(ref poNetData));
		//解码Int32
		if (poNetData.Del(ref message.m_CostCash) == -1)
		{
			return null;
		}
        return message;
    }
	
	
	//-------------------------------2014-06-11 11:59:03---------------------------
	public static int EncodeSPTTreasureInfo(CMessage msg, ref CNetData poNetData)
	{
	    // Layout is m_Type, then the SPTFortuneItems block, then m_PetUID and m_DesId. The item
	    // block has a variable length (a count plus up to 8 items), so where m_PetUID sits in the
	    // buffer depends on m_Items.m_Count.
	    SPTTreasureInfo message = (SPTTreasureInfo)msg;
		//编码Int32
		if (poNetData.Add(message.m_Type) == -1)
		{
			return -1;
		}
		//编码SPTFortuneItems
		EncodeSPTFortuneItems(message.m_Items, ref poNetData);
		//编码Int32
		if (poNetData.Add(message.m_PetUID) == -1)
		{
			return -1;
		}
		//编码Int32
		if (poNetData.Add(message.m_DesId) == -1)
		{
			return -1;
		}
        return poNetData.GetDataLen();
    }
	
	
	//-------------------------------2014-06-11 11:59:03---------------------------
	public static CMessage DecodeSPTTreasureInfo(ref CNetData poNetData)
	{
		// Reads m_Type, the item block, m_PetUID and m_DesId in that order. A failed Int32 read
		// returns null, but the nested item decode is not checked.
		SPTTreasureInfo message = new SPTTreasureInfo();
		//解码Int32
		if (poNetData.Del(ref message.m_Type) == -1)
		{
			return null;
		}
		//解码SPTFortuneItems
		message.m_Items = (CliProto.SPTFortuneItems)(DecodeSPTFortuneItems(ref poNetData));
		//解码Int32
		if (poNetData.Del(ref message.m_PetUID) == -1)
		{
			return null;
		}
		//解码Int32
		if (poNetData.Del(ref message.m_DesId) == -1)
		{
			return null;
		}
        return message;
    }
	
	
	//-------------------------------2014-06-11 11:59:03---------------------------
	public static int EncodeSPTHoleInfo(CMessage msg, ref CNetData poNetData)
	{
	    // The largest record here, written in this order: four Int32s (m_Begin, m_End,
	    // m_TreasureId, m_Super), m_PtCount and up to 3 m_PtList Int32s, m_TreasureCount and up to
	    // LG_SIG_LEN SPTTreasureInfo records, then the SPTFortuneInfo. Example: PtCount 2 and
	    // TreasureCount 1 write the four Int32s, the count 2, two list Int32s, the count 1, one
	    // treasure record and the fortune block.
	    SPTHoleInfo message = (SPTHoleInfo)msg;
		//编码Int32
		if (poNetData.Add(message.m_Begin) == -1)
		{
			return -1;
		}
		//编码Int32
		if (poNetData.Add(message.m_End) == -1)
		{
			return -1;
		}
		//编码Int32
		if (poNetData.Add(message.m_TreasureId) == -1)
		{
			return -1;
		}
		//编码Int32
		if (poNetData.Add(message.m_Super) == -1)
		{
			return -1;
		}
		//编码Int32
		if (poNetData.Add(message.m_PtCount) == -1)
		{
			return -1;
		}
		//检查数组大小
		if (message.m_PtCount > 3 || message.m_PtCount < 0)
		{
			return -1;
		}
		// Each m_PtList entry is a plain Int32 and its Add is checked, so a failure here returns
		// -1 straight away. The nested record encoders further down are not checked.
		for (Int32 i = 0; i < 3; ++i)
		{
			if (i >= message.m_PtCount)
			{
				break;
			}
		    //编码Int32
		    if (poNetData.Add(message.m_PtList[i]) == -1)
		    {
			    return -1;
		    }
		}
		//编码Int32
		if (poNetData.Add(message.m_TreasureCount) == -1)
		{
			return -1;
		}
		//检查数组大小
		if (message.m_TreasureCount > LG_SIG_LEN || message.m_TreasureCount < 0)
		{
			return -1;
		}
		// The treasure list is bounded by the class constant LG_SIG_LEN rather than a literal. The
		// fortune block is appended after however many treasure records were written.
		for (Int32 i = 0; i < LG_SIG_LEN; ++i)
		{
			if (i >= message.m_TreasureCount)
			{
				break;
			}
		    //编码SPTTreasureInfo
		    EncodeSPTTreasureInfo(message.m_TreasureList[i], ref poNetData);
		}
		//编码SPTFortuneInfo
		EncodeSPTFortuneInfo(message.m_Fortune, ref poNetData);
        return poNetData.GetDataLen();
    }
	
	
	//-------------------------------2014-06-11 11:59:03---------------------------
	public static CMessage DecodeSPTHoleInfo(ref CNetData poNetData)
	{
		// Reads fields in exactly the encoder's order. A PtCount above 3 or a TreasureCount above
		// LG_SIG_LEN returns null before the matching list is read.
		SPTHoleInfo message = new SPTHoleInfo();
		//解码Int32
		if (poNetData.Del(ref message.m_Begin) == -1)
		{
			return null;
		}
		//解码Int32
		if (poNetData.Del(ref message.m_End) == -1)
		{
			return null;
		}
		//解码Int32
		if (poNetData.Del(ref message.m_TreasureId) == -1)
		{
			return null;
		}
		//解码Int32
		if (poNetData.Del(ref message.m_Super) == -1)
		{
			return null;
		}
		//解码Int32
		if (poNetData.Del(ref message.m_PtCount) == -1)
		{
			return null;
		}
		//检查数组大小
		if (message.m_PtCount > 3 || message.m_PtCount < 0)
		{
			return null;
		}
		for (Int32 i = 0; i < 3; ++i)
		{
			if (i >= message.m_PtCount)
			{
				break;
			}
		    //解码Int32
		    if (poNetData.Del(ref message.m_PtList[i]) == -1)
		    {
			    return null;
		    }
		}
		//解码Int32
		if (poNetData.Del(ref message.m_TreasureCount) == -1)
		{
			return null;
		}
		//检查数组大小
		if (message.m_TreasureCount > LG_SIG_LEN || message.m_TreasureCount < 0)
		{
			return null;
		}
		for (Int32 i = 0; i < LG_SIG_LEN; ++i)
		{
			if (i >= message.m_TreasureCount)
			{
				break;
			}
		    //解码SPTTreasureInfo
		    message.m_TreasureList[i] = (CliProto.SPTTreasureInfo)(DecodeSPTTreasureInfo(ref poNetData));
		}
		//解码SPTFortuneInfo
		message.m_Fortune = (CliProto.SPTFortuneInfo)(DecodeSPTFortuneInfo(ref poNetData));
        return message;
    }
	
	
	//-------------------------------2014-06-11 11:59:03---------------------------
	public static int EncodeCS_PT_TREASURE_INFO_REQ(CMessage msg, ref CNetData poNetData)
	{
	    // An empty request: the cast is the only step, and GetDataLen is returned with nothing
	    // added.
	    CS_PT_TREASURE_INFO_REQ message = (CS_PT_TREASURE_INFO_REQ)msg;
        return poNetData.GetDataLen();
    }
	
	
	//-------------------------------2014-06-11 11:59:03---------------------------
	public static CMessage DecodeCS_PT_TREASURE_INFO_REQ(ref CNetData poNetData)
	{
		// Reads nothing, so decoding this request cannot fail.
		CS_PT_TREASURE_INFO_REQ message = new CS_PT_TREASURE_INFO_REQ();
        return message;
    }
	
	
	//-------------------------------2014-06-11 11:59:03---------------------------
	public static int EncodeSC_PT_TREASURE_INFO_ACK(CMessage msg, ref CNetData poNetData)
	{
	    // Writes a list of holes bounded by LG_SIG_LEN. Each hole itself holds up to LG_SIG_LEN
	    // treasures plus its own fortune items, so one message nests several levels of
	    // count-prefixed lists.
	    SC_PT_TREASURE_INFO_ACK message = (SC_PT_TREASURE_INFO_ACK)msg;
		//编码Int32
		if (poNetData.Add(message.m_Count) == -1)
		{
			return -1;
		}
		//检查数组大小
		if (message.m_Count > LG_SIG_LEN || message.m_Count < 0)
		{
			return -1;
		}
		for (Int32 i = 0; i < LG_SIG_LEN; ++i)
		{
			if (i >= message.m_Count)
			{
				break;
			}
		    //编码SPTHoleInfo
		    EncodeSPTHoleInfo(message.m_HoleInfo[i], ref poNetData);
		}
        return poNetData.GetDataLen();
    }

	//-------------------------------2014-06-11 11:59:03---------------------------
	public static CMessage DecodeSC_PT_TREASURE_INFO_ACK(ref CNetData poNetData)
	{
		// A count outside 0..LG_SIG_LEN gives null. Otherwise each hole is read in full through
		// DecodeSPTHoleInfo before the next one starts.
		SC_PT_TREASURE_INFO_ACK message = new SC_PT_TREASURE_INFO_ACK();
		//解码Int32
		if (poNetData.Del(ref message.m_Count) == -1)
		{
			return null;
		}
		//检查数组大小
		if (message.m_Count > LG_SIG_LEN || message.m_Count < 0)
		{
			return null;
		}
		for (Int32 i = 0; i < LG_SIG_LEN; ++i)
		{
			if (i >= message.m_Count)
			{
				break;
			}
		    //解码SPTHoleInfo
		    message.m_HoleInfo[i] = (CliProto.SPTHoleInfo)(DecodeSPTHoleInfo(ref poNetData));
		}
        return message;
    }
	
	
	//-------------------------------2014-06-11 11:59:03---------------------------
	public static int EncodeCS_PT_TREASURE_START_REQ(CMessage msg, ref CNetData poNetData)
	{
	    // Unlike SPTHoleInfo, m_PtCount is written with no range check, and all three m_PtList
	    // entries are written whatever the count is. This message therefore always carries six
	    // Int32s. Example: m_PtCount = 1 still writes m_PtList[0], m_PtList[1] and m_PtList[2].
	    CS_PT_TREASURE_START_REQ message = (CS_PT_TREASURE_START_REQ)msg;
		//编码Int32
		if (poNetData.Add(message.m_MapId) == -1)
		{
			return -1;
		}
		//编码Int32
		if (poNetData.Add(message.m_Super) == -1)
		{
			return -1;
		}
		//编码Int32
		if (poNetData.Add(message.m_PtCount) == -1)
		{
			return -1;
		}
		for (Int32 i = 0; i < 3; ++i)
		{
		    //编码Int32
		    if (poNetData.Add(message.m_PtList[i]) == -1)
		    {
			    return -1;
		    }
		}
        return poNetData.GetDataLen();
    }
	
	
	//-------------------------------2014-06-11 11:59:03---------------------------
	public static CMessage DecodeCS_PT_TREASURE_START_REQ(ref CNetData poNetData)
	{
		// Always reads exactly three list entries, matching the fixed-length encoder. m_PtCount is
		// stored as read and is not validated here.
		CS_PT_TREASURE_START_REQ message = new CS_PT_TREASURE_START_REQ();
		//解码Int32
		if (poNetData.Del(ref message.m_MapId) == -1)
		{
			return null;
		}
		//解码Int32
		if (poNetData.Del(ref message.m_Super) == -1)
		{
			return null;
		}
		//解码Int32
		if (poNetData.Del(ref message.m_PtCount) == -1)
		{
			return null;
		}
		for (Int32 i = 0; i < 3; ++i)
		{
		    //解码Int32
		    if (poNetData.Del(ref message.m_PtList[i]) == -1)
		    {
			    return null;
		    }
		}
        return message;
    }
	
	
	//-------------------------------2014-06-11 11:59:03---------------------------
	public static int EncodeSC_PT_TREASURE_START_ACK(CMessage msg, ref CNetData poNetData)
	{
	    // Writes m_Result followed by one full SPTHoleInfo record. The hole encoder's result is
	    // not inspected, so only the m_Result Add can produce -1.
	    SC_PT_TREASURE_START_ACK message = (SC_PT_TREASURE_START_ACK)msg;
		//编码Int32
		if (poNetData.Add(message.m_Result) == -1)
		{
			return -1;
		}
		//编码SPTHoleInfo
		EncodeSPTHoleInfo(message.m_HoleInfo, ref poNetData);
        return poNetData.GetDataLen();
    }

	//-------------------------------2014-06-11 11:59:03---------------------------
	public static CMessage DecodeSC_PT_TREASURE_START_ACK(ref CNetData poNetData)
	{
		// Reads m_Result then the nested hole record. Only a failed m_Result read returns null.
		SC_PT_TREASURE_START_ACK message = new SC_PT_TREASURE_START_ACK();
		//解码Int32
		if (poNetData.Del(ref message.m_Result) == -1)
		{
			return null;
		}
		//解码SPTHoleInfo
		message.m_HoleInfo = (CliProto.SPTHoleInfo)(DecodeSPTHoleInfo(ref poNetData));
        return message;
    }
	
	
	//-------------------------------2014-06-15 14:07:00---------------------------
	public static int EncodeCS_PT_TREASURE_RESULT_REQ(CMessage msg, ref CNetData poNetData)
	{
	    // The payload is the single m_MapId Int32.
	    CS_PT_TREASURE_RESULT_REQ message = (CS_PT_TREASURE_RESULT_REQ)msg;
		//编码Int32
		if (poNetData.Add(message.m_MapId) == -1)
		{
			return -1;
		}
        return poNetData.GetDataLen();
    }
	
	
	//-------------------------------2014-06-15 14:07:00---------------------------
	public static CMessage DecodeCS_PT_TREASURE_RESULT_REQ(ref CNetData poNetData)
	{
		// Returns null if m_MapId cannot be read, and otherwise the message.
		CS_PT_TREASURE_RESULT_REQ message = new CS_PT_TREASURE_RESULT_REQ();
		//解码Int32
		if (poNetData.Del(ref message.m_MapId) == -1)
		{
			return null;
		}
        return message;
    }
}
