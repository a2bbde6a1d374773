/*
 * Runs a tower-climbing PvP challenge from start to finish. It stores the tower progress and
 * current-floor battle data sent by the server, requests full role data for each opponent on the
 * floor, and builds property, equipment, skill and pet tables for the chosen opponent. It also
 * runs the fight's countdown and handles the result. The usual order is SetFmTowerInfo, then
 * FmTowerGetKillerDataReq, then SetFmTowerKillerList for each reply, then SetPVPROLEInfo,
 * InitPVPRival and StartPK. Update ticks the timer, mirrors the rival's HP to the fight UI and
 * steers a direction arrow. The death handlers and the timeout end in PKStop, which shows the
 * result window, releases actors and unhooks callbacks before a result request goes to the server.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Several methods read fields through Singleton&lt;sdFmTowerManager&gt;.Instance instead of this,
/// so those values match this object's own fields only when this object is that instance.
/// </summary>
public class sdFmTowerManager : Singleton<sdFmTowerManager>
{
    public delegate void RefreshPKEvent();
    /// <summary>
    /// Raised only by RefreshPK, and only when something has subscribed.
    /// </summary>
    public event RefreshPKEvent RefreshPKData;

    /// <summary>
    /// Seconds of the pre-fight ready countdown set by StartPK. TickEnd then replaces it with
    /// ms_pkTime, and Update reports a loss if that second countdown drops below zero.
    /// </summary>
    public static float ms_ReadyTime = 5.9f;
    public static float ms_pkTime = 120.0f;
    public static int Max_Box_Count = 20;
    /// <summary>
    /// The arrow prefab loads asynchronously. It may finish before or after TickEnd runs.
    /// </summary>
    private GameObject m_ArrowEffect;
    /// <summary>
    /// Set when TickEnd runs before the arrow has loaded, so that OnLoadEffect shows the arrow as
    /// soon as it is instantiated.
    /// </summary>
    private bool m_bArrowEffectShow = false;

    /// <summary>
    /// Assigned by InitPVPRival and cleared by PKStop. Update, OnLoadPet and the kill handlers
    /// depend on it, and they stop acting once it is null.
    /// </summary>
    public sdOtherPVPChar m_pvpRival;

    public sdFightUi_1 m_Fightui; 

    // 包括未上阵的人
    protected sdPlayerProperty mPVPBaseProperty;
    /// <summary>
    /// These three tables describe the currently selected opponent. SetPVPROLEInfo rebuilds them
    /// and the read-only properties below expose them.
    /// </summary>
    protected System.Collections.Hashtable mPVPItemProperty;
    protected sdHashtable mPVPSkillProperty;

    /// <summary>
    /// Keyed by pet UID. SetPVPROLEInfo fills it with at most two pets, and OnLoadPet finds a pet
    /// again by the UID carried in the load parameters.
    /// </summary>
    protected Dictionary<ulong, sdPetProperty> mPetList = new Dictionary<ulong, sdPetProperty>();

    protected sdPetProperty mActivePet;

    /// <summary>
    /// Decremented every Update unless m_eCountDownType is eCDT_None. Only the eCDT_pvp phase ends
    /// the fight when it falls below zero; the ready phase ends through the UI callback TickEnd.
    /// </summary>
    public float m_fCountDown;
    public eCountDownType m_eCountDownType;
    public bool mbWin = false;
    public bool m_bShowInJiesuan = false;

    public int m_CurCount;          // 已挑战次数
    public int m_BuyCount;          // 已购买次数
    public int m_BuyCountLeft;      // 剩余可购买次数
    public int m_Stars;             // 已获最大星数 
    public int m_Atk;               // 加成系数
    public List<int> m_BuffList = new List<int>();   // 最大层可点亮的布阵列表（可以选的）

    /// <summary>
    /// Stays -1 until server battle info arrives. It is the key for every per-floor config lookup
    /// in this class.
    /// </summary>
    public int m_CurTowerID = -1;       // 当前游戏通过的最大层
    public int m_LastTowerID;           // 最后领过箱子的一层

    public int m_CurMaxLayerID;         // 通关到的最高层ID
    public int m_CurTowerType;          // 当前达到的最大层类型，见Conf/Bookcase/TowerInfo.csv第4列注释：1、投奔我们吧；2、给个机会给我自己；3、最后一搏

    public int m_CurBattleType;         // 0: 比较前排 1：比较后排 2：比较总和
    /// <summary>
    /// Rebuilt by SetFmTowerCurBattleInfo. FmTowerGetKillerDataReq sends one role request per
    /// entry.
    /// </summary>
    public List<sdFmTowerRole> m_CurBattleRoles = new List<sdFmTowerRole>();   // 要匹配的英雄
    /// <summary>
    /// Entries are appended in the order SetFmTowerKillerList is called. The slot index used by
    /// SetPVPROLEInfo and the GetOtherChar methods is a position in this list.
    /// </summary>
    public List<HeaderProto.SRoleRsServerInfo> m_listFmKiller = new List<HeaderProto.SRoleRsServerInfo>(); 
    
    public int m_CurKillCount;          // 击杀的人数
    public uint m_CurTime;              // 当前用时 
    public int m_CurPassed;             // 当前是否已通过本层
    
    public int m_fastkill_cost_level;   // 用于快速扫荡层数

    public int m_CurSelectPos = 0;

    /// <summary>
    /// Unlike m_CurTowerID, this is also updated while the tower window is closed. ClearData resets
    /// it to 1.
    /// </summary>
    public int m_iCurTowerIDForTask = 1;     // 根据服务器发过来的东西，赋值m_CurTowerID

    public int m_iGetFMStar;        // 通过本层将获得封魔塔星
    public int m_iGetFMMoney;       // 通过本层将获得封魔塔铜钱
    public int m_SDMax;             // 扫荡最高层数（0表示不可以扫荡）
    public int m_LK;                // 通过次数（0表示未通过，1表示该层通过）

    public List<stTreasure> m_box=new List<stTreasure>();

    public bool m_bQuickSaodang;

    /// <summary>
    /// Starts with capacity 5. AddRival appends to it and ClearRival empties it.
    /// </summary>
    protected List<stPVPRival> m_Rivallist = new List<stPVPRival>(5);
    /// <summary>
    /// Grows through AddRank until ClearRank empties it.
    /// </summary>
    protected List<stPVPRival> m_RankList = new List<stPVPRival>(50);

    /// <summary>
    /// Static, so the outcome of the last fight stays readable after this manager's fight state is
    /// cleared. PKStop sets it.
    /// </summary>
    public static bool bFmTowerFail = false;

    public GameObject m_FMTowerSweepWnd;

    /// <summary>
    /// The point the arrow effect aims at. It is set through SetOtherBirthPoint.
    /// </summary>
    private Vector3 mOtherBirthPoint = Vector3.zero;

    /// <summary>
    /// A value of -1 forces Update to push the rival's HP on the first frame. InitPVPRival resets
    /// it for each fight.
    /// </summary>
    private int lastHp = -1;

    public sdPlayerProperty PVPBaseProperty
    {
        get { return mPVPBaseProperty; }
    }

    public System.Collections.Hashtable PVPItemProperty
    {
        get { return mPVPItemProperty; }
    }

    public sdHashtable PVPSkillProperty
    {
        get { return mPVPSkillProperty; }
    }

    /// <summary>
    /// Resets only the task tower ID. Every other progress and battle field keeps its value.
    /// </summary>
    public void ClearData()
    {
        m_iCurTowerIDForTask = 1;
    }

    /// <summary>
    /// Counters, buff list and battle info are taken only while the tower window object exists and
    /// is active. Otherwise only the task tower ID is copied from kInfo.m_Cur, so the other fields
    /// can lag behind the server until the next update arrives with the window open.
    /// </summary>
    public void SetFmTowerInfo(CliProto.SC_FMTOWER_INFO_ACK kInfo)
    {
        if (sdUIFmTowerControl.m_UIFmTowerWnd != null && sdUIFmTowerControl.m_UIFmTowerWnd.activeSelf)
        {
            this.m_CurCount         = kInfo.m_CurCount;
            this.m_BuyCount         = kInfo.m_BuyCount;
            this.m_BuyCountLeft     = kInfo.m_BuyCountLeft;
            this.m_Stars            = kInfo.m_Stars;
            this.m_Atk              = kInfo.m_Atk;
            this.m_SDMax            = kInfo.m_SDMax;

            //! 生成可选的Buff列表
            this.m_BuffList.Clear();
            // Copies the first m_BuffCount entries. m_Buff must hold at least that many, or
            // indexing throws.
            for (int i = 0; i < kInfo.m_BuffCount; ++i)
            {
                this.m_BuffList.Add(kInfo.m_Buff[i]);
            }

            //! 生成当前的战斗信息
            SetFmTowerCurBattleInfo(kInfo.m_Cur);
        }
        else
        {
            m_iCurTowerIDForTask = kInfo.m_Cur.m_TowerID;
        }
    }

    public void SetFmTowerCurBattleInfo(HeaderProto.SFMTowerBattleInfo kInfo)
    {
        //! 当前层ID
        m_CurTowerID = kInfo.m_TowerID;

        this.m_iCurTowerIDForTask = kInfo.m_TowerID;

        // Reads the floor's TowerType from config. An empty result gives type 0, and a non-numeric
        // value makes int.Parse throw. The key comes from the singleton instance's m_CurTowerID,
        // which the line above has just set when this is the instance.
        string temp = sdConfDataMgr.Instance().GetFmTowerValueByStringKey(Singleton<sdFmTowerManager>.Instance.m_CurTowerID, "TowerType");
        if (temp != string.Empty)
            m_CurTowerType = int.Parse(temp);
        else
            m_CurTowerType = 0;

        //! 比较类型
        this.m_CurBattleType = kInfo.m_BattleType;

        //! 对手玩家信息
        this.m_CurBattleRoles.Clear();
        // Rebuilds the opponent roster from the first m_BattleRoleCount entries. Only the DB ID
        // and name are kept.
        for (int i = 0; i < kInfo.m_BattleRoleCount; ++i)
        {
            sdFmTowerRole kRole = new sdFmTowerRole();
            kRole.m_RoleDBID = kInfo.m_BattleRoles[i].m_RoleDBID;
            // Names arrive as fixed-size UTF-8 byte buffers. Decoding keeps any NUL padding, so
            // Trim('\0') strips it from both ends, for example "Ann\0\0\0" becomes "Ann".
            kRole.m_RoleName = System.Text.Encoding.UTF8.GetString(kInfo.m_BattleRoles[i].m_RoleName).Trim('\0');
            m_CurBattleRoles.Add(kRole);
        }

        //! 击杀次数
        this.m_CurKillCount = kInfo.m_Count;

        //! 使用时间
        this.m_CurTime = kInfo.m_Time;

        //! 是否已激活
        this.m_CurPassed = kInfo.m_Passed;

        this.m_LK = kInfo.m_LK;

        // Sets the window's static show step to fmtWnd_ShowStep_RcvMsg after all fields above have
        // been updated.
        sdUIFmTowerWnd.m_showStep = fmtWndShowStep.fmtWnd_ShowStep_RcvMsg;
    }

    //! 取得对手信息
    public void FmTowerGetKillerDataReq()
    {
        // Cleared first so the replies handled by SetFmTowerKillerList are counted from zero for
        // this roster.
        this.m_listFmKiller.Clear();
        for (int i = 0; i < this.m_CurBattleRoles.Count; ++i)
        {
            // One request per opponent, all with the same fixed trailing arguments. Each reply is
            // expected to arrive through SetFmTowerKillerList.
            sdGuildMsg.Send_CS_ROLE_INF_REQ(m_CurBattleRoles[i].m_RoleDBID, (byte)103, 0);
        }
    }

    /// <summary>
    /// Appends every reply, duplicates included. The kill window is refreshed only when the count
    /// equals Max_Killer exactly, so a missing reply means no refresh and extra replies past that
    /// count trigger none either.
    /// </summary>
    public void SetFmTowerKillerList(HeaderProto.SRoleRsServerInfo item)
    {
        m_listFmKiller.Add(item);

        if (this.m_listFmKiller.Count == sdUIFmTowerKillWnd.Max_Killer &&
            sdUIFmTowerControl.m_UIFmTowerKillWnd != null)
        {
            sdUIFmTowerKillWnd wnd = sdUIFmTowerControl.m_UIFmTowerKillWnd.GetComponent<sdUIFmTowerKillWnd>();
            if (wnd != null)
            {
                wnd.ReflashKillersUI();
            }
        }
    }

    //! 获取对手数据
    public HeaderProto.SRoleRsServerInfo GetFmTowerKillerData(ulong uuDBID)
    {
        // Linear search by DB ID. It returns null when no reply for that role has arrived.
        for (int i = 0; i < this.m_listFmKiller.Count; ++i)
        {
            if (this.m_listFmKiller[i].m_BaseInfo.m_DBID == uuDBID)
                return m_listFmKiller[i];
        }
        return null;
    }


    /// <summary>
    /// Requires the full opponent list and an in-range slot. On any early return, the previous
    /// opponent's tables and rewards stay unchanged. The slot selects both the opponent and the
    /// reward columns.
    /// </summary>
    public void SetPVPROLEInfo(int iCurBattleType)
    {
        if (m_listFmKiller.Count != sdUIFmTowerKillWnd.Max_Killer)
        {
            return;
        }

        if (iCurBattleType >= sdUIFmTowerKillWnd.Max_Killer || iCurBattleType<0)
        {
            return;
        }

        HeaderProto.SRoleRsServerInfo roleInfo = m_listFmKiller[iCurBattleType];
        if (roleInfo == null)
        {
            return;
        }

        // Must be set before CreateBasePropertyTable, which reads m_CurSelectPos to pick the
        // stored name.
        m_CurSelectPos = iCurBattleType;

        mPVPBaseProperty = null;
        mPVPItemProperty = null;
        mPVPSkillProperty = null;

        mPVPBaseProperty = CreateBasePropertyTable(roleInfo.m_BaseInfo);
        mPVPItemProperty = CreateItemPropertyTable(roleInfo.m_Equip);
        // The opponent's job ID indexes the per-job skill table, which supplies the templates
        // cloned by CreateSkillPropertyTable.
        sdHashtable jobSkillInfo = sdConfDataMgr.Instance().m_vecJobSkillInfo[(int)roleInfo.m_BaseInfo.m_Job];
        mPVPSkillProperty = CreateSkillPropertyTable(roleInfo.m_Skills, jobSkillInfo);

        mActivePet = null;

        mPetList.Clear();
        // Takes at most the first two pet slots. A UID of 0 or UInt64.MaxValue marks an empty slot
        // and is skipped, and a repeated UID overwrites the earlier entry.
        for (int iPetNo = 0; iPetNo < roleInfo.m_BattlePets.m_Count && iPetNo < 2; iPetNo++)
        {
            HeaderProto.SDBPET petInfo = roleInfo.m_BattlePets.m_Pets[iPetNo];
            if (petInfo.m_UID != System.UInt64.MaxValue && petInfo.m_UID != 0)
            {
                sdHashtable PetTable = sdConfDataMgr.Instance().PetProperty;
                sdPetProperty template = PetTable[(int)petInfo.m_TID] as sdPetProperty;
                // The template found by TID is cloned, and the clone is filled from the server
                // data. The pet starts at full HP and SP with Enable true, so ActiveAllPet will
                // load it, and Active false until it does.
                sdPetProperty pp = (sdPetProperty)template.Clone();
                pp.DBID = petInfo.m_UID;
                pp.Init(petInfo, iPetNo);
                pp.MaxHP = petInfo.m_MaxHP;
                pp.MaxSP = petInfo.m_MaxSP;
                pp.HP = pp.MaxHP;
                pp.SP = pp.MaxSP;
                pp.Enable = true;
                pp.Active = false;
                mPetList[petInfo.m_UID] = pp;
            }
        }

        //! 这里发封魔塔奖励
        string temp = string.Empty;
        // Slots 0, 1 and 2 map to the TowerBattle1, TowerBattle2 and TowerBattle3 column prefixes.
        // For example, slot 1 reads "TowerBattle2.MFMoney" and "TowerBattle2.Stars" for the
        // current floor.
        if (iCurBattleType == 0)
        {
            temp = "TowerBattle1";
        }
        else if (iCurBattleType == 1)
        {
            temp = "TowerBattle2";
        }
        else if (iCurBattleType == 2)
        {
            temp = "TowerBattle3";
        }

        // int.Parse throws if the config value is empty or not numeric, which leaves the reward
        // fields unchanged.
        m_iGetFMMoney = int.Parse(sdConfDataMgr.Instance().GetFmTowerValueByStringKey(Singleton<sdFmTowerManager>.Instance.m_CurTowerID, temp + ".MFMoney"));
        m_iGetFMStar = int.Parse(sdConfDataMgr.Instance().GetFmTowerValueByStringKey(Singleton<sdFmTowerManager>.Instance.m_CurTowerID, temp + ".Stars"));


    }

    //! 获取对手的称号Buffid
    public int GetOtherCharTitleBuffID(int iCurBattleType)
    {
        // The bound is Max_Killer, not the list count, so the caller must make sure the slot
        // exists in m_listFmKiller. It returns 0 for a bad slot, a null entry or a title with no
        // table row.
        if (iCurBattleType >= sdUIFmTowerKillWnd.Max_Killer || iCurBattleType<0)
        {
            return 0;
        }

        HeaderProto.SRoleRsServerInfo roleInfo = m_listFmKiller[iCurBattleType];
        if (roleInfo == null)
        {
            return 0;
        }

        int id = roleInfo.m_TitleInfo.m_InstallTitleID;

        sdHashtable t = sdConfDataMgr.Instance().GetRoleTitleTableItem(id);
        if (t == null)
        {
            return 0;
        }

        // The title row's buffID cell is converted through its string form, so any boxed numeric
        // type parses.
        int buffid = int.Parse(t["buffID"].ToString());

        return buffid;
    }

    //! 获取对手的称号id
    public int GetOtherCharTitleID(int iCurBattleType)
    {
        // Same slot rules as GetOtherCharTitleBuffID. It returns the installed title ID directly
        // without a table lookup.
        if (iCurBattleType >= sdUIFmTowerKillWnd.Max_Killer || iCurBattleType<0)
        {
            return 0;
        }

        HeaderProto.SRoleRsServerInfo roleInfo = m_listFmKiller[iCurBattleType];
        if (roleInfo == null)
        {
            return 0;
        }

        int id = roleInfo.m_TitleInfo.m_InstallTitleID;


        return id;
    }

    public int GetOtherCharVipLevel(int iCurBattleType)
    {
        // Same slot rules. Out-of-range or missing entries give VIP level 0.
        if (iCurBattleType >= sdUIFmTowerKillWnd.Max_Killer ||iCurBattleType<0)
        {
            return 0;
        }

        HeaderProto.SRoleRsServerInfo roleInfo = m_listFmKiller[iCurBattleType];
        if (roleInfo == null)
        {
            return 0;
        }

        return roleInfo.m_BaseInfo.m_VIPLevel;
    }

    public string GetOtherCharGuildName(int iCurBattleType)
    {
        string name=string.Empty;

        if (iCurBattleType >= sdUIFmTowerKillWnd.Max_Killer || iCurBattleType < 0)
        {
            return name;
        }

        HeaderProto.SRoleRsServerInfo roleInfo = m_listFmKiller[iCurBattleType];
        if (roleInfo == null)
        {
            return name;
        }

        return name;
    }

    /// <summary>
    /// Builds the opponent's base properties from the server data. When the opponent's DB ID equals
    /// the player's own, the name is replaced with the roster name stored at m_CurSelectPos.
    /// </summary>
    protected sdPlayerProperty CreateBasePropertyTable(HeaderProto.SRoleBaseInfo baseInfo)
    {
        sdPlayerProperty pp = new sdPlayerProperty();
        pp.Init(baseInfo);

        //! 这是自己，取存储的名字
        if (baseInfo.m_DBID == Singleton<sdGlobalDatabase>.Instance.mainChar.GetProperty().DBID)
        {
            pp.Name = m_CurBattleRoles[m_CurSelectPos].m_RoleName;
        }

        // Hair style and skin color are copied from the m_listFmKiller entry whose index equals
        // m_CurBattleType, but only when that index is within the list.
        if (m_CurBattleType >= 0 && m_CurBattleType < this.m_listFmKiller.Count)
        {
            pp.HairStyle = this.m_listFmKiller[this.m_CurBattleType].m_BaseInfo.m_HairStyle;
            pp.SkinColor = this.m_listFmKiller[this.m_CurBattleType].m_BaseInfo.m_SkinColor;
        }

        return pp;
    }

    /// <summary>
    /// Converts each equipped server item into an sdGameItem keyed by item UID, so a repeated UID
    /// keeps only the last item. Model, class and level fields are filled only when config knows
    /// the template ID.
    /// </summary>
    protected System.Collections.Hashtable CreateItemPropertyTable(HeaderProto.SRSRoleEquipData equip)
    {
        System.Collections.Hashtable itemPropertys = new System.Collections.Hashtable();
        for (int i = 0; i < equip.m_Count; i++)
        {
            HeaderProto.SXITEM item = equip.m_EquipInfo[i];
            sdGameItem gi = new sdGameItem();
            gi.templateID = item.m_TID;                 // 模板Id
            gi.instanceID = item.m_UID;                 // 唯一id
            gi.bagIndex = 0;                            // 背包Idx
            gi.count = item.m_CT;                       // 数量
            gi.upExp = item.m_EXP;                      // 附加经验值
            gi.tradeCD = item.m_CD;                     // 交易时间戳
            gi.upLevel = item.m_UP;                     // 升级值
            gi.gemNum = item.m_GEMCount;                // 镶嵌宝石数量
            // The gem array is sized to the reported gem count, and only each gem's template ID is
            // kept.
            gi.gemList = new int[item.m_GEMCount];      // 镶嵌宝石列表
            for (int k = 0; k < item.m_GEMCount; k++)
                gi.gemList[k] = item.m_GEM[k].m_TID;

            sdItemProperty property = sdConfDataMgr.Instance().GetItemById(item.m_TID);
            if (property != null)
            {
                gi.mdlPath = property.Filename;
                gi.femalemdlPath = property.FilenameW;
                gi.mdlPartName = property.FilePart;
                gi.anchorNodeName = sdGameActor.WeaponDummy(property.Character);
                gi.itemClass = property.Class;
                gi.subClass = property.SubClass;
                gi.level = property.NeedLevel;
                gi.quility = property.Quility;
                gi.equipPos = property.Character;
                gi.suitId = property.SuitID;
            }
            itemPropertys[item.m_UID] = gi;
        }

        return itemPropertys;
    }

    //远程竞技请求技能信息
    protected sdHashtable CreateSkillPropertyTable(HeaderProto.SSkillInfos skillInfos, sdHashtable AllSkill)
    {
        // The result is keyed by the full server skill ID, while templates come from the per-job
        // table passed in as AllSkill.
        sdHashtable Skills = new sdHashtable();

        for (int i = 0; i < skillInfos.m_Count; i++)
        {
            HeaderProto.SSkillInfo item = skillInfos.m_SkillsInfo[i];

            // The template key is the skill ID divided by 100, for example 10503 gives 105. IDs
            // below 100 give 0 and are skipped, as are IDs with no template.
            int id = (int)item.m_SkillID / 100;
            if (id == 0) continue;

            sdSkillProperty prop = AllSkill[id] as sdSkillProperty;
            if (prop == null)
            {
                Debug.Log("sdFmTowerManager CreateSkillPropertyTable prop is null");
                continue;
            }

            sdSkillProperty clone = prop.Clone();
            clone.IsLearn = 1;

            //专精技能要处理，服务器只发下来的默认专精技能
            if (clone.Index > 100)
            {
                // Clones with Index above 100 stay active only when their own uid or their
                // parentid equals the server's current expert skill ID. Every other such clone is
                // switched off with IsActive 0.
                if (clone.uid != (long)skillInfos.m_CurExpertSkillID && clone.parentid != (long)skillInfos.m_CurExpertSkillID)
                {
                    clone.IsActive = 0;
                }
            }

            Skills[(int)item.m_SkillID] = clone;
        }

        return Skills;
    }

    /// <summary>
    /// Starts a resource load for each enabled pet, with the pet's DB ID in userdata0 so OnLoadPet
    /// can find it again. Clearing Enable keeps a repeated call from spawning the same pet twice.
    /// </summary>
    protected void ActiveAllPet()
    {
        foreach (var item in mPetList)
        {
            sdPetProperty property = item.Value;

            if (property == null)
            {
                continue;
            }

            if (!property.Enable)
            {
                continue;
            }

            string path = property.Res;
            ResLoadParams param = new ResLoadParams();
            param.info = "pet";
            param.userdata0 = property.DBID;
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(path, OnLoadPet, param);
            property.Enable = false;
            property.Active = true;
        }
    }

    protected void OnLoadPet(ResLoadParams kParam, UnityEngine.Object kObj)
    {
        // Nothing is spawned if the load failed or the rival has already been cleared by PKStop.
        if (kObj == null)
        {
            return;
        }

        if (m_pvpRival == null)
        {
            return;
        }

        sdPetProperty property = null;
        ulong ulDBID = (ulong)kParam.userdata0;
        property = this.GetPetPropertyFromDBID(ulDBID);
        if (property == null)
        {
            return;
        }

        Vector3 masterPosition = m_pvpRival.transform.position;

        Vector3 BirthPoint = masterPosition;
        // FollowDistance is stored in thousandths, for example 1500 gives a spawn 1.5 units from
        // the rival.
        float distance = property.FollowDistance / 1000.0f;
        sdTuiTuLogic.BornPosition(masterPosition, distance, ref BirthPoint);

        GameObject petObj = MonoBehaviour.Instantiate(kObj, BirthPoint, Quaternion.identity) as GameObject;
        sdGameMonster petActor = petObj.GetComponent<sdGameMonster>();

        if (petActor != null)
        {
            petActor.templateId = (int)property.TemplateID;
            petActor.bornLive = true;
            petActor.DBID = property.DBID;
            petActor.Master = m_pvpRival;
            // The pet is bound to the rival as its master and placed in monster group A, so it
            // fights on the rival's side.
            petActor.Init(1001);
            petActor.ChangeGroupID(GroupIDType.GIT_MonsterA);
            petActor.ActiveCommonHPBar(true, Color.red, true, true, false, false, false, false, FrameType.First);

            // Formation buffs depend on which template IDs are in mPetList. GetPetGroupBuff
            // returns null when its config tables are missing, so that case is checked.
            List<int> sap = GetPetGroupBuff(petActor);
            if (sap != null)
            {
                for (int i = 0; i < sap.Count; ++i)
                {
                    int iSapID = (int)sap[i];
                    petActor.AddBuff(iSapID, 0, petActor);
                }
            }

            ulong mainDBID = Singleton<sdGlobalDatabase>.Instance.mainChar.GetBaseProperty().DBID;
            ulong otherDBID = m_pvpRival.GetBaseProperty().DBID;
            // This extra buff applies only when the rival's DB ID equals the player's own. The
            // floor's BuffID1, BuffID2 or BuffID3 column is chosen by m_CurSelectPos, and an empty
            // config value adds nothing.
            if (mainDBID == otherDBID)
            {
                //自已造成怪物的buff
                {
                    string str = string.Empty;
                    if (m_CurSelectPos == 0)
                    {
                        str = "BuffID1";
                    }
                    else if (m_CurSelectPos == 1)
                    {
                        str = "BuffID2";
                    }
                    else if (m_CurSelectPos == 2)
                    {
                        str = "BuffID3";
                    }

                    string data = sdConfDataMgr.Instance().GetFmTowerValueByStringKey(Singleton<sdFmTowerManager>.Instance.m_CurTowerID, str);
                    if (data != string.Empty)
                    {
                        petActor.AddBuff(int.Parse(data), 0, petActor);
                    }
                }
            }

            // Adding the pet to the rival's Retainer is what lets KillPVPRival and KillRivalPet
            // see it when checking whether the fight is over.
            m_pvpRival.Retainer.Add(petActor);
            petActor.NotifyKilled += KillRivalPet;
        }

        if (property != null && petActor != null)
        {
            // Collects buff IDs from two sources: every positive SID in the pet's equipment random
            // attributes, and every positive ID in its skill book. It then applies them all to the
            // pet.
            List<int> _attachedBuffIds = new List<int>();
            if (property.m_Equip != null)
            {
                for (int i = 0; i < property.m_Equip.m_ItemCount; i++)
                {
                    if (property.m_Equip.m_Items[i].m_RDCount > 0)
                    {
                        for (int j = 0; j < property.m_Equip.m_Items[i].m_RDCount; j++)
                        {
                            if (property.m_Equip.m_Items[i].m_RD[j].m_SID > 0)
                            {
                                _attachedBuffIds.Add(property.m_Equip.m_Items[i].m_RD[j].m_SID);
                            }
                        }
                    }
                }
            }

            if (property.m_Book != null)
            {
                for (int i = 0; i < property.m_Book.m_Count; i++)
                {
                    int id = property.m_Book.m_Skills[i].m_ID;
                    if (id > 0)
                        _attachedBuffIds.Add(id);
                }
            }

            for (int i = 0; i < _attachedBuffIds.Count; i++)
            {
                int buffId = _attachedBuffIds[i];
                petActor.AddBuff(buffId, 0, petActor);
            }
        }

        if (petActor != null)
        {
            // Runs last, after every buff above has been added.
            petActor.AddtionHpBuffID();
        }
    }

    /// <summary>
    /// Returns null for an unknown UID instead of throwing.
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
    /// Compares template IDs against the opponent's pets in mPetList, including pets whose Enable
    /// flag is already cleared.
    /// </summary>
    protected bool IsPetInPetTeam(int iPetTid)
    {
        foreach (var item in mPetList)
        {
            sdPetProperty property = item.Value;

            if (property == null)
            {
                continue;
            }

            int tid = (int)property.TemplateID;
            if (tid == iPetTid)
            {
                return true;
            }
        }

        return false;
    }

    //判断群体队形以及相应的信息,以及群体队形里面技能的buff
    //返回符合条件的群体阵型Buff列表
    public List<int> GetPetGroupBuff(sdGameActor kActor)
    {
        //获取群体队形表格
        sdHashtable kPetGroupTable = sdConfDataMgr.Instance().ParsedPetGroupsTable;

        if (kPetGroupTable == null)
        {
            return null;
        }

        //获取群体技能表格
        sdHashtable kPetSapTable = sdConfDataMgr.Instance().ParsedPetSapsTable;

        if (kPetSapTable == null)
        {
            return null;
        }

        bool bIsPet = kActor.GetActorType() == ActorType.AT_Pet;

        //符合条件的技能ids
        List<int> iSapIds = new List<int>();

        //结果skid列表
        List<int> iResultSapIds = new List<int>();

        //队员规则加成
        for (int i = 0; i < kPetGroupTable.Count; i++)
        {
            sdHashtable data = kPetGroupTable.ValueByIndex(i) as sdHashtable;
            if (data == null)
            {
                continue;
            }

            // Pet actors consider only rows with a nonzero HasPet, and all other actors only rows
            // with a nonzero HasRole.
            if (bIsPet)
            {
                bool bHasPet = ((int)data["HasPet"]) != 0;
                if (!bHasPet)
                {
                    continue;
                }
            }
            else
            {
                bool bHasRole = ((int)data["HasRole"]) != 0;
                if (!bHasRole)
                {
                    continue;
                }
            }

            bool bMatchResult = true;
            // A row matches when each of its four PetID columns is either 0 or present in the
            // team. For example, a row with Data1.PetID 7 and every other column 0 needs only pet
            // 7.
            for (int ipetNum = 1; ipetNum <= 4; ipetNum++ )
            {
                string key = "Data" + ipetNum.ToString() +".PetID" ;
                int petTId = (int)data[key];
                if (petTId > 0)
                {
                    if (!IsPetInPetTeam(petTId))
                    {
                        bMatchResult = false;
                        break;
                    }
                }
            }

            //如果符合条件则匹配群体战斗技能
            if (bMatchResult == true)
            {
                int nSapID = (int)data["SapID"];
                iSapIds.Add(nSapID);
            }
        }

        //结果技能列表          
        for (int i = 0; i < iSapIds.Count; ++i)
        {
            // SapId
            int sapId = iSapIds[i];

            // Saps missing from the sap table are skipped.
            System.Collections.Hashtable sap = kPetSapTable[sapId] as System.Collections.Hashtable;

            if (sap == null)
            {
                continue;
            }

            //拥有技能
            for (int k = 1; k <= 6; k++)
            {
                // Each matching sap contributes up to six positive skill IDs. Saps that share a
                // skill add it more than once.
                string key = "Skill" + k.ToString() + ".SkillID";
                int SkillID = (int)sap[key];
                if (SkillID > 0)
                {
                    iResultSapIds.Add(SkillID);
                }
            }
        }

        return iResultSapIds;
    }

    public void SetOtherBirthPoint(Vector3 value)
    {
        mOtherBirthPoint = value;
    }

    public Vector3 GetOtherBirthPoint()
    {
        return mOtherBirthPoint;
    }

    public void AddRival(stPVPRival rival)
    {
        m_Rivallist.Add(rival);

        if (m_Rivallist.Count >= 5)
        {
            m_Rivallist.RemoveAt(3);
        }
    }

    public void AddRank(stPVPRival rank)
    {
        m_RankList.Add(rank);
    }

    public delegate void RefreshRankListEvent();
    public event RefreshRankListEvent RefreshRankListData;

    /// <summary>
    /// Raises the event only when at least one handler is attached.
    /// </summary>
    public void RefreshRankList()
    {
        if (RefreshRankListData != null)
        {
            RefreshRankListData();
        }
    }

    public void RefreshPK()
    {
        if (RefreshPKData != null)
        {
            RefreshPKData();
        }
    }

    public delegate void RefreshRewardEvent();
    public event RefreshRewardEvent RefreshRewardData;

    public void RefreshReward()
    {
        if (RefreshRewardData != null)
        {
            RefreshRewardData();
        }
    }

    /// <summary>
    /// Returns the live list, not a copy, so callers that change it change the manager's state.
    /// </summary>
    public List<stPVPRival> GetRivallist()
    {
        return m_Rivallist;
    }

    public void ClearRival()
    {
        m_Rivallist.Clear();
    }

    public List<stPVPRival> GetRanklist()
    {
        return m_RankList;
    }

    public void ClearRank()
    {
        m_RankList.Clear();
    }

    private void Update()
    {
        // With no active countdown, Update does nothing, including arrow placement.
        if (m_eCountDownType == eCountDownType.eCDT_None)
        {
            return;
        }

        m_fCountDown -= Time.deltaTime;

        //! 倒计时结束，挑战失败，结束挑战
        if (m_eCountDownType == eCountDownType.eCDT_pvp && m_fCountDown < 0)
        {
            // The phase is cleared before PKStop so later frames cannot report the timeout again.
            // Result code 1 with false is the same loss report that KillMe sends.
            m_eCountDownType = eCountDownType.eCDT_None;

            PKStop(true);

            sdFmTowerMsg.Send_CS_FMTOWER_RESULT_REQ(1, false);
        }

        // The fight UI is found by the object name "FightUi" on the first frame it exists while a
        // rival is set. It is given the rival's max HP in monster slot 0.
        if (m_Fightui==null)
        {
            GameObject fightUiObj = GameObject.Find("FightUi");
            if (fightUiObj != null && m_pvpRival != null)
            {
                int id = 0;
                int strID = 1;
                int maxhp = m_pvpRival.GetMaxHP();
                Singleton<sdUICharacter>.Instance.SetMonsterMaxHp(id, maxhp, strID);
                m_Fightui = fightUiObj.GetComponent<sdFightUi_1>();
                m_Fightui.ShowMonsterHp();

                m_Fightui.SetBossName(this.m_pvpRival.Name);
            }
        }
        else if (m_pvpRival != null)
        {
            int curHp = this.m_pvpRival.GetCurrentHP();
            // The HP property is pushed only when the value changes. Because lastHp starts at -1,
            // the first frame always pushes.
            if (lastHp != curHp)
            {
                lastHp = curHp;
                System.Collections.Hashtable t = new System.Collections.Hashtable();
                t["value"] = curHp;
                t["des"] = string.Empty;
                Singleton<sdUICharacter>.Instance.SetProperty("MonsterHp", t);
            }

            // The HP bar is hidden as soon as the rival's HP reaches 0, even before the kill
            // handlers run.
            if (this.m_pvpRival.GetCurrentHP() <= 0)
            {
                m_Fightui.HideMonsterHp();
            }
        }

        UpdateArrowEffect();
    }

    public void InitPVPRival(sdOtherPVPChar pvpChar)
    {
        if (pvpChar == null)
        {
            return;
        }

        // The rival must be stored before ActiveAllPet, because OnLoadPet drops pets when
        // m_pvpRival is null.
        m_pvpRival = pvpChar;
        m_pvpRival.NotifyKilled += KillPVPRival;

        // Paired with the unsubscribe in PKStop and KillMe.
        Singleton<sdGlobalDatabase>.Instance.mainChar.NotifyKilled += KillMe;

        sdGameLevel.instance.FullAutoMode = false;

        lastHp = -1;
        
        ActiveAllPet();
    }

    /// <summary>
    /// Unsubscribes the dead actor. If any of the player's retainers still has HP, the camera
    /// follows it and the fight goes on. Otherwise the fight ends as a loss. It can also be called
    /// with null from KillSelfPet.
    /// </summary>
    public void KillMe(sdActorInterface actor)
    {
        if (actor != null)
        {
            sdGameActor tempActor = (sdGameActor)actor;
            tempActor.NotifyKilled -= this.KillMe;
        }

        for (int i = 0; i < Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer.Count; ++i)
        {
            sdGameActor retainerActor = Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer[i];
            if (retainerActor != null)
            {
                int iHp = retainerActor.GetCurrentHP();
                if (iHp > 0)
                {
                    sdGameLevel.instance.mainCamera.followActor = retainerActor;
                    return;
                }
            }
        }

        m_eCountDownType = eCountDownType.eCDT_None;

        PKStop(true);

        sdFmTowerMsg.Send_CS_FMTOWER_RESULT_REQ(1, false);
    }

    /// <summary>
    /// Does nothing while the main character is alive. When it is dead, the same living-retainer
    /// check as KillMe runs before the loss is reported through KillMe.
    /// </summary>
    public void KillSelfPet(sdActorInterface actor)
    {
        if (actor != null)
        {
            sdGameActor tempActor = (sdGameActor)actor;
            tempActor.NotifyKilled -= this.KillSelfPet;
        }

        if (Singleton<sdGlobalDatabase>.Instance.mainChar != null && Singleton<sdGlobalDatabase>.Instance.mainChar.GetCurrentHP() > 0)
        {
            return;
        }

        for (int i = 0; i < Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer.Count; ++i)
        {
            sdGameActor retainerActor = Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer[i];
            if (retainerActor != null)
            {
                int iHp = retainerActor.GetCurrentHP();
                if (iHp > 0)
                {
                    sdGameLevel.instance.mainCamera.followActor = retainerActor;
                    return;
                }
            }
        }
        KillMe(null);
    }

    /// <summary>
    /// The rival's NotifyKilled ends the fight only once none of its retainers has HP left. The win
    /// path stops the PK, hides the HP bar and sends result code 0.
    /// </summary>
    public void KillPVPRival(sdActorInterface actor)
    {
        if (actor != null)
        {
            sdGameActor tempActor = (sdGameActor)actor;
            tempActor.ClearNotDeathHoldBuffer();
            tempActor.NotifyKilled -= KillPVPRival;
        }

        for (int i = 0; i < m_pvpRival.Retainer.Count; i++)
        {
            sdGameActor retainerActor = m_pvpRival.Retainer[i];
            if (retainerActor != null)
            {
                int iHp = retainerActor.GetCurrentHP();
                if (iHp > 0)
                {
                    return;
                }
            }
        }

        mActivePet = null;

        m_eCountDownType = eCountDownType.eCDT_None;
        PKStop(false);

        if (m_Fightui != null)
        {
            m_Fightui.HideMonsterHp();
        }

        sdFmTowerMsg.Send_CS_FMTOWER_RESULT_REQ(0, false);
    }

    /// <summary>
    /// A rival pet's death ends the fight only when every rival retainer is down and the rival
    /// itself has no HP left. The win is then reported through KillPVPRival with a null actor.
    /// </summary>
    public void KillRivalPet(sdActorInterface actor)
    {
        if (actor != null)
        {
            sdGameActor tempActor = (sdGameActor)actor;
            tempActor.NotifyKilled -= KillRivalPet;
        }

        for (int i = 0; i < m_pvpRival.Retainer.Count; i++)
        {
            sdGameActor retainerActor = m_pvpRival.Retainer[i];
            if (retainerActor != null)
            {
                int iHp = retainerActor.GetCurrentHP();
                if (iHp > 0)
                {
                    return;
                }
            }
        }

        if ( m_pvpRival != null && m_pvpRival.GetCurrentHP() > 0)
        {
            return;
        }

        KillPVPRival(null);
    }

    private void FightStatistics()
    {
        Singleton<sdUICharacter>.Instance.ShowDmgPanel();
    }

    /// <summary>
    /// Result-window callback. It only hides the result window.
    /// </summary>
    void OnBack()
    {
        if (Singleton<sdUICharacter>.Instance.GetJiesuanWnd() != null)
        {
            Singleton<sdUICharacter>.Instance.GetJiesuanWnd().SetActive(false);
        }
    }

    void JumpWorldMap()
    {
        if (Singleton<sdUICharacter>.Instance.GetJiesuanWnd() != null)
        {
            Singleton<sdUICharacter>.Instance.GetJiesuanWnd().SetActive(false);
        }

        Singleton<sdUICharacter>.Instance.TuiTu_To_WorldMap();
    }

    //! 开始下一层挑战
    void OnClickNextTower()
    {
        if (Singleton<sdUICharacter>.Instance.GetJiesuanWnd() != null)
        {
            Singleton<sdUICharacter>.Instance.GetJiesuanWnd().SetActive(false);
        }

        Singleton<sdUIFmTowerControl>.Instance.ActiveFmTowerWnd(null, Singleton<sdFmTowerManager>.Instance.m_LastTowerID);
    }

    /// <summary>
    /// Ends a fight. bFail chooses the result type and the value of bFmTowerFail and mbWin, and a
    /// win also gives the main character buff 52.
    /// </summary>
    protected void PKStop(bool bFail)
    {
        if (bFail == false)
            Singleton<sdGlobalDatabase>.Instance.mainChar.AddBuff(52, 0, Singleton<sdGlobalDatabase>.Instance.mainChar);

        // Must run while m_pvpRival is still set, because it hides the HP bars of the rival's
        // retainers.
        HideRivalPetCommonHPBar();

        // 跳转回主城
        EventDelegate back = new EventDelegate(OnBack);

        // 跳转到下一层封魔塔进行挑战
        EventDelegate jumpWorldMap = new EventDelegate(OnClickNextTower);

        EventDelegate fightsattistics = new EventDelegate(FightStatistics);

        m_bShowInJiesuan = true;

       

        if (bFail)
        {
            bFmTowerFail = true;
            // Both outcomes show the same buttons and callbacks. Only the ResultType differs.
            Singleton<sdUICharacter>.Instance.SetJiesuanInfo(ResultType.Fail, "jx", jumpWorldMap, "zdtj", fightsattistics, false, "jxtz", back, "fhzc", null);
        }
        else
        {
            bFmTowerFail = false;
            Singleton<sdUICharacter>.Instance.SetJiesuanInfo(ResultType.Success, "jx", jumpWorldMap, "zdtj", fightsattistics, false, "jxtz", back, "fhzc", null);
        }

        mbWin = !bFail;

        Singleton<sdUICharacter>.Instance.ShowCountDownTime2(false, 0, null);
        Singleton<sdUICharacter>.Instance.ShowCountDownTime(false, 0f);

        // Drops the reference without destroying the object, so UpdateArrowEffect stops moving it.
        m_ArrowEffect = null;

        if (m_pvpRival != null)
        {
            // Unsubscribes through the singleton instance, which matches the handler added in
            // InitPVPRival only when this is the instance.
            m_pvpRival.NotifyKilled -= Singleton<sdFmTowerManager>.Instance.KillPVPRival;

            HeaderProto.ECreatureActionState[] aryNotice =
            { 
                HeaderProto.ECreatureActionState.CREATURE_ACTION_STATE_STAY,
                HeaderProto.ECreatureActionState.CREATURE_ACTION_STATE_LIMIT_SKILL
            };

            // Calls AddDebuffState with false for both action states, first on each rival retainer
            // and then on the rival itself.
            for (int i = 0; i < aryNotice.Length; ++i)
            {
                for (int j = 0; j < m_pvpRival.Retainer.Count; j++)
                {
                    sdGameActor retainerActor = m_pvpRival.Retainer[j];
                    if (retainerActor != null)
                    {
                        retainerActor.AddDebuffState(aryNotice[i], false);
                    }
                }
                m_pvpRival.AddDebuffState(aryNotice[i], false);
            }

            // Clearing the rival stops Update and late pet loads from using it. Disabling every
            // pet keeps ActiveAllPet from spawning them again.
            m_pvpRival = null;

            mActivePet = null;

            foreach (var item in mPetList)
            {
                sdPetProperty property = item.Value;
                if (property == null)
                {
                    continue;
                }
                property.Enable = false;
            }
        }

        if (Singleton<sdGlobalDatabase>.Instance.mainChar != null)
        {
            Singleton<sdGlobalDatabase>.Instance.mainChar.NotifyKilled -= KillMe;

            HeaderProto.ECreatureActionState[] aryNotice =
            { 
                HeaderProto.ECreatureActionState.CREATURE_ACTION_STATE_STAY,
                HeaderProto.ECreatureActionState.CREATURE_ACTION_STATE_LIMIT_SKILL
            };

            // Applies the same two-state AddDebuffState calls to the player's retainers and main
            // character.
            for (int i = 0; i < aryNotice.Length; ++i)
            {
                for (int j = 0; j < Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer.Count; j++)
                {
                    sdGameActor retainerActor = Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer[j];
                    if (retainerActor != null)
                    {
                        retainerActor.AddDebuffState(aryNotice[i], false);
                    }
                }
                Singleton<sdGlobalDatabase>.Instance.mainChar.AddDebuffState(aryNotice[i], false);
            }
        }
		
	    // The countdown is switched off on every path through PKStop.
	    m_eCountDownType = eCountDownType.eCDT_None;
    }


    /// <summary>
    /// Starts the ready phase. The UI countdown calls TickEnd when it finishes, and the arrow
    /// prefab loads at the same time.
    /// </summary>
    public void StartPK()
    {
        m_eCountDownType = eCountDownType.eCDT_pvpReady;
        m_fCountDown = ms_ReadyTime;

        Singleton<sdUICharacter>.Instance.ShowCountDownTime2(true, m_fCountDown, new EventDelegate(TickEnd));

        ResLoadParams param = new ResLoadParams();
        Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("Effect/MainChar/FX_UI/$Fx_Zhixiang/Fx_Zhixiang_002_prefab.prefab", OnLoadEffect, param);
    }

    private void OnLoadEffect(ResLoadParams param, UnityEngine.Object obj)
    {
        sdMainChar mainChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
        m_ArrowEffect = MonoBehaviour.Instantiate(obj) as GameObject;
        // If TickEnd has already run, the arrow is shown at once and removed after 3 seconds.
        // Otherwise it stays hidden until TickEnd shows it.
        if (m_bArrowEffectShow)
        {
            m_ArrowEffect.SetActive(true);
            sdAutoDestory racer = m_ArrowEffect.AddComponent<sdAutoDestory>();
            racer.Life = 3.0f;

            m_bArrowEffectShow = false;
        }
        else
        {
            m_ArrowEffect.SetActive(false);
        }
        UpdateArrowEffect();
    }

    /// <summary>
    /// Places the arrow 1.5 units from the main character, pointing toward the other birth point on
    /// the horizontal plane. For example, with the character at the origin and the point at
    /// (3,5,4), the direction is (0.6,0,0.8) and the arrow sits at (0.9,0,1.2).
    /// </summary>
    private void UpdateArrowEffect()
    {
        if (m_ArrowEffect == null)
        {
            return;
        }

        sdMainChar mainChar = Singleton<sdGlobalDatabase>.Instance.mainChar;

        Vector3 pos = mOtherBirthPoint;
        Vector3 dir = pos - mainChar.transform.position;

        dir.y = 0;
        dir.Normalize();

        m_ArrowEffect.transform.position = mainChar.transform.position + (dir * 1.5f);

        // When the direction is almost exactly opposite to forward, FromToRotation has no single
        // rotation axis, so an explicit 180 degree turn about Y is used.
        if (dir.z < -0.999f)
        {
            m_ArrowEffect.transform.rotation = Quaternion.AngleAxis(180.0f, new Vector3(0, 1, 0));
        }
        else
            m_ArrowEffect.transform.rotation = Quaternion.FromToRotation(new Vector3(0f, 0f, 1f), dir);
    }

    /// <summary>
    /// Switches from the ready phase to the fight phase with ms_pkTime seconds and shows the fight
    /// timer in place of the ready countdown.
    /// </summary>
    private void TickEnd()
    {
        m_fCountDown = ms_pkTime;
        m_eCountDownType = eCountDownType.eCDT_pvp;

        Singleton<sdUICharacter>.Instance.ShowCountDownTime2(false, 0f, null);
        Singleton<sdUICharacter>.Instance.ShowCountDownTime(true, m_fCountDown);

        // If the arrow has loaded, it is shown for 3 seconds now. Otherwise the flag tells
        // OnLoadEffect to show it on arrival.
        if (m_ArrowEffect != null)
        {
            m_ArrowEffect.SetActive(true);
            sdAutoDestory racer = m_ArrowEffect.AddComponent<sdAutoDestory>();
            racer.Life = 3.0f;
            m_bArrowEffectShow = false;
        }
        else
        {
            m_bArrowEffectShow = true;
        }
    }

    /// <summary>
    /// Empties only the opponent reply list. SetPVPROLEInfo will then refuse to run until
    /// Max_Killer replies arrive again.
    /// </summary>
    public void Clear()
    {
        m_listFmKiller.Clear();
    }

    /// <summary>
    /// Applies every selectable formation buff in m_BuffList to the main character. It needs both a
    /// game level and a main character, and only logs otherwise.
    /// </summary>
    public void AddBuff()
    {
        if (sdGameLevel.instance != null && Singleton<sdGlobalDatabase>.Instance.mainChar != null)
        {
            for (int i = 0; i < m_BuffList.Count; ++i)                
            {
                Singleton<sdGlobalDatabase>.Instance.mainChar.AddBuff(m_BuffList[i],
                 0, Singleton<sdGlobalDatabase>.Instance.mainChar);
            }
        }

        else
        {
            Debug.Log("fmTowerManager addbuff error");
        }
    }

    private void HideRivalPetCommonHPBar()
    {
        if (m_pvpRival == null || m_pvpRival.Retainer == null)
        {
            return;
        }

        for (int i = 0; i < m_pvpRival.Retainer.Count; ++i)
        {
            m_pvpRival.Retainer[i].ShowHPBar(false);
        }
    }

    /// <summary>
    /// Brings the main character and each of its living retainers to 0 HP by subtracting their
    /// current HP.
    /// </summary>
    public void BackTown()
    {
        for (int i = 0; i < Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer.Count; ++i)
        {
            sdGameActor p = Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer[i];
            if (p != null)
            {
                int hp = p.GetCurrentHP();
                if (hp > 0)
                {
                    p.AddHP(-hp);
                }
            }
        }

        int iHp = Singleton<sdGlobalDatabase>.Instance.mainChar.GetCurrentHP();
        if (iHp > 0)
        {
            Singleton<sdGlobalDatabase>.Instance.mainChar.AddHP(-iHp);
        }
    }

    public void CloseSweepPanel()
    {
        if (m_FMTowerSweepWnd != null)
        {
            sdFMTowerSweep tempFMTowerSweep = m_FMTowerSweepWnd.GetComponent<sdFMTowerSweep>();
            if (tempFMTowerSweep)
            {
                tempFMTowerSweep.ClosePanel(m_FMTowerSweepWnd);
            }
        }
    }

    public void ShowFMTowerSweepWnd(int coinOfCurLayer,int coinOfAllLayers)
    {
        // The first call loads the prefab and passes both coin values in the load parameters. The
        // load callback instantiates the window and calls this method again, which then takes the
        // other branch and opens the panel.
        if (m_FMTowerSweepWnd == null)
        {
            //! 玩家没点击了重置，而滚轮又掉了list.count=0的时候会出现等这个包。其实是解包完成第一时间就onLoadResource了
            //! 不是等了6秒才下起来
            //! 所以FMTowerSweepWnd = null时，也显示loading页面等
            sdUILoading.ActiveSmallLoadingUI(true, 60);
            ResLoadParams param = new ResLoadParams();
            param.info = "FMTowerSweepWnd";
            param.userdata0 = coinOfCurLayer;
            param.userdata1 = coinOfAllLayers;
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$FMT/FmTowerSweepWnd.prefab", this.LoadFMTowerSweepWnd, param);
        }
        else
        {
            // Turns off the small loading UI that the first call showed while the prefab was
            // loading.
            sdUILoading.ActiveSmallLoadingUI(false, 60);
            WndAni.ShowWndAni3(this.m_FMTowerSweepWnd,0f);
            sdFMTowerSweep tempFMTowerSweep = m_FMTowerSweepWnd.GetComponent<sdFMTowerSweep>();
            if (tempFMTowerSweep)
            {
                tempFMTowerSweep.OpenPanel(coinOfCurLayer, coinOfAllLayers);
            }
        }
    }

    public void LoadFMTowerSweepWnd(ResLoadParams param, UnityEngine.Object obj)
    {
        if (obj == null)
        {
            Debug.Log("load FMTowerSweepWnd null");
            return;
        }
        // The info tag checks that the callback came from the sweep-window request. The window is
        // attached under the UI camera with unit scale and zero local position before the panel is
        // opened.
        if (param.info == "FMTowerSweepWnd")
        {
            m_FMTowerSweepWnd = MonoBehaviour.Instantiate(obj) as GameObject;
            m_FMTowerSweepWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
            m_FMTowerSweepWnd.transform.localScale = Vector3.one;
            m_FMTowerSweepWnd.transform.localPosition = Vector3.zero;
            this.ShowFMTowerSweepWnd((int)param.userdata0, (int)param.userdata1);
        }
    }
}
