using UnityEngine;

    /// <summary>
    /// 主界面关闭时转移到哪个界面
    /// </summary>
    public enum eActivityType : int
    {
        /// <summary>
        /// eAT_Invalid is 0, so an unset value reads as invalid.
        /// </summary>
        eAT_Invalid,
        eAT_PT,
        eAT_MD,
        eAT_FD,
    }
