/*
 * Holds a buff definition and its effect entries as plain public fields, with no behaviour of
 * their own. Both classes are filled and read by other code. Strings and arrays start out null
 * until they are assigned.
 */
using UnityEngine;

/// <summary>
/// Holds one effect entry as plain integers. Nothing in this file links it to an SBuffProperty
/// instance.
/// </summary>
public class SBuffEffect
{

    public int effectID;
    public int byEffectType;
    public int byEffectExplain;
    public int dwOperationID;
    public int dwOperationData;
    public int dwOperationData1;
    public int dwPeriodicData;
    public int dwEXData;
}

public class SBuffProperty
{
	public int 		dwTemplateId;
    public string   szName_ROLE_NAME_LEN_;
    public string   szDescription_DESCRIPTION_LEN_;
    public int 	    dwClassID;
    public byte    byLevel;
    public byte    byClass;
    public byte    bySubClass;
    public byte    byProperty;
    public int 	nTotalTime;
    public int 	nPeriodicTime;
    public int     RemoveBuffByType;
    public int     RemoveBuffByValue;
    /// <summary>
    /// These flags are bytes rather than bools, so readers compare them against numbers, and
    /// nothing here limits them to 0 or 1.
    /// </summary>
    public byte   IsHide;
    public byte   IsSave;
    public byte   IsTiming;
    public byte   IsShare;
    public byte   IsSwap;
    public byte   IsDeadHold;
    public byte   IsRefresh;
    public byte   IsAuraExclude;
    public byte   IsSceneSave;
    public byte   IsDebuff;
    public byte   byDisperseWay;
    public int 	dwSwapFlag;
    public byte   byEffectLevel;
    public byte   byAugment;
    public int 	dwUseUpValue;
    public byte   byAuraAimType;
    public int 	nArea;
    public byte   byAuraCenterType;
    public int 	nAuraCenterData;
    public byte   byAuraAreaType;
    public int 	nAuraAreaData;
    public byte   byBuffEffect;
    public int 	dwCritical;
    public byte   byIgnoreDefend;
    public int 	dwIgnoreDefendAmount;
    public int 	dwPhyDmg;
    public int 	dwAtkPowerPer;
    public int 	dwDamagePer;
    public int 	AoeNum;
	/// <summary>
	/// No length is enforced for these arrays, whatever the numeric suffix in their names suggests.
	/// Each must be allocated before it is indexed.
	/// </summary>
	public int[]	bySpringCondition_4_;
	public int[]	dwSrpingConditionParam_4_;
	public int[]	adwBuffEffect_8_;
    /// <summary>
    /// The asset and bind-node names are stored as plain strings, with no check that they are
    /// present or valid.
    /// </summary>
    public string   icon;
    public string   Effect;
    public byte    Dummy;
    public byte    EffectRotate;
    public string   bindNode;
    public string   bindNodeRotate;
    public string   bindNodePos;
    
}
