/*
 * Reacts to target-change events from a behaviour state block by firing the trigger's enter and
 * leave notifications in one update, while the trigger flag always ends cleared.
 */
using UnityEngine;

public class sdChangeTargetBehaviourTrigger : sdBehaviourTrigger
{
    public sdChangeTargetBehaviourTrigger()
    {
        mBTType = EBehaviourTriggerType.enBTT_ChangeTarget;
    }

    public override object Clone()
    {
        // Only mBTUType is copied; mBTType is set again by the constructor.
        return new sdChangeTargetBehaviourTrigger() {mBTUType = this.mBTUType};
    }

    public override void SyncUpdate(sdBehaviourStateBlock kBehaviourStateBlock)
    {
        // Only target events are handled, and nothing happens unless the target differs from the
        // previous one.
        if(kBehaviourStateBlock.BehaviourStateEventType != EBehaviourStateEventType.enBSET_Target)
        {
            return;
        }

        if(kBehaviourStateBlock.PreviousTarget != kBehaviourStateBlock.Target)
        {
            if(!mIsTriggered)
            {
                mIsTriggered = true;
                if(IsEnterTrigger)
                {
                    if(NotifyEnterTrigger != null)
                    {
                        if(!BundleGlobal.IsMobile())
                        {
                        }

                        NotifyEnterTrigger(this);
                    }
                }      
            }

            // This branch always runs after the one above, so each target change gives enter and
            // then leave.
            if(mIsTriggered)
            {
                mIsTriggered = false;
                if(IsLeaveTrigger)
                {
                    if(NotifyLeaveTrigger != null)
                    {
                        if(!BundleGlobal.IsMobile())
                        {
                        }

                        NotifyLeaveTrigger(this);
                    }
                }
            }
        }
    }
}
