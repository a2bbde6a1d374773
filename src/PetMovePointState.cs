/*
 * Moves a pet along a walk path like its base state, but stops once the pet stands behind a nearby
 * boss-ability monster or a player. Update runs in this order: the rear-area test, then arrival by
 * straight or walk distance, then waypoint consumption and steering. The rear test looks for
 * enemies within 8 units. It then checks the pet's ground position against two triangles behind
 * the chosen actor.
 */
using UnityEngine;


/**
 * 宠物移动到指定坐标,找到目标后要离开去打敌人,和MovePointState的不同在于当该宠物进入Boss身后区域时,停止前往目标
 */
public class PetMovePointState: MovePointState
{
    public PetMovePointState()
    {
        
    }

    protected bool IsInBossBackArea(AutoFight kAutoFight)
    {
        PetAutoFight petAI = kAutoFight as PetAutoFight;
        if (petAI == null)
        {
            return false;
        }

        sdGameActor actor = petAI.Actor;

        float range = 8f;
        ActorList target = kAutoFight.FindEnemy(range);
        // With no enemy list, the whole movement is deactivated, not only this test answered
        // false.
        if (target == null)
        {
            Active(false, kAutoFight);
            return false;
        }

        // In list order, the first monster with one of the three boss abilities, or the first
        // player, is taken.
        sdGameActor bossActor = null;
        for (int i = 0; i < target.Count; ++i)
        {
            sdActorInterface item = target[i];
            if (item.actorType == ActorType.AT_Monster)
            {
                sdGameMonster monster = item as sdGameMonster;
                HeaderProto.EMonsterAbility ability = monster.GetAbility();
                if (ability == HeaderProto.EMonsterAbility.MONSTER_ABILITY_boss || ability == HeaderProto.EMonsterAbility.MONSTER_ABILITY_boss_big || ability == HeaderProto.EMonsterAbility.MONSTER_ABILITY_boss_large)
                {
                    bossActor = (sdGameActor)item;
                    break;
                }
            }
            if (item.actorType == ActorType.AT_Player)
            {
                bossActor = (sdGameActor)item;
                break;
            }
        }

        if (bossActor == null)
        {
            return false;
        }

        // Each triangle joins the actor's position, a point 4 radii straight behind it, and a
        // point 4 radii out along a direction yawed 80 degrees to one side of back. With radius 1
        // all these points lie 4 units away.
        float dist = bossActor.getRadius() * 4;
        Vector3 actorPos = bossActor.transform.position;
        Vector3 attackerPos = actor.transform.position;

        Quaternion actorRot = bossActor.transform.rotation;
        Vector3 trackHead = actorPos + actorRot * Vector3.back * dist;
        Quaternion leftRot = Quaternion.Euler(actorRot.eulerAngles.x, actorRot.eulerAngles.y - 80, actorRot.eulerAngles.z);
        Vector3 trackLeft = actorPos + leftRot * Vector3.back * dist;
        Quaternion rightRot = Quaternion.Euler(actorRot.eulerAngles.x, actorRot.eulerAngles.y + 80, actorRot.eulerAngles.z);
        Vector3 trackRight = actorPos + rightRot * Vector3.back * dist;
        if (IsInTriangle(attackerPos, actorPos, trackLeft, trackHead) || IsInTriangle(attackerPos, actorPos, trackRight, trackHead))
        {
            return true;
        }

        return false;
    }

    protected float TriangleArea(float v0x, float v0y, float v1x, float v1y, float v2x, float v2y)
    {
        // This is the shoelace formula, half the absolute 2D cross product. For (0,0), (2,0),
        // (0,2) it gives |4|/2 = 2.
        return Mathf.Abs((v0x * v1y + v1x * v2y + v2x * v0y - v1x * v0y - v2x * v1y - v0x * v2y) / 2);
    }

    protected bool IsInTriangle(Vector3 point, Vector3 v0, Vector3 v1, Vector3 v2)
    {
        float px = point.x;
        float pz = point.z;
        float v0x = v0.x;
        float v0z = v0.z;
        float v1x = v1.x;
        float v1z = v1.z;
        float v2x = v2.x;
        float v2z = v2.z;

        // Only x and z are used, so height is ignored. The point is inside or on an edge when the
        // three sub-triangles it forms add up to the full area; outside, their sum is larger. The
        // 0.01 absolute tolerance absorbs float error.
        float fullArea = TriangleArea(v0x, v0z, v1x, v1z, v2x, v2z);
        float partsSumArea = TriangleArea(v0x, v0z, v1x, v1z, px, pz) + TriangleArea(v0x, v0z, px, pz, v2x, v2z) + TriangleArea(px, pz, v1x, v1z, v2x, v2z);
        if (Mathf.Abs(fullArea - partsSumArea) <= 0.01)
        {
            return true;
        }

        return false;
    }

    public override void Update(AutoFight kAutoFight)
    {
        if(Active() == false)
        {
            return;
        }
        PetAutoFight petAI = kAutoFight as PetAutoFight;
        if (petAI == null)
        {
            return;
        }

        Vector3 srcPos = kAutoFight.GetPosition();

        if (IsInBossBackArea(kAutoFight))
        {
            Active(false, kAutoFight);
            return;
        }

        if (mReachType == EReachType.RT_ByDistance)
        {
            if(Vector3.Distance(srcPos, mDstPosition) < mMinDistance)
            {
                Active(false, kAutoFight);
                return;
            }
        }
        else if(mReachType == EReachType.RT_ByWalkDistance)
        {
            Vector3 dir = mWalkPath[0] - srcPos;
            dir.y = 0;
            // Arrival by walk distance adds the stored distance for the first waypoint to the
            // horizontal gap to that waypoint.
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
            Vector3 curPos = mWalkPath[0];
            Vector3 dir = curPos - srcPos;

            bool hasReach = false;
            // The final waypoint counts as reached within one frame's travel, and intermediate
            // ones within four. For example, at speed 5 and deltaTime 0.02 these are 0.1 and 0.4
            // units.
            if (mWalkPath.Count == 1)
            {
                hasReach = Vector2.Distance(new Vector2(dir.x, dir.z), Vector2.zero) < actor.GetMoveSpeed() * Time.deltaTime;
            }
            else
            {
                hasReach = Vector2.Distance(new Vector2(dir.x, dir.z), Vector2.zero) < actor.GetMoveSpeed() * Time.deltaTime * 4;
            }
            if (hasReach)
            {
                mWalkPath.RemoveAt(0);
                if (mWalkDistance.Count > 0)
                {
                    mWalkDistance.RemoveAt(0);
                }
            }
            if (mWalkPath.Count > 0)
            {
                // Steering uses the normalized horizontal direction to the next waypoint; once the
                // path is used up, the state deactivates.
                Vector3 moveVector = mWalkPath[0] - actor.transform.position;
                moveVector.y = 0;
                moveVector.Normalize();
                actor._moveVector = moveVector;
            }
            else
            {
                Active(false, kAutoFight);
            }
        }
    }
}
