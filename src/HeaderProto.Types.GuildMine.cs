/*
 * Defines the guild mine messages: each class derives from CMessage and pairs public fields with
 * GetDesc, which builds a table of sMemberInfo entries giving each field's name, element type,
 * byte size and fixed array count, and GetMemberValue, which returns the field at a given table
 * index. The table index, the order the fields are declared in and the switch cases follow one
 * sequence, so a caller can walk the description and fetch each value by position. Constructors
 * allocate array fields at the lengths the descriptions report. Messages also nest, for example
 * SSearchEnemy inside the search reply and the pirate requests, and SGuildPirateMineBase inside
 * the mine list.
 */
using System;
using System.Runtime.InteropServices;

public partial class HeaderProto
{

	public partial class SGuildPirateMine : CMessage
	{
		/// <summary>
		/// Allocates the four name buffers, the pet array and the log array at the lengths GetDesc
		/// reports for OwnerRoleName, GainerRoleName, EnemyRoleName, EnemyGuildName, PickPets and
		/// MineLogList.
		/// </summary>
		public SGuildPirateMine()
		{
			// Names are held as fixed 256-byte buffers rather than strings; the count of 256 in
			// GetDesc has to stay equal to this length.
			m_OwnerRoleName = new byte[256];
			m_GainerRoleName = new byte[256];
			m_EnemyRoleName = new byte[256];
			m_EnemyGuildName = new byte[256];
			// Four pet slots are allocated regardless of what PickPetsCount holds, because the
			// count is a separate field that nothing here derives from the array.
			m_PickPets = new SDBPET[4];
			// Ten log slots match the count of 10 on MineLogList at description index 16 and the
			// ten-slot list in SGetMineLogNtf.
			m_MineLogList = new SGuildMineLog[10];
		}

		/// <summary>
		/// Builds a new 17-entry description on each call, in the same order as GetMemberValue's
		/// indexes. Scalars carry their byte width and count 0. Byte buffers carry size 1 and count
		/// 256. By described sizes, the non-message entries add up to 4 + 8 + 256 + 4 + 256 + 4 + 4
		/// + 4 + 256 + 256 + 4 + 4 + 4 + 4 + 4 = 1072 bytes.
		/// </summary>
		public override sMemberInfo[] GetDesc()
		{
			// Entries are filled in place without construction, which works because sMemberInfo is
			// a value type. If this length were larger than the entries filled below, the trailing
			// slots would stay default; if it were smaller, the writes would throw
			// IndexOutOfRangeException.
			sMemberInfo[] smiReturn = new sMemberInfo[17];			
            smiReturn[0].name = "MineID";						
			smiReturn[0].type = sMemberInfo.MIType.eUInt;			
			smiReturn[0].size = 4;
			smiReturn[0].count = 0;
            smiReturn[1].name = "OwnerRoleDBID";						
			smiReturn[1].type = sMemberInfo.MIType.eUInt64;			
			smiReturn[1].size = 8;
			smiReturn[1].count = 0;
            smiReturn[2].name = "OwnerRoleName";						
			smiReturn[2].type = sMemberInfo.MIType.eByte;			
			smiReturn[2].size = 1;
			smiReturn[2].count = 256;
            smiReturn[3].name = "OwnerMiliLv";						
			smiReturn[3].type = sMemberInfo.MIType.eUInt;			
			smiReturn[3].size = 4;
			smiReturn[3].count = 0;
            smiReturn[4].name = "GainerRoleName";						
			smiReturn[4].type = sMemberInfo.MIType.eByte;			
			smiReturn[4].size = 1;
			smiReturn[4].count = 256;
            smiReturn[5].name = "GainerMiliLv";						
			smiReturn[5].type = sMemberInfo.MIType.eUInt;			
			smiReturn[5].size = 4;
			smiReturn[5].count = 0;
            smiReturn[6].name = "PickStartTime";						
			smiReturn[6].type = sMemberInfo.MIType.eUInt;			
			smiReturn[6].size = 4;
			smiReturn[6].count = 0;
            smiReturn[7].name = "PickLastPeriod";						
			smiReturn[7].type = sMemberInfo.MIType.eUInt;			
			smiReturn[7].size = 4;
			smiReturn[7].count = 0;
            smiReturn[8].name = "EnemyRoleName";						
			smiReturn[8].type = sMemberInfo.MIType.eByte;			
			smiReturn[8].size = 1;
			smiReturn[8].count = 256;
            smiReturn[9].name = "EnemyGuildName";						
			smiReturn[9].type = sMemberInfo.MIType.eByte;			
			smiReturn[9].size = 1;
			smiReturn[9].count = 256;
            smiReturn[10].name = "EnemyMiliLv";						
			smiReturn[10].type = sMemberInfo.MIType.eUInt;			
			smiReturn[10].size = 4;
			smiReturn[10].count = 0;
            smiReturn[11].name = "ProtectStartTime";						
			smiReturn[11].type = sMemberInfo.MIType.eUInt;			
			smiReturn[11].size = 4;
			smiReturn[11].count = 0;
            smiReturn[12].name = "ProtectLastPeriod";						
			smiReturn[12].type = sMemberInfo.MIType.eUInt;			
			smiReturn[12].size = 4;
			smiReturn[12].count = 0;
            smiReturn[13].name = "PickPetsCount";						
			smiReturn[13].type = sMemberInfo.MIType.eUInt;			
			smiReturn[13].size = 4;
			smiReturn[13].count = 0;
            // Pet slots are described as nested messages with size 0 and count 4, matching the
            // array allocated in the constructor; PickPetsCount at index 13 is listed just before
            // them.
            smiReturn[14].name = "PickPets";						
			smiReturn[14].type = sMemberInfo.MIType.eMessage;			
			smiReturn[14].size = 0;
			smiReturn[14].count = 4;
            smiReturn[15].name = "LogCount";						
			smiReturn[15].type = sMemberInfo.MIType.eUInt;			
			smiReturn[15].size = 4;
			smiReturn[15].count = 0;
            // The log list is the last entry, so 16 is the highest index GetMemberValue answers
            // for this message.
            smiReturn[16].name = "MineLogList";						
			smiReturn[16].type = sMemberInfo.MIType.eMessage;			
			smiReturn[16].size = 0;
			smiReturn[16].count = 10;
			return smiReturn;
		}					
		/// <summary>
		/// Returns the field whose description entry has the same index. Value-type fields come
		/// back boxed, so changing the returned object leaves the message unchanged. Arrays and
		/// nested messages come back by reference, so edits to them change this message.
		/// </summary>
		public override Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_MineID; 
				case 1: return m_OwnerRoleDBID; 
				case 2: return m_OwnerRoleName; 
				case 3: return m_OwnerMiliLv; 
				case 4: return m_GainerRoleName; 
				case 5: return m_GainerMiliLv; 
				case 6: return m_PickStartTime; 
				case 7: return m_PickLastPeriod; 
				case 8: return m_EnemyRoleName; 
				case 9: return m_EnemyGuildName; 
				case 10: return m_EnemyMiliLv; 
				case 11: return m_ProtectStartTime; 
				case 12: return m_ProtectLastPeriod; 
				case 13: return m_PickPetsCount; 
				case 14: return m_PickPets; 
				case 15: return m_LogCount; 
				case 16: return m_MineLogList; 
				// Any index outside 0–16, negatives included, yields a boxed int 0 rather than
				// null or an exception, so callers should keep the index below the length of
				// GetDesc.
				default: return 0;
			}
		}
	}

    /// <summary>
    /// Pack = 1 asks for no alignment padding, so each byte field sits directly before the next
    /// field and the described sizes add up without gaps.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public class SGuildMapBuyTimes : CMessage
	{
		/// <summary>
		/// Allocates the 256-byte CostCash buffer to match its described count; the three byte
		/// counters start at 0.
		/// </summary>
		public SGuildMapBuyTimes()
		{
			m_CostCash = new byte[256];
		}

        public uint m_MapID;		
        public byte m_PirateTimes;		
        public byte m_BuyTimes;		
        public byte m_MaxBuyCount;		
        /// <summary>
        /// The attribute's Count=256, the constructor's allocation and the GetDesc count are three
        /// copies of one length and must change together.
        /// </summary>
        [MessageElement(Count=256)]
        public byte[] m_CostCash;		
		/// <summary>
		/// Five entries; by described sizes the message spans 4 + 1 + 1 + 1 + 256 = 263 bytes.
		/// </summary>
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] smiReturn = new sMemberInfo[5];			
            smiReturn[0].name = "MapID";						
			smiReturn[0].type = sMemberInfo.MIType.eUInt;			
			smiReturn[0].size = 4;
			smiReturn[0].count = 0;
            smiReturn[1].name = "PirateTimes";						
			smiReturn[1].type = sMemberInfo.MIType.eByte;			
			smiReturn[1].size = 1;
			smiReturn[1].count = 0;
            smiReturn[2].name = "BuyTimes";						
			smiReturn[2].type = sMemberInfo.MIType.eByte;			
			smiReturn[2].size = 1;
			smiReturn[2].count = 0;
            smiReturn[3].name = "MaxBuyCount";						
			smiReturn[3].type = sMemberInfo.MIType.eByte;			
			smiReturn[3].size = 1;
			smiReturn[3].count = 0;
            smiReturn[4].name = "CostCash";						
			smiReturn[4].type = sMemberInfo.MIType.eByte;			
			smiReturn[4].size = 1;
			smiReturn[4].count = 256;
			return smiReturn;
		}					
		public override Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_MapID; 
				case 1: return m_PirateTimes; 
				case 2: return m_BuyTimes; 
				case 3: return m_MaxBuyCount; 
				case 4: return m_CostCash; 
				// Indexes outside 0–4 give a boxed int 0.
				default: return 0;
			}
		}
	}

    /// <summary>
    /// Holds one enemy entry: ids, three appearance bytes, level, guild, up to four pets and an
    /// item id and count pair. It is the element type of SSearchEnemyAck's list and a nested field
    /// in the pirate request messages below.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public class SSearchEnemy : CMessage
	{
		/// <summary>
		/// Allocates both 256-byte names and four pet slots, matching the counts at description
		/// indexes 2, 9 and 11.
		/// </summary>
		public SSearchEnemy()
		{
			m_EnemyName = new byte[256];
			m_EnemyGuildName = new byte[256];
			m_PiratePets = new SDBPET[4];
		}

        public uint m_EnemyMineID;		
        public ulong m_EnemyDBID;		
        [MessageElement(Count=256)]
        public byte[] m_EnemyName;		
        public byte m_SkinColor;		
        public byte m_Sex;		
        public byte m_HairStyle;		
        /// <summary>
        /// m_Level is the one signed field in this class, so GetDesc marks it eInt rather than
        /// eUInt.
        /// </summary>
        public int m_Level;		
        public uint m_EnemyMiliLv;		
        public ulong m_EnemyGuildDBID;		
        [MessageElement(Count=256)]
        public byte[] m_EnemyGuildName;		
        /// <summary>
        /// The pet count is carried separately from the fixed four-slot array that follows it.
        /// </summary>
        public uint m_PiratePetsCount;		
        [MessageElement(Count=4)]
        public SDBPET[] m_PiratePets;		
        public uint m_PirateItemID;		
        public uint m_PirateItemCount;		
		/// <summary>
		/// Fourteen entries; the non-message parts add up to 4 + 8 + 256 + 1 + 1 + 1 + 4 + 4 + 8 +
		/// 256 + 4 + 4 + 4 = 555 bytes by described sizes, with the four pets described only as
		/// eMessage entries of size 0.
		/// </summary>
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] smiReturn = new sMemberInfo[14];			
            smiReturn[0].name = "EnemyMineID";						
			smiReturn[0].type = sMemberInfo.MIType.eUInt;			
			smiReturn[0].size = 4;
			smiReturn[0].count = 0;
            smiReturn[1].name = "EnemyDBID";						
			smiReturn[1].type = sMemberInfo.MIType.eUInt64;			
			smiReturn[1].size = 8;
			smiReturn[1].count = 0;
            smiReturn[2].name = "EnemyName";						
			smiReturn[2].type = sMemberInfo.MIType.eByte;			
			smiReturn[2].size = 1;
			smiReturn[2].count = 256;
            smiReturn[3].name = "SkinColor";						
			smiReturn[3].type = sMemberInfo.MIType.eByte;			
			smiReturn[3].size = 1;
			smiReturn[3].count = 0;
            smiReturn[4].name = "Sex";						
			smiReturn[4].type = sMemberInfo.MIType.eByte;			
			smiReturn[4].size = 1;
			smiReturn[4].count = 0;
            smiReturn[5].name = "HairStyle";						
			smiReturn[5].type = sMemberInfo.MIType.eByte;			
			smiReturn[5].size = 1;
			smiReturn[5].count = 0;
            smiReturn[6].name = "Level";						
			smiReturn[6].type = sMemberInfo.MIType.eInt;			
			smiReturn[6].size = 4;
			smiReturn[6].count = 0;
            smiReturn[7].name = "EnemyMiliLv";						
			smiReturn[7].type = sMemberInfo.MIType.eUInt;			
			smiReturn[7].size = 4;
			smiReturn[7].count = 0;
            smiReturn[8].name = "EnemyGuildDBID";						
			smiReturn[8].type = sMemberInfo.MIType.eUInt64;			
			smiReturn[8].size = 8;
			smiReturn[8].count = 0;
            smiReturn[9].name = "EnemyGuildName";						
			smiReturn[9].type = sMemberInfo.MIType.eByte;			
			smiReturn[9].size = 1;
			smiReturn[9].count = 256;
            smiReturn[10].name = "PiratePetsCount";						
			smiReturn[10].type = sMemberInfo.MIType.eUInt;			
			smiReturn[10].size = 4;
			smiReturn[10].count = 0;
            smiReturn[11].name = "PiratePets";						
			smiReturn[11].type = sMemberInfo.MIType.eMessage;			
			smiReturn[11].size = 0;
			smiReturn[11].count = 4;
            smiReturn[12].name = "PirateItemID";						
			smiReturn[12].type = sMemberInfo.MIType.eUInt;			
			smiReturn[12].size = 4;
			smiReturn[12].count = 0;
            smiReturn[13].name = "PirateItemCount";						
			smiReturn[13].type = sMemberInfo.MIType.eUInt;			
			smiReturn[13].size = 4;
			smiReturn[13].count = 0;
			return smiReturn;
		}					
		/// <summary>
		/// Case numbers follow the GetDesc indexes; index 11 returns the pet array itself, not a
		/// copy.
		/// </summary>
		public override Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_EnemyMineID; 
				case 1: return m_EnemyDBID; 
				case 2: return m_EnemyName; 
				case 3: return m_SkinColor; 
				case 4: return m_Sex; 
				case 5: return m_HairStyle; 
				case 6: return m_Level; 
				case 7: return m_EnemyMiliLv; 
				case 8: return m_EnemyGuildDBID; 
				case 9: return m_EnemyGuildName; 
				case 10: return m_PiratePetsCount; 
				case 11: return m_PiratePets; 
				case 12: return m_PirateItemID; 
				case 13: return m_PirateItemCount; 
				default: return 0;
			}
		}
	}

    /// <summary>
    /// Request carrying only a map id, described as one 4-byte unsigned entry.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public class SMineListReq : CMessage
	{
		public SMineListReq()
		{
		}

        public uint m_MapID;		
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] smiReturn = new sMemberInfo[1];			
            smiReturn[0].name = "MapID";						
			smiReturn[0].type = sMemberInfo.MIType.eUInt;			
			smiReturn[0].size = 4;
			smiReturn[0].count = 0;
			return smiReturn;
		}					
		public override Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_MapID; 
				default: return 0;
			}
		}
	}

    /// <summary>
    /// Short form of a mine, with the owner's identity and the pick and protect start/period pairs
    /// but none of the gainer, enemy, pet or log fields of SGuildPirateMine. It is the element type
    /// of SMineListNtf's list.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public class SGuildPirateMineBase : CMessage
	{
		public SGuildPirateMineBase()
		{
			m_OwnerRoleName = new byte[256];
		}

        public uint m_MineID;		
        public ulong m_OwnerRoleDBID;		
        [MessageElement(Count=256)]
        public byte[] m_OwnerRoleName;		
        public uint m_OwnerMiliLv;		
        public uint m_PickStartTime;		
        public uint m_PickLastPeriod;		
        public uint m_ProtectStartTime;		
        public uint m_ProtectLastPeriod;		
		/// <summary>
		/// Eight entries; by described sizes 4 + 8 + 256 + 4 + 4 × 4 = 288 bytes per mine.
		/// </summary>
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] smiReturn = new sMemberInfo[8];			
            smiReturn[0].name = "MineID";						
			smiReturn[0].type = sMemberInfo.MIType.eUInt;			
			smiReturn[0].size = 4;
			smiReturn[0].count = 0;
            smiReturn[1].name = "OwnerRoleDBID";						
			smiReturn[1].type = sMemberInfo.MIType.eUInt64;			
			smiReturn[1].size = 8;
			smiReturn[1].count = 0;
            smiReturn[2].name = "OwnerRoleName";						
			smiReturn[2].type = sMemberInfo.MIType.eByte;			
			smiReturn[2].size = 1;
			smiReturn[2].count = 256;
            smiReturn[3].name = "OwnerMiliLv";						
			smiReturn[3].type = sMemberInfo.MIType.eUInt;			
			smiReturn[3].size = 4;
			smiReturn[3].count = 0;
            smiReturn[4].name = "PickStartTime";						
			smiReturn[4].type = sMemberInfo.MIType.eUInt;			
			smiReturn[4].size = 4;
			smiReturn[4].count = 0;
            smiReturn[5].name = "PickLastPeriod";						
			smiReturn[5].type = sMemberInfo.MIType.eUInt;			
			smiReturn[5].size = 4;
			smiReturn[5].count = 0;
            smiReturn[6].name = "ProtectStartTime";						
			smiReturn[6].type = sMemberInfo.MIType.eUInt;			
			smiReturn[6].size = 4;
			smiReturn[6].count = 0;
            smiReturn[7].name = "ProtectLastPeriod";						
			smiReturn[7].type = sMemberInfo.MIType.eUInt;			
			smiReturn[7].size = 4;
			smiReturn[7].count = 0;
			return smiReturn;
		}					
		public override Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_MineID; 
				case 1: return m_OwnerRoleDBID; 
				case 2: return m_OwnerRoleName; 
				case 3: return m_OwnerMiliLv; 
				case 4: return m_PickStartTime; 
				case 5: return m_PickLastPeriod; 
				case 6: return m_ProtectStartTime; 
				case 7: return m_ProtectLastPeriod; 
				// Indexes outside 0–7 give a boxed int 0.
				default: return 0;
			}
		}
	}

    /// <summary>
    /// Carries a mine count and a list of mine summaries sized by MAX_GUILD_PIRATE_MINE_COUNT, a
    /// HeaderProto member that must be a compile-time constant because it is used as an attribute
    /// argument.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public class SMineListNtf : CMessage
	{
		public SMineListNtf()
		{
			// The list is created with MAX_GUILD_PIRATE_MINE_COUNT slots, and m_MineCount is a
			// separate field that nothing here ties to that length.
			m_MineList = new SGuildPirateMineBase[MAX_GUILD_PIRATE_MINE_COUNT];
		}

        public uint m_MineCount;		
        [MessageElement(Count=MAX_GUILD_PIRATE_MINE_COUNT)]
        public SGuildPirateMineBase[] m_MineList;		
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] smiReturn = new sMemberInfo[2];			
            smiReturn[0].name = "MineCount";						
			smiReturn[0].type = sMemberInfo.MIType.eUInt;			
			smiReturn[0].size = 4;
			smiReturn[0].count = 0;
            smiReturn[1].name = "MineList";						
			smiReturn[1].type = sMemberInfo.MIType.eMessage;			
			smiReturn[1].size = 0;
			// Uses the same constant as the allocation and the attribute, so all three lengths
			// stay in step when the constant changes.
			smiReturn[1].count = MAX_GUILD_PIRATE_MINE_COUNT;
			return smiReturn;
		}					
		public override Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_MineCount; 
				case 1: return m_MineList; 
				default: return 0;
			}
		}
	}

    /// <summary>
    /// Request naming a single mine by its 4-byte id.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public class SMineDetailReq : CMessage
	{
		public SMineDetailReq()
		{
		}

        public uint m_MineID;		
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] smiReturn = new sMemberInfo[1];			
            smiReturn[0].name = "MineID";						
			smiReturn[0].type = sMemberInfo.MIType.eUInt;			
			smiReturn[0].size = 4;
			smiReturn[0].count = 0;
			return smiReturn;
		}					
		public override Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_MineID; 
				default: return 0;
			}
		}
	}

    /// <summary>
    /// Reply that pairs a result code with a full SGuildPirateMine. Its Result is a 4-byte signed
    /// eInt, while the other Result fields in this file are one byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public class SMineDetailAck : CMessage
	{
		public SMineDetailAck()
		{
		}

        public int m_Result;		
        /// <summary>
        /// The field initializer creates the nested mine, so its name buffers, pet slots and log
        /// slots exist as soon as the reply is built. GetDesc marks it eMessage with count 0, a
        /// single nested message rather than an array.
        /// </summary>
        public SGuildPirateMine m_Info = new SGuildPirateMine();		
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] smiReturn = new sMemberInfo[2];			
            smiReturn[0].name = "Result";						
			smiReturn[0].type = sMemberInfo.MIType.eInt;			
			smiReturn[0].size = 4;
			smiReturn[0].count = 0;
            smiReturn[1].name = "Info";						
			smiReturn[1].type = sMemberInfo.MIType.eMessage;			
			smiReturn[1].size = 0;
			smiReturn[1].count = 0;
			return smiReturn;
		}					
		public override Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_Result; 
				case 1: return m_Info; 
				default: return 0;
			}
		}
	}

    /// <summary>
    /// Request naming a map, a one-byte mode and up to four pets. By described sizes MapID covers
    /// bytes 0–3, PickMode byte 4 and PickPetsCount bytes 5–8, because Pack = 1 leaves no padding
    /// after the byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public class SPickMineReq : CMessage
	{
		public SPickMineReq()
		{
			// Four pet slots match the count of 4 at description index 3.
			m_PickPets = new SDBPET[4];
		}

        public uint m_MapID;		
        public byte m_PickMode;		
        public uint m_PickPetsCount;		
        [MessageElement(Count=4)]
        public SDBPET[] m_PickPets;		
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] smiReturn = new sMemberInfo[4];			
            smiReturn[0].name = "MapID";						
			smiReturn[0].type = sMemberInfo.MIType.eUInt;			
			smiReturn[0].size = 4;
			smiReturn[0].count = 0;
            smiReturn[1].name = "PickMode";						
			smiReturn[1].type = sMemberInfo.MIType.eByte;			
			smiReturn[1].size = 1;
			smiReturn[1].count = 0;
            smiReturn[2].name = "PickPetsCount";						
			smiReturn[2].type = sMemberInfo.MIType.eUInt;			
			smiReturn[2].size = 4;
			smiReturn[2].count = 0;
            smiReturn[3].name = "PickPets";						
			smiReturn[3].type = sMemberInfo.MIType.eMessage;			
			smiReturn[3].size = 0;
			smiReturn[3].count = 4;
			return smiReturn;
		}					
		public override Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_MapID; 
				case 1: return m_PickMode; 
				case 2: return m_PickPetsCount; 
				case 3: return m_PickPets; 
				default: return 0;
			}
		}
	}

    /// <summary>
    /// Reply with a one-byte result and the id of the mine concerned, 1 + 4 = 5 bytes by described
    /// sizes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public class SPickMineAck : CMessage
	{
		public SPickMineAck()
		{
		}

        public byte m_Result;		
        public uint m_MineID;		
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] smiReturn = new sMemberInfo[2];			
            smiReturn[0].name = "Result";						
			smiReturn[0].type = sMemberInfo.MIType.eByte;			
			smiReturn[0].size = 1;
			smiReturn[0].count = 0;
            smiReturn[1].name = "MineID";						
			smiReturn[1].type = sMemberInfo.MIType.eUInt;			
			smiReturn[1].size = 4;
			smiReturn[1].count = 0;
			return smiReturn;
		}					
		public override Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_Result; 
				case 1: return m_MineID; 
				default: return 0;
			}
		}
	}

    /// <summary>
    /// Request naming a single mine by its 4-byte id.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public class SGainMineReq : CMessage
	{
		public SGainMineReq()
		{
		}

        public uint m_MineID;		
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] smiReturn = new sMemberInfo[1];			
            smiReturn[0].name = "MineID";						
			smiReturn[0].type = sMemberInfo.MIType.eUInt;			
			smiReturn[0].size = 4;
			smiReturn[0].count = 0;
			return smiReturn;
		}					
		public override Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_MineID; 
				default: return 0;
			}
		}
	}

    /// <summary>
    /// Reply with a one-byte result and an item id and count pair, three entries totalling 1 + 4 +
    /// 4 = 9 bytes by described sizes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public class SGainMineAck : CMessage
	{
		public SGainMineAck()
		{
		}

        public byte m_Result;		
        public uint m_GainItemID;		
        public uint m_GainItemCount;		
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] smiReturn = new sMemberInfo[3];			
            smiReturn[0].name = "Result";						
			smiReturn[0].type = sMemberInfo.MIType.eByte;			
			smiReturn[0].size = 1;
			smiReturn[0].count = 0;
            smiReturn[1].name = "GainItemID";						
			smiReturn[1].type = sMemberInfo.MIType.eUInt;			
			smiReturn[1].size = 4;
			smiReturn[1].count = 0;
            smiReturn[2].name = "GainItemCount";						
			smiReturn[2].type = sMemberInfo.MIType.eUInt;			
			smiReturn[2].size = 4;
			smiReturn[2].count = 0;
			return smiReturn;
		}					
		public override Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_Result; 
				case 1: return m_GainItemID; 
				case 2: return m_GainItemCount; 
				default: return 0;
			}
		}
	}

    /// <summary>
    /// Carries four 64-bit pet UIDs in a fixed array with no separate count field, so slots the
    /// sender leaves unset keep the 0 they had after construction.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public class STroopPetReq : CMessage
	{
		public STroopPetReq()
		{
			m_TroopPetUID = new ulong[4];
		}

        [MessageElement(Count=4)]
        public ulong[] m_TroopPetUID;		
		/// <summary>
		/// A primitive array is described by its element type eUInt64, size 8 and count 4, whereas
		/// arrays of nested messages use eMessage with size 0.
		/// </summary>
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] smiReturn = new sMemberInfo[1];			
            smiReturn[0].name = "TroopPetUID";						
			smiReturn[0].type = sMemberInfo.MIType.eUInt64;			
			smiReturn[0].size = 8;
			smiReturn[0].count = 4;
			return smiReturn;
		}					
		public override Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_TroopPetUID; 
				default: return 0;
			}
		}
	}

    /// <summary>
    /// Reply carrying only a one-byte result.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public class STroopPetAck : CMessage
	{
		public STroopPetAck()
		{
		}

        public byte m_Result;		
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] smiReturn = new sMemberInfo[1];			
            smiReturn[0].name = "Result";						
			smiReturn[0].type = sMemberInfo.MIType.eByte;			
			smiReturn[0].size = 1;
			smiReturn[0].count = 0;
			return smiReturn;
		}					
		public override Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_Result; 
				default: return 0;
			}
		}
	}

    /// <summary>
    /// Same shape as STroopPetReq: four 64-bit pet UIDs in a fixed array with no count field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public class SRetreatPetReq : CMessage
	{
		public SRetreatPetReq()
		{
			m_RetreatPetUID = new ulong[4];
		}

        [MessageElement(Count=4)]
        public ulong[] m_RetreatPetUID;		
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] smiReturn = new sMemberInfo[1];			
            smiReturn[0].name = "RetreatPetUID";						
			smiReturn[0].type = sMemberInfo.MIType.eUInt64;			
			smiReturn[0].size = 8;
			smiReturn[0].count = 4;
			return smiReturn;
		}					
		public override Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_RetreatPetUID; 
				default: return 0;
			}
		}
	}

    /// <summary>
    /// Reply carrying only a one-byte result.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public class SRetreatPetAck : CMessage
	{
		public SRetreatPetAck()
		{
		}

        public byte m_Result;		
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] smiReturn = new sMemberInfo[1];			
            smiReturn[0].name = "Result";						
			smiReturn[0].type = sMemberInfo.MIType.eByte;			
			smiReturn[0].size = 1;
			smiReturn[0].count = 0;
			return smiReturn;
		}					
		public override Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_Result; 
				default: return 0;
			}
		}
	}

    /// <summary>
    /// Request with a map id, a 64-bit GUID and two signed ints; by described sizes 4 + 8 + 4 + 4 =
    /// 20 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public class SSearchEnemyReq : CMessage
	{
		public SSearchEnemyReq()
		{
		}

        public uint m_MapID;		
        public ulong m_GUID;		
        public int m_Atk;		
        public int m_Force;		
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] smiReturn = new sMemberInfo[4];			
            smiReturn[0].name = "MapID";						
			smiReturn[0].type = sMemberInfo.MIType.eUInt;			
			smiReturn[0].size = 4;
			smiReturn[0].count = 0;
            smiReturn[1].name = "GUID";						
			smiReturn[1].type = sMemberInfo.MIType.eUInt64;			
			smiReturn[1].size = 8;
			smiReturn[1].count = 0;
            smiReturn[2].name = "Atk";						
			smiReturn[2].type = sMemberInfo.MIType.eInt;			
			smiReturn[2].size = 4;
			smiReturn[2].count = 0;
            smiReturn[3].name = "Force";						
			smiReturn[3].type = sMemberInfo.MIType.eInt;			
			smiReturn[3].size = 4;
			smiReturn[3].count = 0;
			return smiReturn;
		}					
		public override Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_MapID; 
				case 1: return m_GUID; 
				case 2: return m_Atk; 
				case 3: return m_Force; 
				default: return 0;
			}
		}
	}

    /// <summary>
    /// Reply with a one-byte result, a separate uint count and up to three SSearchEnemy entries.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public class SSearchEnemyAck : CMessage
	{
		public SSearchEnemyAck()
		{
			// Three slots are allocated whatever m_Count holds. GetDesc's count of 3, the
			// attribute's Count=3 and this length must agree.
			m_EnemyList = new SSearchEnemy[3];
		}

        public byte m_Result;		
        public uint m_Count;		
        [MessageElement(Count=3)]
        public SSearchEnemy[] m_EnemyList;		
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] smiReturn = new sMemberInfo[3];			
            smiReturn[0].name = "Result";						
			smiReturn[0].type = sMemberInfo.MIType.eByte;			
			smiReturn[0].size = 1;
			smiReturn[0].count = 0;
            smiReturn[1].name = "Count";						
			smiReturn[1].type = sMemberInfo.MIType.eUInt;			
			smiReturn[1].size = 4;
			smiReturn[1].count = 0;
            smiReturn[2].name = "EnemyList";						
			smiReturn[2].type = sMemberInfo.MIType.eMessage;			
			smiReturn[2].size = 0;
			smiReturn[2].count = 3;
			return smiReturn;
		}					
		public override Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_Result; 
				case 1: return m_Count; 
				case 2: return m_EnemyList; 
				default: return 0;
			}
		}
	}

    /// <summary>
    /// Wraps one SSearchEnemy, created by the field initializer so its buffers exist at
    /// construction; GetDesc lists it as a single eMessage entry with count 0.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public class SPirateMineReq : CMessage
	{
		public SPirateMineReq()
		{
		}

        public SSearchEnemy m_Enemy = new SSearchEnemy();		
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] smiReturn = new sMemberInfo[1];			
            smiReturn[0].name = "Enemy";						
			smiReturn[0].type = sMemberInfo.MIType.eMessage;			
			smiReturn[0].size = 0;
			smiReturn[0].count = 0;
			return smiReturn;
		}					
		public override Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_Enemy; 
				default: return 0;
			}
		}
	}

    /// <summary>
    /// Reply with a one-byte result and a 64-bit enemy DBID, 1 + 8 = 9 bytes by described sizes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public class SPirateMineAck : CMessage
	{
		public SPirateMineAck()
		{
		}

        public byte m_Result;		
        public ulong m_EnemyDBID;		
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] smiReturn = new sMemberInfo[2];			
            smiReturn[0].name = "Result";						
			smiReturn[0].type = sMemberInfo.MIType.eByte;			
			smiReturn[0].size = 1;
			smiReturn[0].count = 0;
            smiReturn[1].name = "EnemyDBID";						
			smiReturn[1].type = sMemberInfo.MIType.eUInt64;			
			smiReturn[1].size = 8;
			smiReturn[1].count = 0;
			return smiReturn;
		}					
		public override Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_Result; 
				case 1: return m_EnemyDBID; 
				default: return 0;
			}
		}
	}

    /// <summary>
    /// Carries an enemy entry, a one-byte result and up to four pets given as 64-bit ids.
    /// SRSPirateMineResultReq has the same four entries, but its index 3 is eMessage with size 0
    /// instead of eUInt64 with size 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public class SPirateMineResultReq : CMessage
	{
		public SPirateMineResultReq()
		{
			// Four id slots match the count of 4 at description index 3; PetsCount is set
			// separately.
			m_Pets = new ulong[4];
		}

        public SSearchEnemy m_Enemy = new SSearchEnemy();		
        public byte m_Result;		
        public uint m_PetsCount;		
        [MessageElement(Count=4)]
        public ulong[] m_Pets;		
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] smiReturn = new sMemberInfo[4];			
            smiReturn[0].name = "Enemy";						
			smiReturn[0].type = sMemberInfo.MIType.eMessage;			
			smiReturn[0].size = 0;
			smiReturn[0].count = 0;
            smiReturn[1].name = "Result";						
			smiReturn[1].type = sMemberInfo.MIType.eByte;			
			smiReturn[1].size = 1;
			smiReturn[1].count = 0;
            smiReturn[2].name = "PetsCount";						
			smiReturn[2].type = sMemberInfo.MIType.eUInt;			
			smiReturn[2].size = 4;
			smiReturn[2].count = 0;
            smiReturn[3].name = "Pets";						
			smiReturn[3].type = sMemberInfo.MIType.eUInt64;			
			smiReturn[3].size = 8;
			smiReturn[3].count = 4;
			return smiReturn;
		}					
		public override Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_Enemy; 
				case 1: return m_Result; 
				case 2: return m_PetsCount; 
				case 3: return m_Pets; 
				default: return 0;
			}
		}
	}

    /// <summary>
    /// Same field order as SPirateMineResultReq, except the pets are SDBPET messages rather than
    /// 64-bit ids, so a value read at index 3 here is an SDBPET array, not a ulong array.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public class SRSPirateMineResultReq : CMessage
	{
		public SRSPirateMineResultReq()
		{
			// Four pet slots match the count of 4 at description index 3.
			m_Pets = new SDBPET[4];
		}

        public SSearchEnemy m_Enemy = new SSearchEnemy();		
        public byte m_Result;		
        public uint m_PetsCount;		
        [MessageElement(Count=4)]
        public SDBPET[] m_Pets;		
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] smiReturn = new sMemberInfo[4];			
            smiReturn[0].name = "Enemy";						
			smiReturn[0].type = sMemberInfo.MIType.eMessage;			
			smiReturn[0].size = 0;
			smiReturn[0].count = 0;
            smiReturn[1].name = "Result";						
			smiReturn[1].type = sMemberInfo.MIType.eByte;			
			smiReturn[1].size = 1;
			smiReturn[1].count = 0;
            smiReturn[2].name = "PetsCount";						
			smiReturn[2].type = sMemberInfo.MIType.eUInt;			
			smiReturn[2].size = 4;
			smiReturn[2].count = 0;
            smiReturn[3].name = "Pets";						
			smiReturn[3].type = sMemberInfo.MIType.eMessage;			
			smiReturn[3].size = 0;
			smiReturn[3].count = 4;
			return smiReturn;
		}					
		public override Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_Enemy; 
				case 1: return m_Result; 
				case 2: return m_PetsCount; 
				case 3: return m_Pets; 
				default: return 0;
			}
		}
	}

    /// <summary>
    /// Flat notification of nine scalars: a one-byte result, the enemy's mine id and 64-bit DBID,
    /// an item id and count, and four more uint counters; by described sizes 1 + 8 + 7 × 4 = 37
    /// bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public class SPirateMineResultNtf : CMessage
	{
		public SPirateMineResultNtf()
		{
		}

        public byte m_Result;		
        public uint m_EnemyMineID;		
        public ulong m_EnemyDBID;		
        public uint m_PirateItemID;		
        public uint m_PirateItemCount;		
        public uint m_PirateActivity;		
        public uint m_PirateContribution;		
        public uint m_RolePiratePoint;		
        public uint m_GuildPiratePoint;		
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] smiReturn = new sMemberInfo[9];			
            smiReturn[0].name = "Result";						
			smiReturn[0].type = sMemberInfo.MIType.eByte;			
			smiReturn[0].size = 1;
			smiReturn[0].count = 0;
            smiReturn[1].name = "EnemyMineID";						
			smiReturn[1].type = sMemberInfo.MIType.eUInt;			
			smiReturn[1].size = 4;
			smiReturn[1].count = 0;
            smiReturn[2].name = "EnemyDBID";						
			smiReturn[2].type = sMemberInfo.MIType.eUInt64;			
			smiReturn[2].size = 8;
			smiReturn[2].count = 0;
            smiReturn[3].name = "PirateItemID";						
			smiReturn[3].type = sMemberInfo.MIType.eUInt;			
			smiReturn[3].size = 4;
			smiReturn[3].count = 0;
            smiReturn[4].name = "PirateItemCount";						
			smiReturn[4].type = sMemberInfo.MIType.eUInt;			
			smiReturn[4].size = 4;
			smiReturn[4].count = 0;
            smiReturn[5].name = "PirateActivity";						
			smiReturn[5].type = sMemberInfo.MIType.eUInt;			
			smiReturn[5].size = 4;
			smiReturn[5].count = 0;
            smiReturn[6].name = "PirateContribution";						
			smiReturn[6].type = sMemberInfo.MIType.eUInt;			
			smiReturn[6].size = 4;
			smiReturn[6].count = 0;
            smiReturn[7].name = "RolePiratePoint";						
			smiReturn[7].type = sMemberInfo.MIType.eUInt;			
			smiReturn[7].size = 4;
			smiReturn[7].count = 0;
            smiReturn[8].name = "GuildPiratePoint";						
			smiReturn[8].type = sMemberInfo.MIType.eUInt;			
			smiReturn[8].size = 4;
			smiReturn[8].count = 0;
			return smiReturn;
		}					
		public override Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_Result; 
				case 1: return m_EnemyMineID; 
				case 2: return m_EnemyDBID; 
				case 3: return m_PirateItemID; 
				case 4: return m_PirateItemCount; 
				case 5: return m_PirateActivity; 
				case 6: return m_PirateContribution; 
				case 7: return m_RolePiratePoint; 
				case 8: return m_GuildPiratePoint; 
				// Indexes outside 0–8 give a boxed int 0.
				default: return 0;
			}
		}
	}

    /// <summary>
    /// Request naming a map and a one-byte BuyTimes, 4 + 1 = 5 bytes by described sizes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public class SPirateMineBuyTimesReq : CMessage
	{
		public SPirateMineBuyTimesReq()
		{
		}

        public uint m_MapID;		
        public byte m_BuyTimes;		
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] smiReturn = new sMemberInfo[2];			
            smiReturn[0].name = "MapID";						
			smiReturn[0].type = sMemberInfo.MIType.eUInt;			
			smiReturn[0].size = 4;
			smiReturn[0].count = 0;
            smiReturn[1].name = "BuyTimes";						
			smiReturn[1].type = sMemberInfo.MIType.eByte;			
			smiReturn[1].size = 1;
			smiReturn[1].count = 0;
			return smiReturn;
		}					
		public override Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_MapID; 
				case 1: return m_BuyTimes; 
				default: return 0;
			}
		}
	}

    /// <summary>
    /// Reply repeating MapID and BuyTimes after a one-byte result. CostCash here is a 4-byte uint,
    /// while in SGuildMapBuyTimes it is a 256-byte buffer, so the two cannot be assigned to each
    /// other directly.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public class SPirateMineBuyTimesAck : CMessage
	{
		public SPirateMineBuyTimesAck()
		{
		}

        public byte m_Result;		
        public uint m_MapID;		
        public byte m_BuyTimes;		
        public uint m_CostCash;		
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] smiReturn = new sMemberInfo[4];			
            smiReturn[0].name = "Result";						
			smiReturn[0].type = sMemberInfo.MIType.eByte;			
			smiReturn[0].size = 1;
			smiReturn[0].count = 0;
            smiReturn[1].name = "MapID";						
			smiReturn[1].type = sMemberInfo.MIType.eUInt;			
			smiReturn[1].size = 4;
			smiReturn[1].count = 0;
            smiReturn[2].name = "BuyTimes";						
			smiReturn[2].type = sMemberInfo.MIType.eByte;			
			smiReturn[2].size = 1;
			smiReturn[2].count = 0;
            smiReturn[3].name = "CostCash";						
			smiReturn[3].type = sMemberInfo.MIType.eUInt;			
			smiReturn[3].size = 4;
			smiReturn[3].count = 0;
			return smiReturn;
		}					
		public override Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_Result; 
				case 1: return m_MapID; 
				case 2: return m_BuyTimes; 
				case 3: return m_CostCash; 
				default: return 0;
			}
		}
	}

    /// <summary>
    /// Request naming a single mine by its 4-byte id.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public class SGetMineLogReq : CMessage
	{
		public SGetMineLogReq()
		{
		}

        public uint m_MineID;		
		public override sMemberInfo[] GetDesc()
		{
			sMemberInfo[] smiReturn = new sMemberInfo[1];			
            smiReturn[0].name = "MineID";						
			smiReturn[0].type = sMemberInfo.MIType.eUInt;			
			smiReturn[0].size = 4;
			smiReturn[0].count = 0;
			return smiReturn;
		}					
		public override Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_MineID; 
				default: return 0;
			}
		}
	}

    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public partial class SGetMineLogNtf : CMessage
	{
		/// <summary>
		/// Allocates ten log slots, matching Count=10 on m_MineLogList and the log array of
		/// SGuildPirateMine.
		/// </summary>
		public SGetMineLogNtf()
		{
			m_MineLogList = new SGuildMineLog[10];
		}

        public uint m_MineID;		
        /// <summary>
        /// m_LogCount is separate from the fixed ten-slot list; the constructor leaves it at 0.
        /// </summary>
        public uint m_LogCount;		
        [MessageElement(Count=10)]
        public SGuildMineLog[] m_MineLogList;		
	}
}
