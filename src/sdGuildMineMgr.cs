/*
 * Keeps the client-side state for the guild mine feature and runs its one-on-one fight against a
 * searched opponent's pet team. It holds the player's three mine records, the defence and attack
 * formations (four pet IDs each), up to three searched opponents, and the last result awards;
 * `ClearData` resets all of it. A fight follows this order: `SetRivalInfo` builds pet properties
 * for one opponent, `InitPVPRival` binds the rival character and starts loading those pets,
 * `StartPK` starts a ready countdown, and `Update` then switches to a timed fight. Kill callbacks
 * end the fight in `PKStop`, and the server is then asked for the result, which
 * `SetGuildMineJiesuanInfo` turns into the result panel.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using static CliProto;
using static HeaderProto;

/// <summary>
/// Singleton manager shared by the mine windows, the message handlers and the fight level. Much of
/// its state is public fields that other classes read and write directly.
/// </summary>
public class sdGuildMineMgr : Singleton<sdGuildMineMgr> {
    // 秘境数据
    public List<SGuildPirateMine> m_lstMineCristal = new List<SGuildPirateMine>(); // 初级水晶矿脉
    /// <summary>
    /// Holds only what the caller adds; this class itself only clears these lists.
    /// </summary>
    public List<SGuildPirateMine> m_lstMineCoin = new List<SGuildPirateMine>(); // 中级金币矿脉
    public List<SGuildPirateMine> m_lstMineEquip = new List<SGuildPirateMine>(); // 高级装备矿脉
    /// <summary>
    /// Null means the player holds no mine of this tier. `CreateGuildMineRedPoint` treats that as a
    /// slot the player could still fill.
    /// </summary>
    public SGuildPirateMine m_myMineCristal; // 我的初级水晶矿脉
    public SGuildPirateMine m_myMineCoin; // 我的中级金币矿脉
    public SGuildPirateMine m_myMineEquip; // 我的高级装备矿脉
    public ulong m_uuRobClickTimeStamp = 0; // 抢夺操作时间戳
    /// <summary>
    /// The remaining attempts object; `ClearData` only resets it in place, and never replaces it.
    /// </summary>
    public sdGuildMineRobTimes m_RobTimes = new sdGuildMineRobTimes(); // 公会剩余次数
    // 巢穴数据
    public ulong[] mLstMyDefPetDBID = new ulong[4]; // 我的防守阵型
    public ulong[] mLstMyAtkPetDBID = new ulong[4]; // 我的进攻阵型
    /// <summary>
    /// Fixed at three entries, and a null entry means there is no opponent in that slot.
    /// `SetRivalInfo` and `UpdateFightUI` index into this array directly, so the chosen slot must
    /// be filled.
    /// </summary>
    public SSearchEnemy[] mLstSearchEnemy = new SSearchEnemy[3]; // 自己的搜索出的对手，搜索得到的一个列表3个，点列表中的任意一个遭遇对手都得刷新
    public sdGuildMineJiesuanAward m_GuildMineJiesuanAward = new sdGuildMineJiesuanAward(); // 秘境结算奖励

    public sdGuildMineMgr() { }
    public static float ms_ReadyTime = 5.9f;//准备倒计时时间
    public static float ms_pkTime = 120.0f;//PK倒计时时间
    /// <summary>
    /// The name suggests a cache timeout, but nothing in this class reads this value.
    /// </summary>
    public static ulong ms_ResearchTime = 3;//缓存超时之间

    public sdOtherPVPChar OtherPVPChar { get { return m_pvpRival; } }

    // 战斗数据
    protected sdOtherPVPChar m_pvpRival;
    /// <summary>
    /// Counts the rival pet loads that are still pending. `ActiveAllPet` increments it and
    /// `OnLoadPet` decrements it. The rival's total HP bar waits until this count reaches zero.
    /// </summary>
    private int m_unLoadPetCount;
    /// <summary>
    /// Set after the rival side is wiped out, so that the win result request is sent 2 seconds
    /// later, from `Update`.
    /// </summary>
    private bool m_bDelaySendMsg = false;
    private float m_fDelayCount = 0.0f;
    /// <summary>
    /// Seconds left in the current phase; `Update` counts it down while a countdown type is active.
    /// </summary>
    public float m_fCountDown;
    public eCountDownType m_eCountDownType;
    /// <summary>
    /// The last rival HP total pushed to the UI. -1 forces the first real value to be pushed,
    /// because a summed HP is never negative.
    /// </summary>
    public int LastHP = -1;
    public int LastMyHP = -1;

    Vector3 mOtherBirthPoint = Vector3.zero;
    /// <summary>
    /// When set, the "continue" button on the result panel also reopens the black-list rank window.
    /// </summary>
    public bool m_bGuildBlackListRevenge = false; // 黑名单复仇
    public ulong m_bGuildBlackListRevengeGuildID = 0; // 复仇意图的公会ID

    /// <summary>
    /// Rival pet properties keyed by pet DBID, built by `SetRivalInfo`. Both the asset loading and
    /// the group-buff team check read from here.
    /// </summary>
    protected Dictionary<ulong, sdPetProperty> mPetList = new Dictionary<ulong, sdPetProperty>();

    /// <summary>
    /// 清理数据
    /// </summary>
    public void ClearData() {
        // Empties all mine, opponent, formation and fight-delay state, for example when the
        // session's data must be rebuilt from scratch.
        m_lstMineCristal.Clear();
        m_lstMineCoin.Clear();
        m_lstMineEquip.Clear();
        m_myMineCristal = null;
        m_myMineCoin = null;
        m_myMineEquip = null;
        m_RobTimes.Reset();
        ResetSearchEnemy();
        ResetDefPet();
        // This call does not only clear the attack formation. It reloads the formation saved in
        // the settings, so after `ClearData` the attack slots may hold the pets the player saved
        // earlier.
        ResetAtkPet();
        m_uuRobClickTimeStamp = 0;
        m_GuildMineJiesuanAward.Reset();
        m_bDelaySendMsg = false;
        m_fDelayCount = 0;
        m_bGuildBlackListRevenge = false;
        m_bGuildBlackListRevengeGuildID = 0;
    }

    /// <summary>
    /// 重置搜索出的对手
    /// </summary>
    public void ResetSearchEnemy() {
        // Nulls each of the three slots in place. The array length stays at three.
        for (int i = 0; i < mLstSearchEnemy.Length; i++) {
            mLstSearchEnemy[i] = null;
        }
    }

    /// <summary>
    /// 得到不为null的对手数量
    /// </summary>
    public int GetSearchEnemyCount() {
        // Counts the filled slots. For example, if only slots 0 and 2 hold an opponent, the result
        // is 2.
        int iCount = 0;
        for (int i = 0; i < mLstSearchEnemy.Length; i++) {
            if (mLstSearchEnemy[i] != null) {
                iCount++;
            }
        }
        return iCount;
    }

    // 防守阵型相关
    // -----------------------------

    /* 重置防守阵型数据 */
    public void ResetDefPet() {
        // Sets every slot to 0, the empty marker.
        for (int i = 0; i < mLstMyDefPetDBID.Length; i++) {
            mLstMyDefPetDBID[i] = 0;
        }
    }

    /* 是否精灵是防守阵型 */
    public bool IsPetDefPet(UInt64 uuDBID) {
        // The two empty-slot markers are never reported as a placed pet, even if a slot holds that
        // value.
        if (uuDBID == 0 || uuDBID == UInt64.MaxValue) {
            return false;
        }
        for (int i = 0; i < mLstMyDefPetDBID.Length; i++) {
            if (mLstMyDefPetDBID[i] == uuDBID) {
                return true;
            }
        }
        return false;
    }

    /* 取消阵型防守 */
    public void CancelDefPet(UInt64 uuDBID) {
        if (uuDBID == 0 || uuDBID == UInt64.MaxValue) {
            return;
        }
        // Clears only the first slot that matches. If the same ID sits in two slots, the second
        // one stays.
        for (int i = 0; i < mLstMyDefPetDBID.Length; i++) {
            if (mLstMyDefPetDBID[i] == uuDBID) {
                mLstMyDefPetDBID[i] = 0;
                break;
            }
        }
    }

    /* 判断防守阵型是否为空 */
    public bool IsDefPetNull() {
        // True when every slot holds 0 or UInt64.MaxValue.
        bool bIsNull = true;
        for (int i = 0; i < mLstMyDefPetDBID.Length; i++) {
            if (mLstMyDefPetDBID[i] != 0 && mLstMyDefPetDBID[i] != UInt64.MaxValue) {
                bIsNull = false;
                break;
            }
        }
        return bIsNull;
    }

    /* 判断精灵已防守矿脉 */
    public bool IsPetAlreadyDef(UInt64 uuDBID) {
        // Looks through the picking pets of each of the three held mines, up to each mine's
        // `m_PickPetsCount`. A null mine is skipped, so with no mines held the result is false.
        bool bIsAlreadyDef = false;
        if (m_myMineCristal != null) {
            for (int i = 0; i < m_myMineCristal.m_PickPetsCount; i++) {
                if (m_myMineCristal.m_PickPets[i].m_UID == uuDBID) {
                    bIsAlreadyDef = true;
                    break;
                }
            }
        }
        if (m_myMineCoin != null) {
            for (int i = 0; i < m_myMineCoin.m_PickPetsCount; i++) {
                if (m_myMineCoin.m_PickPets[i].m_UID == uuDBID) {
                    bIsAlreadyDef = true;
                    break;
                }
            }
        }
        if (m_myMineEquip != null) {
            for (int i = 0; i < m_myMineEquip.m_PickPetsCount; i++) {
                if (m_myMineEquip.m_PickPets[i].m_UID == uuDBID) {
                    bIsAlreadyDef = true;
                    break;
                }
            }
        }
        return bIsAlreadyDef;
    }
    // -----------------------------

    // 进攻阵型相关
    // -----------------------------

    /* 重置进攻阵型数据 */
    public void ResetAtkPet() {
        // Each slot is first set to 0 and then overwritten by a saved value if one exists. The
        // saved values are per character, under keys such as "<mainCharDBID>RobPet0" to
        // "<mainCharDBID>RobPet3".
        for (int i = 0; i < mLstMyAtkPetDBID.Length; i++) {
            mLstMyAtkPetDBID[i] = 0;
            // With no main character loaded, all slots are left at 0.
            if (Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp != null) {
                string strKey = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID.ToString() + "RobPet" + i.ToString();
                string strValue = sdConfDataMgr.Instance().GetSetting(strKey);
                // An empty setting means nothing was saved for this slot. Any other value must
                // parse as UInt64, or `UInt64.Parse` throws.
                if (strValue != string.Empty) {
                    mLstMyAtkPetDBID[i] = UInt64.Parse(strValue);
                }
            }
        }
    }

    /* 保存到配置文件 */
    public void OnWriteAtkPetConfig() {
        // Writes all four slots, empty ones included, as their number text. A cleared slot is
        // saved as "0" and reads back as 0. This needs MainCharBaseProp to be loaded.
        for (int i = 0; i < mLstMyAtkPetDBID.Length; i++) {
            string strKey = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID.ToString() + "RobPet" + i.ToString();
            string strValue = mLstMyAtkPetDBID[i].ToString();
            sdConfDataMgr.Instance().SetSetting(strKey, strValue);
        }
    }

    /* 是否精灵是进攻阵型 */
    public bool IsPetAtkPet(UInt64 uuDBID) {
        if (uuDBID == 0 || uuDBID == UInt64.MaxValue) {
            return false;
        }
        for (int i = 0; i < mLstMyAtkPetDBID.Length; i++) {
            if (mLstMyAtkPetDBID[i] == uuDBID) {
                return true;
            }
        }
        return false;
    }

    /* 取消阵型进攻 */
    public void CancelAtkPet(UInt64 uuDBID) {
        // Like `CancelDefPet`, this clears only the first matching attack slot.
        if (uuDBID == 0 || uuDBID == UInt64.MaxValue) {
            return;
        }
        for (int i = 0; i < mLstMyAtkPetDBID.Length; i++) {
            if (mLstMyAtkPetDBID[i] == uuDBID) {
                mLstMyAtkPetDBID[i] = 0;
                break;
            }
        }
    }

    /* 判断进攻阵型是否为空 */
    public bool IsAtkPetNull() {
        bool bIsNull = true;
        for (int i = 0; i < mLstMyAtkPetDBID.Length; i++) {
            if (mLstMyAtkPetDBID[i] != 0 && mLstMyAtkPetDBID[i] != UInt64.MaxValue) {
                bIsNull = false;
                break;
            }
        }
        return bIsNull;
    }

    /* 得到进攻阵型精灵数 */
    public int GetAtkPetCount() {
        // Counts the slots that hold a real pet ID. For example, {5, 0, MaxValue, 9} gives 2.
        int iCount = 0;
        for (int i = 0; i < mLstMyAtkPetDBID.Length; i++) {
            if (mLstMyAtkPetDBID[i] != 0 && mLstMyAtkPetDBID[i] != UInt64.MaxValue) {
                iCount++;
            }
        }
        return iCount;
    }

    /* 得到进攻阵型精灵DBID列表 */
    public UInt64[] GetAtkPets() {
        // The array is sized from the same filter used in the loop below, so it is filled exactly,
        // with the pets in slot order and no gaps.
        UInt64[] uuDBIDList = new UInt64[GetAtkPetCount()];
        int iCount = 0;
        for (int i = 0; i < mLstMyAtkPetDBID.Length; i++) {
            if (mLstMyAtkPetDBID[i] != 0 && mLstMyAtkPetDBID[i] != UInt64.MaxValue) {
                uuDBIDList[iCount++] = mLstMyAtkPetDBID[i];
            }
        }
        return uuDBIDList;
    }
    // -----------------------------

    // 显示巢穴战特殊界面
    /* 显示秘境特殊界面 */
    public void ShowGuildMineWndEffect(bool bShow) {
        // Does nothing unless the mine window object exists and is active.
        if (sdGuildMineControl.m_GuildMineWnd != null && sdGuildMineControl.m_GuildMineWnd.activeSelf) {
            sdGuildMineWnd guildMineWnd = sdGuildMineControl.m_GuildMineWnd.GetComponent<sdGuildMineWnd>();
            if (guildMineWnd != null) {
                guildMineWnd.ShowWndEffect(bShow);
            }
        }
    }

    /* 创建/移除巢穴红点 */
    public void CreateGuildMineRedPoint() {
        // 加上红点提示，下面几个条件满足一个亮起红点
        bool bCreateRedPoint = false;
        // Stays 0 when no main character is loaded. Any tier whose minimum level is above 0 then
        // cannot light the red point through the level rule.
        int iMainRoleLv = 0;
        if (Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp != null) {
            iMainRoleLv = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level;
        }
        // Only a player who is in a guild can get the red point; otherwise the red point is
        // cleared.
        if (Singleton<sdGuildManager>.Instance.m_DBID != 0) {
            if (!bCreateRedPoint) {
                // For each tier in order (crystal as cave item 1, coin as 2, equip as 3), the red
                // point is lit if that tier has no mine and the level is high enough, or if its
                // mine's picking time has ended. For example, at level 30 with a cave-1 minimum of
                // 20 and no crystal mine, the point is lit and the later tiers are not checked.
                if (m_myMineCristal == null) {
                    GuildMineCaveItem info = sdConfDataMgr.Instance().GetGuildMineCaveItem(1);
                    if (info != null && iMainRoleLv >= info.iMinRoleLv) {
                        bCreateRedPoint = true;
                    }
                } else {
                    if (IsMineTimeEnd(m_myMineCristal)) {
                        bCreateRedPoint = true;
                    }
                }
            }

            if (!bCreateRedPoint) {
                if (m_myMineCoin == null) {
                    GuildMineCaveItem info = sdConfDataMgr.Instance().GetGuildMineCaveItem(2);
                    if (info != null && iMainRoleLv >= info.iMinRoleLv) {
                        bCreateRedPoint = true;
                    }
                } else {
                    if (IsMineTimeEnd(m_myMineCoin)) {
                        bCreateRedPoint = true;
                    }
                }
            }

            if (!bCreateRedPoint) {
                if (m_myMineEquip == null) {
                    GuildMineCaveItem info = sdConfDataMgr.Instance().GetGuildMineCaveItem(3);
                    if (info != null && iMainRoleLv >= info.iMinRoleLv) {
                        bCreateRedPoint = true;
                    }
                } else {
                    if (IsMineTimeEnd(m_myMineEquip)) {
                        bCreateRedPoint = true;
                    }
                }
            }
        }

        // The result always replaces the current red point state: it is created when a condition
        // holds, and cleared otherwise.
        if (bCreateRedPoint) {
            Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Type_GuildMine);
        } else {
            Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_GuildMine);
        }
    }

    /* 判断收获是否结束 */
    public bool IsMineTimeEnd(SGuildPirateMine mineData) {
        // A missing mine never counts as ended.
        if (mineData == null) {
            return false;
        }
        // The current server time is the server start time plus the time elapsed since then.
        UInt64 time = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime + Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;
        // The mine's start time and duration are multiplied by 1000 to match the units of that
        // server time. For example, a start of 1000 and a period of 3600 give an end of 4,600,000,
        // and the mine counts as ended once the server time reaches that value.
        UInt64 startTime = (UInt64)mineData.m_PickStartTime * 1000;
        UInt64 period = (UInt64)mineData.m_PickLastPeriod * 1000;
        UInt64 endTime = startTime + period;
        if (time >= endTime) {
            return true;
        }
        return false;
    }

    /* 设置对手信息 */
    public void SetRivalInfo(int iIndex) {
        // Cancels any pending delayed result request left from an earlier fight.
        m_bDelaySendMsg = false;
        m_fDelayCount = 0;

        mPetList.Clear();
        // Takes at most the first four pets of the chosen opponent, since the loop breaks at index
        // 4. `iIndex` must point to a filled entry of `mLstSearchEnemy`.
        for (int i = 0; i < Singleton<sdGuildMineMgr>.Instance.mLstSearchEnemy[iIndex].m_PiratePetsCount; i++) {
            if (i >= 4)
                break;
            SDBPET pet = Singleton<sdGuildMineMgr>.Instance.mLstSearchEnemy[iIndex].m_PiratePets[i];
            sdHashtable temp = sdConfDataMgr.Instance().PetProperty;
            sdPetProperty property = (temp[(int)pet.m_TID] as sdPetProperty);
            // Clones the configured template for the pet's template ID, so that each rival pet
            // gets its own property object filled from the server pet data.
            sdPetProperty kPet = (sdPetProperty)property.Clone();
            if (kPet != null) {
                kPet.Init(pet, i);
                kPet.DBID = pet.m_UID;
                kPet.MaxHP = pet.m_MaxHP;
                kPet.MaxSP = pet.m_MaxSP;
                // Rival pets start at full HP and SP.
                kPet.HP = pet.m_MaxHP;
                kPet.SP = pet.m_MaxSP;
                // Enable true marks the pet for loading by `ActiveAllPet`, which then clears it.
                // Two pets with the same UID share one dictionary entry, and the later one wins.
                kPet.Enable = true;
                kPet.Active = false;
                mPetList[pet.m_UID] = kPet;
            }
        }
    }

    void Update() {
        // 等待时间
        if (m_bDelaySendMsg) {
            // The result delay uses unscaled time, so it lasts 2 real seconds even when the game
            // speed is changed. The fight countdown below uses scaled time.
            m_fDelayCount += Time.unscaledDeltaTime;
            if (m_fDelayCount >= 2.0f) {
                m_bDelaySendMsg = false;
                // Sends 0, the request used after the rival side is wiped out. Timeout and own
                // defeat send 1.
                sdGuildMineMsg.Send_CS_GUILD_PIRATE_MINE_RESULE_REQ(0);
            }
        }

        if (m_eCountDownType == eCountDownType.eCDT_None) {
            return;
        }
        m_fCountDown -= Time.deltaTime;

        // The ready phase (`ms_ReadyTime`, 5.9 s from `StartPK`) ends here. The countdown is
        // refilled with `ms_pkTime` (120 s), both sides have IDLE removed and the freeze from
        // `GuildMineWarStart` lifted, and the UI switches from the ready timer to the fight timer.
        // Because the countdown was just refilled, the timeout check below cannot fire in the same
        // call.
        if (m_fCountDown < 0 && m_eCountDownType == eCountDownType.eCDT_pvpReady) {
            m_fCountDown = ms_pkTime;
            m_eCountDownType = eCountDownType.eCDT_pvp;
            Singleton<sdGlobalDatabase>.Instance.mainChar.RemoveDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_IDLE);
            m_pvpRival.RemoveDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_IDLE);
            GuildMineWarStart();
            Singleton<sdUICharacter>.Instance.ShowCountDownTime2(false, 0.0f, null);
            Singleton<sdUICharacter>.Instance.ShowCountDownTime(true, m_fCountDown);
        }

        // The fight timer ran out. The fight is stopped as a loss and the failure result is
        // requested.
        if (m_eCountDownType == eCountDownType.eCDT_pvp && m_fCountDown < 0) {
            m_eCountDownType = eCountDownType.eCDT_None;
            PKStop(true);
            // PK超时,按照挑战失败结束(策划需求)
            sdGuildMineMsg.Send_CS_GUILD_PIRATE_MINE_RESULE_REQ(1);
        }

        // Runs on every active call, including the call in which the fight has just ended.
        // `UpdateFightUI` itself returns early once the countdown type is None.
        UpdateFightUI();
    }

    private int m_iMaxPetHp;//最大Hp
    private bool m_bInitMaxHP = false;
    private bool m_bInitMyMaxHP = false;
    /// <summary>
    /// Only acts in the guild mine level. It first fills the player's own team HP bar, then the
    /// rival's, and, during the fight, keeps the main character at the camera position.
    /// </summary>
    private void UpdateFightUI() {
        if (sdGameLevel.instance.levelType != sdGameLevel.LevelType.GuildMine) {
            return;
        }

        // Own max HP is the sum over non-summon retainers. It is summed again on every call until
        // the retainer count equals the attack pet count, because pets may still be spawning. For
        // example, with 3 attack pets and only 2 spawned, the total is pushed but not yet locked.
        if (!m_bInitMyMaxHP) {
            m_iMaxPetHp = 0;
            for (int i = 0; i < sdGameLevel.instance.mainChar.Retainer.Count; i++) {
                sdGameActor actor = sdGameLevel.instance.mainChar.Retainer[i];
                if (actor != null && !actor.IsSkillSummon) {
                    m_iMaxPetHp += actor.GetMaxHP();
                }
            }
            Hashtable pars = new Hashtable();
            pars["value"] = m_iMaxPetHp;
            pars["des"] = string.Empty;
            Singleton<sdUICharacter>.Instance.SetProperty("MaxHP", pars);
            if (sdGameLevel.instance.mainChar.Retainer.Count == GetAtkPetCount()) {
                m_bInitMyMaxHP = true;
            }
        } else {
            // After the lock, the cached total is not summed again. It is only pushed back if the
            // UI's stored "MaxHP" has drifted from it.
            Hashtable oldMaxHP = Singleton<sdUICharacter>.Instance.GetProperty("MaxHP");
            if (oldMaxHP != null) {
                int iOldMaxHP = int.Parse(oldMaxHP["value"].ToString());
                if (iOldMaxHP != m_iMaxPetHp) {
                    Hashtable pars = new Hashtable();
                    pars["value"] = m_iMaxPetHp;
                    pars["des"] = string.Empty;
                    Singleton<sdUICharacter>.Instance.SetProperty("MaxHP", pars);
                }
            }

            int iHp = 0;
            for (int i = 0; i < sdGameLevel.instance.mainChar.Retainer.Count; i++) {
                sdGameActor actor = sdGameLevel.instance.mainChar.Retainer[i];
                if (actor != null && !actor.IsSkillSummon) {
                    iHp += actor.GetCurrentHP();
                }
            }
            // The current HP total is pushed only when it changes from the last pushed value,
            // which starts at -1.
            if (LastMyHP != iHp) {
                LastMyHP = iHp;
                Hashtable pars = new Hashtable();
                pars["value"] = iHp;
                pars["des"] = string.Empty;
                Singleton<sdUICharacter>.Instance.SetProperty("HP", pars);
            }
        }

        if (m_eCountDownType == eCountDownType.eCDT_None) {
            return;
        }

        // Until the "FightUi" object is found, it is looked up on each call. The first time it is
        // found, the monster bar is shown with placeholder values of 100, and the enemy name is
        // set from the selected opponent's UTF-8 name bytes, with NUL padding trimmed.
        if (m_Fightui == null) {
            GameObject kGameObject = GameObject.Find("FightUi");
            if (kGameObject != null) {
                m_Fightui = kGameObject.GetComponent<sdFightUi_1>();
                int nMaxHp = 100;
                int nCurHp = 0;
                int nLevel = 1;

                Singleton<sdUICharacter>.Instance.SetMonsterMaxHp(nCurHp, nMaxHp, nLevel);
                m_Fightui.ShowMonsterHp();
                Hashtable pars = new Hashtable();
                pars["value"] = 100;
                pars["des"] = string.Empty;
                Singleton<sdUICharacter>.Instance.SetProperty("MonsterHp", pars);

                string strTemp = System.Text.Encoding.UTF8.GetString(Singleton<sdGuildMineMgr>.Instance.mLstSearchEnemy[sdGuildMineMsg.m_iPirateIndex].m_EnemyName).Trim('\0');
                m_Fightui.SetBossName(strTemp);
            }
        } else {
            if (m_pvpRival != null) {
                if (!m_bInitMaxHP) {
                    // The rival max HP is set only after every pending pet load has finished. For
                    // example, with 4 loads started and 1 still pending, the bar stays at the
                    // placeholder.
                    if (m_unLoadPetCount == 0) {
                        int nCurHp = 0;
                        int nLevel = 1;
                        int nMaxHp = 0;
                        for (int i = 0; i < OtherPVPChar.Retainer.Count; i++) {
                            sdGameActor actor = OtherPVPChar.Retainer[i];
                            if (actor != null && !actor.IsSkillSummon) {
                                nMaxHp += actor.GetMaxHP();
                            }
                        }
                        Singleton<sdUICharacter>.Instance.SetMonsterMaxHp(nCurHp, nMaxHp, nLevel);
                        m_Fightui.ShowMonsterHp();
                        m_bInitMaxHP = true;
                    }
                } else {
                    int iHp = 0;
                    for (int i = 0; i < m_pvpRival.Retainer.Count; i++) {
                        sdGameActor actor = m_pvpRival.Retainer[i];
                        if (actor != null && !actor.IsSkillSummon) {
                            iHp += actor.GetCurrentHP();
                        }
                    }
                    // As for the own bar, the rival's summed current HP is pushed only when it
                    // changes.
                    if (LastHP != iHp) {
                        LastHP = iHp;
                        Hashtable pars = new Hashtable();
                        pars["value"] = iHp;
                        pars["des"] = string.Empty;
                        Singleton<sdUICharacter>.Instance.SetProperty("MonsterHp", pars);
                    }
                }
            }
        }

        if (m_eCountDownType == eCountDownType.eCDT_pvp) {
            // During the fight, the main character follows the camera's local position.
            if (sdGameLevel.instance.mainChar != null && sdGameLevel.instance.mainCamera != null) {
                sdGameLevel.instance.mainChar.transform.localPosition = sdGameLevel.instance.mainCamera.transform.localPosition;
            }
        }
    }

    /// <summary>
    /// Removes STAY and LIMIT_SKILL from every retainer on both sides. These are the states that
    /// `OnLoadPet` places on rival pets and that `PKStop` places on everyone, so calling this lets
    /// both teams move and use skills.
    /// </summary>
    public void GuildMineWarStart() {
        if (m_pvpRival != null) {
            ECreatureActionState[] enmuAction = new ECreatureActionState[] { ECreatureActionState.CREATURE_ACTION_STATE_STAY, ECreatureActionState.CREATURE_ACTION_STATE_LIMIT_SKILL };
            //移除任意debuff
            for (int eTemp = 0; eTemp < enmuAction.Length; eTemp++) {
                for (int i = 0; i < m_pvpRival.Retainer.Count; i++) {
                    sdGameActor actor = m_pvpRival.Retainer[i];
                    if (actor != null) {
                        actor.RemoveDebuffState(enmuAction[eTemp]);
                    }
                }
            }
        }

        if (Singleton<sdGlobalDatabase>.Instance.mainChar != null) {
            ECreatureActionState[] enmuAction = new ECreatureActionState[] { ECreatureActionState.CREATURE_ACTION_STATE_STAY, ECreatureActionState.CREATURE_ACTION_STATE_LIMIT_SKILL };
            //移除任意debuff
            for (int eTemp = 0; eTemp < enmuAction.Length; eTemp++) {
                for (int i = 0; i < Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer.Count; i++) {
                    sdGameActor actor = Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer[i];
                    if (actor != null) {
                        actor.RemoveDebuffState(enmuAction[eTemp]);
                    }
                }
            }
        }
    }

    //在PVP中所有的精灵以及主角死亡之后的回掉
    public void KillPVPRival(sdActorInterface actor) {
        // Called either as the rival character's kill callback or with null from `KillRivalPet`.
        // When called with an actor, it detaches itself from that actor and clears its buffs that
        // are not held through death.
        if (actor != null) {
            sdGameActor temper = (sdGameActor)actor;
            temper.ClearNotDeathHoldBuffer();
            temper.NotifyKilled -= new NotifyKilledDelegate(KillPVPRival);
        }

        // Any rival retainer still above 0 HP means the fight goes on.
        for (int i = 0; i < m_pvpRival.Retainer.Count; i++) {
            sdGameActor temp = m_pvpRival.Retainer[i];
            if (temp != null) {
                int hp = temp.GetCurrentHP();
                if (hp > 0) {
                    return;
                }
            }
        }

        // The rival team is wiped out. The countdown is ended before `PKStop`, and the win request
        // is sent 2 seconds later through `Update`, not immediately.
        m_eCountDownType = eCountDownType.eCDT_None;

        PKStop(false);
        if (m_Fightui != null) {
            m_Fightui.HideMonsterHp();
        }

        m_bDelaySendMsg = true;
        m_fDelayCount = 0.0f;
    }

    void FightStatistics() {
        Singleton<sdUICharacter>.Instance.ShowDmgPanel();
    }

    void OnBack() {
        if (Singleton<sdUICharacter>.Instance.GetJiesuanWnd() != null) {
            Singleton<sdUICharacter>.Instance.GetJiesuanWnd().SetActive(false);
        }
    }

    void JumpWorldMap() {
        if (Singleton<sdUICharacter>.Instance.GetJiesuanWnd() != null) {
            Singleton<sdUICharacter>.Instance.GetJiesuanWnd().SetActive(false);
        }
        Singleton<sdUICharacter>.Instance.TuiTu_To_WorldMap();
    }

    //打败自己的精灵的时候，由于存在替换关系，所以我们需要在这里判断当前是否所有的精灵都已经死亡
    public void KillSelfPet(sdActorInterface actor) {
        if (actor != null) {
            sdGameActor temper = (sdGameActor)actor;
            temper.NotifyKilled -= new NotifyKilledDelegate(KillSelfPet);
        }
        // A main character that is still alive means nothing happens.
        if (Singleton<sdGlobalDatabase>.Instance.mainChar != null && Singleton<sdGlobalDatabase>.Instance.mainChar.GetCurrentHP() > 0) {
            return;
        }
        for (int i = 0; i < Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer.Count; i++) {
            sdGameActor temp = Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer[i];
            if (temp != null) {
                int hp = temp.GetCurrentHP();
                if (hp > 0) {
                    GameObject go = Singleton<sdUICharacter>.Instance.worldheroHpbar;
                    if (go != null && go.activeInHierarchy) {
                        sdWorldheroHpBarWnd hpbarwnd = go.GetComponent<sdWorldheroHpBarWnd>();
                        if (hpbarwnd != null) {
                            hpbarwnd.ChoosePetCameraFollow(i);
                        }
                    }
                    return;
                }
            }
        }

        KillMe(null);
    }

    //打败敌人的精灵的时候，由于存在替换关系，所以我们需要在这里判断当前是否所有的精灵都已经死亡
    public void KillRivalPet(sdActorInterface actor) {
        // Attached to each rival pet when it spawns in `OnLoadPet`; it detaches itself from the
        // pet that died.
        if (actor != null) {
            sdGameActor temper = (sdGameActor)actor;
            temper.NotifyKilled -= new NotifyKilledDelegate(KillRivalPet);
        }
        for (int i = 0; i < m_pvpRival.Retainer.Count; i++) {
            sdGameActor temp = m_pvpRival.Retainer[i];
            if (temp != null) {
                int hp = temp.GetCurrentHP();
                if (hp > 0) {
                    return;
                }
            }
        }

        // The rival character's own HP is checked as well, so a monster still standing on the
        // field blocks the win. In the guild mine level, `OnLoadPet` drains this HP, so normally
        // only the pets decide.
        if (m_pvpRival != null && m_pvpRival.GetCurrentHP() > 0) {
            // 如果敌人有额外的秒杀技能，那么该技能发动以后，搜寻到的敌人死光了，场上还会有一个怪物，不会判定为胜利,所以做了这个防范
            return;
        }

        KillPVPRival(null);
    }

    /// <summary>
    /// Attached to the main character in `InitPVPRival`, and also called from `KillSelfPet`. While
    /// any own retainer is alive, the camera switches to it and the fight continues. Only when all
    /// of them are down does the fight end as a failure.
    /// </summary>
    public void KillMe(sdActorInterface actor) {
        if (actor != null) {
            sdGameActor temper = (sdGameActor)actor;
            temper.NotifyKilled -= new NotifyKilledDelegate(KillMe);
        }
        for (int i = 0; i < Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer.Count; i++) {
            sdGameActor temp = Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer[i];
            if (temp != null) {
                int hp = temp.GetCurrentHP();
                if (hp > 0) {
                    GameObject go = Singleton<sdUICharacter>.Instance.worldheroHpbar;
                    if (go != null && go.activeInHierarchy) {
                        sdWorldheroHpBarWnd hpbarwnd = go.GetComponent<sdWorldheroHpBarWnd>();
                        if (hpbarwnd != null) {
                            hpbarwnd.ChoosePetCameraFollow(i);
                        }
                    }
                    return;
                }
            }
        }

        m_eCountDownType = eCountDownType.eCDT_None;
        PKStop(true);
        // 死亡按照挑战失败
        sdGuildMineMsg.Send_CS_GUILD_PIRATE_MINE_RESULE_REQ(1);
    }

    /// <summary>
    /// Ends the fight for both sides. `bFail` false means a win: the main character gets buff 52,
    /// and `mbWin` records the outcome. Both countdown displays are then hidden.
    /// </summary>
    private void PKStop(bool bFail) {
        if (!bFail) {
            Singleton<sdGlobalDatabase>.Instance.mainChar.AddBuff(52, 0, Singleton<sdGlobalDatabase>.Instance.mainChar);
        }

        HideRivalPetCommonHPBar();
        mbWin = !bFail;
        Singleton<sdUICharacter>.Instance.ShowCountDownTime2(false, 0.0f);
        Singleton<sdUICharacter>.Instance.ShowCountDownTime(false, 0.0f);

        //pvp的Npc的对象的回收父类Character调用，补足了剩余的特效和HUD对象
        if (m_pvpRival != null) {
            // Detaches from the rival the handler of `sdPVPManager`. The handler that
            // `InitPVPRival` attached, this class's own `KillPVPRival`, is not detached here.
            m_pvpRival.NotifyKilled -= new NotifyKilledDelegate(sdPVPManager.Instance.KillPVPRival);
            ECreatureActionState[] enmuAction = new ECreatureActionState[] { ECreatureActionState.CREATURE_ACTION_STATE_STAY, ECreatureActionState.CREATURE_ACTION_STATE_LIMIT_SKILL };
            //让对方全部停下
            for (int eTemp = 0; eTemp < enmuAction.Length; eTemp++) {
                for (int i = 0; i < m_pvpRival.Retainer.Count; i++) {
                    sdGameActor actor = m_pvpRival.Retainer[i];
                    if (actor != null) {
                        actor.AddDebuffState(enmuAction[eTemp]);
                    }
                }
                // Every rival retainer and the rival character get STAY and LIMIT_SKILL, which
                // freezes them at the end of the fight.
                m_pvpRival.AddDebuffState(enmuAction[eTemp]);
            }

            foreach (KeyValuePair<UInt64, sdPetProperty> pair in mPetList) {
                sdPetProperty temp = pair.Value as sdPetProperty;
                if (temp == null) {
                    continue;
                }
                // Rival properties are disabled, so a later `ActiveAllPet` call without a new
                // `SetRivalInfo` loads nothing.
                temp.Enable = false;
            }
        }

        //主角队伍的所有精灵死亡，回掉等待吐图
        if (Singleton<sdGlobalDatabase>.Instance.mainChar != null) {
            // Detaches `KillMe` and freezes the player's side the same way.
            Singleton<sdGlobalDatabase>.Instance.mainChar.NotifyKilled -= new NotifyKilledDelegate(KillMe);
            ECreatureActionState[] enmuAction = new ECreatureActionState[] { ECreatureActionState.CREATURE_ACTION_STATE_STAY, ECreatureActionState.CREATURE_ACTION_STATE_LIMIT_SKILL };
            //让对方全部停下
            for (int eTemp = 0; eTemp < enmuAction.Length; eTemp++) {
                for (int i = 0; i < Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer.Count; i++) {
                    sdGameActor actor = Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer[i];
                    if (actor != null) {
                        actor.AddDebuffState(enmuAction[eTemp]);
                    }
                }
                Singleton<sdGlobalDatabase>.Instance.mainChar.AddDebuffState(enmuAction[eTemp]);
            }
        }

        // The countdown type is set to None again here, because callers such as `KillSelfPet`
        // reach this method through `KillMe` without clearing it first.
        m_eCountDownType = eCountDownType.eCDT_None;
    }

    /// <summary>
    /// True after a fight that `PKStop` ended as a win.
    /// </summary>
    public bool mbWin;
    public sdFightUi_1 m_Fightui = null;

    //PVPRival的对象的构造要去主线程请求对手的数据，这个是很久的操作，并不是一气呵成的
    public void InitPVPRival(sdOtherPVPChar pvpChar) {
        // A null character leaves the manager with no rival, and no callbacks or pet loads are
        // started.
        m_pvpRival = null;
        if (pvpChar == null) {
            return;
        }

        m_pvpRival = pvpChar;
        m_pvpRival.OnlyAttackMainChar = false;
        // The rival's death triggers `KillPVPRival`, and the main character's death triggers
        // `KillMe`. Both handlers are detached again in `PKStop`.
        m_pvpRival.NotifyKilled += new NotifyKilledDelegate(KillPVPRival);
        m_pvpRival.ActiveCommonHPBar(false, Color.black);
        if (m_pvpRival.RenderNode != null) {
            // The rival character's own model is hidden, so only its pets are shown.
            m_pvpRival.RenderNode.SetActive(false);
        }

        Singleton<sdGlobalDatabase>.Instance.mainChar.NotifyKilled += new NotifyKilledDelegate(KillMe);

        // Resets the HP caches and the UI flags, so that `UpdateFightUI` sets up both HP bars
        // again for this fight.
        LastHP = -1;
        LastMyHP = -1;
        m_Fightui = null;
        m_bInitMaxHP = false;
        m_bInitMyMaxHP = false;
        // The pet properties must already have been built by `SetRivalInfo`, because this call
        // loads only the entries that are enabled.
        ActiveAllPet();
        Singleton<sdUICharacter>.Instance.ShowWorldheroHpbarWnd(true);
    }

    protected void ActiveAllPet() {
        // Starts one asynchronous load per enabled property and counts the loads as they start.
        // The pet's DBID is passed through `userdata0`, so `OnLoadPet` can find its property
        // again.
        m_unLoadPetCount = 0;
        foreach (KeyValuePair<UInt64, sdPetProperty> pair in mPetList) {
            sdPetProperty actpet = pair.Value as sdPetProperty;
            if (actpet == null) {
                continue;
            }

            if (!actpet.Enable) {
                continue;
            }

            string strPre = (actpet.Res);
            ResLoadParams kPara = new ResLoadParams();
            kPara.info = "pet";
            kPara.userdata0 = actpet.DBID;
            Singleton<sdResourceMgr>.Instance.LoadResource(strPre, OnLoadPet, kPara);
            // Disabled right after the load is requested, so that the same pet is never loaded
            // twice.
            actpet.Enable = false;
            actpet.Active = true;
            ++m_unLoadPetCount;
        }
    }

    //请求对手数据的时候，除了创建对手，我们还有创建增益的BUFF，所以首先保存了创建BUFF需要的一个根本对象（PVPRival），
    //然后我们保证了已经全部成功加载
    protected void OnLoadPet(ResLoadParams kParam, UnityEngine.Object kObj) {
        // The counter is decremented before any early return, so that a failed or unused load
        // still lets the pending count reach zero.
        --m_unLoadPetCount;
        if (kObj == null) {
            return;
        }

        if (m_pvpRival == null) {
            return;
        }

        sdPetProperty kOwner = null;
        UInt64 dbid = (UInt64)kParam.userdata0;
        kOwner = GetPetPropertyFromDBID(dbid);
        if (kOwner == null) {
            return;
        }
        //1. 创建精灵对象
        Vector3 vMaster = m_pvpRival.transform.position;
        Vector3 vBirth = vMaster;
        // `FollowDistance` is divided by 1000 to get the spawn distance around the rival. For
        // example, 1500 gives a distance of 1.5.
        float fFollowDist = (float)kOwner.FollowDistance / 1000.0f;
        sdTuiTuLogic.BornPosition(vMaster, fFollowDist, ref vBirth);

        GameObject goA = UnityEngine.Object.Instantiate(kObj, vBirth, Quaternion.identity) as GameObject;
        sdGameMonster pGamePetA = goA.GetComponent<sdGameMonster>();
        if (pGamePetA != null) {
            pGamePetA.templateId = (int)kOwner.TemplateID;
            pGamePetA.bornLive = true;
            pGamePetA.DBID = kOwner.DBID;
            pGamePetA.Master = m_pvpRival;
            pGamePetA.ChangeGroupID(GroupIDType.GIT_MonsterA);

            // The rival pet is tied to the rival as its master and moved to the monster group.
            pGamePetA.Init(1001);
            // The pet is spawned frozen, with STAY and LIMIT_SKILL, until `GuildMineWarStart`
            // removes these states.
            pGamePetA.AddDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_STAY, true);
            pGamePetA.AddDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_LIMIT_SKILL, true);
            // Adds each group-bonus skill whose full pet group is present in the rival team.
            List<int> skillGroupIDList = GetPetGroupBuff(pGamePetA);
            if (skillGroupIDList != null) {
                for (int i = 0; i < skillGroupIDList.Count; ++i) {
                    int id = (int)skillGroupIDList[i];
                    pGamePetA.AddBuff(id, 0, pGamePetA);
                }
            }

            // Adding the pet to the Retainer list is what brings it into the HP sums and the
            // wipe-out checks, and the death callback is attached here as well.
            m_pvpRival.Retainer.Add(pGamePetA);
            pGamePetA.NotifyKilled += new NotifyKilledDelegate(KillRivalPet);
        }

        //2. 增加精灵的剩余技能
        if (kOwner != null && pGamePetA != null) {
            // The extra skills are applied as buffs. They are collected from the positive skill
            // IDs of each equipped item's random entries, and from the positive IDs in the skill
            // book.
            List<int> skillIDList = new List<int>();
            if (kOwner.m_Equip != null) {
                for (int i = 0; i < kOwner.m_Equip.m_ItemCount; ++i) {
                    //获取装备
                    if (kOwner.m_Equip.m_Items[i].m_RDCount > 0) {
                        for (int j = 0; j < kOwner.m_Equip.m_Items[i].m_RDCount; ++j) {
                            if (kOwner.m_Equip.m_Items[i].m_RD[j].m_SID > 0) {
                                skillIDList.Add(kOwner.m_Equip.m_Items[i].m_RD[j].m_SID);
                            }
                        }
                    }
                }
            }

            //获取技能书技能
            if (kOwner.m_Book != null) {
                for (int i = 0; i < kOwner.m_Book.m_Count; i++) {
                    int iSkillID = (int)kOwner.m_Book.m_Skills[i].m_ID;
                    if (iSkillID > 0) {
                        skillIDList.Add(iSkillID);
                    }
                }
            }

            for (int i = 0; i < skillIDList.Count; ++i) {
                pGamePetA.AddBuff(skillIDList[i], 0, pGamePetA);
            }
        }

        if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildMine) {
            // In the guild mine level, the rival character's own HP is reduced by its full max HP.
            // This keeps the character from blocking the win check in `KillRivalPet`.
            m_pvpRival.AddHP(-m_pvpRival.GetMaxHP());
        }
        //重置血量条
        Singleton<sdUICharacter>.Instance.InitpetWorldherohpBar();
        if (pGamePetA != null) {
            pGamePetA.AddtionHpBuffID();               //会重新计算这只精灵的体力上限buff
        }
    }

    /// <summary>
    /// Returns null for a DBID that is not in the rival pet list.
    /// </summary>
    public sdPetProperty GetPetPropertyFromDBID(UInt64 ulDBID) {
        if (!mPetList.ContainsKey(ulDBID)) {
            return null;
        }

        return mPetList[ulDBID];
    }

    /// <summary>
    /// Matches by template ID against the rival pet list built by `SetRivalInfo`, not against the
    /// player's own pets.
    /// </summary>
    protected bool IsPetInPetTeam(int iPetTid) {
        foreach (KeyValuePair<UInt64, sdPetProperty> pair in mPetList) {
            sdPetProperty pInfo = pair.Value as sdPetProperty;

            if (pInfo == null) {
                continue;
            }

            int header = (int)pInfo.TemplateID;
            if (header == iPetTid) {
                return true;
            }
        }

        return false;
    }

    public List<int> GetPetGroupBuff(sdGameActor kActor) {
        {
            // Both configuration tables must be loaded; if either is missing, the method returns
            // null and no group buffs are added.
            sdHashtable kHashTable = sdConfDataMgr.Instance().ParsedPetGroupsTable;
            if (kHashTable == null) {
                return null;
            }

            sdHashtable kSapHashTable = sdConfDataMgr.Instance().ParsedPetSapsTable;
            if (kSapHashTable == null) {
                return null;
            }
        }

        // Pets and other actors are filtered by different visibility columns, "HasPet" and
        // "HasRole".
        bool bIsPet = (kActor.GetActorType() == ActorType.AT_Pet);
        List<int> kSuitableList = new List<int>();

        sdHashtable kHashTable1 = sdConfDataMgr.Instance().ParsedPetGroupsTable;
        for (int i = 0; i < kHashTable1.Count; i++) {
            sdHashtable kTemp = kHashTable1.ValueByIndex(i) as sdHashtable;
            if (kTemp == null) {
                continue;
            }

            if (bIsPet) {
                bool possessPet = (((int)kTemp["HasPet"]) != (int)TemplateVisibleType.TVT_Invisible);
                if (!possessPet) {
                    continue;
                }
            } else {
                bool possessRole = (((int)kTemp["HasRole"]) != (int)TemplateVisibleType.TVT_Invisible);
                if (!possessRole) {
                    continue;
                }
            }

            bool bOk = true;
            // A group qualifies only if each of its Data1 to Data4 pet IDs above 0 is present in
            // the team. For example, a group listing templates 101 and 102 and zero for the rest
            // qualifies when both are on the team.
            for (int j = 1; j <= 4; ++j) {
                string dataField = "Data" + j + ".PetID";
                int id = (int)kTemp[dataField];
                if (id > 0 && !IsPetInPetTeam(id)) {
                    bOk = false;
                    break;
                }
            }

            if (bOk) {
                int iSapID = (int)kTemp["SapID"];
                kSuitableList.Add(iSapID);
            }
        }

        List<int> skillGroupIDList = new List<int>();

        // For each qualifying group's SapID, the positive Skill1 to Skill6 IDs are collected. A
        // SapID with no row is skipped.
        for (int k = 0; k < kSuitableList.Count; ++k) {
            int iSapID = kSuitableList[k];
            sdHashtable kSapPropertyTable1 = sdConfDataMgr.Instance().ParsedPetSapsTable;
            Hashtable kSapTemp = kSapPropertyTable1[iSapID] as Hashtable;
            if (kSapTemp == null) {
                continue;
            }

            for (int j = 1; j <= 6; ++j) {
                string strFormat = "Skill" + j.ToString() + ".SkillID";
                int skillIDIndex = (int)kSapTemp[strFormat];
                if (skillIDIndex > 0) {
                    skillGroupIDList.Add(skillIDIndex);
                }
            }
        }

        return skillGroupIDList;
    }

    /// <summary>
    /// Stores a position that only `GetOtherBirthPoint` reads back in this class.
    /// </summary>
    public void SetOtherBirthPoint(Vector3 value) {
        mOtherBirthPoint = value;
    }

    public Vector3 GetOtherBirthPoint() {
        return mOtherBirthPoint;
    }

    /// <summary>
    /// Starts the ready phase that `Update` turns into the timed fight.
    /// </summary>
    public void StartPK() {
        Debug.Log("sdGuildMine Start PK!");
        m_eCountDownType = eCountDownType.eCDT_pvpReady;
        m_fCountDown = ms_ReadyTime;
        Singleton<sdUICharacter>.Instance.ShowCountDownTime2(true, m_fCountDown);
    }

    // 隐藏对方精灵的HP条
    private void HideRivalPetCommonHPBar() {
        // Hides the HP bar of each rival retainer; returns at once when there is no rival or no
        // retainer list.
        if (m_pvpRival == null || m_pvpRival.Retainer == null) { return; }
        for (int i = 0; i < m_pvpRival.Retainer.Count; i++) {
            m_pvpRival.Retainer[i].ShowHPBar(false);
        }
    }

    /* 设置结算信息(矿脉抢夺) */
    public void SetGuildMineCardInfo() {
        // Sends the UI an empty reward notice: the counts and values are zero, and the arrays are
        // allocated at fixed sizes (60, 5 and 5).
        CliProto.SC_TREASURE_CHEST_NTF info = new CliProto.SC_TREASURE_CHEST_NTF();
        info.m_PetAbout = new uint[60];
        info.m_CardInfos = new CliProto.SLevelSelectCardInfo[5];
        info.m_TempCardInfos = new CliProto.SLevelSelectCardInfo[5];
        info.m_LevelID = 0;
        info.m_CurGetStar = 0;
        info.m_QuickEnd = 0;
        info.m_Money = 0;
        info.m_Experience = 0;
        info.m_PetAboutCount = 0;
        info.m_GetCount = 0;
        info.m_TempCount = 0;

        Singleton<sdUICharacter>.Instance.SetJiesuanMsg(info);
    }

    public void OnClickGuildMineSjdt() {
        // Restores the normal game speed before leaving for the world map.
        sdTime.timeScale = 1.0f; // 世界地图回复游戏速度
        Singleton<sdUICharacter>.Instance.TuiTu_To_WorldMap();
    }

    public void OnClickGuildMineJxmx() {
        // 继续游戏，关闭结算页面，打开巢穴列表
        if (Singleton<sdUICharacter>.Instance.GetJiesuanWnd() != null) {
            Singleton<sdUICharacter>.Instance.GetJiesuanWnd().SetActive(false);
        }

        Singleton<sdGuildMineControl>.Instance.ActiveGuildMineWnd(null); // 刷新巢穴窗口

        Singleton<sdGuildMineControl>.Instance.ActiveGuildMineListWnd(null, sdGuildMineMsg.g_iSearchEnemyType, (int)sdGuildMineListWnd.ListType.IL_ALL); // 打开列表窗口

        if (m_bGuildBlackListRevenge) { // 如果黑名单复仇失败(点继续游戏会重新打开黑名单列表)
            Singleton<sdGuildMineControl>.Instance.ActiveGuildMineRankListWnd(null, (int)HeaderProto.EGuildPirateRank.PIRATE_RANK_BLACK); // 打开黑名单列表
        }
    }

    /* 设置结算面板信息 */
    public void SetGuildMineJiesuanInfo(CliProto.SC_GUILD_PIRATE_MINE_RESULT_NTF msg) {
        // Records the main character's experience and level before the result, followed by those
        // of each attack pet.
        Singleton<sdUICharacter>.Instance.lastLevelList.Clear();
        LastLevelInfo temp;
        temp = new LastLevelInfo();
        temp.isRole = true;
        sdPlayerProperty property = (sdPlayerProperty)Singleton<sdGlobalDatabase>.Instance.mainChar.Property;
        temp.exp = property.Experience;
        temp.level = property.Level;
        Singleton<sdUICharacter>.Instance.lastLevelList.Add(temp);

        // Goes through the four attack slots. Slots holding 0 and pets that the pet manager cannot
        // find are skipped.
        for (int i = 0; i < 4; i++) {
            UInt64 m_ulPet = mLstMyAtkPetDBID[i];
            if (m_ulPet == 0) {
                continue;
            }

            sdPetProperty pProp = Singleton<sdNewPetMgr>.Instance.GetPetInfo(m_ulPet);
            if (pProp == null) {
                continue;
            }

            temp = new LastLevelInfo();
            temp.level = pProp.Level;
            temp.exp = pProp.Experience;
            temp.isRole = false;
            temp.id = m_ulPet;
            Singleton<sdUICharacter>.Instance.lastLevelList.Add(temp);
        }

        EventDelegate onClickContinueGame = new EventDelegate(OnClickGuildMineSjdt);
        EventDelegate onClickContinueFight = new EventDelegate(OnClickGuildMineJxmx);
        EventDelegate delegateFightStatistics = new EventDelegate(FightStatistics); // 战斗统计(特殊事件，会关闭结算页面)

        // 结算奖励拷贝
        m_GuildMineJiesuanAward.Reset();
        m_GuildMineJiesuanAward.m_iMineType = sdGuildMineMsg.g_iSearchEnemyType; // 抢夺矿脉还是报复工会
        m_GuildMineJiesuanAward.m_iItemCount = (int)msg.m_PirateMineResultNtf.m_PirateItemCount; // 抢夺物品数量
        m_GuildMineJiesuanAward.m_iActivityCount = (int)msg.m_PirateMineResultNtf.m_PirateActivity; // 抢夺活跃度
        m_GuildMineJiesuanAward.m_iContribution = (int)msg.m_PirateMineResultNtf.m_PirateContribution; // 抢夺贡献度
        m_GuildMineJiesuanAward.m_RolePiratePoint = (int)msg.m_PirateMineResultNtf.m_RolePiratePoint; // 个人获得功勋
        m_GuildMineJiesuanAward.m_GuildPiratePoint = (int)msg.m_PirateMineResultNtf.m_GuildPiratePoint; // 工会获得功勋

        // Chooses the result panel by the result type. Both losing results are stored as
        // LOSE_MINE. For any other value, no panel is set up and the award keeps the win type left
        // by `Reset`.
        if ((PIRATE_MINE_RESULT_TYPE)msg.m_PirateMineResultNtf.m_Result == PIRATE_MINE_RESULT_TYPE.PIRATE_MINE_RESULT_WIN) {// 加载胜利结算图片
            Singleton<sdUICharacter>.Instance.SetJiesuanInfo(ResultType.Victory, "jx", onClickContinueFight, "zdtj", delegateFightStatistics, false, "jxtz", onClickContinueFight, "sjdt", onClickContinueGame);
            m_GuildMineJiesuanAward.m_iWinType = (int)PIRATE_MINE_RESULT_TYPE.PIRATE_MINE_RESULT_WIN;
        } else if ((PIRATE_MINE_RESULT_TYPE)msg.m_PirateMineResultNtf.m_Result == PIRATE_MINE_RESULT_TYPE.PIRATE_MINE_RESULT_LOSE_MINE || (PIRATE_MINE_RESULT_TYPE)msg.m_PirateMineResultNtf.m_Result == PIRATE_MINE_RESULT_TYPE.PIRATE_MINE_RESULT_LOSE_PET) {// 加载失败结算图片
            Singleton<sdUICharacter>.Instance.SetJiesuanInfo(ResultType.Fail, "jx", onClickContinueFight, "zdtj", delegateFightStatistics, false, "jxtz", onClickContinueFight, "sjdt", onClickContinueGame);
            m_GuildMineJiesuanAward.m_iWinType = (int)PIRATE_MINE_RESULT_TYPE.PIRATE_MINE_RESULT_LOSE_MINE;
        } else if ((PIRATE_MINE_RESULT_TYPE)msg.m_PirateMineResultNtf.m_Result == PIRATE_MINE_RESULT_TYPE.PIRATE_MINE_RESULT_TIMEOUT) {// 加载超时结算图片
            Singleton<sdUICharacter>.Instance.SetJiesuanInfo(ResultType.End, "jx", onClickContinueFight, "zdtj", delegateFightStatistics, false, "jxtz", onClickContinueFight, "sjdt", onClickContinueGame);
            m_GuildMineJiesuanAward.m_iWinType = (int)PIRATE_MINE_RESULT_TYPE.PIRATE_MINE_RESULT_TIMEOUT;
        }
    }

    /* 出战阵型的精灵 */
    public void ActiveTeam(bool bPlayVoice) {
        // Activates every attack pet in slot order, and remembers the first one so that its voice
        // can be played when `bPlayVoice` is set.
        UInt64 ulDBID = 0;
        for (int i = 0; i < mLstMyAtkPetDBID.Length; i++) {
            if (mLstMyAtkPetDBID[i] != 0 && mLstMyAtkPetDBID[i] != UInt64.MaxValue) {
                Singleton<sdNewPetMgr>.Instance.AddActivePet(mLstMyAtkPetDBID[i]);
                sdGameLevel.instance.tuiTuLogic.ActivePet(mLstMyAtkPetDBID[i]);

                if (ulDBID == 0) {
                    ulDBID = mLstMyAtkPetDBID[i];
                }
            }
        }
        if (ulDBID > 0 && bPlayVoice) {
            sdPetProperty pet = Singleton<sdNewPetMgr>.Instance.GetPetInfo(ulDBID);
            if (pet != null) {
                Singleton<sdUICharacter>.Instance.PlayPetVoice(pet.TemplateID, false);
            }
        }
    }


    private int myFightForce;
    private int enemyFightForce;

    public void SetMyFightForce(int num) {
        myFightForce = num;
    }
    public int GetMyFightForce() {
        return myFightForce;
    }

    public void SetEnemyFightForce(int num) {
        enemyFightForce = num;
    }
    /// <summary>
    /// Uses integer arithmetic: two thirds of our fight force, rounded down, must be at least the
    /// enemy's. For example, 300 gives 200, which allows a sweep against 200 but not against 201.
    /// </summary>
    public bool isCanSweep() {
        if (myFightForce * 2 / 3 >= enemyFightForce ) {
            return true;
        }
        return false;
    }
}
