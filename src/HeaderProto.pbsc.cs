public partial class HeaderProto
{
    
    /// <summary>
    /// Serializes a SEND_MAIL into poNetData in a fixed field order: money, receiver, title,
    /// content, item count, then the items. DecodeSEND_MAIL reads the same fields in the same
    /// order, so moving, adding or removing a write here breaks decoding unless the decoder changes
    /// to match. The method returns -1 as soon as any write fails or the count is out of range.
    /// Otherwise it returns whatever poNetData.GetDataLen() reports after the last write.
    /// </summary>
    public static int EncodeSEND_MAIL(CMessage msg, ref CNetData poNetData)
    {
        // The explicit cast throws InvalidCastException when msg is some other message type, so
        // callers must pass a SEND_MAIL.
        SEND_MAIL pro = (SEND_MAIL)msg;
        if (poNetData.Add(pro.m_Money) == -1)
        {
            return -1;
        }
        if (poNetData.AddString(pro.m_Receiver) == -1)
        {
            return -1;
        }
        if (poNetData.AddString(pro.m_Title) == -1)
        {
            return -1;
        }
        if (poNetData.AddString(pro.m_Content) == -1)
        {
            return -1;
        }
        // The item count goes on the wire ahead of the items because the decoder needs it to know
        // how many item values follow.
        if (poNetData.Add(pro.m_ItemCount) == -1)
        {
            return -1;
        }
            // Items may number from 0 to 5. The count has already been written when this check
            // runs, so on rejection the buffer still holds it and the method returns -1 without
            // writing any items.
            if ((pro.m_ItemCount)>(5)||(pro.m_ItemCount)<(0))
        {
            return -1;
        }
        
// The loop is capped at 5 and breaks at m_ItemCount, so it writes exactly m_ItemCount entries. For
// example, with m_ItemCount = 3 it writes m_Items[0], m_Items[1] and m_Items[2], then breaks at i1
// = 3. A count of 0 breaks on the first pass and writes no items.
for(int i1 = 0; i1 < 5; i1++)
        {
        if (i1 >= pro.m_ItemCount)
        {
     break;

        }
        if (poNetData.Add(pro.m_Items[i1]) == -1)
        {
            return -1;
        }
        
}
        // Success returns the length reported by the shared poNetData, not a count of bytes
        // written by this call alone.
        return poNetData.GetDataLen();
    }
   
    /// <summary>
    /// Builds a new SEND_MAIL by reading its fields from poNetData in the order EncodeSEND_MAIL
    /// writes them. The first failed read returns null, and the partly filled object is dropped.
    /// </summary>
    public static CMessage DecodeSEND_MAIL(ref CNetData poNetData)
    {
        SEND_MAIL pro = new SEND_MAIL();
        if (poNetData.Del(ref pro.m_Money) == -1)
        {
            return null;
        }
        if (poNetData.DelString(ref pro.m_Receiver) == -1)
        {
            return null;
        }
        if (poNetData.DelString(ref pro.m_Title) == -1)
        {
            return null;
        }
        if (poNetData.DelString(ref pro.m_Content) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_ItemCount) == -1)
        {
            return null;
        }
        // A decoded count outside 0 to 5 makes the method return null before any item is read, so
        // a bad count can never drive more than five item reads.
        if ((pro.m_ItemCount)>(5) || (pro.m_ItemCount)<(0))
        {
            return null;
        }
        
// The loop reads exactly m_ItemCount items into m_Items[0] upward. Slots past that count keep
// whatever value the new SEND_MAIL gave them.
for(int i1 = 0; i1 < 5; i1++)
        {
        if (i1 >= pro.m_ItemCount)
        {
             break;

        }
        // Reading into an array element by ref requires pro.m_Items to be non-null at this point.
        // Otherwise the indexer throws before Del is called.
        if (poNetData.Del(ref pro.m_Items[i1]) == -1)
        {
            return null;
        }
        
}
        return pro;
    }
   
    /// <summary>
    /// Writes a count of mail IDs followed by that many IDs. The count must be between 0 and 50,
    /// and it is written before the range check runs. Failures return -1, and success returns
    /// poNetData.GetDataLen().
    /// </summary>
    public static int EncodeMAIL_ID_LIST(CMessage msg, ref CNetData poNetData)
    {
        MAIL_ID_LIST pro = (MAIL_ID_LIST)msg;
        if (poNetData.Add(pro.m_Count) == -1)
        {
            return -1;
        }
            if ((pro.m_Count)>(50)||(pro.m_Count)<(0))
        {
            return -1;
        }
        
// The loop writes only the first m_Count IDs. For example, m_Count = 2 writes m_MailIDs[0] and
// m_MailIDs[1], then stops at i1 = 2.
for(int i1 = 0; i1 < 50; i1++)
        {
        if (i1 >= pro.m_Count)
        {
     break;

        }
        if (poNetData.Add(pro.m_MailIDs[i1]) == -1)
        {
            return -1;
        }
        
}
        return poNetData.GetDataLen();
    }
   
    /// <summary>
    /// Reads the count and then that many mail IDs, mirroring EncodeMAIL_ID_LIST. It returns null
    /// if a read fails or if the count falls outside 0 to 50.
    /// </summary>
    public static CMessage DecodeMAIL_ID_LIST(ref CNetData poNetData)
    {
        MAIL_ID_LIST pro = new MAIL_ID_LIST();
        if (poNetData.Del(ref pro.m_Count) == -1)
        {
            return null;
        }
        // This check runs before the loop, so a corrupt count is rejected before any ID is read
        // into m_MailIDs.
        if ((pro.m_Count)>(50) || (pro.m_Count)<(0))
        {
            return null;
        }
        
for(int i1 = 0; i1 < 50; i1++)
        {
        if (i1 >= pro.m_Count)
        {
             break;

        }
        if (poNetData.Del(ref pro.m_MailIDs[i1]) == -1)
        {
            return null;
        }
        
}
        return pro;
    }
    
    /// <summary>
    /// Writes the 13 SPVPRoleAllData fields in a fixed order. m_RoleName is the only string,
    /// written with AddString, and all other fields use Add. The order must match
    /// DecodeSPVPRoleAllData exactly, and the method returns -1 on the first failed write.
    /// </summary>
    public static int EncodeSPVPRoleAllData(CMessage msg, ref CNetData poNetData)
    {
        SPVPRoleAllData pro = (SPVPRoleAllData)msg;
        if (poNetData.Add(pro.m_Roleid) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Digitid) == -1)
        {
            return -1;
        }
        if (poNetData.AddString(pro.m_RoleName) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_RoleLevel) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_MiLevel) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Repute) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Points) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Ranks) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_BaseJob) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Sex) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_HairStyle) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_HairColor) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Attack) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
   
    /// <summary>
    /// Reads the 13 SPVPRoleAllData fields in the order EncodeSPVPRoleAllData writes them. It
    /// returns null at the first failed Del or DelString, and no partial object is returned.
    /// </summary>
    public static CMessage DecodeSPVPRoleAllData(ref CNetData poNetData)
    {
        SPVPRoleAllData pro = new SPVPRoleAllData();
        if (poNetData.Del(ref pro.m_Roleid) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_Digitid) == -1)
        {
            return null;
        }
        if (poNetData.DelString(ref pro.m_RoleName) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_RoleLevel) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_MiLevel) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_Repute) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_Points) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_Ranks) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_BaseJob) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_Sex) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_HairStyle) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_HairColor) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_Attack) == -1)
        {
            return null;
        }
        return pro;
    }
    
    /// <summary>
    /// Writes the 9 PVP_MATCH fields. m_RoleName is written as a string, between the role id and
    /// the role level. There is no length or count prefix, so a reader must know the record's
    /// layout to skip or parse it.
    /// </summary>
    public static int EncodePVP_MATCH(CMessage msg, ref CNetData poNetData)
    {
        PVP_MATCH pro = (PVP_MATCH)msg;
        if (poNetData.Add(pro.m_Roleid) == -1)
        {
            return -1;
        }
        if (poNetData.AddString(pro.m_RoleName) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_RoleLevel) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_MilitaryLevel) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Points) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_BaseJob) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Sex) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_HairStyle) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_HairColor) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
   
    /// <summary>
    /// Reads a PVP_MATCH in the same 9-field order as EncodePVP_MATCH. It returns null on the first
    /// failed read.
    /// </summary>
    public static CMessage DecodePVP_MATCH(ref CNetData poNetData)
    {
        PVP_MATCH pro = new PVP_MATCH();
        if (poNetData.Del(ref pro.m_Roleid) == -1)
        {
            return null;
        }
        if (poNetData.DelString(ref pro.m_RoleName) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_RoleLevel) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_MilitaryLevel) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_Points) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_BaseJob) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_Sex) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_HairStyle) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_HairColor) == -1)
        {
            return null;
        }
        return pro;
    }
   
    /// <summary>
    /// Writes a list of up to 5 PVP_MATCH records. Entries are placed back to back after the count,
    /// with no separators, so the decoder depends on the count and on each record's fixed field
    /// order to find where one ends.
    /// </summary>
    public static int EncodePVP_MATCH_LIST(CMessage msg, ref CNetData poNetData)
    {
        PVP_MATCH_LIST pro = (PVP_MATCH_LIST)msg;
        if (poNetData.Add(pro.m_Count) == -1)
        {
            return -1;
        }
            // Counts outside 0 to 5 return -1. By then the count is already in the buffer and no
            // entries have been written.
            if ((pro.m_Count)>(5)||(pro.m_Count)<(0))
        {
            return -1;
        }
        
for(int i1 = 0; i1 < 5; i1++)
        {
        if (i1 >= pro.m_Count)
        {
     break;

        }
        // Each entry is appended to the same poNetData through EncodePVP_MATCH. The value that
        // call returns is not examined here, and the loop continues to the next entry.
        EncodePVP_MATCH(pro.m_PVPMatchList[i1], ref poNetData);
        
}
        // The length returned here covers the nested writes made through EncodePVP_MATCH as well,
        // since they share the same poNetData.
        return poNetData.GetDataLen();
    }
   
    /// <summary>
    /// Reads the count, then decodes that many PVP_MATCH records into m_PVPMatchList. It returns
    /// null when the count is unreadable or outside 0 to 5.
    /// </summary>
    public static CMessage DecodePVP_MATCH_LIST(ref CNetData poNetData)
    {
        PVP_MATCH_LIST pro = new PVP_MATCH_LIST();
        if (poNetData.Del(ref pro.m_Count) == -1)
        {
            return null;
        }
        if ((pro.m_Count)>(5) || (pro.m_Count)<(0))
        {
            return null;
        }
        
for(int i1 = 0; i1 < 5; i1++)
        {
        if (i1 >= pro.m_Count)
        {
             break;

        }
        // Whatever DecodePVP_MATCH returns is cast and stored. Because it is a reference cast, a
        // null result from the nested decoder is stored as null, and the loop carries on.
        pro.m_PVPMatchList[i1] = (PVP_MATCH)(DecodePVP_MATCH(ref poNetData));
        
}
        return pro;
    }
    
    /// <summary>
    /// Uses the same layout as PVP_MATCH, plus an m_Rank field placed between m_Points and
    /// m_BaseJob, giving 10 fields in all. Records of the two types cannot be read with each
    /// other's decoder.
    /// </summary>
    public static int EncodePVP_RANK(CMessage msg, ref CNetData poNetData)
    {
        PVP_RANK pro = (PVP_RANK)msg;
        if (poNetData.Add(pro.m_Roleid) == -1)
        {
            return -1;
        }
        if (poNetData.AddString(pro.m_RoleName) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_RoleLevel) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_MilitaryLevel) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Points) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Rank) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_BaseJob) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Sex) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_HairStyle) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_HairColor) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
   
    /// <summary>
    /// Reads the 10 PVP_RANK fields in encode order. m_Rank is read right after m_Points.
    /// </summary>
    public static CMessage DecodePVP_RANK(ref CNetData poNetData)
    {
        PVP_RANK pro = new PVP_RANK();
        if (poNetData.Del(ref pro.m_Roleid) == -1)
        {
            return null;
        }
        if (poNetData.DelString(ref pro.m_RoleName) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_RoleLevel) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_MilitaryLevel) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_Points) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_Rank) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_BaseJob) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_Sex) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_HairStyle) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_HairColor) == -1)
        {
            return null;
        }
        return pro;
    }
   
    /// <summary>
    /// Writes up to 1000 PVP_RANK records after a count. Each record is variable length because of
    /// its name string, so there is no fixed size per entry.
    /// </summary>
    public static int EncodePVP_RANK_LIST(CMessage msg, ref CNetData poNetData)
    {
        PVP_RANK_LIST pro = (PVP_RANK_LIST)msg;
        if (poNetData.Add(pro.m_Count) == -1)
        {
            return -1;
        }
            // The upper bound here is 1000, and the decoder uses the same value. Changing one
            // without the other makes valid lists fail on the other side.
            if ((pro.m_Count)>(1000)||(pro.m_Count)<(0))
        {
            return -1;
        }
        
for(int i1 = 0; i1 < 1000; i1++)
        {
        if (i1 >= pro.m_Count)
        {
     break;

        }
        EncodePVP_RANK(pro.m_PVPRankList[i1], ref poNetData);
        
}
        return poNetData.GetDataLen();
    }
   
    /// <summary>
    /// Reads a count in 0 to 1000, then that many PVP_RANK records, in the same order as
    /// EncodePVP_RANK_LIST.
    /// </summary>
    public static CMessage DecodePVP_RANK_LIST(ref CNetData poNetData)
    {
        PVP_RANK_LIST pro = new PVP_RANK_LIST();
        if (poNetData.Del(ref pro.m_Count) == -1)
        {
            return null;
        }
        if ((pro.m_Count)>(1000) || (pro.m_Count)<(0))
        {
            return null;
        }
        
for(int i1 = 0; i1 < 1000; i1++)
        {
        if (i1 >= pro.m_Count)
        {
             break;

        }
        pro.m_PVPRankList[i1] = (PVP_RANK)(DecodePVP_RANK(ref poNetData));
        
}
        return pro;
    }
    
    /// <summary>
    /// An SRobotPet goes on the wire as just its template id, with no prefix or tag.
    /// </summary>
    public static int EncodeSRobotPet(CMessage msg, ref CNetData poNetData)
    {
        SRobotPet pro = (SRobotPet)msg;
        if (poNetData.Add(pro.m_TemplateId) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
   
    /// <summary>
    /// Reads the single template id and returns null if that read fails.
    /// </summary>
    public static CMessage DecodeSRobotPet(ref CNetData poNetData)
    {
        SRobotPet pro = new SRobotPet();
        if (poNetData.Del(ref pro.m_TemplateId) == -1)
        {
            return null;
        }
        return pro;
    }
   
    /// <summary>
    /// Writes the pet count (0 to 4), that many pet template ids, and then m_PetLevel and m_PetUp.
    /// The two trailing fields come after the variable-length list, so their position depends on
    /// the count. For example, with m_PetCount = 2 the order is count, pet0, pet1, level, up.
    /// </summary>
    public static int EncodeSRobotPets(CMessage msg, ref CNetData poNetData)
    {
        SRobotPets pro = (SRobotPets)msg;
        if (poNetData.Add(pro.m_PetCount) == -1)
        {
            return -1;
        }
            if ((pro.m_PetCount)>(4)||(pro.m_PetCount)<(0))
        {
            return -1;
        }
        
// The loop writes exactly m_PetCount entries, through EncodeSRobotPet, into the shared buffer.
for(int i1 = 0; i1 < 4; i1++)
        {
        if (i1 >= pro.m_PetCount)
        {
     break;

        }
        EncodeSRobotPet(pro.m_PetsInfo[i1], ref poNetData);
        
}
        // m_PetLevel and m_PetUp are written once for the whole set, not once per pet.
        if (poNetData.Add(pro.m_PetLevel) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_PetUp) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
   
    /// <summary>
    /// Reads the pet count, that many pets, then the level and up values, in the same order
    /// EncodeSRobotPets uses.
    /// </summary>
    public static CMessage DecodeSRobotPets(ref CNetData poNetData)
    {
        SRobotPets pro = new SRobotPets();
        if (poNetData.Del(ref pro.m_PetCount) == -1)
        {
            return null;
        }
        // A count outside 0 to 4 returns null before any pet, level or up value is read.
        if ((pro.m_PetCount)>(4) || (pro.m_PetCount)<(0))
        {
            return null;
        }
        
for(int i1 = 0; i1 < 4; i1++)
        {
        if (i1 >= pro.m_PetCount)
        {
             break;

        }
        pro.m_PetsInfo[i1] = (SRobotPet)(DecodeSRobotPet(ref poNetData));
        
}
        // This read only lands on the level value if exactly m_PetCount pets were consumed before
        // it. A wrong count shifts every later field.
        if (poNetData.Del(ref pro.m_PetLevel) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_PetUp) == -1)
        {
            return null;
        }
        return pro;
    }
    
    /// <summary>
    /// An SRobosEquip is written as a single template id.
    /// </summary>
    public static int EncodeSRobosEquip(CMessage msg, ref CNetData poNetData)
    {
        SRobosEquip pro = (SRobosEquip)msg;
        if (poNetData.Add(pro.m_TemplateId) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
   
    /// <summary>
    /// Reads one template id into a new SRobosEquip, or returns null if the read fails.
    /// </summary>
    public static CMessage DecodeSRobosEquip(ref CNetData poNetData)
    {
        SRobosEquip pro = new SRobosEquip();
        if (poNetData.Del(ref pro.m_TemplateId) == -1)
        {
            return null;
        }
        return pro;
    }
   
    /// <summary>
    /// Writes an equipment count from 0 to 39, followed by that many SRobosEquip template ids. The
    /// count is written before the range check, and -1 is returned if it is out of range.
    /// </summary>
    public static int EncodeSRobosEquips(CMessage msg, ref CNetData poNetData)
    {
        SRobosEquips pro = (SRobosEquips)msg;
        if (poNetData.Add(pro.m_EquipCount) == -1)
        {
            return -1;
        }
            if ((pro.m_EquipCount)>(39)||(pro.m_EquipCount)<(0))
        {
            return -1;
        }
        
// The loop bound of 39 matches the range check. The break stops it after m_EquipCount entries.
for(int i1 = 0; i1 < 39; i1++)
        {
        if (i1 >= pro.m_EquipCount)
        {
     break;

        }
        EncodeSRobosEquip(pro.m_EquipInfo[i1], ref poNetData);
        
}
        return poNetData.GetDataLen();
    }
   
    /// <summary>
    /// Reads an equipment count in 0 to 39 and then that many SRobosEquip entries into m_EquipInfo.
    /// </summary>
    public static CMessage DecodeSRobosEquips(ref CNetData poNetData)
    {
        SRobosEquips pro = new SRobosEquips();
        if (poNetData.Del(ref pro.m_EquipCount) == -1)
        {
            return null;
        }
        if ((pro.m_EquipCount)>(39) || (pro.m_EquipCount)<(0))
        {
            return null;
        }
        
for(int i1 = 0; i1 < 39; i1++)
        {
        if (i1 >= pro.m_EquipCount)
        {
             break;

        }
        pro.m_EquipInfo[i1] = (SRobosEquip)(DecodeSRobosEquip(ref poNetData));
        
}
        return pro;
    }
    
    /// <summary>
    /// An SRobotBuff is written as a single template id.
    /// </summary>
    public static int EncodeSRobotBuff(CMessage msg, ref CNetData poNetData)
    {
        SRobotBuff pro = (SRobotBuff)msg;
        if (poNetData.Add(pro.m_TemplateId) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
   
    /// <summary>
    /// Reads the buff's template id, or returns null if the read fails.
    /// </summary>
    public static CMessage DecodeSRobotBuff(ref CNetData poNetData)
    {
        SRobotBuff pro = new SRobotBuff();
        if (poNetData.Del(ref pro.m_TemplateId) == -1)
        {
            return null;
        }
        return pro;
    }
   
    /// <summary>
    /// Writes a buff count from 0 to 3 followed by that many buff template ids. Any other count
    /// returns -1 after the count has been written.
    /// </summary>
    public static int EncodeSRobotBuffs(CMessage msg, ref CNetData poNetData)
    {
        SRobotBuffs pro = (SRobotBuffs)msg;
        if (poNetData.Add(pro.m_BuffCount) == -1)
        {
            return -1;
        }
            if ((pro.m_BuffCount)>(3)||(pro.m_BuffCount)<(0))
        {
            return -1;
        }
        
for(int i1 = 0; i1 < 3; i1++)
        {
        if (i1 >= pro.m_BuffCount)
        {
     break;

        }
        EncodeSRobotBuff(pro.m_BuffInfo[i1], ref poNetData);
        
}
        return poNetData.GetDataLen();
    }
   
    /// <summary>
    /// Reads a buff count in 0 to 3 and then that many SRobotBuff entries into m_BuffInfo.
    /// </summary>
    public static CMessage DecodeSRobotBuffs(ref CNetData poNetData)
    {
        SRobotBuffs pro = new SRobotBuffs();
        if (poNetData.Del(ref pro.m_BuffCount) == -1)
        {
            return null;
        }
        if ((pro.m_BuffCount)>(3) || (pro.m_BuffCount)<(0))
        {
            return null;
        }
        
for(int i1 = 0; i1 < 3; i1++)
        {
        if (i1 >= pro.m_BuffCount)
        {
             break;

        }
        pro.m_BuffInfo[i1] = (SRobotBuff)(DecodeSRobotBuff(ref poNetData));
        
}
        return pro;
    }

    /// <summary>
    /// Writes the robot's 12 scalar fields, with m_Name as the only string. It then writes the
    /// equipment, pet and buff blocks back to back. The scalar writes return -1 on failure, while
    /// the three block writes are called without checking their return values.
    /// </summary>
    public static int EncodeSPVPRobot(CMessage msg, ref CNetData poNetData)
    {
        SPVPRobot pro = (SPVPRobot)msg;
        if (poNetData.Add(pro.m_UID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_DGID) == -1)
        {
            return -1;
        }
        if (poNetData.AddString(pro.m_Name) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Level) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Job) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Quality) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Repute) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Militery) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Points) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Sex) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_HairStyle) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_HairColor) == -1)
        {
            return -1;
        }
        // The equips, pets and buffs blocks must stay in this order, because DecodeSPVPRobot reads
        // them in the same sequence. Each block begins with its own count.
        EncodeSRobosEquips(pro.m_Equips, ref poNetData);
        EncodeSRobotPets(pro.m_Pets, ref poNetData);
        EncodeSRobotBuffs(pro.m_Buffs, ref poNetData);
        return poNetData.GetDataLen();
    }
   
    /// <summary>
    /// Reads the 12 scalar robot fields, returning null on any failed read, and then decodes the
    /// three nested blocks in encode order.
    /// </summary>
    public static CMessage DecodeSPVPRobot(ref CNetData poNetData)
    {
        SPVPRobot pro = new SPVPRobot();
        if (poNetData.Del(ref pro.m_UID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_DGID) == -1)
        {
            return null;
        }
        if (poNetData.DelString(ref pro.m_Name) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_Level) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_Job) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_Quality) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_Repute) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_Militery) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_Points) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_Sex) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_HairStyle) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_HairColor) == -1)
        {
            return null;
        }
        // The nested decoders return null on failure, and that null is stored in the field as is.
        // After that, decoding moves on to the next block.
        pro.m_Equips = (SRobosEquips)(DecodeSRobosEquips(ref poNetData));
        pro.m_Pets = (SRobotPets)(DecodeSRobotPets(ref poNetData));
        pro.m_Buffs = (SRobotBuffs)(DecodeSRobotBuffs(ref poNetData));
        return pro;
    }
    
    /// <summary>
    /// Writes three nested records in sequence: the PvP role data, the role's server info, and the
    /// PvP robot. There is no prefix between them. Each record's own layout marks where the next
    /// one begins, so the decoder must follow the same order.
    /// </summary>
    public static int EncodeSSeverPVPBattleInfo(CMessage msg, ref CNetData poNetData)
    {
        SSeverPVPBattleInfo pro = (SSeverPVPBattleInfo)msg;
        EncodeSPVPRoleAllData(pro.m_PVPProperty, ref poNetData);
        EncodeSRoleRsServerInfo(pro.m_RoleInfo, ref poNetData);
        EncodeSPVPRobot(pro.m_PVPRobot, ref poNetData);
        return poNetData.GetDataLen();
    }
   
    /// <summary>
    /// Decodes the three nested records in the order EncodeSSeverPVPBattleInfo writes them and
    /// assigns each result to its field after a cast.
    /// </summary>
    public static CMessage DecodeSSeverPVPBattleInfo(ref CNetData poNetData)
    {
        SSeverPVPBattleInfo pro = new SSeverPVPBattleInfo();
        pro.m_PVPProperty = (SPVPRoleAllData)(DecodeSPVPRoleAllData(ref poNetData));
        pro.m_RoleInfo = (SRoleRsServerInfo)(DecodeSRoleRsServerInfo(ref poNetData));
        pro.m_PVPRobot = (SPVPRobot)(DecodeSPVPRobot(ref poNetData));
        return pro;
    }
    
    /// <summary>
    /// Writes an attack entry as 8 fields, with m_Nm as the only string. The same layout is used
    /// for every attack list and single attack entry below, so changing it changes all of those
    /// formats.
    /// </summary>
    public static int EncodeWBAtkInfo(CMessage msg, ref CNetData poNetData)
    {
        WBAtkInfo pro = (WBAtkInfo)msg;
        if (poNetData.Add(pro.m_Id) == -1)
        {
            return -1;
        }
        if (poNetData.AddString(pro.m_Nm) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Job) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Mlv) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Dmg) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Buf) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_BufId) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Rank) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
   
    /// <summary>
    /// Reads the 8 WBAtkInfo fields in encode order and returns null at the first failed read.
    /// </summary>
    public static CMessage DecodeWBAtkInfo(ref CNetData poNetData)
    {
        WBAtkInfo pro = new WBAtkInfo();
        if (poNetData.Del(ref pro.m_Id) == -1)
        {
            return null;
        }
        if (poNetData.DelString(ref pro.m_Nm) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_Job) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_Mlv) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_Dmg) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_Buf) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_BufId) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_Rank) == -1)
        {
            return null;
        }
        return pro;
    }
    
    /// <summary>
    /// Writes m_Percent and then m_BuffID. It returns -1 if either write fails.
    /// </summary>
    public static int EncodeWBBossBuff(CMessage msg, ref CNetData poNetData)
    {
        WBBossBuff pro = (WBBossBuff)msg;
        if (poNetData.Add(pro.m_Percent) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_BuffID) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
   
    /// <summary>
    /// Reads m_Percent and then m_BuffID, in the same order they are written.
    /// </summary>
    public static CMessage DecodeWBBossBuff(ref CNetData poNetData)
    {
        WBBossBuff pro = new WBBossBuff();
        if (poNetData.Del(ref pro.m_Percent) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_BuffID) == -1)
        {
            return null;
        }
        return pro;
    }
    
    /// <summary>
    /// Writes the world boss's ids, total and blood, its buff, an attack count, a fixed block of
    /// attack entries, one extra attack entry, and then eight status and time fields. The block
    /// size is fixed, so the layout does not depend on the attack count.
    /// </summary>
    public static int EncodeSWorldBossInfo(CMessage msg, ref CNetData poNetData)
    {
        SWorldBossInfo pro = (SWorldBossInfo)msg;
        if (poNetData.Add(pro.m_WBDBID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_WBTmpId) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_TotalNum) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Blood) == -1)
        {
            return -1;
        }
        // The boss buff comes between m_Blood and m_Atkcount. The decoder reads it at the same
        // point.
        EncodeWBBossBuff(pro.m_BossBuff, ref poNetData);
        if (poNetData.Add(pro.m_Atkcount) == -1)
        {
            return -1;
        }
        
// All 10 m_Atklist entries are always written, whatever m_Atkcount holds. Each array element must
// therefore hold a usable WBAtkInfo, because EncodeWBAtkInfo casts it and reads its fields.
for(int i1 = 0; i1 < 10; i1++)
        {
        EncodeWBAtkInfo(pro.m_Atklist[i1], ref poNetData);
        
}
        // m_AtkInfo is written after the ten list entries as a separate WBAtkInfo record.
        EncodeWBAtkInfo(pro.m_AtkInfo, ref poNetData);
        if (poNetData.Add(pro.m_Status) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_StartTime) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_EndTime) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Killtime) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_ReliveTime) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_NextTime) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Time) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_MoneyCoolTime) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
   
    /// <summary>
    /// Reads the SWorldBossInfo fields in the same order EncodeSWorldBossInfo writes them. The
    /// scalar reads return null on failure, while nested results are assigned after a cast.
    /// </summary>
    public static CMessage DecodeSWorldBossInfo(ref CNetData poNetData)
    {
        SWorldBossInfo pro = new SWorldBossInfo();
        if (poNetData.Del(ref pro.m_WBDBID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_WBTmpId) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_TotalNum) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_Blood) == -1)
        {
            return null;
        }
        pro.m_BossBuff = (WBBossBuff)(DecodeWBBossBuff(ref poNetData));
        if (poNetData.Del(ref pro.m_Atkcount) == -1)
        {
            return null;
        }
        
// Exactly 10 attack entries are read here, matching the encoder. m_Atkcount is not used to size
// this loop.
for(int i1 = 0; i1 < 10; i1++)
        {
        pro.m_Atklist[i1] = (WBAtkInfo)(DecodeWBAtkInfo(ref poNetData));
        
}
        pro.m_AtkInfo = (WBAtkInfo)(DecodeWBAtkInfo(ref poNetData));
        if (poNetData.Del(ref pro.m_Status) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_StartTime) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_EndTime) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_Killtime) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_ReliveTime) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_NextTime) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_Time) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_MoneyCoolTime) == -1)
        {
            return null;
        }
        return pro;
    }
    
    /// <summary>
    /// Writes m_AtkNum and then exactly 100 WBAtkInfo records. That is the full m_Atklist range,
    /// regardless of m_AtkNum.
    /// </summary>
    public static int EncodeSGuildWBAtkList(CMessage msg, ref CNetData poNetData)
    {
        SGuildWBAtkList pro = (SGuildWBAtkList)msg;
        if (poNetData.Add(pro.m_AtkNum) == -1)
        {
            return -1;
        }
        
// Unlike the counted lists above, this loop has no break, so every one of the 100 slots is
// serialized.
for(int i1 = 0; i1 < 100; i1++)
        {
        EncodeWBAtkInfo(pro.m_Atklist[i1], ref poNetData);
        
}
        return poNetData.GetDataLen();
    }
   
    /// <summary>
    /// Reads m_AtkNum and then always 100 WBAtkInfo records, mirroring the encoder's fixed loop.
    /// </summary>
    public static CMessage DecodeSGuildWBAtkList(ref CNetData poNetData)
    {
        SGuildWBAtkList pro = new SGuildWBAtkList();
        if (poNetData.Del(ref pro.m_AtkNum) == -1)
        {
            return null;
        }
        
for(int i1 = 0; i1 < 100; i1++)
        {
        pro.m_Atklist[i1] = (WBAtkInfo)(DecodeWBAtkInfo(ref poNetData));
        
}
        return pro;
    }
    
    /// <summary>
    /// Writes a guild's id, name string, damage, rank and level, in that order.
    /// </summary>
    public static int EncodeSGuildWBInfo(CMessage msg, ref CNetData poNetData)
    {
        SGuildWBInfo pro = (SGuildWBInfo)msg;
        if (poNetData.Add(pro.m_Id) == -1)
        {
            return -1;
        }
        if (poNetData.AddString(pro.m_Name) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Dmg) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Rank) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Lvl) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
   
    /// <summary>
    /// Reads the five SGuildWBInfo fields in encode order and returns null on any failed read.
    /// </summary>
    public static CMessage DecodeSGuildWBInfo(ref CNetData poNetData)
    {
        SGuildWBInfo pro = new SGuildWBInfo();
        if (poNetData.Del(ref pro.m_Id) == -1)
        {
            return null;
        }
        if (poNetData.DelString(ref pro.m_Name) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_Dmg) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_Rank) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pro.m_Lvl) == -1)
        {
            return null;
        }
        return pro;
    }
    
    /// <summary>
    /// Writes the guild boss's ids and blood, its buff, and m_GuildNum. It then writes a fixed
    /// block of guild entries, one attack entry, and four status and time fields. The result is a
    /// fixed-structure record whose size varies only with the lengths of the strings inside it.
    /// </summary>
    public static int EncodeSGuildWorldBossInfo(CMessage msg, ref CNetData poNetData)
    {
        SGuildWorldBossInfo pro = (SGuildWorldBossInfo)msg;
        if (poNetData.Add(pro.m_WBDBID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_WBTmpId) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Blood) == -1)
        {
            return -1;
        }
        EncodeWBBossBuff(pro.m_BossBuff, ref poNetData);
        if (poNetData.Add(pro.m_GuildNum) == -1)
        {
            return -1;
        }
        
// All 1000 m_Guildlist entries are written, independent of m_GuildNum, so each slot must hold a
// usable SGuildWBInfo for EncodeSGuildWBInfo to cast and read.
for(int i1 = 0; i1 < 1000; i1++)
        {
        EncodeSGuildWBInfo(pro.m_Guildlist[i1], ref poNetData);
        
}
        // The single m_Atk entry follows the guild block and uses the same WBAtkInfo layout as the
        // world boss lists.
        EncodeWBAtkInfo(pro.m_Atk, ref poNetData);
        if (poNetData.Add(pro.m_Status) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Start) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Stop) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pro.m_Next) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
}
