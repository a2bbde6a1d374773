using System;

/// <summary>
/// 技能效果表的一行: 检查自身/目标的 buff 和体型, 按万分比概率执行操作 dwOperationID.
/// </summary>
[Serializable]
public class SkillEffect
{
	public int dwID;
	public int byFlag;
	public int bySelfCheckType;
	public int dwSelfBuffID;
	public int byTgtCheckType;
	public int dwTgtBuffID;
	public int byMonsterBodyTypeFlag;
	public int dwProbability;
	public int dwOperationID;
	public int dwOperationData;
	public int dwOperationData1;
}
