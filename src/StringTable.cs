using Module.Log;
using UnityEngine;
using ProtoTable;
using GameClient;
using Engine.Utility;
using Engine;
using Engine.Helper;

/// <summary>
/// Values are implicit: Job is 0, UseLevel is 1 and Price is 2.
/// </summary>
public enum StringTable
{
    Job,
    UseLevel,
    Price,
}
