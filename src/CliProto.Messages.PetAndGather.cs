/*
 * Defines the pet, gather and production messages of CliProto. Each one is a CMessage that
 * describes its own layout. GetDesc returns an ordered array of sMemberInfo entries, each giving a
 * member's name, type tag, byte size and array count. GetMemberValue returns the field at the same
 * position, so the two methods and the field list must stay in step, index for index. Messages
 * whose constructor copies static_id into id carry their own number; SPetInfo, PET_RECORD and
 * SC_GATHER_ITEM set no id and are used here only inside other messages. Constructors allocate
 * nested messages and fixed-capacity arrays whose lengths equal the counts in the descriptors.
 */
using System;
public partial class CliProto {
	/// <summary>
	/// Holds the full state of one pet: 51 scalar fields followed by four nested message members.
	/// In this file it is the element type of the PetsInfo arrays in SC_USER_PETS_NTF and
	/// SC_USER_JOIN_PETS, and the single body of SC_PET_INFO_NTF and SC_PET_SINGLE_ENTER_NTF. It
	/// sets no id of its own.
	/// </summary>
	public class SPetInfo : CMessage {

		/// <summary>
		/// Creates the four nested members up front, so that GetMemberValue for indices 51 to 54
		/// returns the objects built here rather than null. The scalar fields keep their default of
		/// zero.
		/// </summary>
		public SPetInfo() {
			this.m_Equip = new HeaderProto.PET_SXITEMS();
			this.m_Skill = new HeaderProto.SXPSKILLS();
			this.m_Book = new HeaderProto.SXPSKILLS();
			this.m_TrainRet = new HeaderProto.PET_TRAIN();
		}
		/// <summary>
		/// Builds a new 55-entry array on every call, one entry per member in field order. Scalars
		/// carry their byte width as size and a count of 0. Two of them are 8 bytes wide (DBID and
		/// Experience) and 49 are 4 bytes, so by these sizes the scalar data totals 8 + 8 + 49 × 4
		/// = 212 bytes. To add a member, grow the array length, append an entry here, add a
		/// matching case in GetMemberValue and declare the field.
		/// </summary>
		override public sMemberInfo[] GetDesc() {
			sMemberInfo[] desc = new sMemberInfo[55];
			// DBID is the only unsigned 64-bit entry in this message. The leave, level and up
			// messages below use a ulong DBID of the same name and tag.
			desc[0].name          = "DBID";
			desc[0].type          = sMemberInfo.MIType.eUInt64;
			desc[0].size         = 8;
			desc[0].count = 0;

			desc[1].name          = "BattlePos";
			desc[1].type          = sMemberInfo.MIType.eInt;
			desc[1].size         = 4;
			desc[1].count = 0;

			// TemplateID is the only eUInt entry here, which is why its field is declared uint
			// rather than int.
			desc[2].name          = "TemplateID";
			desc[2].type          = sMemberInfo.MIType.eUInt;
			desc[2].size         = 4;
			desc[2].count = 0;

			desc[3].name          = "Level";
			desc[3].type          = sMemberInfo.MIType.eInt;
			desc[3].size         = 4;
			desc[3].count = 0;

			// Experience is the only signed 64-bit entry, tagged eInt64 with size 8 to match its
			// Int64 field. Every other scalar from index 1 to 50 is a 4-byte int.
			desc[4].name          = "Experience";
			desc[4].type          = sMemberInfo.MIType.eInt64;
			desc[4].size         = 8;
			desc[4].count = 0;

			desc[5].name          = "Up";
			desc[5].type          = sMemberInfo.MIType.eInt;
			desc[5].size         = 4;
			desc[5].count = 0;

			desc[6].name          = "Br";
			desc[6].type          = sMemberInfo.MIType.eInt;
			desc[6].size         = 4;
			desc[6].count = 0;

			desc[7].name          = "Lock";
			desc[7].type          = sMemberInfo.MIType.eInt;
			desc[7].size         = 4;
			desc[7].count = 0;

			desc[8].name          = "HP";
			desc[8].type          = sMemberInfo.MIType.eInt;
			desc[8].size         = 4;
			desc[8].count = 0;

			// HP and SP sit at indices 8 and 9, while MaxHP and MaxSP come later at 16 and 17.
			// Positions follow the field list, not any grouping by meaning.
			desc[9].name          = "SP";
			desc[9].type          = sMemberInfo.MIType.eInt;
			desc[9].size         = 4;
			desc[9].count = 0;

			desc[10].name          = "TotalAttack";
			desc[10].type          = sMemberInfo.MIType.eInt;
			desc[10].size         = 4;
			desc[10].count = 0;

			desc[11].name          = "Str";
			desc[11].type          = sMemberInfo.MIType.eInt;
			desc[11].size         = 4;
			desc[11].count = 0;

			desc[12].name          = "Int";
			desc[12].type          = sMemberInfo.MIType.eInt;
			desc[12].size         = 4;
			desc[12].count = 0;

			desc[13].name          = "Dex";
			desc[13].type          = sMemberInfo.MIType.eInt;
			desc[13].size         = 4;
			desc[13].count = 0;

			desc[14].name          = "Sta";
			desc[14].type          = sMemberInfo.MIType.eInt;
			desc[14].size         = 4;
			desc[14].count = 0;

			desc[15].name          = "Fai";
			desc[15].type          = sMemberInfo.MIType.eInt;
			desc[15].size         = 4;
			desc[15].count = 0;

			desc[16].name          = "MaxHP";
			desc[16].type          = sMemberInfo.MIType.eInt;
			desc[16].size         = 4;
			desc[16].count = 0;

			desc[17].name          = "MaxSP";
			desc[17].type          = sMemberInfo.MIType.eInt;
			desc[17].size         = 4;
			desc[17].count = 0;

			desc[18].name          = "HPTick";
			desc[18].type          = sMemberInfo.MIType.eInt;
			desc[18].size         = 4;
			desc[18].count = 0;

			desc[19].name          = "SPTick";
			desc[19].type          = sMemberInfo.MIType.eInt;
			desc[19].size         = 4;
			desc[19].count = 0;

			// AtkDmgMin and AtkDmgMax are two separate int entries. Nothing in this descriptor
			// relates one to the other.
			desc[20].name          = "AtkDmgMin";
			desc[20].type          = sMemberInfo.MIType.eInt;
			desc[20].size         = 4;
			desc[20].count = 0;

			desc[21].name          = "AtkDmgMax";
			desc[21].type          = sMemberInfo.MIType.eInt;
			desc[21].size         = 4;
			desc[21].count = 0;

			desc[22].name          = "Def";
			desc[22].type          = sMemberInfo.MIType.eInt;
			desc[22].size         = 4;
			desc[22].count = 0;

			desc[23].name          = "IceAtt";
			desc[23].type          = sMemberInfo.MIType.eInt;
			desc[23].size         = 4;
			desc[23].count = 0;

			desc[24].name          = "FireAtt";
			desc[24].type          = sMemberInfo.MIType.eInt;
			desc[24].size         = 4;
			desc[24].count = 0;

			desc[25].name          = "PoisonAtt";
			desc[25].type          = sMemberInfo.MIType.eInt;
			desc[25].size         = 4;
			desc[25].count = 0;

			desc[26].name          = "ThunderAtt";
			desc[26].type          = sMemberInfo.MIType.eInt;
			desc[26].size         = 4;
			desc[26].count = 0;

			desc[27].name          = "IceDef";
			desc[27].type          = sMemberInfo.MIType.eInt;
			desc[27].size         = 4;
			desc[27].count = 0;

			desc[28].name          = "FireDef";
			desc[28].type          = sMemberInfo.MIType.eInt;
			desc[28].size         = 4;
			desc[28].count = 0;

			desc[29].name          = "PoisonDef";
			desc[29].type          = sMemberInfo.MIType.eInt;
			desc[29].size         = 4;
			desc[29].count = 0;

			desc[30].name          = "ThunderDef";
			desc[30].type          = sMemberInfo.MIType.eInt;
			desc[30].size         = 4;
			desc[30].count = 0;

			desc[31].name          = "Pierce";
			desc[31].type          = sMemberInfo.MIType.eInt;
			desc[31].size         = 4;
			desc[31].count = 0;

			desc[32].name          = "Hit";
			desc[32].type          = sMemberInfo.MIType.eInt;
			desc[32].size         = 4;
			desc[32].count = 0;

			desc[33].name          = "Dodge";
			desc[33].type          = sMemberInfo.MIType.eInt;
			desc[33].size         = 4;
			desc[33].count = 0;

			desc[34].name          = "Cri";
			desc[34].type          = sMemberInfo.MIType.eInt;
			desc[34].size         = 4;
			desc[34].count = 0;

			desc[35].name          = "Flex";
			desc[35].type          = sMemberInfo.MIType.eInt;
			desc[35].size         = 4;
			desc[35].count = 0;

			desc[36].name          = "CriDmg";
			desc[36].type          = sMemberInfo.MIType.eInt;
			desc[36].size         = 4;
			desc[36].count = 0;

			desc[37].name          = "CriDmgDef";
			desc[37].type          = sMemberInfo.MIType.eInt;
			desc[37].size         = 4;
			desc[37].count = 0;

			desc[38].name          = "BodySize";
			desc[38].type          = sMemberInfo.MIType.eInt;
			desc[38].size         = 4;
			desc[38].count = 0;

			desc[39].name          = "AttSize";
			desc[39].type          = sMemberInfo.MIType.eInt;
			desc[39].size         = 4;
			desc[39].count = 0;

			// Indices 40 to 46 are the entries whose names end in Per. They are plain 4-byte ints
			// like the rest and carry no special tag.
			desc[40].name          = "AttSpeedModPer";
			desc[40].type          = sMemberInfo.MIType.eInt;
			desc[40].size         = 4;
			desc[40].count = 0;

			desc[41].name          = "MoveSpeedModPer";
			desc[41].type          = sMemberInfo.MIType.eInt;
			desc[41].size         = 4;
			desc[41].count = 0;

			desc[42].name          = "PiercePer";
			desc[42].type          = sMemberInfo.MIType.eInt;
			desc[42].size         = 4;
			desc[42].count = 0;

			desc[43].name          = "HitPer";
			desc[43].type          = sMemberInfo.MIType.eInt;
			desc[43].size         = 4;
			desc[43].count = 0;

			desc[44].name          = "DodgePer";
			desc[44].type          = sMemberInfo.MIType.eInt;
			desc[44].size         = 4;
			desc[44].count = 0;

			desc[45].name          = "CriPer";
			desc[45].type          = sMemberInfo.MIType.eInt;
			desc[45].size         = 4;
			desc[45].count = 0;

			desc[46].name          = "FlexPer";
			desc[46].type          = sMemberInfo.MIType.eInt;
			desc[46].size         = 4;
			desc[46].count = 0;

			desc[47].name          = "AttSpeed";
			desc[47].type          = sMemberInfo.MIType.eInt;
			desc[47].size         = 4;
			desc[47].count = 0;

			desc[48].name          = "MoveSpeed";
			desc[48].type          = sMemberInfo.MIType.eInt;
			desc[48].size         = 4;
			desc[48].count = 0;

			desc[49].name          = "PVPROLE";
			desc[49].type          = sMemberInfo.MIType.eInt;
			desc[49].size         = 4;
			desc[49].count = 0;

			desc[50].name          = "PVPPET";
			desc[50].type          = sMemberInfo.MIType.eInt;
			desc[50].size         = 4;
			desc[50].count = 0;

			// The nested members begin at index 51. A size of 0 leaves their width to the nested
			// type, and a count of 0 marks each as one embedded message rather than an array.
			desc[51].name          = "Equip";
			desc[51].type          = sMemberInfo.MIType.eMessage;
			desc[51].size         = 0;
			desc[51].count = 0;

			desc[52].name          = "Skill";
			desc[52].type          = sMemberInfo.MIType.eMessage;
			desc[52].size         = 0;
			desc[52].count = 0;

			// Book uses the same SXPSKILLS type as Skill, but the constructor gives it a separate
			// instance.
			desc[53].name          = "Book";
			desc[53].type          = sMemberInfo.MIType.eMessage;
			desc[53].size         = 0;
			desc[53].count = 0;

			desc[54].name          = "TrainRet";
			desc[54].type          = sMemberInfo.MIType.eMessage;
			desc[54].size         = 0;
			desc[54].count = 0;

			return desc;
		}//end of GetDesc
        /// <summary>
        /// Maps a descriptor index back to its field and returns it as object, so value-type fields
        /// come back boxed. Case numbers must equal the positions in GetDesc. An index outside 0 to
        /// 54 returns a boxed int 0 instead of throwing, so a count that disagrees with GetDesc
        /// shows up as zeros, not as an error.
        /// </summary>
        override public object GetMemberValue(int idx) {
            switch (idx) {
                case 0: return m_DBID;
                case 1: return m_BattlePos;
                case 2: return m_TemplateID;
                case 3: return m_Level;
                case 4: return m_Experience;
                case 5: return m_Up;
                case 6: return m_Br;
                case 7: return m_Lock;
                case 8: return m_HP;
                case 9: return m_SP;
                case 10: return m_TotalAttack;
                case 11: return m_Str;
                case 12: return m_Int;
                case 13: return m_Dex;
                case 14: return m_Sta;
                case 15: return m_Fai;
                case 16: return m_MaxHP;
                case 17: return m_MaxSP;
                case 18: return m_HPTick;
                case 19: return m_SPTick;
                case 20: return m_AtkDmgMin;
                case 21: return m_AtkDmgMax;
                case 22: return m_Def;
                case 23: return m_IceAtt;
                case 24: return m_FireAtt;
                case 25: return m_PoisonAtt;
                case 26: return m_ThunderAtt;
                case 27: return m_IceDef;
                case 28: return m_FireDef;
                case 29: return m_PoisonDef;
                case 30: return m_ThunderDef;
                case 31: return m_Pierce;
                case 32: return m_Hit;
                case 33: return m_Dodge;
                case 34: return m_Cri;
                case 35: return m_Flex;
                case 36: return m_CriDmg;
                case 37: return m_CriDmgDef;
                case 38: return m_BodySize;
                case 39: return m_AttSize;
                case 40: return m_AttSpeedModPer;
                case 41: return m_MoveSpeedModPer;
                case 42: return m_PiercePer;
                case 43: return m_HitPer;
                case 44: return m_DodgePer;
                case 45: return m_CriPer;
                case 46: return m_FlexPer;
                case 47: return m_AttSpeed;
                case 48: return m_MoveSpeed;
                case 49: return m_PVPROLE;
                case 50: return m_PVPPET;
                // Cases 51 to 54 return the nested members that the constructor assigned, unless a
                // caller has since replaced them.
                case 51: return m_Equip;
                case 52: return m_Skill;
                case 53: return m_Book;
                case 54: return m_TrainRet;
                // The fallback is a boxed int, whatever type the caller expected. For example,
                // index 55 gives (int)0, not a ulong or a nested message.
                default: return (int)0;
            }
        }//end of GetMemberValue

		/// <summary>
		/// Field types mirror the descriptor tags: ulong for eUInt64, uint for eUInt, Int64 for
		/// eInt64 and int for eInt.
		/// </summary>
		public ulong m_DBID;
		public int m_BattlePos;
		public uint m_TemplateID;
		public int m_Level;
		public Int64 m_Experience;
		public int m_Up;
		public int m_Br;
		public int m_Lock;
		public int m_HP;
		public int m_SP;
		public int m_TotalAttack;
		public int m_Str;
		public int m_Int;
		public int m_Dex;
		public int m_Sta;
		public int m_Fai;
		public int m_MaxHP;
		public int m_MaxSP;
		public int m_HPTick;
		public int m_SPTick;
		public int m_AtkDmgMin;
		public int m_AtkDmgMax;
		public int m_Def;
		public int m_IceAtt;
		public int m_FireAtt;
		public int m_PoisonAtt;
		public int m_ThunderAtt;
		public int m_IceDef;
		public int m_FireDef;
		public int m_PoisonDef;
		public int m_ThunderDef;
		public int m_Pierce;
		public int m_Hit;
		public int m_Dodge;
		public int m_Cri;
		public int m_Flex;
		public int m_CriDmg;
		public int m_CriDmgDef;
		public int m_BodySize;
		public int m_AttSize;
		public int m_AttSpeedModPer;
		public int m_MoveSpeedModPer;
		public int m_PiercePer;
		public int m_HitPer;
		public int m_DodgePer;
		public int m_CriPer;
		public int m_FlexPer;
		public int m_AttSpeed;
		public int m_MoveSpeed;
		public int m_PVPROLE;
		public int m_PVPPET;
		/// <summary>
		/// These four references are non-null after construction. They stay that way unless code
		/// outside the constructor reassigns them.
		/// </summary>
		public HeaderProto.PET_SXITEMS m_Equip;
		public HeaderProto.SXPSKILLS m_Skill;
		public HeaderProto.SXPSKILLS m_Book;
		public HeaderProto.PET_TRAIN m_TrainRet;
	}//end of SPetInfo

	/// <summary>
	/// A one-int record used as the element type of SC_PETS_RECORD_NTF.m_Record. It has no
	/// constructor, so it sets no id.
	/// </summary>
	public class PET_RECORD : CMessage {

		override public sMemberInfo[] GetDesc() {
			// A single 4-byte TID entry with count 0. GetMemberValue returns it at index 0 and the
			// fallback 0 for any other index.
			sMemberInfo[] desc = new sMemberInfo[1];
			desc[0].name          = "TID";
			desc[0].type          = sMemberInfo.MIType.eInt;
			desc[0].size         = 4;
			desc[0].count = 0;

			return desc;
		}//end of GetDesc
        override public object GetMemberValue(int idx) {
            switch (idx) {
                case 0: return m_TID;
                default: return (int)0;
            }
        }//end of GetMemberValue

		public int m_TID;
	}//end of PET_RECORD

	/// <summary>
	/// Carries a ushort count and a fixed-capacity array of PET_RECORD elements.
	/// </summary>
	public class SC_PETS_RECORD_NTF : CMessage {

		public SC_PETS_RECORD_NTF() {
			id = static_id;
			// Allocates MAX_SMELT_DATA_COUNT slots. Each is a null PET_RECORD reference until
			// assigned, because creating an array of a class type creates no elements. The same
			// constant sets desc[1].count, so the allocated length and the declared count always
			// agree.
			this.m_Record = new PET_RECORD[MAX_SMELT_DATA_COUNT];
		}
		/// <summary>
		/// The constructor copies this public static field into id. Each instance therefore carries
		/// whatever value static_id holds at the moment it is built.
		/// </summary>
		public static ushort static_id = 2316;
		override public sMemberInfo[] GetDesc() {
			sMemberInfo[] desc = new sMemberInfo[2];
			// PetRecordCount is 2 bytes wide and comes before the array. It is a separate field
			// from the array length, which stays MAX_SMELT_DATA_COUNT whatever the count holds.
			desc[0].name          = "PetRecordCount";
			desc[0].type          = sMemberInfo.MIType.eUShort;
			desc[0].size         = 2;
			desc[0].count = 0;

			desc[1].name          = "Record";
			desc[1].type          = sMemberInfo.MIType.eMessage;
			desc[1].size         = 0;
			// A non-zero count marks Record as an array member rather than a single embedded
			// message.
			desc[1].count = MAX_SMELT_DATA_COUNT;

			return desc;
		}//end of GetDesc
        override public object GetMemberValue(int idx) {
            switch (idx) {
                case 0: return m_PetRecordCount;
                case 1: return m_Record;
                default: return (int)0;
            }
        }//end of GetMemberValue

		public ushort m_PetRecordCount;
		public PET_RECORD[] m_Record;
	}//end of SC_PETS_RECORD_NTF

	/// <summary>
	/// Carries two counts and a fixed array of 60 SPetInfo slots.
	/// </summary>
	public class SC_USER_PETS_NTF : CMessage {

		public SC_USER_PETS_NTF() {
			id = static_id;
			// Allocates 60 null SPetInfo slots. The literal 60 must stay equal to desc[2].count,
			// since no shared constant ties them together as MAX_SMELT_DATA_COUNT does elsewhere.
			this.m_PetsInfo = new SPetInfo[60];
		}
		public static ushort static_id = 2300;
		override public sMemberInfo[] GetDesc() {
			sMemberInfo[] desc = new sMemberInfo[3];
			// The two counts differ in width. MaxPetCount is a 4-byte int and PetCount is a 2-byte
			// ushort, whose range of 0 to 65535 is far larger than the 60 slots of PetsInfo.
			desc[0].name          = "MaxPetCount";
			desc[0].type          = sMemberInfo.MIType.eInt;
			desc[0].size         = 4;
			desc[0].count = 0;

			desc[1].name          = "PetCount";
			desc[1].type          = sMemberInfo.MIType.eUShort;
			desc[1].size         = 2;
			desc[1].count = 0;

			desc[2].name          = "PetsInfo";
			desc[2].type          = sMemberInfo.MIType.eMessage;
			desc[2].size         = 0;
			desc[2].count = 60;

			return desc;
		}//end of GetDesc
        /// <summary>
        /// Index 2 returns the whole SPetInfo array, including any slots that are still null.
        /// </summary>
        override public object GetMemberValue(int idx) {
            switch (idx) {
                case 0: return m_MaxPetCount;
                case 1: return m_PetCount;
                case 2: return m_PetsInfo;
                default: return (int)0;
            }
        }//end of GetMemberValue

		public int m_MaxPetCount;
		public ushort m_PetCount;
		public SPetInfo[] m_PetsInfo;
	}//end of SC_USER_PETS_NTF

	/// <summary>
	/// Has the shape of SC_USER_PETS_NTF without MaxPetCount, and holds four slots instead of 60.
	/// Its constructor sets no id.
	/// </summary>
	public class SC_USER_JOIN_PETS : CMessage {

		public SC_USER_JOIN_PETS() {
			// Four null SPetInfo slots, matching the literal 4 in desc[1].count.
			this.m_PetsInfo = new SPetInfo[4];
		}
		override public sMemberInfo[] GetDesc() {
			sMemberInfo[] desc = new sMemberInfo[2];
			desc[0].name          = "PetCount";
			desc[0].type          = sMemberInfo.MIType.eUShort;
			desc[0].size         = 2;
			desc[0].count = 0;

			desc[1].name          = "PetsInfo";
			desc[1].type          = sMemberInfo.MIType.eMessage;
			desc[1].size         = 0;
			desc[1].count = 4;

			return desc;
		}//end of GetDesc
        override public object GetMemberValue(int idx) {
            switch (idx) {
                case 0: return m_PetCount;
                case 1: return m_PetsInfo;
                default: return (int)0;
            }
        }//end of GetMemberValue

		public ushort m_PetCount;
		public SPetInfo[] m_PetsInfo;
	}//end of SC_USER_JOIN_PETS

	/// <summary>
	/// Wraps exactly one SPetInfo. The constructor creates it, so GetMemberValue(0) does not start
	/// out null.
	/// </summary>
	public class SC_PET_INFO_NTF : CMessage {

		public SC_PET_INFO_NTF() {
			id = static_id;
			this.m_PetInfo = new SPetInfo();
		}
		public static ushort static_id = 2301;
		override public sMemberInfo[] GetDesc() {
			sMemberInfo[] desc = new sMemberInfo[1];
			// A single eMessage entry with count 0: one embedded SPetInfo rather than an array of
			// them.
			desc[0].name          = "PetInfo";
			desc[0].type          = sMemberInfo.MIType.eMessage;
			desc[0].size         = 0;
			desc[0].count = 0;

			return desc;
		}//end of GetDesc
        override public object GetMemberValue(int idx) {
            switch (idx) {
                case 0: return m_PetInfo;
                default: return (int)0;
            }
        }//end of GetMemberValue

		public SPetInfo m_PetInfo;
	}//end of SC_PET_INFO_NTF

	/// <summary>
	/// Identical in layout to SC_PET_INFO_NTF. The two differ only in static_id, so the id alone
	/// tells them apart.
	/// </summary>
	public class SC_PET_SINGLE_ENTER_NTF : CMessage {

		public SC_PET_SINGLE_ENTER_NTF() {
			id = static_id;
			this.m_PetInfo = new SPetInfo();
		}
		public static ushort static_id = 2337;
		override public sMemberInfo[] GetDesc() {
			sMemberInfo[] desc = new sMemberInfo[1];
			desc[0].name          = "PetInfo";
			desc[0].type          = sMemberInfo.MIType.eMessage;
			desc[0].size         = 0;
			desc[0].count = 0;

			return desc;
		}//end of GetDesc
        override public object GetMemberValue(int idx) {
            switch (idx) {
                case 0: return m_PetInfo;
                default: return (int)0;
            }
        }//end of GetMemberValue

		public SPetInfo m_PetInfo;
	}//end of SC_PET_SINGLE_ENTER_NTF

	/// <summary>
	/// Identifies a pet by DBID alone, with no SPetInfo body. The constructor therefore allocates
	/// nothing.
	/// </summary>
	public class SC_PET_SINGLE_LEAVE_NTF : CMessage {

		public SC_PET_SINGLE_LEAVE_NTF() {
			id = static_id;
		}
		public static ushort static_id = 2338;
		override public sMemberInfo[] GetDesc() {
			sMemberInfo[] desc = new sMemberInfo[1];
			desc[0].name          = "DBID";
			desc[0].type          = sMemberInfo.MIType.eUInt64;
			desc[0].size         = 8;
			desc[0].count = 0;

			return desc;
		}//end of GetDesc
        override public object GetMemberValue(int idx) {
            switch (idx) {
                case 0: return m_DBID;
                default: return (int)0;
            }
        }//end of GetMemberValue

		public ulong m_DBID;
	}//end of SC_PET_SINGLE_LEAVE_NTF

	/// <summary>
	/// A two-int element (ID, CT) of SC_GATHER_INFO_NTF.m_Gathers. It has no constructor and no id.
	/// </summary>
	public class SC_GATHER_ITEM : CMessage {

		override public sMemberInfo[] GetDesc() {
			sMemberInfo[] desc = new sMemberInfo[2];
			desc[0].name          = "ID";
			desc[0].type          = sMemberInfo.MIType.eInt;
			desc[0].size         = 4;
			desc[0].count = 0;

			desc[1].name          = "CT";
			desc[1].type          = sMemberInfo.MIType.eInt;
			desc[1].size         = 4;
			desc[1].count = 0;

			return desc;
		}//end of GetDesc
        override public object GetMemberValue(int idx) {
            switch (idx) {
                case 0: return m_ID;
                case 1: return m_CT;
                default: return (int)0;
            }
        }//end of GetMemberValue

		public int m_ID;
		public int m_CT;
	}//end of SC_GATHER_ITEM

	/// <summary>
	/// Carries a 4-byte Count followed by a fixed array of MAX_GATHER_ITEM_COUNT gather elements.
	/// </summary>
	public class SC_GATHER_INFO_NTF : CMessage {

		public SC_GATHER_INFO_NTF() {
			id = static_id;
			// The slots are null SC_GATHER_ITEM references until filled. Because the same constant
			// sets desc[1].count, length and declared count cannot drift apart.
			this.m_Gathers = new SC_GATHER_ITEM[MAX_GATHER_ITEM_COUNT];
		}
		public static ushort static_id = 2153;
		override public sMemberInfo[] GetDesc() {
			sMemberInfo[] desc = new sMemberInfo[2];
			// Count here is a 4-byte int, unlike the ushort counts of the pet notifications.
			// Changing its tag means changing the field type with it.
			desc[0].name          = "Count";
			desc[0].type          = sMemberInfo.MIType.eInt;
			desc[0].size         = 4;
			desc[0].count = 0;

			desc[1].name          = "Gathers";
			desc[1].type          = sMemberInfo.MIType.eMessage;
			desc[1].size         = 0;
			desc[1].count = MAX_GATHER_ITEM_COUNT;

			return desc;
		}//end of GetDesc
        override public object GetMemberValue(int idx) {
            switch (idx) {
                case 0: return m_Count;
                case 1: return m_Gathers;
                default: return (int)0;
            }
        }//end of GetMemberValue

		public int m_Count;
		public SC_GATHER_ITEM[] m_Gathers;
	}//end of SC_GATHER_INFO_NTF

	/// <summary>
	/// Has the same two fields as SC_GATHER_ITEM but is a separate message with its own id. Both
	/// classes derive from CMessage with no link to each other, so one cannot be assigned to the
	/// other and values move field by field.
	/// </summary>
	public class SC_GATHER_SINGLE_ENTER_NTF : CMessage {

		public SC_GATHER_SINGLE_ENTER_NTF() {
			id = static_id;
		}
		public static ushort static_id = 2154;
		override public sMemberInfo[] GetDesc() {
			sMemberInfo[] desc = new sMemberInfo[2];
			desc[0].name          = "ID";
			desc[0].type          = sMemberInfo.MIType.eInt;
			desc[0].size         = 4;
			desc[0].count = 0;

			desc[1].name          = "CT";
			desc[1].type          = sMemberInfo.MIType.eInt;
			desc[1].size         = 4;
			desc[1].count = 0;

			return desc;
		}//end of GetDesc
        override public object GetMemberValue(int idx) {
            switch (idx) {
                case 0: return m_ID;
                case 1: return m_CT;
                default: return (int)0;
            }
        }//end of GetMemberValue

		public int m_ID;
		public int m_CT;
	}//end of SC_GATHER_SINGLE_ENTER_NTF

	/// <summary>
	/// Identifies a gather entry by ID alone and leaves out CT.
	/// </summary>
	public class SC_GATHER_SINGLE_LEAVE_NTF : CMessage {

		public SC_GATHER_SINGLE_LEAVE_NTF() {
			id = static_id;
		}
		public static ushort static_id = 2155;
		override public sMemberInfo[] GetDesc() {
			sMemberInfo[] desc = new sMemberInfo[1];
			desc[0].name          = "ID";
			desc[0].type          = sMemberInfo.MIType.eInt;
			desc[0].size         = 4;
			desc[0].count = 0;

			return desc;
		}//end of GetDesc
        override public object GetMemberValue(int idx) {
            switch (idx) {
                case 0: return m_ID;
                default: return (int)0;
            }
        }//end of GetMemberValue

		public int m_ID;
	}//end of SC_GATHER_SINGLE_LEAVE_NTF

	/// <summary>
	/// A request holding one int TID. Its constructor only sets id, since it has no nested members
	/// or arrays.
	/// </summary>
	public class CS_GATHER_ITEM_MERGE_REQ : CMessage {

		public CS_GATHER_ITEM_MERGE_REQ() {
			id = static_id;
		}
		public static ushort static_id = 2150;
		override public sMemberInfo[] GetDesc() {
			sMemberInfo[] desc = new sMemberInfo[1];
			desc[0].name          = "TID";
			desc[0].type          = sMemberInfo.MIType.eInt;
			desc[0].size         = 4;
			desc[0].count = 0;

			return desc;
		}//end of GetDesc
        override public object GetMemberValue(int idx) {
            switch (idx) {
                case 0: return m_TID;
                default: return (int)0;
            }
        }//end of GetMemberValue

		public int m_TID;
	}//end of CS_GATHER_ITEM_MERGE_REQ

	/// <summary>
	/// Has the same single-TID layout as CS_GATHER_ITEM_MERGE_REQ but its own static_id.
	/// </summary>
	public class SC_GATHER_ITEM_MERGE_ACK : CMessage {

		public SC_GATHER_ITEM_MERGE_ACK() {
			id = static_id;
		}
		public static ushort static_id = 2152;
		override public sMemberInfo[] GetDesc() {
			sMemberInfo[] desc = new sMemberInfo[1];
			desc[0].name          = "TID";
			desc[0].type          = sMemberInfo.MIType.eInt;
			desc[0].size         = 4;
			desc[0].count = 0;

			return desc;
		}//end of GetDesc
        override public object GetMemberValue(int idx) {
            switch (idx) {
                case 0: return m_TID;
                default: return (int)0;
            }
        }//end of GetMemberValue

		public int m_TID;
	}//end of SC_GATHER_ITEM_MERGE_ACK

	/// <summary>
	/// Carries a DBID, an int Count and a fixed array of five further ulong DBIDs.
	/// </summary>
	public class CS_ROLE_PROD_REQ : CMessage {

		public CS_ROLE_PROD_REQ() {
			id = static_id;
			// Five ulong slots that start at zero, not null, because ulong is a value type. By the
			// descriptor sizes they take 5 × 8 = 40 bytes.
			this.m_OtherDBID = new ulong[5];
		}
		public static ushort static_id = 2156;
		override public sMemberInfo[] GetDesc() {
			sMemberInfo[] desc = new sMemberInfo[3];
			desc[0].name          = "DBID";
			desc[0].type          = sMemberInfo.MIType.eUInt64;
			desc[0].size         = 8;
			desc[0].count = 0;

			desc[1].name          = "Count";
			desc[1].type          = sMemberInfo.MIType.eInt;
			desc[1].size         = 4;
			desc[1].count = 0;

			// An eUInt64 entry with count 5 is an array of primitive values, unlike the eMessage
			// arrays in this file. Size 8 is the width of one element, not of the whole array.
			desc[2].name          = "OtherDBID";
			desc[2].type          = sMemberInfo.MIType.eUInt64;
			desc[2].size         = 8;
			desc[2].count = 5;

			return desc;
		}//end of GetDesc
        override public object GetMemberValue(int idx) {
            switch (idx) {
                case 0: return m_DBID;
                case 1: return m_Count;
                case 2: return m_OtherDBID;
                default: return (int)0;
            }
        }//end of GetMemberValue

		public ulong m_DBID;
		public int m_Count;
		public ulong[] m_OtherDBID;
	}//end of CS_ROLE_PROD_REQ

	/// <summary>
	/// Wraps one HeaderProto.SXITEMS, which the constructor creates.
	/// </summary>
	public class SC_ROLE_PROD_ACK : CMessage {

		public SC_ROLE_PROD_ACK() {
			id = static_id;
			this.m_Items = new HeaderProto.SXITEMS();
		}
		public static ushort static_id = 2157;
		override public sMemberInfo[] GetDesc() {
			sMemberInfo[] desc = new sMemberInfo[1];
			desc[0].name          = "Items";
			desc[0].type          = sMemberInfo.MIType.eMessage;
			desc[0].size         = 0;
			desc[0].count = 0;

			return desc;
		}//end of GetDesc
        override public object GetMemberValue(int idx) {
            switch (idx) {
                case 0: return m_Items;
                default: return (int)0;
            }
        }//end of GetMemberValue

		public HeaderProto.SXITEMS m_Items;
	}//end of SC_ROLE_PROD_ACK

	/// <summary>
	/// Three 8-byte ulong members with no arrays, 24 bytes by the descriptor sizes. The constructor
	/// only sets id.
	/// </summary>
	public class CS_ROLE_AVATAR_MERGE_REQ : CMessage {

		public CS_ROLE_AVATAR_MERGE_REQ() {
			id = static_id;
		}
		public static ushort static_id = 2182;
		override public sMemberInfo[] GetDesc() {
			sMemberInfo[] desc = new sMemberInfo[3];
			desc[0].name          = "DBID1";
			desc[0].type          = sMemberInfo.MIType.eUInt64;
			desc[0].size         = 8;
			desc[0].count = 0;

			desc[1].name          = "DBID2";
			desc[1].type          = sMemberInfo.MIType.eUInt64;
			desc[1].size         = 8;
			desc[1].count = 0;

			desc[2].name          = "BoxID";
			desc[2].type          = sMemberInfo.MIType.eUInt64;
			desc[2].size         = 8;
			desc[2].count = 0;

			return desc;
		}//end of GetDesc
        override public object GetMemberValue(int idx) {
            switch (idx) {
                case 0: return m_DBID1;
                case 1: return m_DBID2;
                case 2: return m_BoxID;
                default: return (int)0;
            }
        }//end of GetMemberValue

		public ulong m_DBID1;
		public ulong m_DBID2;
		public ulong m_BoxID;
	}//end of CS_ROLE_AVATAR_MERGE_REQ

	/// <summary>
	/// Has the same single SXITEMS layout as SC_ROLE_PROD_ACK, under a different static_id.
	/// </summary>
	public class SC_ROLE_AVATAR_MERGE_ACK : CMessage {

		public SC_ROLE_AVATAR_MERGE_ACK() {
			id = static_id;
			this.m_Items = new HeaderProto.SXITEMS();
		}
		public static ushort static_id = 2183;
		override public sMemberInfo[] GetDesc() {
			sMemberInfo[] desc = new sMemberInfo[1];
			desc[0].name          = "Items";
			desc[0].type          = sMemberInfo.MIType.eMessage;
			desc[0].size         = 0;
			desc[0].count = 0;

			return desc;
		}//end of GetDesc
        override public object GetMemberValue(int idx) {
            switch (idx) {
                case 0: return m_Items;
                default: return (int)0;
            }
        }//end of GetMemberValue

		public HeaderProto.SXITEMS m_Items;
	}//end of SC_ROLE_AVATAR_MERGE_ACK

	/// <summary>
	/// Carries an owner DBID, an int OtherCount and a fixed array of 60 ulong DBIDs.
	/// </summary>
	public class CS_PET_GET_EXP_RPT : CMessage {

		public CS_PET_GET_EXP_RPT() {
			id = static_id;
			// Sixty zeroed ulong slots, or 60 × 8 = 480 bytes by the descriptor sizes. The literal
			// must match desc[2].count.
			this.m_OtherDBID = new ulong[60];
		}
		public static ushort static_id = 2310;
		override public sMemberInfo[] GetDesc() {
			sMemberInfo[] desc = new sMemberInfo[3];
			desc[0].name          = "OwnerDBID";
			desc[0].type          = sMemberInfo.MIType.eUInt64;
			desc[0].size         = 8;
			desc[0].count = 0;

			desc[1].name          = "OtherCount";
			// OtherCount is a 4-byte int that is held apart from the fixed length of OtherDBID.
			// Nothing here checks it against that length of 60.
			desc[1].type          = sMemberInfo.MIType.eInt;
			desc[1].size         = 4;
			desc[1].count = 0;

			desc[2].name          = "OtherDBID";
			desc[2].type          = sMemberInfo.MIType.eUInt64;
			desc[2].size         = 8;
			desc[2].count = 60;

			return desc;
		}//end of GetDesc
        override public object GetMemberValue(int idx) {
            switch (idx) {
                case 0: return m_OwnerDBID;
                case 1: return m_OtherCount;
                case 2: return m_OtherDBID;
                default: return (int)0;
            }
        }//end of GetMemberValue

		public ulong m_OwnerDBID;
		public int m_OtherCount;
		public ulong[] m_OtherDBID;
	}//end of CS_PET_GET_EXP_RPT

	/// <summary>
	/// Carries only the owner DBID.
	/// </summary>
	public class SC_PET_GET_EXP_ACK : CMessage {

		public SC_PET_GET_EXP_ACK() {
			id = static_id;
		}
		public static ushort static_id = 2336;
		override public sMemberInfo[] GetDesc() {
			sMemberInfo[] desc = new sMemberInfo[1];
			desc[0].name          = "OwnerDBID";
			desc[0].type          = sMemberInfo.MIType.eUInt64;
			desc[0].size         = 8;
			desc[0].count = 0;

			return desc;
		}//end of GetDesc
        override public object GetMemberValue(int idx) {
            switch (idx) {
                case 0: return m_OwnerDBID;
                default: return (int)0;
            }
        }//end of GetMemberValue

		public ulong m_OwnerDBID;
	}//end of SC_PET_GET_EXP_ACK

	/// <summary>
	/// Carries a DBID and a Level. Their tags and widths match the DBID and Level entries of
	/// SPetInfo (eUInt64 at 8 bytes, eInt at 4).
	/// </summary>
	public class SC_PET_LEVEL_NTF : CMessage {

		public SC_PET_LEVEL_NTF() {
			id = static_id;
		}
		public static ushort static_id = 2311;
		override public sMemberInfo[] GetDesc() {
			sMemberInfo[] desc = new sMemberInfo[2];
			desc[0].name          = "DBID";
			desc[0].type          = sMemberInfo.MIType.eUInt64;
			desc[0].size         = 8;
			desc[0].count = 0;

			desc[1].name          = "Level";
			desc[1].type          = sMemberInfo.MIType.eInt;
			desc[1].size         = 4;
			desc[1].count = 0;

			return desc;
		}//end of GetDesc
        override public object GetMemberValue(int idx) {
            switch (idx) {
                case 0: return m_DBID;
                case 1: return m_Level;
                default: return (int)0;
            }
        }//end of GetMemberValue

		public ulong m_DBID;
		public int m_Level;
	}//end of SC_PET_LEVEL_NTF

	/// <summary>
	/// Two ulong members, OwnerDBID and OtherDBID, with no arrays. OtherDBID here is a single
	/// value, unlike the arrays of the same name in CS_ROLE_PROD_REQ and CS_PET_GET_EXP_RPT.
	/// </summary>
	public class CS_PET_UP_REQ : CMessage {

		public CS_PET_UP_REQ() {
			id = static_id;
		}
		public static ushort static_id = 2312;
		override public sMemberInfo[] GetDesc() {
			sMemberInfo[] desc = new sMemberInfo[2];
			desc[0].name          = "OwnerDBID";
			desc[0].type          = sMemberInfo.MIType.eUInt64;
			desc[0].size         = 8;
			desc[0].count = 0;

			desc[1].name          = "OtherDBID";
			desc[1].type          = sMemberInfo.MIType.eUInt64;
			desc[1].size         = 8;
			desc[1].count = 0;

			return desc;
		}//end of GetDesc
        override public object GetMemberValue(int idx) {
            switch (idx) {
                case 0: return m_OwnerDBID;
                case 1: return m_OtherDBID;
                default: return (int)0;
            }
        }//end of GetMemberValue

		public ulong m_OwnerDBID;
		public ulong m_OtherDBID;
	}//end of CS_PET_UP_REQ

	/// <summary>
	/// Carries a DBID, an int Up and a one-byte Ok.
	/// </summary>
	public class SC_PET_UP_ACK : CMessage {

		public SC_PET_UP_ACK() {
			id = static_id;
		}
		public static ushort static_id = 2313;
		override public sMemberInfo[] GetDesc() {
			sMemberInfo[] desc = new sMemberInfo[3];
			desc[0].name          = "DBID";
			desc[0].type          = sMemberInfo.MIType.eUInt64;
			desc[0].size         = 8;
			desc[0].count = 0;

			desc[1].name          = "Up";
			desc[1].type          = sMemberInfo.MIType.eInt;
			desc[1].size         = 4;
			desc[1].count = 0;

			// Ok is tagged eByte with size 1, which matches its byte field and limits it to 0
			// through 255.
			desc[2].name          = "Ok";
			desc[2].type          = sMemberInfo.MIType.eByte;
			desc[2].size         = 1;
			desc[2].count = 0;

			return desc;
		}//end of GetDesc
        override public object GetMemberValue(int idx) {
            switch (idx) {
                case 0: return m_DBID;
                case 1: return m_Up;
                case 2: return m_Ok;
                default: return (int)0;
            }
        }//end of GetMemberValue

		public ulong m_DBID;
		public int m_Up;
		public byte m_Ok;
	}//end of SC_PET_UP_ACK

	public partial class CS_SET_BATTLE_PET_REQ : CMessage {

		/// <summary>
		/// The only type in this file declared partial. Its constructor sets id from static_id like
		/// the other messages.
		/// </summary>
		public CS_SET_BATTLE_PET_REQ() {
			id = static_id;
		}
		public static ushort static_id = 2302;
		/// <summary>
		/// Three entries in field order: BattlePos (4 bytes), DBID (8 bytes) and Ok (1 byte), or 13
		/// bytes by the declared sizes. BattlePos and DBID carry the same tags as the entries of
		/// those names in SPetInfo.
		/// </summary>
		override public sMemberInfo[] GetDesc() {
			sMemberInfo[] desc = new sMemberInfo[3];
			desc[0].name          = "BattlePos";
			desc[0].type          = sMemberInfo.MIType.eInt;
			desc[0].size         = 4;
			desc[0].count = 0;

			desc[1].name          = "DBID";
			desc[1].type          = sMemberInfo.MIType.eUInt64;
			desc[1].size         = 8;
			desc[1].count = 0;

			desc[2].name          = "Ok";
			desc[2].type          = sMemberInfo.MIType.eByte;
			desc[2].size         = 1;
			desc[2].count = 0;

			return desc;
		}//end of GetDesc

		public int m_BattlePos;
		public ulong m_DBID;
		public byte m_Ok;
	}//end of CS_SET_BATTLE_PET_REQ

}; //end of class CliProto
