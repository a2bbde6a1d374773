using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 当前关卡 (sdGameLevel.instance): 关卡类型, 摄像机与渲染贴图, 角色列表, 主角和主角的手指控制.
/// </summary>
public class sdGameLevel : MonoBehaviour
{
	public enum LevelType
	{
		None,
		Login,
		SelectRole,
		MainCity,
		WorldMap,
		Fight,
		PVE,
		PVP,
		PVP_Sync,
		PVP_TeamSync,
		DualBattle,
		GuildWar,
		PVP_15V15,
		DeadOrAlive,
		FmTower,
		GuildMine,
		GuildBoss,
		GuildWorldBoss,
		WorldBossLevel,
		WorldHero,
	}

	public delegate void OnGuideDialogueEnd();

	public static sdGameLevel instance = null;

	public LevelType levelType = LevelType.None;

	// 摄像机
	public sdGameCamera mainCamera;
	public GameObject worldmapCamera;
	public Camera avatarCamera;
	public Camera petCamera;
	public Camera petStrongCamera;
	// 摄像机渲染到的贴图(界面上的角色/宠物模型)
	public RenderTexture avatarTexture;
	public RenderTexture petTexture;
	public RenderTexture petStrongTexture;
	// 主摄像机相对跟随角色的位置
	public Vector3 cameraRelativeDistance = new Vector3(0f, 9f, -7f);

	// 主光源
	public Color MajorLight = Color.white;
	public float MajorLightIntensity = 1f;

	// 聊天气泡的根节点
	public GameObject chatBubble_root;

	public bool ShowSmallMap = false;
	public bool ShowPVP15V15SmallMap = false;
	// 自动战斗 / 全自动(宠物也自动)
	public bool AutoMode = false;
	public bool FullAutoMode = false;
	public bool testMode = false;

	public sdTuiTuLogic tuiTuLogic;
	public sdActorManager actorMgr = new sdActorManager();
	public sdBattleSystem battleSystem;

	// 主角 (sdGlobalDatabase.mainChar, 由 sdMainChar.init 登记)
	public sdMainChar mainChar
	{
		get { return Singleton<sdGlobalDatabase>.Instance.mainChar; }
	}
	public List<sdNetChar> netCharList = new List<sdNetChar>();

	// 剧情对话结束
	public OnGuideDialogueEnd guideDialogueEnd;

	// 其他角色(网络角色, 宠物, 机器人)的根节点
	protected GameObject mOtherCharRoot;
	// 手指操作物体 (FingerGesturesInitializer)
	protected GameObject mFingerObject;
	protected FingerControl mFingerControl;
	// 开战前暂存的 Buff (HandleDelayBuff 时加上)
	protected List<object[]> mDelayBuff = new List<object[]>();
	// 预加载过的职业
	protected List<int> mLoadedJob = new List<int>();

	void Awake()
	{
		instance = this;
		tuiTuLogic = gameObject.GetComponent<sdTuiTuLogic>();
		if (tuiTuLogic == null)
		{
			tuiTuLogic = gameObject.AddComponent<sdTuiTuLogic>();
		}
		if (battleSystem == null)
		{
			battleSystem = new sdBattleSystem();
		}
		if (mainCamera == null)
		{
			GameObject cam = new GameObject("MainCamera");
			cam.transform.parent = transform;
			cam.AddComponent<Camera>();
			mainCamera = cam.AddComponent<sdGameCamera>();
		}
		if (worldmapCamera == null)
		{
			worldmapCamera = new GameObject("WorldmapCamera");
			worldmapCamera.transform.parent = transform;
			worldmapCamera.AddComponent<Camera>();
			worldmapCamera.SetActive(levelType == LevelType.WorldMap);
		}
		avatarCamera = CreateCamera(avatarCamera, "AvatarCamera", ref avatarTexture);
		petCamera = CreateCamera(petCamera, "PetCamera", ref petTexture);
		petStrongCamera = CreateCamera(petStrongCamera, "PetStrongCamera", ref petStrongTexture);
		if (chatBubble_root == null)
		{
			chatBubble_root = new GameObject("ChatBubbleRoot");
			chatBubble_root.transform.parent = transform;
		}
	}

	Camera CreateCamera(Camera cam, string name, ref RenderTexture texture)
	{
		if (cam == null)
		{
			GameObject go = new GameObject(name);
			go.transform.parent = transform;
			cam = go.AddComponent<Camera>();
			cam.enabled = false;
		}
		if (texture == null)
		{
			texture = new RenderTexture(256, 256, 24);
		}
		cam.targetTexture = texture;
		return cam;
	}

	void Start()
	{
		if (mainChar == null && levelType != LevelType.Login && levelType != LevelType.SelectRole)
		{
			CreateMainChar(transform.position, Quaternion.identity);
		}
		// 出生点与复活点
		SetReliveAndBirthPos();
		// 混战场景: 战斗面板(排名, 积分, 击杀, 剩余时间, 重伤复活)
		if (levelType == LevelType.DeadOrAlive)
		{
			ChaosFightPanel.Instance.OpenPanel();
		}
		// 战斗关卡: 战斗界面, 出战队伍的第一队战魂随关卡进场
		if (levelType == LevelType.Fight)
		{
			Singleton<sdUICharacter>.Instance.ShowFightUi();
			Singleton<sdUICharacter>.Instance.GetFightUi().GetComponent<sdFightUi_1>().InitPetTeam();
		}
	}

	// 主角的手指控制: 走向任务点, 自动战斗时找怪攻击
	void Update()
	{
		if (mFingerControl != null && mainChar != null)
		{
			mFingerControl.AutoCastSkill = AutoMode || FullAutoMode;
			mFingerControl.Update();
		}
	}

	void OnDestroy()
	{
		if (instance == this)
		{
			instance = null;
		}
	}

	#region 主角
	/// <summary>
	/// Builds the main character from the role the server sent on entering the game
	/// (sdGlobalDatabase.MainCharBaseProp), with its finger control, and makes the camera follow it.
	/// </summary>
	protected void CreateMainChar(Vector3 pos, Quaternion rot)
	{
		sdPlayerProperty prop = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp;
		if (prop == null)
		{
			return;
		}
		GameObject go = new GameObject("MainChar");
		go.transform.position = pos;
		go.transform.rotation = rot;
		go.AddComponent<CharacterController>();	// 角色的碰撞体 (MotionController)
		sdMainChar kMainChar = go.AddComponent<sdMainChar>();
		kMainChar.init(sdMainChar.BuildCreateInfo(prop));
		kMainChar.acb = sdActorMsg.OnActorAction;	// 主角的动作(位置等)发给服务器
		actorMgr.AddActor(kMainChar);

		if (mFingerObject == null)
		{
			mFingerObject = new GameObject("FingerGestures");
			mFingerObject.transform.parent = transform;
			mFingerControl = new FingerControl();
			mFingerObject.AddComponent<FingerGesturesInitializer>().CharFingerControl = mFingerControl;
			Singleton<sdGlobalDatabase>.Instance.mFingerObject = mFingerObject;
		}
		mFingerControl.SetActor(kMainChar);
		mFingerControl.AutoCastSkill = AutoMode;
		kMainChar.mAutoFight = mFingerControl;

		mainCamera.followActor = kMainChar;
	}

	/// <summary>
	/// After a job change the main character is built again, in the same place.
	/// </summary>
	public void ReCreateMainCharByJob()
	{
		Vector3 pos = transform.position;
		Quaternion rot = Quaternion.identity;
		if (mainChar != null)
		{
			pos = mainChar.transform.position;
			rot = mainChar.transform.rotation;
			actorMgr.RemoveActor(mainChar);
			Destroy(mainChar.gameObject);
			Singleton<sdGlobalDatabase>.Instance.mainChar = null;
		}
		CreateMainChar(pos, rot);
	}

	public void SetFingerObjectActive(bool bActive)
	{
		if (mFingerObject != null)
		{
			mFingerObject.SetActive(bActive);
		}
	}

	/// <summary>
	/// 1v1 (and 15v15) fights: the main character goes to its side's birth point (SOLO_TEAM).
	/// </summary>
	public void Set1V1BirthPos()
	{
		MoveMainCharToBirth(Singleton<sdGlobalDatabase>.Instance.SOLO_TEAM);
	}

	/// <summary>
	/// The level's birth and relive points (the scene's @BirthPoint, @BirthPoint2, @RelivePoint, @RelivePoint2): where
	/// actors are born and relive (sdGlobalDatabase.BirthPos, in that order; RelivePos, the main character's camp's).
	/// Set when the level starts, and again in the guild war when the camps arrive.
	/// </summary>
	public void SetReliveAndBirthPos()
	{
		GameObject[] points = { GameObject.Find("@BirthPoint"), GameObject.Find("@BirthPoint2"), GameObject.Find("@RelivePoint"), GameObject.Find("@RelivePoint2") };
		if (System.Array.IndexOf(points, null) >= 0)
		{
			return;
		}
		Singleton<sdGlobalDatabase>.Instance.BirthPos = System.Array.ConvertAll(points, point => point.transform.position);
		Singleton<sdGlobalDatabase>.Instance.RelivePos = points[sdTeamMgr.Instance.selfCamp == (int)CampType.CampType_2 ? 3 : 2].transform.position;
	}

	void MoveMainCharToBirth(int index)
	{
		if (mainChar == null)
		{
			return;
		}
		Transform birth = transform.FindChild("BirthPos" + index);
		if (birth == null)
		{
			return;
		}
		mainChar.transform.position = birth.position;
		mainChar.transform.rotation = birth.rotation;
	}
	#endregion

	#region 其他角色
	public GameObject GetOtherCharRoot()
	{
		if (mOtherCharRoot == null)
		{
			mOtherCharRoot = new GameObject("OtherCharRoot");
			mOtherCharRoot.transform.parent = transform;
		}
		return mOtherCharRoot;
	}

	/// <summary>
	/// A networked character; it adds itself to netCharList when created.
	/// </summary>
	public sdNetChar CreateNetChar(sdGameActorCreateInfo kInfo, Vector3 pos, Quaternion rot)
	{
		GameObject go = new GameObject(kInfo.mRoleName);
		go.transform.parent = GetOtherCharRoot().transform;
		go.transform.position = pos;
		go.transform.rotation = rot;
		go.AddComponent<CharacterController>();
		sdNetChar kNetChar = go.AddComponent<sdNetChar>();
		kNetChar.init(kInfo);
		actorMgr.AddActor(kNetChar);
		return kNetChar;
	}

	/// <summary>
	/// An offline PVP opponent (robot) run by the client, with the properties sdPVPManager holds for it.
	/// </summary>
	public sdOtherPVPChar createOtherPVPChar(sdGameActorCreateInfo kInfo, Vector3 pos, Quaternion rot)
	{
		GameObject go = new GameObject(kInfo.mRoleName);
		go.transform.parent = GetOtherCharRoot().transform;
		go.transform.position = pos;
		go.transform.rotation = rot;
		go.AddComponent<CharacterController>();
		sdOtherPVPChar kChar = go.AddComponent<sdOtherPVPChar>();
		kChar.Property = sdPVPManager.Instance.PVPBaseProperty?.Clone();
		kChar.init(kInfo);
		actorMgr.AddActor(kChar);
		return kChar;
	}

	/// <summary>
	/// The networked character, or else any actor of the level, with this DBID.
	/// </summary>
	public sdGameActor FindNetCharByDBID(ulong DBID)
	{
		for (int i = 0; i < netCharList.Count; ++i)
		{
			sdNetChar kNetChar = netCharList[i];
			if (kNetChar != null && kNetChar.DBID == DBID)
			{
				return kNetChar;
			}
		}
		return actorMgr.FindActorbyDBID(DBID);
	}

	/// <summary>
	/// The character left the view: it is destroyed (and leaves netCharList).
	/// </summary>
	public void RemoveNetCharByObjID(ulong objID)
	{
		for (int i = 0; i < netCharList.Count; ++i)
		{
			sdNetChar kNetChar = netCharList[i];
			if (kNetChar != null && kNetChar.ObjID == objID)
			{
				netCharList.RemoveAt(i);
				actorMgr.RemoveActor(kNetChar);
				Destroy(kNetChar.gameObject);
				return;
			}
		}
	}

	/// <summary>
	/// Preloads a job's idle and run animations, once per job.
	/// </summary>
	public void FastLoadByJob(int job)
	{
		if (mLoadedJob.Contains(job))
		{
			return;
		}
		mLoadedJob.Add(job);
		foreach (string anim in sdGameActor_Impl.PassiveActionFiles(job))
		{
			Singleton<sdResourceMgr>.Instance.PreLoadResourceDontUnload(anim);
		}
	}
	#endregion

	#region 剧情与Buff
	/// <summary>
	/// The level's movie dialogue (one per level object).
	/// </summary>
	public sdMovieDialogue AddMovieDialogue()
	{
		sdMovieDialogue dialogue = gameObject.GetComponent<sdMovieDialogue>();
		if (dialogue == null)
		{
			dialogue = gameObject.AddComponent<sdMovieDialogue>();
		}
		return dialogue;
	}

	/// <summary>
	/// The fight started: the buffs kept until now are put on.
	/// </summary>
	public void HandleDelayBuff()
	{
		for (int i = 0; i < mDelayBuff.Count; ++i)
		{
			sdActorInterface actor = (sdActorInterface)mDelayBuff[i][0];
			if (actor != null)
			{
				actor.AddBuff((int)mDelayBuff[i][1], (int)mDelayBuff[i][2], (sdActorInterface)mDelayBuff[i][3]);
			}
		}
		mDelayBuff.Clear();
	}
	#endregion
}
