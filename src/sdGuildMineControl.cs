/*
 * Opens, reuses and closes the guild mine windows: the main map, the rank lists, the battle
 * report, defence, mine info, the attack list, the attack panel and the plunder settlement panel.
 * Each window is held in a static field, so every caller shares one cached instance. Each Active
 * method either starts an async prefab load or, once the instance exists, reattaches it under the
 * UI camera and hands the caller's arguments to the window's own component. The matching Load
 * callback instantiates the prefab and calls the Active method again, which then takes the cached
 * branch. Close methods hide windows and keep them for reuse; only the settlement panel is
 * destroyed.
 */
using UnityEngine;

public class sdGuildMineControl : Singleton<sdGuildMineControl> {
    /// <summary>
    /// Static, like the other window fields, so the cache is shared across every instance of this
    /// control rather than per object.
    /// </summary>
    public static GameObject m_GuildMineListWnd = null; //矿山战报站信息面板
    public static GameObject m_GuildMineGuildRankTotalListWnd = null; //矿主榜面板
    public static GameObject m_GuildMineRankListWnd = null; //矿主榜面板
    public static GameObject m_GuildMineDefWnd = null; //矿山防守面板	
    public static GameObject m_GuildMineInfoWnd = null; //矿山描述面板	
    public static GameObject m_GuildMineAtkListWnd = null; //公会可攻占的敌方矿山表	
    public static GameObject m_GuildMineAtkWnd = null; //矿山攻占主面板	
    public static GameObject m_GuildMinePVPRewards = null; //矿主掠夺结算面板

    public sdGuildMineControl() {
        
    }

    /// <summary>
    /// Null until the first load completes; the close path only deactivates it, so later opens take
    /// the fast, cached branch.
    /// </summary>
    public static GameObject m_GuildMineWnd = null;	//矿山主面板

    void Start() {

    }

    void Update() {

    }

    void OnDestory() {

    }

    public void Init() {

    }

    /// <summary>
    /// Shows the main mine map. On first use, PreWnd travels in userdata0 to LoadGuildMineWnd,
    /// which calls back here after instantiation, so PreWnd is hidden only when the window is
    /// actually ready.
    /// </summary>
    public void ActiveGuildMineWnd(GameObject PreWnd) {
        if (m_GuildMineWnd == null) {
            // The small loading indicator stays up until the Load callback turns it off; the 60f
            // value is passed unchanged to both calls.
            sdUILoading.ActiveSmallLoadingUI(true,60f);
            ResLoadParams param = new ResLoadParams();
            param.userdata0 = PreWnd;

            //动态加载
            Singleton<sdResourceMgr>.Instance.LoadResource("UI/UIPrefab/$Guild/GuildMineWnd.prefab",
                       new ResLoadDelegate(LoadGuildMineWnd),
                       param,
                       typeof(GameObject));
        }
        else {
            // PreWnd may be null when opened from nowhere in particular; Unity's implicit bool
            // check skips hiding in that case.
            if(PreWnd) {
                PreWnd.SetActive(false);
            }
 
            // Unlike the sub-windows, which use the immediate variant, the main map plays the
            // timed show animation with a 0.1f argument.
            WndAni.ShowWndAni(m_GuildMineWnd,true,"bg_grey",0.1f);
		    // Reparenting under the UI camera and then resetting scale and position to identity
		    // keeps the window centred at 1:1 no matter where the prefab was instantiated.
		    m_GuildMineWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
		    m_GuildMineWnd.transform.localScale = new Vector3(1f,1f,1f);
		    m_GuildMineWnd.transform.localPosition = new Vector3(0f,0f,0f);

            // The loop covers four mine markers, mapmine0 through mapmine3, matching the child
            // names built from the index.
            for (int i = 0;i<4;i++)
            {
			    TweenScale ts = m_GuildMineWnd.transform.FindChild("mines/mapmine"+i).GetComponent<TweenScale>();
			    // Only a tween that is not currently running is reset and replayed, so reopening
			    // the map while a marker is still animating does not restart that marker from
			    // zero.
			    if (ts != null && !ts.enabled)
			    {
				    // Scale is zeroed and tweenFactor set to 0 before PlayForward, so each marker
				    // grows from nothing each time the map opens.
				    ts.gameObject.transform.localScale = Vector3.zero;
				    ts.tweenFactor = 0;
				    ts.PlayForward();
			    }
		    }

            sdGuildMineWnd GuildMineWnd = m_GuildMineWnd.GetComponent<sdGuildMineWnd>();
            if (GuildMineWnd != null)
            {
                // Forwards PreWnd so the map window itself knows which window to return to.
                GuildMineWnd.ActiveGuildMineWnd(PreWnd);
            }
        }
    }

    /// <summary>
    /// Load callback for the main map. The loading indicator is cleared first, so it goes away even
    /// when the guard below returns early.
    /// </summary>
    public void LoadGuildMineWnd(ResLoadParams param,Object obj) {
        sdUILoading.ActiveSmallLoadingUI(false,60f);
        // Guards against a second load finishing after the window already exists, for example when
        // Active was called twice before the first load returned; the extra prefab object is then
        // not instantiated.
        if (m_GuildMineWnd != null) {
            return;
        }

        m_GuildMineWnd = Instantiate(obj) as GameObject;
        // If the cast to GameObject fails the field stays null and nothing is shown; the next
        // Active call will request the prefab again.
        if(m_GuildMineWnd)
            ActiveGuildMineWnd(param.userdata0 as GameObject);
    }

    //关闭矿山主面板
    public void CloseGuildMineWnd()
    {
        // Only deactivates; the instance stays cached, and its TweenScale markers are replayed on
        // the next open.
        if (m_GuildMineWnd != null)
        {
            m_GuildMineWnd.SetActive(false);
        }
    }

    /// <summary>
    /// Same load-or-reuse pattern; index is boxed into userdata1 and unboxed with an int cast in
    /// the callback, so the two must stay the same type.
    /// </summary>
    public void ActiveGuildMineRankListWnd(GameObject PreWnd, int index) {
        if (m_GuildMineRankListWnd == null) {
            sdUILoading.ActiveSmallLoadingUI(true,60f);
            ResLoadParams param = new ResLoadParams();
            param.userdata0 = PreWnd;
            param.userdata1 = index;

            //动态加载
            Singleton<sdResourceMgr>.Instance.LoadResource("UI/UIPrefab/$Guild/GuildMineRankListWnd.prefab",
                       new ResLoadDelegate(LoadGuildMineRankListWnd),
                       param,
                       typeof(GameObject));
        }
        else {
            if (PreWnd) {
                PreWnd.SetActive(false);
            }

            // Turns off the main map's effects while this list covers it; CloseGuildMineListWnd is
            // the path that turns them back on.
            Singleton<sdGuildMineMgr>.Instance.ShowGuildMineWndEffect(false);
            m_GuildMineRankListWnd.SetActive(true);
            m_GuildMineRankListWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
            m_GuildMineRankListWnd.transform.localScale = new Vector3(1f, 1f, 1f);
            m_GuildMineRankListWnd.transform.localPosition = new Vector3(0f, 0f, 0f);

            sdGuildMineRankListWnd GuildMineRankListWnd = m_GuildMineRankListWnd.GetComponent<sdGuildMineRankListWnd>();
            if (GuildMineRankListWnd != null) {
                // A guild info request goes out just before the list is activated, and only when
                // the list component is present.
                sdGuildMsg.Send_CSID_GUILD_INFO_REQ();
                // This call receives the rank window object itself as its first argument, not
                // PreWnd, unlike most sibling windows.
                GuildMineRankListWnd.ActiveGuildMineRankListWnd(m_GuildMineRankListWnd, index);
            }
        }
    }

    /// <summary>
    /// userdata1 must hold a boxed int here; any other boxed type would make the cast throw.
    /// </summary>
    public void LoadGuildMineRankListWnd(ResLoadParams param, Object obj) {
        sdUILoading.ActiveSmallLoadingUI(false,60f);
        if (m_GuildMineRankListWnd != null) {
            return;
        }

        m_GuildMineRankListWnd = Instantiate(obj) as GameObject;
        if(m_GuildMineRankListWnd)
            ActiveGuildMineRankListWnd(param.userdata0 as GameObject, (int)param.userdata1);
    }

    //矿主榜列表（会战公会总榜）
    public void ActiveGuildMineGuildRankTotalListWnd(GameObject PreWnd) {
        if (m_GuildMineGuildRankTotalListWnd == null) {
            sdUILoading.ActiveSmallLoadingUI(true,60f);
            ResLoadParams param = new ResLoadParams();
            param.userdata0 = PreWnd;

            //动态加载
            Singleton<sdResourceMgr>.Instance.LoadResource("UI/UIPrefab/$Guild/GuildMineGuildRankTotalListWnd.prefab",
                       new ResLoadDelegate(LoadGuildMineGuildRankTotalListWnd),
                       param,
                       typeof(GameObject));
        }
        else {
            if (PreWnd) {
                PreWnd.SetActive(false);
            }

            // Disables the main map effects before showing, the same way as the other two list
            // windows.
            Singleton<sdGuildMineMgr>.Instance.ShowGuildMineWndEffect(false);
            m_GuildMineGuildRankTotalListWnd.SetActive(true);
            m_GuildMineGuildRankTotalListWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
            m_GuildMineGuildRankTotalListWnd.transform.localScale = new Vector3(1f, 1f, 1f);
            m_GuildMineGuildRankTotalListWnd.transform.localPosition = new Vector3(0f, 0f, 0f);

            sdGuildMineGuildRankTotalListWnd GuildMineGuildRankTotalListWnd = m_GuildMineGuildRankTotalListWnd.GetComponent<sdGuildMineGuildRankTotalListWnd>();
            if (GuildMineGuildRankTotalListWnd != null) {
                GuildMineGuildRankTotalListWnd.ActiveGuildMineGuildRankTotalListWnd(m_GuildMineGuildRankTotalListWnd);
            }
        }
    }

    public void LoadGuildMineGuildRankTotalListWnd(ResLoadParams param, Object obj) {
        sdUILoading.ActiveSmallLoadingUI(false,60f);
        if (m_GuildMineGuildRankTotalListWnd != null) {
            return;
        }

        m_GuildMineGuildRankTotalListWnd = Instantiate(obj) as GameObject;
        if (m_GuildMineGuildRankTotalListWnd )
            ActiveGuildMineGuildRankTotalListWnd(param.userdata0 as GameObject);
    }

    //矿山战报
    public void ActiveGuildMineListWnd(GameObject PreWnd, int iMineType, int iCurPage = 1) {
        if (m_GuildMineListWnd == null) { 
            sdUILoading.ActiveSmallLoadingUI(true,60f);
            ResLoadParams param = new ResLoadParams();
            param.userdata0 = PreWnd;
            param.userdata1 = iMineType;
            param.userdata2 = iCurPage;

            //动态加载
            Singleton<sdResourceMgr>.Instance.LoadResource("UI/UIPrefab/$Guild/GuildMineListWnd.prefab",
                       new ResLoadDelegate(LoadGuildMineListWnd),
                       param,
                       typeof(GameObject));
        }
        else {
            if (PreWnd) {
                PreWnd.SetActive(false);
            }

            Singleton<sdGuildMineMgr>.Instance.ShowGuildMineWndEffect(false);
            m_GuildMineListWnd.SetActive(true);
            m_GuildMineListWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
            m_GuildMineListWnd.transform.localScale = new Vector3(1f, 1f, 1f);
            m_GuildMineListWnd.transform.localPosition = new Vector3(0f, 0f, 0f);

            sdGuildMineListWnd GuildMineListWnd = m_GuildMineListWnd.GetComponent<sdGuildMineListWnd>();
            if (GuildMineListWnd != null) {
                // Requests fresh guild info before the report list fills itself.
                sdGuildMsg.Send_CSID_GUILD_INFO_REQ();
                GuildMineListWnd.ActiveGuildMineListWnd(PreWnd, iMineType, iCurPage);
            }
        }
    }

    /// <summary>
    /// Restores all three arguments from userdata0 through userdata2 in the order
    /// ActiveGuildMineListWnd stored them.
    /// </summary>
    public void LoadGuildMineListWnd(ResLoadParams param, Object obj) {
        sdUILoading.ActiveSmallLoadingUI(false,60f);
        if (m_GuildMineListWnd != null) {
            return;
        }

        m_GuildMineListWnd = Instantiate(obj) as GameObject;
        if (m_GuildMineListWnd)
            ActiveGuildMineListWnd(param.userdata0 as GameObject, (int)param.userdata1, (int)param.userdata2);
    }

    //关闭矿山战报
    public void CloseGuildMineListWnd() {
        if (m_GuildMineListWnd != null) {
            m_GuildMineListWnd.SetActive(false);
        }
        Singleton<sdGuildMineMgr>.Instance.ShowGuildMineWndEffect(true);
        // Reads the main map window directly, so this close expects the main map to have been
        // loaded already.
        sdGuildMineWnd GuildMineWnd = m_GuildMineWnd.GetComponent<sdGuildMineWnd>();
        if (GuildMineWnd != null) {
            GuildMineWnd.ReflashUI();
            
        }
    }

    //矿山防守
    public void ActiveGuildMineDefWnd(GameObject PreWnd, int iMineType) {
        if (m_GuildMineDefWnd == null) {
            sdUILoading.ActiveSmallLoadingUI(true,60f);
            ResLoadParams param = new ResLoadParams();
            param.userdata0 = PreWnd;
            param.userdata1 = iMineType;

            //动态加载
            Singleton<sdResourceMgr>.Instance.LoadResource("UI/UIPrefab/$Guild/GuildMineDefWnd.prefab",
                       new ResLoadDelegate(LoadGuildMineDefWnd),
                       param,
                       typeof(GameObject));
        }
        else {
            if (PreWnd) {
                PreWnd.SetActive(false);
            }

            m_GuildMineDefWnd.SetActive(true);
            m_GuildMineDefWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
            m_GuildMineDefWnd.transform.localScale = new Vector3(1f, 1f, 1f);
            m_GuildMineDefWnd.transform.localPosition = new Vector3(0f, 0f, 0f);

            sdGuildMineDefWnd GuildMineDefWnd = m_GuildMineDefWnd.GetComponent<sdGuildMineDefWnd>();
            if (GuildMineDefWnd != null) {
                GuildMineDefWnd.ActiveGuildMineDefWnd(PreWnd, iMineType);
            }
            // Immediate show animation with the bg_grey name; the cached branch is the only place
            // it runs, which the Load callback reaches by calling back here.
            WndAni.ShowWndAniImm(m_GuildMineDefWnd,"bg_grey");
        }

    }

    public void LoadGuildMineDefWnd(ResLoadParams param, Object obj) {
        sdUILoading.ActiveSmallLoadingUI(false,60f);
        if (m_GuildMineDefWnd != null) {
            return;
        }

        m_GuildMineDefWnd = Instantiate(obj) as GameObject;
        if (m_GuildMineDefWnd )
            ActiveGuildMineDefWnd(param.userdata0 as GameObject, (int)param.userdata1);
    }

    //关闭矿山防守
    public void CloseGuildMineDefWnd() {
        if (m_GuildMineDefWnd != null) {
            WndAni.HideWndAniImm(m_GuildMineDefWnd, false);
        }
    }

    //矿山描述
    public void ActiveGuildMineInfoWnd(GameObject PreWnd, int iMineType, int iMineIndex) {
        if (m_GuildMineInfoWnd == null) {
            sdUILoading.ActiveSmallLoadingUI(true,60f);
            ResLoadParams param = new ResLoadParams();
            param.userdata0 = PreWnd;
            param.userdata1 = iMineType;
            param.userdata2 = iMineIndex;

            //动态加载
            Singleton<sdResourceMgr>.Instance.LoadResource("UI/UIPrefab/$Guild/GuildMineInfoWnd.prefab",
                       new ResLoadDelegate(LoadGuildMineInfoWnd),
                       param,
                       typeof(GameObject));
        }
        else {
            if (PreWnd) {
                PreWnd.SetActive(false);
            }

            m_GuildMineInfoWnd.SetActive(true);
            m_GuildMineInfoWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
            m_GuildMineInfoWnd.transform.localScale = new Vector3(1f, 1f, 1f);
            m_GuildMineInfoWnd.transform.localPosition = new Vector3(0f, 0f, 0f);

            sdGuildMineInfoWnd GuildMineInfoWnd = m_GuildMineInfoWnd.GetComponent<sdGuildMineInfoWnd>();
            if (GuildMineInfoWnd != null) {
                GuildMineInfoWnd.ActiveGuildMineInfoWnd(PreWnd, iMineType, iMineIndex);
            }
            WndAni.ShowWndAniImm(m_GuildMineInfoWnd,"bg_grey");
        }
    }

    /// <summary>
    /// Same guard-then-instantiate callback; the extra call back into ActiveGuildMineInfoWnd
    /// supplies PreWnd hiding and the show animation.
    /// </summary>
    public void LoadGuildMineInfoWnd(ResLoadParams param, Object obj) {
        sdUILoading.ActiveSmallLoadingUI(false,60f);
        if (m_GuildMineInfoWnd != null) {
            return;
        }

        m_GuildMineInfoWnd = Instantiate(obj) as GameObject;
        if (m_GuildMineInfoWnd )
            ActiveGuildMineInfoWnd(param.userdata0 as GameObject, (int)param.userdata1, (int)param.userdata2);
    }

    //关闭矿山描述
    public void CloseGuildMineInfoWnd() {
        if (m_GuildMineInfoWnd != null) {
            WndAni.HideWndAniImm(m_GuildMineInfoWnd, false);
        }
    }

    //公会可攻占的敌方矿山表
    public void ActiveGuildMineAtkListWnd(GameObject PreWnd, int iEnemyType) {
        if (m_GuildMineAtkListWnd == null) {
            sdUILoading.ActiveSmallLoadingUI(true,60f);
            ResLoadParams param = new ResLoadParams();
            param.userdata0 = PreWnd;
            param.userdata1 = iEnemyType;

            //动态加载
            Singleton<sdResourceMgr>.Instance.LoadResource("UI/UIPrefab/$Guild/GuildMineAtkListWnd.prefab",
                       new ResLoadDelegate(LoadGuildMineAtkListWnd),
                       param,
                       typeof(GameObject));
        }
        else {
            if (PreWnd) {
                PreWnd.SetActive(false);
            }

            m_GuildMineAtkListWnd.SetActive(true);
            m_GuildMineAtkListWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
            m_GuildMineAtkListWnd.transform.localScale = new Vector3(1f, 1f, 1f);
            m_GuildMineAtkListWnd.transform.localPosition = new Vector3(0f, 0f, 0f);

            sdGuildMineAtkListWnd GuildMineAtkListWnd = m_GuildMineAtkListWnd.GetComponent<sdGuildMineAtkListWnd>();
            if (GuildMineAtkListWnd != null) {
                GuildMineAtkListWnd.ActiveGuildMineAtkListWnd(PreWnd, iEnemyType);
            }
            WndAni.ShowWndAniImm(m_GuildMineAtkListWnd,"bg_grey");
        }
    }

    public void LoadGuildMineAtkListWnd(ResLoadParams param, Object obj) {
        sdUILoading.ActiveSmallLoadingUI(false,60f);
        if (m_GuildMineAtkListWnd != null) {
            return;
        }

        m_GuildMineAtkListWnd = Instantiate(obj) as GameObject;
        if (m_GuildMineAtkListWnd)
            ActiveGuildMineAtkListWnd(param.userdata0 as GameObject, (int)param.userdata1);
    }

    //关闭公会可攻占的敌方矿山表
    public void CloseGuildMineAtkListWnd() {
        if (m_GuildMineAtkListWnd != null) {
            Singleton<sdGuildMineMgr>.Instance.OnWriteAtkPetConfig();
            WndAni.HideWndAniImm(m_GuildMineAtkListWnd, false);
            sdGuildMineAtkListWnd GuildMineAtkListWnd = m_GuildMineAtkListWnd.GetComponent<sdGuildMineAtkListWnd>();
            if (GuildMineAtkListWnd != null) {
                // Clears the list's need-pet-chooser flag so the next opening does not start with
                // the pet choice panel requested.
                GuildMineAtkListWnd.SetBeNeedPetChoosePnl(false);
            }
        }
    }

    //矿山攻占主面板
    public void ActiveGuildMineAtkWnd(GameObject PreWnd, int iAtkIndex) {
        if (m_GuildMineAtkWnd == null) {
            sdUILoading.ActiveSmallLoadingUI(true,60f);
            ResLoadParams param = new ResLoadParams();
            param.userdata0 = PreWnd;
            param.userdata1 = iAtkIndex;

            //动态加载
            Singleton<sdResourceMgr>.Instance.LoadResource("UI/UIPrefab/$Guild/GuildMineAtkWnd.prefab",
                       new ResLoadDelegate(LoadGuildMineAtkWnd),
                       param,
                       typeof(GameObject));
        }
        else {
            if (PreWnd) {
                PreWnd.SetActive(false);
            }

            m_GuildMineAtkWnd.SetActive(true);
            m_GuildMineAtkWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
            m_GuildMineAtkWnd.transform.localScale = new Vector3(1f, 1f, 1f);
            m_GuildMineAtkWnd.transform.localPosition = new Vector3(0f, 0f, 0f);

            sdGuildMineAtkWnd GuildMineAtkWnd = m_GuildMineAtkWnd.GetComponent<sdGuildMineAtkWnd>();
            if (GuildMineAtkWnd != null) {
                GuildMineAtkWnd.ActiveGuildMineAtkWnd(PreWnd, iAtkIndex);
            }
            WndAni.ShowWndAniImm(m_GuildMineAtkWnd,"bg_grey");
        }
    }

    public void LoadGuildMineAtkWnd(ResLoadParams param, Object obj) {
        sdUILoading.ActiveSmallLoadingUI(false,60f);
        if (m_GuildMineAtkWnd != null) {
            return;
        }

        m_GuildMineAtkWnd = Instantiate(obj) as GameObject;
        if (m_GuildMineAtkWnd )
            ActiveGuildMineAtkWnd(param.userdata0 as GameObject, (int)param.userdata1);
    }

    //关闭矿山攻占主面板
    public void CloseGuildMineAtkWnd() {
        if (m_GuildMineAtkWnd != null) {
            Singleton<sdGuildMineMgr>.Instance.OnWriteAtkPetConfig();
            WndAni.HideWndAniImm(m_GuildMineAtkWnd, false);
        }
    }

	//矿主掠夺结算
	public void ShowGuildMinePVPRewards(bool bShow,int type)
	{
		if (bShow)
		{
			if(m_GuildMinePVPRewards!=null)
			{
				// Turns off the loading indicator here rather than in the Load callback, because
				// the first show reaches this branch through that callback.
				sdUILoading.ActiveSmallLoadingUI(false,60f);
				m_GuildMinePVPRewards.SetActive(true);
				// GetComponent finds the script attached in LoadGuildMinePVPRewardsWnd; type is
				// handed to Refresh unchanged.
				m_GuildMinePVPRewards.GetComponent<sdGuildMineRobRewards>().Refresh(type);

				// 隐藏Panel
				m_GuildMinePVPRewards.transform.FindChild("Sprite/panel_pvpreward").gameObject.SetActive(false);

				WndAni.ShowWndAniImm(m_GuildMinePVPRewards,"bg_grey");
			}
			else
			{
				sdUILoading.ActiveSmallLoadingUI(true,60f);
				ResLoadParams param = new ResLoadParams();
				// info carries a tag string, and userdata0 holds the type as a boxed int, unlike
				// the other windows where userdata0 is PreWnd.
				param.info = "guildminepvpreward";
				param.userdata0 = type;

				 // Uses LoadResourceImmediately and passes no type argument, unlike the async
				 // LoadResource calls above.
				 Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$PVPPrefab/pvpreward.prefab",
                        new ResLoadDelegate(LoadGuildMinePVPRewardsWnd),
                        param);
			}
		}
		else
		{
			if(m_GuildMinePVPRewards!=null)
			{
				// 隐藏Panel
				m_GuildMinePVPRewards.transform.FindChild("Sprite/panel_pvpreward").gameObject.SetActive(false);

				// Hide animation runs before destruction; the field is then cleared so the next
				// show takes the load branch.
				WndAni.HideWndAniImm(m_GuildMinePVPRewards, false);

				if (m_GuildMinePVPRewards != null)
				{
					GameObject.Destroy(m_GuildMinePVPRewards);
					m_GuildMinePVPRewards = null;
				}
			}
		}
	}

	/// <summary>
	/// Load callback for the settlement panel. It does not clear the loading indicator itself; the
	/// recursive show call does.
	/// </summary>
	public void LoadGuildMinePVPRewardsWnd(ResLoadParams param,Object obj)
	{
		if (m_GuildMinePVPRewards != null) {
            return;
        }
        m_GuildMinePVPRewards = Instantiate(obj) as GameObject;
		// Parenting and transform reset happen here, once per instance, because the show branch
		// does not repeat them.
		m_GuildMinePVPRewards.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
		m_GuildMinePVPRewards.transform.localScale = new Vector3(1f, 1f, 1f);
		m_GuildMinePVPRewards.transform.localPosition = new Vector3(0f, 0f, 0f);

        //动态加载控制类
		sdGuildMineRobRewards uiDynLoader = m_GuildMinePVPRewards.AddComponent<sdGuildMineRobRewards>();

		// Re-entering the show path with the boxed type now finds the cached instance, refreshes
		// it, hides the inner panel and plays the show animation.
		ShowGuildMinePVPRewards(true,(int)param.userdata0);
    }
}
