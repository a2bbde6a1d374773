using UnityEngine;
using Engine.Utility;
using Engine;
using Engine.Helper;
using ProtoTable;
using Module.Log;
using GameClient;
using Module.Pool;
using Module.Pool;
using Module.DOTweenEx;
using DG.Tweening;
using Module.DotweenAction;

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
