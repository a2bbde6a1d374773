/*
 * Bonus entry pairing a 64-bit id with the name it came from.
 */
using System;
using UnityEngine;

    public struct sdBonusItem
    {
        public UInt64 uid;
        public string fromName;
    }
