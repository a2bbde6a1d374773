using UnityEngine;

    /// <summary>
    /// Each action step is followed by the step for its playing time. Values are implicit from
    /// RcvMsg (0) to End (11), so inserting a step shifts End.
    /// </summary>
    public enum fmtWndShowStep
    {
        /// <summary> 接收到数据</summary>
        fmtWnd_ShowStep_RcvMsg,
        /// <summary> 右上角开始上升 </summary>
        fmtWnd_ShowStep_RightFrameUp,
        /// <summary> 右上角开始上升播放时间</summary>
        fmtWnd_ShowStep_RightFrameUpTime,
        /// <summary> 上个塔摧毁动画 </summary>
        fmtWnd_ShowStep_LastTowerDead,
        /// <summary> 上个塔摧毁动画播放时间</summary>
        fmtWnd_ShowStep_LastTowerDeadTime,
        /// <summary> 下显示左下角立即上升，当前塔信息隐藏 </summary>
        fmtWnd_ShowStep_LeftFrameDown,
        /// <summary> 下显示左下角立即上升，当前塔信息隐藏</summary>
        fmtWnd_ShowStep_LeftFrameDownTime,
        /// <summary> 新的塔信息显示 </summary>
        fmtWnd_ShowStep_CurTowerAppear,
        /// <summary> 新的塔信息显示</summary>
        fmtWnd_ShowStep_CurTowerAppearTime,
        /// <summary> 在播放完新塔出现动画后，播放右上角下降动画 </summary>
        fmtWnd_ShowStep_RightFrameDown,
        /// <summary> 在播放完新塔出现动画后，播放右上角下降动画播放时间</summary>
        fmtWnd_ShowStep_RightFrameDownTime,
        fmtWnd_ShowStep_End,     
    }
