/*
 * Builds and maintains the player's own character from the server data held in sdGlobalDatabase.
 * init gives Property a clone of MainCharBaseProp before base.init runs, registers itself as the
 * global mainChar, copies the equipped fashion page into fashionInfo, then loads animations,
 * rebuilds the avatar and adds job buffs. RefreshProp rebuilds Property from the base data while
 * keeping current HP and SP, and pushes each value to sdUICharacter. RefreshAvatar requests every
 * part and then RequestEnd; OnAllLoadFinished fires notifyMainCharLoadFinished after the first
 * load and notifyAvaterLoadFinished after every later one.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 主角: 由进入游戏时服务器发来的角色数据 (sdGlobalDatabase.MainCharBaseProp) 创建;
/// 等级/职业/名字/公会/VIP/属性/Buff/HP, 换装与时装
/// </summary>
public class sdMainChar : sdPlayer
{
	// 穿着的时装: 物品ID -> sdGameItem
	public Hashtable fashionInfo = new Hashtable();

	// 主角模型加载完成
	public System.Action notifyMainCharLoadFinished;
	// 换装完成
	public System.Action notifyAvaterLoadFinished;

	/// <summary>
	/// Set by the first OnAllLoadFinished and never cleared, so it decides which of the two
	/// notifications fires.
	/// </summary>
	protected bool m_bFirstLoaded = false;
	/// <summary>
	/// Result of the last ShowWeak call.
	/// </summary>
	protected bool m_bWeak = false;

	/// <summary>
	/// 由服务器的主角数据生成创建信息
	/// </summary>
	public static sdGameActorCreateInfo BuildCreateInfo(sdPlayerProperty prop)
	{
		sdGameActorCreateInfo info = new sdGameActorCreateInfo();
		info.mDBID = prop.DBID;
		info.mObjID = prop.ObjID;
		info.mRoleName = prop.Name;
		info.mLevel = prop.Level;
		info.mGender = (byte)prop.Sex;
		info.mHairStyle = prop.HairStyle;
		info.mSkinColor = prop.SkinColor;
		info.mBaseJob = (byte)prop.BaseJob;
		info.mJob = prop.Job;
		info.militaryLevel = prop.MilitaryLevel;
		// The VIP level comes from sdMallManager, not from prop, so it reflects whatever the
		// latest VIP notify stored there.
		info.vipLevel = (int)Singleton<sdMallManager>.Instance.m_iCurrentVIPLevel;
		// The server sends these flags as numbers; only 1 means true, any other value gives false.
		info.mbWithHat = prop.WithHat == 1;
		info.mbHideAvatar = prop.HideAvatar == 1;
		return info;
	}

	/// <summary>
	/// 创建主角: 属性取 sdGlobalDatabase.MainCharBaseProp, 并登记为 sdGlobalDatabase.mainChar
	/// </summary>
	public new bool init(sdGameActorCreateInfo kInfo)
	{
		// Property gets a clone rather than the shared object, so GetBaseProperty can still reach
		// the server values through MainCharBaseProp. When MainCharBaseProp is null, Property is
		// left as it was.
		sdPlayerProperty baseProp = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp;
		if (baseProp != null)
			Property = baseProp.Clone();
		base.init(kInfo);
		actorType = ActorType.AT_Player;
		ChangeGroupID(GroupIDType.GIT_PlayerA);
		CreateSummon_SkillEffectTable();
		// Other code, such as the VIP notify in sdMallMsg, reaches the character through this
		// field.
		Singleton<sdGlobalDatabase>.Instance.mainChar = this;
		// fashionInfo must be filled before RefreshAvatar, because RefreshAvatar puts on whatever
		// fashionInfo holds.
		RefreshFashionInfo();

		LoadAnimationFile(mJob);
		RefreshAvatar();
		AddJobBuff();
		return true;
	}

	#region 基本信息
	public byte BaseJob
	{
		// Falls back to the creation-time fields while no Property is set.
		get { return Property != null ? (byte)Property.BaseJob : mBaseJob; }
	}

	public byte Job
	{
		get { return Property != null ? Property.Job : (byte)mJob; }
	}

	public HeaderProto.ERoleJob GetJob()
	{
		return (HeaderProto.ERoleJob)Job;
	}

	public bool WithHat
	{
		get { return mbWithHat; }
		set { mbWithHat = value; }
	}

	public bool HideAvatar
	{
		get { return mbHideAvatar; }
		set { mbHideAvatar = value; }
	}

	public new AudioSource audio
	{
		get
		{
			// Adds an AudioSource on first use, so later reads find the same component.
			AudioSource source = gameObject.GetComponent<AudioSource>();
			if (source == null)
				source = gameObject.AddComponent<AudioSource>();
			return source;
		}
	}

	public sdPlayerProperty GetProperty()
	{
		return Property as sdPlayerProperty;
	}

	/// <summary>
	/// 基础属性 (服务器发来的, 不含 Buff)
	/// </summary>
	public override sdActorProperty GetBaseProperty()
	{
		sdPlayerProperty baseProp = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp;
		// When there is no server data, Property itself is returned. RefreshProp then skips the
		// clone and works in place.
		return baseProp != null ? baseProp : Property;
	}

	public sdGameActor GetRetainer(ulong dbid)
	{
		for (int i = 0; i < Retainer.Count; ++i)
		{
			if (Retainer[i] != null && Retainer[i].DBID == dbid)
				return Retainer[i];
		}
		return null;
	}
	#endregion

	#region 属性
	/// <summary>
	/// 从基础属性重新生成当前属性 (保留当前 HP/SP), 并刷新界面
	/// </summary>
	public void RefreshProp()
	{
		sdActorProperty baseProp = GetBaseProperty();
		if (baseProp == null)
			return;
		// HP and SP are read before Property is replaced. When there is no Property yet, they
		// start full.
		int hp = Property != null ? Property.HP : baseProp.MaxHP;
		int sp = Property != null ? Property.SP : baseProp.MaxSP;
		// This is a reference comparison: when GetBaseProperty fell back to Property itself, no
		// clone is made.
		if (baseProp != Property)
			Property = baseProp.Clone();
		// Example: HP 800 with a new MaxHP of 600 becomes 600, while HP 500 stays 500.
		Property.HP = Mathf.Min(hp, Property.MaxHP);
		Property.SP = Mathf.Min(sp, Property.MaxSP);

		// Index i of BasePropertyName matches Property.Get(i). Empty names mark slots that have no
		// UI field.
		for (int i = 0; i < BasePropertyName.Length; ++i)
		{
			if (string.IsNullOrEmpty(BasePropertyName[i]))
				continue;
			Hashtable table = new Hashtable();
			table["value"] = Property.Get(i);
			Singleton<sdUICharacter>.Instance.SetProperty(BasePropertyName[i], table);
		}
		//界面的攻击(AttDmg)是最小最大攻击的平均值, 同 sdActorProperty.Set
		Hashtable att = new Hashtable();
		// This uses integer division: a minimum of 100 and a maximum of 151 show as 125.
		att["value"] = ((Property.AtkDmgMin + Property.AtkDmgMax) / 2).ToString();
		Singleton<sdUICharacter>.Instance.SetProperty("AttDmg", att);
	}

	/// <summary>
	/// 血量低于 30% 时进入虚弱表现
	/// </summary>
	public void ShowWeak(int cur, int max)
	{
		if (max <= 0)
			max = GetMaxHP();
		// This is an integer form of cur/max < 30%. With max 1000, cur 299 is weak and cur 300 is
		// not. A cur of 0 or below is never weak.
		m_bWeak = max > 0 && cur > 0 && cur * 10 < max * 3;
		Hashtable table = new Hashtable();
		table["value"] = m_bWeak;
		Singleton<sdUICharacter>.Instance.SetProperty("Weak", table);
	}
	#endregion

	#region Buff
	/// <summary>
	/// 职业 Buff (sdGlobalDatabase.jobBuff)
	/// </summary>
	public void AddJobBuff()
	{
		List<int> jobBuff = Singleton<sdGlobalDatabase>.Instance.jobBuff;
		if (jobBuff == null)
			return;
		for (int i = 0; i < jobBuff.Count; ++i)
			AddBuff(jobBuff[i], 0, this);
	}

	public void ClearJobBuff()
	{
		List<int> jobBuff = Singleton<sdGlobalDatabase>.Instance.jobBuff;
		if (jobBuff == null)
			return;
		for (int i = 0; i < jobBuff.Count; ++i)
			RemoveBuff(jobBuff[i]);
	}
	#endregion

	#region 外观
	/// <summary>
	/// 该部位穿着的装备 (非时装)
	/// </summary>
	public sdGameItem getStartItem(int equipPos)
	{
		Hashtable items = Singleton<sdGlobalDatabase>.Instance.MainCharItemInfo;
		if (items == null)
			return null;
		// Returns the first item in table order with that equipPos. It returns null when there is
		// no item table or no match.
		foreach (DictionaryEntry entry in items)
		{
			sdGameItem item = entry.Value as sdGameItem;
			if (item != null && item.equipPos == equipPos)
				return item;
		}
		return null;
	}

	/// <summary>
	/// 按身上装备和时装重新换装, 完成后通知 notifyAvaterLoadFinished
	/// </summary>
	public void RefreshAvatar()
	{
		// Both load flags are cleared before any part is requested. RequestEnd comes last, after
		// the equipment and the fashion parts have all been requested.
		m_bRequestEnd = false;
		m_bAllLoadFinished = false;
		Hashtable items = Singleton<sdGlobalDatabase>.Instance.MainCharItemInfo;
		if (items != null)
		{
			foreach (DictionaryEntry entry in items)
			{
				sdGameItem item = entry.Value as sdGameItem;
				if (item == null)
					continue;
				// 不戴帽子时帽子不显示
				if (item.equipPos == 1 && !WithHat)
					continue;
				changeAvatar(item.mdlPath, item.mdlPartName, item.anchorNodeName);
			}
		}
		TakeFashionOn(!HideAvatar);
		RequestEnd();
	}

	/// <summary>
	/// 穿着的时装 = 装备页上的时装 (装备消息同步装备页后, 及创建主角时)
	/// </summary>
	public void RefreshFashionInfo()
	{
		// Cleared before refilling, so fashions no longer on the equip page drop out.
		fashionInfo.Clear();
		foreach (DictionaryEntry entry in Singleton<sdGameItemMgr>.Instance.GetAllFashionItem(sdGameItemMgr.FASHION_PAGE_EQUIP))
			fashionInfo[entry.Key] = entry.Value;
	}

	/// <summary>
	/// 穿上/脱下时装 (脱下时换回该部位的装备)
	/// </summary>
	public void TakeFashionOn(bool bTakeOn)
	{
		foreach (DictionaryEntry entry in fashionInfo)
		{
			sdGameItem item = entry.Value as sdGameItem;
			if (item == null)
				continue;
			if (bTakeOn)
				item.takeOn(this);
			else
				item.TryTakeOff(this, true);
		}
	}

	protected override void OnAllLoadFinished()
	{
		// AlwaysAnimate keeps the animation running even while the renderer is off screen.
		if (mAnimController != null)
			mAnimController.cullingType = AnimationCullingType.AlwaysAnimate;
		OnPlayAwaterIdle();
		if (!m_bFirstLoaded)
		{
			m_bFirstLoaded = true;
			if (notifyMainCharLoadFinished != null)
				notifyMainCharLoadFinished();
		}
		else if (notifyAvaterLoadFinished != null)
		{
			notifyAvaterLoadFinished();
		}
	}

	public void PlayAvatarAnimation(string anim)
	{
		if (mAnimController == null)
			return;
		AnimationState state = mAnimController[anim];
		if (state == null)
			return;
		// Layer 5 plays over the idle that OnPlayAwaterIdle loops on layer 0. With WrapMode.Once,
		// the clip stops after one pass.
		state.layer = 5;
		state.wrapMode = WrapMode.Once;
		mAnimController.Play(anim);
	}

	/// <summary>
	/// 回到待机动作
	/// </summary>
	public void OnPlayAwaterIdle()
	{
		if (mAnimController == null)
			return;
		// The idle clip name is read from row 101 of passiveaction, in the column named by the job
		// number (job 3 reads column "3"). If any step is missing, the current animation is left
		// as it is.
		sdHashtable table = sdConfDataMgr.Instance().GetTable("passiveaction");
		if (table == null)
			return;
		sdHashtable row = table[101] as sdHashtable;
		string idle = row != null ? row[mJob.ToString()] as string : null;
		if (string.IsNullOrEmpty(idle) || mAnimController[idle] == null)
			return;
		mAnimController[idle].layer = 0;
		mAnimController[idle].wrapMode = WrapMode.Loop;
		mAnimController.CrossFade(idle);
	}
	#endregion

	public void PlayAudio(string name)
	{
		ResLoadParams param = new ResLoadParams();
		// The load is asynchronous; OnLoadAudio receives the clip under Music/ when it is ready.
		Singleton<sdResourceMgr>.Instance.LoadResource("Music/" + name, new ResLoadDelegate(OnLoadAudio), param);
	}
}
