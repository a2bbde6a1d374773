/*
 * Gives the main character a player auto state that can walk to a point before any fighting.
 * CreateAutoState keeps that state in mPlayerAutoState, so SetPoint and SetTarget can be called on
 * it directly. While a point notify is pending, each Update only advances the move state and calls
 * the notify with the action id once moving stops. Otherwise the base target logic runs, but only
 * when AutoCastSkill is on. ResearchTarget makes the nearest visible enemy within 10000 units the
 * target.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 主角的手指操作控制 (FingerGesturesInitializer.CharFingerControl): 自动寻路到指定点, 自动战斗时搜索目标.
/// </summary>
public class FingerControl : AutoFight
{
	/// <summary>
	/// 主角的自动状态: 除了找怪, 还能走到一个点, 到达后回调 MovePointNotify(ActionID).
	/// </summary>
	public class PlayerAutoState : AutoState
	{
		protected MovePointState mMovePointState = new MovePointState();
		protected MovePointNotify mMovePointNotify;
		protected int mActionID;

		public void SetPoint(Vector3 kPoint, AutoFight kAutoFight, MovePointNotify kNotify, int iActionID)
		{
			mMovePointNotify = kNotify;
			mActionID = iActionID;
			mMovePointState.DstPosition = kPoint;
			mMovePointState.Active(true, kAutoFight);
			// Activating the outer state here means AutoFight.Update will not activate it again
			// and run Begin a second time.
			if (!Active())
			{
				Active(true, kAutoFight);
			}
		}

		public override void Update(AutoFight kAutoFight)
		{
			if (Active() == false)
			{
				return;
			}
			if (mMovePointNotify != null)
			{
				mMovePointState.Update(kAutoFight);
				if (!mMovePointState.Active())
				{
					// 到达目标点
					MovePointNotify notify = mMovePointNotify;
					// The notify is cleared before it is called, so a notify that calls SetPoint
					// again keeps its new callback.
					mMovePointNotify = null;
					notify(mActionID);
				}
				return;
			}
			if (kAutoFight.AutoCastSkill)
			{
				base.Update(kAutoFight);
			}
		}

		public void SetTarget(sdActorInterface kTarget, AutoFight kAutoFight)
		{
			sdActorInterface old = mTargetState.target;
			mTargetState.target = kTarget;
			mTargetState.LastHurtedTime = Time.time;
			mTargetState.BeatPriority = EBeatPriority.BP_Unknown;
			// A null target deactivates the target state instead of activating it.
			mTargetState.Active(kTarget != null, kAutoFight);
			kAutoFight.OnChangeTarget(old, kTarget);
		}

		public override List<Vector3> GetMovePointPath()
		{
			return mMovePointState.GetCurrentPath();
		}
	}

	public PlayerAutoState mPlayerAutoState;

	protected override AutoState CreateAutoState()
	{
		mPlayerAutoState = new PlayerAutoState();
		return mPlayerAutoState;
	}

	/// <summary>
	/// 重新搜索最近的敌人作为目标.
	/// </summary>
	public void ResearchTarget()
	{
		sdActorInterface kTarget = FindNearestEnemy(10000f, true);
		if (kTarget != null)
		{
			mPlayerAutoState.SetTarget(kTarget, this);
		}
	}
}
