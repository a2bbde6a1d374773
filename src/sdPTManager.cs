/*
 * Tracks a player's run through three activity kinds, chosen by m_eATType: per-kind counters, the
 * chosen level and a flag for whether a level is running. LevelStart sets m_bStart. Later, either
 * PT_End (which Update calls when MD time runs out) or Fail clears the flag, fills the settlement
 * window with two button callbacks and hides the health bar. The first button reopens the activity
 * window, and the second returns to the world map and resets m_eATType to invalid. GetTotalAttack
 * and GetBuyTimeCost read config tables for the current or the given kind, and the Refresh methods
 * fire events so listeners can re-read the counters.
 */
using UnityEngine;
using System.Collections;
using static HeaderProto;

public class sdPTManager : Singleton<sdPTManager>
{   
    public ushort m_Times;
    public ushort m_BuyTimes;
    public byte m_PassLevel;
    public byte m_ChoiceLevel;
    public RefreshPTEvent RefreshPT;

    public ushort m_MDTimes;
    public ushort m_MDBuyTimes;    
    public byte m_MDChoiceLevel;   
    /// <summary>
    /// Maps a monster's uniqueId to how many kill notices it has received. The values are boxed
    /// ints, and LevelStart clears it only for MD.
    /// </summary>
    public Hashtable m_MonsterCount = new Hashtable();
    /// <summary>
    /// Length of an MD level in seconds, compared in Update against m_flevelTime, which accumulates
    /// Time.deltaTime.
    /// </summary>
    public float ms_LevelTime = 90;
    public RefreshMDEvent RefreshMD;
    public float m_flevelTime = 0f;
    /// <summary>
    /// True between LevelStart and the first PT_End or Fail. Both return early while it is false,
    /// so only one result is shown per level.
    /// </summary>
    public bool m_bStart = false;

    public ushort m_FDTimes;
    public ushort m_FDBuyTimes;
    public byte m_FDPassLevel;
    public byte m_FDChoiceLevel;
    public RefreshFDEvent RefreshFD; 

    public static int MAX_COUNT = 10;
    public eActivityType m_eATType = eActivityType.eAT_Invalid;
    public string m_AttackInfo = string.Empty;
    public bool mbWin = true;
    public bool m_bShowInJiesuan = false;
    public Hashtable m_PTPassLevels = new Hashtable();
    public Hashtable m_FDPassLevels = new Hashtable();

    public Vector3 m_lastposition = Vector3.zero;

    /// <summary>
    /// Resets the counters and pass-level tables only. m_eATType, m_bStart, m_MonsterCount and the
    /// MD timer keep their values.
    /// </summary>
    public void ClearData()
    {
        m_Times = 0;
        m_BuyTimes = 0;
        m_PassLevel = 0;
        m_ChoiceLevel = 0;

        m_MDTimes = 0;
        m_MDBuyTimes = 0;        
        m_MDChoiceLevel = 0;

        m_FDTimes = 0;
        m_FDBuyTimes = 0;
        m_FDPassLevel = 0;
        m_FDChoiceLevel = 0;

        m_PTPassLevels.Clear();
        m_FDPassLevels.Clear();
    }

    public void Refresh()
    {
       
        // The null check skips the call when no handler is subscribed, because invoking a null
        // delegate would throw.
        if (RefreshPT != null)
        {
            RefreshPT();
        }
    }

    public void Refresh_MD()
    {

        if (RefreshMD != null)
        {
            RefreshMD();
        }
    }

    public void Refresh_FD()
    {

        if (RefreshFD != null)
        {
            RefreshFD();
        }
    }

     
    /// <summary>
    /// Only MD needs per-level state reset here: kill counts and elapsed time restart from zero.
    /// Every kind then sets m_bStart.
    /// </summary>
    public void LevelStart()
    {
       
        switch (m_eATType)
        {          
            case eActivityType.eAT_MD:
                {
                    m_MonsterCount.Clear();
                    m_flevelTime = 0;
                }
                break;

        }
       
        m_bStart = true;
         
    }

    public int GetTotalAttack()
    {     
		sdHashtable AttackInfo = null;
		switch(m_eATType)
		{                       
		case eActivityType.eAT_PT:
			AttackInfo = sdConfDataMgr.Instance().GetTable("dmdsxactivitytemplateconfig.pttemplates");
			break;
        case eActivityType.eAT_MD:
            AttackInfo = sdConfDataMgr.Instance().GetTable("dmdsxactivitytemplateconfig.mdtemplates");
            break;
        case eActivityType.eAT_FD:
            AttackInfo = sdConfDataMgr.Instance().GetTable("dmdsxactivitytemplateconfig.fdtemplates");
            break;
		}

        // The key is the chosen level of the current kind: m_MDChoiceLevel for MD, m_FDChoiceLevel
        // for FD and m_ChoiceLevel otherwise. If m_eATType matches no case, AttackInfo stays null
        // and this line throws.
        sdHashtable temp = AttackInfo[m_eATType == eActivityType.eAT_MD ? m_MDChoiceLevel : (m_eATType == eActivityType.eAT_FD ? m_FDChoiceLevel : m_ChoiceLevel)] as sdHashtable;
        // Reads AreaCount from the level's template and parses its text as an int. If the level
        // key is absent, temp is null and this line throws, and int.Parse throws on non-numeric
        // text.
        int times = int.Parse(temp["AreaCount"].ToString());
		return times;
    }

    /// <summary>
    /// Continue callback for the settlement window. It reopens the activity window for the same
    /// kind at m_lastposition, then hides the settlement window if it exists.
    /// </summary>
    void PT_ContinueClick()
    {

        Singleton<sdUICharacter>.Instance.ShowPTWnd(true, m_eATType, m_lastposition, false);
        if(Singleton<sdUICharacter>.Instance.GetJiesuanWnd() != null)
        {
            Singleton<sdUICharacter>.Instance.GetJiesuanWnd().SetActive(false);
        }
    }

    public void PT_End()
    {
        if (!m_bStart)
            return;

        // The flag is cleared first, so a second call in the same level, including one from
        // Update, returns at the guard above.
        m_bStart = false;
        Singleton<sdGlobalDatabase>.Instance.mainChar.AddBuff(52, 0, Singleton<sdGlobalDatabase>.Instance.mainChar);
        mbWin = true;
        m_bShowInJiesuan = true;

        EventDelegate NotPlaceHolderYet = new EventDelegate(new EventDelegate.Callback(this.PT_ContinueClick));
        EventDelegate PlaceHolder2 = new EventDelegate(new EventDelegate.Callback(this.JumpMainCity));

        // MD levels end by timeout in Update, so they report End rather than Success. Other kinds
        // report Success.
        if (m_eATType == eActivityType.eAT_MD)        
            Singleton<sdUICharacter>.Instance.SetJiesuanInfo(ResultType.End, "jx", NotPlaceHolderYet, "fhzc", PlaceHolder2, false, string.Empty);           
        else
            Singleton<sdUICharacter>.Instance.SetJiesuanInfo(ResultType.Success, "jx", NotPlaceHolderYet, "fhzc", PlaceHolder2, false, string.Empty);           
       
        sdMovieDialogue.BuffChange(true, true);
        //屏蔽针对主角的操控，和技能释放
        Singleton<sdGlobalDatabase>.Instance.mainChar.AddDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_STAY, false);
        Singleton<sdGlobalDatabase>.Instance.mainChar.AddDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_LIMIT_SKILL, false);
        Singleton<sdUICharacter>.Instance.Vibrate(500);
        // Runs after the result window is set up and the character's actions are limited, so the
        // victory camera plays over a locked character.
        sdGameLevel.instance.mainCamera.InitVictory(null);
        sdGameLevel.instance.tuiTuLogic.ShowFightResult(null);//隐藏血条  
    }

    public void Fail()
    {
        if(!m_bStart)
            return;

        m_bStart = false;
        mbWin = false;
        m_bShowInJiesuan = true;
        sdMovieDialogue.BuffChange(true, true);        

        EventDelegate NotPlaceHolderYet = new EventDelegate(new EventDelegate.Callback(this.OnFail));
        EventDelegate PlaceHolder2 = new EventDelegate(new EventDelegate.Callback(this.JumpMainCity));

        // For MD, Fail shows End like PT_End does and skips the zeroed settlement message. Other
        // kinds get Fail plus ShowjiesuanWnd.
        if (m_eATType == eActivityType.eAT_MD)
            Singleton<sdUICharacter>.Instance.SetJiesuanInfo(ResultType.End, "jx", NotPlaceHolderYet, "fhzc", PlaceHolder2, false, string.Empty);
        else
        {
            Singleton<sdUICharacter>.Instance.SetJiesuanInfo(ResultType.Fail, "jx", NotPlaceHolderYet, "fhzc", PlaceHolder2, false, string.Empty);
            ShowjiesuanWnd();
        }
        sdGameLevel.instance.tuiTuLogic.ShowFightResult(null);//隐藏血条    
    }

    void JumpMainCity()
    {
        if (Singleton<sdUICharacter>.Instance.GetJiesuanWnd() != null)
        {
            Singleton<sdUICharacter>.Instance.GetJiesuanWnd().SetActive(false);
        }
        Singleton<sdUICharacter>.Instance.TuiTu_To_WorldMap();
        // Resetting the kind means Update no longer ticks the MD timer. GetTotalAttack would find
        // no table until m_eATType is set again.
        m_eATType = eActivityType.eAT_Invalid;
    }

    /// <summary>
    /// Retry callback after a failure. It behaves like PT_ContinueClick: it hides the settlement
    /// window and reopens the activity window for the same kind.
    /// </summary>
    void OnFail()
    {
        if (Singleton<sdUICharacter>.Instance.GetJiesuanWnd() != null)
        {
            Singleton<sdUICharacter>.Instance.GetJiesuanWnd().SetActive(false);
        }
        Singleton<sdUICharacter>.Instance.ShowPTWnd(true, m_eATType, m_lastposition, false);
    }

    void ShowjiesuanWnd()
    {

        // Builds a treasure message locally with level, star, money, experience and all counts set
        // to zero. The arrays are allocated so they are not null when the message is passed to
        // SetJiesuanMsg.
        CliProto.SC_TREASURE_CHEST_NTF netmsg_get_treasures = new CliProto.SC_TREASURE_CHEST_NTF();
        netmsg_get_treasures.m_PetAbout = new uint[60];
        netmsg_get_treasures.m_CardInfos = new CliProto.SLevelSelectCardInfo[5];
        netmsg_get_treasures.m_TempCardInfos = new CliProto.SLevelSelectCardInfo[5];

        netmsg_get_treasures.m_LevelID = (uint)0;
        netmsg_get_treasures.m_CurGetStar = 0;
        netmsg_get_treasures.m_QuickEnd = 0;
        netmsg_get_treasures.m_Money = 0;
        netmsg_get_treasures.m_Experience = 0;

        netmsg_get_treasures.m_PetAboutCount = 0;
        netmsg_get_treasures.m_GetCount = 0;
        netmsg_get_treasures.m_TempCount = 0;


        Singleton<sdUICharacter>.Instance.SetJiesuanMsg(netmsg_get_treasures);

        Singleton<sdUICharacter>.Instance.ShowJiesuanWnd(1);
    }
      
    /// <summary>
    /// Counts kills per monster uniqueId. Non-monster actors are ignored, which keeps the cast
    /// below limited to monsters.
    /// </summary>
    public void NotifyMonsterKilled(sdActorInterface kActor)
    {
        if (kActor.actorType == ActorType.AT_Monster)
        {
            sdGameMonster monster = (sdGameMonster)kActor;
            
            if (m_MonsterCount.ContainsKey(monster.uniqueId))
            {
                int temp = (int)m_MonsterCount[monster.uniqueId];
                m_MonsterCount[monster.uniqueId] = temp + 1;
            }
            else
                m_MonsterCount[monster.uniqueId] = 1;
        }
    }

    void Update()
    {
        if (m_bStart)
        {
            switch(m_eATType)
            {
                case eActivityType.eAT_MD:
                {
                    m_flevelTime += Time.deltaTime;
                    // With the default of 90 seconds at 60 frames per second, this trips after
                    // about 5400 frames. PT_End then clears m_bStart, so drops are disabled and
                    // the audio plays once.
                    if(m_flevelTime >= ms_LevelTime)                    
                    {
                        Singleton<sdResourceMgr>.Instance.m_bDropItemValid = false;
                        Singleton<sdUICharacter>.Instance.PlayAudio("$win_auto_loop.ogg", 1f, 0);
                        PT_End();
                    }
                }
                ;break;
            }
        }
    }

    /// <summary>
    /// Returns 100 unless the config has both the buy-time key for the kind and a matching cost
    /// key. A missing cost key logs an error and keeps 100, and kinds other than PT, FD and MD
    /// always get 100.
    /// </summary>
    public int GetBuyTimeCost(eActivityType type, int buytimes)
    {
        int cost = 100;
        if (type == eActivityType.eAT_PT)
        {
            sdHashtable config = sdConfDataMgr.Instance().GetTable("config");
            if (config.ContainsKey("ptbuyTime"))
            {
                sdHashtable ptbuytime = config["ptbuyTime"] as sdHashtable;
                int maxbt = (int)ptbuytime["value"];
                // Maps buytimes onto a cost key counted down from the configured maximum. For
                // example, with maxbt 5, buytimes 5 gives index 1 ("ptbuycost1") and buytimes 1
                // gives index 5. The (int) unboxing throws if the stored value is not a boxed int.
                int index = maxbt - buytimes + 1;
                if (config.ContainsKey("ptbuycost" + index))
                {
                    sdHashtable ptbuycout = config["ptbuycost" + index] as sdHashtable;
                    cost = (int)ptbuycout["value"];
                }
                else
                {
                    Debug.LogError("config ptbuycost" + index + " not exist!!");
                }
            }
        }
        else if (type == eActivityType.eAT_FD)
        {
            sdHashtable config = sdConfDataMgr.Instance().GetTable("config");
            if (config.ContainsKey("fdbuyTime"))
            {
                sdHashtable ptbuytime = config["fdbuyTime"] as sdHashtable;
                int maxbt = (int)ptbuytime["value"];
                int index = maxbt - buytimes + 1;
                if (config.ContainsKey("fdbuycost" + index))
                {
                    sdHashtable ptbuycout = config["fdbuycost" + index] as sdHashtable;
                    cost = (int)ptbuycout["value"];
                }
                else
                {
                    Debug.LogError("config fdbuycost" + index + " not exist!!");
                }
            }
        }
        else if (type == eActivityType.eAT_MD)
        {
            sdHashtable config = sdConfDataMgr.Instance().GetTable("config");
            if (config.ContainsKey("mdbuyTime"))
            {
                sdHashtable mdbuytime = config["mdbuyTime"] as sdHashtable;
                int maxbt = (int)mdbuytime["value"];
                int index = maxbt - buytimes + 1;
                if (config.ContainsKey("mdbuycost" + index))
                {
                    sdHashtable mdbuycout = config["mdbuycost" + index] as sdHashtable;
                    cost = (int)mdbuycout["value"];
                }
                else
                {
                    Debug.LogError("config mdbuycost" + index + " not exist!!");
                }
            }
        }


        return cost;
    }
}
