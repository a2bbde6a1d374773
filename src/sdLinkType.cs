using System;
using Engine.Utility;
using Engine;
using Engine.Helper;
using CSProtocol;
using Protocol;
using Module.Log;
using ProtoTable;
using Scripts.UI;
using Module.Pool;
using UnityEngine;
using System.Text;
using GameClient;
using UI.CrossServerPvp;

    /// <summary>
    /// ChatItemClick Type.
    /// </summary>
    public enum sdLinkType : int
    {
        /// <summary>
        /// Disabled is 0, so an unset link type reads as Disabled. The others count up from 1.
        /// </summary>
        Disabled,
        Group,
        Equip,
        Rune,
        Pet,
        GuildParty,
        GuildBoss,
        GuildWar,
        PVP15V15,
    }
