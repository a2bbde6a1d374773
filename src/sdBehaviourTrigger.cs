/*
 * Base for behaviour triggers: mBTUType decides whether a trigger acts on entering, on leaving or
 * on both, and subclasses override SyncUpdate to examine each event block and call the notify
 * delegates.
 */
using System;

/// <summary>
/// 行为触发器基类: 每个行为状态事件经 SyncUpdate 检查, 满足条件时通知进入/离开.
/// </summary>
public class sdBehaviourTrigger : ICloneable
{
	protected EBehaviourTriggerType mBTType = EBehaviourTriggerType.enBTT_Unknown;
	protected EBehaviourTriggerUsageType mBTUType = EBehaviourTriggerUsageType.enBTUT_None;
	protected bool mIsTriggered = false;

	public NotifyEnterTriggerDelegate NotifyEnterTrigger;
	public NotifyLeaveTriggerDelegate NotifyLeaveTrigger;

	public bool IsEnterTrigger
	{
		get { return mBTUType == EBehaviourTriggerUsageType.enBTUT_Enter || mBTUType == EBehaviourTriggerUsageType.enBTUT_Both; }
	}

	public bool IsLeaveTrigger
	{
		get { return mBTUType == EBehaviourTriggerUsageType.enBTUT_Leave || mBTUType == EBehaviourTriggerUsageType.enBTUT_Both; }
	}

	/// <summary>
	/// Copies only the two type fields, so a clone starts with mIsTriggered false and with no
	/// notify delegates attached.
	/// </summary>
	public virtual object Clone()
	{
		sdBehaviourTrigger kTrigger = new sdBehaviourTrigger();
		kTrigger.mBTType = mBTType;
		kTrigger.mBTUType = mBTUType;
		return kTrigger;
	}

	public virtual void SyncUpdate(sdBehaviourStateBlock kBehaviourStateBlock)
	{
	}
}
