using System.Collections.Generic;
using ProtoTable;
using Module.Log;
using GameClient;
using UnityEngine;
using Protocol;
using CSProtocol;
using UT;
using Loader;


    /// <summary>
    /// A copy of this struct shares the same actors list, so list changes show in every copy.
    /// </summary>
    public struct clickBeginInfo
    {
        public List<sdGameActor> actors;
        public float beginTime;
        public bool Active;
    }
