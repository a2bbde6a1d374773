/*
 * Shop ids with explicit, gapped values: 1, 9 to 18 and 20 to 29 have no member, and eST_Max is
 * 31.
 */
using UnityEngine;

    /// <summary>
    /// HeaderProto.Edun_Shop
    /// </summary>
    public enum eShopType : int
    {
        eST_Secret = 0,
        eST_WorldHero = 2,
        eST_Guild = 3,
        eST_UnderGround = 4,
        eST_TreasureAct = 5,
        eST_SummonAct = 6,
        eST_FMTower = 7,
        eST_Fashion = 8,
        eST_Mall = 19,
        eST_GuildWar = 30,
        eST_Max = 31,
    }
