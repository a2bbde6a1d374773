
    /// <summary>
    /// 普通商城配置（VIP商城）
    /// </summary>
    public enum VipShop
    {
        Week = 0,
        Exclusive = 1,
        TimeLimit = 2,
        /// <summary>
        /// Count is 3, the number of members before it, so it serves as a size or loop bound.
        /// </summary>
        Count,
    }
