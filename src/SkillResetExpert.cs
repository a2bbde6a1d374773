using System;
using System.Security;
using System.Security.Cryptography;

/// <summary>
/// Cost and refund settings for resetting skills, with the refund window and the count of refunded
/// points.
/// </summary>
[Serializable]
public class SkillResetExpert
{
	/// <summary>
	/// ID
	/// </summary>
	public int Index;
	
	/// <summary>
	/// 钻石消耗
	/// </summary>
	public int CostCash;
	 
	/// <summary>
	/// 三倍返还时间配置
	/// </summary>
	public int BackTime;

	/// <summary>
	/// 三倍时间返还加点次数配置
	/// </summary>
	public int BackCount;
}
