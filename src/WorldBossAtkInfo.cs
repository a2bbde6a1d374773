/// <summary>
/// Holds one attacker's row for the world boss damage list; worldBossAtkInfoSort orders rows by
/// m_Dmg from highest to lowest, returning -1 when item dealt more damage and 0 on a tie.
/// </summary>
public class WorldBossAtkInfo
{
	public ulong m_Id;

	public string m_strNm;

	public int m_Job;

	public int m_Mlv;

	public int m_Dmg;

	public int m_Buf;

	public int m_BufId;

	public int m_Rank;

	public static int worldBossAtkInfoSort(WorldBossAtkInfo item, WorldBossAtkInfo compare)
	{
		int result;
		if (compare.m_Dmg < item.m_Dmg)
		{
			result = -1;
		}
		else if (compare.m_Dmg > item.m_Dmg)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}
}
