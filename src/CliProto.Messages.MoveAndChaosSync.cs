/*
 * Declares fixed-layout message classes for pet appearance, disappear flags, movement sync, a set
 * of chaos-prefixed notifications, and skill lists and learning. Each class that has a constructor
 * here copies its static_id into the inherited id. Most classes pair GetDesc, which returns one
 * sMemberInfo per member with its name, type tag, byte size and array count, with GetMemberValue,
 * which returns the member at the same index. The two methods share only that index order, so any
 * member that is added, removed or moved must change at the same position in both. Array members
 * are allocated in constructors with the capacity their descriptor count declares, and most nested
 * position or property members are created by field initializers.
 */
using System;
using System.Security.Cryptography;

public partial class CliProto
{

	public partial class SPetAppearInfo : CMessage
	{
		/// <summary>
		/// Describes four members in order: two 8-byte unsigned ids, then the nested Pos and
		/// PetInfo messages, whose size is 0 like every eMessage entry in this file. Index i here
		/// must name the same member that GetMemberValue returns for case i.
		/// </summary>
		public override sMemberInfo [] GetDesc()
		{
			sMemberInfo [] desc = new sMemberInfo[4];
			desc[0].name = "ObjID";
			desc[0].type = sMemberInfo.MIType.eUInt64;
			desc[0].size = 8;
			desc[0].count = 0;
			desc[1].name = "MasterID";
			desc[1].type = sMemberInfo.MIType.eUInt64;
			desc[1].size = 8;
			desc[1].count = 0;
			desc[2].name = "Pos";
			desc[2].type = sMemberInfo.MIType.eMessage;
			desc[2].size = 0;
			desc[2].count = 0;
			desc[3].name = "PetInfo";
			desc[3].type = sMemberInfo.MIType.eMessage;
			desc[3].size = 0;
			desc[3].count = 0;
			return desc;
		}
		/// <summary>
		/// Returns the member whose position matches GetDesc: cases 0 and 1 are the two ids and
		/// cases 2 and 3 are the nested messages. The ids come back boxed as ulong, and C# unboxing
		/// needs that exact type, so a caller cannot unbox them straight to long or uint.
		/// </summary>
		public override System.Object GetMemberValue(int idx)
		{
			switch(idx)
			{
			case 0:	return m_ObjID;
			case 1:	return m_MasterID;
			case 2:	return m_Pos;
			case 3:	return m_PetInfo;
			default:
				break;
			}
			// An index outside 0–3 falls through to a boxed int 0, not null and not an exception.
			// A caller that unboxes this result as ulong would then get an InvalidCastException,
			// so the index must come from the range GetDesc reports.
			return 0;
		}
	}	 	//SPetAppearInfo
	
	
	/// <summary>
	/// Carries a ushort Count followed by a fixed-capacity array of pet-appearance records sized
	/// GS_MAX_SYNC_PET_COUNT.
	/// </summary>
	public class SC_PET_APPEAR : CMessage
	{
		public SC_PET_APPEAR()
		{
			id = static_id;
			// The array gets GS_MAX_SYNC_PET_COUNT slots, the same number GetDesc gives as its
			// count. SPetAppearInfo is a class, so every slot starts as null and needs an instance
			// before its members are read or described.
			m_PetInfo = new CliProto.SPetAppearInfo[ GS_MAX_SYNC_PET_COUNT ];

		}
		/// <summary>
		/// The constructor writes this into the inherited id. Because it is a mutable static rather
		/// than a constant, changing it affects only instances built after the change.
		/// </summary>
		public static ushort static_id = 2396;
		public ushort m_Count;               	
		public CliProto.SPetAppearInfo [] m_PetInfo;                 	
		/// <summary>
		/// Count is described as a 2-byte unsigned value. The PetInfo entry's count is the fixed
		/// capacity GS_MAX_SYNC_PET_COUNT and does not depend on how many slots hold instances.
		/// </summary>
		public override sMemberInfo [] GetDesc()
		{
			sMemberInfo [] desc = new sMemberInfo[2];
			desc[0].name = "Count";
			desc[0].type = sMemberInfo.MIType.eUShort;
			desc[0].size = 2;
			desc[0].count = 0;
			desc[1].name = "PetInfo";
			desc[1].type = sMemberInfo.MIType.eMessage;
			desc[1].size = 0;
			desc[1].count = GS_MAX_SYNC_PET_COUNT;
			return desc;
		}
		public override System.Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_Count;
				// Returns the array itself, not a copy, so writes through the result change this
				// message.
				case 1: return m_PetInfo;
				default: break;
			}
			return 0;
		}
	}	 	//SC_PET_APPEAR
	
	/// <summary>
	/// Pairs an 8-byte object id with a single byte flag, so by the descriptor sizes its payload is
	/// 8 + 1 = 9 bytes.
	/// </summary>
	public class SC_OBJ_DISAPPEAR_FLAG_NTF : CMessage
	{
		public SC_OBJ_DISAPPEAR_FLAG_NTF()
		{
			id = static_id;

		}
		public static ushort static_id = 2420;
		public ulong m_ObjID;                	
		public byte m_Disappear;             	
		public override sMemberInfo [] GetDesc()
		{
			sMemberInfo [] desc = new sMemberInfo[2];
			desc[0].name = "ObjID";
			desc[0].type = sMemberInfo.MIType.eUInt64;
			desc[0].size = 8;
			desc[0].count = 0;
			desc[1].name = "Disappear";
			desc[1].type = sMemberInfo.MIType.eByte;
			desc[1].size = 1;
			desc[1].count = 0;
			return desc;
		}
		public override System.Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_ObjID;
				case 1: return m_Disappear;
				default: break;
			}
			return 0;
		}
	}	 	//SC_OBJ_DISAPPEAR_FLAG_NTF
	
	/// <summary>
	/// Holds only the one-byte Disappear flag with no object id. Its id 2421 directly follows 2420
	/// of the object-keyed variant above, and the two are told apart by id.
	/// </summary>
	public class CS_DISAPPEAR_FLAG_NTF : CMessage
	{
		public CS_DISAPPEAR_FLAG_NTF()
		{
			id = static_id;

		}
		public static ushort static_id = 2421;
		public byte m_Disappear;             	
		public override sMemberInfo [] GetDesc()
		{
			sMemberInfo [] desc = new sMemberInfo[1];
			desc[0].name = "Disappear";
			desc[0].type = sMemberInfo.MIType.eByte;
			desc[0].size = 1;
			desc[0].count = 0;
			return desc;
		}
		public override System.Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_Disappear;
				default: break;
			}
			return 0;
		}
	}	 	//CS_DISAPPEAR_FLAG_NTF
	
	/// <summary>
	/// Links an old and a new owner id to an angle and a summon id. Angle is the only signed
	/// member, so its descriptor uses eInt while SummonID uses eUInt; both take 4 bytes.
	/// </summary>
	public class CSSC_CHAOS_REBIRTH_SUMMON_NTF : CMessage
	{
		public CSSC_CHAOS_REBIRTH_SUMMON_NTF()
		{
			id = static_id;

		}
		public static ushort static_id = 2422;
		public ulong m_OldOwnerObjID;        	
		public ulong m_NewOwnerObjID;        	
		public int m_Angle;                  	
		public uint m_SummonID;              	
		public override sMemberInfo [] GetDesc()
		{
			sMemberInfo [] desc = new sMemberInfo[4];
			desc[0].name = "OldOwnerObjID";
			desc[0].type = sMemberInfo.MIType.eUInt64;
			desc[0].size = 8;
			desc[0].count = 0;
			desc[1].name = "NewOwnerObjID";
			desc[1].type = sMemberInfo.MIType.eUInt64;
			desc[1].size = 8;
			desc[1].count = 0;
			desc[2].name = "Angle";
			desc[2].type = sMemberInfo.MIType.eInt;
			desc[2].size = 4;
			desc[2].count = 0;
			desc[3].name = "SummonID";
			desc[3].type = sMemberInfo.MIType.eUInt;
			desc[3].size = 4;
			desc[3].count = 0;
			return desc;
		}
		public override System.Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_OldOwnerObjID;
				case 1: return m_NewOwnerObjID;
				// m_Angle comes back as a boxed int and m_SummonID as a boxed uint; unboxing
				// either one needs its exact type.
				case 2: return m_Angle;
				case 3: return m_SummonID;
				default: break;
			}
			return 0;
		}
	}	 	//CSSC_CHAOS_REBIRTH_SUMMON_NTF
	
	
	/// <summary>
	/// Locates an object by two 4-byte unsigned scene values and a nested HeaderProto.SPosInfo. The
	/// field initializer creates the position, so Position is non-null right after construction.
	/// </summary>
	public class SC_CHAOS_POS_NTF : CMessage
	{
		public SC_CHAOS_POS_NTF()
		{
			id = static_id;

		}
		public static ushort static_id = 2423;
		public ulong m_ObjID;                	
		public uint m_SceneID;               	
		public uint m_SceneTemplateID;       	
		public HeaderProto.SPosInfo m_Position = new HeaderProto.SPosInfo();             	
		public override sMemberInfo [] GetDesc()
		{
			sMemberInfo [] desc = new sMemberInfo[4];
			desc[0].name = "ObjID";
			desc[0].type = sMemberInfo.MIType.eUInt64;
			desc[0].size = 8;
			desc[0].count = 0;
			desc[1].name = "SceneID";
			desc[1].type = sMemberInfo.MIType.eUInt;
			desc[1].size = 4;
			desc[1].count = 0;
			desc[2].name = "SceneTemplateID";
			desc[2].type = sMemberInfo.MIType.eUInt;
			desc[2].size = 4;
			desc[2].count = 0;
			desc[3].name = "Position";
			desc[3].type = sMemberInfo.MIType.eMessage;
			desc[3].size = 0;
			desc[3].count = 0;
			return desc;
		}
		public override System.Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_ObjID;
				case 1: return m_SceneID;
				case 2: return m_SceneTemplateID;
				case 3: return m_Position;
				default: break;
			}
			return 0;
		}
	}	 	//SC_CHAOS_POS_NTF
	
	/// <summary>
	/// Declares no fields and no GetDesc or GetMemberValue of its own. Apart from setting id to
	/// 2424 it adds nothing, so a handler recognises it by id alone.
	/// </summary>
	public class SC_CHAOS_RECONNECT_NTF : CMessage
	{
		public SC_CHAOS_RECONNECT_NTF()
		{
			id = static_id;

		}
		public static ushort static_id = 2424;
	}	 	//SC_CHAOS_RECONNECT_NTF
	
	/// <summary>
	/// Movement update made of an object id, an 8-byte timestamp, a one-byte type and a position.
	/// Its members, descriptor and value cases match SC_MOVE_SYNC_NTF entry for entry, so only
	/// static_id (2403 or 2404) separates the two.
	/// </summary>
	public class CS_MOVE_SYNC_NTF : CMessage
	{
		public CS_MOVE_SYNC_NTF()
		{
			id = static_id;

		}
		public static ushort static_id = 2403;
		public ulong m_ObjID;                	
		public ulong m_TimeStamp;            	
		public byte m_Type;                  	
		public HeaderProto.SPosInfo m_Position = new HeaderProto.SPosInfo();             	
		/// <summary>
		/// The scalar entries add up to 8 + 8 + 1 = 17 bytes by descriptor size, ahead of the
		/// nested Position entry.
		/// </summary>
		public override sMemberInfo [] GetDesc()
		{
			sMemberInfo [] desc = new sMemberInfo[4];
			desc[0].name = "ObjID";
			desc[0].type = sMemberInfo.MIType.eUInt64;
			desc[0].size = 8;
			desc[0].count = 0;
			desc[1].name = "TimeStamp";
			desc[1].type = sMemberInfo.MIType.eUInt64;
			desc[1].size = 8;
			desc[1].count = 0;
			desc[2].name = "Type";
			desc[2].type = sMemberInfo.MIType.eByte;
			desc[2].size = 1;
			desc[2].count = 0;
			desc[3].name = "Position";
			desc[3].type = sMemberInfo.MIType.eMessage;
			desc[3].size = 0;
			desc[3].count = 0;
			return desc;
		}
		public override System.Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_ObjID;
				case 1: return m_TimeStamp;
				case 2: return m_Type;
				case 3: return m_Position;
				default: break;
			}
			return 0;
		}
	}	 	//CS_MOVE_SYNC_NTF
	
	/// <summary>
	/// Same four members in the same order as CS_MOVE_SYNC_NTF, under id 2404.
	/// </summary>
	public class SC_MOVE_SYNC_NTF : CMessage
	{
		public SC_MOVE_SYNC_NTF()
		{
			id = static_id;

		}
		public static ushort static_id = 2404;
		public ulong m_ObjID;                	
		public ulong m_TimeStamp;            	
		public byte m_Type;                  	
		public HeaderProto.SPosInfo m_Position = new HeaderProto.SPosInfo();             	
		public override sMemberInfo [] GetDesc()
		{
			sMemberInfo [] desc = new sMemberInfo[4];
			desc[0].name = "ObjID";
			desc[0].type = sMemberInfo.MIType.eUInt64;
			desc[0].size = 8;
			desc[0].count = 0;
			desc[1].name = "TimeStamp";
			desc[1].type = sMemberInfo.MIType.eUInt64;
			desc[1].size = 8;
			desc[1].count = 0;
			desc[2].name = "Type";
			desc[2].type = sMemberInfo.MIType.eByte;
			desc[2].size = 1;
			desc[2].count = 0;
			desc[3].name = "Position";
			desc[3].type = sMemberInfo.MIType.eMessage;
			desc[3].size = 0;
			desc[3].count = 0;
			return desc;
		}
		public override System.Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_ObjID;
				case 1: return m_TimeStamp;
				case 2: return m_Type;
				case 3: return m_Position;
				default: break;
			}
			return 0;
		}
	}	 	//SC_MOVE_SYNC_NTF

	/// <summary>
	/// Carries, for one object, a byte Count and two arrays of equal capacity: one-byte property
	/// enums and 4-byte signed property values.
	/// </summary>
	public class CSSC_CHAOS_OBJ_PRO_CHANGE_NTF : CMessage
	{
		public CSSC_CHAOS_OBJ_PRO_CHANGE_NTF()
		{
			id = static_id;
			// Both arrays get 81 elements, and GetDesc repeats that literal as their counts.
			// Changing the capacity means changing all four occurrences of 81 together.
			m_PropertyEnum = new byte[ 81 ];
			m_PropertyData = new int[ 81 ];

		}
		public static ushort static_id = 2405;
		public ulong m_ObjID;                	
		public byte m_Count;                 	
		public byte [] m_PropertyEnum;              	
		public int [] m_PropertyData;                	
		/// <summary>
		/// By size times count the arrays span 81 × 1 = 81 and 81 × 4 = 324 bytes, after the 8-byte
		/// id and the 1-byte count.
		/// </summary>
		public override sMemberInfo [] GetDesc()
		{
			sMemberInfo [] desc = new sMemberInfo[4];
			desc[0].name = "ObjID";
			desc[0].type = sMemberInfo.MIType.eUInt64;
			desc[0].size = 8;
			desc[0].count = 0;
			desc[1].name = "Count";
			desc[1].type = sMemberInfo.MIType.eByte;
			desc[1].size = 1;
			desc[1].count = 0;
			desc[2].name = "PropertyEnum";
			desc[2].type = sMemberInfo.MIType.eByte;
			desc[2].size = 1;
			desc[2].count = 81;
			desc[3].name = "PropertyData";
			desc[3].type = sMemberInfo.MIType.eInt;
			desc[3].size = 4;
			desc[3].count = 81;
			return desc;
		}
		public override System.Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_ObjID;
				case 1: return m_Count;
				// Both arrays are returned as the live instances, not copies, so writes through
				// the result change this message.
				case 2: return m_PropertyEnum;
				case 3: return m_PropertyData;
				default: break;
			}
			return 0;
		}
	}	 	//CSSC_CHAOS_OBJ_PRO_CHANGE_NTF
	
	/// <summary>
	/// Names an object and a 4-byte animation id. The layout matches CSSC_CHAOS_STOP_ANIMATION_NTF
	/// and CSSC_CHAOS_PLAY_AUDIO_NTF exactly, so handlers must dispatch on id (2406, 2407, 2411)
	/// and not on shape.
	/// </summary>
	public class CSSC_CHAOS_PLAY_ANIMATION_NTF : CMessage
	{
		public CSSC_CHAOS_PLAY_ANIMATION_NTF()
		{
			id = static_id;

		}
		public static ushort static_id = 2406;
		public ulong m_ObjID;                	
		public uint m_ID;                    	
		public override sMemberInfo [] GetDesc()
		{
			sMemberInfo [] desc = new sMemberInfo[2];
			desc[0].name = "ObjID";
			desc[0].type = sMemberInfo.MIType.eUInt64;
			desc[0].size = 8;
			desc[0].count = 0;
			desc[1].name = "ID";
			desc[1].type = sMemberInfo.MIType.eUInt;
			desc[1].size = 4;
			desc[1].count = 0;
			return desc;
		}
		public override System.Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_ObjID;
				case 1: return m_ID;
				default: break;
			}
			return 0;
		}
	}	 	//CSSC_CHAOS_PLAY_ANIMATION_NTF
	
	/// <summary>
	/// Same ObjID and ID pair as the play-animation notification, under id 2407.
	/// </summary>
	public class CSSC_CHAOS_STOP_ANIMATION_NTF : CMessage
	{
		public CSSC_CHAOS_STOP_ANIMATION_NTF()
		{
			id = static_id;

		}
		public static ushort static_id = 2407;
		public ulong m_ObjID;                	
		public uint m_ID;                    	
		public override sMemberInfo [] GetDesc()
		{
			sMemberInfo [] desc = new sMemberInfo[2];
			desc[0].name = "ObjID";
			desc[0].type = sMemberInfo.MIType.eUInt64;
			desc[0].size = 8;
			desc[0].count = 0;
			desc[1].name = "ID";
			desc[1].type = sMemberInfo.MIType.eUInt;
			desc[1].size = 4;
			desc[1].count = 0;
			return desc;
		}
		public override System.Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_ObjID;
				case 1: return m_ID;
				default: break;
			}
			return 0;
		}
	}	 	//CSSC_CHAOS_STOP_ANIMATION_NTF
	
	/// <summary>
	/// Combines an object id, an effect id, a position, an unsigned time value and a fixed-length
	/// byte buffer named BoneName, five entries in all.
	/// </summary>
	public class CSSC_CHAOS_PLAY_EFFECT_NTF : CMessage
	{
		public CSSC_CHAOS_PLAY_EFFECT_NTF()
		{
			id = static_id;
			// The buffer gets LG_SIG_LEN bytes, all starting at zero, and the descriptor count
			// assumes that length. The array must not be replaced with one of another length.
			m_BoneName = new byte[ LG_SIG_LEN ];

		}
		public static ushort static_id = 2408;
		public ulong m_ObjID;                	
		public uint m_ID;                    	
		public HeaderProto.SPosInfo m_Position = new HeaderProto.SPosInfo();             	
		public uint m_Time;                  	
		public byte [] m_BoneName;                  	
		public override sMemberInfo [] GetDesc()
		{
			sMemberInfo [] desc = new sMemberInfo[5];
			desc[0].name = "ObjID";
			desc[0].type = sMemberInfo.MIType.eUInt64;
			desc[0].size = 8;
			desc[0].count = 0;
			desc[1].name = "ID";
			desc[1].type = sMemberInfo.MIType.eUInt;
			desc[1].size = 4;
			desc[1].count = 0;
			desc[2].name = "Position";
			desc[2].type = sMemberInfo.MIType.eMessage;
			desc[2].size = 0;
			desc[2].count = 0;
			desc[3].name = "Time";
			desc[3].type = sMemberInfo.MIType.eUInt;
			desc[3].size = 4;
			desc[3].count = 0;
			// BoneName is described as LG_SIG_LEN one-byte elements, that is raw bytes with no
			// string type. Any conversion to or from text happens outside these two methods.
			desc[4].name = "BoneName";
			desc[4].type = sMemberInfo.MIType.eByte;
			desc[4].size = 1;
			desc[4].count = LG_SIG_LEN;
			return desc;
		}
		public override System.Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_ObjID;
				case 1: return m_ID;
				case 2: return m_Position;
				case 3: return m_Time;
				case 4: return m_BoneName;
				default: break;
			}
			return 0;
		}
	}	 	//CSSC_CHAOS_PLAY_EFFECT_NTF
	
	/// <summary>
	/// Holds an object id, a 4-byte effect id, an unsigned time and a signed type. It has the same
	/// shape as CSSC_CHAOS_PLAY_BUFF_EFFECT_NTF, and only the ids 2409 and 2410 tell them apart.
	/// </summary>
	public class CSSC_CHAOS_PLAY_HIT_EFFECT_NTF : CMessage
	{
		public CSSC_CHAOS_PLAY_HIT_EFFECT_NTF()
		{
			id = static_id;

		}
		public static ushort static_id = 2409;
		public ulong m_ObjID;                	
		public uint m_ID;                    	
		public uint m_Time;                  	
		public int m_Type;                   	
		public override sMemberInfo [] GetDesc()
		{
			sMemberInfo [] desc = new sMemberInfo[4];
			desc[0].name = "ObjID";
			desc[0].type = sMemberInfo.MIType.eUInt64;
			desc[0].size = 8;
			desc[0].count = 0;
			desc[1].name = "ID";
			desc[1].type = sMemberInfo.MIType.eUInt;
			desc[1].size = 4;
			desc[1].count = 0;
			desc[2].name = "Time";
			desc[2].type = sMemberInfo.MIType.eUInt;
			desc[2].size = 4;
			desc[2].count = 0;
			desc[3].name = "Type";
			desc[3].type = sMemberInfo.MIType.eInt;
			desc[3].size = 4;
			desc[3].count = 0;
			return desc;
		}
		public override System.Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_ObjID;
				case 1: return m_ID;
				case 2: return m_Time;
				case 3: return m_Type;
				default: break;
			}
			return 0;
		}
	}	 	//CSSC_CHAOS_PLAY_HIT_EFFECT_NTF
	
	/// <summary>
	/// Same four members and types as the hit-effect notification, under id 2410.
	/// </summary>
	public class CSSC_CHAOS_PLAY_BUFF_EFFECT_NTF : CMessage
	{
		public CSSC_CHAOS_PLAY_BUFF_EFFECT_NTF()
		{
			id = static_id;

		}
		public static ushort static_id = 2410;
		public ulong m_ObjID;                	
		public uint m_ID;                    	
		public uint m_Time;                  	
		public int m_Type;                   	
		public override sMemberInfo [] GetDesc()
		{
			sMemberInfo [] desc = new sMemberInfo[4];
			desc[0].name = "ObjID";
			desc[0].type = sMemberInfo.MIType.eUInt64;
			desc[0].size = 8;
			desc[0].count = 0;
			desc[1].name = "ID";
			desc[1].type = sMemberInfo.MIType.eUInt;
			desc[1].size = 4;
			desc[1].count = 0;
			desc[2].name = "Time";
			desc[2].type = sMemberInfo.MIType.eUInt;
			desc[2].size = 4;
			desc[2].count = 0;
			desc[3].name = "Type";
			desc[3].type = sMemberInfo.MIType.eInt;
			desc[3].size = 4;
			desc[3].count = 0;
			return desc;
		}
		public override System.Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_ObjID;
				case 1: return m_ID;
				case 2: return m_Time;
				case 3: return m_Type;
				default: break;
			}
			return 0;
		}
	}	 	//CSSC_CHAOS_PLAY_BUFF_EFFECT_NTF
	
	/// <summary>
	/// Holds an object id and a 4-byte audio id, the same ObjID/ID layout as the animation
	/// notifications, under id 2411.
	/// </summary>
	public class CSSC_CHAOS_PLAY_AUDIO_NTF : CMessage
	{
		public CSSC_CHAOS_PLAY_AUDIO_NTF()
		{
			id = static_id;

		}
		public static ushort static_id = 2411;
		public ulong m_ObjID;                	
		public uint m_ID;                    	
		public override sMemberInfo [] GetDesc()
		{
			sMemberInfo [] desc = new sMemberInfo[2];
			desc[0].name = "ObjID";
			desc[0].type = sMemberInfo.MIType.eUInt64;
			desc[0].size = 8;
			desc[0].count = 0;
			desc[1].name = "ID";
			desc[1].type = sMemberInfo.MIType.eUInt;
			desc[1].size = 4;
			desc[1].count = 0;
			return desc;
		}
		public override System.Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_ObjID;
				case 1: return m_ID;
				default: break;
			}
			return 0;
		}
	}	 	//CSSC_CHAOS_PLAY_AUDIO_NTF
	
	/// <summary>
	/// The widest summon message: caster and target ids, two positions created by field
	/// initializers, and three 4-byte unsigned values ID, UID and Mask, seven entries in all.
	/// </summary>
	public class CSSC_CHAOS_SUMMON_BORN_NTF : CMessage
	{
		public CSSC_CHAOS_SUMMON_BORN_NTF()
		{
			id = static_id;

		}
		public static ushort static_id = 2412;
		public ulong m_CastID;               	
		public ulong m_TargetID;             	
		public HeaderProto.SPosInfo m_TargetPos = new HeaderProto.SPosInfo();             	
		public HeaderProto.SPosInfo m_Position = new HeaderProto.SPosInfo();             	
		public uint m_ID;                    	
		public uint m_UID;                   	
		public uint m_Mask;                  	
		/// <summary>
		/// Both nested positions sit between the 64-bit ids and the 32-bit values. Apart from them,
		/// the descriptor sizes add up to 8 + 8 + 4 + 4 + 4 = 28 bytes.
		/// </summary>
		public override sMemberInfo [] GetDesc()
		{
			sMemberInfo [] desc = new sMemberInfo[7];
			desc[0].name = "CastID";
			desc[0].type = sMemberInfo.MIType.eUInt64;
			desc[0].size = 8;
			desc[0].count = 0;
			desc[1].name = "TargetID";
			desc[1].type = sMemberInfo.MIType.eUInt64;
			desc[1].size = 8;
			desc[1].count = 0;
			desc[2].name = "TargetPos";
			desc[2].type = sMemberInfo.MIType.eMessage;
			desc[2].size = 0;
			desc[2].count = 0;
			desc[3].name = "Position";
			desc[3].type = sMemberInfo.MIType.eMessage;
			desc[3].size = 0;
			desc[3].count = 0;
			desc[4].name = "ID";
			desc[4].type = sMemberInfo.MIType.eUInt;
			desc[4].size = 4;
			desc[4].count = 0;
			desc[5].name = "UID";
			desc[5].type = sMemberInfo.MIType.eUInt;
			desc[5].size = 4;
			desc[5].count = 0;
			desc[6].name = "Mask";
			desc[6].type = sMemberInfo.MIType.eUInt;
			desc[6].size = 4;
			desc[6].count = 0;
			return desc;
		}
		public override System.Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_CastID;
				case 1: return m_TargetID;
				case 2: return m_TargetPos;
				case 3: return m_Position;
				case 4: return m_ID;
				case 5: return m_UID;
				case 6: return m_Mask;
				default: break;
			}
			return 0;
		}
	}	 	//CSSC_CHAOS_SUMMON_BORN_NTF
	
	/// <summary>
	/// Carries only the caster id and UID, a subset of the born message's members; it has no
	/// position, target or summon ID.
	/// </summary>
	public class CSSC_CHAOS_SUMMON_DEAD_NTF : CMessage
	{
		public CSSC_CHAOS_SUMMON_DEAD_NTF()
		{
			id = static_id;

		}
		public static ushort static_id = 2413;
		public ulong m_CastID;               	
		public uint m_UID;                   	
		public override sMemberInfo [] GetDesc()
		{
			sMemberInfo [] desc = new sMemberInfo[2];
			desc[0].name = "CastID";
			desc[0].type = sMemberInfo.MIType.eUInt64;
			desc[0].size = 8;
			desc[0].count = 0;
			desc[1].name = "UID";
			desc[1].type = sMemberInfo.MIType.eUInt;
			desc[1].size = 4;
			desc[1].count = 0;
			return desc;
		}
		public override System.Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_CastID;
				case 1: return m_UID;
				default: break;
			}
			return 0;
		}
	}	 	//CSSC_CHAOS_SUMMON_DEAD_NTF
	
	/// <summary>
	/// Holds an object id, a start position created by its initializer, a signed Power and an
	/// unsigned Time, in that order in both methods.
	/// </summary>
	public class CSSC_CHAOS_TELEPORT_NTF : CMessage
	{
		public CSSC_CHAOS_TELEPORT_NTF()
		{
			id = static_id;

		}
		public static ushort static_id = 2414;
		public ulong m_ObjID;                	
		public HeaderProto.SPosInfo m_StartPosition = new HeaderProto.SPosInfo();             	
		public int m_Power;                  	
		public uint m_Time;                  	
		public override sMemberInfo [] GetDesc()
		{
			sMemberInfo [] desc = new sMemberInfo[4];
			desc[0].name = "ObjID";
			desc[0].type = sMemberInfo.MIType.eUInt64;
			desc[0].size = 8;
			desc[0].count = 0;
			desc[1].name = "StartPosition";
			desc[1].type = sMemberInfo.MIType.eMessage;
			desc[1].size = 0;
			desc[1].count = 0;
			desc[2].name = "Power";
			desc[2].type = sMemberInfo.MIType.eInt;
			desc[2].size = 4;
			desc[2].count = 0;
			desc[3].name = "Time";
			desc[3].type = sMemberInfo.MIType.eUInt;
			desc[3].size = 4;
			desc[3].count = 0;
			return desc;
		}
		public override System.Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_ObjID;
				case 1: return m_StartPosition;
				case 2: return m_Power;
				case 3: return m_Time;
				default: break;
			}
			return 0;
		}
	}	 	//CSSC_CHAOS_TELEPORT_NTF
	
	/// <summary>
	/// Members are declared as ObjID, BuffID, CastID, Time, so 8-byte and 4-byte entries alternate.
	/// GetDesc keeps that declaration order instead of grouping by size, and GetMemberValue follows
	/// it.
	/// </summary>
	public class CSSC_CHAOS_ADD_BUFF_CAST_ACTOR_NTF : CMessage
	{
		public CSSC_CHAOS_ADD_BUFF_CAST_ACTOR_NTF()
		{
			id = static_id;

		}
		public static ushort static_id = 2415;
		public ulong m_ObjID;                	
		public uint m_BuffID;                	
		public ulong m_CastID;               	
		public uint m_Time;                  	
		public override sMemberInfo [] GetDesc()
		{
			sMemberInfo [] desc = new sMemberInfo[4];
			desc[0].name = "ObjID";
			desc[0].type = sMemberInfo.MIType.eUInt64;
			desc[0].size = 8;
			desc[0].count = 0;
			desc[1].name = "BuffID";
			desc[1].type = sMemberInfo.MIType.eUInt;
			desc[1].size = 4;
			desc[1].count = 0;
			desc[2].name = "CastID";
			desc[2].type = sMemberInfo.MIType.eUInt64;
			desc[2].size = 8;
			desc[2].count = 0;
			desc[3].name = "Time";
			desc[3].type = sMemberInfo.MIType.eUInt;
			desc[3].size = 4;
			desc[3].count = 0;
			return desc;
		}
		public override System.Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_ObjID;
				case 1: return m_BuffID;
				case 2: return m_CastID;
				case 3: return m_Time;
				default: break;
			}
			return 0;
		}
	}	 	//CSSC_CHAOS_ADD_BUFF_CAST_ACTOR_NTF
	
	/// <summary>
	/// Same first three members as the add-buff notification, without Time, under id 2416.
	/// </summary>
	public class CSSC_CHAOS_REMOVE_BUFF_CAST_ACTOR_NTF : CMessage
	{
		public CSSC_CHAOS_REMOVE_BUFF_CAST_ACTOR_NTF()
		{
			id = static_id;

		}
		public static ushort static_id = 2416;
		public ulong m_ObjID;                	
		public uint m_BuffID;                	
		public ulong m_CastID;               	
		public override sMemberInfo [] GetDesc()
		{
			sMemberInfo [] desc = new sMemberInfo[3];
			desc[0].name = "ObjID";
			desc[0].type = sMemberInfo.MIType.eUInt64;
			desc[0].size = 8;
			desc[0].count = 0;
			desc[1].name = "BuffID";
			desc[1].type = sMemberInfo.MIType.eUInt;
			desc[1].size = 4;
			desc[1].count = 0;
			desc[2].name = "CastID";
			desc[2].type = sMemberInfo.MIType.eUInt64;
			desc[2].size = 8;
			desc[2].count = 0;
			return desc;
		}
		public override System.Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_ObjID;
				case 1: return m_BuffID;
				case 2: return m_CastID;
				default: break;
			}
			return 0;
		}
	}	 	//CSSC_CHAOS_REMOVE_BUFF_CAST_ACTOR_NTF

	/// <summary>
	/// The largest descriptor here, with ten entries that mix 8-byte ids, one-byte values (Cri,
	/// Dodge, DamagePro, DamageFrom, DamageDataType) and 4-byte unsigned values.
	/// </summary>
	public class CSSC_CHAOS_DAMAGE_NTF : CMessage
	{
		public CSSC_CHAOS_DAMAGE_NTF()
		{
			id = static_id;

		}
		public static ushort static_id = 2417;
		public ulong m_CastID;               	
		public ulong m_ReceiveID;            	
		public byte m_Cri;                   	
		public byte m_Dodge;                 	
		public byte m_DamagePro;             	
		public byte m_DamageFrom;            	
		public uint m_DamageFromData;        	
		public uint m_ExcessDamage;          	
		public byte m_DamageDataType;        	
		public uint m_DamageData;            	
		/// <summary>
		/// The scalar sizes add up to 8 + 8 + 1 + 1 + 1 + 1 + 4 + 4 + 1 + 4 = 33 bytes. GetDesc
		/// entries and GetMemberValue cases follow this declaration order one for one.
		/// </summary>
		public override sMemberInfo [] GetDesc()
		{
			sMemberInfo [] desc = new sMemberInfo[10];
			desc[0].name = "CastID";
			desc[0].type = sMemberInfo.MIType.eUInt64;
			desc[0].size = 8;
			desc[0].count = 0;
			desc[1].name = "ReceiveID";
			desc[1].type = sMemberInfo.MIType.eUInt64;
			desc[1].size = 8;
			desc[1].count = 0;
			desc[2].name = "Cri";
			desc[2].type = sMemberInfo.MIType.eByte;
			desc[2].size = 1;
			desc[2].count = 0;
			desc[3].name = "Dodge";
			desc[3].type = sMemberInfo.MIType.eByte;
			desc[3].size = 1;
			desc[3].count = 0;
			desc[4].name = "DamagePro";
			desc[4].type = sMemberInfo.MIType.eByte;
			desc[4].size = 1;
			desc[4].count = 0;
			desc[5].name = "DamageFrom";
			desc[5].type = sMemberInfo.MIType.eByte;
			desc[5].size = 1;
			desc[5].count = 0;
			desc[6].name = "DamageFromData";
			desc[6].type = sMemberInfo.MIType.eUInt;
			desc[6].size = 4;
			desc[6].count = 0;
			desc[7].name = "ExcessDamage";
			desc[7].type = sMemberInfo.MIType.eUInt;
			desc[7].size = 4;
			desc[7].count = 0;
			desc[8].name = "DamageDataType";
			desc[8].type = sMemberInfo.MIType.eByte;
			desc[8].size = 1;
			desc[8].count = 0;
			desc[9].name = "DamageData";
			desc[9].type = sMemberInfo.MIType.eUInt;
			desc[9].size = 4;
			desc[9].count = 0;
			return desc;
		}
		public override System.Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_CastID;
				case 1: return m_ReceiveID;
				// One-byte members come back as boxed byte, so a caller must unbox them as byte
				// before widening, even when comparing against int constants.
				case 2: return m_Cri;
				case 3: return m_Dodge;
				case 4: return m_DamagePro;
				case 5: return m_DamageFrom;
				case 6: return m_DamageFromData;
				case 7: return m_ExcessDamage;
				case 8: return m_DamageDataType;
				case 9: return m_DamageData;
				default: break;
			}
			return 0;
		}
	}	 	//CSSC_CHAOS_DAMAGE_NTF
	
	
	/// <summary>
	/// Wraps a complete CliProto.SC_SELF_BASE_PRO message as a nested member next to an object id.
	/// The field initializer creates the nested instance, so Pro is non-null after construction.
	/// </summary>
	public class CSSC_CHAOS_BASE_PRO_NTF : CMessage
	{
		public CSSC_CHAOS_BASE_PRO_NTF()
		{
			id = static_id;

		}
		public static ushort static_id = 2418;
		public ulong m_ObjID;                	
		public CliProto.SC_SELF_BASE_PRO m_Pro = new CliProto.SC_SELF_BASE_PRO();                   	
		public override sMemberInfo [] GetDesc()
		{
			sMemberInfo [] desc = new sMemberInfo[2];
			desc[0].name = "ObjID";
			desc[0].type = sMemberInfo.MIType.eUInt64;
			desc[0].size = 8;
			desc[0].count = 0;
			desc[1].name = "Pro";
			desc[1].type = sMemberInfo.MIType.eMessage;
			desc[1].size = 0;
			desc[1].count = 0;
			return desc;
		}
		public override System.Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_ObjID;
				case 1: return m_Pro;
				default: break;
			}
			return 0;
		}
	}	 	//CSSC_CHAOS_BASE_PRO_NTF

	/// <summary>
	/// Unlike the other chaos messages, the byte Opt comes first, ahead of ObjID. The descriptor
	/// and the value cases both keep that order.
	/// </summary>
	public class CSSC_CHAOS_OPT_STATE_NTF : CMessage
	{
		public CSSC_CHAOS_OPT_STATE_NTF()
		{
			id = static_id;

		}
		public static ushort static_id = 2419;
		public byte m_Opt;                   	
		public ulong m_ObjID;                	
		public byte m_State;                 	
		public override sMemberInfo [] GetDesc()
		{
			sMemberInfo [] desc = new sMemberInfo[3];
			desc[0].name = "Opt";
			desc[0].type = sMemberInfo.MIType.eByte;
			desc[0].size = 1;
			desc[0].count = 0;
			desc[1].name = "ObjID";
			desc[1].type = sMemberInfo.MIType.eUInt64;
			desc[1].size = 8;
			desc[1].count = 0;
			desc[2].name = "State";
			desc[2].type = sMemberInfo.MIType.eByte;
			desc[2].size = 1;
			desc[2].count = 0;
			return desc;
		}
		public override System.Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_Opt;
				case 1: return m_ObjID;
				case 2: return m_State;
				default: break;
			}
			return 0;
		}
	}	 	//CSSC_CHAOS_OPT_STATE_NTF
	
	/// <summary>
	/// Skill summary made of four unsigned values, a signed ResetCT, a 64-bit ResetTM, a byte Count
	/// and a fixed 50-entry SSkillInfo array.
	/// </summary>
	public class SC_USER_SKILLS_NTF : CMessage
	{
		public SC_USER_SKILLS_NTF()
		{
			id = static_id;
			// The literal 50 here matches desc[7].count, and the two must change together. Count
			// is a byte, and the array length stays 50 whatever Count holds.
			m_SkillsInfo = new HeaderProto.SSkillInfo[ 50 ];

		}
		public static ushort static_id = 2200;
		public uint m_SkillPoint;            	
		public uint m_TotalSkillTreePoint;   	
		public uint m_ArcaneCrystalCount;    	
		public uint m_CurExpertSkillID;      	
		public int m_ResetCT;                	
		public ulong m_ResetTM;              	
		public byte m_Count;                 	
		public HeaderProto.SSkillInfo [] m_SkillsInfo;            	
		public override sMemberInfo [] GetDesc()
		{
			// The scalar entries add up to 4 × 4 + 4 + 8 + 1 = 29 bytes by descriptor size, ahead
			// of the SkillsInfo array.
			sMemberInfo [] desc = new sMemberInfo[8];
			desc[0].name = "SkillPoint";
			desc[0].type = sMemberInfo.MIType.eUInt;
			desc[0].size = 4;
			desc[0].count = 0;
			desc[1].name = "TotalSkillTreePoint";
			desc[1].type = sMemberInfo.MIType.eUInt;
			desc[1].size = 4;
			desc[1].count = 0;
			desc[2].name = "ArcaneCrystalCount";
			desc[2].type = sMemberInfo.MIType.eUInt;
			desc[2].size = 4;
			desc[2].count = 0;
			desc[3].name = "CurExpertSkillID";
			desc[3].type = sMemberInfo.MIType.eUInt;
			desc[3].size = 4;
			desc[3].count = 0;
			desc[4].name = "ResetCT";
			desc[4].type = sMemberInfo.MIType.eInt;
			desc[4].size = 4;
			desc[4].count = 0;
			desc[5].name = "ResetTM";
			desc[5].type = sMemberInfo.MIType.eUInt64;
			desc[5].size = 8;
			desc[5].count = 0;
			desc[6].name = "Count";
			desc[6].type = sMemberInfo.MIType.eByte;
			desc[6].size = 1;
			desc[6].count = 0;
			desc[7].name = "SkillsInfo";
			desc[7].type = sMemberInfo.MIType.eMessage;
			desc[7].size = 0;
			desc[7].count = 50;
			return desc;
		}
		public override System.Object GetMemberValue(int idx)
		{
			switch(idx)
			{
				case 0: return m_SkillPoint;
				case 1: return m_TotalSkillTreePoint;
				case 2: return m_ArcaneCrystalCount;
				case 3: return m_CurExpertSkillID;
				case 4: return m_ResetCT;
				case 5: return m_ResetTM;
				case 6: return m_Count;
				case 7: return m_SkillsInfo;
				default: break;
			}
			return 0;
		}
	}	 	//SC_USER_SKILLS_NTF
	
	public partial class CS_LEARN_SKILL : CMessage
	{
		/// <summary>
		/// Sets id from static_id, 2201, one above the 2200 of SC_USER_SKILLS_NTF.
		/// </summary>
		public CS_LEARN_SKILL()
		{
			id = static_id;

		}
		public static ushort static_id = 2201;
		public uint m_SkillID;               	
		public byte m_LearnType;             	
		/// <summary>
		/// Describes SkillID as 4-byte unsigned and LearnType as one byte, in the order the fields
		/// are declared above.
		/// </summary>
		public override sMemberInfo [] GetDesc()
		{
			sMemberInfo [] desc = new sMemberInfo[2];
			desc[0].name = "SkillID";
			desc[0].type = sMemberInfo.MIType.eUInt;
			desc[0].size = 4;
			desc[0].count = 0;
			desc[1].name = "LearnType";
			desc[1].type = sMemberInfo.MIType.eByte;
			desc[1].size = 1;
			desc[1].count = 0;
			return desc;
		}
	}	 	//CS_LEARN_SKILL
}
