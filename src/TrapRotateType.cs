/*
 * Axis a trap rotates about, with X, Y and Z as 0, 1 and 2.
 */
using UnityEngine;
using System.Xml.Serialization;

    //陷阱旋转
    public enum TrapRotateType
    {
        X = 0,
        Y = 1,
        Z = 2,
    }
