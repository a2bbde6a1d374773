/*
 * Base actor state shared by every actor kind: type, group id, properties, a buff list and counted
 * debuff states. Buffs are a plain list, so adding the same template twice keeps two entries, and
 * RemoveBuff drops every entry with that template. Debuff states are reference-counted: each add
 * increments, each remove decrements and the key disappears at zero, so CheckDebuffState stays
 * true until every add has been matched. Hit effects load asynchronously; OnLoadHitEffect places
 * the instance from values packed into ResLoadParams and destroys it after its lifetime.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 所有角色(主角, 网络角色, 怪物, 宠物)的基类: 类型, 阵营, 属性, Buff 与异常状态
/// </summary>
public class sdActorInterface : sdTriggerReceiver
{
	// 属性名, 按 HeaderProto.EProperty 编号排列 (界面用 GetShowStr 取显示文字)
	public static string[] BasePropertyName = new string[]
	{
		"Str", "Int", "Dex", "Sta", "Fai",
		"MaxHP", "MaxSP", "HPTick", "SPTick", "AtkDmgMin", "AtkDmgMax", "Def",
		"IceAtt", "FireAtt", "PoisonAtt", "ThunderAtt",
		"IceDef", "FireDef", "PoisonDef", "ThunderDef",
		"Pierce", "Hit", "Dodge", "Cri", "Flex", "CriDmg", "CriDmgDef", "BodySize", "AttSize",
		"AttSpeedModPer", "MoveSpeedModPer", "PiercePer", "HitPer", "DodgePer", "CriPer", "FlexPer",
		"AttSpeed", "MoveSpeed", "MaxEP", "MaxAP", "ExpPer", "MoneyPer", "PVPROLE", "PVPPET",
		"", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "",
		"HP", "SP", "Money", "BindingBadge", "Badge",
		"MakeDmg", "MakeAtt", "MakeIce", "MakeFire", "MakePoison", "MakeThunder",
		"MakeShufu", "MakeHunshui", "MakeHunmi", "MakeDef", "HitSPTick", "CheckTime",
	};

	// 宠物培养的二级属性 (顺序同 sdPetProperty.GetPetTrainingSecondPropEProperty)
	public static string[] SecondBasePropertyName = new string[]
	{
		"Hit", "Dodge", "Cri", "Flex", "CriDmg", "CriDmgDef",
	};

	public ActorType actorType = ActorType.AT_None;
	/// <summary>
	/// IsActorEnemy compares only this value, so any two actors with the same group are allies.
	/// </summary>
	public GroupIDType groupid = GroupIDType.GIT_PlayerA;
	public sdActorProperty Property = null;

	// 身上的 Buff
	protected List<sdBuff> m_Buffs = new List<sdBuff>();
	// 异常状态计数 (ECreatureActionState)
	protected Dictionary<HeaderProto.ECreatureActionState, int> m_DebuffState = new Dictionary<HeaderProto.ECreatureActionState, int>();

	public ActorType GetActorType()
	{
		return actorType;
	}

	public GroupIDType GetGroupID()
	{
		return groupid;
	}

	public virtual void ChangeGroupID(GroupIDType id)
	{
		groupid = id;
	}

	public List<sdBuff> GetBuffs()
	{
		// Returns the live list itself, so callers that change it change this actor's buffs.
		return m_Buffs;
	}

	public virtual bool AddBuff(int templateId, int life, sdActorInterface casterActor)
	{
		// Always returns true and never merges with an existing buff of the same template.
		m_Buffs.Add(new sdBuff(templateId, life, casterActor));
		return true;
	}

	public virtual bool RemoveBuff(int id)
	{
		// True only if at least one entry was removed.
		return m_Buffs.RemoveAll(b => b.GetTemplateID() == id) > 0;
	}

	protected bool HaveBuff(int templateId)
	{
		for (int i = 0; i < m_Buffs.Count; ++i)
		{
			if (m_Buffs[i].GetTemplateID() == templateId)
				return true;
		}
		return false;
	}

	/// <summary>
	/// 技能效果的 Buff 检查: 0 不检查, 1/4 必须有该 Buff, 2/5 必须没有该 Buff
	/// </summary>
	public bool CheckBuff(int checkType, int buffID)
	{
		// Types 1 and 4 behave alike, as do 2 and 5; 0 and any other value pass. For example,
		// checkType 2 with the buff present returns false.
		switch (checkType)
		{
			case 1:
			case 4:
				return HaveBuff(buffID);
			case 2:
			case 5:
				return !HaveBuff(buffID);
			default:
				return true;
		}
	}

	public virtual void AddDebuffState(HeaderProto.ECreatureActionState eState, bool bLocal = false)
	{
		int count = 0;
		// TryGetValue leaves count at 0 for a new state, so the first add stores 1.
		m_DebuffState.TryGetValue(eState, out count);
		m_DebuffState[eState] = count + 1;
	}

	public virtual void RemoveDebuffState(HeaderProto.ECreatureActionState eState)
	{
		int count = 0;
		if (m_DebuffState.TryGetValue(eState, out count))
		{
			// Removing a state never added does nothing; a count of 1 removes the key so
			// ContainsKey turns false.
			if (count <= 1)
				m_DebuffState.Remove(eState);
			else
				m_DebuffState[eState] = count - 1;
		}
	}

	public bool CheckDebuffState(HeaderProto.ECreatureActionState eState)
	{
		return m_DebuffState.ContainsKey(eState);
	}

	#region 受击特效
	/// <summary>
	/// 受击特效: 挂在 bindNode 上(偏移 vLocalPos); bindNode 为空时 vLocalPos 是世界坐标; dummy 为 EHitDummy 挂点
	/// </summary>
	public static void AddHitEffect(string prefab, Transform bindNode, float fLife, Vector3 vLocalPos, bool bRotate, int dummy = 0)
	{
		// A null or empty prefab path loads nothing.
		if (string.IsNullOrEmpty(prefab))
			return;
		ResLoadParams param = new ResLoadParams();
		param.pos = vLocalPos;
		param.scale = Vector3.one;
		param.rot = Quaternion.identity;
		param.userdata0 = bindNode;
		// Life and the rotate flag ride in userdata1 and userdata2, which OnLoadHitEffect casts
		// back to float and bool; a different boxed type would make those casts throw.
		param.userdata1 = fLife;
		param.userdata2 = bRotate;
		param.userdata4 = dummy;
		Singleton<sdResourceMgr>.Instance.LoadResource(prefab, new ResLoadDelegate(OnLoadHitEffect), param);
	}

	public static void OnLoadHitEffect(ResLoadParams param, Object obj)
	{
		if (obj == null)
			return;
		Transform bindNode = param.userdata0 as Transform;
		GameObject effect = (GameObject)GameObject.Instantiate(obj);
		bool bRotate = (bool)param.userdata2;
		// There are three placements. Without a bind node, pos is a world position. With rotate,
		// the effect is parented and uses local position and rotation. Otherwise pos is a world
		// offset from the node without parenting, so the effect does not follow the node.
		if (bindNode == null)
		{
			effect.transform.position = param.pos;
		}
		else if (bRotate)
		{
			effect.transform.parent = bindNode;
			effect.transform.localPosition = param.pos;
			effect.transform.localRotation = param.rot;
		}
		else
		{
			effect.transform.position = bindNode.position + param.pos;
		}
		effect.transform.localScale = param.scale;
		// Destroyed fLife seconds later, whichever branch placed it.
		GameObject.Destroy(effect, (float)param.userdata1);
	}
	#endregion
}
