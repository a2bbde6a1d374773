using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// PVP 对手(机器人)的自动状态: 锁定一个目标, 随机选择下一个技能.
/// </summary>
public class PVPAutoState : AutoState
{
	// 可随机选择的技能(普通攻击和翻滚除外)
	protected List<int> mSkillIDs = new List<int>();
	protected sdGameActor mActor;

	/// <summary>
	/// Collects the actor's skills (the ids in its skill property table) as the random pool.
	/// </summary>
	public void SetSkill(sdGameActor _gameActor)
	{
		mActor = _gameActor;
		mSkillIDs.Clear();
		sdHashtable table = _gameActor.GetSkillProperty();
		if (table != null)
		{
			for (int i = 0; i < table.Count; ++i)
			{
				int id = 0;
				if (int.TryParse(table.KeyByIndex(i), out id) && id != TargetState.NormalAttackSkillID && id != 1002)
				{
					mSkillIDs.Add(id);
				}
			}
		}
		mTargetState.SkillID = TargetState.NormalAttackSkillID;
	}

	public void RandomSkill()
	{
		if (mSkillIDs.Count == 0)
		{
			mTargetState.SkillID = TargetState.NormalAttackSkillID;
			return;
		}
		mTargetState.SkillID = mSkillIDs[Random.Range(0, mSkillIDs.Count)];
	}

	/// <summary>
	/// The nearest enemy of the actor (searched again each call); the locked target when none is found.
	/// </summary>
	public override sdActorInterface GetAttackTarget()
	{
		if (mActor != null && sdGameLevel.instance != null)
		{
			sdActorInterface nearest = AutoFight.FindNearestEnemy(mActor, 10000f, false);
			if (nearest != null)
			{
				return nearest;
			}
		}
		return base.GetAttackTarget();
	}

	public void SetTarget(sdActorInterface kTarget, AutoFight kAutoFight)
	{
		sdActorInterface old = mTargetState.target;
		mTargetState.target = kTarget;
		mTargetState.LastHurtedTime = Time.time;
		mTargetState.BeatPriority = EBeatPriority.BP_Unknown;
		mTargetState.Active(kTarget != null, kAutoFight);
		if (old != kTarget)
		{
			kAutoFight.OnChangeTarget(old, kTarget);
		}
	}

	/// <summary>
	/// Stops the chase: the target is kept, the actor stands until the next update plans again.
	/// </summary>
	public void ClearMainCharacterMove(AutoFight kAutoFight)
	{
		if (mTargetState.Active())
		{
			mTargetState.Active(true, kAutoFight);
		}
		kAutoFight.StopMove();
	}
}
