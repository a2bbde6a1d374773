/*
 * Drives an actor's automatic play, and the owning actor calls Update every frame. On the first
 * frame Update activates the AutoState (which runs its Begin) and then updates it with this object
 * as context. The constructor builds that state through CreateAutoState, so a subclass that
 * overrides it gets its own state before SetActor is called. Enemy searches go through the level's
 * actor manager around the actor's position. FindNearestEnemy picks the closest enemy by
 * straight-line distance, and OnChangeTarget turns the actor flat toward a new target.
 */
using UnityEngine;

/// <summary>
/// 角色的自动战斗(AI)控制: 持有角色和一个 AutoState, 每帧由角色调用 Update.
/// </summary>
public class AutoFight
{
	protected sdGameActor mActor;

	// 自动释放技能
	protected bool mAutoCastSkill = false;

	protected AutoState kAutoState;

	public AutoFight()
	{
		kAutoState = CreateAutoState();
	}

	public sdGameActor Actor
	{
		get { return mActor; }
	}

	public bool AutoCastSkill
	{
		get { return mAutoCastSkill; }
		set { mAutoCastSkill = value; }
	}

	protected virtual AutoState CreateAutoState()
	{
		return new AutoState();
	}

	public virtual void SetActor(sdGameActor _gameActor)
	{
		mActor = _gameActor;
	}

	public virtual void Update()
	{
		// Until SetActor has run there is no actor, so the frame does nothing.
		if (mActor == null || kAutoState == null)
		{
			return;
		}
		if (!kAutoState.Active())
		{
			kAutoState.Active(true, this);
		}
		kAutoState.Update(this);
	}

	public Vector3 GetPosition()
	{
		return mActor.transform.position;
	}

	public sdActorInterface GetAttackTarget()
	{
		return kAutoState.GetAttackTarget();
	}

	/// <summary>
	/// Enemies of the actor within fRange (the actor manager's enemy search around the actor).
	/// </summary>
	public ActorList FindEnemy(float fRange)
	{
		return FindEnemy(mActor, fRange);
	}

	static ActorList FindEnemy(sdGameActor actor, float fRange)
	{
		return sdGameLevel.instance.actorMgr.FindActor(actor, HeaderProto.ESkillObjType.SKILL_OBJ_ENEMY, actor.transform.position, Vector3.zero, 1, 0, fRange, true);
	}

	/// <summary>
	/// The nearest enemy within fRange, or null. bActiveOnly skips enemies whose object is hidden.
	/// </summary>
	public sdActorInterface FindNearestEnemy(float fRange, bool bActiveOnly)
	{
		return FindNearestEnemy(mActor, fRange, bActiveOnly);
	}

	// 同上, 以 actor 为中心(PVPAutoState 也用)
	public static sdActorInterface FindNearestEnemy(sdGameActor actor, float fRange, bool bActiveOnly)
	{
		ActorList list = FindEnemy(actor, fRange);
		if (list == null)
		{
			return null;
		}
		sdActorInterface nearest = null;
		// Starting from float.MaxValue means the first valid enemy always becomes the nearest; if
		// no enemy is valid the result stays null.
		float fMin = float.MaxValue;
		Vector3 pos = actor.transform.position;
		for (int i = 0; i < list.Count; ++i)
		{
			sdActorInterface item = list[i];
			// The actor itself is skipped in case the search returns it.
			if (item == null || item == actor)
			{
				continue;
			}
			if (bActiveOnly && !item.gameObject.activeInHierarchy)
			{
				continue;
			}
			float fDist = Vector3.Distance(pos, item.transform.position);
			if (fDist < fMin)
			{
				fMin = fDist;
				nearest = item;
			}
		}
		return nearest;
	}

	/// <summary>
	/// 目标切换: 角色转向新目标.
	/// </summary>
	public virtual void OnChangeTarget(sdActorInterface kPreviousTarget, sdActorInterface kTarget)
	{
		if (kTarget == null || mActor == null)
		{
			return;
		}
		Vector3 dir = kTarget.transform.position - mActor.transform.position;
		// The direction is flattened to the ground so the actor only turns about the vertical
		// axis; for example, a target 3 up and 4 ahead gives the direction (0,0,1).
		dir.y = 0;
		// A target within 0.01 on the ground (squared length 0.0001 or less) leaves the facing
		// unchanged, so a near-zero vector is never normalized.
		if (dir.sqrMagnitude > 0.0001f)
		{
			mActor.TargetFaceDirection = dir.normalized;
		}
	}

	public void StopMove()
	{
		if (mActor != null)
		{
			// This clears only the move vector; the auto state and its target are untouched.
			mActor._moveVector = Vector3.zero;
		}
	}
}
