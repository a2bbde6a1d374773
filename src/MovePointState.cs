/*
 * Moves an actor straight toward DstPosition. Begin plans a one-point path, and each Update steers
 * the actor at the head of the path until the reach test passes or the path runs out, then
 * deactivates the state. NotifyPathFind reports whether planning worked, and End clears the path
 * and zeroes the actor's move vector.
 */
using System.Collections.Generic;
using UnityEngine;

/**
 * 移动到指定坐标状态
 */
public class MovePointState : BehaviourState
{
	// 目标点
	protected Vector3 mDstPosition = Vector3.zero;
	// 到达判定距离
	protected float mMinDistance = 0.5f;
	protected EReachType mReachType = EReachType.RT_ByDistance;
	// 路径点, 以及每个路径点到终点的剩余路程
	protected List<Vector3> mWalkPath = new List<Vector3>();
	/// <summary>
	/// Entry i holds the distance left after point i; the only point here is the goal, so its entry
	/// is 0.
	/// </summary>
	protected List<float> mWalkDistance = new List<float>();

	public NotifyPathFindDelegate NotifyPathFind;

	public Vector3 DstPosition
	{
		get { return mDstPosition; }
		set { mDstPosition = value; }
	}

	public float MinDistance
	{
		get { return mMinDistance; }
		set { mMinDistance = value; }
	}

	public EReachType ReachType
	{
		get { return mReachType; }
		set { mReachType = value; }
	}

	public List<Vector3> GetCurrentPath()
	{
		return mWalkPath;
	}

	/// <summary>
	/// Plans a straight path to DstPosition (no navigation mesh in this client) and reports it.
	/// </summary>
	public override void Begin(AutoFight kAutoFight)
	{
		mWalkPath.Clear();
		mWalkDistance.Clear();
		Vector3 srcPos = kAutoFight.GetPosition();
		Vector3 dir = mDstPosition - srcPos;
		dir.y = 0;
		// A goal within 0.01 horizontally counts as a failed plan: the state reports Failed and
		// deactivates without moving.
		if (dir.magnitude < 0.01f)
		{
			if (NotifyPathFind != null)
				NotifyPathFind(kAutoFight, EPathFindType.Failed);
			Active(false, kAutoFight);
			return;
		}
		mWalkPath.Add(mDstPosition);
		mWalkDistance.Add(0f);
		if (NotifyPathFind != null)
			NotifyPathFind(kAutoFight, EPathFindType.OK);
	}

	public override void End(AutoFight kAutoFight)
	{
		mWalkPath.Clear();
		mWalkDistance.Clear();
		if (kAutoFight.Actor != null)
			kAutoFight.Actor._moveVector = Vector3.zero;
	}

	public override void Update(AutoFight kAutoFight)
	{
		if (Active() == false)
		{
			return;
		}
		Vector3 srcPos = kAutoFight.GetPosition();
		if (mReachType == EReachType.RT_ByDistance)
		{
			if (Vector3.Distance(srcPos, mDstPosition) < mMinDistance)
			{
				Active(false, kAutoFight);
				return;
			}
		}
		else if (mReachType == EReachType.RT_ByWalkDistance && mWalkPath.Count > 0)
		{
			Vector3 dir = mWalkPath[0] - srcPos;
			dir.y = 0;
			// Walk distance is the distance remaining after the head point plus the horizontal
			// distance to it; unlike RT_ByDistance, height is ignored.
			if (mWalkDistance[0] + dir.magnitude < mMinDistance)
			{
				Active(false, kAutoFight);
				return;
			}
		}

		sdGameActor actor = kAutoFight.Actor;
		if (mWalkPath.Count > 0)
		{
			// 检测是否到达小航点
			Vector3 dir = mWalkPath[0] - srcPos;
			float step = actor.GetMoveSpeed() * Time.deltaTime;
			// Intermediate points are passed within four frame-steps and the last point within
			// one. For example, speed 5 at 0.02 s gives a step of 0.1, or 0.4 for a middle point.
			if (mWalkPath.Count > 1)
				step *= 4;
			if (new Vector2(dir.x, dir.z).magnitude < step)
			{
				mWalkPath.RemoveAt(0);
				if (mWalkDistance.Count > 0)
					mWalkDistance.RemoveAt(0);
			}
			if (mWalkPath.Count > 0)
			{
				Vector3 moveVector = mWalkPath[0] - actor.transform.position;
				moveVector.y = 0;
				moveVector.Normalize();
				actor._moveVector = moveVector;
				return;
			}
		}
		Active(false, kAutoFight);
	}
}
