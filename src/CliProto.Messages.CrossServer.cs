/*
 * Declares cross-server and game-server message types nested in CliProto, each a CMessage subclass
 * that describes its own members for generic handling. Top-level messages copy their public static
 * static_id into the inherited id when constructed. SCHAOS_CAMP_INFO and SCrossMatchInfo assign no
 * id and appear only as fields or array elements of other messages. GetDesc returns a newly built
 * sMemberInfo array giving each member's name, element type, element byte size and fixed array
 * length (0 for a single value), and in every class GetMemberValue(i) returns the member that
 * descriptor i names. That order is the descriptor order, which in several classes differs from
 * field declaration order, and any index past the last descriptor yields a boxed int 0.
 */
using UnityEngine;
using System;

public partial class CliProto
{
    public partial class GSPKG_LOAD_GSDATA_NTF : CMessage
    {
        /// <summary>
        /// Describes two members in index order: Count as a single 4-byte signed int and XmlData as
        /// a byte array whose declared length is 100000, so XmlData alone accounts for 1 × 100000 =
        /// 100000 bytes of declared size.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            // The entries are filled in place through array indexing, which works because
            // sMemberInfo is a value type: every element exists as soon as the array is allocated,
            // with each field at its default until assigned below.
            sMemberInfo[] userDesc = new sMemberInfo[2];
            userDesc[0].name = "Count";
            userDesc[0].type = sMemberInfo.MIType.eInt;
            userDesc[0].size = 4;
            // A count of 0 marks a single value rather than an array; a nonzero count, as on
            // XmlData, gives the fixed element count.
            userDesc[0].count = 0;
            userDesc[1].name = "XmlData";
            userDesc[1].type = sMemberInfo.MIType.eByte;
            userDesc[1].size = 1;
            userDesc[1].count = 100000;

            return userDesc;
        }

        /// <summary>
        /// Returns the member named by descriptor idx, boxed as object; an idx other than 0 or 1
        /// returns a boxed int 0 rather than throwing, so a caller checking only the numeric value
        /// cannot tell an out-of-range index from a zero member.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Count;
                case 1: return m_XmlData;
                default: return 0;
            }
        }
    }

    #region GSPKG_UPDATEGMLEVEL_NTF proto
    /// <summary>
    /// Carries a ulong DigitID and a one-byte GMLevel under message id 1246.
    /// </summary>
    public class GSPKG_UPDATEGMLEVEL_NTF : CMessage
    {
        public GSPKG_UPDATEGMLEVEL_NTF()
        {
            // Copies the static id into the inherited id field at construction, so each instance
            // is tagged 1246; because static_id is a mutable public static, reassigning it changes
            // only instances built afterwards.
            id = static_id;
        }
        public static System.UInt16 static_id = 1246;
        public ulong m_DigitID;
        public byte m_GMLevel;


        /// <summary>
        /// Sizes are element widths in bytes, 8 for the eUInt64 and 1 for the eByte, giving 9
        /// declared bytes for the two scalars.
        /// </summary>
        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] userDesc = new sMemberInfo[2];
            userDesc[0].name = "DigitID";
            userDesc[0].type = sMemberInfo.MIType.eUInt64;
            userDesc[0].size = 8;
            userDesc[0].count = 0;
            userDesc[1].name = "GMLevel";
            userDesc[1].type = sMemberInfo.MIType.eByte;
            userDesc[1].size = 1;
            userDesc[1].count = 0;

            return userDesc;
        }

        /// <summary>
        /// Boxing copies the scalar, so a caller holding the returned object sees the value as of
        /// the call, not later changes to m_DigitID or m_GMLevel.
        /// </summary>
        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_DigitID;
                case 1: return m_GMLevel;
                // The default is a boxed int, so unboxing it as (ulong), the way index 0 would be
                // read, throws InvalidCastException.
                default: return 0;
            }
        }

    }
    #endregion

    #region GSPKG_CHANGEROLENAME_REQ proto
    /// <summary>
    /// Request under id 1249 pairing a 64-bit DBID with a fixed-length NewRoleName byte buffer of
    /// LG_SIG_LEN elements.
    /// </summary>
    public class GSPKG_CHANGEROLENAME_REQ : CMessage
    {
        public GSPKG_CHANGEROLENAME_REQ()
        {
            id = static_id;
        }
        public static System.UInt16 static_id = 1249;
        public ulong m_DBID;
        /// <summary>
        /// The buffer length and the descriptor count below both come from LG_SIG_LEN, so they stay
        /// equal only while nothing assigns a differently sized array to this public field.
        /// </summary>
        public byte[] m_NewRoleName = new byte[LG_SIG_LEN];


        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] userDesc = new sMemberInfo[2];
            userDesc[0].name = "DBID";
            userDesc[0].type = sMemberInfo.MIType.eUInt64;
            userDesc[0].size = 8;
            userDesc[0].count = 0;
            userDesc[1].name = "NewRoleName";
            userDesc[1].type = sMemberInfo.MIType.eByte;
            userDesc[1].size = 1;
            userDesc[1].count = LG_SIG_LEN;

            return userDesc;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_DBID;
                // Returns the buffer itself, not a copy, so writes made through the returned
                // object land in this message's name bytes.
                case 1: return m_NewRoleName;
                default: return 0;
            }
        }

    }
    #endregion

    #region GSPKG_CHANGEROLENAME_ACK proto
    /// <summary>
    /// Acknowledgement under id 1250 that puts a signed 4-byte ErrCode ahead of the same DBID and
    /// name members the request carries.
    /// </summary>
    public class GSPKG_CHANGEROLENAME_ACK : CMessage
    {
        public GSPKG_CHANGEROLENAME_ACK()
        {
            id = static_id;
        }
        public static System.UInt16 static_id = 1250;
        public int m_ErrCode;
        public ulong m_DBID;
        public byte[] m_NewRoleName = new byte[LG_SIG_LEN];


        /// <summary>
        /// Descriptor order is ErrCode, DBID, NewRoleName, matching declaration order; the scalar
        /// sizes total 4 + 8 = 12 bytes before the LG_SIG_LEN-byte name.
        /// </summary>
        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] userDesc = new sMemberInfo[3];
            userDesc[0].name = "ErrCode";
            userDesc[0].type = sMemberInfo.MIType.eInt;
            userDesc[0].size = 4;
            userDesc[0].count = 0;
            userDesc[1].name = "DBID";
            userDesc[1].type = sMemberInfo.MIType.eUInt64;
            userDesc[1].size = 8;
            userDesc[1].count = 0;
            userDesc[2].name = "NewRoleName";
            userDesc[2].type = sMemberInfo.MIType.eByte;
            userDesc[2].size = 1;
            userDesc[2].count = LG_SIG_LEN;

            return userDesc;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_ErrCode;
                case 1: return m_DBID;
                case 2: return m_NewRoleName;
                default: return 0;
            }
        }

    }
    #endregion

    #region GSPKG_CHANGEROLENAME_NTF proto
    /// <summary>
    /// Notification under id 1251 with the same two members and descriptor layout as
    /// GSPKG_CHANGEROLENAME_REQ, differing from it only in message id.
    /// </summary>
    public class GSPKG_CHANGEROLENAME_NTF : CMessage
    {
        public GSPKG_CHANGEROLENAME_NTF()
        {
            id = static_id;
        }
        public static System.UInt16 static_id = 1251;
        public ulong m_DBID;
        public byte[] m_NewRoleName = new byte[LG_SIG_LEN];


        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] userDesc = new sMemberInfo[2];
            userDesc[0].name = "DBID";
            userDesc[0].type = sMemberInfo.MIType.eUInt64;
            userDesc[0].size = 8;
            userDesc[0].count = 0;
            userDesc[1].name = "NewRoleName";
            userDesc[1].type = sMemberInfo.MIType.eByte;
            userDesc[1].size = 1;
            userDesc[1].count = LG_SIG_LEN;

            return userDesc;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_DBID;
                case 1: return m_NewRoleName;
                default: return 0;
            }
        }

    }
    #endregion

    #region GSGT_GAMESERVER_TYPE_NTF proto
    /// <summary>
    /// Single-member message under id 1252 carrying a one-byte GSType.
    /// </summary>
    public class GSGT_GAMESERVER_TYPE_NTF : CMessage
    {
        public GSGT_GAMESERVER_TYPE_NTF()
        {
            id = static_id;
        }
        public static System.UInt16 static_id = 1252;
        public byte m_GSType;


        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] userDesc = new sMemberInfo[1];
            userDesc[0].name = "GSType";
            userDesc[0].type = sMemberInfo.MIType.eByte;
            userDesc[0].size = 1;
            userDesc[0].count = 0;

            return userDesc;
        }

        /// <summary>
        /// Only index 0 maps to a field; every other index, including 1, returns a boxed int 0.
        /// </summary>
        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_GSType;
                default: return 0;
            }
        }

    }
    #endregion

    #region GTGRS_QUERY_SCENE_REQ proto
    /// <summary>
    /// Request under id 1300 holding two 4-byte unsigned scene ids and two 8-byte unsigned values
    /// for the role and logout time.
    /// </summary>
    public class GTGRS_QUERY_SCENE_REQ : CMessage
    {
        public GTGRS_QUERY_SCENE_REQ()
        {
            id = static_id;
        }
        public static System.UInt16 static_id = 1300;
        public uint m_TemplateSceneID;
        public uint m_InstanceSceneID;
        public ulong m_RoleDBID;
        public ulong m_LogoutTime;


        /// <summary>
        /// The four declared sizes add to 4 + 4 + 8 + 8 = 24 bytes; none is an array, so every
        /// count is 0.
        /// </summary>
        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] userDesc = new sMemberInfo[4];
            userDesc[0].name = "TemplateSceneID";
            userDesc[0].type = sMemberInfo.MIType.eUInt;
            userDesc[0].size = 4;
            userDesc[0].count = 0;
            userDesc[1].name = "InstanceSceneID";
            userDesc[1].type = sMemberInfo.MIType.eUInt;
            userDesc[1].size = 4;
            userDesc[1].count = 0;
            userDesc[2].name = "RoleDBID";
            userDesc[2].type = sMemberInfo.MIType.eUInt64;
            userDesc[2].size = 8;
            userDesc[2].count = 0;
            userDesc[3].name = "LogoutTime";
            userDesc[3].type = sMemberInfo.MIType.eUInt64;
            userDesc[3].size = 8;
            userDesc[3].count = 0;

            return userDesc;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_TemplateSceneID;
                case 1: return m_InstanceSceneID;
                case 2: return m_RoleDBID;
                case 3: return m_LogoutTime;
                default: return 0;
            }
        }

    }
    #endregion

    #region GTGRS_QUERY_SCENE_ACK proto
    /// <summary>
    /// Acknowledgement under id 1301 with three unsigned 4-byte values and an embedded
    /// HeaderProto.SLMAccountInfo.
    /// </summary>
    public class GTGRS_QUERY_SCENE_ACK : CMessage
    {
        public GTGRS_QUERY_SCENE_ACK()
        {
            id = static_id;
        }
        public static System.UInt16 static_id = 1301;
        public uint m_Result;
        public uint m_ServerID;
        public uint m_SceneID;
        /// <summary>
        /// Initialised at declaration, so m_AccountInfo is set on every new instance, and
        /// GetMemberValue(3) hands back this same object by reference.
        /// </summary>
        public HeaderProto.SLMAccountInfo m_AccountInfo = new HeaderProto.SLMAccountInfo();


        override public sMemberInfo[] GetDesc()
        {
            sMemberInfo[] userDesc = new sMemberInfo[4];
            userDesc[0].name = "Result";
            userDesc[0].type = sMemberInfo.MIType.eUInt;
            userDesc[0].size = 4;
            userDesc[0].count = 0;
            userDesc[1].name = "ServerID";
            userDesc[1].type = sMemberInfo.MIType.eUInt;
            userDesc[1].size = 4;
            userDesc[1].count = 0;
            userDesc[2].name = "SceneID";
            userDesc[2].type = sMemberInfo.MIType.eUInt;
            userDesc[2].size = 4;
            userDesc[2].count = 0;
            userDesc[3].name = "AccountInfo";
            // eMessage entries record size 0 rather than a byte width, unlike every primitive
            // entry in this file.
            userDesc[3].type = sMemberInfo.MIType.eMessage;
            userDesc[3].size = 0;
            userDesc[3].count = 0;

            return userDesc;
        }

        override public object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Result;
                case 1: return m_ServerID;
                case 2: return m_SceneID;
                case 3: return m_AccountInfo;
                default: return 0;
            }
        }

    }
    #endregion

#region SCHAOS_CAMP_INFO proto
	/// <summary>
	/// Embedded record pairing an 8-byte unsigned RoleDBID with a 4-byte signed CampID; it is the
	/// element type of MS_CROSS_CHAOS_CAMP_NTF.m_CampInfos.
	/// </summary>
	public class SCHAOS_CAMP_INFO : CMessage
    {
/// <summary>
/// Leaves the inherited id untouched, unlike the top-level messages, so an instance's id is
/// whatever CMessage leaves it as.
/// </summary>
public SCHAOS_CAMP_INFO()
        {   
        }
     	public ulong m_RoleDBID;

     	public int m_CampID;



    	override public sMemberInfo[] GetDesc()
        {
    	sMemberInfo[] userDesc = new sMemberInfo[2];
		userDesc[0].name="RoleDBID";
		userDesc[0].type=sMemberInfo.MIType.eUInt64;
		userDesc[0].size=8;
		userDesc[0].count=0;
		userDesc[1].name="CampID";
		userDesc[1].type=sMemberInfo.MIType.eInt;
		userDesc[1].size=4;
		userDesc[1].count=0;

    	return userDesc;
        }

    	/// <summary>
    	/// Index 0 is RoleDBID and 1 is CampID, following the descriptor; anything else returns a
    	/// boxed int 0.
    	/// </summary>
    	override public object GetMemberValue(int idx)
	    {
	    	switch (idx)
	    	{
	    	 case 0: return m_RoleDBID; 
	    	 case 1: return m_CampID; 
	    	default: return 0;
	    	}
	    }
	}
	#endregion

#region SCrossMatchInfo proto
	/// <summary>
	/// Match descriptor embedded as m_CrossMatchInfo in the start, cancel, result, sync-team and
	/// PvP reward messages below; like SCHAOS_CAMP_INFO it assigns no message id.
	/// </summary>
	public class SCrossMatchInfo : CMessage
    {
public SCrossMatchInfo()
        {   
        // Allocates the name buffer here so its length matches the descriptor count of 256; each
        // new instance gets its own zero-filled buffer.
        this.m_ServerName=new byte[256];
        }
     	public byte m_Type;

     	public uint m_AreaID;

     	public uint m_GroupID;

     	public uint m_ServerID;

     	/// <summary>
     	/// Fixed 256-element buffer; replacing it with an array of another length leaves it out of
     	/// step with GetDesc, which always reports 256.
     	/// </summary>
     	public byte[] m_ServerName;

     	public int m_SceneID;

     	/// <summary>
     	/// TeamID is unsigned 64-bit here, whereas MS_CROSS_CHAOS_START_NTF carries a signed 4-byte
     	/// TeamID.
     	/// </summary>
     	public ulong m_TeamID;



    	/// <summary>
    	/// Seven entries in declaration order; declared sizes sum to 1 + 4 + 4 + 4 + 1 × 256 + 4 +
    	/// 8 = 281 bytes.
    	/// </summary>
    	override public sMemberInfo[] GetDesc()
        {
    	sMemberInfo[] userDesc = new sMemberInfo[7];
		userDesc[0].name="Type";
		userDesc[0].type=sMemberInfo.MIType.eByte;
		userDesc[0].size=1;
		userDesc[0].count=0;
		userDesc[1].name="AreaID";
		userDesc[1].type=sMemberInfo.MIType.eUInt;
		userDesc[1].size=4;
		userDesc[1].count=0;
		userDesc[2].name="GroupID";
		userDesc[2].type=sMemberInfo.MIType.eUInt;
		userDesc[2].size=4;
		userDesc[2].count=0;
		userDesc[3].name="ServerID";
		userDesc[3].type=sMemberInfo.MIType.eUInt;
		userDesc[3].size=4;
		userDesc[3].count=0;
		userDesc[4].name="ServerName";
		userDesc[4].type=sMemberInfo.MIType.eByte;
		userDesc[4].size=1;
		userDesc[4].count=256;
		userDesc[5].name="SceneID";
		userDesc[5].type=sMemberInfo.MIType.eInt;
		userDesc[5].size=4;
		userDesc[5].count=0;
		userDesc[6].name="TeamID";
		userDesc[6].type=sMemberInfo.MIType.eUInt64;
		userDesc[6].size=8;
		userDesc[6].count=0;

    	return userDesc;
        }

    	/// <summary>
    	/// Case 4 returns the name buffer by reference; the other cases return boxed copies of
    	/// scalars.
    	/// </summary>
    	override public object GetMemberValue(int idx)
	    {
	    	switch (idx)
	    	{
	    	 case 0: return m_Type; 
	    	 case 1: return m_AreaID; 
	    	 case 2: return m_GroupID; 
	    	 case 3: return m_ServerID; 
	    	 case 4: return m_ServerName; 
	    	 case 5: return m_SceneID; 
	    	 case 6: return m_TeamID; 
	    	default: return 0;
	    	}
	    }
	}
	#endregion

#region MS_CROSS_STARTMATCH_REQ proto
	/// <summary>
	/// Request under id 1400 carrying a match descriptor, a one-byte TeamRoleCount and a fixed
	/// 15-slot array of team-member entries.
	/// </summary>
	public class MS_CROSS_STARTMATCH_REQ : CMessage
    {
public MS_CROSS_STARTMATCH_REQ()
        {   
        this.id = static_id;
        // Allocates exactly 15 slots to agree with the descriptor count of 15; whether the slots
        // start empty depends on whether HeaderProto.SRoleRsServerInfo is a class or a struct.
        this.m_TeamRoleInfo=new HeaderProto.SRoleRsServerInfo[15];
        }
    	public static System.UInt16 static_id = 1400;
     	public byte m_TeamRoleCount;

     	public HeaderProto.SRoleRsServerInfo[] m_TeamRoleInfo;

     	/// <summary>
     	/// Created eagerly, so its 256-byte ServerName buffer also exists as soon as this request
     	/// is constructed.
     	/// </summary>
     	public CliProto.SCrossMatchInfo m_CrossMatchInfo = new CliProto.SCrossMatchInfo();



    	/// <summary>
    	/// Descriptor order differs from declaration order: CrossMatchInfo is index 0, then
    	/// TeamRoleCount, then TeamRoleInfo, and GetMemberValue follows this descriptor order.
    	/// </summary>
    	override public sMemberInfo[] GetDesc()
        {
    	sMemberInfo[] userDesc = new sMemberInfo[3];
		userDesc[0].name="CrossMatchInfo";
		userDesc[0].type=sMemberInfo.MIType.eMessage;
		userDesc[0].size=0;
		userDesc[0].count=0;
		userDesc[1].name="TeamRoleCount";
		userDesc[1].type=sMemberInfo.MIType.eByte;
		userDesc[1].size=1;
		userDesc[1].count=0;
		userDesc[2].name="TeamRoleInfo";
		userDesc[2].type=sMemberInfo.MIType.eMessage;
		userDesc[2].size=0;
		// An eMessage entry with a nonzero count describes a fixed array of nested records, here
		// 15.
		userDesc[2].count=15;

    	return userDesc;
        }

    	override public object GetMemberValue(int idx)
	    {
	    	switch (idx)
	    	{
	    	 case 0: return m_CrossMatchInfo; 
	    	 case 1: return m_TeamRoleCount; 
	    	 case 2: return m_TeamRoleInfo; 
	    	default: return 0;
	    	}
	    }
	}
	#endregion

#region MS_CROSS_STARTMATCH_NTF proto
	/// <summary>
	/// Notification under id 1401 pairing a role id with the match descriptor.
	/// </summary>
	public class MS_CROSS_STARTMATCH_NTF : CMessage
    {
public MS_CROSS_STARTMATCH_NTF()
        {   
        this.id = static_id;
        }
    	public static System.UInt16 static_id = 1401;
     	public ulong m_RoleDBID;

     	/// <summary>
     	/// Each notice gets its own SCrossMatchInfo, and through it its own 256-byte ServerName
     	/// buffer.
     	/// </summary>
     	public CliProto.SCrossMatchInfo m_CrossMatchInfo = new CliProto.SCrossMatchInfo();



    	override public sMemberInfo[] GetDesc()
        {
    	sMemberInfo[] userDesc = new sMemberInfo[2];
		userDesc[0].name="RoleDBID";
		userDesc[0].type=sMemberInfo.MIType.eUInt64;
		userDesc[0].size=8;
		userDesc[0].count=0;
		userDesc[1].name="CrossMatchInfo";
		userDesc[1].type=sMemberInfo.MIType.eMessage;
		userDesc[1].size=0;
		userDesc[1].count=0;

    	return userDesc;
        }

    	override public object GetMemberValue(int idx)
	    {
	    	switch (idx)
	    	{
	    	 case 0: return m_RoleDBID; 
	    	 case 1: return m_CrossMatchInfo; 
	    	default: return 0;
	    	}
	    }
	}
	#endregion

#region MS_CROSS_CANCELMATCH_REQ proto
	/// <summary>
	/// Request under id 1402 naming the cancelling role together with the match descriptor.
	/// </summary>
	public class MS_CROSS_CANCELMATCH_REQ : CMessage
    {
public MS_CROSS_CANCELMATCH_REQ()
        {   
        this.id = static_id;
        }
    	public static System.UInt16 static_id = 1402;
     	public ulong m_CancelRoleDBID;

     	public CliProto.SCrossMatchInfo m_CrossMatchInfo = new CliProto.SCrossMatchInfo();



    	/// <summary>
    	/// CrossMatchInfo is listed first and CancelRoleDBID second, even though CancelRoleDBID is
    	/// declared first.
    	/// </summary>
    	override public sMemberInfo[] GetDesc()
        {
    	sMemberInfo[] userDesc = new sMemberInfo[2];
		userDesc[0].name="CrossMatchInfo";
		userDesc[0].type=sMemberInfo.MIType.eMessage;
		userDesc[0].size=0;
		userDesc[0].count=0;
		userDesc[1].name="CancelRoleDBID";
		userDesc[1].type=sMemberInfo.MIType.eUInt64;
		userDesc[1].size=8;
		userDesc[1].count=0;

    	return userDesc;
        }

    	override public object GetMemberValue(int idx)
	    {
	    	switch (idx)
	    	{
	    	 case 0: return m_CrossMatchInfo; 
	    	 case 1: return m_CancelRoleDBID; 
	    	default: return 0;
	    	}
	    }
	}
	#endregion

#region MS_CROSS_CANCELMATCH_NTF proto
	/// <summary>
	/// Cancellation notice under id 1403 that adds a RoleDBID to the request's two members.
	/// </summary>
	public class MS_CROSS_CANCELMATCH_NTF : CMessage
    {
public MS_CROSS_CANCELMATCH_NTF()
        {   
        this.id = static_id;
        }
    	public static System.UInt16 static_id = 1403;
     	public ulong m_RoleDBID;

     	public CliProto.SCrossMatchInfo m_CrossMatchInfo = new CliProto.SCrossMatchInfo();

     	public ulong m_CancelRoleDBID;



    	/// <summary>
    	/// Order here is RoleDBID, CrossMatchInfo, CancelRoleDBID, which differs from
    	/// MS_CROSS_CANCELMATCH_REQ, where CrossMatchInfo comes first.
    	/// </summary>
    	override public sMemberInfo[] GetDesc()
        {
    	sMemberInfo[] userDesc = new sMemberInfo[3];
		userDesc[0].name="RoleDBID";
		userDesc[0].type=sMemberInfo.MIType.eUInt64;
		userDesc[0].size=8;
		userDesc[0].count=0;
		userDesc[1].name="CrossMatchInfo";
		userDesc[1].type=sMemberInfo.MIType.eMessage;
		userDesc[1].size=0;
		userDesc[1].count=0;
		userDesc[2].name="CancelRoleDBID";
		userDesc[2].type=sMemberInfo.MIType.eUInt64;
		userDesc[2].size=8;
		userDesc[2].count=0;

    	return userDesc;
        }

    	override public object GetMemberValue(int idx)
	    {
	    	switch (idx)
	    	{
	    	 case 0: return m_RoleDBID; 
	    	 case 1: return m_CrossMatchInfo; 
	    	 case 2: return m_CancelRoleDBID; 
	    	default: return 0;
	    	}
	    }
	}
	#endregion

#region MS_CROSS_MATCHRESULT_NTF proto
	/// <summary>
	/// Match result under id 1404 describing two sides, each with an 8-byte camp id, a one-byte
	/// count and two 15-slot arrays.
	/// </summary>
	public class MS_CROSS_MATCHRESULT_NTF : CMessage
    {
public MS_CROSS_MATCHRESULT_NTF()
        {   
        this.id = static_id;
        // All four arrays are sized 15 to agree with the descriptor counts at indices 5, 6, 9 and
        // 10, so resizing one here means changing the matching count in GetDesc with it.
        this.m_OurCamps=new HeaderProto.SRoleRsServerInfo[15];
        this.m_OurServerInfo=new HeaderProto.SCrossServerInfo[15];
        this.m_EnemyCamps=new HeaderProto.SRoleRsServerInfo[15];
        this.m_EnemyServerInfo=new HeaderProto.SCrossServerInfo[15];
        }
    	public static System.UInt16 static_id = 1404;
     	public ulong m_RoleDBID;

     	public int m_Result;

     	public CliProto.SCrossMatchInfo m_CrossMatchInfo = new CliProto.SCrossMatchInfo();

     	public ulong m_OurCampID;

     	public byte m_OurCount;

     	public HeaderProto.SRoleRsServerInfo[] m_OurCamps;

     	public HeaderProto.SCrossServerInfo[] m_OurServerInfo;

     	public ulong m_EnemyCampID;

     	public byte m_EnemyCount;

     	public HeaderProto.SRoleRsServerInfo[] m_EnemyCamps;

     	public HeaderProto.SCrossServerInfo[] m_EnemyServerInfo;



    	/// <summary>
    	/// Eleven entries in declaration order; the Our group fills indices 3 to 6 and the Enemy
    	/// group 7 to 10, each laid out as camp id, count, camps array, server-info array.
    	/// </summary>
    	override public sMemberInfo[] GetDesc()
        {
    	sMemberInfo[] userDesc = new sMemberInfo[11];
		userDesc[0].name="RoleDBID";
		userDesc[0].type=sMemberInfo.MIType.eUInt64;
		userDesc[0].size=8;
		userDesc[0].count=0;
		userDesc[1].name="Result";
		userDesc[1].type=sMemberInfo.MIType.eInt;
		userDesc[1].size=4;
		userDesc[1].count=0;
		userDesc[2].name="CrossMatchInfo";
		userDesc[2].type=sMemberInfo.MIType.eMessage;
		userDesc[2].size=0;
		userDesc[2].count=0;
		userDesc[3].name="OurCampID";
		userDesc[3].type=sMemberInfo.MIType.eUInt64;
		userDesc[3].size=8;
		userDesc[3].count=0;
		userDesc[4].name="OurCount";
		userDesc[4].type=sMemberInfo.MIType.eByte;
		userDesc[4].size=1;
		userDesc[4].count=0;
		userDesc[5].name="OurCamps";
		userDesc[5].type=sMemberInfo.MIType.eMessage;
		userDesc[5].size=0;
		userDesc[5].count=15;
		userDesc[6].name="OurServerInfo";
		userDesc[6].type=sMemberInfo.MIType.eMessage;
		userDesc[6].size=0;
		userDesc[6].count=15;
		userDesc[7].name="EnemyCampID";
		userDesc[7].type=sMemberInfo.MIType.eUInt64;
		userDesc[7].size=8;
		userDesc[7].count=0;
		userDesc[8].name="EnemyCount";
		userDesc[8].type=sMemberInfo.MIType.eByte;
		userDesc[8].size=1;
		userDesc[8].count=0;
		userDesc[9].name="EnemyCamps";
		userDesc[9].type=sMemberInfo.MIType.eMessage;
		userDesc[9].size=0;
		userDesc[9].count=15;
		userDesc[10].name="EnemyServerInfo";
		userDesc[10].type=sMemberInfo.MIType.eMessage;
		userDesc[10].size=0;
		userDesc[10].count=15;

    	return userDesc;
        }

    	/// <summary>
    	/// Each index returns the member at the same position in GetDesc; the array members at 5,
    	/// 6, 9 and 10 come back as the live arrays.
    	/// </summary>
    	override public object GetMemberValue(int idx)
	    {
	    	switch (idx)
	    	{
	    	 case 0: return m_RoleDBID; 
	    	 case 1: return m_Result; 
	    	 case 2: return m_CrossMatchInfo; 
	    	 case 3: return m_OurCampID; 
	    	 case 4: return m_OurCount; 
	    	 case 5: return m_OurCamps; 
	    	 case 6: return m_OurServerInfo; 
	    	 case 7: return m_EnemyCampID; 
	    	 case 8: return m_EnemyCount; 
	    	 case 9: return m_EnemyCamps; 
	    	 case 10: return m_EnemyServerInfo; 
	    	default: return 0;
	    	}
	    }
	}
	#endregion

#region MS_CROSS_SYNCTEAM_NTF proto
	/// <summary>
	/// Team sync notice under id 1405 with a status byte, a role count byte and a fixed table of 15
	/// role ids.
	/// </summary>
	public class MS_CROSS_SYNCTEAM_NTF : CMessage
    {
public MS_CROSS_SYNCTEAM_NTF()
        {   
        this.id = static_id;
        // 15 slots of 8 bytes each, matching the descriptor's size 8 × count 15 = 120 declared
        // bytes; ulong elements start at 0.
        this.m_TeamRoleDBID=new ulong[15];
        }
    	public static System.UInt16 static_id = 1405;
     	public byte m_TeamStatus;

     	public byte m_TeamRoleCount;

     	public ulong[] m_TeamRoleDBID;

     	public CliProto.SCrossMatchInfo m_CrossMatchInfo = new CliProto.SCrossMatchInfo();



    	/// <summary>
    	/// CrossMatchInfo is descriptor index 0 although it is declared last.
    	/// </summary>
    	override public sMemberInfo[] GetDesc()
        {
    	sMemberInfo[] userDesc = new sMemberInfo[4];
		userDesc[0].name="CrossMatchInfo";
		userDesc[0].type=sMemberInfo.MIType.eMessage;
		userDesc[0].size=0;
		userDesc[0].count=0;
		userDesc[1].name="TeamStatus";
		userDesc[1].type=sMemberInfo.MIType.eByte;
		userDesc[1].size=1;
		userDesc[1].count=0;
		userDesc[2].name="TeamRoleCount";
		userDesc[2].type=sMemberInfo.MIType.eByte;
		userDesc[2].size=1;
		userDesc[2].count=0;
		userDesc[3].name="TeamRoleDBID";
		userDesc[3].type=sMemberInfo.MIType.eUInt64;
		userDesc[3].size=8;
		userDesc[3].count=15;

    	return userDesc;
        }

    	override public object GetMemberValue(int idx)
	    {
	    	switch (idx)
	    	{
	    	 case 0: return m_CrossMatchInfo; 
	    	 case 1: return m_TeamStatus; 
	    	 case 2: return m_TeamRoleCount; 
	    	 case 3: return m_TeamRoleDBID; 
	    	default: return 0;
	    	}
	    }
	}
	#endregion

#region MS_CROSS_ROLE_RANK_REQ proto
	/// <summary>
	/// Rank request under id 1406 wrapping a single nested HeaderProto.SRankRoleReq.
	/// </summary>
	public class MS_CROSS_ROLE_RANK_REQ : CMessage
    {
public MS_CROSS_ROLE_RANK_REQ()
        {   
        this.id = static_id;
        }
    	public static System.UInt16 static_id = 1406;
     	public HeaderProto.SRankRoleReq m_Req = new HeaderProto.SRankRoleReq();



    	override public sMemberInfo[] GetDesc()
        {
    	sMemberInfo[] userDesc = new sMemberInfo[1];
		userDesc[0].name="Req";
		userDesc[0].type=sMemberInfo.MIType.eMessage;
		userDesc[0].size=0;
		userDesc[0].count=0;

    	return userDesc;
        }

    	/// <summary>
    	/// Only index 0 is valid, and the nested request is returned by reference, so edits made
    	/// through it change this message.
    	/// </summary>
    	override public object GetMemberValue(int idx)
	    {
	    	switch (idx)
	    	{
	    	 case 0: return m_Req; 
	    	default: return 0;
	    	}
	    }
	}
	#endregion

#region MS_CROSS_ROLE_RANK_ACK proto
	/// <summary>
	/// Rank reply under id 1407 wrapping a single nested HeaderProto.SRankRoleAck.
	/// </summary>
	public class MS_CROSS_ROLE_RANK_ACK : CMessage
    {
public MS_CROSS_ROLE_RANK_ACK()
        {   
        this.id = static_id;
        }
    	public static System.UInt16 static_id = 1407;
     	public HeaderProto.SRankRoleAck m_Ack = new HeaderProto.SRankRoleAck();



    	override public sMemberInfo[] GetDesc()
        {
    	sMemberInfo[] userDesc = new sMemberInfo[1];
		userDesc[0].name="Ack";
		userDesc[0].type=sMemberInfo.MIType.eMessage;
		userDesc[0].size=0;
		userDesc[0].count=0;

    	return userDesc;
        }

    	override public object GetMemberValue(int idx)
	    {
	    	switch (idx)
	    	{
	    	 case 0: return m_Ack; 
	    	default: return 0;
	    	}
	    }
	}
	#endregion

#region MS_CROSS_GUILD_RANK_ACK proto
	/// <summary>
	/// Guild rank reply under id 1413, which sits out of numeric sequence between 1407 and 1408 in
	/// this file; it wraps one HeaderProto.SRankGuildAck.
	/// </summary>
	public class MS_CROSS_GUILD_RANK_ACK : CMessage
    {
public MS_CROSS_GUILD_RANK_ACK()
        {   
        this.id = static_id;
        }
    	public static System.UInt16 static_id = 1413;
     	public HeaderProto.SRankGuildAck m_Ack = new HeaderProto.SRankGuildAck();



    	override public sMemberInfo[] GetDesc()
        {
    	sMemberInfo[] userDesc = new sMemberInfo[1];
		userDesc[0].name="Ack";
		userDesc[0].type=sMemberInfo.MIType.eMessage;
		userDesc[0].size=0;
		userDesc[0].count=0;

    	return userDesc;
        }

    	override public object GetMemberValue(int idx)
	    {
	    	switch (idx)
	    	{
	    	 case 0: return m_Ack; 
	    	default: return 0;
	    	}
	    }
	}
	#endregion

#region MS_CROSS_CHAOS_START_NTF proto
	/// <summary>
	/// Chaos start notice under id 1408 with a role id, a signed result, a signed team id, two
	/// unsigned scene ids and an 8-byte StopTime.
	/// </summary>
	public class MS_CROSS_CHAOS_START_NTF : CMessage
    {
public MS_CROSS_CHAOS_START_NTF()
        {   
        this.id = static_id;
        }
    	public static System.UInt16 static_id = 1408;
     	public ulong m_RoleDBID;

     	public int m_Result;

     	public int m_TeamID;

     	public uint m_SceneID;

     	public uint m_SceneTemplateID;

     	public ulong m_StopTime;



    	/// <summary>
    	/// Declared sizes total 8 + 4 + 4 + 4 + 4 + 8 = 32 bytes across six scalars, listed in
    	/// declaration order.
    	/// </summary>
    	override public sMemberInfo[] GetDesc()
        {
    	sMemberInfo[] userDesc = new sMemberInfo[6];
		userDesc[0].name="RoleDBID";
		userDesc[0].type=sMemberInfo.MIType.eUInt64;
		userDesc[0].size=8;
		userDesc[0].count=0;
		userDesc[1].name="Result";
		userDesc[1].type=sMemberInfo.MIType.eInt;
		userDesc[1].size=4;
		userDesc[1].count=0;
		userDesc[2].name="TeamID";
		userDesc[2].type=sMemberInfo.MIType.eInt;
		userDesc[2].size=4;
		userDesc[2].count=0;
		userDesc[3].name="SceneID";
		userDesc[3].type=sMemberInfo.MIType.eUInt;
		userDesc[3].size=4;
		userDesc[3].count=0;
		userDesc[4].name="SceneTemplateID";
		userDesc[4].type=sMemberInfo.MIType.eUInt;
		userDesc[4].size=4;
		userDesc[4].count=0;
		userDesc[5].name="StopTime";
		userDesc[5].type=sMemberInfo.MIType.eUInt64;
		userDesc[5].size=8;
		userDesc[5].count=0;

    	return userDesc;
        }

    	override public object GetMemberValue(int idx)
	    {
	    	switch (idx)
	    	{
	    	 case 0: return m_RoleDBID; 
	    	 case 1: return m_Result; 
	    	 case 2: return m_TeamID; 
	    	 case 3: return m_SceneID; 
	    	 case 4: return m_SceneTemplateID; 
	    	 case 5: return m_StopTime; 
	    	default: return 0;
	    	}
	    }
	}
	#endregion

#region MS_CROSS_CHAOS_CAMP_NTF proto
	/// <summary>
	/// Chaos camp notice under id 1409 carrying a role id, a type, a count and a 50-slot array of
	/// SCHAOS_CAMP_INFO records.
	/// </summary>
	public class MS_CROSS_CHAOS_CAMP_NTF : CMessage
    {
public MS_CROSS_CHAOS_CAMP_NTF()
        {   
        this.id = static_id;
        // SCHAOS_CAMP_INFO is a class, so this allocates 50 null references, not 50 records; each
        // slot needs its own SCHAOS_CAMP_INFO instance before its fields can be set.
        this.m_CampInfos=new CliProto.SCHAOS_CAMP_INFO[50];
        }
    	public static System.UInt16 static_id = 1409;
     	public ulong m_RoleDBID;

     	public int m_Type;

     	public int m_Count;

     	public CliProto.SCHAOS_CAMP_INFO[] m_CampInfos;



    	override public sMemberInfo[] GetDesc()
        {
    	sMemberInfo[] userDesc = new sMemberInfo[4];
		userDesc[0].name="RoleDBID";
		userDesc[0].type=sMemberInfo.MIType.eUInt64;
		userDesc[0].size=8;
		userDesc[0].count=0;
		userDesc[1].name="Type";
		userDesc[1].type=sMemberInfo.MIType.eInt;
		userDesc[1].size=4;
		userDesc[1].count=0;
		userDesc[2].name="Count";
		userDesc[2].type=sMemberInfo.MIType.eInt;
		userDesc[2].size=4;
		userDesc[2].count=0;
		userDesc[3].name="CampInfos";
		userDesc[3].type=sMemberInfo.MIType.eMessage;
		userDesc[3].size=0;
		// Count 50 mirrors the array length allocated in the constructor.
		userDesc[3].count=50;

    	return userDesc;
        }

    	/// <summary>
    	/// Index 3 returns the array itself, including any slots still null.
    	/// </summary>
    	override public object GetMemberValue(int idx)
	    {
	    	switch (idx)
	    	{
	    	 case 0: return m_RoleDBID; 
	    	 case 1: return m_Type; 
	    	 case 2: return m_Count; 
	    	 case 3: return m_CampInfos; 
	    	default: return 0;
	    	}
	    }
	}
	#endregion

#region MS_CROSS_SEND_MAIL_REQ proto
	/// <summary>
	/// Mail request under id 1410 with sender and receiver ids, a signed type, a nested mail detail
	/// and nested GM info.
	/// </summary>
	public class MS_CROSS_SEND_MAIL_REQ : CMessage
    {
public MS_CROSS_SEND_MAIL_REQ()
        {   
        this.id = static_id;
        }
    	public static System.UInt16 static_id = 1410;
     	public ulong m_RoleDBID;

     	public ulong m_ReceiverDBID;

     	public int m_Type;

     	/// <summary>
     	/// Both nested members are created at declaration, so GetMemberValue(2) and
     	/// GetMemberValue(4) return objects on a new instance.
     	/// </summary>
     	public HeaderProto.SMailDetail m_MailInfo = new HeaderProto.SMailDetail();

     	public HeaderProto.SGMInfo m_GMInfo = new HeaderProto.SGMInfo();



    	/// <summary>
    	/// MailInfo sits at index 2 and Type at 3, the reverse of their declaration order.
    	/// </summary>
    	override public sMemberInfo[] GetDesc()
        {
    	sMemberInfo[] userDesc = new sMemberInfo[5];
		userDesc[0].name="RoleDBID";
		userDesc[0].type=sMemberInfo.MIType.eUInt64;
		userDesc[0].size=8;
		userDesc[0].count=0;
		userDesc[1].name="ReceiverDBID";
		userDesc[1].type=sMemberInfo.MIType.eUInt64;
		userDesc[1].size=8;
		userDesc[1].count=0;
		userDesc[2].name="MailInfo";
		userDesc[2].type=sMemberInfo.MIType.eMessage;
		userDesc[2].size=0;
		userDesc[2].count=0;
		userDesc[3].name="Type";
		userDesc[3].type=sMemberInfo.MIType.eInt;
		userDesc[3].size=4;
		userDesc[3].count=0;
		userDesc[4].name="GMInfo";
		userDesc[4].type=sMemberInfo.MIType.eMessage;
		userDesc[4].size=0;
		userDesc[4].count=0;

    	return userDesc;
        }

    	override public object GetMemberValue(int idx)
	    {
	    	switch (idx)
	    	{
	    	 case 0: return m_RoleDBID; 
	    	 case 1: return m_ReceiverDBID; 
	    	 case 2: return m_MailInfo; 
	    	 case 3: return m_Type; 
	    	 case 4: return m_GMInfo; 
	    	default: return 0;
	    	}
	    }
	}
	#endregion

#region MS_CROSS_PVPINFO_REQ proto
	/// <summary>
	/// PvP info query under id 1411 with a role id and a one-byte type.
	/// </summary>
	public class MS_CROSS_PVPINFO_REQ : CMessage
    {
public MS_CROSS_PVPINFO_REQ()
        {   
        this.id = static_id;
        }
    	public static System.UInt16 static_id = 1411;
     	public ulong m_RoleDBID;

     	public byte m_Type;



    	override public sMemberInfo[] GetDesc()
        {
    	sMemberInfo[] userDesc = new sMemberInfo[2];
		userDesc[0].name="RoleDBID";
		userDesc[0].type=sMemberInfo.MIType.eUInt64;
		userDesc[0].size=8;
		userDesc[0].count=0;
		userDesc[1].name="Type";
		userDesc[1].type=sMemberInfo.MIType.eByte;
		userDesc[1].size=1;
		userDesc[1].count=0;

    	return userDesc;
        }

    	override public object GetMemberValue(int idx)
	    {
	    	switch (idx)
	    	{
	    	 case 0: return m_RoleDBID; 
	    	 case 1: return m_Type; 
	    	default: return 0;
	    	}
	    }
	}
	#endregion

#region MS_CROSS_PVPINFO_ACK proto
	/// <summary>
	/// PvP info reply under id 1412 carrying one each of HeaderProto.S3V3RoleInfo, S1V1RoleInfo and
	/// S15V15RoleInfo.
	/// </summary>
	public class MS_CROSS_PVPINFO_ACK : CMessage
    {
public MS_CROSS_PVPINFO_ACK()
        {   
        this.id = static_id;
        }
    	public static System.UInt16 static_id = 1412;
     	public ulong m_RoleDBID;

     	public byte m_Type;

     	/// <summary>
     	/// All three nested records are created here, so every reply describes and returns all
     	/// three regardless of m_Type.
     	/// </summary>
     	public HeaderProto.S3V3RoleInfo m_VS33Info = new HeaderProto.S3V3RoleInfo();

     	public HeaderProto.S1V1RoleInfo m_VS11Info = new HeaderProto.S1V1RoleInfo();

     	public HeaderProto.S15V15RoleInfo m_VS1515Info = new HeaderProto.S15V15RoleInfo();



    	override public sMemberInfo[] GetDesc()
        {
    	sMemberInfo[] userDesc = new sMemberInfo[5];
		userDesc[0].name="RoleDBID";
		userDesc[0].type=sMemberInfo.MIType.eUInt64;
		userDesc[0].size=8;
		userDesc[0].count=0;
		userDesc[1].name="Type";
		userDesc[1].type=sMemberInfo.MIType.eByte;
		userDesc[1].size=1;
		userDesc[1].count=0;
		userDesc[2].name="VS33Info";
		userDesc[2].type=sMemberInfo.MIType.eMessage;
		userDesc[2].size=0;
		userDesc[2].count=0;
		userDesc[3].name="VS11Info";
		userDesc[3].type=sMemberInfo.MIType.eMessage;
		userDesc[3].size=0;
		userDesc[3].count=0;
		userDesc[4].name="VS1515Info";
		userDesc[4].type=sMemberInfo.MIType.eMessage;
		userDesc[4].size=0;
		userDesc[4].count=0;

    	return userDesc;
        }

    	override public object GetMemberValue(int idx)
	    {
	    	switch (idx)
	    	{
	    	 case 0: return m_RoleDBID; 
	    	 case 1: return m_Type; 
	    	 case 2: return m_VS33Info; 
	    	 case 3: return m_VS11Info; 
	    	 case 4: return m_VS1515Info; 
	    	default: return 0;
	    	}
	    }
	}
	#endregion

#region MS_CROSS_PVP_REWARDS_NTF proto
	/// <summary>
	/// PvP reward notice under id 1414 with role and guild ids, a one-byte rank type, signed index
	/// and rank, and the match descriptor.
	/// </summary>
	public class MS_CROSS_PVP_REWARDS_NTF : CMessage
    {
public MS_CROSS_PVP_REWARDS_NTF()
        {   
        this.id = static_id;
        }
    	public static System.UInt16 static_id = 1414;
     	public ulong m_RoleDBID;

     	public ulong m_GuildDBID;

     	public byte m_RankType;

     	public int m_Index;

     	public int m_Rank;

     	public CliProto.SCrossMatchInfo m_CrossMatchInfo = new CliProto.SCrossMatchInfo();



    	/// <summary>
    	/// CrossMatchInfo is moved to index 0; the remaining five follow declaration order.
    	/// </summary>
    	override public sMemberInfo[] GetDesc()
        {
    	sMemberInfo[] userDesc = new sMemberInfo[6];
		userDesc[0].name="CrossMatchInfo";
		userDesc[0].type=sMemberInfo.MIType.eMessage;
		userDesc[0].size=0;
		userDesc[0].count=0;
		userDesc[1].name="RoleDBID";
		userDesc[1].type=sMemberInfo.MIType.eUInt64;
		userDesc[1].size=8;
		userDesc[1].count=0;
		userDesc[2].name="GuildDBID";
		userDesc[2].type=sMemberInfo.MIType.eUInt64;
		userDesc[2].size=8;
		userDesc[2].count=0;
		userDesc[3].name="RankType";
		userDesc[3].type=sMemberInfo.MIType.eByte;
		userDesc[3].size=1;
		userDesc[3].count=0;
		userDesc[4].name="Index";
		userDesc[4].type=sMemberInfo.MIType.eInt;
		userDesc[4].size=4;
		userDesc[4].count=0;
		userDesc[5].name="Rank";
		userDesc[5].type=sMemberInfo.MIType.eInt;
		userDesc[5].size=4;
		userDesc[5].count=0;

    	return userDesc;
        }

    	override public object GetMemberValue(int idx)
	    {
	    	switch (idx)
	    	{
	    	 case 0: return m_CrossMatchInfo; 
	    	 case 1: return m_RoleDBID; 
	    	 case 2: return m_GuildDBID; 
	    	 case 3: return m_RankType; 
	    	 case 4: return m_Index; 
	    	 case 5: return m_Rank; 
	    	default: return 0;
	    	}
	    }
	}
	#endregion

#region SC_CROSS_PVPRESULT_NTF proto
	public partial class SC_CROSS_PVPRESULT_NTF : CMessage
    {
     	/// <summary>
     	/// One-byte type and result, then a signed 4-byte m_Point and an unsigned 4-byte m_Rank.
     	/// </summary>
     	public byte m_Type;

     	public byte m_Result;

     	public int m_Point;

     	public uint m_Rank;
}
	#endregion
	}
