/// <summary>
/// Indexed pair of time strings, both initialized empty rather than null.
/// </summary>
public class BlackMarketOpenTimeItem
{
	public int iIndex;
	public string ResultTime  = string.Empty;

	public string FreshTime = string.Empty;
};
