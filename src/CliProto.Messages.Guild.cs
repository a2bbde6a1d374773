public partial class CliProto {

    public partial class CS_GUILD_CHANGE_AIM_REQ : CMessage {
        /// <summary>
        /// The request sits at 4215 and its reply class, SC_GUILD_CHANGE_AIM_ACK, at 4216. Most
        /// request classes in this file are followed by their reply at id + 1; for example, the
        /// detail request is 4220 and its reply is 4221.
        /// </summary>
        public static ushort static_id = 4215;
        /// <summary>
        /// Allocates a fresh one-entry array on each call, so a caller can modify the returned
        /// descriptors without affecting later calls. Fields are assigned straight onto arr_info[0]
        /// without constructing it first. That relies on sMemberInfo being a value type whose array
        /// slots start zeroed.
        /// </summary>
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            // The entry name is the payload field's name without its m_ prefix. GetMemberValue(0)
            // returns the member this entry describes, so if the descriptor list changes, the
            // switch below must change with it.
            arr_info[0].name = "Req";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            // Size and count are written as 0 even though a freshly allocated struct slot already
            // holds zero. Removing these two lines would not change the entry.
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        /// <summary>
        /// Index 0 matches the single descriptor entry and yields m_Req. Any other index falls
        /// through to return 0, which is a boxed int, not null. Callers should therefore bound idx
        /// by the length of GetDesc's array rather than test the result for null.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Req;
            }
            return 0;
        }
    }

    /// <summary>
    /// Reply to the change-aim request. It wraps a single HeaderProto.SGuildChangeAimAck, which is
    /// exposed under the descriptor name Ack.
    /// </summary>
    public class SC_GUILD_CHANGE_AIM_ACK : CMessage {
        public static ushort static_id = 4216;
        /// <summary>
        /// The field initializer runs before the constructor body, so every new instance starts
        /// with a payload object that can be filled or read right away.
        /// </summary>
        public HeaderProto.SGuildChangeAimAck m_Ack =
            new HeaderProto.SGuildChangeAimAck();
        /// <summary>
        /// Copies the current value of the mutable static static_id into the inherited id. An
        /// instance therefore gets whatever static_id holds at the moment it is constructed.
        /// </summary>
        public SC_GUILD_CHANGE_AIM_ACK() {
            id = CliProto.SC_GUILD_CHANGE_AIM_ACK.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Ack";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        /// <summary>
        /// The object return type means a caller must cast index 0's result back to
        /// HeaderProto.SGuildChangeAimAck. For idx = 1 or idx = -1 the switch has no match and the
        /// method returns 0.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Ack;
            }
            return 0;
        }
    }

    /// <summary>
    /// An id-only request at 4220. It declares no payload field and does not override GetDesc or
    /// GetMemberValue, so describing its members is left to CMessage.
    /// </summary>
    public class CS_GUILD_DETAIL_REQ : CMessage {
        public static ushort static_id = 4220;
        public CS_GUILD_DETAIL_REQ() {
            id = CliProto.CS_GUILD_DETAIL_REQ.static_id;
        }
    }

    /// <summary>
    /// Reply at 4221 to the payload-less detail request. Its one member is an SGuildDetailAck.
    /// </summary>
    public class SC_GUILD_DETAIL_ACK : CMessage {
        public static ushort static_id = 4221;
        public HeaderProto.SGuildDetailAck m_Ack =
            new HeaderProto.SGuildDetailAck();
        public SC_GUILD_DETAIL_ACK() {
            id = CliProto.SC_GUILD_DETAIL_ACK.static_id;
        }

        /// <summary>
        /// With a single entry, a caller walking the descriptor visits only index 0. That is the
        /// one index for which GetMemberValue returns the payload.
        /// </summary>
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Ack";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        /// <summary>
        /// Returns m_Ack for 0 and the int 0 for every other index.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Ack;
            }
            return 0;
        }
    }

    /// <summary>
    /// Another request that is only an id, 4222. The matching SC_GUILD_ENTERLIST_ACK follows at
    /// 4223.
    /// </summary>
    public class CS_GUILD_ENTERLIST_REQ : CMessage {
        public static ushort static_id = 4222;
        public CS_GUILD_ENTERLIST_REQ() {
            id = CliProto.CS_GUILD_ENTERLIST_REQ.static_id;
        }
    }

    public class SC_GUILD_ENTERLIST_ACK : CMessage {
        public static ushort static_id = 4223;
        /// <summary>
        /// SGuildEnterListAck holds the reply contents. This class only adds the id 4223 and the
        /// one-entry member description around it.
        /// </summary>
        public HeaderProto.SGuildEnterListAck m_Ack =
            new HeaderProto.SGuildEnterListAck();
        public SC_GUILD_ENTERLIST_ACK() {
            id = CliProto.SC_GUILD_ENTERLIST_ACK.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Ack";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        /// <summary>
        /// Callers cast the returned object to HeaderProto.SGuildEnterListAck before reading its
        /// fields.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Ack;
            }
            return 0;
        }
    }

    /// <summary>
    /// Unlike the enter-list request, this request carries data: an SGuildEnterAcceptReq, described
    /// under the name Req.
    /// </summary>
    public class CS_GUILD_ENTER_ACCEPT_REQ : CMessage {
        public static ushort static_id = 4224;
        public HeaderProto.SGuildEnterAcceptReq m_Req =
            new HeaderProto.SGuildEnterAcceptReq();
        public CS_GUILD_ENTER_ACCEPT_REQ() {
            id = CliProto.CS_GUILD_ENTER_ACCEPT_REQ.static_id;
        }

        /// <summary>
        /// Every payload-bearing class in this file describes its member with the same shape: one
        /// entry, eMessage, size 0 and count 0. Only the name differs.
        /// </summary>
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Req";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        /// <summary>
        /// Index 0 yields the accept request payload; anything else yields 0.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Req;
            }
            return 0;
        }
    }

    /// <summary>
    /// Reply at 4225 to the accept request at 4224.
    /// </summary>
    public class SC_GUILD_ENTER_ACCEPT_ACK : CMessage {
        public static ushort static_id = 4225;
        /// <summary>
        /// The reply payload type SGuildEnterAcceptAck is paired with the request payload type
        /// SGuildEnterAcceptReq.
        /// </summary>
        public HeaderProto.SGuildEnterAcceptAck m_Ack =
            new HeaderProto.SGuildEnterAcceptAck();
        public SC_GUILD_ENTER_ACCEPT_ACK() {
            id = CliProto.SC_GUILD_ENTER_ACCEPT_ACK.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Ack";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        /// <summary>
        /// Returns the reply payload for index 0 only.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Ack;
            }
            return 0;
        }
    }

    /// <summary>
    /// An id-only request at 4226. The reply class below carries the SGuildEnterClearAck result.
    /// </summary>
    public class CS_GUILD_ENTER_CLEAR_REQ : CMessage {
        public static ushort static_id = 4226;
        public CS_GUILD_ENTER_CLEAR_REQ() {
            id = CliProto.CS_GUILD_ENTER_CLEAR_REQ.static_id;
        }
    }

    public class SC_GUILD_ENTER_CLEAR_ACK : CMessage {
        public static ushort static_id = 4227;
        /// <summary>
        /// The only data the clear reply carries; it is reachable through index 0.
        /// </summary>
        public HeaderProto.SGuildEnterClearAck m_Ack =
            new HeaderProto.SGuildEnterClearAck();
        public SC_GUILD_ENTER_CLEAR_ACK() {
            id = CliProto.SC_GUILD_ENTER_CLEAR_ACK.static_id;
        }

        /// <summary>
        /// The descriptor names the member Ack, matching m_Ack without its prefix.
        /// </summary>
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Ack";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Ack;
            }
            return 0;
        }
    }

    /// <summary>
    /// The search request at 4228. Its reply class, SC_GUILD_SEARCH_ACK, follows at 4229.
    /// </summary>
    public class CS_GUILD_SEARCH_REQ : CMessage {
        public static ushort static_id = 4228;
        /// <summary>
        /// m_Req is public and starts as a fresh SGuildSearchReq. Any non-default content is set on
        /// that object after the message is constructed.
        /// </summary>
        public HeaderProto.SGuildSearchReq m_Req =
            new HeaderProto.SGuildSearchReq();
        public CS_GUILD_SEARCH_REQ() {
            id = CliProto.CS_GUILD_SEARCH_REQ.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Req";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        /// <summary>
        /// A caller iterating GetDesc's single entry reaches this case with idx 0 and receives
        /// m_Req.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Req;
            }
            return 0;
        }
    }

    /// <summary>
    /// The search reply at 4229. Its whole content is the SGuildSearchAck payload.
    /// </summary>
    public class SC_GUILD_SEARCH_ACK : CMessage {
        public static ushort static_id = 4229;
        public HeaderProto.SGuildSearchAck m_Ack =
            new HeaderProto.SGuildSearchAck();
        public SC_GUILD_SEARCH_ACK() {
            id = CliProto.SC_GUILD_SEARCH_ACK.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Ack";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        /// <summary>
        /// An index past the single entry returns the int 0, not a search result.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Ack;
            }
            return 0;
        }
    }

    /// <summary>
    /// The set-position request at 4230. It carries an SGuildSetPositionReq under the name Req.
    /// </summary>
    public class CS_GUILD_SET_POSITION_REQ : CMessage {
        public static ushort static_id = 4230;
        public HeaderProto.SGuildSetPositionReq m_Req =
            new HeaderProto.SGuildSetPositionReq();
        public CS_GUILD_SET_POSITION_REQ() {
            id = CliProto.CS_GUILD_SET_POSITION_REQ.static_id;
        }

        /// <summary>
        /// Builds the one-entry description of m_Req. The name Req must match the member that index
        /// 0 returns.
        /// </summary>
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Req";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Req;
            }
            return 0;
        }
    }

    /// <summary>
    /// The set-position reply at 4231, one above its request.
    /// </summary>
    public class SC_GUILD_SET_POSITION_ACK : CMessage {
        public static ushort static_id = 4231;
        public HeaderProto.SGuildSetPositionAck m_Ack =
            new HeaderProto.SGuildSetPositionAck();
        public SC_GUILD_SET_POSITION_ACK() {
            id = CliProto.SC_GUILD_SET_POSITION_ACK.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Ack";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        /// <summary>
        /// Index 0 gives the SGuildSetPositionAck. Other indices give 0.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Ack;
            }
            return 0;
        }
    }

    /// <summary>
    /// The kickout request at 4232. Its payload is an SGuildKickoutReq.
    /// </summary>
    public class CS_GUILD_KICKOUT_REQ : CMessage {
        public static ushort static_id = 4232;
        public HeaderProto.SGuildKickoutReq m_Req =
            new HeaderProto.SGuildKickoutReq();
        public CS_GUILD_KICKOUT_REQ() {
            id = CliProto.CS_GUILD_KICKOUT_REQ.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Req";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        /// <summary>
        /// Returns m_Req for 0. This class never answers with null for an unknown index.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Req;
            }
            return 0;
        }
    }

    /// <summary>
    /// The kickout reply at 4233, carrying SGuildKickoutAck.
    /// </summary>
    public class SC_GUILD_KICKOUT_ACK : CMessage {
        public static ushort static_id = 4233;
        public HeaderProto.SGuildKickoutAck m_Ack =
            new HeaderProto.SGuildKickoutAck();
        public SC_GUILD_KICKOUT_ACK() {
            id = CliProto.SC_GUILD_KICKOUT_ACK.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Ack";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Ack;
            }
            return 0;
        }
    }

    /// <summary>
    /// The impeach request at 4234. It carries an SGuildPresidentImpeachReq.
    /// </summary>
    public class CS_GUILD_PRESIDENT_IMPEACH_REQ : CMessage {
        public static ushort static_id = 4234;
        public HeaderProto.SGuildPresidentImpeachReq m_Req =
            new HeaderProto.SGuildPresidentImpeachReq();
        public CS_GUILD_PRESIDENT_IMPEACH_REQ() {
            id = CliProto.CS_GUILD_PRESIDENT_IMPEACH_REQ.static_id;
        }

        /// <summary>
        /// One descriptor entry, named Req, for the impeach payload.
        /// </summary>
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Req";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Req;
            }
            return 0;
        }
    }

    /// <summary>
    /// The impeach reply at 4235, one above the request.
    /// </summary>
    public class SC_GUILD_PRESIDENT_IMPEACH_ACK : CMessage {
        public static ushort static_id = 4235;
        public HeaderProto.SGuildPresidentImpeachAck m_Ack =
            new HeaderProto.SGuildPresidentImpeachAck();
        public SC_GUILD_PRESIDENT_IMPEACH_ACK() {
            id = CliProto.SC_GUILD_PRESIDENT_IMPEACH_ACK.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Ack";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Ack;
            }
            return 0;
        }
    }

    /// <summary>
    /// The quick-add request at 4236, paired with SC_GUILD_QUICKADD_ACK at 4237.
    /// </summary>
    public class CS_GUILD_QUICKADD_REQ : CMessage {
        public static ushort static_id = 4236;
        public HeaderProto.SGuildQuickAddReq m_Req =
            new HeaderProto.SGuildQuickAddReq();
        public CS_GUILD_QUICKADD_REQ() {
            id = CliProto.CS_GUILD_QUICKADD_REQ.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Req";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Req;
            }
            return 0;
        }
    }

    /// <summary>
    /// The quick-add reply at 4237. Its payload type, SGuildQuickAddAck, is also used by
    /// CS_GUILD_QUICKADD_ACK at 4239.
    /// </summary>
    public class SC_GUILD_QUICKADD_ACK : CMessage {
        public static ushort static_id = 4237;
        public HeaderProto.SGuildQuickAddAck m_Ack =
            new HeaderProto.SGuildQuickAddAck();
        public SC_GUILD_QUICKADD_ACK() {
            id = CliProto.SC_GUILD_QUICKADD_ACK.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Ack";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Ack;
            }
            return 0;
        }
    }

    /// <summary>
    /// Runs the 4236/4237 exchange in the other direction. This SC-prefixed request gets 4238 but
    /// carries the same SGuildQuickAddReq payload type as CS_GUILD_QUICKADD_REQ. The two request
    /// classes differ only by id, so their static_id values must stay distinct.
    /// </summary>
    public class SC_GUILD_QUICKADD_REQ : CMessage {
        public static ushort static_id = 4238;
        /// <summary>
        /// The same payload type as the client-side quick-add request. Code that sees only the
        /// payload cannot tell which of the two messages it came from.
        /// </summary>
        public HeaderProto.SGuildQuickAddReq m_Req =
            new HeaderProto.SGuildQuickAddReq();
        public SC_GUILD_QUICKADD_REQ() {
            id = CliProto.SC_GUILD_QUICKADD_REQ.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Req";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Req;
            }
            return 0;
        }
    }

    /// <summary>
    /// The answer paired with SC_GUILD_QUICKADD_REQ, at id 4239 = 4238 + 1. It reuses
    /// SGuildQuickAddAck, the type of the 4237 reply.
    /// </summary>
    public class CS_GUILD_QUICKADD_ACK : CMessage {
        public static ushort static_id = 4239;
        public HeaderProto.SGuildQuickAddAck m_Ack =
            new HeaderProto.SGuildQuickAddAck();
        public CS_GUILD_QUICKADD_ACK() {
            id = CliProto.CS_GUILD_QUICKADD_ACK.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Ack";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        /// <summary>
        /// Index 0 yields the shared SGuildQuickAddAck payload type; other indices yield 0.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Ack;
            }
            return 0;
        }
    }

    /// <summary>
    /// An id-only request at 4240 with no payload field.
    /// </summary>
    public class CS_GUILD_PRAY_INFO_REQ : CMessage {
        public static ushort static_id = 4240;
        public CS_GUILD_PRAY_INFO_REQ() {
            id = CliProto.CS_GUILD_PRAY_INFO_REQ.static_id;
        }
    }

    /// <summary>
    /// The reply at 4241 to the pray-info request.
    /// </summary>
    public class SC_GUILD_PRAY_INFO_ACK : CMessage {
        public static ushort static_id = 4241;
        /// <summary>
        /// The payload type is SGuildPrayInfo rather than an Ack-suffixed type. The descriptor and
        /// field still use the Ack name, so the name does not follow the type here.
        /// </summary>
        public HeaderProto.SGuildPrayInfo m_Ack =
            new HeaderProto.SGuildPrayInfo();
        public SC_GUILD_PRAY_INFO_ACK() {
            id = CliProto.SC_GUILD_PRAY_INFO_ACK.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Ack";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        /// <summary>
        /// Returns the SGuildPrayInfo instance for index 0.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Ack;
            }
            return 0;
        }
    }

    /// <summary>
    /// The pray request at 4242. It carries an SGuildPrayReq.
    /// </summary>
    public class CS_GUILD_PRAY_REQ : CMessage {
        public static ushort static_id = 4242;
        public HeaderProto.SGuildPrayReq m_Req =
            new HeaderProto.SGuildPrayReq();
        public CS_GUILD_PRAY_REQ() {
            id = CliProto.CS_GUILD_PRAY_REQ.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Req";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Req;
            }
            return 0;
        }
    }

    /// <summary>
    /// The pray reply at 4243.
    /// </summary>
    public class SC_GUILD_PRAY_ACK : CMessage {
        public static ushort static_id = 4243;
        public HeaderProto.SGuildPrayAck m_Ack =
            new HeaderProto.SGuildPrayAck();
        public SC_GUILD_PRAY_ACK() {
            id = CliProto.SC_GUILD_PRAY_ACK.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Ack";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        /// <summary>
        /// Index 0 gives the SGuildPrayAck payload; other indices give 0.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Ack;
            }
            return 0;
        }
    }

    /// <summary>
    /// No request class in this file pairs with id 4250. The message carries SGuildSelfInfo,
    /// exposed under the name Ack.
    /// </summary>
    public class SC_GUILD_SELF_INFO : CMessage {
        public static ushort static_id = 4250;
        public HeaderProto.SGuildSelfInfo m_Ack =
            new HeaderProto.SGuildSelfInfo();
        public SC_GUILD_SELF_INFO() {
            id = CliProto.SC_GUILD_SELF_INFO.static_id;
        }

        /// <summary>
        /// Describes the self-info payload with the same one-entry, eMessage layout as the reply
        /// classes.
        /// </summary>
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Ack";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Ack;
            }
            return 0;
        }
    }

    /// <summary>
    /// The day-activity request at 4253, with its reply at 4254.
    /// </summary>
    public class CS_GUILD_DAY_ACTIVITY_REQ : CMessage {
        public static ushort static_id = 4253;
        public HeaderProto.SGuildDayActivityReq m_Req =
            new HeaderProto.SGuildDayActivityReq();
        public CS_GUILD_DAY_ACTIVITY_REQ() {
            id = CliProto.CS_GUILD_DAY_ACTIVITY_REQ.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Req";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        /// <summary>
        /// Index 0 returns the SGuildDayActivityReq held in m_Req.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Req;
            }
            return 0;
        }
    }

    /// <summary>
    /// The day-activity reply at 4254, carrying SGuildDayActivityAck.
    /// </summary>
    public class SC_GUILD_DAY_ACTIVITY_ACK : CMessage {
        public static ushort static_id = 4254;
        public HeaderProto.SGuildDayActivityAck m_Ack =
            new HeaderProto.SGuildDayActivityAck();
        public SC_GUILD_DAY_ACTIVITY_ACK() {
            id = CliProto.SC_GUILD_DAY_ACTIVITY_ACK.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Ack";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Ack;
            }
            return 0;
        }
    }

    /// <summary>
    /// The gift request at 4255, paired with its reply at 4256.
    /// </summary>
    public class CS_GUILD_DAY_ACTIVITY_GIFT_REQ : CMessage {
        public static ushort static_id = 4255;
        public HeaderProto.SGuildDayActivityGiftReq m_Req =
            new HeaderProto.SGuildDayActivityGiftReq();
        public CS_GUILD_DAY_ACTIVITY_GIFT_REQ() {
            id = CliProto.CS_GUILD_DAY_ACTIVITY_GIFT_REQ.static_id;
        }

        /// <summary>
        /// The single entry, named Req, describes the gift request payload.
        /// </summary>
        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Req";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Req;
            }
            return 0;
        }
    }

    /// <summary>
    /// The gift reply at 4256, carrying SGuildDayActivityGiftAck.
    /// </summary>
    public class SC_GUILD_DAY_ACTIVITY_GIFT_ACK : CMessage {
        public static ushort static_id = 4256;
        public HeaderProto.SGuildDayActivityGiftAck m_Ack =
            new HeaderProto.SGuildDayActivityGiftAck();
        public SC_GUILD_DAY_ACTIVITY_GIFT_ACK() {
            id = CliProto.SC_GUILD_DAY_ACTIVITY_GIFT_ACK.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Ack";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        /// <summary>
        /// Returns the gift reply payload for 0 and the int 0 otherwise.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Ack;
            }
            return 0;
        }
    }

    /// <summary>
    /// A notification at 4260 rather than a request or reply. Its member field is m_Ntf and its
    /// descriptor name is Ntf.
    /// </summary>
    public class SC_REDPOINT_NTF : CMessage {
        public static ushort static_id = 4260;
        public HeaderProto.SRedPointNtf m_Ntf =
            new HeaderProto.SRedPointNtf();
        public SC_REDPOINT_NTF() {
            id = CliProto.SC_REDPOINT_NTF.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Ntf";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        /// <summary>
        /// Index 0 yields the SRedPointNtf payload.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Ntf;
            }
            return 0;
        }
    }

    /// <summary>
    /// A CS-prefixed class at 4261 that still uses the Ntf naming. Its field is m_Ntf and its
    /// descriptor name is Ntf, while its payload type is SRedPointOpen.
    /// </summary>
    public class CS_REDPOINT_OPEN : CMessage {
        public static ushort static_id = 4261;
        public HeaderProto.SRedPointOpen m_Ntf =
            new HeaderProto.SRedPointOpen();
        public CS_REDPOINT_OPEN() {
            id = CliProto.CS_REDPOINT_OPEN.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            // Ntf here matches m_Ntf without its prefix, keeping the descriptor name in line with
            // the field name.
            arr_info[0].name = "Ntf";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        /// <summary>
        /// Returns the SRedPointOpen payload for index 0.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Ntf;
            }
            return 0;
        }
    }

    /// <summary>
    /// An id-only request at 4270. SC_GUILD_TECH_ACK answers at 4271.
    /// </summary>
    public class CS_GUILD_TECH_REQ : CMessage {
        public static ushort static_id = 4270;
        public CS_GUILD_TECH_REQ() {
            id = CliProto.CS_GUILD_TECH_REQ.static_id;
        }
    }

    public class SC_GUILD_TECH_ACK : CMessage {
        public static ushort static_id = 4271;
        /// <summary>
        /// The tech reply payload, returned through index 0.
        /// </summary>
        public HeaderProto.SGuildTechAck m_Ack =
            new HeaderProto.SGuildTechAck();
        public SC_GUILD_TECH_ACK() {
            id = CliProto.SC_GUILD_TECH_ACK.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Ack";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Ack;
            }
            return 0;
        }
    }

    /// <summary>
    /// The tech-up request at 4272. It carries an SGuildTechUpReq.
    /// </summary>
    public class CS_GUILD_TECH_UP_REQ : CMessage {
        public static ushort static_id = 4272;
        public HeaderProto.SGuildTechUpReq m_Req =
            new HeaderProto.SGuildTechUpReq();
        public CS_GUILD_TECH_UP_REQ() {
            id = CliProto.CS_GUILD_TECH_UP_REQ.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Req";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        /// <summary>
        /// Index 0 yields m_Req; other indices yield 0.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Req;
            }
            return 0;
        }
    }

    /// <summary>
    /// The tech-up reply at 4273.
    /// </summary>
    public class SC_GUILD_TECH_UP_ACK : CMessage {
        public static ushort static_id = 4273;
        public HeaderProto.SGuildTechUpAck m_Ack =
            new HeaderProto.SGuildTechUpAck();
        public SC_GUILD_TECH_UP_ACK() {
            id = CliProto.SC_GUILD_TECH_UP_ACK.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Ack";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Ack;
            }
            return 0;
        }
    }

    /// <summary>
    /// An id-only request at 4275. The skill ids start after the tech range ends at 4273, leaving
    /// 4274 unused.
    /// </summary>
    public class CS_GUILD_SKILL_REQ : CMessage {
        public static ushort static_id = 4275;
        public CS_GUILD_SKILL_REQ() {
            id = CliProto.CS_GUILD_SKILL_REQ.static_id;
        }
    }

    /// <summary>
    /// The skill reply at 4276, carrying SGuildSkillAck.
    /// </summary>
    public class SC_GUILD_SKILL_ACK : CMessage {
        public static ushort static_id = 4276;
        public HeaderProto.SGuildSkillAck m_Ack =
            new HeaderProto.SGuildSkillAck();
        public SC_GUILD_SKILL_ACK() {
            id = CliProto.SC_GUILD_SKILL_ACK.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Ack";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Ack;
            }
            return 0;
        }
    }

    /// <summary>
    /// The skill-up request at 4277, with its reply at 4278.
    /// </summary>
    public class CS_GUILD_SKILL_UP_REQ : CMessage {
        public static ushort static_id = 4277;
        public HeaderProto.SGuildSkillUpReq m_Req =
            new HeaderProto.SGuildSkillUpReq();
        public CS_GUILD_SKILL_UP_REQ() {
            id = CliProto.CS_GUILD_SKILL_UP_REQ.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Req";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        /// <summary>
        /// Returns the SGuildSkillUpReq for index 0.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Req;
            }
            return 0;
        }
    }

    /// <summary>
    /// The skill-up reply at 4278.
    /// </summary>
    public class SC_GUILD_SKILL_UP_ACK : CMessage {
        public static ushort static_id = 4278;
        public HeaderProto.SGuildSkillUpAck m_Ack =
            new HeaderProto.SGuildSkillUpAck();
        public SC_GUILD_SKILL_UP_ACK() {
            id = CliProto.SC_GUILD_SKILL_UP_ACK.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Ack";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Ack;
            }
            return 0;
        }
    }

    /// <summary>
    /// A notification at 4279 whose field is m_SkillInfo rather than m_Ack or m_Ntf.
    /// </summary>
    public class SC_GUILD_SKILL_NTF : CMessage {
        public static ushort static_id = 4279;
        public HeaderProto.SGuildSkillNotify m_SkillInfo =
            new HeaderProto.SGuildSkillNotify();
        public SC_GUILD_SKILL_NTF() {
            id = CliProto.SC_GUILD_SKILL_NTF.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            // The descriptor name follows the field, giving SkillInfo rather than Ack or Ntf.
            arr_info[0].name = "SkillInfo";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        /// <summary>
        /// Index 0 returns the SGuildSkillNotify payload; other indices return 0.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_SkillInfo;
            }
            return 0;
        }
    }

    /// <summary>
    /// The role-info request at 4280, carrying an SRoleInfoReq. Its reply is at 4281.
    /// </summary>
    public class CS_ROLE_INF_REQ : CMessage {
        public static ushort static_id = 4280;
        public HeaderProto.SRoleInfoReq m_Req =
            new HeaderProto.SRoleInfoReq();
        public CS_ROLE_INF_REQ() {
            id = CliProto.CS_ROLE_INF_REQ.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Req";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Req;
            }
            return 0;
        }
    }

    /// <summary>
    /// The role-info reply at 4281.
    /// </summary>
    public class SC_ROLE_INF_ACK : CMessage {
        public static ushort static_id = 4281;
        public HeaderProto.SRoleInfoAck m_Ack =
            new HeaderProto.SRoleInfoAck();
        public SC_ROLE_INF_ACK() {
            id = CliProto.SC_ROLE_INF_ACK.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Ack";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        /// <summary>
        /// Returns the SRoleInfoAck payload for index 0.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Ack;
            }
            return 0;
        }
    }

    /// <summary>
    /// A notification at 4282 carrying an SGuildParties payload.
    /// </summary>
    public class SC_GUILD_PARTIES_NTF : CMessage {
        public static ushort static_id = 4282;
        public HeaderProto.SGuildParties m_Ntf =
            new HeaderProto.SGuildParties();
        public SC_GUILD_PARTIES_NTF() {
            id = CliProto.SC_GUILD_PARTIES_NTF.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Ntf";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Ntf;
            }
            return 0;
        }
    }

    /// <summary>
    /// A notification at 4283 carrying a single SGuildParty, distinct from the SGuildParties list
    /// message one id below.
    /// </summary>
    public class SC_GUILD_PARTY_NTF : CMessage {
        public static ushort static_id = 4283;
        public HeaderProto.SGuildParty m_Ntf =
            new HeaderProto.SGuildParty();
        public SC_GUILD_PARTY_NTF() {
            id = CliProto.SC_GUILD_PARTY_NTF.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Ntf";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        /// <summary>
        /// Index 0 yields the SGuildParty payload.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Ntf;
            }
            return 0;
        }
    }

    /// <summary>
    /// The party-open request at 4284, with its reply at 4285.
    /// </summary>
    public class CS_GUILD_PARTY_OPEN_REQ : CMessage {
        public static ushort static_id = 4284;
        public HeaderProto.SGuildPartyOpenReq m_Req =
            new HeaderProto.SGuildPartyOpenReq();
        public CS_GUILD_PARTY_OPEN_REQ() {
            id = CliProto.CS_GUILD_PARTY_OPEN_REQ.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Req";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Req;
            }
            return 0;
        }
    }

    /// <summary>
    /// The party-open reply at 4285.
    /// </summary>
    public class SC_GUILD_PARTY_OPEN_ACK : CMessage {
        public static ushort static_id = 4285;
        public HeaderProto.SGuildPartyOpenAck m_Ack =
            new HeaderProto.SGuildPartyOpenAck();
        public SC_GUILD_PARTY_OPEN_ACK() {
            id = CliProto.SC_GUILD_PARTY_OPEN_ACK.static_id;
        }

        public override sMemberInfo[] GetDesc() {
            sMemberInfo[] arr_info = new sMemberInfo[1];
            arr_info[0].name = "Ack";
            arr_info[0].type = sMemberInfo.MIType.eMessage;
            arr_info[0].size = 0;
            arr_info[0].count = 0;
            return arr_info;
        }

        /// <summary>
        /// Returns the SGuildPartyOpenAck for index 0; other indices return 0.
        /// </summary>
        public override object GetMemberValue(int idx) {
            switch (idx) {
                case 0:
                    return m_Ack;
            }
            return 0;
        }
    }

    public partial class CS_GUILD_PARTY_ENTER_REQ : CMessage {
        /// <summary>
        /// 4286 is the highest id in this file. Every class here has a distinct static_id, so a new
        /// message added here needs a value not already taken.
        /// </summary>
        public static ushort static_id = 4286;
        /// <summary>
        /// The enter payload starts as a new SGuildPartyEnterReq when the message is constructed.
        /// </summary>
        public HeaderProto.SGuildPartyEnterReq m_Req =
            new HeaderProto.SGuildPartyEnterReq();
        /// <summary>
        /// Like every constructor in this file, it only copies static_id into the inherited id.
        /// </summary>
        public CS_GUILD_PARTY_ENTER_REQ() {
            id = CliProto.CS_GUILD_PARTY_ENTER_REQ.static_id;
        }
    }
}
