/// <summary>
/// One treasure hole on a map: names, description, costs, reward id and count, time, shop type and
/// minimum levels.
/// </summary>
public class PtTreasureHoleItem
{
	public int		iMapId;
	public int		iType;
	public string	strMapName = string.Empty;
	public string	strHoleName = string.Empty;
	public string	strHoleDes = string.Empty;
	public int		iSuperCash;
	public int		iTid;
	public int		iCount;
	public int		iTime;
	public int		iShopType;
	public int		iMinRoleLvl;
	public int		iMinPetLvl;
}
