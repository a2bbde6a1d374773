/// <summary>
/// Two plain records for a guild world boss: level data with name, description, HP and texture.
/// </summary>
public class GuildWorldBossLevelItem
{
	public int iTID;
	public string strName = string.Empty;
	public int iLevelID;
	public int iMonsterTemplateID;
	public string strDesc = string.Empty;
	public int iMaxHP;
	public string strBossTex = string.Empty;
}

/// <summary>
/// Award row for the rank range from iStartRank to iEndRank, giving two item id and count pairs.
/// </summary>
public class GuildWorldBossAwardItem
{
	public int iStartRank;
	public int iEndRank;
	public int iGuildActivity;
	public int iAddItemTID1;
	public int iAddItemNum1;
	public int iAddItemTID2;
	public int iAddItemNum2;
}
