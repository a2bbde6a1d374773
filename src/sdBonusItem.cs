using System;
using Net;
using ProtoTable;
using UnityEngine;
using Module.Log;
using GameClient;
using Protocol;
using CSProtocol;
using Scripts.UI;

    /// <summary>
    /// In a default instance, uid is 0 and fromName is null.
    /// </summary>
    public struct sdBonusItem
    {
        public UInt64 uid;
        public string fromName;
    }
