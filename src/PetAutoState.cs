using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 宠物的自动状态: 记录攻击过自己的敌人, 可释放 XP 技能或取消攻击.
/// </summary>
public class PetAutoState : MonsterAutoState
{
	protected List<AttackRecord> mAttackRecord = new List<AttackRecord>();

	public override void OnHurt(sdActorInterface kAttacker, AutoFight kAutoFight)
	{
		AttackRecord record = new AttackRecord();
		record.mAttacker = kAttacker;
		record.mTime = Time.time;
		mAttackRecord.Add(record);
		base.OnHurt(kAttacker, kAutoFight);
	}

	/// <summary>
	/// Casts the XP skill now; false with iErrorCode set by the cast when it fails.
	/// </summary>
	public bool DoXPSkill(int iSkillID, AutoFight kAutoFight, ref int iErrorCode)
	{
		if (kAutoFight.Actor == null)
		{
			return false;
		}
		return kAutoFight.Actor.CastSkill(iSkillID, ref iErrorCode);
	}

	public void ClearAttackRecord()
	{
		mAttackRecord.Clear();
	}

	public void CancelAttack(AutoFight kAutoFight)
	{
		if (mTargetState.Active())
		{
			sdActorInterface old = mTargetState.target;
			mTargetState.Active(false, kAutoFight);
			mTargetState.target = null;
			kAutoFight.OnChangeTarget(old, null);
		}
		kAutoFight.StopMove();
	}
}
