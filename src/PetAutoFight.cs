/*
 * Runs automatic combat for a pet on top of MonsterAutoFight, using a PetAutoState. It stores
 * distances and retreat settings for follow, search and sight range that other code reads and
 * writes through its properties. XP skills, clearing the attack record and cancelling an attack
 * are handed to the PetAutoState, each called with this controller where needed.
 */
using UnityEngine;

public class PetAutoFight : MonsterAutoFight
{
	public bool isPVPRetreat;

	protected bool mAutoRetreat;

	protected bool mIsClearAttackRecord;

	/// <summary>
	/// Defaults are follow 3, target search 20, battle follow 8 and sight 7.
	/// </summary>
	protected float mFollowDistance = 3f;

	protected float mPetFindTargetDistance = 20f;

	protected float mBattleFollowDistance = 8f;

	protected float mEyeDistance = 7f;

	/// <summary>
	/// Retreat detection defaults are interval 2, minimum distance 2 and elapsed time 1. They are
	/// only stored here for readers elsewhere.
	/// </summary>
	protected float mRetreatDetectInterval = 2f;

	protected float mRetreatDetectMinDistance = 2f;

	protected float mRetreatElapseTime = 1f;

	protected bool mIsBeatPriorityValid = true;

	public float FollowDistance
	{
		get
		{
			return mFollowDistance;
		}
		set
		{
			mFollowDistance = value;
		}
	}

	public float PetFindTargetDistance
	{
		get
		{
			return mPetFindTargetDistance;
		}
		set
		{
			mPetFindTargetDistance = value;
		}
	}

	public float BattleFollowDistance
	{
		get
		{
			return mBattleFollowDistance;
		}
		set
		{
			mBattleFollowDistance = value;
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

	public bool AutoRetreat
	{
		get
		{
			return mAutoRetreat;
		}
		set
		{
			mAutoRetreat = value;
		}
	}

	public float RetreatDetectInterval
	{
		get
		{
			return mRetreatDetectInterval;
		}
		set
		{
			mRetreatDetectInterval = value;
		}
	}

	public float RetreatDetectMinDistance
	{
		get
		{
			return mRetreatDetectMinDistance;
		}
		set
		{
			mRetreatDetectMinDistance = value;
		}
	}

	public float RetreatElapseTime
	{
		get
		{
			return mRetreatElapseTime;
		}
		set
		{
			mRetreatElapseTime = value;
		}
	}

	protected override AutoState CreateAutoState()
	{
		return new PetAutoState();
	}

	public bool DoXPSkill(int iSkillID, ref int iErrorCode)
	{
		// The as cast yields null unless kAutoState is a PetAutoState. CreateAutoState below
		// supplies one, and each helper here depends on that.
		PetAutoState petAutoState = kAutoState as PetAutoState;
		// Returns the state's result for the skill, and the state may write an error code into
		// iErrorCode.
		return petAutoState.DoXPSkill(iSkillID, this, ref iErrorCode);
	}

	public void ClearAttackRecord()
	{
		PetAutoState petAutoState = kAutoState as PetAutoState;
		petAutoState.ClearAttackRecord();
	}

	public void CancelAttack()
	{
		PetAutoState petAutoState = kAutoState as PetAutoState;
		petAutoState.CancelAttack(this);
	}

	public bool IsBeatPriorityValid
	{
		get
		{
			return mIsBeatPriorityValid;
		}
		set
		{
			mIsBeatPriorityValid = value;
		}
	}

	public bool IsClearAttackRecord
	{
		get
		{
			return mIsClearAttackRecord;
		}
		set
		{
			mIsClearAttackRecord = value;
		}
	}
}
