/*
 * Keeps the actors and triggers of a level and answers lookups over them. Single lookups scan the
 * list in order and return the first match or null. FindActor filters by skill target type,
 * optional liveness, a flat distance limit and, for non-circular shapes, a cone half-angle check,
 * and builds a new list on each call. An enemy is defined only as an actor with a different group
 * id.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 关卡中的角色与触发器管理: 登记/移除, 按 DBID/ID 查找, 按技能目标类型和范围查找
/// </summary>
public class sdActorManager
{
	protected ActorList m_Actors = new ActorList();
	protected List<sdPhysicsTrigger> m_Triggers = new List<sdPhysicsTrigger>();

	/// <summary>
	/// 不同阵营即为敌人
	/// </summary>
	public static bool IsActorEnemy(sdActorInterface kActor0, sdActorInterface kActor1)
	{
		// Null on either side counts as not an enemy, so IsTargetType treats a null caster as
		// friendly to every target.
		if (kActor0 == null || kActor1 == null)
			return false;
		return kActor0.GetGroupID() != kActor1.GetGroupID();
	}

	public void AddActor(sdActorInterface kActor)
	{
		if (kActor != null)
			m_Actors.Add(kActor);
	}

	public void RemoveActor(sdActorInterface kActor)
	{
		m_Actors.Remove(kActor);
	}

	public void RemoveTrigger(sdPhysicsTrigger kTrigger)
	{
		m_Triggers.Remove(kTrigger);
	}

	public sdGameActor FindActorbyDBID(ulong dbid)
	{
		for (int i = 0; i < m_Actors.Count; ++i)
		{
			sdGameActor actor = m_Actors[i] as sdGameActor;
			if (actor != null && actor.DBID == dbid)
				return actor;
		}
		return null;
	}

	public sdNetMonster FindMonsterById(int uniqueId)
	{
		for (int i = 0; i < m_Actors.Count; ++i)
		{
			sdNetMonster monster = m_Actors[i] as sdNetMonster;
			if (monster != null && monster.uniqueId == uniqueId)
				return monster;
		}
		return null;
	}

	/// <summary>
	/// 查找技能目标: eType 目标类型, iShape 1 为圆形范围否则为扇形(iAngle 度, 朝向 dir), bAlive 只要活的
	/// </summary>
	public ActorList FindActor(sdActorInterface kActor, HeaderProto.ESkillObjType eType, Vector3 center, Vector3 dir, int iShape, int iAngle, float fRange, bool bAlive)
	{
		ActorList result = new ActorList();
		for (int i = 0; i < m_Actors.Count; ++i)
		{
			sdActorInterface target = m_Actors[i];
			if (target == null || !IsTargetType(kActor, target, eType))
				continue;
			if (bAlive)
			{
				sdGameActor gameActor = target as sdGameActor;
				if (gameActor != null && gameActor.GetCurrentHP() <= 0)
					continue;
			}
			Vector3 offset = target.transform.position - center;
			offset.y = 0;
			// Range is measured on the ground plane because y was zeroed; for example, offset (3,
			// 5, 4) has a flat length of 5.
			if (offset.magnitude > fRange)
				continue;
			// The cone uses half the angle, so iAngle 90 keeps targets within 45 degrees of dir. A
			// zero dir or a target exactly at the centre skips the angle check.
			if (iShape != 1 && dir.sqrMagnitude > 0 && offset.sqrMagnitude > 0 && Vector3.Angle(dir, offset) > iAngle * 0.5f)
				continue;
			result.Add(target);
		}
		return result;
	}

	static bool IsTargetType(sdActorInterface kActor, sdActorInterface target, HeaderProto.ESkillObjType eType)
	{
		bool bSelf = target == kActor;
		bool bFriend = !IsActorEnemy(kActor, target);
		// A master exists only when the caster is a sdGameMonster; otherwise the MASTER types
		// match nothing beyond self where self is allowed.
		sdGameMonster monster = kActor as sdGameMonster;
		sdActorInterface master = monster != null ? monster.Master : null;
		switch (eType)
		{
			case HeaderProto.ESkillObjType.SKILL_OBJ_SELF:
				return bSelf;
			case HeaderProto.ESkillObjType.SKILL_OBJ_TEAM:
			case HeaderProto.ESkillObjType.SKILL_OBJ_FRIENDLY:
				return bFriend;
			case HeaderProto.ESkillObjType.SKILL_OBJ_TEAM_EXCLOUD_SELF:
			case HeaderProto.ESkillObjType.SKILL_OBJ_FRIENDLY_EXCLOUD_SELF:
				return bFriend && !bSelf;
			case HeaderProto.ESkillObjType.SKILL_OBJ_FRIENDLY_ROLE:
				return bFriend && target.GetActorType() == ActorType.AT_Player;
			case HeaderProto.ESkillObjType.SKILL_OBJ_ENEMY:
				return !bFriend;
			case HeaderProto.ESkillObjType.SKILL_OBJ_ALL:
				return true;
			case HeaderProto.ESkillObjType.SKILL_OBJ_ALL_EXCLOUD_SELF:
				return !bSelf;
			case HeaderProto.ESkillObjType.SKILL_OBJ_MASTER_SELF:
				return bSelf || target == master;
			case HeaderProto.ESkillObjType.SKILL_OBJ_MASTER:
				return target == master;
			case HeaderProto.ESkillObjType.SKILL_OBJ_PET_SELF:
				// Matches the caster and any monster whose Master is the caster.
				return bSelf || (target is sdGameMonster && ((sdGameMonster)target).Master == kActor);
			// Unlisted target types select nobody.
			default:
				return false;
		}
	}
}
