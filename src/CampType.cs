/// <summary>
/// 阵营 (与服务器 m_CampID 比较)
/// </summary>
public enum CampType
{
	CampType_1 = 1,
	CampType_2 = 2,
}
