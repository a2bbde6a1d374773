// TP_GEN3 1.1.0.1 // <template path="codes/cs.t4"/>
using System;

public partial class HeaderProto {
/// <summary>
/// Reply that carries up to 50 SAbyssRsServerInfo entries together with a separate count. Every
/// class in this group follows the same contract: GetDesc lists the fields in declaration order,
/// and GetMemberValue(i) returns the field that entry i describes.
/// </summary>
public class GET_ABYSS_TRIGGER_LIST_ACK : CMessage
{
/// <summary>
/// Nothing in this class ties this count to m_AbyssInfo. The array length stays 50 whatever value
/// is stored here.
/// </summary>
public int m_AbyssCount;
/// <summary>
/// The capacity of 50 matches the count of 50 that GetDesc reports for AbyssInfo. If you resize the
/// array, change that count too.
/// </summary>
public HeaderProto.SAbyssRsServerInfo[] m_AbyssInfo = new HeaderProto.SAbyssRsServerInfo[50];
public GET_ABYSS_TRIGGER_LIST_ACK()
{
}


	/// <summary>
	/// Builds fresh metadata on every call rather than caching it. Each entry gives a field's name
	/// without the m_ prefix, its MIType, its element width in bytes, and its array length.
	/// </summary>
	public override sMemberInfo[] GetDesc()
	{
		// The slots are filled by writing fields straight into the new array, with no per-element
		// construction. This only works because sMemberInfo elements exist as soon as the array is
		// allocated, which a value type guarantees.
		sMemberInfo[] lsMI = new sMemberInfo[2];
		lsMI[0].name="AbyssCount";
		lsMI[0].type=sMemberInfo.MIType.eInt;
		// A count of 0 marks a single scalar. A nonzero count gives the fixed number of elements
		// of an array field.
		lsMI[0].size=4;		//byte
		lsMI[0].count=0;
		lsMI[1].name="AbyssInfo";
		lsMI[1].type=sMemberInfo.MIType.eMessage;
		// Nested-message arrays report size 0 and carry only the element count, here 50. The width
		// comes from the element type's own description, not from this entry.
		lsMI[1].size=0;		//byte
		lsMI[1].count=50;

		return lsMI;
	}

	/// <summary>
	/// Indexes must match GetDesc order: 0 returns the count boxed as an int, and 1 returns the
	/// array.
	/// </summary>
	public override object GetMemberValue( int idx )
	{
		switch( idx )
		{
		case 0:
			return m_AbyssCount;
		case 1:
			// Returns the array reference itself, so a caller that writes into it changes this
			// message's contents.
			return m_AbyssInfo;
		default:
			// An out-of-range index does not throw. It yields a boxed int 0, which a caller cannot
			// tell apart from a real int field holding 0.
			return 0;
		}
	}
};
/// <summary>
/// Request that carries only the requesting role's 64-bit database id.
/// </summary>
public class GET_ABYSS_OPEN_LIST_REQ : CMessage
{
public ulong m_RoleDBID;
public GET_ABYSS_OPEN_LIST_REQ()
{
}


	public override sMemberInfo[] GetDesc()
	{
		// A single entry: RoleDBID as eUInt64, 8 bytes, scalar.
		sMemberInfo[] lsMI = new sMemberInfo[1];
		lsMI[0].name="RoleDBID";
		lsMI[0].type=sMemberInfo.MIType.eUInt64;
		lsMI[0].size=8;		//byte
		lsMI[0].count=0;

		return lsMI;
	}

	public override object GetMemberValue( int idx )
	{
		switch( idx )
		{
		case 0:
			return m_RoleDBID;
		default:
			return 0;
		}
	}
};
/// <summary>
/// Same layout and capacity as GET_ABYSS_TRIGGER_LIST_ACK: an int count followed by 50
/// SAbyssRsServerInfo slots, exposed at indexes 0 and 1.
/// </summary>
public class GET_ABYSS_OPEN_LIST_ACK : CMessage  // (从中心服回来的列表)
{
public int m_AbyssCount;
public HeaderProto.SAbyssRsServerInfo[] m_AbyssInfo = new HeaderProto.SAbyssRsServerInfo[50];
public GET_ABYSS_OPEN_LIST_ACK()
{
}


	public override sMemberInfo[] GetDesc()
	{
		sMemberInfo[] lsMI = new sMemberInfo[2];
		lsMI[0].name="AbyssCount";
		lsMI[0].type=sMemberInfo.MIType.eInt;
		lsMI[0].size=4;		//byte
		lsMI[0].count=0;
		lsMI[1].name="AbyssInfo";
		lsMI[1].type=sMemberInfo.MIType.eMessage;
		lsMI[1].size=0;		//byte
		lsMI[1].count=50;

		return lsMI;
	}

	public override object GetMemberValue( int idx )
	{
		switch( idx )
		{
		case 0:
			return m_AbyssCount;
		case 1:
			return m_AbyssInfo;
		default:
			return 0;
		}
	}
};
/// <summary>
/// One open record. It is also used as the element type of GET_ABYSS_OPEN_REC_ACK.m_Records.
/// </summary>
public class ABYSS_OPEN_RECORD : CMessage  // (空间站开启记录结构)
{
public ulong m_Abydbid; 	// (深渊的唯一ID)
public uint m_AbyTmpid; 	// (深渊模版id)
public ulong m_Opentime; 	// (开启时间)
public ulong m_Roleid; 	// (开启者的玩家ID)
/// <summary>
/// A fixed 32-byte UTF-8 buffer. Characters take one to four bytes each, so it holds at most 32
/// ASCII characters or 10 three-byte characters (30 bytes, with 2 left over).
/// </summary>
public byte[] m_Rolename = new byte[32];  /* utf8 name*/	// (策划DB的名字字符(8字))
public ABYSS_OPEN_RECORD()
{
}


	public override sMemberInfo[] GetDesc()
	{
		// Five entries. The declared sizes add up to 8 + 4 + 8 + 8 + 32 × 1 = 60 bytes.
		sMemberInfo[] lsMI = new sMemberInfo[5];
		lsMI[0].name="Abydbid";
		lsMI[0].type=sMemberInfo.MIType.eUInt64;
		lsMI[0].size=8;		//byte
		lsMI[0].count=0;
		lsMI[1].name="AbyTmpid";
		lsMI[1].type=sMemberInfo.MIType.eUInt;
		lsMI[1].size=4;		//byte
		lsMI[1].count=0;
		lsMI[2].name="Opentime";
		lsMI[2].type=sMemberInfo.MIType.eUInt64;
		lsMI[2].size=8;		//byte
		lsMI[2].count=0;
		lsMI[3].name="Roleid";
		lsMI[3].type=sMemberInfo.MIType.eUInt64;
		lsMI[3].size=8;		//byte
		lsMI[3].count=0;
		lsMI[4].name="Rolename";
		lsMI[4].type=sMemberInfo.MIType.eByte;
		lsMI[4].size=1;		//byte
		// Rolename is described as 32 one-byte elements, not as a string type.
		lsMI[4].count=32;

		return lsMI;
	}

	/// <summary>
	/// Index 4 returns the live byte buffer. Writing a name into it changes the record in place.
	/// </summary>
	public override object GetMemberValue( int idx )
	{
		switch( idx )
		{
		case 0:
			return m_Abydbid;
		case 1:
			return m_AbyTmpid;
		case 2:
			return m_Opentime;
		case 3:
			return m_Roleid;
		case 4:
			return m_Rolename;
		default:
			return 0;
		}
	}
};
/// <summary>
/// Request that carries only the requester's role id, with the same single-entry description as
/// GET_ABYSS_OPEN_LIST_REQ.
/// </summary>
public class GET_ABYSS_OPEN_REC_REQ : CMessage  // (申请获取记录)
{
public ulong m_RoleDBID; 	// (请求者ID)
public GET_ABYSS_OPEN_REC_REQ()
{
}


	public override sMemberInfo[] GetDesc()
	{
		sMemberInfo[] lsMI = new sMemberInfo[1];
		lsMI[0].name="RoleDBID";
		lsMI[0].type=sMemberInfo.MIType.eUInt64;
		lsMI[0].size=8;		//byte
		lsMI[0].count=0;

		return lsMI;
	}

	public override object GetMemberValue( int idx )
	{
		switch( idx )
		{
		case 0:
			return m_RoleDBID;
		default:
			return 0;
		}
	}
};
public class GET_ABYSS_OPEN_REC_ACK : CMessage
{
public int m_Count; 	// (记录数量)
/// <summary>
/// ABYSS_OPEN_RECORD is a class, so all 20 slots start as null until they are assigned. The
/// capacity of 20 must agree with the count GetDesc reports for Records.
/// </summary>
public HeaderProto.ABYSS_OPEN_RECORD[] m_Records = new HeaderProto.ABYSS_OPEN_RECORD[20];	// (记录结构)
public GET_ABYSS_OPEN_REC_ACK()
{
}


	public override sMemberInfo[] GetDesc()
	{
		sMemberInfo[] lsMI = new sMemberInfo[2];
		lsMI[0].name="Count";
		lsMI[0].type=sMemberInfo.MIType.eInt;
		lsMI[0].size=4;		//byte
		lsMI[0].count=0;
		lsMI[1].name="Records";
		lsMI[1].type=sMemberInfo.MIType.eMessage;
		lsMI[1].size=0;		//byte
		// A count of 20 here mirrors the length of m_Records.
		lsMI[1].count=20;

		return lsMI;
	}

	public override object GetMemberValue( int idx )
	{
		switch( idx )
		{
		case 0:
			return m_Count;
		case 1:
			return m_Records;
		default:
			return 0;
		}
	}
};
/// <summary>
/// A member entry: a 64-bit role id plus a one-byte job value, 9 bytes declared in total.
/// </summary>
public class ATK_INFO : CMessage  // (成员结构)
{
public ulong m_Roleid; 	// (玩家ID)
public byte m_Job; 	// (职业)
public ATK_INFO()
{
}


	public override sMemberInfo[] GetDesc()
	{
		sMemberInfo[] lsMI = new sMemberInfo[2];
		lsMI[0].name="Roleid";
		lsMI[0].type=sMemberInfo.MIType.eUInt64;
		lsMI[0].size=8;		//byte
		lsMI[0].count=0;
		lsMI[1].name="Job";
		lsMI[1].type=sMemberInfo.MIType.eByte;
		lsMI[1].size=1;		//byte
		lsMI[1].count=0;

		return lsMI;
	}

	public override object GetMemberValue( int idx )
	{
		switch( idx )
		{
		case 0:
			return m_Roleid;
		case 1:
			return m_Job;
		default:
			return 0;
		}
	}
};
public class ATK_INFO_LIST : CMessage
{
public int m_Atkcount; 	// (成员数量)
/// <summary>
/// ATK_INFO is a class, so each of the 50 slots is null until filled. m_Atkcount is kept separately
/// and is not checked against this length.
/// </summary>
public HeaderProto.ATK_INFO[] m_Atklist = new HeaderProto.ATK_INFO[50];	// (成员列表)
public ATK_INFO_LIST()
{
}


	public override sMemberInfo[] GetDesc()
	{
		sMemberInfo[] lsMI = new sMemberInfo[2];
		lsMI[0].name="Atkcount";
		lsMI[0].type=sMemberInfo.MIType.eInt;
		lsMI[0].size=4;		//byte
		lsMI[0].count=0;
		lsMI[1].name="Atklist";
		lsMI[1].type=sMemberInfo.MIType.eMessage;
		lsMI[1].size=0;		//byte
		// Matches the 50-slot m_Atklist. Change the two together.
		lsMI[1].count=50;

		return lsMI;
	}

	public override object GetMemberValue( int idx )
	{
		switch( idx )
		{
		case 0:
			return m_Atkcount;
		case 1:
			return m_Atklist;
		default:
			return 0;
		}
	}
};
/// <summary>
/// Reward message. Its last field nests a whole ATK_INFO_LIST, so one instance can carry up to 50
/// member entries.
/// </summary>
public class ABYSS_SEND_REWARD_MAIL : CMessage  // (军团首领验证后返回的结果并发奖励)
{
public uint m_TmpID; 	// (进入深渊模版ID)
public ulong m_Roleid; 	// (首领角色ID)
/// <summary>
/// Same 32-byte UTF-8 limit as the other name buffers: at most 32 ASCII characters or 10 three-byte
/// characters.
/// </summary>
public byte[] m_Rolename = new byte[32];  /* utf8 name*/	// (首领角色玩家名)
public byte m_Job; 	// (首领职业(给领奖显示用))
public int m_Status; 	// (发首领奖励(0成功，1找不到军团，2找不到首领，3 ID错误 1005系统已关闭))
/// <summary>
/// Constructed eagerly, so GetMemberValue(5) returns a usable list object unless the field is
/// reassigned.
/// </summary>
public HeaderProto.ATK_INFO_LIST m_AtkInfoList = new HeaderProto.ATK_INFO_LIST();	// (占据深渊内的会员玩家列表)
public ABYSS_SEND_REWARD_MAIL()
{
}


	public override sMemberInfo[] GetDesc()
	{
		sMemberInfo[] lsMI = new sMemberInfo[6];
		lsMI[0].name="TmpID";
		lsMI[0].type=sMemberInfo.MIType.eUInt;
		lsMI[0].size=4;		//byte
		lsMI[0].count=0;
		lsMI[1].name="Roleid";
		lsMI[1].type=sMemberInfo.MIType.eUInt64;
		lsMI[1].size=8;		//byte
		lsMI[1].count=0;
		lsMI[2].name="Rolename";
		lsMI[2].type=sMemberInfo.MIType.eByte;
		lsMI[2].size=1;		//byte
		lsMI[2].count=32;
		lsMI[3].name="Job";
		lsMI[3].type=sMemberInfo.MIType.eByte;
		lsMI[3].size=1;		//byte
		lsMI[3].count=0;
		lsMI[4].name="Status";
		lsMI[4].type=sMemberInfo.MIType.eInt;
		lsMI[4].size=4;		//byte
		lsMI[4].count=0;
		lsMI[5].name="AtkInfoList";
		lsMI[5].type=sMemberInfo.MIType.eMessage;
		lsMI[5].size=0;		//byte
		// A count of 0 on an eMessage entry marks one nested message rather than an array. Compare
		// the array entries in this group, which carry counts such as 50 or 20.
		lsMI[5].count=0;

		return lsMI;
	}

	public override object GetMemberValue( int idx )
	{
		switch( idx )
		{
		case 0:
			return m_TmpID;
		case 1:
			return m_Roleid;
		case 2:
			return m_Rolename;
		case 3:
			return m_Job;
		case 4:
			return m_Status;
		case 5:
			return m_AtkInfoList;
		default:
			return 0;
		}
	}
};
/// <summary>
/// Mail contents with four fixed UTF-8 buffers and up to 5 SXITEM attachments. It appears 50 at a
/// time in MAIL_LIST.
/// </summary>
public class SMailDetail : CMessage
{
public byte m_Type; 	// (MAIL_BOX_CLIENT)
public ulong m_UniqueID; 	// (MAIL_ID)
public int m_Money;
public uint m_SendTime; 	// (original_time_in_seconds)
public uint m_ReadTime;
public byte[] m_Sender = new byte[32];  /* utf8 */
public byte[] m_Receiver = new byte[32];  /* utf8 */
/// <summary>
/// Title and content are capped by byte length, not character count. With three-byte characters,
/// the 100-byte title holds 33 characters and the 400-byte content holds 133.
/// </summary>
public byte[] m_Title = new byte[100];  /* utf8 */
public byte[] m_Content = new byte[400];  /* utf8 */
/// <summary>
/// A byte, so values run from 0 to 255. The m_Items array beside it stays at 5 slots.
/// </summary>
public byte m_ItemCount;
/// <summary>
/// The element type is not declared in this group, so whether the slots start null depends on
/// SXITEM.
/// </summary>
public HeaderProto.SXITEM[] m_Items = new HeaderProto.SXITEM[5];
public SMailDetail()
{
}


	public override sMemberInfo[] GetDesc()
	{
		// Eleven entries. The scalar and byte-buffer sizes add up to 1 + 8 + 4 + 4 + 4 + 32 + 32 +
		// 100 + 400 + 1 = 586 bytes, before the Items entry.
		sMemberInfo[] lsMI = new sMemberInfo[11];
		lsMI[0].name="Type";
		lsMI[0].type=sMemberInfo.MIType.eByte;
		lsMI[0].size=1;		//byte
		lsMI[0].count=0;
		lsMI[1].name="UniqueID";
		lsMI[1].type=sMemberInfo.MIType.eUInt64;
		lsMI[1].size=8;		//byte
		lsMI[1].count=0;
		lsMI[2].name="Money";
		lsMI[2].type=sMemberInfo.MIType.eInt;
		lsMI[2].size=4;		//byte
		lsMI[2].count=0;
		lsMI[3].name="SendTime";
		lsMI[3].type=sMemberInfo.MIType.eUInt;
		lsMI[3].size=4;		//byte
		lsMI[3].count=0;
		lsMI[4].name="ReadTime";
		lsMI[4].type=sMemberInfo.MIType.eUInt;
		lsMI[4].size=4;		//byte
		lsMI[4].count=0;
		lsMI[5].name="Sender";
		lsMI[5].type=sMemberInfo.MIType.eByte;
		lsMI[5].size=1;		//byte
		lsMI[5].count=32;
		lsMI[6].name="Receiver";
		lsMI[6].type=sMemberInfo.MIType.eByte;
		lsMI[6].size=1;		//byte
		lsMI[6].count=32;
		lsMI[7].name="Title";
		lsMI[7].type=sMemberInfo.MIType.eByte;
		lsMI[7].size=1;		//byte
		lsMI[7].count=100;
		lsMI[8].name="Content";
		lsMI[8].type=sMemberInfo.MIType.eByte;
		lsMI[8].size=1;		//byte
		lsMI[8].count=400;
		lsMI[9].name="ItemCount";
		lsMI[9].type=sMemberInfo.MIType.eByte;
		lsMI[9].size=1;		//byte
		lsMI[9].count=0;
		lsMI[10].name="Items";
		lsMI[10].type=sMemberInfo.MIType.eMessage;
		lsMI[10].size=0;		//byte
		lsMI[10].count=5;

		return lsMI;
	}

	/// <summary>
	/// Indexes 5 to 8 return the live byte buffers. Index 10 returns the attachment array itself.
	/// </summary>
	public override object GetMemberValue( int idx )
	{
		switch( idx )
		{
		case 0:
			return m_Type;
		case 1:
			return m_UniqueID;
		case 2:
			return m_Money;
		case 3:
			return m_SendTime;
		case 4:
			return m_ReadTime;
		case 5:
			return m_Sender;
		case 6:
			return m_Receiver;
		case 7:
			return m_Title;
		case 8:
			return m_Content;
		case 9:
			return m_ItemCount;
		case 10:
			return m_Items;
		default:
			return 0;
		}
	}
};
public class MAIL_LIST : CMessage
{
/// <summary>
/// A ushort can count up to 65535, while m_Mails has only 50 slots.
/// </summary>
public ushort m_Count;
/// <summary>
/// SMailDetail is a class, so all 50 slots are null until assigned.
/// </summary>
public HeaderProto.SMailDetail[] m_Mails = new HeaderProto.SMailDetail[50];
public MAIL_LIST()
{
}


	public override sMemberInfo[] GetDesc()
	{
		sMemberInfo[] lsMI = new sMemberInfo[2];
		lsMI[0].name="Count";
		lsMI[0].type=sMemberInfo.MIType.eUShort;
		lsMI[0].size=2;		//byte
		lsMI[0].count=0;
		lsMI[1].name="Mails";
		lsMI[1].type=sMemberInfo.MIType.eMessage;
		lsMI[1].size=0;		//byte
		lsMI[1].count=50;

		return lsMI;
	}

	public override object GetMemberValue( int idx )
	{
		switch( idx )
		{
		case 0:
			return m_Count;
		case 1:
			return m_Mails;
		default:
			return 0;
		}
	}
};
/// <summary>
/// Outgoing mail. It has no sender, id or time fields, only receiver, text, money and up to 5 item
/// references.
/// </summary>
public class SEND_MAIL : CMessage
{
public int m_Money;
public byte[] m_Receiver = new byte[32];  /* utf8 */
public byte[] m_Title = new byte[100];  /* utf8 */
public byte[] m_Content = new byte[400];  /* utf8 */
public byte m_ItemCount;
/// <summary>
/// Unlike SMailDetail.m_Items, attachments here are plain 64-bit values rather than nested item
/// messages.
/// </summary>
public ulong[] m_Items = new ulong[5];
public SEND_MAIL()
{
}


	public override sMemberInfo[] GetDesc()
	{
		sMemberInfo[] lsMI = new sMemberInfo[6];
		lsMI[0].name="Money";
		lsMI[0].type=sMemberInfo.MIType.eInt;
		lsMI[0].size=4;		//byte
		lsMI[0].count=0;
		lsMI[1].name="Receiver";
		lsMI[1].type=sMemberInfo.MIType.eByte;
		lsMI[1].size=1;		//byte
		lsMI[1].count=32;
		lsMI[2].name="Title";
		lsMI[2].type=sMemberInfo.MIType.eByte;
		lsMI[2].size=1;		//byte
		lsMI[2].count=100;
		lsMI[3].name="Content";
		lsMI[3].type=sMemberInfo.MIType.eByte;
		lsMI[3].size=1;		//byte
		lsMI[3].count=400;
		lsMI[4].name="ItemCount";
		lsMI[4].type=sMemberInfo.MIType.eByte;
		lsMI[4].size=1;		//byte
		lsMI[4].count=0;
		lsMI[5].name="Items";
		// Described as five 8-byte eUInt64 elements (40 bytes), not as eMessage.
		lsMI[5].type=sMemberInfo.MIType.eUInt64;
		lsMI[5].size=8;		//byte
		lsMI[5].count=5;

		return lsMI;
	}

	public override object GetMemberValue( int idx )
	{
		switch( idx )
		{
		case 0:
			return m_Money;
		case 1:
			return m_Receiver;
		case 2:
			return m_Title;
		case 3:
			return m_Content;
		case 4:
			return m_ItemCount;
		case 5:
			return m_Items;
		default:
			return 0;
		}
	}
};
/// <summary>
/// A ushort count beside a fixed array of 50 mail ids.
/// </summary>
public class MAIL_ID_LIST : CMessage
{
public ushort m_Count;
public ulong[] m_MailIDs = new ulong[50];
public MAIL_ID_LIST()
{
}


	public override sMemberInfo[] GetDesc()
	{
		sMemberInfo[] lsMI = new sMemberInfo[2];
		lsMI[0].name="Count";
		lsMI[0].type=sMemberInfo.MIType.eUShort;
		lsMI[0].size=2;		//byte
		lsMI[0].count=0;
		lsMI[1].name="MailIDs";
		lsMI[1].type=sMemberInfo.MIType.eUInt64;
		lsMI[1].size=8;		//byte
		// Five hundred... no: 50 elements of 8 bytes each, which declares 400 bytes for MailIDs.
		lsMI[1].count=50;

		return lsMI;
	}

	public override object GetMemberValue( int idx )
	{
		switch( idx )
		{
		case 0:
			return m_Count;
		case 1:
			return m_MailIDs;
		default:
			return 0;
		}
	}
};
/// <summary>
/// Flat PVP role snapshot with 13 fields. Every field is a scalar except the 32-byte RoleName
/// buffer.
/// </summary>
public class SPVPRoleAllData : CMessage
{
public ulong m_Roleid;
public ulong m_Digitid; 	// (用户账户ID)
public byte[] m_RoleName = new byte[32];  /* utf8 name*/	// (角色名)
public int m_RoleLevel; 	// (等级)
public int m_MiLevel;
public int m_Repute; 	// (荣耀点（军衔pvp相关）)
public int m_Points; 	// (战功点（传奇pvp相关）)
public int m_Ranks;
public byte m_BaseJob; 	// (基本职位)
public byte m_Sex; 	// (性别)
public byte m_HairStyle;
public byte m_HairColor;
public int m_Attack;
public SPVPRoleAllData()
{
}


	public override sMemberInfo[] GetDesc()
	{
		// Thirteen entries, in the same order as the cases in GetMemberValue. Inserting a field
		// means renumbering both.
		sMemberInfo[] lsMI = new sMemberInfo[13];
		lsMI[0].name="Roleid";
		lsMI[0].type=sMemberInfo.MIType.eUInt64;
		lsMI[0].size=8;		//byte
		lsMI[0].count=0;
		lsMI[1].name="Digitid";
		lsMI[1].type=sMemberInfo.MIType.eUInt64;
		lsMI[1].size=8;		//byte
		lsMI[1].count=0;
		lsMI[2].name="RoleName";
		lsMI[2].type=sMemberInfo.MIType.eByte;
		lsMI[2].size=1;		//byte
		lsMI[2].count=32;
		lsMI[3].name="RoleLevel";
		lsMI[3].type=sMemberInfo.MIType.eInt;
		lsMI[3].size=4;		//byte
		lsMI[3].count=0;
		lsMI[4].name="MiLevel";
		lsMI[4].type=sMemberInfo.MIType.eInt;
		lsMI[4].size=4;		//byte
		lsMI[4].count=0;
		lsMI[5].name="Repute";
		lsMI[5].type=sMemberInfo.MIType.eInt;
		lsMI[5].size=4;		//byte
		lsMI[5].count=0;
		lsMI[6].name="Points";
		lsMI[6].type=sMemberInfo.MIType.eInt;
		lsMI[6].size=4;		//byte
		lsMI[6].count=0;
		lsMI[7].name="Ranks";
		lsMI[7].type=sMemberInfo.MIType.eInt;
		lsMI[7].size=4;		//byte
		lsMI[7].count=0;
		lsMI[8].name="BaseJob";
		lsMI[8].type=sMemberInfo.MIType.eByte;
		lsMI[8].size=1;		//byte
		lsMI[8].count=0;
		lsMI[9].name="Sex";
		lsMI[9].type=sMemberInfo.MIType.eByte;
		lsMI[9].size=1;		//byte
		lsMI[9].count=0;
		lsMI[10].name="HairStyle";
		lsMI[10].type=sMemberInfo.MIType.eByte;
		lsMI[10].size=1;		//byte
		lsMI[10].count=0;
		lsMI[11].name="HairColor";
		lsMI[11].type=sMemberInfo.MIType.eByte;
		lsMI[11].size=1;		//byte
		lsMI[11].count=0;
		lsMI[12].name="Attack";
		lsMI[12].type=sMemberInfo.MIType.eInt;
		lsMI[12].size=4;		//byte
		lsMI[12].count=0;

		return lsMI;
	}

	/// <summary>
	/// Index 2 is the only case that returns a reference type (the name buffer). Every other case
	/// boxes a copy of the value.
	/// </summary>
	public override object GetMemberValue( int idx )
	{
		switch( idx )
		{
		case 0:
			return m_Roleid;
		case 1:
			return m_Digitid;
		case 2:
			return m_RoleName;
		case 3:
			return m_RoleLevel;
		case 4:
			return m_MiLevel;
		case 5:
			return m_Repute;
		case 6:
			return m_Points;
		case 7:
			return m_Ranks;
		case 8:
			return m_BaseJob;
		case 9:
			return m_Sex;
		case 10:
			return m_HairStyle;
		case 11:
			return m_HairColor;
		case 12:
			return m_Attack;
		default:
			return 0;
		}
	}
};
/// <summary>
/// Match entry with nine fields. It keeps MilitaryLevel and Points but has none of the Digitid,
/// Repute, Ranks or Attack fields found in SPVPRoleAllData.
/// </summary>
public class PVP_MATCH : CMessage
{
public ulong m_Roleid;
public byte[] m_RoleName = new byte[32];  /* utf8 name*/
public int m_RoleLevel;
public int m_MilitaryLevel;
public int m_Points;
public byte m_BaseJob;
public byte m_Sex;
public byte m_HairStyle;
public byte m_HairColor;
public PVP_MATCH()
{
}


	public override sMemberInfo[] GetDesc()
	{
		sMemberInfo[] lsMI = new sMemberInfo[9];
		lsMI[0].name="Roleid";
		lsMI[0].type=sMemberInfo.MIType.eUInt64;
		lsMI[0].size=8;		//byte
		lsMI[0].count=0;
		lsMI[1].name="RoleName";
		lsMI[1].type=sMemberInfo.MIType.eByte;
		lsMI[1].size=1;		//byte
		lsMI[1].count=32;
		lsMI[2].name="RoleLevel";
		lsMI[2].type=sMemberInfo.MIType.eInt;
		lsMI[2].size=4;		//byte
		lsMI[2].count=0;
		lsMI[3].name="MilitaryLevel";
		lsMI[3].type=sMemberInfo.MIType.eInt;
		lsMI[3].size=4;		//byte
		lsMI[3].count=0;
		lsMI[4].name="Points";
		lsMI[4].type=sMemberInfo.MIType.eInt;
		lsMI[4].size=4;		//byte
		lsMI[4].count=0;
		lsMI[5].name="BaseJob";
		lsMI[5].type=sMemberInfo.MIType.eByte;
		lsMI[5].size=1;		//byte
		lsMI[5].count=0;
		lsMI[6].name="Sex";
		lsMI[6].type=sMemberInfo.MIType.eByte;
		lsMI[6].size=1;		//byte
		lsMI[6].count=0;
		lsMI[7].name="HairStyle";
		lsMI[7].type=sMemberInfo.MIType.eByte;
		lsMI[7].size=1;		//byte
		lsMI[7].count=0;
		lsMI[8].name="HairColor";
		lsMI[8].type=sMemberInfo.MIType.eByte;
		lsMI[8].size=1;		//byte
		lsMI[8].count=0;

		return lsMI;
	}

	public override object GetMemberValue( int idx )
	{
		switch( idx )
		{
		case 0:
			return m_Roleid;
		case 1:
			return m_RoleName;
		case 2:
			return m_RoleLevel;
		case 3:
			return m_MilitaryLevel;
		case 4:
			return m_Points;
		case 5:
			return m_BaseJob;
		case 6:
			return m_Sex;
		case 7:
			return m_HairStyle;
		case 8:
			return m_HairColor;
		default:
			return 0;
		}
	}
};
public class PVP_MATCH_LIST : CMessage
{
public ushort m_Count;
/// <summary>
/// PVP_MATCH is a class, so the 5 slots are null until filled, and m_Count is not enforced against
/// them.
/// </summary>
public HeaderProto.PVP_MATCH[] m_PVPMatchList = new HeaderProto.PVP_MATCH[5];
public PVP_MATCH_LIST()
{
}


	public override sMemberInfo[] GetDesc()
	{
		sMemberInfo[] lsMI = new sMemberInfo[2];
		lsMI[0].name="Count";
		lsMI[0].type=sMemberInfo.MIType.eUShort;
		lsMI[0].size=2;		//byte
		lsMI[0].count=0;
		lsMI[1].name="PVPMatchList";
		lsMI[1].type=sMemberInfo.MIType.eMessage;
		lsMI[1].size=0;		//byte
		lsMI[1].count=5;

		return lsMI;
	}

	public override object GetMemberValue( int idx )
	{
		switch( idx )
		{
		case 0:
			return m_Count;
		case 1:
			return m_PVPMatchList;
		default:
			return 0;
		}
	}
};
/// <summary>
/// The same fields as PVP_MATCH plus an int Rank inserted at index 5. Because of that, BaseJob
/// through HairColor sit one index later here (6 to 9 instead of 5 to 8).
/// </summary>
public class PVP_RANK : CMessage
{
public ulong m_Roleid;
public byte[] m_RoleName = new byte[32];  /* utf8 name*/
public int m_RoleLevel;
public int m_MilitaryLevel;
public int m_Points;
public int m_Rank;
public byte m_BaseJob;
public byte m_Sex;
public byte m_HairStyle;
public byte m_HairColor;
public PVP_RANK()
{
}


	public override sMemberInfo[] GetDesc()
	{
		sMemberInfo[] lsMI = new sMemberInfo[10];
		lsMI[0].name="Roleid";
		lsMI[0].type=sMemberInfo.MIType.eUInt64;
		lsMI[0].size=8;		//byte
		lsMI[0].count=0;
		lsMI[1].name="RoleName";
		lsMI[1].type=sMemberInfo.MIType.eByte;
		lsMI[1].size=1;		//byte
		lsMI[1].count=32;
		lsMI[2].name="RoleLevel";
		lsMI[2].type=sMemberInfo.MIType.eInt;
		lsMI[2].size=4;		//byte
		lsMI[2].count=0;
		lsMI[3].name="MilitaryLevel";
		lsMI[3].type=sMemberInfo.MIType.eInt;
		lsMI[3].size=4;		//byte
		lsMI[3].count=0;
		lsMI[4].name="Points";
		lsMI[4].type=sMemberInfo.MIType.eInt;
		lsMI[4].size=4;		//byte
		lsMI[4].count=0;
		lsMI[5].name="Rank";
		lsMI[5].type=sMemberInfo.MIType.eInt;
		lsMI[5].size=4;		//byte
		lsMI[5].count=0;
		lsMI[6].name="BaseJob";
		lsMI[6].type=sMemberInfo.MIType.eByte;
		lsMI[6].size=1;		//byte
		lsMI[6].count=0;
		lsMI[7].name="Sex";
		lsMI[7].type=sMemberInfo.MIType.eByte;
		lsMI[7].size=1;		//byte
		lsMI[7].count=0;
		lsMI[8].name="HairStyle";
		lsMI[8].type=sMemberInfo.MIType.eByte;
		lsMI[8].size=1;		//byte
		lsMI[8].count=0;
		lsMI[9].name="HairColor";
		lsMI[9].type=sMemberInfo.MIType.eByte;
		lsMI[9].size=1;		//byte
		lsMI[9].count=0;

		return lsMI;
	}

	public override object GetMemberValue( int idx )
	{
		switch( idx )
		{
		case 0:
			return m_Roleid;
		case 1:
			return m_RoleName;
		case 2:
			return m_RoleLevel;
		case 3:
			return m_MilitaryLevel;
		case 4:
			return m_Points;
		case 5:
			return m_Rank;
		case 6:
			return m_BaseJob;
		case 7:
			return m_Sex;
		case 8:
			return m_HairStyle;
		case 9:
			return m_HairColor;
		default:
			return 0;
		}
	}
};
public class PVP_RANK_LIST : CMessage
{
/// <summary>
/// A ushort caps the count at 65535, which comfortably exceeds the 1000-slot array.
/// </summary>
public ushort m_Count;
/// <summary>
/// Allocates a 1000-element reference array on every construction. The slots stay null until each
/// PVP_RANK is assigned.
/// </summary>
public HeaderProto.PVP_RANK[] m_PVPRankList = new HeaderProto.PVP_RANK[1000];
public PVP_RANK_LIST()
{
}


	public override sMemberInfo[] GetDesc()
	{
		sMemberInfo[] lsMI = new sMemberInfo[2];
		lsMI[0].name="Count";
		lsMI[0].type=sMemberInfo.MIType.eUShort;
		lsMI[0].size=2;		//byte
		lsMI[0].count=0;
		lsMI[1].name="PVPRankList";
		lsMI[1].type=sMemberInfo.MIType.eMessage;
		lsMI[1].size=0;		//byte
		// A count of 1000 must stay in step with the array length above.
		lsMI[1].count=1000;

		return lsMI;
	}

	public override object GetMemberValue( int idx )
	{
		switch( idx )
		{
		case 0:
			return m_Count;
		case 1:
			return m_PVPRankList;
		default:
			return 0;
		}
	}
};
/// <summary>
/// Wrapper around a single int template id, used as the element type of SRobotPets.m_PetsInfo.
/// </summary>
public class SRobotPet : CMessage
{
public int m_TemplateId;
public SRobotPet()
{
}


	public override sMemberInfo[] GetDesc()
	{
		sMemberInfo[] lsMI = new sMemberInfo[1];
		lsMI[0].name="TemplateId";
		lsMI[0].type=sMemberInfo.MIType.eInt;
		lsMI[0].size=4;		//byte
		lsMI[0].count=0;

		return lsMI;
	}

	public override object GetMemberValue( int idx )
	{
		switch( idx )
		{
		case 0:
			return m_TemplateId;
		default:
			return 0;
		}
	}
};
public class SRobotPets : CMessage
{
public ushort m_PetCount;
/// <summary>
/// Four SRobotPet slots, each null until assigned. m_PetCount is a ushort and is not checked
/// against this length.
/// </summary>
public HeaderProto.SRobotPet[] m_PetsInfo = new HeaderProto.SRobotPet[4];
public int m_PetLevel;
public int m_PetUp;
public SRobotPets()
{
}


	public override sMemberInfo[] GetDesc()
	{
		// Four entries. PetLevel and PetUp come after the array, so their indexes are 2 and 3.
		sMemberInfo[] lsMI = new sMemberInfo[4];
		lsMI[0].name="PetCount";
		lsMI[0].type=sMemberInfo.MIType.eUShort;
		lsMI[0].size=2;		//byte
		lsMI[0].count=0;
		lsMI[1].name="PetsInfo";
		lsMI[1].type=sMemberInfo.MIType.eMessage;
		lsMI[1].size=0;		//byte
		lsMI[1].count=4;
		lsMI[2].name="PetLevel";
		lsMI[2].type=sMemberInfo.MIType.eInt;
		lsMI[2].size=4;		//byte
		lsMI[2].count=0;
		lsMI[3].name="PetUp";
		lsMI[3].type=sMemberInfo.MIType.eInt;
		lsMI[3].size=4;		//byte
		lsMI[3].count=0;

		return lsMI;
	}

	public override object GetMemberValue( int idx )
	{
		switch( idx )
		{
		case 0:
			return m_PetCount;
		case 1:
			return m_PetsInfo;
		case 2:
			return m_PetLevel;
		case 3:
			return m_PetUp;
		default:
			return 0;
		}
	}
};
/// <summary>
/// A single int template id, used as the element type of SRobosEquips.m_EquipInfo.
/// </summary>
public class SRobosEquip : CMessage
{
public int m_TemplateId;
public SRobosEquip()
{
}


	public override sMemberInfo[] GetDesc()
	{
		sMemberInfo[] lsMI = new sMemberInfo[1];
		lsMI[0].name="TemplateId";
		lsMI[0].type=sMemberInfo.MIType.eInt;
		lsMI[0].size=4;		//byte
		lsMI[0].count=0;

		return lsMI;
	}

	public override object GetMemberValue( int idx )
	{
		switch( idx )
		{
		case 0:
			return m_TemplateId;
		default:
			return 0;
		}
	}
};
public class SRobosEquips : CMessage
{
/// <summary>
/// A byte count (0 to 255) for an array fixed at 39 slots.
/// </summary>
public byte m_EquipCount;
/// <summary>
/// Thirty-nine SRobosEquip slots, each null until assigned. The count of 39 in GetDesc must match
/// this length.
/// </summary>
public HeaderProto.SRobosEquip[] m_EquipInfo = new HeaderProto.SRobosEquip[39];
public SRobosEquips()
{
}


	public override sMemberInfo[] GetDesc()
	{
		sMemberInfo[] lsMI = new sMemberInfo[2];
		lsMI[0].name="EquipCount";
		lsMI[0].type=sMemberInfo.MIType.eByte;
		lsMI[0].size=1;		//byte
		lsMI[0].count=0;
		lsMI[1].name="EquipInfo";
		lsMI[1].type=sMemberInfo.MIType.eMessage;
		lsMI[1].size=0;		//byte
		lsMI[1].count=39;

		return lsMI;
	}

	public override object GetMemberValue( int idx )
	{
		switch( idx )
		{
		case 0:
			return m_EquipCount;
		case 1:
			return m_EquipInfo;
		default:
			return 0;
		}
	}
};
/// <summary>
/// A single int template id, used as the element type of SRobotBuffs.m_BuffInfo.
/// </summary>
public class SRobotBuff : CMessage
{
public int m_TemplateId;
public SRobotBuff()
{
}


	public override sMemberInfo[] GetDesc()
	{
		sMemberInfo[] lsMI = new sMemberInfo[1];
		lsMI[0].name="TemplateId";
		lsMI[0].type=sMemberInfo.MIType.eInt;
		lsMI[0].size=4;		//byte
		lsMI[0].count=0;

		return lsMI;
	}

	public override object GetMemberValue( int idx )
	{
		switch( idx )
		{
		case 0:
			return m_TemplateId;
		default:
			return 0;
		}
	}
};
public class SRobotBuffs : CMessage
{
public byte m_BuffCount;
/// <summary>
/// Three SRobotBuff slots, each null until assigned. m_BuffCount is a byte held separately.
/// </summary>
public HeaderProto.SRobotBuff[] m_BuffInfo = new HeaderProto.SRobotBuff[3];
public SRobotBuffs()
{
}


	public override sMemberInfo[] GetDesc()
	{
		sMemberInfo[] lsMI = new sMemberInfo[2];
		lsMI[0].name="BuffCount";
		lsMI[0].type=sMemberInfo.MIType.eByte;
		lsMI[0].size=1;		//byte
		lsMI[0].count=0;
		lsMI[1].name="BuffInfo";
		lsMI[1].type=sMemberInfo.MIType.eMessage;
		lsMI[1].size=0;		//byte
		// A count of 3 mirrors the m_BuffInfo length.
		lsMI[1].count=3;

		return lsMI;
	}

	public override object GetMemberValue( int idx )
	{
		switch( idx )
		{
		case 0:
			return m_BuffCount;
		case 1:
			return m_BuffInfo;
		default:
			return 0;
		}
	}
};
public partial class SPVPRobot : CMessage
{
public ulong m_UID;
public ulong m_DGID;
/// <summary>
/// A 32-byte UTF-8 buffer, like the other name fields, so at most 10 three-byte characters fit.
/// </summary>
public byte[] m_Name = new byte[32];  /* utf8 name*/
public int m_Level;
public byte m_Job;
public int m_Quality;
public int m_Repute;
public int m_Militery;
public int m_Points;
public byte m_Sex;
public byte m_HairStyle;
public byte m_HairColor;
/// <summary>
/// The three nested lists are created eagerly, so a new SPVPRobot always starts with non-null
/// equipment, pet and buff containers whose own arrays hold null slots.
/// </summary>
public HeaderProto.SRobosEquips m_Equips = new HeaderProto.SRobosEquips();
public HeaderProto.SRobotPets m_Pets = new HeaderProto.SRobotPets();
public HeaderProto.SRobotBuffs m_Buffs = new HeaderProto.SRobotBuffs();
public SPVPRobot()
{
}
}
}
