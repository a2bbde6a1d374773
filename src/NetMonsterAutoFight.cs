/*
 * Runs automatic combat for a networked monster. It creates a MonsterAutoState for the AutoFight
 * base and keeps the actor typed as sdNetMonster. It also stores eye and chase distances.
 */
using UnityEngine;

public class NetMonsterAutoFight : AutoFight
{
	protected sdNetMonster mMonster;

	protected float mEyeDistance;

	protected float mChaseDistance;

	protected sdBehaviourAdvancedState mBehaviourAdvancedState = new sdBehaviourAdvancedState();

	public sdNetMonster Monster
	{
		get
		{
			return mMonster;
		}
	}

	public float EyeDistance
	{
		get
		{
			return mEyeDistance;
		}
		set
		{
			mEyeDistance = value;
		}
	}

	public float ChaseDistance
	{
		get
		{
			return mChaseDistance;
		}
		set
		{
			mChaseDistance = value;
		}
	}

	protected override AutoState CreateAutoState()
	{
		return new MonsterAutoState();
	}

	public override void SetActor(sdGameActor _gameActor)
	{
		base.SetActor(_gameActor);
		// The base call runs first. The cast throws InvalidCastException unless the actor is an
		// sdNetMonster.
		mMonster = (sdNetMonster)_gameActor;
	}

	public override void Update()
	{
		base.Update();
	}
}
