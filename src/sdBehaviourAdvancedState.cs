using System.Collections.Generic;

/// <summary>
/// 高级行为状态: 持有一组行为触发器, 把行为状态事件分发给它们.
/// </summary>
public class sdBehaviourAdvancedState
{
	protected List<sdBehaviourTrigger> mBehaviourTriggerList = new List<sdBehaviourTrigger>();

	public void AddBehaviourTrigger(sdBehaviourTrigger kTrigger)
	{
		mBehaviourTriggerList.Add(kTrigger);
	}

	public void SyncUpdate(sdBehaviourStateBlock kBehaviourStateBlock)
	{
		for (int i = 0; i < mBehaviourTriggerList.Count; ++i)
		{
			mBehaviourTriggerList[i].SyncUpdate(kBehaviourStateBlock);
		}
	}
}
