/*
 * Performs a roll by casting skill 0x3ea toward vDir and stays active until that skill's action
 * raises its leave event. vDir must be set before Begin, which faces and moves the actor along it.
 * RollEnd, subscribed to the action's StateEvent, deactivates the state, and End stops the
 * movement.
 */
using UnityEngine;

public class RollState : BehaviourState
{
    public AnimationState animState;
    public AutoFight autofight;
    protected sdBaseState m_state;
    public Vector3 vDir = Vector3.zero;

    public bool CanRoll()
    {
        if (this.m_state == null)
        {
            return true;
        }
        if (this.m_state.aniState == null)
        {
            return true;
        }
        // Mid-roll, another roll is allowed only after 70% of the action's animation: 0.75 returns
        // true and 0.5 returns false.
        return (this.m_state.aniState.normalizedTime > 0.7f);
    }

    public override void Begin(AutoFight c)
    {
        this.autofight = c;
        sdGameActor actor = c.Actor;
        sdSkill skill = actor.skillTree.getSkill(0x3ea);
        if (skill == null)
        {
            return;
        }
        this.m_state = skill.GetFirstValidAction();
        if (this.m_state == null)
        {
            // A missing skill or action returns without casting and without deactivating the
            // state.
            return;
        }
        this.animState = actor.AnimController[this.m_state.info];
        if (actor != null)
        {
            c.Actor.TargetFaceDirection = this.vDir;
            int errorId = -1;
            // CastSkill fills errorId, which is used only on failure to build the Error_{id} text
            // key.
            bool flag = c.Actor.CastSkill(0x3ea, ref errorId);
            if (flag)
            {
                this.m_state.StateEvent += new sdBaseState.OnStateEvent(this.RollEnd);
                actor._moveVector = this.vDir;
            }
            else
            {
                base.Active(false, c);
                // The error tip is shown only for the main character and only when needSkillError
                // is set. SetRollMsgTip may rewrite the key before the localised text is looked
                // up.
                if ((c.Actor == Singleton<sdGlobalDatabase>.Instance.mainChar) && Singleton<sdGlobalDatabase>.Instance.needSkillError)
                {
                    string text = string.Format("Error_{0}", errorId);
                    Singleton<sdTeamMgr>.Instance.SetRollMsgTip(errorId, c.Actor.DBID, ref text);
                    Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr(text), Color.yellow, 0, false);
                }
            }
        }
    }

    public override void End(AutoFight c)
    {
        c.Actor._moveVector = Vector3.zero;
        if (c.Actor == Singleton<sdGlobalDatabase>.Instance.mainChar)
        {
            // The main character's AutoFight must be a FingerControl here, otherwise this cast
            // throws.
            FingerControl control = (FingerControl)c;
            control.ResearchTarget();
            c.Actor.isAutoReleasedRollSkill = false;
        }
    }

    public void RollEnd(eStateEventType param)
    {
        this.autofight.Actor.TargetFaceDirection = this.vDir;
        if (param == eStateEventType.eSET_leave)
        {
            if (this.m_state != null)
            {
                // Removing a new delegate for the same method and instance unsubscribes the
                // handler added in Begin.
                this.m_state.StateEvent -= new sdBaseState.OnStateEvent(this.RollEnd);
            }
            base.Active(false, this.autofight);
        }
    }

    /// <summary>
    /// Left empty because the roll is ended by RollEnd, not by per-frame updates.
    /// </summary>
    public override void Update(AutoFight c)
    {
    }
}
