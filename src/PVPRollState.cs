/*
 * Performs a PVP roll by casting the general rolling skill toward vDir and staying active until
 * that skill's action reports a leave event. End stops movement and asks the PVPAutoFight to
 * search for a target again.
 */
using UnityEngine;

public class PVPRollState : RollState
{
    public PVPRollState()
    {
    }

    public override void Begin( AutoFight c )
    {
        autofight = c;
		sdGameActor ac = c.Actor;
		sdSkill sk = ac.skillTree.getSkill( HeaderProto.ESkillID.SKILL_ID_General_ROLLING );
		if ( sk == null )
			return;		
		m_state = sk.GetFirstValidAction();

		if( m_state == null )
			return;

		animState = ac.AnimController[m_state.info];

		if( ac == null ) return ;
		autofight.Actor.TargetFaceDirection = vDir;
		int gen = -1;
		bool ok = c.Actor.CastSkill( HeaderProto.ESkillID.SKILL_ID_General_ROLLING, ref gen );
		if( !ok )
		{
			Active( false, c);
		}
		else
		{
			// RollEnd removes itself on the leave event and then deactivates this state.
			m_state.StateEvent += RollEnd;
			
			ac._moveVector = vDir;
		}
    }

    public override void End( AutoFight c)
    {
        c.Actor._moveVector = Vector3.zero;

        PVPAutoFight kPVPAutoFight = (PVPAutoFight)c;
        kPVPAutoFight.ResearchTarget();
    }

    /// <summary>
    /// Nothing happens per frame here; the roll ends through RollEnd.
    /// </summary>
    public override void Update( AutoFight c)
    {
    }
    public void RollEnd(eStateEventType param)
    {
        autofight.Actor.TargetFaceDirection = vDir;
        if (param == eStateEventType.eSET_leave)
        {
            if(m_state != null)
            {
                m_state.StateEvent -= RollEnd;
            }
            Active(false, autofight );
        }
    }
}
