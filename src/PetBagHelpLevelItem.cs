/// <summary>
/// Level at which an activity appears in the pet bag help.
/// </summary>
public class PetBagHelpLevelItem
{
	public int iActID;			// 活动ID
	public int iOpenLevel;		// 开启等级
	public string strActName = string.Empty;	// 活动名字
};
