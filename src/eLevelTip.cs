using UnityEngine;

    /// <summary>
    /// UILevelTip Notify type.
    /// </summary>
    public enum eLevelTip : int
    {
        /// <summary>
        /// Values run from 0 to 4 in declaration order. Inserting a kind anywhere but the end
        /// renumbers the kinds after it.
        /// </summary>
        eLT_Msg,
        /// <summary> drama </summary>
        eLT_BubbleMsg,
        /// <summary> show Panel </summary>
        eLT_PTEnd,
        /// <summary> CountDown </summary>
        eLT_CountDown,
        /// <summary> Time </summary>
        eLT_Time,
    }
