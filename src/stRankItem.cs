using UnityEngine;
using Protocol;
using ProtoTable;
using System;
using System.Collections.Generic;
using CSProtocol;
using Module.Log;
using System.Timers;
using Module.Pool;
using Type = System.Type;

    /// <summary>
    /// Both lists are references and are null in a default stRankItem until they are assigned.
    /// </summary>
    public struct stRankItem
    {
        public List<sdFriend> lst;
        public List<HeaderProto.SGuildListInfoPkg> guildlst;
        /// <summary> 上次请求的时间 </summary>
        public float fLastTime;
    }
