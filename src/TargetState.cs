/*
 * Auto-fight state that chases a locked target and attacks it. Each Update drops the state when
 * the target is missing, inactive or out of HP. While the flat distance exceeds AttackDistance, it
 * drives a nested MoveTargetState. Once in range, it stops the chase, turns the actor toward the
 * target and, if auto casting is on, casts SkillID.
 */
using System.Collections.Generic;
using UnityEngine;

/**
 * 锁定目标状态: 追到攻击距离内后攻击
 */
public class TargetState : BehaviourState
{
	// 普通攻击技能
	public const int NormalAttackSkillID = 1001;

	// 目标
	public sdActorInterface target;
	// 最近一次被目标攻击(或锁定)的时间
	public float LastHurtedTime = 0f;
	public EBeatPriority BeatPriority = EBeatPriority.BP_Unknown;
	// 攻击距离
	public float AttackDistance = 2f;
	// 到达攻击距离后释放的技能
	public int SkillID = NormalAttackSkillID;

	protected MoveTargetState mMoveTargetState = new MoveTargetState();

	/// <summary>
	/// A chase left active from an earlier run is switched off, so Update restarts it with the
	/// current target.
	/// </summary>
	public override void Begin(AutoFight kAutoFight)
	{
		if (mMoveTargetState.Active())
		{
			mMoveTargetState.Active(false, kAutoFight);
		}
	}

	public override void End(AutoFight kAutoFight)
	{
		if (mMoveTargetState.Active())
		{
			mMoveTargetState.Stop(kAutoFight);
		}
	}

	public override void Update(AutoFight kAutoFight)
	{
		// 目标不在了或死了(找目标时只找活的)
		sdGameActor targetActor = target as sdGameActor;
		if (target == null || !target.gameObject.activeInHierarchy || (targetActor != null && targetActor.GetCurrentHP() <= 0))
		{
			Active(false, kAutoFight);
			return;
		}
		sdGameActor actor = kAutoFight.Actor;
		Vector3 dir = target.transform.position - kAutoFight.GetPosition();
		// Height is ignored, so a target on a ledge directly above still counts as in range.
		dir.y = 0;
		if (dir.magnitude > AttackDistance)
		{
			// 追击目标
			if (mMoveTargetState.target != target || !mMoveTargetState.Active())
			{
				mMoveTargetState.target = target;
				mMoveTargetState.MinDistance = AttackDistance;
				mMoveTargetState.Active(true, kAutoFight);
			}
			mMoveTargetState.Update(kAutoFight);
			return;
		}
		if (mMoveTargetState.Active())
		{
			mMoveTargetState.Stop(kAutoFight);
		}
		// Skips normalizing a near-zero vector when the actor stands on the target, keeping the
		// last facing.
		if (dir.sqrMagnitude > 0.0001f)
		{
			actor.TargetFaceDirection = dir.normalized;
		}
		if (kAutoFight.AutoCastSkill)
		{
			int iErrorCode = 0;
			actor.CastSkill(SkillID, ref iErrorCode);
		}
	}

	public List<Vector3> GetCurrentPath()
	{
		return mMoveTargetState.GetCurrentPath();
	}
}
