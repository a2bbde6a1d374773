/*
 * Performs a short sidestep for a pet. Begin decides once whether to retreat and picks a
 * direction, then Update pushes the actor along it for 0.6 seconds before deactivating the state.
 * Begin looks within 8 units for the first player or boss-class monster and reads that threat's
 * current attack target. It retreats only when that target is someone other than the pet and the
 * pet stands inside a wedge in front of the threat. The direction is perpendicular to the threat's
 * facing and flips to the other side when a raycast finds an obstacle.
 */
using static HeaderProto;
using System;
using UnityEngine;

public class PetRetreatState : BehaviourState
{
    protected float fMoveSpeed = 1f;
    protected float mRetreatStartTime;
    protected Vector3 mRetreatDirection;

    protected float enemyMoveSpeed = 1f;
    protected Vector3 enemyPosition = new Vector3(0f, 0f, 0f);
    protected Vector3 enemyDirection = new Vector3(1f, 0f, 0f);

    protected float beAttackedObjectMoveSpeed = 1f;
    protected Vector3 beAttackedObjectPosition = new Vector3(0f, 0f, 0f);
    protected Vector3 beAttackedObjectDirection = new Vector3(1f, 0f, 0f);

    /// <summary>
    /// Pet position and flat facing captured in Begin. CalcRetreatDirection casts its ray from this
    /// cached position, not from the live one.
    /// </summary>
    protected Vector3 mPosition = new Vector3(0f, 0f, 0f);
    protected Vector3 mDirection = new Vector3(1f, 0f, 0f);

    public override void Begin(AutoFight kAutoFight)
    {
        sdGameMonster monster = kAutoFight.Actor as sdGameMonster;
        if (monster == null)
        {
            // A non-monster actor returns before anything is cached or any direction is chosen.
            return;
        }

        fMoveSpeed = monster.GetMoveSpeed();
        mPosition = monster.transform.position;
        mDirection = monster.GetDirection();
        mDirection.y = 0;
        mDirection.Normalize();

        float _value = 8f;
        ActorList kMonsterList = kAutoFight.FindEnemy(_value);
        if (kMonsterList == null)
        {
            return;
        }

        sdGameActor kPvpChar = null;
        // The first qualifying actor in list order becomes the threat: either a player or a
        // monster with one of the three boss abilities.
        for(int i = 0; i < kMonsterList.Count; ++i)
        {
            sdActorInterface kActor = kMonsterList[i];
            if (kActor.actorType == ActorType.AT_Monster)
            {
                sdGameMonster gameMonster = kActor as sdGameMonster;
                HeaderProto.EMonsterAbility monsterQualityType = gameMonster.GetAbility();
                if (monsterQualityType == EMonsterAbility.MONSTER_ABILITY_boss ||
                    monsterQualityType == EMonsterAbility.MONSTER_ABILITY_boss_big ||
                    monsterQualityType == EMonsterAbility.MONSTER_ABILITY_boss_large)
                {
                    kPvpChar = kActor as sdGameActor;
                    break;
                }
            }

            if (kActor.actorType == ActorType.AT_Player)
            {
                kPvpChar = kActor as sdGameActor;
                break;
            }
        }

        if (kPvpChar == null)
        {
            return;
        }

        enemyMoveSpeed = kPvpChar.GetMoveSpeed();
        enemyPosition = kPvpChar.transform.position;
        enemyDirection = kPvpChar.GetDirection();
        enemyDirection.y = 0;
        enemyDirection.Normalize();

        sdGameActor beAttackedObject = null;
        if (kPvpChar.AutoFightSystem != null)
        {
            beAttackedObject = kPvpChar.AutoFightSystem.GetAttackTarget() as sdGameActor;
        }

        if (beAttackedObject == null)
        {
            return;
        }

        // A threat that is attacking the pet itself causes no retreat; only threats aimed at
        // another actor are dodged.
        if (beAttackedObject == monster)
        {
            return;
        }

        beAttackedObjectMoveSpeed = beAttackedObject.GetMoveSpeed();
        beAttackedObjectPosition = beAttackedObject.transform.position;
        beAttackedObjectDirection = beAttackedObject.GetDirection();
        beAttackedObjectDirection.y = 0;
        beAttackedObjectDirection.Normalize();

        bool isNeedRetreat = false;
        isNeedRetreat = EstimateIsNeedRetreat(monster, beAttackedObject, kPvpChar);
        if (isNeedRetreat == false)
        {
            this.Active(false, kAutoFight);
            return;
        }

        Vector3 moveDirection = new Vector3();
        CalcRetreatDirection(ref moveDirection, kAutoFight, enemyDirection);
        mRetreatDirection = moveDirection;
        mRetreatStartTime = Time.time;


        // After the direction and start time are stored, the queued next logic state is cleared
        // and the logic state machine is force-stopped, so nothing is queued to follow.
        kAutoFight.Actor.logicTSM.nextState = null;
        kAutoFight.Actor.logicTSM.ForceStop();
    }

    public override void End(AutoFight kAutoFight)
    {
    }

    public override void Update(AutoFight kAutoFight)
    {
        if (Active() == false)
        {
            return;
        }

        PetAutoFight petAutoFight = kAutoFight as PetAutoFight;
        if (petAutoFight == null)
        {
            return;
        }

        // The retreat lasts 0.6 s from mRetreatStartTime. Until then, the move vector is rewritten
        // every frame.
        if (Time.time - mRetreatStartTime > 0.6f)
        {
            this.Active(false, kAutoFight);
            return;
        }

        sdGameActor actor = kAutoFight.Actor;
        actor._moveVector = mRetreatDirection;
    }

    protected bool EstimateIsNeedRetreat(sdGameActor kActor, sdGameActor beAttackedObject, sdGameActor pvpChar)
    {
        Vector3 leftVector;
        Vector3 rightVector;
        Vector3 frontVector;

        Vector3 actorPosition = kActor.transform.position;
        Vector3 pvpPosition = pvpChar.transform.position;
        Vector3 beattackedObjectPosition = beAttackedObject.transform.position;
        // The wedge length is the threat-to-target distance plus 9, and each half spans 30
        // degrees. Example: a threat at the origin facing +z, with its target 3 units away, gives
        // length 12, front (0,0,12), left (-6,0,10.39) and right (6,0,10.39). A pet at (2,0,5)
        // lies in the right triangle and must retreat.
        float distance = Vector3.Distance(pvpPosition, beattackedObjectPosition) + 9.0f;
        float angle = 30.0f;

        // The wedge follows the threat's live transform rotation rather than the flattened
        // enemyDirection cached in Begin.
        Quaternion pvpQuaternion = pvpChar.transform.rotation;
        frontVector = pvpPosition + pvpQuaternion * Vector3.forward * distance;

        Quaternion leftQuaternion = Quaternion.Euler(pvpQuaternion.eulerAngles.x, pvpQuaternion.eulerAngles.y - angle, pvpQuaternion.eulerAngles.z);
        leftVector = pvpPosition + leftQuaternion * Vector3.forward * distance;

        Quaternion rightQuaternion = Quaternion.Euler(pvpQuaternion.eulerAngles.x, pvpQuaternion.eulerAngles.y + angle, pvpQuaternion.eulerAngles.z);
        rightVector = pvpPosition + rightQuaternion * Vector3.forward * distance;

        // Both triangles share the apex and the front point, so the wedge is cut by straight
        // chords rather than an arc.
        if (IsInTriangle(actorPosition, pvpPosition, leftVector, frontVector) == true || IsInTriangle(actorPosition, pvpPosition, rightVector, frontVector) == true)
        {
            return true;
        }

        return false;
    }

    protected float TriangleArea(float v0x, float v0y, float v1x, float v1y, float v2x, float v2y)
    {
        // Uses the shoelace formula, half the absolute cross product of the corners. For example,
        // (0,0), (4,0), (0,2) gives 4.
        return Mathf.Abs((v0x * v1y + v1x * v2y + v2x * v0y - v1x * v0y - v2x * v1y - v0x * v2y) / 2.0f);
    }

    protected bool IsInTriangle(Vector3 point, Vector3 v0, Vector3 v1, Vector3 v2)
    {
        float x = point.x;
        // Only the XZ plane is tested, so height is ignored.
        float y = point.z;

        float v0x = v0.x;
        float v0y = v0.z;
        float v1x = v1.x;
        float v1y = v1.z;
        float v2x = v2.x;
        float v2y = v2.z;

        float wholeArea = TriangleArea(v0x, v0y, v1x, v1y, v2x, v2y);
        float splitArea = TriangleArea(v0x, v0y, v1x, v1y, x, y) + TriangleArea(v0x, v0y, x, y, v2x, v2y) + TriangleArea(x, y, v1x, v1y, v2x, v2y);

        // The point is inside when the three sub-triangles it forms add up to the whole area. The
        // 0.01 tolerance also accepts points lying on the edges.
        if (Mathf.Abs(wholeArea - splitArea) <= 0.01f)
        {
            return true;
        }

        return false;
    }

    protected bool CalcRetreatDirection(ref Vector3 kDirection, AutoFight kAutoFight, Vector3 enemyDirection)
    {

        PetAutoFight petAutoFight = kAutoFight as PetAutoFight;
        if (petAutoFight == null)
        {
            // Returns false and leaves kDirection untouched when the owner is not a PetAutoFight.
            return false;
        }

        // Cross(up, facing) gives the threat's side direction; for example, facing +z gives +x.
        Vector3 externalDirection = Vector3.Cross(new Vector3(0.0f, 1.0f, 0.0f), enemyDirection);
        float fMoveDistance = fMoveSpeed * petAutoFight.RetreatElapseTime;
        Ray reateDirectionRay = new Ray(mPosition, externalDirection);
        // That side is kept if no collider lies within the distance the pet covers in
        // RetreatElapseTime. Otherwise the opposite side is used without a second raycast.
        if (!Physics.Raycast(reateDirectionRay, fMoveDistance))
        {
            kDirection = externalDirection;
        }
        else
        {
            kDirection = (-externalDirection);
        }

        return true;
    }
}
