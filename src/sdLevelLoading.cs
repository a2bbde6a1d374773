/*
 * Drives the full-screen loading UI shown while a level loads, keeping all its state in static
 * fields. ActiveLoadingUI sets up the screen for a level type, builds a bitmask of pending load
 * tasks from m_levelProgress and sums their weights. The public On…Finish methods clear their
 * bits. A coroutine running on the sdLevelLoading component of the progress label turns the
 * remaining bits into a percentage each frame. When the mask reaches 0, it runs the post-load
 * actions, fires the finish event and hides the loading UI. Init must run before ActiveLoadingUI
 * and ResetProgress, which use the widgets it caches.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class sdLevelLoading : MonoBehaviour {

    /// <summary>
    /// The loop in updateProcess never exits on its own. It keeps running until this GameObject is
    /// deactivated or destroyed.
    /// </summary>
    public void StartUpdate()
    {
        StartCoroutine(updateProcess());
    }

    /// <summary>
    /// Polls once per frame. While m_bStart is set and bits remain, it only redraws the label and
    /// bar. The first frame that sees the mask at 0 clears m_bStart, so the finishing steps run
    /// once per ActiveLoadingUI call.
    /// </summary>
    static IEnumerator updateProcess()
    {
        while (true)
        {
            if (m_bStart)
            {
                if (m_levelprogressFlag == 0)
                {
                    m_bStart = false;
                    m_lbProgress.text = "100%";
                    m_texProgress.width = (int)m_fprogressWidth;   
                    LevelLoadingFinish();
                    if (m_FinishEvent.Count != 0)
                    {
                        EventDelegate.Execute(m_FinishEvent);
                    }
                    // Frames waited before the scene is shown. On $worldmap_1 it waits until
                    // sdUICharacter has a town UI, then one more frame; elsewhere it waits two
                    // frames. The loading UI stays up during the wait, so LevelLoadingFinish and
                    // the finish event run while it still covers the scene.
                    if ("$worldmap_1" == Application.loadedLevelName)
                    {
                        while (Singleton<sdUICharacter>.Instance.GetTownUI() == null)
                            yield return null;
                        yield return null;
                    }
                    else
                    {
                        yield return null;
                        yield return null;
                    }
                    ResetProgress();
                    SetSceneVisible(true);
                }
                else
                {
                    float fProgress = ComputateProgress();
                    int progress = (int)(fProgress * 100);
                    m_lbProgress.text = progress.ToString() + "%";
                    int width = (int)(m_fprogressWidth * fProgress);
                    m_texProgress.width = width;    
                }
            }
            yield return null;
        }
       
    }


    /// <summary>
    /// Progress is the share of the total weight whose bits are already cleared. Each set bit
    /// subtracts its full weight, except bit 3, which subtracts only the part BundleGlobal's level
    /// progress has not reached. Example: with bits 1, 2 and 3 set, the total is 1+1+150 = 152. At
    /// level progress 0.5 the cut is 1+1+75 = 77, giving (152−77)/152 ≈ 0.49. updateProcess then
    /// shows 49% and a bar 296 wide out of 600.
    /// </summary>
    static float ComputateProgress()
    {
        float fProgress = 0.0f;
        uint cutFlag = 0;
        for (int i = 0; i < m_weightArray.Length; i++)
        {
            if ((m_levelprogressFlag & (1 << i)) != 0)
            {
                if (i == 3)
                {
                    cutFlag += (uint)((float)m_weightArray[i] * (1f-Singleton<BundleGlobal>.Instance.GetLevelProgress()));
                }
                else
                {
                    cutFlag += m_weightArray[i];
                }
            }
        }
        fProgress = (float)(m_totalWeight - cutFlag) / (float)m_totalWeight;
        return fProgress;
    }


    /// <summary>
    /// Runs once; later calls return as soon as m_oLoadingUI is set. It finds the loading root at
    /// Anchorloading/root under the UI camera and caches each widget. Label_name, Label_name2 and
    /// Label_vs are read directly, so those children must exist or this throws.
    /// </summary>
    public static void Init()
    {
        if (m_oLoadingUI != null)
        {
            return;
        }
        m_uiCamera = Singleton<sdGlobalDatabase>.Instance.UICamera.gameObject;

        m_oLoadingUI = m_uiCamera.transform.FindChild("Anchorloading").FindChild("root").gameObject;
        if (m_oLoadingUI != null)
        {
            Transform label_probress = m_oLoadingUI.transform.FindChild("LB_Loadingprogress");
            if (label_probress != null)
            {
                m_lbProgress = label_probress.GetComponent<UILabel>();
            }
            Transform tex_loading = m_oLoadingUI.transform.FindChild("TEX_LoadingPic");
            if (tex_loading != null)
            {
                m_texLoading = tex_loading.GetComponent<UITexture>();
                // The picture is cleared so the PreLoadTex(true) below can fill it. SetTexture
                // later reloads only while it is still empty.
                m_texLoading.mainTexture = null;
            }
            Transform label_cityname = m_oLoadingUI.transform.FindChild("LB_LoadingCityName");
            if (label_cityname != null)
            {
                m_lbCityName = label_cityname.GetComponent<UILabel>();
            }
            Transform tex_progress = m_oLoadingUI.transform.FindChild("SP_LoadingProgress");
            if (tex_progress != null)
            {
                m_texProgress = tex_progress.GetComponent<UISprite>();
            }
            Transform tex_probressBg = m_oLoadingUI.transform.FindChild("SP_LoadingProgressbg");
            if (tex_probressBg != null)
            {
                m_texProgressBg = tex_probressBg.GetComponent<UISprite>();
            }
            Transform label_tips = m_oLoadingUI.transform.FindChild("LB_LoadingTips");
            if (label_tips != null)
            {
                m_lbLoadingTips = label_tips.GetComponent<UILabel>();
            }
            m_lbRolename = m_oLoadingUI.transform.FindChild("Label_name").GetComponent<UILabel>();
            m_lbRolename2 = m_oLoadingUI.transform.FindChild("Label_name2").GetComponent<UILabel>();
            m_lbVs = m_oLoadingUI.transform.FindChild("Label_vs").GetComponent<UILabel>();
            // Loads a first picture straight into the loading texture, then a VS picture that is
            // kept in m_pkTexture for the PvP-style level types.
            PreLoadTex(true);
            PreLoadTex(false,true);
            ResetProgress();      
        }
    }

    /// <summary>
    /// Requests a random picture only when none is showing. Otherwise the current one stays, which
    /// may be the one ResetProgress swapped in.
    /// </summary>
    static void SetTexture()
    {
        if (m_texLoading != null && m_texLoading.mainTexture == null)
        {
            PreLoadTex(true);
        }
    }

    /// <summary>
    /// Uses the VS picture cached through Init. Until that load has succeeded, this does nothing.
    /// </summary>
    static void SetPKTexture()
    {
        if (m_texLoading && m_pkTexture != null)
        {
            m_texLoading.mainTexture = m_pkTexture;
            m_texLoading.color = Color.white;
        }

    }

    public static void UnactiveLoadingUI()
    {
        SetSceneVisible(true);
    }
    /// <summary>
    /// Shortcut for world-map loads: idx 0 picks one fixed city name and any other value picks the
    /// other. No finish event is attached.
    /// </summary>
    public static void ActiveLoadingUI(int idx)
    {
        if (idx == 0)
            ActiveLoadingUI(sdGameLevel.LevelType.WorldMap, "魯米納大陸", null);
        else
            ActiveLoadingUI(sdGameLevel.LevelType.WorldMap, "光明城魯米納", null);
    }
    /// <summary>
    /// Returns the screen to its starting look: 0%, an empty bar and the tips field of a random row
    /// from the levelLoadingTips table. The tip is left unchanged if the table is missing or empty.
    /// The preloaded next picture is swapped in if it has arrived.
    /// </summary>
    static void ResetProgress()
    {
        m_lbProgress.text = "0%";
        m_texProgress.width = 0;

        sdHashtable sdtable = sdConfDataMgr.Instance().GetTable("levelLoadingTips");
        if (sdtable != null && sdtable.Count > 0)
        {
            int iIndex = UnityEngine.Random.Range(0, sdtable.Count);
            sdHashtable sdRecord = sdtable.ValueByIndex(iIndex) as sdHashtable;          
            m_lbLoadingTips.text = sdRecord["tips"].ToString();
        }

        if (m_texLoading && m_nextTexture != null)
        {
            m_texLoading.mainTexture = m_nextTexture;
            m_texLoading.color = Color.white;
        }
    }
    /// <summary>
    /// InitWeight below rebuilds the mask, and the On…Finish methods only clear bits, so this must
    /// run before the level's tasks report. PvP-style types show the VS picture. The
    /// single-opponent ones fill both name labels and VS, while the others show a configured title.
    /// All remaining types show a random picture and strLevelName.
    /// </summary>
    public static void ActiveLoadingUI(sdGameLevel.LevelType leveltype, String strLevelName,EventDelegate finishEvent = null, string roleName = "",string roleName2 = "")
    {
        m_bStartCoroutine = false;
        if (leveltype == sdGameLevel.LevelType.PVP || leveltype == sdGameLevel.LevelType.WorldHero || leveltype == sdGameLevel.LevelType.PVP_Sync || leveltype == sdGameLevel.LevelType.GuildMine)
        {
            SetPKTexture();
            m_lbCityName.text = string.Empty;
            m_lbRolename.text = roleName;
            m_lbRolename2.text = roleName2;
            m_lbVs.text = "VS";
        }
        else if (leveltype == sdGameLevel.LevelType.PVP_TeamSync)
        {
            SetPKTexture();
            m_lbCityName.text = sdConfDataMgr.Instance().GetShowStr("TeamPvp");
            m_lbRolename.text = string.Empty;
            m_lbRolename2.text = string.Empty;
            m_lbVs.text = string.Empty;
        }
        else if (leveltype == sdGameLevel.LevelType.GuildWar)
        {
            SetPKTexture();
            m_lbCityName.text = sdConfDataMgr.Instance().GetShowStr("guildwarpvp");
            m_lbRolename.text = string.Empty;
            m_lbRolename2.text = string.Empty;
            m_lbVs.text = string.Empty;
        }
        else if (leveltype == sdGameLevel.LevelType.DualBattle)
        {
            SetPKTexture();
            m_lbCityName.text = sdConfDataMgr.Instance().GetShowStr("DualBattle");
            m_lbRolename.text = string.Empty;
            m_lbRolename2.text = string.Empty;
            m_lbVs.text = string.Empty;
        }
        else if (leveltype == sdGameLevel.LevelType.PVP_15V15)
        {
            SetPKTexture();
            m_lbCityName.text = sdConfDataMgr.Instance().GetShowStr("pvp15v15warpvp");
            m_lbRolename.text = string.Empty;
            m_lbRolename2.text = string.Empty;
            m_lbVs.text = string.Empty;
        }
        else
        {
            SetTexture();
            m_lbCityName.text = strLevelName;
            m_lbRolename.text = string.Empty;
            m_lbRolename2.text = string.Empty;
            m_lbVs.text = string.Empty;
        }
        m_LevelType = leveltype;
        // Per-load state is reset here: bundle progress, the finish event list (only the latest
        // event is kept), and the task mask with its total weight.
        Singleton<BundleGlobal>.Instance.ClearProgress();
        m_FinishEvent.Clear();
        if (finishEvent != null)
        {
            m_FinishEvent.Add(finishEvent);
        }
        m_bStart = true;
        InitWeight(leveltype);
        m_texProgress.width = 0;
        m_texLoading.gameObject.SetActive(true);
        m_lbCityName.gameObject.SetActive(true);
        m_texProgress.gameObject.SetActive(true);
        m_texProgressBg.gameObject.SetActive(true);
        m_lbProgress.gameObject.SetActive(true);
        // The loading UI is shown before the coroutine is started, because a coroutine cannot
        // start on an inactive GameObject. If the label is still inactive in the hierarchy, the
        // start is deferred to Update through m_bStartCoroutine.
        SetSceneVisible(false);
        if (m_lbProgress != null)
        {
            sdLevelLoading levelLoading = m_lbProgress.GetComponent<sdLevelLoading>();
            if (levelLoading != null)
            {
                if (m_lbProgress.gameObject.activeInHierarchy)
                    levelLoading.StartUpdate();
                else
                    m_bStartCoroutine = true;
            }
        }
        // These checks read sdGameLevel.instance.levelType rather than the leveltype argument.
        // After m_levelAnimationDoor is reset, it must count two calls again before bit 5 clears.
        if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.DeadOrAlive)
            m_chaosChar = 0;

        if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP || sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldHero || sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildMine || sdGameLevel.instance.levelType == sdGameLevel.LevelType.FmTower)
            m_levelAnimationDoor = 0;

        // Reset so that OnSelfPetLoadFinish clears bit 1 for the first pet and bit 2 for the
        // second.
        m_petCount = 0;
        // If bit 7 is still pending, a new next picture is requested. PreLoadTex clears bit 7
        // right after issuing the request, except for SelectRole, where it returns first.
        if ((m_levelprogressFlag & (1 << 7)) != 0)
        {
            PreLoadTex(false);
        }
        // Scrolling text is paused for the load. LevelLoadingFinish opens the scroll window again
        // if messages are queued.
        GameObject scroltextwnd = Singleton<sdUICharacter>.Instance.scrolTextWnd;
        if (scroltextwnd != null)
        {
            sdScrollTextWnd item = scroltextwnd.GetComponent<sdScrollTextWnd>();
            if (item != null)
                item.SetStop(true);
        }
    }
    /// <summary>
    /// Handles the deferred start. Once the progress label becomes active during a load, the
    /// coroutine is started and the flag is cleared so it starts only once.
    /// </summary>
    void Update()
    {
        if (m_bStart && m_bStartCoroutine)
        {
            if(m_lbProgress != null)
            {
                sdLevelLoading levelLoading = m_lbProgress.GetComponent<sdLevelLoading>();
                if (levelLoading != null)
                {
                    if(m_lbProgress.gameObject.activeInHierarchy)
                    {
                        levelLoading.StartUpdate();
                        m_bStartCoroutine = false;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Picks a random picture index from 1 to 4 (Random.Range's int upper bound is exclusive), or
    /// _vs for the VS picture. An s suffix is added when SDGlobal.apple512 is set. userdata0 and
    /// userdata1 tell LoadTexCallback where the texture goes. Nothing is loaded while m_LevelType
    /// is SelectRole.
    /// </summary>
    static void PreLoadTex(bool bFirst,bool bPk = false)
    {
        if (m_LevelType == sdGameLevel.LevelType.SelectRole)
            return;
        String roleIdx = UnityEngine.Random.Range(1, 5).ToString();
        ResLoadParams param = new ResLoadParams();
        param.userdata0 = bFirst;
        param.userdata1 = bPk;
        if (bPk)
            roleIdx = "_vs";
        if(SDGlobal.apple512)
        {
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/LoadingTex/$LT_ds" + roleIdx + "s.png", LoadTexCallback, param, typeof(Texture));
        }
        else
        {
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/LoadingTex/$LT_ds" + roleIdx + ".png", LoadTexCallback, param, typeof(Texture));
        }
        OnNextTextureLoadFinish();
    }

    /// <summary>
    /// Sends the texture to one of three places. If userdata0 is true, it goes on screen now.
    /// Otherwise, if userdata1 is true, it is stored as the VS picture. Otherwise it becomes
    /// m_nextTexture for the next ResetProgress, and bit 7 is cleared before the null check. A null
    /// result leaves the previous texture in place.
    /// </summary>
    static void LoadTexCallback(ResLoadParams param, UnityEngine.Object obj)
    {
        if ((bool)param.userdata0)
        {
            if (obj == null)
            {
                Debug.Log("LoadTexCallback null");
                return;
            }
            if (m_texLoading)
            {
                m_texLoading.mainTexture = obj as Texture;
                m_texLoading.color = Color.white;
            }
        }
        else if ((bool)param.userdata1)
        {
            if(obj == null)
            {
                Debug.Log("LoadTexCallback null");
                return;
            }
            m_pkTexture = (Texture)obj;          
        }
        else
        {
            OnNextTextureLoadFinish();
            if (obj == null)
            {
                Debug.Log("LoadTexCallback null");
                return;
            }
            m_nextTexture = (Texture)obj;
        }
    }
    /// <summary>
    /// The mask starts from m_levelProgress's entry for the level type. A type with no entry gets
    /// mask 0 and weight 0, so updateProcess finishes on its next frame. Bit 0 is cleared at once.
    /// Pet bits are dropped for team slots that return ulong.MaxValue. Example: an entry with bits
    /// 0–3 and one pet leaves bits 1 and 3, for a total of 1+150 = 151.
    /// </summary>
    static void InitWeight(sdGameLevel.LevelType levelType)
    {
        m_totalWeight = 0;
        m_levelprogressFlag = 0;
        if (m_levelProgress.ContainsKey((int)levelType))
        {
            m_levelprogressFlag = (uint)m_levelProgress[(int)levelType];
            OnSelfLoadFinish();
            int iPetNum = 0;
            if(Singleton<sdNewPetMgr>.Instance.GetPetFromTeamByIndex(0) != ulong.MaxValue)
            {
                iPetNum ++ ;
            }
            if(Singleton<sdNewPetMgr>.Instance.GetPetFromTeamByIndex(1) != ulong.MaxValue)
            {
                iPetNum ++ ;
            }
            if (iPetNum == 0)
            {
                m_levelprogressFlag &= ~(1u << 1);
                m_levelprogressFlag &= ~(1u << 2);
            }
            else if (iPetNum == 1)
            {
                m_levelprogressFlag &= ~(1u << 2);
            }
        }
        // Only bits still set after the adjustments above count toward the total, so dropped tasks
        // never enter the percentage.
        for (int i = 0; i < m_weightArray.Length; i++)
        {
            if ((m_levelprogressFlag & (1 << i)) != 0)
            {
                m_totalWeight += m_weightArray[i];
            }
        }
    }
    public static float m_loadtime = 0;
    /// <summary>
    /// Hiding the scene shows the loading UI and records the start time, keeping it if a timing is
    /// already running. Showing the scene hides the loading UI, removes the matching panel and logs
    /// the seconds since that start. Example: hidden at 10.0 and shown at 14.5 logs 4.5, then the
    /// timer resets to 0.
    /// </summary>
    public static void SetSceneVisible(bool bVisible)
    {
        m_oLoadingUI.SetActive(!bVisible);
        if (bVisible == false)
        {
            if (m_loadtime == 0)
                m_loadtime = Time.realtimeSinceStartup;
        }
        else if (bVisible)
        {
            Singleton<sdUICharacter>.Instance.DeleteMatchingPanel();
            CommonMemmory.Log("load scene " + Application.loadedLevelName + " time is " + (Time.realtimeSinceStartup - m_loadtime));
            m_loadtime = 0;
        }
    }

    /// <summary>
    /// True once bit 3 is cleared; this is the bit that ComputateProgress scales by BundleGlobal's
    /// level progress.
    /// </summary>
    public static bool IsSceneLoadComplete()
    {
        return ((m_levelprogressFlag & (1 << 3)) == 0);
    }

    public static void OnSelfLoadFinish()
    {
        m_levelprogressFlag &= ~(1u << 0);
    }
    /// <summary>
    /// Each call clears the bit for the next pet index: the first call clears bit 1 and the second
    /// clears bit 2. The &amp; 0x1f keeps the shift within 0–31.
    /// </summary>
    public static void OnSelfPetLoadFinish()
    {
        m_petCount++;
        m_levelprogressFlag &= ~(uint)(1 << (m_petCount & 0x1f));
        Singleton<sdUICharacter>.Instance.InitpetWorldherohpBar();
    }

    /// <summary>
    /// Clears every pending bit at once, so updateProcess finishes on its next frame no matter what
    /// tasks remain.
    /// </summary>
    public static void OnLevelLoadFinish()
    {
        m_levelprogressFlag = 0;
    }
    public static void OnChaosCharLoadFinish()
    {
        m_chaosChar++;
        m_levelprogressFlag &= ~(1u << 4);
    }

    /// <summary>
    /// Bit 5 clears only from the second call onward since ActiveLoadingUI last reset the counter.
    /// </summary>
    public static void OnLoadLevelAnimationDoor(string str)
    {
        m_levelAnimationDoor++;
        if (m_levelAnimationDoor >= 2)
            m_levelprogressFlag &= ~(1u << 5);
    }
    public static void OnLoadTickSound()
    {
        m_levelprogressFlag &= ~(1u << 6);
    }

    static void OnNextTextureLoadFinish()
    {
        m_levelprogressFlag &= ~(1u << 7);
    }

    /// <summary>
    /// Called once per load by updateProcess, before the finish event. A level's movie plays when a
    /// role reaches a level ID higher than the one stored in its role setting, or when nothing is
    /// stored. The new ID is then saved. Example: with 5 stored, level 7 plays and stores 7, and a
    /// later level 6 is skipped. The camera stops following the main character for the movie. The
    /// level type then decides which PK to start or which message to show.
    /// </summary>
    static void LevelLoadingFinish()
    {
        sdPlayerInfo lastRolePlayer = SDNetGlobal.GetLastSelectRole();
        if (lastRolePlayer != null)
        {
            string sSet = sdConfDataMgr.Instance().GetRoleSetting(string.Concat("MovieDialogue_", lastRolePlayer.mRoleName));
            if (sSet.Length == 0 || Singleton<sdUICharacter>.Instance.iCurrentLevelID > int.Parse(sSet))
            {
                Hashtable table = sdConfDataMgr.Instance().m_Movie;
                if (table.ContainsKey(Singleton<sdUICharacter>.Instance.iCurrentLevelID))
                {
                    sdGameLevel.instance.mainCamera.MainCharFollow = false;
                    sdConfDataMgr.Instance().SetRoleSetting(string.Concat("MovieDialogue_", lastRolePlayer.mRoleName), Singleton<sdUICharacter>.Instance.iCurrentLevelID.ToString());
                    sdMovieDialogue dialogue = sdGameLevel.instance.AddMovieDialogue();
                    if (dialogue)
                    {
                        dialogue.SetMovieInfo(Singleton<sdUICharacter>.Instance.iCurrentLevelID, true, false, Vector3.one, Vector3.zero);
                    }
                }
            }
        }
        if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldHero)
        {
            sdGameLevel.instance.AutoMode = true;
            Singleton<sdWorldHeroesMgr>.Instance.StartPK();
        }
        else if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildMine)
        {
            sdGameLevel.instance.AutoMode = true;
            Singleton<sdGuildMineMgr>.Instance.StartPK();
        }
        else if(sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP)
        {
            Singleton<sdPVPManager>.Instance.StartPK();
        }
        else if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.FmTower)
        {
            Singleton<sdFmTowerManager>.Instance.StartPK();
        }
        else if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.DeadOrAlive ||
            sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar ||
            sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_15V15)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("等待其他玩家準備中.....", MSGCOLOR.Yellow);
        }

        else if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldMap)
        {
            // On the world map at most one message is shown. The hidden-players setting takes
            // priority over the hidden-costume setting.
            String showOtherRole = sdConfDataMgr.Instance().GetRoleSetting("showother");
            if (showOtherRole == "0")
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("已設置在主城內隱藏其他玩家。", MSGCOLOR.Yellow);
            }
            else
            {
                string showavatar = sdConfDataMgr.Instance().GetRoleSetting("showotheravatar");
                if (showavatar == "0")
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("已設置在主城內隱藏其他玩家的時裝。", MSGCOLOR.Yellow);
                }
            }
        }
        //scroll text
        if(Singleton<sdUICharacter>.Instance.m_lstScrollText.Count > 0)
        {
            Singleton<sdUICharacter>.Instance.ShowScrollTextWnd(true);
        }
    }

    static UITexture m_texLoading = null;
    static UILabel m_lbCityName = null;
    static UILabel m_lbProgress = null;
    static UISprite m_texProgress = null;
    static UISprite m_texProgressBg = null;
    static GameObject m_oLoadingUI = null;
    static GameObject m_uiCamera = null;

    static UILabel m_lbLoadingTips = null;

    static Texture m_nextTexture = null;
    static Texture m_pkTexture = null;

    static UILabel m_lbRolename = null;
    static UILabel m_lbRolename2 = null;
    static UILabel m_lbVs = null;

    static List<EventDelegate> m_FinishEvent = new List<EventDelegate>();
    static sdGameLevel.LevelType m_LevelType = sdGameLevel.LevelType.None;
    /// <summary>
    /// Maps (int)LevelType to the starting bitmask of load tasks that InitWeight reads.
    /// </summary>
    public static System.Collections.Hashtable m_levelProgress = new Hashtable();
    public static uint m_levelprogressFlag = 0;   //0: 创建角色  //进度 
    public static uint m_totalWeight = 0;
    /// <summary>
    /// Holds one weight per mask bit, 32 entries for bits 0–31. Bit 3's 150 outweighs the 1 or 2 of
    /// every other bit, so it drives most of the bar.
    /// </summary>
    public static uint[] m_weightArray = new uint[] { 2, 1, 1, 150, 1, 1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1};  //进度条  顺序与上要对应

    public static bool m_bStart = false;
    /// <summary>
    /// Full bar width in UI units; the bar is drawn at this width times the progress fraction.
    /// </summary>
    static float m_fprogressWidth = 600;

    public static int m_chaosChar = 0; //乱斗清理滚动数量
    public static int m_levelAnimationDoor = 0; //本关卡的动画门

    public static int m_petCount = 0; //宠物数量
    /// <summary>
    /// Set when the coroutine could not start because the progress label was inactive; Update
    /// consumes it.
    /// </summary>
    static bool m_bStartCoroutine = false;
}
