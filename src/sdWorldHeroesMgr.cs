/*
 * Client-side manager for a timed one-on-one PVP mode. It holds server-filled lists such as
 * rivals, records, worship and rank, and raises events when each list changes. SetRivalInfo must
 * run first: it turns the rival's server record into property, item, skill, buff and pet tables.
 * InitPVPRival then binds the spawned rival, subscribes the death handlers and starts loading the
 * rival's pets. StartPK begins a ready countdown that Update turns into the fight timer. Deaths
 * and timeouts reach PKStop, which freezes both sides and shows the result window; a result
 * message goes to the server through sdWorldHeroMsg.Send_SKYRARESULT.
 */
using static HeaderProto;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class sdWorldHeroesMgr : Singleton<sdWorldHeroesMgr>
{
    /// <summary>
    /// Seconds in the ready phase; StartPK loads this into m_fCountDown.
    /// </summary>
    static public float ms_ReadyTime = 5.9f;
    /// <summary>
    /// Seconds in the fight phase; Update loads this into m_fCountDown when the ready countdown
    /// drops below zero.
    /// </summary>
    static public float ms_pkTime = 120.0f;
    /// <summary>
    /// Each event is raised by its matching Notify method in the Event region and is null while it
    /// has no subscribers.
    /// </summary>
    public RefreshRivalEvent RefreshRival;
    public RefreshPkRecordEvent RefreshPkRecord;
    public RefreshWorshipEvent RefreshWorship;
    public RefreshRankEvent RefreshRank;
    public RefreshShopEvent RefreshShop;
    public RefreshBuyTimeEvent RefreshBuyTime;
    public RankChangeEvent RankChange;

    /// <summary>
    /// The constructor arguments only set starting capacity; these lists can grow past them.
    /// m_listRival is indexed by m_RivalIndex in CreateBasePropertyTable.
    /// </summary>
    public List<SRoleRsServerInfo> m_listRival = new List<SRoleRsServerInfo>(5);
    public List<pkRecord> m_lstPKRecord = new List<pkRecord>(25);
    public List<SRoleRsServerInfo> m_listWorship = new List<SRoleRsServerInfo>(3);
    public List<SKYWORSHIP> m_listWorshipMark = new List<SKYWORSHIP>(3);
    public List<SRoleRsServerInfo> m_listRank = new List<SRoleRsServerInfo>(10);
    public Hashtable m_shopMark = new Hashtable(10);
    public int m_nItemIndex = -1;
    public uint m_Rank = 0;
    public uint m_PreRank = 0;
    /// <summary>
    /// -1 is the value ClearData restores, as it does for the other counters and flags it resets.
    /// </summary>
    public int m_pkTimes = -1;
    public int m_boughtpkTimes = 0;
    public int m_buypkTimes = 10;
    public ulong m_selfWSMoney = 0;
    public uint m_selfWSTime = 0;
    public byte m_byType = 0;
    public bool m_bClickRefresh = false;
    public bool m_bClickWorship = false;
    /// <summary>
    /// 127 is the reset value that ClearData also restores.
    /// </summary>
    public byte m_clickWorshipIndex = 127;
    public bool m_bRequestRival = true;
    public int m_nTitleID = 0;
    public int m_nVipLevel = 0;
    /// <summary>
    /// -1 means no entry is selected. CreateBasePropertyTable copies hair and skin from m_listRival
    /// only when this index is in range.
    /// </summary>
    public int m_RivalIndex = -1;
    public bool m_bShowInJiesuan = false;
    public bool mbWin = false;
    /// <summary>
    /// Holds the last rival HP pushed to the UI, so the UI is updated only when HP changes.
    /// InitPVPRival resets it to -1, so the first real HP value always differs and gets pushed.
    /// </summary>
    public int LastHP = -1;
    public string m_strGuildName = string.Empty;


    /// <summary>
    /// Built by SetRivalInfo and null until then. Update, UpdateFightUI and KillMe read its DBID
    /// and Name once a fight is under way.
    /// </summary>
    protected sdPlayerProperty mPVPBaseProperty = null; //敌人基本属性
    protected Hashtable mPVPItemProperty = null;        //敌人物品属性
    protected sdHashtable mPVPSkillProperty = null;     //敌人的技能
    protected List<int> mBuffList = new List<int>();   //公会等级buff

    protected List<int> mTitleInfo = new List<int>();

    public sdPlayerProperty PVPBaseProperty
    {
        get { return mPVPBaseProperty; }
    }
    public Hashtable PVPItemProperty
    {
        get { return mPVPItemProperty; }
    }
    public sdHashtable PVPSkillProperty
    {
        get { return mPVPSkillProperty; }
    }
    public List<int> BuffList
    {
        get { return mBuffList; }
    }
    public List<int> TitleInfo
    {
        get { return mTitleInfo; }
    }
    /// <summary>
    /// Set by InitPVPRival. The countdown transition and the kill handlers dereference it, so it
    /// has to be bound before a fight reaches those paths.
    /// </summary>
    protected sdOtherPVPChar m_pvpRival = null;

    /// <summary>
    /// Keyed by pet UUID and filled by SetRivalInfo. An entry with Enable true is still waiting for
    /// ActiveAllPet to load it.
    /// </summary>
    protected Dictionary<ulong, sdPetProperty> mPetList =
        new Dictionary<ulong, sdPetProperty>();   //宠物
    /// <summary>
    /// Counts pet loads that ActiveAllPet has requested and OnLoadPet has not yet answered.
    /// UpdateFightUI waits for it to reach zero before it reads the rival's max HP.
    /// </summary>
    private int m_unLoadPetCount = 0;

    /// <summary>
    /// Resets rank, PK counters and click flags, and empties only the rival list. The other lists,
    /// the rival property tables and the pet list are left as they are.
    /// </summary>
    public void ClearData()
    {
        m_listRival.Clear();
        m_bRequestRival = true;
        m_Rank = 0;
        m_PreRank = 0;
        m_pkTimes = -1;
        m_boughtpkTimes = 0;
        m_buypkTimes = 10;
        m_selfWSMoney = 0;
        m_selfWSTime = 0;
        m_byType = 0;
        m_bClickRefresh = false;
        m_bClickWorship = false;
        m_clickWorshipIndex = 127;
        m_bRequestRival = true;
    }
    /// <summary>
    /// Cancels any pending delayed result message first, so a win report from an earlier fight
    /// cannot fire against the new rival's DBID.
    /// </summary>
    public void SetRivalInfo(SRoleRsServerInfo kEnemy)
    {
        m_bDelaySendMsg = false;
        m_fDelayCount = 0.0f;

        mPVPBaseProperty = null;
        mPVPItemProperty = null;
        mPVPSkillProperty = null;
        mPVPBaseProperty = CreateBasePropertyTable(kEnemy.m_BaseInfo);
        mPVPItemProperty = CreateItemPropertyTable(kEnemy.m_Equip);
        // The table of every skill for the rival's job. CreateSkillPropertyTable looks up each of
        // the rival's learned skills in it.
        sdHashtable kAllSkill = sdConfDataMgr.Instance().m_vecJobSkillInfo[(int)kEnemy.m_BaseInfo.m_Job];
        mPVPSkillProperty = CreateSkillPropertyTable(kEnemy.m_Skills, kAllSkill);
        m_nVipLevel = kEnemy.m_BaseInfo.m_VIPLevel;
        mPetList.Clear();
		// Uses at most the first 4 battle-pet UUIDs. For each one it scans the m_Count pet records
		// for a matching UID and clones the pet template with that TID. HP and SP start at the
		// maxima the server sent. Enable true with Active false marks the pet for ActiveAllPet. A
		// repeated UUID overwrites the same dictionary key.
		for (int i = 0; i < kEnemy.m_BattlePets.m_PetUUID.Length && i < 4; ++i)
        {
            ulong ulUUID = kEnemy.m_BattlePets.m_PetUUID[i];
            for (int j = 0; j < kEnemy.m_BattlePets.m_Count; ++j)
            {
                SDBPET kDBPet = kEnemy.m_BattlePets.m_Pets[j];
                if (kDBPet.m_UID == ulUUID)
                {
                    sdHashtable kPetTable = sdConfDataMgr.Instance().PetProperty;
                    sdPetProperty kProperty = kPetTable[(int)kDBPet.m_TID] as sdPetProperty;
                    sdPetProperty kNewPet = (sdPetProperty) kProperty.Clone();
                    if (kNewPet != null)
                    {
                        // j, the index of the record within m_Pets, is passed to Init along with
                        // the record.
                        kNewPet.Init(kDBPet, j);
                        kNewPet.DBID = ulUUID;
                        kNewPet.MaxHP = kDBPet.m_MaxHP;
                        kNewPet.MaxSP = kDBPet.m_MaxSP;
                        kNewPet.HP = kDBPet.m_MaxHP;
                        kNewPet.SP = kDBPet.m_MaxSP;
                        kNewPet.Enable = true;
                        kNewPet.Active = false;
                        mPetList[ulUUID] = kNewPet;
                    }
                }
            }
        }
        mBuffList.Clear();
        // Each guild tech is found by the key TechID*10000 + Level; for example, tech 3 at level 5
        // gives 30005. Techs with no matching row add no buff.
        sdHashtable GuildTechTable = sdConfDataMgr.Instance().GetTable("dmdsroleconfig.guildtechbuff");
		for (int i=0; i<kEnemy.m_GuildTech.m_Count; i++)
		{
			SRSGuildTech GuildTech = kEnemy.m_GuildTech.m_GuildTechs[i];
			if(GuildTechTable.ContainsKey(GuildTech.m_TechID*10000 + GuildTech.m_Level))
			{
				sdHashtable kTable = GuildTechTable[GuildTech.m_TechID*10000 + GuildTech.m_Level] as sdHashtable;
				mBuffList.Add((int)kTable["BuffId"]);
			}
		}
        mTitleInfo.Clear();
        // Adds at most one buff, taken from the installed title's row when that row exists.
        sdHashtable kTitleTable = sdConfDataMgr.Instance().GetRoleTitleTableItem(kEnemy.m_TitleInfo.m_InstallTitleID);
        if (kTitleTable != null)
        {
            mTitleInfo.Add((int)kTitleTable["buffID"]);
        }
        m_nTitleID = kEnemy.m_TitleInfo.m_InstallTitleID;
    }
    /// <summary>
    /// Fills the property from the server base info. Hair style and skin color are then taken from
    /// the selected rival-list entry instead, when m_RivalIndex points into that list.
    /// </summary>
    protected sdPlayerProperty CreateBasePropertyTable(SRoleBaseInfo baseInfo)
    {
        sdPlayerProperty playerProperty = new sdPlayerProperty();
        playerProperty.Init(baseInfo);
        if (m_RivalIndex >= 0 && m_RivalIndex < m_listRival.Count)
        {
            playerProperty.HairStyle = m_listRival[m_RivalIndex].m_BaseInfo.m_HairStyle;
            playerProperty.SkinColor = m_listRival[m_RivalIndex].m_BaseInfo.m_SkinColor;
        }
        return playerProperty;
    }
    /// <summary>
    /// Returns a Hashtable from item UID to sdGameItem. A repeated UID keeps only the last item.
    /// </summary>
    protected Hashtable CreateItemPropertyTable(SRSRoleEquipData equip)
    {
        Hashtable ht = new Hashtable();

        for (int i = 0; i < equip.m_Count; ++i)
        {
            SXITEM item = equip.m_EquipInfo[i];
            sdGameItem gameItem = new sdGameItem();
            gameItem.templateID = item.m_TID;
            gameItem.instanceID = item.m_UID;
            gameItem.bagIndex = 0;
            gameItem.count = item.m_CT;
            gameItem.upExp = (int)item.m_EXP;
            gameItem.tradeCD = item.m_CD;
            gameItem.upLevel = (int)item.m_UP;
            gameItem.gemNum = (int)item.m_GEMCount;
            // Sized to m_GEMCount, so an item without gems gets an empty array rather than null.
            gameItem.gemList = new int[item.m_GEMCount];
            for (int j = 0; j < item.m_GEMCount; j++)
                gameItem.gemList[j] = item.m_GEM[j].m_TID;

            var kItem = sdConfDataMgr.Instance().GetItemById((int)item.m_TID);
            // Model, class, level, quality, slot and suit come from the item config. When no
            // config row is found these fields keep their defaults, and only the server values are
            // set.
            if (kItem != null)
            {
                gameItem.mdlPath = kItem.Filename;
                gameItem.femalemdlPath = kItem.FilenameW;
                gameItem.mdlPartName = kItem.FilePart;
                gameItem.anchorNodeName = sdGameActor.WeaponDummy(kItem.Character);


                gameItem.itemClass = kItem.Class;
                gameItem.subClass = kItem.SubClass;
                gameItem.level = kItem.NeedLevel;
                gameItem.quility = kItem.Quility;
                gameItem.equipPos = kItem.Character;
                gameItem.suitId = kItem.SuitID;
            }

            ht[item.m_UID] = gameItem;
        }

        return ht;
    }
    /// <summary>
    /// Returns a table keyed by the full server skill ID that holds learned copies of the job's
    /// skill templates. Skills missing from the job table are logged and left out.
    /// </summary>
    protected sdHashtable CreateSkillPropertyTable(SSkillInfos skillInfos, sdHashtable AllSkill)
    {
        sdHashtable kSkillHaveLv = new sdHashtable();
        for (int i = 0; i < skillInfos.m_Count; ++i)
        {
            SSkillInfo kInfo = skillInfos.m_SkillsInfo[i];
            ulong ulSerSkillId = kInfo.m_SkillID;
            // The server ID divided by 100 is the template key; for example, 10503 maps to
            // template 105. IDs below 100 give 0 and are skipped.
            ulong ulMaxSkillID = ulSerSkillId / 100;
            if (ulMaxSkillID == 0)
            {
                continue;
            }
            sdSkillProperty prop = AllSkill[(int)ulMaxSkillID] as sdSkillProperty;
            if (prop == null)
            {
                Debug.Log("sdWorldheroManager CreateSkillPropertyTable prop is null");

            }
            else
            {
                sdSkillProperty propLv = prop.Clone();
                propLv.IsLearn = 1;
                // A learned skill with Index above 100 stays active only if it is the current
                // expert skill or its parentid is that skill. All others get IsActive 0.
                if (propLv.Index > 100)
                {
                    if (propLv.uid != skillInfos.m_CurExpertSkillID && propLv.parentid != skillInfos.m_CurExpertSkillID)
                    {
                        propLv.IsActive = 0;
                    }
                }
                kSkillHaveLv[(int)kInfo.m_SkillID] = propLv;
            }
        }
        return kSkillHaveLv;
    }
    /// <summary>
    /// Seconds left in the current phase; m_eCountDownType tells which phase that is. eCDT_None
    /// means no fight timer is running.
    /// </summary>
    public float m_fCountDown = 0.0f;
    public eCountDownType m_eCountDownType = eCountDownType.eCDT_None;

    /// <summary>
    /// After the rival side is wiped out, KillPVPRival sets m_bDelaySendMsg, and Update sends the
    /// result once this counter reaches 2 seconds.
    /// </summary>
    private float m_fDelayCount = 0.0f;
    private bool m_bDelaySendMsg = false;

    private void Update()
    {
        if (m_bDelaySendMsg)
        {
            // Unscaled time is used, so a changed time scale neither stretches nor shrinks the
            // 2-second delay.
            m_fDelayCount += Time.unscaledDeltaTime;
            if (m_fDelayCount >= 2.0f)
            {
                m_bDelaySendMsg = false;
				
				// Sends 0 on this win path. The timeout and self-death paths send 1 right away
				// instead.
				ulong ulDBID = mPVPBaseProperty.DBID;
                sdWorldHeroMsg.Send_SKYRARESULT(ulDBID, 0);
            }
        }
        // This returns only after the delay check above, so the delayed report still goes out
        // after PKStop has ended the phase.
        if (m_eCountDownType == eCountDownType.eCDT_None)
        {
            return;
        }

        m_fCountDown -= Time.deltaTime;

        // Ready phase over: the timer is restarted at ms_pkTime, the idle debuff is removed from
        // both fighters, and the ready countdown display is swapped for the fight one. For
        // example, 5.9 s of ready is followed by 120 s of fight. m_pvpRival must already be bound
        // here.
        if (m_fCountDown < 0.0f && m_eCountDownType == eCountDownType.eCDT_pvpReady)
        {
            m_fCountDown = ms_pkTime;
            m_eCountDownType = eCountDownType.eCDT_pvp;
            Singleton< sdGlobalDatabase >.Instance.mainChar.RemoveDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_IDLE);
            m_pvpRival.RemoveDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_IDLE);
            Singleton<sdUICharacter>.Instance.ShowCountDownTime2(false, 0.0f, null);
            Singleton<sdUICharacter>.Instance.ShowCountDownTime(true, m_fCountDown);
        }

        // Fight time ran out with both sides still standing, so the fight ends as a failure and 1
        // is reported.
        if (m_eCountDownType == eCountDownType.eCDT_pvp && m_fCountDown < 0.0f)
        {
            m_eCountDownType = eCountDownType.eCDT_None;
            
            PKStop(true);
			ulong ulDBID = mPVPBaseProperty.DBID;
            sdWorldHeroMsg.Send_SKYRARESULT(ulDBID, 1);
        }

        UpdateFightUI();
    }

    public sdFightUi_1 m_Fightui = null;
    bool m_bInitMaxHP = false;

    /// <summary>
    /// Runs in two stages. While m_Fightui is null, it looks for the "FightUi" object once the
    /// world-hero HP bar exists, then shows the bar with a placeholder max and value of 100 and the
    /// rival's name. After that, it sets the real max HP once, when no pet loads are pending, and
    /// then pushes the rival's current HP only when that value changes.
    /// </summary>
    private void UpdateFightUI()
    {
        if (m_eCountDownType == eCountDownType.eCDT_None)
            return;

        if (m_Fightui == null)
        {
            GameObject uiGO = GameObject.Find("FightUi");
            if (uiGO != null && Singleton<sdUICharacter>.Instance.worldheroHpbar != null)
            {
                m_Fightui = uiGO.GetComponent<sdFightUi_1>();

                int nIndex = 0;
                int nFrame = 1;
                int nMaxHp = 100;

                Singleton<sdUICharacter>.Instance.SetMonsterMaxHp(nIndex, nMaxHp, nFrame);
                m_Fightui.ShowMonsterHp();

                Hashtable kOp = new Hashtable();
                kOp["value"] = (int)100;
                kOp["des"] = string.Empty;
                Singleton<sdUICharacter>.Instance.SetProperty("MonsterHp", kOp);
                m_Fightui.SetBossName(mPVPBaseProperty.Name);
            }
        }
        else if (m_pvpRival != null)
        {
            if (!m_bInitMaxHP)
            {
                if (m_unLoadPetCount == 0)
                {
                    int nIndex = 0;
                    int nFrame = 1;
                    // Read only once m_unLoadPetCount is 0, that is, after every requested pet
                    // load has returned.
                    int nMaxHp = OtherPVPChar.GetMaxHP();
                    Singleton<sdUICharacter>.Instance.SetMonsterMaxHp(nIndex, nMaxHp, nFrame);
                    m_Fightui.ShowMonsterHp();

                    m_bInitMaxHP = true;
                }
            }
            else
            {
                int CurHP = m_pvpRival.GetCurrentHP();
                if (LastHP != CurHP)
                {
                    LastHP = CurHP;
                    Hashtable kOp = new Hashtable();
                    kOp["value"] = (int)CurHP;
                    kOp["des"] = string.Empty;
                    Singleton<sdUICharacter>.Instance.SetProperty("MonsterHp", kOp);
                }
            }
        }
    }

    /// <summary>
    /// Subscribed to the rival's NotifyKilled; KillRivalPet also calls it with null. The fight ends
    /// only when none of the rival's pets has HP above 0. It then ends as a win through
    /// PKStop(false) and starts the 2-second delayed report instead of sending at once.
    /// </summary>
    public void KillPVPRival(sdActorInterface actor)
    {
        if (actor != null)
        {
            sdGameActor actor1 = (sdGameActor)actor;
            // The handler unsubscribes itself, so a second kill notice from the same actor does
            // not run it again.
            actor1.ClearNotDeathHoldBuffer();
            actor1.NotifyKilled -= KillPVPRival;
        }

        for (int i = 0; i < m_pvpRival.Retainer.Count; ++i)
        {
            sdGameActor retainer = m_pvpRival.Retainer[i];
            if (retainer != null)
            {
                int CurrentHP = retainer.GetCurrentHP();
                if (CurrentHP > 0)
                {
                    return;
                }
            }
        }

        m_eCountDownType = eCountDownType.eCDT_None;

        PKStop(false);

        if(m_Fightui != null)
        {
            m_Fightui.HideMonsterHp();
        }

        m_bDelaySendMsg = true;
        m_fDelayCount = 0.0f;
    }

    /// <summary>
    /// Handles the death of one of the player's pets. While the main character is alive, only the
    /// camera is fixed: if the dead pet was the one being followed, the camera goes back to the
    /// main character. If the main character is already dead, the camera moves to the first living
    /// pet, and when no pet is left the fight is lost through KillMe(null).
    /// </summary>
    public void KillSelfPet(sdActorInterface actor)
    {
        if (actor != null)
        {
            sdGameActor actor1 = (sdGameActor)actor;
            actor1.NotifyKilled -= KillSelfPet;
        }


        sdPlayer player = Singleton<sdGlobalDatabase>.Instance.mainChar;
        if (player != null && player.GetCurrentHP() > 0)
        {
            GameObject hpBar = Singleton<sdUICharacter>.Instance.worldheroHpbar;
            if (hpBar != null && hpBar.activeInHierarchy)
            {
                sdWorldheroHpBarWnd _iconComponents = hpBar.GetComponent<sdWorldheroHpBarWnd>();
                if (_iconComponents != null)
                {
                    int index = _iconComponents.GetChoosePetIndex();
                    // Only a chosen index above 0 that points to this same actor in the main
                    // character's retainer list resets the camera.
                    if (index > 0 && index < Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer.Count &&
                        Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer[index] == actor)
                    {
                        sdGameLevel.instance.mainCamera.followActor = Singleton<sdGlobalDatabase>.Instance.mainChar;                           
                        _iconComponents.ChoosePetCameraFollow(-1);
                    }
                }
            }
            return;
        }

        //find another pet
        for (int i = 0; i < Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer.Count; ++i)
        {
            sdGameActor retainer = Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer[i];
            if (retainer != null)
            {
                int CurrentHP2 = retainer.GetCurrentHP();
                if (CurrentHP2 > 0)
                {
                    GameObject hpBar = Singleton<sdUICharacter>.Instance.worldheroHpbar;
                    if (hpBar != null && hpBar.activeInHierarchy)
                    {
                        sdWorldheroHpBarWnd _iconComponents = hpBar.GetComponent<sdWorldheroHpBarWnd>();
                        if (_iconComponents != null)
                        {
                            _iconComponents.ChoosePetCameraFollow(i);
                        }
                    }
                    return;
                }
            }
        }

        KillMe(null);
    }
    /// <summary>
    /// Handles the death of a rival pet. It returns while any rival pet or the rival itself still
    /// has HP. Only when the whole rival side is down does it end the fight as a win through
    /// KillPVPRival(null).
    /// </summary>
    public void KillRivalPet(sdActorInterface actor)
    {
        if (actor != null)
        {
            sdGameActor actor1 = (sdGameActor)actor;
            actor1.NotifyKilled -= KillRivalPet;
        }


        for (int i = 0; i < m_pvpRival.Retainer.Count; ++i)
        {
            sdGameActor retainer = m_pvpRival.Retainer[i];
            if (retainer != null)
            {
                int CurrentHP = retainer.GetCurrentHP();
                if (CurrentHP > 0)
                {
                    return;
                }
            }
        }

        if (m_pvpRival == null)
        {
            return;
        }

        int CurrentHP2 = m_pvpRival.GetCurrentHP();
        if (CurrentHP2 > 0)
        {
            return;
        }

        KillPVPRival(null);
    }

    /// <summary>
    /// Subscribed to the main character's NotifyKilled by InitPVPRival. While any of the player's
    /// pets is alive, the camera moves to the first living one and the fight goes on. Otherwise the
    /// fight is lost and 1 is sent right away, without the delay used on the win path.
    /// </summary>
    public void KillMe(sdActorInterface actor)
    {
        if (actor != null)
        {
            sdGameActor actor1 = (sdGameActor)actor;
            actor1.NotifyKilled -= KillMe;
        }


        for (int i = 0; i < Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer.Count; ++i)
        {
            sdGameActor retainer = Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer[i];
            if (retainer != null)
            {
                int CurrentHP = retainer.GetCurrentHP();
                if (CurrentHP > 0)
                {
                    GameObject hpBar = Singleton<sdUICharacter>.Instance.worldheroHpbar;
                    if (hpBar != null && hpBar.activeInHierarchy)
                    {
                        sdWorldheroHpBarWnd _iconComponents = hpBar.GetComponent<sdWorldheroHpBarWnd>();
                        if (_iconComponents != null)
                        {
                            _iconComponents.ChoosePetCameraFollow(i);
                        }
                    }
                    return;
                }
            }
        }

        m_eCountDownType = eCountDownType.eCDT_None;
        PKStop(true);
		ulong ulDBID = mPVPBaseProperty.DBID;
        sdWorldHeroMsg.Send_SKYRARESULT(ulDBID, 1);
    }

    /// <summary>
    /// Ends the fight. A win gives buff 52 to the main character. It shows the result window with
    /// three buttons and records mbWin. Then it unsubscribes the rival's and the player's death
    /// handlers and puts every fighter and pet on both sides into the stay and limit-skill states,
    /// so nothing keeps acting after the result.
    /// </summary>
    private void PKStop(bool bFail)
    {
        if (!bFail)
        {
            Singleton<sdGlobalDatabase>.Instance.mainChar.AddBuff(52, 0, Singleton<sdGlobalDatabase>.Instance.mainChar);
        }

        HideRivalPetCommonHPBar();

        // The callbacks for the statistics, back and jump buttons on the result window.
        EventDelegate back = new EventDelegate(OnBack);
        EventDelegate jump = new EventDelegate(JumpWorldMap);
        EventDelegate statistics = new EventDelegate(FightStatistics);
        
        m_bShowInJiesuan = true;
        Singleton<sdUICharacter>.Instance.SetJiesuanInfo
            (bFail ? ResultType.Fail : ResultType.Success, "jx", null, "zdtj", statistics, true, "jxtz", back, "fhzc", jump );

        mbWin = !bFail;
        Singleton<sdUICharacter>.Instance.ShowCountDownTime2(false, 0.0f, null);
        Singleton<sdUICharacter>.Instance.ShowCountDownTime(false, 0.0f);


		if(m_pvpRival != null)
		{
			m_pvpRival.NotifyKilled -= this.KillPVPRival;            
            ECreatureActionState[] Stay_LimitSkill = new ECreatureActionState[]{ 
                    ECreatureActionState.CREATURE_ACTION_STATE_STAY ,
                    ECreatureActionState.CREATURE_ACTION_STATE_LIMIT_SKILL,
                    };

            for (int i = 0; i < Stay_LimitSkill.Length; i++ )
            {
                for (int j = 0; j < m_pvpRival.Retainer.Count; ++j)
                {
                    sdGameActor retainer = m_pvpRival.Retainer[j];
                    if (retainer != null)
                    {
                        retainer.AddDebuffState(Stay_LimitSkill[i], false);
                    }
                }
                m_pvpRival.AddDebuffState(Stay_LimitSkill[i], false);
            }
			
            // Disabling the rival's pet properties makes ActiveAllPet skip them. A later
            // InitPVPRival without a new SetRivalInfo therefore spawns no pets.
            foreach (KeyValuePair<ulong, sdPetProperty> pair in mPetList)
            {
                sdPetProperty kProperty = pair.Value;
                if (kProperty == null)
                {
                    continue;
                }
                kProperty.Enable = false;
            }
        }

		if(Singleton<sdGlobalDatabase>.Instance.mainChar != null)
		{
			Singleton<sdGlobalDatabase>.Instance.mainChar.NotifyKilled -= this.KillMe;
            ECreatureActionState[] Stay_LimitSkill = new ECreatureActionState[]{ 
                    ECreatureActionState.CREATURE_ACTION_STATE_STAY ,
                    ECreatureActionState.CREATURE_ACTION_STATE_LIMIT_SKILL,
                    };

            for (int i = 0; i < Stay_LimitSkill.Length; i++)
            {
                for (int j = 0; j < Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer.Count; ++j)
                {
                    sdGameActor retainer = Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer[j];
                    if (retainer != null)
                    {
                        retainer.AddDebuffState(Stay_LimitSkill[i], false);
                    }
                }
                Singleton<sdGlobalDatabase>.Instance.mainChar.AddDebuffState(Stay_LimitSkill[i], false);
            }
		}

        // Clears the phase again so Update and UpdateFightUI stop, even on the timeout path, which
        // clears it before calling.
        m_eCountDownType = eCountDownType.eCDT_None;
    }
    /// <summary>
    /// The back button closes the result window and reopens the world-hero UI.
    /// </summary>
    void OnBack()
    {
        if (Singleton<sdUICharacter>.Instance.GetJiesuanWnd() != null)
        {
            Singleton<sdUICharacter>.Instance.GetJiesuanWnd().SetActive(false);
        }
        Singleton<sdUICharacter>.Instance.ShowWorldHero(true);
    }
    /// <summary>
    /// The jump button closes the result window and goes to the world map.
    /// </summary>
    void JumpWorldMap()
    {
        if (Singleton<sdUICharacter>.Instance.GetJiesuanWnd() != null)
        {
            Singleton<sdUICharacter>.Instance.GetJiesuanWnd().SetActive(false);
        }
        Singleton<sdUICharacter>.Instance.TuiTu_To_WorldMap();
    }
    /// <summary>
    /// The statistics button shows the damage panel and leaves the result window open.
    /// </summary>
    void FightStatistics()
    {
        Singleton<sdUICharacter>.Instance.ShowDmgPanel();
    }
    /// <summary>
    /// Binds the spawned rival. A null argument clears the binding and returns before any handler
    /// is subscribed. It resets the HP-bar state so UpdateFightUI will find the UI again, then
    /// loads the pets that SetRivalInfo put in mPetList. Calling it twice without a PKStop in
    /// between adds the kill handlers twice.
    /// </summary>
    public void InitPVPRival(sdOtherPVPChar pvpChar)
    {
        m_pvpRival = null;
        if (pvpChar == null)
        {
            return;
        }
        m_pvpRival = pvpChar;
        m_pvpRival.OnlyAttackMainChar = false;
        m_pvpRival.NotifyKilled += KillPVPRival;

        // In the GuildMine level type the rival's common HP bar is turned off.
        if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildMine )
        {
            m_pvpRival.ActiveCommonHPBar(false, Color.black, false,
                                            false, false, false, false, false, FrameType.First);
        }

        Singleton<sdGlobalDatabase>.Instance.mainChar.NotifyKilled += this.KillMe;
        LastHP = -1;
        m_Fightui = null;
        m_bInitMaxHP = false;
        ActiveAllPet();

        Singleton<sdUICharacter>.Instance.ShowWorldheroHpbarWnd(true);
    }
    public sdOtherPVPChar OtherPVPChar
    {
        get { return m_pvpRival; }
    }

    protected sdPetProperty CreatePetPropertyTable(CliProto.SPetInfo kPetInfo)
    {
        sdHashtable kPetTable = sdConfDataMgr.Instance().PetProperty;
        sdPetProperty kProperty = kPetTable[(int)kPetInfo.m_TemplateID] as sdPetProperty;
        sdPetProperty kNewPet = (sdPetProperty)kProperty.Clone();
        if (kNewPet != null)
        {
            kNewPet.Init(kPetInfo);
            kNewPet.Enable = true;
            kNewPet.Active = false;
        }
        kNewPet.TemplateID = kNewPet.TemplateID;
        kNewPet.HP = kNewPet.MaxHP;
        kNewPet.SP = kNewPet.MaxSP;
        return kNewPet;
    }
    /// <summary>
    /// Starts one resource load for each enabled pet and counts it in m_unLoadPetCount. Each pet is
    /// marked disabled and active straight away, so a second call does not load it again. userdata0
    /// carries the DBID that OnLoadPet uses to find the property.
    /// </summary>
    protected void ActiveAllPet()
    {
        m_unLoadPetCount = 0;
        foreach (KeyValuePair<ulong, sdPetProperty> pair in mPetList)
        {
            sdPetProperty kProperty = pair.Value;
            if (kProperty == null)
            {
                continue;
            }
            if (kProperty.Enable == false)
            {
                continue;
            }
            string szResName = kProperty.Res;
            ResLoadParams param = new ResLoadParams();
            param.info = "pet";
            param.userdata0 = kProperty.DBID;
            Singleton<sdResourceMgr>.Instance.LoadResource(szResName, OnLoadPet, param);
            kProperty.Enable = false;
            kProperty.Active = true;
            ++m_unLoadPetCount;
        }
    }
    /// <summary>
    /// The counter goes down before any early return, so a failed load or a missing rival still
    /// lets UpdateFightUI set the max HP.
    /// </summary>
    protected void OnLoadPet(ResLoadParams kParam, UnityEngine.Object kObj)
    {
        --m_unLoadPetCount;
        if (kObj == null)
        {
            return;
        }
        if (m_pvpRival == null)
        {
            return;
        }
        sdPetProperty kProperty = null;
        ulong ulDBID = (ulong)kParam.userdata0;
        kProperty = GetPetPropertyFromDBID(ulDBID);
        if (kProperty == null)
        {
            return;
        }
        Vector3 kBirthPos = m_pvpRival.transform.position;
        Vector3 kPos = kBirthPos;
        // FollowDistance is divided by 1000 to give the spawn radius around the rival; for
        // example, 2500 gives 2.5.
        float fDist = kProperty.FollowDistance / 1000.0f;
        sdTuiTuLogic.BornPosition(kBirthPos, fDist, ref kPos);
        // Spawns the pet near the rival and sets it up as a monster of the rival's group.
        // Pet-group buffs are added, then the pet joins the rival's retainers, which the kill
        // checks scan, and KillRivalPet is subscribed to its death.
        GameObject kGo = (GameObject)UnityEngine.Object.Instantiate(kObj, kPos, Quaternion.identity);
        sdGameMonster kActor = kGo.GetComponent<sdGameMonster>();
        if (kActor != null)
        {
            kActor.templateId = (int)kProperty.TemplateID;
            kActor.bornLive = true;
            kActor.DBID = kProperty.DBID;
            kActor.Master = m_pvpRival;
            kActor.ChangeGroupID(GroupIDType.GIT_MonsterA);
            kActor.Init(1001);

            //add pet buff
            var PetBuffList = GetPetGroupBuff(kActor);
            if (PetBuffList != null)
            {
                for (int i = 0; i < PetBuffList.Count; i++)
                {
                    int nBuffTid = PetBuffList[i];
                    kActor.AddBuff(nBuffTid, 0, kActor);
                }
            }

            m_pvpRival.Retainer.Add(kActor);
            kActor.NotifyKilled += KillRivalPet;
        }

        // kProperty is non-null here, but kActor is null when the loaded object has no
        // sdGameMonster component; in that case no equipment or book buffs are added.
        if (kProperty != null && kActor != null)
        {
            List<int> kBuffList = new List<int>();
            // Collects every random-attribute SID above 0 from the pet's equipment and every book
            // skill ID above 0, then adds each one as a buff on the spawned pet.
            if (kProperty.m_Equip != null)
            {
                for (int i = 0; i < kProperty.m_Equip.m_ItemCount; ++i)
                {
                    if (kProperty.m_Equip.m_Items[i].m_RDCount > 0)
                    {
                        for (int j = 0; j < kProperty.m_Equip.m_Items[i].m_RDCount; ++j)
                        {
                            if (kProperty.m_Equip.m_Items[i].m_RD[j].m_SID > 0)
                            {
                                kBuffList.Add(kProperty.m_Equip.m_Items[i].m_RD[j].m_SID);
                            }
                        }
                    }
                }
            }

            if (kProperty.m_Book != null)
            {
                for (int i = 0; i < kProperty.m_Book.m_Count; ++i)
                {
                    int BuffID = kProperty.m_Book.m_Skills[i].m_ID;
                    if (BuffID > 0)
                    {
                        kBuffList.Add(BuffID);
                    }
                }
            }

            for (int i = 0; i < kBuffList.Count; ++i)
            {
                kActor.AddBuff(kBuffList[i], 0, kActor);
            }
        }

        // In the GuildMine level type the rival's HP is lowered by its full max HP, once for each
        // pet load that reaches this point.
        if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildMine )
        {
            m_pvpRival.AddHP( -m_pvpRival.GetMaxHP() );
        }

        Singleton<sdUICharacter>.Instance.InitpetWorldherohpBar();

        if (kActor != null)
        {
            kActor.AddtionHpBuffID();
        }
    }
    /// <summary>
    /// Returns null for a DBID that is not in the rival's pet list.
    /// </summary>
    public sdPetProperty GetPetPropertyFromDBID(ulong ulDBID)
    {
        if (!mPetList.ContainsKey(ulDBID))
        {
            return null;
        }
        return mPetList[ulDBID];
    }
    /// <summary>
    /// Checks the rival's pet list, not the player's, so pet-group buffs are matched against the
    /// rival's team.
    /// </summary>
    protected bool IsPetInPetTeam(int iPetTid)
    {
        foreach (KeyValuePair<ulong, sdPetProperty> pair in mPetList)
        {
            sdPetProperty kProperty = pair.Value;
            if (kProperty == null)
            {
                continue;
            }
            int TID = (int)kProperty.TemplateID;
            if (TID == iPetTid)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns skill IDs from every pet-group row that applies to this actor type. A row applies
    /// when its HasPet flag is set for pets, or its HasRole flag for other actors, and each Data1
    /// to Data4 PetID above 0 is in the team. A row whose four IDs are all 0 always qualifies. The
    /// rows' SapIDs are then looked up for Skill1 to Skill6 IDs above 0. Duplicates are kept. It
    /// returns null if either table is missing.
    /// </summary>
    public List<int> GetPetGroupBuff(sdGameActor kActor)
    {
        sdHashtable pTable = sdConfDataMgr.Instance().ParsedPetGroupsTable;
        if (pTable == null)
        {
            return null;
        }

        sdHashtable pSapTable = sdConfDataMgr.Instance().ParsedPetSapsTable;
        if (pSapTable == null)
        {
            return null;
        }

        bool IsPet = (kActor.GetActorType() == ActorType.AT_Pet);
        List<int> sapIDList = new List<int>();
        for (int i = 0; i < pTable.Count; ++i)
        {
            sdHashtable TableItem = pTable.ValueByIndex(i) as sdHashtable;
            if (TableItem == null)
            {
                continue;
            }

            if (IsPet)
            {
                bool bHasPet = ((int)TableItem["HasPet"] != 0);
                if (!bHasPet)
                {
                    continue;
                }
            }
            else
            {
                bool bHasRole = ((int)TableItem["HasRole"] != 0);
                if (!bHasRole)
                {
                    continue;
                }
            }
            bool bAllPetInTeam = true;
            for (int j = 1; j <= 4; ++j)
            {
                string DataName = "Data" + j.ToString() + ".PetID";
                int iPetTid = (int)TableItem[DataName];
                if (iPetTid > 0 && !IsPetInPetTeam(iPetTid))
                {
                    bAllPetInTeam = false;
                    break;
                }
            }
            if (bAllPetInTeam)
            {
                int iSapID = (int)TableItem["SapID"];
                sapIDList.Add(iSapID);
            }
        }

        List<int> skillList = new List<int>();
        for (int i = 0; i < sapIDList.Count; ++i)
        {
            int iSapID = sapIDList[i];
            System.Collections.Hashtable tableItem = pSapTable[iSapID] as System.Collections.Hashtable;
            if (tableItem == null)
            {
                continue;
            }

            for (int j = 1; j <= 6; ++j)
            {
                string skillItemName = "Skill" + j.ToString() + ".SkillID";
                int skillID = (int)tableItem[skillItemName];
                if (skillID > 0)
                {
                    skillList.Add(skillID);
                }
            }
        }

        return skillList;

    }



    /// <summary>
    /// Stored and returned here without being used by any other method in this class.
    /// </summary>
    private Vector3 mOtherBirthPoint = Vector3.zero;
    public void SetOtherBirthPoint(Vector3 value)
    {
        mOtherBirthPoint = value;
    }
    public Vector3 GetOtherBirthPoint()
    {
        return mOtherBirthPoint;
    }

    #region Event

    /// <summary>
    /// Each Notify method invokes its event only when a subscriber exists, so calling it with no
    /// listeners does nothing.
    /// </summary>
    public void NotifyRefreshRival()
    {
        if (RefreshRival != null)
        {
            RefreshRival();
        }
    }

    public void NotifyRefreshPkRecord()
    {
        if (RefreshPkRecord != null)
        {
            RefreshPkRecord();
        }
    }

    public void NotifyRefreshWorship()
    {
        if (RefreshWorship != null)
        {
            RefreshWorship();
        }
    }

    public void NotifyRefreshRank()
    {
        if (RefreshRank != null)
        {
            RefreshRank();
        }
    }

    public void NotifyRankChange()
    {
        if (RankChange != null)
        {
            RankChange();

        }
    }
    /// <summary>
    /// Forwards the given state to the shop listeners.
    /// </summary>
    public void NotifyRefreshShop(ENotifyState state)
    {
        if (RefreshShop != null)
        {
            RefreshShop(state);
        }

    }

    public void NotifyRefreshBuyTime()
    {
        if (RefreshBuyTime != null)
        {
            RefreshBuyTime();
        }
    }
    #endregion

    //修改pk状态
    public void StartPK()
    {
        // Enters the ready phase. Update moves on to the fight phase once ms_ReadyTime seconds of
        // scaled time have passed.
        Debug.Log("sdworld hero startpk");
        m_eCountDownType = eCountDownType.eCDT_pvpReady;
        m_fCountDown = ms_ReadyTime;
        Singleton<sdUICharacter>.Instance.ShowCountDownTime2(true, m_fCountDown, null);
    }

    /// <summary>
    /// Hides the HP bar of each entry in the rival's retainer list. It returns early when there is
    /// no rival or no retainer list.
    /// </summary>
    private void HideRivalPetCommonHPBar()
    {
        if (m_pvpRival == null || m_pvpRival.Retainer == null)
        {
            return;
        }

        for (int i = 0; i < m_pvpRival.Retainer.Count; i++)
        {
            m_pvpRival.Retainer[i].ShowHPBar(false);
        }
    }
}
