    /// <summary>
    /// 状态时间类型
    /// </summary>
    public enum eStateEventType
    {
        /// <summary>
        /// Values are implicit: enter is 0, leave is 1 and hit is 2.
        /// </summary>
        eSET_enter,
        eSET_leave,
        eSET_hit,
    }
