/*
 * Represents a character driven by another client, replaying network actions on a local model.
 * DoAction casts each incoming array and hands it to a handler: positions go into a
 * MoveSyncController buffer that Update ticks each frame, while animations, effects, audio and
 * summons load through the resource managers. While mIsRunningHost is set, Update skips the
 * network path and runs a wander loop instead: the shared PathFindTask steps through Unknown, path
 * request, result handling and PostFind movement. Summons and buff effects are kept in hashtables
 * keyed by id. Awake adds the actor to sdGameLevel.netCharList and OnDestroy removes it.
 */
using UnityEngine;
using System.Collections;
using Hexagon;
using System.Collections.Generic;


public class sdNetChar : sdGameActor_Impl
{

	/// <summary>
	/// Returned as-is by GetBaseProperty; nothing in this class assigns it.
	/// </summary>
	public sdActorProperty mBaseProperty;

	/// <summary>
	/// Created once in init. Update calls Tick on it with no null check, so init must run before
	/// the first Update that is not in hosting mode.
	/// </summary>
	protected MoveSyncController _moveSyncController;

	/// <summary>
	/// Maps a summon's unique id to its GameObject. OnLoadSummonFinished fills it, and RemoveSummon
	/// and ReBirthSummonObj look entries up in it.
	/// </summary>
	private Hashtable summonTable = new Hashtable();

	/// <summary>
	/// Holds the live effect object for each buff id. It pairs with buffEffectName, and both must
	/// be added to and removed from together so RemoveBuff can return the object to EffectPool
	/// under the right name.
	/// </summary>
	private Hashtable buffEffect = new Hashtable();

    private Hashtable buffEffectName = new Hashtable();

	/// <summary>
	/// Overwritten every non-hosting Update from the move sync controller.
	/// </summary>
	public float _timedelay;

	public NotifyDisappear notifyDisappear;

	/// <summary>
	/// One request object reused for every wander leg. Its state field drives the branch taken in
	/// MainCityWalkingHosting.
	/// </summary>
	public Hexagon.PathFindTask task = new Hexagon.PathFindTask();
	/// <summary>
	/// Seconds left before the wander loop acts again. It counts down with Time.deltaTime.
	/// </summary>
	private float waitTime = 5.0f;


	public sdNetChar()
		: base()
	{
		bResLoadImm = false;
		bLoadVisiable = true;
	}

	/// <summary>
	/// Flattened x, y, z triples, nine in all (27 floats). CalcPath reads entries index*3 to
	/// index*3+2. For example, index 2 gives (186.16, -2.45, 131.9).
	/// </summary>
	private static float[] MainCityPosition = new float[] { 178.03f, -2.45f, 123.3f,
			181.44f, -2.45f, 126.97f,
			186.16f, -2.45f, 131.9f,

			177.83f, -2.45f, 144.78f,

			165.63f, -2.45f, 154.38f,

			171.44f, -2.45f, 126.92f,

			165.31f, -2.45f, 128.15f,

			156.32f, -2.45f, 126.43f,
			141.79f, 0.15f, 131.05f };
	
	/// <summary>
	/// Records, or overwrites, the effect object and its pool name for a buff id so RemoveBuff can
	/// later unload it.
	/// </summary>
	public void SetBuffEffect(int id, GameObject obj, string name)
    {
        buffEffect[id] = obj;
        buffEffectName[id] = name;
    }

	protected bool m_bShowOnSmallMap = true;
	public bool ShowOnSmallMap()
	{
		return m_bShowOnSmallMap;
	}
	
	/// <summary>
	/// Starts at 5 and is replaced each Update by the controller's velocity. On the world map, a
	/// value under 0.0001 counts as standing still.
	/// </summary>
	public float _velocity = 5.0f;

	/// <summary>
	/// Damage from an AT_NetMonster attacker is set to zero and only triggers the hit flash,
	/// returning 0. All other attackers take the base damage path.
	/// </summary>
	public override int OnHurt(DamageResult dr)
	{

		if (dr.attracker.actorType == ActorType.AT_NetMonster)
		{
			DoHittedLight();
			dr.damage = 0;
			return 0;
		}
		else
		{
			return base.OnHurt(dr);
		}
	}


	public override sdActorProperty GetBaseProperty()
	{
		return mBaseProperty;
	}

	/// <summary>
	/// Order matters here. base.init runs first, then the facing is read from the current rotation,
	/// the sync controller is wired, animations load, the military buff is added, the four
	/// animation names are resolved from config, and finally the character may be registered on the
	/// small map.
	/// </summary>
	public bool init(sdGameActorCreateInfo kInfo)
	{
		// 父类数据
		base.init(kInfo);
		// elem 数据
		m_bShowOnSmallMap = true;


		mFaceDirection = transform.rotation * Vector3.forward;

		// it can't call twice
		if (_moveSyncController == null)
		{
			// The null guard keeps a second init call from subscribing PlayIdle and PlayRun twice.
			_moveSyncController = new MoveSyncController();
			_moveSyncController.m_Owner = gameObject;
			_moveSyncController.playidle += PlayIdle ;
			_moveSyncController.playrun += PlayRun;
		}

		IsRunningHost = false;

		// Uses kInfo.mJob, while the Get*Anim helpers below read the mJob field.
		LoadAnimationFile((int)kInfo.mJob);  
		RequestEnd();


		AddMilitaryBuff(kInfo.militaryLevel);


		// Each helper looks up table "passiveaction", takes a row (101 idle, 103 run, 201
		// main-city idle, 203 main-city run) and reads the column keyed by the job as a string.
		m_ildeAnim = GetIdleAnim(mJob);
		m_maincity_idleAnim = GetMainCityIdle(mJob);
		m_runAnim = GetRunAnim(mJob);
		m_miancity_runAnim = GetMainCityRun(mJob);

        if (sdGameLevel.instance.ShowSmallMap || sdGameLevel.instance.ShowPVP15V15SmallMap)
		{
			if (m_bShowOnSmallMap)
			{
				Singleton<sdUICharacter>.Instance.SetSmallMapChar(this);
			}
		}

		return true;
	}

	protected string m_ildeAnim = "";
	protected string m_maincity_idleAnim = "";
	protected string m_runAnim = "";
	protected string m_miancity_runAnim = "";

	/// <summary>
	/// The job parameter is not read; the lookup uses the mJob field.
	/// </summary>
	private string GetRunAnim(int job)
	{
		sdHashtable hashTable = sdConfDataMgr.Instance().GetTable("passiveaction");
		sdHashtable temp = hashTable[103] as sdHashtable;
		return temp[mJob.ToString()] as string;
	}

	/// <summary>
	/// Returns the row 203 entry for the given job.
	/// </summary>
	private string GetMainCityRun(int job)
	{
		sdHashtable hashTable = sdConfDataMgr.Instance().GetTable("passiveaction");
		sdHashtable temp = hashTable[201] as sdHashtable;
		sdHashtable temp2 = hashTable[203] as sdHashtable;
		string idleanim = temp[job.ToString()] as string;
		string runanim = temp2[job.ToString()] as string;


		return runanim;
	}


	private string GetIdleAnim(int job)
	{
		sdHashtable hashTable = sdConfDataMgr.Instance().GetTable("passiveaction");
		sdHashtable temp = hashTable[101] as sdHashtable;
		return temp[mJob.ToString()] as string;
	}

	private string GetMainCityIdle(int job)
	{
		sdHashtable hashTable = sdConfDataMgr.Instance().GetTable("passiveaction");
		sdHashtable temp = hashTable[201] as sdHashtable;
		sdHashtable temp2 = hashTable[203] as sdHashtable;
		string idleanim = temp[job.ToString()] as string;
		string runanim = temp2[job.ToString()] as string;

		return idleanim;
	}


	protected string lastAnimName = string.Empty;
	/// <summary>
	/// Plays the clip looped on layer 0 unless it is already the last clip played. If the clip is
	/// missing, nothing plays and lastAnimName keeps its value, so a later call with the same name
	/// tries again.
	/// </summary>
	void _PlayAnim(string anim)
	{

		if (!mAnimController.playAutomatically)
		{
			mAnimController.playAutomatically = true;
		}
		if (lastAnimName != anim)
		{
			AnimationState one = mAnimController[anim];
			
			if (one != null)
			{
				one.layer = 0;
				one.wrapMode = WrapMode.Loop;
				mAnimController.Play(anim);
				
				lastAnimName = anim;
			}
		}
	}


	/// <summary>
	/// Picks the main-city idle on the WorldMap level and the normal idle elsewhere. The sync
	/// controller also calls this through its playidle event.
	/// </summary>
	public void PlayIdle()
	{

		if (mAnimController != null)
		{
			if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldMap)
			{

				
				_PlayAnim(m_maincity_idleAnim);
				
				
				
			}
			else
			{
				_PlayAnim(m_ildeAnim);
			}
		}

	}

	/// <summary>
	/// Clearing lastAnimName defeats the same-clip check in _PlayAnim, so idle restarts even if it
	/// was the last clip played.
	/// </summary>
	public void ForcePlayIdle()
	{
		lastAnimName = string.Empty;

		if (mAnimController != null)
		{
			if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldMap)
			{
				
				_PlayAnim(m_maincity_idleAnim);
				
				
				
			}
			else
			{
				_PlayAnim(m_ildeAnim);
			}
		}

	}

	/// <summary>
	/// Mirrors PlayIdle using the run clips; it is also the controller's playrun handler.
	/// </summary>
	public  void PlayRun()
	{
		if (mAnimController != null)
		{
			if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldMap)
			{
				
                _PlayAnim(m_miancity_runAnim);
				
				
				
			}
			else
			{
                _PlayAnim(m_runAnim);
			}
		}
	}



    protected override void OnAllLoadFinished()
    {
		// Unity's overloaded equality makes a destroyed component compare equal to null, so this
		// catches a load that finishes after destruction.
		if (this == null)
		{
			return;
		}
		if (gameObject == null)
		{
			return;
		}
		// Runs before the mAnimController check below; PlayIdle does its own null check.
		PlayIdle();

		if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.DeadOrAlive)
		{
			sdLevelLoading.OnChaosCharLoadFinish();
		}


		if (mAnimController == null)
		{
			Debug.LogError("sdnetchat OnAllLoadFinished  but mAnimController is null  " + this.Name + "   "+ DBID);
			return;
		}
		mAnimController.cullingType = AnimationCullingType.AlwaysAnimate;



		// A character that loads already dead (HP 0) is put straight into the death pose. The clip
		// index comes from the anim_index table.
		if (this.Property != null && this.Property.HP == 0)
		{
			sdHashtable indexTable = sdConfDataMgr.Instance().GetTable("anim_index");
			
			if (indexTable != null && indexTable.ContainsKey("common_death_006"))
			{
				
				int index = (int)indexTable["common_death_006"];
				PlayAnim("common_death_006", index);

				

				
			}

		}

		



    }


    #region 网络同步相关
    void OnNetSyncProperty()
    {
    }

    /// <summary>
    /// Each sync refreshes the small-map marker. When active, the sample joins the buffer that Tick
    /// consumes in Update. When inactive, the actor snaps straight to pos, and dir, type and the
    /// timestamp are dropped.
    /// </summary>
    void OnNetSyncPosition(Vector3 pos, Vector3 dir, byte type, ulong t)
    {

        if (sdGameLevel.instance.ShowSmallMap || sdGameLevel.instance.ShowPVP15V15SmallMap)
		{
			if (m_bShowOnSmallMap)
			{
				Singleton<sdUICharacter>.Instance.SetSmallMapChar(this);
			}
		}
		if( this == null)
		{
			return;
		}
        if (gameObject.activeSelf)
        {
            _moveSyncController.m_moveSyncBuffer.Add(new MoveSyncInfo(pos, dir, type, t));
        }
        else
        {
            transform.position = pos;
        }

    }

    /// <summary>
    /// Places the actor and turns it at once, bypassing the buffer. Samples already buffered are
    /// left in place.
    /// </summary>
    void OnNetSyncPositionImmediately(Vector3 pos, Vector3 dir)
    {

        if (sdGameLevel.instance.ShowSmallMap || sdGameLevel.instance.ShowPVP15V15SmallMap)
		{
			if (m_bShowOnSmallMap)
			{
				Singleton<sdUICharacter>.Instance.SetSmallMapChar(this);
			}
		}
		
        transform.position = pos;
        spinToTargetDirection(dir, true);
    }

    void OnNetSyncDirection()
    {
    }

    void OnNetSyncDirectionImmediately()
    {
    }

    /// <summary>
    /// Layer 10 plays over the looped layer-0 locomotion, and ClampForever holds the last frame.
    /// lastAnimName is not updated, so a later PlayIdle with an unchanged idle name is skipped by
    /// _PlayAnim; ForcePlayIdle avoids that.
    /// </summary>
    void OnNetSyncPlayAnim(string animName)
    {
        if( mAnimController != null )
        {
            AnimationState one = mAnimController[animName];
            if (one == null)
                return ;
            else
            {
                one.layer = 10;
				one.wrapMode = WrapMode.ClampForever;
                mAnimController.Play(animName);
            }

        }
    }

    void OnNetSyncStopAnim(string animName)
    {
        if (mAnimController != null)
        {
            AnimationState one = mAnimController[animName];
            if (one == null)
                return;
            else
            {

                mAnimController.Stop(animName);
            }

        }
    }

    /// <summary>
    /// Loads without waiting. The anchor name travels in info, the lifetime in userdata0 and a true
    /// flag in userdata1 for OnLoadEffect.
    /// </summary>
    void OnNetSyncPlayEffect(string path, string anchorPoint, Vector3 location, Quaternion rot, float scale, float lifeTime)
    {
        ResLoadParams param = new ResLoadParams();
        param.pos = location;
        param.scale = new Vector3(scale, scale, scale);
        param.rot = rot;
        param.info = anchorPoint;
        param.userdata0 = lifeTime;
        param.userdata1 = true;
        Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(path, new ResLoadDelegate(OnLoadEffect), param);
    }

    /// <summary>
    /// FindChild may return null if no child has that name; the result is passed along in userdata0
    /// with lifetime and rotate for sdActorInterface.OnLoadHitEffect.
    /// </summary>
    void OnNetSyncPlayHitEffect(string  effectName  , string nodeName, float lifeTime  , bool rotate  )
    {
        ResLoadParams param = new ResLoadParams();
        param.pos = Vector3.zero;
        param.scale = new Vector3(1.0f, 1.0f, 1.0f);
        param.rot = Quaternion.identity;
        param.userdata0 = transform.FindChild(nodeName);
        param.userdata1 = lifeTime;
        param.userdata2 = rotate;
        Singleton<sdResourceMgr>.Instance.LoadResource(effectName, new ResLoadDelegate(sdActorInterface.OnLoadHitEffect), param);
    }

    /// <summary>
    /// Uses the same userdata layout as AddBuffEffect (node, lifetime, rotate), plus pos as the
    /// offset, but hands the result to OnLoadEffect.
    /// </summary>
    void OnNetSyncPlayBuffEffect(string effectName, string nodeName, float lifeTime, Vector3 pos , bool rotate )
    {
        ResLoadParams param = new ResLoadParams();
        param.pos = pos;
        param.scale = new Vector3(1.0f, 1.0f, 1.0f);
        param.rot = Quaternion.identity;
        param.userdata0 = transform.FindChild(nodeName);
        param.userdata1 = lifeTime;
        param.userdata2 = rotate;
        Singleton<sdResourceMgr>.Instance.LoadResource(effectName, new ResLoadDelegate(OnLoadEffect), param);
    }

    /// <summary>
    /// Audio clips are resolved under the "Music/" folder; the param carries no extra data.
    /// </summary>
    void OnNetSyncPlayAudio(string audioName)
    {
        string audiopath = "Music/" + audioName;
        ResLoadParams param = new ResLoadParams();
        Singleton<sdResourceMgr>.Instance.LoadResource(audiopath, new ResLoadDelegate(OnLoadAudio), param);
    }

    /// <summary>
    /// userdata3 must hold the summon template id used to index m_BaseSummon. The same param object
    /// is handed to the loader along with that template's effect path.
    /// </summary>
    void OnNetSyncSummonBorn(ResLoadParams param)
    {
        sdSummonAction summonAction = sdConfDataMgr.Instance().m_BaseSummon[(int)param.userdata3] as sdSummonAction;
        string SummonEffect = summonAction.SummonEffect;
        //加载召唤物资源
        Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(SummonEffect, new ResLoadDelegate(OnLoadSummon), param);

    }

    void OnNetSyncSummonDead(uint uniqueID)
    {
    }

    void OnNetSyncTeleport()
    {
    }

    void OnNetSyncAddBuff_CastActor()
    {

    }

    void OnNetSyncRemoveBuff_CastActor()
    {

    }

    void OnNetSyncDamage()
    {

    }

    /// <summary>
    /// Every userdata array is positional and unboxed by exact type. For example, Position expects
    /// Vector3, Vector3, byte, ulong, and a boxed int in a byte slot throws InvalidCastException.
    /// Property and any unlisted type are ignored.
    /// </summary>
    public override void DoAction(ActionType type, object[] userdata)
    {
        switch (type)
        {
            case ActionType.Property:
                break;
            case ActionType.Position:
                OnNetSyncPosition((Vector3)userdata[0], (Vector3)userdata[1], (byte)userdata[2] , (ulong)userdata[3]);
                break;
            case ActionType.PlayAnim:
                OnNetSyncPlayAnim((string)userdata[0]);
                break;
            case ActionType.StopAnim:
                OnNetSyncStopAnim((string)userdata[0]);
                break;
            case ActionType.PlayAudio:
                OnNetSyncPlayAudio((string)userdata[0]);
                break;
            case ActionType.PlayEffect:
                OnNetSyncPlayEffect((string)userdata[0], (string)userdata[1], (Vector3)userdata[2], (Quaternion)userdata[3], (float)userdata[4], (float)userdata[5]);
                break;
            case ActionType.PlayHitEffect:
                OnNetSyncPlayHitEffect((string)userdata[0], (string)userdata[1], (float)userdata[2], (bool)userdata[3]);
                break;
            case ActionType.PlayBuffEffect:
                OnNetSyncPlayBuffEffect((string)userdata[0], (string)userdata[1], (float)userdata[2], (Vector3)userdata[3], (bool)userdata[4]);
                break;
            case ActionType.PositionImmediately:
                OnNetSyncPositionImmediately((Vector3)userdata[0], (Vector3)userdata[1]);
                break;
            case ActionType.Teleport:
                OnNetSyncTeleport();
                break;
            case ActionType.SummonBorn:
                OnNetSyncSummonBorn((ResLoadParams)userdata[0]);
                break;
            case ActionType.SummonDead:
                OnNetSyncSummonDead((uint)userdata[0]);
                break;


            default:
                break;
        }

    }

    #endregion

	/// <summary>
	/// Leaves the task in state OK with no path. If hosting resumes after the wait, CalcResult
	/// moves it to PostFind and plays run, then UpdateMove sees the null path and goes back to idle
	/// with a 10–30 s wait.
	/// </summary>
	public override void QuitMainCityWalkingHosting()
	{
		task.state = NavDataState.OK;
		task.path = null;
	}

	/// <summary>
	/// Called from Update every frame while hosting. Once waitTime runs out, the task state picks
	/// the step: PostFind moves along the path, Unknown requests a new path, and any other state is
	/// handled by CalcResult.
	/// </summary>
	public override void MainCityWalkingHosting()
	{
		if (waitTime > 0)
		{
			waitTime -= Time.deltaTime;
		}
		else
		{
			if (task.state == NavDataState.PostFind)
			{
				UpdateMove();
			}
			else if (task.state == NavDataState.Unknown)
			{
				CalcPath();
			}
			else
			{
				CalcResult(task);
			}
		}
	}

	/// <summary>
	/// Picks triple 0 to 7 (Range with int bounds excludes 8), then offsets it up to 2 units in a
	/// random horizontal direction. Rotating (1,0,0) about the y axis keeps the offset flat. For
	/// example, index 0, angle 90 and length 1 give about (178.03, -2.45, 122.3).
	/// </summary>
	private void CalcPath()
	{
		int index = UnityEngine.Random.Range(0, 8);
		Vector3 goal = new Vector3(MainCityPosition[index * 3], MainCityPosition[index * 3 + 1], MainCityPosition[index * 3 + 2]);
		float len = UnityEngine.Random.Range(0.0f, 2.0f);
		var angle = Quaternion.AngleAxis(UnityEngine.Random.Range(0.0f, 360.0f), new Vector3(0.0f, 1.0f, 0.0f));
		Vector3 rod = angle * new Vector3(1.0f, 0, 0);
		Vector3 end = goal + rod * len;
		task.start = transform.position;
		task.bCancel = false;
		task.end = end;
		task.endCell = null;
		task.startCell = null;
		// The state is reset to OK before the task is queued with the path-finding Manager;
		// CalcResult reads it on later frames.
		task.state = NavDataState.OK;
		task.path = null;
		TSingleton<Manager>.GetSingleton().AddTask(task);

	}

	/// <summary>
	/// PreFind and unknown states wait one second and check again. OK switches to moving. Failed
	/// replaces the path with one straight leg to task.end. Both turn toward the first waypoint
	/// with y flattened, so only yaw changes.
	/// </summary>
	private void CalcResult(Hexagon.PathFindTask task)
	{
		if (task == null)
		{
			return;
		}
		if (task.state == NavDataState.PreFind)
		{
			waitTime = 1.0f;
		}
		else if (task.state == NavDataState.OK)
		{
			task.state = NavDataState.PostFind;
			PlayRun();
			if (task.path != null && task.path.Count > 0)
			{
	            Vector3 dir = task.path[0] - transform.position;
				dir.y = 0;
		        dir.Normalize();
		        spinToTargetDirection(dir, true);
			}
		}
		else if (task.state == NavDataState.Failed)
		{
			task.state = NavDataState.PostFind;
			task.path = new List<Vector3>();
			task.path.Add(task.end);
			PlayRun();
			if (task.path != null && task.path.Count > 0)
			{
	            Vector3 dir = task.path[0] - transform.position;
				dir.y = 0;
		        dir.Normalize();
		        spinToTargetDirection(dir, true);
			}
		}
		else
		{
			waitTime = 1.0f;
		}
	}

	/// <summary>
	/// A null path means the leg is finished: idle for 10–30 s, then pick a new goal. An empty list
	/// is set to null here and ends on the next call. Movement uses unscaledDeltaTime, so it
	/// ignores Time.timeScale, while waitTime uses scaled time.
	/// </summary>
	private void UpdateMove()
	{

		if( task.path == null )
		{
			waitTime = UnityEngine.Random.RandomRange(10.0f, 30.0f);
			task.state = NavDataState.Unknown;
			
			PlayIdle();
		}
		else if( task.path.Count > 0 )
		{
	        Vector3 vec = task.path[0];
	        Vector3 normal = vec - transform.position;
	        float len = normal.magnitude;
	        normal.Normalize();
			
			// Example: speed 5 and a 0.02 s frame give a step of 0.1. A waypoint 0.08 away is
			// popped without moving onto it, and the next frame heads for the following point.
			float dist = GetMoveSpeed() * Time.unscaledDeltaTime;
			
			if(dist >= len)
			{
				task.path.RemoveAt(0);
				if( task.path.Count > 0 )
				{
			        normal = task.path[0] - transform.position;
					normal.y = 0;
			        normal.Normalize();
			        spinToTargetDirection(normal, true);
				}
				PlayRun();
			}
			else
			{
				transform.position = transform.position + normal * dist;
			}
		}
		else
		{
			task.path = null;
		}
	}

	/// <summary>
	/// Registers the actor in netCharList and starts the wander loop in Unknown after a random
	/// 10–30 s delay, so many characters do not all set off at once.
	/// </summary>
	protected override void Awake()
	{
		base.Awake();   
		if (sdGameLevel.instance != null)
			sdGameLevel.instance.netCharList.Add( this );
		
		task.state = NavDataState.Unknown;
		waitTime = UnityEngine.Random.RandomRange(10.0f , 30.0f);
	}

	/// <summary>
	/// Hosting replaces network replay entirely. In PVP_TeamSync a dead actor stops updating.
	/// Otherwise the controller is ticked, its speed and delay are copied out, and animation
	/// culling is switched at a 10-unit distance from the main character.
	/// </summary>
	protected override void Update()
	{
		if (mIsRunningHost)
		{
			MainCityWalkingHosting();
			return;
		}

		if (sdGameLevel.instance == null)
		{
			return;
		}

		if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_TeamSync
			&& Property != null
			&& Property.HP == 0)
		{
			return;
		}


		_moveSyncController.Tick(this);

		_velocity = (float)_moveSyncController._velocity;
		_timedelay = (float)_moveSyncController._timedelay;  
		

		if( sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldMap )
		{
			UpdateSpecialIdle(_velocity < 0.0001f);

		}
		if(Singleton<sdGlobalDatabase>.Instance.mainChar != null && mAnimController != null )
		{
	
			if ((transform.position - Singleton<sdGlobalDatabase>.Instance.mainChar.transform.position).magnitude < 10)
			{
				if (mAnimController.cullingType != AnimationCullingType.AlwaysAnimate)
				{
					//转为近景模式
					mAnimController.cullingType = AnimationCullingType.AlwaysAnimate;
				}
			}
			else
			{
				if (mAnimController.cullingType != AnimationCullingType.BasedOnRenderers)
				{
					//转为远景模式
					mAnimController.cullingType = AnimationCullingType.BasedOnRenderers;
				}
			}
		}


		
	}

	public void NotifyDisappearEvent()
	{
		if (notifyDisappear != null)
		{
			notifyDisappear();
		}
    }

	/// <summary>
	/// MoveSpeed is read as thousandths of a unit per second and MoveSpeedModPer as
	/// ten-thousandths. For example, 5000 and 2000 give 5 × 1.2 = 6.0. Without a Property the speed
	/// is 5.
	/// </summary>
	public override float GetMoveSpeed()
	{
		if (Property != null)
		{
			int raw = Property.MoveSpeed;
			return raw * 0.001f * (1 + Property.MoveSpeedModPer * 0.0001f);
		}
		return 5.0f;
	}

	/// <summary>
	/// Ends the summon with SummonEndType.Hit; the table entry is kept. An unknown id does nothing.
	/// </summary>
	public void RemoveSummon(uint uniqueID)
	{
		if (summonTable.ContainsKey(uniqueID))
		{
			GameObject go = summonTable[uniqueID] as GameObject;
			if (go != null)
			{
				sdSkillSummon summon = go.GetComponent<sdSkillSummon>();
				if (summon != null)
				{
					summon.End(SummonEndType.Hit);
				}
			}


		}
		
	}
	
	/// <summary>
	/// The key is the boxed param.userdata2. Hashtable matches boxed keys by type as well as value,
	/// so it must be a uint for RemoveSummon and ReBirthSummonObj to find it.
	/// </summary>
	public override void OnLoadSummonFinished(sdSkillSummon summon, ResLoadParams param)
	{
		SummonInfo data = (SummonInfo)param.userdata0;
		
		//缓存召唤物uniqueID映射
		summonTable[param.userdata2] = summon.gameObject;
	}
    /// <summary>
    /// ReceiveDamage goes to sdActorMsg.OnActorAction; every other action takes the base handling.
    /// </summary>
    public override void OnAction(ActionType type, object[] userdata)
    {
        switch (type)
        {
            case ActionType.ReceiveDamage:
				sdActorMsg.OnActorAction(this, type, userdata);
                break;

            default:
                base.OnAction(type, userdata);
                break;
        }
    }

	/// <summary>
	/// Does not apply the buff here. It sends AddBuff_CastActor with {this, templateId, life} to
	/// the caster, which must be an sdGameActor or the cast throws. It always returns true.
	/// </summary>
	public override bool AddBuff(int templateId, int life, sdActorInterface casterActor)
	{
		sdGameActor caster = (sdGameActor)casterActor;

			caster.OnAction(ActionType.AddBuff_CastActor, new object[] { this, templateId, life });

		return true;
	}

	/// <summary>
	/// Returns the buff's effect to EffectPool under its stored name and drops both table entries.
	/// It returns true whether or not an effect existed.
	/// </summary>
	public override bool RemoveBuff(int id)
	{
		if (buffEffect.ContainsKey(id))
        {
            GameObject go = buffEffect[id] as GameObject;
            string name = (string)buffEffectName[id];
            Singleton<EffectPool>.Instance.UnloadResource(name, go);
            buffEffect.Remove(id);
            buffEffectName.Remove(id);
        }
		return true;
	}
    /// <summary>
    /// An empty prefab name is a no-op. userdata0 to userdata3 carry bind node, lifetime, rotate
    /// flag and buff id for OnLoadBuffEffect.
    /// </summary>
    public void AddBuffEffect(string prefab, Transform bindNode, float fLife, Vector3 vLocalPos, bool bRotate, int buffid)
    {
        if (prefab.Length == 0)
        {
            return;
        }
        ResLoadParams param = new ResLoadParams();
        param.pos = vLocalPos;
        param.scale = new Vector3(1.0f, 1.0f, 1.0f);
        param.rot = Quaternion.identity;
        param.userdata0 = bindNode;
        param.userdata1 = fLife;
        param.userdata2 = bRotate;
        param.userdata3 = buffid;
        Singleton<EffectPool>.Instance.LoadResource(prefab, new ResLoadDelegate(OnLoadBuffEffect), param);
    }
    /// <summary>
    /// When _reqIndex is uint.MaxValue the loaded object itself is used; otherwise a copy is
    /// instantiated. On early exits only that first kind is destroyed here.
    /// </summary>
    protected void OnLoadBuffEffect(ResLoadParams param, UnityEngine.Object obj)
    {
        if (obj == null)
        {
            return;
        }
        if (this == null)
        {
            if (param._reqIndex == uint.MaxValue)
            {
                UnityEngine.Object.Destroy(obj);
            }
            return;
        }
        if (GetCurrentHP() <= 0)
        {
            if (param._reqIndex == uint.MaxValue)
            {
                UnityEngine.Object.Destroy(obj);
            }
            return;
        }
        GameObject prefab = null;
        if (param._reqIndex == uint.MaxValue)
        {
            prefab = (GameObject)obj;
        }
		else
		{
			prefab = (GameObject)GameObject.Instantiate(obj);
		}

        if (prefab != null)
        {
            bool bRotate = (bool)param.userdata2;
            // Without rotation the effect is unparented and sdAdjustPosition follows the bind node
            // at the offset. With rotation it is parented to the node with the given local
            // transform.
            if (!bRotate)
            {
                prefab.transform.parent = null;
                prefab.transform.localPosition = Vector3.zero;
                prefab.transform.localRotation = Quaternion.identity;
                sdAdjustPosition adjust = prefab.GetComponent<sdAdjustPosition>();
                if (adjust == null)
                {
                    adjust = prefab.AddComponent<sdAdjustPosition>();
                }
                adjust.parent = (Transform)param.userdata0;
                adjust.posOffset = param.pos;
            }
            else
            {
                prefab.transform.parent = (Transform)param.userdata0;
                prefab.transform.localPosition = param.pos;

                prefab.transform.localRotation = param.rot;
                prefab.transform.localScale = param.scale;
            }

            int buffid = (int)param.userdata3;

            // Unloads any earlier effect for the same buff id first, so each id holds at most one
            // live effect.
            RemoveBuff(buffid);
            buffEffect[buffid] = prefab;
            buffEffectName[buffid] = param._name;
            
        }
    }


	/// <summary>
	/// Points the summon and skill-effect tables at the shared config data.
	/// </summary>
	public override void CreateSummon_SkillEffectTable()
	{
		m_summonInfo = sdConfDataMgr.Instance().m_BaseSummon;
		m_SkillEffect = sdConfDataMgr.Instance().m_BaseSkillEffect;
	}


    
    /// <summary>
    /// Clears the small-map marker and the netCharList entry, then destroys the remaining buff
    /// effect objects directly rather than through EffectPool.
    /// </summary>
    void OnDestroy()
    {
		base.OnDestroy();


		if ( Singleton<sdUICharacter>.Instance != null 
			&& Singleton<sdUICharacter>.Instance.smallMap != null )
		    Singleton<sdUICharacter>.Instance.smallMap.GetComponent<sdSmallMap>().SetChar(this, false);

        if( sdGameLevel.instance != null )
		    sdGameLevel.instance.netCharList.Remove( this );


		foreach (DictionaryEntry item in buffEffect)
		{
			GameObject go = item.Value as GameObject;
			Destroy(go);
		}
		

    }



    protected override void OnLoadNake(ResLoadParams param, UnityEngine.Object obj)
    {
        base.OnLoadNake(param, obj);
    }


    /// <summary>
    /// On the WorldMap level, each job loads four clips: idle, run and two special idles. Several
    /// jobs borrow another class's special idles, and an unlisted job (for example 6) only logs an
    /// error. Other levels use the base loader.
    /// </summary>
    protected override void LoadAnimationFile(int job)
    {
        if (sdGameLevel.instance == null)
        {
            return;
        }
        if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldMap)
        {
            switch (job)
            {
                case 1:
                    loadAnimation("Model/Mdl_mainChar_0/$warrior_action/warrior_noncombat_a2_idle_02.FBX", false);
                    loadAnimation("Model/Mdl_mainChar_0/$warrior_action/warrior_noncombat_a2_run_02.FBX", false);

                    loadAnimation("Model/Mdl_mainChar_0/$warrior_action/warrior_specialidle_01.FBX", false);
                    loadAnimation("Model/Mdl_mainChar_0/$warrior_action/warrior_specialidle_02.FBX", false);

                    break;
                case 2:
                    loadAnimation("Model/Mdl_mainChar_1/$berserk_action/berserker_idle_01.FBX", false);
                    loadAnimation("Model/Mdl_mainChar_1/$berserk_action/berserker_run_01.FBX", false);

                    loadAnimation("Model/Mdl_mainChar_0/$warrior_action/warrior_specialidle_01.FBX", false);
                    loadAnimation("Model/Mdl_mainChar_0/$warrior_action/warrior_specialidle_02.FBX", false);

                    break;
                case 3:
                    loadAnimation("Model/Mdl_mainChar_0/$dreadnought_action/dreadnought_idle01.FBX", false);
                    loadAnimation("Model/Mdl_mainChar_0/$dreadnought_action/dreadnought_run01.FBX", false); 

                    loadAnimation("Model/Mdl_mainChar_0/$warrior_action/warrior_specialidle_01.FBX", false);
                    loadAnimation("Model/Mdl_mainChar_0/$warrior_action/warrior_specialidle_02.FBX", false);

                    break;
                case 4:
                    loadAnimation("Model/Mdl_mainChar_1/$mage_action/mage_noncombat_b_idle_04.FBX", false);
                    loadAnimation("Model/Mdl_mainChar_1/$mage_action/mage_noncombat_b_run_02.FBX", false);

                    loadAnimation("Model/Mdl_mainChar_1/$mage_action/mage_specialidle_01.FBX", false);
                    loadAnimation("Model/Mdl_mainChar_1/$mage_action/mage_specialidle_02.FBX", false);

                    break;
                case 5:
                    loadAnimation("Model/Mdl_mainChar_1/$wizard_action/wizard_idle_01.FBX", false);
                    loadAnimation("Model/Mdl_mainChar_1/$wizard_action/wizard_run_01.FBX", false);

                    loadAnimation("Model/Mdl_mainChar_1/$mage_action/mage_specialidle_01.FBX", false);
                    loadAnimation("Model/Mdl_mainChar_1/$mage_action/mage_specialidle_02.FBX", false);

                    break;
                case 7:
                    loadAnimation("Model/Mdl_mainChar_0/$ranger_action/ranger_noncombat_a3_idle_03.FBX", false);
                    loadAnimation("Model/Mdl_mainChar_0/$ranger_action/ranger_noncombat_a3_run_02.FBX", false);

                    loadAnimation("Model/Mdl_mainChar_0/$ranger_action/ranger_specialidle_01.FBX", false);
                    loadAnimation("Model/Mdl_mainChar_0/$ranger_action/ranger_specialidle_02.FBX", false);

                    break;
                case 9:
                    loadAnimation("Model/Mdl_mainChar_0/$cannonblazer_action/cannonblazer_idle_01.FBX", false);
                    loadAnimation("Model/Mdl_mainChar_0/$cannonblazer_action/cannonblazer_run_01.FBX", false);

                    loadAnimation("Model/Mdl_mainChar_0/$ranger_action/ranger_specialidle_01.FBX", false);
                    loadAnimation("Model/Mdl_mainChar_0/$ranger_action/ranger_specialidle_02.FBX", false);

                    break;
                case 10:
                    loadAnimation("Model/Mdl_mainChar_1/$cleric_action/cleric_noncombat_c_idle_02.FBX", false);
                    loadAnimation("Model/Mdl_mainChar_1/$cleric_action/cleric_noncombat_c_run_01.FBX", false);

                    loadAnimation("Model/Mdl_mainChar_1/$cleric_action/cleric_specialidle_01.FBX", false);
                    loadAnimation("Model/Mdl_mainChar_1/$cleric_action/cleric_specialidle_02.FBX", false);

                    break;
                case 12:
                    loadAnimation("Model/Mdl_mainChar_1/$warpriest_action/warpriest_idle01.FBX", false);
                    loadAnimation("Model/Mdl_mainChar_1/$warpriest_action/warpriest_run01.FBX", false);

                    loadAnimation("Model/Mdl_mainChar_1/$cleric_action/cleric_specialidle_01.FBX", false);
                    loadAnimation("Model/Mdl_mainChar_1/$cleric_action/cleric_specialidle_02.FBX", false);

                    break;
                case 8:
                    loadAnimation("Model/Mdl_mainChar_0/$assassin_action/assassin_idle01.FBX", false);
                    loadAnimation("Model/Mdl_mainChar_0/$assassin_action/assassin_run01.FBX", false);

                    loadAnimation("Model/Mdl_mainChar_0/$ranger_action/ranger_specialidle_01.FBX", false);
                    loadAnimation("Model/Mdl_mainChar_0/$ranger_action/ranger_specialidle_02.FBX", false);

                    break;
                case 11:
                    loadAnimation("Model/Mdl_mainChar_1/$high_priest_action/high_priest_idle_01.FBX", false);
                    loadAnimation("Model/Mdl_mainChar_1/$high_priest_action/high_priest_run_01.FBX", false);

                    loadAnimation("Model/Mdl_mainChar_1/$cleric_action/cleric_specialidle_01.FBX", false);
                    loadAnimation("Model/Mdl_mainChar_1/$cleric_action/cleric_specialidle_02.FBX", false);

                    break;
                default:
                    Debug.LogError("no define job !" + job);
                    break;
            }
        }
        else
        {
            base.LoadAnimationFile(job);
        }


        
    }
	/// <summary>
	/// Jumps to the newest buffered sample and empties the buffer. An empty buffer leaves the
	/// position unchanged.
	/// </summary>
	public void ClearMoveSyncBuffer()
    {
        int count = _moveSyncController.m_moveSyncBuffer.Count;
        if (count > 0)
        {
            MoveSyncInfo info = _moveSyncController.m_moveSyncBuffer[count - 1];
            transform.position = info.m_pos;
            _moveSyncController.m_moveSyncBuffer.Clear();
        }
    }

	/// <summary>
	/// An unknown id or a missing sdSkillSummon does nothing. Otherwise Rebirth receives the new
	/// owner, this actor and the angle.
	/// </summary>
	public override void ReBirthSummonObj(sdActorInterface newOwner, float angle, uint summonID)
	{

		if (summonTable.ContainsKey(summonID))
		{
			GameObject go = summonTable[summonID] as GameObject;
			if (go != null)
			{
				sdSkillSummon summon = go.GetComponent<sdSkillSummon>();
				if (summon != null)
				{
					summon.Rebirth(newOwner, this, angle);
				}
			}
		}

		
	}

	/// <summary>
	/// The base result is returned unchanged. Only a positive amount shows a number, and only when
	/// the level's tuiTuLogic bubble window exists.
	/// </summary>
	public  override int AddHP(int hp)
	{

		int ret = base.AddHP(hp);
		if (hp > 0)
		{
            Vector3 buffpos = transform.position; 
			buffpos.y += 2;
			if( sdGameLevel.instance.tuiTuLogic != null && sdGameLevel.instance.tuiTuLogic.bubbleWindow != null )
				sdGameLevel.instance.tuiTuLogic.bubbleWindow.CreateHPIncNumber(hp, gameObject);
		}
		return ret;
	}
}
