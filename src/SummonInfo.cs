using UnityEngine;

/// <summary>
/// 召唤物的创建参数 (msg_CHAOS_SUMMON_BORN_NTF / sdGameActor.AddSummon).
/// </summary>
public class SummonInfo
{
	public int summonID;
	public int skillID;
	public Vector3 pos;
	public Quaternion rotate = Quaternion.identity;
	public Vector3 targetPos;
	// 飞行 / 抛物线
	public bool bFly;
	public bool bParabola;
	public sdGameActor castActor;
	// 目标角色(可为空)
	public object userdata;
}
