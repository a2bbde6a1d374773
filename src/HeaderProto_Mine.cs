public partial class HeaderProto
{
/// <summary>
/// Reads the fields in a fixed order: map ID, pick mode, pet count, then that many SDBPET records.
/// Any failed primitive read makes the whole decode return null. Pet records are decoded by
/// DecodeSDBPET, and whatever it returns is stored directly in the slot.
/// </summary>
public static CMessage DecodeSPickMineReq(ref CNetData poNetData)
{
int Temp;
SPickMineReq tmp = new SPickMineReq();
if (poNetData.Del(ref tmp.m_MapID) == -1) 
return null;
if (poNetData.Del(ref tmp.m_PickMode) == -1) 
return null;
if (poNetData.Del(ref tmp.m_PickPetsCount) == -1) 
return null;
// Counts outside 0..4 are rejected before any pet is read, so the loop below never touches a slot
// past index 3. A count of 0 is accepted and leaves every pet slot as the constructor made it.
if (tmp.m_PickPetsCount > 4 ||tmp.m_PickPetsCount<0)
return null;
// The loop is bounded by 4 and stops early at the count. For example, a count of 2 fills slots 0
// and 1 and leaves slots 2 and 3 untouched.
for (int i0 = 0; i0< 4;i0++)
{
if (i0 >= tmp.m_PickPetsCount)
break;
Temp = i0;
tmp.m_PickPets[Temp] = (SDBPET)DecodeSDBPET(ref poNetData);
}
return tmp;
}
/// <summary>
/// Writes the result and then the mine ID. The field order must match DecodeSPickMineAck exactly,
/// because the buffer carries no field tags. Returns -1 as soon as any Add fails; otherwise returns
/// GetDataLen for the buffer after both writes.
/// </summary>
public static int EncodeSPickMineAck(CMessage msg, ref CNetData poNetData)
{
SPickMineAck tmp = (SPickMineAck)msg;
if (poNetData.Add(tmp.m_Result) == -1)
return -1;
if (poNetData.Add(tmp.m_MineID) == -1)
return -1;
return poNetData.GetDataLen();
}
/// <summary>
/// Reads back the two fields in the same order EncodeSPickMineAck wrote them. A short or failing
/// read returns null rather than a partly filled message.
/// </summary>
public static CMessage DecodeSPickMineAck(ref CNetData poNetData)
{
SPickMineAck tmp = new SPickMineAck();
if (poNetData.Del(ref tmp.m_Result) == -1) 
return null;
if (poNetData.Del(ref tmp.m_MineID) == -1) 
return null;
return tmp;
}
public static int EncodeSGainMineReq(CMessage msg, ref CNetData poNetData)
{
SGainMineReq tmp = (SGainMineReq)msg;
if (poNetData.Add(tmp.m_MineID) == -1)
return -1;
return poNetData.GetDataLen();
}
public static CMessage DecodeSGainMineReq(ref CNetData poNetData)
{
SGainMineReq tmp = new SGainMineReq();
if (poNetData.Del(ref tmp.m_MineID) == -1) 
return null;
return tmp;
}
/// <summary>
/// Three values in a fixed order: result, gained item ID, gained item count. DecodeSGainMineAck
/// reads them back in this exact order.
/// </summary>
public static int EncodeSGainMineAck(CMessage msg, ref CNetData poNetData)
{
SGainMineAck tmp = (SGainMineAck)msg;
if (poNetData.Add(tmp.m_Result) == -1)
return -1;
if (poNetData.Add(tmp.m_GainItemID) == -1)
return -1;
if (poNetData.Add(tmp.m_GainItemCount) == -1)
return -1;
return poNetData.GetDataLen();
}
public static CMessage DecodeSGainMineAck(ref CNetData poNetData)
{
SGainMineAck tmp = new SGainMineAck();
if (poNetData.Del(ref tmp.m_Result) == -1) 
return null;
if (poNetData.Del(ref tmp.m_GainItemID) == -1) 
return null;
if (poNetData.Del(ref tmp.m_GainItemCount) == -1) 
return null;
return tmp;
}
/// <summary>
/// Always writes exactly four UIDs, with no count prefix. Unused slots are sent as whatever values
/// they hold, and the decoder reads exactly four values back.
/// </summary>
public static int EncodeSTroopPetReq(CMessage msg, ref CNetData poNetData)
{
STroopPetReq tmp = (STroopPetReq)msg;
for (int i0 = 0;i0<4;i0++)
{
if (poNetData.Add(tmp.m_TroopPetUID[i0]) == -1)
return -1;
}
return poNetData.GetDataLen();
}
/// <summary>
/// Mirrors EncodeSTroopPetReq by reading four UIDs into slots 0..3. A failure on any of them
/// returns null, even if earlier slots were already filled.
/// </summary>
public static CMessage DecodeSTroopPetReq(ref CNetData poNetData)
{
STroopPetReq tmp = new STroopPetReq();
for (int i0 = 0;i0<4;i0++)
{
if (poNetData.Del(ref tmp.m_TroopPetUID[i0]) == -1) 
return null;
}
return tmp;
}
public static int EncodeSTroopPetAck(CMessage msg, ref CNetData poNetData)
{
STroopPetAck tmp = (STroopPetAck)msg;
if (poNetData.Add(tmp.m_Result) == -1)
return -1;
return poNetData.GetDataLen();
}
public static CMessage DecodeSTroopPetAck(ref CNetData poNetData)
{
STroopPetAck tmp = new STroopPetAck();
if (poNetData.Del(ref tmp.m_Result) == -1) 
return null;
return tmp;
}
/// <summary>
/// Has the same fixed four-slot layout as the troop request, with no length prefix, so sender and
/// receiver must agree on the slot count of 4.
/// </summary>
public static int EncodeSRetreatPetReq(CMessage msg, ref CNetData poNetData)
{
SRetreatPetReq tmp = (SRetreatPetReq)msg;
for (int i0 = 0;i0<4;i0++)
{
if (poNetData.Add(tmp.m_RetreatPetUID[i0]) == -1)
return -1;
}
return poNetData.GetDataLen();
}
public static CMessage DecodeSRetreatPetReq(ref CNetData poNetData)
{
SRetreatPetReq tmp = new SRetreatPetReq();
for (int i0 = 0;i0<4;i0++)
{
if (poNetData.Del(ref tmp.m_RetreatPetUID[i0]) == -1) 
return null;
}
return tmp;
}
public static int EncodeSRetreatPetAck(CMessage msg, ref CNetData poNetData)
{
SRetreatPetAck tmp = (SRetreatPetAck)msg;
if (poNetData.Add(tmp.m_Result) == -1)
return -1;
return poNetData.GetDataLen();
}
public static CMessage DecodeSRetreatPetAck(ref CNetData poNetData)
{
SRetreatPetAck tmp = new SRetreatPetAck();
if (poNetData.Del(ref tmp.m_Result) == -1) 
return null;
return tmp;
}
/// <summary>
/// Writes four fields in order: map ID, GUID, attack, force. DecodeSSearchEnemyReq must read them
/// back in the same sequence.
/// </summary>
public static int EncodeSSearchEnemyReq(CMessage msg, ref CNetData poNetData)
{
SSearchEnemyReq tmp = (SSearchEnemyReq)msg;
if (poNetData.Add(tmp.m_MapID) == -1)
return -1;
if (poNetData.Add(tmp.m_GUID) == -1)
return -1;
if (poNetData.Add(tmp.m_Atk) == -1)
return -1;
if (poNetData.Add(tmp.m_Force) == -1)
return -1;
return poNetData.GetDataLen();
}
public static CMessage DecodeSSearchEnemyReq(ref CNetData poNetData)
{
SSearchEnemyReq tmp = new SSearchEnemyReq();
if (poNetData.Del(ref tmp.m_MapID) == -1) 
return null;
if (poNetData.Del(ref tmp.m_GUID) == -1) 
return null;
if (poNetData.Del(ref tmp.m_Atk) == -1) 
return null;
if (poNetData.Del(ref tmp.m_Force) == -1) 
return null;
return tmp;
}
/// <summary>
/// Writes the result and count, then up to three nested enemy records. Each nested record is
/// written by EncodeSSearchEnemy.
/// </summary>
public static int EncodeSSearchEnemyAck(CMessage msg, ref CNetData poNetData)
{
SSearchEnemyAck tmp = (SSearchEnemyAck)msg;
if (poNetData.Add(tmp.m_Result) == -1)
return -1;
if (poNetData.Add(tmp.m_Count) == -1)
return -1;
// This range check runs after the count has already been added. A count outside 0..3 therefore
// returns -1 with the result and count already in the buffer.
if (tmp.m_Count > 3 || tmp.m_Count<0)
return -1;
for (int i0 = 0; i0< 3;i0++)
{
if (i0 >= tmp.m_Count)
break;
EncodeSSearchEnemy(tmp.m_EnemyList[i0], ref poNetData);
}
return poNetData.GetDataLen();
}
/// <summary>
/// Reads the result and count, rejects counts outside 0..3, then decodes that many SSearchEnemy
/// records into m_EnemyList. For example, a count of 3 fills all three slots.
/// </summary>
public static CMessage DecodeSSearchEnemyAck(ref CNetData poNetData)
{
int Temp;
SSearchEnemyAck tmp = new SSearchEnemyAck();
if (poNetData.Del(ref tmp.m_Result) == -1) 
return null;
if (poNetData.Del(ref tmp.m_Count) == -1) 
return null;
if (tmp.m_Count > 3 ||tmp.m_Count<0)
return null;
for (int i0 = 0; i0< 3;i0++)
{
if (i0 >= tmp.m_Count)
break;
Temp = i0;
tmp.m_EnemyList[Temp] = (SSearchEnemy)DecodeSSearchEnemy(ref poNetData);
}
return tmp;
}
/// <summary>
/// Has no scalar fields of its own: the message body is just one nested enemy record. The buffer
/// length is returned after EncodeSSearchEnemy writes it.
/// </summary>
public static int EncodeSPirateMineReq(CMessage msg, ref CNetData poNetData)
{
SPirateMineReq tmp = (SPirateMineReq)msg;
EncodeSSearchEnemy(tmp.m_Enemy, ref poNetData);
return poNetData.GetDataLen();
}
/// <summary>
/// Decodes the single nested enemy record and stores it as-is in m_Enemy. No separate failure check
/// is done here.
/// </summary>
public static CMessage DecodeSPirateMineReq(ref CNetData poNetData)
{
SPirateMineReq tmp = new SPirateMineReq();
tmp.m_Enemy = (SSearchEnemy)DecodeSSearchEnemy(ref poNetData);
return tmp;
}
public static int EncodeSPirateMineAck(CMessage msg, ref CNetData poNetData)
{
SPirateMineAck tmp = (SPirateMineAck)msg;
if (poNetData.Add(tmp.m_Result) == -1)
return -1;
if (poNetData.Add(tmp.m_EnemyDBID) == -1)
return -1;
return poNetData.GetDataLen();
}
public static CMessage DecodeSPirateMineAck(ref CNetData poNetData)
{
SPirateMineAck tmp = new SPirateMineAck();
if (poNetData.Del(ref tmp.m_Result) == -1) 
return null;
if (poNetData.Del(ref tmp.m_EnemyDBID) == -1) 
return null;
return tmp;
}
/// <summary>
/// Layout: one nested enemy record, then the result, then a pet count, then that many pet values
/// written with plain Add. The enemy record comes first, so DecodeSPirateMineResultReq must decode
/// it before reading the result.
/// </summary>
public static int EncodeSPirateMineResultReq(CMessage msg, ref CNetData poNetData)
{
SPirateMineResultReq tmp = (SPirateMineResultReq)msg;
EncodeSSearchEnemy(tmp.m_Enemy, ref poNetData);
if (poNetData.Add(tmp.m_Result) == -1)
return -1;
if (poNetData.Add(tmp.m_PetsCount) == -1)
return -1;
// Counts are limited to 0..4, and the count is checked only after it has been written. For
// example, a count of 5 returns -1.
if (tmp.m_PetsCount > 4 || tmp.m_PetsCount<0)
return -1;
for (int i0 = 0; i0< 4;i0++)
{
if (i0 >= tmp.m_PetsCount)
break;
if (poNetData.Add(tmp.m_Pets[i0]) == -1)
return -1;
}
return poNetData.GetDataLen();
}
/// <summary>
/// Reads the enemy record, result and count, then up to four single pet values via Del. Any failed
/// pet read returns null.
/// </summary>
public static CMessage DecodeSPirateMineResultReq(ref CNetData poNetData)
{
int Temp;
SPirateMineResultReq tmp = new SPirateMineResultReq();
tmp.m_Enemy = (SSearchEnemy)DecodeSSearchEnemy(ref poNetData);
if (poNetData.Del(ref tmp.m_Result) == -1) 
return null;
if (poNetData.Del(ref tmp.m_PetsCount) == -1) 
return null;
if (tmp.m_PetsCount > 4 ||tmp.m_PetsCount<0)
return null;
for (int i0 = 0; i0< 4;i0++)
{
if (i0 >= tmp.m_PetsCount)
break;
Temp = i0;
if (poNetData.Del(ref tmp.m_Pets[Temp]) == -1) 
return null;
}
return tmp;
}
/// <summary>
/// Shares its layout with EncodeSPirateMineResultReq up to the count. The difference is that each
/// pet is a full SDBPET record written by EncodeSDBPET, not a single value, so the two message
/// types are not interchangeable on the wire.
/// </summary>
public static int EncodeSRSPirateMineResultReq(CMessage msg, ref CNetData poNetData)
{
SRSPirateMineResultReq tmp = (SRSPirateMineResultReq)msg;
EncodeSSearchEnemy(tmp.m_Enemy, ref poNetData);
if (poNetData.Add(tmp.m_Result) == -1)
return -1;
if (poNetData.Add(tmp.m_PetsCount) == -1)
return -1;
if (tmp.m_PetsCount > 4 || tmp.m_PetsCount<0)
return -1;
for (int i0 = 0; i0< 4;i0++)
{
if (i0 >= tmp.m_PetsCount)
break;
EncodeSDBPET(tmp.m_Pets[i0], ref poNetData);
}
return poNetData.GetDataLen();
}
/// <summary>
/// Decodes the same prefix as DecodeSPirateMineResultReq. It then reads up to four full SDBPET
/// records through DecodeSDBPET.
/// </summary>
public static CMessage DecodeSRSPirateMineResultReq(ref CNetData poNetData)
{
int Temp;
SRSPirateMineResultReq tmp = new SRSPirateMineResultReq();
tmp.m_Enemy = (SSearchEnemy)DecodeSSearchEnemy(ref poNetData);
if (poNetData.Del(ref tmp.m_Result) == -1) 
return null;
if (poNetData.Del(ref tmp.m_PetsCount) == -1) 
return null;
if (tmp.m_PetsCount > 4 ||tmp.m_PetsCount<0)
return null;
for (int i0 = 0; i0< 4;i0++)
{
if (i0 >= tmp.m_PetsCount)
break;
Temp = i0;
tmp.m_Pets[Temp] = (SDBPET)DecodeSDBPET(ref poNetData);
}
return tmp;
}
/// <summary>
/// Nine scalar fields are written in a fixed order, from result through the guild pirate point.
/// Inserting or reordering a field here requires the same change in DecodeSPirateMineResultNtf.
/// </summary>
public static int EncodeSPirateMineResultNtf(CMessage msg, ref CNetData poNetData)
{
SPirateMineResultNtf tmp = (SPirateMineResultNtf)msg;
if (poNetData.Add(tmp.m_Result) == -1)
return -1;
if (poNetData.Add(tmp.m_EnemyMineID) == -1)
return -1;
if (poNetData.Add(tmp.m_EnemyDBID) == -1)
return -1;
if (poNetData.Add(tmp.m_PirateItemID) == -1)
return -1;
if (poNetData.Add(tmp.m_PirateItemCount) == -1)
return -1;
if (poNetData.Add(tmp.m_PirateActivity) == -1)
return -1;
if (poNetData.Add(tmp.m_PirateContribution) == -1)
return -1;
if (poNetData.Add(tmp.m_RolePiratePoint) == -1)
return -1;
if (poNetData.Add(tmp.m_GuildPiratePoint) == -1)
return -1;
return poNetData.GetDataLen();
}
/// <summary>
/// Reads the nine fields in the order EncodeSPirateMineResultNtf writes them. The first failed read
/// returns null.
/// </summary>
public static CMessage DecodeSPirateMineResultNtf(ref CNetData poNetData)
{
SPirateMineResultNtf tmp = new SPirateMineResultNtf();
if (poNetData.Del(ref tmp.m_Result) == -1) 
return null;
if (poNetData.Del(ref tmp.m_EnemyMineID) == -1) 
return null;
if (poNetData.Del(ref tmp.m_EnemyDBID) == -1) 
return null;
if (poNetData.Del(ref tmp.m_PirateItemID) == -1) 
return null;
if (poNetData.Del(ref tmp.m_PirateItemCount) == -1) 
return null;
if (poNetData.Del(ref tmp.m_PirateActivity) == -1) 
return null;
if (poNetData.Del(ref tmp.m_PirateContribution) == -1) 
return null;
if (poNetData.Del(ref tmp.m_RolePiratePoint) == -1) 
return null;
if (poNetData.Del(ref tmp.m_GuildPiratePoint) == -1) 
return null;
return tmp;
}
public static int EncodeSPirateMineBuyTimesReq(CMessage msg, ref CNetData poNetData)
{
SPirateMineBuyTimesReq tmp = (SPirateMineBuyTimesReq)msg;
if (poNetData.Add(tmp.m_MapID) == -1)
return -1;
if (poNetData.Add(tmp.m_BuyTimes) == -1)
return -1;
return poNetData.GetDataLen();
}
public static CMessage DecodeSPirateMineBuyTimesReq(ref CNetData poNetData)
{
SPirateMineBuyTimesReq tmp = new SPirateMineBuyTimesReq();
if (poNetData.Del(ref tmp.m_MapID) == -1) 
return null;
if (poNetData.Del(ref tmp.m_BuyTimes) == -1) 
return null;
return tmp;
}
/// <summary>
/// The acknowledgement repeats the map ID and buy times from the request, then adds the result
/// first and the cash cost last.
/// </summary>
public static int EncodeSPirateMineBuyTimesAck(CMessage msg, ref CNetData poNetData)
{
SPirateMineBuyTimesAck tmp = (SPirateMineBuyTimesAck)msg;
if (poNetData.Add(tmp.m_Result) == -1)
return -1;
if (poNetData.Add(tmp.m_MapID) == -1)
return -1;
if (poNetData.Add(tmp.m_BuyTimes) == -1)
return -1;
if (poNetData.Add(tmp.m_CostCash) == -1)
return -1;
return poNetData.GetDataLen();
}
public static CMessage DecodeSPirateMineBuyTimesAck(ref CNetData poNetData)
{
SPirateMineBuyTimesAck tmp = new SPirateMineBuyTimesAck();
if (poNetData.Del(ref tmp.m_Result) == -1) 
return null;
if (poNetData.Del(ref tmp.m_MapID) == -1) 
return null;
if (poNetData.Del(ref tmp.m_BuyTimes) == -1) 
return null;
if (poNetData.Del(ref tmp.m_CostCash) == -1) 
return null;
return tmp;
}
public static int EncodeSGetMineLogReq(CMessage msg, ref CNetData poNetData)
{
SGetMineLogReq tmp = (SGetMineLogReq)msg;
if (poNetData.Add(tmp.m_MineID) == -1)
return -1;
return poNetData.GetDataLen();
}
public static CMessage DecodeSGetMineLogReq(ref CNetData poNetData)
{
SGetMineLogReq tmp = new SGetMineLogReq();
if (poNetData.Del(ref tmp.m_MineID) == -1) 
return null;
return tmp;
}
/// <summary>
/// Writes the mine ID, a log count, then that many SGuildMineLog records via EncodeSGuildMineLog.
/// </summary>
public static int EncodeSGetMineLogNtf(CMessage msg, ref CNetData poNetData)
{
SGetMineLogNtf tmp = (SGetMineLogNtf)msg;
if (poNetData.Add(tmp.m_MineID) == -1)
return -1;
if (poNetData.Add(tmp.m_LogCount) == -1)
return -1;
// Log lists are capped at 10 entries. A count above 10 or below 0 returns -1 after the count has
// already been written.
if (tmp.m_LogCount > 10 ||tmp.m_LogCount<0)
return -1;
for (int i0 = 0; i0< 10;i0++)
{
if (i0 >= tmp.m_LogCount)
break;
EncodeSGuildMineLog(tmp.m_MineLogList[i0], ref poNetData);
}
return poNetData.GetDataLen();
}
/// <summary>
/// Reads the mine ID and count, rejects counts outside 0..10, then decodes that many log records
/// into m_MineLogList in order.
/// </summary>
public static CMessage DecodeSGetMineLogNtf(ref CNetData poNetData)
{
int Temp;
SGetMineLogNtf tmp = new SGetMineLogNtf();
if (poNetData.Del(ref tmp.m_MineID) == -1) 
return null;
if (poNetData.Del(ref tmp.m_LogCount) == -1) 
return null;
if (tmp.m_LogCount > 10 ||tmp.m_LogCount<0)
return null;
for (int i0 = 0; i0< 10;i0++)
{
if (i0 >= tmp.m_LogCount)
break;
Temp = i0;
tmp.m_MineLogList[Temp] = (SGuildMineLog)DecodeSGuildMineLog(ref poNetData);
}
return tmp;
}
/// <summary>
/// The whole message is one nested SGuildPirateMine record, so its layout is entirely defined by
/// EncodeSGuildPirateMine.
/// </summary>
public static int EncodeSGuildMineUpdateNtf(CMessage msg, ref CNetData poNetData)
{
SGuildMineUpdateNtf tmp = (SGuildMineUpdateNtf)msg;
EncodeSGuildPirateMine(tmp.m_GuildMine, ref poNetData);
return poNetData.GetDataLen();
}
public static CMessage DecodeSGuildMineUpdateNtf(ref CNetData poNetData)
{
SGuildMineUpdateNtf tmp = new SGuildMineUpdateNtf();
tmp.m_GuildMine = (SGuildPirateMine)DecodeSGuildPirateMine(ref poNetData);
return tmp;
}
/// <summary>
/// Always writes exactly three SGuildMapBuyTimes records, with no count prefix. Every slot in 0..2
/// must hold a record for the encoder.
/// </summary>
public static int EncodeSGuildMapBuyTimesNtf(CMessage msg, ref CNetData poNetData)
{
SGuildMapBuyTimesNtf tmp = (SGuildMapBuyTimesNtf)msg;
for (int i0 = 0; i0< 3;i0++)
{
EncodeSGuildMapBuyTimes(tmp.m_GuildMapBuyTimes[i0], ref poNetData);
}
return poNetData.GetDataLen();
}
/// <summary>
/// Decodes exactly three records into slots 0..2, matching the fixed count used by
/// EncodeSGuildMapBuyTimesNtf.
/// </summary>
public static CMessage DecodeSGuildMapBuyTimesNtf(ref CNetData poNetData)
{
int Temp;
SGuildMapBuyTimesNtf tmp = new SGuildMapBuyTimesNtf();
for (int i0 = 0; i0< 3;i0++)
{
Temp = i0;
tmp.m_GuildMapBuyTimes[Temp] = (SGuildMapBuyTimes)DecodeSGuildMapBuyTimes(ref poNetData);
}
return tmp;
}
/// <summary>
/// Numbers and strings are interleaved in this order: UID, name, CT, PName, point. The two text
/// fields go through AddString, so DelString must read them at the same positions.
/// </summary>
public static int EncodeSGuildMineBlackList(CMessage msg, ref CNetData poNetData)
{
SGuildMineBlackList tmp = (SGuildMineBlackList)msg;
if (poNetData.Add(tmp.m_UID) == -1)
return -1;
if (poNetData.AddString(tmp.m_Name) == -1)
return -1;
if (poNetData.Add(tmp.m_CT) == -1)
return -1;
if (poNetData.AddString(tmp.m_PName) == -1)
return -1;
if (poNetData.Add(tmp.m_Point) == -1)
return -1;
return poNetData.GetDataLen();
}
/// <summary>
/// Reads the five fields in encoding order. A failure in either string read returns null just like
/// a numeric one.
/// </summary>
public static CMessage DecodeSGuildMineBlackList(ref CNetData poNetData)
{
SGuildMineBlackList tmp = new SGuildMineBlackList();
if (poNetData.Del(ref tmp.m_UID) == -1) 
return null;
if (poNetData.DelString(ref tmp.m_Name) == -1) 
return null;
if (poNetData.Del(ref tmp.m_CT) == -1) 
return null;
if (poNetData.DelString(ref tmp.m_PName) == -1) 
return null;
if (poNetData.Del(ref tmp.m_Point) == -1) 
return null;
return tmp;
}
/// <summary>
/// Writes the GUID and count, then up to 200 entries, each laid out by EncodeSGuildMineBlackList.
/// </summary>
public static int EncodeSGuildMineBlackLists(CMessage msg, ref CNetData poNetData)
{
SGuildMineBlackLists tmp = (SGuildMineBlackLists)msg;
if (poNetData.Add(tmp.m_GUID) == -1)
return -1;
if (poNetData.Add(tmp.m_Count) == -1)
return -1;
// The list is capped at 200 entries. A count of 0 writes no entries, but the GUID and count are
// still in the buffer.
if (tmp.m_Count > 200 || tmp.m_Count<0)
return -1;
for (int i0 = 0; i0< 200;i0++)
{
if (i0 >= tmp.m_Count)
break;
EncodeSGuildMineBlackList(tmp.m_List[i0], ref poNetData);
}
return poNetData.GetDataLen();
}
/// <summary>
/// Reads the GUID and count, rejects counts outside 0..200, then decodes entries into m_List in
/// order.
/// </summary>
public static CMessage DecodeSGuildMineBlackLists(ref CNetData poNetData)
{
int Temp;
SGuildMineBlackLists tmp = new SGuildMineBlackLists();
if (poNetData.Del(ref tmp.m_GUID) == -1) 
return null;
if (poNetData.Del(ref tmp.m_Count) == -1) 
return null;
if (tmp.m_Count > 200 ||tmp.m_Count<0)
return null;
for (int i0 = 0; i0< 200;i0++)
{
if (i0 >= tmp.m_Count)
break;
Temp = i0;
tmp.m_List[Temp] = (SGuildMineBlackList)DecodeSGuildMineBlackList(ref poNetData);
}
return tmp;
}
/// <summary>
/// Seven scalar fields, including three separate CD values, are written in a fixed order.
/// DecodeSRecommendTask reads them back in the same order.
/// </summary>
public static int EncodeSRecommendTask(CMessage msg, ref CNetData poNetData)
{
SRecommendTask tmp = (SRecommendTask)msg;
if (poNetData.Add(tmp.m_ID) == -1)
return -1;
if (poNetData.Add(tmp.m_CD00) == -1)
return -1;
if (poNetData.Add(tmp.m_CD01) == -1)
return -1;
if (poNetData.Add(tmp.m_CD02) == -1)
return -1;
if (poNetData.Add(tmp.m_Count) == -1)
return -1;
if (poNetData.Add(tmp.m_ExpireTime) == -1)
return -1;
if (poNetData.Add(tmp.m_Status) == -1)
return -1;
return poNetData.GetDataLen();
}
public static CMessage DecodeSRecommendTask(ref CNetData poNetData)
{
SRecommendTask tmp = new SRecommendTask();
if (poNetData.Del(ref tmp.m_ID) == -1) 
return null;
if (poNetData.Del(ref tmp.m_CD00) == -1) 
return null;
if (poNetData.Del(ref tmp.m_CD01) == -1) 
return null;
if (poNetData.Del(ref tmp.m_CD02) == -1) 
return null;
if (poNetData.Del(ref tmp.m_Count) == -1) 
return null;
if (poNetData.Del(ref tmp.m_ExpireTime) == -1) 
return null;
if (poNetData.Del(ref tmp.m_Status) == -1) 
return null;
return tmp;
}
/// <summary>
/// Writes the DB index, DB ID, name as a string, then the digit ID. The string sits between
/// numbers, so DecodeSRecommendRole must call DelString at the same point.
/// </summary>
public static int EncodeSRecommendRole(CMessage msg, ref CNetData poNetData)
{
SRecommendRole tmp = (SRecommendRole)msg;
if (poNetData.Add(tmp.m_DBIdx) == -1)
return -1;
if (poNetData.Add(tmp.m_DBID) == -1)
return -1;
if (poNetData.AddString(tmp.m_Name) == -1)
return -1;
if (poNetData.Add(tmp.m_DigitID) == -1)
return -1;
return poNetData.GetDataLen();
}
public static CMessage DecodeSRecommendRole(ref CNetData poNetData)
{
SRecommendRole tmp = new SRecommendRole();
if (poNetData.Del(ref tmp.m_DBIdx) == -1) 
return null;
if (poNetData.Del(ref tmp.m_DBID) == -1) 
return null;
if (poNetData.DelString(ref tmp.m_Name) == -1) 
return null;
if (poNetData.Del(ref tmp.m_DigitID) == -1) 
return null;
return tmp;
}
/// <summary>
/// Writes four count-prefixed sections in this order: recommender roles, recommended tasks,
/// recommended roles, recommender tasks. Each count must be in 0..100. For example, counts 2, 0, 1,
/// 3 produce: count 2 with two roles, count 0, count 1 with one role, count 3 with three tasks.
/// </summary>
public static int EncodeSRecommendInfo(CMessage msg, ref CNetData poNetData)
{
SRecommendInfo tmp = (SRecommendInfo)msg;
if (poNetData.Add(tmp.m_RecommenderCount) == -1)
return -1;
if (tmp.m_RecommenderCount > 100 || tmp.m_RecommenderCount<0)
return -1;
for (int i0 = 0; i0< 100;i0++)
{
if (i0 >= tmp.m_RecommenderCount)
break;
EncodeSRecommendRole(tmp.m_RecommenderIds[i0], ref poNetData);
}
// Each section's count is added before its range check. A bad count in a later section returns -1
// after the earlier sections are already in the buffer.
if (poNetData.Add(tmp.m_RecommendedTaskCount) == -1)
return -1;
if (tmp.m_RecommendedTaskCount > 100 || tmp.m_RecommendedTaskCount<0)
return -1;
for (int i0 = 0; i0< 100;i0++)
{
if (i0 >= tmp.m_RecommendedTaskCount)
break;
EncodeSRecommendTask(tmp.m_RecommendedTasks[i0], ref poNetData);
}
if (poNetData.Add(tmp.m_RecommendedCount) == -1)
return -1;
if (tmp.m_RecommendedCount > 100 || tmp.m_RecommendedCount<0)
return -1;
for (int i0 = 0; i0< 100;i0++)
{
if (i0 >= tmp.m_RecommendedCount)
break;
EncodeSRecommendRole(tmp.m_RecommendedIds[i0], ref poNetData);
}
if (poNetData.Add(tmp.m_RecommenderTaskCount) == -1)
return -1;
if (tmp.m_RecommenderTaskCount > 100 || tmp.m_RecommenderTaskCount<0)
return -1;
for (int i0 = 0; i0< 100;i0++)
{
if (i0 >= tmp.m_RecommenderTaskCount)
break;
EncodeSRecommendTask(tmp.m_RecommenderTasks[i0], ref poNetData);
}
return poNetData.GetDataLen();
}
/// <summary>
/// Reads the four sections in exactly the order EncodeSRecommendInfo writes them. Swapping two
/// sections would read role data as task data.
/// </summary>
public static CMessage DecodeSRecommendInfo(ref CNetData poNetData)
{
int Temp;
SRecommendInfo tmp = new SRecommendInfo();
if (poNetData.Del(ref tmp.m_RecommenderCount) == -1) 
return null;
// Each section's count is checked separately against 100. An out-of-range value in any section
// discards the whole message by returning null.
if (tmp.m_RecommenderCount > 100 ||tmp.m_RecommenderCount<0)
return null;
for (int i0 = 0; i0< 100;i0++)
{
if (i0 >= tmp.m_RecommenderCount)
break;
Temp = i0;
tmp.m_RecommenderIds[Temp] = (SRecommendRole)DecodeSRecommendRole(ref poNetData);
}
if (poNetData.Del(ref tmp.m_RecommendedTaskCount) == -1) 
return null;
if (tmp.m_RecommendedTaskCount > 100 ||tmp.m_RecommendedTaskCount<0)
return null;
for (int i0 = 0; i0< 100;i0++)
{
if (i0 >= tmp.m_RecommendedTaskCount)
break;
Temp = i0;
tmp.m_RecommendedTasks[Temp] = (SRecommendTask)DecodeSRecommendTask(ref poNetData);
}
if (poNetData.Del(ref tmp.m_RecommendedCount) == -1) 
return null;
if (tmp.m_RecommendedCount > 100 ||tmp.m_RecommendedCount<0)
return null;
for (int i0 = 0; i0< 100;i0++)
{
if (i0 >= tmp.m_RecommendedCount)
break;
Temp = i0;
tmp.m_RecommendedIds[Temp] = (SRecommendRole)DecodeSRecommendRole(ref poNetData);
}
if (poNetData.Del(ref tmp.m_RecommenderTaskCount) == -1) 
return null;
if (tmp.m_RecommenderTaskCount > 100 ||tmp.m_RecommenderTaskCount<0)
return null;
for (int i0 = 0; i0< 100;i0++)
{
if (i0 >= tmp.m_RecommenderTaskCount)
break;
Temp = i0;
tmp.m_RecommenderTasks[Temp] = (SRecommendTask)DecodeSRecommendTask(ref poNetData);
}
return tmp;
}
/// <summary>
/// The query keyword text is the only field and is sent through AddString.
/// </summary>
public static int EncodeSRecommendQueryRoleReq(CMessage msg, ref CNetData poNetData)
{
SRecommendQueryRoleReq tmp = (SRecommendQueryRoleReq)msg;
if (poNetData.AddString(tmp.m_KeyWords) == -1)
return -1;
return poNetData.GetDataLen();
}
public static CMessage DecodeSRecommendQueryRoleReq(ref CNetData poNetData)
{
SRecommendQueryRoleReq tmp = new SRecommendQueryRoleReq();
if (poNetData.DelString(ref tmp.m_KeyWords) == -1) 
return null;
return tmp;
}
/// <summary>
/// Writes a task count in 0..100, then that many SRecommendTask records. It has the same layout as
/// one task section of EncodeSRecommendInfo.
/// </summary>
public static int EncodeSRecommendTaskUpdate(CMessage msg, ref CNetData poNetData)
{
SRecommendTaskUpdate tmp = (SRecommendTaskUpdate)msg;
if (poNetData.Add(tmp.m_TaskCount) == -1)
return -1;
if (tmp.m_TaskCount > 100 || tmp.m_TaskCount<0)
return -1;
for (int i0 = 0; i0< 100;i0++)
{
if (i0 >= tmp.m_TaskCount)
break;
EncodeSRecommendTask(tmp.m_Tasks[i0], ref poNetData);
}
return poNetData.GetDataLen();
}
/// <summary>
/// Reads the task count, rejects values outside 0..100, then decodes that many tasks into m_Tasks
/// in order.
/// </summary>
public static CMessage DecodeSRecommendTaskUpdate(ref CNetData poNetData)
{
int Temp;
SRecommendTaskUpdate tmp = new SRecommendTaskUpdate();
if (poNetData.Del(ref tmp.m_TaskCount) == -1) 
return null;
if (tmp.m_TaskCount > 100 ||tmp.m_TaskCount<0)
return null;
for (int i0 = 0; i0< 100;i0++)
{
if (i0 >= tmp.m_TaskCount)
break;
Temp = i0;
tmp.m_Tasks[Temp] = (SRecommendTask)DecodeSRecommendTask(ref poNetData);
}
return tmp;
}
}
