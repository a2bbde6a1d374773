/*
 * Holds a player's properties on top of the shared actor stats: appearance, currencies, rank,
 * experience and total attack. Two Init overloads fill it from different server messages. The
 * SC_SELF_BASE_PRO one also takes ObjID, the role indexes and money, and the
 * HeaderProto.SRoleBaseInfo one adds hair and skin but leaves those out. Both set HitSPTick by
 * job. Clone makes a new instance through InternalCopyPlayer, which runs InternalClone before
 * copying the player fields.
 */
using System;
using System.Text;

public class sdPlayerProperty : sdActorProperty
{
    public byte HairStyle;
    public byte SkinColor; 

    public int AP; // AP
    public int NewCoin1;
    public int NewCoin2;
    public int NewCoin3;
    public int NewCoin4;
    public int NewCoin5;

    public int MilitaryLevel; // 军衔等级
    public byte WithHat; // 戴帽
    public byte HideAvatar; // 隐藏装饰

    public uint NonMoney; // 金币
    public uint NonCash; // 非交易元宝
    public uint Cash; // 交易元宝
    public ulong Experience;

    public int TotalAttack; // 总攻击力

    public sdPlayerProperty()
    {

    }

    /// <summary>
    /// Starts HP and SP at their maximums rather than reading current values. Fields it does not
    /// assign, such as HairStyle and SkinColor, keep their previous values.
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
        
        this.Name = Encoding.UTF8.GetString(prop.m_Name).TrimEnd('\0');

        this.AP = prop.m_AP;
        this.NewCoin1 = prop.m_NewCoin1;
        this.NewCoin2 = prop.m_NewCoin2;
        this.NewCoin3 = prop.m_NewCoin3;
        this.NewCoin4 = prop.m_NewCoin4;
        this.NewCoin5 = prop.m_NewCoin5;
        this.MilitaryLevel = prop.m_MilitaryLevel;
        this.WithHat = prop.m_WithHat;
        // HideAvatar takes the message's m_WithAvatar value as is, with no inversion.
        this.HideAvatar = prop.m_WithAvatar;
        this.NonMoney = prop.m_NonMoney;
        this.NonCash = prop.m_NonCash;
        this.Cash = prop.m_Cash;
        this.Experience = (ulong)prop.m_Experience;

        // 打击减少的魔法值需要根据职业来
        if (Job == 1 || Job == 2 || Job == 3)
        {
            // Jobs 1, 2 and 3 give 15, and jobs 10, 11 and 12 give 10. For any other job,
            // HitSPTick keeps whatever value it already held. Example: Job 11 skips this branch
            // and gets 10 from the next one.
            HitSPTick = 15;
        }

        if (Job == 10 || Job == 11 || Job == 12)
        {
            HitSPTick = 10;
        }

        // TotalAttack is taken from the message, not computed from the stats above.
        this.TotalAttack = prop.m_TotalAttack;
    }

    // for header
    public void Init(HeaderProto.SRoleBaseInfo prop)
    {
        // This overload skips ObjID, RoleIndex, DigitID, the NewCoin fields, money and Experience,
        // so those keep any earlier values. It sets HairStyle and SkinColor, which the other
        // overload leaves alone.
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

        this.HP = this.MaxHP;
        this.SP = this.MaxSP;
        this.EP = prop.m_EP;
        this.Level = prop.m_Level;
        this.Job = prop.m_Job;
        this.BaseJob = prop.m_BaseJob;
        this.Sex = prop.m_Sex;

        this.DBID = prop.m_DBID;
        this.Name = Encoding.UTF8.GetString(prop.m_Name).TrimEnd('\0');

        this.AP = prop.m_AP;
        this.MilitaryLevel = prop.m_MilitaryLevel;
        this.WithHat = prop.m_WithHat;
        this.HideAvatar = prop.m_WithAvatar;
        this.HairStyle = prop.m_HairStyle;
        this.SkinColor = prop.m_SkinColor;

        // 打击减少的魔法值需要根据职业来
        if (Job == 1 || Job == 2 || Job == 3)
        {
            // Same job table as the other overload: 15 for jobs 1–3, 10 for jobs 10–12, and
            // unchanged otherwise.
            HitSPTick = 15;
        }

        if (Job == 10 || Job == 11 || Job == 12)
        {
            HitSPTick = 10;
        }

        // m_Attack is cast to int here, while the other overload reads m_TotalAttack.
        this.TotalAttack = (int)prop.m_Attack;
    }

    public override sdActorProperty Clone()
    {
        sdPlayerProperty newPro = new sdPlayerProperty();
        this.InternalCopyPlayer(newPro);

        return newPro;
    }

    /// <summary>
    /// Runs InternalClone for the shared actor fields, then copies each player field, including the
    /// appearance bytes that only the SRoleBaseInfo overload sets.
    /// </summary>
    protected void InternalCopyPlayer(sdPlayerProperty pro)
    {
        this.InternalClone(pro);

        pro.AP = this.AP;
        pro.NewCoin1 = this.NewCoin1;
        pro.NewCoin2 = this.NewCoin2;
        pro.NewCoin3 = this.NewCoin3;
        pro.NewCoin4 = this.NewCoin4;
        pro.NewCoin5 = this.NewCoin5;
        pro.MilitaryLevel = this.MilitaryLevel;
        pro.WithHat = this.WithHat;
        pro.HideAvatar = this.HideAvatar;
        pro.NonMoney = this.NonMoney;
        pro.NonCash = this.NonCash;
        pro.Cash = this.Cash;
        pro.Experience = this.Experience;

        pro.HairStyle = this.HairStyle;
        pro.SkinColor = this.SkinColor;

        pro.TotalAttack = this.TotalAttack;
    }
};
