/*
 * Movement modes for a trap, stored as 0 and 1.
 */
using UnityEngine;
using System.Xml.Serialization;

    //陷阱摆撞
    public enum TrapMoveType
    {
        Loop = 0,          //反复运动
        PingPang = 1,      //往返运动
    }
