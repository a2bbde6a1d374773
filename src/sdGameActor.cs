/*
 * Base for in-game actors. It holds identity and appearance, reads name, level, HP and SP through
 * Property when one exists, and keeps facing, skills, summons and the overhead bar.
 * CreateSkillTree builds one sdSkill with a single action per active skill. CastSkill enters a
 * skill only while none is running, and LogicStateMachine.Update ends it once its state is over.
 * HP changes all pass through SetCurrentHP, which clamps the value and raises NotifyKilled when HP
 * drops to zero.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 游戏中的角色: 名字/等级/外观, HP/SP, 朝向与移动, 动作同步, 召唤物, 宠物(Retainer), 头顶血条
/// </summary>
public class sdGameActor : sdActorInterface
{
	/// <summary>
	/// 技能树: 技能ID -> sdSkill
	/// </summary>
	public class SkillTree
	{
		/// <summary>
		/// Keyed by skill template id; getSkill returns null for an id that is not present.
		/// </summary>
		public Hashtable skills = new Hashtable();

		public sdSkill getSkill(int id)
		{
			return skills[id] as sdSkill;
		}

		public sdSkill getSkill(HeaderProto.ESkillID id)
		{
			return getSkill((int)id);
		}
	}

	/// <summary>
	/// 逻辑状态机: 当前技能, 它正在执行的动作状态, 和下一个状态
	/// </summary>
	public class LogicStateMachine
	{
		public sdSkill _currentSkill = null;
		public sdBaseState _currentState = null;
		public sdBaseState nextState = null;

		// 释放技能: 进入它第一个可用的动作
		public void EnterSkill(sdSkill skill, sdGameActor actor)
		{
			_currentSkill = skill;
			// Only the first valid action is entered; if a skill has none, _currentSkill stays set
			// with no state and the next Update stops it.
			_currentState = skill.GetFirstValidAction();
			if (_currentState != null)
				_currentState.Enter(actor);
		}

		// 每帧: 动作播完就离开, 技能结束
		public void Update()
		{
			if (_currentSkill != null && (_currentState == null || _currentState.IsOver()))
				ForceStop();
		}

		public void ForceStop()
		{
			// The fields are cleared before Leave runs, so anything Leave triggers already sees
			// the machine idle.
			sdBaseState state = _currentState;
			_currentSkill = null;
			_currentState = null;
			nextState = null;
			if (state != null)
				state.Leave();
		}
	}

	/// <summary>
	/// 脚下的目标光圈; 播放剧情时隐藏
	/// </summary>
	public class TargetEffect : MonoBehaviour
	{
		public bool Movie = false;

		void Update()
		{
			// Checked every frame: the renderer stays off while Movie is true and comes back when
			// it turns false.
			Renderer r = gameObject.GetComponent<Renderer>();
			if (r != null)
				r.enabled = !Movie;
		}
	}

	// 基本信息
	public ulong mDBID = 0;
	public ulong ObjID = 0;
	protected string mName = string.Empty;
	protected int mLevel = 0;
	public byte Gender = 0;
	public byte HairStyle = 0;
	public byte SkinColor = 0;
	public int MilitaryLevel = 0;
	public int VipLevel = 0;
	public int TitleID = -1;
	public ulong GuildID = 0;
	public string GuildName = string.Empty;
	public string ServerName = string.Empty;

	// 战斗统计
	public int castDamage = 0;
	public int castDamageExcess = 0;
	public int castHealth = 0;
	public int castHealthExcess = 0;
	public int receiveDamage = 0;
	public int receiveHealth = 0;

	// 事件
	public NotifyKilledDelegate NotifyKilled;
	public NotifyHurtDelegate NotifyHurt;
	public NotifyAddHPDelegate NotifyAddHP;
	public NotifyCureHPDelegate NotifyCureHP;
	// 动作回调 (本地角色的动作经它发给服务器)
	public System.Action<sdGameActor, ActionType, object[]> acb;

	// 组件
	public Animation mAnimController = null;
	protected CharacterController mMotionController = null;
	public GameObject renderNode = null;
	public GameObject CommonHPBar = null;
	public AutoFight mAutoFight = null;
	public TargetEffect TargetEffectTarget = null;
	public SkillTree skillTree = new SkillTree();
	public LogicStateMachine logicTSM = new LogicStateMachine();

	// 宠物/随从
	public List<sdGameActor> Retainer = new List<sdGameActor>();
	public bool IsSkillSummon = false;

	// 移动与朝向
	public Vector3 _moveVector = Vector3.zero;
	public Vector3 mFaceDirection = new Vector3(0, 0, 1);
	public Vector3 TargetFaceDirection = new Vector3(0, 0, 1);
	public bool isAutoReleasedRollSkill = false;	// 翻滚技能是否自动释放
	public bool mIsRunningHost = false;	// 主城托管(隐藏)
	protected bool mInjected = false;

	// 召唤物与瞬移
	protected Hashtable m_summonInfo = null;
	protected Hashtable m_SkillEffect = null;
	protected sdHashtable m_SkillProperty = new sdHashtable();
	protected TeleportInfo m_TeleportInfo = null;

	public ulong DBID
	{
		get { return mDBID; }
		set { mDBID = value; }
	}

	// 有属性时以属性为准
	public string Name
	{
		// The setter writes both mName and Property.Name, so either source stays current.
		get { return (Property != null && Property.Name != null) ? Property.Name : mName; }
		set { mName = value; if (Property != null) Property.Name = value; }
	}

	public int Level
	{
		// Level comes from Property when one exists; mLevel matters only without one.
		get { return Property != null ? Property.Level : mLevel; }
		set { mLevel = value; if (Property != null) Property.Level = value; }
	}

	public Animation AnimController
	{
		get { return mAnimController; }
	}

	public CharacterController MotionController
	{
		get { return mMotionController; }
		set { mMotionController = value; }
	}

	public GameObject RenderNode
	{
		get { return renderNode; }
	}

	public AutoFight AutoFightSystem
	{
		get { return mAutoFight; }
	}

	public bool IsRunningHost
	{
		get { return mIsRunningHost; }
		set { mIsRunningHost = value; }
	}

	#region HP/SP
	public int GetCurrentHP()
	{
		return Property != null ? Property.HP : 0;
	}

	public int GetMaxHP()
	{
		return Property != null ? Property.MaxHP : 0;
	}

	public void SetCurrentHP(int hp)
	{
		if (Property == null)
			return;
		int old = Property.HP;
		// The upper bound is MaxHP when positive, otherwise hp itself. With MaxHP 100, 130 becomes
		// 100; -20 becomes 0 in either case.
		Property.HP = Mathf.Clamp(hp, 0, Property.MaxHP > 0 ? Property.MaxHP : hp);
		// OnDead fires only when HP goes from positive to 0; setting 0 again on a dead actor does
		// not notify a second time.
		if (old > 0 && Property.HP == 0)
			OnDead();
	}

	/// <summary>
	/// 加血(负数为扣血), 返回实际变化量; 无敌状态不扣血
	/// </summary>
	public virtual int AddHP(int hp)
	{
		// Only negative amounts are blocked by the unbeatable state, returning 0; healing still
		// applies.
		if (hp < 0 && CheckDebuffState(HeaderProto.ECreatureActionState.CREATURE_ACTION_STATE_UNBEAT))
			return 0;
		return ForceAddHP(hp);
	}

	public int ForceAddHP(int hp)
	{
		if (Property == null)
			return 0;
		int old = Property.HP;
		SetCurrentHP(old + hp);
		// Returns the change after clamping: with HP 90 of 100, adding 30 returns 10, and HP 5
		// minus 20 returns -5.
		return Property.HP - old;
	}

	public void AddSP(int sp)
	{
		if (Property == null)
			return;
		// SP uses the same clamp as HP: capped at MaxSP when it is positive, never below 0.
		Property.SP = Mathf.Clamp(Property.SP + sp, 0, Property.MaxSP > 0 ? Property.MaxSP : Property.SP + sp);
	}

	protected virtual void OnDead()
	{
		if (NotifyKilled != null)
			NotifyKilled(this);
	}

	public virtual int OnHurt(DamageResult dr)
	{
		// AddHP returns a negative change for damage, so negating it gives the HP actually lost;
		// NotifyHurt still fires when invulnerability made that 0.
		int hp = AddHP(-dr.damage);
		if (NotifyHurt != null)
			NotifyHurt(dr.attracker, dr);
		return -hp;
	}
	#endregion

	/// <summary>
	/// 清除死亡时不保留的 Buff 和异常状态
	/// </summary>
	public void ClearNotDeathHoldBuffer()
	{
		// Both collections are emptied entirely; no buff or state is kept by this method.
		m_Buffs.Clear();
		m_DebuffState.Clear();
	}

	public virtual sdActorProperty GetBaseProperty()
	{
		return Property;
	}

	public sdHashtable GetSkillProperty()
	{
		return m_SkillProperty;
	}

	public virtual float GetMoveSpeed()
	{
		if (Property != null)
			return Property.MoveSpeed * 0.001f * (1 + Property.MoveSpeedModPer * 0.0001f);
		return 5.0f;
	}

	public virtual float getRadius()
	{
		// Without a CharacterController, the radius defaults to 0.5 and the height to 2.
		if (mMotionController == null)
			return 0.5f;
		return mMotionController.radius;
	}

	public float getHeight()
	{
		if (mMotionController == null)
			return 2.0f;
		return mMotionController.height;
	}

	public Vector3 GetDirection()
	{
		return mFaceDirection;
	}

	/// <summary>
	/// 转向目标方向; bImm 为 true 时立即转过去, 否则由 Update 慢慢转
	/// </summary>
	public void spinToTargetDirection(Vector3 dir, bool bImm = false)
	{
		dir.y = 0;
		// The vertical part is dropped first; if the rest is nearly zero (squared length under
		// 1e-6), both directions stay unchanged.
		if (dir.sqrMagnitude < 0.000001f)
			return;
		dir.Normalize();
		TargetFaceDirection = dir;
		if (bImm)
		{
			mFaceDirection = dir;
			// Only the immediate path rotates the transform here; otherwise only
			// TargetFaceDirection changes.
			transform.rotation = Quaternion.FromToRotation(Vector3.forward, dir);
		}
	}

	public GameObject GetNode(string name)
	{
		// A null or empty name returns the actor's own object.
		if (string.IsNullOrEmpty(name))
			return gameObject;
		Transform t = FindNode(transform, name);
		return t != null ? t.gameObject : null;
	}

	/// <summary>
	/// Depth-first pre-order search that includes the root, so the first match in that order wins
	/// among duplicate names.
	/// </summary>
	static Transform FindNode(Transform t, string name)
	{
		if (t.name == name)
			return t;
		for (int i = 0; i < t.childCount; ++i)
		{
			Transform r = FindNode(t.GetChild(i), name);
			if (r != null)
				return r;
		}
		return null;
	}

	/// <summary>
	/// 武器挂点: Character 为模型的挂点类型
	/// </summary>
	public static string WeaponDummy(int character)
	{
		// Types 1 to 3 give the right, left and back weapon bone names; any other value gives an
		// empty string.
		switch (character)
		{
			case 1:
				return "dummy_right_weapon_at";
			case 2:
				return "dummy_left_weapon_at";
			case 3:
				return "dummy_back_weapon_at";
			default:
				return string.Empty;
		}
	}

	#region 动作
	/// <summary>
	/// 执行服务器同步过来的动作
	/// </summary>
	public virtual void DoAction(ActionType type, object[] userdata)
	{
	}

	/// <summary>
	/// 本地动作: 交给动作回调 (发给服务器)
	/// </summary>
	public virtual void OnAction(ActionType type, object[] userdata)
	{
		if (acb != null)
			acb(this, type, userdata);
	}

	public void OnActionStopMove()
	{
		_moveVector = Vector3.zero;
		// Zeroes movement and reports the current position, facing and the end move type through
		// OnAction, so the stop reaches acb.
		OnAction(ActionType.Position, new object[] { transform.position, GetDirection(), HeaderProto.EMoveActionType.MOVE_ACTION_TYPE_END });
	}

	public void PlayAnim(string anim, int index)
	{
		if (mAnimController == null)
			return;
		AnimationState state = mAnimController[anim];
		if (state == null)
			return;
		// Layer 10 with ClampForever makes the clip hold its last frame after it ends.
		state.layer = 10;
		state.wrapMode = WrapMode.ClampForever;
		mAnimController.Play(anim);
	}

	#region 技能
	/// <summary>
	/// 技能树: 通用技能(技能表 Job 0 的行: 普通攻击, 翻滚)和本职业的主动技能, 每个技能一个动作(技能表 animation 列的动画)
	/// </summary>
	public void CreateSkillTree(int job)
	{
		// The tree is rebuilt from scratch, job 0 first and then the actor's job, so a job skill
		// with the same template id overwrites a common one.
		skillTree.skills.Clear();
		sdCSVFile table = sdConfDataMgr.Instance().GetTable("skill");
		List<sdHashtable> jobSkills = sdConfDataMgr.Instance().m_vecJobSkillInfo;
		foreach (int j in new int[] { 0, job })
		{
			// A missing skill table or a job outside m_vecJobSkillInfo skips that pass.
			if (table == null || j < 0 || j >= jobSkills.Count)
				continue;
			for (int i = 0; i < jobSkills[j].Count; i++)
			{
				sdSkillProperty prop = jobSkills[j].ValueByIndex(i) as sdSkillProperty;
				// Passive skills (byIsPassive nonzero) are left out.
				if (prop == null || prop.byIsPassive != 0)
					continue;
				sdSkill skill = new sdSkill(prop);
				sdBaseState state = new sdBaseState();
				sdHashtable row = table[prop.dwTemplateID] as sdHashtable;
				// state.info takes the skill row's animation column and stays unset when the row
				// or column is missing.
				if (row != null && row["animation"] != null)
					state.info = row["animation"].ToString();
				skill.actionStates.Add(state);
				skillTree.skills[prop.dwTemplateID] = skill;
			}
		}
	}

	public bool CastSkill(int skillID)
	{
		int error = 0;
		// This overload discards the error code.
		return CastSkill(skillID, ref error);
	}

	public bool CastSkill(HeaderProto.ESkillID skillID, ref int error)
	{
		return CastSkill((int)skillID, ref error);
	}

	/// <summary>
	/// 释放技能: 技能树中没有该技能或正在释放其他技能时失败
	/// </summary>
	public virtual bool CastSkill(int skillID, ref int error)
	{
		sdSkill skill = skillTree.getSkill(skillID);
		if (skill == null)
		{
			error = 1;
			return false;
		}
		if (logicTSM._currentSkill != null)
		{
			error = 2;
			return false;
		}
		logicTSM.EnterSkill(skill, this);
		error = 0;
		return true;
	}
	#endregion

	public virtual void MainCityWalkingHosting()
	{
	}

	public virtual void QuitMainCityWalkingHosting()
	{
	}
	#endregion

	#region 寻路占位
	public void Inject(bool bForce)
	{
		mInjected = true;
	}

	public void UnInject(bool bForce)
	{
		mInjected = false;
	}
	#endregion

	#region 召唤物/瞬移
	public virtual void CreateSummon_SkillEffectTable()
	{
		// Both tables are references to the shared sdConfDataMgr tables.
		m_summonInfo = sdConfDataMgr.Instance().m_BaseSummon;
		m_SkillEffect = sdConfDataMgr.Instance().m_BaseSkillEffect;
	}

	public Hashtable GetSummonInfo()
	{
		// Filled lazily on first use.
		if (m_summonInfo == null)
			CreateSummon_SkillEffectTable();
		return m_summonInfo;
	}

	/// <summary>
	/// 创建召唤物: 加载召唤特效, 加载完由 OnLoadSummon 挂上 sdSkillSummon
	/// </summary>
	public void AddSummon(SummonInfo info, int skillID, uint uniqueID)
	{
		// An unknown summon id returns without loading anything.
		sdSummonAction action = GetSummonInfo()[info.summonID] as sdSummonAction;
		if (action == null)
			return;
		// The summon info, skill id, unique id and summon id travel in userdata0 to userdata3 for
		// OnLoadSummonFinished to read.
		ResLoadParams param = new ResLoadParams();
		param.pos = info.pos;
		param.rot = info.rotate;
		param.userdata0 = info;
		param.userdata1 = skillID;
		param.userdata2 = uniqueID;
		param.userdata3 = info.summonID;
		Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(action.SummonEffect, new ResLoadDelegate(OnLoadSummon), param);
	}

	protected void OnLoadSummon(ResLoadParams param, Object obj)
	{
		// If the actor was destroyed before the load finished, nothing is instantiated.
		if (obj == null || this == null)
			return;
		GameObject go = (GameObject)GameObject.Instantiate(obj);
		go.transform.position = param.pos;
		go.transform.rotation = param.rot;
		sdSkillSummon summon = go.GetComponent<sdSkillSummon>();
		// Prefabs without sdSkillSummon get one added, so the hook always receives a component.
		if (summon == null)
			summon = go.AddComponent<sdSkillSummon>();
		OnLoadSummonFinished(summon, param);
	}

	public virtual void OnLoadSummonFinished(sdSkillSummon summon, ResLoadParams param)
	{
	}

	public virtual void ReBirthSummonObj(sdActorInterface newOwner, float angle, uint summonID)
	{
	}

	public void SetTeleportInfo(TeleportInfo info)
	{
		m_TeleportInfo = info;
	}
	#endregion

	#region 头顶血条
	/// <summary>
	/// 打开/关闭头顶血条 (名字, 血条, VIP, 称号, 公会, 服务器名)
	/// </summary>
	public void ActiveCommonHPBar(bool bActive, Color color, bool bShowName = true, bool bShowHP = true, bool bShowVIP = true, bool bShowTitle = true, bool bShowGuild = true, bool bShowServer = false, FrameType frameType = FrameType.First)
	{
		// Turning the bar off only hides it; the instance stays attached for reuse.
		if (!bActive)
		{
			if (CommonHPBar != null)
				CommonHPBar.SetActive(false);
			return;
		}
		if (CommonHPBar == null)
		{
			// The prefab is loaded synchronously from Resources on first use and placed at
			// controller height above the actor's origin (2 without a controller).
			Object prefab = Resources.Load("UI/$HPBar/CommonHPBar");
			if (prefab == null)
				return;
			CommonHPBar = (GameObject)GameObject.Instantiate(prefab);
			CommonHPBar.transform.parent = transform;
			CommonHPBar.transform.localPosition = new Vector3(0, getHeight(), 0);
		}
		CommonHPBar.SetActive(true);
		sdHPBar hpbar = CommonHPBar.GetComponent<sdHPBar>();
		if (hpbar != null)
		{
			hpbar.actor = this;
			// Hidden parts are passed as empty values: name and server empty, VIP and title 0,
			// guild null.
			hpbar.Init(bShowName ? Name : string.Empty, color, bShowVIP ? VipLevel : 0, bShowTitle ? TitleID : 0,
				bShowGuild ? GuildName : null, frameType, 0xfff883ff, bShowServer ? ServerName : string.Empty);
		}
	}

	public void ShowHPBar(bool bShow)
	{
		if (CommonHPBar != null)
			CommonHPBar.SetActive(bShow);
	}
	#endregion
}
