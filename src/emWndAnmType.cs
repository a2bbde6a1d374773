using UnityEngine;

    /// <summary>
    /// Wnd动画类型
    /// </summary>
    public enum emWndAnmType
    {
        /// <summary> 隐藏 </summary>
        wndAni_None,
        /// <summary> 隐藏panel + 动画 </summary>
        wndAni_HideWndAni,
        /// <summary> 隐藏parent + 动画 </summary>
        wndAni_HideWndAniP,
        /// <summary> 隐藏parent + 动画 + 不隐藏自己 </summary>
        wndAni_HideWndAni2,
        /// <summary> 动画&lt;隐藏panel </summary>
        wndAni_HideWndAni3,
        /// <summary> 隐藏panel + 动画即时播放 </summary>
        wndAni_HideWndAniImm,
    }
