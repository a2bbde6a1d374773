using UnityEngine;

/// <summary>
/// Values are implicit from 0, so inserting or reordering members renumbers every later one.
/// </summary>
public enum StarArrayWnd
{
    Astrology, // 占卜
    Update, // 升级
    ChoosePet, // 选择宠物
    ChooseSkill, // 选择技能
}
