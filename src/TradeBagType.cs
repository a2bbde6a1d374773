using UnityEngine;

    /// <summary>
    /// 商城交易背包类型
    /// </summary>
    public enum TradeBagType {
        /// <summary>
        /// Type_None is 0, which is also the default for an unset field.
        /// </summary>
        Type_None = 0,

        /// <summary>
        /// 人
        /// </summary>
        Type_Person = 1,
        /// <summary>
        /// 宠物
        /// </summary>
        Type_Pet = 2,
    }
