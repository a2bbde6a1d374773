public partial class CliProto {
    /*----------FMTOWER_START----------*/
    // struct CS_FMTOWER_ENTERLEVEL_REQ {
    //     INT32 m_TowerID;
    //     INT32 m_BattleType;
    //     INT32 m_IsSaoDang;
    public static int EncodeCS_FMTOWER_ENTERLEVEL_REQ(CMessage msg, ref CNetData poNetData) {
      // The cast fails with an InvalidCastException if the caller passes a message of another
      // type, so whatever dispatches by message type must hand each encoder its own class.
      CS_FMTOWER_ENTERLEVEL_REQ self = (CS_FMTOWER_ENTERLEVEL_REQ)msg;
      // Each Add appends one field in declaration order; a -1 from Add stops encoding at once, and
      // the caller sees -1 instead of a length.
      if (poNetData.Add(self.m_TowerID) == -1) return -1;
      if (poNetData.Add(self.m_BattleType) == -1) return -1;
      if (poNetData.Add(self.m_IsSaoDang) == -1) return -1;
      // The result is the buffer's GetDataLen after all three fields are appended, not a count
      // that this method works out itself.
      return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads fields in exactly the order the encoder wrote them, because the wire format has no
    /// tags or names and only position tells fields apart.
    /// </summary>
    public static CMessage DecodeCS_FMTOWER_ENTERLEVEL_REQ(ref CNetData poNetData) {
      CS_FMTOWER_ENTERLEVEL_REQ msg = new CS_FMTOWER_ENTERLEVEL_REQ();
      // Del fills the field through ref and returns -1 on failure; the half-built message is then
      // dropped and null is returned, so callers must check for null.
      if (poNetData.Del(ref msg.m_TowerID) == -1) return null;
      if (poNetData.Del(ref msg.m_BattleType) == -1) return null;
      if (poNetData.Del(ref msg.m_IsSaoDang) == -1) return null;
      return msg;
    }
    // struct SC_FMTOWER_ENTERLEVEL_ACK {
    //     INT32 m_Result;
    //     INT32 m_LevelID;
    //     INT32 m_IsSaoDang;
    public static int EncodeSC_FMTOWER_ENTERLEVEL_ACK(CMessage msg, ref CNetData poNetData) {
      // Encodes the reply to the enter-level request as three INT32 values, in the same layout as
      // the request but with m_Result and m_LevelID first.
      SC_FMTOWER_ENTERLEVEL_ACK self = (SC_FMTOWER_ENTERLEVEL_ACK)msg;
      if (poNetData.Add(self.m_Result) == -1) return -1;
      if (poNetData.Add(self.m_LevelID) == -1) return -1;
      if (poNetData.Add(self.m_IsSaoDang) == -1) return -1;
      return poNetData.GetDataLen();
    }
    /// <summary>
    /// Mirrors EncodeSC_FMTOWER_ENTERLEVEL_ACK field for field; reordering either side would shift
    /// every later value.
    /// </summary>
    public static CMessage DecodeSC_FMTOWER_ENTERLEVEL_ACK(ref CNetData poNetData) {
      SC_FMTOWER_ENTERLEVEL_ACK msg = new SC_FMTOWER_ENTERLEVEL_ACK();
      if (poNetData.Del(ref msg.m_Result) == -1) return null;
      if (poNetData.Del(ref msg.m_LevelID) == -1) return null;
      if (poNetData.Del(ref msg.m_IsSaoDang) == -1) return null;
      return msg;
    }
    // struct CS_FMTOWER_RESULT_REQ {
    //     INT32 m_Result;
    //     INT32 m_TowerID;
    //     struct SUSEITEM m_UseItem;
    public static int EncodeCS_FMTOWER_RESULT_REQ(CMessage msg, ref CNetData poNetData) {
      // The nested SUSEITEM is written after the two INT32 values, so its bytes sit between the
      // scalars and the end of the message.
      CS_FMTOWER_RESULT_REQ self = (CS_FMTOWER_RESULT_REQ)msg;
      if (poNetData.Add(self.m_Result) == -1) return -1;
      if (poNetData.Add(self.m_TowerID) == -1) return -1;
      // The nested encoder appends straight into the same buffer through ref, so its fields flow
      // on after m_TowerID with no separate length prefix.
      HeaderProto.EncodeSUSEITEM(self.m_UseItem, ref poNetData);
      return poNetData.GetDataLen();
    }
    /// <summary>
    /// Decoding must call DecodeSUSEITEM at the same point the encoder called EncodeSUSEITEM, after
    /// m_Result and m_TowerID.
    /// </summary>
    public static CMessage DecodeCS_FMTOWER_RESULT_REQ(ref CNetData poNetData) {
      CS_FMTOWER_RESULT_REQ msg = new CS_FMTOWER_RESULT_REQ();
      if (poNetData.Del(ref msg.m_Result) == -1) return null;
      if (poNetData.Del(ref msg.m_TowerID) == -1) return null;
      // The nested decoder returns a CMessage, which is cast back to HeaderProto.SUSEITEM before
      // it is stored.
      msg.m_UseItem = (HeaderProto.SUSEITEM)HeaderProto.DecodeSUSEITEM(ref poNetData);
      return msg;
    }
    // struct SC_FMTOWER_RESULT_ACK {
    //     INT32 m_Result;
    //     struct SFMTowerBattleInfo m_Cur;
    //     INT32 m_IsSaoDang;
    //     INT32 m_CurGetStar;
    //     UINT32 m_FMMoney;
    //     struct SXITEMS m_Items;
    //     INT32 m_MoenySDCurCount;
    public static int EncodeSC_FMTOWER_RESULT_ACK(CMessage msg, ref CNetData poNetData) {
      // Mixes scalars and two nested structs; on the wire the order is m_Result, battle info,
      // m_IsSaoDang, m_CurGetStar, m_FMMoney, item list, m_MoenySDCurCount.
      SC_FMTOWER_RESULT_ACK self = (SC_FMTOWER_RESULT_ACK)msg;
      if (poNetData.Add(self.m_Result) == -1) return -1;
      // The nested battle info is written between m_Result and m_IsSaoDang, so the decoder has to
      // read it in that same place.
      HeaderProto.EncodeSFMTowerBattleInfo(self.m_Cur, ref poNetData);
      if (poNetData.Add(self.m_IsSaoDang) == -1) return -1;
      if (poNetData.Add(self.m_CurGetStar) == -1) return -1;
      // m_FMMoney is declared UINT32, and C# overload resolution picks the Add overload from the
      // field's declared type, so changing that type changes which Add runs.
      if (poNetData.Add(self.m_FMMoney) == -1) return -1;
      HeaderProto.EncodeSXITEMS(self.m_Items, ref poNetData);
      if (poNetData.Add(self.m_MoenySDCurCount) == -1) return -1;
      return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads the seven parts in the encoder's order; a failed Del on any scalar returns null, even
    /// after the nested structs have already been read.
    /// </summary>
    public static CMessage DecodeSC_FMTOWER_RESULT_ACK(ref CNetData poNetData) {
      SC_FMTOWER_RESULT_ACK msg = new SC_FMTOWER_RESULT_ACK();
      if (poNetData.Del(ref msg.m_Result) == -1) return null;
      // The battle-info decoder consumes its own bytes from the shared buffer, leaving the read
      // position at m_IsSaoDang.
      msg.m_Cur = (HeaderProto.SFMTowerBattleInfo)HeaderProto.DecodeSFMTowerBattleInfo(ref poNetData);
      if (poNetData.Del(ref msg.m_IsSaoDang) == -1) return null;
      if (poNetData.Del(ref msg.m_CurGetStar) == -1) return null;
      if (poNetData.Del(ref msg.m_FMMoney) == -1) return null;
      // The item list is decoded by HeaderProto, and its result is cast to SXITEMS before the
      // final scalar is read.
      msg.m_Items = (HeaderProto.SXITEMS)HeaderProto.DecodeSXITEMS(ref poNetData);
      // m_MoenySDCurCount is the last field, so it can only be read once every earlier part has
      // been consumed in order.
      if (poNetData.Del(ref msg.m_MoenySDCurCount) == -1) return null;
      return msg;
    }
    // struct CS_FMTOWER_FRESH_REQ {
    //     INT32 m_Result;
    public static int EncodeCS_FMTOWER_FRESH_REQ(CMessage msg, ref CNetData poNetData) {
      // Carries a single INT32; the same one-field pattern is used by the FRESH reply and by the
      // BUY_TIME request.
      CS_FMTOWER_FRESH_REQ self = (CS_FMTOWER_FRESH_REQ)msg;
      if (poNetData.Add(self.m_Result) == -1) return -1;
      return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads back the lone m_Result field; a failed Del gives null.
    /// </summary>
    public static CMessage DecodeCS_FMTOWER_FRESH_REQ(ref CNetData poNetData) {
      CS_FMTOWER_FRESH_REQ msg = new CS_FMTOWER_FRESH_REQ();
      if (poNetData.Del(ref msg.m_Result) == -1) return null;
      return msg;
    }
    // struct SC_FMTOWER_FRESH_ACK {
    //     INT32 m_Result;
    public static int EncodeSC_FMTOWER_FRESH_ACK(CMessage msg, ref CNetData poNetData) {
      // The reply uses the same one-field layout as CS_FMTOWER_FRESH_REQ, so only the message type
      // tells the two apart.
      SC_FMTOWER_FRESH_ACK self = (SC_FMTOWER_FRESH_ACK)msg;
      if (poNetData.Add(self.m_Result) == -1) return -1;
      return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads back the single m_Result written by EncodeSC_FMTOWER_FRESH_ACK.
    /// </summary>
    public static CMessage DecodeSC_FMTOWER_FRESH_ACK(ref CNetData poNetData) {
      SC_FMTOWER_FRESH_ACK msg = new SC_FMTOWER_FRESH_ACK();
      if (poNetData.Del(ref msg.m_Result) == -1) return null;
      return msg;
    }
    // struct CS_FMTOWER_BUY_TIME_REQ {
    //     INT32 m_BuyTimes;
    public static int EncodeCS_FMTOWER_BUY_TIME_REQ(CMessage msg, ref CNetData poNetData) {
      // Writes only m_BuyTimes; the reply carries the result and the counters.
      CS_FMTOWER_BUY_TIME_REQ self = (CS_FMTOWER_BUY_TIME_REQ)msg;
      if (poNetData.Add(self.m_BuyTimes) == -1) return -1;
      return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads back the single m_BuyTimes value.
    /// </summary>
    public static CMessage DecodeCS_FMTOWER_BUY_TIME_REQ(ref CNetData poNetData) {
      CS_FMTOWER_BUY_TIME_REQ msg = new CS_FMTOWER_BUY_TIME_REQ();
      if (poNetData.Del(ref msg.m_BuyTimes) == -1) return null;
      return msg;
    }
    // struct SC_FMTOWER_BUY_TIME_ACK {
    //     INT32 m_Result;
    //     INT32 m_BuyTimesLeft;
    //     INT32 m_AlreadyBuys;
    public static int EncodeSC_FMTOWER_BUY_TIME_ACK(CMessage msg, ref CNetData poNetData) {
      // Writes m_Result, m_BuyTimesLeft and m_AlreadyBuys in that order, each as an INT32.
      SC_FMTOWER_BUY_TIME_ACK self = (SC_FMTOWER_BUY_TIME_ACK)msg;
      if (poNetData.Add(self.m_Result) == -1) return -1;
      if (poNetData.Add(self.m_BuyTimesLeft) == -1) return -1;
      if (poNetData.Add(self.m_AlreadyBuys) == -1) return -1;
      return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads the three INT32 values in the encoder's order, stopping with null on the first
    /// failure.
    /// </summary>
    public static CMessage DecodeSC_FMTOWER_BUY_TIME_ACK(ref CNetData poNetData) {
      SC_FMTOWER_BUY_TIME_ACK msg = new SC_FMTOWER_BUY_TIME_ACK();
      if (poNetData.Del(ref msg.m_Result) == -1) return null;
      if (poNetData.Del(ref msg.m_BuyTimesLeft) == -1) return null;
      if (poNetData.Del(ref msg.m_AlreadyBuys) == -1) return null;
      return msg;
    }
    // struct CS_FMTOWER_STEP_NEXT_REQ {
    public static int EncodeCS_FMTOWER_STEP_NEXT_REQ(CMessage msg, ref CNetData poNetData) {
      // The message has no fields, but the cast still runs, so a message of the wrong type still
      // throws here.
      CS_FMTOWER_STEP_NEXT_REQ self = (CS_FMTOWER_STEP_NEXT_REQ)msg;
      // Nothing is appended, so the result is the buffer length as it stood before the call.
      return poNetData.GetDataLen();
    }
    /// <summary>
    /// Decoding consumes no bytes and never returns null, because there is no Del that could fail.
    /// </summary>
    public static CMessage DecodeCS_FMTOWER_STEP_NEXT_REQ(ref CNetData poNetData) {
      CS_FMTOWER_STEP_NEXT_REQ msg = new CS_FMTOWER_STEP_NEXT_REQ();
      // The fresh instance keeps whatever defaults its constructor sets.
      return msg;
    }
    // struct SC_FMTOWER_STEP_NEXT_ACK {
    //     INT32 m_Result;
    //     struct SFMTowerBattleInfo m_Cur;
    public static int EncodeSC_FMTOWER_STEP_NEXT_ACK(CMessage msg, ref CNetData poNetData) {
      // Writes m_Result and then the full nested battle-info struct; UNLOCK_ACK uses the same
      // layout.
      SC_FMTOWER_STEP_NEXT_ACK self = (SC_FMTOWER_STEP_NEXT_ACK)msg;
      if (poNetData.Add(self.m_Result) == -1) return -1;
      HeaderProto.EncodeSFMTowerBattleInfo(self.m_Cur, ref poNetData);
      return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads m_Result, then hands the buffer to the battle-info decoder for the rest.
    /// </summary>
    public static CMessage DecodeSC_FMTOWER_STEP_NEXT_ACK(ref CNetData poNetData) {
      SC_FMTOWER_STEP_NEXT_ACK msg = new SC_FMTOWER_STEP_NEXT_ACK();
      if (poNetData.Del(ref msg.m_Result) == -1) return null;
      // Unlike the scalar reads, this line has no -1 check; the nested decoder's result is cast
      // and stored directly.
      msg.m_Cur = (HeaderProto.SFMTowerBattleInfo)HeaderProto.DecodeSFMTowerBattleInfo(ref poNetData);
      return msg;
    }
    // struct CS_FMTOWER_UNLOCK_REQ {
    //     INT32 m_TowerID;
    public static int EncodeCS_FMTOWER_UNLOCK_REQ(CMessage msg, ref CNetData poNetData) {
      // Writes only the INT32 m_TowerID.
      CS_FMTOWER_UNLOCK_REQ self = (CS_FMTOWER_UNLOCK_REQ)msg;
      if (poNetData.Add(self.m_TowerID) == -1) return -1;
      return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads back the single m_TowerID.
    /// </summary>
    public static CMessage DecodeCS_FMTOWER_UNLOCK_REQ(ref CNetData poNetData) {
      CS_FMTOWER_UNLOCK_REQ msg = new CS_FMTOWER_UNLOCK_REQ();
      if (poNetData.Del(ref msg.m_TowerID) == -1) return null;
      return msg;
    }
    // struct SC_FMTOWER_UNLOCK_ACK {
    //     INT32 m_Result;
    //     struct SFMTowerBattleInfo m_Cur;
    public static int EncodeSC_FMTOWER_UNLOCK_ACK(CMessage msg, ref CNetData poNetData) {
      // Same wire layout as SC_FMTOWER_STEP_NEXT_ACK: an INT32 result followed by a battle-info
      // struct.
      SC_FMTOWER_UNLOCK_ACK self = (SC_FMTOWER_UNLOCK_ACK)msg;
      if (poNetData.Add(self.m_Result) == -1) return -1;
      HeaderProto.EncodeSFMTowerBattleInfo(self.m_Cur, ref poNetData);
      return poNetData.GetDataLen();
    }
    /// <summary>
    /// Mirrors the encoder by reading the INT32 result and then decoding the nested battle info.
    /// </summary>
    public static CMessage DecodeSC_FMTOWER_UNLOCK_ACK(ref CNetData poNetData) {
      SC_FMTOWER_UNLOCK_ACK msg = new SC_FMTOWER_UNLOCK_ACK();
      if (poNetData.Del(ref msg.m_Result) == -1) return null;
      msg.m_Cur = (HeaderProto.SFMTowerBattleInfo)HeaderProto.DecodeSFMTowerBattleInfo(ref poNetData);
      return msg;
    }
    /*-----------FMTOWER_END-----------*/
    /*----------COMMON_SHOP_START----------*/
    // struct SC_COMMON_SHOP_NTF {
    //     UINT32 m_ShopType;
    //     INT32 m_RemainTimeMS;
    //     UINT32 m_NotifyState;
    public static int EncodeSC_COMMON_SHOP_NTF(CMessage msg, ref CNetData poNetData) {
      // Writes the shop type, then m_RemainTimeMS, then the notify state; the middle field is
      // signed and the other two are unsigned.
      SC_COMMON_SHOP_NTF self = (SC_COMMON_SHOP_NTF)msg;
      if (poNetData.Add(self.m_ShopType) == -1) return -1;
      if (poNetData.Add(self.m_RemainTimeMS) == -1) return -1;
      if (poNetData.Add(self.m_NotifyState) == -1) return -1;
      return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads the three fields back in the encoder's order; null on any failed Del.
    /// </summary>
    public static CMessage DecodeSC_COMMON_SHOP_NTF(ref CNetData poNetData) {
      SC_COMMON_SHOP_NTF msg = new SC_COMMON_SHOP_NTF();
      if (poNetData.Del(ref msg.m_ShopType) == -1) return null;
      if (poNetData.Del(ref msg.m_RemainTimeMS) == -1) return null;
      if (poNetData.Del(ref msg.m_NotifyState) == -1) return null;
      return msg;
    }
    // struct CS_COMMON_SHOP_GOODS_REQ {
    //     UINT32 m_ShopType;
    public static int EncodeCS_COMMON_SHOP_GOODS_REQ(CMessage msg, ref CNetData poNetData) {
      // Writes only m_ShopType, the same one-field layout that CS_COMMON_SHOP_REFRESH_REQ uses.
      CS_COMMON_SHOP_GOODS_REQ self = (CS_COMMON_SHOP_GOODS_REQ)msg;
      if (poNetData.Add(self.m_ShopType) == -1) return -1;
      return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads back the single m_ShopType.
    /// </summary>
    public static CMessage DecodeCS_COMMON_SHOP_GOODS_REQ(ref CNetData poNetData) {
      CS_COMMON_SHOP_GOODS_REQ msg = new CS_COMMON_SHOP_GOODS_REQ();
      if (poNetData.Del(ref msg.m_ShopType) == -1) return null;
      return msg;
    }
    // struct SCommonItemInfo {
    //     UINT32 m_Pos;
    //     UINT32 m_UID;
    //     UINT32 m_Bought;
    public static int EncodeSCommonItemInfo(CMessage msg, ref CNetData poNetData) {
      // Encodes one shop entry as three UINT32 values; EncodeSC_COMMON_SHOP_GOODS_ACK calls it
      // once for each listed item.
      SCommonItemInfo self = (SCommonItemInfo)msg;
      if (poNetData.Add(self.m_Pos) == -1) return -1;
      if (poNetData.Add(self.m_UID) == -1) return -1;
      if (poNetData.Add(self.m_Bought) == -1) return -1;
      return poNetData.GetDataLen();
    }
    /// <summary>
    /// Decodes one entry; a failed Del returns null, and the caller's cast then stores that null in
    /// the array slot.
    /// </summary>
    public static CMessage DecodeSCommonItemInfo(ref CNetData poNetData) {
      SCommonItemInfo msg = new SCommonItemInfo();
      if (poNetData.Del(ref msg.m_Pos) == -1) return null;
      if (poNetData.Del(ref msg.m_UID) == -1) return null;
      if (poNetData.Del(ref msg.m_Bought) == -1) return null;
      return msg;
    }
    // struct SC_COMMON_SHOP_GOODS_ACK {
    //     UINT32 m_ShopType;
    //     UINT32 m_NotifyState;
    //     INT32 m_Result;
    //     INT32 m_RefreshRemainTimeMS;
    //     UINT32 m_RefreshedCount;
    //     UINT32 m_ItemCount;
    //     struct SCommonItemInfo m_SecretItems[MAX_MONSTER_IN_LEVEL];
    public static int EncodeSC_COMMON_SHOP_GOODS_ACK(CMessage msg, ref CNetData poNetData) {
      // Writes six header scalars, ending with m_ItemCount, then exactly m_ItemCount entries, so
      // the decoder can tell from the count how many entries follow.
      SC_COMMON_SHOP_GOODS_ACK self = (SC_COMMON_SHOP_GOODS_ACK)msg;
      if (poNetData.Add(self.m_ShopType) == -1) return -1;
      if (poNetData.Add(self.m_NotifyState) == -1) return -1;
      if (poNetData.Add(self.m_Result) == -1) return -1;
      if (poNetData.Add(self.m_RefreshRemainTimeMS) == -1) return -1;
      if (poNetData.Add(self.m_RefreshedCount) == -1) return -1;
      // The count is written before the entries, because the decoder needs it to know how many
      // SCommonItemInfo records to read.
      if (poNetData.Add(self.m_ItemCount) == -1) return -1;
      // Counts above MAX_MONSTER_IN_LEVEL abort with -1, which keeps the loop within the bounds of
      // m_SecretItems.
      if (self.m_ItemCount > MAX_MONSTER_IN_LEVEL || self.m_ItemCount < 0) return -1;
      // The loop ends at whichever comes first, the count or MAX_MONSTER_IN_LEVEL; for m_ItemCount
      // = 3 it encodes slots 0, 1 and 2 and leaves the rest of the array unsent.
      for (int v1 = 0; v1 < MAX_MONSTER_IN_LEVEL; ++v1) {
        // Breaking at the count means slots past it never reach the wire, so their contents are
        // ignored.
        if (v1 >= self.m_ItemCount) break;
        EncodeSCommonItemInfo(self.m_SecretItems[v1], ref poNetData);
      }
      return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads the six header scalars, checks the count, then reads that many entries into the front
    /// of m_SecretItems.
    /// </summary>
    public static CMessage DecodeSC_COMMON_SHOP_GOODS_ACK(ref CNetData poNetData) {
      SC_COMMON_SHOP_GOODS_ACK msg = new SC_COMMON_SHOP_GOODS_ACK();
      if (poNetData.Del(ref msg.m_ShopType) == -1) return null;
      if (poNetData.Del(ref msg.m_NotifyState) == -1) return null;
      if (poNetData.Del(ref msg.m_Result) == -1) return null;
      if (poNetData.Del(ref msg.m_RefreshRemainTimeMS) == -1) return null;
      if (poNetData.Del(ref msg.m_RefreshedCount) == -1) return null;
      // m_ItemCount must be read before any entry, because it sets how many entries the loop
      // consumes.
      if (poNetData.Del(ref msg.m_ItemCount) == -1) return null;
      // The same range check as the encoder: a count above MAX_MONSTER_IN_LEVEL returns null
      // before any entry is read.
      if (msg.m_ItemCount > MAX_MONSTER_IN_LEVEL || msg.m_ItemCount < 0) return null;
      for (int v1 = 0; v1 < MAX_MONSTER_IN_LEVEL; ++v1) {
        if (v1 >= msg.m_ItemCount) break;
        // Each call consumes one entry's three UINT32 values; for a count of 2, only slots 0 and 1
        // are assigned.
        msg.m_SecretItems[v1] = (SCommonItemInfo)DecodeSCommonItemInfo(ref poNetData);
      }
      // Slots at or past m_ItemCount keep whatever the constructor put there, so readers should
      // stop at the count.
      return msg;
    }
    // struct CS_COMMON_SHOP_BUY_REQ {
    //     UINT32 m_ShopType;
    //     UINT32 m_UID;
    //     UINT32 m_Count;
    //     UINT32 m_Pos;
    //     UINT32 m_ExtraData;
    public static int EncodeCS_COMMON_SHOP_BUY_REQ(CMessage msg, ref CNetData poNetData) {
      // Writes five UINT32 values: shop type, m_UID, m_Count, m_Pos and m_ExtraData.
      CS_COMMON_SHOP_BUY_REQ self = (CS_COMMON_SHOP_BUY_REQ)msg;
      if (poNetData.Add(self.m_ShopType) == -1) return -1;
      if (poNetData.Add(self.m_UID) == -1) return -1;
      if (poNetData.Add(self.m_Count) == -1) return -1;
      if (poNetData.Add(self.m_Pos) == -1) return -1;
      if (poNetData.Add(self.m_ExtraData) == -1) return -1;
      return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads the five UINT32 values in the same order; null on the first failed Del.
    /// </summary>
    public static CMessage DecodeCS_COMMON_SHOP_BUY_REQ(ref CNetData poNetData) {
      CS_COMMON_SHOP_BUY_REQ msg = new CS_COMMON_SHOP_BUY_REQ();
      if (poNetData.Del(ref msg.m_ShopType) == -1) return null;
      if (poNetData.Del(ref msg.m_UID) == -1) return null;
      if (poNetData.Del(ref msg.m_Count) == -1) return null;
      if (poNetData.Del(ref msg.m_Pos) == -1) return null;
      if (poNetData.Del(ref msg.m_ExtraData) == -1) return null;
      return msg;
    }
    // struct SC_COMMON_SHOP_BUY_ACK {
    //     UINT32 m_ShopType;
    //     INT32 m_Result;
    //     UINT32 m_UID;
    //     UINT32 m_Count;
    //     UINT32 m_Pos;
    //     UINT32 m_ExtraData;
    //     struct SXITEMS m_Items;
    //     UINT32 m_Bought;
    public static int EncodeSC_COMMON_SHOP_BUY_ACK(CMessage msg, ref CNetData poNetData) {
      // Echoes the request's fields with m_Result inserted second, then appends an item list and
      // finally m_Bought.
      SC_COMMON_SHOP_BUY_ACK self = (SC_COMMON_SHOP_BUY_ACK)msg;
      if (poNetData.Add(self.m_ShopType) == -1) return -1;
      if (poNetData.Add(self.m_Result) == -1) return -1;
      if (poNetData.Add(self.m_UID) == -1) return -1;
      if (poNetData.Add(self.m_Count) == -1) return -1;
      if (poNetData.Add(self.m_Pos) == -1) return -1;
      if (poNetData.Add(self.m_ExtraData) == -1) return -1;
      // The item list sits between m_ExtraData and m_Bought, so m_Bought can only be read after
      // the whole list has been consumed.
      HeaderProto.EncodeSXITEMS(self.m_Items, ref poNetData);
      if (poNetData.Add(self.m_Bought) == -1) return -1;
      return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads six scalars, the nested item list and m_Bought, in the order the encoder wrote them.
    /// </summary>
    public static CMessage DecodeSC_COMMON_SHOP_BUY_ACK(ref CNetData poNetData) {
      SC_COMMON_SHOP_BUY_ACK msg = new SC_COMMON_SHOP_BUY_ACK();
      if (poNetData.Del(ref msg.m_ShopType) == -1) return null;
      if (poNetData.Del(ref msg.m_Result) == -1) return null;
      if (poNetData.Del(ref msg.m_UID) == -1) return null;
      if (poNetData.Del(ref msg.m_Count) == -1) return null;
      if (poNetData.Del(ref msg.m_Pos) == -1) return null;
      if (poNetData.Del(ref msg.m_ExtraData) == -1) return null;
      // The nested list decoder advances the shared buffer past the items, leaving the read
      // position at m_Bought.
      msg.m_Items = (HeaderProto.SXITEMS)HeaderProto.DecodeSXITEMS(ref poNetData);
      if (poNetData.Del(ref msg.m_Bought) == -1) return null;
      return msg;
    }
    // struct CS_COMMON_SHOP_REFRESH_REQ {
    //     UINT32 m_ShopType;
    public static int EncodeCS_COMMON_SHOP_REFRESH_REQ(CMessage msg, ref CNetData poNetData) {
      // Writes only m_ShopType.
      CS_COMMON_SHOP_REFRESH_REQ self = (CS_COMMON_SHOP_REFRESH_REQ)msg;
      if (poNetData.Add(self.m_ShopType) == -1) return -1;
      return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads back the single m_ShopType.
    /// </summary>
    public static CMessage DecodeCS_COMMON_SHOP_REFRESH_REQ(ref CNetData poNetData) {
      CS_COMMON_SHOP_REFRESH_REQ msg = new CS_COMMON_SHOP_REFRESH_REQ();
      if (poNetData.Del(ref msg.m_ShopType) == -1) return null;
      return msg;
    }
    /*-----------COMMON_SHOP_END-----------*/
    /*----------GM_OPERATE_START----------*/
    // struct SC_TEAM_BROADCAST_NTF {
    //     INT32 m_Type;
    //     INT32 m_SceneID;
    //     INT32 m_TeamID;
    //     INT32 m_Count;
    //     struct SRoleRsServerInfo m_Teams[15];
    public static int EncodeSC_TEAM_BROADCAST_NTF(CMessage msg, ref CNetData poNetData) {
      // Writes four INT32 header values, then m_Count role entries, with a hard limit of 15
      // entries.
      SC_TEAM_BROADCAST_NTF self = (SC_TEAM_BROADCAST_NTF)msg;
      if (poNetData.Add(self.m_Type) == -1) return -1;
      if (poNetData.Add(self.m_SceneID) == -1) return -1;
      if (poNetData.Add(self.m_TeamID) == -1) return -1;
      // m_Count goes out before the entries, so the decoder knows how many SRoleRsServerInfo
      // records to read.
      if (poNetData.Add(self.m_Count) == -1) return -1;
      // Accepts counts from 0 to 15; 16 or more returns -1, and 0 sends only the four header
      // values.
      if (self.m_Count > 15 || self.m_Count < 0) return -1;
      // The loop runs for the smaller of m_Count and 15; with m_Count = 4 it writes m_Teams[0] to
      // m_Teams[3].
      for (int v1 = 0; v1 < 15; ++v1) {
        if (v1 >= self.m_Count) break;
        HeaderProto.EncodeSRoleRsServerInfo(self.m_Teams[v1], ref poNetData);
      }
      return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads the four header values, range-checks m_Count against 15, then decodes that many role
    /// entries.
    /// </summary>
    public static CMessage DecodeSC_TEAM_BROADCAST_NTF(ref CNetData poNetData) {
      SC_TEAM_BROADCAST_NTF msg = new SC_TEAM_BROADCAST_NTF();
      if (poNetData.Del(ref msg.m_Type) == -1) return null;
      if (poNetData.Del(ref msg.m_SceneID) == -1) return null;
      if (poNetData.Del(ref msg.m_TeamID) == -1) return null;
      if (poNetData.Del(ref msg.m_Count) == -1) return null;
      // A count outside 0 to 15 yields null, which keeps the loop inside the 15-slot m_Teams
      // array.
      if (msg.m_Count > 15 || msg.m_Count < 0) return null;
      for (int v1 = 0; v1 < 15; ++v1) {
        if (v1 >= msg.m_Count) break;
        // Only the first m_Count slots are assigned; later slots keep their constructed values.
        msg.m_Teams[v1] = (HeaderProto.SRoleRsServerInfo)HeaderProto.DecodeSRoleRsServerInfo(ref poNetData);
      }
      return msg;
    }
    // struct SC_TEAM_ENTER_NTF {
    //     INT32 m_Type;
    //     INT32 m_SceneID;
    //     INT32 m_TeamID;
    public static int EncodeSC_TEAM_ENTER_NTF(CMessage msg, ref CNetData poNetData) {
      // Writes three INT32 values; the leave notice uses the same layout.
      SC_TEAM_ENTER_NTF self = (SC_TEAM_ENTER_NTF)msg;
      if (poNetData.Add(self.m_Type) == -1) return -1;
      if (poNetData.Add(self.m_SceneID) == -1) return -1;
      if (poNetData.Add(self.m_TeamID) == -1) return -1;
      return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads back m_Type, m_SceneID and m_TeamID in order.
    /// </summary>
    public static CMessage DecodeSC_TEAM_ENTER_NTF(ref CNetData poNetData) {
      SC_TEAM_ENTER_NTF msg = new SC_TEAM_ENTER_NTF();
      if (poNetData.Del(ref msg.m_Type) == -1) return null;
      if (poNetData.Del(ref msg.m_SceneID) == -1) return null;
      if (poNetData.Del(ref msg.m_TeamID) == -1) return null;
      return msg;
    }
    // struct SC_TEAM_LEAVE_NTF {
    //     INT32 m_Type;
    //     INT32 m_SceneID;
    //     INT32 m_TeamID;
    public static int EncodeSC_TEAM_LEAVE_NTF(CMessage msg, ref CNetData poNetData) {
      // Same three-INT32 layout as SC_TEAM_ENTER_NTF; only the message type tells them apart.
      SC_TEAM_LEAVE_NTF self = (SC_TEAM_LEAVE_NTF)msg;
      if (poNetData.Add(self.m_Type) == -1) return -1;
      if (poNetData.Add(self.m_SceneID) == -1) return -1;
      if (poNetData.Add(self.m_TeamID) == -1) return -1;
      return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads the three INT32 values back in the encoder's order.
    /// </summary>
    public static CMessage DecodeSC_TEAM_LEAVE_NTF(ref CNetData poNetData) {
      SC_TEAM_LEAVE_NTF msg = new SC_TEAM_LEAVE_NTF();
      if (poNetData.Del(ref msg.m_Type) == -1) return null;
      if (poNetData.Del(ref msg.m_SceneID) == -1) return null;
      if (poNetData.Del(ref msg.m_TeamID) == -1) return null;
      return msg;
    }
    // struct CS_TEAM_KICK_RPT {
    //     INT32 m_Type;
    //     INT32 m_SceneID;
    //     INT32 m_TeamID;
    //     INT32 m_RoleDBID;
    public static int EncodeCS_TEAM_KICK_RPT(CMessage msg, ref CNetData poNetData) {
      // Adds m_RoleDBID after the type, scene and team values shared with the enter and leave
      // notices.
      CS_TEAM_KICK_RPT self = (CS_TEAM_KICK_RPT)msg;
      if (poNetData.Add(self.m_Type) == -1) return -1;
      if (poNetData.Add(self.m_SceneID) == -1) return -1;
      if (poNetData.Add(self.m_TeamID) == -1) return -1;
      if (poNetData.Add(self.m_RoleDBID) == -1) return -1;
      return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads the four INT32 values back in the encoder's order.
    /// </summary>
    public static CMessage DecodeCS_TEAM_KICK_RPT(ref CNetData poNetData) {
      CS_TEAM_KICK_RPT msg = new CS_TEAM_KICK_RPT();
      if (poNetData.Del(ref msg.m_Type) == -1) return null;
      if (poNetData.Del(ref msg.m_SceneID) == -1) return null;
      if (poNetData.Del(ref msg.m_TeamID) == -1) return null;
      if (poNetData.Del(ref msg.m_RoleDBID) == -1) return null;
      return msg;
    }
    // struct CS_TEAM2_LIST_REQ {
    //     INT32 m_Type;
    //     INT32 m_SceneID;
    public static int EncodeCS_TEAM2_LIST_REQ(CMessage msg, ref CNetData poNetData) {
      // Writes m_Type and m_SceneID, the same layout as CS_TEAM_CREATE_REQ.
      CS_TEAM2_LIST_REQ self = (CS_TEAM2_LIST_REQ)msg;
      if (poNetData.Add(self.m_Type) == -1) return -1;
      if (poNetData.Add(self.m_SceneID) == -1) return -1;
      return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads back m_Type and m_SceneID.
    /// </summary>
    public static CMessage DecodeCS_TEAM2_LIST_REQ(ref CNetData poNetData) {
      CS_TEAM2_LIST_REQ msg = new CS_TEAM2_LIST_REQ();
      if (poNetData.Del(ref msg.m_Type) == -1) return null;
      if (poNetData.Del(ref msg.m_SceneID) == -1) return null;
      return msg;
    }
    // struct SC_TEAM_BROADCAST_NTF_PKG {
    //     INT32 m_Type;
    //     struct SC_TEAM_BROADCAST_NTF m_Team;
    public static int EncodeSC_TEAM_BROADCAST_NTF_PKG(CMessage msg, ref CNetData poNetData) {
      // Wraps a full broadcast notice behind its own m_Type, so the wire carries two type values:
      // this one, then the inner notice's.
      SC_TEAM_BROADCAST_NTF_PKG self = (SC_TEAM_BROADCAST_NTF_PKG)msg;
      if (poNetData.Add(self.m_Type) == -1) return -1;
      // The inner encoder applies its own 0 to 15 limit, and its return value is not checked here.
      EncodeSC_TEAM_BROADCAST_NTF(self.m_Team, ref poNetData);
      return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads the outer m_Type, then decodes the embedded broadcast notice from the bytes that
    /// follow.
    /// </summary>
    public static CMessage DecodeSC_TEAM_BROADCAST_NTF_PKG(ref CNetData poNetData) {
      SC_TEAM_BROADCAST_NTF_PKG msg = new SC_TEAM_BROADCAST_NTF_PKG();
      if (poNetData.Del(ref msg.m_Type) == -1) return null;
      // If the inner decoder returns null, the cast stores null in m_Team and this method still
      // returns the package.
      msg.m_Team = (SC_TEAM_BROADCAST_NTF)DecodeSC_TEAM_BROADCAST_NTF(ref poNetData);
      return msg;
    }
    // struct SC_TEAM2_LIST_ACK {
    //     INT32 m_Type;
    //     INT32 m_Count;
    //     struct SC_TEAM_BROADCAST_NTF_PKG m_Teams[MAX_GM_OPERATE_COUNT];
    public static int EncodeSC_TEAM2_LIST_ACK(CMessage msg, ref CNetData poNetData) {
      // Writes m_Type and m_Count, then m_Count packages, each of which carries up to 15 role
      // entries of its own.
      SC_TEAM2_LIST_ACK self = (SC_TEAM2_LIST_ACK)msg;
      if (poNetData.Add(self.m_Type) == -1) return -1;
      if (poNetData.Add(self.m_Count) == -1) return -1;
      // Counts above MAX_GM_OPERATE_COUNT return -1 before any package is written.
      if (self.m_Count > MAX_GM_OPERATE_COUNT || self.m_Count < 0) return -1;
      // The loop stops at m_Count; with m_Count = 2 it encodes m_Teams[0] and m_Teams[1], whose
      // sizes depend on their own inner counts.
      for (int v1 = 0; v1 < MAX_GM_OPERATE_COUNT; ++v1) {
        if (v1 >= self.m_Count) break;
        EncodeSC_TEAM_BROADCAST_NTF_PKG(self.m_Teams[v1], ref poNetData);
      }
      return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads m_Type and m_Count, checks the count, then decodes that many packages one after
    /// another.
    /// </summary>
    public static CMessage DecodeSC_TEAM2_LIST_ACK(ref CNetData poNetData) {
      SC_TEAM2_LIST_ACK msg = new SC_TEAM2_LIST_ACK();
      if (poNetData.Del(ref msg.m_Type) == -1) return null;
      if (poNetData.Del(ref msg.m_Count) == -1) return null;
      // The same bound as the encoder: a count above MAX_GM_OPERATE_COUNT returns null.
      if (msg.m_Count > MAX_GM_OPERATE_COUNT || msg.m_Count < 0) return null;
      for (int v1 = 0; v1 < MAX_GM_OPERATE_COUNT; ++v1) {
        if (v1 >= msg.m_Count) break;
        // Each package consumes a variable number of bytes, set by its inner m_Count, so the
        // packages must be read strictly in sequence.
        msg.m_Teams[v1] = (SC_TEAM_BROADCAST_NTF_PKG)DecodeSC_TEAM_BROADCAST_NTF_PKG(ref poNetData);
      }
      return msg;
    }
    // struct SC_TEAM_MATCH_NTF {
    //     INT32 m_Type;
    //     INT32 m_MatchState;
    public static int EncodeSC_TEAM_MATCH_NTF(CMessage msg, ref CNetData poNetData) {
      // Writes m_Type and m_MatchState as two INT32 values.
      SC_TEAM_MATCH_NTF self = (SC_TEAM_MATCH_NTF)msg;
      if (poNetData.Add(self.m_Type) == -1) return -1;
      if (poNetData.Add(self.m_MatchState) == -1) return -1;
      return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads back m_Type and m_MatchState in order.
    /// </summary>
    public static CMessage DecodeSC_TEAM_MATCH_NTF(ref CNetData poNetData) {
      SC_TEAM_MATCH_NTF msg = new SC_TEAM_MATCH_NTF();
      if (poNetData.Del(ref msg.m_Type) == -1) return null;
      if (poNetData.Del(ref msg.m_MatchState) == -1) return null;
      return msg;
    }
    // struct CS_TEAM_CREATE_REQ {
    //     INT32 m_Type;
    //     INT32 m_SceneID;
    public static int EncodeCS_TEAM_CREATE_REQ(CMessage msg, ref CNetData poNetData) {
      // Writes m_Type and m_SceneID, the same two-field layout as CS_TEAM2_LIST_REQ.
      CS_TEAM_CREATE_REQ self = (CS_TEAM_CREATE_REQ)msg;
      if (poNetData.Add(self.m_Type) == -1) return -1;
      if (poNetData.Add(self.m_SceneID) == -1) return -1;
      return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads back m_Type and m_SceneID.
    /// </summary>
    public static CMessage DecodeCS_TEAM_CREATE_REQ(ref CNetData poNetData) {
      CS_TEAM_CREATE_REQ msg = new CS_TEAM_CREATE_REQ();
      if (poNetData.Del(ref msg.m_Type) == -1) return null;
      if (poNetData.Del(ref msg.m_SceneID) == -1) return null;
      return msg;
    }
    // struct CS_TEAM_ENTER_REQ {
    //     INT32 m_Type;
    //     INT32 m_TeamID;
    public static int EncodeCS_TEAM_ENTER_REQ(CMessage msg, ref CNetData poNetData) {
      // Writes m_Type followed by m_TeamID, so the second value on the wire is a team id rather
      // than the scene id that the create request sends.
      CS_TEAM_ENTER_REQ self = (CS_TEAM_ENTER_REQ)msg;
      if (poNetData.Add(self.m_Type) == -1) return -1;
      // The result is the buffer's GetDataLen after both INT32 values are appended.
      if (poNetData.Add(self.m_TeamID) == -1) return -1;
      return poNetData.GetDataLen();
    }
    /*-----------GM_OPERATE_END-----------*/
}
