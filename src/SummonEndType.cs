/*
 * Reasons a summon ends; values run 0 to 4 in declared order.
 */
using UnityEngine;

    public enum SummonEndType
    {
        TimeOut,
        Hit,
        ActorDead,
        MaxRemove,
        Absorb,
    }
