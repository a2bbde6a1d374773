/*
 * Holds a pet's template values and its live server state, and turns incoming pet records into
 * that state. Each Init overload copies the shared combat stats from a different message type and
 * then fills pet fields. Two of them also rebuild the five-slot Skill array by matching each
 * learned skill's configured base skill against the template's SkillInfo slots, so the SkillInfoN
 * fields must already be filled. GetSkillID and IsSkillLearned gate those slots by Up, and the
 * training getters map an index 0–5 onto six secondary stats. Clone copies everything into a fresh
 * instance through InternalClone and InternalCopyPet.
 */
using System;
using System.Text;

public class sdPetProperty : sdActorProperty
{
    public uint TemplateID;

    /// <summary>
    /// The SPetInfo and SDBPET overloads set this from sdNewPetMgr.GetPetStarFromUp(Up), so it
    /// follows Up rather than coming straight from the message.
    /// </summary>
    public int Ability;

    public int KnockDownDef;

    public int KnockFlyDef;

    public int KnockBackDef;

    public int EyeSize;

    public int ChaseSize;

    // 生成属性所需要的系数
    public int Coe_AttA;

    public int Coe_AttB;

    public int Coe_AttC;

    public int Coe_DefA;

    public int Coe_DefB;

    public int Coe_DefC;

    public int Coe_HPA;

    public int Coe_HPB;

    public int Coe_HPC;

    public string Desc;

    public string SPD1;

    public string SPD2;

    public string Res;

	/// <summary>
	/// Starts as an empty string rather than null; Clone carries it over, and no Init overload sets
	/// it.
	/// </summary>
	public string LoadAction = string.Empty;

    public int[] AIID = new int[5];

    public string Icon;

    public int FollowDistance;

    public int BattleFollowDistance;

    public int Speed;

    public int BeatPriority;

    public int DisappearTime;

    public int HPBarNum;

    public int HPBarHeight;

    public int FriAIID;

    public int SellMoney;

    public int GID;

    public int CanLevelUp;

    public int CanMerge;

    public int ExpBase;

    public int ExpCoe;

    public int Exp2Coe;

    public int MoneyCoe;

    public int Crystal;

    public int UpMoneyCoe;

    public int Retreat;

    public int RetreatDetectInterval;

    public int RetreatDetectMinDistance;

    public int RetreatElapseTime;

    public int GetID1;

    public int GetID2;

    public int GetID3;

    public int GetID4;

    public int GetID5;

    public int GetID6;

    public int GetID7;

    public int GetID8;

    /// <summary>
    /// GetSkillID and IsSkillLearned compare this against each SkillInfoN_GetUpLevel, and a slot
    /// opens once Up reaches that level.
    /// </summary>
    public int Up;

    public int MaxUp;

    /// <summary>
    /// The five SkillInfoN groups hold, per slot, the base skill id that the Init overloads match
    /// learned skills against and the Up level that GetSkillID and IsSkillLearned require.
    /// </summary>
    public int SkillInfo0_SkillID;

    public int SkillInfo0_GetUpLevel;

    public int SkillInfo0_SkillType;

    public int SkillInfo1_SkillID;

    public int SkillInfo1_GetUpLevel;

    public int SkillInfo1_SkillType;

    public int SkillInfo2_SkillID;

    public int SkillInfo2_GetUpLevel;

    public int SkillInfo2_SkillType;

    public int SkillInfo3_SkillID;

    public int SkillInfo3_GetUpLevel;

    public int SkillInfo3_SkillType;

    public int SkillInfo4_SkillID;

    public int SkillInfo4_GetUpLevel;

    public int SkillInfo4_SkillType;

    /// <summary>
    /// Per-slot skill id after the Init overloads swap each base id for a learned upgrade; indexes
    /// 0–4 line up with SkillInfo0–4.
    /// </summary>
    public int[] Skill = new int[5];

    public int BattlePos;

    public int Tupo;

    public int Lock;

    public int TotalAttack;

    public ulong Experience = 0;

    public bool Active;

    public long CooldownStart;

    public long CooldownCount;

    public bool Enable;

    public HeaderProto.PET_SXITEMS m_Equip;

    public HeaderProto.SXPSKILLS m_Book;

    /// <summary>
    /// The three training getters read this: GetPetTrainingSecondProp reads m_AcceptProp and
    /// GetPetTrainingSecondUnAddProp reads the inner m_TrainRet. It keeps its default until an Init
    /// overload that sets it, or Clone, has run.
    /// </summary>
    public HeaderProto.PET_TRAIN m_TrainRet;

    public sdPetProperty()
    {
    }

    /// <summary>
    /// Fills stats from a self-base-properties message. Unlike the other two overloads, it starts
    /// HP and SP at their maximums and takes ObjID, the role fields and the name. It leaves the
    /// skills, Up, Ability, TemplateID and the equipment records untouched.
    /// </summary>
    public void Init(CliProto.SC_SELF_BASE_PRO prop)
    {
        this.Str = prop.m_Str;
        this.Int = prop.m_Int;
        this.Dex = prop.m_Dex;
        this.Sta = prop.m_Sta;
        this.Fai = prop.m_Fai;

        this.MaxHP = prop.m_MaxHP;
        this.MaxSP = prop.m_MaxSP;
        this.HPTick = prop.m_HPTick;
        this.SPTick = prop.m_SPTick;
        this.AtkDmgMin = prop.m_AtkDmgMin;
        this.AtkDmgMax = prop.m_AtkDmgMax;
        this.Def = prop.m_Def;
        this.IceAtt = prop.m_IceAtt;
        this.FireAtt = prop.m_FireAtt;
        this.PoisonAtt = prop.m_PoisonAtt;
        this.ThunderAtt = prop.m_ThunderAtt;
        this.IceDef = prop.m_IceDef;
        this.FireDef = prop.m_FireDef;
        this.PoisonDef = prop.m_PoisonDef;
        this.ThunderDef = prop.m_ThunderDef;
        this.Pierce = prop.m_Pierce;
        this.Hit = prop.m_Hit;
        this.Dodge = prop.m_Dodge;
        this.Cri = prop.m_Cri;
        this.Flex = prop.m_Flex;
        this.CriDmg = prop.m_CriDmg;
        this.CriDmgDef = prop.m_CriDmgDef;
        this.BodySize = prop.m_BodySize;
        this.AttSize = prop.m_AttSize;
        this.AttSpeedModPer = prop.m_AttSpeedModPer;
        this.MoveSpeedModPer = prop.m_MoveSpeedModPer;
        this.PiercePer = prop.m_PiercePer;
        this.HitPer = prop.m_HitPer;
        this.DodgePer = prop.m_DodgePer;
        this.CriPer = prop.m_CriPer;
        this.FlexPer = prop.m_FlexPer;
        this.AttSpeed = prop.m_AttSpeed;
        this.MoveSpeed = prop.m_MoveSpeed;
        this.MaxEP = prop.m_MaxEP;
        this.MaxAP = prop.m_MaxAP;
        this.ExpPer = prop.m_ExpPer;
        this.MoneyPer = prop.m_MoneyPer;
        this.PVPROLE = prop.m_PVPROLE;
        this.PVPPET = prop.m_PVPPET;

        // HP and SP are not read from prop, so the pet starts full: MaxHP 1200 gives HP 1200.
        this.HP = this.MaxHP;
        this.SP = this.MaxSP;
        this.EP = prop.m_EP;
        this.Level = prop.m_Level;
        this.Job = prop.m_Job;
        this.BaseJob = prop.m_BaseJob;
        this.Sex = prop.m_Sex;

        this.ObjID = prop.m_ObjID;
        this.DBID = prop.m_DBID;
        this.RoleIndex = prop.m_RoleIndex;
        this.DigitID = prop.m_DigitID;
        // m_Name is a byte buffer decoded as UTF-8, with trailing NUL characters cut, so the bytes
        // for "abc" followed by zero padding yield "abc". NULs that come before other text are
        // kept.
        this.Name = Encoding.UTF8.GetString(prop.m_Name).TrimEnd('\0');
        this.Experience = (ulong)prop.m_Experience;
    }

    /// <summary>
    /// Fills a pet from a server pet record: combat stats, identity, progress and current HP/SP. It
    /// then rebuilds the Skill slots and stores the equipment, book and training records. The
    /// template fields, SkillInfoN above all, must be filled before this call, because the skill
    /// loop reads them and this method never sets them. Fields not named here keep their previous
    /// values.
    /// </summary>
    public void Init(CliProto.SPetInfo prop)
    {
        this.Str = prop.m_Str;
        this.Int = prop.m_Int;
        this.Dex = prop.m_Dex;
        this.Sta = prop.m_Sta;
        this.Fai = prop.m_Fai;

        this.MaxHP = prop.m_MaxHP;
        this.MaxSP = prop.m_MaxSP;
        this.HPTick = prop.m_HPTick;
        this.SPTick = prop.m_SPTick;
        this.AtkDmgMin = prop.m_AtkDmgMin;
        this.AtkDmgMax = prop.m_AtkDmgMax;
        this.Def = prop.m_Def;
        this.IceAtt = prop.m_IceAtt;
        this.FireAtt = prop.m_FireAtt;
        this.PoisonAtt = prop.m_PoisonAtt;
        this.ThunderAtt = prop.m_ThunderAtt;
        this.IceDef = prop.m_IceDef;
        this.FireDef = prop.m_FireDef;
        this.PoisonDef = prop.m_PoisonDef;
        this.ThunderDef = prop.m_ThunderDef;
        this.Pierce = prop.m_Pierce;
        this.Hit = prop.m_Hit;
        this.Dodge = prop.m_Dodge;
        this.Cri = prop.m_Cri;
        this.Flex = prop.m_Flex;
        this.CriDmg = prop.m_CriDmg;
        this.CriDmgDef = prop.m_CriDmgDef;
        this.BodySize = prop.m_BodySize;
        this.AttSize = prop.m_AttSize;
        this.AttSpeedModPer = prop.m_AttSpeedModPer;
        this.MoveSpeedModPer = prop.m_MoveSpeedModPer;
        this.PiercePer = prop.m_PiercePer;
        this.HitPer = prop.m_HitPer;
        this.DodgePer = prop.m_DodgePer;
        this.CriPer = prop.m_CriPer;
        this.FlexPer = prop.m_FlexPer;
        this.AttSpeed = prop.m_AttSpeed;
        this.MoveSpeed = prop.m_MoveSpeed;
        this.PVPROLE = prop.m_PVPROLE;
        this.PVPPET = prop.m_PVPPET;
        this.DBID = prop.m_DBID;
        this.BattlePos = prop.m_BattlePos;
        this.TemplateID = prop.m_TemplateID;
        this.Level = prop.m_Level;
        this.Experience = (ulong)prop.m_Experience;
        this.Up = prop.m_Up;
        // Ability is recomputed from the same Up value, so the two agree for this record.
        this.Ability = Singleton<sdNewPetMgr>.Instance.GetPetStarFromUp(prop.m_Up);
        this.Tupo = prop.m_Br;
        this.Lock = prop.m_Lock;
        // Unlike the self-base overload, HP and SP come from the record rather than being reset to
        // the maximum.
        this.HP = prop.m_HP;
        this.SP = prop.m_SP;

        this.TotalAttack = prop.m_TotalAttack;

        //替换技能
        for (int i = 0; i < 5; i++)
        {
            int skillid = 0;
            int upLevel = 0;
            int skillType = 0;

            if (i == 0)
            {
                skillid = this.SkillInfo0_SkillID;
                upLevel = this.SkillInfo0_GetUpLevel;
                skillType = this.SkillInfo0_SkillType;
            }
            else if (i == 1)
            {
                skillid = this.SkillInfo1_SkillID;
                upLevel = this.SkillInfo1_GetUpLevel;
                skillType = this.SkillInfo1_SkillType;
            }
            else if (i == 2)
            {
                skillid = this.SkillInfo2_SkillID;
                upLevel = this.SkillInfo2_GetUpLevel;
                skillType = this.SkillInfo2_SkillType;
            }
            else if (i == 3)
            {
                skillid = this.SkillInfo3_SkillID;
                upLevel = this.SkillInfo3_GetUpLevel;
                skillType = this.SkillInfo3_SkillType;
            }
            else if (i == 4)
            {
                skillid = this.SkillInfo4_SkillID;
                upLevel = this.SkillInfo4_GetUpLevel;
                skillType = this.SkillInfo4_SkillType;
            }

            // The slot defaults to the template's base id, so it keeps the template skill when no
            // learned skill matches.
            this.Skill[i] = skillid;

            // Scans the learned skills in order, and the first one whose configured base equals
            // this slot's id replaces it. Example: slot 1 has base 2001, and learned skill 2003 is
            // configured with base 2001, so Skill[1] becomes 2003. If none match, Skill[1] stays
            // 2001.
            for (byte j = 0; j < prop.m_Skill.m_Count; j++)
            {
                int skillID = prop.m_Skill.m_Skills[j].m_ID;
                // int.Parse throws if the looked-up value is null or not an integer string, which
                // aborts the rest of Init.
                int needSkillId = int.Parse(sdConfDataMgr.Instance().GetPetLearnSkillValueByStringKey(skillID, "BasePetSkillID"));
                if (skillid == needSkillId)
                {
                    this.Skill[i] = prop.m_Skill.m_Skills[j].m_ID;
                    // Because of the break, if two learned skills share a base, the earlier one in
                    // m_Skills wins.
                    break;
                }
            }
        }

        // These records are stored as they come, and the training getters read m_TrainRet
        // afterwards.
        this.m_Equip = prop.m_Equip;
        this.m_Book = prop.m_Book;
        this.m_TrainRet = prop.m_TrainRet;
    }

    /// <summary>
    /// Same mapping as the SPetInfo overload, for a record with different field names (m_UID,
    /// m_TID, m_LV, m_SK, m_EQ, m_BK, m_PT). The battle position comes from the argument instead of
    /// prop, and the same need for filled SkillInfoN fields applies.
    /// </summary>
    public void Init(HeaderProto.SDBPET prop, int BattlePos)
    {
        this.Str = prop.m_Str;
        this.Int = prop.m_Int;
        this.Dex = prop.m_Dex;
        this.Sta = prop.m_Sta;
        this.Fai = prop.m_Fai;

        this.MaxHP = prop.m_MaxHP;
        this.MaxSP = prop.m_MaxSP;
        this.HPTick = prop.m_HPTick;
        this.SPTick = prop.m_SPTick;
        this.AtkDmgMin = prop.m_AtkDmgMin;
        this.AtkDmgMax = prop.m_AtkDmgMax;
        this.Def = prop.m_Def;
        this.IceAtt = prop.m_IceAtt;
        this.FireAtt = prop.m_FireAtt;
        this.PoisonAtt = prop.m_PoisonAtt;
        this.ThunderAtt = prop.m_ThunderAtt;
        this.IceDef = prop.m_IceDef;
        this.FireDef = prop.m_FireDef;
        this.PoisonDef = prop.m_PoisonDef;
        this.ThunderDef = prop.m_ThunderDef;
        this.Pierce = prop.m_Pierce;
        this.Hit = prop.m_Hit;
        this.Dodge = prop.m_Dodge;
        this.Cri = prop.m_Cri;
        this.Flex = prop.m_Flex;
        this.CriDmg = prop.m_CriDmg;
        this.CriDmgDef = prop.m_CriDmgDef;
        this.BodySize = prop.m_BodySize;
        this.AttSize = prop.m_AttSize;
        this.AttSpeedModPer = prop.m_AttSpeedModPer;
        this.MoveSpeedModPer = prop.m_MoveSpeedModPer;
        this.PiercePer = prop.m_PiercePer;
        this.HitPer = prop.m_HitPer;
        this.DodgePer = prop.m_DodgePer;
        this.CriPer = prop.m_CriPer;
        this.FlexPer = prop.m_FlexPer;
        this.AttSpeed = prop.m_AttSpeed;
        this.MoveSpeed = prop.m_MoveSpeed;
        this.PVPROLE = prop.m_PVPROLE;
        this.PVPPET = prop.m_PVPPET;

        this.DBID = prop.m_UID;
        // The parameter shadows the field, so the "this." qualifier is what stores it.
        this.BattlePos = BattlePos;
        this.TemplateID = prop.m_TID;
        this.Level = prop.m_LV;
        this.Experience = (ulong)prop.m_EXP;
        this.Up = prop.m_UP;
        this.Ability = Singleton<sdNewPetMgr>.Instance.GetPetStarFromUp(prop.m_UP);
        this.Tupo = prop.m_Br;
        this.Lock = prop.m_LOCK;
        this.HP = prop.m_HP;
        this.SP = prop.m_SP;

        this.TotalAttack = prop.m_TotalAttack;

        //替换技能
        for (int i = 0; i < 5; i++)
        {
            int skillid = 0;
            int upLevel = 0;
            int skillType = 0;

            if (i == 0)
            {
                skillid = this.SkillInfo0_SkillID;
                upLevel = this.SkillInfo0_GetUpLevel;
                skillType = this.SkillInfo0_SkillType;
            }
            else if (i == 1)
            {
                skillid = this.SkillInfo1_SkillID;
                upLevel = this.SkillInfo1_GetUpLevel;
                skillType = this.SkillInfo1_SkillType;
            }
            else if (i == 2)
            {
                skillid = this.SkillInfo2_SkillID;
                upLevel = this.SkillInfo2_GetUpLevel;
                skillType = this.SkillInfo2_SkillType;
            }
            else if (i == 3)
            {
                skillid = this.SkillInfo3_SkillID;
                upLevel = this.SkillInfo3_GetUpLevel;
                skillType = this.SkillInfo3_SkillType;
            }
            else if (i == 4)
            {
                skillid = this.SkillInfo4_SkillID;
                upLevel = this.SkillInfo4_GetUpLevel;
                skillType = this.SkillInfo4_SkillType;
            }

            this.Skill[i] = skillid;

            // Same first-match replacement as in the SPetInfo overload, run over m_SK; int.Parse
            // throws here too for a non-numeric config value.
            for (byte j = 0; j < prop.m_SK.m_Count; j++)
            {
                int skillID = prop.m_SK.m_Skills[j].m_ID;
                int needSkillId = int.Parse(sdConfDataMgr.Instance().GetPetLearnSkillValueByStringKey(skillID, "BasePetSkillID"));
                if (skillid == needSkillId)
                {
                    this.Skill[i] = prop.m_SK.m_Skills[j].m_ID;
                    break;
                }
            }
        }

        this.m_Equip = prop.m_EQ;
        this.m_Book = prop.m_BK;
        this.m_TrainRet = prop.m_PT;
    }

    /// <summary>
    /// Index 0–5 selects Hit, Dodge, Cri, Flex, CriDmg or CriDmgDef from m_TrainRet.m_AcceptProp,
    /// and any other index, negative ones included, returns Hit. The order matches
    /// GetPetTrainingSecondPropEProperty, so passing the same i pairs a value with its property id.
    /// </summary>
    public int GetPetTrainingSecondProp(int i)
    {
        int ret = 0;
        switch (i)
        {
            case 0:
                ret = m_TrainRet.m_AcceptProp.m_Hit;
                break;
            case 1:
                ret = m_TrainRet.m_AcceptProp.m_Dodge;
                break;
            case 2:
                ret = m_TrainRet.m_AcceptProp.m_Cri;
                break;
            case 3:
                ret = m_TrainRet.m_AcceptProp.m_Flex;
                break;
            case 4:
                ret = m_TrainRet.m_AcceptProp.m_CriDmg;
                break;
            case 5:
                ret = m_TrainRet.m_AcceptProp.m_CriDmgDef;
                break;
            default:
                ret = m_TrainRet.m_AcceptProp.m_Hit;
                break;
        }
        return ret;
    }

    /// <summary>
    /// Returns the EProperty for index i in the same order as the two value getters. Out-of-range
    /// indexes give PROPERTY_Hit, matching their fallback.
    /// </summary>
    public HeaderProto.EProperty GetPetTrainingSecondPropEProperty(int i)
    {
        HeaderProto.EProperty ret = HeaderProto.EProperty.PROPERTY_Hit;
        switch (i)
        {
            case 0:
                ret = HeaderProto.EProperty.PROPERTY_Hit;
                break;
            case 1:
                ret = HeaderProto.EProperty.PROPERTY_Dodge;
                break;
            case 2:
                ret = HeaderProto.EProperty.PROPERTY_Cri;
                break;
            case 3:
                ret = HeaderProto.EProperty.PROPERTY_Flex;
                break;
            case 4:
                ret = HeaderProto.EProperty.PROPERTY_CriDmg;
                break;
            case 5:
                ret = HeaderProto.EProperty.PROPERTY_CriDmgDef;
                break;
            default:
                ret = HeaderProto.EProperty.PROPERTY_Hit;
                break;
        }
        return ret;
    }

    /// <summary>
    /// Same index order and Hit fallback as GetPetTrainingSecondProp, but reads the inner
    /// m_TrainRet.m_TrainRet record instead of m_AcceptProp. Example: i = 4 returns
    /// m_TrainRet.m_TrainRet.m_CriDmg.
    /// </summary>
    public int GetPetTrainingSecondUnAddProp(int i)
    {
        int ret = 0;
        switch (i)
        {
            case 0:
                ret = m_TrainRet.m_TrainRet.m_Hit;
                break;
            case 1:
                ret = m_TrainRet.m_TrainRet.m_Dodge;
                break;
            case 2:
                ret = m_TrainRet.m_TrainRet.m_Cri;
                break;
            case 3:
                ret = m_TrainRet.m_TrainRet.m_Flex;
                break;
            case 4:
                ret = m_TrainRet.m_TrainRet.m_CriDmg;
                break;
            case 5:
                ret = m_TrainRet.m_TrainRet.m_CriDmgDef;
                break;
            default:
                ret = m_TrainRet.m_TrainRet.m_Hit;
                break;
        }
        return ret;
    }

    /// <summary>
    /// Returns 0 for a slot whose unlock level is above Up, and otherwise the slot's id from Skill.
    /// Example: with Up 3 and SkillInfo2_GetUpLevel 4, i = 2 gives 0; at Up 4 the result is
    /// Skill[2]. An index outside 0–4 passes every check and goes straight to Skill[i], which
    /// throws when it lies outside the array.
    /// </summary>
    public int GetSkillID(int i)
    {
        if (i == 0 && this.Up < SkillInfo0_GetUpLevel)
        {
            return (int)0;
        }
        if (i == 1 && this.Up < SkillInfo1_GetUpLevel)
        {
            return (int)0;
        }
        if (i == 2 && this.Up < SkillInfo2_GetUpLevel)
        {
            return (int)0;
        }
        if (i == 3 && this.Up < SkillInfo3_GetUpLevel)
        {
            return (int)0;
        }
        if (i == 4 && this.Up < SkillInfo4_GetUpLevel)
        {
            return (int)0;
        }
        return this.Skill[i];
    }

    /// <summary>
    /// Uses the same Up checks as GetSkillID, so for i in 0–4 it is true exactly when GetSkillID
    /// reads Skill[i] rather than returning the locked 0. Any other index returns true.
    /// </summary>
    public bool IsSkillLearned(int i)
    {
        if (i == 0 && this.Up < SkillInfo0_GetUpLevel)
        {
            return false;
        }
        if (i == 1 && this.Up < SkillInfo1_GetUpLevel)
        {
            return false;
        }
        if (i == 2 && this.Up < SkillInfo2_GetUpLevel)
        {
            return false;
        }
        if (i == 3 && this.Up < SkillInfo3_GetUpLevel)
        {
            return false;
        }
        if (i == 4 && this.Up < SkillInfo4_GetUpLevel)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Builds a new sdPetProperty and fills it through InternalCopyPet. The result is typed as the
    /// base class, so callers cast to reach the pet fields.
    /// </summary>
    public override sdActorProperty Clone()
    {
        sdPetProperty newPro = new sdPetProperty();
        this.InternalCopyPet(newPro);

        return newPro;
    }

    /// <summary>
    /// Copies the base actor fields through InternalClone first, then every pet field onto pro;
    /// reference-typed members are assigned rather than rebuilt, except Skill.
    /// </summary>
    protected void InternalCopyPet(sdPetProperty pro)
    {
        InternalClone(pro);

        pro.TemplateID = this.TemplateID;

        pro.Ability = this.Ability;
        pro.KnockDownDef = this.KnockDownDef;
        pro.KnockFlyDef = this.KnockFlyDef;
        pro.KnockBackDef = this.KnockBackDef;
        pro.EyeSize = this.EyeSize;
        pro.ChaseSize = this.ChaseSize;

        pro.Coe_AttA = this.Coe_AttA;
        pro.Coe_AttB = this.Coe_AttB;
        pro.Coe_AttC = this.Coe_AttC;

        pro.Coe_DefA = this.Coe_DefA;
        pro.Coe_DefB = this.Coe_DefB;
        pro.Coe_DefC = this.Coe_DefC;

        pro.Coe_HPA = this.Coe_HPA;
        pro.Coe_HPB = this.Coe_HPB;
        pro.Coe_HPC = this.Coe_HPC;

        pro.Desc = this.Desc;

        pro.SPD1 = this.SPD1;
        pro.SPD2 = this.SPD2;

        pro.Res = this.Res;

        // Assigns the same array reference, so changing an AIID entry on the clone also changes it
        // on this object.
        pro.AIID = this.AIID;
        pro.Icon = this.Icon;
        pro.FollowDistance = this.FollowDistance;
        pro.BattleFollowDistance = this.BattleFollowDistance;
        pro.Speed = this.Speed;
        pro.BeatPriority = this.BeatPriority;
        pro.DisappearTime = this.DisappearTime;
        pro.HPBarNum = this.HPBarNum;
        pro.HPBarHeight = this.HPBarHeight;
        pro.FriAIID = this.FriAIID;
        pro.SellMoney = this.SellMoney;
        pro.GID = this.GID;
        pro.CanLevelUp = this.CanLevelUp;
        pro.CanMerge = this.CanMerge;
        pro.ExpBase = this.ExpBase;
        pro.ExpCoe = this.ExpCoe;
        pro.Exp2Coe = this.Exp2Coe;
        pro.MoneyCoe = this.MoneyCoe;
        pro.Crystal = this.Crystal;
        pro.UpMoneyCoe = this.UpMoneyCoe;
        pro.Retreat = this.Retreat;
        pro.RetreatDetectInterval = this.RetreatDetectInterval;
        pro.RetreatDetectMinDistance = this.RetreatDetectMinDistance;
        pro.RetreatElapseTime = this.RetreatElapseTime;
        pro.GetID1 = this.GetID1;
        pro.GetID2 = this.GetID2;
        pro.GetID3 = this.GetID3;
        pro.GetID4 = this.GetID4;
        pro.GetID5 = this.GetID5;
        pro.GetID6 = this.GetID6;
        pro.GetID7 = this.GetID7;
        pro.GetID8 = this.GetID8;
        pro.Up = this.Up;
        pro.MaxUp = this.MaxUp;

        pro.SkillInfo0_SkillID = this.SkillInfo0_SkillID;
        pro.SkillInfo0_GetUpLevel = this.SkillInfo0_GetUpLevel;
        pro.SkillInfo0_SkillType = this.SkillInfo0_SkillType;

        pro.SkillInfo1_SkillID = this.SkillInfo1_SkillID;
        pro.SkillInfo1_GetUpLevel = this.SkillInfo1_GetUpLevel;
        pro.SkillInfo1_SkillType = this.SkillInfo1_SkillType;

        pro.SkillInfo2_SkillID = this.SkillInfo2_SkillID;
        pro.SkillInfo2_GetUpLevel = this.SkillInfo2_GetUpLevel;
        pro.SkillInfo2_SkillType = this.SkillInfo2_SkillType;

        pro.SkillInfo3_SkillID = this.SkillInfo3_SkillID;
        pro.SkillInfo3_GetUpLevel = this.SkillInfo3_GetUpLevel;
        pro.SkillInfo3_SkillType = this.SkillInfo3_SkillType;

        pro.SkillInfo4_SkillID = this.SkillInfo4_SkillID;
        pro.SkillInfo4_GetUpLevel = this.SkillInfo4_GetUpLevel;
        pro.SkillInfo4_SkillType = this.SkillInfo4_SkillType;

        pro.BattlePos = this.BattlePos;
        pro.Tupo = this.Tupo;
        pro.Lock = this.Lock;
        pro.TotalAttack = this.TotalAttack;

        pro.Experience = this.Experience;
        pro.Active = this.Active;
        pro.CooldownStart = this.CooldownStart;
        pro.CooldownCount = this.CooldownCount;
        pro.Enable = this.Enable;

        // A new array is built from entries 0–4, so editing the clone's Skill leaves this object's
        // array alone. A longer source array is cut to five entries, and a shorter one throws.
        pro.Skill = new int[] { Skill[0], this.Skill[1], this.Skill[2], this.Skill[3], this.Skill[4] };
        pro.m_Equip = this.m_Equip;
        pro.m_Book = this.m_Book;
		pro.LoadAction = this.LoadAction;
        pro.m_TrainRet = this.m_TrainRet;
    }
};
