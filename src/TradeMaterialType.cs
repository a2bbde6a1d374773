using UnityEngine;

    /// <summary>
    /// 交易所选择物品ui的主要数据类型
    /// </summary>
    public enum TradeMaterialType {
        /// <summary>
        /// Values 1 to 7 are explicit. Left-panel kinds are 1, 2 and 4, right-side kinds are 3, 5
        /// and 6, and 7 is the blacklist.
        /// </summary>
        Type_None = 0,

        /// <summary>
        /// 大类物品，用于交易所左侧面板
        /// </summary>
        bigTypeItem = 1,
        /// <summary>
        /// 小类物品，用于交易所左侧面板
        /// </summary>
        smallTypeItem = 2,
        /// <summary>
        /// 交易所右侧物品
        /// </summary>
        tradeRightItem = 3,
        /// <summary>
        /// 出售物品左侧面板，简单物品
        /// </summary>
        saleLeftItem = 4,
        /// <summary>
        /// 出售物品右侧面板，人物类型
        /// </summary>
        saleBagPersonItem = 5,
        /// <summary>
        /// 出售物品右侧面板，宠物类型
        /// </summary>
        saleBagPetItem = 6,
        /// <summary>
        /// 出售物品黑名单列表
        /// </summary>
        blackMTItem = 7,
    }
