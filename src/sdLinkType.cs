/*
 * Chat link kinds, 0 to 8 in declared order; Disabled, at 0, is the default.
 */
using System;
using UnityEngine;
using System.Text;

    /// <summary>
    /// ChatItemClick Type.
    /// </summary>
    public enum sdLinkType : int
    {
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
