using UnityEngine;
using static HeaderProto;

/// <summary>
/// 技能召唤物(飞行道具等): 按召唤配置移动, 生存期结束或命中后销毁.
/// </summary>
public class sdSkillSummon : MonoBehaviour
{
	// 召唤物的唯一 id
	public int id;
	// 召唤配置
	public sdSummonAction info;
	public sdActorInterface ownerActor;

	protected float mLife = 0f;

	void Update()
	{
		if (info == null)
		{
			return;
		}
		transform.position += transform.rotation * Vector3.forward * (info.MoveSpeed * 0.001f * Time.deltaTime);
		mLife += Time.deltaTime;
		if (info.LifeTime > 0 && mLife * 1000f >= info.LifeTime)
		{
			End(SummonEndType.TimeOut);
		}
	}

	/// <summary>
	/// Returns how many actors the summon hit.
	/// </summary>
	public int OnHit(ActorList lstMonster, ESkillEffect eSkilleffect)
	{
		if (lstMonster == null)
		{
			return 0;
		}
		return lstMonster.Count;
	}

	public void End(SummonEndType type)
	{
		Destroy(gameObject);
	}

	/// <summary>
	/// The summon changes owner (e.g. reflected): turned by angle degrees and its life restarts.
	/// </summary>
	public void Rebirth(sdActorInterface newOwner, sdActorInterface oldOwner, float angle)
	{
		ownerActor = newOwner;
		transform.rotation = Quaternion.AngleAxis(angle, Vector3.up) * transform.rotation;
		mLife = 0f;
	}
}
