using UnityEngine;

    /// <summary>
    /// 技能Icon显示类型
    /// </summary>
    public enum buffIconType
    {
        /// <summary>
        /// buffIcon_Common is 0 and is the default. buffIcon_Fmt is 1.
        /// </summary>
        buffIcon_Common,
        buffIcon_Fmt,
    }
