using UnityEngine;

/// <summary>
/// 战斗: 按攻击模版的目标类型和作用区域在关卡里找目标, 击中的目标交给攻击回调处理
/// </summary>
public class sdBattleSystem
{
	// 返回回调算出的击中数; 区域: byShape 1 为圆形, 否则为扇形 (角度 nAoeAreaData), 半径 nAoeArea (毫米)
	public int DoSDAttack(sdActorInterface kActor, sdBaseAction info, Vector3 center, int iHitPointIndex, sdAttackCB cb, int userdata, AttackType eType)
	{
		Vector3 dir = kActor.transform.rotation * Vector3.forward;
		ActorList lstTarget = sdGameLevel.instance.actorMgr.FindActor(kActor, (HeaderProto.ESkillObjType)info.byTargetType, center, dir, info.byShape, info.nAoeAreaData, info.nAoeArea * 0.001f, true);
		if (lstTarget.Count == 0)
			return 0;
		return cb.OnHit(kActor, lstTarget, iHitPointIndex, userdata, (HeaderProto.ESkillEffect)info.bySkillEffect);
	}
}
