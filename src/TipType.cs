/*
 * Kinds of data a tip bubble shows; values follow declared order, from Item at 0 to
 * DivineEquipItem at 12.
 */
using UnityEngine;

    /// <summary>
    /// 气泡界面数据类型
    /// </summary>
    public enum TipType
    {
        Item,
        TempItem,       // 临时物品（GM工具等地方临时添加的物品）
        Skill,
        PassiveSkill,
        Fuwen,
        FuwenSimple,
        Fashion,
        RoleTipFashion,
        ChatLinkFuwen,
        PetEquip,
        PetBook,
        SourceItem,
        DivineEquipItem
    }
