using UnityEngine;

/// <summary>
/// 关卡触发器基类: 进入/离开时把各自的参数(TriggerParam)发给对应的接收者.
/// OnceLife 的触发器在子类触发后把 live 置为 false, 之后不再触发.
/// </summary>
public class sdBaseTrigger : sdTriggerReceiver
{
	public bool OnceLife = true;
	public bool live = true;

	public sdTriggerReceiver[] enterReceivers;
	public TriggerParam[] iEnterParams;
	public sdTriggerReceiver[] leaveReceivers;
	public TriggerParam[] iLeaveParams;

	protected virtual void WhenEnterTrigger(GameObject kObject, int[] kParam)
	{
	}

	protected virtual void WhenLeaveTrigger(GameObject kObject, int[] kParam)
	{
	}

	/// <summary>
	/// A hit with kParam[3] == 0 enters the trigger, any other value leaves it.
	/// </summary>
	public override void OnTriggerHitted(GameObject kObject, int[] kParam)
	{
		if (!live)
		{
			return;
		}
		if (kParam == null || kParam.Length < 4 || kParam[3] == 0)
		{
			WhenEnterTrigger(kObject, kParam);
		}
		else
		{
			WhenLeaveTrigger(kObject, kParam);
		}
	}
}
