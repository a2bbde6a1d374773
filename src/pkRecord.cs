using UnityEngine;

///战斗结果头记录
public class pkRecord
{
	/// <summary>
	/// Plain public fields with no checks, so m_Name stays null until assigned.
	/// </summary>
	public ulong		m_DBID;			//玩家数据库id
	public string		m_Name;			//玩家名称
	public int			m_WarType;		//挑战类型
	public int			m_WarResult;	//挑战结果
	public uint			m_WarTime;		//挑战时间
	public int			m_Rank;			//挑战时玩家排名
	public int			m_Revenge;		//报仇数量
}
