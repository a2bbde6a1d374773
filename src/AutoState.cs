/*
 * Drives an AutoFight owner's targeting through one shared TargetState. While a target is locked,
 * Update keeps it current; otherwise it searches for the nearest enemy within 10000 units at most
 * once every half second. Each lock or release calls kAutoFight.OnChangeTarget with the previous
 * and the new target, so a release passes null as the new one. Other code reads the result through
 * GetAttackTarget and GetCurrentPath and reports damage back through OnHurt.
 */
using System.Collections.Generic;
using UnityEngine;

public class AutoState : BehaviourState
{
    /// <summary>
    /// Seconds since the last search. It resets only when a search runs, so with deltaTime 0.2 the
    /// search fires on the third idle frame (0.6 &gt; 0.5).
    /// </summary>
    protected float mAccumResearchTime = 0f;
    protected float rollCDTime = 6.0f;

    protected TargetState mTargetState = new TargetState();

    public override void Update(AutoFight kAutoFight)
    {
        if (Active() == false)
        {
            return;
        }

        mAccumResearchTime += Time.deltaTime;
        if (mTargetState.Active())
        {
            // 已经锁定目标，是否需要进行寻路
            sdActorInterface old = mTargetState.target;
            // Update runs before the check below so TargetState can drop the target itself. Once
            // it is inactive, a replacement is chosen at once instead of waiting for the
            // half-second timer.
            mTargetState.Update(kAutoFight);
            if (!mTargetState.Active())
            {
                sdActorInterface newTarget = kAutoFight.FindNearestEnemy(10000, true);
                if (newTarget != null)
                {
                    bool needChange = true;

                    if (mTargetState.Active())
                    {
                        needChange = old != newTarget;
                    }
                    if (needChange)
                    {
                        mTargetState.target = newTarget;
                        mTargetState.LastHurtedTime = Time.time;
                        mTargetState.BeatPriority = EBeatPriority.BP_Unknown;
                        mTargetState.Active(true, kAutoFight);

                        kAutoFight.OnChangeTarget(old, mTargetState.target);
                    }
                }else{
                    // No enemy is left in range, so the lock is cleared and OnChangeTarget reports
                    // the old target with a null new one.
                    mTargetState.target = null;
                    mTargetState.LastHurtedTime = 0;
                    mTargetState.BeatPriority = EBeatPriority.BP_Unknown;
                    mTargetState.Active(false, kAutoFight);
                    kAutoFight.OnChangeTarget(old, mTargetState.target);
                }
            }
            // The early return keeps the idle search below from running while a target is locked.
            return;
        }

        sdActorInterface enemy = null;
        if (mAccumResearchTime > 0.5f)
        {
            mAccumResearchTime = 0f;
            // 重新搜索目标
            enemy = kAutoFight.FindNearestEnemy(10000f, true);
        }

        if (enemy != null)
        {
            // 找到目标，去打怪
            sdActorInterface old = null;
            mTargetState.target = enemy;
            mTargetState.LastHurtedTime = Time.time;
            mTargetState.BeatPriority = EBeatPriority.BP_Unknown;
            mTargetState.Active(true, kAutoFight);
            kAutoFight.OnChangeTarget(old, mTargetState.target);
        }
    }

    public virtual sdActorInterface GetAttackTarget()
    {
        if (mTargetState.Active())
        {
            return mTargetState.target;
        }
        return null;
    }

    public virtual void OnHurt(sdActorInterface kAttacker, AutoFight kAutoFight)
    {
        // Only damage from the locked target refreshes LastHurtedTime. Hits from any other
        // attacker leave targeting unchanged here.
        if (mTargetState.Active() && mTargetState.target == kAttacker)
        {
            mTargetState.LastHurtedTime = Time.time;
        }
    }

    public virtual void OnFriendHurt(sdActorInterface kAttacker, AutoFight kAutoFight)
    {
    }

    public List<Vector3> GetCurrentPath()
    {
        return mTargetState.GetCurrentPath();
    }

    public virtual List<Vector3> GetMovePointPath()
    {
        // Returns a new empty list on each call. Subclasses can override it to supply waypoints.
        return new List<Vector3>();
    }
}
