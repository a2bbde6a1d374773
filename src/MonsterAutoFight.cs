
/// <summary>
/// 怪物(及宠物)的自动战斗: 视野距离内发现敌人, 追击距离内保持仇恨.
/// </summary>
public class MonsterAutoFight : AutoFight
{
	protected sdGameMonster mMonster;

	/// <summary>
	/// Defaults: enemies are noticed within 5 and kept as the target up to a chase distance of 10.
	/// </summary>
	protected float mEyeDistance = 5f;

	protected float mChaseDistance = 10f;

	public sdGameMonster Monster
	{
		get { return mMonster; }
	}

	public float EyeDistance
	{
		get { return mEyeDistance; }
		set { mEyeDistance = value; }
	}

	public float ChaseDistance
	{
		get { return mChaseDistance; }
		set { mChaseDistance = value; }
	}

	protected override AutoState CreateAutoState()
	{
		return new MonsterAutoState();
	}

	public override void SetActor(sdGameActor _gameActor)
	{
		base.SetActor(_gameActor);
		// Null when the actor is not an sdGameMonster, and Monster then returns null.
		mMonster = _gameActor as sdGameMonster;
	}
}
