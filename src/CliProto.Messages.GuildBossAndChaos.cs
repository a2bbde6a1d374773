/*
 * Defines the CliProto network messages for the guild party, the guild boss and the reworked chaos
 * battle mode, each as a CMessage subclass. Each class that has a constructor copies its own
 * static_id into the inherited id field when it is built. GetDesc builds a new array that lists
 * each payload field's name, wire type, byte size and array length. GetMemberValue returns the
 * field at the same index, so the descriptor order and the switch cases must stay aligned.
 * SChaosRobotData and SFreshBuff have no message id and are used here only as array elements
 * inside other messages.
 */
using System;

public partial class CliProto
{
    ///战队酒馆进入请求
    ///结构体定义在 HeaderProto.cs 里
    public partial class CS_GUILD_PARTY_ENTER_REQ : CMessage
    {
        /// <summary>
        /// Reports a single embedded-structure slot named Req. Size and count stay 0, as they do
        /// for every nested message in this file that is not an array; only scalar slots carry a
        /// byte width.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[1];
            result[0].name = "Req";
            result[0].type = sMemberInfo.MIType.eMessage;
            result[0].size = 0;
            result[0].count = 0;
            return result;
        }
        /// <summary>
        /// Index 0 returns m_Req. Any other index, negative ones included, falls through to a boxed
        /// int 0 rather than throwing, so a caller that reads past the descriptor gets a zero and
        /// no error.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Req;

            }
            return 0;
        }

    }
	
    ///战队酒馆进入返回
    ///结构体定义在 HeaderProto.cs 里
    public class SC_GUILD_PARTY_ENTER_ACK : CMessage
    {
        /// <summary>
        /// Stamps this instance with 0x10bf when it is built. static_id is read only here, so
        /// reassigning it later affects only acks constructed afterwards.
        /// </summary>
        public SC_GUILD_PARTY_ENTER_ACK()
        {
            id = static_id;
        }
        /// <summary>
        /// Public and not readonly, so any code can overwrite it. The add-sauce request directly
        /// below takes the next number, 0x10c0.
        /// </summary>
        public static ushort static_id = 0x10bf;
        ///Ack
        public HeaderProto.SGuildPartyEnterAck m_Ack = new HeaderProto.SGuildPartyEnterAck();
        /// <summary>
        /// One nested-message slot named Ack. Its name and position must match case 0 of
        /// GetMemberValue.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[1];
            result[0].name = "Ack";
            result[0].type = sMemberInfo.MIType.eMessage;
            result[0].size = 0;
            result[0].count = 0;
            return result;
        }
        /// <summary>
        /// Slot 0 maps to m_Ack; every other index returns the int 0 fallback.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Ack;

            }
            return 0;
        }

    }
	
    ///战队酒馆给肉
    ///结构体定义在 HeaderProto.cs 里
    public class CS_GUILD_PARTY_ADDSAUCE_REQ : CMessage
    {
        /// <summary>
        /// Copies 0x10c0 into id. That is one below the matching add-sauce ack's 0x10c1, the same
        /// request-then-ack numbering most pairs here follow.
        /// </summary>
        public CS_GUILD_PARTY_ADDSAUCE_REQ()
        {
            id = static_id;
        }
        /// <summary>
        /// Message number for the add-sauce request. Changing it changes the id of every instance
        /// created afterwards.
        /// </summary>
        public static ushort static_id = 0x10c0;
        ///Req
        public HeaderProto.SGuildPartyAddSauceReq m_Req = new HeaderProto.SGuildPartyAddSauceReq();
        /// <summary>
        /// A single nested slot named Req, with no fixed width and no repeat count.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[1];
            result[0].name = "Req";
            result[0].type = sMemberInfo.MIType.eMessage;
            result[0].size = 0;
            result[0].count = 0;
            return result;
        }
        /// <summary>
        /// Returns m_Req for index 0, which agrees with descriptor slot 0.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Req;

            }
            return 0;
        }

    }
	
    ///战队酒馆给肉返回
    ///结构体定义在 HeaderProto.cs 里
    public class SC_GUILD_PARTY_ADDSAUCE_ACK : CMessage
    {
        /// <summary>
        /// Tags the add-sauce ack with 0x10c1 at construction.
        /// </summary>
        public SC_GUILD_PARTY_ADDSAUCE_ACK()
        {
            id = static_id;
        }
        /// <summary>
        /// Sits right after the request's 0x10c0. Keep any renumbering of this pair in step.
        /// </summary>
        public static ushort static_id = 0x10c1;
        ///Ack
        public HeaderProto.SGuildPartyAddSauceAck m_Ack = new HeaderProto.SGuildPartyAddSauceAck();
        /// <summary>
        /// Describes the one nested Ack field. Adding a field would require a larger array here and
        /// a new case in GetMemberValue.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[1];
            result[0].name = "Ack";
            result[0].type = sMemberInfo.MIType.eMessage;
            result[0].size = 0;
            result[0].count = 0;
            return result;
        }
        /// <summary>
        /// Index 0 is m_Ack; other indices yield a boxed int 0.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Ack;

            }
            return 0;
        }

    }
	
    ///领取城战首胜奖励请求，针对每一个怪物请求一次
    ///结构体定义在 HeaderProto.cs 里
    public class CS_GUILD_BOSS_GET_GIFT_REQ : CMessage
    {
        /// <summary>
        /// Assigns 0x10c2. Per the type's own note, each boss is requested separately, so a client
        /// builds one of these per monster.
        /// </summary>
        public CS_GUILD_BOSS_GET_GIFT_REQ()
        {
            id = static_id;
        }
        /// <summary>
        /// Request number for the first-win gift claim; the matching ack uses 0x10c3.
        /// </summary>
        public static ushort static_id = 0x10c2;
        ///Req
        public HeaderProto.SGuildBossGetGiftReq m_Req = new HeaderProto.SGuildBossGetGiftReq();
        /// <summary>
        /// Single nested slot Req, described the same way as the other wrapper requests in this
        /// file.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[1];
            result[0].name = "Req";
            result[0].type = sMemberInfo.MIType.eMessage;
            result[0].size = 0;
            result[0].count = 0;
            return result;
        }
        /// <summary>
        /// Index 0 gives m_Req; all other indices give the int 0 fallback.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Req;

            }
            return 0;
        }

    }
	
    ///领取城战首胜奖励返回
    ///结构体定义在 HeaderProto.cs 里
    public class SC_GUILD_BOSS_GET_GIFT_ACK : CMessage
    {
        /// <summary>
        /// Stamps the gift-claim ack with 0x10c3.
        /// </summary>
        public SC_GUILD_BOSS_GET_GIFT_ACK()
        {
            id = static_id;
        }
        /// <summary>
        /// Next number after the gift request 0x10c2.
        /// </summary>
        public static ushort static_id = 0x10c3;
        ///Ack
        public HeaderProto.SGuildBossGetGiftAck m_Ack = new HeaderProto.SGuildBossGetGiftAck();
        /// <summary>
        /// One nested slot named Ack, size 0 and count 0.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[1];
            result[0].name = "Ack";
            result[0].type = sMemberInfo.MIType.eMessage;
            result[0].size = 0;
            result[0].count = 0;
            return result;
        }
        /// <summary>
        /// Returns m_Ack for slot 0 and a boxed 0 otherwise.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Ack;

            }
            return 0;
        }

    }
	
    ///结构体定义在 HeaderProto.cs 里
    public class SC_GUILD_BOSSES_NTF : CMessage
    {
        /// <summary>
        /// Sets id to 0x10c4 for the notification that carries the plural SGuildBosses payload.
        /// </summary>
        public SC_GUILD_BOSSES_NTF()
        {
            id = static_id;
        }
        /// <summary>
        /// Immediately followed by 0x10c5 for the single-boss notification, which wraps SGuildBoss
        /// instead.
        /// </summary>
        public static ushort static_id = 0x10c4;
        ///Ntf
        public HeaderProto.SGuildBosses m_Ntf = new HeaderProto.SGuildBosses();
        /// <summary>
        /// Declares one nested slot named Ntf rather than Req or Ack, so a reader that keys on
        /// names sees Ntf here.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[1];
            result[0].name = "Ntf";
            result[0].type = sMemberInfo.MIType.eMessage;
            result[0].size = 0;
            result[0].count = 0;
            return result;
        }
        /// <summary>
        /// Slot 0 maps to m_Ntf.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Ntf;

            }
            return 0;
        }

    }
	
    ///结构体定义在 HeaderProto.cs 里
    public class SC_GUILD_BOSS_NTF : CMessage
    {
        /// <summary>
        /// Stamps 0x10c5. This class differs from SC_GUILD_BOSSES_NTF only in its id and its nested
        /// payload type.
        /// </summary>
        public SC_GUILD_BOSS_NTF()
        {
            id = static_id;
        }
        /// <summary>
        /// Notification number; no request is paired with it in this file.
        /// </summary>
        public static ushort static_id = 0x10c5;
        ///Ntf
        public HeaderProto.SGuildBoss m_Ntf = new HeaderProto.SGuildBoss();
        /// <summary>
        /// One nested slot named Ntf, described like the plural variant's.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[1];
            result[0].name = "Ntf";
            result[0].type = sMemberInfo.MIType.eMessage;
            result[0].size = 0;
            result[0].count = 0;
            return result;
        }
        /// <summary>
        /// Index 0 returns m_Ntf; other indices fall back to int 0.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Ntf;

            }
            return 0;
        }

    }
	
    ///结构体定义在 HeaderProto.cs 里
    public class CS_GUILD_BOSS_OPEN_REQ : CMessage
    {
        /// <summary>
        /// Assigns 0x10c6 to the boss-open request.
        /// </summary>
        public CS_GUILD_BOSS_OPEN_REQ()
        {
            id = static_id;
        }
        /// <summary>
        /// Paired with the open ack at 0x10c7.
        /// </summary>
        public static ushort static_id = 0x10c6;
        ///Req
        public HeaderProto.SGuildBossOpenReq m_Req = new HeaderProto.SGuildBossOpenReq();
        /// <summary>
        /// Single nested Req slot.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[1];
            result[0].name = "Req";
            result[0].type = sMemberInfo.MIType.eMessage;
            result[0].size = 0;
            result[0].count = 0;
            return result;
        }
        /// <summary>
        /// Returns m_Req at index 0.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Req;

            }
            return 0;
        }

    }
	
    ///结构体定义在 HeaderProto.cs 里
    public class SC_GUILD_BOSS_OPEN_ACK : CMessage
    {
        /// <summary>
        /// Tags the boss-open ack with 0x10c7.
        /// </summary>
        public SC_GUILD_BOSS_OPEN_ACK()
        {
            id = static_id;
        }
        /// <summary>
        /// Follows the open request's 0x10c6.
        /// </summary>
        public static ushort static_id = 0x10c7;
        ///Ack
        public HeaderProto.SGuildBossOpenAck m_Ack = new HeaderProto.SGuildBossOpenAck();
        /// <summary>
        /// One nested Ack slot; its name must match what case 0 returns.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[1];
            result[0].name = "Ack";
            result[0].type = sMemberInfo.MIType.eMessage;
            result[0].size = 0;
            result[0].count = 0;
            return result;
        }
        /// <summary>
        /// Slot 0 is m_Ack; anything else gets the int 0 fallback.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Ack;

            }
            return 0;
        }

    }
	
    ///结构体定义在 HeaderProto.cs 里
    public class CS_GUILD_BOSS_ENTER_REQ : CMessage
    {
        /// <summary>
        /// Sets id to 0x10c8 for the boss-enter request.
        /// </summary>
        public CS_GUILD_BOSS_ENTER_REQ()
        {
            id = static_id;
        }
        /// <summary>
        /// The enter ack uses the next number, 0x10c9.
        /// </summary>
        public static ushort static_id = 0x10c8;
        ///Req
        public HeaderProto.SGuildBossEnterReq m_Req = new HeaderProto.SGuildBossEnterReq();
        /// <summary>
        /// Single nested Req slot, size 0, count 0.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[1];
            result[0].name = "Req";
            result[0].type = sMemberInfo.MIType.eMessage;
            result[0].size = 0;
            result[0].count = 0;
            return result;
        }
        /// <summary>
        /// Index 0 gives m_Req.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Req;

            }
            return 0;
        }

    }
	
    ///结构体定义在 HeaderProto.cs 里
    public class SC_GUILD_BOSS_ENTER_ACK : CMessage
    {
        /// <summary>
        /// Stamps 0x10c9 on the enter ack.
        /// </summary>
        public SC_GUILD_BOSS_ENTER_ACK()
        {
            id = static_id;
        }
        /// <summary>
        /// Directly after the enter request's 0x10c8.
        /// </summary>
        public static ushort static_id = 0x10c9;
        ///Ack
        public HeaderProto.SGuildBossEnterAck m_Ack = new HeaderProto.SGuildBossEnterAck();
        /// <summary>
        /// Describes the one nested Ack field.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[1];
            result[0].name = "Ack";
            result[0].type = sMemberInfo.MIType.eMessage;
            result[0].size = 0;
            result[0].count = 0;
            return result;
        }
        /// <summary>
        /// Returns m_Ack for index 0 and a boxed 0 otherwise.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Ack;

            }
            return 0;
        }

    }
	
    ///结构体定义在 HeaderProto.cs 里
    public class CS_GUILD_BOSS_RESULT_REQ : CMessage
    {
        /// <summary>
        /// Assigns 0x10ca to the boss-result request.
        /// </summary>
        public CS_GUILD_BOSS_RESULT_REQ()
        {
            id = static_id;
        }
        /// <summary>
        /// Paired with the result ack at 0x10cb, the last guild-boss number before the chaos block
        /// starts at 0x10cc.
        /// </summary>
        public static ushort static_id = 0x10ca;
        ///Req
        public HeaderProto.SGuildBossResultReq m_Req = new HeaderProto.SGuildBossResultReq();
        /// <summary>
        /// Single nested Req slot.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[1];
            result[0].name = "Req";
            result[0].type = sMemberInfo.MIType.eMessage;
            result[0].size = 0;
            result[0].count = 0;
            return result;
        }
        /// <summary>
        /// Slot 0 maps to m_Req.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Req;

            }
            return 0;
        }

    }
	
    ///结构体定义在 HeaderProto.cs 里
    public class SC_GUILD_BOSS_RESULT_ACK : CMessage
    {
        /// <summary>
        /// Tags the result ack with 0x10cb.
        /// </summary>
        public SC_GUILD_BOSS_RESULT_ACK()
        {
            id = static_id;
        }
        /// <summary>
        /// Last message number in the guild section of this file.
        /// </summary>
        public static ushort static_id = 0x10cb;
        ///Ack
        public HeaderProto.SGuildBossResultAck m_Ack = new HeaderProto.SGuildBossResultAck();
        /// <summary>
        /// One nested Ack slot.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[1];
            result[0].name = "Ack";
            result[0].type = sMemberInfo.MIType.eMessage;
            result[0].size = 0;
            result[0].count = 0;
            return result;
        }
        /// <summary>
        /// Index 0 returns m_Ack; other indices return int 0.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Ack;

            }
            return 0;
        }

    }





    //////////////////////////////////////////////////////// 混战北斗星

    ///混战改版
    ///结构体定义在 HeaderProto.cs 里
    public class CS_CHAOS_BUY_TIMES_REQ : CMessage
    {
        /// <summary>
        /// Stamps 0x10cc, the first id of the chaos messages.
        /// </summary>
        public CS_CHAOS_BUY_TIMES_REQ()
        {
            id = static_id;
        }
        /// <summary>
        /// The buy-times ack that answers this request uses 0x10cd.
        /// </summary>
        public static ushort static_id = 0x10cc;
        ///录入购买次数
        public int m_BuyTimes;
        /// <summary>
        /// Unlike the wrapper messages above, this one describes a plain int slot: type eInt, size
        /// 4 to match the width of C# int, count 0 for a single value.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[1];
            result[0].name = "BuyTimes";
            result[0].type = sMemberInfo.MIType.eInt;
            result[0].size = 4;
            result[0].count = 0;
            return result;
        }
        /// <summary>
        /// Index 0 returns m_BuyTimes boxed as int. The out-of-range fallback is also an int, so
        /// callers cannot tell the two apart by type.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_BuyTimes;

            }
            return 0;
        }

    }
	
    ///混战改版
    ///结构体定义在 HeaderProto.cs 里
    public class SC_CHAOS_BUY_TIMES_ACK : CMessage
    {
        /// <summary>
        /// Tags the buy-times ack with 0x10cd.
        /// </summary>
        public SC_CHAOS_BUY_TIMES_ACK()
        {
            id = static_id;
        }
        /// <summary>
        /// Number paired with the 0x10cc request.
        /// </summary>
        public static ushort static_id = 0x10cd;
        ///01.成功 02.钻石不足
        public int m_Result;
        ///录入购买后的混战次数
        public int m_Times;
        ///录入购买后的购买次数
        public int m_Buys;
        /// <summary>
        /// Three int slots in the order Result, Times, Buys, each 4 bytes, which gives 12 bytes of
        /// scalar payload. Reordering these entries requires the same reordering of the cases in
        /// GetMemberValue.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[3];
            result[0].name = "Result";
            result[0].type = sMemberInfo.MIType.eInt;
            result[0].size = 4;
            result[0].count = 0;
            result[1].name = "Times";
            result[1].type = sMemberInfo.MIType.eInt;
            result[1].size = 4;
            result[1].count = 0;
            result[2].name = "Buys";
            result[2].type = sMemberInfo.MIType.eInt;
            result[2].size = 4;
            result[2].count = 0;
            return result;
        }
        /// <summary>
        /// Cases 0 to 2 follow the descriptor order exactly. Index 3 and above return the int 0
        /// fallback.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Result;
                case 1: return m_Times;
                case 2: return m_Buys;

            }
            return 0;
        }

    }
	
    ///混战改版
    ///结构体定义在 HeaderProto.cs 里
    public class CS_CHAOS_INFO_REQ : CMessage
    {
        /// <summary>
        /// Sets id to 0x10ce. The class declares no payload fields and overrides neither GetDesc
        /// nor GetMemberValue, so it uses CMessage's versions of both.
        /// </summary>
        public CS_CHAOS_INFO_REQ()
        {
            id = static_id;
        }
        /// <summary>
        /// Request number for the chaos info query; its answer is SC_CHAOS_INFO_ACK at 0x10cf.
        /// </summary>
        public static ushort static_id = 0x10ce;
    }
	
    ///混战改版
    ///结构体定义在 HeaderProto.cs 里
    public class SC_CHAOS_INFO_ACK : CMessage
    {
        /// <summary>
        /// Stamps 0x10cf on the info ack.
        /// </summary>
        public SC_CHAOS_INFO_ACK()
        {
            id = static_id;
        }
        /// <summary>
        /// Follows the field-less info request's 0x10ce.
        /// </summary>
        public static ushort static_id = 0x10cf;
        ///录入数据
        public HeaderProto.SChaosAllData m_Info = new HeaderProto.SChaosAllData();
        /// <summary>
        /// One nested slot named Info that carries the whole SChaosAllData structure.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[1];
            result[0].name = "Info";
            result[0].type = sMemberInfo.MIType.eMessage;
            result[0].size = 0;
            result[0].count = 0;
            return result;
        }
        /// <summary>
        /// Index 0 returns m_Info.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;

            }
            return 0;
        }

    }
	
    ///混战改版
    ///结构体定义在 HeaderProto.cs 里
    public class CS_CHAOS_APPLY_REQ : CMessage
    {
        /// <summary>
        /// Assigns 0x10d0 to the apply request.
        /// </summary>
        public CS_CHAOS_APPLY_REQ()
        {
            id = static_id;
        }
        /// <summary>
        /// The apply ack is 0x10d1.
        /// </summary>
        public static ushort static_id = 0x10d0;
        ///录入混战类型，1:2V2;2:8人;3:16人混战
        public int m_Type;
        /// <summary>
        /// One int slot named Type, 4 bytes wide. The value is sent as a plain int with no range
        /// check in this class, so values outside 1 to 3 pass through unchanged.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[1];
            result[0].name = "Type";
            result[0].type = sMemberInfo.MIType.eInt;
            result[0].size = 4;
            result[0].count = 0;
            return result;
        }
        /// <summary>
        /// Index 0 returns m_Type boxed as int.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Type;

            }
            return 0;
        }

    }
	
    ///混战改版
    ///结构体定义在 HeaderProto.cs 里
    public class SC_CHAOS_APPLY_ACK : CMessage
    {
        /// <summary>
        /// Tags the apply ack with 0x10d1.
        /// </summary>
        public SC_CHAOS_APPLY_ACK()
        {
            id = static_id;
        }
        /// <summary>
        /// Follows the apply request's 0x10d0.
        /// </summary>
        public static ushort static_id = 0x10d1;
        ///录入返回1成功else失败
        public int m_Result;
        /// <summary>
        /// Single 4-byte int slot named Result.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[1];
            result[0].name = "Result";
            result[0].type = sMemberInfo.MIType.eInt;
            result[0].size = 4;
            result[0].count = 0;
            return result;
        }
        /// <summary>
        /// Slot 0 is m_Result. Because the fallback for a bad index is also 0, a result of 0 and a
        /// bad index look the same to a caller.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Result;

            }
            return 0;
        }

    }
	
    ///混战改版
    ///结构体定义在 HeaderProto.cs 里
    public class CS_CHAOS_CANCLE_APPLY_REQ : CMessage
    {
        /// <summary>
        /// Stamps 0x10d2 on the cancel-apply request.
        /// </summary>
        public CS_CHAOS_CANCLE_APPLY_REQ()
        {
            id = static_id;
        }
        /// <summary>
        /// The cancel ack uses 0x10d3.
        /// </summary>
        public static ushort static_id = 0x10d2;
        ///录入所请求队伍UniqueID
        public int m_UniqueID;
        /// <summary>
        /// One int slot named UniqueID, 4 bytes. The team id is declared as a signed int here, not
        /// as the 64-bit type used for role ids.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[1];
            result[0].name = "UniqueID";
            result[0].type = sMemberInfo.MIType.eInt;
            result[0].size = 4;
            result[0].count = 0;
            return result;
        }
        /// <summary>
        /// Returns m_UniqueID for index 0.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_UniqueID;

            }
            return 0;
        }

    }
	
    ///混战改版
    ///结构体定义在 HeaderProto.cs 里
    public class SC_CHAOS_CANCLE_APPLY_ACK : CMessage
    {
        /// <summary>
        /// Tags the cancel-apply ack with 0x10d3.
        /// </summary>
        public SC_CHAOS_CANCLE_APPLY_ACK()
        {
            id = static_id;
        }
        /// <summary>
        /// Follows the cancel request's 0x10d2.
        /// </summary>
        public static ushort static_id = 0x10d3;
        ///录入返回1成功else失败
        public int m_Result;
        /// <summary>
        /// Single 4-byte Result slot, laid out the same way as the apply ack's.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[1];
            result[0].name = "Result";
            result[0].type = sMemberInfo.MIType.eInt;
            result[0].size = 4;
            result[0].count = 0;
            return result;
        }
        /// <summary>
        /// Index 0 gives m_Result; anything else gives int 0.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Result;

            }
            return 0;
        }

    }
	
    ///混战改版
    ///结构体定义在 HeaderProto.cs 里
    public class CS_CHAOS_RELIVE_REQ : CMessage
    {
        /// <summary>
        /// Assigns 0x10d4 to the revive request.
        /// </summary>
        public CS_CHAOS_RELIVE_REQ()
        {
            id = static_id;
        }
        /// <summary>
        /// Revive ack is 0x10d5.
        /// </summary>
        public static ushort static_id = 0x10d4;
        ///录入复活者DBID
        public ulong m_RoleID;
        /// <summary>
        /// The role id is described as eUInt64 with size 8, matching the 8-byte ulong field.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[1];
            result[0].name = "RoleID";
            result[0].type = sMemberInfo.MIType.eUInt64;
            result[0].size = 8;
            result[0].count = 0;
            return result;
        }
        /// <summary>
        /// Index 0 returns the ulong role id boxed. The fallback is a boxed int, and unboxing that
        /// as ulong would throw InvalidCastException.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_RoleID;

            }
            return 0;
        }

    }
	
    ///混战改版
    ///结构体定义在 HeaderProto.cs 里
    public class SC_CHAOS_RELIVE_ACK : CMessage
    {
        /// <summary>
        /// Stamps 0x10d5 on the revive ack.
        /// </summary>
        public SC_CHAOS_RELIVE_ACK()
        {
            id = static_id;
        }
        /// <summary>
        /// Follows the revive request's 0x10d4.
        /// </summary>
        public static ushort static_id = 0x10d5;
        ///录入1成功
        public int m_Result;
        ///录入复活者DBID
        public ulong m_RoleID;
        ///录入复活结束时间
        public ulong m_Time;
        ///录入可使用哪些复活的位置，0位置1，1位置2这样算
        public int m_Place;
        /// <summary>
        /// Four slots with mixed widths, Result 4, RoleID 8, Time 8 and Place 4, which gives 24
        /// bytes of scalars. Each size entry must match its field's C# type, so changing a field
        /// type means changing both type and size here.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[4];
            result[0].name = "Result";
            result[0].type = sMemberInfo.MIType.eInt;
            result[0].size = 4;
            result[0].count = 0;
            result[1].name = "RoleID";
            result[1].type = sMemberInfo.MIType.eUInt64;
            result[1].size = 8;
            result[1].count = 0;
            result[2].name = "Time";
            result[2].type = sMemberInfo.MIType.eUInt64;
            result[2].size = 8;
            result[2].count = 0;
            result[3].name = "Place";
            result[3].type = sMemberInfo.MIType.eInt;
            result[3].size = 4;
            result[3].count = 0;
            return result;
        }
        /// <summary>
        /// Cases 1 and 2 box ulong values while 0 and 3 box int. A caller must unbox each index
        /// with the type named in the descriptor.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Result;
                case 1: return m_RoleID;
                case 2: return m_Time;
                case 3: return m_Place;

            }
            return 0;
        }

    }
	
    ///混战改版
    ///结构体定义在 HeaderProto.cs 里
    public class SC_CHAOS_RESULT_NTF : CMessage
    {
        /// <summary>
        /// Tags the result notification with 0x10d6.
        /// </summary>
        public SC_CHAOS_RESULT_NTF()
        {
            id = static_id;
        }
        /// <summary>
        /// Notification number; no request is paired with it here.
        /// </summary>
        public static ushort static_id = 0x10d6;
        ///录入数量
        public int m_Count;
        ///录入队伍战绩
        public HeaderProto.SChaosResultData[] m_Result = new HeaderProto.SChaosResultData[50];
        /// <summary>
        /// Count is a single int. Result is an eMessage slot with count 50, which equals the length
        /// of the m_Result array created at the field.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[2];
            result[0].name = "Count";
            result[0].type = sMemberInfo.MIType.eInt;
            result[0].size = 4;
            result[0].count = 0;
            result[1].name = "Result";
            result[1].type = sMemberInfo.MIType.eMessage;
            result[1].size = 0;
            result[1].count = 50;
            return result;
        }
        /// <summary>
        /// Index 1 returns the whole 50-element array, not a single entry. Changing the array
        /// length at the field without changing the descriptor count of 50 would put the two out of
        /// step.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Count;
                case 1: return m_Result;

            }
            return 0;
        }

    }
	
    ///混战改版
    ///结构体定义在 HeaderProto.cs 里
    public class SC_CHAOS_BATTLE_DATA_NTF : CMessage
    {
        /// <summary>
        /// Stamps 0x10d7 on the battle data notification.
        /// </summary>
        public SC_CHAOS_BATTLE_DATA_NTF()
        {
            id = static_id;
        }
        /// <summary>
        /// Number for the live battle data push.
        /// </summary>
        public static ushort static_id = 0x10d7;
        ///录入数据
        public HeaderProto.SChaosBattleData m_Info = new HeaderProto.SChaosBattleData();
        /// <summary>
        /// One nested Info slot holding the SChaosBattleData structure.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[1];
            result[0].name = "Info";
            result[0].type = sMemberInfo.MIType.eMessage;
            result[0].size = 0;
            result[0].count = 0;
            return result;
        }
        /// <summary>
        /// Index 0 returns m_Info.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Info;

            }
            return 0;
        }

    }
	
    ///混战改版
    ///结构体定义在 CliProto.cs 里
    public class SChaosRobotData : CMessage
    {
        ///录入人物属性
        public CliProto.SC_SELF_BASE_PRO m_BasePro = new CliProto.SC_SELF_BASE_PRO();
        ///录入人物技能
        public CliProto.SC_USER_SKILLS_NTF m_Skill = new CliProto.SC_USER_SKILLS_NTF();
        ///录入人物装备
        public HeaderProto.ROLE_SXITEMS m_Equip = new HeaderProto.ROLE_SXITEMS();
        /// <summary>
        /// This structure has no constructor and no static_id, so it never sets id. It nests two
        /// other CliProto message objects and one HeaderProto structure as plain nested slots.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[3];
            result[0].name = "BasePro";
            result[0].type = sMemberInfo.MIType.eMessage;
            result[0].size = 0;
            result[0].count = 0;
            result[1].name = "Skill";
            result[1].type = sMemberInfo.MIType.eMessage;
            result[1].size = 0;
            result[1].count = 0;
            result[2].name = "Equip";
            result[2].type = sMemberInfo.MIType.eMessage;
            result[2].size = 0;
            result[2].count = 0;
            return result;
        }
        /// <summary>
        /// Cases 0 to 2 map to BasePro, Skill and Equip in descriptor order.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_BasePro;
                case 1: return m_Skill;
                case 2: return m_Equip;

            }
            return 0;
        }

    }
	
    ///混战改版
    ///结构体定义在 HeaderProto.cs 里
    public class SC_CHAOS_START_NTF : CMessage
    {
        /// <summary>
        /// Assigns 0x10d8 to the start notification.
        /// </summary>
        public SC_CHAOS_START_NTF()
        {
            id = static_id;
        }
        /// <summary>
        /// Number for the battle start push.
        /// </summary>
        public static ushort static_id = 0x10d8;
        ///录入结果1，成功
        public int m_Result;
        ///录入编队ID
        public int m_TeamID;
        ///录入场景ID
        public uint m_SceneID;
        ///录入场景模板ID，建筑配置ID
        public uint m_SceneTemplateID;
        ///录入结束时间
        public ulong m_StopTime;
        ///录入机器人数量
        public int m_RobotCount;
        ///录入机器人信息
        public CliProto.SChaosRobotData[] m_RobotInfo = new CliProto.SChaosRobotData[50];
        /// <summary>
        /// Seven slots. The six scalars total 4+4+4+4+8+4 = 28 bytes, and the seventh is RobotInfo,
        /// a nested array with count 50. SceneID and SceneTemplateID are declared eUInt to match
        /// their uint fields.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[7];
            result[0].name = "Result";
            result[0].type = sMemberInfo.MIType.eInt;
            result[0].size = 4;
            result[0].count = 0;
            result[1].name = "TeamID";
            result[1].type = sMemberInfo.MIType.eInt;
            result[1].size = 4;
            result[1].count = 0;
            result[2].name = "SceneID";
            result[2].type = sMemberInfo.MIType.eUInt;
            result[2].size = 4;
            result[2].count = 0;
            result[3].name = "SceneTemplateID";
            result[3].type = sMemberInfo.MIType.eUInt;
            result[3].size = 4;
            result[3].count = 0;
            result[4].name = "StopTime";
            result[4].type = sMemberInfo.MIType.eUInt64;
            result[4].size = 8;
            result[4].count = 0;
            result[5].name = "RobotCount";
            result[5].type = sMemberInfo.MIType.eInt;
            result[5].size = 4;
            result[5].count = 0;
            result[6].name = "RobotInfo";
            result[6].type = sMemberInfo.MIType.eMessage;
            result[6].size = 0;
            result[6].count = 50;
            return result;
        }
        /// <summary>
        /// Index 6 returns the whole m_RobotInfo array. SChaosRobotData is a class, so the
        /// 50-element array starts with null in every entry until someone fills it, and
        /// m_RobotCount is carried beside it as a separate int.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Result;
                case 1: return m_TeamID;
                case 2: return m_SceneID;
                case 3: return m_SceneTemplateID;
                case 4: return m_StopTime;
                case 5: return m_RobotCount;
                case 6: return m_RobotInfo;

            }
            return 0;
        }

    }
	
    ///混战改版
    ///结构体定义在 HeaderProto.cs 里
    public class SC_CHAOS_KILL_NTF : CMessage
    {
        /// <summary>
        /// Stamps 0x10d9 on the kill notification.
        /// </summary>
        public SC_CHAOS_KILL_NTF()
        {
            id = static_id;
        }
        /// <summary>
        /// Number for the kill event push.
        /// </summary>
        public static ushort static_id = 0x10d9;
        ///录入击杀者ID
        public ulong m_RoleID1;
        ///录入被击杀者ID
        public ulong m_RoleID2;
        ///录入连击数
        public int m_Combol;
        ///录入复活最小等待时间
        public ulong m_ReliveMin;
        ///录入复活最大等待时间
        public ulong m_ReliveMax;
        /// <summary>
        /// Five slots: the two role ids and both revive bounds are 8-byte eUInt64, and only Combol
        /// is a 4-byte int, which gives 36 bytes in all.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[5];
            result[0].name = "RoleID1";
            result[0].type = sMemberInfo.MIType.eUInt64;
            result[0].size = 8;
            result[0].count = 0;
            result[1].name = "RoleID2";
            result[1].type = sMemberInfo.MIType.eUInt64;
            result[1].size = 8;
            result[1].count = 0;
            result[2].name = "Combol";
            result[2].type = sMemberInfo.MIType.eInt;
            result[2].size = 4;
            result[2].count = 0;
            result[3].name = "ReliveMin";
            result[3].type = sMemberInfo.MIType.eUInt64;
            result[3].size = 8;
            result[3].count = 0;
            result[4].name = "ReliveMax";
            result[4].type = sMemberInfo.MIType.eUInt64;
            result[4].size = 8;
            result[4].count = 0;
            return result;
        }
        /// <summary>
        /// Cases 0 to 4 follow the descriptor order RoleID1, RoleID2, Combol, ReliveMin, ReliveMax.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_RoleID1;
                case 1: return m_RoleID2;
                case 2: return m_Combol;
                case 3: return m_ReliveMin;
                case 4: return m_ReliveMax;

            }
            return 0;
        }

    }
	
    ///混战改版
    ///结构体定义在 HeaderProto.cs 里
    public class SC_CHAOS_ROBOT_NTF : CMessage
    {
        /// <summary>
        /// Tags the robot notification with 0x10da.
        /// </summary>
        public SC_CHAOS_ROBOT_NTF()
        {
            id = static_id;
        }
        /// <summary>
        /// Number for the robot list push.
        /// </summary>
        public static ushort static_id = 0x10da;
        ///录入机器人数量
        public int m_RobotCount;
        ///录入机器人信息
        public CliProto.SChaosRobotData[] m_RobotInfo = new CliProto.SChaosRobotData[50];
        /// <summary>
        /// Same shape as the robot part of the start notification: an int count followed by a
        /// nested array slot with count 50.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[2];
            result[0].name = "RobotCount";
            result[0].type = sMemberInfo.MIType.eInt;
            result[0].size = 4;
            result[0].count = 0;
            result[1].name = "RobotInfo";
            result[1].type = sMemberInfo.MIType.eMessage;
            result[1].size = 0;
            result[1].count = 50;
            return result;
        }
        /// <summary>
        /// Index 1 returns the array itself. Its entries are null until they are assigned, because
        /// the element type is a class.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_RobotCount;
                case 1: return m_RobotInfo;

            }
            return 0;
        }

    }
	
    ///混战改版
    ///结构体定义在 HeaderProto.cs 里
    public class SC_CHAOS_FRESH_BUFF_NTF : CMessage
    {
        /// <summary>
        /// Stamps 0x10db on the buff refresh notification.
        /// </summary>
        public SC_CHAOS_FRESH_BUFF_NTF()
        {
            id = static_id;
        }
        /// <summary>
        /// Number for the chaos buff refresh push.
        /// </summary>
        public static ushort static_id = 0x10db;
        ///录入刷新的数量
        public byte m_Count;
        ///录入刷新BuffID
        public int[] m_BuffID = new int[4];
        /// <summary>
        /// Count is a 1-byte eByte, the only byte slot in this file. BuffID has size 4 per element
        /// and count 4, so it covers 4 × 4 = 16 bytes, and the count entry must stay equal to the
        /// int[4] length.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[2];
            result[0].name = "Count";
            result[0].type = sMemberInfo.MIType.eByte;
            result[0].size = 1;
            result[0].count = 0;
            result[1].name = "BuffID";
            result[1].type = sMemberInfo.MIType.eInt;
            result[1].size = 4;
            result[1].count = 4;
            return result;
        }
        /// <summary>
        /// Index 0 boxes a byte, not an int, so a caller that unboxes it as int would throw.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Count;
                case 1: return m_BuffID;

            }
            return 0;
        }

    }
	
    ///混战改版
    ///结构体定义在 HeaderProto.cs 里
    public class CS_CHAOS_EAT_BUFF_REQ : CMessage
    {
        /// <summary>
        /// Assigns 0x10dc to the eat-buff request.
        /// </summary>
        public CS_CHAOS_EAT_BUFF_REQ()
        {
            id = static_id;
        }
        /// <summary>
        /// The eat-buff ack is 0x10dd.
        /// </summary>
        public static ushort static_id = 0x10dc;
        ///录入玩家的RoleDBID
        public ulong m_RoleDBID;
        ///录入BuffID的位置
        public int m_BuffPlace;
        /// <summary>
        /// RoleDBID, an 8-byte eUInt64, comes before BuffPlace, a 4-byte int. CS_EAT_BUFF_REQ
        /// further down puts its id first, so the two layouts are not interchangeable.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[2];
            result[0].name = "RoleDBID";
            result[0].type = sMemberInfo.MIType.eUInt64;
            result[0].size = 8;
            result[0].count = 0;
            result[1].name = "BuffPlace";
            result[1].type = sMemberInfo.MIType.eInt;
            result[1].size = 4;
            result[1].count = 0;
            return result;
        }
        /// <summary>
        /// Case 0 boxes the ulong role id and case 1 boxes the int slot position.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_RoleDBID;
                case 1: return m_BuffPlace;

            }
            return 0;
        }

    }
	
    ///混战改版
    ///结构体定义在 HeaderProto.cs 里
    public class SC_CHAOS_EAT_BUFF_ACK : CMessage
    {
        /// <summary>
        /// Tags the eat-buff ack with 0x10dd.
        /// </summary>
        public SC_CHAOS_EAT_BUFF_ACK()
        {
            id = static_id;
        }
        /// <summary>
        /// Follows the eat-buff request's 0x10dc.
        /// </summary>
        public static ushort static_id = 0x10dd;
        ///录入玩家的DBID
        public ulong m_RoleDBID;
        ///录入药品BuffID
        public int m_BuffID;
        /// <summary>
        /// Two slots, an 8-byte RoleDBID followed by a 4-byte BuffID. The ack carries the resolved
        /// buff id where the request carried a slot position.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[2];
            result[0].name = "RoleDBID";
            result[0].type = sMemberInfo.MIType.eUInt64;
            result[0].size = 8;
            result[0].count = 0;
            result[1].name = "BuffID";
            result[1].type = sMemberInfo.MIType.eInt;
            result[1].size = 4;
            result[1].count = 0;
            return result;
        }
        /// <summary>
        /// Index 0 returns the ulong role id and index 1 the int buff id.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_RoleDBID;
                case 1: return m_BuffID;

            }
            return 0;
        }

    }
	
    ///混战改版
    ///结构体定义在 HeaderProto.cs 里
    public class SC_CHAOS_APPLY_TEAM_INFO_NTF : CMessage
    {
        /// <summary>
        /// Stamps 0x10de on the team info notification.
        /// </summary>
        public SC_CHAOS_APPLY_TEAM_INFO_NTF()
        {
            id = static_id;
        }
        /// <summary>
        /// Number for the signed-up team counts push.
        /// </summary>
        public static ushort static_id = 0x10de;
        ///录入总队伍数
        public int m_TotalNum;
        ///录入队伍人物数
        public int m_RoleCount;
        /// <summary>
        /// Two 4-byte int slots, TotalNum then RoleCount.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[2];
            result[0].name = "TotalNum";
            result[0].type = sMemberInfo.MIType.eInt;
            result[0].size = 4;
            result[0].count = 0;
            result[1].name = "RoleCount";
            result[1].type = sMemberInfo.MIType.eInt;
            result[1].size = 4;
            result[1].count = 0;
            return result;
        }
        /// <summary>
        /// Cases 0 and 1 map to m_TotalNum and m_RoleCount.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_TotalNum;
                case 1: return m_RoleCount;

            }
            return 0;
        }

    }
	
    ///混战改版
    ///结构体定义在 HeaderProto.cs 里
    public class SC_CHAOS_TIME_INFO_NTF : CMessage
    {
        /// <summary>
        /// Assigns 0x10df to the time info notification.
        /// </summary>
        public SC_CHAOS_TIME_INFO_NTF()
        {
            id = static_id;
        }
        /// <summary>
        /// Number for the phase time push.
        /// </summary>
        public static ushort static_id = 0x10df;
        ///录入通知类型1，正常报名。2，正常匹配3，正常开始4，释放时间5，冲顶时间.6,增兵
        public int m_Type;
        ///录入通知时间ulong类型
        public ulong m_Time;
        /// <summary>
        /// A 4-byte int Type followed by an 8-byte eUInt64 Time. The meaning of Time depends on
        /// which Type value is sent.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[2];
            result[0].name = "Type";
            result[0].type = sMemberInfo.MIType.eInt;
            result[0].size = 4;
            result[0].count = 0;
            result[1].name = "Time";
            result[1].type = sMemberInfo.MIType.eUInt64;
            result[1].size = 8;
            result[1].count = 0;
            return result;
        }
        /// <summary>
        /// Index 0 boxes an int and index 1 boxes a ulong.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Type;
                case 1: return m_Time;

            }
            return 0;
        }

    }
	
    ///混战改版
    ///结构体定义在 CliProto.cs 里
    public class SFreshBuff : CMessage
    {
        ///录入ID
        public int m_ID;
        ///录入Buff类型
        public int m_Type;
        ///录入刷新的BuffID
        public int m_BuffID;
        ///录入刷新坐标
        public HeaderProto.SPosInfo m_Position = new HeaderProto.SPosInfo();
        /// <summary>
        /// This element type has no constructor or static_id. It describes three 4-byte int slots
        /// and one nested Position structure, in the same order as its fields.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[4];
            result[0].name = "ID";
            result[0].type = sMemberInfo.MIType.eInt;
            result[0].size = 4;
            result[0].count = 0;
            result[1].name = "Type";
            result[1].type = sMemberInfo.MIType.eInt;
            result[1].size = 4;
            result[1].count = 0;
            result[2].name = "BuffID";
            result[2].type = sMemberInfo.MIType.eInt;
            result[2].size = 4;
            result[2].count = 0;
            result[3].name = "Position";
            result[3].type = sMemberInfo.MIType.eMessage;
            result[3].size = 0;
            result[3].count = 0;
            return result;
        }
        /// <summary>
        /// Cases 0 to 3 return ID, Type, BuffID and Position in descriptor order.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_ID;
                case 1: return m_Type;
                case 2: return m_BuffID;
                case 3: return m_Position;

            }
            return 0;
        }

    }
	
    ///混战改版
    ///结构体定义在 HeaderProto.cs 里
    public class SC_FRESH_BUFF_NTF : CMessage
    {
        /// <summary>
        /// Stamps 0x10e0 on the map buff refresh notification.
        /// </summary>
        public SC_FRESH_BUFF_NTF()
        {
            id = static_id;
        }
        /// <summary>
        /// Number for the refreshed buff list push.
        /// </summary>
        public static ushort static_id = 0x10e0;
        ///录入数量
        public int m_Count;
        ///录入刷新信息
        public CliProto.SFreshBuff[] m_Buffs = new CliProto.SFreshBuff[100];
        /// <summary>
        /// An int Count followed by a nested array slot with count 100, twice the 50-entry capacity
        /// of the robot and result arrays. It must stay equal to the SFreshBuff[100] length.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[2];
            result[0].name = "Count";
            result[0].type = sMemberInfo.MIType.eInt;
            result[0].size = 4;
            result[0].count = 0;
            result[1].name = "Buffs";
            result[1].type = sMemberInfo.MIType.eMessage;
            result[1].size = 0;
            result[1].count = 100;
            return result;
        }
        /// <summary>
        /// Index 1 returns the whole 100-element array. Its SFreshBuff entries start as null until
        /// assigned.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_Count;
                case 1: return m_Buffs;

            }
            return 0;
        }

    }
	
    ///混战改版
    ///结构体定义在 HeaderProto.cs 里
    public class CS_EAT_BUFF_REQ : CMessage
    {
        /// <summary>
        /// Assigns 0x10e1, the highest id in this file.
        /// </summary>
        public CS_EAT_BUFF_REQ()
        {
            id = static_id;
        }
        /// <summary>
        /// Request number for picking up a map buff by its id.
        /// </summary>
        public static ushort static_id = 0x10e1;
        ///录入BuffID
        public int m_ID;
        ///录入玩家的RoleDBID
        public ulong m_RoleDBID;
        /// <summary>
        /// ID, a 4-byte int, comes before RoleDBID, an 8-byte eUInt64. That is the reverse of
        /// CS_CHAOS_EAT_BUFF_REQ, which puts the role id first.
        /// </summary>
        public override sMemberInfo[] GetDesc()
        {
            sMemberInfo[] result = new sMemberInfo[2];
            result[0].name = "ID";
            result[0].type = sMemberInfo.MIType.eInt;
            result[0].size = 4;
            result[0].count = 0;
            result[1].name = "RoleDBID";
            result[1].type = sMemberInfo.MIType.eUInt64;
            result[1].size = 8;
            result[1].count = 0;
            return result;
        }
        /// <summary>
        /// Case 0 boxes the int id and case 1 the ulong role id, matching the descriptor order.
        /// </summary>
        public override object GetMemberValue(int idx)
        {
            switch (idx)
            {
                case 0: return m_ID;
                case 1: return m_RoleDBID;

            }
            return 0;
        }

    }
	
    ///混战改版
    ///结构体定义在 HeaderProto.cs 里
    public partial class SC_EAT_BUFF_ACK : CMessage
    {
        ///录入吃药玩家DBID
        public ulong m_RoleDBID;
        ///录入药品BuffID
        public int m_BuffID;
    }
}
