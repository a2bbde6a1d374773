/*
 * Builds a humanoid actor from sdGameActorCreateInfo and loads its models. init copies the create
 * info, finds the render node and character controller, then requests the nake model. Part models
 * (changeAvatar, updateAvatar) and animation files (loadAnimation) are requested the same way
 * through sdResourceMgr. Each request adds one to m_PendingLoad and its callback takes one away.
 * After the caller calls RequestEnd and the counter reaches zero, CheckAllLoadFinished calls
 * OnAllLoadFinished once, until init resets the flag. Every frame, Update runs the state machine,
 * movement, HP bar placement and smooth turning.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 人形角色的实现: 由 sdGameActorCreateInfo 初始化, 加载裸模/装备外观/动作文件, 加载全部完成后通知
/// </summary>
public class sdGameActor_Impl : sdGameActor
{
	/// <summary>
	/// Chooses LoadResourceImmediately or LoadResource for the nake and part models; loadAnimation
	/// also loads immediately when its own bImm argument is true.
	/// </summary>
	public bool bResLoadImm = true;		// 资源立即加载
	/// <summary>
	/// Passed to SetActive on each part model as it is created; the nake model is not affected.
	/// </summary>
	public bool bLoadVisiable = true;	// 加载完成后显示
	public bool bPropertyTransform = true;	// 属性是否由本地计算
	public int mJob = 0;
	public byte mBaseJob = 0;
	public bool mbWithHat = false;
	public bool mbHideAvatar = false;
	/// <summary>
	/// Set to Time.time each time CorrectHeight runs.
	/// </summary>
	public float mLastHeightFixTime = 0.0f;

	// 部位 -> 模型路径
	protected Dictionary<string, string> m_AvatarParts = new Dictionary<string, string>();
	/// <summary>
	/// Part name -&gt; instantiated model. OnLoadAvatar adds an entry only if the part is still
	/// listed in m_AvatarParts, so a part removed before its load returns is never created.
	/// </summary>
	protected Dictionary<string, GameObject> m_AvatarObjects = new Dictionary<string, GameObject>();
	/// <summary>
	/// Every animation path ever requested, so loadAnimation can skip a path it has already asked
	/// for.
	/// </summary>
	protected List<string> m_AnimationFiles = new List<string>();
	/// <summary>
	/// Outstanding load requests. It is raised before each load call and lowered first thing in
	/// each callback, even when the actor is already destroyed, so the count stays balanced.
	/// </summary>
	protected int m_PendingLoad = 0;
	/// <summary>
	/// Until RequestEnd sets this, a zero counter is not reported, so callers can queue several
	/// loads without an early finish.
	/// </summary>
	protected bool m_bRequestEnd = false;
	/// <summary>
	/// Keeps OnAllLoadFinished from running twice when more callbacks arrive after completion.
	/// </summary>
	protected bool m_bAllLoadFinished = false;

	// 特殊待机动作
	protected float m_SpecialIdleTime = 0.0f;

	/// <summary>
	/// Always returns true. The caller must still call RequestEnd for OnAllLoadFinished to fire
	/// once the nake has loaded.
	/// </summary>
	public bool init(sdGameActorCreateInfo kInfo)
	{
		mDBID = kInfo.mDBID;
		ObjID = kInfo.mObjID;
		Name = kInfo.mRoleName;
		Level = kInfo.mLevel;
		Gender = kInfo.mGender;
		HairStyle = kInfo.mHairStyle;
		SkinColor = kInfo.mSkinColor;
		mBaseJob = kInfo.mBaseJob;
		mJob = kInfo.mJob;
		MilitaryLevel = kInfo.militaryLevel;
		VipLevel = kInfo.vipLevel;
		mbWithHat = kInfo.mbWithHat;
		mbHideAvatar = kInfo.mbHideAvatar;
		GuildID = kInfo.mGuildID;
		GuildName = kInfo.mGuildName;
		ServerName = kInfo.mServerName;
		actorType = ActorType.AT_Player;
		// The skill tree is built from the specific job, not the base job.
		CreateSkillTree(mJob);

		// Part paths and the finish flags are reset; the pending counter and the animation list
		// are kept.
		m_AvatarParts.Clear();
		m_bRequestEnd = false;
		m_bAllLoadFinished = false;

		// Every model is parented under renderNode. When there is no "@RenderNode" child, the
		// actor's own object is used.
		if (renderNode == null)
		{
			Transform t = transform.FindChild("@RenderNode");
			renderNode = t != null ? t.gameObject : gameObject;
		}
		if (mMotionController == null)
			mMotionController = gameObject.GetComponent<CharacterController>();

		// 裸模
		LoadNake();
		return true;
	}

	protected virtual void Awake()
	{
	}

	protected virtual void Update()
	{
		logicTSM.Update();
		// 状态给的移动方向: 经角色控制器按移动速度走
		if (_moveVector != Vector3.zero)
			mMotionController.Move(_moveVector * GetMoveSpeed() * Time.deltaTime);
		UpdateHexagonInject();
		UpdateCommonHPBar();
		// 朝向慢慢转到目标方向
		if ((TargetFaceDirection - mFaceDirection).sqrMagnitude > 0.0001f)
		{
			// Each frame covers deltaTime*10 of the remaining gap, about a sixth at 60 fps.
			// Normalising keeps the facing a unit vector for FromToRotation.
			mFaceDirection = Vector3.Lerp(mFaceDirection, TargetFaceDirection, Time.deltaTime * 10.0f).normalized;
			transform.rotation = Quaternion.FromToRotation(Vector3.forward, mFaceDirection);
		}
	}

	protected virtual void OnDestroy()
	{
		if (CommonHPBar != null)
			GameObject.Destroy(CommonHPBar);
	}

	#region 外观
	protected void LoadNake()
	{
		// For example, Gender 1 and mBaseJob 2 give "Model/Mdl_mainChar_1/Nake_2.prefab"; any
		// nonzero gender maps to "1".
		string path = "Model/Mdl_mainChar_" + (Gender == 0 ? "0" : "1") + "/Nake_" + mBaseJob + ".prefab";
		ResLoadParams param = new ResLoadParams();
		param.info = "nake";
		++m_PendingLoad;
		if (bResLoadImm)
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(path, new ResLoadDelegate(OnLoadNake), param);
		else
			Singleton<sdResourceMgr>.Instance.LoadResource(path, new ResLoadDelegate(OnLoadNake), param);
	}

	protected virtual void OnLoadNake(ResLoadParams param, Object obj)
	{
		--m_PendingLoad;
		// Unity's overloaded == makes a destroyed component compare equal to null, so late
		// callbacks stop here after the counter has already been lowered.
		if (this == null)
			return;
		if (obj != null)
		{
			GameObject nake = (GameObject)GameObject.Instantiate(obj);
			nake.transform.parent = renderNode.transform;
			nake.transform.localPosition = Vector3.zero;
			nake.transform.localRotation = Quaternion.identity;
			Animation anim = nake.GetComponent<Animation>();
			if (anim != null)
				mAnimController = anim;
		}
		// If the load failed or the nake has no Animation component, the render node's own
		// Animation is used instead.
		if (mAnimController == null)
			mAnimController = renderNode.GetComponent<Animation>();
		CheckAllLoadFinished();
	}

	/// <summary>
	/// 按装备模板ID换装
	/// </summary>
	public void updateAvatar(uint[] itemid, uint count)
	{
		// Stops at whichever is smaller, count or the array length; ids missing from the item
		// table are skipped.
		for (uint i = 0; i < count && i < itemid.Length; ++i)
		{
			sdItemProperty item = sdConfDataMgr.Instance().GetItemById((int)itemid[i]);
			if (item == null)
				continue;
			// The male file is used when Gender is 0 or the item has no female file; otherwise
			// FilenameW.
			string path = (Gender == 0 || string.IsNullOrEmpty(item.FilenameW)) ? item.Filename : item.FilenameW;
			changeAvatar(path, item.FilePart, WeaponDummy(item.Character));
		}
	}

	/// <summary>
	/// 换部件模型: path 为空时卸下该部位
	/// </summary>
	public void changeAvatar(string path, string partName, string anchorNodeName)
	{
		if (string.IsNullOrEmpty(partName))
			return;
		GameObject old;
		// Any existing model for the part is destroyed before the new load starts, so a part never
		// shows two models.
		if (m_AvatarObjects.TryGetValue(partName, out old))
		{
			if (old != null)
				GameObject.Destroy(old);
			m_AvatarObjects.Remove(partName);
		}
		// An empty path removes the part from m_AvatarParts, so a load still running for it will
		// be discarded.
		if (string.IsNullOrEmpty(path))
		{
			m_AvatarParts.Remove(partName);
			return;
		}
		// The path is recorded before loading; OnLoadAvatar checks this entry to decide whether
		// the part is still wanted.
		m_AvatarParts[partName] = path;
		ResLoadParams param = new ResLoadParams();
		param.info = partName;
		param.userdata0 = anchorNodeName;
		++m_PendingLoad;
		if (bResLoadImm)
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(path, new ResLoadDelegate(OnLoadAvatar), param);
		else
			Singleton<sdResourceMgr>.Instance.LoadResource(path, new ResLoadDelegate(OnLoadAvatar), param);
	}

	protected void OnLoadAvatar(ResLoadParams param, Object obj)
	{
		--m_PendingLoad;
		if (this == null)
			return;
		string part = param.info;
		// A failed load or a part removed in the meantime creates nothing, but it still counts as
		// done.
		if (obj != null && m_AvatarParts.ContainsKey(part))
		{
			GameObject go = (GameObject)GameObject.Instantiate(obj);
			string anchor = param.userdata0 as string;
			// Attaches to the named anchor node; falls back to renderNode when no anchor is given
			// or GetNode finds nothing.
			GameObject parent = string.IsNullOrEmpty(anchor) ? renderNode : GetNode(anchor);
			if (parent == null)
				parent = renderNode;
			go.transform.parent = parent.transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localRotation = Quaternion.identity;
			go.SetActive(bLoadVisiable);
			m_AvatarObjects[part] = go;
		}
		CheckAllLoadFinished();
	}

	/// <summary>
	/// 所有加载请求已发出, 全部完成后调用 OnAllLoadFinished
	/// </summary>
	public void RequestEnd()
	{
		m_bRequestEnd = true;
		CheckAllLoadFinished();
	}

	protected void CheckAllLoadFinished()
	{
		// All three conditions must hold: the caller has ended its requests, nothing is pending,
		// and completion has not been reported yet.
		if (m_bRequestEnd && m_PendingLoad <= 0 && !m_bAllLoadFinished)
		{
			m_bAllLoadFinished = true;
			OnAllLoadFinished();
		}
	}

	protected virtual void OnAllLoadFinished()
	{
	}
	#endregion

	#region 动作文件
	protected virtual void LoadAnimationFile(int job)
	{
		// Passes bImm false, so these loads follow bResLoadImm.
		foreach (string anim in PassiveActionFiles(job))
			loadAnimation(anim, false);
	}

	// passiveaction 表里这个职业的动作文件(101, 103 两行); sdGameLevel.FastLoadByJob 也用
	public static IEnumerable<string> PassiveActionFiles(int job)
	{
		// A missing table yields no files at all.
		sdHashtable table = sdConfDataMgr.Instance().GetTable("passiveaction");
		if (table == null)
			yield break;
		int[] ids = new int[] { 101, 103 };
		for (int i = 0; i < ids.Length; ++i)
		{
			sdHashtable row = table[ids[i]] as sdHashtable;
			if (row == null)
				continue;
			// The column is the job number as text; for example, job 3 reads column "3". Empty
			// cells are skipped.
			string anim = row[job.ToString()] as string;
			if (!string.IsNullOrEmpty(anim))
				yield return anim;
		}
	}

	/// <summary>
	/// 加载动作文件, 加到动画控制器上
	/// </summary>
	public void loadAnimation(string path, bool bImm)
	{
		// A repeated path returns without touching the counter, so it cannot delay completion.
		if (m_AnimationFiles.Contains(path))
			return;
		m_AnimationFiles.Add(path);
		ResLoadParams param = new ResLoadParams();
		param.info = path;
		++m_PendingLoad;
		if (bImm || bResLoadImm)
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(path, new ResLoadDelegate(OnLoadAnimation), param);
		else
			Singleton<sdResourceMgr>.Instance.LoadResource(path, new ResLoadDelegate(OnLoadAnimation), param);
	}

	protected void OnLoadAnimation(ResLoadParams param, Object obj)
	{
		// This callback only does completion counting.
		--m_PendingLoad;
		if (this == null)
			return;
		CheckAllLoadFinished();
	}

	/// <summary>
	/// 主城中站立不动一段时间后播放特殊待机动作
	/// </summary>
	protected void UpdateSpecialIdle(bool bStand)
	{
		if (!bStand)
		{
			// Any frame spent not standing restarts the 10-second wait.
			m_SpecialIdleTime = 0.0f;
			return;
		}
		m_SpecialIdleTime += Time.deltaTime;
		// After more than 10 s of standing, the first clip whose name contains "specialidle" is
		// played once on layer 1. The timer restarts, so the clip repeats about every 10 s while
		// standing.
		if (m_SpecialIdleTime > 10.0f && mAnimController != null)
		{
			m_SpecialIdleTime = 0.0f;
			foreach (AnimationState state in mAnimController)
			{
				if (state.name.Contains("specialidle"))
				{
					state.layer = 1;
					state.wrapMode = WrapMode.Once;
					mAnimController.CrossFade(state.name);
					break;
				}
			}
		}
	}
	#endregion

	#region 特效/音效
	protected void OnLoadEffect(ResLoadParams param, Object obj)
	{
		if (obj == null || this == null)
			return;
		GameObject effect = (GameObject)GameObject.Instantiate(obj);
		// param.info names the attach node; when GetNode finds nothing, the effect attaches to the
		// actor's own transform.
		GameObject node = GetNode(param.info);
		effect.transform.parent = node != null ? node.transform : transform;
		effect.transform.localPosition = param.pos;
		effect.transform.localRotation = param.rot;
		effect.transform.localScale = param.scale;
		// A float in userdata0 is the effect's lifetime in seconds; with no float, the effect
		// stays.
		if (param.userdata0 is float)
			GameObject.Destroy(effect, (float)param.userdata0);
	}

	protected void OnLoadAudio(ResLoadParams param, Object obj)
	{
		AudioClip clip = obj as AudioClip;
		if (clip == null || this == null)
			return;
		// An AudioSource is added the first time a clip plays and reused after that.
		AudioSource source = gameObject.GetComponent<AudioSource>();
		if (source == null)
			source = gameObject.AddComponent<AudioSource>();
		source.PlayOneShot(clip);
	}
	#endregion

	/// <summary>
	/// 受到轻击: 播放受击动作
	/// </summary>
	protected void DoHittedLight()
	{
		if (mAnimController == null)
			return;
		AnimationState state = mAnimController["damage01"];
		if (state != null)
		{
			// Layer 5 sits above the special idle's layer 1, so the hit reaction overrides it.
			state.layer = 5;
			state.wrapMode = WrapMode.Once;
			mAnimController.Play("damage01");
		}
	}

	/// <summary>
	/// 军衔
	/// </summary>
	public void AddMilitaryBuff(int militaryLevel)
	{
		MilitaryLevel = militaryLevel;
	}

	protected void UpdateHexagonInject()
	{
		// Runs every frame: Inject(false) while HP is above 0, UnInject(false) otherwise.
		if (GetCurrentHP() > 0)
			Inject(false);
		else
			UnInject(false);
	}

	protected void UpdateCommonHPBar()
	{
		if (CommonHPBar == null)
			return;
		// Keeps the HP bar at the actor's height above its local origin.
		CommonHPBar.transform.localPosition = new Vector3(0, getHeight(), 0);
	}

	/// <summary>
	/// 贴地: 从头顶向下打射线修正高度
	/// </summary>
	protected void CorrectHeight()
	{
		mLastHeightFixTime = Time.time;
		RaycastHit hit;
		// The ray starts 2 units above the actor and reaches 10 units down, so ground up to 8
		// units below the feet is found; on a miss the position is left unchanged.
		Vector3 top = transform.position + Vector3.up * 2.0f;
		if (Physics.Raycast(top, new Vector3(0, -1, 0), out hit, 10.0f))
			transform.position = hit.point;
	}
}
