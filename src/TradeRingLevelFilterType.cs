/*
 * Ring-level filter kinds; no member takes the value 1.
 */
using UnityEngine;

    /// <summary>
    /// ringlevel的筛选类型
    /// </summary>
    public enum TradeRingLevelFilterType {
        Type_None = 0,

        PetEquipItem = 2,
        DivineEquipItem = 3,
        GemItem = 4,
    }
