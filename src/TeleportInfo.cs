/*
 * Plain data for one teleport or dash: centre, move speed and time, caster, type and start time.
 */
using UnityEngine;

/// <summary>
/// 瞬移(位移)参数 (CSSC_CHAOS_TELEPORT_NTF).
/// </summary>
public class TeleportInfo
{
	public Vector3 castCenter;
	public float MoveSpeed;
	public float MoveTime;
	public bool TeleportState;
	public int PlayActionProbality;
	public int Type;
	public sdGameActor castActor;
	public long BeginTime;
}
