/*
 * Passes trigger-collider enter and exit events, with the other collider's GameObject, to the base
 * trigger's handlers, but only while live is set.
 */
using UnityEngine;

/// <summary>
/// 碰撞体触发器: 角色进入/离开碰撞体时触发.
/// </summary>
public class sdPhysicsTrigger : sdBaseTrigger
{
	void OnTriggerEnter(Collider other)
	{
		if (!live)
		{
			return;
		}
		WhenEnterTrigger(other.gameObject, null);
	}

	void OnTriggerExit(Collider other)
	{
		if (!live)
		{
			return;
		}
		WhenLeaveTrigger(other.gameObject, null);
	}
}
