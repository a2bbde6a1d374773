/*
 * Chases a target that may be moving by driving an inner MovePointState toward the target's
 * position. Begin aims the inner state at the target and activates it. Each Update then does one
 * of three things: ends this state, re-aims the inner state, or advances it. Path-finding results
 * come back through OnPathFind.
 */
using System.Collections.Generic;
using UnityEngine;

/**
 * 移动到目标状态
 */
public class MoveTargetState : BehaviourState
{
    public MoveTargetState()
    {
    }

    public EReachType ReachType
    {
        get { return state.ReachType; }
        set { state.ReachType = value; }
    }

    /// <summary>
    /// This value is forwarded to the inner state, and Update also uses it as the drift threshold
    /// for re-aiming.
    /// </summary>
    public float MinDistance
    {
        get { return state.MinDistance; }
        set { state.MinDistance = value; }
    }

    /// <summary>
    /// When true, this state deactivates itself once the inner movement state has gone inactive.
    /// </summary>
    public bool AutoDeactive
    {
        get { return mAutoDeactive; }
        set { mAutoDeactive = value; }
    }

    public void ClearMainCharacterMove(AutoFight kAutoFight)
    {
        state.Active(false, kAutoFight);
    }

    // 目标
    public sdActorInterface target;

    // 自动停止
    protected bool mAutoDeactive = false;

    // 刷新目标目标
    protected float fRecalcPath = 0f;

    protected MovePointState state = new MovePointState();

    public override void Begin(AutoFight kAutoFight)
    {
        state.NotifyPathFind = OnPathFind;
        state.DstPosition = target.transform.position;
        state.Active(true, kAutoFight);
    }

    public override void End(AutoFight kAutoFight)
    {
        if (state.Active())
        {
            state.Active(false, kAutoFight);
        }
    }

    public override void Update(AutoFight kAutoFight)
    {
        if (mAutoDeactive == true && state.Active() == false)
        {
            Active(false, kAutoFight);
            return;
        }
        if (target == null)
        {
            Active(false, kAutoFight);
            return;
        }
        fRecalcPath += Time.deltaTime;
        bool shouldInit = false;
        // If the target has drifted further than MinDistance from the last destination, the state
        // re-aims at once; otherwise it re-aims after more than one second. For example, with
        // MinDistance 2, a 3-unit drift re-aims this frame, while a 1-unit drift waits for the
        // timer.
        if (Vector3.Distance(state.DstPosition, target.transform.position) > state.MinDistance)
        {
            shouldInit = true;
        }
        else
        {
            if (fRecalcPath > 1f)
	    	{
                shouldInit = true;
	    	}
        }
        if (shouldInit)
        {
            fRecalcPath = 0f;
            state.DstPosition = target.transform.position;
            state.Active(true, kAutoFight);
            // If reactivation leaves the inner state inactive, it is not updated this frame.
            if (state.Active() == false)
            {
                return;
            }
        }
        state.Update(kAutoFight);
    }

    public void Stop(AutoFight kAutoFight)
    {
        state.Active(false, kAutoFight);
        kAutoFight.Actor._moveVector = Vector3.zero;
    }

    public List<Vector3> GetCurrentPath()
    {
        return state.GetCurrentPath();
    }

    /// <summary>
    /// On failure this calls UnInject(false) on the target; any other result calls Inject(false).
    /// </summary>
    protected void OnPathFind(AutoFight kAutoFight, EPathFindType result)
    {
        if (result == EPathFindType.Failed)
        {
            if (target != null)
            {
                ((sdGameActor)target).UnInject(false);
            }
        }
        else
        {
            if (target != null)
            {
                ((sdGameActor)target).Inject(false);
            }
        }
    }
}
