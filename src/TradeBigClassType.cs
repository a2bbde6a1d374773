using UnityEngine;

    /// <summary>
    /// 商城交易大类别类型
    /// </summary>
    public enum TradeBigClassType {
        /// <summary>
        /// Values 1 to 6 are explicit, so a new category needs an unused number. 0 stays none.
        /// </summary>
        Type_None = 0,

        /// <summary>
        /// 低级魂印
        /// </summary>
        Type_PetLowHunYing = 1,

        /// <summary>
        /// 宠物装备
        /// </summary>
        Type_PetEquip = 2,
        /// <summary>
        /// 人物装备
        /// </summary>
        Type_PersonDivine = 3,
        /// <summary>
        /// 人物宝石
        /// </summary>
        Type_PersonGem = 4,
        /// <summary>
        /// 高级魂印
        /// </summary>
        Type_PetHighHunYing = 5,
        /// <summary>
        /// 宠物药水
        /// </summary>
        Type_PetDrug = 6,
    }
