using UnityEngine;

    /// <summary>
    /// 倒计时类型
    /// </summary>
    public enum eCountDownType : int
    {
        /// <summary>
        /// eCDT_None is 0, the default of an unset countdown type.
        /// </summary>
        eCDT_None,
        eCDT_pvpReady,
        eCDT_pvp,
    }
