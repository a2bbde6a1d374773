public partial class CliProto
{
 /// <summary>
 /// Like every HeaderProto-backed decoder in this class, this builds an empty message and has
 /// HeaderProto read the nested struct from poNetData. The buffer is passed by ref so that reader
 /// can advance the shared buffer for whatever is decoded next. If the reader returns null or an
 /// object of another type, the `as` cast stores null. The message is returned either way, so a
 /// caller must check m_GainMineReq and not only the return value.
 /// </summary>
 public static CMessage DecodeCS_GUILD_GAIN_MINE_REQ(ref CNetData poNetData)
 {
  CS_GUILD_GAIN_MINE_REQ poData = new CS_GUILD_GAIN_MINE_REQ();
  poData.m_GainMineReq = HeaderProto.DecodeSGainMineReq(ref poNetData) as HeaderProto.SGainMineReq;
  return poData;
 }


 /// <summary>
 /// Mirror of EncodeSC_GUILD_GAIN_MINE_ACK. This must consume exactly the bytes
 /// HeaderProto.EncodeSGainMineAck wrote, or anything after it in the buffer is read out of
 /// alignment.
 /// </summary>
 public static CMessage DecodeSC_GUILD_GAIN_MINE_ACK(ref CNetData poNetData)
 {
  SC_GUILD_GAIN_MINE_ACK poData = new SC_GUILD_GAIN_MINE_ACK();
  poData.m_GainMineAck = HeaderProto.DecodeSGainMineAck(ref poNetData) as HeaderProto.SGainMineAck;
  return poData;
 }


 public static CMessage DecodeCS_GUILD_TROOP_PET_REQ(ref CNetData poNetData)
 {
  CS_GUILD_TROOP_PET_REQ poData = new CS_GUILD_TROOP_PET_REQ();
  poData.m_TroopPetReq = HeaderProto.DecodeSTroopPetReq(ref poNetData) as HeaderProto.STroopPetReq;
  return poData;
 }


 /// <summary>
 /// Request and acknowledgement use different struct types. Calling DecodeSTroopPetReq here instead
 /// would leave m_TroopPetAck null through the `as` cast, unless that reader happened to return an
 /// STroopPetAck.
 /// </summary>
 public static CMessage DecodeSC_GUILD_TROOP_PET_ACK(ref CNetData poNetData)
 {
  SC_GUILD_TROOP_PET_ACK poData = new SC_GUILD_TROOP_PET_ACK();
  poData.m_TroopPetAck = HeaderProto.DecodeSTroopPetAck(ref poNetData) as HeaderProto.STroopPetAck;
  return poData;
 }


 public static CMessage DecodeCS_GUILD_RETREAT_PET_REQ(ref CNetData poNetData)
 {
  CS_GUILD_RETREAT_PET_REQ poData = new CS_GUILD_RETREAT_PET_REQ();
  poData.m_RetreatPetReq = HeaderProto.DecodeSRetreatPetReq(ref poNetData) as HeaderProto.SRetreatPetReq;
  return poData;
 }


 public static CMessage DecodeSC_GUILD_RETREAT_PET_ACK(ref CNetData poNetData)
 {
  SC_GUILD_RETREAT_PET_ACK poData = new SC_GUILD_RETREAT_PET_ACK();
  poData.m_RetreatPetAck = HeaderProto.DecodeSRetreatPetAck(ref poNetData) as HeaderProto.SRetreatPetAck;
  return poData;
 }


 /// <summary>
 /// The search messages follow the same one-struct pattern. The payload type fixes which
 /// HeaderProto reader applies, and the field stays null if the returned object is not an
 /// SSearchEnemyReq.
 /// </summary>
 public static CMessage DecodeCS_GUILD_SEARCH_ENEMY_REQ(ref CNetData poNetData)
 {
  CS_GUILD_SEARCH_ENEMY_REQ poData = new CS_GUILD_SEARCH_ENEMY_REQ();
  poData.m_SearchEnemyReq = HeaderProto.DecodeSSearchEnemyReq(ref poNetData) as HeaderProto.SSearchEnemyReq;
  return poData;
 }


 public static CMessage DecodeSC_GUILD_SEARCH_ENEMY_ACK(ref CNetData poNetData)
 {
  SC_GUILD_SEARCH_ENEMY_ACK poData = new SC_GUILD_SEARCH_ENEMY_ACK();
  poData.m_SearchEnemyAck = HeaderProto.DecodeSSearchEnemyAck(ref poNetData) as HeaderProto.SSearchEnemyAck;
  return poData;
 }


 public static CMessage DecodeCS_GUILD_PIRATE_MINE_REQ(ref CNetData poNetData)
 {
  CS_GUILD_PIRATE_MINE_REQ poData = new CS_GUILD_PIRATE_MINE_REQ();
  poData.m_PirateMineReq = HeaderProto.DecodeSPirateMineReq(ref poNetData) as HeaderProto.SPirateMineReq;
  return poData;
 }


 public static CMessage DecodeSC_GUILD_PIRATE_MINE_ACK(ref CNetData poNetData)
 {
  SC_GUILD_PIRATE_MINE_ACK poData = new SC_GUILD_PIRATE_MINE_ACK();
  poData.m_PirateMineAck = HeaderProto.DecodeSPirateMineAck(ref poNetData) as HeaderProto.SPirateMineAck;
  return poData;
 }


 /// <summary>
 /// The message class keeps the RESULE spelling while its payload is SPirateMineResultReq. Both
 /// names must be used exactly as they stand wherever this decoder is referenced.
 /// </summary>
 public static CMessage DecodeCS_GUILD_PIRATE_MINE_RESULE_REQ(ref CNetData poNetData)
 {
  CS_GUILD_PIRATE_MINE_RESULE_REQ poData = new CS_GUILD_PIRATE_MINE_RESULE_REQ();
  poData.m_PirateMineResultReq = HeaderProto.DecodeSPirateMineResultReq(ref poNetData) as HeaderProto.SPirateMineResultReq;
  return poData;
 }


 /// <summary>
 /// A notification rather than an acknowledgement, but decoded the same way: one nested struct,
 /// with no length or type check at this level.
 /// </summary>
 public static CMessage DecodeSC_GUILD_PIRATE_MINE_RESULT_NTF(ref CNetData poNetData)
 {
  SC_GUILD_PIRATE_MINE_RESULT_NTF poData = new SC_GUILD_PIRATE_MINE_RESULT_NTF();
  poData.m_PirateMineResultNtf = HeaderProto.DecodeSPirateMineResultNtf(ref poNetData) as HeaderProto.SPirateMineResultNtf;
  return poData;
 }


 public static CMessage DecodeCS_GUILD_PIRATE_MINE_BUY_TIMES_REQ(ref CNetData poNetData)
 {
  CS_GUILD_PIRATE_MINE_BUY_TIMES_REQ poData = new CS_GUILD_PIRATE_MINE_BUY_TIMES_REQ();
  poData.m_PirateMineBuyTimesReq = HeaderProto.DecodeSPirateMineBuyTimesReq(ref poNetData) as HeaderProto.SPirateMineBuyTimesReq;
  return poData;
 }


 public static CMessage DecodeSC_GUILD_PIRATE_MINE_BUY_TIMES_ACK(ref CNetData poNetData)
 {
  SC_GUILD_PIRATE_MINE_BUY_TIMES_ACK poData = new SC_GUILD_PIRATE_MINE_BUY_TIMES_ACK();
  poData.m_PirateMineBuyTimesAck = HeaderProto.DecodeSPirateMineBuyTimesAck(ref poNetData) as HeaderProto.SPirateMineBuyTimesAck;
  return poData;
 }


 public static CMessage DecodeCS_GUILD_GET_MINE_LOG_REQ(ref CNetData poNetData)
 {
  CS_GUILD_GET_MINE_LOG_REQ poData = new CS_GUILD_GET_MINE_LOG_REQ();
  poData.m_GetMineLogReq = HeaderProto.DecodeSGetMineLogReq(ref poNetData) as HeaderProto.SGetMineLogReq;
  return poData;
 }


 public static CMessage DecodeSC_GUILD_GET_MINE_LOG_NTF(ref CNetData poNetData)
 {
  SC_GUILD_GET_MINE_LOG_NTF poData = new SC_GUILD_GET_MINE_LOG_NTF();
  poData.m_GetMineLogNtf = HeaderProto.DecodeSGetMineLogNtf(ref poNetData) as HeaderProto.SGetMineLogNtf;
  return poData;
 }


 /// <summary>
 /// Server-to-client update with no matching request in this class. It is decoded like the others
 /// by a single HeaderProto call.
 /// </summary>
 public static CMessage DecodeSC_GUILD_MINE_UPDATE_NTF(ref CNetData poNetData)
 {
  SC_GUILD_MINE_UPDATE_NTF poData = new SC_GUILD_MINE_UPDATE_NTF();
  poData.m_GuildMineUpdateNtf = HeaderProto.DecodeSGuildMineUpdateNtf(ref poNetData) as HeaderProto.SGuildMineUpdateNtf;
  return poData;
 }


 public static CMessage DecodeSC_GUILD_MAP_BUY_TIMES_NTF(ref CNetData poNetData)
 {
  SC_GUILD_MAP_BUY_TIMES_NTF poData = new SC_GUILD_MAP_BUY_TIMES_NTF();
  poData.m_GuildMapBuyTimesNtf = HeaderProto.DecodeSGuildMapBuyTimesNtf(ref poNetData) as HeaderProto.SGuildMapBuyTimesNtf;
  return poData;
 }


 /// <summary>
 /// Reads one scalar straight into m_GUID through Del instead of through HeaderProto. A -1 from Del
 /// turns the whole result into null, so the caller gets either a filled request or nothing.
 /// </summary>
 public static CMessage DecodeCS_GUILD_MINE_BLACK_LIST_REQ(ref CNetData poNetData)
 {
  CS_GUILD_MINE_BLACK_LIST_REQ poData = new CS_GUILD_MINE_BLACK_LIST_REQ();
  if (poNetData.Del(ref poData.m_GUID) == -1)
  {
   return null;
  }
  return poData;
 }


 public static CMessage DecodeSC_GUILD_MINE_BLACK_LIST_ACK(ref CNetData poNetData)
 {
  SC_GUILD_MINE_BLACK_LIST_ACK poData = new SC_GUILD_MINE_BLACK_LIST_ACK();
  // m_Lists holds a single SGuildMineBlackLists value. Its inner layout is whatever HeaderProto
  // reads.
  poData.m_Lists = HeaderProto.DecodeSGuildMineBlackLists(ref poNetData) as HeaderProto.SGuildMineBlackLists;
  return poData;
 }


 /// <summary>
 /// The detail messages use the generic field names m_Req and m_Ack, but they are decoded by their
 /// own SMineDetail readers like the others.
 /// </summary>
 public static CMessage DecodeCS_GUILD_MINE_DETAIL_REQ(ref CNetData poNetData)
 {
  CS_GUILD_MINE_DETAIL_REQ poData = new CS_GUILD_MINE_DETAIL_REQ();
  poData.m_Req = HeaderProto.DecodeSMineDetailReq(ref poNetData) as HeaderProto.SMineDetailReq;
  return poData;
 }


 public static CMessage DecodeSC_GUILD_MINE_DETAIL_ACK(ref CNetData poNetData)
 {
  SC_GUILD_MINE_DETAIL_ACK poData = new SC_GUILD_MINE_DETAIL_ACK();
  poData.m_Ack = HeaderProto.DecodeSMineDetailAck(ref poNetData) as HeaderProto.SMineDetailAck;
  return poData;
 }


 /// <summary>
 /// Two Del calls run in sequence, m_ItemDBID then m_UseProtect, the same order
 /// EncodeCS_ROLE_ITEM_ARTIFACT_REFRESH_REQ adds them. That order is the wire layout. Swapping the
 /// reads without swapping the writes puts each value into the other field.
 /// </summary>
 public static CMessage DecodeCS_ROLE_ITEM_ARTIFACT_REFRESH_REQ(ref CNetData poNetData)
 {
  CS_ROLE_ITEM_ARTIFACT_REFRESH_REQ poData = new CS_ROLE_ITEM_ARTIFACT_REFRESH_REQ();
  if (poNetData.Del(ref poData.m_ItemDBID) == -1)
  {
   return null;
  }
  // Reached only after m_ItemDBID was read. A failure here still returns null, so the item ID
  // already read is dropped along with the message.
  if (poNetData.Del(ref poData.m_UseProtect) == -1)
  {
   return null;
  }
  return poData;
 }


 public static CMessage DecodeCS_ROLE_ITEM_ARTIFACT_MERGE_REQ(ref CNetData poNetData)
 {
  CS_ROLE_ITEM_ARTIFACT_MERGE_REQ poData = new CS_ROLE_ITEM_ARTIFACT_MERGE_REQ();
  if (poNetData.Del(ref poData.m_FromItemDBID) == -1)
  {
   return null;
  }
  if (poNetData.Del(ref poData.m_ToItemDBID) == -1)
  {
   return null;
  }
  return poData;
 }


 /// <summary>
 /// The acknowledgement carries the same two fields in the same order as its request, so both sides
 /// share one layout.
 /// </summary>
 public static CMessage DecodeSC_ROLE_ITEM_ARTIFACT_REFRESH_ACK(ref CNetData poNetData)
 {
  SC_ROLE_ITEM_ARTIFACT_REFRESH_ACK poData = new SC_ROLE_ITEM_ARTIFACT_REFRESH_ACK();
  if (poNetData.Del(ref poData.m_ItemDBID) == -1)
  {
   return null;
  }
  if (poNetData.Del(ref poData.m_UseProtect) == -1)
  {
   return null;
  }
  return poData;
 }


 public static CMessage DecodeSC_ROLE_ITEM_ARTIFACT_MERGE_ACK(ref CNetData poNetData)
 {
  SC_ROLE_ITEM_ARTIFACT_MERGE_ACK poData = new SC_ROLE_ITEM_ARTIFACT_MERGE_ACK();
  // m_Error comes first on the wire, ahead of the two item IDs, matching the order
  // EncodeSC_ROLE_ITEM_ARTIFACT_MERGE_ACK writes them.
  if (poNetData.Del(ref poData.m_Error) == -1)
  {
   return null;
  }
  if (poNetData.Del(ref poData.m_FromItemDBID) == -1)
  {
   return null;
  }
  if (poNetData.Del(ref poData.m_ToItemDBID) == -1)
  {
   return null;
  }
  return poData;
 }


 /// <summary>
 /// No payload: nothing is read from poNetData and the new message is always returned, never null.
 /// </summary>
 public static CMessage DecodeCS_OL_GET_FREEREWARDS_REQ(ref CNetData poNetData)
 {
  CS_OL_GET_FREEREWARDS_REQ poData = new CS_OL_GET_FREEREWARDS_REQ();
  return poData;
 }


 public static CMessage DecodeSC_OL_GET_FREEREWARDS_ACK(ref CNetData poNetData)
 {
  SC_OL_GET_FREEREWARDS_ACK poData = new SC_OL_GET_FREEREWARDS_ACK();
  // Three results are read in fixed order: m_ExpResult, m_PVPResult, m_PetTrainResult. The
  // ALLREWARDS acknowledgement below uses the identical layout.
  if (poNetData.Del(ref poData.m_ExpResult) == -1)
  {
   return null;
  }
  if (poNetData.Del(ref poData.m_PVPResult) == -1)
  {
   return null;
  }
  if (poNetData.Del(ref poData.m_PetTrainResult) == -1)
  {
   return null;
  }
  return poData;
 }


 /// <summary>
 /// Empty request like the FREEREWARDS one; it consumes nothing from the buffer.
 /// </summary>
 public static CMessage DecodeCS_OL_GET_ALLREWARDS_REQ(ref CNetData poNetData)
 {
  CS_OL_GET_ALLREWARDS_REQ poData = new CS_OL_GET_ALLREWARDS_REQ();
  return poData;
 }


 public static CMessage DecodeSC_OL_GET_ALLREWARDS_ACK(ref CNetData poNetData)
 {
  SC_OL_GET_ALLREWARDS_ACK poData = new SC_OL_GET_ALLREWARDS_ACK();
  if (poNetData.Del(ref poData.m_ExpResult) == -1)
  {
   return null;
  }
  if (poNetData.Del(ref poData.m_PVPResult) == -1)
  {
   return null;
  }
  if (poNetData.Del(ref poData.m_PetTrainResult) == -1)
  {
   return null;
  }
  return poData;
 }


 public static CMessage DecodeCS_OL_GET_PVPBUYREWARDS_REQ(ref CNetData poNetData)
 {
  CS_OL_GET_PVPBUYREWARDS_REQ poData = new CS_OL_GET_PVPBUYREWARDS_REQ();
  return poData;
 }


 /// <summary>
 /// One field, m_Result. A failed Del returns null, otherwise the message is returned.
 /// </summary>
 public static CMessage DecodeSC_OL_GET_PVPBUYREWARDS_ACK(ref CNetData poNetData)
 {
  SC_OL_GET_PVPBUYREWARDS_ACK poData = new SC_OL_GET_PVPBUYREWARDS_ACK();
  if (poNetData.Del(ref poData.m_Result) == -1)
  {
   return null;
  }
  return poData;
 }


 public static CMessage DecodeCS_OL_GET_PTBUYREWARDS_REQ(ref CNetData poNetData)
 {
  CS_OL_GET_PTBUYREWARDS_REQ poData = new CS_OL_GET_PTBUYREWARDS_REQ();
  return poData;
 }


 public static CMessage DecodeSC_OL_GET_PTBUYREWARDS_ACK(ref CNetData poNetData)
 {
  SC_OL_GET_PTBUYREWARDS_ACK poData = new SC_OL_GET_PTBUYREWARDS_ACK();
  if (poNetData.Del(ref poData.m_Result) == -1)
  {
   return null;
  }
  return poData;
 }


 public static CMessage DecodeCS_OL_REWARDS_INFO_REQ(ref CNetData poNetData)
 {
  CS_OL_REWARDS_INFO_REQ poData = new CS_OL_REWARDS_INFO_REQ();
  return poData;
 }


 /// <summary>
 /// Thirteen fields are read strictly in order, m_Exp through m_Result, each with a failure exit.
 /// For example, if Del fails at the fifth field (m_PTReward1ID), the method returns null and the
 /// four values already read are lost with the message.
 /// </summary>
 public static CMessage DecodeSC_OL_REWARDS_INFO_ACK(ref CNetData poNetData)
 {
  SC_OL_REWARDS_INFO_ACK poData = new SC_OL_REWARDS_INFO_ACK();
  if (poNetData.Del(ref poData.m_Exp) == -1)
  {
   return null;
  }
  if (poNetData.Del(ref poData.m_ExpPool) == -1)
  {
   return null;
  }
  if (poNetData.Del(ref poData.m_FreeRepute) == -1)
  {
   return null;
  }
  if (poNetData.Del(ref poData.m_BuyRepute) == -1)
  {
   return null;
  }
  // The two reward IDs are read before the free, buy and cost fields that follow. The encoder
  // writes them in this same position.
  if (poNetData.Del(ref poData.m_PTReward1ID) == -1)
  {
   return null;
  }
  if (poNetData.Del(ref poData.m_PTReward2ID) == -1)
  {
   return null;
  }
  if (poNetData.Del(ref poData.m_PTFreeReward1) == -1)
  {
   return null;
  }
  if (poNetData.Del(ref poData.m_PTFreeReward2) == -1)
  {
   return null;
  }
  if (poNetData.Del(ref poData.m_PTBuyReward1) == -1)
  {
   return null;
  }
  if (poNetData.Del(ref poData.m_PTBuyReward2) == -1)
  {
   return null;
  }
  if (poNetData.Del(ref poData.m_PTBuyRewardCost) == -1)
  {
   return null;
  }
  if (poNetData.Del(ref poData.m_PVPBuyRewardCost) == -1)
  {
   return null;
  }
  // m_Result is last on the wire. It is read only after all twelve preceding fields have decoded
  // without a -1.
  if (poNetData.Del(ref poData.m_Result) == -1)
  {
   return null;
  }
  return poData;
 }
}
