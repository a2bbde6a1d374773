/// <summary>
/// Holds one hint entry for an activity: index, id, name, weekday, begin and end hour and minute,
/// icon name and a shown-today flag, with -1 as the default for the index, weekday and time fields;
/// Clone makes an independent copy.
/// </summary>
public class SActHintIconData
{
	public int iIndex = -1;

	public int iActID;

	public string strActName = string.Empty;

	public int iWeekday = -1;

	public int iBegin_hour = -1;

	public int iBegin_minute = -1;

	public int iEnd_hour = -1;

	public int iEnd_minute = -1;

	public string strIcon = string.Empty;

	public bool bTodayHasShow;

	/// <summary>
	/// Copies each field into a new instance; the string fields share the same instances, which C#
	/// strings being immutable allows, and changing bTodayHasShow on the copy leaves the original
	/// unchanged.
	/// </summary>
	public SActHintIconData Clone()
	{
		SActHintIconData sActHintIconData = new SActHintIconData();
		sActHintIconData.iIndex = this.iIndex;
		sActHintIconData.iActID = this.iActID;
		sActHintIconData.strActName = this.strActName;
		sActHintIconData.iWeekday = this.iWeekday;
		sActHintIconData.iBegin_hour = this.iBegin_hour;
		sActHintIconData.iBegin_minute = this.iBegin_minute;
		sActHintIconData.iEnd_hour = this.iEnd_hour;
		sActHintIconData.iEnd_minute = this.iEnd_minute;
		sActHintIconData.strIcon = this.strIcon;
		sActHintIconData.bTodayHasShow = this.bTodayHasShow;
		return sActHintIconData;
	}
}
