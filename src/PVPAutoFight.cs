/*
 * Runs automatic combat in PVP with automatic skill casting turned on. Skill choice, target search
 * and path clearing are all passed to the PVPAutoState it creates.
 */
using UnityEngine;

public class PVPAutoFight : AutoFight
{
	protected PVPAutoState mPVPAutoState;

	protected sdActorInterface mTarget;

	public sdActorInterface Target
	{
		get
		{
			return mTarget;
		}
		set
		{
			mTarget = value;
		}
	}

	public PVPAutoFight()
	{
		base.AutoCastSkill = true;
	}

	protected override AutoState CreateAutoState()
	{
		mPVPAutoState = new PVPAutoState();
		return mPVPAutoState;
	}

	public override void SetActor(sdGameActor _gameActor)
	{
		base.SetActor(_gameActor);
		// mPVPAutoState is only assigned in CreateAutoState, so that must have run before this
		// call.
		mPVPAutoState.SetSkill(_gameActor);
	}

	public void RandomSkill()
	{
		mPVPAutoState.RandomSkill();
	}

	public void ResearchTarget()
	{
		sdActorInterface attackTarget = mPVPAutoState.GetAttackTarget();
		// If no attack target is found, the current target stays unchanged.
		if (attackTarget != null)
		{
			mPVPAutoState.SetTarget(attackTarget, this);
		}
	}

	public void StopMove_ClearPath()
	{
		// Movement stops first, and then the state clears the main character's move.
		StopMove();
		mPVPAutoState.ClearMainCharacterMove(this);
	}
}
