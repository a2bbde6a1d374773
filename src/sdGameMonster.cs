/*
 * Drives a monster or pet actor: Start fills in any missing animation, motion and render
 * references, and Init sets up its properties once. Each frame it then runs the state machine and
 * AI, moves the actor and turns it. Init treats the actor as a pet when PetBaseProperty is set or
 * can be found from the DBID. The pet-only queries fall back to defaults when Property is not a
 * pet property. An actor already initialized before Start is not added to the level's actor
 * manager by Start.
 */
using UnityEngine;

/// <summary>
/// 怪物/宠物: 模板ID, 出生, 主人(Master), 头顶血条, AI(mAutoFight), 宠物的 XP 技能
/// </summary>
public class sdGameMonster : sdGameActor
{
	public int templateId = 0;
	public int uniqueId = 0;
	public bool bornLive = true;		// 出生时就是活的(不播出生动作)
	public sdGameActor Master = null;	// 宠物的主人
	public sdPetProperty PetBaseProperty = null;	// 宠物的基础属性

	/// <summary>
	/// Guards Init so it runs only once; ResetHasInit clears it so the next Init, or Start, runs
	/// again.
	/// </summary>
	protected bool m_bInitialized = false;
	/// <summary>
	/// The buff last added by AddtionHpBuffID, kept so the next call can remove it first; 0 means
	/// none.
	/// </summary>
	protected int m_AddtionHpBuffID = 0;

	public bool Initialized
	{
		get { return m_bInitialized; }
	}

	protected virtual void Start()
	{
		if (mAnimController == null)
			mAnimController = gameObject.GetComponentInChildren<Animation>();
		if (mMotionController == null)
			mMotionController = gameObject.GetComponent<CharacterController>();
		if (renderNode == null)
		{
			Transform t = transform.FindChild("@RenderNode");
			// Falls back to the actor's own object when there is no @RenderNode child.
			renderNode = t != null ? t.gameObject : gameObject;
		}
		// 关卡场景里摆放的怪物: 初始化并登记到关卡的角色里
		if (!m_bInitialized)
		{
			Init(0);
			if (sdGameLevel.instance != null)
				sdGameLevel.instance.actorMgr.AddActor(this);
		}
	}

	protected virtual void Update()
	{
		logicTSM.Update();
		// AI 每帧更新, 按它给的移动方向走
		if (mAutoFight != null)
			mAutoFight.Update();
		if (_moveVector != Vector3.zero)
			mMotionController.Move(_moveVector * GetMoveSpeed() * Time.deltaTime);
		if (CommonHPBar != null)
			CommonHPBar.transform.localPosition = new Vector3(0, getHeight(), 0);
		// Turns only while the facings differ by more than 0.01 in length. Each frame it covers
		// deltaTime×10 of the gap, about a sixth at 60 frames per second, then renormalizes.
		if ((TargetFaceDirection - mFaceDirection).sqrMagnitude > 0.0001f)
		{
			mFaceDirection = Vector3.Lerp(mFaceDirection, TargetFaceDirection, Time.deltaTime * 10.0f).normalized;
			transform.rotation = Quaternion.FromToRotation(Vector3.forward, mFaceDirection);
		}
	}

	/// <summary>
	/// 初始化: 宠物取 PetBaseProperty(没给时按 DBID 取自己的战魂), 怪物取怪物表的模板, 满血满蓝
	/// </summary>
	public void Init(int skillTreeID)
	{
		if (m_bInitialized)
			return;
		// A pet given only a DBID looks up its own pet info; once found, the DBID is taken from
		// that property.
		if (PetBaseProperty == null && mDBID != 0)
			PetBaseProperty = Singleton<sdNewPetMgr>.Instance.GetPetInfo(mDBID);
		if (PetBaseProperty != null)
		{
			actorType = ActorType.AT_Pet;
			Property = PetBaseProperty.Clone();
			mDBID = PetBaseProperty.DBID;
			Name = PetBaseProperty.Name;
		}
		else
		{
			actorType = ActorType.AT_Monster;
			// 怪物的属性取怪物表(monster)里它的模板
			sdMonsterProperty template = sdConfDataMgr.Instance().MonsterProperty[templateId] as sdMonsterProperty;
			// A monster keeps any Property set before Init; otherwise it clones its template, or
			// gets default properties when templateId has no template.
			if (Property == null)
				Property = template != null ? template.Clone() : new sdActorProperty();
		}
		// HP is filled only when MaxHP is positive, while SP is always set to MaxSP.
		if (Property.MaxHP > 0)
			Property.HP = Property.MaxHP;
		Property.SP = Property.MaxSP;
		if (!bornLive && mAnimController != null && mAnimController["born01"] != null)
			mAnimController.Play("born01");
		CreateSummon_SkillEffectTable();
		CreateSkillTree(0);	// 通用技能: 普通攻击(AI 追上目标后释放), 翻滚
		// 怪物头顶血条(宠物的血条由创建它的消息按敌我设置)
		if (actorType == ActorType.AT_Monster)
			ActiveCommonHPBar(true, Color.red, false, true, false, false, false, false, FrameType.First);
		m_bInitialized = true;
	}

	public void ResetHasInit()
	{
		m_bInitialized = false;
	}

	public HeaderProto.EMonsterAbility GetAbility()
	{
		// Non-pet actors report normal ability, as GetBeatPriority reports middle priority.
		sdPetProperty pet = Property as sdPetProperty;
		if (pet != null)
			return (HeaderProto.EMonsterAbility)pet.Ability;
		return HeaderProto.EMonsterAbility.MONSTER_ABILITY_normal;
	}

	/// <summary>
	/// 被攻击的优先级 (宠物表 BeatPriority)
	/// </summary>
	public EBeatPriority GetBeatPriority()
	{
		sdPetProperty pet = Property as sdPetProperty;
		if (pet != null)
			return (EBeatPriority)pet.BeatPriority;
		return EBeatPriority.BP_Middle;
	}

	#region Buff
	public void ClearBuff(bool bAll)
	{
		// True clears every buff and debuff state; false leaves the choice to
		// ClearNotDeathHoldBuffer.
		if (bAll)
		{
			m_Buffs.Clear();
			m_DebuffState.Clear();
		}
		else
		{
			ClearNotDeathHoldBuffer();
		}
	}

	public void RemoveAllBuff()
	{
		ClearBuff(true);
	}

	/// <summary>
	/// 重新计算 PVP 中宠物的体力上限 Buff (属性 PVPPET)
	/// </summary>
	public void AddtionHpBuffID()
	{
		// Removing the previous ID first keeps repeated calls from stacking; a PVPPET of 0, or no
		// Property, leaves no buff.
		if (m_AddtionHpBuffID > 0)
			RemoveBuff(m_AddtionHpBuffID);
		m_AddtionHpBuffID = Property != null ? Property.PVPPET : 0;
		if (m_AddtionHpBuffID > 0)
			AddBuff(m_AddtionHpBuffID, 0, this);
	}
	#endregion

	/// <summary>
	/// 宠物的 XP 技能 (第5个技能)
	/// </summary>
	public bool DoXPSkill(ref int iErrorCode)
	{
		sdPetProperty pet = Property as sdPetProperty;
		PetAutoFight petAutoFight = mAutoFight as PetAutoFight;
		// Error code 1 means this actor is not a pet or its AI is not a PetAutoFight; otherwise
		// the AI call sets the code and result.
		if (pet == null || petAutoFight == null)
		{
			iErrorCode = 1;
			return false;
		}
		return petAutoFight.DoXPSkill(pet.SkillInfo4_SkillID, ref iErrorCode);
	}

	#region 血条
	public void ActiveHPUI()
	{
		ShowHPBar(true);
	}

	public void DeactiveHPUI()
	{
		ShowHPBar(false);
	}
	#endregion

	protected override void OnDead()
	{
		// Base death handling runs first, then the death01 clip if it exists.
		base.OnDead();
		if (mAnimController != null && mAnimController["death01"] != null)
			mAnimController.Play("death01");
	}
}
