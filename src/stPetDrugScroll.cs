// 宠物药剂使用的滚动提示
public class stPetDrugScroll
{
	/// <summary>
	/// Role that used the drug; its name starts as an empty string.
	/// </summary>
	public ulong actorDBID;
	public string actorName = string.Empty;
	public int itemID;
	public int militaryLevel;
}
