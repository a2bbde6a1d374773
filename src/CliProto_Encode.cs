public partial class CliProto
{
 /// <summary>
 /// Casts msg to its concrete type, which throws InvalidCastException for any other message, then
 /// has HeaderProto append the nested struct to poNetData. The result of that HeaderProto call is
 /// not inspected, so this always returns what GetDataLen reports. Only the Add-based encoders
 /// further down can return -1.
 /// </summary>
 public static int EncodeCS_GUILD_GAIN_MINE_REQ(CMessage msg, ref CNetData poNetData)
 {
  CS_GUILD_GAIN_MINE_REQ poData = (CS_GUILD_GAIN_MINE_REQ)msg;
  HeaderProto.EncodeSGainMineReq(poData.m_GainMineReq, ref poNetData);
  // The return value is the data length poNetData reports after the write. It is not a byte count
  // computed in this method.
  return poNetData.GetDataLen();
 }


 public static int EncodeSC_GUILD_GAIN_MINE_ACK(CMessage msg, ref CNetData poNetData)
 {
  SC_GUILD_GAIN_MINE_ACK poData = (SC_GUILD_GAIN_MINE_ACK)msg;
  HeaderProto.EncodeSGainMineAck(poData.m_GainMineAck, ref poNetData);
  return poNetData.GetDataLen();
 }


 /// <summary>
 /// Same cast-then-delegate pattern. DecodeCS_GUILD_TROOP_PET_REQ must read back exactly what
 /// EncodeSTroopPetReq writes here.
 /// </summary>
 public static int EncodeCS_GUILD_TROOP_PET_REQ(CMessage msg, ref CNetData poNetData)
 {
  CS_GUILD_TROOP_PET_REQ poData = (CS_GUILD_TROOP_PET_REQ)msg;
  HeaderProto.EncodeSTroopPetReq(poData.m_TroopPetReq, ref poNetData);
  return poNetData.GetDataLen();
 }


 public static int EncodeSC_GUILD_TROOP_PET_ACK(CMessage msg, ref CNetData poNetData)
 {
  SC_GUILD_TROOP_PET_ACK poData = (SC_GUILD_TROOP_PET_ACK)msg;
  HeaderProto.EncodeSTroopPetAck(poData.m_TroopPetAck, ref poNetData);
  return poNetData.GetDataLen();
 }


 public static int EncodeCS_GUILD_RETREAT_PET_REQ(CMessage msg, ref CNetData poNetData)
 {
  CS_GUILD_RETREAT_PET_REQ poData = (CS_GUILD_RETREAT_PET_REQ)msg;
  HeaderProto.EncodeSRetreatPetReq(poData.m_RetreatPetReq, ref poNetData);
  return poNetData.GetDataLen();
 }


 public static int EncodeSC_GUILD_RETREAT_PET_ACK(CMessage msg, ref CNetData poNetData)
 {
  SC_GUILD_RETREAT_PET_ACK poData = (SC_GUILD_RETREAT_PET_ACK)msg;
  HeaderProto.EncodeSRetreatPetAck(poData.m_RetreatPetAck, ref poNetData);
  return poNetData.GetDataLen();
 }


 /// <summary>
 /// The request carries one SSearchEnemyReq. The field is passed as it stands, and any null
 /// handling is left to HeaderProto.EncodeSSearchEnemyReq.
 /// </summary>
 public static int EncodeCS_GUILD_SEARCH_ENEMY_REQ(CMessage msg, ref CNetData poNetData)
 {
  CS_GUILD_SEARCH_ENEMY_REQ poData = (CS_GUILD_SEARCH_ENEMY_REQ)msg;
  HeaderProto.EncodeSSearchEnemyReq(poData.m_SearchEnemyReq, ref poNetData);
  return poNetData.GetDataLen();
 }


 public static int EncodeSC_GUILD_SEARCH_ENEMY_ACK(CMessage msg, ref CNetData poNetData)
 {
  SC_GUILD_SEARCH_ENEMY_ACK poData = (SC_GUILD_SEARCH_ENEMY_ACK)msg;
  HeaderProto.EncodeSSearchEnemyAck(poData.m_SearchEnemyAck, ref poNetData);
  return poNetData.GetDataLen();
 }


 public static int EncodeCS_GUILD_PIRATE_MINE_REQ(CMessage msg, ref CNetData poNetData)
 {
  CS_GUILD_PIRATE_MINE_REQ poData = (CS_GUILD_PIRATE_MINE_REQ)msg;
  HeaderProto.EncodeSPirateMineReq(poData.m_PirateMineReq, ref poNetData);
  return poNetData.GetDataLen();
 }


 public static int EncodeSC_GUILD_PIRATE_MINE_ACK(CMessage msg, ref CNetData poNetData)
 {
  SC_GUILD_PIRATE_MINE_ACK poData = (SC_GUILD_PIRATE_MINE_ACK)msg;
  HeaderProto.EncodeSPirateMineAck(poData.m_PirateMineAck, ref poNetData);
  return poNetData.GetDataLen();
 }


 /// <summary>
 /// Uses the RESULE spelling of the message class together with the correctly spelled
 /// SPirateMineResultReq encoder. Both names must match their decoder counterparts exactly.
 /// </summary>
 public static int EncodeCS_GUILD_PIRATE_MINE_RESULE_REQ(CMessage msg, ref CNetData poNetData)
 {
  CS_GUILD_PIRATE_MINE_RESULE_REQ poData = (CS_GUILD_PIRATE_MINE_RESULE_REQ)msg;
  HeaderProto.EncodeSPirateMineResultReq(poData.m_PirateMineResultReq, ref poNetData);
  return poNetData.GetDataLen();
 }


 /// <summary>
 /// Notifications are encoded the same way as acknowledgements: one nested struct written by
 /// HeaderProto.
 /// </summary>
 public static int EncodeSC_GUILD_PIRATE_MINE_RESULT_NTF(CMessage msg, ref CNetData poNetData)
 {
  SC_GUILD_PIRATE_MINE_RESULT_NTF poData = (SC_GUILD_PIRATE_MINE_RESULT_NTF)msg;
  HeaderProto.EncodeSPirateMineResultNtf(poData.m_PirateMineResultNtf, ref poNetData);
  return poNetData.GetDataLen();
 }


 public static int EncodeCS_GUILD_PIRATE_MINE_BUY_TIMES_REQ(CMessage msg, ref CNetData poNetData)
 {
  CS_GUILD_PIRATE_MINE_BUY_TIMES_REQ poData = (CS_GUILD_PIRATE_MINE_BUY_TIMES_REQ)msg;
  HeaderProto.EncodeSPirateMineBuyTimesReq(poData.m_PirateMineBuyTimesReq, ref poNetData);
  return poNetData.GetDataLen();
 }


 public static int EncodeSC_GUILD_PIRATE_MINE_BUY_TIMES_ACK(CMessage msg, ref CNetData poNetData)
 {
  SC_GUILD_PIRATE_MINE_BUY_TIMES_ACK poData = (SC_GUILD_PIRATE_MINE_BUY_TIMES_ACK)msg;
  HeaderProto.EncodeSPirateMineBuyTimesAck(poData.m_PirateMineBuyTimesAck, ref poNetData);
  return poNetData.GetDataLen();
 }


 public static int EncodeCS_GUILD_GET_MINE_LOG_REQ(CMessage msg, ref CNetData poNetData)
 {
  CS_GUILD_GET_MINE_LOG_REQ poData = (CS_GUILD_GET_MINE_LOG_REQ)msg;
  HeaderProto.EncodeSGetMineLogReq(poData.m_GetMineLogReq, ref poNetData);
  return poNetData.GetDataLen();
 }


 public static int EncodeSC_GUILD_GET_MINE_LOG_NTF(CMessage msg, ref CNetData poNetData)
 {
  SC_GUILD_GET_MINE_LOG_NTF poData = (SC_GUILD_GET_MINE_LOG_NTF)msg;
  HeaderProto.EncodeSGetMineLogNtf(poData.m_GetMineLogNtf, ref poNetData);
  return poNetData.GetDataLen();
 }


 /// <summary>
 /// Writes the server-side mine update notification. The matching decoder reads it back with
 /// DecodeSGuildMineUpdateNtf.
 /// </summary>
 public static int EncodeSC_GUILD_MINE_UPDATE_NTF(CMessage msg, ref CNetData poNetData)
 {
  SC_GUILD_MINE_UPDATE_NTF poData = (SC_GUILD_MINE_UPDATE_NTF)msg;
  HeaderProto.EncodeSGuildMineUpdateNtf(poData.m_GuildMineUpdateNtf, ref poNetData);
  return poNetData.GetDataLen();
 }


 public static int EncodeSC_GUILD_MAP_BUY_TIMES_NTF(CMessage msg, ref CNetData poNetData)
 {
  SC_GUILD_MAP_BUY_TIMES_NTF poData = (SC_GUILD_MAP_BUY_TIMES_NTF)msg;
  HeaderProto.EncodeSGuildMapBuyTimesNtf(poData.m_GuildMapBuyTimesNtf, ref poNetData);
  return poNetData.GetDataLen();
 }


 /// <summary>
 /// Writes m_GUID directly with Add. A -1 from Add is passed straight back as -1, the failure value
 /// every Add-based encoder here uses, which no successful length takes.
 /// </summary>
 public static int EncodeCS_GUILD_MINE_BLACK_LIST_REQ(CMessage msg, ref CNetData poNetData)
 {
  CS_GUILD_MINE_BLACK_LIST_REQ poData = (CS_GUILD_MINE_BLACK_LIST_REQ)msg;
  if (poNetData.Add(poData.m_GUID) == -1)
  {
   return -1;
  }
  return poNetData.GetDataLen();
 }


 /// <summary>
 /// m_Lists is handed whole to EncodeSGuildMineBlackLists, which decides how the list contents are
 /// laid out.
 /// </summary>
 public static int EncodeSC_GUILD_MINE_BLACK_LIST_ACK(CMessage msg, ref CNetData poNetData)
 {
  SC_GUILD_MINE_BLACK_LIST_ACK poData = (SC_GUILD_MINE_BLACK_LIST_ACK)msg;
  HeaderProto.EncodeSGuildMineBlackLists(poData.m_Lists, ref poNetData);
  return poNetData.GetDataLen();
 }


 public static int EncodeCS_GUILD_MINE_DETAIL_REQ(CMessage msg, ref CNetData poNetData)
 {
  CS_GUILD_MINE_DETAIL_REQ poData = (CS_GUILD_MINE_DETAIL_REQ)msg;
  HeaderProto.EncodeSMineDetailReq(poData.m_Req, ref poNetData);
  return poNetData.GetDataLen();
 }


 public static int EncodeSC_GUILD_MINE_DETAIL_ACK(CMessage msg, ref CNetData poNetData)
 {
  SC_GUILD_MINE_DETAIL_ACK poData = (SC_GUILD_MINE_DETAIL_ACK)msg;
  HeaderProto.EncodeSMineDetailAck(poData.m_Ack, ref poNetData);
  return poNetData.GetDataLen();
 }


 /// <summary>
 /// Adds m_ItemDBID, then m_UseProtect. DecodeCS_ROLE_ITEM_ARTIFACT_REFRESH_REQ reads them back in
 /// that order, so any change to the order must be made in both methods together.
 /// </summary>
 public static int EncodeCS_ROLE_ITEM_ARTIFACT_REFRESH_REQ(CMessage msg, ref CNetData poNetData)
 {
  CS_ROLE_ITEM_ARTIFACT_REFRESH_REQ poData = (CS_ROLE_ITEM_ARTIFACT_REFRESH_REQ)msg;
  if (poNetData.Add(poData.m_ItemDBID) == -1)
  {
   return -1;
  }
  // If this second Add fails, -1 is returned even though m_ItemDBID was already added. A caller
  // that keeps using the buffer has to allow for that partial write.
  if (poNetData.Add(poData.m_UseProtect) == -1)
  {
   return -1;
  }
  return poNetData.GetDataLen();
 }


 /// <summary>
 /// The source item ID goes before the target item ID. Reversing them on one side only would swap
 /// source and target on decode.
 /// </summary>
 public static int EncodeCS_ROLE_ITEM_ARTIFACT_MERGE_REQ(CMessage msg, ref CNetData poNetData)
 {
  CS_ROLE_ITEM_ARTIFACT_MERGE_REQ poData = (CS_ROLE_ITEM_ARTIFACT_MERGE_REQ)msg;
  if (poNetData.Add(poData.m_FromItemDBID) == -1)
  {
   return -1;
  }
  if (poNetData.Add(poData.m_ToItemDBID) == -1)
  {
   return -1;
  }
  return poNetData.GetDataLen();
 }


 public static int EncodeSC_ROLE_ITEM_ARTIFACT_REFRESH_ACK(CMessage msg, ref CNetData poNetData)
 {
  SC_ROLE_ITEM_ARTIFACT_REFRESH_ACK poData = (SC_ROLE_ITEM_ARTIFACT_REFRESH_ACK)msg;
  if (poNetData.Add(poData.m_ItemDBID) == -1)
  {
   return -1;
  }
  if (poNetData.Add(poData.m_UseProtect) == -1)
  {
   return -1;
  }
  return poNetData.GetDataLen();
 }


 public static int EncodeSC_ROLE_ITEM_ARTIFACT_MERGE_ACK(CMessage msg, ref CNetData poNetData)
 {
  SC_ROLE_ITEM_ARTIFACT_MERGE_ACK poData = (SC_ROLE_ITEM_ARTIFACT_MERGE_ACK)msg;
  // m_Error is written before the two item IDs, the same order the merge acknowledgement decoder
  // reads them.
  if (poNetData.Add(poData.m_Error) == -1)
  {
   return -1;
  }
  if (poNetData.Add(poData.m_FromItemDBID) == -1)
  {
   return -1;
  }
  if (poNetData.Add(poData.m_ToItemDBID) == -1)
  {
   return -1;
  }
  return poNetData.GetDataLen();
 }


 /// <summary>
 /// Empty payload: nothing is added, so the result is just the current GetDataLen. The cast still
 /// rejects other message types with InvalidCastException.
 /// </summary>
 public static int EncodeCS_OL_GET_FREEREWARDS_REQ(CMessage msg, ref CNetData poNetData)
 {
  CS_OL_GET_FREEREWARDS_REQ poData = (CS_OL_GET_FREEREWARDS_REQ)msg;
  return poNetData.GetDataLen();
 }


 public static int EncodeSC_OL_GET_FREEREWARDS_ACK(CMessage msg, ref CNetData poNetData)
 {
  SC_OL_GET_FREEREWARDS_ACK poData = (SC_OL_GET_FREEREWARDS_ACK)msg;
  // Same three-field layout as SC_OL_GET_ALLREWARDS_ACK. Both decoders expect m_ExpResult,
  // m_PVPResult, m_PetTrainResult in that order.
  if (poNetData.Add(poData.m_ExpResult) == -1)
  {
   return -1;
  }
  if (poNetData.Add(poData.m_PVPResult) == -1)
  {
   return -1;
  }
  if (poNetData.Add(poData.m_PetTrainResult) == -1)
  {
   return -1;
  }
  return poNetData.GetDataLen();
 }


 public static int EncodeCS_OL_GET_ALLREWARDS_REQ(CMessage msg, ref CNetData poNetData)
 {
  CS_OL_GET_ALLREWARDS_REQ poData = (CS_OL_GET_ALLREWARDS_REQ)msg;
  return poNetData.GetDataLen();
 }


 public static int EncodeSC_OL_GET_ALLREWARDS_ACK(CMessage msg, ref CNetData poNetData)
 {
  SC_OL_GET_ALLREWARDS_ACK poData = (SC_OL_GET_ALLREWARDS_ACK)msg;
  if (poNetData.Add(poData.m_ExpResult) == -1)
  {
   return -1;
  }
  if (poNetData.Add(poData.m_PVPResult) == -1)
  {
   return -1;
  }
  if (poNetData.Add(poData.m_PetTrainResult) == -1)
  {
   return -1;
  }
  return poNetData.GetDataLen();
 }


 public static int EncodeCS_OL_GET_PVPBUYREWARDS_REQ(CMessage msg, ref CNetData poNetData)
 {
  CS_OL_GET_PVPBUYREWARDS_REQ poData = (CS_OL_GET_PVPBUYREWARDS_REQ)msg;
  return poNetData.GetDataLen();
 }


 /// <summary>
 /// Writes the single m_Result. It returns -1 on failure, otherwise GetDataLen.
 /// </summary>
 public static int EncodeSC_OL_GET_PVPBUYREWARDS_ACK(CMessage msg, ref CNetData poNetData)
 {
  SC_OL_GET_PVPBUYREWARDS_ACK poData = (SC_OL_GET_PVPBUYREWARDS_ACK)msg;
  if (poNetData.Add(poData.m_Result) == -1)
  {
   return -1;
  }
  return poNetData.GetDataLen();
 }


 public static int EncodeCS_OL_GET_PTBUYREWARDS_REQ(CMessage msg, ref CNetData poNetData)
 {
  CS_OL_GET_PTBUYREWARDS_REQ poData = (CS_OL_GET_PTBUYREWARDS_REQ)msg;
  return poNetData.GetDataLen();
 }


 public static int EncodeSC_OL_GET_PTBUYREWARDS_ACK(CMessage msg, ref CNetData poNetData)
 {
  SC_OL_GET_PTBUYREWARDS_ACK poData = (SC_OL_GET_PTBUYREWARDS_ACK)msg;
  if (poNetData.Add(poData.m_Result) == -1)
  {
   return -1;
  }
  return poNetData.GetDataLen();
 }


 public static int EncodeCS_OL_REWARDS_INFO_REQ(CMessage msg, ref CNetData poNetData)
 {
  CS_OL_REWARDS_INFO_REQ poData = (CS_OL_REWARDS_INFO_REQ)msg;
  return poNetData.GetDataLen();
 }


 public static int EncodeSC_OL_REWARDS_INFO_ACK(CMessage msg, ref CNetData poNetData)
 {
  SC_OL_REWARDS_INFO_ACK poData = (SC_OL_REWARDS_INFO_ACK)msg;
  // Thirteen Add calls in the order the decoder reads them. For example, a failure at
  // m_PTBuyRewardCost, the eleventh field, returns -1 after ten fields are already in the buffer.
  if (poNetData.Add(poData.m_Exp) == -1)
  {
   return -1;
  }
  if (poNetData.Add(poData.m_ExpPool) == -1)
  {
   return -1;
  }
  if (poNetData.Add(poData.m_FreeRepute) == -1)
  {
   return -1;
  }
  if (poNetData.Add(poData.m_BuyRepute) == -1)
  {
   return -1;
  }
  if (poNetData.Add(poData.m_PTReward1ID) == -1)
  {
   return -1;
  }
  if (poNetData.Add(poData.m_PTReward2ID) == -1)
  {
   return -1;
  }
  if (poNetData.Add(poData.m_PTFreeReward1) == -1)
  {
   return -1;
  }
  if (poNetData.Add(poData.m_PTFreeReward2) == -1)
  {
   return -1;
  }
  if (poNetData.Add(poData.m_PTBuyReward1) == -1)
  {
   return -1;
  }
  if (poNetData.Add(poData.m_PTBuyReward2) == -1)
  {
   return -1;
  }
  // The two cost fields come after all reward fields and before m_Result. The decoder depends on
  // that position.
  if (poNetData.Add(poData.m_PTBuyRewardCost) == -1)
  {
   return -1;
  }
  if (poNetData.Add(poData.m_PVPBuyRewardCost) == -1)
  {
   return -1;
  }
  // m_Result is written last, so it can only reach the buffer once every earlier field was added.
  if (poNetData.Add(poData.m_Result) == -1)
  {
   return -1;
  }
  return poNetData.GetDataLen();
 }


 /// <summary>
 /// Writes one field, m_Type. It returns -1 if that Add fails, otherwise the length from
 /// GetDataLen.
 /// </summary>
 public static int EncodeCS_OL_GET_REWARDS_REQ(CMessage msg, ref CNetData poNetData)
 {
  CS_OL_GET_REWARDS_REQ poData = (CS_OL_GET_REWARDS_REQ)msg;
  if (poNetData.Add(poData.m_Type) == -1)
  {
   return -1;
  }
  return poNetData.GetDataLen();
 }
}
