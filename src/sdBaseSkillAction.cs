/*
 * Declares action records built on sdBaseAction for skill actions, buffs and summons, each holding
 * public data fields and a Clone that creates a new instance of its own class and copies fields
 * into it. sdBaseSkillAction keeps the fields common to skill actions, and sdSkillAction.Clone
 * reuses its protected InternalCopySkillAction before copying its own fields. sdSkillAction and
 * sdSummonAction also expose numbered Get/Set slots that read and write inherited and local fields
 * as boxed objects, and each class numbers its slots its own way. sdSummonObject is an sdGameActor
 * with empty Start and Update.
 */
using UnityEngine;
using System.Security.Cryptography;
using System.Xml.Serialization;

/// <summary>
/// Base for skill action records; fields are plain public data, and Clone returns a new
/// sdBaseSkillAction filled by InternalCopySkillAction.
/// </summary>
public class sdBaseSkillAction : sdBaseAction
{
	/// <summary>
	/// Readable and writable through sdSkillAction slot 39.
	/// </summary>
	public int HealRatio;

    public string Description;

    /// <summary>
    /// One of the int arrays given its own copy on clone, so edits to a clone's entries stay out of
    /// the source.
    /// </summary>
    public int[] hitPoint;

    /// <summary>
    /// String arrays such as this one, EffectFile and AudioConf are shared by reference with
    /// clones, so editing an entry affects both; assigning a new array to one side does not.
    /// </summary>
    public string[] EffectAnchor;

    public int[] EffectStartTime;

    public string[] EffectFile;

    public int[] EffectLifeTime;

    public int SkillTimerTrigger;

    public int SkillTimerInterval;

    public int MoveSpeed;

    public int MoveBeginTime;

    public int MoveEndTime;

    public byte shakeCamera;

    public int ShakeLevel;

    public string[] AudioConf;

    public int[] AudioStartTime;

    public int CastDistance;

    public string SelfEffect;

    public int SelfEffectLife;

    public string ExplosionEffect;

    public int ExplosionEffectLife;

    public string HitEffect;

    public int HitEffectRotate;

    public int HitEffectLife;

    public byte HitDummy;

    public string animation;

    public byte Enable;

    /// <summary>
    /// Held as a byte but exposed as an int through Get/Set (skill slot 40, summon slot 31).
    /// </summary>
    public byte CalcDamage;

    public int ZoomInStartTime;

    public int ZoomInEndTime;

    public int ZoomInLevel;

    /// <summary>
    /// Builds a fresh instance and fills it through InternalCopySkillAction, so any field added to
    /// this class must also be copied there to survive cloning.
    /// </summary>
    public virtual sdBaseAction Clone()
    {
        sdBaseSkillAction act = new sdBaseSkillAction();
        InternalCopySkillAction(act);
        return act;
    }

    /// <summary>
    /// Protected so subclasses can fill their own new instance with these fields before copying
    /// theirs, as sdSkillAction.Clone does.
    /// </summary>
    protected void InternalCopySkillAction(sdBaseSkillAction act)
    {
        // Inherited state is copied first by InternalCopy; the lines after it copy only fields
        // declared in this class.
        InternalCopy(act);
		 
        act.HealRatio = HealRatio;
        
		act.Description = Description;
        // A null source array is skipped, leaving the target's field as it was; when called from
        // Clone the target is new, so it stays null.
        if (hitPoint != null) act.hitPoint = (int[])hitPoint.Clone();
        if (EffectAnchor != null) act.EffectAnchor = EffectAnchor;
        if (EffectStartTime != null) act.EffectStartTime = (int[])EffectStartTime.Clone();
        if (EffectFile != null) act.EffectFile = EffectFile;
        if (EffectLifeTime != null) act.EffectLifeTime = (int[])EffectLifeTime.Clone();
        act.SkillTimerTrigger = SkillTimerTrigger;
        act.SkillTimerInterval = SkillTimerInterval;

        act.MoveSpeed = MoveSpeed;
        act.MoveBeginTime = MoveBeginTime;
        act.MoveEndTime = MoveEndTime;

        act.shakeCamera = shakeCamera;
        act.ShakeLevel = ShakeLevel;
        if (AudioConf != null) act.AudioConf = AudioConf;
        // Cloned, unlike AudioConf on the line before, so timing edits on a clone stay local.
        if (AudioStartTime != null) act.AudioStartTime = (int[])AudioStartTime.Clone();
        act.CastDistance = CastDistance;
        act.SelfEffect = SelfEffect;
        act.SelfEffectLife = SelfEffectLife;
        act.ExplosionEffect = ExplosionEffect;
        act.ExplosionEffectLife = ExplosionEffectLife;
        act.HitEffect = HitEffect;
        act.HitEffectRotate = HitEffectRotate;
        act.HitEffectLife = HitEffectLife;
        act.HitDummy = HitDummy;
        act.animation = animation;
        act.Enable = Enable;
        act.CalcDamage = CalcDamage;
        act.ZoomInStartTime = ZoomInStartTime;
        act.ZoomInEndTime = ZoomInEndTime;
        act.ZoomInLevel = ZoomInLevel;

    }
}

/// <summary>
/// Skill action that adds its own fields and a numbered slot interface, Get and Set, over inherited
/// and local fields.
/// </summary>
public class sdSkillAction : sdBaseSkillAction
{
    public string WeaponHitType;

    /// <summary>
    /// Shared by reference with clones, unlike the int arrays cloned in the base copy.
    /// </summary>
    public int[] BreakState;

    public int EndTime;
	
	public int ShowAlarm;
	
	public int ForbidRoll;

    public int CanMove;

    /// <summary>
    /// Declared virtual without override, so it begins a new method slot: a call through an
    /// sdBaseSkillAction reference runs the base Clone and returns an sdBaseSkillAction without
    /// these fields.
    /// </summary>
    public virtual sdBaseAction Clone()
    {
        sdSkillAction act = new sdSkillAction();
        InternalCopySkillAction(act);
        // WeaponHitType, EndTime and ShowAlarm have no Get/Set slot, so Clone is the only code
        // here that carries them over.
        act.WeaponHitType = WeaponHitType;
        act.BreakState = BreakState;
        act.EndTime = EndTime;
        act.ShowAlarm = ShowAlarm;
        act.ForbidRoll = ForbidRoll;
        act.CanMove = CanMove;
        
        return act;
    }

    /// <summary>
    /// Maps a slot id to a field and returns it boxed; value fields come back as copies, arrays as
    /// the live object, so editing a returned array edits this action. Ids 14-17 all return the
    /// same array, as do 31-38; ids 23-30 and any id outside 0-42 return null, so null alone does
    /// not tell a reserved slot from an unknown one.
    /// </summary>
    public object Get(int id)
    {
        switch (id)
        {
            case 0:
                return dwCostSP;
            case 1:
                return dwIgnoreAction;
            case 2:
                return byTargetType;
            case 3:
                return dwHitPer;
            case 4:
                return dwCriticalPer;
            case 5:
                return dwCriticalDmgPer;
            case 6:
                return wAoeAimNum;
            case 7:
                return byAoeCenterType;
            case 8:
                return nAoeCenterData;
            case 9:
                return byAoeAreaType;
            case 10:
                return nAoeAreaData;
            case 11:
                return byIgnoreDef;
            case 12:
                return dwIgnoreDefendAmount;
            case 13:
                return dwDamagePer;
            case 14:
                return naMoreDamagePer_MONSTER_BODY_TYPE_max_;
            case 15:
                return naMoreDamagePer_MONSTER_BODY_TYPE_max_;
            case 16:
                return naMoreDamagePer_MONSTER_BODY_TYPE_max_;
            case 17:
                return naMoreDamagePer_MONSTER_BODY_TYPE_max_;
            case 18:
                return bySkillEffect;
            case 19:
                return dwDirectDmgMin;
            case 20:
                return dwDirectDmgMax;
            case 21:
                return dwDmg_10_;
            case 22:
                return dwAtkPowerPer_10_;
            case 23:
                // Slots 23-30 are placeholders: Get yields null and Set has no case for them, so
                // writes to them are dropped.
                return null;
            case 24:
                return null;
            case 25:
                return null;
            case 26:
                return null;
            case 27:
                return null;
            case 28:
                return null;
            case 29:
                return null;
            case 30:
                return null;
            case 31:
                return sSkillEffect_8_;
            case 32:
                return sSkillEffect_8_;
            case 33:
                return sSkillEffect_8_;
            case 34:
                return sSkillEffect_8_;
            case 35:
                return sSkillEffect_8_;
            case 36:
                return sSkillEffect_8_;
            case 37:
                return sSkillEffect_8_;
            case 38:
                return sSkillEffect_8_;
            case 39:
                return HealRatio;
            // Widened to int so the boxed value round-trips through Set slot 40, which unboxes an
            // int.
            case 40:
                return (int)CalcDamage;
            case 41:
                return ForbidRoll;
            case 42:
                return CanMove;
        }
        return null;
    }

    /// <summary>
    /// Writes the field for a slot id by unboxing val; the boxed type must match exactly, so Set(0,
    /// (long)5) throws InvalidCastException and a null val for an int slot throws
    /// NullReferenceException. Array slots accept null. Ids 23-30 and unknown ids are ignored
    /// without error.
    /// </summary>
    public void Set(int id, object val)
    {
        switch (id)
        {
            case 0:
                dwCostSP = (int)val;
                break;
            case 1:
                dwIgnoreAction = (int)val;
                break;
            case 2:
                byTargetType = (int)val;
                break;
            case 3:
                dwHitPer = (int)val;
                break;
            case 4:
                dwCriticalPer = (int)val;
                break;
            case 5:
                dwCriticalDmgPer = (int)val;
                break;
            case 6:
                wAoeAimNum = (int)val;
                break;
            case 7:
                byAoeCenterType = (int)val;
                break;
            case 8:
                nAoeCenterData = (int)val;
                break;
            case 9:
                byAoeAreaType = (int)val;
                break;
            case 10:
                nAoeAreaData = (int)val;
                break;
            case 11:
                byIgnoreDef = (int)val;
                break;
            case 12:
                dwIgnoreDefendAmount = (int)val;
                break;
            case 13:
                dwDamagePer = (int)val;
                break;
            case 14:
                // Slots 14-17 all replace the one array, so writing slot 15 after slot 14 leaves
                // only the second value.
                naMoreDamagePer_MONSTER_BODY_TYPE_max_ = (int[])val;
                break;
            case 15:
                naMoreDamagePer_MONSTER_BODY_TYPE_max_ = (int[])val;
                break;
            case 16:
                naMoreDamagePer_MONSTER_BODY_TYPE_max_ = (int[])val;
                break;
            case 17:
                naMoreDamagePer_MONSTER_BODY_TYPE_max_ = (int[])val;
                break;
            case 18:
                // This slot takes a boxed int, as Get returns it, or a boxed byte.
                bySkillEffect = val is byte ? (byte)val : (int)val;
                break;
            case 19:
                dwDirectDmgMin = (int)val;
                break;
            case 20:
                dwDirectDmgMax = (int)val;
                break;
            case 21:
                dwDmg_10_ = (int[])val;
                break;
            case 22:
                dwAtkPowerPer_10_ = (int[])val;
                break;
            // Slots 31-38 share one field the same way; the last write wins.
            case 31:
                sSkillEffect_8_ = (int[])val;
                break;
            case 32:
                sSkillEffect_8_ = (int[])val;
                break;
            case 33:
                sSkillEffect_8_ = (int[])val;
                break;
            case 34:
                sSkillEffect_8_ = (int[])val;
                break;
            case 35:
                sSkillEffect_8_ = (int[])val;
                break;
            case 36:
                sSkillEffect_8_ = (int[])val;
                break;
            case 37:
                sSkillEffect_8_ = (int[])val;
                break;
            case 38:
                sSkillEffect_8_ = (int[])val;
                break;
            case 39:
                HealRatio = (int)val;
                break;
            case 40:
                // Narrows after unboxing; in an unchecked context 300 is stored as 44 (300 - 256).
                CalcDamage = (byte)(int)val;
                break;
            case 41:
                ForbidRoll = (int)val;
                break;
            case 42:
                CanMove = (int)val;
                break;
        }
    }
}
	
/// <summary>
/// Buff action whose Clone copies the inherited state via InternalCopy plus BreakState.
/// </summary>
public class sdBuffAction : sdBaseAction
{
	public int BreakState;
	public virtual sdBaseAction Clone()
	{
		sdBuffAction act = new sdBuffAction();
		InternalCopy(act);
		act.BreakState = BreakState;
		return act;
	}
}


/// <summary>
/// Summon action record with its own Clone and Get/Set slot table, numbered independently of
/// sdSkillAction.
/// </summary>
public class sdSummonAction : sdBaseAction
{
    public int Mode;

    public int PeriodTime;

    public int Count;
	

    public string Description;

    public int MoveSpeed;

    public int LifeTime;

    public byte shakeCamera;

    public int ShakeLevel;

    /// <summary>
    /// Both audio arrays are shared by reference with clones in InternalCopySummon.
    /// </summary>
    public string[] AudioConf;

    public int[] AudioStartTime;

    public string SummonEffect;

    public string ExplosionEffect;

    public int ExplosionEffectLife;

    public string ExplosionAudioConf;

    public int ExplosionAudioStartTime;

    public string HitEffect;

    public int HitEffectLife;

    public byte HitDummy;

    public string WeaponHitType;

    public int DelayDamage;

    public byte CalcDamage;

    public string BindNode;

    public int High;

    public int MaxCount;

    public int Priority;

    public int ReflectAngle;

    /// <summary>
    /// Delegates to InternalCopySummon, so a class derived from this one can reuse the same copy
    /// for its own instance.
    /// </summary>
    public virtual sdBaseAction Clone()
    {
        sdSummonAction act = new sdSummonAction();
        InternalCopySummon(act);
        return act;
    }

    /// <summary>
    /// Copies every field declared here by plain assignment, so both arrays end up shared with the
    /// source; inherited state is copied first by InternalCopy.
    /// </summary>
    protected void InternalCopySummon(sdSummonAction act)
    {
        InternalCopy(act);
        act.Mode = Mode;
        act.PeriodTime = PeriodTime;
        act.Count = Count;
        act.Description = Description;
        act.MoveSpeed = MoveSpeed;
        act.LifeTime = LifeTime;
        act.shakeCamera = shakeCamera;
        act.ShakeLevel = ShakeLevel;
        act.AudioConf = AudioConf;
        act.AudioStartTime = AudioStartTime;
        act.SummonEffect = SummonEffect;
        act.ExplosionEffect = ExplosionEffect;
        act.ExplosionEffectLife = ExplosionEffectLife;
        act.ExplosionAudioConf = ExplosionAudioConf;
        act.ExplosionAudioStartTime = ExplosionAudioStartTime;
        act.HitEffect = HitEffect;
        act.HitEffectLife = HitEffectLife;
        act.HitDummy = HitDummy;
        act.WeaponHitType = WeaponHitType;
        act.DelayDamage = DelayDamage;
        act.CalcDamage = CalcDamage;
        act.BindNode = BindNode;
        act.High = High;
        act.MaxCount = MaxCount;
        act.Priority = Priority;
        act.ReflectAngle = ReflectAngle;

    }
    /// <summary>
    /// Same boxing rules as sdSkillAction.Get, over ids 0-32: ids 14-17 return one array and 21-28
    /// another, and any other id returns null. Ids differ between the two classes, for example id 8
    /// reads nAoeArea here but nAoeCenterData there, so an id only has meaning with its own class.
    /// </summary>
    public object Get(int id)
    {
        switch (id)
        {
            case 0:
                return byTargetType;
            case 1:
                return dwHitPer;
            case 2:
                return dwCriticalPer;
            case 3:
                return dwCriticalDmgPer;
            case 4:
                return wAoeAimNum;
            case 5:
                return Mode;
            case 6:
                return PeriodTime;
            case 7:
                return Count;
            case 8:
                return nAoeArea;
            case 9:
                return byAoeAreaType;
            case 10:
                return nAoeAreaData;
            case 11:
                return byIgnoreDef;
            case 12:
                return dwIgnoreDefendAmount;
            case 13:
                return dwDamagePer;
            case 14:
                return naMoreDamagePer_MONSTER_BODY_TYPE_max_;
            case 15:
                return naMoreDamagePer_MONSTER_BODY_TYPE_max_;
            case 16:
                return naMoreDamagePer_MONSTER_BODY_TYPE_max_;
            case 17:
                return naMoreDamagePer_MONSTER_BODY_TYPE_max_;
            case 18:
                return bySkillEffect;
            case 19:
                return dwDmg_10_;
            case 20:
                return dwAtkPowerPer_10_;
            case 21:
                return sSkillEffect_8_;
            case 22:
                return sSkillEffect_8_;
            case 23:
                return sSkillEffect_8_;
            case 24:
                return sSkillEffect_8_;
            case 25:
                return sSkillEffect_8_;
            case 26:
                return sSkillEffect_8_;
            case 27:
                return sSkillEffect_8_;
            case 28:
                return sSkillEffect_8_;
            case 29:
                return MoveSpeed;
            case 30:
                return LifeTime;
            case 31:
                // Boxed as int to match the (int) unbox in Set slot 31.
                return (int)CalcDamage;
            case 32:
                return MaxCount;
        }
        return null;
    }

    /// <summary>
    /// Unboxes val like sdSkillAction.Set; ids outside 0-32 are ignored.
    /// </summary>
    public void Set(int id, object val)
    {
        switch (id)
        {
            case 0:
                byTargetType = (int)val;
                break;
            case 1:
                dwHitPer = (int)val;
                break;
            case 2:
                dwCriticalPer = (int)val;
                break;
            case 3:
                dwCriticalDmgPer = (int)val;
                break;
            case 4:
                wAoeAimNum = (int)val;
                break;
            case 5:
                Mode = (int)val;
                break;
            case 6:
                PeriodTime = (int)val;
                break;
            case 7:
                Count = (int)val;
                break;
            case 8:
                nAoeArea = (int)val;
                break;
            case 9:
                byAoeAreaType = (int)val;
                break;
            case 10:
                nAoeAreaData = (int)val;
                break;
            case 11:
                byIgnoreDef = (int)val;
                break;
            case 12:
                dwIgnoreDefendAmount = (int)val;
                break;
            case 13:
                dwDamagePer = (int)val;
                break;
            case 14:
                naMoreDamagePer_MONSTER_BODY_TYPE_max_ = (int[])val;
                break;
            case 15:
                naMoreDamagePer_MONSTER_BODY_TYPE_max_ = (int[])val;
                break;
            case 16:
                naMoreDamagePer_MONSTER_BODY_TYPE_max_ = (int[])val;
                break;
            case 17:
                naMoreDamagePer_MONSTER_BODY_TYPE_max_ = (int[])val;
                break;
            case 18:
                // Only a boxed int is accepted here; a boxed byte throws InvalidCastException,
                // unlike skill slot 18.
                bySkillEffect = (int)val;
                break;
            case 19:
                dwDmg_10_ = (int[])val;
                break;
            case 20:
                dwAtkPowerPer_10_ = (int[])val;
                break;
            case 21:
                sSkillEffect_8_ = (int[])val;
                break;
            case 22:
                sSkillEffect_8_ = (int[])val;
                break;
            case 23:
                sSkillEffect_8_ = (int[])val;
                break;
            case 24:
                sSkillEffect_8_ = (int[])val;
                break;
            case 25:
                sSkillEffect_8_ = (int[])val;
                break;
            case 26:
                sSkillEffect_8_ = (int[])val;
                break;
            case 27:
                sSkillEffect_8_ = (int[])val;
                break;
            case 28:
                sSkillEffect_8_ = (int[])val;
                break;
            case 29:
                MoveSpeed = (int)val;
                break;
            case 30:
                LifeTime = (int)val;
                break;
            case 31:
                // Same byte narrowing as skill slot 40.
                CalcDamage = (byte)(int)val;
                break;
            case 32:
                MaxCount = (int)val;
                break;
        }
    }
}


/// <summary>
/// Actor type whose Start and Update bodies are empty, so it runs nothing per frame of its own.
/// </summary>
public class sdSummonObject : sdGameActor
{
    // Use this for initialization
    void Start() { }
    // Update is called once per frame
    void Update() { }
}
