using UnityEngine;

    /// <summary>
    /// 出售面板背包物品类型
    /// </summary>
    public enum eUseType : int
    {
        /// <summary>
        /// eUT_Invalid is 0, the value of an unset use type.
        /// </summary>
        eUT_Invalid,
        eUT_Normal,
        eUT_OpenTreasure,
    }
