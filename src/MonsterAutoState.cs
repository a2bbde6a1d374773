/*
 * Monster variant of the auto-targeting loop; it acts only when the AutoFight is a
 * MonsterAutoFight, and otherwise Update and the hurt callbacks return at once. An idle monster
 * searches within EyeDistance every half second. A locked monster searches again within
 * ChaseDistance when TargetState drops the target or the target has not hurt it for more than 3
 * seconds. Damage from another group can switch the target immediately, ranked by GetBeatPriority,
 * where a numerically smaller EBeatPriority wins. AttackRecord is a small attacker-and-time pair
 * kept alongside.
 */
using UnityEngine;

public class MonsterAutoState : AutoState
{
    public override void Update(AutoFight kAutoFight)
    {
        if (Active() == false)
        {
            return;
        }

        MonsterAutoFight monsterAutoFight = kAutoFight as MonsterAutoFight;
        if (monsterAutoFight == null)
        {
            return;
        }

        mAccumResearchTime += Time.deltaTime;
        if (mTargetState.Active())
        {
            // 已经锁定目标，是否需要进行寻路
            sdActorInterface old = mTargetState.target;
            mTargetState.Update(kAutoFight);
            // Example: the monster locks at t=10 and the target never hits it, so the search
            // starts on the first frame after t=13. If the same actor is still nearest, nothing
            // changes and LastHurtedTime stays old, so the search repeats every frame until a hit
            // refreshes it.
            if (!mTargetState.Active() || Time.time - mTargetState.LastHurtedTime > 3)
            {
                // 玩家是否在OA距离以内
                sdActorInterface newOA = kAutoFight.FindNearestEnemy(monsterAutoFight.ChaseDistance, true);
                // Unlike the base class, finding nobody in ChaseDistance leaves TargetState
                // untouched.
                if (newOA != null)
                {
                    bool needChange = true;
                    if (mTargetState.Active())
                    {
                        needChange = old != newOA;
                    }

                    if (needChange)
                    {
                        mTargetState.target = newOA;
                        mTargetState.LastHurtedTime = Time.time;
                        // The new target's rank is stored so that OnHurt can later compare
                        // attackers against it.
                        mTargetState.BeatPriority = GetBeatPriority(newOA);
                        mTargetState.Active(true, kAutoFight);
                        monsterAutoFight.OnChangeTarget(old, mTargetState.target);
                    }
                }
            }
            return;
        }

        sdActorInterface enemy = null;
        if (mAccumResearchTime > 0.5f)
        {
            mAccumResearchTime = 0f;
            // 重新搜索目标
            enemy = kAutoFight.FindNearestEnemy(monsterAutoFight.EyeDistance, true);
        }

        if (enemy != null)
        {
            sdActorInterface old = null;
            // 找到目标，去打怪
            mTargetState.target = enemy;
            mTargetState.LastHurtedTime = Time.time;
            mTargetState.BeatPriority = GetBeatPriority(enemy);
            mTargetState.Active(true, kAutoFight);
            monsterAutoFight.OnChangeTarget(old, mTargetState.target);
        }
    }

    public override void OnHurt(sdActorInterface kAttacker, AutoFight kAutoFight)
    {
        MonsterAutoFight monsterAutoFight = kAutoFight as MonsterAutoFight;
        if (monsterAutoFight == null)
        {
            return;
        }

        // Self-damage and damage from the monster's own group never change targeting. kAttacker is
        // dereferenced here, so it must be non-null.
        if (kAttacker == monsterAutoFight.Monster)
        {
            return;
        }

        if (kAttacker.GetGroupID() == monsterAutoFight.Monster.GetGroupID())
        {
            return;
        }

        if (mTargetState.Active())
        {
            EBeatPriority KBeatPriority = GetBeatPriority(kAttacker);
            // A smaller enum value counts as higher priority, so an attacker ranked below the
            // current BeatPriority takes over the lock. An attacker with equal priority leaves the
            // old target in place.
            if (KBeatPriority < mTargetState.BeatPriority)
            {
                // 更换高优先级目标
                sdActorInterface old = mTargetState.target;
                mTargetState.target = kAttacker;
                mTargetState.LastHurtedTime = Time.time;
                mTargetState.BeatPriority = KBeatPriority;
                mTargetState.Active(true, kAutoFight);
                monsterAutoFight.OnChangeTarget(old, mTargetState.target);
            }
            else if (mTargetState.target == kAttacker)
            {
                // When the current target hits again, this only extends the 3-second chase window
                // that Update checks.
                mTargetState.LastHurtedTime = Time.time;
            }
        }
        else
        {
            sdActorInterface old = null;
            // 找到目标，去打怪
            mTargetState.target = kAttacker;
            mTargetState.LastHurtedTime = Time.time;
            mTargetState.BeatPriority = GetBeatPriority(kAttacker);
            mTargetState.Active(true, kAutoFight);
             
            monsterAutoFight.OnChangeTarget(old, mTargetState.target);
        }
    }

    public override void OnFriendHurt(sdActorInterface kAttacker, AutoFight kAutoFight)
    {
        MonsterAutoFight monsterAutoFight = kAutoFight as MonsterAutoFight;
        if (monsterAutoFight == null)
        {
            return;
        }

        if (kAttacker == monsterAutoFight.Monster)
        {
            return;
        }

        if (kAttacker.GetGroupID() == monsterAutoFight.Monster.GetGroupID())
        {
            return;
        }

        // While a target is locked, an ally's attacker is ignored; only an idle monster joins in.
        if (mTargetState.Active())
        {
        }
        else
        {
            sdActorInterface old = null;
            // 找到目标，去打怪
            mTargetState.target = kAttacker;
            mTargetState.LastHurtedTime = Time.time;
            mTargetState.BeatPriority = GetBeatPriority(kAttacker);
            mTargetState.Active(true, kAutoFight);

            monsterAutoFight.OnChangeTarget(old, mTargetState.target);
        }
    }

    protected EBeatPriority GetBeatPriority(sdActorInterface kAttacker)
    {
        // Players rank BP_Middle and monsters and pets report their own priority. Anything else,
        // including a monster or pet that is not an sdGameMonster, ranks BP_Unknown.
        if (kAttacker.GetActorType() == ActorType.AT_Player)
        {
            return EBeatPriority.BP_Middle;
        }
        else if (kAttacker.GetActorType() == ActorType.AT_Monster || kAttacker.GetActorType() == ActorType.AT_Pet)
        {
            sdGameMonster gameMonster = kAttacker as sdGameMonster;
            if (gameMonster == null)
            {
                return EBeatPriority.BP_Unknown;
            }

            return gameMonster.GetBeatPriority();
        }

        return EBeatPriority.BP_Unknown;
    }
}

/// <summary>
/// Holds an attacker together with a time value; it is plain data with no behaviour.
/// </summary>
public class AttackRecord
{
    public sdActorInterface mAttacker;
    public float mTime;
}
