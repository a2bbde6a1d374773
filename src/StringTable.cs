using UnityEngine;

/// <summary>
/// Three string-table keys in declared order: Job 0, UseLevel 1, Price 2.
/// </summary>
public enum StringTable
{
    Job,
    UseLevel,
    Price,
}
