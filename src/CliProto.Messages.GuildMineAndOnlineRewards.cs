/*
 * Declares the message classes for guild mine actions, item artifact refresh and merge, and online
 * reward collection, each nested in the partial CliProto class and derived from CMessage. Each
 * class with a constructor copies its static_id into the inherited id field, so the id is fixed
 * per class. Classes that carry data describe their members through GetDesc (name, type tag, byte
 * size, count) and return the values through GetMemberValue, where index i returns the field
 * described by entry i. All but one of the guild classes wrap a single HeaderProto payload, while
 * the artifact and online reward classes hold plain numeric fields.
 */
using UnityEngine;
using System;

public partial class CliProto
{
    /// <summary>
    /// Request wrapper for an HeaderProto.SPickMineReq payload under id 6002. The whole payload is
    /// exposed as one eMessage member. Every later class that wraps a HeaderProto type has this
    /// same shape, so the notes on this class apply to them as well.
    /// </summary>
    public class CS_GUILD_PICK_MINE_REQ : CMessage
    {
        /// <summary>
        /// Public and writable rather than const or readonly. Reassigning it changes the id only
        /// for instances constructed afterwards; instances already built keep the value their
        /// constructor copied.
        /// </summary>
        public static ushort static_id = 6002;
        /// <summary>
        /// Instantiated at declaration, so a freshly constructed message already holds a payload
        /// instance whose fields can be set before use.
        /// </summary>
        public HeaderProto.SPickMineReq m_PickMineReq = new HeaderProto.SPickMineReq();

        /// <summary>
        /// The base constructor runs before this body, so the id assigned here is the one the
        /// instance keeps, whatever CMessage may set first.
        /// </summary>
        public CS_GUILD_PICK_MINE_REQ()
        {
            this.id = CS_GUILD_PICK_MINE_REQ.static_id;
        }

        /// <summary>
        /// Allocates a new descriptor array on every call. A caller may therefore alter the
        /// returned array without affecting what later calls return.
        /// </summary>
        public override CMessage.sMemberInfo[] GetDesc()
        {
            // Elements are written field by field straight after allocation, with no constructor
            // call. This relies on sMemberInfo being a value type; reference-type elements would
            // still be null at this point.
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[1];
            // Descriptor names are the field names without the m_ prefix, so m_PickMineReq becomes
            // PickMineReq. Every descriptor in these classes follows this convention.
            sMemberInfos[0].name = "PickMineReq";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eMessage;
            // Nested payload entries carry size 0. Primitive entries further down use their byte
            // width instead, such as 8 for ulong and 4 for int.
            sMemberInfos[0].size = 0;
            sMemberInfos[0].count = 0;
            return sMemberInfos;
        }

        /// <summary>
        /// Index i returns the field that GetDesc describes at entry i, so index 0 gives
        /// m_PickMineReq. Reordering one method without the other makes any caller that pairs names
        /// with values match them wrongly.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_PickMineReq;
                    }
                default:
                    // Every index other than 0, whether negative or too large, returns a boxed int
                    // 0 rather than throwing. Callers therefore need to bound the index by the
                    // length of the GetDesc array themselves.
                    return 0;
            }
        }
    }

    /// <summary>
    /// Response named after the pick mine request, with id 6003, one above the request's 6002. It
    /// holds an HeaderProto.SPickMineAck payload as its single member.
    /// </summary>
    public class SC_GUILD_PICK_MINE_ACK : CMessage
    {
        public static ushort static_id = 6003;
        public HeaderProto.SPickMineAck m_PickMineAck = new HeaderProto.SPickMineAck();

        public SC_GUILD_PICK_MINE_ACK()
        {
            this.id = SC_GUILD_PICK_MINE_ACK.static_id;
        }

        /// <summary>
        /// One eMessage entry named PickMineAck, which lines up with case 0 of GetMemberValue
        /// below.
        /// </summary>
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[1];
            sMemberInfos[0].name = "PickMineAck";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eMessage;
            sMemberInfos[0].size = 0;
            sMemberInfos[0].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_PickMineAck;
                    }
                default:
                    // An out-of-range index gives a boxed int 0, which is neither the payload type
                    // nor null. Casting that result to SPickMineAck throws InvalidCastException,
                    // so callers should check the index first.
                    return 0;
            }
        }
    }

    /// <summary>
    /// Request carrying HeaderProto.SGainMineReq under id 6004. Its layout matches the pick mine
    /// request: one eMessage member at index 0.
    /// </summary>
    public class CS_GUILD_GAIN_MINE_REQ : CMessage
    {
        public static ushort static_id = 6004;
        public HeaderProto.SGainMineReq m_GainMineReq = new HeaderProto.SGainMineReq();

        public CS_GUILD_GAIN_MINE_REQ()
        {
            this.id = CS_GUILD_GAIN_MINE_REQ.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[1];
            sMemberInfos[0].name = "GainMineReq";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eMessage;
            sMemberInfos[0].size = 0;
            sMemberInfos[0].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_GainMineReq;
                    }
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Response named after the gain mine request, with id 6005, wrapping HeaderProto.SGainMineAck
    /// as member GainMineAck.
    /// </summary>
    public class SC_GUILD_GAIN_MINE_ACK : CMessage
    {
        public static ushort static_id = 6005;
        public HeaderProto.SGainMineAck m_GainMineAck = new HeaderProto.SGainMineAck();

        public SC_GUILD_GAIN_MINE_ACK()
        {
            this.id = SC_GUILD_GAIN_MINE_ACK.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[1];
            sMemberInfos[0].name = "GainMineAck";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eMessage;
            sMemberInfos[0].size = 0;
            sMemberInfos[0].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_GainMineAck;
                    }
                default:
                    // As in the other single-member classes, only index 0 maps to a field; index 1
                    // and above fall through to a boxed int 0.
                    return 0;
            }
        }
    }

    /// <summary>
    /// Request with id 6006 wrapping HeaderProto.STroopPetReq. It begins the troop and retreat pet
    /// classes, which occupy ids 6006 through 6009.
    /// </summary>
    public class CS_GUILD_TROOP_PET_REQ : CMessage
    {
        public static ushort static_id = 6006;
        public HeaderProto.STroopPetReq m_TroopPetReq = new HeaderProto.STroopPetReq();

        public CS_GUILD_TROOP_PET_REQ()
        {
            this.id = CS_GUILD_TROOP_PET_REQ.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[1];
            sMemberInfos[0].name = "TroopPetReq";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eMessage;
            sMemberInfos[0].size = 0;
            sMemberInfos[0].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_TroopPetReq;
                    }
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Response with id 6007 that exposes m_TroopPetAck as member 0 under the name TroopPetAck.
    /// </summary>
    public class SC_GUILD_TROOP_PET_ACK : CMessage
    {
        public static ushort static_id = 6007;
        public HeaderProto.STroopPetAck m_TroopPetAck = new HeaderProto.STroopPetAck();

        public SC_GUILD_TROOP_PET_ACK()
        {
            this.id = SC_GUILD_TROOP_PET_ACK.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[1];
            sMemberInfos[0].name = "TroopPetAck";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eMessage;
            sMemberInfos[0].size = 0;
            sMemberInfos[0].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_TroopPetAck;
                    }
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Request with id 6008 wrapping HeaderProto.SRetreatPetReq. It differs from the troop pet
    /// request only in payload type, descriptor name and id.
    /// </summary>
    public class CS_GUILD_RETREAT_PET_REQ : CMessage
    {
        public static ushort static_id = 6008;
        public HeaderProto.SRetreatPetReq m_RetreatPetReq = new HeaderProto.SRetreatPetReq();

        public CS_GUILD_RETREAT_PET_REQ()
        {
            this.id = CS_GUILD_RETREAT_PET_REQ.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[1];
            sMemberInfos[0].name = "RetreatPetReq";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eMessage;
            sMemberInfos[0].size = 0;
            sMemberInfos[0].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_RetreatPetReq;
                    }
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Response with id 6009 wrapping HeaderProto.SRetreatPetAck. Its single entry is tagged
    /// eMessage with size 0, like every wrapped payload here.
    /// </summary>
    public class SC_GUILD_RETREAT_PET_ACK : CMessage
    {
        public static ushort static_id = 6009;
        public HeaderProto.SRetreatPetAck m_RetreatPetAck = new HeaderProto.SRetreatPetAck();

        public SC_GUILD_RETREAT_PET_ACK()
        {
            this.id = SC_GUILD_RETREAT_PET_ACK.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[1];
            sMemberInfos[0].name = "RetreatPetAck";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eMessage;
            sMemberInfos[0].size = 0;
            sMemberInfos[0].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_RetreatPetAck;
                    }
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Request with id 6010 wrapping HeaderProto.SSearchEnemyReq, exposed as the single member
    /// SearchEnemyReq.
    /// </summary>
    public class CS_GUILD_SEARCH_ENEMY_REQ : CMessage
    {
        public static ushort static_id = 6010;
        public HeaderProto.SSearchEnemyReq m_SearchEnemyReq = new HeaderProto.SSearchEnemyReq();

        public CS_GUILD_SEARCH_ENEMY_REQ()
        {
            this.id = CS_GUILD_SEARCH_ENEMY_REQ.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[1];
            sMemberInfos[0].name = "SearchEnemyReq";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eMessage;
            sMemberInfos[0].size = 0;
            sMemberInfos[0].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_SearchEnemyReq;
                    }
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Response with id 6011 wrapping HeaderProto.SSearchEnemyAck. GetMemberValue(0) returns
    /// m_SearchEnemyAck, and no other field is reachable by index.
    /// </summary>
    public class SC_GUILD_SEARCH_ENEMY_ACK : CMessage
    {
        public static ushort static_id = 6011;
        public HeaderProto.SSearchEnemyAck m_SearchEnemyAck = new HeaderProto.SSearchEnemyAck();

        public SC_GUILD_SEARCH_ENEMY_ACK()
        {
            this.id = SC_GUILD_SEARCH_ENEMY_ACK.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[1];
            sMemberInfos[0].name = "SearchEnemyAck";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eMessage;
            sMemberInfos[0].size = 0;
            sMemberInfos[0].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_SearchEnemyAck;
                    }
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Request with id 6012 wrapping HeaderProto.SPirateMineReq. It opens the pirate mine classes,
    /// which run through the buy times response at 6017.
    /// </summary>
    public class CS_GUILD_PIRATE_MINE_REQ : CMessage
    {
        public static ushort static_id = 6012;
        public HeaderProto.SPirateMineReq m_PirateMineReq = new HeaderProto.SPirateMineReq();

        public CS_GUILD_PIRATE_MINE_REQ()
        {
            this.id = CS_GUILD_PIRATE_MINE_REQ.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[1];
            sMemberInfos[0].name = "PirateMineReq";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eMessage;
            sMemberInfos[0].size = 0;
            sMemberInfos[0].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_PirateMineReq;
                    }
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Response with id 6013 wrapping HeaderProto.SPirateMineAck, following the request's 6012.
    /// </summary>
    public class SC_GUILD_PIRATE_MINE_ACK : CMessage
    {
        public static ushort static_id = 6013;
        public HeaderProto.SPirateMineAck m_PirateMineAck = new HeaderProto.SPirateMineAck();

        public SC_GUILD_PIRATE_MINE_ACK()
        {
            this.id = SC_GUILD_PIRATE_MINE_ACK.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[1];
            sMemberInfos[0].name = "PirateMineAck";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eMessage;
            sMemberInfos[0].size = 0;
            sMemberInfos[0].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_PirateMineAck;
                    }
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Request with id 6014 wrapping HeaderProto.SPirateMineResultReq. Its descriptor name is taken
    /// from the field m_PirateMineResultReq, not from the class name, so the two spellings differ.
    /// </summary>
    public class CS_GUILD_PIRATE_MINE_RESULE_REQ : CMessage
    {
        public static ushort static_id = 6014;
        public HeaderProto.SPirateMineResultReq m_PirateMineResultReq = new HeaderProto.SPirateMineResultReq();

        public CS_GUILD_PIRATE_MINE_RESULE_REQ()
        {
            this.id = CS_GUILD_PIRATE_MINE_RESULE_REQ.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[1];
            sMemberInfos[0].name = "PirateMineResultReq";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eMessage;
            sMemberInfos[0].size = 0;
            sMemberInfos[0].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_PirateMineResultReq;
                    }
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Class with id 6015, right after the pirate mine result request's 6014. Its name ends in NTF
    /// rather than ACK, yet it has the same one-member eMessage layout.
    /// </summary>
    public class SC_GUILD_PIRATE_MINE_RESULT_NTF : CMessage
    {
        public static ushort static_id = 6015;
        public HeaderProto.SPirateMineResultNtf m_PirateMineResultNtf = new HeaderProto.SPirateMineResultNtf();

        public SC_GUILD_PIRATE_MINE_RESULT_NTF()
        {
            this.id = SC_GUILD_PIRATE_MINE_RESULT_NTF.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[1];
            sMemberInfos[0].name = "PirateMineResultNtf";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eMessage;
            sMemberInfos[0].size = 0;
            sMemberInfos[0].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_PirateMineResultNtf;
                    }
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Request with id 6016 wrapping HeaderProto.SPirateMineBuyTimesReq, exposed as member
    /// PirateMineBuyTimesReq.
    /// </summary>
    public class CS_GUILD_PIRATE_MINE_BUY_TIMES_REQ : CMessage
    {
        public static ushort static_id = 6016;
        public HeaderProto.SPirateMineBuyTimesReq m_PirateMineBuyTimesReq = new HeaderProto.SPirateMineBuyTimesReq();

        public CS_GUILD_PIRATE_MINE_BUY_TIMES_REQ()
        {
            this.id = CS_GUILD_PIRATE_MINE_BUY_TIMES_REQ.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[1];
            sMemberInfos[0].name = "PirateMineBuyTimesReq";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eMessage;
            sMemberInfos[0].size = 0;
            sMemberInfos[0].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_PirateMineBuyTimesReq;
                    }
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Response with id 6017 wrapping HeaderProto.SPirateMineBuyTimesAck. It is the last pirate
    /// mine class.
    /// </summary>
    public class SC_GUILD_PIRATE_MINE_BUY_TIMES_ACK : CMessage
    {
        public static ushort static_id = 6017;
        public HeaderProto.SPirateMineBuyTimesAck m_PirateMineBuyTimesAck = new HeaderProto.SPirateMineBuyTimesAck();

        public SC_GUILD_PIRATE_MINE_BUY_TIMES_ACK()
        {
            this.id = SC_GUILD_PIRATE_MINE_BUY_TIMES_ACK.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[1];
            sMemberInfos[0].name = "PirateMineBuyTimesAck";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eMessage;
            sMemberInfos[0].size = 0;
            sMemberInfos[0].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_PirateMineBuyTimesAck;
                    }
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Request with id 6018 wrapping HeaderProto.SGetMineLogReq as its only member.
    /// </summary>
    public class CS_GUILD_GET_MINE_LOG_REQ : CMessage
    {
        public static ushort static_id = 6018;
        public HeaderProto.SGetMineLogReq m_GetMineLogReq = new HeaderProto.SGetMineLogReq();

        public CS_GUILD_GET_MINE_LOG_REQ()
        {
            this.id = CS_GUILD_GET_MINE_LOG_REQ.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[1];
            sMemberInfos[0].name = "GetMineLogReq";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eMessage;
            sMemberInfos[0].size = 0;
            sMemberInfos[0].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_GetMineLogReq;
                    }
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Class with id 6019 carrying HeaderProto.SGetMineLogNtf. By name it is the NTF counterpart of
    /// the mine log request at 6018.
    /// </summary>
    public class SC_GUILD_GET_MINE_LOG_NTF : CMessage
    {
        public static ushort static_id = 6019;
        public HeaderProto.SGetMineLogNtf m_GetMineLogNtf = new HeaderProto.SGetMineLogNtf();

        public SC_GUILD_GET_MINE_LOG_NTF()
        {
            this.id = SC_GUILD_GET_MINE_LOG_NTF.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[1];
            sMemberInfos[0].name = "GetMineLogNtf";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eMessage;
            sMemberInfos[0].size = 0;
            sMemberInfos[0].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_GetMineLogNtf;
                    }
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Class with id 6020 wrapping HeaderProto.SGuildMineUpdateNtf. Together with 6021 below, it
    /// breaks the pattern of even CS_ ids and odd SC_ ids, so an id's parity does not tell which
    /// prefix its class name has.
    /// </summary>
    public class SC_GUILD_MINE_UPDATE_NTF : CMessage
    {
        public static ushort static_id = 6020;
        public HeaderProto.SGuildMineUpdateNtf m_GuildMineUpdateNtf = new HeaderProto.SGuildMineUpdateNtf();

        public SC_GUILD_MINE_UPDATE_NTF()
        {
            this.id = SC_GUILD_MINE_UPDATE_NTF.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[1];
            sMemberInfos[0].name = "GuildMineUpdateNtf";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eMessage;
            sMemberInfos[0].size = 0;
            sMemberInfos[0].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_GuildMineUpdateNtf;
                    }
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Class with id 6021 wrapping HeaderProto.SGuildMapBuyTimesNtf. Both the class name and the
    /// descriptor name GuildMapBuyTimesNtf say map where the surrounding classes say mine.
    /// </summary>
    public class SC_GUILD_MAP_BUY_TIMES_NTF : CMessage
    {
        public static ushort static_id = 6021;
        public HeaderProto.SGuildMapBuyTimesNtf m_GuildMapBuyTimesNtf = new HeaderProto.SGuildMapBuyTimesNtf();

        public SC_GUILD_MAP_BUY_TIMES_NTF()
        {
            this.id = SC_GUILD_MAP_BUY_TIMES_NTF.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[1];
            sMemberInfos[0].name = "GuildMapBuyTimesNtf";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eMessage;
            sMemberInfos[0].size = 0;
            sMemberInfos[0].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_GuildMapBuyTimesNtf;
                    }
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// The only guild class whose member is a primitive rather than a HeaderProto payload: a single
    /// ulong, under id 6022.
    /// </summary>
    public class CS_GUILD_MINE_BLACK_LIST_REQ : CMessage
    {
        public static ushort static_id = 6022;
        /// <summary>
        /// Not initialised, so it reads 0 until assigned.
        /// </summary>
        public ulong m_GUID;

        public CS_GUILD_MINE_BLACK_LIST_REQ()
        {
            this.id = CS_GUILD_MINE_BLACK_LIST_REQ.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[1];
            // Tagged eUInt64 with size 8, the byte width of a ulong; count stays 0, as in every
            // descriptor here.
            sMemberInfos[0].name = "GUID";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eUInt64;
            sMemberInfos[0].size = 8;
            sMemberInfos[0].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        // Returns the ulong boxed, while the default branch boxes an int. Unboxing
                        // the result with (ulong) is valid only for index 0; for other indexes it
                        // throws InvalidCastException.
                        return this.m_GUID;
                    }
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Response with id 6023 whose payload type, HeaderProto.SGuildMineBlackLists, is exposed under
    /// the short name Lists.
    /// </summary>
    public class SC_GUILD_MINE_BLACK_LIST_ACK : CMessage
    {
        public static ushort static_id = 6023;
        public HeaderProto.SGuildMineBlackLists m_Lists = new HeaderProto.SGuildMineBlackLists();

        public SC_GUILD_MINE_BLACK_LIST_ACK()
        {
            this.id = SC_GUILD_MINE_BLACK_LIST_ACK.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[1];
            // Named after the field m_Lists rather than its type, per the strip-the-prefix rule.
            sMemberInfos[0].name = "Lists";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eMessage;
            sMemberInfos[0].size = 0;
            sMemberInfos[0].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_Lists;
                    }
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Request with id 6024 wrapping HeaderProto.SMineDetailReq under the generic field name m_Req,
    /// so its descriptor is simply Req.
    /// </summary>
    public class CS_GUILD_MINE_DETAIL_REQ : CMessage
    {
        public static ushort static_id = 6024;
        public HeaderProto.SMineDetailReq m_Req = new HeaderProto.SMineDetailReq();

        public CS_GUILD_MINE_DETAIL_REQ()
        {
            this.id = CS_GUILD_MINE_DETAIL_REQ.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[1];
            sMemberInfos[0].name = "Req";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eMessage;
            sMemberInfos[0].size = 0;
            sMemberInfos[0].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_Req;
                    }
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Response with id 6025, the highest guild id here, wrapping HeaderProto.SMineDetailAck as
    /// m_Ack with descriptor name Ack.
    /// </summary>
    public class SC_GUILD_MINE_DETAIL_ACK : CMessage
    {
        public static ushort static_id = 6025;
        public HeaderProto.SMineDetailAck m_Ack = new HeaderProto.SMineDetailAck();

        public SC_GUILD_MINE_DETAIL_ACK()
        {
            this.id = SC_GUILD_MINE_DETAIL_ACK.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[1];
            sMemberInfos[0].name = "Ack";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eMessage;
            sMemberInfos[0].size = 0;
            sMemberInfos[0].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_Ack;
                    }
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Request with id 6100, the first of four artifact classes at 6100 to 6103. It carries two
    /// ulong members in the order ItemDBID, then UseProtect.
    /// </summary>
    public class CS_ROLE_ITEM_ARTIFACT_REFRESH_REQ : CMessage
    {
        public static ushort static_id = 6100;
        /// <summary>
        /// Both ulong fields read 0 until assigned, since neither has an initializer.
        /// </summary>
        public ulong m_ItemDBID;
        public ulong m_UseProtect;

        public CS_ROLE_ITEM_ARTIFACT_REFRESH_REQ()
        {
            this.id = CS_ROLE_ITEM_ARTIFACT_REFRESH_REQ.static_id;
        }

        /// <summary>
        /// Two eUInt64 entries of 8 bytes each, 16 declared bytes in all, listed in the order
        /// GetMemberValue serves them.
        /// </summary>
        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[2];
            sMemberInfos[0].name = "ItemDBID";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eUInt64;
            sMemberInfos[0].size = 8;
            sMemberInfos[0].count = 0;
            sMemberInfos[1].name = "UseProtect";
            sMemberInfos[1].type = CMessage.sMemberInfo.MIType.eUInt64;
            sMemberInfos[1].size = 8;
            sMemberInfos[1].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_ItemDBID;
                    }
                case 1:
                    {
                        return this.m_UseProtect;
                    }
                default:
                    // Index 2 and beyond yield a boxed int 0, not a ulong, unlike indexes 0 and 1.
                    return 0;
            }
        }
    }

    /// <summary>
    /// Request with id 6101 carrying FromItemDBID at index 0 and ToItemDBID at index 1, both ulong.
    /// The two artifact requests take the lower ids, 6100 and 6101, and the two responses the
    /// upper, 6102 and 6103.
    /// </summary>
    public class CS_ROLE_ITEM_ARTIFACT_MERGE_REQ : CMessage
    {
        public static ushort static_id = 6101;
        public ulong m_FromItemDBID;
        public ulong m_ToItemDBID;

        public CS_ROLE_ITEM_ARTIFACT_MERGE_REQ()
        {
            this.id = CS_ROLE_ITEM_ARTIFACT_MERGE_REQ.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            // Two eUInt64 entries of size 8; From comes before To, and GetMemberValue keeps that
            // order.
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[2];
            sMemberInfos[0].name = "FromItemDBID";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eUInt64;
            sMemberInfos[0].size = 8;
            sMemberInfos[0].count = 0;
            sMemberInfos[1].name = "ToItemDBID";
            sMemberInfos[1].type = CMessage.sMemberInfo.MIType.eUInt64;
            sMemberInfos[1].size = 8;
            sMemberInfos[1].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_FromItemDBID;
                    }
                case 1:
                    {
                        return this.m_ToItemDBID;
                    }
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Response with id 6102 whose layout copies the refresh request's: ItemDBID, then UseProtect,
    /// both ulong. Code reading either message can therefore use the same index mapping.
    /// </summary>
    public class SC_ROLE_ITEM_ARTIFACT_REFRESH_ACK : CMessage
    {
        public static ushort static_id = 6102;
        public ulong m_ItemDBID;
        public ulong m_UseProtect;

        public SC_ROLE_ITEM_ARTIFACT_REFRESH_ACK()
        {
            this.id = SC_ROLE_ITEM_ARTIFACT_REFRESH_ACK.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[2];
            sMemberInfos[0].name = "ItemDBID";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eUInt64;
            sMemberInfos[0].size = 8;
            sMemberInfos[0].count = 0;
            sMemberInfos[1].name = "UseProtect";
            sMemberInfos[1].type = CMessage.sMemberInfo.MIType.eUInt64;
            sMemberInfos[1].size = 8;
            sMemberInfos[1].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_ItemDBID;
                    }
                case 1:
                    {
                        return this.m_UseProtect;
                    }
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Response with id 6103 that puts an int Error at index 0, ahead of the two ulongs.
    /// FromItemDBID and ToItemDBID therefore sit at indexes 1 and 2 here, but at 0 and 1 in the
    /// merge request.
    /// </summary>
    public class SC_ROLE_ITEM_ARTIFACT_MERGE_ACK : CMessage
    {
        public static ushort static_id = 6103;
        public int m_Error;
        public ulong m_FromItemDBID;
        public ulong m_ToItemDBID;

        public SC_ROLE_ITEM_ARTIFACT_MERGE_ACK()
        {
            this.id = SC_ROLE_ITEM_ARTIFACT_MERGE_ACK.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            // Three entries with sizes 4, 8 and 8, summing to 20 declared bytes. Error is tagged
            // eInt and the two ids eUInt64.
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[3];
            sMemberInfos[0].name = "Error";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eInt;
            sMemberInfos[0].size = 4;
            sMemberInfos[0].count = 0;
            sMemberInfos[1].name = "FromItemDBID";
            sMemberInfos[1].type = CMessage.sMemberInfo.MIType.eUInt64;
            sMemberInfos[1].size = 8;
            sMemberInfos[1].count = 0;
            sMemberInfos[2].name = "ToItemDBID";
            sMemberInfos[2].type = CMessage.sMemberInfo.MIType.eUInt64;
            sMemberInfos[2].size = 8;
            sMemberInfos[2].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        // Returns a boxed int, whereas indexes 1 and 2 return boxed ulongs, so the
                        // runtime type of the result depends on the index.
                        return this.m_Error;
                    }
                case 1:
                    {
                        return this.m_FromItemDBID;
                    }
                case 2:
                    {
                        return this.m_ToItemDBID;
                    }
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Request with id 6300, the first of the online reward classes at 6300 to 6311. It declares no
    /// fields and does not override GetDesc or GetMemberValue, so only the id set in its
    /// constructor distinguishes it.
    /// </summary>
    public class CS_OL_GET_FREEREWARDS_REQ : CMessage
    {
        public static ushort static_id = 6300;

        public CS_OL_GET_FREEREWARDS_REQ()
        {
            this.id = CS_OL_GET_FREEREWARDS_REQ.static_id;
        }
    }

    /// <summary>
    /// Response with id 6301 carrying three int results in the order ExpResult, PVPResult,
    /// PetTrainResult.
    /// </summary>
    public class SC_OL_GET_FREEREWARDS_ACK : CMessage
    {
        public static ushort static_id = 6301;
        public int m_ExpResult;
        public int m_PVPResult;
        public int m_PetTrainResult;

        public SC_OL_GET_FREEREWARDS_ACK()
        {
            this.id = SC_OL_GET_FREEREWARDS_ACK.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            // Three eInt entries of 4 bytes each, 12 declared bytes in all. The all-rewards
            // response below uses an identical list.
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[3];
            sMemberInfos[0].name = "ExpResult";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eInt;
            sMemberInfos[0].size = 4;
            sMemberInfos[0].count = 0;
            sMemberInfos[1].name = "PVPResult";
            sMemberInfos[1].type = CMessage.sMemberInfo.MIType.eInt;
            sMemberInfos[1].size = 4;
            sMemberInfos[1].count = 0;
            sMemberInfos[2].name = "PetTrainResult";
            sMemberInfos[2].type = CMessage.sMemberInfo.MIType.eInt;
            sMemberInfos[2].size = 4;
            sMemberInfos[2].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        // Each case returns a boxed int, and so does the default, so an
                        // out-of-range index here is indistinguishable from a stored 0.
                        return this.m_ExpResult;
                    }
                case 1:
                    {
                        return this.m_PVPResult;
                    }
                case 2:
                    {
                        return this.m_PetTrainResult;
                    }
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Request with id 6302 that, like 6300, carries no fields and sets only its id.
    /// </summary>
    public class CS_OL_GET_ALLREWARDS_REQ : CMessage
    {
        public static ushort static_id = 6302;

        public CS_OL_GET_ALLREWARDS_REQ()
        {
            this.id = CS_OL_GET_ALLREWARDS_REQ.static_id;
        }
    }

    /// <summary>
    /// Response with id 6303 whose three int members match those of the free rewards response at
    /// 6301 in name, order and size, so one reader can handle both by index.
    /// </summary>
    public class SC_OL_GET_ALLREWARDS_ACK : CMessage
    {
        public static ushort static_id = 6303;
        public int m_ExpResult;
        public int m_PVPResult;
        public int m_PetTrainResult;

        public SC_OL_GET_ALLREWARDS_ACK()
        {
            this.id = SC_OL_GET_ALLREWARDS_ACK.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[3];
            sMemberInfos[0].name = "ExpResult";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eInt;
            sMemberInfos[0].size = 4;
            sMemberInfos[0].count = 0;
            sMemberInfos[1].name = "PVPResult";
            sMemberInfos[1].type = CMessage.sMemberInfo.MIType.eInt;
            sMemberInfos[1].size = 4;
            sMemberInfos[1].count = 0;
            sMemberInfos[2].name = "PetTrainResult";
            sMemberInfos[2].type = CMessage.sMemberInfo.MIType.eInt;
            sMemberInfos[2].size = 4;
            sMemberInfos[2].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_ExpResult;
                    }
                case 1:
                    {
                        return this.m_PVPResult;
                    }
                case 2:
                    {
                        return this.m_PetTrainResult;
                    }
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Request with id 6304 carrying no fields.
    /// </summary>
    public class CS_OL_GET_PVPBUYREWARDS_REQ : CMessage
    {
        public static ushort static_id = 6304;

        public CS_OL_GET_PVPBUYREWARDS_REQ()
        {
            this.id = CS_OL_GET_PVPBUYREWARDS_REQ.static_id;
        }
    }

    /// <summary>
    /// Response with id 6305 holding a single int Result at index 0.
    /// </summary>
    public class SC_OL_GET_PVPBUYREWARDS_ACK : CMessage
    {
        public static ushort static_id = 6305;
        public int m_Result;

        public SC_OL_GET_PVPBUYREWARDS_ACK()
        {
            this.id = SC_OL_GET_PVPBUYREWARDS_ACK.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[1];
            sMemberInfos[0].name = "Result";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eInt;
            sMemberInfos[0].size = 4;
            sMemberInfos[0].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        // Index 0 returns a boxed int, and every other index also returns a boxed
                        // int 0, so an out-of-range read looks like a Result of 0.
                        return this.m_Result;
                    }
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Request with id 6306 carrying no fields; by name it goes with the PT buy rewards response
    /// below.
    /// </summary>
    public class CS_OL_GET_PTBUYREWARDS_REQ : CMessage
    {
        public static ushort static_id = 6306;

        public CS_OL_GET_PTBUYREWARDS_REQ()
        {
            this.id = CS_OL_GET_PTBUYREWARDS_REQ.static_id;
        }
    }

    /// <summary>
    /// Response with id 6307 laid out like the PVP buy rewards response at 6305: one int Result, 4
    /// declared bytes.
    /// </summary>
    public class SC_OL_GET_PTBUYREWARDS_ACK : CMessage
    {
        public static ushort static_id = 6307;
        public int m_Result;

        public SC_OL_GET_PTBUYREWARDS_ACK()
        {
            this.id = SC_OL_GET_PTBUYREWARDS_ACK.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[1];
            sMemberInfos[0].name = "Result";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eInt;
            sMemberInfos[0].size = 4;
            sMemberInfos[0].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_Result;
                    }
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Request with id 6308 carrying no fields.
    /// </summary>
    public class CS_OL_REWARDS_INFO_REQ : CMessage
    {
        public static ushort static_id = 6308;

        public CS_OL_REWARDS_INFO_REQ()
        {
            this.id = CS_OL_REWARDS_INFO_REQ.static_id;
        }
    }

    /// <summary>
    /// Response with id 6309 and the widest layout among these classes: thirteen members made up of
    /// two long values, ten ints and one byte.
    /// </summary>
    public class SC_OL_REWARDS_INFO_ACK : CMessage
    {
        public static ushort static_id = 6309;
        /// <summary>
        /// Signed long, unlike the ulong item ids in the artifact classes, so its descriptor below
        /// is eInt64 rather than eUInt64.
        /// </summary>
        public long m_Exp;
        public long m_ExpPool;
        public int m_FreeRepute;
        public int m_BuyRepute;
        public int m_PTReward1ID;
        public int m_PTReward2ID;
        public int m_PTFreeReward1;
        public int m_PTFreeReward2;
        public int m_PTBuyReward1;
        public int m_PTBuyReward2;
        public int m_PTBuyRewardCost;
        public int m_PVPBuyRewardCost;
        /// <summary>
        /// The only byte member among these classes, declared last and described at index 12.
        /// </summary>
        public byte m_Result;

        public SC_OL_REWARDS_INFO_ACK()
        {
            this.id = SC_OL_REWARDS_INFO_ACK.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            // Entries follow the field declaration order, so entry n in this array and case n in
            // GetMemberValue name the same field. Declared sizes add up to 8+8 for the longs, 10×4
            // for the ints and 1 for the byte: 57 in all.
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[13];
            sMemberInfos[0].name = "Exp";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eInt64;
            sMemberInfos[0].size = 8;
            sMemberInfos[0].count = 0;
            sMemberInfos[1].name = "ExpPool";
            sMemberInfos[1].type = CMessage.sMemberInfo.MIType.eInt64;
            sMemberInfos[1].size = 8;
            sMemberInfos[1].count = 0;
            sMemberInfos[2].name = "FreeRepute";
            sMemberInfos[2].type = CMessage.sMemberInfo.MIType.eInt;
            sMemberInfos[2].size = 4;
            sMemberInfos[2].count = 0;
            sMemberInfos[3].name = "BuyRepute";
            sMemberInfos[3].type = CMessage.sMemberInfo.MIType.eInt;
            sMemberInfos[3].size = 4;
            sMemberInfos[3].count = 0;
            sMemberInfos[4].name = "PTReward1ID";
            sMemberInfos[4].type = CMessage.sMemberInfo.MIType.eInt;
            sMemberInfos[4].size = 4;
            sMemberInfos[4].count = 0;
            sMemberInfos[5].name = "PTReward2ID";
            sMemberInfos[5].type = CMessage.sMemberInfo.MIType.eInt;
            sMemberInfos[5].size = 4;
            sMemberInfos[5].count = 0;
            sMemberInfos[6].name = "PTFreeReward1";
            sMemberInfos[6].type = CMessage.sMemberInfo.MIType.eInt;
            sMemberInfos[6].size = 4;
            sMemberInfos[6].count = 0;
            sMemberInfos[7].name = "PTFreeReward2";
            sMemberInfos[7].type = CMessage.sMemberInfo.MIType.eInt;
            sMemberInfos[7].size = 4;
            sMemberInfos[7].count = 0;
            sMemberInfos[8].name = "PTBuyReward1";
            sMemberInfos[8].type = CMessage.sMemberInfo.MIType.eInt;
            sMemberInfos[8].size = 4;
            sMemberInfos[8].count = 0;
            sMemberInfos[9].name = "PTBuyReward2";
            sMemberInfos[9].type = CMessage.sMemberInfo.MIType.eInt;
            sMemberInfos[9].size = 4;
            sMemberInfos[9].count = 0;
            sMemberInfos[10].name = "PTBuyRewardCost";
            sMemberInfos[10].type = CMessage.sMemberInfo.MIType.eInt;
            sMemberInfos[10].size = 4;
            sMemberInfos[10].count = 0;
            sMemberInfos[11].name = "PVPBuyRewardCost";
            sMemberInfos[11].type = CMessage.sMemberInfo.MIType.eInt;
            sMemberInfos[11].size = 4;
            sMemberInfos[11].count = 0;
            sMemberInfos[12].name = "Result";
            // eByte with size 1 matches the byte field. If the field's type changes, this tag and
            // size have to change with it to keep descriptor and value in step.
            sMemberInfos[12].type = CMessage.sMemberInfo.MIType.eByte;
            sMemberInfos[12].size = 1;
            sMemberInfos[12].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_Exp;
                    }
                case 1:
                    {
                        return this.m_ExpPool;
                    }
                case 2:
                    {
                        return this.m_FreeRepute;
                    }
                case 3:
                    {
                        return this.m_BuyRepute;
                    }
                case 4:
                    {
                        return this.m_PTReward1ID;
                    }
                case 5:
                    {
                        return this.m_PTReward2ID;
                    }
                case 6:
                    {
                        return this.m_PTFreeReward1;
                    }
                case 7:
                    {
                        return this.m_PTFreeReward2;
                    }
                case 8:
                    {
                        return this.m_PTBuyReward1;
                    }
                case 9:
                    {
                        return this.m_PTBuyReward2;
                    }
                case 10:
                    {
                        return this.m_PTBuyRewardCost;
                    }
                case 11:
                    {
                        return this.m_PVPBuyRewardCost;
                    }
                case 12:
                    {
                        // Returns a boxed byte, so a caller unboxing it must use (byte); (int)
                        // would throw InvalidCastException.
                        return this.m_Result;
                    }
                default:
                    // Index 13 and above, or any negative index, return a boxed int 0.
                    return 0;
            }
        }
    }

    /// <summary>
    /// Request with id 6310 carrying a single int Type at index 0, 4 declared bytes.
    /// </summary>
    public class CS_OL_GET_REWARDS_REQ : CMessage
    {
        public static ushort static_id = 6310;
        public int m_Type;

        public CS_OL_GET_REWARDS_REQ()
        {
            this.id = CS_OL_GET_REWARDS_REQ.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[1];
            sMemberInfos[0].name = "Type";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eInt;
            sMemberInfos[0].size = 4;
            sMemberInfos[0].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        return this.m_Type;
                    }
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Response with id 6311 that repeats Type at index 0 and adds an int Result at index 1, 8
    /// declared bytes in all.
    /// </summary>
    public class SC_OL_GET_REWARDS_ACK : CMessage
    {
        public static ushort static_id = 6311;
        public int m_Type;
        public int m_Result;

        public SC_OL_GET_REWARDS_ACK()
        {
            this.id = SC_OL_GET_REWARDS_ACK.static_id;
        }

        public override CMessage.sMemberInfo[] GetDesc()
        {
            CMessage.sMemberInfo[] sMemberInfos = new CMessage.sMemberInfo[2];
            sMemberInfos[0].name = "Type";
            sMemberInfos[0].type = CMessage.sMemberInfo.MIType.eInt;
            sMemberInfos[0].size = 4;
            sMemberInfos[0].count = 0;
            sMemberInfos[1].name = "Result";
            sMemberInfos[1].type = CMessage.sMemberInfo.MIType.eInt;
            sMemberInfos[1].size = 4;
            sMemberInfos[1].count = 0;
            return sMemberInfos;
        }

        public override object GetMemberValue(int idx)
        {
            int switchIdx = idx;

            switch (switchIdx)
            {
                case 0:
                    {
                        // The Type field sits at index 0 as in the request, so the same index can
                        // read it from either message.
                        return this.m_Type;
                    }
                case 1:
                    {
                        return this.m_Result;
                    }
                default:
                    return 0;
            }
        }
    }

    public partial class CS_JOBCHANGE_REQ : CMessage
    {
        /// <summary>
        /// Two int fields on the partial CS_JOBCHANGE_REQ, both 0 until assigned. No constructor,
        /// static_id, GetDesc or GetMemberValue accompanies them in this declaration, so nothing in
        /// it sets an id or lists these fields as members.
        /// </summary>
        public int m_FromJob;
        public int m_ToJob;
    }
}
