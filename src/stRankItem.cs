/*
 * Rank data: a list of friends and a list of guild info packages, with a request time.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Timers;
using Type = System.Type;

    public struct stRankItem
    {
        public List<sdFriend> lst;
        public List<HeaderProto.SGuildListInfoPkg> guildlst;
        /// <summary> 上次请求的时间 </summary>
        public float fLastTime;
    }
