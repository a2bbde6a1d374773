/*
 * Pairs a resource-load callback with the parameters for that load.
 */
#region USINGDIRECTIVE

using UnityEngine;



#endregion

public class TaskParam
{
    public ResLoadDelegate _cb;
    public ResLoadParams _param;
}
