/*
 * Defines the network messages for job changes, role refresh, recommendations, the star chart, pet
 * drugs and the trading market, each a CMessage subclass nested in CliProto. Every class copies
 * its own static_id into id in its constructor. Most also describe their payload through GetDesc,
 * an ordered array of name, type, byte size and element count entries, paired with GetMemberValue,
 * which returns the field at the same position boxed as object. Position i in GetDesc and case i
 * in GetMemberValue must name the same field, so adding, removing or reordering a field means
 * editing both in step. Nested payloads are typed eMessage with size 0 and returned as the
 * HeaderProto object itself; the few classes that override neither method fall back on what
 * CMessage provides.
 */
using System;


public partial class CliProto
{
    /*---------------------------------------------------------------------------*/
    //changejob
    /*---------------------------------------------------------------------------*/
    public partial class CS_JOBCHANGE_REQ : CMessage
    {
        /// <summary>
        /// Copies the class-wide static_id into the instance id. The value is read at construction,
        /// so a later change to static_id affects only messages created afterwards, never ones
        /// already built.
        /// </summary>
        public CS_JOBCHANGE_REQ()
        {
            id = static_id;
        }

        /// <summary>
        /// Message number 6500 opens the job-change block, which runs through 6505 below. It is a
        /// mutable public static rather than a const, so it can be reassigned at run time.
        /// </summary>
        public static ushort static_id = 6500;

        /// <summary>
        /// Builds a fresh descriptor array on every call, listing FromJob then ToJob as 4-byte ints
        /// with count 0, the value used throughout for single scalars rather than arrays. Each
        /// element is written in place right after the array is created, with no per-element
        /// construction, so sMemberInfo behaves as a value type here.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[2];
            temp[0].name = "FromJob";
            temp[0].type = sMemberInfo.MIType.eInt;
            temp[0].size = 4;
            temp[0].count = 0;

            temp[1].name = "ToJob";
            temp[1].type = sMemberInfo.MIType.eInt;
            temp[1].size = 4;
            temp[1].count = 0;

            return temp;
        }

        /// <summary>
        /// Maps a descriptor position to its value: 0 gives m_FromJob and 1 gives m_ToJob, boxed as
        /// object. Any other index, negative ones included, falls to default and yields a boxed int
        /// 0 rather than throwing.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return m_FromJob;
                case 1: 
                    return m_ToJob;
                default: 
                    return 0;
            }
        }
    };

    /// <summary>
    /// Server notice carrying the job-change outcome as five ints, described in the same order they
    /// are declared.
    /// </summary>
    public class SC_JOBCHANGE_NTF : CMessage
    {
        public int m_FromJob;        //源职业
        public int m_ToJob;        //目标职业
        /// <summary>
        /// m_Enable, m_ItemID and m_ItemCount travel as plain ints; this class attaches no meaning
        /// or range checks to them.
        /// </summary>
        public int m_Enable;
        public int m_ItemID;
        public int m_ItemCount;

        public SC_JOBCHANGE_NTF()
        {
            id = static_id;
        }

        public static ushort static_id = 6501;

        /// <summary>
        /// Five entries, each a 4-byte int with count 0, so the sizes listed add up to 5 × 4 = 20
        /// in the order FromJob, ToJob, Enable, ItemID, ItemCount.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[5];
            temp[0].name = "FromJob";
            temp[0].type = sMemberInfo.MIType.eInt;
            temp[0].size = 4;
            temp[0].count = 0;

            temp[1].name = "ToJob";
            temp[1].type = sMemberInfo.MIType.eInt;
            temp[1].size = 4;
            temp[1].count = 0;

            temp[2].name = "Enable";
            temp[2].type = sMemberInfo.MIType.eInt;
            temp[2].size = 4;
            temp[2].count = 0;

            temp[3].name = "ItemID";
            temp[3].type = sMemberInfo.MIType.eInt;
            temp[3].size = 4;
            temp[3].count = 0;

            temp[4].name = "ItemCount";
            temp[4].type = sMemberInfo.MIType.eInt;
            temp[4].size = 4;
            temp[4].count = 0;

            return temp;
        }

        /// <summary>
        /// Cases 0 to 4 follow the GetDesc order exactly. Inserting a field in the middle of one
        /// list without the other would shift every later value onto the wrong name.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_FromJob;
                case 1:
                    return m_ToJob;
                case 2:
                    return m_Enable;
                case 3:
                    return m_ItemID;
                case 4:
                    return m_ItemCount;
                default:
                    return 0;
            }
        }
    };

    /// <summary>
    /// Client report with the same two-int layout as CS_JOBCHANGE_REQ, under its own id 6502 so the
    /// two can be told apart by id alone.
    /// </summary>
    public class CS_JOBCHANGE_RPT : CMessage
    {
        public int m_FromJob;        //源职业
        public int m_ToJob;        //目标职业

        public CS_JOBCHANGE_RPT()
        {
            id = static_id;
        }

        public static ushort static_id = 6502;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[2];
            temp[0].name = "FromJob";
            temp[0].type = sMemberInfo.MIType.eInt;
            temp[0].size = 4;
            temp[0].count = 0;

            temp[1].name = "ToJob";
            temp[1].type = sMemberInfo.MIType.eInt;
            temp[1].size = 4;
            temp[1].count = 0;

            return temp;
        }

        /// <summary>
        /// Index 0 is FromJob and 1 is ToJob; indices outside 0..1 return a boxed int 0.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_FromJob;
                case 1:
                    return m_ToJob;
                default:
                    return 0;
            }
        }
    };

    /// <summary>
    /// Same FromJob/ToJob pair again, sent under id 6503. Apart from the id, its descriptor and
    /// accessor match the report class above.
    /// </summary>
    public class SC_JOBCHANGE_REFRESH_NTF : CMessage
    {
        public int m_FromJob;       //源职业
        public int m_ToJob;

        public SC_JOBCHANGE_REFRESH_NTF()
        {
            id = static_id;
        }

        public static ushort static_id = 6503;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[2];
            temp[0].name = "FromJob";
            temp[0].type = sMemberInfo.MIType.eInt;
            temp[0].size = 4;
            temp[0].count = 0;

            temp[1].name = "ToJob";
            temp[1].type = sMemberInfo.MIType.eInt;
            temp[1].size = 4;
            temp[1].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_FromJob;
                case 1:
                    return m_ToJob;
                default:
                    return 0;
            }
        }
    };

    /// <summary>
    /// Carries a count plus a fixed block of 13 job ints.
    /// </summary>
    public class SC_JOBLIST : CMessage
    {
        public int m_Count;
        /// <summary>
        /// Always allocated at 13 entries by the constructor, and the descriptor advertises the
        /// same 13. Replacing it with an array of another length would leave array and descriptor
        /// out of step.
        /// </summary>
        public int[] m_JobList;

        public SC_JOBLIST()
        {
            id = static_id;
            // Allocated here rather than at the declaration. The length 13 must equal
            // temp[1].count in GetDesc.
            m_JobList = new int[13];
        }

        public static ushort static_id = 6504;

        /// <summary>
        /// Count is a single 4-byte int with count 0, while JobList uses size 4 with count 13,
        /// describing 13 ints or 52 bytes of list data. Nothing here ties m_Count to how many of
        /// those 13 slots hold meaningful values.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[2];
            temp[0].name = "Count";
            temp[0].type = sMemberInfo.MIType.eInt;
            temp[0].size = 4;
            temp[0].count = 0;

            temp[1].name = "JobList";
            temp[1].type = sMemberInfo.MIType.eInt;
            temp[1].size = 4;
            temp[1].count = 13;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Count;
                case 1:
                    // Returns the message's own array reference, not a copy, so writing into the
                    // returned array changes the message.
                    return m_JobList;
                default:
                    return 0;
            }
        }
    };

    /// <summary>
    /// Id-only report. It declares no fields and no GetDesc or GetMemberValue override, so it
    /// relies on CMessage's versions of both.
    /// </summary>
    public class CS_ROLE_REFRESH_RPT : CMessage
    {
        public CS_ROLE_REFRESH_RPT()
        {
            id = static_id;
        }

        public static ushort static_id = 6505;
    }

    //推荐
    public class CS_RECOMMEND_INFO_REQ : CMessage
    {
        public CS_RECOMMEND_INFO_REQ()
        {
            id = static_id;
        }

        /// <summary>
        /// 6600 opens the recommendation block, 6600 to 6605. This request has no payload and
        /// overrides neither descriptor method.
        /// </summary>
        public static ushort static_id = 6600;
    };

    public class SC_RECOMMEND_INFO_ACK : CMessage
    {
        /// <summary>
        /// Created by the field initializer, which runs before the constructor body, so m_Info is
        /// non-null from the moment the message exists unless it is later replaced.
        /// </summary>
        public HeaderProto.SRecommendInfo m_Info = new HeaderProto.SRecommendInfo();

        public SC_RECOMMEND_INFO_ACK()
        {
            id = static_id;
        }

        public static ushort static_id = 6601;

        /// <summary>
        /// A nested structure is described as eMessage with size 0 and count 0. The entry gives no
        /// byte size of its own, and the value returned for it is the HeaderProto object.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[1];

            temp[0].name = "Info";
            temp[0].type = sMemberInfo.MIType.eMessage;
            temp[0].size = 0;
            temp[0].count = 0;

            return temp;
        }

        /// <summary>
        /// Uses break followed by a trailing return 0 instead of returning inside default. The
        /// effect is the same boxed int 0 for any index other than 0.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Info;
                default:
                    break;
            }
            return 0;
        }
    }

    /// <summary>
    /// Binding request carrying one int, m_DBIdx, described as a single 4-byte field at index 0.
    /// </summary>
    public class CS_RECOMMEND_BIND_REQ : CMessage
    {
        public int m_DBIdx;

        public CS_RECOMMEND_BIND_REQ()
        {
            id = static_id;
        }

        public static ushort static_id = 6602;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[1];

            temp[0].name = "DBIdx";
            temp[0].type = sMemberInfo.MIType.eInt;
            temp[0].size = 4;
            temp[0].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_DBIdx;
                default:
                    break;
            }
            return 0;
        }
    }

    public class CS_RECOMMEND_QUERY_ROLE_REQ : CMessage
    {
        /// <summary>
        /// Created eagerly, so its members can be set directly on a fresh message without first
        /// assigning the field.
        /// </summary>
        public HeaderProto.SRecommendQueryRoleReq m_Req = new HeaderProto.SRecommendQueryRoleReq();

        public CS_RECOMMEND_QUERY_ROLE_REQ()
        {
            id = static_id;
        }

        public static ushort static_id = 6603;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[1];

            temp[0].name = "Req";
            temp[0].type = sMemberInfo.MIType.eMessage;
            temp[0].size = 0;
            temp[0].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Req;
                default:
                    break;
            }
            return 0;
        }
    }

    public class SC_RECOMMEND_QUERY_ROLE_ACK : CMessage
    {
        /// <summary>
        /// The reply payload is an SRoleRsServerInfo, a different HeaderProto type from the
        /// request's SRecommendQueryRoleReq. The 6603 request and 6604 reply do not share a
        /// structure.
        /// </summary>
        public HeaderProto.SRoleRsServerInfo m_Info = new HeaderProto.SRoleRsServerInfo();

        public SC_RECOMMEND_QUERY_ROLE_ACK()
        {
            id = static_id;
        }

        public static ushort static_id = 6604;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[1];

            temp[0].name = "Info";
            temp[0].type = sMemberInfo.MIType.eMessage;
            temp[0].size = 0;
            temp[0].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Info;
                default:
                    break;
            }
            return 0;
        }
    }

    /// <summary>
    /// Task-update notice 6605 with a single nested SRecommendTaskUpdate payload, the last id in
    /// the recommendation block.
    /// </summary>
    public class SC_RECOMMEND_TASK_UPDATE_NTF : CMessage
    {
        public HeaderProto.SRecommendTaskUpdate m_Info = new HeaderProto.SRecommendTaskUpdate();

        public SC_RECOMMEND_TASK_UPDATE_NTF()
        {
            id = static_id;
        }

        public static ushort static_id = 6605;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[1];

            temp[0].name = "Info";
            temp[0].type = sMemberInfo.MIType.eMessage;
            temp[0].size = 0;
            temp[0].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Info;
                default:
                    break;
            }
            return 0;
        }
    }

    /*---------------------------------------------------------------------------*/
    //星盘
    /*---------------------------------------------------------------------------*/


    //从胞点携带星群领悟星孔 CS_LEARNBP_REQ 6650 
    public class CS_LEARN_STAR_HOLE_REQ : CMessage
    {
        public int m_StarID;
        public int m_HoleID;

        public CS_LEARN_STAR_HOLE_REQ()
        {
            id = static_id;
        }

        /// <summary>
        /// 6650 starts the star-chart block. For learn, replace, refresh, push, open-star and
        /// open-hole, the acknowledgement id is the request id plus 10: 6650 to 6660, 6651 to 6661,
        /// 6652 to 6662, 6653 to 6663, 6655 to 6665 and 6656 to 6666.
        /// </summary>
        public static ushort static_id = 6650;

        /// <summary>
        /// Two 4-byte ints, StarID then HoleID, each with count 0.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[2];
            temp[0].name = "StarID";
            temp[0].type = sMemberInfo.MIType.eInt;
            temp[0].size = 4;
            temp[0].count = 0;

            temp[1].name = "HoleID";
            temp[1].type = sMemberInfo.MIType.eInt;
            temp[1].size = 4;
            temp[1].count = 0;

            return temp;
        }

        /// <summary>
        /// The one-line cases behave like the multi-line switches elsewhere: 0 and 1 map to the two
        /// fields, anything else to a boxed int 0.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_StarID;
                case 1: return m_HoleID;
                default: return 0;
            }
        }
    }; 

    //从携带胞点替换星群星圈 CS_REPLACEBP_REQ 6651 
    public class CS_REPLACE_STAR_SAP_REQ : CMessage
    {
        public int m_StarID;
        public int m_SapIndex;

        public CS_REPLACE_STAR_SAP_REQ()
        {
            id = static_id;
        }

        /// <summary>
        /// Id 6651. Its acknowledgement SC_REPLACE_STAR_SAP_ACK at 6661 echoes the same StarID and
        /// SapIndex pair in the same order.
        /// </summary>
        public static ushort static_id = 6651;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[2];
            temp[0].name = "StarID";
            temp[0].type = sMemberInfo.MIType.eInt;
            temp[0].size = 4;
            temp[0].count = 0;

            temp[1].name = "SapIndex";
            temp[1].type = sMemberInfo.MIType.eInt;
            temp[1].size = 4;
            temp[1].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return m_StarID;
                case 1: 
                    return m_SapIndex;
                default: 
                    return 0;
            }
        }
    }; 

    //从星群刷新胞点CS_REFRESHBP_REQ 6652 
    public class CS_REFRESH_STAR_SAP_REQ : CMessage
    {
        public int m_StarID;

        public CS_REFRESH_STAR_SAP_REQ()
        {
            id = static_id;
        }

        public static ushort static_id = 6652;

        /// <summary>
        /// Refresh needs only the StarID, so the descriptor has a single 4-byte entry.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[1];
            temp[0].name = "StarID";
            temp[0].type = sMemberInfo.MIType.eInt;
            temp[0].size = 4;
            temp[0].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_StarID;
                default: return 0;
            }
        }
    }; 


    //从星盘推送宠物到星群孔位 CS_PUSHPET2BP_REQ 6653 
    public class CS_PUSH_PET2STAR_REQ : CMessage
    {
        public int m_StarID;
        public int m_HoleID;
        public int m_TID;
        /// <summary>
        /// m_UUID is the only 64-bit field here. It is described with eUInt64 and size 8, unlike
        /// the three 4-byte ints before it.
        /// </summary>
        public UInt64 m_UUID;

        public CS_PUSH_PET2STAR_REQ()
        {
            id = static_id;
        }

        public static ushort static_id = 6653;

        /// <summary>
        /// The sizes listed add up to 4 + 4 + 4 + 8 = 20 across StarID, HoleID, TID and UUID. UUID
        /// stays last, matching case 3 in GetMemberValue.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[4];
            temp[0].name = "StarID";
            temp[0].type = sMemberInfo.MIType.eInt;
            temp[0].size = 4;
            temp[0].count = 0;

            temp[1].name = "HoleID";
            temp[1].type = sMemberInfo.MIType.eInt;
            temp[1].size = 4;
            temp[1].count = 0;

            temp[2].name = "TID";
            temp[2].type = sMemberInfo.MIType.eInt;
            temp[2].size = 4;
            temp[2].count = 0;

            temp[3].name = "UUID";
            temp[3].type = sMemberInfo.MIType.eUInt64;
            temp[3].size = 8;
            temp[3].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return m_StarID;
                case 1: 
                    return m_HoleID;
                case 2: 
                    return m_TID;
                case 3: 
                    // Returns the UInt64 boxed as ulong, so unboxing it needs ulong. The default
                    // branch, by contrast, yields a boxed int, and unboxing that as ulong throws
                    // InvalidCastException.
                    return m_UUID;
                default: 
                    return 0;
            }
        }
    }; 

    //切换当前操作的星群 CS_SETSTAR_REQ6657
    public class CS_SET_STAR_REQ : CMessage
    {
        public int m_StarID;

        public CS_SET_STAR_REQ()
        {
            id = static_id;
        }

        /// <summary>
        /// Id 6657 does not follow the plus-10 pairing. Its acknowledgement SC_SET_STAR_ACK uses
        /// 6658, the next number.
        /// </summary>
        public static ushort static_id = 6657;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[1];
            temp[0].name = "StarID";
            temp[0].type = sMemberInfo.MIType.eInt;
            temp[0].size = 4;
            temp[0].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:  return m_StarID;
                default: return 0;
            }
        }
    };

    public class SC_SET_STAR_ACK : CMessage
    {
        public int m_StarID;

        public SC_SET_STAR_ACK()
        {
            id = static_id;
        }

        /// <summary>
        /// Answers 6657 with only the StarID, described as one 4-byte int at index 0.
        /// </summary>
        public static ushort static_id = 6658;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[1];
            temp[0].name = "StarID";
            temp[0].type = sMemberInfo.MIType.eInt;
            temp[0].size = 4;
            temp[0].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:  return m_StarID;
                default: return 0;
            }
        }
    }; 

    //解锁星群
    public class CS_OPEN_STAR_REQ : CMessage
    {
        public int m_StarID;

        public CS_OPEN_STAR_REQ()
        {
            id = static_id;
        }

        /// <summary>
        /// Open-star request 6655 is placed after the 6657/6658 pair here. The id, not the position
        /// of the class, identifies the message.
        /// </summary>
        public static ushort static_id = 6655;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[1];
            temp[0].name = "StarID";
            temp[0].type = sMemberInfo.MIType.eInt;
            temp[0].size = 4;
            temp[0].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:  return m_StarID;
                default: return 0;
            }
        }
    }

    public class SC_OPEN_STAR_ACK : CMessage
    {
        public int m_StarID;

        public SC_OPEN_STAR_ACK()
        {
            id = static_id;
        }

        /// <summary>
        /// 6665 answers the 6655 request and echoes the single StarID back.
        /// </summary>
        public static ushort static_id = 6665;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[1];
            temp[0].name = "StarID";
            temp[0].type = sMemberInfo.MIType.eInt;
            temp[0].size = 4;
            temp[0].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:  return m_StarID;
                default: return 0;
            }
        }
    }

    //解锁星孔CS_OPENBP_REQ 6656 
    public class CS_OPEN_STAR_HOLE_REQ : CMessage
    {
        public int m_StarID;
        public int m_HoleID;

        public CS_OPEN_STAR_HOLE_REQ()
        {
            id = static_id;
        }

        public static ushort static_id = 6656;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[2];
            temp[0].name = "StarID";
            temp[0].type = sMemberInfo.MIType.eInt;
            temp[0].size = 4;
            temp[0].count = 0;

            temp[1].name = "HoleID";
            temp[1].type = sMemberInfo.MIType.eInt;
            temp[1].size = 4;
            temp[1].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return m_StarID;
                case 1: 
                    return m_HoleID;
                default: 
                    return 0;
            }
        }
    };

    public class SC_OPEN_STAR_HOLE_ACK : CMessage
    {
        public int m_StarID;
        public int m_HoleID;

        public SC_OPEN_STAR_HOLE_ACK()
        {
            id = static_id;
        }

        /// <summary>
        /// 6666 answers the 6656 request and echoes both StarID and HoleID back in the same order
        /// as the request.
        /// </summary>
        public static ushort static_id = 6666;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[2];
            temp[0].name = "StarID";
            temp[0].type = sMemberInfo.MIType.eInt;
            temp[0].size = 4;
            temp[0].count = 0;

            temp[1].name = "HoleID";
            temp[1].type = sMemberInfo.MIType.eInt;
            temp[1].size = 4;
            temp[1].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return m_StarID;
                case 1: 
                    return m_HoleID;
                default: 
                    return 0;
            }
        }
    }; 

    /// <summary>
    /// Acknowledges the 6650 learn request with the same StarID/HoleID layout. The request and
    /// reply descriptors are identical; only the id differs.
    /// </summary>
    public class SC_LEARN_STAR_HOLE_ACK : CMessage
    {
        public int m_StarID;
        public int m_HoleID;

        public SC_LEARN_STAR_HOLE_ACK()
        {
            id = static_id;
        }

        public static ushort static_id = 6660;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[2];
            temp[0].name = "StarID";
            temp[0].type = sMemberInfo.MIType.eInt;
            temp[0].size = 4;
            temp[0].count = 0;

            temp[1].name = "HoleID";
            temp[1].type = sMemberInfo.MIType.eInt;
            temp[1].size = 4;
            temp[1].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return m_StarID;
                case 1: 
                    return m_HoleID;
                default: 
                    return 0;
            }
        }
    }; 

    public class SC_REPLACE_STAR_SAP_ACK : CMessage
    {
        public int m_StarID;
        public int m_SapIndex;

        public SC_REPLACE_STAR_SAP_ACK()
        {
            id = static_id;
        }

        public static ushort static_id = 6661;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[2];
            temp[0].name = "StarID";
            temp[0].type = sMemberInfo.MIType.eInt;
            temp[0].size = 4;
            temp[0].count = 0;

            temp[1].name = "SapIndex";
            temp[1].type = sMemberInfo.MIType.eInt;
            temp[1].size = 4;
            temp[1].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return m_StarID;
                case 1: 
                    return m_SapIndex;
                default: 
                    return 0;
            }
        }
    }; 

    public class SC_REFRESH_STAR_SAP_ACK : CMessage
    {
        public int m_StarID;

        public SC_REFRESH_STAR_SAP_ACK()
        {
            id = static_id;
        }

        public static ushort static_id = 6662;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[1];
            temp[0].name = "StarID";
            temp[0].type = sMemberInfo.MIType.eInt;
            temp[0].size = 4;
            temp[0].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_StarID;
                default: return 0;
            }
        }
    }; 

    /// <summary>
    /// Mirrors CS_PUSH_PET2STAR_REQ field for field, including the trailing 8-byte UUID, under id
    /// 6663.
    /// </summary>
    public class SC_PUSH_PET2STAR_ACK : CMessage
    {
        public int m_StarID;
        public int m_HoleID;
        public int m_TID;
        public UInt64 m_UUID;

        public SC_PUSH_PET2STAR_ACK()
        {
            id = static_id;
        }

        public static ushort static_id = 6663;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[4];
            temp[0].name = "StarID";
            temp[0].type = sMemberInfo.MIType.eInt;
            temp[0].size = 4;
            temp[0].count = 0;

            temp[1].name = "HoleID";
            temp[1].type = sMemberInfo.MIType.eInt;
            temp[1].size = 4;
            temp[1].count = 0;

            temp[2].name = "TID";
            temp[2].type = sMemberInfo.MIType.eInt;
            temp[2].size = 4;
            temp[2].count = 0;

            temp[3].name = "UUID";
            temp[3].type = sMemberInfo.MIType.eUInt64;
            temp[3].size = 8;
            temp[3].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return m_StarID;
                case 1: 
                    return m_HoleID;
                case 2: 
                    return m_TID;
                case 3: 
                    return m_UUID;
                default: 
                    return 0;
            }
        }
    }; 

    public class SC_STAR_LIST_NTF : CMessage
    {
        /// <summary>
        /// A single nested HDSSTARINFO carries the star list. It is allocated up front, so
        /// GetMemberValue(0) returns an object even before any data is filled in.
        /// </summary>
        public HeaderProto.HDSSTARINFO m_StarInfo = new HeaderProto.HDSSTARINFO(); 

        public SC_STAR_LIST_NTF()
        {
            id = static_id;
        }

        /// <summary>
        /// 6664 sits between the push acknowledgement 6663 and the open-star acknowledgement 6665.
        /// </summary>
        public static ushort static_id = 6664;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[1];

            temp[0].name = "StarInfo";
            temp[0].type = sMemberInfo.MIType.eMessage;
            temp[0].size = 0;
            temp[0].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_StarInfo;
                default:
                    break;
            }
            return 0;
        }
    }; 

    /// <summary>
    /// Pet-drug messages use 6670 to 6674: a use request, its acknowledgement, a notice, then a set
    /// request and its acknowledgement.
    /// </summary>
    public class CS_USE_PETDRUG_REQ : CMessage 
    {
        public int m_ItemID; 

        public CS_USE_PETDRUG_REQ()
        {
            id = static_id;
        }

        public static ushort static_id = 6670;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[1];

            temp[0].name = "ItemID";
            temp[0].type = sMemberInfo.MIType.eInt;
            temp[0].size = 4;
            temp[0].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_ItemID;
                default:
                    break;
            }
            return 0;
        }
    };

    /// <summary>
    /// Acknowledgement 6671 returns an error code alongside the ItemID.
    /// </summary>
    public class SC_USE_PETDRUG_ACK : CMessage 
    {
        /// <summary>
        /// m_Error comes first in both the descriptor and the accessor. Its values are plain ints
        /// with no meaning fixed here.
        /// </summary>
        public int m_Error;
        public int m_ItemID;

        public SC_USE_PETDRUG_ACK()
        {
            id = static_id;
        }

        public static ushort static_id = 6671;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[2];
            temp[0].name = "Error";
            temp[0].type = sMemberInfo.MIType.eInt;
            temp[0].size = 4;
            temp[0].count = 0;

            temp[1].name = "ItemID";
            temp[1].type = sMemberInfo.MIType.eInt;
            temp[1].size = 4;
            temp[1].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return m_Error;
                case 1: 
                    return m_ItemID;
                default: 
                    return 0;
            }
        }
    };

    /// <summary>
    /// Notice 6672 carries the item, a 64-bit DBID, a role name and an int MilitaryLevel.
    /// </summary>
    public class SC_USE_PETDRUG_NTF : CMessage
    {
        public int m_ItemID;
        public UInt64 m_DBID;
        /// <summary>
        /// Fixed-length byte buffer sized by LG_SIG_LEN. GetDesc advertises the same length, so
        /// assigning an array of another length would break the match between descriptor and data.
        /// </summary>
        public byte[] m_RoleName; 
        public int m_MilitaryLevel; 

        public SC_USE_PETDRUG_NTF()
        {
            id = static_id;
            // Allocated with LG_SIG_LEN bytes. The descriptor entry at index 2 uses the same
            // constant, so both follow any change to it together.
            m_RoleName = new byte[LG_SIG_LEN];
        }

        public static ushort static_id = 6672;

        /// <summary>
        /// Mixes three kinds of entry: 4-byte ints, an 8-byte eUInt64 for DBID, and an eByte entry
        /// with size 1 and count LG_SIG_LEN that describes the name as a run of single bytes rather
        /// than one scalar.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[4];
            temp[0].name = "ItemID";
            temp[0].type = sMemberInfo.MIType.eInt;
            temp[0].size = 4;
            temp[0].count = 0;

            temp[1].name = "DBID";
            temp[1].type = sMemberInfo.MIType.eUInt64;
            temp[1].size = 8;
            temp[1].count = 0;

            temp[2].name = "RoleName";
            temp[2].type = sMemberInfo.MIType.eByte;
            temp[2].size = 1;
            temp[2].count = LG_SIG_LEN;

            temp[3].name = "MilitaryLevel";
            temp[3].type = sMemberInfo.MIType.eInt;
            temp[3].size = 4;
            temp[3].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return m_ItemID;
                case 1: 
                    return m_DBID;
                case 2: 
                    // Returns the byte array itself, so edits made through the returned reference
                    // land in the message.
                    return m_RoleName;
                case 3: 
                    return m_MilitaryLevel;
                default: 
                    return 0;
            }
        }
    };

    /// <summary>
    /// Set request 6673 has the same one-int ItemID layout as the use request 6670.
    /// </summary>
    public class CS_SET_PETDRUG_REQ : CMessage
    {
        public int m_ItemID;

        public CS_SET_PETDRUG_REQ() 
        {
            id = static_id;
        }

        public static ushort static_id = 6673;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[1];

            temp[0].name = "ItemID";
            temp[0].type = sMemberInfo.MIType.eInt;
            temp[0].size = 4;
            temp[0].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_ItemID;
                default:
                    break;
            }
            return 0;
        }
    }; 

    /// <summary>
    /// Set acknowledgement 6674 echoes back only the ItemID.
    /// </summary>
    public class SC_SET_PETDRUG_ACK : CMessage 
    {
        public int m_ItemID;

        public SC_SET_PETDRUG_ACK()
        {
            id = static_id;
        }

        public static ushort static_id = 6674;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[1];

            temp[0].name = "ItemID";
            temp[0].type = sMemberInfo.MIType.eInt;
            temp[0].size = 4;
            temp[0].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_ItemID;
                default:
                    break;
            }
            return 0;
        }
    };

    /*---------------------------------------------------------------------------*/
    //交易行
    /*---------------------------------------------------------------------------*/
    public class CS_MARKET_ITEM_INFO_REQ : CMessage
    {
        public HeaderProto.SMarketInfoReq m_Req = new HeaderProto.SMarketInfoReq();

        public CS_MARKET_ITEM_INFO_REQ()
        {
            id = static_id;
        }

        /// <summary>
        /// 6700 opens the trading block, which runs to 6708. Requests take even ids and their
        /// replies the following odd id: item info 6700/6701, sell 6702/6703, buy 6704/6705, sell
        /// info 6706/6707.
        /// </summary>
        public static ushort static_id = 6700;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[1];

            temp[0].name = "Req";
            temp[0].type = sMemberInfo.MIType.eMessage;
            temp[0].size = 0;
            temp[0].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Req;
                default:
                    break;
            }
            return 0;
        }
    };

    public class SC_MARKET_ITEM_INFO_ACK : CMessage
    {
        /// <summary>
        /// The info reply and the sell-info reply at 6707 both carry SMarketItems, so both payloads
        /// have the same structure.
        /// </summary>
        public HeaderProto.SMarketItems m_Info = new HeaderProto.SMarketItems();

        public SC_MARKET_ITEM_INFO_ACK()
        {
            id = static_id;
        }

        public static ushort static_id = 6701;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[1];

            temp[0].name = "Info";
            temp[0].type = sMemberInfo.MIType.eMessage;
            temp[0].size = 0;
            temp[0].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Info;
                default:
                    break;
            }
            return 0;
        }
    };

    public class CS_MARKET_ITEM_SELL_REQ : CMessage
    {
        /// <summary>
        /// Sell request fields: an 8-byte UID followed by Price, PType and Count as 4-byte ints.
        /// </summary>
        public UInt64 m_UID;
        public int m_Price;
        public int m_PType;
        public int m_Count;

        public CS_MARKET_ITEM_SELL_REQ()
        {
            id = static_id;
        }

        public static ushort static_id = 6702;

        /// <summary>
        /// Sizes add up to 8 + 4 + 4 + 4 = 20, with the 64-bit UID first. Case indices 0 to 3 in
        /// GetMemberValue follow this exact order.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[4];
            temp[0].name = "UID";
            temp[0].type = sMemberInfo.MIType.eUInt64;
            temp[0].size = 8;
            temp[0].count = 0;

            temp[1].name = "Price";
            temp[1].type = sMemberInfo.MIType.eInt;
            temp[1].size = 4;
            temp[1].count = 0;

            temp[2].name = "PType";
            temp[2].type = sMemberInfo.MIType.eInt;
            temp[2].size = 4;
            temp[2].count = 0;

            temp[3].name = "Count";
            temp[3].type = sMemberInfo.MIType.eInt;
            temp[3].size = 4;
            temp[3].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return m_UID;
                case 1: 
                    return m_Price;
                case 2: 
                    return m_PType;
                case 3: 
                    return m_Count;
                default: 
                    return 0;
            }
        }
    };

    public class SC_MARKET_ITEM_SELL_ACK : CMessage
    {
        /// <summary>
        /// m_Result precedes the nested SMarketItems. The descriptor lists Result as an int at
        /// index 0 and Info as eMessage at index 1.
        /// </summary>
        public int m_Result;
        public HeaderProto.SMarketItems m_Info = new HeaderProto.SMarketItems();

        public SC_MARKET_ITEM_SELL_ACK()
        {
            id = static_id;
        }

        public static ushort static_id = 6703;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[2];
            temp[0].name = "Result";
            temp[0].type = sMemberInfo.MIType.eInt;
            temp[0].size = 4;
            temp[0].count = 0;

            temp[1].name = "Info";
            temp[1].type = sMemberInfo.MIType.eMessage;
            temp[1].size = 0;
            temp[1].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return m_Result;
                case 1: 
                    return m_Info;
                default: 
                    return 0;
            }
        }
    };

    public class CS_MARKET_ITEM_BUY_REQ : CMessage
    {
        public UInt64 m_UID;
        public int m_Price;
        public int m_PType;
        public int m_Count;
        /// <summary>
        /// m_TID is the fifth field that sets the buy request apart from the sell request. It is
        /// appended after Count, so it is index 4 in both the descriptor and the accessor.
        /// </summary>
        public int m_TID;

        public CS_MARKET_ITEM_BUY_REQ()
        {
            id = static_id;
        }

        public static ushort static_id = 6704;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[5];
            temp[0].name = "UID";
            temp[0].type = sMemberInfo.MIType.eUInt64;
            temp[0].size = 8;
            temp[0].count = 0;

            temp[1].name = "Price";
            temp[1].type = sMemberInfo.MIType.eInt;
            temp[1].size = 4;
            temp[1].count = 0;

            temp[2].name = "PType";
            temp[2].type = sMemberInfo.MIType.eInt;
            temp[2].size = 4;
            temp[2].count = 0;

            temp[3].name = "Count";
            temp[3].type = sMemberInfo.MIType.eInt;
            temp[3].size = 4;
            temp[3].count = 0;

            temp[4].name = "TID";
            temp[4].type = sMemberInfo.MIType.eInt;
            temp[4].size = 4;
            temp[4].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return m_UID;
                case 1: 
                    return m_Price;
                case 2: 
                    return m_PType;
                case 3: 
                    return m_Count;
                case 4: 
                    return m_TID;
                default: 
                    return 0;
            }
        }
    };

    public class SC_MARKET_ITEM_BUY_ACK : CMessage
    {
        public int m_Result;
        /// <summary>
        /// The buy reply carries SMarketItemDetail rather than the SMarketItems list used by the
        /// info and sell replies.
        /// </summary>
        public HeaderProto.SMarketItemDetail m_Info = new HeaderProto.SMarketItemDetail();

        public SC_MARKET_ITEM_BUY_ACK()
        {
            id = static_id;
        }

        public static ushort static_id = 6705;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[2];
            temp[0].name = "Result";
            temp[0].type = sMemberInfo.MIType.eInt;
            temp[0].size = 4;
            temp[0].count = 0;

            temp[1].name = "Info";
            temp[1].type = sMemberInfo.MIType.eMessage;
            temp[1].size = 0;
            temp[1].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: 
                    return m_Result;
                case 1: 
                    return m_Info;
                default: 
                    return 0;
            }
        }
    };

    /// <summary>
    /// Sell-info request with no payload. It overrides neither descriptor method, unlike its reply
    /// at 6707.
    /// </summary>
    public class CS_MARKET_ITEM_SELL_INFO_REQ : CMessage
    {
        public CS_MARKET_ITEM_SELL_INFO_REQ()
        {
            id = static_id;
        }

        public static ushort static_id = 6706;
    };

    public class SC_MARKET_ITEM_SELL_INFO_ACK : CMessage
    {
        public HeaderProto.SMarketItems m_Info = new HeaderProto.SMarketItems();

        public SC_MARKET_ITEM_SELL_INFO_ACK()
        {
            id = static_id;
        }

        public static ushort static_id = 6707;

        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] temp = new sMemberInfo[1];

            temp[0].name = "Info";
            temp[0].type = sMemberInfo.MIType.eMessage;
            temp[0].size = 0;
            temp[0].count = 0;

            return temp;
        }

        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0:
                    return m_Info;
                default:
                    break;
            }
            return 0;
        }
    };

    public partial class CS_MARKET_ITEM_DETAIL_REQ : CMessage
    {
        /// <summary>
        /// The detail request holds a single 64-bit m_UID and uses id 6708, the last number in the
        /// market block.
        /// </summary>
        public UInt64 m_UID;

        public CS_MARKET_ITEM_DETAIL_REQ()
        {
            id = static_id;
        }

        public static ushort static_id = 6708;
    };
}
