/// <summary>
/// Ties a pet id and level to a drop id and description.
/// </summary>
public class PtTreasurePetAwardItem
{
	public int		iPetId;
	public int		iPetLvl;
	public int		iDropId;
	public string	strDropDes = string.Empty;
}
