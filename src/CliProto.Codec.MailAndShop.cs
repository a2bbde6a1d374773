/// <summary>
/// 用来存储 客户端 和服务器端共有 的 协议相关(HeaderProto除外(那个是客户端和服务器端交互的协议))
/// </summary>
public partial class CliProto
{

    /// <summary>
    /// Casts msg to the concrete request type, so passing any other CMessage subtype throws
    /// InvalidCastException. It appends only the mail ID. On success it returns the buffer length
    /// reported by GetDataLen, and it returns -1 as soon as Add reports failure.
    /// </summary>
    public static int EncodeCS_GET_MONEY_FROM_MAIL_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_GET_MONEY_FROM_MAIL_REQ value = (CS_GET_MONEY_FROM_MAIL_REQ)msg;

        if(poNetData.Add(value.m_MailID) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Mirrors the encoder. It builds a fresh request and reads the mail ID back through Del into
    /// the field itself. When the buffer cannot supply the value it returns null rather than -1, so
    /// callers check decoded messages for null and encoded lengths for -1.
    /// </summary>
    public static CMessage DecodeCS_GET_MONEY_FROM_MAIL_REQ(ref CNetData poNetData)
    {
        CS_GET_MONEY_FROM_MAIL_REQ value = new CS_GET_MONEY_FROM_MAIL_REQ();
        if(poNetData.Del(ref value.m_MailID) == -1)
        {
            return null;
        }
        return value;
    }

    /// <summary>
    /// Has the same body layout as the money-from-mail request: a single mail ID. Nothing written
    /// here tells the two apart, so the caller has to choose the matching decoder from information
    /// outside this body.
    /// </summary>
    public static int EncodeCS_READ_MAIL_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_READ_MAIL_REQ value = (CS_READ_MAIL_REQ)msg;

        if(poNetData.Add(value.m_MailID) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_READ_MAIL_REQ(ref CNetData poNetData)
    {
        CS_READ_MAIL_REQ value = new CS_READ_MAIL_REQ();
        if(poNetData.Del(ref value.m_MailID) == -1)
        {
            return null;
        }
        return value;
    }

    /// <summary>
    /// Writes the mail ID first and the read time second. The decoder below reads them in the same
    /// order, so changing the order on one side only would put each value into the wrong field.
    /// </summary>
    public static int EncodeSC_READ_MAIL_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_READ_MAIL_ACK value = (SC_READ_MAIL_ACK)msg;

        if(poNetData.Add(value.m_MailID) == -1)
        {
            return -1;
        }
        if(poNetData.Add(value.m_ReadTime) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Each Del that fails stops decoding with null, so a partly filled acknowledgement is never
    /// handed back.
    /// </summary>
    public static CMessage DecodeSC_READ_MAIL_ACK(ref CNetData poNetData)
    {
        SC_READ_MAIL_ACK value = new SC_READ_MAIL_ACK();
        if(poNetData.Del(ref value.m_MailID) == -1)
        {
            return null;
        }
        if(poNetData.Del(ref value.m_ReadTime) == -1)
        {
            return null;
        }
        return value;
    }

    /// <summary>
    /// HeaderProto.EncodeMAIL_ID_LIST writes the whole body. This method adds no field of its own
    /// and returns GetDataLen without inspecting that call's outcome.
    /// </summary>
    public static int EncodeCS_DELETE_MAIL_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_DELETE_MAIL_REQ value = (CS_DELETE_MAIL_REQ)msg;

        HeaderProto.EncodeMAIL_ID_LIST(value.m_Mails, ref poNetData);
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_DELETE_MAIL_REQ(ref CNetData poNetData)
    {
        CS_DELETE_MAIL_REQ value = new CS_DELETE_MAIL_REQ();
        // Whatever DecodeMAIL_ID_LIST returns is cast to MAIL_ID_LIST and stored. This method has
        // no early null return of its own and always hands back the new request object.
        value.m_Mails = (HeaderProto.MAIL_ID_LIST)HeaderProto.DecodeMAIL_ID_LIST(ref poNetData);
        return value;
    }

    /// <summary>
    /// Uses the same layout as the delete request, one MAIL_ID_LIST and nothing else, so both
    /// directions share the list codec in HeaderProto.
    /// </summary>
    public static int EncodeSC_DELETE_MAIL_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_DELETE_MAIL_ACK value = (SC_DELETE_MAIL_ACK)msg;

        HeaderProto.EncodeMAIL_ID_LIST(value.m_Mails, ref poNetData);
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_DELETE_MAIL_ACK(ref CNetData poNetData)
    {
        SC_DELETE_MAIL_ACK value = new SC_DELETE_MAIL_ACK();
        value.m_Mails = (HeaderProto.MAIL_ID_LIST)HeaderProto.DecodeMAIL_ID_LIST(ref poNetData);
        return value;
    }

    /// <summary>
    /// The body is a single MAIL_LIST produced by HeaderProto, with no count or other field written
    /// here before it.
    /// </summary>
    public static int EncodeSC_UPDATE_MAIL_NTF(CMessage msg, ref CNetData poNetData)
    {
        SC_UPDATE_MAIL_NTF value = (SC_UPDATE_MAIL_NTF)msg;

        HeaderProto.EncodeMAIL_LIST(value.m_List, ref poNetData);

        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_UPDATE_MAIL_NTF(ref CNetData poNetData)
    {
        SC_UPDATE_MAIL_NTF value = new SC_UPDATE_MAIL_NTF();

        value.m_List = (HeaderProto.MAIL_LIST)HeaderProto.DecodeMAIL_LIST(ref poNetData);

        return value;
    }

    /// <summary>
    /// The body is one field, the bought count. It is written with Add, and a failure there returns
    /// -1 before the length is read.
    /// </summary>
    public static int EncodeSC_SHOP_ACTION_POINT_BOUGHT_NTF(CMessage msg, ref CNetData poNetData)
    {
        SC_SHOP_ACTION_POINT_BOUGHT_NTF value = (SC_SHOP_ACTION_POINT_BOUGHT_NTF)msg;

        if(poNetData.Add(value.m_BoughtCount) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_SHOP_ACTION_POINT_BOUGHT_NTF(ref CNetData poNetData)
    {
        SC_SHOP_ACTION_POINT_BOUGHT_NTF value = new SC_SHOP_ACTION_POINT_BOUGHT_NTF();
        if(poNetData.Del(ref value.m_BoughtCount) == -1)
        {
            return null;
        }
        return value;
    }

    /// <summary>
    /// This request has no body. Nothing is appended, so the return value is the buffer length as
    /// it stood on entry. The cast still fails fast if the wrong message type is passed.
    /// </summary>
    public static int EncodeCS_SHOP_BUY_ACTION_POINT_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_SHOP_BUY_ACTION_POINT_REQ value = (CS_SHOP_BUY_ACTION_POINT_REQ)msg;

        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Consumes nothing from the buffer. Any bytes that follow are left for whatever the caller
    /// reads next.
    /// </summary>
    public static CMessage DecodeCS_SHOP_BUY_ACTION_POINT_REQ(ref CNetData poNetData)
    {
        CS_SHOP_BUY_ACTION_POINT_REQ value = new CS_SHOP_BUY_ACTION_POINT_REQ();
        return value;
    }

    /// <summary>
    /// The only field is the result value.
    /// </summary>
    public static int EncodeSC_SHOP_BUY_ACTION_POINT_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_SHOP_BUY_ACTION_POINT_ACK value = (SC_SHOP_BUY_ACTION_POINT_ACK)msg;

        if(poNetData.Add(value.m_Result) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_SHOP_BUY_ACTION_POINT_ACK(ref CNetData poNetData)
    {
        SC_SHOP_BUY_ACTION_POINT_ACK value = new SC_SHOP_BUY_ACTION_POINT_ACK();
        if(poNetData.Del(ref value.m_Result) == -1)
        {
            return null;
        }
        return value;
    }

    /// <summary>
    /// Another request without a body. It returns the unchanged buffer length.
    /// </summary>
    public static int EncodeCS_SHOP_EP_REMAINTIME_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_SHOP_EP_REMAINTIME_REQ value = (CS_SHOP_EP_REMAINTIME_REQ)msg;

        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads nothing and always succeeds with a new empty request.
    /// </summary>
    public static CMessage DecodeCS_SHOP_EP_REMAINTIME_REQ(ref CNetData poNetData)
    {
        CS_SHOP_EP_REMAINTIME_REQ value = new CS_SHOP_EP_REMAINTIME_REQ();
        return value;
    }

    /// <summary>
    /// The only field is the remaining time.
    /// </summary>
    public static int EncodeSC_SHOP_EP_REMAINTIME_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_SHOP_EP_REMAINTIME_ACK value = (SC_SHOP_EP_REMAINTIME_ACK)msg;

        if(poNetData.Add(value.m_RemainTime) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_SHOP_EP_REMAINTIME_ACK(ref CNetData poNetData)
    {
        SC_SHOP_EP_REMAINTIME_ACK value = new SC_SHOP_EP_REMAINTIME_ACK();
        if(poNetData.Del(ref value.m_RemainTime) == -1)
        {
            return null;
        }
        return value;
    }

    /// <summary>
    /// Writes the cheap remaining time first and the free remaining count second. The expensive
    /// notification below puts its count before its time, so the two layouts cannot be decoded with
    /// each other's method.
    /// </summary>
    public static int EncodeSC_SHOP_BUY_PET_INFO_CHEAP_NTF(CMessage msg, ref CNetData poNetData)
    {
        SC_SHOP_BUY_PET_INFO_CHEAP_NTF value = (SC_SHOP_BUY_PET_INFO_CHEAP_NTF)msg;

        if(poNetData.Add(value.m_RemainTimeCheap) == -1)
        {
            return -1;
        }
        if(poNetData.Add(value.m_CheapFreeRemainCount) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_SHOP_BUY_PET_INFO_CHEAP_NTF(ref CNetData poNetData)
    {
        SC_SHOP_BUY_PET_INFO_CHEAP_NTF value = new SC_SHOP_BUY_PET_INFO_CHEAP_NTF();
        if(poNetData.Del(ref value.m_RemainTimeCheap) == -1)
        {
            return null;
        }
        if(poNetData.Del(ref value.m_CheapFreeRemainCount) == -1)
        {
            return null;
        }
        return value;
    }

    /// <summary>
    /// Writes the count first and the time second, the reverse of the cheap notification above.
    /// </summary>
    public static int EncodeSC_SHOP_BUY_PET_INFO_EXPENSIVE_NTF(CMessage msg, ref CNetData poNetData)
    {
        SC_SHOP_BUY_PET_INFO_EXPENSIVE_NTF value = (SC_SHOP_BUY_PET_INFO_EXPENSIVE_NTF)msg;

        if(poNetData.Add(value.m_RemainCount) == -1)
        {
            return -1;
        }
        if(poNetData.Add(value.m_RemainTimeExpensive) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_SHOP_BUY_PET_INFO_EXPENSIVE_NTF(ref CNetData poNetData)
    {
        SC_SHOP_BUY_PET_INFO_EXPENSIVE_NTF value = new SC_SHOP_BUY_PET_INFO_EXPENSIVE_NTF();
        if(poNetData.Del(ref value.m_RemainCount) == -1)
        {
            return null;
        }
        if(poNetData.Del(ref value.m_RemainTimeExpensive) == -1)
        {
            return null;
        }
        return value;
    }

    /// <summary>
    /// The buy type is the only field sent.
    /// </summary>
    public static int EncodeCS_SHOP_BUY_PET_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_SHOP_BUY_PET_REQ value = (CS_SHOP_BUY_PET_REQ)msg;

        if(poNetData.Add(value.m_BuyType) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_SHOP_BUY_PET_REQ(ref CNetData poNetData)
    {
        CS_SHOP_BUY_PET_REQ value = new CS_SHOP_BUY_PET_REQ();
        if(poNetData.Del(ref value.m_BuyType) == -1)
        {
            return null;
        }
        return value;
    }

    /// <summary>
    /// Element codec for one pet purchase entry: the template ID followed by the quantity.
    /// EncodeSShopBuyPetInfos calls it once for each entry of its list.
    /// </summary>
    public static int EncodeSShopBuyPetInfo(CMessage msg, ref CNetData poNetData)
    {
        SShopBuyPetInfo value = (SShopBuyPetInfo)msg;

        if(poNetData.Add(value.m_ItemTemplateID) == -1)
        {
            return -1;
        }
        if(poNetData.Add(value.m_Num) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSShopBuyPetInfo(ref CNetData poNetData)
    {
        SShopBuyPetInfo value = new SShopBuyPetInfo();
        if(poNetData.Del(ref value.m_ItemTemplateID) == -1)
        {
            return null;
        }
        if(poNetData.Del(ref value.m_Num) == -1)
        {
            return null;
        }
        return value;
    }

    /// <summary>
    /// Encodes a variable-length list. It writes m_Count, then exactly m_Count entries from
    /// m_BuyPetInfo in index order, with no separators between them.
    /// </summary>
    public static int EncodeSShopBuyPetInfos(CMessage msg, ref CNetData poNetData)
    {
        SShopBuyPetInfos value = (SShopBuyPetInfos)msg;

        if(poNetData.Add(value.m_Count) == -1)
        {
            return -1;
        }
        // Valid counts are 0 through 100 inclusive. A count of 0 produces only the count field,
        // while 101 or -1 makes the method return -1.
        if(value.m_Count > 100 || value.m_Count < 0)
        {
            return -1;
        }
        // The loop bound of 100 matches the cap, and the break stops at m_Count. For example, a
        // count of 3 encodes indices 0, 1 and 2, and later slots are never read.
        for(int i = 0; i < 100; ++i)
        {
            if(i >= value.m_Count)
            {
                break;
            }
            // Entries are written back to back, so the decoder finds the start of each entry only
            // by reading the fixed fields of the one before it.
            EncodeSShopBuyPetInfo(value.m_BuyPetInfo[i], ref poNetData);
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSShopBuyPetInfos(ref CNetData poNetData)
    {
        SShopBuyPetInfos value = new SShopBuyPetInfos();
        // The count is read first and must fall in 0..100 before any entry is read. This keeps the
        // loop within the 100 slots it indexes.
        if(poNetData.Del(ref value.m_Count) == -1)
        {
            return null;
        }
        if(value.m_Count > 100 || value.m_Count < 0)
        {
            return null;
        }
        for(int i = 0; i < 100; ++i)
        {
            if(i >= value.m_Count)
            {
                break;
            }
            // Each decoded entry is stored into the array already held by the new object. Slots at
            // or after m_Count keep whatever that array started with.
            value.m_BuyPetInfo[i] = (SShopBuyPetInfo)DecodeSShopBuyPetInfo(ref poNetData);
        }
        return value;
    }

    /// <summary>
    /// Writes the type, the result and a count, followed by m_Count nested SShopBuyPetInfos lists.
    /// Each nested list allows up to 100 entries, so one acknowledgement can carry up to 100 × 100
    /// = 10,000 SShopBuyPetInfo records.
    /// </summary>
    public static int EncodeSC_SHOP_BUY_PET_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_SHOP_BUY_PET_ACK value = (SC_SHOP_BUY_PET_ACK)msg;

        if(poNetData.Add(value.m_Type) == -1)
        {
            return -1;
        }
        if(poNetData.Add(value.m_Result) == -1)
        {
            return -1;
        }
        if(poNetData.Add(value.m_Count) == -1)
        {
            return -1;
        }
        // The outer list has the same 0..100 cap as the inner lists. Outer and inner counts are
        // checked independently, each by its own method.
        if(value.m_Count > 100 || value.m_Count < 0)
        {
            return -1;
        }
        for(int i = 0; i < 100; ++i)
        {
            if(i >= value.m_Count)
            {
                break;
            }
            // Each nested list writes its own count before its entries. For example, an outer
            // count of 2 with inner counts 1 and 3 writes: 2, then 1 and one entry, then 3 and
            // three entries.
            EncodeSShopBuyPetInfos(value.m_BuyPetInfos[i], ref poNetData);
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_SHOP_BUY_PET_ACK(ref CNetData poNetData)
    {
        SC_SHOP_BUY_PET_ACK value = new SC_SHOP_BUY_PET_ACK();
        // The type, result and count are read in the order the encoder wrote them. Any failed read
        // returns null before the list is touched.
        if(poNetData.Del(ref value.m_Type) == -1)
        {
            return null;
        }
        if(poNetData.Del(ref value.m_Result) == -1)
        {
            return null;
        }
        if(poNetData.Del(ref value.m_Count) == -1)
        {
            return null;
        }
        if(value.m_Count > 100 || value.m_Count < 0)
        {
            return null;
        }
        for(int i = 0; i < 100; ++i)
        {
            if(i >= value.m_Count)
            {
                break;
            }
            // Mirrors the encoder. DecodeSShopBuyPetInfos reads its own count, so this outer loop
            // does not need to know the inner lengths.
            value.m_BuyPetInfos[i] = (SShopBuyPetInfos)DecodeSShopBuyPetInfos(ref poNetData);
        }
        return value;
    }

    /// <summary>
    /// This request has no body and returns the buffer length unchanged.
    /// </summary>
    public static int EncodeCS_SHOP_BUY_PET_PAY_INFO_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_SHOP_BUY_PET_PAY_INFO_REQ value = (CS_SHOP_BUY_PET_PAY_INFO_REQ)msg;

        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_SHOP_BUY_PET_PAY_INFO_REQ(ref CNetData poNetData)
    {
        CS_SHOP_BUY_PET_PAY_INFO_REQ value = new CS_SHOP_BUY_PET_PAY_INFO_REQ();
        return value;
    }

    /// <summary>
    /// Writes five counters in a fixed sequence: cheap, cheap 10, expensive, expensive 10, and
    /// holy. The decoder reads them back in exactly this sequence, so any new counter has to be
    /// added at the same position on both sides.
    /// </summary>
    public static int EncodeCS_SHOP_BUY_PET_PAY_INFO_ACK(CMessage msg, ref CNetData poNetData)
    {
        CS_SHOP_BUY_PET_PAY_INFO_ACK value = (CS_SHOP_BUY_PET_PAY_INFO_ACK)msg;

        if(poNetData.Add(value.m_CheapBoughtCount) == -1)
        {
            return -1;
        }
        if(poNetData.Add(value.m_Cheap10BoughtCount) == -1)
        {
            return -1;
        }
        if(poNetData.Add(value.m_ExpensiveBoughtCount) == -1)
        {
            return -1;
        }
        if(poNetData.Add(value.m_Expensive10BoughtCount) == -1)
        {
            return -1;
        }
        if(poNetData.Add(value.m_HolyBoughtCount) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_SHOP_BUY_PET_PAY_INFO_ACK(ref CNetData poNetData)
    {
        CS_SHOP_BUY_PET_PAY_INFO_ACK value = new CS_SHOP_BUY_PET_PAY_INFO_ACK();
        // A failure at any of the five reads returns null. No partial pay-info result escapes.
        if(poNetData.Del(ref value.m_CheapBoughtCount) == -1)
        {
            return null;
        }
        if(poNetData.Del(ref value.m_Cheap10BoughtCount) == -1)
        {
            return null;
        }
        if(poNetData.Del(ref value.m_ExpensiveBoughtCount) == -1)
        {
            return null;
        }
        if(poNetData.Del(ref value.m_Expensive10BoughtCount) == -1)
        {
            return null;
        }
        if(poNetData.Del(ref value.m_HolyBoughtCount) == -1)
        {
            return null;
        }
        return value;
    }

    /// <summary>
    /// The goods list request has no body.
    /// </summary>
    public static int EncodeCS_SHOP_GET_GOODSLIST_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_SHOP_GET_GOODSLIST_REQ value = (CS_SHOP_GET_GOODSLIST_REQ)msg;

        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_SHOP_GET_GOODSLIST_REQ(ref CNetData poNetData)
    {
        CS_SHOP_GET_GOODSLIST_REQ value = new CS_SHOP_GET_GOODSLIST_REQ();
        return value;
    }

    /// <summary>
    /// Element codec for one goods entry: the goods ID followed by the number. The goods list
    /// acknowledgement and the buy-goods acknowledgement both use it.
    /// </summary>
    public static int EncodeSGoodsInfo(CMessage msg, ref CNetData poNetData)
    {
        SGoodsInfo value = (SGoodsInfo)msg;

        if(poNetData.Add(value.m_GoodsId) == -1)
        {
            return -1;
        }
        if(poNetData.Add(value.m_Num) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSGoodsInfo(ref CNetData poNetData)
    {
        SGoodsInfo value = new SGoodsInfo();
        if(poNetData.Del(ref value.m_GoodsId) == -1)
        {
            return null;
        }
        if(poNetData.Del(ref value.m_Num) == -1)
        {
            return null;
        }
        return value;
    }

    /// <summary>
    /// Writes the count, then m_Count goods entries from m_GOODSINFOS. The count is capped at 100.
    /// </summary>
    public static int EncodeSC_SHOP_GET_GOODSLIST_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_SHOP_GET_GOODSLIST_ACK value = (SC_SHOP_GET_GOODSLIST_ACK)msg;

        if(poNetData.Add(value.m_Count) == -1)
        {
            return -1;
        }
        // A count outside 0..100 returns -1. A count of 0 writes only the count field.
        if(value.m_Count > 100 || value.m_Count < 0)
        {
            return -1;
        }
        for(int i = 0; i < 100; ++i)
        {
            if(i >= value.m_Count)
            {
                break;
            }
            EncodeSGoodsInfo(value.m_GOODSINFOS[i], ref poNetData);
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_SHOP_GET_GOODSLIST_ACK(ref CNetData poNetData)
    {
        SC_SHOP_GET_GOODSLIST_ACK value = new SC_SHOP_GET_GOODSLIST_ACK();
        // The decoder applies the same 0..100 check to the count it reads, so out-of-range input
        // from the buffer yields null rather than a loop beyond 100 slots.
        if(poNetData.Del(ref value.m_Count) == -1)
        {
            return null;
        }
        if(value.m_Count > 100 || value.m_Count < 0)
        {
            return null;
        }
        for(int i = 0; i < 100; ++i)
        {
            if(i >= value.m_Count)
            {
                break;
            }
            // Entries are decoded one after another into the object's array, in the same order the
            // encoder wrote them.
            value.m_GOODSINFOS[i] = (SGoodsInfo)DecodeSGoodsInfo(ref poNetData);
        }
        return value;
    }

    /// <summary>
    /// Writes the goods ID first and the requested count second. The decoder reads the same two
    /// fields in the same order.
    /// </summary>
    public static int EncodeCS_SHOP_BUY_GOODS_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_SHOP_BUY_GOODS_REQ value = (CS_SHOP_BUY_GOODS_REQ)msg;

        if(poNetData.Add(value.m_GoodsId) == -1)
        {
            return -1;
        }
        if(poNetData.Add(value.m_GoodsCount) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_SHOP_BUY_GOODS_REQ(ref CNetData poNetData)
    {
        CS_SHOP_BUY_GOODS_REQ value = new CS_SHOP_BUY_GOODS_REQ();
        if(poNetData.Del(ref value.m_GoodsId) == -1)
        {
            return null;
        }
        if(poNetData.Del(ref value.m_GoodsCount) == -1)
        {
            return null;
        }
        return value;
    }

    /// <summary>
    /// Writes the result, then m_ItemCount entries taken from m_TemplateID. Each element of
    /// m_TemplateID is encoded as an SGoodsInfo, that is, a goods ID and a number.
    /// </summary>
    public static int EncodeSC_SHOP_BUY_GOODS_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_SHOP_BUY_GOODS_ACK value = (SC_SHOP_BUY_GOODS_ACK)msg;

        if(poNetData.Add(value.m_Result) == -1)
        {
            return -1;
        }
        if(poNetData.Add(value.m_ItemCount) == -1)
        {
            return -1;
        }
        // The item count is capped at 100, like the other lists. Values outside 0..100 make the
        // method return -1.
        if(value.m_ItemCount > 100 || value.m_ItemCount < 0)
        {
            return -1;
        }
        for(int i = 0; i < 100; ++i)
        {
            if(i >= value.m_ItemCount)
            {
                break;
            }
            EncodeSGoodsInfo(value.m_TemplateID[i], ref poNetData);
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_SHOP_BUY_GOODS_ACK(ref CNetData poNetData)
    {
        SC_SHOP_BUY_GOODS_ACK value = new SC_SHOP_BUY_GOODS_ACK();
        if(poNetData.Del(ref value.m_Result) == -1)
        {
            return null;
        }
        if(poNetData.Del(ref value.m_ItemCount) == -1)
        {
            return null;
        }
        // The count read from the buffer is checked against 0..100 before the loop runs. A count
        // of 101, for example, returns null without reading any entry.
        if(value.m_ItemCount > 100 || value.m_ItemCount < 0)
        {
            return null;
        }
        for(int i = 0; i < 100; ++i)
        {
            if(i >= value.m_ItemCount)
            {
                break;
            }
            value.m_TemplateID[i] = (SGoodsInfo)DecodeSGoodsInfo(ref poNetData);
        }
        return value;
    }

    /// <summary>
    /// The secret goods request has no body.
    /// </summary>
    public static int EncodeCS_SHOP_SECRET_GOODS_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_SHOP_SECRET_GOODS_REQ value = (CS_SHOP_SECRET_GOODS_REQ)msg;

        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_SHOP_SECRET_GOODS_REQ(ref CNetData poNetData)
    {
        CS_SHOP_SECRET_GOODS_REQ value = new CS_SHOP_SECRET_GOODS_REQ();
        return value;
    }

    /// <summary>
    /// Element codec for one secret shop slot: the UID followed by the bought value.
    /// </summary>
    public static int EncodeSSecretItemInfo(CMessage msg, ref CNetData poNetData)
    {
        SSecretItemInfo value = (SSecretItemInfo)msg;

        if(poNetData.Add(value.m_UID) == -1)
        {
            return -1;
        }
        if(poNetData.Add(value.m_Bought) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSSecretItemInfo(ref CNetData poNetData)
    {
        SSecretItemInfo value = new SSecretItemInfo();
        if(poNetData.Del(ref value.m_UID) == -1)
        {
            return null;
        }
        if(poNetData.Del(ref value.m_Bought) == -1)
        {
            return null;
        }
        return value;
    }

    /// <summary>
    /// Writes the refresh remaining time, the free refresh count, and the item count, then the
    /// slots. This list has a cap of 6 rather than 100.
    /// </summary>
    public static int EncodeSC_SHOP_SECRET_GOODS_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_SHOP_SECRET_GOODS_ACK value = (SC_SHOP_SECRET_GOODS_ACK)msg;

        if(poNetData.Add(value.m_RefreshRemainTimeMS) == -1)
        {
            return -1;
        }
        if(poNetData.Add(value.m_FreeRefreshRemainCount) == -1)
        {
            return -1;
        }
        if(poNetData.Add(value.m_ItemCount) == -1)
        {
            return -1;
        }
        // Counts 0 through 6 pass the check. A count of 7, or any negative count, returns -1.
        if(value.m_ItemCount > 6 || value.m_ItemCount < 0)
        {
            return -1;
        }
        // The loop bound of 6 matches this message's cap. The break at m_ItemCount limits the
        // output to the slots actually filled.
        for(int i = 0; i < 6; ++i)
        {
            if(i >= value.m_ItemCount)
            {
                break;
            }
            EncodeSSecretItemInfo(value.m_SecretItems[i], ref poNetData);
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_SHOP_SECRET_GOODS_ACK(ref CNetData poNetData)
    {
        SC_SHOP_SECRET_GOODS_ACK value = new SC_SHOP_SECRET_GOODS_ACK();
        if(poNetData.Del(ref value.m_RefreshRemainTimeMS) == -1)
        {
            return null;
        }
        if(poNetData.Del(ref value.m_FreeRefreshRemainCount) == -1)
        {
            return null;
        }
        if(poNetData.Del(ref value.m_ItemCount) == -1)
        {
            return null;
        }
        // The decoder enforces the same cap of 6, so a count read from the buffer cannot send the
        // loop past the six slots it walks.
        if(value.m_ItemCount > 6 || value.m_ItemCount < 0)
        {
            return null;
        }
        for(int i = 0; i < 6; ++i)
        {
            if(i >= value.m_ItemCount)
            {
                break;
            }
            value.m_SecretItems[i] = (SSecretItemInfo)DecodeSSecretItemInfo(ref poNetData);
        }
        return value;
    }

    /// <summary>
    /// Carries a single UID and nothing else.
    /// </summary>
    public static int EncodeCS_SHOP_SECRET_BUY_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_SHOP_SECRET_BUY_REQ value = (CS_SHOP_SECRET_BUY_REQ)msg;

        if(poNetData.Add(value.m_UID) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_SHOP_SECRET_BUY_REQ(ref CNetData poNetData)
    {
        CS_SHOP_SECRET_BUY_REQ value = new CS_SHOP_SECRET_BUY_REQ();
        if(poNetData.Del(ref value.m_UID) == -1)
        {
            return null;
        }
        return value;
    }

    /// <summary>
    /// Writes the result first and the UID second.
    /// </summary>
    public static int EncodeSC_SHOP_SECRET_BUY_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_SHOP_SECRET_BUY_ACK value = (SC_SHOP_SECRET_BUY_ACK)msg;

        if(poNetData.Add(value.m_Result) == -1)
        {
            return -1;
        }
        if(poNetData.Add(value.m_UID) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_SHOP_SECRET_BUY_ACK(ref CNetData poNetData)
    {
        SC_SHOP_SECRET_BUY_ACK value = new SC_SHOP_SECRET_BUY_ACK();
        if(poNetData.Del(ref value.m_Result) == -1)
        {
            return null;
        }
        if(poNetData.Del(ref value.m_UID) == -1)
        {
            return null;
        }
        return value;
    }

    /// <summary>
    /// The refresh request has no body.
    /// </summary>
    public static int EncodeCS_SHOP_SECRET_REFRESH_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_SHOP_SECRET_REFRESH_REQ value = (CS_SHOP_SECRET_REFRESH_REQ)msg;

        return poNetData.GetDataLen();
    }
    public static CMessage DecodeCS_SHOP_SECRET_REFRESH_REQ(ref CNetData poNetData)
    {
        CS_SHOP_SECRET_REFRESH_REQ value = new CS_SHOP_SECRET_REFRESH_REQ();
        return value;
    }

    /// <summary>
    /// Writes the remaining time in milliseconds first and the notify state second.
    /// </summary>
    public static int EncodeSC_SHOP_SECRET_NTF(CMessage msg, ref CNetData poNetData)
    {
        SC_SHOP_SECRET_NTF value = (SC_SHOP_SECRET_NTF)msg;

        if(poNetData.Add(value.m_RemainTimeMS) == -1)
        {
            return -1;
        }
        if(poNetData.Add(value.m_NotifyState) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_SHOP_SECRET_NTF(ref CNetData poNetData)
    {
        SC_SHOP_SECRET_NTF value = new SC_SHOP_SECRET_NTF();
        if(poNetData.Del(ref value.m_RemainTimeMS) == -1)
        {
            return null;
        }
        if(poNetData.Del(ref value.m_NotifyState) == -1)
        {
            return null;
        }
        return value;
    }

    /// <summary>
    /// Writes the VIP level first and the GM level second.
    /// </summary>
    public static int EncodeSC_VIP_INFO_NTF(CMessage msg, ref CNetData poNetData)
    {
        SC_VIP_INFO_NTF value = (SC_VIP_INFO_NTF)msg;

        if(poNetData.Add(value.m_VIPLevel) == -1)
        {
            return -1;
        }
        if(poNetData.Add(value.m_GMLevel) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_VIP_INFO_NTF(ref CNetData poNetData)
    {
        SC_VIP_INFO_NTF value = new SC_VIP_INFO_NTF();
        if(poNetData.Del(ref value.m_VIPLevel) == -1)
        {
            return null;
        }
        if(poNetData.Del(ref value.m_GMLevel) == -1)
        {
            return null;
        }
        return value;
    }

    /// <summary>
    /// Writes the two counters first, then the SRPay structure through HeaderProto. The decoder
    /// reads the nested part last too, so it has to stay after the counters.
    /// </summary>
    public static int EncodeSC_VIP_RMBINFO_NTF(CMessage msg, ref CNetData poNetData)
    {
        SC_VIP_RMBINFO_NTF value = (SC_VIP_RMBINFO_NTF)msg;

        if(poNetData.Add(value.m_RMBCount) == -1)
        {
            return -1;
        }
        if(poNetData.Add(value.m_RMBSum) == -1)
        {
            return -1;
        }
        HeaderProto.EncodeSRPay(value.m_PayProductList, ref poNetData);
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_VIP_RMBINFO_NTF(ref CNetData poNetData)
    {
        SC_VIP_RMBINFO_NTF value = new SC_VIP_RMBINFO_NTF();
        if(poNetData.Del(ref value.m_RMBCount) == -1)
        {
            return null;
        }
        if(poNetData.Del(ref value.m_RMBSum) == -1)
        {
            return null;
        }
        // The result of DecodeSRPay is cast and stored directly. After the two counters, this
        // decoder has no further null checks of its own.
        value.m_PayProductList = (HeaderProto.SRPay)HeaderProto.DecodeSRPay(ref poNetData);
        return value;
    }

    /// <summary>
    /// Writes the month card count, capped at 0..100, then that many MonthCardInfo records, each
    /// encoded by HeaderProto.EncodeMonthCardInfo.
    /// </summary>
    public static int EncodeSC_VIP_MONTHCARD_NTF(CMessage msg, ref CNetData poNetData)
    {
        SC_VIP_MONTHCARD_NTF value = (SC_VIP_MONTHCARD_NTF)msg;

        if(poNetData.Add(value.m_MonthCardCount) == -1)
        {
            return -1;
        }
        // Any count outside 0..100 returns -1 before any MonthCardInfo record is written.
        if(value.m_MonthCardCount > 100 || value.m_MonthCardCount < 0)
        {
            return -1;
        }
        for(int i = 0; i < 100; ++i)
        {
            if(i >= value.m_MonthCardCount)
            {
                break;
            }
            HeaderProto.EncodeMonthCardInfo(value.m_MonthCardInfos[i], ref poNetData);
        }
        return poNetData.GetDataLen();
    }
    public static CMessage DecodeSC_VIP_MONTHCARD_NTF(ref CNetData poNetData)
    {
        SC_VIP_MONTHCARD_NTF value = new SC_VIP_MONTHCARD_NTF();
        if(poNetData.Del(ref value.m_MonthCardCount) == -1)
        {
            return null;
        }
        // The decoder applies the same 0..100 check to the count it reads. An out-of-range value
        // yields null before any record is read.
        if(value.m_MonthCardCount > 100 || value.m_MonthCardCount < 0)
        {
            return null;
        }
        for(int i = 0; i < 100; ++i)
        {
            if(i >= value.m_MonthCardCount)
            {
                break;
            }
            // Each record is decoded by HeaderProto and stored at its index. The break at
            // m_MonthCardCount leaves the remaining slots untouched.
            value.m_MonthCardInfos[i] = (HeaderProto.MonthCardInfo)HeaderProto.DecodeMonthCardInfo(ref poNetData);
        }
        return value;
    }

}
