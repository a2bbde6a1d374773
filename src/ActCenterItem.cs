/// <summary>
/// Holds one activity-center entry as public fields: ids, icon and name strings, seven separate
/// open-time values, level and counters.
/// </summary>
public class ActCenterItem
{
	public int iUID;
	public int iWndType;
	public int iActID;
	public string strIcon;
	public string strActName;
	public int iOpenTime1;
	public int iOpenTime2;
	public int iOpenTime3;
	public int iOpenTime4;
	public int iOpenTime5;
	public int iOpenTime6;
	public int iOpenTime7;
	public int iOpenLevel;
	public int iMaxTimes;
	public int iCurTimes;
	public int iBuyTimes;
};
