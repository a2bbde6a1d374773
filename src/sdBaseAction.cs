/*
 * Holds the fields of one skill template and produces independent copies of it. Clone builds a new
 * instance and fills it through InternalCopy. InternalCopy assigns scalar fields directly and
 * gives each non-null array field a fresh array of its own, so changing an element in a clone's
 * array leaves the source untouched. InternalCopy is protected and takes the target as a
 * parameter, so a subclass overriding Clone can create its own type and still reuse this copy of
 * the base fields.
 */
#region USINGDIRECTIVE

using UnityEngine;

#endregion

public class sdBaseAction
{
    public int dwTemplateID;            // 模版 id
    public string strName;              // 模版名称
    public byte byShape;                // 模版形状类型
    public byte byDamegePro;            // 伤害属性
    public byte byJob;
    public int dwCostSP;
    public int dwIgnoreAction;
    public int byTargetType;
    public int dwHitPer;                // 命中几率%
    public int dwCriticalPer;           // 暴击几率%
    public int dwCriticalDmgPer;        // 暴击伤害比率%
    public int wAoeAimNum;
    public int nAoeArea;	             // 作用区域
    public int byAoeCenterType;	     //中心类型
    public int nAoeCenterData;	     //中心数据
    public int byAoeAreaType;	     //区域类型	
    public int nAoeAreaData;	     //区域数据

    public int byIgnoreDef;             // 降低防御属性
    public int dwIgnoreDefendAmount;    // 降低防御的大小	

    public int dwDamagePer;              // 以攻击力为比例的伤害.
    /// <summary>
    /// Starts null, and InternalCopy only allocates a copy once it has been set.
    /// </summary>
    public int[] naMoreDamagePer_MONSTER_BODY_TYPE_max_ = null;

    // BEGIN 技能效果Buff描述
    public int bySkillEffect;
    public int dwDirectDmgMin;
    public int dwDirectDmgMax;
    // 最多10个描述攻击阶段性质的技能，比如：前摇后摇
    public int[] dwDmg_10_;


    // BEGIN 双倍攻击机制描述
    public int[] dwAtkPowerPer_10_ = null;      // 当前为几连击的攻击比例参数

    // END 双倍攻击机制
    public int[] sSkillEffect_8_;           // 最多能存储8个技能效果
    public int[] sSkillEffectHitPoint_8_;	// 技能生效发生阶段
    // END 技能效果Buff描述

    //父技能
   public int ParentID;      //作为父技能的ID
    
    public sdBaseAction()
    {
    }

    /// <summary>
    /// Virtual so a derived action can return its own type; the result shares no array with this
    /// instance.
    /// </summary>
    public virtual sdBaseAction Clone()
    {
        sdBaseAction act = new sdBaseAction();
        InternalCopy(act);
        return act;
    }

    /// <summary>
    /// Copies field by field into an existing target, overwriting its values except for array
    /// fields that are null here.
    /// </summary>
    protected void InternalCopy(sdBaseAction act)
    {
        act.dwTemplateID = dwTemplateID;
        act.strName = strName;
        act.byShape = byShape;
        act.byDamegePro = byDamegePro;
        act.byJob = byJob;
        act.dwCostSP = dwCostSP;
        act.dwIgnoreAction = dwIgnoreAction;
        act.byTargetType = byTargetType;
        act.dwHitPer = dwHitPer;
        act.dwCriticalPer = dwCriticalPer;
        act.dwCriticalDmgPer = dwCriticalDmgPer;
        act.wAoeAimNum = wAoeAimNum;
        act.nAoeArea = nAoeArea;
        act.byAoeCenterType = byAoeCenterType;
        act.nAoeCenterData = nAoeCenterData;
        act.byAoeAreaType = byAoeAreaType;
        act.nAoeAreaData = nAoeAreaData;
        act.byIgnoreDef = byIgnoreDef;
        act.dwIgnoreDefendAmount = dwIgnoreDefendAmount;
        act.dwDamagePer = dwDamagePer;

        // A null source array leaves the target's array as it was rather than setting it to null;
        // on the fresh object from Clone it stays null.
        if (naMoreDamagePer_MONSTER_BODY_TYPE_max_ != null)
        {
            act.naMoreDamagePer_MONSTER_BODY_TYPE_max_ = new int[naMoreDamagePer_MONSTER_BODY_TYPE_max_.Length];
            for (int i = 0; i < naMoreDamagePer_MONSTER_BODY_TYPE_max_.Length; ++i)
            {
                act.naMoreDamagePer_MONSTER_BODY_TYPE_max_[i] = naMoreDamagePer_MONSTER_BODY_TYPE_max_[i];
            }
        }

        act.bySkillEffect = bySkillEffect;
        act.dwDirectDmgMin = dwDirectDmgMin;
        act.dwDirectDmgMax = dwDirectDmgMax;

        if (dwDmg_10_ != null)
        {
            // Array.Clone copies the elements, and since they are ints the result is as
            // independent of the source as the loop above.
            act.dwDmg_10_ = (int[])dwDmg_10_.Clone();
        }

        if (dwAtkPowerPer_10_ != null)
        {
            act.dwAtkPowerPer_10_ = (int[])dwAtkPowerPer_10_.Clone();
        }

        if (sSkillEffect_8_ != null)
        {
            act.sSkillEffect_8_ = (int[])sSkillEffect_8_.Clone();
        }

        if (sSkillEffectHitPoint_8_ != null)
        {
            act.sSkillEffectHitPoint_8_ = (int[])sSkillEffectHitPoint_8_.Clone();
        }
        act.ParentID = ParentID;
        
    }
}
