/*
 * Runs the town HUD: Awake registers this object as the town UI with sdUICharacter, reads two
 * activity open levels from config and subscribes to pet red-point notifications. Start and
 * OnEnable refresh the head picture, quick-use item, experience markers and red points, and send
 * requests. Each frame, Update refreshes the job icon, branch quest button, activity icons,
 * power-up indicator, red points, battery sprite and clock. The class also switches cameras and UI
 * between main city and world map, and runs a two-step cloud transition driven by tween callbacks.
 * The slot arrays bShow, bActivity, iActID and strIcon are allocated in Start and rebuilt on every
 * activity-icon pass.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;


/// <summary>
/// Attached to the town UI root. Most state lives in singletons; this component mainly turns that
/// state into sprites, visibility and positions.
/// </summary>
public class sdTown : MonoBehaviour
{
    /// <summary>
    /// UI root for the main city view. ShowMainCityUI and ShowWorldMapUI keep only one of
    /// m_MainCity and m_WorldMap active. Many child lookups by path start from here, so those child
    /// paths must exist under it.
    /// </summary>
    public GameObject m_MainCity;
    public GameObject m_WorldMap;

    /// <summary>
    /// Element 0 carries the TweenAlpha whose onFinished callback drives the cloud transition. The
    /// other elements may carry a TweenPosition, a TweenAlpha, or both. ShowYunEffect does nothing
    /// when the array is null or empty.
    /// </summary>
    public GameObject[] YunEffect;
    public GameObject jobIcon;
    public GameObject PlayerHeadIcon;
    public UILabel ExpNum;
    public UISprite ExpBar;
    public GameObject dragPanel;
    public GameObject failPanel;
    public GameObject vipIcon;
    public GameObject powerUp;
    public GameObject chatPos;
    public static UISprite m_btn_voicetipSprite;
    public static GameObject m_btn_voiceTip;
    /// <summary>
    /// Activity icon slots, filled in order by UpdateActIcon. The local position of slot 0 anchors
    /// the grid layout, so slot 0 must keep its authored position. Every slot that gets shown must
    /// have an sdUIActHintIcon component.
    /// </summary>
    public GameObject[] Btn_ActIcon;
    public UILabel m_lbMysteryShopLeftTime;
    public GameObject mainTaskEffect;
    private float m_fMainTaskEffectTime = 0.0f;
    public sdItemIcon_1 useItem;
    public GameObject bonusBtn;
    /// <summary>
    /// bShow, bActivity, iActID and strIcon are parallel arrays. Each has the same length as
    /// Btn_ActIcon, and index i describes slot i: whether it shows, whether its red point is on,
    /// its activity id, and its sprite name.
    /// </summary>
    bool[] bShow;
    bool[] bActivity;
    int[] iActID;
    string[] strIcon;

    public GameObject everyDay;
    /// <summary>
    /// Resolved lazily from m_MainCity's "left/btn_branchquest" path, in Start or in the first
    /// SetBranchQuestVisible call.
    /// </summary>
    private GameObject btn_branchquest = null;
    public UISprite elecPic;
    public UILabel timer;

    public UISprite fightExpRate;
    public UISprite teamExpRate;
    public UISprite normalExpRate;
    public UISprite eliteExpRate;
    public UISprite expertExpRate;

    /// <summary>
    /// Found by path on the first RefreshExpExtraREQ call. RefreshExpExtra uses it without a
    /// lookup, so RefreshExpExtraREQ must have run first.
    /// </summary>
    private UISprite ExpExtra;
    /// <summary>
    /// Set only in Start. Unity calls OnEnable before Start on the first enable, so OnEnable sees
    /// false on that first pass and refreshes the quick-use item.
    /// </summary>
    bool hasStart = false;

    public GameObject SystemUnlockWnd;
    /// <summary>
    /// Set while the SystemUnlockWnd prefab is loading. Further ShowSystemUnlockWnd calls return
    /// early until LoadWnd clears it.
    /// </summary>
    bool isLoadSystemUnlockWnd = false;
    /// <summary>
    /// Set to 1 by ShowYunEffect and to 2 by the first onFinished callback. Any value other than 1
    /// makes onFinished take its restore-and-hide branch.
    /// </summary>
    int mYunEffectStep = 0;
    public bool bWorldmapMode = false;
    /// <summary>
    /// Realtime stamp of the last full UpdateActIcon pass. It throttles that pass to at most once
    /// every 2 seconds.
    /// </summary>
    float mLastActCheckTime = 0;
    /// <summary>
    /// Accumulates unscaled seconds in UpdateActRedPoint. The treasure red point is refreshed
    /// whenever this is exactly zero.
    /// </summary>
    float fCreateTime = 0;
    float LastExp = -1f;
    /// <summary>
    /// Last battery reading shown. Starting at -2 means the first Update sets the battery sprite
    /// unless the reading is also -2.
    /// </summary>
    int batteryNum = -2;
    /// <summary>
    /// iNowServerDateHour and iLastServerDateHour both start at 3. So if the first server hour seen
    /// is 4, UpdateActRedPoint treats it as a 3-to-4 rollover.
    /// </summary>
    int iNowServerDateHour = 3;
    int iLastServerDateHour = 3;

    public bool mCheckSystemLock = true;

    void Awake()
    {
        // isInit is reset first, then this GameObject is handed to sdUICharacter as the town UI.
        // Other code can reach the HUD through sdUICharacter from then on.
        Singleton<sdUICharacter>.Instance.isInit = false;
        Singleton<sdUICharacter>.Instance.SetTownUI(gameObject);

        sdBigMemory.Init();

        // While a guide can run, any pending jump to the world map is cancelled, so the player
        // stays in town.
        if (Singleton<sdGuideMgr>.Instance.HasCanRun())
        {
            sdWorldMapPath.gotoWorldmap = false;
        }

        sdUICharacter.backWorld = false;

		// The quick-use button shows the head of sortUseList. An empty list hides the button.
		if (Singleton<sdGameItemMgr>.Instance.sortUseList.Count > 0) {
            useItem.gameObject.SetActive(true);
			useItem.SetInfo (Singleton<sdGameItemMgr>.Instance.sortUseList [0].instanceID);
		} else {
            useItem.gameObject.SetActive(false);
        }

        // Scans the activity-center config for ids 1002 and 1006 and stores their open levels,
        // stopping once both are found. An id that is absent leaves -1, and since no level is
        // below -1, UpdateActIcon's level check then never hides that activity.
        m_WorldbossNeedLevel = -1;
        m_ChaosNeedLevel = -1;
        for (int i = 0; i < sdConfDataMgr.Instance().m_actCenterDB.Count; i++)
		{
            ActCenterItem item = sdConfDataMgr.Instance().m_actCenterDB[i];
			if (item.iActID == 1002)
			{
                m_WorldbossNeedLevel = item.iOpenLevel;
			} 
			else if (item.iActID == 1006)
			{
                m_ChaosNeedLevel = item.iOpenLevel;
			}
            if (m_ChaosNeedLevel != -1 && m_WorldbossNeedLevel != -1)
			{
				break;
			}
		}

        // These subscriptions let sdUICharacter's pet drug/equip and pet training notifications
        // refresh the matching red points on this HUD.
        Singleton<sdUICharacter>.Instance.mNotifyPetDrugEquip += RefreshPetDrugRedpoint;
        Singleton<sdUICharacter>.Instance.mNotifyPetTrain += RefreshPetTrainRedpoint;
    }
    public void RefreshExpExtraREQ()
    {
        // Lazy lookup; the path must exist under this transform or the .gameObject access fails.
        if (ExpExtra == null)
        {
            ExpExtra = transform.FindChild("Both/titlebg/Player/exp_extra").gameObject.GetComponent<UISprite>();
        }
        int Minlevel = 10;
        // The default of 10 is replaced by the "Minlevel" show string. Convert.ToInt32 throws if
        // that string is not numeric.
        int Minlevel_temp = Convert.ToInt32(sdConfDataMgr.Instance().GetShowStr("Minlevel"));
        Minlevel = Minlevel_temp;
        // Below the minimum level the marker is hidden and no ranking request is sent. At or above
        // it, a role rank request goes out with the last selected database id.
        if (Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level < Minlevel)
        {
            ExpExtra.gameObject.SetActive(false);
            return;
        }
        sdRankLisrMsg.Send_CS_ROLE_RANK_REQ(SDNetGlobal.lastSelectDBID, 0, 0);
    }

    public void RefreshExpExtra()
    {
        int Maxlevel = 50;
        int Maxlevel_temp = Convert.ToInt32(sdConfDataMgr.Instance().GetShowStr("Maxlevel"));
        Maxlevel = Maxlevel_temp;
        stRankItem rankitem;
        // Reads the first ranking list in m_Avatar as an stRankItem. Its lst entries are assumed
        // to be ordered with the top level first, because only lst[0] is compared with Maxlevel.
        rankitem = (stRankItem)Singleton<sdRankListMgr>.Instance.m_Avatar[0];
        // If the top entry is below the "Maxlevel" show-string value, the marker is hidden and no
        // average is computed.
        if (Convert.ToInt32(rankitem.lst[0].level.ToString()) < Maxlevel)
        {
            ExpExtra.gameObject.SetActive(false);
            return;
        }
        int Averagelevel = 0;
        // Sums the levels of at most the first 10 entries and divides by 10. Example: ten entries
        // summing to 600 give an average of 60, so a player at level 55 sees the marker and a
        // player at 60 does not.
        for (int i = 0; i < (rankitem.lst.Count > 10 ? 10 : rankitem.lst.Count); i++)
        {
            Averagelevel += Convert.ToInt32(rankitem.lst[i].level.ToString());
        }
        Averagelevel = Averagelevel / 10;
        if (Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level < Averagelevel)
        {
            ExpExtra.gameObject.SetActive(true);
        }
        else
        {
            ExpExtra.gameObject.SetActive(false);
        }
    }

    public void RefreshExpRate()
    {
        // The four sprites are cleared first, so any rate other than 5000 or 10000 leaves its
        // sprite empty. The six checks then run in order, so a later match overwrites
        // fightExpRate. Example: Normal 5000 and Elite 10000 give normal "exp15", elite "exp20"
        // and fight "exp20".
        fightExpRate.spriteName = string.Empty;
        normalExpRate.spriteName = string.Empty;
        eliteExpRate.spriteName = string.Empty;
        expertExpRate.spriteName = string.Empty;
        if (Singleton<sdGlobalDatabase>.Instance.Level_ExpRate_Normal == 5000)
        {
            fightExpRate.spriteName = "exp15";
            normalExpRate.spriteName = "exp15";
        }
        if (Singleton<sdGlobalDatabase>.Instance.Level_ExpRate_Elite == 5000)
        {
            fightExpRate.spriteName = "exp15";
            eliteExpRate.spriteName = "exp15";
        }
        if (Singleton<sdGlobalDatabase>.Instance.Level_ExpRate_Expert == 5000)
        {
            fightExpRate.spriteName = "exp15";
            expertExpRate.spriteName = "exp15";
        }
        if (Singleton<sdGlobalDatabase>.Instance.Level_ExpRate_Normal == 10000)
        {
            fightExpRate.spriteName = "exp20";
            normalExpRate.spriteName = "exp20";
        }
        if (Singleton<sdGlobalDatabase>.Instance.Level_ExpRate_Elite == 10000)
        {
            fightExpRate.spriteName = "exp20";
            eliteExpRate.spriteName = "exp20";
        }
        if (Singleton<sdGlobalDatabase>.Instance.Level_ExpRate_Expert == 10000)
        {
            fightExpRate.spriteName = "exp20";
            expertExpRate.spriteName = "exp20";
        }
        // The team rate uses its own sprite and never touches fightExpRate.
        teamExpRate.spriteName = string.Empty;
        if (Singleton<sdGlobalDatabase>.Instance.Level_ExpRate_Team == 5000)
        {
            teamExpRate.spriteName = "exp15";
        }
        if (Singleton<sdGlobalDatabase>.Instance.Level_ExpRate_Team == 10000)
        {
            teamExpRate.spriteName = "exp20";
        }
    }

    // Use this for initialization
    public void Start()
    {
        // The slot arrays are sized here from Btn_ActIcon. UpdateActIcon indexes them, so it
        // depends on Start having run; Unity ensures this for Update calls.
        bShow = new bool[Btn_ActIcon.Length];
        bActivity = new bool[Btn_ActIcon.Length];
        iActID = new int[Btn_ActIcon.Length];
        strIcon = new string[Btn_ActIcon.Length];

        hasStart = true;
        if (Singleton<sdUICharacter>.Instance != null)
        {
            // Marks the character UI as ready and runs its jump and bonus refresh. OnDestroy sets
            // isReady back to false.
            Singleton<sdUICharacter>.Instance.isReady = true;
            Singleton<sdUICharacter>.Instance.JumpOver();
            Singleton<sdUICharacter>.Instance.RefreshBonus();
        }

        // When a guide can run, the small loading UI is shown with a 60-second value and the world
        // map jump is cancelled. Otherwise nothing happens here.
        if (!Singleton<sdGuideMgr>.Instance.HasCanRun())
        {
        }
        else
        {
            sdUILoading.ActiveSmallLoadingUI(true, 60f);
            sdWorldMapPath.gotoWorldmap = false;
        }

        // After a failed fight, reopens the window matching the failure choice. failType and
        // fightFail are then reset, so this reopening happens only once per failure.
        switch (Singleton<sdUICharacter>.Instance.failType)
        {
            case FailChooseType.ItemMake:
                Singleton<sdUICharacter>.Instance.ShowRoleWndItemUp(false);
                break;
            case FailChooseType.ItemUp:
                Singleton<sdUICharacter>.Instance.ShowRoleWndItemUp(true);
                break;
            case FailChooseType.Skill:
                Singleton<sdUICharacter>.Instance.ShowSkillWnd();
                break;
            case FailChooseType.Pet:
                Singleton<sdUIPetControl>.Instance.ActivePetListPnl(null, true, false);
                break;
        }
        Singleton<sdUICharacter>.Instance.failType = FailChooseType.None;
        Singleton<sdUICharacter>.Instance.fightFail = false;
        // OpenSecretShop is called whenever the mystery shop reports opening, so the secret-shop
        // lock icon stays in sync.
        Singleton<sdMysteryShopMgr>.Instance.mysteryshopopen += OpenSecretShop;
        Singleton<sdChatControl>.Instance.ShowTownChatWnd();
        UISprite headsprite = PlayerHeadIcon.GetComponent<UISprite>();
        sdConfDataMgr.Instance().SetHeadPic(Singleton<sdGlobalDatabase>.Instance.mainChar.Gender, 
                Singleton<sdGlobalDatabase>.Instance.mainChar.HairStyle, Singleton<sdGlobalDatabase>.Instance.mainChar.SkinColor, headsprite);
        
        // Switches to the main city cameras and UI, then runs the main city camera effect.
        ShowMaincity();
        ShowMaincityCameraEffect();

        Singleton<sdGlobalDatabase>.Instance.mainChar.RefreshProp();

        // ShowMap is a one-shot flag. It is cleared before the level-prepare window opens for the
        // current level id.
        if (Singleton<sdGlobalDatabase>.Instance.ShowMap)
        {
            Singleton<sdGlobalDatabase>.Instance.ShowMap = false;
            Singleton<sdUICharacter>.Instance.ShowLevelPrepare(Singleton<sdUICharacter>.Instance.iCurrentLevelID);
        }

        // On Android devices reporting between 1 and 1199 MB of memory, thins the particles under
        // "Fx_Shamo_002". An emission rate of 10 becomes 3, 5 becomes 2, and any other rate is
        // left alone.
        if (Application.platform == RuntimePlatform.Android)
        {
            if (SystemInfo.systemMemorySize > 0 && SystemInfo.systemMemorySize< 1200)
            {
                GameObject o = GameObject.Find("Fx_Shamo_002");
                if (o != null)
                {
                    ParticleSystem[] pc = o.GetComponentsInChildren<ParticleSystem>();
                    for (int i = 0; i < pc.Length; ++i)
                    {
                        if (pc[i].emissionRate == 10)
                            pc[i].emissionRate = 3;
                        else if (pc[i].emissionRate == 5)
                            pc[i].emissionRate = 2;
                    }
                }
            }
        }

        if (btn_branchquest == null)
        {
            btn_branchquest = m_MainCity.transform.FindChild("left/btn_branchquest").gameObject;
        }
        // Refreshes the experience-extra marker request and the experience rate sprites from the
        // current database values.
        RefreshExpExtraREQ();
        RefreshExpRate();

        // When the current level is the world map level type, the team PVP window is shown.
        if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldMap)
        {
            sdTeamMsg.ShowTeamPVPWnd();
        }
    }

    public void BuykeySuccess()
    {

    }

    public void OnUseItem()
    {
        // Uses the head of sortUseList, the same item the quick-use button displays, with a second
        // argument of 0.
        sdGameItem item;
        item = Singleton<sdGameItemMgr>.Instance.sortUseList[0];
        if (item != null)
        {
            Singleton<sdGameItemMgr>.Instance.OnUseItem(item, 0);
        }

    }

    public void RefreshQuickItem()
    {
        // An empty list hides the button. A null head is removed once, and then the new head is
        // shown, or the button hides if the list is now empty. Only one null entry is dropped per
        // call.
        if (Singleton<sdGameItemMgr>.Instance.sortUseList.Count <= 0)
        {
            useItem.gameObject.SetActive(false);
            return;
        }

        sdGameItem item = Singleton<sdGameItemMgr>.Instance.sortUseList[0];
        if (item == null)
        {
            Singleton<sdGameItemMgr>.Instance.sortUseList.RemoveAt(0);
        }

        if (Singleton<sdGameItemMgr>.Instance.sortUseList.Count > 0)
        {
            useItem.SetInfo(Singleton<sdGameItemMgr>.Instance.sortUseList[0].instanceID);
        }
        else
        {
            useItem.gameObject.SetActive(false);
        }
    }

    public void OnSkipItem()
    {
        // Removes the current head so the next queued item is shown. When nothing remains, the
        // button hides.
        Singleton<sdGameItemMgr>.Instance.sortUseList.RemoveAt(0);

        if (Singleton<sdGameItemMgr>.Instance.sortUseList.Count > 0)
        {
            useItem.SetInfo(Singleton<sdGameItemMgr>.Instance.sortUseList[0].instanceID);
        }
        else
        {
            useItem.gameObject.SetActive(false);
        }
    }

    public void RefreshPetTrainRedpoint()
    { 
        // Delegates the pet-training red point to sdNewPetMgr.
        Singleton<sdNewPetMgr>.Instance.ShowPetRedPoint(NewInfoType.Type_PetTrain);
    }
    public void RefreshPetDrugRedpoint()
    {
        // Also called through the sdUICharacter event. A destroyed Unity object compares equal to
        // null, so after destruction or while disabled the call does nothing.
        if (this == null || !this.enabled)
        {
            return;
        }
        bool isgetNewDrug = false;
        // Drugs are only scanned when no pet drug is equipped. The red point turns on if any owned
        // drug's "petdrug" row names a pet the player has. Drugs whose template id is not in the
        // table are skipped. If a drug is equipped, the red point is cleared.
        if (Singleton<sdGameItemMgr>.Instance.GetEquipPetDrugItem() == null)
        {
            List<sdGameItem> drugList = Singleton<sdGameItemMgr>.Instance.GetAllPetDrug();
            sdHashtable conf = sdConfDataMgr.Instance().GetTable("petdrug");
            for (int i = 0; i < drugList.Count; i++)
            {
                if (conf.ContainsKey(drugList[i].templateID))
                {
                    sdHashtable petdrug = conf[drugList[i].templateID] as sdHashtable;
                    int petId = (int)petdrug["petid"];
                    isgetNewDrug = Singleton<sdNewPetMgr>.Instance.hasPet(petId);
                    if (isgetNewDrug)
                    {
                        break;
                    }
                }
            }
        }

        if (isgetNewDrug)
        {
            Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Type_PetDrug);
        }
        else
        {
            Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_PetDrug);
        }
    }

    void OnEnable()
    {
        // Runs on every enable, including returns from other scenes or windows. It re-evaluates
        // red points, the secret-shop lock and the VIP icon, then sends a batch of refresh
        // requests.
        RefreshPetDrugRedpoint();
        Singleton<ActivityOnline>.Instance.CheckRedPoint();
        Singleton<sdGameItemMgr>.Instance.RefreshFashionRed();
        RefreshPetTrainRedpoint();
        OpenSecretShop();
        ShowVIP();

        RefreshExpExtraREQ();
        sdActGameMsg.Send_CS_ACTIVITY_TIMES_INFO_REQ();
        sdMallMsg.Send_CS_SHOP_BUY_PET_PAY_INFO_REQ();
        sdGuildWorldBossMsg.Send_CS_GUILD_WB_INFO_REFRESH_REQ_NO_SMALLLoading(0);

        UISprite headsprite = PlayerHeadIcon.GetComponent<UISprite>();
        sdConfDataMgr.Instance().SetHeadPic(Singleton<sdGlobalDatabase>.Instance.mainChar.Gender,
                Singleton<sdGlobalDatabase>.Instance.mainChar.HairStyle, Singleton<sdGlobalDatabase>.Instance.mainChar.SkinColor, headsprite);

        Singleton<sdSystemMgr>.Instance.CheckSystemLock();
        Singleton<sdChatMgr>.Instance.OnReturnTownChat();

        Singleton<AwardCenterWnd>.Instance.CheckDirty();

		// The quick-use item is refreshed on the first enable (before Start) or after returning
		// from the world. backWorld is then cleared so the refresh does not repeat.
		if (sdUICharacter.backWorld || !hasStart) {
			if (Singleton<sdGameItemMgr>.Instance.sortUseList.Count > 0) {
                useItem.gameObject.SetActive(true);
				useItem.SetInfo (Singleton<sdGameItemMgr>.Instance.sortUseList [0].instanceID);
			} else {
                useItem.gameObject.SetActive(false);
            }
            sdUICharacter.backWorld = false;
        }

        sdMallMsg.Send_CS_SHOP_GET_GOODSLIST_REQ();

        // The resource retrieve panel only opens if it has not already popped up.
        if (!Singleton<ResourceRetrieveMsg>.Instance._isPopWnd)
        {
            Singleton<ResourceRetrieveMsg>.Instance.OpenPanel();
        }

        Singleton<sdRoleTitleMgr>.Instance.ShowObtRoleTitlePanel();

        sdMainChar charactor = Singleton<sdGlobalDatabase>.Instance.mainChar;
        // Shows the main character's common HP bar with fixed display flags and a black color.
        charactor.ActiveCommonHPBar(true, Color.black, true, false, true, true, true, false, FrameType.First);

        //隐藏战斗界面的UI
        Singleton<sdUICharacter>.Instance.HideFightUi();
		sdLevelMsg.Send_GMOPERATE ();
    }

    System.Collections.IEnumerator wait()
    {
        // Debug coroutine. It logs realtime, polls every 3 seconds for the Btn_Role background
        // atlas, and waits 2 more seconds whenever that atlas is still null. Once the atlas
        // exists, it turns "rightbottom" off for one frame and back on.
        Debug.LogError(Time.realtimeSinceStartup);

        GameObject obj = transform.FindChild("MainCity/rightbottom").gameObject;

        while (true)
        {
            yield return new WaitForSeconds(3);
            Debug.LogError(Time.realtimeSinceStartup);

            UISprite test = transform.FindChild("MainCity/rightbottom/Sys1/SysBtns/Btn_Role/Background").GetComponent<UISprite>();
            if (test != null && test.atlas == null)
            {
                Debug.Log("wait");
                yield return new WaitForSeconds(2);
                continue;
            }

            Debug.LogError(Time.realtimeSinceStartup);
            obj.SetActive(false);
            yield return null;
            obj.SetActive(true);

            break;
        }
    }

    void OpenSecretShop()
    {
        // Works only while a scene object named "$TownUi" exists and m_MainCity is set. The lock
        // sprite is active exactly when the secret shop is not open.
        GameObject town = GameObject.Find("$TownUi");
        if (town != null && m_MainCity != null)
        {
            m_MainCity.transform.FindChild("topbtns/sercetshop/sp_lock").gameObject.SetActive(
                (Singleton<sdMysteryShopMgr>.Instance.IsOpen(eShopType.eST_Secret) == false));
        }
    }

    /// <summary>
    /// Filled in Awake from the activity-center config. -1 means the id was not found, which
    /// disables that level gate in UpdateActIcon.
    /// </summary>
    int m_WorldbossNeedLevel = -1;
    int m_ChaosNeedLevel = -1;

    void SetBranchQuestVisible()
    {
        if (btn_branchquest == null)
        {
            btn_branchquest = m_MainCity.transform.FindChild("left/btn_branchquest").gameObject;
        }

        // At level 23 or higher, the branch quest button is shown and everyDay moves down to y -92
        // to make room. Below that level, the button is hidden and everyDay returns to y 0. The
        // work is done only when the button's state must change, so repeated per-frame calls cost
        // one comparison.
        if (sdGameLevel.instance != null && Singleton<sdGlobalDatabase>.Instance.mainChar != null &&
            Singleton<sdGlobalDatabase>.Instance.mainChar.Level >= 23)
        {
            if (btn_branchquest.active == false)
            {
                m_MainCity.transform.FindChild("left/btn_branchquest").gameObject.SetActive(true);
                everyDay.transform.localPosition = new Vector3(45, -92, 0);
            }
        }
        else
        {
            if (btn_branchquest.active == true)
            {
                m_MainCity.transform.FindChild("left/btn_branchquest").gameObject.SetActive(false);
                everyDay.transform.localPosition = new Vector3(45, 0, 0);
            }
        }
    }

    /// <summary>
    /// Static, so it is shared by every sdTown instance and set by ReInGame without an instance. It
    /// stays true until Update manages to set the job sprite.
    /// </summary>
    static bool needUpdate = true;

    public void NeedUpdate()
    {
        needUpdate = true;
    }

    public static void ReInGame()
    {
        // Marks the job icon for refresh and sends a set of info requests, including one mine-list
        // request for each of the new, old and help-me mine types.
        needUpdate = true;
        sdFmTowerMsg.Send_CS_FMTOWER_INFO_NOLOCK_REQ();
        sdOfflineAwardMsg.Send_CS_PT_TREASURE_INFO_REQ();
        sdGuildMineMsg.Send_CS_GUILD_MINE_LIST_REQ_NoSmallLoading((int)sdGuildMineMsg.MineType.NewMine);
        sdGuildMineMsg.Send_CS_GUILD_MINE_LIST_REQ_NoSmallLoading((int)sdGuildMineMsg.MineType.OldMine);
        sdGuildMineMsg.Send_CS_GUILD_MINE_LIST_REQ_NoSmallLoading((int)sdGuildMineMsg.MineType.HelpMeMine);
        sdActorMsg.Send_CS_TITLE_TITLE_LIST_REQ();
        sdActorMsg.Send_CSID_OL_EXPREWARD_INFO_REQ();
        sdActorMsg.Send_CSID_CS_RECOMMEND_INFO_REQ();
    }

    // Update is called once per frame
    void Update()
    {
        // job icon
        if (needUpdate && jobIcon != null && sdConfDataMgr.Instance().jobAtlas != null && sdGameLevel.instance != null)
        {
            // The sprite name is "job" followed by the job number, so job 3 gives "job3". This
            // waits until the job atlas and the level instance exist, and only clears needUpdate
            // after the sprite is set.
            jobIcon.GetComponent<UISprite>().spriteName = "job" + Singleton<sdGlobalDatabase>.Instance.mainChar.Job;
            needUpdate = false;
        }
        // Called every frame. UpdateActIcon and UpdatePowerUpIcon throttle themselves to once
        // every 2 seconds; the branch quest and red-point checks run each frame.
        SetBranchQuestVisible();
        UpdateActIcon();
        UpdatePowerUpIcon();
        UpdateActRedPoint();
        // The battery sprite only changes when the reading changes. Ranges: 90 and up gives "dc4",
        // 60–89 "dc3", 30–59 "dc2", 11–29 "dc1", 1–10 "dc0", and 0 or below clears it. Example: 45
        // gives "dc2".
        if (batteryNum != GPUSH_API.getMobileBatterNum())
        {
            batteryNum = GPUSH_API.getMobileBatterNum();
            if (batteryNum >= 90)
            {
                elecPic.spriteName = "dc4";
            }
            else if (batteryNum >= 60)
            {
                elecPic.spriteName = "dc3";
            }
            else if (batteryNum >= 30)
            {
                elecPic.spriteName = "dc2";
            }
            else if (batteryNum > 10)
            {
                elecPic.spriteName = "dc1";
            }
            else if (batteryNum > 0)
            {
                elecPic.spriteName = "dc0";
            }
            else
            {
                elecPic.spriteName = String.Empty;
            }
        }
        // Uses the device's local clock in 24-hour hours and minutes, not the server time used
        // elsewhere.
        timer.text = DateTime.Now.ToString("HH:mm");
        //时间
    }

    /// <summary>
    /// Reused buffer for the mystery shop time text, so each update does not build a new builder.
    /// </summary>
    StringBuilder str = new StringBuilder(50);
    public void UpdateMysteryShopLeftTime(int nSecond)
    {
        // Zero or negative seconds hide the label. Otherwise only the largest unit is shown and
        // the remainder is dropped: 3700 s shows "1" plus the hour string, 125 s shows "2" plus
        // the minute string, and 45 s shows "45" plus the second string.
        if (nSecond <= 0)
        {
            m_lbMysteryShopLeftTime.gameObject.SetActive(false);
        }
        else
        {
            str.Length = 0;
            str.Append(sdConfDataMgr.Instance().GetShowStr("lefttime"));
            if (nSecond >= 3600)
            {
                int hour = nSecond / 3600;
                nSecond = nSecond % 3600;
                str.Append(hour);
                str.Append(sdConfDataMgr.Instance().GetShowStr("hour"));
            }
            else if (nSecond >= 60)
            {
                int minute = nSecond / 60;
                nSecond = nSecond % 60;
                str.Append(minute);
                str.Append(sdConfDataMgr.Instance().GetShowStr("minute"));
            }
            else
            {
                str.Append(nSecond);
                str.Append(sdConfDataMgr.Instance().GetShowStr("second"));
            }
            m_lbMysteryShopLeftTime.text = str.ToString();
            m_lbMysteryShopLeftTime.gameObject.SetActive(true);
        }
    }

    public void ShowPowerUp()
    {
        Singleton<sdUICharacter>.Instance.ShowPowerUpWnd();
    }

    /// <summary>
    /// Scratch buffer of 256 entries, filled by GetAllEquipItems through ref. tempItemCount says
    /// how many leading entries are valid.
    /// </summary>
    sdGameItem[] tempItems = new sdGameItem[256];
    int tempItemCount;
    float checkTime = 0;
    void UpdatePowerUpIcon()
    {
		// Throttled on realtime to once every 2 seconds; calls in between return without changing
		// the icon.
		float now = Time.realtimeSinceStartup;
		if (now - checkTime > 2f) {
			checkTime = now;
		} else {
			return;
		}

        // Below level 7 the power-up indicator is always hidden.
        if (Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level < 7)
        {
            powerUp.SetActive(false);
            return;
        }

        // The buffer is cleared before each fill, so leftover entries from an earlier pass cannot
        // be counted.
        for (int i = 0; i < tempItems.Length; i++)
            tempItems[i] = null;
        tempItemCount = 0;

        Singleton<sdGameItemMgr>.Instance.GetAllEquipItems(ref tempItems, ref tempItemCount);


        // Any one of these conditions shows the indicator and returns at once: an equipped item
        // with upLevel below the player level, an item with makeItemLv at or below it, an active
        // skill that can level up, or a pet improvement. Example: at level 30, an item with
        // upLevel 28 shows the indicator.
        for (int i = 0, count = tempItemCount; i < count; i++)
        {
            sdGameItem item = tempItems[i];

            if (item.upLevel < Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level)
            {
                powerUp.SetActive(true);
                return;
            }

            if (item.makeItemLv <= Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level)
            {
                powerUp.SetActive(true);
                return;
            }
        }

        sdHashtable data = Singleton<sdGlobalDatabase>.Instance.MainCharSkillInfo;
        if (data != null)
        {
            // Passive skills (byIsPassive 1) are skipped; only active skills are checked with
            // CanLevelUp.
            for (int i = 0; i < data.Count; ++i)
            {
                sdSkillProperty item = data.ValueByIndex(i) as sdSkillProperty;
                if (item.byIsPassive == 1)
                    continue;

                if (item.CanLevelUp(Singleton<sdGlobalDatabase>.Instance.mainChar))
                {
                    powerUp.SetActive(true);
                    return;
                }
            }
        }

        UInt64 tempPetId = 0;
        // IsPersonCanImprove writes a pet id through ref. Any non-zero id counts as an improvable
        // pet.
        Singleton<sdNewPetMgr>.Instance.IsPersonCanImprove(ref tempPetId);

        if (tempPetId != 0)
        {
            powerUp.SetActive(true);
            return;
        }

        powerUp.SetActive(false);

        for (int i = 0; i < tempItemCount; i++)
            tempItems[i] = null;
        tempItemCount = 0;
    }
    void OnDestroy()
    {
        // Undoes the ready flag set in Start, so sdUICharacter does not treat the town UI as ready
        // after this object is gone.
        if (Singleton<sdUICharacter>.Instance != null)
        {
            Singleton<sdUICharacter>.Instance.isReady = false;
        }
    }

    #region show ui/maincity/worldmap
    public void ShowMainCityUI()
    {
        // Main city and world map UIs are mutually exclusive; each toggle turns on one root and
        // turns off the other.
        m_MainCity.SetActive(true);
        m_WorldMap.SetActive(false);
    }

    public void ShowWorldMapUI()
    {
        m_MainCity.SetActive(false);
        m_WorldMap.SetActive(true);
    }

    public void SetDragPanel(bool bFlag)
    {
        dragPanel.SetActive(bFlag);
    }

    //新开启系统的效果窗口: 第一次先加载(加载完再进来), 之后显示窗口并开始它的效果
    public void ShowSystemUnlockWnd(string sys)
    {
        // The first call starts an asynchronous prefab load, with sys carried in param.info and
        // the small loading UI shown. Calls made while that load is running return, and their sys
        // values are not kept. Once the window exists, it is shown and its effect starts at once.
        if (SystemUnlockWnd == null)
        {
            if (isLoadSystemUnlockWnd)
                return;
            isLoadSystemUnlockWnd = true;
            ResLoadParams param = new ResLoadParams();
            param.info = sys;
            sdUILoading.ActiveSmallLoadingUI(true, 60f);
            Singleton<sdResourceMgr>.Instance.LoadResource("UI/UIPrefab/SystemUnlockWnd.prefab", LoadWnd, param);
            return;
        }
        SystemUnlockWnd.SetActive(true);
        SystemUnlockWnd.GetComponent<SystemUnlockEffect>().InitEffect(sys, SystemUnlockWnd.transform.FindChild("effect").gameObject);
    }

    void LoadWnd(ResLoadParams param, UnityEngine.Object obj)
    {
        // A null load result is only logged; no window is created.
        if (obj == null)
        {
            Debug.Log("SystemUnlockWnd loadwnd null");
            return;
        }
        // Instantiates the loaded prefab under the UI camera with unit scale at the origin. The
        // loading flag is cleared before calling ShowSystemUnlockWnd again, so that call takes the
        // show path with the original sys value.
        SystemUnlockWnd = GameObject.Instantiate(obj) as GameObject;
        SystemUnlockWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        SystemUnlockWnd.transform.localScale = new Vector3(1, 1, 1);
        SystemUnlockWnd.transform.localPosition = new Vector3(0, 0, 0);

        isLoadSystemUnlockWnd = false;

        ShowSystemUnlockWnd(param.info);
		sdUILoading.ActiveSmallLoadingUI(false, 60f);

    }
    public void ShowYunEffect()
    {
        // Starts the cloud transition: shows the main fade, plays its alpha from 0, and hooks
        // onFinished for step 1. Each other element restarts its position tween from its "from"
        // point and its alpha tween from 0.
        if (YunEffect == null || YunEffect.Length < 1)
            return;
		// The small loading UI stays up for the whole transition. onFinished hides it in its
		// second step.
		sdUILoading.ActiveSmallLoadingUI(true, 60f);
        YunEffect[0].SetActive(true);

        TweenAlpha mainFade = YunEffect[0].GetComponent<TweenAlpha>();
        mainFade.tweenFactor = 0f;
        mainFade.PlayForward();
        EventDelegate.Add(mainFade.onFinished, onFinished);

        mYunEffectStep = 1;

        for (int i = 1; i < YunEffect.Length; ++i)
        {
            TweenPosition positionTween = YunEffect[i].GetComponent<TweenPosition>();
            if (positionTween != null)
            {
                positionTween.tweenFactor = 0f;
                positionTween.gameObject.transform.localPosition = positionTween.from;
                positionTween.PlayForward();
            }

            TweenAlpha alphaTween = YunEffect[i].GetComponent<TweenAlpha>();
            if (alphaTween != null)
            {
                alphaTween.tweenFactor = 0f;
                alphaTween.gameObject.GetComponent<UISprite>().alpha = 0;
                alphaTween.PlayForward();
            }
        }
    }

    void onFinished()
    {
        // Step 1 plays once the clouds fully cover the view. It reverses the main fade at half
        // duration and sets the world map level and camera behind the clouds. Other elements
        // reverse with position timings halved and alpha timings divided by 3. Then the world map
        // camera effect starts and the step becomes 2.
        TweenAlpha mainFade = YunEffect[0].GetComponent<TweenAlpha>();
        if (mYunEffectStep == 1)
        {
            mainFade.tweenFactor = 1f;
            mainFade.duration /= 2;
            mainFade.PlayReverse();

            int difficulty = Singleton<sdUICharacter>.Instance.iCampaignDifficulty;
            // Picks a valid campaign for the current difficulty, sets it without the immediate
            // flag, and activates that difficulty's button. The button is found by name
            // "bt_difficulty" plus the difficulty number and must exist.
            int campId = sdWorldMapPath.GetCampaignValid(difficulty);
            sdWorldMapPath.SetLevel(campId, false);
            sdWorldMapPath.SetWorldCameraPos();
            GameObject btn = GameObject.Find("bt_difficulty" + difficulty);
            btn.GetComponent<ChooseDifficulty>().ActiveDifficulty();

            for (int i = 1; i < YunEffect.Length; ++i)
            {
                TweenPosition positionTween = YunEffect[i].GetComponent<TweenPosition>();
                if (positionTween != null)
                {
                    positionTween.tweenFactor = 1f;
                    positionTween.duration /= 2;
                    positionTween.delay /= 2;
                    positionTween.PlayReverse();
                }

                TweenAlpha alphaTween = YunEffect[i].GetComponent<TweenAlpha>();
                if (alphaTween != null)
                {
                    alphaTween.tweenFactor = 1;
                    alphaTween.duration /= 3;
                    alphaTween.delay /= 3;
                    alphaTween.PlayReverse();
                }
            }

            ShowCameraEffect();
            mYunEffectStep = 2;
        }
        else
        {
            // Step 2 undoes the step-1 scaling: main fade ×2, positions ×2, alphas ×3. Example: an
            // alpha duration of 0.9 became 0.3 and returns to 0.9, so the next ShowYunEffect plays
            // at the authored timings.
            mainFade.duration *= 2;
            YunEffect[0].SetActive(false);

            for (int i = 1; i < YunEffect.Length; ++i)
            {
                TweenPosition positionTween = YunEffect[i].GetComponent<TweenPosition>();
                if (positionTween != null)
                {
                    positionTween.duration *= 2;
                    positionTween.delay *= 2;
                }

                TweenAlpha alphaTween = YunEffect[i].GetComponent<TweenAlpha>();
                if (alphaTween != null)
                {
                    alphaTween.duration *= 3;
                    alphaTween.delay *= 3;
                }
            }
            sdUILoading.ActiveSmallLoadingUI(false, 60f);
        }
    }

    void ShowCameraEffect(bool bImm = false)
    {
        // Unless bImm is set, replays the world map camera FOV tween from 22 over 0.8 seconds with
        // no delay. The direction arrow is shown in either case.
        TweenFOV fov = sdGameLevel.instance.worldmapCamera.GetComponent<TweenFOV>();
        if (fov != null && !bImm)
        {
            fov.tweenFactor = 0;
            fov.delay = 0;
            fov.duration = 0.8f;
            fov.from = 22;
            fov.tweenFactor = 0;
            fov.PlayForward();
        }
        sdWorldMapPath.ShowJiantou();
    }

    public void ShowMaincityCameraEffect()
    {
        // Replays the main camera FOV tween from its start and lets it follow time scale.
        TweenFOV fov = sdGameLevel.instance.mainCamera.gameObject.GetComponent<TweenFOV>();
        if (fov != null)
        {
            fov.tweenFactor = 0;
            fov.ignoreTimeScale = false;
            fov.PlayForward();
        }

        // Moves the system button group to x 900, makes its background transparent, and invokes
        // Btn_Push's click, so the system buttons start from this fixed state.
        m_MainCity.transform.FindChild("rightbottom/Sys1/SysBtns").localPosition = new Vector3(900, 0, 0);
        m_MainCity.transform.FindChild("rightbottom/SysBtnBG").GetComponent<UISprite>().alpha = 0;
        m_MainCity.transform.FindChild("rightbottom/bg1/Btn_Push").GetComponent<sdRoleWndButton>().OnClick();
        Singleton<sdMailMgr>.Instance.ResetMailNeedFlash();
        Singleton<sdGameItemMgr>.Instance.ShowOrClearSpellRedPoint();
        Singleton<sdGameItemMgr>.Instance.ShowOrClearDivineEquipRedPoint();

        // Hides every activity icon. UpdateActIcon shows the right ones again on its next
        // unthrottled pass, within about 2 seconds while the main city is active.
        for (int i = 0; i < Btn_ActIcon.Length; ++i)
        {
            if (Btn_ActIcon[i])
            {
                Btn_ActIcon[i].SetActive(false);
            }
        }

    }

    public void ShowWorldmap(bool bImm = false)
    {
        // Sets the world camera position before enabling it. Then the world map camera replaces
        // the main camera and the world map UI replaces the city UI.
        sdWorldMapPath.SetWorldCameraPos();
        sdGameLevel.instance.worldmapCamera.SetActive(true);
        sdGameLevel.instance.mainCamera.gameObject.SetActive(false);
        ShowWorldMapUI();
        ShowCameraEffect(bImm);
        bWorldmapMode = true;

        // The difficulty button may not exist yet; this path skips it when missing, unlike the
        // cloud transition's step 1.
        GameObject btn = GameObject.Find("bt_difficulty" + Singleton<sdUICharacter>.Instance.iCampaignDifficulty);
        if (btn != null)
        {
            btn.GetComponent<ChooseDifficulty>().ActiveDifficulty();
        }
        Singleton<sdMailMgr>.Instance.ResetMailNeedFlash();
        Singleton<sdGameItemMgr>.Instance.ShowOrClearSpellRedPoint();
        Singleton<sdGameItemMgr>.Instance.ShowOrClearDivineEquipRedPoint();

        // Activity icons are hidden in world map mode. UpdateActIcon also returns early while
        // m_MainCity is inactive, so they stay hidden.
        for (int i = 0; i < Btn_ActIcon.Length; ++i)
        {
            if (Btn_ActIcon[i])
            {
                Btn_ActIcon[i].SetActive(false);
            }
        }

        // Hides the chat bubble root and every bubble under it. ShowMaincity re-enables only the
        // root, so each bubble must be reactivated by its own owner.
        if (sdGameLevel.instance.chatBubble_root != null)
        {
            sdGameLevel.instance.chatBubble_root.SetActive(false);

            for (int i = 0; i < sdGameLevel.instance.chatBubble_root.transform.childCount; i++)
            {
                Transform tr = sdGameLevel.instance.chatBubble_root.transform.GetChild(i);
                if (tr != null)
                {
                    tr.gameObject.SetActive(false);
                }
            }
        }

    }

    public void ShowMaincity()
    {
        // Restores the main camera and city UI, replays the city camera effect, leaves world map
        // mode, and pops the current window in sdUICharacter.
        sdGameLevel.instance.worldmapCamera.SetActive(false);
        sdGameLevel.instance.mainCamera.gameObject.SetActive(true);
        ShowMainCityUI();
        ShowMaincityCameraEffect();
        bWorldmapMode = false;
        Singleton<sdUICharacter>.Instance.PopWnd();

        if (sdGameLevel.instance.chatBubble_root != null)
        {
            sdGameLevel.instance.chatBubble_root.SetActive(true);
        }
    }
    #endregion

    #region act icon update
    public void UpdateActIcon()
	{
		// Skips work while this object or the main city root is inactive, or before the main
		// character exists. The 2-second throttle below only advances when these pass.
		if (!gameObject.activeSelf)
			return;

		if (!m_MainCity.activeSelf)
			return;

		if (Singleton<sdGlobalDatabase>.Instance.mainChar == null)
			return;

		float now = Time.realtimeSinceStartup;
		if (now - mLastActCheckTime > 2f) {
			mLastActCheckTime = now;
		} else {
			return;
		}

		// Uses server time. When the server day differs from the last one seen, today's icon list
		// is rebuilt. It keeps clones of the config entries whose weekday equals DayOfWeek (Sunday
		// is 0).
		DateTime dataTime = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;
		Singleton<sdActGameMgr>.Instance.m_iNowFrame_Day = dataTime.Day;

		if (Singleton<sdActGameMgr>.Instance.m_iNowFrame_Day != Singleton<sdActGameMgr>.Instance.m_iLastFrame_Day) {
			int iWeekDay = (int)dataTime.DayOfWeek;
			Singleton<sdActGameMgr>.Instance.m_listActIconData.Clear ();
            for (int i = 0; i < sdConfDataMgr.Instance().m_ActIconConfigList.Count; i++)
			{
                
                if (iWeekDay == sdConfDataMgr.Instance().m_ActIconConfigList[i].iWeekday)
				{
                    
                    SActHintIconData temp = sdConfDataMgr.Instance().m_ActIconConfigList[i].Clone();               
					Singleton<sdActGameMgr>.Instance.m_listActIconData.Add(temp);
				}
			}
			Singleton<sdActGameMgr>.Instance.m_iLastFrame_Day = Singleton<sdActGameMgr>.Instance.m_iNowFrame_Day;
			
		}

		// Every slot is reset each pass. Slots are then filled from index 0 in fixed priority
		// order, each checking the slot count, so lower-priority icons are dropped when slots run
		// out.
		for (int i = 0; i < Btn_ActIcon.Length; ++i) {
			bShow [i] = false;
			bActivity [i] = false;
			iActID [i] = 0;
			strIcon [i] = string.Empty;
		}
        // Current server time as minutes since midnight. Example: 14:30 gives 870.
        UInt32 uiTime = (UInt32)(dataTime.Hour * 60 + dataTime.Minute);
		int showIconIndex = 0;

        // Unlocking the trade ring hides the lock and gives the background full color. Otherwise
        // the background is dimmed to 0.7 grey and the lock shown.
        GameObject trade = gameObject.transform.FindChild("MainCity/topbtns/btn_trade/sp_lock").gameObject;
        if (trade)
        {
            if (Singleton<sdTradeRingMgr>.Instance.UnLockTradeRingIcon())
            {
                trade.SetActive(false);
                gameObject.transform.FindChild("MainCity/topbtns/btn_trade/bg").gameObject.GetComponent<UISprite>().color = new Color(1f, 1f, 1f);
            }
            else
            {
                gameObject.transform.FindChild("MainCity/topbtns/btn_trade/bg").gameObject.GetComponent<UISprite>().color = new Color(0.7f, 0.7f, 0.7f);
                trade.SetActive(true);
            }
        }

        // The referee award and puzzle icons only appear when GPUSH_API.IsReview() returns 0.
        // Neither turns on its red point.
        if (GPUSH_API.IsReview() == 0 && Singleton<sdRefereeMgr>.Instance.ShowRefereeAwardIcon() && showIconIndex < Btn_ActIcon.Length )
        {
            bShow[showIconIndex] = true;
            iActID[showIconIndex] = (int)ACTIVITY_CENTER_ENTER_TYPE.ACT_REFERRER_REWARD;
            strIcon[showIconIndex] = "tjyl";
            bActivity[showIconIndex] = false;
            showIconIndex++;
        }

        //puzzle
        if (GPUSH_API.IsReview() == 0 && showIconIndex < Btn_ActIcon.Length)
        {
            bShow[showIconIndex] = true;
            iActID[showIconIndex] = (int)ACTIVITY_CENTER_ENTER_TYPE.ACT_CENTER_ENTER_TYPE_PUZZLE;
            strIcon[showIconIndex] = "zhuanpanicon";
            bActivity[showIconIndex] = false;

            showIconIndex++;
        }
       
        //registrant award
        if (Singleton<ActivityOnline>.Instance.Maintask.ContainsKey(ActivityOnline.ms_newSrvAwardTaskID) && showIconIndex < Btn_ActIcon.Length)
        {
            List<MissionPanel2.MissionInfo> taskList =
                Singleton<ActivityOnline>.Instance.Maintask[ActivityOnline.ms_newSrvAwardTaskID] as List<MissionPanel2.MissionInfo>;
            // The icon shows if any task in the new-server award list is unfinished. Its red point
            // turns on when an unfinished task is active, and the loop stops at the first such
            // task. A slot is used only when the icon shows.
            bool hasShow = false;
            for (int i = 0; i < taskList.Count; ++i) {
                if (!taskList[i].bFinished) {
                    hasShow = true;
                    bShow[showIconIndex] = true;
                    iActID[showIconIndex] = (int)ACTIVITY_CENTER_ENTER_TYPE.ACT_CENTER_ENTER_TYPE_AWAKE_AWARD;
                    strIcon[showIconIndex] = "Txfkh";
                    if (taskList[i].isActive) {
                        bActivity[showIconIndex] = true;
                    }
                    if (bShow[showIconIndex] && bActivity[showIconIndex])
                        break;
                }
            }
            if (hasShow)
                showIconIndex++;
        }
		//fund
		if (Singleton<ActivityOnline>.Instance.ShowFund (ActivityOnline.ms_newSrvFundID) && GPUSH_API.IsReview()==0 && showIconIndex < Btn_ActIcon.Length)
		{
            bShow[showIconIndex] = true;
            iActID[showIconIndex] = (int)ACTIVITY_CENTER_ENTER_TYPE.ACT_CENTER_ENTER_TYPE_FUND;
            strIcon[showIconIndex] = "Tczjj";
            // The fund icon's red point comes from ShowFundRedPoint for the same fund id.
            bActivity[showIconIndex] = Singleton<ActivityOnline>.Instance.ShowFundRedPoint(ActivityOnline.ms_newSrvFundID);
            showIconIndex++;
		}
        //activity
        if ( showIconIndex < Btn_ActIcon.Length )
        {
            for (int i = 0; i < Singleton<sdActGameMgr>.Instance.m_listActIconData.Count; ++i)
            {
                // A scheduled activity shows while the current minute is in the half-open window
                // [begin, end). Example: 12:00–14:00 gives 720 to 839, so 14:00 itself no longer
                // shows it. Ids 1002 and 1006 also need the player to reach the open level read in
                // Awake. Scheduled icons never set a red point.
                UInt32 uiBegineTime = (UInt32)(Singleton<sdActGameMgr>.Instance.m_listActIconData[i].iBegin_hour * 60 + Singleton<sdActGameMgr>.Instance.m_listActIconData[i].iBegin_minute);
                UInt32 uiEndTime = (UInt32)(Singleton<sdActGameMgr>.Instance.m_listActIconData[i].iEnd_hour * 60 + Singleton<sdActGameMgr>.Instance.m_listActIconData[i].iEnd_minute);
                if (uiTime >= uiBegineTime && uiTime < uiEndTime)
                {
                    bool bCanShow = true;
                    if ((Singleton<sdActGameMgr>.Instance.m_listActIconData[i].iActID == 1002 && Singleton<sdGlobalDatabase>.Instance.mainChar.Level < m_WorldbossNeedLevel) ||
                        (Singleton<sdActGameMgr>.Instance.m_listActIconData[i].iActID == 1006 && Singleton<sdGlobalDatabase>.Instance.mainChar.Level < m_ChaosNeedLevel))
                    {
                        bCanShow = false;
                    }
                    if (bCanShow)
                    {
                        bShow[showIconIndex] = true;
                        iActID[showIconIndex] = Singleton<sdActGameMgr>.Instance.m_listActIconData[i].iActID;
                        strIcon[showIconIndex] = Singleton<sdActGameMgr>.Instance.m_listActIconData[i].strIcon;
                        
                        showIconIndex++;

                        // The loop stops adding scheduled activities once showIconIndex passes 3,
                        // so only the first four slot indices can be filled at this point.
                        if (showIconIndex > 3)
                            break;
                    }
                }
            }
        }
        //first charge
        if (Singleton<sdMallManager>.Instance.m_canGetGift == 0 || Singleton<sdMallManager>.Instance.m_canGetGift == 1)
        {
            if (showIconIndex < Btn_ActIcon.Length)
            {
                bShow[showIconIndex] = true;
                iActID[showIconIndex] = (int)ACTIVITY_CENTER_ENTER_TYPE.ACT_CENTER_ENTER_TYPE_FIRSTPAY;
                strIcon[showIconIndex] = "Tschl";
                if (Singleton<sdMallManager>.Instance.m_canGetGift == 1)
                {
                    bActivity[showIconIndex] = true;
                }
                else
                {
                    bActivity[showIconIndex] = !Singleton<sdMallManager>.Instance.m_bOpenFirstCharge;
                }
                showIconIndex++;
            }
        }
        //Team Pvp
        if (Singleton<sdTeamMgr>.Instance.IsPvpOpen())
        {
            if (showIconIndex < Btn_ActIcon.Length)
			{
                bShow[showIconIndex] = true;
                iActID[showIconIndex] = (int)ACTIVITY_CENTER_ENTER_TYPE.ACT_CENTER_ENTER_TYPE_TPVP;
                strIcon[showIconIndex] = "T3v3";
                showIconIndex++;
			}
        }
        //Battle Pvp
        if (Singleton<sdBattleMgr>.Instance.IsOpen())
        {
            if (showIconIndex < Btn_ActIcon.Length)
            {
                bShow[showIconIndex] = true;
                iActID[showIconIndex] = (int)ACTIVITY_CENTER_ENTER_TYPE.ACT_CENTER_ENTER_TYPE_BATTLE;
                strIcon[showIconIndex] = "dcgjs";
                showIconIndex++;
            }
        }
        //offline award
        if (Singleton<sdActGameMgr>.Instance.m_bCanGetOfflineAward == true)
        {
            if (showIconIndex < Btn_ActIcon.Length)
            {
                bShow[showIconIndex] = true;
                iActID[showIconIndex] = (int)ACTIVITY_CENTER_ENTER_TYPE.ACT_CENTER_ENTER_TYPE_OFFLINEAWARD;
                strIcon[showIconIndex] = "Tx_Yun_002";
                showIconIndex++;
            }
        }
        //Wonder war
        if (Singleton<sdGuildManager>.Instance.m_bWarOpen && showIconIndex < Btn_ActIcon.Length &&
            Singleton<sdGuildManager>.Instance.CheckGuildWarlevel(Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level))
        {
            bShow[showIconIndex] = true;
            iActID[showIconIndex] = (int)ACTIVITY_CENTER_ENTER_TYPE.ACT_CENTER_ENTER_TYPE_GUILD_WAR;
            strIcon[showIconIndex] = "ghz";
            showIconIndex++;
        }

        //invite
        int inviteCount = 0;
        List<TeamInvite> TempList = Singleton<sdTeamMgr>.Instance.GetAllInvite();
        if (TempList.Count != 0 && showIconIndex < Btn_ActIcon.Length)
        {
            bShow[showIconIndex] = true;
            iActID[showIconIndex] = (int)ACTIVITY_CENTER_ENTER_TYPE.ACT_CENTER_ENTER_TYPE_TEAMJOININVITED;
            strIcon[showIconIndex] = "Tzdqq";
            showIconIndex++;
            inviteCount++;
        }
        if (Singleton<sdGlobalDatabase>.Instance.HasSoloInvite && showIconIndex < Btn_ActIcon.Length)
        {
            bShow[showIconIndex] = true;
            iActID[showIconIndex] = (int)ACTIVITY_CENTER_ENTER_TYPE.ACT_CENTER_ENTER_TYPE_SOLOJOININVITED;
            strIcon[showIconIndex] = "Tqc";
            showIconIndex++;
            inviteCount++;
        }

        bool bWroldBoss = false;
		int tweenPosIndex = 0;
		// Applies the slot data. Ids 1011 and 1008 sit on a fixed row at y -475. Other shown icons
		// go into a grid from slot 0's position. Slots not shown are deactivated.
		for (int i = 0; i < Btn_ActIcon.Length; ++i)
        {
            if (bShow[i])
            {
                Btn_ActIcon[i].GetComponent<sdUIActHintIcon>().SetActIdAndReflashUI(iActID[i], strIcon[i]);
				//邀请
                if (iActID[i] == 1011 || iActID[i] == 1008)
                {
                    TweenPosition tp;
                    // An invite icon just becoming visible slides in from x 585 over 0.5 seconds;
                    // one already visible is placed directly. With one invite it ends at x -585.
                    // With two, 1011 ends at -535 and 1008 at -635.
                    if (Btn_ActIcon[i].activeSelf == false)
                    {
                        tp = Btn_ActIcon[i].GetComponent<TweenPosition>();
                        if (tp == null)
                            tp = Btn_ActIcon[i].AddComponent<TweenPosition>();
                        if (iActID[i] == 1011)
                        {
                            if(inviteCount == 1)
                                tp.to.x = -585;
                            else
                                tp.to.x = -535;
                        }
                        else
                        {
                            if(inviteCount == 1)
                                tp.to.x = -585;
                            else
                                tp.to.x = -635;
                        }
                        tp.from.x = 585;
                        tp.from.y = -475;
                        tp.to.y = -475;
                        tp.duration = 0.5f;
                        tp.animationCurve = AnimationCurve.EaseInOut(0f, 0f, 0.5f, 1f);
                        tp.ResetToBeginning();
                        tp.enabled = true;
                        Btn_ActIcon[i].SetActive(true);
                    }
                    else
                    {
                        if (iActID[i] == 1011)
                        {
                            if (inviteCount == 1)
                                Btn_ActIcon[i].transform.localPosition = new Vector3(-585, -475, 0);
                            else
                                Btn_ActIcon[i].transform.localPosition = new Vector3(-535, -475, 0);
                        }
                        else
                        {
                            if (inviteCount == 1)
                                Btn_ActIcon[i].transform.localPosition = new Vector3(-585, -475, 0);
                            else
                                Btn_ActIcon[i].transform.localPosition = new Vector3(-635, -475, 0);
                        }
                    }
                }
                else
                {
                    if (Btn_ActIcon[i].activeSelf == false)
                    {
                        Btn_ActIcon[i].SetActive(true);
                    }
                    if (iActID[i] == 1002)
                        bWroldBoss = true;
                    Transform tr = Btn_ActIcon[i].transform.FindChild("RedPoint");
                    if (tr != null)
                        tr.gameObject.SetActive(bActivity[i]);
                    // The background alpha and scale pulse tweens are reset every pass. They are
                    // enabled except for the award, fund, first-charge, referrer, 1027 and puzzle
                    // icons. The sprite alpha and scale are forced back to 1 after the reset.
                    TweenAlpha alpha = Btn_ActIcon[i].transform.FindChild("Background").GetComponent<TweenAlpha>();
                    if (alpha != null)
                    {
                        alpha.enabled = (iActID[i] != (int)ACTIVITY_CENTER_ENTER_TYPE.ACT_CENTER_ENTER_TYPE_AWAKE_AWARD) &&
                            (iActID[i] != (int)ACTIVITY_CENTER_ENTER_TYPE.ACT_CENTER_ENTER_TYPE_FUND) &&
                            (iActID[i] != (int)ACTIVITY_CENTER_ENTER_TYPE.ACT_CENTER_ENTER_TYPE_FIRSTPAY) &&
                            (iActID[i] != (int)ACTIVITY_CENTER_ENTER_TYPE.ACT_REFERRER_REWARD) &&
                            (iActID[i] != 1027) &&
                            (iActID[i] != (int)ACTIVITY_CENTER_ENTER_TYPE.ACT_CENTER_ENTER_TYPE_PUZZLE);

                        alpha.ResetToBeginning();
                        Btn_ActIcon[i].transform.FindChild("Background").GetComponent<UISprite>().alpha = 1;
                    }
                    TweenScale scale = Btn_ActIcon[i].transform.FindChild("Background").GetComponent<TweenScale>();
                    if (scale != null)
                    {
                        scale.enabled = (iActID[i] != (int)ACTIVITY_CENTER_ENTER_TYPE.ACT_CENTER_ENTER_TYPE_AWAKE_AWARD) &&
                            (iActID[i] != (int)ACTIVITY_CENTER_ENTER_TYPE.ACT_CENTER_ENTER_TYPE_FUND) &&
                            (iActID[i] != (int)ACTIVITY_CENTER_ENTER_TYPE.ACT_CENTER_ENTER_TYPE_FIRSTPAY) &&
                            (iActID[i] != (int)ACTIVITY_CENTER_ENTER_TYPE.ACT_REFERRER_REWARD) &&
                            (iActID[i] != 1027) &&
                            (iActID[i] != (int)ACTIVITY_CENTER_ENTER_TYPE.ACT_CENTER_ENTER_TYPE_PUZZLE);

                        scale.ResetToBeginning();
                        Btn_ActIcon[i].transform.FindChild("Background").transform.localScale = Vector3.one;
                    }

					// Grid of five per row, 90 units apart, running left and then down from slot
					// 0. Example: the seventh grid icon (tweenPosIndex 6) lands 90 left and 90
					// below slot 0.
					float SetX = Btn_ActIcon[0].transform.localPosition.x - (tweenPosIndex % 5 * 90);
					float SetY = Btn_ActIcon[0].transform.localPosition.y - (tweenPosIndex / 5 * 90);
					Btn_ActIcon[i].transform.localPosition = new Vector3(SetX, SetY, 0);
					tweenPosIndex++;
                }
            }
            else
            {
                if (Btn_ActIcon[i].activeSelf == true)
                {
                    Btn_ActIcon[i].SetActive(false);
                }
            }
        }

        // The world boss flag in sdUIActCard follows whether an id 1002 icon was shown on this
        // pass.
        if (bWroldBoss)
        {
            sdUIActCard.bWorldBossBegin = true;
        }
        else
        {
            sdUIActCard.bWorldBossBegin = false;
        }
    }
    #region check act redpoint
    //检查活动红点
    public void UpdateActRedPoint()
    {
        // Runs every frame while active. When the server hour goes from 3 to 4, activity times are
        // requested again, once per rollover.
        if (!gameObject.activeSelf)
            return;

        DateTime dataTime = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;

        iNowServerDateHour = dataTime.Hour;
        if( iNowServerDateHour == 4 && iLastServerDateHour == 3 )
        {
            sdActGameMsg.Send_CS_ACTIVITY_TIMES_INFO_REQ();
        }
        iLastServerDateHour = iNowServerDateHour;

        // The treasure red point is refreshed whenever fCreateTime is zero: on the first frame,
        // then again each time at least one unscaled second has built up and the counter resets.
        if (fCreateTime == 0)
        {
            Singleton<sdOfflineAwardMgr>.Instance.CreateOrClearPtTreasureRedPoint();
        }

        fCreateTime = fCreateTime + Time.unscaledDeltaTime;

        if (fCreateTime >= 1)
        {
            fCreateTime = 0;
        }
    }
    #endregion

    public void ShowVIP()
    {
        // VIP level 0 hides the icon. Any other level uses sprite "v" plus the level, so level 5
        // gives "v5", then resizes to the sprite's pixel size.
        if (Singleton<sdMallManager>.Instance.m_iCurrentVIPLevel == 0)
        {
            vipIcon.SetActive(false);
        }
        else
        {
            vipIcon.SetActive(true);
            vipIcon.GetComponent<UISprite>().spriteName = "v" + Singleton<sdMallManager>.Instance.m_iCurrentVIPLevel;
            vipIcon.GetComponent<UISprite>().MakePixelPerfect();
        }
    }

    public void OnBonusBtn()
    {
        // With no pending bonuses, the bonus list is refreshed through sdUICharacter. Otherwise
        // the collect notification is sent.
        if (Singleton<sdGameItemMgr>.Instance.bonusList.Count == 0)
        {
            Singleton<sdUICharacter>.Instance.RefreshBonus();
        }
        else
        {
            sdItemMsg.notifyGetBonus();
        }
    }
    #endregion
}
