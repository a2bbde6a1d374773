/*
 * Data holders for pet stats, stat coefficients, summon values, skill slots and full pet records,
 * plus a compact pet list entry with three comparison functions for sorting pet lists.
 * SClientPetInfo embeds two SClientPetProperty blocks, one SClientPetCoe and five SPetSkillData
 * slots, each created with the record. SPetSmallClass is the lighter entry whose static methods
 * match the Comparison<SPetSmallClass> shape: negative puts the first argument earlier. PetBagSort
 * groups called pets ahead of uncalled ones, and the other two sorts order by level, jinhua, tupo
 * and then template ID, all descending.
 */
using UnityEngine;
using static HeaderProto;
using System.Xml.Serialization;
using System.Security.Cryptography;
/// <summary>
/// Flat block of int stats, every field zero until assigned; SClientPetInfo holds one as the
/// current values and another as the template values.
/// </summary>
public class SClientPetProperty
{
	public int m_iStr = 0; 
	public int m_iInt = 0; 
	public int m_iDex = 0; 
	public int m_iSta = 0; 
	public int m_iFai = 0; 
	public int m_iMaxHP = 0; 
	public int m_iMaxSP = 0; 
	public int m_iHPTick = 0;
	public int m_iSPTick = 0;
	public int m_iAtkDmgMin = 0; 
	public int m_iAtkDmgMax = 0; 
	public int m_iDef = 0; 
	public int m_iIceAtt = 0; 
	public int m_iFireAtt = 0;
	public int m_iPoisonAtt = 0;
	public int m_iThunderAtt = 0;
	public int m_iIceDef = 0; 
	public int m_iFireDef = 0;
	public int m_iPoisonDef = 0;
	public int m_iThunderDef = 0;
	public int m_iPierce = 0;
	public int m_iHit = 0; 
	public int m_iDodge = 0;  
	public int m_iCri = 0;
	public int m_iFlex = 0;
	public int m_iCriDmg = 0;
	public int m_iCriDmgDef = 0; 
	public int m_iBodySize = 0;
	public int m_iAttSize = 0; 
	public int m_iAttSpeedModPer = 0; 
	public int m_iMoveSpeedModPer = 0;
	public int m_iPVPROLE = 0;
	public int m_iPVPPET = 0;
	public int m_iPiercePer = 0;
	public int m_iHitPer = 0;
	public int m_iDodgePer = 0;
	public int m_iCriPer = 0;
	public int m_iFlexPer = 0;
	public int m_iAttSpeed = 0;
	public int m_iMoveSpeed = 0;
	public int m_iMaxEP = 0;
	public int m_iMaxAP = 0;
	public int m_iExpPer = 0;
	public int m_iMoneyPer = 0;
};
/// <summary>
/// Nine int coefficients in A/B/C triples for attack, defence and HP; all default to zero.
/// </summary>
public class SClientPetCoe
{
	public int m_iAttA = 0;
	public int m_iAttB = 0;
	public int m_iAttC = 0;
	public int m_iDefA = 0;
	public int m_iDefB = 0;
	public int m_iDefC = 0;
	public int m_iHPA = 0;
	public int m_iHPB = 0;
	public int m_iHPC = 0;
};

public class SSkillSummon
{
	public int hpPertenthousand;
	public int attackPertenthousand;
	public int defPertenthousand;
	public int buffID;
}

public class SPetSkillData
{
	public int iSkillID;
	public int iGetUpLevel;
	public int iSkillType;
}

public class SClientPetInfo
{
	/// <summary>
	/// Defaults to ulong.MaxValue, all bits set, rather than zero until a real ID is assigned.
	/// </summary>
	public ulong m_uuDBID = 0xffffffffffffffff;
	public int m_iBattlePos;
	public uint m_uiTemplateID;
	public int m_iLevel;
	public string m_strName = string.Empty;
	public int m_iAbility = 1;
	public ulong m_uuExperience;
	public int m_iUp;
	public int m_iTupo;
	public int m_Lock;
	public int m_iHP;
	public int m_iSP;
	public int m_iTotalAttack;
	/// <summary>
	/// Each record creates its own current property, template property and coefficient objects, so
	/// two new records do not start out sharing them.
	/// </summary>
	public SClientPetProperty m_CurProperty = new SClientPetProperty(); 
	public SClientPetProperty m_TemplateProperty = new SClientPetProperty(); 
    public SClientPetCoe m_TemplateCoe = new SClientPetCoe(); 
	public int m_iBodyType;
	public int m_iKnockDownDef;
	public int m_iKnockFlyDef;
	public int m_iKnockBackDef;
	public int m_iEyeSize;
	public int m_iChaseSize;
	public int m_iBaseJob;
	public int m_FollowDistance;
	public int m_BattleFollowDistance;
	public int m_Speed;
	public int m_BeatPriority;
	public int m_DisappearTime;
	public int m_HPBarNum;
	public int m_HPBarHeight;
	public int m_FriAIID;
	public int m_SellMoney;
	public int m_GID;
	public int m_CanLevelUp;
	public int m_CanMerge;
	public int m_ExpBase;
	public int m_ExpCoe;
	public int m_Exp2Coe;
	public int m_MoneyCoe;
	public int m_Crystal;
	public int m_UpMoneyCoe;
	public string m_strDesc = string.Empty;
	public string m_strSPD1 = string.Empty;
	public string m_strSPD2 = string.Empty;
	public string m_strRes = string.Empty;
	public string m_strIcon = string.Empty;
	public int m_GetID1;
	public int m_GetID2;
	public int m_GetID3;
	public int m_GetID4;
	public int m_GetID5;
	public int m_GetID6;
	public int m_GetID7;
	public int m_GetID8;
	/// <summary>
	/// Five skill slots, each built up front so their fields can be read without a null check.
	/// </summary>
	public SPetSkillData m_Skill0 = new SPetSkillData();
	public SPetSkillData m_Skill1 = new SPetSkillData();
	public SPetSkillData m_Skill2 = new SPetSkillData();
	public SPetSkillData m_Skill3 = new SPetSkillData();
	public SPetSkillData m_Skill4 = new SPetSkillData();
	public SXPSKILLS m_Skill = new SXPSKILLS();
};

/// <summary>
/// Compact pet entry for list views; the all-bits-set defaults on uuPetDBID, iTemplateID and
/// uuCurExp differ from zero, and petProp stays null until set.
/// </summary>
public class SPetSmallClass
{
	public int iTeamNum = 99;
	public ulong uuPetDBID = 0xffffffffffffffff;
	public uint iTemplateID = 0xffffffff;
	public bool bIsCalled = false;
	public string strName = string.Empty;
	public string strDesc = string.Empty;
	public int iBaseJob = 10;
	public int iGatherID = 0;
	public int iLevel = 1;
	public int iAbility = 1;
	public int iCurPaperNum = 0;
	public int iMaxPaperNum = 0;
	public ulong uuCurExp = 0xffffffffffffffff;
	public int iJinhua = 0;
	public int iTupo = 0;
	public sdPetProperty petProp = null;

	/// <summary>
	/// Bag order: called pets come first. Among called pets the order is lower iTeamNum, then
	/// higher iJinhua, iTupo and iLevel, then lower iTemplateID. Among uncalled pets it is higher
	/// iCurPaperNum, then lower iTemplateID. Example: item called, compare not called returns -1,
	/// so item sorts first.
	/// </summary>
	public static int PetBagSort(SPetSmallClass item, SPetSmallClass compare)
	{
		if(compare.bIsCalled && !item.bIsCalled)
		{
			return 1;
		}
		if(!compare.bIsCalled && item.bIsCalled)
		{
			return -1;
		}
		
		// Both called: the team number goes ascending, because a smaller item.iTeamNum returns -1.
		if(compare.bIsCalled && item.bIsCalled)
		{
            if (compare.iTeamNum < item.iTeamNum)
            {
                return 1;
            }
            if (compare.iTeamNum > item.iTeamNum)
            {
                return -1;
            }

			if(compare.iJinhua > item.iJinhua)
			{
				return 1;
			}
			if(compare.iJinhua < item.iJinhua)
			{
				return -1;
			}
			
			if(compare.iTupo > item.iTupo)
			{
				return 1;
			}
			if(compare.iTupo < item.iTupo)
			{
				return -1;
			}
			
			if(compare.iLevel > item.iLevel)
			{
				return 1;
			}
			if(compare.iLevel < item.iLevel)
			{
				return -1;
			}
			
			// The template ID tie-break is ascending here, unlike the two sorts below: when
			// compare has the larger ID, item goes first.
			if(compare.iTemplateID > item.iTemplateID)
			{
				return -1;
			}
			if(compare.iTemplateID < item.iTemplateID)
			{
				return 1;
			}
			return 0;
		}
		// Neither called: pets with more iCurPaperNum come first, e.g. 5 against 3 puts the 5
		// earlier.
		if(!compare.bIsCalled && !item.bIsCalled)
		{
			if(compare.iCurPaperNum > item.iCurPaperNum)
			{
				return 1;
			}
			if(compare.iCurPaperNum < item.iCurPaperNum)
			{
				return -1;
			}

			if(compare.iTemplateID > item.iTemplateID)
			{
				return -1;
			}
			if(compare.iTemplateID < item.iTemplateID)
			{
				return 1;
			}
			return 0;
		}
		// The four bIsCalled combinations above cover every case, so this return is reached only
		// as a fallback.
		return 0;
	}

	/// <summary>
	/// Descending order by iLevel, then iJinhua, then iTupo, then iTemplateID. Example: levels 10
	/// and 12 return 1 for item=10, so the level 12 pet goes first.
	/// </summary>
	public static int PetTreasureBagSort(SPetSmallClass item, SPetSmallClass compare)
	{		
		if(compare.iLevel > item.iLevel)
		{
			return 1;
		}
		if(compare.iLevel < item.iLevel)
		{
			return -1;
		}
		
		if(compare.iJinhua > item.iJinhua)
		{
			return 1;
		}
		if(compare.iJinhua < item.iJinhua)
		{
			return -1;
		}
		
		if(compare.iTupo > item.iTupo)
		{
			return 1;
		}
		if(compare.iTupo < item.iTupo)
		{
			return -1;
		}

		// The template ID tie-break runs descending here, the reverse of PetBagSort.
		if(compare.iTemplateID > item.iTemplateID)
		{
			return 1;
		}
		if(compare.iTemplateID < item.iTemplateID)
		{
			return -1;
		}
		return 0;
	}

	/// <summary>
	/// Applies exactly the same key order and directions as PetTreasureBagSort.
	/// </summary>
	public static int PetGuildMineBagSort(SPetSmallClass item, SPetSmallClass compare)
	{		
		if(compare.iLevel > item.iLevel)
		{
			return 1;
		}
		if(compare.iLevel < item.iLevel)
		{
			return -1;
		}
		
		if(compare.iJinhua > item.iJinhua)
		{
			return 1;
		}
		if(compare.iJinhua < item.iJinhua)
		{
			return -1;
		}
		
		if(compare.iTupo > item.iTupo)
		{
			return 1;
		}
		if(compare.iTupo < item.iTupo)
		{
			return -1;
		}

		if(compare.iTemplateID > item.iTemplateID)
		{
			return 1;
		}
		if(compare.iTemplateID < item.iTemplateID)
		{
			return -1;
		}
		return 0;
	}
};
