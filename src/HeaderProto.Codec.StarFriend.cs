/*
 * Serializes and deserializes star-group, role-summary and friend-list messages to and from a
 * CNetData buffer, with one Encode/Decode pair per message type. Each encoder casts the CMessage
 * to its concrete type and appends fields in a fixed order with Add or AddString. Nested
 * structures are handed to the matching encoder. An encoder returns -1 when one of its own appends
 * or count checks fails, otherwise poNetData.GetDataLen(). Each decoder builds a new instance,
 * reads the same fields in the same order with Del or DelString, and returns null on a failed
 * read. Arrays are preceded by a count that both sides range-check against a fixed capacity, so
 * encoder and decoder orders must stay identical.
 */
using UnityEngine;
using System;

public partial class HeaderProto
{

/// <summary>
/// Wire layout: StarID, then all three counts, then up to 10 holes, up to 2 base saps, up to 2
/// current saps, and finally one m_TmpSap. All counts come before all arrays, so the decoder knows
/// every length before it reads any element.
/// </summary>
public static int EncodeHDSSTARGROUP(CMessage msg,ref CNetData poNetData)
{
	// A msg of another runtime type throws InvalidCastException here. A null msg passes the cast
	// and fails at the first field access.
	HDSSTARGROUP param1 = (HDSSTARGROUP)msg;

	
	if( poNetData.Add(param1.m_StarID) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_HoleCount) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_BaseSapCount) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_CurSapCount) == -1)
	{
		return -1;
	}

    // This range check runs after the four header fields have been appended, so on a -1 return
    // those fields are already in poNetData. The accepted range, 0 to 10, is the same one
    // DecodeHDSSTARGROUP enforces.
    if (param1.m_HoleCount > 10 || param1.m_HoleCount < 0)
	{
		return -1;
	}

    // The loop runs up to the fixed capacity and breaks at the count. For m_HoleCount = 3, holes
    // 0, 1 and 2 are encoded and 3 to 9 are skipped. A count of 0 writes no holes at all.
    for (Int32 i = 0; i < 10; i++)
	{
		if (i >= param1.m_HoleCount)
		{
			break;
		}
		
		// The nested encoder's return value is not examined, so only this method's own appends and
		// range checks can produce -1.
		EncodeHDSSTARHOLE(param1.m_Hole[i],ref poNetData);
	}
	
    // The base sap list and the current sap list each hold at most 2 entries, checked the same way
    // as the holes.
    if (param1.m_BaseSapCount > 2 || param1.m_BaseSapCount < 0)
	{
		return -1;
	}

    for (Int32 i = 0; i < 2; i++)
	{
		if (i >= param1.m_BaseSapCount)
		{
			break;
		}
		
		EncodeHDSSTARSAP(param1.m_BaseSap[i],ref poNetData);
	}
	
    if (param1.m_CurSapCount > 2 || param1.m_CurSapCount < 0)
	{
		return -1;
	}

    for (Int32 i = 0; i < 2; i++)
	{
		if (i >= param1.m_CurSapCount)
		{
			break;
		}
		
		EncodeHDSSTARSAP(param1.m_CurSap[i],ref poNetData);
	}
	

    // Written whatever the counts are, so the decoder always reads exactly one trailing sap after
    // the two sap lists.
    EncodeHDSSTARSAP(param1.m_TmpSap, ref poNetData);

	
	return poNetData.GetDataLen();

}
/// <summary>
/// Reads the fields in exactly the order EncodeHDSSTARGROUP writes them: all four header scalars
/// first, then the three bounded lists, then the trailing sap.
/// </summary>
public static CMessage DecodeHDSSTARGROUP(ref CNetData poNetData)
{
	HDSSTARGROUP param1 = new HDSSTARGROUP();

	if( poNetData.Del(ref param1.m_StarID) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_HoleCount) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_BaseSapCount) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_CurSapCount) == -1)
	{
		return null;
	}

    // Rejects a count outside 0 to 10 before any element is read, so a malformed count gives null
    // rather than a long run of nested reads.
    if (param1.m_HoleCount > 10 || param1.m_HoleCount < 0)
	{
		return null;
	}

    for (Int32 i = 0; i < 10; i++)
	{
		if (i >= param1.m_HoleCount)
		{
			break;
		}
		
		// If the nested decoder returns null, the cast of null succeeds, so the slot holds null
		// and decoding carries on with the next element.
		param1.m_Hole[i] = (HDSSTARHOLE)DecodeHDSSTARHOLE(ref poNetData);
 	}

    if (param1.m_BaseSapCount > 2 || param1.m_BaseSapCount < 0)
	{
		return null;
	}

    for (Int32 i = 0; i < 2; i++)
	{
		if (i >= param1.m_BaseSapCount)
		{
			break;
		}
		
		param1.m_BaseSap[i] = (HDSSTARSAP)DecodeHDSSTARSAP(ref poNetData);
 	}

    if (param1.m_CurSapCount > 2 || param1.m_CurSapCount < 0)
	{
		return null;
	}

    for (Int32 i = 0; i < 2; i++)
	{
		if (i >= param1.m_CurSapCount)
		{
			break;
		}
		
		param1.m_CurSap[i] = (HDSSTARSAP)DecodeHDSSTARSAP(ref poNetData);
 	}

    // Read unconditionally, matching the m_TmpSap that the encoder always writes last.
    param1.m_TmpSap = (HDSSTARSAP)DecodeHDSSTARSAP(ref poNetData);

	return param1;

}
/// <summary>
/// Flat record of five scalars. DecodeHDSSTARBASE reads them in the same order: BuyCount, Time,
/// StarID, PetdrugItemID, PetdrugUseTime.
/// </summary>
public static int EncodeHDSSTARBASE(CMessage msg,ref CNetData poNetData)
{
	HDSSTARBASE param1 = (HDSSTARBASE)msg;

	
	if( poNetData.Add(param1.m_BuyCount) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_Time) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_StarID) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_PetdrugItemID) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_PetdrugUseTime) == -1)
	{
		return -1;
	}
	
	return poNetData.GetDataLen();

}
public static CMessage DecodeHDSSTARBASE(ref CNetData poNetData)
{
	HDSSTARBASE param1 = new HDSSTARBASE();

	if( poNetData.Del(ref param1.m_BuyCount) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_Time) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_StarID) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_PetdrugItemID) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_PetdrugUseTime) == -1)
	{
		return null;
	}
	
	return param1;

}
/// <summary>
/// Writes the base record, then a star-group count limited to 0 to 20, then that many groups. The
/// base encoder's result is ignored, so only the count append or the range check returns -1.
/// </summary>
public static int EncodeHDSSTARINFO(CMessage msg,ref CNetData poNetData)
{
	HDSSTARINFO param1 = (HDSSTARINFO)msg;

	
	EncodeHDSSTARBASE(param1.m_Base, ref poNetData);
	
	if( poNetData.Add(param1.m_StarGroupCount) == -1)
	{
		return -1;
	}

    if (param1.m_StarGroupCount > 20 || param1.m_StarGroupCount < 0)
	{
		return -1;
	}

    // With m_StarGroupCount = 2, groups 0 and 1 are written, each carrying its own nested hole and
    // sap lists.
    for (Int32 i = 0; i < 20; i++)
	{
		if (i >= param1.m_StarGroupCount)
		{
			break;
		}
		
		EncodeHDSSTARGROUP(param1.m_StarGroup[i],ref poNetData);
	}
	
	return poNetData.GetDataLen();

}
public static CMessage DecodeHDSSTARINFO(ref CNetData poNetData)
{
	HDSSTARINFO param1 = new HDSSTARINFO();

	// A failed base decode leaves m_Base null, and decoding still goes on to read the group count.
	param1.m_Base = (HDSSTARBASE)DecodeHDSSTARBASE(ref poNetData);
	
	if( poNetData.Del(ref param1.m_StarGroupCount) == -1)
	{
		return null;
	}

    if (param1.m_StarGroupCount > 20 || param1.m_StarGroupCount < 0)
	{
		return null;
	}

    for (Int32 i = 0; i < 20; i++)
	{
		if (i >= param1.m_StarGroupCount)
		{
			break;
		}
		
		param1.m_StarGroup[i] = (HDSSTARGROUP)DecodeHDSSTARGROUP(ref poNetData);
 	}

	return param1;

}
/// <summary>
/// Unlike HDSSTARINFO, this form carries exactly one star group and no count field. On the wire it
/// is the base record followed directly by one group.
/// </summary>
public static int EncodeHDSSTARINFOEx(CMessage msg,ref CNetData poNetData)
{
	HDSSTARINFOEx param1 = (HDSSTARINFOEx)msg;

	
	EncodeHDSSTARBASE(param1.m_Base, ref poNetData);
	
	EncodeHDSSTARGROUP(param1.m_StarGroup, ref poNetData);

	return poNetData.GetDataLen();

}
public static CMessage DecodeHDSSTARINFOEx(ref CNetData poNetData)
{
	HDSSTARINFOEx param1 = new HDSSTARINFOEx();

	param1.m_Base = (HDSSTARBASE)DecodeHDSSTARBASE(ref poNetData);
	
	param1.m_StarGroup = (HDSSTARGROUP)DecodeHDSSTARGROUP(ref poNetData);

	return param1;

}
/// <summary>
/// m_GuildName is the only variable-length field here. It is written third with AddString, and
/// DecodeSRSPirateInfo reads it back with DelString in the same position.
/// </summary>
public static int EncodeSRSPirateInfo(CMessage msg, ref CNetData poNetData)
{
    SRSPirateInfo param1 = (SRSPirateInfo)msg;
    if (poNetData.Add(param1.m_Point) == -1)
    {
        return -1;
    }

    if (poNetData.Add(param1.m_GuildDBID) == -1)
    {
        return -1;
    }

    if (poNetData.AddString(param1.m_GuildName) == -1)
    {
        return -1;
    }

    return poNetData.GetDataLen();
}
public static CMessage DecodeSRSPirateInfo(ref CNetData poNetData)
{
    SRSPirateInfo param1 = new SRSPirateInfo();
    if (poNetData.Del(ref param1.m_Point) == -1)
    {
        return null;
    }
    if (poNetData.Del(ref param1.m_GuildDBID) == -1)
    {
        return null;
    }
    if (poNetData.DelString(ref param1.m_GuildName) == -1)
    {
        return null;
    }
    return param1;
}

/// <summary>
/// Concatenates 14 nested sections in a fixed order, with no counts or markers between them. The
/// decoder depends only on this order, so adding or moving a section needs the same change in
/// DecodeSRoleRsServerInfo. No section result is checked, so this method does not return -1 itself.
/// </summary>
public static int EncodeSRoleRsServerInfo(CMessage msg,ref CNetData poNetData)
{
	SRoleRsServerInfo param1 = (SRoleRsServerInfo)msg;

	
	EncodeSRoleBaseInfo(param1.m_BaseInfo, ref poNetData);
	
	EncodeSRSRoleEquipData(param1.m_Equip, ref poNetData);
	
	EncodeSRSRolePetData(param1.m_Pet, ref poNetData);
	
	EncodeSRSBattlePets(param1.m_BattlePets, ref poNetData);
	
	EncodeSRSSkyRank(param1.m_SkyRank, ref poNetData);
	
	EncodeSSkillInfos(param1.m_Skills, ref poNetData);
	
	EncodeSRSChaosRank(param1.m_ChaosRank, ref poNetData);
	
	EncodeSRSGuildTechs(param1.m_GuildTech, ref poNetData);
	
	EncodeSRSV3V3Info(param1.m_V3V3Info, ref poNetData);
	
	EncodeSRSV15V15Info(param1.m_V15V15Info, ref poNetData);
	
	EncodeSRSV1V1Info(param1.m_V1V1Info, ref poNetData);
	
	EncodeSRSTitleInfo(param1.m_TitleInfo, ref poNetData);
	
	// The star data uses the single-group HDSSTARINFOEx form, not the counted HDSSTARINFO list.
	EncodeHDSSTARINFOEx(param1.m_StarGroup, ref poNetData);
    // Pirate info is the last section, so a reader must consume all 13 earlier sections before
    // reaching it.
    EncodeSRSPirateInfo(param1.m_PirateInfo, ref poNetData);


	
	return poNetData.GetDataLen();

}
/// <summary>
/// Never returns null itself. A section whose decoder returns null is stored as null, and reading
/// continues with the next section.
/// </summary>
public static CMessage DecodeSRoleRsServerInfo(ref CNetData poNetData)
{
	SRoleRsServerInfo param1 = new SRoleRsServerInfo();

	param1.m_BaseInfo = (SRoleBaseInfo)DecodeSRoleBaseInfo(ref poNetData);
	
	param1.m_Equip = (SRSRoleEquipData)DecodeSRSRoleEquipData(ref poNetData);
	
	param1.m_Pet = (SRSRolePetData)DecodeSRSRolePetData(ref poNetData);
	
	param1.m_BattlePets = (SRSBattlePets)DecodeSRSBattlePets(ref poNetData);
	
	param1.m_SkyRank = (SRSSkyRank)DecodeSRSSkyRank(ref poNetData);
	
	param1.m_Skills = (SSkillInfos)DecodeSSkillInfos(ref poNetData);
	
	param1.m_ChaosRank = (SRSChaosRank)DecodeSRSChaosRank(ref poNetData);
	
	param1.m_GuildTech = (SRSGuildTechs)DecodeSRSGuildTechs(ref poNetData);
	
	param1.m_V3V3Info = (SRSV3V3Info)DecodeSRSV3V3Info(ref poNetData);
	
	param1.m_V15V15Info = (SRSV15V15Info)DecodeSRSV15V15Info(ref poNetData);
	
	param1.m_V1V1Info = (SRSV1V1Info)DecodeSRSV1V1Info(ref poNetData);
	
	param1.m_TitleInfo = (SRSTitleInfo)DecodeSRSTitleInfo(ref poNetData);
	
	param1.m_StarGroup = (HDSSTARINFOEx)DecodeHDSSTARINFOEx(ref poNetData);
    param1.m_PirateInfo = (SRSPirateInfo)DecodeSRSPirateInfo(ref poNetData);
	return param1;

}
/// <summary>
/// Writes 14 fields, with IsOnline, ActionPoint and CanDonateActionPoint placed before MiLevel and
/// VIP. SFriendInfo holds the same scalars in a different order, so neither codec can read the
/// other's data.
/// </summary>
public static int EncodeSSimpleFriendInfo(CMessage msg,ref CNetData poNetData)
{
	SSimpleFriendInfo param1 = (SSimpleFriendInfo)msg;

	
	if( poNetData.Add(param1.m_RoleDBID) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_Head) == -1)
	{
		return -1;
	}
	
	// Name is the record's only string. It sits third, between Head and SkinColor.
	if( poNetData.AddString(param1.m_Name) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_SkinColor) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_Sex) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_HairStyle) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_Level) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_Job) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_Attack) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_IsOnline) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_ActionPoint) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_CanDonateActionPoint) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_MiLevel) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_VIP) == -1)
	{
		return -1;
	}
	
	return poNetData.GetDataLen();

}
/// <summary>
/// Must follow EncodeSSimpleFriendInfo's order exactly. A single-field mismatch would shift every
/// later read.
/// </summary>
public static CMessage DecodeSSimpleFriendInfo(ref CNetData poNetData)
{
	SSimpleFriendInfo param1 = new SSimpleFriendInfo();

	if( poNetData.Del(ref param1.m_RoleDBID) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_Head) == -1)
	{
		return null;
	}
	
	if( poNetData.DelString(ref param1.m_Name) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_SkinColor) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_Sex) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_HairStyle) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_Level) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_Job) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_Attack) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_IsOnline) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_ActionPoint) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_CanDonateActionPoint) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_MiLevel) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_VIP) == -1)
	{
		return null;
	}
	
	return param1;

}
/// <summary>
/// Writes the same 14 scalar fields as SSimpleFriendInfo, but with MiLevel and VIP moved ahead of
/// IsOnline, ActionPoint and CanDonateActionPoint. It then appends equipment, pet and battle-pet
/// sections whose results are not checked.
/// </summary>
public static int EncodeSFriendInfo(CMessage msg,ref CNetData poNetData)
{
	SFriendInfo param1 = (SFriendInfo)msg;

	
	if( poNetData.Add(param1.m_RoleDBID) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_Head) == -1)
	{
		return -1;
	}
	
	if( poNetData.AddString(param1.m_Name) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_SkinColor) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_Sex) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_HairStyle) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_Level) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_Job) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_Attack) == -1)
	{
		return -1;
	}
	
	// This position differs from the simple record: here MiLevel and VIP come right after Attack.
	if( poNetData.Add(param1.m_MiLevel) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_VIP) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_IsOnline) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_ActionPoint) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_CanDonateActionPoint) == -1)
	{
		return -1;
	}
	
	EncodeSRSRoleEquipData(param1.m_Equip, ref poNetData);
	
	EncodeSRSRolePetData(param1.m_Pet, ref poNetData);
	
	EncodeSRSBattlePets(param1.m_BattlePets, ref poNetData);
	
	return poNetData.GetDataLen();

}
/// <summary>
/// Reads the scalars in SFriendInfo's own order, then the three nested sections. A null from a
/// nested decoder is stored as is.
/// </summary>
public static CMessage DecodeSFriendInfo(ref CNetData poNetData)
{
	SFriendInfo param1 = new SFriendInfo();

	if( poNetData.Del(ref param1.m_RoleDBID) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_Head) == -1)
	{
		return null;
	}
	
	if( poNetData.DelString(ref param1.m_Name) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_SkinColor) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_Sex) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_HairStyle) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_Level) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_Job) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_Attack) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_MiLevel) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_VIP) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_IsOnline) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_ActionPoint) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_CanDonateActionPoint) == -1)
	{
		return null;
	}
	
	param1.m_Equip = (SRSRoleEquipData)DecodeSRSRoleEquipData(ref poNetData);
	
	param1.m_Pet = (SRSRolePetData)DecodeSRSRolePetData(ref poNetData);
	
	param1.m_BattlePets = (SRSBattlePets)DecodeSRSBattlePets(ref poNetData);
	
	return param1;

}
/// <summary>
/// Time first, then a nested record. Invites use the shorter SSimpleFriendInfo, not SFriendInfo.
/// </summary>
public static int EncodeSFriendInviteInfo(CMessage msg,ref CNetData poNetData)
{
	SFriendInviteInfo param1 = (SFriendInviteInfo)msg;

	
	if( poNetData.Add(param1.m_Time) == -1)
	{
		return -1;
	}
	
	EncodeSSimpleFriendInfo(param1.m_Info, ref poNetData);
	
	return poNetData.GetDataLen();

}
public static CMessage DecodeSFriendInviteInfo(ref CNetData poNetData)
{
	SFriendInviteInfo param1 = new SFriendInviteInfo();

	if( poNetData.Del(ref param1.m_Time) == -1)
	{
		return null;
	}
	
	param1.m_Info = (SSimpleFriendInfo)DecodeSSimpleFriendInfo(ref poNetData);
	
	return param1;

}
/// <summary>
/// An invite list holds 0 to 30 entries. For example, m_InviteCount = 31 makes this encoder return
/// -1 and makes the decoder return null.
/// </summary>
public static int EncodeSFriendInviteList(CMessage msg,ref CNetData poNetData)
{
	SFriendInviteList param1 = (SFriendInviteList)msg;

	
	if( poNetData.Add(param1.m_InviteCount) == -1)
	{
		return -1;
	}

    if (param1.m_InviteCount > 30 || param1.m_InviteCount < 0)
	{
		return -1;
	}

    for (Int32 i = 0; i < 30; i++)
	{
		if (i >= param1.m_InviteCount)
		{
			break;
		}
		
		EncodeSFriendInviteInfo(param1.m_InviteList[i],ref poNetData);
	}
	
	return poNetData.GetDataLen();

}
public static CMessage DecodeSFriendInviteList(ref CNetData poNetData)
{
	SFriendInviteList param1 = new SFriendInviteList();

	if( poNetData.Del(ref param1.m_InviteCount) == -1)
	{
		return null;
	}

    // The same 0 to 30 bound as the encoder, checked before any invite is read.
    if (param1.m_InviteCount > 30 || param1.m_InviteCount < 0)
	{
		return null;
	}

    for (Int32 i = 0; i < 30; i++)
	{
		if (i >= param1.m_InviteCount)
		{
			break;
		}
		
		param1.m_InviteList[i] = (SFriendInviteInfo)DecodeSFriendInviteInfo(ref poNetData);
 	}

	return param1;

}
/// <summary>
/// IsFriend comes before the full SFriendInfo, including its equipment and pet sections.
/// </summary>
public static int EncodeSAssistBattlePersonInfo(CMessage msg,ref CNetData poNetData)
{
	SAssistBattlePersonInfo param1 = (SAssistBattlePersonInfo)msg;

	
	if( poNetData.Add(param1.m_IsFriend) == -1)
	{
		return -1;
	}
	
	EncodeSFriendInfo(param1.m_Info, ref poNetData);
	
	return poNetData.GetDataLen();

}
public static CMessage DecodeSAssistBattlePersonInfo(ref CNetData poNetData)
{
	SAssistBattlePersonInfo param1 = new SAssistBattlePersonInfo();

	if( poNetData.Del(ref param1.m_IsFriend) == -1)
	{
		return null;
	}
	
	param1.m_Info = (SFriendInfo)DecodeSFriendInfo(ref poNetData);
	
	return param1;

}
/// <summary>
/// Two nested sections and no scalars, so nothing on this path returns -1.
/// </summary>
public static int EncodeSSeverAssistBattleInfo(CMessage msg,ref CNetData poNetData)
{
	SSeverAssistBattleInfo param1 = (SSeverAssistBattleInfo)msg;

	
	EncodeSAssistBattlePersonInfo(param1.m_Assistor, ref poNetData);
	
	EncodeSDBPET(param1.m_BattlePet, ref poNetData);
	
	return poNetData.GetDataLen();

}
public static CMessage DecodeSSeverAssistBattleInfo(ref CNetData poNetData)
{
	SSeverAssistBattleInfo param1 = new SSeverAssistBattleInfo();

	param1.m_Assistor = (SAssistBattlePersonInfo)DecodeSAssistBattlePersonInfo(ref poNetData);
	
	param1.m_BattlePet = (SDBPET)DecodeSDBPET(ref poNetData);
	
	return param1;

}
/// <summary>
/// A friend list of 0 to 50 simple records, followed by an invite list that carries its own count.
/// The message therefore has two independent counts, and the invite count is written only after all
/// friends.
/// </summary>
public static int EncodeFRIENDS_LIST_NTF(CMessage msg,ref CNetData poNetData)
{
	FRIENDS_LIST_NTF param1 = (FRIENDS_LIST_NTF)msg;

	
	if( poNetData.Add(param1.m_Count) == -1)
	{
		return -1;
	}

    if (param1.m_Count > 50 || param1.m_Count < 0)
	{
		return -1;
	}

    for (Int32 i = 0; i < 50; i++)
	{
		if (i >= param1.m_Count)
		{
			break;
		}
		
		EncodeSSimpleFriendInfo(param1.m_List[i],ref poNetData);
	}
	
	EncodeSFriendInviteList(param1.m_InviteList, ref poNetData);
	
	return poNetData.GetDataLen();

}
public static CMessage DecodeFRIENDS_LIST_NTF(ref CNetData poNetData)
{
	FRIENDS_LIST_NTF param1 = new FRIENDS_LIST_NTF();

	if( poNetData.Del(ref param1.m_Count) == -1)
	{
		return null;
	}

    // A count outside 0 to 50 returns null before any friend record or the invite list is read.
    if (param1.m_Count > 50 || param1.m_Count < 0)
	{
		return null;
	}

    for (Int32 i = 0; i < 50; i++)
	{
		if (i >= param1.m_Count)
		{
			break;
		}
		
		param1.m_List[i] = (SSimpleFriendInfo)DecodeSSimpleFriendInfo(ref poNetData);
 	}

	param1.m_InviteList = (SFriendInviteList)DecodeSFriendInviteList(ref poNetData);
	
	return param1;

}
/// <summary>
/// Page number, then the keyword string.
/// </summary>
public static int EncodeQUERY_ROLE_REQ(CMessage msg,ref CNetData poNetData)
{
	QUERY_ROLE_REQ param1 = (QUERY_ROLE_REQ)msg;

	
	if( poNetData.Add(param1.m_Page) == -1)
	{
		return -1;
	}
	
	if( poNetData.AddString(param1.m_KeyWords) == -1)
	{
		return -1;
	}
	
	return poNetData.GetDataLen();

}
public static CMessage DecodeQUERY_ROLE_REQ(ref CNetData poNetData)
{
	QUERY_ROLE_REQ param1 = new QUERY_ROLE_REQ();

	if( poNetData.Del(ref param1.m_Page) == -1)
	{
		return null;
	}
	
	if( poNetData.DelString(ref param1.m_KeyWords) == -1)
	{
		return null;
	}
	
	return param1;

}
/// <summary>
/// The count comes first, but the list only follows Page and TotalPage, so the decoder must read
/// all three scalars before looping. Entries are full SFriendInfo records, at most 20.
/// </summary>
public static int EncodeQUERY_ROLE_ACK(CMessage msg,ref CNetData poNetData)
{
	QUERY_ROLE_ACK param1 = (QUERY_ROLE_ACK)msg;

	
	if( poNetData.Add(param1.m_Count) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_Page) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_TotalPage) == -1)
	{
		return -1;
	}

    if (param1.m_Count > 20 || param1.m_Count < 0)
	{
		return -1;
	}

    for (Int32 i = 0; i < 20; i++)
	{
		if (i >= param1.m_Count)
		{
			break;
		}
		
		EncodeSFriendInfo(param1.m_Lists[i],ref poNetData);
	}
	
	return poNetData.GetDataLen();

}
public static CMessage DecodeQUERY_ROLE_ACK(ref CNetData poNetData)
{
	QUERY_ROLE_ACK param1 = new QUERY_ROLE_ACK();

	if( poNetData.Del(ref param1.m_Count) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_Page) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_TotalPage) == -1)
	{
		return null;
	}

    // The range check is done only after Page and TotalPage have also been read.
    if (param1.m_Count > 20 || param1.m_Count < 0)
	{
		return null;
	}

    for (Int32 i = 0; i < 20; i++)
	{
		if (i >= param1.m_Count)
		{
			break;
		}
		
		param1.m_Lists[i] = (SFriendInfo)DecodeSFriendInfo(ref poNetData);
 	}

	return param1;

}
/// <summary>
/// AddType, Name, then DBIndexID. Name and DBIndexID are always written, whatever AddType holds.
/// </summary>
public static int EncodeADD_FRIEND_REQ(CMessage msg,ref CNetData poNetData)
{
	ADD_FRIEND_REQ param1 = (ADD_FRIEND_REQ)msg;

	
	if( poNetData.Add(param1.m_AddType) == -1)
	{
		return -1;
	}
	
	if( poNetData.AddString(param1.m_Name) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_DBIndexID) == -1)
	{
		return -1;
	}
	
	return poNetData.GetDataLen();

}
public static CMessage DecodeADD_FRIEND_REQ(ref CNetData poNetData)
{
	ADD_FRIEND_REQ param1 = new ADD_FRIEND_REQ();

	if( poNetData.Del(ref param1.m_AddType) == -1)
	{
		return null;
	}
	
	if( poNetData.DelString(ref param1.m_Name) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_DBIndexID) == -1)
	{
		return null;
	}
	
	return param1;

}
/// <summary>
/// Capacity is one: m_Count must be 0 or 1, so the ack carries either no friend or just
/// m_Friends[0].
/// </summary>
public static int EncodeADD_FRIEND_ACK(CMessage msg,ref CNetData poNetData)
{
	ADD_FRIEND_ACK param1 = (ADD_FRIEND_ACK)msg;

	
	if( poNetData.Add(param1.m_Result) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_Count) == -1)
	{
		return -1;
	}

    if (param1.m_Count > 1 || param1.m_Count < 0)
	{
		return -1;
	}

    for (Int32 i = 0; i < 1; i++)
	{
		if (i >= param1.m_Count)
		{
			break;
		}
		
		EncodeSFriendInfo(param1.m_Friends[i],ref poNetData);
	}
	
	return poNetData.GetDataLen();

}
public static CMessage DecodeADD_FRIEND_ACK(ref CNetData poNetData)
{
	ADD_FRIEND_ACK param1 = new ADD_FRIEND_ACK();

	if( poNetData.Del(ref param1.m_Result) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_Count) == -1)
	{
		return null;
	}

    // With m_Count = 0 the loop breaks at once, and m_Friends is left as the constructor created
    // it.
    if (param1.m_Count > 1 || param1.m_Count < 0)
	{
		return null;
	}

    for (Int32 i = 0; i < 1; i++)
	{
		if (i >= param1.m_Count)
		{
			break;
		}
		
		param1.m_Friends[i] = (SFriendInfo)DecodeSFriendInfo(ref poNetData);
 	}

	return param1;

}
/// <summary>
/// Single RoleDBID field. DONATE_ACTION_POINT_REQ, DONATE_ACTION_POINT_OTHER_NTF and
/// RECEIVE_ACTION_POINT_REQ share this one-field layout.
/// </summary>
public static int EncodeREMOVE_FRIEND_REQ(CMessage msg,ref CNetData poNetData)
{
	REMOVE_FRIEND_REQ param1 = (REMOVE_FRIEND_REQ)msg;

	
	if( poNetData.Add(param1.m_RoleDBID) == -1)
	{
		return -1;
	}
	
	return poNetData.GetDataLen();

}
public static CMessage DecodeREMOVE_FRIEND_REQ(ref CNetData poNetData)
{
	REMOVE_FRIEND_REQ param1 = new REMOVE_FRIEND_REQ();

	if( poNetData.Del(ref param1.m_RoleDBID) == -1)
	{
		return null;
	}
	
	return param1;

}
/// <summary>
/// Result comes before RoleDBID here, the reverse of the order in DONATE_ACTION_POINT_ACK.
/// </summary>
public static int EncodeREMOVE_FRIEND_ACK(CMessage msg,ref CNetData poNetData)
{
	REMOVE_FRIEND_ACK param1 = (REMOVE_FRIEND_ACK)msg;

	
	if( poNetData.Add(param1.m_Result) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_RoleDBID) == -1)
	{
		return -1;
	}
	
	return poNetData.GetDataLen();

}
public static CMessage DecodeREMOVE_FRIEND_ACK(ref CNetData poNetData)
{
	REMOVE_FRIEND_ACK param1 = new REMOVE_FRIEND_ACK();

	if( poNetData.Del(ref param1.m_Result) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_RoleDBID) == -1)
	{
		return null;
	}
	
	return param1;

}
public static int EncodeDONATE_ACTION_POINT_REQ(CMessage msg,ref CNetData poNetData)
{
	DONATE_ACTION_POINT_REQ param1 = (DONATE_ACTION_POINT_REQ)msg;

	
	if( poNetData.Add(param1.m_RoleDBID) == -1)
	{
		return -1;
	}
	
	return poNetData.GetDataLen();

}
public static CMessage DecodeDONATE_ACTION_POINT_REQ(ref CNetData poNetData)
{
	DONATE_ACTION_POINT_REQ param1 = new DONATE_ACTION_POINT_REQ();

	if( poNetData.Del(ref param1.m_RoleDBID) == -1)
	{
		return null;
	}
	
	return param1;

}
/// <summary>
/// RoleDBID comes before Result, the reverse of REMOVE_FRIEND_ACK. Each decoder follows its own
/// encoder's order.
/// </summary>
public static int EncodeDONATE_ACTION_POINT_ACK(CMessage msg,ref CNetData poNetData)
{
	DONATE_ACTION_POINT_ACK param1 = (DONATE_ACTION_POINT_ACK)msg;

	
	if( poNetData.Add(param1.m_RoleDBID) == -1)
	{
		return -1;
	}
	
	if( poNetData.Add(param1.m_Result) == -1)
	{
		return -1;
	}
	
	return poNetData.GetDataLen();

}
public static CMessage DecodeDONATE_ACTION_POINT_ACK(ref CNetData poNetData)
{
	DONATE_ACTION_POINT_ACK param1 = new DONATE_ACTION_POINT_ACK();

	if( poNetData.Del(ref param1.m_RoleDBID) == -1)
	{
		return null;
	}
	
	if( poNetData.Del(ref param1.m_Result) == -1)
	{
		return null;
	}
	
	return param1;

}
public static int EncodeDONATE_ACTION_POINT_OTHER_NTF(CMessage msg,ref CNetData poNetData)
{
	DONATE_ACTION_POINT_OTHER_NTF param1 = (DONATE_ACTION_POINT_OTHER_NTF)msg;

	
	if( poNetData.Add(param1.m_RoleDBID) == -1)
	{
		return -1;
	}
	
	return poNetData.GetDataLen();

}
public static CMessage DecodeDONATE_ACTION_POINT_OTHER_NTF(ref CNetData poNetData)
{
	DONATE_ACTION_POINT_OTHER_NTF param1 = new DONATE_ACTION_POINT_OTHER_NTF();

	if( poNetData.Del(ref param1.m_RoleDBID) == -1)
	{
		return null;
	}
	
	return param1;

}
/// <summary>
/// Carries only RoleDBID, so the success return is simply GetDataLen() after one append.
/// </summary>
public static int EncodeRECEIVE_ACTION_POINT_REQ(CMessage msg,ref CNetData poNetData)
{
	RECEIVE_ACTION_POINT_REQ param1 = (RECEIVE_ACTION_POINT_REQ)msg;

	
	if( poNetData.Add(param1.m_RoleDBID) == -1)
	{
		return -1;
	}
	
	return poNetData.GetDataLen();

}
}
