/*
 * Keeps client-wide state in one singleton: the main character and its item tables, stopwatch
 * frame timing, server clock synchronisation, a pending solo invite, and pools of reusable
 * PVPAutoFight objects and render textures. Awake starts the stopwatch and Start seeds s_LastTime.
 * After that, each Update advances TimeNow and TimeDelta, adds elapsed milliseconds to the time
 * since the server begin time, counts down the solo invite and refreshes ServerDateTime. Setting
 * ServerBeginTime restarts that elapsed count. The pause and focus callbacks share one flag so
 * local notifications are refreshed once per trip to the background.
 */
using UnityEngine;
using System.Collections.Generic;

public class HideShowInfo
{
	public sdActorInterface actor;
	public float fHideTime;					// ¿ÉÒÔ³¢ÊÔÒþ²ØµÄÊ±¼ä£¬Ê±¼äÏÞÖÆ£¬±ÜÃâÕý³£¹ÖÎïËÀÍöºóÒþ²Ø
	public float fDistance;
}

public class sdGlobalDatabase : Singleton<sdGlobalDatabase>
{
	public bool m_bMonsterInit = false;					// ¹ÖÎïÊÇ·ñ³õÊ¼»¯¹ý£¬ÓÃÓÚÅÐ¶ÏÐÂ¹¿Æ¤
	
	public uint Pay_AreaID;
	public uint Pay_GroupID = 0;
	
	public sdMainChar mainChar = null;  // save mainChar when entering the game
	
	public GameObject mFingerObject = null;
	private ulong m_ClientDBID = 1000000;
	private Vector3 LastPosition = Vector3.zero;
	public Quaternion LastMainCityQuat = Quaternion.identity;
	
	//DPSµÄ¼ÆÊýÆ÷
	public static long TimeSinceStart = 0;
	/// <summary>
	/// TimeNow is the stopwatch reading at the latest Update, in 100 ns ticks. TimeDelta is the gap
	/// between the last two readings, so 16 ms shows as 160000.
	/// </summary>
	public static long TimeNow = 0;
	public static long TimeDelta = 0;

	//±¾µØÍÆËÍÏûÏ¢¼ÇÂ¼
	public List<string> OrginLocalPushString;//±£´æÊÖ»ú»Ø´«´æ¼ÇÂ¼
	public List<string> LocalPushString;//°Ñ×Ö·û´®×ª³ÉÐÇÆÚÐÅÏ¢´æ´¢

	public int absorbHurt;                 // Îü¹¥
	public int reflectHurt;                // ·´É×
	public bool AutoCommonSkill;          // ×Ô¶¯ÆÕÍ¨¹¥»÷
	public float AutoCommonTime;          // ×Ô¶¯ÆÕÍ¨¹¥»÷¼ä¸ôÊ±¼ä
	
	/// <summary>
	/// Milliseconds counted by Update since ServerBeginTime was last set; that setter resets it to
	/// 0.
	/// </summary>
	protected ulong mTimeFromServerBeginTime = 0;
	public ulong mLocalNow = 0;
	public ulong mLocalBeginTime = 0;
	protected ulong mServerBeginTime = 0;
	public ulong CS_OffsetTime;
	
	/// <summary>
	/// Increments before returning, so the first ID is 1000001 and each later call gives the next
	/// number.
	/// </summary>
	public ulong GetClientDBID()
	{
		m_ClientDBID++;
		return m_ClientDBID;
	}
	
	void Awake()
	{
		// The stopwatch is started first because TimeNow and every later TimeDelta are measured on
		// it, in 100 ns ticks.
		watch.Start();
		TimeSinceStart = watch.Elapsed.Ticks;
		TimeNow = TimeSinceStart;
		
		// Runs SDK initialisation and app activation on the Android UI thread. Any exception, for
		// instance where the Java classes cannot be loaded, is swallowed so Awake still finishes.
		try
		{
			Debug.Log("FB Init & ActivateApp");
			AndroidJavaClass sdkClass = new AndroidJavaClass("com.facebook.FacebookSdk");
			AndroidJavaClass loggerClass = new AndroidJavaClass("com.facebook.appevents.AppEventsLogger");
			AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
			AndroidJavaObject context = currentActivity.Call<AndroidJavaObject>("getApplicationContext");
			currentActivity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
			{
				sdkClass.CallStatic("sdkInitialize", context);
				loggerClass.CallStatic("activateApp", currentActivity);
			}));
		}
		catch
		{
		}
	}
	
	/// <summary>
	/// Returns null when no finger object is set or when it lacks a FingerGesturesInitializer, so
	/// callers must check the result.
	/// </summary>
	public FingerControl GetFingerControl()
	{
		if(mFingerObject == null)
			return null;
		
		FingerGesturesInitializer initializer = mFingerObject.GetComponent<FingerGesturesInitializer>();
		if(initializer == null)
			return null;
		
		return initializer.CharFingerControl;
	}
	
	public ulong TimeFromServerBeginTime
	{
		get
		{
			return mTimeFromServerBeginTime;
		}
	}
	public ulong ServerBeginTime
	{
		get
		{
			return mServerBeginTime;
		}
		// Takes milliseconds since the Unix epoch and restarts the elapsed-millisecond count. It
		// then stores CS_OffsetTime as the tick difference between that instant and
		// mLocalBeginTime.
		set
		{
			mServerBeginTime = value;
			mTimeFromServerBeginTime = 0;
			
			System.DateTime UTCTime = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
			UTCTime = UTCTime.AddMilliseconds(mServerBeginTime);
			
			CS_OffsetTime = (ulong)UTCTime.Ticks - mLocalBeginTime;
		}
	}
	
	public static bool m_open_voice = true;		// ÊÇ·ñ¿ªÆôÓïÒô
	public static bool m_world_voice = false;	// ÊÇ·ñ¿ªÆôÊÀ½çÓïÒô
	public static bool m_team_voice = false;	// ÊÇ·ñ¿ªÆô¶ÓÎéÓïÒô
	public static bool m_guild_voice = false;	// ÊÇ·ñ¿ªÆô¹«»áÓïÒô
	
	public Vector3 LastMainCityPos
	{
		get
		{
			// A new spot is picked only on the first read after construction or after
			// ClearLastPosQuat. It is a random point 6 to 8.5 units from a fixed centre in the
			// horizontal plane, together with a random facing.
			if(bPosInit == false)
			{
				bPosInit = true;
				Vector3 Center = new Vector3(165.52f, -2.37167f, 144.31f);
				float distance = Random.Range(6.0f,8.5f);
				
				Quaternion angle = Quaternion.AngleAxis(Random.Range(0,360.0f), new Vector3(0, 1, 0));
				Vector3 offset = angle * new Vector3(1.0f, 0.0f, 0.0f);
				LastPosition = Center + offset * distance;
				
				// This uses the integer overload, so the yaw is a whole number of degrees from
				// -100 to 99.
				LastMainCityQuat = Quaternion.AngleAxis(Random.Range(-100,100), new Vector3(0, 1, 0));;
			}
			
			return LastPosition;
		}
		// Assigning does not set bPosInit, so a value stored before the first read is replaced by
		// the random pick on that read.
		set
		{
			LastPosition = value;
		}
	}
	
	public short mServermTimeZone = 0;
	private bool bPosInit = false;
	
	public void ClearLastPosQuat()
	{
		bPosInit = false;
	}
	public sdPlayerProperty MainCharBaseProp;
	public sdHashtable MainCharSkillInfo;
	
	private void Update()
	{
		// TimeDelta is in 100 ns ticks (the stopwatch read as a TimeSpan), as its readers scale it.
		long TimeSampleTest = watch.Elapsed.Ticks;
		TimeDelta = TimeSampleTest - TimeNow;
		TimeNow = TimeSampleTest;
		
		// Converts the DateTime.Now tick gap since the previous frame into whole milliseconds.
		// Integer division drops the remainder, so 166667 ticks adds 16.
		mTimeFromServerBeginTime += (ulong)((System.DateTime.Now.Ticks - s_LastTime) / 10000);
		
		s_LastTime = System.DateTime.Now.Ticks;
		mLocalNow = (ulong)System.DateTime.UtcNow.Ticks;
		
		// The countdown uses unscaled time, so a changed time scale does not stretch it. When it
		// runs out while an invite is pending, a refusal is sent for SOLO_DBID and the invite is
		// cleared.
		if(SOLO_TIME > 0)
		{
			SOLO_TIME -= Time.unscaledDeltaTime;
		}
		
		if(HasSoloInvite&&SOLO_TIME <= 0)
		{
			sdActorMsg.send_SOLO_REPLY_REQ(false, sdGlobalDatabase.Instance.SOLO_DBID);
			HasSoloInvite = false;
		}

		UpdateServerTime();
	}

	System.DateTime UTCTime = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
	
	public System.DateTime ServerDateTime = new System.DateTime();
	/// <summary>
	/// Builds ServerDateTime, in local time, from ServerBeginTime plus the milliseconds counted
	/// since then.
	/// </summary>
	public void UpdateServerTime()
	{
		ulong TimeUTC = sdGlobalDatabase.Instance.ServerBeginTime + sdGlobalDatabase.Instance.TimeFromServerBeginTime;
		ServerDateTime = UTCTime.AddMilliseconds(TimeUTC);
		ServerDateTime = ServerDateTime.ToLocalTime();
	}
	
	//·þÎñ¶Ë¸øµØ·½µÄ²»ÊÇ±¾µØÊ±¼äÊ±µÄ´¦Àí±íÏÖ
	public static System.DateTime ConvertServerTimeToClientTime(double dbMilliseconds)
	{
		System.DateTime dtUTCTime = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
		dtUTCTime = dtUTCTime.AddMilliseconds(dbMilliseconds);
		dtUTCTime = dtUTCTime.ToLocalTime();
		return dtUTCTime;
	}
	
	/// <summary>
	/// Converts the UTC ticks elapsed since mLocalBeginTime into milliseconds and adds them to the
	/// server start; 50000000 ticks adds 5000 ms. mLocalNow changes only in Update, so the result
	/// stays the same within a frame.
	/// </summary>
	public ulong ServerTimeNow()
	{
		ulong LocalDelta = mLocalNow - mLocalBeginTime;
		return mServerBeginTime + LocalDelta / 10000;
	}
	
	/// <summary>
	/// Inverse of ServerTimeNow: turns server milliseconds into local UTC ticks. serverTime should
	/// not be earlier than ServerBeginTime, because the subtraction is unsigned.
	/// </summary>
	public ulong ServerTime_To_ClientTime(ulong serverTime)
	{
		ulong ServerDelta = serverTime - ServerBeginTime;
		return mLocalBeginTime + ServerDelta * 10000;
	}
	
	public GameObject NGUIRoot = null;
	public Camera UICamera = null;
	/// <summary>
	/// Destroys any earlier root at once, then adopts the scene object named NGUIRoot and keeps it
	/// across scene loads. UICamera is replaced only when an object named UICamera exists.
	/// </summary>
	public void InitNGUIRoot()
	{
		if(NGUIRoot != null)
		{
			GameObject.DestroyImmediate(NGUIRoot);
		}
		
		NGUIRoot = GameObject.Find("NGUIRoot");
		Object.DontDestroyOnLoad(NGUIRoot);
		GameObject UICameraRoot = GameObject.Find("UICamera");
		if(UICameraRoot != null)
			UICamera = UICameraRoot.camera;
	}

	/// <summary>
	/// Seeds s_LastTime so the first Update measures from here instead of from 0.
	/// </summary>
	public void Start()
	{
		s_LastTime = System.DateTime.Now.Ticks;
	}

	/// <summary>
	/// In test mode, replaces MainCharItemInfo with a new table of six fixed items keyed by
	/// instanceID; otherwise the table is left alone. Returns true either way.
	/// </summary>
	public bool init(bool testMode)
	{
		if(testMode)
		{
			System.Collections.Hashtable itemTable = new System.Collections.Hashtable();
			MainCharItemInfo = itemTable;
			
			ulong[] testItemIds = { 1000999, 1001000, 1001001, 1001002, 1001004, 1001005 };
			foreach(ulong itemId in testItemIds)
			{
				sdGameItem item = Singleton<sdGameItemMgr>.Instance.getItem(itemId);
				itemTable[item.instanceID] = item;
			}
		}
		
		return true;
	}

	/// <summary>
	/// Created with the instance, so it exists before Awake starts it. Update and the resume check
	/// read it as TimeSpan ticks.
	/// </summary>
	public System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
	public uint SceneId;
	public uint SceneType;
	public int ShowDPS;
	public int AllowDeleteRole;
	public bool FullAutoMode;

	public System.Collections.Hashtable MainCharItemInfo;
	public System.Collections.Hashtable MainCharSpellItemInfo;
	public System.Collections.Hashtable MainCharFashionInfo;
	public int TuituAck;
	
	public int OpenLevel_Index;
	public int OpenLevel_FirstTime;
	
	public bool needSkillError = true;			// Ò»¸ö±¦Îïµ¥¶À¼ÆËãÊôÐÔÊÇ·ñÐèÒªÅÐ¶Ï¼¼ÄÜµÈ¼¶
	public bool moviedialogue = false;

	public List<int> suitBuff;		// ÌØÊâ×°±¸
	public List<int> spellBuff;		// ÌØÊâ×°±¸
	public List<int> divineEquipBuff;		// ÌØÊâ×°±¸
	public List<int> jobBuff;			//ÌØÊâ×é¶Ó´ø¶¯buff

	public static long s_LastTime;
	

	public bool ShowMap = false;
	public int TeamID = 0;		// ×éÆ¥id
	public CliProto.SChaosRobotData[] RobotInfo;	// »úÆ÷ÈË
	public int RobotCount;							// »úÆ÷ÈËÊýÁ¿
	public ulong StopTime;				// Í£Ö¹²õ¾çµÄÊ±¼äµã£¬ÓÃÓÚÖØÁ¬Ê±ÖØÐÂÆ¥Åä
	public bool hideeffect = false;
	
	public int MaxPetCount = 2;
	public int[] InitBuff;

	// »Ø³Ç×ø±ê
	public Vector3[] BirthPos;
	public Vector2 worldmapcamerapos = Vector2.zero;
	public bool PetInDeadOrAlive = false;

	// solo pvp
	public bool HasSoloInvite;
	public ulong SOLO_DBID;
	public string SOLO_NAME = "";
	public int SOLO_LEVEL;
	public float SOLO_TIME = 0;
	public int SOLO_TEAM;
	public int SOLO_SHARE;
	public int SOLO_ATK;
	public int SOLO_MiliLvl;
	public List<sdPetProperty> SOLO_PET_PROPERTY = new List<sdPetProperty>();
	public int TestMode = -1;

	public bool bRelogin;

	/// <summary>
	/// TimeNow at the last pause. It stays 0 until a pause happens, and the resume check treats 0
	/// as no pause.
	/// </summary>
	long lastPauseTime = 0;
	
	public uint Level_ExpRate_Normal;
	public uint Level_ExpRate_Elite;
	public uint Level_ExpRate_Expert;
	public uint Level_ExpRate_Team;

	// ÓÃÓÚ+-xor»ù×¼Öµ£¬²»ÊÇ¿íËÉ´¦´ý£¬ÒòÎªÈç¹ûÓÃ¹Ì¶¨Öµ¿ÉÄÜ±»Ö±½ÓÐÞ¸Ä
	public static int xorValue = 78;

	/// <summary>
	/// ÐÂÊÖÇý¶¯Ê¹ÓÃ(ÔÝ¿ÕÖÃÎ¦)
	/// </summary>
	public bool AutoDir = true;
	public bool AutoMode = true;
	
	public int LevelDifficulty = -1;
	public int DragTimeLimit = 1;
	public int DragDistanceLimit = 30;
	public Vector3 RelivePos = Vector3.zero;
	public float ForecastTime = 1f;
	public float MinRollTime = 0.05f;
	public float MinRollDistance = 200;
	
	private List<PVPAutoFight> pvpAutoFightList = new List<PVPAutoFight>();
	
	/// <summary>
	/// Reuses the oldest pooled object when one exists. Reused objects are not reset here.
	/// </summary>
	public PVPAutoFight NewPvpAuto()
	{
		if(pvpAutoFightList.Count == 0)
			return new PVPAutoFight();
		
		PVPAutoFight result = pvpAutoFightList[0];
		pvpAutoFightList.RemoveAt(0);
		return result;
	}
	
	/// <summary>
	/// Ignores null and objects already in the pool, so one object cannot be handed out twice.
	/// </summary>
	public void DeletePvpAuto(PVPAutoFight fight)
	{
		if(fight == null)
			return;
		
		if(pvpAutoFightList.Contains(fight))
			return;
		
		pvpAutoFightList.Add(fight);
	}

	void OnApplicationPause(bool isPause)
    {
        if (isPause)
        {
            Debug.Log("OnApplicaitionPause true");
            // Refreshes notifications only if none has been done since the last resume or focus,
            // so a pause that follows a focus loss does not repeat it.
            if (!bIsRefreshLocalPush)
            {
                bIsRefreshLocalPush = true;
                if (LocalPushString != null && LocalPushString.Count > 0)
                {
                    LoginUI.RefreshNotification(LocalPushString);
                }
            }

            // Stored in 100 ns ticks and compared against watch.Elapsed.Ticks on resume.
            lastPauseTime = TimeNow;
        }
        else
        {
            Debug.Log("OnApplicaitionPause false");
            bIsRefreshLocalPush = false;

            // Reconnects only outside the editor and the login level, after the first store check,
            // when the store mode is not Google, and after a recorded pause longer than 90000000
            // ticks (9 s).
            if (sdGameLevel.instance != null && !Application.isEditor && sdGameLevel.instance.levelType != sdGameLevel.LevelType.Login &&
                Singleton<sdAndroidStoreManager>.Instance.checker.m_checkMode != (int)AndroidStoreChecker.CheckStoreState.CHECK_STATE_FIRST &&
                Singleton<sdAndroidStoreManager>.Instance.m_mode != (int)sdAndroidStoreManager.MODE.ANDROID_STORE_GOOGLE
                && lastPauseTime != 0 && watch.Elapsed.Ticks - lastPauseTime > 90000000)
            {
                // Drops the connection, runs the disconnect handling, then starts a fresh gate
                // login.
                SDNetGlobal.disConnect();
                SDNetGlobal.OnDisconnect();
                SDNetGlobal.doGateLogin(true);
            }
            PushManager.deletePushObjects();

            // Reports app activation again on the UI thread; failures are swallowed, as in Awake.
            try
            {
                Debug.Log("FB Active");
                AndroidJavaClass loggerClass = new AndroidJavaClass("com.facebook.appevents.AppEventsLogger");
                AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                AndroidJavaObject context = currentActivity.Call<AndroidJavaObject>("getApplicationContext");
                currentActivity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
                {
                    loggerClass.CallStatic("activateApp", currentActivity);
                }));
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Shares bIsRefreshLocalPush with OnApplicationPause. Regaining focus clears the flag, and
    /// losing focus refreshes notifications once until the flag is cleared again.
    /// </summary>
    void OnApplicationFocus(bool isFocus) //ÓÃ»§ÊÖ»ú½â¶³Ê±, ÊÖ»ú»Øµ½×îÉÏ²ãÊ±¼¤»îAPP. ÔÚÐÔÄÜÒÔ¼°µçÁ¿È±·¦µÄÇé¿öÏÂ£¬¸Ã·½·¨Î´±»µ÷ÓÃ¡£
    {
        if (isFocus)
        {
            bIsRefreshLocalPush = false;
        }
        else
        {
            if (!bIsRefreshLocalPush)
            {
                bIsRefreshLocalPush = true;
                if (LocalPushString != null && LocalPushString.Count > 0)
                {
                    LoginUI.RefreshNotification(LocalPushString);
                }
            }
        }
    }

	// ±ê¼ÇÊÇ·ñÐèÒªË¢ÐÂÉú³ÉµÄÍÆËÍ
	bool bIsRefreshLocalPush = true;

	private List<RenderTexture> RenderTextureCache = new List<RenderTexture>();

	/// <summary>
	/// A cached texture is returned whatever isBig asks for, so its size is whatever it was created
	/// with. A new 1024 or 512 square ARGB32 texture is made only when the cache is empty.
	/// </summary>
	public RenderTexture CreateRenderTexture(bool isBig = false)
	{
		RenderTexture thereTexture = null;
		if(RenderTextureCache.Count > 0)
		{
			thereTexture = RenderTextureCache[0];
			RenderTextureCache.RemoveAt(0);
		}
		else if(isBig == true)
		{
			thereTexture = new RenderTexture(1024, 1024, 1, RenderTextureFormat.ARGB32, RenderTextureReadWrite.Linear);
			thereTexture.Create();
		}
		else
		{
			thereTexture = new RenderTexture(512, 512, 1, RenderTextureFormat.ARGB32, RenderTextureReadWrite.Linear);
			thereTexture.Create();
		}
		return thereTexture;
	}
	
	/// <summary>
	/// Keeps the texture for reuse instead of releasing it. Null is ignored, and a texture handed
	/// back twice is added twice.
	/// </summary>
	public void DestoryRenderTexture(RenderTexture tex)
	{
		if(tex != null)
		{
			RenderTextureCache.Add(tex);
		}
	}
}
