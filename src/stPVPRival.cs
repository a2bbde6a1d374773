/// <summary>
/// 竞技对手或排行榜上的一个角色.
/// </summary>
public class stPVPRival
{
	/// <summary>
	/// All fields start at zero or an empty name, so an unfilled entry is blank.
	/// </summary>
	public ulong m_DBID = 0;
	public string m_Name = string.Empty;
	public int m_Level = 0;
	public int m_MilitaryLevel = 0;
	public int m_Points = 0;
	public byte m_BaseJob = 0;
	public byte m_Sex = 0;
	public byte m_HairStyle = 0;
	public byte m_SkinColor = 0;
}
