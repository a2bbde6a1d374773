public partial class CliProto
{

/// <summary>
/// Reads the level request's six fields in a fixed order from poNetData. If any Del returns -1, the
/// method returns null instead of a partly filled message, so callers must check for null before
/// casting.
/// </summary>
public static CMessage DecodeCS_LEVEL_REQ(ref CNetData poNetData)
{
	CS_LEVEL_REQ data = new CS_LEVEL_REQ();
	if (poNetData.Del(ref data.m_LevelBattleType)==-1) return null;
	if (poNetData.Del(ref data.m_LevelID)==-1) return null;
	if (poNetData.Del(ref data.m_BuffID)==-1) return null;
	if (poNetData.Del(ref data.m_AbyssDBID)==-1) return null;
	if (poNetData.Del(ref data.m_FriendPetID)==-1) return null;
	if (poNetData.Del(ref data.m_QuickEnd)==-1) return null;

	return data;
}

/// <summary>
/// Casting msg to the concrete request type throws InvalidCastException for any other CMessage
/// subclass. After the single Add succeeds, the method returns whatever poNetData.GetDataLen()
/// reports; -1 is the only failure value.
/// </summary>
public static int EncodeCS_GET_BATTLE_BOX_REQ(CMessage msg, ref CNetData poNetData)
{
	CS_GET_BATTLE_BOX_REQ data = (CS_GET_BATTLE_BOX_REQ)msg;
	if (poNetData.Add(data.m_BattleboxID)==-1) return -1;
	return poNetData.GetDataLen();
}

/// <summary>
/// Mirrors the encoder: it reads one field into a new message and returns null if that read fails.
/// </summary>
public static CMessage DecodeCS_GET_BATTLE_BOX_REQ(ref CNetData poNetData)
{
	CS_GET_BATTLE_BOX_REQ data = new CS_GET_BATTLE_BOX_REQ();
	if (poNetData.Del(ref data.m_BattleboxID)==-1) return null;

	return data;
}

/// <summary>
/// The box ID is written before the result. DecodeSC_GET_BATTLE_BOX_ACK reads them in that same
/// order; since fields carry no tags, swapping the order on one side would put each value into the
/// other's field.
/// </summary>
public static int EncodeSC_GET_BATTLE_BOX_ACK(CMessage msg, ref CNetData poNetData)
{
	SC_GET_BATTLE_BOX_ACK data = (SC_GET_BATTLE_BOX_ACK)msg;
	if (poNetData.Add(data.m_BattleboxID)==-1) return -1;
	if (poNetData.Add(data.m_Result)==-1) return -1;
	return poNetData.GetDataLen();
}

/// <summary>
/// Reads the box ID and then the result, matching the encoder. A failed read on either field
/// returns null.
/// </summary>
public static CMessage DecodeSC_GET_BATTLE_BOX_ACK(ref CNetData poNetData)
{
	SC_GET_BATTLE_BOX_ACK data = new SC_GET_BATTLE_BOX_ACK();
	if (poNetData.Del(ref data.m_BattleboxID)==-1) return null;
	if (poNetData.Del(ref data.m_Result)==-1) return null;

	return data;
}

/// <summary>
/// Battle ID comes first, then the star value. This is a two-field layout, like the box
/// acknowledgement above.
/// </summary>
public static int EncodeSC_BATTLE_GOT_STAR_NTF(CMessage msg, ref CNetData poNetData)
{
	SC_BATTLE_GOT_STAR_NTF data = (SC_BATTLE_GOT_STAR_NTF)msg;
	if (poNetData.Add(data.m_BattleID)==-1) return -1;
	if (poNetData.Add(data.m_GotStar)==-1) return -1;
	return poNetData.GetDataLen();
}

public static CMessage DecodeSC_BATTLE_GOT_STAR_NTF(ref CNetData poNetData)
{
	SC_BATTLE_GOT_STAR_NTF data = new SC_BATTLE_GOT_STAR_NTF();
	if (poNetData.Del(ref data.m_BattleID)==-1) return null;
	if (poNetData.Del(ref data.m_GotStar)==-1) return null;

	return data;
}

/// <summary>
/// Writes a count-prefixed list of drop entries capped at 600. The count is added to poNetData
/// before the range check, so a count outside 0..600 makes the method return -1 with that count
/// already added.
/// </summary>
public static int EncodeSDropInfoList(CMessage msg, ref CNetData poNetData)
{
	SDropInfoList data = (SDropInfoList)msg;
	if (poNetData.Add(data.m_Count)==-1) {return -1;}
	if (data.m_Count > 600 || data.m_Count < 0) {return -1;}
	// The loop runs up to the cap but breaks at m_Count, so it visits min(count, 600) entries.
	// With m_Count 3 it encodes m_List[0], m_List[1] and m_List[2] and stops at i = 3; with
	// m_Count 0 it encodes nothing.
	for (int i=0; i<600; ++i) {
		if (i >= data.m_Count) break;
		// Each entry is written by the shared HeaderProto encoder directly after the count, with
		// no per-entry length prefix. The decoder therefore has to read exactly m_Count entries to
		// stay aligned.
		HeaderProto.EncodeSDropInfo(data.m_List[i], ref poNetData);
	}
	return poNetData.GetDataLen();
}

/// <summary>
/// Reads the count and rejects negatives or values above 600 before reading any entries. This keeps
/// the loop below the same 600 cap the encoder uses.
/// </summary>
public static CMessage DecodeSDropInfoList(ref CNetData poNetData)
{
	SDropInfoList data = new SDropInfoList();
	if (poNetData.Del(ref data.m_Count)==-1) {return null;}
	if (data.m_Count > 600 || data.m_Count < 0) {return null;}
	for (int i=0; i<600; ++i) {
		if (i >= data.m_Count) break;
		// Each decoded entry is stored at index i. Slots at or beyond m_Count are left as the new
		// SDropInfoList holds them.
		data.m_List[i] = (HeaderProto.SDropInfo)HeaderProto.DecodeSDropInfo(ref poNetData);
	}
	return data;
}

/// <summary>
/// Uses the same count-prefixed scheme as SDropInfoList with a cap of 10, then appends m_Money.
/// Where the money lands depends on the count; with m_Count 2 it comes right after the second drop
/// entry.
/// </summary>
public static int EncodeSDropInfos(CMessage msg, ref CNetData poNetData)
{
	SDropInfos data = (SDropInfos)msg;
	if (poNetData.Add(data.m_Count)==-1) {return -1;}
	if (data.m_Count > 10 || data.m_Count < 0) {return -1;}
	for (int i=0; i<10; ++i) {
		if (i >= data.m_Count) break;
		HeaderProto.EncodeSDropInfo(data.m_List[i], ref poNetData);
	}
	if (poNetData.Add(data.m_Money)==-1) {return -1;}
	return poNetData.GetDataLen();
}

/// <summary>
/// Reads the count, checks it against 0..10, then reads exactly that many entries before m_Money.
/// This keeps the money read aligned with where the encoder put it.
/// </summary>
public static CMessage DecodeSDropInfos(ref CNetData poNetData)
{
	SDropInfos data = new SDropInfos();
	if (poNetData.Del(ref data.m_Count)==-1) {return null;}
	if (data.m_Count > 10 || data.m_Count < 0) {return null;}
	for (int i=0; i<10; ++i) {
		if (i >= data.m_Count) break;
		data.m_List[i] = (HeaderProto.SDropInfo)HeaderProto.DecodeSDropInfo(ref poNetData);
	}
	if (poNetData.Del(ref data.m_Money)==-1) {return null;}
	return data;
}

/// <summary>
/// One monster is written as its index followed by a nested SDropInfos block. On the wire that is
/// the index, a drop count, up to 10 drop entries, and money.
/// </summary>
public static int EncodeSMonsterInfo(CMessage msg, ref CNetData poNetData)
{
	SMonsterInfo data = (SMonsterInfo)msg;
	if (poNetData.Add(data.m_Index)==-1) {return -1;}
	EncodeSDropInfos(data.m_Drop, ref poNetData);
	return poNetData.GetDataLen();
}

/// <summary>
/// Reads the index and then the nested drop block in the same order the encoder writes them.
/// </summary>
public static CMessage DecodeSMonsterInfo(ref CNetData poNetData)
{
	SMonsterInfo data = new SMonsterInfo();
	if (poNetData.Del(ref data.m_Index)==-1) {return null;}
	data.m_Drop = (SDropInfos)DecodeSDropInfos(ref poNetData);
	return data;
}

/// <summary>
/// The monster list is capped by MAX_MONSTER_IN_LEVEL rather than a literal. After the monster
/// entries, an SXITEMS block is appended by the shared HeaderProto encoder.
/// </summary>
public static int EncodeSMonsterInfos(CMessage msg, ref CNetData poNetData)
{
	SMonsterInfos data = (SMonsterInfos)msg;
	if (poNetData.Add(data.m_Count)==-1) {return -1;}
	// The count has already been added at this point. A count above MAX_MONSTER_IN_LEVEL or below
	// 0 returns -1 before any monster entry is written.
	if (data.m_Count > MAX_MONSTER_IN_LEVEL || data.m_Count < 0) {return -1;}
	for (int i=0; i<MAX_MONSTER_IN_LEVEL; ++i) {
		if (i >= data.m_Count) break;
		EncodeSMonsterInfo(data.m_List[i], ref poNetData);
	}
	HeaderProto.EncodeSXITEMS(data.m_Items, ref poNetData);
	return poNetData.GetDataLen();
}

/// <summary>
/// Checks the count against the same MAX_MONSTER_IN_LEVEL bound as the encoder. It then reads that
/// many monsters and finally the SXITEMS block.
/// </summary>
public static CMessage DecodeSMonsterInfos(ref CNetData poNetData)
{
	SMonsterInfos data = new SMonsterInfos();
	if (poNetData.Del(ref data.m_Count)==-1) {return null;}
	if (data.m_Count > MAX_MONSTER_IN_LEVEL || data.m_Count < 0) {return null;}
	for (int i=0; i<MAX_MONSTER_IN_LEVEL; ++i) {
		if (i >= data.m_Count) break;
		data.m_List[i] = (SMonsterInfo)DecodeSMonsterInfo(ref poNetData);
	}
	data.m_Items = (HeaderProto.SXITEMS)HeaderProto.DecodeSXITEMS(ref poNetData);
	return data;
}

/// <summary>
/// Writes the level response in this order: battle type, result, abyss level ID, the monster block,
/// revive fields, buff count, buff slots, and quick-end. The monster block has variable length, so
/// every field after it depends on the monster and drop counts inside it.
/// </summary>
public static int EncodeSC_LEVEL_ACK(CMessage msg, ref CNetData poNetData)
{
	SC_LEVEL_ACK data = (SC_LEVEL_ACK)msg;
	if (poNetData.Add(data.m_LevelBattleType)==-1) return -1;
	if (poNetData.Add(data.m_Result)==-1) return -1;
	if (poNetData.Add(data.m_AbyssLevelID)==-1) return -1;
	EncodeSMonsterInfos(data.m_Monster, ref poNetData);
	if (poNetData.Add(data.m_FreeReliveCount)==-1) return -1;
	if (poNetData.Add(data.m_RelivePrice)==-1) return -1;
	if (poNetData.Add(data.m_InitialBuffCount)==-1) return -1;
	// Buff slots are written as a fixed block of MAX_INITIAL_BUFF_COUNT entries, regardless of
	// m_InitialBuffCount. Even with a count of 1, every slot goes on the wire, so m_InitialBuffID
	// must hold at least MAX_INITIAL_BUFF_COUNT elements.
	for(int i=0; i < MAX_INITIAL_BUFF_COUNT; ++i)
	{
		if(poNetData.Add(data.m_InitialBuffID[i])==-1) return -1;
	}
	if (poNetData.Add(data.m_QuickEnd)==-1) return -1;
	return poNetData.GetDataLen();
}

/// <summary>
/// Reads back in the encoder's order. The nested monster block is decoded by DecodeSMonsterInfos
/// before the revive fields.
/// </summary>
public static CMessage DecodeSC_LEVEL_ACK(ref CNetData poNetData)
{
	SC_LEVEL_ACK data = new SC_LEVEL_ACK();
	if (poNetData.Del(ref data.m_LevelBattleType)==-1) return null;
	if (poNetData.Del(ref data.m_Result)==-1) return null;
	if (poNetData.Del(ref data.m_AbyssLevelID)==-1) return null;
	data.m_Monster = (SMonsterInfos)DecodeSMonsterInfos(ref poNetData);
	if (poNetData.Del(ref data.m_FreeReliveCount)==-1) return null;
	if (poNetData.Del(ref data.m_RelivePrice)==-1) return null;
	if (poNetData.Del(ref data.m_InitialBuffCount)==-1) return null;
	// Reads the same fixed number of slots the encoder writes. m_InitialBuffCount is read but does
	// not limit this loop, which keeps the following m_QuickEnd read aligned.
	for(int i=0; i < MAX_INITIAL_BUFF_COUNT; ++i)
	{
		if(poNetData.Del(ref data.m_InitialBuffID[i])==-1) return null;
	}
	if (poNetData.Del(ref data.m_QuickEnd)==-1) return null;
	return data;
}

/// <summary>
/// A two-field record of skill ID and count. It is used as an element of the skill list in the
/// level result notification.
/// </summary>
public static int EncodeSSkillCount(CMessage msg, ref CNetData poNetData)
{
	SSkillCount data = (SSkillCount)msg;
	if (poNetData.Add(data.m_SkillID)==-1) {return -1;}
	if (poNetData.Add(data.m_Count)==-1) {return -1;}
	return poNetData.GetDataLen();
}

public static CMessage DecodeSSkillCount(ref CNetData poNetData)
{
	SSkillCount data = new SSkillCount();
	if (poNetData.Del(ref data.m_SkillID)==-1) {return null;}
	if (poNetData.Del(ref data.m_Count)==-1) {return null;}
	return data;
}

/// <summary>
/// A two-field record of index and count. It is used as an element of the kill list in the level
/// result notification.
/// </summary>
public static int EncodeSKillInfo(CMessage msg, ref CNetData poNetData)
{
	SKillInfo data = (SKillInfo)msg;
	if (poNetData.Add(data.m_Index)==-1) {return -1;}
	if (poNetData.Add(data.m_Count)==-1) {return -1;}
	return poNetData.GetDataLen();
}

public static CMessage DecodeSKillInfo(ref CNetData poNetData)
{
	SKillInfo data = new SKillInfo();
	if (poNetData.Del(ref data.m_Index)==-1) {return null;}
	if (poNetData.Del(ref data.m_Count)==-1) {return null;}
	return data;
}

/// <summary>
/// The level result notification holds three counted lists, each with its own cap: items up to 50,
/// kills up to MAX_MONSTER_IN_LEVEL, and skills up to 50. Fixed fields sit between the lists, so a
/// wrong count shifts every later field.
/// </summary>
public static int EncodeCS_LEVEL_RESULT_NTF(CMessage msg, ref CNetData poNetData)
{
	CS_LEVEL_RESULT_NTF data = (CS_LEVEL_RESULT_NTF)msg;
	if (poNetData.Add(data.m_LevelBattleType)==-1) return -1;
	if (poNetData.Add(data.m_Result)==-1) return -1;
	if (poNetData.Add(data.m_Money)==-1) return -1;
	// The item count is added before its 0..50 check, as in the other counted lists in this file.
	if (poNetData.Add(data.m_ItemCount)==-1) {return -1;}
	if (data.m_ItemCount > 50 || data.m_ItemCount < 0) {return -1;}
	for (int i=0; i<50; ++i) {
		if (i >= data.m_ItemCount) break;
		HeaderProto.EncodeSDropInfo(data.m_Item[i], ref poNetData);
	}
	// The use-item block from HeaderProto goes between the item list and the revive count, and the
	// decoder reads it at the same point.
	HeaderProto.EncodeSUSEITEM(data.m_UseItem, ref poNetData);
	if (poNetData.Add(data.m_ReliveCount)==-1) return -1;
	// Kill entries are bounded by MAX_MONSTER_IN_LEVEL, the same bound used for the monster list
	// in the level response.
	if (poNetData.Add(data.m_KillCount)==-1) {return -1;}
	if (data.m_KillCount > MAX_MONSTER_IN_LEVEL || data.m_KillCount < 0) {return -1;}
	for (int i=0; i<MAX_MONSTER_IN_LEVEL; ++i) {
		if (i >= data.m_KillCount) break;
		EncodeSKillInfo(data.m_Kills[i], ref poNetData);
	}
	if (poNetData.Add(data.m_MaxCombo)==-1) return -1;
	if (poNetData.Add(data.m_Critical)==-1) return -1;
	// The skill list has its own cap of 50. After it come five fixed fields that end the message.
	if (poNetData.Add(data.m_SkillCount)==-1) {return -1;}
	if (data.m_SkillCount > 50 || data.m_SkillCount < 0) {return -1;}
	for (int i=0; i<50; ++i) {
		if (i >= data.m_SkillCount) break;
		EncodeSSkillCount(data.m_Skills[i], ref poNetData);
	}
	if (poNetData.Add(data.m_CompleteResult)==-1) return -1;
	if (poNetData.Add(data.m_ActivityAbyssTotalDamage)==-1) return -1;
	if (poNetData.Add(data.m_CompleteSec)==-1) return -1;
	if (poNetData.Add(data.m_PetChangeTimes)==-1) return -1;
	if (poNetData.Add(data.m_UsedAutoAttack)==-1) return -1;
	return poNetData.GetDataLen();
}

/// <summary>
/// Mirrors the encoder field by field. Each count is checked against the same cap before its loop
/// runs, and a failed check or read returns null.
/// </summary>
public static CMessage DecodeCS_LEVEL_RESULT_NTF(ref CNetData poNetData)
{
	CS_LEVEL_RESULT_NTF data = new CS_LEVEL_RESULT_NTF();
	if (poNetData.Del(ref data.m_LevelBattleType)==-1) return null;
	if (poNetData.Del(ref data.m_Result)==-1) return null;
	if (poNetData.Del(ref data.m_Money)==-1) return null;
	if (poNetData.Del(ref data.m_ItemCount)==-1) {return null;}
	if (data.m_ItemCount > 50 || data.m_ItemCount < 0) {return null;}
	for (int i=0; i<50; ++i) {
		if (i >= data.m_ItemCount) break;
		data.m_Item[i] = (HeaderProto.SDropInfo)HeaderProto.DecodeSDropInfo(ref poNetData);
	}
	data.m_UseItem = (HeaderProto.SUSEITEM)HeaderProto.DecodeSUSEITEM(ref poNetData);
	if (poNetData.Del(ref data.m_ReliveCount)==-1) return null;
	if (poNetData.Del(ref data.m_KillCount)==-1) {return null;}
	if (data.m_KillCount > MAX_MONSTER_IN_LEVEL || data.m_KillCount < 0) {return null;}
	for (int i=0; i<MAX_MONSTER_IN_LEVEL; ++i) {
		if (i >= data.m_KillCount) break;
		data.m_Kills[i] = (SKillInfo)DecodeSKillInfo(ref poNetData);
	}
	if (poNetData.Del(ref data.m_MaxCombo)==-1) return null;
	if (poNetData.Del(ref data.m_Critical)==-1) return null;
	if (poNetData.Del(ref data.m_SkillCount)==-1) {return null;}
	if (data.m_SkillCount > 50 || data.m_SkillCount < 0) {return null;}
	for (int i=0; i<50; ++i) {
		if (i >= data.m_SkillCount) break;
		data.m_Skills[i] = (SSkillCount)DecodeSSkillCount(ref poNetData);
	}
	if (poNetData.Del(ref data.m_CompleteResult)==-1) return null;
	if (poNetData.Del(ref data.m_ActivityAbyssTotalDamage)==-1) return null;
	if (poNetData.Del(ref data.m_CompleteSec)==-1) return null;
	if (poNetData.Del(ref data.m_PetChangeTimes)==-1) return null;
	if (poNetData.Del(ref data.m_UsedAutoAttack)==-1) return null;
	return data;
}

/// <summary>
/// A three-field card record. The treasure chest notification uses it for both of its card lists.
/// </summary>
public static int EncodeSLevelSelectCardInfo(CMessage msg, ref CNetData poNetData)
{
	SLevelSelectCardInfo data = (SLevelSelectCardInfo)msg;
	if (poNetData.Add(data.m_IndexID)==-1) {return -1;}
	if (poNetData.Add(data.m_ItemID)==-1) {return -1;}
	if (poNetData.Add(data.m_Count)==-1) {return -1;}
	return poNetData.GetDataLen();
}

public static CMessage DecodeSLevelSelectCardInfo(ref CNetData poNetData)
{
	SLevelSelectCardInfo data = new SLevelSelectCardInfo();
	if (poNetData.Del(ref data.m_IndexID)==-1) {return null;}
	if (poNetData.Del(ref data.m_ItemID)==-1) {return null;}
	if (poNetData.Del(ref data.m_Count)==-1) {return null;}
	return data;
}

/// <summary>
/// The treasure chest notification writes the level and star fields, then an SXITEMS block, money
/// and experience. After those come a list of plain values and two card lists.
/// </summary>
public static int EncodeSC_TREASURE_CHEST_NTF(CMessage msg, ref CNetData poNetData)
{
	SC_TREASURE_CHEST_NTF data = (SC_TREASURE_CHEST_NTF)msg;
	if (poNetData.Add(data.m_LevelID)==-1) return -1;
	if (poNetData.Add(data.m_CurGetStar)==-1) return -1;
	if (poNetData.Add(data.m_QuickEnd)==-1) return -1;
	HeaderProto.EncodeSXITEMS(data.m_Items, ref poNetData);
	if (poNetData.Add(data.m_Money)==-1) return -1;
	if (poNetData.Add(data.m_Experience)==-1) return -1;
	// The pet list holds up to 60 plain values. Each Add is checked on its own, so a failure
	// partway through the list returns -1 immediately.
	if (poNetData.Add(data.m_PetAboutCount)==-1) {return -1;}
	if (data.m_PetAboutCount > 60 || data.m_PetAboutCount < 0) {return -1;}
	for (int i=0; i<60; ++i) {
		if (i >= data.m_PetAboutCount) break;
		if (poNetData.Add(data.m_PetAbout[i])==-1) return -1;
	}
	// The first card list is capped at 5 and is written before the temporary card list. The two
	// lists share one record format, so only their order on the wire tells them apart.
	if (poNetData.Add(data.m_GetCount)==-1) {return -1;}
	if (data.m_GetCount > 5 || data.m_GetCount < 0) {return -1;}
	for (int i=0; i<5; ++i) {
		if (i >= data.m_GetCount) break;
		EncodeSLevelSelectCardInfo(data.m_CardInfos[i], ref poNetData);
	}
	// The temporary card list has the same cap of 5 and the same range check as the list before
	// it.
	if (poNetData.Add(data.m_TempCount)==-1) {return -1;}
	if (data.m_TempCount > 5 || data.m_TempCount < 0) {return -1;}
	for (int i=0; i<5; ++i) {
		if (i >= data.m_TempCount) break;
		EncodeSLevelSelectCardInfo(data.m_TempCardInfos[i], ref poNetData);
	}
	return poNetData.GetDataLen();
}

/// <summary>
/// Reads the fields in the encoder's order. Each of the three counts is checked against its cap
/// (60, 5, 5) before the matching loop runs.
/// </summary>
public static CMessage DecodeSC_TREASURE_CHEST_NTF(ref CNetData poNetData)
{
	SC_TREASURE_CHEST_NTF data = new SC_TREASURE_CHEST_NTF();
	if (poNetData.Del(ref data.m_LevelID)==-1) return null;
	if (poNetData.Del(ref data.m_CurGetStar)==-1) return null;
	if (poNetData.Del(ref data.m_QuickEnd)==-1) return null;
	data.m_Items = (HeaderProto.SXITEMS)HeaderProto.DecodeSXITEMS(ref poNetData);
	if (poNetData.Del(ref data.m_Money)==-1) return null;
	if (poNetData.Del(ref data.m_Experience)==-1) return null;
	if (poNetData.Del(ref data.m_PetAboutCount)==-1) {return null;}
	if (data.m_PetAboutCount > 60 || data.m_PetAboutCount < 0) {return null;}
	for (int i=0; i<60; ++i) {
		if (i >= data.m_PetAboutCount) break;
		if (poNetData.Del(ref data.m_PetAbout[i])==-1) return null;
	}
	if (poNetData.Del(ref data.m_GetCount)==-1) {return null;}
	if (data.m_GetCount > 5 || data.m_GetCount < 0) {return null;}
	for (int i=0; i<5; ++i) {
		if (i >= data.m_GetCount) break;
		data.m_CardInfos[i] = (SLevelSelectCardInfo)DecodeSLevelSelectCardInfo(ref poNetData);
	}
	if (poNetData.Del(ref data.m_TempCount)==-1) {return null;}
	if (data.m_TempCount > 5 || data.m_TempCount < 0) {return null;}
	for (int i=0; i<5; ++i) {
		if (i >= data.m_TempCount) break;
		data.m_TempCardInfos[i] = (SLevelSelectCardInfo)DecodeSLevelSelectCardInfo(ref poNetData);
	}
	return data;
}

/// <summary>
/// A single-field request carrying the chest item index.
/// </summary>
public static int EncodeCS_OPEN_TREASURE_CHEST_REQ(CMessage msg, ref CNetData poNetData)
{
	CS_OPEN_TREASURE_CHEST_REQ data = (CS_OPEN_TREASURE_CHEST_REQ)msg;
	if (poNetData.Add(data.m_ItemIndexID)==-1) return -1;
	return poNetData.GetDataLen();
}

public static CMessage DecodeCS_OPEN_TREASURE_CHEST_REQ(ref CNetData poNetData)
{
	CS_OPEN_TREASURE_CHEST_REQ data = new CS_OPEN_TREASURE_CHEST_REQ();
	if (poNetData.Del(ref data.m_ItemIndexID)==-1) return null;
	return data;
}

/// <summary>
/// Echoes the item index before the result, and the decoder reads them in that order.
/// </summary>
public static int EncodeSC_OPEN_TREASURE_CHEST_ACK(CMessage msg, ref CNetData poNetData)
{
	SC_OPEN_TREASURE_CHEST_ACK data = (SC_OPEN_TREASURE_CHEST_ACK)msg;
	if (poNetData.Add(data.m_ItemIndexID)==-1) return -1;
	if (poNetData.Add(data.m_Result)==-1) return -1;
	return poNetData.GetDataLen();
}

public static CMessage DecodeSC_OPEN_TREASURE_CHEST_ACK(ref CNetData poNetData)
{
	SC_OPEN_TREASURE_CHEST_ACK data = new SC_OPEN_TREASURE_CHEST_ACK();
	if (poNetData.Del(ref data.m_ItemIndexID)==-1) return null;
	if (poNetData.Del(ref data.m_Result)==-1) return null;
	return data;
}

/// <summary>
/// A single-field request carrying the level ID.
/// </summary>
public static int EncodeCS_RESET_LEVEL_REQ(CMessage msg, ref CNetData poNetData)
{
	CS_RESET_LEVEL_REQ data = (CS_RESET_LEVEL_REQ)msg;
	if (poNetData.Add(data.m_LevelID)==-1) return -1;
	return poNetData.GetDataLen();
}

public static CMessage DecodeCS_RESET_LEVEL_REQ(ref CNetData poNetData)
{
	CS_RESET_LEVEL_REQ data = new CS_RESET_LEVEL_REQ();
	if (poNetData.Del(ref data.m_LevelID)==-1) return null;
	return data;
}

/// <summary>
/// The result is written before the level ID and the reset field, and DecodeSC_RESET_LEVEL_ACK
/// reads them in that same order.
/// </summary>
public static int EncodeSC_RESET_LEVEL_ACK(CMessage msg, ref CNetData poNetData)
{
	SC_RESET_LEVEL_ACK data = (SC_RESET_LEVEL_ACK)msg;
	if (poNetData.Add(data.m_Result)==-1) return -1;
	if (poNetData.Add(data.m_LevelID)==-1) return -1;
	if (poNetData.Add(data.m_HasResetTime)==-1) return -1;
	return poNetData.GetDataLen();
}

public static CMessage DecodeSC_RESET_LEVEL_ACK(ref CNetData poNetData)
{
	SC_RESET_LEVEL_ACK data = new SC_RESET_LEVEL_ACK();
	if (poNetData.Del(ref data.m_Result)==-1) return null;
	if (poNetData.Del(ref data.m_LevelID)==-1) return null;
	if (poNetData.Del(ref data.m_HasResetTime)==-1) return null;
	return data;
}

/// <summary>
/// Scene ID first, then scene type.
/// </summary>
public static int EncodeSC_SELF_LOADSCENE(CMessage msg, ref CNetData poNetData)
{
	SC_SELF_LOADSCENE data = (SC_SELF_LOADSCENE)msg;
	if (poNetData.Add(data.m_SceneId)==-1) return -1;
	if (poNetData.Add(data.m_SceneType)==-1) return -1;
	return poNetData.GetDataLen();
}

public static CMessage DecodeSC_SELF_LOADSCENE(ref CNetData poNetData)
{
	SC_SELF_LOADSCENE data = new SC_SELF_LOADSCENE();
	if (poNetData.Del(ref data.m_SceneId)==-1) return null;
	if (poNetData.Del(ref data.m_SceneType)==-1) return null;
	return data;
}

/// <summary>
/// The layout is error, scene ID, a HeaderProto position block, then network state. The position
/// block sits in the middle, so its encoding decides where m_NetworkState is found.
/// </summary>
public static int EncodeCS_ENTERSCENE(CMessage msg, ref CNetData poNetData)
{
	CS_ENTERSCENE data = (CS_ENTERSCENE)msg;
	if (poNetData.Add(data.m_Error)==-1) return -1;
	if (poNetData.Add(data.m_SceneId)==-1) return -1;
	HeaderProto.EncodeSPosInfo(data.m_EnterPos, ref poNetData);
	if (poNetData.Add(data.m_NetworkState)==-1) return -1;
	return poNetData.GetDataLen();
}

/// <summary>
/// Reads the position block between the scene ID and network state, matching the encoder.
/// </summary>
public static CMessage DecodeCS_ENTERSCENE(ref CNetData poNetData)
{
	CS_ENTERSCENE data = new CS_ENTERSCENE();
	if (poNetData.Del(ref data.m_Error)==-1) return null;
	if (poNetData.Del(ref data.m_SceneId)==-1) return null;
	data.m_EnterPos = (HeaderProto.SPosInfo)HeaderProto.DecodeSPosInfo(ref poNetData);
	if (poNetData.Del(ref data.m_NetworkState)==-1) return null;
	return data;
}

/// <summary>
/// Writes the error, server time and time zone fields in that order.
/// </summary>
public static int EncodeSC_SELF_ENTERSCENE(CMessage msg, ref CNetData poNetData)
{
	SC_SELF_ENTERSCENE data = (SC_SELF_ENTERSCENE)msg;
	if (poNetData.Add(data.m_Error)==-1) return -1;
	if (poNetData.Add(data.m_ServerTime)==-1) return -1;
	if (poNetData.Add(data.m_ServermTimeZone)==-1) return -1;
	return poNetData.GetDataLen();
}

public static CMessage DecodeSC_SELF_ENTERSCENE(ref CNetData poNetData)
{
	SC_SELF_ENTERSCENE data = new SC_SELF_ENTERSCENE();
	if (poNetData.Del(ref data.m_Error)==-1) return null;
	if (poNetData.Del(ref data.m_ServerTime)==-1) return null;
	if (poNetData.Del(ref data.m_ServermTimeZone)==-1) return null;
	return data;
}

/// <summary>
/// Area ID is followed by group ID.
/// </summary>
public static int EncodeSC_SELF_DATA_END(CMessage msg, ref CNetData poNetData)
{
	SC_SELF_DATA_END data = (SC_SELF_DATA_END)msg;
	if (poNetData.Add(data.m_AreaId)==-1) return -1;
	if (poNetData.Add(data.m_GroupId)==-1) return -1;
	return poNetData.GetDataLen();
}

public static CMessage DecodeSC_SELF_DATA_END(ref CNetData poNetData)
{
	SC_SELF_DATA_END data = new SC_SELF_DATA_END();
	if (poNetData.Del(ref data.m_AreaId)==-1) return null;
	if (poNetData.Del(ref data.m_GroupId)==-1) return null;
	return data;
}

/// <summary>
/// The only content is the position block. The returned value is still poNetData.GetDataLen(), read
/// after the nested encoder has run.
/// </summary>
public static int EncodeSC_SELF_APPEAR(CMessage msg, ref CNetData poNetData)
{
	SC_SELF_APPEAR data = (SC_SELF_APPEAR)msg;
	HeaderProto.EncodeSPosInfo(data.m_EnterPos, ref poNetData);
	return poNetData.GetDataLen();
}

/// <summary>
/// Builds the message from a single decoded position block.
/// </summary>
public static CMessage DecodeSC_SELF_APPEAR(ref CNetData poNetData)
{
	SC_SELF_APPEAR data = new SC_SELF_APPEAR();
	data.m_EnterPos = (HeaderProto.SPosInfo)HeaderProto.DecodeSPosInfo(ref poNetData);
	return data;
}

/// <summary>
/// Writes thirteen fields in a fixed order, from level through military level. The first failed Add
/// returns -1, and any earlier fields stay in poNetData.
/// </summary>
public static int EncodeSC_SELF_VOLATILE_PRO(CMessage msg, ref CNetData poNetData)
{
	SC_SELF_VOLATILE_PRO data = (SC_SELF_VOLATILE_PRO)msg;
	if (poNetData.Add(data.m_Level)==-1) return -1;
	if (poNetData.Add(data.m_NonMoney)==-1) return -1;
	if (poNetData.Add(data.m_NonCash)==-1) return -1;
	if (poNetData.Add(data.m_Cash)==-1) return -1;
	if (poNetData.Add(data.m_EP)==-1) return -1;
	if (poNetData.Add(data.m_Experience)==-1) return -1;
	if (poNetData.Add(data.m_AP)==-1) return -1;
	if (poNetData.Add(data.m_NewCoin1)==-1) return -1;
	if (poNetData.Add(data.m_NewCoin2)==-1) return -1;
	if (poNetData.Add(data.m_NewCoin3)==-1) return -1;
	if (poNetData.Add(data.m_NewCoin4)==-1) return -1;
	if (poNetData.Add(data.m_NewCoin5)==-1) return -1;
	if (poNetData.Add(data.m_MilitaryLevel)==-1) return -1;
	return poNetData.GetDataLen();
}


}
