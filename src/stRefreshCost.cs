/// <summary>
/// One "times:cost" step of a shop's RefreshCost column.
/// </summary>
public struct stRefreshCost
{
	public int nTimes;
	public int cost;
}
