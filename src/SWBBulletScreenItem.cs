/// <summary>
/// Pairs a damage value with a name and supplies a comparison that orders items by ascending
/// damage.
/// </summary>
public class SWBBulletScreenItem
{
	public int iDamage;

	public string strName = string.Empty;

	/// <summary>
	/// Fits Comparison&lt;T&gt; for List.Sort: item 50 against compare 30 returns 1, so 50 sorts
	/// after 30.
	/// </summary>
	public static int wBBulletSort(SWBBulletScreenItem item, SWBBulletScreenItem compare)
	{
		if (compare.iDamage < item.iDamage)
		{
			return 1;
		}
		if (compare.iDamage > item.iDamage)
		{
			return -1;
		}
		return 0;
	}
}
