/*
 * Holds one skill level's configuration record and answers whether that skill or its linked
 * passive skills can be raised. The cooldown is kept XOR-masked with sdGlobalDatabase.xorValue and
 * is read and written through Get and Set, and Set also notifies OnChanged. The level-up checks
 * find the next level's record in a skill table under NextLevel / 100 and compare its nLearnLevel
 * with the actor's level. CanPassiveUp reuses CanLevelUp on the highest level of each linked
 * passive.
 */
using System;

public class sdSkillProperty
{
    public int[] BuffChange = new int[3];
    public byte byDamageFrequency;
    public byte byDamegePro;
    public byte byIsLead;
    public byte byIsPassive;
    public byte byJob;
    public byte byLevel;
    public byte bypreparetimes;
    public byte byPeriodicDamage;
    public byte byShape;
    public byte byWeaponFlag;
    public int Buffid;
    public string Description;
    public int dwClassID;
    /// <summary>
    /// Stored XOR-masked; read it through Get(0) and write it through Set(0, val) rather than
    /// directly.
    /// </summary>
    public int dwCooldown;
    public int dwCostArcaneCrystal;
    public int dwCostSkillPoint;
    public int dwCostSP;
    public int dwNeedExpertStar;
    public int dwPeriodicTraumaHP;
    public int dwTemplateID;
    public int dwTotalSkillTreePoint;
    public string ExpertClass;
    public byte Index;
    public byte IsActive = 1;
    public byte IsLearn;
    public string icon;
    public int Job;
    public int MaxLevel;
    public int nLearnLevel;
    public int nNeedCash;
    public int nNeedMoney;
    public int NeedSkill;
    public int NextLevel;
    public int parentid;
    public int Score;
    public int ShowBossSkill;
    public string strName;
    public byte UnLimited;
    public int uid;

    /// <summary>
    /// Set calls this with the id and the unmasked value after a change; Clone does not copy it.
    /// </summary>
    public OnChangedDelegate OnChanged;

    /// <summary>
    ///     Clones this instance.
    /// </summary>
    /// <returns>
    ///     cloned object.
    /// </returns>
    public sdSkillProperty Clone()
    {
        // Copies the listed fields one by one; BuffChange is an array, so the clone shares the
        // same array object, and OnChanged stays null on the clone.
        return new sdSkillProperty
        {
            uid = uid,
            dwTemplateID = dwTemplateID,
            strName = strName,
            dwClassID = dwClassID,
            byLevel = byLevel,
            byIsPassive = byIsPassive,
            byShape = byShape,
            byDamegePro = byDamegePro,
            byJob = byJob,
            nLearnLevel = nLearnLevel,
            nNeedMoney = nNeedMoney,
            nNeedCash = nNeedCash,
            dwTotalSkillTreePoint = dwTotalSkillTreePoint,
            dwCostSkillPoint = dwCostSkillPoint,
            byWeaponFlag = byWeaponFlag,
            dwCostSP = dwCostSP,
            byIsLead = byIsLead,
            bypreparetimes = bypreparetimes,
            byPeriodicDamage = byPeriodicDamage,
            dwPeriodicTraumaHP = dwPeriodicTraumaHP,
            byDamageFrequency = byDamageFrequency,
            dwCooldown = dwCooldown,
            Buffid = Buffid,
            Score = Score,
            Description = Description,
            icon = icon,
            Index = Index,
            parentid = parentid,
            NextLevel = NextLevel,
            NeedSkill = NeedSkill,
            UnLimited = UnLimited,
            MaxLevel = MaxLevel,
            IsLearn = IsLearn,
            ShowBossSkill = ShowBossSkill,
            IsActive = IsActive,
            dwCostArcaneCrystal = dwCostArcaneCrystal,
            dwNeedExpertStar = dwNeedExpertStar,
            ExpertClass = ExpertClass,
            BuffChange = BuffChange
        };
    }

    public object Get(int id)
    {
        switch (id)
        {
            case 0:
                // Undoes the mask applied in Set: after Set(0, 500) the field holds 500 ^
                // xorValue, and XOR-ing again gives 500, returned boxed as an int.
                return dwCooldown ^ sdGlobalDatabase.xorValue;
            case 1:
            case 2:
            case 3:
                // Ids 1 to 3 all return the whole BuffChange array, not a single element.
                return BuffChange;
            default:
                // Unknown ids yield a boxed 0 rather than null.
                return 0;
        }
    }

    public bool Set(int id, int val)
    {
        switch (id)
        {
            case 0:
                // Masks before storing, so the plain cooldown never sits in the field; OnChanged
                // then receives the unmasked value.
                dwCooldown = val ^ sdGlobalDatabase.xorValue;
                if (OnChanged != null) OnChanged(0, val);
                return true;
            default:
                // Only id 0 is writable; other ids change nothing and report false.
                return false;
        }
    }

    /// <summary>
    ///     判断技能是否可以升级.
    ///     升级有如下条件：
    ///     1、人物等级不低于下一等级要求
    ///     2、技能被动皆可升级.
    /// </summary>
    /// <returns></returns>
    public bool CanLevelUp(sdGameActor actor)
    {
        // Returns false for any record whose byIsPassive is 0, before the actor is touched.
        if (byIsPassive == 0x0) return false;
        var property = actor.Property;
        var skillProperty = actor.GetSkillProperty();
        // Integer division picks the table key, e.g. NextLevel 10102 gives 101; a missing entry or
        // a value that is not a skill record becomes null and fails the check.
        var sdSkillProperty = skillProperty[NextLevel / 100] as sdSkillProperty;
        if (sdSkillProperty == null) return false;
        if (property.Level < sdSkillProperty.nLearnLevel) return false;
        return true;
    }

    /// <summary>
    /// Same rule as the actor overload, with the level and skill table passed in directly.
    /// </summary>
    public bool CanLevelUp(sdActorProperty mainProp, sdHashtable AllSkill)
    {
        if (byIsPassive == 0x0) return false;
        var sdSkillProperty = AllSkill[NextLevel / 100] as sdSkillProperty;
        if (sdSkillProperty == null) return false;
        if (mainProp.Level < sdSkillProperty.nLearnLevel) return false;
        return true;
    }

    public bool CanPassiveUp(sdGameActor actor)
    {
        if (actor == null) return false;
        // Only records whose byIsPassive is not 1 are checked here.
        if (byIsPassive == 1) return false;
        var skillProperty = actor.GetSkillProperty();
        // Fetches the passives tied to this template from the actor's skill table; an empty result
        // falls through to false.
        var passiveSkill = sdConfDataMgr.GetPassiveSkill(dwTemplateID, skillProperty);
        for (var i = 0; i < passiveSkill.Count; i++)
        {
            var passive = passiveSkill.ValueByIndex(i) as sdSkillProperty;
            // Asks the skill manager for the highest level it holds of this passive, matched by
            // class ID.
            var maxLevelSkill = Singleton<sdGameSkillMgr>.Instance.GetMaxLvSkillByClassId(passive.dwClassID);
            if (maxLevelSkill != null)
            {
                // When such a level exists, the passive can rise only if that level passes
                // CanLevelUp; otherwise the loop tries the next passive.
                if (maxLevelSkill.CanLevelUp(actor))
                {
                    return true;
                }
            }
            else
            {
                // No level held yet: the passive counts as ready once the actor reaches its
                // nLearnLevel.
                var property = actor.Property;
                if (property.Level >= passive.nLearnLevel)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    ///     判断能否升级被动技能.
    /// </summary>
    /// <returns></returns>
    public bool CanPassiveUp(sdActorProperty mainProp, sdHashtable AllSkill)
    {
        if (mainProp == null) return false;
        if (byIsPassive == 1) return false;
        // Same search as the actor overload, using the passed-in table for both the passive lookup
        // and the nested CanLevelUp.
        var passiveSkill = sdConfDataMgr.GetPassiveSkill(dwTemplateID, AllSkill);
        for (var i = 0; i < passiveSkill.Count; i++)
        {
            var passive = passiveSkill.ValueByIndex(i) as sdSkillProperty;
            var maxLevelSkill = Singleton<sdGameSkillMgr>.Instance.GetMaxLvSkillByClassId(passive.dwClassID);
            if (maxLevelSkill != null)
            {
                if (maxLevelSkill.CanLevelUp(mainProp, AllSkill))
                {
                    return true;
                }
            }
            else
            {
                if (mainProp.Level >= passive.nLearnLevel)
                {
                    return true;
                }
            }
        }
        return false;
    }
}
