/*
 * Declares plain data structs for captions, damage results, drag starts, equipment part names and
 * last-level snapshots; none has behaviour or validation.
 */
using UnityEngine;

public struct Caption
{
    public int Id;
    public int StartTime;
    public int EndTime;
    public string Script;
}

/// <summary>
/// As a value type, each copy that is passed or stored is independent. In a default instance the
/// attracker field is null and every number is 0.
/// </summary>
public struct DamageResult
{
    public int damage;
    public ImageFontWnd.BubbleType bubbleType;
    public sdActorInterface attracker;
    public bool isSuper;
    public bool bDodge;
    public int attackID;
    public AttackType attackType;
    public SkillType attackSkillType;
    public HeaderProto.ESkillEffect DamageEffect;
    public int excessDamage;
}

public struct DragBeginInfo
{
    public Vector2 BeginPosition;
    public float BeginTime;
    public bool Active;
    public bool HasRoll;
}

public struct EquipInfo
{
    public string filename;
    public string partname;
    public string dummyname;
}

public struct LastLevelInfo
{
    public ulong id;
    public bool isRole;
    public int level;
    public ulong exp;
}
