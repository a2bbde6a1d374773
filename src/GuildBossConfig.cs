/// <summary>
/// Two plain records for a guild boss: level data with name, textures, monster template, lifetime,
/// costs and limits, and an award row giving two item id and count pairs for a blood value.
/// </summary>
public class GuildBossLevelItem
{
	public int iTID;
	public string strName = string.Empty;
	public int iLevelID;
	public int iMonsterTemplateID;
	public string strBossTex = string.Empty;
	public string strIcon = string.Empty;
	public int iExistSeconds;
	public int iNeedGuildLevel;
	public int iCostGuildActivity;
	public int iMaxHP;
	public int iAttackCount;
	public int iSummonCount;
	public int iPlayerLevel;
};

public class GuildBossAwardItem
{
	public int iUID;
	public int iBlood;
	public int iAddItemTID1;
	public int iAddItemNum1;
	public int iAddItemTID2;
	public int iAddItemNum2;
};
